/*
 * Defines parameter records for drawing settings. Each record has public fields and a default
 * constructor that fills in starting values. Each also has a Copy method that writes this object's
 * fields into a target passed by ref. The copy constructors first run the default constructor,
 * then call the source's Copy on the new object, so any field Copy does not write keeps its
 * default. Copy only reads the source and changes the target in place. Dimension holds a nested
 * Dimension_Arrow, and its Copy is the one place here that builds a fresh nested object instead of
 * assigning a reference.
 */
namespace LN {
	public partial class zLNPara {
		public partial class ParameterTypes {
			public partial class Column : Geometry.IDLCopy<zLNPara.ParameterTypes.Column> {
				/// <summary>
				/// Writes each listed field of this instance into robjItem, which must already
				/// exist, since a null target throws a NullReferenceException at the first
				/// assignment. Every field, including AreaList, BuildList, PaintList, NodeList and
				/// ShipList, is assigned directly, so what the target ends up sharing with the
				/// source depends on each field's type. A field added to Column must also be added
				/// to this list, or a copy keeps whatever the target held before.
				/// </summary>
				public void Copy(ref zLNPara.ParameterTypes.Column robjItem) {
					robjItem.Folder = this.Folder;
					robjItem.FName = this.FName;
					robjItem.MNCode = this.MNCode;
					robjItem.MScale = this.MScale;
					robjItem.KPScale = this.KPScale;
					robjItem.KPAreaX = this.KPAreaX;
					robjItem.KPAreaY = this.KPAreaY;
					robjItem.DTurn = this.DTurn;
					robjItem.DTurnSec = this.DTurnSec;
					robjItem.DLayout = this.DLayout;
					robjItem.DSpan1 = this.DSpan1;
					robjItem.DSpan2 = this.DSpan2;
					robjItem.DSpan3 = this.DSpan3;
					robjItem.DSpan4 = this.DSpan4;
					robjItem.DSpan5L = this.DSpan5L;
					robjItem.DSpan5R = this.DSpan5R;
					robjItem.DPosV = this.DPosV;
					robjItem.AreaList = this.AreaList;
					robjItem.BuildList = this.BuildList;
					robjItem.PaintList = this.PaintList;
					robjItem.NodeList = this.NodeList;
					robjItem.ShipList = this.ShipList;
					robjItem.DPosV1X = this.DPosV1X;
					robjItem.DPosV1Y = this.DPosV1Y;
					robjItem.DPosV2X = this.DPosV2X;
					robjItem.Title1 = this.Title1;
					robjItem.Title2 = this.Title2;
					robjItem.TitleRep = this.TitleRep;
					robjItem.TitleCt = this.TitleCt;
					robjItem.TitleScale = this.TitleScale;
					robjItem.BzWeight = this.BzWeight;
					robjItem.BzWeightDec = this.BzWeightDec;
					robjItem.FlNamePos = this.FlNamePos;
					robjItem.CGSizeDim = this.CGSizeDim;
					robjItem.CMark = this.CMark;
					robjItem.BrMark = this.BrMark;
					robjItem.GMark = this.GMark;
					robjItem.JointGi = this.JointGi;
					robjItem.JointGipos = this.JointGipos;
					robjItem.GJCBasis = this.GJCBasis;
					robjItem.JointCo = this.JointCo;
					robjItem.JointBoltStyle = this.JointBoltStyle;
					robjItem.JointELP = this.JointELP;
					robjItem.JointELPDim = this.JointELPDim;
					robjItem.JointStiPDim = this.JointStiPDim;
					robjItem.FLLine = this.FLLine;
					robjItem.KPLine = this.KPLine;
					robjItem.KPMarkFR = this.KPMarkFR;
					robjItem.BaseLine = this.BaseLine;
					robjItem.CPFLG = this.CPFLG;
					robjItem.ColDiaDim = this.ColDiaDim;
					robjItem.CCPos = this.CCPos;
					robjItem.ColDim = this.ColDim;
					robjItem.WeldExpandView = this.WeldExpandView;
					robjItem.Length = this.Length;
					robjItem.ColSizeDim = this.ColSizeDim;
					robjItem.JointCoDim = this.JointCoDim;
					robjItem.DimPos = this.DimPos;
					robjItem.BzName = this.BzName;
					robjItem.BzLength = this.BzLength;
					robjItem.PartsDim = this.PartsDim;
					robjItem.FLPTopDim = this.FLPTopDim;
					robjItem.BrkHorDim = this.BrkHorDim;
					robjItem.BrkSlpDim = this.BrkSlpDim;
					robjItem.DimBmUD = this.DimBmUD;
					robjItem.DimPosBk = this.DimPosBk;
					robjItem.HncFLGDim = this.HncFLGDim;
					robjItem.HncWEBDim = this.HncWEBDim;
					robjItem.SRCBktSize = this.SRCBktSize;
					robjItem.ColGstDim = this.ColGstDim;
					robjItem.B1stDim = this.B1stDim;
					robjItem.PinB1stDim = this.PinB1stDim;
					robjItem.BrSheetDim = this.BrSheetDim;
					robjItem.RMBrSheetDim = this.RMBrSheetDim;
					robjItem.ColGstPL = this.ColGstPL;
					robjItem.ColGstPLMark = this.ColGstPLMark;
					robjItem.PinDraw = this.PinDraw;
					robjItem.PinWeldDraw = this.PinWeldDraw;
					robjItem.PinCanti = this.PinCanti;
					robjItem.PartsWeldDraw = this.PartsWeldDraw;
					robjItem.PartsWeldCutDraw = this.PartsWeldCutDraw;
					robjItem.PinBzSize = this.PinBzSize;
					robjItem.PinThick = this.PinThick;
					robjItem.PinHBmDim = this.PinHBmDim;
					robjItem.PinPostDim = this.PinPostDim;
					robjItem.CoreDim = this.CoreDim;
					robjItem.DiaPLMark = this.DiaPLMark;
					robjItem.DiaPtnMark = this.DiaPtnMark;
					robjItem.ODTDim = this.ODTDim;
					robjItem.IDTDim = this.IDTDim;
					robjItem.CRPanelDim = this.CRPanelDim;
					robjItem.CoreName = this.CoreName;
					robjItem.CoreTubeName = this.CoreTubeName;
					robjItem.SDelta = this.SDelta;
					robjItem.SDPropo = this.SDPropo;
					robjItem.BmPropo = this.BmPropo;
					robjItem.BmWEBPropo = this.BmWEBPropo;
					robjItem.BmWEBInteg = this.BmWEBInteg;
					robjItem.Section = this.Section;
					robjItem.SecPos = this.SecPos;
					robjItem.SecDraftPos = this.SecDraftPos;
					robjItem.SecKPDim = this.SecKPDim;
					robjItem.SecColCL = this.SecColCL;
					robjItem.SecGPos = this.SecGPos;
					robjItem.SecFaceDim = this.SecFaceDim;
					robjItem.SecPGstDimFit = this.SecPGstDimFit;
					robjItem.SecGstDim = this.SecGstDim;
					robjItem.SecDiaDim = this.SecDiaDim;
					robjItem.SecBrkCRDimPs = this.SecBrkCRDimPs;
					robjItem.SecBrkCRDimL = this.SecBrkCRDimL;
					robjItem.SecBrkCRDim = this.SecBrkCRDim;
					robjItem.SecGLength = this.SecGLength;
					robjItem.SecGCut = this.SecGCut;
					robjItem.SecWeldGst = this.SecWeldGst;
					robjItem.SecBrMark = this.SecBrMark;
					robjItem.SecGMark = this.SecGMark;
					robjItem.SecACArea = this.SecACArea;
					robjItem.SecACPos = this.SecACPos;
					robjItem.SecCJoint = this.SecCJoint;
					robjItem.KpStyleMark = this.KpStyleMark;
					robjItem.KpStyleAsp = this.KpStyleAsp;
					robjItem.BaseDim = this.BaseDim;
					robjItem.BPLSecPos = this.BPLSecPos;
					robjItem.AnchorBase = this.AnchorBase;
					robjItem.StdSec = this.StdSec;
					robjItem.StdDim = this.StdDim;
					robjItem.SecStdBeam = this.SecStdBeam;
					robjItem.SeamSec = this.SeamSec;
					robjItem.TempSec = this.TempSec;
					robjItem.SecWeatherboardCut = this.SecWeatherboardCut;
					robjItem.SecSpShipCut = this.SecSpShipCut;
					robjItem.ScallopDraft = this.ScallopDraft;
					robjItem.Dbc = this.Dbc;
					robjItem.SecDbc = this.SecDbc;
					robjItem.ScallopStyleCol = this.ScallopStyleCol;
					robjItem.ScallopStyleCore = this.ScallopStyleCore;
					robjItem.ScallopStyle = this.ScallopStyle;
					robjItem.CGPat = this.CGPat;
					robjItem.BandDim = this.BandDim;
					robjItem.BandBPLStyle = this.BandBPLStyle;
					robjItem.SRCPLMark = this.SRCPLMark;
					robjItem.SRCWidthDim = this.SRCWidthDim;
					robjItem.SecBrkSize = this.SecBrkSize;
					robjItem.SecBrkEGDim = this.SecBrkEGDim;
					robjItem.SecRebarDim = this.SecRebarDim;
					robjItem.SecHoopDim = this.SecHoopDim;
					robjItem.SecSleeve = this.SecSleeve;
					robjItem.SecSleeveDimSt = this.SecSleeveDimSt;
					robjItem.SecDeckPL = this.SecDeckPL;
					robjItem.SecDeckMark = this.SecDeckMark;
					robjItem.SecRBz = this.SecRBz;
					robjItem.SecRBzMark = this.SecRBzMark;
					robjItem.SecCovPL = this.SecCovPL;
					robjItem.SecLife = this.SecLife;
					robjItem.SecHangPiece = this.SecHangPiece;
					robjItem.SecNetHook = this.SecNetHook;
					robjItem.SecTempPiece = this.SecTempPiece;
					robjItem.SecTempPieceMark = this.SecTempPieceMark;
					robjItem.SecWeatherboard = this.SecWeatherboard;
					robjItem.SecStudBeam = this.SecStudBeam;
					robjItem.SecWeatherboardMark = this.SecWeatherboardMark;
					robjItem.SecSpShp = this.SecSpShp;
					robjItem.SecHoleSet = this.SecHoleSet;
					robjItem.SecSepa = this.SecSepa;
					robjItem.SecKanzashi = this.SecKanzashi;
					robjItem.SecHighstage = this.SecHighstage;
					robjItem.DbcPiece = this.DbcPiece;
					robjItem.DBNekoDimBase = this.DBNekoDimBase;
					robjItem.DBNekoNamePos = this.DBNekoNamePos;
					robjItem.DBNekoDim = this.DBNekoDim;
					robjItem.DBNekoDimPos = this.DBNekoDimPos;
					robjItem.PuPiece = this.PuPiece;
				}
			}

