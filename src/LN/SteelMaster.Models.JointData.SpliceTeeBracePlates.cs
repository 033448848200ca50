/*
 * Holds the joint master's settings for splice-tee joints, brace gusset and through plates,
 * washer-style brace ends, and strut and suppressor gussets, as plain data classes of bolts, plate
 * thicknesses, sizes and enum kinds. Each joint type groups its parts under an All container whose
 * constructor creates every part, so a new All has no null part fields. Copying follows one
 * pattern: a copy constructor first runs this() for defaults, then asks the source to Copy itself
 * into the new object. Copy assigns value fields directly and replaces reference parts such as
 * Bolt, SPL and the nested WEB or FLG objects with fresh instances made by their own copy
 * constructors.
 */
namespace LN
{
	public partial class SteelMaster
	{
		#region 継手マスタ
		#region ========  継手マスタ  ========
		public partial class Models
		{
			public partial class JointData
			{
				#region 【添板・鉄骨 & 通しプレート】
				public partial class SidePlate2
				{
					/// <summary>フランジ用ボルトの構成</summary>
					public partial class SEC : Geometry.IDLCopy<SEC>
					{
						/// <summary>
						/// Gives a default SEC a new Bolt and InsideBolt OFF, so a freshly built
						/// SEC does not start with a null Bolt.
						/// </summary>
						public SEC()
						{
							this.Bolt = new Models.JointData.Bolt();
							this.InsideBolt = Enums.CommonEnums.OnOff.OFF;
						}
						/// <summary>
						/// Copy constructor: this() sets defaults first, and then the source
						/// overwrites them with its own values by calling Copy with the new object
						/// as the target.
						/// </summary>
						public SEC(ref SEC vobjItem) : this()
						{
							// this is put into a local first because C# does not allow passing
							// this of a class by ref; the local points at the same object, so Copy
							// fills this instance.
							SEC objTmp = this;
							vobjItem.Copy(ref objTmp);
						}
						/// <summary>
						/// Writes this object's values into robjItem, the target, rather than
						/// reading from it. The target gets its own new Bolt built from this one,
						/// so later replacing the Bolt reference on either side leaves the other
						/// unchanged.
						/// </summary>
						public void Copy(ref SEC robjItem)
						{
							robjItem.Bolt = new Models.JointData.Bolt(ref this.Bolt);
							robjItem.InsideBolt = this.InsideBolt;
						}
					}
				}
				#endregion

				#region 【添板】
				/// <summary>
				/// Serves only as a holder for the splice-plate part classes; its constructor does
				/// nothing.
				/// </summary>
				public class SpliceTee
				{
					public SpliceTee()
					{;}

					/// <summary>
					/// Bundles the flange (F), web (W) and bolt-set (S) settings of a splice-tee
					/// joint; the constructor creates all three parts.
					/// </summary>
					public class All : Geometry.IDLCopy<All>
					{
						public JointData.SpliceTee.FLG F;
						public JointData.SpliceTee.WEB W;
						public JointData.SpliceTee.SEC S;

						public All()
						{
							this.F = new JointData.SpliceTee.FLG();
							this.W = new JointData.SpliceTee.WEB();
							this.S = new JointData.SpliceTee.SEC();
						}
						/// <summary>
						/// Same copy-constructor pattern: defaults from this(), then the source
						/// writes F, W and S into this instance.
						/// </summary>
						public All(ref All vobjItem) : this()
						{
							All objTmp = this;
							vobjItem.Copy(ref objTmp);
						}
						public void Copy(ref All robjItem)
						{
							// Each part is rebuilt through its copy constructor instead of
							// assigning the reference, so the target and the source do not share
							// F, W or S objects afterwards.
							robjItem.F = new JointData.SpliceTee.FLG(ref this.F);
							robjItem.W = new JointData.SpliceTee.WEB(ref this.W);
							robjItem.S = new JointData.SpliceTee.SEC(ref this.S);
						}
					}

					/// <summary>ウェブ用の継手の構成</summary>
					public class WEB : JointData.ComWEB, Geometry.IDLCopy<WEB>
					{
						/// <summary>添板とウエブの開き寸法 (11/17 v8.0で機能追加、参照コード型)</summary>
						public double FirstBolt = 0;
						/// <summary>添板と柱/梁/トラスウエブとの隙間 (3/22 v7.0にて参照コード型)</summary>
						public double Gap_CT = 0;
						/// <summary>継手鉄骨側に内ボルトが付くか? (2012以降拡張版で追加分)</summary>
						public Enums.CommonEnums.OnOff InsideBolt = Enums.CommonEnums.OnOff.OFF;
						/// <summary>ブレース取合い継手で使用するボルトの本数(基本ボルトの t 値毎)
						/// (v8.0以降で有効となる。v7.0まではデフォルトの255を参照する処理にて対応する)
						/// <para>(v8.0以降で有効となる)</para></summary>
						public byte KBolt = 0xFF;

						public WEB()
						{;}
						/// <summary>
						/// The by-value copy constructor does the work; the ref overload below
						/// chains to it, so both run this() and then the source's Copy.
						/// </summary>
						public WEB(WEB vobjItem) : this()
						{
							WEB objTmp = this;
							vobjItem.Copy(ref objTmp);
						}
						public WEB(ref WEB vobjItem) : this(vobjItem)
						{;}
						/// <summary>
						/// Hides rather than overrides ComWEB.Copy. Base fields are copied first
						/// through a ComWEB-typed local, which is needed because a ref argument
						/// must match the parameter type exactly; then the four fields of this
						/// class follow. A call made through a ComWEB-typed reference reaches only
						/// the base copy.
						/// </summary>
						public new void Copy(ref WEB robjItem)
						{
							JointData.ComWEB objTmp2 = robjItem;
							base.Copy(ref objTmp2);

							robjItem.FirstBolt = this.FirstBolt;
							robjItem.Gap_CT = this.Gap_CT;
							robjItem.InsideBolt = this.InsideBolt;
							// KBolt is copied as stored, so the 255 default passes through
							// unchanged.
							robjItem.KBolt = this.KBolt;
						}
					}

