// Stand-in for the maker's Geometry library, written from the program's callers.
using System;
using System.Collections.Generic;

namespace Geometry
{
    /// <summary>Space (3D) calculations. Angles are in degrees.</summary>
    public static partial class Geometry3D
    {
        public static class enm
        {
            /// <summary>
            /// Plane a point is seen on, and so which two coordinates it keeps: XY (x, y), the
            /// view along Z; XZ (x, z), the view along Y; YZ (y, z), the view along X. Angles on a
            /// plane run from its first axis toward its second. The names follow the callers'
            /// use: Zx and zX measure a turn about Z (undone with RotateZ), ZX, PlaneXZ_1 and
            /// depth_Y a roll about X (undone with RotateX), zY and e_ZXminus a turn about Y.
            /// </summary>
            public enum ConvPlane
            {
                XY = 0, xy = 0, _XY = 0, en_XY = 0, XYPlane = 0, PlaneXY_0 = 0, e_XYplus = 0, XYc = 0,
                Zx = 0, zX = 0, X = 0, ImageL = 0,
                XZ = 1, _XZ = 1, XZ2D = 1, e_ZXminus = 1, ZY = 1, zY = 1,
                YZ = 2, YZPlane = 2, e_YZminus = 2, PlaneXZ_1 = 2, ZX = 2, zXY = 2, depth_Y = 2,
            }

            /// <summary>Kind of the 2D figure a 3D curve projects to.</summary>
            public enum ConvDataKind
            {
                Line = 0, Arc = 1, Ellipse = 2, EllipseArc = 3,
            }

            /// <summary>Side of the plane of three points a fourth point lies on.</summary>
            public enum Chk_RelationPointToPlane3
            {
                On = 0, Front = 1, Side = -1,
            }
        }

        /// <summary>2D coordinates of p on the given plane.</summary>
        internal static zDL_Point To2D(zDL_3DPoint p, enm.ConvPlane plane)
        {
            switch (plane)
            {
                case enm.ConvPlane.XZ: return new zDL_Point(p.X, p.Z);
                case enm.ConvPlane.YZ: return new zDL_Point(p.Y, p.Z);
                default: return new zDL_Point(p.X, p.Y);
            }
        }

        public static class Conv
        {
            public static void Point3DTo2D(ref zDL_3DPoint p, enm.ConvPlane plane, ref zDL_Point result)
            {
                result = To2D(p, plane);
            }
            public static void Point3DTo2D<T>(ref zDL_3DPoint p, enm.ConvPlane plane, out T result) where T : struct
            {
                result = (T)(object)To2D(p, plane);
            }
            public static void Point3DTo2D(ref zDL_3DLine l, enm.ConvPlane plane, ref zDL_Line result)
            {
                if (result == null) result = new zDL_Line();
                result.Ps = To2D(l.Ps, plane);
                result.Pe = To2D(l.Pe, plane);
            }
            /// <summary>
            /// Projects a 3D arc on the plane: an Arc2D when it is seen square on, a zDL_Line when
            /// seen edge on, otherwise a zDL_EllipseArc (kind Ellipse for a whole circle).
            /// </summary>
            public static enm.ConvDataKind Point3DTo2D(ref Arc3D a, enm.ConvPlane plane, ref object result)
            {
                zDL_3DPoint n = Calc.Len(a.Vector) > 0 ? Calc.Unit(a.Vector) : new zDL_3DPoint(0, 0, 1);
                zDL_3DPoint u = Calc.Sub(a.Ps, a.Pc);
                u = Calc.Len(u) > 0 ? Calc.Unit(u) : Calc.AnyPerp(n);
                return Project(a.Pc, u, Calc.CrossP(n, u), a.R, a.R, a.Ps, a.Pe, a.IsCircle(), a.Direction, plane, ref result);
            }

            /// <summary>Projects a 3D ellipse arc on the plane (see the Arc3D overload).</summary>
            public static enm.ConvDataKind Point3DTo2D(ref zDL_3DEllipseArc a, enm.ConvPlane plane, ref object result)
            {
                zDL_3DPoint n = Calc.Len(a.Vector) > 0 ? Calc.Unit(a.Vector) : new zDL_3DPoint(0, 0, 1);
                zDL_3DPoint du = Calc.Sub(a.LPos, a.Pc);
                double ra = Calc.Len(du), rb = Calc.Len(Calc.Sub(a.SPos, a.Pc));
                zDL_3DPoint u = ra > 0 ? Calc.Unit(du) : Calc.AnyPerp(n);
                return Project(a.Pc, u, Calc.CrossP(n, u), ra, rb, a.Ps, a.Pe, a.IsEllipse(), a.Direction, plane, ref result);
            }

