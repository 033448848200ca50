/*
 * Makes ChartDatabase disposable and provides private static helpers that return a product's
 * material kind ID and name and a floor's Z coordinate, each read directly from the passed object
 * with no null check.
 */
using System;








namespace LN

{
    public partial class ChartDatabase : IDisposable

    {



        #region IDisposable メンバ



        public void Dispose()
        {
        }



        #endregion



        /// <summary>
        /// 製品の材質種別ID
        /// </summary>
        private static int GetMaterialKindId(zLNSFDChart.ChartTypes.Product product)
        {



            return product.MaterialKindID;

        }



        /// <summary>
        /// Product 品名
        /// </summary>
        private static string GetProductName(zLNSFDChart.ChartTypes.Product product)
        {

            return product.Name;

        }





        private static double GetFloorZ(zLNSFDChart.ChartTypes.Floor floor)
        {
            return floor.Z;
        }

    }

}