					/// <summary>フランジ用ボルトの構成</summary>
					public class FLG : Geometry.IDLCopy<FLG>
					{
						/// <summary>
						/// Created at declaration, so a new FLG always has a Bolt without any
						/// constructor work.
						/// </summary>
						public Models.JointData.Bolt Bolt = new Models.JointData.Bolt();
						/// <summary>端部のみとなる梁端継手で、梁端部の1列のみボルトを配置する場合
						/// に使用するボルト本数指定。（通常のKBoltの数値は2となる)
						/// <para>(v8.0以降で有効となる)</para></summary>
						public byte KBolt = 0xFF;

						public FLG()
						{;}
						public FLG(ref FLG vobjItem) : this()
						{
							FLG objTmp = this;
							vobjItem.Copy(ref objTmp);
						}
						/// <summary>
						/// Copies the bolt as a new Bolt object and KBolt as a plain value,
						/// including its 255 default.
						/// </summary>
						public void Copy(ref FLG robjItem)
						{
							robjItem.Bolt = new Models.JointData.Bolt(ref this.Bolt);

							robjItem.KBolt = this.KBolt;
						}
					}

					/// <summary>フランジ用ボルトの構成</summary>
					public class SEC : Geometry.IDLCopy<SEC>
					{
						/// <summary>
						/// Unlike SidePlate2.SEC, this bolt set holds only a Bolt, with no
						/// InsideBolt switch.
						/// </summary>
						public Models.JointData.Bolt Bolt = new Models.JointData.Bolt();

						public SEC()
						{;}
						public SEC(ref SEC vobjItem) : this()
						{
							SEC objTmp = this;
							vobjItem.Copy(ref objTmp);
						}
						public void Copy(ref SEC robjItem)
						{
							robjItem.Bolt = new Models.JointData.Bolt(ref this.Bolt);
						}
					}
				}
				#endregion

				#region 【ブレース取り合い継手】
				#region ========  ブレース取り合い継手  ========
				#region ア.【使用箇所】
				/// <summary>
				/// Serves only as a holder for the brace gusset-sheet classes; its constructor does
				/// nothing.
				/// </summary>
				public class BraceSheet
				{
					public BraceSheet()
					{;}

					/// <summary>フィラーフランジ行数 継手タイプ拡張2009.1</summary>
					public class Com : Geometry.IDLCopy<Com>
					{
						//フィラー材
						/// <summary>フィラー生成用 PL標準値せっと番号</summary>
						public int PLStd = 0;
						/// <summary>板厚</summary>
						public double PLThick = 0;
						//フィラー角度指定
						/// <summary>2007.1フィラーフランジ角度指定モード</summary>
						public Enums.Joint.Brace.InputMode InputMode = Enums.Joint.Brace.InputMode.V;
						/// <summary>2007.1ブレース取見合い継手用フィラー角度指定(値の種類)</summary>
						public Enums.Joint.Brace.InputModeKind_Ang InputModeKind_Ang = Enums.Joint.Brace.InputModeKind_Ang.Bolt;
						/// <summary>2007.1ブレース取見合い継手用フィラー角度指定(値の具体的な数値)</summary>
						public double InputModeValue_Ang = 0;

						/// <summary>
						/// Leaves the declared defaults: filler standard 0, thickness 0, InputMode
						/// V, angle kind Bolt and angle value 0.
						/// </summary>
						public Com()
						{;}
						public Com(ref Com vobjItem) : this()
						{
							Com objTmp = this;
							vobjItem.Copy(ref objTmp);
						}
						/// <summary>
						/// Forwards to the ref overload. Because vobjItem is a by-value parameter
						/// here, the ref passed on refers to this local copy of the reference, and
						/// the caller's variable cannot be reassigned through it.
						/// </summary>
						public Com(Com vobjItem) : this(ref vobjItem)
						{;}
						/// <summary>
						/// Copies all five filler settings; each is an int, double or enum value,
						/// so no object is shared with the target.
						/// </summary>
						public void Copy(ref Com robjItem)
						{
							//フィラー材
							robjItem.PLStd = this.PLStd;
							robjItem.PLThick = this.PLThick;
							//フィラー角度指定
							robjItem.InputMode = this.InputMode;
							robjItem.InputModeKind_Ang = this.InputModeKind_Ang;
							robjItem.InputModeValue_Ang = this.InputModeValue_Ang;
						}
					}

					/// <summary>フィラー行数 継手タイプ拡張2009.1</summary>
					public class All : Geometry.IDLCopy<All>
					{
						/// <summary>
						/// The only part of this joint type; the constructor below creates it.
						/// </summary>
						public Models.JointData.BraceSheet.WEB W;

						public All()
						{
							this.W = new Models.JointData.BraceSheet.WEB();
						}
						public All(ref All vobjItem) : this()
						{
							All objTmp = this;
							vobjItem.Copy(ref objTmp);
						}
						public void Copy(ref All robjItem)
						{
							// Replaces the target's W with a copy built from this W, including its
							// inherited filler settings.
							robjItem.W = new Models.JointData.BraceSheet.WEB(ref this.W);
						}
					}

