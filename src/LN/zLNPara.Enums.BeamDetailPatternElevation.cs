using System;

namespace LN
{
	public partial class zLNPara
	{
		/// <summary>
		/// 列挙型
		/// </summary>
		public partial class Enums
		{
			/// <summary>
			/// 梁リスト
			/// </summary>
			public partial class Beam
			{
				/// <summary>
				/// 小口寸法線の種類
				/// </summary>
				public enum SndSleeveDim : byte
				{
					/// <summary>
					/// 小口1寸法
					/// </summary>
					Type1 = 1,

					/// <summary>
					/// 小口2寸法
					/// </summary>
					Type2 = 2,

					/// <summary>
					/// 小口3寸法
					/// </summary>	
					Type3 = 3,

					/// <summary>
					/// 小口4寸法（片側のみ表記）
					/// </summary>	
					Type4 = 4,
				};

				/// <summary>
				/// 混合小口寸法線の種類
				/// </summary>
				public enum SndSleeveDimBs : byte
				{
					/// <summary>
					/// 小口5寸法（白抜き）
					/// </summary>
					Type1 = 1,

					/// <summary>
					/// 小口6寸法（黒囲み）
					/// </summary>
					Type2 = 2,
				};

				/// <summary>
				/// 小口記号の種類
				/// </summary>
				public enum SndSleeveMark : byte
				{
					/// <summary>
					/// 小口1マーク
					/// </summary>
					Type1 = 1,

					/// <summary>
					/// 小口2マーク
					/// </summary>
					Type2 = 2,

					/// <summary>
					/// 小口3（黒囲みボルトマーク）マーク
					/// </summary>
					Type3 = 3,

				};

				/// <summary>
				/// スパン指示記号の種類
				/// </summary>
				public enum SpanAuto : byte
				{
					/// <summary>
					/// 従来
					/// </summary>
					Type1 = 1,

					/// <summary>
					/// 追加自動加工記号
					/// </summary>
					Type2 = 2,
				};

				/// <summary>
				/// 端部Ｙ通に対する軸端部寸法線の種類
				/// </summary>
				public enum StDim : byte
				{
					/// <summary>
					/// 従来
					/// </summary>
					Type1 = 1,

					/// <summary>
					/// 別線
					/// </summary>
					Type2 = 2,
				};
			};

			/// <summary>
			/// キープラン
			/// </summary>
			public class KeyPlan
			{
				/// <summary>
				/// 記号
				/// </summary>
				public enum MNo : byte
				{
					/// <summary>
					/// 記号なし
					/// </summary>
					None = 1,

					/// <summary>
					/// ○
					/// </summary>
					ON = 2,

					/// <summary>
					/// （）
					/// </summary>
					ONPar = 3,
				};

				/// <summary>
				/// マスター記号位置
				/// </summary>
				public enum MPos : byte
				{
					/// <summary>
					/// 片側のみ
					/// </summary>
					OneSide = 1,

					/// <summary>
					/// 両側
					/// </summary>
					Both = 2,
				};

				/// <summary>
				/// マスター記号種別
				/// </summary>
				public enum MStyle : byte
				{
					/// <summary>
					/// 記号なし
					/// </summary>
					None = 1,

					/// <summary>
					/// ○一
					/// </summary>
					One = 2,

					/// <summary>
					/// ○一一－○一
					/// </summary>
					Two = 3,

					/// <summary>
					/// ○一一一－○一
					/// </summary>
					Ten = 4,
				};

				/// <summary>
				/// 補助図を表示する
				/// </summary>
				public enum MSubF : byte
				{
					/// <summary>
					/// 補助図を出さない
					/// </summary>
					OFF = 1,

					/// <summary>
					/// 補助図を出す
					/// </summary>
					ON = 2,
				};

				/// <summary>
				/// 補助図記号線種別
				/// </summary>
				public enum MSubLS : byte
				{
					/// <summary>
					/// 通常線
					/// </summary>
					Line = 1,

					/// <summary>
					/// 一点鎖線
					/// </summary>
					OneLine = 2,
				};

				/// <summary>
				/// 補助図記号表示
				/// </summary>
				public enum MSubN : byte
				{
					/// <summary>
					/// 補助図記号を出さない
					/// </summary>
					OFF = 1,

					/// <summary>
					/// 補助図記号を出す
					/// </summary>
					ON = 2,
				};
			};
			/// <summary>
			/// 目違い板割図
			/// </summary>
			public class FurringAPlan
			{
				/// <summary>
				/// 垂直心線
				/// </summary>
				public enum CentLn : byte
				{
					/// <summary>
					/// しない
					/// </summary>
					OFF = 1,

					/// <summary>
					/// する
					/// </summary>
					ON = 2,
				};

				/// <summary>
				/// 板割図 ピース番号表
				/// </summary>
				public enum DDepthView : byte
				{
					/// <summary>
					/// しない
					/// </summary>
					OFF = 1,

					/// <summary>
					/// する
					/// </summary>
					ON = 2,
				};

				/// <summary>
				/// 天端左右寸法
				/// </summary>
				public enum DimDbc : byte
				{
					/// <summary>
					/// 中心
					/// </summary>
					Center = 1,

					/// <summary>
					/// Ｂ通り
					/// </summary>
					Basis = 2,
				};

				/// <summary>
				/// 下フランジ寸法
				/// </summary>
				public enum DimDbcDn : byte
				{
					/// <summary>
					/// しない
					/// </summary>
					OFF = 1,

					/// <summary>
					/// する
					/// </summary>
					ON = 2,
				};

				/// <summary>
				/// 左右面寸法
				/// </summary>
				public enum DimDbcLf : byte
				{
					/// <summary>
					/// しない
					/// </summary>
					OFF = 1,

					/// <summary>
					/// する
					/// </summary>
					ON = 2,
				};

				/// <summary>
				/// 表面通り寸法
				/// </summary>
				public enum DimDbcOse : byte
				{
					/// <summary>
					/// 中心
					/// </summary>
					Center = 1,

					/// <summary>
					/// Ｂ通り
					/// </summary>
					Basis = 2,
				};

				/// <summary>
				/// 変化寸法の表示方向(上記が中心の場合に有効)
				/// </summary>
				public enum DimDbcOseH : byte
				{
					/// <summary>
					/// 下表示
					/// </summary>
					Down = 1,

					/// <summary>
					/// 上表示
					/// </summary>
					Top = 2,
				};

				/// <summary>
				/// 上記寸法の表示方向(Ｂ通り設定時、中心設定の場合に有効)
				/// </summary>
				public enum DimDbcOseV : byte
				{
					/// <summary>
					/// 左表示
					/// </summary>
					Left = 1,

					/// <summary>
					/// 右表示
					/// </summary>
					Right = 2,
				};

				/// <summary>
				/// 鉛直面寸法
				/// </summary>
				public enum DimDbcRg : byte
				{
					/// <summary>
					/// しない
					/// </summary>
					OFF = 1,

					/// <summary>
					/// する
					/// </summary>
					ON = 2,
				};

				/// <summary>
				/// 上フランジ寸法
				/// </summary>
				public enum DimDbcUp : byte
				{
					/// <summary>
					/// しない
					/// </summary>
					OFF = 1,

					/// <summary>
					/// する
					/// </summary>
					ON = 2,
				};

				/// <summary>
				/// 風向き表示
				/// </summary>
				public enum DimWindDimPos : byte
				{
					/// <summary>
					/// しない
					/// </summary>
					OFF = 1,

					/// <summary>
					/// する
					/// </summary>
					ON = 2,
				};

				/// <summary>
				/// 風向き(外から読むか、風上から読むか)
				/// </summary>
				public enum DimWindLeg : byte
				{
					/// <summary>
					/// 外から見た場合
					/// </summary>
					Out = 1,

					/// <summary>
					/// 風上から見た場合
					/// </summary>
					Wind = 2,
				};

				/// <summary>
				/// 返り高さ方向表示
				/// </summary>
				public enum DimWindSide : byte
				{
					/// <summary>
					/// しない
					/// </summary>
					OFF = 1,

					/// <summary>
					/// する
					/// </summary>
					ON = 2,
				};

				/// <summary>
				/// 寸法マーク表示形式（パターン色指示）
				/// </summary>
				public enum DmarkViewRule : byte
				{
					/// <summary>
					/// ANDTH用（5色使用）
					/// </summary>
					All = 1,

					/// <summary>
					/// back.mark形式（青:.backMarkON 赤:.OFF）
					/// </summary>
					Back = 2,

					/// <summary>
					/// del.mark形式（青:.backMarkOFF 赤:.OFF）
					/// </summary>
					Del = 3,

					/// <summary>
					/// end.mark形式（青:.backMarkON 赤:.OFF）
					/// </summary>
					End = 4,
				};

				/// <summary>
				/// 出荷単位ごと板割可能表示
				/// </summary>
				public enum DraftPce : byte
				{
					/// <summary>
					/// しない
					/// </summary>
					OFF = 1,

					/// <summary>
					/// する
					/// </summary>
					ON = 2,

					/// <summary>
					/// 面に会わせる
					/// </summary>
					Face = 3,
				};

				/// <summary>
				/// ＰＣｈ位置
				/// </summary>
				public enum LPos : byte
				{
					/// <summary>
					/// 無し
					/// </summary>
					Off = 1,

					/// <summary>
					/// 左
					/// </summary>
					Left = 2,

					/// <summary>
					/// 下
					/// </summary>
					Down = 3,

					/// <summary>
					/// 右
					/// </summary>
					Right = 4,

					/// <summary>
					/// 上
					/// </summary>
					Up = 5,
				};

				/// <summary>
				/// ＰＣｈ表示タイプ
				/// </summary>
				public enum ThickLn : byte
				{
					/// <summary>
					/// 従来計算値表示（端隙→隙間 ※平板は従来通り）
					/// </summary>
					Act = 1,

					/// <summary>
					/// ＨＰ接合面間距離表示（端隙→端距離 ※当て板は従来通り）
					/// </summary>
					Fix = 2,
				};

				/// <summary>
				/// 表示モード
				/// </summary>
				public enum Vmode : byte
				{
					/// <summary>
					/// ノーマルモード
					/// </summary>
					Normal = 1,

					/// <summary>
					/// 点表示モード
					/// </summary>
					Point = 2,

					/// <summary>
					/// 薄墨表示モード
					/// </summary>
					Gray = 3,
				};
			};
			/// <summary>
			/// 材料リスト
			/// </summary>
			public class Form
			{
				/// <summary>
				/// 心の記号を大きくする
				/// </summary>
				public enum DHCore : byte
				{
					/// <summary>
					/// 大きくする
					/// </summary>
					ON = 1,

					/// <summary>
					/// 大きくしない
					/// </summary>
					OFF = 2,
				};

				/// <summary>
				/// 面外４回り2\2\2\4リスト
				/// </summary>
				public enum DHDeckPL : byte
				{
					/// <summary>
					/// 出す
					/// </summary>
					ON = 1,

					/// <summary>
					/// 出さない
					/// </summary>
					OFF = 2,
				};

				/// <summary>
				/// 面内４回り2\2\2\4リスト
				/// </summary>
				public enum DHDiaPL : byte
				{
					/// <summary>
					/// 出す
					/// </summary>
					ON = 1,

					/// <summary>
					/// 出さない
					/// </summary>
					OFF = 2,
				};

				/// <summary>
				/// リブプレートの板厚差で分割
				/// </summary>
				public enum DHRibPL : byte
				{
					/// <summary>
					/// 分割する
					/// </summary>
					ON = 1,

					/// <summary>
					/// 分割しない
					/// </summary>
					OFF = 2,
				};

				/// <summary>
				/// スラブバー大口
				/// </summary>
				public enum DHSlv : byte
				{
					/// <summary>
					/// 出す
					/// </summary>
					ON = 1,

					/// <summary>
					/// 出さない
					/// </summary>
					OFF = 2,
				};

				/// <summary>
				/// プレート１本単位で寸法表示
				/// </summary>
				public enum DHStdPL : byte
				{
					/// <summary>
					/// 表示する
					/// </summary>
					ON = 1,

					/// <summary>
					/// 表示しない
					/// </summary>
					OFF = 2,
				};

				/// <summary>
				/// 図面作成基準位置
				/// </summary>
				public enum DrawBase : byte
				{
					/// <summary>
					/// 図面原点を起点とする
					/// </summary>
					Zumen = 1,

					/// <summary>
					/// 交点を起点とする
					/// </summary>
					StreetBase = 2,
				};

				/// <summary>
				/// 外周枠を表記するか
				/// </summary>
				public enum DrawFrame : byte
				{
					/// <summary>
					/// 外周枠を表記しない
					/// </summary>
					OFF = 1,

					/// <summary>
					/// 外周枠を表記する
					/// </summary>
					ON = 2,
				};

				/// <summary>
				/// 形鋼リスト形式選択
				/// </summary>
				public enum FileForm : byte
				{
					/// <summary>
					/// 「梁リス材料」を使用する
					/// </summary>
					OFF = 1,

					/// <summary>
					/// 「一般形鋼材料リス」を使用する
					/// </summary>
					ON = 2,
				};

				/// <summary>
				/// マーク表示モート
				/// </summary>
				public enum FileKNo : byte
				{
					/// <summary>
					/// 一般材を表記
					/// </summary>
					OFF = 1,

					/// <summary>
					/// しない
					/// </summary>
					ON = 2,
				};

				/// <summary>
				/// マーク飛ばし表示設定 
				/// 処理対象：みんなで作成（出力処理自体はしない）
				/// </summary>
				public enum HiSkip : byte
				{
					/// <summary>
					/// 飛ばし表示する
					/// </summary>
					ON = 1,

					/// <summary>
					/// 飛ばし表示しない
					/// </summary>
					OFF = 2,
				};

				/// <summary>
				/// 材料リスト配色
				/// </summary>
				public enum Mode : byte
				{
					/// <summary>
					/// 通常配色
					/// </summary>
					Normal = 1,

					/// <summary>
					/// 顧客別配色
					/// </summary>
					Qualalin = 2,
				};
			};
			/// <summary>
			/// 梁詳細図
			/// </summary>
			public class Detail
			{
				/// <summary>
				/// Ｂ通溶接寸法位置
				/// </summary>
				public enum BWeldDimPos : byte
				{
					/// <summary>
					/// ミコ背面
					/// </summary>
					Type1 = 1,

					/// <summary>
					/// ウエブ中心
					/// </summary>
					Type2 = 2,
				};

				/// <summary>
				/// 継手添板集計での角金物の扱い
				/// </summary>
				public enum BrcBKPatKak : byte
				{
					/// <summary>
					/// ①の部位から請負会社部位集計を流用するものとする。
					/// </summary>
					Type1 = 1,