            /// <summary>
            /// The curve c + ra cos t u + rb sin t v (t growing counter-clockwise about u x v),
            /// from ps to pe (or whole), seen on the plane.
            /// </summary>
            private static enm.ConvDataKind Project(zDL_3DPoint c, zDL_3DPoint u, zDL_3DPoint v, double ra, double rb,
                zDL_3DPoint ps, zDL_3DPoint pe, bool whole, Arc2D.ArcEnums.ArcDirection dir, enm.ConvPlane plane, ref object result)
            {
                zDL_Point c2 = To2D(c, plane);
                zDL_Point o = To2D(zDL_3DPoint.Zero, plane);
                zDL_Point a2 = To2D(Calc.Mul(u, ra), plane), b2 = To2D(Calc.Mul(v, rb), plane);
                a2 = new zDL_Point(a2.X - o.X, a2.Y - o.Y);
                b2 = new zDL_Point(b2.X - o.X, b2.Y - o.Y);
                zDL_Point ps2 = To2D(ps, plane), pe2 = To2D(pe, plane);

                // parameter range of the 3D curve
                Func<zDL_3DPoint, double> param = p =>
                {
                    zDL_3DPoint d = Calc.Sub(p, c);
                    double x = ra > 0 ? Calc.Dot(d, u) / ra : 0d, y = rb > 0 ? Calc.Dot(d, v) / rb : 0d;
                    return Calc.Norm360(Math.Atan2(y, x) / Calc.RadPerDeg);
                };
                double t0 = 0d, sweep = 360d;
                if (!whole)
                {
                    t0 = param(ps);
                    sweep = Calc.Sweep(t0, param(pe), dir);
                }
                Func<double, zDL_Point> at = t => new zDL_Point(
                    c2.X + a2.X * Math.Cos(t * Calc.RadPerDeg) + b2.X * Math.Sin(t * Calc.RadPerDeg),
                    c2.Y + a2.Y * Math.Cos(t * Calc.RadPerDeg) + b2.Y * Math.Sin(t * Calc.RadPerDeg));

                double cross = a2.X * b2.Y - a2.Y * b2.X;
                double scale = Math.Max(ra, rb);
                if (Math.Abs(cross) <= Tol.Len * scale)
                {
                    // seen edge on: the segment the curve covers
                    zDL_Point dirv = Math.Sqrt(a2.X * a2.X + a2.Y * a2.Y) >= Math.Sqrt(b2.X * b2.X + b2.Y * b2.Y) ? a2 : b2;
                    double dl = Math.Sqrt(dirv.X * dirv.X + dirv.Y * dirv.Y);
                    var line = new zDL_Line(c2, c2);
                    if (dl > 0)
                    {
                        double min = double.MaxValue, max = double.MinValue;
                        int steps = 720;
                        for (int i = 0; i <= steps; i++)
                        {
                            zDL_Point q = at(t0 + sweep * i / steps);
                            double k = ((q.X - c2.X) * dirv.X + (q.Y - c2.Y) * dirv.Y) / dl;
                            if (k < min) { min = k; line.Ps = q; }
                            if (k > max) { max = k; line.Pe = q; }
                        }
                    }
                    result = line;
                    return enm.ConvDataKind.Line;
                }

                // winding seen on the plane
                bool ccw3 = sweep > 0;
                bool ccw2 = cross > 0 ? ccw3 : !ccw3;
                Arc2D.ArcEnums.ArcDirection dir2 = ccw2 ? Arc2D.ArcEnums.ArcDirection.CCW : Arc2D.ArcEnums.ArcDirection.CW;
                zDL_Point s2 = whole ? at(0d) : ps2, e2 = whole ? at(0d) : pe2;

                double la = Math.Sqrt(a2.X * a2.X + a2.Y * a2.Y), lb = Math.Sqrt(b2.X * b2.X + b2.Y * b2.Y);
                double dot = a2.X * b2.X + a2.Y * b2.Y;
                if (Math.Abs(la - lb) <= Tol.Len && Math.Abs(dot) <= Tol.Len * scale)
                {
                    result = new Arc2D(c2, la, whole ? at(0d) : s2, whole ? at(0d) : e2, dir2);
                    return enm.ConvDataKind.Arc;
                }

                // principal axes of the ellipse with conjugate half-diameters a2, b2
                double tm = 0.5 * Math.Atan2(2 * dot, la * la - lb * lb);
                zDL_Point p = new zDL_Point(a2.X * Math.Cos(tm) + b2.X * Math.Sin(tm), a2.Y * Math.Cos(tm) + b2.Y * Math.Sin(tm));
                zDL_Point q2 = new zDL_Point(-a2.X * Math.Sin(tm) + b2.X * Math.Cos(tm), -a2.Y * Math.Sin(tm) + b2.Y * Math.Cos(tm));
                if (p.X * p.X + p.Y * p.Y < q2.X * q2.X + q2.Y * q2.Y) { zDL_Point w = p; p = q2; q2 = w; }
                var ell = new zDL_EllipseArc(c2, new zDL_Point(c2.X + p.X, c2.Y + p.Y), new zDL_Point(c2.X + q2.X, c2.Y + q2.Y), s2, e2, dir2);
                result = ell;
                return whole ? enm.ConvDataKind.Ellipse : enm.ConvDataKind.EllipseArc;
            }
        }

