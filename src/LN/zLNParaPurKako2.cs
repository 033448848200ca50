/*
 * Holds the settings for one process as 44 public fields: a folder, a paper number, many
 * Enums.ProcessPurKako2 display and dimension choices, four mark strings and six Collect choices.
 * The default constructor takes its folder from the Res resources and loads frame data through
 * SF.zSFFrameInfo. It keeps, as the paper number, the ID of the frame type found for the frame
 * entry at index 3, then sets fixed defaults for the rest. The copying constructor runs all of
 * that, then overwrites every field from the source through Copy, which assigns each field onto
 * the ref target.
 */
using zR4Language;

namespace LN
{
    using SF = SteelFrame;
    public partial class zLNPara
    {
        public partial class ParameterTypes
        {
            /// <summary>
            /// プロセス入力用データ
            /// </summary>
            public class ProcessPurKako2
            {
                //加工
                public string PurKakoFolder;
                /// <summary>
                /// Holds a frame ID, taken from frame data when the object is built rather than
                /// being a fixed number.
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
                public Enums.ProcessPurKako2.PurAspMarkMode PurAspMarkMode;
                /// <summary>
                /// PurAspMark_U, _D, _R and _L are four separate strings with matching suffixes,
                /// and Copy copies each one on its own.
                /// </summary>
                public string PurAspMark_U;
                public string PurAspMark_D;
                public string PurAspMark_R;
                public string PurAspMark_L;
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
                /// <summary>
                /// PurKumiCase is typed Enums.ProcessPurKako2.DbcKumiCase, so its values come from
                /// that enum despite the field's Pur prefix.
                /// </summary>
                public Enums.ProcessPurKako2.DbcKumiCase PurKumiCase;
                public Enums.ProcessPurKako2.PurConsLR PurConsLR;
                public Enums.ProcessPurKako2.PurConsUD PurConsUD;
                public Enums.ProcessPurKako2.PurFugoConsMode PurFugoConsMode;
                public Enums.ProcessPurKako2.SjPairViewMode SjPairViewMode;
                public Enums.ProcessPurKako2.KirikakiView KirikakiView;
                /// <summary>
                /// The first four collect fields carry a Pur prefix and the last two do not; Copy
                /// matches each one by its own name.
                /// </summary>
                public Enums.Process.Collect PurAreaCollect;
                public Enums.Process.Collect PurPaintCollect;
                public Enums.Process.Collect PurNodeCollect;
                public Enums.Process.Collect PurGrpCollect;
                public Enums.Process.Collect BuildCollect;
                public Enums.Process.Collect ShipCollect;
                public Enums.ProcessPurKako2.PurFugoSameView PurFugoSameView;

