/*
 * Static helpers on the partial chart class that turn enum values into display text and answer one
 * bolt-use question for a member. Most methods are switches that map one enum value (parts, part
 * types, section types, piece-split pattern, cut-off, weld and plate-cut kinds, product shapes) to
 * a Res string or a short code letter. Those string mappers return an empty string for a null
 * argument or a value they have no case for. CheckRWMatBoltCon walks a member's bolt connections
 * through the liner object and reports whether any of them uses one of the given bolt IDs.
 * GetJISBraceMass passes material properties on to BarModel.Calc, and the list overload of
 * GetProductShape joins labels from the single-value overload and appends a dimension string. The
 * methods keep no shared state, so they can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SteelFrame;
using zR4Language;

namespace LN
{
    public partial class zLNSFDChart : IDisposable
    {
        #region ***** 公開メソッド *****

        /// <summary>
        /// 部材のボルト接合を走査して、指定ボルトを使用しているものの存在判定
        /// </summary>
        /// <param name="vobj_zLNSFDLiner">構図ライナーのオブジェクト参照</param>
        /// <param name="vobjDataInfo">対象部材のデータ情報</param>
        /// <param name="vcolConBoltID">指定するボルト</param>
        public static bool CheckRWMatBoltCon(ref zLNSFDLiner vobj_zLNSFDLiner,
                                             zLNSFDLiner.Types.DataInfo vobjDataInfo,
                                             ref HashSet<int> vcolConBoltID)
        {
            // An empty set of bolt IDs can never match, so the method returns false before it asks
            // the liner for connection data. vcolConBoltID is passed by ref but is only read here,
            // with Count and Contains.
            if (0 == vcolConBoltID.Count) { return false; }

            // The liner fills this list through an out parameter. It holds IDs of bolt
            // connections, not bolt IDs, so each entry must be resolved to a BoltConnect before
            // its BoltID can be compared with the set.
            List<int> colConID_Rw;
            vobj_zLNSFDLiner.Get_BoltConnect_ConData(vobjDataInfo, out colConID_Rw);
            // A member with no bolt connections has nothing to compare, so the answer is false and
            // the loop below is skipped.
            if (0 == colConID_Rw.Count) { return false; }

            // This stays false unless a resolved connection's BoltID is found in the set. It is
            // the only value the method returns after the early exits above.
            bool blnExist = false;
            for (int i = 0; i < colConID_Rw.Count; i++)
            {
                zLNSFDLiner.Types.BoltConnect tmpConnection;
                // Each connection is looked up by plain ID (IDKind.ID). When Get_BoltConnect
                // returns false, that entry is skipped and the loop goes on to the next one, so
                // one unresolvable ID neither stops the scan nor changes the result.
                if (vobj_zLNSFDLiner.Get_BoltConnect(zLNSFDLiner.Enums.IDKind.ID, colConID_Rw[i], out tmpConnection))
                {
                    // HashSet.Contains keeps each test constant time on average, so the cost
                    // follows the number of connections. Example: set {5}, connections 10 and 11
                    // resolving to bolts 3 and 5; the first test fails and the second succeeds,
                    // giving true.
                    if (vcolConBoltID.Contains(tmpConnection.BoltID))
                    {
                        blnExist = true;
                        // One match answers the question, so later connections are not resolved at
                        // all.
                        break;
                    }
                }
            }

            // This is false both when no BoltID matched and when none of the connection lookups
            // succeeded, so a caller can't tell those two cases apart.
            return blnExist;
        }

        /// <summary>
        /// 部材集計用 部材列挙体から 部材名称を取出し
        /// </summary>
        /// <param name="venmParts">部材列挙体</param>
        public static string GetPartsName(zLNSFDChart.ChartEnums.Parts venmParts)
        {
            // The label starts empty, so a Parts value with no case below comes back as "" rather
            // than raising an error.
            string strName = "";
            // Several Parts values share one label, so the text alone can't identify the value.
            // Rib and every BraceRib variant give the Rib entry, and every Stiffener variant gives
            // the Stiffener entry. The CPConGpl variants share one gusset entry, SRCHPanel and
            // SRCInDia share one entry, and BoltSet and DBCBoltSet share one entry.
            switch (venmParts)
            {
                case zLNSFDChart.ChartEnums.Parts.Non: strName = Res.なし_ID509; break;
                case zLNSFDChart.ChartEnums.Parts.GdrB: strName = Res.大梁_ID202; break;
                case zLNSFDChart.ChartEnums.Parts.GdrS: strName = Res.小梁_ID203; break;
                case zLNSFDChart.ChartEnums.Parts.ColB: strName = Res.柱_ID197; break;
                case zLNSFDChart.ChartEnums.Parts.Core: strName = Res.仕口_ID1592; break;
                case zLNSFDChart.ChartEnums.Parts.Bkt: strName = Res.ブラケット_ID205; break;
                case zLNSFDChart.ChartEnums.Parts.ColS: strName = Res.間柱_ID201; break;
                case zLNSFDChart.ChartEnums.Parts.Purlin: strName = Res.母屋_ID208; break;
                case zLNSFDChart.ChartEnums.Parts.Ridge: strName = Res.棟部支持鋼材_ID5670; break;
                case zLNSFDChart.ChartEnums.Parts.Brace: strName = Res.ブレース_ID26; break;
                case zLNSFDChart.ChartEnums.Parts.BraceJ: strName = Res.JISブレース_ID5671; break;
                case zLNSFDChart.ChartEnums.Parts.CoreGir: strName = Res.仕口梁_ID5672; break;
                case zLNSFDChart.ChartEnums.Parts.CoreBkt: strName = Res.仕口ブラケット_ID5673; break;
                case zLNSFDChart.ChartEnums.Parts.Houzue: strName = Res.方杖_ID344; break;
                case zLNSFDChart.ChartEnums.Parts.DBC: strName = Res.胴縁_ID14852; break;
                case zLNSFDChart.ChartEnums.Parts.DBCTieRod: strName = Res.タイロッド_ID3707; break;
                case zLNSFDChart.ChartEnums.Parts.DBCParts: strName = Res.部品_ID28; break;
                case zLNSFDChart.ChartEnums.Parts.SplG: strName = Res.梁スプライス_ID5674; break;
                case zLNSFDChart.ChartEnums.Parts.SplC: strName = Res.柱スプライス_ID5675; break;
                case zLNSFDChart.ChartEnums.Parts.GstG: strName = Res.梁ガセット_ID4897; break;
                case zLNSFDChart.ChartEnums.Parts.GstC: strName = Res.柱ガセット_ID4896; break;
                case zLNSFDChart.ChartEnums.Parts.GstP: strName = Res.間柱ガセット_ID4677; break;
                case zLNSFDChart.ChartEnums.Parts.JointPL: strName = Res.合掌プレート_ID3396; break;
                case zLNSFDChart.ChartEnums.Parts.BaseC: strName = Res.ベース_ID27; break;
                case zLNSFDChart.ChartEnums.Parts.BaseP: strName = Res.間柱ベース_ID5676; break;
                case zLNSFDChart.ChartEnums.Parts.Rib: strName = Res.リブ_ID1379; break;
                case zLNSFDChart.ChartEnums.Parts.TopPL: strName = Res.トップPL_ID5677; break;
                case zLNSFDChart.ChartEnums.Parts.Filler: strName = Res.フィラー_ID2551; break;
                case zLNSFDChart.ChartEnums.Parts.Stiffener: strName = Res.スチフナー_ID1414; break;
                case zLNSFDChart.ChartEnums.Parts.ErcPiece: strName = Res.エレクションピース_ID2208; break;
                case zLNSFDChart.ChartEnums.Parts.Dia: strName = Res.通しダイア_ID1840; break;
                case zLNSFDChart.ChartEnums.Parts.DiaUp: strName = Res.上通しダイア_ID5678; break;
                case zLNSFDChart.ChartEnums.Parts.DiaDn: strName = Res.下通しダイア_ID5679; break;
                case zLNSFDChart.ChartEnums.Parts.InDia: strName = Res.内ダイア_ID1841; break;
                case zLNSFDChart.ChartEnums.Parts.CorePL: strName = Res.仕口PL_ID5680; break;
                case zLNSFDChart.ChartEnums.Parts.BHFLG: strName = Res.BH展開材フランジ_ID5681; break;
                case zLNSFDChart.ChartEnums.Parts.BHWEB: strName = Res.BH展開材ウェブ_ID5682; break;
                case zLNSFDChart.ChartEnums.Parts.BHFLGCore: strName = Res.仕口内BH展開材フランジ_ID5683; break;
                case zLNSFDChart.ChartEnums.Parts.BHWEBCore: strName = Res.仕口内BH展開材ウェブ_ID5684; break;
                case zLNSFDChart.ChartEnums.Parts.SBPL: strName = Res.セットバックPL_ID5685; break;
                case zLNSFDChart.ChartEnums.Parts.DiaSRC: strName = Res.SRC通しダイア_ID5686; break;
                case zLNSFDChart.ChartEnums.Parts.DiaUpSRC: strName = Res.SRC上通しダイア_ID5687; break;
                case zLNSFDChart.ChartEnums.Parts.DiaDnSRC: strName = Res.SRC下通しダイア_ID5688; break;
                case zLNSFDChart.ChartEnums.Parts.SRCHPanel: strName = Res.SRC水平スチフナ_ID5689; break;
                case zLNSFDChart.ChartEnums.Parts.SRCInDia: strName = Res.SRC水平スチフナ_ID5689; break;
                case zLNSFDChart.ChartEnums.Parts.SRCVStiffener: strName = Res.縦スチフナ_ID5690; break;
                case zLNSFDChart.ChartEnums.Parts.SRCCorePanel: strName = Res.仕口パネル_ID1667; break;
                case zLNSFDChart.ChartEnums.Parts.CoreVPL: strName = Res.垂直パネル_ID5691; break;
                case zLNSFDChart.ChartEnums.Parts.GenbaBoltBolt: strName = Res.現場ボルト_ID4319; break;
                case zLNSFDChart.ChartEnums.Parts.NakaBoltBolt: strName = Res.中ボルト_ID4320; break;
                case zLNSFDChart.ChartEnums.Parts.AnchorBolt: strName = Res.アンカーボルト_ID2480; break;
                case zLNSFDChart.ChartEnums.Parts.StadBolt: strName = Res.スタッドジベル_ID4903; break;
                case zLNSFDChart.ChartEnums.Parts.PreBoltBuild: strName = Res.仮ボルト_建方用_ID5693; break;
                case zLNSFDChart.ChartEnums.Parts.PreBoltTransport: strName = Res.仮ボルト_運搬用_ID5694; break;
                case zLNSFDChart.ChartEnums.Parts.BrBolt: strName = Res.ブレースボルト_ID5695; break;
                case zLNSFDChart.ChartEnums.Parts.Band: strName = Res.バンド_ID2048; break;
                case zLNSFDChart.ChartEnums.Parts.HS: strName = Res.ハイステージ_ID354; break;
                case zLNSFDChart.ChartEnums.Parts.DeckPL: strName = Res.デッキプレート_ID360; break;
                case zLNSFDChart.ChartEnums.Parts.Kanzashi: strName = Res.カンザシ_ID250; break;
                case zLNSFDChart.ChartEnums.Parts.Sleeve: strName = Res.スリーブ管_ID6403; break;
                case zLNSFDChart.ChartEnums.Parts.Sleeve_PL: strName = Res.スリーブ補強板_ID4687; break;
                case zLNSFDChart.ChartEnums.Parts.MoyaPiece: strName = Res.母屋ﾋﾟｰｽ_ID5697; break;
                case zLNSFDChart.ChartEnums.Parts.MoyaRotKeep: strName = Res.母屋棟部角度固定PL_ID5698; break;
                case zLNSFDChart.ChartEnums.Parts.PFiller: strName = Res.母屋ﾌｨﾗｰ_ID5699; break;
                case zLNSFDChart.ChartEnums.Parts.PFilVent: strName = Res.母屋腹側ﾌｨﾗｰ_ID5700; break;
                case zLNSFDChart.ChartEnums.Parts.BH_FLG2: strName = Res.ＢＨ展開材FLG_ID5701; break;
                case zLNSFDChart.ChartEnums.Parts.BH_WEB2: strName = Res.ＢＨ展開材WEB_ID5702; break;
                case zLNSFDChart.ChartEnums.Parts.BraceSheet: strName = Res.ﾌﾞﾚｰｽｼｰﾄ_ID5703; break;
                case zLNSFDChart.ChartEnums.Parts.BrReadyMadet: strName = Res.既製品ﾌﾞﾚｰｽｼｰﾄ_ID5704; break;
                case zLNSFDChart.ChartEnums.Parts.BraceKame: strName = Res.亀の甲_ID1788; break;
                case zLNSFDChart.ChartEnums.Parts.BraceCombi: strName = Res.ブレース一体ガセット_ID5705; break;
                case zLNSFDChart.ChartEnums.Parts.BraceFiller: strName = Res.ブレースフィラー_ID5706; break;
                case zLNSFDChart.ChartEnums.Parts.BraceHago: strName = Res.羽子板_ID2088; break;
                case zLNSFDChart.ChartEnums.Parts.BraceHasami: strName = Res.挟み板_ID2497; break;
                case zLNSFDChart.ChartEnums.Parts.BraceCap: strName = Res.キャップ_ID4900; break;
                case zLNSFDChart.ChartEnums.Parts.BraceTB: strName = Res.ターンバックル_ID2553; break;
                case zLNSFDChart.ChartEnums.Parts.BraceT: strName = Res.T型鋼_ID5707; break;
                case zLNSFDChart.ChartEnums.Parts.BraceWasher: strName = Res.ワッシャー_ID2455; break;
                case zLNSFDChart.ChartEnums.Parts.BraceSheet_H: strName = Res.剛ブレースシート_ID5708; break;
                case zLNSFDChart.ChartEnums.Parts.SplB: strName = Res.ブレーススプライス_ID5709; break;
                case zLNSFDChart.ChartEnums.Parts.BraceBHFLG: strName = Res.ブレース展開材FLG_ID5710; break;
                case zLNSFDChart.ChartEnums.Parts.BraceBHWEB: strName = Res.ﾌﾞﾚｰｽ展開材WEB_ID5711; break;
                case zLNSFDChart.ChartEnums.Parts.BraceRib: strName = Res.リブ_ID1379; break;
                case zLNSFDChart.ChartEnums.Parts.BraceRibBrc: strName = Res.リブ_ID1379; break;
                case zLNSFDChart.ChartEnums.Parts.BraceRibTri: strName = Res.リブ_ID1379; break;
                case zLNSFDChart.ChartEnums.Parts.BraceRibSheet: strName = Res.リブ_ID1379; break;
                case zLNSFDChart.ChartEnums.Parts.BraceRibCol: strName = Res.リブ_ID1379; break;
                case zLNSFDChart.ChartEnums.Parts.BraceRibPos: strName = Res.リブ_ID1379; break;
                case zLNSFDChart.ChartEnums.Parts.BraceRibBkt: strName = Res.リブ_ID1379; break;
                case zLNSFDChart.ChartEnums.Parts.BraceRibCnt: strName = Res.リブ_ID1379; break;
                case zLNSFDChart.ChartEnums.Parts.BraceRibLB: strName = Res.リブ_ID1379; break;
                case zLNSFDChart.ChartEnums.Parts.BraceRibSB: strName = Res.リブ_ID1379; break;
                case zLNSFDChart.ChartEnums.Parts.BraceRibBrc2: strName = Res.リブ_ID1379; break;
                case zLNSFDChart.ChartEnums.Parts.StiffenerCol: strName = Res.スチフナー_ID1414; break;
                case zLNSFDChart.ChartEnums.Parts.StiffenerPos: strName = Res.スチフナー_ID1414; break;
                case zLNSFDChart.ChartEnums.Parts.StiffenerBkt: strName = Res.スチフナー_ID1414; break;
                case zLNSFDChart.ChartEnums.Parts.StiffenerCnt: strName = Res.スチフナー_ID1414; break;
                case zLNSFDChart.ChartEnums.Parts.StiffenerLB: strName = Res.スチフナー_ID1414; break;
                case zLNSFDChart.ChartEnums.Parts.StiffenerSB: strName = Res.スチフナー_ID1414; break;
                case zLNSFDChart.ChartEnums.Parts.CPConGpl: strName = Res.間柱接続ガセット_ID4678; break;
                case zLNSFDChart.ChartEnums.Parts.CPConGplBkt: strName = Res.間柱接続ガセット_ID4678; break;
                case zLNSFDChart.ChartEnums.Parts.CPConGplCnt: strName = Res.間柱接続ガセット_ID4678; break;
                case zLNSFDChart.ChartEnums.Parts.CPConGplLB: strName = Res.間柱接続ガセット_ID4678; break;
                case zLNSFDChart.ChartEnums.Parts.CPConGplSB: strName = Res.間柱接続ガセット_ID4678; break;
                case zLNSFDChart.ChartEnums.Parts.BtoB: strName = Res.背合わせフィラー_ID5712; break;
                case zLNSFDChart.ChartEnums.Parts.BracketRib: strName = Res.ブラケット補強リブ_ID5713; break;
                case zLNSFDChart.ChartEnums.Parts.BPlate: strName = Res.裏当て金_ID4902; break;
                case zLNSFDChart.ChartEnums.Parts.DBCPicSup: strName = Res.支持ピース_ID352; break;
                case zLNSFDChart.ChartEnums.Parts.DBCPicCon: strName = Res.接続ピース_ID351; break;
                case zLNSFDChart.ChartEnums.Parts.DBCPicEdg: strName = Res.コーナーピース_ID353; break;
                case zLNSFDChart.ChartEnums.Parts.DBCSecPicSup: strName = Res.断面支持ピース_ID5714; break;
                case zLNSFDChart.ChartEnums.Parts.DBCSecPicCon: strName = Res.断面接続ピース_ID5715; break;
                case zLNSFDChart.ChartEnums.Parts.DBCLipFil: strName = Res.腹側フィラー_ID2508; break;
                case zLNSFDChart.ChartEnums.Parts.DBCTriRib: strName = Res.三角リブ_ID1590; break;
                case zLNSFDChart.ChartEnums.Parts.DBCFiller: strName = Res.フィラー_ID2551; break;
                case zLNSFDChart.ChartEnums.Parts.DBCReinforce: strName = Res.補強部材_ID4255; break;
                case zLNSFDChart.ChartEnums.Parts.DBCBlindPL: strName = Res.盲プレート_ID5716; break;
                case zLNSFDChart.ChartEnums.Parts.DBCAngle: strName = Res.アングル_ID3933; break;
                case zLNSFDChart.ChartEnums.Parts.DBCBase: strName = Res.ベース_ID27; break;
                // DBCCT is a fixed literal instead of a Res lookup, so its text stays the same
                // whatever the Res resources hold.
                case zLNSFDChart.ChartEnums.Parts.DBCCT: strName = "CT"; break;
                case zLNSFDChart.ChartEnums.Parts.DBCBoltSet: strName = Res.ボルトセット_ID5717; break;
                case zLNSFDChart.ChartEnums.Parts.HiRing: strName = Res.ハイリング_ID2574; break;
                case zLNSFDChart.ChartEnums.Parts.RaiseBzNormal: strName = Res.かさ上げ材_ID207; break;
                case zLNSFDChart.ChartEnums.Parts.RaiseBzNormalPL: strName = Res.かさ上げ継板_ID4901; break;
                case zLNSFDChart.ChartEnums.Parts.RaiseBzTight: strName = Res.折版受け_ID2866; break;
                case zLNSFDChart.ChartEnums.Parts.RaiseBzDeck: strName = Res.デッキ受け_ID2867; break;
                case zLNSFDChart.ChartEnums.Parts.HangPiece: strName = Res.吊ピース_ID2640; break;
                case zLNSFDChart.ChartEnums.Parts.BuildPiece: strName = Res.建入直しピース_ID2641; break;
                case zLNSFDChart.ChartEnums.Parts.NetHook: strName = Res.ネットフック_ID367; break;
                case zLNSFDChart.ChartEnums.Parts.LifelinePiece: strName = Res.親綱ピース_ID2642; break;
                case zLNSFDChart.ChartEnums.Parts.Special: strName = Res.特殊部品_ID5451; break;
                case zLNSFDChart.ChartEnums.Parts.BoltSet: strName = Res.ボルトセット_ID5717; break;
                // FactBolt is also a literal rather than a Res entry, unlike most of the other
                // parts in this switch.
                case zLNSFDChart.ChartEnums.Parts.FactBolt: strName = "工場ボルト"; break;
            }
            // The result is the Res text for the matched value, or "" when no case matched.
            return strName;
        }

        /// <summary>
        /// ボルト属性からボルト部品IDを取出し
        /// </summary>
        /// <param name="venmAttribute">ボルト属性</param>
        public static int GetPartsID_Bolt(SteelFrame.zSFComBolt.ComBoltEnums.Attribute venmAttribute)
        {
            int intRet = 0;

            switch (venmAttribute)
            {
                case zSFComBolt.ComBoltEnums.Attribute.GenbaBoltW://現場ボルトW
                    break;
                case zSFComBolt.ComBoltEnums.Attribute.FactBolt: //工場ボルト
                    break;
            }

            return intRet;
        }

        /// <summary>
        /// ピース取り分けパターンの名称を取出し
        /// </summary>
        /// <param name="venmPattern">ピース取り分けパターン種別</param>
        public static string GetPtPatternName(zLNSFDLiner.Enums.PatInfo_Pattern? venmPattern)
        {
            // A null pattern skips the switch, and a pattern other than Kata, Sun or Zu falls
            // through it. Both give "".
            string strRet = "";
            if (venmPattern != null)
            {
                // Each of the three listed patterns maps to its own one-word Res label.
                switch (venmPattern)
                {
                    case zLNSFDLiner.Enums.PatInfo_Pattern.Kata:
                        strRet = Res.型_ID5723;
                        break;
                    case zLNSFDLiner.Enums.PatInfo_Pattern.Sun:
                        strRet = Res.寸_ID5724;
                        break;
                    case zLNSFDLiner.Enums.PatInfo_Pattern.Zu:
                        strRet = Res.図_ID2213;
                        break;
                }
            }
            return strRet;
        }

        /// <summary>
        /// ピース取り分けカット工法種別の名称を取出し
        /// </summary>
        /// <param name="venmCutOff">ピース取り分けカット工法種別</param>
        public static string GetPtCuttOff(zLNSFDLiner.Enums.PatInfo_CutOff? venmCutOff)
        {
            // A null argument gives "", as does any cut-off kind other than the two listed.
            string strRet = "";
            if (venmCutOff != null)
            {
                // Cut-off kinds become one-letter codes: Gas gives G and Shirring gives S.
                switch (venmCutOff)
                {
                    case zLNSFDLiner.Enums.PatInfo_CutOff.Gas:
                        strRet = "G";
                        break;
                    case zLNSFDLiner.Enums.PatInfo_CutOff.Shirring:
                        strRet = "S";
                        break;
                }
            }
            return strRet;
        }

        /// <summary>
        /// ピース取り分け溶接加工種別の略記号を取出し
        /// </summary>
        /// <param name="venmWeld">ピース取り分け溶接加工種別</param>
        public static string GetPtWeld(zLNSFDLiner.Enums.PatInfo_Weld? venmWeld)
        {
            // Only Kaisaki produces a code (K). Null, None and any unlisted weld kind all come
            // back as "".
            string strRet = "";
            if (venmWeld != null)
            {
                switch (venmWeld)
                {
                    // None is matched explicitly, but it gives the same "" as the default, so the
                    // empty result does not show whether a weld kind was given at all.
                    case zLNSFDLiner.Enums.PatInfo_Weld.None:
                        strRet = "";
                        break;
                    case zLNSFDLiner.Enums.PatInfo_Weld.Kaisaki:
                        strRet = "K";
                        break;
                }
            }
            return strRet;
        }

        /// <summary>
        /// ピース取り分けブラケットPLカット工法の略記号を取出し
        /// </summary>
        /// <param name="venmPtPLCut">ピース取り分けブラケットPLカット工法</param>
        public static string GetPtPLCut(zLNSFDLiner.Enums.PatInfo_PLCut? venmPtPLCut)
        {
            // A null plate-cut kind or one without a case returns "", the same as None.
            string strRet = "";
            if (venmPtPLCut != null)
            {
                switch (venmPtPLCut)
                {
                    case zLNSFDLiner.Enums.PatInfo_PLCut.None:
                        strRet = "";
                        break;
                    case zLNSFDLiner.Enums.PatInfo_PLCut.Scallop:
                        strRet = "S";
                        break;
                    // SnipCut and SnipNaname both produce C, so the letter does not say which snip
                    // kind was chosen.
                    case zLNSFDLiner.Enums.PatInfo_PLCut.SnipCut:
                        strRet = "C";
                        break;
                    case zLNSFDLiner.Enums.PatInfo_PLCut.SnipNaname:
                        strRet = "C";
                        break;
                    // CornerR gives R. Together with S for Scallop, there are three distinct
                    // letters for the five listed kinds.
                    case zLNSFDLiner.Enums.PatInfo_PLCut.CornerR:
                        strRet = "R";
                        break;
                }
            }
            return strRet;
        }

        /// <summary>
        /// 部材タイプ種別から名称を取出し
        /// </summary>
        /// <param name="venmPartsType">部材タイプ種別</param>
        public static string GetPartsName(zLNSFDChart.ChartEnums.Parts_Type? venmPartsType)
        {
            // This overload takes a nullable Parts_Type, not Parts, so the compiler picks the
            // overload by argument type. A null literal can only bind here, because the Parts
            // overload takes a non-nullable enum. Null and any unlisted type return "".
            string strRet = "";
            if (venmPartsType != null)
            {
                switch (venmPartsType)
                {
                    // The Parts_Type labels use their own Res entries. For example, the DBC types
                    // below use different resource keys than the same-named Parts values in the
                    // other overload, so the same name can show different text depending on which
                    // enum is passed.
                    case zLNSFDChart.ChartEnums.Parts_Type.CT:
                        strRet = Res.Tガセット_ID5234;
                        break;
                    case zLNSFDChart.ChartEnums.Parts_Type.SplitT:
                        strRet = Res.スプリットT_ID2400;
                        break;
                    case zLNSFDChart.ChartEnums.Parts_Type.Base:
                        strRet = Res.ベース_ID27;
                        break;
                    case zLNSFDChart.ChartEnums.Parts_Type.Hago:
                        strRet = Res.羽子板_ID2088;
                        break;
                    case zLNSFDChart.ChartEnums.Parts_Type.Hasami:
                        strRet = Res.挟み板_ID2497;
                        break;
                    case zLNSFDChart.ChartEnums.Parts_Type.TB:
                        strRet = Res.ターンバックル_ID2553;
                        break;
                    case zLNSFDChart.ChartEnums.Parts_Type.Cap:
                        strRet = Res.キャップ_ID4900;
                        break;
                    case zLNSFDChart.ChartEnums.Parts_Type.PurlinPiece:
                        strRet = Res.母屋ピース_ID8904;
                        break;
                    case zLNSFDChart.ChartEnums.Parts_Type.DBCPicSup:
                        strRet = Res.胴縁支持ピース_ID15491;
                        break;
                    case zLNSFDChart.ChartEnums.Parts_Type.DBCPicCon:
                        strRet = Res.胴縁接続ピース_ID15492;
                        break;
                    // This case omits the zLNSFDChart prefix. Inside the class both forms name the
                    // same nested ChartEnums type.
                    case ChartEnums.Parts_Type.DBCPicEdg:
                        strRet = Res.胴縁コーナーピース_ID15493;
                        break;
                    case zLNSFDChart.ChartEnums.Parts_Type.DBCSecPicSup:
                        strRet = Res.胴縁断面支持ピース_ID15494;
                        break;
                    case zLNSFDChart.ChartEnums.Parts_Type.DBCSecPicCon:
                        strRet = Res.胴縁断面接続ピース_ID15495;
                        break;
                    case zLNSFDChart.ChartEnums.Parts_Type.DBCLipFil:
                        strRet = Res.胴縁腹側フィラー_ID15496;
                        break;
                    case zLNSFDChart.ChartEnums.Parts_Type.DBCTriRib:
                        strRet = Res.胴縁三角リブ_ID15497;
                        break;
                    case zLNSFDChart.ChartEnums.Parts_Type.DBCFiller:
                        strRet = Res.胴縁フィラー_ID15498;
                        break;
                    case zLNSFDChart.ChartEnums.Parts_Type.DBCReinforce:
                        strRet = Res.胴縁補強部材_ID15499;
                        break;
                    case zLNSFDChart.ChartEnums.Parts_Type.DBCBlindPL:
                        strRet = Res.胴縁塞ぎプレート_ID15500;
                        break;
                    case zLNSFDChart.ChartEnums.Parts_Type.DBCAngle:
                        strRet = Res.胴縁アングル_ID15501;
                        break;
                    case zLNSFDChart.ChartEnums.Parts_Type.DBCBase:
                        strRet = Res.胴縁ベース_ID15502;
                        break;
                    case zLNSFDChart.ChartEnums.Parts_Type.DBCCT:
                        strRet = Res.胴縁CT_ID15503;
                        break;
                    // BPlate uses the same Res entry as Parts.BPlate in the other GetPartsName
                    // overload, so both enums give the same text for this part.
                    case zLNSFDChart.ChartEnums.Parts_Type.BPlate:
                        strRet = Res.裏当て金_ID4902;
                        break;
                }
            }
            return strRet;
        }

        /// <summary>
        /// 断面種別から名称を取出し
        /// </summary>
        /// <param name="venmSecType">断面種別</param>
        public static string GetSecName(zLNSFDChart.ChartEnums.Sec_Type? venmSecType)
        {
            // A null section type or one without a case gives "".
            string strRet = "";
            if (venmSecType != null)
            {
                switch (venmSecType)
                {
                    case zLNSFDChart.ChartEnums.Sec_Type.SleevePipe: strRet = Res.スリーブ管_ID6403; break;
                    case zLNSFDChart.ChartEnums.Sec_Type.HiRing: strRet = Res.ハイリング_ID2574; break;
                    case zLNSFDChart.ChartEnums.Sec_Type.Freedonut: strRet = Res.フリードーナツ_ID2575; break;
                    case zLNSFDChart.ChartEnums.Sec_Type.OSRing: strRet = Res.OSリング_ID2576; break;
                    // EGRing is a fixed literal, unlike the other section names here, which come
                    // from Res entries.
                    case zLNSFDChart.ChartEnums.Sec_Type.EGRing: strRet = "EGリング"; break;
                    case zLNSFDChart.ChartEnums.Sec_Type.RaiseBz: strRet = Res.かさ上げ材_ID207; break;
                    // BzTight uses a different Res key than Parts.RaiseBzTight in GetPartsName,
                    // although both cases concern the same kind of part.
                    case zLNSFDChart.ChartEnums.Sec_Type.BzTight: strRet = Res.折板受け_ID5725; break;
                    case zLNSFDChart.ChartEnums.Sec_Type.Deck: strRet = Res.デッキ受け_ID2867; break;
                    case zLNSFDChart.ChartEnums.Sec_Type.RaiseBzPL: strRet = Res.かさ上げ継板_ID4901; break;
                }
            }
            return strRet;
        }

        /// <summary>
        /// ＪＩＳブレース重量計算
        /// </summary>
        /// <param name="vdblLength">長さ</param>
        /// <param name="vobjMaterial">対象とする断面材料</param>
        public static double GetJISBraceMass(double vdblLength, BarModel.BarTypes.Material vobjMaterial)
        {
            // The length goes in as the second argument, between WH and UnitMass, and the other
            // values all come from the material, so the argument order must match JISBraceMass's
            // parameter order. The result is returned as JISBraceMass gives it, with no rounding
            // or range check here.
            return BarModel.Calc.JISBraceMass(vobjMaterial.WH, vdblLength, vobjMaterial.UnitMass, vobjMaterial.R1, vobjMaterial.R2, vobjMaterial.R3);
        }

        /// <summary>
        /// 販売形態の一覧を連結文字列として取得
        /// </summary>
        /// <param name="vcolProductShape">販売形態をまとめた配列</param>
        /// <param name="vstrProductShapeLen">寸法</param>
        public static string GetProductShape(List<zLNSFDChart.ChartEnums.ProductShape> vcolProductShape,
                                             string vstrProductShapeLen)
        {
            // An empty list gives just vstrProductShapeLen. A null list throws
            // NullReferenceException at Count, since nothing checks it first.
            string strRet = "";
            for (int i = 0; i < vcolProductShape.Count; i++)
            {
                // Both branches give the same text, because assigning to an empty string equals
                // appending to it. Labels are joined with no separator. Example: [LShape, IShape]
                // with "3000" gives "L", then the IShape label, then "3000".
                if (strRet == "")
                {
                    // If the first shape has no case and returns "", strRet stays empty and the
                    // next label is assigned here instead of appended. The joined result does not
                    // change.
                    strRet = GetProductShape(vcolProductShape[i]);
                }
                else
                {
                    strRet += GetProductShape(vcolProductShape[i]);
                }
            }
            // The dimension is appended even when the list is empty. In C# a null string joined
            // with += adds nothing, so a null length leaves only the shape labels.
            strRet += vstrProductShapeLen;

            return strRet;
        }

        /// <summary>
        /// 販売形態
        /// </summary>
        /// <param name="venmProductShape">販売形態列挙体</param>
        public static string GetProductShape(ChartEnums.ProductShape venmProductShape)
        {
            // A shape value without a case returns "". The list overload above calls this method
            // once for each element.
            string strRet = "";
            switch (venmProductShape)
            {
                case ChartEnums.ProductShape.IShape:  //I 形
                    strRet = Res.一文_ID15504;
                    break;
                case ChartEnums.ProductShape.LShape:  //L 形
                    // LShape is the only shape written as a literal letter. Every other shape
                    // comes from a Res entry.
                    strRet = "L";
                    break;
                case ChartEnums.ProductShape.SShape: //3形
                    strRet = Res.三_ID15505;
                    break;
                case ChartEnums.ProductShape.JShape: //十形
                    strRet = Res.十_ID15506;
                    break;
                case ChartEnums.ProductShape.DShape: //段形
                    strRet = Res.段_ID15507;
                    break;
                case ChartEnums.ProductShape.HShape: //飛行形
                    strRet = Res.飛行_ID15508;
                    break;
                case ChartEnums.ProductShape.BShape: //ﾌﾞﾚｽ形
                    strRet = Res.ブレス_ID15487;
                    break;
                case ChartEnums.ProductShape.HBShape: //H ブレス形
                    strRet = Res.Hブレス_ID15509;
                    break;
            }
            return strRet;
        }
        #endregion
    }
}
