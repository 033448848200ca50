/*
 * Builds the anchor fixing plate rows of the chart, one per base row, from the material assigned
 * to the bolt at the given index. It looks up the bolt, then its material, then copies each base
 * row and stamps that material onto the copy. Mass and area come from the material's unit values
 * times each row's count.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;

#endregion

namespace LN
{
    /// <summary>
    /// [LN]型梁汎用図クラス
    /// </summary>
    public partial class zLNSFDChart : IDisposable
    {
        #region ① 数量計算
        #region ●各部品の部材質量を求める
        /// <summary>
        /// -指定した部品IDのF.L.材情報を取得する
        /// </summary>
        /// <param name="boltIndex"></param>
        /// <param name="source"></param>
        /// <param name="baseCharts"></param>
        /// <param name="outCharts"></param>
        private void BuildAnchorFixPlates(int boltIndex, ChartLookups.ChartSource source,
            List<ChartTypes.ChartData> baseCharts, out List<ChartTypes.ChartData> outCharts)
        {
            // The list is created before any early return, so callers get an empty list rather
            // than null when no plate applies.
            outCharts = new List<ChartTypes.ChartData>();

            zLNSFDLiner.Types.Bolt bolt;
            bool found = this.basisInfo.zLNSFDLiner.Get_Bolt(zLNSFDLiner.Enums.IDKind.Index, boltIndex, out bolt);
            if (found == false)
            {
                return;
            }

            // A zero material ID means no output rows.
            if (bolt.AnchorFixPL_BzMatID == 0)
            {
                return;
            }

            SteelFrame.BarModel.BarTypes.Material material;
            this.basisInfo.zLNSFDLiner.Get_BzMaterial(bolt.AnchorFixPL_BzMatID, out material);

            for (int index = 0; index < baseCharts.Count; index++)
            {
                ChartTypes.ChartData chartData = new ChartTypes.ChartData(baseCharts[index]);

                //部材情報
                chartData.BzMatID = bolt.AnchorFixPL_BzMatID;
                chartData.BzMatInfo = new SteelFrame.BarModel.BarTypes.Material(ref material);

                // The dimension fields are cleared, so a plate row is sized only through its
                // material.
                chartData.WH = 0;
                chartData.FH = 0;
                chartData.PLHeight = 0;
                chartData.PLWidth = 0;

                // For example, a UnitMass of 2.5 and a Num of 4 give a Mass of 10, and MassReal
                // takes the same value.
                chartData.Mass = chartData.BzMatInfo.UnitMass * chartData.Num;
                chartData.MassReal = chartData.Mass;

                chartData.Area = chartData.BzMatInfo.UnitArea * chartData.Num;
                chartData.AreaReal = chartData.Area;

                chartData.Parts = ChartEnums.Parts.AnchorFixPL;
                chartData.SortType = ChartEnums.SortType.Plate2;
                chartData.ComponentType = zLNSFDLiner.Enums.ComponentType.F;
                // The display name comes from component type F.
                chartData.ComponentType_Name = zLNSFDLiner.Get_KeyWord(chartData.ComponentType.Value);

                chartData.HoleFlg = false;
                chartData.InsideDiameterFlg = false;

                outCharts.Add(chartData);
            }
        }
        #endregion
        #endregion
    }
}
