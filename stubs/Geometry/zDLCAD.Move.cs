// Stand-in for the maker's Geometry library, written from the program's callers.
using System;
using System.Collections.Generic;

namespace Geometry
{
    public static partial class zDLCAD
    {
        public static class Move
        {
            /// <summary>Point at distance d from p1 toward p2 (negative: away from p2).</summary>
            public static void PointOnLineH(double d, ref zDL_Point p1, ref zDL_Point p2, ref zDL_Point result)
            {
                zDL_Point u = default(zDL_Point);
                Vector.LineUnit(ref p1, ref p2, ref u);
                result = new zDL_Point(p1.X + u.X * d, p1.Y + u.Y * d);
            }

            /// <summary>Point at distance d from p3, in the direction from p1 to p2.</summary>
            public static void PointOnLineHEx(double d, ref zDL_Point p1, ref zDL_Point p2, ref zDL_Point p3, ref zDL_Point result)
            {
                zDL_Point u = default(zDL_Point);
                Vector.LineUnit(ref p1, ref p2, ref u);
                result = new zDL_Point(p3.X + u.X * d, p3.Y + u.Y * d);
            }

            /// <summary>
            /// Point at distance d from p3 at right angles to the line p1 to p2 (positive: to the
            /// left of the direction p1 to p2).
            /// </summary>
            public static void PointOnLineV(double d, ref zDL_Point p1, ref zDL_Point p2, ref zDL_Point p3, ref zDL_Point result)
            {
                zDL_Point u = default(zDL_Point);
                Vector.LineUnit(ref p1, ref p2, ref u);
                result = new zDL_Point(p3.X - u.Y * d, p3.Y + u.X * d);
            }
        }

        public static class Offset
        {
            /// <summary>The segment p1-p2 moved sideways by d (positive: to the left of the direction p1 to p2).</summary>
            public static void Line(double d, ref zDL_Point p1, ref zDL_Point p2, ref zDL_Line result)
            {
                zDL_Point u = default(zDL_Point);
                Vector.LineUnit(ref p1, ref p2, ref u);
                if (result == null) result = new zDL_Line();
                result.Ps = new zDL_Point(p1.X - u.Y * d, p1.Y + u.X * d);
                result.Pe = new zDL_Point(p2.X - u.Y * d, p2.Y + u.X * d);
            }

            /// <summary>The segment p1-p2 moved sideways by d toward the side where pt lies.</summary>
            public static void Line(double d, ref zDL_Point p1, ref zDL_Point p2, ref zDL_Point pt, ref zDL_Line result)
            {
                double cross = (p2.X - p1.X) * (pt.Y - p1.Y) - (p2.Y - p1.Y) * (pt.X - p1.X);
                Line(cross < 0 ? -d : d, ref p1, ref p2, ref result);
            }
        }

        public static class EndPos
        {
            /// <summary>
            /// Ps and Pe of an ellipse arc: the points where the rays from pc at angles degS and
            /// degE meet the ellipse with major half-axis pc-lpos and minor half-axis ratio times
            /// the major.
            /// </summary>
            public static void EllipseArc(ref zDL_Point pc, ref zDL_Point lpos, double ratio, double degS, double degE, ref zDL_Point ps, ref zDL_Point pe)
            {
                double a = Distance.Line(ref pc, ref lpos), b = a * ratio;
                double rot = Calc.AngleDeg(pc, lpos);
                ps = RayPoint(pc, a, b, rot, degS);
                pe = RayPoint(pc, a, b, rot, degE);
            }

            internal static zDL_Point RayPoint(zDL_Point pc, double a, double b, double rotDeg, double deg)
            {
                double phi = (deg - rotDeg) * Calc.RadPerDeg;
                double c = Math.Cos(phi), s = Math.Sin(phi);
                double den = Math.Sqrt(b * b * c * c + a * a * s * s);
                double r = den > 0 ? a * b / den : 0d;
                return Calc.Polar(pc, r, deg);
            }
        }
    }
}
