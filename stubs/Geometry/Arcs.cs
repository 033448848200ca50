// Stand-in for the maker's Geometry library, written from the program's callers.
using System;
using System.Collections.Generic;

namespace Geometry
{
    /// <summary>2D arc: centre Pc, radius R, from Ps to Pe in Direction. Ps equal to Pe is a full circle.</summary>
    public class Arc2D
    {
        public static class ArcEnums
        {
            /// <summary>
            /// Winding of an arc from Ps to Pe: clockwise (1) or counter-clockwise (-1, the way
            /// angles grow), each under several names. Auto (0) is the default when none is given;
            /// a non-clockwise value winds counter-clockwise. Round marks a whole circle.
            /// </summary>
            public enum ArcDirection
            {
                Auto = 0,
                CW = 1, cw = 1, Clockwise = 1, ClockWise = 1, Clock = 1, Right = 1, Plus = 1,
                CCW = -1, ccw = -1, Counterclockwise = -1, CountClock = -1, Conter = -1, en_CounterClockWise = -1,
                Left = -1, Minus = -1, MinusY = -1, RightHand = -1, R = -1, ArcC = -1,
                Round = 2,
            }
        }

        public zDL_Point Pc;
        public double R;
        public zDL_Point Ps;
        public zDL_Point Pe;
        public ArcEnums.ArcDirection Direction;

        public Arc2D() { }
        public Arc2D(Arc2D a) { CopyFrom(a); }
        public Arc2D(ref Arc2D a) { CopyFrom(a); }
        public Arc2D(zDL_Point pc, double r, zDL_Point ps, zDL_Point pe, ArcEnums.ArcDirection dir)
        {
            Pc = pc; R = r; Ps = ps; Pe = pe; Direction = dir;
        }
        public Arc2D(ref zDL_Point pc, double r, ref zDL_Point ps, ref zDL_Point pe, ArcEnums.ArcDirection dir)
        {
            Pc = pc; R = r; Ps = ps; Pe = pe; Direction = dir;
        }

        private void CopyFrom(Arc2D a)
        {
            Pc = a.Pc; R = a.R; Ps = a.Ps; Pe = a.Pe; Direction = a.Direction;
        }

        public bool Comp(Arc2D a) => Comp(this, a, Tol.Len);
        public static bool Comp(Arc2D a, Arc2D b, double tol)
        {
            return zDL_Point.Comp(ref a.Pc, ref b.Pc, tol) && Math.Abs(a.R - b.R) <= tol
                && zDL_Point.Comp(ref a.Ps, ref b.Ps, tol) && zDL_Point.Comp(ref a.Pe, ref b.Pe, tol)
                && Calc.IsCW(a.Direction) == Calc.IsCW(b.Direction);
        }

        public static void Copy(ref Arc2D a, ref Arc2D b)
        {
            if (b == null) b = new Arc2D();
            b.CopyFrom(a);
        }

        /// <summary>Full circle: start and end point coincide.</summary>
        public bool IsCircle() => Ps.Comp(ref Pe);

        public void Mapping(ref zDL_Point min, ref zDL_Point max)
        {
            var e = new Calc.Ellipse(Pc, new zDL_Point(Pc.X + R, Pc.Y), new zDL_Point(Pc.X, Pc.Y + R));
            double start = 0d, sweep = 360d;
            if (!IsCircle())
                Calc.ArcRange(Calc.AngleDeg(Pc, Ps), Calc.AngleDeg(Pc, Pe), Direction, out start, out sweep);
            Calc.BoxEllipseRange(e, start, sweep, ref min, ref max);
        }
        public void Mapping<T>(out T min, out T max) where T : struct
        {
            zDL_Point a = default(zDL_Point), b = default(zDL_Point);
            Mapping(ref a, ref b);
            min = (T)(object)a; max = (T)(object)b;
        }
    }

    /// <summary>Older 2D arc type with the same fields as Arc2D.</summary>
    public class zDL_Arc : Arc2D
    {
        public zDL_Arc() { }
    }

    /// <summary>Circle: centre Pc, radius R.</summary>
    public class zDL_Circ
    {
        public zDL_Point Pc;
        public double R;