        public static class Angle
        {
            /// <summary>Direction of p1 to p2 seen on the given plane, 0 to 360.</summary>
            public static double Line(ref zDL_3DPoint p1, ref zDL_3DPoint p2, enm.ConvPlane plane)
            {
                return Calc.AngleDeg(To2D(p1, plane), To2D(p2, plane));
            }

            public static double Point(ref zDL_3DPoint v, enm.ConvPlane plane)
            {
                return Calc.AngleDeg(zDL_Point.Zero, To2D(v, plane));
            }

            /// <summary>Elevation of a vector above the XY plane, -90 to 90.</summary>
            public static double PlaneXY_Z(ref zDL_3DPoint v)
            {
                double h = Math.Sqrt(v.X * v.X + v.Y * v.Y);
                if (h == 0 && v.Z == 0) return 0d;
                return Math.Atan2(v.Z, h) / Calc.RadPerDeg;
            }
            public static double PlaneXY_Z(ref zDL_3DPoint p1, ref zDL_3DPoint p2)
            {
                zDL_3DPoint v = Calc.Sub(p2, p1);
                return PlaneXY_Z(ref v);
            }

            /// <summary>Angle between two vectors, 0 to 180.</summary>
            public static double Vector2(ref zDL_3DPoint v1, ref zDL_3DPoint v2)
            {
                double l1 = Calc.Len(v1), l2 = Calc.Len(v2);
                if (l1 == 0 || l2 == 0) return 0d;
                double c = Calc.Dot(v1, v2) / (l1 * l2);
                if (c > 1) c = 1; else if (c < -1) c = -1;
                return Math.Acos(c) / Calc.RadPerDeg;
            }
        }

        public static class Vector
        {
            public static void CrossProduct(ref zDL_3DPoint a, ref zDL_3DPoint b, ref zDL_3DPoint result) { result = Calc.CrossP(a, b); }
            public static double DotProduct(ref zDL_3DPoint a, ref zDL_3DPoint b) => Calc.Dot(a, b);

            /// <summary>v = p2 - p1.</summary>
            public static void Line(ref zDL_3DPoint p1, ref zDL_3DPoint p2, ref zDL_3DPoint v) { v = Calc.Sub(p2, p1); }

            public static void LineUnit(ref zDL_3DPoint p1, ref zDL_3DPoint p2, ref zDL_3DPoint v) { v = Calc.Unit(Calc.Sub(p2, p1)); }
            public static void LineUnit<T>(ref zDL_3DPoint p1, ref zDL_3DPoint p2, out T v) where T : struct { v = (T)(object)Calc.Unit(Calc.Sub(p2, p1)); }
            public static void LineUnit(zDL_3DPoint p1, zDL_3DPoint p2, ref zDL_3DPoint v) { v = Calc.Unit(Calc.Sub(p2, p1)); }
            public static void LineUnit<T>(zDL_3DPoint p1, zDL_3DPoint p2, out T v) where T : struct { v = (T)(object)Calc.Unit(Calc.Sub(p2, p1)); }

