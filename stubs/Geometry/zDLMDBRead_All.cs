// Stand-in for the maker's Geometry library, written from the program's callers.
// zDLMDBRead_All: Access (.mdb) reader returning whole tables, over System.Data.OleDb.
using System;
using System.Data;
using System.Data.OleDb;

namespace Geometry
{
    /// <summary>
    /// MDBファイルの読込（テーブル単位）
    /// prpMode_XML（64bitプロセス用）も同じOLE DB接続で読む。
    /// </summary>
    public class zDLMDBRead_All
    {
        /// <summary>接続</summary>
        private OleDbConnection connection;

        public zDLMDBRead_All() { }

        /// <summary>
        /// XML経由で読むモード
        /// </summary>
        public bool prpMode_XML { get; set; }

        /// <summary>
        /// MDBファイルを開く
        /// </summary>
        /// <param name="xPath">MDBファイル名</param>
        /// <param name="xTempFolder">作業フォルダ</param>
        public void Open(string xPath, string xTempFolder)
        {
            Close();
            OleDbConnection cn = new OleDbConnection(zDLMDBRead.ConnectionString(xPath));
            try
            {
                cn.Open();
            }
            catch
            {
                cn.Dispose();
                throw;
            }
            connection = cn;
        }

        /// <summary>
        /// SQLの結果を取得
        /// </summary>
        /// <param name="xSQL">SQL</param>
        /// <param name="xTableName">テーブル名</param>
        /// <param name="rTable">データ</param>
        public void Get_Data_SQL(string xSQL, string xTableName, out DataTable rTable)
        {
            if (connection == null) throw new InvalidOperationException("The database is not open.");
            rTable = new DataTable(xTableName);
            using (OleDbDataAdapter adapter = new OleDbDataAdapter(xSQL, connection))
            {
                adapter.Fill(rTable);
            }
        }

        /// <summary>
        /// MDBファイルを閉じる
        /// </summary>
        public void Close()
        {
            if (connection != null)
            {
                connection.Close();
                connection.Dispose();
                connection = null;
            }
        }
    }
}
