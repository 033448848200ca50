/*
 * Builds the two-dimensional weld and section lines for a steel member placed in a rectangle of
 * four corner points. GetMatWeldLine takes RectPos, MaterialSet and Material from the caller, gets
 * point groups from GetDataMatDraw or, for column shapes, from BuildPosGroups, and turns them into
 * line, arc and ellipse-arc figures in dictionaries keyed by WeldLineKind. BuildFigures chains one
 * group's points into a closed outline. The other helpers derive corner sets or single lines from
 * RectPos by MaterialSet, several negating their offsets when CheckRectArea returns 1, and return
 * results through ref or out parameters.
 */
using System;
using System.Collections.Generic;


namespace LN
{
    public partial class zLNMaterialRect
    {
        /// <summary> 依假想墊片中心線求四個角 的坐標</summary>
        private static void BuildOutlinePoints(ref MaterialRectTypes.DataMatDraw d, ref Geometry.zDL_Point[] corners)
        {
            // Local copies let the sign flip below change only this method's distances;
            // d.Material.WT and d.SB_Rise keep their values.
            double WT = d.Material.WT;
            double SB_Rise = d.SB_Rise;
            // When CheckRectArea returns 1, both distances are negated, so every later Offset.Line
            // and PointOnLineV call gets the opposite sign; any other result keeps them as given.
            if (CheckRectArea(d) == 1)
            {
                WT = -WT;
                SB_Rise = -SB_Rise;
            }

            //依材料的假想墊片非正四方形做修正

            Geometry.zDL_Point[] rectPos = new Geometry.zDL_Point[d.RectPos.Length];
            // The corners go into a new array because the shift below reorders entries, and
            // d.RectPos is the caller's array passed by ref. Indexes 0 to 3 are read, so d.RectPos
            // needs at least four points.
            d.RectPos.CopyTo(rectPos, 0);

            #region//依照 假想墊片側面長 與 假想墊片底面長 修正角度

            Geometry.zDL_Point ret;
            // For the four horizontal sets, each slot takes the next corner (new 0 = old 1, ...,
            // new 3 = old 0). Corners A,B,C,D thus become B,C,D,A, so the same side numbering
            // below serves both orientations.
            if (d.MaterialSet == zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown
                || d.MaterialSet == zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp
                || d.MaterialSet == zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown
                || d.MaterialSet == zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp)
            {
                // 逆時針90度
                ret = rectPos[0];
                rectPos[0] = rectPos[1];
                rectPos[1] = rectPos[2];
                rectPos[2] = rectPos[3];
                rectPos[3] = ret;
            }
            #endregion

            // The centre line runs from the mid-point of side 1-2 to the mid-point of side 3-0.
            // For rectPos (0,0),(0,10),(100,10),(100,0) it goes from (50,10) to (50,0).
            Geometry.zDL_Line Line = new Geometry.zDL_Line();

            Geometry.zDLCAD.MidPos.Line(ref rectPos[1], ref rectPos[2], ref Line.Ps);
            Geometry.zDLCAD.MidPos.Line(ref rectPos[3], ref rectPos[0], ref Line.Pe);

            // A zero SB_Rise leaves the centre line straight between the two mid-points. Otherwise
            // one end is replaced and the other stays where it is.
            if (SB_Rise != 0)
            {
                Geometry.zDL_Line Linetmp = new Geometry.zDL_Line();
                // For these four sets the end on side 1-2 is replaced; for every other set the end
                // on side 3-0 is.
                if ((d.MaterialSet == zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft)
                || (d.MaterialSet == zLNSFDLiner.Enums.MaterialSet.VerticalDownRight)
                || (d.MaterialSet == zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown)
                || (d.MaterialSet == zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp))
                {
                    // Linetmp starts at the point PointOnLineV gives for SB_Rise from the side 1-2
                    // mid-point and ends at the unchanged far end. Its crossing with side 1-2
                    // becomes the new start of the centre line.
                    Geometry.zDLCAD.Move.PointOnLineV(SB_Rise, ref rectPos[1], ref rectPos[2], ref Line.Ps, ref Linetmp.Ps);
                    Linetmp.Pe = Line.Pe;
                    Geometry.zDLCAD.Cross.LineToLine(ref rectPos[1], ref rectPos[2], ref Linetmp.Ps, ref Linetmp.Pe, ref Line.Ps);
                }
                else
                {
                    Linetmp.Ps = Line.Ps;
                    // In the mirror case, the moved point is taken on side 3-0, and the crossing
                    // of Linetmp with that side replaces the end of the centre line.
                    Geometry.zDLCAD.Move.PointOnLineV(SB_Rise, ref rectPos[3], ref rectPos[0], ref Line.Pe, ref Linetmp.Pe);
                    Geometry.zDLCAD.Cross.LineToLine(ref rectPos[3], ref rectPos[0], ref Linetmp.Ps, ref Linetmp.Pe, ref Line.Pe);
                }
            }

            // The centre line is offset by half the wall thickness to get one face. Its end points
            // are stored reversed as corners[0] and corners[1], so the four points run around the outline in
            // turn.
            Geometry.zDLCAD.Offset.Line(WT * 0.5, ref Line.Ps, ref Line.Pe, ref Line); corners[0] = Line.Pe; corners[1] = Line.Ps;

            // The centre line is rebuilt in the opposite direction, from side 3-0 to side 1-2.
            // Offsetting by the same +WT/2 therefore lands on the other face, and corners[2] and corners[3]
            // complete the loop.
            Geometry.zDLCAD.MidPos.Line(ref rectPos[3], ref rectPos[0], ref Line.Ps);
            // Ps and Pe are swapped compared with the first pass. The SB_Rise branches below
            // therefore adjust Pe on side 1-2 and Ps on side 3-0, so each set moves the same side
            // as before.
            Geometry.zDLCAD.MidPos.Line(ref rectPos[1], ref rectPos[2], ref Line.Pe);
            if (SB_Rise != 0)
            {
                Geometry.zDL_Line Linetmp = new Geometry.zDL_Line();
                if ((d.MaterialSet == zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft)
                || (d.MaterialSet == zLNSFDLiner.Enums.MaterialSet.VerticalDownRight)
                || (d.MaterialSet == zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown)
                || (d.MaterialSet == zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp))
                {
                    Linetmp.Ps = Line.Ps;
                    Geometry.zDLCAD.Move.PointOnLineV(SB_Rise, ref rectPos[1], ref rectPos[2], ref Line.Pe, ref Linetmp.Pe);
                    Geometry.zDLCAD.Cross.LineToLine(ref rectPos[1], ref rectPos[2], ref Linetmp.Ps, ref Linetmp.Pe, ref Line.Pe);
                }
                else
                {
                    Geometry.zDLCAD.Move.PointOnLineV(SB_Rise, ref rectPos[3], ref rectPos[0], ref Line.Ps, ref Linetmp.Ps);
                    Linetmp.Pe = Line.Pe;
                    Geometry.zDLCAD.Cross.LineToLine(ref rectPos[3], ref rectPos[0], ref Linetmp.Ps, ref Linetmp.Pe, ref Line.Ps);
                }
            }
            // As on the first face, the offset end points are stored reversed. corners[2] comes
            // from the side 1-2 end and corners[3] from the side 3-0 end, so the order runs face A
            // 3-0, face A 1-2, face B 1-2, face B 3-0.
            Geometry.zDLCAD.Offset.Line(WT * 0.5, ref Line.Ps, ref Line.Pe, ref Line); corners[2] = Line.Pe; corners[3] = Line.Ps;

            // This undoes the earlier corner shift, so corners is returned in the caller's original
            // corner order.
            if (d.MaterialSet == zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown
                || d.MaterialSet == zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp
                || d.MaterialSet == zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown
                || d.MaterialSet == zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp)
            {
                // 順時針90度
                ret = corners[0];
                // Each slot takes the one before it, and slot 1 takes the saved old corners[0].
                corners[0] = corners[3];
                corners[3] = corners[2];
                corners[2] = corners[1];
                corners[1] = ret;
            }
        }

