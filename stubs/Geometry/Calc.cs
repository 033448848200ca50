// Stand-in for the maker's Geometry library, written from the program's callers.
using System;
using System.Collections.Generic;

namespace Geometry
{
    /// <summary>Shared plane and space calculations used by the public classes.</summary>
    internal static class Calc
    {
        public const double RadPerDeg = Math.PI / 180d;

        public static double Norm360(double deg)
        {
            double a = deg % 360d;
            if (a < 0) a += 360d;
            if (a >= 360d) a -= 360d;
            return a;
        }

        /// <summary>Direction of p seen from c, degrees 0 to 360, counter-clockwise from +X.</summary>
        public static double AngleDeg(zDL_Point c, zDL_Point p)
        {
            double dx = p.X - c.X, dy = p.Y - c.Y;
            if (dx == 0 && dy == 0) return 0d;
            return Norm360(Math.Atan2(dy, dx) / RadPerDeg);
        }

        public static bool IsCW(Arc2D.ArcEnums.ArcDirection d) => d == Arc2D.ArcEnums.ArcDirection.CW;

        /// <summary>
        /// Counter-clockwise sweep (degrees) from start angle s to end angle e; 360 when they
        /// coincide (a full turn).
        /// </summary>
        public static double SweepCCW(double s, double e)
        {
            double w = Norm360(e - s);
            if (w < 1e-9 || 360d - w < 1e-9) w = 360d;
            return w;
        }

        /// <summary>
        /// Start angle and counter-clockwise sweep of an arc given by angles and a direction. A
        /// clockwise arc from s to e covers the same points as a counter-clockwise one from e to s.
        /// </summary>
        public static void ArcRange(double s, double e, Arc2D.ArcEnums.ArcDirection d, out double start, out double sweep)
        {
            if (IsCW(d)) { start = Norm360(e); sweep = SweepCCW(e, s); }
            else { start = Norm360(s); sweep = SweepCCW(s, e); }
        }

        /// <summary>Angle a (degrees) lies within the counter-clockwise range start..start+sweep.</summary>
        public static bool InRange(double a, double start, double sweep, double tolDeg)
        {
            double w = Norm360(a - start);
            if (w <= sweep + tolDeg) return true;
            return 360d - w <= tolDeg;
        }

        /// <summary>Angles of an arc's points, walked from its start in its own direction.</summary>
        public static double Sweep(double s, double e, Arc2D.ArcEnums.ArcDirection d)
        {
            return IsCW(d) ? -SweepCCW(e, s) : SweepCCW(s, e);
        }

        public static zDL_Point Polar(zDL_Point c, double r, double deg)
        {
            return new zDL_Point(c.X + r * Math.Cos(deg * RadPerDeg), c.Y + r * Math.Sin(deg * RadPerDeg));
        }

        // ---- ellipse: major axis from Pc to LPos, minor half-length |SPos - Pc| ----

        public struct Ellipse
        {
            public zDL_Point C;
            public double A, B;     // half-lengths
            public double Rot;      // major axis direction, radians
            public double Cos, Sin;

            public Ellipse(zDL_Point c, zDL_Point l, zDL_Point s)
            {
                C = c;
                A = Math.Sqrt((l.X - c.X) * (l.X - c.X) + (l.Y - c.Y) * (l.Y - c.Y));
                B = Math.Sqrt((s.X - c.X) * (s.X - c.X) + (s.Y - c.Y) * (s.Y - c.Y));
                Rot = A > 0 ? Math.Atan2(l.Y - c.Y, l.X - c.X) : 0d;
                Cos = Math.Cos(Rot); Sin = Math.Sin(Rot);
            }

            /// <summary>Point at parameter t (degrees, counter-clockwise).</summary>
            public zDL_Point At(double tDeg)
            {
                double t = tDeg * RadPerDeg;
                double u = A * Math.Cos(t), v = B * Math.Sin(t);
                return new zDL_Point(C.X + u * Cos - v * Sin, C.Y + u * Sin + v * Cos);
            }

