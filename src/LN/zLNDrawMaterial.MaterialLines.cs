/*
 * Turns the thickness figures of one material set into outline line lists for drawing, and writes
 * those figures into a drawing document. BuildMaterialLines walks set.MatThickFig and trims the
 * base line at set.CutLine when CutLR is nonzero. It routes each entry by plate kind and Kind to
 * ExtractOutlineLines, CollectOutlinePair, SplitOutlineLines or AddThickFigureLines, and
 * MergeOutlineLines folds their low and high lists into the running results. The helpers turn
 * their lines to run along a reference line and then exchange low and high by a side test, so
 * callers can rely on that ordering. CollectMaterialIds writes web and flange figures with
 * continuous-edge headers through WriteFiguresToDocument and gathers the returned data IDs.
 */
using System.Collections.Generic;   //List<T>

using SFBz = SteelFrame.BarModel;

namespace LN {
    public partial class zLNDrawMaterial {

        /// <summary>
        /// Returns true only for a non-null joint of kind SRCCom whose Plate list holds at least
        /// one Erection_Piece_Up or Erection_Piece_Down plate. A null joint, any other kind or an
        /// empty plate list gives false, and the loop stops at the first match.
        /// </summary>
        private static bool HasErectionPiece(zLNSFDLiner.Types.JointI ji) {
            bool ok = false;
            if (ji != null && ji.Kind == zLNSFDLiner.Enums.JointIKind.SRCCom) {
                for (int i = 0; i < ji.Plate.Count; ++i) {
                    zLNSFDLiner.Types.Plate plate = ji.Plate[i];
                    if (plate.Kind == zLNSFDLiner.Enums.PlateKind.Erection_Piece_Up || plate.Kind == zLNSFDLiner.Enums.PlateKind.Erection_Piece_Down) {
                        ok = true;
                        break;
                    }
                }
            }
            return ok;
        }

        /// <summary>
        /// Maps a plate-add kind to Calc_PlateExInfo flags combined with bitwise OR. For example,
        /// Scallop yields Scallop|OutlineR|CurveR, and ScallopJointCut adds JointCut to that same
        /// set. Any kind not listed falls to All.
        /// </summary>
        private static zLNSFDLiner.Enums.Calc_PlateExInfo GetPlateExInfo(zLNDrawMaterial.DrawEnums.PlateAddKind kind) {
            switch (kind) {
                case zLNDrawMaterial.DrawEnums.PlateAddKind.PlanGeneral: return zLNSFDLiner.Enums.Calc_PlateExInfo.PlanGeneral;
                case zLNDrawMaterial.DrawEnums.PlateAddKind.Scallop: return zLNSFDLiner.Enums.Calc_PlateExInfo.Scallop | zLNSFDLiner.Enums.Calc_PlateExInfo.OutlineR | zLNSFDLiner.Enums.Calc_PlateExInfo.CurveR;
                case zLNDrawMaterial.DrawEnums.PlateAddKind.All_NonJointCut: return zLNSFDLiner.Enums.Calc_PlateExInfo.WeldGap | zLNSFDLiner.Enums.Calc_PlateExInfo.Gusset_UDSpace | zLNSFDLiner.Enums.Calc_PlateExInfo.Gusset_UpCut | zLNSFDLiner.Enums.Calc_PlateExInfo.Scallop | zLNSFDLiner.Enums.Calc_PlateExInfo.OutlineR | zLNSFDLiner.Enums.Calc_PlateExInfo.CurveR | zLNSFDLiner.Enums.Calc_PlateExInfo.WeldTip;
                case zLNDrawMaterial.DrawEnums.PlateAddKind.ScallopJointCut: return zLNSFDLiner.Enums.Calc_PlateExInfo.Scallop | zLNSFDLiner.Enums.Calc_PlateExInfo.OutlineR | zLNSFDLiner.Enums.Calc_PlateExInfo.CurveR | zLNSFDLiner.Enums.Calc_PlateExInfo.JointCut; 
                case zLNDrawMaterial.DrawEnums.PlateAddKind.JointCut: return zLNSFDLiner.Enums.Calc_PlateExInfo.JointCut;
                default: return zLNSFDLiner.Enums.Calc_PlateExInfo.All;
            }
        }

        /// <summary>
        /// PlanGeneral, Scallop, ScallopJointCut and JointCut share Mat_WeldNormal. Every other
        /// kind, such as All_NonJointCut, gets Mat_WeldDetail.
        /// </summary>
        private static zLNSFDLiner.Enums.Calc_ThickFig GetThickFig(zLNDrawMaterial.DrawEnums.PlateAddKind kind) {
            switch (kind) {
                case zLNDrawMaterial.DrawEnums.PlateAddKind.PlanGeneral:
                case zLNDrawMaterial.DrawEnums.PlateAddKind.Scallop:
                case zLNDrawMaterial.DrawEnums.PlateAddKind.ScallopJointCut:
                case zLNDrawMaterial.DrawEnums.PlateAddKind.JointCut: return zLNSFDLiner.Enums.Calc_ThickFig.Mat_WeldNormal;
                default: return zLNSFDLiner.Enums.Calc_ThickFig.Mat_WeldDetail;
            }
        }

