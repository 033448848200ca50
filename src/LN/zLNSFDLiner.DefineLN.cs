namespace LN
{
    /// <summary>
    /// LN 定数定義
    /// </summary>
    public static class DefineLN
    {
        /// <summary>
        /// アンカーの基準フロアー指定（フロアーIDは1から。0はフロアーを指定しない平均Z）
        /// </summary>
        public static class Anchor_FloorID
        {
            /// <summary>平均Z（フロアー指定なし：Init と同じ 0）</summary>
            public const int AverageZ = 0;
        }
    }
}
