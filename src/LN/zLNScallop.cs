/*
 * Reshapes the joint between two neighbouring 2D figures of an outline into a scallop, chamfer,
 * rounded corner, notch or weld relief, using the zDLCAD geometry helpers. Most Make methods read
 * two figures; the notch cuts read a single line. They compute new points and return a list in
 * path order: typically the first figure trimmed to the cut, then the inserted pieces tagged with
 * a SideKind, then the second figure trimmed. A failure is reported either by false with unchanged
 * copies of the inputs, or by an empty list. Conv_ScallopR picks a workable radius for a
 * ScallopKind, either from line lengths or by calling MakeScallop_CornerR or Make_OutlineR and
 * lowering the radius in steps of 5 until one succeeds. Several methods build on others:
 * MakeScallop_SnipSlant and MakeGussetUp_RCut on MakeScallop_CornerR, MakeGussetUp_SlantCut on
 * MakeScallop_SnipCut, and the Retry methods take over when the lines do not share a joint;
 * nothing is kept between calls.
 */
using System;
using System.Collections.Generic;
using Geometry;

namespace LN
{
    /// <summary>
    /// スカラップ処理
    /// </summary>
    public static class zLNScallop
    {
        /// <summary>
        /// スカラップのＲ値を確定する
        /// </summary>
        /// <param name="venmKind"></param>
        /// <param name="vobjFig1"></param>
        /// <param name="vobjFig2"></param>
        /// <param name="venmDirection"></param>
        /// <param name="rdblR"></param>
        public static void Conv_ScallopR(ScallopKinds.ScallopKind venmKind,
                                         zLNSFDLiner.Types.Figure2D vobjFig1, zLNSFDLiner.Types.Figure2D vobjFig2,
                                         Arc2D.ArcEnums.ArcDirection venmDirection,
                                         ref double rdblR)
        {
            // rdblR is both the requested radius and the answer: on return it holds a radius the
            // chosen kind can build, or 0 for none. Scallop, SnipCut and AngScp are limited by
            // line lengths only. SnipLine, CornerR and OutlineR are tested by actually building
            // the shape and lowering the radius until construction succeeds. Any other kind leaves
            // rdblR as passed.
            double[] dblLength;
            double dblWork;
            List<zLNSFDLiner.Types.Figure2D> colFig;

            // The kinds fall into three groups, and each group tests the radius its own way.
            switch (venmKind)
            {
                case ScallopKinds.ScallopKind.Scallop:
                case ScallopKinds.ScallopKind.SnipCut:
                case ScallopKinds.ScallopKind.AngScp:
                    // Both limits start at 0, so a side that is not a Line counts as length 0. For
                    // example, a 40 long line against an arc gives a limit of 0, any positive
                    // request is cut to 0, and the check below then returns 0.
                    dblLength = new double[] { 0.0, 0.0 };
                    if (vobjFig1.Kind == zLNSFDLiner.Enums.Figure2DKind.Line)
                    {
                        // GetLength is read only for Line figures, so arc lengths never enter the
                        // limit.
                        dblLength[0] = vobjFig1.GetLength();
                    }
                    if (vobjFig2.Kind == zLNSFDLiner.Enums.Figure2DKind.Line)
                    {
                        dblLength[1] = vobjFig2.GetLength();
                    }

                    //R値をスカラップ可能な最大値に設定しておく
                    if (dblLength[0] > dblLength[1])
                    {
                        // Keeps the shorter line in slot 0: lengths 37.24 and 52 leave 37.24 as
                        // the limit.
                        dblLength[0] = dblLength[1];
                    }
                    // The limit passes through CommonUtil.Round2 with 3 before any comparison, so
                    // the floor below works on that value.
                    dblLength[0] = CommonUtil.Round2(dblLength[0], 3);

                    //前回値と比較し変更があったら最大値を設定し元の値に戻す
                    dblWork = rdblR;
                    // Only a request above the limit is touched. It drops to the limit floored to
                    // a multiple of 5: with a limit of 37.24 the floor is 37.24 - 2.24 = 35, so a
                    // request of 50 becomes 35.
                    if (rdblR > dblLength[0])
                    {
                        rdblR = dblLength[0] - (dblLength[0] % 5);
                    }
                    // An unchanged request returns here before the minimum test. A request within
                    // the limit, such as 30 or even 3, is therefore kept exactly as given.
                    if (rdblR == dblWork)
                    {
                        return;
                    }

                    //最小値より小さかったらR値なしに設定する
                    if (rdblR < 5.0)
                    {
                        rdblR = 0.0;
                        return;
                    }

                    break;
                case ScallopKinds.ScallopKind.SnipLine:
                case ScallopKinds.ScallopKind.CornerR:
                    // Trial loop: MakeScallop_CornerR is run with the current radius and its
                    // figures are discarded, since only the bool matters. Each failure lowers the
                    // radius by at least 5, so the loop always ends.
                    for (; ; )
                    {
                        if (MakeScallop_CornerR(vobjFig1, vobjFig2, venmDirection, rdblR,
                                                out colFig))
                        {
                            break;
                        }
                        // Steps down by 5, then floors to a multiple of 5. Starting from 23, a
                        // failure gives 18 and then 15; further failures give 10, 5 and finally 0,
                        // which ends with no radius.
                        rdblR -= 5.0;
                        rdblR -= (rdblR % 5.0);
                        // Any value under 5 ends the search as no radius. The same applies when a
                        // zero or negative request fails first, since the step gives -5, which is
                        // below 5.
                        if (rdblR < 5.0)
                        {
                            rdblR = 0.0;
                            return;
                        }
                    }
                    break;
                // Same stepping as the corner case, but Make_OutlineR reports success only through
                // a non-empty list, not a return value.
                case ScallopKinds.ScallopKind.OutlineR:
                    for (; ; )
                    {

                        // colFig is rebuilt on every call, so a failed try leaves nothing that
                        // affects the next one.
                        Make_OutlineR(vobjFig1, vobjFig2, venmDirection, rdblR, out colFig);
                        if (colFig.Count > 0)
                        {
                            break;
                        }
                        rdblR -= 5.0;
                        rdblR -= (rdblR % 5.0);
                        if (rdblR < 5.0)
                        {
                            rdblR = 0.0;
                            return;
                        }
                    }
                    break;
                // Other kinds keep rdblR unchanged.
                default:
                    break;
            }
        }

        /// <summary>
        /// 線分と円弧の外周ＲおよびＲ値よりガセットを作成する
        /// </summary>
        /// <param name="vobjFig1"></param>
        /// <param name="vobjFig2"></param>
        /// <param name="venmDirection"></param>
        /// <param name="vdblR"></param>
        /// <param name="rcolFig"></param>
        public static void Make_OutlineR(zLNSFDLiner.Types.Figure2D vobjFig1, zLNSFDLiner.Types.Figure2D vobjFig2,
                                         Arc2D.ArcEnums.ArcDirection venmDirection, double vdblR,
                                         out List<zLNSFDLiner.Types.Figure2D> rcolFig)
        {
            // Joins two figures, each a line, circular arc or elliptic arc, with an arc whose
            // center is where both figures offset by vdblR meet. On success the list holds three
            // entries: the first figure ending at its trim point, the new arc at index 1, and the
            // second figure starting at its trim point. Every failure returns with the list empty,
            // which is how Conv_ScallopR detects it. The first figure's end point steers the
            // choice among several intersections, so it is expected to lie at the joint.
            rcolFig = new List<zLNSFDLiner.Types.Figure2D>();

            //2直線の時はありえない
            //平行なら作成不能
            if (vobjFig1.Kind == zLNSFDLiner.Enums.Figure2DKind.Line &&
                vobjFig2.Kind == zLNSFDLiner.Enums.Figure2DKind.Line)
            {
                // Two lines whose unit direction vectors make an angle equal to 0 within 0.01
                // degrees have offsets that never meet, so nothing is built.
                zDL_Line[] objLine;
                zDL_Point[] objUnit;
                double dblDeg;
                objLine = new zDL_Line[2];
                objLine[0] = (zDL_Line)vobjFig1.Figure;
                objLine[1] = (zDL_Line)vobjFig2.Figure;
                objUnit = new zDL_Point[2];
                zDLCAD.Vector.LineUnit(ref objLine[0].Ps, ref objLine[0].Pe, ref objUnit[0]);
                zDLCAD.Vector.LineUnit(ref objLine[1].Ps, ref objLine[1].Pe, ref objUnit[1]);
                dblDeg = zDLCAD.Angle.Vector2(ref objUnit[0], ref objUnit[1]);
                if(zDLCAD.Comp.DEG(dblDeg, 0.0, 0.01))
                {
                    return;
                }
            }

            // dblPn is the side sign. It sets the line offsets (-dblPn * vdblR) and the final arc
            // direction, and stays +1 unless a check below sets -1.
            double dblPn = 1.0;

            if (vobjFig1.Kind == zLNSFDLiner.Enums.Figure2DKind.Line &&
                vobjFig2.Kind == zLNSFDLiner.Enums.Figure2DKind.Line)
            {
                //位置判定
                zDL_Line[] objLine;
                zDLCAD.CadEnums.Chk_RelationLineToPointResult enmResult;
                objLine = new zDL_Line[2];
                objLine[0] = (zDL_Line)vobjFig1.Figure;
                objLine[1] = (zDL_Line)vobjFig2.Figure;
                // For two lines, the side is decided by where the second line's end lies against
                // the first line taken from its start to its end.
                enmResult = zDLCAD.Check.RelationLineToPoint(ref objLine[1].Pe, ref objLine[0].Ps, ref objLine[0].Pe);
                switch (enmResult)
                {
                    case zDLCAD.CadEnums.Chk_RelationLineToPointResult.Left:
                        dblPn = -1.0;
                        break;
                    // Unknown, End and Right all keep +1, so only a Left result flips the side.
                    case zDLCAD.CadEnums.Chk_RelationLineToPointResult.Unknown:
                    case zDLCAD.CadEnums.Chk_RelationLineToPointResult.End:
                    case zDLCAD.CadEnums.Chk_RelationLineToPointResult.Right:
                    default:
                        break;
                }
            }
            else if (vobjFig1.Kind == zLNSFDLiner.Enums.Figure2DKind.Arc)
            {
                Arc2D objArc;
                objArc = (Arc2D)vobjFig1.Figure;
                if (objArc.Direction == Arc2D.ArcEnums.ArcDirection.CW)
                {
                    dblPn = -1.0;
                }
            }
            else if (vobjFig1.Kind == zLNSFDLiner.Enums.Figure2DKind.EllipseArc)
            {
                zDL_EllipseArc objArc;
                objArc = (zDL_EllipseArc)vobjFig1.Figure;
                if (objArc.Direction == Arc2D.ArcEnums.ArcDirection.CW)
                {
                    dblPn = -1.0;
                }
            }
            else if (vobjFig2.Kind == zLNSFDLiner.Enums.Figure2DKind.Arc)
            {
                Arc2D objArc;
                objArc = (Arc2D)vobjFig2.Figure;
                if (objArc.Direction == Arc2D.ArcEnums.ArcDirection.CW)
                {
                    dblPn = -1.0;
                }
            }
            else if (vobjFig2.Kind == zLNSFDLiner.Enums.Figure2DKind.EllipseArc)
            {
                zDL_EllipseArc objArc;
                objArc = (zDL_EllipseArc)vobjFig2.Figure;
                if (objArc.Direction == Arc2D.ArcEnums.ArcDirection.CW)
                {
                    dblPn = -1.0;
                }
            }

            //必要図形種類確認
            switch (venmDirection)
            {
                case Arc2D.ArcEnums.ArcDirection.CW:
                    if (dblPn != -1.0)
                    {
                        return;
                    }
                    break;
                case Arc2D.ArcEnums.ArcDirection.CCW:
                    if (dblPn != 1.0)
                    {
                        return;
                    }
                    break;
            }

            zDL_Line[] objLines;
            Arc2D objArc1;
            zDL_EllipseArc objArc2;
            zDL_Point objPoint;

            //オフセットする
            objLines = new zDL_Line[2];
            objArc1 = null;
            objArc2 = null;
            objPoint = new zDL_Point();
            for (int inII = 0; inII < 2; inII++)
            {
                zLNSFDLiner.Types.Figure2D objFig;
                if (inII == 0)
                {
                    objFig = vobjFig1;
                }
                else
                {
                    objFig = vobjFig2;
                }
                switch (objFig.Kind)
                {
                    case zLNSFDLiner.Enums.Figure2DKind.Line:
                        {
                            zDL_Line objLine;
                            objLine = (zDL_Line)objFig.Figure;
                            // The first line seen fills slot 0 and a second fills slot 1. With one
                            // line and one arc, the line is therefore in slot 0 whichever input it
                            // came from.
                            if (objLines[0] == null)
                            {
                                // Both lines are offset by the same signed distance, so they move
                                // to the same side of their shared joint.
                                zDLCAD.Offset.Line(-dblPn * vdblR, ref objLine.Ps, ref objLine.Pe, ref objLines[0]);
                            }
                            else
                            {
                                zDLCAD.Offset.Line(-dblPn * vdblR, ref objLine.Ps, ref objLine.Pe, ref objLines[1]);
                            }
                            if (inII == 0)
                            {
                                // objPoint records the first figure's end, the joint, and later
                                // picks the intersection nearest to it.
                                objPoint = objLine.Pe;
                            }
                        }
                        break;
                    case zLNSFDLiner.Enums.Figure2DKind.Arc:
                        {
                            Arc2D objArc;
                            objArc = (Arc2D)objFig.Figure;
                            objArc1 = new Arc2D(ref objArc);
                            // Circular arcs are always enlarged by vdblR here, whatever dblPn is.
                            // The end points are recomputed from the original ends along each
                            // end-to-center line with -vdblR, to go with the grown radius.
                            objArc1.R = objArc1.R + vdblR;
                            zDLCAD.Move.PointOnLineH(-vdblR, ref objArc.Ps, ref objArc.Pc, ref objArc1.Ps);
                            zDLCAD.Move.PointOnLineH(-vdblR, ref objArc.Pe, ref objArc.Pc, ref objArc1.Pe);
                            if (inII == 0)
                            {
                                objPoint = objArc.Pe;
                            }
                        }
                        break;
                    case zLNSFDLiner.Enums.Figure2DKind.EllipseArc:
                        {
                            zDL_EllipseArc objArc;
                            double dblDis;
                            double dblDeg1;
                            double dblDeg2;
                            objArc = (zDL_EllipseArc)objFig.Figure;
                            objArc2 = new zDL_EllipseArc(ref objArc);
                            // Both axis points of the elliptic arc copy are recomputed from the
                            // original ones along the axis-to-center lines with -vdblR, the same
                            // way as the circular ends.
                            zDLCAD.Move.PointOnLineH(-vdblR, ref objArc.LPos, ref objArc.Pc, ref objArc2.LPos);
                            zDLCAD.Move.PointOnLineH(-vdblR, ref objArc.SPos, ref objArc.Pc, ref objArc2.SPos);
                            // The new axis ratio is measured from the moved axis points. The start
                            // and end angles still come from the copy's old end points, so
                            // EndPos.EllipseArc rebuilds Ps and Pe at the old angles on the
                            // resized ellipse.
                            dblDis = zDLCAD.Distance.Line(ref objArc2.Pc, ref objArc2.SPos) / zDLCAD.Distance.Line(ref objArc2.Pc, ref objArc2.LPos);
                            dblDeg1 = zDLCAD.Angle.Line(ref objArc2.Pc, ref objArc2.Ps);
                            dblDeg2 = zDLCAD.Angle.Line(ref objArc2.Pc, ref objArc2.Pe);
                            zDLCAD.EndPos.EllipseArc(ref objArc2.Pc, ref objArc2.LPos, dblDis, dblDeg1, dblDeg2,
                                                                      ref objArc2.Ps, ref objArc2.Pe);
                            if (inII == 0)
                            {
                                objPoint = objArc.Pe;
                            }
                        }
                        break;
                    default:
                        break;
                }
            }

            //交点を求める
            zDL_Point objCross;
            objCross = new zDL_Point();
            if (objArc1 != null)
            {
                List<zDL_Point> colPos = null;
                double dblDis;
                // Only objLines[0] is used here, which is the single line in the mixed case.
                zDLCAD.Cross.LineToArc(ref objLines[0], ref objArc1, ref colPos);
                if (colPos.Count == 0)
                {
                    return;
                }
                // Several hits are possible, and the one nearest the joint objPoint is kept: hits
                // at distances 3 and 40 from the joint keep the first.
                objCross = colPos[0];
                dblDis = Double.MaxValue;
                for (int inII = 0; inII < colPos.Count; inII++)
                {
                    double dblDisWork;
                    dblDisWork = zDLCAD.Distance.Line(objPoint, colPos[inII]);
                    if (dblDisWork < dblDis)
                    {
                        objCross = colPos[inII];
                        dblDis = dblDisWork;
                    }
                }
                // The kept point is rejected when its perpendicular distance to the offset line
                // equals the enlarged radius within Comp.Dbl.
                dblDis = zDLCAD.Distance.Vertical(ref objCross, ref objLines[0].Ps, ref objLines[0].Pe);
                if (zDLCAD.Comp.Dbl(dblDis, objArc1.R))
                {
                    return;
                }
            }
            else if (objArc2 != null)
            {
                List<zDL_Point> colPos = null;
                double dblDis;
                zDLCAD.Cross.LineToEllipseArc(ref objLines[0], ref objArc2, ref colPos);
                // The elliptic case needs at least two hits on the arc, and the offset line must
                // then also meet the full ellipse at two or more points. One or no hits ends with
                // no result.
                if (colPos.Count <= 1)
                {
                    return;
                }
                objCross = colPos[0];
                dblDis = Double.MaxValue;
                for (int inII = 0; inII < colPos.Count; inII++)
                {
                    double dblDisWork;
                    // Nearest-to-joint selection, as in the circular case.
                    dblDisWork = zDLCAD.Distance.Line(objPoint, colPos[inII]);
                    if (dblDisWork < dblDis)
                    {
                        objCross = colPos[inII];
                        dblDis = dblDisWork;
                    }
                }
                List<zDL_Point> colTemp = null;
                zDLCAD.Cross.LineToEllipse(ref objLines[0].Ps, ref objLines[0].Pe,
                                           ref objArc2.Pc, ref objArc2.LPos, ref objArc2.SPos,
                                           ref colTemp);
                if (colTemp.Count <= 1)
                {
                    return;
                }
            }
            else
            {
                bool blnResult;
                // The two offset lines must intersect; LineToLine reporting false ends with no
                // result.
                blnResult = zDLCAD.Cross.LineToLine(ref objLines[0], ref objLines[1], ref objCross);
                if (!blnResult)
                {
                    return;
                }
            }

            //交点を各図形端点に設定する
            zDL_Point[] objCrosses;
            // The center is now projected back onto copies of the input figures to get the trim
            // points. The first figure's end and the second figure's start are moved to them, in
            // that order, so the copies stay joined through the new arc.
            objCrosses = new zDL_Point[2];
            for (int inII = 0; inII < 2; inII++)
            {
                zLNSFDLiner.Types.Figure2D objFig;
                if (inII == 0)
                {
                    objFig = new zLNSFDLiner.Types.Figure2D(ref vobjFig1);
                }
                else
                {
                    objFig = new zLNSFDLiner.Types.Figure2D(ref vobjFig2);
                }
                switch (objFig.Kind)
                {
                    case zLNSFDLiner.Enums.Figure2DKind.Line:
                        {
                            zDL_Line objLine;
                            bool blnResult;
                            objLine = (zDL_Line)objFig.Figure;
                            // For a line, the trim point is the foot of the perpendicular from the
                            // center. It must lie on the original segment within 0.001, or the
                            // whole result is dropped.
                            zDLCAD.Cross.PointToLine(ref objCross, ref objLine.Ps, ref objLine.Pe, ref objCrosses[inII]);
                            blnResult = zDLCAD.Check.PointOnLine2(ref objCrosses[inII], ref objLine.Ps, ref objLine.Pe, 0.001);
                            if (!blnResult)
                            {
                                rcolFig.Clear();
                                return;
                            }
                            if (inII == 0)
                            {
                                objLine.Pe = objCrosses[inII];
                            }
                            else
                            {
                                objLine.Ps = objCrosses[inII];
                            }
                        }
                        break;
                    case zLNSFDLiner.Enums.Figure2DKind.Arc:
                        {
                            Arc2D objArc;
                            bool blnResult;
                            objArc = (Arc2D)objFig.Figure;
                            // For a circle, the point (Pc.X + R, Pc.Y) at angle 0 is rotated about
                            // the center by the center-to-cross angle, giving the circle point
                            // that faces the new center. With center (0,0), R 10 and the cross
                            // straight above, (10,0) turns 90 degrees to (0,10).
                            objCrosses[inII].X = objArc.Pc.X + objArc.R;
                            objCrosses[inII].Y = objArc.Pc.Y;
                            double dblDeg;
                            dblDeg = zDLCAD.Angle.Line(ref objArc.Pc, ref objCross);
                            zDLCAD.Rotate.Point(ref objArc.Pc, dblDeg, ref objCrosses[inII]);
                            // The point must fall within the arc's own sweep, not just on its
                            // circle.
                            blnResult = zDLCAD.Check.PointOnArc(ref objCrosses[inII], ref objArc);
                            if (!blnResult)
                            {
                                rcolFig.Clear();
                                return;
                            }
                            if (inII == 0)
                            {
                                objArc.Pe = objCrosses[inII];
                            }
                            else
                            {
                                objArc.Ps = objCrosses[inII];
                            }
                        }
                        break;
                    case zLNSFDLiner.Enums.Figure2DKind.EllipseArc:
                        {
                            zDL_EllipseArc objArc;
                            bool blnResult;
                            List<zDL_Point> colPos = null;
                            double dblDis;
                            objArc = (zDL_EllipseArc)objFig.Figure;
                            // For an elliptic arc, the line from its center through the new center
                            // is intersected with the full ellipse.
                            zDLCAD.Cross.LineToEllipse(ref objArc.Pc, ref objCross,
                                                       ref objArc.Pc, ref objArc.LPos, ref objArc.SPos,
                                                       ref colPos);
                            // Of those hits, the one nearest the new center becomes the trim
                            // point.
                            objCrosses[inII] = colPos[0];
                            dblDis = Double.MaxValue;
                            for (int inIc = 0; inIc < colPos.Count; inIc++)
                            {
                                double dblDisWork;
                                dblDisWork = zDLCAD.Distance.Line(objCross, colPos[inIc]);
                                if (dblDisWork < dblDis)
                                {
                                    objCrosses[inII] = colPos[inIc];
                                    dblDis = dblDisWork;
                                }
                            }
                            blnResult = zDLCAD.Check.PointOnEllipseArc(ref objCrosses[inII], ref objArc);
                            if (!blnResult)
                            {
                                rcolFig.Clear();
                                return;
                            }
                            if (inII == 0)
                            {
                                objArc.Pe = objCrosses[inII];
                            }
                            else
                            {
                                objArc.Ps = objCrosses[inII];
                            }
                        }
                        break;
                }
                // The loop adds the trimmed first figure, then the trimmed second figure; the arc
                // is inserted between them at the end.
                rcolFig.Add(objFig);
            }

            //Ｒオーバーしたらエラー
            if (zDL_Point.Comp(ref objCrosses[0], ref objCrosses[1]))
            {
                rcolFig.Clear();
                return;
            }

            //円弧を作る
            zLNSFDLiner.Types.Figure2D objFigure;
            Arc2D objNewArc;
            objFigure = new zLNSFDLiner.Types.Figure2D();
            objNewArc = new Arc2D();
            // The arc radius is the measured distance from the center to the first trim point
            // rather than vdblR, so it follows the actual geometry.
            objNewArc.Pc = objCross;
            objNewArc.R = zDLCAD.Distance.Line(ref objCross, ref objCrosses[0]);
            objNewArc.Ps = objCrosses[0];
            objNewArc.Pe = objCrosses[1];
            // Direction follows dblPn: +1 draws CW and -1 draws CCW.
            if (dblPn > 0.0)
            {
                objNewArc.Direction = Arc2D.ArcEnums.ArcDirection.CW;
            }
            else
            {
                objNewArc.Direction = Arc2D.ArcEnums.ArcDirection.CCW;
            }
            objFigure.Kind = zLNSFDLiner.Enums.Figure2DKind.Arc;
            objFigure.Figure = objNewArc;
            objFigure.SideKind = zLNSFDLiner.Enums.Figure2DSideKind2.xScallop_OutlineR;
            // Insert at 1 places the arc between the two trimmed figures.
            rcolFig.Insert(1, objFigure);
        }