        /// <summary>
        /// baseLine starts as set.BaseLine and is cut at set.CutLine. lowLines and highLines
        /// receive merged outline lines from the entries, and lowFigs and highFigs receive
        /// edge-thickness figures from the web-pair and AddThickFigureLines paths. All four lists
        /// are always non-null, though they may be empty.
        /// </summary>
        private static void BuildMaterialLines(zLNMaterialSide.Enums.DView view, ref DrawInfo.MatThickFigureSet set, out Geometry.zDL_Line baseLine, out List<Geometry.zDL_Line> lowLines, out List<Geometry.zDL_Line> highLines, out List<zLNSFDLiner.Types.Figure2D> lowFigs, out List<zLNSFDLiner.Types.Figure2D> highFigs) {
            baseLine = set.BaseLine;
            lowLines = new List<Geometry.zDL_Line>();
            highLines = new List<Geometry.zDL_Line>();
            lowFigs = new List<zLNSFDLiner.Types.Figure2D>();
            highFigs = new List<zLNSFDLiner.Types.Figure2D>();
            // CutLR 0 means no cut. Otherwise the base line is cut where it crosses set.CutLine:
            // value 2 moves its start point there, and any other nonzero value moves its end
            // point.
            if (set.CutLR != 0) {
                Geometry.zDL_Point ps = new Geometry.zDL_Point();
                Geometry.zDLCAD.Cross.LineToLine(ref baseLine, ref set.CutLine, ref ps);
                if (set.CutLR != 2) {
                    baseLine.Pe = ps;
                }
                else {
                    baseLine.Ps = ps;
                }
            }
            for (int i = 0; i < set.MatThickFig.Count; ++i) {
                DrawInfo.ThickFigure bd = set.MatThickFig[i];
                // CenterPartsLine is indexed by the entry's PartsNo, so each entry needs a valid
                // part index. This line is the reference for orienting and merging the entry's
                // outlines.
                Geometry.zDL_Line partLine = set.CenterPartsLine[bd.PartsNo];
                // Web entries: Kind 0 keeps both sides in Fig1 and splits them by index ranges,
                // while any other Kind keeps one side in Fig1 and the other in Fig2.
                if (bd.PlateKind == zLNSFDLiner.Enums.PlateKind.Material_Web) {
                    List<Geometry.zDL_Line> outlineLow;
                    List<Geometry.zDL_Line> outlineHigh;
                    if (set.MatThickFig[i].Kind == 0) {
                        ExtractOutlineLines(ref set, ref bd.Fig1, out outlineLow, out outlineHigh);
                    } else {
                        CollectOutlinePair(ref set, ref bd.Fig1, ref bd.Fig2, out outlineLow, out outlineHigh);
                        // Clearing drops edge figures collected for earlier entries. CutLR 1 keeps
                        // only EdgeThickLF, 2 keeps only EdgeThickRG, and anything else keeps
                        // both.
                        lowFigs.Clear();
                        if (set.CutLR == 1) {
                            lowFigs.Add(bd.EdgeThickLF);
                        }
                        else if (set.CutLR == 2) {
                            lowFigs.Add(bd.EdgeThickRG);
                        }
                        else {
                            lowFigs.Add(bd.EdgeThickLF);
                            lowFigs.Add(bd.EdgeThickRG);
                        }
                    }
                    // MergeOutlineLines may replace the running lists rather than append to them,
                    // so an earlier entry's lines can be dropped.
                    MergeOutlineLines(ref partLine, outlineLow, outlineHigh, ref lowLines, ref highLines);
                }
                else if (set.MatThickFig[i].Kind != 1) {
                    List<zLNSFDLiner.Types.Figure2D> fig = bd.Fig1;
                    if (set.CutLR != 0) {
                        // (byte)(CutLR - 1) turns cut mode 1 into 0 and 2 into 1. When CutLR is 0
                        // the clip is skipped and fig stays as Fig1 itself.
                        ClipFiguresToLine(ref bd.Fig1, 0, (byte)(set.CutLR - 1), ref set.CutLine, out fig);
                    }
                    List<Geometry.zDL_Line> flgLow;
                    List<Geometry.zDL_Line> flgHigh;
                    SplitOutlineLines(ref fig, ref set.BaseLine, out flgLow, out flgHigh);
                    MergeOutlineLines(ref partLine, flgLow, flgHigh, ref lowLines, ref highLines);
                }
                else if (bd.Fig1.Count != 0 && bd.Fig2.Count != 0 && bd.Fig1[0].Kind == zLNSFDLiner.Enums.Figure2DKind.Line && bd.Fig2[0].Kind == zLNSFDLiner.Enums.Figure2DKind.Line) {
                    List<zLNSFDLiner.Types.Figure2D> fig1 = bd.Fig1;
                    if (set.CutLR != 0) {
                        ClipFiguresToLine(ref bd.Fig1, 1, (byte)(set.CutLR - 1), ref set.CutLine, out fig1);
                    }
                    // Clipping can remove every figure; the entry is then skipped.
                    if (fig1.Count != 0) {
                        List<zLNSFDLiner.Types.Figure2D> fig2 = bd.Fig2;
                        if (set.CutLR != 0) {
                            ClipFiguresToLine(ref bd.Fig2, 1, (byte)(set.CutLR - 1), ref set.CutLine, out fig2);
                        }
                        if (fig2.Count != 0) {
                            // The side test works on the first figure of each list, reduced to a
                            // segment. midPos is the midpoint of fig1's first line and footPos is
                            // its counterpart on the part line. partRelation gives the side of
                            // that first line on which the part line lies, and secondRelation
                            // gives the side on which fig2 starts.
                            Geometry.zDL_Line firstLine = ToLineSegment(fig1[0]);
                            Geometry.zDL_Point midPos = default(Geometry.zDL_Point);
                            Geometry.zDLCAD.MidPos.Line(ref firstLine.Ps, ref firstLine.Pe, ref midPos);
                            Geometry.zDL_Point footPos = default(Geometry.zDL_Point);
                            Geometry.zDLCAD.Cross.PointToLine(ref midPos, ref partLine.Ps, ref partLine.Pe, ref footPos);
                            Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult partRelation = Geometry.zDLCAD.Check.RelationLineToPoint(ref footPos, ref firstLine.Ps, ref firstLine.Pe);
                            Geometry.zDL_Line secondLine = ToLineSegment(fig2[0]);
                            Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult secondRelation = Geometry.zDLCAD.Check.RelationLineToPoint(ref secondLine.Ps, ref firstLine.Ps, ref firstLine.Pe);
                            // When the part line and fig2 fall on different sides of fig1's first
                            // line, fig1 lies between them, so the lists are exchanged.
                            // Afterwards, by these side tests, fig1 is the outline farther from
                            // the part line.
                            if (partRelation != secondRelation) {
                                Geometry.CommonUtil.Swap(ref fig1, ref fig2);
                            }
                            // flg_Out is set only while both result lists are still empty. So fig2
                            // is added only when this entry is the first to contribute anything;
                            // later entries add just fig1.
                            byte flg_Out = 0;
                            if (lowLines.Count == 0 && highLines.Count == 0) {
                                flg_Out = 1;
                            }
                            // Side 0 lets AddThickFigureLines choose low or high from where fig1
                            // starts relative to the part line.
                            AddThickFigureLines(ref set, i, ref fig1, 0, ref lowLines, ref highLines, ref lowFigs, ref highFigs);
                            if (flg_Out != 0) {
                                // fig2 is forced to the side fig1 did not take. If fig1 landed in
                                // lowLines, fig2 goes high (2); if fig1 landed high or nowhere,
                                // fig2 goes low (1).
                                byte side;
                                if (lowLines.Count != 0) {
                                    side = 2;
                                }
                                else {
                                    side = 1;
                                }
                                AddThickFigureLines(ref set, i, ref fig2, side, ref lowLines, ref highLines, ref lowFigs, ref highFigs);
                            }
                        }
                    }
                }
            }
            // Any NaN coordinate left by the geometry calls becomes 0.0. zDL_Line must be a
            // reference type, since its fields are passed by ref through list indexers, so setting
            // fields on line changes the stored items.
            for (int j = 0; j < lowLines.Count; ++j) {
                Geometry.zDL_Line line = lowLines[j];
                if (double.IsNaN(line.Ps.X)) {
                    line.Ps.X = 0.0;
                }
                if (double.IsNaN(line.Ps.Y)) {
                    line.Ps.Y = 0.0;
                }
                if (double.IsNaN(line.Pe.X)) {
                    line.Pe.X = 0.0;
                }
                if (double.IsNaN(line.Pe.Y)) {
                    line.Pe.Y = 0.0;
                }
            }
            // Same NaN clean-up for the high lines.
            for (int k = 0; k < highLines.Count; ++k) {
                Geometry.zDL_Line line = highLines[k];
                if (double.IsNaN(line.Ps.X)) {
                    line.Ps.X = 0.0;
                }
                if (double.IsNaN(line.Ps.Y)) {
                    line.Ps.Y = 0.0;
                }
                if (double.IsNaN(line.Pe.X)) {
                    line.Pe.X = 0.0;
                }
                if (double.IsNaN(line.Pe.Y)) {
                    line.Pe.Y = 0.0;
                }
            }
        }

