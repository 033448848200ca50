/*
 * Holds the full set of settings for column drawings as public fields: output location and naming,
 * scales, page layout and spans, list output switches, title and mark text, and many enum choices
 * for dimensions, sections and pieces. The parameterless constructor gives every field a default,
 * so a new instance is complete without further setup. The second constructor first runs those
 * defaults and then hands this instance, by reference, to the source object's Copy method from
 * Geometry.IDLCopy<Column>. Nothing here validates values; callers may assign any number, string,
 * or enum value, including one outside an enum's named members.
 */
using System;
using Geometry;

namespace LN
{
	public partial class zLNPara
	{
	
		
		public partial class ParameterTypes
		{
			
			public partial class Column : Geometry.IDLCopy<Column>
			{
			
				/// <summary>
				/// Output folder; the constructor sets it to an empty string rather than leaving it
				/// null, so string operations on a fresh instance do not throw.
				/// </summary>
				public string Folder;
				/// <summary>
				/// Output file name; its default comes from a language resource rather than a
				/// literal, so the starting text depends on the resource set that is loaded.
				/// </summary>
				public string FName;
				/// <summary>
				/// Held as a plain string with no parsing in this class; the default pattern is
				/// assigned in the constructor.
				/// </summary>
				public string MNCode;		//作品名コード　#1～
				/// <summary>
				/// Stored as the denominator n only, so the default of 30.0 stands for a scale of
				/// 1/30; nothing here rejects zero or negative values.
				/// </summary>
				public double MScale;		//DEFAULT縮尺 1/n:n = map

				
				
				/// <summary>
				/// A second scale value kept apart from MScale; it defaults to 200.0, which under
				/// the same 1/n reading is 1/200.
				/// </summary>
				public double KPScale;


			
				//ページ割＆対象柱情報・展開図設定
					public double KPAreaX;
					/// <summary>
					/// KPAreaX and KPAreaY form an X/Y pair of doubles, both starting at 0.0.
					/// </summary>
					public double KPAreaY;

					/// <summary>
					/// DTurn, DTurnSec and DLayout are separate enum choices, so the orientation of
					/// the main view and the section can be set independently.
					/// </summary>
					public zLNPara.Enums.Column.DTurn DTurn;	

					public zLNPara.Enums.Column.DTurnSec DTurnSec;

					public zLNPara.Enums.Column.DLayout DLayout;


					/// <summary>
					/// Six span distances (1 to 4, plus a left and a right fifth span) that all
					/// start at 0.0; no relation between them is enforced here.
					/// </summary>
					public double DSpan1;
					public double DSpan2;
					public double DSpan3;
					public double DSpan4;
					public double DSpan5L;
					public double DSpan5R;

					/// <summary>
					/// Defaults to Auto; the DPosV1X, DPosV1Y and DPosV2X coordinates further down
					/// are separate fields that this class does not link to this setting.
					/// </summary>
					public zLNPara.Enums.Column.DPosV DPosV;
		
				//END ページ割＆対象柱情報・展開図設定


				//帳票情報
					public zLNPara.Enums.Column.AreaList AreaList;
					/// <summary>
					/// The five list switches from AreaList to ShipList are independent enum
					/// fields, and the constructor turns every one of them OFF.
					/// </summary>
					public zLNPara.Enums.Column.BuildList BuildList;
					public zLNPara.Enums.Column.PaintList PaintList;
					public zLNPara.Enums.Column.NodeList NodeList;
					public zLNPara.Enums.Column.ShipList ShipList;
				//END 帳票情報

				public double DPosV1X;
				/// <summary>
				/// DPosV1X and DPosV1Y form an X/Y pair; both start at 0.0.
				/// </summary>
				public double DPosV1Y;

				/// <summary>
				/// The only coordinate declared for the second position; it starts at 0.0 like the
				/// first pair.
				/// </summary>
				public double DPosV2X;

