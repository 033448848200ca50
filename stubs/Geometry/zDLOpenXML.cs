// Stand-in for the maker's Geometry library, written from the program's callers.
// zDLOpenXML: reads and writes the sheets of an xlsx-format (OOXML) workbook.
using System;
using System.Collections.Generic;

namespace Geometry
{
    /// <summary>
    /// OOXML（xlsx形式）ブックの読み書き
    /// </summary>
    public class zDLOpenXML : IDisposable
    {
        /// <summary>
        /// 型定義
        /// </summary>
        public static class typ
        {
            /// <summary>
            /// 読込データ（1行分）
            /// </summary>
            public class Data
            {
                /// <summary>
                /// 行のセルの値（A列から）
                /// </summary>
                public List<string> Value = new List<string>();
            }

            /// <summary>
            /// 書込情報（1シート分）
            /// </summary>
            public class WriteInfo
            {
                /// <summary>
                /// シート名
                /// </summary>
                public string SheetName = "";

                /// <summary>
                /// 行番号（0から）→セルの値
                /// </summary>
                public Dictionary<int, List<object>> Data = new Dictionary<int, List<object>>();

                public WriteInfo() { }
            }
        }

        public zDLOpenXML() { }

        public void Open(string xPath) { throw new NotImplementedException(); }
        public void GetData(string xSheetName, out List<typ.Data> rData) { throw new NotImplementedException(); }
        public void Write(string xPath, List<typ.WriteInfo> xInfo) { throw new NotImplementedException(); }
        public void Write(string xPath, typ.WriteInfo xInfo, bool xNewFile) { throw new NotImplementedException(); }

        public void Dispose() { }
    }
}
