// Stand-in for the maker's Geometry library, written from the program's callers.
using System;
using System.Collections.Generic;

namespace Geometry
{
    public static partial class zDLCAD
    {
        /// <summary>Intersections. Lines are unbounded lines through their two points.</summary>
        public static class Cross
        {
            private static List<zDL_Point> Fresh(ref List<zDL_Point> list)
            {
                if (list == null) list = new List<zDL_Point>();
                else list.Clear();
                return list;
            }

            /// <summary>Intersection of two unbounded lines; false when they are parallel.</summary>
            public static bool LineToLine(ref zDL_Point a1, ref zDL_Point a2, ref zDL_Point b1, ref zDL_Point b2, ref zDL_Point result)
            {
                double dax = a2.X - a1.X, day = a2.Y - a1.Y, dbx = b2.X - b1.X, dby = b2.Y - b1.Y;
                double den = dax * dby - day * dbx;
                double la = Math.Sqrt(dax * dax + day * day), lb = Math.Sqrt(dbx * dbx + dby * dby);
                if (la == 0 || lb == 0 || Math.Abs(den) <= 1e-12 * la * lb) return false;
                double t = ((b1.X - a1.X) * dby - (b1.Y - a1.Y) * dbx) / den;
                result = new zDL_Point(a1.X + dax * t, a1.Y + day * t);
                return true;
            }
            public static bool LineToLine(ref zDL_Line a, ref zDL_Line b, ref zDL_Point result)
            {
                return LineToLine(ref a.Ps, ref a.Pe, ref b.Ps, ref b.Pe, ref result);
            }
            public static bool LineToLine<T>(ref zDL_Line a, ref zDL_Line b, out T result) where T : struct
            {
                zDL_Point w = default(zDL_Point);
                bool ok = LineToLine(ref a.Ps, ref a.Pe, ref b.Ps, ref b.Pe, ref w);
                result = (T)(object)w;
                return ok;
            }

            /// <summary>x where the line through p1 and p2 reaches y.</summary>
            public static void LineToValueX(ref zDL_Point p1, ref zDL_Point p2, double y, ref double x)
            {
                double dy = p2.Y - p1.Y;
                if (dy == 0) return;
                x = p1.X + (p2.X - p1.X) * (y - p1.Y) / dy;
            }

            /// <summary>Foot of the perpendicular from p on the line through p1 and p2.</summary>
            public static void PointToLine(ref zDL_Point p, ref zDL_Point p1, ref zDL_Point p2, ref zDL_Point result)
            {
                double dx = p2.X - p1.X, dy = p2.Y - p1.Y, l2 = dx * dx + dy * dy;
                if (l2 == 0) { result = p1; return; }
                double t = ((p.X - p1.X) * dx + (p.Y - p1.Y) * dy) / l2;
                result = new zDL_Point(p1.X + dx * t, p1.Y + dy * t);
            }
            public static void PointToLine<T>(ref zDL_Point p, ref zDL_Point p1, ref zDL_Point p2, out T result) where T : struct
            {
                zDL_Point w = default(zDL_Point);
                PointToLine(ref p, ref p1, ref p2, ref w);
                result = (T)(object)w;
            }

            /// <summary>Crossings of the unbounded line p1-p2 with the circle (c, r), in order along the line.</summary>
            internal static List<zDL_Point> LineCirc(zDL_Point p1, zDL_Point p2, zDL_Point c, double r, double tol)
            {
                var res = new List<zDL_Point>();
                double dx = p2.X - p1.X, dy = p2.Y - p1.Y, l = Math.Sqrt(dx * dx + dy * dy);
                if (l == 0) return res;
                double ux = dx / l, uy = dy / l;
                double t0 = (c.X - p1.X) * ux + (c.Y - p1.Y) * uy;
                double fx = p1.X + ux * t0, fy = p1.Y + uy * t0;
                double h = Math.Sqrt((fx - c.X) * (fx - c.X) + (fy - c.Y) * (fy - c.Y));
                if (h > r + tol) return res;
                if (Math.Abs(h - r) <= tol)
                {
                    res.Add(new zDL_Point(fx, fy));
                    return res;
                }
                double w = Math.Sqrt(r * r - h * h);
                res.Add(new zDL_Point(fx - ux * w, fy - uy * w));
                res.Add(new zDL_Point(fx + ux * w, fy + uy * w));
                return res;
            }

