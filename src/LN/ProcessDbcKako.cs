/*
 * Holds processing parameters that are almost all ProcessPurKako2 enums, with a default folder
 * name taken from a resource string and a paper number taken from the loaded frame definitions.
 * The default constructor reads the frame data and then sets every field. The copy constructor
 * runs it and then lets the source's Copy overwrite all 45 fields. It has no detail file name
 * field, and it adds fields that ProcessPurKako lacks, such as DbcAspMarkModeV, PurSecViewPos,
 * DbcKumiCase and SjPairViewMode.
 */
using zR4Language;

namespace LN
{
    public partial class zLNPara
    {
        public partial class ParameterTypes
        {
            public class ProcessDbcKako
            {
                public string PurKakoFolder;
                /// <summary>
                /// The only int among the settings; its default depends on frame data, not on a
                /// constant.
                /// </summary>
                public int PurKakoPaperNo;
                public Enums.ProcessPurKako2.PurKakoLocate PurKakoLocate;
                public Enums.ProcessPurKako2.PurKakoWakuMode PurKakoWakuMode;
                public Enums.ProcessPurKako2.PurKakoDdfMode PurKakoDdfMode;
                public Enums.ProcessPurKako2.PurSpaceDIm PurSpaceDIm;
                public Enums.ProcessPurKako2.PurOisun PurOisun;
                public Enums.ProcessPurKako2.PurOisunPos PurOisunPos;
                public Enums.ProcessPurKako2.PurTriangView PurTriangView;
                public Enums.ProcessPurKako2.PurAngPisTriangView PurAngPisTriangView;
                public Enums.ProcessPurKako2.PurTriangInt PurTriangInt;
                public Enums.ProcessPurKako2.PurTriangDec PurTriangDec;
                public Enums.ProcessPurKako2.PurUnderSim PurUnderSim;
                public Enums.ProcessPurKako2.PurUnderPtMode PurUnderPtMode;
                /// <summary>
                /// DbcAspMarkModeH is declared next to the R and L strings, and DbcAspMarkModeV
                /// next to U and D. Both modes default to Type2 and all four strings to empty
                /// strings.
                /// </summary>
                public Enums.ProcessPurKako2.PurAspMarkMode DbcAspMarkModeH;
                public string DbcAspMark_R;
                public string DbcAspMark_L;
                public Enums.ProcessPurKako2.PurAspMarkModeV DbcAspMarkModeV;
                public string DbcAspMark_U;
                public string DbcAspMark_D;
                public Enums.ProcessPurKako2.PurRipFillerDim PurRipFillerDim;
                public Enums.ProcessPurKako2.PurPieceName PurPieceName;
                public Enums.ProcessPurKako2.DimView DimView;
                public Enums.ProcessPurKako2.RenMode RenMode;
                public Enums.ProcessPurKako2.PurAspMode PurAspMode;
                public Enums.ProcessPurKako2.PurAspViewU PurAspViewU;
                public Enums.ProcessPurKako2.PurAspViewD PurAspViewD;
                public Enums.ProcessPurKako2.PurWeldDim PurWeldDim;
                public Enums.ProcessPurKako2.DimSpan DimSpan;
                public Enums.ProcessPurKako2.PurAtachWeldView PurAtachWeldView;
                public Enums.ProcessPurKako2.PurSecViewPiece PurSecViewPiece;
                public Enums.ProcessPurKako2.PurSecViewPos PurSecViewPos;
                public Enums.ProcessPurKako2.DbcKumiCase DbcKumiCase;
                public Enums.ProcessPurKako2.PurConsLR PurConsLR;
                public Enums.ProcessPurKako2.PurConsUD PurConsUD;
                public Enums.ProcessPurKako2.PurFugoConsMode PurFugoConsMode;
                public Enums.ProcessPurKako2.SjPairViewMode SjPairViewMode;
                public Enums.ProcessPurKako2.KirikakiView KirikakiView;

