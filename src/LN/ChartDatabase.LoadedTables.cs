/*
 * Keeps the loaded chart tables in memory as instance fields of ChartDatabase, each created empty
 * by its own initializer. Most are keyed by an int ID, and tables that can hold several rows per
 * ID map the key to a List. The Basis rows are split over twelve SortedDictionary fields, one per
 * kind, while areas, nodes, groups, builds and ships are also held as plain lists. ReadFlags
 * carries one switch per table, all on by default.
 */
using System.Collections.Generic;






namespace LN



{
    public partial class ChartDatabase
    {

        /// <summary>
        /// The key and each value's ChartDataID field are stored separately and nothing here keeps
        /// them equal, so code that reads one should not assume the other without checking.
        /// </summary>
        private Dictionary<int, Records.DataInfoDB> DataInfoDbs = new Dictionary<int, Records.DataInfoDB>();

        private Dictionary<int, Records.Pair> PairDbs = new Dictionary<int, Records.Pair>();

        /// <summary>
        /// Maps an ID to a list of ChartData rows, so several rows share one key; a missing key and
        /// an empty list are different states for callers that use TryGetValue or ContainsKey.
        /// </summary>
        private Dictionary<int, List<zLNSFDChart.ChartTypes.ChartData>> ChartDataLists
            = new Dictionary<int, List<zLNSFDChart.ChartTypes.ChartData>>();

        /// <summary>
        /// Product objects keyed by int; the static helpers GetMaterialKindId and GetProductName
        /// take a Product object directly rather than an ID.
        /// </summary>
        private Dictionary<int, zLNSFDChart.ChartTypes.Product> Products
            = new Dictionary<int, zLNSFDChart.ChartTypes.Product>();

        /// <summary>
        /// SortedDictionary keeps its keys ascending, so enumerating this or any of the Basis
        /// tables below yields rows in increasing ID order; each insert or lookup costs O(log n)
        /// instead of a hash table's near-constant time.
        /// </summary>
        private SortedDictionary<int, zLNSFDChart.ChartTypes.Basis> AreaDataBases
            = new SortedDictionary<int, zLNSFDChart.ChartTypes.Basis>();

        /// <summary>
        /// NodeBases and NodeLnBases are separate maps, so the same int key can exist in both
        /// without collision.
        /// </summary>
        private SortedDictionary<int, zLNSFDChart.ChartTypes.Basis> NodeBases
            = new SortedDictionary<int, zLNSFDChart.ChartTypes.Basis>();

        private SortedDictionary<int, zLNSFDChart.ChartTypes.Basis> NodeLnBases
            = new SortedDictionary<int, zLNSFDChart.ChartTypes.Basis>();

        private SortedDictionary<int, zLNSFDChart.ChartTypes.Basis> GroupBases
            = new SortedDictionary<int, zLNSFDChart.ChartTypes.Basis>();

        private SortedDictionary<int, zLNSFDChart.ChartTypes.Basis> FaceDbcBases
            = new SortedDictionary<int, zLNSFDChart.ChartTypes.Basis>();

        private SortedDictionary<int, zLNSFDChart.ChartTypes.Basis> FaceDbcLnBases
            = new SortedDictionary<int, zLNSFDChart.ChartTypes.Basis>();

        private SortedDictionary<int, zLNSFDChart.ChartTypes.Basis> FacePurlinBases
            = new SortedDictionary<int, zLNSFDChart.ChartTypes.Basis>();

        private SortedDictionary<int, zLNSFDChart.ChartTypes.Basis> PanelBases
            = new SortedDictionary<int, zLNSFDChart.ChartTypes.Basis>();

        private SortedDictionary<int, zLNSFDChart.ChartTypes.Basis> PanelLnBases
            = new SortedDictionary<int, zLNSFDChart.ChartTypes.Basis>();

        private SortedDictionary<int, zLNSFDChart.ChartTypes.Basis> SetuBases
            = new SortedDictionary<int, zLNSFDChart.ChartTypes.Basis>();

        private SortedDictionary<int, zLNSFDChart.ChartTypes.Basis> BuildBases
            = new SortedDictionary<int, zLNSFDChart.ChartTypes.Basis>();

        /// <summary>
        /// Last of the Basis tables; a Basis row has to go into the map for its own kind, because a
        /// lookup in one map never searches the others.
        /// </summary>
        private SortedDictionary<int, zLNSFDChart.ChartTypes.Basis> ShipBases
            = new SortedDictionary<int, zLNSFDChart.ChartTypes.Basis>();

        /// <summary>
        /// 階
        /// </summary>

        private Dictionary<int, zLNSFDChart.ChartTypes.Floor> Floors
            = new Dictionary<int, zLNSFDChart.ChartTypes.Floor>();