        public zDL_Circ() { }
        public zDL_Circ(ref zDL_Circ c) { Pc = c.Pc; R = c.R; }
        public zDL_Circ(zDL_Point pc, double r) { Pc = pc; R = r; }
        public zDL_Circ(ref zDL_Point pc, double r) { Pc = pc; R = r; }

        public bool Comp(zDL_Circ c) => Comp(this, c, Tol.Len, Tol.Len);
        public bool Comp(ref zDL_Circ c) => Comp(this, c, Tol.Len, Tol.Len);
        /// <summary>Same centre within tol and same radius within tolR.</summary>
        public static bool Comp(zDL_Circ a, zDL_Circ b, double tol, double tolR)
        {
            return zDL_Point.Comp(ref a.Pc, ref b.Pc, tol) && Math.Abs(a.R - b.R) <= tolR;
        }

        public void Mapping(ref zDL_Point min, ref zDL_Point max)
        {
            min = new zDL_Point(Pc.X - R, Pc.Y - R);
            max = new zDL_Point(Pc.X + R, Pc.Y + R);
        }
        public void Mapping<T>(out T min, out T max) where T : struct
        {
            zDL_Point a = default(zDL_Point), b = default(zDL_Point);
            Mapping(ref a, ref b);
            min = (T)(object)a; max = (T)(object)b;
        }
    }

    /// <summary>Ellipse: centre Pc, end of the major half-axis LPos, end of the minor half-axis SPos.</summary>
    public class zDL_Ellipse
    {
        public zDL_Point Pc;
        public zDL_Point LPos;
        public zDL_Point SPos;

        public zDL_Ellipse() { }
        public zDL_Ellipse(ref zDL_Ellipse e) { Pc = e.Pc; LPos = e.LPos; SPos = e.SPos; }
        public zDL_Ellipse(zDL_Point pc, zDL_Point lpos, zDL_Point spos) { Pc = pc; LPos = lpos; SPos = spos; }
        public zDL_Ellipse(ref zDL_Point pc, ref zDL_Point lpos, ref zDL_Point spos) { Pc = pc; LPos = lpos; SPos = spos; }

        public bool Comp(zDL_Ellipse e) => Comp(this, e, Tol.Len);
        public static bool Comp(zDL_Ellipse a, zDL_Ellipse b, double tol)
        {
            return zDL_Point.Comp(ref a.Pc, ref b.Pc, tol) && zDL_Point.Comp(ref a.LPos, ref b.LPos, tol)
                && zDL_Point.Comp(ref a.SPos, ref b.SPos, tol);
        }

        public void Mapping(ref zDL_Point min, ref zDL_Point max)
        {
            Calc.BoxEllipseRange(new Calc.Ellipse(Pc, LPos, SPos), 0d, 360d, ref min, ref max);
        }
        public void Mapping<T>(out T min, out T max) where T : struct
        {
            zDL_Point a = default(zDL_Point), b = default(zDL_Point);
            Mapping(ref a, ref b);
            min = (T)(object)a; max = (T)(object)b;
        }
    }

    /// <summary>Ellipse arc: ellipse (Pc, LPos, SPos) from Ps to Pe in Direction. Ps equal to Pe is the whole ellipse.</summary>
    public class zDL_EllipseArc
    {
        public zDL_Point Pc;
        public zDL_Point LPos;
        public zDL_Point SPos;
        public zDL_Point Ps;
        public zDL_Point Pe;
        public Arc2D.ArcEnums.ArcDirection Direction;

        public zDL_EllipseArc() { }
        public zDL_EllipseArc(zDL_EllipseArc e) { CopyFrom(e); }
        public zDL_EllipseArc(ref zDL_EllipseArc e) { CopyFrom(e); }
        public zDL_EllipseArc(zDL_Point pc, zDL_Point lpos, zDL_Point spos, zDL_Point ps, zDL_Point pe, Arc2D.ArcEnums.ArcDirection dir)
        {
            Pc = pc; LPos = lpos; SPos = spos; Ps = ps; Pe = pe; Direction = dir;
        }
        public zDL_EllipseArc(ref zDL_Point pc, ref zDL_Point lpos, ref zDL_Point spos, ref zDL_Point ps, ref zDL_Point pe, Arc2D.ArcEnums.ArcDirection dir)
        {
            Pc = pc; LPos = lpos; SPos = spos; Ps = ps; Pe = pe; Direction = dir;
        }