            /// <summary>Normal of the plane through p1, p2, p3: (p2 - p1) x (p3 - p1).</summary>
            public static void NormalLine(ref zDL_3DPoint p1, ref zDL_3DPoint p2, ref zDL_3DPoint p3, ref zDL_3DPoint n)
            {
                n = Calc.CrossP(Calc.Sub(p2, p1), Calc.Sub(p3, p1));
            }

            public static void NormalLineUnit(ref zDL_3DPoint p1, ref zDL_3DPoint p2, ref zDL_3DPoint p3, ref zDL_3DPoint n)
            {
                n = Calc.Unit(Calc.CrossP(Calc.Sub(p2, p1), Calc.Sub(p3, p1)));
            }
            public static void NormalLineUnit<T>(ref zDL_3DPoint p1, ref zDL_3DPoint p2, ref zDL_3DPoint p3, out T n) where T : struct
            {
                n = (T)(object)Calc.Unit(Calc.CrossP(Calc.Sub(p2, p1), Calc.Sub(p3, p1)));
            }

            /// <summary>Unit normal of the plane through p1, p2, p3, turned to the side where pt lies.</summary>
            public static void NormalLineUnit(ref zDL_3DPoint p1, ref zDL_3DPoint p2, ref zDL_3DPoint p3, ref zDL_3DPoint pt, ref zDL_3DPoint n)
            {
                n = Calc.Unit(Calc.CrossP(Calc.Sub(p2, p1), Calc.Sub(p3, p1)));
                if (Calc.Dot(n, Calc.Sub(pt, p1)) < 0) n = Calc.Mul(n, -1d);
            }

            public static void Unit(ref zDL_3DPoint v) { v = Calc.Unit(v); }
        }

        public static class Dis
        {
            public static double Line(ref zDL_3DPoint p1, ref zDL_3DPoint p2) => Calc.Len(Calc.Sub(p2, p1));

            /// <summary>Position of the foot of p along p1 to p2, measured from p1.</summary>
            public static double LineEx(ref zDL_3DPoint p, ref zDL_3DPoint p1, ref zDL_3DPoint p2)
            {
                zDL_3DPoint d = Calc.Sub(p2, p1);
                double l = Calc.Len(d);
                if (l == 0) return Calc.Len(Calc.Sub(p, p1));
                return Calc.Dot(Calc.Sub(p, p1), d) / l;
            }
        }

        public static class MidPos
        {
            public static void Line(ref zDL_3DPoint p1, ref zDL_3DPoint p2, ref zDL_3DPoint mid)
            {
                mid = new zDL_3DPoint((p1.X + p2.X) / 2d, (p1.Y + p2.Y) / 2d, (p1.Z + p2.Z) / 2d);
            }
        }

        public static class Move
        {
            /// <summary>Moves p by v, in place.</summary>
            public static void Point(ref zDL_3DPoint p, ref zDL_3DPoint v) { p = Calc.Add(p, v); }

            /// <summary>result = p + v.</summary>
            public static void Point2(ref zDL_3DPoint p, ref zDL_3DPoint v, ref zDL_3DPoint result) { result = Calc.Add(p, v); }

            /// <summary>Point at distance d from p1 toward p2.</summary>
            public static void PointOnLineH(double d, ref zDL_3DPoint p1, ref zDL_3DPoint p2, ref zDL_3DPoint result)
            {
                result = Calc.Add(p1, Calc.Mul(Calc.Unit(Calc.Sub(p2, p1)), d));
            }
        }

        public static class Check
        {
            /// <summary>p lies on the segment p1-p2.</summary>
            public static bool LineOnPoint(ref zDL_3DPoint p, ref zDL_3DPoint p1, ref zDL_3DPoint p2)
            {
                zDL_3DPoint foot = default(zDL_3DPoint);
                Cross.PointToLine(ref p1, ref p2, ref p, ref foot);
                if (Calc.Len(Calc.Sub(p, foot)) > Tol.Len) return false;
                double t = Dis.LineEx(ref p, ref p1, ref p2);
                return t >= -Tol.Len && t <= Dis.Line(ref p1, ref p2) + Tol.Len;
            }

