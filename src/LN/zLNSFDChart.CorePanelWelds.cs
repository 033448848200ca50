/*
 * Turns a core panel's plate data into weld chart rows and BPL material rows, and turns a RaiseBz
 * master record into one fillet weld row. BuildCorePanelWelds reads manual weld settings from two
 * cut edges of the first plate and needs all four side plates (Up, Dn, Lf, Rg). It derives a
 * material and optional height from their geometry, gets weld lines for each panel end from
 * zLNMaterialRect.GetMatWeldLine, and converts each end into a WeldData. It then asks the weld
 * library for BPL data per weld and emits one or more ChartData rows. BuildRaiseBzWelds reads the
 * RaiseBz record from this.basisInfo.BzMst2 and sizes a continuous or intermittent fillet weld.
 */
using System;
using System.Collections.Generic;

namespace LN
{
    public partial class zLNSFDChart : IDisposable
    {
        /// <summary>
        /// Fills three outputs: CoreTthkWelds gets one row per panel end that has manual weld
        /// settings (zero to two), CoreTthkBPL gets BPL rows for those welds, and CoreMatIndex gets
        /// the PlateNo of the reference plate. Every early return leaves both lists empty and
        /// CoreMatIndex at -1.
        /// </summary>
        private void BuildCorePanelWelds(
            zLNSFDLiner.Types.Core LCore,
            zLNSFDLiner.Types.CorePanelPartsPLInfo LCoreParts,
            bool SortCoreFront,
            out List<zLNSFDChart.ChartTypes.WeldData> CoreTthkWelds,
            out List<zLNSFDChart.ChartTypes.ChartData> CoreTthkBPL,
            out int CoreMatIndex)
        {
            // The outputs are set before any early return, so callers always get non-null lists
            // even when the panel is rejected.
            CoreTthkWelds = new List<zLNSFDChart.ChartTypes.WeldData>();
            CoreTthkBPL = new List<zLNSFDChart.ChartTypes.ChartData>();
            CoreMatIndex = -1;

            // Only CORE shapes are processed; any other shape returns the empty defaults.
            if (LCoreParts.BzShape != SteelFrame.BarModel.BarEnums.Shape.CORE)
            {
                return;
            }

            // コアパネルの溶接情報を取得
            zLNSFDLiner.Types.MaterialConWeld[] conWelds = new zLNSFDLiner.Types.MaterialConWeld[2];
            // Weld settings are read from the plate that PlateInfo[0] refers to, using the figure
            // of its first part. PlateInfo must have at least one entry.
            zLNSFDLiner.Types.Plate plate = LCore.Plate[LCoreParts.PlateInfo[0].PlateNo];
            for (int CutIndex = 0; CutIndex < plate.Parts[0].Figure.Count; CutIndex++)
            {
                // Only cut edges 0 and 2 are read: edge 0 fills conWelds[0] and edge 2 fills
                // conWelds[1]. If the figure has fewer than three edges, conWelds[1] stays null.
                if (!(CutIndex == 0 || CutIndex == 2))
                {
                    continue;
                }
                zLNSFDLiner.Types.Figure2D cut = plate.Parts[0].Figure[CutIndex];
                // An edge without side info leaves its slot null, and the end-by-end loop further
                // down then skips that end.
                if (cut.SideInfo == null)
                {
                    continue;
                }

                // Automatic welds are not charted here, so a WeldAuto edge also leaves its slot
                // null.
                if (cut.SideInfo.WeldBuiIndex == SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.WeldAuto)
                {
                    continue;
                }

                zLNSFDLiner.Types.MaterialConWeld mConWeld = new zLNSFDLiner.Types.MaterialConWeld();
                mConWeld.FLG_WeldBuiIndex = cut.SideInfo.WeldBuiIndex;
                mConWeld.FLG_WeldMethodID = cut.SideInfo.WeldMethodID;
                mConWeld.FLG_WeldBui = cut.SideInfo.WeldBui;
                mConWeld.FLG_WeldGapHalf = cut.SideInfo.WeldGapHalf;
                // The WEB fields copy the FLG values so both halves hold the same settings; later
                // in this method only the FLG fields are read.
                mConWeld.WEB_WeldBuiIndex = mConWeld.FLG_WeldBuiIndex;
                mConWeld.WEB_WeldMethodID = mConWeld.FLG_WeldMethodID;
                mConWeld.WEB_WeldBui = mConWeld.FLG_WeldBui;
                mConWeld.WEB_WeldGapHalf = mConWeld.FLG_WeldGapHalf;

                if (CutIndex == 0)
                {
                    conWelds[0] = mConWeld;
                }
                else
                {
                    conWelds[1] = mConWeld;
                }
            }

            // 材料取得
            SteelFrame.BarModel.BarTypes.Material Material = new SteelFrame.BarModel.BarTypes.Material();
            // Starting value only; the Up plate's edge below decides the final set.
            zLNSFDLiner.Enums.MaterialSet MaterialSet = zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft;
            Dictionary<zLNSFDLiner.Enums.CorePanelPosition, zLNSFDLiner.Types.Plate> dicPos = new Dictionary<zLNSFDLiner.Enums.CorePanelPosition, zLNSFDLiner.Types.Plate>();
            // Keeps the first plate found for each of the four side positions. A repeated position
            // is ignored and any other position is skipped.
            for (int PosIndex = 0; PosIndex < LCoreParts.PlateInfo.Count; PosIndex++)
            {
                zLNSFDLiner.Types.CorePanelPlateInfo PlInfo = LCoreParts.PlateInfo[PosIndex];
                zLNSFDLiner.Types.Plate PL = LCore.Plate[PlInfo.PlateNo];
                if (PlInfo.Position == zLNSFDLiner.Enums.CorePanelPosition.Up
                    || PlInfo.Position == zLNSFDLiner.Enums.CorePanelPosition.Dn
                    || PlInfo.Position == zLNSFDLiner.Enums.CorePanelPosition.Lf
                    || PlInfo.Position == zLNSFDLiner.Enums.CorePanelPosition.Rg)
                {
                    if (!dicPos.ContainsKey(PlInfo.Position))
                    {
                        dicPos.Add(PlInfo.Position, PL);
                    }
                }
            }
            // All four sides are required. With fewer, the method returns with empty lists and
            // CoreMatIndex still -1, because CoreMatIndex is assigned later.
            if (dicPos.Count != 4)
            {
                return;
            }

            // Edge 1 of the Up plate chooses the orientation: no side info gives VerticalUpLeft
            // (UD), and any side info gives HorizontalLeftUp (LR). The Up plate's figure must have
            // an index 1.
            zLNSFDLiner.Types.Figure2D_SideInfo LF_SID_Up = dicPos[zLNSFDLiner.Enums.CorePanelPosition.Up].Parts[0].Figure[1].SideInfo;
            if (LF_SID_Up == null)
            {
                // UD
                MaterialSet = zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft;
            }
            else
            {
                // LR
                MaterialSet = zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp;
            }
            // BPLPL[0] feeds the flange values (FT, StdF) and BPLPL[1] the web values (WT, StdW).
            // UD takes FT from Up and WT from Dn; LR swaps these, taking FT from Dn and WT from
            // Up.
            zLNSFDLiner.Types.Plate[] BPLPL = new zLNSFDLiner.Types.Plate[2];
            if (MaterialSet == zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft)
            {
                // UD
                BPLPL[0] = dicPos[zLNSFDLiner.Enums.CorePanelPosition.Up];
                BPLPL[1] = dicPos[zLNSFDLiner.Enums.CorePanelPosition.Dn];
            }
            else
            {
                // LR
                BPLPL[0] = dicPos[zLNSFDLiner.Enums.CorePanelPosition.Dn];
                BPLPL[1] = dicPos[zLNSFDLiner.Enums.CorePanelPosition.Up];
            }

            // 材料
            Material.Shape = SteelFrame.BarModel.BarEnums.Shape.CORE;
            // WH is filled below only when every side face is perpendicular to the core; FH stays
            // 0 throughout.
            Material.WH = 0;
            Material.FH = 0;
            Material.WT = BPLPL[1].Thick;
            Material.FT = BPLPL[0].Thick;
            Material.StdW = BPLPL[1].Standard;
            Material.StdF = BPLPL[0].Standard;

            // コア方向と各面の法線方向を取得
            Geometry.zDL_3DPoint[] FaceDirs = new Geometry.zDL_3DPoint[5];
            // FaceDirs[0] is the unit vector of the core axis from Ps to Pe. FaceDirs[1] to [4]
            // are unit normals of the four side faces, each built from a frame edge's start, the
            // next corner's start and that edge's end, in the order RD, RU, LU, LD.
            Geometry.Geometry3D.Vector.LineUnit(ref LCoreParts.Coord.Core.Ps, ref LCoreParts.Coord.Core.Pe, ref FaceDirs[0]);
            Geometry.Geometry3D.Vector.NormalLineUnit(ref LCoreParts.Coord.FrameRD.Ps, ref LCoreParts.Coord.FrameRU.Ps, ref LCoreParts.Coord.FrameRD.Pe, ref FaceDirs[1]);
            Geometry.Geometry3D.Vector.NormalLineUnit(ref LCoreParts.Coord.FrameRU.Ps, ref LCoreParts.Coord.FrameLU.Ps, ref LCoreParts.Coord.FrameRU.Pe, ref FaceDirs[2]);
            Geometry.Geometry3D.Vector.NormalLineUnit(ref LCoreParts.Coord.FrameLU.Ps, ref LCoreParts.Coord.FrameLD.Ps, ref LCoreParts.Coord.FrameLU.Pe, ref FaceDirs[3]);
            Geometry.Geometry3D.Vector.NormalLineUnit(ref LCoreParts.Coord.FrameLD.Ps, ref LCoreParts.Coord.FrameRD.Ps, ref LCoreParts.Coord.FrameLD.Pe, ref FaceDirs[4]);
            // VUL becomes true at the first face normal that Comp.DEG does not judge to be 90
            // degrees from the core axis, and the loop stops there. WH then stays 0, which later
            // forces the BPL count to 4.
            bool VUL = false;
            for (int i = 1; i < FaceDirs.Length; i++)
            {
                double angleValue = Geometry.Geometry3D.Angle.Vector2(ref FaceDirs[0], ref FaceDirs[i]);

                //90度でない面がある場合は高さを求めない
                if (!Geometry.zDLCAD.Comp.DEG(angleValue, 90))
                {
                    VUL = true;
                    break;
                }
            }
            if (!VUL)
            {
                // For UD, WH is the perpendicular distance from LD.Ps to the plane through LU.Ps,
                // RU.Ps and LU.Pe. For LR, WH is the distance from RD.Ps to the plane through
                // LD.Ps, LU.Ps and LD.Pe.
                if (MaterialSet == zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft)
                {
                    // 対象面を決める
                    Geometry.zDLPlane3D plane = new Geometry.zDLPlane3D();
                    plane.CalcPlane(ref LCoreParts.Coord.FrameLU.Ps, ref LCoreParts.Coord.FrameRU.Ps, ref LCoreParts.Coord.FrameLU.Pe);
                    // 対象面からの距離を計算する
                    Material.WH = plane.Dis_Vertical(ref LCoreParts.Coord.FrameLD.Ps);
                }
                else
                {
                    // 対象面を決める
                    Geometry.zDLPlane3D plane = new Geometry.zDLPlane3D();
                    plane.CalcPlane(ref LCoreParts.Coord.FrameLD.Ps, ref LCoreParts.Coord.FrameLU.Ps, ref LCoreParts.Coord.FrameLD.Pe);
                    // 対象面からの距離を計算する
                    Material.WH = plane.Dis_Vertical(ref LCoreParts.Coord.FrameRD.Ps);
                }
            }

            // 基準となるプレートのポジションを決める
            zLNSFDLiner.Enums.CorePanelPosition MstPos;
            // The reference position is Up for UD and Lf for LR. The first PlateInfo at that
            // position supplies CoreMatIndex; the four-position check above guarantees a match
            // exists.
            if (MaterialSet == zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft)
            {
                MstPos = zLNSFDLiner.Enums.CorePanelPosition.Up;
            }
            else
            {
                MstPos = zLNSFDLiner.Enums.CorePanelPosition.Lf;
            }
            for (int i = 0; i < LCoreParts.PlateInfo.Count; i++)
            {
                zLNSFDLiner.Types.CorePanelPlateInfo PlInfo2 = LCoreParts.PlateInfo[i];
                if (MstPos == PlInfo2.Position)
                {
                    CoreMatIndex = PlInfo2.PlateNo;
                    break;
                }
            }

            // コアパネル両端の四隅座標を取得
            zLNSFDChart.ChartLookups.ChartCorners[] cs = new zLNSFDChart.ChartLookups.ChartCorners[2]
            {
                new zLNSFDChart.ChartLookups.ChartCorners(),
                new zLNSFDChart.ChartLookups.ChartCorners()
            };
            // cs[0] holds the four corners at the Ps end and cs[1] those at the Pe end. The index
            // matches conWelds, so the edge 0 settings pair with the Ps end and the edge 2
            // settings with the Pe end.
            cs[0].FrameLU = LCoreParts.Coord.FrameLU.Ps;
            cs[0].FrameRU = LCoreParts.Coord.FrameRU.Ps;
            cs[0].FrameLD = LCoreParts.Coord.FrameLD.Ps;
            cs[0].FrameRD = LCoreParts.Coord.FrameRD.Ps;
            cs[1].FrameLU = LCoreParts.Coord.FrameLU.Pe;
            cs[1].FrameRU = LCoreParts.Coord.FrameRU.Pe;
            cs[1].FrameLD = LCoreParts.Coord.FrameLD.Pe;
            cs[1].FrameRD = LCoreParts.Coord.FrameRD.Pe;

            // コアパネルの溶接情報を編集
            List<zLNSFDChart.ChartLookups.ChartWeldCandidate> cts = new List<zLNSFDChart.ChartLookups.ChartWeldCandidate>();
            // Runs once per panel end; only ends with weld settings become candidates, so cts has
            // zero to two items.
            for (int i = 0; i < 2; i++)
            {
                // 溶接情報の無い場合はスキップ
                if (conWelds[i] == null)
                {
                    continue;
                }

                zLNMaterialRect.MaterialRectTypes.MatWeldLine mwl = new zLNMaterialRect.MaterialRectTypes.MatWeldLine();
                mwl.Material = Material;
                // The four out arguments land in RectPos slots 0, 3, 1, 2 in that order. The UT
                // side loop below walks RectPos in index order 0, 1, 2, 3 as a closed outline.
                cs[i].Get_RectPos2D(out mwl.RectPos[0], out mwl.RectPos[3], out mwl.RectPos[1], out mwl.RectPos[2]);
                mwl.MaterialSet = MaterialSet;
                // The weld-line call works from the material, the rectangle and the material set.
                // Its results are then read from outMaxThick, outMaxThickStd, outWeldLine and
                // outWeldLineIn.
                zLNMaterialRect.GetMatWeldLine(ref mwl);

                zLNSFDChart.ChartLookups.ChartWeldCandidate componentItem = new zLNSFDChart.ChartLookups.ChartWeldCandidate();
                // Thickness and standard come from the rectangle result, while the weld kind,
                // method, bui and gap come from the cut edge settings.
                componentItem.Thick = mwl.outMaxThick;
                componentItem.Std = mwl.outMaxThickStd;
                componentItem.WeldBuiIndex = conWelds[i].FLG_WeldBuiIndex;
                componentItem.WeldMethodID = conWelds[i].FLG_WeldMethodID;
                componentItem.WeldBui = conWelds[i].FLG_WeldBui;
                componentItem.WeldGapHalf = conWelds[i].FLG_WeldGapHalf;

                // WeldLength is the sum of every line in every group of outWeldLine. For example,
                // groups holding lines of 300 and 300, and one of 200, give 800.
                foreach (var kind in mwl.outWeldLine)
                {
                    for (int x = 0; x < kind.Value.Count; x++)
                    {
                        componentItem.WeldLength += kind.Value[x].GetLength();
                    }
                }
                componentItem.WeldLineKind = zLNMaterialRect.MaterialRectEnums.WeldLineKind.Colu1;
                componentItem.Chart_MKind = zLNSFDChart.ChartEnums.MKind.PlateKind2;
                componentItem.Parent_JointI = false;
                // The Ps end (slot 0) is charted as Down and the Pe end as Up.
                if (i == 0)
                {
                    componentItem.WeldPos = zLNSFDChart.ChartEnums.WeldPos.Down;
                }
                else
                {
                    componentItem.WeldPos = zLNSFDChart.ChartEnums.WeldPos.Up;
                }

                // Both ends carry the same WH. BPL_Length sums the outWeldLineIn lines; a total of
                // 0 is not recorded later, so the BPL then falls back to the weld length.
                componentItem.BPL_WH = Material.WH;
                foreach (var kind in mwl.outWeldLineIn)
                {
                    for (int x = 0; x < kind.Value.Count; x++)
                    {
                        componentItem.BPL_Length += kind.Value[x].GetLength();
                    }
                }
                componentItem.BPL_Split = true;

                // コアパネルの探傷長
                if (SteelFrame.WeldCommon.Get.WeldPara().UTLenColuBBox == SteelFrame.WeldCommon.WeldEnums.UTLen.No)
                {
                    for (int v = 0; v < mwl.RectPos.Length; v++)
                    {
                        int[] connpositionIndex =
                        {
                            v,
                            v+1
                        };

                        if (v == mwl.RectPos.Length - 1)    // 最後の頂点の場合は一番最初の頂点とペアーに
                        {
                            connpositionIndex[1] = 0;
                        }
                        // One side length per vertex pair, so four lengths per rectangle. For
                        // example, a 400 by 300 outline yields two sides of 400 and two of 300
                        // when RectPos runs around it in order.
                        double length = Geometry.zDLCAD.Distance.Line(ref mwl.RectPos[connpositionIndex[0]], ref mwl.RectPos[connpositionIndex[1]]);
                        componentItem.UTCount_Length.Add(length);
                    }
                }

                cts.Add(componentItem);
            }

            // 溶接情報からデータチャートを作成
            Dictionary<int, int> dNo_Std = new Dictionary<int, int>();
            Dictionary<int, double> dNo_BPL_WH = new Dictionary<int, double>();
            Dictionary<int, double> dNo_BPL_Length = new Dictionary<int, double>();
            Dictionary<int, bool> dNo_BPL_Split = new Dictionary<int, bool>();

            // 溶接情報
            for (int i = 0; i < cts.Count; i++)
            {
                zLNSFDChart.ChartLookups.ChartWeldCandidate componentItem = cts[i];

                zLNSFDChart.ChartTypes.WeldData weldData = new zLNSFDChart.ChartTypes.WeldData();
                // The weld method is looked up only to copy its Place into the row.
                SteelFrame.WeldCommon.WeldModel.WeldMethod weldMethod = SteelFrame.WeldCommon.Get.WeldMethod(componentItem.WeldBuiIndex,
                    componentItem.WeldMethodID, componentItem.WeldBui);

                weldData.Pos = componentItem.WeldPos;
                weldData.WeldBuiIndex = componentItem.WeldBuiIndex;
                weldData.WeldItem = SteelFrame.WeldCommon.Get.WeldInfo(componentItem.WeldBuiIndex, componentItem.WeldMethodID, 
                    componentItem.Thick, componentItem.WeldBui, componentItem.WeldGapHalf, componentItem.Std);
                weldData.KindName = SteelFrame.WeldCommon.Get.ChartWeldName(weldData.WeldItem);
                weldData.Thick = componentItem.Thick;
                weldData.Len = componentItem.WeldLength;
                // Weld length, tip length and gouging length are all derived from Len with a count
                // of 1.
                weldData.WeldLen = SteelFrame.WeldCommon.Get.WeldLen(weldData.Len, weldData.WeldItem.Rate, 1);
                weldData.TipLen = SteelFrame.WeldCommon.Get.TipLen(weldData.WeldItem.TipCode, weldData.Len, 1);
                // Without side lengths, UT is one call on the total Len. With them, UT is the sum
                // of one call per side, e.g. four calls for 400, 300, 400 and 300.
                if (componentItem.UTCount_Length.Count == 0)
                {
                    weldData.UT = SteelFrame.WeldCommon.Get.UT(SteelFrame.BarModel.BarEnums.Shape.CORE,
                        weldData.Len, 1, weldData.WeldItem.UTAuto);
                }
                else
                {
                    weldData.UT = 0;
                    for (int v = 0; v < componentItem.UTCount_Length.Count; v++)
                    {
                        weldData.UT += SteelFrame.WeldCommon.Get.UT(SteelFrame.BarModel.BarEnums.Shape.CORE,
                            componentItem.UTCount_Length[v], 1, weldData.WeldItem.UTAuto);
                    }
                }
                weldData.MKind = componentItem.Chart_MKind;
                weldData.WeldMtl = SteelFrame.WeldCommon.Get.WeldMtlMass(weldData.WeldItem.HandAuto, weldData.WeldLen);
                weldData.GouLen = SteelFrame.WeldCommon.Get.GouLen(weldData.WeldItem.JointCode, weldData.WeldItem.BackPlate, weldData.Len, 1);
                weldData.Qty = 1;
                weldData.TabCt = 0;
                weldData.PanPlace = 1;
                weldData.Place = weldMethod.Place;
                weldData.WeldFace = zLNSFDChart.ChartEnums.WeldFace.Front;

                CoreTthkWelds.Add(weldData);

                // Every weld row adds one entry to each map except the inner length map. The keys
                // are Count - 1 just after the Add, so they are 0, 1, … and never repeat.
                dNo_Std.Add(CoreTthkWelds.Count - 1, componentItem.Std);
                dNo_BPL_WH.Add(CoreTthkWelds.Count - 1, componentItem.BPL_WH);
                if (componentItem.BPL_Length != 0)
                {
                    dNo_BPL_Length.Add(CoreTthkWelds.Count - 1, componentItem.BPL_Length);
                }
                dNo_BPL_Split.Add(CoreTthkWelds.Count - 1, componentItem.BPL_Split);
            }

            // BPL作成
            int BPLKindType = 0;
            int BPLrate = 0;
            double BPLThick = 0;
            double BPLms = 0;
            for (int i = 0; i < CoreTthkWelds.Count; i++)
            {
                zLNSFDChart.ChartTypes.WeldData kakudo = CoreTthkWelds[i];
                SteelFrame.WeldCommon.Get.BPLData(kakudo.WeldItem, dNo_Std[i], ref BPLKindType, ref BPLrate, ref BPLThick, ref BPLms);

                // A kind of 0 from BPLData means no BPL row is made for this weld.
                if (BPLKindType == 0)
                {
                    continue;
                }

                // 溶接長さ分割
                double divLength = kakudo.Len;
                if (dNo_BPL_Length.ContainsKey(i))
                {
                    divLength = dNo_BPL_Length[i];
                }

                // [BPL] 溶接÷４ or 分割
                int BPLCt = 1;
                // A WH of exactly 0 (not computed because a face was not perpendicular) always
                // gives four pieces with the length divided by 4; e.g. 1600 becomes 400 each.
                // Otherwise, when the split flag is set (every core candidate sets it), BPLCount
                // picks the count from WH. The length is divided only when that count exceeds 1.
                if (dNo_BPL_WH[i] == 0)
                {
                    BPLCt = 4;
                    divLength /= BPLCt;
                }
                else
                {
                    bool SplitFlg;
                    if (dNo_BPL_Split.TryGetValue(i, out SplitFlg))
                    {
                        if (SplitFlg)
                        {
                            BPLCt = SteelFrame.WeldCommon.Get.BPLCount(SteelFrame.BarModel.BarEnums.Shape.CORE, dNo_BPL_WH[i]);
                            if (BPLCt > 1)
                            {
                                divLength /= BPLCt;
                            }
                        }
                    }
                }

                zLNSFDChart.ChartTypes.ChartData MKdata = new zLNSFDChart.ChartTypes.ChartData();
                MKdata.WH = 0;
                MKdata.FH = 0;
                MKdata.Length_Hanchi = 0;
                MKdata.WeldData.Clear();
                lock(this)
                {
                    MKdata.Pair = new zLNSFDChart.ChartTypes.PairData();
                    MKdata.DataInfo = new zLNSFDLiner.Types.DataInfo();
                    MKdata.ParentFlg = zLNSFDChart.ChartEnums.Parent.Child;
                    MKdata.BzMatID = 0;
                    MKdata.BzMatInfo = new SteelFrame.BarModel.BarTypes.Material();
                    MKdata.BzMatInfo.Kind = BPLKindType;
                    SteelFrame.zSFComMaterial.CommonMaterialTypes.Kind KindData;
                    // The kind record supplies the shape, which decides which size fields and
                    // which mass formula apply.
                    SteelFrame.zSFComMaterial.Get.Kind(BPLKindType, out KindData);
                    MKdata.BzMatInfo.Shape = KindData.ShapeID;
                    MKdata.BzMatInfo.WH = BPLThick;
                    // CF stores BPLms as FH and builds a size text of thickness and rounded BPLms.
                    // RBRT uses the thickness alone. For PL, Size is not set here.
                    if (MKdata.BzMatInfo.Shape == SteelFrame.BarModel.BarEnums.Shape.CF)
                    {
                        MKdata.BzMatInfo.FH = BPLms;
                        MKdata.BzMatInfo.Size = $"{BPLThick}x{Geometry.CommonUtil.Round(BPLms, 1)}";
                    }
                    else if (MKdata.BzMatInfo.Shape == SteelFrame.BarModel.BarEnums.Shape.RBRT)
                    {
                        MKdata.BzMatInfo.Size = $"{BPLThick}";
                    }
                    MKdata.BzMatInfo.StdF = BPLrate;
                    MKdata.BzMatInfo.StdW = BPLrate;
                    // PL rows are area-based: height is the split length and width is BPLms. Mass
                    // and area are height times width divided by 1,000,000 times the unit value;
                    // e.g. 400 by 25 gives 0.01 times UnitMass.
                    if (MKdata.BzMatInfo.Shape == SteelFrame.BarModel.BarEnums.Shape.PL)
                    {
                        MKdata.PLHeight = divLength;
                        MKdata.PLWidth = BPLms;
                        MKdata.Length = 0;
                        SteelFrame.BarModel.BarTypes.Material MaterialData = new SteelFrame.BarModel.BarTypes.Material(ref MKdata.BzMatInfo);
                        int missResult = SteelFrame.zSFComMaterial.Search.Material(ref MaterialData);

                        // A search result of 0 takes UnitMass and UnitArea from the searched
                        // record. Any other result computes them from the material with
                        // BarModel.Calc.
                        if (missResult == 0)
                        {
                            MKdata.BzMatInfo.UnitMass = MaterialData.UnitMass;
                            MKdata.BzMatInfo.UnitArea = MaterialData.UnitArea;
                        }
                        else
                        {
                            MKdata.BzMatInfo.UnitMass = SteelFrame.BarModel.Calc.UnitMass(ref MaterialData);
                            MKdata.BzMatInfo.UnitArea = SteelFrame.BarModel.Calc.UnitArea(ref MaterialData);
                        }
                        MKdata.Mass = MKdata.PLHeight * MKdata.PLWidth / 1000000 * MKdata.BzMatInfo.UnitMass;
                        MKdata.MassReal = MKdata.Mass;
                        MKdata.Area = MKdata.PLHeight * MKdata.PLWidth / 1000000 * MKdata.BzMatInfo.UnitArea;
                        MKdata.AreaReal = MKdata.Area;
                    }
                    else if (MKdata.BzMatInfo.Shape == SteelFrame.BarModel.BarEnums.Shape.CF || MKdata.BzMatInfo.Shape == SteelFrame.BarModel.BarEnums.Shape.RBRT)
                    {
                        MKdata.PLHeight = 0;
                        MKdata.PLWidth = 0;
                        MKdata.Length = divLength;
                        SteelFrame.BarModel.BarTypes.Material MaterialData = new SteelFrame.BarModel.BarTypes.Material(ref MKdata.BzMatInfo);
                        int missResult = SteelFrame.zSFComMaterial.Search.Material(ref MaterialData);

                        if (missResult == 0)
                        {
                            MKdata.BzMatInfo.UnitMass = MaterialData.UnitMass;
                            MKdata.BzMatInfo.UnitArea = MaterialData.UnitArea;
                        }
                        else
                        {
                            MKdata.BzMatInfo.UnitMass = SteelFrame.BarModel.Calc.UnitMass(ref MaterialData);
                            MKdata.BzMatInfo.UnitArea = SteelFrame.BarModel.Calc.UnitArea(ref MaterialData);
                        }
                        MKdata.Mass = MKdata.Length / 1000d * MKdata.BzMatInfo.UnitMass;
                        MKdata.MassReal = MKdata.Mass;
                        MKdata.Area = MKdata.Length / 1000d * MKdata.BzMatInfo.UnitArea;
                        MKdata.AreaReal = MKdata.Area;
                    }
                    MKdata.Num = 1;

                    MKdata.L = new zLNSFDChart.ChartTypes.Connect();
                    MKdata.R = new zLNSFDChart.ChartTypes.Connect();
                    MKdata.M = new zLNSFDChart.ChartTypes.Connect();
                    MKdata.SortType = zLNSFDChart.ChartEnums.SortType.Plate2;

                    // Each BPL row carries its own semi-automatic BasisPlateFillet weld, sized by
                    // the BPL thickness with BPLrate passed as the standard.
                    zLNSFDChart.ChartTypes.WeldData BPLkakudo = new zLNSFDChart.ChartTypes.WeldData();
                    SteelFrame.WeldCommon.WeldModel.WeldMethod weldMethod = SteelFrame.WeldCommon.Get.WeldMethod(
                        SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.BasisPlateFillet,
                        0, SteelFrame.WeldCommon.WeldEnums.WeldBui.Semi);

                    BPLkakudo.WeldBuiIndex = SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.BasisPlateFillet;
                    BPLkakudo.WeldItem = SteelFrame.WeldCommon.Get.WeldInfo(
                        SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.BasisPlateFillet,
                        0, BPLThick, SteelFrame.WeldCommon.WeldEnums.WeldBui.Semi, false, BPLrate);
                    BPLkakudo.KindName = SteelFrame.WeldCommon.Get.ChartWeldName(BPLkakudo.WeldItem);

                    BPLkakudo.Thick = BPLThick;
                    // The BPL weld length follows the row's governing dimension: PLHeight for PL,
                    // Length otherwise. It is then scaled by the rate derived from the parent core
                    // weld's item.
                    if (MKdata.BzMatInfo.Shape == SteelFrame.BarModel.BarEnums.Shape.PL)
                    {
                        BPLkakudo.Len = MKdata.PLHeight;
                    }
                    else
                    {
                        BPLkakudo.Len = MKdata.Length;
                    }
                    double rate = SteelFrame.WeldCommon.Get.BPLWeldRate(kakudo.WeldItem);
                    BPLkakudo.Len *= rate;
                    BPLkakudo.WeldLen = SteelFrame.WeldCommon.Get.WeldLen(BPLkakudo.Len, BPLkakudo.WeldItem.Rate, 1);
                    BPLkakudo.TipLen = SteelFrame.WeldCommon.Get.TipLen(BPLkakudo.WeldItem.TipCode, BPLkakudo.Len, 1);
                    BPLkakudo.WeldMtl = SteelFrame.WeldCommon.Get.WeldMtlMass(BPLkakudo.WeldItem.HandAuto, BPLkakudo.WeldLen);
                    BPLkakudo.GouLen = SteelFrame.WeldCommon.Get.GouLen(BPLkakudo.WeldItem.JointCode, BPLkakudo.WeldItem.BackPlate, BPLkakudo.Len, 1);
                    BPLkakudo.MKind = zLNSFDChart.ChartEnums.MKind.Mat;
                    BPLkakudo.Place = weldMethod.Place;
                    BPLkakudo.WeldFace = zLNSFDChart.ChartEnums.WeldFace.None2;

                    MKdata.WeldData.Add(BPLkakudo);

                    // Pattern and kind fields are blanked, and the row is tagged BPL_CorePanel
                    // with that type's keyword as its name.
                    MKdata.MaterialKind = null;
                    MKdata.MaterialKindLiner2 = null;
                    MKdata.MaterialKindName = "";
                    MKdata.PatInfo_Type = zLNSFDLiner.Enums.PatInfo_Type.None;
                    MKdata.PatInfo_TypeName = "";
                    MKdata.ComponentType = zLNSFDLiner.Enums.ComponentType.BPL_CorePanel;
                    MKdata.ComponentType_Name = zLNSFDLiner.Get_KeyWord(MKdata.ComponentType.Value);
                    MKdata.PatInfo_Pattern = null;
                    MKdata.PatInfo_CutOff = null;
                    MKdata.PatInfo_Weld = null;
                    MKdata.PatInfo_PLCut = new List<zLNSFDLiner.Enums.PatInfo_PLCut>();
                    MKdata.HoleFlg = false;
                    MKdata.InsideDiameterFlg = false;
                    MKdata.TTK_Key = null;
                }
                // The first row is added as built and BPLCt - 1 copies follow, so each weld yields
                // BPLCt identical rows. For example, BPLCt 4 gives the original plus three copies,
                // each using the divided length.
                CoreTthkBPL.Add(MKdata);

                for (int d = 1; d < BPLCt; d++)
                {
                    zLNSFDChart.ChartTypes.ChartData mkData = new zLNSFDChart.ChartTypes.ChartData();
                    MKdata.Copy(ref mkData);
                    CoreTthkBPL.Add(mkData);
                }
            }
        }

