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
        public static double Round(double v, int digits, enm.Round mode)
        {
            throw new NotImplementedException();
        }

        public static double Round2(double v, int digits)
        {
            throw new NotImplementedException();
        }

        public static double Round_Range(double v, int down, int up)
        {
            throw new NotImplementedException();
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
