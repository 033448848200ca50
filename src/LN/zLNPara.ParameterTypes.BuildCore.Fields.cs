/*
 * Holds one set of build settings as public, mutable fields, and the constructor gives every field
 * declared here a starting value. Most fields are numbers and enum choices. Others are lists,
 * StandardRank objects and BuildScallop objects, and the constructor creates a new one of each for
 * every instance. Many settings come in parallel groups: plain and _BBox variants, three scallop
 * sets, and paired numbered slots. Within a group the defaults usually match, but there are
 * exceptions, noted where they occur. The type is declared to implement Geometry.IDLCopy for its
 * own type, so instances are meant to be used as copyable parameter sets.
 */
namespace LN
{
	public partial class zLNPara
	{
		public partial class ParameterTypes
		{
			public partial class BuildCore : Geometry.IDLCopy<LN.zLNPara.ParameterTypes.BuildCore>
			{
				/// <summary>
				/// The fields from here to CRThEdgeStyle have no list or object values. Each holds
				/// one value type, so assigning a BuildCore's field to another instance carries the
				/// value itself, not a shared reference.
				/// </summary>
				public LN.zLNPara.Enums.BuildCore.CRCrush CRCrush;

				public double CRCrushLimit;

				public LN.zLNPara.Enums.BuildCore.CRCrushPos CRCrushPos;

				public LN.zLNPara.Enums.BuildCore.CRHShape CRHShape;

				public LN.zLNPara.Enums.BuildCore.CRHMode CRHMode;

				public double CRHExp;

				public LN.zLNPara.Enums.BuildCore.CRPShape CRPShape;

				public LN.zLNPara.Enums.BuildCore.CRPODShape CRPODShape;

				public LN.zLNPara.Enums.BuildCore.ODBBox ODBBox;

				public double CRSlopAngLine;

				public double DiaFTLimit;

				public double IDBSLimit;

				public double StfBmLimit;

				public double StfBmLimitW;

				public double CRThEdge;

				public LN.zLNPara.Enums.BuildCore.CRThEdgeStyle CRThEdgeStyle;

				public LN.zLNPara.Enums.BuildCore.CRZai CRZai;

				public int CRZaiMax;

				/// <summary>
				/// The constructor starts this list empty, with CRZaiMax at 0 and CRZai OFF. These
				/// are three separate fields, so changing the list's length does not update
				/// CRZaiMax, and changing CRZaiMax does not add or remove entries.
				/// </summary>
				public System.Collections.Generic.List<LN.zLNPara.ParameterTypes.BuildCore.ZaiParams> CRZaiList;

				/// <summary>
				/// Six slots follow: ODZai1/2, IDZai1/2 and StiZai1/2. Each slot is a CRZai switch,
				/// a double limit and an int ID, and all six reuse the CRZai enum type. By default
				/// every slot is ON with limit 0.0 and ID 0, while the general CRZai switch starts
				/// OFF. Code that checks only the per-slot switches will therefore see them enabled
				/// on a new instance.
				/// </summary>
				public LN.zLNPara.Enums.BuildCore.CRZai ODZai1;

				public double ODZaiLimit1;

				public int ODZaiID1;

				public LN.zLNPara.Enums.BuildCore.CRZai ODZai2;

				public double ODZaiLimit2;

				public int ODZaiID2;

				public LN.zLNPara.Enums.BuildCore.CRZai IDZai1;

				public double IDZaiLimit1;

				public int IDZaiID1;

				public LN.zLNPara.Enums.BuildCore.CRZai IDZai2;

				public double IDZaiLimit2;

				public int IDZaiID2;

				public LN.zLNPara.Enums.BuildCore.CRZai StiZai1;

				public double StiZaiLimit1;

				public int StiZaiID1;

				public LN.zLNPara.Enums.BuildCore.CRZai StiZai2;

				public double StiZaiLimit2;

				public int StiZaiID2;

				/// <summary>
				/// There are sixteen StandardRank fields: four Lim/Up1/Up2 sets (IDia, ODia, Sti,
				/// Side) followed by two OFF/ON pairs (Colu, Pipe). The constructor builds each one
				/// with a string equal to its own field name. Renaming a field without also
				/// changing its string leaves the two different.
				/// </summary>
				public LN.zLNPara.ParameterTypes.BuildCore.StandardRank StdRank_IDiaLim;