			/// <summary>
			/// Five settings: two enum choices and three doubles, with no nested objects.
			/// </summary>
			public class SecondaryHighStage {
				public zLNPara.Enums.SecondaryHighStage.seHArrange seHArrange;
				public zLNPara.Enums.SecondaryHighStage.seHLBase seHLBase;
				public double seHSSpan;
				public double seHSpan;
				public double seHOSplice;

				/// <summary>
				/// With these defaults seHSpan (1800) is exactly twice seHSSpan (900).
				/// </summary>
				public SecondaryHighStage() {
					this.seHArrange = zLNPara.Enums.SecondaryHighStage.seHArrange.Center;
					this.seHLBase = zLNPara.Enums.SecondaryHighStage.seHLBase.ColCenter;
					this.seHSSpan = 900;
					this.seHSpan = 1800;
					this.seHOSplice = 100;
				}

				/// <summary>
				/// The defaults from this() are applied first, then the source writes its fields
				/// into the new object. The local setStdItem is needed because this cannot be
				/// passed by ref inside a class; it refers to the same object, so writes through it
				/// land on the instance being built. A null vobjItem throws at the Copy call.
				/// </summary>
				public SecondaryHighStage(ref zLNPara.ParameterTypes.SecondaryHighStage vobjItem) : this() {
					zLNPara.ParameterTypes.SecondaryHighStage setStdItem = this;
					vobjItem.Copy(ref setStdItem);
				}

