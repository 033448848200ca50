/*
 * Converts between lists of 2D figures and the elements of a DrawingDocument, in both directions.
 * The reference-parameter Add_Figure2DToF6x joins consecutive lines that share a direction. It
 * writes the remaining outline figures under an outline header and gathers their returned IDs into
 * one group. It then writes each hole, given as a 3D point, as a circle under an inside header.
 * The list overload calls it with no points and then draws hole records of four shapes on a
 * further inside header, gathering oval and rectangle pieces into named Units.
 * Copy_AdditinalFigure copies simple elements between two documents' same-named layers, and
 * Conv_F6xToFigure2D reads the outline group and the inside-layer arcs back into figure lists.
 */
using System;
using System.Collections.Generic;

using Geometry;
using SteelFrame;

using LNSFDLiner = LN.zLNSFDLiner;

namespace LN
{
    public partial class MasterDataStore
    {
        public static partial class PartsExProc
        {
            /*
             * Functions concernig '/PartsEx'
             */


            /// <summary>
            /// DrawingDocumentに外形線の集合を追加する
            /// </summary>
            /// <param name="vcolFig"></param>
            /// <param name="vcolFig_Hole"></param>
            /// <param name="robj_zSFF6x"></param>
            public static void Add_Figure2DToF6x(
                ref List<LNSFDLiner.Types.Figure2D> vcolFig,
                ref List<zDL_3DPoint> vcolFig_Hole,
                ref DrawingDocument robj_zSFF6x)
            {
                // Work runs in a fixed order: outline header and group first, then the merge pass,
                // then one document element per kept figure, then the group itself, and last the
                // holes under a separate inside header. Changing this order would add the group
                // before its IDs exist.
                DrawingDocument.DocumentTypes.FHeader w_hd;

                //外形線レイヤーの設定
                MasterDataStore.PartsExProc.CreateHeader_Outline(
                   ref robj_zSFF6x,
                   out w_hd);

                //ループをグループ化
                DrawingDocument.DocumentTypes.Group w_gr;
                // The group collects the element numbers that Real.Add returns for each outline
                // figure. It is only added to the document at the end of the conversion loop, once
                // every ID is in its Data list.
                MasterDataStore.PartsExProc.CreateGroup_Outline(out w_gr);

                //同じ向きの直線は繋ぐ
                List<LNSFDLiner.Types.Figure2D> w_colFig = new List<LNSFDLiner.Types.Figure2D>();
                // Merge pass: each line is compared only with the last figure already kept. For
                // (0,0)-(10,0) followed by (10,0)-(20,0), both unit vectors are (1,0). The end
                // (20,0) is written into the Pe of l[1], the previous line as read from w_colFig,
                // and the second line is not added.
                for (int i = 0; i < vcolFig.Count; i++)
                {
                    LNSFDLiner.Types.Figure2D w_fig = vcolFig[i];
                    bool w_flg = false;
                    // Only lines take part in merging. Circles, arcs and ellipses are always kept,
                    // and a line that follows one of them is never merged into it.
                    if (w_fig.Kind == LNSFDLiner.Enums.Figure2DKind.Line)
                    {
                        zDL_Line[] l = new zDL_Line[2];
                        l[0] = (zDL_Line)w_fig.Figure;
                        // The first figure has nothing to compare with and is always kept.
                        if (w_colFig.Count > 0)
                        {
                            LNSFDLiner.Types.Figure2D f = w_colFig[w_colFig.Count - 1];
                            if (f.Kind == LNSFDLiner.Enums.Figure2DKind.Line)
                            {
                                l[1] = (zDL_Line)f.Figure;
                                zDL_Point[] p = new zDL_Point[2];
                                // LineUnit yields the unit direction from Ps to Pe. Two lines
                                // drawn in opposite directions therefore get opposite vectors and
                                // are not joined. Only directions are compared, not whether the
                                // lines touch or lie on one line.
                                zDLCAD.Vector.LineUnit(ref l[0].Ps, ref l[0].Pe, ref p[0]);
                                zDLCAD.Vector.LineUnit(ref l[1].Ps, ref l[1].Pe, ref p[1]);
                                // When Comp reports the two unit vectors equal, w_flg is set so
                                // that the current line is not added as a figure of its own.
                                if (zDL_Point.Comp(ref p[0], ref p[1]))
                                {
                                    l[1].Pe = l[0].Pe;
                                    w_flg = true;
                                }
                            }
                        }
                    }
                    // Kept figures are added as a Figure2D constructed from w_fig, not as the
                    // input list item itself.
                    if (!w_flg) { w_colFig.Add(new LNSFDLiner.Types.Figure2D(ref w_fig)); }
                }

                //Unitに変換する
                for (int i = 0; i < w_colFig.Count; i++)
                {
                    LNSFDLiner.Types.Figure2D w_fig = w_colFig[i];
                    // w_id stays 0 for a figure kind none of the five cases handles, and that 0 is
                    // still added to the group below.
                    int w_id = 0;

                    switch (w_fig.Kind)
                    {
                        // A full circle is written as an FArc2, the same element type used for
                        // arcs. Conv_F6xToFigure2D tells the two apart again with IsCircle.
                        case LNSFDLiner.Enums.Figure2DKind.Circle:
                            {
                                zDL_Circ w_circ = (zDL_Circ)w_fig.Figure;
                                DrawingDocument.DocumentTypes.FArc2 w_farc = new DrawingDocument.DocumentTypes.FArc2(ref w_circ);
                                w_id = robj_zSFF6x.Real.Add(ref w_hd, ref w_farc);
                            }
                            break;
                        // An ellipse and an elliptic arc both become FEllipseArc elements. Reading
                        // back separates them with IsEllipse.
                        case LNSFDLiner.Enums.Figure2DKind.Ellipse:
                            {
                                zDL_Ellipse w_elipse = (zDL_Ellipse)w_fig.Figure;
                                DrawingDocument.DocumentTypes.FEllipseArc w_fellipse = new DrawingDocument.DocumentTypes.FEllipseArc(ref w_elipse);
                                w_id = robj_zSFF6x.Real.Add(ref w_hd, ref w_fellipse);
                            }
                            break;
                        case LNSFDLiner.Enums.Figure2DKind.Line:
                            {
                                zDL_Line w_line = (zDL_Line)w_fig.Figure;
                                DrawingDocument.DocumentTypes.FLine w_fline = new DrawingDocument.DocumentTypes.FLine(ref w_line);
                                w_id = robj_zSFF6x.Real.Add(ref w_hd, ref w_fline);
                            }
                            break;
                        case LNSFDLiner.Enums.Figure2DKind.Arc:
                            {
                                Arc2D w_arc = (Arc2D)w_fig.Figure;
                                DrawingDocument.DocumentTypes.FArc2 w_farc = new DrawingDocument.DocumentTypes.FArc2(ref w_arc);
                                w_id = robj_zSFF6x.Real.Add(ref w_hd, ref w_farc);
                            }
                            break;
                        case LNSFDLiner.Enums.Figure2DKind.EllipseArc:
                            {
                                zDL_EllipseArc w_ellipse_arc = (zDL_EllipseArc)w_fig.Figure;
                                DrawingDocument.DocumentTypes.FEllipseArc w_fellipse = new DrawingDocument.DocumentTypes.FEllipseArc(ref w_ellipse_arc);
                                w_id = robj_zSFF6x.Real.Add(ref w_hd, ref w_fellipse);
                            }
                            break;
                    }

                    // Group entries follow the order of w_colFig, so the outline is read back in
                    // the order it was written.
                    w_gr.Data.Add(w_id);
                }

                // Adding the group only after the loop means it already lists every outline
                // element ID.
                robj_zSFF6x.Real.Add(ref w_gr);


                //内ゾーンレイヤーの設定
                DrawingDocument.DocumentTypes.FHeader w_hd_i;

                // Holes go under their own header, w_hd_i, not the outline header, so they do not
                // end up in the outline group.
                MasterDataStore.PartsExProc.CreateHeader_Inside(
                    ref robj_zSFF6x,
                    out w_hd_i);

                // Each zDL_3DPoint carries the circle centre in X and Y and the radius, not the
                // diameter, in Z. For example, (5, 8, 3) becomes a circle centred at (5, 8) with R
                // 3. Only Pc and R are set; Ps and Pe keep their default values.
                for (int i = 0; i < vcolFig_Hole.Count; i++)
                {
                    DrawingDocument.DocumentTypes.FArc2 w_arc = new DrawingDocument.DocumentTypes.FArc2();
                    w_arc.Pc.X = vcolFig_Hole[i].X;
                    w_arc.Pc.Y = vcolFig_Hole[i].Y;
                    w_arc.R = vcolFig_Hole[i].Z;
                    robj_zSFF6x.Real.Add(ref w_hd_i, ref w_arc);
                }
            } // Add_Figure2DToF6x()


