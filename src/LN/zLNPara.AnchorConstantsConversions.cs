/*
 * Holds the anchor-drawing parameter set, the fixed XML file names and parameter names for stored
 * parameter sets, a scallop parameter set, and string helpers that fill "#n" placeholders in
 * templates. Each parameter class gets its defaults from its parameterless constructor (plus a few
 * field initialisers) and is duplicated through Copy, which writes every field of the source into
 * a target. The copy constructor first runs the defaults and then has the source copy itself over
 * them. The Conversions methods replace placeholders one after another, so text inserted for an
 * earlier placeholder can be rewritten by a later one.
 */
using System;
using System.Text.RegularExpressions;
namespace LN
{
public partial class zLNPara
	{
	  #region typ パラメーター定義

		public partial class ParameterTypes
			{

			/// <summary>
			/// Anchor parameter set: a flat group of public fields with no checks on ranges, so any
			/// value a caller or a loaded file sets is kept as given.
			/// </summary>
			public class Anchor
				{
					#region 初期化・複写
					/// <summary>
					/// Sets every field except MNCode, which keeps its field initialiser "#1"; a
					/// new instance therefore starts fully populated before any load or copy
					/// overwrites it.
					/// </summary>
					public Anchor()
					{
						//-----<最初に定義するのはここから>-----
						Folder    = "";
						// The default file name comes from the language resource and is read at
						// construction, so instances made under different resource settings can
						// differ.
						File      = zR4Language.Res.ｱﾝｶｰ_ID10711;
						MScale    = 100.0;												//-<Ａ罎スケール>-
						BScale    =  30.0;												//-<Ｂ罎スケール>-
						Span1     =  30.0;												//-<スパン1 (TAB取付け)>-
						PFoot     = Enums.Anchor.PFoot.ON;									//-<パックプレート-四角-(TAB取付け)>-

						//-----<柱型用:Anchor-Column>-----
						KeyPlanDimension = Enums.Anchor.KeyPlanDimensionMode.One;			//-<キープレートの寸法>-
						BaseStyle = Enums.Anchor.BaseStyle.Normal;							//-<ベースプレートの形状>-
						BaseDimIT = "";														//-<ベースプレート切り文字>-
						ColumnBaseDimension = Enums.Anchor.BaseDim.Center;					//-<中心線基準の指定値>-
						CCPos     = Enums.Anchor.BaseShiftDim.One;							//-<中心線から指定値：外周線座標>-
						CSPos     = Enums.Anchor.BaseShiftDim.None;							//-<中心線から指定値：内周線座標>-
						CPLimit   = 500.0;													//-<ｷｰﾌﾟﾚｰﾄとﾍﾞｰｽﾌﾟﾚｰﾄの間隔を溶接線長で設定できる値>-
						PostBaseDimension = Enums.Anchor.BaseDim.Center;					//-<中心線基準の指定値>-
						PCPos     = Enums.Anchor.BaseShiftDim.One;							//-<中心線から指定値：外周線座標>-
						PSPos     = Enums.Anchor.BaseShiftDim.None;							//-<中心線から指定値：内周線座標>-
						PPLimit   = 500.0;													//-<ｷｰﾌﾟﾚｰﾄとﾍﾞｰｽﾌﾟﾚｰﾄの間隔を溶接線長で設定できる値>-

						//-----<梁用:Anchor-Beamme(FootBolt)>-----
						BMark      = "#2";													//-<マーク>-

						//-----<共通寸法>-----
						LScale     = 30.0;													//-<Ｌボルトスケール>-
						LPos       = Enums.Anchor.LPos.Down;								//-<表示位置>-
						LVSize     = 2400.0;												//-<縦サイズ>-
						LHSize     = 2100.0;												//-<横サイズ>-
						LSpace     = 10.0;													//-<縦繰り返しレベル間隔>-
						LColumnStd = Enums.Anchor.LColumnStd.OFF;							//-<柱型は本体最終ステージ、踏み面サイズで作る>-
						LRMBaseSize = Enums.Anchor.LRMBaseSize.OFF;							//-<RM Base Plate（切文字か、サイズで切り替える）>-
						LDoubleNut = zR4Language.Res.Wﾅｯﾄ_ID10712;							//-<ダブルナット表記用、切文字列を指定>-
						LGBase     = Enums.Anchor.LGBase.OFF;								//-<GBase Plate<切文字か、水平ボルト径で切り替える>-
						ABolt      = Enums.Anchor.ABolt.None;								//-<アンカーボルト表記を付加する>-
						//-----<最初に定義するのはここまで>-----
					}
					#region インスタンス化
					/// <summary>
					/// Builds a copy of vobjItem: this() sets the defaults first, then the source
					/// writes all of its fields into the new object, so the defaults only survive
					/// where Copy leaves a field out.
					/// </summary>
					public Anchor(ref zLNPara.ParameterTypes.Anchor vobjItem) : this()
						{
						// C# does not allow passing this by ref, so the new instance is held in a
						// local to satisfy Copy's ref parameter; the local and this refer to the
						// same object.
						zLNPara.ParameterTypes.Anchor objItem = this;
						
						// The direction is source to target: vobjItem is the one read, and objItem
						// (this) is written.
						vobjItem.Copy(ref objItem);
						}
					#endregion  インスタンス化
					/// <summary>
					/// Overwrites each field of robjItem with this object's value and returns
					/// nothing; the ref is never reassigned, and a null robjItem fails at the first
					/// assignment. String fields end up referring to the same immutable string
					/// instances.
					/// </summary>
					public void Copy(ref zLNPara.ParameterTypes.Anchor robjItem)
					{
						robjItem.Folder		      =  this.Folder;
						robjItem.File		      =  this.File;

						// MNCode is copied here even though the default constructor never sets it,
						// so a copy takes the source's mark code and not "#1".
						robjItem.MNCode           =  this.MNCode;						//-<Ａ罎符号>-
						robjItem.MScale           =  this.MScale;						//-<Ａ罎スケール>-
						robjItem.BScale           =  this.BScale;						//-<Ｂ罎スケール>-
						robjItem.Span1            =  this.Span1;						//-<スパン1 (TAB取付け)>-
						robjItem.PFoot            =  this.PFoot;						//-<パックプレート-四角-(TAB取付け)>-

						robjItem.KeyPlanDimension =  this.KeyPlanDimension;				//-<キープレートの寸法>-
						robjItem.BaseStyle        =  this.BaseStyle;					//-<ベースプレートの形状>-
						robjItem.BaseDimIT        =  this.BaseDimIT;					//-<ベースプレート切り文字>-
						robjItem.ColumnBaseDimension = this.ColumnBaseDimension;		//-<中心線基準の指定値>-
						robjItem.CCPos            =  this.CCPos;						//-<中心線から指定値：外周線座標>-
						robjItem.CSPos            =  this.CSPos;						//-<中心線から指定値：内周線座標>-
						robjItem.CPLimit          =  this.CPLimit;						//-<ｷｰﾌﾟﾚｰﾄとﾍﾞｰｽﾌﾟﾚｰﾄの間隔を溶接線長で設定できる値>-
						robjItem.PostBaseDimension = this.PostBaseDimension;			//-<中心線基準の指定値>-
						robjItem.PCPos            =  this.PCPos;						//-<中心線から指定値：外周線座標>-
						robjItem.PSPos            =  this.PSPos;						//-<中心線から指定値：内周線座標>-
						robjItem.PPLimit          =  this.PPLimit;						//-<ｷｰﾌﾟﾚｰﾄとﾍﾞｰｽﾌﾟﾚｰﾄの間隔を溶接線長で設定できる値>-

						//-----<梁用:Anchor-Beamme(FootBolt)>-----
						robjItem.BMark            =  this.BMark;						//-<マーク>-

						//-----<共通寸法>-----
						robjItem.LScale     = this.LScale;								//-<Ｌボルトスケール>-
						robjItem.LPos       = this.LPos;								//-<表示位置>-
						robjItem.LVSize     = this.LVSize;								//-<縦サイズ>-
						robjItem.LHSize     = this.LHSize;								//-<横サイズ>-
						robjItem.LSpace     = this.LSpace;								//-<縦繰り返しレベル間隔>-
						robjItem.LColumnStd = this.LColumnStd;							//-<柱型は本体最終ステージ、踏み面サイズで作る>-
						robjItem.LRMBaseSize   = this.LRMBaseSize;							//-<RM Base Plate（切文字か、サイズで切り替える）>-
						robjItem.LDoubleNut = this.LDoubleNut;							//-<ダブルナット表記用、切文字列を指定>-
						robjItem.LGBase     = this.LGBase;								//-<GBase Plate<切文字か、水平ボルト径で切り替える>-
						robjItem.ABolt      = this.ABolt;								//-<アンカーボルト表記を付加する>-
						}



