/*
 * Holds the fixed values shared by the drawing code: folder paths for figure files, layer names
 * for the brace, erection, base block and outer-dimension drawings, group names, comment prefixes
 * and tag indices. It also holds Data_PartsEx_One, which carries a part's plan centre, bounding
 * corners and two outer dimensions. Every value here is a compile-time constant, so the drawing
 * code and the figure data must spell the same text. Data_PartsEx_One follows the same copy
 * pattern as the model classes: a parameterless constructor fills every field, and the copy
 * constructors then overwrite those values through Copy.
 */
namespace LN {
	public partial class SteelMaster {
		#region "材簿図作図アプリ内部で使用する定数"
		/// <summary>
		/// 材簿作図ライブラリ。材簿図面作図で共通で使用する処理・定数を登録しておく。
		/// </summary>
		public partial class FigureMaster {
			/// <summary>
			/// 材簿図で付加するタグの数
			/// </summary>
			public const int TagMax = 1;


			/// <summary>
			/// Joint, Base and PartsEx each begin with the same text as Main and end in a
			/// backslash, so a file name can be appended directly. Main has no trailing separator,
			/// so anything joined to it needs one added. The three subfolder values repeat the
			/// folder text rather than building on Main, so changing Main alone leaves them
			/// pointing at the old folder.
			/// </summary>
			public class Folder {
				/// <summary>
				/// 図面作図に使用するフォルダ名
				/// </summary>
				public const string Main = "MstFig";
				/// <summary>
				/// ジョイントで使用する図面置き場のパス
				/// </summary>
				public const string Joint = "MstFig\\Joint\\";
				/// <summary>
				/// 柱脚付を表現するときに使用するbaseブロック置き場
				/// </summary>
				public const string Base = "MstFig\\Base\\";

				/// <summary>
				/// パーツ外部寸法用図面置き場のパス
				/// </summary>
				public const string PartsEx = "MstFig\\PartsEx\\";
			}

			/// <summary>
			/// Only a nested class of layer-name strings lives here. Setumei has the same text as
			/// BaseLayerNames.Setumei, so both constants name the same layer, and changing one
			/// without the other separates them.
			/// </summary>
			public class BraceLayers {
				/// <summary>
				/// ブレース補強記号 R：ハンチあり補強
				/// </summary>
				public class BraceLayerNames {
					//*========================
					//* ブレース芯
					//*========================
					/// <summary>始終端位置</summary>
					public const string STPoint = "STPoint";
					/// <summary>交点位置</summary>
					public const string COLine = "COLine";
					/// <summary>ボルト</summary>
					public const string Bolt = "Bolt";
					/// <summary>説明</summary>
					public const string Setumei = "説明";
				}
			}
			/// <summary>
			/// The five Up_ names (Line, Bolt, BasisSPL, Hole, Assist) mirror the five Dn_ names
			/// with the same suffixes. Basis, Other and TatekataAceEP_Line have no prefix. Code
			/// that builds or matches these names by prefix depends on the two sets keeping
			/// identical suffixes.
			/// </summary>
			public class ErectionLayers {
				//*=======================
				//* Erp平面詳細図
				//*=======================
				/// <summary>
				/// 鋼材用記号定義
				/// </summary>
				public class ErectionLayerNames {
					/// <summary>軸原点点近くの鋼材のy方向以上に描く鋼材を示す</summary>
					public const string Up_Line = "Up_Line";
					/// <summary>ボルト</summary>
					public const string Up_Bolt = "Up_Bolt";
					/// <summary>作図上の基準線</summary>
					public const string Up_BasisSPL = "Up_BasisSPL";
					/// <summary>孔</summary>
					public const string Up_Hole = "Up_Hole";
					/// <summary>補助情報</summary>
					public const string Up_Assist = "Up_Assist";
					/// <summary>軸原点点近くの鋼材のy方向以下に描く鋼材を示す</summary>
					public const string Dn_Line = "Dn_Line";
					/// <summary>ボルト</summary>
					public const string Dn_Bolt = "Dn_Bolt";
					/// <summary>作図上の基準線</summary>
					public const string Dn_BasisSPL = "Dn_BasisSPL";
					/// <summary>孔</summary>
					public const string Dn_Hole = "Dn_Hole";
					/// <summary>補助情報</summary>
					public const string Dn_Assist = "Dn_Assist";
					/// <summary>接合面境界</summary>
					public const string Basis = "Basis";
					/// <summary>その他情報</summary>
					public const string Other = "Other";
					/// <summary>
					/// 立型の場合、立て筋ボルトのラインがある
					/// </summary>
					public const string TatekataAceEP_Line = "TatekataAceEP_Line";
				}
			}
			/// <summary>
			/// BaseLayerNames values are the literal layer names, several in half-width katakana,
			/// so matching them against drawing data needs the exact characters. Group holds the
			/// group names. The Comment values end with '=' so a value can be concatenated straight
			/// after them, as in BoltName= followed by a name. Tag gives the integer positions 0
			/// and 1 under the same two names as the Comment prefixes.
			/// </summary>
			public class Base {
				//**********************
				//* Baseブロック
				//**********************

