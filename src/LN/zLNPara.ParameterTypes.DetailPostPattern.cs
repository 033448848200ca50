/*
 * Supplies default values and copy logic for several groups of settings nested under
 * zLNPara.ParameterTypes. Each holder's parameterless constructor gives its values fixed starting
 * settings, and nothing here validates, clamps or cross-checks a value once it is assigned. Most
 * holders copy in the same way: a copy constructor first runs the default constructor, then hands
 * the new instance to the source's Copy method. In Post, SecondaryGirderLockRebar and
 * BuildRaiseBz, Copy writes the source's values into its argument field by field. Detail differs:
 * it assigns each property straight from the source, with no Copy call and no defaults run first.
 */
using System;

//使用する場合「using Liner;」を記載
namespace LN
{
    public partial class zLNPara
    {
        #region ●定義（パラメタ詳細データ）

        public partial class ParameterTypes
        {
            /// <summary>
            /// パラメタ詳細設定（サブルーチン）
            /// </summary>
            public partial class Detail
            {
                /// <summary>
                /// パラメタ詳細設定初期化（縦桁・主構桁）
                /// </summary>
                public Detail()
                {
                    // Each property gets a fixed starting value, with enum choices picked by
                    // member name (Type1, Type2, Type3, None). Changing a default here affects
                    // only Details built with this constructor later. Instances that already
                    // exist, and copies made from them, keep their values.
                    this.Numfigure = Enums.Detail.Numfigure.Type2;
                    this.NumPoint = Enums.Detail.NumPoint.Type1;
                    this.GstDimType = Enums.Detail.GstDimType.Type1;
                    this.GstDimFit = Enums.Detail.GstDimFit.Type1;
                    this.FLGBmAng = Enums.Detail.FLGBmAng.Type1;
                    this.BWeldDimPos = Enums.Detail.BWeldDimPos.Type2;
                    this.BrcParts = Enums.Detail.BrcParts.Type2;
                    this.BrcDPropo = Enums.Detail.BrcDPropo.Type3;
                    this.BrcNumfigure = Enums.Detail.BrcNumfigure.Type2;
                    this.BrcNumPoint = Enums.Detail.BrcNumPoint.Type1;
                    this.BrcBPCirc = 0;
                    // The '#'-numbered strings (BrcMark, BrcSeetPat, BrcBkPat, SidePLMark) are
                    // stored exactly as written. This constructor does no expansion or checking on
                    // them.
                    this.BrcMark = "#2(#1)";
                    this.BrcSize = Enums.Detail.BrcSize.Type2;
                    this.BrcHoleCLDim = Enums.Detail.BrcHoleCLDim.Type1;
                    this.BrcBoltDim = Enums.Detail.BrcBoltDim.Type1;
                    this.BrcSeetPatJnt = Enums.Detail.BrcSeetPatJnt.None;
                    this.BrcSeetPat = "#2";
                    this.BrcBKPatKak = Enums.Detail.BrcBKPatKak.Type1;
                    this.BrcBkPat = "#1";
                    this.SidePLMark = "(#1)";
                    this.SndSleeveInfo = Enums.Detail.SndSleeveInfo.Type1;
                    this.SndDeckPL = Enums.Detail.SndDeckPL.Type2;
                    this.SndNekoInfo = Enums.Detail.SndNekoInfo.Type2;
                    this.DbcWebDimPos = Enums.Detail.DbcWebDimPos.Type1;
                    // SecVSize (2050) and SecHSize (2400) are set independently, so nothing here
                    // keeps their ordering or ratio if a caller changes one of them.
                    this.SecVSize = 2050;
                    this.SecHSize = 2400;
                    this.SecGroup = Enums.Detail.SecGroup.Type1;
                    // SecLimit is the only fractional default (0.1), and SecCutAng starts at 40.
                    // Neither is range-checked here or in the copy constructor, so any later value
                    // is kept as is.
                    this.SecLimit = 0.1;
                    this.SecCutAng = 40;

                    this.SecStyle = Enums.Detail.SecStyle.Type1;
                    // SecBadChar starts as string.Empty rather than null, so a default Detail
                    // never carries a null here.
                    this.SecBadChar = string.Empty;
                    this.SecDim = Enums.Detail.SecDim.Type2;
                    this.SecMBmCL = Enums.Detail.SecMBmCL.Type1;
                    this.SecBoltWDim = Enums.Detail.SecBoltWDim.Type2;
                    this.SecBoltDim = Enums.Detail.SecBoltDim.Type1;
                    this.SecGstDim = Enums.Detail.SecGstDim.Type1;
                    this.SecPat = Enums.Detail.SecPat.Type2;
                    this.SecPatNotch = Enums.Detail.SecPatNotch.Type1;
                    this.SecGstDraw = Enums.Detail.SecGstDraw.Type1;
                    this.SecSDPropo = Enums.Detail.SecSDPropo.Type1;
                    this.SecBmFT = Enums.Detail.SecBmFT.Type2;
                    this.SecJntPos = Enums.Detail.SecJntPos.Type2;
                    this.SecG2Spl = Enums.Detail.SecG2Spl.Type2;
                    this.SecBrace = Enums.Detail.SecBrace.Type2;
                    this.SecPerlin = Enums.Detail.SecPerlin.Type1;
                    this.SecStrutDraw = Enums.Detail.SecStrutDraw.Type2;
                    this.SecStrut = Enums.Detail.SecStrut.Type1;
                    this.SecTemp = Enums.Detail.SecTemp.Type2;
                    this.SecHPDim = Enums.Detail.SecHPDim.Type2;
                    this.HoleLPos = Enums.Detail.HoleLPos.Type2;
                    this.HoleLSpace = 0;                    
                }