					/// <summary>フィラー行数(ウェブ側) 継手タイプ拡張2009.1</summary>
					public class WEB : Models.JointData.BraceSheet.Com, Geometry.IDLCopy<WEB>
					{
						/// <summary>PL幅</summary>
						public Models.JointData.Bolt Bolt = new Models.JointData.Bolt();
						/// <summary>ブレース取合い継手で使用するボルトの本数(基本ボルトの t 値毎)
						///<para>2015年7月以降拡張対応(※後付けの為、互換性の無いデータを取得した時
						///　はデフォルトの「255」となって表示される)</para></summary>
						public byte KBolt = 0xFF;

						/// <summary>
						/// Field initializers run before this body, so the Bolt assigned here
						/// replaces the one from the declaration and is the one kept.
						/// </summary>
						public WEB()
						{
							this.Bolt = new Models.JointData.Bolt();
						}
						public WEB(ref WEB vobjItem) : this()
						{
							WEB objTmp = this;
							vobjItem.Copy(ref objTmp);
						}
						/// <summary>
						/// Runs Com.Copy first through a Com-typed local so the target receives the
						/// filler settings, then sets a new Bolt and KBolt. Com.Copy takes ref Com
						/// and this method takes ref WEB, so the two are overloads and neither
						/// hides the other.
						/// </summary>
						public void Copy(ref WEB robjItem)
						{
							Models.JointData.BraceSheet.Com objTmp = robjItem;
							base.Copy(ref objTmp);

							robjItem.Bolt = new Models.JointData.Bolt(ref this.Bolt);
							robjItem.KBolt = this.KBolt;
						}
					}
				}
				#endregion

				#region イ.【作図前計算未実施登録型】
				/// <summary>
				/// Serves only as a holder for the pre-calculation registration classes; its
				/// constructor does nothing.
				/// </summary>
				public class BraceMaker
				{
					public BraceMaker()
					{;}

					/// <summary>作図前計算未実施登録型 継手タイプ拡張2009.1</summary>
					public class All : Geometry.IDLCopy<All>
					{
						public Models.JointData.BraceMaker.WEB W;

						public All()
						{
							// Creates the single WEB part, so W is never null on a new All.
							this.W = new Models.JointData.BraceMaker.WEB();
						}
						public All(ref All vobjItem) : this()
						{
							All objTmp = this;
							vobjItem.Copy(ref objTmp);
						}
						public void Copy(ref All robjItem)
						{
							robjItem.W = new Models.JointData.BraceMaker.WEB(ref this.W);
						}
					}
					/// <summary>作図前計算未実施登録型 継手タイプ拡張2009.1(2017.10.27数品で master Type名修正)</summary>
					public class WEB : Geometry.IDLCopy<WEB>
					{
						/// <summary>2007.1ブレース取見合い継手用通しプレート作図前形状区分</summary>
						public Enums.Joint.Brace.RType RType = Enums.Joint.Brace.RType.User;

						/// <summary>(RType=Stand*** 用) PL 標準値登録の番号</summary>
						public int ID_Std = 0;

						/// <summary>ユーザー指定の迷った場合の板厚</summary>
						public double PLThick = 0;

						public Models.JointData.Bolt Bolt = new Models.JointData.Bolt();

						/// <summary>ユーザー指定の迷った場合の通しPL形状A</summary>
						public double SizeA = 0;
						/// <summary>ユーザー指定の迷った場合の通しPL形状B</summary>
						public double SizeB = 0;
						/// <summary>ユーザー指定の迷った場合の通しPL形状C</summary>
						public double SizeC = 0;
						/// <summary>ユーザー指定の迷った場合の通しPL形状D</summary>
						public double SizeD = 0;
						/// <summary>ユーザー指定の迷った場合の通しPL形状E</summary>
						public double SizeE = 0;
						/// <summary>ユーザー指定の迷った場合の通しPL形状R</summary>
						public double SizeR = 0;
						/// <summary>ユーザー指定の迷った場合の 表示用幅</summary>
						public double DrawWidth = 0;
						/// <summary>ユーザー指定の迷った場合の 表示用高さ</summary>
						public double DrawHeight = 0;


						/// <summary>
						/// Keeps the declared defaults: RType User, standard ID 0, and every size
						/// 0.
						/// </summary>
						public WEB()
						{;}
						public WEB(ref WEB vobjItem) : this()
						{
							WEB objTmp = this;
							vobjItem.Copy(ref objTmp);
						}
						/// <summary>
						/// Copies the shape kind, standard ID, thickness, the six SizeA to SizeR
						/// dimensions and the two draw sizes as values, and gives the target a new
						/// Bolt.
						/// </summary>
						public void Copy(ref WEB robjItem)
						{
							robjItem.RType = this.RType;
							robjItem.ID_Std = this.ID_Std;
							robjItem.PLThick = this.PLThick;
							robjItem.Bolt = new Models.JointData.Bolt(ref this.Bolt);
							robjItem.SizeA = this.SizeA;
							robjItem.SizeB = this.SizeB;
							robjItem.SizeC = this.SizeC;
							robjItem.SizeD = this.SizeD;
							robjItem.SizeE = this.SizeE;
							robjItem.SizeR = this.SizeR;
							robjItem.DrawWidth = this.DrawWidth;
							robjItem.DrawHeight = this.DrawHeight;
						}
					}
				}
				#endregion

				#region ウ.【添板&フランジ先付け & ウェブ通しプレート】
				#region ========  添板&フランジ先付け & ウェブ通しプレート  ========
				#region S T O P   Z O N E.1  ('03.7以降使用して良い区画(SUS通柱対応))
				/// <summary>
				/// Serves only as a holder for the splice and through-plate classes of this
				/// section; its constructor does nothing.
				/// </summary>
				public class BraceSplSheet
				{
					public BraceSplSheet()
					{;}