					#endregion  初期化・複写


					#region プロパティ
					#region 各種フォルダとファイル名の生成
					/// <summary>
					/// Mark code template; its default "#1" is a placeholder that the Conv_Mark
					/// methods below replace with the caller's first argument.
					/// </summary>
					public string MNCode                         = "#1";		//-<A-bolt Mark Name Code										>-[<#1=A-M1><#2=PM1-25Wx6>]

					#endregion 各種フォルダとファイル名の生成
					#endregion プロパティ
					/// <summary>
					/// The fields below have no initialisers; their defaults come only from the
					/// parameterless constructor, so a new field must be added there and in Copy to
					/// be defaulted and copied.
					/// </summary>
					public string Folder;
					public string File;
					public double MScale;
					public double BScale;
					public double Span1;
					public zLNPara.Enums.Anchor.PFoot PFoot;
					public zLNPara.Enums.Anchor.KeyPlanDimensionMode KeyPlanDimension;
					public zLNPara.Enums.Anchor.BaseStyle BaseStyle;
					public string BaseDimIT;
					public zLNPara.Enums.Anchor.BaseDim ColumnBaseDimension;
					public zLNPara.Enums.Anchor.BaseShiftDim CCPos;
					public zLNPara.Enums.Anchor.BaseShiftDim CSPos;
					public double CPLimit;
					public zLNPara.Enums.Anchor.BaseDim PostBaseDimension;
					public zLNPara.Enums.Anchor.BaseShiftDim PCPos;
					public zLNPara.Enums.Anchor.BaseShiftDim PSPos;
					public double PPLimit;
					public string BMark;
					public double LScale;
					public zLNPara.Enums.Anchor.LPos LPos;
					public double LVSize;
					public double LHSize;
					public double LSpace;
					public zLNPara.Enums.Anchor.LColumnStd LColumnStd;
					public zLNPara.Enums.Anchor.LRMBaseSize LRMBaseSize;
					public string LDoubleNut;
					public zLNPara.Enums.Anchor.LGBase LGBase;
					public zLNPara.Enums.Anchor.ABolt ABolt;

				}
			}
	  #endregion typ パラメーター定義

#region con 定数定義
	//-<con定数定義クラス>-


/// <summary>コンスタント</summary>
public static class Constants
	{
	//-<格納パス>-
    public const string  FolderPrefix   = "LNP-Para";							  //-<標準部材A><標準部材BｰPara用>
    /// <summary>
    /// Both prefixes share the same text, so a folder and a file built from them carry the same
    /// leading name.
    /// </summary>
    public const string  FilePrefix     = "LNP-Para";							  //-<標準部材A><標準部材BｰPara用>
    /// <summary>
    /// Extension includes the leading dot, so it is appended directly to a base name.
    /// </summary>
    public const string  FileExtension  = ".Xml";

