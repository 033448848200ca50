using Geometry;
using LN;
using Ionic.Zip;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Resources;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using zR4Language.Properties;

namespace LN {
public partial class zLNSFDLiner {

	public partial class Enums {

		///入力分類の列挙型
		public enum InpType : byte {
			
			//-- Still / Dummy ------------------------------+

			//-- Basic ------------------   
			Floor                          = 1,      // フロア設定
			/// <summary>
			/// Each entry is identified by its explicit number, not by where it is declared. The
			/// groups are out of numeric order (Build at 150 comes before Slope at 15), so keep an
			/// entry's number when moving it, and check that a new number is not already taken.
			/// </summary>
			Street                         = 2,      // 通り芯設定
			Keyplan                        = 3,      // キープラン設定
			StreetBase                     = 4,      // 部材割付2D用通り芯設定
			HideKeyplan                    = 5,      // キープラン非表示設定
			WallStreet                     = 6,      // 壁用通り芯設定
			DimStreet                      = 7,      // 寸法達通り芯設定
			Area                           = 8,      // 区画情報
			AreaData                       = 9,      // 区画情報入力データ用

			//- Area --------------------
			Node                           = 10,     // 節点情報
			NodeData                       = 11,     // 節点情報入力データ用
			Group                          = 12,     // 絵画グループ
			Paint                          = 13,     // 絵画情報
			PaintData                      = 14,     // 絵画情報入力データ用

			//-- Parts System -------------------------------+

			//- Area3D --------------------
			Build                          = 150,    // 組み立て設定
			BuildData                      = 151,    // 組み立て入力データ用
			Ship                           = 152,    // 搬出指定
			ShipData                       = 153,    // 変更設計指示書
		
			//- DataInput3D ---------------
			Slope                          = 15,     // 勾配設定
			Setback                        = 16,     // セットバック設定
			ColorInfo                      = 17,     // カラー情報
			AssistLayer                    = 18,     // 補助版レイヤ
			Assist                         = 19,     // 補助線
			/// <summary>
			/// AssistText uses 29, which falls inside the numbers of the next group, so that range
			/// is not free.
			/// </summary>
			AssistText                     = 29,     // 通り
		  
			//- DimPlaceInput2D -----------
			Column                         = 20,     // 柱芯線描画
			Post                           = 21,     // 支柱芯線描画
			Girder                         = 22,     // 大梁芯線描画
			Beam                           = 23,     // 小梁芯線描画
			Brace                          = 24,     // 斜材芯線描画
			BraceCross                     = 25,     // 斜材(X型)芯線描画
			Elvodor_BeamRoof               = 26,
			Pair                           = 28,     // ペアー芯線描画
		  
			/// <summary>
			/// The Style entries take 30 to 35, and the plate inputs start at 50, so 36 to 49 are
			/// open. Check the other groups before using them.
			/// </summary>
			StyleHance                     = 30,
			StyleHanceReflect              = 31,
			StyleEdge                      = 32,
			StyleEdgeReflect               = 33,
			StyleCore                      = 34,
			StyleCoreReflect               = 35,
			
			//-- Plates System Inputs -----------------------+

			//- IssueSystem ---------------
			RibStiffener                   = 50,     // リブスティフナ
			Strut                          = 51,     // 方杖
			HanceBrace                     = 64,     // 火打ち挿入

			//- ElePartsParam -------------
			Core                           = 60,     // 梁成およびコア板設定
			AnchorBase                     = 61,     // アンカーベース設定
			JointT                         = 62,     // T型接合部設定
			JointI                         = 63,     // I型接合部設定    
			JointSup                       = 65,     // サポート板設定            
			JointLink                      = 66,     // 連結部品設定     
			JointCombo                     = 69,
			Concrete                       = 70,     // コンクリート設定
			Elvodor_FLGBrace               = 71,
			PairFiller                     = 75,     // ペアスラブ設定
			RoofFace                       = 80,     // 屋根面
			RoofPurlin                     = 81,     // 屋根桁
			RoofPanel                      = 82,     // 屋根パネル
			RoofPair                       = 83,     // 屋根ペアスラブ
			WallFace                       = 90,     // 壁面
			WallFaceSec                    = 91,     // 壁面断面
			WallMaterial                   = 92,     // 壁材
			WallWindow                     = 93,     // 枠、窓等
			WallPanel                      = 94,     // パネル
			WallPair                       = 95,     // 壁面ペアスラブ
			WallHoleSet                    = 96,      // 壁枠、窓等の穴設定
			WallAnchorBase                 = 97,	  // 壁アンカーベース
			/// <summary>
			/// The separating comma for the next entry sits at the start of that entry's line, so
			/// an entry added directly after this one needs no trailing comma here.
			/// </summary>
			WallAnother					   = 98		  // 壁その他

			//-- Splite部品関係 -----------------------------+

			,SecKanzashi					 = 201,	  // 鋼材カンザシ
			SecHighStage					 = 202,	  // 高所作業床
			SecGirderSep					 = 203,	  // 梁分割
			SecGirderLR						 = 204,	  // 梁左右勝手
			SecColumnSep					 = 205,	  // 柱分割
			SecColumnLR						 = 206,	  // 柱左右勝手
			SecSRCCore						 = 207,	  // SRCコア

			//-- Material部品関係 -----------------------------+

			SecSleeve						   = 230,	// 袖鉄筋
			SecDeckPlate					   = 231,	// デッキプレート
			SecDeckPlate_Inside				   = 245,	// デッキプレート内側入力
			SecRaiseBz						   = 232,	// 立上筋
			SecRaiseBz_JointPL				   = 246,	// 立上筋継手板
			SecDeckSubPLG					   = 233,	    // デッキ受板（横）
			SecDeckSubPLC					   = 234,	    // デッキ受板（縦）
			SecNetArea						   = 235,// メッシュ設定
			SecNetHook						   = 236, // メッシュフック
			SecHangPieceGir					=237,	// 小梁吊部材
			SecHangPieceCol					= 238, // 柱吊部材
			SecHangHole						   = 239, // 部材穴設定
			SecFallStopPiece                   = 240, // ブラケット材
			SecTempPiece					   = 241, // 仮設部品
			SecStud							   = 242, // スタッド付き
			SecStudGir						   = 248,	// スタッド付き梁(横向き)
			SecPartsEx						= 243, // 鋼材部品2D
			SecCoverPL						  = 244, //	カバープレート
            /// <summary>
            /// The Material range runs from 230 to 248, and the numbers within it are not declared
            /// in order. The type is a byte, so no entry can go above 255.
            /// </summary>
            SecWeatherboard                        = 247, //	ウェザーボード

			//-- 入力ファイルINPの部材の属性 ------------------◎

			AttributeMaterial				     = 100,	// 部材属性
			AttributeCore					     = 101,	// 梁属性（梁成入力にある属性）
			AttributeRibStiffener                = 106,	// リブスティフナ属性
			AttributeJointT						 = 102,	// T型接合部属性
			AttributeJointI						 = 103,	// I型接合部属性
			AttributeJointSup                    = 104,	// サポート板属性
			AttributeJointLink                   = 105,	// 連結部品属性
			AttributeSecSleeve				   = 120,	// 袖鉄筋属性
			AttributeSecMaterial			   = 121,	// 鋼材属性
			AttributeSecDeckPlate			   = 122,	// デッキプレート属性
			AttributeSecPartsEx				   = 123,	// 鋼材部品2D属性
			AttributeSecWeatherboard		   = 124,	// ウェザーボード属性

			//-- 部材分割で無効になったものの設定 入力ファイルINPから自動で設定される属性 ----------◎