				/// <summary>
				/// Copies all five declared fields, so after the copy constructor none of the
				/// defaults from this() survive, and since every field is a value type the two
				/// objects stay independent.
				/// </summary>
				public void Copy(ref zLNPara.ParameterTypes.SecondaryHighStage robjItem) {
					robjItem.seHArrange = this.seHArrange;
					robjItem.seHLBase = this.seHLBase;
					robjItem.seHSSpan = this.seHSSpan;
					robjItem.seHSpan = this.seHSpan;
					robjItem.seHOSplice = this.seHOSplice;
				}
			}

			/// <summary>
			/// A rebar value, a joint choice, a minimum span, and two parallel sets of ten spans,
			/// one named with X and one with Y, in the same order in each set.
			/// </summary>
			public class SecondaryColumnSepa {
				public double seCSRebar;
				public zLNPara.Enums.SecondaryColumnSepa.seCSJoint seCSJoint;
				public double seCSSpanMin;
				public double seCSXJDSpan;
				public double seCSXCJSpan;
				public double seCSXCUSpan2;
				public double seCSXCDSpan2;
				public double seCSXCCSpan;
				public double seCSXCUSpan1;
				public double seCSXCDSpan1;
				public double seCSXJCSpan;
				public double seCSXJUSpan;
				public double seCSXBSpan;
				public double seCSYJDSpan;
				public double seCSYCJSpan;
				public double seCSYCUSpan2;
				public double seCSYCDSpan2;
				public double seCSYCCSpan;
				public double seCSYCUSpan1;
				public double seCSYCDSpan1;
				public double seCSYJCSpan;
				public double seCSYJUSpan;
				public double seCSYBSpan;