        /// <summary>
        /// カーブＲを求める
        /// </summary>
        /// <param name="vobjFig1"></param>
        /// <param name="vobjFig2"></param>
        /// <param name="vdblR"></param>
        /// <param name="rcolFig"></param>
        public static void Make_CurveR(zLNSFDLiner.Types.Figure2D vobjFig1, zLNSFDLiner.Types.Figure2D vobjFig2,
                                       double vdblR, out List<zLNSFDLiner.Types.Figure2D> rcolFig)
        {
            // Two-line form of the Make_OutlineR construction: both lines are offset by vdblR
            // toward one side, and the offsets' intersection is the center. The center's
            // perpendicular feet on the lines are the trim points, and an arc joins them. Success
            // gives three entries with the arc at index 1, tagged xScallop_CurveR; any failure
            // leaves the list empty. There is no direction argument, so the side comes only from
            // the geometry.
            rcolFig = new List<zLNSFDLiner.Types.Figure2D>();

            //線分以外の時は処理対象外
            if (vobjFig1.Kind != zLNSFDLiner.Enums.Figure2DKind.Line)
            {
                return;
            }
            if (vobjFig2.Kind != zLNSFDLiner.Enums.Figure2DKind.Line)
            {
                return;
            }

            zDL_Line[] objLines;
            zDL_Point[] objUnits;
            double dblDeg;
            objLines = new zDL_Line[2];
            objLines[0] = (zDL_Line)vobjFig1.Figure;
            objLines[1] = (zDL_Line)vobjFig2.Figure;
            objUnits = new zDL_Point[2];
            zDLCAD.Vector.LineUnit(ref objLines[0].Ps, ref objLines[0].Pe, ref objUnits[0]);
            zDLCAD.Vector.LineUnit(ref objLines[1].Ps, ref objLines[1].Pe, ref objUnits[1]);
            dblDeg = zDLCAD.Angle.Vector2(ref objUnits[0], ref objUnits[1]);
            // Lines whose direction vectors make an angle equal to 0 within 0.01 degrees have
            // offsets that never cross.
            if (zDLCAD.Comp.DEG(dblDeg, 0.0, 0.01))
            {
                return;
            }

            //位置判定
            double dblPn;
            zDLCAD.CadEnums.Chk_RelationLineToPointResult enmResult;
            dblPn = 1.0;
            objLines = new zDL_Line[2];
            objLines[0] = (zDL_Line)vobjFig1.Figure;
            objLines[1] = (zDL_Line)vobjFig2.Figure;
            // Side test: where the second line's end lies against the first line from start to
            // end. Unlike Make_OutlineR, an Unknown result stops here with no figures.
            enmResult = zDLCAD.Check.RelationLineToPoint(ref objLines[1].Pe, ref objLines[0].Ps, ref objLines[0].Pe);
            switch (enmResult)
            {
                case zDLCAD.CadEnums.Chk_RelationLineToPointResult.Unknown:
                    return;
                case zDLCAD.CadEnums.Chk_RelationLineToPointResult.Left:
                    dblPn = -1.0;
                    break;
                case zDLCAD.CadEnums.Chk_RelationLineToPointResult.Right:
                case zDLCAD.CadEnums.Chk_RelationLineToPointResult.End:
                default:
                    break;
            }

            //オフセットする
            zDL_Point objPoint;
            zDL_Line[] objLineOfs;
            objPoint = new zDL_Point();
            objLineOfs = new zDL_Line[2];
            for (int inII = 0; inII < 2; inII++)
            {
                zLNSFDLiner.Types.Figure2D objFig;
                zDL_Line objLine;
                if (inII == 0)
                {
                    objFig = vobjFig1;
                }
                else
                {
                    objFig = vobjFig2;
                }
                objLine = (zDL_Line)objFig.Figure;
                // Both lines are offset by the same signed distance -dblPn * vdblR into
                // objLineOfs.
                zDLCAD.Offset.Line(-dblPn * vdblR, ref objLine.Ps, ref objLine.Pe, ref objLineOfs[inII]);
                if (inII == 0)
                {
                    objPoint = objLine.Pe;
                }
            }

            //交点を求める
            zDL_Point objCross;
            bool blnResult;
            objCross = new zDL_Point();
            // The offsets must intersect, or the result stays empty.
            blnResult = zDLCAD.Cross.LineToLine(ref objLineOfs[0], ref objLineOfs[1], ref objCross);
            if (!blnResult)
            {
                return;
            }

            //交点を各図形端点に設定する
            zDL_Point[] objCrosses;
            objCrosses = new zDL_Point[2];
            for (int inII = 0; inII < 2; inII++)
            {
                zLNSFDLiner.Types.Figure2D objFig;
                zDL_Line objLine;
                bool blnResult2;
                if (inII == 0)
                {
                    objFig = new zLNSFDLiner.Types.Figure2D(ref vobjFig1);
                }
                else
                {
                    objFig = new zLNSFDLiner.Types.Figure2D(ref vobjFig2);
                }
                objLine = (zDL_Line)objFig.Figure;
                // The foot of the perpendicular from the center must lie on the segment as judged
                // by PointOnLine2. This overload takes the line object and no explicit tolerance,
                // unlike the 0.001 passed in Make_OutlineR.
                zDLCAD.Cross.PointToLine(ref objCross, ref objLine.Ps, ref objLine.Pe, ref objCrosses[inII]);
                blnResult2 = zDLCAD.Check.PointOnLine2(ref objCrosses[inII], ref objLine);
                if (!blnResult2)
                {
                    rcolFig.Clear();
                    return;
                }
                // The first line is cut at its end and the second at its start, so the corner
                // between them is what the arc replaces.
                if (inII == 0)
                {
                    objLine.Pe = objCrosses[inII];
                }
                else
                {
                    objLine.Ps = objCrosses[inII];
                }
                rcolFig.Add(objFig);
            }

            //円弧を作る
            zLNSFDLiner.Types.Figure2D objFigure;
            Arc2D objArc;
            objFigure = new zLNSFDLiner.Types.Figure2D();
            objArc = new Arc2D();
            objArc.Pc = objCross;
            // The radius is the measured center-to-foot distance, so rounding in the offsets
            // carries into it.
            objArc.R = zDLCAD.Distance.Line(ref objCross, ref objCrosses[0]);
            objArc.Ps = objCrosses[0];
            objArc.Pe = objCrosses[1];
            // A +1 side gives CW and -1 gives CCW, matching Make_OutlineR.
            if (dblPn > 0.0)
            {
                objArc.Direction = Arc2D.ArcEnums.ArcDirection.CW;
            }
            else
            {
                objArc.Direction = Arc2D.ArcEnums.ArcDirection.CCW;
            }
            objFigure.Kind = zLNSFDLiner.Enums.Figure2DKind.Arc;
            objFigure.Figure = objArc;
            objFigure.SideKind = zLNSFDLiner.Enums.Figure2DSideKind2.xScallop_CurveR;
            rcolFig.Insert(1, objFigure);
        }

        /// <summary>
        /// 隣り合う図形を加工しスカラップを作る
        /// </summary>
        /// <param name="vobjFigure1"></param>
        /// <param name="vobjFigure2"></param>
        /// <param name="venmDirection"></param>
        /// <param name="vdblR"></param>
        /// <param name="rcolFigure"></param>
        public static bool MakeScallop_Normal(zLNSFDLiner.Types.Figure2D vobjFigure1, zLNSFDLiner.Types.Figure2D vobjFigure2,
                                              Arc2D.ArcEnums.ArcDirection venmDirection, double vdblR,
                                              out List<zLNSFDLiner.Types.Figure2D> rcolFigure)
        {
            // Cuts a scallop into the corner of two lines: both lines are shortened by vdblR from
            // the joint, and an arc of radius vdblR centered on the joint links the new ends. The
            // first line must end where the second starts; when they do not, the overlapping,
            // meeting and separated cases are handled below. Success returns the shortened first
            // line, the arc tagged xScallop_Normal, then the shortened second line; otherwise it
            // returns copies of the inputs and false.
            rcolFigure = new List<zLNSFDLiner.Types.Figure2D>();

            //線分以外の時は処理対象外
            if (vobjFigure1.Kind != zLNSFDLiner.Enums.Figure2DKind.Line ||
                vobjFigure2.Kind != zLNSFDLiner.Enums.Figure2DKind.Line)
            {
                // Any non-line input is returned as copies, so the list still holds both figures.
                rcolFigure.Add(new zLNSFDLiner.Types.Figure2D(ref vobjFigure1));
                rcolFigure.Add(new zLNSFDLiner.Types.Figure2D(ref vobjFigure2));
                return false;
            }

            zDL_Line objLine1;
            zDL_Line objLine2;
            objLine1 = new zDL_Line((zDL_Line)vobjFigure1.Figure);
            objLine2 = new zDL_Line((zDL_Line)vobjFigure2.Figure);
            // After this swap both working lines start at the joint, which lets the same moves
            // apply to both. objLine1 is swapped back before it is stored.
            zDL_Point.Swap(ref objLine1.Ps, ref objLine1.Pe);

            //長さ０の線分がある時は処理対象外
            if (zDL_Point.Comp(ref objLine1.Ps, ref objLine1.Pe) ||
                zDL_Point.Comp(ref objLine2.Ps, ref objLine2.Pe))
            {
                rcolFigure.Add(new zLNSFDLiner.Types.Figure2D(ref vobjFigure1));
                rcolFigure.Add(new zLNSFDLiner.Types.Figure2D(ref vobjFigure2));
                return false;
            }

            //交点を求める
            zDL_Point objCross;
            objCross = new zDL_Point();
            // Only lines whose joint points differ need repair; equal joints go straight to the
            // radius check.
            if (!zDL_Point.Comp(ref objLine1.Ps, ref objLine2.Ps))
            {
                // When PointOnLineEx reports both ends of the second line on the first line, the
                // joint becomes the midpoint of the two joint ends.
                if (zDLCAD.Check.PointOnLineEx(ref objLine2.Ps, ref objLine1.Ps, ref objLine1.Pe) &&
                    zDLCAD.Check.PointOnLineEx(ref objLine2.Pe, ref objLine1.Ps, ref objLine1.Pe))
                {
                    zDLCAD.MidPos.Line(ref objLine1.Ps, ref objLine2.Ps, ref objCross);
                    // Both lines then start at that midpoint, so the radius check measures from
                    // the merged joint.
                    objLine1.Ps = objCross;
                    objLine2.Ps = objCross;
                }
                else if (zDLCAD.Cross.LineToLine(ref objLine1, ref objLine2, ref objCross) &&
                         zDLCAD.Distance.LineEx(ref objCross, ref objLine1.Ps, ref objLine1.Pe) <= 0.0 &&
                         zDLCAD.Distance.LineEx(ref objCross, ref objLine2.Ps, ref objLine2.Pe) <= 0.0)
                {
                    objLine1.Ps = objCross;
                    objLine2.Ps = objCross;
                }
                else
                {
                    // Separated lines that pass neither test go to MakeScallop_NormalRetry, which
                    // builds a connector as well as the arc.
                    return MakeScallop_NormalRetry(ref vobjFigure1, ref vobjFigure2, venmDirection, vdblR, out rcolFigure);
                }
            }

            //円弧半径が線分長さを超えている時は処理対象外
            double dblLength1, dblLength2;
            dblLength1 = zDLCAD.Distance.Line(ref objLine1.Ps, ref objLine1.Pe);
            dblLength2 = zDLCAD.Distance.Line(ref objLine2.Ps, ref objLine2.Pe);
            // vdblR must be smaller than each line length or equal to it within Comp.Dbl. With
            // lengths 30 and 12, R 15 fails on the second line while R 12 passes.
            if (!zDLCAD.Comp.Dbl(vdblR, dblLength1) && (!(vdblR < dblLength1)) ||
                !zDLCAD.Comp.Dbl(vdblR, dblLength2) && (!(vdblR < dblLength2)))
            {
                rcolFigure.Add(new zLNSFDLiner.Types.Figure2D(ref vobjFigure1));
                rcolFigure.Add(new zLNSFDLiner.Types.Figure2D(ref vobjFigure2));
                return false;
            }

            //円弧Ｒの大きさだけ交点を動かす
            Arc2D objArc;
            objArc = new Arc2D();
            // The center is captured before the starts move, so it stays on the joint.
            objArc.Pc = objLine1.Ps;
            // Each start moves vdblR along its own line away from the joint. With the joint at
            // (0,0), the first line toward (50,0) and R 10, its new start is (10,0).
            zDLCAD.Move.PointOnLineH(vdblR, ref objLine1.Ps, ref objLine1.Pe, ref objLine1.Ps);
            zDLCAD.Move.PointOnLineH(vdblR, ref objLine2.Ps, ref objLine2.Pe, ref objLine2.Ps);

            //円弧を作る
            objArc.R = vdblR;
            objArc.Ps = objLine1.Ps;
            objArc.Pe = objLine2.Ps;
            // The arc is drawn in the opposite direction to venmDirection.
            if (venmDirection == Arc2D.ArcEnums.ArcDirection.CW)
            {
                objArc.Direction = Arc2D.ArcEnums.ArcDirection.CCW;
            }
            else
            {
                objArc.Direction = Arc2D.ArcEnums.ArcDirection.CW;
            }

            //図形に登録する
            zLNSFDLiner.Types.Figure2D objFigure;
            // Output figures are built from the input figures with only their geometry replaced,
            // so the other settings of each input carry over.
            objFigure = new zLNSFDLiner.Types.Figure2D(ref vobjFigure1);
            // Restores the first line's original direction, so it now ends at the scallop.
            zDL_Point.Swap(ref objLine1.Ps, ref objLine1.Pe);
            objFigure.Figure = objLine1;
            rcolFigure.Add(objFigure);
            objFigure = new zLNSFDLiner.Types.Figure2D();
            objFigure.Kind = zLNSFDLiner.Enums.Figure2DKind.Arc;
            objFigure.Figure = objArc;
            objFigure.SideKind = zLNSFDLiner.Enums.Figure2DSideKind2.xScallop_Normal;
            rcolFigure.Add(objFigure);
            objFigure = new zLNSFDLiner.Types.Figure2D(ref vobjFigure2);
            objFigure.Figure = objLine2;
            rcolFigure.Add(objFigure);

            return true;
        }

        /// <summary>
        /// 端点が一致しない２直線でスカラップを作る
        /// </summary>
        /// <param name="vobjFigure1"></param>
        /// <param name="vobjFigure2"></param>
        /// <param name="venmDirection"></param>
        /// <param name="vdblR"></param>
        /// <param name="rcolFigure"></param>
        private static bool MakeScallop_NormalRetry(ref zLNSFDLiner.Types.Figure2D vobjFigure1, ref zLNSFDLiner.Types.Figure2D vobjFigure2,
                                                    Arc2D.ArcEnums.ArcDirection venmDirection, double vdblR,
                                                    out List<zLNSFDLiner.Types.Figure2D> rcolFigure)
        {
            // Scallop for two lines that do not share a joint. An arc of radius vdblR is drawn
            // around one line's joint end. A straight connector tangent to that arc, offset vdblR
            // from the segment between the two joint ends, then runs to where it crosses the other
            // line. Success returns four figures: the first line, the arc and the connector in an
            // order set by side and direction, and the second line starting at the crossing.
            rcolFigure = new List<zLNSFDLiner.Types.Figure2D>();

            zDL_Line objLine1;
            zDL_Line objLine2;
            objLine1 = new zDL_Line((zDL_Line)vobjFigure1.Figure);
            // As in MakeScallop_Normal, both working lines start at their joint ends after this
            // swap.
            zDL_Point.Swap(ref objLine1.Ps, ref objLine1.Pe);
            objLine2 = new zDL_Line((zDL_Line)vobjFigure2.Figure);

            //円弧半径が線分長さを超えている時は処理対象外
            double dblLength1, dblLength2;
            dblLength1 = zDLCAD.Distance.Line(ref objLine1.Ps, ref objLine1.Pe);
            dblLength2 = zDLCAD.Distance.Line(ref objLine2.Ps, ref objLine2.Pe);
            // Same length rule as the caller: vdblR may not exceed either line beyond tolerance.
            if (!zDLCAD.Comp.Dbl(vdblR, dblLength1) && (!(vdblR < dblLength1)) ||
                !zDLCAD.Comp.Dbl(vdblR, dblLength2) && (!(vdblR < dblLength2)))
            {
                rcolFigure.Add(new zLNSFDLiner.Types.Figure2D(ref vobjFigure1));
                rcolFigure.Add(new zLNSFDLiner.Types.Figure2D(ref vobjFigure2));
                return false;
            }

            //位置判定
            zDLCAD.CadEnums.Chk_RelationLineToPointResult enmResult;
            // Side of the second line's joint end against the first line, taken from its far end
            // to its joint end. Unknown, such as a collinear point, cannot be used and ends in
            // failure.
            enmResult = zDLCAD.Check.RelationLineToPoint(ref objLine2.Ps, ref objLine1.Pe, ref objLine1.Ps);
            if (enmResult == zDLCAD.CadEnums.Chk_RelationLineToPointResult.Unknown)
            {
                rcolFigure.Add(new zLNSFDLiner.Types.Figure2D(ref vobjFigure1));
                rcolFigure.Add(new zLNSFDLiner.Types.Figure2D(ref vobjFigure2));
                return false;
            }

            zLNSFDLiner.Types.Figure2D objFigure1;
            zLNSFDLiner.Types.Figure2D objFigure2;
            objFigure1 = new zLNSFDLiner.Types.Figure2D();
            objFigure2 = new zLNSFDLiner.Types.Figure2D();
            // For these side and direction pairs the two working lines swap every end, so objLine1
            // is always the line that carries the arc.
            if ((enmResult == zDLCAD.CadEnums.Chk_RelationLineToPointResult.Left && venmDirection == Arc2D.ArcEnums.ArcDirection.CCW) ||
                (enmResult == zDLCAD.CadEnums.Chk_RelationLineToPointResult.Right && venmDirection == Arc2D.ArcEnums.ArcDirection.CW))
            {
                zDL_Point.Swap(ref objLine1.Ps, ref objLine2.Ps);
                zDL_Point.Swap(ref objLine1.Pe, ref objLine2.Pe);
            }

            //円弧を作る
            Arc2D objArc;
            objArc = new Arc2D();
            // The arc center is the joint end of the line that carries the arc.
            objArc.Pc = objLine1.Ps;
            objArc.R = vdblR;
            // Pe is filled temporarily with a point -vdblR along objLine1, behind the joint. It
            // serves only as the reference point for the offset call and is replaced by the
            // tangent point afterwards.
            zDLCAD.Move.PointOnLineH(-vdblR, ref objLine1.Ps, ref objLine1.Pe, ref objArc.Pe);
            zDL_Line objLineOfs = null;
            // objLineOfs is the segment between the two joint ends offset by vdblR, with the
            // temporary point passed as the reference.
            zDLCAD.Offset.Line(vdblR, ref objLine1.Ps, ref objLine2.Ps, ref objArc.Pe, ref objLineOfs);
            zDL_Circ objCirc;
            objCirc = new zDL_Circ(ref objArc.Pc, vdblR);
            List<zDL_Point> colPos = null;
            // A connector tangent to the arc meets the circle exactly once. Zero or two hits mean
            // no tangent, and the inputs come back unchanged.
            zDLCAD.Cross.LineToCirc(ref objLineOfs, ref objCirc, ref colPos);
            if (colPos.Count != 1)
            {
                rcolFigure.Add(new zLNSFDLiner.Types.Figure2D(ref vobjFigure1));
                rcolFigure.Add(new zLNSFDLiner.Types.Figure2D(ref vobjFigure2));
                return false;
            }
            objArc.Pe = colPos[0];
            // The arc line's start moves vdblR away from the joint and becomes the arc start, so
            // the arc runs from there to the tangent point.
            zDLCAD.Move.PointOnLineH(vdblR, ref objLine1.Ps, ref objLine1.Pe, ref objLine1.Ps);
            objArc.Ps = objLine1.Ps;
            // The arc is drawn opposite to venmDirection, as in MakeScallop_Normal.
            if (venmDirection == Arc2D.ArcEnums.ArcDirection.CW)
            {
                objArc.Direction = Arc2D.ArcEnums.ArcDirection.CCW;
            }
            else
            {
                objArc.Direction = Arc2D.ArcEnums.ArcDirection.CW;
            }

            //交点を求める
            zDL_Point objCross;
            objCross = new zDL_Point();
            // The other line now starts where it meets the connector's line; the call's result is
            // not checked.
            zDLCAD.Cross.LineToLine(ref objLineOfs.Ps, ref objLineOfs.Pe, ref objLine2.Ps, ref objLine2.Pe, ref objCross);
            objLine2.Ps = objCross;

            // These two pairs keep objLine1 as the first line, so the order is the arc, then the
            // connector from the arc end to the crossing.
            if ((enmResult == zDLCAD.CadEnums.Chk_RelationLineToPointResult.Right && venmDirection == Arc2D.ArcEnums.ArcDirection.CCW) ||
                (enmResult == zDLCAD.CadEnums.Chk_RelationLineToPointResult.Left && venmDirection == Arc2D.ArcEnums.ArcDirection.CW))
            {
                objFigure1.Kind = zLNSFDLiner.Enums.Figure2DKind.Arc;
                objFigure1.Figure = objArc;
                objFigure1.SideKind = zLNSFDLiner.Enums.Figure2DSideKind2.xScallop_Normal;
                objFigure2.Kind = zLNSFDLiner.Enums.Figure2DKind.Line;
                objLineOfs = new zDL_Line(ref objArc.Pe, ref objLine2.Ps);
                objFigure2.Figure = objLineOfs;
                objFigure2.SideKind = zLNSFDLiner.Enums.Figure2DSideKind2.xScallop_Normal;
            }
            else
            {
                // Otherwise the lines are swapped back and the arc reversed. The connector then
                // runs from the first line's start to the arc, and the arc follows it.
                zDL_Point.Swap(ref objLine1.Ps, ref objLine2.Ps);
                zDL_Point.Swap(ref objLine1.Pe, ref objLine2.Pe);
                zDL_Point.Swap(ref objArc.Ps, ref objArc.Pe);
                objFigure1.Kind = zLNSFDLiner.Enums.Figure2DKind.Line;
                objLineOfs = new zDL_Line(ref objLine1.Ps, ref objArc.Ps);
                objFigure1.Figure = objLineOfs;
                objFigure1.SideKind = zLNSFDLiner.Enums.Figure2DSideKind2.xScallop_Normal;
                objFigure2.Kind = zLNSFDLiner.Enums.Figure2DKind.Arc;
                objFigure2.Figure = objArc;
                objFigure2.SideKind = zLNSFDLiner.Enums.Figure2DSideKind2.xScallop_Normal;
            }

            //図形に登録する
            zLNSFDLiner.Types.Figure2D objFigure;
            objFigure = new zLNSFDLiner.Types.Figure2D(ref vobjFigure1);
            // The first line is turned back to its original direction before it is stored.
            zDL_Point.Swap(ref objLine1.Ps, ref objLine1.Pe);
            objFigure.Figure = objLine1;
            rcolFigure.Add(objFigure);
            rcolFigure.Add(objFigure1);
            rcolFigure.Add(objFigure2);
            objFigure = new zLNSFDLiner.Types.Figure2D(ref vobjFigure2);
            objFigure.Figure = objLine2;
            rcolFigure.Add(objFigure);

            return true;
        }