            /// <summary>Local coordinates (along major, along minor) of p.</summary>
            public void Local(zDL_Point p, out double u, out double v)
            {
                double dx = p.X - C.X, dy = p.Y - C.Y;
                u = dx * Cos + dy * Sin;
                v = -dx * Sin + dy * Cos;
            }

            public zDL_Point World(double u, double v)
            {
                return new zDL_Point(C.X + u * Cos - v * Sin, C.Y + u * Sin + v * Cos);
            }

            /// <summary>Parameter (degrees 0 to 360) of a point on (or near) the ellipse.</summary>
            public double Param(zDL_Point p)
            {
                Local(p, out double u, out double v);
                double x = A > 0 ? u / A : 0d, y = B > 0 ? v / B : 0d;
                if (x == 0 && y == 0) return 0d;
                return Norm360(Math.Atan2(y, x) / RadPerDeg);
            }

            /// <summary>Value of (u/A)^2 + (v/B)^2 at p; 1 on the ellipse.</summary>
            public double Level(zDL_Point p)
            {
                Local(p, out double u, out double v);
                return (A > 0 ? u * u / (A * A) : 0d) + (B > 0 ? v * v / (B * B) : 0d);
            }

            public double Perimeter() => EllipsePerimeter(A, B);
        }

        /// <summary>Ellipse perimeter (Ramanujan's second approximation).</summary>
        public static double EllipsePerimeter(double a, double b)
        {
            a = Math.Abs(a); b = Math.Abs(b);
            if (a + b == 0) return 0d;
            double h = (a - b) * (a - b) / ((a + b) * (a + b));
            return Math.PI * (a + b) * (1 + 3 * h / (10 + Math.Sqrt(4 - 3 * h)));
        }

        /// <summary>Length of an ellipse arc by numerical integration over the parameter.</summary>
        public static double EllipseArcLength(double a, double b, double t0Deg, double t1Deg)
        {
            int n = 720;
            double t0 = t0Deg * RadPerDeg, t1 = t1Deg * RadPerDeg;
            double h = (t1 - t0) / n, sum = 0d;
            for (int i = 0; i <= n; i++)
            {
                double t = t0 + h * i;
                double f = Math.Sqrt(a * a * Math.Sin(t) * Math.Sin(t) + b * b * Math.Cos(t) * Math.Cos(t));
                sum += (i == 0 || i == n) ? f : (i % 2 == 1 ? 4 * f : 2 * f);
            }
            return Math.Abs(sum * h / 3d);
        }

        /// <summary>Bounding box over the end points and the extreme points that lie in the range.</summary>
        public static void BoxEllipseRange(Ellipse e, double start, double sweep, ref zDL_Point min, ref zDL_Point max)
        {
            var pts = new List<zDL_Point>();
            pts.Add(e.At(start));
            pts.Add(e.At(start + sweep));
            // x = C.X + A cos t cosR - B sin t sinR : extremes where tan t = -B sinR / (A cosR)
            double tx = Math.Atan2(-e.B * e.Sin, e.A * e.Cos) / RadPerDeg;
            double ty = Math.Atan2(e.B * e.Cos, e.A * e.Sin) / RadPerDeg;
            foreach (double t in new[] { tx, tx + 180d, ty, ty + 180d })
                if (sweep >= 360d || InRange(t, start, sweep, 1e-9)) pts.Add(e.At(t));
            Box(pts, ref min, ref max);
        }

        public static void Box(List<zDL_Point> pts, ref zDL_Point min, ref zDL_Point max)
        {
            min = pts[0]; max = pts[0];
            foreach (var p in pts)
            {
                if (p.X < min.X) min.X = p.X;
                if (p.Y < min.Y) min.Y = p.Y;
                if (p.X > max.X) max.X = p.X;
                if (p.Y > max.Y) max.Y = p.Y;
            }
        }