	/// <summary>
	/// Short prefix shared by the names in File and the form names.
	/// </summary>
	public const string  FilePrefix_LNP    = "LNP-";															//-<フォーム名用の接頭語を作る>-
	/// <summary>
	/// Unlike the const members, this is read from the language resource once, when Constants is
	/// initialised, and then kept.
	/// </summary>
	public	static readonly string ComFolderPrefix = zR4Language.Res.共通パラメーター_ID7279;													//-<共通パラメーターフォルダ用接頭語>-



	/// <summary>
	/// XML file names for each stored parameter set; most have a matching name in Para without the
	/// "LNP-" prefix and ".Xml" extension.
	/// </summary>
	public	class File			//-<標準部材B:ファイル名>-
		{
		/// <summary>
		/// The first three are the standard set A files; the rest carry set B, sub-assembly,
		/// processing, output and secondary parameters.
		/// </summary>
		public	const string Form			= "LNP-Form.Xml";									//<標準部材A>
		public	const string Dimension		= "LNP-Dimension.Xml";								//<標準部材A>
		public	const string Mark			= "LNP-Mark.Xml";									//<標準部材A>

		public	const string KeyPlan		= "LNP-KeyPlan.Xml";								//<標準部材B>
		public	const string Anchor			= "LNP-Anchor.Xml";									//<標準部材B>
		public	const string Framing		= "LNP-Framing.Xml";								//<標準部材B>
		public	const string Elevation		= "LNP-Elevation.Xml";								//<標準部材B>
		public	const string Connect		= "LNP-Connect.Xml";								//<標準部材B>
		public	const string Detail			= "LNP-Detail.Xml";									//<標準部材B>
		public	const string Column			= "LNP-Column.Xml";									//<標準部材B>
		public	const string Post			= "LNP-Post.Xml";									//<標準部材B>
		public	const string Beam			= "LNP-Beam.Xml";									//<標準部材B>
		public	const string Brace			= "LNP-Brace.Xml";									//<標準部材B>
		public	const string Weld			= "LNP-Weld.Xml";									//<標準部材B>
		public	const string Ironframe      = "LNP-Ironframe.Xml";								//<標準部材B>
		public	const string FurringElevation	= "LNP-FurringElevation.Xml";					//<標準部材B>
		public	const string FurringAPlan       = "LNP-FurringAPlan.Xml";						//<標準部材B>
		public	const string FurringBPlan       = "LNP-FurringBPlan.Xml";						//<標準部材B>

		public	const string BuildFrame     = "LNP-BuildFrame.Xml";								//<小組用の標準Para>
		public	const string BuildBrace	    = "LNP-BuildBrace.Xml";								//<小組用の標準Para>
		public	const string BuildCore	    = "LNP-BuildCore.Xml";								//<小組用の標準Para>
		public	const string BuildPattern   = "LNP-BuildPattern.Xml";							//<小組用の標準Para>
		public	const string BuildWeld      = "LNP-BuildWeld.Xml";								//<小組用の標準Para>
		public	const string BuildName      = "LNP-BuildName.Xml";								//<小組用の標準Para>
		public	const string BuildFurring   = "LNP-BuildFurring.Xml";							//<小組用の標準Para>
		public	const string BuildSleeve    = "LNP-BuildSleeve.Xml";							//<小組用の標準Para>
		public	const string BuildRaiseBz   = "LNP-BuildRaiseBz.Xml";							//<小組用の標準Para>
		public	const string BuildNetHook   = "LNP-BuildNetHook.Xml";							//<小組用の標準Para>
		public	const string BuildStudBeam  = "LNP-BuildStudBeam.Xml";							//<小組用の標準Para>