        /// <summary>
        /// 隣り合う図形を加工しスカラップを作る(Ｒ有り)
        /// </summary>
        /// <param name="vobjFigure1"></param>
        /// <param name="vobjFigure2"></param>
        /// <param name="venmDirection"></param>
        /// <param name="vdblR"></param>
        /// <param name="rcolFigure"></param>
        public static bool MakeScallop_CornerR(zLNSFDLiner.Types.Figure2D vobjFigure1, zLNSFDLiner.Types.Figure2D vobjFigure2,
                                               Arc2D.ArcEnums.ArcDirection venmDirection, double vdblR,
                                               out List<zLNSFDLiner.Types.Figure2D> rcolFigure)
        {
            // Rounds the joint of two lines with an arc of radius vdblR tangent to both. For an
            // angle θ between the lines, each line is cut back by vdblR * tan(90 - θ/2) from the
            // joint, and the arc center is where perpendiculars at the two cut points cross.
            // Success returns the cut first line, the arc tagged xScallop_CornerR, then the cut
            // second line. Conv_ScallopR, MakeScallop_SnipSlant, MakeGussetUp_RCut and
            // MakeScallop_AngScpRetry read this layout.
            rcolFigure = new List<zLNSFDLiner.Types.Figure2D>();

            //線分以外の時は処理対象外
            if (vobjFigure1.Kind != zLNSFDLiner.Enums.Figure2DKind.Line ||
                vobjFigure2.Kind != zLNSFDLiner.Enums.Figure2DKind.Line)
            {
                rcolFigure.Add(new zLNSFDLiner.Types.Figure2D(ref vobjFigure1));
                rcolFigure.Add(new zLNSFDLiner.Types.Figure2D(ref vobjFigure2));
                return false;
            }

            zDL_Line objLine1;
            zDL_Line objLine2;
            objLine1 = new zDL_Line((zDL_Line)vobjFigure1.Figure);
            objLine2 = new zDL_Line((zDL_Line)vobjFigure2.Figure);
            // After the swap both working lines start at the joint.
            zDL_Point.Swap(ref objLine1.Ps, ref objLine1.Pe);

            //長さ０の線分がある時は処理対象外
            if (!zDL_Point.Comp(ref objLine1.Ps, ref objLine2.Ps))
            {
                rcolFigure.Add(new zLNSFDLiner.Types.Figure2D(ref vobjFigure1));
                rcolFigure.Add(new zLNSFDLiner.Types.Figure2D(ref vobjFigure2));
                return false;
            }
            if (zDL_Point.Comp(ref objLine1.Ps, ref objLine1.Pe) ||
                zDL_Point.Comp(ref objLine2.Ps, ref objLine2.Pe))
            {
                rcolFigure.Add(new zLNSFDLiner.Types.Figure2D(ref vobjFigure1));
                rcolFigure.Add(new zLNSFDLiner.Types.Figure2D(ref vobjFigure2));
                return false;
            }
            // Parallel lines have no finite tangent arc.
            if (zDLCAD.Check.Parallel(ref objLine1.Ps, ref objLine1.Pe, ref objLine2.Ps, ref objLine2.Pe))
            {
                rcolFigure.Add(new zLNSFDLiner.Types.Figure2D(ref vobjFigure1));
                rcolFigure.Add(new zLNSFDLiner.Types.Figure2D(ref vobjFigure2));
                return false;
            }

            //交差角度を求める
            double dblDeg1, dblDeg2;
            // deg1 is the second line's angle and deg2 the first line's, both measured from the
            // joint. Subtracting 360 makes deg1 no larger than deg2.
            dblDeg1 = zDLCAD.Angle.Line(ref objLine2.Ps, ref objLine2.Pe);
            dblDeg2 = zDLCAD.Angle.Line(ref objLine1.Ps, ref objLine1.Pe);
            if (dblDeg1 > dblDeg2)
            {
                dblDeg1 -= 360.0;
            }
            // A swept angle over 180 means the lines turn the other way from the corners this
            // method rounds.
            if ((dblDeg2-dblDeg1) > 180.0)
            {
                rcolFigure.Add(new zLNSFDLiner.Types.Figure2D(ref vobjFigure1));
                rcolFigure.Add(new zLNSFDLiner.Types.Figure2D(ref vobjFigure2));
                return false;
            }
            if (dblDeg1 > dblDeg2)
            {
                dblDeg1 -= 360.0;
            }
            double dblLength;
            // dblLength here is an angle in degrees, 90 - θ/2: lines at 90 degrees give 45, and
            // lines at 120 degrees give 30.
            dblLength = 90.0 - ((dblDeg2 - dblDeg1) * 0.5);

            //長さが線分長さを超えている時は処理対象外
            double dblLength1, dblLength2;
            // The cut length is vdblR times the tangent of that angle. R 10 gives 10 at 90 degrees
            // and about 5.77 at 120 degrees; sharper corners need longer cuts.
            dblLength1 = vdblR * Math.Tan(zDLCAD.Conv.ToRAD(dblLength));
            dblLength2 = zDLCAD.Distance.Line(ref objLine1.Ps, ref objLine1.Pe);
            // The cut must fit on each line, with equality within tolerance allowed. These two
            // checks return false with an empty list rather than copies of the inputs.
            if ((!zDLCAD.Comp.Dbl(dblLength1, dblLength2)) && (!(dblLength1 < dblLength2)))
            {
                return false;
            }
            dblLength2 = zDLCAD.Distance.Line(ref objLine2.Ps, ref objLine2.Pe);
            if ((!zDLCAD.Comp.Dbl(dblLength1, dblLength2)) && (!(dblLength1 < dblLength2)))
            {
                return false;
            }

            //長さだけ交点を動かす
            zDLCAD.Move.PointOnLineH(dblLength1, ref objLine1.Ps, ref objLine1.Pe, ref objLine1.Ps);
            zDLCAD.Move.PointOnLineH(dblLength1, ref objLine2.Ps, ref objLine2.Pe, ref objLine2.Ps);

            //円弧を作る
            zDL_Line objLine1_90, objLine2_90;
            Arc2D objArc;
            objLine1_90 = new zDL_Line();
            objLine1_90.Ps = objLine1.Ps;
            // Each helper line starts at a cut point and is built with PointOnLineV and 100; the
            // 100 only gives it a direction. LineToLine then finds where the two helpers cross,
            // which is the arc center.
            zDLCAD.Move.PointOnLineV(100.0, ref objLine1.Ps, ref objLine1.Pe, ref objLine1_90.Ps, ref objLine1_90.Pe);
            objLine2_90 = new zDL_Line();
            objLine2_90.Ps = objLine2.Ps;
            zDLCAD.Move.PointOnLineV(100.0, ref objLine2.Ps, ref objLine2.Pe, ref objLine2_90.Ps, ref objLine2_90.Pe);
            objArc = new Arc2D();
            zDLCAD.Cross.LineToLine(ref objLine1_90, ref objLine2_90, ref objArc.Pc);

            // The radius is set to vdblR rather than measured from the center, so the arc matches
            // the cut points as closely as the tangent formula does.
            objArc.R = vdblR;
            objArc.Ps = objLine1.Ps;
            objArc.Pe = objLine2.Ps;
            // Unlike MakeScallop_Normal, the direction is venmDirection as given.
            objArc.Direction = venmDirection;

            //図形に登録する
            zLNSFDLiner.Types.Figure2D objFigure;
            // The cut lines are built from the input figures, so their settings carry over.
            objFigure = new zLNSFDLiner.Types.Figure2D(ref vobjFigure1);
            zDL_Point.Swap(ref objLine1.Ps, ref objLine1.Pe);
            objFigure.Figure = objLine1;
            rcolFigure.Add(objFigure);
            objFigure = new zLNSFDLiner.Types.Figure2D();
            objFigure.Kind = zLNSFDLiner.Enums.Figure2DKind.Arc;
            objFigure.Figure = objArc;
            objFigure.SideKind = zLNSFDLiner.Enums.Figure2DSideKind2.xScallop_CornerR;
            rcolFigure.Add(objFigure);
            objFigure = new zLNSFDLiner.Types.Figure2D(ref vobjFigure2);
            objFigure.Figure = objLine2;
            rcolFigure.Add(objFigure);

            return true;
        }

        /// <summary>
        /// スナップカットを作る
        /// </summary>
        /// <param name="vobjFigure1"></param>
        /// <param name="vobjFigure2"></param>
        /// <param name="venmDirection"></param>
        /// <param name="vdblR"></param>
        /// <param name="rcolFigure"></param>
        public static bool MakeScallop_SnipCut(zLNSFDLiner.Types.Figure2D vobjFigure1, zLNSFDLiner.Types.Figure2D vobjFigure2,
                                               Arc2D.ArcEnums.ArcDirection venmDirection, double vdblR,
                                               out List<zLNSFDLiner.Types.Figure2D> rcolFigure)
        {
            // Replaces the joint of two lines with a straight chamfer. Each line is shortened by
            // vdblR from the joint, and a new line tagged xScallop_SnipCut joins the first line's
            // new end to the second line's new start. Returns those three figures, or copies of
            // the inputs with false.
            rcolFigure = new List<zLNSFDLiner.Types.Figure2D>();

            //線分以外の時は処理対象外
            if (vobjFigure1.Kind != zLNSFDLiner.Enums.Figure2DKind.Line ||
                vobjFigure2.Kind != zLNSFDLiner.Enums.Figure2DKind.Line)
            {
                rcolFigure.Add(new zLNSFDLiner.Types.Figure2D(ref vobjFigure1));
                rcolFigure.Add(new zLNSFDLiner.Types.Figure2D(ref vobjFigure2));
                return false;
            }

            zDL_Line objLine1;
            zDL_Line objLine2;
            objLine1 = new zDL_Line((zDL_Line)vobjFigure1.Figure);
            objLine2 = new zDL_Line((zDL_Line)vobjFigure2.Figure);
            // Both working lines start at the joint after this swap.
            zDL_Point.Swap(ref objLine1.Ps, ref objLine1.Pe);
            if (zDL_Point.Comp(ref objLine1.Ps, ref objLine1.Pe) ||
                zDL_Point.Comp(ref objLine2.Ps, ref objLine2.Pe))
            {
                rcolFigure.Add(new zLNSFDLiner.Types.Figure2D(ref vobjFigure1));
                rcolFigure.Add(new zLNSFDLiner.Types.Figure2D(ref vobjFigure2));
                return false;
            }

            //交点を求める
            zDL_Point objCross;
            objCross = new zDL_Point();
            // Lines whose joint ends differ are used only when they meet at a point where
            // Distance.LineEx to both is not positive; there is no retry path here.
            if (!zDL_Point.Comp(ref objLine1.Ps, ref objLine2.Ps))
            {
                if (zDLCAD.Cross.LineToLine(ref objLine1, ref objLine2, ref objCross) &&
                    zDLCAD.Distance.LineEx(ref objCross, ref objLine1.Ps, ref objLine1.Pe) <= 0.0 &&
                    zDLCAD.Distance.LineEx(ref objCross, ref objLine2.Ps, ref objLine2.Pe) <= 0.0)
                {
                    objLine1.Ps = objCross;
                    objLine2.Ps = objCross;
                }
                else
                {
                    rcolFigure.Add(new zLNSFDLiner.Types.Figure2D(ref vobjFigure1));
                    rcolFigure.Add(new zLNSFDLiner.Types.Figure2D(ref vobjFigure2));
                    return false;
                }
            }

            //円弧半径が線分長さを超えている時は処理対象外
            double dblLength1, dblLength2;
            dblLength1 = zDLCAD.Distance.Line(ref objLine1.Ps, ref objLine1.Pe);
            dblLength2 = zDLCAD.Distance.Line(ref objLine2.Ps, ref objLine2.Pe);
            // Same rule as MakeScallop_Normal: vdblR must not exceed either line length beyond
            // tolerance.
            if ((!zDLCAD.Comp.Dbl(vdblR, dblLength1)) && (!(vdblR < dblLength1)) ||
                (!zDLCAD.Comp.Dbl(vdblR, dblLength2)) && (!(vdblR < dblLength2)))
            {
                rcolFigure.Add(new zLNSFDLiner.Types.Figure2D(ref vobjFigure1));
                rcolFigure.Add(new zLNSFDLiner.Types.Figure2D(ref vobjFigure2));
                return false;
            }

            //円弧Ｒの大きさだけ交点を動かす
            zDLCAD.Move.PointOnLineH(vdblR, ref objLine1.Ps, ref objLine1.Pe, ref objLine1.Ps);
            zDLCAD.Move.PointOnLineH(vdblR, ref objLine2.Ps, ref objLine2.Pe, ref objLine2.Ps);

            //図形に登録する
            zLNSFDLiner.Types.Figure2D objFigure;
            zDL_Line objLineSnip;
            // The first line keeps the input figure's settings and only its geometry changes.
            objFigure = new zLNSFDLiner.Types.Figure2D(ref vobjFigure1);
            zDL_Point.Swap(ref objLine1.Ps, ref objLine1.Pe);
            objFigure.Figure = objLine1;
            rcolFigure.Add(objFigure);
            objFigure = new zLNSFDLiner.Types.Figure2D();
            objFigure.Kind = zLNSFDLiner.Enums.Figure2DKind.Line;
            // The chamfer is built after objLine1 is swapped back, so its start is the first
            // line's cut end.
            objLineSnip = new zDL_Line(ref objLine1.Pe, ref objLine2.Ps);
            objFigure.Figure = objLineSnip;
            objFigure.SideKind = zLNSFDLiner.Enums.Figure2DSideKind2.xScallop_SnipCut;
            rcolFigure.Add(objFigure);
            objFigure = new zLNSFDLiner.Types.Figure2D(ref vobjFigure2);
            objFigure.Figure = objLine2;
            rcolFigure.Add(objFigure);

            return true;
        }

        /// <summary>
        /// スナップスラントを作る
        /// </summary>
        /// <param name="vobjFigure1"></param>
        /// <param name="vobjFigure2"></param>
        /// <param name="venmDirection"></param>
        /// <param name="vdblR"></param>
        /// <param name="rcolFigure"></param>
        public static bool MakeScallop_SnipSlant(zLNSFDLiner.Types.Figure2D vobjFigure1, zLNSFDLiner.Types.Figure2D vobjFigure2,
                                                 Arc2D.ArcEnums.ArcDirection venmDirection, double vdblR,
                                                 out List<zLNSFDLiner.Types.Figure2D> rcolFigure)
        {
            // Builds a rounded corner with MakeScallop_CornerR, then replaces the arc with two
            // straight lines that meet at the arc's midpoint, giving a two-facet cut. Success
            // returns four figures: the cut first line, two lines tagged xScallop_SnipLine, and
            // the cut second line.
            List<zLNSFDLiner.Types.Figure2D> colFigure1;

            //Ｒ付きコーナーを作る
            if (!MakeScallop_CornerR(
                    vobjFigure1, vobjFigure2, venmDirection, vdblR, out colFigure1))
            {
                // On failure the list from MakeScallop_CornerR is passed through as it is: either
                // copies of the inputs or empty.
                rcolFigure = colFigure1;
                return false;
            }

            Arc2D objArc;
            zDL_Point objPoint;
            zLNSFDLiner.Types.Figure2D objFigure;
            zDL_Line objLine;

            // Index 1 is the arc, because MakeScallop_CornerR returns line, arc, line on success.
            objArc = (Arc2D)colFigure1[1].Figure;
            objPoint = new zDL_Point();
            // The midpoint is taken along the arc in its own direction, so it lies on the arc
            // rather than on the chord.
            zDLCAD.MidPos.Arc(ref objArc.Pc, objArc.R, ref objArc.Ps, ref objArc.Pe, objArc.Direction, ref objPoint);

            rcolFigure = new List<zLNSFDLiner.Types.Figure2D>();

            rcolFigure.Add(colFigure1[0]);

            objFigure = new zLNSFDLiner.Types.Figure2D();
            objFigure.Kind = zLNSFDLiner.Enums.Figure2DKind.Line;
            objLine = (zDL_Line)colFigure1[0].Figure;
            // The first facet runs from the first line's cut end to the midpoint; the second runs
            // from the midpoint to the second line's cut start.
            zDL_Line objLine2 = new zDL_Line(ref objLine.Pe, ref objPoint);
            objFigure.Figure = objLine2;
            objFigure.SideKind = zLNSFDLiner.Enums.Figure2DSideKind2.xScallop_SnipLine;
            rcolFigure.Add(objFigure);
            objFigure = new zLNSFDLiner.Types.Figure2D();
            objFigure.Kind = zLNSFDLiner.Enums.Figure2DKind.Line;
            objLine = (zDL_Line)colFigure1[2].Figure;
            zDL_Line objLine3 = new zDL_Line(ref objPoint, ref objLine.Ps);
            objFigure.Figure = objLine3;
            objFigure.SideKind = zLNSFDLiner.Enums.Figure2DSideKind2.xScallop_SnipLine;
            rcolFigure.Add(objFigure);
            rcolFigure.Add(colFigure1[2]);

            return true;
        }

        /// <summary>
        /// タタミのＵＰ側の加工
        /// </summary>
        /// <param name="vobjFigure1"></param>
        /// <param name="vobjFigure2"></param>
        /// <param name="venmDirection"></param>
        /// <param name="vdblCut"></param>
        /// <param name="rcolFigure"></param>
        public static bool MakeGussetUp_SlantCut(zLNSFDLiner.Types.Figure2D vobjFigure1, zLNSFDLiner.Types.Figure2D vobjFigure2,
                                                 Arc2D.ArcEnums.ArcDirection venmDirection, double vdblCut,
                                                 out List<zLNSFDLiner.Types.Figure2D> rcolFigure)
        {
            bool blnResult;

            // Delegates to MakeScallop_SnipCut with vdblCut as the cut distance, so the result and
            // its failure cases are the same.
            blnResult = MakeScallop_SnipCut(
                vobjFigure1, vobjFigure2, venmDirection, vdblCut, out rcolFigure);

            return blnResult;
        }