					/// <summary>
					/// Title1 and Title2 are free text; their defaults are short patterns set in
					/// the constructor and are not interpreted in this class.
					/// </summary>
					public string Title1;
					public string Title2;
	
					/// <summary>
					/// TitleRep, TitleCt and TitleScale are each switched ON by default, unlike
					/// most other flags, which start OFF.
					/// </summary>
					public zLNPara.Enums.Column.TitleRep TitleRep;	
					public zLNPara.Enums.Column.TitleCt TitleCt;
					public zLNPara.Enums.Column.TitleScale TitleScale;


					/// <summary>
					/// BzWeight is an enum switch, while BzWeightDec beside it is a plain int that
					/// defaults to 1 and has no range check.
					/// </summary>
					public zLNPara.Enums.Column.BzWeight BzWeight;
					public int BzWeightDec;
					public zLNPara.Enums.Column.FlNamePos FlNamePos;

					public zLNPara.Enums.Column.CGSizeDim CGSizeDim;
					/// <summary>
					/// CMark, BrMark and GMark are separate strings that share the same default
					/// pattern, so changing one leaves the others unchanged.
					/// </summary>
					public string CMark;
					public string BrMark;
					public string GMark;


					/// <summary>
					/// JointGi selects a kind of girder joint, and JointGipos is an unrelated
					/// double that starts at 0.0.
					/// </summary>
					public zLNPara.Enums.Column.JointGi JointGi;
					public double JointGipos;
					public zLNPara.Enums.Column.GJCBasis GJCBasis;

					/// <summary>
					/// JointCo starts as Bolt, matching the default of JointGi.
					/// </summary>
					public zLNPara.Enums.Column.JointCo JointCo;

					public zLNPara.Enums.Column.JointBoltStyle JointBoltStyle;
					public zLNPara.Enums.Column.JointELP JointELP;
					public zLNPara.Enums.Column.JointELPDim JointELPDim;
					public zLNPara.Enums.Column.JointStiPDim JointStiPDim;

					/// <summary>
					/// FLLine, KPLine and BaseLine are separate switches for lines on the drawing;
					/// each starts as None or OFF.
					/// </summary>
					public zLNPara.Enums.Column.FLLine FLLine;
				
					public zLNPara.Enums.Column.KPLine KPLine;
					public zLNPara.Enums.Column.KPMarkFR KPMarkFR;

					public zLNPara.Enums.Column.BaseLine BaseLine;


					/// <summary>
					/// CPFLG starts OFF.
					/// </summary>
					public zLNPara.Enums.Column.CPFLG CPFLG;


					//DIM
					public zLNPara.Enums.Column.ColDiaDim ColDiaDim;
					/// <summary>
					/// The block from ColDiaDim to BmWEBInteg holds the dimensioning choices; apart
					/// from PinCanti, CoreName and CoreTubeName, every field in it is an enum.
					/// </summary>
					public zLNPara.Enums.Column.CCPos CCPos;
					public zLNPara.Enums.Column.ColDim ColDim;
					public zLNPara.Enums.Column.WeldExpandView WeldExpandView;
					public zLNPara.Enums.Column.Length Length;
					public zLNPara.Enums.Column.ColSizeDim ColSizeDim;
					

					/// <summary>
					/// Joint and member dimension switches; JointCoDim starts as None and DimPos
					/// starts as Left.
					/// </summary>
					public zLNPara.Enums.Column.JointCoDim JointCoDim;
					public zLNPara.Enums.Column.DimPos DimPos;
					public zLNPara.Enums.Column.BzName BzName;
					public zLNPara.Enums.Column.BzLength BzLength;
					public zLNPara.Enums.Column.PartsDim PartsDim;
					public zLNPara.Enums.Column.FLPTopDim FLPTopDim;
					public zLNPara.Enums.Column.BrkHorDim BrkHorDim;
					public zLNPara.Enums.Column.BrkSlpDim BrkSlpDim;
					public zLNPara.Enums.Column.DimBmUD DimBmUD;
					public zLNPara.Enums.Column.DimPosBk DimPosBk;
					public zLNPara.Enums.Column.HncFLGDim HncFLGDim;
					public zLNPara.Enums.Column.HncWEBDim HncWEBDim;
					/// <summary>
					/// SRCBktSize starts as Steel, and SRCWidthDim in the band-plate block is a
					/// separate switch that starts OFF.
					/// </summary>
					public zLNPara.Enums.Column.SRCBktSize SRCBktSize;
					public zLNPara.Enums.Column.ColGstDim ColGstDim;
					public zLNPara.Enums.Column.B1stDim B1stDim;


