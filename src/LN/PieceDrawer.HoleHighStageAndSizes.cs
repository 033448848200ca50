/*
 * Builds 2D drawing figures for temporary steel pieces and works out their overall sizes. DrawHole
 * places one hole, bolt or anchor-bolt outline at a reference point passed by ref, then moves that
 * point on by a fixed shift, so a caller can lay out a row of holes with repeated calls. Outlines
 * go into a figure group; for holes and anchor bolts, cross-line end points also go into the
 * output Center list. DrawHighStage draws a rectangular plate hanging below Y = 0 with one or two
 * bolt circles. psubSquare zeroes a width and height and fills them from the size getter for the
 * piece kind, which reads the piece record and, for some kinds, the base material.
 */
using System;
using Geometry;
using SteelFrame;
using Material = SteelFrame.BarModel.BarTypes.Material;
using TempPieceParts = LN.MasterDataStore.Records.TempPieceParts;
using TempPiecePartsData = LN.MasterDataStore.Records.TempPiecePartsData;
using Figure2D = LN.zLNSFDLiner.Types.Figure2D;

namespace LN
{
    /// <summary>
    /// 仮部材をドローする
    /// </summary>
    public static partial class PieceDrawer
    {
        /// <summary>
        /// 孔を置く
        /// </summary>
        /// <param name="d">孔情報</param>
        /// <param name="rdblShiftLength">移動距離</param>
        /// <param name="rblnVert">移動方向</param>
        /// <param name="dblSqP">基準座標</param>
        private static void DrawHole(TempPiecePartsData.HoleSet d, double rdblShiftLength, bool rblnVert, ref zDL_Point dblSqP, ref Models.FigGroup rFigGroup, ref Models.DrawTempPieceOutArgs robjDrawArgs)
        {

            // Draws one hole set at the reference point dblSqP. For each drawn kind (plain holes
            // of four shapes, bolts and anchor bolts), it then moves dblSqP on by rdblShiftLength:
            // along Y when rblnVert is true, otherwise along X. Figures are added to rFigGroup. A
            // kind or hole shape not handled below draws nothing and leaves dblSqP where it was.
            if (d.Kind == MasterDataStore.Enums.TempPiece.HoleSetKind.Hole)
            {
                // Locals for all four hole shapes are declared up front; each case uses only its
                // own set.
                zDL_Arc wdblArc;
                zDL_Point wdblP;
                zDL_Point wdblP1;
                double wdblHHW;
                double wdblHHH;
                zDL_Line wdblLine;
                zDL_Point wdblStart;
                zDL_Point wdblEnd;
                zDL_Line wdblLine2;
                zDL_Arc wdblArc2;
                zDL_Arc wdblArc3;
                zDL_Line wdblLine3;
                zDL_Line wdblLine4;
                zDL_Point wdblP2;
                double wdblHHW2;
                double wdblHHH2;
                zDL_EllipseArc wdblArc4;
                zDL_Line wdblLine5;
                zDL_Line wdblLine6;
                zDL_Point wdblP3;
                double wdblHHW3;
                zDL_Line wdblLine7;
                zDL_Line wdblLine8;
                zDL_Line wdblLine9;
                zDL_Line wdblLine10;
                zDL_Point wdblP8;
                zDL_Point wdblP9;
                zDL_Point wdblP10;
                zDL_Point wdblP11;
                zDL_Arc wdblArc5;
                zDL_Arc wdblArc6;
                zDL_Arc wdblArc7;
                zDL_Arc wdblArc8;
                zDL_Line wdblLine11;
                zDL_Line wdblLine12;
                switch (d.HoleShape)
                {
                    case MasterDataStore.Enums.TempPiece.HoleShape.Circ:
                        wdblArc = new zDL_Arc();
                        // zDL_Point is a value type, since it is built with default() and then has
                        // its fields assigned. The arc therefore keeps this center after dblSqP is
                        // shifted below, so the Center points are measured around this hole and
                        // not around the next position.
                        wdblArc.Pc = dblSqP;
                        wdblArc.R = d.Diameter / 2.0;
                        rFigGroup.Figure.Add(new Figure2D(wdblArc));
                        if (rblnVert)
                        {
                            dblSqP.Y = dblSqP.Y + rdblShiftLength;
                        }
                        else
                        {
                            dblSqP.X = dblSqP.X + rdblShiftLength;
                        }

                        // Four points at the top, bottom, left and right of the circle. For
                        // example, center (100, 50) with Diameter 20 gives (100, 60), (100, 40),
                        // (90, 50) and (110, 50).
                        wdblP = default(zDL_Point);
                        wdblP.X = wdblArc.Pc.X;
                        wdblP.Y = wdblArc.Pc.Y + wdblArc.R;
                        robjDrawArgs.Center.Add(wdblP);
                        wdblP = default(zDL_Point);
                        wdblP.X = wdblArc.Pc.X;
                        wdblP.Y = wdblArc.Pc.Y - wdblArc.R;
                        robjDrawArgs.Center.Add(wdblP);
                        wdblP = default(zDL_Point);
                        wdblP.X = wdblArc.Pc.X - wdblArc.R;
                        wdblP.Y = wdblArc.Pc.Y;
                        robjDrawArgs.Center.Add(wdblP);
                        wdblP = default(zDL_Point);
                        wdblP.X = wdblArc.Pc.X + wdblArc.R;
                        wdblP.Y = wdblArc.Pc.Y;
                        robjDrawArgs.Center.Add(wdblP);
                        break;
                    // Slotted hole: HoleWidth is the overall length along X and Diameter the width
                    // across it. Absolute values are taken, so negative inputs still give a
                    // positive size.
                    case MasterDataStore.Enums.TempPiece.HoleShape.Long:
                        wdblP1 = new zDL_Point(dblSqP.X, dblSqP.Y);
                        wdblHHW = Math.Abs(d.HoleWidth) / 2.0;
                        wdblHHH = Math.Abs(d.Diameter) / 2.0;
                        // The center line is shortened by one end radius at each side, which gives
                        // the centers of the two semicircular ends. For example, HoleWidth 40 and
                        // Diameter 20 give HHW 20, HHH 10 and end centers at X−10 and X+10.
                        wdblLine = new zDL_Line();
                        wdblLine.Ps = wdblP1;
                        wdblLine.Pe = wdblP1;
                        wdblLine.Ps.X -= wdblHHW - wdblHHH;
                        wdblLine.Pe.X += wdblHHW - wdblHHH;
                        // Captured before the line is split into its top and bottom edges, so
                        // these stay the centers of the end arcs.
                        wdblStart = wdblLine.Ps;
                        wdblEnd = wdblLine.Pe;
                        // Line2 becomes the bottom edge and wdblLine the top edge, both running
                        // between the two end centers at ±HHH in Y.
                        wdblLine2 = new zDL_Line(wdblLine);
                        wdblLine2.Ps.Y -= wdblHHH;
                        wdblLine2.Pe.Y -= wdblHHH;
                        wdblLine.Ps.Y += wdblHHH;
                        wdblLine.Pe.Y += wdblHHH;
                        // The left end arc runs clockwise from the start of the bottom edge to the
                        // start of the top edge. The right arc runs from the end of the top edge
                        // to the end of the bottom edge, which closes the outline.
                        wdblArc2 = new zDL_Arc();
                        wdblArc2.Pc = wdblStart;
                        wdblArc2.R = wdblHHH;
                        wdblArc2.Ps = wdblLine2.Ps;
                        wdblArc2.Pe = wdblLine.Ps;
                        wdblArc2.Direction = Arc2D.ArcEnums.ArcDirection.CW;
                        wdblArc3 = new zDL_Arc();
                        wdblArc3.Pc = wdblEnd;
                        wdblArc3.R = wdblHHH;
                        wdblArc3.Ps = wdblLine.Pe;
                        wdblArc3.Pe = wdblLine2.Pe;
                        wdblArc3.Direction = Arc2D.ArcEnums.ArcDirection.CW;
                        // Every outline point, including both arc centers, is rotated by HoleAngle
                        // about the slot center wdblP1. With an angle of zero the slot stays
                        // aligned with X.
                        if (d.HoleAngle != 0.0)
                        {
                            zDLCAD.Rotate.Point(ref wdblP1, d.HoleAngle, ref wdblLine.Ps);
                            zDLCAD.Rotate.Point(ref wdblP1, d.HoleAngle, ref wdblLine.Pe);
                            zDLCAD.Rotate.Point(ref wdblP1, d.HoleAngle, ref wdblLine2.Ps);
                            zDLCAD.Rotate.Point(ref wdblP1, d.HoleAngle, ref wdblLine2.Pe);
                            zDLCAD.Rotate.Point(ref wdblP1, d.HoleAngle, ref wdblArc2.Pc);
                            zDLCAD.Rotate.Point(ref wdblP1, d.HoleAngle, ref wdblArc2.Ps);
                            zDLCAD.Rotate.Point(ref wdblP1, d.HoleAngle, ref wdblArc2.Pe);
                            zDLCAD.Rotate.Point(ref wdblP1, d.HoleAngle, ref wdblArc3.Pc);
                            zDLCAD.Rotate.Point(ref wdblP1, d.HoleAngle, ref wdblArc3.Ps);
                            zDLCAD.Rotate.Point(ref wdblP1, d.HoleAngle, ref wdblArc3.Pe);
                        }

                        rFigGroup.Figure.Add(new Figure2D(wdblLine));
                        rFigGroup.Figure.Add(new Figure2D(wdblLine2));
                        rFigGroup.Figure.Add(new Figure2D(wdblArc2));
                        rFigGroup.Figure.Add(new Figure2D(wdblArc3));
                        if (rblnVert)
                        {
                            dblSqP.Y = dblSqP.Y + rdblShiftLength;
                        }
                        else
                        {
                            dblSqP.X = dblSqP.X + rdblShiftLength;
                        }

                        // The cross lines span the full slot length and width, not the shortened
                        // center line, and are rotated with the slot so they stay on its axes.
                        // wdblP1 was copied before dblSqP moved, so they sit on this hole.
                        wdblLine3 = new zDL_Line(new zDL_Point(wdblP1.X - wdblHHW, wdblP1.Y), new zDL_Point(wdblP1.X + wdblHHW, wdblP1.Y));
                        wdblLine4 = new zDL_Line(new zDL_Point(wdblP1.X, wdblP1.Y - wdblHHH), new zDL_Point(wdblP1.X, wdblP1.Y + wdblHHH));
                        if (d.HoleAngle != 0.0)
                        {
                            zDLCAD.Rotate.Point(ref wdblP1, d.HoleAngle, ref wdblLine3.Ps);
                            zDLCAD.Rotate.Point(ref wdblP1, d.HoleAngle, ref wdblLine3.Pe);
                            zDLCAD.Rotate.Point(ref wdblP1, d.HoleAngle, ref wdblLine4.Ps);
                            zDLCAD.Rotate.Point(ref wdblP1, d.HoleAngle, ref wdblLine4.Pe);
                        }

                        robjDrawArgs.Center.Add(wdblLine3.Ps);
                        robjDrawArgs.Center.Add(wdblLine3.Pe);
                        robjDrawArgs.Center.Add(wdblLine4.Ps);
                        robjDrawArgs.Center.Add(wdblLine4.Pe);
                        break;
                    // Ellipse: LPos marks the end of the axis set by HoleWidth along X, and SPos
                    // the end of the axis set by Diameter along Y. Both are placed relative to the
                    // center, so rotating them about it turns the ellipse by HoleAngle while Pc
                    // stays put.
                    case MasterDataStore.Enums.TempPiece.HoleShape.Ellipse:
                        wdblP2 = new zDL_Point(dblSqP.X, dblSqP.Y);
                        wdblHHW2 = Math.Abs(d.HoleWidth) / 2.0;
                        wdblHHH2 = Math.Abs(d.Diameter) / 2.0;
                        wdblArc4 = new zDL_EllipseArc();
                        wdblArc4.Pc = wdblP2;
                        wdblArc4.LPos = wdblP2;
                        wdblArc4.LPos.X += wdblHHW2;
                        wdblArc4.SPos = wdblP2;
                        wdblArc4.SPos.Y += wdblHHH2;
                        if (d.HoleAngle != 0.0)
                        {
                            zDLCAD.Rotate.Point(ref wdblP2, d.HoleAngle, ref wdblArc4.Pc);
                            zDLCAD.Rotate.Point(ref wdblP2, d.HoleAngle, ref wdblArc4.LPos);
                            zDLCAD.Rotate.Point(ref wdblP2, d.HoleAngle, ref wdblArc4.SPos);
                        }

                        rFigGroup.Figure.Add(new Figure2D(wdblArc4));
                        if (rblnVert)
                        {
                            dblSqP.Y = dblSqP.Y + rdblShiftLength;
                        }
                        else
                        {
                            dblSqP.X = dblSqP.X + rdblShiftLength;
                        }

                        // The cross lines use the same half axes around the ellipse center and are
                        // rotated about it, so their ends land on the ellipse's axis end points.
                        wdblLine5 = new zDL_Line(new zDL_Point(wdblArc4.Pc.X - wdblHHW2, wdblArc4.Pc.Y), new zDL_Point(wdblArc4.Pc.X + wdblHHW2, wdblArc4.Pc.Y));
                        wdblLine6 = new zDL_Line(new zDL_Point(wdblArc4.Pc.X, wdblArc4.Pc.Y - wdblHHH2), new zDL_Point(wdblArc4.Pc.X, wdblArc4.Pc.Y + wdblHHH2));
                        if (d.HoleAngle != 0.0)
                        {
                            zDLCAD.Rotate.Point(ref wdblArc4.Pc, d.HoleAngle, ref wdblLine5.Ps);
                            zDLCAD.Rotate.Point(ref wdblArc4.Pc, d.HoleAngle, ref wdblLine5.Pe);
                            zDLCAD.Rotate.Point(ref wdblArc4.Pc, d.HoleAngle, ref wdblLine6.Ps);
                            zDLCAD.Rotate.Point(ref wdblArc4.Pc, d.HoleAngle, ref wdblLine6.Pe);
                        }

                        robjDrawArgs.Center.Add(wdblLine5.Ps);
                        robjDrawArgs.Center.Add(wdblLine5.Pe);
                        robjDrawArgs.Center.Add(wdblLine6.Ps);
                        robjDrawArgs.Center.Add(wdblLine6.Pe);
                        break;
                    // Rectangle outline: Line7 is the top edge and Line8 the bottom edge, both
                    // left to right. Line9 is the left edge and Line10 the right edge, both top to
                    // bottom. For example, HoleWidth 60 and Diameter 30 give corners at (±30, ±15)
                    // around the center.
                    case MasterDataStore.Enums.TempPiece.HoleShape.Rect:
                        wdblP3 = new zDL_Point(dblSqP.X, dblSqP.Y);
                        wdblHHW3 = Math.Abs(d.HoleWidth) / 2.0;
                        double wdblHHH3 = Math.Abs(d.Diameter) / 2.0;
                        wdblLine7 = new zDL_Line();
                        wdblLine8 = new zDL_Line();
                        wdblLine9 = new zDL_Line();
                        wdblLine10 = new zDL_Line();
                        wdblLine7.Ps = wdblP3;
                        wdblLine7.Pe = wdblP3;
                        wdblLine8.Ps = wdblP3;
                        wdblLine8.Pe = wdblP3;
                        wdblLine9.Ps = wdblP3;
                        wdblLine9.Pe = wdblP3;
                        wdblLine10.Ps = wdblP3;
                        wdblLine10.Pe = wdblP3;
                        wdblLine7.Ps.X -= wdblHHW3;
                        wdblLine7.Pe.X += wdblHHW3;
                        wdblLine8.Ps.X -= wdblHHW3;
                        wdblLine8.Pe.X += wdblHHW3;
                        wdblLine9.Ps.X -= wdblHHW3;
                        wdblLine9.Pe.X -= wdblHHW3;
                        wdblLine10.Ps.X += wdblHHW3;
                        wdblLine10.Pe.X += wdblHHW3;
                        wdblLine7.Ps.Y += wdblHHH3;
                        wdblLine7.Pe.Y += wdblHHH3;
                        wdblLine8.Ps.Y -= wdblHHH3;
                        wdblLine8.Pe.Y -= wdblHHH3;
                        wdblLine9.Ps.Y += wdblHHH3;
                        wdblLine9.Pe.Y -= wdblHHH3;
                        wdblLine10.Ps.Y += wdblHHH3;
                        wdblLine10.Pe.Y -= wdblHHH3;
                        // With a corner radius, each arc center is inset by HoleRectR in both X
                        // and Y, and every edge is trimmed by HoleRectR at both ends. For example,
                        // HHW 30, HHH 15 and HoleRectR 5 give a top edge (−25,15)-(25,15), a left
                        // edge (−30,10)-(−30,−10) and a top-left arc center (−25,10). A radius of
                        // zero or less keeps sharp corners, and the arc direction is left at its
                        // default.
                        if (d.HoleRectR > 0.0)
                        {
                            wdblP8 = wdblLine7.Ps;
                            wdblP9 = wdblLine8.Ps;
                            wdblP10 = wdblLine7.Pe;
                            wdblP11 = wdblLine8.Pe;
                            wdblP8.Y -= d.HoleRectR;
                            wdblP8.X += d.HoleRectR;
                            wdblP9.Y += d.HoleRectR;
                            wdblP9.X += d.HoleRectR;
                            wdblP10.Y -= d.HoleRectR;
                            wdblP10.X -= d.HoleRectR;
                            wdblP11.Y += d.HoleRectR;
                            wdblP11.X -= d.HoleRectR;
                            wdblLine7.Ps.X += d.HoleRectR;
                            wdblLine7.Pe.X -= d.HoleRectR;
                            wdblLine8.Ps.X += d.HoleRectR;
                            wdblLine8.Pe.X -= d.HoleRectR;
                            wdblLine9.Ps.Y -= d.HoleRectR;
                            wdblLine9.Pe.Y += d.HoleRectR;
                            wdblLine10.Ps.Y -= d.HoleRectR;
                            wdblLine10.Pe.Y += d.HoleRectR;
                            wdblArc5 = new zDL_Arc();
                            wdblArc6 = new zDL_Arc();
                            wdblArc7 = new zDL_Arc();
                            wdblArc8 = new zDL_Arc();
                            wdblArc5.Pc = wdblP8;
                            wdblArc6.Pc = wdblP9;
                            wdblArc7.Pc = wdblP10;
                            wdblArc8.Pc = wdblP11;
                            wdblArc5.R = d.HoleRectR;
                            wdblArc6.R = d.HoleRectR;
                            wdblArc7.R = d.HoleRectR;
                            wdblArc8.R = d.HoleRectR;
                            // Arc end points are value copies of the trimmed edge ends, taken
                            // before any rotation. Arcs and edges are then rotated by the same
                            // angle about the same center, so they still meet.
                            wdblArc5.Ps = wdblLine7.Ps;
                            wdblArc5.Pe = wdblLine9.Ps;
                            wdblArc6.Ps = wdblLine9.Pe;
                            wdblArc6.Pe = wdblLine8.Ps;
                            wdblArc7.Ps = wdblLine10.Ps;
                            wdblArc7.Pe = wdblLine7.Pe;
                            wdblArc8.Ps = wdblLine8.Pe;
                            wdblArc8.Pe = wdblLine10.Pe;
                            if (d.HoleAngle != 0.0)
                            {
                                zDLCAD.Rotate.Point(ref wdblP3, d.HoleAngle, ref wdblArc5.Pc);
                                zDLCAD.Rotate.Point(ref wdblP3, d.HoleAngle, ref wdblArc5.Ps);
                                zDLCAD.Rotate.Point(ref wdblP3, d.HoleAngle, ref wdblArc5.Pe);
                                zDLCAD.Rotate.Point(ref wdblP3, d.HoleAngle, ref wdblArc6.Pc);
                                zDLCAD.Rotate.Point(ref wdblP3, d.HoleAngle, ref wdblArc6.Ps);
                                zDLCAD.Rotate.Point(ref wdblP3, d.HoleAngle, ref wdblArc6.Pe);
                                zDLCAD.Rotate.Point(ref wdblP3, d.HoleAngle, ref wdblArc7.Pc);
                                zDLCAD.Rotate.Point(ref wdblP3, d.HoleAngle, ref wdblArc7.Ps);
                                zDLCAD.Rotate.Point(ref wdblP3, d.HoleAngle, ref wdblArc7.Pe);
                                zDLCAD.Rotate.Point(ref wdblP3, d.HoleAngle, ref wdblArc8.Pc);
                                zDLCAD.Rotate.Point(ref wdblP3, d.HoleAngle, ref wdblArc8.Ps);
                                zDLCAD.Rotate.Point(ref wdblP3, d.HoleAngle, ref wdblArc8.Pe);
                            }

                            rFigGroup.Figure.Add(new Figure2D(wdblArc5));
                            rFigGroup.Figure.Add(new Figure2D(wdblArc6));
                            rFigGroup.Figure.Add(new Figure2D(wdblArc7));
                            rFigGroup.Figure.Add(new Figure2D(wdblArc8));
                        }

                        // The edges must be rotated only now. Had they been rotated before the arc
                        // end points were copied from them, those end points would be rotated
                        // twice.
                        if (d.HoleAngle != 0.0)
                        {
                            zDLCAD.Rotate.Point(ref wdblP3, d.HoleAngle, ref wdblLine7.Ps);
                            zDLCAD.Rotate.Point(ref wdblP3, d.HoleAngle, ref wdblLine7.Pe);
                            zDLCAD.Rotate.Point(ref wdblP3, d.HoleAngle, ref wdblLine8.Ps);
                            zDLCAD.Rotate.Point(ref wdblP3, d.HoleAngle, ref wdblLine8.Pe);
                            zDLCAD.Rotate.Point(ref wdblP3, d.HoleAngle, ref wdblLine9.Ps);
                            zDLCAD.Rotate.Point(ref wdblP3, d.HoleAngle, ref wdblLine9.Pe);
                            zDLCAD.Rotate.Point(ref wdblP3, d.HoleAngle, ref wdblLine10.Ps);
                            zDLCAD.Rotate.Point(ref wdblP3, d.HoleAngle, ref wdblLine10.Pe);
                        }

                        rFigGroup.Figure.Add(new Figure2D(wdblLine7));
                        rFigGroup.Figure.Add(new Figure2D(wdblLine8));
                        rFigGroup.Figure.Add(new Figure2D(wdblLine9));
                        rFigGroup.Figure.Add(new Figure2D(wdblLine10));
                        if (rblnVert)
                        {
                            dblSqP.Y = dblSqP.Y + rdblShiftLength;
                        }
                        else
                        {
                            dblSqP.X = dblSqP.X + rdblShiftLength;
                        }

                        // Cross-line ends are the midpoints of the four sides of the full
                        // rectangle, measured from wdblP3, which does not move when dblSqP is
                        // shifted.
                        wdblLine11 = new zDL_Line(new zDL_Point(wdblP3.X - wdblHHW3, wdblP3.Y), new zDL_Point(wdblP3.X + wdblHHW3, wdblP3.Y));
                        wdblLine12 = new zDL_Line(new zDL_Point(wdblP3.X, wdblP3.Y - wdblHHH3), new zDL_Point(wdblP3.X, wdblP3.Y + wdblHHH3));
                        if (d.HoleAngle != 0.0)
                        {
                            zDLCAD.Rotate.Point(ref wdblP3, d.HoleAngle, ref wdblLine11.Ps);
                            zDLCAD.Rotate.Point(ref wdblP3, d.HoleAngle, ref wdblLine11.Pe);
                            zDLCAD.Rotate.Point(ref wdblP3, d.HoleAngle, ref wdblLine12.Ps);
                            zDLCAD.Rotate.Point(ref wdblP3, d.HoleAngle, ref wdblLine12.Pe);
                        }

                        robjDrawArgs.Center.Add(wdblLine11.Ps);
                        robjDrawArgs.Center.Add(wdblLine11.Pe);
                        robjDrawArgs.Center.Add(wdblLine12.Ps);
                        robjDrawArgs.Center.Add(wdblLine12.Pe);
                        break;
                }
                // The hole kind ends here; the bolt and anchor-bolt branches below handle the
                // other kinds.
                return;
            }

            if (d.Kind == MasterDataStore.Enums.TempPiece.HoleSetKind.Bolt)
            {
                // Gets the side-view outline for this bolt kind and diameter, then moves a deep
                // copy of it so its origin sits at dblSqP. The figure returned by the call is not
                // moved itself.
                zSFComBolt.Get.Figure(d.BoltKind, d.Diameter, zSFComBolt.ComBoltEnums.FigureType.Side, out var wobjF);
                var wobjAf2d = new zDLAffine2D();
                wobjAf2d.Move(dblSqP.X, dblSqP.Y);
                wobjF = new DrawingDocument(wobjF, DrawingDocument.DocumentEnums.CopyMode.Deep);
                wobjF.Transform_Affine2D(ref wobjAf2d);
                DrawingDocument.DocumentTypes.FArc2 pobjArc = default(DrawingDocument.DocumentTypes.FArc2);
                DrawingDocument.DocumentTypes.FEllipseArc pobjEllA = default(DrawingDocument.DocumentTypes.FEllipseArc);
                // Only elements of wobjF.Real whose Get succeeds are copied. Each line, arc and
                // ellipse arc becomes its own figure in rFigGroup.
                for (int i = 0; i < wobjF.Real.Count_Line; i++)
                {
                    if (wobjF.Real.Get(DrawingDocument.DocumentEnums.GetArgType2.TYPE_REAL, i, out DrawingDocument.DocumentTypes.FLine wobjLine))
                    {
                        rFigGroup.Figure.Add(new Figure2D(new zDL_Line
                        {
                            Ps = wobjLine.Ps,
                            Pe = wobjLine.Pe
                        }));
                    }
                }

                for (int j = 0; j < wobjF.Real.Count_Arc; j++)
                {
                    if (wobjF.Real.Get(DrawingDocument.DocumentEnums.GetArgType2.TYPE_REAL, j, ref pobjArc))
                    {
                        // Arc centers are set to the insertion point dblSqP instead of being taken
                        // from the bolt figure; dblSqP has not been shifted yet at this point.
                        rFigGroup.Figure.Add(new Figure2D(new zDL_Arc
                        {
                            Ps = pobjArc.Ps,
                            Pe = pobjArc.Pe,
                            Pc = dblSqP,
                            R = pobjArc.R,
                            Direction = pobjArc.Direction
                        }));
                    }
                }

                for (int k = 0; k < wobjF.Real.Count_EllipseArc; k++)
                {
                    if (wobjF.Real.Get(DrawingDocument.DocumentEnums.GetArgType2.TYPE_REAL, k, ref pobjEllA))
                    {
                        rFigGroup.Figure.Add(new Figure2D(new zDL_EllipseArc
                        {
                            Ps = pobjEllA.Ps,
                            Pe = pobjEllA.Pe,
                            Pc = pobjEllA.Pc,
                            LPos = pobjEllA.LPos,
                            Direction = pobjEllA.Direction,
                            SPos = pobjEllA.SPos
                        }));
                    }
                }

                // Bolts add nothing to robjDrawArgs.Center; only the reference point moves on.
                if (rblnVert)
                {
                    dblSqP.Y = dblSqP.Y + rdblShiftLength;
                }
                else
                {
                    dblSqP.X = dblSqP.X + rdblShiftLength;
                }
            }
            else if (d.Kind == MasterDataStore.Enums.TempPiece.HoleSetKind.AnchorBolt)
            {
                // The hole radius is half the drill diameter when one is given (greater than
                // zero), otherwise half the bolt diameter. For example, BoltDia 24 with DrillDia
                // 30 gives radius 15, and with DrillDia 0 gives 12.
                zDL_Arc wdblArc9 = new zDL_Arc();
                wdblArc9.Pc = dblSqP;
                wdblArc9.R = d.AnchorBolt.BoltDia / 2.0;
                if (0.0 < d.AnchorBolt.DrillDia)
                {
                    wdblArc9.R = d.AnchorBolt.DrillDia / 2.0;
                }

                rFigGroup.Figure.Add(new Figure2D(wdblArc9));
                if (rblnVert)
                {
                    dblSqP.Y = dblSqP.Y + rdblShiftLength;
                }
                else
                {
                    dblSqP.X = dblSqP.X + rdblShiftLength;
                }

                // As for round holes, the four Center points are the circle's top, bottom, left
                // and right. They are taken from the arc's own center, so the shift above does not
                // affect them.
                zDL_Point wdblP12 = default(zDL_Point);
                wdblP12.X = wdblArc9.Pc.X;
                wdblP12.Y = wdblArc9.Pc.Y + wdblArc9.R;
                robjDrawArgs.Center.Add(wdblP12);
                wdblP12 = default(zDL_Point);
                wdblP12.X = wdblArc9.Pc.X;
                wdblP12.Y = wdblArc9.Pc.Y - wdblArc9.R;
                robjDrawArgs.Center.Add(wdblP12);
                wdblP12 = default(zDL_Point);
                wdblP12.X = wdblArc9.Pc.X - wdblArc9.R;
                wdblP12.Y = wdblArc9.Pc.Y;
                robjDrawArgs.Center.Add(wdblP12);
                wdblP12 = default(zDL_Point);
                wdblP12.X = wdblArc9.Pc.X + wdblArc9.R;
                wdblP12.Y = wdblArc9.Pc.Y;
                robjDrawArgs.Center.Add(wdblP12);
            }
        }