        /// <summary>
        /// タタミのＵＰ側の加工
        /// </summary>
        /// <param name="vobjFigure"></param>
        /// <param name="venmDirection"></param>
        /// <param name="vdblCut"></param>
        /// <param name="rcolFigure"></param>
        public static bool MakeGussetUp_VCut(zLNSFDLiner.Types.Figure2D vobjFigure,
                                             Arc2D.ArcEnums.ArcDirection venmDirection, double vdblCut,
                                             out List<zLNSFDLiner.Types.Figure2D> rcolFigure)
        {
            bool blnResult;

            // Passing a null cut position centers the cut on the line's midpoint.
            blnResult = MakeGussetUp_VCut(vobjFigure, venmDirection, vdblCut, null, out rcolFigure);

            return blnResult;
        }

        /// <summary>
        /// タタミのＵＰ側の加工
        /// </summary>
        /// <param name="vobjFigure"></param>
        /// <param name="venmDirection"></param>
        /// <param name="vdblCut"></param>
        /// <param name="vobjCutPosLine"></param>
        /// <param name="rcolFigure"></param>
        public static bool MakeGussetUp_VCut(zLNSFDLiner.Types.Figure2D vobjFigure,
                                             Arc2D.ArcEnums.ArcDirection venmDirection, double vdblCut,
                                             zDL_Line vobjCutPosLine, out List<zLNSFDLiner.Types.Figure2D> rcolFigure)
        {
            // Turns one line into four pieces with a peak between them: the line up to half the
            // cut width before a center point, a rise to a point vdblCut off the line, a fall
            // back, and the rest of the line. The center is the midpoint, or the crossing with
            // vobjCutPosLine when one is given. Failure returns a copy of the input and false.
            rcolFigure = new List<zLNSFDLiner.Types.Figure2D>();

            //線分以外の時は処理対象外
            if (vobjFigure.Kind != zLNSFDLiner.Enums.Figure2DKind.Line)
            {
                rcolFigure.Add(new zLNSFDLiner.Types.Figure2D(ref vobjFigure));
                return false;
            }

            zDL_Line objLine;
            zDL_Point objMid;
            double dblCutHalf;
            objLine = (zDL_Line)vobjFigure.Figure;
            objMid = new zDL_Point();
            // Half the cut width is used on each side of the center, and the full vdblCut is the
            // peak height.
            dblCutHalf = vdblCut * 0.5;

            //中点を得る
            if (vobjCutPosLine != null)
            {
                double dblLength1;

                // The cut-position line must cross the figure's line, or there is nowhere to cut.
                if (!zDLCAD.Cross.LineToLine(ref objLine, ref vobjCutPosLine, ref objMid))
                {
                    rcolFigure.Add(new zLNSFDLiner.Types.Figure2D(ref vobjFigure));
                    return false;
                }
                // The half width must not exceed the LineEx distance from the center, measured
                // against the line from Ps to Pe and then from Pe to Ps, so the cut fits on both
                // sides.
                dblLength1 = zDLCAD.Distance.LineEx(ref objMid, ref objLine.Ps, ref objLine.Pe);
                if ((!zDLCAD.Comp.Dbl(dblCutHalf, dblLength1)) && (!(dblCutHalf < dblLength1)))
                {
                    rcolFigure.Add(new zLNSFDLiner.Types.Figure2D(ref vobjFigure));
                    return false;
                }
                dblLength1 = zDLCAD.Distance.LineEx(ref objMid, ref objLine.Pe, ref objLine.Ps);
                if ((!zDLCAD.Comp.Dbl(dblCutHalf, dblLength1)) && (!(dblCutHalf < dblLength1)))
                {
                    rcolFigure.Add(new zLNSFDLiner.Types.Figure2D(ref vobjFigure));
                    return false;
                }
            }
            else
            {
                double dblLength;

                zDLCAD.MidPos.Line(ref objLine.Ps, ref objLine.Pe, ref objMid);
                dblLength = zDLCAD.Distance.Line(ref objLine.Ps, ref objMid);
                // At the midpoint only one side is checked, since both halves are equal. A 40 long
                // line allows a cut up to 40 wide (half 20); a cut of 50 fails.
                if ((!zDLCAD.Comp.Dbl(dblCutHalf, dblLength)) && (!(dblCutHalf < dblLength)))
                {
                    rcolFigure.Add(new zLNSFDLiner.Types.Figure2D(ref vobjFigure));
                    return false;
                }
            }

            //中点からＹ方向に応力値移動した座標を求める
            zDL_Line objLine1, objLine2;
            objLine1 = new zDL_Line(ref objLine);
            // objLine1 keeps the start and ends half the width from the center toward Ps; objLine2
            // keeps the end and starts half the width from the center toward Pe.
            zDLCAD.Move.PointOnLineH(dblCutHalf, ref objMid, ref objLine1.Ps, ref objLine1.Pe);
            objLine2 = new zDL_Line(ref objLine);
            zDLCAD.Move.PointOnLineH(dblCutHalf, ref objMid, ref objLine2.Pe, ref objLine2.Ps);

            //山型にするため符号が反転する
            if (venmDirection == Arc2D.ArcEnums.ArcDirection.CW)
            {
                // CW flips the sign, so the peak lands on the opposite side of the line.
                vdblCut = -vdblCut;
            }
            // The center is replaced by the peak, moved vdblCut perpendicular to the line; the
            // unmoved center is not needed after this.
            zDLCAD.Move.PointOnLineV(vdblCut, ref objLine.Ps, ref objLine.Pe, ref objMid, ref objMid);

            //図形を作る
            zLNSFDLiner.Types.Figure2D objFigure;
            // The outer pieces are built from the input figure and keep its settings; the two
            // sloped pieces are new figures with no SideKind assigned.
            objFigure = new zLNSFDLiner.Types.Figure2D(vobjFigure);
            objFigure.Figure = (zDL_Line)objLine1;
            rcolFigure.Add(objFigure);
            objFigure = new zLNSFDLiner.Types.Figure2D();
            objFigure.Kind = zLNSFDLiner.Enums.Figure2DKind.Line;
            // With a line (0,0) to (40,0) and vdblCut 10, the pieces are (0,0)-(15,0), (15,0) to
            // the peak 10 off (20,0), the peak to (25,0), and (25,0)-(40,0).
            objLine = new zDL_Line(ref objLine1.Pe, ref objMid);
            objFigure.Figure = (zDL_Line)objLine;
            rcolFigure.Add(objFigure);
            objFigure = new zLNSFDLiner.Types.Figure2D();
            objFigure.Kind = zLNSFDLiner.Enums.Figure2DKind.Line;
            objLine = new zDL_Line(ref objMid, ref objLine2.Ps);
            objFigure.Figure = (zDL_Line)objLine;
            rcolFigure.Add(objFigure);
            objFigure = new zLNSFDLiner.Types.Figure2D(vobjFigure);
            objFigure.Figure = (zDL_Line)objLine2;
            rcolFigure.Add(objFigure);

            return true;
        }

        /// <summary>
        /// タタミのＵＰ側の加工
        /// </summary>
        /// <param name="vobjFigure"></param>
        /// <param name="venmDirection"></param>
        /// <param name="vdblCut"></param>
        /// <param name="vblnRePos"></param>
        /// <param name="rcolFigure"></param>
        public static bool MakeGussetUp_ReCut(zLNSFDLiner.Types.Figure2D vobjFigure,
                                              Arc2D.ArcEnums.ArcDirection venmDirection,
                                              double vdblCut, bool vblnRePos,
                                              out List<zLNSFDLiner.Types.Figure2D> rcolFigure)
        {
            bool blnResult;

            // Passing null puts the cut at the line's midpoint.
            blnResult =
                MakeGussetUp_ReCut(vobjFigure, venmDirection, vdblCut, vblnRePos, null, out rcolFigure);

            return blnResult;
        }

        /// <summary>
        /// タタミのＵＰ側の加工
        /// </summary>
        /// <param name="vobjFigure"></param>
        /// <param name="venmDirection"></param>
        /// <param name="vdblCut"></param>
        /// <param name="vblnRePos"></param>
        /// <param name="vobjCutPosLine"></param>
        /// <param name="rcolFigure"></param>
        public static bool MakeGussetUp_ReCut(zLNSFDLiner.Types.Figure2D vobjFigure,
                                              Arc2D.ArcEnums.ArcDirection venmDirection,
                                              double vdblCut, bool vblnRePos, zDL_Line vobjCutPosLine,
                                              out List<zLNSFDLiner.Types.Figure2D> rcolFigure)
        {
            // Cuts a one-sided notch into a line: a step perpendicular to the line at the center
            // point, plus a slope spanning vdblCut along the line on one side of it, with the side
            // chosen by vblnRePos. The center is the midpoint or the crossing with vobjCutPosLine.
            // Four pieces are returned in line order; failure returns a copy of the input and
            // false.
            rcolFigure = new List<zLNSFDLiner.Types.Figure2D>();

            //線分以外の時は処理対象外
            if (vobjFigure.Kind != zLNSFDLiner.Enums.Figure2DKind.Line)
            {
                rcolFigure.Add(new zLNSFDLiner.Types.Figure2D(ref vobjFigure));
                return false;
            }

            zDL_Line objLine;
            zDL_Point objMid;
            objLine = (zDL_Line)vobjFigure.Figure;
            objMid = new zDL_Point();

            //中点を得る
            if (vobjCutPosLine != null)
            {
                // The cut-position line must cross the figure's line.
                if (!zDLCAD.Cross.LineToLine(ref objLine, ref vobjCutPosLine, ref objMid))
                {
                    rcolFigure.Add(new zLNSFDLiner.Types.Figure2D(ref vobjFigure));
                    return false;
                }
            }
            else
            {
                zDLCAD.MidPos.Line(ref objLine.Ps, ref objLine.Pe, ref objMid);
            }

            //位置直しする時は中からの距離、位置直ししない時は組み込み位置からの距離
            double dblDis;
            // With vblnRePos the slope lies between the center and Pe, so vdblCut is checked
            // against the LineEx distance taken with the line reversed. Without it the slope lies
            // toward Ps, and the line is used as given.
            if (vblnRePos)
            {
                dblDis = zDLCAD.Distance.LineEx(ref objMid, ref objLine.Pe, ref objLine.Ps);
                if ((!zDLCAD.Comp.Dbl(vdblCut, dblDis)) && (!(vdblCut < dblDis)))
                {
                    rcolFigure.Add(new zLNSFDLiner.Types.Figure2D(ref vobjFigure));
                    return false;
                }
            }
            else
            {
                dblDis = zDLCAD.Distance.LineEx(ref objMid, ref objLine.Ps, ref objLine.Pe);
                if ((!zDLCAD.Comp.Dbl(vdblCut, dblDis)) && (!(vdblCut < dblDis)))
                {
                    rcolFigure.Add(new zLNSFDLiner.Types.Figure2D(ref vobjFigure));
                    return false;
                }
            }

            //中点からＹ方向に応力値移動した座標を求める
            zDL_Line objLine1, objLine2;
            if (vblnRePos)
            {
                // With RePos, the first piece runs from Ps to the center and the last starts
                // vdblCut past the center toward Pe.
                objLine1 = new zDL_Line(ref objLine.Ps, ref objMid);
                objLine2 = new zDL_Line(ref objLine);
                zDLCAD.Move.PointOnLineH(vdblCut, ref objMid, ref objLine2.Pe, ref objLine2.Ps);
            }
            else
            {
                // Without RePos, the first piece stops vdblCut before the center toward Ps, and
                // the last runs from the center to Pe.
                objLine1 = new zDL_Line(ref objLine);
                zDLCAD.Move.PointOnLineH(vdblCut, ref objMid, ref objLine1.Ps, ref objLine1.Pe);
                objLine2 = new zDL_Line(ref objMid, ref objLine.Pe);
            }

            //山型にするため符号が反転する
            if (venmDirection == Arc2D.ArcEnums.ArcDirection.CW)
            {
                // CW flips the side of the notch.
                vdblCut = -vdblCut;
            }
            if (vblnRePos)
            {
                // The peak is raised vdblCut perpendicular to the line from the center, and objMid
                // now holds the peak.
                zDLCAD.Move.PointOnLineV(vdblCut, ref objLine.Ps, ref objLine.Pe, ref objLine1.Pe, ref objMid);
            }
            else
            {
                zDLCAD.Move.PointOnLineV(vdblCut, ref objLine.Ps, ref objLine.Pe, ref objLine2.Ps, ref objMid);
            }

            //図形を作る
            zLNSFDLiner.Types.Figure2D objFigure;
            objFigure = new zLNSFDLiner.Types.Figure2D(ref vobjFigure);
            objFigure.Figure = (zDL_Line)objLine1;
            rcolFigure.Add(objFigure);
            objFigure = new zLNSFDLiner.Types.Figure2D();
            objFigure.Kind = zLNSFDLiner.Enums.Figure2DKind.Line;
            // With (0,0)-(40,0) and vdblCut 10, RePos gives (0,0)-(20,0), a step up at 20, a slope
            // down to (30,0), then (30,0)-(40,0). Without RePos the slope rises from (10,0) to the
            // peak and the step drops back to (20,0).
            objLine = new zDL_Line(ref objLine1.Pe, ref objMid);
            objFigure.Figure = (zDL_Line)objLine;
            rcolFigure.Add(objFigure);
            objFigure = new zLNSFDLiner.Types.Figure2D();
            objFigure.Kind = zLNSFDLiner.Enums.Figure2DKind.Line;
            objLine = new zDL_Line(ref objMid, ref objLine2.Ps);
            objFigure.Figure = (zDL_Line)objLine;
            rcolFigure.Add(objFigure);
            objFigure = new zLNSFDLiner.Types.Figure2D(ref vobjFigure);
            objFigure.Figure = (zDL_Line)objLine2;
            rcolFigure.Add(objFigure);

            return true;
        }

        /// <summary>
        /// 後工程で注意表示するためのソゲを作る
        /// </summary>
        /// <param name="vobjFigure"></param>
        /// <param name="venmDirection"></param>
        /// <param name="vdblWCut"></param>
        /// <param name="vdblHCut"></param>
        /// <param name="rcolFigure"></param>
        public static bool MakeGusset_SideReCut(zLNSFDLiner.Types.Figure2D vobjFigure,
                                                Arc2D.ArcEnums.ArcDirection venmDirection,
                                                double vdblWCut, double vdblHCut,
                                                out List<zLNSFDLiner.Types.Figure2D> rcolFigure)
        {
            // Replaces one line by five pieces. At each end a short offset leads to a point
            // vdblWCut in from that end, with the shortened middle of the line between. The four
            // added pieces are tagged xHighSkip_WeldMark, and the middle keeps the input figure's
            // settings. Failure returns a copy of the input and false.
            rcolFigure = new List<zLNSFDLiner.Types.Figure2D>();

            //線分以外の時は処理対象外
            if (vobjFigure.Kind != zLNSFDLiner.Enums.Figure2DKind.Line)
            {
                rcolFigure.Add(new zLNSFDLiner.Types.Figure2D(ref vobjFigure));
                return false;
            }

            //スカラップ始点終点からＸ方向の距離をカットする
            zDL_Line objLine;
            double dblLength;
            objLine = (zDL_Line)vobjFigure.Figure;
            dblLength = zDLCAD.Distance.Line(ref objLine.Ps, ref objLine.Pe);
            // The line must be strictly longer than twice vdblWCut; a length equal to it within
            // tolerance also fails, so some middle always remains.
            if ((zDLCAD.Comp.Dbl(dblLength, (vdblWCut * 2.0))) || dblLength < (vdblWCut * 2.0))
            {
                rcolFigure.Add(new zLNSFDLiner.Types.Figure2D(ref vobjFigure));
                return false;
            }

            zDL_Line objHorzLine;
            objHorzLine = new zDL_Line();
            // The middle piece runs from vdblWCut after Ps to vdblWCut before Pe.
            zDLCAD.Move.PointOnLineH(vdblWCut, ref objLine.Ps, ref objLine.Pe, ref objHorzLine.Ps);
            zDLCAD.Move.PointOnLineH(vdblWCut, ref objLine.Pe, ref objLine.Ps, ref objHorzLine.Pe);

            //Ｙ方向にカットして高さ位置を求める
            zDL_Line objVertLine;
            if (venmDirection == Arc2D.ArcEnums.ArcDirection.CW)
            {
                // CW moves the offset points to the other side of the line.
                vdblHCut = -vdblHCut;
            }
            objVertLine = new zDL_Line();
            // The offset points are the original end points moved vdblHCut perpendicular to the
            // line.
            zDLCAD.Move.PointOnLineV(vdblHCut, ref objLine.Ps, ref objLine.Pe, ref objLine.Ps, ref objVertLine.Ps);
            zDLCAD.Move.PointOnLineV(vdblHCut, ref objLine.Ps, ref objLine.Pe, ref objLine.Pe, ref objVertLine.Pe);

            //図形を作る
            zLNSFDLiner.Types.Figure2D objFigure;
            zDL_Line objLineWork;

            // With a line (0,0) to (100,0), vdblWCut 10 and vdblHCut 5, the pieces are (0,0) to
            // the point 5 off at 0, that point to (10,0), (10,0)-(90,0), (90,0) to the point 5 off
            // at 100, and that point back to (100,0).
            objLineWork = new zDL_Line(ref objLine.Ps, ref objVertLine.Ps);
            objFigure = new zLNSFDLiner.Types.Figure2D(objLineWork);
            objFigure.SideKind = zLNSFDLiner.Enums.Figure2DSideKind2.xHighSkip_WeldMark;
            rcolFigure.Add(objFigure);
            objLineWork = new zDL_Line(ref objVertLine.Ps, ref objHorzLine.Ps);
            objFigure = new zLNSFDLiner.Types.Figure2D(objLineWork);
            objFigure.SideKind = zLNSFDLiner.Enums.Figure2DSideKind2.xHighSkip_WeldMark;
            rcolFigure.Add(objFigure);
            objFigure = new zLNSFDLiner.Types.Figure2D(ref vobjFigure);
            objFigure.Figure = (zDL_Line)objHorzLine;
            rcolFigure.Add(objFigure);
            objLineWork = new zDL_Line(ref objHorzLine.Pe, ref objVertLine.Pe);
            objFigure = new zLNSFDLiner.Types.Figure2D(objLineWork);
            objFigure.SideKind = zLNSFDLiner.Enums.Figure2DSideKind2.xHighSkip_WeldMark;
            rcolFigure.Add(objFigure);
            objLineWork = new zDL_Line(ref objVertLine.Pe, ref objLine.Pe);
            objFigure = new zLNSFDLiner.Types.Figure2D(objLineWork);
            objFigure.SideKind = zLNSFDLiner.Enums.Figure2DSideKind2.xHighSkip_WeldMark;
            rcolFigure.Add(objFigure);

            return true;
        }

        /// <summary>
        /// ロールＲを作る
        /// </summary>
        /// <param name="vobjFigure1"></param>
        /// <param name="vobjFigure2"></param>
        /// <param name="venmDirection"></param>
        /// <param name="vdblCut"></param>
        /// <param name="rcolFigure"></param>
        public static bool MakeGussetUp_RCut(zLNSFDLiner.Types.Figure2D vobjFigure1, zLNSFDLiner.Types.Figure2D vobjFigure2,
                                             Arc2D.ArcEnums.ArcDirection venmDirection, double vdblCut,
                                             out List<zLNSFDLiner.Types.Figure2D> rcolFigure)
        {
            bool blnResult;

            // Delegates to MakeScallop_CornerR with vdblCut as the radius.
            blnResult = MakeScallop_CornerR(
                vobjFigure1, vobjFigure2, venmDirection, vdblCut, out rcolFigure);

            return blnResult;
        }

