namespace LN
{
    /// <summary>
    /// LN SFD 單張差異化檔
    /// </summary>
    public partial class zLNSFDChart
    {
        /// <summary>
        /// 常數集合
        /// </summary>
        public static class Connections
        {
            /// <summary>
            /// 螺栓接合段
            /// </summary>
            public class ConnectGroup
            {
                /// <summary>
                /// 預設
                /// </summary>
                public ConnectGroup()
                {
                }
            }
        }
    }
}
