// Stand-in for the maker's Geometry library, written from the program's callers.
// zDLMDBRead_All: Access (.mdb) reader returning whole tables.
using System;
using System.Data;

namespace Geometry
{
    /// <summary>
    /// MDBファイルの読込（テーブル単位）
    /// </summary>
    public class zDLMDBRead_All
    {
        public zDLMDBRead_All() { }

        public bool prpMode_XML { get; set; }

        public void Open(string xPath, string xTempFolder) { throw new NotImplementedException(); }
        public void Get_Data_SQL(string xSQL, string xTableName, out DataTable rTable) { throw new NotImplementedException(); }
        public void Close() { throw new NotImplementedException(); }
    }
}
