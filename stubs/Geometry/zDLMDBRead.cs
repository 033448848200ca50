// Stand-in for the maker's Geometry library, written from the program's callers.
// zDLMDBRead: Access (.mdb) files over System.Data.OleDb.
using System;
using System.Data;
using System.Data.OleDb;

namespace Geometry
{
    /// <summary>
    /// MDBファイルの読込
    /// </summary>
    public class zDLMDBRead
    {
        /// <summary>
        /// 型定義（呼び出し側が using static で取り込む）
        /// </summary>
        public static class typ { }

        public zDLMDBRead() { }

        public OleDbConnection prpConnection { get { throw new NotImplementedException(); } }

        public void Open(string xPath) { throw new NotImplementedException(); }
        public void Close() { throw new NotImplementedException(); }
        public void Get_Data_SQL(string xSQL, string xTableName, ref OleDbDataAdapter rAdapter, ref DataTable rTable) { throw new NotImplementedException(); }
        public void Get_Data_SQL_ReadOnly(string xSQL, string xTableName, ref DataTable rTable) { throw new NotImplementedException(); }
        public void Get_Data_StoredProcesure(string xQueryName, ref DataTable rTable) { throw new NotImplementedException(); }
        public static void Get_DataTableByReader(string xTableName, ref OleDbDataReader rReader, ref DataTable rTable) { throw new NotImplementedException(); }
    }
}