			SplitInvalid_Material			= 130,	// 部材属性
			SplitInvalid_Core				= 131,	// 梁属性（梁成入力にある属性）
			SplitInvalid_AnchorBase         = 132,	// アンカーベース属性
			SplitInvalid_RibStiffener		= 133,	// リブスティフナ属性
			SplitInvalid_JointT				= 134,	// T型接合部属性
			SplitInvalid_JointI				= 135,	// I型接合部属性
			SplitInvalid_JointSup           = 136,	// サポート板属性
			SplitInvalid_JointLink          = 137,	// 連結部品属性
			SplitInvalid_SecRaiseBz		    = 140,	// 立上筋属性

			//-- リブスティフナーの自動設定入力データ ------------◎
			xRibStiffener_CoreIDia_Column	= 250	// コアスティフナ
			,xRibStiffener_CoreIDia_Post	= 251	// コアスティフナ
			,xRibStiffener_HancePL_Column	= 252	// ハンチプレート
			,xRibStiffener_HancePL_Post		= 253	// ハンチプレート
			,xRibStiffener_HancePL_Girder	= 254	// ハンチプレート
			,xRibStiffener_HancePL_Brace	= 255,	// ハンチプレート(高強度Zハンチ用)
			設定なし = 0,
			PaintInformation = SecStud
		}

		///材上下区分（オフセット入力時に使用）
		public enum InpUpDown : byte {
			/// <summary>
			/// Floor is 0, so an InpUpDown that has never been set reads as Floor.
			/// </summary>
			Floor = 0,
			Steel = 1,
		}

		///ジョイントコンボ種別
		public enum JointComboKind : byte {
			/// JOINT PLATE ＋ ガセットP-Bタイプ
			JointPL_Gst  = 1,
			/// 斜材KM式
			BraceKm      = 2,
			/// ブレースシート付き斜材KM式
			BraceSheet   = 3,
			/// ガセットPL＋ブレースシート(接合部から離れた箇所)
			Gst_BraceSheet=4,
			/// トラス端部ガセット(接合部から離れた箇所)
			StrutGusset  = 5,
			/// スタビライザマットガセット (接合部から離れた箇所)
			SteadyGusset = 6,
	
		}

		///I型接合部設置位置
		public enum JointIBasis : byte {
			/// 中心
			Center = 1,
			/// 左
			Left   = 2,
			/// 右
			Right  = 3,
		}

		///I型接合部種別
		public enum JointIKind : byte {
			/// SPL(鋼板・H鋼)
			Spl               = 1,
			/// 柱梁接合部（H鋼）
			Erp               = 2,
			/// 柱底ベース(Ｈ鋼)
			Base              = 7,
			/// 補強リングプレート
			JoinPlate         = 8,
			/// C1タイプ横向きジョイント用溶接プレート
			Weld              = 9,
			/// ＳＲＣコラム（Ｈ鋼）
			SRCH              = 12,
			/// ＳＲＣコラム（Ｔ鋼）
			SRCT              = 13,
			/// ＳＲＣコラム（プレートＴ）
			SRCPLT            = 14,
			/// スリーブ・プレート
			SBPlate           = 19,
			/// ボックスコラム用非合成内ダイアフラムレディ
			ErpReady          = 21,
			/// 隔壁板
			ConGusset         = 24,
			/// エルプレコラム（パイプ）
			Pipe              = 27,
			/// カプラ式柱梁接合部レディ
			ReadyColumnCoupler= 30,
			/// コネクトボルト梁現場継手金物タイプ
			ConnectBolt       = 32,
			/// 梁一本物
			Combi             = 100,
			/// ＳＲＣコラムコンビネーション
			SRCCom            = 101,
			/// 梁一本物・部材割り
			PieceConnect      = 150,
			/// 梁一本物・部材割り
			PieceConnect_NoneMain= 151,
			/// コネクトボルト仮設用ピース
			Old_ConnectBolt   = 152,
			PieceConnectSec   = 153,
			/// コンビネーション・ピース
			Combine           = 200,
			/// 接合パターンコンビネーション（ JointPLの内側PLAT等 ）
			PLJoint           = 201,
			/// 設定値で作成する特殊形状１
			SpecialShape1     = 202,
			/// 梁本溶接部材
			WeldAuto          = 255,
			KZPlate           = 203,
		}

		///連結部品種別
		public enum JointLinkKind : byte {
			// ブレースボルト①
			BrcBolt1  = 25,
			// 一般部材接続タイプ
			ConMatMat = 26,
		}

		///サポート部品種別
		public enum JointSupKind : byte {
			/// 部品式サポート
			PieceSupport    = 1,
			/// SECサポート部品
			PieceSupportSec = 3,
			/// サポートガセット(スティフ付)
			SupGusset       = 2,
		}

		///T型接合部フィットリブ
		public enum JointTFitRip : byte {
			/// 外向き
			Outside = 1,
			/// 内向き
			Inside  = 2,
		}

		///スプライス間隔設定の始点・終点指示
		public enum JointTGapMstType : byte {
			/// フランジ, # 始点部
			FLG = 1,
			/// ウェブ    # 終点部
			WEB = 2,
		}

		///T型接合部種別
		public enum JointTKind : byte {
			/// なし
			None             = 0,
			/// ガセット
			Gst              = 3,
			/// 梁端ガセットT型
			WGs              = 4,
			/// 梁端ガセットT型
			Gs2              = 5,
			/// スプライス部品
			SpT              = 6,
			/// 柱脚ベース
			Base             = 7,
			/// 溶接部材
			Weld             = 9,
			/// スチフナ部材
			Stiffner         = 10,
			/// 部材FLG用スチフナ(FLG用・WEB用)
			Material         = 11,
			/// ブレースシートあり
			BrcSheet         = 15,
			/// ブレースレディ
			BrcReady         = 16,
			/// 斜材シート式
			BrcSplSheet      = 17,
			/// 斜材シート式
			BrcCrossPLT      = 18,
			/// ガセット(トラス用)
			StrutGusset      = 19,
			/// スプライス用部品プレート
			Sp_PLT           = 28,
			//// ブレース補剛材
			BrcEdgeBolt      = 29,
			/// マルファースラッドボルト①
			CornerBolt       = 31,
			/// 部材割りコーナーボルトピース：WEB
			PieceCorner      = 150,
			/// 部材割りコーナーボルトピース
			Old_CornerBolt   = 151,
			/// 相手柱梁補剛
			YKPiece          = 152,
			/// ボルト推奨
			Bolt             = 254,
			/// 溶接推奨
			WeldAuto         = 255,
		}

		///I型接合部コンボの種別(Tへの移植用)
		public enum JointT_StiffenerType : byte {
			/// ノーマルスチフナ
			Normal = 1,
			/// リブスチフナ の タイプ
			Rib    = 2,
		}

		///強軸際判定
		public enum MaterialAspect : byte {
			/// なし
			None  = 0,
			/// 北
			North = 1,
			/// 西
			West  = 2,
			/// 南
			South = 3,
			/// 東
			East  = 4,
		}

		///フランジ基準値
		public enum MaterialBasisFLG : byte {
			/// コア芯
			Core   = 1,
			/// 部材芯
			Center = 2,
			/// 左
			Left   = 3,
			/// 右
			Right  = 4,
		}

		///ウェブ基準値
		public enum MaterialBasisWEB : byte {
			/// コア芯
			Core   = 1,
			/// 部材芯
			Center = 2,
			/// 上
			Up     = 3,
			/// 下
			Down   = 4,
		}

		///DXF出力系連結部品フェース設置位置(通常、Edge_LF、Edge_RG)
		public enum MaterialConnectFacePos : byte {
			/// 通常
			Normal  = 1,
			/// Edge_LF
			Edge_LF = 2,
			/// Edge_RG
			Edge_RG = 3,
		}

		///部材フェース種別
		public enum MaterialConnectKind : byte {

