/*
 * Moves bevel-welded outline edges of a plate part sideways by the horizontal run of their bevel,
 * then re-joins each moved edge to its neighbours so the outline stays connected. The 3D outline
 * items are projected into the part's plane through its affine matrix, handled there as 2D
 * figures, and written back by replacing only X and Y before transforming back. Two independent
 * passes run over the same projected outline: the first handles Right weld tips and writes into
 * posGroup, the second handles Back tips and writes into flangePosGroup. If any neighbour search
 * comes all the way round without a join, both groups are restored from snapshots taken before the
 * first write.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using SteelFrame;
using Geometry;
using Geometry.DLExt;
using LN.LNExt;


namespace LN
{
    public static partial class zLNMatDetail3D
    {
        /// <summary>
        /// Trims the bevelled edges of one part of plate in place. posGroup supplies the outline,
        /// the weld side data and the target of the Right pass. flangePosGroup receives the Back
        /// pass and is read with the same index as posGroup, so it must list its items in the same
        /// order and count. partIndex selects the part whose affine matrix defines the 2D working
        /// plane and must be a valid index into plate.Parts.
        /// </summary>
        private static void TrimBevelledOutlines(zLNSFDLiner.Types.Plate plate, int partIndex, ref zLNMatDetail3D.Definitions.PosGroup3D posGroup, ref zLNMatDetail3D.Definitions.PosGroup3D flangePosGroup)
        {
            // A plate that carries CADInfo is returned without any change to either group.
            if (plate.CADInfo != null)
            {
                return;
            }
            // Both maps are keyed by the index into posGroup.PartData. The same index later
            // addresses the 2D figure list and the write-back, so the three must stay aligned.
            Dictionary<int, SteelFrame.WeldCommon.WeldModel.Item> wWeldItems = new Dictionary<int, SteelFrame.WeldCommon.WeldModel.Item>();
            Dictionary<int, zLNSFDLiner.Types.Figure2D_SideInfo> wPosSideInfo = new Dictionary<int, zLNSFDLiner.Types.Figure2D_SideInfo>();
            for (int i = 0; i < posGroup.PartData.Count; i++)
            {
                zLNMatDetail3D.Definitions.PosInfo3D z = posGroup.PartData[i];
                if (z.SideInfo != null)
                {
                    // Weld data is looked up per edge from its side info together with the plate
                    // thickness and standard.
                    SteelFrame.WeldCommon.WeldModel.Item weldInfo_ = SteelFrame.WeldCommon.Get.WeldInfo(z.SideInfo.WeldBuiIndex, z.SideInfo.WeldMethodID,
                        plate.Thick, z.SideInfo.WeldBui, z.SideInfo.WeldGapHalf, plate.Standard);
                    // An edge takes part when its weld tip code is Center_WeldHoleRev. On the four
                    // flange material kinds, every edge that has side info takes part, whatever
                    // its tip code.
                    if (weldInfo_.TipCode == WeldCommon.WeldEnums.TipKind.Center_WeldHoleRev || 
                        plate.Kind == zLNSFDLiner.Enums.PlateKind.Material_FlgUp || plate.Kind == zLNSFDLiner.Enums.PlateKind.Material_FlgDn ||
                        plate.Kind == zLNSFDLiner.Enums.PlateKind.Material_SpreadDoublePL_FlgUp || plate.Kind == zLNSFDLiner.Enums.PlateKind.Material_SpreadDoublePL_FlgDn)
                    {
                        wWeldItems.Add(i, weldInfo_);
                        wPosSideInfo.Add(i, z.SideInfo);
                    }
                }
            }
            // With no edge to move, nothing is projected, offset or written.
            if (wWeldItems.Count <= 0)
            {
                return;
            }
            zLNSFDLiner.Types.PlateParts wPlatePart = plate.Parts[partIndex];
            // Scratch values shared by every offset, intersection and edge-point call below; each
            // call overwrites what an earlier one left.
            Geometry.zDL_Point wGetEdge;
            Geometry.zDL_Line wOffset = default(Geometry.zDL_Line);
            Geometry.zDL_Point wCross = default(Geometry.zDL_Point);
            List<Geometry.zDL_Point> wCrossList = null;
            Geometry.zDLAffine3D wMat;
            // The part's matrix maps the 3D items into the part's plane, where only X and Y are
            // used as 2D coordinates. CreateInverseMatrix is called once here, before the matrix
            // is used in either direction by the transforms below.
            wPlatePart.Get_Affine3D(out wMat);
            wMat.CreateInverseMatrix();

            // One 2D figure is added per PartData item of kind Line, Arc or Ellipse, in PartData
            // order; items of any other kind add nothing. The list index is later treated as the
            // PartData index.
            List<zLNSFDLiner.Types.Figure2D> wFigures1 = new List<zLNSFDLiner.Types.Figure2D>();
            for (int i = 0; i < posGroup.PartData.Count; i++)
            {
                zLNMatDetail3D.Definitions.PosInfo3D z = posGroup.PartData[i];
                if (z.DataType == DrawingDocument.DocumentEnums.DataType.Line)
                {
                    // The transform runs on a new instance built from the item, so the stored item
                    // is not moved by this projection; Z is then dropped.
                    zDL_3DLine wPoss = new zDL_3DLine((zDL_3DLine)z.Data);
                    wPoss.Transform_Affine3D(ref wMat);
                    zLNSFDLiner.Types.Figure2D wF = new zLNSFDLiner.Types.Figure2D();
                    wF.Kind = zLNSFDLiner.Enums.Figure2DKind.Line;
                    wF.Figure = new Geometry.zDL_Line(new Geometry.zDL_Point(wPoss.Ps.X, wPoss.Ps.Y), new Geometry.zDL_Point(wPoss.Pe.X, wPoss.Pe.Y));
                    wFigures1.Add(wF);
                }
                else if (z.DataType == DrawingDocument.DocumentEnums.DataType.Arc)
                {
                    Arc3D wPoss = new Arc3D((Arc3D)z.Data);
                    wPoss.Transform_Affine3D(ref wMat);
                    zLNSFDLiner.Types.Figure2D wF = new zLNSFDLiner.Types.Figure2D();
                    // A full circle becomes a Circle figure. Circles are only shrunk in radius
                    // below and are never cut against a neighbour or collapsed.
                    if (wPoss.IsCircle() == true)
                    {
                        wF.Kind = zLNSFDLiner.Enums.Figure2DKind.Circle;
                        wF.Figure = new Geometry.zDL_Circ(new Geometry.zDL_Point(wPoss.Pc.X, wPoss.Pc.Y), wPoss.R);
                    }
                    else
                    {
                        wF.Kind = zLNSFDLiner.Enums.Figure2DKind.Arc;
                        // The arc keeps its direction, which later decides whether its offset
                        // grows or shrinks the radius.
                        wF.Figure = new Geometry.Arc2D(new Geometry.zDL_Point(wPoss.Pc.X, wPoss.Pc.Y), wPoss.R, new Geometry.zDL_Point(wPoss.Ps.X, wPoss.Ps.Y), new Geometry.zDL_Point(wPoss.Pe.X, wPoss.Pe.Y), wPoss.Direction);
                    }
                    wFigures1.Add(wF);
                }
                else if (z.DataType == DrawingDocument.DocumentEnums.DataType.Ellipse)
                {
                    SteelFrame.Document3D.typ3D.EllipseArc3D wPoss = new SteelFrame.Document3D.typ3D.EllipseArc3D((SteelFrame.Document3D.typ3D.EllipseArc3D)z.Data);
                    // Zero Ps and Pe mark a whole ellipse. The test runs before the transform,
                    // which could move those points away from zero.
                    bool wIsFull = Geometry.zDL_3DPoint.Zero.Comp(ref wPoss.Ps) == true && Geometry.zDL_3DPoint.Zero.Comp(ref wPoss.Pe) == true;
                    wPoss.Transform_Affine3D(ref wMat);
                    zLNSFDLiner.Types.Figure2D wF = new zLNSFDLiner.Types.Figure2D();
                    if (wIsFull == true)
                    {
                        wF.Kind = zLNSFDLiner.Enums.Figure2DKind.Ellipse;
                        // A whole ellipse is defined by its centre and the ends of its long and
                        // short axes; like a circle, it is never cut against a neighbour.
                        wF.Figure = new Geometry.zDL_Ellipse(new Geometry.zDL_Point(wPoss.Pc.X, wPoss.Pc.Y), new Geometry.zDL_Point(wPoss.LPos.X, wPoss.LPos.Y), new Geometry.zDL_Point(wPoss.SPos.X, wPoss.SPos.Y));
                    }
                    else
                    {
                        wF.Kind = zLNSFDLiner.Enums.Figure2DKind.EllipseArc;
                        // A partial ellipse also keeps its end points and direction, so it can be
                        // cut and joined like an arc.
                        wF.Figure = new Geometry.zDL_EllipseArc(new Geometry.zDL_Point(wPoss.Pc.X, wPoss.Pc.Y), new Geometry.zDL_Point(wPoss.LPos.X, wPoss.LPos.Y), new Geometry.zDL_Point(wPoss.SPos.X, wPoss.SPos.Y), new Geometry.zDL_Point(wPoss.Ps.X, wPoss.Ps.Y), new Geometry.zDL_Point(wPoss.Pe.X, wPoss.Pe.Y), wPoss.Direction);
                    }
                    wFigures1.Add(wF);
                }
            }

            // Snapshots of both groups, taken before any write, so a failed join in either pass
            // can put the input back.
            zLNMatDetail3D.Definitions.PosGroup3D XPosGroup = new zLNMatDetail3D.Definitions.PosGroup3D(posGroup);
            zLNMatDetail3D.Definitions.PosGroup3D XFlgPosGroup = new zLNMatDetail3D.Definitions.PosGroup3D(flangePosGroup);
            // Raised when a neighbour search wraps back to its own figure without a join; it stops
            // both passes and triggers the restore at the end.
            bool wAllExt = false;

            // Pass 0 handles Right weld tips and writes to posGroup; pass 1 handles Back tips and
            // writes to flangePosGroup. Each pass rebuilds its figures from wFigures1, so the
            // second pass does not see the first pass's trims.
            for (int i = 0; i < 2; i++)
            {
                // Offset distance per edge index, filled only for edges whose weld tip matches
                // this pass.
                Dictionary<int, double> wExt = new Dictionary<int, double>();
                foreach (KeyValuePair<int, SteelFrame.WeldCommon.WeldModel.Item> wWeldItemPair in wWeldItems)
                {
                    SteelFrame.WeldCommon.WeldModel.Item z = wWeldItemPair.Value;
                    zLNSFDLiner.Types.Figure2D_SideInfo wSideInfo;
                    if (wPosSideInfo.TryGetValue(wWeldItemPair.Key, out wSideInfo) == false)
                    {
                        continue;
                    }
                    if (i == 0)
                    {
                        if (wSideInfo.WeldTip != zLNSFDLiner.Enums.Figure2DSideWeldTip.Right)
                        {
                            continue;
                        }
                    }
                    else
                    {
                        if (wSideInfo.WeldTip != zLNSFDLiner.Enums.Figure2DSideWeldTip.Back)
                        {
                            continue;
                        }
                    }
                    double wExtVal = 0;
                    // The bevel angle comes from the weld data unless the side info overrides it
                    // through xBevelSta1.
                    double wSta1 = z.Sta1;
                    if (wSideInfo.xBevelSta1 != null)
                    {
                        wSta1 = wSideInfo.xBevelSta1.Value;
                    }
                    // A zero bevel angle leaves the offset at 0, but the edge is still added to
                    // wExt and still takes part in the re-joining below.
                    if (Geometry.zDLCAD.Comp.DEG(wSta1, 0) == false)
                    {
                        // Thick / tan(90° − angle) equals Thick · tan(angle), the horizontal run
                        // of the bevel across the full thickness. For Thick 12 and a 30° bevel: 12
                        // / tan 60° = 12 / 1.732 ≈ 6.93.
                        wExtVal = plate.Thick / Math.Tan(zDLCAD.Conv.ToRAD(90 - wSta1));
                    }
                    wExt.Add(wWeldItemPair.Key, wExtVal);
                }
                if (wExt.Count > 0)
                {
                    // Fresh copies of the 2D figures for this pass; only those with an entry in
                    // wExt are moved, and the rest keep their projected shape.
                    List<zLNSFDLiner.Types.Figure2D> wFigures2 = new List<zLNSFDLiner.Types.Figure2D>();
                    for (int j = 0; j < wFigures1.Count; j++)
                    {
                        zLNSFDLiner.Types.Figure2D wF = new zLNSFDLiner.Types.Figure2D(wFigures1[j]);
                        wFigures2.Add(wF);
                        double wExtVal;
                        if (wExt.TryGetValue(j, out wExtVal) == false)
                        {
                            continue;
                        }
                        // A full circle always shrinks by the offset, whatever the sign convention
                        // used for arcs.
                        if (wF.Kind == zLNSFDLiner.Enums.Figure2DKind.Circle)
                        {
                            Geometry.zDL_Circ wN = (Geometry.zDL_Circ)wF.Figure;
                            wN.R -= wExtVal;
                        }
                        else if (wF.Kind == zLNSFDLiner.Enums.Figure2DKind.Ellipse)
                        {
                            Geometry.zDL_Ellipse wN = (Geometry.zDL_Ellipse)wF.Figure;
                            // wN2 is a copy of the ellipse, so both moves read the unmoved centre
                            // and axis points while the results are written into wN.
                            Geometry.zDL_Ellipse wN2 = new Geometry.zDL_Ellipse(ref wN);
                            Geometry.zDLCAD.Move.PointOnLineH(wExtVal, ref wN2.LPos, ref wN2.Pc, ref wN.LPos);
                            Geometry.zDLCAD.Move.PointOnLineH(wExtVal, ref wN2.SPos, ref wN2.Pc, ref wN.SPos);
                        }
                        else if (wF.Kind == zLNSFDLiner.Enums.Figure2DKind.Line)
                        {
                            Geometry.zDL_Line wL = (Geometry.zDL_Line)wF.Figure;
                            // A zero-length line has no direction to offset along, so it is left
                            // in place.
                            if (zDL_Point.Comp(ref wL.Ps, ref wL.Pe) == false)
                            {
                                // The offset is written into the shared wOffset, whose two ends
                                // then replace the line's ends.
                                Geometry.zDLCAD.Offset.Line(wExtVal, ref wL.Ps, ref wL.Pe, ref wOffset);
                                wL.Ps = wOffset.Ps;
                                wL.Pe = wOffset.Pe;
                            }
                        }
                        else if (wF.Kind == zLNSFDLiner.Enums.Figure2DKind.Arc)
                        {
                            Geometry.Arc2D wA = (Geometry.Arc2D)wF.Figure;
                            // The offset side follows the arc direction: a CCW arc grows by the
                            // offset, and any other direction shrinks. Example with offset 6.93: R
                            // 50 becomes 56.93 for CCW and 43.07 otherwise.
                            if (wA.Direction == Arc2D.ArcEnums.ArcDirection.CCW)
                            {
                                wA.R += wExtVal;
                            }
                            else
                            {
                                wA.R -= wExtVal;
                            }
                        }
                        else if (wF.Kind == zLNSFDLiner.Enums.Figure2DKind.EllipseArc)
                        {
                            Geometry.zDL_EllipseArc wN = (Geometry.zDL_EllipseArc)wF.Figure;
                            // As with the full ellipse, a copy keeps the unmoved points for
                            // reference while wN receives the moved axis ends.
                            Geometry.zDL_EllipseArc wN2 = new Geometry.zDL_EllipseArc(ref wN);
                            // The sign follows the direction here too, with CCW using the negated
                            // offset.
                            if (wN.Direction == Arc2D.ArcEnums.ArcDirection.CCW)
                            {
                                Geometry.zDLCAD.Move.PointOnLineH(-wExtVal, ref wN2.LPos, ref wN2.Pc, ref wN.LPos);
                                Geometry.zDLCAD.Move.PointOnLineH(-wExtVal, ref wN2.SPos, ref wN2.Pc, ref wN.SPos);
                            }
                            else
                            {
                                Geometry.zDLCAD.Move.PointOnLineH(wExtVal, ref wN2.LPos, ref wN2.Pc, ref wN.LPos);
                                Geometry.zDLCAD.Move.PointOnLineH(wExtVal, ref wN2.SPos, ref wN2.Pc, ref wN.SPos);
                            }
                        }
                    }

                    // A single figure has no neighbour to join, so it is written back only offset.
                    if (wFigures2.Count > 1)
                    {
                        // wUsed holds figures already joined as the forward neighbour of an
                        // earlier figure, so their start is not searched again. wUsed2 holds
                        // figures already joined as a backward neighbour, so their end is not
                        // searched again.
                        HashSet<int> wUsed = new HashSet<int>();
                        HashSet<int> wUsed2 = new HashSet<int>();
                        for (int j = 0; j < wFigures2.Count; j++)
                        {
                            // Only moved figures start a search; an unmoved figure changes only
                            // when it is the neighbour found for a moved one, or when it is passed
                            // over and collapsed.
                            if (wExt.ContainsKey(j) == true)
                            {
                                zLNSFDLiner.Types.Figure2D z = wFigures2[j];
                                int j2 = j;
                                // Backward search: steps to earlier indices until a neighbour can
                                // be joined to the start of figure j. Each continue moves one
                                // figure further back, and the figures passed over are collapsed
                                // once a join is found.
                                while (true)
                                {
                                    if (wUsed.Contains(j) == true)
                                    {
                                        break;
                                    }
                                    j2--;
                                    if (j2 < 0)
                                    {
                                        // The index wraps from 0 to the last figure, so the first
                                        // figure can join to the last one.
                                        j2 = wFigures2.Count - 1;
                                    }
                                    // Arriving back at j means every other figure was rejected, so
                                    // wAllExt is raised and the whole operation is undone at the
                                    // end.
                                    if (j2 == j)
                                    {
                                        wAllExt = true;
                                        break;
                                    }
                                    zLNSFDLiner.Types.Figure2D z2 = wFigures2[j2];
                                    // For a Line figure, its start moves to the joint and the
                                    // neighbour's end moves to the same point.
                                    if (z.Kind == zLNSFDLiner.Enums.Figure2DKind.Line)
                                    {
                                        Geometry.zDL_Line wL = (Geometry.zDL_Line)z.Figure;
                                        if (z2.Kind == zLNSFDLiner.Enums.Figure2DKind.Line)
                                        {
                                            Geometry.zDL_Line wL2 = (Geometry.zDL_Line)z2.Figure;
                                            // If the two lines do not intersect, for example when
                                            // they are parallel, the search moves one figure
                                            // further back.
                                            bool wAns = Geometry.zDLCAD.Cross.LineToLine(ref wL, ref wL2, ref wCross);
                                            if (wAns == false)
                                            {
                                                continue;
                                            }
                                            // An unmoved neighbour must hold the intersection on
                                            // its current segment; a moved neighbour is not held
                                            // to its segment.
                                            if (wExt.ContainsKey(j2) == false)
                                            {
                                                wAns = Geometry.zDLCAD.Check.PointOnLine2(ref wCross, ref wL2);
                                                if (wAns == false)
                                                {
                                                    continue;
                                                }
                                            }
                                            // A joint on the neighbour's start would leave it zero
                                            // length, so that neighbour is passed over and later
                                            // collapsed.
                                            if (Geometry.zDL_Point.Comp(ref wL2.Ps, ref wCross) == true)
                                            {
                                                continue;
                                            }
                                            // Both ends take the same point, so the two lines meet
                                            // exactly at the joint.
                                            wL.Ps = wCross;
                                            wL2.Pe = wCross;

                                        }
                                        else if (z2.Kind == zLNSFDLiner.Enums.Figure2DKind.Arc)
                                        {
                                            Geometry.Arc2D wA = (Geometry.Arc2D)z2.Figure;
                                            // An unmoved arc is cut only within its current span;
                                            // a moved arc is cut as its full circle, since its
                                            // span no longer matches.
                                            if (wExt.ContainsKey(j2) == false)
                                            {
                                                Geometry.zDLCAD.Cross.LineToArc(ref wL.Ps, ref wL.Pe, ref wA.Pc, wA.R, ref wA.Ps, ref wA.Pe, wA.Direction, ref wCrossList);
                                            }
                                            else
                                            {
                                                Geometry.zDLCAD.Cross.LineToCirc(ref wL.Ps, ref wL.Pe, ref wA.Pc, wA.R, ref wCrossList);
                                            }
                                            if (wCrossList.Count == 0)
                                            {
                                                continue;
                                            }
                                            // Of two hits, the one nearer the arc's end is kept,
                                            // because that end is the one joined to figure j. With
                                            // distances 9 and 2 the list is reversed, so the point
                                            // 2 away is used.
                                            if (wCrossList.Count == 2)
                                            {
                                                Geometry.zDL_Point[] wPos = new Geometry.zDL_Point[2];
                                                wPos[0] = wCrossList[0];
                                                wPos[1] = wCrossList[1];
                                                double[] wDis = new double[2];
                                                wDis[0] = Geometry.zDLCAD.Distance.Line(ref wA.Pe, ref wPos[0]);
                                                wDis[1] = Geometry.zDLCAD.Distance.Line(ref wA.Pe, ref wPos[1]);
                                                if (wDis[0] > wDis[1])
                                                {
                                                    wCrossList.Reverse();
                                                }
                                            }
                                            // A joint on the arc's start would shrink the arc to
                                            // nothing, so it is passed over.
                                            if (Geometry.zDL_Point.Comp(wA.Ps, wCrossList[0]) == true)
                                            {
                                                continue;
                                            }
                                            wL.Ps = wCrossList[0];
                                            wA.Pe = wCrossList[0];

                                        }
                                        else if (z2.Kind == zLNSFDLiner.Enums.Figure2DKind.EllipseArc)
                                        {
                                            Geometry.zDL_EllipseArc wN = (Geometry.zDL_EllipseArc)z2.Figure;
                                            // Same rule as for arcs: an unmoved ellipse arc is cut
                                            // within its span, and a moved one as its full
                                            // ellipse.
                                            if (wExt.ContainsKey(j2) == false)
                                            {
                                                Geometry.zDLCAD.Cross.LineToEllipseArc(ref wL.Ps, ref wL.Pe, ref wN.Pc, ref wN.LPos, ref wN.SPos, ref wN.Ps, ref wN.Pe, wN.Direction, ref wCrossList);

                                            }
                                            else
                                            {
                                                Geometry.zDLCAD.Cross.LineToEllipse(ref wL.Ps, ref wL.Pe, ref wN.Pc, ref wN.LPos, ref wN.SPos, ref wCrossList);
                                            }
                                            if (wCrossList.Count == 0)
                                            {
                                                continue;
                                            }
                                            // Of two hits, the one nearer the ellipse arc's end is
                                            // kept, for the same reason as with arcs.
                                            if (wCrossList.Count == 2)
                                            {
                                                Geometry.zDL_Point[] wPos = new Geometry.zDL_Point[2];
                                                wPos[0] = wCrossList[0];
                                                wPos[1] = wCrossList[1];
                                                double[] wDis = new double[2];
                                                wDis[0] = Geometry.zDLCAD.Distance.Line(ref wN.Pe, ref wPos[0]);
                                                wDis[1] = Geometry.zDLCAD.Distance.Line(ref wN.Pe, ref wPos[1]);
                                                if (wDis[0] > wDis[1])
                                                {
                                                    wCrossList.Reverse();
                                                }
                                            }
                                            // A joint on the ellipse arc's start would shrink it
                                            // to nothing, so it is passed over.
                                            if (Geometry.zDL_Point.Comp(wN.Ps, wCrossList[0]) == true)
                                            {
                                                continue;
                                            }
                                            wL.Ps = wCrossList[0];
                                            wN.Pe = wCrossList[0];
                                        }
                                    }
                                    else if (z.Kind == zLNSFDLiner.Enums.Figure2DKind.Arc || z.Kind == zLNSFDLiner.Enums.Figure2DKind.EllipseArc)
                                    {
                                        // For an arc or ellipse arc figure j, only a Line
                                        // neighbour is handled. The curve is cut as its full
                                        // circle or ellipse whether or not the line is moved, and
                                        // no on-segment check is made.
                                        if (z2.Kind == zLNSFDLiner.Enums.Figure2DKind.Line)
                                        {
                                            Geometry.zDL_Line wL = (Geometry.zDL_Line)z2.Figure;
                                            if (z.Kind == zLNSFDLiner.Enums.Figure2DKind.Arc)
                                            {
                                                Geometry.Arc2D wA = (Geometry.Arc2D)z.Figure;
                                                Geometry.zDLCAD.Cross.LineToCirc(ref wL.Ps, ref wL.Pe, ref wA.Pc, wA.R, ref wCrossList);
                                                if (wCrossList.Count == 0)
                                                {
                                                    continue;
                                                }
                                                if (wCrossList.Count == 2)
                                                {
                                                    Geometry.zDL_Point[] wPos = new Geometry.zDL_Point[2];
                                                    wPos[0] = wCrossList[0];
                                                    wPos[1] = wCrossList[1];
                                                    double[] wDis = new double[2];
                                                    // Of two hits, the one nearer the line's start is
                                                    // kept.
                                                    wDis[0] = Geometry.zDLCAD.Distance.Line(ref wL.Ps, ref wPos[0]);
                                                    wDis[1] = Geometry.zDLCAD.Distance.Line(ref wL.Ps, ref wPos[1]);
                                                    if (wDis[0] > wDis[1])
                                                    {
                                                        wCrossList.Reverse();
                                                    }
                                                }
                                                // A joint on the line's start would leave it zero
                                                // length, so the search moves further back.
                                                if (Geometry.zDL_Point.Comp(wL.Ps, wCrossList[0]) == true)
                                                {
                                                    continue;
                                                }
                                                wL.Pe = wCrossList[0];
                                                // The line's end and the arc's start meet at the
                                                // joint.
                                                wA.Ps = wCrossList[0];
                                            }
                                            else if (z.Kind == zLNSFDLiner.Enums.Figure2DKind.EllipseArc)
                                            {
                                                Geometry.zDL_EllipseArc wN = (Geometry.zDL_EllipseArc)z.Figure;
                                                Geometry.zDLCAD.Cross.LineToEllipse(ref wL.Ps, ref wL.Pe, ref wN.Pc, ref wN.LPos, ref wN.SPos, ref wCrossList);
                                                if (wCrossList.Count == 0)
                                                {
                                                    continue;
                                                }
                                                if (wCrossList.Count == 2)
                                                {
                                                    Geometry.zDL_Point[] wPos = new Geometry.zDL_Point[2];
                                                    wPos[0] = wCrossList[0];
                                                    wPos[1] = wCrossList[1];
                                                    double[] wDis = new double[2];
                                                    wDis[0] = Geometry.zDLCAD.Distance.Line(ref wL.Ps, ref wPos[0]);
                                                    wDis[1] = Geometry.zDLCAD.Distance.Line(ref wL.Ps, ref wPos[1]);
                                                    if (wDis[0] > wDis[1])
                                                    {
                                                        wCrossList.Reverse();
                                                    }
                                                }
                                                if (Geometry.zDL_Point.Comp(wL.Ps, wCrossList[0]) == true)
                                                {
                                                    continue;
                                                }
                                                wL.Pe = wCrossList[0];
                                                // The line's end and the ellipse arc's start meet at
                                                // the joint.
                                                wN.Ps = wCrossList[0];

                                            }
                                        }
                                        else
                                        {
                                            // Two neighbouring curves are not joined. The search
                                            // stops with no trim, no collapse and no mark on the
                                            // neighbour.
                                            break;
                                        }

                                    }
                                    // Reached after a join, or directly on the first neighbour
                                    // when figure j is a full circle or ellipse, or when the
                                    // neighbour's kind is not handled above. wD1 gathers the
                                    // indices strictly between the neighbour and j. Examples: j 3
                                    // with j2 0 gives 1 and 2; in five figures, j 1 with j2 3
                                    // wraps and gives 0 and 4.
                                    List<int> wD1 = new List<int>();
                                    if (j2 < j - 1)
                                    {
                                        for (int k = j2 + 1; k < j; k++)
                                        {
                                            wD1.Add(k);
                                        }
                                    }
                                    else if (j2 > j)
                                    {
                                        for (int k = 0; k < j; k++)
                                        {
                                            wD1.Add(k);
                                        }
                                        for (int k = j2 + 1; k < wFigures2.Count; k++)
                                        {
                                            wD1.Add(k);
                                        }
                                    }
                                    if (wD1.Count > 0)
                                    {
                                        // Each passed-over figure collapses to one point, taken
                                        // from figure j by Get_EdgePoint(true), so it keeps its
                                        // slot in the list but has no length. Circles and ellipses
                                        // in the list are left as they are.
                                        z.Get_EdgePoint(true, out wGetEdge);
                                        for (int k = 0; k < wD1.Count; k++)
                                        {
                                            zLNSFDLiner.Types.Figure2D z3 = wFigures2[wD1[k]];
                                            if (z3.Kind == zLNSFDLiner.Enums.Figure2DKind.Line)
                                            {
                                                Geometry.zDL_Line wL = (Geometry.zDL_Line)z3.Figure;
                                                wL.Ps = wGetEdge;
                                                wL.Pe = wGetEdge;
                                            }
                                            else if (z3.Kind == zLNSFDLiner.Enums.Figure2DKind.Arc)
                                            {
                                                Geometry.Arc2D wA = (Geometry.Arc2D)z3.Figure;
                                                wA.Pc = wGetEdge;
                                                // A collapsed arc gets radius 0 with its centre and
                                                // both ends on the same point.
                                                wA.R = 0;
                                                wA.Ps = wGetEdge;
                                                wA.Pe = wGetEdge;
                                            }
                                            else if (z3.Kind == zLNSFDLiner.Enums.Figure2DKind.EllipseArc)
                                            {
                                                Geometry.zDL_EllipseArc wN = (Geometry.zDL_EllipseArc)z3.Figure;
                                                wN.Pc = wGetEdge;
                                                wN.LPos = wGetEdge;
                                                wN.SPos = wGetEdge;
                                                wN.Ps = wGetEdge;
                                                wN.Pe = wGetEdge;
                                            }
                                        }
                                    }
                                    // Marking the neighbour skips its own forward search if it
                                    // comes up later as a moved figure, since its end is already
                                    // joined.
                                    wUsed2.Add(j2);
                                    break;
                                }
                                // A failed backward search ends the figure loop at once.
                                if (wAllExt == true)
                                {
                                    break;
                                }
                                int wIndex2 = j;
                                // Forward search mirrors the backward one: it steps to later
                                // indices and joins the end of figure j to the start of the
                                // neighbour.
                                while (true)
                                {
                                    // Skipped when the end of figure j was already joined as the
                                    // backward neighbour of another figure.
                                    if (wUsed2.Contains(j) == true)
                                    {
                                        break;
                                    }
                                    wIndex2++;
                                    // The index wraps past the last figure to 0, so the last
                                    // figure can join to the first.
                                    if (wIndex2 > wFigures2.Count - 1)
                                    {
                                        wIndex2 = 0;
                                    }
                                    // Coming back to j without a join raises wAllExt, exactly as
                                    // in the backward search.
                                    if (wIndex2 == j)
                                    {
                                        wAllExt = true;
                                        break;
                                    }

                                    zLNSFDLiner.Types.Figure2D z2 = wFigures2[wIndex2];
                                    if (z.Kind == zLNSFDLiner.Enums.Figure2DKind.Line)
                                    {
                                        Geometry.zDL_Line wL = (Geometry.zDL_Line)z.Figure;
                                        if (z2.Kind == zLNSFDLiner.Enums.Figure2DKind.Line)
                                        {
                                            Geometry.zDL_Line wL2 = (Geometry.zDL_Line)z2.Figure;
                                            bool wAns = Geometry.zDLCAD.Cross.LineToLine(ref wL, ref wL2, ref wCross);
                                            if (wAns == false)
                                            {
                                                continue;
                                            }
                                            // As before, an unmoved neighbour must hold the
                                            // intersection on its current segment.
                                            if (wExt.ContainsKey(wIndex2) == false)
                                            {
                                                wAns = Geometry.zDLCAD.Check.PointOnLine2(ref wCross, ref wL2);
                                                if (wAns == false)
                                                {
                                                    continue;
                                                }
                                            }
                                            // A joint on the neighbour's end would leave it zero
                                            // length, so it is passed over.
                                            if (Geometry.zDL_Point.Comp(ref wL2.Pe, ref wCross) == true)
                                            {
                                                continue;
                                            }
                                            // The end of figure j and the neighbour's start take
                                            // the same point.
                                            wL.Pe = wCross;
                                            wL2.Ps = wCross;

                                        }
                                        else if (z2.Kind == zLNSFDLiner.Enums.Figure2DKind.Arc)
                                        {
                                            Geometry.Arc2D wA = (Geometry.Arc2D)z2.Figure;
                                            if (wExt.ContainsKey(wIndex2) == false)
                                            {
                                                Geometry.zDLCAD.Cross.LineToArc(ref wL.Ps, ref wL.Pe, ref wA.Pc, wA.R, ref wA.Ps, ref wA.Pe, wA.Direction, ref wCrossList);
                                            }
                                            else
                                            {
                                                Geometry.zDLCAD.Cross.LineToCirc(ref wL.Ps, ref wL.Pe, ref wA.Pc, wA.R, ref wCrossList);
                                            }
                                            if (wCrossList.Count == 0)
                                            {
                                                continue;
                                            }
                                            if (wCrossList.Count == 2)
                                            {
                                                Geometry.zDL_Point[] wPos = new Geometry.zDL_Point[2];
                                                wPos[0] = wCrossList[0];
                                                wPos[1] = wCrossList[1];
                                                double[] wDis = new double[2];
                                                // Of two hits, the one nearer the arc's start is
                                                // kept, since that end is joined here.
                                                wDis[0] = Geometry.zDLCAD.Distance.Line(ref wA.Ps, ref wPos[0]);
                                                wDis[1] = Geometry.zDLCAD.Distance.Line(ref wA.Ps, ref wPos[1]);
                                                if (wDis[0] > wDis[1])
                                                {
                                                    wCrossList.Reverse();
                                                }
                                            }
                                            // A joint on the arc's end would shrink the arc to
                                            // nothing, so it is passed over.
                                            if (Geometry.zDL_Point.Comp(wA.Pe, wCrossList[0]) == true)
                                            {
                                                continue;
                                            }
                                            wL.Pe = wCrossList[0];
                                            wA.Ps = wCrossList[0];

                                        }
                                        else if (z2.Kind == zLNSFDLiner.Enums.Figure2DKind.EllipseArc)
                                        {
                                            Geometry.zDL_EllipseArc wN = (Geometry.zDL_EllipseArc)z2.Figure;
                                            if (wExt.ContainsKey(wIndex2) == false)
                                            {
                                                Geometry.zDLCAD.Cross.LineToEllipseArc(ref wL.Ps, ref wL.Pe, ref wN.Pc, ref wN.LPos, ref wN.SPos, ref wN.Ps, ref wN.Pe, wN.Direction, ref wCrossList);

                                            }
                                            else
                                            {
                                                Geometry.zDLCAD.Cross.LineToEllipse(ref wL.Ps, ref wL.Pe, ref wN.Pc, ref wN.LPos, ref wN.SPos, ref wCrossList);
                                            }
                                            if (wCrossList.Count == 0)
                                            {
                                                continue;
                                            }
                                            if (wCrossList.Count == 2)
                                            {
                                                Geometry.zDL_Point[] wPos = new Geometry.zDL_Point[2];
                                                wPos[0] = wCrossList[0];
                                                wPos[1] = wCrossList[1];
                                                double[] wDis = new double[2];
                                                // Of two hits, the one nearer the ellipse arc's
                                                // start is kept.
                                                wDis[0] = Geometry.zDLCAD.Distance.Line(ref wN.Ps, ref wPos[0]);
                                                wDis[1] = Geometry.zDLCAD.Distance.Line(ref wN.Ps, ref wPos[1]);
                                                if (wDis[0] > wDis[1])
                                                {
                                                    wCrossList.Reverse();
                                                }
                                            }
                                            // A joint on the ellipse arc's end would shrink it to
                                            // nothing, so it is passed over.
                                            if (Geometry.zDL_Point.Comp(wN.Pe, wCrossList[0]) == true)
                                            {
                                                continue;
                                            }
                                            wL.Pe = wCrossList[0];
                                            wN.Ps = wCrossList[0];
                                        }
                                    }
                                    else if (z.Kind == zLNSFDLiner.Enums.Figure2DKind.Arc || z.Kind == zLNSFDLiner.Enums.Figure2DKind.EllipseArc)
                                    {
                                        if (z2.Kind == zLNSFDLiner.Enums.Figure2DKind.Line)
                                        {
                                            Geometry.zDL_Line wL = (Geometry.zDL_Line)z2.Figure;
                                            if (z.Kind == zLNSFDLiner.Enums.Figure2DKind.Arc)
                                            {
                                                Geometry.Arc2D wA = (Geometry.Arc2D)z.Figure;
                                                // The curve is cut as its full circle. Hits are
                                                // ranked by distance to the line's end, and a joint
                                                // on that end would leave the line zero length.
                                                Geometry.zDLCAD.Cross.LineToCirc(ref wL.Ps, ref wL.Pe, ref wA.Pc, wA.R, ref wCrossList);
                                                if (wCrossList.Count == 0)
                                                {
                                                    continue;
                                                }
                                                if (wCrossList.Count == 2)
                                                {
                                                    Geometry.zDL_Point[] wPos = new Geometry.zDL_Point[2];
                                                    wPos[0] = wCrossList[0];
                                                    wPos[1] = wCrossList[1];
                                                    double[] wDis = new double[2];
                                                    wDis[0] = Geometry.zDLCAD.Distance.Line(ref wL.Pe, ref wPos[0]);
                                                    wDis[1] = Geometry.zDLCAD.Distance.Line(ref wL.Pe, ref wPos[1]);
                                                    if (wDis[0] > wDis[1])
                                                    {
                                                        wCrossList.Reverse();
                                                    }
                                                }
                                                if (Geometry.zDL_Point.Comp(wL.Pe, wCrossList[0]) == true)
                                                {
                                                    continue;
                                                }
                                                // The line's start and the arc's end meet at the
                                                // joint.
                                                wL.Ps = wCrossList[0];
                                                wA.Pe = wCrossList[0];
                                            }
                                            else if (z.Kind == zLNSFDLiner.Enums.Figure2DKind.EllipseArc)
                                            {
                                                Geometry.zDL_EllipseArc wN = (Geometry.zDL_EllipseArc)z.Figure;
                                                // The ellipse arc is cut as its full ellipse, and
                                                // the same ranking and skip by the line's end apply.
                                                Geometry.zDLCAD.Cross.LineToEllipse(ref wL.Ps, ref wL.Pe, ref wN.Pc, ref wN.LPos, ref wN.SPos, ref wCrossList);
                                                if (wCrossList.Count == 0)
                                                {
                                                    continue;
                                                }
                                                if (wCrossList.Count == 2)
                                                {
                                                    Geometry.zDL_Point[] wPos = new Geometry.zDL_Point[2];
                                                    wPos[0] = wCrossList[0];
                                                    wPos[1] = wCrossList[1];
                                                    double[] wDis = new double[2];
                                                    wDis[0] = Geometry.zDLCAD.Distance.Line(ref wL.Pe, ref wPos[0]);
                                                    wDis[1] = Geometry.zDLCAD.Distance.Line(ref wL.Pe, ref wPos[1]);
                                                    if (wDis[0] > wDis[1])
                                                    {
                                                        wCrossList.Reverse();
                                                    }
                                                }
                                                if (Geometry.zDL_Point.Comp(wL.Pe, wCrossList[0]) == true)
                                                {
                                                    continue;
                                                }
                                                wL.Ps = wCrossList[0];
                                                wN.Pe = wCrossList[0];

                                            }
                                        }
                                        else
                                        {
                                            // Two neighbouring curves are not joined, as in the
                                            // backward search.
                                            break;
                                        }

                                    }
                                    // Indices strictly after j and before the neighbour, with
                                    // wrap. Example in five figures: j 3 with wIndex2 1 gives 0
                                    // and 4.
                                    List<int> wD1 = new List<int>();
                                    if (wIndex2 > j + 1)
                                    {
                                        for (int k = j + 1; k < wIndex2; k++)
                                        {
                                            wD1.Add(k);
                                        }
                                    }
                                    else if (wIndex2 < j)
                                    {
                                        for (int k = 0; k < wIndex2; k++)
                                        {
                                            wD1.Add(k);
                                        }
                                        for (int k = j + 1; k < wFigures2.Count; k++)
                                        {
                                            wD1.Add(k);
                                        }
                                    }
                                    if (wD1.Count > 0)
                                    {
                                        // Passed-over figures collapse to the point given by
                                        // Get_EdgePoint(false) of figure j.
                                        z.Get_EdgePoint(false, out wGetEdge);
                                        for (int k = 0; k < wD1.Count; k++)
                                        {
                                            zLNSFDLiner.Types.Figure2D z3 = wFigures2[wD1[k]];
                                            if (z3.Kind == zLNSFDLiner.Enums.Figure2DKind.Line)
                                            {
                                                Geometry.zDL_Line wL = (Geometry.zDL_Line)z3.Figure;
                                                wL.Ps = wGetEdge;
                                                wL.Pe = wGetEdge;
                                            }
                                            else if (z3.Kind == zLNSFDLiner.Enums.Figure2DKind.Arc)
                                            {
                                                Geometry.Arc2D wA = (Geometry.Arc2D)z3.Figure;
                                                wA.Pc = wGetEdge;
                                                wA.R = 0;
                                                wA.Ps = wGetEdge;
                                                wA.Pe = wGetEdge;
                                            }
                                            else if (z3.Kind == zLNSFDLiner.Enums.Figure2DKind.EllipseArc)
                                            {
                                                Geometry.zDL_EllipseArc wN = (Geometry.zDL_EllipseArc)z3.Figure;
                                                wN.Pc = wGetEdge;
                                                wN.LPos = wGetEdge;
                                                wN.SPos = wGetEdge;
                                                wN.Ps = wGetEdge;
                                                wN.Pe = wGetEdge;
                                            }
                                        }
                                    }
                                    // Marking the neighbour skips its own backward search when it
                                    // comes up later as a moved figure.
                                    wUsed.Add(wIndex2);
                                    break;
                                }
                                if (wAllExt == true)
                                {
                                    break;
                                }
                            }
                        }
                        // The pass loop ends before writing anything back, and the restore below
                        // undoes any earlier pass.
                        if (wAllExt == true)
                        {
                            break;
                        }
                    }
                    // Write-back: each item is moved into the plane, its X and Y are replaced by
                    // the figure's, and it is moved back by the inverse transform. Its
                    // plane-normal coordinate is kept.
                    for (int j = 0; j < wFigures2.Count; j++)
                    {
                        zLNMatDetail3D.Definitions.PosInfo3D z;
                        // Pass 0 writes to posGroup and pass 1 to flangePosGroup, using the same
                        // index j as the figures built from posGroup.
                        if (i == 0)
                        {
                            z = posGroup.PartData[j];
                        }
                        else
                        {
                            z = flangePosGroup.PartData[j];
                        }
                        if (wFigures2[j].Kind == zLNSFDLiner.Enums.Figure2DKind.Line)
                        {
                            Geometry.zDL_3DLine z2 = (Geometry.zDL_3DLine)z.Data;
                            z2.Transform_Affine3D(ref wMat);
                            Geometry.zDL_Line wLX = (Geometry.zDL_Line)wFigures2[j].Figure;

                            // Only X and Y come from the trimmed figure; Z in plane coordinates
                            // stays as the item had it.
                            z2.Ps.X = wLX.Ps.X;
                            z2.Ps.Y = wLX.Ps.Y;

                            z2.Pe.X = wLX.Pe.X;
                            z2.Pe.Y = wLX.Pe.Y;

                            z2.Transform_Affine3DInverse(ref wMat);
                        }
                        else if (wFigures2[j].Kind == zLNSFDLiner.Enums.Figure2DKind.Circle || wFigures2[j].Kind == zLNSFDLiner.Enums.Figure2DKind.Arc)
                        {
                            Geometry.Arc3D z2 = (Geometry.Arc3D)z.Data;
                            z2.Transform_Affine3D(ref wMat);

                            // A circle takes only its centre and radius; an arc also takes its end
                            // points.
                            if (wFigures2[j].Kind == zLNSFDLiner.Enums.Figure2DKind.Circle)
                            {
                                Geometry.zDL_Circ wLX = (Geometry.zDL_Circ)wFigures2[j].Figure;
                                z2.Pc.X = wLX.Pc.X;
                                z2.Pc.Y = wLX.Pc.Y;
                                z2.R = wLX.R;
                            }
                            else if (wFigures2[j].Kind == zLNSFDLiner.Enums.Figure2DKind.Arc)
                            {
                                Geometry.Arc2D wLX = (Geometry.Arc2D)wFigures2[j].Figure;
                                z2.Pc.X = wLX.Pc.X;
                                z2.Pc.Y = wLX.Pc.Y;
                                z2.R = wLX.R;
                                z2.Ps.X = wLX.Ps.X;
                                z2.Ps.Y = wLX.Ps.Y;
                                z2.Pe.X = wLX.Pe.X;
                                z2.Pe.Y = wLX.Pe.Y;
                            }
                            z2.Transform_Affine3DInverse(ref wMat);
                        }
                        else if (wFigures2[j].Kind == zLNSFDLiner.Enums.Figure2DKind.Ellipse || wFigures2[j].Kind == zLNSFDLiner.Enums.Figure2DKind.EllipseArc)
                        {
                            SteelFrame.Document3D.typ3D.EllipseArc3D z2 = (SteelFrame.Document3D.typ3D.EllipseArc3D)z.Data;
                            z2.Transform_Affine3D(ref wMat);

                            // A whole ellipse takes its centre and axis points; an ellipse arc
                            // also takes its end points.
                            if (wFigures2[j].Kind == zLNSFDLiner.Enums.Figure2DKind.Ellipse)
                            {
                                Geometry.zDL_Ellipse wLX = (Geometry.zDL_Ellipse)wFigures2[j].Figure;
                                z2.Pc.X = wLX.Pc.X;
                                z2.Pc.Y = wLX.Pc.Y;
                                z2.LPos.X = wLX.LPos.X;
                                z2.LPos.Y = wLX.LPos.Y;
                                z2.SPos.X = wLX.SPos.X;
                                z2.SPos.Y = wLX.SPos.Y;
                            }
                            else if (wFigures2[j].Kind == zLNSFDLiner.Enums.Figure2DKind.EllipseArc)
                            {
                                Geometry.zDL_EllipseArc wLX = (Geometry.zDL_EllipseArc)wFigures2[j].Figure;
                                z2.Pc.X = wLX.Pc.X;
                                z2.Pc.Y = wLX.Pc.Y;
                                z2.LPos.X = wLX.LPos.X;
                                z2.LPos.Y = wLX.LPos.Y;
                                z2.SPos.X = wLX.SPos.X;
                                z2.SPos.Y = wLX.SPos.Y;
                                z2.Ps.X = wLX.Ps.X;
                                z2.Ps.Y = wLX.Ps.Y;
                                z2.Pe.X = wLX.Pe.X;
                                z2.Pe.Y = wLX.Pe.Y;
                            }
                            z2.Transform_Affine3DInverse(ref wMat);
                        }
                    }
                }
            }

            // After a failed join, both groups are set back to the snapshots, so a wrap-around in
            // either pass leaves no partial trim.
            if (wAllExt == true)
            {
                XPosGroup.Copy(ref posGroup);
                XFlgPosGroup.Copy(ref flangePosGroup);
            }


        }


    }
}
