/*
 * Declares, inside the partial zLNSFDChart, the nested enumerations that code the categories used
 * to build the SFD chart, such as part kinds, sort places, cut methods, bolt positions and weld
 * faces. It also declares a set of small worker classes. Each worker holds a ChartContext Owner
 * and one or more result arrays. Its Compute method passes index i and Owner's shared inputs to
 * one builder on Owner.ChartOwner, takes the results through out parameters, and stores each in
 * slot i, with null for an empty result. BoltChartWorker must fill Owner.colChartData_Bolt_Array
 * before AnchorFixPlateWorker reads it, and IdRemapper rewrites bolt IDs in
 * Owner.colBolt_MaterialConnect through an old-to-new table. Enum members carry explicit numbers
 * with gaps (Parts jumps 131, 150, 160; SortType jumps 4 to 100), so code or data that holds them
 * as integers depends on those numbers staying fixed.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using zDL;
using zSF;
using zR4Language;

namespace LN
{
    /// <summary>
    /// SFD積上表を作成するに必要な情報をDBから全部拾って、SFD積上表を作成できる状態にします。
    /// </summary>
    public partial class zLNSFDChart : IDisposable
    {
        #region 定数群。

        #region SFD積上表 作成用定数

        /// <summary>
        /// SFD積上表の作成に使う列挙体群です。
        /// </summary>
        public static class ChartEnums
        {
            #region SFD積上表 作成用定数

            /// <summary>
            ///  鉄骨材料表の品名の種類を表す列挙体です。
            /// </summary>
            public enum MKind
            {
                /// <summary>SS品</summary>
                Mat = 1,

                /// <summary>鉄板品</summary>
                PlateKind2 = 2
            }

            /// <summary>
            /// 切断部材の種類を表す列挙体です。
            /// </summary>
            public enum Parts
            {
                /// <summary>なし</summary>
                Non = 0,

                /// <summary>柱本体</summary>
                ColB = 1,

                /// <summary>主梁_本体</summary>
                GdrB = 2,

                /// <summary>主梁_継手</summary>
                GdrS = 3,

                /// <summary>間柱</summary>
                Core = 4,

                /// <summary>母屋受</summary>
                Bkt = 5,

                /// <summary>柱継手</summary>
                ColS = 6,

                /// <summary>母屋</summary>
                Purlin = 7,

                /// <summary>棟木</summary>
                Ridge = 8,

                /// <summary>ブレース</summary>
                Brace = 9,

                /// <summary>ブレースジョイント</summary>
                BraceJ = 10,

                /// <summary>間梁</summary>
                CoreGir = 11,

                /// <summary>間柱受</summary>
                CoreBkt = 12,

                /// <summary>方杖</summary>
                Houzue = 13,

                /// <summary>DBC</summary>
                DBC = 14,

                /// <summary>DBCタイロッド</summary>
                DBCTieRod = 15,

                /// <summary>DBC部品</summary>
                DBCParts = 16,

                /// <summary>大梁FRT-2025(小梁を除く)</summary>
                SplG = 17,

                /// <summary>小梁FRT-2025</summary>
                SplC = 18,

                /// <summary>大梁ｽﾊﾟｲﾗﾙ</summary>
                GstG = 19,

                /// <summary>小梁ｽﾊﾟｲﾗﾙ</summary>
                GstC = 20,

                /// <summary>付加鉄骨　ｽﾊﾟｲﾗﾙ ※ここで主梁とは付加鉄骨の親のこと</summary>
                GstP = 21,

                /// <summary>ジョイント鉄板</summary>
                JointPL = 22,

                /// <summary>柱脚アンカーフレーム（SS材）</summary>
                BaseC = 23,

                /// <summary>柱脚アンカーフレーム（鉄板）</summary>
                BaseP = 24,

                /// <summary>リブ鉄板</summary>
                Rib = 25,

                /// <summary>天端鉄板</summary>
                TopPL = 26,

                /// <summary>フィラー鉄板</summary>
                Filler = 27,

                /// <summary>補剛材</summary>
                Stiffener = 28,

                /// <summary>エレクションピース_SS品</summary>
                ErcPiece = 29,

                /// <summary>ダイアフラム</summary>
                Dia = 30,

                /// <summary>ダイアフラム_柱頭</summary>
                DiaUp = 31,

                /// <summary>ダイアフラム_柱脚</summary>
                DiaDn = 32,

                /// <summary>内ダイアフラム</summary>
                InDia = 33,

                /// <summary>コア鉄板</summary>
                CorePL = 34,

                /// <summary>BHフランジ</summary>
                BHFLG = 35,

                /// <summary>BHウェブ</summary>
                BHWEB = 36,

                /// <summary>BHフランジ_コア鉄板</summary>
                BHFLGCore = 37,

                /// <summary>BHウェブ_コア鉄板</summary>
                BHWEBCore = 38,

                /// <summary>定着板鉄板</summary>
                SBPL = 39,

                /// <summary>ダイアフラム_SRC</summary>
                DiaSRC = 40,

                /// <summary>ダイアフラム_柱頭_SRC</summary>
                DiaUpSRC = 41,

                /// <summary>ダイアフラム_柱脚_SRC</summary>
                DiaDnSRC = 42,

                /// <summary>SRCハイブリット鉄板</summary>
                SRCHPanel = 43,

                /// <summary>内ダイアフラム SRC部</summary>
                SRCInDia = 44,

                /// <summary>鉄骨部 縦補剛材 SRC部</summary>
                SRCVStiffener = 45,

                /// <summary>SRC梁柱接合部 ハイブリッド鉄板</summary>
                SRCCorePanel = 46,

                /// <summary>間柱通しプレート</summary>
                CoreVPL = 47,

                /// <summary>現場ボルト（現場打設）</summary>
                GenbaBoltBolt = 48,

                /// <summary>ナカボルト</summary>
                NakaBoltBolt = 49,

                /// <summary>アンカーボルト</summary>
                AnchorBolt = 50,

                /// <summary>スタッドボルト</summary>
                StadBolt = 51,

                /// <summary>先行工事用ボルト（現場打設）</summary>
                PreBoltBuild = 52,

                /// <summary>先行工事用ボルト（輸送部材貼付け）</summary>
                PreBoltTransport = 53,

                /// <summary>BRボルト</summary>
                BrBolt = 54,

                /// <summary>物入れ帯鉄板</summary>
                Band = 55,

                /// <summary>HSピース</summary>
                HS = 56,

                /// <summary>ウェブ鉄板</summary>
                DeckPL = 57,

                /// <summary>かんざし</summary>
                Kanzashi = 58,

                /// <summary>セットパイプ</summary>
                Sleeve = 59,

                /// <summary>スリーブ鉄板</summary>
                Sleeve_PL = 60,

                /// <summary>受皿ピース</summary>
                MoyaPiece = 61,

                /// <summary>受皿回転止め</summary>
                MoyaRotKeep = 62,

                /// <summary>登り梁受ピース</summary>
                PFiller = 63,

                /// <summary>谷雨押え板</summary>
                PFilVent = 64,

                /// <summary>BH鉄板Ｇ</summary>
                BH_FLG2 = 65,

                /// <summary>BH鉄板Ｐ</summary>
                BH_WEB2 = 66,

                /// <summary>ｼｰｽﾄ鉄板</summary>
                BraceSheet = 67,

                /// <summary>フラットシートブレース</summary>
                BrReadyMadet = 68,

                /// <summary>ブレース下鉄板</summary>
                BraceKame = 69,

                /// <summary>片側ひねり補強板</summary>
                BraceCombi = 70,

                /// <summary>ブレース用 フィラー鉄板</summary>
                BraceFiller = 71,

                /// <summary>羽子板鉄板</summary>
                BraceHago = 72,

                /// <summary>ブレース受け板鉄板</summary>
                BraceHasami = 73,

                /// <summary>キャップ鉄板</summary>
                BraceCap = 74,

                /// <summary>ＴＢ鉄板</summary>
                BraceTB = 75,

                /// <summary>Ｔ鉄板</summary>
                BraceT = 76,

                /// <summary>ブレースシート座金鉄板</summary>
                BraceWasher = 77,

                /// <summary>横ブレースシート鉄板</summary>
                BraceSheet_H = 78,

                /// <summary>端部定着板</summary>
                SplB = 79,

                /// <summary>FBブレース F鉄板</summary>
                BraceBHFLG = 80,

                /// <summary>FBブレース W鉄板</summary>
                BraceBHWEB = 81,

                /// <summary>ブレース リブ専用の鉄板部材</summary>
                BraceRib = 82,

                /// <summary>ブレースリブ ブレース</summary>
                BraceRibBrc = 83,

                /// <summary>（柱脚引き寄せ金物） BraceRibTri</summary>
                BraceRibTri = 84,

                /// <summary>（柱脚引き寄せ金物） BraceRibSheet</summary>
                BraceRibSheet = 85,

                /// <summary>（柱脚引き寄せ金物） BraceRibCol</summary>
                BraceRibCol = 86,

                /// <summary>BraceRibPos</summary>
                BraceRibPos = 87,

                /// <summary>BraceRibBkt</summary>
                BraceRibBkt = 88,

                /// <summary>BraceRibCnt</summary>
                BraceRibCnt = 89,

                /// <summary>引き寄せ金物LB</summary>
                BraceRibLB = 90,

                /// <summary>BraceRibSB</summary>
                BraceRibSB = 91,

                /// <summary>BraceRibBrc2</summary>
                BraceRibBrc2 = 92,

                /// <summary>StiffenerCol</summary>
                StiffenerCol = 93,

                /// <summary>StiffenerPos</summary>
                StiffenerPos = 94,

                /// <summary>StiffenerBkt</summary>
                StiffenerBkt = 95,

                /// <summary>StiffenerCnt</summary>
                StiffenerCnt = 96,

                /// <summary>伏図補強鉄板LB用部材</summary>
                StiffenerLB = 97,

                /// <summary>伏図補強鉄板SB用部材</summary>
                StiffenerSB = 98,

                /// <summary>通しプレート@GPL</summary>
                CPConGpl = 99,

                /// <summary>通しプレート@GPLブラケット</summary>
                CPConGplBkt = 100,

                /// <summary>通しプレート@GPLｺｱ</summary>
                CPConGplCnt = 101,

                /// <summary>通しプレート@GPL LB</summary>
                CPConGplLB = 102,

                /// <summary>通しプレート@GPL SB</summary>
                CPConGplSB = 103,

                /// <summary>ボトビス鉄板</summary>
                BtoB = 104,

                /// <summary>ブラケットリブ鉄板</summary>
                BracketRib = 105,

                /// <summary>鉄板基礎 ベースプレート</summary>
                BPlate = 106,

                #region 特殊アイテム。

                /// <summary>デッキプレートの仕切板</summary>
                DBCPicSup = 107,

                /// <summary>デッキプレートのサポート</summary>
                DBCPicCon = 108,

                /// <summary>デッキプレートの縁端部材</summary>
                DBCPicEdg = 109,

                /// <summary>二次専用デッキプレートの仕切板</summary>
                DBCSecPicSup = 110,

                /// <summary>二次専用デッキプレートのサポート</summary>
                DBCSecPicCon = 111,

                /// <summary>リップフィラー</summary>
                DBCLipFil = 112,

                /// <summary>三角リブ</summary>
                DBCTriRib = 113,

                /// <summary>フィラー鉄板</summary>
                DBCFiller = 114,

                /// <summary>補強鉄板</summary>
                DBCReinforce = 115,

                /// <summary>ブラインド鉄板</summary>
                DBCBlindPL = 116,

                /// <summary>スラブ筋受け鉄板</summary>
                DBCAngle = 117,

                /// <summary>ベース材３２</summary>
                DBCBase = 118,

                /// <summary>コの字部材</summary>
                DBCCT = 119,

                /// <summary>ボルトセット</summary>
                DBCBoltSet = 120,

                /// <summary>DBCJの鉄板</summary>
                HiRing = 121,

                /// <summary>九参の鉄板</summary>
                RaiseBzNormal = 122,

                /// <summary>スピードアタッチメント用の鉄板。</summary>
                RaiseBzNormalPL = 123,

                /// <summary>送電鉄塔の鉄板</summary>
                RaiseBzTight = 124,

                //八六クリップの鉄板
                RaiseBzDeck = 125,

                /// <summary>吊ピース</summary>
                HangPiece = 126,

                /// <summary>建方ピース</summary>
                BuildPiece = 127,

                /// <summary>ネットフック</summary>
                NetHook = 128,

                /// <summary>ライフラインピース</summary>
                LifelinePiece = 129,

                /// <summary>特殊鉄板</summary>
                Special = 130,

                /// <summary>ボルト用のセット部材。</summary>
                BoltSet = 131,

                /// <summary>外注技術設定ボルト部品。</summary>
                FactBolt = 150,

                /// <summary>ナカボルト・アンカーセパ</summary>
                AnchorFixPL = 160
                #endregion
            }

            /// <summary>
            /// 切断部材の種類を表す列挙体です。
            /// </summary>
            public enum Parts_Type
            {
                /// <summary>CT</summary>
                CT = 0,
                /// <summary>分割T</summary>
                SplitT = 1,
                /// <summary>ベース材３２</summary>
                Base = 2,
                /// <summary>羽子板鉄板</summary>
                Hago = 3,
                /// <summary>挟み板鉄板</summary>
                Hasami = 4,
                /// <summary>TBスプライスプレート</summary>
                TB = 5,
                /// <summary>キャップ鉄板</summary>
                Cap = 6,
                /// <summary>母屋ピース</summary>
                PurlinPiece = 7,
                /// <summary>仕切板</summary>
                DBCPicSup = 8,
                /// <summary>サポート</summary>
                DBCPicCon = 9,
                /// <summary>縁端部材</summary>
                DBCPicEdg = 10,
                /// <summary>二次専用 - 仕切板</summary>
                DBCSecPicSup = 11,
                /// <summary>二次専用 - サポート</summary>
                DBCSecPicCon = 12,
                /// <summary>リップフィラー</summary>
                DBCLipFil = 13,
                /// <summary>三角リブ</summary>
                DBCTriRib = 14,
                /// <summary>フィラー鉄板</summary>
                DBCFiller = 15,
                /// <summary>補強鉄板</summary>
                DBCReinforce = 16,
                /// <summary>ブラインド鉄板</summary>
                DBCBlindPL = 17,
                /// <summary>山形鋼</summary>
                DBCAngle = 18,
                /// <summary>ベース材３２</summary>
                DBCBase = 19,
                /// <summary>コの字部材</summary>
                DBCCT = 20,

                /// <summary>ボルトセット</summary>
                DBCBoltSet = 21,
                /// <summary>ＢＰ登録する鉄板</summary>
                BPlate = 22,

                /// <summary>データ上の発注コード情報、ないしDBCの部品 </summary>
                DBCParts = 23,
            }

            /// <summary>
            /// 部材の種類を表す列挙体です。
            /// </summary>
            public enum PartSortType
            {
                /// <summary>SS品</summary>
                Mat = 1,

                /// <summary>鉄板品</summary>
                PL = 2,

                /// <summary>鉄板基礎ｱﾝｶｰﾌﾚｰﾑ</summary>
                Parts = 3,

                /// <summary>小ネタ部材</summary>
                Sec = 4,

                /// <summary>ボルト部品</summary>
                Bolt = 5
            }

            /// <summary>
            /// 部品の展開有無を表す列挙体です。
            /// </summary>
            public enum PartsEx_Expand
            {
                /// <summary>展開しない</summary>
                OFF = 1,

                /// <summary>展開する</summary>
                ON = 2
            }

            /// <summary>
            /// スプライス種類を表す列挙体です。
            /// </summary>
            public enum SPL
            {
                /// <summary>なし</summary>
                OFF = 0,

                /// <summary>あり</summary>
                ON = 1
            }

            /// <summary>
            /// 計上用の箇所を表す列挙体です。
            /// </summary>
            public enum SortType
            {
                /// <summary>SS品</summary>
                Mat = 1,

                /// <summary>鉄板品</summary>
                Plate2 = 2,

                /// <summary>鉄板基礎</summary>
                Base = 3,

                /// <summary>ボルト</summary>
                Bolt = 4,

                /// <summary>穴加工</summary>
                Hole = 100,
            }

            /// <summary>
            /// 新規物品発注用SFD 計上者区分を表す列挙体です。
            /// </summary>
            public enum SumKind
            {
                /// <summary>主材</summary>
                Main = 0,

                /// <summary>従材</summary>
                Sub = 1,

                /// <summary>基礎部材（レディメイト時）</summary>
                ReadyMade_Base = 2
            }

            /// <summary>
            /// 鉄骨切断方法を表す列挙体です。
            /// </summary>
            public enum CutMethod
            {
                /// <summary>なし（切断なし部材）</summary>
                Non = 0,

                /// <summary>CL</summary>
                CL = 1,

                /// <summary>ZL</summary>
                ZL = 2,

                /// <summary>RL</summary>
                RL = 3
            }

            /// <summary>
            /// ボルト位置を表す列挙体です。
            /// </summary>
            public enum BoltPos
            {
                /// <summary>フランジボルト</summary>
                Flange = 1,

                /// <summary>ウエブボルト</summary>
                Web2 = 2,

                /// <summary>横継手ボルト</summary>
                Horizontal = 3,

                /// <summary>縦継手ボルト</summary>
                Vertical = 4,

                /// <summary>特殊ボルト</summary>
                ETC = 5
            }

            /// <summary>
            /// 構成の種類を表す列挙体です。
            /// </summary>
            public enum ComType
            {
                /// <summary>材料</summary>
                Mat = 1,

                /// <summary>構成品</summary>
                Component = 2
            }

            /// <summary>
            /// デッキ面積の集計方法を表す列挙体です。
            /// </summary>
            public enum DeckAreaMode
            {
                /// <summary>全体</summary>
                Total = 0,

                /// <summary>実面積</summary>
                Real = 1
            }

            /// <summary>
            /// ハンチの種類を表す列挙体です。
            /// </summary>
            public enum Hanch : byte
            {
                /// <summary>SS品</summary>
                Mat = 1,

                /// <summary>鉄板品</summary>
                PL = 2
            }

            /// <summary>
            /// 部材種別を表す列挙体です。
            /// </summary>
            public enum PType
            {
                /// <summary>柱</summary>
                Col = 1,

                /// <summary>間柱</summary>
                Post = 2,

                /// <summary>大梁</summary>
                Gir = 3,

                /// <summary>小梁</summary>
                Beam = 4,

                /// <summary>その他</summary>
                ETC = 5,

                /// <summary>SRC柱</summary>
                SRCCol = 6,

                /// <summary>母屋</summary>
                Purlin = 7,

                /// <summary>柱ブレース</summary>
                BrcC = 8,

                /// <summary>梁ブレース</summary>
                BrcG = 9,

                /// <summary>DBC</summary>
                DBC = 10
            }

            #endregion

            /// <summary>
            /// 親部材属性を表す列挙体です。
            /// </summary>
            public enum Parent
            {
                /// <summary>なし（親部材）</summary>
                Parent = 1,

                /// <summary>SRC柱（子部材）</summary>
                SRCChild = 2,

                /// <summary>S柱（子部材）</summary>
                Child = 3
            }

            /// <summary>
            /// 柱建入寸法方向（母屋ｱﾝｶｰ溶接ボルト）を表す列挙体です。
            /// </summary>
            public enum WeldPos
            {
                /// <summary>なし</summary>
                Non = 0,

                /// <summary>上</summary>
                Up = 1,

                /// <summary>下</summary>
                Down = 2
            }

            /// <summary>
            /// 溶接面（母屋ｱﾝｶｰ溶接ボルト）を表す列挙体です。
            /// </summary>
            public enum WeldFace
            {
                /// <summary>なし</summary>
                None2 = 0,

                /// <summary>表</summary>
                Front = 1,

                /// <summary>裏</summary>
                Back = 2,

                /// <summary>表裏</summary>
                FrontBack = 3
            }

            /// <summary>
            /// 集計面（母屋ｱﾝｶｰ溶接ボルト）を表す列挙体です。
            /// </summary>
            public enum PatPos
            {
                /// <summary>片勾配の場合の主梁接続側</summary>
                FlgRight_Up = 0,

                /// <summary>片勾配の場合の主梁反対接続側</summary>
                FlgBack_Up = 1,

                /// <summary>勾配屋根形でも方立側で生成される下勾配</summary>
                FlgRight_Down = 2,

                /// <summary>FlgBack_Down</summary>
                FlgBack_Down = 3,

                /// <summary>Web側のボルトを表す列挙値</summary>
                Web = 4,
            }

            /// <summary>
            /// 鉄骨形を表す列挙体です。
            /// </summary>
            public enum ProductShape
            {
                /// <summary>I</summary>
                IShape = 1,

                /// <summary>L</summary>
                LShape = 2,

                /// <summary>S</summary>
                SShape = 3,

                /// <summary>J</summary>
                JShape = 4,

                /// <summary>D</summary>
                DShape = 5,

                /// <summary>H</summary>
                HShape = 6,

                /// <summary>B</summary>
                BShape = 7,

                /// <summary>HB</summary>
                HBShape = 8,
            }

            /// <summary>
            /// SRCソート区分を表す列挙体です。
            /// </summary>
            public enum Sec_Type
            {
                /// <summary>スリーブ</summary>
                SleevePipe = 0,
                /// <summary>H型鉄骨</summary>
                HiRing = 1,
                /// <summary>防火戸格納金物</summary>
                Freedonut = 2,
                /// <summary>送電鉄塔</summary>
                OSRing = 3,
                /// <summary>九参(SPLをここに集計しています)</summary>
                RaiseBz = 4,
                /// <summary>鉄塔の先端</summary>
                BzTight = 5,
                /// <summary>母屋デッキ受け</summary>
                Deck = 6,
                /// <summary>SPLをBZに集計するために分離</summary>
                RaiseBzPL = 7,
                /// <summary>EGリング</summary>
                EGRing = 8
            }

            #endregion
        }

        /// <summary>
        /// FactTempBoltデータに使用する列挙体群です。
        /// </summary>
        private static class Enums
        {
            #region FactTempBoltデータに使用するヒンジタグ

            /// <summary>
            /// 部品集計用のボルトの部材位置を表す列挙体です。
            /// </summary>
            public enum TempBolt_GroupKind : byte
            {
                /// <summary>継手ボルト</summary>
                Splice_FlgUp = 0,

                /// <summary>継手ボルト</summary>
                Splice_FlgDn = 1,

                /// <summary>継手ボルト</summary>
                Splice_Web = 2,

                /// <summary>継手ボルト</summary>
                Splice_Web2 = 3,

                /// <summary>建方ボルト</summary>
                Erection = 4,

                /// <summary>lbGs2のボルト</summary>
                Gusset2Group = 5,

                /// <summary>分割Tの間添え材兼リブ用ボルト</summary>
                SplitT_Gusset = 6,

                /// <summary>分割Tの間添え材兼リブ用ボルト</summary>
                SplitT_TUp = 7,

                /// <summary>分割Tの間添え材兼リブ用ボルト</summary>
                SplitT_TDn = 8,

                /// <summary>フラットシートブレース</summary>
                BrcSplSheet_FlgUp = 9,

                /// <summary>フラットシートブレース</summary>
                BrcSplSheet_FlgDn = 10,

                /// <summary>フラットシートブレース</summary>
                BrcSplSheet_Web = 11,

                /// <summary>フラットブレースの横板通しボルト</summary>
                BrcCrossPLT_V = 12,

                /// <summary>フラットブレースの横板通しボルト</summary>
                BrcCrossPLT_H = 13,

                /// <summary>それ以外（共通の鉄板等）</summary>
                OtherJoint = 14
            }

            #endregion

            /// <summary>
            /// ボルト位置を表す列挙体です。
            /// </summary>
            public enum BoltPos : byte
            {
                /// <summary>フランジボルトを表す列挙値</summary>
                FlgUp = 0,

                /// <summary>フランジボルトを表す列挙値</summary>
                FlgDn = 1,

                /// <summary>Web側のボルトを表す列挙値</summary>
                Web = 2,

                /// <summary>縦継手のボルトを表す列挙値</summary>
                CrossV = 3,

                /// <summary>横継手のボルトを表す列挙値</summary>
                CrossH = 4,

                /// <summary>それ以外のボルトを表す列挙値</summary>
                Etc = 5

            }
        }

        #endregion

        #region 並列処理用ワーカー

        private sealed partial class JointSupChartWorker
        {
            /// <summary>
            /// Builds the joint charts for index i through Owner.ChartOwner.BuildJointSupCharts and
            /// keeps its four outputs in slot i of this worker's arrays. Only slot i of each array
            /// is written, so calls for different indexes write disjoint slots. The arrays must
            /// already be allocated with more than i slots, and anyone who reads them later must
            /// expect null in any slot whose output was empty.
            /// </summary>
            public void ComputeJointSupCharts(int i)
            {
                // The builder returns everything through out parameters. These four locals receive
                // the outputs before each one is checked for emptiness.
                List<ChartTypes.ChartData> colChartData;
                ChartLookups.ChartLookup objJointInfo;
                Dictionary<ChartLookups.BoltConKey, int> colJoint_ChartDataID;
                Dictionary<ChartLookups.ConnectionKey, ChartTypes.ChartData> colPlate_ChartData;
                // Every index gets the same objChartInfo, colMat_ProductID, colMat_ChartData and
                // vblnApproximateEstimate from Owner; only i differs from one call to the next.
                Owner.ChartOwner.BuildJointSupCharts(i, Owner.objChartInfo, Owner.colMat_ProductID, Owner.colMat_ChartData, Owner.vblnApproximateEstimate,
                    out colChartData, out objJointInfo, out colJoint_ChartDataID, out colPlate_ChartData);
                // An empty list is stored as null, so consumers test the slot for null rather than
                // for Count. For example, if the builder returns 0 rows for i = 3,
                // colChartData_Array[3] ends up null.
                colChartData_Array[i] = colChartData.Count != 0 ? colChartData : null;
                // The lookup is judged empty by its ID, not by a count: ID 0 stores null and any
                // other ID stores the object itself.
                objJointInfo_Array[i] = objJointInfo.ID != 0 ? objJointInfo : null;
                // Bolt-connection-to-chart-data IDs for this index; an empty dictionary becomes
                // null, like the list above.
                colJoint_ChartDataID_Array[i] = colJoint_ChartDataID.Count != 0 ? colJoint_ChartDataID : null;
                // Connection-keyed plate chart data for this index, with the same null-for-empty
                // rule.
                colPlate_ChartData_Array[i] = colPlate_ChartData.Count != 0 ? colPlate_ChartData : null;
            }
        }

        /// <summary>
        /// Worker for link joints with the same four-array shape as the sup-joint worker. The
        /// caller sets Owner and allocates all four arrays before any ComputeJointLinkCharts call,
        /// because each call writes slot i directly.
        /// </summary>
        private sealed class JointLinkChartWorker
        {
            /// <summary>
            /// Shared context that supplies ChartOwner, the builder host, and the inputs common to
            /// every index.
            /// </summary>
            public ChartContext Owner;
            /// <summary>
            /// Per-index chart rows; slot i is null when index i produced none.
            /// </summary>
            public List<ChartTypes.ChartData>[] colChartData_Array;
            /// <summary>
            /// Per-index joint lookups; slot i is null when the builder's lookup had ID 0.
            /// </summary>
            public ChartLookups.ChartLookup[] objJointInfo_Array;
            /// <summary>
            /// Per-index maps from bolt connection key to chart data ID; null when empty.
            /// </summary>
            public Dictionary<ChartLookups.BoltConKey, int>[] colJoint_ChartDataID_Array;
            /// <summary>
            /// Per-index maps from connection key to plate chart data; null when empty.
            /// </summary>
            public Dictionary<ChartLookups.ConnectionKey, ChartTypes.ChartData>[] colPlate_ChartData_Array;

            /// <summary>
            /// Runs the link-joint builder for index i and keeps its four outputs in this worker's
            /// arrays.
            /// </summary>
            public void ComputeJointLinkCharts(int i)
            {
                List<ChartTypes.ChartData> colChartData;
                ChartLookups.ChartLookup objJointInfo;
                Dictionary<ChartLookups.BoltConKey, int> colJoint_ChartDataID;
                Dictionary<ChartLookups.ConnectionKey, ChartTypes.ChartData> colPlate_ChartData;
                // Takes the same inputs as the sup-joint builder: chart info, the two material
                // lookups and the approximate-estimate flag.
                Owner.ChartOwner.BuildJointLinkCharts(i, Owner.objChartInfo, Owner.colMat_ProductID, Owner.colMat_ChartData, Owner.vblnApproximateEstimate,
                    out colChartData, out objJointInfo, out colJoint_ChartDataID, out colPlate_ChartData);
                // This follows the same per-slot, null-when-empty rule as ComputeJointSupCharts. Only the
                // builder that gets called is different.
                colChartData_Array[i] = colChartData.Count != 0 ? colChartData : null;
                objJointInfo_Array[i] = objJointInfo.ID != 0 ? objJointInfo : null;
                colJoint_ChartDataID_Array[i] = colJoint_ChartDataID.Count != 0 ? colJoint_ChartDataID : null;
                colPlate_ChartData_Array[i] = colPlate_ChartData.Count != 0 ? colPlate_ChartData : null;
            }
        }

        /// <summary>
        /// Worker for combo joints. Besides the inputs the sup and link workers pass, it hands the
        /// builder Owner's joint context collections.
        /// </summary>
        private sealed class JointComboChartWorker
        {
            /// <summary>
            /// Shared context that supplies ChartOwner, the material lookups and the colJoint_*
            /// collections read by this worker.
            /// </summary>
            public ChartContext Owner;
            /// <summary>
            /// Per-index chart rows, null when empty.
            /// </summary>
            public List<ChartTypes.ChartData>[] colChartData_Array;
            /// <summary>
            /// Per-index joint lookups, null when the lookup's ID is 0.
            /// </summary>
            public ChartLookups.ChartLookup[] objJointInfo_Array;
            /// <summary>
            /// Per-index bolt-connection-to-ID maps, null when empty.
            /// </summary>
            public Dictionary<ChartLookups.BoltConKey, int>[] colJoint_ChartDataID_Array;
            /// <summary>
            /// Per-index plate chart maps, null when empty.
            /// </summary>
            public Dictionary<ChartLookups.ConnectionKey, ChartTypes.ChartData>[] colPlate_ChartData_Array;

            /// <summary>
            /// Builds the combo-joint charts for index i and stores all four outputs in slot i.
            /// </summary>
            public void ComputeJointComboCharts(int i)
            {
                List<ChartTypes.ChartData> colChartData;
                ChartLookups.ChartLookup objJointInfo;
                Dictionary<ChartLookups.BoltConKey, int> colJoint_ChartDataID;
                Dictionary<ChartLookups.ConnectionKey, ChartTypes.ChartData> colPlate_ChartData;
                // The eight colJoint_* arguments (product, two parent-ID maps, DBC and purlin
                // faces, panel, roof panel, keyplan) are positional, so their order must follow
                // BuildJointComboChart's parameter list.
                Owner.ChartOwner.BuildJointComboChart(i, Owner.objChartInfo, Owner.colMat_ProductID, Owner.colMat_ChartData, Owner.vblnApproximateEstimate,
                    Owner.colJoint_Product, Owner.colJoint_ParentID, Owner.colJoint_ParentID2, Owner.colJoint_FaceDBC, Owner.colJoint_FacePurlin,
                    Owner.colJoint_Panel, Owner.colJoint_RoofPanel, Owner.colJoint_Keyplan,
                    out colChartData, out objJointInfo, out colJoint_ChartDataID, out colPlate_ChartData);
                // Empty chart list stored as null.
                colChartData_Array[i] = colChartData.Count != 0 ? colChartData : null;
                // Lookup with ID 0 stored as null.
                objJointInfo_Array[i] = objJointInfo.ID != 0 ? objJointInfo : null;
                // Empty bolt-connection map stored as null.
                colJoint_ChartDataID_Array[i] = colJoint_ChartDataID.Count != 0 ? colJoint_ChartDataID : null;
                // Empty plate map stored as null.
                colPlate_ChartData_Array[i] = colPlate_ChartData.Count != 0 ? colPlate_ChartData : null;
            }
        }

        /// <summary>
        /// Worker for pair fillers that fills four per-index arrays in the same way as the joint
        /// workers.
        /// </summary>
        private sealed class PairFillerChartWorker
        {
            /// <summary>
            /// Shared context giving ChartOwner and the common inputs.
            /// </summary>
            public ChartContext Owner;
            /// <summary>
            /// Per-index chart rows, null when empty.
            /// </summary>
            public List<ChartTypes.ChartData>[] colChartData_Array;
            /// <summary>
            /// Per-index lookups, null when ID is 0.
            /// </summary>
            public ChartLookups.ChartLookup[] objJointInfo_Array;
            /// <summary>
            /// Per-index bolt-connection-to-ID maps, null when empty.
            /// </summary>
            public Dictionary<ChartLookups.BoltConKey, int>[] colJoint_ChartDataID_Array;
            /// <summary>
            /// Per-index plate chart maps, null when empty.
            /// </summary>
            public Dictionary<ChartLookups.ConnectionKey, ChartTypes.ChartData>[] colPlate_ChartData_Array;

            /// <summary>
            /// Builds pair-filler charts for index i through BuildPairFillerChart and fills slot i
            /// of the four arrays.
            /// </summary>
            public void ComputePairFillerCharts(int i)
            {
                List<ChartTypes.ChartData> colChartData;
                ChartLookups.ChartLookup objJointInfo;
                Dictionary<ChartLookups.BoltConKey, int> colJoint_ChartDataID;
                Dictionary<ChartLookups.ConnectionKey, ChartTypes.ChartData> colPlate_ChartData;
                // Same argument set as the sup and link joint builders, without the joint context
                // collections.
                Owner.ChartOwner.BuildPairFillerChart(i, Owner.objChartInfo, Owner.colMat_ProductID, Owner.colMat_ChartData, Owner.vblnApproximateEstimate,
                    out colChartData, out objJointInfo, out colJoint_ChartDataID, out colPlate_ChartData);
                // The four outputs follow the same null-for-empty rule, and the lookup again uses
                // ID 0 as its empty marker.
                colChartData_Array[i] = colChartData.Count != 0 ? colChartData : null;
                objJointInfo_Array[i] = objJointInfo.ID != 0 ? objJointInfo : null;
                colJoint_ChartDataID_Array[i] = colJoint_ChartDataID.Count != 0 ? colJoint_ChartDataID : null;
                colPlate_ChartData_Array[i] = colPlate_ChartData.Count != 0 ? colPlate_ChartData : null;
            }
        }

        /// <summary>
        /// Worker for rip supports with the four-array shape of the joint workers.
        /// </summary>
        private sealed class RipSupportChartWorker
        {
            /// <summary>
            /// Shared context giving ChartOwner and the common inputs.
            /// </summary>
            public ChartContext Owner;
            /// <summary>
            /// Per-index chart rows, null when empty.
            /// </summary>
            public List<ChartTypes.ChartData>[] colChartData_Array;
            /// <summary>
            /// Per-index lookups, null when ID is 0.
            /// </summary>
            public ChartLookups.ChartLookup[] objJointInfo_Array;
            /// <summary>
            /// Per-index bolt-connection-to-ID maps, null when empty.
            /// </summary>
            public Dictionary<ChartLookups.BoltConKey, int>[] colJoint_ChartDataID_Array;
            /// <summary>
            /// Per-index plate chart maps, null when empty.
            /// </summary>
            public Dictionary<ChartLookups.ConnectionKey, ChartTypes.ChartData>[] colPlate_ChartData_Array;

            /// <summary>
            /// Builds rip-support charts for index i and stores the four outputs in slot i.
            /// </summary>
            public void ComputeRipSupportCharts(int i)
            {
                List<ChartTypes.ChartData> colChartData;
                ChartLookups.ChartLookup objJointInfo;
                Dictionary<ChartLookups.BoltConKey, int> colJoint_ChartDataID;
                Dictionary<ChartLookups.ConnectionKey, ChartTypes.ChartData> colPlate_ChartData;
                // Unlike the joint builders, this call is not passed vblnApproximateEstimate; it
                // gets only the index, chart info and the two material lookups.
                Owner.ChartOwner.BuildRipSupportChart(i, Owner.objChartInfo, Owner.colMat_ProductID, Owner.colMat_ChartData,
                    out colChartData, out objJointInfo, out colJoint_ChartDataID, out colPlate_ChartData);
                // Stores the outputs under the usual rules: empty list or dictionary becomes null,
                // and a lookup with ID 0 becomes null.
                colChartData_Array[i] = colChartData.Count != 0 ? colChartData : null;
                objJointInfo_Array[i] = objJointInfo.ID != 0 ? objJointInfo : null;
                colJoint_ChartDataID_Array[i] = colJoint_ChartDataID.Count != 0 ? colJoint_ChartDataID : null;
                colPlate_ChartData_Array[i] = colPlate_ChartData.Count != 0 ? colPlate_ChartData : null;
            }
        }

        /// <summary>
        /// Single-output worker: only a chart list per index, with no lookup or map arrays.
        /// </summary>
        private sealed class KanzashiChartWorker
        {
            /// <summary>
            /// Shared context giving ChartOwner and the material lookups.
            /// </summary>
            public ChartContext Owner;
            /// <summary>
            /// Per-index kanzashi chart rows, null when empty.
            /// </summary>
            public List<ChartTypes.ChartData>[] colChartData_Array;

            /// <summary>
            /// Builds kanzashi charts for index i and stores them in slot i.
            /// </summary>
            public void ComputeKanzashiCharts(int i)
            {
                List<ChartTypes.ChartData> colChartData;
                // No approximate-estimate flag is passed here, only chart info and the two
                // material lookups.
                Owner.ChartOwner.BuildKanzashiChart(i, Owner.objChartInfo, Owner.colMat_ProductID, Owner.colMat_ChartData, out colChartData);
                // An empty result becomes null so readers can skip the slot.
                colChartData_Array[i] = colChartData.Count != 0 ? colChartData : null;
            }
        }

        /// <summary>
        /// Single-output worker for sleeve charts.
        /// </summary>
        private sealed class SleeveChartWorker
        {
            /// <summary>
            /// Shared context giving ChartOwner, the material lookups and the approximate-estimate
            /// flag.
            /// </summary>
            public ChartContext Owner;
            /// <summary>
            /// Per-index sleeve chart rows, null when empty.
            /// </summary>
            public List<ChartTypes.ChartData>[] colChartData_Array;

            /// <summary>
            /// Builds sleeve charts for index i through BuildSleeveChart.
            /// </summary>
            public void ComputeSleeveCharts(int i)
            {
                List<ChartTypes.ChartData> colChartData;
                // Receives the approximate-estimate flag along with chart info and the material
                // lookups.
                Owner.ChartOwner.BuildSleeveChart(i, Owner.objChartInfo, Owner.colMat_ProductID, Owner.colMat_ChartData, Owner.vblnApproximateEstimate, out colChartData);
                // Empty result stored as null.
                colChartData_Array[i] = colChartData.Count != 0 ? colChartData : null;
            }
        }

        /// <summary>
        /// Single-output worker for combined sleeve-and-plate charts.
        /// </summary>
        private sealed class SleevePLComboChartWorker
        {
            /// <summary>
            /// Shared context giving ChartOwner and the common inputs.
            /// </summary>
            public ChartContext Owner;
            /// <summary>
            /// Per-index chart rows, null when empty.
            /// </summary>
            public List<ChartTypes.ChartData>[] colChartData_Array;

            /// <summary>
            /// Builds the sleeve plate combo charts for index i through BuildSleevePlateComboChart.
            /// </summary>
            public void ComputeSleevePLComboCharts(int i)
            {
                List<ChartTypes.ChartData> colChartData;
                // Takes the same arguments as the plain sleeve builder; only the method called
                // differs.
                Owner.ChartOwner.BuildSleevePlateComboChart(i, Owner.objChartInfo, Owner.colMat_ProductID, Owner.colMat_ChartData, Owner.vblnApproximateEstimate, out colChartData);
                // Empty result stored as null.
                colChartData_Array[i] = colChartData.Count != 0 ? colChartData : null;
            }
        }

        /// <summary>
        /// Single-output worker for deck plate charts.
        /// </summary>
        private sealed class DeckPlateChartWorker
        {
            /// <summary>
            /// Shared context giving ChartOwner, chart info and the deck area mode.
            /// </summary>
            public ChartContext Owner;
            /// <summary>
            /// Per-index deck chart rows, null when empty.
            /// </summary>
            public List<ChartTypes.ChartData>[] colChartData_Array;

            /// <summary>
            /// Builds deck plate charts for index i through CreateDeckPlateCharts.
            /// </summary>
            public void ComputeDeckPlateCharts(int i)
            {
                List<ChartTypes.ChartData> colChartData;
                // Deck plates take Owner.venmDeckAreaMode (ChartEnums.DeckAreaMode: Total = 0,
                // Real = 1) and none of the material lookups or the estimate flag.
                Owner.ChartOwner.CreateDeckPlateCharts(i, Owner.objChartInfo, Owner.venmDeckAreaMode, out colChartData);
                // Empty result stored as null.
                colChartData_Array[i] = colChartData.Count != 0 ? colChartData : null;
            }
        }

        /// <summary>
        /// Single-output worker for secondary material charts.
        /// </summary>
        private sealed class SecMaterialChartWorker
        {
            /// <summary>
            /// Shared context giving ChartOwner and the common inputs.
            /// </summary>
            public ChartContext Owner;
            /// <summary>
            /// Per-index chart rows, null when empty.
            /// </summary>
            public List<ChartTypes.ChartData>[] colChartData_Array;

            /// <summary>
            /// Builds secondary material charts for index i through CreateSecMaterialCharts.
            /// </summary>
            public void ComputeSecMaterialCharts(int i)
            {
                List<ChartTypes.ChartData> colChartData;
                Owner.ChartOwner.CreateSecMaterialCharts(i, Owner.objChartInfo, Owner.colMat_ProductID, Owner.colMat_ChartData, Owner.vblnApproximateEstimate, out colChartData);
                // Empty result stored as null.
                colChartData_Array[i] = colChartData.Count != 0 ? colChartData : null;
            }
        }

        /// <summary>
        /// Worker for deck sub-plates. It yields both chart rows and a connection-keyed plate map
        /// per index.
        /// </summary>
        private sealed class DeckSubPlateChartWorker
        {
            /// <summary>
            /// Shared context giving ChartOwner and the common inputs.
            /// </summary>
            public ChartContext Owner;
            /// <summary>
            /// Per-index chart rows, null when empty.
            /// </summary>
            public List<ChartTypes.ChartData>[] colChartData_Array;
            /// <summary>
            /// Per-index plate chart maps keyed by connection, null when empty.
            /// </summary>
            public Dictionary<ChartLookups.ConnectionKey, ChartTypes.ChartData>[] colPlate_ChartData_Array;

            /// <summary>
            /// Builds deck sub-plate charts for index i and stores both outputs in slot i.
            /// </summary>
            public void ComputeDeckSubPlateCharts(int i)
            {
                List<ChartTypes.ChartData> colChartData;
                Dictionary<ChartLookups.ConnectionKey, ChartTypes.ChartData> colPlate_ChartData;
                // Calls CreateSecDeckSubPlateCharts with chart info, the material lookups and the
                // estimate flag.
                Owner.ChartOwner.CreateSecDeckSubPlateCharts(i, Owner.objChartInfo, Owner.colMat_ProductID, Owner.colMat_ChartData, Owner.vblnApproximateEstimate,
                    out colChartData, out colPlate_ChartData);
                // The two outputs are checked separately, so one slot can be null while the other
                // holds data.
                colChartData_Array[i] = colChartData.Count != 0 ? colChartData : null;
                // Empty plate map stored as null.
                colPlate_ChartData_Array[i] = colPlate_ChartData.Count != 0 ? colPlate_ChartData : null;
            }
        }

        /// <summary>
        /// Single-output worker for temporary piece charts.
        /// </summary>
        private sealed class TempPieceChartWorker
        {
            /// <summary>
            /// Shared context giving ChartOwner and the material lookups.
            /// </summary>
            public ChartContext Owner;
            /// <summary>
            /// Per-index piece chart rows, null when empty.
            /// </summary>
            public List<ChartTypes.ChartData>[] colChartData_Array;

            /// <summary>
            /// Builds piece charts for index i through BuildPieceChartData.
            /// </summary>
            public void ComputeTempPieceCharts(int i)
            {
                List<ChartTypes.ChartData> colChartData;
                // No approximate-estimate flag is passed to this builder.
                Owner.ChartOwner.BuildPieceChartData(i, Owner.objChartInfo, Owner.colMat_ProductID, Owner.colMat_ChartData, out colChartData);
                // Empty result stored as null.
                colChartData_Array[i] = colChartData.Count != 0 ? colChartData : null;
            }
        }

        /// <summary>
        /// Single-output worker for stud charts.
        /// </summary>
        private sealed class StudChartWorker
        {
            /// <summary>
            /// Shared context giving ChartOwner and the material lookups.
            /// </summary>
            public ChartContext Owner;
            /// <summary>
            /// Per-index stud chart rows, null when empty.
            /// </summary>
            public List<ChartTypes.ChartData>[] colChartData_Array;

            /// <summary>
            /// Builds stud charts for index i through BuildStudChartData.
            /// </summary>
            public void ComputeStudCharts(int i)
            {
                List<ChartTypes.ChartData> colChartData;
                // As with pieces, only chart info and the two material lookups are passed, with no
                // estimate flag.
                Owner.ChartOwner.BuildStudChartData(i, Owner.objChartInfo, Owner.colMat_ProductID, Owner.colMat_ChartData, out colChartData);
                // Empty result stored as null.
                colChartData_Array[i] = colChartData.Count != 0 ? colChartData : null;
            }
        }

        /// <summary>
        /// Worker for extended parts data. It yields chart rows and a plate map per index.
        /// </summary>
        private sealed class PartsExChartWorker
        {
            /// <summary>
            /// Shared context giving ChartOwner, the common inputs and the parts-expand setting.
            /// </summary>
            public ChartContext Owner;
            /// <summary>
            /// Per-index chart rows, null when empty.
            /// </summary>
            public List<ChartTypes.ChartData>[] colChartData_Array;
            /// <summary>
            /// Per-index plate chart maps, null when empty.
            /// </summary>
            public Dictionary<ChartLookups.ConnectionKey, ChartTypes.ChartData>[] colPlate_ChartData_Array;

            /// <summary>
            /// Adds extended parts data for index i through AddPartsExData and stores both outputs.
            /// </summary>
            public void ComputePartsExCharts(int i)
            {
                List<ChartTypes.ChartData> colChartData;
                Dictionary<ChartLookups.ConnectionKey, ChartTypes.ChartData> colPlate_ChartData;
                // Owner.venmPartsEx_Expand (ChartEnums.PartsEx_Expand: OFF = 1, ON = 2) is passed
                // through to the builder after the estimate flag.
                Owner.ChartOwner.AddPartsExData(i, Owner.objChartInfo, Owner.colMat_ProductID, Owner.colMat_ChartData, Owner.vblnApproximateEstimate, Owner.venmPartsEx_Expand,
                    out colChartData, out colPlate_ChartData);
                // The list and the map are null-checked separately.
                colChartData_Array[i] = colChartData.Count != 0 ? colChartData : null;
                // Empty plate map stored as null.
                colPlate_ChartData_Array[i] = colPlate_ChartData.Count != 0 ? colPlate_ChartData : null;
            }
        }

        /// <summary>
        /// Single-output worker for SRC band charts.
        /// </summary>
        private sealed class SRCBandChartWorker
        {
            /// <summary>
            /// Shared context giving ChartOwner and the common inputs.
            /// </summary>
            public ChartContext Owner;
            /// <summary>
            /// Per-index band chart rows, null when empty.
            /// </summary>
            public List<ChartTypes.ChartData>[] colChartData_Array;

            /// <summary>
            /// Adds SRC band data for index i through AddSrcBandData.
            /// </summary>
            public void ComputeSRCBandCharts(int i)
            {
                List<ChartTypes.ChartData> colChartData;
                // Passes chart info, the material lookups and the estimate flag.
                Owner.ChartOwner.AddSrcBandData(i, Owner.objChartInfo, Owner.colMat_ProductID, Owner.colMat_ChartData, Owner.vblnApproximateEstimate, out colChartData);
                // Empty result stored as null.
                colChartData_Array[i] = colChartData.Count != 0 ? colChartData : null;
            }
        }

        /// <summary>
        /// Single-output worker for weatherboard charts that also reads the joint context
        /// collections.
        /// </summary>
        private sealed class WeatherboardChartWorker
        {
            /// <summary>
            /// Shared context giving ChartOwner, the material lookups and the colJoint_*
            /// collections.
            /// </summary>
            public ChartContext Owner;
            /// <summary>
            /// Per-index chart rows, null when empty.
            /// </summary>
            public List<ChartTypes.ChartData>[] colChartData_Array;

            /// <summary>
            /// Adds weatherboard data for index i through AddWeatherboardData.
            /// </summary>
            public void ComputeWeatherboardCharts(int i)
            {
                List<ChartTypes.ChartData> colChartData;
                // Passes the same eight joint context collections, in the same order, as the
                // combo-joint worker, then takes back only a chart list.
                Owner.ChartOwner.AddWeatherboardData(i, Owner.objChartInfo, Owner.colMat_ProductID, Owner.colMat_ChartData, Owner.vblnApproximateEstimate,
                    Owner.colJoint_Product, Owner.colJoint_ParentID, Owner.colJoint_ParentID2, Owner.colJoint_FaceDBC, Owner.colJoint_FacePurlin,
                    Owner.colJoint_Panel, Owner.colJoint_RoofPanel, Owner.colJoint_Keyplan, out colChartData);
                // Empty result stored as null.
                colChartData_Array[i] = colChartData.Count != 0 ? colChartData : null;
            }
        }

        /// <summary>
        /// Worker for bolts. Its bolt chart list goes to Owner.colChartData_Bolt_Array rather than
        /// to a field of its own, which is where AnchorFixPlateWorker later reads it. The other
        /// three outputs go to this worker's arrays.
        /// </summary>
        private sealed class BoltChartWorker
        {
            /// <summary>
            /// Shared context giving ChartOwner and the many bolt, joint and material maps read by
            /// BuildBoltChart.
            /// </summary>
            public ChartContext Owner;
            /// <summary>
            /// A single dictionary keyed by int, handed to BuildBoltChart for every index rather
            /// than one per slot.
            /// </summary>
            public Dictionary<int, ChartTypes.ChartData> colChartData;
            /// <summary>
            /// Per-index maps from data info to bolt entries, null when empty.
            /// </summary>
            public Dictionary<zLNSFDLiner.Types.DataInfo, List<ChartLookups.BoltEntry>>[] colBoltBaseData_ChartData_Array;
            /// <summary>
            /// Per-index maps from data info to material connections, null when empty.
            /// </summary>
            public Dictionary<zLNSFDLiner.Types.DataInfo, List<ChartTypes.Connect>>[] colBolt_MaterialConnect_Array;
            /// <summary>
            /// Per-index maps from counter to data info, null when empty.
            /// </summary>
            public Dictionary<int, zLNSFDLiner.Types.DataInfo>[] colCounter_DataInfo_Array;

            /// <summary>
            /// Builds bolt charts for index i and spreads the four outputs across Owner and this
            /// worker's arrays.
            /// </summary>
            public void ComputeBoltCharts(int i)
            {
                // Receives this index's bolt chart rows; they go to the shared Owner array, not to
                // a field of this worker.
                List<ChartTypes.ChartData> colBoltChartData;
                Dictionary<zLNSFDLiner.Types.DataInfo, List<ChartLookups.BoltEntry>> colBoltBaseData_ChartData;
                Dictionary<zLNSFDLiner.Types.DataInfo, List<ChartTypes.Connect>> colBolt_MaterialConnect;
                Dictionary<int, zLNSFDLiner.Types.DataInfo> colCounter_DataInfo;
                // Reads many Owner maps, including colJoint_ChartDataID and
                // colJointI_ParentChartData, so these must already be filled when this runs. The
                // per-position bolt maps (FlgUp, FlgDn, Web, CrossH, CrossV) are passed as
                // separate arguments in that order.
                Owner.ChartOwner.BuildBoltChart(i, Owner.objChartInfo, Owner.colMat_ProductID, Owner.colMat_ChartData,
                    Owner.colMaterialChartData_BoltID, Owner.colMatPLChartData_BoltID, Owner.colAnchorBaseID, Owner.colJoint_ChartDataID,
                    Owner.colJoint_Product, Owner.colJoint_ParentID, Owner.colJoint_FaceDBC, Owner.colJoint_FacePurlin,
                    Owner.colJoint_Panel, Owner.colJoint_RoofPanel, Owner.colJoint_Keyplan, Owner.colBolt_BoltConnect,
                    Owner.colBoltPos_FlgUp, Owner.colBoltPos_FlgDn, Owner.colBoltPos_Web, Owner.colBoltPos_CrossH, Owner.colBoltPos_CrossV,
                    Owner.colBoltPos_BzInfoID, Owner.colJointI_ParentChartData, colChartData,
                    out colBoltChartData, out colBoltBaseData_ChartData, out colBolt_MaterialConnect, out colCounter_DataInfo);
                // A null here is what makes ComputeAnchorFixPlates skip index i.
                Owner.colChartData_Bolt_Array[i] = colBoltChartData.Count != 0 ? colBoltChartData : null;
                // Empty bolt-entry map stored as null.
                colBoltBaseData_ChartData_Array[i] = colBoltBaseData_ChartData.Count != 0 ? colBoltBaseData_ChartData : null;
                // Empty material-connection map stored as null.
                colBolt_MaterialConnect_Array[i] = colBolt_MaterialConnect.Count != 0 ? colBolt_MaterialConnect : null;
                // Empty counter map stored as null.
                colCounter_DataInfo_Array[i] = colCounter_DataInfo.Count != 0 ? colCounter_DataInfo : null;
            }
        }

        /// <summary>
        /// Second pass over the bolt results. For each index, it derives anchor fix plates from
        /// that index's bolt charts.
        /// </summary>
        private sealed class AnchorFixPlateWorker
        {
            /// <summary>
            /// Shared context whose colChartData_Bolt_Array supplies the input for each index.
            /// </summary>
            public ChartContext Owner;
            /// <summary>
            /// Per-index anchor fix plate rows, null when none.
            /// </summary>
            public List<ChartTypes.ChartData>[] colAnchorFixPL_Array;

            /// <summary>
            /// Must run after BoltChartWorker.ComputeBoltCharts for the same i. Before that, the
            /// bolt slot holds whatever the array started with, and null there makes this method
            /// write null and return.
            /// </summary>
            public void ComputeAnchorFixPlates(int i)
            {
                // Reads only slot i of the bolt results, so each index depends only on its own
                // bolt pass.
                List<ChartTypes.ChartData> colBoltChartData = Owner.colChartData_Bolt_Array[i];
                // Null means the bolt pass stored nothing for i, so there is nothing to build
                // plates from and BuildAnchorFixPlates is not called.
                if (colBoltChartData == null)
                {
                    // Writing null explicitly overwrites any earlier value in this slot.
                    colAnchorFixPL_Array[i] = null;
                    return;
                }

                List<ChartTypes.ChartData> colAnchorFixPL;
                // Only the index, chart info and this index's bolt charts are passed; no material
                // lookups are involved.
                Owner.ChartOwner.BuildAnchorFixPlates(i, Owner.objChartInfo, colBoltChartData, out colAnchorFixPL);
                // An empty plate list is stored as null, like every other worker's result.
                colAnchorFixPL_Array[i] = colAnchorFixPL.Count != 0 ? colAnchorFixPL : null;
            }
        }

        /// <summary>
        /// Worker that builds temporary bolt charts per bolt-base entry. Index i is a position in
        /// Owner.colBoltBaseData_ChartData, not a chart index, so it must lie in 0 to Count − 1.
        /// </summary>
        private sealed class BoltKindWorker
        {
            /// <summary>
            /// Shared context giving the bolt-base map, the bolt kind master and the connection
            /// maps.
            /// </summary>
            public ChartContext Owner;
            /// <summary>
            /// Per-position bolt kind chart rows, null when empty.
            /// </summary>
            public List<ChartTypes.ChartData>[] colChartData_Array;

            /// <summary>
            /// Takes the entry at position i and builds its temporary bolt charts.
            /// </summary>
            public void ComputeBoltKindCharts(int i)
            {
                // ElementAt walks the key collection from the start on each call. The key at
                // position i is paired with the value at position i on the next line, which relies
                // on Keys and Values enumerating in the same order and on the map not changing
                // while workers run.
                zLNSFDLiner.Types.DataInfo objDataInfo = Owner.colBoltBaseData_ChartData.Keys.ElementAt(i);
                // Bolt entries belonging to the key at position i.
                List<ChartLookups.BoltEntry> colBoltEntry = Owner.colBoltBaseData_ChartData.Values.ElementAt(i);
                List<ChartTypes.ChartData> colChartData;
                // Passes both the bolt-to-bolt and bolt-to-material connection maps from Owner
                // together with the bolt kind master objMst_BoltKind.
                Owner.ChartOwner.BuildTempBoltCharts(i, objDataInfo, colBoltEntry, Owner.objMst_BoltKind, Owner.colBolt_BoltConnect, Owner.colBolt_MaterialConnect, out colChartData);
                // Empty result stored as null.
                colChartData_Array[i] = colChartData.Count != 0 ? colChartData : null;
            }
        }

        /// <summary>
        /// Rewrites bolt IDs inside the Connect records of Owner.colBolt_MaterialConnect using
        /// colIDTable. It changes those records' lists in place and returns nothing.
        /// </summary>
        private sealed class IdRemapper
        {
            public BoltKindWorker Worker;
            /// <summary>
            /// Supplies colBolt_MaterialConnect, the map whose Connect records are rewritten.
            /// </summary>
            public ChartContext Owner;
            /// <summary>
            /// Maps an ID as currently stored to the ID that replaces it; IDs with no entry are
            /// left unchanged.
            /// </summary>
            public Dictionary<int, int> colIDTable;

            /// <summary>
            /// Only usrItem.Key is used, to find the matching connections; the bolt entry list in
            /// usrItem.Value is not read.
            /// </summary>
            public void RemapBoltIds(KeyValuePair<zLNSFDLiner.Types.DataInfo, List<ChartLookups.BoltEntry>> usrItem)
            {
                List<ChartTypes.Connect> colConnect;
                // A key with no material connections is skipped without error.
                if (!Owner.colBolt_MaterialConnect.TryGetValue(usrItem.Key, out colConnect))
                {
                    return;
                }

                // The BoltID and Bolt lists inside each Connect are rewritten in place, so
                // anything else that holds the same lists sees the new IDs.
                foreach (ChartTypes.Connect objConnect in colConnect)
                {
                    // Plain ID list. For example, with colIDTable {5→12}, BoltID [5, 7] becomes
                    // [12, 7].
                    for (int j = 0; j < objConnect.BoltID.Count; j++)
                    {
                        int intNewID;
                        // TryGetValue leaves unmapped IDs untouched. Each element is looked up
                        // once, so with {5→12, 12→20} a 5 becomes 12, not 20.
                        if (colIDTable.TryGetValue(objConnect.BoltID[j], out intNewID))
                        {
                            objConnect.BoltID[j] = intNewID;
                        }
                    }

                    // Applies the same mapping to the BoltID held by each Bolt entry, so an ID
                    // that appears both here and in the BoltID list is changed in both places.
                    for (int k = 0; k < objConnect.Bolt.Count; k++)
                    {
                        int intNewID;
                        // As above, an ID missing from the table keeps its current value.
                        if (colIDTable.TryGetValue(objConnect.Bolt[k].BoltID, out intNewID))
                        {
                            objConnect.Bolt[k].BoltID = intNewID;
                        }
                    }
                }
            }
        }

        #endregion
    }
}