                /// <summary>
                /// コピーコンストラクタ（縦桁・主構桁）
                /// </summary>
                /// <param name="vobjItem"></param>
                public Detail(Detail vobjItem)
                {
                    // Copies the same properties the default constructor sets, one assignment each
                    // and in the same order. When adding a property, add a line in both
                    // constructors, or copies will carry the type's default instead of the
                    // source's value. The source is taken by value, not ref, and the constructor
                    // does not chain to Detail(). A null vobjItem throws NullReferenceException on
                    // this first read, before anything is written.
                    this.Numfigure = vobjItem.Numfigure;
                    this.NumPoint = vobjItem.NumPoint;
                    this.GstDimType = vobjItem.GstDimType;
                    this.GstDimFit = vobjItem.GstDimFit;
                    this.FLGBmAng = vobjItem.FLGBmAng;
                    this.BWeldDimPos = vobjItem.BWeldDimPos;
                    this.BrcParts = vobjItem.BrcParts;
                    this.BrcDPropo = vobjItem.BrcDPropo;
                    this.BrcNumfigure = vobjItem.BrcNumfigure;
                    this.BrcNumPoint = vobjItem.BrcNumPoint;
                    this.BrcBPCirc = vobjItem.BrcBPCirc;
                    this.BrcMark = vobjItem.BrcMark;
                    this.BrcSize = vobjItem.BrcSize;
                    this.BrcHoleCLDim = vobjItem.BrcHoleCLDim;
                    this.BrcBoltDim = vobjItem.BrcBoltDim;
                    this.BrcSeetPatJnt = vobjItem.BrcSeetPatJnt;
                    this.BrcSeetPat = vobjItem.BrcSeetPat;
                    this.BrcBKPatKak = vobjItem.BrcBKPatKak;
                    this.BrcBkPat = vobjItem.BrcBkPat;
                    this.SidePLMark = vobjItem.SidePLMark;
                    this.SndSleeveInfo = vobjItem.SndSleeveInfo;
                    this.SndDeckPL = vobjItem.SndDeckPL;
                    this.SndNekoInfo = vobjItem.SndNekoInfo;
                    this.DbcWebDimPos = vobjItem.DbcWebDimPos;
                    // Numeric settings such as SecVSize, SecHSize, SecLimit and SecCutAng are
                    // copied unchanged, with no rounding or range check.
                    this.SecVSize = vobjItem.SecVSize;
                    this.SecHSize = vobjItem.SecHSize;
                    this.SecGroup = vobjItem.SecGroup;
                    this.SecLimit = vobjItem.SecLimit;
                    this.SecCutAng = vobjItem.SecCutAng;
                    this.SecStyle = vobjItem.SecStyle;
                    this.SecBadChar = vobjItem.SecBadChar;
                    this.SecDim = vobjItem.SecDim;
                    this.SecMBmCL = vobjItem.SecMBmCL;
                    this.SecBoltWDim = vobjItem.SecBoltWDim;
                    this.SecBoltDim = vobjItem.SecBoltDim;
                    this.SecGstDim = vobjItem.SecGstDim;
                    this.SecPat = vobjItem.SecPat;
                    this.SecPatNotch = vobjItem.SecPatNotch;
                    this.SecGstDraw = vobjItem.SecGstDraw;
                    this.SecSDPropo = vobjItem.SecSDPropo;
                    this.SecBmFT = vobjItem.SecBmFT;
                    this.SecJntPos = vobjItem.SecJntPos;
                    this.SecG2Spl = vobjItem.SecG2Spl;
                    this.SecBrace = vobjItem.SecBrace;
                    this.SecPerlin = vobjItem.SecPerlin;
                    this.SecStrutDraw = vobjItem.SecStrutDraw;
                    this.SecStrut = vobjItem.SecStrut;
                    this.SecTemp = vobjItem.SecTemp;
                    this.SecHPDim = vobjItem.SecHPDim;
                    this.HoleLPos = vobjItem.HoleLPos;
                    this.HoleLSpace = vobjItem.HoleLSpace;                    
                }
            }

