// Stand-in for the maker's Geometry library, written from the program's callers.
using System;
using System.Collections.Generic;

namespace Geometry
{
    public static partial class zDLCAD
    {
        private static List<zDL_Point> NewList(ref List<zDL_Point> list)
        {
            if (list == null) list = new List<zDL_Point>();
            else list.Clear();
            return list;
        }

        /// <summary>Division of curves into equal parts. Open curves give n + 1 points from start to end, closed curves n points.</summary>
        public static class Divide
        {
            public static void Arc(ref zDL_Point pc, double r, ref zDL_Point ps, ref zDL_Point pe, Arc2D.ArcEnums.ArcDirection dir, int n, ref List<zDL_Point> list)
            {
                NewList(ref list);
                if (n < 1) n = 1;
                double s = Calc.AngleDeg(pc, ps);
                double sweep = Calc.Sweep(s, Calc.AngleDeg(pc, pe), dir);
                list.Add(ps);
                for (int i = 1; i < n; i++) list.Add(Calc.Polar(pc, r, s + sweep * i / n));
                list.Add(pe);
            }

            public static void Circ(ref zDL_Point pc, double r, int n, ref zDL_Point basePos, ref List<zDL_Point> list)
            {
                NewList(ref list);
                if (n < 1) n = 1;
                double s = Calc.AngleDeg(pc, basePos);
                for (int i = 0; i < n; i++) list.Add(Calc.Polar(pc, r, s + 360d * i / n));
            }

            public static void Ellipse(ref zDL_Point pc, ref zDL_Point lpos, ref zDL_Point spos, int n, ref zDL_Point basePos, ref List<zDL_Point> list)
            {
                NewList(ref list);
                if (n < 1) n = 1;
                var e = new Calc.Ellipse(pc, lpos, spos);
                double s = e.Param(basePos);
                for (int i = 0; i < n; i++) list.Add(e.At(s + 360d * i / n));
            }

            public static void EllipseArc(ref zDL_Point pc, ref zDL_Point lpos, ref zDL_Point spos, ref zDL_Point ps, ref zDL_Point pe, Arc2D.ArcEnums.ArcDirection dir, int n, ref List<zDL_Point> list)
            {
                NewList(ref list);
                if (n < 1) n = 1;
                var e = new Calc.Ellipse(pc, lpos, spos);
                double s = e.Param(ps);
                double sweep = Calc.Sweep(s, e.Param(pe), dir);
                list.Add(ps);
                for (int i = 1; i < n; i++) list.Add(e.At(s + sweep * i / n));
                list.Add(pe);
            }
        }

        /// <summary>Points along curves at a fixed angle step (degrees) or pitch; open curves end exactly at their end point.</summary>
        public static class Analyze
        {
            private static int Steps(double sweep, double step)
            {
                step = Math.Abs(step);
                if (step <= 0) return 1;
                int n = (int)Math.Ceiling(Math.Abs(sweep) / step - 1e-9);
                return n < 1 ? 1 : n;
            }

            public static void ArcAngle(ref zDL_Point pc, double r, ref zDL_Point ps, ref zDL_Point pe, Arc2D.ArcEnums.ArcDirection dir, double step, ref List<zDL_Point> list)
            {
                NewList(ref list);
                double s = Calc.AngleDeg(pc, ps);
                double sweep = Calc.Sweep(s, Calc.AngleDeg(pc, pe), dir);
                int n = Steps(sweep, step);
                double sgn = Math.Sign(sweep);
                list.Add(ps);
                for (int i = 1; i < n; i++) list.Add(Calc.Polar(pc, r, s + sgn * Math.Abs(step) * i));
                list.Add(pe);
            }

            public static void CircAngle(ref zDL_Point pc, double r, double step, ref List<zDL_Point> list)
            {
                NewList(ref list);
                int n = Steps(360d, step);
                for (int i = 0; i < n; i++) list.Add(Calc.Polar(pc, r, 360d * i / n));
            }

            public static void EllipseAngle(ref zDL_Point pc, ref zDL_Point lpos, ref zDL_Point spos, double step, ref List<zDL_Point> list)
            {
                NewList(ref list);
                var e = new Calc.Ellipse(pc, lpos, spos);
                int n = Steps(360d, step);
                for (int i = 0; i < n; i++) list.Add(e.At(360d * i / n));
            }

            public static void EllipseArcAngle(ref zDL_Point pc, ref zDL_Point lpos, ref zDL_Point spos, ref zDL_Point ps, ref zDL_Point pe, Arc2D.ArcEnums.ArcDirection dir, double step, ref List<zDL_Point> list)
            {
                NewList(ref list);
                var e = new Calc.Ellipse(pc, lpos, spos);
                double s = e.Param(ps);
                double sweep = Calc.Sweep(s, e.Param(pe), dir);
                int n = Steps(sweep, step);
                double sgn = Math.Sign(sweep);
                list.Add(ps);
                for (int i = 1; i < n; i++) list.Add(e.At(s + sgn * Math.Abs(step) * i));
                list.Add(pe);
            }

            /// <summary>Points along an ellipse arc about every <paramref name="pitch"/> of length.</summary>
            public static void EllipseArcPitch(ref zDL_Point pc, ref zDL_Point lpos, ref zDL_Point spos, ref zDL_Point ps, ref zDL_Point pe, Arc2D.ArcEnums.ArcDirection dir, double pitch, ref List<zDL_Point> list)
            {
                NewList(ref list);
                var e = new Calc.Ellipse(pc, lpos, spos);
                double s = e.Param(ps);
                double sweep = Calc.Sweep(s, e.Param(pe), dir);
                double len = Calc.EllipseArcLength(e.A, e.B, s, s + sweep);
                int n = pitch > 0 ? (int)Math.Ceiling(len / pitch) : 1;
                if (n < 1) n = 1;
                if (n > 1000000) n = 1000000;
                list.Add(ps);
                for (int i = 1; i < n; i++) list.Add(e.At(s + sweep * i / n));
                list.Add(pe);
            }
        }
    }
}