				public LN.zLNPara.ParameterTypes.BuildCore.StandardRank StdRank_IDiaUp1;

				public LN.zLNPara.ParameterTypes.BuildCore.StandardRank StdRank_IDiaUp2;

				public LN.zLNPara.ParameterTypes.BuildCore.StandardRank StdRank_ODiaLim;

				public LN.zLNPara.ParameterTypes.BuildCore.StandardRank StdRank_ODiaUp1;

				public LN.zLNPara.ParameterTypes.BuildCore.StandardRank StdRank_ODiaUp2;

				public LN.zLNPara.ParameterTypes.BuildCore.StandardRank StdRank_StiLim;

				public LN.zLNPara.ParameterTypes.BuildCore.StandardRank StdRank_StiUp1;

				public LN.zLNPara.ParameterTypes.BuildCore.StandardRank StdRank_StiUp2;

				public LN.zLNPara.ParameterTypes.BuildCore.StandardRank StdRank_SideLim;

				public LN.zLNPara.ParameterTypes.BuildCore.StandardRank StdRank_SideUp1;

				public LN.zLNPara.ParameterTypes.BuildCore.StandardRank StdRank_SideUp2;

				public LN.zLNPara.ParameterTypes.BuildCore.StandardRank StdRank_ColuOFF;

				public LN.zLNPara.ParameterTypes.BuildCore.StandardRank StdRank_ColuON;

				public LN.zLNPara.ParameterTypes.BuildCore.StandardRank StdRank_PipeOFF;

				public LN.zLNPara.ParameterTypes.BuildCore.StandardRank StdRank_PipeON;

				/// <summary>
				/// Starts as an empty list, not null, so a new instance can be enumerated or have
				/// values added to it straight away.
				/// </summary>
				public System.Collections.Generic.List<double> ODThickData;

				public LN.zLNPara.Enums.BuildCore.DiaStyle DiaStyle;

				public LN.zLNPara.Enums.BuildCore.DiaVariant DiaVariant;

				public double ODEdge1;

				/// <summary>
				/// The _BBox fields shadow the plain fields with the same stem (ODEdge1, ODPLt,
				/// ODUpThick, ODUpAdd, ODDnThick, ODDnAdd, ODThickCP, and on the ID side
				/// IDThickData, IDTLimit, IDThick, IDUDAdd, IDPLimit). Each starts at the same
				/// value as its plain partner. ODEdge2, ODEdgeR and the other edge fields have no
				/// _BBox partner.
				/// </summary>
				public double ODEdge1_BBox;

				public double ODEdge2;

				public double ODEdgeR;

				public double ODFCorner;

				public double ODFSLine;

				public LN.zLNPara.Enums.BuildCore.ODEdge ODEdge;

				public LN.zLNPara.Enums.BuildCore.ODPLt ODPLt;

				/// <summary>
				/// ODPLt_BBox has its own enum type rather than reusing ODPLt. Assigning one field
				/// to the other therefore needs an explicit cast, even though both default to a
				/// member named Beam.
				/// </summary>
				public LN.zLNPara.Enums.BuildCore.ODPLt_BBox ODPLt_BBox;

				public double ODUpThick;

				public double ODUpThick_BBox;

				public double ODUpAdd;

				public double ODUpAdd_BBox;

				public double ODDnThick;

				public double ODDnThick_BBox;

				public double ODDnAdd;

				public double ODDnAdd_BBox;

				public double ODThickCP;

				public double ODThickCP_BBox;

				public LN.zLNPara.Enums.BuildCore.ODAddThickBase ODAddThickBase;

				public double ODInnAdd;

				public LN.zLNPara.Enums.BuildCore.ODAdjust ODAdjust;

				/// <summary>
				/// These six hole lists come in pairs. The unsuffixed lists start empty, but their
				/// _D partners are set to null in the constructor.
				/// </summary>
				public System.Collections.Generic.List<LN.zLNPara.ParameterTypes.BuildCore.BuildCPHole> ODHoleColu;

