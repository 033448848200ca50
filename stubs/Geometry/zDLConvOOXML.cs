// Stand-in for the maker's Geometry library, written from the program's callers.
// zDLConvOOXML: converts an Access (.mdb) master into an xlsx-format (OOXML) .mst file.
using System;

namespace Geometry
{
    /// <summary>
    /// MDB→OOXML変換
    /// </summary>
    public static class zDLConvOOXML
    {
        /// <summary>
        /// 列挙
        /// </summary>
        public static class enm
        {
            /// <summary>
            /// 変換元MDBのバージョン
            /// </summary>
            public enum DBVersion
            {
                e2007,
            }

            /// <summary>
            /// 変換先ファイルの種類
            /// </summary>
            public enum FileType
            {
                MST_Old,
            }
        }

        /// <summary>
        /// 型定義
        /// </summary>
        public static class typ
        {
            /// <summary>
            /// 変換情報
            /// </summary>
            public class Info
            {
                public enm.DBVersion DBVersion;
                public string MDBPath = "";
                public enm.FileType FileType;
                public string Path = "";
                public string FileName = "";
                public string TempPath = "";
                public bool TempFileDelFlg;

                public Info() { }
            }
        }

        public static void Conv(typ.Info xInfo) { throw new NotImplementedException(); }
    }
}