				/// <summary>
				/// The X and Y defaults mirror each other with 300 and 350 swapped. For example,
				/// seCSXJDSpan is 350 while seCSYJDSpan is 300, and seCSXBSpan is 300 while
				/// seCSYBSpan is 350. The CJ, CC and JC spans are 600 on both axes.
				/// </summary>
				public SecondaryColumnSepa() {
					this.seCSRebar = 22;
					this.seCSJoint = zLNPara.Enums.SecondaryColumnSepa.seCSJoint.Col;
					this.seCSSpanMin = 200;
					this.seCSXJDSpan = 350;
					// 600.0F is a float literal widened to double on assignment; 600 is exact in
					// float, so the stored value is exactly 600, the same as writing 600.
					this.seCSXCJSpan = 600.0F;
					this.seCSXCUSpan2 = 300;
					this.seCSXCDSpan2 = 350;
					this.seCSXCCSpan = 600.0F;
					this.seCSXCUSpan1 = 300;
					this.seCSXCDSpan1 = 350;
					this.seCSXJCSpan = 600.0F;
					this.seCSXJUSpan = 300;
					this.seCSXBSpan = 300;
					this.seCSYJDSpan = 300;
					this.seCSYCJSpan = 600.0F;
					this.seCSYCUSpan2 = 350;
					this.seCSYCDSpan2 = 300;
					this.seCSYCCSpan = 600.0F;
					this.seCSYCUSpan1 = 350;
					this.seCSYCDSpan1 = 300;
					this.seCSYJCSpan = 600.0F;
					this.seCSYJUSpan = 350;
					this.seCSYBSpan = 350;
				}

				/// <summary>
				/// Same pattern as the SecondaryHighStage copy constructor: defaults from this()
				/// first, then the source's Copy overwrites all 23 fields through the local alias
				/// of this.
				/// </summary>
				public SecondaryColumnSepa(ref zLNPara.ParameterTypes.SecondaryColumnSepa vobjItem) : this() {
					zLNPara.ParameterTypes.SecondaryColumnSepa setStdItem = this;
					vobjItem.Copy(ref setStdItem);
				}

				/// <summary>
				/// Covers every declared field in declaration order, X set before Y set; all are
				/// value types, so the target shares nothing with the source afterwards.
				/// </summary>
				public void Copy(ref zLNPara.ParameterTypes.SecondaryColumnSepa robjItem) {
					robjItem.seCSRebar = this.seCSRebar;
					robjItem.seCSJoint = this.seCSJoint;
					robjItem.seCSSpanMin = this.seCSSpanMin;
					robjItem.seCSXJDSpan = this.seCSXJDSpan;
					robjItem.seCSXCJSpan = this.seCSXCJSpan;
					robjItem.seCSXCUSpan2 = this.seCSXCUSpan2;
					robjItem.seCSXCDSpan2 = this.seCSXCDSpan2;
					robjItem.seCSXCCSpan = this.seCSXCCSpan;
					robjItem.seCSXCUSpan1 = this.seCSXCUSpan1;
					robjItem.seCSXCDSpan1 = this.seCSXCDSpan1;
					robjItem.seCSXJCSpan = this.seCSXJCSpan;
					robjItem.seCSXJUSpan = this.seCSXJUSpan;
					robjItem.seCSXBSpan = this.seCSXBSpan;
					robjItem.seCSYJDSpan = this.seCSYJDSpan;
					robjItem.seCSYCJSpan = this.seCSYCJSpan;
					robjItem.seCSYCUSpan2 = this.seCSYCUSpan2;
					robjItem.seCSYCDSpan2 = this.seCSYCDSpan2;
					robjItem.seCSYCCSpan = this.seCSYCCSpan;
					robjItem.seCSYCUSpan1 = this.seCSYCUSpan1;
					robjItem.seCSYCDSpan1 = this.seCSYCDSpan1;
					robjItem.seCSYJCSpan = this.seCSYJCSpan;
					robjItem.seCSYJUSpan = this.seCSYJUSpan;
					robjItem.seCSYBSpan = this.seCSYBSpan;
				}
			}

			/// <summary>
			/// Same field layout as SecondaryColumnSepa under the seCL prefix; nothing here
			/// converts between the two classes, so each is filled and copied on its own.
			/// </summary>
			public class SecondaryColumnLockRebar {
				public double seCLRebar;
				public zLNPara.Enums.SecondaryColumnLockRebar.seCLJoint seCLJoint;
				public double seCLSpanMin;
				public double seCLXJDSpan;
				public double seCLXCJSpan;
				public double seCLXCUSpan2;
				public double seCLXCDSpan2;
				public double seCLXCCSpan;
				public double seCLXCUSpan1;
				public double seCLXCDSpan1;
				public double seCLXJCSpan;
				public double seCLXJUSpan;
				public double seCLXBSpan;
				public double seCLYJDSpan;
				public double seCLYCJSpan;
				public double seCLYCUSpan2;
				public double seCLYCDSpan2;
				public double seCLYCCSpan;
				public double seCLYCUSpan1;
				public double seCLYCDSpan1;
				public double seCLYJCSpan;
				public double seCLYJUSpan;
				public double seCLYBSpan;