					/// <summary>
					/// PinB1stDim and BrSheetDim both start as Surface, while RMBrSheetDim is a
					/// separate ON/OFF switch.
					/// </summary>
					public zLNPara.Enums.Column.PinB1stDim PinB1stDim;
					public zLNPara.Enums.Column.BrSheetDim BrSheetDim;
					public zLNPara.Enums.Column.RMBrSheetDim RMBrSheetDim;
					public zLNPara.Enums.Column.ColGstPL ColGstPL;
					public zLNPara.Enums.Column.ColGstPLMark ColGstPLMark;
					public zLNPara.Enums.Column.PinDraw PinDraw;
					public zLNPara.Enums.Column.PinWeldDraw PinWeldDraw;
					/// <summary>
					/// PinCanti is the only double in the dimension block and starts at 0.0.
					/// </summary>
					public double PinCanti;
					public zLNPara.Enums.Column.PartsWeldDraw PartsWeldDraw;
					public zLNPara.Enums.Column.PartsWeldCutDraw PartsWeldCutDraw;
				
					public zLNPara.Enums.Column.PinBzSize PinBzSize;
					public zLNPara.Enums.Column.PinThick PinThick;
				
					public zLNPara.Enums.Column.PinHBmDim PinHBmDim;
					public zLNPara.Enums.Column.PinPostDim PinPostDim;

					/// <summary>
					/// CoreDim starts as Both, and the two core names further down are plain text
					/// that start empty.
					/// </summary>
					public zLNPara.Enums.Column.CoreDim CoreDim;
					public zLNPara.Enums.Column.DiaPLMark DiaPLMark;
					public zLNPara.Enums.Column.DiaPtnMark DiaPtnMark;

					public zLNPara.Enums.Column.ODTDim ODTDim;
					public zLNPara.Enums.Column.IDTDim IDTDim;
					public zLNPara.Enums.Column.CRPanelDim CRPanelDim;

					/// <summary>
					/// CoreName and CoreTubeName are both set empty by the constructor, so neither
					/// is null on a new instance.
					/// </summary>
					public string CoreName;
					public string CoreTubeName;

					/// <summary>
					/// SDelta starts as Beam, while the proportion switches that follow start as
					/// None or OFF.
					/// </summary>
					public zLNPara.Enums.Column.SDelta SDelta;
					public zLNPara.Enums.Column.SDPropo SDPropo;

					public zLNPara.Enums.Column.BmPropo BmPropo;
					public zLNPara.Enums.Column.BmWEBPropo BmWEBPropo;
					public zLNPara.Enums.Column.BmWEBInteg BmWEBInteg;
				//END DIM



