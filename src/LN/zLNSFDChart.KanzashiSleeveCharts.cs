/*
 * Builds SFD chart rows (ChartTypes.ChartData) for three kinds of secondary items: kanzashi,
 * sleeves and sleeve plate combinations. Each builder looks up its item by index and returns an
 * empty list when the lookup fails. It then resolves the product and parent chart from the two
 * dictionaries keyed by component ID, and picks face, panel and key plan data from the component's
 * material. Finally it emits one row per material part or per uncut plate, each carrying weld
 * data, a TTK key and a build status. All lookups go through basisInfo, and a row's print flag
 * survives only when the item's errors pass Check_NoProblemErr.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LN
{
    public partial class zLNSFDChart : IDisposable 
    {
        /// <summary>
        /// かんざしの情報を取得ループ
        /// </summary>
        /// <param name="index">かんざしのインデックス</param>
        /// <param name="source">SFDChart作成に必要なデータ</param>
        /// <param name="dicProductIndex">コンポーネントID❤工程インデックス</param>
        /// <param name="dicChartsById">SFDChart作成用データ</param>
        /// <param name="dataList">かんざしのSFDChart用データ</param>
        private void BuildKanzashiChart(int index, ChartLookups.ChartSource source, Dictionary<int, int> dicProductIndex, Dictionary<int, List<ChartTypes.ChartData>> dicChartsById, out List<ChartTypes.ChartData> dataList)
        {
            //返却値
            dataList = new List<ChartTypes.ChartData>();

            //かんざしの取得
            zLNSFDLiner.Types.SecKanzashi wK;
            // The kanzashi is fetched by position, not by ID. A false result means no such item.
            bool wCK = basisInfo.zLNSFDLiner.Get_SecKanzashi(zLNSFDLiner.Enums.IDKind.Index, index, out wK);
            if (!wCK)
            {
                // dataList is already assigned an empty list, so a failed lookup yields zero rows
                // rather than null.
                return;
            }

            //標準のサイズを取得
            MasterDataStore.Records.Kanzashi wMst;
            // The return value is not checked. The master record supplies the PartOne and PartTwo
            // weld lengths used for every part below.
            basisInfo.BzMst2.GetData(wK.MstID, out wMst);

            //作図状態の判定
            zLNSFDLiner.Enums.BuildStatus wBS = GetBuildStatus(wK);

            #region 生産SFD作図要求のデータ（どの生産SFDチャートか区別する）
            // Product and parent ID are resolved once and shared by every row of this kanzashi.
            ChartTypes.Product wProduct = new ChartTypes.Product();
            int wProcIndex = 0;
            {
                // The Dictionary indexer throws KeyNotFoundException if the component ID has no
                // product index. The component must already be registered in both dictionaries
                // before this runs.
                int wCtIndex = dicProductIndex[wK.ConID];
                wProduct = source.Product[wCtIndex];
                // The ID of the chart entry FindPrintChartEntry selects from the component's rows
                // becomes each row's ParentID. This hangs the kanzashi rows under that component
                // chart.
                wProcIndex = FindPrintChartEntry(dicChartsById[wK.ConID]).ID;
            }
            #endregion

            #region データ情報
            // One DataInfo (type SecKanzashi plus the kanzashi ID) is shared by all rows so they
            // trace back to the same item.
            zLNSFDLiner.Types.DataInfo wDataInfo = new zLNSFDLiner.Types.DataInfo(zLNSFDLiner.Enums.DataType.SecKanzashi, wK.ID);   
            #endregion

            #region 面・下地・キープラン
            // Each Basis below falls back to entry 0 of its source list when the material is not
            // input on the matching face or panel type.
            ChartTypes.Basis wFace_DBC = new ChartTypes.Basis();//面
            ChartTypes.Basis wFace_Purlin = new ChartTypes.Basis();//面
            ChartTypes.Basis wPanel = new ChartTypes.Basis();//下地
            ChartTypes.Basis wPanelPurlin = new ChartTypes.Basis();//下地

            ChartTypes.KeyPlan wKeyPlan = new ChartTypes.KeyPlan();//キープラン1
            ChartTypes.KeyPlan wKeyPlan2 = new ChartTypes.KeyPlan();//キープラン2

            zLNSFDLiner.Types.Material wMat;
            // The component's material decides which faces, panels and key plans apply. Its Kind
            // also sets the weld member kind further down.
            basisInfo.zLNSFDLiner.Get_Material(zLNSFDLiner.Enums.IDKind.ID, wK.ConID, out wMat);
            {
                //面
                if (wMat.InpFace == zLNSFDLiner.Enums.InpFace.WallFace)
                {
                    // InpFaceID indexes FaceDBC only for wall faces and FacePurlin only for roof
                    // faces. For example, a wall face with InpFaceID 3 gives FaceDBC[3] and
                    // FacePurlin[0].
                    wFace_DBC = source.FaceDBC[wMat.InpFaceID];
                }
                else
                {
                    wFace_DBC = source.FaceDBC[0];
                }

                if (wMat.InpFace == zLNSFDLiner.Enums.InpFace.RoofFace)
                {
                    wFace_Purlin = source.FacePurlin[wMat.InpFaceID];
                }
                else
                {
                    wFace_Purlin = source.FacePurlin[0];
                }

                //下地
                wPanel = source.Panel[0];
                if (wMat.InpType == zLNSFDLiner.Enums.InpType.WallMaterial)
                {
                    // InpData is cast to the type that matches InpType. The panel ID it carries
                    // indexes source.Panel.
                    zLNSFDLiner.Types.MaterialInpWallMaterial wInp = (zLNSFDLiner.Types.MaterialInpWallMaterial)wMat.InpData;
                    wPanel = source.Panel[wInp.WallPanelID];
                }

                //下地
                wPanelPurlin = source.RoofPanel[0];
                if (wMat.InpType == zLNSFDLiner.Enums.InpType.RoofPurlin)
                {
                    // For roof purlin input, InpData carries the roof panel ID that indexes
                    // source.RoofPanel.
                    zLNSFDLiner.Types.MaterialInpRoofPurlin wInp = (zLNSFDLiner.Types.MaterialInpRoofPurlin)wMat.InpData;
                    wPanelPurlin = source.RoofPanel[wInp.RoofPanelID];
                }

                //キープラン
                int[] wKPidx = new int[2];
                // Both key plan indices come from the component and index source.Keyplan directly,
                // so each must lie within that list.
                basisInfo.zLNSFDLiner.Get_MaterialKeyID(wK.ConID, out wKPidx[0], out wKPidx[1]);

                wKeyPlan = source.Keyplan[wKPidx[0]];
                wKeyPlan2 = source.Keyplan[wKPidx[1]];
            }
            #endregion

            //部材の種類（溶接に関係）
            SteelFrame.WeldCommon.WeldEnums.WeldBui wBui = default(SteelFrame.WeldCommon.WeldEnums.WeldBui);
            // The weld member kind comes from the component material's kind. The same value feeds
            // WeldMethod and WeldInfo for every part.
            wBui = zLNSFDLiner.Conv_MaterialKindToWeldBui(wMat.Kind);

            // One row is produced per kanzashi material part. An empty Material list gives an
            // empty result.
            for (int cnt = 0; cnt < wK.Material.Count; cnt++)
            {
                //初期値の設定
                ChartTypes.ChartData wChart = new ChartTypes.ChartData();
                wChart.Product = wProduct;
                wChart.DataInfo = wDataInfo;
                // Part rows keep ID 0. Only the plate builders below use -1 and number their
                // secondary rows.
                wChart.ID = 0;
                wChart.ParentID = wProcIndex;
                wChart.Face_DBC = wFace_DBC;
                wChart.Face_Purlin = wFace_Purlin;
                wChart.Panel = wPanel;
                wChart.PanelPurlin = wPanelPurlin;
                wChart.KeyPlan1 = wKeyPlan;
                wChart.KeyPlan2 = wKeyPlan2;
                wChart.SortType = ChartEnums.SortType.Plate2;
                wChart.HoleFlg = false;
                wChart.InsideDiameterFlg = false;

                // The part is wrapped in a MaterialParts2. The kanzashi's Component is copied in
                // when present, so FillChartData sees it alongside the part.
                zLNSFDLiner.Types.MaterialParts2 wMat2 = new zLNSFDLiner.Types.MaterialParts2(wK.Material[cnt]);
                if (wK.Component != null)
                {
                    wMat2.Component = new zLNSFDLiner.Types.Component(wK.Component);
                }
                // FillChartData fills BzMatInfo, and the shape tests and weld lookups below read
                // it. It must therefore run before them.
                FillChartData(source, wMat2, ref wChart);

                //溶接情報
                ChartTypes.WeldData wWeldData = new ChartTypes.WeldData();

                //板厚・標準幅
                double wThick = 0;
                int wStdW = 0;
                // Bars use the WH size as weld thickness, pipes, flat bars and plates use WT;
                // any other shape leaves thickness and standard width at zero.
                if (wChart.BzMatInfo.Shape == SteelFrame.BarModel.BarEnums.Shape.RoundBar ||
                    wChart.BzMatInfo.Shape == SteelFrame.BarModel.BarEnums.Shape.DeformedBar)
                {
                    wThick = wChart.BzMatInfo.WH;
                    wStdW = wChart.BzMatInfo.StdW;
                }
                else if (wChart.BzMatInfo.Shape == SteelFrame.BarModel.BarEnums.Shape.RoundPipe ||
                         wChart.BzMatInfo.Shape == SteelFrame.BarModel.BarEnums.Shape.SquarePipe)
                {
                    wThick = wChart.BzMatInfo.WT;
                    wStdW = wChart.BzMatInfo.StdW;
                }
                else if (wChart.BzMatInfo.Shape == SteelFrame.BarModel.BarEnums.Shape.FlatBar ||
                         wChart.BzMatInfo.Shape == SteelFrame.BarModel.BarEnums.Shape.Plate)
                {
                    wThick = wChart.BzMatInfo.WT;
                    wStdW = wChart.BzMatInfo.StdW;
                }

                // The weld index and base length are chosen by the part's position in the list.
                SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex wWeldBuiIndex = default(SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex);
                double wWeldLen = 0;

                // The last part (and a single part, since it is also the last) uses PartOne's weld
                // length doubled. Round or deformed bars use the Cyouketu_End joint there; other
                // shapes use RTubeKousa1. Every earlier part uses RTubeSetsugou with PartTwo's
                // length unchanged. For example, PartOne.WeldLen 50 gives 100 on the last part.
                if (cnt == wK.Material.Count - 1)
                {
                    if (wChart.BzMatInfo.Shape == SteelFrame.BarModel.BarEnums.Shape.RoundBar ||
                        wChart.BzMatInfo.Shape == SteelFrame.BarModel.BarEnums.Shape.DeformedBar)
                    {
                        wWeldBuiIndex = SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.Cyouketu_End;
                    }
                    else
                    {
                        wWeldBuiIndex = SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.RTubeKousa1;
                    }
                    wWeldLen = wMst.PartOne.WeldLen * 2;
                }
                else
                {
                    wWeldBuiIndex = SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.RTubeSetsugou;
                    wWeldLen = wMst.PartTwo.WeldLen;
                }

                // The weld method is looked up with a fixed second argument of 0. Its FKind
                // decides the extra length below, and its Place is copied into the weld data.
                SteelFrame.WeldCommon.WeldModel.WeldMethod wWelcMethod = SteelFrame.WeldCommon.Get.WeldMethod(wWeldBuiIndex, 0, wBui);

                wWeldData.WeldBuiIndex = wWeldBuiIndex;
                wWeldData.WeldItem = SteelFrame.WeldCommon.Get.WeldInfo(wWeldBuiIndex, 0, wThick, wBui, false, wStdW);
                wWeldData.KindName = SteelFrame.WeldCommon.Get.ChartWeldName(wWeldData.WeldItem);

                wWeldData.Thick = wThick;
                wWeldData.Len = wWeldLen;

                // Only parts after the first, with a double-sided flare weld, get a longer weld.
                // The length is doubled, and for a Normal FKind twice the thickness plus WeldR is
                // added. For example, Len 40 and thickness 9 give 80 + 18 + WeldR(9, Normal).
                if (cnt != 0 &&
                    wWeldData.WeldItem.JointCode == SteelFrame.WeldCommon.WeldEnums.JointKind.Flare &&
                    wWeldData.WeldItem.FaceFlg == SteelFrame.WeldCommon.WeldEnums.Face.Double)
                {
                    wWeldData.Len *= 2;
                    if (wWelcMethod.FKind == SteelFrame.WeldCommon.WeldEnums.FKind.Normal)
                    {
                        wWeldData.Len += wThick * 2;
                        wWeldData.Len += SteelFrame.WeldCommon.Get.WeldR(wThick, wWelcMethod.FKind);
                    }
                }

                // All derived quantities (weld length, tip, UT, weld metal mass, gouging) are
                // computed from the final Len with a count of 1. WeldMtl must follow WeldLen
                // because it consumes it.
                wWeldData.WeldLen = SteelFrame.WeldCommon.Get.WeldLen(wWeldData.Len, wWeldData.WeldItem.Rate, 1);
                wWeldData.TipLen = SteelFrame.WeldCommon.Get.TipLen(wWeldData.WeldItem.TipCode, wWeldData.Len, 1);
                wWeldData.UT = SteelFrame.WeldCommon.Get.UT(wChart.BzMatInfo.Shape, wWeldData.Len, 1, wWeldData.WeldItem.UTAuto);
                wWeldData.WeldMtl = SteelFrame.WeldCommon.Get.WeldMtlMass(wWeldData.WeldItem.HandAuto, wWeldData.WeldLen);
                wWeldData.GouLen = SteelFrame.WeldCommon.Get.GouLen(wWeldData.WeldItem.JointCode, wWeldData.WeldItem.BackPlate, wWeldData.Len, 1);
                wWeldData.MKind = ChartEnums.MKind.Mat;
                wWeldData.TabCt = 0;
                wWeldData.Place = wWelcMethod.Place;

                // A zero or negative length adds no weld entry, for example when the master weld
                // length is 0. The row itself is still emitted.
                if (wWeldData.Len > 0)
                {
                    wChart.WeldData.Add(wWeldData);
                }

                // The TTK key identifies the row by kanzashi ID and part position cnt as a Parts
                // entry. Reordering Material would therefore change the keys.
                wChart.TTK_Key = new zLNTTK_IDManager.KeyModel.Key(zLNSFDLiner.Enums.DataType.SecKanzashi, wK.ID, 0, zLNTTK_IDManager.IdEnums.PartsKind.Parts, cnt);

                //作図状態の判定
                wChart.BuildStatus = wBS;

                // The print flag set by FillChartData can only be cleared here, never raised. A
                // row stays printable only if the kanzashi's errors pass the check.
                if (wChart.PrintFlg)
                {
                    wChart.PrintFlg = zLNSFDLiner.Check_NoProblemErr(wK.Err);
                }

                //データを記録
                dataList.Add(wChart);
            }
        }

        /// <summary>
        /// スリーブの情報を取得ループ
        /// </summary>
        /// <param name="index">スリーブのインデックス</param>
        /// <param name="source">SFDChart作成に必要なデータ</param>
        /// <param name="dicProductIndex">コンポーネントID❤工程インデックス</param>
        /// <param name="dicChartsById">SFDChart作成用データ</param>
        /// <param name="ApproximateEstimateFlg">概算計算フラグ　true：概算</param>
        /// <param name="dataList">スリーブのSFDChart用データ</param>
        private void BuildSleeveChart(int index, ChartLookups.ChartSource source, Dictionary<int, int> dicProductIndex, Dictionary<int, List<ChartTypes.ChartData>> dicChartsById, bool ApproximateEstimateFlg, out List<ChartTypes.ChartData> dataList)
        {
            //返却値
            dataList = new List<ChartTypes.ChartData>();

            //スリーブ取得
            zLNSFDLiner.Types.SecSleeve wSleeve;
            // This follows the same index lookup as the kanzashi builder. A false result leaves
            // the empty list.
            bool wCK = basisInfo.zLNSFDLiner.Get_SecSleeve(zLNSFDLiner.Enums.IDKind.Index, index, out wSleeve);
            if (!wCK)
            {
                return;
            }

            //標準のサイズを取得
            MasterDataStore.Records.Sleeve wMst;
            // The master sleeve record supplies the row name and the shape used for the UT
            // calculation. The return value is not checked.
            basisInfo.BzMst2.GetData(wSleeve.MstID, out wMst);

            // Weld thickness and standard width are taken once from the component's first material
            // part. Parts must therefore have an entry at index 0.
            double wT = 0;
            int wStdW = 0;
            {
                zLNSFDLiner.Types.Material wMat;
                // The component material is fetched here and again for the face and panel block.
                // Both fetches use the same ConID.
                basisInfo.zLNSFDLiner.Get_Material(zLNSFDLiner.Enums.IDKind.ID, wSleeve.ConID, out wMat);
                SteelFrame.BarModel.BarTypes.Material wBzBan;
                basisInfo.zLNSFDLiner.Get_BzMaterial(wMat.Parts[0].BzMatID, out wBzBan);

                wT = wBzBan.WT;
                wStdW = wBzBan.StdW;
            }

            //作図状態の判定
            zLNSFDLiner.Enums.BuildStatus wBS = GetBuildStatus(wSleeve);

            #region 生産SFD作図要求のデータ（どの生産SFDチャートか区別する）
            // As with kanzashi, this throws KeyNotFoundException if ConID is missing from either
            // dictionary.
            ChartTypes.Product wProduct = new ChartTypes.Product();
            int wProcIndex = 0;
            {
                int wCtIndex = dicProductIndex[wSleeve.ConID];
                wProduct = source.Product[wCtIndex];
                wProcIndex = FindPrintChartEntry(dicChartsById[wSleeve.ConID]).ID;
            }
            #endregion

            #region データ情報
            zLNSFDLiner.Types.DataInfo wDataInfo = new zLNSFDLiner.Types.DataInfo(zLNSFDLiner.Enums.DataType.SecSleeve, wSleeve.ID);
            #endregion

            #region 面・下地
            // The face and panel choice matches the kanzashi builder. Sleeves fetch no key plans,
            // so every row gets empty KeyPlan objects instead.
            ChartTypes.Basis wFace_DBC = new ChartTypes.Basis();//面
            ChartTypes.Basis wFace_Purlin = new ChartTypes.Basis();//面
            ChartTypes.Basis wPanel = new ChartTypes.Basis();//下地
            ChartTypes.Basis wPanelPurlin = new ChartTypes.Basis();//下地
            {
                zLNSFDLiner.Types.Material wMat;
                basisInfo.zLNSFDLiner.Get_Material(zLNSFDLiner.Enums.IDKind.ID, wSleeve.ConID, out wMat);

                //面
                if (wMat.InpFace == zLNSFDLiner.Enums.InpFace.WallFace)
                {
                    wFace_DBC = source.FaceDBC[wMat.InpFaceID];
                }
                else
                {
                    wFace_DBC = source.FaceDBC[0];
                }

                if (wMat.InpFace == zLNSFDLiner.Enums.InpFace.RoofFace)
                {
                    wFace_Purlin = source.FacePurlin[wMat.InpFaceID];
                }
                else
                {
                    wFace_Purlin = source.FacePurlin[0];
                }

                //下地
                wPanel = source.Panel[0];
                if (wMat.InpType == zLNSFDLiner.Enums.InpType.WallMaterial)
                {
                    zLNSFDLiner.Types.MaterialInpWallMaterial wInp = (zLNSFDLiner.Types.MaterialInpWallMaterial)wMat.InpData;
                    wPanel = source.Panel[wInp.WallPanelID];
                }

                //下地
                wPanelPurlin = source.RoofPanel[0];
                if (wMat.InpType == zLNSFDLiner.Enums.InpType.RoofPurlin)
                {
                    zLNSFDLiner.Types.MaterialInpRoofPurlin wInp = (zLNSFDLiner.Types.MaterialInpRoofPurlin)wMat.InpData;
                    wPanelPurlin = source.RoofPanel[wInp.RoofPanelID];
                }
            }
            #endregion

            //中間部材
            for (int cnt = 0; cnt < wSleeve.Material.Count; cnt++)
            {
                //初期値の設定
                ChartTypes.ChartData wChart = new ChartTypes.ChartData();
                // Each sleeve material part yields one row, and every row carries exactly one weld
                // entry.
                wChart.Product = wProduct;
                wChart.DataInfo = wDataInfo;
                wChart.ID = 0;
                wChart.ParentID = wProcIndex;
                wChart.Face_DBC = wFace_DBC;
                wChart.Face_Purlin = wFace_Purlin;
                wChart.Panel = wPanel;
                wChart.PanelPurlin = wPanelPurlin;
                // The key plans and the joint are reset to fresh empty objects per row, so no row
                // shares them.
                wChart.KeyPlan1 = new ChartTypes.KeyPlan();
                wChart.KeyPlan2 = new ChartTypes.KeyPlan();
                wChart.PatJoint = new ChartTypes.Joint();
                wChart.MatName = wMst.Name;
                wChart.SortType = ChartEnums.SortType.Mat;

                #region 溶接情報
                // The weld method and info always use the Yobi_MatPuncher index with the CuFe
                // member kind, whatever the component material is. Only the thickness and standard
                // width vary.
                SteelFrame.WeldCommon.WeldModel.WeldMethod WM = SteelFrame.WeldCommon.Get.WeldMethod(SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.Yobi_MatPuncher, 0, SteelFrame.WeldCommon.WeldEnums.WeldBui.CuFe);

                ChartTypes.WeldData wWELDData = new ChartTypes.WeldData();
                wWELDData.WeldBuiIndex = SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.Yobi_MatPuncher;
                wWELDData.WeldItem = SteelFrame.WeldCommon.Get.WeldInfo(SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.Yobi_MatPuncher, 0, wT, SteelFrame.WeldCommon.WeldEnums.WeldBui.CuFe, false, wStdW);
                wWELDData.KindName = SteelFrame.WeldCommon.Get.ChartWeldName(wWELDData.WeldItem);
                wWELDData.Thick = wT;

                //スリーブの部材から溶接長を求めます
                SteelFrame.BarModel.BarTypes.Material wMaterial;
                basisInfo.zLNSFDLiner.Get_BzMaterial(wSleeve.Material[cnt].BzMatID, out wMaterial);

                // The weld length is Circ called with a radius of half the part's WH. For example,
                // WH 100 passes 50. A double-sided weld then doubles the result.
                wWELDData.Len = Geometry.zDLCAD.Distance.Circ(wMaterial.WH * 0.5);
                if (wWELDData.WeldItem.FaceFlg == SteelFrame.WeldCommon.WeldEnums.Face.Double)
                {
                    wWELDData.Len *= 2;
                }

                wWELDData.WeldLen = SteelFrame.WeldCommon.Get.WeldLen(wWELDData.Len, wWELDData.WeldItem.Rate, 1);
                wWELDData.TipLen = SteelFrame.WeldCommon.Get.TipLen(wWELDData.WeldItem.TipCode, wWELDData.Len, 1);
                // UT takes the master sleeve's shape, not the part's own BzMatInfo. Unlike
                // kanzashi, weld data here is built before FillChartData runs.
                wWELDData.UT = SteelFrame.WeldCommon.Get.UT(wMst.SVmat.BzMat.Shape, wWELDData.Len, 1, wWELDData.WeldItem.UTAuto);
                wWELDData.WeldMtl = SteelFrame.WeldCommon.Get.WeldMtlMass(wWELDData.WeldItem.HandAuto, wWELDData.WeldLen);
                wWELDData.GouLen = SteelFrame.WeldCommon.Get.GouLen(wWELDData.WeldItem.JointCode, wWELDData.WeldItem.BackPlate, wWELDData.Len, 1);
                wWELDData.MKind = ChartEnums.MKind.Mat;
                wWELDData.TabCt = 0;
                wWELDData.Place = WM.Place;

                // The weld entry is added even when Len is 0. The kanzashi builder drops such
                // entries.
                wChart.WeldData.Add(wWELDData);
                #endregion

                wChart.HoleFlg = false;
                wChart.InsideDiameterFlg = false;

                // The original material part is passed as is, with no MaterialParts2 wrapper or
                // Component copy.
                FillChartData(source, wSleeve.Material[cnt], ref wChart);

                wChart.TTK_Key = new zLNTTK_IDManager.KeyModel.Key(zLNSFDLiner.Enums.DataType.SecSleeve, wSleeve.ID, 0, zLNTTK_IDManager.IdEnums.PartsKind.Parts, cnt);

                // Sleeve rows are tagged with InpType SecSleeve after FillChartData, so this value
                // is the one that stays.
                wChart.InpType = zLNSFDLiner.Enums.InpType.SecSleeve;

                //作図状態の判定
                wChart.BuildStatus = wBS;

                if (wChart.PrintFlg)
                {
                    wChart.PrintFlg = zLNSFDLiner.Check_NoProblemErr(wSleeve.Err);
                }

                //データを記録
                dataList.Add(wChart);
            }

            //端板
            for (int cnt = 0; cnt < wSleeve.Plate.Count; cnt++)
            {
                // Plates are handled after all part rows. Only plates with Flag 0 (not cut)
                // produce rows; any other flag is skipped.
                zLNSFDLiner.Types.Plate wPlate = wSleeve.Plate[cnt];

                //切断しない場合は出力
                if (wPlate.Flag == 0)
                {
                    ChartTypes.ChartData wChart = new ChartTypes.ChartData();
                    wChart.Product = wProduct;
                    wChart.DataInfo = wDataInfo;
                    // PlateNo keeps the plate's position, which also feeds CheckPlateHoles and the
                    // TTK key. ID -1 marks the main plate row.
                    wChart.PlateNo = cnt;
                    wChart.ID = -1;
                    wChart.ParentID = wProcIndex;
                    wChart.Face_DBC = wFace_DBC;
                    wChart.Face_Purlin = wFace_Purlin;
                    wChart.Panel = wPanel;
                    wChart.PanelPurlin = wPanelPurlin;
                    wChart.KeyPlan1 = new ChartTypes.KeyPlan();
                    wChart.KeyPlan2 = new ChartTypes.KeyPlan();
                    wChart.SortType = ChartEnums.SortType.Plate2;

                    // CheckPlateHoles writes the hole and inside-diameter flags straight into the
                    // row before FillChartData runs.
                    CheckPlateHoles(zLNSFDLiner.Enums.DataType.SecSleeve, wSleeve.ID, cnt, out wChart.HoleFlg, out wChart.InsideDiameterFlg);
                    List<ChartTypes.ChartData> wSecondaryChart;
                    List<ChartTypes.ChartData> wSecondaryChart_Cut;

                    // The plate overload also returns two extra lists of secondary rows and cut
                    // rows. The fixed -1 and null arguments are passed unchanged for sleeves.
                    FillChartData(source, wPlate, zLNSFDLiner.Enums.DataType.SecSleeve, wSleeve.ID, -1, cnt, null, ApproximateEstimateFlg, ref wChart, out wSecondaryChart, out wSecondaryChart_Cut);

                    wChart.TTK_Key = new zLNTTK_IDManager.KeyModel.Key(zLNSFDLiner.Enums.DataType.SecSleeve, wSleeve.ID, 0, zLNTTK_IDManager.IdEnums.PartsKind.Plate, cnt);

                    wChart.InpType = zLNSFDLiner.Enums.InpType.SecSleeve;

                    //作図状態の判定
                    wChart.BuildStatus = wBS;

                    if (wChart.PrintFlg)
                    {
                        wChart.PrintFlg = zLNSFDLiner.Check_NoProblemErr(wSleeve.Err);
                    }

                    //データを記録
                    dataList.Add(wChart);

                    // Secondary rows follow their plate row. Each one's ID is set to
                    // dataList.Count + 1 just before it is added, so the ID is its list position
                    // plus one. For example, after one part row and one plate row, the first
                    // secondary row gets ID 3 and the next gets 4.
                    for (int cnt2 = 0; cnt2 < wSecondaryChart.Count; cnt2++)
                    {
                        ChartTypes.ChartData wChart2 = wSecondaryChart[cnt2];
                        wChart2.ID = dataList.Count + 1;
                        dataList.Add(wChart2);
                    }

                    // Cut rows continue the same numbering after the secondary rows.
                    for (int cnt2 = 0; cnt2 < wSecondaryChart_Cut.Count; cnt2++)
                    {
                        ChartTypes.ChartData wChart2 = wSecondaryChart_Cut[cnt2];
                        wChart2.ID = dataList.Count + 1;
                        dataList.Add(wChart2);
                    }
                    //SFD作成対象がHiリング、ＦＤ、大口径リングの場合はここで処理を抜ける
                    if (wSleeve.Kind == zLNSFDLiner.Enums.SecSleeveKind.HiRing ||
                        wSleeve.Kind == zLNSFDLiner.Enums.SecSleeveKind.FD ||
                        wSleeve.Kind == zLNSFDLiner.Enums.SecSleeveKind.OSRing)
                    {
                        break;
                    }
                    //SFD作成対象がEGリングの場合は重複作成を避けるためここで処理を抜ける
                    else if(wSleeve.Kind == zLNSFDLiner.Enums.SecSleeveKind.EGRing)
                    {
                        // An EGRing also stops after its first uncut plate. Since nothing follows
                        // the loop, this return has the same effect as the break above.
                        return;
                    }
                }
                //切断する場合は作図しない
            }
        }

        /// <summary>
        /// スリーブPL組み合わせの情報を取得ループ
        /// </summary>
        /// <param name="index">スリーブのインデックス</param>
        /// <param name="source">SFDChart作成に必要なデータ</param>
        /// <param name="dicProductIndex">コンポーネントID❤工程インデックス</param>
        /// <param name="dicChartsById">SFDChart作成用データ</param>
        /// <param name="ApproximateEstimateFlg">概算計算フラグ　true：概算</param>
        /// <param name="dataList">スリーブのSFDChart用データ</param>
        private void BuildSleevePlateComboChart(int index, ChartLookups.ChartSource source, Dictionary<int, int> dicProductIndex, Dictionary<int, List<ChartTypes.ChartData>> dicChartsById, bool ApproximateEstimateFlg, out List<ChartTypes.ChartData> dataList)
        {
            //返却値
            dataList = new List<ChartTypes.ChartData>();

            //スリーブ取得
            zLNSFDLiner.Types.SecSleevePLCombo wSPLCombo;
            // The combination is fetched by position. A false result returns the empty list.
            bool wCK = basisInfo.zLNSFDLiner.Get_SecSleevePLCombo(zLNSFDLiner.Enums.IDKind.Index, index, out wSPLCombo);
            if (!wCK)
            {
                return;
            }

            //作図状態の判定
            zLNSFDLiner.Enums.BuildStatus wBS = GetBuildStatus(wSPLCombo);

            #region 生産SFD作図要求のデータ（どの生産SFDチャートか区別する）
            // The combination has no component of its own. Product, parent ID, faces and panels
            // all come from the sleeve named first in DataInfo, so DataInfo must have at least one
            // entry.
            ChartTypes.Product wProduct = new ChartTypes.Product();
            int wProcIndex = 0;
            {
                int wCtIndex = 0;
                zLNSFDLiner.Types.SecSleeve wSleeve;
                {
                    //先頭のスリーブのコンポーネントから参照する
                    basisInfo.zLNSFDLiner.Get_SecSleeve(zLNSFDLiner.Enums.IDKind.ID, wSPLCombo.DataInfo[0].SecSleeveID, out wSleeve);
                    // The Get_SecSleeve result is not checked before its ConID is used as a
                    // dictionary key. A missing key throws KeyNotFoundException.
                    wCtIndex = dicProductIndex[wSleeve.ConID];
                }

                wProduct = source.Product[wCtIndex];
                wProcIndex = FindPrintChartEntry(dicChartsById[wSleeve.ConID]).ID;
            }
            #endregion

            #region データ情報
            // Rows trace back to the combination ID, not to any single sleeve.
            zLNSFDLiner.Types.DataInfo wDataInfo = new zLNSFDLiner.Types.DataInfo(zLNSFDLiner.Enums.DataType.SecSleevePLCombo, wSPLCombo.ID);
            #endregion

            #region 面・下地
            ChartTypes.Basis wFace_DBC = new ChartTypes.Basis();//面
            ChartTypes.Basis wFace_Purlin = new ChartTypes.Basis();//面
            ChartTypes.Basis wPanel = new ChartTypes.Basis();//下地
            ChartTypes.Basis wPanelPurlin = new ChartTypes.Basis();//下地
            {
                //スリーブ取得
                zLNSFDLiner.Types.SecSleeve wSleeve;
                // The first sleeve is fetched again here to reach its component material. The face
                // and panel choice matches the other builders.
                basisInfo.zLNSFDLiner.Get_SecSleeve(zLNSFDLiner.Enums.IDKind.ID, wSPLCombo.DataInfo[0].SecSleeveID, out wSleeve);
                zLNSFDLiner.Types.Material wMat;
                basisInfo.zLNSFDLiner.Get_Material(zLNSFDLiner.Enums.IDKind.ID, wSleeve.ConID, out wMat);

                //面
                if (wMat.InpFace == zLNSFDLiner.Enums.InpFace.WallFace)
                {
                    wFace_DBC = source.FaceDBC[wMat.InpFaceID];
                }
                else
                {
                    wFace_DBC = source.FaceDBC[0];
                }

                if (wMat.InpFace == zLNSFDLiner.Enums.InpFace.RoofFace)
                {
                    wFace_Purlin = source.FacePurlin[wMat.InpFaceID];
                }
                else
                {
                    wFace_Purlin = source.FacePurlin[0];
                }

                //下地
                wPanel = source.Panel[0];
                if (wMat.InpType == zLNSFDLiner.Enums.InpType.WallMaterial)
                {
                    zLNSFDLiner.Types.MaterialInpWallMaterial wInp = (zLNSFDLiner.Types.MaterialInpWallMaterial)wMat.InpData;
                    wPanel = source.Panel[wInp.WallPanelID];
                }

                //下地
                wPanelPurlin = source.RoofPanel[0];
                if (wMat.InpType == zLNSFDLiner.Enums.InpType.RoofPurlin)
                {
                    zLNSFDLiner.Types.MaterialInpRoofPurlin wInp = (zLNSFDLiner.Types.MaterialInpRoofPurlin)wMat.InpData;
                    wPanelPurlin = source.RoofPanel[wInp.RoofPanelID];
                }
            }

            #endregion

            //「端板」
            for (int cnt = 0; cnt < wSPLCombo.Plate.Count; cnt++)
            {
                // Only the combination's plates produce rows, and only those with Flag 0. There
                // are no material-part rows here.
                zLNSFDLiner.Types.Plate wPlate = wSPLCombo.Plate[cnt];

                //切断しない場合は出力
                if (wPlate.Flag == 0)
                {
                    ChartTypes.ChartData wChart = new ChartTypes.ChartData();
                    wChart.Product = wProduct;
                    wChart.DataInfo = wDataInfo;
                    wChart.PlateNo = cnt;
                    wChart.ID = -1;
                    wChart.ParentID = wProcIndex;
                    wChart.Face_DBC = wFace_DBC;
                    wChart.Face_Purlin = wFace_Purlin;
                    wChart.Panel = wPanel;
                    wChart.PanelPurlin = wPanelPurlin;
                    wChart.KeyPlan1 = new ChartTypes.KeyPlan();
                    wChart.KeyPlan2 = new ChartTypes.KeyPlan();
                    wChart.SortType = ChartEnums.SortType.Plate2;

                    // Hole flags and the TTK key use the combination ID and plate position.
                    CheckPlateHoles(zLNSFDLiner.Enums.DataType.SecSleevePLCombo, wSPLCombo.ID, cnt, out wChart.HoleFlg, out wChart.InsideDiameterFlg);
                    List<ChartTypes.ChartData> wSecondaryChart;
                    List<ChartTypes.ChartData> wSecondaryChart_Cut;

                    FillChartData(source, wPlate, zLNSFDLiner.Enums.DataType.SecSleevePLCombo, wSPLCombo.ID, -1, cnt, null, ApproximateEstimateFlg, ref wChart, out wSecondaryChart, out wSecondaryChart_Cut);

                    wChart.TTK_Key = new zLNTTK_IDManager.KeyModel.Key(zLNSFDLiner.Enums.DataType.SecSleevePLCombo, wSPLCombo.ID, 0, zLNTTK_IDManager.IdEnums.PartsKind.Plate, cnt);

                    // Combination rows are still tagged as InpType SecSleeve.
                    wChart.InpType = zLNSFDLiner.Enums.InpType.SecSleeve;

                    //作図状態の判定
                    wChart.BuildStatus = wBS;

                    if (wChart.PrintFlg)
                    {
                        // A row stays printable only if the combination's own errors pass the
                        // check.
                        wChart.PrintFlg = zLNSFDLiner.Check_NoProblemErr(wSPLCombo.Err);
                    }

                    //データを記録
                    dataList.Add(wChart);

                    // The numbering follows the sleeve builder: each secondary or cut row gets its
                    // list position plus one. Unlike sleeves, every uncut plate is processed
                    // regardless of kind.
                    for (int cnt2 = 0; cnt2 < wSecondaryChart.Count; cnt2++)
                    {
                        ChartTypes.ChartData wChart2 = wSecondaryChart[cnt2];
                        wChart2.ID = dataList.Count + 1;
                        dataList.Add(wChart2);
                    }

                    for (int cnt2 = 0; cnt2 < wSecondaryChart_Cut.Count; cnt2++)
                    {
                        ChartTypes.ChartData wChart2 = wSecondaryChart_Cut[cnt2];
                        wChart2.ID = dataList.Count + 1;
                        dataList.Add(wChart2);
                    }
                }
            }
        }
    }
}