					/// <summary>フィラー行数 継手タイプ拡張2009.1(追加・削除は禁止です)</summary>
					public class All : Geometry.IDLCopy<All>
					{
						/// <summary>
						/// Reuses BraceSheet.Com for the filler settings, so changing Com's fields
						/// affects this joint type as well as BraceSheet and BraceCrossPlt.
						/// </summary>
						public Models.JointData.BraceSheet.Com S;
						public Models.JointData.BraceSplSheet.FLG F;
						public Models.JointData.BraceSplSheet.WEB W;

						/// <summary>
						/// All three parts are created here, so a new All has S, F and W ready
						/// before any Copy.
						/// </summary>
						public All()
						{
							this.S = new Models.JointData.BraceSheet.Com();
							this.F = new Models.JointData.BraceSplSheet.FLG();
							this.W = new Models.JointData.BraceSplSheet.WEB();
						}
						public All(ref All vobjItem) : this()
						{
							All objTmp = this;
							vobjItem.Copy(ref objTmp);
						}
						public void Copy(ref All robjItem)
						{
							//全体編集
							robjItem.S = new Models.JointData.BraceSheet.Com(ref this.S);
							// As with S, F and W are replaced by fresh copies rather than shared
							// with the source.
							robjItem.F = new Models.JointData.BraceSplSheet.FLG(ref this.F);
							robjItem.W = new Models.JointData.BraceSplSheet.WEB(ref this.W);
						}
					}

					/// <summary>初期素材基本情報のフランジ側の個別情報</summary>
					public class FLG : Geometry.IDLCopy<FLG>
					{
						// 文字列,数値 型 (【制御用】初期素材基本情報  フランジ)
						public Enums.CommonEnums.OnOff FFLGPlatePL_Exist = Enums.CommonEnums.OnOff.OFF;
						/// <summary>PL-個別 1本の板厚 ！継手タイプ拡張対応！ 継手タイプにより通しPL又は添板を自動判別する。</summary>
						public int FFLGPlatePL_Std = 0;
						/// <summary>
						/// Holds the plate thickness that goes with FFLGPlatePL_Std; it is copied
						/// along with the other FFLGPlatePL values.
						/// </summary>
						public double FFLGPlatePL_PLThick = 0;
						/// <summary>通しPL・添え板の形状その他区分等 ！継手タイプ拡張対応！</summary>
						public Enums.Joint.Brace.B2GsFLGPlate FFLGPlatePL_Kind = Enums.Joint.Brace.B2GsFLGPlate.Dist;
						/// <summary>2007.1通しPL・添え板の形状その他詳細となる加速入力した長さ ！継手タイプ拡張対応！</summary>
						public double FFLGPlatePL_Length = 0;
						/// <summary>フランジの添板構成</summary>
						public Models.JointData.SplicePlate.FlangePlate SPL = new Models.JointData.SplicePlate.FlangePlate();

						/// <summary>
						/// Replaces the SPL created by the field initializer with another new
						/// FlangePlate; the result is the same default plate.
						/// </summary>
						public FLG()
						{
							this.SPL = new Models.JointData.SplicePlate.FlangePlate();
						}
						public FLG(ref FLG vobjItem) : this()
						{
							FLG objTmp = this;
							vobjItem.Copy(ref objTmp);
						}
						/// <summary>
						/// Copies the five FFLGPlatePL values directly and rebuilds SPL from this
						/// SPL through the FlangePlate copy constructor.
						/// </summary>
						public void Copy(ref FLG robjItem)
						{
							robjItem.FFLGPlatePL_Exist = this.FFLGPlatePL_Exist;
							robjItem.FFLGPlatePL_Std = this.FFLGPlatePL_Std;
							robjItem.FFLGPlatePL_PLThick = this.FFLGPlatePL_PLThick;
							robjItem.FFLGPlatePL_Kind = this.FFLGPlatePL_Kind;
							robjItem.FFLGPlatePL_Length = this.FFLGPlatePL_Length;
							robjItem.SPL = new Models.JointData.SplicePlate.FlangePlate(ref this.SPL);
						}
					}

					/// <summary>初期素材基本情報の梁ウェブ側の個別情報(Ver5.1迄使用 ～B2G_ANG_FLG.frm～)</summary>
					public class WEB : Geometry.IDLCopy<WEB>
					{
						/// <summary>パネル点隙間</summary>
						public double Gap_SheetMat = 0;
						/// <summary>継手の標準ID番号(リブ)</summary>
						public int ID_Parts_Stiffner = 0;
						/// <summary>
						/// Holds the web splice-plate layout. Copy does not share it with the
						/// source; it replaces it with a new instance.
						/// </summary>
						public Models.JointData.SplicePlate.WEB SPL = new Models.JointData.SplicePlate.WEB();

						public WEB()
						{
							//配列
							this.SPL = new Models.JointData.SplicePlate.WEB();
						}
						public WEB(ref WEB vobjItem) : this()
						{
							WEB objTmp = this;
							vobjItem.Copy(ref objTmp);
						}
						public void Copy(ref WEB robjItem)
						{
							//Ver5.1あたりから全て独立 Ver5.1迄 「Ｂ２G_ANG_FLG.frm」
							robjItem.Gap_SheetMat = this.Gap_SheetMat;
							robjItem.ID_Parts_Stiffner = this.ID_Parts_Stiffner;
							// SPL here is this.SPL, so the target's web plate is built from the
							// source's own plate.
							robjItem.SPL = new Models.JointData.SplicePlate.WEB(ref SPL);
						}
					}
				}
				#endregion
				#endregion
				#endregion