				/// <summary>
				/// Starts null, as do ODHoleBBox_D and ODHolePipe_D. Enumerating them or calling
				/// Add before assigning a list throws NullReferenceException, so test for null
				/// first.
				/// </summary>
				public System.Collections.Generic.List<LN.zLNPara.ParameterTypes.BuildCore.BuildCPHole> ODHoleColu_D;

				public System.Collections.Generic.List<LN.zLNPara.ParameterTypes.BuildCore.BuildCPHole> ODHoleBBox;

				public System.Collections.Generic.List<LN.zLNPara.ParameterTypes.BuildCore.BuildCPHole> ODHoleBBox_D;

				public System.Collections.Generic.List<LN.zLNPara.ParameterTypes.BuildCore.BuildCPHole> ODHolePipe;

				public System.Collections.Generic.List<LN.zLNPara.ParameterTypes.BuildCore.BuildCPHole> ODHolePipe_D;

				public double ODHoleMid;

				public double ODHoleEdge;

				/// <summary>
				/// Defaults to 50.0, while the matching IDHoleEdgePos defaults to 0.0. The OD and
				/// ID hole settings do not start alike.
				/// </summary>
				public double ODHoleEdgePos;

				public LN.zLNPara.Enums.BuildCore.ODHoleTop ODHoleTop;

				public System.Collections.Generic.List<double> IDThickData;

				public System.Collections.Generic.List<double> IDThickData_BBox;

				public double IDTLimit;

				public double IDTLimit_BBox;

				public double IDThick;

				public double IDThick_BBox;

				public double IDUDAdd;

				public double IDUDAdd_BBox;

				public double IDInnAdd;

				public LN.zLNPara.Enums.BuildCore.IDHFRorBK IDHFRorBK;

				public double IDHLimit;

				public double IDPLimit;

				public double IDPLimit_BBox;

				public double IDEdgeThick;

				public double IDEdgeSpS;

				public double IDEdgeSpL;

				/// <summary>
				/// Three parallel scallop sets follow: plain, Box and H. Each set has four doubles,
				/// WEB1/FLG1/WEB2/FLG2, defaulting to 250, 100, 300 and 150, plus Dn/Md/Up
				/// BuildScallop objects. Every BuildScallop is a separate new object, so editing
				/// IDScDn has no effect on IDScDnBox or IDScDnH.
				/// </summary>
				public double IDScWEB1;

				public double IDScFLG1;

				public double IDScWEB2;

				public double IDScFLG2;

				public LN.zLNPara.BuildMethods.BuildScallop IDScDn;

				public LN.zLNPara.BuildMethods.BuildScallop IDScMd;

				public LN.zLNPara.BuildMethods.BuildScallop IDScUp;

				/// <summary>
				/// Uses the ScallopMaterial enum from Enums.Build rather than Enums.BuildCore, and
				/// defaults to its OFF member.
				/// </summary>
				public LN.zLNPara.Enums.Build.ScallopMaterial IDScSize;

				public double IDScCRPlus;

				public double IDScWEB1Box;

				public double IDScFLG1Box;

				public double IDScWEB2Box;

				public double IDScFLG2Box;

				public LN.zLNPara.BuildMethods.BuildScallop IDScDnBox;

				public LN.zLNPara.BuildMethods.BuildScallop IDScMdBox;

				public LN.zLNPara.BuildMethods.BuildScallop IDScUpBox;

				public double IDScWEB1H;

				public double IDScFLG1H;

				public double IDScWEB2H;

				public double IDScFLG2H;

				public LN.zLNPara.BuildMethods.BuildScallop IDScDnH;

				public LN.zLNPara.BuildMethods.BuildScallop IDScMdH;

				public LN.zLNPara.BuildMethods.BuildScallop IDScUpH;

				public System.Collections.Generic.List<LN.zLNPara.ParameterTypes.BuildCore.BuildCPHole> IDHoleColu;

				public System.Collections.Generic.List<LN.zLNPara.ParameterTypes.BuildCore.BuildCPHole> IDHoleBBox;

				public System.Collections.Generic.List<LN.zLNPara.ParameterTypes.BuildCore.BuildCPHole> IDHolePipe;

				public double IDHoleMid;

				public double IDHoleEdge;