        /// <summary> 假想墊片的四個角 的坐標</summary>
        /// <param name="d">輸入資料</param>
        private static void CopyRectPositions(ref MaterialRectTypes.DataMatDraw d, ref Geometry.zDL_Point[] corners)
        {
            // This copies as many points as d.RectPos holds, so corners must be at least that long.
            for (int i = 0; i < d.RectPos.Length; i++)
            {
                // Unlike the other corner helpers, no set, rotation or CheckRectArea sign is
                // applied; the points are taken exactly as stored.
                corners[i] = d.RectPos[i];
            }
        }

        /// <summary>假想墊片的四個角 的坐標</summary>
        private static void OffsetRectPoints(ref MaterialRectTypes.DataMatDraw d, double offset, ref Geometry.zDL_Point[] corners)
        {
            // Only the line for the case that runs gets filled. It is null until Offset.Line
            // assigns it through ref, and its Ps and Pe are read right after, so that call must
            // create it.
            Geometry.zDL_Line Line0 = null, Line1 = null, Line2 = null, Line3 = null;

            // Negating offset when CheckRectArea returns 1 puts the new edge on the other side of
            // the kept edge. The caller's value is unaffected because offset is passed by value.
            if (CheckRectArea(d) == 1) { offset = -offset; }

            switch (d.MaterialSet)
            {
                case zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft:
                case zLNSFDLiner.Enums.MaterialSet.VerticalDownRight:
                case zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft:
                case zLNSFDLiner.Enums.MaterialSet.VerticalUpRight:
                    {

                        // For vertical sets, edge 0-1 is kept and a parallel edge at distance offset is
                        // added. The offset end points are reversed so that corners runs around the
                        // rectangle in order.
                        Geometry.zDLCAD.Offset.Line(offset, ref d.RectPos[0], ref d.RectPos[1], ref Line0);

                        corners[0] = d.RectPos[0]; corners[1] = d.RectPos[1];
                        corners[2] = Line0.Pe; corners[3] = Line0.Ps;

                    }
                    break;
                case zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown:
                case zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown:

                    // For down sets, edge 3-0 is the one kept and offset. corners[0] and corners[3] stay on
                    // the original corners.
                    Geometry.zDLCAD.Offset.Line(offset, ref d.RectPos[3], ref d.RectPos[0], ref Line1);

                    corners[0] = d.RectPos[0];
                    // corners[1] is the offset of corner 0 and corners[2] the offset of corner 3,
                    // so each offset point sits next to its source corner in the loop.
                    corners[1] = Line1.Pe; corners[2] = Line1.Ps;
                    corners[3] = d.RectPos[3];

                    break;
                case zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp:
                case zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp:

                    // For up sets, edge 1-2 is the one kept and offset. corners[1] and corners[2] stay on the
                    // original corners.
                    Geometry.zDLCAD.Offset.Line(offset, ref d.RectPos[1], ref d.RectPos[2], ref Line2);

                    // corners[0] is the offset of corner 1 and corners[3] the offset of corner 2,
                    // so each kept corner has its offset partner beside it.
                    corners[0] = Line2.Ps;
                    corners[1] = d.RectPos[1]; corners[2] = d.RectPos[2];
                    corners[3] = Line2.Pe;

                    break;
                // Any set not listed above keeps edge 2-3. The offset of corner 3 goes to
                // corners[0] and that of corner 2 to corners[1], so corners[1] faces corners[2]
                // and corners[0] faces corners[3].
                default:

                    Geometry.zDLCAD.Offset.Line(offset, ref d.RectPos[2], ref d.RectPos[3], ref Line3);

                    corners[0] = Line3.Pe; corners[1] = Line3.Ps;
                    corners[2] = d.RectPos[2]; corners[3] = d.RectPos[3];

                    break;
            }
        }

