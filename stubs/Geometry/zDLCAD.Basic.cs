// Stand-in for the maker's Geometry library, written from the program's callers.
using System;
using System.Collections.Generic;

namespace Geometry
{
    /// <summary>Plane (2D) calculations. Angles are in degrees, counter-clockwise from +X.</summary>
    public static partial class zDLCAD
    {
        public static class CadEnums
        {
            /// <summary>Winding of a closed point list.</summary>
            public enum Chk_RDirectAreaResult
            {
                LFT = 1,
                RGT = -1,
            }

            /// <summary>
            /// Position of a point relative to the line from its start to its end: to the left
            /// (the side a counter-clockwise turn goes to) or right, or on the line: at the start,
            /// at the end, between them, or outside them. Unknown: the line has no length.
            /// </summary>
            public enum Chk_RelationLineToPointResult
            {
                Unknown = 0,
                Left = 1, ToLeft = 1, LeftPoint = 1, _I_Left = 1, Out_Left = 1,
                INSIDE = 1, InPutInSide = 1, LineInPoint__PointOutLineS = 1, Weighse = 1,
                Right = 2, ToRight = 2, RightPoint = 2, _O_Right = 2, Out_Right = 2,
                OUTSIDE = 2, InPutOutSide = 2, LineOutPoint__PointOutLineS = 2, Imweighse = 2,
                Line_Right = 2, OnRight = 2, Online_Right = 2,
                On = 3, Online = 3, OnLine = 3, Collinear = 3, Under = 3,
                OnS = 4, DP_PS = 4,
                OnE = 5, DP_PE = 5, End = 5,
                OutSideEnd = 6,
            }
        }

        /// <summary>Comparisons within a tolerance.</summary>
        public static class Comp
        {
            public static bool Dbl(double a) => Math.Abs(a) <= Tol.Len;
            public static bool Dbl(double a, double b) => Math.Abs(a - b) <= Tol.Len;
            public static bool Dbl(double a, double b, double tol) => Math.Abs(a - b) <= tol;

            /// <summary>Two angles (degrees) name the same direction within the tolerance (0 and 360 are equal).</summary>
            public static bool DEG(double a, double b) => DEG(a, b, Tol.Deg);
            public static bool DEG(double a, double b, double tol)
            {
                double w = Calc.Norm360(a - b);
                return w <= tol || 360d - w <= tol;
            }
        }

        /// <summary>Angle conversions.</summary>
        public static class Conv
        {
            public static double ToRAD(double deg) => deg * Calc.RadPerDeg;
            public static double ToDEG(double rad) => rad / Calc.RadPerDeg;

            /// <summary>0 &lt;= result &lt; 360.</summary>
            public static double DEG0to360(double deg) => Calc.Norm360(deg);

            /// <summary>0 &lt;= result &lt; 180: the direction of a line without its sense.</summary>
            public static double DEG0to180(double deg)
            {
                double a = Calc.Norm360(deg);
                if (a >= 180d) a -= 180d;
                return a;
            }

            /// <summary>-90 &lt; result &lt;= 90: the direction of a line without its sense.</summary>
            public static double DEG90to90(double deg)
            {
                double a = DEG0to180(deg);
                if (a > 90d) a -= 180d;
                return a;
            }

            /// <summary>Normalises a start/end angle pair: start into 0..360, end after start (end &gt; start).</summary>
            public static void DEGSE(ref double s, ref double e)
            {
                s = Calc.Norm360(s);
                e = Calc.Norm360(e);
                if (e <= s) e += 360d;
            }
        }

        public static class Angle
        {
            /// <summary>Direction of p1 to p2, 0 to 360.</summary>
            public static double Line(ref zDL_Point p1, ref zDL_Point p2) => Calc.AngleDeg(p1, p2);

            /// <summary>Direction of a vector, 0 to 360.</summary>
            public static double Point(ref zDL_Point v) => Calc.AngleDeg(zDL_Point.Zero, v);

            /// <summary>Angle between two vectors, 0 to 180.</summary>
            public static double Vector2(ref zDL_Point v1, ref zDL_Point v2)
            {
                double l1 = Math.Sqrt(v1.X * v1.X + v1.Y * v1.Y), l2 = Math.Sqrt(v2.X * v2.X + v2.Y * v2.Y);
                if (l1 == 0 || l2 == 0) return 0d;
                double c = (v1.X * v2.X + v1.Y * v2.Y) / (l1 * l2);
                if (c > 1) c = 1; else if (c < -1) c = -1;
                return Math.Acos(c) / Calc.RadPerDeg;
            }
        }

        public static class Vector
        {
            /// <summary>v = p2 - p1.</summary>
            public static void Line(ref zDL_Point p1, ref zDL_Point p2, ref zDL_Point v)
            {
                v = new zDL_Point(p2.X - p1.X, p2.Y - p1.Y);
            }
            public static void Line<T>(ref zDL_Point p1, ref zDL_Point p2, out T v) where T : struct
            {
                zDL_Point w = default(zDL_Point);
                Line(ref p1, ref p2, ref w);
                v = (T)(object)w;
            }

            /// <summary>Unit vector from p1 to p2.</summary>
            public static void LineUnit(ref zDL_Point p1, ref zDL_Point p2, ref zDL_Point v)
            {
                v = new zDL_Point(p2.X - p1.X, p2.Y - p1.Y);
                Unit(ref v);
            }

