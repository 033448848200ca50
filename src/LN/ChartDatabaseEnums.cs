namespace LN
{
    public partial class ChartDatabase
    {
        /// <summary>
        /// Enum members keep declaration order, so their integer values run from 0; inserting a
        /// member shifts every later value.
        /// </summary>
        public static class ChartDatabaseEnums
        {
            /// <summary>
            /// 構成部品の種類
            /// </summary>
            public enum BasisKind
            {

                /// <summary>
                /// 面
                /// </summary>
                AreaData,

                /// <summary>
                /// 交点
                /// </summary>
                Node,

                /// <summary>
                /// 線部材交点
                /// </summary>
                NodeLn,

                /// <summary>
                /// ピース
                /// </summary>
                Group,

                /// <summary>
                /// マクロで作成された面
                /// </summary>
                Face_DBC,

                /// <summary>
                /// マクロで作成された面
                /// </summary>
                Face_DBCLn,

                /// <summary>
                /// マクロで作成された鋼材の面
                /// </summary>
                Face_Purlin,

                /// <summary>
                /// パネル
                /// </summary>
                Panel,

                /// <summary>
                /// 線部材パネル
                /// </summary>
                PanelLn,

                /// <summary>
                /// セットアップ
                /// </summary>
                Setu,

                /// <summary>
                /// 船殻号機
                /// </summary>
                Build,

                /// <summary>
                /// 船名
                /// </summary>
                Ship,

                /// <summary>
                /// 階
                /// </summary>
                Floor
            }

            /// <summary>
            /// コネクトの設置方向
            /// </summary>
            public enum ConnectKind
            {

                /// <summary>
                /// 左端部
                /// </summary>
                Left,

                /// <summary>
                /// 中間
                /// </summary>
                Middle,

                /// <summary>
                /// 右端部
                /// </summary>
                Right,
            }
        }
    }
}