        private void CopyFrom(zDL_EllipseArc e)
        {
            Pc = e.Pc; LPos = e.LPos; SPos = e.SPos; Ps = e.Ps; Pe = e.Pe; Direction = e.Direction;
        }

        public bool Comp(zDL_EllipseArc e) => Comp(this, e, Tol.Len);
        public static bool Comp(zDL_EllipseArc a, zDL_EllipseArc b, double tol)
        {
            return zDL_Point.Comp(ref a.Pc, ref b.Pc, tol) && zDL_Point.Comp(ref a.LPos, ref b.LPos, tol)
                && zDL_Point.Comp(ref a.SPos, ref b.SPos, tol) && zDL_Point.Comp(ref a.Ps, ref b.Ps, tol)
                && zDL_Point.Comp(ref a.Pe, ref b.Pe, tol) && Calc.IsCW(a.Direction) == Calc.IsCW(b.Direction);
        }

        public bool IsEllipse() => Ps.Comp(ref Pe);

        public void Mapping(ref zDL_Point min, ref zDL_Point max)
        {
            var e = new Calc.Ellipse(Pc, LPos, SPos);
            double start = 0d, sweep = 360d;
            if (!IsEllipse())
                Calc.ArcRange(e.Param(Ps), e.Param(Pe), Direction, out start, out sweep);
            Calc.BoxEllipseRange(e, start, sweep, ref min, ref max);
        }
        public void Mapping<T>(out T min, out T max) where T : struct
        {
            zDL_Point a = default(zDL_Point), b = default(zDL_Point);
            Mapping(ref a, ref b);
            min = (T)(object)a; max = (T)(object)b;
        }
    }

    /// <summary>3D arc: centre Pc, radius R, plane normal Vector, from Ps to Pe in Direction about Vector.</summary>
    public class Arc3D
    {
        public zDL_3DPoint Pc;
        public double R;
        public zDL_3DPoint Ps;
        public zDL_3DPoint Pe;
        public zDL_3DPoint Vector;
        public Arc2D.ArcEnums.ArcDirection Direction;

        public Arc3D() { }
        public Arc3D(Arc3D a) { CopyFrom(a); }
        public Arc3D(ref Arc3D a) { CopyFrom(a); }

        private void CopyFrom(Arc3D a)
        {
            Pc = a.Pc; R = a.R; Ps = a.Ps; Pe = a.Pe; Vector = a.Vector; Direction = a.Direction;
        }

        public static bool Comp(Arc3D a, Arc3D b, double tol) => Comp(a, b, tol, Tol.Deg);
        /// <summary>Same centre, radius and end points within tol, normals within tolDeg degrees, same winding.</summary>
        public static bool Comp(Arc3D a, Arc3D b, double tol, double tolDeg)
        {
            if (!zDL_3DPoint.Comp(ref a.Pc, ref b.Pc, tol) || Math.Abs(a.R - b.R) > tol) return false;
            if (!zDL_3DPoint.Comp(ref a.Ps, ref b.Ps, tol) || !zDL_3DPoint.Comp(ref a.Pe, ref b.Pe, tol)) return false;
            if (Geometry3D.Angle.Vector2(ref a.Vector, ref b.Vector) > tolDeg) return false;
            return Calc.IsCW(a.Direction) == Calc.IsCW(b.Direction);
        }

        public static void Copy(ref Arc3D a, ref Arc3D b)
        {
            if (b == null) b = new Arc3D();
            b.CopyFrom(a);
        }

        public bool IsCircle() => Ps.Comp(ref Pe);

        /// <summary>
        /// Transform that moves Pc to the origin and turns Vector onto +Z, so that the arc lies in
        /// the XY plane and winds about +Z as it wound about Vector.
        /// </summary>
        public void CreateAffine3D_VectorZ(out zDLAffine3D affine)
        {
            affine = Geometry3D.Make.VectorToZ(Pc, Vector);
        }