        /// <summary>
        /// ハイステージを置く
        /// </summary>
        /// <param name="t">仮部材情報</param>
        /// <param name="mat">部材情報</param>
        /// <param name="rblnVert">板が縦方向(真下向き)かどうか</param>
        private static void DrawHighStage(TempPiecePartsData.HighStage t, Material mat, bool rblnVert, ref Models.DrawTempPieceOutArgs rdrawArgs)
        {
            // A round bar gets no high-stage outline, but an empty group is still added to
            // rdrawArgs.FigGroup.
            if (mat.Shape == BarModel.BarEnums.Shape.ROD)
            {
                Models.FigGroup figGroup = new Models.FigGroup();
                rdrawArgs.FigGroup.Add(figGroup);
                return;
            }

            // The plate is centered on X = 0 with its top edge on Y = 0 and hangs downward. Its
            // height is PLHeight for H sections and the material's FH for every other shape.
            double dblPlateWidth = t.Width;
            double qdblheightPL = ((mat.Shape == BarModel.BarEnums.Shape.H) ? t.PLHeight : mat.FH);
            // The outline is one closed loop in a single group: the bottom edge left to right, the
            // right side upward, the top edge right to left, then the left side downward.
            Models.FigGroup fg = new Models.FigGroup();
            zDL_Line wdblLine = new zDL_Line();
            wdblLine.Ps.X = (0.0 - dblPlateWidth) * 0.5;
            wdblLine.Ps.Y = 0.0 - qdblheightPL;
            wdblLine.Pe.X = dblPlateWidth * 0.5;
            wdblLine.Pe.Y = 0.0 - qdblheightPL;
            fg.Figure.Add(new Figure2D(wdblLine));
            zDL_Line wdblLine2 = new zDL_Line();
            wdblLine2.Ps.X = dblPlateWidth * 0.5;
            wdblLine2.Ps.Y = 0.0 - qdblheightPL;
            wdblLine2.Pe.X = dblPlateWidth * 0.5;
            wdblLine2.Pe.Y = 0.0;
            fg.Figure.Add(new Figure2D(wdblLine2));
            zDL_Line wdblLine3 = new zDL_Line();
            wdblLine3.Ps.X = dblPlateWidth * 0.5;
            wdblLine3.Ps.Y = 0.0;
            wdblLine3.Pe.X = (0.0 - dblPlateWidth) * 0.5;
            wdblLine3.Pe.Y = 0.0;
            fg.Figure.Add(new Figure2D(wdblLine3));
            zDL_Line wdblLine4 = new zDL_Line();
            wdblLine4.Ps.X = (0.0 - dblPlateWidth) * 0.5;
            wdblLine4.Ps.Y = 0.0;
            wdblLine4.Pe.X = (0.0 - dblPlateWidth) * 0.5;
            wdblLine4.Pe.Y = 0.0 - qdblheightPL;
            fg.Figure.Add(new Figure2D(wdblLine4));
            rdrawArgs.FigGroup.Add(fg);
            // Bolt holes sit BoltBottomSpan above the plate's bottom edge. A span of zero gives
            // one hole on the center line; any other span gives two holes at ±BoltSpan/2. Each
            // hole gets its own group after the outline. For example, Width 100, PLHeight 80 on an
            // H section, BoltBottomSpan 30, BoltSpan 50 and BoltDiameter 22 give an outline from
            // (−50,−80) to (50,0) and holes of radius 11 at (−25,−50) and (25,−50).
            if (t.BoltSpan == 0.0)
            {
                Models.FigGroup fg2 = new Models.FigGroup();
                zDL_Circ wdblCirc = new zDL_Circ();
                wdblCirc.Pc.X = 0.0;
                wdblCirc.Pc.Y = 0.0 - (qdblheightPL - t.BoltBottomSpan);
                wdblCirc.R = t.BoltDiameter * 0.5;
                fg2.Figure.Add(new Figure2D(wdblCirc));
                rdrawArgs.FigGroup.Add(fg2);
            }
            else
            {
                Models.FigGroup fg3 = new Models.FigGroup();
                zDL_Circ wdblCirc2 = new zDL_Circ();
                wdblCirc2.Pc.X = (0.0 - t.BoltSpan) * 0.5;
                wdblCirc2.Pc.Y = 0.0 - (qdblheightPL - t.BoltBottomSpan);
                wdblCirc2.R = t.BoltDiameter * 0.5;
                fg3.Figure.Add(new Figure2D(wdblCirc2));
                rdrawArgs.FigGroup.Add(fg3);
                Models.FigGroup fg4 = new Models.FigGroup();
                zDL_Circ wdblCirc3 = new zDL_Circ();
                wdblCirc3.Pc.X = t.BoltSpan * 0.5;
                wdblCirc3.Pc.Y = 0.0 - (qdblheightPL - t.BoltBottomSpan);
                wdblCirc3.R = t.BoltDiameter * 0.5;
                fg4.Figure.Add(new Figure2D(wdblCirc3));
                rdrawArgs.FigGroup.Add(fg4);
            }
        }