        /// <summary>
        /// Adds the Line figures of one list as a low or high outline of entry index. side 1 forces
        /// low and side 2 forces high. side 0 sends the lines low if the chain starts Right of the
        /// part line and high if it starts Left; a start lying on the line adds nothing. Non-Line
        /// figures are ignored, and a list with no lines returns without touching any output.
        /// </summary>
        private static void AddThickFigureLines(ref DrawInfo.MatThickFigureSet set, int index, ref List<zLNSFDLiner.Types.Figure2D> figures, byte side, ref List<Geometry.zDL_Line> outLow, ref List<Geometry.zDL_Line> outHi, ref List<zLNSFDLiner.Types.Figure2D> figLow, ref List<zLNSFDLiner.Types.Figure2D> figHi) {
            List<Geometry.zDL_Line> list = new List<Geometry.zDL_Line>();
            for (int i = 0; i < figures.Count; ++i) {
                zLNSFDLiner.Types.Figure2D figure2D = figures[i];
                if (figure2D.Kind == zLNSFDLiner.Enums.Figure2DKind.Line) {
                    Geometry.zDL_Line item = (Geometry.zDL_Line)figure2D.Figure;
                    list.Add(item);
                }
            }
            if (list.Count == 0) {
                return;
            }
            DrawInfo.ThickFigure bd = set.MatThickFig[index];
            Geometry.zDL_Line orgLine = set.CenterPartsLine[bd.PartsNo];
            Geometry.zDL_Line left = new Geometry.zDL_Line();
            // The first start and last end are mapped onto the part line. If their span does not
            // point the same way as the part line (IsSameAngle), the chain is reversed and each
            // line's ends are swapped. Example: A→B, B→C becomes C→B, B→A.
            Geometry.zDLCAD.Cross.PointToLine(ref list[0].Ps, ref orgLine.Ps, ref orgLine.Pe, ref left.Ps);
            Geometry.zDLCAD.Cross.PointToLine(ref list[list.Count - 1].Pe, ref orgLine.Ps, ref orgLine.Pe, ref left.Pe);
            bool flag = IsSameAngle(ref orgLine, ref left);
            if (!flag) {
                list.Reverse();
                for (int k = 0; k < list.Count; ++k) {
                    Geometry.zDL_Point.Swap(ref list[k].Ps, ref list[k].Pe);
                }
            }
            // The side test runs after reorientation, so it uses the new first start point against
            // the part line's own direction.
            Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult relationLineToPointResult = Geometry.zDLCAD.Check.RelationLineToPoint(ref list[0].Ps, ref orgLine.Ps, ref orgLine.Pe);
            if ((side == 1) || (side == 0 && relationLineToPointResult == Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult.Right)) {
                // null on the other side leaves that output untouched. The edge figures follow the
                // CutLR rule: 1 gives LF, 2 gives RG, anything else both.
                MergeOutlineLines(ref orgLine, list, null, ref outLow, ref outHi);
                if (set.CutLR == 1) {
                    figLow.Add(bd.EdgeThickLF);
                }
                else if (set.CutLR == 2) {
                    figLow.Add(bd.EdgeThickRG);
                }
                else {
                    figLow.Add(bd.EdgeThickLF);
                    figLow.Add(bd.EdgeThickRG);
                }
            }
            else if ((side == 2) || (side == 0 && relationLineToPointResult == Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult.Left)) {
                MergeOutlineLines(ref orgLine, null, list, ref outLow, ref outHi);
                if (set.CutLR == 1) {
                    figHi.Add(bd.EdgeThickLF);
                }
                else if (set.CutLR == 2) {
                    figHi.Add(bd.EdgeThickRG);
                }
                else {
                    figHi.Add(bd.EdgeThickLF);
                    figHi.Add(bd.EdgeThickRG);
                }
            }
        }