					/// <summary>
					/// ②の部位ごと添板本数×４枚とする。
					/// </summary>
					Type2 = 2,

					/// <summary>
					/// ③の部位切替ボルト本数×部品数とする。
					/// </summary>
					Type3 = 3,
				};

				/// <summary>
				/// スパン指示記号寸法設定
				/// </summary>
				public enum BrcBoltDim : byte
				{
					/// <summary>
					/// 各スパン別に表記
					/// </summary>
					Type1 = 1,

					/// <summary>
					/// 径別一括表記
					/// </summary>
					Type2 = 2,

					/// <summary>
					/// 部材長利用
					/// </summary>
					Type3 = 3,
				};

				/// <summary>
				/// ピッチ寸法設定
				/// </summary>
				public enum BrcDPropo : byte
				{
					/// <summary>
					/// ①比例寸法付き
					/// </summary>
					Type1 = 1,

					/// <summary>
					/// ②実寸法付き
					/// </summary>
					Type2 = 2,

					/// <summary>
					/// ③実寸法・切上げ整数付き
					/// </summary>
					Type3 = 3,
				};

				/// <summary>
				/// 孔心間寸法集計方式
				/// </summary>
				public enum BrcHoleCLDim : byte
				{
					/// <summary>
					/// 継手形状毎（切上げ整数）
					/// </summary>
					Type1 = 1,

					/// <summary>
					/// 機種×注文符号混在（切上げ整数）
					/// </summary>
					Type2 = 2,
				};

				/// <summary>
				/// スパン記号集計（複数部位対応）
				/// </summary>
				public enum BrcNumPoint : byte
				{
					/// <summary>
					/// 機も網混在で集計する
					/// </summary>
					Type1 = 1,

					/// <summary>
					/// 機のみで集計する
					/// </summary>
					Type2 = 2,

					/// <summary>
					/// 網のみで集計する
					/// </summary>
					Type3 = 3,
				};

				/// <summary>
				/// 750ランクの寸法記号非表示する
				/// </summary>
				public enum BrcNumfigure : byte
				{
					/// <summary>
					/// ①寸法記号を表示しない（優先）
					/// </summary>
					Type1 = 1,

					/// <summary>
					/// ②寸法記号を表示する
					/// </summary>
					Type2 = 2,

					/// <summary>
					/// ③梁リストの設定を参照する
					/// </summary>
					Type3 = 3,

					/// <summary>
					/// ④別単位で寸法記号を表示しない
					/// </summary>
					Type4 = 4,
				};

				/// <summary>
				/// 接合部品表記
				/// </summary>
				public enum BrcParts : byte
				{
					/// <summary>
					/// 機器用接合部品
					/// </summary>
					Type1 = 1,

					/// <summary>
					/// 機器用接合部品＋網機用接合部品
					/// </summary>
					Type2 = 2,
				};

				/// <summary>
				/// 座屈止め留め材リブ継手添板
				/// </summary>
				public enum BrcSeetPatJnt : byte
				{
					/// <summary>
					/// 添板を出力しない
					/// </summary>
					None = 1,

					/// <summary>
					/// 部材製作会社出力
					/// </summary>
					Pat = 2,

					/// <summary>
					/// 現場連結金物
					/// </summary>
					Connect = 3,

					/// <summary>
					/// 部材と連結金物
					/// </summary>
					Both = 4,
				};

				/// <summary>
				/// 基準寸法線以外をボルト径別集計
				/// </summary>
				public enum BrcSize : byte
				{
					/// <summary>
					/// しない
					/// </summary>
					Type1 = 1,

					/// <summary>
					/// する
					/// </summary>
					Type2 = 2,
				};

				/// <summary>
				/// W通溶接寸法位置
				/// </summary>
				public enum DbcWebDimPos : byte
				{
					/// <summary>
					/// ミコ背面
					/// </summary>
					Type1 = 1,

					/// <summary>
					/// ウエブ中心
					/// </summary>
					Type2 = 2,
				};

				/// <summary>
				/// フランジボルトの見込み方向振り分け
				/// </summary>
				public enum FLGBmAng : byte
				{
					/// <summary>
					/// ①通常通り
					/// </summary>
					Type1 = 1,

					/// <summary>
					/// ②φ部分を敷きかえる
					/// </summary>
					Type2 = 2,
				};

				/// <summary>
				/// ガセットの当ゲージ寸法表記位置
				/// </summary>
				public enum GstDimFit : byte
				{
					/// <summary>
					/// ①設定のみ
					/// </summary>
					Type1 = 1,

					/// <summary>
					/// ②孔心から
					/// </summary>
					Type2 = 2,
				};

				/// <summary>
				/// gst持出し寸法表記の単位
				/// </summary>
				public enum GstDimType : byte
				{
					/// <summary>
					/// 従来通り部材チェック工程毎で表出力
					/// </summary>
					Type1 = 1,

					/// <summary>
					/// 一番長いgst単位で表出力
					/// </summary>
					Type2 = 2,

					/// <summary>
					/// 空amari製作単位で表出力
					/// </summary>
					Type3 = 3,

					/// <summary>
					/// 空amari送り方向で表出力
					/// </summary>
					Type4 = 4,
				};

				/// <summary>
				/// 孔心出力設定
				/// </summary>
				public enum HoleLPos : byte
				{
					/// <summary>
					/// 現場連結部位は両部材に孔を作る
					/// </summary>
					Type1 = 1,

					/// <summary>
					/// 中央部材のみ孔を作る
					/// </summary>
					Type2 = 2,
				};

				/// <summary>
				/// スパン記号集計（複数部位対応）
				/// </summary>
				public enum NumPoint : byte
				{
					/// <summary>
					/// 機金物・網金物
					/// </summary>
					Type1 = 1,

					/// <summary>
					/// 機金物のみで集計する
					/// </summary>
					Type2 = 2,

					/// <summary>
					/// 網金物のみで集計する
					/// </summary>
					Type3 = 3,
				};

				/// <summary>
				/// 750ランクの寸法記号に15を付記する
				/// </summary>
				public enum Numfigure : byte
				{
					/// <summary>
					/// ①寸法記号に15を付記しない（優先）
					/// </summary>
					Type1 = 1,

					/// <summary>
					/// ②寸法記号に15を付記する
					/// </summary>
					Type2 = 2,

					/// <summary>
					/// ③梁リストの設定を参照する
					/// </summary>
					Type3 = 3,

					/// <summary>
					/// ④鉄骨＋筋混在
					/// </summary>
					Type4 = 4,
				};

				/// <summary>
				/// ＢＦ通二面記号出力設定
				/// </summary>
				public enum SecBmFT : byte
				{
					/// <summary>
					/// ①常に出力
					/// </summary>
					Type1 = 1,

					/// <summary>
					/// ②方向指定がある場合は反対方向の部材のみ出力
					/// </summary>
					Type2 = 2,
				};

				/// <summary>
				/// 基準寸法線以外をボルト径別集計
				/// </summary>
				public enum SecBoltDim : byte
				{
					/// <summary>
					/// しない
					/// </summary>
					Type1 = 1,

					/// <summary>
					/// する
					/// </summary>
					Type2 = 2,
				};

				/// <summary>
				/// 基準寸法線以外をボルト径別集計
				/// </summary>
				public enum SecBoltWDim : byte
				{
					/// <summary>
					/// しない
					/// </summary>
					Type1 = 1,

					/// <summary>
					/// する
					/// </summary>
					Type2 = 2,
				};

				/// <summary>
				/// ブレースの寸法記号
				/// </summary>
				public enum SecBrace : byte
				{
					/// <summary>
					/// ①Ｆ
					/// </summary>
					Type1 = 1,

					/// <summary>
					/// ②Ｆｓ
					/// </summary>
					Type2 = 2,

					/// <summary>
					/// ③Ｆｊ
					/// </summary>
					Type3 = 3,

					/// <summary>
					/// ④Ｂｓ
					/// </summary>
					Type4 = 4,
				};

				/// <summary>
				/// 持出し寸法の表記単位の選択
				/// </summary>
				public enum SecDim : byte
				{
					/// <summary>
					/// 従来通り通しで表出力
					/// </summary>
					Type1 = 1,

					/// <summary>
					/// 空amari送り方向で表出力
					/// </summary>
					Type2 = 2,
				};

				/// <summary>
				/// 短治具と配置モードの指定
				/// </summary>
				public enum SecG2Spl : byte
				{
					/// <summary>
					/// ①短治具を使用する
					/// </summary>
					Type1 = 1,

					/// <summary>
					/// ②短治具を使用しない
					/// </summary>
					Type2 = 2,
				};

				/// <summary>
				/// ボルト・筋矢視二面断面グループ化
				/// </summary>
				public enum SecGroup : byte
				{
					/// <summary>
					/// する
					/// </summary>
					Type1 = 1,

					/// <summary>
					/// しない
					/// </summary>
					Type2 = 2,
				};

				/// <summary>
				/// 小口寸法
				/// </summary>
				public enum SecGstDim : byte
				{
					/// <summary>
					/// 従来通り
					/// </summary>
					Type1 = 1,

					/// <summary>
					/// フリーアングル表示
					/// </summary>
					Type2 = 2,
				};

				/// <summary>
				/// 詳細図出力
				/// </summary>
				public enum SecGstDraw : byte
				{
					/// <summary>
					/// ①正立
					/// </summary>
					Type1 = 1,

					/// <summary>
					/// ②反転
					/// </summary>
					Type2 = 2,
				};

				/// <summary>
				/// ハットフランジ端部溶接部ガゲージ寸法位置
				/// </summary>
				public enum SecHPDim : byte
				{
					/// <summary>
					/// ミコ背面
					/// </summary>
					Type1 = 1,

					/// <summary>
					/// φ中心
					/// </summary>
					Type2 = 2,
				};

				/// <summary>
				/// 梁リストに合せて分類記号を出力
				/// </summary>
				public enum SecJntPos : byte
				{
					/// <summary>
					/// しない
					/// </summary>
					Type1 = 1,

					/// <summary>
					/// する
					/// </summary>
					Type2 = 2,
				};

				/// <summary>
				/// Ｂ通り中間横矢視図のヒゲ通ボルト欠線化
				/// </summary>
				public enum SecMBmCL : byte
				{
					/// <summary>
					/// ①欠線化
					/// </summary>
					Type1 = 1,

					/// <summary>
					/// ②全長
					/// </summary>
					Type2 = 2,
				};

				/// <summary>
				/// パターン指示を二面断面図に表記する
				/// </summary>
				public enum SecPat : byte
				{
					/// <summary>
					/// する
					/// </summary>
					Type1 = 1,

					/// <summary>
					/// しない
					/// </summary>
					Type2 = 2,
				};

				/// <summary>
				/// ノッチ表記
				/// </summary>
				public enum SecPatNotch : byte
				{
					/// <summary>
					/// 入隅矢示
					/// </summary>
					Type1 = 1,

					/// <summary>
					/// 切欠矢示
					/// </summary>
					Type2 = 2,
				};

				/// <summary>
				/// パーリンの寸法記号表示
				/// </summary>
				public enum SecPerlin : byte
				{
					/// <summary>
					/// 通常通り
					/// </summary>
					Type1 = 1,

					/// <summary>
					/// パーリン寸法のリストの記号を優先する
					/// </summary>
					Type2 = 2,
				};

				/// <summary>
				/// ｽﾗｰｽﾀﾞｲﾔ記号順
				/// </summary>
				public enum SecSDPropo : byte
				{
					/// <summary>
					/// 通常通り
					/// </summary>
					Type1 = 1,

					/// <summary>
					/// 運搬長さとして集計
					/// </summary>
					Type2 = 2,

					/// <summary>
					/// 実長寸法の切上げ整数とする
					/// </summary>
					Type3 = 3,
				};

				/// <summary>
				/// ブレース型座屈止メ留メ材図面表現
				/// </summary>
				public enum SecStrut : byte
				{
					/// <summary>
					/// ガセット両面パターンで表記
					/// </summary>
					Type1 = 1,

					/// <summary>
					/// ガセット片面パターンで生成場合は片面のみ表記
					/// </summary>
					Type2 = 2,
				};

				/// <summary>
				/// ブレース型座屈止メ留メ材図面表現
				/// </summary>
				public enum SecStrutDraw : byte
				{
					/// <summary>
					/// 従来通り（ガセットパターン隠線化）
					/// </summary>
					Type1 = 1,

					/// <summary>
					/// ガセットパターン実線化
					/// </summary>
					Type2 = 2,
				};

				/// <summary>
				/// 投影図分類記号
				/// </summary>
				public enum SecStyle : byte
				{
					/// <summary>
					/// 竪Ａ手Ｂ
					/// </summary>
					Type1 = 1,

					/// <summary>
					/// 竪Ｂ手Ａ
					/// </summary>
					Type2 = 2,

					/// <summary>
					/// 竪80手Ａ
					/// </summary>
					Type3 = 3,

					/// <summary>
					/// 横A手B
					/// </summary>
					Type4 = 4,

					/// <summary>
					/// 横B手A
					/// </summary>
					Type5 = 5,

					/// <summary>
					/// 横90手A
					/// </summary>
					Type6 = 6,
				};

				/// <summary>
				/// 座屈止メ留メ材の表現方法
				/// </summary>
				public enum SecTemp : byte
				{
					/// <summary>
					/// 変更しない
					/// </summary>
					Type1 = 1,

					/// <summary>
					/// 特殊材料を使用するもののみ変更する
					/// </summary>
					Type2 = 2,
				};

				/// <summary>
				/// 面内４回り2222専用
				/// </summary>
				public enum SndDeckPL : byte
				{
					/// <summary>
					/// デッキプレートに適用
					/// </summary>
					Type1 = 1,

					/// <summary>
					/// 面外共通
					/// </summary>
					Type2 = 2,
				};

				/// <summary>
				/// Ｎｅｋｏ継手の小口注記
				/// </summary>
				public enum SndNekoInfo : byte
				{
					/// <summary>
					/// ①適用外とする
					/// </summary>
					Type1 = 1,

					/// <summary>
					/// ②注記付き
					/// </summary>
					Type2 = 2,

					/// <summary>
					/// ③小口サイン付き
					/// </summary>
					Type3 = 3,

					/// <summary>
					/// ④縦型板のみ小口注記との組合せ
					/// </summary>
					Type4 = 4,
				};

				/// <summary>
				/// 小口標記
				/// </summary>
				public enum SndSleeveInfo : byte
				{
					/// <summary>
					/// 適用外
					/// </summary>
					Type1 = 1,

