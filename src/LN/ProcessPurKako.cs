/*
 * Holds parameters for the SJPurlinR.F5 output: file name, folder, a paper number from the loaded
 * frame definitions, int mode switches and ProcessPurKako enum settings. The default constructor
 * reads frame data and assigns all 31 fields. The copy constructor runs it and then lets the
 * source's Copy overwrite them. Copy reads no frame data, so the paper number it writes is
 * whatever the source holds.
 */
using zR4Language;

namespace LN
{
    public partial class zLNPara
    {
        public partial class ParameterTypes
        {
            public class ProcessPurKako
            {
                public string PurKakoDetFileName;
                public string PurKakoFolder;
                public int PurKakoPaperNo;
                /// <summary>
                /// These modes are plain ints, where ProcessDbcKako uses enums for the matching
                /// settings. The constructor gives them 1 or 2, and nothing checks the range.
                /// </summary>
                public int PurKakoLocate;
                public int PurKakoWakuMode;
                public int PurKakoDdfMode;
                public Enums.ProcessPurKako.PurSpaceDIm PurSpaceDIm;
                public int PurOisun;
                public int PurOisunPos;
                public int PurTriangView;
                public Enums.ProcessPurKako.PurTriangInt PurTriangInt;
                public Enums.ProcessPurKako.PurTriangDec PurTriangDec;
                /// <summary>
                /// A single int mode goes with all four mark strings, where ProcessDbcKako splits
                /// it into one mode for R and L and another for U and D. The strings default to
                /// empty strings.
                /// </summary>
                public int PurAspMarkMode;
                public string PurAspMark_U;
                public string PurAspMark_D;
                public string PurAspMark_R;
                public string PurAspMark_L;
                public Enums.ProcessPurKako.PurRipFillerDim PurRipFillerDim;
                public Enums.ProcessPurKako.PurPieceName PurPieceName;
                public Enums.ProcessPurKako.PurAspMode PurAspMode;
                public Enums.ProcessPurKako.PurAspViewU PurAspViewU;
                public Enums.ProcessPurKako.PurAspViewD PurAspViewD;
                public Enums.ProcessPurKako.PurWeldDim PurWeldDim;
                public Enums.ProcessPurKako.PurAtachWeldView PurAtachWeldView;
                public Enums.ProcessPurKako.PurSecViewPiece PurSecViewPiece;
                /// <summary>
                /// All six collect settings default to Collect.File.
                /// </summary>
                public Enums.Process.Collect PurAreaCollect;
                public Enums.Process.Collect PurPaintCollect;
                public Enums.Process.Collect PurNodeCollect;
                public Enums.Process.Collect PurGrpCollect;
                public Enums.Process.Collect BuildCollect;
                public Enums.Process.Collect ShipCollect;

