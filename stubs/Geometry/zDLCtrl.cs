// Stand-in for the maker's Geometry library, written from the program's callers.
// zDLCtrl: label text and colour helpers.
using System;
using System.Drawing;

namespace Geometry
{
    /// <summary>
    /// 表示用の補助
    /// </summary>
    public static class zDLCtrl
    {
        public static string Prefix(string xName, string xText) { throw new NotImplementedException(); }
        public static void ConvColor(ref Color rColor) { throw new NotImplementedException(); }
    }
}
