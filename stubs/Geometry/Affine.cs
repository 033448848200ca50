// Stand-in for the maker's Geometry library, written from the program's callers.
using System;

namespace Geometry
{
    /// <summary>
    /// 2D affine transform (3x3 matrix). Each Move/Rotate/Scaling/Mirror call is applied after
    /// the ones before it, in call order.
    /// </summary>
    public class zDLAffine2D
    {
        private double[,] m = Identity();
        private double[,] inv;

        private static double[,] Identity() => new double[,] { { 1, 0, 0 }, { 0, 1, 0 }, { 0, 0, 1 } };

        private void Append(double[,] op)
        {
            m = Mul(op, m);
            inv = null;
        }

        private static double[,] Mul(double[,] a, double[,] b)
        {
            var r = new double[3, 3];
            for (int i = 0; i < 3; i++)
                for (int j = 0; j < 3; j++)
                    r[i, j] = a[i, 0] * b[0, j] + a[i, 1] * b[1, j] + a[i, 2] * b[2, j];
            return r;
        }

        private double[,] Inverse()
        {
            if (inv != null) return inv;
            double det = m[0, 0] * m[1, 1] - m[0, 1] * m[1, 0];
            var r = Identity();
            r[0, 0] = m[1, 1] / det; r[0, 1] = -m[0, 1] / det;
            r[1, 0] = -m[1, 0] / det; r[1, 1] = m[0, 0] / det;
            r[0, 2] = -(r[0, 0] * m[0, 2] + r[0, 1] * m[1, 2]);
            r[1, 2] = -(r[1, 0] * m[0, 2] + r[1, 1] * m[1, 2]);
            inv = r;
            return r;
        }

        private static void Apply(double[,] a, ref zDL_Point p)
        {
            double x = a[0, 0] * p.X + a[0, 1] * p.Y + a[0, 2];
            double y = a[1, 0] * p.X + a[1, 1] * p.Y + a[1, 2];
            p.X = x; p.Y = y;
        }

        public void Move(double dx, double dy) => Append(new double[,] { { 1, 0, dx }, { 0, 1, dy }, { 0, 0, 1 } });

        /// <summary>Rotation about the origin, degrees, counter-clockwise positive.</summary>
        public void Rotate(double deg)
        {
            double r = deg * Math.PI / 180d, c = Math.Cos(r), s = Math.Sin(r);
            Append(new double[,] { { c, -s, 0 }, { s, c, 0 }, { 0, 0, 1 } });
        }

        public void Scaling(double sx, double sy) => Append(new double[,] { { sx, 0, 0 }, { 0, sy, 0 }, { 0, 0, 1 } });

        /// <summary>Mirror about the X axis (y -> -y).</summary>
        public void MirrorX() => Append(new double[,] { { 1, 0, 0 }, { 0, -1, 0 }, { 0, 0, 1 } });

        /// <summary>Mirror about the Y axis (x -> -x).</summary>
        public void MirrorY() => Append(new double[,] { { -1, 0, 0 }, { 0, 1, 0 }, { 0, 0, 1 } });

        public void CreateInverseMatrix() { inv = null; Inverse(); }

        /// <summary>Writes a transform holding the inverse of this one into target.</summary>
        public void CreateInverseClass(ref zDLAffine2D target)
        {
            target = new zDLAffine2D();
            target.m = (double[,])Inverse().Clone();
        }

        public void ConvertDirect(ref zDL_Point p) => Apply(m, ref p);

        public void ConvertDirect(ref zDL_Line l)
        {
            Apply(m, ref l.Ps);
            Apply(m, ref l.Pe);
        }

        public void ConvertDirectInverse(ref zDL_Point p) => Apply(Inverse(), ref p);

        /// <summary>Rotation angle held by the matrix, degrees 0 to 360.</summary>
        public double Get_AllRotAngle()
        {
            double a = Math.Atan2(m[1, 0], m[0, 0]) * 180d / Math.PI;
            return zDLCAD.Conv.DEG0to360(a);
        }
    }

    /// <summary>
    /// 3D affine transform (4x4 matrix). Each Move/Rotate call is applied after the ones before
    /// it, in call order. Rotations are in degrees, right-handed about the axis.
    /// </summary>
    public class zDLAffine3D
    {
        private double[,] m = Identity();
        private double[,] inv;

        private static double[,] Identity()
        {
            return new double[,] { { 1, 0, 0, 0 }, { 0, 1, 0, 0 }, { 0, 0, 1, 0 }, { 0, 0, 0, 1 } };
        }

        private static double[,] Mul(double[,] a, double[,] b)
        {
            var r = new double[4, 4];
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++)
                    r[i, j] = a[i, 0] * b[0, j] + a[i, 1] * b[1, j] + a[i, 2] * b[2, j] + a[i, 3] * b[3, j];
            return r;
        }

        private void Append(double[,] op)
        {
            m = Mul(op, m);
            inv = null;
        }