            public static void Unit(ref zDL_Point v)
            {
                double l = Math.Sqrt(v.X * v.X + v.Y * v.Y);
                if (l > 0) { v.X /= l; v.Y /= l; }
            }
        }

        public static class Distance
        {
            public static double Line(ref zDL_Point p1, ref zDL_Point p2)
            {
                double dx = p2.X - p1.X, dy = p2.Y - p1.Y;
                return Math.Sqrt(dx * dx + dy * dy);
            }
            public static double Line(zDL_Point p1, zDL_Point p2) => Line(ref p1, ref p2);

            /// <summary>
            /// Position of the foot of p along p1 to p2, measured from p1 (negative before p1,
            /// beyond the length after p2).
            /// </summary>
            public static double LineEx(ref zDL_Point p, ref zDL_Point p1, ref zDL_Point p2)
            {
                double l = Line(ref p1, ref p2);
                if (l == 0) return Line(ref p1, ref p);
                return ((p.X - p1.X) * (p2.X - p1.X) + (p.Y - p1.Y) * (p2.Y - p1.Y)) / l;
            }

            /// <summary>Shortest distance from p to the segment p1-p2.</summary>
            public static double PointToLine(ref zDL_Point p, ref zDL_Point p1, ref zDL_Point p2)
            {
                double l = Line(ref p1, ref p2);
                if (l == 0) return Line(ref p, ref p1);
                double t = LineEx(ref p, ref p1, ref p2);
                if (t <= 0) return Line(ref p, ref p1);
                if (t >= l) return Line(ref p, ref p2);
                return Vertical(ref p, ref p1, ref p2);
            }

            /// <summary>Perpendicular distance from p to the unbounded line through p1 and p2.</summary>
            public static double Vertical(ref zDL_Point p, ref zDL_Point p1, ref zDL_Point p2)
            {
                double l = Line(ref p1, ref p2);
                if (l == 0) return Line(ref p, ref p1);
                return Math.Abs((p2.X - p1.X) * (p.Y - p1.Y) - (p2.Y - p1.Y) * (p.X - p1.X)) / l;
            }

            public static double Circ(double r) => 2d * Math.PI * r;

            /// <summary>Length of the arc of radius r from angle s to angle e, counter-clockwise (e before s wraps once).</summary>
            public static double Arc(double r, double s, double e)
            {
                return r * Span(s, e) * Calc.RadPerDeg;
            }

            private static double Span(double s, double e)
            {
                double w = e - s;
                if (w < 0) w = Calc.Norm360(w);
                return w;
            }

            /// <summary>Perimeter of the ellipse with half-axes a and b.</summary>
            public static double Ellipse(double a, double b) => Calc.EllipsePerimeter(a, b);

            /// <summary>Length of the ellipse arc with half-axes a, b from parameter angle s to e (counter-clockwise).</summary>
            public static double EllipseArc(double a, double b, double s, double e)
            {
                return Calc.EllipseArcLength(a, b, s, s + Span(s, e));
            }
        }

        public static class MidPos
        {
            public static void Line(ref zDL_Point p1, ref zDL_Point p2, ref zDL_Point mid)
            {
                mid = new zDL_Point((p1.X + p2.X) / 2d, (p1.Y + p2.Y) / 2d);
            }
            public static void Line(zDL_Point p1, zDL_Point p2, ref zDL_Point mid) => Line(ref p1, ref p2, ref mid);

            /// <summary>Middle point of an arc.</summary>
            public static void Arc(ref zDL_Point pc, double r, ref zDL_Point ps, ref zDL_Point pe, Arc2D.ArcEnums.ArcDirection dir, ref zDL_Point mid)
            {
                double s = Calc.AngleDeg(pc, ps);
                double sweep = Calc.Sweep(s, Calc.AngleDeg(pc, pe), dir);
                mid = Calc.Polar(pc, r, s + sweep / 2d);
            }

            /// <summary>Point at the middle parameter of an ellipse arc.</summary>
            public static void EllipseArc(ref zDL_Point pc, ref zDL_Point lpos, ref zDL_Point spos, ref zDL_Point ps, ref zDL_Point pe, Arc2D.ArcEnums.ArcDirection dir, ref zDL_Point mid)
            {
                var e = new Calc.Ellipse(pc, lpos, spos);
                double s = e.Param(ps);
                double sweep = Calc.Sweep(s, e.Param(pe), dir);
                mid = e.At(s + sweep / 2d);
            }
        }

        public static class Rotate
        {
            /// <summary>Turns p about c by deg (counter-clockwise positive), in place.</summary>
            public static void Point(ref zDL_Point c, double deg, ref zDL_Point p)
            {
                double r = deg * Calc.RadPerDeg, cs = Math.Cos(r), sn = Math.Sin(r);
                double dx = p.X - c.X, dy = p.Y - c.Y;
                p.X = c.X + dx * cs - dy * sn;
                p.Y = c.Y + dx * sn + dy * cs;
            }

            public static void PointZero(double deg, ref zDL_Point p)
            {
                zDL_Point c = zDL_Point.Zero;
                Point(ref c, deg, ref p);
            }

            public static void Line(ref zDL_Point c, double deg, ref zDL_Line l)
            {
                Point(ref c, deg, ref l.Ps);
                Point(ref c, deg, ref l.Pe);
            }

            public static void LineZero(double deg, ref zDL_Line l)
            {
                zDL_Point c = zDL_Point.Zero;
                Line(ref c, deg, ref l);
            }
        }
    }
}