				/// <summary>
				/// The defaults follow the same X/Y mirroring as SecondaryColumnSepa, with 500 and
				/// 550 in place of 300 and 350 and 1000 in place of 600. For example, seCLXJDSpan
				/// is 550 and seCLYJDSpan is 500. seCLRebar starts at 0, where the other class
				/// starts at 22.
				/// </summary>
				public SecondaryColumnLockRebar() {
					this.seCLRebar = 0;
					this.seCLJoint = zLNPara.Enums.SecondaryColumnLockRebar.seCLJoint.Col;
					this.seCLSpanMin = 300;
					this.seCLXJDSpan = 550;
					// The float literal 1000.0F is exact in float, so the double field holds
					// exactly 1000.
					this.seCLXCJSpan = 1000.0F;
					this.seCLXCUSpan2 = 500;
					this.seCLXCDSpan2 = 550;
					this.seCLXCCSpan = 1000.0F;
					this.seCLXCUSpan1 = 500;
					this.seCLXCDSpan1 = 550;
					this.seCLXJCSpan = 1000.0F;
					this.seCLXJUSpan = 500;
					this.seCLXBSpan = 500;
					this.seCLYJDSpan = 500;
					this.seCLYCJSpan = 1000.0F;
					this.seCLYCUSpan2 = 550;
					this.seCLYCDSpan2 = 500;
					this.seCLYCCSpan = 1000.0F;
					this.seCLYCUSpan1 = 550;
					this.seCLYCDSpan1 = 500;
					this.seCLYJCSpan = 1000.0F;
					this.seCLYJUSpan = 550;
					this.seCLYBSpan = 550;
				}

				/// <summary>
				/// Defaults first, then the source's Copy replaces all 23 fields; a null vobjItem
				/// throws before any field changes.
				/// </summary>
				public SecondaryColumnLockRebar(ref zLNPara.ParameterTypes.SecondaryColumnLockRebar vobjItem) : this() {
					zLNPara.ParameterTypes.SecondaryColumnLockRebar setStdItem = this;
					vobjItem.Copy(ref setStdItem);
				}

				/// <summary>
				/// Writes every declared field, so a record built by the copy constructor matches
				/// the source field for field.
				/// </summary>
				public void Copy(ref zLNPara.ParameterTypes.SecondaryColumnLockRebar robjItem) {
					robjItem.seCLRebar = this.seCLRebar;
					robjItem.seCLJoint = this.seCLJoint;
					robjItem.seCLSpanMin = this.seCLSpanMin;
					robjItem.seCLXJDSpan = this.seCLXJDSpan;
					robjItem.seCLXCJSpan = this.seCLXCJSpan;
					robjItem.seCLXCUSpan2 = this.seCLXCUSpan2;
					robjItem.seCLXCDSpan2 = this.seCLXCDSpan2;
					robjItem.seCLXCCSpan = this.seCLXCCSpan;
					robjItem.seCLXCUSpan1 = this.seCLXCUSpan1;
					robjItem.seCLXCDSpan1 = this.seCLXCDSpan1;
					robjItem.seCLXJCSpan = this.seCLXJCSpan;
					robjItem.seCLXJUSpan = this.seCLXJUSpan;
					robjItem.seCLXBSpan = this.seCLXBSpan;
					robjItem.seCLYJDSpan = this.seCLYJDSpan;
					robjItem.seCLYCJSpan = this.seCLYCJSpan;
					robjItem.seCLYCUSpan2 = this.seCLYCUSpan2;
					robjItem.seCLYCDSpan2 = this.seCLYCDSpan2;
					robjItem.seCLYCCSpan = this.seCLYCCSpan;
					robjItem.seCLYCUSpan1 = this.seCLYCUSpan1;
					robjItem.seCLYCDSpan1 = this.seCLYCDSpan1;
					robjItem.seCLYJCSpan = this.seCLYJCSpan;
					robjItem.seCLYJUSpan = this.seCLYJUSpan;
					robjItem.seCLYBSpan = this.seCLYBSpan;
				}
			}

			/// <summary>
			/// A span type plus six spans; no method here reads them or checks BndSpanMin against
			/// BndSpan.
			/// </summary>
			public class SecondaryBand {
				public zLNPara.Enums.SecondaryBand.BndSpanType BndSpanType;
				public double BndSpan;
				public double BndSpanMin;
				public double BndJointSpan;
				public double BndUpCrSpan;
				public double BndDnCrSpan;
				public double BndBaseSpan;

				/// <summary>
				/// The joint, upper, lower and base spans all start at 600, below BndSpan's 900 and
				/// above BndSpanMin's 200.
				/// </summary>
				public SecondaryBand() {
					this.BndSpanType = zLNPara.Enums.SecondaryBand.BndSpanType.Distance;
					this.BndSpan = 900;
					this.BndSpanMin = 200;
					this.BndJointSpan = 600;
					this.BndUpCrSpan = 600;
					this.BndDnCrSpan = 600;
					this.BndBaseSpan = 600;
				}

				/// <summary>
				/// Runs this() and then the source's Copy, which overwrites all seven fields.
				/// </summary>
				public SecondaryBand(ref zLNPara.ParameterTypes.SecondaryBand vobjItem) : this() {
					zLNPara.ParameterTypes.SecondaryBand setStdItem = this;
					vobjItem.Copy(ref setStdItem);
				}