            #region ■出力パラ設定（サブルーチン）

            /// <summary>
            /// 出力パラ設定（サブルーチン）
            /// </summary>
            public class Post
            {
                /// <summary>
                /// Public fields with no validation. Post() and Copy both assign all 25 of them, so
                /// a field added here needs a line in each.
                /// </summary>
                public string Folder;
                public string FName;
                public string MNCode;
                public string TMNCode;
                public Enums.Post.Layout Layout;
                public double MScale;
                public Enums.Post.PostDim PostDim;
                /// <summary>
                /// The six span fields (DSpan1 to DSpan4, DSpan5L, DSpan5R) all default to 0 and
                /// are copied one by one. No code here relates one span to another.
                /// </summary>
                public double DSpan1;
                public double DSpan2;
                public double DSpan3;
                public double DSpan4;
                public double DSpan5L;
                public double DSpan5R;
                public Enums.Post.PList PList;
                public Enums.Post.AreaList AreaList;
                public Enums.Post.BuildList BuildList;
                public Enums.Post.PaintList PaintList;
                public Enums.Post.NodeList NodeList;
                public Enums.Post.ShipList ShipList;
                public Enums.Post.SecPos SecPos;
                public Enums.Post.EdgeJointName EdgeJointName;
                public Enums.Post.EdgeGaSet EdgeGaSet;
                public Enums.Post.GaSetJointName GaSetJointName;
                public Enums.Post.PieceView DbcPiece;
                public Enums.Post.PieceView PuPiece;

                #region ●パラメタ詳細設定初期化（出力パラ）

                /// <summary>
                /// パラメタ詳細設定初期化（出力パラ）
                /// </summary>
                public Post()
                {
                    // Folder and FName start as empty strings, not null. MNCode and TMNCode start
                    // as '#'-numbered strings that are stored verbatim.
                    this.Folder = "";
                    this.FName = "";
                    this.MNCode = "#3-#4";
                    this.TMNCode = "T#3#4-#5";
                    this.Layout = Enums.Post.Layout.ON;
                    // MScale starts at 30 and is a double, so fractional scales can be assigned.
                    // Nothing here rejects zero or negative values.
                    this.MScale = 30;
                    this.PostDim = Enums.Post.PostDim.YES;
                    this.DSpan1 = 0;
                    this.DSpan2 = 0;
                    this.DSpan3 = 0;
                    this.DSpan4 = 0;
                    this.DSpan5L = 0;
                    this.DSpan5R = 0;
                    this.PList = Enums.Post.PList.Type2;
                    this.AreaList = Enums.Post.AreaList.OFF;
                    this.BuildList = Enums.Post.BuildList.OFF;
                    this.PaintList = Enums.Post.PaintList.OFF;
                    this.NodeList = Enums.Post.NodeList.OFF;
                    this.ShipList = Enums.Post.ShipList.OFF;
                    this.SecPos = Enums.Post.SecPos.Center;
                    this.EdgeJointName = Enums.Post.EdgeJointName.Type2;
                    this.EdgeGaSet = Enums.Post.EdgeGaSet.None;
                    this.GaSetJointName = Enums.Post.GaSetJointName.Type2;
                    // DbcPiece and PuPiece share the PieceView type and both start at PieceDim,
                    // but they are independent fields and are copied separately.
                    this.DbcPiece = Enums.Post.PieceView.PieceDim;
                    this.PuPiece = Enums.Post.PieceView.PieceDim;
                }

                /// <summary>
                /// ': this()' runs the defaults first; the source's Copy then overwrites all 25
                /// fields, so none of those defaults survives in the copy. The ref parameter is
                /// never reassigned, so the caller's variable still refers to the source
                /// afterwards. A null vobjItem throws NullReferenceException at the Copy call.
                /// </summary>
                public Post(ref Post vobjItem)
                    : this()
                {
                    // C# does not allow 'this' in a class to be passed by ref, so it goes into a
                    // local first. Both refer to the same object, so Copy's writes through objThis
                    // land on the instance being built.
                    Post objThis = this;
                    vobjItem.Copy(ref objThis);
                }