        private double[,] Inverse()
        {
            if (inv != null) return inv;
            // Inverse of [R t; 0 1] for a general 3x3 part R.
            double a = m[0, 0], b = m[0, 1], c = m[0, 2];
            double d = m[1, 0], e = m[1, 1], f = m[1, 2];
            double g = m[2, 0], h = m[2, 1], k = m[2, 2];
            double det = a * (e * k - f * h) - b * (d * k - f * g) + c * (d * h - e * g);
            var r = Identity();
            r[0, 0] = (e * k - f * h) / det; r[0, 1] = (c * h - b * k) / det; r[0, 2] = (b * f - c * e) / det;
            r[1, 0] = (f * g - d * k) / det; r[1, 1] = (a * k - c * g) / det; r[1, 2] = (c * d - a * f) / det;
            r[2, 0] = (d * h - e * g) / det; r[2, 1] = (b * g - a * h) / det; r[2, 2] = (a * e - b * d) / det;
            for (int i = 0; i < 3; i++)
                r[i, 3] = -(r[i, 0] * m[0, 3] + r[i, 1] * m[1, 3] + r[i, 2] * m[2, 3]);
            inv = r;
            return r;
        }

        private static void Apply(double[,] a, ref zDL_3DPoint p)
        {
            double x = a[0, 0] * p.X + a[0, 1] * p.Y + a[0, 2] * p.Z + a[0, 3];
            double y = a[1, 0] * p.X + a[1, 1] * p.Y + a[1, 2] * p.Z + a[1, 3];
            double z = a[2, 0] * p.X + a[2, 1] * p.Y + a[2, 2] * p.Z + a[2, 3];
            p.X = x; p.Y = y; p.Z = z;
        }

        /// <summary>Back to the identity.</summary>
        public void Reset() { m = Identity(); inv = null; }

        public void Move(double dx, double dy, double dz)
        {
            var t = Identity();
            t[0, 3] = dx; t[1, 3] = dy; t[2, 3] = dz;
            Append(t);
        }

        public void Move(ref zDL_3DPoint v) => Move(v.X, v.Y, v.Z);

        /// <summary>Translation that takes the given point to the origin.</summary>
        public void Move_Minus(ref zDL_3DPoint p) => Move(-p.X, -p.Y, -p.Z);

        public void Move_Minus(double dx, double dy, double dz) => Move(-dx, -dy, -dz);

        public void RotateX(double deg)
        {
            double r = deg * Math.PI / 180d, c = Math.Cos(r), s = Math.Sin(r);
            var t = Identity();
            t[1, 1] = c; t[1, 2] = -s; t[2, 1] = s; t[2, 2] = c;
            Append(t);
        }

        public void RotateY(double deg)
        {
            double r = deg * Math.PI / 180d, c = Math.Cos(r), s = Math.Sin(r);
            var t = Identity();
            t[0, 0] = c; t[0, 2] = s; t[2, 0] = -s; t[2, 2] = c;
            Append(t);
        }

        public void RotateZ(double deg)
        {
            double r = deg * Math.PI / 180d, c = Math.Cos(r), s = Math.Sin(r);
            var t = Identity();
            t[0, 0] = c; t[0, 1] = -s; t[1, 0] = s; t[1, 1] = c;
            Append(t);
        }

        /// <summary>Applies another transform after this one.</summary>
        public void Add(ref zDLAffine3D other) => Append(other.m);

        public void CreateInverseMatrix() { inv = null; Inverse(); }

        /// <summary>A new transform holding the inverse of this one.</summary>
        public void CreateInverseClass(out zDLAffine3D target)
        {
            target = new zDLAffine3D();
            target.m = (double[,])Inverse().Clone();
        }

        /// <summary>Copies this transform into target.</summary>
        public void CopyAffineClass(ref zDLAffine3D target)
        {
            if (target == null) target = new zDLAffine3D();
            target.m = (double[,])m.Clone();
            target.inv = null;
        }

        /// <summary>dst = transform of src; src is left unchanged.</summary>
        public void Convert(ref zDL_3DPoint src, ref zDL_3DPoint dst)
        {
            zDL_3DPoint w = src;
            Apply(m, ref w);
            dst = w;
        }

        public void ConvertDirect(ref zDL_3DPoint p) => Apply(m, ref p);

        public void ConvertDirect(ref zDL_3DLine l)
        {
            Apply(m, ref l.Ps);
            Apply(m, ref l.Pe);
        }

        public void ConvertDirectInverse(ref zDL_3DPoint p) => Apply(Inverse(), ref p);

        public void ConvertDirectInverse(ref zDL_3DLine l)
        {
            var a = Inverse();
            Apply(a, ref l.Ps);
            Apply(a, ref l.Pe);
        }

        /// <summary>Transforms a direction (no translation).</summary>
        internal void ConvertVector(ref zDL_3DPoint v, bool inverse)
        {
            var a = inverse ? Inverse() : m;
            double x = a[0, 0] * v.X + a[0, 1] * v.Y + a[0, 2] * v.Z;
            double y = a[1, 0] * v.X + a[1, 1] * v.Y + a[1, 2] * v.Z;
            double z = a[2, 0] * v.X + a[2, 1] * v.Y + a[2, 2] * v.Z;
            v.X = x; v.Y = y; v.Z = z;
        }
    }
}