        /// <summary>
        /// Reduces a figure to a segment for side tests. Circles and ellipses become a zero-length
        /// segment at their center. Arcs and elliptic arcs become their chord, or their center
        /// point when Comp reports both ends equal. Any other kind is cast to zDL_Line and its end
        /// points are copied into the new line.
        /// </summary>
        private static Geometry.zDL_Line ToLineSegment(zLNSFDLiner.Types.Figure2D figure) {
            Geometry.zDL_Line b = new Geometry.zDL_Line();
            switch (figure.Kind) {
                case zLNSFDLiner.Enums.Figure2DKind.Circle: {
                        Geometry.zDL_Circ circ = (Geometry.zDL_Circ)figure.Figure;
                        b.Ps = circ.Pc;
                        b.Pe = b.Ps;
                    }
                    break;
                case zLNSFDLiner.Enums.Figure2DKind.Ellipse: {
                        Geometry.zDL_Ellipse ellipse = (Geometry.zDL_Ellipse)figure.Figure;
                        b.Ps = ellipse.Pc;
                        b.Pe = b.Ps;
                    }
                    break;
                case zLNSFDLiner.Enums.Figure2DKind.Arc: {
                        Geometry.Arc2D arc = (Geometry.Arc2D)figure.Figure;
                        if (!arc.Ps.Comp(ref arc.Pe)) {
                            b.Ps = arc.Ps;
                            b.Pe = arc.Pe;
                            // This break leaves the switch, skipping the center-point fallback
                            // below.
                            break;
                        }
                        b.Ps = arc.Pc;
                        b.Pe = b.Ps;
                    }
                    break;
                case zLNSFDLiner.Enums.Figure2DKind.EllipseArc: {
                        Geometry.zDL_EllipseArc ellipseArc = (Geometry.zDL_EllipseArc)figure.Figure;
                        if (!ellipseArc.Ps.Comp(ref ellipseArc.Pe)) {
                            b.Ps = ellipseArc.Ps;
                            b.Pe = ellipseArc.Pe;
                            break;
                        }
                        b.Ps = ellipseArc.Pc;
                        b.Pe = b.Ps;
                    }
                    break;
                default: {
                        Geometry.zDL_Line line = (Geometry.zDL_Line)figure.Figure;
                        b.Ps = line.Ps;
                        b.Pe = line.Pe;
                    }
                    break;
            }
            return b;
        }

