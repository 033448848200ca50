/*
 * Computes the weld-line lengths for one steel plate and returns them as a list of
 * ResultWeldLenInfo entries. A plate carrying CAD weld data yields at most one entry, taken
 * straight from that data. Otherwise the plate is rebuilt through Reflect_PlateExtraInfo, and each
 * outline part and inner loop is walked figure by figure. Consecutive figures with the same weld
 * settings merge into one entry, whose ReturnPs/ReturnPe flags say whether a return length is
 * added at its start or end. Later passes run in fixed order over the shared list: box-web
 * folding, inner loops, flag clearing, doubling of two-sided brace welds, then fixed entries for a
 * few plate kinds, which are therefore never doubled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Geometry;

namespace LN
{
    /// <summary>
    /// 図化数量を計算する機能
    /// </summary>
    public partial class zLNSFDLiner
    {
        /// <summary>
        /// 鋼材データを元に溶接線長を求める
        /// </summary>
        /// <param name="vobjPlate">鋼材情報</param>
        /// <param name="vobjArgs">鋼材情報を取得するのに必要なパラメータ</param>
        /// <param name="vblnApproximateEstimate">概算計算フラグ　true：概算</param>
        /// <param name="rcolWeldLenInfo">計算結果</param>
        public void Get_WeldLenInfo_Plate(
            Types.Plate vobjPlate,
            Types.ReflectPlateExtraInfoArgs vobjArgs,
            bool vblnApproximateEstimate,
            out List<Types.ResultWeldLenInfo> rcolWeldLenInfo
            )
        {
            // lobjMidPos, lobjInsideMidPos and lobjCrossPos are passed by ref to the geometry
            // calls below, which write into them. Each value is read right after the call that
            // filled it, so nothing is carried from one figure or sleeve to the next.
            zDL_Point lobjMidPos = default(zDL_Point);
            zDL_Point lobjInsideMidPos = default(zDL_Point);
            zDL_3DPoint lobjCrossPos = default(zDL_3DPoint);
            // The out list is created before any early return, so callers receive a list even when
            // the method stops at the CAD check; it is empty when the CAD weld index is Null.
            rcolWeldLenInfo = new List<Types.ResultWeldLenInfo>();

            {
                // When CAD weld data is attached, it replaces the geometry calculation entirely.
                // No outline is walked and no doubling or return lengths are applied. The result
                // holds either nothing or one entry copied from CADInfo with fixed defaults: Right
                // tip, no half gap, no joint parent and side kind None.
                if (vobjPlate.CADInfo != null)
                {
                    // A Null weld index on the CAD data is treated as no weld. The method returns
                    // the empty list instead of falling through to the geometry calculation.
                    if (vobjPlate.CADInfo.WeldBuiIndex == SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.Null)
                    {
                        return;
                    }
                    Types.ResultWeldLenInfo lobjCadWeld = new Types.ResultWeldLenInfo();
                    lobjCadWeld.BuiIndex = vobjPlate.CADInfo.WeldBuiIndex;
                    lobjCadWeld.MethodID = vobjPlate.CADInfo.WeldMethodID;
                    lobjCadWeld.Bui = vobjPlate.CADInfo.WeldBui;
                    lobjCadWeld.WeldTip = Enums.Figure2DSideWeldTip.Right;
                    lobjCadWeld.GapHalf = false;
                    lobjCadWeld.Length = vobjPlate.CADInfo.WeldLength;
                    lobjCadWeld.Parent_JointI = false;
                    lobjCadWeld.SideKind = Enums.Figure2DSideKind2.None;
                    rcolWeldLenInfo.Add(lobjCadWeld);
                    return;
                }
            }

            // Reflect_PlateExtraInfo runs on lobjPlate, built from the input, with an args object
            // built from vobjArgs whose ExInfo asks for weld-length data. From here on, outline
            // geometry, Thick and Standard are read from lobjPlate. Kind is still read from
            // vobjPlate, and the main object's type, ID, PartsNo and BzMst from vobjArgs.
            Types.Plate lobjPlate = new Types.Plate(ref vobjPlate);
            Types.ReflectPlateExtraInfoArgs lobjArgs = new Types.ReflectPlateExtraInfoArgs(vobjArgs);
            lobjArgs.ExInfo = Enums.Calc_PlateExInfo.GetWeldLength;
            Reflect_PlateExtraInfo(ref lobjPlate, lobjArgs);
            // objWeldLenInfo collects, in order, the entries of every part, every inner loop and
            // the special cases. Later passes change entries through locals taken from this list.
            // This works because CalcWeldLenInfo is a reference type: its fields are assigned
            // directly through the list indexer further down, so such a local is the stored entry
            // itself.
            List<MaterialTypes.CalcWeldLenInfo> objWeldLenInfo = new List<MaterialTypes.CalcWeldLenInfo>();

            // Each outline part is handled on its own. A part with any V-groove side takes the
            // groove branch. All other parts take the branch that splits scallop arcs and rotates
            // the figure list. Both branches append to the same shared list.
            for (int iPtsNo = 0; iPtsNo < lobjPlate.Parts.Count; iPtsNo++)
            {
                // The inserts, removals and side-info rewrites below are made through pobjParts,
                // which is not written back into lobjPlate.Parts.
                Types.PlateParts pobjParts = new Types.PlateParts(lobjPlate.Parts[iPtsNo]);
                // Index of this part's first entry in the shared list. The non-groove branch uses
                // it at the end to clear the return flags of a weld that wraps from the last
                // figure back to the first.
                int lintPartStartIdx = objWeldLenInfo.Count;
                //開先ありフラグ
                bool lblnScallopWeld = false;
                // A single VWeld side anywhere in the part sends the whole part through the groove
                // branch, and the scan stops at the first one found. Figures without side info are
                // skipped.
                for (int lintScallopWeldKind = 0; lintScallopWeldKind < pobjParts.Figure.Count; lintScallopWeldKind++)
                {
                    Types.Figure2D pobjFigure = pobjParts.Figure[lintScallopWeldKind];
                    if (pobjFigure.SideInfo != null)
                    {
                        if (pobjFigure.SideInfo.WeldBuiIndex == SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.VWeld)
                        {
                            lblnScallopWeld = true;
                            break;
                        }
                    }
                }
                if (lblnScallopWeld == true)
                {
                    //開先あり
                    #region 開先ありの場合
                    #region 開先タイプの元データを修正する
                    for (int iFigNo = 0; iFigNo < pobjParts.Figure.Count; iFigNo++)
                    {
                        Types.Figure2D pobjFigure = pobjParts.Figure[iFigNo];
                        // Scallop corner arcs in a grooved part are not split. A scallop instead
                        // takes over the side info of a neighbour that is a Material face
                        // connection with one of the listed FaceEx values; previous and next wrap
                        // around the list. When both neighbours qualify, the next one wins,
                        // because the loop checks previous then next and keeps the last match.
                        if (pobjFigure.SideKind == Enums.Figure2DSideKind2.xScallop_CornerR)
                        {
                            Types.Figure2D_SideInfo[] objTmpSideInfo = new Types.Figure2D_SideInfo[2];
                            int iFig = iFigNo - 1;
                            if (iFig < 0)
                            {
                                iFig = pobjParts.Figure.Count - 1;
                            }
                            objTmpSideInfo[0] = pobjParts.Figure[iFig].SideInfo;
                            iFig = iFigNo + 1;
                            if (iFig > pobjParts.Figure.Count - 1)
                            {
                                iFig = 0;
                            }
                            objTmpSideInfo[1] = pobjParts.Figure[iFig].SideInfo;
                            int lintTmpInsert = -1;
                            for (int lintTmpInfoNo = 0; lintTmpInfoNo < objTmpSideInfo.Length; lintTmpInfoNo++)
                            {
                                if (objTmpSideInfo[lintTmpInfoNo] != null)
                                {
                                    if (objTmpSideInfo[lintTmpInfoNo].Kind == Enums.DataType.Material)
                                    {
                                        Types.Figure2D_SideExMaterial lobjExInfo = (Types.Figure2D_SideExMaterial)objTmpSideInfo[lintTmpInfoNo].ExtraInfo;
                                        if (lobjExInfo.ConKind == Enums.PlateConMatKind.Face)
                                        {
                                            if (lobjExInfo.FaceEx == 11 ||
                                                lobjExInfo.FaceEx == 21 ||
                                                lobjExInfo.FaceEx == 31 ||
                                                lobjExInfo.FaceEx == 41)
                                            {
                                                lintTmpInsert = lintTmpInfoNo;
                                            }
                                        }
                                    }
                                }
                            }
                            if (lintTmpInsert != -1)
                            {
                                // With the neighbour's weld settings copied in, the scallop
                                // compares equal to that neighbour in the merge walk below. When
                                // the two are walked one after the other, the scallop's length
                                // joins the same entry. A scallop with no qualifying neighbour
                                // keeps its own side info.
                                pobjFigure.SideInfo = new Types.Figure2D_SideInfo(ref objTmpSideInfo[lintTmpInsert]);
                            }
                        }
                    }
                    #endregion

                    // Comparison state for the groove merge walk. lobjCompBuiIndex is nullable
                    // here. null means the previous figure had no side info, or no figure has been
                    // seen yet in this part. The Null enum value means the previous side exists
                    // but carries no weld. The two lead to different ReturnPs values below.
                    SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex? lobjCompBuiIndex = null;
                    int lintCompMethodID = 0;
                    Enums.Figure2DSideWeldTip lenmCompTip = Enums.Figure2DSideWeldTip.Right;
                    bool lblnCompGapHalf = false;
                    for (int iFigNo = 0; iFigNo < pobjParts.Figure.Count; iFigNo++)
                    {
                        Types.Figure2D pobjFigure = pobjParts.Figure[iFigNo];
                        if (pobjFigure.SideInfo == null)
                        {
                            lobjCompBuiIndex = null;
                        }
                        else
                        {
                            // Merging compares against the last entry in the shared list. The
                            // comparison state starts as null for every part, so the first welded
                            // figure of a part never matches an entry left by an earlier part.
                            if (objWeldLenInfo.Count > 0)
                            {
                                MaterialTypes.CalcWeldLenInfo lsructTmpWeld = objWeldLenInfo[objWeldLenInfo.Count - 1];
                                // A figure counts as the same weld only if the previous figure was
                                // welded and its index, method, tip and half-gap flag all equal
                                // this side's. Its length is then added to the open entry.
                                // Example: two adjacent sides of 120 and 80 with identical
                                // settings give one entry of 200.
                                if (lobjCompBuiIndex != SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.Null &&
                                    lobjCompBuiIndex == pobjFigure.SideInfo.WeldBuiIndex &&
                                    lintCompMethodID == pobjFigure.SideInfo.WeldMethodID &&
                                    lenmCompTip == pobjFigure.SideInfo.WeldTip &&
                                    lblnCompGapHalf == pobjFigure.SideInfo.WeldGapHalf)
                                {
                                    //同じ
                                    lsructTmpWeld.Length += pobjFigure.GetLength();
                                    continue;
                                }
                                else
                                {
                                    //異なる
                                    if (pobjFigure.SideInfo.WeldBuiIndex == SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.Null)
                                    {
                                        // A welded run followed by a side whose weld index is Null
                                        // loses its end return. A run followed by a figure with no
                                        // side info keeps it, since that case never reaches this
                                        // point.
                                        lsructTmpWeld.ReturnPe = false;
                                    }
                                }
                            }
                            // A Null-index side opens no entry. Recording Null rather than null
                            // here makes the next welded figure start with ReturnPs false.
                            if (pobjFigure.SideInfo.WeldBuiIndex == SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.Null)
                            {
                                lobjCompBuiIndex = pobjFigure.SideInfo.WeldBuiIndex;
                            }
                            else
                            {
                                MaterialTypes.CalcWeldLenInfo lsructTmpWeld = new MaterialTypes.CalcWeldLenInfo();
                                lsructTmpWeld.BuiIndex = pobjFigure.SideInfo.WeldBuiIndex;
                                lsructTmpWeld.MethodID = pobjFigure.SideInfo.WeldMethodID;
                                lsructTmpWeld.Bui = pobjFigure.SideInfo.WeldBui;
                                lsructTmpWeld.WeldTip = pobjFigure.SideInfo.WeldTip;
                                lsructTmpWeld.GapHalf = pobjFigure.SideInfo.WeldGapHalf;
                                lsructTmpWeld.Length = pobjFigure.GetLength();
                                lsructTmpWeld.SideKind = pobjFigure.SideKind;
                                // ReturnPs is true only when no welded or Null-index side came
                                // directly before, for example at the first figure of the part. A
                                // preceding welded figure with other settings, or a Null-index
                                // side, gives false. ReturnPe is not assigned here.
                                if (lobjCompBuiIndex == null)
                                {
                                    lsructTmpWeld.ReturnPs = true;
                                }
                                else
                                {
                                    lsructTmpWeld.ReturnPs = false;
                                }
                                objWeldLenInfo.Add(lsructTmpWeld);
                                // The comparison state changes only when an entry is opened, so a
                                // merged figure leaves it as it was.
                                lobjCompBuiIndex = pobjFigure.SideInfo.WeldBuiIndex;
                                lintCompMethodID = pobjFigure.SideInfo.WeldMethodID;
                                lenmCompTip = pobjFigure.SideInfo.WeldTip;
                                lblnCompGapHalf = pobjFigure.SideInfo.WeldGapHalf;
                            }
                        }
                    }
                    #endregion
                }
                else
                {
                    //開先無し
                    #region 開先無しの場合
                    #region スカラップの円弧を中点で分割する
                    for (int iFigNo = pobjParts.Figure.Count - 1; iFigNo >= 0; iFigNo--)
                    {
                        Types.Figure2D pobjFigure = pobjParts.Figure[iFigNo];
                        if (pobjFigure.SideKind == Enums.Figure2DSideKind2.xScallop_CornerR ||
                            pobjFigure.SideKind == Enums.Figure2DSideKind2.xScallop_CurveR ||
                            pobjFigure.SideKind == Enums.Figure2DSideKind2.xScallop_RollR)
                        {
                            Types.Figure2D_SideInfo[] objTmpSideInfo = new Types.Figure2D_SideInfo[2];
                            int iFig = iFigNo - 1;
                            if (iFig < 0)
                            {
                                iFig = pobjParts.Figure.Count - 1;
                            }
                            objTmpSideInfo[0] = pobjParts.Figure[iFig].SideInfo;
                            iFig = iFigNo + 1;
                            if (iFig > pobjParts.Figure.Count - 1)
                            {
                                iFig = 0;
                            }
                            objTmpSideInfo[1] = pobjParts.Figure[iFig].SideInfo;
                            // Only figures of kind Arc are split. A scallop of any other kind
                            // keeps its geometry and its own side info.
                            if (pobjFigure.Kind == Enums.Figure2DKind.Arc)
                            {
                                Arc2D zDL_Arc = (Arc2D)pobjFigure.Figure;
                                zDLCAD.MidPos.Arc(ref zDL_Arc.Pc, zDL_Arc.R, ref zDL_Arc.Ps, ref zDL_Arc.Pe, zDL_Arc.Direction, ref lobjMidPos);
                                // A copy of the arc is placed right after it. At the last index
                                // Add appends, elsewhere Insert puts it at iFigNo + 1, so in both
                                // cases the copy sits at iFigNo + 1.
                                if (iFigNo == pobjParts.Figure.Count - 1)
                                {
                                    pobjParts.Figure.Add(new Types.Figure2D(ref pobjFigure));
                                }
                                else
                                {
                                    pobjParts.Figure.Insert(iFigNo + 1, new Types.Figure2D(ref pobjFigure));
                                }
                                // The original gets the midpoint as the edge selected by flag
                                // false, and the copy gets it through flag true, so the two halves
                                // meet at the midpoint. The first half then takes the previous
                                // neighbour's side info and the second half the next neighbour's;
                                // a null neighbour gives a null side. Each half is thus welded
                                // like the edge it touches.
                                pobjFigure.Set_EdgePoint(false, ref lobjMidPos);
                                if (objTmpSideInfo[0] == null)
                                {
                                    pobjFigure.SideInfo = null;
                                }
                                else
                                {
                                    pobjFigure.SideInfo = new Types.Figure2D_SideInfo(ref objTmpSideInfo[0]);
                                }
                                pobjParts.Figure[iFigNo + 1].Set_EdgePoint(true, ref lobjMidPos);
                                if (objTmpSideInfo[1] == null)
                                {
                                    pobjParts.Figure[iFigNo + 1].SideInfo = null;
                                }
                                else
                                {
                                    pobjParts.Figure[iFigNo + 1].SideInfo = new Types.Figure2D_SideInfo(ref objTmpSideInfo[1]);
                                }
                            }
                        }
                    }
                    #endregion

                    #region 先頭の溶接開始位置を取得する（同じ溶接情報の図化位置が２つに分かれているとき）
                    // Finds the first figure whose predecessor lacks side info or has a different
                    // weld index; for index 0 the predecessor is the last figure. That is where a
                    // weld run begins or ends. Only the weld index is compared here, not method,
                    // tip or half gap. If every pair matches, lintStartPos stays 0.
                    int lintStartPos = 0;
                    for (int lintFigNo = 0; lintFigNo < pobjParts.Figure.Count; lintFigNo++)
                    {
                        Types.Figure2D[] FigPair = new Types.Figure2D[2];
                        if (lintFigNo == 0)
                        {
                            FigPair[0] = pobjParts.Figure[pobjParts.Figure.Count - 1];
                        }
                        else
                        {
                            FigPair[0] = pobjParts.Figure[lintFigNo - 1];
                        }
                        FigPair[1] = pobjParts.Figure[lintFigNo];
                        if (FigPair[0].SideInfo == null || FigPair[1].SideInfo == null)
                        {
                            lintStartPos = lintFigNo;
                            break;
                        }
                        else if (FigPair[0].SideInfo.WeldBuiIndex != FigPair[1].SideInfo.WeldBuiIndex)
                        {
                            lintStartPos = lintFigNo;
                            break;
                        }
                    }
                    // Rotates the list to start at that boundary, so a weld running across the end
                    // and start of the list is walked as one run. Example: five figures with the
                    // boundary at index 2 become 2, 3, 4, 0, 1, since figures 0 and 1 are appended
                    // and then the first two removed.
                    if (lintStartPos != 0)
                    {
                        for (int lintFigNo = 0; lintFigNo < lintStartPos; lintFigNo++)
                        {
                            pobjParts.Figure.Add(pobjParts.Figure[lintFigNo]);
                        }
                        pobjParts.Figure.RemoveRange(0, lintStartPos);
                    }
                    #endregion

                    // lenmTmpPreSideKind holds the side kind of the figure walked just before. It
                    // stays None for plates that are not material webs, or when the main material
                    // cannot be found.
                    Enums.Figure2DSideKind2 lenmTmpPreSideKind = Enums.Figure2DSideKind2.None;
                    // For a web of a main material, the flanges of the same material part are
                    // looked up. Web_OutlineUp is kept only if the part has an upper flange plate,
                    // and Web_OutlineDn only if it has a lower one. When both exist the set holds
                    // two kinds and nothing changes. Otherwise outline sides without their flange
                    // are reset to None, so the web rules below ignore them.
                    if (vobjPlate.Kind == Enums.PlateKind.Material_Web &&
                        vobjArgs.Main_Type == Enums.DataType.Material)
                    {
                        Types.Material lobjTmpMaterial;
                        bool lblnStrinerUseFlg = Get_Material(Enums.IDKind.ID, vobjArgs.Main_ID, out lobjTmpMaterial);
                        if (lblnStrinerUseFlg == true)
                        {
                            Types.MaterialParts lobjTmpMatParts = lobjTmpMaterial.Parts[vobjArgs.PartsNo];
                            HashSet<Enums.Figure2DSideKind2> lobjTmpPlateKind = new HashSet<Enums.Figure2DSideKind2>();
                            for (int lintTmpPlateNo = 0; lintTmpPlateNo < lobjTmpMatParts.Plate.Count; lintTmpPlateNo++)
                            {
                                if (lobjTmpMatParts.Plate[lintTmpPlateNo].Kind == Enums.PlateKind.Material_FlgUp)
                                {
                                    lobjTmpPlateKind.Add(Enums.Figure2DSideKind2.Web_OutlineUp);
                                }
                                else if (lobjTmpMatParts.Plate[lintTmpPlateNo].Kind == Enums.PlateKind.Material_FlgDn)
                                {
                                    lobjTmpPlateKind.Add(Enums.Figure2DSideKind2.Web_OutlineDn);
                                }
                            }
                            if (lobjTmpPlateKind.Count < 2)
                            {
                                for (int lintFigNo = 0; lintFigNo < pobjParts.Figure.Count; lintFigNo++)
                                {
                                    if (pobjParts.Figure[lintFigNo].SideKind == Enums.Figure2DSideKind2.Web_OutlineUp ||
                                        pobjParts.Figure[lintFigNo].SideKind == Enums.Figure2DSideKind2.Web_OutlineDn)
                                    {
                                        if (!(lobjTmpPlateKind.Contains(pobjParts.Figure[lintFigNo].SideKind)))
                                        {
                                            pobjParts.Figure[lintFigNo].SideKind = Enums.Figure2DSideKind2.None;
                                        }
                                    }
                                }
                            }
                            // The walk starts with the last figure's side kind as its predecessor,
                            // because the figure list is treated as closed.
                            lenmTmpPreSideKind = pobjParts.Figure[pobjParts.Figure.Count - 1].SideKind;
                        }
                    }
                    // Comparison state for the non-groove walk. Here the Null enum value stands
                    // both for a missing side and for a Null weld index.
                    SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex lobjCompBuiIndex = SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.Null;
                    int lintCompMethodID = 0;
                    Enums.Figure2DSideWeldTip lenmCompTip = Enums.Figure2DSideWeldTip.Right;
                    bool lblnCompGapHalf = false;
                    for (int iFigNo = 0; iFigNo < pobjParts.Figure.Count; iFigNo++)
                    {
                        Types.Figure2D pobjFigure = pobjParts.Figure[iFigNo];
                        // Web rule for a WebCut edge shape directly followed by an upper or lower
                        // web outline that has no weld. If the edge shape opened a run, that run
                        // loses its end return, the run is closed and the outline figure is
                        // skipped.
                        if (vobjPlate.Kind == Enums.PlateKind.Material_Web)
                        {
                            if (lenmTmpPreSideKind == Enums.Figure2DSideKind2.WebCut_EdgeShapeLF ||
                                lenmTmpPreSideKind == Enums.Figure2DSideKind2.WebCut_EdgeShapeRG)
                            {
                                if (pobjFigure.SideKind == Enums.Figure2DSideKind2.Web_OutlineUp ||
                                    pobjFigure.SideKind == Enums.Figure2DSideKind2.Web_OutlineDn)
                                {
                                    if (pobjFigure.SideInfo == null ||
                                        pobjFigure.SideInfo.WeldBuiIndex == SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.Null)
                                    {
                                        if (lobjCompBuiIndex != SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.Null)
                                        {
                                            MaterialTypes.CalcWeldLenInfo lsructTmpWeld = objWeldLenInfo[objWeldLenInfo.Count - 1];
                                            lsructTmpWeld.ReturnPe = false;
                                            lobjCompBuiIndex = SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.Null;
                                            lenmTmpPreSideKind = pobjFigure.SideKind;
                                            continue;
                                        }
                                    }
                                }
                            }
                        }
                        // Unwelded figures, meaning no side info or a Null weld index, close any
                        // open run without touching its flags. An entry followed by such a figure
                        // keeps its ReturnPe.
                        if (pobjFigure.SideInfo == null)
                        {
                            lobjCompBuiIndex = SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.Null;
                            lenmTmpPreSideKind = pobjFigure.SideKind;
                        }
                        else if (pobjFigure.SideInfo.WeldBuiIndex == SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.Null)
                        {
                            lobjCompBuiIndex = SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.Null;
                            lenmTmpPreSideKind = pobjFigure.SideKind;
                        }
                        else
                        {
                            // In an approximate estimate no merging happens. Each welded figure
                            // becomes its own entry, and all return flags are cleared later
                            // anyway.
                            if (vblnApproximateEstimate == false)
                            {
                                // Exact mode merges a figure into the last entry when index,
                                // method, tip and half gap all match the open run. The rotation
                                // above matters here: without it, a run split across the list ends
                                // would become two entries.
                                if (lobjCompBuiIndex == pobjFigure.SideInfo.WeldBuiIndex &&
                                    lintCompMethodID == pobjFigure.SideInfo.WeldMethodID &&
                                    lenmCompTip == pobjFigure.SideInfo.WeldTip &&
                                    lblnCompGapHalf == pobjFigure.SideInfo.WeldGapHalf)
                                {
                                    //同じ
                                    MaterialTypes.CalcWeldLenInfo lsructTmpWeld = objWeldLenInfo[objWeldLenInfo.Count - 1];
                                    lsructTmpWeld.Length += pobjFigure.GetLength();
                                    lenmTmpPreSideKind = pobjFigure.SideKind;
                                    continue;
                                }
                                else
                                {
                                    //異なる
                                    if (lobjCompBuiIndex != SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.Null)
                                    {
                                        MaterialTypes.CalcWeldLenInfo lsructTmpWeld = objWeldLenInfo[objWeldLenInfo.Count - 1];
                                        lsructTmpWeld.ReturnPe = false;
                                    }
                                }
                            }
                            MaterialTypes.CalcWeldLenInfo lsructTmpWeldLenInfo = new MaterialTypes.CalcWeldLenInfo();
                            lsructTmpWeldLenInfo.BuiIndex = pobjFigure.SideInfo.WeldBuiIndex;
                            lsructTmpWeldLenInfo.MethodID = pobjFigure.SideInfo.WeldMethodID;
                            lsructTmpWeldLenInfo.Bui = pobjFigure.SideInfo.WeldBui;
                            lsructTmpWeldLenInfo.WeldTip = pobjFigure.SideInfo.WeldTip;
                            lsructTmpWeldLenInfo.GapHalf = pobjFigure.SideInfo.WeldGapHalf;
                            lsructTmpWeldLenInfo.Length = pobjFigure.GetLength();
                            // For a half-gap side against another material, both materials are
                            // fetched by ID. Parent_JointI is set when the main material's Code is
                            // greater than the neighbour's; otherwise it is not assigned.
                            if (vobjArgs.Main_Type == Enums.DataType.Material &&
                                pobjFigure.SideInfo.Kind == Enums.DataType.Material &&
                                pobjFigure.SideInfo.WeldGapHalf == true)
                            {
                                //ジョイント鋼材のiパターンかどうか
                                Types.Material[] pobjTmpMaterial = new Types.Material[2];
                                Get_Material(Enums.IDKind.ID, vobjArgs.Main_ID, out pobjTmpMaterial[0]);
                                Get_Material(Enums.IDKind.ID, pobjFigure.SideInfo.KindID, out pobjTmpMaterial[1]);
                                if (pobjTmpMaterial[0].Code > pobjTmpMaterial[1].Code)
                                {
                                    lsructTmpWeldLenInfo.Parent_JointI = true;
                                }
                            }
                            lsructTmpWeldLenInfo.SideKind = pobjFigure.SideKind;
                            // ReturnPs is only ever set false in this branch. That happens when a
                            // welded run directly precedes this entry, and for a web edge shape
                            // that follows a web outline with no run open.
                            if (lobjCompBuiIndex != SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.Null)
                            {
                                lsructTmpWeldLenInfo.ReturnPs = false;
                            }
                            if (vobjPlate.Kind == Enums.PlateKind.Material_Web &&
                                lobjCompBuiIndex == SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.Null &&
                                (pobjFigure.SideKind == Enums.Figure2DSideKind2.WebCut_EdgeShapeLF ||
                                    pobjFigure.SideKind == Enums.Figure2DSideKind2.WebCut_EdgeShapeRG) &&
                                    (lenmTmpPreSideKind == Enums.Figure2DSideKind2.Web_OutlineUp ||
                                     lenmTmpPreSideKind == Enums.Figure2DSideKind2.Web_OutlineDn))
                            {
                                lsructTmpWeldLenInfo.ReturnPs = false;
                            }
                            objWeldLenInfo.Add(lsructTmpWeldLenInfo);
                            lobjCompBuiIndex = pobjFigure.SideInfo.WeldBuiIndex;
                            lintCompMethodID = pobjFigure.SideInfo.WeldMethodID;
                            lenmCompTip = pobjFigure.SideInfo.WeldTip;
                            lblnCompGapHalf = pobjFigure.SideInfo.WeldGapHalf;
                            lenmTmpPreSideKind = pobjFigure.SideKind;
                        }
                    }
                    // Wrap-around case: if this part produced entries and both its first and last
                    // figures are welded, the run continues across the list ends. The part's first
                    // entry then loses its start return and its last entry its end return. The
                    // weld indices of those two figures are not compared.
                    if (objWeldLenInfo.Count > lintPartStartIdx)
                    {
                        if (pobjParts.Figure[0].SideInfo != null &&
                            pobjParts.Figure[0].SideInfo.WeldBuiIndex != SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.Null)
                        {
                            if (pobjParts.Figure[pobjParts.Figure.Count - 1].SideInfo != null &&
                                pobjParts.Figure[pobjParts.Figure.Count - 1].SideInfo.WeldBuiIndex != SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.Null)
                            {
                                MaterialTypes.CalcWeldLenInfo lsructTmpWeldFirst = objWeldLenInfo[lintPartStartIdx];
                                lsructTmpWeldFirst.ReturnPs = false;
                                MaterialTypes.CalcWeldLenInfo lsructTmpWeldBack = objWeldLenInfo[objWeldLenInfo.Count - 1];
                                lsructTmpWeldBack.ReturnPe = false;
                            }
                        }
                    }
                    #endregion
                }
            }

            #region ウェブ（ボックス鋼材用）
            // Box webs: every entry with side kind Web_OutlineUp is folded into the first such
            // entry, and every Web_OutlineDn entry into the first Web_OutlineDn entry. This spans
            // the entries of all parts. The first indices are found first, and that scan stops
            // once both are known.
            if (vobjPlate.Kind == Enums.PlateKind.Material_BoxLf ||
                vobjPlate.Kind == Enums.PlateKind.Material_BoxRg)
            {
                int TmpUpIndex = -1;
                int TmpDnIndex = -1;
                for (int iWeldNo = 0; iWeldNo < objWeldLenInfo.Count; iWeldNo++)
                {
                    MaterialTypes.CalcWeldLenInfo lstrctTmpInfo = objWeldLenInfo[iWeldNo];
                    if (lstrctTmpInfo.SideKind == Enums.Figure2DSideKind2.Web_OutlineUp)
                    {
                        if (TmpUpIndex == -1)
                        {
                            TmpUpIndex = iWeldNo;
                        }
                    }
                    else if (lstrctTmpInfo.SideKind == Enums.Figure2DSideKind2.Web_OutlineDn)
                    {
                        if (TmpDnIndex == -1)
                        {
                            TmpDnIndex = iWeldNo;
                        }
                    }
                    if (TmpUpIndex != -1 && TmpDnIndex != -1)
                    {
                        break;
                    }
                }
                // Example: entries Up 100, X 40, Up 50, Dn 80 become Up 150, X 40, Dn 80. Besides
                // length, one return flag is copied from each folded entry: for BoxLf the start
                // flag from Up and the end flag from Dn, for BoxRg the reverse. With several
                // folded entries, the last one processed decides the flag.
                if (TmpUpIndex != -1 || TmpDnIndex != -1)
                {
                    List<int> lobjRsvRemoveIndex = new List<int>();
                    for (int iWeldNo = 0; iWeldNo < objWeldLenInfo.Count; iWeldNo++)
                    {
                        MaterialTypes.CalcWeldLenInfo lstrctTmpInfo = objWeldLenInfo[iWeldNo];
                        if (TmpUpIndex != iWeldNo && TmpDnIndex != iWeldNo)
                        {
                            MaterialTypes.CalcWeldLenInfo lstrctMovInfo;
                            if (lstrctTmpInfo.SideKind == Enums.Figure2DSideKind2.Web_OutlineUp)
                            {
                                lstrctMovInfo = objWeldLenInfo[TmpUpIndex];
                            }
                            else if (lstrctTmpInfo.SideKind == Enums.Figure2DSideKind2.Web_OutlineDn)
                            {
                                lstrctMovInfo = objWeldLenInfo[TmpDnIndex];
                            }
                            else
                            {
                                continue;
                            }
                            lstrctMovInfo.Length += lstrctTmpInfo.Length;
                            if (vobjPlate.Kind == Enums.PlateKind.Material_BoxLf)
                            {
                                if (lstrctTmpInfo.SideKind == Enums.Figure2DSideKind2.Web_OutlineUp)
                                {
                                    lstrctMovInfo.ReturnPs = lstrctTmpInfo.ReturnPs;
                                }
                                else if (lstrctTmpInfo.SideKind == Enums.Figure2DSideKind2.Web_OutlineDn)
                                {
                                    lstrctMovInfo.ReturnPe = lstrctTmpInfo.ReturnPe;
                                }
                            }
                            else if (vobjPlate.Kind == Enums.PlateKind.Material_BoxRg)
                            {
                                if (lstrctTmpInfo.SideKind == Enums.Figure2DSideKind2.Web_OutlineUp)
                                {
                                    lstrctMovInfo.ReturnPe = lstrctTmpInfo.ReturnPe;
                                }
                                else if (lstrctTmpInfo.SideKind == Enums.Figure2DSideKind2.Web_OutlineDn)
                                {
                                    lstrctMovInfo.ReturnPs = lstrctTmpInfo.ReturnPs;
                                }
                            }
                            else
                            {
                                continue;
                            }
                            lobjRsvRemoveIndex.Add(iWeldNo);
                        }
                    }
                    // Removal runs from the highest recorded index down, so the indices still to
                    // be removed do not shift.
                    for (int iWeldNo = lobjRsvRemoveIndex.Count - 1; iWeldNo >= 0; iWeldNo--)
                    {
                        objWeldLenInfo.RemoveAt(lobjRsvRemoveIndex[iWeldNo]);
                    }
                }
            }
            #endregion

            #region インナープレート追加
            // Inner loops are handled after the box-web folding, so their entries are never
            // folded. They come before the doubling pass, so they are still doubled when their
            // weld calls for it. Scallop arcs are split at the midpoint exactly as in the outline.
            for (int iPNo = 0; iPNo < lobjPlate.Parts.Count; iPNo++)
            {
                if (lobjPlate.Parts[iPNo].Inside.Count > 0)
                {
                    for (int iInNo = 0; iInNo < lobjPlate.Parts[iPNo].Inside.Count; iInNo++)
                    {
                        Types.PlateInside pobjInside = new Types.PlateInside(lobjPlate.Parts[iPNo].Inside[iInNo]);
                        for (int iFigNo = pobjInside.Figure.Count - 1; iFigNo >= 0; iFigNo--)
                        {
                            Types.Figure2D pobjFigure = pobjInside.Figure[iFigNo];
                            if (pobjFigure.SideKind == Enums.Figure2DSideKind2.xScallop_CornerR ||
                                pobjFigure.SideKind == Enums.Figure2DSideKind2.xScallop_CurveR ||
                                pobjFigure.SideKind == Enums.Figure2DSideKind2.xScallop_RollR)
                            {
                                Types.Figure2D_SideInfo[] objTmpSideInfo = new Types.Figure2D_SideInfo[2];
                                int iFig = iFigNo - 1;
                                if (iFig < 0)
                                {
                                    iFig = pobjInside.Figure.Count - 1;
                                }
                                objTmpSideInfo[0] = pobjInside.Figure[iFig].SideInfo;
                                iFig = iFigNo + 1;
                                if (iFig > pobjInside.Figure.Count - 1)
                                {
                                    iFig = 0;
                                }
                                objTmpSideInfo[1] = pobjInside.Figure[iFig].SideInfo;
                                if (pobjFigure.Kind == Enums.Figure2DKind.Arc)
                                {
                                    Arc2D zDL_Arc = (Arc2D)pobjFigure.Figure;
                                    // Same midpoint split as for the outline: the original half
                                    // takes the previous neighbour's side info and the inserted
                                    // half the next neighbour's.
                                    zDLCAD.MidPos.Arc(ref zDL_Arc.Pc, zDL_Arc.R, ref zDL_Arc.Ps, ref zDL_Arc.Pe, zDL_Arc.Direction, ref lobjInsideMidPos);
                                    if (iFigNo == pobjInside.Figure.Count - 1)
                                    {
                                        pobjInside.Figure.Add(new Types.Figure2D(ref pobjFigure));
                                    }
                                    else
                                    {
                                        pobjInside.Figure.Insert(iFigNo + 1, new Types.Figure2D(ref pobjFigure));
                                    }
                                    pobjFigure.Set_EdgePoint(false, ref lobjInsideMidPos);
                                    if (objTmpSideInfo[0] == null)
                                    {
                                        pobjFigure.SideInfo = null;
                                    }
                                    else
                                    {
                                        pobjFigure.SideInfo = new Types.Figure2D_SideInfo(ref objTmpSideInfo[0]);
                                    }
                                    pobjInside.Figure[iFigNo + 1].Set_EdgePoint(true, ref lobjInsideMidPos);
                                    if (objTmpSideInfo[1] == null)
                                    {
                                        pobjInside.Figure[iFigNo + 1].SideInfo = null;
                                    }
                                    else
                                    {
                                        pobjInside.Figure[iFigNo + 1].SideInfo = new Types.Figure2D_SideInfo(ref objTmpSideInfo[1]);
                                    }
                                }
                            }
                        }

                        // Inner-loop merging differs from the outline walk in several ways. The
                        // list is not rotated, the half-gap flag is not compared, and each entry
                        // gets both return flags and Parent_JointI false. A weld running across
                        // the end and start of the loop therefore stays as two entries.
                        SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex lobjCompBuiIndex = SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.Null;
                        int lintCompMethodID = 0;
                        Enums.Figure2DSideWeldTip lenmCompTip = Enums.Figure2DSideWeldTip.Right;
                        for (int iFigNo = 0; iFigNo < pobjInside.Figure.Count; iFigNo++)
                        {
                            Types.Figure2D pobjFigure = pobjInside.Figure[iFigNo];
                            if (pobjFigure.SideInfo == null)
                            {
                                lobjCompBuiIndex = SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.Null;
                            }
                            else if (pobjFigure.SideInfo.WeldBuiIndex == SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.Null)
                            {
                                lobjCompBuiIndex = SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.Null;
                            }
                            else if (vblnApproximateEstimate == false &&
                                lobjCompBuiIndex == pobjFigure.SideInfo.WeldBuiIndex &&
                                lintCompMethodID == pobjFigure.SideInfo.WeldMethodID &&
                                lenmCompTip == pobjFigure.SideInfo.WeldTip)
                            {
                                //同じ
                                MaterialTypes.CalcWeldLenInfo lsructTmpWeld = objWeldLenInfo[objWeldLenInfo.Count - 1];
                                lsructTmpWeld.Length += pobjFigure.GetLength();
                            }
                            else
                            {
                                MaterialTypes.CalcWeldLenInfo lsructTmpWeldLenInfo = new MaterialTypes.CalcWeldLenInfo();
                                lsructTmpWeldLenInfo.BuiIndex = pobjFigure.SideInfo.WeldBuiIndex;
                                lsructTmpWeldLenInfo.MethodID = pobjFigure.SideInfo.WeldMethodID;
                                lsructTmpWeldLenInfo.Bui = pobjFigure.SideInfo.WeldBui;
                                lsructTmpWeldLenInfo.WeldTip = pobjFigure.SideInfo.WeldTip;
                                lsructTmpWeldLenInfo.GapHalf = pobjFigure.SideInfo.WeldGapHalf;
                                lsructTmpWeldLenInfo.Length = pobjFigure.GetLength();
                                lsructTmpWeldLenInfo.Parent_JointI = false;
                                lsructTmpWeldLenInfo.SideKind = pobjFigure.SideKind;
                                lsructTmpWeldLenInfo.ReturnPs = false;
                                lsructTmpWeldLenInfo.ReturnPe = false;
                                objWeldLenInfo.Add(lsructTmpWeldLenInfo);
                                lobjCompBuiIndex = pobjFigure.SideInfo.WeldBuiIndex;
                                lintCompMethodID = pobjFigure.SideInfo.WeldMethodID;
                                lenmCompTip = pobjFigure.SideInfo.WeldTip;
                            }
                        }
                    }
                }
            }
            #endregion

            #region 胴縁
            // Weatherboard entries never get return lengths, whatever the walks above set.
            if (vobjPlate.Kind == Enums.PlateKind.SecWeatherboard)
            {
                for (int iCalcInfo = 0; iCalcInfo < objWeldLenInfo.Count; iCalcInfo++)
                {
                    objWeldLenInfo[iCalcInfo].ReturnPs = false;
                    objWeldLenInfo[iCalcInfo].ReturnPe = false;
                }
            }
            #endregion

            #region 概算計算の場合は折り返し長さ、曲げ返し長さを０にする
            // In an approximate estimate, the return flags of all entries are cleared, so the
            // doubling pass below adds no return length.
            if (vblnApproximateEstimate == true)
            {
                for (int iCalcInfo = 0; iCalcInfo < objWeldLenInfo.Count; iCalcInfo++)
                {
                    objWeldLenInfo[iCalcInfo].ReturnPs = false;
                    objWeldLenInfo[iCalcInfo].ReturnPe = false;
                }
            }
            #endregion

            #region 両面溶接の場合は２倍にする
            // Each entry's weld settings are looked up with the plate thickness and standard. Only
            // a brace joint whose FaceFlg is Tow is changed: its length is doubled, and with a
            // method of FKind NFlame each flagged end adds the thickness plus half of WeldR.
            // Example: length 300, thickness 12, both flags set and WeldR returning 10 give 600 +
            // 2 × (12 + 5) = 634.
            for (int iCalcInfo = 0; iCalcInfo < objWeldLenInfo.Count; iCalcInfo++)
            {
                MaterialTypes.CalcWeldLenInfo lsructTmpInfo = objWeldLenInfo[iCalcInfo];
                SteelFrame.WeldCommon.WeldModel.Item lstructTmpItem = SteelFrame.WeldCommon.Get.WeldInfo(
                    lsructTmpInfo.BuiIndex, lsructTmpInfo.MethodID,
                    lobjPlate.Thick, lsructTmpInfo.Bui, lsructTmpInfo.GapHalf,
                    lobjPlate.Standard);
                if (lstructTmpItem.JointCode == SteelFrame.WeldCommon.WeldEnums.JointKind.BraceJoint &&
                    lstructTmpItem.FaceFlg == SteelFrame.WeldCommon.WeldEnums.Face.Tow)
                {
                    int lintTmpMethodID;
                    // A MethodID of 0 is replaced, for the lookup only, by the method derived from
                    // the weld index and Bui. The entry's own MethodID stays 0.
                    if (lsructTmpInfo.MethodID == 0)
                    {
                        lintTmpMethodID = SteelFrame.WeldCommon.Get.MethodID(lsructTmpInfo.BuiIndex, lsructTmpInfo.Bui);
                    }
                    else
                    {
                        lintTmpMethodID = lsructTmpInfo.MethodID;
                    }
                    SteelFrame.WeldCommon.WeldModel.WeldMethod lstructTmpMethod = SteelFrame.WeldCommon.Get.WeldMethod(lintTmpMethodID);
                    lsructTmpInfo.Length *= 2;
                    if (lstructTmpMethod.FKind == SteelFrame.WeldCommon.WeldEnums.FKind.NFlame)
                    {
                        if (lsructTmpInfo.ReturnPs == true)
                        {
                            lsructTmpInfo.Length += lobjPlate.Thick;
                            lsructTmpInfo.Length += SteelFrame.WeldCommon.Get.WeldR(lobjPlate.Thick, lstructTmpMethod.FKind) * 0.5;
                        }
                        if (lsructTmpInfo.ReturnPe == true)
                        {
                            lsructTmpInfo.Length += lobjPlate.Thick;
                            lsructTmpInfo.Length += SteelFrame.WeldCommon.Get.WeldR(lobjPlate.Thick, lstructTmpMethod.FKind) * 0.5;
                        }
                    }
                }
            }
            #endregion

            #region CoreTopPL, BaseGsetの追加処理（コラム側の溶接サイズを定義させる）
            // The cases below append entries after all per-figure processing, so these entries are
            // never folded, cleared or doubled. A case that breaks early adds nothing. Ready-made
            // sleeves, ready-made core diaphragms and HRSP sticks also add nothing.
            switch (vobjPlate.Kind)
            {
                case Enums.PlateKind.Core_ReadyMadeTopPL:
                    {
                    #region コアレディーメイド付属のコアTop PLの数量集計用にコラムを何にするか判定する
                    #region 対象情報取得
                    // Core top plate: the main object must be a core that can be found, and its
                    // lower column material must be found. The first diaphragm of type
                    // ReadyMade_TopPL is needed, and the first panel whose TDiaUpNo points to it.
                    // Any failed step ends the case without an entry.
                    if (vobjArgs.Main_Type != Enums.DataType.Core)
                    {
                        break;
                    }
                    Types.Core lobjCore;
                    bool lblnRtn = Get_Core(Enums.IDKind.ID, vobjArgs.Main_ID, out lobjCore);
                    if (lblnRtn == false)
                    {
                        break;
                    }
                    Types.Material lobjColMaterial;
                    lblnRtn = Get_Material(Enums.IDKind.ID, lobjCore.ColumnDnID, out lobjColMaterial);
                    if (lblnRtn == false)
                    {
                        break;
                    }
                    Enums.MaterialKind lenmMaterialKind = lobjColMaterial.Kind;
                    int lintTmpDiaInfo = -1;
                    for (int iDiaInfo = 0; iDiaInfo < lobjCore.DiaInfo.Count; iDiaInfo++)
                    {
                        if (lobjCore.DiaInfo[iDiaInfo].Type == Enums.CoreDiaType.ReadyMade_TopPL)
                        {
                            lintTmpDiaInfo = iDiaInfo;
                            break;
                        }
                    }
                    if (lintTmpDiaInfo == -1)
                    {
                        break;
                    }
                    Types.CorePanelInfo lobjTmpPanel = null;
                    for (int iPanel = 0; iPanel < lobjCore.PanelInfo.Count; iPanel++)
                    {
                        if (lobjCore.PanelInfo[iPanel].TDiaUpNo == lintTmpDiaInfo)
                        {
                            lobjTmpPanel = lobjCore.PanelInfo[iPanel];
                            break;
                        }
                    }
                    if (lobjTmpPanel == null)
                    {
                        break;
                    }
                    // A panel whose first part is marked Spread gets no entry.
                    if (lobjTmpPanel.PartsInfo[0].Spread == true)
                    {
                        break;
                    }
                    #endregion

                    SteelFrame.BarModel.BarTypes.Material lobjTmpMaterial;
                    // The weld index follows the shape of the panel material: H, T and Box each
                    // map to their own index, and any other shape leaves BuiIndex at its initial
                    // value. Bui comes from the column's material kind. The length is the sum of
                    // every outline figure of every part.
                    Get_BzMaterial(lobjCore.Material[lobjTmpPanel.PartsInfo[0].MaterialNo].BzMatID, out lobjTmpMaterial);
                    SteelFrame.BarModel.BarEnums.Shape lenmTmpShape = lobjTmpMaterial.Shape;
                    MaterialTypes.CalcWeldLenInfo lsructTmpInfo = new MaterialTypes.CalcWeldLenInfo();
                    if (lenmTmpShape == SteelFrame.BarModel.BarEnums.Shape.H)
                    {
                        lsructTmpInfo.BuiIndex = SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.TWeld_S;
                    }
                    else if (lenmTmpShape == SteelFrame.BarModel.BarEnums.Shape.T)
                    {
                        lsructTmpInfo.BuiIndex = SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.TWeld_CornerB;
                    }
                    else if (lenmTmpShape == SteelFrame.BarModel.BarEnums.Shape.Box)
                    {
                        lsructTmpInfo.BuiIndex = SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.AWeld;
                    }
                    lsructTmpInfo.MethodID = 0;
                    lsructTmpInfo.Bui = Conv_MaterialKindToWeldBui(lenmMaterialKind);
                    lsructTmpInfo.Length = 0;
                    for (int iPtsNo = 0; iPtsNo < lobjPlate.Parts.Count; iPtsNo++)
                    {
                        Types.PlateParts pobjParts = lobjPlate.Parts[iPtsNo];
                        for (int iFigureNo = 0; iFigureNo < pobjParts.Figure.Count; iFigureNo++)
                        {
                            lsructTmpInfo.Length += pobjParts.Figure[iFigureNo].GetLength();
                        }
                    }
                    objWeldLenInfo.Add(lsructTmpInfo);
                    #endregion
                    }
                    break;
                case Enums.PlateKind.Gusset_Base:
                    {
                    #region ジョイントスプリットのベースゲタ数量集計用にコラムを何にするか判定する
                    #region 対象情報取得
                    // Base gusset: the main object must be a JointT found by ID, with master kind
                    // Joint. Its master data must be found in BzMst, and its edge plate bolt
                    // connection must be Type1.
                    if (vobjArgs.Main_Type != Enums.DataType.JointT)
                    {
                        break;
                    }
                    Types.JointT lobjJoint;
                    bool lblnJointRtn = Get_JointT(Enums.IDKind.ID, vobjArgs.Main_ID, out lobjJoint);
                    if (lblnJointRtn == false)
                    {
                        break;
                    }
                    if (lobjJoint.MstKind != SteelMaster.Enums.MstKind.Joint)
                    {
                        break;
                    }
                    SteelMaster.Models.Joint lobjJointMst;
                    lblnJointRtn = vobjArgs.BzMst.GetData_Joint(lobjJoint.MasterId, out lobjJointMst);
                    if (lblnJointRtn == false)
                    {
                        break;
                    }
                    if (lobjJointMst.Info_Gst.W.EdgePlate.Bolt.Connect != SteelMaster.Enums.Joint.GstEnums.EdgePlateConnect.Type1)
                    {
                        break;
                    }
                    #endregion
                    // The column kind defaults to Girder. It is replaced by the kind of the
                    // connected column material: taken directly when the main connection is a
                    // material, or from the core's lower column when it is a core. An ID of 0, a
                    // missing core or a missing material keeps the default.
                    Enums.MaterialKind lenmMaterialKind = Enums.MaterialKind.Girder;
                    int lintTmpColumnMatID = 0;
                    if (lobjJoint.ConMain.Type == Enums.DataType.Material)
                    {
                        lintTmpColumnMatID = lobjJoint.ConMain.ID;
                    }
                    else if (lobjJoint.ConMain.Type == Enums.DataType.Core)
                    {
                        Types.Core lobjCoreData;
                        lblnJointRtn = Get_Core(Enums.IDKind.ID, lobjJoint.ConMain.ID, out lobjCoreData);
                        if (lblnJointRtn == false)
                        {
                            //エラー時は特に処理をしない
                        }
                        else
                        {
                            lintTmpColumnMatID = lobjCoreData.ColumnDnID;
                        }
                    }
                    if (lintTmpColumnMatID != 0)
                    {
                        Types.Material lobjColumnMaterial;
                        lblnJointRtn = Get_Material(Enums.IDKind.ID, lintTmpColumnMatID, out lobjColumnMaterial);
                        if (lblnJointRtn == true)
                        {
                            lenmMaterialKind = lobjColumnMaterial.Kind;
                        }
                    }
                    MaterialTypes.CalcWeldLenInfo lsructTmpInfo = new MaterialTypes.CalcWeldLenInfo();
                    lsructTmpInfo.BuiIndex = SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.HWeld_Mitevik;
                    lsructTmpInfo.MethodID = 0;
                    lsructTmpInfo.Bui = Conv_MaterialKindToWeldBui(lenmMaterialKind);
                    lsructTmpInfo.Length = 0;
                    for (int iPtsNo = 0; iPtsNo < lobjPlate.Parts.Count; iPtsNo++)
                    {
                        Types.PlateParts pobjParts = lobjPlate.Parts[iPtsNo];
                        for (int iFigureNo = 0; iFigureNo < pobjParts.Figure.Count; iFigureNo++)
                        {
                            lsructTmpInfo.Length += pobjParts.Figure[iFigureNo].GetLength();
                        }
                    }
                    objWeldLenInfo.Add(lsructTmpInfo);
                    #endregion
                    }
                    break;
                case Enums.PlateKind.SecSleeve_SupPL:
                    #region ゼネコンスリーブの受け鋼板のすみ肉溶接（3515）の数量積算追加 
                    // Sleeve support plate: one OtherWeld_A entry whose length is the sum of all
                    // outline figures. Every arc met on the way is recorded as a circle of centre
                    // and radius, so sleeves whose hole already forms part of the outline are not
                    // counted twice.
                    List<Geometry.zDL_Circ> objSPL_Hole = new List<Geometry.zDL_Circ>();
                    MaterialTypes.CalcWeldLenInfo lsructTmpInfo3515 = new MaterialTypes.CalcWeldLenInfo();
                    lsructTmpInfo3515.BuiIndex = SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.OtherWeld_A;
                    lsructTmpInfo3515.MethodID = 0;
                    lsructTmpInfo3515.Bui = SteelFrame.WeldCommon.WeldEnums.WeldBui.ArcHandWeld;
                    lsructTmpInfo3515.Length = 0;
                    for (int iPtsNo = 0; iPtsNo < lobjPlate.Parts.Count; iPtsNo++)
                    {
                        Types.PlateParts pobjParts = lobjPlate.Parts[iPtsNo];
                        for (int iFigureNo = 0; iFigureNo < pobjParts.Figure.Count; iFigureNo++)
                        {
                            lsructTmpInfo3515.Length += pobjParts.Figure[iFigureNo].GetLength();
                            if (pobjParts.Figure[iFigureNo].Kind == Enums.Figure2DKind.Arc)
                            {
                                Geometry.Arc2D lobjTmpArc = (Geometry.Arc2D)pobjParts.Figure[iFigureNo].Figure;
                                Geometry.zDL_Circ lobjTmpCirc = new Geometry.zDL_Circ();
                                lobjTmpCirc.Pc = lobjTmpArc.Pc;
                                lobjTmpCirc.R = lobjTmpArc.R;
                                objSPL_Hole.Add(lobjTmpCirc);
                            }
                        }
                    }
                    objWeldLenInfo.Add(lsructTmpInfo3515);
                    // The sleeves come from the main object: a single sleeve, or every sleeve
                    // listed in a sleeve combination. Any other main type gives no sleeves.
                    List<int> lcolSleeveID = new List<int>();
                    if (vobjArgs.Main_Type == Enums.DataType.SecSleeve)
                    {
                        lcolSleeveID.Add(vobjArgs.Main_ID);
                    }
                    else if (vobjArgs.Main_Type == Enums.DataType.SecSleevePLCombo)
                    {
                        Types.SecSleevePLCombo lobjTmpCombo;
                        Get_SecSleevePLCombo(Enums.IDKind.ID, vobjArgs.Main_ID, out lobjTmpCombo);
                        for (int iSleeveNo = 0; iSleeveNo < lobjTmpCombo.DataInfo.Count; iSleeveNo++)
                        {
                            lcolSleeveID.Add(lobjTmpCombo.DataInfo[iSleeveNo].SecSleeveID);
                        }
                    }
                    if (lcolSleeveID.Count > 0)
                    {
                        // Each sleeve's core line is intersected, with tolerance 0.001, with the
                        // plane through the first three 3D points of lobjPlate's first part. The
                        // crossing point is converted with the affine of vobjPlate's first part
                        // and projected to 2D, giving the centre compared against the recorded
                        // arcs. The radius is half of PLDia.
                        zDLAffine3D lobjTmpAffine;
                        vobjPlate.Parts[0].Get_Affine3D(out lobjTmpAffine);
                        zDLPlane3D lobjTmpPlane = new zDLPlane3D();
                        lobjTmpPlane.CalcPlane(ref lobjPlate.Parts[0].Pos3D[0], ref lobjPlate.Parts[0].Pos3D[1], ref lobjPlate.Parts[0].Pos3D[2]);
                        for (int iSleeveNo = 0; iSleeveNo < lcolSleeveID.Count; iSleeveNo++)
                        {
                            Types.SecSleeve lobjSecSleeve;
                            Get_SecSleeve(Enums.IDKind.ID, lcolSleeveID[iSleeveNo], out lobjSecSleeve);
                            lobjTmpPlane.CrossPlaneToLine(ref lobjSecSleeve.CoreLine, ref lobjCrossPos, 0.001);
                            lobjTmpAffine.ConvertDirect(ref lobjCrossPos);
                            Geometry.zDL_Circ lobjTmpCircSpl = new Geometry.zDL_Circ();
                            Geometry.Geometry3D.Conv.Point3DTo2D(ref lobjCrossPos, Geometry.Geometry3D.enm.ConvPlane.ImageL, ref lobjTmpCircSpl.Pc);
                            lobjTmpCircSpl.R = lobjSecSleeve.PLDia * 0.5;
                            bool lblRtnMatchSPLHole = false;
                            // A sleeve whose circle Comp-matches a recorded arc is already
                            // included in the outline length. Otherwise a separate entry is added,
                            // with the length Distance.Circ gives for the sleeve radius.
                            for (int iGetMatchSPLCircN = 0; iGetMatchSPLCircN < objSPL_Hole.Count; iGetMatchSPLCircN++)
                            {
                                if (objSPL_Hole[iGetMatchSPLCircN].Comp(ref lobjTmpCircSpl) == true)
                                {
                                    lblRtnMatchSPLHole = true;
                                    break;
                                }
                            }
                            if (lblRtnMatchSPLHole == false)
                            {
                                MaterialTypes.CalcWeldLenInfo ostructTmpInfo = new MaterialTypes.CalcWeldLenInfo();
                                ostructTmpInfo.BuiIndex = SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.OtherWeld_A;
                                ostructTmpInfo.MethodID = 0;
                                ostructTmpInfo.Bui = SteelFrame.WeldCommon.WeldEnums.WeldBui.ArcHandWeld;
                                ostructTmpInfo.Length = Geometry.zDLCAD.Distance.Circ(lobjTmpCircSpl.R);
                                objWeldLenInfo.Add(ostructTmpInfo);
                            }
                        }
                    }
                    #endregion
                    break;
                case Enums.PlateKind.ReadySleeve:
                    break;
                case Enums.PlateKind.ReadyCoreTDia:
                    break;
                case Enums.PlateKind.ReadySleeve_HRSPStick:
                    break;
            }
            #endregion

            // Each collected entry is converted to ResultWeldLenInfo, keeping list order: outline
            // parts first, then inner loops, then the entries added by the plate-kind cases.
            for (int iPtsNo = 0; iPtsNo < objWeldLenInfo.Count; iPtsNo++)
            {
                rcolWeldLenInfo.Add((Types.ResultWeldLenInfo)objWeldLenInfo[iPtsNo]);
            }
        }
    }
}
