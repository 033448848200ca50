// Stand-in for the maker's Geometry library, written from the program's callers.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Geometry
{
    public static class CommonUtil
    {
        public static class enm
        {
            /// <summary>
            /// Rounding at a decimal place: Round4Up rounds a 5 away from zero (四捨五入),
            /// Round4Down rounds a 5 toward zero (五捨六入), ROUNDDOWN cuts toward zero and
            /// eRoopUp rounds any remainder away from zero.
            /// </summary>
            public enum Round
            {
                Round4Up = 0,
                Round4Down = 1,
                ROUNDDOWN = 2,
                eRoopUp = 3,
            }
        }

        public static void Swap<T>(ref T a, ref T b) { T w = a; a = b; b = w; }

        public static double Round(double v) => Round(v, 0);
        public static double Round(double v, int digits) => Round(v, digits, enm.Round.Round4Up);

        /// <summary>Rounds v to the given number of decimal places in the given mode.</summary>
        public static double Round(double v, int digits, enm.Round mode)
        {
            if (double.IsNaN(v) || double.IsInfinity(v)) return v;
            double scale = Math.Pow(10d, digits);
            double a = Math.Abs(v) * scale;
            // digits beyond double precision are noise, not a remainder
            double noise = Math.Max(1e-9, a * 1e-14);
            double f = Math.Floor(a);
            double rest = a - f;
            double r;
            switch (mode)
            {
                case enm.Round.Round4Down: r = rest > 0.5 + noise ? f + 1 : f; break;
                case enm.Round.ROUNDDOWN: r = rest >= 1 - noise ? f + 1 : f; break;
                case enm.Round.eRoopUp: r = rest > noise ? f + 1 : f; break;
                default: r = rest >= 0.5 - noise ? f + 1 : f; break;
            }
            return Math.Sign(v) * r / scale;
        }

        /// <summary>Rounds half away from zero at the given place, in decimal arithmetic.</summary>
        public static double Round2(double v, int digits)
        {
            if (double.IsNaN(v) || double.IsInfinity(v) || Math.Abs(v) > 7.9e27) return v;
            return (double)Math.Round((decimal)v, digits, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Rounds to whole or half units by the first decimal digit: up to <paramref name="down"/>
        /// it goes down to the whole unit, from <paramref name="up"/> up to the next one, and in
        /// between to the half (with 4 and 6: 12.3 gives 12, 12.5 gives 12.5, 12.7 gives 13).
        /// </summary>
        public static double Round_Range(double v, int down, int up)
        {
            double a = Math.Abs(v);
            double f = Math.Floor(a);
            int digit = (int)Math.Floor((a - f) * 10d + 1e-9);
            if (digit > 9) { f += 1; digit = 0; }
            double r;
            if (digit <= down) r = f;
            else if (digit >= up) r = f + 1;
            else r = f + 0.5;
            return Math.Sign(v) * r;
        }

        public static string xToString(double v)
        {
            return v.ToString("0.############", CultureInfo.InvariantCulture);
        }
    }

    /// <summary>An item with a sort key; a List of these sorts by key, equal keys keeping the order they were made in.</summary>
    public class zDLSort<T1, T2> : IComparable<zDLSort<T1, T2>>
    {
        private static long counter;
        private readonly long seq;

        public T1 Data;
        public T2 SortKey;

        public zDLSort(T1 data, T2 key)
        {
            Data = data;
            SortKey = key;
            seq = System.Threading.Interlocked.Increment(ref counter);
        }

        public int CompareTo(zDLSort<T1, T2> other)
        {
            if (other == null) return 1;
            int c = Comparer<T2>.Default.Compare(SortKey, other.SortKey);
            return c != 0 ? c : seq.CompareTo(other.seq);
        }
    }
}