        /// <summary>
        /// Returns a temp piece's width and height by dispatching on its kind to the matching size
        /// getter below; each getter's rMaxX and rMinY fill rdblWidth and rdblHeight. Both outputs
        /// start at zero and stay zero for a kind not listed here or for a sub-kind the getter does
        /// not handle.
        /// </summary>
        public static void psubSquare(TempPieceParts vobjMst, out double rdblWidth, out double rdblHeight)
        {
            rdblWidth = 0.0;
            rdblHeight = 0.0;
            switch (vobjMst.Kind)
            {
                case MasterDataStore.Enums.TempPiece.Kind.NetHook:
                    GetNetHookSize(vobjMst.NetHook, vobjMst.BaseMaterial, ref rdblWidth, ref rdblHeight);
                    break;
                case MasterDataStore.Enums.TempPiece.Kind.HangPiece:
                    GetHangPieceSize(vobjMst.HangPiece, ref rdblWidth, ref rdblHeight);
                    break;
                case MasterDataStore.Enums.TempPiece.Kind.BuiltPiece:
                    GetBuiltPieceSize(vobjMst.BuiltPiece, ref rdblWidth, ref rdblHeight);
                    break;
                case MasterDataStore.Enums.TempPiece.Kind.LifelinePiece:
                    GetLifelineSize(vobjMst.LifelinePiece, vobjMst.BaseMaterial, ref rdblWidth, ref rdblHeight);
                    break;
                case MasterDataStore.Enums.TempPiece.Kind.FallStop:
                    GetFallStopSize(vobjMst.FallStop, ref rdblWidth, ref rdblHeight);
                    break;
                case MasterDataStore.Enums.TempPiece.Kind.HighStage:
                    GetHighStageSize(vobjMst.HighStage, vobjMst.BaseMaterial, ref rdblWidth, ref rdblHeight);
                    break;
            }
        }