                /// <summary>
                /// Six collect settings that share the Enums.Process.Collect type with the other
                /// process classes in this namespace; each defaults to Collect.File.
                /// </summary>
                public Enums.Process.Collect PurAreaCollect;
                public Enums.Process.Collect PurPaintCollect;
                public Enums.Process.Collect PurNodeCollect;
                public Enums.Process.Collect PurGrpCollect;
                public Enums.Process.Collect BuildCollect;
                public Enums.Process.Collect ShipCollect;
                /// <summary>
                /// Defaults to OFF and is the last field both set and copied.
                /// </summary>
                public Enums.ProcessPurKako2.PurFugoSameView PurFugoSameView;
                /// <summary>
                /// Frame data is read before any enum default is set, so a failure in Read or
                /// Get_FrameType stops construction. All 45 fields are assigned, so no string field
                /// is left null.
                /// </summary>
                public ProcessDbcKako()
                {
                    // The default folder comes from a resource string, whereas the other process
                    // classes here start their folder as an empty string.
                    PurKakoFolder = Res.胴縁加工_ID24783;
                    // Read comes before FrameData is indexed, and the lookup needs an entry at
                    // index 3.
                    SteelFrame.zSFFrameInfo.Read();
                    SteelFrame.zSFFrameInfo.FrameTypes.Frame mudt;
                    SteelFrame.zSFFrameInfo.Get_FrameType(SteelFrame.zSFFrameInfo.FrameData[3].PType, out mudt);

                    // Only the ID of the returned frame type is kept.
                    PurKakoPaperNo = mudt.ID;
                    // These defaults are enum members, while ProcessPurKako stores several
                    // matching settings, such as locate, frame and DDF modes, as plain ints.
                    PurKakoLocate = Enums.ProcessPurKako2.PurKakoLocate.Side;
                    PurKakoWakuMode = Enums.ProcessPurKako2.PurKakoWakuMode.ON;
                    PurKakoDdfMode = Enums.ProcessPurKako2.PurKakoDdfMode.ON;
                    PurSpaceDIm = Enums.ProcessPurKako2.PurSpaceDIm.ON;
                    PurOisun = Enums.ProcessPurKako2.PurOisun.Left;
                    PurOisunPos = Enums.ProcessPurKako2.PurOisunPos.Type2;
                    PurTriangView = Enums.ProcessPurKako2.PurTriangView.Tri1;
                    PurAngPisTriangView = Enums.ProcessPurKako2.PurAngPisTriangView.ON;
                    PurTriangInt = Enums.ProcessPurKako2.PurTriangInt.Type2;
                    PurTriangDec = Enums.ProcessPurKako2.PurTriangDec.Type1;
                    PurUnderSim = Enums.ProcessPurKako2.PurUnderSim.Type2;
                    PurUnderPtMode = Enums.ProcessPurKako2.PurUnderPtMode.ON;
                    DbcAspMarkModeH = Enums.ProcessPurKako2.PurAspMarkMode.Type2;
                    DbcAspMark_R = "";
                    DbcAspMark_L = "";
                    DbcAspMarkModeV = Enums.ProcessPurKako2.PurAspMarkModeV.Type2;
                    DbcAspMark_U ="";
                    DbcAspMark_D = "";
                    PurRipFillerDim = Enums.ProcessPurKako2.PurRipFillerDim.Bolt;
                    PurPieceName = Enums.ProcessPurKako2.PurPieceName.Piece;
                    DimView = Enums.ProcessPurKako2.DimView.Type1;
                    RenMode = Enums.ProcessPurKako2.RenMode.Type1;
                    PurAspMode = Enums.ProcessPurKako2.PurAspMode.Type3;
                    PurAspViewU = Enums.ProcessPurKako2.PurAspViewU.Type5;
                    PurAspViewD = Enums.ProcessPurKako2.PurAspViewD.Type5;
                    PurWeldDim = Enums.ProcessPurKako2.PurWeldDim.Type1;
                    DimSpan = Enums.ProcessPurKako2.DimSpan.OFF;
                    PurAtachWeldView = Enums.ProcessPurKako2.PurAtachWeldView.ON;
                    PurSecViewPiece = Enums.ProcessPurKako2.PurSecViewPiece.Edge;
                    PurSecViewPos = Enums.ProcessPurKako2.PurSecViewPos.ON;
                    DbcKumiCase = Enums.ProcessPurKako2.DbcKumiCase.Normal;
                    PurConsLR = Enums.ProcessPurKako2.PurConsLR.OFF;
                    PurConsUD = Enums.ProcessPurKako2.PurConsUD.OFF;
                    PurFugoConsMode = Enums.ProcessPurKako2.PurFugoConsMode.ON;
                    SjPairViewMode = Enums.ProcessPurKako2.SjPairViewMode.Pair;
                    KirikakiView = Enums.ProcessPurKako2.KirikakiView.ON;

                    PurAreaCollect = Enums.Process.Collect.File;
                    PurPaintCollect = Enums.Process.Collect.File;
                    PurNodeCollect = Enums.Process.Collect.File;
                    PurGrpCollect = Enums.Process.Collect.File;
                    BuildCollect = Enums.Process.Collect.File;
                    ShipCollect = Enums.Process.Collect.File;
                    PurFugoSameView = Enums.ProcessPurKako2.PurFugoSameView.OFF;

                }
                /// <summary>
                /// this() applies the defaults and the frame-based paper number before Copy
                /// overwrites the fields.
                /// </summary>
                public ProcessDbcKako(ref ParameterTypes.ProcessDbcKako vobjItem) : this()
                {
                    // this cannot be passed by ref inside a class, so a local with the same
                    // reference is passed and Copy fills this instance. Because both this() and
                    // Copy call zSFFrameInfo.Read, one copy construction reads the frame data
                    // twice.
                    ParameterTypes.ProcessDbcKako item = this;
                    vobjItem.Copy(ref item);
                }