        /// <summary>
        /// Folds candidate low and high lists into the running outputs, leaving a null or empty
        /// candidate with no effect. An empty output takes the candidate list object itself.
        /// Otherwise the candidate replaces the whole output only if its first start lies Right of
        /// the output's first line (low) or Left of it (high). So each output holds one list, the
        /// farther one by this test, and nothing is appended.
        /// </summary>
        private static void MergeOutlineLines(ref Geometry.zDL_Line line, List<Geometry.zDL_Line> low, List<Geometry.zDL_Line> high, ref List<Geometry.zDL_Line> outLow, ref List<Geometry.zDL_Line> outHigh) {
            Geometry.zDL_Point lineDir = default(Geometry.zDL_Point);
            Geometry.zDLCAD.Vector.LineUnit(ref line.Ps, ref line.Pe, ref lineDir);
            if (low != null && low.Count != 0) {
                if (outLow.Count == 0) {
                    outLow = low;
                }
                else {
                    // The stored first line is copied so the swap below does not touch it. Its
                    // ends are mapped onto line, and an angle of exactly 180.0 between the mapped
                    // span and line means it runs backwards, so its ends are swapped before the
                    // side test. A value such as 179.999 leaves it as it is.
                    Geometry.zDL_Line firstLow = new Geometry.zDL_Line(outLow[0]);
                    Geometry.zDL_Point ps = default(Geometry.zDL_Point);
                    Geometry.zDLCAD.Cross.PointToLine(ref firstLow.Ps, ref line.Ps, ref line.Pe, ref ps);
                    Geometry.zDL_Point pe = default(Geometry.zDL_Point);
                    Geometry.zDLCAD.Cross.PointToLine(ref firstLow.Pe, ref line.Ps, ref line.Pe, ref pe);
                    Geometry.zDL_Point lowDir = default(Geometry.zDL_Point);
                    Geometry.zDLCAD.Vector.LineUnit(ref ps, ref pe, ref lowDir);
                    if (Geometry.zDLCAD.Angle.Vector2(ref lineDir, ref lowDir) == 180.0) {
                        Geometry.zDL_Point.Swap(ref firstLow.Ps, ref firstLow.Pe);
                    }
                    if (Geometry.zDLCAD.Check.RelationLineToPoint(ref low[0].Ps, ref firstLow.Ps, ref firstLow.Pe) == Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult.Right) {
                        outLow = low;
                    }
                }
            }
            if (high != null && high.Count != 0) {
                if (outHigh.Count == 0) {
                    outHigh = high;
                }
                else {
                    // Same test for the high side, where the candidate wins when it starts Left of
                    // the stored first line.
                    Geometry.zDL_Line firstHigh = new Geometry.zDL_Line(outHigh[0]);
                    Geometry.zDL_Point ps2 = default(Geometry.zDL_Point);
                    Geometry.zDLCAD.Cross.PointToLine(ref firstHigh.Ps, ref line.Ps, ref line.Pe, ref ps2);
                    Geometry.zDL_Point pe2 = default(Geometry.zDL_Point);
                    Geometry.zDLCAD.Cross.PointToLine(ref firstHigh.Pe, ref line.Ps, ref line.Pe, ref pe2);
                    Geometry.zDL_Point highDir = default(Geometry.zDL_Point);
                    Geometry.zDLCAD.Vector.LineUnit(ref ps2, ref pe2, ref highDir);
                    if (Geometry.zDLCAD.Angle.Vector2(ref lineDir, ref highDir) == 180.0) {
                        Geometry.zDL_Point.Swap(ref firstHigh.Ps, ref firstHigh.Pe);
                    }
                    if (Geometry.zDLCAD.Check.RelationLineToPoint(ref high[0].Ps, ref firstHigh.Ps, ref firstHigh.Pe) == Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult.Left) {
                        outHigh = high;
                    }
                }
            }
        }

        /// <summary>
        /// Builds low and high from new zDL_Line objects made from the Line figures. Tags are read
        /// first: Flg_OutlineLF goes low and Flg_OutlineRG goes high, and non-Line figures are
        /// skipped.
        /// </summary>
        private static void SplitOutlineLines(ref List<zLNSFDLiner.Types.Figure2D> figures, ref Geometry.zDL_Line baseLine, out List<Geometry.zDL_Line> low, out List<Geometry.zDL_Line> high) {
            low = new List<Geometry.zDL_Line>();
            high = new List<Geometry.zDL_Line>();
            //低い方、高い方

            //全体形状
            for (int i = 0; i < figures.Count; ++i) {
                zLNSFDLiner.Types.Figure2D figure2D = figures[i];

                if (figure2D.Kind == zLNSFDLiner.Enums.Figure2DKind.Line) {
                    if (figure2D.SideKind == zLNSFDLiner.Enums.Figure2DSideKind2.Flg_OutlineLF) {
                        low.Add(new Geometry.zDL_Line((Geometry.zDL_Line)figure2D.Figure));
                    }
                    if (figure2D.SideKind == zLNSFDLiner.Enums.Figure2DSideKind2.Flg_OutlineRG) {
                        high.Add(new Geometry.zDL_Line((Geometry.zDL_Line)figure2D.Figure));
                    }
                }
            }
            //u,l行処理
            if (low.Count == 0 || high.Count == 0) {
                // A side that got no tagged line is filled by geometry against baseLine taken from
                // Pe to Ps. A line with both ends Left goes low, and one with both ends Right goes
                // high. Each side is filled only while empty, so this adds at most one line per
                // side, and the scan stops once both sides have one.
                for (int i = 0; i < figures.Count; ++i) {
                    zLNSFDLiner.Types.Figure2D figure2D = figures[i];
                    if (figure2D.Kind == zLNSFDLiner.Enums.Figure2DKind.Line) {
                        Geometry.zDL_Line value = (Geometry.zDL_Line)figure2D.Figure;
                        if (low.Count == 0 && Geometry.zDLCAD.Check.RelationLineToPoint(ref value.Ps, ref baseLine.Pe, ref baseLine.Ps) == Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult.Left && Geometry.zDLCAD.Check.RelationLineToPoint(ref value.Pe, ref baseLine.Pe, ref baseLine.Ps) == Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult.Left) {
                            low.Add(new Geometry.zDL_Line(ref value));
                        }
                        if (high.Count == 0 && Geometry.zDLCAD.Check.RelationLineToPoint(ref value.Ps, ref baseLine.Pe, ref baseLine.Ps) == Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult.Right && Geometry.zDLCAD.Check.RelationLineToPoint(ref value.Pe, ref baseLine.Pe, ref baseLine.Ps) == Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult.Right) {
                            high.Add(new Geometry.zDL_Line(ref value));
                        }
                        if (low.Count != 0 && high.Count != 0) {
                            break;
                        }
                    }
                }
            }
            // Each non-empty side is turned to run along baseLine, the same way
            // AddThickFigureLines does against the part line: it is reversed and its ends swapped
            // when its mapped span points the other way.
            for (int i = 0; i < 2; ++i) {
                List<Geometry.zDL_Line> list = new List<Geometry.zDL_Line>();
                if (i == 0) {
                    list = low;
                }
                else {
                    list = high;
                }
                if (list.Count != 0) {
                    Geometry.zDL_Line left = new Geometry.zDL_Line();
                    Geometry.zDLCAD.Cross.PointToLine(ref list[0].Ps, ref baseLine.Ps, ref baseLine.Pe, ref left.Ps);
                    Geometry.zDLCAD.Cross.PointToLine(ref list[list.Count - 1].Pe, ref baseLine.Ps, ref baseLine.Pe, ref left.Pe);
                    bool flag = IsSameAngle(ref baseLine, ref left);
                    if (!flag) {
                        list.Reverse();
                        for (int j = 0; j < list.Count; ++j) {
                            Geometry.zDL_Point.Swap(ref list[j].Ps, ref list[j].Pe);
                        }
                    }
                }
            }
            // With both sides present, high must not start Right of the chord from low's first
            // start to low's last end. If it does, the lists are exchanged.
            if (low.Count != 0 && high.Count != 0) {
                Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult relation = Geometry.zDLCAD.Check.RelationLineToPoint(ref high[0].Ps, ref low[0].Ps, ref low[low.Count - 1].Pe);
                if (relation == Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult.Right) {
                    Geometry.CommonUtil.Swap(ref low, ref high);
                }
            }
        }