			/// なし
			None          = 0,
			/// フロアー
			Floor         = 1,
			/// 通り芯
			Street        = 2,
			/// キープラン
			Keyplan       = 3,
			/// PartsT型部品
			PartsT        = 5,
			/// コアI型接合部
			CoreI         = 6,
			/// コアT型接合部
			CoreT         = 7,
			/// コア通し接合部
			CoreThrough   = 8,
			Grid          = 4,
		}

		///コアＴ型のウェブ配置
		public enum MaterialConnectSecWeb : byte {
			/// なし     材料側入力用
			None       = 1,
			/// 普通     接合部入力用
			Normal     = 2,
			/// 内他     接合部入力用
			OtherInside= 3,
		}

		///部材断面フェース種別
		public enum MaterialCoordFace : byte {
			/// 通常
			Flat    = 1,
			/// Ｔ型スプライス
			Channel = 2,
			/// コアスプライス
			Rip     = 3,
			Surface = 4,
			Back    = 5,
		}

		///MaterialCoordFace Flags
		[Flags]
		public enum MaterialCoordFacePos : byte {
			/// <summary>
			/// These are bit flags. Up and Down use the low two bits, and Left and Right use the
			/// next two, so one vertical and one horizontal flag can be combined.
			/// </summary>
			None      = 0,
			Up        = 1,
			Down      = 2,
			Left      = 4,
			Right     = 8,
			/// <summary>
			/// Each combined name is the OR of its parts: LeftUp = 4|1 = 5, LeftDown = 4|2 = 6,
			/// RightUp = 8|1 = 9, RightDown = 8|2 = 10. A new single flag must use a free bit, such
			/// as 16.
			/// </summary>
			LeftUp    = 5,
			LeftDown  = 6,
			RightUp   = 9,
			RightDown = 10,
		}

		///部材断面形状種別
		public enum MaterialCoordKind : byte {
			/// 直線
			Straight = 1,
			/// Ａ線材
			Arch         = 2,
		}

		///座標始点終点
		public enum MaterialEdge : byte {
			/// Ｆアールそのまま使用
			Start = 1,
			/// Ｆアールの反転を使用
			End = 2,
			/// 空白Ｆアールを使用
			Through = 3,
		}

		///部材種別
		public enum MaterialEdgeKind : byte {
			/// \継手付加部材 (鉄骨設計書Ａ (ハゴ))
			Edge_Hago        = 4,
			/// PL継手付加部材 (鉄骨設計書Ａ (Ｙ形ハゴ))
			Edge_Plt         = 5,
			/// |\継手付加部材 (鉄骨設計書Ａ (＋形ハゴ))
			Edge_Cross       = 6,
			/// |\継手付加部材 (鉄骨設計書Ａ (Ｔ形ハゴ、他))
			Edge_CT          = 7,
			/// 偏心アール：点か (鉄骨設計書Ｂ) Ｒ≦部材中心〜スチフナまでの長さ
			Blind_In         = 12,
			/// 偏心アール：大きい方 (鉄骨設計書Ｂ) Ｒ＞部材中心〜スチフナまでの長さ
			Blind_Out        = 13,
		}

		///部材FLGの方向指示
		public enum MaterialFLGSite : byte {
			/// 上
			Up = 1,
			/// 下
			Dn = 2,
		}

		///部材フラッグ
		public enum MaterialFlag : byte {
			/// 通常 #Real     # 材料を作る 
			Real                        = 0,

			/// <summary>
			/// These Invalid variants sit between Real at 0 and Invalid at 255. A test for Flag ==
			/// Invalid does not match them, so each one has to be checked by name.
			/// </summary>
			Invalid_SpecialShape1       = 150,
			Invalid_DiaOne              = 200,
			Invalid_ThroughBeam         = 201,

			/// 通常 #Invalid  # 材料を作らない
			Invalid                     = 255,
		}

		///方針別部材の方向指示 (フランジ方向)
		public enum MaterialGirderVH : byte {
			
			/// 鉛直（＋方向）
			Vertical_Plus  = 1,
			/// 鉛直（－方向）
			Vertical_Minus = 2,
			/// 水平（＋皮形）
			Horizon_Plus   = 3,
			/// 水平（－皮形）
			Horizon_Minus  = 4,
		}

		///穴種別
		public enum MaterialHoleKind : byte {
			/// 部材配置部品 穴入力
			SecPartsExHole  = 1,
		}

		///寸法指示線
		public enum MaterialInpWallCrossView : byte {
			/// 指定なし
			Auto= 1,
			/// 非表示
			OFF = 2,
			/// 表示
			ON  = 3,
		}

		///壁面配置
		public enum MaterialInpWallDimension : byte {
			/// 指定なし
			None  = 1,
			/// ランク１
			Rank1 = 2,
			/// ランク２
			Rank2 = 3,
		}

		///部材種別
		public enum MaterialKind : byte {

			/// <summary>
			/// Dummy is 0, so a MaterialKind that has never been set reads as Dummy.
			/// </summary>
			Dummy           = 0,
			Column          = 1,
			Post            = 2,
			Girder          = 3,
			Beam            = 4,
			Bracket         = 5,
			Brace           = 6,
			DBC             = 7,
			Moya            = 8,
			BraceBracket    = 9,
			Cantilever      = 10,
			Strut           = 11,
			TieRod          = 12,
			PipeFiller      = 13,
			Parts           = 100,

			/// <summary>
			/// The values jump to 150, 200, 210 and 230. Each range forms its own block, and the
			/// type is a byte, so the largest possible value is 255.
			/// </summary>
			zElvodor_RoofFLGBrace = 150,
			zElvodor_WallFLGBrace = 151,
			zElvodor_BeamRoof     = 152,

			xCore            = 200,
			xTieRod          = 210,

			//-- 部材配置部品-----------
			xSleeve          = 230
			,xRaiseBz        = 231
			,xTight          = 232
			,xDeck           = 233
			,xDeckPlate      = 234,  // ADD 2014-11-11
			None = Dummy,
			DeckPL_Under = xDeckPlate,
			SecTight = xTight,
			SecDeck = xDeck,
			SecGeneral = xRaiseBz,
			H = 235,
			zElvodor_CombiColumn = 236,
			NONE = Dummy
		}

		///部材種別（追加用）
		public enum MaterialKind2 : byte {

			/// 部材接合関係
			Joint           = 1,

			/// 部材付属物
			Parts_EdgeCT    = 100,	// 部材付属物：部材切断部端部エッジ材（CT型）
			/// <summary>
			/// These entries continue the 100 block one by one. The next free number in this block
			/// is 105.
			/// </summary>
			Parts_SemiroundCap = 101,	// 部材付属物：部材割りおわり用半丸ｷｬｯﾌﾟ
			Parts_BlindIn   = 102,	// 部材付属物：部材切断部端部エッジ材（I型）
			Parts_SupportMat= 103,	// 部材付属物：予備部材・プレート材、サポート部材
			Parts_PipeFiller= 104,	// 部材付属物：パイプフィラー部材	//2012-02-21

			/// 部材配置部品
			SecKanzashi	    = 150,	// 鋼材カンザシ
			SecSleeve       = 151,	// 袖鉄筋部材
			SecPartsEx      = 152,	// 鋼材部品2D
			zElvodor_TioTK   = 200,
			
		}

		///必要なセット
		public enum MaterialSet : byte {
			/// <summary>
			/// The numbers are not consecutive. Use them exactly as declared and do not compute
			/// them from the names.
			/// </summary>
			VerticalUpLeft = 131,
			VerticalUpRight = 132,
			VerticalDownLeft = 141,
			VerticalDownRight = 142,
			HorizontalLeftUp = 213,
			HorizontalLeftDown = 214,
			HorizontalRightUp = 223,
			HorizontalRightDown = 224,
			VDR_SE = 225,
			VDR_FU = 226,
			VDL_PT = 227,
			HLU_SE = 228,
			HLU_FU = 229,
			HRU_PT = 230,
			FlangeEdge = 231,
			Web_V1 = 232,
			WelBead = 233,
			ReinForce = 234,
		}