            /// <summary>Crossings of the unbounded line p1-p2 with an ellipse, in order along the line.</summary>
            internal static List<zDL_Point> LineEllipse(zDL_Point p1, zDL_Point p2, Calc.Ellipse e, double tol)
            {
                var res = new List<zDL_Point>();
                if (e.A <= 0 || e.B <= 0) return res;
                e.Local(p1, out double u1, out double v1);
                e.Local(p2, out double u2, out double v2);
                // scale to the unit circle
                zDL_Point q1 = new zDL_Point(u1 / e.A, v1 / e.B), q2 = new zDL_Point(u2 / e.A, v2 / e.B);
                double scale = Math.Min(e.A, e.B);
                foreach (zDL_Point q in LineCirc(q1, q2, zDL_Point.Zero, 1d, tol / scale))
                    res.Add(e.World(q.X * e.A, q.Y * e.B));
                return res;
            }

            public static void LineToCirc(ref zDL_Point p1, ref zDL_Point p2, ref zDL_Point c, double r, ref List<zDL_Point> list)
            {
                Fresh(ref list).AddRange(LineCirc(p1, p2, c, r, Tol.Len));
            }
            public static void LineToCirc(ref zDL_Line l, ref zDL_Circ c, ref List<zDL_Point> list)
            {
                LineToCirc(ref l.Ps, ref l.Pe, ref c.Pc, c.R, ref list);
            }
            public static void LineToCirc<T>(ref zDL_Line l, ref zDL_Circ c, out T list) where T : class
            {
                List<zDL_Point> w = null;
                LineToCirc(ref l.Ps, ref l.Pe, ref c.Pc, c.R, ref w);
                list = (T)(object)w;
            }

            /// <summary>Crossings of the unbounded line with the arc (the part of the circle between Ps and Pe).</summary>
            public static void LineToArc(ref zDL_Point p1, ref zDL_Point p2, ref zDL_Point pc, double r, ref zDL_Point ps, ref zDL_Point pe, Arc2D.ArcEnums.ArcDirection dir, ref List<zDL_Point> list)
            {
                ArcCore(p1, p2, pc, r, ps, pe, dir, Tol.Len, ref list);
            }
            public static void LineToArc(ref zDL_Line l, ref Arc2D a, ref List<zDL_Point> list)
            {
                ArcCore(l.Ps, l.Pe, a.Pc, a.R, a.Ps, a.Pe, a.Direction, Tol.Len, ref list);
            }
            public static void LineToArc<T>(ref zDL_Line l, ref Arc2D a, out T list) where T : class
            {
                List<zDL_Point> w = null;
                ArcCore(l.Ps, l.Pe, a.Pc, a.R, a.Ps, a.Pe, a.Direction, Tol.Len, ref w);
                list = (T)(object)w;
            }
            public static void LineToArc(ref zDL_Line l, ref zDL_Arc a, ref List<zDL_Point> list)
            {
                ArcCore(l.Ps, l.Pe, a.Pc, a.R, a.Ps, a.Pe, a.Direction, Tol.Len, ref list);
            }
            public static void LineToArc(ref zDL_Line l, ref Arc2D a, double tol, ref List<zDL_Point> list)
            {
                ArcCore(l.Ps, l.Pe, a.Pc, a.R, a.Ps, a.Pe, a.Direction, tol, ref list);
            }

            private static void ArcCore(zDL_Point p1, zDL_Point p2, zDL_Point pc, double r, zDL_Point ps, zDL_Point pe, Arc2D.ArcEnums.ArcDirection dir, double tol, ref List<zDL_Point> list)
            {
                Fresh(ref list);
                bool full = ps.Comp(ref pe);
                Calc.ArcRange(Calc.AngleDeg(pc, ps), Calc.AngleDeg(pc, pe), dir, out double start, out double sweep);
                double tolDeg = r > 0 ? tol / r / Calc.RadPerDeg : 0d;
                foreach (zDL_Point q in LineCirc(p1, p2, pc, r, tol))
                    if (full || Calc.InRange(Calc.AngleDeg(pc, q), start, sweep, tolDeg)) list.Add(q);
            }

