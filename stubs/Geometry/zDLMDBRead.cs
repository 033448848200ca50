// Stand-in for the maker's Geometry library, written from the program's callers.
// zDLMDBRead: Access (.mdb) files over System.Data.OleDb (needs the Jet/ACE OLE DB provider).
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

        /// <summary>接続</summary>
        private OleDbConnection connection;

        public zDLMDBRead() { }

        /// <summary>
        /// 開いている接続（呼び出し側がコマンドを作るのに使う）
        /// </summary>
        public OleDbConnection prpConnection
        {
            get { return connection; }
        }

        /// <summary>
        /// MDBファイルを開く
        /// </summary>
        /// <param name="xPath">MDBファイル名</param>
        public void Open(string xPath)
        {
            Close();
            OleDbConnection cn = new OleDbConnection(ConnectionString(xPath));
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

        /// <summary>
        /// SQLの結果を更新できる形で取得（アダプタのUpdateでMDBに書き戻せる）
        /// </summary>
        /// <param name="xSQL">SQL</param>
        /// <param name="xTableName">テーブル名</param>
        /// <param name="rAdapter">アダプタ（INSERT/UPDATE/DELETEのコマンド付き）</param>
        /// <param name="rTable">データ</param>
        public void Get_Data_SQL(string xSQL, string xTableName, ref OleDbDataAdapter rAdapter, ref DataTable rTable)
        {
            OleDbDataAdapter adapter = new OleDbDataAdapter(xSQL, OpenConnection());
            // The builder hooks the adapter and makes its INSERT/UPDATE/DELETE commands on Update.
            OleDbCommandBuilder builder = new OleDbCommandBuilder(adapter);
            builder.QuotePrefix = "[";
            builder.QuoteSuffix = "]";
            DataTable table = new DataTable(xTableName);
            adapter.Fill(table);
            rAdapter = adapter;
            rTable = table;
        }

        /// <summary>
        /// SQLの結果を取得（読込専用）
        /// </summary>
        /// <param name="xSQL">SQL</param>
        /// <param name="xTableName">テーブル名</param>
        /// <param name="rTable">データ</param>
        public void Get_Data_SQL_ReadOnly(string xSQL, string xTableName, ref DataTable rTable)
        {
            DataTable table = new DataTable(xTableName);
            using (OleDbDataAdapter adapter = new OleDbDataAdapter(xSQL, OpenConnection()))
            {
                adapter.Fill(table);
            }
            rTable = table;
        }

        /// <summary>
        /// MDBに保存されたクエリを実行して結果を取得
        /// </summary>
        /// <param name="xQueryName">クエリ名</param>
        /// <param name="rTable">データ</param>
        public void Get_Data_StoredProcesure(string xQueryName, ref DataTable rTable)
        {
            DataTable table = new DataTable(xQueryName);
            using (OleDbCommand cmd = new OleDbCommand(xQueryName, OpenConnection()))
            {
                cmd.CommandType = CommandType.StoredProcedure;
                using (OleDbDataAdapter adapter = new OleDbDataAdapter(cmd))
                {
                    adapter.Fill(table);
                }
            }
            rTable = table;
        }

        /// <summary>
        /// リーダーの全行をテーブルに読み込む（リーダーは閉じる）
        /// </summary>
        /// <param name="xTableName">テーブル名</param>
        /// <param name="rReader">リーダー</param>
        /// <param name="rTable">データ</param>
        public static void Get_DataTableByReader(string xTableName, ref OleDbDataReader rReader, ref DataTable rTable)
        {
            if (rTable == null) rTable = new DataTable();
            rTable.TableName = xTableName;
            rTable.Load(rReader);
            if (!rReader.IsClosed) rReader.Close();
        }

        private OleDbConnection OpenConnection()
        {
            if (connection == null) throw new InvalidOperationException("The database is not open.");
            return connection;
        }

        /// <summary>
        /// MDB用の接続文字列（Jet OLE DBプロバイダ）
        /// </summary>
        internal static string ConnectionString(string xPath)
        {
            OleDbConnectionStringBuilder csb = new OleDbConnectionStringBuilder();
            csb.Provider = "Microsoft.Jet.OLEDB.4.0";
            csb.DataSource = xPath;
            return csb.ConnectionString;
        }
    }
}