        /// <summary>
        /// 網返しスペーサの寸法を取得する
        /// </summary>
        /// <param name="t">NetHook</param>
        /// <param name="mat">部材情報</param>
        /// <param name="rMaxX">右端座標</param>
        /// <param name="rMinY">下端座標</param>
        private static void GetNetHookSize(TempPiecePartsData.NetHook t, Material mat, ref double rMaxX, ref double rMinY)
        {
            switch (t.Kind)
            {
                case MasterDataStore.Enums.TempPiece.NetHookKind.Vertical2:
                    {
                        // Width is Len1. Height is the Y of the end of the bent leg. The bend
                        // allowance is Radius plus the material's WH. A point one allowance from
                        // the bend origin is rotated by 90 − Angle; then the rest of the leg (Len2
                        // less the allowance) is laid back along −X from it and rotated by −Angle
                        // about that point. For example, Radius 5 and WH 3 give an allowance of 8,
                        // an origin of (−8, 8) and (0, 8) before the first rotation.
                        rMaxX = t.VShape.Len1;
                        double dblBendAllowance = t.VShape.Radius + mat.WH;
                        zDL_Point[] arrPoint = new zDL_Point[3];
                        arrPoint[0].X = 0.0 - dblBendAllowance;
                        arrPoint[0].Y = dblBendAllowance;
                        arrPoint[1].X = arrPoint[0].X + dblBendAllowance;
                        arrPoint[1].Y = arrPoint[0].Y;
                        zDLCAD.Rotate.Point(ref arrPoint[0], 90.0 - t.VShape.Angle, ref arrPoint[1]);
                        arrPoint[2].X = arrPoint[1].X - (t.VShape.Len2 - dblBendAllowance);
                        arrPoint[2].Y = arrPoint[1].Y;
                        zDLCAD.Rotate.Point(ref arrPoint[1], 0.0 - t.VShape.Angle, ref arrPoint[2]);
                        rMinY = arrPoint[2].Y;
                        break;
                    }
                case MasterDataStore.Enums.TempPiece.NetHookKind.Bolt:
                    // Bolt: the width is the head diameter, and the height is the head thickness
                    // plus Len.
                    rMaxX = t.Bolt.HeadDia;
                    rMinY = t.Bolt.HeadThick + t.Bolt.Len;
                    break;
                case MasterDataStore.Enums.TempPiece.NetHookKind.UShape:
                    {
                        // U shape: the width is Len1 and the height is twice the bend allowance.
                        // For example, Rad 10 and WH 4 give 28.
                        rMaxX = t.UShape.Len1;
                        double dblBendAllowance = t.UShape.Rad + mat.WH;
                        rMinY = dblBendAllowance * 2.0;
                        break;
                    }
            }
        }