		public	const string ProcessCommon  = "LNP-ProcessCommon.Xml";							//<加工用の標準Para>
		public	const string ProcessCutOff  = "LNP-ProcessCutOff.Xml";							//<加工用の標準Para>
		public	const string ProcessDice    = "LNP-ProcessDice.Xml";							//<加工用の標準Para>
		public	const string ProcessCore    = "LNP-ProcessCore.Xml";							//<加工用の標準Para>
		public	const string ProcessKakou   = "LNP-ProcessKakou.Xml";							//<加工用の標準Para>
		public	const string ProcessKumi    = "LNP-ProcessKumi.Xml";							//<加工用の標準Para>
		public	const string ProcessBrs     = "LNP-ProcessBrs.Xml";							//<加工用の標準Para>
		public	const string ProcessBrsKako = "LNP-ProcessBrsKako.Xml";						//<加工用の標準Para>
		public	const string ProcessBrsKumi = "LNP-ProcessBrsKumi.Xml";						//<加工用の標準Para>
		public	const string ProcessPurKako = "LNP-ProcessPurKako.Xml";						//<加工用の標準Para>
		public	const string InspectMake    = "LNP-InspectMake.Xml";							//<加工用の標準Para>
		public	const string ProcessKumi_Detail = "LNP-ProcessKumi_Detail.Xml";				//<加工用の標準Para>
		public	const string ProcessKumi_Column = "LNP-ProcessKumi_Column.Xml";				//<加工用の標準Para>
		public	const string ProcessDbcKako		= "LNP-ProcessDbcKako.Xml";					//<加工用の標準Para>
		public	const string ProcessPurKako2		= "LNP-ProcessPurKako2.Xml";				//<加工用の標準Para>

		public	const string BuildPurlin    = "LNP-BuildPurlin.Xml";			   			//<母屋用の標準Para>
		public	const string PurlinProcess  = "LNP-PurlinProcess.Xml";			  		    //<母屋加工用の標準Para>
		public	const string PurlinParts    = "LNP-PurlinParts.Xml";			 		    //<母屋の部材作成用の標準Para>

		public	const string ProcessHK	    = "LNP-ProcessHK.Xml";							//<加工用の標準Para>
		public	const string ProcessTK	    = "LNP-ProcessTK.Xml";							//<加工用の標準Para>
		public	const string ProcessFlgBrs  = "LNP-ProcessFlgBrs.Xml";						    //<加工用の標準Para>
		public	const string ProcessColCut  = "LNP-ProcessColCut.Xml";						    //<加工用の標準Para>

		public	const string DataExMaster   = "LNP-DataExMaster.Xml";							//<3Dビュアデータ作成マスタ用のPara>
		public	const string CADOut3D       = "LNP-CADOut3D.Xml";								//<3DCAD出力用のPara>

		public	const string SecondaryBand          = "LNP-SecondaryBand.Xml";					//<2次開発コードのバンド部材出力用のPara>
		public	const string SecondaryCoreHoop		= "LNP-SecondaryCoreHoop.Xml";				//<2次開発コードの芯鉄筋キャライ出力用のPara>
		public	const string SecondaryColumnSepa    = "LNP-SecondaryColumnSepa.Xml";			//<2次開発コードの柱鉄筋組立分類出力用のPara>
		public	const string SecondaryColumnLockRebar = "LNP-SecondaryColumnLockRebar.Xml";	//<2次開発コードの柱鉄筋ロック筋出力用のPara>
		public	const string SecondaryRebar			= "LNP-SecondaryRebar.Xml";				    //<2次開発コードの鉄筋部材重量計算出力用のPara>
		public	const string SecondaryKanzashi		= "LNP-SecondaryKanzashi.Xml";				//<2次開発コードのかんざし筋キャライ出力用のPara>
		public	const string SecondaryHighStage		= "LNP-SecondaryHighStage.Xml";			    //<2次開発コードの背の高い部材出力用のPara>
		public	const string SecondaryGirderSepa    = "LNP-SecondaryGirderSepa.Xml";			//<2次開発コードの梁鉄筋組立分類出力用のPara>
		public	const string SecondaryGirderLockRebar = "LNP-SecondaryGirderLockRebar.Xml";	//<2次開発コードの梁鉄筋ロック筋出力用のPara>


		/// <summary>
		/// This name uses a lower-case ".xml" extension, unlike the others.
		/// </summary>
		public	const string MELTENEX_Build		= "LNP-MELTENEX-Build.xml";									//<SKS生産用のパラレハ>
		

		public    const string ProcessCore_Detail	= "LNP-ProcessCore_Detail.Xml";				     //<加工用の標準Para>
		public    const string ProcessCore_Column	= "LNP-ProcessCore_Column.Xml";				 //<加工用の標準Para>

		/// <summary>
		/// Built by concatenating the master folder path with a relative subfolder ending in a
		/// backslash; being static readonly, it is evaluated once at class initialisation and keeps
		/// the master path read at that time.
		/// </summary>
		public    readonly static string InspectMake_DorladorTempFolderPath
									  = SteelFrame.ProjectInfo.Sysp1.Master + "LNL-Kensa\\Template_Qualalin\\";
		}