		///部材スプレット情報
		public enum MaterialSpread : byte {
			/// スプレット無し
			None = 1,
			/// 全周スプレットPL
			AllPL = 2,
			/// 三角スプレット (材料を見る(ウエブ):6.8系準拠)
			Mat_TrianglePL    = 3,
			/// ダブルスプレット
			Mat_DoublePL      = 4,
		}

		///スプレット帽 袖
		public enum MaterialSpreadPattern : byte {
			/// <summary>
			/// This enum has no member for 0, so an unset field of this type matches neither entry.
			/// </summary>
			PatternName  = 1,
			MaterialName = 2,
		}

		///ペアー充填材種別
		public enum PairFillerKind : byte {
			/// ボルトタイプ
			Bolt    = 1,
			/// 現場溶接付きフィラー
			FilWeld = 2,
			/// 穴およびボルト付きフィラー
			FilBolt = 3,
		}

		///立体ボルト孔間隔などの設定
		public enum PartsShape_InsideKind : byte {
			/// ボルト無し
			Bolt = 1,
		}

		///切り欠き方指示
		public enum PatInfo_CutOff : byte {
			Gas = 1,
			Shirring = 2,
			Automatic = Gas,
			Manual = Shirring
		}

		///鋼板切り欠きの種類
		public enum PatInfo_PLCut : byte {
			None = 1,
			Scallop = 2,
			SnipCut = 3,
			SnipNaname = 4,
			CornerR = 5,
			ShibanNormal = Scallop,
			ShibanCup = SnipCut,
			ShibanSnip = SnipNaname,
			CornerCut = CornerR,
		}

		///パターンの形タイプ
		///型定数

		public enum PatInfo_Pattern : byte {
			Kata = 1,
			Sun = 2,
			Zu = 3,
			Special = 4
		}

		///パターン形状の種別
		public enum PatInfo_Type : byte {
			/// 制作品ベース
			Base            = 0,

			/// 制作品ベース（継手側を分離して入力アップ）
			Splice          = 1,

			/// 柱梁接合部材
			ErPiece         = 2,

			/// 接合板（フィラー）
			Filler          = 3,

			/// <summary>
			/// These entries have no label; their meaning comes only from the name. The value, not
			/// the order, must stay fixed.
			/// </summary>
			PostGpl         = 4,

			/// 柱フラットＴ字スプライス
			CoPostGpl       = 5,

			BeamGpl         = 6,

			/// 接合板ＪＰ
			JoinPlate       = 7,

			Stiffener       = 8,

			BaseRib         = 9,      // ＰＬ切り分け時もこれが設定される

			

			/// コアパネル
			Core_TDia       = 10,

			/// コアダイヤ
			Core_IDia       = 11,

			/// コアパネル
			Core_Panel      = 12,

			TopPL           = 13,

			/// ＢＨ
			BH              = 14,

			MoyaPiece       = 15,

			DogataWeb       = 16,

			DogataFlg       = 17,

			/// ブレースシート
			BraceSheet      = 18,

			/// ブレースカメ
			BraceKame       = 19,

			SetbackPL       = 20,

			/// SRCコラム内ダイヤ(同形)
			SRCDia          = 21,

			/// SRCコラム内ダイヤ(反転形)
			SRCInnerDia     = 22,

			/// ＳＲＣコア板プレート
			SRCCore         = 23,

			/// ＢＨ-F
			BH_FLG          = 24,

			/// ＢＨ-W
			BH_WEB          = 25,

			SRCCore_FLG     = 26,

			SRCCore_WEB     = 27,

			SRCCore_HPL     = 28,

			/// 袖ガセット
			SleevePL        = 29,

			MoyaFiller      = 30,

			MoyaFilVent     = 31,

			BH_FLG2         = 32,

			BH_WEB2         = 33,

			MoyaRotKeep     = 34,

			/// 斜材ブレース　コンビネーション用
			BraceCombi      = 35,

			/// 斜材フィラー　
			BraceFiller     = 36,

			/// 斜材ブレース　現場作成用
			BrReadyMade     = 37,

			/// ブレースワッシャー
			BraceWasher     = 38,

			Core_VPL        = 39,

			CoPostGpl_Bkt   = 40,
			CoPostGpl_Cnt   = 41,
			CoPostGpl_LB    = 42,
			CoPostGpl_SB    = 43,
			BeamGpl_Bkt     = 44,
			BeamGpl_Cnt     = 45,
			BeamGpl_LB      = 46,
			BeamGpl_SB      = 47,
			BrcBH_FLG       = 48,
			BrcBH_WEB       = 49,

			/// リブ材計上
			Rib             = 50,       // ＰＬ切り分け時も設定される

			BrcRibBrc       = 51,
			BrcRibTri       = 52,
			BrcRibSheet     = 53,
			Stiffener_Bkt   = 54,
			Stiffener_Cnt   = 55,
			Stiffener_LB    = 56,
			Stiffener_SB    = 57,
			Rib_Col         = 58,
			Rib_Pos         = 59,

			/// リブ材基準 ブレケット
			Rib_Bkt         = 60,

			/// リブ材基準 センター(不使用)
			Rib_Cnt         = 61,

			/// リブ材基準 ちっちゃい方（不使用）
			Rib_LB          = 62,

			/// リブ材基準 大きい方(ブレース用)
			Rib_SB          = 63,

			Stiffener_Col   = 64,

			Stiffener_Pos   = 65,

			Rib_Brc         = 66,
			Filler_BtoB     = 67,
			BracketRib      = 68,
			DBCPiece        = 69,
			DBCFiller       = 70,
			DBCParts        = 71,
			PostGpl_Col     = 72,
			PostGpl_Pos     = 73,
			CPConGpl        = 74,
			CPConGp_Bkt     = 75,
			CPConGp_Cnt     = 76,
			CPConGp_LB      = 77,
			CPConGp_SB      = 78,
			HanceTriPL      = 79,
			HanceBHPL_FLG   = 80,
			HanceBHPL_WEB   = 81,
			BktWEB_xPL      = 82,
			Stiffener_Brc   = 83,
			/// <summary>
			/// The values jump from 83 to 101, so 84 to 100 are unused in this enum.
			/// </summary>
			PieceSupport_Roof= 101,
			PieceConnect_Roof= 102,
			PieceCorner_Roof= 103,
			PieceSupport_Main= 104,
			PieceConnect_Main= 105,
			PieceCorner_Main= 106,
			PieceSupport_WallMaterial  = 107,
			PieceConnect_WallMaterial = 108,
			PieceCorner_WallMaterial = 109,

			/// ＣＴ型ハゴ
			MaterialEdge_CT = 111,

			/// \付加用部材(通常ハゴ)
			MaterialEdge_Hago=112,

			/// PLT付加用部材（Y形ハゴ）
			MaterialEdge_Plt= 113,

			/// |\付加用部材（＋形ハゴ）
			MaterialEdge_Cross = 114,

			/// 部材キャップ
			MaterialCap     = 115,

			ErectionPiece_TopPL= 116,

			/// プラグ
			MaterialPlug    = 117,

			/// 鋼材部品2D
			SecPartsEx     = 121,

			JointPipe_FLG    = 122,

			JointPipe_FLGRib = 123,

			SRCBH_FLG2      = 132,

			SRCBH_WEB2      = 133,

			Core_FLG        = 141,

			Core_WEB        = 142,