				#region エ.【ブレース二丁タテ位置取り合いウェブプレート(短いタイプ)】
				#region ========  ブレース二丁タテ位置取り合いウェブプレート(短いタイプ)  ========
				#region S T O P   Z O N E.2  ('03.7以降使用して良い区画(SUS通柱対応))
				/// <summary>
				/// Serves only as a holder for the short cross-plate classes; its constructor does
				/// nothing.
				/// </summary>
				public class BraceCrossPlt
				{
					public BraceCrossPlt()
					{;}

					/// <summary>ブレース二丁タテ位置取り合いウェブプレート(短いタイプ) 継手タイプ拡張2005.06</summary>
					public class All : Geometry.IDLCopy<All>
					{
						public Models.JointData.BraceSheet.Com S;
						public Models.JointData.BraceCrossPlt.FLG F;
						public Models.JointData.BraceCrossPlt.WEB W;

						public All()
						{
							// Uses the same part classes as BraceSplSheet for S, while F and W are
							// this type's own FLG and WEB.
							this.S = new Models.JointData.BraceSheet.Com();
							this.F = new Models.JointData.BraceCrossPlt.FLG();
							this.W = new Models.JointData.BraceCrossPlt.WEB();
						}
						public All(ref All vobjItem) : this()
						{
							All objTmp = this;
							vobjItem.Copy(ref objTmp);
						}
						public void Copy(ref All robjItem)
						{
							//全体編集
							robjItem.S = new Models.JointData.BraceSheet.Com(ref this.S);
							robjItem.F = new Models.JointData.BraceCrossPlt.FLG(ref this.F);
							robjItem.W = new Models.JointData.BraceCrossPlt.WEB(ref this.W);
						}
					}

					/// <summary>初期素材基本情報のフランジ側の個別情報(ブレース二丁タテ・フランジ先付け)</summary>
					public class FLG : Geometry.IDLCopy<FLG>
					{
						/// <summary>板端間隔 DEF_CompFLG_EdgeSpan</summary>
						public double EdgeSpan_Sheet = 0;
						/// <summary>フランジの添板構成</summary>
						public Models.JointData.SplicePlate.FlangePlate SPL = new Models.JointData.SplicePlate.FlangePlate();

						public FLG()
						{
							this.SPL = new Models.JointData.SplicePlate.FlangePlate();
						}
						public FLG(ref FLG vobjItem) : this()
						{
							FLG objTmp = this;
							vobjItem.Copy(ref objTmp);
						}
						public void Copy(ref FLG robjItem)
						{
							// EdgeSpan_Sheet is a plain value; only SPL needs a new object.
							robjItem.EdgeSpan_Sheet = this.EdgeSpan_Sheet;
							robjItem.SPL = new Models.JointData.SplicePlate.FlangePlate(ref this.SPL);
						}
					}

					/// <summary>初期素材基本情報の梁ウェブ側の個別情報(ブレース二丁タテ)</summary>
					public class WEB : Geometry.IDLCopy<WEB>
					{
						/// <summary>パネル点隙間</summary>
						public double Gap_SheetMat = 0;
						/// <summary>継手の標準ID番号(リブ)</summary>
						public int ID_Parts_Stiffner = 0;

						/// <summary>
						/// The PlatePL values repeat the FFLGPlatePL set of BraceSplSheet.FLG
						/// without the on/off flag. They add a side shape with X, Y and R values.
						/// </summary>
						public int PlatePL_Std = 0;
						public double PlatePL_PLThick = 0;
						public Enums.Joint.Brace.B2GsFLGPlate PlatePL_Kind = Enums.Joint.Brace.B2GsFLGPlate.Dist;
						public double PlatePL_Length = 0;

						/// <summary>
						/// The side shape starts at None, and X, Y and R start at 0.
						/// </summary>
						public Enums.CommonEnums.HagoSideShape PlatePL_Shape = Enums.CommonEnums.HagoSideShape.None;
						public double PlatePL_ShapeX = 0;
						public double PlatePL_ShapeY = 0;
						public double PlatePL_ShapeR = 0;

						/// <summary>板端間隔 端点間隔 DEF_CompWEB_EdgeSpan</summary>
						public double EdgeSpan_Sheet = 0;
						public Models.JointData.SplicePlate.WEB SPL = new Models.JointData.SplicePlate.WEB();

						public WEB()
						{
							//型宣言
							this.SPL = new Models.JointData.SplicePlate.WEB();
						}
						public WEB(ref WEB vobjItem) : this()
						{
							WEB objTmp = this;
							vobjItem.Copy(ref objTmp);
						}
						/// <summary>
						/// Copies the eleven value fields one by one and then rebuilds SPL, so a
						/// field added to this class must also be added here to survive a copy.
						/// </summary>
						public void Copy(ref WEB robjItem)
						{
							//Ver5.1あたりから全て独立 Ver5.1迄 「Ｂ２G_ANG_FLG.frm」
							robjItem.Gap_SheetMat = this.Gap_SheetMat;
							robjItem.ID_Parts_Stiffner = this.ID_Parts_Stiffner;
							robjItem.PlatePL_Std = this.PlatePL_Std;
							robjItem.PlatePL_PLThick = this.PlatePL_PLThick;
							robjItem.PlatePL_Kind = this.PlatePL_Kind;
							robjItem.PlatePL_Length = this.PlatePL_Length;
							robjItem.PlatePL_Shape = this.PlatePL_Shape;
							robjItem.PlatePL_ShapeX = this.PlatePL_ShapeX;
							robjItem.PlatePL_ShapeY = this.PlatePL_ShapeY;
							robjItem.PlatePL_ShapeR = this.PlatePL_ShapeR;
							robjItem.EdgeSpan_Sheet = this.EdgeSpan_Sheet;
							robjItem.SPL = new Models.JointData.SplicePlate.WEB(ref this.SPL);
						}
					}
				}
				#endregion
				#endregion
				#endregion