					/// <summary>
					/// 標記
					/// </summary>
					Type2 = 2,
				};
			};
			/// <summary>
			/// 共通
			/// </summary>
			public class Common
			{
				/// <summary>
				/// 給排気孔の色
				/// </summary>
				public enum Color : byte
				{
					/// <summary>
					/// 黒（標準図形色）
					/// </summary>
					OFF = 1,

					/// <summary>
					/// 赤色（主部材色）
					/// </summary>
					Main = 2,

					/// <summary>
					/// 青色（部分出力色）
					/// </summary>
					Area = 3,

					/// <summary>
					/// 紫色（建方連結色）
					/// </summary>
					Build = 4,

					/// <summary>
					/// 緑色（塗装ボルト色）
					/// </summary>
					Paint = 5,

					/// <summary>
					/// 30番（溶接部番号色）
					/// </summary>
					Node = 6,

					/// <summary>
					/// １番金物黒（船積単位別寸法線色）
					/// </summary>
					Ship = 7,

					/// <summary>
					/// 黄色（出力対象梁範囲）
					/// </summary>
					Group = 8,

					/// <summary>
					/// 文字の外側に帯を付ける
					/// </summary>
					Stanza = 9,
				};
			};
			/// <summary>
			/// 再計算
			/// </summary>
			public class Post
			{
				/// <summary>
				/// 部分出力のリストアップ出力
				/// </summary>
				public enum AreaList : byte
				{
					/// <summary>
					/// 出力しない
					/// </summary>
					OFF = 1,

					/// <summary>
					/// 出力する
					/// </summary>
					ON = 2,

					/// <summary>
					/// 出力する ２（他形状の含み長さが合致していたら同一形状と判定する）
					/// </summary>
					ON2 = 3,
				};

				/// <summary>
				/// 全建方連結リストをキュー順で出力する
				/// </summary>
				public enum BuildList : byte
				{
					/// <summary>
					/// 出力しない
					/// </summary>
					OFF = 1,

					/// <summary>
					///  出力する
					/// </summary>
					ON = 2,
				};

				/// <summary>
				/// スラブバースラブバー記号順
				/// </summary>
				public enum EdgeGaSet : byte
				{
					/// <summary>
					///  指示なし
					/// </summary>
					None = 1,

					/// <summary>
					///  単独を優先
					/// </summary>
					ON = 2,

					/// <summary>
					///  同時を優先
					/// </summary>
					ONCom = 3,
				};

				/// <summary>
				/// スラブバースラブバー継手記号、継手名の扱い
				/// </summary>
				public enum EdgeJointName : byte
				{
					/// <summary>
					/// 各製作所（ピース図）
					/// </summary>
					Type1 = 1,

					/// <summary>
					/// 各製作所（単品図）
					/// </summary>
					Type2 = 2,

					/// <summary>
					/// 建方製作所
					/// </summary>
					Type3 = 3,
				};

				/// <summary>
				/// スラブバースラブバー記号順
				/// </summary>
				public enum GaSetJointName : byte
				{
					/// <summary>
					/// 各製作所
					/// </summary>
					Type1 = 1,

					/// <summary>
					/// 建方製作所
					/// </summary>
					Type2 = 2,
				};

				/// <summary>
				/// 集計をレイアウトシートに出力する
				/// </summary>
				public enum Layout : byte
				{
					/// <summary>
					/// 出力しない
					/// </summary>
					OFF = 1,

					/// <summary>
					///  出力する
					/// </summary>
					ON = 2,
				};

				/// <summary>
				/// 節点間リストのアップ出力
				/// </summary>
				public enum NodeList : byte
				{
					/// <summary>
					/// 出力しない
					/// </summary>
					OFF = 1,

					/// <summary>
					///  出力する
					/// </summary>
					ON = 2,
				};

				/// <summary>
				/// ピースリストの出力方向
				/// </summary>
				public enum PList : byte
				{
					/// <summary>
					/// 節点間上段：→
					/// </summary>
					Type1 = 1,

					/// <summary>
					/// 節点間上段：←
					/// </summary>
					Type2 = 2,

					/// <summary>
					/// 入力順
					/// </summary>
					Type3 = 3,
				};

				/// <summary>
				/// 塗装梁リストのアップ出力
				/// </summary>
				public enum PaintList : byte
				{
					/// <summary>
					/// 出力しない
					/// </summary>
					OFF = 1,

					/// <summary>
					///  出力する
					/// </summary>
					ON = 2,
				};

				/// <summary>
				/// ピース番号の付記
				/// </summary>
				public enum PieceView : byte
				{
					/// <summary>
					/// ピース番号付記無し
					/// </summary>
					None = 0,

					/// <summary>
					/// ピース番号のみ全ピース付記
					/// </summary>
					Piece = 1,

					/// <summary>
					/// メイン記号が重複した場合のみ全情報を付記
					/// </summary>
					PieceDim = 2,
				};

				/// <summary>
				/// 小口側に番号を付ける処理
				/// </summary>
				public enum PostDim : byte
				{
					/// <summary>
					/// 付ける
					/// </summary>
					YES = 1,

					/// <summary>
					/// 付けない
					/// </summary>
					NO = 2,
				};

				/// <summary>
				/// スラブバースラブバー部材記号の記号線の位置
				/// </summary>
				public enum SecPos : byte
				{
					/// <summary>
					///  ウエブ中心寄り
					/// </summary>
					Center = 1,

					/// <summary>
					/// 始端寄り
					/// </summary>
					Left = 2,

					/// <summary>
					///  終端寄り
					/// </summary>
					Right = 3,
				};

				/// <summary>
				/// 船積単位リストをキュー順に出力する
				/// </summary>
				public enum ShipList : byte
				{
					/// <summary>
					///  出力しない
					/// </summary>
					OFF = 1,

					/// <summary>
					/// 出力する
					/// </summary>
					ON = 2,
				};
			};
			/// <summary>
			/// 間柱吊金物
			/// </summary>
			public class SecondaryGirderLockRebar
			{
			}
			/// <summary>
			/// 建方..雑梯子
			/// </summary>
			public class BuildRaiseBz
			{
				/// <summary>
				/// ﾌﾞﾚｰｽ連結PL ﾌﾞﾚｰｽ連結PL ﾌﾞﾚｰｽ連結PL ﾌﾞﾚｰｽ連結PL
				/// </summary>
				public enum DkPLStyle : byte
				{
					/// <summary>
					/// ﾋﾟｰｽ水平垂直斜め（交差）で作成
					/// </summary>
					Cross = 1,

					/// <summary>
					/// 水平垂直斜め（平行）で作成
					/// </summary>
					Parallel = 2,
				};

				/// <summary>
				/// 板ｽﾍﾟｰｻｰPL 板ｽﾍﾟｰｻｰPL 板ｽﾍﾟｰｻｰPL 板ｽﾍﾟｰｻｰPL
				/// </summary>
				public enum seRBHPGapPL : byte
				{
					/// <summary>
					/// 作成しない
					/// </summary>
					OFF = 1,

					/// <summary>
					/// 作成する
					/// </summary>
					ON = 2,
				};
			};
			/// <summary>
			/// パターン
			/// </summary>
			public class BuildPattern
			{
				/// <summary>
				/// ﾍﾞｰｽPLの記号表記リスト挿入
				/// </summary>
				public enum ABasePLBoltMark : byte
				{
					/// <summary>
					/// HoleDia is 1 and BoltMark is 2, the same pairing as PLBoltMark, so a stored
					/// byte reads the same way under either enum.
					/// </summary>
					HoleDia = 1,

					/// <summary>
					/// ﾎﾞﾙﾄ記号.PL--PL
					/// </summary>
					BoltMark = 2,
				};

				/// <summary>
				/// ﾊﾟｰﾂ矢示の補助線 ﾊﾟｰﾂ矢示の補助線 ﾊﾟｰﾂ矢示の補助線 ﾊﾟｰﾂ矢示の補助線
				/// </summary>
				public enum AssistLine : byte
				{
					/// <summary>
					/// 補助線を作成しない
					/// </summary>
					NO = 1,

					/// <summary>
					/// 補助線を作成する
					/// </summary>
					YES = 2,

					/// <summary>
					/// 最外周線を作成する
					/// </summary>
					OutLine = 3,
				};

				/// <summary>
				/// ﾍﾞｰｽ図出力設定
				/// </summary>
				public enum BaseOutput : byte
				{
					/// <summary>
					/// ①任意線と両線分出力
					/// </summary>
					One = 1,

					/// <summary>
					/// ②下段線分のみ出力
					/// </summary>
					Base = 2,
				};

				/// <summary>
				/// 接合部品のｶｳﾝﾄ記号 接合部品のｶｳﾝﾄ記号 接合部品のｶｳﾝﾄ記号 接合部品のｶｳﾝﾄ記号
				/// </summary>
				public enum BrcCountStyle : byte
				{
					/// <summary>
					/// なし
					/// </summary>
					None = 1,

					/// <summary>
					/// 外付けする
					/// </summary>
					OUT = 2,

					/// <summary>
					/// 補助線をつける
					/// </summary>
					AddLine = 3,
				};

				/// <summary>
				/// ﾌﾞﾙｰ接合部品PL PLF連動 ﾌﾞﾙｰ接合部品PL PLF連動 ﾌﾞﾙｰ接合部品PL PLF連動 ﾌﾞﾙｰ接合部品PL PLF連動
				/// </summary>
				public enum BrcPNBGPLF : byte
				{
					/// <summary>
					/// 出力しない
					/// </summary>
					OFF = 1,

					/// <summary>
					/// 出力する
					/// </summary>
					ON = 2,
				};

				/// <summary>
				/// 接合部品ﾌﾗﾝｼﾞPL 記号出力とﾌﾗﾝｼﾞPLの形状PL 接合部品ﾌﾗﾝｼﾞPL 記号出力とﾌﾗﾝｼﾞPLの形状PL
				/// </summary>
				public enum BrcPNFLGF : byte
				{
					/// <summary>
					/// ﾌﾗﾝｼﾞ端孔を記号出力する
					/// </summary>
					OFF = 1,

					/// <summary>
					/// ﾌﾗﾝｼﾞ端孔を図形出力する
					/// </summary>
					ON = 2,
				};

				/// <summary>
				/// 接合部品ﾌﾟﾚｰﾄ接合部品ﾌﾟﾚｰﾄ接合部品ﾌﾟﾚｰﾄ接合部品ﾌﾟﾚｰﾄ
				/// </summary>
				public enum BrcPNPLF : byte
				{
					/// <summary>
					/// 出力しない
					/// </summary>
					OFF = 1,

					/// <summary>
					/// 出力する
					/// </summary>
					ON = 2,

					/// <summary>
					/// 出力する
					/// </summary>
					ON2 = 3,

					/// <summary>
					/// ﾎﾟｹﾂﾄ孔形状出力
					/// </summary>
					ON3 = 4,
				};

				/// <summary>
				/// 接合部品ｳｴﾌﾞPL特殊切り欠き
				/// </summary>
				public enum BrcPNTPLF : byte
				{
					/// <summary>
					/// なし
					/// </summary>
					OFF = 1,

					/// <summary>
					/// する
					/// </summary>
					ON = 2,
				};

				/// <summary>
				/// 接合部品W型孔出力設定
				/// </summary>
				public enum BrcPNWEBF : byte
				{
					/// <summary>
					/// ①記号のみ出力する
					/// </summary>
					OFF = 1,

					/// <summary>
					/// ②孔形状を出力する
					/// </summary>
					ON = 2,
				};

				/// <summary>
				/// 部材製作図出力設定
				/// </summary>
				public enum BrcReverse : byte
				{
					/// <summary>
					/// ①出力しない
					/// </summary>
					NO = 1,

					/// <summary>
					/// ②出力する
					/// </summary>
					YES = 2,
				};

				/// <summary>
				/// 円弧内寸法記入仕様
				/// </summary>
				public enum BrcRmSheetOutput : byte
				{
					/// <summary>
					/// ①出力しない
					/// </summary>
					NO = 1,

					/// <summary>
					/// ②出力する
					/// </summary>
					YES = 2,
				};

				/// <summary>
				/// 添え板全ボルトの集計単位を10本単位に設定する
				/// </summary>
				public enum BrkBHOutput : byte
				{
					/// <summary>
					/// ①10本単位で集計する
					/// </summary>
					Hun = 1,

					/// <summary>
					/// ②全数集計する
					/// </summary>
					ALL = 2,
				};

				/// <summary>
				/// 2次部材内の部分ﾊﾟｰﾂｶｳﾝﾄ設定
				/// </summary>
				public enum CountSecParts : byte
				{
					/// <summary>
					/// しない
					/// </summary>
					NO = 1,

					/// <summary>
					/// する
					/// </summary>
					YES = 2,
				};

				/// <summary>
				/// ﾊﾟｰﾂ矢示の記号ｶｳﾝﾄ ﾊﾟｰﾂ矢示の記号ｶｳﾝﾄ ﾊﾟｰﾂ矢示の記号ｶｳﾝﾄ ﾊﾟｰﾂ矢示の記号ｶｳﾝﾄ
				/// </summary>
				public enum CountStyle : byte
				{
					/// <summary>
					/// 外付けする
					/// </summary>
					Out = 1,

					/// <summary>
					/// 補助線をつける
					/// </summary>
					AddLine = 2,
				};

				/// <summary>
				/// ﾌﾞﾙｰ梁止め金物作成時の孔位置 ﾌﾞﾙｰ梁止め金物作成時の孔位置
				/// </summary>
				public enum DgSpPosF : byte
				{
					/// <summary>
					/// ｳｴﾌﾞ中心で直角生成
					/// </summary>
					WEB = 1,

					/// <summary>
					/// 削孔線上で直角生成
					/// </summary>
					Center = 2,
				};

				/// <summary>
				/// 飛ばし形状メッセージ 飛ばし形状メッセージ 飛ばし形状メッセージ 飛ばし形状メッセージ
				/// </summary>
				public enum ErrOutput : byte
				{
					/// <summary>
					/// 出力しない
					/// </summary>
					NO = 1,

					/// <summary>
					/// 出力する
					/// </summary>
					YES = 2,
				};

				/// <summary>
				/// Ｇバー記号品名数
				/// </summary>
				public enum GBChild : byte
				{
					/// <summary>
					/// 集計対象外に
					/// </summary>
					OFF = 1,

					/// <summary>
					/// 集計対象に含める
					/// </summary>
					ON = 2,
				};

				/// <summary>
				/// Ｇバー記号品名数
				/// </summary>
				public enum GBOwner : byte
				{
					/// <summary>
					/// 集計対象外に
					/// </summary>
					OFF = 1,