        public void Mapping(ref zDL_3DPoint min, ref zDL_3DPoint max)
        {
            zDL_3DPoint n = Calc.Unit(Vector);
            zDL_3DPoint u = Calc.Sub(Ps, Pc);
            if (Calc.Len(u) == 0 || Calc.Len(n) == 0) { u = Calc.AnyPerp(n); } else u = Calc.Unit(u);
            if (Calc.Len(n) == 0) n = new zDL_3DPoint(0, 0, 1);
            zDL_3DPoint v = Calc.CrossP(n, u);
            double sweep = 360d;
            if (!IsCircle())
            {
                zDL_3DPoint de = Calc.Sub(Pe, Pc);
                double e = Calc.Norm360(Math.Atan2(Calc.Dot(de, v), Calc.Dot(de, u)) / Calc.RadPerDeg);
                sweep = Calc.Sweep(0d, e, Direction);
            }
            Calc.Box3DConic(Pc, u, v, R, R, 0d, sweep, ref min, ref max);
        }

        public void Transform_Affine3D(ref zDLAffine3D affine)
        {
            affine.ConvertDirect(ref Pc);
            affine.ConvertDirect(ref Ps);
            affine.ConvertDirect(ref Pe);
            affine.ConvertVector(ref Vector, false);
        }

        public void Transform_Affine3DInverse(ref zDLAffine3D affine)
        {
            affine.ConvertDirectInverse(ref Pc);
            affine.ConvertDirectInverse(ref Ps);
            affine.ConvertDirectInverse(ref Pe);
            affine.ConvertVector(ref Vector, true);
        }
    }

    /// <summary>3D ellipse arc: ellipse (Pc, LPos, SPos) in the plane with normal Vector, from Ps to Pe.</summary>
    public class zDL_3DEllipseArc
    {
        public zDL_3DPoint Pc;
        public zDL_3DPoint LPos;
        public zDL_3DPoint SPos;
        public zDL_3DPoint Ps;
        public zDL_3DPoint Pe;
        public zDL_3DPoint Vector;
        public Arc2D.ArcEnums.ArcDirection Direction;

        public zDL_3DEllipseArc() { }
        public zDL_3DEllipseArc(zDL_3DEllipseArc e) { CopyFrom(e); }
        public zDL_3DEllipseArc(ref zDL_3DEllipseArc e) { CopyFrom(e); }

        private void CopyFrom(zDL_3DEllipseArc e)
        {
            Pc = e.Pc; LPos = e.LPos; SPos = e.SPos; Ps = e.Ps; Pe = e.Pe; Vector = e.Vector; Direction = e.Direction;
        }

        public bool IsEllipse() => Ps.Comp(ref Pe);

        public void Mapping(ref zDL_3DPoint min, ref zDL_3DPoint max)
        {
            zDL_3DPoint n = Calc.Unit(Vector);
            zDL_3DPoint du = Calc.Sub(LPos, Pc);
            double a = Calc.Len(du), b = Calc.Len(Calc.Sub(SPos, Pc));
            if (Calc.Len(n) == 0) n = new zDL_3DPoint(0, 0, 1);
            zDL_3DPoint u = a > 0 ? Calc.Unit(du) : Calc.AnyPerp(n);
            zDL_3DPoint v = Calc.CrossP(n, u);
            Func<zDL_3DPoint, double> param = p =>
            {
                zDL_3DPoint d = Calc.Sub(p, Pc);
                double x = a > 0 ? Calc.Dot(d, u) / a : 0d, y = b > 0 ? Calc.Dot(d, v) / b : 0d;
                return Calc.Norm360(Math.Atan2(y, x) / Calc.RadPerDeg);
            };
            double t0 = 0d, sweep = 360d;
            if (!IsEllipse())
            {
                t0 = param(Ps);
                sweep = Calc.Sweep(t0, param(Pe), Direction);
            }
            Calc.Box3DConic(Pc, u, v, a, b, t0, sweep, ref min, ref max);
        }

        public void Transform_Affine3D(ref zDLAffine3D affine)
        {
            affine.ConvertDirect(ref Pc);
            affine.ConvertDirect(ref LPos);
            affine.ConvertDirect(ref SPos);
            affine.ConvertDirect(ref Ps);
            affine.ConvertDirect(ref Pe);
            affine.ConvertVector(ref Vector, false);
        }

        public void Transform_Affine3DInverse(ref zDLAffine3D affine)
        {
            affine.ConvertDirectInverse(ref Pc);
            affine.ConvertDirectInverse(ref LPos);
            affine.ConvertDirectInverse(ref SPos);
            affine.ConvertDirectInverse(ref Ps);
            affine.ConvertDirectInverse(ref Pe);
            affine.ConvertVector(ref Vector, true);
        }
    }
}