						public zLNPara.Enums.Column.Section Section;
						/// <summary>
						/// The section block begins with Section, which starts as None; the Sec*
						/// fields after it keep their own defaults whatever Section holds.
						/// </summary>
						public zLNPara.Enums.Column.SecPos SecPos;
						public zLNPara.Enums.Column.SecDraftPos SecDraftPos;
						public zLNPara.Enums.Column.SecKPDim SecKPDim;
						public zLNPara.Enums.Column.SecColCL SecColCL;
						public zLNPara.Enums.Column.SecGPos SecGPos;
						public zLNPara.Enums.Column.SecFaceDim SecFaceDim;
						public zLNPara.Enums.Column.SecPGstDimFit SecPGstDimFit;
						/// <summary>
						/// SecGstDim and SecDiaDim both start OFF.
						/// </summary>
						public zLNPara.Enums.Column.SecGstDim SecGstDim;
						public zLNPara.Enums.Column.SecDiaDim SecDiaDim;
						public zLNPara.Enums.Column.SecBrkCRDimPs SecBrkCRDimPs;
						public zLNPara.Enums.Column.SecBrkCRDimL SecBrkCRDimL;
						public zLNPara.Enums.Column.SecBrkCRDim SecBrkCRDim;
						/// <summary>
						/// SecGLength starts as NoCut, and SecGCut on the next field starts as All.
						/// </summary>
						public zLNPara.Enums.Column.SecGLength SecGLength;

						public zLNPara.Enums.Column.SecGCut SecGCut;

						public zLNPara.Enums.Column.SecWeldGst SecWeldGst;

						/// <summary>
						/// SecBrMark and SecGMark are section-view counterparts of BrMark and
						/// GMark; they are distinct fields with the same default pattern.
						/// </summary>
						public string SecBrMark;
						public string SecGMark;

						/// <summary>
						/// SecACArea starts as Column and SecACPos starts as Normal.
						/// </summary>
						public zLNPara.Enums.Column.SecACArea SecACArea;
						public zLNPara.Enums.Column.SecACPos SecACPos;

						public zLNPara.Enums.Column.SecCJoint SecCJoint;

						public zLNPara.Enums.Column.KpStyleMark KpStyleMark;
						public zLNPara.Enums.Column.KpStyleAsp KpStyleAsp;

						public zLNPara.Enums.Column.BaseDim BaseDim;

						public zLNPara.Enums.Column.BPLSecPos BPLSecPos;

						public zLNPara.Enums.Column.AnchorBase AnchorBase;

						/// <summary>
						/// StdSec, StdDim and SecStdBeam all start OFF, while SeamSec starts ON.
						/// </summary>
						public zLNPara.Enums.Column.StdSec StdSec;

						public zLNPara.Enums.Column.StdDim StdDim;

						public zLNPara.Enums.Column.SecStdBeam SecStdBeam;

						public zLNPara.Enums.Column.SeamSec SeamSec;

						/// <summary>
						/// TempSec starts at One.
						/// </summary>
						public zLNPara.Enums.Column.TempSec TempSec;

						public zLNPara.Enums.Column.SecWeatherboardCut SecWeatherboardCut;

						public zLNPara.Enums.Column.SecSpShipCut SecSpShipCut;

						/// <summary>
						/// ScallopDraft starts as Detail, and Dbc starts as Single.
						/// </summary>
						public zLNPara.Enums.Column.ScallopDraft ScallopDraft;
						public zLNPara.Enums.Column.Dbc Dbc;
						public zLNPara.Enums.Column.SecDbc SecDbc;
						/// <summary>
						/// Of the three scallop style switches, only ScallopStyle starts ON; the
						/// column and core variants start OFF.
						/// </summary>
						public zLNPara.Enums.Column.ScallopStyleCol ScallopStyleCol;
						public zLNPara.Enums.Column.ScallopStyleCore ScallopStyleCore;
						public zLNPara.Enums.Column.ScallopStyle ScallopStyle;

					public zLNPara.Enums.Column.CGPat CGPat;
				
					//SRC帯板
						public zLNPara.Enums.Column.BandDim BandDim;	//寸法線
						/// <summary>
						/// These band-plate settings are kept apart from the other section fields.
						/// </summary>
						public zLNPara.Enums.Column.BandBPLStyle BandBPLStyle;	//帯板はみ出しの描き方

						public zLNPara.Enums.Column.SRCPLMark SRCPLMark;

						public zLNPara.Enums.Column.SRCWidthDim SRCWidthDim;
					//END SRC帯板