        /// <summary>
        /// Skipのウェルド加工(その１)
        /// </summary>
        /// <param name="vobjFig1"></param>
        /// <param name="vobjFig2"></param>
        /// <param name="venmDirection"></param>
        /// <param name="vdblR1"></param>
        /// <param name="vdblR2"></param>
        /// <param name="vdblBP_Size"></param>
        /// <param name="vblnReturn"></param>
        /// <param name="rcolFig"></param>
        public static void MakeScallop_WeldArcArc(zLNSFDLiner.Types.Figure2D vobjFig1,
                                                  zLNSFDLiner.Types.Figure2D vobjFig2,
                                                  Arc2D.ArcEnums.ArcDirection venmDirection,
                                                  double vdblR1, double vdblR2,
                                                  double vdblBP_Size,
                                                  bool vblnReturn,
                                                  out List<zLNSFDLiner.Types.Figure2D> rcolFig)
        {
            // Builds a weld relief between a line and the figure after it out of two arcs and a
            // horizontal line, working in a local frame. The joint end of the first line is moved
            // to the origin and turned so the line lies along the X axis (flipped 180 degrees for
            // CW). The shape is laid out there with fixed coordinates, and the inverse transform
            // maps it back. Copies of the input figures become the first and last entries, with
            // their ends moved to the relief; any failure leaves the list empty.
            rcolFig = new List<zLNSFDLiner.Types.Figure2D>();

            zDL_Line[] objLine;
            Arc2D objArc1;
            zDL_EllipseArc objArc2;
            objLine = new zDL_Line[2];
            objArc1 = null;
            objArc2 = null;
            // The first figure is cast to a line without a kind check, so it must be a line.
            objLine[0] = new zDL_Line((zDL_Line)vobjFig1.Figure);
            if (vobjFig2.Kind == zLNSFDLiner.Enums.Figure2DKind.Line)
            {
                objLine[1] = new zDL_Line((zDL_Line)vobjFig2.Figure);
            }
            else if (vobjFig2.Kind == zLNSFDLiner.Enums.Figure2DKind.Arc)
            {
                objArc1 = new Arc2D((Arc2D)vobjFig2.Figure);
            }
            else if (vobjFig2.Kind == zLNSFDLiner.Enums.Figure2DKind.EllipseArc)
            {
                objArc2 = new zDL_EllipseArc((zDL_EllipseArc)vobjFig2.Figure);
            }
            else
            {
                // The second figure must be a line, circular arc or elliptic arc; otherwise the
                // list stays empty.
                return;
            }
            zDLAffine2D objConv;
            double dblDeg;
            objConv = new zDLAffine2D();
            // The angle is taken from the line's end toward its start. Rotating by its negative,
            // plus 180 for CW, sets the line's direction in the local frame.
            dblDeg = zDLCAD.Angle.Line(ref objLine[0].Pe, ref objLine[0].Ps);
            objConv.Move(-objLine[0].Pe.X, -objLine[0].Pe.Y);
            if (venmDirection == Arc2D.ArcEnums.ArcDirection.CCW)
            {
                objConv.Rotate(-dblDeg);
            }
            else
            {
                objConv.Rotate((-dblDeg) + 180.0);
            }
            // The inverse is prepared now, because the pieces built below are mapped back with
            // Transform_Affine2DInverse.
            objConv.CreateInverseMatrix();
            // Only working copies are transformed; the input figures keep their coordinates until
            // the final copies are made.
            objConv.ConvertDirect(ref objLine[0]);
            if (objLine[1] != null)
            {
                objConv.ConvertDirect(ref objLine[1]);
            }
            else if (objArc1 != null)
            {
                // Arc points are converted one by one; the radius is left as it is.
                objConv.ConvertDirect(ref objArc1.Pc);
                objConv.ConvertDirect(ref objArc1.Ps);
                objConv.ConvertDirect(ref objArc1.Pe);
            }
            else if (objArc2 != null)
            {
                objConv.ConvertDirect(ref objArc2.Pc);
                objConv.ConvertDirect(ref objArc2.LPos);
                objConv.ConvertDirect(ref objArc2.SPos);
                objConv.ConvertDirect(ref objArc2.Ps);
                objConv.ConvertDirect(ref objArc2.Pe);
            }

            zDL_Point objBP;  //鋼管終わりのキリ位置
            objBP = new zDL_Point(ref objLine[0].Pe);
            // A BP_Size equal to 0 within tolerance keeps the relief starting at the joint.
            // Otherwise the start moves that far along X, + for CCW and - for CW.
            if (!zDLCAD.Comp.Dbl(vdblBP_Size, 0.0))
            {
                if (venmDirection == Arc2D.ArcEnums.ArcDirection.CCW)
                {
                    objBP.X = objBP.X + vdblBP_Size;
                }
                else
                {
                    objBP.X = objBP.X - vdblBP_Size;
                }
            }

            zLNSFDLiner.Types.Figure2D objFigure;


            //始点の円
            objFigure = new zLNSFDLiner.Types.Figure2D();
            Arc2D objArc3;
            objArc3 = new Arc2D();
            // The first arc has radius vdblR1 and its center vdblR1 below the start. It runs from
            // the start point a quarter turn to the point level with its center, on the +X side
            // for CCW and the -X side for CW.
            if (venmDirection == Arc2D.ArcEnums.ArcDirection.CCW)
            {
                objArc3.Pc.X = objBP.X;
                objArc3.Pc.Y = objBP.Y - vdblR1;
                objArc3.R = vdblR1;
                objArc3.Ps.X = objArc3.Pc.X;
                objArc3.Ps.Y = objArc3.Pc.Y + vdblR1;
                objArc3.Pe.X = objArc3.Pc.X + vdblR1;
                objArc3.Pe.Y = objArc3.Pc.Y;
                objArc3.Direction = Arc2D.ArcEnums.ArcDirection.CW;
            }
            else
            {
                objArc3.Pc.X = objBP.X;
                objArc3.Pc.Y = objBP.Y - vdblR1;
                objArc3.R = vdblR1;
                objArc3.Ps.X = objArc3.Pc.X;
                objArc3.Ps.Y = objArc3.Pc.Y + vdblR1;
                objArc3.Pe.X = objArc3.Pc.X - vdblR1;
                objArc3.Pe.Y = objArc3.Pc.Y;
                objArc3.Direction = Arc2D.ArcEnums.ArcDirection.CCW;
            }
            objFigure.Kind = zLNSFDLiner.Enums.Figure2DKind.Arc;
            objFigure.Figure = objArc3;
            objFigure.SideKind = zLNSFDLiner.Enums.Figure2DSideKind2.xScallop_Weld_ArcArc;
            rcolFig.Add(objFigure);

            //終点の円
            objFigure = new zLNSFDLiner.Types.Figure2D();
            Arc2D objArc4;
            objArc4 = new Arc2D();
            if (venmDirection == Arc2D.ArcEnums.ArcDirection.CCW)
            {
                // The second arc, radius vdblR2, starts where the first ends. Its center sits
                // vdblR2 - vdblR1 back along X from the start, at the first arc's center height,
                // so the two circles touch internally. With vdblR1 5 and vdblR2 10 for CCW at the
                // origin: center (-5,-5), start (5,-5), end (-5,-15).
                objArc4.Pc.X = objBP.X - (vdblR2 - vdblR1);
                objArc4.Pc.Y = objBP.Y - vdblR1;
                objArc4.R = vdblR2;
                objArc4.Ps.X = objArc4.Pc.X + (vdblR2);
                objArc4.Ps.Y = objArc4.Pc.Y;
                objArc4.Pe.X = objArc4.Pc.X;
                objArc4.Pe.Y = objArc4.Pc.Y - vdblR2;
                objArc4.Direction = Arc2D.ArcEnums.ArcDirection.CW;
            }
            else
            {
                objArc4.Pc.X = objBP.X + (vdblR2 - vdblR1);
                objArc4.Pc.Y = objBP.Y - vdblR1;
                objArc4.R = vdblR2;
                objArc4.Ps.X = objArc4.Pc.X - (vdblR2);
                objArc4.Ps.Y = objArc4.Pc.Y;
                objArc4.Pe.X = objArc4.Pc.X;
                objArc4.Pe.Y = objArc4.Pc.Y - vdblR2;
                objArc4.Direction = Arc2D.ArcEnums.ArcDirection.CCW;
            }
            objFigure.Kind = zLNSFDLiner.Enums.Figure2DKind.Arc;
            objFigure.Figure = objArc4;
            objFigure.SideKind = zLNSFDLiner.Enums.Figure2DSideKind2.xScallop_Weld_ArcArc;
            rcolFig.Add(objFigure);

            // Without return, a horizontal line at Y = -(vdblR1 + vdblR2), the second arc's lowest
            // point, runs to the second figure.
            if (!vblnReturn)
            {
                //終点のＲからカット先への線分
                objFigure = new zLNSFDLiner.Types.Figure2D();
                zDL_Line objLine1;
                objLine1 = new zDL_Line();
                if (venmDirection == Arc2D.ArcEnums.ArcDirection.CCW)
                {
                    objLine1.Ps.X = objBP.X - (vdblR2 - vdblR1);
                    objLine1.Ps.Y = objBP.Y - (vdblR1 + vdblR2);
                }
                else
                {
                    objLine1.Ps.X = objBP.X + (vdblR2 - vdblR1);
                    objLine1.Ps.Y = objBP.Y - (vdblR1 + vdblR2);
                }
                if (objLine[1] != null)
                {
                    // For a line, the end is the X where the second line reaches that Y.
                    zDLCAD.Cross.LineToValueX(ref objLine[1].Ps, ref objLine[1].Pe, objLine1.Ps.Y,
                                              ref objLine1.Pe.X);
                    objLine1.Pe.Y = objLine1.Ps.Y;
                }
                else if (objArc1 != null)
                {
                    //カット部分に点をおき直して交点を求める
                    zDL_Line objWork1;
                    List<zDL_Point> colPos = null;
                    // For arcs, a work line from the start to X = -100 at the same height is
                    // intersected with the arc. The first hit is used, and no hit means no relief.
                    objWork1 = new zDL_Line(ref objLine1.Ps, ref objLine1.Ps);
                    objWork1.Pe.X = -100.0;  //座標をオーバーしていなければどんな値でもＯＫ
                    zDLCAD.Cross.LineToArc(ref objWork1, ref objArc1, ref colPos);
                    if (colPos.Count == 0)
                    {
                        rcolFig.Clear();
                        return;
                    }
                    objLine1.Pe = colPos[0];
                }
                else if (objArc2 != null)
                {
                    //カット部分に点をおき直して交点を求める
                    zDL_Line objWork1;
                    List<zDL_Point> colPos = null;
                    objWork1 = new zDL_Line(ref objLine1.Ps, ref objLine1.Ps);
                    objWork1.Pe.X = -100.0;  //座標をオーバーしていなければどんな値でもＯＫ
                    zDLCAD.Cross.LineToEllipseArc(ref objWork1, ref objArc2, ref colPos);
                    if (colPos.Count == 0)
                    {
                        rcolFig.Clear();
                        return;
                    }
                    objLine1.Pe = colPos[0];
                }
                objFigure.Kind = zLNSFDLiner.Enums.Figure2DKind.Line;
                objFigure.Figure = objLine1;
                objFigure.SideKind = zLNSFDLiner.Enums.Figure2DSideKind2.xScallop_Weld_ArcArc;
                rcolFig.Add(objFigure);

                //平行移動
                double dblLength;
                zDL_Line objWork2;
                objWork2 = (zDL_Line)rcolFig[rcolFig.Count - 1].Figure;
                // For CCW the length is start X minus end X, and for CW end X minus start X; a
                // positive value keeps the line.
                dblLength = objWork2.Pe.X - objWork2.Ps.X;
                if (venmDirection == Arc2D.ArcEnums.ArcDirection.CCW)
                {
                    dblLength = objWork2.Ps.X - objWork2.Pe.X;
                }
                else
                {
                    dblLength = objWork2.Pe.X - objWork2.Ps.X;
                }
                // A length equal to 0 within tolerance drops the line, since the arcs already
                // reach the second figure.
                if (zDLCAD.Comp.Dbl(dblLength, 0.0))
                {
                    rcolFig.RemoveAt(rcolFig.Count - 1);
                }
                else if (dblLength <= 0.0)
                {
                    rcolFig.RemoveAt(rcolFig.Count - 1);
                    zDLAffine2D objMove;
                    objMove = new zDLAffine2D();
                    if (venmDirection == Arc2D.ArcEnums.ArcDirection.CCW)
                    {
                        objMove.Move(-dblLength, 0.0);
                    }
                    else
                    {
                        objMove.Move(dblLength, 0.0);
                    }
                    for (int inII = 0; inII < rcolFig.Count; inII++)
                    {
                        rcolFig[inII].Transform_Affine2D(ref objMove);
                    }
                }
            }
            else
            {
                //始点まで戻る時はエラー
                if (objLine[1] == null)
                {
                    rcolFig.Clear();
                    return;
                }

                //終点のＲからカット先への線分
                objFigure = new zLNSFDLiner.Types.Figure2D();
                zDL_Line objLine1;
                objLine1 = new zDL_Line();
                if (venmDirection == Arc2D.ArcEnums.ArcDirection.CCW)
                {
                    objLine1.Ps.X = objBP.X - (vdblR2 - vdblR1);
                    objLine1.Ps.Y = objBP.Y - (vdblR1 + vdblR2);
                    // The horizontal line runs to the X of the second line's start instead of
                    // intersecting it, with the same length check and shift as above.
                    objLine1.Pe.X = objLine[1].Ps.X;
                    objLine1.Pe.Y = objLine1.Ps.Y;
                }
                else
                {
                    objLine1.Ps.X = objBP.X + (vdblR2 - vdblR1);
                    objLine1.Ps.Y = objBP.Y - (vdblR1 + vdblR2);
                    objLine1.Pe.X = objLine[1].Ps.X;
                    objLine1.Pe.Y = objLine1.Ps.Y;
                }
                objFigure.Kind = zLNSFDLiner.Enums.Figure2DKind.Line;
                objFigure.Figure = objLine1;
                objFigure.SideKind = zLNSFDLiner.Enums.Figure2DSideKind2.xScallop_Weld_ArcArc;
                rcolFig.Add(objFigure);

                //平行移動
                double dblLength;
                zDL_Line objWork1;
                objWork1 = (zDL_Line)rcolFig[rcolFig.Count - 1].Figure;
                dblLength = objWork1.Pe.X - objWork1.Ps.X;
                if (venmDirection == Arc2D.ArcEnums.ArcDirection.CCW)
                {
                    dblLength = objWork1.Ps.X - objWork1.Pe.X;
                }
                else
                {
                    dblLength = objWork1.Pe.X - objWork1.Ps.X;
                }
                if (zDLCAD.Comp.Dbl(dblLength, 0.0))
                {
                    rcolFig.RemoveAt(rcolFig.Count - 1);
                }
                else if (dblLength <= 0.0)
                {
                    rcolFig.RemoveAt(rcolFig.Count - 1);
                    zDLAffine2D objMove;
                    objMove = new zDLAffine2D();
                    if (venmDirection == Arc2D.ArcEnums.ArcDirection.CCW)
                    {
                        objMove.Move(-dblLength, 0.0);
                    }
                    else
                    {
                        objMove.Move(dblLength, 0.0);
                    }
                    for (int inII = 0; inII < rcolFig.Count; inII++)
                    {
                        rcolFig[inII].Transform_Affine2D(ref objMove);
                    }
                }

                //終点のＲをリターンする
                objFigure = new zLNSFDLiner.Types.Figure2D();
                Arc2D objArc;
                objArc = new Arc2D();
                if (venmDirection == Arc2D.ArcEnums.ArcDirection.CCW)
                {
                    // The return arc is centered on the second line's start with radius vdblR1 +
                    // vdblR2 + start Y, so its lowest point is at Y = -(vdblR1 + vdblR2), the
                    // level of the horizontal line. A start at Y -3 with radii 5 and 10 gives
                    // radius 12 and a low point at -15.
                    objArc.Pc.X = objLine[1].Ps.X;
                    objArc.Pc.Y = objLine[1].Ps.Y;
                    objArc.R = vdblR1 + vdblR2 + objLine[1].Ps.Y; //Ｙ軸に接するように長さを求める
                    objArc.Ps.X = objArc.Pc.X;
                    objArc.Ps.Y = objArc.Pc.Y - objArc.R;
                    objArc.Pe.X = objArc.Pc.X;
                    objArc.Pe.Y = objArc.Pc.Y + objArc.R;
                    objArc.Direction = Arc2D.ArcEnums.ArcDirection.CW;
                    List<zDL_Point> colPoints = null;
                    // The arc's end moves to the first crossing with the second line when there is
                    // one; otherwise it stays straight above the center.
                    zDLCAD.Cross.LineToArc(ref objLine[1].Ps, ref objLine[1].Pe, ref objArc.Pc, objArc.R,
                                           ref objArc.Ps, ref objArc.Pe, objArc.Direction, ref colPoints);
                    if (colPoints.Count > 0)
                    {
                        objArc.Pe = colPoints[0];
                    }
                }
                else
                {
                    objArc.Pc.X = objLine[1].Ps.X;
                    objArc.Pc.Y = objLine[1].Ps.Y;
                    objArc.R = vdblR1 + vdblR2 + objLine[1].Ps.Y; //Ｙ軸に接するように長さを求める
                    objArc.Ps.X = objArc.Pc.X;
                    objArc.Ps.Y = objArc.Pc.Y - objArc.R;
                    objArc.Pe.X = objArc.Pc.X;
                    objArc.Pe.Y = objArc.Pc.Y + objArc.R;
                    objArc.Direction = Arc2D.ArcEnums.ArcDirection.CCW;
                    List<zDL_Point> colPoints = null;
                    zDLCAD.Cross.LineToArc(ref objLine[1].Ps, ref objLine[1].Pe, ref objArc.Pc, objArc.R,
                                           ref objArc.Ps, ref objArc.Pe, objArc.Direction, ref colPoints);
                    if (colPoints.Count > 0)
                    {
                        objArc.Pe = colPoints[0];
                    }
                }
                objFigure.Kind = zLNSFDLiner.Enums.Figure2DKind.Arc;
                objFigure.Figure = objArc;
                objFigure.SideKind = zLNSFDLiner.Enums.Figure2DSideKind2.xScallop_Weld_ArcArc;
                rcolFig.Add(objFigure);
            }

            //元のＸＹ平面に戻す
            for (int inII = 0; inII < rcolFig.Count; inII++)
            {
                // Pieces return to drawing coordinates before the input figures are trimmed to
                // meet them.
                rcolFig[inII].Transform_Affine2DInverse(ref objConv);
            }
            zDL_Point objEnd;
            // The first line's copy is made to end at the first piece's start point.
            rcolFig[0].Get_EdgePoint(true, out objEnd);
            objFigure = new zLNSFDLiner.Types.Figure2D(ref vobjFig1);
            objFigure.Set_EdgePoint(false, ref objEnd);
            rcolFig.Insert(0, objFigure);
            zDL_Point objEnd2;
            rcolFig[rcolFig.Count - 1].Get_EdgePoint(false, out objEnd2);
            // The last piece must end on the second figure; otherwise the list is cleared.
            if (!vobjFig2.Check_PointOnFig(objEnd2))
            {
                rcolFig.Clear();
                return;
            }
            objFigure = new zLNSFDLiner.Types.Figure2D(ref vobjFig2);
            // The second figure's copy starts where the relief ends.
            objFigure.Set_EdgePoint(true, ref objEnd2);
            rcolFig.Add(objFigure);
        }