			Core_HPL        = 143,

			Core_Stiffener  = 144,

			SRCCore_Stiffener= 145,

			BeamGpl_Brc     = 151,	// 通常の梁グループもち板にブレース補剛材（小梁用）付き 201308  **

			CoPostGpl_Brc   = 152,	// 通常の柱グループもち板にブレース補剛材（大梁用）付き 201308  **

			ConnectFLG      = 161,

			Dogata          = 171,

			GPConGpl        = 181,
			GPConGp_Bkt     = 182,
			GPConGp_Cnt     = 183,
			GPConGp_LB      = 184,
			GPConGp_SB      = 185,

			PieceSupport_Main_WallMaterial= 191,
			PieceConnect_Main_WallMaterial= 192,
			PieceCorner_Main_WallMaterial=  193,

			SidePL          = 201,

			CoverPL         = 202,

			EndPlate        = 203,

			BaseSupPL       = 204,

			Core_StiffenerH = 205,

			Weatherboard    = 206,

			BraceSheet_Col  = 211,
			BraceSheet_Pos  = 212,
			BraceSheet_Bkt  = 213,
			BraceSheet_Cnt  = 214,
			BraceSheet_LB   = 215,
			BraceSheet_SB   = 216,
			Rib_Roof        = 221,
			Rib_WallMaterial= 222,

			ErectionPiece_ThroughPL= 223,

			HangPiece       = 224,

			BuiltPiece      = 225,

			/// 落橋防止
			FallStopPiece   = 226,

			DeckSubPL       = 227,

			//制作品のプレート
			zElvodor_QFU_PedestalPL	= 230,
			zElvodor_QFU_UpBasePL   = 231,
			zElvodor_QFU_RibTPL		= 232,
			zElvodor_QFU_RibPL		= 233,
			zElvodor_Joint_Filler   = 235,
			zElvodor_Joint_SplitT_FLGPL 					  = 236,
			zElvodor_Joint_SplitT_WEBPL						  = 237,
			zElvodor_Joint_SplitT_RibPL						  = 238,
			zElvodor_RoofPiece_YKPiece = 239,
			zElvodor_TioTK_RibPL	   = 240,
			zElvodor_Splice_RibPL	   = 241,	// ADD 2011-12-07 プレート追加(リブ材)
			
			//RCS PL
			RCSHybrid_Core_FramePL     = 245,	// ADD 2015-10-20
			RCSHybrid_Core_BandPL      = 246,	// ADD 2015-10-20
			RCSHybrid_Core_RibPL       = 247,	// ADD 2015-10-20
			RCSHybrid_Core_TempPL      = 248,	// ADD 2016-07-25


			/// <summary>
			/// None takes the highest byte value, 255. Keep it at the top of the range and add new
			/// kinds below it.
			/// </summary>
			None                       = 255,

		};

		///切欠き方向
		public enum PatInfo_Use : byte {
			None = 1,
			Base = 2,
			Splice = 3,
			Gusset = 4,
			Core_TDia = 5,
			Core_IDia = 6,
			Core_Plate = 7,
			Stiffener = 8,
			BH = 9,
			PurlinPiece = 10,
			BraceSheet = 11,
			JoinPL = 12,
			SetBackPL = 13,
			SleevePL = 14,
			Filler = 15,
			Rib = 16,
			Dbc = 17,
		}

		///プレート溶接
		public enum PatInfo_Weld : byte {
			None = 1,
			Kaisaki = 2,
			OneSide = 3,
			Seizou = 4
		}

		///補助線の形
		public enum PatShape_AssistKind : byte {
			/// 指定なし
			Non              = 0,
			/// ＊
			Center           = 1,
			/// □
			Clinch           = 2,
			/// ×
			FitMark          = 3,
			/// ◎
			ClinchR          = 4,
			/// ウェブ材料板
			MaterialWeb      = 5,
		}

		///寸法線の基準
		public enum PatShape_DimKind : byte {
			/// コアパネル：コアダイヤ
			CorePanel_IDia   = 1,
			/// パターン記号の為だけの特殊寸法線
			PatText          = 2,
			/// ウェブ材料：コア
			MaterialWeb_Core = 3,
		}

		///パターン内部形状
		public enum PatShape_InsideKind : byte {
			/// <summary>
			/// None is 0, which is also the value of an unset field of this type.
			/// </summary>
			None              = 0,
			/// ボルト
			Bolt              = 1,
			/// シース管
			Sleeve            = 2,
			/// CFT配管用孔
			CFTPlacingHole    = 3,
			/// CFT空気抜き用孔
			CFTAirHole        = 4,
			/// プレーティング孔
			PlatingHole       = 5,
			/// 部材割り吊り部品貫通用孔
			SecHangHole       = 6,
			/// 部材割設置用孔
			SecHoleSet        = 7,
			/// 部材割連結用孔
			SecSepHole        = 8,
			/// 部材割ロック筋孔
			SecLockRebarHole  = 9,
			/// 部材割主筋用孔
			SecMainRebarHole  = 10,
			/// 部材割フープ筋用孔
			SecHoopHole       = 11,
			/// 端板ギボシ孔
			EndPlateHole      = 12,
			/// ＣＡＤデータから取り込んだ孔
			CADHole           = 13,
		}

		///パターン内文字の指示
		public enum PatShape_TextKind : byte {
			/// なし
			Non       = 0,
			/// Ｗ記号
			Weld      = 1,
			/// ◎記号
			Clinch    = 2,
			/// 下線の線上文字用
			Scallop   = 3,
			/// 上矢印記号
			DirectionUp = 4,
		}

		///プレート　基準
		public enum PlateBasis : byte {
			/// 中心
			Center = 1,
			/// 下端
			Bottom = 2,
			/// 上端
			Top    = 3,
			Base = Bottom,
			X_Y = 4
		}

		///Core_IDia,CorePNo の接合種別指示
		public enum PlateConKind : byte {
			/// フェース
			Face = 1,
			/// スチフナー
			Side = 2,
		}

		///Flg1.dts,Flg2.dts 下ダイヤプレートの接合種別
		public enum PlateConMatKind : byte {
			/// フェース
			Face   = 1,
			/// エッジ左
			EdgeLF = 2,
			/// エッジ右
			EdgeRG = 3,
			/// <summary>
			/// Etc is placed at 255 so that it stays apart from the small named values.
			/// </summary>
			Etc    = 255,
		}

		///プレートフェース種別
		public enum PlateFaceKind : byte {
			/// 表
			Up   = 1,
			/// 裏
			Down = 2,
		}

		///プレート穴の分類
		public enum PlateHoleKind : byte {
			/// CFT配管用孔
			CFTPlacingHole = 1,
			/// CFT空気抜き用孔
			CFTAirHole = 2,
			/// レディ作成用孔
			ReadyHole = 3,
			/// 鋼材部品穴
			SecPartsExHole = 4,
			/// 端板ギボシ穴
			EndPlateHole = 5,
			/// CADから取り込んだ穴
			CADHole = 6,
			/// スカラップ穴を作成するときの穴
			xScallop_PlatingHole = 200,
			None = 0,
			NO = None,
		}

		///プレート穴形状の指定
		public enum PlateHole_ExtraShape : byte {
			/// 円
			Circle = 1,
			/// 小判
			Oval = 2,
			/// 楕円
			Ellipse = 3,

			/// 矩形 材料加工（溶接、ノッチ、切り欠き用）
			Rectangle = 4,
		}

		///プレート　種類
		public enum PlateKind : short {
			/// コアパネル
			Core_TopDia = 1,
			/// コアダイヤ
			Core_TDia   = 2,
			/// コアダイヤ
			Core_IDia   = 3,
			
			/// コアパネル
			Core_ReadyMadeTopPL = 53,
			
