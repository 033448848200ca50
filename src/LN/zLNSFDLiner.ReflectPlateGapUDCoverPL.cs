/*
 * Moves the up-side and down-side web outline figures of one plate part by a gap. It then re-joins
 * the figures next to each moved run so the contour stays connected. The part's figures form a
 * closed loop in list order, each running from Ps to Pe, and index 0 follows the last index. A
 * figure with a gap is grown into a run of consecutive Lines parallel to it, wrapping around the
 * list ends, and the whole run uses the largest gap among its members. Lines are offset, circles
 * and arcs change radius, and each neighbour just before or after the run is intersected with the
 * moved figure so both share that endpoint. A helper steps a figure index with the same one-step
 * wrap-around.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Geometry;

namespace LN
{
    public partial class zLNSFDLiner
    {
        // ==================================================
        /// <summary>
        /// 부재를 Gap만큼 띄어서 생성 (사전조건 : 넓이방향으로 Offset Line과 Circle로만 구성되어야함.) (COVER PL용)
        /// </summary>
        //이 함수는 철판 부재(플레이트 파트)의 외곽선을 주어진 Gap 값만큼 이동시키는 기능을 수행합니다. 이동된 외곽선은 부재가 일정한 간격(Gap)을 유지하면서 생성됩니다. 이를 통해 철판 설계에서 외곽선의 형상을 조정할 수 있습니다.
        //함수 호출 시 부재의 외곽선을 Gap 만큼 이동합니다.
        //여러 조건에 따라 외곽선을 찾고, 해당 외곽선에 대한 보정(OffSet)을 수행합니다.
        private void msubReflect_PlatePartsGapUD_CoverPL(ref Types.Plate robjPlate, int vintPartsNo, double vdblGap_Up, double vdblGap_Dn)
        {


            // 플레이트(robjPlate)에서 특정 부재(vintPartsNo)를 가져옴
            Types.PlateParts objPlateParts = robjPlate.Parts[vintPartsNo];

            // 외곽선(Figure)을 식별하는 데 사용할 인덱스 및 Gap 값을 저장하는 딕셔너리
            Dictionary<int, double> dicOutlineIndex = new Dictionary<int, double>();

            // ==================================================

            // 부재에 포함된 Figure를 순회하며 외곽선을 찾음
            for (int i = 0; i < objPlateParts.Figure.Count; i++)
            {
                // Only SideKind decides whether a figure is collected; its Kind is not checked, so
                // lines, arcs and circles on the up or down outline all qualify.
                var tmpFigure = objPlateParts.Figure[i];

                // 외곽선 위치에 따라 Gap 값을 추가
                if (tmpFigure.SideKind == Enums.Figure2DSideKind2.Web_OutlineUp)
                {
                    // A gap that zDLCAD.Comp.Dbl judges equal to 0 is left out, so only nonzero
                    // gaps enter the map. For example, vdblGap_Up 0 and vdblGap_Dn 3 collect only
                    // the down-side figures, each with 3.
                    if (!zDLCAD.Comp.Dbl(vdblGap_Up, 0)) dicOutlineIndex.Add(i, vdblGap_Up);
                }
                else if (tmpFigure.SideKind == Enums.Figure2DSideKind2.Web_OutlineDn)
                {
                    if (!zDLCAD.Comp.Dbl(vdblGap_Dn, 0)) dicOutlineIndex.Add(i, vdblGap_Dn);
                }
            }

            // Either both gaps count as zero or the part has no up/down outline figure, so the
            // part is left as it is.
            if (dicOutlineIndex.Count == 0) return;

            // ==================================================
            HashSet<int> hsetProcess = new HashSet<int>();
            // Filled through ref by Cross.LineToCirc and Cross.LineToEllipse and reused for every
            // joint, so each use reads only the result of the call just before it.
            List<zDL_Point> intersectionsList_PlateParts = null;
            //Figure2D의 Kind에 따라 부재를 OffSet하며 해당 Figure(Line, Circle 등)를 가져옴
            // ==================================================

            for (int i = 0; i < objPlateParts.Figure.Count; i++)
            {
                // 외곽선이 이미 처리되었거나 Gap이 없는 경우 스킵
                if (hsetProcess.Contains(i)) continue;
                // Only a figure with its own gap starts a group. A parallel neighbour without a
                // gap can still be pulled into another figure's run and moved with it.
                if (!dicOutlineIndex.ContainsKey(i)) continue;

                // 처리할 외곽선 인덱스 리스트
                List<int> lstProcessIndex = new List<int>();

                // 외곽선 타입 가져오기
                var objFigure2D = objPlateParts.Figure[i];
                // The kind of the figure that starts the group picks the switch branch below,
                // whatever kinds the neighbours at both ends of the run have.
                var enmFigure2DKind = objFigure2D.Kind;

                // 라인 이외의 경우 해당 외곽선 추가
                if (objFigure2D.Kind != Enums.Figure2DKind.Line)
                {
                    lstProcessIndex.Add(i);
                }
                else // 라인인 경우 인접 외곽선도 탐색
                {
                    // Every candidate neighbour is tested for parallelism against this starting
                    // line, not against the line next to it.
                    var objLine_Mid = (zDL_Line)objFigure2D.Figure;

                    // 이전 외곽선 탐색
                    bool blnPossible = true; // 처음까지 모두 평행 Line인지?
                    for (int j = i - 1; j >= 0; j--)
                    {
                        var objFigure2D_Left = objPlateParts.Figure[j];
                        if (objFigure2D_Left.Kind != Enums.Figure2DKind.Line)
                        {
                            blnPossible = false;
                            break;
                        }

                        var objLine_Left = (zDL_Line)objFigure2D_Left.Figure;
                        var blnParallel = zDLCAD.Check.Parallel(ref objLine_Mid.Ps, ref objLine_Mid.Pe, ref objLine_Left.Ps, ref objLine_Left.Pe);
                        if (!blnParallel)
                        {
                            blnPossible = false;
                            break;
                        }

                        if (lstProcessIndex.Count == 0) lstProcessIndex.Add(j);
                        else lstProcessIndex.Insert(0, j);
                    }

                    // 처음까지 모두 평행 Line이면 끝에서부터 이어서 탐색
                    if (blnPossible == true)
                    {
                        for (int j = objPlateParts.Figure.Count - 1; j >= i + 1; j--)
                        {
                            var objFigure2D_Right = objPlateParts.Figure[j];
                            if (objFigure2D_Right.Kind != Enums.Figure2DKind.Line) break;

                            var objLine_Right = (zDL_Line)objFigure2D_Right.Figure;
                            var blnParallel = zDLCAD.Check.Parallel(ref objLine_Mid.Ps, ref objLine_Mid.Pe, ref objLine_Right.Ps, ref objLine_Right.Pe);
                            if (!blnParallel) break;

                            if (lstProcessIndex.Count == 0) lstProcessIndex.Add(j);
                            else lstProcessIndex.Insert(0, j);
                        }
                    }

                    // 기존 외곽선도 추가
                    lstProcessIndex.Add(i);

                    // 라인일 경우 인접 라인 처리
                    bool blnNext = true;
                    // The same scan forward from i, appending in order. Reaching the end of the
                    // list without a break lets the next loop carry on from index 0.
                    for (int j = i + 1; j < objPlateParts.Figure.Count; j++)
                    {
                        var objFigure2D_Right = objPlateParts.Figure[j];
                        if (objFigure2D_Right.Kind != Enums.Figure2DKind.Line)
                        {
                            blnNext = false;
                            break;
                        }

                        var objLine_Right = (zDL_Line)objFigure2D_Right.Figure;
                        var blnParallel = zDLCAD.Check.Parallel(ref objLine_Mid.Ps, ref objLine_Mid.Pe, ref objLine_Right.Ps, ref objLine_Right.Pe);
                        if (!blnParallel)
                        {
                            blnNext = false;
                            break;
                        }

                        lstProcessIndex.Add(j);
                    }

                    // 끝까지 모두 평행 Line이면 처음부터 이어서 탐색
                    if (blnNext == true)
                    {
                        for (int j = 0; j < i; j++)
                        {
                            var objFigure2D_Left = objPlateParts.Figure[j];
                            if (objFigure2D_Left.Kind != Enums.Figure2DKind.Line) break;

                            var objLine_Left = (zDL_Line)objFigure2D_Left.Figure;
                            var blnParallel = zDLCAD.Check.Parallel(ref objLine_Mid.Ps, ref objLine_Mid.Pe, ref objLine_Left.Ps, ref objLine_Left.Pe);
                            if (!blnParallel) break;

                            lstProcessIndex.Add(j);
                        }
                    }
                }

                // 처리할 외곽선의 최대 Gap 계산
                double dblGap = double.MinValue;
                // The run moves as one by the largest signed gap among its members that are in
                // dicOutlineIndex; members added only for being parallel add nothing. Gaps 2 and 5
                // give 5; gaps 3 and -4 give 3.
                for (int j = 0; j < lstProcessIndex.Count; j++)
                {
                    if (!dicOutlineIndex.TryGetValue(lstProcessIndex[j], out double t_Value)) continue;
                    if (dblGap < t_Value) dblGap = t_Value;
                }

                // Skips the run when its largest gap counts as 0, or when no member had a gap so
                // that dblGap still holds its start value double.MinValue.
                if (zDLCAD.Comp.Dbl(dblGap, 0)) continue;
                if (dblGap == double.MinValue) continue;

                #region 가급적이면 사용하지 말아야 하지만 도심판넬때문에 인접 외곽선에 지무선이 2개 Set이 있는데 Arc끼리 접할 경우 Gap을 이용하여 가감해 주면 Tangent가 틀어짐, 이를 맞추기 위해서는 Line이 한 개 이상 Set로 있으면 되는데?

                // 처리할 모든 Figure 앞 뒤의 Figure Index를 추가
                int[] iInsIndex = new int[2];
                // After these inserts lstProcessIndex holds the figure before the run at position
                // 0, the run in the middle, and the figure after the run at the end. The branches
                // below rely on this layout; for a single non-Line figure, lstProcessIndex[1] is
                // i.
                iInsIndex[0] = lstProcessIndex[0] - 1; // 처리할 Figure의 시작 Index
                if (iInsIndex[0] < 0) iInsIndex[0] = objPlateParts.Figure.Count - 1;
                iInsIndex[1] = lstProcessIndex[lstProcessIndex.Count - 1] + 1; // 처리할 Figure의 끝 Index
                // The neighbours wrap like the contour. A run that starts at 0 gets the last
                // figure before it, and a run that ends at the last index gets figure 0 after it:
                // Count 6 and run [4, 5] give [3, 4, 5, 0].
                if (iInsIndex[1] > objPlateParts.Figure.Count - 1) iInsIndex[1] = 0;

                lstProcessIndex.Insert(0, iInsIndex[0]);
                lstProcessIndex.Add(iInsIndex[1]);

                #endregion

                #region OffSet 전 Gap을 두었던 외곽선과 이어질 외곽선은 교차점을 구해둠 : 아직 변경 된 교차점이 아님
                // ==================================================

                zDL_Point tmpP = default(zDL_Point);

                // Each branch moves the figure or figures in the middle of lstProcessIndex. The
                // Line and Arc/EllipseArc branches then re-join the neighbours at the first and
                // last positions.
                switch (enmFigure2DKind)
                {
                    case Enums.Figure2DKind.Circle: // Circle이면 부재를 Offset하며 Circle을 가져옴
                        {

                            var objCirc = (zDL_Circ)objPlateParts.Figure[lstProcessIndex[1]].Figure;
                            // A full circle has no joint to re-trim, so only the radius changes: R
                            // 100 with dblGap 5 becomes 95, and a negative gap enlarges it.
                            objCirc.R -= dblGap;
                        }

                        break;

                    case Enums.Figure2DKind.Ellipse: // Ellipse이면 부재를 Offset 하며 Ellipse를 가져옴
                        {
                            var objEll_ORG = (zDL_Ellipse)objPlateParts.Figure[lstProcessIndex[1]].Figure;
                            var objEll_New = new zDL_Ellipse(ref objEll_ORG);

                            zDLCAD.Move.PointOnLineH(dblGap, ref objEll_New.LPos, ref objEll_New.Pc, ref objEll_ORG.LPos);
                            zDLCAD.Move.PointOnLineH(dblGap, ref objEll_New.SPos, ref objEll_New.Pc, ref objEll_ORG.SPos);
                        }

                        break;

                    case Enums.Figure2DKind.Line: // Line이면 Offset 하며 Line을 가져옴
                        {
                            #region 기존 Line Offset한 후 앞 뒤 Figure의 교차점을 구해둠
                            // Receives each offset line from zDLCAD.Offset.Line before its
                            // endpoints are copied back.
                            zDL_Line objTmpLine = default(zDL_Line);
                            // Covers only the middle entries (1 to Count - 2), which form the run.
                            // Each is recorded in hsetProcess so the outer loop does not start a
                            // new group from a line already moved.
                            for (int j = 1; j < lstProcessIndex.Count - 1; j++)
                            {
                                // Offset됨과 동시에 최종 Line이 리턴되나 일단 OrgLine에 Set, 처리가 끝나면 최종 Line 리턴값으로 OrgLine Set
                                var objLine_Org = (zDL_Line)objPlateParts.Figure[lstProcessIndex[j]].Figure;
                                // Every line in the run is offset by the same dblGap, so parallel
                                // members stay parallel with unchanged spacing. The result is
                                // written into objTmpLine, and its Ps and Pe are then copied into
                                // objLine_Org.
                                zDLCAD.Offset.Line(dblGap, ref objLine_Org.Ps, ref objLine_Org.Pe, ref objTmpLine);

                                objLine_Org.Ps = objTmpLine.Ps;
                                objLine_Org.Pe = objTmpLine.Pe;

                                // Offset 끝난 Line은 따로 함수 호출 할 필요 없으니까 hsetProcess에 추가
                                hsetProcess.Add(lstProcessIndex[j]);
                            }

                            // j = 0 joins the figure before the run to the run's first line; j = 1
                            // joins the run's last line to the figure after it. Both use the
                            // already offset line positions.
                            for (int j = 0; j < 2; j++)
                            {
                                Types.Figure2D objPreFigure;
                                zDL_Line objCrossLine;
                                if (j == 0)
                                {
                                    objPreFigure = objPlateParts.Figure[lstProcessIndex[0]];
                                    objCrossLine = (zDL_Line)objPlateParts.Figure[lstProcessIndex[1]].Figure;
                                }
                                else
                                {
                                    objPreFigure = objPlateParts.Figure[lstProcessIndex[lstProcessIndex.Count - 1]];
                                    objCrossLine = (zDL_Line)objPlateParts.Figure[lstProcessIndex[lstProcessIndex.Count - 2]].Figure;
                                }

                                switch (objPreFigure.Kind)
                                {
                                    case Enums.Figure2DKind.Line:
                                        {
                                            //바로 앞 OR 뒤의 부재가 Line인 경우 교차점을 구함
                                            var objLine = (zDL_Line)objPreFigure.Figure;
                                            // When LineToLine returns false, this joint is left as
                                            // it is and the loop goes on to the other side.
                                            bool blnCross = zDLCAD.Cross.LineToLine(ref objCrossLine, ref objLine, ref tmpP);
                                            if (blnCross == false) continue;

                                            if (j == 0)
                                            {
                                                // The figure before the run ends where the run
                                                // begins, so its Pe and the line's Ps both take the
                                                // intersection. For j = 1 it is the reverse: the
                                                // line's Pe and the next figure's Ps.
                                                objLine.Pe = tmpP;
                                                objCrossLine.Ps = tmpP;
                                            }
                                            else
                                            {
                                                objCrossLine.Pe = tmpP;
                                                objLine.Ps = tmpP;
                                            }
                                        }
                                        break;

                                    case Enums.Figure2DKind.Arc:
                                        {
                                            var objArc = (zDL_Arc)objPreFigure.Figure;
                                            // The line is crossed with the arc's whole circle,
                                            // given by centre and radius, so up to two points can
                                            // come back.
                                            zDLCAD.Cross.LineToCirc(ref objCrossLine.Ps, ref objCrossLine.Pe, ref objArc.Pc, objArc.R, ref intersectionsList_PlateParts);
                                            // With no intersection this joint keeps its old
                                            // endpoints; continue moves on to the next side.
                                            if (intersectionsList_PlateParts.Count == 0) continue;
                                            // With two hits, the one nearer the arc's joining
                                            // endpoint goes to the front of the list (Pe when the
                                            // arc comes before the run, Ps when it comes after).
                                            // List item 0 is then used for both endpoints; a
                                            // single hit is used as is.
                                            if (intersectionsList_PlateParts.Count == 2)
                                            {
                                                var intersectionsArray = new zDL_Point[2]; intersectionsArray[0] = intersectionsList_PlateParts[0]; intersectionsArray[1] = intersectionsList_PlateParts[1];

                                                double[] _objPDis = new double[2];
                                                if (j == 0)
                                                {
                                                    _objPDis[0] = zDLCAD.Distance.Line(ref objArc.Pe, ref intersectionsArray[0]);
                                                    _objPDis[1] = zDLCAD.Distance.Line(ref objArc.Pe, ref intersectionsArray[1]);
                                                }
                                                else
                                                {
                                                    _objPDis[0] = zDLCAD.Distance.Line(ref objArc.Ps, ref intersectionsArray[0]);
                                                    _objPDis[1] = zDLCAD.Distance.Line(ref objArc.Ps, ref intersectionsArray[1]);
                                                }
                                                if (_objPDis[0] > _objPDis[1]) intersectionsList_PlateParts.Reverse();
                                            }

                                            if (j == 0)
                                            {
                                                objArc.Pe = intersectionsList_PlateParts[0];
                                                objCrossLine.Ps = intersectionsList_PlateParts[0];
                                            }
                                            else
                                            {
                                                objCrossLine.Pe = intersectionsList_PlateParts[0];
                                                objArc.Ps = intersectionsList_PlateParts[0];
                                            }
                                        }
                                        break;

                                    case Enums.Figure2DKind.EllipseArc:
                                        {
                                            var objEllArc = (zDL_EllipseArc)objPreFigure.Figure;
                                            // Same joining as for an Arc, except the line is
                                            // crossed with the ellipse defined by Pc, LPos and
                                            // SPos.
                                            zDLCAD.Cross.LineToEllipse(ref objCrossLine.Ps, ref objCrossLine.Pe, ref objEllArc.Pc, ref objEllArc.LPos, ref objEllArc.SPos, ref intersectionsList_PlateParts);
                                            if (intersectionsList_PlateParts.Count == 0) continue;

                                            if (intersectionsList_PlateParts.Count == 2)
                                            {
                                                var intersectionsArray = new zDL_Point[2]; intersectionsArray[0] = intersectionsList_PlateParts[0]; intersectionsArray[1] = intersectionsList_PlateParts[1];

                                                double[] _objPDis = new double[2];
                                                if (j == 0)
                                                {
                                                    _objPDis[0] = zDLCAD.Distance.Line(ref objEllArc.Pe, ref intersectionsArray[0]);
                                                    _objPDis[1] = zDLCAD.Distance.Line(ref objEllArc.Pe, ref intersectionsArray[1]);
                                                }
                                                else
                                                {
                                                    _objPDis[0] = zDLCAD.Distance.Line(ref objEllArc.Ps, ref intersectionsArray[0]);
                                                    _objPDis[1] = zDLCAD.Distance.Line(ref objEllArc.Ps, ref intersectionsArray[1]);
                                                }
                                                if (_objPDis[0] > _objPDis[1]) intersectionsList_PlateParts.Reverse();
                                            }

                                            // As in the Arc case, the elliptical arc ends at the
                                            // chosen point when it comes before the run, and
                                            // starts there when it comes after.
                                            if (j == 0)
                                            {
                                                objEllArc.Pe = intersectionsList_PlateParts[0];
                                                objCrossLine.Ps = intersectionsList_PlateParts[0];
                                            }
                                            else
                                            {
                                                objCrossLine.Pe = intersectionsList_PlateParts[0];
                                                objEllArc.Ps = intersectionsList_PlateParts[0];
                                            }
                                        }
                                        break;
                                }
                            }

                            #endregion
                        }
                        break;

                    // A single arc or elliptical arc: lstProcessIndex is [before, i, after]. It is
                    // not added to hsetProcess because no other index of the loop depends on it.
                    case Enums.Figure2DKind.Arc: // Arc이면 Offset 하며 Arc를 가져옴
                    case Enums.Figure2DKind.EllipseArc: // EllipseArc 이면 Offset 하며 Arc를 가져옴
                        {
                            // Offset에 사용할 Index는 도중에 바뀌지 않는 ORG 가운데로 판단
                            var objPreFigure = objPlateParts.Figure[lstProcessIndex[1]];

                            if (enmFigure2DKind == Enums.Figure2DKind.Arc)
                            {
                                var objArc = (zDL_Arc)objPreFigure.Figure;
                                // The radius change follows the arc direction: R 50 with dblGap 5
                                // becomes 55 for a CCW arc and 45 otherwise.
                                if (objArc.Direction == Arc2D.ArcEnums.ArcDirection.CCW) objArc.R += dblGap;
                                else objArc.R -= dblGap;
                            }
                            else
                            {
                                var objEllArc_ORG = (zDL_EllipseArc)objPreFigure.Figure;
                                var objEllArc_New = new zDL_EllipseArc(ref objEllArc_ORG);

                                if (objEllArc_ORG.Direction == Arc2D.ArcEnums.ArcDirection.CCW) // OffSet 방향의 혼동을 없애기 위해 dblGap 부호를 변경
                                {
                                    zDLCAD.Move.PointOnLineH(-dblGap, ref objEllArc_New.LPos, ref objEllArc_New.Pc, ref objEllArc_ORG.LPos);
                                    zDLCAD.Move.PointOnLineH(-dblGap, ref objEllArc_New.SPos, ref objEllArc_New.Pc, ref objEllArc_ORG.SPos);
                                }
                                else
                                {

                                    zDLCAD.Move.PointOnLineH(dblGap, ref objEllArc_New.LPos, ref objEllArc_New.Pc, ref objEllArc_ORG.LPos);
                                    zDLCAD.Move.PointOnLineH(dblGap, ref objEllArc_New.SPos, ref objEllArc_New.Pc, ref objEllArc_ORG.SPos);
                                }
                            }

                            #region OffSet 한 Arc 앞 뒤로 이어진 Line이 있을 때 : 앞 뒤로 Line이 없어도 ArcLine 만으로 Arc가 만들어 지면 Skip
                            // j = 0 handles the figure before the arc and j = 1 the figure after
                            // it; a neighbour that is not a Line is skipped and keeps its
                            // endpoints.
                            for (int j = 0; j < 2; j++)
                            {
                                Types.Figure2D tmpFigure;
                                zDL_Line objTmpLine;

                                if (j == 0)
                                {
                                    tmpFigure = objPlateParts.Figure[lstProcessIndex[0]];
                                    if (tmpFigure.Kind != Enums.Figure2DKind.Line) continue;
                                    objTmpLine = (zDL_Line)tmpFigure.Figure;
                                }
                                else
                                {
                                    tmpFigure = objPlateParts.Figure[lstProcessIndex[lstProcessIndex.Count - 1]];
                                    if (tmpFigure.Kind != Enums.Figure2DKind.Line) continue;
                                    objTmpLine = (zDL_Line)tmpFigure.Figure;
                                }

                                switch (objPreFigure.Kind)
                                {
                                    case Enums.Figure2DKind.Arc:
                                        {
                                            var objArc = (zDL_Arc)objPreFigure.Figure;
                                            // The neighbouring line, at its current position, is
                                            // intersected with the arc's circle at the radius just
                                            // changed.
                                            zDLCAD.Cross.LineToCirc(ref objTmpLine.Ps, ref objTmpLine.Pe, ref objArc.Pc, objArc.R, ref intersectionsList_PlateParts);
                                            if (intersectionsList_PlateParts.Count == 0) continue;
                                            if (intersectionsList_PlateParts.Count == 2)
                                            {
                                                var tmp = new zDL_Point[2]; tmp[0] = intersectionsList_PlateParts[0]; tmp[1] = intersectionsList_PlateParts[1];

                                                double[] _objPDis = new double[2];
                                                // With two hits, the one nearer the line's far end
                                                // is put first: Ps for the line that ends at the
                                                // arc, Pe for the line that starts from it.
                                                if (j == 0)
                                                {
                                                    _objPDis[0] = zDLCAD.Distance.Line(ref objTmpLine.Ps, ref tmp[0]);
                                                    _objPDis[1] = zDLCAD.Distance.Line(ref objTmpLine.Ps, ref tmp[1]);
                                                }
                                                else
                                                {
                                                    _objPDis[0] = zDLCAD.Distance.Line(ref objTmpLine.Pe, ref tmp[0]);
                                                    _objPDis[1] = zDLCAD.Distance.Line(ref objTmpLine.Pe, ref tmp[1]);
                                                }

                                                if (_objPDis[0] > _objPDis[1]) intersectionsList_PlateParts.Reverse();
                                            }

                                            // The line before the arc now ends at the chosen point
                                            // and the arc starts there. After the arc, the arc's
                                            // Pe and the line's Ps are set instead.
                                            if (j == 0)
                                            {
                                                objTmpLine.Pe = intersectionsList_PlateParts[0];
                                                objArc.Ps = intersectionsList_PlateParts[0];
                                            }
                                            else
                                            {
                                                objArc.Pe = intersectionsList_PlateParts[0];
                                                objTmpLine.Ps = intersectionsList_PlateParts[0];
                                            }
                                        }
                                        break;

                                    case Enums.Figure2DKind.EllipseArc:
                                        {
                                            var objEllArc = (zDL_EllipseArc)objPreFigure.Figure;
                                            // As in the Arc case, but intersected with the ellipse
                                            // defined by objEllArc's Pc, LPos and SPos.
                                            zDLCAD.Cross.LineToEllipse(ref objTmpLine.Ps, ref objTmpLine.Pe, ref objEllArc.Pc, ref objEllArc.LPos, ref objEllArc.SPos, ref intersectionsList_PlateParts);
                                            if (intersectionsList_PlateParts.Count == 0) continue;
                                            if (intersectionsList_PlateParts.Count == 2)
                                            {
                                                var tmp = new zDL_Point[2]; tmp[0] = intersectionsList_PlateParts[0]; tmp[1] = intersectionsList_PlateParts[1];

                                                double[] _objPDis = new double[2];
                                                if (j == 0)
                                                {
                                                    _objPDis[0] = zDLCAD.Distance.Line(ref objTmpLine.Ps, ref tmp[0]);
                                                    _objPDis[1] = zDLCAD.Distance.Line(ref objTmpLine.Ps, ref tmp[1]);
                                                }
                                                else
                                                {
                                                    _objPDis[0] = zDLCAD.Distance.Line(ref objTmpLine.Pe, ref tmp[0]);
                                                    _objPDis[1] = zDLCAD.Distance.Line(ref objTmpLine.Pe, ref tmp[1]);
                                                }
                                                if (_objPDis[0] > _objPDis[1]) intersectionsList_PlateParts.Reverse();
                                            }

                                            if (j == 0)
                                            {
                                                objTmpLine.Pe = intersectionsList_PlateParts[0];
                                                objEllArc.Ps = intersectionsList_PlateParts[0];
                                            }
                                            else
                                            {
                                                objEllArc.Pe = intersectionsList_PlateParts[0];
                                                objTmpLine.Ps = intersectionsList_PlateParts[0];
                                            }
                                        }
                                        break;
                                }
                            }
                            #endregion
                        }
                        break;
                }
                #endregion


            }
        }

        /// <summary>
        /// Steps a figure index by vintAdd around the closed contour, wrapping once past either
        /// end. With 5 figures, 4 + 1 gives 0 and 0 - 1 gives 4. Any result below 0 becomes the
        /// last index and any result above it becomes 0, so 4 + 2 also gives 0.
        /// </summary>
        private static int mmtdGet_PlateSide_NextIndex(Types.PlateParts vobjPlateParts, int vintFigIndex, int vintAdd)
        {
            int t_CIndex = vintFigIndex + vintAdd;
            if (t_CIndex < 0)
            {
                t_CIndex = vobjPlateParts.Figure.Count - 1;
            }
            else if (t_CIndex > vobjPlateParts.Figure.Count - 1)
            {
                t_CIndex = 0;
            }

            return t_CIndex;
        }

        // ==================================================

    }
}