				#region オ.【ブレース別に鉄骨梁通し式側を入れ替化(数品より冗長化開始宣言)】
				#region ========  ブレース別に鉄骨梁通し式側を入れ替化(数品より冗長化開始宣言)  ========
				#region S T O P   Z O N E.3  ('03.7以降使用して良い区画(SUS通柱対応))
				/// <summary>
				/// Serves only as a holder for the brace-end classes with a sheet or washer
				/// variant; its constructor does nothing.
				/// </summary>
				public class BraceKm
				{
					public BraceKm()
					{;}

					/// <summary>ブレース別に鉄骨梁通し式側を入れ替化(数品より冗長化開始宣言) 継手タイプ拡張2005.06</summary>
					public class All : Geometry.IDLCopy<All>
					{
						/// <summary>鉄骨側ブレース通しプレート区分</summary>
						/// <remarks>0：ウェブのシート材、2：ワッシャー段差形状、3：座金ワッシャー
						///　※1 は廃止となったので2へ変更となります</remarks>
						public Enums.Joint.Brace.KmType KmType = Enums.Joint.Brace.KmType.Sheet;
						/// <summary>通しPLの標準ID番号</summary>
						public int PLStd;
						/// <summary>通しPLの板厚</summary>
						public double PLThick;
						/// <summary>
						/// Both the Sheet and the Washer part are created, kept and copied whatever
						/// KmType holds.
						/// </summary>
						public Models.JointData.BraceKm.Sheet Sheet;
						/// <summary>ワッシャー形状の場合の初期値</summary>
						public Models.JointData.BraceKm.Washer Washer;
						/// <summary>ブレース別を対象とした、梁ウェブとの突合わせ間隔</summary>
						public double KmGap = System.Double.MaxValue;

						/// <summary>
						/// PLStd and PLThick have no initializer, so they start at the language
						/// default 0. KmGap starts at double.MaxValue rather than 0.
						/// </summary>
						public All()
						{
							this.Sheet = new Models.JointData.BraceKm.Sheet();
							this.Washer = new Models.JointData.BraceKm.Washer();
						}
						public All(ref All vobjItem) : this()
						{
							All objTmp = this;
							vobjItem.Copy(ref objTmp);
						}
						public void Copy(ref All robjItem)
						{
							// KmGap, including a double.MaxValue left from the default, is copied
							// as is.
							robjItem.KmType = this.KmType;
							robjItem.PLStd = this.PLStd;
							robjItem.PLThick = this.PLThick;
							robjItem.Sheet = new Models.JointData.BraceKm.Sheet(ref this.Sheet);
							robjItem.Washer = new Models.JointData.BraceKm.Washer(ref this.Washer);
							robjItem.KmGap = this.KmGap;
						}
					}

					/// <summary>ブレース別に鉄骨梁通し式側を入れ替化(型 / シート材)</summary>
					public class Sheet : Geometry.IDLCopy<Sheet>
					{
						/// <summary>梁ウェブ側 KMWeld結果</summary>
						public Enums.Joint.Brace.KmShape KmShape = Enums.Joint.Brace.KmShape.Bolt;
						/// <summary>KMWeld指定時の必要溶接長</summary>
						public double WeldLength;
						/// <summary>ブレース別からの梁とゲージ長</summary>
						public Models.JointData.Bolt Bolt;

						/// <summary>
						/// Bolt has no initializer here, so this assignment is what keeps a new
						/// Sheet from holding a null Bolt.
						/// </summary>
						public Sheet()
						{
							//型
							this.Bolt = new Models.JointData.Bolt();
						}
						public Sheet(ref Sheet vobjItem) : this()
						{
							Sheet objTmp = this;
							vobjItem.Copy(ref objTmp);
						}
						/// <summary>
						/// WeldLength has no initializer and starts at 0; it is copied with
						/// KmShape, and the Bolt is rebuilt.
						/// </summary>
						public void Copy(ref Sheet robjItem)
						{
							robjItem.KmShape = this.KmShape;
							robjItem.WeldLength = this.WeldLength;
							robjItem.Bolt = new Models.JointData.Bolt(ref this.Bolt);
						}
					}

					/// <summary>ブレース別に鉄骨梁通し式側を入れ替化(型 / ワッシャ形状)</summary>
					public class Washer : Geometry.IDLCopy<Washer>
					{
						/// <summary>ワッシャーの形の区分</summary>
						public Enums.Joint.Brace.WasherShape Type = Enums.Joint.Brace.WasherShape.Rect;
						/// <summary>高さ</summary>
						public double PLHeight = 0;
						/// <summary>長さ</summary>
						public double PLLength = 0;
						/// <summary>定型オフセット指定の落としから隅切りの大きさ</summary>
						public double InRad = 0;

						/// <summary>
						/// Defaults are a Rect washer with height, length and corner radius all 0.
						/// </summary>
						public Washer()
						{;}
						public Washer(ref Washer vobjItem) : this()
						{
							Washer objTmp = this;
							vobjItem.Copy(ref objTmp);
						}
						/// <summary>
						/// All four washer values are plain values, so no object is shared with the
						/// target.
						/// </summary>
						public void Copy(ref Washer robjItem)
						{
							robjItem.Type = this.Type;
							robjItem.PLHeight = this.PLHeight;
							robjItem.PLLength = this.PLLength;
							robjItem.InRad = this.InRad;
						}
					}
				}
				#endregion
				#endregion
				#endregion

				#region カ.【ビーム接合部へ出さんように】
				#region ========  ビーム接合部へ出さんように  ========
				/// <summary>
				/// Serves only as a holder for this plate type's classes; its constructor does
				/// nothing.
				/// </summary>
				public class SBPlate
				{
					public SBPlate()
					{;}