						public zLNPara.Enums.Column.SecBrkSize SecBrkSize;
						/// <summary>
						/// SecBrkSize starts as All, and SecBrkEGDim starts as FRGDIA.
						/// </summary>
						public zLNPara.Enums.Column.SecBrkEGDim SecBrkEGDim;

						public zLNPara.Enums.Column.SecRebarDim SecRebarDim;
						public zLNPara.Enums.Column.SecHoopDim SecHoopDim;

					//スリーブ
					public zLNPara.Enums.Column.SecSleeve SecSleeve;
					/// <summary>
					/// SecSleeve starts as None while SecSleeveDimSt starts ON, so the dimension
					/// switch keeps its own state apart from the sleeve choice.
					/// </summary>
					public zLNPara.Enums.Column.SecSleeveDimSt SecSleeveDimSt;

					
						public zLNPara.Enums.Column.SecDeckPL SecDeckPL;
						/// <summary>
						/// Its default pattern differs from the other mark strings, which start
						/// with the #1 pattern.
						/// </summary>
						public string SecDeckMark;

						/// <summary>
						/// SecRBz starts as MatSize and is paired with the SecRBzMark text.
						/// </summary>
						public zLNPara.Enums.Column.SecRBz SecRBz;
						public string SecRBzMark;

						public zLNPara.Enums.Column.SecCovPL SecCovPL;

						public zLNPara.Enums.Column.SecLife SecLife;
				
						/// <summary>
						/// The hang-piece, net-hook and life settings all start as PieceSize.
						/// </summary>
						public zLNPara.Enums.Column.SecHangPiece SecHangPiece;

						public zLNPara.Enums.Column.SecNetHook SecNetHook;

						public zLNPara.Enums.Column.SecTempPiece SecTempPiece;
						public zLNPara.Enums.Column.SecTempPieceMark SecTempPieceMark;

						public zLNPara.Enums.Column.SecWeatherboard SecWeatherboard;
						public zLNPara.Enums.Column.SecStudBeam SecStudBeam;
						/// <summary>
						/// SecWeatherboardMark goes with SecWeatherboard and SecStudBeam, both of
						/// which start as Parts.
						/// </summary>
						public string SecWeatherboardMark;

						public zLNPara.Enums.Column.SecSpShp SecSpShp;

					public zLNPara.Enums.Column.SecHoleSet SecHoleSet;
					public zLNPara.Enums.Column.SecSepa SecSepa;
					public zLNPara.Enums.Column.SecKanzashi SecKanzashi;
					public zLNPara.Enums.Column.SecHighstage SecHighstage;
					/// <summary>
					/// DbcPiece and PuPiece share the PieceView enum type but are separate fields,
					/// so changing one does not affect the other.
					/// </summary>
					public zLNPara.Enums.Column.PieceView DbcPiece;
						/// <summary>
						/// The four DBNeko settings each have their own enum type and start as
						/// Under, Front, Peace and Both.
						/// </summary>
						public zLNPara.Enums.Column.DBNekoDimBase DBNekoDimBase;
						public zLNPara.Enums.Column.DBNekoNamePos DBNekoNamePos;
						public zLNPara.Enums.Column.DBNekoDim DBNekoDim;
						public zLNPara.Enums.Column.DBNekoDimPos DBNekoDimPos;
					public zLNPara.Enums.Column.PieceView PuPiece;