				/// <summary>
				/// All seven fields are value types, so the copy is fully independent of the
				/// source.
				/// </summary>
				public void Copy(ref zLNPara.ParameterTypes.SecondaryBand robjItem) {
					robjItem.BndSpanType = this.BndSpanType;
					robjItem.BndSpan = this.BndSpan;
					robjItem.BndSpanMin = this.BndSpanMin;
					robjItem.BndJointSpan = this.BndJointSpan;
					robjItem.BndUpCrSpan = this.BndUpCrSpan;
					robjItem.BndDnCrSpan = this.BndDnCrSpan;
					robjItem.BndBaseSpan = this.BndBaseSpan;
				}
			}

			/// <summary>
			/// An arrow choice and three sizes; nothing here ties Dia, Angle or Length to the
			/// chosen Arrow value, so each keeps its own default whichever kind is set.
			/// </summary>
			public class Dimension_Arrow {
				public zLNPara.Enums.Dimension.Arrow Arrow;
				public double Dia;
				public double Angle;
				public double Length;

				public Dimension_Arrow() {
					this.Arrow = zLNPara.Enums.Dimension.Arrow.Circle;
					this.Dia = 0.4;
					this.Angle = 15;
					this.Length = 2;
				}

				/// <summary>
				/// Also used by Dimension.Copy to give each Dimension its own arrow; it only reads
				/// vobjItem and never reassigns it.
				/// </summary>
				public Dimension_Arrow(ref zLNPara.ParameterTypes.Dimension_Arrow vobjItem) : this() {
					zLNPara.ParameterTypes.Dimension_Arrow setStdItem = this;
					vobjItem.Copy(ref setStdItem);
				}

				/// <summary>
				/// Copies all four value-type fields, which is what makes the copy constructor
				/// above produce an independent arrow.
				/// </summary>
				public void Copy(ref zLNPara.ParameterTypes.Dimension_Arrow robjItem) {
					robjItem.Arrow = this.Arrow;
					robjItem.Dia = this.Dia;
					robjItem.Angle = this.Angle;
					robjItem.Length = this.Length;
				}
			}

			/// <summary>
			/// The only record here with a reference-type member, Arrow, which is why its Copy
			/// treats that field differently from the scalar ones.
			/// </summary>
			public class Dimension {
				public double Space;
				public zLNPara.ParameterTypes.Dimension_Arrow Arrow;
				public double Out;
				public double OFont;
				public double OFoot;
				public zLNPara.Enums.Dimension.FMove FMove;

				public Dimension() {
					this.Space = 8;
					// Every Dimension built by this constructor gets its own arrow, so Arrow
					// starts non-null.
					this.Arrow = new zLNPara.ParameterTypes.Dimension_Arrow();
					this.Out = 0;
					this.OFont = 0.5;
					this.OFoot = 1;
					this.FMove = zLNPara.Enums.Dimension.FMove.None;
				}

				/// <summary>
				/// this() first creates a default arrow, and the Copy call then replaces it with a
				/// new arrow copied from the source, so the first arrow is simply dropped.
				/// </summary>
				public Dimension(ref zLNPara.ParameterTypes.Dimension vobjItem) : this() {
					zLNPara.ParameterTypes.Dimension setStdItem = this;
					vobjItem.Copy(ref setStdItem);
				}

				public void Copy(ref zLNPara.ParameterTypes.Dimension robjItem) {
					robjItem.Space = this.Space;
					// Builds a new Dimension_Arrow from this.Arrow instead of assigning the
					// reference, so later changes to the target's arrow do not reach the source.
					// this.Arrow goes by ref because that constructor takes its argument by ref;
					// it is only read. A null source Arrow throws inside that constructor.
					robjItem.Arrow = new zLNPara.ParameterTypes.Dimension_Arrow(ref this.Arrow);
					robjItem.Out = this.Out;
					robjItem.OFont = this.OFont;
					robjItem.OFoot = this.OFoot;
					robjItem.FMove = this.FMove;
				}
			}


			/// <summary>
			/// Five mode enums with no nested objects.
			/// </summary>
			public class BuildName {
				public zLNPara.Enums.BuildName.ModeMatProd ModeMatProd;
				public zLNPara.Enums.BuildName.LockName LockName;
				public zLNPara.Enums.BuildName.ModeFuPanelP ModeFuPanelP;
				public zLNPara.Enums.BuildName.ModeFuPanel ModeFuPanel;
				public zLNPara.Enums.BuildName.ModeLength ModeLength;

				public BuildName() {
					this.ModeMatProd = zLNPara.Enums.BuildName.ModeMatProd.Apart;
					this.LockName = zLNPara.Enums.BuildName.LockName.OFF;
					this.ModeFuPanelP = zLNPara.Enums.BuildName.ModeFuPanelP.Purlin;
					this.ModeFuPanel = zLNPara.Enums.BuildName.ModeFuPanel.Dbc;
					this.ModeLength = zLNPara.Enums.BuildName.ModeLength.Dec;
				}

