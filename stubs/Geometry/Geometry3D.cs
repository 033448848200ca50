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
            /// <summary>Plane a 3D point is projected on, and from which axes its 2D coordinates are taken.</summary>
            public enum ConvPlane
            {
                XY = 0, xy = 0, _XY = 0, en_XY = 0, XYPlane = 0, PlaneXY_0 = 0, e_XYplus = 0, zXY = 0, XYc = 0, Zx = 0,
                XZ = 1, _XZ = 1, XZ2D = 1, PlaneXZ_1 = 1,
                YZ = 2, YZPlane = 2, e_YZminus = 2,
                ZX = 3, zX = 3, e_ZXminus = 3,
                ZY = 4, zY = 4,
                X = 5, depth_Y = 6, ImageL = 7,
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
                case enm.ConvPlane.ZX: return new zDL_Point(p.Z, p.X);
                case enm.ConvPlane.ZY: return new zDL_Point(p.Z, p.Y);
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
            public static enm.ConvDataKind Point3DTo2D(ref Arc3D a, enm.ConvPlane plane, ref object result)
            {
                throw new NotImplementedException();
            }
            public static enm.ConvDataKind Point3DTo2D(ref zDL_3DEllipseArc a, enm.ConvPlane plane, ref object result)
            {
                throw new NotImplementedException();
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
                throw new NotImplementedException();
            }
        }

        public static class Make
        {
            /// <summary>Transform that maps the plane of p1, p2, p3 onto XY: p1 to the origin, p1-p2 along +X, the normal on +Z.</summary>
            public static void FlatAffine(ref zDL_3DPoint p1, ref zDL_3DPoint p2, ref zDL_3DPoint p3, ref zDLAffine3D affine)
            {
                throw new NotImplementedException();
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
            public static bool Plane(ref zDL_3DPoint p1, ref zDL_3DPoint p2, ref zDL_3DPoint p3, ref zDL_3DPoint p4, int dist)
            {
                throw new NotImplementedException();
            }

            public static void Plane2(ref zDL_3DPoint l1s, ref zDL_3DPoint l1e, ref zDL_3DPoint l2s, ref zDL_3DPoint l2e, ref zDL_3DPoint toward, double dist)
            {
                throw new NotImplementedException();
            }
        }
    }
}