        /// <summary>
        /// Skipのウェルド加工(その２)
        /// </summary>
        /// <param name="vobjFig1"></param>
        /// <param name="vobjFig2"></param>
        /// <param name="venmDirection"></param>
        /// <param name="vdblR1"></param>
        /// <param name="vdblR2"></param>
        /// <param name="vdblAng"></param>
        /// <param name="vdblBP_Size"></param>
        /// <param name="vblnReturn"></param>
        /// <param name="rcolFig"></param>
        public static void MakeScallop_WeldLineArc(zLNSFDLiner.Types.Figure2D vobjFig1, zLNSFDLiner.Types.Figure2D vobjFig2,
                                                   Arc2D.ArcEnums.ArcDirection venmDirection,
                                                   double vdblR1, double vdblR2, double vdblAng,
                                                   double vdblBP_Size, bool vblnReturn,
                                                   out List<zLNSFDLiner.Types.Figure2D> rcolFig)
        {
            // Uses the same frame, return handling and trimming as MakeScallop_WeldArcArc, but the
            // relief starts with a straight slope at vdblAng degrees instead of the small arc. The
            // slope drops vdblR1, and an arc of radius vdblR2 tangent to it turns down to its
            // lowest point. A horizontal line or a return arc follows. Failure leaves the list
            // empty.
            rcolFig = new List<zLNSFDLiner.Types.Figure2D>();

            zDL_Line[] objLine;
            Arc2D objArc1;
            zDL_EllipseArc objArc2;

            objLine = new zDL_Line[2];
            objArc1 = null;
            objArc2 = null;
            objLine[0] = new zDL_Line((zDL_Line)vobjFig1.Figure);
            if (vobjFig2.Kind == zLNSFDLiner.Enums.Figure2DKind.Line)
            {
                objLine[1] = new zDL_Line((zDL_Line)vobjFig2.Figure);
            }
            else if (vobjFig2.Kind == zLNSFDLiner.Enums.Figure2DKind.Arc)
            {
                objArc1 = new Arc2D((Arc2D)vobjFig2.Figure);
            }
            else if (vobjFig2.Kind == zLNSFDLiner.Enums.Figure2DKind.EllipseArc)
            {
                objArc2 = new zDL_EllipseArc((zDL_EllipseArc)vobjFig2.Figure);
            }
            else
            {
                return;
            }
            zDLAffine2D objConv;
            double dblDeg;
            objConv = new zDLAffine2D();
            dblDeg = zDLCAD.Angle.Line(ref objLine[0].Pe, ref objLine[0].Ps);
            objConv.Move(-objLine[0].Pe.X, -objLine[0].Pe.Y);
            if (venmDirection == Arc2D.ArcEnums.ArcDirection.CCW)
            {
                objConv.Rotate(-dblDeg);
            }
            else
            {
                objConv.Rotate((-dblDeg) + 180.0);
            }
            objConv.CreateInverseMatrix();
            objConv.ConvertDirect(ref objLine[0]);
            if (objLine[1] != null)
            {
                objConv.ConvertDirect(ref objLine[1]);
            }
            else if (objArc1 != null)
            {
                objConv.ConvertDirect(ref objArc1.Pc);
                objConv.ConvertDirect(ref objArc1.Ps);
                objConv.ConvertDirect(ref objArc1.Pe);
            }
            else if (objArc2 != null)
            {
                objConv.ConvertDirect(ref objArc2.Pc);
                objConv.ConvertDirect(ref objArc2.LPos);
                objConv.ConvertDirect(ref objArc2.SPos);
                objConv.ConvertDirect(ref objArc2.Ps);
                objConv.ConvertDirect(ref objArc2.Pe);
            }

            zDL_Point objBP;  //鋼管終わりのキリ位置
            objBP = new zDL_Point(ref objLine[0].Pe);
            if (!zDLCAD.Comp.Dbl(vdblBP_Size, 0.0))
            {
                if (venmDirection == Arc2D.ArcEnums.ArcDirection.CCW)
                {
                    objBP.X = objBP.X + vdblBP_Size;
                }
                else
                {
                    objBP.X = objBP.X - vdblBP_Size;
                }
            }

            zLNSFDLiner.Types.Figure2D objFigure;

            //始点の斜め線
            objFigure = new zLNSFDLiner.Types.Figure2D();
            zDL_Line objLine1;
            objLine1 = new zDL_Line();
            if (venmDirection == Arc2D.ArcEnums.ArcDirection.CCW)
            {
                objLine1.Ps = objBP;
                // The slope's run is vdblR1 / tan(vdblAng): with vdblR1 5, 45 degrees gives a run
                // of 5 and 60 degrees about 2.89.
                objLine1.Pe.X = objLine1.Ps.X + (vdblR1 / Math.Tan(zDLCAD.Conv.ToRAD(vdblAng)));
                objLine1.Pe.Y = objLine1.Ps.Y - (vdblR1);
            }
            else
            {
                objLine1.Ps = objBP;
                objLine1.Pe.X = objLine1.Ps.X - (vdblR1 / Math.Tan(zDLCAD.Conv.ToRAD(vdblAng)));
                objLine1.Pe.Y = objLine1.Ps.Y - (vdblR1);
            }
            objFigure.Kind = zLNSFDLiner.Enums.Figure2DKind.Line;
            objFigure.Figure = objLine1;
            objFigure.SideKind = zLNSFDLiner.Enums.Figure2DSideKind2.xScallop_Weld_LineArc;
            rcolFig.Add(objFigure);

            //終点の円
            objFigure = new zLNSFDLiner.Types.Figure2D();
            zDL_Point objEnd;
            zDL_Point objCen;
            double dblAng;
            rcolFig[rcolFig.Count - 1].Get_EdgePoint(true, out objEnd);
            // objCen is the slope's end point, where the arc starts.
            rcolFig[rcolFig.Count - 1].Get_EdgePoint(false, out objCen);
            // The center sits vdblR2 from the slope's end, in a direction set by 90 - vdblAng that
            // is perpendicular to the slope, so the arc leaves the slope tangentially. With the
            // slope ending at (5,-5), vdblAng 45 and vdblR2 10 for CCW, the center is about
            // (-2.07,-12.07).
            dblAng = zDLCAD.Conv.ToRAD(90.0 - vdblAng);
            Arc2D objArc3;
            objArc3 = new Arc2D();
            if (venmDirection == Arc2D.ArcEnums.ArcDirection.CCW)
            {
                objArc3.Pc.X = objCen.X - (vdblR2 * Math.Cos(dblAng));
                objArc3.Pc.Y = objCen.Y - (vdblR2 * Math.Sin(dblAng));
                objArc3.R = vdblR2;
                objArc3.Ps = objCen;
                objArc3.Pe.X = objArc3.Pc.X;
                // The arc ends at its lowest point, straight below its center.
                objArc3.Pe.Y = objArc3.Pc.Y - vdblR2;
                objArc3.Direction = Arc2D.ArcEnums.ArcDirection.CW;
            }
            else
            {
                objArc3.Pc.X = objCen.X + (vdblR2 * Math.Cos(dblAng));
                objArc3.Pc.Y = objCen.Y - (vdblR2 * Math.Sin(dblAng));
                objArc3.R = vdblR2;
                objArc3.Ps = objCen;
                objArc3.Pe.X = objArc3.Pc.X;
                objArc3.Pe.Y = objArc3.Pc.Y - vdblR2;
                objArc3.Direction = Arc2D.ArcEnums.ArcDirection.CCW;
            }
            objFigure.Kind = zLNSFDLiner.Enums.Figure2DKind.Arc;
            objFigure.Figure = objArc3;
            objFigure.SideKind = zLNSFDLiner.Enums.Figure2DSideKind2.xScallop_Weld_LineArc;
            rcolFig.Add(objFigure);

            if (!vblnReturn)
            {
                //終点のＲからカット先への線分
                objFigure = new zLNSFDLiner.Types.Figure2D();
                zDL_Point objPoint;
                // The horizontal line starts at the arc's end and reaches the second figure, with
                // the same intersection, drop and shift rules as MakeScallop_WeldArcArc.
                rcolFig[rcolFig.Count - 1].Get_EdgePoint(false, out objPoint);
                zDL_Line objLine2;
                objLine2 = new zDL_Line();
                objLine2.Ps = objPoint;
                if (objLine[1] != null)
                {
                    zDLCAD.Cross.LineToValueX(ref objLine[1].Ps, ref objLine[1].Pe, objLine2.Ps.Y,
                                              ref objLine2.Pe.X);
                    objLine2.Pe.Y = objLine2.Ps.Y;
                }
                else if (objArc1 != null)
                {
                    //カット部分に点をおき直して交点を求める
                    zDL_Line objPoint1;
                    List<zDL_Point> colPos = null;
                    objPoint1 = new zDL_Line(ref objLine2.Ps, ref objLine2.Ps);
                    // Same work line to X = -100 as in MakeScallop_WeldArcArc, keeping the first
                    // hit.
                    objPoint1.Pe.X = -100.0;  //座標をオーバーしていなければどんな値でもＯＫ
                    zDLCAD.Cross.LineToArc(ref objPoint1, ref objArc1, ref colPos);
                    if (colPos.Count == 0)
                    {
                        rcolFig.Clear();
                        return;
                    }
                    objLine2.Pe = colPos[0];
                }
                else if (objArc2 != null)
                {
                    //カット部分に点をおき直して交点を求める
                    zDL_Line objPoint1;
                    List<zDL_Point> colPos = null;
                    objPoint1 = new zDL_Line(ref objLine2.Ps, ref objLine2.Ps);
                    objPoint1.Pe.X = -100.0;  //座標をオーバーしていなければどんな値でもＯＫ
                    zDLCAD.Cross.LineToEllipseArc(ref objPoint1, ref objArc2, ref colPos);
                    if (colPos.Count == 0)
                    {
                        rcolFig.Clear();
                        return;
                    }
                    objLine2.Pe = colPos[0];
                }
                objFigure.Kind = zLNSFDLiner.Enums.Figure2DKind.Line;
                objFigure.Figure = objLine2;
                objFigure.SideKind = zLNSFDLiner.Enums.Figure2DSideKind2.xScallop_Weld_LineArc;
                rcolFig.Add(objFigure);

                //平行移動
                double dblLength;
                zDL_Line objWork2;
                objWork2 = (zDL_Line)rcolFig[rcolFig.Count - 1].Figure;
                dblLength = objWork2.Pe.X - objWork2.Ps.X;
                if (venmDirection == Arc2D.ArcEnums.ArcDirection.CCW)
                {
                    dblLength = objWork2.Ps.X - objWork2.Pe.X;
                }
                else
                {
                    dblLength = objWork2.Pe.X - objWork2.Ps.X;
                }
                if (zDLCAD.Comp.Dbl(dblLength, 0.0))
                {
                    rcolFig.RemoveAt(rcolFig.Count - 1);
                }
                else if (dblLength <= 0.0)
                {
                    rcolFig.RemoveAt(rcolFig.Count - 1);
                    zDLAffine2D objMove;
                    objMove = new zDLAffine2D();
                    if (venmDirection == Arc2D.ArcEnums.ArcDirection.CCW)
                    {
                        objMove.Move(-dblLength, 0.0);
                    }
                    else
                    {
                        objMove.Move(dblLength, 0.0);
                    }
                    for (int inII = 0; inII < rcolFig.Count; inII++)
                    {
                        rcolFig[inII].Transform_Affine2D(ref objMove);
                    }
                }
            }
            else
            {
                //始点まで戻る時はエラー
                if (objLine[1] == null)
                {
                    rcolFig.Clear();
                    return;
                }

                //終点のＲからカット先への線分
                objFigure = new zLNSFDLiner.Types.Figure2D();
                zDL_Point objPoint;
                // The arc's end is read before any shift and later sets the return arc's radius.
                rcolFig[rcolFig.Count - 1].Get_EdgePoint(false, out objPoint);
                zDL_Line objLine2;
                objLine2 = new zDL_Line();
                objLine2.Ps = objPoint;
                objLine2.Pe.X = objLine[1].Ps.X;
                objLine2.Pe.Y = objLine2.Ps.Y;
                objFigure.Kind = zLNSFDLiner.Enums.Figure2DKind.Line;
                objFigure.Figure = objLine2;
                objFigure.SideKind = zLNSFDLiner.Enums.Figure2DSideKind2.xScallop_Weld_LineArc;
                rcolFig.Add(objFigure);

                //平行移動
                double dblLength;
                zDL_Line objWork1;
                objWork1 = (zDL_Line)rcolFig[rcolFig.Count - 1].Figure;
                dblLength = objWork1.Pe.X - objWork1.Ps.X;
                if (venmDirection == Arc2D.ArcEnums.ArcDirection.CCW)
                {
                    dblLength = objWork1.Ps.X - objWork1.Pe.X;
                }
                else
                {
                    dblLength = objWork1.Pe.X - objWork1.Ps.X;
                }
                if (zDLCAD.Comp.Dbl(dblLength, 0.0))
                {
                    rcolFig.RemoveAt(rcolFig.Count - 1);
                }
                else if (dblLength <= 0.0)
                {
                    rcolFig.RemoveAt(rcolFig.Count - 1);
                    zDLAffine2D objMove;
                    objMove = new zDLAffine2D();
                    if (venmDirection == Arc2D.ArcEnums.ArcDirection.CCW)
                    {
                        objMove.Move(-dblLength, 0.0);
                    }
                    else
                    {
                        objMove.Move(dblLength, 0.0);
                    }
                    for (int inII = 0; inII < rcolFig.Count; inII++)
                    {
                        rcolFig[inII].Transform_Affine2D(ref objMove);
                    }
                }

                //終点のＲをリターンする
                objFigure = new zLNSFDLiner.Types.Figure2D();
                Arc2D objArc;
                objArc = new Arc2D();
                if (venmDirection == Arc2D.ArcEnums.ArcDirection.CCW)
                {
                    objArc.Pc.X = objLine[1].Ps.X;
                    objArc.Pc.Y = objLine[1].Ps.Y;
                    // The radius is the height difference between the arc end and the second
                    // line's start. When the arc end lies below that start, the return arc's
                    // lowest point is at the arc end's height.
                    objArc.R = Math.Abs(objPoint.Y - objLine[1].Ps.Y); //Ｙ軸に接するように長さを求める
                    objArc.Ps.X = objArc.Pc.X;
                    objArc.Ps.Y = objArc.Pc.Y - objArc.R;
                    objArc.Pe.X = objArc.Pc.X;
                    objArc.Pe.Y = objArc.Pc.Y + objArc.R;
                    objArc.Direction = Arc2D.ArcEnums.ArcDirection.CW;
                    List<zDL_Point> colPoints = null;
                    zDLCAD.Cross.LineToArc(ref objLine[1].Ps, ref objLine[1].Pe, ref objArc.Pc, objArc.R,
                                           ref objArc.Ps, ref objArc.Pe, objArc.Direction, ref colPoints);
                    if (colPoints.Count > 0)
                    {
                        objArc.Pe = colPoints[0];
                    }
                }
                else
                {
                    objArc.Pc.X = objLine[1].Ps.X;
                    objArc.Pc.Y = objLine[1].Ps.Y;
                    objArc.R = Math.Abs(objPoint.Y - objLine[1].Ps.Y); //Ｙ軸に接するように長さを求める
                    objArc.Ps.X = objArc.Pc.X;
                    objArc.Ps.Y = objArc.Pc.Y - objArc.R;
                    objArc.Pe.X = objArc.Pc.X;
                    objArc.Pe.Y = objArc.Pc.Y + objArc.R;
                    objArc.Direction = Arc2D.ArcEnums.ArcDirection.CCW;
                    List<zDL_Point> colPoints = null;
                    zDLCAD.Cross.LineToArc(ref objLine[1].Ps, ref objLine[1].Pe, ref objArc.Pc, objArc.R,
                                           ref objArc.Ps, ref objArc.Pe, objArc.Direction, ref colPoints);
                    if (colPoints.Count > 0)
                    {
                        objArc.Pe = colPoints[0];
                    }
                }
                objFigure.Kind = zLNSFDLiner.Enums.Figure2DKind.Arc;
                objFigure.Figure = objArc;
                objFigure.SideKind = zLNSFDLiner.Enums.Figure2DSideKind2.xScallop_Weld_LineArc;
                rcolFig.Add(objFigure);
            }

            //元のＸＹ平面に戻す
            for (int inII = 0; inII < rcolFig.Count; inII++)
            {
                // Back to drawing coordinates, then the input copies are trimmed to the relief as
                // in the other weld methods.
                rcolFig[inII].Transform_Affine2DInverse(ref objConv);
            }
            zDL_Point objEnd1;
            rcolFig[0].Get_EdgePoint(true, out objEnd1);
            objFigure = new zLNSFDLiner.Types.Figure2D(ref vobjFig1);
            objFigure.Set_EdgePoint(false, ref objEnd1);
            rcolFig.Insert(0, objFigure);
            zDL_Point objEnd2;
            rcolFig[rcolFig.Count - 1].Get_EdgePoint(false, out objEnd2);
            if (!vobjFig2.Check_PointOnFig(objEnd2))
            {
                rcolFig.Clear();
                return;
            }
            objFigure = new zLNSFDLiner.Types.Figure2D(ref vobjFig2);
            objFigure.Set_EdgePoint(true, ref objEnd2);
            rcolFig.Add(objFigure);
        }