        /// <summary>
        /// キープラン
        /// </summary>
        private Dictionary<int, zLNSFDChart.ChartTypes.KeyPlan> KeyPlans
            = new Dictionary<int, zLNSFDChart.ChartTypes.KeyPlan>();

        /// <summary>
        /// 材質
        /// </summary>
        private Dictionary<int, Records.Material> Materials
            = new Dictionary<int, Records.Material>();

        /// <summary>
        /// 塗装
        /// </summary>
        private SortedDictionary<int, zLNSFDChart.ChartTypes.Paint> Paints
            = new SortedDictionary<int, zLNSFDChart.ChartTypes.Paint>();

        /// <summary>
        /// PaintIDと追加データの格納Dic
        /// </summary>
        private Dictionary<int, zLNSFDChart.ChartTypes.Joint> Joints
            = new Dictionary<int, zLNSFDChart.ChartTypes.Joint>();

        /// <summary>
        /// コネクトレコード内容格納Dic
        /// </summary>
        private Dictionary<int, Records.ConnectDB> ConnectDbsPrimary
            = new Dictionary<int, Records.ConnectDB>();

        /// <summary>
        /// コネクトレコード内容格納Dic左側
        /// </summary>
        private Dictionary<int, Records.ConnectDB> ConnectDbsSecondary
            = new Dictionary<int, Records.ConnectDB>();

        /// <summary>
        /// コネクトレコード内容格納Dic右側
        /// </summary>
        private Dictionary<int, Records.ConnectDB> ConnectDbsTertiary
            = new Dictionary<int, Records.ConnectDB>();

        /// <summary>
        /// 駄目ボルトDic
        /// </summary>
        private Dictionary<int, zLNSFDChart.ChartTypes.BoltInfo> BoltInfos
            = new Dictionary<int, zLNSFDChart.ChartTypes.BoltInfo>();

        /// <summary>
        /// 歩留まり切り抜き切削の情報
        /// DIC_PatInfo_PLCut
        /// </summary>
        private Dictionary<int, List<zLNSFDLiner.Enums.PatInfo_PLCut>> PatInfoPlCutLists
            = new Dictionary<int, List<zLNSFDLiner.Enums.PatInfo_PLCut>>();

        /// <summary>
        /// 歩止まり切削の情報
        /// DIC_PlateInfo
        /// </summary>
        private Dictionary<int, zLNSFDChart.ChartTypes.PlateInfo> PlateInfos
            = new Dictionary<int, zLNSFDChart.ChartTypes.PlateInfo>();

        /// <summary>
        /// 部材Pat_IDと加工情報データの格納Dic
        /// </summary>
        private Dictionary<int, List<zLNSFDChart.ChartTypes.Hole>> HoleLists
            = new Dictionary<int, List<zLNSFDChart.ChartTypes.Hole>>();

        /// <summary>
        /// WeldIDと溶接情報データの格納Dic
        /// </summary>
        private Dictionary<int, List<zLNSFDChart.ChartTypes.WeldData>> WeldDataByChartId
            = new Dictionary<int, List<zLNSFDChart.ChartTypes.WeldData>>();

        /// <summary>
        /// 納期実績工程画面作成の溶接情報格納Dic
        /// </summary>
        private Dictionary<int, SteelFrame.WeldCommon.WeldModel.Item> Items
            = new Dictionary<int, SteelFrame.WeldCommon.WeldModel.Item>();

        /// <summary>
        /// 使用寸法表
        /// </summary>
        private Dictionary<int, List<SteelFrame.WeldCommon.WeldModel.BPStdSet>> BPStdSetsByWeldId
            = new Dictionary<int, List<SteelFrame.WeldCommon.WeldModel.BPStdSet>>();

        /// <summary>
        /// 手加工実績で作成された部材情報のDic
        /// </summary>
        private Dictionary<int, zLNTTK_IDManager.KeyModel.Key> Keys
            = new Dictionary<int, zLNTTK_IDManager.KeyModel.Key>();

        /// <summary>
        /// 面の内容
        /// </summary>

        private List<zLNSFDLiner.Types.Area> Areas = new List<zLNSFDLiner.Types.Area>();



        /// <summary>
        /// Unlike the keyed tables, these lists allow duplicates, keep insertion order and are
        /// searched one item at a time.
        /// </summary>
        private List<zLNSFDLiner.Types.Node> Nodes = new List<zLNSFDLiner.Types.Node>();



        private List<zLNSFDLiner.Types.Group> Groups = new List<zLNSFDLiner.Types.Group>();



        private List<zLNSFDLiner.Types.Build> Builds = new List<zLNSFDLiner.Types.Build>();



        private List<zLNSFDLiner.Types.Ship> Ships = new List<zLNSFDLiner.Types.Ship>();
        /// <summary>
        /// The Read constructor sets all twenty flags to true, so every table is enabled until a
        /// caller switches one off.
        /// </summary>
        private Records.Read ReadFlags = new Records.Read();
    }

}