        /// <summary>
        /// Splits a Kind 0 web outline into low and high. FindWebRanges gives inclusive [first,
        /// last] index ranges into figures: rangeB starts as the LF range and rangeA as the RG
        /// range.
        /// </summary>
        private static void ExtractOutlineLines(ref DrawInfo.MatThickFigureSet set, ref List<zLNSFDLiner.Types.Figure2D> figures, out List<Geometry.zDL_Line> low, out List<Geometry.zDL_Line> high) {
            low = new List<Geometry.zDL_Line>();
            high = new List<Geometry.zDL_Line>();
            int[] rangeA;
            int[] rangeB;
            int[] rangeC;
            int[] rangeD;
            List<int[]> rangeListA;
            List<int[]> rangeListB;
            FindWebRanges(ref figures, out rangeA, out rangeB, out rangeC, out rangeD, out rangeListA, out rangeListB);
            int lfStart = rangeB[0];
            int lfEnd = rangeB[1];
            int rgStart = rangeA[0];
            int rgEnd = rangeA[1];
            // The LF range's start and end points are mapped onto set.CenterLine. If that span's
            // angle differs from the center line's (Comp.DEG), the two points are exchanged so the
            // LF edge is taken in the center line's direction.
            Geometry.zDL_Point startPos = GetEdgeEndPoint(0, lfStart, ref figures);
            Geometry.zDL_Point ps = default(Geometry.zDL_Point);
            Geometry.zDLCAD.Cross.PointToLine(ref startPos, ref set.CenterLine.Ps, ref set.CenterLine.Pe, ref ps);
            Geometry.zDL_Point endPos = GetEdgeEndPoint(1, lfEnd, ref figures);
            Geometry.zDL_Point pe = default(Geometry.zDL_Point);
            Geometry.zDLCAD.Cross.PointToLine(ref endPos, ref set.CenterLine.Ps, ref set.CenterLine.Pe, ref pe);
            double edgeAngle = Geometry.zDLCAD.Angle.Line(ref ps, ref pe);
            double centerAngle = Geometry.zDLCAD.Angle.Line(ref set.CenterLine.Ps, ref set.CenterLine.Pe);
            if (!Geometry.zDLCAD.Comp.DEG(edgeAngle, centerAngle)) {
                Geometry.zDL_Point.Swap(ref startPos, ref endPos);
            }
            Geometry.zDL_Point rgPos = GetEdgeEndPoint(0, rgStart, ref figures);
            // If the RG range starts Right of that directed LF edge, the two index ranges are
            // exchanged along with their roles.
            Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult relation = Geometry.zDLCAD.Check.RelationLineToPoint(ref rgPos, ref startPos, ref endPos);
            if (relation == Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult.Right) {
                Geometry.CommonUtil.Swap(ref lfStart, ref rgStart);
                Geometry.CommonUtil.Swap(ref lfEnd, ref rgEnd);
            }
            List<zLNSFDLiner.Types.Figure2D> sided = new List<zLNSFDLiner.Types.Figure2D>();
            // Tags a new Figure2D built from each input. An index in both ranges ends up RG
            // because that check runs second.
            for (int i = 0; i < figures.Count; ++i) {
                zLNSFDLiner.Types.Figure2D figure2D = new zLNSFDLiner.Types.Figure2D(figures[i]);
                sided.Add(figure2D);
                if (lfStart <= i && i <= lfEnd) {
                    figure2D.SideKind = zLNSFDLiner.Enums.Figure2DSideKind2.Flg_OutlineLF;
                }
                if (rgStart <= i && i <= rgEnd) {
                    figure2D.SideKind = zLNSFDLiner.Enums.Figure2DSideKind2.Flg_OutlineRG;
                }
            }
            // Clipping uses mode 1, then SplitOutlineLines turns the tags into low and high lists
            // against set.BaseLine.
            List<zLNSFDLiner.Types.Figure2D> clipped = sided;
            if (set.CutLR != 0) {
                ClipFiguresToLine(ref sided, 1, (byte)(set.CutLR - 1), ref set.CutLine, out clipped);
            }
            SplitOutlineLines(ref clipped, ref set.BaseLine, out low, out high);
        }