				/// <summary>
				/// Defaults from this(), then the source's Copy overwrites all five modes.
				/// </summary>
				public BuildName(ref zLNPara.ParameterTypes.BuildName vobjItem) : this() {
					zLNPara.ParameterTypes.BuildName setStdItem = this;
					vobjItem.Copy(ref setStdItem);
				}

				/// <summary>
				/// Copies all five enums, so the target ends up identical to and independent of the
				/// source.
				/// </summary>
				public void Copy(ref zLNPara.ParameterTypes.BuildName robjItem) {
					robjItem.ModeMatProd = this.ModeMatProd;
					robjItem.LockName = this.LockName;
					robjItem.ModeFuPanelP = this.ModeFuPanelP;
					robjItem.ModeFuPanel = this.ModeFuPanel;
					robjItem.ModeLength = this.ModeLength;
				}
			}

			/// <summary>
			/// Holds a folder, a name, a code, a scale and two layout-file strings.
			/// </summary>
			public class Weld {
				public string Folder;
				public string FName;
				public string MNCode;
				public double MScale;
				public string LayFile1;
				public string LayFile2;

				/// <summary>
				/// Folder starts as an empty string, and FName takes its text from a
				/// zR4Language.Res resource string. LayFile1 and LayFile2 are not set here, so they
				/// stay null.
				/// </summary>
				public Weld() {
					this.Folder = "";
					this.FName = zR4Language.Res.溶接_ID38;
					this.MNCode = "#1-#B";
					this.MScale = 30;
				}

				/// <summary>
				/// Takes the source without ref and does not chain to this(), so it reads the four
				/// fields directly. Callers choose between this and the ref overload by writing ref
				/// at the call site. LayFile1 and LayFile2 stay null here too, and a null vobjItem
				/// throws at the first read.
				/// </summary>
				public Weld(zLNPara.ParameterTypes.Weld vobjItem) {
					this.Folder = vobjItem.Folder;
					this.FName = vobjItem.FName;
					this.MNCode = vobjItem.MNCode;
					this.MScale = vobjItem.MScale;
				}

				/// <summary>
				/// Defaults from this() first, then the source's Copy writes Folder, FName, MNCode
				/// and MScale; the two layout-file fields keep the null left by this().
				/// </summary>
				public Weld(ref zLNPara.ParameterTypes.Weld vobjItem) : this() {
					zLNPara.ParameterTypes.Weld setStdItem = this;
					vobjItem.Copy(ref setStdItem);
				}

				/// <summary>
				/// Writes four of the six fields; the target's LayFile1 and LayFile2 are left as
				/// they were.
				/// </summary>
				public void Copy(ref zLNPara.ParameterTypes.Weld robjItem) {
					robjItem.Folder = this.Folder;
					robjItem.FName = this.FName;
					robjItem.MNCode = this.MNCode;
					robjItem.MScale = this.MScale;
				}
			}


			/// <summary>
			/// Framing_List
			/// </summary>
			[System.Serializable()]
			public class Framing_List : Geometry.IDLCopy<zLNPara.ParameterTypes.Framing_List> {
				/// <summary>
				/// Sixteen value-type settings: enums for position, sorting and styles, doubles for
				/// the LS sizes, and two shorts.
				/// </summary>
				public zLNPara.Enums.Framing.LPos LPos;
				public double LSName;
				public double LSParts;
				public double LSJoint;
				public double LSRemark;
				public double LSHeight;
				/// <summary>
				/// LSpace and LMax are 16-bit shorts, unlike the double LS sizes, so any value
				/// assigned to them must fit in a short.
				/// </summary>
				public short LSpace;
				public short LMax;
				public zLNPara.Enums.Framing.LBzHnc LBzHnc;
				public zLNPara.Enums.Framing.LBzBrk LBzBrk;
				public zLNPara.Enums.Framing.LCPStyle LCPStyle;
				public zLNPara.Enums.Framing.LBzZai LBzZai;
				public zLNPara.Enums.Framing.LBzSort LBzSort;
				public zLNPara.Enums.Framing.LBzSortOrder LBzSortOrder;
				public zLNPara.Enums.Framing.LBzJointSort LBzJointSort;
				public zLNPara.Enums.Framing.LbzBeamType LbzBeamType;

