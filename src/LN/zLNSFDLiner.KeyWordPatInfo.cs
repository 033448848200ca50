/*
 * Turns three enumerations into keyword text: part type (PatInfo_Type), part use (PatInfo_Use) and
 * input face (InpFace), through three static overloads of Get_KeyWord. The C# compiler chooses the
 * overload from the enum type of the argument, so callers never name the variant. Each overload
 * starts from an empty string, switches on the value, assigns one text and returns it. Most texts
 * are read from zR4Language.Res, some are fixed Japanese literals, and any unmatched value returns
 * "". No fields are touched, so calls share no state and need no order.
 */
using System.Windows.Forms;


namespace LN
{
    /// <summary>
    /// SFDライナー画面共通クラス
    /// </summary>
    public partial class zLNSFDLiner
    {
        #region パブリック メンバ
        /// <summary>
        /// キーワードを取得
        /// </summary>
        /// <param name="venmType">部材種類 Enums.PatInfo_Type</param>
        /// <returns>キーワード</returns>
        public static string Get_KeyWord(zLNSFDLiner.Enums.PatInfo_Type venmType)
        {
            // The return value is built in strKey. Each case overwrites it once and then breaks,
            // and the default branch also writes "". A PatInfo_Type value that no case lists, such
            // as an integer cast to the enum that names no member, therefore returns "" and does
            // not throw. Treat "" as "no keyword for this type".
            string strKey = "";
            // C# rejects two case labels with the same constant, so each case below matches a
            // distinct underlying value. The order of the cases does not affect the result, so new
            // members can go anywhere in the switch. A member with no case returns "" through
            // default.
            switch (venmType)
            {
                // Base and Splice read the same resource entries as the Base and Splice cases in
                // the PatInfo_Use overload. For these two members, callers get identical text
                // whichever enum they pass.
                case zLNSFDLiner.Enums.PatInfo_Type.Base:         // ベース
                    strKey = zR4Language.Res.ベース_ID14073;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.Splice:       // スプライス
                    strKey = zR4Language.Res.スプライス_ID18749;
                    break;
                // ErPiece is separate from ErectionPiece_TopPL and ErectionPiece_ThroughPL further
                // down. The first of those returns the コラム補強板 resource and the second a fixed
                // literal, so the three erection-related members give three different texts.
                case zLNSFDLiner.Enums.PatInfo_Type.ErPiece:      // エレクションピース
                    strKey = zR4Language.Res.エレクションピース_ID18654;
                    break;
                // Filler reads the resource フィラープレート_ID18892. zElvodor_Joint_Filler further down
                // returns the fixed text "フィラープレート". The two show the same Japanese, but only this
                // one follows the active language resources.
                case zLNSFDLiner.Enums.PatInfo_Type.Filler:       // フィラープレート
                    strKey = zR4Language.Res.フィラープレート_ID18892;
                    break;

                // PostGpl, CoPostGpl and BeamGpl are the unsuffixed gusset types. Their suffixed
                // variants (_Bkt, _Cnt, _LB, _SB, _Brc, _Col, _Pos) appear further down, each with
                // its own resource entry. A new suffixed member needs its own case here, or it
                // falls to default and returns "".
                case zLNSFDLiner.Enums.PatInfo_Type.PostGpl:      // 柱ガセット
                    strKey = zR4Language.Res.柱ガセット_ID19699;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.CoPostGpl:    // 間柱ガセット
                    strKey = zR4Language.Res.間柱ガセット_ID19184;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.BeamGpl:      // 梁ガセット
                    strKey = zR4Language.Res.梁ガセット_ID19904;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.JoinPlate:    // 合掌プレート
                    strKey = zR4Language.Res.合掌プレート_ID19341;
                    break;
                // Stiffener uses the same スチフナー resource as PatInfo_Use.Stiffener. Core_Stiffener
                // (縦スチフナー), SRCCore_Stiffener and Core_StiffenerH (a fixed "スチフナー(仕口)" literal)
                // each return something different.
                case zLNSFDLiner.Enums.PatInfo_Type.Stiffener:    // スチフナー
                    strKey = zR4Language.Res.スチフナー_ID7330;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.BaseRib:      // ベースリブ
                    strKey = zR4Language.Res.ベースリブ_ID4684;
                    break;

                // These two return the 通しダイア and 内ダイア resources. The PatInfo_Use overload maps its
                // own Core_TDia and Core_IDia to ダイアフラム and 内ダイアフラム. The same member name in the
                // two enums can yield different text, so pass the enum that matches the context.
                case zLNSFDLiner.Enums.PatInfo_Type.Core_TDia:    // 通しダイア
                    strKey = zR4Language.Res.通しダイア_ID19713;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.Core_IDia:    // 内ダイア
                    strKey = zR4Language.Res.内ダイア_ID19752;
                    break;
                // Core_Panel reads the 仕口プレート resource, which is also what PatInfo_Use.Core_Plate
                // returns, even though the two member names differ.
                case zLNSFDLiner.Enums.PatInfo_Type.Core_Panel:   // 仕口プレート
                    strKey = zR4Language.Res.仕口プレート_ID8902;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.TopPL:        // トップＰＬ
                    strKey = zR4Language.Res.トップＰＬ_ID15510;
                    break;
                // PatInfo_Type.BH reads the ＢＨ展開材 resource. PatInfo_Use.BH instead returns the
                // plain literal "BH", so the BH keyword depends on which overload is called.
                case zLNSFDLiner.Enums.PatInfo_Type.BH:           // ＢＨ展開材
                    strKey = zR4Language.Res.ＢＨ展開材_ID15511;
                    break;
                // MoyaPiece shares the 母屋ピース resource with PatInfo_Use.PurlinPiece.
                case zLNSFDLiner.Enums.PatInfo_Type.MoyaPiece:    // 母屋ピース
                    strKey = zR4Language.Res.母屋ピース_ID8904;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.DogataWeb:    // 度型ウェブ
                    strKey = zR4Language.Res.度型ウェブ_ID15512;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.DogataFlg:    // 度型フランジ
                    strKey = zR4Language.Res.度型フランジ_ID15513;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.BraceSheet:   // ブレースシート
                    strKey = zR4Language.Res.ブレースシート_ID14064;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.BraceKame:    // ブレース亀の甲
                    strKey = zR4Language.Res.ブレース亀の甲_ID18933;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.SetbackPL:    // セットバックプレート
                    strKey = zR4Language.Res.セットバックプレート_ID18755;
                    break;
                // Each SRC member maps to its own SRC-prefixed resource and never to its non-SRC
                // counterpart. For example, SRCDia returns SRC通しダイア while Core_TDia returns 通しダイア.
                case zLNSFDLiner.Enums.PatInfo_Type.SRCDia:       // SRC通しダイア
                    strKey = zR4Language.Res.SRC通しダイア_ID5686;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.SRCInnerDia:  // SRC内ダイア
                    strKey = zR4Language.Res.SRC内ダイア_ID15514;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.SRCCore:      // SRC仕口プレート
                    strKey = zR4Language.Res.SRC仕口プレート_ID15515;
                    break;
                // BH_FLG and BH_WEB read the 仕口内 (inside-joint) BH resources. BH_FLG2 and BH_WEB2
                // below read the plain ＢＨ展開材 FLG/WEB resources. SRCBH_FLG2 and SRCBH_WEB2 near the
                // end read the SRC-prefixed ones.
                case zLNSFDLiner.Enums.PatInfo_Type.BH_FLG:       // 仕口内ＢＨ展開材FLG
                    strKey = zR4Language.Res.仕口内ＢＨ展開材FLG_ID15516;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.BH_WEB:       // 仕口内ＢＨ展開材WEB
                    strKey = zR4Language.Res.仕口内ＢＨ展開材WEB_ID15517;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.SRCCore_FLG:  // SRC仕口FLG
                    strKey = zR4Language.Res.SRC仕口FLG_ID15518;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.SRCCore_WEB:  // SRC仕口WEB
                    strKey = zR4Language.Res.SRC仕口WEB_ID15519;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.SRCCore_HPL:  // SRC水平パネル
                    strKey = zR4Language.Res.SRC水平パネル_ID15520;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.SleevePL:     // スリーブ補強板
                    strKey = zR4Language.Res.スリーブ補強板_ID18752;
                    break;
                // MoyaFiller returns the shorter フィラー resource, which is separate from the
                // フィラープレート entry used by Filler. MoyaFilVent returns 腹側フィラー.
                case zLNSFDLiner.Enums.PatInfo_Type.MoyaFiller:   // フィラー
                    strKey = zR4Language.Res.フィラー_ID2551;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.MoyaFilVent:  // 腹側フィラー
                    strKey = zR4Language.Res.腹側フィラー_ID2508;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.BH_FLG2:      // ＢＨ展開材FLG
                    strKey = zR4Language.Res.ＢＨ展開材FLG_ID5701;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.BH_WEB2:      // ＢＨ展開材WEB
                    strKey = zR4Language.Res.ＢＨ展開材WEB_ID5702;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.MoyaRotKeep:  // 母屋棟部角度固定PL
                    strKey = zR4Language.Res.母屋棟部角度固定PL_ID5698;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.BraceCombi:   // ブレース一体型ガセット
                    strKey = zR4Language.Res.ブレース一体型ガセット_ID15523;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.BraceFiller:  // ブレースフィラー
                    strKey = zR4Language.Res.ブレースフィラー_ID5706;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.BrReadyMade:  // 既製品ブレースシート
                    strKey = zR4Language.Res.既製品ブレースシート_ID19194;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.BraceWasher:  // ブレースワッシャー
                    strKey = zR4Language.Res.ブレースワッシャー_ID15524;
                    break;
                // Core_VPL maps to the 垂直パネル resource. The horizontal counterpart, Core_HPL,
                // appears further down and returns 水平パネル.
                case zLNSFDLiner.Enums.PatInfo_Type.Core_VPL:     // 垂直パネル
                    strKey = zR4Language.Res.垂直パネル_ID5691;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.CoPostGpl_Bkt:  // 間柱ガセット_ブラケット
                    strKey = zR4Language.Res.間柱ガセット_ブラケット_ID15525;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.CoPostGpl_Cnt:  // 間柱ガセット_片持ち梁
                    strKey = zR4Language.Res.間柱ガセット_片持ち梁_ID15526;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.CoPostGpl_LB:  // 間柱ガセット_大梁
                    strKey = zR4Language.Res.間柱ガセット_大梁_ID15527;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.CoPostGpl_SB:  // 間柱ガセット_小梁
                    strKey = zR4Language.Res.間柱ガセット_小梁_ID15528;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.BeamGpl_Bkt:  // 梁ガセット_ブラケット
                    strKey = zR4Language.Res.梁ガセット_ブラケット_ID15529;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.BeamGpl_Cnt:  // 梁ガセット_片持ち梁
                    strKey = zR4Language.Res.梁ガセット_片持ち梁_ID15530;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.BeamGpl_LB:  // 梁ガセット_大梁
                    strKey = zR4Language.Res.梁ガセット_大梁_ID15531;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.BeamGpl_SB:  // 梁ガセット_小梁
                    strKey = zR4Language.Res.梁ガセット_小梁_ID15532;
                    break;
                // BrcBH_FLG and BrcBH_WEB are the brace versions of the FLG/WEB pairs and read
                // their own ブレース展開材 resources.
                case zLNSFDLiner.Enums.PatInfo_Type.BrcBH_FLG:    // ブレース展開材FLG
                    strKey = zR4Language.Res.ブレース展開材FLG_ID5710;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.BrcBH_WEB:    // ブレース展開材WEB
                    strKey = zR4Language.Res.ブレース展開材WEB_ID15533;
                    break;
                // PatInfo_Type.Rib returns the short リブ resource, while PatInfo_Use.Rib returns
                // リブプレート. Rib-related results differ between the two overloads.
                case zLNSFDLiner.Enums.PatInfo_Type.Rib:          // リブ
                    strKey = zR4Language.Res.リブ_ID14080;
                    break;
                // The three BrcRib members split brace ribs into brace, triangular and sheet ribs,
                // one resource entry each.
                case zLNSFDLiner.Enums.PatInfo_Type.BrcRibBrc:    // ブレースリブ_ブレースリブ
                    strKey = zR4Language.Res.ブレースリブ_ブレースリブ_ID15534;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.BrcRibTri:    // ブレースリブ_三角リブ
                    strKey = zR4Language.Res.ブレースリブ_三角リブ_ID15535;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.BrcRibSheet:  // ブレースリブ_シートリブ
                    strKey = zR4Language.Res.ブレースリブ_シートリブ_ID15536;
                    break;
                // This group covers Stiffener_Bkt, _Cnt, _LB and _SB. Stiffener_Col and
                // Stiffener_Pos follow after the Rib group, and Stiffener_Brc comes later still;
                // the spread has no effect on the result.
                case zLNSFDLiner.Enums.PatInfo_Type.Stiffener_Bkt:   // スチフナー_ブラケット
                    strKey = zR4Language.Res.スチフナー_ブラケット_ID15537;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.Stiffener_Cnt:   // スチフナー_片持ち梁
                    strKey = zR4Language.Res.スチフナー_片持ち梁_ID15538;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.Stiffener_LB:   // スチフナー_大梁
                    strKey = zR4Language.Res.スチフナー_大梁_ID15539;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.Stiffener_SB:   // スチフナー_小梁
                    strKey = zR4Language.Res.スチフナー_小梁_ID15540;
                    break;
                // Rib_Col through Rib_SB and Rib_Brc read resources. Rib_Roof and Rib_WallMaterial
                // further down return fixed literals, so those two do not come from
                // zR4Language.Res.
                case zLNSFDLiner.Enums.PatInfo_Type.Rib_Col:   // リブ_柱
                    strKey = zR4Language.Res.リブ_柱_ID15541;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.Rib_Pos:   // リブ_間柱
                    strKey = zR4Language.Res.リブ_間柱_ID15542;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.Rib_Bkt:   // リブ_ブラケット
                    strKey = zR4Language.Res.リブ_ブラケット_ID15543;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.Rib_Cnt:   // リブ_片持ち梁
                    strKey = zR4Language.Res.リブ_片持ち梁_ID15544;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.Rib_LB:   // リブ_大梁
                    strKey = zR4Language.Res.リブ_大梁_ID15545;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.Rib_SB:   // リブ_小梁
                    strKey = zR4Language.Res.リブ_小梁_ID15546;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.Stiffener_Col:   // スチフナー_柱
                    strKey = zR4Language.Res.スチフナー_柱_ID15547;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.Stiffener_Pos:   // スチフナー_間柱
                    strKey = zR4Language.Res.スチフナー_間柱_ID15548;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.Rib_Brc:   // リブ_ブレース
                    strKey = zR4Language.Res.リブ_ブレース_ID15549;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.Filler_BtoB:   // 背合せフィラー
                    strKey = zR4Language.Res.背合せフィラー_ID15550;
                    break;
                // BracketRib reads the ハンチ補強板_スチフナー resource, not a bracket-rib entry, which
                // matches its inline comment rather than its member name.
                case zLNSFDLiner.Enums.PatInfo_Type.BracketRib:   // ハンチ補強板_スチフナー
                    strKey = zR4Language.Res.ハンチ補強板_スチフナー_ID15551;
                    break;
                // The three DBC members read ドーブチ resources. PatInfo_Use.Dbc instead returns the
                // 胴縁ピース resource.
                case zLNSFDLiner.Enums.PatInfo_Type.DBCPiece:   // ドーブチピース
                    strKey = zR4Language.Res.ドーブチピース_ID8906;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.DBCFiller:   // ドーブチフィラー
                    strKey = zR4Language.Res.ドーブチフィラー_ID15552;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.DBCParts:   // ドーブチ部品
                    strKey = zR4Language.Res.ドーブチ部品_ID15553;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.PostGpl_Col:   // 柱ガセット_柱
                    strKey = zR4Language.Res.柱ガセット_柱_ID15554;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.PostGpl_Pos:   // 柱ガセット_間柱
                    strKey = zR4Language.Res.柱ガセット_間柱_ID15555;
                    break;
                // CPConGpl and its four suffixed variants follow the same pattern as the gusset
                // groups above. The parallel GPConGpl group further down reads the 梁接続ガセット
                // resources.
                case zLNSFDLiner.Enums.PatInfo_Type.CPConGpl:   // 間柱接続ガセット
                    strKey = zR4Language.Res.間柱接続ガセット_ID19187;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.CPConGp_Bkt:   // 間柱接続ガセット_ブラケット
                    strKey = zR4Language.Res.間柱接続ガセット_ブラケット_ID15556;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.CPConGp_Cnt:   // 間柱接続ガセット_片持ち梁
                    strKey = zR4Language.Res.間柱接続ガセット_片持ち梁_ID15557;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.CPConGp_LB:   // 間柱接続ガセット_大梁
                    strKey = zR4Language.Res.間柱接続ガセット_大梁_ID15558;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.CPConGp_SB:   // 間柱接続ガセット_小梁
                    strKey = zR4Language.Res.間柱接続ガセット_小梁_ID15559;
                    break;
                // HanceTriPL, HanceBHPL_FLG and HanceBHPL_WEB each read a separate ハンチ resource.
                case zLNSFDLiner.Enums.PatInfo_Type.HanceTriPL:   // ハンチ三角プレート
                    strKey = zR4Language.Res.ハンチ三角プレート_ID15560;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.HanceBHPL_FLG:   // ハンチプレート_FLG
                    strKey = zR4Language.Res.ハンチプレート_FLG_ID15561;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.HanceBHPL_WEB:   // ハンチプレート_WEB
                    strKey = zR4Language.Res.ハンチプレート_WEB_ID15562;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.BktWEB_xPL:   // ブラケットWEB_展開なし
                    strKey = zR4Language.Res.ブラケットWEB_展開なし_ID15563;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.Stiffener_Brc:   // スチフナー_ブレース
                    strKey = zR4Language.Res.スチフナー_ブレース_ID15564;
                    break;
                    
                // The piece members form four blocks of three (Corner, Connect, Support): _Main,
                // _Roof, _WallMaterial and _Main_WallMaterial. That gives twelve separate resource
                // entries, so the roof and wall variants never share text.
                case zLNSFDLiner.Enums.PatInfo_Type.PieceCorner_Main:     // 母屋コーナーピース_本体
                    strKey = zR4Language.Res.母屋コーナーピース_本体_ID24942;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.PieceConnect_Main:    // 母屋接続ピース_本体
                    strKey = zR4Language.Res.母屋接続ピース_本体_ID24949;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.PieceSupport_Main:    // 母屋支持ピース_本体
                    strKey = zR4Language.Res.母屋支持ピース_本体_ID24948;
                    break;
                    
                // The _Roof block reads resources named with the part first and 母屋 second. The
                // _Main block above reads ones named with 母屋 first, so the two name orders give
                // different keys.
                case zLNSFDLiner.Enums.PatInfo_Type.PieceCorner_Roof:     // コーナーピース_母屋
                    strKey = zR4Language.Res.コーナーピース_母屋_ID15568;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.PieceConnect_Roof:    // 接続ピース_母屋
                    strKey = zR4Language.Res.接続ピース_母屋_ID15569;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.PieceSupport_Roof:    // 支持ピース_母屋
                    strKey = zR4Language.Res.支持ピース_母屋_ID15570;
                    break;

                case zLNSFDLiner.Enums.PatInfo_Type.PieceCorner_WallMaterial:     // コーナーピース_胴縁
                    strKey = zR4Language.Res.コーナーピース_胴縁_ID24446;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.PieceConnect_WallMaterial:    // 接続ピース_胴縁
                    strKey = zR4Language.Res.接続ピース_胴縁_ID24457;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.PieceSupport_WallMaterial:    // 支持ピース_胴縁
                    strKey = zR4Language.Res.支持ピース_胴縁_ID24468;
                    break;

                // Within this block the resource names follow Corner, Connect, Support, the same
                // as the member order, even though their numeric suffixes do not.
                case zLNSFDLiner.Enums.PatInfo_Type.PieceCorner_Main_WallMaterial:     // 胴縁コーナーピース_本体
                    strKey = zR4Language.Res.胴縁コーナーピース_本体_ID24950;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.PieceConnect_Main_WallMaterial:    // 胴縁接続ピース_本体
                    strKey = zR4Language.Res.胴縁接続ピース_本体_ID24952;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.PieceSupport_Main_WallMaterial:    // 胴縁支持ピース_本体
                    strKey = zR4Language.Res.胴縁支持ピース_本体_ID24951;
                    break;

                // The four MaterialEdge members map one-to-one to 端部材 resources for CT, 羽子板, 挟み板
                // and 十字.
                case zLNSFDLiner.Enums.PatInfo_Type.MaterialEdge_CT:      // 端部材_CT
                    strKey = zR4Language.Res.端部材_CT_ID4690;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.MaterialEdge_Hago:    // 端部材_羽子板
                    strKey = zR4Language.Res.端部材_羽子板_ID15571;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.MaterialEdge_Plt:     // 端部材_挟み板
                    strKey = zR4Language.Res.端部材_挟み板_ID4691;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.MaterialEdge_Cross:   // 端部材_十字
                    strKey = zR4Language.Res.端部材_十字_ID15572;
                    break;

                // None returns the non-empty 種類無し resource. Callers can therefore tell an explicit
                // None (a text) apart from an unlisted value (an empty string).
                case zLNSFDLiner.Enums.PatInfo_Type.None:     // 種類無し
                    strKey = zR4Language.Res.種類無し_ID15573;
                    break;
                // ErectionPiece_TopPL reads the コラム補強板 resource, not an erection-piece entry.
                case zLNSFDLiner.Enums.PatInfo_Type.ErectionPiece_TopPL:     // コラム補強板
                    strKey = zR4Language.Res.コラム補強板_ID5232;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.SecPartsEx:              // 特殊部品
                    strKey = zR4Language.Res.特殊部品_ID14380;
                    break;
                // The two JointPipe members return the フランジ板 and フランジリブ resources.
                case zLNSFDLiner.Enums.PatInfo_Type.JointPipe_FLG:              // フランジ板
                    strKey = zR4Language.Res.フランジ板_ID15574;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.JointPipe_FLGRib:              // フランジリブ
                    strKey = zR4Language.Res.フランジリブ_ID15575;
                    break;

                // Despite the inline comments, SRCBH_FLG2 and SRCBH_WEB2 read the SRC-prefixed
                // ＢＨ展開材 resources, SRCＢＨ展開材FLG and SRCＢＨ展開材WEB.
                case zLNSFDLiner.Enums.PatInfo_Type.SRCBH_FLG2:       // ＢＨ展開材FLG2
                    strKey = zR4Language.Res.SRCＢＨ展開材FLG_ID15576;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.SRCBH_WEB2:       // ＢＨ展開材WEB2
                    strKey = zR4Language.Res.SRCＢＨ展開材WEB_ID15577;
                    break;
                // Core_FLG, Core_WEB and Core_HPL read 仕口FLG, 仕口WEB and 水平パネル. Their SRC
                // counterparts, SRCCore_FLG, _WEB and _HPL, appear earlier with separate
                // resources.
                case zLNSFDLiner.Enums.PatInfo_Type.Core_FLG:         // 仕口FLG
                    strKey = zR4Language.Res.仕口FLG_ID15578;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.Core_WEB:         // 仕口WEB
                    strKey = zR4Language.Res.仕口WEB_ID15579;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.Core_HPL:         // 水平パネル
                    strKey = zR4Language.Res.水平パネル_ID1668;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.Core_Stiffener:             // 縦スチフナー
                    strKey = zR4Language.Res.縦スチフナー_ID5204;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.SRCCore_Stiffener:         // SRC縦スチフナー
                    strKey = zR4Language.Res.SRC縦スチフナー_ID15580;
                    break;
                // BeamGpl_Brc and CoPostGpl_Brc complete the brace variants of the two gusset
                // groups; each reads its own resource.
                case zLNSFDLiner.Enums.PatInfo_Type.BeamGpl_Brc:         // 梁ガセット_ブレース
                    strKey = zR4Language.Res.梁ガセット_ブレース_ID21408;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.CoPostGpl_Brc:         // 間柱ガセット_ブレース
                    strKey = zR4Language.Res.間柱ガセット_ブレース_ID21425;
                    break;

                // ConnectFLG reads the 付FLG resource.
                case zLNSFDLiner.Enums.PatInfo_Type.ConnectFLG:         // 付フランジ
                    strKey = zR4Language.Res.付FLG_ID24159;
                    break;
                // Dogata reads its own 度型 resource, separate from DogataWeb and DogataFlg earlier.
                case zLNSFDLiner.Enums.PatInfo_Type.Dogata:         // 度型
                    strKey = zR4Language.Res.度型_ID24220;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.GPConGpl:   // 梁接続ガセット
                    strKey = zR4Language.Res.梁接続ガセット_ID24317;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.GPConGp_Bkt:   // 梁接続ガセット_ブラケット
                    strKey = zR4Language.Res.梁接続ガセット_ブラケット_ID24320;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.GPConGp_Cnt:   // 梁接続ガセット_片持ち梁
                    strKey = zR4Language.Res.梁接続ガセット_片持ち梁_ID24321;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.GPConGp_LB:   // 梁接続ガセット_大梁
                    strKey = zR4Language.Res.梁接続ガセット_大梁_ID24318;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.GPConGp_SB:   // 梁接続ガセット_小梁
                    strKey = zR4Language.Res.梁接続ガセット_小梁_ID24319;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.SidePL:         // サイドプレート
                    strKey = zR4Language.Res.サイドプレート_ID1702;
                    break;
                // CoverPL is the last resource-backed case before a run of fixed literals.
                case zLNSFDLiner.Enums.PatInfo_Type.CoverPL:          //カバープレート
                    strKey = zR4Language.Res.カバープレート_ID25012;
                    break;
                // The literal returned here is エンドプレート, not the 端部プレート in the inline comment.
                // EndPlate, BaseSupPL and Weatherboard return fixed text that is not read from
                // zR4Language.Res.
                case zLNSFDLiner.Enums.PatInfo_Type.EndPlate:          //端部プレート
                    strKey = "エンドプレート";
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.BaseSupPL:          //ベース補強板
                    strKey = "ベース補強板";
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.Weatherboard:      //水切りプレート
                    strKey = "水切りプレート";
                    break;
                // MaterialPlug goes back to a resource lookup, 塞ぎ部材.
                case zLNSFDLiner.Enums.PatInfo_Type.MaterialPlug:      //塞ぎ部材
                    strKey = zR4Language.Res.塞ぎ部材_ID15585;
                    break;
                // Core_StiffenerH returns a literal with the location in full-width-free
                // parentheses, "スチフナー(仕口)". It is distinct from the plain スチフナー returned for
                // Stiffener.
                case zLNSFDLiner.Enums.PatInfo_Type.Core_StiffenerH:      // スチフナー
                    strKey = "スチフナー(仕口)";
                    break;
                // The six BraceSheet suffix members return literals of the form "ブレースシート(host)".
                // The unsuffixed BraceSheet case reads a resource. Changing these texts means
                // editing the literals here.
                case zLNSFDLiner.Enums.PatInfo_Type.BraceSheet_Col:      // ブレースシート_柱
                    strKey = "ブレースシート(柱)";
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.BraceSheet_Pos:      // ブレースシート_間柱
                    strKey = "ブレースシート(間柱)";
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.BraceSheet_Bkt:      // ブレースシート_ブラケット
                    strKey = "ブレースシート(ブラケット)";
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.BraceSheet_Cnt:      // ブレースシート_片持ち梁
                    strKey = "ブレースシート(片持ち梁)";
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.BraceSheet_LB:      // ブレースシート_大梁
                    strKey = "ブレースシート(大梁)";
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.BraceSheet_SB:      // ブレースシート_小梁
                    strKey = "ブレースシート(小梁)";
                    break;
                // Rib_Roof and Rib_WallMaterial use the same parenthesised literal form as the
                // BraceSheet group, not resource lookups.
                case zLNSFDLiner.Enums.PatInfo_Type.Rib_Roof:      // リブ_母屋
                    strKey = "リブ(母屋)";
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.Rib_WallMaterial:      // リブ_胴縁
                    strKey = "リブ(胴縁)";
                    break;
                // ErectionPiece_ThroughPL returns a fixed literal, while ErPiece and
                // ErectionPiece_TopPL read resources.
                case zLNSFDLiner.Enums.PatInfo_Type.ErectionPiece_ThroughPL:      //エレクション通し板
                    strKey = "エレクション通し板";
                    break;
                // HangPiece, BuiltPiece, FallStopPiece and DeckSubPL go back to resource lookups
                // for on-site pieces.
                case zLNSFDLiner.Enums.PatInfo_Type.HangPiece:         // 吊ピース
                    strKey = zR4Language.Res.吊ピース_ID14365;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.BuiltPiece:         // 建入直しピース
                    strKey = zR4Language.Res.建入直しピース_ID14174;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.FallStopPiece:         // 梁下がり止めピース
                    strKey = zR4Language.Res.梁下がり止めピース_ID14513;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.DeckSubPL:         // デッキ受け
                    strKey = zR4Language.Res.デッキ受け_ID14032;
                    break;

                // The zElvodor_* types all return fixed Japanese text, with no resource lookup.
                case zLNSFDLiner.Enums.PatInfo_Type.zElvodor_QFU_PedestalPL:      // ベース台座PL
                    strKey = "ベース台座PL";
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.zElvodor_QFU_UpBasePL:        // ベース上部B.PL
                    strKey = "ベース上部B.PL";
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.zElvodor_QFU_RibTPL:          // ベースリブ通しPL
                    strKey = "ベースリブ通しPL";
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.zElvodor_QFU_RibPL:           // ベースリブPL
                    strKey = "ベースリブPL";
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.zElvodor_Joint_Filler:        // フィラープレート
                    strKey = "フィラープレート";
                    break;
                // The three SplitT members return fixed literals for the flange, web and rib
                // plates.
                case zLNSFDLiner.Enums.PatInfo_Type.zElvodor_Joint_SplitT_FLGPL:  // スプリットティフランジPL
                    strKey = "スプリットティフランジPL";
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.zElvodor_Joint_SplitT_WEBPL:  // スプリットティウェブPL
                    strKey = "スプリットティウェブPL";
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.zElvodor_Joint_SplitT_RibPL:  // スプリットティリブPL
                    strKey = "スプリットティリブPL";
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.zElvodor_RoofPiece_YKPiece:   // YKピース
                    strKey = "YKピース";
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.zElvodor_TioTK_RibPL:         // TK金物リブPL
                    strKey = "TK金物リブPL";
                    break;
                // zElvodor_Splice_RibPL returns its own literal, separate from the Splice resource
                // used for PatInfo_Type.Splice.
                case zLNSFDLiner.Enums.PatInfo_Type.zElvodor_Splice_RibPL:          // スプライスリブPL
                    strKey = "スプライスリブPL";
                    break;

                // RCS
                case zLNSFDLiner.Enums.PatInfo_Type.RCSHybrid_Core_FramePL:  // RCS囲み板
                    // The four RCSHybrid_Core members return fixed literals, each prefixed with
                    // "RCS".
                    strKey = "RCS囲み板";
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.RCSHybrid_Core_BandPL:   // RCSバンドプレート
                    strKey = "RCSバンドプレート";
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.RCSHybrid_Core_RibPL:  // RCSリブプレート
                    strKey = "RCSリブプレート";
                    break;
                case zLNSFDLiner.Enums.PatInfo_Type.RCSHybrid_Core_TempPL:  // RCS仮設用プレート
                    strKey = "RCS仮設用プレート";
                    break;

                // Any PatInfo_Type value with no case reaches here and returns "". So does a value
                // added to the enum without a matching case.
                default:
                    strKey = "";
                    break;
            }
            // Exactly one assignment has run by this point, so strKey holds either the matched
            // text or "".
            return strKey;
        }