            /// <summary>p lies on the unbounded line through p1 and p2.</summary>
            public static bool LineOnPointEX(ref zDL_3DPoint p, ref zDL_3DPoint p1, ref zDL_3DPoint p2)
            {
                zDL_3DPoint foot = default(zDL_3DPoint);
                Cross.PointToLine(ref p1, ref p2, ref p, ref foot);
                return Calc.Len(Calc.Sub(p, foot)) <= Tol.Len;
            }

            /// <summary>p lies inside the planar polygon (on its plane); boundary counts when onLineIn is set.</summary>
            public static bool PointInArea(ref zDL_3DPoint p, ref List<zDL_3DPoint> poly, bool onLineIn)
            {
                if (poly.Count < 3) return false;
                var arr = poly.ToArray();
                var plane = new zDLPlane3D();
                plane.CalcPlaneArray(ref arr);
                if (plane.Chk_RelationPoint(ref p) != zDLPlane3D.enm.PosKind.OnPlane) return false;
                zDL_3DPoint n = default(zDL_3DPoint);
                plane.GetVector(ref n);
                zDLAffine3D aff = Make.VectorToZ(arr[0], n);
                var pts = new List<zDL_Point>();
                foreach (var q in poly)
                {
                    zDL_3DPoint w = q;
                    aff.ConvertDirect(ref w);
                    pts.Add(new zDL_Point(w.X, w.Y));
                }
                zDL_3DPoint pp = p;
                aff.ConvertDirect(ref pp);
                zDL_Point p2 = new zDL_Point(pp.X, pp.Y);
                return zDLCAD.Check.PointInArea(ref p2, ref pts, onLineIn);
            }

            /// <summary>Side of the plane through p1, p2, p3 on which p lies (Front: the side of (p2 - p1) x (p3 - p1)).</summary>
            public static enm.Chk_RelationPointToPlane3 RelationPointToPlane3(ref zDL_3DPoint p1, ref zDL_3DPoint p2, ref zDL_3DPoint p3, ref zDL_3DPoint p)
            {
                var plane = new zDLPlane3D();
                plane.CalcPlane(ref p1, ref p2, ref p3);
                switch (plane.Chk_RelationPoint(ref p))
                {
                    case zDLPlane3D.enm.PosKind.Outside: return enm.Chk_RelationPointToPlane3.Front;
                    case zDLPlane3D.enm.PosKind.Minus: return enm.Chk_RelationPointToPlane3.Side;
                    default: return enm.Chk_RelationPointToPlane3.On;
                }
            }
        }

        public static class Cross
        {
            /// <summary>Foot of the perpendicular from p on the line through p1 and p2.</summary>
            public static void PointToLine(ref zDL_3DPoint p1, ref zDL_3DPoint p2, ref zDL_3DPoint p, ref zDL_3DPoint result)
            {
                zDL_3DPoint d = Calc.Sub(p2, p1);
                double l2 = Calc.Dot(d, d);
                if (l2 == 0) { result = p1; return; }
                result = Calc.Add(p1, Calc.Mul(d, Calc.Dot(Calc.Sub(p, p1), d) / l2));
            }
            public static void PointToLine<T>(ref zDL_3DPoint p1, ref zDL_3DPoint p2, ref zDL_3DPoint p, out T result) where T : struct
            {
                zDL_3DPoint w = default(zDL_3DPoint);
                PointToLine(ref p1, ref p2, ref p, ref w);
                result = (T)(object)w;
            }

            /// <summary>Crossing of two unbounded 3D lines; false when they are parallel or pass each other.</summary>
            public static bool LineToLine(ref zDL_3DPoint a1, ref zDL_3DPoint a2, ref zDL_3DPoint b1, ref zDL_3DPoint b2, ref zDL_3DPoint result)
            {
                zDL_3DPoint u = Calc.Sub(a2, a1), v = Calc.Sub(b2, b1), w = Calc.Sub(a1, b1);
                double a = Calc.Dot(u, u), b = Calc.Dot(u, v), c = Calc.Dot(v, v), d = Calc.Dot(u, w), e = Calc.Dot(v, w);
                double den = a * c - b * b;
                if (a == 0 || c == 0 || Math.Abs(den) <= 1e-12 * a * c) return false;
                double s = (b * e - c * d) / den, t = (a * e - b * d) / den;
                zDL_3DPoint pa = Calc.Add(a1, Calc.Mul(u, s)), pb = Calc.Add(b1, Calc.Mul(v, t));
                if (Calc.Len(Calc.Sub(pa, pb)) > Tol.Len * 10) return false;
                result = pa;
                return true;
            }