				/// <summary>
				/// LSHeight starts at 0, while the other LS sizes start at 30, except LSParts at
				/// 80.
				/// </summary>
				public Framing_List() {
					this.LPos = zLNPara.Enums.Framing.LPos.Right;
					this.LSName = 30;
					this.LSParts = 80;
					this.LSJoint = 30;
					this.LSRemark = 30;
					this.LSHeight = 0;
					this.LSpace = 1;
					this.LMax = 5;
					this.LBzHnc = zLNPara.Enums.Framing.LBzHnc.Off;
					this.LBzBrk = zLNPara.Enums.Framing.LBzBrk.End;
					this.LCPStyle = zLNPara.Enums.Framing.LCPStyle.List;
					this.LBzZai = zLNPara.Enums.Framing.LBzZai.None;
					this.LBzSort = zLNPara.Enums.Framing.LBzSort.Name;
					this.LBzSortOrder = zLNPara.Enums.Framing.LBzSortOrder.Des;
					this.LBzJointSort = zLNPara.Enums.Framing.LBzJointSort.Name;
					this.LbzBeamType = zLNPara.Enums.Framing.LbzBeamType.BzMst;
				}

				/// <summary>
				/// Defaults from this(), then the source's Copy overwrites all 16 fields.
				/// </summary>
				public Framing_List(ref zLNPara.ParameterTypes.Framing_List vobjItem) : this() {
					zLNPara.ParameterTypes.Framing_List setStdItem = this;
					vobjItem.Copy(ref setStdItem);
				}

				/// <summary>
				/// Every field is an enum, double or short, so the target shares nothing with the
				/// source afterwards.
				/// </summary>
				public void Copy(ref zLNPara.ParameterTypes.Framing_List robjItem) {
					robjItem.LPos = this.LPos;
					robjItem.LSName = this.LSName;
					robjItem.LSParts = this.LSParts;
					robjItem.LSJoint = this.LSJoint;
					robjItem.LSRemark = this.LSRemark;
					robjItem.LSHeight = this.LSHeight;
					robjItem.LSpace = this.LSpace;
					robjItem.LMax = this.LMax;
					robjItem.LBzHnc = this.LBzHnc;
					robjItem.LBzBrk = this.LBzBrk;
					robjItem.LCPStyle = this.LCPStyle;
					robjItem.LBzZai = this.LBzZai;
					robjItem.LBzSort = this.LBzSort;
					robjItem.LBzSortOrder = this.LBzSortOrder;
					robjItem.LBzJointSort = this.LBzJointSort;
					robjItem.LbzBeamType = this.LbzBeamType;
				}
			}


			/// <summary>
			/// Framing_SRCList
			/// </summary>
			[System.Serializable()]
			public class Framing_SRCList : Geometry.IDLCopy<zLNPara.ParameterTypes.Framing_SRCList> {
				/// <summary>
				/// Two position enums, a short count, four doubles and two style enums, all value
				/// types.
				/// </summary>
				public zLNPara.Enums.Framing.SRCLPos SRCLPos;
				public zLNPara.Enums.Framing.SRCLPos2 SRCLPos2;
				public short SRCLCol;
				public double SRCLScale;
				public double SRCLVSize;
				public double SRCLHSize;
				public double SRCLSpace;
				public zLNPara.Enums.Framing.SRCLStyle SRCLStyle;
				public zLNPara.Enums.Framing.SRCLBand SRCLBand;

				/// <summary>
				/// SRCLPos and SRCLBand both start Off, SRCLVSize starts at 2400, SRCLHSize at 2100
				/// and SRCLSpace at 0.
				/// </summary>
				public Framing_SRCList() {
					this.SRCLPos = zLNPara.Enums.Framing.SRCLPos.Off;
					this.SRCLPos2 = zLNPara.Enums.Framing.SRCLPos2.Up_V;
					this.SRCLCol = 3;
					this.SRCLScale = 30;
					this.SRCLVSize = 2400;
					this.SRCLHSize = 2100;
					this.SRCLSpace = 0;
					this.SRCLStyle = zLNPara.Enums.Framing.SRCLStyle.Joint;
					this.SRCLBand = zLNPara.Enums.Framing.SRCLBand.Off;
				}

				/// <summary>
				/// Runs this() and then the source's Copy, which replaces all nine defaults.
				/// </summary>
				public Framing_SRCList(ref zLNPara.ParameterTypes.Framing_SRCList vobjItem) : this() {
					zLNPara.ParameterTypes.Framing_SRCList setStdItem = this;
					vobjItem.Copy(ref setStdItem);
				}

				/// <summary>
				/// All nine fields are copied by value, so the copy is independent of the source.
				/// </summary>
				public void Copy(ref zLNPara.ParameterTypes.Framing_SRCList robjItem) {
					robjItem.SRCLPos = this.SRCLPos;
					robjItem.SRCLPos2 = this.SRCLPos2;
					robjItem.SRCLCol = this.SRCLCol;
					robjItem.SRCLScale = this.SRCLScale;
					robjItem.SRCLVSize = this.SRCLVSize;
					robjItem.SRCLHSize = this.SRCLHSize;
					robjItem.SRCLSpace = this.SRCLSpace;
					robjItem.SRCLStyle = this.SRCLStyle;
					robjItem.SRCLBand = this.SRCLBand;
				}
			}
		}
	}
}