                #endregion

                /// <summary>
                /// Copies from this into robjItem: the object Copy is called on is the source and
                /// the argument is the destination, which is why the copy constructor calls it on
                /// vobjItem. String fields are copied as references, which cannot leak later edits
                /// because .NET strings are immutable. Since robjItem is never reassigned, the ref
                /// only passes the variable along. A null destination throws at the first
                /// assignment, before any field changes. Calling x.Copy(ref x) rewrites each field
                /// with itself.
                /// </summary>
                public void Copy(ref Post robjItem)
                {
                    robjItem.Folder = this.Folder;
                    robjItem.FName = this.FName;
                    robjItem.MNCode = this.MNCode;
                    robjItem.TMNCode = this.TMNCode;
                    robjItem.Layout = this.Layout;
                    robjItem.MScale = this.MScale;
                    robjItem.PostDim = this.PostDim;
                    robjItem.DSpan1 = this.DSpan1;
                    robjItem.DSpan2 = this.DSpan2;
                    robjItem.DSpan3 = this.DSpan3;
                    robjItem.DSpan4 = this.DSpan4;
                    robjItem.DSpan5L = this.DSpan5L;
                    robjItem.DSpan5R = this.DSpan5R;
                    robjItem.PList = this.PList;
                    robjItem.AreaList = this.AreaList;
                    robjItem.BuildList = this.BuildList;
                    robjItem.PaintList = this.PaintList;
                    robjItem.NodeList = this.NodeList;
                    robjItem.ShipList = this.ShipList;
                    robjItem.SecPos = this.SecPos;
                    robjItem.EdgeJointName = this.EdgeJointName;
                    robjItem.EdgeGaSet = this.EdgeGaSet;
                    robjItem.GaSetJointName = this.GaSetJointName;
                    robjItem.DbcPiece = this.DbcPiece;
                    robjItem.PuPiece = this.PuPiece;
                }
            }

            #endregion

            #region ■二次部材Lock筋（サブルーチン）

            /// <summary>
            /// 二次部材Lock筋（サブルーチン）
            /// </summary>
            public class SecondaryGirderLockRebar
            {
                /// <summary>
                /// Twelve double settings with no unit or range checks. The default constructor and
                /// Copy both assign all twelve.
                /// </summary>
                public double seGLRebar;
                public double seGLZDepthDn;
                public double seGLZDepthUp;
                public double seGLZMdSpan;
                public double seGLZUpSpan;
                public double seGLZUpPitch;
                public double seGLSSpan;
                public double seGLSpan;
                public double seGLJSpan;
                public double seGLSpanMin;
                public double seGLOBeam;
                public double seGLOSplice;
                
                /// <summary>
                /// 二次部材Lock筋初期化
                /// </summary>
                public SecondaryGirderLockRebar()
                {
                    this.seGLRebar = 22;
                    this.seGLZDepthDn = 600;
                    this.seGLZDepthUp = 900;
                    // seGLZMdSpan and seGLZUpSpan start at -400, so code using these fields must
                    // not assume they are non-negative. The remaining defaults are positive.
                    this.seGLZMdSpan = -400;
                    this.seGLZUpSpan = -400;
                    this.seGLZUpPitch = 300;
                    this.seGLSSpan = 500;
                    this.seGLSpan = 1000;
                    this.seGLJSpan = 500;
                    this.seGLSpanMin = 300;
                    this.seGLOBeam = 300;
                    this.seGLOSplice = 100;
                }

                /// <summary>
                /// Same pattern as Post: defaults run first, then vobjItem.Copy overwrites all
                /// twelve fields on this instance. The ref parameter is never reassigned, and a
                /// null vobjItem throws NullReferenceException at the Copy call.
                /// </summary>
                public SecondaryGirderLockRebar(ref SecondaryGirderLockRebar vobjItem)
                    : this()
                {
                    // 'this' cannot be passed by ref in a class, so it is held in a local that
                    // refers to the same object being constructed.
                    SecondaryGirderLockRebar objThis = this;
                    vobjItem.Copy(ref objThis);
                }