        public static void Box3D(List<zDL_3DPoint> pts, ref zDL_3DPoint min, ref zDL_3DPoint max)
        {
            min = pts[0]; max = pts[0];
            foreach (var p in pts)
            {
                if (p.X < min.X) min.X = p.X;
                if (p.Y < min.Y) min.Y = p.Y;
                if (p.Z < min.Z) min.Z = p.Z;
                if (p.X > max.X) max.X = p.X;
                if (p.Y > max.Y) max.Y = p.Y;
                if (p.Z > max.Z) max.Z = p.Z;
            }
        }

        // ---- 3D vectors ----

        public static zDL_3DPoint Sub(zDL_3DPoint a, zDL_3DPoint b) => new zDL_3DPoint(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        public static zDL_3DPoint Add(zDL_3DPoint a, zDL_3DPoint b) => new zDL_3DPoint(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        public static zDL_3DPoint Mul(zDL_3DPoint a, double k) => new zDL_3DPoint(a.X * k, a.Y * k, a.Z * k);
        public static double Dot(zDL_3DPoint a, zDL_3DPoint b) => a.X * b.X + a.Y * b.Y + a.Z * b.Z;
        public static zDL_3DPoint CrossP(zDL_3DPoint a, zDL_3DPoint b)
        {
            return new zDL_3DPoint(a.Y * b.Z - a.Z * b.Y, a.Z * b.X - a.X * b.Z, a.X * b.Y - a.Y * b.X);
        }
        public static double Len(zDL_3DPoint a) => Math.Sqrt(Dot(a, a));
        public static zDL_3DPoint Unit(zDL_3DPoint a)
        {
            double l = Len(a);
            return l > 0 ? Mul(a, 1d / l) : a;
        }

        /// <summary>A unit vector perpendicular to n.</summary>
        public static zDL_3DPoint AnyPerp(zDL_3DPoint n)
        {
            zDL_3DPoint t = Math.Abs(n.X) < 0.9 * Len(n) ? new zDL_3DPoint(1, 0, 0) : new zDL_3DPoint(0, 1, 0);
            return Unit(CrossP(n, t));
        }

        /// <summary>
        /// Points of a 3D conic arc: centre c, in-plane unit axes u, v (v = n x u), half-lengths
        /// a (along u) and b (along v), parameter from t0 over the signed sweep.
        /// Bounding box over the end points and the extremes within the range.
        /// </summary>
        public static void Box3DConic(zDL_3DPoint c, zDL_3DPoint u, zDL_3DPoint v, double a, double b, double t0, double sweep, ref zDL_3DPoint min, ref zDL_3DPoint max)
        {
            var pts = new List<zDL_3DPoint>();
            Func<double, zDL_3DPoint> at = t => new zDL_3DPoint(
                c.X + a * Math.Cos(t * RadPerDeg) * u.X + b * Math.Sin(t * RadPerDeg) * v.X,
                c.Y + a * Math.Cos(t * RadPerDeg) * u.Y + b * Math.Sin(t * RadPerDeg) * v.Y,
                c.Z + a * Math.Cos(t * RadPerDeg) * u.Z + b * Math.Sin(t * RadPerDeg) * v.Z);
            double start = sweep >= 0 ? t0 : t0 + sweep;
            double w = Math.Abs(sweep);
            pts.Add(at(t0));
            pts.Add(at(t0 + sweep));
            double[] ku = { u.X, u.Y, u.Z }, kv = { v.X, v.Y, v.Z };
            for (int k = 0; k < 3; k++)
            {
                double t = Math.Atan2(b * kv[k], a * ku[k]) / RadPerDeg;
                foreach (double tt in new[] { t, t + 180d })
                    if (w >= 360d || InRange(tt, start, w, 1e-9)) pts.Add(at(tt));
            }
            Box3D(pts, ref min, ref max);
        }
    }
}