			/// コアパネル
			Core_Panel  = 4,
			/// コアパネル
			Core_PanelH = 5,
			/// コアパネル
			Core_PanelV = 6,

			/// ガセット
			Gusset        = 7,
			/// ガセットベース用
			Gusset_Base   = 76,
			/// スチフ
			Stiffener     = 8,
			/// 製作品ベース
			Base          = 9,
			/// 製作品ベース
			Base_SupPL    = 10,
			/// 制作品ベースのリブ板
			Base_Rib      = 11,
			/// 継手上フランジ(右端)
			Splice_FlgRight_Up = 12,
			/// 継手上フランジ(後端)
			Splice_FlgBack_Up  = 13,
			/// 継手下フランジ(右端)
			Splice_FlgRight_Down = 14,
			/// 継手下フランジ(後端)
			Splice_FlgBack_Down  = 15,
			/// 継手ウェブ(前)
			Splice_Web_Front = 16,
			/// 継手ウェブ(後)
			Splice_Web_Back  = 17,
			/// 継手上フランジ(隅)余り受け(左端)
			Splice_FlgFillerRight_L_Up = 18,
			/// 継手上フランジ(隅)余り受け(左端)
			Splice_FlgFillerBack_L_Up  = 19,
			/// 継手上フランジ(隅)余り受け(右端)
			Splice_FlgFillerRight_R_Up = 20,
			/// 継手上フランジ(隅)余り受け(右端)
			Splice_FlgFillerBack_R_Up  = 21,
			/// 継手下フランジ(隅)余り受け(左端)
			Splice_FlgFillerRight_L_Down = 22,
			/// 継手下フランジ(隅)余り受け(左端)
			Splice_FlgFillerBack_L_Down  = 23,
			/// 継手下フランジ(隅)余り受け(右端)
			Splice_FlgFillerRight_R_Down = 24,
			/// 継手下フランジ(隅)余り受け(右端)
			Splice_FlgFillerBack_R_Down  = 25,
			/// 継手ウェブ(前)余り受け(LEFT)
			Splice_WebFiller_L_Front = 26,
			/// 継手ウェブ(後)余り受け(LEFT)
			Splice_WebFiller_L_Back  = 27,
			/// 継手ウェブ(前)余り受け(RIGHT)
			Splice_WebFiller_R_Front = 28,
			/// 継手ウェブ(後)余り受け(RIGHT)
			Splice_WebFiller_R_Back  = 29,
			
			/// <summary>
			/// These entries and those that follow are not in numeric order (MaterialEdgeCap is 52
			/// and Erection_ThroughPL_Up is 93). Search by value before adding a number.
			/// </summary>
			Erection_Piece_Up = 30,
			Erection_Piece_Down = 31,
			Erection_Piece_Splice = 32,

			SetbackPL = 33,
			JointPL = 34,
			Brace_Sheet = 35,
			MaterialEdgePL_1 = 36,	// 材料端部アール板(Hago/Ypl/＋)
			MaterialEdgePL_2 = 37,	// 材料端部アール板(ＣＴ/リブ)
			MaterialEdgeCap = 52,
			StiffenerAuto = 38,
			PairFiller = 39,
			BrcSplSheet_Plate_L_Up = 40,
			BrcSplSheet_Plate_R_Up = 41,
			BrcSplSheet_Plate_L_Down = 42,
			BrcSplSheet_Plate_R_Down = 43,
			BrcCrossPLT_Plate_L = 44,
			BrcCrossPLT_Plate_R = 45,
			Erection_TopPL_Up = 46,
			Erection_TopPL_Down  = 47,
			Erection_ThroughPL_Up = 93,
			Erection_ThroughPL_Down = 94,

			/// ADD 2014-09-18 建方情報ログで計上
			Erection_JigSafetyBar = 75,

			/// <summary>
			/// The Pipe and Washer entries use 65 to 68 and 48, which lie between other groups. The
			/// free numbers in this area are scattered.
			/// </summary>
			Pipe_Base_Up   = 65,
			Pipe_Base_Down = 66,
			Pipe_BaseRib_Up = 67,
			Pipe_BaseRib_Down = 68,
			Washer = 48,

			Filler = 49,

			RibStiffener_Rib = 50,

			RibStiffener_Stiffener = 51,

			/// ADD 2013-12-27
			HanceRib_Rib= 55,

			/// ADD 2013-12-27
			HanceRib_Stiffener = 56,

			BlindPL_Out = 57,
			BlindPL_In = 58,

//#分割による新部材の表示用にインクリメント。

			PieceCorner = 60,
			PieceConnect = 61,
			PieceSupport = 62,
			Piece_Rib = 63,

			/// ADD 2013-09-17  エッジ板をPL指定に追加
			EdgePlate = 70,

			/// ADD 2010-07-18
			RipFiller = 71,

			/// ADD 2013-10-17
			SidePL = 72,

			/// ADD 2013-10-17
			ConnectFLG_Up= 73,

			/// ADD 2013-10-17
			ConnectFLG_Dn= 74,

			/// ADD 2014-04-01
			JointCombo_JointPLGst	= 80,
			/// ADD 2014-04-01
			JointCombo_BraceKm		= 81,
			/// ADD 2014-04-01
			JointCombo_BraceSheet	= 82,
			/// ADD 2014-04-12    
			JointCombo_Gst_BraceSheet=83,
			JointCombo_StrutGusset	 = 84,
			JointCombo_SteadyGusset	 = 85,
			
			/// ADD 2015-09-28
			MatWeldPL_Web = 90,

			/// ADD 2015-09-28
			MatWeldPL_BraceSheetRib = 91,

			/// ADD 2015-09-28
			MatWeldPL_BraceTriangleRib = 92,

			Material_FlgUp = 100,
			Material_FlgDn = 101,
			Material_Web = 102,

			Material_SpreadTrianglePL_Web = 105,

			/// ADD 2010-01-25
			Material_SpreadDoublePL_FlgUp = 120,
			Material_SpreadDoublePL_FlgDn = 121,
			Material_SpreadDoublePL_Web = 122,

			Material_BoxUp = 130,
			Material_BoxDn = 131,
			Material_BoxLf = 132,
			Material_BoxRg = 133,

			/// ADD 鋼材部品2D
			SecSleeve_SupPL = 170,

			SecDeckSupPL = 171,

			/// ADD 2004/12/13        鋼材部品2D
			SecPartsEx = 172,

			/// ADD 2005/06/30        袖鉄筋部材2D
			SecSRCBand = 173,

			/// ADD 2006/08/28        ウェザーボード
			SecWeatherboard = 174,

			//レディ作成目的で新登録
			ReadyBase = 200,
			ReadyBraceSheet = 201,
			ReadySleeve = 202,
			ReadySleeve_HRSPStick = 204,
			ReadyCoreTDia = 203,
			ReadyColumnCoupler_Up = 205,
			ReadyColumnCoupler_Down = 206,
			
			//制作品PL追加
			zElvodor_QFU_PedestalPL = 1001,
			zElvodor_QFU_UpBasePL   = 1002,
			zElvodor_QFU_RibTPL     = 1003,
			zElvodor_QFU_RibPL      = 1004,

			//スプライス材追加
			zElvodor_Joint_SplitPL	    = 1011,
			zElvodor_Joint_Filler	    = 1012,
			zElvodor_Joint_SplitT_FLGPL = 1013,
			zElvodor_Joint_SplitT_WEBPL = 1014,
			zElvodor_Joint_SplitT_RibPL = 1015,

			//部材割りの板
			zElvodor_RoofPiece_YKPiece = 1020,	// 部材板＝横向き柱梁補剛板（YKPIECE）

			//TIO.TK 材の板
			zElvodor_TioTK_RibPL = 1030,