				/// <summary>
				/// Gives every field a concrete value, so a Column made with new Column() can be
				/// read at once without null strings.
				/// </summary>
				public Column()
				{
					////////////////////
					//初期化
					////////////////////

					//データの保存場所を初期化
					Folder="";
					// Read from the language resource each time an instance is built.
					FName=zR4Language.Res.柱詳_ID15488;
					MNCode="#1(#2)#4-#7-#8";
					// 30.0 is the denominator, giving a default drawing scale of 1/30.
					MScale=30.0;

					
						
						// 200.0 is the denominator for the second scale, giving 1/200.
						KPScale=200.0;


					KPAreaX=0.0;
					KPAreaY=0.0;

					//ページ割＆対象柱情報・展開図設定
			
						DTurn=Enums.Column.DTurn.Height;

							DTurnSec=Enums.Column.DTurnSec.ZERO;
			
							DLayout=Enums.Column.DLayout.Height;

							// All spans start at zero, so no span distance is set until a caller
							// assigns one.
							DSpan1=0.0;
							DSpan2=0.0;
							DSpan3=0.0;
							DSpan4=0.0;
							DSpan5L=0.0;
							DSpan5R=0.0;

							DPosV=Enums.Column.DPosV.Auto;
						
					//END ページ割＆対象柱情報・展開図設定



					AreaList=Enums.Column.AreaList.OFF;
						// Every list switch starts OFF, so no list is selected on a new instance.
						BuildList=Enums.Column.BuildList.OFF;
						PaintList=Enums.Column.PaintList.OFF;
						NodeList=Enums.Column.NodeList.OFF;
						ShipList=Enums.Column.ShipList.OFF;

						DPosV1X=0.0;
						DPosV1Y=0.0;
						
						DPosV2X=0.0;

							Title1="#1";
							Title2="#1#2";
						
							TitleRep=Enums.Column.TitleRep.ON;	
							TitleCt=Enums.Column.TitleCt.ON;
							TitleScale=Enums.Column.TitleScale.ON;

						BzWeight=Enums.Column.BzWeight.OFF;
						// Set apart from BzWeight; the int keeps its value of 1 even while
						// BzWeight is OFF.
						BzWeightDec=1;

						FlNamePos=Enums.Column.FlNamePos.OutSide;

						CGSizeDim=Enums.Column.CGSizeDim.Angle;

							CMark="#1";
							BrMark="#1";
							GMark="#1";

						JointGi=Enums.Column.JointGi.Bolt;
						JointGipos=0.0;

							GJCBasis =Enums.Column.GJCBasis.Line;
				
						JointCo=Enums.Column.JointCo.Bolt;

						JointBoltStyle=Enums.Column.JointBoltStyle.None;
						JointELP=Enums.Column.JointELP.OK;
						JointELPDim=Enums.Column.JointELPDim.None;
						JointStiPDim=Enums.Column.JointStiPDim.None;

						FLLine=Enums.Column.FLLine.None;	

						KPLine=Enums.Column.KPLine.OFF;

						KPMarkFR=Enums.Column.KPMarkFR.Name;

						BaseLine=Enums.Column.BaseLine.None;

						CPFLG=Enums.Column.CPFLG.OFF;
						
							//DIM
							ColDiaDim=Enums.Column.ColDiaDim.ON;
						
							CCPos=Enums.Column.CCPos.None;
							ColDim=Enums.Column.ColDim.Join;
							WeldExpandView=Enums.Column.WeldExpandView.OFF;
							Length=Enums.Column.Length.None;
							ColSizeDim=Enums.Column.ColSizeDim.ColumnWide;

							JointCoDim=Enums.Column.JointCoDim.None;
							DimPos=Enums.Column.DimPos.Left;
							BzName=Enums.Column.BzName.None;
							BzLength=Enums.Column.BzLength.OFF;
							PartsDim=Enums.Column.PartsDim.VerLine;
							FLPTopDim=Enums.Column.FLPTopDim.OFF;
							BrkHorDim=Enums.Column.BrkHorDim.Beam;
							BrkSlpDim=Enums.Column.BrkSlpDim.OFF;
							DimBmUD=Enums.Column.DimBmUD.UpDown;
							DimPosBk=Enums.Column.DimPosBk.Under;

							HncFLGDim=Enums.Column.HncFLGDim.OFF;
							HncWEBDim=Enums.Column.HncWEBDim.OFF;
							SRCBktSize=Enums.Column.SRCBktSize.Steel;

							ColGstDim=Enums.Column.ColGstDim.OFF;
							B1stDim=Enums.Column.B1stDim.OFF;


							PinB1stDim=Enums.Column.PinB1stDim.Surface;

							BrSheetDim=Enums.Column.BrSheetDim.Surface;

							RMBrSheetDim=Enums.Column.RMBrSheetDim.ON;
					
							ColGstPL=Enums.Column.ColGstPL.GPL;
							ColGstPLMark=Enums.Column.ColGstPLMark.Side;
							PinDraw=Enums.Column.PinDraw.SolidLine;
							PinWeldDraw=Enums.Column.PinWeldDraw.SolidLine;
							// Starts at zero, the only numeric default in the dimension block.
							PinCanti=0.0;
							PartsWeldDraw=Enums.Column.PartsWeldDraw.OFF;
							PartsWeldCutDraw=Enums.Column.PartsWeldCutDraw.OFF;
					
							PinBzSize=Enums.Column.PinBzSize.ON;
							PinThick=Enums.Column.PinThick.OFF;
						
							PinHBmDim=Enums.Column.PinHBmDim.Gst;
							PinPostDim=Enums.Column.PinPostDim.Gst;

							CoreDim=Enums.Column.CoreDim.Both;
							DiaPLMark=Enums.Column.DiaPLMark.Yes;
							DiaPtnMark=Enums.Column.DiaPtnMark.Level;

							ODTDim=Enums.Column.ODTDim.None;
							IDTDim=Enums.Column.IDTDim.None;
							CRPanelDim=Enums.Column.CRPanelDim.ThickW;

							CoreName="";
							// Starts empty, the same as CoreName above.
							CoreTubeName=String.Empty;

							SDelta=Enums.Column.SDelta.Beam;
							SDPropo=Enums.Column.SDPropo.None;

							BmPropo=Enums.Column.BmPropo.OFF;

							BmWEBPropo=Enums.Column.BmWEBPropo.None;

							BmWEBInteg=Enums.Column.BmWEBInteg.OFF;
						//END DIM


						Section=Enums.Column.Section.None;
						SecPos=Enums.Column.SecPos.Center;
						
						SecDraftPos=Enums.Column.SecDraftPos.Lining;
						
						SecKPDim=Enums.Column.SecKPDim.None;
						SecColCL=Enums.Column.SecColCL.OFF;
						SecGPos=Enums.Column.SecGPos.OFF;
						SecFaceDim=Enums.Column.SecFaceDim.OFF;
						SecPGstDimFit=Enums.Column.SecPGstDimFit.ON;

						SecGstDim=Enums.Column.SecGstDim.OFF;
						SecDiaDim=Enums.Column.SecDiaDim.OFF;

						SecBrkCRDimPs=Enums.Column.SecBrkCRDimPs.Center;

						SecBrkCRDimL=Enums.Column.SecBrkCRDimL.Flat;

						SecBrkCRDim=Enums.Column.SecBrkCRDim.None;
						SecGLength=Enums.Column.SecGLength.NoCut;

						SecGCut=Enums.Column.SecGCut.All;


						SecWeldGst=Enums.Column.SecWeldGst.Pin;


							SecBrMark="#1";
							SecGMark="#1";

						SecACArea=Enums.Column.SecACArea.Column;
						SecACPos=Enums.Column.SecACPos.Normal;

						SecCJoint=Enums.Column.SecCJoint.OFF;

						KpStyleMark=Enums.Column.KpStyleMark.OFF;
						KpStyleAsp =Enums.Column.KpStyleAsp.ON;

						BaseDim=Enums.Column.BaseDim.OFF;

						BPLSecPos=Enums.Column.BPLSecPos.Center;

						AnchorBase=Enums.Column.AnchorBase.ON;

						StdSec=Enums.Column.StdSec.OFF;
						StdDim=Enums.Column.StdDim.OFF;
						SecStdBeam=Enums.Column.SecStdBeam.OFF;

						SeamSec=Enums.Column.SeamSec.ON;

						TempSec=Enums.Column.TempSec.One;

						SecWeatherboardCut=Enums.Column.SecWeatherboardCut.ON;

						SecSpShipCut=Enums.Column.SecSpShipCut.OFF;

						ScallopDraft=Enums.Column.ScallopDraft.Detail;
						Dbc=Enums.Column.Dbc.Single;

						SecDbc=Enums.Column.SecDbc.ON;

						ScallopStyleCol=Enums.Column.ScallopStyleCol.OFF;
						ScallopStyleCore=Enums.Column.ScallopStyleCore.OFF;
						ScallopStyle=Enums.Column.ScallopStyle.ON;

					CGPat =Enums.Column.CGPat.ON;

					//SRC帯板
						BandDim=Enums.Column.BandDim.Size;
						BandBPLStyle=Enums.Column.BandBPLStyle.Base;

						SRCPLMark=Enums.Column.SRCPLMark.CB;

						SRCWidthDim=Enums.Column.SRCWidthDim.OFF;
					//END SRC帯板

						SecBrkSize=Enums.Column.SecBrkSize.All;
						SecBrkEGDim=Enums.Column.SecBrkEGDim.FRGDIA;

						SecRebarDim=Enums.Column.SecRebarDim.Top;
						SecHoopDim=Enums.Column.SecHoopDim.Surface;

					//スリーブ
					SecSleeve=Enums.Column.SecSleeve.None;
					SecSleeveDimSt=Enums.Column.SecSleeveDimSt.ON;
					
						SecDeckPL=Enums.Column.SecDeckPL.DeckPLSize;
						// Set to a different pattern from SecRBzMark and SecWeatherboardMark,
						// which use the #1 pattern.
						SecDeckMark="#3";

						SecRBz=Enums.Column.SecRBz.MatSize;
						SecRBzMark="#1";

						SecCovPL=Enums.Column.SecCovPL.MatSize;

						SecLife=Enums.Column.SecLife.PieceSize;

						SecHangPiece=Enums.Column.SecHangPiece.PieceSize;

						SecNetHook=Enums.Column.SecNetHook.PieceSize;

						SecTempPiece=Enums.Column.SecTempPiece.Piece;
						SecTempPieceMark=Enums.Column.SecTempPieceMark.ON;

						SecWeatherboard=Enums.Column.SecWeatherboard.Parts;
						SecStudBeam=Enums.Column.SecStudBeam.Parts;
						SecWeatherboardMark="#1";

						SecSpShp=Enums.Column.SecSpShp.PartsSize;

					SecHoleSet=Enums.Column.SecHoleSet.HoleSize;
					SecSepa=Enums.Column.SecSepa.SepaSize;
					SecKanzashi=Enums.Column.SecKanzashi.PartsSize;
					SecHighstage=Enums.Column.SecHighstage.PieceSize;
					// DbcPiece and PuPiece both start as PieceDim.
					DbcPiece=Enums.Column.PieceView.PieceDim;
						DBNekoDimBase=Enums.Column.DBNekoDimBase.Under;
						DBNekoNamePos=Enums.Column.DBNekoNamePos.Front;
						DBNekoDim=Enums.Column.DBNekoDim.Peace;
						DBNekoDimPos=Enums.Column.DBNekoDimPos.Both;
					PuPiece=Enums.Column.PieceView.PieceDim;


				}

			
				/// <summary>
				/// The this() call runs the default constructor first, so every field holds its
				/// default before the source object's Copy method is called; a null vobjItem throws
				/// NullReferenceException at that call.
				/// </summary>
				public Column(ref Column vobjItem):this()
				{

					// A local copy of the reference is needed because this cannot be passed by ref
					// inside a class; if Copy reassigns self, only this local changes and the new
					// instance is unaffected.
					Column self=this;
					vobjItem.Copy(ref self);

				}



			}
		
		
		}
		
		
	}

}