	/// <summary>
	/// Parameter names used for the same sets as the File names; two of them, BuildCore_SRC and
	/// BuildPurlin, are listed in a different order, and BuildCore_SRC has no File entry.
	/// </summary>
	public	class Para			//-<標準部材C:パラメーター名>-
		{
		public	const string cstrForm			= "Form";											//<標準部材A>
		public	const string cstrMark			= "Mark";											//<標準部材A>
		public	const string cstrDimension		= "Dimension";										//<標準部材A>
		public	const string cstrKeyPlan		= "KeyPlan";										//<標準部材A>
		public	const string cstrAnchor			= "Anchor";											//<標準部材A>
		public	const string cstrFraming		= "Framing";										//<標準部材A>
		public	const string cstrElevation		= "Elevation";										//<標準部材A>
		public	const string cstrConnect		= "Connect";										//<標準部材A>
		public	const string cstrDetail			= "Detail";											//<標準部材A>
		public	const string cstrColumn			= "Column";											//<標準部材A>
		public	const string cstrPost			= "Post";											//<標準部材A>
		public	const string cstrBeam			= "Beam";											//<標準部材A>
		public	const string cstrBrace			= "Brace";											//<標準部材A>
		public	const string cstrPurlinParts    = "PurlinParts";									//<標準部材A>
		public	const string cstrWeld			= "Weld";											//<標準部材A>
		public	const string cstrIronframe      = "Ironframe";										//<標準部材A>
		public	const string cstrFurringElevation = "FurringElevation";							    //<標準部材A>
		public	const string cstrFurringAPlan     = "FurringAPlan";							            //<標準部材A>
		public	const string cstrFurringBPlan     = "FurringBPlan";							            //<標準部材A>

		public	const string cstrBuildFrame     = "BuildFrame";										//<部材小組用の標準Para>
		public	const string cstrBuildBrace     = "BuildBrace";										//<部材小組用の標準Para>
		public	const string cstrBuildCore      = "BuildCore";										//<部材小組用の標準Para>
		public	const string cstrBuildCore_SRC  = "BuildCore_SRC";									//<部材小組用の標準Para>
		public	const string cstrBuildPurlin    = "BuildPurlin";									//<部材小組用の標準Para>
		public	const string cstrBuildPattern   = "BuildPattern";									//<部材小組用の標準Para>
		public	const string cstrBuildWeld      = "BuildWeld";										//<部材小組用の標準Para>
		public	const string cstrBuildName      = "BuildName";										//<部材小組用の標準Para>
		public	const string cstrBuildFurring   = "BuildFurring";									//<部材小組用の標準Para>
		public	const string cstrBuildSleeve    = "BuildSleeve";									//<部材小組用の標準Para>
		public	const string cstrBuildRaiseBz   = "BuildRaiseBz";									//<部材小組用の標準Para>
		public	const string cstrBuildNetHook   = "BuildNetHook";									//<部材小組用の標準Para>
		public	const string cstrBuildStudBeam  = "BuildStudBeam";									//<部材小組用の標準Para>

		public	const string cstrSecondaryBand   = "SecondaryBand";									//<2次開発データ処理用の標準Para>
		public	const string cstrSecondaryCoreHoop    = "SecondaryCoreHoop";					//<2次開発データ処理用の標準Para>
		public	const string cstrSecondaryColumnSepa      = "SecondaryColumnSepa";				//<2次開発データ処理用の標準Para>
		public	const string cstrSecondaryColumnLockRebar  = "SecondaryColumnLockRebar";		    //<2次開発データ処理用の標準Para>
		public	const string cstrSecondaryRebar    = "SecondaryRebar";					        //<2次開発データ処理用の標準Para>
		public	const string cstrSecondaryKanzashi    = "SecondaryKanzashi";					//<2次開発データ処理用の標準Para>
		public	const string cstrSecondaryHighStage   = "SecondaryHighStage";					    //<2次開発データ処理用の標準Para>
		public	const string cstrSecondaryGirderSepa      = "SecondaryGirderSepa";				//<2次開発データ処理用の標準Para>
		public	const string cstrSecondaryGirderLockRebar  = "SecondaryGirderLockRebar";		    //<2次開発データ処理用の標準Para>

