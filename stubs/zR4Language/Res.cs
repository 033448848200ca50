// Stand-in for the maker's language library, written from the program's callers.
// Res: the UI strings the program reads, one per name; the text is kept in Res.resx
// (the name's part before _ID) and read through a ResourceManager, as a strongly typed
// resource class does.
namespace zR4Language {
    /// <summary>
    /// Looks up UI strings by name: each property fetches the entry whose key is the property's own
    /// name from the zR4Language.Res resource, through one ResourceManager created on first use.
    /// Unlike a strongly typed resource class generated from a .resx file, this stub has no Culture
    /// property and passes no culture to GetString, so every lookup uses the calling thread's
    /// current UI culture and callers cannot set a different one.
    /// </summary>
    public class Res {

        private static global::System.Resources.ResourceManager resourceMan;

        internal Res() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("zR4Language.Res", typeof(Res).Assembly);
                }
                return resourceMan;
            }
        }

        public static string ブレース_ID26 {
            get { return ResourceManager.GetString("ブレース_ID26"); }
        }

        public static string ベース_ID27 {
            get { return ResourceManager.GetString("ベース_ID27"); }
        }

        public static string 部品_ID28 {
            get { return ResourceManager.GetString("部品_ID28"); }
        }

        public static string 板厚_ID32 {
            get { return ResourceManager.GetString("板厚_ID32"); }
        }

        public static string ボルト_ID33 {
            get { return ResourceManager.GetString("ボルト_ID33"); }
        }

        public static string 溶接_ID38 {
            get { return ResourceManager.GetString("溶接_ID38"); }
        }

        public static string 幅_ID60 {
            get { return ResourceManager.GetString("幅_ID60"); }
        }

        public static string 高さ_ID61 {
            get { return ResourceManager.GetString("高さ_ID61"); }
        }

        public static string 上_ID64 {
            get { return ResourceManager.GetString("上_ID64"); }
        }

        public static string 左_ID65 {
            get { return ResourceManager.GetString("左_ID65"); }
        }

        public static string 右_ID68 {
            get { return ResourceManager.GetString("右_ID68"); }
        }

        public static string 横_ID76 {
            get { return ResourceManager.GetString("横_ID76"); }
        }

        public static string 縦_ID77 {
            get { return ResourceManager.GetString("縦_ID77"); }
        }

        public static string 非表示_ID187 {
            get { return ResourceManager.GetString("非表示_ID187"); }
        }

        public static string 柱_ID197 {
            get { return ResourceManager.GetString("柱_ID197"); }
        }

        public static string 梁_ID198 {
            get { return ResourceManager.GetString("梁_ID198"); }
        }

        public static string 鋼材_ID199 {
            get { return ResourceManager.GetString("鋼材_ID199"); }
        }

        public static string 本柱_ID200 {
            get { return ResourceManager.GetString("本柱_ID200"); }
        }

        public static string 間柱_ID201 {
            get { return ResourceManager.GetString("間柱_ID201"); }
        }

        public static string 大梁_ID202 {
            get { return ResourceManager.GetString("大梁_ID202"); }
        }

        public static string 小梁_ID203 {
            get { return ResourceManager.GetString("小梁_ID203"); }
        }

        public static string ブラケット_ID205 {
            get { return ResourceManager.GetString("ブラケット_ID205"); }
        }

        public static string ブレースブラケット_ID206 {
            get { return ResourceManager.GetString("ブレースブラケット_ID206"); }
        }

        public static string かさ上げ材_ID207 {
            get { return ResourceManager.GetString("かさ上げ材_ID207"); }
        }

        public static string 母屋_ID208 {
            get { return ResourceManager.GetString("母屋_ID208"); }
        }

        public static string 共通レイヤー_ID232 {
            get { return ResourceManager.GetString("共通レイヤー_ID232"); }
        }

        public static string SRC柱_ID246 {
            get { return ResourceManager.GetString("SRC柱_ID246"); }
        }

        public static string スリーブ_ID247 {
            get { return ResourceManager.GetString("スリーブ_ID247"); }
        }

        public static string カンザシ_ID250 {
            get { return ResourceManager.GetString("カンザシ_ID250"); }
        }

        public static string 通常_ID310 {
            get { return ResourceManager.GetString("通常_ID310"); }
        }

        public static string 角度_ID326 {
            get { return ResourceManager.GetString("角度_ID326"); }
        }

        public static string 方杖_ID344 {
            get { return ResourceManager.GetString("方杖_ID344"); }
        }

        public static string 接続ピース_ID351 {
            get { return ResourceManager.GetString("接続ピース_ID351"); }
        }

        public static string 支持ピース_ID352 {
            get { return ResourceManager.GetString("支持ピース_ID352"); }
        }

        public static string コーナーピース_ID353 {
            get { return ResourceManager.GetString("コーナーピース_ID353"); }
        }

        public static string ハイステージ_ID354 {
            get { return ResourceManager.GetString("ハイステージ_ID354"); }
        }

        public static string デッキプレート_ID360 {
            get { return ResourceManager.GetString("デッキプレート_ID360"); }
        }

        public static string 吊穴_ID365 {
            get { return ResourceManager.GetString("吊穴_ID365"); }
        }

        public static string 梁下がり止めピース_ID366 {
            get { return ResourceManager.GetString("梁下がり止めピース_ID366"); }
        }

        public static string ネットフック_ID367 {
            get { return ResourceManager.GetString("ネットフック_ID367"); }
        }

        public static string 長さ_ID397 {
            get { return ResourceManager.GetString("長さ_ID397"); }
        }

        public static string その他_ID422 {
            get { return ResourceManager.GetString("その他_ID422"); }
        }

        public static string 片側_ID472 {
            get { return ResourceManager.GetString("片側_ID472"); }
        }

        public static string 両側_ID473 {
            get { return ResourceManager.GetString("両側_ID473"); }
        }

        public static string 指定_ID486 {
            get { return ResourceManager.GetString("指定_ID486"); }
        }

        public static string 固定_ID497 {
            get { return ResourceManager.GetString("固定_ID497"); }
        }

        public static string 下_ID505 {
            get { return ResourceManager.GetString("下_ID505"); }
        }

        public static string あり_ID508 {
            get { return ResourceManager.GetString("あり_ID508"); }
        }

        public static string なし_ID509 {
            get { return ResourceManager.GetString("なし_ID509"); }
        }

        public static string 継手_ID701 {
            get { return ResourceManager.GetString("継手_ID701"); }
        }

        public static string 反転_ID1036 {
            get { return ResourceManager.GetString("反転_ID1036"); }
        }

        public static string 中心_ID1087 {
            get { return ResourceManager.GetString("中心_ID1087"); }
        }

        public static string ダミー_ID1126 {
            get { return ResourceManager.GetString("ダミー_ID1126"); }
        }

        public static string リブ_ID1379 {
            get { return ResourceManager.GetString("リブ_ID1379"); }
        }

        public static string タイプ_ID1408 {
            get { return ResourceManager.GetString("タイプ_ID1408"); }
        }

        public static string スチフナー_ID1414 {
            get { return ResourceManager.GetString("スチフナー_ID1414"); }
        }

        public static string 中心基準_ID1451 {
            get { return ResourceManager.GetString("中心基準_ID1451"); }
        }

        public static string 支持ガセット_ID1461 {
            get { return ResourceManager.GetString("支持ガセット_ID1461"); }
        }

        public static string 接続ガセット_ID1477 {
            get { return ResourceManager.GetString("接続ガセット_ID1477"); }
        }

        public static string 部材と部材の接合_ID1492 {
            get { return ResourceManager.GetString("部材と部材の接合_ID1492"); }
        }

        public static string ボルト1本止め_ID1551 {
            get { return ResourceManager.GetString("ボルト1本止め_ID1551"); }
        }

        public static string 三角リブ_ID1590 {
            get { return ResourceManager.GetString("三角リブ_ID1590"); }
        }

        public static string 仕口_ID1592 {
            get { return ResourceManager.GetString("仕口_ID1592"); }
        }

        public static string 仕口パネル_ID1667 {
            get { return ResourceManager.GetString("仕口パネル_ID1667"); }
        }

        public static string 水平パネル_ID1668 {
            get { return ResourceManager.GetString("水平パネル_ID1668"); }
        }

        public static string サイドプレート_ID1702 {
            get { return ResourceManager.GetString("サイドプレート_ID1702"); }
        }

        public static string そのまま_ID1759 {
            get { return ResourceManager.GetString("そのまま_ID1759"); }
        }

        public static string ガセット_ID1781 {
            get { return ResourceManager.GetString("ガセット_ID1781"); }
        }

        public static string 亀の甲_ID1788 {
            get { return ResourceManager.GetString("亀の甲_ID1788"); }
        }

        public static string 通しダイア_ID1840 {
            get { return ResourceManager.GetString("通しダイア_ID1840"); }
        }

        public static string 内ダイア_ID1841 {
            get { return ResourceManager.GetString("内ダイア_ID1841"); }
        }

        public static string 上基準_ID1843 {
            get { return ResourceManager.GetString("上基準_ID1843"); }
        }

        public static string 下基準_ID1844 {
            get { return ResourceManager.GetString("下基準_ID1844"); }
        }

        public static string H型_ID2010 {
            get { return ResourceManager.GetString("H型_ID2010"); }
        }

        public static string T型_T型_ID2011 {
            get { return ResourceManager.GetString("T型_T型_ID2011"); }
        }

        public static string H型_片側T型_ID2012 {
            get { return ResourceManager.GetString("H型_片側T型_ID2012"); }
        }

        public static string H型_両側T型_ID2013 {
            get { return ResourceManager.GetString("H型_両側T型_ID2013"); }
        }

        public static string H型_片側T型_片側T型_ID2014 {
            get { return ResourceManager.GetString("H型_片側T型_片側T型_ID2014"); }
        }

        public static string プレート_両側H型_ID2015 {
            get { return ResourceManager.GetString("プレート_両側H型_ID2015"); }
        }

        public static string 実寸入力_実寸法表記_ID2017 {
            get { return ResourceManager.GetString("実寸入力_実寸法表記_ID2017"); }
        }

        public static string 柱中心入力_実寸法表記_ID2018 {
            get { return ResourceManager.GetString("柱中心入力_実寸法表記_ID2018"); }
        }

        public static string 縦横_ID2020 {
            get { return ResourceManager.GetString("縦横_ID2020"); }
        }

        public static string _簡易継手符号_ID2027 {
            get { return ResourceManager.GetString("_簡易継手符号_ID2027"); }
        }

        public static string バンド_ID2048 {
            get { return ResourceManager.GetString("バンド_ID2048"); }
        }

        public static string 無_ID2054 {
            get { return ResourceManager.GetString("無_ID2054"); }
        }

        public static string 片側1_ID2055 {
            get { return ResourceManager.GetString("片側1_ID2055"); }
        }

        public static string 片側2_ID2056 {
            get { return ResourceManager.GetString("片側2_ID2056"); }
        }

        public static string 片持ち_ID2061 {
            get { return ResourceManager.GetString("片持ち_ID2061"); }
        }

        public static string 左端_中央_右端_ID2062 {
            get { return ResourceManager.GetString("左端_中央_右端_ID2062"); }
        }

        public static string 特殊形状1_ID2064 {
            get { return ResourceManager.GetString("特殊形状1_ID2064"); }
        }

        public static string 補強部材_方杖_ID2082 {
            get { return ResourceManager.GetString("補強部材_方杖_ID2082"); }
        }

        public static string 羽子板_ID2088 {
            get { return ResourceManager.GetString("羽子板_ID2088"); }
        }

        public static string 角落とし_ID2092 {
            get { return ResourceManager.GetString("角落とし_ID2092"); }
        }

        public static string 既製品エレクションピース_ID2207 {
            get { return ResourceManager.GetString("既製品エレクションピース_ID2207"); }
        }

        public static string エレクションピース_ID2208 {
            get { return ResourceManager.GetString("エレクションピース_ID2208"); }
        }

        public static string 既製品_ID2209 {
            get { return ResourceManager.GetString("既製品_ID2209"); }
        }

        public static string 型式_ID2210 {
            get { return ResourceManager.GetString("型式_ID2210"); }
        }

        public static string 図_ID2213 {
            get { return ResourceManager.GetString("図_ID2213"); }
        }

        public static string 片面_ID2226 {
            get { return ResourceManager.GetString("片面_ID2226"); }
        }

        public static string 両面_ID2227 {
            get { return ResourceManager.GetString("両面_ID2227"); }
        }

        public static string セットバックプレート_ID2241 {
            get { return ResourceManager.GetString("セットバックプレート_ID2241"); }
        }

        public static string 鋼管継手_ID2243 {
            get { return ResourceManager.GetString("鋼管継手_ID2243"); }
        }

        public static string 部品マスタの数値を参照_ID2255 {
            get { return ResourceManager.GetString("部品マスタの数値を参照_ID2255"); }
        }

        public static string 板端部からの入り指定_ID2256 {
            get { return ResourceManager.GetString("板端部からの入り指定_ID2256"); }
        }

        public static string 板幅指定_ID2257 {
            get { return ResourceManager.GetString("板幅指定_ID2257"); }
        }

        public static string 左上角_ID2263 {
            get { return ResourceManager.GetString("左上角_ID2263"); }
        }

        public static string 右上角_ID2264 {
            get { return ResourceManager.GetString("右上角_ID2264"); }
        }

        public static string 左下角_ID2265 {
            get { return ResourceManager.GetString("左下角_ID2265"); }
        }

        public static string 右下角_ID2266 {
            get { return ResourceManager.GetString("右下角_ID2266"); }
        }

        public static string Wガセット_ID2281 {
            get { return ResourceManager.GetString("Wガセット_ID2281"); }
        }

        public static string 三角形_ID2310 {
            get { return ResourceManager.GetString("三角形_ID2310"); }
        }

        public static string 四角形_ID2311 {
            get { return ResourceManager.GetString("四角形_ID2311"); }
        }

        public static string SRC柱継手_ID2355 {
            get { return ResourceManager.GetString("SRC柱継手_ID2355"); }
        }

        public static string _2面せん断_ID2395 {
            get { return ResourceManager.GetString("_2面せん断_ID2395"); }
        }

        public static string スプリットT_ID2400 {
            get { return ResourceManager.GetString("スプリットT_ID2400"); }
        }

        public static string ブレースシート_ID2422 {
            get { return ResourceManager.GetString("ブレースシート_ID2422"); }
        }

        public static string 既製品シート_ID2428 {
            get { return ResourceManager.GetString("既製品シート_ID2428"); }
        }

        public static string 十字継手_ID2445 {
            get { return ResourceManager.GetString("十字継手_ID2445"); }
        }

        public static string ワッシャー_ID2455 {
            get { return ResourceManager.GetString("ワッシャー_ID2455"); }
        }

        public static string Sベース_ID2460 {
            get { return ResourceManager.GetString("Sベース_ID2460"); }
        }

        public static string 特殊形状_ID2464 {
            get { return ResourceManager.GetString("特殊形状_ID2464"); }
        }

        public static string ベースパック_ID2467 {
            get { return ResourceManager.GetString("ベースパック_ID2467"); }
        }

        public static string パイプ_ID2474 {
            get { return ResourceManager.GetString("パイプ_ID2474"); }
        }

        public static string アンカーボルト_ID2480 {
            get { return ResourceManager.GetString("アンカーボルト_ID2480"); }
        }

        public static string ベースパックNT_ID2482 {
            get { return ResourceManager.GetString("ベースパックNT_ID2482"); }
        }

        public static string スーパーハイベース_ID2483 {
            get { return ResourceManager.GetString("スーパーハイベース_ID2483"); }
        }

        public static string ジャストベース_ID2484 {
            get { return ResourceManager.GetString("ジャストベース_ID2484"); }
        }

        public static string ハイベース_エコ_ID2485 {
            get { return ResourceManager.GetString("ハイベース_エコ_ID2485"); }
        }

        public static string ISベース_ID2486 {
            get { return ResourceManager.GetString("ISベース_ID2486"); }
        }

        public static string NCベースEX_ID2487 {
            get { return ResourceManager.GetString("NCベースEX_ID2487"); }
        }

        public static string クリアベース_ID2488 {
            get { return ResourceManager.GetString("クリアベース_ID2488"); }
        }

        public static string NCベースExⅡ_ID2489 {
            get { return ResourceManager.GetString("NCベースExⅡ_ID2489"); }
        }

        public static string フィラー板_ID2491 {
            get { return ResourceManager.GetString("フィラー板_ID2491"); }
        }

        public static string 挟み板_ID2497 {
            get { return ResourceManager.GetString("挟み板_ID2497"); }
        }

        public static string 十字_ID2499 {
            get { return ResourceManager.GetString("十字_ID2499"); }
        }

        public static string 腹側フィラー_ID2508 {
            get { return ResourceManager.GetString("腹側フィラー_ID2508"); }
        }

        public static string フィラー_ID2551 {
            get { return ResourceManager.GetString("フィラー_ID2551"); }
        }

        public static string ターンバックル_ID2553 {
            get { return ResourceManager.GetString("ターンバックル_ID2553"); }
        }

        public static string 形状_ID2565 {
            get { return ResourceManager.GetString("形状_ID2565"); }
        }

        public static string 円形_ID2566 {
            get { return ResourceManager.GetString("円形_ID2566"); }
        }

        public static string 角形_ID2567 {
            get { return ResourceManager.GetString("角形_ID2567"); }
        }

        public static string ハイリング_ID2574 {
            get { return ResourceManager.GetString("ハイリング_ID2574"); }
        }

        public static string フリードーナツ_ID2575 {
            get { return ResourceManager.GetString("フリードーナツ_ID2575"); }
        }

        public static string OSリング_ID2576 {
            get { return ResourceManager.GetString("OSリング_ID2576"); }
        }

        public static string 断面欠損表参照_ID2581 {
            get { return ResourceManager.GetString("断面欠損表参照_ID2581"); }
        }

        public static string 個別指定_ID2582 {
            get { return ResourceManager.GetString("個別指定_ID2582"); }
        }

        public static string 孔径_ID2584 {
            get { return ResourceManager.GetString("孔径_ID2584"); }
        }

        public static string 適用範囲_ID2585 {
            get { return ResourceManager.GetString("適用範囲_ID2585"); }
        }

        public static string 下孔径_ID2586 {
            get { return ResourceManager.GetString("下孔径_ID2586"); }
        }

        public static string フランジ幅_ID2587 {
            get { return ResourceManager.GetString("フランジ幅_ID2587"); }
        }

        public static string 外径_ID2590 {
            get { return ResourceManager.GetString("外径_ID2590"); }
        }

        public static string 溶接用孔箇所数_ID2598 {
            get { return ResourceManager.GetString("溶接用孔箇所数_ID2598"); }
        }

        public static string 内径_ID2600 {
            get { return ResourceManager.GetString("内径_ID2600"); }
        }

        public static string 最外径_ID2601 {
            get { return ResourceManager.GetString("最外径_ID2601"); }
        }

        public static string 上部外径_ID2602 {
            get { return ResourceManager.GetString("上部外径_ID2602"); }
        }

        public static string 最大肉厚_ID2603 {
            get { return ResourceManager.GetString("最大肉厚_ID2603"); }
        }

        public static string 重量_ID2604 {
            get { return ResourceManager.GetString("重量_ID2604"); }
        }

        public static string 隅肉サイズ_ID2605 {
            get { return ResourceManager.GetString("隅肉サイズ_ID2605"); }
        }

        public static string 吊ピース_ID2640 {
            get { return ResourceManager.GetString("吊ピース_ID2640"); }
        }

        public static string 建入直しピース_ID2641 {
            get { return ResourceManager.GetString("建入直しピース_ID2641"); }
        }

        public static string 親綱ピース_ID2642 {
            get { return ResourceManager.GetString("親綱ピース_ID2642"); }
        }

        public static string 穴セット_ID2643 {
            get { return ResourceManager.GetString("穴セット_ID2643"); }
        }

        public static string V型_ID2644 {
            get { return ResourceManager.GetString("V型_ID2644"); }
        }

        public static string 上向き_ID2649 {
            get { return ResourceManager.GetString("上向き_ID2649"); }
        }

        public static string 下向き_ID2650 {
            get { return ResourceManager.GetString("下向き_ID2650"); }
        }

        public static string PL1穴_ID2651 {
            get { return ResourceManager.GetString("PL1穴_ID2651"); }
        }

        public static string フック型_ID2665 {
            get { return ResourceManager.GetString("フック型_ID2665"); }
        }

        public static string U型_ID2666 {
            get { return ResourceManager.GetString("U型_ID2666"); }
        }

        public static string コラム_B_Box_ID2683 {
            get { return ResourceManager.GetString("コラム_B_Box_ID2683"); }
        }

        public static string 型紙にしない_ID2708 {
            get { return ResourceManager.GetString("型紙にしない_ID2708"); }
        }

        public static string 型紙にする_ID2709 {
            get { return ResourceManager.GetString("型紙にする_ID2709"); }
        }

        public static string 単品_ID2758 {
            get { return ResourceManager.GetString("単品_ID2758"); }
        }

        public static string 組み合わせ1_ID2759 {
            get { return ResourceManager.GetString("組み合わせ1_ID2759"); }
        }

        public static string 組み合わせ2_ID2760 {
            get { return ResourceManager.GetString("組み合わせ2_ID2760"); }
        }

        public static string 端_ID2762 {
            get { return ResourceManager.GetString("端_ID2762"); }
        }

        public static string X方向_ID2814 {
            get { return ResourceManager.GetString("X方向_ID2814"); }
        }

        public static string Y方向_ID2815 {
            get { return ResourceManager.GetString("Y方向_ID2815"); }
        }

        public static string 折版受け_ID2866 {
            get { return ResourceManager.GetString("折版受け_ID2866"); }
        }

        public static string デッキ受け_ID2867 {
            get { return ResourceManager.GetString("デッキ受け_ID2867"); }
        }

        public static string 主筋穴_ID3158 {
            get { return ResourceManager.GetString("主筋穴_ID3158"); }
        }

        public static string フープ穴_ID3159 {
            get { return ResourceManager.GetString("フープ穴_ID3159"); }
        }

        public static string スプライス_ID3395 {
            get { return ResourceManager.GetString("スプライス_ID3395"); }
        }

        public static string 合掌プレート_ID3396 {
            get { return ResourceManager.GetString("合掌プレート_ID3396"); }
        }

        public static string タイロッド_ID3707 {
            get { return ResourceManager.GetString("タイロッド_ID3707"); }
        }

        public static string 補強鋼材_ID3932 {
            get { return ResourceManager.GetString("補強鋼材_ID3932"); }
        }

        public static string アングル_ID3933 {
            get { return ResourceManager.GetString("アングル_ID3933"); }
        }

        public static string 補強部材_ID4255 {
            get { return ResourceManager.GetString("補強部材_ID4255"); }
        }

        public static string 現場ボルト_ID4319 {
            get { return ResourceManager.GetString("現場ボルト_ID4319"); }
        }

        public static string 中ボルト_ID4320 {
            get { return ResourceManager.GetString("中ボルト_ID4320"); }
        }

        public static string 間柱ガセット_ID4677 {
            get { return ResourceManager.GetString("間柱ガセット_ID4677"); }
        }

        public static string 間柱接続ガセット_ID4678 {
            get { return ResourceManager.GetString("間柱接続ガセット_ID4678"); }
        }

        public static string ベースリブ_ID4684 {
            get { return ResourceManager.GetString("ベースリブ_ID4684"); }
        }

        public static string スリーブ補強板_ID4687 {
            get { return ResourceManager.GetString("スリーブ補強板_ID4687"); }
        }

        public static string 端部材_CT_ID4690 {
            get { return ResourceManager.GetString("端部材_CT_ID4690"); }
        }

        public static string 端部材_挟み板_ID4691 {
            get { return ResourceManager.GetString("端部材_挟み板_ID4691"); }
        }

        public static string 柱ガセット_ID4896 {
            get { return ResourceManager.GetString("柱ガセット_ID4896"); }
        }

        public static string 梁ガセット_ID4897 {
            get { return ResourceManager.GetString("梁ガセット_ID4897"); }
        }

        public static string リブ_スチフナー_スチフナー_ID4898 {
            get { return ResourceManager.GetString("リブ_スチフナー_スチフナー_ID4898"); }
        }

        public static string ハンチ補強板_リブ_ID4899 {
            get { return ResourceManager.GetString("ハンチ補強板_リブ_ID4899"); }
        }

        public static string キャップ_ID4900 {
            get { return ResourceManager.GetString("キャップ_ID4900"); }
        }

        public static string かさ上げ継板_ID4901 {
            get { return ResourceManager.GetString("かさ上げ継板_ID4901"); }
        }

        public static string 裏当て金_ID4902 {
            get { return ResourceManager.GetString("裏当て金_ID4902"); }
        }

        public static string スタッドジベル_ID4903 {
            get { return ResourceManager.GetString("スタッドジベル_ID4903"); }
        }

        public static string フランジ下_ID4960 {
            get { return ResourceManager.GetString("フランジ下_ID4960"); }
        }

        public static string フランジ上_ID4961 {
            get { return ResourceManager.GetString("フランジ上_ID4961"); }
        }

        public static string セパ穴_ID4986 {
            get { return ResourceManager.GetString("セパ穴_ID4986"); }
        }

        public static string 幅止め筋穴_ID4987 {
            get { return ResourceManager.GetString("幅止め筋穴_ID4987"); }
        }

        public static string ビルド材_ID5123 {
            get { return ResourceManager.GetString("ビルド材_ID5123"); }
        }

        public static string 縦スチフナー_ID5204 {
            get { return ResourceManager.GetString("縦スチフナー_ID5204"); }
        }

        public static string コラム補強板_ID5232 {
            get { return ResourceManager.GetString("コラム補強板_ID5232"); }
        }

        public static string Tガセット_ID5234 {
            get { return ResourceManager.GetString("Tガセット_ID5234"); }
        }

        public static string 特殊部品_ID5451 {
            get { return ResourceManager.GetString("特殊部品_ID5451"); }
        }

        public static string 棟部支持鋼材_ID5670 {
            get { return ResourceManager.GetString("棟部支持鋼材_ID5670"); }
        }

        public static string JISブレース_ID5671 {
            get { return ResourceManager.GetString("JISブレース_ID5671"); }
        }

        public static string 仕口梁_ID5672 {
            get { return ResourceManager.GetString("仕口梁_ID5672"); }
        }

        public static string 仕口ブラケット_ID5673 {
            get { return ResourceManager.GetString("仕口ブラケット_ID5673"); }
        }

        public static string 梁スプライス_ID5674 {
            get { return ResourceManager.GetString("梁スプライス_ID5674"); }
        }

        public static string 柱スプライス_ID5675 {
            get { return ResourceManager.GetString("柱スプライス_ID5675"); }
        }

        public static string 間柱ベース_ID5676 {
            get { return ResourceManager.GetString("間柱ベース_ID5676"); }
        }

        public static string トップPL_ID5677 {
            get { return ResourceManager.GetString("トップPL_ID5677"); }
        }

        public static string 上通しダイア_ID5678 {
            get { return ResourceManager.GetString("上通しダイア_ID5678"); }
        }

        public static string 下通しダイア_ID5679 {
            get { return ResourceManager.GetString("下通しダイア_ID5679"); }
        }

        public static string 仕口PL_ID5680 {
            get { return ResourceManager.GetString("仕口PL_ID5680"); }
        }

        public static string BH展開材フランジ_ID5681 {
            get { return ResourceManager.GetString("BH展開材フランジ_ID5681"); }
        }

        public static string BH展開材ウェブ_ID5682 {
            get { return ResourceManager.GetString("BH展開材ウェブ_ID5682"); }
        }

        public static string 仕口内BH展開材フランジ_ID5683 {
            get { return ResourceManager.GetString("仕口内BH展開材フランジ_ID5683"); }
        }

        public static string 仕口内BH展開材ウェブ_ID5684 {
            get { return ResourceManager.GetString("仕口内BH展開材ウェブ_ID5684"); }
        }

        public static string セットバックPL_ID5685 {
            get { return ResourceManager.GetString("セットバックPL_ID5685"); }
        }

        public static string SRC通しダイア_ID5686 {
            get { return ResourceManager.GetString("SRC通しダイア_ID5686"); }
        }

        public static string SRC上通しダイア_ID5687 {
            get { return ResourceManager.GetString("SRC上通しダイア_ID5687"); }
        }

        public static string SRC下通しダイア_ID5688 {
            get { return ResourceManager.GetString("SRC下通しダイア_ID5688"); }
        }

        public static string SRC水平スチフナ_ID5689 {
            get { return ResourceManager.GetString("SRC水平スチフナ_ID5689"); }
        }

        public static string 縦スチフナ_ID5690 {
            get { return ResourceManager.GetString("縦スチフナ_ID5690"); }
        }

        public static string 垂直パネル_ID5691 {
            get { return ResourceManager.GetString("垂直パネル_ID5691"); }
        }

        public static string 仮ボルト_建方用_ID5693 {
            get { return ResourceManager.GetString("仮ボルト_建方用_ID5693"); }
        }

        public static string 仮ボルト_運搬用_ID5694 {
            get { return ResourceManager.GetString("仮ボルト_運搬用_ID5694"); }
        }

        public static string ブレースボルト_ID5695 {
            get { return ResourceManager.GetString("ブレースボルト_ID5695"); }
        }

        public static string 母屋ﾋﾟｰｽ_ID5697 {
            get { return ResourceManager.GetString("母屋ﾋﾟｰｽ_ID5697"); }
        }

        public static string 母屋棟部角度固定PL_ID5698 {
            get { return ResourceManager.GetString("母屋棟部角度固定PL_ID5698"); }
        }

        public static string 母屋ﾌｨﾗｰ_ID5699 {
            get { return ResourceManager.GetString("母屋ﾌｨﾗｰ_ID5699"); }
        }

        public static string 母屋腹側ﾌｨﾗｰ_ID5700 {
            get { return ResourceManager.GetString("母屋腹側ﾌｨﾗｰ_ID5700"); }
        }

        public static string ＢＨ展開材FLG_ID5701 {
            get { return ResourceManager.GetString("ＢＨ展開材FLG_ID5701"); }
        }

        public static string ＢＨ展開材WEB_ID5702 {
            get { return ResourceManager.GetString("ＢＨ展開材WEB_ID5702"); }
        }

        public static string ﾌﾞﾚｰｽｼｰﾄ_ID5703 {
            get { return ResourceManager.GetString("ﾌﾞﾚｰｽｼｰﾄ_ID5703"); }
        }

        public static string 既製品ﾌﾞﾚｰｽｼｰﾄ_ID5704 {
            get { return ResourceManager.GetString("既製品ﾌﾞﾚｰｽｼｰﾄ_ID5704"); }
        }

        public static string ブレース一体ガセット_ID5705 {
            get { return ResourceManager.GetString("ブレース一体ガセット_ID5705"); }
        }

        public static string ブレースフィラー_ID5706 {
            get { return ResourceManager.GetString("ブレースフィラー_ID5706"); }
        }

        public static string T型鋼_ID5707 {
            get { return ResourceManager.GetString("T型鋼_ID5707"); }
        }

        public static string 剛ブレースシート_ID5708 {
            get { return ResourceManager.GetString("剛ブレースシート_ID5708"); }
        }

        public static string ブレーススプライス_ID5709 {
            get { return ResourceManager.GetString("ブレーススプライス_ID5709"); }
        }

        public static string ブレース展開材FLG_ID5710 {
            get { return ResourceManager.GetString("ブレース展開材FLG_ID5710"); }
        }

        public static string ﾌﾞﾚｰｽ展開材WEB_ID5711 {
            get { return ResourceManager.GetString("ﾌﾞﾚｰｽ展開材WEB_ID5711"); }
        }

        public static string 背合わせフィラー_ID5712 {
            get { return ResourceManager.GetString("背合わせフィラー_ID5712"); }
        }

        public static string ブラケット補強リブ_ID5713 {
            get { return ResourceManager.GetString("ブラケット補強リブ_ID5713"); }
        }

        public static string 断面支持ピース_ID5714 {
            get { return ResourceManager.GetString("断面支持ピース_ID5714"); }
        }

        public static string 断面接続ピース_ID5715 {
            get { return ResourceManager.GetString("断面接続ピース_ID5715"); }
        }

        public static string 盲プレート_ID5716 {
            get { return ResourceManager.GetString("盲プレート_ID5716"); }
        }

        public static string ボルトセット_ID5717 {
            get { return ResourceManager.GetString("ボルトセット_ID5717"); }
        }

        public static string 型_ID5723 {
            get { return ResourceManager.GetString("型_ID5723"); }
        }

        public static string 寸_ID5724 {
            get { return ResourceManager.GetString("寸_ID5724"); }
        }

        public static string 折板受け_ID5725 {
            get { return ResourceManager.GetString("折板受け_ID5725"); }
        }

        public static string 母屋加工_ID5728 {
            get { return ResourceManager.GetString("母屋加工_ID5728"); }
        }

        public static string _なし_ID6284 {
            get { return ResourceManager.GetString("_なし_ID6284"); }
        }

        public static string MSゴシック_ID6323 {
            get { return ResourceManager.GetString("MSゴシック_ID6323"); }
        }

        public static string スリーブ管_ID6403 {
            get { return ResourceManager.GetString("スリーブ管_ID6403"); }
        }

        public static string 断面欠損表を参照_ID6689 {
            get { return ResourceManager.GetString("断面欠損表を参照_ID6689"); }
        }

        public static string エラー_ID6859 {
            get { return ResourceManager.GetString("エラー_ID6859"); }
        }

        public static string Dxfフォルダー_ID7143 {
            get { return ResourceManager.GetString("Dxfフォルダー_ID7143"); }
        }

        public static string かさ上げ材_ID7256 {
            get { return ResourceManager.GetString("かさ上げ材_ID7256"); }
        }

        public static string ガセット_ID7260 {
            get { return ResourceManager.GetString("ガセット_ID7260"); }
        }

        public static string 共通パラメーター_ID7279 {
            get { return ResourceManager.GetString("共通パラメーター_ID7279"); }
        }

        public static string コーナーピース_ID7293 {
            get { return ResourceManager.GetString("コーナーピース_ID7293"); }
        }

        public static string スチフナー_ID7330 {
            get { return ResourceManager.GetString("スチフナー_ID7330"); }
        }

        public static string スリーブ_ID7340 {
            get { return ResourceManager.GetString("スリーブ_ID7340"); }
        }

        public static string ダイアフラム_ID7379 {
            get { return ResourceManager.GetString("ダイアフラム_ID7379"); }
        }

        public static string ネットフック_ID7408 {
            get { return ResourceManager.GetString("ネットフック_ID7408"); }
        }

        public static string ブラケット_ID7477 {
            get { return ResourceManager.GetString("ブラケット_ID7477"); }
        }

        public static string 外形_ID7726 {
            get { return ResourceManager.GetString("外形_ID7726"); }
        }

        public static string 仕口_ID7968 {
            get { return ResourceManager.GetString("仕口_ID7968"); }
        }

        public static string 母屋_ID8652 {
            get { return ResourceManager.GetString("母屋_ID8652"); }
        }

        public static string オモテ_ID8882 {
            get { return ResourceManager.GetString("オモテ_ID8882"); }
        }

        public static string ウラ_ID8883 {
            get { return ResourceManager.GetString("ウラ_ID8883"); }
        }

        public static string 内ダイアフラム_ID8901 {
            get { return ResourceManager.GetString("内ダイアフラム_ID8901"); }
        }

        public static string 仕口プレート_ID8902 {
            get { return ResourceManager.GetString("仕口プレート_ID8902"); }
        }

        public static string 母屋ピース_ID8904 {
            get { return ResourceManager.GetString("母屋ピース_ID8904"); }
        }

        public static string リブプレート_ID8905 {
            get { return ResourceManager.GetString("リブプレート_ID8905"); }
        }

        public static string ドーブチピース_ID8906 {
            get { return ResourceManager.GetString("ドーブチピース_ID8906"); }
        }

        public static string 組合せフィラー_ID8973 {
            get { return ResourceManager.GetString("組合せフィラー_ID8973"); }
        }

        public static string かさ上げ_材_ID9162 {
            get { return ResourceManager.GetString("かさ上げ_材_ID9162"); }
        }

        public static string 通常組み合わせ継手_ID9466 {
            get { return ResourceManager.GetString("通常組み合わせ継手_ID9466"); }
        }

        public static string ＳＲＣ柱組み合わせ継手_ID9467 {
            get { return ResourceManager.GetString("ＳＲＣ柱組み合わせ継手_ID9467"); }
        }

        public static string 本柱_ID9845 {
            get { return ResourceManager.GetString("本柱_ID9845"); }
        }

        public static string 側面入力_ID10322 {
            get { return ResourceManager.GetString("側面入力_ID10322"); }
        }

        public static string 平面入力_ID10323 {
            get { return ResourceManager.GetString("平面入力_ID10323"); }
        }

        public static string _ID10669 {
            get { return ResourceManager.GetString("_ID10669"); }
        }

        public static string ｱﾝｶｰ_ID10711 {
            get { return ResourceManager.GetString("ｱﾝｶｰ_ID10711"); }
        }

        public static string Wﾅｯﾄ_ID10712 {
            get { return ResourceManager.GetString("Wﾅｯﾄ_ID10712"); }
        }

        public static string 梁詳_ID10713 {
            get { return ResourceManager.GetString("梁詳_ID10713"); }
        }

        public static string 自動設定_ID10764 {
            get { return ResourceManager.GetString("自動設定_ID10764"); }
        }

        public static string 適用ウェブ厚_ID13273 {
            get { return ResourceManager.GetString("適用ウェブ厚_ID13273"); }
        }

        public static string アンカーベース_ID13963 {
            get { return ResourceManager.GetString("アンカーベース_ID13963"); }
        }

        public static string かさ上げ継板_ID13971 {
            get { return ResourceManager.GetString("かさ上げ継板_ID13971"); }
        }

        public static string カンザシ_ID13983 {
            get { return ResourceManager.GetString("カンザシ_ID13983"); }
        }

        public static string ダミー_ID14022 {
            get { return ResourceManager.GetString("ダミー_ID14022"); }
        }

        public static string デッキプレート_ID14027 {
            get { return ResourceManager.GetString("デッキプレート_ID14027"); }
        }

        public static string デッキ受け_ID14032 {
            get { return ResourceManager.GetString("デッキ受け_ID14032"); }
        }

        public static string ドーブチ_ID14034 {
            get { return ResourceManager.GetString("ドーブチ_ID14034"); }
        }

        public static string ハイステージ_ID14036 {
            get { return ResourceManager.GetString("ハイステージ_ID14036"); }
        }

        public static string ブレース_ID14063 {
            get { return ResourceManager.GetString("ブレース_ID14063"); }
        }

        public static string ブレースシート_ID14064 {
            get { return ResourceManager.GetString("ブレースシート_ID14064"); }
        }

        public static string ベース_ID14073 {
            get { return ResourceManager.GetString("ベース_ID14073"); }
        }

        public static string リブ_ID14080 {
            get { return ResourceManager.GetString("リブ_ID14080"); }
        }

        public static string 建入直しピース_ID14174 {
            get { return ResourceManager.GetString("建入直しピース_ID14174"); }
        }

        public static string 支持ピース_ID14231 {
            get { return ResourceManager.GetString("支持ピース_ID14231"); }
        }

        public static string 支持ピース_断面_ID14232 {
            get { return ResourceManager.GetString("支持ピース_断面_ID14232"); }
        }

        public static string 小梁_ID14258 {
            get { return ResourceManager.GetString("小梁_ID14258"); }
        }

        public static string 親綱ピース_ID14272 {
            get { return ResourceManager.GetString("親綱ピース_ID14272"); }
        }

        public static string 接続ピース_ID14287 {
            get { return ResourceManager.GetString("接続ピース_ID14287"); }
        }

        public static string 接続ピース_断面_ID14288 {
            get { return ResourceManager.GetString("接続ピース_断面_ID14288"); }
        }

        public static string 折版受け_ID14296 {
            get { return ResourceManager.GetString("折版受け_ID14296"); }
        }

        public static string 大梁_ID14311 {
            get { return ResourceManager.GetString("大梁_ID14311"); }
        }

        public static string 吊ピース_ID14365 {
            get { return ResourceManager.GetString("吊ピース_ID14365"); }
        }

        public static string 特殊部品_ID14380 {
            get { return ResourceManager.GetString("特殊部品_ID14380"); }
        }

        public static string 片持ち梁_ID14456 {
            get { return ResourceManager.GetString("片持ち梁_ID14456"); }
        }

        public static string 方杖_ID14489 {
            get { return ResourceManager.GetString("方杖_ID14489"); }
        }

        public static string 梁下がり止めピース_ID14513 {
            get { return ResourceManager.GetString("梁下がり止めピース_ID14513"); }
        }

        public static string 胴縁_ID14852 {
            get { return ResourceManager.GetString("胴縁_ID14852"); }
        }

        public static string _間柱_ID15327 {
            get { return ResourceManager.GetString("_間柱_ID15327"); }
        }

        public static string 該当無し_ID15438 {
            get { return ResourceManager.GetString("該当無し_ID15438"); }
        }

        public static string 設定無_ID15439 {
            get { return ResourceManager.GetString("設定無_ID15439"); }
        }

        public static string ハイベース_ID15441 {
            get { return ResourceManager.GetString("ハイベース_ID15441"); }
        }

        public static string ＮＣベース_ID15442 {
            get { return ResourceManager.GetString("ＮＣベース_ID15442"); }
        }

        public static string Ｕボンド_ID15443 {
            get { return ResourceManager.GetString("Ｕボンド_ID15443"); }
        }

        public static string Ｅベース_ID15447 {
            get { return ResourceManager.GetString("Ｅベース_ID15447"); }
        }

        public static string ＳＲＣベース_ID15449 {
            get { return ResourceManager.GetString("ＳＲＣベース_ID15449"); }
        }

        public static string スーパーハイベースＳＲＣ_ID15450 {
            get { return ResourceManager.GetString("スーパーハイベースＳＲＣ_ID15450"); }
        }

        public static string 端部_中央_ID15452 {
            get { return ResourceManager.GetString("端部_中央_ID15452"); }
        }

        public static string シート_WEBスプライス_ID15458 {
            get { return ResourceManager.GetString("シート_WEBスプライス_ID15458"); }
        }

        public static string 柱中心入力_柱中心寸法_ID15465 {
            get { return ResourceManager.GetString("柱中心入力_柱中心寸法_ID15465"); }
        }

        public static string ウェブ左_ID15468 {
            get { return ResourceManager.GetString("ウェブ左_ID15468"); }
        }

        public static string ウェブ右_ID15469 {
            get { return ResourceManager.GetString("ウェブ右_ID15469"); }
        }

        public static string フランジ左上_ID15470 {
            get { return ResourceManager.GetString("フランジ左上_ID15470"); }
        }

        public static string フランジ右上_ID15471 {
            get { return ResourceManager.GetString("フランジ右上_ID15471"); }
        }

        public static string フランジ左下_ID15472 {
            get { return ResourceManager.GetString("フランジ左下_ID15472"); }
        }

        public static string フランジ右下_ID15473 {
            get { return ResourceManager.GetString("フランジ右下_ID15473"); }
        }

        public static string ＯＳリング_ID15474 {
            get { return ResourceManager.GetString("ＯＳリング_ID15474"); }
        }

        public static string 両側_片側通し_ID15475 {
            get { return ResourceManager.GetString("両側_片側通し_ID15475"); }
        }

        public static string 溶接用孔_孔径_ID15478 {
            get { return ResourceManager.GetString("溶接用孔_孔径_ID15478"); }
        }

        public static string 配置レイヤー_ID15481 {
            get { return ResourceManager.GetString("配置レイヤー_ID15481"); }
        }

        public static string ファイル読み込みエラー_ID15486 {
            get { return ResourceManager.GetString("ファイル読み込みエラー_ID15486"); }
        }

        public static string ブレス_ID15487 {
            get { return ResourceManager.GetString("ブレス_ID15487"); }
        }

        public static string 柱詳_ID15488 {
            get { return ResourceManager.GetString("柱詳_ID15488"); }
        }

        public static string 軸組_ID15489 {
            get { return ResourceManager.GetString("軸組_ID15489"); }
        }

        public static string 鉄詳_ID15490 {
            get { return ResourceManager.GetString("鉄詳_ID15490"); }
        }

        public static string 胴縁支持ピース_ID15491 {
            get { return ResourceManager.GetString("胴縁支持ピース_ID15491"); }
        }

        public static string 胴縁接続ピース_ID15492 {
            get { return ResourceManager.GetString("胴縁接続ピース_ID15492"); }
        }

        public static string 胴縁コーナーピース_ID15493 {
            get { return ResourceManager.GetString("胴縁コーナーピース_ID15493"); }
        }

        public static string 胴縁断面支持ピース_ID15494 {
            get { return ResourceManager.GetString("胴縁断面支持ピース_ID15494"); }
        }

        public static string 胴縁断面接続ピース_ID15495 {
            get { return ResourceManager.GetString("胴縁断面接続ピース_ID15495"); }
        }

        public static string 胴縁腹側フィラー_ID15496 {
            get { return ResourceManager.GetString("胴縁腹側フィラー_ID15496"); }
        }

        public static string 胴縁三角リブ_ID15497 {
            get { return ResourceManager.GetString("胴縁三角リブ_ID15497"); }
        }

        public static string 胴縁フィラー_ID15498 {
            get { return ResourceManager.GetString("胴縁フィラー_ID15498"); }
        }

        public static string 胴縁補強部材_ID15499 {
            get { return ResourceManager.GetString("胴縁補強部材_ID15499"); }
        }

        public static string 胴縁塞ぎプレート_ID15500 {
            get { return ResourceManager.GetString("胴縁塞ぎプレート_ID15500"); }
        }

        public static string 胴縁アングル_ID15501 {
            get { return ResourceManager.GetString("胴縁アングル_ID15501"); }
        }

        public static string 胴縁ベース_ID15502 {
            get { return ResourceManager.GetString("胴縁ベース_ID15502"); }
        }

        public static string 胴縁CT_ID15503 {
            get { return ResourceManager.GetString("胴縁CT_ID15503"); }
        }

        public static string 一文_ID15504 {
            get { return ResourceManager.GetString("一文_ID15504"); }
        }

        public static string 三_ID15505 {
            get { return ResourceManager.GetString("三_ID15505"); }
        }

        public static string 十_ID15506 {
            get { return ResourceManager.GetString("十_ID15506"); }
        }

        public static string 段_ID15507 {
            get { return ResourceManager.GetString("段_ID15507"); }
        }

        public static string 飛行_ID15508 {
            get { return ResourceManager.GetString("飛行_ID15508"); }
        }

        public static string Hブレス_ID15509 {
            get { return ResourceManager.GetString("Hブレス_ID15509"); }
        }

        public static string トップＰＬ_ID15510 {
            get { return ResourceManager.GetString("トップＰＬ_ID15510"); }
        }

        public static string ＢＨ展開材_ID15511 {
            get { return ResourceManager.GetString("ＢＨ展開材_ID15511"); }
        }

        public static string 度型ウェブ_ID15512 {
            get { return ResourceManager.GetString("度型ウェブ_ID15512"); }
        }

        public static string 度型フランジ_ID15513 {
            get { return ResourceManager.GetString("度型フランジ_ID15513"); }
        }

        public static string SRC内ダイア_ID15514 {
            get { return ResourceManager.GetString("SRC内ダイア_ID15514"); }
        }

        public static string SRC仕口プレート_ID15515 {
            get { return ResourceManager.GetString("SRC仕口プレート_ID15515"); }
        }

        public static string 仕口内ＢＨ展開材FLG_ID15516 {
            get { return ResourceManager.GetString("仕口内ＢＨ展開材FLG_ID15516"); }
        }

        public static string 仕口内ＢＨ展開材WEB_ID15517 {
            get { return ResourceManager.GetString("仕口内ＢＨ展開材WEB_ID15517"); }
        }

        public static string SRC仕口FLG_ID15518 {
            get { return ResourceManager.GetString("SRC仕口FLG_ID15518"); }
        }

        public static string SRC仕口WEB_ID15519 {
            get { return ResourceManager.GetString("SRC仕口WEB_ID15519"); }
        }

        public static string SRC水平パネル_ID15520 {
            get { return ResourceManager.GetString("SRC水平パネル_ID15520"); }
        }

        public static string 母屋腹側フィラー_ID15522 {
            get { return ResourceManager.GetString("母屋腹側フィラー_ID15522"); }
        }

        public static string ブレース一体型ガセット_ID15523 {
            get { return ResourceManager.GetString("ブレース一体型ガセット_ID15523"); }
        }

        public static string ブレースワッシャー_ID15524 {
            get { return ResourceManager.GetString("ブレースワッシャー_ID15524"); }
        }

        public static string 間柱ガセット_ブラケット_ID15525 {
            get { return ResourceManager.GetString("間柱ガセット_ブラケット_ID15525"); }
        }

        public static string 間柱ガセット_片持ち梁_ID15526 {
            get { return ResourceManager.GetString("間柱ガセット_片持ち梁_ID15526"); }
        }

        public static string 間柱ガセット_大梁_ID15527 {
            get { return ResourceManager.GetString("間柱ガセット_大梁_ID15527"); }
        }

        public static string 間柱ガセット_小梁_ID15528 {
            get { return ResourceManager.GetString("間柱ガセット_小梁_ID15528"); }
        }

        public static string 梁ガセット_ブラケット_ID15529 {
            get { return ResourceManager.GetString("梁ガセット_ブラケット_ID15529"); }
        }

        public static string 梁ガセット_片持ち梁_ID15530 {
            get { return ResourceManager.GetString("梁ガセット_片持ち梁_ID15530"); }
        }

        public static string 梁ガセット_大梁_ID15531 {
            get { return ResourceManager.GetString("梁ガセット_大梁_ID15531"); }
        }

        public static string 梁ガセット_小梁_ID15532 {
            get { return ResourceManager.GetString("梁ガセット_小梁_ID15532"); }
        }

        public static string ブレース展開材WEB_ID15533 {
            get { return ResourceManager.GetString("ブレース展開材WEB_ID15533"); }
        }

        public static string ブレースリブ_ブレースリブ_ID15534 {
            get { return ResourceManager.GetString("ブレースリブ_ブレースリブ_ID15534"); }
        }

        public static string ブレースリブ_三角リブ_ID15535 {
            get { return ResourceManager.GetString("ブレースリブ_三角リブ_ID15535"); }
        }

        public static string ブレースリブ_シートリブ_ID15536 {
            get { return ResourceManager.GetString("ブレースリブ_シートリブ_ID15536"); }
        }

        public static string スチフナー_ブラケット_ID15537 {
            get { return ResourceManager.GetString("スチフナー_ブラケット_ID15537"); }
        }

        public static string スチフナー_片持ち梁_ID15538 {
            get { return ResourceManager.GetString("スチフナー_片持ち梁_ID15538"); }
        }

        public static string スチフナー_大梁_ID15539 {
            get { return ResourceManager.GetString("スチフナー_大梁_ID15539"); }
        }

        public static string スチフナー_小梁_ID15540 {
            get { return ResourceManager.GetString("スチフナー_小梁_ID15540"); }
        }

        public static string リブ_柱_ID15541 {
            get { return ResourceManager.GetString("リブ_柱_ID15541"); }
        }

        public static string リブ_間柱_ID15542 {
            get { return ResourceManager.GetString("リブ_間柱_ID15542"); }
        }

        public static string リブ_ブラケット_ID15543 {
            get { return ResourceManager.GetString("リブ_ブラケット_ID15543"); }
        }

        public static string リブ_片持ち梁_ID15544 {
            get { return ResourceManager.GetString("リブ_片持ち梁_ID15544"); }
        }

        public static string リブ_大梁_ID15545 {
            get { return ResourceManager.GetString("リブ_大梁_ID15545"); }
        }

        public static string リブ_小梁_ID15546 {
            get { return ResourceManager.GetString("リブ_小梁_ID15546"); }
        }

        public static string スチフナー_柱_ID15547 {
            get { return ResourceManager.GetString("スチフナー_柱_ID15547"); }
        }

        public static string スチフナー_間柱_ID15548 {
            get { return ResourceManager.GetString("スチフナー_間柱_ID15548"); }
        }

        public static string リブ_ブレース_ID15549 {
            get { return ResourceManager.GetString("リブ_ブレース_ID15549"); }
        }

        public static string 背合せフィラー_ID15550 {
            get { return ResourceManager.GetString("背合せフィラー_ID15550"); }
        }

        public static string ハンチ補強板_スチフナー_ID15551 {
            get { return ResourceManager.GetString("ハンチ補強板_スチフナー_ID15551"); }
        }

        public static string ドーブチフィラー_ID15552 {
            get { return ResourceManager.GetString("ドーブチフィラー_ID15552"); }
        }

        public static string ドーブチ部品_ID15553 {
            get { return ResourceManager.GetString("ドーブチ部品_ID15553"); }
        }

        public static string 柱ガセット_柱_ID15554 {
            get { return ResourceManager.GetString("柱ガセット_柱_ID15554"); }
        }

        public static string 柱ガセット_間柱_ID15555 {
            get { return ResourceManager.GetString("柱ガセット_間柱_ID15555"); }
        }

        public static string 間柱接続ガセット_ブラケット_ID15556 {
            get { return ResourceManager.GetString("間柱接続ガセット_ブラケット_ID15556"); }
        }

        public static string 間柱接続ガセット_片持ち梁_ID15557 {
            get { return ResourceManager.GetString("間柱接続ガセット_片持ち梁_ID15557"); }
        }

        public static string 間柱接続ガセット_大梁_ID15558 {
            get { return ResourceManager.GetString("間柱接続ガセット_大梁_ID15558"); }
        }

        public static string 間柱接続ガセット_小梁_ID15559 {
            get { return ResourceManager.GetString("間柱接続ガセット_小梁_ID15559"); }
        }

        public static string ハンチ三角プレート_ID15560 {
            get { return ResourceManager.GetString("ハンチ三角プレート_ID15560"); }
        }

        public static string ハンチプレート_FLG_ID15561 {
            get { return ResourceManager.GetString("ハンチプレート_FLG_ID15561"); }
        }

        public static string ハンチプレート_WEB_ID15562 {
            get { return ResourceManager.GetString("ハンチプレート_WEB_ID15562"); }
        }

        public static string ブラケットWEB_展開なし_ID15563 {
            get { return ResourceManager.GetString("ブラケットWEB_展開なし_ID15563"); }
        }

        public static string スチフナー_ブレース_ID15564 {
            get { return ResourceManager.GetString("スチフナー_ブレース_ID15564"); }
        }

        public static string コーナーピース_母屋_ID15568 {
            get { return ResourceManager.GetString("コーナーピース_母屋_ID15568"); }
        }

        public static string 接続ピース_母屋_ID15569 {
            get { return ResourceManager.GetString("接続ピース_母屋_ID15569"); }
        }

        public static string 支持ピース_母屋_ID15570 {
            get { return ResourceManager.GetString("支持ピース_母屋_ID15570"); }
        }

        public static string 端部材_羽子板_ID15571 {
            get { return ResourceManager.GetString("端部材_羽子板_ID15571"); }
        }

        public static string 端部材_十字_ID15572 {
            get { return ResourceManager.GetString("端部材_十字_ID15572"); }
        }

        public static string 種類無し_ID15573 {
            get { return ResourceManager.GetString("種類無し_ID15573"); }
        }

        public static string フランジ板_ID15574 {
            get { return ResourceManager.GetString("フランジ板_ID15574"); }
        }

        public static string フランジリブ_ID15575 {
            get { return ResourceManager.GetString("フランジリブ_ID15575"); }
        }

        public static string SRCＢＨ展開材FLG_ID15576 {
            get { return ResourceManager.GetString("SRCＢＨ展開材FLG_ID15576"); }
        }

        public static string SRCＢＨ展開材WEB_ID15577 {
            get { return ResourceManager.GetString("SRCＢＨ展開材WEB_ID15577"); }
        }

        public static string 仕口FLG_ID15578 {
            get { return ResourceManager.GetString("仕口FLG_ID15578"); }
        }

        public static string 仕口WEB_ID15579 {
            get { return ResourceManager.GetString("仕口WEB_ID15579"); }
        }

        public static string SRC縦スチフナー_ID15580 {
            get { return ResourceManager.GetString("SRC縦スチフナー_ID15580"); }
        }

        public static string 用途無し_ID15581 {
            get { return ResourceManager.GetString("用途無し_ID15581"); }
        }

        public static string スリーブ補強プレート_ID15582 {
            get { return ResourceManager.GetString("スリーブ補強プレート_ID15582"); }
        }

        public static string 胴縁ピース_ID15583 {
            get { return ResourceManager.GetString("胴縁ピース_ID15583"); }
        }

        public static string ＣＴ_ID15584 {
            get { return ResourceManager.GetString("ＣＴ_ID15584"); }
        }

        public static string 塞ぎ部材_ID15585 {
            get { return ResourceManager.GetString("塞ぎ部材_ID15585"); }
        }

        public static string スプライスフィラー_ID15586 {
            get { return ResourceManager.GetString("スプライスフィラー_ID15586"); }
        }

        public static string ブレースシート割り込み板_ID15587 {
            get { return ResourceManager.GetString("ブレースシート割り込み板_ID15587"); }
        }

        public static string ブレースリブ_三角リブ_ID15588 {
            get { return ResourceManager.GetString("ブレースリブ_三角リブ_ID15588"); }
        }

        public static string ブレースリブ_シートリブ_ID15589 {
            get { return ResourceManager.GetString("ブレースリブ_シートリブ_ID15589"); }
        }

        public static string リブ_スチフナー_リブ_ID15591 {
            get { return ResourceManager.GetString("リブ_スチフナー_リブ_ID15591"); }
        }

        public static string ハンチ補強板_スチフナー_ID15592 {
            get { return ResourceManager.GetString("ハンチ補強板_スチフナー_ID15592"); }
        }

        public static string SRCバンド_ID15593 {
            get { return ResourceManager.GetString("SRCバンド_ID15593"); }
        }

        public static string 裏当て金_ID16674 {
            get { return ResourceManager.GetString("裏当て金_ID16674"); }
        }

        public static string 指定したデータベースは存在しません_ID18154 {
            get { return ResourceManager.GetString("指定したデータベースは存在しません_ID18154"); }
        }

        public static string エレクションピース_ID18654 {
            get { return ResourceManager.GetString("エレクションピース_ID18654"); }
        }

        public static string スプライス_ID18749 {
            get { return ResourceManager.GetString("スプライス_ID18749"); }
        }

        public static string スリーブ補強板_ID18752 {
            get { return ResourceManager.GetString("スリーブ補強板_ID18752"); }
        }

        public static string セットバックプレート_ID18755 {
            get { return ResourceManager.GetString("セットバックプレート_ID18755"); }
        }

        public static string フィラー_ID18891 {
            get { return ResourceManager.GetString("フィラー_ID18891"); }
        }

        public static string フィラープレート_ID18892 {
            get { return ResourceManager.GetString("フィラープレート_ID18892"); }
        }

        public static string ブレース亀の甲_ID18933 {
            get { return ResourceManager.GetString("ブレース亀の甲_ID18933"); }
        }

        public static string 羽子板_ID19109 {
            get { return ResourceManager.GetString("羽子板_ID19109"); }
        }

        public static string 間柱ガセット_ID19184 {
            get { return ResourceManager.GetString("間柱ガセット_ID19184"); }
        }

        public static string 間柱接続ガセット_ID19187 {
            get { return ResourceManager.GetString("間柱接続ガセット_ID19187"); }
        }

        public static string 既製品ブレースシート_ID19194 {
            get { return ResourceManager.GetString("既製品ブレースシート_ID19194"); }
        }

        public static string 合掌プレート_ID19341 {
            get { return ResourceManager.GetString("合掌プレート_ID19341"); }
        }

        public static string 三角リブ_ID19381 {
            get { return ResourceManager.GetString("三角リブ_ID19381"); }
        }

        public static string 自動調整_ID19438 {
            get { return ResourceManager.GetString("自動調整_ID19438"); }
        }

        public static string 柱ガセット_ID19699 {
            get { return ResourceManager.GetString("柱ガセット_ID19699"); }
        }

        public static string 通しダイア_ID19713 {
            get { return ResourceManager.GetString("通しダイア_ID19713"); }
        }

        public static string 内ダイア_ID19752 {
            get { return ResourceManager.GetString("内ダイア_ID19752"); }
        }

        public static string 梁ガセット_ID19904 {
            get { return ResourceManager.GetString("梁ガセット_ID19904"); }
        }

        public static string ファイル読込みエラー_ID20979 {
            get { return ResourceManager.GetString("ファイル読込みエラー_ID20979"); }
        }

        public static string 梁ガセット_ブレース_ID21408 {
            get { return ResourceManager.GetString("梁ガセット_ブレース_ID21408"); }
        }

        public static string 間柱ガセット_ブレース_ID21425 {
            get { return ResourceManager.GetString("間柱ガセット_ブレース_ID21425"); }
        }

        public static string 付FLG_ID24159 {
            get { return ResourceManager.GetString("付FLG_ID24159"); }
        }

        public static string 度型_ID24220 {
            get { return ResourceManager.GetString("度型_ID24220"); }
        }

        public static string 梁接続ガセット_ID24317 {
            get { return ResourceManager.GetString("梁接続ガセット_ID24317"); }
        }

        public static string 梁接続ガセット_大梁_ID24318 {
            get { return ResourceManager.GetString("梁接続ガセット_大梁_ID24318"); }
        }

        public static string 梁接続ガセット_小梁_ID24319 {
            get { return ResourceManager.GetString("梁接続ガセット_小梁_ID24319"); }
        }

        public static string 梁接続ガセット_ブラケット_ID24320 {
            get { return ResourceManager.GetString("梁接続ガセット_ブラケット_ID24320"); }
        }

        public static string 梁接続ガセット_片持ち梁_ID24321 {
            get { return ResourceManager.GetString("梁接続ガセット_片持ち梁_ID24321"); }
        }

        public static string 鉄人_標準_ID24351 {
            get { return ResourceManager.GetString("鉄人_標準_ID24351"); }
        }

        public static string ハイベースＮＥＯ_ID24352 {
            get { return ResourceManager.GetString("ハイベースＮＥＯ_ID24352"); }
        }

        public static string コーナーピース_胴縁_ID24446 {
            get { return ResourceManager.GetString("コーナーピース_胴縁_ID24446"); }
        }

        public static string 接続ピース_胴縁_ID24457 {
            get { return ResourceManager.GetString("接続ピース_胴縁_ID24457"); }
        }

        public static string 支持ピース_胴縁_ID24468 {
            get { return ResourceManager.GetString("支持ピース_胴縁_ID24468"); }
        }

        public static string 三角_ID24523 {
            get { return ResourceManager.GetString("三角_ID24523"); }
        }

        public static string 塞ぎ部材_内_ID24538 {
            get { return ResourceManager.GetString("塞ぎ部材_内_ID24538"); }
        }

        public static string 塞ぎ部材_外_ID24539 {
            get { return ResourceManager.GetString("塞ぎ部材_外_ID24539"); }
        }

        public static string 角パイプフィラー_ID24547 {
            get { return ResourceManager.GetString("角パイプフィラー_ID24547"); }
        }

        public static string 割付図_ID24603 {
            get { return ResourceManager.GetString("割付図_ID24603"); }
        }

        public static string ピース配置図_ID24659 {
            get { return ResourceManager.GetString("ピース配置図_ID24659"); }
        }

        public static string 胴縁割付_ID24686 {
            get { return ResourceManager.GetString("胴縁割付_ID24686"); }
        }

        public static string 胴縁加工_ID24783 {
            get { return ResourceManager.GetString("胴縁加工_ID24783"); }
        }

        public static string 母屋塞ぎ部材_ID24812 {
            get { return ResourceManager.GetString("母屋塞ぎ部材_ID24812"); }
        }

        public static string 母屋コーナーピース_ID24813 {
            get { return ResourceManager.GetString("母屋コーナーピース_ID24813"); }
        }

        public static string 母屋接続ピース_ID24814 {
            get { return ResourceManager.GetString("母屋接続ピース_ID24814"); }
        }

        public static string 母屋支持ピース_ID24815 {
            get { return ResourceManager.GetString("母屋支持ピース_ID24815"); }
        }

        public static string 母屋組合せフィラー_ID24816 {
            get { return ResourceManager.GetString("母屋組合せフィラー_ID24816"); }
        }

        public static string 母屋補強部材_ID24817 {
            get { return ResourceManager.GetString("母屋補強部材_ID24817"); }
        }

        public static string 胴縁ＣＴ_ID24818 {
            get { return ResourceManager.GetString("胴縁ＣＴ_ID24818"); }
        }

        public static string 胴縁塞ぎ部材_ID24819 {
            get { return ResourceManager.GetString("胴縁塞ぎ部材_ID24819"); }
        }

        public static string 胴縁アンカーベース_ID24820 {
            get { return ResourceManager.GetString("胴縁アンカーベース_ID24820"); }
        }

        public static string 胴縁ベースリブ_ID24821 {
            get { return ResourceManager.GetString("胴縁ベースリブ_ID24821"); }
        }

        public static string 胴縁ピースリブ_ID24823 {
            get { return ResourceManager.GetString("胴縁ピースリブ_ID24823"); }
        }

        public static string 胴縁組合せフィラー_ID24824 {
            get { return ResourceManager.GetString("胴縁組合せフィラー_ID24824"); }
        }

        public static string ピースリブ_ID24843 {
            get { return ResourceManager.GetString("ピースリブ_ID24843"); }
        }

        public static string 母屋ＣＴ_ID24844 {
            get { return ResourceManager.GetString("母屋ＣＴ_ID24844"); }
        }

        public static string 母屋ピースリブ_ID24849 {
            get { return ResourceManager.GetString("母屋ピースリブ_ID24849"); }
        }

        public static string タイロッド穴_ID24862 {
            get { return ResourceManager.GetString("タイロッド穴_ID24862"); }
        }

        public static string 母屋コーナーピース_本体_ID24942 {
            get { return ResourceManager.GetString("母屋コーナーピース_本体_ID24942"); }
        }

        public static string 母屋支持ピース_本体_ID24948 {
            get { return ResourceManager.GetString("母屋支持ピース_本体_ID24948"); }
        }

        public static string 母屋接続ピース_本体_ID24949 {
            get { return ResourceManager.GetString("母屋接続ピース_本体_ID24949"); }
        }

        public static string 胴縁コーナーピース_本体_ID24950 {
            get { return ResourceManager.GetString("胴縁コーナーピース_本体_ID24950"); }
        }

        public static string 胴縁支持ピース_本体_ID24951 {
            get { return ResourceManager.GetString("胴縁支持ピース_本体_ID24951"); }
        }

        public static string 胴縁接続ピース_本体_ID24952 {
            get { return ResourceManager.GetString("胴縁接続ピース_本体_ID24952"); }
        }

        public static string カバープレート_ID25012 {
            get { return ResourceManager.GetString("カバープレート_ID25012"); }
        }

        public static string 鉄人_N2_ID25329 {
            get { return ResourceManager.GetString("鉄人_N2_ID25329"); }
        }

    }
}
