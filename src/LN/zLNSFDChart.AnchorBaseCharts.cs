/*
 * Converts one anchor base, found by its position index, into chart rows: one row per attached
 * material, one row per real plate, and the extra rows returned for each plate. It first resolves
 * context shared by every row: the product, the parent chart ID, the wall and roof face data, the
 * wall and roof panels, the key plan, the build status, and a sort type chosen from the master
 * base kind. It then copies that context onto each row. Alongside the rows it fills a joint
 * lookup, a map from bolt-connection keys to chart IDs, and a map from plate connection keys to
 * plate rows, all returned through out parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SteelFrame;
using static LN.zLNSFDLiner.Types;
using static SteelFrame.BarModel;
using ChartData = LN.zLNSFDChart.ChartTypes.ChartData;

namespace LN
{
    /// <summary>
    /// 原紙を作成する機能
    /// </summary>
    public partial class zLNSFDChart : IDisposable
    {
        /// <summary>
        /// アンカーベースのデータを原紙テーブルに変換
        /// </summary>
        /// <param name="anchorBaseIndex">アンカーベースのインデックス</param>
        /// <param name="source"></param>
        /// <param name="productIndexById"></param>
        /// <param name="chartsById"></param>
        /// <param name="approximateEstimate">概算計算フラグ　true：概算</param>
        /// <param name="Charts"></param>
        /// <param name="jointLookup"></param>
        /// <param name="boltKeyToChartId"></param>
        /// <param name="plateCharts"></param>
        /// <param name="anchorBaseId"></param>
        private void BuildAnchorBaseCharts(int anchorBaseIndex, ChartLookups.ChartSource source, Dictionary<int, int> productIndexById, Dictionary<int, List<ChartData>> chartsById, bool approximateEstimate,
                        out List<ChartData> Charts, out ChartLookups.ChartLookup jointLookup, out Dictionary<ChartLookups.BoltConKey, int> boltKeyToChartId, out Dictionary<ChartLookups.ConnectionKey, ChartData> plateCharts, out int anchorBaseId)
        {
            // Every out value is assigned before the lookup, so when the anchor base is not found
            // the caller gets empty collections and anchorBaseId stays 0.
            Charts = new List<ChartData>();
            jointLookup = new ChartLookups.ChartLookup();
            boltKeyToChartId = new Dictionary<ChartLookups.BoltConKey, int>();
            plateCharts = new Dictionary<ChartLookups.ConnectionKey, ChartData>();
            anchorBaseId = 0;

            AnchorBase sd;
            // anchorBaseIndex is looked up as an index, not an ID; from here on sd.ID is what
            // every key, TTK key and DataInfo uses.
            bool ret = basisInfo.zLNSFDLiner.Get_AnchorBase(zLNSFDLiner.Enums.IDKind.Index, anchorBaseIndex, out sd);
            if (!ret) return;

            //bzmstを取得
            SteelMaster.Models.Base jm;
            // The success result of this call is not checked; jm is only read later, for BaseKind
            // when choosing the sort type.
            basisInfo.BzMst.GetData_Base(sd.MstID, out jm);

            //コン材を取得
            Material kk;
            // kk is the material the anchor base is attached to; its face, input type and ID drive
            // the face, panel and parent lookups below.
            basisInfo.zLNSFDLiner.Get_Material(zLNSFDLiner.Enums.IDKind.ID, sd.ConSub.ID, out kk);

            //接合ボルトを取得
            List<int> BoltConList;
            basisInfo.zLNSFDLiner.Get_BoltConnect_ConData(new DataInfo(zLNSFDLiner.Enums.DataType.AnchorBase, sd.ID), out BoltConList);


            zLNSFDLiner.Enums.BuildStatus sy = GetBuildStatus(sd);
            // The material's sub ID must be present in productIndexById; there is no fallback and a missing
            // key throws.
            int prodID = productIndexById[sd.ConSub.ID];
            ChartTypes.Product prod1 = source.Product[prodID];
            DataInfo dt = new DataInfo(zLNSFDLiner.Enums.DataType.AnchorBase, sd.ID);

            // chartsById must hold an entry for the material ID or the indexer throws; the parent ID
            // comes from the print chart entry found for it.
            int para = FindPrintChartEntry(chartsById[kk.ID]).ID;

            //鉄骨面の原紙情報を取得する
            ChartTypes.Basis mem1;
            if (kk.InpFace == zLNSFDLiner.Enums.InpFace.WallFace)
            {
                // Only a wall-face material picks its own FaceDBC entry by InpFaceID; any other
                // face uses entry 0. The roof-face block below works the same way against
                // FacePurlin.
                mem1 = source.FaceDBC[kk.InpFaceID];
            }
            else
            {
                mem1 = source.FaceDBC[0];
            }

            //屋根面の原紙情報を取得する
            ChartTypes.Basis mem2;
            if (kk.InpFace == zLNSFDLiner.Enums.InpFace.RoofFace)
            {
                mem2 = source.FacePurlin[kk.InpFaceID];
            }
            else
            {
                mem2 = source.FacePurlin[0];
            }

            //GLパネルを取得する
            ChartTypes.Basis box = source.Panel[0];
            // The wall panel defaults to entry 0 and is replaced only for wall materials. For
            // those, InpData is cast to MaterialInpWallMaterial, and the cast throws if it holds
            // another type.
            if (kk.InpType == zLNSFDLiner.Enums.InpType.WallMaterial)
            {
                MaterialInpWallMaterial para1 = (MaterialInpWallMaterial)kk.InpData;
                box = source.Panel[para1.WallPanelID];
            }

            //屋根パネルを取得する
            ChartTypes.Basis box2 = source.RoofPanel[0];
            if (kk.InpType == zLNSFDLiner.Enums.InpType.RoofPurlin)
            {
                MaterialInpRoofPurlin para2 = (MaterialInpRoofPurlin)kk.InpData;
                box2 = source.RoofPanel[para2.RoofPanelID];
            }

            //キープランを取得する
            int[] key = new int[2];
            // The material yields two key IDs, one for each end. The end of the material the
            // anchor base sits on selects which one is used, so keyp1 and keyp2 always hold the
            // same key plan.
            basisInfo.zLNSFDLiner.Get_MaterialKeyID(sd.ConSub.ID, out key[0], out key[1]);
            ChartTypes.KeyPlan keyp1, keyp2;
            if (sd.ConSub.Edge == zLNSFDLiner.Enums.MaterialEdge.Start)
            {
                keyp1 = source.Keyplan[key[0]];
                keyp2 = source.Keyplan[key[0]];
            }
            else
            {
                keyp1 = source.Keyplan[key[1]];
                keyp2 = source.Keyplan[key[1]];
            }

            ChartEnums.SortType sort;
            // These base kinds are charted as plates; every other kind is charted as a base, and
            // only then is anchorBaseId set to this anchor base's ID.
            if (jm.BaseKind == SteelMaster.Enums.Base.Kind.ACBase ||
                jm.BaseKind == SteelMaster.Enums.Base.Kind.SBase ||
                jm.BaseKind == SteelMaster.Enums.Base.Kind.Special ||
                jm.BaseKind == SteelMaster.Enums.Base.Kind.SRCBase ||
                jm.BaseKind == SteelMaster.Enums.Base.Kind.MitevikBase ||
                jm.BaseKind == SteelMaster.Enums.Base.Kind.MitevikBase_Tio)
            {
                sort = ChartEnums.SortType.Plate2;
            }
            else
            {
                sort = ChartEnums.SortType.Base;
            }


            // The joint lookup carries the same shared context as the rows, with the same parent
            // ID stored in both parent fields.
            jointLookup.ID = sd.ID;
            jointLookup.Joint_Product = prod1;
            jointLookup.Joint_ParentID = para;
            jointLookup.Joint_ParentID2 = para;
            jointLookup.Joint_FaceDBC = mem1;
            jointLookup.Joint_FacePurlin = mem2;
            jointLookup.Joint_Panel = box;
            jointLookup.Joint_Keyplan = keyp1;
            if (sort == ChartEnums.SortType.Base)
            {
                anchorBaseId = sd.ID;
            }

            //設置筋チャートを作成する
            for (int k = 0; k < sd.Material.Count; k++)
            {
                // One row per entry in sd.Material. k is used as the TTK part index and, cast to
                // byte, in the bolt key; past 255 the cast wraps and can repeat an earlier key.
                ChartData ss1 = new ChartData();

                //検索用情報
                ss1.Product = prod1;
                ss1.DataInfo = dt;
                // The ID is taken before Add, so material rows are numbered 1, 2, 3 in order. For
                // example, with three materials the IDs are 1, 2 and 3.
                ss1.ID = Charts.Count + 1;

                //親情報
                ss1.ParentID = para;

                //原紙情報
                ss1.Face_DBC = mem1;
                ss1.Face_Purlin = mem2;
                ss1.Panel = box;
                ss1.PanelPurlin = box2;
                ss1.KeyPlan1 = keyp1;
                ss1.KeyPlan2 = keyp2;

                ss1.SortType = sort;

                //穴あけフラグを取得する
                CheckBoltHoles(zLNSFDLiner.Enums.DataType.AnchorBase, sd.ID, k, out ss1.HoleFlg, out ss1.InsideDiameterFlg);

                //チャートデータを取得する
                FillChartData(source, sd.Material[k], ref ss1);

                //TTK_IDを設定する
                ss1.TTK_Key = new zLNTTK_IDManager.KeyModel.Key(zLNSFDLiner.Enums.DataType.AnchorBase, sd.ID, 0, zLNTTK_IDManager.IdEnums.PartsKind.Material, k);

                ss1.BuildStatus = sy;
                // The error check can only turn printing off: a row FillChartData marked as not
                // printable stays that way whatever sd.Err holds.
                if (ss1.PrintFlg)
                {
                    ss1.PrintFlg = zLNSFDLiner.Check_NoProblemErr(sd.Err);
                }

                Charts.Add(ss1);

                //検索用番号
                ChartLookups.BoltConKey num = new ChartLookups.BoltConKey(zLNSFDLiner.Enums.DataType.AnchorBase, sd.ID, zLNSFDLiner.Enums.BoltConKind.Material, (byte)k);
                // Dictionary.Add throws if the same key was added earlier.
                boltKeyToChartId.Add(num, ss1.ID);
            }

            //板(孤立物を含む)チャートを作成する
            for (int i = 0; i < sd.Plate.Count; i++)
            {
                Plate plate = sd.Plate[i];
                // Plates whose flag is not Real get no row, but i still advances, so PlateNo and
                // the keys keep the plate's position in sd.Plate.
                if (plate.Flag == zLNSFDLiner.Enums.MaterialFlag.Real)
                {
                    ChartData ss = new ChartData();
                    ss.Product = prod1;
                    ss.DataInfo = dt;
                    ss.PlateNo = i;
                    // Plate rows get negative IDs from the running count. For example, after three
                    // material rows the first plate gets -4.
                    ss.ID = -1 * (Charts.Count + 1);

                    ss.ParentID = para;

                    ss.Face_DBC = mem1;
                    ss.Face_Purlin = mem2;
                    ss.Panel = box;
                    ss.PanelPurlin = box2;
                    ss.KeyPlan1 = keyp1;
                    ss.KeyPlan2 = keyp2;

                    ss.SortType = sort;

                    CheckPlateHoles(zLNSFDLiner.Enums.DataType.AnchorBase, sd.ID, i, out ss.HoleFlg, out ss.InsideDiameterFlg);

                    //部材の板を変換する
                    List<ChartData> ps, ps2;
                    // This overload also returns the plate's isolated items in ps and a second
                    // list in ps2; both are numbered and appended after this plate's row.
                    FillChartData(source, plate, zLNSFDLiner.Enums.DataType.AnchorBase, sd.ID, -1, i, null, approximateEstimate, ref ss, out ps, out ps2);

                    ss.TTK_Key = new zLNTTK_IDManager.KeyModel.Key(zLNSFDLiner.Enums.DataType.AnchorBase, sd.ID, 0, zLNTTK_IDManager.IdEnums.PartsKind.Plate, i);

                    ss.BuildStatus = sy;
                    if (ss.PrintFlg)
                    {
                        // The same one-way print downgrade as for material rows.
                        ss.PrintFlg = zLNSFDLiner.Check_NoProblemErr(sd.Err);
                    }

                    Charts.Add(ss);

                    ChartLookups.BoltConKey num = new ChartLookups.BoltConKey(zLNSFDLiner.Enums.DataType.AnchorBase, sd.ID, zLNSFDLiner.Enums.BoltConKind.Plate, (byte)i);
                    // The Plate bolt kind keeps these keys apart from material keys with the same
                    // number; i is truncated to a byte as k is.
                    boltKeyToChartId.Add(num, ss.ID);

                    //鉄筋との関係
                    ChartLookups.ConnectionKey xx = new ChartLookups.ConnectionKey();
                    xx.ConData.Type = zLNSFDLiner.Enums.DataType.AnchorBase;
                    xx.ConData.ID = sd.ID;
                    xx.PlateNo = i;

                    //数量取得が必要なもの
                    plateCharts.Add(xx, ss);


                    //孤立物
                    for (int v = 0; v < ps.Count; v++)
                    {
                        ChartData sss = ps[v];
                        // Isolated items get positive IDs that continue the count after the plate
                        // row. For example, a plate at -4 followed by two items gives 5 and 6.
                        // Only the ID is set here; other fields stay as FillChartData left them.
                        sss.ID = Charts.Count + 1;

                        Charts.Add(sss);
                    }

                    for (int v = 0; v < ps2.Count; v++)
                    {
                        ChartData sss = ps2[v];
                        // ps2 rows are numbered after all ps rows of the same plate, continuing
                        // the shared count.
                        sss.ID = Charts.Count + 1;

                        Charts.Add(sss);
                    }

                }
            }
        }
    }
}