            /// <summary>Point where the line through p1 and p2 reaches Z = z.</summary>
            public static void LineToPlaneZ(ref zDL_3DPoint p1, ref zDL_3DPoint p2, double z, ref zDL_3DPoint result)
            {
                double dz = p2.Z - p1.Z;
                if (dz == 0) return;
                double t = (z - p1.Z) / dz;
                result = new zDL_3DPoint(p1.X + (p2.X - p1.X) * t, p1.Y + (p2.Y - p1.Y) * t, z);
            }

            /// <summary>Line where two planes (point and normal each) meet; false when they are parallel.</summary>
            public static bool PlaneToPlane(ref zDL_3DPoint pos1, ref zDL_3DPoint vec1, ref zDL_3DPoint pos2, ref zDL_3DPoint vec2, ref zDL_3DLine result)
            {
                zDL_3DPoint n1 = Calc.Unit(vec1), n2 = Calc.Unit(vec2);
                zDL_3DPoint dir = Calc.CrossP(n1, n2);
                double dl = Calc.Len(dir);
                if (dl <= 1e-9) return false;
                double d1 = Calc.Dot(n1, pos1), d2 = Calc.Dot(n2, pos2);
                // point on both planes closest to the origin
                zDL_3DPoint p = Calc.Mul(Calc.Add(Calc.Mul(Calc.CrossP(n2, dir), d1), Calc.Mul(Calc.CrossP(dir, n1), d2)), 1d / (dl * dl));
                if (result == null) result = new zDL_3DLine();
                result.Ps = p;
                result.Pe = Calc.Add(p, Calc.Unit(dir));
                return true;
            }
            public static bool PlaneToPlane<T>(ref zDL_3DPoint pos1, ref zDL_3DPoint vec1, ref zDL_3DPoint pos2, ref zDL_3DPoint vec2, out T result) where T : class
            {
                zDL_3DLine w = null;
                bool ok = PlaneToPlane(ref pos1, ref vec1, ref pos2, ref vec2, ref w);
                result = (T)(object)w;
                return ok;
            }

            /// <summary>Points where an arc meets the plane (point and normal).</summary>
            public static void ArcToPlane(ref Arc3D arc, ref zDL_3DPoint planePos, ref zDL_3DPoint planeVec, ref List<zDL_3DPoint> list)
            {
                if (list == null) list = new List<zDL_3DPoint>(); else list.Clear();
                zDL_3DPoint n = Calc.Unit(planeVec);
                zDL_3DPoint an = Calc.Len(arc.Vector) > 0 ? Calc.Unit(arc.Vector) : new zDL_3DPoint(0, 0, 1);
                zDL_3DPoint u = Calc.Sub(arc.Ps, arc.Pc);
                u = Calc.Len(u) > 0 ? Calc.Unit(u) : Calc.AnyPerp(an);
                zDL_3DPoint v = Calc.CrossP(an, u);
                // n.(Pc - P0) + R (n.u cos t + n.v sin t) = 0
                double g = Calc.Dot(n, Calc.Sub(arc.Pc, planePos));
                double al = Calc.Dot(n, u) * arc.R, be = Calc.Dot(n, v) * arc.R;
                double m = Math.Sqrt(al * al + be * be);
                if (m <= 1e-12) return;
                double k = -g / m;
                if (k > 1 + 1e-12 || k < -1 - 1e-12) return;
                if (k > 1) k = 1; else if (k < -1) k = -1;
                double phi = Math.Atan2(be, al) / Calc.RadPerDeg, w = Math.Acos(k) / Calc.RadPerDeg;
                double sweep = 360d;
                if (!arc.IsCircle())
                {
                    zDL_3DPoint de = Calc.Sub(arc.Pe, arc.Pc);
                    sweep = Calc.Sweep(0d, Calc.Norm360(Math.Atan2(Calc.Dot(de, v), Calc.Dot(de, u)) / Calc.RadPerDeg), arc.Direction);
                }
                double start = sweep >= 0 ? 0d : sweep, width = Math.Abs(sweep);
                double tolDeg = arc.R > 0 ? Tol.Len / arc.R / Calc.RadPerDeg : 0d;
                var ts = w < 1e-9 ? new[] { phi } : new[] { phi - w, phi + w };
                foreach (double t in ts)
                {
                    if (width < 360d && !Calc.InRange(t, Calc.Norm360(start), width, tolDeg)) continue;
                    double r = t * Calc.RadPerDeg;
                    list.Add(Calc.Add(arc.Pc, Calc.Add(Calc.Mul(u, arc.R * Math.Cos(r)), Calc.Mul(v, arc.R * Math.Sin(r)))));
                }
            }
        }