            /// <summary>
            /// DrawingDocumentに外形線の集合と初期化された穴の集合を追加する
            /// </summary>
            /// <param name="vcolFig"></param>
            /// <param name="vcolHole"></param>
            /// <param name="robjF6x"></param>
            public static void Add_Figure2DToF6x(
                List<LNSFDLiner.Types.Figure2D> vcolFig,
                List<MasterDataStore.Records.PartsEx_Hole> vcolHole,
                DrawingDocument robjF6x)
            {
                // An empty point list makes the called method's own hole loop add nothing, so all
                // holes in this overload come from the vcolHole records below.
                List<zDL_3DPoint> w_colFig_Hole = new List<zDL_3DPoint>();

                Add_Figure2DToF6x(
                     ref vcolFig,
                     ref w_colFig_Hole,
                     ref robjF6x);

                //初期化された穴レイヤーの設定
                DrawingDocument.DocumentTypes.FHeader w_hd_iH;

                // CreateHeader_Inside is called again here, and every shape drawn from the records
                // uses this new header, w_hd_iH.
                MasterDataStore.PartsExProc.CreateHeader_Inside(
                    ref robjF6x,
                    out w_hd_iH);

                // Each record is drawn according to its Shape. A shape outside the four handled
                // cases adds nothing to the document.
                foreach (MasterDataStore.Records.PartsEx_Hole fh in vcolHole)
                {
                    switch (fh.Shape)
                    {
                        case MasterDataStore.Enums.PartsEx.HoleShape.Circle:
                            {
                                DrawingDocument.DocumentTypes.FArc2 w_arc = new DrawingDocument.DocumentTypes.FArc2();
                                w_arc.Pc = fh.Pos;
                                // Diameter3 is a diameter, so it is halved: a Diameter3 of 20
                                // gives R 10.
                                w_arc.R = fh.Diameter3 / 2.0;
                                robjF6x.Real.Add(ref w_hd_iH, ref w_arc);
                            }
                            break;
                        case MasterDataStore.Enums.PartsEx.HoleShape.Oval:
                            {
                                //要素をUnitに追加し、Unit名に形状パラメータ(位置,径,幅,角度)を記録
                                DrawingDocument.DocumentTypes.FLine w_line1 = new DrawingDocument.DocumentTypes.FLine();
                                DrawingDocument.DocumentTypes.FLine w_line2 = new DrawingDocument.DocumentTypes.FLine();
                                w_line1.Ps = fh.Pos;
                                w_line1.Pe = fh.Pos;
                                w_line2.Ps = fh.Pos;
                                w_line2.Pe = fh.Pos;

                                // Width is the overall length of the oval including both rounded
                                // ends, so each straight edge reaches Width/2 - Diameter3/2 either
                                // side of Pos. With Pos (0,0), Diameter3 10 and Width 30, line1
                                // runs (-10,5)-(10,5) and line2 runs (-10,-5)-(10,-5). When Width
                                // equals Diameter3, both lines shrink to points and the two arcs
                                // form a circle.
                                double w_PLengthHalf = fh.Width / 2.0;
                                double w_DiameterHalf = fh.Diameter3 / 2.0;

                                w_line1.Ps.X -= w_PLengthHalf - w_DiameterHalf;
                                w_line2.Ps.X -= w_PLengthHalf - w_DiameterHalf;
                                w_line1.Pe.X += w_PLengthHalf - w_DiameterHalf;
                                w_line2.Pe.X += w_PLengthHalf - w_DiameterHalf;
                                w_line1.Ps.Y += w_DiameterHalf;
                                w_line1.Pe.Y += w_DiameterHalf;
                                w_line2.Ps.Y -= w_DiameterHalf;
                                w_line2.Pe.Y -= w_DiameterHalf;

                                // Each end-cap centre is the midpoint between the matching ends of
                                // the two straight edges. In the example above these are (-10,0)
                                // and (10,0).
                                zDL_Point w_arcp1PosMid = new zDL_Point();
                                zDL_Point w_arcp2PosMid = new zDL_Point();
                                zDLCAD.MidPos.Line(ref w_line1.Ps, ref w_line2.Ps, ref w_arcp1PosMid);
                                zDLCAD.MidPos.Line(ref w_line1.Pe, ref w_line2.Pe, ref w_arcp2PosMid);

                                // Both caps have radius Diameter3/2 and direction R. arc1 runs
                                // from line1's start to line2's start, and arc2 runs from line2's
                                // end to line1's end, so the four pieces share end points.
                                DrawingDocument.DocumentTypes.FArc2 w_arc1 = new DrawingDocument.DocumentTypes.FArc2();
                                DrawingDocument.DocumentTypes.FArc2 w_arc2 = new DrawingDocument.DocumentTypes.FArc2();

                                w_arc1.Pc = w_arcp1PosMid;
                                w_arc1.R = w_DiameterHalf;
                                w_arc1.Ps = w_line1.Ps;
                                w_arc1.Pe = w_line2.Ps;
                                w_arc1.Direction = Arc2D.ArcEnums.ArcDirection.R;

                                w_arc2.Pc = w_arcp2PosMid;
                                w_arc2.R = w_DiameterHalf;
                                w_arc2.Ps = w_line2.Pe;
                                w_arc2.Pe = w_line1.Pe;
                                w_arc2.Direction = Arc2D.ArcEnums.ArcDirection.R;

                                //形状全体を回転させる
                                double w_angle = zDLCAD.Angle.Point(ref fh.Vector);
                                // The oval is built along the X axis around Pos and only then
                                // turned about Pos by the angle of fh.Vector. Every point is
                                // rotated, arc centres included, so the pieces stay joined. Pos
                                // itself is the pivot and does not move.
                                zDLCAD.Rotate.Point(ref fh.Pos, w_angle, ref w_line1.Ps);
                                zDLCAD.Rotate.Point(ref fh.Pos, w_angle, ref w_line1.Pe);
                                zDLCAD.Rotate.Point(ref fh.Pos, w_angle, ref w_line2.Ps);
                                zDLCAD.Rotate.Point(ref fh.Pos, w_angle, ref w_line2.Pe);
                                zDLCAD.Rotate.Point(ref fh.Pos, w_angle, ref w_arc1.Pc);
                                zDLCAD.Rotate.Point(ref fh.Pos, w_angle, ref w_arc1.Ps);
                                zDLCAD.Rotate.Point(ref fh.Pos, w_angle, ref w_arc1.Pe);
                                zDLCAD.Rotate.Point(ref fh.Pos, w_angle, ref w_arc2.Pc);
                                zDLCAD.Rotate.Point(ref fh.Pos, w_angle, ref w_arc2.Ps);
                                zDLCAD.Rotate.Point(ref fh.Pos, w_angle, ref w_arc2.Pe);

                                DrawingDocument.DocumentTypes.Unit w_unit_oval = new DrawingDocument.DocumentTypes.Unit();
                                // The Unit name stores the shape keyword followed by X, Y,
                                // Diameter3, Width and the rotation angle, joined by commas. The
                                // numbers are turned into text by string concatenation, which uses
                                // the current culture's default number formatting.
                                w_unit_oval.Name =
                                    "Oval,"
                                    + fh.Pos.X + ","
                                    + fh.Pos.Y + ","
                                    + fh.Diameter3 + ","
                                    + fh.Width + ","
                                    + w_angle;
                                int w_no;
                                // Each piece is added under the inside header, and its returned
                                // element number is wrapped as an Element UnitData. The order is
                                // line1, line2, arc1, arc2. The Unit is added only after all four
                                // entries are in its Data list.
                                w_no = robjF6x.Real.Add(ref w_hd_iH, ref w_line1);
                                w_unit_oval.Data.Add(new DrawingDocument.DocumentTypes.UnitData(DrawingDocument.DocumentEnums.UnitDataKind.Element, w_no));
                                w_no = robjF6x.Real.Add(ref w_hd_iH, ref w_line2);
                                w_unit_oval.Data.Add(new DrawingDocument.DocumentTypes.UnitData(DrawingDocument.DocumentEnums.UnitDataKind.Element, w_no));
                                w_no = robjF6x.Real.Add(ref w_hd_iH, ref w_arc1);
                                w_unit_oval.Data.Add(new DrawingDocument.DocumentTypes.UnitData(DrawingDocument.DocumentEnums.UnitDataKind.Element, w_no));
                                w_no = robjF6x.Real.Add(ref w_hd_iH, ref w_arc2);
                                w_unit_oval.Data.Add(new DrawingDocument.DocumentTypes.UnitData(DrawingDocument.DocumentEnums.UnitDataKind.Element, w_no));
                                robjF6x.Real.Add(ref w_unit_oval);
                            }
                            break;
                        case MasterDataStore.Enums.PartsEx.HoleShape.Ellipse:
                            {
                                // The ellipse is built axis-aligned around Pos and then turned by
                                // the angle of fh.Vector.
                                double w_angle = zDLCAD.Angle.Point(ref fh.Vector);

                                DrawingDocument.DocumentTypes.FEllipseArc w_elliptic_arc = new DrawingDocument.DocumentTypes.FEllipseArc();
                                w_elliptic_arc.Pc = fh.Pos;
                                w_elliptic_arc.SPos = fh.Pos;
                                w_elliptic_arc.LPos = fh.Pos;

                                // Before rotation, SPos lies Diameter3/2 above Pos along Y, and
                                // LPos lies Width/2 to the right along X. With Pos (0,0),
                                // Diameter3 10 and Width 30, that gives SPos (0,5) and LPos
                                // (15,0).
                                w_elliptic_arc.SPos.Y += fh.Diameter3 / 2.0;
                                w_elliptic_arc.LPos.X += fh.Width / 2.0;

                                // Pc equals the pivot, so its rotation leaves it in place. The
                                // ellipse is added as a single element with no Unit, so its
                                // parameters are not recorded in any name.
                                zDLCAD.Rotate.Point(ref fh.Pos, w_angle, ref w_elliptic_arc.Pc);
                                zDLCAD.Rotate.Point(ref fh.Pos, w_angle, ref w_elliptic_arc.SPos);
                                zDLCAD.Rotate.Point(ref fh.Pos, w_angle, ref w_elliptic_arc.LPos);

                                robjF6x.Real.Add(ref w_hd_iH, ref w_elliptic_arc);
                            }
                            break;
                        case MasterDataStore.Enums.PartsEx.HoleShape.Rectangle:
                            {
                                // Before rotation, Diameter3 is the rectangle's height along Y and
                                // Width its length along X, both centred on Pos.
                                double w_DiameterHalf = fh.Diameter3 / 2.0;
                                double w_PLengthHalf = fh.Width / 2.0;

                                DrawingDocument.DocumentTypes.FLine w_line_1 = new DrawingDocument.DocumentTypes.FLine();
                                DrawingDocument.DocumentTypes.FLine w_line_2 = new DrawingDocument.DocumentTypes.FLine();
                                DrawingDocument.DocumentTypes.FLine w_line_3 = new DrawingDocument.DocumentTypes.FLine();
                                DrawingDocument.DocumentTypes.FLine w_line_4 = new DrawingDocument.DocumentTypes.FLine();

                                // All eight end points start at Pos and are offset in three steps:
                                // out to the edges, then trimmed back for the corner radius.
                                w_line_1.Ps = fh.Pos;
                                w_line_1.Pe = fh.Pos;
                                w_line_2.Ps = fh.Pos;
                                w_line_2.Pe = fh.Pos;
                                w_line_3.Ps = fh.Pos;
                                w_line_3.Pe = fh.Pos;
                                w_line_4.Ps = fh.Pos;
                                w_line_4.Pe = fh.Pos;

                                // line1 is the top edge and line2 the bottom edge, both drawn left
                                // to right. line3 is the left edge and line4 the right edge, both
                                // drawn top to bottom.
                                w_line_1.Ps.X -= w_PLengthHalf;
                                w_line_2.Ps.X -= w_PLengthHalf;
                                w_line_1.Pe.X += w_PLengthHalf;
                                w_line_2.Pe.X += w_PLengthHalf;
                                w_line_3.Ps.X -= w_PLengthHalf;
                                w_line_3.Pe.X -= w_PLengthHalf;
                                w_line_4.Ps.X += w_PLengthHalf;
                                w_line_4.Pe.X += w_PLengthHalf;

                                w_line_1.Ps.Y += w_DiameterHalf;
                                w_line_1.Pe.Y += w_DiameterHalf;
                                w_line_2.Ps.Y -= w_DiameterHalf;
                                w_line_2.Pe.Y -= w_DiameterHalf;
                                w_line_3.Ps.Y += w_DiameterHalf;
                                w_line_3.Pe.Y -= w_DiameterHalf;
                                w_line_4.Ps.Y += w_DiameterHalf;
                                w_line_4.Pe.Y -= w_DiameterHalf;

                                // Each edge is shortened by CornerR at both ends to leave room for
                                // the corner arcs. With Pos (0,0), Width 40, Diameter3 20 and
                                // CornerR 5: line1 runs (-15,10)-(15,10), line2 runs
                                // (-15,-10)-(15,-10), line3 runs (-20,5)-(-20,-5) and line4 runs
                                // (20,5)-(20,-5).
                                w_line_1.Ps.X += fh.CornerR;
                                w_line_1.Pe.X -= fh.CornerR;
                                w_line_2.Ps.X += fh.CornerR;
                                w_line_2.Pe.X -= fh.CornerR;
                                w_line_3.Ps.Y -= fh.CornerR;
                                w_line_3.Pe.Y += fh.CornerR;
                                w_line_4.Ps.Y -= fh.CornerR;
                                w_line_4.Pe.Y += fh.CornerR;

                                // Corner centres are the trimmed ends of the top and bottom edges
                                // moved CornerR toward the middle in Y. In the example these are
                                // (-15,5), (15,5), (-15,-5) and (15,-5).
                                zDL_Point w_arc_1_Pc = w_line_1.Ps;
                                zDL_Point w_arc_2_Pc = w_line_1.Pe;
                                zDL_Point w_arc_3_Pc = w_line_2.Ps;
                                zDL_Point w_arc_4_Pc = w_line_2.Pe;

                                w_arc_1_Pc.Y -= fh.CornerR;
                                w_arc_2_Pc.Y -= fh.CornerR;
                                w_arc_3_Pc.Y += fh.CornerR;
                                w_arc_4_Pc.Y += fh.CornerR;

                                DrawingDocument.DocumentTypes.FArc2 w_arc_1 = new DrawingDocument.DocumentTypes.FArc2();
                                DrawingDocument.DocumentTypes.FArc2 w_arc_2 = new DrawingDocument.DocumentTypes.FArc2();
                                DrawingDocument.DocumentTypes.FArc2 w_arc_3 = new DrawingDocument.DocumentTypes.FArc2();
                                DrawingDocument.DocumentTypes.FArc2 w_arc_4 = new DrawingDocument.DocumentTypes.FArc2();

                                w_arc_1.Pc = w_arc_1_Pc;
                                w_arc_2.Pc = w_arc_2_Pc;
                                w_arc_3.Pc = w_arc_3_Pc;
                                w_arc_4.Pc = w_arc_4_Pc;

                                w_arc_1.R = fh.CornerR;
                                w_arc_2.R = fh.CornerR;
                                w_arc_3.R = fh.CornerR;
                                w_arc_4.R = fh.CornerR;

                                // Each arc links the ends of two neighbouring edges. For example,
                                // arc1 runs from (-15,10) on the top edge to (-20,5) on the left
                                // edge. With CornerR 0, every edge reaches its corner, and each
                                // arc has radius 0 with start and end on the same corner point.
                                w_arc_1.Ps = w_line_1.Ps;
                                w_arc_1.Pe = w_line_3.Ps;
                                w_arc_2.Ps = w_line_4.Ps;
                                w_arc_2.Pe = w_line_1.Pe;
                                w_arc_3.Ps = w_line_3.Pe;
                                w_arc_3.Pe = w_line_2.Ps;
                                w_arc_4.Ps = w_line_2.Pe;
                                w_arc_4.Pe = w_line_4.Pe;

                                // All four corners use direction R, the same as the oval's end
                                // caps.
                                w_arc_1.Direction = Arc2D.ArcEnums.ArcDirection.R;
                                w_arc_2.Direction = Arc2D.ArcEnums.ArcDirection.R;
                                w_arc_3.Direction = Arc2D.ArcEnums.ArcDirection.R;
                                w_arc_4.Direction = Arc2D.ArcEnums.ArcDirection.R;

                                //形状全体を回転させる
                                double w_angle = zDLCAD.Angle.Point(ref fh.Vector);
                                zDLCAD.Rotate.Point(ref fh.Pos, w_angle, ref w_line_1.Ps);
                                zDLCAD.Rotate.Point(ref fh.Pos, w_angle, ref w_line_1.Pe);
                                zDLCAD.Rotate.Point(ref fh.Pos, w_angle, ref w_line_2.Ps);
                                zDLCAD.Rotate.Point(ref fh.Pos, w_angle, ref w_line_2.Pe);
                                zDLCAD.Rotate.Point(ref fh.Pos, w_angle, ref w_line_3.Ps);
                                zDLCAD.Rotate.Point(ref fh.Pos, w_angle, ref w_line_3.Pe);
                                zDLCAD.Rotate.Point(ref fh.Pos, w_angle, ref w_line_4.Ps);
                                zDLCAD.Rotate.Point(ref fh.Pos, w_angle, ref w_line_4.Pe);
                                zDLCAD.Rotate.Point(ref fh.Pos, w_angle, ref w_arc_1.Pc);
                                zDLCAD.Rotate.Point(ref fh.Pos, w_angle, ref w_arc_1.Ps);
                                zDLCAD.Rotate.Point(ref fh.Pos, w_angle, ref w_arc_1.Pe);
                                zDLCAD.Rotate.Point(ref fh.Pos, w_angle, ref w_arc_2.Pc);
                                zDLCAD.Rotate.Point(ref fh.Pos, w_angle, ref w_arc_2.Ps);
                                zDLCAD.Rotate.Point(ref fh.Pos, w_angle, ref w_arc_2.Pe);
                                zDLCAD.Rotate.Point(ref fh.Pos, w_angle, ref w_arc_3.Pc);
                                zDLCAD.Rotate.Point(ref fh.Pos, w_angle, ref w_arc_3.Ps);
                                zDLCAD.Rotate.Point(ref fh.Pos, w_angle, ref w_arc_3.Pe);
                                zDLCAD.Rotate.Point(ref fh.Pos, w_angle, ref w_arc_4.Pc);
                                zDLCAD.Rotate.Point(ref fh.Pos, w_angle, ref w_arc_4.Ps);
                                zDLCAD.Rotate.Point(ref fh.Pos, w_angle, ref w_arc_4.Pe);

                                DrawingDocument.DocumentTypes.Unit w_unit_rect = new DrawingDocument.DocumentTypes.Unit();
                                // The rectangle's name carries the same five values as the oval's,
                                // plus CornerR as a sixth.
                                w_unit_rect.Name =
                                    "Rectangle,"
                                    + fh.Pos.X + ","
                                    + fh.Pos.Y + ","
                                    + fh.Diameter3 + ","
                                    + fh.Width + ","
                                    + w_angle + ","
                                    + fh.CornerR;
                                int w_no;
                                w_no = robjF6x.Real.Add(ref w_hd_iH, ref w_line_1);
                                w_unit_rect.Data.Add(new DrawingDocument.DocumentTypes.UnitData(DrawingDocument.DocumentEnums.UnitDataKind.Element, w_no));
                                w_no = robjF6x.Real.Add(ref w_hd_iH, ref w_line_2);
                                w_unit_rect.Data.Add(new DrawingDocument.DocumentTypes.UnitData(DrawingDocument.DocumentEnums.UnitDataKind.Element, w_no));
                                w_no = robjF6x.Real.Add(ref w_hd_iH, ref w_line_3);
                                w_unit_rect.Data.Add(new DrawingDocument.DocumentTypes.UnitData(DrawingDocument.DocumentEnums.UnitDataKind.Element, w_no));
                                w_no = robjF6x.Real.Add(ref w_hd_iH, ref w_line_4);
                                w_unit_rect.Data.Add(new DrawingDocument.DocumentTypes.UnitData(DrawingDocument.DocumentEnums.UnitDataKind.Element, w_no));
                                w_no = robjF6x.Real.Add(ref w_hd_iH, ref w_arc_1);
                                w_unit_rect.Data.Add(new DrawingDocument.DocumentTypes.UnitData(DrawingDocument.DocumentEnums.UnitDataKind.Element, w_no));
                                w_no = robjF6x.Real.Add(ref w_hd_iH, ref w_arc_2);
                                w_unit_rect.Data.Add(new DrawingDocument.DocumentTypes.UnitData(DrawingDocument.DocumentEnums.UnitDataKind.Element, w_no));
                                w_no = robjF6x.Real.Add(ref w_hd_iH, ref w_arc_3);
                                w_unit_rect.Data.Add(new DrawingDocument.DocumentTypes.UnitData(DrawingDocument.DocumentEnums.UnitDataKind.Element, w_no));
                                w_no = robjF6x.Real.Add(ref w_hd_iH, ref w_arc_4);
                                w_unit_rect.Data.Add(new DrawingDocument.DocumentTypes.UnitData(DrawingDocument.DocumentEnums.UnitDataKind.Element, w_no));
                                robjF6x.Real.Add(ref w_unit_rect);
                            }
                            break;
                    }
                }

            } // Add_Figure2DToF6x()