                /// <summary>
                /// Writes this instance's values into robjItem, so the source is the object Copy is
                /// called on. All fields are doubles, so the copy is by value. For example, if a
                /// starts from defaults and a.Copy(ref b) runs, setting a.seGLSpan = 1200
                /// afterwards leaves b.seGLSpan at 1000.
                /// </summary>
                public void Copy(ref SecondaryGirderLockRebar robjItem)
                {
                    robjItem.seGLRebar = this.seGLRebar;
                    robjItem.seGLZDepthDn = this.seGLZDepthDn;
                    robjItem.seGLZDepthUp = this.seGLZDepthUp;
                    robjItem.seGLZMdSpan = this.seGLZMdSpan;
                    robjItem.seGLZUpSpan = this.seGLZUpSpan;
                    robjItem.seGLZUpPitch = this.seGLZUpPitch;
                    robjItem.seGLSSpan = this.seGLSSpan;
                    robjItem.seGLSpan = this.seGLSpan;
                    robjItem.seGLJSpan = this.seGLJSpan;
                    robjItem.seGLSpanMin = this.seGLSpanMin;
                    robjItem.seGLOBeam = this.seGLOBeam;
                    robjItem.seGLOSplice = this.seGLOSplice;
                }
            }

            #endregion

            #region ■ブラケット割増し（サブルーチン）

            /// <summary>
            /// ブラケット割増し（サブルーチン）
            /// </summary>
            public class BuildRaiseBz
            {
                /// <summary>
                /// Doubles mixed with two Enums.BuildRaiseBz choices. The default constructor and
                /// Copy both assign all ten fields.
                /// </summary>
                public double seRBBGap;
                public double seRBBGapBm;
                public double seRBHPVGap;
                public double seRBHPHGap;
                public Enums.BuildRaiseBz.seRBHPGapPL seRBHPGapPL;
                public double seRBLimitLen;
                public Enums.BuildRaiseBz.DkPLStyle seDkPLStyle;
                public double seCPLUDSpace;
                public double seCPLEdgeSp;
                public double seCPLEdge;

                /// <summary>
                /// ブラケット割増し初期化
                /// </summary>
                public BuildRaiseBz()
                {
                    // seRBBGap and seRBBGapBm both start at 10 but are separate values.
                    // seCPLUDSpace, set below, is the only field whose default is zero.
                    this.seRBBGap = 10;
                    this.seRBBGapBm = 10;
                    this.seRBHPVGap = 100;
                    this.seRBHPHGap = 50;
                    this.seRBHPGapPL = Enums.BuildRaiseBz.seRBHPGapPL.OFF;
                    this.seRBLimitLen = 50;
                    this.seDkPLStyle = Enums.BuildRaiseBz.DkPLStyle.Cross;
                    this.seCPLUDSpace = 0;
                    this.seCPLEdgeSp = 10;
                    this.seCPLEdge = 10;
                }

                /// <summary>
                /// Runs the defaults, then vobjItem.Copy overwrites all ten fields on this
                /// instance, so the copy holds only the source's values. The caller's variable is
                /// not reassigned.
                /// </summary>
                public BuildRaiseBz(ref BuildRaiseBz vobjItem)
                    : this()
                {
                    // Needed because 'this' cannot be passed by ref in a class. The local and
                    // 'this' are the same object.
                    BuildRaiseBz objThis = this;
                    vobjItem.Copy(ref objThis);
                }


                /// <summary>
                /// Copies from this into robjItem, one assignment per field. The double fields are
                /// copied by value, so later numeric changes on either object do not show on the
                /// other. A null robjItem throws at the first assignment, before any field changes.
                /// </summary>
                public void Copy(ref BuildRaiseBz robjItem)
                {
                    robjItem.seRBBGap = this.seRBBGap;
                    robjItem.seRBBGapBm = this.seRBBGapBm;
                    robjItem.seRBHPVGap = this.seRBHPVGap;
                    robjItem.seRBHPHGap = this.seRBHPHGap;
                    robjItem.seRBHPGapPL = this.seRBHPGapPL;
                    robjItem.seRBLimitLen = this.seRBLimitLen;
                    robjItem.seDkPLStyle = this.seDkPLStyle;
                    robjItem.seCPLUDSpace = this.seCPLUDSpace;
                    robjItem.seCPLEdgeSp = this.seCPLEdgeSp;
                    robjItem.seCPLEdge = this.seCPLEdge;
                }
            }

            #endregion

            #region ■集計パターン詳細設定初期化（サブルーチン）

