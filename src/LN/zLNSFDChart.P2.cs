using System;
using System.Collections.Generic;
using System.Linq;

namespace LN
{
    public partial class zLNSFDChart : IDisposable
    {
        #region 並列処理用ワーカー

        /// <summary>
        /// 並列処理用ワーカーが共有する集計中の情報です。
        /// </summary>
        private sealed class ChartContext
        {
            public zLNSFDChart ChartOwner;
            public ChartLookups.ChartSource objChartInfo;
            public bool vblnApproximateEstimate;
            public ChartEnums.PartsEx_Expand venmPartsEx_Expand;
            public ChartEnums.DeckAreaMode venmDeckAreaMode;

            // 部材ID → 製品Index / 部材の集計データ
            public Dictionary<int, int> colMat_ProductID;
            public Dictionary<int, List<ChartTypes.ChartData>> colMat_ChartData;

            // 継手の所属情報
            public Dictionary<zLNSFDLiner.Enums.DataType, Dictionary<int, ChartTypes.Product>> colJoint_Product;
            public Dictionary<zLNSFDLiner.Enums.DataType, Dictionary<int, int>> colJoint_ParentID;
            public Dictionary<zLNSFDLiner.Enums.DataType, Dictionary<int, int>> colJoint_ParentID2;
            public Dictionary<zLNSFDLiner.Enums.DataType, Dictionary<int, ChartTypes.Basis>> colJoint_FaceDBC;
            public Dictionary<zLNSFDLiner.Enums.DataType, Dictionary<int, ChartTypes.Basis>> colJoint_FacePurlin;
            public Dictionary<zLNSFDLiner.Enums.DataType, Dictionary<int, ChartTypes.Basis>> colJoint_Panel;
            public Dictionary<zLNSFDLiner.Enums.DataType, Dictionary<int, ChartTypes.Basis>> colJoint_RoofPanel;
            public Dictionary<zLNSFDLiner.Enums.DataType, Dictionary<int, ChartTypes.KeyPlan>> colJoint_Keyplan;
            public Dictionary<ChartLookups.BoltConKey, int> colJoint_ChartDataID;
            public Dictionary<int, ChartTypes.ChartData> colJointI_ParentChartData;

            // ボルト
            public Dictionary<int, List<int>> colMaterialChartData_BoltID;
            public Dictionary<int, List<int>> colMatPLChartData_BoltID;
            public HashSet<int> colAnchorBaseID;
            public Dictionary<int, List<int>> colBolt_BoltConnect;
            public HashSet<int> colBoltPos_FlgUp;
            public HashSet<int> colBoltPos_FlgDn;
            public HashSet<int> colBoltPos_Web;
            public HashSet<int> colBoltPos_CrossH;
            public HashSet<int> colBoltPos_CrossV;
            public Dictionary<int, int> colBoltPos_BzInfoID;
            public List<ChartTypes.ChartData>[] colChartData_Bolt_Array;
            public Dictionary<zLNSFDLiner.Types.DataInfo, List<ChartLookups.BoltEntry>> colBoltBaseData_ChartData;
            public Dictionary<zLNSFDLiner.Types.DataInfo, List<ChartTypes.Connect>> colBolt_MaterialConnect;
            public SteelFrame.zSFComBolt.typ.Kind objMst_BoltKind;
        }

        private sealed partial class ArrayHolder
        {
            public ChartContext Owner;
            public List<ChartTypes.ChartData>[] colChartData_Array;
            public ChartLookups.ChartLookup[] objJointInfo_Array;
            public Dictionary<ChartLookups.BoltConKey, int>[] colJoint_ChartDataID_Array;
            public Dictionary<ChartLookups.ConnectionKey, ChartTypes.ChartData>[] colPlate_ChartData_Array;
        }

        #endregion
    }
}