            public static void LineToEllipse(ref zDL_Point p1, ref zDL_Point p2, ref zDL_Point pc, ref zDL_Point lpos, ref zDL_Point spos, ref List<zDL_Point> list)
            {
                Fresh(ref list).AddRange(LineEllipse(p1, p2, new Calc.Ellipse(pc, lpos, spos), Tol.Len));
            }
            public static void LineToEllipse(ref zDL_Line l, ref zDL_Ellipse e, ref List<zDL_Point> list)
            {
                LineToEllipse(ref l.Ps, ref l.Pe, ref e.Pc, ref e.LPos, ref e.SPos, ref list);
            }
            public static void LineToEllipse<T>(ref zDL_Line l, ref zDL_Ellipse e, out T list) where T : class
            {
                List<zDL_Point> w = null;
                LineToEllipse(ref l.Ps, ref l.Pe, ref e.Pc, ref e.LPos, ref e.SPos, ref w);
                list = (T)(object)w;
            }

            public static void LineToEllipseArc(ref zDL_Point p1, ref zDL_Point p2, ref zDL_Point pc, ref zDL_Point lpos, ref zDL_Point spos, ref zDL_Point ps, ref zDL_Point pe, Arc2D.ArcEnums.ArcDirection dir, ref List<zDL_Point> list)
            {
                Fresh(ref list);
                var e = new Calc.Ellipse(pc, lpos, spos);
                bool full = ps.Comp(ref pe);
                Calc.ArcRange(e.Param(ps), e.Param(pe), dir, out double start, out double sweep);
                double tolDeg = Math.Min(e.A, e.B) > 0 ? Tol.Len / Math.Min(e.A, e.B) / Calc.RadPerDeg : 0d;
                foreach (zDL_Point q in LineEllipse(p1, p2, e, Tol.Len))
                    if (full || Calc.InRange(e.Param(q), start, sweep, tolDeg)) list.Add(q);
            }
            public static void LineToEllipseArc(ref zDL_Line l, ref zDL_EllipseArc e, ref List<zDL_Point> list)
            {
                LineToEllipseArc(ref l.Ps, ref l.Pe, ref e.Pc, ref e.LPos, ref e.SPos, ref e.Ps, ref e.Pe, e.Direction, ref list);
            }
            public static void LineToEllipseArc<T>(ref zDL_Line l, ref zDL_EllipseArc e, out T list) where T : class
            {
                List<zDL_Point> w = null;
                LineToEllipseArc(ref l.Ps, ref l.Pe, ref e.Pc, ref e.LPos, ref e.SPos, ref e.Ps, ref e.Pe, e.Direction, ref w);
                list = (T)(object)w;
            }

            /// <summary>Crossings of two circles.</summary>
            public static void CircToCirc(ref zDL_Circ c1, ref zDL_Circ c2, ref List<zDL_Point> list)
            {
                Fresh(ref list);
                double dx = c2.Pc.X - c1.Pc.X, dy = c2.Pc.Y - c1.Pc.Y, d = Math.Sqrt(dx * dx + dy * dy);
                if (d == 0 || d > c1.R + c2.R + Tol.Len || d < Math.Abs(c1.R - c2.R) - Tol.Len) return;
                double a = (c1.R * c1.R - c2.R * c2.R + d * d) / (2 * d);
                double h2 = c1.R * c1.R - a * a;
                double h = h2 > 0 ? Math.Sqrt(h2) : 0d;
                double mx = c1.Pc.X + a * dx / d, my = c1.Pc.Y + a * dy / d;
                if (h <= Tol.Len)
                {
                    list.Add(new zDL_Point(mx, my));
                    return;
                }
                list.Add(new zDL_Point(mx - h * dy / d, my + h * dx / d));
                list.Add(new zDL_Point(mx + h * dy / d, my - h * dx / d));
            }
        }

        public static class Tang
        {
            /// <summary>Points where the tangents from p touch the circle (c, r).</summary>
            public static void PointToCirc(ref zDL_Point p, ref zDL_Point c, double r, ref List<zDL_Point> list)
            {
                if (list == null) list = new List<zDL_Point>(); else list.Clear();
                double d = Distance.Line(ref p, ref c);
                if (d < r - Tol.Len) return;
                if (d <= r + Tol.Len) { list.Add(p); return; }
                double baseAng = Calc.AngleDeg(c, p);
                double off = Math.Acos(r / d) / Calc.RadPerDeg;
                list.Add(Calc.Polar(c, r, baseAng + off));
                list.Add(Calc.Polar(c, r, baseAng - off));
            }
        }
    }
}
