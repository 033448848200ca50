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
        /// <summary>
        /// 名前（記号）の後ろに値の文字列を付ける
        /// </summary>
        /// <param name="xName">名前</param>
        /// <param name="xText">値の文字列</param>
        /// <returns>名前＋値の文字列</returns>
        public static string Prefix(string xName, string xText)
        {
            return xName + xText;
        }

        /// <summary>
        /// ARGB値から作った色を、同じARGB値の名前付きの色に置き換える（無ければそのまま）
        /// </summary>
        /// <param name="rColor">色</param>
        public static void ConvColor(ref Color rColor)
        {
            if (rColor.IsEmpty || rColor.IsKnownColor) return;
            int argb = rColor.ToArgb();
            foreach (KnownColor k in Enum.GetValues(typeof(KnownColor)))
            {
                Color c = Color.FromKnownColor(k);
                if (!c.IsSystemColor && c.ToArgb() == argb)
                {
                    rColor = c;
                    return;
                }
            }
        }
    }
}