					/// <summary>ビーム接合部へ出さんように 継手タイプ拡張2005.06</summary>
					public class All : Geometry.IDLCopy<All>
					{
						public Models.JointData.SBPlate.WEB W;

						public All()
						{
							// Creates the single WEB part, so W is never null on a new All.
							W = new Models.JointData.SBPlate.WEB();
						}
						public All(ref All vobjItem) : this()
						{
							All objTmp = this;
							vobjItem.Copy(ref objTmp);
						}
						public void Copy(ref All robjItem)
						{
							robjItem.W = new Models.JointData.SBPlate.WEB(ref this.W);
						}
					}

					/// <summary>ビーム接合部へ出さんように(梁ウェブ側)</summary>
					public class WEB : Geometry.IDLCopy<WEB>
					{
						/// <summary>ビーム接合部へ出さんように 標準番号</summary>
						public int ID_Std = 0;
						/// <summary>ビーム接合部へ出さんように PL厚さ</summary>
						public double PLThick = 0;
						/// <summary>ビーム接合部へ出さんように 無効な領域</summary>
						public double Edge = 0;

						public WEB()
						{;}
						public WEB(ref WEB vobjItem)  : this()
						{
							WEB objTmp = this;
							vobjItem.Copy(ref objTmp);
						}
						/// <summary>
						/// Copies the three value fields: standard ID, thickness and Edge.
						/// </summary>
						public void Copy(ref WEB robjItem)
						{
							robjItem.ID_Std = this.ID_Std;
							robjItem.PLThick = this.PLThick;
							robjItem.Edge = this.Edge;
						}
					}
				}
				#endregion
				#endregion

				#region キ.【継手タイプ拡張2005.07 サポートのリブ的に溶接して取り付けるタイプ】
				#region 継手タイプ拡張2005.06 サポートのリブ的に溶接して取り付けるタイプ
				/// <summary>ストラットガセット
				/// </summary>
				public class StrutGusset
				{
					/// <summary>
					/// Serves only as a holder for the strut gusset classes; its constructor does
					/// nothing.
					/// </summary>
					public StrutGusset()
					{;}

					/// <summary>サポートのリブ的に溶接して取り付けるタイプ</summary>
					public class All : Geometry.IDLCopy<All>
					{
						public Models.JointData.StrutGusset.WEB W;

						public All()
						{
							this.W = new Models.JointData.StrutGusset.WEB();
						}
						public All(ref All vobjItem) : this()
						{
							All objTmp = this;
							vobjItem.Copy(ref objTmp);
						}
						public void Copy(ref All robjItem)
						{
							// Replaces the target's W with a copy made through WEB's ref
							// constructor, which chains to the by-value one.
							robjItem.W = new Models.JointData.StrutGusset.WEB(ref this.W);
						}
					}

					/// <summary>初期素材基本情報の梁ウェブ側の個別情報(2005.07 サポートのリブ的に溶接して取り付けるタイプ)</summary>
					public class WEB : Models.JointData.ComWEB, Geometry.IDLCopy<WEB>
					{
						/// <summary>垂直方向の段違い</summary>
						public double TatiValue = 0;
						/// <summary>ブレース取合い継手で使用するボルトの本数(基本ボルトの t 値毎)
						///<para>2015年7月以降拡張対応(※後付けの為、互換性の無いデータを取得した時
						///　はデフォルトの「255」となって表示される)</para></summary>
						public byte KBolt = 0xFF;
						/// <summary>間隔の指定タイプ</summary>
						public Enums.Joint.StrutGusset.GapKind GapKind = Enums.Joint.StrutGusset.GapKind.Type1;
						/// <summary>(GapKindを追加xxタイプ用)親材からの距離</summary>
						public double Dist_ParentCenter = 0;	 //継手タイプ拡張2006.09
						/// <summary>添板とウエブの開き寸法 (11/17 v8.0で機能追加、参照コード型)</summary>
						public double FirstBolt = 0;
						/// <summary>(GapKindを追加txxタイプ用)ブレースキックパーツの髭高さ</summary>
						public double BureHeight = 0;	 //継手タイプ拡張2006.09
						/// <summary>リブプレート材質</summary>
						public double PLThick_Rib = -1.0;	 //継手タイプ拡張2006.09
						/// <summary>リブプレート上幅</summary>
						public double UpperW_Rib = 0;	 //継手タイプ拡張2006.09
						/// <summary>リブプレート下幅</summary>
						public double LowerW_Rib = 0;	 //継手タイプ拡張2006.09
						/// <summary>リブプレート長さの指定</summary>
						public double WeldLength = 0;

						/// <summary>
						/// Keeps the declared defaults, including PLThick_Rib at -1.0 rather than
						/// 0, KBolt at 255 and GapKind Type1.
						/// </summary>
						public WEB()
						{;}
						/// <summary>
						/// The ref overload below chains here, so both copy paths run this() and
						/// then the source's Copy.
						/// </summary>
						public WEB(WEB vobjItem) : this()
						{
							WEB objTmp = this;
							vobjItem.Copy(ref objTmp);
						}
						public WEB(ref WEB vobjItem) : this(vobjItem)
						{;}
						/// <summary>
						/// Hides ComWEB.Copy the same way as SpliceTee.WEB. The base fields go
						/// first through a ComWEB-typed local, then the ten fields of this class. A
						/// call through a ComWEB-typed reference copies only the base part.
						/// </summary>
						public new void Copy(ref WEB robjItem)
						{
							JointData.ComWEB objTmp2 = robjItem;
							base.Copy(ref objTmp2);
							robjItem.TatiValue = this.TatiValue;
							robjItem.KBolt = this.KBolt;
							robjItem.GapKind = this.GapKind;
							robjItem.Dist_ParentCenter = this.Dist_ParentCenter;
							robjItem.FirstBolt = this.FirstBolt;
							robjItem.BureHeight = this.BureHeight;
							robjItem.PLThick_Rib = this.PLThick_Rib;
							robjItem.UpperW_Rib = this.UpperW_Rib;
							robjItem.LowerW_Rib = this.LowerW_Rib;
							robjItem.WeldLength = this.WeldLength;
						}
					}
				}
				#endregion
				#endregion

