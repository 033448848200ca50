// Stand-in for the maker's Geometry library, written from the program's callers.
// zDLSQLite: the chart database (SFDChart.dbr4) over SQLite (Mono.Data.Sqlite).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Mono.Data.Sqlite;

namespace Geometry
{
    /// <summary>
    /// SQLiteデータベースのアクセス
    /// 読込: DB_Open → Read_Open/ReadSQL_Open → Read/GetData… → Read_Close → DB_Close
    /// 作成: DB_Open → CreateTable_Open → CreateAddField… → CreateTable_Close → DB_Close
    /// 書込: DB_WriteOpen → Write_Open(テーブル毎) → AddNew → WriteData… → Update → DB_WriteClose
    /// </summary>
    public class zDLSQLite : IDisposable
    {
        /// <summary>
        /// 列の型
        /// </summary>
        public static class FieldKinds
        {
            /// <summary>
            /// 列の型（名前の違う同じ型は同じ値）
            /// </summary>
            public enum DataType
            {
                Integer = 1,
                IntegerType = 1,
                Real = 2,
                Double = 2,
                DoubleType = 2,
                Text = 3,
                TEXT = 3,
                String = 3,
                StringType = 3,
                BooleanType = 4,
            }
        }

        /// <summary>接続</summary>
        private SqliteConnection connection;

        /// <summary>書込中のトランザクション（DB_WriteOpen～DB_WriteClose）</summary>
        private SqliteTransaction transaction;

        /// <summary>読込中のコマンドとリーダー</summary>
        private SqliteCommand readCommand;
        private SqliteDataReader reader;

        /// <summary>作成中のテーブル名と列定義</summary>
        private string createTable;
        private List<string> createFields = new List<string>();

        /// <summary>追加中の行（テーブル名、列名と値）</summary>
        private string addTable;
        private List<string> addFields = new List<string>();
        private List<object> addValues = new List<object>();

        /// <summary>INSERT文ごとのコマンド（同じ列の並びの行で使い回す）</summary>
        private Dictionary<string, SqliteCommand> insertCommands = new Dictionary<string, SqliteCommand>();

        public zDLSQLite() { }

        #region 接続
        /// <summary>
        /// データベースを開く（ファイルが無い場合は新規作成）
        /// </summary>
        /// <param name="xPath">ファイル名</param>
        public void DB_Open(string xPath)
        {
            Close();
            SqliteConnectionStringBuilder csb = new SqliteConnectionStringBuilder();
            csb.DataSource = xPath;
            csb.Version = 3;
            connection = new SqliteConnection(csb.ToString());
            connection.Open();
        }

        /// <summary>
        /// データベースを閉じる
        /// </summary>
        public void DB_Close()
        {
            Close();
        }

        /// <summary>
        /// 書込用にデータベースを開く（DB_WriteCloseまでを1つのトランザクションで書く）
        /// </summary>
        /// <param name="xPath">ファイル名</param>
        public void DB_WriteOpen(string xPath)
        {
            DB_Open(xPath);
            transaction = connection.BeginTransaction();
        }

        /// <summary>
        /// 書込を確定してデータベースを閉じる
        /// </summary>
        public void DB_WriteClose()
        {
            if (transaction != null)
            {
                transaction.Commit();
                transaction.Dispose();
                transaction = null;
            }
            Close();
        }
        #endregion

        #region テーブル作成
        /// <summary>
        /// テーブル作成の開始
        /// </summary>
        /// <param name="xTable">テーブル名</param>
        public void CreateTable_Open(string xTable)
        {
            createTable = xTable;
            createFields.Clear();
        }

        /// <summary>
        /// 作成するテーブルに列を追加
        /// </summary>
        /// <param name="xField">列名</param>
        /// <param name="xType">列の型</param>
        public void CreateAddField(string xField, FieldKinds.DataType xType)
        {
            if (createTable == null) throw new InvalidOperationException("CreateTable_Open has not been called.");
            createFields.Add(Quote(xField) + " " + SqlType(xType));
        }

        /// <summary>
        /// テーブルを作成する
        /// </summary>
        public void CreateTable_Close()
        {
            if (createTable == null) throw new InvalidOperationException("CreateTable_Open has not been called.");
            string sql = "CREATE TABLE " + Quote(createTable) + " (" + string.Join(", ", createFields) + ")";
            createTable = null;
            createFields.Clear();
            Execute(sql);
        }
        #endregion

