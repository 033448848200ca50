// Stand-in for the maker's Geometry library, written from the program's callers.
using System;

namespace Geometry
{
    /// <summary>Copy of an object into an existing target (implemented by the program's own types).</summary>
    public interface IDLCopy<T>
    {
        void Copy(ref T target);
    }

    internal static class Tol
    {
        /// <summary>Default tolerance for lengths and coordinates.</summary>
        public const double Len = 0.0001;
        /// <summary>Default tolerance for angles in degrees.</summary>
        public const double Deg = 0.0001;
    }

    /// <summary>2D point (also used as a 2D vector).</summary>
    public struct zDL_Point
    {
        public double X;
        public double Y;

        public zDL_Point(double x, double y) { X = x; Y = y; }
        public zDL_Point(zDL_Point p) { X = p.X; Y = p.Y; }
        public zDL_Point(ref zDL_Point p) { X = p.X; Y = p.Y; }

        public static zDL_Point Zero => new zDL_Point(0d, 0d);

        /// <summary>This point equals p within the default tolerance.</summary>
        public bool Comp(zDL_Point p) => Comp(ref this, ref p, Tol.Len);
        public bool Comp(ref zDL_Point p) => Comp(ref this, ref p, Tol.Len);
        public bool Comp(ref zDL_Point p, double tol) => Comp(ref this, ref p, tol);
        public static bool Comp(zDL_Point a, zDL_Point b) => Comp(ref a, ref b, Tol.Len);
        public static bool Comp(ref zDL_Point a, ref zDL_Point b) => Comp(ref a, ref b, Tol.Len);
        public static bool Comp(zDL_Point a, zDL_Point b, double tol) => Comp(ref a, ref b, tol);
        public static bool Comp(ref zDL_Point a, ref zDL_Point b, double tol)
        {
            return Math.Abs(a.X - b.X) <= tol && Math.Abs(a.Y - b.Y) <= tol;
        }

        /// <summary>Copies this point into target.</summary>
        public void Copy(ref zDL_Point target) { target.X = X; target.Y = Y; }
        /// <summary>Copies a into b.</summary>
        public static void Copy(ref zDL_Point a, ref zDL_Point b) { b.X = a.X; b.Y = a.Y; }

        public void Move(double dx, double dy) { X += dx; Y += dy; }

        public static void Swap(ref zDL_Point a, ref zDL_Point b) { zDL_Point w = a; a = b; b = w; }

        public override string ToString() => "(" + X + ", " + Y + ")";
    }

    /// <summary>3D point (also used as a 3D vector).</summary>
    public struct zDL_3DPoint
    {
        public double X;
        public double Y;
        public double Z;

        public zDL_3DPoint(double x, double y, double z) { X = x; Y = y; Z = z; }
        public zDL_3DPoint(zDL_3DPoint p) { X = p.X; Y = p.Y; Z = p.Z; }
        public zDL_3DPoint(ref zDL_3DPoint p) { X = p.X; Y = p.Y; Z = p.Z; }

        public static zDL_3DPoint Zero => new zDL_3DPoint(0d, 0d, 0d);

        public bool Comp(zDL_3DPoint p) => Comp(ref this, ref p, Tol.Len);
        public bool Comp(ref zDL_3DPoint p) => Comp(ref this, ref p, Tol.Len);
        public bool Comp(ref zDL_3DPoint p, double tol) => Comp(ref this, ref p, tol);
        public static bool Comp(zDL_3DPoint a, zDL_3DPoint b) => Comp(ref a, ref b, Tol.Len);
        public static bool Comp(ref zDL_3DPoint a, ref zDL_3DPoint b) => Comp(ref a, ref b, Tol.Len);
        public static bool Comp(zDL_3DPoint a, zDL_3DPoint b, double tol) => Comp(ref a, ref b, tol);
        public static bool Comp(ref zDL_3DPoint a, ref zDL_3DPoint b, double tol)
        {
            return Math.Abs(a.X - b.X) <= tol && Math.Abs(a.Y - b.Y) <= tol && Math.Abs(a.Z - b.Z) <= tol;
        }

        public void Copy(ref zDL_3DPoint target) { target.X = X; target.Y = Y; target.Z = Z; }

        public void Move(double dx, double dy, double dz) { X += dx; Y += dy; Z += dz; }

        public static void Swap(ref zDL_3DPoint a, ref zDL_3DPoint b) { zDL_3DPoint w = a; a = b; b = w; }

        public override string ToString() => "(" + X + ", " + Y + ", " + Z + ")";
    }
}
