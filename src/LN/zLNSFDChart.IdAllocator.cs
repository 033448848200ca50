/*
 * Hands out integer IDs that differ from every Product ID seen at construction and from every ID
 * it has already returned. The constructor records those IDs and their maximum. CreateID normally
 * returns maximum + 1; only once the maximum reaches Int32.MaxValue does it wrap to Int32.MinValue
 * and search upward, skipping 0 and used IDs.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LN
{
    /// <summary>
    /// LN SFD 單張差異化檔
    /// </summary>
    public partial class zLNSFDChart
    {
        /// <summary>
        /// Record ID 編碼器
        /// </summary>
        private class IdAllocator
        {
            /// <summary>
            /// Starts at 0, so with no products, or only negative IDs, the first CreateID returns
            /// 1.
            /// </summary>
            private Int32 maxId;
            private HashSet<int> usedIds = new HashSet<int>();
            /// <summary>
            /// 建構子
            /// </summary>
            /// <param name="vcolChart_Product">成品collection</param>
            public IdAllocator(Dictionary<int, zLNSFDChart.ChartTypes.Product> vcolChart_Product)
            {
                foreach (KeyValuePair<int, zLNSFDChart.ChartTypes.Product> li in vcolChart_Product)
                {
                    this.usedIds.Add(li.Value.ID);
                    if (this.maxId < li.Value.ID)
                    {
                        this.maxId = li.Value.ID;
                    }
                }
            }
            /// <summary>
            /// 創造ID
            /// </summary>
            public int CreateID()
            {
                int lintID = this.maxId;
                // Below Int32.MaxValue, maxId + 1 exceeds every recorded ID, so it needs no set
                // lookup: IDs {3, 7} give 8.
                if (lintID < Int32.MaxValue)
                {
                    lintID += 1;
                }
                else
                {
                    do
                    {
                        if (lintID == Int32.MaxValue)
                        {
                            lintID = Int32.MinValue;
                        }
                        else
                        {
                            lintID += 1;
                            if (lintID == 0)
                            {
                                lintID += 1;
                            }
                        }
                    } while (this.usedIds.Contains(lintID));
                }
                this.usedIds.Add(lintID);
                if (this.maxId < lintID)
                {
                    this.maxId = lintID;
                }
                return lintID;
            }
        }
    }
}