        /// <summary>
        /// ハンガーの寸法を取得する
        /// </summary>
        /// <param name="t">ハンガー情報</param>
        private static void GetHangPieceSize(TempPiecePartsData.HangPiece t, ref double rMaxX, ref double rMinY)
        {
            // Ready pieces use the record's Width and Height; PL1 pieces use the plate's PLWidth
            // and PLHeight. Any other kind leaves both values as passed in.
            switch (t.Kind)
            {
                case MasterDataStore.Enums.TempPiece.HangBuiltKind.Ready:
                    rMaxX = t.Ready.Width;
                    rMinY = t.Ready.Height;
                    break;
                case MasterDataStore.Enums.TempPiece.HangBuiltKind.PL1:
                    rMaxX = t.PL1.PLWidth;
                    rMinY = t.PL1.PLHeight;
                    break;
            }
        }

        /// <summary>
        /// ビルドの寸法を取得する
        /// </summary>
        /// <param name="t">ビルド情報</param>
        private static void GetBuiltPieceSize(TempPiecePartsData.BuiltPiece t, ref double rMaxX, ref double rMinY)
        {
            // Uses the same Ready and PL1 mapping as GetHangPieceSize, reading the built-piece
            // record instead.
            switch (t.Kind)
            {
                case MasterDataStore.Enums.TempPiece.HangBuiltKind.Ready:
                    rMaxX = t.Ready.Width;
                    rMinY = t.Ready.Height;
                    break;
                case MasterDataStore.Enums.TempPiece.HangBuiltKind.PL1:
                    rMaxX = t.PL1.PLWidth;
                    rMinY = t.PL1.PLHeight;
                    break;
            }
        }