            /// <summary>
            /// vobjBefore_zSFF6x の追加図形レイヤーの図形を robjAfter_zSFF6x へコピーする
            /// </summary>
            /// <param name="vobjBefore_zSFF6x"></param>
            /// <param name="robjAfter_zSFF6x"></param>
            public static void Copy_AdditinalFigure(
                ref DrawingDocument vobjBefore_zSFF6x,
                ref DrawingDocument robjAfter_zSFF6x)
            {
                // Index 0 holds the source layer ID and index 1 the target layer ID.
                int[] w_aryLayerID = new int[2];

                // Both documents are looked up by the same layer name. A result of 0 from
                // FindLayerId is treated as "not present", and then nothing is copied.
                w_aryLayerID[0] = FindLayerId(ref vobjBefore_zSFF6x, "Layer_AdditinalFigure");
                if (w_aryLayerID[0] == 0) { return; }

                w_aryLayerID[1] = FindLayerId(ref robjAfter_zSFF6x, "Layer_AdditinalFigure");
                if (w_aryLayerID[1] == 0) { return; }

                // Headers are walked by order number across the whole source document. Those whose
                // Get fails or that sit on another layer are skipped.
                for (int i = 0; i < vobjBefore_zSFF6x.Real.Count_Header; i++)
                {
                    DrawingDocument.DocumentTypes.FHeader w_comnHeader = new DrawingDocument.DocumentTypes.FHeader();
                    bool w_flag;

                    w_flag = vobjBefore_zSFF6x.Real.Get(
                        DrawingDocument.DocumentEnums.GetArgType.OrderNumber,
                        i,
                        ref w_comnHeader);


                    if (!w_flag || w_comnHeader.LayerID != w_aryLayerID[0]) { continue; }

                    // The header is rebuilt from the source header, then its palette and line
                    // style IDs are set to 0 and its layer is moved to the target document's
                    // layer.
                    w_comnHeader = new DrawingDocument.DocumentTypes.FHeader(
                        ref w_comnHeader);
                    w_comnHeader.CPalletID = 0;
                    w_comnHeader.LStyleID = 0;
                    w_comnHeader.LayerID = w_aryLayerID[1];

                    // Only Point, Line, PolyLine, ARc and Ellipse elements are copied. Every type
                    // listed before them, and any type no case names, is left out.
                    switch (w_comnHeader.Type)
                    {
                        case DrawingDocument.DocumentEnums.DataType.Unknown:
                        case DrawingDocument.DocumentEnums.DataType.Text:
                        case DrawingDocument.DocumentEnums.DataType.CImage:
                        case DrawingDocument.DocumentEnums.DataType.RImage:
                        case DrawingDocument.DocumentEnums.DataType.DImensionL:
                        case DrawingDocument.DocumentEnums.DataType.DImension:
                        case DrawingDocument.DocumentEnums.DataType.Tolerance:
                        case DrawingDocument.DocumentEnums.DataType.Volume:
                        case DrawingDocument.DocumentEnums.DataType.Spline:
                        case DrawingDocument.DocumentEnums.DataType.ParaMetric:
                        case DrawingDocument.DocumentEnums.DataType.Area:
                        case DrawingDocument.DocumentEnums.DataType.Hatching:
                        case DrawingDocument.DocumentEnums.DataType.Symbol:
                        case DrawingDocument.DocumentEnums.DataType.JPoint: 
                        case DrawingDocument.DocumentEnums.DataType.GrayImage:
                            break;
                        case DrawingDocument.DocumentEnums.DataType.Point:
                            {
                                DrawingDocument.DocumentTypes.FPoint w_fig = new DrawingDocument.DocumentTypes.FPoint();
                                // The element is fetched from the source by the header's ID,
                                // rebuilt through its constructor, and added to the target
                                // together with the adjusted header.
                                vobjBefore_zSFF6x.Real.Get(
                                    DrawingDocument.DocumentEnums.GetArgType2.ID,
                                    w_comnHeader.ID,
                                    ref w_fig);
                                w_fig = new DrawingDocument.DocumentTypes.FPoint(ref w_fig);
                                robjAfter_zSFF6x.Real.Add(
                                    ref w_comnHeader,
                                    ref w_fig);
                            }
                            break;
                        case DrawingDocument.DocumentEnums.DataType.Line:
                            {
                                DrawingDocument.DocumentTypes.FLine w_fig;
                                // FLine is fetched through the out overload of Get, so no instance
                                // is created beforehand as in the other cases.
                                vobjBefore_zSFF6x.Real.Get(
                                    DrawingDocument.DocumentEnums.GetArgType2.ID,
                                    w_comnHeader.ID,
                                    out w_fig);
                                w_fig = new DrawingDocument.DocumentTypes.FLine(ref w_fig);
                                robjAfter_zSFF6x.Real.Add(
                                    ref w_comnHeader,
                                    ref w_fig);
                            }
                            break;
                        case DrawingDocument.DocumentEnums.DataType.PolyLine:
                            {
                                DrawingDocument.DocumentTypes.FPolyline w_fig = new DrawingDocument.DocumentTypes.FPolyline();
                                vobjBefore_zSFF6x.Real.Get(
                                    DrawingDocument.DocumentEnums.GetArgType2.ID,
                                    w_comnHeader.ID,
                                    ref w_fig);
                                w_fig = new DrawingDocument.DocumentTypes.FPolyline(ref w_fig);
                                robjAfter_zSFF6x.Real.Add(
                                    ref w_comnHeader,
                                    ref w_fig);
                            }
                            break;
                        case DrawingDocument.DocumentEnums.DataType.ARc:
                            {
                                DrawingDocument.DocumentTypes.FArc2 w_fig = new DrawingDocument.DocumentTypes.FArc2();
                                vobjBefore_zSFF6x.Real.Get(
                                    DrawingDocument.DocumentEnums.GetArgType2.ID,
                                    w_comnHeader.ID,
                                    ref w_fig);
                                w_fig = new DrawingDocument.DocumentTypes.FArc2(ref w_fig);
                                robjAfter_zSFF6x.Real.Add(
                                    ref w_comnHeader,
                                    ref w_fig);
                            }
                            break;
                        case DrawingDocument.DocumentEnums.DataType.Ellipse:
                            {
                                DrawingDocument.DocumentTypes.FEllipseArc w_fig = new DrawingDocument.DocumentTypes.FEllipseArc();
                                vobjBefore_zSFF6x.Real.Get(
                                    DrawingDocument.DocumentEnums.GetArgType2.ID,
                                    w_comnHeader.ID,
                                    ref w_fig);
                                w_fig = new DrawingDocument.DocumentTypes.FEllipseArc(ref w_fig);
                                robjAfter_zSFF6x.Real.Add(
                                    ref w_comnHeader,
                                    ref w_fig);
                            }
                            break;
                    }

                }

            } // Copy_AdditinalFigure()