        public static class Make
        {
            /// <summary>Transform that maps the plane of p1, p2, p3 onto XY: p1 to the origin, p1-p2 along +X, the normal on +Z.</summary>
            public static void FlatAffine(ref zDL_3DPoint p1, ref zDL_3DPoint p2, ref zDL_3DPoint p3, ref zDLAffine3D affine)
            {
                if (affine == null) affine = new zDLAffine3D(); else affine.Reset();
                affine.Move(-p1.X, -p1.Y, -p1.Z);
                affine.RotateZ(-Angle.Line(ref p1, ref p2, enm.ConvPlane.XY));
                affine.RotateY(Angle.PlaneXY_Z(ref p1, ref p2));
                zDL_3DPoint w = p3;
                affine.ConvertDirect(ref w);
                affine.RotateX(-Calc.AngleDeg(zDL_Point.Zero, new zDL_Point(w.Y, w.Z)));
            }

            internal static zDLAffine3D VectorToZ(zDL_3DPoint origin, zDL_3DPoint v)
            {
                var a = new zDLAffine3D();
                a.Move(-origin.X, -origin.Y, -origin.Z);
                double az = Math.Atan2(v.Y, v.X) / Calc.RadPerDeg;
                double h = Math.Sqrt(v.X * v.X + v.Y * v.Y);
                double tilt = Math.Atan2(h, v.Z) / Calc.RadPerDeg;
                a.RotateZ(-az);
                a.RotateY(-tilt);
                return a;
            }
        }

        public static class Offset
        {
            /// <summary>
            /// Moves the two lines p1-p2 and p3-p4 by dist along the normal (p2 - p1) x (p3 - p1)
            /// of the plane they span; false (nothing moved) when they span no plane.
            /// </summary>
            public static bool Plane(ref zDL_3DPoint p1, ref zDL_3DPoint p2, ref zDL_3DPoint p3, ref zDL_3DPoint p4, int dist)
            {
                zDL_3DPoint n = Calc.CrossP(Calc.Sub(p2, p1), Calc.Sub(p3, p1));
                if (Calc.Len(n) <= Tol.Len * Tol.Len) n = Calc.CrossP(Calc.Sub(p2, p1), Calc.Sub(p4, p1));
                if (Calc.Len(n) <= Tol.Len * Tol.Len) return false;
                zDL_3DPoint m = Calc.Mul(Calc.Unit(n), dist);
                p1 = Calc.Add(p1, m); p2 = Calc.Add(p2, m); p3 = Calc.Add(p3, m); p4 = Calc.Add(p4, m);
                return true;
            }

            /// <summary>Moves the two lines by dist at right angles to the plane they span, toward the side where pt lies.</summary>
            public static void Plane2(ref zDL_3DPoint l1s, ref zDL_3DPoint l1e, ref zDL_3DPoint l2s, ref zDL_3DPoint l2e, ref zDL_3DPoint pt, double dist)
            {
                zDL_3DPoint n = Calc.CrossP(Calc.Sub(l1e, l1s), Calc.Sub(l2s, l1s));
                if (Calc.Len(n) <= Tol.Len * Tol.Len) n = Calc.CrossP(Calc.Sub(l1e, l1s), Calc.Sub(l2e, l1s));
                if (Calc.Len(n) <= Tol.Len * Tol.Len) return;
                n = Calc.Unit(n);
                if (Calc.Dot(n, Calc.Sub(pt, l1s)) < 0) n = Calc.Mul(n, -1d);
                zDL_3DPoint m = Calc.Mul(n, dist);
                l1s = Calc.Add(l1s, m); l1e = Calc.Add(l1e, m); l2s = Calc.Add(l2s, m); l2e = Calc.Add(l2e, m);
            }
        }
    }
}