        /// <summary>
        /// Skipのウェルド加工(その３)
        /// </summary>
        /// <param name="vobjFig1"></param>
        /// <param name="vobjFig2"></param>
        /// <param name="venmDirection"></param>
        /// <param name="vdblR1"></param>
        /// <param name="vdblR2"></param>
        /// <param name="vdblBP_Size"></param>
        /// <param name="vblnReturn"></param>
        /// <param name="rcolFig"></param>
        public static void MakeScallop_WeldArcArc2(zLNSFDLiner.Types.Figure2D vobjFig1,
                                                   zLNSFDLiner.Types.Figure2D vobjFig2,
                                                   Arc2D.ArcEnums.ArcDirection venmDirection,
                                                   double vdblR1, double vdblR2,
                                                   double vdblBP_Size,
                                                   bool vblnReturn,
                                                   out List<zLNSFDLiner.Types.Figure2D> rcolFig)
        {
            // Variant of MakeScallop_WeldArcArc in which the second arc is centered at the
            // relief's start height, and the small arc ends where the two circles touch rather
            // than at a quarter turn. The frame, horizontal line, return arc and trimming follow
            // the same pattern; failure leaves the list empty.
            rcolFig = new List<zLNSFDLiner.Types.Figure2D>();

            zDL_Line[] objLine;
            Arc2D objArc1;
            zDL_EllipseArc objArc2;
            objLine = new zDL_Line[2];
            objArc1 = null;
            objArc2 = null;
            objLine[0] = new zDL_Line((zDL_Line)vobjFig1.Figure);
            if (vobjFig2.Kind == zLNSFDLiner.Enums.Figure2DKind.Line)
            {
                objLine[1] = new zDL_Line((zDL_Line)vobjFig2.Figure);
            }
            else if (vobjFig2.Kind == zLNSFDLiner.Enums.Figure2DKind.Arc)
            {
                objArc1 = new Arc2D((Arc2D)vobjFig2.Figure);
            }
            else if (vobjFig2.Kind == zLNSFDLiner.Enums.Figure2DKind.EllipseArc)
            {
                objArc2 = new zDL_EllipseArc((zDL_EllipseArc)vobjFig2.Figure);
            }
            else
            {
                return;
            }
            zDLAffine2D objConv;
            double dblDeg;
            objConv = new zDLAffine2D();
            dblDeg = zDLCAD.Angle.Line(ref objLine[0].Pe, ref objLine[0].Ps);
            objConv.Move(-objLine[0].Pe.X, -objLine[0].Pe.Y);
            if (venmDirection == Arc2D.ArcEnums.ArcDirection.CCW)
            {
                objConv.Rotate(-dblDeg);
            }
            else
            {
                objConv.Rotate((-dblDeg) + 180.0);
            }
            objConv.CreateInverseMatrix();
            objConv.ConvertDirect(ref objLine[0]);
            if (objLine[1] != null)
            {
                objConv.ConvertDirect(ref objLine[1]);
            }
            else if (objArc1 != null)
            {
                objConv.ConvertDirect(ref objArc1.Pc);
                objConv.ConvertDirect(ref objArc1.Ps);
                objConv.ConvertDirect(ref objArc1.Pe);
            }
            else if (objArc2 != null)
            {
                objConv.ConvertDirect(ref objArc2.Pc);
                objConv.ConvertDirect(ref objArc2.LPos);
                objConv.ConvertDirect(ref objArc2.SPos);
                objConv.ConvertDirect(ref objArc2.Ps);
                objConv.ConvertDirect(ref objArc2.Pe);
            }

            zDL_Point objBP;  //鋼管終わりのキリ位置
            objBP = new zDL_Point(ref objLine[0].Pe);
            if (!zDLCAD.Comp.Dbl(vdblBP_Size, 0.0))
            {
                if (venmDirection == Arc2D.ArcEnums.ArcDirection.CCW)
                {
                    objBP.X = objBP.X + vdblBP_Size;
                }
                else
                {
                    objBP.X = objBP.X - vdblBP_Size;
                }
            }

            double gdblA;
            // gdblA is the X offset of the large circle's center that makes its distance to the
            // small circle's center vdblR2 - vdblR1. It is real only when vdblR2 is at least 2 *
            // vdblR1; with radii 3 and 8 it is sqrt(25 - 9) = 4.
            gdblA = Math.Sqrt((vdblR2 - vdblR1) * (vdblR2 - vdblR1) - (vdblR1 * vdblR1));

            //始点の円
            zLNSFDLiner.Types.Figure2D objFigure;
            objFigure = new zLNSFDLiner.Types.Figure2D();
            Arc2D objArc3;
            objArc3 = new Arc2D();
            if (venmDirection == Arc2D.ArcEnums.ArcDirection.CCW)
            {
                // The small arc ends along the unit vector (gdblA, -vdblR1) from its center, on
                // the line through both centers, which is the touching point. Radii 3 and 8 give
                // the unit vector (0.8,-0.6), so the end is 3 times that from the center.
                zDL_Point gobjUnit = new zDL_Point(gdblA, -vdblR1);
                zDLCAD.Vector.Unit(ref gobjUnit);

                objArc3.Pc.X = objBP.X;
                objArc3.Pc.Y = objBP.Y - vdblR1;
                objArc3.R = vdblR1;
                objArc3.Ps.X = objArc3.Pc.X;
                objArc3.Ps.Y = objArc3.Pc.Y + vdblR1;
                objArc3.Pe.X = objArc3.Pc.X + vdblR1 * gobjUnit.X;
                objArc3.Pe.Y = objArc3.Pc.Y + vdblR1 * gobjUnit.Y;
                objArc3.Direction = Arc2D.ArcEnums.ArcDirection.CW;
            }
            else
            {
                zDL_Point gobjUnit = new zDL_Point(-gdblA, -vdblR1);
                zDLCAD.Vector.Unit(ref gobjUnit);

                objArc3.Pc.X = objBP.X;
                objArc3.Pc.Y = objBP.Y - vdblR1;
                objArc3.R = vdblR1;
                objArc3.Ps.X = objArc3.Pc.X;
                objArc3.Ps.Y = objArc3.Pc.Y + vdblR1;
                objArc3.Pe.X = objArc3.Pc.X + vdblR1 * gobjUnit.X;
                objArc3.Pe.Y = objArc3.Pc.Y + vdblR1 * gobjUnit.Y;
                objArc3.Direction = Arc2D.ArcEnums.ArcDirection.CCW;
            }
            objFigure.Kind = zLNSFDLiner.Enums.Figure2DKind.Arc;
            objFigure.Figure = objArc3;
            objFigure.SideKind = zLNSFDLiner.Enums.Figure2DSideKind2.xScallop_Weld_ArcArc2;
            rcolFig.Add(objFigure);

            //終点の円
            objFigure = new zLNSFDLiner.Types.Figure2D();
            zDL_Point objEnd;
            // The small arc's end, read back from the list, becomes the large arc's start, so the
            // two pieces join exactly.
            rcolFig[rcolFig.Count - 1].Get_EdgePoint(false, out objEnd);
            Arc2D objArc4;
            objArc4 = new Arc2D();
            if (venmDirection == Arc2D.ArcEnums.ArcDirection.CCW)
            {
                // The large circle's center is gdblA back along X at the start's height. The large
                // arc ends straight below its center, at Y = -vdblR2.
                objArc4.Pc.X = objBP.X - gdblA;
                objArc4.Pc.Y = objBP.Y;
                objArc4.R = vdblR2;
                objArc4.Ps = objEnd;
                objArc4.Pe.X = objArc4.Pc.X;
                objArc4.Pe.Y = objArc4.Pc.Y - vdblR2;
                objArc4.Direction = Arc2D.ArcEnums.ArcDirection.CW;
            }
            else
            {
                objArc4.Pc.X = objBP.X + gdblA;
                objArc4.Pc.Y = objBP.Y;
                objArc4.R = vdblR2;
                objArc4.Ps = objEnd;
                objArc4.Pe.X = objArc4.Pc.X;
                objArc4.Pe.Y = objArc4.Pc.Y - vdblR2;
                objArc4.Direction = Arc2D.ArcEnums.ArcDirection.CCW;
            }
            objFigure.Kind = zLNSFDLiner.Enums.Figure2DKind.Arc;
            objFigure.Figure = objArc4;
            objFigure.SideKind = zLNSFDLiner.Enums.Figure2DSideKind2.xScallop_Weld_ArcArc2;
            rcolFig.Add(objFigure);

            if (!vblnReturn)
            {
                //終点のＲからカット先への線分
                objFigure = new zLNSFDLiner.Types.Figure2D();
                zDL_Point objPoint;
                // The horizontal line starts at Y = -vdblR2 and follows the same intersection,
                // drop and shift rules as the other weld methods.
                rcolFig[rcolFig.Count - 1].Get_EdgePoint(false, out objPoint);
                zDL_Line objLine2;
                objLine2 = new zDL_Line();
                objLine2.Ps = objPoint;
                if (objLine[1] != null)
                {
                    zDLCAD.Cross.LineToValueX(ref objLine[1].Ps, ref objLine[1].Pe, objLine2.Ps.Y,
                                              ref objLine2.Pe.X);
                    objLine2.Pe.Y = objLine2.Ps.Y;
                }
                else if (objArc1 != null)
                {
                    //カット部分に点をおき直して交点を求める
                    zDL_Line objPoint1;
                    List<zDL_Point> colPos = null;
                    objPoint1 = new zDL_Line(ref objLine2.Ps, ref objLine2.Ps);
                    objPoint1.Pe.X = -100.0;  //座標をオーバーしていなければどんな値でもＯＫ
                    zDLCAD.Cross.LineToArc(ref objPoint1, ref objArc1, ref colPos);
                    if (colPos.Count == 0)
                    {
                        rcolFig.Clear();
                        return;
                    }
                    objLine2.Pe = colPos[0];
                }
                else if (objArc2 != null)
                {
                    //カット部分に点をおき直して交点を求める
                    zDL_Line objPoint1;
                    List<zDL_Point> colPos = null;
                    objPoint1 = new zDL_Line(ref objLine2.Ps, ref objLine2.Ps);
                    objPoint1.Pe.X = -100.0;  //座標をオーバーしていなければどんな値でもＯＫ
                    zDLCAD.Cross.LineToEllipseArc(ref objPoint1, ref objArc2, ref colPos);
                    if (colPos.Count == 0)
                    {
                        rcolFig.Clear();
                        return;
                    }
                    objLine2.Pe = colPos[0];
                }
                objFigure.Kind = zLNSFDLiner.Enums.Figure2DKind.Line;
                objFigure.Figure = objLine2;
                objFigure.SideKind = zLNSFDLiner.Enums.Figure2DSideKind2.xScallop_Weld_ArcArc2;
                rcolFig.Add(objFigure);

                //平行移動
                double dblLength;
                zDL_Line objWork2;
                objWork2 = (zDL_Line)rcolFig[rcolFig.Count - 1].Figure;
                dblLength = objWork2.Pe.X - objWork2.Ps.X;
                if (venmDirection == Arc2D.ArcEnums.ArcDirection.CCW)
                {
                    dblLength = objWork2.Ps.X - objWork2.Pe.X;
                }
                else
                {
                    dblLength = objWork2.Pe.X - objWork2.Ps.X;
                }
                if (zDLCAD.Comp.Dbl(dblLength, 0.0))
                {
                    rcolFig.RemoveAt(rcolFig.Count - 1);
                }
                else if (dblLength <= 0.0)
                {
                    rcolFig.RemoveAt(rcolFig.Count - 1);
                    zDLAffine2D objMove;
                    objMove = new zDLAffine2D();
                    if (venmDirection == Arc2D.ArcEnums.ArcDirection.CCW)
                    {
                        objMove.Move(-dblLength, 0.0);
                    }
                    else
                    {
                        objMove.Move(dblLength, 0.0);
                    }
                    for (int inII = 0; inII < rcolFig.Count; inII++)
                    {
                        rcolFig[inII].Transform_Affine2D(ref objMove);
                    }
                }
            }
            else
            {
                //始点まで戻る時はエラー
                if (objLine[1] == null)
                {
                    rcolFig.Clear();
                    return;
                }

                //終点のＲからカット先への線分
                objFigure = new zLNSFDLiner.Types.Figure2D();
                zDL_Point objPoint;
                rcolFig[rcolFig.Count - 1].Get_EdgePoint(false, out objPoint);
                zDL_Line objLine1;
                objLine1 = new zDL_Line();
                objLine1.Ps = objPoint;
                objLine1.Pe.X = objLine[1].Ps.X;
                objLine1.Pe.Y = objLine1.Ps.Y;
                objFigure.Kind = zLNSFDLiner.Enums.Figure2DKind.Line;
                objFigure.Figure = objLine1;
                objFigure.SideKind = zLNSFDLiner.Enums.Figure2DSideKind2.xScallop_Weld_ArcArc2;
                rcolFig.Add(objFigure);

                //平行移動
                double dblLength;
                zDL_Line objWork1;
                objWork1 = (zDL_Line)rcolFig[rcolFig.Count - 1].Figure;
                dblLength = objWork1.Pe.X - objWork1.Ps.X;
                if (venmDirection == Arc2D.ArcEnums.ArcDirection.CCW)
                {
                    dblLength = objWork1.Ps.X - objWork1.Pe.X;
                }
                else
                {
                    dblLength = objWork1.Pe.X - objWork1.Ps.X;
                }
                if (zDLCAD.Comp.Dbl(dblLength, 0.0))
                {
                    rcolFig.RemoveAt(rcolFig.Count - 1);
                }
                else if (dblLength <= 0.0)
                {
                    rcolFig.RemoveAt(rcolFig.Count - 1);
                    zDLAffine2D objMove;
                    objMove = new zDLAffine2D();
                    if (venmDirection == Arc2D.ArcEnums.ArcDirection.CCW)
                    {
                        objMove.Move(-dblLength, 0.0);
                    }
                    else
                    {
                        objMove.Move(dblLength, 0.0);
                    }
                    for (int inII = 0; inII < rcolFig.Count; inII++)
                    {
                        rcolFig[inII].Transform_Affine2D(ref objMove);
                    }
                }

                //終点のＲをリターンする
                objFigure = new zLNSFDLiner.Types.Figure2D();
                Arc2D objArc;
                objArc = new Arc2D();
                if (venmDirection == Arc2D.ArcEnums.ArcDirection.CCW)
                {
                    objArc.Pc.X = objLine[1].Ps.X;
                    objArc.Pc.Y = objLine[1].Ps.Y;
                    // A radius of vdblR2 + start Y puts the return arc's lowest point at Y =
                    // -vdblR2, the horizontal line's level here.
                    objArc.R = vdblR2 + objLine[1].Ps.Y; //Ｙ軸に接するように長さを求める
                    objArc.Ps.X = objArc.Pc.X;
                    objArc.Ps.Y = objArc.Pc.Y - objArc.R;
                    objArc.Pe.X = objArc.Pc.X;
                    objArc.Pe.Y = objArc.Pc.Y + objArc.R;
                    objArc.Direction = Arc2D.ArcEnums.ArcDirection.CW;
                    List<zDL_Point> colPoints = null;
                    zDLCAD.Cross.LineToArc(ref objLine[1].Ps, ref objLine[1].Pe, ref objArc.Pc, objArc.R,
                                           ref objArc.Ps, ref objArc.Pe, objArc.Direction, ref colPoints);
                    if (colPoints.Count > 0)
                    {
                        objArc.Pe = colPoints[0];
                    }
                }
                else
                {
                    objArc.Pc.X = objLine[1].Ps.X;
                    objArc.Pc.Y = objLine[1].Ps.Y;
                    objArc.R = vdblR2 + objLine[1].Ps.Y; //Ｙ軸に接するように長さを求める
                    objArc.Ps.X = objArc.Pc.X;
                    objArc.Ps.Y = objArc.Pc.Y - objArc.R;
                    objArc.Pe.X = objArc.Pc.X;
                    objArc.Pe.Y = objArc.Pc.Y + objArc.R;
                    objArc.Direction = Arc2D.ArcEnums.ArcDirection.CCW;
                    List<zDL_Point> colPoints = null;
                    zDLCAD.Cross.LineToArc(ref objLine[1].Ps, ref objLine[1].Pe, ref objArc.Pc, objArc.R,
                                           ref objArc.Ps, ref objArc.Pe, objArc.Direction, ref colPoints);
                    if (colPoints.Count > 0)
                    {
                        objArc.Pe = colPoints[0];
                    }
                }
                objFigure.Kind = zLNSFDLiner.Enums.Figure2DKind.Arc;
                objFigure.Figure = objArc;
                objFigure.SideKind = zLNSFDLiner.Enums.Figure2DSideKind2.xScallop_Weld_ArcArc2;
                rcolFig.Add(objFigure);
            }

            //元のＸＹ平面に戻す
            for (int inII = 0; inII < rcolFig.Count; inII++)
            {
                rcolFig[inII].Transform_Affine2DInverse(ref objConv);
            }
            zDL_Point objEnd1;
            rcolFig[0].Get_EdgePoint(true, out objEnd1);
            objFigure = new zLNSFDLiner.Types.Figure2D(ref vobjFig1);
            objFigure.Set_EdgePoint(false, ref objEnd1);
            // The first line's copy ends where the relief starts, after the pieces are back in
            // drawing coordinates.
            rcolFig.Insert(0, objFigure);
            zDL_Point objEnd2;
            rcolFig[rcolFig.Count - 1].Get_EdgePoint(false, out objEnd2);
            if (!vobjFig2.Check_PointOnFig(objEnd2))
            {
                rcolFig.Clear();
                return;
            }
            objFigure = new zLNSFDLiner.Types.Figure2D(ref vobjFig2);
            objFigure.Set_EdgePoint(true, ref objEnd2);
            rcolFig.Add(objFigure);
        }



        /// <summary>
        /// Weld部分にノンスカラップを作る
        /// </summary>
        /// <param name="vobjFigure1"></param>
        /// <param name="vobjFigure2"></param>
        /// <param name="vdblDis1"></param>
        /// <param name="vdblDis2"></param>
        /// <param name="rcolFigure"></param>
        public static bool MakeScallop_WeldNon(zLNSFDLiner.Types.Figure2D vobjFigure1,
                                               zLNSFDLiner.Types.Figure2D vobjFigure2,
                                               double vdblDis1, double vdblDis2,
                                               out List<zLNSFDLiner.Types.Figure2D> rcolFigure)
        {
            // Replaces the joint of two lines with a straight line tagged xScallop_Weld_NonScalop.
            // The first line is shortened by vdblDis1 and the second by vdblDis2 from the joint,
            // and the new line joins the cut ends. The first line must end exactly where the
            // second starts. Returns three figures, or copies of the inputs and false.
            rcolFigure = new List<zLNSFDLiner.Types.Figure2D>();

            //線分以外の時は処理対象外
            if (vobjFigure1.Kind != zLNSFDLiner.Enums.Figure2DKind.Line || vobjFigure2.Kind != zLNSFDLiner.Enums.Figure2DKind.Line)
            {
                rcolFigure.Add(new zLNSFDLiner.Types.Figure2D(ref vobjFigure1));
                rcolFigure.Add(new zLNSFDLiner.Types.Figure2D(ref vobjFigure2));
                return false;
            }

            zDL_Line objLine1;
            zDL_Line objLine2;
            objLine1 = new zDL_Line((zDL_Line)vobjFigure1.Figure);
            objLine2 = new zDL_Line((zDL_Line)vobjFigure2.Figure);
            zDL_Point.Swap(ref objLine1.Ps, ref objLine1.Pe);

            //交点を求める
            if (!zDL_Point.Comp(ref objLine1.Ps, ref objLine2.Ps))
            {
                rcolFigure.Add(new zLNSFDLiner.Types.Figure2D(ref vobjFigure1));
                rcolFigure.Add(new zLNSFDLiner.Types.Figure2D(ref vobjFigure2));
                return false;
            }

            //長さ０の線分がある時は処理対象外
            if (zDL_Point.Comp(ref objLine1.Ps, ref objLine1.Pe) ||
                zDL_Point.Comp(ref objLine2.Ps, ref objLine2.Pe))
            {
                rcolFigure.Add(new zLNSFDLiner.Types.Figure2D(ref vobjFigure1));
                rcolFigure.Add(new zLNSFDLiner.Types.Figure2D(ref vobjFigure2));
                return false;
            }

            //円弧半径が線分長さを超えている時は処理対象外
            double dblLength1, dblLength2;
            dblLength1 = zDLCAD.Distance.Line(ref objLine1.Ps, ref objLine1.Pe);
            dblLength2 = zDLCAD.Distance.Line(ref objLine2.Ps, ref objLine2.Pe);
            // Each distance is checked against its own line, with equality within tolerance
            // allowed: dis1 10 against a 30 long line passes, but dis2 20 against a 15 long line
            // fails.
            if ((!zDLCAD.Comp.Dbl(vdblDis1, dblLength1)) && (!(vdblDis1 < dblLength1)) ||
                (!zDLCAD.Comp.Dbl(vdblDis2, dblLength2)) && (!(vdblDis2 < dblLength2)))
            {
                rcolFigure.Add(new zLNSFDLiner.Types.Figure2D(ref vobjFigure1));
                rcolFigure.Add(new zLNSFDLiner.Types.Figure2D(ref vobjFigure2));
                return false;
            }

            //円弧Ｒの大きさだけ交点を動かす
            zDLCAD.Move.PointOnLineH(vdblDis1, ref objLine1.Ps, ref objLine1.Pe, ref objLine1.Ps);
            // Unequal distances give a slanted connecting line: 10 and 20 from a right-angle joint
            // make it run from (10,0) to (0,20).
            zDLCAD.Move.PointOnLineH(vdblDis2, ref objLine2.Ps, ref objLine2.Pe, ref objLine2.Ps);

            //図形に登録する
            zLNSFDLiner.Types.Figure2D objFigure;
            zDL_Line objLineSnip;
            objFigure = new zLNSFDLiner.Types.Figure2D(ref vobjFigure1);
            zDL_Point.Swap(ref objLine1.Ps, ref objLine1.Pe);
            objFigure.Figure = objLine1;
            rcolFigure.Add(objFigure);
            objFigure = new zLNSFDLiner.Types.Figure2D();
            objFigure.Kind = zLNSFDLiner.Enums.Figure2DKind.Line;
            // Built after objLine1 is swapped back, so it runs from the first line's cut end to
            // the second line's cut start.
            objLineSnip = new zDL_Line(ref objLine1.Pe, ref objLine2.Ps);
            objFigure.Figure = objLineSnip;
            objFigure.SideKind = zLNSFDLiner.Enums.Figure2DSideKind2.xScallop_Weld_NonScalop;
            rcolFigure.Add(objFigure);
            objFigure = new zLNSFDLiner.Types.Figure2D(ref vobjFigure2);
            objFigure.Figure = objLine2;
            rcolFigure.Add(objFigure);

            return true;
        }

        /// <summary>
        /// スカラップを外側のＲで作る
        /// </summary>
        /// <param name="vobjFigure1"></param>
        /// <param name="vobjFigure2"></param>
        /// <param name="venmDirection"></param>
        /// <param name="vdblR"></param>
        /// <param name="rcolFigure"></param>
        public static bool MakeScallop_OutCornerR(zLNSFDLiner.Types.Figure2D vobjFigure1, zLNSFDLiner.Types.Figure2D vobjFigure2,
                                                  Arc2D.ArcEnums.ArcDirection venmDirection, double vdblR,
                                                  out List<zLNSFDLiner.Types.Figure2D> rcolFigure)
        {
            // Same tangent-arc rounding as MakeScallop_CornerR, but with the two angle roles
            // swapped, so the turn it accepts is the mirror of MakeScallop_CornerR's. The arc
            // direction is the reverse of venmDirection, and the arc is tagged xScallop_RollR.
            // Returns the cut first line, the arc and the cut second line, or false.
            rcolFigure = new List<zLNSFDLiner.Types.Figure2D>();

            //線分以外の時は処理対象外
            if (vobjFigure1.Kind != zLNSFDLiner.Enums.Figure2DKind.Line ||
                vobjFigure2.Kind != zLNSFDLiner.Enums.Figure2DKind.Line)
            {
                rcolFigure.Add(new zLNSFDLiner.Types.Figure2D(ref vobjFigure1));
                rcolFigure.Add(new zLNSFDLiner.Types.Figure2D(ref vobjFigure2));
                return false;
            }

            zDL_Line objLine1;
            zDL_Line objLine2;
            objLine1 = new zDL_Line((zDL_Line)vobjFigure1.Figure);
            objLine2 = new zDL_Line((zDL_Line)vobjFigure2.Figure);
            zDL_Point.Swap(ref objLine1.Ps, ref objLine1.Pe);

            //始点座標が異なっていたら加工しない
            if (!zDL_Point.Comp(ref objLine1.Ps, ref objLine2.Ps))
            {
                rcolFigure.Add(new zLNSFDLiner.Types.Figure2D(ref vobjFigure1));
                rcolFigure.Add(new zLNSFDLiner.Types.Figure2D(ref vobjFigure2));
                return false;
            }

            //長さ０の線分がある時は処理対象外
            if (zDL_Point.Comp(ref objLine1.Ps, ref objLine1.Pe) ||
                zDL_Point.Comp(ref objLine2.Ps, ref objLine2.Pe))
            {
                rcolFigure.Add(new zLNSFDLiner.Types.Figure2D(ref vobjFigure1));
                rcolFigure.Add(new zLNSFDLiner.Types.Figure2D(ref vobjFigure2));
                return false;
            }

            //平行な直線がある時は処理対象外
            if (zDLCAD.Check.Parallel(ref objLine1.Ps, ref objLine1.Pe, ref objLine2.Ps, ref objLine2.Pe))
            {
                rcolFigure.Add(new zLNSFDLiner.Types.Figure2D(ref vobjFigure1));
                rcolFigure.Add(new zLNSFDLiner.Types.Figure2D(ref vobjFigure2));
                return false;
            }

            //交差角度を求める
            double dblDeg1, dblDeg2;
            // Here deg1 belongs to the first line and deg2 to the second, the reverse of
            // MakeScallop_CornerR.
            dblDeg1 = zDLCAD.Angle.Line(ref objLine1.Ps, ref objLine1.Pe);
            dblDeg2 = zDLCAD.Angle.Line(ref objLine2.Ps, ref objLine2.Pe);
            if (dblDeg1 > dblDeg2)
            {
                dblDeg1 -= 360.0;
            }
            if ((dblDeg2 - dblDeg1) > 180.0)
            {
                rcolFigure.Add(new zLNSFDLiner.Types.Figure2D(ref vobjFigure1));
                rcolFigure.Add(new zLNSFDLiner.Types.Figure2D(ref vobjFigure2));
                return false;
            }
            if (dblDeg1 > dblDeg2)
            {
                dblDeg1 -= 360.0;
            }
            double dblLength;
            // An angle of 90 - θ/2 in degrees, the same cut formula as MakeScallop_CornerR.
            dblLength = 90.0 - ((dblDeg2 - dblDeg1) * 0.5);

            //長さが線分長さを超えている時は処理対象外
            double dblLength1, dblLength2;
            dblLength1 = vdblR * Math.Tan(zDLCAD.Conv.ToRAD(dblLength));
            dblLength2 = zDLCAD.Distance.Line(ref objLine1.Ps, ref objLine1.Pe);
            // As in MakeScallop_CornerR, a cut that does not fit returns false with an empty list.
            if ((!zDLCAD.Comp.Dbl(dblLength1, dblLength2)) && (!(dblLength1 < dblLength2)))
            {
                return false;
            }
            dblLength2 = zDLCAD.Distance.Line(ref objLine2.Ps, ref objLine2.Pe);
            if ((!zDLCAD.Comp.Dbl(dblLength1, dblLength2)) && (!(dblLength1 < dblLength2)))
            {
                return false;
            }

            //長さだけ交点を動かす
            zDLCAD.Move.PointOnLineH(dblLength1, ref objLine1.Ps, ref objLine1.Pe, ref objLine1.Ps);
            zDLCAD.Move.PointOnLineH(dblLength1, ref objLine2.Ps, ref objLine2.Pe, ref objLine2.Ps);

            //円弧を作る
            zDL_Line objLine1_90, objLine2_90;
            Arc2D objArc;
            objLine1_90 = new zDL_Line();
            objLine1_90.Ps = objLine1.Ps;
            zDLCAD.Move.PointOnLineV(100.0, ref objLine1.Ps, ref objLine1.Pe, ref objLine1_90.Ps, ref objLine1_90.Pe);
            objLine2_90 = new zDL_Line();
            objLine2_90.Ps = objLine2.Ps;
            zDLCAD.Move.PointOnLineV(100.0, ref objLine2.Ps, ref objLine2.Pe, ref objLine2_90.Ps, ref objLine2_90.Pe);
            objArc = new Arc2D();
            zDLCAD.Cross.LineToLine(ref objLine1_90, ref objLine2_90, ref objArc.Pc);

            objArc.R = vdblR;
            objArc.Ps = objLine1.Ps;
            objArc.Pe = objLine2.Ps;
            if (venmDirection == Arc2D.ArcEnums.ArcDirection.CW)
            {
                objArc.Direction = Arc2D.ArcEnums.ArcDirection.CCW;
            }
            else
            {
                objArc.Direction = Arc2D.ArcEnums.ArcDirection.CW;
            }

            //図形に登録する
            zLNSFDLiner.Types.Figure2D objFigure;
            objFigure = new zLNSFDLiner.Types.Figure2D(ref vobjFigure1);
            zDL_Point.Swap(ref objLine1.Ps, ref objLine1.Pe);
            objFigure.Figure = objLine1;
            rcolFigure.Add(objFigure);
            objFigure = new zLNSFDLiner.Types.Figure2D();
            objFigure.Kind = zLNSFDLiner.Enums.Figure2DKind.Arc;
            objFigure.Figure = objArc;
            objFigure.SideKind = zLNSFDLiner.Enums.Figure2DSideKind2.xScallop_RollR;
            rcolFigure.Add(objFigure);
            objFigure = new zLNSFDLiner.Types.Figure2D(ref vobjFigure2);
            objFigure.Figure = objLine2;
            rcolFigure.Add(objFigure);

            return true;
        }