		public	const string cstrProcessCommon  = "ProcessCommon";									//<母屋加工用の標準Para>
		public	const string cstrProcessCutOff  = "ProcessCutOff";									//<母屋加工用の標準Para>
		public	const string cstrProcessDice    = "ProcessDice";									//<母屋加工用の標準Para>
		public	const string cstrProcessCore    = "ProcessCore";									//<母屋加工用の標準Para>
		public	const string cstrProcessKakou   = "ProcessKakou";									//<母屋加工用の標準Para>
		public	const string cstrProcessKumi    = "ProcessKumi";									//<母屋加工用の標準Para>
		public	const string cstrProcessBrs     = "ProcessBrs";										//<母屋加工用の標準Para>
		public	const string cstrProcessBrsKako = "ProcessBrsKako";									//<母屋加工用の標準Para>
		public	const string cstrProcessBrsKumi = "ProcessBrsKumi";									//<母屋加工用の標準Para>
		public	const string cstrProcessPurKako = "ProcessPurKako";									//<母屋加工用の標準Para>
		public	const string cstrInspectMake    = "InspectMake";									//<母屋加工用の標準Para>
		public	const string cstrProcessKumi_Detail = "ProcessKumi_Detail";						//<母屋加工用の標準Para>
		public	const string cstrProcessKumi_Column = "ProcessKumi_Column";						//<母屋加工用の標準Para>
		public	const string cstrProcessDbcKako     = "ProcessDbcKako";							//<部材加工用の標準Para>
		public	const string cstrProcessPurKako2    = "ProcessPurKako2";							//<部材加工用の標準Para>


		public	const string cstrProcessHK	  	  = "ProcessHK";									//<母屋加工用の標準Para>
		public	const string cstrProcessTK	  	  = "ProcessTK";									//<母屋加工用の標準Para>
		public	const string cstrProcessFlgBrs    = "ProcessFlgBrs";									//<母屋加工用の標準Para>
		public	const string cstrProcessColCut    = "ProcessColCut";									//<母屋加工用の標準Para>
		public	const string cstrProcessCore_Detail	    = "ProcessCore_Detail";				    //<母屋加工用の標準Para>
		public	const string cstrProcessCore_Column	    = "ProcessCore_Column";				    //<母屋加工用の標準Para>

		public	const string cstrDataExMaster = "DataExMaster";									//<3Dビュアデータ作成マスタ用のPara>
		public	const string cstrCADOut3D     = "CADOut3D";										//<3DCAD出力用のPara>

		/// <summary>
		/// Uses a hyphen where the matching file name also uses one, keeping the two spellings
		/// aligned.
		/// </summary>
		public	const string cstrMELTENEX_Build     = "MELTENEX-Build";										//<SKS生産用のパラレハ>
		}

	/// <summary>
	/// Settings for 3D CAD output names: a resource key plus two placeholders and a date format.
	/// </summary>
	public class CadConstants									//-<3DCAD出力用のPara>-
		{
		/// <summary>
		/// Read from the language resource once when the class is initialised, so it follows the
		/// language active at that moment.
		/// </summary>
		public	readonly static string cstrDxfFolderKey   = zR4Language.Res.Dxfフォルダー_ID7143;							//<フォーム表示の標記のためのキー>
		/// <summary>
		/// "#1" and "#2" are placeholders in a name template, in the same style the Conversions
		/// methods replace.
		/// </summary>
		public	const string ProjectNumber	   = "#1";											//<表記用置換え符号>
		public	const string cstrDataTime	   = "#2";											//<表記用置換え符号>
		/// <summary>
		/// Standard .NET date format: two-digit year, month and day, giving six digits with no
		/// separators.
		/// </summary>
		public	const string cstrDataTime_Style= "yyMMdd";										//<日付の西暦の文字列切り分け>
		}



	/// <summary>
	/// Name keys for the SKS production parameters, kept apart from Para.
	/// </summary>
	public class MELTENEX_Build								//-<SKS生産用のパラレハ>-
		{
		public	const string FillerInfo		= "FillerInfo";									//<固定サイズフィラー部材>（2023/05/10）
		public	const string PLT			= "PLT";										//<R筋拾いプレート>(2023/05/10）

		}
}      //# class : Constants
#endregion con 定数定義



	#region mtd 文字列関数
	//-<mtd文字列関数>-

	public static class Conversions
		{

#region mtd パラ置き代え文字列　置き換え関数

		//**********************************
	//	登録名：zLNPara.Conversions.Conv_Mark
	//	機能説明：符号"#1"、"#2"、"#3"を引数の文字列に置き換えて
	//			  マーク名文字列を完成する。
	//			  引数が2個、1個の呼び出し方もある。
	//	引    数：vstrParaMark : Paraマーク文字列
	//　		　：vstrItem1　	 : "#1"の置換え文字列
	//　		　：vstrItem2　	 : "#2"の置換え文字列
	//　		　：vstrItem3　	 : "#3"の置換え文字列
	//	戻り値　　：置換え後の文字列
	//	履歴　　　：(2012/05/25)新規
	public static string Conv_Mark(string vstrParaMark, string vstrItem1, string vstrItem2, string vstrItem3) 
		{
		// A null template gives an empty builder, so the method then returns an empty string
		// instead of throwing.
		System.Text.StringBuilder MakeStr = new System.Text.StringBuilder(vstrParaMark);
		
		//無条件
		MakeStr = MakeStr.Replace("#1", vstrItem1);
		// Each Replace changes every occurrence, in the order #1, #2, #3; if vstrItem1 contains
		// "#2" it is replaced again here. Example: "#1-#2" with "A","B","C" gives "A-B". A null
		// replacement removes the placeholder.
		MakeStr = MakeStr.Replace("#2", vstrItem2);
		MakeStr = MakeStr.Replace("#3", vstrItem3);
		return MakeStr.ToString(); 

		}


