// Stand-in for the maker's Geometry library, written from the program's callers.
using System;
using System.Collections.Generic;

namespace Geometry
{
    public static partial class zDLCAD
    {
        public static class Check
        {
            /// <summary>Angle a lies in the counter-clockwise range from s to e (degrees).</summary>
            public static bool AngInArea(double a, double s, double e)
            {
                double start = Calc.Norm360(s);
                return Calc.InRange(a, start, Calc.SweepCCW(s, e), Tol.Deg);
            }

            /// <summary>The lines p1-p2 and p3-p4 are parallel.</summary>
            public static bool Parallel(ref zDL_Point p1, ref zDL_Point p2, ref zDL_Point p3, ref zDL_Point p4)
            {
                double a = Angle.Line(ref p1, ref p2), b = Angle.Line(ref p3, ref p4);
                return Comp.DEG(Conv.DEG0to180(a), Conv.DEG0to180(b)) || Comp.DEG(a, b) || Comp.DEG(a, b + 180d);
            }

            /// <summary>The lines p1-p2 and p3-p4 are perpendicular.</summary>
            public static bool Vertical(ref zDL_Point p1, ref zDL_Point p2, ref zDL_Point p3, ref zDL_Point p4)
            {
                double a = Angle.Line(ref p1, ref p2), b = Angle.Line(ref p3, ref p4);
                return Comp.DEG(a, b + 90d) || Comp.DEG(a, b - 90d);
            }

            /// <summary>p lies inside the closed polygon; a point on the boundary counts as inside when onLineIn is set.</summary>
            public static bool PointInArea(ref zDL_Point p, ref List<zDL_Point> poly, bool onLineIn) => PointInArea(ref p, ref poly, onLineIn, Tol.Len);
            public static bool PointInArea(ref zDL_Point p, ref List<zDL_Point> poly, bool onLineIn, double tol)
            {
                int n = poly.Count;
                if (n < 3) return false;
                for (int i = 0; i < n; i++)
                {
                    zDL_Point a = poly[i], b = poly[(i + 1) % n];
                    if (Distance.PointToLine(ref p, ref a, ref b) <= tol) return onLineIn;
                }
                bool inside = false;
                for (int i = 0, j = n - 1; i < n; j = i++)
                {
                    zDL_Point a = poly[i], b = poly[j];
                    if ((a.Y > p.Y) != (b.Y > p.Y) && p.X < (b.X - a.X) * (p.Y - a.Y) / (b.Y - a.Y) + a.X)
                        inside = !inside;
                }
                return inside;
            }

            public static bool PointOnCirc(ref zDL_Point p, ref zDL_Circ c)
            {
                return Math.Abs(Distance.Line(ref p, ref c.Pc) - c.R) <= Tol.Len;
            }

            public static bool PointOnArc(ref zDL_Point p, ref Arc2D a)
            {
                if (Math.Abs(Distance.Line(ref p, ref a.Pc) - a.R) > Tol.Len) return false;
                if (a.IsCircle()) return true;
                Calc.ArcRange(Calc.AngleDeg(a.Pc, a.Ps), Calc.AngleDeg(a.Pc, a.Pe), a.Direction, out double start, out double sweep);
                double tolDeg = a.R > 0 ? Tol.Len / a.R / Calc.RadPerDeg : 0d;
                return Calc.InRange(Calc.AngleDeg(a.Pc, p), start, sweep, tolDeg);
            }

            private static bool OnEllipse(zDL_Point p, Calc.Ellipse e)
            {
                // distance to the ellipse along the ray from the centre
                e.Local(p, out double u, out double v);
                double r = Math.Sqrt(u * u + v * v);
                if (r == 0) return e.A <= Tol.Len;
                double k = Math.Sqrt(e.Level(p));
                return k > 0 && Math.Abs(r - r / k) <= Tol.Len;
            }

            public static bool PointOnEllipse(ref zDL_Point p, ref zDL_Ellipse e)
            {
                return OnEllipse(p, new Calc.Ellipse(e.Pc, e.LPos, e.SPos));
            }

