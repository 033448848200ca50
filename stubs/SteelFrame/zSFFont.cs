// Stand-in for the maker's SteelFrame library, written from the program's callers.
// zSFFont: text metrics from a text style. A full-width character is the style's character
// width wide (its height when the width is 0), a half-width one (ASCII, half-width kana) half of
// that; the style's pitch is added between characters. Sizes are on paper and are multiplied
// by the drawing scale.
using System;
using System.Globalization;
using System.Text;
using Geometry;
using static SteelFrame.DrawingDocument.DocumentEnums;
using static SteelFrame.DrawingDocument.DocumentTypes;

namespace SteelFrame
{
    public static class zSFFont
    {
        private static bool IsHalfWidth(char c)
        {
            return c < 0x0100 || (c >= '\uFF61' && c <= '\uFF9F');
        }

        /// <summary>Width of the string drawn with the style at the drawing scale.</summary>
        public static double GetTextWidth(ref TStyle robjStyle, string vstrText, double vdblScale)
        {
            if (string.IsNullOrEmpty(vstrText)) return 0.0;
            double dblChar = robjStyle.Size.Width != 0 ? robjStyle.Size.Width : robjStyle.Size.Height;
            double dblWidth = 0.0;
            foreach (char c in vstrText)
            {
                dblWidth += IsHalfWidth(c) ? dblChar / 2.0 : dblChar;
            }
            dblWidth += robjStyle.Size.Pitch * (vstrText.Length - 1);
            return dblWidth * vdblScale;
        }

        /// <summary>
        /// The text as shown: its marks, then its value (a number written with the format, or as
        /// it is when the format is empty).
        /// </summary>
        public static string GetViewText(ref TStyle robjStyle, ref DimTextInfo robjText)
        {
            if (robjText == null) return string.Empty;
            StringBuilder sb = new StringBuilder();
            if (robjText.Mark != null)
            {
                foreach (string strMark in robjText.Mark) sb.Append(strMark);
            }
            object objValue = robjText.Value;
            if (objValue == null) return sb.ToString();
            switch (robjText.Type)
            {
                case TextValueType.Value:
                case TextValueType.Double:
                case TextValueType.DimValue:
                    double dblValue;
                    if (objValue is IConvertible && double.TryParse(Convert.ToString(objValue, CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out dblValue))
                    {
                        sb.Append(string.IsNullOrEmpty(robjText.Format) ? dblValue.ToString(CultureInfo.InvariantCulture) : dblValue.ToString(robjText.Format, CultureInfo.InvariantCulture));
                        break;
                    }
                    sb.Append(objValue.ToString());
                    break;
                default:
                    sb.Append(objValue.ToString());
                    break;
            }
            return sb.ToString();
        }

        /// <summary>
        /// Corners of the box the text covers: [0] top left, [1] bottom left, [2] bottom right,
        /// [3] top right, as read along the text. The box is placed on the text's position by its
        /// TextPos and turned by its angle about that position.
        /// </summary>
        public static void GetTextRect(ref TStyle robjStyle, ref FText robjText, double vdblScale, ref zDL_Point[] robjRect)
        {
            DimTextInfo objInfo = robjText.Text;
            string strView = GetViewText(ref robjStyle, ref objInfo);
            double w = GetTextWidth(ref robjStyle, strView, vdblScale);
            double h = robjStyle.Size.Height * vdblScale;

            // Where the position sits on the box: 0, 0.5 or 1 of the width from the left and of the
            // height from the bottom.
            double fx, fy;
            switch (robjText.TextPos)
            {
                case TextPos.TopLeft: fx = 0; fy = 1; break;
                case TextPos.TopCenter: case TextPos.Up: fx = 0.5; fy = 1; break;
                case TextPos.TopRight: fx = 1; fy = 1; break;
                case TextPos.CenterLeft: case TextPos.Left: fx = 0; fy = 0.5; break;
                case TextPos.CenterRight: case TextPos.Right: fx = 1; fy = 0.5; break;
                case TextPos.DownLeft: fx = 0; fy = 0; break;
                case TextPos.DownCenter: case TextPos.Down: fx = 0.5; fy = 0; break;
                case TextPos.DownRight: fx = 1; fy = 0; break;
                default: fx = 0.5; fy = 0.5; break;
            }
            double x0 = -fx * w, y0 = -fy * h;
            double[,] local = { { x0, y0 + h }, { x0, y0 }, { x0 + w, y0 }, { x0 + w, y0 + h } };
            double rad = robjText.Angle * Math.PI / 180.0;
            double cos = Math.Cos(rad), sin = Math.Sin(rad);
            robjRect = new zDL_Point[4];
            for (int i = 0; i < 4; i++)
            {
                double x = local[i, 0], y = local[i, 1];
                robjRect[i] = new zDL_Point(robjText.Pos.X + x * cos - y * sin, robjText.Pos.Y + x * sin + y * cos);
            }
        }
    }
}