        #region 読込
        /// <summary>
        /// テーブルの全行を読み込む
        /// </summary>
        /// <param name="xTable">テーブル名</param>
        public void Read_Open(string xTable)
        {
            ReadSQL_Open("SELECT * FROM " + Quote(xTable));
        }

        /// <summary>
        /// SQLの結果を読み込む
        /// </summary>
        /// <param name="xSQL">SQL</param>
        public void ReadSQL_Open(string xSQL)
        {
            Read_Close();
            readCommand = NewCommand(xSQL);
            reader = readCommand.ExecuteReader();
        }

        /// <summary>
        /// 次の行へ進む
        /// </summary>
        /// <returns>True:行がある False:終わり</returns>
        public bool Read()
        {
            if (reader == null) throw new InvalidOperationException("Read_Open has not been called.");
            return reader.Read();
        }

        /// <summary>
        /// 読込を終了する
        /// </summary>
        public void Read_Close()
        {
            if (reader != null)
            {
                reader.Close();
                reader = null;
            }
            if (readCommand != null)
            {
                readCommand.Dispose();
                readCommand = null;
            }
        }

        /// <summary>
        /// 現在の行の値を指定の型で取得（NULLはDBNull.Value）
        /// </summary>
        /// <param name="xField">列名</param>
        /// <param name="xType">型</param>
        public object GetData(string xField, FieldKinds.DataType xType)
        {
            object v = RawValue(xField);
            if (v == DBNull.Value) return v;
            switch (xType)
            {
                case FieldKinds.DataType.Integer:
                    return ToInteger(v);
                case FieldKinds.DataType.Real:
                    return Convert.ToDouble(v, CultureInfo.InvariantCulture);
                case FieldKinds.DataType.BooleanType:
                    return ToBoolean(v);
                default:
                    return Convert.ToString(v, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// 現在の行の整数値（NULLは0）
        /// </summary>
        public int GetData_INTEGER(string xField)
        {
            object v = RawValue(xField);
            if (v == DBNull.Value) return 0;
            return ToInteger(v);
        }

        /// <summary>
        /// 現在の行の実数値（NULLは0）
        /// </summary>
        public double GetData_REAL(string xField)
        {
            object v = RawValue(xField);
            if (v == DBNull.Value) return 0.0;
            return Convert.ToDouble(v, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 現在の行の文字列（NULLは空文字）
        /// </summary>
        public string GetData_TEXT(string xField)
        {
            object v = RawValue(xField);
            if (v == DBNull.Value) return "";
            return Convert.ToString(v, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 現在の行の真偽値（NULLはFalse、数値は0以外がTrue）
        /// </summary>
        public bool GetData_BOOLEAN(string xField)
        {
            object v = RawValue(xField);
            if (v == DBNull.Value) return false;
            return ToBoolean(v);
        }
        #endregion

        #region 書込
        /// <summary>
        /// テーブルを書込用に開く（今の行を消して、この書込の行で置き換える）
        /// </summary>
        /// <param name="xTable">テーブル名</param>
        public void Write_Open(string xTable)
        {
            Execute("DELETE FROM " + Quote(xTable));
        }

        /// <summary>
        /// 新しい行の追加を開始
        /// </summary>
        /// <param name="xTable">テーブル名</param>
        public void AddNew(string xTable)
        {
            addTable = xTable;
            addFields.Clear();
            addValues.Clear();
        }

        /// <summary>
        /// 追加中の行に値を設定
        /// </summary>
        /// <param name="xField">列名</param>
        /// <param name="xValue">値</param>
        /// <param name="xType">型</param>
        public void WriteData(string xField, object xValue, FieldKinds.DataType xType)
        {
            if (addTable == null) throw new InvalidOperationException("AddNew has not been called.");
            object v = ToDbValue(xValue, xType);
            int idx = addFields.IndexOf(xField);
            if (idx < 0)
            {
                addFields.Add(xField);
                addValues.Add(v);
            }
            else
            {
                addValues[idx] = v;
            }
        }

        /// <summary>
        /// 追加中の行をテーブルに書き込む
        /// </summary>
        public void Update()
        {
            if (addTable == null) throw new InvalidOperationException("AddNew has not been called.");
            StringBuilder sql = new StringBuilder();
            sql.Append("INSERT INTO ").Append(Quote(addTable));
            if (addFields.Count == 0)
            {
                sql.Append(" DEFAULT VALUES");
            }
            else
            {
                sql.Append(" (");
                for (int i = 0; i < addFields.Count; i++)
                {
                    if (i > 0) sql.Append(", ");
                    sql.Append(Quote(addFields[i]));
                }
                sql.Append(") VALUES (");
                for (int i = 0; i < addFields.Count; i++)
                {
                    if (i > 0) sql.Append(", ");
                    sql.Append("@p").Append(i);
                }
                sql.Append(")");
            }
            string text = sql.ToString();
            SqliteCommand cmd;
            if (!insertCommands.TryGetValue(text, out cmd))
            {
                cmd = NewCommand(text);
                for (int i = 0; i < addFields.Count; i++)
                {
                    cmd.Parameters.Add(new SqliteParameter("@p" + i));
                }
                insertCommands.Add(text, cmd);
            }
            for (int i = 0; i < addValues.Count; i++)
            {
                cmd.Parameters[i].Value = addValues[i];
            }
            cmd.ExecuteNonQuery();
            addTable = null;
            addFields.Clear();
            addValues.Clear();
        }
        #endregion

        /// <summary>
        /// 閉じる（確定していない書込は取り消す）
        /// </summary>
        public void Dispose()
        {
            Close();
        }

        #region 内部処理
        private void Close()
        {
            Read_Close();
            foreach (SqliteCommand cmd in insertCommands.Values) cmd.Dispose();
            insertCommands.Clear();
            addTable = null;
            createTable = null;
            if (transaction != null)
            {
                transaction.Rollback();
                transaction.Dispose();
                transaction = null;
            }
            if (connection != null)
            {
                connection.Close();
                connection.Dispose();
                connection = null;
            }
        }

        private SqliteCommand NewCommand(string xSQL)
        {
            if (connection == null) throw new InvalidOperationException("The database is not open.");
            SqliteCommand cmd = connection.CreateCommand();
            cmd.CommandText = xSQL;
            cmd.Transaction = transaction;
            return cmd;
        }

        private void Execute(string xSQL)
        {
            using (SqliteCommand cmd = NewCommand(xSQL))
            {
                cmd.ExecuteNonQuery();
            }
        }

        private object RawValue(string xField)
        {
            if (reader == null) throw new InvalidOperationException("Read_Open has not been called.");
            int i = reader.GetOrdinal(xField);
            // Mono.Data.Sqlite gives a REAL column as float; the stored value is a double.
            if (!reader.IsDBNull(i) && reader.GetFieldType(i) == typeof(float)) return reader.GetDouble(i);
            return reader.GetValue(i);
        }

        /// <summary>
        /// 名前を識別子として囲む（呼び出し側で [ ] や " " で囲んだ名前はそのまま）
        /// </summary>
        private static string Quote(string xName)
        {
            if (xName.Length >= 2
                && ((xName[0] == '[' && xName[xName.Length - 1] == ']')
                    || (xName[0] == '"' && xName[xName.Length - 1] == '"')))
            {
                return xName;
            }
            return "\"" + xName.Replace("\"", "\"\"") + "\"";
        }

        private static string SqlType(FieldKinds.DataType xType)
        {
            switch (xType)
            {
                case FieldKinds.DataType.Integer: return "INTEGER";
                case FieldKinds.DataType.Real: return "REAL";
                case FieldKinds.DataType.BooleanType: return "BOOLEAN";
                default: return "TEXT";
            }
        }

        private static object ToDbValue(object xValue, FieldKinds.DataType xType)
        {
            if (xValue == null || xValue == DBNull.Value) return DBNull.Value;
            switch (xType)
            {
                case FieldKinds.DataType.Text:
                    return Convert.ToString(xValue, CultureInfo.InvariantCulture);
                case FieldKinds.DataType.BooleanType:
                    return ToBoolean(xValue) ? 1L : 0L;
                default:
                    if (xValue is bool) return (bool)xValue ? 1L : 0L;
                    if (xValue is Enum) return Convert.ToInt64(xValue, CultureInfo.InvariantCulture);
                    return xValue;
            }
        }

        private static int ToInteger(object xValue)
        {
            if (xValue is bool) return (bool)xValue ? 1 : 0;
            return Convert.ToInt32(xValue, CultureInfo.InvariantCulture);
        }

        private static bool ToBoolean(object xValue)
        {
            if (xValue is bool) return (bool)xValue;
            string s = xValue as string;
            if (s != null)
            {
                bool b;
                if (bool.TryParse(s, out b)) return b;
                return Convert.ToInt64(s, CultureInfo.InvariantCulture) != 0;
            }
            return Convert.ToDouble(xValue, CultureInfo.InvariantCulture) != 0.0;
        }
        #endregion
    }
}
