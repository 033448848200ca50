/*
 * Two groups of static helpers for zLNSFDChart. BuildPlateInfo reads a pattern shape's outside and
 * inside figures and, from the counts and layout of its lines, circles and arcs, classifies it as
 * RL, ZL or CL. For a match it fills a ChartTypes.PlateInfo with a diameter, slopes and corner
 * sizes; otherwise it leaves the result null. CheckRWMaterialCon looks up a material in a
 * zLNSFDLiner model and decides whether its connection part is output (1) or not (0). It runs a
 * chain of numbered tests, each of which may set the result to 1, and most later tests run only
 * while the result is still 0; along the way it reports bolt, hole and pipe-filler flags.
 * CheckRWPipeFillerCon and CheckRWRipFillerCon collect filler data numbers from a single joint and
 * feed the joint scans at the end of CheckRWMaterialCon.
 */
using System;
using System.Collections.Generic;

namespace LN
{
    /// <summary>
    /// SFD帳簿情報に関する機能郡
    /// </summary>
    public partial class zLNSFDChart : IDisposable
    {
        #region RL,ZL,CL



        /// <summary>
        /// PL加工種類を返す
        /// </summary>
        /// <param name="vobj_PatShape"></param>
        /// <param name="rPlateInfo"></param>
        private static void BuildPlateInfo(ref zLNSFDLiner.Types.PatShape vobj_PatShape, out ChartTypes.PlateInfo rPlateInfo)
        {
            //戻り値初期化
            rPlateInfo = null;

            //不正チェック
            if (vobj_PatShape.Inside.Count > 1)
            {
                // More than one inside shape fits no plate kind, so the caller gets the null set
                // just above.
                return;
            }
            // Eight outside figures is the upper bound; a shape with nine or more is not
            // classified.
            if (vobj_PatShape.Outside.Count > 8)
            {
                return;
            }

            // Outside figures are sorted into one list per kind, and the counts of these lists
            // later choose between RL, ZL and CL.
            List<Geometry.zDL_Line> Lines = new List<Geometry.zDL_Line>();
            List<Geometry.zDL_Circ> Circs = new List<Geometry.zDL_Circ>();
            List<Geometry.Arc2D> Arcs = new List<Geometry.Arc2D>();
            List<Geometry.zDL_Ellipse> Ellipses = new List<Geometry.zDL_Ellipse>();
            List<Geometry.zDL_EllipseArc> EllipsesArcs = new List<Geometry.zDL_EllipseArc>();
            // pMin and pMax become the bounding box of all outside figures; the CL branch builds
            // its reference rectangle and corner points from this box.
            Geometry.zDL_Point pMin = new Geometry.zDL_Point();
            Geometry.zDL_Point pMax = new Geometry.zDL_Point();

            //形状データ取得
            int i;
            zLNSFDLiner.Types.Figure2D vobj_Figure;
            // Each figure both widens the box and is filed by kind in the same pass.
            for (i = 0; i < vobj_PatShape.Outside.Count; i++)
            {
                vobj_Figure = vobj_PatShape.Outside[i];

                // The first figure sets the box outright, so the default point values never take
                // part in the min and max comparisons.
                if (i == 0)
                {
                    vobj_Figure.Mapping(out pMin, out pMax);
                }
                else
                {
                    Geometry.zDL_Point pMin2;
                    Geometry.zDL_Point pMax2;
                    vobj_Figure.Mapping(out pMin2, out pMax2);
                    // Each axis is widened on its own. For example, boxes (0,0)-(100,20) and
                    // (90,0)-(100,80) merge into (0,0)-(100,80).
                    if (pMin2.X < pMin.X)
                    {
                        pMin.X = pMin2.X;
                    }
                    if (pMin2.Y < pMin.Y)
                    {
                        pMin.Y = pMin2.Y;
                    }
                    if (pMax2.X > pMax.X)
                    {
                        pMax.X = pMax2.X;
                    }
                    if (pMax2.Y > pMax.Y)
                    {
                        pMax.Y = pMax2.Y;
                    }
                }

                // The cast follows Kind. A figure whose Kind is none of these five goes into no
                // list but still widens the box.
                switch (vobj_Figure.Kind)
                {
                    case zLNSFDLiner.Enums.Figure2DKind.Circle:
                         Geometry.zDL_Circ Circ = (Geometry.zDL_Circ)vobj_Figure.Figure;
                        Circs.Add(Circ);
                        break;
                    case zLNSFDLiner.Enums.Figure2DKind.Ellipse:
                         Geometry.zDL_Ellipse Ellipse = (Geometry.zDL_Ellipse)vobj_Figure.Figure;
                        Ellipses.Add(Ellipse);
                        break;
                    case zLNSFDLiner.Enums.Figure2DKind.Line:
                         Geometry.zDL_Line Line = (Geometry.zDL_Line)vobj_Figure.Figure;
                        Lines.Add(Line);
                        break;
                    case zLNSFDLiner.Enums.Figure2DKind.Arc:
                         Geometry.Arc2D Arc = (Geometry.Arc2D)vobj_Figure.Figure;
                        Arcs.Add(Arc);
                        break;
                    case zLNSFDLiner.Enums.Figure2DKind.EllipseArc:
                         Geometry.zDL_EllipseArc EA = (Geometry.zDL_EllipseArc)vobj_Figure.Figure;
                        EllipsesArcs.Add(EA);
                        break;
                }
            }
            // Any ellipse or elliptic arc on the outline rules out every plate kind, so the result
            // stays null.
            if (Ellipses.Count > 0 || EllipsesArcs.Count > 0)
            { return; }

            //スリーブ穴径取得
            List<Geometry.zDL_Circ> SleeveCircs = new List<Geometry.zDL_Circ>();
            // An inside shape is accepted only if it is a sleeve whose first figure is a circle;
            // later figures are not read. A sleeve with no figures leaves SleeveCircs empty and
            // sends the shape to the CL branch.
            if (vobj_PatShape.Inside.Count == 1)
            {
                if (vobj_PatShape.Inside[0].ShpKind != zLNSFDLiner.Enums.PatShape_InsideKind.Sleeve)
                {
                    return;
                }
                List<zLNSFDLiner.Types.Figure2D> vobj_Figures = vobj_PatShape.Inside[0].Figure;
                if (vobj_Figures.Count > 0)
                {
                    if (vobj_Figures[0].Kind == zLNSFDLiner.Enums.Figure2DKind.Circle)
                    {
                        Geometry.zDL_Circ Circ = (Geometry.zDL_Circ)vobj_Figures[0].Figure;
                        SleeveCircs.Add(Circ);
                    }
                    else
                    { return; }
                }
            }

            // With a sleeve circle, one outside circle alone gives RL and exactly four lines alone
            // may give ZL. Any other mix leaves rPlateInfo null.
            if (SleeveCircs.Count == 1)
            {
                if (Circs.Count == 1 && Lines.Count == 0 && Arcs.Count == 0 && Ellipses.Count == 0 && EllipsesArcs.Count == 0)
                {
                    //RL
                    rPlateInfo = new ChartTypes.PlateInfo();
                    rPlateInfo.CutMethod = ChartEnums.CutMethod.RL;
                    // InsideDiameter is twice the sleeve radius; for example, radius 12.5 gives
                    // 25.
                    rPlateInfo.InsideDiameter = SleeveCircs[0].R * 2;
                }
                else if (Lines.Count == 4 && Circs.Count == 0 && Arcs.Count == 0 && Ellipses.Count == 0 && EllipsesArcs.Count == 0)
                {
                    int m, n;
                    // Each of the six pairs among the four lines must pass Check.Parallel or
                    // Check.Vertical. The first pair that passes neither ends the method with a
                    // null result.
                    for (m = 0; m < Lines.Count; m++)
                    {
                        for (n = m + 1; n < Lines.Count; n++)
                        {
                            if (!Geometry.zDLCAD.Check.Parallel(ref Lines[m].Ps, ref Lines[m].Pe, ref Lines[n].Ps, ref Lines[n].Pe) && !Geometry.zDLCAD.Check.Vertical(ref Lines[m].Ps, ref Lines[m].Pe, ref Lines[n].Ps, ref Lines[n].Pe))
                            {
                                return;
                            }
                        }
                    }

                    //ZL
                    double dx;
                    double dy;
                    // ZL always gets the sleeve diameter. SlopeL and SlopeR are filled only for an
                    // off-centre sleeve, as tested below.
                    rPlateInfo = new ChartTypes.PlateInfo();
                    rPlateInfo.CutMethod = ChartEnums.CutMethod.ZL;
                    rPlateInfo.InsideDiameter = SleeveCircs[0].R * 2;
                    // Either offset exceeding 0.001 makes the sleeve centre count as off centre.
                    // Only a centre matching both half width and half height leaves SlopeL and
                    // SlopeR unset.
                    if (Math.Abs(SleeveCircs[0].Pc.X - vobj_PatShape.Width / 2d) > 0.001 || Math.Abs(SleeveCircs[0].Pc.Y - vobj_PatShape.Height / 2d) > 0.001)
                    {
                        // The stored values are the centre's own coordinates, not offsets from the
                        // middle. For example, with Width 200, Height 100 and centre (120,50),
                        // SlopeL becomes 120 and SlopeR becomes 50.
                        dx = SleeveCircs[0].Pc.X;
                        dy = SleeveCircs[0].Pc.Y;
                        rPlateInfo.SlopeL = dx;
                        rPlateInfo.SlopeR = dy;
                    }
                }
            }
            else
            {
                //CL設定
                if (Lines.Count > 0)
                {
                    // Corners of the bounding box, taking larger Y as top: 0 is (minX,maxY), 1 is
                    // (maxX,maxY), 2 is (maxX,minY) and 3 is (minX,minY). Setting X and Y directly
                    // on fresh array elements works because zDL_Point is a value type.
                    Geometry.zDL_Point[] kakkozuPoints = new Geometry.zDL_Point[4];
                    kakkozuPoints[0].X = pMin.X;
                    kakkozuPoints[0].Y = pMax.Y;
                    kakkozuPoints[1] = pMax;
                    kakkozuPoints[2].X = pMax.X;
                    kakkozuPoints[2].Y = pMin.Y;
                    kakkozuPoints[3] = pMin;

                    Geometry.zDL_Line kakkozu;
                    // The box edges are kakkozu from corner 0 to 1 (top), kakkozu2 from 3 to 2
                    // (bottom), kakkozu3 from 3 to 0 (left) and kakkozu4 from 2 to 1 (right).
                    kakkozu = new Geometry.zDL_Line(kakkozuPoints[0], kakkozuPoints[1]);
                    Geometry.zDL_Line kakkozu2;
                    kakkozu2 = new Geometry.zDL_Line(kakkozuPoints[3], kakkozuPoints[2]);
                    Geometry.zDL_Line kakkozu3;
                    kakkozu3 = new Geometry.zDL_Line(kakkozuPoints[3], kakkozuPoints[0]);
                    Geometry.zDL_Line kakkozu4;
                    kakkozu4 = new Geometry.zDL_Line(kakkozuPoints[2], kakkozuPoints[1]);

                    // ls holds the matched plate sides in the fixed order top, right, bottom,
                    // left, and lsb marks which ones were found. All slope and corner code below
                    // reads the sides only by these indices.
                    Geometry.zDL_Line[] ls = new Geometry.zDL_Line[4];
                    bool[] lsb = new bool[4];
                    int i2;
                    for (i2 = 0; i2 < lsb.Length; i2++)
                    {
                        lsb[i2] = false;
                    }

                    // Fewer than four lines cannot supply four sides, so CL is not tried and the
                    // result stays null.
                    if (Lines.Count >= 4)
                    {
                        int i0;
                        Geometry.zDL_Point p1 = new Geometry.zDL_Point();
                        Geometry.zDL_Point p2 = new Geometry.zDL_Point();

                        for (i = 0; i < Lines.Count; i++)
                        {
                             Geometry.zDL_Line line;
                            line = new Geometry.zDL_Line(Lines[i]);
                            Geometry.zDL_Point p1_0 = new Geometry.zDL_Point();
                            Geometry.zDL_Point p1_1 = new Geometry.zDL_Point();
                            // A line whose reported crossings with the left and right edges fall
                            // on corners 0 and 1 is the top side; on corners 3 and 2 it is the
                            // bottom side. Before storing, its ends are ordered so that Ps has the
                            // smaller X.
                            if ((Geometry.zDLCAD.Cross.LineToLine(ref line, ref kakkozu3, ref p1_0) && Geometry.zDLCAD.Cross.LineToLine(ref line, ref kakkozu4, ref p1_1)))
                            {
                                if (line.Ps.X > line.Pe.X)
                                {
                                    Geometry.CommonUtil.Swap(ref line.Ps, ref line.Pe);
                                }

                                // Example with box (0,0)-(100,50): line (100,50)-(0,50) crosses
                                // the left edge at (0,50), which is corner 0, and the right edge
                                // at (100,50), which is corner 1. After the swap it is stored as
                                // ls[0] from (0,50) to (100,50).
                                if (p1_0.Comp(ref kakkozuPoints[0], 0.001) && p1_1.Comp(ref kakkozuPoints[1], 0.001))
                                {
                                    ls[0] = line;
                                    lsb[0] = true;
                                }
                                else if (p1_0.Comp(ref kakkozuPoints[3], 0.001) && p1_1.Comp(ref kakkozuPoints[2], 0.001))
                                {
                                    ls[2] = line;
                                    lsb[2] = true;
                                }
                            }
                            // The same test against the top and bottom edges finds the right side
                            // (corners 1 and 2) and the left side (corners 0 and 3). These are
                            // ordered so that Ps has the smaller Y, which makes Ps the lower end
                            // of each vertical side.
                            if ((Geometry.zDLCAD.Cross.LineToLine(ref line, ref kakkozu, ref p1_0) && Geometry.zDLCAD.Cross.LineToLine(ref line, ref kakkozu2, ref p1_1)))
                            {
                                if (line.Ps.Y > line.Pe.Y)
                                {
                                    Geometry.CommonUtil.Swap(ref line.Ps, ref line.Pe);
                                }

                                if (p1_0.Comp(ref kakkozuPoints[1], 0.001) && p1_1.Comp(ref kakkozuPoints[2], 0.001))
                                {
                                    ls[1] = line;
                                    lsb[1] = true;
                                }
                                else if (p1_0.Comp(ref kakkozuPoints[0], 0.001) && p1_1.Comp(ref kakkozuPoints[3], 0.001))
                                {
                                    ls[3] = line;
                                    lsb[3] = true;
                                }
                            }
                        }
                        // A second pass covers a right or left side still missing. It accepts a
                        // line whose crossings with the top and bottom edges match exactly one of
                        // that side's two corners. The top and bottom sides get no such pass.
                        for (i = 0; i < ls.Length; i++)
                        {
                            if (!lsb[i])
                            {
                                // The inner loop does not stop at a match, so a later matching
                                // line replaces an earlier one.
                                for (i0 = 0; i0 < Lines.Count; i0++)
                                {
                                     Geometry.zDL_Line line;
                                    line = new Geometry.zDL_Line(Lines[i0]);

                                    if (i == 1)
                                    {
                                        // The ends are ordered by Y before the test, just as in
                                        // the first pass, so the stored side has its lower end in
                                        // Ps.
                                        if (line.Ps.Y > line.Pe.Y)
                                        {
                                            Geometry.CommonUtil.Swap(ref line.Ps, ref line.Pe);
                                        }
                                        // Example with box (0,0)-(100,50): a right side from
                                        // (90,0) to (100,50) crosses the top at (100,50), matching
                                        // corner 1, but crosses the bottom at (90,0), not corner
                                        // 2. The exclusive-or holds, so the line becomes ls[1].
                                        if ((Geometry.zDLCAD.Cross.LineToLine(ref line, ref kakkozu, ref p1) && Geometry.zDLCAD.Cross.LineToLine(ref line, ref kakkozu2, ref p2)) && p1.Comp(ref kakkozuPoints[1], 0.001) ^ p2.Comp(ref kakkozuPoints[2], 0.001))
                                        {
                                            ls[i] = line;
                                            lsb[i] = true;
                                        }
                                    }
                                    if (i == 3)
                                    {
                                        if (line.Ps.Y > line.Pe.Y)
                                        {
                                            Geometry.CommonUtil.Swap(ref line.Ps, ref line.Pe);
                                        }
                                        if ((Geometry.zDLCAD.Cross.LineToLine(ref line, ref kakkozu, ref p1) && Geometry.zDLCAD.Cross.LineToLine(ref line, ref kakkozu2, ref p2)) && p1.Comp(ref kakkozuPoints[0], 0.001) ^ p2.Comp(ref kakkozuPoints[3], 0.001))
                                        {
                                            ls[i] = line;
                                            lsb[i] = true;
                                        }
                                    }
                                }
                            }
                        }

                        // CL needs all four sides; if any lsb entry is still false, the result
                        // stays null.
                        bool isFind = true;
                        foreach (bool b in lsb)
                        {
                            if (!b)
                            {
                                isFind = false;
                                break;
                            }
                        }

                        if (isFind)
                        {
                            //CL
                            rPlateInfo = new ChartTypes.PlateInfo();
                            rPlateInfo.CutMethod = ChartEnums.CutMethod.CL;
                            // SlopeR is the right side's lower X minus its upper X and is set only
                            // when it exceeds 0.001 in size. For example, a side from (90,0) to
                            // (100,50) gives -10.
                            if (Math.Abs(ls[1].Ps.X - ls[1].Pe.X) > 0.001)
                            {
                                rPlateInfo.SlopeR = ls[1].Ps.X - ls[1].Pe.X;
                            }
                            // SlopeL uses the same lower-minus-upper X rule on the left side.
                            if (Math.Abs(ls[3].Ps.X - ls[3].Pe.X) > 0.001)
                            {
                                rPlateInfo.SlopeL = ls[3].Ps.X - ls[3].Pe.X;
                            }

                            // Every line is checked as a chamfer joining the ends of two
                            // neighbouring sides, in either direction. Corner 1 joins the left
                            // side's top end to the top side's left end, corner 2 the top's right
                            // end to the right side's top end, corner 3 the bottom's right end to
                            // the right side's lower end, and corner 4 the left side's lower end
                            // to the bottom's left end.
                            for (i = 0; i < Lines.Count; i++)
                            {
                                Geometry.zDL_Line line;
                                line = new Geometry.zDL_Line(Lines[i]);
                                if (((line.Ps.Comp(ref ls[3].Pe, 0.001) && line.Pe.Comp(ref ls[0].Ps, 0.001)) || (line.Ps.Comp(ref ls[0].Ps, 0.001) && line.Pe.Comp(ref ls[3].Pe, 0.001))))
                                {
                                    Geometry.zDL_Point pp = new Geometry.zDL_Point();
                                    // A and B are the distances from the two side ends to the
                                    // crossing point pp of the two sides. For example, a top side
                                    // starting at (10,50) and a left side ending at (0,40) meet at
                                    // (0,50), giving 10 and 10. Equal legs leave Corner1B unset,
                                    // while a left end at (0,35) would give Corner1B 15.
                                    if (Geometry.zDLCAD.Cross.LineToLine(ref ls[0], ref ls[3], ref pp))
                                    {
                                        rPlateInfo.Corner1A = Geometry.zDLCAD.Distance.Line(ref ls[0].Ps, ref pp);
                                        double d4b;
                                        d4b = Geometry.zDLCAD.Distance.Line(ref ls[3].Pe, ref pp);
                                        if (Math.Abs(rPlateInfo.Corner1A - d4b) > 0.001)
                                        {
                                            rPlateInfo.Corner1B = d4b;
                                        }
                                    }
                                }
                                if (((line.Ps.Comp(ref ls[0].Pe, 0.001) && line.Pe.Comp(ref ls[1].Pe, 0.001)) || (line.Ps.Comp(ref ls[1].Pe, 0.001) && line.Pe.Comp(ref ls[0].Pe, 0.001))))
                                {
                                    Geometry.zDL_Point pp = new Geometry.zDL_Point();
                                    if (Geometry.zDLCAD.Cross.LineToLine(ref ls[0], ref ls[1], ref pp))
                                    {
                                        // For corner 2, A is measured along the top side and B
                                        // along the right side, both from their upper-right ends.
                                        rPlateInfo.Corner2A = Geometry.zDLCAD.Distance.Line(ref ls[0].Pe, ref pp);
                                        double d2b;
                                        d2b = Geometry.zDLCAD.Distance.Line(ref ls[1].Pe, ref pp);
                                        if (Math.Abs(rPlateInfo.Corner2A - d2b) > 0.001)
                                        {
                                            rPlateInfo.Corner2B = d2b;
                                        }
                                    }
                                }
                                if (((line.Ps.Comp(ref ls[2].Pe, 0.001) && line.Pe.Comp(ref ls[1].Ps, 0.001)) || (line.Ps.Comp(ref ls[1].Ps, 0.001) && line.Pe.Comp(ref ls[2].Pe, 0.001))))
                                {
                                    Geometry.zDL_Point pp = new Geometry.zDL_Point();
                                    if (Geometry.zDLCAD.Cross.LineToLine(ref ls[1], ref ls[2], ref pp))
                                    {
                                        // For corner 3, A is measured along the bottom side and B
                                        // along the right side, from the ends that meet at the
                                        // lower right.
                                        rPlateInfo.Corner3A = Geometry.zDLCAD.Distance.Line(ref ls[2].Pe, ref pp);
                                        double d3b;
                                        d3b = Geometry.zDLCAD.Distance.Line(ref ls[1].Ps, ref pp);
                                        if (Math.Abs(rPlateInfo.Corner3A - d3b) > 0.001)
                                        {
                                            rPlateInfo.Corner3B = d3b;
                                        }
                                    }
                                }
                                if (((line.Ps.Comp(ref ls[3].Ps, 0.001) && line.Pe.Comp(ref ls[2].Ps, 0.001)) || (line.Ps.Comp(ref ls[2].Ps, 0.001) && line.Pe.Comp(ref ls[3].Ps, 0.001))))
                                {
                                    Geometry.zDL_Point pp = new Geometry.zDL_Point();
                                    if (Geometry.zDLCAD.Cross.LineToLine(ref ls[2], ref ls[3], ref pp))
                                    {
                                        // For corner 4, A is measured along the bottom side and B
                                        // along the left side, from their lower-left ends.
                                        rPlateInfo.Corner4A = Geometry.zDLCAD.Distance.Line(ref ls[2].Ps, ref pp);
                                        double d4b;
                                        d4b = Geometry.zDLCAD.Distance.Line(ref ls[3].Ps, ref pp);
                                        if (Math.Abs(rPlateInfo.Corner4A - d4b) > 0.001)
                                        {
                                            rPlateInfo.Corner4B = d4b;
                                        }
                                    }
                                }
                            }

                            int i3;
                            Geometry.Arc2D vobj_Arc;
                            // Arcs joining the same pairs of side ends give rounded corners, and
                            // only the B value is set. Its size is the radius, and its sign comes
                            // from Check.RelationLineToPoint on the arc centre against the chord
                            // between the two ends: OnRight gives +R, any other result gives -R.
                            // This loop runs after the chamfer loop, so an arc replaces a
                            // chamfer's B for the same corner while that corner's A is kept.
                            for (i3 = 0; i3 < Arcs.Count; i3++)
                            {
                                vobj_Arc = new Geometry.Arc2D(Arcs[i3]);
                                if (((vobj_Arc.Ps.Comp(ref ls[3].Pe, 0.001) && vobj_Arc.Pe.Comp(ref ls[0].Ps, 0.001)) || (vobj_Arc.Ps.Comp(ref ls[0].Ps, 0.001) && vobj_Arc.Pe.Comp(ref ls[3].Pe, 0.001))))
                                {
                                    if (Geometry.zDLCAD.Check.RelationLineToPoint(ref ls[3].Pe, ref ls[0].Ps, ref vobj_Arc.Pc) == Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult.OnRight)
                                    {
                                        rPlateInfo.Corner1B = vobj_Arc.R;
                                    }
                                    else
                                    {
                                        rPlateInfo.Corner1B = -vobj_Arc.R;
                                    }
                                }
                                if (((vobj_Arc.Ps.Comp(ref ls[0].Pe, 0.001) && vobj_Arc.Pe.Comp(ref ls[1].Pe, 0.001)) || (vobj_Arc.Ps.Comp(ref ls[1].Pe, 0.001) && vobj_Arc.Pe.Comp(ref ls[0].Pe, 0.001))))
                                {
                                    if (Geometry.zDLCAD.Check.RelationLineToPoint(ref ls[0].Pe, ref ls[1].Pe, ref vobj_Arc.Pc) == Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult.OnRight)
                                    {
                                        rPlateInfo.Corner2B = vobj_Arc.R;
                                    }
                                    else
                                    {
                                        rPlateInfo.Corner2B = -vobj_Arc.R;
                                    }
                                }
                                if (((vobj_Arc.Ps.Comp(ref ls[2].Pe, 0.001) && vobj_Arc.Pe.Comp(ref ls[1].Ps, 0.001)) || (vobj_Arc.Ps.Comp(ref ls[1].Ps, 0.001) && vobj_Arc.Pe.Comp(ref ls[2].Pe, 0.001))))
                                {
                                    if (Geometry.zDLCAD.Check.RelationLineToPoint(ref ls[1].Ps, ref ls[2].Pe, ref vobj_Arc.Pc) == Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult.OnRight)
                                    {
                                        rPlateInfo.Corner3B = vobj_Arc.R;
                                    }
                                    else
                                    {
                                        rPlateInfo.Corner3B = -vobj_Arc.R;
                                    }
                                }
                                if (((vobj_Arc.Ps.Comp(ref ls[3].Ps, 0.001) && vobj_Arc.Pe.Comp(ref ls[2].Ps, 0.001)) || (vobj_Arc.Ps.Comp(ref ls[2].Ps, 0.001) && vobj_Arc.Pe.Comp(ref ls[3].Ps, 0.001))))
                                {
                                    if (Geometry.zDLCAD.Check.RelationLineToPoint(ref ls[2].Ps, ref ls[3].Ps, ref vobj_Arc.Pc) == Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult.OnRight)
                                    {
                                        rPlateInfo.Corner4B = vobj_Arc.R;
                                    }
                                    else
                                    {
                                        rPlateInfo.Corner4B = -vobj_Arc.R;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion



        #region 配置パターン図用データ取得機能

        /// <summary>
        /// 鋼材の取り合い部出力可否判定(PRO-016-4885)
        /// </summary>
        /// <param name="vobj_zLNSFDLiner">SFD部材情報</param>
        /// <param name="vintMatID">部材ID</param>
        /// <returns>1:出力対象 0:出力対象外</returns>
        public static byte CheckRWMaterialCon(ref zLNSFDLiner vobj_zLNSFDLiner, int vintMatID, out byte rbytEtcBolt, out byte rbytHole, out byte rbytPipeFiller)
        {
            // The short form checks the Kumi case and passes 1 and 1, which turns on the
            // other-design and joint-material tests. This differs from the defaults of 0 in the
            // full overload.
            return CheckRWMaterialCon(ref vobj_zLNSFDLiner, vintMatID, zLNPara.Enums.ProcessPurKako2.DbcKumiCase.Kumi, out rbytEtcBolt, out rbytHole, out rbytPipeFiller, 1, 1);
        }

        /// <summary>
        /// 鋼材の取り合い部出力可否判定(PRO-016-4885)
        /// </summary>
        /// <param name="vobj_zLNSFDLiner">SFD部材情報</param>
        /// <param name="vintMatID">部材ID</param>
        /// <param name="venmDbcKumiCase">DBC組み設計情報</param>
        /// <param name="vbytWallAnother">他設計情報へ接続チェックの有無</param>
        /// <param name="vbytSecoData">設継ぎ出力対象外スクリーンチェックの有無</param>
        /// <returns>1:出力対象 0:出力対象外</returns>
        public static byte CheckRWMaterialCon(ref zLNSFDLiner vobj_zLNSFDLiner, int vintMatID, zLNPara.Enums.ProcessPurKako2.DbcKumiCase venmDbcKumiCase, out byte rbytEtcBolt, out byte rbytHole, out byte rbytPipeFiller, byte vbytWallAnother = 0, byte vbytSecoData = 0)
        {
            // All three flags start at 0, so a material ID that Get_Material cannot find returns 0
            // with every flag 0.
            rbytEtcBolt = 0;
            rbytHole = 0;
            rbytPipeFiller = 0;

            // rbytResult only ever moves from 0 to 1. The numbered tests below may each set it,
            // and the order of tests matters only because most of them are skipped once it is 1.
            byte rbytResult = 0;
            zLNSFDLiner.Types.Material vobjMemberData;

            // ----- 対象部材取得 -----
            if (vobj_zLNSFDLiner.Get_Material(zLNSFDLiner.Enums.IDKind.ID, vintMatID, out vobjMemberData))
            {
                // [ボルト]
                List<int> rintColHoleIndex;
                List<int> rintColBoltIndex;
                List<int> rintColEtcBoltMatID;
                // The three lists from Get_BoltConnect_MaterialID are also reused in step 8. Only
                // the third list sets rbytEtcBolt here, and neither rbytEtcBolt nor rbytHole
                // changes rbytResult.
                vobj_zLNSFDLiner.Get_BoltConnect_MaterialID(vintMatID, out rintColHoleIndex, out rintColBoltIndex, out rintColEtcBoltMatID);
                if (rintColEtcBoltMatID.Count != 0)
                {
                    rbytEtcBolt = 1;
                }


                // [セッコウ穴]
                zLNSFDLiner.Types.DataInfo vobjDataPartsInfo = new zLNSFDLiner.Types.DataInfo(zLNSFDLiner.Enums.DataType.Material, vintMatID);
                List<int> rintColConPartsID;
                vobj_zLNSFDLiner.Get_SecHoleConnect_ConData(vobjDataPartsInfo, out rintColConPartsID);
                if (rintColConPartsID.Count != 0)
                {
                    rbytHole = 1;
                }


                // (PRO-077-3101)各取り合い部部材出力可否条件追加対応
                // 1:パーツに含まれている
                if (vobjMemberData.Parts.Count > 1)
                    rbytResult = 1;

                // 2:リブサポート集合線があるか
                if (vobjMemberData.RipSupportID.Count != 0)
                    rbytResult = 1;

                // 3:左右取り合い部に小口要素集合線があるか
                if (vobjMemberData.LF.EdgeID != 0 || vobjMemberData.LF.Joint.Type == zLNSFDLiner.Enums.DataType.AnchorBase
                    || vobjMemberData.RG.EdgeID != 0 || vobjMemberData.RG.Joint.Type == zLNSFDLiner.Enums.DataType.AnchorBase)
                    rbytResult = 1;

                // 4:両端の取り合い部にベース鋼材（ジョイントT）
                if (rbytResult != 1)
                {
                    zLNSFDLiner.Types.DataInfo vobjJoint;
                    // Step 4 checks the left end first, then the right. The first JointT of Kind
                    // Base sets the result and ends the loop, and a JointT that cannot be read is
                    // passed over.
                    for (int intConSide = 0; intConSide < 2; intConSide++)
                    {
                        zLNSFDLiner.Types.JointT vobjCur;
                        if (intConSide == 0)
                            vobjJoint = vobjMemberData.LF.Joint;
                        else
                            vobjJoint = vobjMemberData.RG.Joint;

                        if (vobjJoint.Type == zLNSFDLiner.Enums.DataType.JointT) 
                        {
                            if (vobj_zLNSFDLiner.Get_JointT(zLNSFDLiner.Enums.IDKind.ID, vobjJoint.ID, out vobjCur))
                            {
                                if (vobjCur.Kind == zLNSFDLiner.Enums.JointTKind.Base)
                                {
                                    rbytResult = 1;
                                    break;
                                }
                            }
                        }
                    }
                }

                List<int> rintColMatID;

                // 6:他設計情報へ接続(PRO-016-4885)
                if (vbytWallAnother != 0)
                {
                    // Step 6 runs only when the caller enables it through vbytWallAnother and no
                    // earlier step has set the result.
                    if (rbytResult != 1)
                    {
                        vobj_zLNSFDLiner.Get_WallAnother_MaterialID(vobjMemberData.ID, out rintColMatID);
                        if (rintColMatID.Count != 0)
                            rbytResult = 1;
                    }
                }

                // 7:設継ぎ時考慮しない材料を含む（PRO-077-3101追加対応）
                if (vbytSecoData != 0)
                {
                    // Step 7, also enabled by its own flag, tries two sources in turn: connections
                    // from template pieces, then connections from other parts. The second source
                    // is queried only when the first gives an empty list.
                    if (rbytResult != 1)
                    {
                        zLNSFDLiner.Types.DataInfo vobjDataMatInfo = new zLNSFDLiner.Types.DataInfo(zLNSFDLiner.Enums.DataType.Material, vobjMemberData.ID);
                        List<int> rintColMatID2;

                        // a.反復部材から接続がある
                        vobj_zLNSFDLiner.Get_SecTempPiece_ConData(vobjDataMatInfo, out rintColMatID2);
                        if (rintColMatID2.Count != 0)
                            rbytResult = 1;

                        // b.その他部材から接続がある
                        if (rbytResult != 1)
                        {
                            vobj_zLNSFDLiner.Get_SecPartsEx_MaterialID(vobjMemberData.ID, out rintColMatID2);
                            if (rintColMatID2.Count != 0)
                                rbytResult = 1;
                        }
                    }
                }

                // 5:外壁基礎付属品（対象外判定ここから）
                if (rbytResult != 1)
                {
                    // 外壁基礎付属品情報抜き出し
                    if (vobjMemberData.InpType == zLNSFDLiner.Enums.InpType.WallMaterial)
                    {
                        // Step 5 runs after steps 6 and 7 and only for wall-material input, and
                        // the cast relies on InpType being WallMaterial. The DbcKumiCase picks the
                        // ID to test: Panel tests WallPanelID, Kumi tests WallPairID, All tests
                        // either, and any other case leaves the result unchanged.
                        zLNSFDLiner.Types.MaterialInpWallMaterial vobjWallMaterial = (zLNSFDLiner.Types.MaterialInpWallMaterial)vobjMemberData.InpData;

                        // 判定分岐
                        switch (venmDbcKumiCase)
                        {
                            // 単体での対象外条件
                            case zLNPara.Enums.ProcessPurKako2.DbcKumiCase.Panel:
                                if (vobjWallMaterial.WallPanelID != 0)
                                    rbytResult = 1;
                                break;
                            // 組決めでの対象外条件
                            case zLNPara.Enums.ProcessPurKako2.DbcKumiCase.Kumi:
                                if (vobjWallMaterial.WallPairID != 0)
                                    rbytResult = 1;
                                break;
                            case zLNPara.Enums.ProcessPurKako2.DbcKumiCase.All:
                                if (vobjWallMaterial.WallPanelID != 0 || vobjWallMaterial.WallPairID != 0)
                                    rbytResult = 1;
                                break;
                            default:
                                break;
                        }
                    }
                }


                // 8:パイプフィラーもしくは板フィラー（取り合い部に接続）
                rintColHoleIndex.AddRange(rintColBoltIndex);
                rintColHoleIndex.AddRange(rintColEtcBoltMatID);
                HashSet<int> doneBoltID = new HashSet<int>();
                for (int iCnt = 0; iCnt < rintColHoleIndex.Count; iCnt++)
                {
                    zLNSFDLiner.Types.BoltConnect objBCon;
                    if(vobj_zLNSFDLiner.Get_BoltConnect(zLNSFDLiner.Enums.IDKind.ID, rintColHoleIndex[iCnt], out objBCon))
                    {
                        doneBoltID.Add(objBCon.BoltID);
                    }
                }

                // 　パイプフィラー補剛
                for (int iCnt = 0; iCnt < vobj_zLNSFDLiner.Count_JointSup; iCnt++)
                {
                    zLNSFDLiner.Types.JointSup vobjjointsup;

                    if (vobj_zLNSFDLiner.Get_JointSup(zLNSFDLiner.Enums.IDKind.Index, iCnt, out vobjjointsup))
                    {
                        // Only piece-support joints are checked, and only those tied to this
                        // material either through their support data (as a Material) or through
                        // ConSubID.
                        if (vobjjointsup.Kind == zLNSFDLiner.Enums.JointSupKind.PieceSupport ||
                            vobjjointsup.Kind == zLNSFDLiner.Enums.JointSupKind.PieceSupportSec)   
                        {
                            if ((vobjjointsup.SupInfo.Data.Type == zLNSFDLiner.Enums.DataType.Material && vobjjointsup.SupInfo.Data.ID == vintMatID) ||
                                vobjjointsup.ConSubID == vintMatID)
                            {
                                // CheckRWPipeFillerCon fills its list only when ConSubID matches,
                                // so a joint matched only through its support data yields an empty
                                // list here.
                                CheckRWPipeFillerCon(vobjjointsup, null, null, ref vobjMemberData, out rintColMatID);
                                // Decision per joint: a pipe filler sets rbytPipeFiller and the
                                // result. Otherwise, while the result is still 0, a joint with no
                                // rib filler whose CheckRWMatBoltCon returns true is skipped by
                                // continue. Every other matched joint sets the result to 1, and
                                // the scan goes on.
                                if (rintColMatID.Count == 0)
                                {
                                    if (rbytResult != 1) {
                                        List<int> dataidlist;
                                        CheckRWRipFillerCon(vobjjointsup, null, null, ref vobjMemberData, out dataidlist);
                                        if (dataidlist.Count == 0) {
                                            if (CheckRWMatBoltCon(ref vobj_zLNSFDLiner, new zLNSFDLiner.Types.DataInfo(zLNSFDLiner.Enums.DataType.JointSup, vobjjointsup.ID), ref doneBoltID)) {
                                                continue;
                                            }
                                        }
                                    }
                                }
                                else
                                    rbytPipeFiller = 1;
                                rbytResult = 1;
                                // rbytPipeFiller is set only together with rbytResult, so this
                                // break ends the scan at the first joint that has a pipe filler.
                                if (rbytPipeFiller != 0)
                                    break;
                            }
                        }
                    }
                }
                // Because rbytPipeFiller is never 1 while rbytResult is 0, this test passes
                // exactly when no pipe filler has been found yet. The same holds for the JointT
                // test below.
                if (rbytResult == 0 || rbytPipeFiller == 0)
                {
                    // 　パイプフィラー連結
                    for (int iCnt = 0; iCnt < vobj_zLNSFDLiner.Count_JointI; iCnt++)
                    {
                        zLNSFDLiner.Types.JointI vobjjointsup;

                        if (vobj_zLNSFDLiner.Get_JointI(zLNSFDLiner.Enums.IDKind.Index, iCnt, out vobjjointsup))
                        {
                            // Connection joints of three kinds count when their non-null support
                            // data names this material as a Material, or when either end (ConLF or
                            // ConRG) has this ID.
                            if (vobjjointsup.Kind == zLNSFDLiner.Enums.JointIKind.PieceConnect ||
                                vobjjointsup.Kind == zLNSFDLiner.Enums.JointIKind.PieceConnect_NoneMain ||
                                vobjjointsup.Kind == zLNSFDLiner.Enums.JointIKind.PieceConnectSec)
                            {
                                if ((vobjjointsup.SupInfo != null && vobjjointsup.SupInfo.Data.Type == zLNSFDLiner.Enums.DataType.Material && vobjjointsup.SupInfo.Data.ID == vintMatID) ||
                                    (vobjjointsup.ConLF.ID == vintMatID || vobjjointsup.ConRG.ID == vintMatID))
                                {
                                    // The decision is the same as for JointSup. The filler helpers
                                    // read the LF face list when ConLF matches, else the RG list.
                                    CheckRWPipeFillerCon(null, vobjjointsup, null, ref vobjMemberData, out rintColMatID);
                                    if (rintColMatID.Count == 0)
                                    {
                                        if (rbytResult != 1)
                                        {
                                            List<int> dataidlist;
                                            CheckRWRipFillerCon(null, vobjjointsup, null, ref vobjMemberData, out dataidlist);
                                            if (dataidlist.Count == 0)
                                            {
                                                if (CheckRWMatBoltCon(ref vobj_zLNSFDLiner, new zLNSFDLiner.Types.DataInfo(zLNSFDLiner.Enums.DataType.JointI, vobjjointsup.ID), ref doneBoltID))
                                                {
                                                    continue;
                                                }
                                            }
                                        }
                                    }
                                    else
                                        rbytPipeFiller = 1;
                                    rbytResult = 1;
                                    if (rbytPipeFiller != 0) break;
                                }
                            }
                        }
                    }

                    if (rbytResult == 0 || rbytPipeFiller == 0)
                    {
                        // 　パイプフィラーコーナー
                        for (int iCnt = 0; iCnt < vobj_zLNSFDLiner.Count_JointT; iCnt++)
                        {
                            zLNSFDLiner.Types.JointT vobjjointsup;

                            var blnGetResult = vobj_zLNSFDLiner.Get_JointT(zLNSFDLiner.Enums.IDKind.Index, iCnt, out vobjjointsup);
                            if (blnGetResult)
                            {
                                // A WeldAuto joint whose main side is this material counts only
                                // when its sub material can be read and has a Kind other than
                                // None. Its break ends the whole JointT scan, even though
                                // rbytPipeFiller stays 0.
                                if (vobjjointsup.Kind == zLNSFDLiner.Enums.JointTKind.WeldAuto)
                                {
                                    // 溶接コーナー(自動補剛)
                                    if (vobjjointsup.ConMain.Type != zLNSFDLiner.Enums.DataType.Material || vobjjointsup.ConMain.ID != vintMatID)
                                        continue;

                                    zLNSFDLiner.Types.Material vobjMat;
                                    if (vobj_zLNSFDLiner.Get_Material(zLNSFDLiner.Enums.IDKind.ID, vobjjointsup.ConSub.ID, out vobjMat))
                                    {
                                        // 補剛板の種類が設定されている場合のみ出力する
                                        if (vobjMat.Kind != zLNSFDLiner.Enums.MaterialKind.None)
                                        {
                                            rbytResult = 1;
                                            break;
                                        }
                                    }
                                }
                                // PRO-026-0085
                                else if (vobjjointsup.Kind == zLNSFDLiner.Enums.JointTKind.PieceCorner)
                                {
                                    // PieceCorner joints match through a main side that is this
                                    // material or a sub side with this ID. They then follow the
                                    // same pipe-filler, rib-filler and bolt decision as the other
                                    // joint kinds.
                                    if ((vobjjointsup.ConMain.Type == zLNSFDLiner.Enums.DataType.Material && vobjjointsup.ConMain.ID == vintMatID) ||
                                        vobjjointsup.ConSub.ID == vintMatID)
                                    {
                                        CheckRWPipeFillerCon(null, null, vobjjointsup, ref vobjMemberData, out rintColMatID);
                                        if (rintColMatID.Count == 0)
                                        {
                                            if (rbytResult != 1)
                                            {
                                                List<int> dataidlist;
                                                CheckRWRipFillerCon(null, null, vobjjointsup, ref vobjMemberData, out dataidlist);
                                                if (dataidlist.Count == 0)
                                                {
                                                    if (CheckRWMatBoltCon(ref vobj_zLNSFDLiner, new zLNSFDLiner.Types.DataInfo(zLNSFDLiner.Enums.DataType.JointT, vobjjointsup.ID), ref doneBoltID))
                                                    {
                                                        continue;
                                                    }
                                                }
                                            }
                                        }
                                        else
                                            rbytPipeFiller = 1;
                                        rbytResult = 1;
                                        if (rbytPipeFiller != 0) break;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // ----- 結果返却 -----
            return rbytResult;
        }

        /// <summary>パイプフィラー接続先データ番号取得(PRO-016-4885)</summary>
        /// <param name="vobjJointSup">補剛ジョイントSup情報</param>
        /// <param name="vobjJointI">ジョイントI情報</param>
        /// <param name="vobjJointT">ジョイントT情報</param>
        /// <param name="vobjMainMat">対象部材</param>
        /// <param name="rcolDataNo">返却用パイプフィラー情報データ配列</param>
        public static void CheckRWPipeFillerCon(zLNSFDLiner.Types.JointSup vobjJointSup, zLNSFDLiner.Types.JointI vobjJointI, zLNSFDLiner.Types.JointT vobjJointT, ref zLNSFDLiner.Types.Material vobjMainMat, out List<int> rcolDataNo)
        {
            // The list is always created, so callers read Count without a null check. It stays
            // empty when no joint is given or the material sits on no matching side. Only the
            // first non-null joint argument is examined, in the order JointSup, JointI, JointT.
            rcolDataNo = new List<int>();

            // 補剛ジョイントSup
            if (vobjJointSup != null)
            {
                // 対象部材補剛
                if (vobjJointSup.ConSubID == vobjMainMat.ID)
                {
                    for (int iCnt = 0; iCnt < vobjJointSup.ConFace_PipeFillerSub.Count; iCnt++)
                    {
                        // Only faces whose DataKind is Material contribute their DataNo.
                        if (vobjJointSup.ConFace_PipeFillerSub[iCnt].DataKind == zLNSFDLiner.Enums.Figure2DSideConKind.Material)
                        {
                            rcolDataNo.Add(vobjJointSup.ConFace_PipeFillerSub[iCnt].DataNo);
                        }
                    }
                    return;
                }
            }
            // 連結ジョイントI
            else if (vobjJointI != null)
            {
                List<zLNSFDLiner.Types.JointPipeFillerConnectFace> connFace = null;
                // 対象部材補剛
                if (vobjJointI.ConLF.ID == vobjMainMat.ID)
                {
                    connFace = vobjJointI.ConFace_PipeFillerLF;
                }
                else if (vobjJointI.ConRG.ID == vobjMainMat.ID)
                {
                    connFace = vobjJointI.ConFace_PipeFillerRG;
                }

                if (connFace != null)
                {
                    for (int iCnt = 0; iCnt < connFace.Count; iCnt++)
                    {
                        if (connFace[iCnt].DataKind == zLNSFDLiner.Enums.Figure2DSideConKind.Material)
                        {
                            rcolDataNo.Add(connFace[iCnt].DataNo);
                        }
                    }
                    return;
                }
            }
            // コーナー
            else if (vobjJointT != null)
            {
                List<zLNSFDLiner.Types.JointPipeFillerConnectFace> connFace = null;
                // 親部材
                if (vobjJointT.ConMain.Type == zLNSFDLiner.Enums.DataType.Material && vobjJointT.ConMain.ID == vobjMainMat.ID)
                {
                    connFace = vobjJointT.ConFace_PipeFillerMain;
                }
                // 子部材
                else if (vobjJointT.ConSub.ID == vobjMainMat.ID)
                {
                    connFace = vobjJointT.ConFace_PipeFillerSub;
                }

                if (connFace != null)
                {
                    for (int iCnt = 0; iCnt < connFace.Count; iCnt++)
                    {
                        if (connFace[iCnt].DataKind == zLNSFDLiner.Enums.Figure2DSideConKind.Material)
                        {
                            rcolDataNo.Add(connFace[iCnt].DataNo);
                        }
                    }
                }
            }
        }


        /// <summary>リブフィラー接続先データ番号取得(PRO-016-4885)</summary>
        /// <param name="vobjJointSup">補剛ジョイントSup情報</param>
        /// <param name="vobjJointI">ジョイントI情報</param>
        /// <param name="vobjJointT">ジョイントT情報</param>
        /// <param name="vobjMainMat">対象部材</param>
        /// <param name="rcolDataNo">返却用リブフィラー情報データ配列</param>
        public static void CheckRWRipFillerCon(zLNSFDLiner.Types.JointSup vobjJointSup, zLNSFDLiner.Types.JointI vobjJointI, zLNSFDLiner.Types.JointT vobjJointT, ref zLNSFDLiner.Types.Material vobjMainMat, out List<int> rcolDataNo)
        {
            // Follows CheckRWPipeFillerCon step for step, but reads the rib-filler face lists and
            // keeps faces whose DataKind is Plate rather than Material. The returned list is never
            // null, and only the first non-null joint argument is read.
            rcolDataNo = new List<int>();

            // 補剛ジョイントSup
            if (vobjJointSup != null)
            {
                // 対象部材補剛
                if (vobjJointSup.ConSubID == vobjMainMat.ID)
                {
                    for (int iCnt = 0; iCnt < vobjJointSup.ConFace_RipFillerSub.Count; iCnt++)
                    {
                        if (vobjJointSup.ConFace_RipFillerSub[iCnt].DataKind == zLNSFDLiner.Enums.Figure2DSideConKind.Plate)
                        {
                            rcolDataNo.Add(vobjJointSup.ConFace_RipFillerSub[iCnt].DataNo);
                        }
                    }
                    return;
                }
            }
            // 連結ジョイントI
            else if (vobjJointI != null)
            {
                List<zLNSFDLiner.Types.JointRipFillerConnectFace> connFace = null;
                // 対象部材補剛
                if (vobjJointI.ConLF.ID == vobjMainMat.ID)
                {
                    connFace = vobjJointI.ConFace_RipFillerLF;
                }
                else if (vobjJointI.ConRG.ID == vobjMainMat.ID)
                {
                    connFace = vobjJointI.ConFace_RipFillerRG;
                }

                if (connFace != null)
                {
                    for (int iCnt = 0; iCnt < connFace.Count; iCnt++)
                    {
                        if (connFace[iCnt].DataKind == zLNSFDLiner.Enums.Figure2DSideConKind.Plate)
                        {
                            rcolDataNo.Add(connFace[iCnt].DataNo);
                        }
                    }
                    return;
                }
            }
            // コーナー
            else if (vobjJointT != null)
            {
                List<zLNSFDLiner.Types.JointRipFillerConnectFace> connFace = null;
                // 親部材
                if (vobjJointT.ConMain.Type == zLNSFDLiner.Enums.DataType.Material && vobjJointT.ConMain.ID == vobjMainMat.ID)
                {
                    connFace = vobjJointT.ConFace_RipFillerMain;
                }
                // 子部材
                else if (vobjJointT.ConSub.ID == vobjMainMat.ID)
                {
                    connFace = vobjJointT.ConFace_RipFillerSub;
                }

                if (connFace != null)
                {
                    for (int iCnt = 0; iCnt < connFace.Count; iCnt++)
                    {
                        if (connFace[iCnt].DataKind == zLNSFDLiner.Enums.Figure2DSideConKind.Plate)
                        {
                            rcolDataNo.Add(connFace[iCnt].DataNo);
                        }
                    }
                }
            }
        }

        #endregion
    }
}