			//ADD 2013-07-02 
			zElvodor_Splice_RibPLU = 1040,
			zElvodor_Splice_RibPLD = 1041,
			
			//ADD 2015-10-17 RCSハイブリッド.
			RCSHybrid_Core_FramePL    = 1101,
			RCSHybrid_Core_BandPL_Up  = 1102,
			RCSHybrid_Core_BandPL_Dn  = 1103,
			RCSHybrid_Core_RibPL_Up   = 1104,
			RCSHybrid_Core_RibPL_Dn   = 1105,
			RCSHybrid_Core_TempPL     = 1106, // ADD 2017-06-12
			Core_InsideWP = 1107,
			Core_PanelExceptWP = 1108,
			Core_OutSidePL = 1109,
			Core_SidePL_Out = 1110,
			Core_SidePL_In = 1111,
			Core_FlgPL_Left = 1112,
			Core_FlgPL_Right = 1113,
			Core_BaseRib_WP = 1114,
			Core_BaseRib_BP = 1115,
			Core_BaseRib_WP_CL = 1116,
			Core_BaseRib_BP_CL = 1117,
			ThroughPL_UpL = 1118,
			ThroughPL_UpR = 1119,
			ThroughPL_TpR = 1120,
			ThroughPL_DwL = 1121,
			ThroughPL_DwR = 1122,
			ThroughPL_KS2kaku = 1123,
			ThroughPL_KSkaku = 1124,
			Core_FillerFlgPL_Left_Right = 1125,
			Core_TWFiller = 1126,
			Core_TIP_D = 1127,
			Core_TIP_2L = 1128,
			Core_TIP_2R = 1129,
			Core_TIP_Tp = 1130,
			Material_BoxLfFront = 1131,
			Material_BoxRgFront = 1132,
			Material_BoxLfBack = 1133,
			Material_BoxRgBack = 1134,
			Material_BWUpLf = 1135,
			Material_BWUpLfBt = 1136,
			Material_BWDwLf = 1137,
			Material_BWDwLfBt = 1138,
			Material_BWUpRg = 1139,
			Material_BWUpRgBt = 1140,
			Material_BWDwRg = 1141,
			Material_BWDwRgBt = 1142,
			Material_BWUpLf2 = 1143,
			Material_BWUpLfBt2 = 1144,
			Material_BWDwLf2 = 1145,
			Material_BWDwLfBt2 = 1146,
			Material_BWUpRg2 = 1147,
			Material_BWUpRgBt2 = 1148,
			Material_BWDwRg2 = 1149,
			Material_BWDwRgBt2 = 1150,
			Material_SpreadCapUp = 1151,
			Material_SpreadCapDn = 1152,
			Material_SpreadCapLf = 1153,
			Material_SpreadCapRg = 1154,
			Core_TDia_HiStage = 1155,
			Core_TDia_HiStage_Filler = 1156,
			Material_HiStage = 1157,
			Material_CornerFillerUpLf = 1158,
			Material_CornerFillerUpRg = 1159,
			Material_CornerFillerDwLf = 1160,
			Material_CornerFillerDwRg = 1161,
			CornerBeam_LfUp = 1162,
			CornerBeam_LfDn = 1163,
			CornerBeam_RgUp = 1164,
			CornerBeam_RgDn = 1165
		}

		///スカラップ切欠き識別
		public enum PlateScallopKind : byte {
			/// スカラップ
			Scallop  = 1,
			/// スナップカット
			SnipCut  = 2,
			/// 線付SC用
			SnipLine = 3,
			/// 角部R欠き
			CornerR  = 4,
			/// 線付小判穴(制作品鉛直プレート直交方向用)
			AngScp   = 5,
		}

		///スカラップＲ設定
		public enum PlateScallopR : byte {
			/// 指定値を使用する
			Value     = 1,
			/// 材料において指定された値
			MaterialR = 2,
		}

		///スカラップ位置設定
		public enum PlateScallopSite : byte {
			/// Ｒなし
			None = 0,
			/// コアパネル：ウェブ
			CorePanel_WEB = 1,
			/// コアパネル：フランジ
			CorePanel_FLG = 2,
			/// コアパネル：貫通フランジ
			CorePanel_Through = 3,
			/// ＳＲＣ コアパネル：ウェブ
			SRCCorePanel_WEB = 41,
			/// ＳＲＣ コアパネル：フランジ
			SRCCorePanel_FLG = 42,
			/// ＳＲＣ コアパネル:貫通フランジ Panel
			SRCCorePanel_ThroughPanelH = 43,
			/// ＳＲＣ コアパネル:貫通フランジ Plate(0.8 mm)
			SRCCorePanel_Through = 44,
			/// コアダイヤ
			IDia           = 4,
			/// ＳＲＣ コアダイヤ
			SRCIDia        = 5,
			/// ＳＲＣ エアー抜孔
			SRCIDia_AirHole = 6,
			/// 隔壁板：柱大梁
			Gusset_Column  = 7,
			/// 隔壁板：大梁小梁
			Gusset_Girder  = 8,
			/// 制作品ベース：サポート板
			Base_SupPL     = 18,
			/// 制作品ベースのリブ板
			Base_Rib       = 9,
			/// ブレースシート
			BraceSheet     = 10,
			/// 補剛材&ブレースシート共通のシートの方
			PurlinPiece    = 11,
			/// リブ
			HanceRib_Rib   = 12,
			/// スチフナ
			HanceRib_Stiffener = 13,
			/// リブスチフ
			RibStiffener_Stiffener = 14,
			/// トラス材端部ガセット用スカラップ(部分用)
			StrutSec       = 15,
			/// トラス材端部エッジ用スカラップ
			StrutEtc       = 16,
			/// 壁面の端板
			WallPiece      = 17,
			/// ペア梁
			PairBuild      = 19,
			/// 鋼材部品2Dのスチフナー用スカラップ
			SecWeatherboard_Stiffener = 30,
			/// 部材隠面PL内のスカラップ 系統 (主フランジ用)
			MatWeldPL_WebMainFLG = 50,
			/// 部材隠面PL内のスカラップ 系統 (従フランジ用)
			MatWeldPL_WebSubFLG  = 51,
			
			/// ADD 2013-08-30
			DiaOne_Web           = 70,

			/// <summary>
			/// The scallop site values are grouped in blocks (0-19, 30, 41-51, 70-81, 100-104, 120,
			/// 150, 200-230) and declared out of order. Use them by value.
			/// </summary>
			ThroughBeam_Web        = 80,
			SRCThroughBeam_Web     = 81,
			
			/// 【 コアダイヤ or コアパネル の 外部・内部フランジ】
			/// 接する先は、ＩＤＩＡ．
			WeldWeb_CoreDiaPanelFLG  = 100,
			/// 【 コアダイヤ or コアパネル の 外部・内部ウェブ】   
			WeldWeb_CoreDiaPanelWEB  = 101,

			/// 【 材料側 フランジ 】
			WeldWeb_FlgThick         = 102,
			WeldWeb_MaterialFace     = 103,
			/// 鉛直リブ
			WeldWeb_VerticalRib      = 104,

			/// プレート厚による回避
			Avoid_PlateThick         = 120,
			
			/// CFT 水抜き孔
			CFTAirHole_IDia          = 150,
			
			/// 外部形状Ｒ Upperフランジ(左角用)
			OutlineR_GUpCornerR      = 200,
			/// 外部形状Ｒ Lowerフランジ(左角用)
			OutlineR_GDnCornerR      = 201,
			/// 外部形状Ｒ Topフランジ(著しく変形する場合あり）
			OutlineR_GTopCornerR     = 202,
			/// 外部形状Ｒ コアダイヤ
			OutlineR_CoreDia         = 203,
			/// 外部形状Ｒ ＳＲＣコアダイヤ
			OutlineR_CoreDiaSRC      = 204,
			/// 外部形状Ｒ 材料フランジハンチ
			OutlineR_MaterialFlgHance = 205,
			