            public static bool PointOnEllipseArc(ref zDL_Point p, ref zDL_EllipseArc a)
            {
                var e = new Calc.Ellipse(a.Pc, a.LPos, a.SPos);
                if (!OnEllipse(p, e)) return false;
                if (a.IsEllipse()) return true;
                Calc.ArcRange(e.Param(a.Ps), e.Param(a.Pe), a.Direction, out double start, out double sweep);
                double m = Math.Min(e.A, e.B);
                double tolDeg = m > 0 ? Tol.Len / m / Calc.RadPerDeg : 0d;
                return Calc.InRange(e.Param(p), start, sweep, tolDeg);
            }

            /// <summary>p lies on the segment (end points included).</summary>
            public static bool PointOnLine(ref zDL_Point p, ref zDL_Line l) => PointOnLine2(ref p, ref l.Ps, ref l.Pe, Tol.Len);
            public static bool PointOnLine(ref zDL_Point p, ref zDL_Point p1, ref zDL_Point p2, double tol) => PointOnLine2(ref p, ref p1, ref p2, tol);

            /// <summary>p lies on the segment p1-p2, between its end points.</summary>
            public static bool PointOnLine2(ref zDL_Point p, ref zDL_Line l) => PointOnLine2(ref p, ref l.Ps, ref l.Pe, Tol.Len);
            public static bool PointOnLine2(ref zDL_Point p, ref zDL_Point p1, ref zDL_Point p2) => PointOnLine2(ref p, ref p1, ref p2, Tol.Len);
            public static bool PointOnLine2(ref zDL_Point p, ref zDL_Point p1, ref zDL_Point p2, double tol)
            {
                return Distance.PointToLine(ref p, ref p1, ref p2) <= tol;
            }

            /// <summary>p lies on the unbounded line through p1 and p2.</summary>
            public static bool PointOnLineEx(ref zDL_Point p, ref zDL_Point p1, ref zDL_Point p2)
            {
                return Distance.Vertical(ref p, ref p1, ref p2) <= Tol.Len;
            }

            /// <summary>Winding of a closed point list: RGT for clockwise, LFT for counter-clockwise.</summary>
            public static CadEnums.Chk_RDirectAreaResult RDirectArea(ref List<zDL_Point> pts)
            {
                double s = 0d;
                for (int i = 0; i < pts.Count; i++)
                {
                    zDL_Point a = pts[i], b = pts[(i + 1) % pts.Count];
                    s += a.X * b.Y - b.X * a.Y;
                }
                return s < 0 ? CadEnums.Chk_RDirectAreaResult.RGT : CadEnums.Chk_RDirectAreaResult.LFT;
            }

            /// <summary>Position of p relative to the line from p1 to p2.</summary>
            public static CadEnums.Chk_RelationLineToPointResult RelationLineToPoint(ref zDL_Point p, ref zDL_Point p1, ref zDL_Point p2)
            {
                double l = Distance.Line(ref p1, ref p2);
                if (l == 0) return CadEnums.Chk_RelationLineToPointResult.Unknown;
                double cross = ((p2.X - p1.X) * (p.Y - p1.Y) - (p2.Y - p1.Y) * (p.X - p1.X)) / l;
                if (cross > Tol.Len) return CadEnums.Chk_RelationLineToPointResult.Left;
                if (cross < -Tol.Len) return CadEnums.Chk_RelationLineToPointResult.Right;
                if (p.Comp(ref p1)) return CadEnums.Chk_RelationLineToPointResult.OnS;
                if (p.Comp(ref p2)) return CadEnums.Chk_RelationLineToPointResult.OnE;
                double t = Distance.LineEx(ref p, ref p1, ref p2);
                if (t < 0 || t > l) return CadEnums.Chk_RelationLineToPointResult.OutSideEnd;
                return CadEnums.Chk_RelationLineToPointResult.On;
            }
        }
    }
}
