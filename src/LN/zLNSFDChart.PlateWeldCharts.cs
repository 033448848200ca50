/*
 * Builds the weld rows, end-tab charts and backing-plate charts for one plate of a chart entry.
 * Weld length records are fetched for the plate and filtered by plate kind. For a flange plate of
 * a material, the edge welds also take in the weld lengths of side plates on the T joints at
 * either end. Each remaining record becomes a WeldData with its weld length, tip, UT, weld
 * material and gouging values; some plate kinds then get end-tab charts and longer welds. Last,
 * each weld with a backing-plate kind yields backing-plate charts, split into halves on sides
 * where the web outline runs through, and all child charts are copied from chartData with its ID
 * as ParentID.
 */
using System;
using System.Collections.Generic;
using BarModel = SteelFrame.BarModel;
using WeldCommon = SteelFrame.WeldCommon;
using zSFComMaterial = SteelFrame.zSFComMaterial;
using Shape = SteelFrame.BarModel.BarEnums.Shape;
using WeldBuiIndex = SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex;

namespace LN
{
    public partial class zLNSFDChart : System.IDisposable
    {
        /// <summary>
        /// The three out lists start empty and are filled in order: welds with one entry per
        /// remaining length record, endTabCharts with one entry per tab and tab material, and
        /// backPlateCharts with pieces for welds that have a backing plate. shape must have a value
        /// whenever a tab is counted through EndTab for a weld that is not T or Hanchi, because
        /// shape.Value is read there. approximateEstimate changes where tab length is counted,
        /// whether web thickness is subtracted, and the backing-plate weld length.
        /// </summary>
        private void BuildPlateWeldCharts(zLNSFDLiner.Types.Plate plate, zLNSFDLiner.Types.ReflectPlateExtraInfoArgs extraInfoArgs, System.Nullable<Shape> shape, ChartEnums.MKind leftKind, ChartEnums.MKind rightKind, bool approximateEstimate, ref ChartTypes.ChartData chartData, out List<ChartTypes.WeldData> welds, out List<ChartTypes.ChartData> backPlateCharts, out List<ChartTypes.ChartData> endTabCharts)
        {
            // BPLData fills bplKind, bplStd, bplThick and bplWidth for each weld in the last loop,
            // and the same variables are reused across its iterations.
            int bplKind = default, bplStd = default;
            double bplThick = default, bplWidth = default;
            welds = new List<ChartTypes.WeldData>();
            backPlateCharts = new List<ChartTypes.ChartData>();
            endTabCharts = new List<ChartTypes.ChartData>();
            List<zLNSFDLiner.Types.ResultWeldLenInfo> weldInfos;
            // weldInfos is the working list. The filters below remove records from it, and the
            // flange branch adds side-plate lengths to its edge records, all before any WeldData
            // is built.
            basisInfo.zLNSFDLiner.Get_WeldLenInfo_Plate(plate, extraInfoArgs, approximateEstimate, out weldInfos);
            // A side plate keeps only records of the SidePL weld kind.
            if (plate.Kind == zLNSFDLiner.Enums.PlateKind.SidePL)
            {
                // Walking from the end keeps RemoveAt from shifting entries not yet visited. For
                // example, removing index 3 of 5 leaves indexes 0 to 2 unchanged for the steps
                // that follow.
                for (int index = weldInfos.Count - 1; index >= 0; index--)
                {
                    var info = weldInfos[index];
                    if (info.BuiIndex != WeldBuiIndex.SidePL)
                    {
                        weldInfos.RemoveAt(index);
                        continue;
                    }
                }
            }
            // The four box plates keep only T and Hanchi records.
            if (plate.Kind == zLNSFDLiner.Enums.PlateKind.Material_BoxUp 
                || plate.Kind == zLNSFDLiner.Enums.PlateKind.Material_BoxDn
                || plate.Kind == zLNSFDLiner.Enums.PlateKind.Material_BoxLf
                || plate.Kind == zLNSFDLiner.Enums.PlateKind.Material_BoxRg)
            {
                for (int index = weldInfos.Count - 1; index >= 0; index--)
                {
                    var info = weldInfos[index];
                    if (info.BuiIndex != WeldBuiIndex.T && info.BuiIndex != WeldBuiIndex.Hanchi)
                    {
                        weldInfos.RemoveAt(index);
                        continue;
                    }
                }
            }
            // A core panel keeps only T records, and only when the member shape is I. If shape is
            // null or another shape, every record stays.
            if (plate.Kind == zLNSFDLiner.Enums.PlateKind.Core_Panel
                && shape.HasValue && shape.Value == Shape.I)
            {
                for (int index = weldInfos.Count - 1; index >= 0; index--)
                {
                    var info = weldInfos[index];
                    if (info.BuiIndex != WeldBuiIndex.T)
                    {
                        weldInfos.RemoveAt(index);
                        continue;
                    }
                }
            }
            // For an upper or lower flange whose main data is a material, the T joints at its left
            // and right ends are looked up so that the welds of their side plates count toward the
            // flange's edge welds.
            if ((plate.Kind == zLNSFDLiner.Enums.PlateKind.Material_FlgUp || plate.Kind == zLNSFDLiner.Enums.PlateKind.Material_FlgDn)
                && extraInfoArgs.Main_Type == zLNSFDLiner.Enums.DataType.Material)
            {
                zLNSFDLiner.Types.Material material;
                basisInfo.zLNSFDLiner.Get_Material(zLNSFDLiner.Enums.IDKind.ID, extraInfoArgs.Main_ID, out material);
                // Slot 0 holds the left joint and slot 1 the right one. A slot stays null when the
                // joint at that end is not a JointT.
                zLNSFDLiner.Types.JointT[] joints = new zLNSFDLiner.Types.JointT[2];
                if (material.LF.Joint.Type == zLNSFDLiner.Enums.DataType.JointT)
                {
                    basisInfo.zLNSFDLiner.Get_JointT(zLNSFDLiner.Enums.IDKind.ID, material.LF.Joint.ID, out joints[0]);
                }
                if (material.RG.Joint.Type == zLNSFDLiner.Enums.DataType.JointT)
                {
                    basisInfo.zLNSFDLiner.Get_JointT(zLNSFDLiner.Enums.IDKind.ID, material.RG.Joint.ID, out joints[1]);
                }
                if (joints[0] != null || joints[1] != null)
                {
                    // edgeWelds uses the same slots, 0 for left and 1 for right. If several
                    // records share an edge side kind, the last one found is kept.
                    zLNSFDLiner.Types.ResultWeldLenInfo[] edgeWelds = new zLNSFDLiner.Types.ResultWeldLenInfo[2];
                    for (int index = 0; index < weldInfos.Count; index++)
                    {
                        if (weldInfos[index].SideKind == zLNSFDLiner.Enums.Figure2DSideKind2.FlgCut_EdgeShapeLF)
                        {
                            edgeWelds[0] = weldInfos[index];
                        }
                        else if (weldInfos[index].SideKind == zLNSFDLiner.Enums.Figure2DSideKind2.FlgCut_EdgeShapeRG)
                        {
                            edgeWelds[1] = weldInfos[index];
                        }
                    }

                    // Only side-plate connections whose ConSub_FaceEx equals this value are
                    // summed: 20 for the upper flange, 40 for the other flange kind that reaches
                    // here.
                    byte sideFace;
                    if (plate.Kind == zLNSFDLiner.Enums.PlateKind.Material_FlgUp)
                    {
                        sideFace = 20;
                    }
                    else
                    {
                        sideFace = 40;
                    }

                    // A side needs both an edge record and a joint. A joint without a matching
                    // edge record adds nothing.
                    for (int side = 0; side < edgeWelds.Length; side++)
                    {
                        if (edgeWelds[side] != null)
                        {
                            if (joints[side] != null)
                            {
                                for (int connectNo = 0; connectNo < joints[side].ConFace_SidePL.Count; connectNo++)
                                {
                                    zLNSFDLiner.Types.JointTSidePLConnect connect = joints[side].ConFace_SidePL[connectNo];

                                    if (connect.ConSub_FaceEx == sideFace)
                                    {
                                        // The connection's PlateNo indexes the joint's own Plate
                                        // list, and the same number goes into sideArgs.
                                        zLNSFDLiner.Types.Plate sidePlate = joints[side].Plate[connect.PlateNo];

                                        zLNSFDLiner.Types.ReflectPlateExtraInfoArgs sideArgs = new zLNSFDLiner.Types.ReflectPlateExtraInfoArgs();
                                        sideArgs.BzMst = basisInfo.BzMst;
                                        sideArgs.Main_Type = zLNSFDLiner.Enums.DataType.JointT;
                                        sideArgs.Main_ID = joints[side].ID;
                                        sideArgs.PlateNo = connect.PlateNo;
                                        sideArgs.ExInfo = zLNSFDLiner.Enums.Calc_PlateExInfo.All;

                                        List<zLNSFDLiner.Types.ResultWeldLenInfo> sideWeldInfos;
                                        // The side plate's welds are computed with the joint as
                                        // their main data and with the same approximateEstimate as the flange,
                                        // so the lengths added here are on the same half or full
                                        // basis.
                                        basisInfo.zLNSFDLiner.Get_WeldLenInfo_Plate(sidePlate, sideArgs, approximateEstimate, out sideWeldInfos);

                                        // Every side-plate record except the SidePL kind is added.
                                        // For example, side records of 150 (T), 150 (T) and 80
                                        // (SidePL) add 300 to the edge weld.
                                        for (int sideIndex = 0; sideIndex < sideWeldInfos.Count; sideIndex++)
                                        {
                                            var sideInfo = sideWeldInfos[sideIndex];

                                            if (sideInfo.BuiIndex != WeldBuiIndex.SidePL)
                                            {
                                                edgeWelds[side].Length += sideInfo.Length;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Maps each position in welds to its source record. Each record adds exactly one weld,
            // so the key equals the loop index, and later loops read SideKind and Bui through this
            // map.
            Dictionary<int, zLNSFDLiner.Types.ResultWeldLenInfo> weldInfoByIndex = new Dictionary<int, zLNSFDLiner.Types.ResultWeldLenInfo>();
            for (int index = 0; index < weldInfos.Count; index++)
            {
                var info = weldInfos[index];
                // Only the Place of method is used.
                WeldCommon.WeldModel.WeldMethod method = WeldCommon.Get.WeldMethod(info.BuiIndex, info.MethodID, info.Bui);
                ChartTypes.WeldData weld = new ChartTypes.WeldData();

                // Left-side edge and gusset cuts set Pos to Down, and right-side ones set it to
                // Up. Any other side kind leaves Pos as constructed.
                if (info.SideKind == zLNSFDLiner.Enums.Figure2DSideKind2.FlgCut_EdgeShapeLF
                    || info.SideKind == zLNSFDLiner.Enums.Figure2DSideKind2.FlgCut_GussetLF
                    || info.SideKind == zLNSFDLiner.Enums.Figure2DSideKind2.WebCut_EdgeShapeLF
                    || info.SideKind == zLNSFDLiner.Enums.Figure2DSideKind2.WebCut_GussetLF)
                {
                    weld.Pos = ChartEnums.WeldPos.Down;
                }
                else if (info.SideKind == zLNSFDLiner.Enums.Figure2DSideKind2.FlgCut_EdgeShapeRG
                    || info.SideKind == zLNSFDLiner.Enums.Figure2DSideKind2.FlgCut_GussetRG
                    || info.SideKind == zLNSFDLiner.Enums.Figure2DSideKind2.WebCut_EdgeShapeRG
                    || info.SideKind == zLNSFDLiner.Enums.Figure2DSideKind2.WebCut_GussetRG)
                {
                    weld.Pos = ChartEnums.WeldPos.Up;
                }

                weld.WeldBuiIndex = info.BuiIndex;
                // The weld item is chosen from the weld kind, method, plate thickness, Bui,
                // GapHalf and plate standard. Its Rate, TipCode, UTAuto, HandAuto, JointCode and
                // BackPlate feed the values derived below.
                weld.WeldItem = WeldCommon.Get.WeldInfo(info.BuiIndex, info.MethodID, plate.Thick, info.Bui, info.GapHalf, plate.Standard);
                weld.KindName = WeldCommon.Get.ChartWeldName(weld.WeldItem);
                weld.Thick = plate.Thick;
                weld.Len = info.Length;
                // WeldLen, TipLen, UT and GouLen are each derived from Len with a count of 1. When
                // end tabs lengthen the weld later, only WeldLen and WeldMtl are recomputed.
                weld.WeldLen = WeldCommon.Get.WeldLen(weld.Len, weld.WeldItem.Rate, 1);
                weld.TipLen = WeldCommon.Get.TipLen(weld.WeldItem.TipCode, weld.Len, 1);

                // UT uses the shape of the chart's material, except for Butt, T and Hanchi welds,
                // which are treated as plate.
                Shape utShape = chartData.BzMatInfo.Shape;

                if (weld.WeldBuiIndex == WeldBuiIndex.Butt
                    || weld.WeldBuiIndex == WeldBuiIndex.T
                    || weld.WeldBuiIndex == WeldBuiIndex.Hanchi)
                {
                    utShape = Shape.PL;
                }

                weld.UT = WeldCommon.Get.UT(utShape, weld.Len, 1, weld.WeldItem.UTAuto);
                weld.WeldMtl = WeldCommon.Get.WeldMtlMass(weld.WeldItem.HandAuto, weld.WeldLen);
                weld.GouLen = WeldCommon.Get.GouLen(weld.WeldItem.JointCode, weld.WeldItem.BackPlate, weld.Len, 1);

                // Only edge-shape cuts take the end kinds passed in, left or right. Gusset cuts
                // and all other sides are marked Mat.
                if (info.SideKind == zLNSFDLiner.Enums.Figure2DSideKind2.FlgCut_EdgeShapeLF
                    || info.SideKind == zLNSFDLiner.Enums.Figure2DSideKind2.WebCut_EdgeShapeLF)
                {
                    weld.MKind = leftKind;
                }
                else if (info.SideKind == zLNSFDLiner.Enums.Figure2DSideKind2.FlgCut_EdgeShapeRG
                    || info.SideKind == zLNSFDLiner.Enums.Figure2DSideKind2.WebCut_EdgeShapeRG)
                {
                    weld.MKind = rightKind;
                }
                else
                {
                    weld.MKind = ChartEnums.MKind.Mat;
                }

                // TabCt starts at 0 and is set only for welds that get end tabs below.
                weld.TabCt = 0;
                weld.Place = method.Place;

                // Right maps to Front and Back maps to Back. Any other tip gives None2, which the
                // through test for backing plates treats as neither face.
                switch (info.WeldTip)
                {
                    case zLNSFDLiner.Enums.Figure2DSideWeldTip.Right:
                        weld.WeldFace = ChartEnums.WeldFace.Front;
                        break;
                    case zLNSFDLiner.Enums.Figure2DSideWeldTip.Back:
                        weld.WeldFace = ChartEnums.WeldFace.Back;
                        break;
                    default:
                        weld.WeldFace = ChartEnums.WeldFace.None2;
                        break;
                }

                // A weld under a JointI parent still gets a row, but its UT, lengths, weld
                // material and gouging are zeroed while TipLen stays. With Len at 0, it later gets
                // no tab length added and no backing plate.
                if (info.Parent_JointI)
                {
                    weld.UT = 0;
                    weld.Len = 0;
                    weld.WeldLen = 0;
                    weld.WeldMtl = 0;
                    weld.GouLen = 0;
                }

                welds.Add(weld);
                weldInfoByIndex.Add(welds.Count - 1, info);
            }

            // Under approximateEstimate the tab length is not added to the weld. It is kept here by weld index
            // so that the backing plate can still include it.
            Dictionary<int, double> endTabLengths = new Dictionary<int, double>();

            // Decides end tabs per weld. Upper and lower flanges and the left and right box plates
            // take every weld. Spread double-plate flanges take all welds except their
            // SpreadDoublePL ones. Any other plate kind gets none.
            for (int index = 0; index < welds.Count; index++)
            {
                ChartTypes.WeldData weld = welds[index];

                if (plate.Kind != zLNSFDLiner.Enums.PlateKind.Material_FlgUp
                    && plate.Kind != zLNSFDLiner.Enums.PlateKind.Material_FlgDn)
                {
                    if (plate.Kind == zLNSFDLiner.Enums.PlateKind.Material_SpreadDoublePL_FlgUp
                       || plate.Kind == zLNSFDLiner.Enums.PlateKind.Material_SpreadDoublePL_FlgDn)
                    {
                        if (weld.WeldBuiIndex == WeldBuiIndex.SpreadDoublePL)
                        {
                            continue;
                        }
                    }
                    else if (plate.Kind != zLNSFDLiner.Enums.PlateKind.Material_BoxLf
                        && plate.Kind != zLNSFDLiner.Enums.PlateKind.Material_BoxRg)
                    {
                        continue;
                    }
                }

                // There are two material slots for the T and Hanchi case. The single-material
                // overload fills only slot 0 and leaves slot 1 null.
                BarModel.BarTypes.Material[] tabMaterials = new BarModel.BarTypes.Material[2];
                double[] tabWidths = new double[2];

                double tabLength = 0;
                int tabCount = 0;

                // T and Hanchi welds get a count of two tabs from the two-material overload. Other
                // welds take the count that EndTab returns from the weld joint, joint code, member
                // shape and tab length.
                if (weld.WeldBuiIndex == WeldBuiIndex.T || weld.WeldBuiIndex == WeldBuiIndex.Hanchi)
                {
                    WeldCommon.Get.EndTabMaterial(weld.Thick, ref tabMaterials[0], ref tabMaterials[1], ref tabWidths[0], ref tabWidths[1], ref tabLength);
                    
                    tabCount = 2;
                }
                else
                {
                    WeldCommon.Get.EndTabMaterial(weld.Thick, weld.WeldItem.HandAuto, ref tabMaterials[0], ref tabWidths[0], ref tabLength);

                    tabCount = WeldCommon.Get.EndTab(1, weld.WeldItem.WeldJoint, weld.WeldItem.JointCode, shape.Value, tabLength, false, 0, 2);
                }

                // A tab chart is made for each tab and each non-null material, so two tabs with
                // two materials give four charts. A zero length or zero count makes no charts and
                // leaves Len and TabCt unchanged.
                if (tabLength > 0 && tabCount > 0)
                {
                    for (int tabNo = 0; tabNo < tabCount; tabNo++)
                    {
                        for (int materialNo = 0; materialNo < tabMaterials.Length; materialNo++)
                        {
                            if (tabMaterials[materialNo] != null)
                            {
                                ChartTypes.ChartData tabChart = new ChartTypes.ChartData();
                                // Each child chart starts as a copy of chartData. Its section
                                // sizes and welds are then cleared, so it carries none of the
                                // parent's measurements.
                                chartData.Copy(ref tabChart);
                                tabChart.WH = 0;
                                tabChart.FH = 0;
                                tabChart.Length_Hanchi = 0;
                                tabChart.WeldData.Clear();
                                // The resets and material setup run while holding a lock on this
                                // instance, so they do not interleave with other code that locks
                                // the same object.
                                lock (this)
                                {
                                    tabChart.Pair = new ChartTypes.PairData();
                                    tabChart.DataInfo = new zLNSFDLiner.Types.DataInfo();
                                    tabChart.DataInfo_PartNo = 0;
                                    tabChart.PlateNo = -1;
                                    tabChart.ParentFlg = ChartEnums.Parent.Child;
                                    tabChart.ParentID = chartData.ID;
                                    tabChart.BzMatID = 0;
                                    // The tab material is built from its slot. For an H shape,
                                    // Size is WH and FH rounded to one decimal, so 9 and 12.34
                                    // give "9x12.3".
                                    tabChart.BzMatInfo = new BarModel.BarTypes.Material(ref tabMaterials[materialNo]);

                                    if (tabChart.BzMatInfo.Shape == Shape.H)
                                    {
                                        tabChart.BzMatInfo.Size = tabChart.BzMatInfo.WH + "x" + global::Geometry.CommonUtil.Round(tabChart.BzMatInfo.FH, 1);
                                    }

                                    // A plate tab is sized by the tab length and the slot's width.
                                    // Its mass is height times width divided by 1,000,000 times
                                    // UnitMass, so 40 by 35 gives 0.0014 times UnitMass.
                                    if (tabChart.BzMatInfo.Shape == Shape.PL)
                                    {
                                        tabChart.PLHeight = tabLength;
                                        tabChart.PLWidth = tabWidths[materialNo];
                                        tabChart.Length = 0;

                                        BarModel.BarTypes.Material master = new BarModel.BarTypes.Material(ref tabChart.BzMatInfo);

                                        // A return of 0 from the search takes UnitMass and
                                        // UnitArea from the searched record. Any other return
                                        // computes them from the material with BarModel.Calc.
                                        if (zSFComMaterial.Search.Material(ref master) == 0)
                                        {
                                            tabChart.BzMatInfo.UnitMass = master.UnitMass;
                                            tabChart.BzMatInfo.UnitArea = master.UnitArea;
                                        }
                                        else
                                        {
                                            tabChart.BzMatInfo.UnitMass = BarModel.Calc.UnitMass(ref master);
                                            tabChart.BzMatInfo.UnitArea = BarModel.Calc.UnitArea(ref master);
                                        }

                                        tabChart.Mass = tabChart.PLHeight * tabChart.PLWidth / 1000000 * tabChart.BzMatInfo.UnitMass;
                                        tabChart.MassReal = tabChart.Mass;

                                        tabChart.Area = tabChart.PLHeight * tabChart.PLWidth / 1000000 * tabChart.BzMatInfo.UnitArea;
                                        tabChart.AreaReal = tabChart.Area;
                                    }
                                    else if (tabChart.BzMatInfo.Shape == Shape.H)
                                    {
                                        // An H tab is measured by length instead. Its mass is the
                                        // tab length divided by 1000 times UnitMass, so 40 gives
                                        // 0.04 times UnitMass.
                                        tabChart.PLHeight = 0;
                                        tabChart.PLWidth = 0;
                                        tabChart.Length = tabLength;

                                        BarModel.BarTypes.Material master = new BarModel.BarTypes.Material(ref tabChart.BzMatInfo);

                                        if (zSFComMaterial.Search.Material(ref master) == 0)
                                        {
                                            tabChart.BzMatInfo.UnitMass = master.UnitMass;
                                            tabChart.BzMatInfo.UnitArea = master.UnitArea;
                                        }
                                        else
                                        {
                                            tabChart.BzMatInfo.UnitMass = BarModel.Calc.UnitMass(ref master);
                                            tabChart.BzMatInfo.UnitArea = BarModel.Calc.UnitArea(ref master);
                                        }

                                        tabChart.Mass = tabChart.Length / 1000 * tabChart.BzMatInfo.UnitMass;
                                        tabChart.MassReal = tabChart.Mass;

                                        tabChart.Area = tabChart.Length / 1000 * tabChart.BzMatInfo.UnitArea;
                                        tabChart.AreaReal = tabChart.Area;
                                    }

                                    // Each tab chart counts once, is sorted as Plate2, has fresh
                                    // empty connections and cleared pattern data, and is marked as
                                    // an EndTab component.
                                    tabChart.Num = 1;
                                    tabChart.L = new ChartTypes.Connect();
                                    tabChart.R = new ChartTypes.Connect();
                                    tabChart.M = new ChartTypes.Connect();
                                    tabChart.SortType = ChartEnums.SortType.Plate2;
                                    tabChart.MaterialKind = null;
                                    tabChart.MaterialKindLiner2 = null;
                                    tabChart.MaterialKindName = "";
                                    tabChart.PatInfo_Type = zLNSFDLiner.Enums.PatInfo_Type.None;
                                    tabChart.PatInfo_TypeName = "";
                                    tabChart.ComponentType = zLNSFDLiner.Enums.ComponentType.EndTab;
                                    tabChart.ComponentType_Name = zLNSFDLiner.Get_KeyWord(tabChart.ComponentType.Value);
                                    tabChart.PatInfo_Pattern = null;
                                    tabChart.PatInfo_CutOff = null;
                                    tabChart.PatInfo_Weld = null;
                                    tabChart.PatInfo_PLCut = new List<zLNSFDLiner.Enums.PatInfo_PLCut>();
                                    tabChart.HoleFlg = false;
                                    tabChart.InsideDiameterFlg = false;
                                    tabChart.TTK_Key = null;
                                }
                                endTabCharts.Add(tabChart);
                            }
                        }
                    }

                    // Tabs extend only welds with a positive length. Without approximateEstimate,
                    // Len grows by tab length times count and WeldLen and WeldMtl are recomputed,
                    // so 300 plus 40 × 2 gives 380. With it, Len stays at 300 and 80 is stored
                    // under the weld's index.
                    if (weld.Len > 0)
                    {
                        if (!approximateEstimate)
                        {
                            weld.Len += tabLength * tabCount;
                            weld.WeldLen = WeldCommon.Get.WeldLen(weld.Len, weld.WeldItem.Rate, 1);
                            weld.WeldMtl = WeldCommon.Get.WeldMtlMass(weld.WeldItem.HandAuto, weld.WeldLen);
                        }
                        else
                        {
                            endTabLengths.Add(index, tabLength * tabCount);
                        }
                    }

                    weld.TabCt = tabCount;
                }
            }

            // throughSides collects WebSide_CutBgnLF or WebSide_CutBgnRG where a figure next to
            // the web outline has a side kind below the limit. Only backing plates on those sides
            // are split.
            HashSet<zLNSFDLiner.Enums.Figure2DSideKind2> throughSides = new HashSet<zLNSFDLiner.Enums.Figure2DSideKind2>();
            // webThick stays 0 unless a through side is found and approximateEstimate is off.
            double webThick = 0;

            // Only upper and lower flanges look for through sides. The web is the first
            // Material_Web plate in the same parts, read from a material or from a core.
            if (plate.Kind == zLNSFDLiner.Enums.PlateKind.Material_FlgUp
                || plate.Kind == zLNSFDLiner.Enums.PlateKind.Material_FlgDn)
            {
                int webNo = -1;
                zLNSFDLiner.Types.Plate web = null;

                if (extraInfoArgs.Main_Type == zLNSFDLiner.Enums.DataType.Material)
                {
                    /* 梁の場合 */

                    zLNSFDLiner.Types.Material beam;
                    basisInfo.zLNSFDLiner.Get_Material(zLNSFDLiner.Enums.IDKind.ID, extraInfoArgs.Main_ID, out beam);

                    var parts = beam.Parts[extraInfoArgs.PartsNo];
                    for (int plateNo = 0; plateNo < parts.Plate.Count; plateNo++)
                    {
                        if (parts.Plate[plateNo].Kind == zLNSFDLiner.Enums.PlateKind.Material_Web)
                        {
                            webNo = plateNo;
                            web = parts.Plate[plateNo];
                            break;
                        }
                    }
                }
                else if (extraInfoArgs.Main_Type == zLNSFDLiner.Enums.DataType.Core)
                {
                    /* 柱の場合 */

                    zLNSFDLiner.Types.Core column;
                    basisInfo.zLNSFDLiner.Get_Core(zLNSFDLiner.Enums.IDKind.ID, extraInfoArgs.Main_ID, out column);

                    // A PartsNo of -1 skips the search, so webNo stays -1 and this core gets no
                    // through side.
                    if (extraInfoArgs.PartsNo != -1)
                    {
                        var columnParts = column.Material[extraInfoArgs.PartsNo];
                        for (int plateNo = 0; plateNo < columnParts.Plate.Count; plateNo++)
                        {
                            if (columnParts.Plate[plateNo].Kind == zLNSFDLiner.Enums.PlateKind.Material_Web)
                            {
                                webNo = plateNo;
                                web = columnParts.Plate[plateNo];
                                break;
                            }
                        }
                    }
                }

                // A webNo of -1, whether from no web or from another main type, leaves
                // throughSides empty and webThick at 0.
                if (webNo != -1)
                {
                    web = new zLNSFDLiner.Types.Plate(ref web);

                    zLNSFDLiner.Types.ReflectPlateExtraInfoArgs webArgs = new zLNSFDLiner.Types.ReflectPlateExtraInfoArgs(extraInfoArgs);
                    webArgs.PlateNo = webNo;
                    webArgs.ExInfo = zLNSFDLiner.Enums.Calc_PlateExInfo.All;
                    // The web gets its extra info with ExInfo set to All, and its Parts[0].Figure
                    // outline is what gets scanned next.
                    basisInfo.zLNSFDLiner.Reflect_PlateExtraInfo(ref web, webArgs);

                    // outlineIndexes collects, in figure order, the positions of the web outline
                    // edge that faces this flange: Web_OutlineUp for the upper flange and
                    // Web_OutlineDn for the lower one.
                    List<int> outlineIndexes = new List<int>();
                    zLNSFDLiner.Enums.Figure2DSideKind2 outlineKind;
                    if (plate.Kind == zLNSFDLiner.Enums.PlateKind.Material_FlgUp)
                    {
                        outlineKind = zLNSFDLiner.Enums.Figure2DSideKind2.Web_OutlineUp;
                    }
                    else
                    {
                        outlineKind = zLNSFDLiner.Enums.Figure2DSideKind2.Web_OutlineDn;
                    }
                    for (int figureNo = 0; figureNo < web.Parts[0].Figure.Count; figureNo++)
                    {
                        if (web.Parts[0].Figure[figureNo].SideKind == outlineKind)
                        {
                            outlineIndexes.Add(figureNo);
                        }
                    }

                    if (outlineIndexes.Count != 0)
                    {
                        // The figure list is a closed loop, so an outline run that crosses the end
                        // of the list shows up as two blocks. The block after the first break is
                        // moved to the front: positions 0,1,2,9,10 in an 11-figure loop break at 9
                        // and become 9,10,0,1,2.
                        if (outlineIndexes.Count > 1)
                        {
                            int splitAt = -1;
                            for (int pos = 1; pos < outlineIndexes.Count; pos++)
                            {
                                if (outlineIndexes[pos - 1] != outlineIndexes[pos] - 1)
                                {
                                    // A gap of exactly two with an xScallop_CurveR figure between
                                    // counts as the same run, so 3 and 5 with a scallop at 4 do
                                    // not split.
                                    if (outlineIndexes[pos] - outlineIndexes[pos - 1] == 2
                                        && web.Parts[0].Figure[outlineIndexes[pos - 1] + 1].SideKind == zLNSFDLiner.Enums.Figure2DSideKind2.xScallop_CurveR)
                                    { }
                                    else
                                    {
                                        splitAt = pos;
                                        break;
                                    }
                                }
                            }
                            if (splitAt != -1)
                            {
                                List<int> tail = new List<int>();
                                for (int pos = splitAt; pos < outlineIndexes.Count; pos++)
                                {
                                    tail.Add(outlineIndexes[pos]);
                                }
                                outlineIndexes.RemoveRange(splitAt, tail.Count);

                                for (int pos = tail.Count - 1; pos >= 0; pos--)
                                {
                                    outlineIndexes.Insert(0, tail[pos]);
                                }
                            }
                        }

                        // Each neighbour of the run is tested by the byte value of its side kind
                        // against this limit of 200.
                        byte sideKindLimit = 200;

                        if (plate.Kind == zLNSFDLiner.Enums.PlateKind.Material_FlgUp)
                        {
                            // The figure before the run wraps to the last figure when the run
                            // starts at 0. For the upper flange, this figure marks the left cut
                            // side and the figure after the run marks the right.
                            int prevIndex = outlineIndexes[0] - 1;
                            if (prevIndex < 0)
                            {
                                prevIndex = web.Parts[0].Figure.Count - 1;
                            }
                            var prevKind = (byte)web.Parts[0].Figure[prevIndex].SideKind;
                            if (prevKind < sideKindLimit)
                            {
                                throughSides.Add(zLNSFDLiner.Enums.Figure2DSideKind2.WebSide_CutBgnLF);
                            }

                            // After rotation the run ends at its last entry, so for 9,10,0,1,2 the
                            // next figure is 3. A run that ends at the last figure wraps to 0.
                            var nextIndex = outlineIndexes[outlineIndexes.Count - 1] + 1;
                            if (nextIndex > web.Parts[0].Figure.Count - 1)
                            {
                                nextIndex = 0;
                            }
                            var nextKind = (byte)web.Parts[0].Figure[nextIndex].SideKind;
                            if (nextKind < sideKindLimit)
                            {
                                throughSides.Add(zLNSFDLiner.Enums.Figure2DSideKind2.WebSide_CutBgnRG);
                            }
                        }
                        else
                        {
                            // For the lower flange the sides swap: the figure before the run marks
                            // the right cut side and the figure after it marks the left.
                            int prevIndex = outlineIndexes[0] - 1;
                            if (prevIndex < 0)
                            {
                                prevIndex = web.Parts[0].Figure.Count - 1;
                            }
                            var prevKind = (byte)web.Parts[0].Figure[prevIndex].SideKind;
                            if (prevKind < sideKindLimit)
                            {
                                throughSides.Add(zLNSFDLiner.Enums.Figure2DSideKind2.WebSide_CutBgnRG);
                            }

                            var nextIndex = outlineIndexes[outlineIndexes.Count - 1] + 1;
                            if (nextIndex > web.Parts[0].Figure.Count - 1)
                            {
                                nextIndex = 0;
                            }
                            var nextKind = (byte)web.Parts[0].Figure[nextIndex].SideKind;
                            if (nextKind < sideKindLimit)
                            {
                                throughSides.Add(zLNSFDLiner.Enums.Figure2DSideKind2.WebSide_CutBgnLF);
                            }
                        }

                        if (throughSides.Count != 0)
                        {
                            // Web thickness is taken only when at least one side is through.
                            webThick = web.Thick;

                            // Under approximateEstimate the web thickness is not subtracted.
                            if (approximateEstimate)
                            {
                                webThick = 0;
                            }
                        }
                    }
                }
            }

            // Each weld with a nonzero length and a backing-plate kind from BPLData yields
            // backing-plate charts. A zero bplKind, or a zero length such as a zeroed JointI weld,
            // yields none.
            for (int index = 0; index < welds.Count; index++)
            {
                ChartTypes.WeldData weld = welds[index]; 

                if (weld.Len != 0)
                {
                    WeldCommon.Get.BPLData(weld.WeldItem, plate.Standard, ref bplKind, ref bplStd, ref bplThick, ref bplWidth);

                    if (bplKind != 0)
                    {
                        // The backing-plate length starts from the weld length and adds any tab
                        // run stored under approximateEstimate. Both modes therefore start from
                        // the same total: 300 plus 80 gives 380.
                        double bplLength = weld.Len;

                        double tabLen;
                        if (endTabLengths.TryGetValue(index, out tabLen))
                        {
                            bplLength += tabLen;
                        }

                        // The weld's side kind is matched against throughSides, and a through side
                        // is then cancelled on one face. That face is Back on the upper flange,
                        // Back on a lower flange of a core, and Front on a lower flange with any
                        // other main type.
                        bool isThrough = throughSides.Contains(weldInfoByIndex[index].SideKind);

                        if (isThrough)
                        {
                            if (plate.Kind == zLNSFDLiner.Enums.PlateKind.Material_FlgUp)
                            {
                                if (weld.WeldFace == ChartEnums.WeldFace.Back)
                                {
                                    isThrough = false;
                                }
                            }
                            else if (plate.Kind == zLNSFDLiner.Enums.PlateKind.Material_FlgDn)
                            {
                                if (extraInfoArgs.Main_Type == zLNSFDLiner.Enums.DataType.Core)
                                {
                                    if (weld.WeldFace == ChartEnums.WeldFace.Back)
                                    {
                                        isThrough = false;
                                    }
                                }
                                else
                                {
                                    if (weld.WeldFace == ChartEnums.WeldFace.Front)
                                    {
                                        isThrough = false;
                                    }
                                }
                            }
                        }

                        // A through backing plate loses the web thickness and is halved, so (380 −
                        // 12) × 0.5 = 184. A second copy is added below, so two pieces of 184
                        // replace one of 380.
                        if (isThrough)
                        {
                            bplLength -= webThick;
                            bplLength *= 0.5;
                        }

                        ChartTypes.ChartData bplChart = new ChartTypes.ChartData();
                        // The backing-plate chart is set up like the tab charts: a copy of
                        // chartData cleared of sizes and welds and marked as a child of
                        // chartData.ID.
                        chartData.Copy(ref bplChart);
                        bplChart.WH = 0;
                        bplChart.FH = 0;
                        bplChart.Length_Hanchi = 0;
                        bplChart.WeldData.Clear();
                        lock (this)
                        {
                            bplChart.Pair = new ChartTypes.PairData();
                            bplChart.DataInfo = new zLNSFDLiner.Types.DataInfo();
                            bplChart.DataInfo_PartNo = 0;
                            bplChart.PlateNo = -1;
                            bplChart.ParentFlg = ChartEnums.Parent.Child;
                            bplChart.ParentID = chartData.ID;
                            bplChart.BzMatID = 0;
                            bplChart.BzMatInfo = new BarModel.BarTypes.Material();
                            bplChart.BzMatInfo.Kind = bplKind;

                            zSFComMaterial.CommonMaterialTypes.Kind kind;
                            // The shape comes from the kind record for bplKind. The thickness goes
                            // to BzMatInfo.WH while the chart's own WH stays 0.
                            zSFComMaterial.Get.Kind(bplKind, out kind);
                            bplChart.BzMatInfo.Shape = kind.ShapeID;
                            bplChart.BzMatInfo.WH = bplThick;
                            bplChart.WH = 0;

                            // An H shape sets FH to the width and Size to the thickness by the
                            // rounded width. A Proper_Angle takes the thickness alone as its Size.
                            // A plate gets no Size here.
                            if (bplChart.BzMatInfo.Shape == Shape.H)
                            {
                                bplChart.BzMatInfo.FH = bplWidth;
                                bplChart.BzMatInfo.Size = bplThick + "x" + global::Geometry.CommonUtil.Round(bplWidth, 1);
                            }
                            else if (bplChart.BzMatInfo.Shape == Shape.Proper_Angle)
                            {
                                bplChart.BzMatInfo.Size = bplThick.ToString();
                            }

                            bplChart.BzMatInfo.StdF = bplStd;
                            bplChart.BzMatInfo.StdW = bplStd;

                            // A plate piece is length by width, and its mass and area use that
                            // area divided by 1,000,000, so 184 by 25 gives 0.0046 times UnitMass.
                            // H and angle pieces use the length divided by 1000. Any other shape
                            // gets no dimensions or mass.
                            if (bplChart.BzMatInfo.Shape == Shape.PL)
                            {
                                bplChart.PLHeight = bplLength;
                                bplChart.PLWidth = bplWidth;
                                bplChart.Length = 0;

                                BarModel.BarTypes.Material master = new BarModel.BarTypes.Material(ref bplChart.BzMatInfo);

                                if (zSFComMaterial.Search.Material(ref master) == 0)
                                {
                                    bplChart.BzMatInfo.UnitMass = master.UnitMass;
                                    bplChart.BzMatInfo.UnitArea = master.UnitArea;
                                }
                                else
                                {
                                    bplChart.BzMatInfo.UnitMass = BarModel.Calc.UnitMass(ref master);
                                    bplChart.BzMatInfo.UnitArea = BarModel.Calc.UnitArea(ref master);
                                }

                                bplChart.Mass = bplChart.PLHeight * bplChart.PLWidth / 1000000 * bplChart.BzMatInfo.UnitMass;
                                bplChart.MassReal = bplChart.Mass;

                                bplChart.Area = bplChart.PLHeight * bplChart.PLWidth / 1000000 * bplChart.BzMatInfo.UnitArea;
                                bplChart.AreaReal = bplChart.Area;
                            }
                            else if (bplChart.BzMatInfo.Shape == Shape.H || bplChart.BzMatInfo.Shape == Shape.Proper_Angle)
                            {
                                bplChart.PLHeight = 0;
                                bplChart.PLWidth = 0;
                                bplChart.Length = bplLength;

                                BarModel.BarTypes.Material master = new BarModel.BarTypes.Material(ref bplChart.BzMatInfo);

                                if (zSFComMaterial.Search.Material(ref master) == 0)
                                {
                                    bplChart.BzMatInfo.UnitMass = master.UnitMass;
                                    bplChart.BzMatInfo.UnitArea = master.UnitArea;
                                }
                                else
                                {
                                    bplChart.BzMatInfo.UnitMass = BarModel.Calc.UnitMass(ref master);
                                    bplChart.BzMatInfo.UnitArea = BarModel.Calc.UnitArea(ref master);
                                }

                                bplChart.Mass = bplChart.Length / 1000 * bplChart.BzMatInfo.UnitMass;
                                bplChart.MassReal = bplChart.Mass;

                                bplChart.Area = bplChart.Length / 1000 * bplChart.BzMatInfo.UnitArea;
                                bplChart.AreaReal = bplChart.Area;
                            }

                            bplChart.Num = 1;
                            bplChart.L = new ChartTypes.Connect();
                            bplChart.R = new ChartTypes.Connect();
                            bplChart.M = new ChartTypes.Connect();
                            bplChart.SortType = ChartEnums.SortType.Plate2;

                            // The backing plate's own weld is a BPL weld with method 0. It uses
                            // the parent record's Bui together with the backing-plate thickness
                            // and standard.
                            ChartTypes.WeldData bplWeld = new ChartTypes.WeldData();
                            WeldCommon.WeldModel.WeldMethod bplMethod = WeldCommon.Get.WeldMethod(WeldBuiIndex.BPL, 0, weldInfoByIndex[index].Bui);
                            bplWeld.WeldBuiIndex = WeldBuiIndex.BPL;
                            bplWeld.WeldItem = WeldCommon.Get.WeldInfo(WeldBuiIndex.BPL, 0, bplThick, weldInfoByIndex[index].Bui, false, bplStd);
                            bplWeld.KindName = WeldCommon.Get.ChartWeldName(bplWeld.WeldItem);
                            bplWeld.Thick = bplThick;

                            if (bplChart.BzMatInfo.Shape == Shape.PL)
                            {
                                // The backing plate is welded along both long edges, so the weld
                                // length is twice its length, halved under approximateEstimate, then scaled by
                                // the rate of the parent weld.
                                bplWeld.Len = bplChart.PLHeight * 2;
                            }
                            else
                            {
                                bplWeld.Len = bplChart.Length * 2;
                            }

                            if (approximateEstimate)
                            {
                                bplWeld.Len *= 0.5;
                            }

                            // A 184 plate gives 368, or 184 under approximateEstimate, and a rate
                            // of 0.5 then leaves 184 or 92. WeldLen, TipLen, WeldMtl and GouLen
                            // all derive from this scaled length.
                            double weldRate = WeldCommon.Get.BPLWeldRate(weld.WeldItem);
                            bplWeld.Len *= weldRate;
                            bplWeld.WeldLen = WeldCommon.Get.WeldLen(bplWeld.Len, bplWeld.WeldItem.Rate, 1);
                            bplWeld.TipLen = WeldCommon.Get.TipLen(bplWeld.WeldItem.TipCode, bplWeld.Len, 1);
                            bplWeld.WeldMtl = WeldCommon.Get.WeldMtlMass(bplWeld.WeldItem.HandAuto, bplWeld.WeldLen);
                            bplWeld.GouLen = WeldCommon.Get.GouLen(bplWeld.WeldItem.JointCode, bplWeld.WeldItem.BackPlate, bplWeld.Len, 1);
                            // The backing-plate weld is marked Mat with face None2, whatever the
                            // side and face of the parent weld.
                            bplWeld.MKind = ChartEnums.MKind.Mat;
                            bplWeld.Place = bplMethod.Place;
                            bplWeld.WeldFace = ChartEnums.WeldFace.None2;

                            // Each backing-plate chart carries this single weld in its WeldData.
                            bplChart.WeldData.Add(bplWeld);

                            bplChart.MaterialKind = null;
                            bplChart.MaterialKindLiner2 = null;
                            bplChart.MaterialKindName = "";
                            bplChart.PatInfo_Type = zLNSFDLiner.Enums.PatInfo_Type.None;
                            bplChart.PatInfo_TypeName = "";
                            // The chart is marked as a BackingPlate component, and its pattern
                            // data is cleared the same way as for tab charts.
                            bplChart.ComponentType = zLNSFDLiner.Enums.ComponentType.BackingPlate;
                            bplChart.ComponentType_Name = zLNSFDLiner.Get_KeyWord(bplChart.ComponentType.Value);
                            bplChart.PatInfo_Pattern = null;
                            bplChart.PatInfo_CutOff = null;
                            bplChart.PatInfo_Weld = null;
                            bplChart.PatInfo_PLCut = new List<zLNSFDLiner.Enums.PatInfo_PLCut>();
                            bplChart.HoleFlg = false;
                            bplChart.InsideDiameterFlg = false;
                            bplChart.TTK_Key = null;
                        }
                        // The chart is added before any copies. For one weld the list holds the
                        // first piece, then the through copy if any, then BPLCount − 1 more.
                        backPlateCharts.Add(bplChart);

                        if (isThrough)
                        {
                            ChartTypes.ChartData copy = new ChartTypes.ChartData();
                            bplChart.Copy(ref copy);
                            backPlateCharts.Add(copy);
                        }

                        // BPLCount gives the number of pieces per weld, so a count of 1 adds no
                        // extra and 3 adds two. Each extra is copied from the finished chart,
                        // including any through halving.
                        int bplCount = WeldCommon.Get.BPLCount(weld.WeldItem);

                        for (int countNo = 1; countNo < bplCount; countNo++)
                        {
                            ChartTypes.ChartData extra = new ChartTypes.ChartData();
                            bplChart.Copy(ref extra);
                            backPlateCharts.Add(extra);
                        }
                    }
                }
            }
        }
    }
}