        /// <summary>
        /// キーワードを取得
        /// </summary>
        /// <param name="venmUse">用途 Enums.PatInfo_Use</param>
        /// <returns>キーワード</returns>
        public static string Get_KeyWord(zLNSFDLiner.Enums.PatInfo_Use venmUse)
        {
            // This overload uses the same pattern as the PatInfo_Type one: start empty, assign in
            // the matching case, and return "" for any value it does not list. It is chosen when
            // the argument is a PatInfo_Use, so passing a PatInfo_Type member never lands here.
            string strKey = "";
            switch (venmUse)
            {
                // PatInfo_Use.None returns the non-empty 用途無し resource. The empty string is left
                // for values with no case.
                case zLNSFDLiner.Enums.PatInfo_Use.None:          // 用途無し
                    strKey = zR4Language.Res.用途無し_ID15581;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Use.Base:          // ベース
                    strKey = zR4Language.Res.ベース_ID14073;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Use.Splice:        // スプライス
                    strKey = zR4Language.Res.スプライス_ID18749;
                    break;
                // Gusset is one use that covers every gusset kind and returns the general ガセット
                // resource. The part-type overload keeps the column, stud and beam gussets apart.
                case zLNSFDLiner.Enums.PatInfo_Use.Gusset:        // ガセット
                    strKey = zR4Language.Res.ガセット_ID7260;
                    break;
                // For the use, the diaphragm members read ダイアフラム and 内ダイアフラム. These are broader
                // than the 通しダイア and 内ダイア texts that the part-type overload returns for members of
                // the same name.
                case zLNSFDLiner.Enums.PatInfo_Use.Core_TDia:     // ダイアフラム
                    strKey = zR4Language.Res.ダイアフラム_ID7379;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Use.Core_IDia:     // 内ダイアフラム
                    strKey = zR4Language.Res.内ダイアフラム_ID8901;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Use.Core_Plate:    // 仕口プレート
                    strKey = zR4Language.Res.仕口プレート_ID8902;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Use.Stiffener:     // スチフナー
                    strKey = zR4Language.Res.スチフナー_ID7330;
                    break;
                // BH is the only case in this overload that returns a fixed literal; the others
                // read zR4Language.Res.
                case zLNSFDLiner.Enums.PatInfo_Use.BH:            // ＢＨ展開材
                    strKey = "BH";
                    break;
                case zLNSFDLiner.Enums.PatInfo_Use.PurlinPiece:   // 母屋ピース
                    strKey = zR4Language.Res.母屋ピース_ID8904;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Use.BraceSheet:    // ブレースシート
                    strKey = zR4Language.Res.ブレースシート_ID14064;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Use.JoinPL:        // 合掌プレート
                    strKey = zR4Language.Res.合掌プレート_ID19341;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Use.SetBackPL:        // セットバックプレート
                    strKey = zR4Language.Res.セットバックプレート_ID18755;
                    break;
                // SleevePL here reads スリーブ補強プレート. PatInfo_Type.SleevePL reads the separate スリーブ補強板
                // resource, so the two overloads return different texts.
                case zLNSFDLiner.Enums.PatInfo_Use.SleevePL:         // スリーブ補強プレート
                    strKey = zR4Language.Res.スリーブ補強プレート_ID15582;
                    break;
                case zLNSFDLiner.Enums.PatInfo_Use.Filler:        // フィラープレート
                    strKey = zR4Language.Res.フィラープレート_ID18892;
                    break;
                // The use Rib returns リブプレート, not the short リブ returned by PatInfo_Type.Rib.
                case zLNSFDLiner.Enums.PatInfo_Use.Rib:           // リブプレート
                    strKey = zR4Language.Res.リブプレート_ID8905;
                    break;
                // Dbc returns the 胴縁ピース resource, while the DBC part types return ドーブチ resources.
                case zLNSFDLiner.Enums.PatInfo_Use.Dbc:           // 胴縁ピース(ドーブチ)
                    strKey = zR4Language.Res.胴縁ピース_ID15583;
                    break;
                // PatInfo_Use values not listed above, including any member added later without a
                // case, return "".
                default:
                    strKey = "";
                    break;
            }
            return strKey;
        }

        /// <summary>
        /// キーワードを取得
        /// </summary>
        /// <param name="venmInpFace">部材入力面 Enums.InpFace</param>
        /// <returns>キーワード</returns>
        public static string Get_KeyWord(zLNSFDLiner.Enums.InpFace venmInpFace)
        {
            // This overload handles InpFace. Only Framing and Elevation have cases, and any other
            // InpFace value returns "".
            string strKey = "";
            switch (venmInpFace)
            {
                // Framing reads the 平面入力 resource and Elevation reads the 側面入力 resource.
                case zLNSFDLiner.Enums.InpFace.Framing:         // 平面入力
                    strKey = zR4Language.Res.平面入力_ID10323;
                    break;
                case zLNSFDLiner.Enums.InpFace.Elevation:       // 側面入力
                    strKey = zR4Language.Res.側面入力_ID10322;
                    break;
                // Any InpFace value besides Framing and Elevation leaves strKey empty.
                default:
                    strKey = "";
                    break;
            }
            return strKey;
        }
        #endregion
    }
}