                /// <summary>
                /// Read comes before Get_FrameType, and a failure there leaves both constructors,
                /// because the copy constructor calls this() first.
                /// </summary>
                public ProcessPurKako()
                {
                    PurKakoDetFileName = "SJPurlinR.F5";
                    PurKakoFolder = "";

                    SteelFrame.zSFFrameInfo.Read();
                    SteelFrame.zSFFrameInfo.FrameTypes.Frame mudt;
                    // The lookup needs an entry at index 3 of FrameData after Read.
                    SteelFrame.zSFFrameInfo.Get_FrameType(SteelFrame.zSFFrameInfo.FrameData[3].PType, out mudt);

                    // Only the frame type's ID is kept, so the default changes with the loaded
                    // frame set.
                    PurKakoPaperNo = mudt.ID;
                    PurKakoLocate = 1;
                    PurKakoWakuMode = 2;
                    PurKakoDdfMode = 2;
                    PurSpaceDIm = Enums.ProcessPurKako.PurSpaceDIm.ON;
                    PurOisun = 2;
                    PurOisunPos = 2;
                    PurTriangView = 2;
                    PurTriangInt = Enums.ProcessPurKako.PurTriangInt.Type2;
                    PurTriangDec = Enums.ProcessPurKako.PurTriangDec.Type1;
                    PurAspMarkMode = 2;
                    PurAspMark_U = "";
                    PurAspMark_D = "";
                    PurAspMark_R = "";
                    PurAspMark_L = "";
                    PurRipFillerDim = Enums.ProcessPurKako.PurRipFillerDim.Bolt;
                    PurPieceName = Enums.ProcessPurKako.PurPieceName.ON;
                    PurAspMode = Enums.ProcessPurKako.PurAspMode.Type3;
                    PurAspViewU = Enums.ProcessPurKako.PurAspViewU.Type5;
                    PurAspViewD = Enums.ProcessPurKako.PurAspViewD.Type5;
                    PurWeldDim = Enums.ProcessPurKako.PurWeldDim.Type1;
                    PurAtachWeldView = Enums.ProcessPurKako.PurAtachWeldView.ON;
                    PurSecViewPiece = Enums.ProcessPurKako.PurSecViewPiece.Edge;
                    PurAreaCollect = Enums.Process.Collect.File;
                    PurPaintCollect = Enums.Process.Collect.File;
                    PurNodeCollect = Enums.Process.Collect.File;
                    PurGrpCollect = Enums.Process.Collect.File;
                    BuildCollect = Enums.Process.Collect.File;
                    ShipCollect = Enums.Process.Collect.File;
                }
                public ProcessPurKako(ref ParameterTypes.ProcessPurKako vobjItem) : this()
                {
                    // this cannot be passed by ref inside a class, so the same reference goes
                    // through a local and Copy fills the new instance.
                    ParameterTypes.ProcessPurKako item = this;
                    vobjItem.Copy(ref item);
                }

                /// <summary>
                /// Writes all 31 fields into robjItem in place, and robjItem is never rebound. A
                /// null robjItem throws at the first assignment. With only strings, ints and enums,
                /// the target shares no mutable state with the source.
                /// </summary>
                public void Copy(ref ParameterTypes.ProcessPurKako robjItem)
                {
                    robjItem.PurKakoDetFileName = this.PurKakoDetFileName;
                    robjItem.PurKakoFolder = this.PurKakoFolder;
                    robjItem.PurKakoPaperNo = this.PurKakoPaperNo;
                    robjItem.PurKakoLocate = this.PurKakoLocate;
                    robjItem.PurKakoWakuMode = this.PurKakoWakuMode;
                    robjItem.PurKakoDdfMode = this.PurKakoDdfMode;
                    robjItem.PurSpaceDIm = this.PurSpaceDIm;
                    robjItem.PurOisun = this.PurOisun;
                    robjItem.PurOisunPos = this.PurOisunPos;
                    robjItem.PurTriangView = this.PurTriangView;
                    robjItem.PurTriangInt = this.PurTriangInt;
                    robjItem.PurTriangDec = this.PurTriangDec;
                    robjItem.PurAspMarkMode = this.PurAspMarkMode;
                    robjItem.PurAspMark_U = this.PurAspMark_U;
                    robjItem.PurAspMark_D = this.PurAspMark_D;
                    robjItem.PurAspMark_R = this.PurAspMark_R;
                    robjItem.PurAspMark_L = this.PurAspMark_L;
                    robjItem.PurRipFillerDim = this.PurRipFillerDim;
                    robjItem.PurPieceName = this.PurPieceName;
                    robjItem.PurAspMode = this.PurAspMode;
                    robjItem.PurAspViewU = this.PurAspViewU;
                    robjItem.PurAspViewD = this.PurAspViewD;
                    robjItem.PurWeldDim = this.PurWeldDim;
                    robjItem.PurAtachWeldView = this.PurAtachWeldView;
                    robjItem.PurSecViewPiece = this.PurSecViewPiece;
                    robjItem.PurAreaCollect = this.PurAreaCollect;
                    robjItem.PurPaintCollect = this.PurPaintCollect;
                    robjItem.PurNodeCollect = this.PurNodeCollect;
                    robjItem.PurGrpCollect = this.PurGrpCollect;
                    robjItem.BuildCollect = this.BuildCollect;
                    robjItem.ShipCollect = this.ShipCollect;
                }
            }
        }
    }
}