                public ProcessPurKako2()
                    : base()
                {
                    // The default folder is a resource string, so its text is set in Res, not
                    // here.
                    PurKakoFolder = Res.母屋加工_ID5728;
                    // Read runs before FrameData is indexed on the next line, and it runs again
                    // for every instance built, including each copy.
                    SF.zSFFrameInfo.Read();
                    // Assumes FrameData has an element at index 3. That entry's PType is resolved
                    // to a frame type, which comes back through an out variable declared inline.
                    SF.zSFFrameInfo.Get_FrameType(SF.zSFFrameInfo.FrameData[3].PType, out SF.zSFFrameInfo.FrameTypes.Frame frame);
                    // Only the ID is kept, so later changes to frame data do not reach this field.
                    this.PurKakoPaperNo = frame.ID;
                    // Apart from the frame lookup, every default from here on is a fixed value.
                    this.PurKakoLocate = Enums.ProcessPurKako2.PurKakoLocate.Side;
                    this.PurKakoWakuMode = Enums.ProcessPurKako2.PurKakoWakuMode.ON;
                    this.PurKakoDdfMode = Enums.ProcessPurKako2.PurKakoDdfMode.ON;
                    this.PurSpaceDIm = Enums.ProcessPurKako2.PurSpaceDIm.ON;
                    this.PurOisun = Enums.ProcessPurKako2.PurOisun.Left;
                    this.PurOisunPos = Enums.ProcessPurKako2.PurOisunPos.Type2;
                    // The triangle view, integer and decimal choices default to Tri1, Type2 and
                    // Type1, each from its own enum type.
                    this.PurTriangView = Enums.ProcessPurKako2.PurTriangView.Tri1;
                    this.PurAngPisTriangView = Enums.ProcessPurKako2.PurAngPisTriangView.ON;
                    this.PurTriangInt = Enums.ProcessPurKako2.PurTriangInt.Type2;
                    this.PurTriangDec = Enums.ProcessPurKako2.PurTriangDec.Type1;
                    this.PurUnderSim = Enums.ProcessPurKako2.PurUnderSim.Type2;
                    this.PurUnderPtMode = Enums.ProcessPurKako2.PurUnderPtMode.ON;
                    this.PurAspMarkMode = Enums.ProcessPurKako2.PurAspMarkMode.Type2;
                    // The four mark strings start empty, not null, so text operations on them work
                    // before they are set.
                    this.PurAspMark_U = "";
                    this.PurAspMark_D = "";
                    this.PurAspMark_R = "";
                    this.PurAspMark_L = "";
                    this.PurRipFillerDim = Enums.ProcessPurKako2.PurRipFillerDim.Bolt;
                    this.PurPieceName = Enums.ProcessPurKako2.PurPieceName.Piece;
                    // DimView and RenMode lack the Pur prefix but come from the same
                    // Enums.ProcessPurKako2 set as the fields around them.
                    this.DimView = Enums.ProcessPurKako2.DimView.Type1;
                    this.RenMode = Enums.ProcessPurKako2.RenMode.Type1;
                    this.PurAspMode = Enums.ProcessPurKako2.PurAspMode.Type3;
                    this.PurAspViewU = Enums.ProcessPurKako2.PurAspViewU.Type5;
                    this.PurAspViewD = Enums.ProcessPurKako2.PurAspViewD.Type5;
                    this.PurWeldDim = Enums.ProcessPurKako2.PurWeldDim.Type1;
                    this.DimSpan = Enums.ProcessPurKako2.DimSpan.ON;
                    this.PurAtachWeldView = Enums.ProcessPurKako2.PurAtachWeldView.ON;
                    this.PurSecViewPiece = Enums.ProcessPurKako2.PurSecViewPiece.Edge;
                    this.PurSecViewPos = Enums.ProcessPurKako2.PurSecViewPos.ON;
                    this.PurKumiCase = Enums.ProcessPurKako2.DbcKumiCase.Normal;
                    this.PurConsLR = Enums.ProcessPurKako2.PurConsLR.OFF;
                    this.PurConsUD = Enums.ProcessPurKako2.PurConsUD.OFF;
                    this.PurFugoConsMode = Enums.ProcessPurKako2.PurFugoConsMode.ON;
                    // SjPairViewMode defaults to Pair, a named member rather than ON, OFF or a
                    // TypeN value.
                    this.SjPairViewMode = Enums.ProcessPurKako2.SjPairViewMode.Pair;
                    this.KirikakiView = Enums.ProcessPurKako2.KirikakiView.ON;
                    // All six collect fields default to Collect.File, the same default the other
                    // process classes use.
                    this.PurAreaCollect = Enums.Process.Collect.File;
                    this.PurPaintCollect = Enums.Process.Collect.File;
                    this.PurNodeCollect = Enums.Process.Collect.File;
                    this.PurGrpCollect = Enums.Process.Collect.File;
                    this.BuildCollect = Enums.Process.Collect.File;
                    this.ShipCollect = Enums.Process.Collect.File;
                    // PurFugoSameView defaults to OFF, like PurConsLR and PurConsUD, while most
                    // on/off choices here default to ON.
                    this.PurFugoSameView = Enums.ProcessPurKako2.PurFugoSameView.OFF;
                }

                /// <summary>
                /// Because this() runs first, building a copy also reads frame data and looks up
                /// the frame; Copy then replaces the looked-up paper number with the source's.
                /// </summary>
                public ProcessPurKako2(ref zLNPara.ParameterTypes.ProcessPurKako2 vobjItem)
                    : this()
                {
                    // 注)自分への代入が可能
                    zLNPara.ParameterTypes.ProcessPurKako2 objThis;
                    // Inside a class, this is read-only, so it is put in a local to be passed by
                    // ref.
                    objThis = this;
                    vobjItem.Copy(ref objThis);
                }

                /// <summary>
                /// Assigns each of the 44 fields in declaration order. A field added to the class
                /// but not listed here would keep the default from this() in every copy.
                /// </summary>
                public void Copy(ref zLNPara.ParameterTypes.ProcessPurKako2 robjItem)
                {
                    robjItem.PurKakoFolder = this.PurKakoFolder;
                    robjItem.PurKakoPaperNo = this.PurKakoPaperNo;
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
                    robjItem.PurAspMarkMode = this.PurAspMarkMode;
                    robjItem.PurAspMark_U = this.PurAspMark_U;
                    robjItem.PurAspMark_D = this.PurAspMark_D;
                    robjItem.PurAspMark_R = this.PurAspMark_R;
                    robjItem.PurAspMark_L = this.PurAspMark_L;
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
                    robjItem.PurKumiCase = this.PurKumiCase;
                    robjItem.PurConsLR = this.PurConsLR;
                    robjItem.PurConsUD = this.PurConsUD;
                    robjItem.PurFugoConsMode = this.PurFugoConsMode;
                    robjItem.SjPairViewMode = this.SjPairViewMode;
                    robjItem.KirikakiView = this.KirikakiView;
                    robjItem.PurAreaCollect = this.PurAreaCollect;
                    robjItem.PurPaintCollect = this.PurPaintCollect;
                    robjItem.PurNodeCollect = this.PurNodeCollect;
                    robjItem.PurGrpCollect = this.PurGrpCollect;
                    robjItem.BuildCollect = this.BuildCollect;
                    robjItem.ShipCollect = this.ShipCollect;
                    robjItem.PurFugoSameView = this.PurFugoSameView;
                }
            }
        }
    }
}