				/// <summary>レイヤー</summary>
				public class BaseLayerNames {
					/// <summary>図面要素の板</summary>
					public const string Plate = "板";
					/// <summary>図面要素の鋼材</summary>
					public const string Material2 = "鋼材";
					/// <summary>ボルト</summary>
					public const string Bolt = "ﾎﾞﾙﾄ";
					/// <summary>板寸法用外形ﾗｲﾝ</summary>
					public const string Dimension = "寸法";
					/// <summary>中心線</summary>
					public const string Center = "中心線";
					/// <summary>リブプレート 基本作図に含める</summary>
					public const string Rib = "ﾘﾌﾞ";
					/// <summary>鉄筋コンクリート柱・梁における鉄筋位置</summary>
					public const string InnerRadius = "中径";
					/// <summary>バンド</summary>
					public const string Band = "ﾊﾞﾝﾄﾞ";
					/// <summary>板寸法用外形ﾗｲﾝ</summary>
					public const string OutLine = "板寸法用外形ﾗｲﾝ";
					/// <summary>補助線</summary>
					public const string Assist = "補助線";
					/// <summary>補助線－作図</summary>
					public const string AssistDraft = "補助線－作図";
					/// <summary>補助線－型紙 Base1.0の型紙描画データではこのレイヤーに描くように修正</summary>
					public const string AssistPat = "補助線－型紙"; 
					/// <summary>型紙文字 材簿作成時に使用しないレイヤー Base1.0の型紙描画データを統合するため定義</summary>
					public const string PatFont = "型紙文字";
					/// <summary>部品の名称や記号を表すために使用するｺﾒﾝﾄ情報</summary>
					public const string Comment = "ｺﾒﾝﾄ"; 

