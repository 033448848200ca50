// Stand-in for the maker's Geometry library, written from the program's callers.
using System;

namespace Geometry
{
    /// <summary>
    /// Plane in space, kept as its defining points and unit normal. The normal of a plane through
    /// three points p1, p2, p3 is (p2 - p1) x (p3 - p1).
    /// </summary>
    public class zDLPlane3D
    {
        public static class enm
        {
            /// <summary>Side of the plane: on it, on the side the normal points to, or behind it.</summary>
            public enum PosKind
            {
                OnPlane = 0, On = 0,
                Outside = 1, External = 1,
                Minus = -1,
            }
        }

        private zDL_3DPoint[] face = new zDL_3DPoint[3];
        private zDL_3DPoint n;          // unit normal
        private double d;               // plane: n . p = d

        public zDLPlane3D() { }

        private void SetNormal(zDL_3DPoint normal, zDL_3DPoint onPlane)
        {
            n = Calc.Unit(normal);
            d = Calc.Dot(n, onPlane);
        }

        /// <summary>Plane through three points.</summary>
        public void CalcPlane(ref zDL_3DPoint p1, ref zDL_3DPoint p2, ref zDL_3DPoint p3)
        {
            face[0] = p1; face[1] = p2; face[2] = p3;
            SetNormal(Calc.CrossP(Calc.Sub(p2, p1), Calc.Sub(p3, p1)), p1);
        }

        /// <summary>Plane through the first three points of the list that do not lie on one line.</summary>
        public void CalcPlaneArray(ref zDL_3DPoint[] pts)
        {
            for (int i = 1; i < pts.Length; i++)
            {
                for (int j = i + 1; j < pts.Length; j++)
                {
                    zDL_3DPoint c = Calc.CrossP(Calc.Sub(pts[i], pts[0]), Calc.Sub(pts[j], pts[0]));
                    if (Calc.Len(c) > Tol.Len * Tol.Len)
                    {
                        CalcPlane(ref pts[0], ref pts[i], ref pts[j]);
                        return;
                    }
                }
            }
            if (pts.Length >= 3) CalcPlane(ref pts[0], ref pts[1], ref pts[2]);
        }

        /// <summary>Plane with the given normal through the given point.</summary>
        public void CalcPlaneVector(ref zDL_3DPoint vector, ref zDL_3DPoint point)
        {
            SetNormal(vector, point);
            zDL_3DPoint u = Calc.AnyPerp(n), v = Calc.CrossP(n, u);
            face[0] = point;
            face[1] = Calc.Add(point, u);
            face[2] = Calc.Add(point, v);
        }

        private double Signed(zDL_3DPoint p) => Calc.Dot(n, p) - d;

        public enm.PosKind Chk_RelationPoint(ref zDL_3DPoint p) => Chk_RelationPoint(ref p, Tol.Len);

        public enm.PosKind Chk_RelationPoint(ref zDL_3DPoint p, double tol)
        {
            double s = Signed(p);
            if (Math.Abs(s) <= tol) return enm.PosKind.OnPlane;
            return s > 0 ? enm.PosKind.Outside : enm.PosKind.Minus;
        }

        /// <summary>True when both points lie strictly on the same side (the segment neither touches nor crosses the plane).</summary>
        public bool Chk_RelationPoint(ref zDL_3DPoint p1, ref zDL_3DPoint p2)
        {
            enm.PosKind k1 = Chk_RelationPoint(ref p1), k2 = Chk_RelationPoint(ref p2);
            return k1 != enm.PosKind.OnPlane && k1 == k2;
        }

        private bool CrossLine(zDL_3DPoint p1, zDL_3DPoint dir, ref zDL_3DPoint result, double tol)
        {
            double den = Calc.Dot(n, dir);
            double len = Calc.Len(dir);
            if (len == 0 || Math.Abs(den) <= 1e-12 * len) return false;
            double t = (d - Calc.Dot(n, p1)) / den;
            result = Calc.Add(p1, Calc.Mul(dir, t));
            return true;
        }

        /// <summary>Point where the (unbounded) line through the two points meets the plane; false when parallel.</summary>
        public void CrossPlaneToLine(ref zDL_3DLine line, ref zDL_3DPoint result)
        {
            CrossLine(line.Ps, Calc.Sub(line.Pe, line.Ps), ref result, Tol.Len);
        }
        public bool CrossPlaneToLine(ref zDL_3DLine line, ref zDL_3DPoint result, double tol)
        {
            return CrossLine(line.Ps, Calc.Sub(line.Pe, line.Ps), ref result, tol);
        }
        public void CrossPlaneToLine(zDL_3DLine line, ref zDL_3DPoint result, double tol)
        {
            CrossLine(line.Ps, Calc.Sub(line.Pe, line.Ps), ref result, tol);
        }
        public void CrossPlaneToLine(ref zDL_3DPoint p1, ref zDL_3DPoint p2, ref zDL_3DPoint result)
        {
            CrossLine(p1, Calc.Sub(p2, p1), ref result, Tol.Len);
        }
        public bool CrossPlaneToLine(ref zDL_3DPoint p1, ref zDL_3DPoint p2, ref zDL_3DPoint result, double tol)
        {
            return CrossLine(p1, Calc.Sub(p2, p1), ref result, tol);
        }

        /// <summary>Point where the line through p along vector v meets the plane.</summary>
        public void CrossVector(ref zDL_3DPoint p, ref zDL_3DPoint v, ref zDL_3DPoint result, double tol)
        {
            CrossLine(p, v, ref result, tol);
        }

        /// <summary>Foot of the perpendicular from p on the plane.</summary>
        public void CrossPoint(ref zDL_3DPoint p, ref zDL_3DPoint result)
        {
            result = Calc.Sub(p, Calc.Mul(n, Signed(p)));
        }
        public void CrossPoint(zDL_3DPoint p, ref zDL_3DPoint result) => CrossPoint(ref p, ref result);

        /// <summary>Perpendicular distance from p to the plane.</summary>
        public double Dis_Vertical(ref zDL_3DPoint p) => Math.Abs(Signed(p));

        public void GetVector(ref zDL_3DPoint v) { v = n; }

        /// <summary>Replaces the normal, keeping the plane's point.</summary>
        public void EditVector(ref zDL_3DPoint v) => SetNormal(v, face[0]);

        public void GetFacePos(int index, ref zDL_3DPoint p) { p = face[index]; }

        /// <summary>Z of the plane at (x, y).</summary>
        public double GetValueByPlaneZ(double x, double y)
        {
            if (n.Z == 0) return face[0].Z;
            return (d - n.X * x - n.Y * y) / n.Z;
        }

        /// <summary>Moves the plane by dist along its normal.</summary>
        public void OffsetCalcPlane(double dist)
        {
            zDL_3DPoint m = Calc.Mul(n, dist);
            for (int i = 0; i < 3; i++) face[i] = Calc.Add(face[i], m);
            d += dist;
        }

        /// <summary>Moves the plane by dist toward p; false when p lies on the plane.</summary>
        public bool OffsetCalcPlane2(double dist, ref zDL_3DPoint p)
        {
            double s = Signed(p);
            if (Math.Abs(s) <= Tol.Len) return false;
            OffsetCalcPlane(s > 0 ? dist : -dist);
            return true;
        }
    }
}
