/*
 * Defines the nested record types of ChartDatabase: Read, a set of public per-table switches that
 * all start true, and Material, DataInfoDB, Pair and ConnectDB, each pairing an int ID with one
 * payload object. Every payload record has two constructors: a parameterless one giving ID 0 and a
 * freshly constructed payload, and a copy constructor that copies the ID and builds a new payload
 * from the source's payload.
 */
namespace LN
{
    public partial class ChartDatabase
    {
        /// <summary>
        /// A static class cannot be instantiated; it only groups the record types so they are named
        /// ChartDatabase.Records.X.
        /// </summary>
        public static class Records
        {
            /// <summary>
            /// 読み取るテーブルの設定
            /// </summary>
            public class Read
            {
                /// <summary>
                /// Public mutable fields, so a caller can clear any flag after the constructor has
                /// set it.
                /// </summary>
                public bool BasisFlg;

                public bool BoltInfoFlg;

                public bool BPStdSetFlg;

                public bool BzMatInfoFlg;

                public bool ChartDataFlg;

                public bool ConnectFlg;

                public bool DataInfoFlg;

                public bool FloorFlg;

                public bool KeyPlanFlg;

                public bool PaintFlg;

                public bool PairDataFlg;

                public bool PatHoleFlg;

                public bool PatInfo_PLCutFlg;

                public bool PatJointFlg;

                public bool PlateInfoFlg;

                public bool ProductFlg;

                public bool ProductShapeFlg;

                public bool TTK_KeyFlg;

                public bool WeldDataFlg;

                public bool WeldItemFlg;

                /// <summary>
                /// Every flag is set explicitly because a bool field would otherwise start false;
                /// any new flag must be set here too or it will default to off.
                /// </summary>
                public Read()
                {
                    BasisFlg = true;
                    BoltInfoFlg = true;
                    BPStdSetFlg = true;
                    BzMatInfoFlg = true;
                    ChartDataFlg = true;
                    ConnectFlg = true;
                    DataInfoFlg = true;
                    FloorFlg = true;
                    KeyPlanFlg = true;
                    PaintFlg = true;
                    PairDataFlg = true;
                    PatHoleFlg = true;
                    PatInfo_PLCutFlg = true;
                    PatJointFlg = true;
                    PlateInfoFlg = true;
                    ProductFlg = true;
                    ProductShapeFlg = true;
                    TTK_KeyFlg = true;
                    WeldDataFlg = true;
                    WeldItemFlg = true;
                }
            }

            /// <summary>
            /// 材質
            /// </summary>
            public class Material
            {
                /// <summary>
                /// ID
                /// </summary>
                public int ID;

                public SteelFrame.BarModel.BarTypes.Material BzMatInfo;

                public Material()
                {
                    ID = 0;
                    BzMatInfo = new SteelFrame.BarModel.BarTypes.Material();
                }

                /// <summary>
                /// Copy constructor; a null vobjData throws NullReferenceException at the first
                /// field access.
                /// </summary>
                public Material(ChartDatabase.Records.Material vobjData)
                {
                    ID = vobjData.ID;
                    // new gives the copy its own BzMatInfo object instead of sharing the source's
                    // reference; how deep that copy goes depends on the Material constructor it
                    // calls.
                    BzMatInfo = new SteelFrame.BarModel.BarTypes.Material(vobjData.BzMatInfo);
                }
            }

            /// <summary>
            /// 部材情報
            /// </summary>
            public class DataInfoDB
            {
                /// <summary>
                /// ChartDataの対象ID
                /// </summary>
                public int ChartDataID;

                /// <summary>
                /// 部材情報
                /// </summary>
                public zLNSFDLiner.Types.DataInfo DataInfo;

                public DataInfoDB()
                {
                    ChartDataID = 0;
                    // The parameterless constructor leaves ChartDataID at 0 with an empty
                    // DataInfo, so the payload is not null.
                    DataInfo = new zLNSFDLiner.Types.DataInfo();
                }

                public DataInfoDB(ChartDatabase.Records.DataInfoDB vobjData)
                {
                    ChartDataID = vobjData.ChartDataID;
                    // Same copy pattern as Material: the ID is copied and the payload is rebuilt
                    // through its type's copy constructor.
                    DataInfo = new zLNSFDLiner.Types.DataInfo(vobjData.DataInfo);
                }
            }

            /// <summary>
            /// 構面の組み合わせ情報
            /// </summary>
            public class Pair
            {

                /// <summary>
                /// ChartDataの対象ID
                /// </summary>
                public int ChartDataID;

                /// <summary>
                /// ペアチャート
                /// </summary>
                public zLNSFDChart.ChartTypes.PairData PairData;

                public Pair()
                {
                    ChartDataID = 0;
                    PairData = new zLNSFDChart.ChartTypes.PairData();
                }

                public Pair(ChartDatabase.Records.Pair vobjData)
                {
                    ChartDataID = vobjData.ChartDataID;
                    // Builds a separate PairData from the source's, so the new Pair does not share
                    // that object with vobjData.
                    PairData = new zLNSFDChart.ChartTypes.PairData(vobjData.PairData);
                }
            }

            /// <summary>
            /// コネクト
            /// </summary>
            public class ConnectDB
            {
                /// <summary>
                /// ChartDataの対象ID
                /// </summary>
                public int ChartDataID;

                /// <summary>
                /// コネクト
                /// </summary>
                public zLNSFDChart.ChartTypes.Connect Connect;

                public ConnectDB()
                {
                    ChartDataID = 0;
                    Connect = new zLNSFDChart.ChartTypes.Connect();
                }

                /// <summary>
                /// Copy constructor like the others: a null vobjData throws on reading ChartDataID,
                /// and the result owns a new Connect object built from the source's.
                /// </summary>
                public ConnectDB(ChartDatabase.Records.ConnectDB vobjData)
                {
                    ChartDataID = vobjData.ChartDataID;
                    Connect = new zLNSFDChart.ChartTypes.Connect(vobjData.Connect);
                }
            }
        }
    }
}