	//-<mtd文字列関数ー２個の引数使用>-
	public static string Conv_Mark(string vstrParaMark, string vstrItem1, string vstrItem2) 
		{
		// Same as the three-argument form but leaves any "#3" in the text untouched; "#1/#2/#3"
		// with "A","B" gives "A/B/#3".
		System.Text.StringBuilder MakeStr = new System.Text.StringBuilder(vstrParaMark);
		
		//無条件
		MakeStr = MakeStr.Replace("#1", vstrItem1);
		MakeStr = MakeStr.Replace("#2", vstrItem2);
		return MakeStr.ToString(); 
		}

	/// <summary>
	/// Only "#1" is replaced, so "#2" and "#3" stay as literal text in the result.
	/// </summary>
	public static string Conv_Mark(string vstrParaMark, string vstrItem1) 
		{
		System.Text.StringBuilder MakeStr = new System.Text.StringBuilder(vstrParaMark);
		
		//無条件
		MakeStr = MakeStr.Replace("#1", vstrItem1);
		return MakeStr.ToString(); 
		}

	public static string Conv_Mark_PatternOnly(string vstrPatName) 
		{
		// The template is zLNPara.Mark.PtMark and the pattern name takes the place of its "#1".
		return Conv_Mark(zLNPara.Mark.PtMark, vstrPatName);
		}

	/// <summary>
	/// Replaces "#1", "#2", … with the arguments in order; with no arguments the text is returned
	/// unchanged.
	/// </summary>
	public static string Conv_ReplaceText(string vstrKeyText, params string[] vstrRText)
	{
		for (int i = 0; i < vstrRText.Length; i++)
			{
			// The placeholder number is written in hexadecimal, so the 10th argument replaces "#A"
			// and the 15th "#F", not "#10" or "#15".
			var	key = "#" + (i +1).ToString("X1");
			// Each pass runs a regular expression over the result of the previous pass, so text
			// inserted earlier can be changed by a later key; a null input or replacement makes
			// Regex.Replace throw ArgumentNullException.
			vstrKeyText = Regex.Replace(vstrKeyText, key, vstrRText[i]);
			}
		return vstrKeyText;
	}





	/// <summary>
	/// Builds a file-name prefix from a template with five placeholders, "#1" to "#5", filled from
	/// the five string arguments in that order.
	/// </summary>
	public static string Conv_FilePrefix(string vstrPara_FilePrefix, 
										 string vstr_Prefix, 
										 string vstr_Form, 
										 string vstr_KNo, 
										 string vstr_Draft, 
										 string vstr_DraftNo)
	{
		// Only an empty string triggers the fallback to the form's default prefix; a null template
		// skips it and, as in Conv_Mark, produces an empty result.
		if (vstrPara_FilePrefix == "")
				{
				vstrPara_FilePrefix = zLNPara.Form.FilePrefix;
			}

		// Replacements run in order #1 to #5, so a value that itself contains a later placeholder
		// is replaced again. Example: "#1_#2" with Prefix "P" and Form "F" gives "P_F".
		System.Text.StringBuilder MakeStr	= new System.Text.StringBuilder(vstrPara_FilePrefix);
		MakeStr = MakeStr.Replace(	"#1"	, vstr_Prefix);
		MakeStr = MakeStr.Replace(	"#2"	, vstr_Form);
		MakeStr = MakeStr.Replace(	"#3"	, vstr_KNo);
		MakeStr = MakeStr.Replace(	"#4"	, vstr_Draft);
		MakeStr = MakeStr.Replace(	"#5"	, vstr_DraftNo);
		return MakeStr.ToString(); 
		}

	#endregion パラ置き代え文字列　置き換え関数


}      //# class : Conversions
	#endregion mtd 文字列関数

/// <summary>
/// Groups parameter types for sub-assembly work; only the scallop settings are defined here.
/// </summary>
public  class BuildMethods															//-<mtyp 許容限度での入力変数の型などの定義>-
	{
		/// <summary>
		/// Scallop settings for plain steel (Normal fields) and galvanised steel (Gal fields); the
		/// galvanised side also has a position from the material end and a tip-shape diameter.
		/// </summary>
		public class BuildScallop : Geometry.IDLCopy<BuildMethods.BuildScallop>
		{
			/// <summary>
			/// The field initialisers below already give Normal, ScSize, ScCRPlus, Gal,
			/// GalShape, GalScSize and GalScCRPlus these same values. The constructor sets them
			/// again, together with the diameters, radii and position, which have no initialiser.
			/// </summary>
			public BuildScallop()
			{
				// The diameters, radii and position are set only here (NormalDia 35, GalDia 40,
				// GalPos 20, GalShapeDia 35), so an instance made without this constructor path
				// would hold 0.0 for them.
				Normal			=  Enums.Build.ScallopNormal.Scallop;					//<通常:形状>
				NormalDia		=  35.0;												//<通常:径>
				NormalR			=   0.0;												//<通常:R>
				ScSize			=  Enums.Build.ScallopMaterial.OFF;						//<通常:材料寸法と付加寸法で作る>
				ScCRPlus		=   0.0;												//<通常:材料付加寸法RCとHの最大値となる>

				Gal			=  Enums.Build.ScallopGel.Scallop;						//<ガルバ:形状>
				GalDia		=  40.0;												//<ガルバ:径>
				GalPos			=  20.0;												//<ガルバ:材料端面からのスキャラップ中心線までの位置(先端が丸い場合除く)>
				GalR		=   0.0;												//<ガルバ:R>
				GalShape		=  Enums.Build.GalShape.CornerR;						//<ガルバ:節点先端形状指定：亜鉛メッキ>
				GalShapeDia		=  35.0;												//<ガルバ:節点先端形状指定の場合はスキャラップの径を指定し削り込む>
				GalScSize		=  Enums.Build.ScallopMaterial.OFF;						//<ガルバ:材料寸法と付加寸法で作る>
				GalScCRPlus		=   0.0;												//<ガルバ:材料付加寸法RとHの最大値となる>
			}

