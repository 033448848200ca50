/*
 * Builds the chart rows for one I-type joint and returns them with lookup data for that joint. It
 * first decides which connected member owns the joint's parts: the ConLF side (slot 0), the ConRG
 * side (slot 1), or a chosen parent (slot 2), which can be replaced by the joint's support. Face,
 * purlin, panel, keyplan and pattern-joint context comes once from the ConLF material and is
 * copied onto every row. It then adds one row per joint material and one per real plate, plus any
 * extra rows the plate filler returns. Bolt-connection keys map to row IDs, and plate connection
 * keys map to the plate rows themselves.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LN
{
    public partial class zLNSFDChart
    {
        /// <summary>
        /// The caller must supply arg_ProductIndexById and arg_ChartsById entries for every
        /// material ID reached here (ConLF, ConRG and any support material or core column); a
        /// missing ID throws KeyNotFoundException from the dictionary indexer.
        /// arg_ApproximateEstimate is only passed on to the plate FillChartData call.
        /// </summary>
        private void BuildJointICharts(int arg_JointIndex, ChartLookups.ChartSource arg_Source, Dictionary<int, int> arg_ProductIndexById, Dictionary<int, List<ChartTypes.ChartData>> arg_ChartsById, bool arg_ApproximateEstimate
            , out List<ChartTypes.ChartData> arg_Charts, out ChartTypes.ChartData arg_Parent, out ChartLookups.ChartLookup arg_lookup, out Dictionary<ChartLookups.BoltConKey, int> arg_BoltKeyToChartId
            , out Dictionary<ChartLookups.ConnectionKey, ChartTypes.ChartData> arg_PlateCharts)
        {
            zLNSFDLiner.Types.JointI ijoint;

            // Every out value is created before the joint lookup, so the early return below still
            // leaves the caller with empty, non-null outputs.
            arg_Charts = new List<ChartTypes.ChartData>();
            arg_Parent = new ChartTypes.ChartData();
            arg_lookup = new ChartLookups.ChartLookup();
            arg_BoltKeyToChartId = new Dictionary<ChartLookups.BoltConKey, int>();
            arg_PlateCharts = new Dictionary<ChartLookups.ConnectionKey, ChartTypes.ChartData>();

            // arg_JointIndex is looked up as an index, not an ID. If it does not resolve, the
            // method returns with every output still empty.
            bool status = basisInfo.zLNSFDLiner.Get_JointI(zLNSFDLiner.Enums.IDKind.Index, arg_JointIndex, out ijoint);
            if (!status)
            {
                return;
            }

            List<int> no;
            basisInfo.zLNSFDLiner.Get_BoltConnect_ConData(new zLNSFDLiner.Types.DataInfo(zLNSFDLiner.Enums.DataType.JointI, ijoint.ID), out no);

            // Worked out once for the joint and stamped onto every material and plate row as
            // BuildStatus.
            zLNSFDLiner.Enums.BuildStatus status1 = GetBuildStatus(ijoint);

            // These three-slot arrays share one layout: 0 is the ConLF member, 1 is the ConRG
            // member, and 2 is the parent used for parts that belong to the joint as a whole.
            ChartTypes.Product[] prod = new ChartTypes.Product[3];
            int[] pNo = new int[3];
            zLNSFDLiner.Types.DataInfo dt;
            ChartTypes.Basis basDBC, basPurlin, pan, panPurlin;
            ChartTypes.KeyPlan key1, key2;
            ChartTypes.Joint patJoint;
            SteelFrame.WeldCommon.WeldEnums.WeldBui[] bui = new SteelFrame.WeldCommon.WeldEnums.WeldBui[3];
            ChartTypes.ChartData[] it = new ChartTypes.ChartData[3];
            zLNSFDLiner.Types.Material upperMat, lowerMat;
            int prodNo;

            basisInfo.zLNSFDLiner.Get_Material(zLNSFDLiner.Enums.IDKind.ID, ijoint.ConLF.ID, out lowerMat);
            // Product index and print-chart entry are resolved through the caller's dictionaries;
            // pNo keeps the chosen chart entry's ID as the parent ID for rows.
            prodNo = arg_ProductIndexById[ijoint.ConLF.ID];
            prod[0] = arg_Source.Product[prodNo];

            it[0] = FindPrintChartEntry(arg_ChartsById[ijoint.ConLF.ID]);
            pNo[0] = it[0].ID;

            // bui holds the weld building class per slot; only pipe-filler welds read it, through
            // buiNo.
            bui[0] = zLNSFDLiner.Conv_MaterialKindToWeldBui(lowerMat.Kind);

            basisInfo.zLNSFDLiner.Get_Material(zLNSFDLiner.Enums.IDKind.ID, ijoint.ConRG.ID, out upperMat);
            prodNo = arg_ProductIndexById[ijoint.ConRG.ID];
            prod[1] = arg_Source.Product[prodNo];

            it[1] = FindPrintChartEntry(arg_ChartsById[ijoint.ConRG.ID]);
            pNo[1] = it[1].ID;

            bui[1] = zLNSFDLiner.Conv_MaterialKindToWeldBui(upperMat.Kind);

            // conMats[0] is the ConLF material and conMats[1] the ConRG material; the parent
            // choice below compares them.
            zLNSFDLiner.Types.Material[] conMats = new zLNSFDLiner.Types.Material[2];
            basisInfo.zLNSFDLiner.Get_Material(zLNSFDLiner.Enums.IDKind.ID, ijoint.ConLF.ID, out conMats[0]);
            basisInfo.zLNSFDLiner.Get_Material(zLNSFDLiner.Enums.IDKind.ID, ijoint.ConRG.ID, out conMats[1]);

            // sel picks which side becomes the parent and defaults to 0 (ConLF). It changes only
            // when both sides share an InpType. For Column or Post it becomes 1 when the
            // BuildFrame joint setting is UP. For Girder, Beam or Brace the codes are decoded
            // first.
            int sel = 0;
            if (conMats[0].InpType == conMats[1].InpType)
            {
                if ((conMats[0].InpType == zLNSFDLiner.Enums.InpType.Column)
                    || (conMats[0].InpType == zLNSFDLiner.Enums.InpType.Post))
                {
                    if (zLNPara.BuildFrame.Joint == zLNPara.Enums.BuildFrame.Joint.UP)
                    {
                        sel = 1;
                    }
                }
                else if ((conMats[0].InpType == zLNSFDLiner.Enums.InpType.Girder)
                    || (conMats[0].InpType == zLNSFDLiner.Enums.InpType.Beam)
                    || (conMats[0].InpType == zLNSFDLiner.Enums.InpType.Brace))
                {
                    zLNSFDLiner.Enums.InpType[] itype = new zLNSFDLiner.Enums.InpType[2];
                    int[] iid = new int[2];
                    byte[] bcon = new byte[2];
                    byte[] bte = new byte[2];
                    for (int c = 0; c < conMats.Length; c++)
                    {
                        zLNSFDLiner.Conv_CodeToInfo(conMats[c].Code, out itype[c], out iid[c], out bcon[c], out bte[c]);
                    }

                    // With the same decoded id, the side whose bcon is 0 wins, checking side 0
                    // first. For example, bcon = {2, 0} gives sel 1, and {0, 0} keeps 0.
                    if (iid[0] == iid[1])
                    {
                        if (bcon[0] == 0)
                        {
                            sel = 0;
                        }
                        else if (bcon[1] == 0)
                        {
                            sel = 1;
                        }
                    }
                    else if ((conMats[0].ThroughCoreID != 0)
                        || (conMats[1].ThroughCoreID != 0))
                    {
                        if (conMats[0].ThroughCoreID == 0)
                        {
                            sel = 0;
                        }
                        else if (conMats[1].ThroughCoreID == 0)
                        {
                            sel = 1;
                        }
                    }
                }
            }

            // Slot 2 defaults to a copy of the selected side, so the parent is ConLF or ConRG
            // unless support info overrides it.
            prod[2] = prod[sel];
            pNo[2] = pNo[sel];
            it[2] = it[sel];

            // Support info replaces slot 2. A Material support uses that material directly. A Core
            // support uses the material given by the core's ColumnDnID.
            if (ijoint.SupInfo != null)
            {
                if (ijoint.SupInfo.Data.Type == zLNSFDLiner.Enums.DataType.Material)
                {
                    zLNSFDLiner.Types.Material supMat;
                    basisInfo.zLNSFDLiner.Get_Material(zLNSFDLiner.Enums.IDKind.ID, ijoint.SupInfo.Data.ID, out supMat);
                    prodNo = arg_ProductIndexById[ijoint.SupInfo.Data.ID];
                    prod[2] = arg_Source.Product[prodNo];
                    it[2] = FindPrintChartEntry(arg_ChartsById[ijoint.SupInfo.Data.ID]);
                    pNo[2] = it[2].ID;
                    bui[2] = zLNSFDLiner.Conv_MaterialKindToWeldBui(supMat.Kind);
                }
                else if (ijoint.SupInfo.Data.Type == zLNSFDLiner.Enums.DataType.Core)
                {
                    zLNSFDLiner.Types.Core conCore;
                    zLNSFDLiner.Types.Material supMat;
                    basisInfo.zLNSFDLiner.Get_Core(zLNSFDLiner.Enums.IDKind.ID, ijoint.SupInfo.Data.ID, out conCore);
                    basisInfo.zLNSFDLiner.Get_Material(zLNSFDLiner.Enums.IDKind.ID, conCore.ColumnDnID, out supMat);
                    prodNo = arg_ProductIndexById[conCore.ColumnDnID];
                    prod[2] = arg_Source.Product[prodNo];
                    it[2] = FindPrintChartEntry(arg_ChartsById[conCore.ColumnDnID]);
                    pNo[2] = it[2].ID;
                    bui[2] = zLNSFDLiner.Conv_MaterialKindToWeldBui(supMat.Kind);
                }
            }

            // The parent returned to the caller is the slot-2 chart entry after any support
            // override.
            arg_Parent = it[2];

            // One DataInfo value identifies the joint and is assigned to every material and plate
            // row.
            dt = new zLNSFDLiner.Types.DataInfo(zLNSFDLiner.Enums.DataType.JointI, ijoint.ID);

            zLNSFDLiner.Types.Material faceMat;
            // All face context comes from the ConLF material. A face-specific entry is used only
            // when the face kind matches (wall for DBC, roof for purlin); otherwise index 0 is
            // used.
            basisInfo.zLNSFDLiner.Get_Material(zLNSFDLiner.Enums.IDKind.ID, ijoint.ConLF.ID, out faceMat);
            if (faceMat.InpFace == zLNSFDLiner.Enums.InpFace.WallFace)
            {
                basDBC = arg_Source.FaceDBC[faceMat.InpFaceID];
            }
            else
            {
                basDBC = arg_Source.FaceDBC[0];
            }

            if (faceMat.InpFace == zLNSFDLiner.Enums.InpFace.RoofFace)
            {
                basPurlin = arg_Source.FacePurlin[faceMat.InpFaceID];
            }
            else
            {
                basPurlin = arg_Source.FacePurlin[0];
            }

            // Panel and roof panel default to index 0. A panel ID is read only when the ConLF
            // material's InpType is WallMaterial or RoofPurlin. The casts throw
            // InvalidCastException if InpData is not the matching input type.
            pan = arg_Source.Panel[0];
            if (faceMat.InpType == zLNSFDLiner.Enums.InpType.WallMaterial)
            {
                zLNSFDLiner.Types.MaterialInpWallMaterial wall = (zLNSFDLiner.Types.MaterialInpWallMaterial)faceMat.InpData;
                pan = arg_Source.Panel[wall.WallPanelID];
            }

            panPurlin = arg_Source.RoofPanel[0];
            if (faceMat.InpType == zLNSFDLiner.Enums.InpType.RoofPurlin)
            {
                zLNSFDLiner.Types.MaterialInpRoofPurlin purlin = (zLNSFDLiner.Types.MaterialInpRoofPurlin)faceMat.InpData;
                panPurlin = arg_Source.RoofPanel[purlin.RoofPanelID];
            }

            int[] keyIds = new int[2];
            // Get_MaterialKeyID returns two key IDs for the ConLF material. The Start edge uses
            // the first and any other edge uses the second, and key1 and key2 always receive the
            // same keyplan.
            basisInfo.zLNSFDLiner.Get_MaterialKeyID(ijoint.ConLF.ID, out keyIds[0], out keyIds[1]);
            if (ijoint.ConLF.Edge == zLNSFDLiner.Enums.MaterialEdge.Start)
            {
                key1 = arg_Source.Keyplan[keyIds[0]];
                key2 = arg_Source.Keyplan[keyIds[0]];
            }
            else
            {
                key1 = arg_Source.Keyplan[keyIds[1]];
                key2 = arg_Source.Keyplan[keyIds[1]];
            }

            zLNSFDLiner.Types.DataInfo jointData = new zLNSFDLiner.Types.DataInfo();
            jointData.Type = zLNSFDLiner.Enums.DataType.JointI;
            jointData.ID = ijoint.ID;
            // If no pattern joint is stored for this joint, a fresh default one is used, so rows
            // always get a non-null PatJoint.
            if (!arg_Source.Joint.TryGetValue(jointData, out patJoint))
            {
                patJoint = new ChartTypes.Joint();
            }

            // The joint lookup takes product and parent from slot 2 and its second parent ID from
            // slot 0.
            arg_lookup.ID = ijoint.ID;
            arg_lookup.Joint_Product = prod[2];
            arg_lookup.Joint_ParentID = pNo[2];
            arg_lookup.Joint_ParentID2 = pNo[0];
            arg_lookup.Joint_FaceDBC = basDBC;
            arg_lookup.Joint_FacePurlin = basPurlin;
            arg_lookup.Joint_Panel = pan;
            arg_lookup.Joint_Keyplan = key1;

            // One chart row per joint material; i is the material's index, used in hole checks,
            // TTK keys and bolt keys.
            for (int i = 0; i < ijoint.Material.Count; i++)
            {
                ChartTypes.ChartData ac = new ChartTypes.ChartData();
                int buiNo = 0;

                switch (ijoint.Material[i].Kind)
                {
                    // A pipe filler belongs to the side whose connect-face list has a Material
                    // entry with DataNo equal to i, checking LF first. If neither list matches,
                    // Product and ParentID stay at their defaults and buiNo stays 0.
                    case zLNSFDLiner.Enums.MaterialKind2.Parts_PipeFiller:
                        bool ms = false;
                        for (int p = 0; p < ijoint.ConFace_PipeFillerLF.Count; p++)
                        {
                            zLNSFDLiner.Types.JointPipeFillerConnectFace figPipeFiller = ijoint.ConFace_PipeFillerLF[p];

                            if (figPipeFiller.DataKind == zLNSFDLiner.Enums.Figure2DSideConKind.Material
                                && figPipeFiller.DataNo == i)
                            {
                                ac.Product = prod[0];
                                ac.ParentID = pNo[0];
                                ac.ParentID2 = ac.ParentID;

                                buiNo = 0;
                                ms = true;
                                break;
                            }
                        }

                        if (!ms)
                        {
                            for (int p = 0; p < ijoint.ConFace_PipeFillerRG.Count; p++)
                            {
                                zLNSFDLiner.Types.JointPipeFillerConnectFace figPipeFiller = ijoint.ConFace_PipeFillerRG[p];

                                if (figPipeFiller.DataKind == zLNSFDLiner.Enums.Figure2DSideConKind.Material
                                    && figPipeFiller.DataNo == i)
                                {
                                    ac.Product = prod[1];
                                    ac.ParentID = pNo[1];
                                    ac.ParentID2 = ac.ParentID;

                                    buiNo = 1;
                                    break;
                                }
                            }
                        }
                        break;
                    // Other materials belong to the slot-2 parent. For PieceConnect joints the
                    // second parent ID points to the ConLF side instead.
                    default:
                        ac.Product = prod[2];
                        ac.ParentID = pNo[2];
                        ac.ParentID2 = ac.ParentID;

                        if (ijoint.Kind == zLNSFDLiner.Enums.JointIKind.PieceConnect)
                        {
                            ac.ParentID2 = pNo[0];
                        }

                        buiNo = 2;
                        break;
                }

                ac.DataInfo = dt;
                // IDs are 1-based and match this row's position in arg_Charts right after it is
                // added. For example, with 3 rows already present, this row gets ID 4.
                ac.ID = arg_Charts.Count + 1;
                ac.Face_DBC = basDBC;
                ac.Face_Purlin = basPurlin;
                ac.Panel = pan;
                ac.PanelPurlin = panPurlin;
                ac.KeyPlan1 = key1;
                ac.KeyPlan2 = key2;
                ac.PatJoint = patJoint;
                ac.SortType = zLNSFDChart.ChartEnums.SortType.Plate2;

                // Sets the row's hole and inside-diameter flags from the joint's bolt data for
                // material index i.
                CheckBoltHoles(zLNSFDLiner.Enums.DataType.JointI, ijoint.ID, i, out ac.HoleFlg, out ac.InsideDiameterFlg);

                // Must run before the weld block, which reads ac.BzMatInfo, and before the
                // PrintFlg check below.
                FillChartData(arg_Source, ijoint.Material[i], ref ac);

                ChartTypes.WeldData weld = new ChartTypes.WeldData();
                if (ijoint.Material[i].Kind == zLNSFDLiner.Enums.MaterialKind2.Parts_PipeFiller)
                {
                    // The weld thickness is the largest value in the material's thickness list, or
                    // 0 if the list is empty. For example, {6, 9, 4.5} gives 9. The base weld
                    // length comes from the master part's pipe-filler data.
                    basisInfo.BzMst.GetData(ijoint.Material[i].MstID, out SteelMaster.Models.Parts pbz);
                    double wmax = 0;
                    int window = 0;
                    List<double> list;
                    zLNSFDLiner.Get_BzMstThickList(ref ac.BzMatInfo, out list);
                    for (int n = 0; n < list.Count; n++)
                    {
                        if (wmax < list[n])
                        {
                            wmax = list[n];
                        }
                    }
                    window = ac.BzMatInfo.StdW;
                    SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex buiIndex = SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.forFillerConeBodyWELD;
                    double len = pbz.Info_PipeFiller.WeldLength;

                    // The weld method and weld info both use the filler cone-body index and the
                    // building class of the side found above (buiNo).
                    var method = SteelFrame.WeldCommon.Get.WeldMethod(buiIndex, 0, bui[buiNo]);
                    weld.WeldBuiIndex = buiIndex;
                    weld.WeldItem = SteelFrame.WeldCommon.Get.WeldInfo(buiIndex, 0, wmax, bui[buiNo], false, window);
                    weld.KindName = SteelFrame.WeldCommon.Get.ChartWeldName(weld.WeldItem);
                    weld.Thick = wmax;
                    weld.Len = len;
                    // A small-cut, double-fill joint welds both sides, so the length doubles. For
                    // fillet-between-plates it also gains twice the thickness plus WeldR. For
                    // example, length 100 and thickness 9 become 200 + 18 + WeldR(9).
                    if (weld.WeldItem.JointCode == SteelFrame.WeldCommon.WeldEnums.JointKind.Con_with_small_cut4mm && weld.WeldItem.FaceFlg == SteelFrame.WeldCommon.WeldEnums.Face.DoubleFill)
                    {
                        weld.Len *= 2;
                        if (method.FKind == SteelFrame.WeldCommon.WeldEnums.FKind.Filletbetweenplates)
                        {
                            weld.Len += wmax * 2;
                            weld.Len += SteelFrame.WeldCommon.Get.WeldR(wmax, method.FKind);
                        }
                    }
                    // Weld length, tip length, UT, weld metal mass and gouging length are all
                    // derived from the final weld.Len. Any change to the length above must stay
                    // before these lines.
                    weld.WeldLen = SteelFrame.WeldCommon.Get.WeldLen(weld.Len, weld.WeldItem.Rate, 1);
                    weld.TipLen = SteelFrame.WeldCommon.Get.TipLen(weld.WeldItem.TipCode, weld.Len, 1);
                    weld.UT = SteelFrame.WeldCommon.Get.UT(ac.BzMatInfo.Shape, weld.Len, 1, weld.WeldItem.UTAuto);
                    weld.WeldMtl = SteelFrame.WeldCommon.Get.WeldMtlMass(weld.WeldItem.HandAuto, weld.WeldLen);
                    weld.GouLen = SteelFrame.WeldCommon.Get.GouLen(weld.WeldItem.JointCode, weld.WeldItem.BackPlate, weld.Len, 1);
                    weld.MKind = zLNSFDChart.ChartEnums.MKind.Mat;
                    weld.TabCt = 0;
                    weld.Place = method.Place;
                }

                // A weld is attached only when its length is positive. A pipe filler with zero
                // computed length, or any row that skipped the weld block, gets no weld entry.
                if (weld.Len > 0)
                {
                    ac.WeldData.Add(weld);
                }

                ac.TTK_Key = new zLNTTK_IDManager.KeyModel.Key(zLNSFDLiner.Enums.DataType.JointI, ijoint.ID, 0, zLNTTK_IDManager.IdEnums.PartsKind.material, i);
                ac.BuildStatus = status1;

                // The error check can only clear a PrintFlg that FillChartData set; it never turns
                // printing on.
                if (ac.PrintFlg)
                {
                    ac.PrintFlg = zLNSFDLiner.Check_NoProblemErr(ijoint.Err);
                }

                arg_Charts.Add(ac);

                // The material index is cast to byte for the bolt key. An index of 256 or more
                // would wrap and collide with an earlier key, and Dictionary.Add throws on a
                // duplicate.
                ChartLookups.BoltConKey conkey = new ChartLookups.BoltConKey(zLNSFDLiner.Enums.DataType.JointI, ijoint.ID
                    , zLNSFDLiner.Enums.BoltConKind.MatConnection, (byte)i);

                arg_BoltKeyToChartId.Add(conkey, ac.ID);
            }

            // One row per plate. Jig safety bars and plates not flagged Real are skipped entirely
            // and get no row, bolt key or plate-chart entry.
            for (int i = 0; i < ijoint.Plate.Count; i++)
            {
                zLNSFDLiner.Types.Plate item2 = ijoint.Plate[i];

                if (item2.Kind == zLNSFDLiner.Enums.PlateKind.Erection_JigSafetyBar)
                {
                    continue;
                }

                if (item2.Flag != zLNSFDLiner.Enums.MaterialFlag.Real)
                {
                    continue;
                }

                ChartTypes.ChartData ac2 = new ChartTypes.ChartData();

                switch (item2.Kind)
                {
                    // Up-side erection, pipe-base and coupler plates belong to the ConRG side. The
                    // matching Down kinds belong to ConLF. These cases leave ParentID2 unset.
                    case zLNSFDLiner.Enums.PlateKind.Erection_Piece_Up:
                    case zLNSFDLiner.Enums.PlateKind.Erection_TopPL_Up:
                    case zLNSFDLiner.Enums.PlateKind.Pipe_Base_Up:
                    case zLNSFDLiner.Enums.PlateKind.Pipe_BaseRib_Up:
                    case zLNSFDLiner.Enums.PlateKind.Erection_ThroughPL_Up:
                    case zLNSFDLiner.Enums.PlateKind.ReadyColumnCoupler_Up:
                        ac2.Product = prod[1];
                        ac2.ParentID = pNo[1];
                        break;
                    case zLNSFDLiner.Enums.PlateKind.Erection_Piece_Down:
                    case zLNSFDLiner.Enums.PlateKind.Erection_TopPL_Down:
                    case zLNSFDLiner.Enums.PlateKind.Pipe_Base_Down:
                    case zLNSFDLiner.Enums.PlateKind.Pipe_BaseRib_Down:
                    case zLNSFDLiner.Enums.PlateKind.Erection_ThroughPL_Down:
                    case zLNSFDLiner.Enums.PlateKind.ReadyColumnCoupler_Down:
                        ac2.Product = prod[0];
                        ac2.ParentID = pNo[0];
                        break;
                    // A rib filler is assigned like a pipe filler, except the match is a Plate
                    // entry whose DataNo equals the plate index i. If nothing matches, Product and
                    // ParentID stay at their defaults.
                    case zLNSFDLiner.Enums.PlateKind.RipFiller:
                        {
                            bool findFlag = false;
                            for (int j = 0; j < ijoint.ConFace_RipFillerLF.Count; j++)
                            {
                                if (ijoint.ConFace_RipFillerLF[j].DataKind == zLNSFDLiner.Enums.Figure2DSideConKind.Plate
                                    && ijoint.ConFace_RipFillerLF[j].DataNo == i)
                                {
                                    ac2.Product = prod[0];
                                    ac2.ParentID = pNo[0];

                                    findFlag = true;
                                    break;
                                }
                            }

                            if (!findFlag)
                            {
                                for (int j = 0; j < ijoint.ConFace_RipFillerRG.Count; j++)
                                {
                                    if (ijoint.ConFace_RipFillerRG[j].DataKind == zLNSFDLiner.Enums.Figure2DSideConKind.Plate
                                        && ijoint.ConFace_RipFillerRG[j].DataNo == i)
                                    {
                                        ac2.Product = prod[1];
                                        ac2.ParentID = pNo[1];
                                        break;
                                    }
                                }
                            }
                        }
                        break;
                    // Other plates belong to the slot-2 parent. For PieceConnect or ConGusset
                    // joints the second parent ID points to ConLF.
                    default:
                        ac2.Product = prod[2];
                        ac2.ParentID = pNo[2];

                        ac2.ParentID2 = ac2.ParentID;

                        if ((ijoint.Kind == zLNSFDLiner.Enums.JointIKind.PieceConnect)
                            || (ijoint.Kind == zLNSFDLiner.Enums.JointIKind.ConGusset))
                        {
                            ac2.ParentID2 = pNo[0];
                        }

                        break;
                }

                ac2.DataInfo = dt;
                ac2.PlateNo = i;
                // Plate rows get negative IDs so they stay apart from material rows. For example,
                // with 5 rows already present the plate row gets -6, and the bolt and plate-chart
                // maps store that negative ID.
                ac2.ID = -1 * (arg_Charts.Count + 1);
                ac2.Face_DBC = basDBC;
                ac2.Face_Purlin = basPurlin;
                ac2.Panel = pan;
                ac2.PanelPurlin = panPurlin;
                ac2.KeyPlan1 = key1;
                ac2.KeyPlan2 = key2;
                // Plate rows receive their own copy of the pattern joint, while material rows were
                // given patJoint directly. The splice Pos set below therefore lands on this row's
                // PatJoint.
                patJoint.Copy(ref ac2.PatJoint);

                // Only splice joints set a position, and only for the four splice flange plate
                // kinds. Every other plate keeps the copied Pos.
                switch (ijoint.Kind)
                {
                    case zLNSFDLiner.Enums.JointIKind.Spl:
                        switch (item2.Kind)
                        {
                            case zLNSFDLiner.Enums.PlateKind.Splice_FlgRight_Up:
                                ac2.PatJoint.Pos = zLNSFDChart.ChartEnums.PatPos.FlgRight_Up;
                                break;
                            case zLNSFDLiner.Enums.PlateKind.Splice_FlgBack_Up:
                                ac2.PatJoint.Pos = zLNSFDChart.ChartEnums.PatPos.FlgBack_Up;
                                break;
                            case zLNSFDLiner.Enums.PlateKind.Splice_FlgRight_Down:
                                ac2.PatJoint.Pos = zLNSFDChart.ChartEnums.PatPos.FlgRight_Down;
                                break;
                            case zLNSFDLiner.Enums.PlateKind.Splice_FlgBack_Down:
                                ac2.PatJoint.Pos = zLNSFDChart.ChartEnums.PatPos.FlgBack_Down;
                                break;
                        }
                        break;
                    default:
                        break;
                }

                ac2.SortType = zLNSFDChart.ChartEnums.SortType.Plate2;

                CheckPlateHoles(zLNSFDLiner.Enums.DataType.JointI, ijoint.ID, i, out ac2.HoleFlg, out ac2.InsideDiameterFlg);

                List<ChartTypes.ChartData> ac2Add, ac2Add2;
                // This overload can return two lists of extra rows for the plate. They are
                // appended right after the plate row, in list order.
                FillChartData(arg_Source, item2
                    , zLNSFDLiner.Enums.DataType.JointI, ijoint.ID, -1, i, null
                    , arg_ApproximateEstimate
                    , ref ac2
                    , out ac2Add, out ac2Add2);
                ac2.TTK_Key = new zLNTTK_IDManager.KeyModel.Key(zLNSFDLiner.Enums.DataType.JointI, ijoint.ID, 0, zLNTTK_IDManager.IdEnums.PartsKind.plate, i);
                ac2.BuildStatus = status1;

                if (ac2.PrintFlg)
                {
                    ac2.PrintFlg = zLNSFDLiner.Check_NoProblemErr(ijoint.Err);
                }

                arg_Charts.Add(ac2);
                ChartLookups.BoltConKey conkey = new ChartLookups.BoltConKey(zLNSFDLiner.Enums.DataType.JointI, ijoint.ID
                    , zLNSFDLiner.Enums.BoltConKind.Plate, (byte)i);

                arg_BoltKeyToChartId.Add(conkey, ac2.ID);

                // The plate-chart map is keyed by joint and plate index. Add throws if the same
                // key is already present in the caller's output.
                ChartLookups.ConnectionKey pkey = new ChartLookups.ConnectionKey();
                pkey.ConData.Type = zLNSFDLiner.Enums.DataType.JointI;
                pkey.ConData.ID = ijoint.ID;
                pkey.PlateNo = i;
                arg_PlateCharts.Add(pkey, ac2);

                // Extra rows get positive IDs that continue from the list count after the plate
                // row. For example, a plate row with ID -6 makes the count 6, so its extras get 7,
                // 8 and so on.
                for (int ac2AddIndex = 0; ac2AddIndex < ac2Add.Count; ac2AddIndex++)
                {
                    ChartTypes.ChartData ac2More = ac2Add[ac2AddIndex];
                    ac2More.ID = arg_Charts.Count + 1;
                    arg_Charts.Add(ac2More);
                }

                for (int ac2AddIndex = 0; ac2AddIndex < ac2Add2.Count; ac2AddIndex++)
                {
                    ChartTypes.ChartData ac2More = ac2Add2[ac2AddIndex];
                    ac2More.ID = arg_Charts.Count + 1;
                    arg_Charts.Add(ac2More);
                }
            }
        }
    }
}