        /// <summary>母材 的坐標</summary>
        private static void GetMidSpanLine(ref MaterialRectTypes.DataMatCore d, ref Geometry.zDL_Line line)
        {
            // Vertical sets join the mid-points of sides 0-3 and 1-2; all other sets join those of
            // sides 0-1 and 3-2. With RectPos (0,0),(0,10),(100,10),(100,0), the vertical case
            // gives (50,0) to (50,10) and the other case (0,5) to (100,5). line must already
            // exist, because only its Ps and Pe are written.
            if ((d.MaterialSet == zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft)
                || (d.MaterialSet == zLNSFDLiner.Enums.MaterialSet.VerticalDownRight)
                || (d.MaterialSet == zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft)
                || (d.MaterialSet == zLNSFDLiner.Enums.MaterialSet.VerticalUpRight))
            {
                Geometry.zDLCAD.MidPos.Line(ref d.RectPos[0], ref d.RectPos[3], ref line.Ps);
                Geometry.zDLCAD.MidPos.Line(ref d.RectPos[1], ref d.RectPos[2], ref line.Pe);
            }
            else
            {
                Geometry.zDLCAD.MidPos.Line(ref d.RectPos[0], ref d.RectPos[1], ref line.Ps);
                Geometry.zDLCAD.MidPos.Line(ref d.RectPos[3], ref d.RectPos[2], ref line.Pe);
            }
        }

        /// <summary>母材 的坐標</summary>
        private static void GetEdgeLine(ref MaterialRectTypes.DataMatCore d, ref Geometry.zDL_Line line)
        {
            // This picks one side of RectPos unchanged, the same side per set that
            // OffsetRectPoints keeps: 0-1 for vertical sets, 0-3 for down sets, 1-2 for up sets
            // and 3-2 otherwise. line must be non-null.
            switch (d.MaterialSet)
            {
                case zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft:
                case zLNSFDLiner.Enums.MaterialSet.VerticalDownRight:
                case zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft:
                case zLNSFDLiner.Enums.MaterialSet.VerticalUpRight:
                    {
                        line.Ps = d.RectPos[0]; line.Pe = d.RectPos[1];
                    }
                    break;
                case zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown:
                case zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown:
                    {
                        line.Ps = d.RectPos[0]; line.Pe = d.RectPos[3];
                    }
                    break;
                case zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp:
                case zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp:
                    {
                        line.Ps = d.RectPos[1]; line.Pe = d.RectPos[2];
                    }
                    break;
                default:
                    {
                        line.Ps = d.RectPos[3]; line.Pe = d.RectPos[2];
                    }
                    break;
            }
        }

