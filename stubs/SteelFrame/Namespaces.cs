// Stand-in for the maker's SteelFrame library, written from the program's callers.
// Namespaces the program's files import but use nothing from; they only have to exist. A namespace
// is seen from another assembly only when a type is declared in it, so each holds an internal marker.
namespace SF { internal static class NamespaceMarker { } }
namespace zSF { internal static class NamespaceMarker { } }
namespace zSF.numB { internal static class NamespaceMarker { } }
namespace zSF.strB { internal static class NamespaceMarker { } }
namespace zSF.BridgeCheck { internal static class NamespaceMarker { } }
namespace zSF.Shape { internal static class NamespaceMarker { } }
namespace zDL { internal static class NamespaceMarker { } }
namespace zFunc { internal static class NamespaceMarker { } }
namespace zDLL
{
    /// <summary>Imported with using static; holds nothing the program uses.</summary>
    public static class main { }
}
namespace SteelFrame.zBelong { internal static class NamespaceMarker { } }
namespace SteelFrame.zIO { internal static class NamespaceMarker { } }
namespace SteelFrame.zIO.Dafult { internal static class NamespaceMarker { } }
namespace SteelFrame.zIO.typ { internal static class NamespaceMarker { } }
namespace SteelFrame.zNumber { internal static class NamespaceMarker { } }
namespace SteelFrame.zOption { internal static class NamespaceMarker { } }
namespace SteelFrame.zSF001 { internal static class NamespaceMarker { } }
namespace SteelFrame.zSF001.enm { internal static class NamespaceMarker { } }
namespace SteelFrame.zSF01 { internal static class NamespaceMarker { } }
namespace SteelFrame.zSFBaseCenter { internal static class NamespaceMarker { } }
namespace SteelFrame.zSFComRCBz { internal static class NamespaceMarker { } }
namespace SteelFrame.zSFComonBz { internal static class NamespaceMarker { } }
namespace SteelFrame.zSFEditBz { internal static class NamespaceMarker { } }
namespace SteelFrame.zSFGlb { internal static class NamespaceMarker { } }
namespace SteelFrame.zSFHub { internal static class NamespaceMarker { } }
namespace SteelFrame.zSFJoint { internal static class NamespaceMarker { } }
namespace SteelFrame.zSFJoint.typ { internal static class NamespaceMarker { } }
namespace SteelFrame.zSFLoadCondition { internal static class NamespaceMarker { } }
namespace SteelFrame.zSFLoadCondition.enm { internal static class NamespaceMarker { } }
namespace SteelFrame.zSFLoadCondition.typ { internal static class NamespaceMarker { } }
namespace SteelFrame.zSFLoadMember { internal static class NamespaceMarker { } }
namespace SteelFrame.zSFRC { internal static class NamespaceMarker { } }
namespace SteelFrame.zSFRC.typ { internal static class NamespaceMarker { } }
namespace SteelFrame.zSFSnow { internal static class NamespaceMarker { } }
namespace SteelFrame.zSFSnow.com { internal static class NamespaceMarker { } }
namespace SteelFrame.zSFSnow.cp { internal static class NamespaceMarker { } }
namespace SteelFrame.zSFSnow.enm { internal static class NamespaceMarker { } }
namespace SteelFrame.zSFSnow.typ { internal static class NamespaceMarker { } }
