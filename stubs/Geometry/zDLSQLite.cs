// Stand-in for the maker's Geometry library, written from the program's callers.
// zDLSQLite: the chart database (SFDChart.dbr4) over SQLite (Mono.Data.Sqlite).
using System;

namespace Geometry
{
    /// <summary>
    /// SQLiteデータベースのアクセス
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

        public zDLSQLite() { }

        public void DB_Open(string xPath) { throw new NotImplementedException(); }
        public void DB_Close() { throw new NotImplementedException(); }
        public void DB_WriteOpen(string xPath) { throw new NotImplementedException(); }
        public void DB_WriteClose() { throw new NotImplementedException(); }

        public void CreateTable_Open(string xTable) { throw new NotImplementedException(); }
        public void CreateAddField(string xField, FieldKinds.DataType xType) { throw new NotImplementedException(); }
        public void CreateTable_Close() { throw new NotImplementedException(); }

        public void Read_Open(string xTable) { throw new NotImplementedException(); }
        public void ReadSQL_Open(string xSQL) { throw new NotImplementedException(); }
        public bool Read() { throw new NotImplementedException(); }
        public void Read_Close() { throw new NotImplementedException(); }
        public object GetData(string xField, FieldKinds.DataType xType) { throw new NotImplementedException(); }
        public int GetData_INTEGER(string xField) { throw new NotImplementedException(); }
        public double GetData_REAL(string xField) { throw new NotImplementedException(); }
        public string GetData_TEXT(string xField) { throw new NotImplementedException(); }
        public bool GetData_BOOLEAN(string xField) { throw new NotImplementedException(); }

        public void Write_Open(string xTable) { throw new NotImplementedException(); }
        public void AddNew(string xTable) { throw new NotImplementedException(); }
        public void WriteData(string xField, object xValue, FieldKinds.DataType xType) { throw new NotImplementedException(); }
        public void Update() { throw new NotImplementedException(); }

        public void Dispose() { }
    }
}