        /// <summary>
        /// Builds low from the Line figures of figures1 and high from those of figures2, clipping
        /// each first when CutLR is nonzero. It returns as soon as a side clips to nothing or has
        /// no Line figure, so callers can get low filled with high empty, or both empty.
        /// </summary>
        private static void CollectOutlinePair(ref DrawInfo.MatThickFigureSet set, ref List<zLNSFDLiner.Types.Figure2D> figures1, ref List<zLNSFDLiner.Types.Figure2D> figures2, out List<Geometry.zDL_Line> low, out List<Geometry.zDL_Line> high) {
            low = new List<Geometry.zDL_Line>();
            high = new List<Geometry.zDL_Line>();
            List<zLNSFDLiner.Types.Figure2D> clipped1 = figures1;
            if (set.CutLR != 0) {
                ClipFiguresToLine(ref figures1, 1, (byte)(set.CutLR - 1), ref set.CutLine, out clipped1);
            }
            if (clipped1.Count == 0) {
                return;
            }
            for (int i = 0; i < clipped1.Count; ++i) {
                zLNSFDLiner.Types.Figure2D figure2D = clipped1[i];
                if (figure2D.Kind == zLNSFDLiner.Enums.Figure2DKind.Line) {
                    Geometry.zDL_Line item = (Geometry.zDL_Line)figure2D.Figure;
                    low.Add(item);
                }
            }
            if (low.Count == 0) {
                return;
            }
            List<zLNSFDLiner.Types.Figure2D> clipped2 = figures2;
            if (set.CutLR != 0) {
                ClipFiguresToLine(ref figures2, 1, (byte)(set.CutLR - 1), ref set.CutLine, out clipped2);
            }
            if (clipped2.Count == 0) {
                return;
            }
            for (int i = 0; i < clipped2.Count; ++i) {
                zLNSFDLiner.Types.Figure2D figure2D = clipped2[i];
                if (figure2D.Kind == zLNSFDLiner.Enums.Figure2DKind.Line) {
                    Geometry.zDL_Line item2 = (Geometry.zDL_Line)figure2D.Figure;
                    high.Add(item2);
                }
            }
            if (high.Count == 0) {
                return;
            }
            // Orientation is judged from low alone against set.CenterLine. Both lists are then
            // reversed and end-swapped together so they keep running the same way.
            Geometry.zDL_Line left = new Geometry.zDL_Line();
            Geometry.zDLCAD.Cross.PointToLine(ref low[0].Ps, ref set.CenterLine.Ps, ref set.CenterLine.Pe, ref left.Ps);
            Geometry.zDLCAD.Cross.PointToLine(ref low[low.Count - 1].Pe, ref set.CenterLine.Ps, ref set.CenterLine.Pe, ref left.Pe);
            bool flag = IsSameAngle(ref set.CenterLine, ref left);
            if (!flag) {
                low.Reverse();
                for (int j = 0; j < low.Count; ++j) {
                    Geometry.zDL_Point.Swap(ref low[j].Ps, ref low[j].Pe);
                }
                high.Reverse();
                for (int k = 0; k < high.Count; ++k) {
                    Geometry.zDL_Point.Swap(ref high[k].Ps, ref high[k].Pe);
                }
            }
            // Unlike SplitOutlineLines, this side test uses only low's first line: if high starts
            // Right of it, the lists are exchanged.
            if (Geometry.zDLCAD.Check.RelationLineToPoint(ref high[0].Ps, ref low[0].Ps, ref low[0].Pe) == Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult.Right) {
                Geometry.CommonUtil.Swap(ref low, ref high);
            }
        }

