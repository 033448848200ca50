/*
 * Holds fixed names for layer files: the .xml and .F6x extensions, the layer folder name and two
 * folder-name prefixes. Both prefixes are read from zLNLayerSetting's resource class
 * zR4Language.Res when LayerConstants is initialized, so unlike the const extensions they are not
 * compile-time values.
 */
using System.Collections.Concurrent;

namespace LN
{
    /// <summary>
    /// The outer class has no members of its own, so callers qualify fully, for example
    /// zLNLayerSetting.LayerConstants.LayFileFolder.
    /// </summary>
    public static class zLNLayerSetting
    {
        /// <summary>
        /// 階層レイヤーの定数
        /// 例：共通、配置
        /// </summary>
        public static class LayerConstants
        {
            /// <summary>
            /// xmlレイヤファイルの拡張子
            /// </summary>
            public const string LayXmlFileExtension = ".xml";

            /// <summary>
            /// 基板に出力するF6xレイヤファイルの拡張子
            /// </summary>
            public const string LayF6xFileExtension = ".F6x";

            /// <summary>
            /// LNレイヤフォルダ名
            /// </summary>
            public static readonly string LayFileFolder = "LNP-Layer";

            /// <summary>
            /// 共通レイヤのフォルダ名プリフィックス
            /// </summary>
            public static readonly string ComFolderPrefix = zR4Language.Res.共通レイヤー_ID232;

            /// <summary>
            /// 配置Lの共通呼び方
            /// </summary>
            public static readonly string Real4FolderPrefix = zR4Language.Res.配置レイヤー_ID15481;

        }


    }
}
