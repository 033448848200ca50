// Stand-in for the maker's Geometry library, written from the program's callers.
// zDLConvOOXML: converts an Access (.mdb) master into an xlsx-format (OOXML) .mst file.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.IO;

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
            /// 変換元MDBを読むデータベースエンジン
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
                /// <summary>
                /// 旧形式のMST：テーブル毎に1シート、1行目に"1"、2行目に列名、3行目からデータ
                /// </summary>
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
                /// <summary>変換元MDBを読むデータベースエンジン</summary>
                public enm.DBVersion DBVersion;
                /// <summary>変換元MDBファイル名</summary>
                public string MDBPath = "";
                /// <summary>変換先ファイルの種類</summary>
                public enm.FileType FileType;
                /// <summary>変換先フォルダ</summary>
                public string Path = "";
                /// <summary>変換先ファイル名</summary>
                public string FileName = "";
                /// <summary>作業ファイルを作るフォルダ</summary>
                public string TempPath = "";
                /// <summary>True:変換後に作業ファイルを消す</summary>
                public bool TempFileDelFlg;

                public Info() { }
            }
        }

        /// <summary>
        /// MDBの全テーブルをMSTに変換する（作業フォルダに作ってから変換先にコピー）
        /// </summary>
        /// <param name="xInfo">変換情報</param>
        public static void Conv(typ.Info xInfo)
        {
            List<zDLOpenXML.typ.WriteInfo> sheets = new List<zDLOpenXML.typ.WriteInfo>();
            using (OleDbConnection cn = new OleDbConnection(ConnectionString(xInfo)))
            {
                cn.Open();
                DataTable tables = cn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });
                foreach (DataRow tr in tables.Rows)
                {
                    string name = tr["TABLE_NAME"].ToString();
                    DataTable dt = new DataTable(name);
                    using (OleDbDataAdapter adapter = new OleDbDataAdapter("SELECT * FROM [" + name + "]", cn))
                    {
                        adapter.Fill(dt);
                    }
                    sheets.Add(ToSheet(dt));
                }
            }

            string temp = zDLFile.AddFolderYen(xInfo.TempPath) + System.IO.Path.GetRandomFileName();
            using (zDLOpenXML ox = new zDLOpenXML())
            {
                ox.Write(temp, sheets);
            }
            File.Copy(temp, zDLFile.AddFolderYen(xInfo.Path) + xInfo.FileName, true);
            if (xInfo.TempFileDelFlg) File.Delete(temp);
        }

        /// <summary>
        /// テーブル→シート（1行目"1"、2行目列名、3行目からデータ。NULLは空文字）
        /// </summary>
        private static zDLOpenXML.typ.WriteInfo ToSheet(DataTable xTable)
        {
            zDLOpenXML.typ.WriteInfo info = new zDLOpenXML.typ.WriteInfo();
            info.SheetName = xTable.TableName;
            int r = 0;
            info.Data.Add(r++, new List<object> { "1" });
            List<object> head = new List<object>();
            foreach (DataColumn col in xTable.Columns) head.Add(col.ColumnName);
            info.Data.Add(r++, head);
            foreach (DataRow row in xTable.Rows)
            {
                List<object> values = new List<object>();
                foreach (DataColumn col in xTable.Columns) values.Add(row[col].ToString());
                info.Data.Add(r++, values);
            }
            return info;
        }

        /// <summary>
        /// MDB用の接続文字列（e2007はACE OLE DBプロバイダ）
        /// </summary>
        private static string ConnectionString(typ.Info xInfo)
        {
            OleDbConnectionStringBuilder csb = new OleDbConnectionStringBuilder();
            csb.Provider = "Microsoft.ACE.OLEDB.12.0";
            csb.DataSource = xInfo.MDBPath;
            return csb.ConnectionString;
        }
    }
}