				public double IDHoleEdgePos;

				/// <summary>
				/// Starts empty, with StiTLimit at 150.0 and StiPLt at FLG.
				/// </summary>
				public System.Collections.Generic.List<double> StiThickData;

				public double StiTLimit;

				public LN.zLNPara.Enums.BuildCore.StiPLt StiPLt;

				public double SPStdDia;

				/// <summary>
				/// The field is named SPStdGalH but its type is the SPStdGal enum, and it defaults
				/// to Scallop. SPStdGalShape uses GalShape from Enums.Build instead.
				/// </summary>
				public LN.zLNPara.Enums.BuildCore.SPStdGal SPStdGalH;

				public double SPStdDiaGalH;

				public double SPStdSpcGalH;

				public LN.zLNPara.Enums.Build.GalShape SPStdGalShape;

				public double SPStdGalShapeDia;

				public double SPFLGThickH;

				/// <summary>
				/// The SRC-prefixed fields from here to the end form their own group. Several share
				/// a stem with earlier non-SRC fields, but their defaults differ, so the two groups
				/// cannot be swapped for each other without checking values.
				/// </summary>
				public LN.zLNPara.Enums.BuildCore.SRCCrType SRCCrType;

				public LN.zLNPara.Enums.BuildCore.SRCCrPri SRCCrPri;

				public LN.zLNPara.Enums.BuildCore.SRCCrPLt SRCCrPLt;

				public double SRCCrPLLmt2;

				public LN.zLNPara.Enums.BuildCore.SRCCrThWEB1 SRCCrThWEB1;

				public double SRCCrThEdge;

				public LN.zLNPara.Enums.BuildCore.SRCCrThEdgeStyle SRCCrThEdgeStyle;

				public LN.zLNPara.Enums.BuildCore.SRCCrThVStf SRCCrThVStf;

				public LN.zLNPara.Enums.BuildCore.BkStPL BkStPL;

				/// <summary>
				/// Defaults to 1001.0, unlike the 0.0 to 50.0 range used by most other thickness
				/// and limit defaults.
				/// </summary>
				public double SRCBkStPLThick;

				public double SRCODEdge1;

				public double SRCODEdge2;

				public double SRCODEdgeR;

				public double SRCDFCorner;

				public double SRCDFSLine;

				public LN.zLNPara.Enums.BuildCore.SRCODPLt SRCODPLt;

				/// <summary>
				/// SRCODUpThick, SRCODDnThick and SRCODThickCP all default to 1012.0. Their non-SRC
				/// partners ODUpThick, ODDnThick and ODThickCP default to 2.0, 2.0 and 0.0. The Add
				/// fields in the same group stay at 3.0 in both groups.
				/// </summary>
				public double SRCODUpThick;

				public double SRCODUpAdd;

				public double SRCODDnThick;

				public double SRCODDnAdd;

				public double SRCODThickCP;

				/// <summary>
				/// Defaults to 1011.0, which differs from both IDThick (0.0) and the 1012.0 used by
				/// the SRCOD thickness fields.
				/// </summary>
				public double SRCIDThick;

				public double SRCIDUDAdd;

				public double SRCIDHLimit;

				public double SRCWHEdgeThick;

				public double SRCWHEdgeSpS;

				public double SRCWHEdgeSpL;

				public double SRCWHScSize;

				/// <summary>
				/// The SRCWH group holds only Dn and Up BuildScallop objects, with no Md, unlike
				/// the three-per-set ID scallop groups.
				/// </summary>
				public LN.zLNPara.BuildMethods.BuildScallop SRCWHScDn;

				public LN.zLNPara.BuildMethods.BuildScallop SRCWHScUp;

				/// <summary>
				/// The SRCWAH size and distances start at 200.0, 50.0 and 50.0, while the SRCWH
				/// edge and scallop-size fields above start at 0.0.
				/// </summary>
				public double SRCWAHSize;

				public double SRCWAHDnD;

				public double SRCWAHUpD;

				public LN.zLNPara.Enums.BuildCore.SRCCrRH SRCCrRH;

				public LN.zLNPara.Enums.BuildCore.SRCCrShape SRCCrShape;