					/// <summary>
					/// 集計対象に含める
					/// </summary>
					ON = 2,
				};

				/// <summary>
				/// PL ﾍﾞｰｽPL
				/// </summary>
				public enum PLBoltMark : byte
				{
					/// <summary>
					/// φとﾎﾞﾙﾄ径
					/// </summary>
					HoleDia = 1,

					/// <summary>
					/// 記号
					/// </summary>
					BoltMark = 2,
				};

				/// <summary>
				/// 付帯ﾏｰｸPL PLﾌﾗﾝｼﾞへ付帯ﾏｰｸ PLの記号 付帯ﾏｰｸPL PLﾌﾗﾝｼﾞへ付帯ﾏｰｸ PLの記号
				/// </summary>
				public enum PNAddFLGF : byte
				{
					/// <summary>
					/// ﾌﾗﾝｼﾞ端孔を記号出力する
					/// </summary>
					OFF = 1,

					/// <summary>
					/// ﾌﾗﾝｼﾞ端孔を図形出力する
					/// </summary>
					ON = 2,
				};

				/// <summary>
				/// ﾌﾞﾙｰ梁ﾌﾗﾝｼﾞへの添え板
				/// </summary>
				public enum PNBGPLF : byte
				{
					/// <summary>
					/// 出力しない
					/// </summary>
					None = 1,

					/// <summary>
					/// 出力する
					/// </summary>
					ON = 2,

					/// <summary>
					/// 出力する（孔記号無し）
					/// </summary>
					ON2 = 3,

					/// <summary>
					/// 出力する(出力切り欠きしない孔記号R)
					/// </summary>
					ON3 = 4,
				};

				/// <summary>
				/// ﾌﾞﾙｰPL.既存孔記号 ﾌﾞﾙｰPL.既存孔記号 ﾌﾞﾙｰPL.既存孔記号 ﾌﾞﾙｰPL.既存孔記号
				/// </summary>
				public enum PNBSPLF : byte
				{
					/// <summary>
					/// 出力しない
					/// </summary>
					None = 1,

					/// <summary>
					/// 出力する
					/// </summary>
					ON = 2,

					/// <summary>
					/// 出力する及び切欠き
					/// </summary>
					ON2 = 3,

					/// <summary>
					/// 出力する（孔記号無し）
					/// </summary>
					ON3 = 4,

					/// <summary>
					/// 出力する(出力切り欠きしない孔記号R)
					/// </summary>
					ON4 = 5,
				};

				/// <summary>
				/// ﾌﾞﾚｰｽ付間柱梁ﾘﾌﾞ出力 連結参照ﾘﾌﾞ出力
				/// </summary>
				public enum PNBrkRibF : byte
				{
					/// <summary>
					/// 出力しない
					/// </summary>
					OFF = 1,

					/// <summary>
					/// 出力する
					/// </summary>
					ON = 2,
				};

				/// <summary>
				/// 付帯PL.ﾌﾗﾝｼﾞへの付帯PL 付帯PL.ﾌﾗﾝｼﾞへの付帯PL 付帯PL.ﾌﾗﾝｼﾞへの付帯PL 付帯PL.ﾌﾗﾝｼﾞへの付帯PL
				/// </summary>
				public enum PNBzFLPLF : byte
				{
					/// <summary>
					/// 出力しない
					/// </summary>
					OFF = 1,

					/// <summary>
					/// 出力する
					/// </summary>
					ON = 2,
				};

				/// <summary>
				/// 心去りPL
				/// </summary>
				public enum PNCGPLF : byte
				{
					/// <summary>
					/// 出力しない
					/// </summary>
					OFF = 1,

					/// <summary>
					/// 出力する
					/// </summary>
					ON = 2,

					/// <summary>
					/// 出力する(記号変更Ｒ-Ｆ)
					/// </summary>
					ON2 = 3,
				};

				/// <summary>
				/// 柱出力の可否
				/// </summary>
				public enum PNComCount : byte
				{
					/// <summary>
					/// 単体
					/// </summary>
					Single = 1,

					/// <summary>
					/// 通し
					/// </summary>
					Through = 2,
				};

				/// <summary>
				/// 柱記号 柱記号 柱記号 柱記号
				/// </summary>
				public enum PNComPFlag : byte
				{
					/// <summary>
					/// ﾊﾟｰ4本線
					/// </summary>
					PAR = 1,

					/// <summary>
					/// ﾏｲ4本線
					/// </summary>
					MY = 2,
				};

				/// <summary>
				/// ｺｰﾅｰPLの出力
				/// </summary>
				public enum PNCorePLF : byte
				{
					/// <summary>
					/// 出力しない
					/// </summary>
					OFF = 1,

					/// <summary>
					/// 出力する
					/// </summary>
					ON = 2,
				};

				/// <summary>
				/// 板厚ﾏｰｸPL
				/// </summary>
				public enum PNEleThPLF : byte
				{
					/// <summary>
					/// Numbering starts at 1, so the byte 0 that default(PNEleThPLF) or a zeroed
					/// field gives matches no member here.
					/// </summary>
					OFF = 1,

					/// <summary>
					/// ﾈｲﾃｨﾌﾞﾏｰｸ
					/// </summary>
					ON = 2,
				};

				/// <summary>
				/// PL
				/// </summary>
				public enum PNFLPLF : byte
				{
					/// <summary>
					/// 出力しない
					/// </summary>
					OFF = 1,

					/// <summary>
					/// 出力する
					/// </summary>
					ON = 2,
				};

				/// <summary>
				/// 間柱取合いPL
				/// </summary>
				public enum PNJoinPLF : byte
				{
					/// <summary>
					/// 出力しない
					/// </summary>
					OFF = 1,

					/// <summary>
					/// 出力する
					/// </summary>
					ON = 2,
				};

				/// <summary>
				/// 間柱取合いPL
				/// </summary>
				public enum PNJointSPL : byte
				{
					/// <summary>
					/// 別形状・別位置に出力
					/// </summary>
					Com = 1,

					/// <summary>
					/// 単独形状を同位置に出力
					/// </summary>
					Single = 2,

					/// <summary>
					/// 別形状・同位置に出力
					/// </summary>
					Con = 3,
				};

				/// <summary>
				/// PL
				/// </summary>
				public enum PNPGPLF : byte
				{
					/// <summary>
					/// 出力しない
					/// </summary>
					None = 1,

					/// <summary>
					/// 出力する
					/// </summary>
					ON = 2,

					/// <summary>
					/// 出力する(孔記号R)
					/// </summary>
					ON2 = 3,

					/// <summary>
					/// 出力する(出力切り欠きしない孔記号R\)
					/// </summary>
					ON3 = 4,
				};

				/// <summary>
				/// PL
				/// </summary>
				public enum PNSBPLF : byte
				{
					/// <summary>
					/// 出力しない
					/// </summary>
					OFF = 1,

					/// <summary>
					/// 出力する
					/// </summary>
					ON = 2,
				};

				/// <summary>
				/// SRCｸﾗｯｼｬｰﾌﾟﾚｰﾄ出力
				/// </summary>
				public enum PNSRCCrPLF : byte
				{
					/// <summary>
					/// 出力しない
					/// </summary>
					OFF = 1,

					/// <summary>
					/// 出力する
					/// </summary>
					ON = 2,
				};

				/// <summary>
				/// 付句.記号重複集計方式
				/// </summary>
				public enum RemarkCount : byte
				{
					/// <summary>
					/// ①付句記号出力しない
					/// </summary>
					NO = 1,

					/// <summary>
					/// ②付句記号出力する
					/// </summary>
					YES = 2,

					/// <summary>
					/// ③共通のＧＳＴは集計対象に含まず別筆集計する
					/// </summary>
					WGst = 3,
				};

				/// <summary>
				/// SRC溶接：目違いPL.ｼｬｰｸﾗｯｼｬｰ出力 SRC溶接：目違いPL.ｼｬｰｸﾗｯｼｬｰ出力
				/// </summary>
				public enum SRCHWEBOutput : byte
				{
					/// <summary>
					/// しない
					/// </summary>
					NO = 1,

					/// <summary>
					/// する
					/// </summary>
					YES = 2,
				};

				/// <summary>
				/// 複数継手用重需要区分（相じゃくり）
				/// </summary>
				public enum WeldInfo : byte
				{
					/// <summary>
					/// しない
					/// </summary>
					OFF = 1,

					/// <summary>
					/// する（εを出力 ※１）
					/// </summary>
					ON1 = 2,

					/// <summary>
					/// する（√２を出力 ※２）
					/// </summary>
					ON2 = 3,
				};
			};
			/// <summary>
			/// PURLIN版リスト
			/// </summary>
			public class MELTENEX_Build
			{
			}
			/// <summary>
			/// 間柱吊金物
			/// </summary>
			public class SecondaryGirderSepa
			{
				/// <summary>
				/// 基準寸法線の設定
				/// </summary>
				public enum seGSArrange : byte
				{
					/// <summary>
					/// 柱中心配置
					/// </summary>
					Center = 1,

					/// <summary>
					/// 柱面配置
					/// </summary>
					Ps = 2,
				};

				/// <summary>
				/// 先頭はりのﾘﾌﾞを出力する
				/// </summary>
				public enum seGSFirstOBeam : byte
				{
					/// <summary>
					/// 出力しない
					/// </summary>
					OFF = 1,

					/// <summary>
					/// 出力する
					/// </summary>
					ON = 2,
				};
			};
			/// <summary>
			/// 間柱コア金物
			/// </summary>
			public class SecondaryCoreHoop
			{
				/// <summary>
				/// 構造向け建入用金物クラッシュを表示する
				/// </summary>
				public enum seCHCrush : byte
				{
					/// <summary>
					/// ①表示しない
					/// </summary>
					OFF = 1,

					/// <summary>
					/// ②表示する
					/// </summary>
					ON = 2,

					/// <summary>
					/// ③心を抜くかぶせ方を反映する
					/// </summary>
					Core = 3,
				};

				/// <summary>
				/// 金物の設計点をコア鉄骨表面で出力する
				/// </summary>
				public enum seCHOType : byte
				{
					/// <summary>
					/// ①固定
					/// </summary>
					Fix = 1,

					/// <summary>
					/// ②メンテ
					/// </summary>
					Maintenance = 2,

					/// <summary>
					/// ③再スミ
					/// </summary>
					Rematch = 3,
				};

				/// <summary>
				/// 金物の設計点をコア鉄骨表面で出力する
				/// </summary>
				public enum seCHPoint : byte
				{
					/// <summary>
					/// ①通常通り
					/// </summary>
					Framework = 1,

					/// <summary>
					/// ②コア下鉄骨建方面
					/// </summary>
					Steel = 2,
				};
			};
			/// <summary>
			/// 金物
			/// </summary>
			public class SecondaryKanzashi
			{
				/// <summary>
				/// 線長集計単位
				/// </summary>
				public enum seKLBase : byte
				{
					/// <summary>
					/// ①面単位
					/// </summary>
					Face = 1,

					/// <summary>
					/// ②継手単位
					/// </summary>
					Joint = 2,
				};

				/// <summary>
				/// 金物記号位置
				/// </summary>
				public enum seKType : byte
				{
					/// <summary>
					/// ①二面
					/// </summary>
					All = 1,

					/// <summary>
					/// ②継手位置
					/// </summary>
					Brk = 2,

					/// <summary>
					/// ③中央のみ
					/// </summary>
					Center = 3,
				};
			};
			/// <summary>
			/// 記号
			/// </summary>
			public class Mark
			{
				/// <summary>
				/// 非表示マークの向き
				/// </summary>
				public enum Asp : byte
				{
					/// <summary>
					/// 非表示
					/// </summary>
					None = 1,

					/// <summary>
					/// 左向き
					/// </summary>
					Left = 2,

					/// <summary>
					/// 右向き
					/// </summary>
					Right = 3,
				};

				/// <summary>
				/// 非表示マークの種類
				/// </summary>
				public enum AspType : byte
				{
					/// <summary>
					/// 鍵長さ
					/// </summary>
					Key = 1,

					/// <summary>
					/// 節点間
					/// </summary>
					Point = 2,

					/// <summary>
					/// 東･南
					/// </summary>
					EastorSouth = 3,

					/// <summary>
					/// 西･北
					/// </summary>
					NorthorEast = 4,
				};

				/// <summary>
				/// ＤＴ作成図タイトル寸法記号出力設定
				/// </summary>
				public enum DTitle : byte
				{
					/// <summary>
					/// 従来通り
					/// </summary>
					Pic = 1,

					/// <summary>
					///  ＢＭ備考に配置
					/// </summary>
					PicScal = 2,
				};

				/// <summary>
				/// ﾎﾞﾙﾄ集計方法
				/// </summary>
				public enum JBolt : byte
				{
					/// <summary>
					/// 本数累計
					/// </summary>
					Mas = 1,

					/// <summary>
					/// ﾗｲﾝ本数
					/// </summary>
					Line = 2,

					/// <summary>
					/// ﾗｲﾝ＋孔数集計
					/// </summary>
					LineHole = 3,
				};

				/// <summary>
				/// 詳細図の継手位置記号
				/// </summary>
				public enum JPSymbol : byte
				{
					/// <summary>
					/// ＝*＝*＝*＝
					/// </summary>
					Type1 = 1,

					/// <summary>
					/// |*||*||*|
					/// </summary>
					Type2 = 2,

					/// <summary>
					/// ＝*＝|＝*＝
					/// </summary>
					Type3 = 3,
				};

				/// <summary>
				/// 継手名表記スタイル
				/// </summary>
				public enum JStyle : byte
				{
					/// <summary>
					/// OCH品名       継手中心
					/// </summary>
					Cir = 1,

					/// <summary>
					/// OCH品名←     継手
					/// </summary>
					LCir = 2,

					/// <summary>
					/// OCH品名→     継手
					/// </summary>
					RCir = 3,
				};

				/// <summary>
				/// マーク表示ﾓｰﾄﾞ
				/// </summary>
				public enum MStyle : byte
				{
					/// <summary>
					/// 梁記号線図形
					/// </summary>
					Pic = 1,

					/// <summary>
					/// 文字
					/// </summary>
					Wri = 2,

					/// <summary>
					/// 梁記号線図形（合節用に内容を変更）
					/// </summary>
					Pic2 = 3,
				};

				/// <summary>
				/// 寸法線対角表示
				/// </summary>
				public enum NType : byte
				{
					/// <summary>
					/// する
					/// </summary>
					YES = 1,

					/// <summary>
					/// しない
					/// </summary>
					NO = 2,
				};

