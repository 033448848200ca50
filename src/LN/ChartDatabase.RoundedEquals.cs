/*
 * Tests two doubles for equality at one decimal place by rounding each with
 * Geometry.CommonUtil.Round and comparing the results; for example, 2.31 and 2.33 both round to
 * 2.3 and match.
 */
using System;







namespace LN



{
    public partial class ChartDatabase
    {

        /// <summary>
        /// 2数が等しいかどうか判定する
        /// 小数点第一位までで判定した場合、等しいかどうか判定する
        /// </summary>
        private bool RoundedEquals(double value1, double value2)
        {
            double rounded1 = Geometry.CommonUtil.Round(value1, 1);
            double rounded2 = Geometry.CommonUtil.Round(value2, 1);
            int compare = rounded1.CompareTo(rounded2);

            //決め打ちでテンキーペイントが小数点第一位までを有効とする
            if (compare != 0)
            {
                return false;
            }

            return true;
        }
    }

}