            public partial class BuildPattern
            {
                /// <summary>
                /// Public enum, double and string fields with no validation. The default
                /// constructor below gives each field declared here a starting value.
                /// </summary>
                public Enums.BuildPattern.CountStyle CountStyle;
                public Enums.BuildPattern.BrcCountStyle BrcCountStyle;
                public Enums.BuildPattern.BrcReverse BrcReverse;
                public Enums.BuildPattern.RemarkCount RemarkCount;
                public double GosaCom;
                public double GosaInDia;
                public double BrcGosa;
                public Enums.BuildPattern.CountSecParts CountSecParts;
                public Enums.BuildPattern.GBOwner GBOwner;
                public Enums.BuildPattern.GBChild GBChild;
                public Enums.BuildPattern.BrkBHOutput BrkBHOutput;
                public Enums.BuildPattern.SRCHWEBOutput SRCHWEBOutput;
                public Enums.BuildPattern.BaseOutput BaseOutput;
                public Enums.BuildPattern.BrcRmSheetOutput BrcRmSheetOutput;
                public double PLWeightHole;
                public Enums.BuildPattern.AssistLine AssistLine;
                public Enums.BuildPattern.WeldInfo WeldInfo;
                public Enums.BuildPattern.PLBoltMark PLBoltMark;
                public Enums.BuildPattern.ABasePLBoltMark ABasePLBoltMark;
                public double DgEdge;
                public Enums.BuildPattern.DgSpPosF DgSpPosF;
                public double DgSizeF;
                public double DgSizeW;
                public Enums.BuildPattern.ErrOutput ErrOutput;
                /// <summary>
                /// Every string field in this class starts with a literal, mostly empty strings, so
                /// a default BuildPattern has no null text.
                /// </summary>
                public string PNCom;
                public Enums.BuildPattern.PNComCount PNComCount;
                public Enums.BuildPattern.PNComPFlag PNComPFlag;
                public Enums.BuildPattern.PNBGPLF PNBGPLF;
                public string PNBGPL;
                public string PNBGPL1;
                public string PNBGPL2;
                public string PNBGPL3;
                public string PNBGPL4;
                public string PNBGPL5;
                public Enums.BuildPattern.PNCGPLF PNCGPLF;
                public string PNCGPL;
                public string PNCGPL1;
                public string PNCGPL2;
                public Enums.BuildPattern.PNPGPLF PNPGPLF;
                public string PNPGPL;
                public string PNPGPL1;
                public string PNPGPL2;
                public string PNPGPL3;
                public string PNPGPL4;
                public string PNPGPL5;
                public string BrcPNCom;
                public Enums.BuildPattern.BrcPNPLF BrcPNPLF;
                public string BrcPNPL;
                public string BrcPNPL1;
                public string BrcPNPL2;
                public string BrcPNPL3;
                public string BrcPNPL4;
                public string BrcPNPL5;
                public string BrcPNPL6;
                public Enums.BuildPattern.BrcPNBGPLF BrcPNBGPLF;
                public string BrcPNBGPL;
                public Enums.BuildPattern.BrcPNTPLF BrcPNTPLF;
                public string BrcPNTPL;
                public Enums.BuildPattern.BrcPNFLGF BrcPNFLGF;
                public string BrcPNFLG;
                public Enums.BuildPattern.BrcPNWEBF BrcPNWEBF;
                public string BrcPNWEB;
                public Enums.BuildPattern.PNBSPLF PNBSPLF;
                public string PNBSPL;
                public string PNCSPL1;
                public string PNCSPL2;
                public string PNBSPL1;
                public string PNBSPL2;
                public string PNBSPL3;
                public string PNBSPL4;
                public string PNBSPL5;
                public string PNBSPLCore;
                public string PNBSPLRoof;
                public string PNBSPLWall;
                public Enums.BuildPattern.PNFLPLF PNFLPLF;
                public string PNFLPL;
                public Enums.BuildPattern.PNBrkRibF PNBrkRibF;
                public string PNBrkRib;
                public Enums.BuildPattern.PNAddFLGF PNAddFLGF;
                public string PNAddFLG;
                public Enums.BuildPattern.PNBzFLPLF PNBzFLPLF;
                public string PNBzFLPL;
                public Enums.BuildPattern.PNJoinPLF PNJoinPLF;
                public string PNJoinPL;
                public Enums.BuildPattern.PNSBPLF PNSBPLF;
                public string PNSBPL;
                public Enums.BuildPattern.PNEleThPLF PNEleThPLF;
                public string PNEleThPL;
                public Enums.BuildPattern.PNCorePLF PNCorePLF;
                public string PNSDFPL;
                public string PNSHSPL;
                public string PNSPNPL;
                public string PNSCPPL;
                public string PNSVSPL;
                public string PNSBHFPL;
                public string PNSBHWPL;
                public Enums.BuildPattern.PNSRCCrPLF PNSRCCrPLF;
                public string PNSRCDFPL;
                public string PNSRCHSPL;
                public string PNSRCPNPL;
                public string PNSRCCPPL;
                public string PNSRCVSPL;
                public string PNSRCBHFPL;
                public string PNSRCBHWPL;
                public string PNSlvPL;
                public string PNCovPL;
                public string PNWeatherPL;
                public string PiecePref;
                public string PiecePref2;
                public string PatternPref;
                public string PatternPref2;
                public string PieceFull;
                public string PieceFull2;
                public string PatternFull;
                public string PatternFull2;
                public string PatternCVPL;
                public Enums.BuildPattern.PNJointSPL PNJointSPL;