				/// <summary>
				/// Ｔ形鋼名出力タイプ
				/// </summary>
				public enum NameStyle : byte
				{
					/// <summary>
					/// ＴＦＣ
					/// </summary>
					OFF = 1,

					/// <summary>
					/// Ｔ形鋼(ＦＣ)
					/// </summary>
					ON = 2,
				};

				/// <summary>
				/// 二面断面図上に表示される十字マークを円弧形状にするか交点形状にする
				/// </summary>
				public enum SecFlag : byte
				{
					/// <summary>
					/// 円弧表示する
					/// </summary>
					ArcON = 1,

					/// <summary>
					/// 円弧表示しない
					/// </summary>
					ArcOFF = 2,
				};
			};
			/// <summary>
			/// 投影図（竪）
			/// </summary>
			public class Elevation
			{
				/// <summary>
				/// ﾍﾞｰｽPLの出し方
				/// </summary>
				public enum ABasePL : byte
				{
					/// <summary>
					/// ﾍﾞｰｽPLを出さない
					/// </summary>
					OFF = 1,

					/// <summary>
					/// ﾍﾞｰｽPLを出す
					/// </summary>
					ON = 2,
				};

				/// <summary>
				/// ﾌﾞﾚｰｽの切断線の表記
				/// </summary>
				public enum BMCut : byte
				{
					/// <summary>
					/// 表記無し
					/// </summary>
					OFF = 1,

					/// <summary>
					/// 表記有り
					/// </summary>
					ON = 2,

					/// <summary>
					/// 表記有り(梁小口のみ)
					/// </summary>
					SolidOnly = 3,
				};

				/// <summary>
				/// 受理物の溶接取合い位置の明示
				/// </summary>
				public enum BMFit : byte
				{
					/// <summary>
					/// しない
					/// </summary>
					OFF = 1,

					/// <summary>
					/// 反対側のみ
					/// </summary>
					Reverse = 2,

					/// <summary>
					/// する
					/// </summary>
					All = 3,
				};

				/// <summary>
				/// ｻﾌﾞﾌﾚｰﾑの通寸法
				/// </summary>
				public enum BaseDim : byte
				{
					/// <summary>
					/// 指定無し
					/// </summary>
					OFF = 1,

					/// <summary>
					/// 下ﾌﾗﾝｼﾞ出力
					/// </summary>
					ON = 2,

					/// <summary>
					/// 上下出力
					/// </summary>
					AllON = 3,
				};

				/// <summary>
				/// 接合部品の寸法表示タイプ
				/// </summary>
				public enum BrcDPropo : byte
				{
					/// <summary>
					/// 出力しない
					/// </summary>
					None = 1,

					/// <summary>
					/// 比例寸法単位で 比例寸法単位で 比例寸法単位で 比例寸法単位で
					/// </summary>
					ON = 2,

					/// <summary>
					/// 実寸法単位へ 実寸法単位へ 実寸法単位へ 実寸法単位へ
					/// </summary>
					Size = 3,
				};

				/// <summary>
				/// 寸法表示の有無
				/// </summary>
				public enum BrcDim : byte
				{
					/// <summary>
					/// 表示なし
					/// </summary>
					None = 1,

					/// <summary>
					/// 全長 全長 全長 全長
					/// </summary>
					Total = 2,

					/// <summary>
					/// ﾋﾟｯﾁ ﾋﾟｯﾁ ﾋﾟｯﾁ ﾋﾟｯﾁ
					/// </summary>
					ON = 3,
				};

				/// <summary>
				/// 接合材注番記号出力指定
				/// </summary>
				public enum BrcMark : byte
				{
					/// <summary>
					/// 出力しない
					/// </summary>
					None = 1,

					/// <summary>
					/// 機番 機番 機番 機番
					/// </summary>
					Parts = 2,

					/// <summary>
					/// 注番
					/// </summary>
					Mark = 3,

					/// <summary>
					/// 機番(注番)
					/// </summary>
					Both = 4,
				};

				/// <summary>
				/// 接合部品の表記
				/// </summary>
				public enum BrcParts : byte
				{
					/// <summary>
					/// 中心方
					/// </summary>
					Center = 1,

					/// <summary>
					/// 接合金物
					/// </summary>
					Brc = 2,

					/// <summary>
					/// 詳細化
					/// </summary>
					Detail = 3,
				};

				/// <summary>
				/// 小梁の留め材ﾘﾌﾞ継手添板
				/// </summary>
				public enum BrcSeetPat : byte
				{
					/// <summary>
					/// 出さない
					/// </summary>
					None = 1,

					/// <summary>
					/// ON
					/// </summary>
					ON = 2,
				};

				/// <summary>
				/// 小梁の留め材ﾘﾌﾞ継手添板の上下分割処理
				/// </summary>
				public enum BrcSeetUD : byte
				{
					/// <summary>
					/// しない
					/// </summary>
					None = 1,

					/// <summary>
					/// する
					/// </summary>
					ON = 2,
				};

				/// <summary>
				/// 天端寸法（CC）
				/// </summary>
				public enum CCPos : byte
				{
					/// <summary>
					/// しない
					/// </summary>
					None = 1,

					/// <summary>
					/// 中心
					/// </summary>
					Center = 2,

					/// <summary>
					/// B通
					/// </summary>
					Basis = 3,
				};

				/// <summary>
				/// 柱象図部材番号の記号表示指定
				/// </summary>
				public enum CMark : byte
				{
					/// <summary>
					/// 出力しない
					/// </summary>
					None = 1,

					/// <summary>
					/// 機番 部材番号 部材番号 部材番号
					/// </summary>
					Parts = 2,

					/// <summary>
					/// 注番 注番 注番 注番
					/// </summary>
					Mark = 3,

					/// <summary>
					/// 機番注番 機番部材番号 機番部材番号 機番部材番号
					/// </summary>
					Both = 4,
				};

				/// <summary>
				/// 柱象図通矢示の向き位置
				/// </summary>
				public enum CMarkAsp : byte
				{
					/// <summary>
					/// 柱位置から右上方に出荷単位長指示
					/// </summary>
					Pillar = 1,

					/// <summary>
					/// ﾚﾍﾞﾙの高さで出荷単位長指示
					/// </summary>
					Level = 2,
				};

				/// <summary>
				/// 柱材の継手寸法
				/// </summary>
				public enum CPJointDim : byte
				{
					/// <summary>
					/// しない
					/// </summary>
					OFF = 1,

					/// <summary>
					/// する
					/// </summary>
					ON = 2,
				};

				/// <summary>
				/// 柱継手心線有無
				/// </summary>
				public enum CPLineFlg : byte
				{
					/// <summary>
					/// しない
					/// </summary>
					OFF = 1,

					/// <summary>
					/// する
					/// </summary>
					ON = 2,
				};

				/// <summary>
				/// 柱幅寸法の表示設定
				/// </summary>
				public enum CPWidthDim : byte
				{
					/// <summary>
					/// なし
					/// </summary>
					None = 1,

					/// <summary>
					/// 主断面側
					/// </summary>
					Main = 2,

					/// <summary>
					/// 副断面側
					/// </summary>
					Sub = 3,

					/// <summary>
					/// 両断面表示
					/// </summary>
					All = 4,
				};

				/// <summary>
				/// 天端寸法（BBL）
				/// </summary>
				public enum CTopDim : byte
				{
					/// <summary>
					/// 中心
					/// </summary>
					Center = 1,

					/// <summary>
					/// 端部
					/// </summary>
					TOP = 2,
				};

				/// <summary>
				/// 滑動ｺﾝﾋﾞﾈｰｼｮﾝ空隙寸法
				/// </summary>
				public enum CombiFillerDim : byte
				{
					/// <summary>
					/// しない
					/// </summary>
					OFF = 1,

					/// <summary>
					/// する
					/// </summary>
					ON = 2,
				};

				/// <summary>
				/// ｸﾞﾘｯﾄﾞ出力設定
				/// </summary>
				public enum DbcPiece : byte
				{
					/// <summary>
					/// なし
					/// </summary>
					None = 1,

					/// <summary>
					/// 全ﾋﾟｰｽ単位 全ﾋﾟｰｽ単位 全ﾋﾟｰｽ単位 全ﾋﾟｰｽ単位  全ﾋﾟｰｽ単位
					/// </summary>
					Piece = 2,

					/// <summary>
					/// ﾋﾟｰｽ＋製作単位
					/// </summary>
					PieceSize = 3,
				};

				/// <summary>
				/// Ｆ通り通し溶接寸法位置
				/// </summary>
				public enum FBrcPos : byte
				{
					/// <summary>
					/// しない
					/// </summary>
					None = 1,

					/// <summary>
					/// する
					/// </summary>
					ON = 2,
				};

				/// <summary>
				/// 通し水平線の設定
				/// </summary>
				public enum FLine : byte
				{
					/// <summary>
					/// 実測値
					/// </summary>
					Measure = 1,

					/// <summary>
					/// 軸芯
					/// </summary>
					Street = 2,
				};

				/// <summary>
				/// 通｢記号
				/// </summary>
				public enum FlNamePos : byte
				{
					/// <summary>
					/// 外表示
					/// </summary>
					OUT = 1,

					/// <summary>
					/// 内表示
					/// </summary>
					IN = 2,

					/// <summary>
					/// 床記号外表示
					/// </summary>
					OUTFloor = 3,

					/// <summary>
					/// 床記号内表示
					/// </summary>
					INFloor = 4,
				};

				/// <summary>
				/// G-RIB処理
				/// </summary>
				public enum GBLineFlg : byte
				{
					/// <summary>
					/// しない
					/// </summary>
					OFF = 1,

					/// <summary>
					/// する
					/// </summary>
					ON = 2,
				};

				/// <summary>
				/// G-RIB品名
				/// </summary>
				public enum GBPat : byte
				{
					/// <summary>
					/// しない
					/// </summary>
					OFF = 1,

					/// <summary>
					/// する
					/// </summary>
					ON = 2,
				};

				/// <summary>
				/// 現場継ぎの出力
				/// </summary>
				public enum GBSJoint : byte
				{
					/// <summary>
					/// 出力しない
					/// </summary>
					None = 1,

					/// <summary>
					/// 簡易化出力
					/// </summary>
					Easy = 2,

					/// <summary>
					/// 詳細化出力
					/// </summary>
					Detail = 3,
				};

				/// <summary>
				/// G-RIBの心寸法、寸法工程
				/// </summary>
				public enum GBud : byte
				{
					/// <summary>
					/// 指定無し
					/// </summary>
					OFF = 1,

					/// <summary>
					/// 上寸法
					/// </summary>
					ON = 2,

					/// <summary>
					/// 上下寸法
					/// </summary>
					Both = 3,

					/// <summary>
					/// 上下寸法（ウエブ部ｾﾝﾀｰ）
					/// </summary>
					Both_Center = 4,
				};

				/// <summary>
				/// Ｇ１４５Ｓ１４６Ｇ１４７Ｓ継手位置表記準拠寸法
				/// </summary>
				public enum GJCBasis : byte
				{
					/// <summary>
					/// 線
					/// </summary>
					Line = 0,

					/// <summary>
					/// 心
					/// </summary>
					Center = 1,

					/// <summary>
					/// 面
					/// </summary>
					Surface = 2,

					/// <summary>
					/// 基準
					/// </summary>
					Basis = 3,
				};

				/// <summary>
				/// Ｇ-RIB継手位置記号表記準拠寸法
				/// </summary>
				public enum GJGBasis : byte
				{
					/// <summary>
					/// 線
					/// </summary>
					Line = 0,

					/// <summary>
					/// 心
					/// </summary>
					Center = 1,

					/// <summary>
					/// 面
					/// </summary>
					Surface = 2,

					/// <summary>
					/// 基準
					/// </summary>
					Basis = 3,
				};

				/// <summary>
				/// 部材番号の記号表示
				/// </summary>
				public enum GMark : byte
				{
					/// <summary>
					/// なし
					/// </summary>
					None = 1,

					/// <summary>
					/// 機番
					/// </summary>
					Parts = 2,

					/// <summary>
					/// 注番
					/// </summary>
					Mark = 3,

					/// <summary>
					/// 機番＆注番
					/// </summary>
					Both = 4,
				};

				/// <summary>
				/// Ｉ形鋼の弦幅
				/// </summary>
				public enum IDia : byte
				{
					/// <summary>
					/// しない
					/// </summary>
					None = 1,

					/// <summary>
					/// ﾗｲﾝ表示 ﾗｲﾝ表示 ﾗｲﾝ表示 ﾗｲﾝ表示
					/// </summary>
					Line = 2,

					/// <summary>
					/// 当板表示
					/// </summary>
					Board = 3,
				};

				/// <summary>
				/// 建入用補装置の合わせ
				/// </summary>
				public enum KPFit : byte
				{
					/// <summary>
					/// しない
					/// </summary>
					OFF = 1,

					/// <summary>
					/// する
					/// </summary>
					ON = 2,
				};

				/// <summary>
				/// ＰＣｈ位置
				/// </summary>
				public enum LPos : byte
				{
					/// <summary>
					/// 無し
					/// </summary>
					Off = 1,

					/// <summary>
					/// 左
					/// </summary>
					Left = 2,

					/// <summary>
					/// 下
					/// </summary>
					Down = 3,

					/// <summary>
					/// 右
					/// </summary>
					Right = 4,

					/// <summary>
					/// 上
					/// </summary>
					Up = 5,
				};

				/// <summary>
				/// 各材料場に出す数字設定
				/// </summary>
				public enum NumPoint : byte
				{
					/// <summary>
					/// 1位表記
					/// </summary>
					One = 1,

					/// <summary>
					/// 10位表記
					/// </summary>
					Ten = 2,

					/// <summary>
					/// 100位表記
					/// </summary>
					Hun = 3,
				};

				/// <summary>
				/// 各材料場に出す数字設定
				/// </summary>
				public enum Numfigure : byte
				{
					/// <summary>
					/// 1位表記
					/// </summary>
					One = 1,

					/// <summary>
					/// 10位表記
					/// </summary>
					Ten = 2,

					/// <summary>
					/// 100位表記
					/// </summary>
					Hun = 3,

					/// <summary>
					/// ③全て1000位まで記載する
					/// </summary>
					Thou = 4,
				};

				/// <summary>
				/// O形鋼の弦幅
				/// </summary>
				public enum ODia : byte
				{
					/// <summary>
					/// ﾗｲﾝ表示 ﾗｲﾝ表示 ﾗｲﾝ表示 ﾗｲﾝ表示
					/// </summary>
					Line = 1,

					/// <summary>
					/// 当板表示
					/// </summary>
					Board = 2,
				};