				public LN.zLNPara.Enums.BuildCore.SRCWEBPLt SRCWEBPLt;

				public double SRCWEBThick;

				public double SRCWEBTLow;

				public LN.zLNPara.Enums.BuildCore.SRCWEBDblCT SRCWEBDblCT;

				/// <summary>
				/// SRCWScPanel1, SRCWScPanel2, SRCWScPanel3 and SRCWScBmWEB all start at 35.0. This
				/// is the same value as SPStdDia, but each is a separate field with no link to the
				/// others.
				/// </summary>
				public double SRCWScPanel1;

				public double SRCWScPanel2;

				public double SRCWScPanel3;

				public double SRCWScBmWEB;

				public double SRCFLGThick;

				public LN.zLNPara.Enums.BuildCore.SRCFLGAddBs SRCFLGAddBs;

				public double SRCFLGUpAdd;

				public LN.zLNPara.Enums.BuildCore.SRCFLGWidth SRCFLGWidth;

				/// <summary>
				/// Assigns every field declared in this file, in declaration order, so no field is
				/// left at the C# default, which for an enum is its zero value whether or not that
				/// value is named. When adding a field, add its assignment here too.
				/// </summary>
				public BuildCore()
				{
					// CRCrushLimit starts at 1.0 and CRHExp at 20.0, while DiaFTLimit, IDBSLimit,
					// StfBmLimit, StfBmLimitW and CRThEdge all start at 0.0.
					this.CRCrush = LN.zLNPara.Enums.BuildCore.CRCrush.ON;
					this.CRCrushLimit = 1.0;
					this.CRCrushPos = LN.zLNPara.Enums.BuildCore.CRCrushPos.InSide;
					this.CRHShape = LN.zLNPara.Enums.BuildCore.CRHShape.Column;
					this.CRHMode = LN.zLNPara.Enums.BuildCore.CRHMode.All;
					this.CRHExp = 20.0;
					this.CRPShape = LN.zLNPara.Enums.BuildCore.CRPShape.ON;
					this.CRPODShape = LN.zLNPara.Enums.BuildCore.CRPODShape.Rect;
					this.ODBBox = LN.zLNPara.Enums.BuildCore.ODBBox.OFF;
					this.CRSlopAngLine = 2.0;
					this.DiaFTLimit = 0.0;
					this.IDBSLimit = 0.0;
					this.StfBmLimit = 0.0;
					this.StfBmLimitW = 0.0;
					this.CRThEdge = 0.0;
					this.CRThEdgeStyle = LN.zLNPara.Enums.BuildCore.CRThEdgeStyle.Nomal;
					this.CRZai = LN.zLNPara.Enums.BuildCore.CRZai.OFF;
					this.CRZaiMax = 0;
					this.CRZaiList = new System.Collections.Generic.List<LN.zLNPara.ParameterTypes.BuildCore.ZaiParams>();
					this.ODZai1 = LN.zLNPara.Enums.BuildCore.CRZai.ON;
					this.ODZaiLimit1 = 0.0;
					this.ODZaiID1 = 0;
					this.ODZai2 = LN.zLNPara.Enums.BuildCore.CRZai.ON;
					this.ODZaiLimit2 = 0.0;
					this.ODZaiID2 = 0;
					this.IDZai1 = LN.zLNPara.Enums.BuildCore.CRZai.ON;
					this.IDZaiLimit1 = 0.0;
					this.IDZaiID1 = 0;
					this.IDZai2 = LN.zLNPara.Enums.BuildCore.CRZai.ON;
					this.IDZaiLimit2 = 0.0;
					this.IDZaiID2 = 0;
					this.StiZai1 = LN.zLNPara.Enums.BuildCore.CRZai.ON;
					this.StiZaiLimit1 = 0.0;
					this.StiZaiID1 = 0;
					this.StiZai2 = LN.zLNPara.Enums.BuildCore.CRZai.ON;
					this.StiZaiLimit2 = 0.0;
					this.StiZaiID2 = 0;
					// The string passed to each StandardRank matches the name of the field being
					// set. Keep them in step when editing this block.
					this.StdRank_IDiaLim = new LN.zLNPara.ParameterTypes.BuildCore.StandardRank("StdRank_IDiaLim");
					this.StdRank_IDiaUp1 = new LN.zLNPara.ParameterTypes.BuildCore.StandardRank("StdRank_IDiaUp1");
					this.StdRank_IDiaUp2 = new LN.zLNPara.ParameterTypes.BuildCore.StandardRank("StdRank_IDiaUp2");
					this.StdRank_ODiaLim = new LN.zLNPara.ParameterTypes.BuildCore.StandardRank("StdRank_ODiaLim");
					this.StdRank_ODiaUp1 = new LN.zLNPara.ParameterTypes.BuildCore.StandardRank("StdRank_ODiaUp1");
					this.StdRank_ODiaUp2 = new LN.zLNPara.ParameterTypes.BuildCore.StandardRank("StdRank_ODiaUp2");
					this.StdRank_StiLim = new LN.zLNPara.ParameterTypes.BuildCore.StandardRank("StdRank_StiLim");
					this.StdRank_StiUp1 = new LN.zLNPara.ParameterTypes.BuildCore.StandardRank("StdRank_StiUp1");
					this.StdRank_StiUp2 = new LN.zLNPara.ParameterTypes.BuildCore.StandardRank("StdRank_StiUp2");
					this.StdRank_SideLim = new LN.zLNPara.ParameterTypes.BuildCore.StandardRank("StdRank_SideLim");
					this.StdRank_SideUp1 = new LN.zLNPara.ParameterTypes.BuildCore.StandardRank("StdRank_SideUp1");
					this.StdRank_SideUp2 = new LN.zLNPara.ParameterTypes.BuildCore.StandardRank("StdRank_SideUp2");
					this.StdRank_ColuOFF = new LN.zLNPara.ParameterTypes.BuildCore.StandardRank("StdRank_ColuOFF");
					this.StdRank_ColuON = new LN.zLNPara.ParameterTypes.BuildCore.StandardRank("StdRank_ColuON");
					this.StdRank_PipeOFF = new LN.zLNPara.ParameterTypes.BuildCore.StandardRank("StdRank_PipeOFF");
					this.StdRank_PipeON = new LN.zLNPara.ParameterTypes.BuildCore.StandardRank("StdRank_PipeON");
					this.ODThickData = new System.Collections.Generic.List<double>();
					// ODEdge1, ODEdge1_BBox, ODEdge2 and ODFSLine start at 20.0, while ODEdgeR and
					// ODFCorner start at 10.0.
					this.DiaStyle = LN.zLNPara.Enums.BuildCore.DiaStyle.UpDn;
					this.DiaVariant = LN.zLNPara.Enums.BuildCore.DiaVariant.ON;
					this.ODEdge1 = 20.0;
					this.ODEdge1_BBox = 20.0;
					this.ODEdge2 = 20.0;
					this.ODEdgeR = 10.0;
					this.ODFCorner = 10.0;
					this.ODFSLine = 20.0;
					this.ODEdge = LN.zLNPara.Enums.BuildCore.ODEdge.Top;
					this.ODPLt = LN.zLNPara.Enums.BuildCore.ODPLt.Beam;
					this.ODPLt_BBox = LN.zLNPara.Enums.BuildCore.ODPLt_BBox.Beam;
					this.ODUpThick = 2.0;
					this.ODUpThick_BBox = 2.0;
					this.ODUpAdd = 3.0;
					this.ODUpAdd_BBox = 3.0;
					this.ODDnThick = 2.0;
					this.ODDnThick_BBox = 2.0;
					this.ODDnAdd = 3.0;
					this.ODDnAdd_BBox = 3.0;
					this.ODThickCP = 0.0;
					this.ODThickCP_BBox = 0.0;
					this.ODAddThickBase = LN.zLNPara.Enums.BuildCore.ODAddThickBase.Buzai;
					this.ODInnAdd = 0.0;
					this.ODAdjust = LN.zLNPara.Enums.BuildCore.ODAdjust.Outside;
					this.ODHoleColu = new System.Collections.Generic.List<LN.zLNPara.ParameterTypes.BuildCore.BuildCPHole>();
					// These three assignments leave the _D hole lists null on purpose, in contrast
					// to the empty lists created on the lines around them.
					this.ODHoleColu_D = null;
					this.ODHoleBBox = new System.Collections.Generic.List<LN.zLNPara.ParameterTypes.BuildCore.BuildCPHole>();
					this.ODHoleBBox_D = null;
					this.ODHolePipe = new System.Collections.Generic.List<LN.zLNPara.ParameterTypes.BuildCore.BuildCPHole>();
					this.ODHolePipe_D = null;
					this.ODHoleMid = 0.0;
					this.ODHoleEdge = 0.0;
					this.ODHoleEdgePos = 50.0;
					this.ODHoleTop = LN.zLNPara.Enums.BuildCore.ODHoleTop.OFF;
					this.IDThickData = new System.Collections.Generic.List<double>();
					this.IDThickData_BBox = new System.Collections.Generic.List<double>();
					this.IDTLimit = 0.0;
					this.IDTLimit_BBox = 0.0;
					this.IDThick = 0.0;
					this.IDThick_BBox = 0.0;
					this.IDUDAdd = 0.0;
					this.IDUDAdd_BBox = 0.0;
					this.IDInnAdd = 0.0;
					this.IDHFRorBK = LN.zLNPara.Enums.BuildCore.IDHFRorBK.Front;
					// IDHLimit, IDPLimit and IDPLimit_BBox all start at 50.0, the same value as
					// ODHoleEdgePos.
					this.IDHLimit = 50.0;
					this.IDPLimit = 50.0;
					this.IDPLimit_BBox = 50.0;
					this.IDEdgeThick = 9.0;
					this.IDEdgeSpS = 5.0;
					this.IDEdgeSpL = 5.0;
					this.IDScWEB1 = 250.0;
					this.IDScFLG1 = 100.0;
					this.IDScWEB2 = 300.0;
					this.IDScFLG2 = 150.0;
					// A new BuildScallop is built for every scallop field, so no two fields, and
					// no two BuildCore instances, share one of these objects at construction.
					this.IDScDn = new LN.zLNPara.BuildMethods.BuildScallop();
					this.IDScMd = new LN.zLNPara.BuildMethods.BuildScallop();
					this.IDScUp = new LN.zLNPara.BuildMethods.BuildScallop();
					this.IDScSize = LN.zLNPara.Enums.Build.ScallopMaterial.OFF;
					this.IDScCRPlus = 0.0;
					this.IDScWEB1Box = 250.0;
					this.IDScFLG1Box = 100.0;
					this.IDScWEB2Box = 300.0;
					this.IDScFLG2Box = 150.0;
					this.IDScDnBox = new LN.zLNPara.BuildMethods.BuildScallop();
					this.IDScMdBox = new LN.zLNPara.BuildMethods.BuildScallop();
					this.IDScUpBox = new LN.zLNPara.BuildMethods.BuildScallop();
					this.IDScWEB1H = 250.0;
					this.IDScFLG1H = 100.0;
					this.IDScWEB2H = 300.0;
					this.IDScFLG2H = 150.0;
					this.IDScDnH = new LN.zLNPara.BuildMethods.BuildScallop();
					this.IDScMdH = new LN.zLNPara.BuildMethods.BuildScallop();
					this.IDScUpH = new LN.zLNPara.BuildMethods.BuildScallop();
					this.IDHoleColu = new System.Collections.Generic.List<LN.zLNPara.ParameterTypes.BuildCore.BuildCPHole>();
					this.IDHoleBBox = new System.Collections.Generic.List<LN.zLNPara.ParameterTypes.BuildCore.BuildCPHole>();
					this.IDHolePipe = new System.Collections.Generic.List<LN.zLNPara.ParameterTypes.BuildCore.BuildCPHole>();
					this.IDHoleMid = 0.0;
					this.IDHoleEdge = 0.0;
					this.IDHoleEdgePos = 0.0;
					this.StiThickData = new System.Collections.Generic.List<double>();
					// StiTLimit starts at 150.0, while IDTLimit and IDTLimit_BBox start at 0.0.
					this.StiTLimit = 150.0;
					this.StiPLt = LN.zLNPara.Enums.BuildCore.StiPLt.FLG;
					this.SPStdDia = 35.0;
					this.SPStdGalH = LN.zLNPara.Enums.BuildCore.SPStdGal.Scallop;
					this.SPStdDiaGalH = 0.0;
					this.SPStdSpcGalH = 0.0;
					this.SPStdGalShape = LN.zLNPara.Enums.Build.GalShape.SnipCut;
					this.SPStdGalShapeDia = 0.0;
					this.SPFLGThickH = 0.0;
					this.SRCCrType = LN.zLNPara.Enums.BuildCore.SRCCrType.Dia;
					this.SRCCrPri = LN.zLNPara.Enums.BuildCore.SRCCrPri.BHCol;
					this.SRCCrPLt = LN.zLNPara.Enums.BuildCore.SRCCrPLt.Target;
					this.SRCCrPLLmt2 = 1.0;
					this.SRCCrThWEB1 = LN.zLNPara.Enums.BuildCore.SRCCrThWEB1.through;
					this.SRCCrThEdge = 20.0;
					this.SRCCrThEdgeStyle = LN.zLNPara.Enums.BuildCore.SRCCrThEdgeStyle.Ang;
					this.SRCCrThVStf = LN.zLNPara.Enums.BuildCore.SRCCrThVStf.Gir;
					this.BkStPL = LN.zLNPara.Enums.BuildCore.BkStPL.Normal;
					// Kept at 1001.0, the default this field has in every new instance.
					this.SRCBkStPLThick = 1001.0;
					this.SRCODEdge1 = 20.0;
					this.SRCODEdge2 = 20.0;
					this.SRCODEdgeR = 30.0;
					this.SRCDFCorner = 10.0;
					this.SRCDFSLine = 20.0;
					this.SRCODPLt = LN.zLNPara.Enums.BuildCore.SRCODPLt.Beam;
					// SRCODUpThick, SRCODDnThick and SRCODThickCP share 1012.0 here, and
					// SRCIDThick takes 1011.0 two lines below.
					this.SRCODUpThick = 1012.0;
					this.SRCODUpAdd = 3.0;
					this.SRCODDnThick = 1012.0;
					this.SRCODDnAdd = 3.0;
					this.SRCODThickCP = 1012.0;
					this.SRCIDThick = 1011.0;
					this.SRCIDUDAdd = 3.0;
					this.SRCIDHLimit = 50.0;
					this.SRCWHEdgeThick = 0.0;
					this.SRCWHEdgeSpS = 0.0;
					this.SRCWHEdgeSpL = 0.0;
					this.SRCWHScSize = 0.0;
					this.SRCWHScDn = new LN.zLNPara.BuildMethods.BuildScallop();
					this.SRCWHScUp = new LN.zLNPara.BuildMethods.BuildScallop();
					// SRCWAHSize starts at 200.0 and both SRCWAH distances at 50.0.
					this.SRCWAHSize = 200.0;
					this.SRCWAHDnD = 50.0;
					this.SRCWAHUpD = 50.0;
					this.SRCCrRH = LN.zLNPara.Enums.BuildCore.SRCCrRH.Build;
					this.SRCCrShape = LN.zLNPara.Enums.BuildCore.SRCCrShape.OFF;
					this.SRCWEBPLt = LN.zLNPara.Enums.BuildCore.SRCWEBPLt.ColGir;
					this.SRCWEBThick = 0.0;
					this.SRCWEBTLow = 0.0;
					this.SRCWEBDblCT = LN.zLNPara.Enums.BuildCore.SRCWEBDblCT.Normal;
					this.SRCWScPanel1 = 35.0;
					this.SRCWScPanel2 = 35.0;
					this.SRCWScPanel3 = 35.0;
					this.SRCWScBmWEB = 35.0;
					// SRCFLGThick and SRCFLGUpAdd start at 0.0, with SRCFLGAddBs set to Out and
					// SRCFLGWidth to Col.
					this.SRCFLGThick = 0.0;
					this.SRCFLGAddBs = LN.zLNPara.Enums.BuildCore.SRCFLGAddBs.Out;
					this.SRCFLGUpAdd = 0.0;
					this.SRCFLGWidth = LN.zLNPara.Enums.BuildCore.SRCFLGWidth.Col;
				}
			}
		}
	}
}