					/// <summary>寸法のための無駄レイヤー</summary>
					public const string Dimension2 = "寸法2";
					/// <summary>Baseブロック使用レイヤー(材簿図と互換性のない図面を描く場合は他レイヤー使用可能 予約)</summary>
					public const string Setumei = "説明";
					/// <summary>住金ベース専用図面描画要素</summary>
					public const string Plate_Dn = "下部プレート(住金ベース用)"; //住金＝2層一体型ベース

				}
				/// <summary>基本図形グループ名</summary>
				public class Group
				{
					/// <summary>平面図</summary>
					public const string Plane = "Plane";
					/// <summary>北側立面図</summary>
					public const string SideFront = "SideFront";
					/// <summary>南側立面図</summary>
					public const string SideBack = "SideBack";
					/// <summary>東側立面図</summary>
					public const string SideLeft = "SideLeft";
					/// <summary>西側立面図</summary>
					public const string SideRight = "SideRight";
					/// <summary>説明を保持するテキスト・No.</summary>
					public const string Comment = "Comment";
				}
				/// <summary> ｺﾒﾝﾄ情報に書き込む文字列</summary>
				public class Comment
				{
					/// <summary>ボルト名</summary>
					public const string BoltName = "BoltName=";
					/// <summary>ボルト径</summary>
					public const string BoltSize = "BoltSize=";
				}
				/// <summary>図形Xdataのタグ フォーマット番号 ver1.0.3ではﾀｸﾞｻｲｽﾞ2 材簿作成時のﾀｸﾞｻｲｽﾞ3 予約済み</summary>
				public class Tag
				{
					/// <summary>ボルト名</summary>
					public const int BoltName = 0;
					/// <summary>ボルト径</summary>
					public const int BoltSize = 1;
				}
			}
			/// <summary>
			/// Two outline layers and two base-point layers are kept apart for the plan direction
			/// and the side direction.
			/// </summary>
			public class PartsEx {
				/// <summary>
				/// レイヤー名
				/// </summary>
				public class PartsExLayerNames {
					/// <summary>平面方向の板厚および外形枠</summary>
					public const string Plane = "平面";
					/// <summary>側方方向の板厚および外形枠</summary>
					public const string Side = "側面";
					/// <summary>平面方向の基点</summary>
					public const string PlaneBP = "平面基点";
					/// <summary>側方方向の基点</summary>
					public const string SideBP = "側面基点";
				}
			}

			#region "パーツ外部寸法"
			/// <summary>
			/// 外部寸法保持クラス
			/// </summary>
			public class Data_PartsEx_One : Geometry.IDLCopy<Data_PartsEx_One> {
				/// <summary>平面図形中心座標</summary>
				/// <remarks>図面レイアウトでこの座標が中心になるように配置した時に図形が正しく描かれる</remarks>
				public Geometry.zDL_Point usrCPos;

				/// <summary>平面図形最小座標</summary>
				/// <remarks>図面レイアウトで外形線の左下(正面正確に類)にリブも含める。複材やガルキャン砲考慮無し</remarks>
				public Geometry.zDL_Point usrMin;

				/// <summary>平面図形最大座標</summary>
				/// <remarks>図面レイアウトで外形線の右上にリブも含める。複材やガルキャン砲考慮無し</remarks>
				public Geometry.zDL_Point usrMax;

				/// <summary>板厚の外部寸法</summary>
				public double Height;
				/// <summary>長さの外部寸法</summary>
				public double Width;
				/// <summary>
				/// コンストラクタ
				/// </summary>
				public Data_PartsEx_One() {
					// Each point gets its own new zDL_Point and both dimensions start at zero, so
					// no field is null when Copy or a caller reads it.
					usrCPos = new Geometry.zDL_Point();
					usrMin = new Geometry.zDL_Point();
					usrMax = new Geometry.zDL_Point();
					Height = 0;
					Width = 0;
				}
				/// <summary>
				/// コピーコンストラクタ
				/// </summary>
				public Data_PartsEx_One(ref Data_PartsEx_One vobjItem) : this() {
					// A class's own this cannot be passed by ref, so it is placed in a local
					// first. This constructor has already run this(), so Copy overwrites freshly
					// created fields. The non-ref constructor forwards here, so both overloads
					// behave the same.
					Data_PartsEx_One objThis = this;
					vobjItem.Copy(ref objThis);
				}
				/// <summary>
				/// コピーコンストラクタ
				/// </summary>
				public Data_PartsEx_One(Data_PartsEx_One vobjItem) : this(ref vobjItem) {
				}
				/// <summary>
				/// コピー
				/// </summary>
				public void Copy(ref Data_PartsEx_One robjItem) {
					// New zDL_Point objects are built from this object's points rather than
					// assigning the same references, so the target and the source never hold the
					// same point instances, and moving one point does not move the other. The two
					// doubles are plain value copies.
					robjItem.usrCPos = new Geometry.zDL_Point(usrCPos);
					robjItem.usrMin = new Geometry.zDL_Point(usrMin);
					robjItem.usrMax = new Geometry.zDL_Point(usrMax);
					robjItem.Height = Height;
					robjItem.Width = Width;
				}
			}
			#endregion
		}
		#endregion
	}
}