				/// <summary>
				/// ｻｯｶｰ梁取合いﾌﾟﾚｰﾄ
				/// </summary>
				public enum PBase : byte
				{
					/// <summary>
					/// しない
					/// </summary>
					OFF = 1,

					/// <summary>
					/// する
					/// </summary>
					ON = 2,
				};

				/// <summary>
				/// ﾍﾟｲﾝﾄ寸法表記指定
				/// </summary>
				public enum PCDim : byte
				{
					/// <summary>
					/// 無し
					/// </summary>
					None = 1,

					/// <summary>
					/// 寸法化・心出し入力が出荷単位
					/// </summary>
					OUT = 2,

					/// <summary>
					/// 全部寸法化
					/// </summary>
					All = 3,
				};

				/// <summary>
				/// PL板厚の表記設定
				/// </summary>
				public enum PLThick : byte
				{
					/// <summary>
					/// 表記しない
					/// </summary>
					OFF = 1,

					/// <summary>
					/// 表記する
					/// </summary>
					ON = 2,
				};

				/// <summary>
				/// 柱象図部材番号の記号表示指
				/// </summary>
				public enum PMark : byte
				{
					/// <summary>
					/// 出力しない
					/// </summary>
					None = 1,

					/// <summary>
					/// 部材番号を作成 部材番号を作成 部材番号を作成 部材番号を作成
					/// </summary>
					Parts = 2,

					/// <summary>
					/// 注番号を作成 注番号を作成 注番号を作成 注番号を作成
					/// </summary>
					Mark = 3,

					/// <summary>
					/// 注番・部材番号
					/// </summary>
					Both = 4,
				};

				/// <summary>
				/// 注記番号矢印の向き位置
				/// </summary>
				public enum PMarkAsp : byte
				{
					/// <summary>
					/// 柱位置から右上方に出荷単位長指示
					/// </summary>
					Pillar = 1,

					/// <summary>
					/// ﾚﾍﾞﾙの高さで出荷単位長指示
					/// </summary>
					Level = 2,
				};

				/// <summary>
				/// PVﾗｲﾝ出力方法
				/// </summary>
				public enum PVLimitParts : byte
				{
					/// <summary>
					/// 全出力
					/// </summary>
					All = 1,

					/// <summary>
					/// 立面のみ出力
					/// </summary>
					Elev = 2,
				};

				/// <summary>
				/// ｻﾌﾞﾋﾟｰｽ出力設定
				/// </summary>
				public enum PuPiece : byte
				{
					/// <summary>
					/// なし
					/// </summary>
					None = 1,

					/// <summary>
					/// 全短ﾋﾟｰｽ単位 全短ﾋﾟｰｽ単位 全短ﾋﾟｰｽ単位 全短ﾋﾟｰｽ単位
					/// </summary>
					MainBuild = 2,

					/// <summary>
					/// 短ﾋﾟｰｽ＋製作単位
					/// </summary>
					MainBuildSize = 3,
				};

				/// <summary>
				/// 小梁貫通孔のｾﾝﾀｰ集計 小梁貫通孔のｾﾝﾀｰ集計
				/// </summary>
				public enum SCTop : byte
				{
					/// <summary>
					/// ｳｴﾌﾞﾀｰ中心
					/// </summary>
					Center = 1,

					/// <summary>
					/// 端部から欠番
					/// </summary>
					End = 2,
				};

				/// <summary>
				/// 詳細寸法の取合い、ｺﾝﾋﾞﾈｯｼｮﾝ空隙の原点
				/// </summary>
				public enum SDPoint : byte
				{
					/// <summary>
					/// なし
					/// </summary>
					None = 1,

					/// <summary>
					/// 寸法位置
					/// </summary>
					Point = 2,

					/// <summary>
					/// 座標
					/// </summary>
					Coor = 3,
				};

				/// <summary>
				/// 表記設定 表記設定 表記設定を 表記設定 表記設定を 表記設定 表記設定
				/// </summary>
				public enum SDPropo : byte
				{
					/// <summary>
					/// 実寸 実寸 実寸を優先 実寸 実寸を優先 実寸 実寸
					/// </summary>
					OFF = 1,

					/// <summary>
					/// 比例寸法を優先 比例寸法を優先 比例寸法を優先 比例寸法を優先
					/// </summary>
					ON = 2,

					/// <summary>
					/// 実寸単位を優先 実寸単位を優先 実寸単位を優先 実寸単位を優先
					/// </summary>
					Size = 3,
				};

				/// <summary>
				/// 実寸取合い塗裝判断
				/// </summary>
				public enum SDelta : byte
				{
					/// <summary>
					/// 梁ｿｰﾄ書
					/// </summary>
					Beam = 1,

					/// <summary>
					/// 屋根ｿｰﾄ書
					/// </summary>
					Roof = 2,
				};

				/// <summary>
				/// モルタル集計
				/// </summary>
				public enum SRCMortar : byte
				{
					/// <summary>
					/// しない
					/// </summary>
					OFF = 1,

					/// <summary>
					/// する
					/// </summary>
					ON = 2,
				};

				/// <summary>
				/// 仕切板
				/// </summary>
				public enum SecCovPL : byte
				{
					/// <summary>
					/// 出力しない
					/// </summary>
					OFF = 1,

					/// <summary>
					/// 出力する
					/// </summary>
					ON = 2,
				};

				/// <summary>
				/// 梁用寸法線の基準
				/// </summary>
				public enum SecDimBasis : byte
				{
					/// <summary>
					/// 手違いへ通線基準
					/// </summary>
					Keyplan = 1,

					/// <summary>
					/// 柱_に合わせる
					/// </summary>
					ColC = 2,

					/// <summary>
					/// 柱＿に合わせる
					/// </summary>
					ColF = 3,
				};

				/// <summary>
				/// 梁ﾊﾝｶﾞｰ
				/// </summary>
				public enum SecHangPiece : byte
				{
					/// <summary>
					/// しない
					/// </summary>
					None = 1,

					/// <summary>
					/// 機番単位
					/// </summary>
					Piece = 2,

					/// <summary>
					/// 機製作単位
					/// </summary>
					PieceSize = 3,
				};

				/// <summary>
				/// 張出集計
				/// </summary>
				public enum SecHighstage : byte
				{
					/// <summary>
					/// 梁は集計しない
					/// </summary>
					OFF = 1,

					/// <summary>
					/// 面ごとで集計
					/// </summary>
					Piece = 2,

					/// <summary>
					/// 面ごとで集計
					/// </summary>
					PieceSize = 3,
				};

				/// <summary>
				/// 梁の孔寸法表示設定
				/// </summary>
				public enum SecHoleSet : byte
				{
					/// <summary>
					/// しない
					/// </summary>
					None = 1,

					/// <summary>
					/// 機番のみ機番のみ機番のみ機番のみ機番のみ機番のみ
					/// </summary>
					Parts = 2,

					/// <summary>
					/// 機番＋製作規模単位
					/// </summary>
					PartsSize = 3,
				};

				/// <summary>
				/// 形鋼梁フープの欠損孔出力
				/// </summary>
				public enum SecHoopHole : byte
				{
					/// <summary>
					/// しない
					/// </summary>
					OFF = 1,

					/// <summary>
					/// する
					/// </summary>
					ON = 2,
				};

				/// <summary>
				/// 梁塔上げ
				/// </summary>
				public enum SecKanzashi : byte
				{
					/// <summary>
					/// しない
					/// </summary>
					OFF = 1,

					/// <summary>
					/// 機番のみ機番のみ機番のみ機番のみ
					/// </summary>
					Parts = 2,

					/// <summary>
					/// 機番＋製作規模単位
					/// </summary>
					PartsSize = 3,
				};

				/// <summary>
				/// 荷製作規模集計
				/// </summary>
				public enum SecLife : byte
				{
					/// <summary>
					/// なし
					/// </summary>
					None = 1,

					/// <summary>
					/// 機番単位
					/// </summary>
					Piece = 2,

					/// <summary>
					/// 機製作単位
					/// </summary>
					PieceSize = 3,
				};

				/// <summary>
				/// 寸法表記
				/// </summary>
				public enum SecNetHook : byte
				{
					/// <summary>
					/// なし
					/// </summary>
					None = 1,

					/// <summary>
					/// 機番単位
					/// </summary>
					Piece = 2,

					/// <summary>
					/// 機製作単位
					/// </summary>
					PieceSize = 3,
				};

				/// <summary>
				/// ﾋﾟｰﾙ梁の指示寸法が実寸と合わない場合の判定
				/// </summary>
				public enum SecRBz : byte
				{
					/// <summary>
					/// ｶｰﾃﾝﾎﾟｰﾙ記号を付ける
					/// </summary>
					OFF = 1,

					/// <summary>
					/// 付けない
					/// </summary>
					ON = 2,
				};

				/// <summary>
				/// 貫通孔を孔表で集計する設定
				/// </summary>
				public enum SecRebarHole : byte
				{
					/// <summary>
					/// しない
					/// </summary>
					OFF = 1,

					/// <summary>
					/// する
					/// </summary>
					ON = 2,
				};

				/// <summary>
				/// 接合部品のｾﾊﾟﾚｰﾀｰ寸法取合い溶接 接合部品のｾﾊﾟﾚｰﾀｰ寸法取合い溶接
				/// </summary>
				public enum SecSepHole : byte
				{
					/// <summary>
					/// しない
					/// </summary>
					OFF = 1,

					/// <summary>
					/// する
					/// </summary>
					ON = 2,
				};

				/// <summary>
				/// ｾﾊﾟﾚｰﾀｰﾘﾌﾞ集計
				/// </summary>
				public enum SecSepa : byte
				{
					/// <summary>
					/// なし
					/// </summary>
					None = 1,

					/// <summary>
					/// 機番単位
					/// </summary>
					Sepa = 2,

					/// <summary>
					/// 機番＋製作単位
					/// </summary>
					SepaSize = 3,
				};

				/// <summary>
				/// 小梁品名の小口補強形状 小梁品名の小口補強形状
				/// </summary>
				public enum SecSleeve : byte
				{
					/// <summary>
					/// 集計しない
					/// </summary>
					None = 1,

					/// <summary>
					/// 機番単位
					/// </summary>
					Sleeve = 2,

					/// <summary>
					/// 機＋製作単位
					/// </summary>
					SleeveSize = 3,
				};

				/// <summary>
				/// 小梁接合部材の孔寸法のみ集計
				/// </summary>
				public enum SecSpShp : byte
				{
					/// <summary>
					/// なし
					/// </summary>
					None = 1,

					/// <summary>
					/// 機番単位
					/// </summary>
					Parts = 2,

					/// <summary>
					/// 機番＋製作単位
					/// </summary>
					PartsSize = 3,
				};

				/// <summary>
				/// 打込みｽﾀｯﾄﾞの突き出し部図形を配置する通
				/// </summary>
				public enum SecStudBeam : byte
				{
					/// <summary>
					/// 配置しない
					/// </summary>
					None = 1,

					/// <summary>
					/// 部材単位
					/// </summary>
					Parts = 2,

					/// <summary>
					/// 通し単位
					/// </summary>
					PartsDim = 3,
				};

				/// <summary>
				/// 梁塗装判断
				/// </summary>
				public enum SecTempPiece : byte
				{
					/// <summary>
					///集計しない
					/// </summary>
					None = 1,

					/// <summary>
					/// 機番
					/// </summary>
					Piece = 2,

					/// <summary>
					/// 機製作単位
					/// </summary>
					Piece_Mark = 3,
				};

				/// <summary>
				/// The byte values run 1 to 3. None is 1, not 0, so an unset field holding 0 is not
				/// None.
				/// </summary>
				public enum SecWeatherboard : byte
				{
					/// <summary>
					/// 集計しない
					/// </summary>
					None = 1,

					/// <summary>
					/// する
					/// </summary>
					Parts = 2,

					/// <summary>
					/// 通し単位
					/// </summary>
					PartsDim = 3,
				};

				/// <summary>
				/// 勾配の充て間柱調整
				/// </summary>
				public enum Slope : byte
				{
					/// <summary>
					/// 勾配..等間隔
					/// </summary>
					None = 1,

					/// <summary>
					/// 勾配..等角度
					/// </summary>
					Beam = 2,

					/// <summary>
					/// 勾配..ＰＬ断面スイッチ
					/// </summary>
					Dia = 3,
				};
			};

			/// <summary>
			/// 梁ｽﾊﾟﾝ回り
			/// </summary>
			public class BuildPurlin
			{
				/// <summary>
				/// Center, Up and Down are 1, 2 and 3. A cast from any other byte succeeds but
				/// matches no member, so stored values need a range check before a switch.
				/// </summary>
				public enum DblBasis : byte
				{
					/// <summary>
					/// 中心
					/// </summary>
					Center = 1,

					/// <summary>
					/// 上
					/// </summary>
					Up = 2,

					/// <summary>
					/// 下
					/// </summary>
					Down = 3,
				};

				/// <summary>
				/// 面配置 ﾋﾟｰｽ配置
				/// </summary>
				public enum FilArrange : byte
				{
					/// <summary>
					/// ｽﾊﾟﾝ指定線で配置
					/// </summary>
					Span = 1,

					/// <summary>
					/// 基準通線で配置
					/// </summary>
					Center = 2,

					/// <summary>
					/// 両配置の中心で配置
					/// </summary>
					Equivalent = 3,
				};

				/// <summary>
				/// OFF is 1 and ON is 2. The value 0 is neither, so it cannot serve as an off flag.
				/// </summary>
				public enum PceSpcEdg1 : byte
				{
					/// <summary>
					/// 処理しない
					/// </summary>
					OFF = 1,

					/// <summary>
					/// 処理する
					/// </summary>
					ON = 2,
				};

				/// <summary>
				/// (4)FL側ｽﾗﾌﾞ跡止め板
				/// </summary>
				public enum PceSpcEdg2 : byte
				{
					/// <summary>
					/// 伸ばさない
					/// </summary>
					None = 1,

					/// <summary>
					/// 120優先で伸ばす
					/// </summary>
					Type1 = 2,

					/// <summary>
					/// 125優先で伸ばす
					/// </summary>
					Type2 = 3,
				};

				/// <summary>
				/// Up is 1 and Down is 2, the same numbers as PurlinSet. A byte swapped between the
				/// two enums keeps its direction.
				/// </summary>
				public enum PiecePurSet : byte
				{
					/// <summary>
					/// ﾏｲﾅｽと梁ﾌﾗﾝｼﾞ側
					/// </summary>
					Up = 1,

					/// <summary>
					/// ﾌﾟﾗｽと屋根ﾌﾗﾝｼﾞ側
					/// </summary>
					Down = 2,
				};