			#region インスタンス化
			/// <summary>
			/// Defaults are applied first, then all 13 fields are overwritten from vobjItem, so the
			/// copy matches the source exactly.
			/// </summary>
			public BuildScallop(ref BuildMethods.BuildScallop vobjItem) : this()
			{
				// this cannot be passed by ref, so the instance is put in a local that refers to
				// the same object.
				BuildMethods.BuildScallop objItem = this;

				vobjItem.Copy(ref objItem);
			}
			#endregion  インスタンス化

			/// <summary>
			/// Writes all 13 fields into robjItem; the ref is never reassigned, and a null target
			/// fails on the first assignment.
			/// </summary>
			public void Copy(ref BuildMethods.BuildScallop robjItem)
			{
				robjItem.Normal		   =  this.Normal;									//<通常:形状>
				robjItem.NormalDia     =  this.NormalDia;								//<通常:径>
				robjItem.NormalR	   =  this.NormalR;									//<通常:R>
				robjItem.ScSize		   =  this.ScSize;									//<通常:材料寸法と付加寸法で作る>
				robjItem.ScCRPlus      =  this.ScCRPlus;								//<通常:材料付加寸法RとHの最大値となる>

				robjItem.Gal	   =  this.Gal;									//<ガルバ:形状>
				robjItem.GalDia   =  this.GalDia;								//<ガルバ:径>
				robjItem.GalPos        =  this.GalPos;									//<ガルバ:材料端面からのスキャラップ中心線までの位置(先端が丸い場合除く)>
				robjItem.GalR     =  this.GalR;								//<ガルバ:R>
				robjItem.GalShape      =  this.GalShape;								//<ガルバ:節点先端形状指定：亜鉛メッキ>
				robjItem.GalShapeDia   =  this.GalShapeDia;								//<ガルバ:節点先端形状指定の場合はスキャラップの径を指定し削り込む>
				robjItem.GalScSize     =  this.GalScSize;								//<ガルバ:材料寸法と付加寸法で作る>
				robjItem.GalScCRPlus   =  this.GalScCRPlus;								//<ガルバ:材料付加寸法RとHの最大値となる>
			}

			//-<部材小組みSaParaのスキャラップ>-
			public Enums.Build.ScallopNormal Normal	 = Enums.Build.ScallopNormal.Scallop;		//<通常:形状>
			/// <summary>
			/// No initialiser; its default comes from the constructor, which sets it to 35.0.
			/// </summary>
			public double NormalDia;
			public double NormalR;
			public Enums.Build.ScallopMaterial ScSize  = Enums.Build.ScallopMaterial.OFF;		//<通常:材料寸法で作る:Normal.Materialの付加寸法となる>
			public double   ScCRPlus = 0.0;													//<通常:材料付加寸法RCとHの最大値となる>

			public Enums.Build.ScallopGel Gal	 = Enums.Build.ScallopGel.Scallop;		//<ガルバ:形状>
			/// <summary>
			/// The galvanised diameter, position and radius also take their defaults from the
			/// constructor only.
			/// </summary>
			public double   GalDia;
			public double   GalPos;														    //<ガルバ:材料端面からのスキャラップ中心線までの位置(先端が丸い場合除く)>
			public double   GalR;

			public Enums.Build.GalShape GalShape = Enums.Build.GalShape.CornerR;			    //<ガルバ:節点先端形状指定：亜鉛メッキ>
			/// <summary>
			/// Set to 35.0 by the constructor; per the field's own note, it is the scallop diameter
			/// used when a tip shape is specified.
			/// </summary>
			public double   GalShapeDia;												    //<ガルバ:節点先端形状指定の場合はスキャラップの径を指定し削り込む>

			public Enums.Build.ScallopMaterial GalScSize = Enums.Build.ScallopMaterial.OFF;	    //<ガルバ:材料寸法と付加寸法で作る>
			public double   GalScCRPlus = 0.0;										        //<ガルバ:材料付加寸法RとHの最大値となる>
		}





}      //# class : BuildMethods
}      //# partial class zLNPara
}