				#region ク.【継手タイプ拡張2005.07 サポートのリブ的に溶接して取り付けるタイプ】
				#region 継手タイプ拡張2005.06 首折れ方タイプ
				/// <summary>サプレッサーガセット
				/// </summary>
				public partial class SupGusset
				{
					/// <summary>
					/// Serves only as a holder for the suppressor gusset classes; its constructor
					/// does nothing.
					/// </summary>
					public SupGusset()
					{;}

					/// <summary>首折れタイプ</summary>
					public class All : Geometry.IDLCopy<All>
					{
						/// <summary>
						/// The web part is named Web here, not W as in the other All containers.
						/// </summary>
						public Models.JointData.SupGusset.WEB Web;

						/// <summary>
						/// PieceTypeMat and PieceCount are plain values with defaults false and 0;
						/// the constructor sets them to the same values again.
						/// </summary>
						public bool PieceTypeMat = false;
						public int PieceCount = 0;
						public All()
						{
							this.Web = new Models.JointData.SupGusset.WEB();
							this.PieceTypeMat = false;
							this.PieceCount = 0;
						}

						public All(ref All vobjItem) : this()
						{
							All objTmp = this;
							vobjItem.Copy(ref objTmp);
						}
						/// <summary>
						/// Copies the web as a new WEB built from this Web, then the two piece
						/// settings.
						/// </summary>
						public void Copy(ref All robjItem)
						{
							robjItem.Web = new Models.JointData.SupGusset.WEB(ref this.Web);
							robjItem.PieceTypeMat = this.PieceTypeMat;
							robjItem.PieceCount = this.PieceCount;
						}
					}

					/// <summary>初期素材基本情報の梁ウェブ側の個別情報(2005.07 サポートのリブ的に溶接して取り付けるタイプ)</summary>
					public partial class WEB : Models.JointData.ComWEB, Geometry.IDLCopy<WEB>
					{
						/// <summary>ＧＳ-WEB X 個別 通しGstブレースとの重なり Def=20</summary>
						public double GstLen = 0;
						/// <summary>継手タイプ拡張2006.10 首折れ方タイプのリブプレート形状区分</summary>
						public Enums.Joint.LowerType.PLKind LowerTypePLKind = Enums.Joint.LowerType.PLKind.Type1;
						/// <summary>首折れ方タイプのスカラップ形状区分</summary>
						public Enums.CommonEnums.Scallop ScallopKind = Enums.CommonEnums.Scallop.Parameter;
						/// <summary>スカラップ半径</summary>
						public double ScallopRad = 0;
						/// <summary>継手タイプ拡張2006.10 首折れ方タイプのスカラップ角度</summary>
						public double Scallop_AngR = 0;
						/// <summary>垂直方向の段違い</summary>
						public double TatiValue = 0;
						/// <summary>リブプレート材質</summary>
						public double PLThick_Rib = -1.0;
						/// <summary>リブプレート上幅</summary>
						public double UpperW_Rib = 0;
						/// <summary>リブプレート下幅</summary>
						public double LowerW_Rib = 0;
						/// <summary>D-Rib</summary>
						public Models.JointData.CommonRibData RibData = new Models.JointData.CommonRibData();
						/// <summary>ブレース取合い継手で使用するボルトの本数(基本ボルトの t 値毎)
						///<para>2015年7月以降拡張対応(※後付けの為、互換性の無いデータを取得した時
						///　はデフォルトの「255」となって表示される)</para></summary>
						public byte KBolt = 0xFF;
						/// <summary>添板とウエブの開き寸法 (11/17 v8.0で機能追加、参照コード型)</summary>
						public double FirstBolt = 0;

						/// <summary>継手タイプ拡張2009.10 リブの生成寸法 副材から取る内寸の長さ</summary>
						public byte RibPosition = 1;
						/// <summary>継手タイプ拡張2006.10 継手タイプ拡張2007.1項目名変更</summary>
						public double LowerTatiValue = 0;
						/// <summary>リブタイプの複数タイプ Def=0:Normal　垂直ジョイント司法以上の通しGSTサプレッサー用 2007.01 冗長項目名変更</summary>
						public Enums.Joint.RibMake RibMake = Enums.Joint.RibMake.Type1;

						/// <summary>
						/// RibData is replaced by a new CommonRibData here after its field
						/// initializer has run, so a new WEB carries a default rib set.
						/// </summary>
						public WEB()
						{
							//型
							this.RibData = new Models.JointData.CommonRibData();
						}
						/// <summary>
						/// Fills this new WEB by calling the source's Copy with this instance as
						/// the target, after this() has set the defaults.
						/// </summary>
						public WEB(WEB vobjItem) : this()
						{
							WEB objTmp = this;
							vobjItem.Copy(ref objTmp);
						}
						/// <summary>
						/// The ref overload chains to the by-value constructor, so both overloads
						/// copy in the same way.
						/// </summary>
						public WEB(ref WEB vobjItem) : this(vobjItem)
						{;}
					}
				}
				#endregion
				#endregion
				#endregion
				#endregion
			}
		}
		#endregion
		#endregion
	}
}