                /// <summary>
                /// Copies the fields into robjItem, including the paper number.
                /// </summary>
                public void Copy(ref ParameterTypes.ProcessDbcKako robjItem)
                {
                    // Copy writes all 45 fields into robjItem in place. A null robjItem throws
                    // NullReferenceException here, before the frame data is read.
                    robjItem.PurKakoFolder = this.PurKakoFolder;
                    // Re-reads the frame definitions on every copy.
                    SteelFrame.zSFFrameInfo.Read();
                    SteelFrame.zSFFrameInfo.FrameTypes.Frame mudt;
                    SteelFrame.zSFFrameInfo.Get_FrameType(SteelFrame.zSFFrameInfo.FrameData[3].PType, out mudt);

                    // The paper number chosen on the source is carried over to the target.
                    robjItem.PurKakoPaperNo = this.PurKakoPaperNo;
                    // From here on each value is copied as is. Enums and strings leave the source
                    // and target independent, so later edits to one do not show in the other.
                    robjItem.PurKakoLocate = this.PurKakoLocate;
                    robjItem.PurKakoWakuMode = this.PurKakoWakuMode;
                    robjItem.PurKakoDdfMode = this.PurKakoDdfMode;
                    robjItem.PurSpaceDIm = this.PurSpaceDIm;
                    robjItem.PurOisun = this.PurOisun;
                    robjItem.PurOisunPos = this.PurOisunPos;
                    robjItem.PurTriangView = this.PurTriangView;
                    robjItem.PurAngPisTriangView = this.PurAngPisTriangView;
                    robjItem.PurTriangInt = this.PurTriangInt;
                    robjItem.PurTriangDec = this.PurTriangDec;
                    robjItem.PurUnderSim = this.PurUnderSim;
                    robjItem.PurUnderPtMode = this.PurUnderPtMode;
                    // Both mark modes and all four mark strings are copied, so custom mark text
                    // survives a copy.
                    robjItem.DbcAspMarkModeH = this.DbcAspMarkModeH;
                    robjItem.DbcAspMark_R = this.DbcAspMark_R;
                    robjItem.DbcAspMark_L = this.DbcAspMark_L;
                    robjItem.DbcAspMarkModeV = this.DbcAspMarkModeV;
                    robjItem.DbcAspMark_U = this.DbcAspMark_U;
                    robjItem.DbcAspMark_D = this.DbcAspMark_D;
                    robjItem.PurRipFillerDim = this.PurRipFillerDim;
                    robjItem.PurPieceName = this.PurPieceName;
                    robjItem.DimView = this.DimView;
                    robjItem.RenMode = this.RenMode;
                    robjItem.PurAspMode = this.PurAspMode;
                    robjItem.PurAspViewU = this.PurAspViewU;
                    robjItem.PurAspViewD = this.PurAspViewD;
                    robjItem.PurWeldDim = this.PurWeldDim;
                    robjItem.DimSpan = this.DimSpan;
                    robjItem.PurAtachWeldView = this.PurAtachWeldView;
                    robjItem.PurSecViewPiece = this.PurSecViewPiece;
                    robjItem.PurSecViewPos = this.PurSecViewPos;
                    robjItem.DbcKumiCase = this.DbcKumiCase;
                    robjItem. PurConsLR = this.PurConsLR;
                    robjItem.PurConsUD = this.PurConsUD;
                    robjItem.PurFugoConsMode = this.PurFugoConsMode;
                    robjItem.SjPairViewMode = this.SjPairViewMode;
                    robjItem.KirikakiView = this.KirikakiView;

                    // These are the same six collect settings the constructor sets to
                    // Collect.File.
                    robjItem.PurAreaCollect = this.PurAreaCollect;
                    robjItem.PurPaintCollect = this.PurPaintCollect;
                    robjItem.PurNodeCollect = this.PurNodeCollect;
                    robjItem.PurGrpCollect = this.PurGrpCollect;
                    robjItem.BuildCollect = this.BuildCollect;
                    robjItem.ShipCollect = this.ShipCollect;
                    // A field added to the class must also be copied here, or the target keeps its
                    // previous value, which is the default when reached through the copy
                    // constructor.
                    robjItem.PurFugoSameView = this.PurFugoSameView;

                }
            }

        }
    }
}