				/// <summary>
				/// (02)屋根梁水勾配で配置合わせをする
				/// </summary>
				public enum PuJBolt : byte
				{
					/// <summary>
					/// 屋根梁を超える範囲
					/// </summary>
					Normal = 1,

					/// <summary>
					/// 梁ﾌﾗﾝｼﾞ付近 梁ﾌﾗﾝｼﾞ付近 梁ﾌﾗﾝｼﾞ付近 梁ﾌﾗﾝｼﾞ付近 梁ﾌﾗﾝｼﾞ付近 梁ﾌﾗﾝｼﾞ付近 梁ﾌﾗﾝｼﾞ付近
					/// </summary>
					Vertical = 2,
				};

				/// <summary>
				/// Normal is 1 and Slope is 2. The order matches PuJBolt and PuJBoltStyle, where
				/// Normal is also 1.
				/// </summary>
				public enum PuJBoltPitch : byte
				{
					/// <summary>
					/// 水平
					/// </summary>
					Normal = 1,

					/// <summary>
					/// 屋根勾配
					/// </summary>
					Slope = 2,
				};

				/// <summary>
				/// 図の配置
				/// </summary>
				public enum PuJBoltStyle : byte
				{
					/// <summary>
					/// 横
					/// </summary>
					Normal = 1,

					/// <summary>
					/// 縦
					/// </summary>
					Vertical = 2,
				};

				/// <summary>
				/// 梁の作成面左右指定
				/// </summary>
				public enum PurlinSet : byte
				{
					/// <summary>
					/// 基準線により上面と
					/// </summary>
					Up = 1,

					/// <summary>
					/// 基準線により下面と
					/// </summary>
					Down = 2,
				};

				/// <summary>
				/// 屋根梁の皿面配置(左回り右回り)
				/// </summary>
				public enum RafterSet : byte
				{
					/// <summary>
					/// 上手形面を左にして配置する
					/// </summary>
					Left = 1,

					/// <summary>
					/// 上手形面を右にして配置する
					/// </summary>
					Right = 2,
				};

				/// <summary>
				/// 屋根梁のFLの孔の形状を斜めにする
				/// </summary>
				public enum ShapeFLG : byte
				{
					/// <summary>
					/// 磁着角で斜めにする
					/// </summary>
					Angle = 1,

					/// <summary>
					/// ｽﾗｰｽﾀﾞｲﾔの斜孔工程で斜めにする
					/// </summary>
					Slant = 2,
				};

				/// <summary>
				/// 屋根梁のWEBの孔の形状
				/// </summary>
				public enum ShapeWEB : byte
				{
					/// <summary>
					/// Angle is 1, the same number ShapeFLG gives Angle, so one stored byte can
					/// drive both hole shapes alike.
					/// </summary>
					Angle = 1,

					/// <summary>
					/// Slant is 2, matching ShapeFLG.Slant.
					/// </summary>
					Slant = 2,
				};
			};
			/// <summary>
			/// ブレース
			/// </summary>
			public class Brace
			{
				/// <summary>
				/// These members and numbers repeat Post.AreaList: OFF 1, ON 2, ON2 3. A byte
				/// converts between the two by a plain cast as long as both keep the same numbers.
				/// </summary>
				public enum AreaList : byte
				{
					/// <summary>
					/// OFF is 1, so a zero byte is not OFF.
					/// </summary>
					OFF = 1,
					/// <summary>
					/// ON is 2, matching Post.AreaList.ON.
					/// </summary>
					ON = 2,
					/// <summary>
					/// ON2 is 3, matching Post.AreaList.ON2.
					/// </summary>
					ON2 = 3,
				};

				/// <summary>
				/// Three choices, 1 to 3. The byte 0 or anything above 3 is not a member.
				/// </summary>
				public enum BrcDim : byte
				{
					/// <summary>
					/// Type1 is 1. It is the lowest defined value, not 0.
					/// </summary>
					Type1 = 1,
					/// <summary>
					/// Type2 is 2.
					/// </summary>
					Type2 = 2,
					/// <summary>
					/// Type3 is 3, the highest defined value.
					/// </summary>
					Type3 = 3,
				};

				/// <summary>
				/// Same 1 to 3 range as BrcDim. The two are separate types, so moving a value
				/// between them needs an explicit cast.
				/// </summary>
				public enum BrcList : byte
				{
					/// <summary>
					/// Type1 is 1.
					/// </summary>
					Type1 = 1,
					/// <summary>
					/// Type2 is 2.
					/// </summary>
					Type2 = 2,
					/// <summary>
					/// Type3 is 3, the top of the range.
					/// </summary>
					Type3 = 3,
				};

				/// <summary>
				/// Same numbers as Post.BuildList: OFF 1, ON 2.
				/// </summary>
				public enum BuildList : byte
				{
					/// <summary>
					/// OFF is 1, not 0, so a default-initialised field is neither OFF nor ON.
					/// </summary>
					OFF = 1,
					/// <summary>
					/// ON is 2.
					/// </summary>
					ON = 2,
				};

				/// <summary>
				/// Same numbers as Post.Layout: OFF 1, ON 2.
				/// </summary>
				public enum Layout : byte
				{
					/// <summary>
					/// OFF is 1.
					/// </summary>
					OFF = 1,
					/// <summary>
					/// ON is 2.
					/// </summary>
					ON = 2,
				};

				/// <summary>
				/// Same numbers as Post.NodeList: OFF 1, ON 2.
				/// </summary>
				public enum NodeList : byte
				{
					/// <summary>
					/// OFF is 1.
					/// </summary>
					OFF = 1,
					/// <summary>
					/// ON is 2.
					/// </summary>
					ON = 2,
				};

				/// <summary>
				/// Same numbers as Post.PaintList: OFF 1, ON 2.
				/// </summary>
				public enum PaintList : byte
				{
					/// <summary>
					/// OFF is 1.
					/// </summary>
					OFF = 1,
					/// <summary>
					/// ON is 2.
					/// </summary>
					ON = 2,
				};

				/// <summary>
				/// Same numbers as Post.ShipList: OFF 1, ON 2.
				/// </summary>
				public enum ShipList : byte
				{
					/// <summary>
					/// OFF is 1.
					/// </summary>
					OFF = 1,
					/// <summary>
					/// ON is 2.
					/// </summary>
					ON = 2,
				};
			};
			/// <summary>
			/// 板割図
			/// </summary>
			public class BuildFurring
			{
				/// <summary>
				/// Same members and numbers as BuildPurlin.FilArrange: Span 1, Center 2, Equivalent
				/// 3.
				/// </summary>
				public enum FilArrange : byte
				{
					/// <summary>
					/// Span is 1, the lowest defined value.
					/// </summary>
					Span = 1,

					/// <summary>
					/// Center is 2.
					/// </summary>
					Center = 2,

					/// <summary>
					/// Equivalent is 3, the highest defined value.
					/// </summary>
					Equivalent = 3,
				};

				/// <summary>
				/// Two choices, 1 and 2. Zero is not a member.
				/// </summary>
				public enum PceBoltWide : byte
				{
					/// <summary>
					/// Type1 is 1.
					/// </summary>
					Type1 = 1,

					/// <summary>
					/// Type2 is 2.
					/// </summary>
					Type2 = 2,
				};

				/// <summary>
				/// Same numbers as BuildPurlin.PceSpcEdg1: OFF 1, ON 2.
				/// </summary>
				public enum PceSpcEdg1 : byte
				{
					/// <summary>
					/// 処理しない
					/// </summary>
					OFF = 1,

					/// <summary>
					/// 処理する
					/// </summary>
					ON = 2,
				};

				/// <summary>
				/// Same numbers as BuildPurlin.PceSpcEdg2: None 1, then Type1 2 and Type2 3. Type1
				/// and Type2 sit one above their names.
				/// </summary>
				public enum PceSpcEdg2 : byte
				{
					/// <summary>
					/// 伸ばさない
					/// </summary>
					None = 1,

					/// <summary>
					/// Type1 is stored as 2, not 1, because None takes 1.
					/// </summary>
					Type1 = 2,

					/// <summary>
					/// Type2 is stored as 3, so casting the name's digit to this enum gives the
					/// wrong member.
					/// </summary>
					Type2 = 3,
				};

				/// <summary>
				/// Normal 1 and Vertical 2, the same numbers as BuildPurlin.PuJBolt.
				/// </summary>
				public enum PuJBolt : byte
				{
					/// <summary>
					/// ﾃﾞｯｷﾌﾟﾚｰﾄ等を超える範囲
					/// </summary>
					Normal = 1,

					/// <summary>
					/// ﾃﾞｯｷﾌﾟﾚｰﾄ付近
					/// </summary>
					Vertical = 2,
				};

				/// <summary>
				/// Normal 1 and Slope 2, the same numbers as BuildPurlin.PuJBoltPitch.
				/// </summary>
				public enum PuJBoltPitch : byte
				{
					/// <summary>
					/// 通常
					/// </summary>
					Normal = 1,

					/// <summary>
					/// ﾃﾞｯｷ勾配に合わせて書く
					/// </summary>
					Slope = 2,
				};

				/// <summary>
				/// 図の配置
				/// </summary>
				public enum PuJBoltStyle : byte
				{
					/// <summary>
					/// 横
					/// </summary>
					Normal = 1,

					/// <summary>
					/// 縦
					/// </summary>
					Vertical = 2,
				};

				/// <summary>
				/// 基準物作成面左右指定.
				/// </summary>
				public enum PurlinSet : byte
				{
					/// <summary>
					/// 基準線により作成面を上におく
					/// </summary>
					Up = 1,

					/// <summary>
					/// 基準線により作成面を下におく
					/// </summary>
					Dn = 2,
				};

				/// <summary>
				/// Span 1, Center 2, Equivalent 3, the same numbers as FilArrange in this class.
				/// </summary>
				public enum RFilArrange : byte
				{
					/// <summary>
					/// Span is 1.
					/// </summary>
					Span = 1,

					/// <summary>
					/// 基準線材で配置
					/// </summary>
					Center = 2,

					/// <summary>
					/// Equivalent is 3, the highest defined value.
					/// </summary>
					Equivalent = 3,
				};

				/// <summary>
				/// Left 1 and Right 2, the same numbers as BuildPurlin.RafterSet.
				/// </summary>
				public enum RafterSet : byte
				{
					/// <summary>
					/// Left is 1.
					/// </summary>
					Left = 1,

					/// <summary>
					/// Right is 2.
					/// </summary>
					Right = 2,
				};

				/// <summary>
				/// Angle 1 and Slant 2, the same numbers as ShapeWEB.
				/// </summary>
				public enum ShapeFLG : byte
				{
					/// <summary>
					/// Angle is 1.
					/// </summary>
					Angle = 1,

					/// <summary>
					/// Slant is 2.
					/// </summary>
					Slant = 2,
				};

				/// <summary>
				/// 屋根鉄筋WEBの溶接記号の形状
				/// </summary>
				public enum ShapeWEB : byte
				{
					/// <summary>
					/// 磁着角で斜めにする
					/// </summary>
					Angle = 1,

					/// <summary>
					/// ｽﾗｰｽﾀﾞｲﾔの斜孔工程で斜めにする
					/// </summary>
					Slant = 2,
				};
			};
			/// <summary>
			/// This class declares no members.
			/// </summary>
			public class SecondaryRebar
			{
			}
			/// <summary>
			/// 目違板
			/// </summary>
			public class FurringBPlan
			{
				/// <summary>
				/// 取付点の高力ﾎﾞﾙﾄ径書出
				/// </summary>
				public enum DimPce : byte
				{
					/// <summary>
					/// しない
					/// </summary>
					OFF = 1,

					/// <summary>
					/// する
					/// </summary>
					ON = 2,
				};

				/// <summary>
				/// 取付点の高力ﾎﾞﾙﾄ径書出
				/// </summary>
				public enum DimPceAng : byte
				{
					/// <summary>
					/// しない
					/// </summary>
					OFF = 1,

					/// <summary>
					/// する
					/// </summary>
					ON = 2,
				};

				/// <summary>
				/// 当板間寸法
				/// </summary>
				public enum DimSpace : byte
				{
					/// <summary>
					/// しない
					/// </summary>
					OFF = 1,

					/// <summary>
					/// する
					/// </summary>
					ON = 2,
				};

				/// <summary>
				/// Floor 1, Dn 2, Up 3. Column.DBNekoDimBase keeps Floor at 1 but uses Under 2 and
				/// Top 3, so a byte carried between the two keeps its number under different names.
				/// </summary>
				public enum NekoDimBase : byte
				{
					/// <summary>
					/// 床レベルを基準とする
					/// </summary>
					Floor = 1,

					/// <summary>
					/// 下レベルを基準とする
					/// </summary>
					Dn = 2,

					/// <summary>
					/// 上レベルを基準とする
					/// </summary>
					Up = 3,
				};

				/// <summary>
				/// Same numbers as FurringAPlan.Vmode: Normal 1, Point 2, Gray 3.
				/// </summary>
				public enum Vmode : byte
				{
					/// <summary>
					/// ﾉｰﾏﾙﾓｰﾄﾞ
					/// </summary>
					Normal = 1,

					/// <summary>
					/// 点表示ﾓｰﾄﾞ
					/// </summary>
					Point = 2,

					/// <summary>
					/// 薄墨表示ﾓｰﾄﾞ
					/// </summary>
					Gray = 3,
				};
			};
			/// <summary>
			/// 柱
			/// </summary>
			public partial class Column
			{
				/// <summary>
				/// OFF is 1 and ON is 2. The byte 0 is not a member.
				/// </summary>
				public enum AnchorBase : byte
				{
					/// <summary>
					/// OFF is 1.
					/// </summary>
					OFF = 1,

					/// <summary>
					/// ON is 2.
					/// </summary>
					ON = 2,
				};

				/// <summary>
				/// Only OFF 1 and ON 2. Post.AreaList and Brace.AreaList also have ON2 as 3, so
				/// casting their 3 here gives an undefined value.
				/// </summary>
				public enum AreaList : byte
				{
					/// <summary>
					/// OFF is 1.
					/// </summary>
					OFF = 1,

					/// <summary>
					/// ON is 2. This is the highest defined value in this enum.
					/// </summary>
					ON = 2,
				};

				/// <summary>
				/// OFF is 1 and ON is 2.
				/// </summary>
				public enum B1stDim : byte
				{
					/// <summary>
					/// しない
					/// </summary>
					OFF = 1,

					/// <summary>
					/// ON is 2.
					/// </summary>
					ON = 2,
				};

				/// <summary>
				/// Center is 1 and Section is 2.
				/// </summary>
				public enum BPLSecPos : byte
				{
					/// <summary>
					/// Center is 1.
					/// </summary>
					Center = 1,