        /// <summary>
        /// Writes the figures of every entry whose Flag is DataFlg.All into doc and gathers the
        /// returned data IDs in dataID_All. kind and rgKind decide which left and right
        /// continuous-edge headers also act as closing headers. partsFlg selects per-item ID lists,
        /// and ms with fui gates the extra channel headers.
        /// </summary>
        private static void CollectMaterialIds(ref DrawInfo.MatThickFigureSet set, byte kind, byte rgKind, byte partsFlg, zLNSFDLiner.Enums.MaterialSet ms, byte fui, ref SteelFrame.DrawingDocument.DocumentTypes.FHeader hd, ref SteelFrame.DrawingDocument doc, out List<int> dataID_All) {
            dataID_All = new List<int>();
            //PlateKind順に並び変え
            List<int> order = new List<int>();
            // Webs are inserted at the front and flanges appended, so webs are written first in
            // reverse index order, then flanges in index order. Example: entries 0 flange, 1 web,
            // 2 flange, 3 web give order 3, 1, 0, 2. Other plate kinds and flags are left out.
            for (int i = 0; i < set.MatThickFig.Count; ++i) {
                DrawInfo.ThickFigure bd = set.MatThickFig[i];
                if (bd.Flag == DrawFlags.DataFlg.All) {
                    if (bd.PlateKind == zLNSFDLiner.Enums.PlateKind.Material_FlgUp || bd.PlateKind == zLNSFDLiner.Enums.PlateKind.Material_FlgDn) {
                        order.Add(i);
                    }
                    else if (bd.PlateKind == zLNSFDLiner.Enums.PlateKind.Material_Web) {
                        order.Insert(0, i);
                    }
                }
            }

            for (int j = 0; j < order.Count; ++j) {
                DrawInfo.ThickFigure bd = set.MatThickFig[order[j]];
                // Kind other than 1 writes Fig1 and Fig2 directly; Kind 1 goes to AddFlangeFLines.
                if (bd.Kind != 1) {

                    List<zLNSFDLiner.Types.Figure2D> figs;

                    //切断
                    figs = bd.Fig1;
                    if (set.CutLR != 0) {
                        ClipFiguresToLine(ref bd.Fig1, 0, (byte)(set.CutLR - 1), ref set.CutLine, out figs);
                    }

                    // headers always gets a left and a right header, built from FHeader_LfClose
                    // and FHeader_RgClose, and closeHeaders gets a subset. A flange side closes
                    // only when its kind is 0, while a web side closes whenever its kind is not 1.
                    // So kind 2 closes webs but not flanges.
                    List<DrawInfo.DrawHeader> closeHeaders = new List<DrawInfo.DrawHeader>();
                    List<DrawInfo.DrawHeader> headers = new List<DrawInfo.DrawHeader>();
                    if (bd.PlateKind != zLNSFDLiner.Enums.PlateKind.Material_Web) {

                         // フランジ
                          //開先線・連続発生用ヘッダ情報
                        DrawInfo.DrawHeader item = new DrawInfo.DrawHeader(zLNSFDLiner.Enums.Figure2DSideKind2.Flg_LenzokuLF, ref bd.FHeader_LfClose);
                        headers.Add(item);
                        if (kind == 0) {
                            closeHeaders.Add(item);
                        }
                    }
                    else {

                         // ウエブ
                          //開先線・連続発生用ヘッダ情報
                        DrawInfo.DrawHeader item2 = new DrawInfo.DrawHeader(zLNSFDLiner.Enums.Figure2DSideKind2.Web_LenzokuLF, ref bd.FHeader_LfClose);
                        headers.Add(item2);
                        if (kind != 1) {
                            closeHeaders.Add(item2);
                        }
                    }
                    if (bd.PlateKind != zLNSFDLiner.Enums.PlateKind.Material_Web) {

                         // フランジ
                          //開先線・連続発生用ヘッダ情報
                        DrawInfo.DrawHeader item3 = new DrawInfo.DrawHeader(zLNSFDLiner.Enums.Figure2DSideKind2.Flg_LenzokuRG, ref bd.FHeader_RgClose);
                        headers.Add(item3);
                        if (rgKind == 0) {
                            closeHeaders.Add(item3);
                        }
                    }
                    else {

                         // ウエブ
                          //開先線・連続発生用ヘッダ情報
                        DrawInfo.DrawHeader item4 = new DrawInfo.DrawHeader(zLNSFDLiner.Enums.Figure2DSideKind2.Web_LenzokuRG, ref bd.FHeader_RgClose);
                        headers.Add(item4);
                        if (rgKind != 1) {
                            closeHeaders.Add(item4);
                        }
                    }

                    // Single channel webs get two extra continuous-work headers built from hd, but
                    // only for four pairings of ms and fui. These are vertical-left sets with 1,
                    // vertical-right with 3, horizontal-up with 4 and horizontal-down with 2. The
                    // extra headers go into headers but never into closeHeaders.
                    if (bd.PlateKind == zLNSFDLiner.Enums.PlateKind.Material_Web && set.Pair == SFBz.BarEnums.Pair.Single && set.Shape[0] == SFBz.BarEnums.Shape.Channel) {
                            if ((ms == zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft || ms == zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft) && fui == 1 || (ms == zLNSFDLiner.Enums.MaterialSet.VerticalUpRight || ms == zLNSFDLiner.Enums.MaterialSet.VerticalDownRight) && fui == 3 || (ms == zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp || ms == zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp) && fui == 4 || (ms == zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown || ms == zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown) && fui == 2) {
                                DrawInfo.DrawHeader item5 = new DrawInfo.DrawHeader(zLNSFDLiner.Enums.Figure2DSideKind2.LenzokuWork_LF, ref hd);
                                headers.Add(item5);
                                item5 = new DrawInfo.DrawHeader(zLNSFDLiner.Enums.Figure2DSideKind2.LenzokuWork_RG, ref hd);
                                headers.Add(item5);
                            }
                        }

                    // partsFlg 1 writes per item and keeps the IDs in bd.Fig1_DataID, copying only
                    // nonzero ones into dataID_All. Any other value adds every returned ID.
                    if (partsFlg != 1) {

                         //すべて連続で発生
                        List<int> ids;
                        WriteFiguresToDocument(ref figs, closeHeaders, 0, ref bd.FHeader, ref doc, headers, out ids);
                        dataID_All.AddRange(ids);
                    }
                    else {

                         //項目ごとにすべて連続で発生
                        WriteFiguresToDocument(ref figs, closeHeaders, 1, ref bd.FHeader, ref doc, headers, out bd.Fig1_DataID);
                        for (int k = 0; k < bd.Fig1_DataID.Count; ++k) {
                            if (bd.Fig1_DataID[k] != 0) {
                                dataID_All.Add(bd.Fig1_DataID[k]);
                            }
                        }
                    }

                    //切断２
                    figs = bd.Fig2;
                    if (set.CutLR != 0) {
                        ClipFiguresToLine(ref bd.Fig2, 0, (byte)(set.CutLR - 1), ref set.CutLine, out figs);
                    }

                    List<int> ids2;
                    // Fig2 is clipped the same way, but written with no headers in mode 0, and all
                    // its IDs are added.
                    WriteFiguresToDocument(ref figs, null, 0, ref bd.FHeader, ref doc, null, out ids2);
                    dataID_All.AddRange(ids2);
                }
                else {
                    // AddFlangeFLines gets the entry's index in set.MatThickFig, order[j], not the
                    // loop position.
                    AddFlangeFLines(ref set, order[j], kind, rgKind, partsFlg, ms, fui, hd, ref doc, ref dataID_All);
                }

                // AppendCutHeaderIds runs for every ordered entry, whichever Kind branch was
                // taken.
                AppendCutHeaderIds(set.CutLR, ref bd, ref set.CutLine, ref doc, ref dataID_All);

            }
        }
    }
}