        /// <summary>
        /// ２直線のコーナーＲを入れる
        /// </summary>
        /// <param name="vobjFigure1"></param>
        /// <param name="vobjFigure2"></param>
        /// <param name="venmDirection"></param>
        /// <param name="vdblSize"></param>
        /// <param name="vdblR"></param>
        /// <param name="rcolFigure"></param>
        public static bool MakeScallop_AngScp(zLNSFDLiner.Types.Figure2D vobjFigure1, zLNSFDLiner.Types.Figure2D vobjFigure2,
                                              Arc2D.ArcEnums.ArcDirection venmDirection,
                                              double vdblSize, double vdblR,
                                              out List<zLNSFDLiner.Types.Figure2D> rcolFigure)
        {
            // Cuts an angular notch with a rounded inner corner into the joint of two lines. Each
            // line is cut back vdblSize from the joint, a side line rises perpendicular from each
            // cut point, and an arc of radius vdblR joins the two sides. Success returns the cut
            // first line, the first side, the arc if its radius is not zero, the second side and
            // the cut second line, with the inserted pieces tagged xScallop_AngScp. Joints that
            // cannot be matched, or offsets that do not cross, go to MakeScallop_AngScpRetry.
            rcolFigure = new List<zLNSFDLiner.Types.Figure2D>();

            //線分以外の時は処理対象外
            if (vobjFigure1.Kind != zLNSFDLiner.Enums.Figure2DKind.Line ||
                vobjFigure2.Kind != zLNSFDLiner.Enums.Figure2DKind.Line ||
                vdblSize < vdblR)
            {
                rcolFigure.Add(new zLNSFDLiner.Types.Figure2D(ref vobjFigure1));
                rcolFigure.Add(new zLNSFDLiner.Types.Figure2D(ref vobjFigure2));
                return false;
            }

            zDL_Line objLine1;
            zDL_Line objLine2;
            objLine1 = new zDL_Line((zDL_Line)vobjFigure1.Figure);
            zDL_Point.Swap(ref objLine1.Ps, ref objLine1.Pe);
            objLine2 = new zDL_Line((zDL_Line)vobjFigure2.Figure);

            //長さ０の線分がある時は処理対象外
            if (zDL_Point.Comp(ref objLine1.Ps, ref objLine1.Pe) ||
                zDL_Point.Comp(ref objLine2.Ps, ref objLine2.Pe))
            {
                rcolFigure.Add(new zLNSFDLiner.Types.Figure2D(ref vobjFigure1));
                rcolFigure.Add(new zLNSFDLiner.Types.Figure2D(ref vobjFigure2));
                return false;
            }

            //交点を求める
            zDL_Point objCross;
            objCross = new zDL_Point();
            // Joints that differ are merged only when the lines meet at a point where
            // Distance.LineEx to both is not positive.
            if (!zDL_Point.Comp(ref objLine1.Ps, ref objLine2.Ps))
            {
                if (zDLCAD.Cross.LineToLine(ref objLine1, ref objLine2, ref objCross) &&
                    zDLCAD.Distance.LineEx(ref objCross, ref objLine1.Ps, ref objLine1.Pe) <= 0.0 &&
                    zDLCAD.Distance.LineEx(ref objCross, ref objLine2.Ps, ref objLine2.Pe) <= 0.0)
                {
                    objLine1.Ps = objCross;
                    objLine2.Ps = objCross;
                }
                else
                {
                    return MakeScallop_AngScpRetry(vobjFigure1, vobjFigure2, venmDirection, vdblSize, vdblR,
                                                   out rcolFigure);
                }
            }

            //長さがオーバーしたら処理対象外
            double dblLength1, dblLength2;
            dblLength1 = zDLCAD.Distance.Line(ref objLine1.Ps, ref objLine1.Pe);
            dblLength2 = zDLCAD.Distance.Line(ref objLine2.Ps, ref objLine2.Pe);
            // Each line must be at least vdblSize long within tolerance.
            if ((!zDLCAD.Comp.Dbl(vdblSize, dblLength1)) && (!(vdblSize < dblLength1)) ||
                (!zDLCAD.Comp.Dbl(vdblSize, dblLength2)) && (!(vdblSize < dblLength2)))
            {
                rcolFigure.Add(new zLNSFDLiner.Types.Figure2D(ref vobjFigure1));
                rcolFigure.Add(new zLNSFDLiner.Types.Figure2D(ref vobjFigure2));
                return false;
            }

            zDL_Point objPos;
            // The joint is kept in objPos as the side reference for the offsets below.
            objPos = objLine1.Ps;

            //長さだけ交点を動かす
            zDLCAD.Move.PointOnLineH(vdblSize, ref objLine1.Ps, ref objLine1.Pe, ref objLine1.Ps);
            zDLCAD.Move.PointOnLineH(vdblSize, ref objLine2.Ps, ref objLine2.Pe, ref objLine2.Ps);

            //２直線からオフセットライン的な直線を求め円弧を描く
            double dblPn;
            // dblPn is the side line length, 100, with its sign set by direction. The first and
            // second lines use opposite signs because both working lines point away from the
            // joint.
            dblPn = 100.0;
            if (venmDirection == Arc2D.ArcEnums.ArcDirection.CCW)
            {
                dblPn = -dblPn;
            }

            zDL_Line objLine1Ofs, objLine2Ofs;
            objLine1Ofs = new zDL_Line();
            objLine1Ofs.Ps = objLine1.Ps;
            zDLCAD.Move.PointOnLineV(
                dblPn, ref objLine1.Ps, ref objLine1.Pe, ref objLine1Ofs.Ps, ref objLine1Ofs.Pe);
            zDL_Line objLine1Ofs2 = new zDL_Line();
            // The first side is offset by vdblR with the joint as reference, and the same is done
            // for the second side; where the two offsets cross is the arc center.
            zDLCAD.Offset.Line(vdblR, ref objLine1Ofs.Ps, ref objLine1Ofs.Pe, ref objPos, ref objLine1Ofs2);
            objLine2Ofs = new zDL_Line();
            objLine2Ofs.Ps = objLine2.Ps;
            zDLCAD.Move.PointOnLineV(
                -dblPn, ref objLine2.Ps, ref objLine2.Pe, ref objLine2Ofs.Ps, ref objLine2Ofs.Pe);
            zDL_Line objLine2Ofs2 = new zDL_Line();
            zDLCAD.Offset.Line(vdblR, ref objLine2Ofs.Ps, ref objLine2Ofs.Pe, ref objPos, ref objLine2Ofs2);
            Arc2D objArc;
            objArc = new Arc2D();
            objArc.R = vdblR;
            if (!zDLCAD.Cross.LineToLine(ref objLine1Ofs2, ref objLine2Ofs2, ref objArc.Pc))
            {
                //交わらなかったら別の方法をためす
                return MakeScallop_AngScpRetry(vobjFigure1, vobjFigure2, venmDirection, vdblSize, vdblR,
                                               out rcolFigure);
            }
            // The arc ends are the feet of perpendiculars from the center on each side line, and
            // both sides are cut to end there.
            zDLCAD.Cross.PointToLine(ref objArc.Pc, ref objLine1Ofs.Ps, ref objLine1Ofs.Pe, ref objArc.Ps);
            objLine1Ofs.Pe = objArc.Ps;
            zDLCAD.Cross.PointToLine(ref objArc.Pc, ref objLine2Ofs.Ps, ref objLine2Ofs.Pe, ref objArc.Pe);
            objLine2Ofs.Pe = objArc.Pe;
            // The arc is drawn opposite to venmDirection.
            if (venmDirection == Arc2D.ArcEnums.ArcDirection.CW)
            {
                objArc.Direction = Arc2D.ArcEnums.ArcDirection.CCW;
            }
            else
            {
                objArc.Direction = Arc2D.ArcEnums.ArcDirection.CW;
            }

            //図形に登録する
            zLNSFDLiner.Types.Figure2D objFigure;
            objFigure = new zLNSFDLiner.Types.Figure2D(ref vobjFigure1);
            zDL_Point.Swap(ref objLine1.Ps, ref objLine1.Pe);
            objFigure.Figure = objLine1;
            rcolFigure.Add(objFigure);
            objFigure = new zLNSFDLiner.Types.Figure2D(objLine1Ofs);
            objFigure.SideKind = zLNSFDLiner.Enums.Figure2DSideKind2.xScallop_AngScp;
            rcolFigure.Add(objFigure);
            // A radius of 0 adds no arc, leaving the two sides to meet directly.
            if (!zDLCAD.Comp.Dbl(objArc.R, 0.0))
            {
                objFigure = new zLNSFDLiner.Types.Figure2D();
                objFigure.Kind = zLNSFDLiner.Enums.Figure2DKind.Arc;
                objFigure.Figure = objArc;
                objFigure.SideKind = zLNSFDLiner.Enums.Figure2DSideKind2.xScallop_AngScp;
                rcolFigure.Add(objFigure);
            }
            // The second side is reversed, so it runs from the arc back down to the second line's
            // cut point.
            zDL_Point.Swap(ref objLine2Ofs.Ps, ref objLine2Ofs.Pe);
            objFigure = new zLNSFDLiner.Types.Figure2D(objLine2Ofs);
            objFigure.SideKind = zLNSFDLiner.Enums.Figure2DSideKind2.xScallop_AngScp;
            rcolFigure.Add(objFigure);
            objFigure = new zLNSFDLiner.Types.Figure2D(ref vobjFigure2);
            objFigure.Figure = objLine2;
            rcolFigure.Add(objFigure);

            return true;
        }

        /// <summary>
        /// アングルスカラップ失敗した時の予備工程
        /// </summary>
        /// <param name="vobjFigure1"></param>
        /// <param name="vobjFigure2"></param>
        /// <param name="venmDirection"></param>
        /// <param name="vdblSize"></param>
        /// <param name="vdblR"></param>
        /// <param name="rcolFigure"></param>
        private static bool MakeScallop_AngScpRetry(zLNSFDLiner.Types.Figure2D vobjFigure1, zLNSFDLiner.Types.Figure2D vobjFigure2,
                                                    Arc2D.ArcEnums.ArcDirection venmDirection, double vdblSize, double vdblR,
                                                    out List<zLNSFDLiner.Types.Figure2D> rcolFigure)
        {
            // Fallback for MakeScallop_AngScp when the lines do not meet cleanly. It builds a
            // three-sided notch from the lines' own ends and rounds its two inner corners with
            // MakeScallop_CornerR at radius vdblR. The result is the first line, the notch pieces
            // tagged xScallop_AngScp with zero-radius arcs left out, and the second line. Failure
            // returns copies of the inputs and false.
            rcolFigure = new List<zLNSFDLiner.Types.Figure2D>();

            zDL_Line objLine1;
            zDL_Line objLine2;
            objLine1 = new zDL_Line((zDL_Line)vobjFigure1.Figure);
            zDL_Point.Swap(ref objLine1.Ps, ref objLine1.Pe);
            objLine2 = new zDL_Line((zDL_Line)vobjFigure2.Figure);

            //長さがオーバーしたら処理対象外
            double dblLength1, dblLength2;
            dblLength1 = zDLCAD.Distance.Line(ref objLine1.Ps, ref objLine1.Pe);
            dblLength2 = zDLCAD.Distance.Line(ref objLine2.Ps, ref objLine2.Pe);
            if ((!zDLCAD.Comp.Dbl(vdblSize, dblLength1)) && (!(vdblSize < dblLength1)) ||
                (!zDLCAD.Comp.Dbl(vdblSize, dblLength2)) && (!(vdblSize < dblLength2)))
            {
                rcolFigure.Add(new zLNSFDLiner.Types.Figure2D(ref vobjFigure1));
                rcolFigure.Add(new zLNSFDLiner.Types.Figure2D(ref vobjFigure2));
                return false;
            }

            //位置判定
            zDLCAD.CadEnums.Chk_RelationLineToPointResult enmResult;
            zDL_Point objMid;
            // Side of the second line's joint end against the first line, taken from its far end
            // to its joint end.
            enmResult = zDLCAD.Check.RelationLineToPoint(ref objLine2.Ps, ref objLine1.Pe, ref objLine1.Ps);
            objMid = new zDL_Point();
            // An Unknown side, such as collinear ends, is resolved by moving both joint ends to
            // their midpoint and choosing Left for CCW and Right for CW.
            if (enmResult == zDLCAD.CadEnums.Chk_RelationLineToPointResult.Unknown)
            {
                zDLCAD.MidPos.Line(ref objLine1.Ps, ref objLine2.Ps, ref objMid);
                objLine1.Ps = objMid;
                objLine2.Ps = objMid;
                if (venmDirection == Arc2D.ArcEnums.ArcDirection.CCW)
                {
                    enmResult = zDLCAD.CadEnums.Chk_RelationLineToPointResult.Left;
                }
                else
                {
                    enmResult = zDLCAD.CadEnums.Chk_RelationLineToPointResult.Right;
                }
            }

            bool blnSwap = false;
            // For these pairs the two lines swap roles; blnSwap records this so the lines are
            // swapped back before output.
            if ((enmResult == zDLCAD.CadEnums.Chk_RelationLineToPointResult.Left && venmDirection == Arc2D.ArcEnums.ArcDirection.CCW) ||
                (enmResult == zDLCAD.CadEnums.Chk_RelationLineToPointResult.Right && venmDirection == Arc2D.ArcEnums.ArcDirection.CW))
            {
                zDL_Point.Swap(ref objLine1.Ps, ref objLine2.Ps);
                zDL_Point.Swap(ref objLine1.Pe, ref objLine2.Pe);
                blnSwap = true;
            }

            //サイズ分の三角形を作る
            zDL_Point objBack;
            zDL_Line objLineOfs;
            objBack = new zDL_Point();
            // objBack is vdblSize behind the first line's joint end and serves as the offset
            // reference.
            zDLCAD.Move.PointOnLineH(-vdblSize, ref objLine1.Ps, ref objLine1.Pe, ref objBack);
            objLineOfs = null;
            // Separate joint ends give an offset vdblSize from the segment between them. Equal
            // ends instead give a line of length 100 perpendicular to the first line from its
            // joint end.
            if (!objLine1.Ps.Comp(ref objLine2.Ps))
            {
                zDLCAD.Offset.Line(vdblSize, ref objLine1.Ps, ref objLine2.Ps, ref objBack, ref objLineOfs);
            }
            else
            {
                objLineOfs = new zDL_Line();
                objLineOfs.Ps = objLine1.Ps;
                zDLCAD.Move.PointOnLineV(100.0, ref objLine1.Ps, ref objLine1.Pe, ref objLine1.Ps, ref objLineOfs.Pe);
            }
            // The first line's start moves vdblSize away from the joint, forming the base of the
            // notch.
            zDLCAD.Move.PointOnLineH(vdblSize, ref objLine1.Ps, ref objLine1.Pe, ref objLine1.Ps);

            zDL_Line objLineSide;
            double dblPn;
            objLineSide = new zDL_Line();
            objLineSide.Ps = objLine1.Ps;
            dblPn = vdblSize;
            // The side's perpendicular direction follows the side found: Right negates it.
            if (enmResult == zDLCAD.CadEnums.Chk_RelationLineToPointResult.Right)
            {
                dblPn = -dblPn;
            }
            zDLCAD.Move.PointOnLineV(dblPn, ref objLine1.Ps, ref objLine1.Pe, ref objLine1.Ps, ref objLineSide.Pe);

            zDL_Line objLineEdge1;
            objLineEdge1 = new zDL_Line();
            // The second line now starts where it meets the offset line, which is also the start
            // of the first edge; the LineToLine result is not checked.
            zDLCAD.Cross.LineToLine(ref objLine2, ref objLineOfs, ref objLineEdge1.Ps);
            objLine2.Ps = objLineEdge1.Ps;

            zDL_Line objLineEdge2;
            zDL_Point objCross;
            objLineEdge2 = new zDL_Line();
            objLineEdge2.Ps = objLineSide.Pe;
            // The second edge starts at the side's top and runs parallel to the first line. It and
            // the first edge both end where the second edge meets the offset line.
            zDLCAD.Move.PointOnLineHEx(100.0, ref objLine1.Ps, ref objLine1.Pe, ref objLineEdge2.Ps, ref objLineEdge2.Pe);
            objCross = new zDL_Point();
            zDLCAD.Cross.LineToLine(ref objLineOfs, ref objLineEdge2, ref objCross);
            objLineEdge2.Pe = objCross;
            objLineEdge1.Pe = objCross;

            //各コーナーにＲを入れる
            bool blnResult = false;
            bool blnReverse = false;
            List<zLNSFDLiner.Types.Figure2D> colWork = new List<zLNSFDLiner.Types.Figure2D>();
            // Both branches round two corners in turn, always with CCW. The first corner's cut
            // first piece and arc are kept, and its cut second piece becomes the first figure of
            // the second corner. All three figures of the second corner are then appended, five in
            // total.
            if (enmResult == zDLCAD.CadEnums.Chk_RelationLineToPointResult.Right)
            {
                // Ends are swapped so each pair meets end to start, the joint MakeScallop_CornerR
                // requires.
                zDL_Point.Swap(ref objLineEdge2.Ps, ref objLineEdge2.Pe);
                zDL_Point.Swap(ref objLineSide.Ps, ref objLineSide.Pe);
                zLNSFDLiner.Types.Figure2D objFig1 = new zLNSFDLiner.Types.Figure2D(objLineEdge1);
                zLNSFDLiner.Types.Figure2D objFig2 = new zLNSFDLiner.Types.Figure2D(objLineEdge2);
                List<zLNSFDLiner.Types.Figure2D> colCorner;
                if (MakeScallop_CornerR(objFig1, objFig2, Arc2D.ArcEnums.ArcDirection.CCW, vdblR, out colCorner))
                {
                    colWork.Add(colCorner[0]);
                    colWork.Add(colCorner[1]);
                    objFig1 = new zLNSFDLiner.Types.Figure2D(colCorner[colCorner.Count - 1]);
                    objFig2 = new zLNSFDLiner.Types.Figure2D(objLineSide);
                    // The second rounding starts from the first rounding's trimmed last piece, so
                    // the two arcs share that piece.
                    if (MakeScallop_CornerR(objFig1, objFig2, Arc2D.ArcEnums.ArcDirection.CCW, vdblR, out colCorner))
                    {
                        colWork.AddRange(colCorner);
                        if (!blnSwap)
                        {
                            blnReverse = true;
                        }
                        blnResult = true;
                    }
                }
            }
            else
            {
                zLNSFDLiner.Types.Figure2D objFig1 = new zLNSFDLiner.Types.Figure2D(objLineSide);
                zLNSFDLiner.Types.Figure2D objFig2 = new zLNSFDLiner.Types.Figure2D(objLineEdge2);
                List<zLNSFDLiner.Types.Figure2D> colCorner;
                if (MakeScallop_CornerR(objFig1, objFig2, Arc2D.ArcEnums.ArcDirection.CCW, vdblR, out colCorner))
                {
                    colWork.Add(colCorner[0]);
                    colWork.Add(colCorner[1]);
                    objFig1 = new zLNSFDLiner.Types.Figure2D(colCorner[colCorner.Count - 1]);
                    objFig2 = new zLNSFDLiner.Types.Figure2D(objLineEdge1);
                    // objLineEdge1 is swapped after objFig2 was built from it.
                    zDL_Point.Swap(ref objLineEdge1.Ps, ref objLineEdge1.Pe);
                    if (MakeScallop_CornerR(objFig1, objFig2, Arc2D.ArcEnums.ArcDirection.CCW, vdblR, out colCorner))
                    {
                        colWork.AddRange(colCorner);
                        if (blnSwap)
                        {
                            blnReverse = true;
                        }
                        blnResult = true;
                    }
                }
            }
            // If either corner fails, the inputs come back unchanged.
            if (!blnResult)
            {
                rcolFigure.Add(new zLNSFDLiner.Types.Figure2D(ref vobjFigure1));
                rcolFigure.Add(new zLNSFDLiner.Types.Figure2D(ref vobjFigure2));
                return false;
            }

            //向きを揃える
            if (blnReverse)
            {
                // When blnReverse is set, the list order is reversed and each piece's ends are
                // exchanged with ReverseSE, so the notch runs from the first line toward the
                // second.
                colWork.Reverse();
                for (int inII = 0; inII < colWork.Count; inII++)
                {
                    colWork[inII].ReverseSE();
                }
            }
            if (blnSwap)
            {
                // Undoes the role swap, so objLine1 is again the first line and objLine2 the
                // second.
                zDL_Point.Swap(ref objLine1.Ps, ref objLine2.Ps);
                zDL_Point.Swap(ref objLine1.Pe, ref objLine2.Pe);
            }

            //図形に登録する
            for (int inII = 0; inII < colWork.Count; inII++)
            {
                zLNSFDLiner.Types.Figure2D objFigure;
                objFigure = colWork[inII];
                // Zero-radius arcs are dropped, and every other piece is tagged xScallop_AngScp.
                if (objFigure.Kind != zLNSFDLiner.Enums.Figure2DKind.Arc ||
                    !zDLCAD.Comp.Dbl(0.0, ((Arc2D)objFigure.Figure).R))
                {
                    objFigure.SideKind = zLNSFDLiner.Enums.Figure2DSideKind2.xScallop_AngScp;
                    rcolFigure.Add(objFigure);
                }
            }
            // The first line is turned back so it ends at the notch. The end lines are made from
            // the bare lines rather than from copies of the input figures.
            zDL_Point.Swap(ref objLine1.Ps, ref objLine1.Pe);
            rcolFigure.Insert(0, new zLNSFDLiner.Types.Figure2D(objLine1));
            rcolFigure.Add(new zLNSFDLiner.Types.Figure2D(objLine2));

            return true;
        }

        /// <summary>
        /// スカラップ種類
        /// </summary>
        public static class ScallopKinds
        {
            /// <summary>
            /// Kinds of corner treatment. Conv_ScallopR limits Scallop, SnipCut and AngScp by line
            /// length, and tests SnipLine, CornerR and OutlineR by construction. Values are
            /// explicit and stored as a byte.
            /// </summary>
            public enum ScallopKind : byte
            {
                Scallop = 0,
                SnipCut = 1,
                SnipLine = 2,
                CornerR = 3,
                AngScp = 4,
                OutlineR = 5,
            }
        }
    }
}