        /// <summary>
        /// 命綱の寸法を取得する
        /// </summary>
        /// <param name="t">命綱情報</param>
        /// <param name="mat">部材情報</param>
        private static void GetLifelineSize(TempPiecePartsData.LifelinePiece t, Material mat, ref double rMaxX, ref double rMinY)
        {
            // Hook: the width is Hook.Height plus the material's WH, and the height is Hook.Len.
            // U: the width is Len1 + Len2 + WH and the height is 2·Rad + 2·WH. For example, Len1
            // 100, Len2 50, WH 6 and Rad 20 give 156 by 52.
            switch (t.Kind)
            {
                case MasterDataStore.Enums.TempPiece.LifelineKind.Hook:
                    rMaxX = t.Hook.Height + mat.WH;
                    rMinY = t.Hook.Len;
                    break;
                case MasterDataStore.Enums.TempPiece.LifelineKind.U:
                    rMaxX = t.U.Len1 + t.U.Len2 + mat.WH;
                    rMinY = t.U.Rad * 2.0 + mat.WH * 2.0;
                    break;
            }
        }

        /// <summary>
        /// フォールストップの寸法を取得する
        /// </summary>
        /// <param name="t">FallStop情報</param>
        private static void GetFallStopSize(TempPiecePartsData.FallStop t, ref double rMaxX, ref double rMinY)
        {
            // Fall stops take their size straight from the record's Width and Height.
            rMaxX = t.Width;
            rMinY = t.Height;
        }

        /// <summary>
        /// ハイステージの寸法を取得する
        /// </summary>
        /// <param name="t">仮部材情報</param>
        /// <param name="mat">部材情報</param>
        private static void GetHighStageSize(TempPiecePartsData.HighStage t, Material mat, ref double rMaxX, ref double rMinY)
        {
            // The width is the plate width. The height is PLHeight, replaced by the material's FH
            // when the section is CT.
            rMaxX = t.Width;
            rMinY = t.PLHeight;
            if (mat.Shape == BarModel.BarEnums.Shape.CT)
            {
                rMinY = mat.FH;
            }
        }
    }
}