            /// <summary>
            /// DrawingDocumentを離散図形の集合に変換する
            /// </summary>
            /// <param name="vobj_zSFF6x"></param>
            /// <param name="rcolFig_Outline"></param>
            /// <param name="rcolFig_Hole"></param>
            public static void Conv_F6xToFigure2D(
                ref DrawingDocument vobj_zSFF6x,
                out List<LNSFDLiner.Types.Figure2D> rcolFig_Outline,
                out List<MasterDataStore.PartsExProc.PartsExTypes.FigHole> rcolFig_Hole)
            {
                // Both lists are created before any early return, so the caller always receives
                // lists. They are empty when no outline group is found.
                rcolFig_Outline = new List<LNSFDLiner.Types.Figure2D>();
                rcolFig_Hole = new List<MasterDataStore.PartsExProc.PartsExTypes.FigHole>();

                DrawingDocument.DocumentTypes.Group w_group;

                //グループIDを取得する
                int w_gID = MasterDataStore.PartsExProc.GetGroupID_Outline(ref vobj_zSFF6x);
                // A group ID of 0 means no outline group was found, so no outline or hole data is
                // read.
                if (w_gID == 0) { return; }

                vobj_zSFF6x.Real.Get(DrawingDocument.DocumentEnums.GetArgType.ID, w_gID, out w_group);


                //外形線を取得する
                for (int i = 0; i < w_group.Data.Count; i++)
                {
                    // Each group entry is an element ID. Its header gives the element type that
                    // decides how the figure is rebuilt.
                    DrawingDocument.DocumentTypes.FHeader w_fHeader = new DrawingDocument.DocumentTypes.FHeader();
                    vobj_zSFF6x.Real.Get(DrawingDocument.DocumentEnums.GetArgType.ID, w_group.Data[i], ref w_fHeader);

                    // Only Line, PolyLine, ARc and Ellipse elements become figures. Other element
                    // types in the group are passed over.
                    switch (w_fHeader.Type)
                    {
                        case DrawingDocument.DocumentEnums.DataType.Line:
                            {
                                DrawingDocument.DocumentTypes.FLine w_fligure;
                                vobj_zSFF6x.Real.Get(DrawingDocument.DocumentEnums.GetArgType2.ID, w_fHeader.ID, out w_fligure);

                                rcolFig_Outline.Add(new LNSFDLiner.Types.Figure2D(
                                    new zDL_Line(
                                        ref w_fligure.Ps,
                                        ref w_fligure.Pe)
                                    ));
                            }
                            break;
                        case DrawingDocument.DocumentEnums.DataType.PolyLine:
                            {
                                DrawingDocument.DocumentTypes.FPolyline w_fligure = new DrawingDocument.DocumentTypes.FPolyline();
                                vobj_zSFF6x.Real.Get(DrawingDocument.DocumentEnums.GetArgType2.ID, w_fHeader.ID, ref w_fligure);

                                // A polyline is split into one line per pair of neighbouring
                                // points: 4 points give 3 lines. No segment joins the last point
                                // back to the first, and a polyline with fewer than two points
                                // yields nothing.
                                for (int j = 0; j < w_fligure.Pos.Count - 1; j++)
                                {
                                    rcolFig_Outline.Add(new LNSFDLiner.Types.Figure2D(
                                        new zDL_Line(
                                            w_fligure.Pos[j],
                                            w_fligure.Pos[j + 1])
                                        ));
                                }
                            }
                            break;
                        case DrawingDocument.DocumentEnums.DataType.ARc:
                            {
                                DrawingDocument.DocumentTypes.FArc2 w_fligure = new DrawingDocument.DocumentTypes.FArc2();
                                vobj_zSFF6x.Real.Get(DrawingDocument.DocumentEnums.GetArgType2.ID, w_fHeader.ID, ref w_fligure);

                                // The writer stores full circles as FArc2, so IsCircle decides
                                // whether the element comes back as a circle or as an arc carrying
                                // its end points and direction.
                                if (w_fligure.IsCircle())
                                {
                                    rcolFig_Outline.Add(new LNSFDLiner.Types.Figure2D(
                                        new zDL_Circ(
                                            ref w_fligure.Pc,
                                            w_fligure.R)
                                        ));

                                }
                                else
                                {
                                    rcolFig_Outline.Add(new LNSFDLiner.Types.Figure2D(
                                        new Arc2D(
                                            ref w_fligure.Pc,
                                            w_fligure.R,
                                            ref w_fligure.Ps,
                                            ref w_fligure.Pe,
                                            w_fligure.Direction)
                                        ));
                                }

                            }
                            break;
                        case DrawingDocument.DocumentEnums.DataType.Ellipse:
                            {
                                DrawingDocument.DocumentTypes.FEllipseArc w_fligure = new DrawingDocument.DocumentTypes.FEllipseArc();
                                vobj_zSFF6x.Real.Get(DrawingDocument.DocumentEnums.GetArgType2.ID, w_fHeader.ID, ref w_fligure);

                                // IsEllipse separates a full ellipse, rebuilt from its centre and
                                // two axis points, from an elliptic arc that also carries Ps, Pe
                                // and direction.
                                if (w_fligure.IsEllipse())
                                {
                                    rcolFig_Outline.Add(new LNSFDLiner.Types.Figure2D(
                                        new zDL_Ellipse(
                                            ref w_fligure.Pc,
                                            ref w_fligure.LPos,
                                            ref w_fligure.SPos)
                                        ));

                                }
                                else
                                {
                                    rcolFig_Outline.Add(new LNSFDLiner.Types.Figure2D(
                                        new zDL_EllipseArc(
                                            ref w_fligure.Pc,
                                            ref w_fligure.LPos,
                                            ref w_fligure.SPos,
                                            ref w_fligure.Ps,
                                            ref w_fligure.Pe,
                                            w_fligure.Direction)
                                        ));
                                }
                            }
                            break;
                    }
                }

                //取り出された穴を取得する
                int w_lID = MasterDataStore.PartsExProc.FindLayerId(ref vobj_zSFF6x, "Layer_Inside");
                // Holes are read from the layer named "Layer_Inside", found by name. When
                // FindLayerId returns 0, the hole list stays empty.
                if (w_lID != 0)
                {
                    // Unlike the outline, holes are not taken from a group: every header in the
                    // document is scanned by order number.
                    for (int i = 0; i < vobj_zSFF6x.Real.Count_Header; i++)
                    {
                        DrawingDocument.DocumentTypes.FHeader w_fHeader = new DrawingDocument.DocumentTypes.FHeader();
                        bool w_flag = vobj_zSFF6x.Real.Get(DrawingDocument.DocumentEnums.GetArgType.OrderNumber, i, ref w_fHeader);

                        // Only ARc elements on that layer are taken. Lines and ellipses there are
                        // passed over, and each arc becomes its own FigHole whether or not it
                        // belongs to a Unit.
                        if (w_flag && w_fHeader.LayerID == w_lID &&
                            w_fHeader.Type == DrawingDocument.DocumentEnums.DataType.ARc)
                        {
                            DrawingDocument.DocumentTypes.FArc2 w_fArc = new DrawingDocument.DocumentTypes.FArc2();
                            w_flag = vobj_zSFF6x.Real.Get(
                            DrawingDocument.DocumentEnums.GetArgType2.ID,
                            w_fHeader.ID,
                            ref w_fArc);
                            // An arc whose fetch by ID fails is not added.
                            if (w_flag)
                            {
                                rcolFig_Hole.Add(
                                    new MasterDataStore.PartsExProc.PartsExTypes.FigHole(w_fArc));
                            }
                        }

                    }
                }
            } // Conv_F6xToFigure2D()



        }
    }
}
