/*
 * Builds chart part records for two kinds of liner data: a brace member, and the edge parts
 * attached to the end of a main member. Both methods take a material index, look the item up
 * through basisInfo, and pick lookup entries from the ChartSource tables keyed by the item's
 * attributes. Each fills a fresh lstData that the caller receives through the out parameter. Both
 * need dicProductID and dicChartsById to already hold entries for the member involved, because
 * each parent link comes from the printed chart entry in dicChartsById. An item that fails its
 * lookup or its filters yields an empty list rather than an error.
 */
using System;
using System.Collections.Generic;

namespace LN {
    //==============================
    //Liner數據生成的部品數據！
    //==============================
    public partial class zLNSFDChart : IDisposable {

        //------------------------------
        //母材 部品數據
        private void CreateBraceCharts(int index, ChartLookups.ChartSource source, Dictionary<int, int> dicProductID, Dictionary<int, List<ChartTypes.ChartData>> dicChartsById, out List<ChartTypes.ChartData> lstData) {
            // lstData is assigned before any early return, so the caller always gets a list; when
            // the brace is filtered out, that list is empty.
            lstData = new List<ChartTypes.ChartData>();

            zLNSFDLiner.Types.Material w;
            // A failed lookup by index ends the method with no records.
            if (!this.basisInfo.zLNSFDLiner.Get_Material(zLNSFDLiner.Enums.IDKind.Index, index, out w)) return;        //母材本体

            //2012/2/25 接続のみエラー回避
            if (w.MstKind != SteelMaster.Enums.MstKind.Brace) return;

            ///鉄骨情報
            SteelMaster.Models.Brace aLNBzMstBrace;
            // The result of this lookup is not checked; the shape tests below read aLNBzMstBrace
            // directly.
            this.basisInfo.BzMst.GetData_Brace(w.MstID, out aLNBzMstBrace);

            //----
            if (aLNBzMstBrace.BzMatInfo.Material.Shape != SteelFrame.BarModel.BarEnums.Shape.G && aLNBzMstBrace.BzMatInfo.Material.Shape != SteelFrame.BarModel.BarEnums.Shape.BHC) return;
            //----
            if (aLNBzMstBrace.BzMatInfo.Material.Shape == SteelFrame.BarModel.BarEnums.Shape.G) return;

            //原寸，CUT，出力ステータスの算出
            zLNSFDLiner.Enums.BuildStatus aBuildStatus = this.GetBuildStatus(w);

            //識別用部品ID
            var aProductID = dicProductID[w.ID];

            // The indexer lookups below throw if an ID is absent, so every attribute ID on the
            // material must exist in its source table.
            ChartTypes.Product aProduct = source.Product[aProductID];
            // The brace record carries a default DataInfo, while edge records carry the edge's own
            // material ID.
            zLNSFDLiner.Types.DataInfo aWhereData = new zLNSFDLiner.Types.DataInfo();
            // The parent is the printed chart entry for the member, so dicChartsById must
            // already hold an entry for this member's ID.
            int aParentID = this.FindPrintChartEntry(dicChartsById[w.ID]).ID;

            // Each attribute ID selects one shared Basis entry, and those entries are grouped by
            // area, node, build, ship and group.
            ChartTypes.Basis aAreaBasis = source.Area[w.Attribute.AreaID];
            ChartTypes.Basis aNodeBasis = source.Node[w.Attribute.NodeID];
            ChartTypes.Basis aBuildBasis = source.Build[w.Attribute.BuildID];
            ChartTypes.Basis aShipBasis = source.Ship[w.Attribute.ShipID];
            ChartTypes.Basis aGroupBasis = source.Group[w.Attribute.GroupID];

            //パネル割付に使われている面（内装材、配置）
            ChartTypes.Basis aFace_DBC;
            // Entry 0 of FaceDBC is the fallback for materials not placed on a wall face;
            // otherwise InpFaceID picks the face.
            if (w.InpFace == zLNSFDLiner.Enums.InpFace.WallFace) {
                aFace_DBC = source.FaceDBC[w.InpFaceID];
            } else {
                aFace_DBC = source.FaceDBC[0];
            }
            
            ChartTypes.Basis aFace_Purlin;
            // Roof faces resolve the same way, with FacePurlin entry 0 as the fallback.
            if (w.InpFace == zLNSFDLiner.Enums.InpFace.RoofFace) {
                aFace_Purlin = source.FacePurlin[w.InpFaceID];
            } else {
                aFace_Purlin = source.FacePurlin[0];
            }

            // Panel entry 0 is the default; the cast below relies on InpData holding a
            // MaterialInpWallMaterial whenever InpType is WallMaterial.
            ChartTypes.Basis aPanelBasis = source.Panel[0];
            if (w.InpType == zLNSFDLiner.Enums.InpType.WallMaterial) {
                zLNSFDLiner.Types.MaterialInpWallMaterial mat = (zLNSFDLiner.Types.MaterialInpWallMaterial)w.InpData;
                aPanelBasis = source.Panel[mat.WallPanelID];
            }

            // The roof-panel default follows the same pattern, and InpData must hold a
            // MaterialInpRoofPurlin when InpType is RoofPurlin.
            ChartTypes.Basis aPanelPurlinBasis = source.RoofPanel[0];
            if (w.InpType == zLNSFDLiner.Enums.InpType.RoofPurlin) {
                zLNSFDLiner.Types.MaterialInpRoofPurlin mat = (zLNSFDLiner.Types.MaterialInpRoofPurlin)w.InpData;
                aPanelPurlinBasis = source.RoofPanel[mat.RoofPanelID];
            }

            ChartTypes.Floor aFloorBasis = source.Floor[w.Attribute.FloorID];
            // Stanza is an enum, and its integer value is used as the Setu index.
            ChartTypes.Basis aSetuBasis = source.Setu[(int)w.Attribute.Stanza];

            int[] aKeyIndex = new int[2];
            // Get_MaterialKeyID writes straight into both array slots; slot 0 becomes KeyPlan1 and
            // slot 1 becomes KeyPlan2.
            this.basisInfo.zLNSFDLiner.Get_MaterialKeyID(w.ID, out aKeyIndex[0], out aKeyIndex[1]);

            ChartTypes.KeyPlan aKeyPlan1 = source.Keyplan[aKeyIndex[0]];
            ChartTypes.KeyPlan aKeyPlan2 = source.Keyplan[aKeyIndex[1]];
            //------------------------------

            ChartTypes.ChartData t = new ChartTypes.ChartData();
            t.Product = aProduct;
            t.DataInfo = aWhereData;
            // A brace yields exactly one record, with ID 0, marked as a child of the member's
            // printed entry.
            t.ID = 0;
            t.ParentID = aParentID;
            t.ParentFlg = ChartEnums.Parent.Child;
            t.AreaData = aAreaBasis;
            t.Node = aNodeBasis;
            t.Build = aBuildBasis;
            t.Ship = aShipBasis;
            t.Group = aGroupBasis;
            t.Face_DBC = aFace_DBC;
            t.Face_Purlin = aFace_Purlin;
            t.Panel = aPanelBasis;
            t.PanelPurlin = aPanelPurlinBasis;
            t.Floor = aFloorBasis;
            t.Setu = aSetuBasis;
            t.KeyPlan1 = aKeyPlan1;
            t.KeyPlan2 = aKeyPlan2;
            // The material ID and size data come from the master brace's TopBottom material, not
            // from the liner material.
            t.BzMatID = aLNBzMstBrace.TopBottom.MaterialId;
            //----
            this.basisInfo.zLNSFDLiner.Get_BzMaterial(aLNBzMstBrace.TopBottom.MaterialId, out t.BzMatInfo);
            // The size label joins the two dimensions, so a WH of 200 and an FH of 100 give
            // "200x100".
            t.BzMatInfo.Size = t.BzMatInfo.WH + "x" + t.BzMatInfo.FH;
            t.WH = t.BzMatInfo.WH;
            t.FH = t.BzMatInfo.FH;

            //----
            t.Length = 0;
            // The record counts as one piece with no length; mass and area are taken straight from
            // the unit values, and the real values copy them.
            t.Num = 1;
            t.Mass = t.BzMatInfo.UnitMass;
            t.MassReal = t.Mass;
            //----
            t.Area = t.BzMatInfo.UnitArea;
            t.AreaReal = t.Area;
            //----
            t.Paint = source.Paint[w.Attribute.PaintID];
            t.SortType = ChartEnums.SortType.Plate2;
            t.ComponentType = zLNSFDLiner.Enums.ComponentType.BO_Beam1_Cius;
            // The component type is fixed for every brace record, and its display name is looked
            // up from that type's value.
            t.ComponentType_Name = zLNSFDLiner.Get_KeyWord(t.ComponentType.Value);
            t.TTK_Key = null;
            t.BuildStatus = aBuildStatus;

            // This check can only clear PrintFlg, so a record that starts unprintable stays
            // unprintable.
            if (t.PrintFlg == true) t.PrintFlg = zLNSFDLiner.Check_NoProblemErr(w.Err);        //エラーがある場合は出力しない！

            lstData.Add(t);
        }
        /// <summary>
        /// Creates the records for one material edge: first one record per edge material, then one
        /// per real plate, each plate followed by its inner-corner records. Placement data, the
        /// product, the key plans and the joint pattern all come from the main member in w.ConMain,
        /// so these parts are charted under that member.
        /// </summary>
        private void CreateEdgeCharts(int index, ChartLookups.ChartSource source, Dictionary<int, int> dicProductID, Dictionary<int, List<ChartTypes.ChartData>> dicChartsById, bool approximateEstimateFlg, out List<ChartTypes.ChartData> lstData) {
            lstData = new List<ChartTypes.ChartData>();

            zLNSFDLiner.Types.MaterialEdge w;
            // A failed edge lookup returns the empty list.
            if (this.basisInfo.zLNSFDLiner.Get_MaterialEdge(zLNSFDLiner.Enums.IDKind.Index, index, out w) == false) return;

            SteelMaster.Models.Parts aParts;
            this.basisInfo.BzMst.GetData_Parts(w.MstID, out aParts);

            //JIS鉄骨は作図対象から外す
            zLNSFDLiner.Types.Material aMainBracket;
            // The main member is fetched by ID without checking the result. Only Edge_Hago edges
            // ask whether that member is a JIS brace, and a match returns an empty list.
            this.basisInfo.zLNSFDLiner.Get_Material(zLNSFDLiner.Enums.IDKind.ID, w.ConMain.ID, out aMainBracket);
            var aIsJISBrace = false;

            if(w.Kind == zLNSFDLiner.Enums.MaterialEdgeKind.Edge_Hago)aIsJISBrace = this.basisInfo.zLNSFDLiner.Check_JISBrace(aMainBracket);

            if (aIsJISBrace == true) return;

            //------------------------------
            //ボルト接続
            List<int> aConnectBolt;
            // Looks up the bolt connections recorded against this edge's material ID.
            this.basisInfo.zLNSFDLiner.Get_BoltConnect_ConData(new zLNSFDLiner.Types.DataInfo(zLNSFDLiner.Enums.DataType.Material, w.ID), out aConnectBolt);

            //原寸，CUT，出力ステータスの算出
            zLNSFDLiner.Enums.BuildStatus aBuildStatus = this.GetBuildStatus(w);

            //識別用部品ID
            var aProductID = dicProductID[w.ConMain.ID];

            // The product comes from the main member's ID in dicProductID, so edge parts share
            // their member's product.
            ChartTypes.Product aProduct = source.Product[aProductID];
            // Unlike the brace record, DataInfo here points at the edge's own material ID.
            zLNSFDLiner.Types.DataInfo aWhereData = new zLNSFDLiner.Types.DataInfo(zLNSFDLiner.Enums.DataType.Material, w.ID);

            //---------------
            int aParentID = this.FindPrintChartEntry(dicChartsById[aMainBracket.ID]).ID;
            // From here on, face, panel, weld-part and joint choices all read the main member.
            zLNSFDLiner.Types.Material aTargetBracket = aMainBracket;

            //パネル割付に使われている面（内装材、配置）
            ChartTypes.Basis aFace_DBC;
            // These face and panel choices repeat the brace rules, but use the main member's input
            // face and type.
            if (aTargetBracket.InpFace == zLNSFDLiner.Enums.InpFace.WallFace) {
                aFace_DBC = source.FaceDBC[aTargetBracket.InpFaceID];
            } else {
                aFace_DBC = source.FaceDBC[0];
            }

            ChartTypes.Basis aFace_Purlin;
            if (aTargetBracket.InpFace == zLNSFDLiner.Enums.InpFace.RoofFace) {
                aFace_Purlin = source.FacePurlin[aTargetBracket.InpFaceID];
            } else {
                aFace_Purlin = source.FacePurlin[0];
            }

            ChartTypes.Basis aPanelBasis = source.Panel[0];
            if (aTargetBracket.InpType == zLNSFDLiner.Enums.InpType.WallMaterial) {
                zLNSFDLiner.Types.MaterialInpWallMaterial mat = (zLNSFDLiner.Types.MaterialInpWallMaterial)aTargetBracket.InpData;
                aPanelBasis = source.Panel[mat.WallPanelID];
            }

            ChartTypes.Basis aPanelPurlinBasis = source.RoofPanel[0];
            if (aTargetBracket.InpType == zLNSFDLiner.Enums.InpType.RoofPurlin) {
                zLNSFDLiner.Types.MaterialInpRoofPurlin mat = (zLNSFDLiner.Types.MaterialInpRoofPurlin)aTargetBracket.InpData;
                aPanelPurlinBasis = source.RoofPanel[mat.RoofPanelID];
            }


            int[] aKeyIndex = new int[2];
            // Key IDs are read for the main member; slot 0 holds its start end and slot 1 its
            // other end.
            this.basisInfo.zLNSFDLiner.Get_MaterialKeyID(w.ConMain.ID, out aKeyIndex[0], out aKeyIndex[1]);
            ChartTypes.KeyPlan aKeyPlan1;
            ChartTypes.KeyPlan aKeyPlan2;

            // An edge lies at one end only, so both key plans take the same entry: slot 0 for a
            // Start edge, slot 1 otherwise.
            if (w.ConMain.Edge == zLNSFDLiner.Enums.MaterialEdge.Start) {
                aKeyPlan1 = source.Keyplan[aKeyIndex[0]];
                aKeyPlan2 = source.Keyplan[aKeyIndex[0]];
            } else {
                aKeyPlan1 = source.Keyplan[aKeyIndex[1]];
                aKeyPlan2 = source.Keyplan[aKeyIndex[1]];
            }

            //溶接取得用の曲げ区分
            SteelFrame.WeldCommon.WeldEnums.WeldBui aBui = zLNSFDLiner.Conv_MaterialKindToWeldBui(aTargetBracket.Kind);


            //おさえ板の継ぎ手パターン
            zLNSFDLiner.Types.MaterialConnect aCon;
            // The joint pattern comes from the connection at the same end, LF for Start and RG
            // otherwise.
            if (w.ConMain.Edge == zLNSFDLiner.Enums.MaterialEdge.Start) { aCon = aTargetBracket.LF; } else { aCon = aTargetBracket.RG; }
            ChartTypes.Joint aJoint;
            // A joint code missing from source.Joint falls back to a default Joint instead of
            // throwing.
            if (source.Joint.TryGetValue(aCon.Joint, out aJoint) == false) {
                aJoint = new ChartTypes.Joint();
            }


            // Each edge material becomes one record.
            for (int i = 0; i < w.Material.Count; i++) {

                //部品の登録---
                ChartTypes.ChartData t = new ChartTypes.ChartData();

                t.Product = aProduct;
                t.DataInfo = aWhereData;
                //----
                t.ID = lstData.Count + 1;
                t.ParentID = aParentID;
                //----
                t.Face_DBC = aFace_DBC;
                t.Face_Purlin = aFace_Purlin;
                t.Panel = aPanelBasis;
                t.PanelPurlin = aPanelPurlinBasis;
                t.KeyPlan1 = aKeyPlan1;
                t.KeyPlan2 = aKeyPlan2;
                t.PatJoint = aJoint;

                //---
                t.SortType = ChartEnums.SortType.Plate2;
                // Hole flags are checked per material index i within this edge's material ID.
                this.CheckBoltHoles(zLNSFDLiner.Enums.DataType.Material, w.ID, i, out t.HoleFlg, out t.InsideDiameterFlg);
                //母材取得
                this.FillChartData(source, w.Material[i], ref t);

                //溶接データの作成---
                ChartTypes.WeldData aWeldData = new ChartTypes.WeldData();

                // Only blind-in parts get a weld record. Thickness and StdW are read only when the
                // material shape is BH; other shapes weld with 0 for both.
                if (w.Material[i].Kind == zLNSFDLiner.Enums.MaterialKind2.Parts_BlindIn) {
                    double aThick = 0;
                    int aStdW = 0;
                    if (t.BzMatInfo.Shape == SteelFrame.BarModel.BarEnums.Shape.BH){
                        aThick = t.BzMatInfo.WT;
                        aStdW = t.BzMatInfo.StdW;
                    }
                    SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex aWeldBuiIndex = SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.WeldBuiIndex105_BlindIn1Side;
                    // The base weld length comes from the edge part master's blind-in weld length.
                    double aLen = aParts.Info_Blind_In.WeldLength;
                    SteelFrame.WeldCommon.WeldModel.WeldMethod aWeldMethod = SteelFrame.WeldCommon.Get.WeldMethod(aWeldBuiIndex, 0, aBui);

                    aWeldData.WeldBuiIndex = aWeldBuiIndex;
                    aWeldData.WeldItem = SteelFrame.WeldCommon.Get.WeldInfo(aWeldBuiIndex, 0, aThick, aBui, false, aStdW);
                    aWeldData.KindName = SteelFrame.WeldCommon.Get.ChartWeldName(aWeldData.WeldItem);
                    aWeldData.Thick = aThick;
                    aWeldData.Len = aLen;
                    // A one-sided back-overlap joint doubles the length; a Top weld also adds
                    // twice the thickness plus WeldR. For example, a length of 100 and a thickness
                    // of 9 give 200 + 18 + WeldR(9, Top).
                    if (aWeldData.WeldItem.JointCode == SteelFrame.WeldCommon.WeldEnums.JointKind.JointCode05_BackOverlap && aWeldData.WeldItem.FaceFlg == SteelFrame.WeldCommon.WeldEnums.Face.Kata) {
                        aWeldData.Len *= 2;
                        if (aWeldMethod.FKind == SteelFrame.WeldCommon.WeldEnums.FKind.Top) {
                            aWeldData.Len += aThick * 2;
                            aWeldData.Len += SteelFrame.WeldCommon.Get.WeldR(aThick, aWeldMethod.FKind);
                        }
                    }

                    // The derived quantities (weld, tip, UT, weld metal and gouging lengths) are
                    // all computed from the final Len with a count of 1.
                    aWeldData.WeldLen = SteelFrame.WeldCommon.Get.WeldLen(aWeldData.Len, aWeldData.WeldItem.Rate, 1);
                    aWeldData.TipLen = SteelFrame.WeldCommon.Get.TipLen(aWeldData.WeldItem.TipCode, aWeldData.Len, 1);
                    aWeldData.UT = SteelFrame.WeldCommon.Get.UT(t.BzMatInfo.Shape, aWeldData.Len, 1, aWeldData.WeldItem.UTAuto);
                    aWeldData.WeldMtl = SteelFrame.WeldCommon.Get.WeldMtlMass(aWeldData.WeldItem.HandAuto, aWeldData.WeldLen);
                    aWeldData.GouLen = SteelFrame.WeldCommon.Get.GouLen(aWeldData.WeldItem.JointCode, aWeldData.WeldItem.BackPlate, aWeldData.Len, 1);
                    aWeldData.MKind = ChartEnums.MKind.Mat;

                    aWeldData.TabCt = 0;    //開先なし
                    aWeldData.Place = aWeldMethod.Place;
                }

                // A weld record is attached only when Len is positive, so a zero base length adds
                // nothing.
                if (aWeldData.Len > 0) t.WeldData.Add(aWeldData);

                //----
                t.TTK_Key = new zLNTTK_IDManager.KeyModel.Key(zLNSFDLiner.Enums.DataType.Material, w.ID, 0, zLNTTK_IDManager.IdEnums.PartsKind.Edge, i);
                t.BuildStatus = aBuildStatus;

                //-----------------------------------
                if (t.PrintFlg == true) t.PrintFlg = zLNSFDLiner.Check_NoProblemErr(w.Err);        //エラーがある場合は出力しない！
                //-----------------------------------

                lstData.Add(t);
            }


            //-----------------
            //板材
            for (int i = 0; i < w.Plate.Count; i++) {
                // Only plates flagged Real produce records; other plates are skipped, but PlateNo
                // and the key still use the original index i.
                zLNSFDLiner.Types.Plate aPlate = w.Plate[i];
                if (aPlate.Flag == zLNSFDLiner.Enums.MaterialFlag.Real) {

                    //部品の登録---
                    ChartTypes.ChartData t = new ChartTypes.ChartData();

                    t.Product = aProduct;
                    t.DataInfo = aWhereData;
                    t.PlateNo = i;
                    // Plate records take ID -1 and are identified by PlateNo instead; only the
                    // inner-corner records below get running numbers.
                    t.ID = -1;
                    t.ParentID = aParentID;
                    //----
                    t.Face_DBC = aFace_DBC;
                    t.Face_Purlin = aFace_Purlin;
                    t.Panel = aPanelBasis;
                    t.PanelPurlin = aPanelPurlinBasis;
                    t.KeyPlan1 = aKeyPlan1;
                    t.KeyPlan2 = aKeyPlan2;
                    t.PatJoint = aJoint;

                    //---
                    t.SortType = ChartEnums.SortType.Plate2;
                    // Hole flags for plates are checked by plate index within the edge's material
                    // ID.
                    this.CheckPlateHoles(zLNSFDLiner.Enums.DataType.Material, w.ID, i, out t.HoleFlg, out t.InsideDiameterFlg);

                    //小口板は入隅リスト
                    List<ChartTypes.ChartData> lstInnerCornerChart;
                    // FillChartData fills the plate record and returns two lists of inner-corner
                    // records that are appended after the plate.
                    List<ChartTypes.ChartData> lstInnerCornerChart2;
                    //板材の取得
                    this.FillChartData(source,
                                       aPlate,
                                       zLNSFDLiner.Enums.DataType.Material,
                                       w.ID,
                                       -1,
                                       i,
                                       null,
                                       approximateEstimateFlg,
                                       ref t,
                                       out lstInnerCornerChart,
                                       out lstInnerCornerChart2);
                    //溶接データの作成---
                    //小口板は溶接対象なし
                    if (aPlate.Kind == zLNSFDLiner.Enums.PlateKind.MaterialEdgeCap) {
                        //溶接なし
                        t.WeldData.Clear();
                        //リストも消しちゃう
                        lstInnerCornerChart.Clear();
                    }

                    // A blind-in plate gets the same weld calculation as a blind-in material, but
                    // thickness and StdW come from the plate itself, whatever its shape. The weld
                    // is added to any weld data FillChartData already placed on the record.
                    if (aPlate.Kind == zLNSFDLiner.Enums.PlateKind.BlindPL_In) {
                        ChartTypes.WeldData aWeldData = new ChartTypes.WeldData();
                        
                        // These values feed the same length rule as for blind-in materials:
                        // one-sided back-overlap doubles Len, and a Top weld adds twice the
                        // thickness plus WeldR.
                        double aThick = aPlate.Thick;
                        int aStdW = aPlate.Standard;
                        
                        SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex aWeldBuiIndex = SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.WeldBuiIndex105_BlindIn1Side;
                        double aLen = aParts.Info_Blind_In.WeldLength;
                        SteelFrame.WeldCommon.WeldModel.WeldMethod aWeldMethod = SteelFrame.WeldCommon.Get.WeldMethod(aWeldBuiIndex, 0, aBui);

                        aWeldData.WeldBuiIndex = aWeldBuiIndex;
                        aWeldData.WeldItem = SteelFrame.WeldCommon.Get.WeldInfo(aWeldBuiIndex, 0, aThick, aBui, false, aStdW);
                        aWeldData.KindName = SteelFrame.WeldCommon.Get.ChartWeldName(aWeldData.WeldItem);
                        aWeldData.Thick = aThick;
                        aWeldData.Len = aLen;
                        if (aWeldData.WeldItem.JointCode == SteelFrame.WeldCommon.WeldEnums.JointKind.JointCode05_BackOverlap && aWeldData.WeldItem.FaceFlg == SteelFrame.WeldCommon.WeldEnums.Face.Kata) {
                            aWeldData.Len *= 2;
                            if (aWeldMethod.FKind == SteelFrame.WeldCommon.WeldEnums.FKind.Top) {
                                aWeldData.Len += aThick * 2;
                                aWeldData.Len += SteelFrame.WeldCommon.Get.WeldR(aThick, aWeldMethod.FKind);
                            }
                        }

                        aWeldData.WeldLen = SteelFrame.WeldCommon.Get.WeldLen(aWeldData.Len, aWeldData.WeldItem.Rate, 1);
                        aWeldData.TipLen = SteelFrame.WeldCommon.Get.TipLen(aWeldData.WeldItem.TipCode, aWeldData.Len, 1);
                        aWeldData.UT = SteelFrame.WeldCommon.Get.UT(t.BzMatInfo.Shape, aWeldData.Len, 1, aWeldData.WeldItem.UTAuto);
                        aWeldData.WeldMtl = SteelFrame.WeldCommon.Get.WeldMtlMass(aWeldData.WeldItem.HandAuto, aWeldData.WeldLen);
                        aWeldData.GouLen = SteelFrame.WeldCommon.Get.GouLen(aWeldData.WeldItem.JointCode, aWeldData.WeldItem.BackPlate, aWeldData.Len, 1);
                        aWeldData.MKind = ChartEnums.MKind.Mat;

                        aWeldData.TabCt = 0;    //開先なし
                        aWeldData.Place = aWeldMethod.Place;

                        if (aWeldData.Len > 0) t.WeldData.Add(aWeldData);

                    }

                    //----
                    t.TTK_Key = new zLNTTK_IDManager.KeyModel.Key(zLNSFDLiner.Enums.DataType.Material, w.ID, 0, zLNTTK_IDManager.IdEnums.PartsKind.Plate, i);
                    t.BuildStatus = aBuildStatus;

                    //------
                    if (t.PrintFlg == true) t.PrintFlg = zLNSFDLiner.Check_NoProblemErr(w.Err);        //エラーがある場合は出力しない！
                    //------

                    lstData.Add(t);

                    // Inner-corner IDs continue from the whole list size at the moment each one is
                    // added. After two materials and one plate, the count is 3, so the first
                    // corner record gets 4 and the next gets 5.
                    for (int iStickingFlg = 0; iStickingFlg < lstInnerCornerChart.Count; iStickingFlg += 1) {
                        ChartTypes.ChartData aChartData = lstInnerCornerChart[iStickingFlg];
                        
                        //部品ID看板用
                        aChartData.ID = lstData.Count + 1;
                        
                        lstData.Add(aChartData);
                    }
                    // The second list is appended the same way. It is not cleared for edge cap
                    // plates, so any records it holds are kept.
                    for (int iStickingFlg = 0; iStickingFlg < lstInnerCornerChart2.Count; iStickingFlg += 1) {
                        ChartTypes.ChartData aChartData = lstInnerCornerChart2[iStickingFlg];
                        
                        //部品ID看板用
                        aChartData.ID = lstData.Count + 1;
                        
                        lstData.Add(aChartData);
                    }
                }
            }

        }
    }
}
