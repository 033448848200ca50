// Stand-in for the maker's Geometry library, written from the program's callers.
using System;

namespace Geometry
{
    /// <summary>2D segment from Ps to Pe.</summary>
    public class zDL_Line
    {
        public zDL_Point Ps;
        public zDL_Point Pe;

        public zDL_Line() { }
        public zDL_Line(zDL_Line l) { Ps = l.Ps; Pe = l.Pe; }
        public zDL_Line(ref zDL_Line l) { Ps = l.Ps; Pe = l.Pe; }
        public zDL_Line(zDL_Point ps, zDL_Point pe) { Ps = ps; Pe = pe; }
        public zDL_Line(ref zDL_Point ps, ref zDL_Point pe) { Ps = ps; Pe = pe; }

        /// <summary>Same start and same end point (default tolerance).</summary>
        public bool Comp(zDL_Line l) => Comp(this, l, Tol.Len);
        public static bool Comp(zDL_Line a, zDL_Line b, double tol)
        {
            return zDL_Point.Comp(ref a.Ps, ref b.Ps, tol) && zDL_Point.Comp(ref a.Pe, ref b.Pe, tol);
        }

        /// <summary>Copies the end points of a into b.</summary>
        public static void Copy(ref zDL_Line a, ref zDL_Line b)
        {
            if (b == null) b = new zDL_Line();
            b.Ps = a.Ps; b.Pe = a.Pe;
        }

        public static void Swap(ref zDL_Line a, ref zDL_Line b) { zDL_Line w = a; a = b; b = w; }

        /// <summary>Bounding box: lower-left and upper-right corners.</summary>
        public void Mapping(ref zDL_Point min, ref zDL_Point max)
        {
            min = new zDL_Point(Math.Min(Ps.X, Pe.X), Math.Min(Ps.Y, Pe.Y));
            max = new zDL_Point(Math.Max(Ps.X, Pe.X), Math.Max(Ps.Y, Pe.Y));
        }
        /// <summary>Bounding box for callers that pass out arguments (T is zDL_Point).</summary>
        public void Mapping<T>(out T min, out T max) where T : struct
        {
            zDL_Point a = default(zDL_Point), b = default(zDL_Point);
            Mapping(ref a, ref b);
            min = (T)(object)a; max = (T)(object)b;
        }
    }

    /// <summary>3D segment from Ps to Pe.</summary>
    public class zDL_3DLine
    {
        public zDL_3DPoint Ps;
        public zDL_3DPoint Pe;

        public zDL_3DLine() { }
        public zDL_3DLine(zDL_3DLine l) { Ps = l.Ps; Pe = l.Pe; }
        public zDL_3DLine(ref zDL_3DLine l) { Ps = l.Ps; Pe = l.Pe; }
        public zDL_3DLine(zDL_3DPoint ps, zDL_3DPoint pe) { Ps = ps; Pe = pe; }
        public zDL_3DLine(ref zDL_3DPoint ps, ref zDL_3DPoint pe) { Ps = ps; Pe = pe; }

        public bool Comp(zDL_3DLine l) => Comp(this, l, Tol.Len);
        public static bool Comp(zDL_3DLine a, zDL_3DLine b, double tol)
        {
            return zDL_3DPoint.Comp(ref a.Ps, ref b.Ps, tol) && zDL_3DPoint.Comp(ref a.Pe, ref b.Pe, tol);
        }

        public static void Copy(ref zDL_3DLine a, ref zDL_3DLine b)
        {
            if (b == null) b = new zDL_3DLine();
            b.Ps = a.Ps; b.Pe = a.Pe;
        }

        public void Mapping(ref zDL_3DPoint min, ref zDL_3DPoint max)
        {
            min = new zDL_3DPoint(Math.Min(Ps.X, Pe.X), Math.Min(Ps.Y, Pe.Y), Math.Min(Ps.Z, Pe.Z));
            max = new zDL_3DPoint(Math.Max(Ps.X, Pe.X), Math.Max(Ps.Y, Pe.Y), Math.Max(Ps.Z, Pe.Z));
        }

        public void Move(double dx, double dy, double dz)
        {
            Ps.Move(dx, dy, dz);
            Pe.Move(dx, dy, dz);
        }

        public void Transform_Affine3D(ref zDLAffine3D affine)
        {
            affine.ConvertDirect(ref Ps);
            affine.ConvertDirect(ref Pe);
        }

        public void Transform_Affine3DInverse(ref zDLAffine3D affine)
        {
            affine.ConvertDirectInverse(ref Ps);
            affine.ConvertDirectInverse(ref Pe);
        }
    }
}