                #region ●集計パターン詳細設定初期化（サブルーチン）

                /// <summary>
                /// 集計パターン詳細設定初期化（サブルーチン）
                /// </summary>
                public BuildPattern()
                {
                    this.CountStyle = Enums.BuildPattern.CountStyle.Out;
                    this.BrcCountStyle = Enums.BuildPattern.BrcCountStyle.OUT;
                    this.BrcReverse = Enums.BuildPattern.BrcReverse.YES;
                    this.RemarkCount = Enums.BuildPattern.RemarkCount.WGst;
                    // GosaCom, GosaInDia and BrcGosa start at 0.5, 5 and 1. Nothing here keeps
                    // them positive or relates them to one another.
                    this.GosaCom = 0.5;
                    this.GosaInDia = 5;
                    this.BrcGosa = 1;
                    this.CountSecParts = Enums.BuildPattern.CountSecParts.NO;
                    this.GBOwner = Enums.BuildPattern.GBOwner.OFF;
                    this.GBChild = Enums.BuildPattern.GBChild.OFF;
                    this.BrkBHOutput = Enums.BuildPattern.BrkBHOutput.Hun;
                    this.SRCHWEBOutput = Enums.BuildPattern.SRCHWEBOutput.NO;
                    this.BaseOutput = Enums.BuildPattern.BaseOutput.One;
                    this.BrcRmSheetOutput = Enums.BuildPattern.BrcRmSheetOutput.NO;
                    this.PLWeightHole = 50;
                    this.AssistLine = Enums.BuildPattern.AssistLine.YES;
                    this.WeldInfo = Enums.BuildPattern.WeldInfo.ON1;
                    this.PLBoltMark = Enums.BuildPattern.PLBoltMark.HoleDia;
                    this.ABasePLBoltMark = Enums.BuildPattern.ABasePLBoltMark.HoleDia;
                    this.DgEdge = 10;
                    this.DgSpPosF = Enums.BuildPattern.DgSpPosF.WEB;
                    this.DgSizeF = 100;
                    this.DgSizeW = 100;
                    this.ErrOutput = Enums.BuildPattern.ErrOutput.NO;
                    this.PNCom = "";
                    this.PNComCount = Enums.BuildPattern.PNComCount.Single;
                    this.PNComPFlag = Enums.BuildPattern.PNComPFlag.PAR;
                    this.PNBGPLF = Enums.BuildPattern.PNBGPLF.None;
                    this.PNBGPL = "";
                    this.PNBGPL1 = "";
                    this.PNBGPL2 = "";
                    this.PNBGPL3 = "";
                    this.PNBGPL4 = "";
                    this.PNBGPL5 = "";
                    this.PNCGPLF = Enums.BuildPattern.PNCGPLF.OFF;
                    this.PNCGPL = "";
                    this.PNCGPL1 = "";
                    this.PNCGPL2 = "";
                    this.PNPGPLF = Enums.BuildPattern.PNPGPLF.None;
                    this.PNPGPL = "";
                    this.PNPGPL1 = "";
                    this.PNPGPL2 = "";
                    this.PNPGPL3 = "";
                    this.PNPGPL4 = "";
                    this.PNPGPL5 = "";
                    // BrcPNCom starts with a non-empty value, unlike the neighbouring text fields.
                    // The non-empty defaults are BrcPNCom, PNEleThPL, the PNS… and PNSRC… groups,
                    // PNWeatherPL, and the prefix and full-name strings.
                    this.BrcPNCom = "V";
                    this.BrcPNPLF = Enums.BuildPattern.BrcPNPLF.OFF;
                    this.BrcPNPL = "";
                    this.BrcPNPL1 = "";
                    this.BrcPNPL2 = "";
                    this.BrcPNPL3 = "";
                    this.BrcPNPL4 = "";
                    this.BrcPNPL5 = "";
                    this.BrcPNPL6 = "";
                    this.BrcPNBGPLF = Enums.BuildPattern.BrcPNBGPLF.OFF;
                    this.BrcPNBGPL = "";
                    this.BrcPNTPLF = Enums.BuildPattern.BrcPNTPLF.OFF;
                    this.BrcPNTPL = "";
                    this.BrcPNFLGF = Enums.BuildPattern.BrcPNFLGF.OFF;
                    this.BrcPNFLG = "";
                    this.BrcPNWEBF = Enums.BuildPattern.BrcPNWEBF.OFF;
                    // BrcPNFLGF is assigned OFF here as well as a few lines above, so its starting
                    // value is OFF.
                    this.BrcPNFLGF = Enums.BuildPattern.BrcPNFLGF.OFF;
                    this.BrcPNWEB = "";
                    this.PNBSPLF = Enums.BuildPattern.PNBSPLF.None;
                    this.PNBSPL = "";
                    this.PNCSPL1 = "";
                    this.PNCSPL2 = "";
                    this.PNBSPL1 = "";
                    this.PNBSPL2 = "";
                    this.PNBSPL3 = "";
                    this.PNBSPL4 = "";
                    this.PNBSPL5 = "";
                    this.PNBSPLCore = "";
                    this.PNBSPLRoof = "";
                    this.PNBSPLWall = "";
                    this.PNFLPLF = Enums.BuildPattern.PNFLPLF.OFF;
                    this.PNFLPL = "";
                    this.PNBrkRibF = Enums.BuildPattern.PNBrkRibF.OFF;
                    this.PNBrkRib = "";
                    this.PNAddFLGF = Enums.BuildPattern.PNAddFLGF.OFF;
                    this.PNAddFLG = "";
                    this.PNBzFLPLF = Enums.BuildPattern.PNBzFLPLF.OFF;
                    this.PNBzFLPL = "";
                    this.PNJoinPLF = Enums.BuildPattern.PNJoinPLF.OFF;
                    this.PNJoinPL = "";
                    this.PNSBPLF = Enums.BuildPattern.PNSBPLF.OFF;
                    this.PNSBPL = "";
                    this.PNEleThPLF = Enums.BuildPattern.PNEleThPLF.ON;
                    this.PNEleThPL = "EPL";
                    this.PNCorePLF = Enums.BuildPattern.PNCorePLF.ON;
                    // The PNS… group and the PNSRC… group below start with the same texts ('DF',
                    // 'HS', 'PN', 'HS', 'VS', 'F', 'W') in the same order. They are separate
                    // fields, so changing one group's default does not change the other.
                    this.PNSDFPL = "DF";
                    this.PNSHSPL = "HS";
                    this.PNSPNPL = "PN";
                    this.PNSCPPL = "HS";
                    this.PNSVSPL = "VS";
                    this.PNSBHFPL = "F";
                    this.PNSBHWPL = "W";
                    this.PNSRCCrPLF = Enums.BuildPattern.PNSRCCrPLF.OFF;
                    this.PNSRCDFPL = "DF";
                    this.PNSRCHSPL = "HS";
                    this.PNSRCPNPL = "PN";
                    this.PNSRCCPPL = "HS";
                    this.PNSRCVSPL = "VS";
                    this.PNSRCBHFPL = "F";
                    this.PNSRCBHWPL = "W";
                    this.PNSlvPL = "";
                    this.PNCovPL = "";
                    this.PNWeatherPL = "WB";
                    // Each of these names has a '2' partner with the same starting text; for
                    // example, PiecePref and PiecePref2 both start as 'MB-'. They are independent
                    // fields, so a caller who needs them to match must set both.
                    this.PiecePref = "MB-";
                    this.PiecePref2 = "MB-";
                    this.PatternPref = "MP-";
                    this.PatternPref2 = "MP-";
                    this.PieceFull = "DB";
                    this.PieceFull2 = "DB";
                    this.PatternFull = "DP";
                    this.PatternFull2 = "DP";
                    this.PatternCVPL = "DPL";
                    this.PNJointSPL = Enums.BuildPattern.PNJointSPL.Com;
                }

                /// <summary>
                /// Runs BuildPattern() first, then passes the new instance to vobjItem.Copy, the
                /// same shape as the other holders here. Any field that Copy does not assign keeps
                /// the default just set rather than the source's value. The ref parameter is never
                /// reassigned, and a null vobjItem throws NullReferenceException at the Copy call.
                /// </summary>
                public BuildPattern(ref BuildPattern vobjItem)
                    : this()
                {
                    // 'this' cannot be passed by ref in a class, so a local holds the same
                    // reference and Copy's writes go to the instance under construction.
                    BuildPattern objThis = this;
                    vobjItem.Copy(ref objThis);
                }

                #endregion
            }
            #endregion
        }
        #endregion
    }
}