					/// <summary>
					/// Section is 2.
					/// </summary>
					Section = 2,
				};

				/// <summary>
				/// OFF is 1, Base is 2 and Band is 3.
				/// </summary>
				public enum BandBPLStyle : byte
				{
					/// <summary>
					/// OFF is 1, not 0.
					/// </summary>
					OFF = 1,

					/// <summary>
					/// Base is 2.
					/// </summary>
					Base = 2,

					/// <summary>
					/// Band is 3, the highest defined value.
					/// </summary>
					Band = 3,
				};

				/// <summary>
				/// OFF is 1, ON is 2 and Size is 3.
				/// </summary>
				public enum BandDim : byte
				{
					/// <summary>
					/// OFF is 1.
					/// </summary>
					OFF = 1,

					/// <summary>
					/// ON is 2.
					/// </summary>
					ON = 2,

					/// <summary>
					/// Size is 3.
					/// </summary>
					Size = 3,
				};

				/// <summary>
				/// OFF is 1 and ON is 2.
				/// </summary>
				public enum BaseDim : byte
				{
					/// <summary>
					/// しない
					/// </summary>
					OFF = 1,

					/// <summary>
					/// する
					/// </summary>
					ON = 2,
				};

				/// <summary>
				/// None is 1, Line is 2 and BLLine is 3.
				/// </summary>
				public enum BaseLine : byte
				{
					/// <summary>
					/// None is 1, so a zero byte is not None.
					/// </summary>
					None = 1,

					/// <summary>
					/// Line is 2.
					/// </summary>
					Line = 2,

					/// <summary>
					/// BLLine is 3.
					/// </summary>
					BLLine = 3,
				};

				/// <summary>
				/// OFF is 1, ON is 2 and Size is 3, the same layout as BandDim.
				/// </summary>
				public enum BmPropo : byte
				{
					/// <summary>
					/// しない
					/// </summary>
					OFF = 1,

					/// <summary>
					/// ON is 2.
					/// </summary>
					ON = 2,

					/// <summary>
					/// Size is 3.
					/// </summary>
					Size = 3,
				};

				/// <summary>
				/// OFF is 1 and ON is 2.
				/// </summary>
				public enum BmWEBInteg : byte
				{
					/// <summary>
					/// OFF is 1.
					/// </summary>
					OFF = 1,

					/// <summary>
					/// する
					/// </summary>
					ON = 2,
				};

				/// <summary>
				/// Values 1 to 5 are the plain choices. 6 to 11 are not defined, and each ...None
				/// member is its counterpart plus 10. For example, Size 2 gives SizeNone 12 and
				/// Size2 5 gives Size2None 15.
				/// </summary>
				public enum BmWEBPropo : byte
				{
					/// <summary>
					/// しない
					/// </summary>
					None = 1,

					/// <summary>
					/// Size is 2. Its no-display form is SizeNone, 12.
					/// </summary>
					Size = 2,

					/// <summary>
					/// Angle is 3. Its no-display form is AngleNone, 13.
					/// </summary>
					Angle = 3,

					/// <summary>
					/// AngleTwo is 4. Its no-display form is AngleTwoNone, 14.
					/// </summary>
					AngleTwo = 4,

					/// <summary>
					/// Size2 is 5, the top of the plain range. Its no-display form is Size2None,
					/// 15.
					/// </summary>
					Size2 = 5,

					/// <summary>
					/// SizeNone is 12, which is Size 2 plus 10. Bytes 6 to 11 belong to no member.
					/// </summary>
					SizeNone = 12,

					/// <summary>
					/// AngleNone is 13, which is Angle 3 plus 10.
					/// </summary>
					AngleNone = 13,

					/// <summary>
					/// AngleTwoNone is 14, which is AngleTwo 4 plus 10.
					/// </summary>
					AngleTwoNone = 14,

					/// <summary>
					/// Size2None is 15, which is Size2 5 plus 10, and is the largest value in this
					/// enum.
					/// </summary>
					Size2None = 15,
				};

				/// <summary>
				/// None is 1, Surface is 2 and Center is 3.
				/// </summary>
				public enum BrSheetDim : byte
				{
					/// <summary>
					/// しない
					/// </summary>
					None = 1,

					/// <summary>
					/// Surface is 2.
					/// </summary>
					Surface = 2,

					/// <summary>
					/// 梁心から
					/// </summary>
					Center = 3,
				};

				/// <summary>
				/// Beam is 1, Horiz is 2 and HorizOnly is 3.
				/// </summary>
				public enum BrkHorDim : byte
				{
					/// <summary>
					/// Beam is 1.
					/// </summary>
					Beam = 1,

					/// <summary>
					/// Horiz is 2.
					/// </summary>
					Horiz = 2,

					/// <summary>
					/// HorizOnly is 3.
					/// </summary>
					HorizOnly = 3,
				};

				/// <summary>
				/// OFF is 1 and ON is 2.
				/// </summary>
				public enum BrkSlpDim : byte
				{
					/// <summary>
					/// OFF is 1.
					/// </summary>
					OFF = 1,

					/// <summary>
					/// する
					/// </summary>
					ON = 2,
				};

				/// <summary>
				/// OFF is 1 and ON is 2, the same numbers as Post.BuildList.
				/// </summary>
				public enum BuildList : byte
				{
					/// <summary>
					/// しない
					/// </summary>
					OFF = 1,

					/// <summary>
					/// ON is 2.
					/// </summary>
					ON = 2,
				};

				/// <summary>
				/// OFF is 1 and ON is 2.
				/// </summary>
				public enum BzLength : byte
				{
					/// <summary>
					/// OFF is 1.
					/// </summary>
					OFF = 1,

					/// <summary>
					/// ON is 2.
					/// </summary>
					ON = 2,
				};

				/// <summary>
				/// None is 1, Left is 2, Right is 3 and Both is 4. Both is its own value, not Left
				/// combined with Right, since this is not a flags enum.
				/// </summary>
				public enum BzName : byte
				{
					/// <summary>
					/// None is 1.
					/// </summary>
					None = 1,

					/// <summary>
					/// Left is 2.
					/// </summary>
					Left = 2,

					/// <summary>
					/// Right is 3.
					/// </summary>
					Right = 3,

					/// <summary>
					/// Both is 4. Left | Right gives 3, which is Right, so bit operations cannot
					/// build this value.
					/// </summary>
					Both = 4,
				};

				/// <summary>
				/// OFF is 1, Kg is 2 and Ton is 3.
				/// </summary>
				public enum BzWeight : byte
				{
					/// <summary>
					/// OFF is 1.
					/// </summary>
					OFF = 1,

					/// <summary>
					/// Kg is 2.
					/// </summary>
					Kg = 2,

					/// <summary>
					/// Ton is 3.
					/// </summary>
					Ton = 3,
				};

				/// <summary>
				/// Same numbers as Elevation.CCPos: None 1, Center 2, Basis 3.
				/// </summary>
				public enum CCPos : byte
				{
					/// <summary>
					/// None is 1.
					/// </summary>
					None = 1,

					/// <summary>
					/// Center is 2.
					/// </summary>
					Center = 2,

					/// <summary>
					/// Basis is 3.
					/// </summary>
					Basis = 3,
				};

				/// <summary>
				/// None is 1, ON is 2 and NoCore is 3.
				/// </summary>
				public enum CGPat : byte
				{
					/// <summary>
					/// None is 1.
					/// </summary>
					None = 1,

					/// <summary>
					/// ON is 2.
					/// </summary>
					ON = 2,

					/// <summary>
					/// NoCore is 3.
					/// </summary>
					NoCore = 3,
				};

				/// <summary>
				/// All is 1, Angle is 2 and NoLine is 3. Here All is the lowest value, not a
				/// combination of the others.
				/// </summary>
				public enum CGSizeDim : byte
				{
					/// <summary>
					/// All is 1.
					/// </summary>
					All = 1,

					/// <summary>
					/// Angle is 2.
					/// </summary>
					Angle = 2,

					/// <summary>
					/// NoLine is 3.
					/// </summary>
					NoLine = 3,
				};

				/// <summary>
				/// OFF is 1 and ON is 2.
				/// </summary>
				public enum CPFLG : byte
				{
					/// <summary>
					/// しない
					/// </summary>
					OFF = 1,

					/// <summary>
					/// 処理する
					/// </summary>
					ON = 2,
				};

				/// <summary>
				/// None is 4, the last value, not the first. A check like "value == 1 means none"
				/// gives Thick here.
				/// </summary>
				public enum CRPanelDim : byte
				{
					/// <summary>
					/// Thick is 1.
					/// </summary>
					Thick = 1,

					/// <summary>
					/// ThickW is 2.
					/// </summary>
					ThickW = 2,

					/// <summary>
					/// ThickFLG is 3.
					/// </summary>
					ThickFLG = 3,

					/// <summary>
					/// None is 4, above the three thickness choices.
					/// </summary>
					None = 4,
				};

				/// <summary>
				/// None is 1 and ON is 2.
				/// </summary>
				public enum ColDiaDim : byte
				{
					/// <summary>
					/// None is 1.
					/// </summary>
					None = 1,

					/// <summary>
					/// する
					/// </summary>
					ON = 2,
				};

				/// <summary>
				/// Join is 1, BeamTop is 2 and PinBeamTop is 3.
				/// </summary>
				public enum ColDim : byte
				{
					/// <summary>
					/// Join is 1.
					/// </summary>
					Join = 1,

					/// <summary>
					/// BeamTop is 2.
					/// </summary>
					BeamTop = 2,

					/// <summary>
					/// PinBeamTop is 3.
					/// </summary>
					PinBeamTop = 3,
				};

				/// <summary>
				/// OFF is 1 and ON is 2.
				/// </summary>
				public enum ColGstDim : byte
				{
					/// <summary>
					/// しない
					/// </summary>
					OFF = 1,

					/// <summary>
					/// する
					/// </summary>
					ON = 2,
				};

				/// <summary>
				/// PL is 1 and GPL is 2.
				/// </summary>
				public enum ColGstPL : byte
				{
					/// <summary>
					/// PL is 1.
					/// </summary>
					PL = 1,

					/// <summary>
					/// GPL is 2.
					/// </summary>
					GPL = 2,
				};

				/// <summary>
				/// Level is 1, Side is 2 and Both is 3. Both is its own value; as a flags value
				/// Level | Side would also be 3, but this enum is not declared as flags.
				/// </summary>
				public enum ColGstPLMark : byte
				{
					/// <summary>
					/// Level is 1.
					/// </summary>
					Level = 1,

					/// <summary>
					/// Side is 2.
					/// </summary>
					Side = 2,

					/// <summary>
					/// Both is 3.
					/// </summary>
					Both = 3,
				};

				/// <summary>
				/// ColumnWide is 1 and ColumnDivide is 2.
				/// </summary>
				public enum ColSizeDim : byte
				{
					/// <summary>
					/// ColumnWide is 1.
					/// </summary>
					ColumnWide = 1,

					/// <summary>
					/// ColumnDivide is 2.
					/// </summary>
					ColumnDivide = 2,
				};

				/// <summary>
				/// None is 4, after Left 1, Right 2 and Both 3, the same placement as
				/// CRPanelDim.None.
				/// </summary>
				public enum CoreDim : byte
				{
					/// <summary>
					/// Left is 1.
					/// </summary>
					Left = 1,

					/// <summary>
					/// Right is 2.
					/// </summary>
					Right = 2,

					/// <summary>
					/// Both is 3.
					/// </summary>
					Both = 3,

					/// <summary>
					/// None is 4, the highest value, not the lowest.
					/// </summary>
					None = 4,
				};

				/// <summary>
				/// None is 1, Peace is 2, PeaceDia is 3 and PeaceBeam is 4.
				/// </summary>
				public enum DBNekoDim : byte
				{
					/// <summary>
					/// None is 1.
					/// </summary>
					None = 1,
					/// <summary>
					/// Peace is 2.
					/// </summary>
					Peace = 2,
					/// <summary>
					/// PeaceDia is 3.
					/// </summary>
					PeaceDia = 3,
					/// <summary>
					/// PeaceBeam is 4.
					/// </summary>
					PeaceBeam = 4,
				};

				/// <summary>
				/// Floor is 1, Under is 2 and Top is 3. FurringBPlan.NekoDimBase uses the same
				/// numbers under the names Floor, Dn and Up.
				/// </summary>
				public enum DBNekoDimBase : byte
				{
					/// <summary>
					/// Floor is 1.
					/// </summary>
					Floor = 1,
					/// <summary>
					/// Under is 2, matching NekoDimBase.Dn.
					/// </summary>
					Under = 2,
					/// <summary>
					/// Top is 3, matching NekoDimBase.Up.
					/// </summary>
					Top = 3,
				};

				/// <summary>
				/// Front is 1, Side is 2 and Both is 3.
				/// </summary>
				public enum DBNekoDimPos : byte
				{
					/// <summary>
					/// Front is 1.
					/// </summary>
					Front = 1,
					/// <summary>
					/// Side is 2.
					/// </summary>
					Side = 2,
					/// <summary>
					/// Both is 3.
					/// </summary>
					Both = 3,
				};

				/// <summary>
				/// The five choices run 1 to 5. The Sec forms come after the plain ones rather than
				/// sitting beside them.
				/// </summary>
				public enum DBNekoNamePos : byte
				{
					/// <summary>
					/// Front is 1. Its Sec form, FrontSec, is 4.
					/// </summary>
					Front = 1,
					/// <summary>
					/// PLThick is 2. Its Sec form, PLThickSec, is 5.
					/// </summary>
					PLThick = 2,
					/// <summary>
					/// PLThick2 is 3.
					/// </summary>
					PLThick2 = 3,
					/// <summary>
					/// FrontSec is 4.
					/// </summary>
					FrontSec = 4,
					/// <summary>
					/// PLThickSec is 5, the highest value.
					/// </summary>
					PLThickSec = 5,
				};

				/// <summary>
				/// Height is 1 and Side is 2.
				/// </summary>
				public enum DLayout : byte
				{
					/// <summary>
					/// Height is 1.
					/// </summary>
					Height = 1,
					/// <summary>
					/// Side is 2.
					/// </summary>
					Side = 2,
				};

				/// <summary>
				/// Auto is 1 and Reserve is 2. A default zero byte is neither.
				/// </summary>
				public enum DPosV : byte
				{
					/// <summary>
					/// Auto is 1.
					/// </summary>
					Auto = 1,

					/// <summary>
					/// Reserve is 2.
					/// </summary>
					Reserve = 2,
				};
			};
		};
	};
}