			/// リブ材 ブレース及び梁(HanceTri)ﾊﾝﾁ翼端を切る場合の翼部曲線ハンチの曲率
			CurveR_BraceHanceWEB   = 220,
			
			/// 外部形状Ｒ 制作品仕口梁などで鉛直断面図で丸め
			Roll_OutlineR = 230,


		}

		///溶接記号によるスカラップ位置設定
		public enum PlateWeldScallopKind : byte {
			/// スカラップ無し
			None      = 1,
			/// 標準
			ArcArc    = 2,
			/// →      
			LineArc   = 3,
			/// <summary>
			/// ArcArc2 and NonScalop have no labels. NonScalop at 5 is a separate value from None
			/// at 1.
			/// </summary>
			ArcArc2   = 4,
			NonScalop = 5,
		}

		///材片の関係
		public enum RelationMaterial : byte {
			/// <summary>
			/// Only Parallel has a named value. Every other relation falls under Etc at 255.
			/// </summary>
			Parallel = 1,        // TFC_YES
			Etc = 255,           // TFC_NO
		}

		///吊り部品のカバープレート
		public enum SecCoverPLPosition : byte {
			Inside = 1,
			Outside = 2,
		}

		///鉄筋の類の穴設定
		public enum SecHoleKind : byte {
			/// 部材配置部品 HA 吊り部品貫通用孔
			HangHole         = 1,
			/// 部材配置部品 固定孔
			HoleSet          = 2,
			/// 部材配置部品 連結孔
			SepHole          = 3,
			/// 部材配置部品 締付筋孔
			LockRebarHole    = 4,
			/// 部材配置部品 主筋用孔
			MainRebarHole    = 5,
			/// 部材配置部品 フープ筋用孔
			HoopHole         = 6,
			/// 部材配置部品 タイロッド
			TieRodHole       = 7,
			/// 部材配置部品 壁ホールセット
			WallHoleSet      = 8,
			/// xSleeve: 袖付きガセット孔
			xSleeve          = 200,
			Sleeve = xSleeve
		}

		///部材配置部品 種別
		public enum SecMaterialKind : byte {
			RaiseBz             = 1,
			Tight               = 2,
			Deck                = 3,
			RaiseBz_JointPL     = 4,
			CoverPL             = 5,
		}

		///反転指示を元ファイルで設定している箇所
		///（通常、この値はゼロである）
		[Flags]
		public enum SecPartsExFigureReverse : byte {
			/// <summary>
			/// These are flags. Framing | Elevation = 3 means the figure is reversed about both
			/// axes, and None at 0 means no reversal.
			/// </summary>
			None = 0,
			/// 縦軸で反転
			Framing = 1,
			/// 横軸で反転
			Elevation = 2,
		}

		///部材配置部品 2D
		public enum SecPartsExKind : byte {
			Parts = 1,
			Figure = 2,		// 【図形】
		}

		///袖鉄筋 設置位置
		public enum SecSleeveInpUD : byte {
			///　鉄骨 軸上
			Steel = 0,
			///　床面より 鉛直
			FloorUD = 1,
			///　床面より 水平
			Floor = 2,
			/// <summary>
			/// SteelCenter at 3 follows the three labelled placements. Steel at 0 is the value of
			/// an unset field.
			/// </summary>
			SteelCenter = 3,
		}

		///袖鉄筋 種別
		public enum SecSleeveKind : byte {
			Sleeve = 1,
			HiRing = 2,
			FD = 3,
			OSRing = 4,
			EGRing = 5,
		}

		///部材割時 一時部材
		public enum SecTempPieceKind : byte {
			/// ネットフック
			NetHook = 1,
			/// 吊り部品
			HangPiece = 2,
			/// 建方部品
			BuildPiece = 3,
			/// 親綱掛け部品
			LifelinePiece = 4,
			/// 落橋防止用ブラケット
			FallStopPiece = 5,
			/// 高所作業床
			HighStage = 7,
		}

		///ウェザーボード
		public enum SecWeatherboardType : byte {
			/// 繰り抜き穴
			HollowOut = 1,
			/// スチフナーを付ける
			Stiffener = 2,
		}

		///ウェザーボード用部材内部孔
		public enum SecWeatherboard_Cut : byte {
			Non = 1,
			Split = 2,
			Slit = 3,
		}

		///ウェザーボード用部材内部孔
		public enum SecWeatherboard_CutDirect : byte {
			Vertical = 1,
			Holizon = 2,
		}

		///勾配の基準指示
		public enum SetbackBasis : byte {
			Shape = 1,
			Input = 2,
		}

		///通り芯とキープランの指定
		public enum SetbackIDType : byte {
			Street = 1,
			Keyplan = 2,
		}

		///フロア勾配設定種別
		public enum SlopeBasis : byte {
			Point2D = 1,
			AngleLF = 2,
			AngleRG = 3,
			Point3D = 4,
			Flat    = 5,
		}

		///基準線の勾配可変を置換える指定
		public enum SlopeDraftMode : byte {
			None = 1,
			Draw = 2,
		}

		///基準線種別
		public enum StreetKind : byte {
			/// 通り芯：X方向
			XLine   = 1,
			/// 通り芯：Y方向
			YLine   = 2,
			/// 通り芯：ＣＡＤ
			CADLine = 3,
		}

		///基準線表示の書き方 （責任者の他 通り、芯 も指す事があるので、各出力先ごとに指定する必要あり）
		public enum StreetLineStyle : byte {
			/// Ｘ
			Line = 1,
			/// Φ
			Arc = 2,
		}

		///基準線の通り芯マーク
		public enum StreetMark : byte {
			/// 非表示
			Non   = 1,
			/// □が始点
			Start = 2,
			/// □が終点
			End   = 3,
			/// □が始点と終点
			ALL   = 4,
			/// 第２の値のように、格子を表示
			Parameter = 100,
		}

		///基準線の通り芯の通り出し指示
		public enum StreetMarkPos : byte {
			/// 内側
			Inside = 1,
			/// 外側
			Outside = 2,
		}

		///基準線の種別
		public enum StreetType : byte {
			/// 正式通り芯
			Real = 1,
			/// 略式通り芯（ＸＹ管理から取り込む）
			Dummy = 2,
		}

		///壁面入力設定
		public enum WallFaceSec_Direct : byte {
			/// 縦方向
			Vertical = 1,
			/// 横方向
			Horizon  = 2,
		}

		/// <summary>
		/// Base and Input use 1 and 2. An unset field of this type holds 0, which matches neither.
		/// </summary>
		public enum WallFaceSec_Type : byte {
			/// なし
			Base  = 1,
			/// あり
			Input = 2,
		}

		///窓の寸法線タイプ
		public enum WallWindow_DimStyle : byte {
			/// 指定は特になし（＝その他の指定が優先になるので注意）
			None   = 1,
			/// （窓幅＋柱幅）Ａタイプ
			AddGap = 2,
			/// 窓幅間を測るための寸法線
			SepGap = 3,
		}

		///角丸め頂点の種類（右上・左上・左下・右下の円弧）
		public enum RoundEdgePosKind : byte {
			RBezierArcUR = 1,
			RBezierArcUL = 2,
			RBezierArcLL = 3,
			RBezierArcLR = 4,
		}

		///材料図形の辺の接続面Ex（Figure2D_SideExMaterial.FaceEx：面番号×10＋面内位置）
		public enum MaterialParts_Figure_SideFaceEx : byte {
			/// 指定なし
			Non = 0,
		}
	}
}

}