        /// <summary>
        /// かさ上げ部材の溶接情報を作成
        /// </summary>
        private void BuildRaiseBzWelds(
            zLNSFDLiner.Types.SecMaterial MstPlate,
            zLNSFDLiner.Types.MaterialParts CorePL,
            out List<zLNSFDChart.ChartTypes.WeldData> CoreTthkWelds)
        {
            // Returns an empty list unless the master kind is RaiseBz; otherwise at most one weld
            // row is produced.
            CoreTthkWelds = new List<zLNSFDChart.ChartTypes.WeldData>();

            var kind = MstPlate.MstKind;
            if (kind != MasterDataStore.Enums.MstKind.RaiseBz)
            {
                return;
            }

            MasterDataStore.Records.RaiseBz boltData;
            // The RaiseBz record is fetched by MstID. Both branches below read their material and
            // weld settings from it.
            this.basisInfo.BzMst2.GetData_RaiseBz(MstPlate.MstID, out boltData);

            // JointPL parts get a continuous MiddlePieceFillet weld. Every other RaiseBz part gets
            // a MiddlePieceIntermittentFillet weld, and only when pitch and length data exist.
            if (MstPlate.Kind == zLNSFDLiner.Enums.SecMaterialKind.RaiseBz_JointPL)
            {
                zLNSFDChart.ChartTypes.WeldData mst2Kakudo = new zLNSFDChart.ChartTypes.WeldData();
                var weldMethod = SteelFrame.WeldCommon.Get.WeldMethod(
                    SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.MiddlePieceFillet, 0, SteelFrame.WeldCommon.WeldEnums.WeldBui.Semi);

                // 板厚を取得
                double thick = 0;
                int std = 0;
                List<double> worktype;
                // The weld thickness is the largest value in the member's thickness list. Starting
                // from 0, an empty list yields 0; e.g. 9, 12 and 6 give 12.
                zLNSFDLiner.Get_BzMstThickList(ref boltData.FBmat.BzMat, out worktype);

                for (int i = 0; i < worktype.Count; i++)
                {
                    if (thick < worktype[i])
                    {
                        thick = worktype[i];
                    }
                }
                std = boltData.FBmat.BzMat.StdW;

                mst2Kakudo.WeldBuiIndex = SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.MiddlePieceFillet;
                mst2Kakudo.WeldItem = SteelFrame.WeldCommon.Get.WeldInfo(
                    SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.MiddlePieceFillet,
                    0, thick, 
                    SteelFrame.WeldCommon.WeldEnums.WeldBui.Semi,
                    false,
                    std);
                mst2Kakudo.KindName = SteelFrame.WeldCommon.Get.ChartWeldName(mst2Kakudo.WeldItem);
                mst2Kakudo.Thick = thick;
                // The weld length is FH doubled, e.g. an FH of 150 gives 300.
                mst2Kakudo.Len = boltData.FBmat.BzMat.FH;
                mst2Kakudo.Len *= 2;
                mst2Kakudo.WeldLen = SteelFrame.WeldCommon.Get.WeldLen(mst2Kakudo.Len, mst2Kakudo.WeldItem.Rate, 1);
                mst2Kakudo.TipLen = SteelFrame.WeldCommon.Get.TipLen(mst2Kakudo.WeldItem.TipCode, mst2Kakudo.Len, 1);
                // UT uses the member's own shape rather than CORE.
                mst2Kakudo.UT = SteelFrame.WeldCommon.Get.UT(
                    boltData.FBmat.BzMat.Shape, mst2Kakudo.Len, 1, mst2Kakudo.WeldItem.UTAuto);
                mst2Kakudo.MKind = zLNSFDChart.ChartEnums.MKind.Mat;
                mst2Kakudo.WeldMtl = SteelFrame.WeldCommon.Get.WeldMtlMass(mst2Kakudo.WeldItem.HandAuto, mst2Kakudo.WeldLen);
                mst2Kakudo.GouLen = SteelFrame.WeldCommon.Get.GouLen(
                    mst2Kakudo.WeldItem.JointCode, mst2Kakudo.WeldItem.BackPlate, mst2Kakudo.Len, 1);
                mst2Kakudo.TabCt = 0;
                mst2Kakudo.Place = weldMethod.Place;
                mst2Kakudo.WeldFace = zLNSFDChart.ChartEnums.WeldFace.None2;

                CoreTthkWelds.Add(mst2Kakudo);
            }
            else
            {
                // 断続溶接のピッチと長さがあるかどうか
                if (!(boltData.mat.WeldSpan > 0))
                {
                    return;
                }
                if (!(boltData.mat.WeldLen > 0))
                {
                    return;
                }

                zLNSFDChart.ChartTypes.WeldData mst2Kakudo = new zLNSFDChart.ChartTypes.WeldData();
                var weldMethod = SteelFrame.WeldCommon.Get.WeldMethod(
                    SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.MiddlePieceIntermittentFillet, 0, SteelFrame.WeldCommon.WeldEnums.WeldBui.Semi);

                // 板厚を取得
                double thick = 0;
                int std = 0;
                List<double> worktype;
                // Same largest-thickness rule as the JointPL branch, applied to the member's
                // BzMatInfo material.
                zLNSFDLiner.Get_BzMstThickList(ref boltData.mat.BzMatInfo.Material, out worktype);
                for (int i = 0; i < worktype.Count; i++)
                {
                    if (thick < worktype[i])
                    {
                        thick = worktype[i];
                    }
                }
                std = boltData.mat.BzMatInfo.Material.StdW;

                mst2Kakudo.WeldBuiIndex = SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.MiddlePieceIntermittentFillet;
                mst2Kakudo.WeldItem = SteelFrame.WeldCommon.Get.WeldInfo(
                    SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.MiddlePieceIntermittentFillet,
                    0, thick, 
                    SteelFrame.WeldCommon.WeldEnums.WeldBui.Semi,
                    false,
                    std);
                mst2Kakudo.KindName = SteelFrame.WeldCommon.Get.ChartWeldName(mst2Kakudo.WeldItem);
                mst2Kakudo.Thick = thick;
                mst2Kakudo.Len = 0;

                // 分割数
                int split = (int)(CorePL.Length / boltData.mat.WeldSpan) + 1;
                mst2Kakudo.Len = boltData.mat.WeldLen * split;
                mst2Kakudo.Len *= 2;

                mst2Kakudo.WeldLen = SteelFrame.WeldCommon.Get.WeldLen(mst2Kakudo.Len, mst2Kakudo.WeldItem.Rate, 1);
                mst2Kakudo.TipLen = SteelFrame.WeldCommon.Get.TipLen(mst2Kakudo.WeldItem.TipCode, mst2Kakudo.Len, 1);
                // UT, weld material and gouging here are all derived from the total intermittent
                // length, each with a count of 1.
                mst2Kakudo.UT = SteelFrame.WeldCommon.Get.UT(
                    boltData.mat.BzMatInfo.Material.Shape, mst2Kakudo.Len, 1, mst2Kakudo.WeldItem.UTAuto);
                mst2Kakudo.MKind = zLNSFDChart.ChartEnums.MKind.Mat;
                mst2Kakudo.WeldMtl = SteelFrame.WeldCommon.Get.WeldMtlMass(mst2Kakudo.WeldItem.HandAuto, mst2Kakudo.WeldLen);
                mst2Kakudo.GouLen = SteelFrame.WeldCommon.Get.GouLen(
                    mst2Kakudo.WeldItem.JointCode, mst2Kakudo.WeldItem.BackPlate, mst2Kakudo.Len, 1);
                mst2Kakudo.TabCt = 0;
                mst2Kakudo.Place = weldMethod.Place;
                mst2Kakudo.WeldFace = zLNSFDChart.ChartEnums.WeldFace.None2;

                CoreTthkWelds.Add(mst2Kakudo);
            }
        }
    }
}