        /// <summary>母材剖線</summary>
        /// <param name="robjData"></param>
        public static void GetMatWeldLine(ref MaterialRectTypes.MatWeldLine robjData)
        {
            // Both outputs are reset on every call. An early return below therefore leaves an
            // empty outWeldLine and a null outWeldLineIn rather than results from an earlier call.
            robjData.outWeldLine = new Dictionary<MaterialRectEnums.WeldLineKind, List<zLNSFDLiner.Types.Figure2D>>();
            robjData.outWeldLineIn = null;

            MaterialRectTypes.DataMatDraw d = new MaterialRectTypes.DataMatDraw();
            d.Material = robjData.Material;
            // 結合線繞R角補線色：20200816修正紅色於R角外蓋及R角內蓋被微調(將多邊型改為原材料之結合線,不改變圖形)
            if (robjData.ColuR != 0 && robjData.Material.Shape == SteelFrame.BarModel.BarEnums.Shape.Round)
            {
                // A round material with a non-zero ColuR is drawn as Colu. A new Material is built
                // from the input, and only that one gets Shape Colu and FT equal to WT, so the
                // four-corner path through BuildPosGroups runs with equal offsets while
                // robjData.Material keeps its own values.
                d.Material = new SteelFrame.BarModel.BarTypes.Material(ref d.Material);
                d.Material.Shape = SteelFrame.BarModel.BarEnums.Shape.Colu;
                d.Material.FT = d.Material.WT;
            }
            // This is the caller's array, not a copy, and the Colu path reads indexes 0 to 3 of
            // it.
            d.RectPos = robjData.RectPos;
            d.MaterialSet = robjData.MaterialSet;
            List<MaterialRectTypes.PosGroup> PosGroups;

            // Non-Colu shapes get their point groups and thickness outputs from GetDataMatDraw.
            // Colu shapes build them here, but only when RectPos exists and neither pair of
            // opposite corners (0 and 2, 1 and 3) coincides; otherwise PosGroups stays empty.
            if (d.Material.Shape != SteelFrame.BarModel.BarEnums.Shape.Colu)
            {
                GetDataMatDraw(ref d, out PosGroups, out robjData.outMaxThick, out robjData.outMaxThickStd);
            }
            else
            {
                PosGroups = new List<MaterialRectTypes.PosGroup>();
                if (d.RectPos != null && !d.RectPos[0].Comp(ref d.RectPos[2]) && !d.RectPos[1].Comp(ref d.RectPos[3]))
                {
                    BuildPosGroups(ref d, ref PosGroups, out robjData.outMaxThick, out robjData.outMaxThickStd);
                }
            }

            // With no point group, nothing is drawn, and the outputs stay as reset above.
            if (PosGroups.Count == 0) { return; }

            // Geometry0 starts as group 0. The H2 and H4 branches reassign it to other groups, so
            // each line must be read from the group current at that step.
            MaterialRectTypes.PosGroup Geometry0 = PosGroups[0];

            switch (d.Material.Shape)
            {
                case SteelFrame.BarModel.BarEnums.Shape.H1:
                case SteelFrame.BarModel.BarEnums.Shape.H2:
                case SteelFrame.BarModel.BarEnums.Shape.H3:
                case SteelFrame.BarModel.BarEnums.Shape.H4:
                    {
                        Geometry.zDL_Line Line0 = null, Line1 = null, Line2 = null;

                        // Each H variant gives up to three lines: FlgDn (from Line0), FlgUp (from Line1)
                        // and Web (from Line2), which is the mid-line through the web. A line left
                        // null produces no entry.
                        switch (d.Material.Shape)
                        {
                            // H1 uses one group of at least twelve points: flange edges 11-0 and
                            // 5-6, and a web line whose ends are the mid-points of points 2 and 9
                            // and of points 3 and 8.
                            case SteelFrame.BarModel.BarEnums.Shape.H1:
                                Line0 = new Geometry.zDL_Line(ref Geometry0.PDat[11].Pos, ref Geometry0.PDat[0].Pos);
                                Line1 = new Geometry.zDL_Line(ref Geometry0.PDat[5].Pos, ref Geometry0.PDat[6].Pos);
                                Line2 = new Geometry.zDL_Line();
                                Geometry.zDLCAD.MidPos.Line(ref Geometry0.PDat[2].Pos, ref Geometry0.PDat[9].Pos, ref Line2.Ps);
                                Geometry.zDLCAD.MidPos.Line(ref Geometry0.PDat[3].Pos, ref Geometry0.PDat[8].Pos, ref Line2.Pe);
                                break;
                            // H2 needs three groups: lower flange edge 3-0 from group 0, upper
                            // edge 1-2 from group 2, and the web mid-line from group 1, using the
                            // mid-points of 0-3 and 1-2.
                            case SteelFrame.BarModel.BarEnums.Shape.H2:
                                Line0 = new Geometry.zDL_Line(ref Geometry0.PDat[3].Pos, ref Geometry0.PDat[0].Pos);
                                Geometry0 = PosGroups[2];
                                Line1 = new Geometry.zDL_Line(ref Geometry0.PDat[1].Pos, ref Geometry0.PDat[2].Pos);
                                Geometry0 = PosGroups[1];
                                Line2 = new Geometry.zDL_Line();
                                Geometry.zDLCAD.MidPos.Line(ref Geometry0.PDat[0].Pos, ref Geometry0.PDat[3].Pos, ref Line2.Ps);
                                Geometry.zDLCAD.MidPos.Line(ref Geometry0.PDat[1].Pos, ref Geometry0.PDat[2].Pos, ref Line2.Pe);
                                break;
                            case SteelFrame.BarModel.BarEnums.Shape.H3:
                                // H3 has one flange, and the set decides whether it is stored as FlgDn
                                // or as FlgUp. The web mid-line is built in reverse for the other
                                // sets.
                                switch (d.MaterialSet)
                                {
                                    case zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft:
                                    case zLNSFDLiner.Enums.MaterialSet.VerticalUpRight:
                                    case zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp:
                                    case zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown:
                                        Line0 = new Geometry.zDL_Line(ref Geometry0.PDat[7].Pos, ref Geometry0.PDat[0].Pos);
                                        Line2 = new Geometry.zDL_Line();
                                        Geometry.zDLCAD.MidPos.Line(ref Geometry0.PDat[2].Pos, ref Geometry0.PDat[5].Pos, ref Line2.Ps);
                                        Geometry.zDLCAD.MidPos.Line(ref Geometry0.PDat[3].Pos, ref Geometry0.PDat[4].Pos, ref Line2.Pe);
                                        break;
                                    // For the remaining sets, the same flange points 7-0 become
                                    // FlgUp. The web ends pair points 4-3 and 5-2, so the web runs
                                    // the opposite way.
                                    default:
                                        Line1 = new Geometry.zDL_Line(ref Geometry0.PDat[7].Pos, ref Geometry0.PDat[0].Pos);
                                        Line2 = new Geometry.zDL_Line();
                                        Geometry.zDLCAD.MidPos.Line(ref Geometry0.PDat[4].Pos, ref Geometry0.PDat[3].Pos, ref Line2.Ps);
                                        Geometry.zDLCAD.MidPos.Line(ref Geometry0.PDat[5].Pos, ref Geometry0.PDat[2].Pos, ref Line2.Pe);
                                        break;
                                }
                                break;
                            case SteelFrame.BarModel.BarEnums.Shape.H4:
                                {
                                    // For H4, the flange edge goes to FlgDn for left sets, to FlgUp for
                                    // right sets, and to FlgUp for the remaining sets. Geometry0 is
                                    // switched to group 1 only after the line it needs from group
                                    // 0 has been read.
                                    switch (d.MaterialSet)
                                    {
                                        case zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft:
                                        case zLNSFDLiner.Enums.MaterialSet.VerticalUpRight:
                                        case zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp:
                                        case zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown:
                                            {
                                                Line0 = new Geometry.zDL_Line(ref Geometry0.PDat[3].Pos, ref Geometry0.PDat[0].Pos);
                                                Geometry0 = PosGroups[1];
                                                Line2 = new Geometry.zDL_Line();
                                                Geometry.zDLCAD.MidPos.Line(ref Geometry0.PDat[0].Pos, ref Geometry0.PDat[3].Pos, ref Line2.Ps);
                                                Geometry.zDLCAD.MidPos.Line(ref Geometry0.PDat[1].Pos, ref Geometry0.PDat[2].Pos, ref Line2.Pe);
                                            }
                                            break;
                                        case zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown:
                                        case zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp:
                                            {
                                                Line1 = new Geometry.zDL_Line(ref Geometry0.PDat[3].Pos, ref Geometry0.PDat[0].Pos);
                                                Geometry0 = PosGroups[1];
                                                Line2 = new Geometry.zDL_Line();
                                                Geometry.zDLCAD.MidPos.Line(ref Geometry0.PDat[2].Pos, ref Geometry0.PDat[1].Pos, ref Line2.Ps);
                                                Geometry.zDLCAD.MidPos.Line(ref Geometry0.PDat[3].Pos, ref Geometry0.PDat[0].Pos, ref Line2.Pe);
                                            }
                                            break;
                                        default:
                                            {
                                                // The remaining sets take the web mid-line from
                                                // group 0 with pairs 2-1 and 3-0, then switch to
                                                // group 1 for the flange edge 3-0.
                                                Line2 = new Geometry.zDL_Line();
                                                Geometry.zDLCAD.MidPos.Line(ref Geometry0.PDat[2].Pos, ref Geometry0.PDat[1].Pos, ref Line2.Ps);
                                                Geometry.zDLCAD.MidPos.Line(ref Geometry0.PDat[3].Pos, ref Geometry0.PDat[0].Pos, ref Line2.Pe);
                                                Geometry0 = PosGroups[1];
                                                Line1 = new Geometry.zDL_Line(ref Geometry0.PDat[3].Pos, ref Geometry0.PDat[0].Pos);
                                            }
                                            break;
                                    }
                                }
                                break;
                        }
                        // The null checks use reference identity, so an overloaded == on zDL_Line
                        // is not involved. Dictionary.Add throws on a repeated key, but each of
                        // FlgDn, FlgUp and Web is added at most once per call.
                        if (!object.ReferenceEquals(Line0, null))
                        {
                            zLNSFDLiner.Types.Figure2D Figure2D1 = new zLNSFDLiner.Types.Figure2D();
                            Figure2D1.Kind = zLNSFDLiner.Enums.Figure2DKind.Line;
                            Figure2D1.Figure = Line0;
                            List<zLNSFDLiner.Types.Figure2D> Figure2D2 = new List<zLNSFDLiner.Types.Figure2D>();
                            Figure2D2.Add(Figure2D1);
                            robjData.outWeldLine.Add(MaterialRectEnums.WeldLineKind.FlgDn, Figure2D2);
                        }
                        if (!object.ReferenceEquals(Line1, null))
                        {
                            zLNSFDLiner.Types.Figure2D Figure2D1 = new zLNSFDLiner.Types.Figure2D();
                            Figure2D1.Kind = zLNSFDLiner.Enums.Figure2DKind.Line;
                            Figure2D1.Figure = Line1;
                            List<zLNSFDLiner.Types.Figure2D> Figure2D2 = new List<zLNSFDLiner.Types.Figure2D>();
                            Figure2D2.Add(Figure2D1);
                            robjData.outWeldLine.Add(MaterialRectEnums.WeldLineKind.FlgUp, Figure2D2);
                        }
                        if (!object.ReferenceEquals(Line2, null))
                        {
                            zLNSFDLiner.Types.Figure2D Figure2D1 = new zLNSFDLiner.Types.Figure2D();
                            Figure2D1.Kind = zLNSFDLiner.Enums.Figure2DKind.Line;
                            Figure2D1.Figure = Line2;
                            List<zLNSFDLiner.Types.Figure2D> Figure2D2 = new List<zLNSFDLiner.Types.Figure2D>();
                            Figure2D2.Add(Figure2D1);
                            robjData.outWeldLine.Add(MaterialRectEnums.WeldLineKind.Web, Figure2D2);
                        }
                    }
                    break;
                case SteelFrame.BarModel.BarEnums.Shape.Round:
                case SteelFrame.BarModel.BarEnums.Shape.Colu:
                case SteelFrame.BarModel.BarEnums.Shape.Colu110X:
                case SteelFrame.BarModel.BarEnums.Shape.Colu120X:
                case SteelFrame.BarModel.BarEnums.Shape.Colu180X:
                    {
                        // Pass z 0 reads PosGroups[0] into outWeldLine, and pass z 1 reads
                        // PosGroups[1] into outWeldLineIn, so this branch needs at least two
                        // groups.
                        for (int z = 0; z < 2; z++)
                        {
                            // ColuCen caches each corner's mid-point for the current group, so the
                            // two sides that share a corner use the same point. It is rebuilt for
                            // each z because the indexes then refer to a different group.
                            Dictionary<int, Geometry.zDL_Point> ColuCen = new Dictionary<int, Geometry.zDL_Point>();
                            int[] ColuIndex = new int[2];
                            for (int i = 0; i < 4; i++)
                            {
                                MaterialRectEnums.WeldLineKind WeldLineKind;
                                // Side i joins corner i to the next corner, wrapping from 3 back
                                // to 0: Colu1 is 0-1, Colu2 1-2, Colu3 2-3 and Colu4 3-0.
                                switch (i)
                                {
                                    case 0:
                                        WeldLineKind = MaterialRectEnums.WeldLineKind.Colu1;
                                        ColuIndex[0] = 0;
                                        ColuIndex[1] = 1;
                                        break;
                                    case 1:
                                        WeldLineKind = MaterialRectEnums.WeldLineKind.Colu2;
                                        ColuIndex[0] = 1;
                                        ColuIndex[1] = 2;
                                        break;
                                    case 2:
                                        WeldLineKind = MaterialRectEnums.WeldLineKind.Colu3;
                                        ColuIndex[0] = 2;
                                        ColuIndex[1] = 3;
                                        break;
                                    default:
                                        WeldLineKind = MaterialRectEnums.WeldLineKind.Colu4;
                                        ColuIndex[0] = 3;
                                        ColuIndex[1] = 0;
                                        break;
                                }
                                List<zLNSFDLiner.Types.Figure2D> ListColu = new List<zLNSFDLiner.Types.Figure2D>();
                                // Shape is still Round here only when ColuR is zero, since a
                                // non-zero ColuR switched it to Colu above. Each side then becomes
                                // up to three figures: half of the first corner's arc from its
                                // mid-point to its end, a line, and half of the second corner's
                                // arc from its start to its mid-point.
                                if (d.Material.Shape == SteelFrame.BarModel.BarEnums.Shape.Round)
                                {
                                    Geometry.zDL_Line Line0 = new Geometry.zDL_Line();
                                    for (int j = 0; j < ColuIndex.Length; j++)
                                    {
                                        MaterialRectTypes.PosInfo PosInfo0 = PosGroups[z].PDat[ColuIndex[j]];
                                        SteelFrame.DrawingDocument.DocumentTypes.FEllipseArc FEllipseArc = PosInfo0.FEllipseArc;
                                        Geometry.Arc2D Arc0 = new Geometry.Arc2D();
                                        // A P entry is a plain point. Its arc collapses to Pos at
                                        // both ends, no arc figure is added, and the line attaches
                                        // to Pos directly.
                                        if (PosInfo0.DataType != SteelFrame.DrawingDocument.DocumentEnums.DataType.P)
                                        {
                                            Arc0.Pc = FEllipseArc.Pc;
                                            Arc0.R = PosInfo0.R;
                                            Arc0.Ps = FEllipseArc.Ps;
                                            Arc0.Pe = FEllipseArc.Pe;
                                            Arc0.Direction = FEllipseArc.Direction;
                                        }
                                        else
                                        {
                                            Arc0.Ps = PosInfo0.Pos;
                                            Arc0.Pe = PosInfo0.Pos;
                                        }

                                        Geometry.zDL_Point Point;
                                        // The mid-point comes from MidPos.Arc on the corner's
                                        // centre, radius, ends and direction, or is Pos for a P
                                        // entry. When the corner is already cached, the stored
                                        // point is used instead.
                                        if (!ColuCen.TryGetValue(ColuIndex[j], out Point))
                                        {
                                            if (PosInfo0.DataType != SteelFrame.DrawingDocument.DocumentEnums.DataType.P)
                                            {
                                                Geometry.zDLCAD.MidPos.Arc(ref Arc0.Pc, Arc0.R, ref Arc0.Ps, ref Arc0.Pe, Arc0.Direction, ref Point);
                                            }
                                            else
                                            {
                                                Point = PosInfo0.Pos;
                                            }

                                            ColuCen.Add(ColuIndex[j], Point);
                                        }

                                        // For Colu1 with both corners as arcs, j=0 adds arc(mid0
                                        // to end0) and keeps end0 as the line start. j=1 adds
                                        // line(end0 to start1) and then arc(start1 to mid1),
                                        // giving three figures in drawing order.
                                        if (j == 0)
                                        {
                                            if (PosInfo0.DataType != SteelFrame.DrawingDocument.DocumentEnums.DataType.P)
                                            {
                                                zLNSFDLiner.Types.Figure2D Figure2D1 = new zLNSFDLiner.Types.Figure2D();
                                                Figure2D1.Kind = zLNSFDLiner.Enums.Figure2DKind.Arc;
                                                Arc0.Ps = Point;
                                                Figure2D1.Figure = Arc0;
                                                ListColu.Add(Figure2D1);
                                            }
                                            Line0.Ps = Arc0.Pe;
                                        }
                                        else
                                        {
                                            zLNSFDLiner.Types.Figure2D Figure2D1 = new zLNSFDLiner.Types.Figure2D();
                                            Figure2D1.Kind = zLNSFDLiner.Enums.Figure2DKind.Line;
                                            Line0.Pe = Arc0.Ps;
                                            Figure2D1.Figure = Line0;
                                            ListColu.Add(Figure2D1);
                                            if (PosInfo0.DataType != SteelFrame.DrawingDocument.DocumentEnums.DataType.P)
                                            {
                                                Figure2D1 = new zLNSFDLiner.Types.Figure2D();
                                                Figure2D1.Kind = zLNSFDLiner.Enums.Figure2DKind.Arc;
                                                Arc0.Pe = Point;
                                                Figure2D1.Figure = Arc0;
                                                ListColu.Add(Figure2D1);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Colu shapes draw each side as one straight line between the
                                    // arc centres (FEllipseArc.Pc) of its two corners, with no arc
                                    // figures.
                                    Geometry.zDL_Line Line0 = new Geometry.zDL_Line();

                                    for (int j = 0; j < ColuIndex.Length; j++)
                                    {
                                        SteelFrame.DrawingDocument.DocumentTypes.FEllipseArc FEllipseArc = PosGroups[z].PDat[ColuIndex[j]].FEllipseArc;
                                        if (j == 0)
                                        {
                                            Line0.Ps = FEllipseArc.Pc;
                                        }
                                        else
                                        {
                                            zLNSFDLiner.Types.Figure2D Figure2D1 = new zLNSFDLiner.Types.Figure2D();
                                            Figure2D1.Kind = zLNSFDLiner.Enums.Figure2DKind.Line;
                                            Line0.Pe = FEllipseArc.Pc;
                                            Figure2D1.Figure = Line0;
                                            ListColu.Add(Figure2D1);
                                        }
                                    }
                                }
                                // Each side has its own key per pass, so Colu1 to Colu4 appear
                                // once in each dictionary. outWeldLineIn is created only when pass
                                // z 1 adds its first side.
                                if (z == 0)
                                {
                                    robjData.outWeldLine.Add(WeldLineKind, ListColu);
                                }
                                else
                                {
                                    if (robjData.outWeldLineIn == null)
                                    {
                                        robjData.outWeldLineIn = new Dictionary<MaterialRectEnums.WeldLineKind, List<zLNSFDLiner.Types.Figure2D>>();
                                    }
                                    robjData.outWeldLineIn.Add(WeldLineKind, ListColu);
                                }
                            }
                        }
                    }
                    break;
                default:
                    {
                        List<zLNSFDLiner.Types.Figure2D> ListCore;
                        // Any other shape is drawn as one closed outline from group 0 under the
                        // Etc kind.
                        BuildFigures(ref Geometry0, out ListCore);
                        robjData.outWeldLine.Add(MaterialRectEnums.WeldLineKind.Etc, ListCore);
                    }
                    break;
            }
        }

        /// <summary>10角柱管坐標資料</summary>
        private static void BuildPosGroups(ref MaterialRectTypes.DataMatDraw d, ref List<MaterialRectTypes.PosGroup> groups, out double maxThick, out int maxThickStd)
        {
            // Two offset passes build a second rectangle. Line0 and Line1 are two opposite sides
            // moved by FT. Line2 and Line3 join their ends and are moved by WT. The crossings of
            // these four lines become the corners of group 1.
            Geometry.zDL_Line Line0 = null, Line1 = null, Line2 = null, Line3 = null;
            double FT = d.Material.FT; double WT = d.Material.WT;
            // The thickness outputs take the larger of FT and WT with its matching Std value, and
            // a tie keeps the flange values. FT 12 with WT 9 gives 12 and StdF; FT 9 with WT 12
            // gives 12 and StdW. They are set before the RectPos check, so they are assigned even
            // when no group is added.
            maxThick = FT; maxThickStd = d.Material.StdF;
            if (maxThick < WT) { maxThick = WT; maxThickStd = d.Material.StdW; }

            if (d.RectPos == null) { return; }

            // Negating both thicknesses when CheckRectArea returns 1 reverses every offset side
            // below. The thickness outputs above keep the unsigned values.
            if (CheckRectArea(d) == 1)
            {
                FT = -FT;
                WT = -WT;
            }

            // Vertical sets move sides 3-0 and 1-2 by FT, and the other sets move sides 0-1 and
            // 2-3. FT therefore applies to the pair chosen by the set, and WT to the pair that
            // joins them.
            if ((d.MaterialSet == zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft)
                || (d.MaterialSet == zLNSFDLiner.Enums.MaterialSet.VerticalDownRight)
                || (d.MaterialSet == zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft)
                || (d.MaterialSet == zLNSFDLiner.Enums.MaterialSet.VerticalUpRight))
            {
                Geometry.zDLCAD.Offset.Line(FT, ref d.RectPos[3], ref d.RectPos[0], ref Line0);
                Geometry.zDLCAD.Offset.Line(FT, ref d.RectPos[1], ref d.RectPos[2], ref Line1);

                // Line2 runs from the end of Line0 to the start of Line1, and Line3 from the end
                // of Line1 to the start of Line0. The four lines thus follow one direction around
                // the rectangle before the WT offset.
                Geometry.zDLCAD.Offset.Line(WT, ref Line0.Pe, ref Line1.Ps, ref Line2);
                Geometry.zDLCAD.Offset.Line(WT, ref Line1.Pe, ref Line0.Ps, ref Line3);
            }
            else
            {
                //20190921 修正 70SHS 角度錯誤問題
                Geometry.zDLCAD.Offset.Line(FT, ref d.RectPos[0], ref d.RectPos[1], ref Line0);
                Geometry.zDLCAD.Offset.Line(FT, ref d.RectPos[2], ref d.RectPos[3], ref Line1);

                Geometry.zDLCAD.Offset.Line(WT, ref Line0.Pe, ref Line1.Ps, ref Line2);
                Geometry.zDLCAD.Offset.Line(WT, ref Line1.Pe, ref Line0.Ps, ref Line3);
            }

            // Group 0 is RectPos itself, in corner order 0 to 3 with the kinds UR, UL, LL and LR.
            // Group 1 uses the same kinds, so index i marks the same corner in both groups.
            MaterialRectTypes.PosGroup PosGroup1 = new MaterialRectTypes.PosGroup();
            PosGroup1.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[0], (byte)(zLNSFDLiner.Enums.RoundEdgePosKind.RBezierArcUR), 0));
            PosGroup1.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[1], (byte)(zLNSFDLiner.Enums.RoundEdgePosKind.RBezierArcUL), 0));
            PosGroup1.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[2], (byte)(zLNSFDLiner.Enums.RoundEdgePosKind.RBezierArcLL), 0));
            PosGroup1.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[3], (byte)(zLNSFDLiner.Enums.RoundEdgePosKind.RBezierArcLR), 0));
            groups.Add(PosGroup1);

            PosGroup1 = new MaterialRectTypes.PosGroup();

            Geometry.zDL_Point P = default(Geometry.zDL_Point);
            // Each group 1 corner is the crossing of an FT line with a WT line: Line0 and Line2
            // for index 0, Line1 and Line2 for 1, Line1 and Line3 for 2, and Line0 and Line3 for
            // 3.
            Geometry.zDLCAD.Cross.LineToLine(ref Line0, ref Line2, ref P);
            PosGroup1.PDat.Add(new MaterialRectTypes.PosInfo(P, (byte)(zLNSFDLiner.Enums.RoundEdgePosKind.RBezierArcUR), 0));

            Geometry.zDLCAD.Cross.LineToLine(ref Line1, ref Line2, ref P);
            PosGroup1.PDat.Add(new MaterialRectTypes.PosInfo(P, (byte)(zLNSFDLiner.Enums.RoundEdgePosKind.RBezierArcUL), 0));

            Geometry.zDLCAD.Cross.LineToLine(ref Line1, ref Line3, ref P);
            PosGroup1.PDat.Add(new MaterialRectTypes.PosInfo(P, (byte)(zLNSFDLiner.Enums.RoundEdgePosKind.RBezierArcLL), 0));

            Geometry.zDLCAD.Cross.LineToLine(ref Line0, ref Line3, ref P);
            PosGroup1.PDat.Add(new MaterialRectTypes.PosInfo(P, (byte)(zLNSFDLiner.Enums.RoundEdgePosKind.RBezierArcLR), 0));

            groups.Add(PosGroup1);
        }

        /// <summary>坐標資料轉為圖形</summary>
        private static void BuildFigures(ref MaterialRectTypes.PosGroup d, out List<zLNSFDLiner.Types.Figure2D> figures)
        {
            // The list is always new, so a group with no points returns it empty.
            figures = new List<zLNSFDLiner.Types.Figure2D>();

            #region 版型為圓型
            if (d.PDat.Count == 1) // 如果是圓孔，執行以下指令將此圓孔轉為Arc格式
            {
                MaterialRectTypes.PosInfo FillHoleOfTheCylinder = d.PDat[0];
                zLNSFDLiner.Types.Figure2D Figure2D = new zLNSFDLiner.Types.Figure2D();
                // A C entry becomes a full-circle Arc centred at Pos, with radius equal to the
                // distance from FEllipseArc.Pc to LPos; Pc (0,0) with LPos (5,0) gives R 5. Any
                // other type keeps its ellipse data as a zDL_EllipseArc.
                if (FillHoleOfTheCylinder.DataType == SteelFrame.DrawingDocument.DocumentEnums.DataType.C)
                {
                    Geometry.Arc2D Arc = new Geometry.Arc2D();
                    Arc.Pc = FillHoleOfTheCylinder.Pos;
                    Arc.R = Geometry.zDLCAD.Distance.Line(ref FillHoleOfTheCylinder.FEllipseArc.Pc, ref FillHoleOfTheCylinder.FEllipseArc.LPos);
                    Arc.Ps = FillHoleOfTheCylinder.FEllipseArc.Ps;
                    Arc.Pe = FillHoleOfTheCylinder.FEllipseArc.Pe;
                    Arc.Direction = FillHoleOfTheCylinder.FEllipseArc.Direction;
                    Figure2D.Kind = zLNSFDLiner.Enums.Figure2DKind.Arc;
                    Figure2D.Figure = Arc;
                }
                else
                {
                    Geometry.zDL_EllipseArc EllipseArc = new Geometry.zDL_EllipseArc(
                        ref FillHoleOfTheCylinder.FEllipseArc.Pc, ref FillHoleOfTheCylinder.FEllipseArc.LPos, ref FillHoleOfTheCylinder.FEllipseArc.SPos,
                        ref FillHoleOfTheCylinder.FEllipseArc.Ps, ref FillHoleOfTheCylinder.FEllipseArc.Pe,
                        FillHoleOfTheCylinder.FEllipseArc.Direction);
                    Figure2D.Kind = zLNSFDLiner.Enums.Figure2DKind.EllipseArc;
                    Figure2D.Figure = EllipseArc;
                }
                figures.Add(Figure2D);
            }
            #endregion

            #region 版型非圓形
            else if (d.PDat.Count > 1) // 如果版型圖形，非圓孔，須畫直線及弧線
            {
                for (int i = 0; i < d.PDat.Count; i++)
                {
                    int k = i;

                    int t;
                    // t is the next index, wrapping to 0 after the last, so the outline closes.
                    // For four points the pairs are 0-1, 1-2, 2-3 and 3-0.
                    if (i == (d.PDat.Count - 0 - 1))
                    {
                        t = 0;
                    }
                    else
                    {
                        t = i + (1);
                    }

                    zLNSFDLiner.Types.Figure2D Figure2D;
                    Geometry.zDL_Line Line = new Geometry.zDL_Line();

                    MaterialRectTypes.PosInfo P1 = d.PDat[k];
                    // For an arc or ellipse entry, the curve is added first and the connecting
                    // line starts at its end. A P entry adds no curve, and the line starts at Pos.
                    // The list therefore alternates curve and line in outline order.
                    if (P1.DataType != SteelFrame.DrawingDocument.DocumentEnums.DataType.P)
                    {
                        Figure2D = new zLNSFDLiner.Types.Figure2D();
                        if (P1.DataType == SteelFrame.DrawingDocument.DocumentEnums.DataType.C)
                        {
                            Geometry.Arc2D Arc = new Geometry.Arc2D();
                            Arc.Pc = P1.FEllipseArc.Pc;
                            // The radius here comes from P1.R, while the single-entry case above
                            // measures it from Pc to LPos.
                            Arc.R = P1.R;
                            Arc.Ps = P1.FEllipseArc.Ps;
                            Arc.Pe = P1.FEllipseArc.Pe;
                            Arc.Direction = P1.FEllipseArc.Direction;
                            Figure2D.Kind = zLNSFDLiner.Enums.Figure2DKind.Arc;
                            Figure2D.Figure = Arc;
                        }
                        else
                        {
                            Geometry.zDL_EllipseArc EllipseArc = new Geometry.zDL_EllipseArc(ref P1.FEllipseArc.Pc, ref P1.FEllipseArc.LPos, ref P1.FEllipseArc.SPos,
                                ref P1.FEllipseArc.Ps, ref P1.FEllipseArc.Pe, P1.FEllipseArc.Direction);
                            Figure2D.Kind = zLNSFDLiner.Enums.Figure2DKind.EllipseArc;
                            Figure2D.Figure = EllipseArc;
                        }
                        figures.Add(Figure2D);
                        Line.Ps = P1.FEllipseArc.Pe;
                    }
                    else
                    {
                        Line.Ps = P1.Pos;
                    }

                    P1 = d.PDat[t];
                    // The line ends where the next entry's curve starts, or at its Pos for a P
                    // entry. That curve is added on the next pass, or was added first when t wraps
                    // to 0.
                    if (P1.DataType != SteelFrame.DrawingDocument.DocumentEnums.DataType.P)
                    {
                        Line.Pe = P1.FEllipseArc.Ps;
                    }
                    else
                    {
                        Line.Pe = P1.Pos;
                    }

                    Figure2D = new zLNSFDLiner.Types.Figure2D();
                    Figure2D.Kind = zLNSFDLiner.Enums.Figure2DKind.Line;
                    Figure2D.Figure = Line;
                    figures.Add(Figure2D);
                }
            }
            #endregion
        }
    }
}
