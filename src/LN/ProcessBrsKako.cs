/*
 * Sets default processing parameters for the SJBraceR.F5 output and copies them between instances.
 * The default constructor loads frame definitions and takes its paper number from the frame type
 * of FrameData entry 3, so construction depends on that data being available. The copy constructor
 * runs those defaults and then lets Copy overwrite them from the source.
 */
using zR4Language;

namespace LN
{
    public partial class zLNPara
    {
        public partial class ParameterTypes
        {
            public partial class ProcessBrsKako
            {
                public ProcessBrsKako()
                {
                    BrsKakoDetFileName = "SJBraceR.F5";
                    BrsKakoFolder = "";

                    // Read runs before Get_FrameType and FrameData are used. Any exception here
                    // leaves the constructor, and through this() the copy constructor too.
                    SteelFrame.zSFFrameInfo.Read();
                    SteelFrame.zSFFrameInfo.FrameTypes.Frame mudt;
                    SteelFrame.zSFFrameInfo.Get_FrameType(SteelFrame.zSFFrameInfo.FrameData[3].PType, out mudt);

                    // Only the frame type's ID is kept, so the default paper number follows
                    // whatever frame set was loaded.
                    BrsKakoPaperNo = mudt.ID;


                    BrsKakoLocate = 1;
                    BrsKakoWakuMode = 2;
                    BrsKakoDdfMode = 2;
                    BrsKakoRenMode = Enums.ProcessBrsKako.BrsKakoRenMode.Auto;
                    BrsKakoAspMarkMode = Enums.ProcessBrsKako.BrsKakoAspMarkMode.UD;
                    // All six collect members start as Collect.File.
                    BrsKakoAreaCollect = Enums.Process.Collect.File;
                    BrsKakoPaintCollect = Enums.Process.Collect.File;
                    BrsKakoNodeCollect = Enums.Process.Collect.File;
                    BrsKakoGrpCollect = Enums.Process.Collect.File;
                    BuildCollect = Enums.Process.Collect.File;
                    ShipCollect = Enums.Process.Collect.File;
                    BrsKakoTSViewMode = Enums.ProcessBrsKako.BrsKakoTSViewMode.File;
                }
                public ProcessBrsKako(ref ParameterTypes.ProcessBrsKako vobjItem) : this()
                {
                    // this cannot be passed by ref in a class, so a local holding the same
                    // reference is used and Copy fills this instance.
                    ParameterTypes.ProcessBrsKako item = this;
                    vobjItem.Copy(ref item);
                }

                /// <summary>
                /// Copies the same fifteen members the default constructor assigns. robjItem is
                /// written in place, not replaced, and a null robjItem throws at the first
                /// assignment. No frame data is read here, so the target takes the source's paper
                /// number as is.
                /// </summary>
                public void Copy(ref ParameterTypes.ProcessBrsKako robjItem)
                {
                    robjItem.BrsKakoDetFileName = this.BrsKakoDetFileName;
                    robjItem.BrsKakoFolder = this.BrsKakoFolder;
                    robjItem.BrsKakoPaperNo = this.BrsKakoPaperNo;
                    robjItem.BrsKakoLocate = this.BrsKakoLocate;
                    robjItem.BrsKakoWakuMode = this.BrsKakoWakuMode;
                    robjItem.BrsKakoDdfMode = this.BrsKakoDdfMode;
                    robjItem.BrsKakoRenMode = this.BrsKakoRenMode;
                    robjItem.BrsKakoAspMarkMode = this.BrsKakoAspMarkMode;
                    robjItem.BrsKakoAreaCollect = this.BrsKakoAreaCollect;
                    robjItem.BrsKakoPaintCollect = this.BrsKakoPaintCollect;
                    robjItem.BrsKakoNodeCollect = this.BrsKakoNodeCollect;
                    robjItem.BrsKakoGrpCollect = this.BrsKakoGrpCollect;
                    robjItem.BuildCollect = this.BuildCollect;
                    robjItem.ShipCollect = this.ShipCollect;
                    robjItem.BrsKakoTSViewMode = this.BrsKakoTSViewMode;

                }
            }
        }
    }
}
