// Stand-in for the maker's SteelFrame library, written from the program's callers.
// Namespaces the program's files import but use nothing from; they only have to exist.
namespace SF { }
namespace zSF { }
namespace zSF.numB { }
namespace zSF.strB { }
namespace zSF.BridgeCheck { }
namespace zSF.Shape { }
namespace zDL { }
namespace zFunc { }
namespace zDLL
{
    /// <summary>Imported with using static; holds nothing the program uses.</summary>
    public static class main { }
}
namespace SteelFrame.zBelong { }
namespace SteelFrame.zIO { }
namespace SteelFrame.zIO.Dafult { }
namespace SteelFrame.zIO.typ { }
namespace SteelFrame.zNumber { }
namespace SteelFrame.zOption { }
namespace SteelFrame.zSF001 { }
namespace SteelFrame.zSF001.enm { }
namespace SteelFrame.zSF01 { }
namespace SteelFrame.zSFBaseCenter { }
namespace SteelFrame.zSFComRCBz { }
namespace SteelFrame.zSFComonBz { }
namespace SteelFrame.zSFEditBz { }
namespace SteelFrame.zSFGlb { }
namespace SteelFrame.zSFHub { }
namespace SteelFrame.zSFJoint { }
namespace SteelFrame.zSFJoint.typ { }
namespace SteelFrame.zSFLoadCondition { }
namespace SteelFrame.zSFLoadCondition.enm { }
namespace SteelFrame.zSFLoadCondition.typ { }
namespace SteelFrame.zSFLoadMember { }
namespace SteelFrame.zSFRC { }
namespace SteelFrame.zSFRC.typ { }
namespace SteelFrame.zSFSnow { }
namespace SteelFrame.zSFSnow.com { }
namespace SteelFrame.zSFSnow.cp { }
namespace SteelFrame.zSFSnow.enm { }
namespace SteelFrame.zSFSnow.typ { }
