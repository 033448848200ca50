// Stand-in for the maker's Geometry library, written from the program's callers.
// zDLOpenXML: reads and writes the sheets of an xlsx-format (OOXML) workbook (Open XML SDK).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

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
                /// 行のセルの値（A列から、空のセルは空文字）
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
                /// 行番号（0から）→セルの値（A列から）
                /// </summary>
                public Dictionary<int, List<object>> Data = new Dictionary<int, List<object>>();

                public WriteInfo() { }
            }
        }

        /// <summary>読込用に開いたブック</summary>
        private SpreadsheetDocument document;

        public zDLOpenXML() { }

        /// <summary>
        /// ブックを読込用に開く
        /// </summary>
        /// <param name="xPath">ファイル名</param>
        public void Open(string xPath)
        {
            Close();
            document = SpreadsheetDocument.Open(xPath, false);
        }

        /// <summary>
        /// シートの全行を取得（リストの番号＝行番号、0から。シートが無ければ空のリスト）
        /// </summary>
        /// <param name="xSheetName">シート名</param>
        /// <param name="rData">行のリスト</param>
        public void GetData(string xSheetName, out List<typ.Data> rData)
        {
            rData = new List<typ.Data>();
            if (document == null) throw new InvalidOperationException("Open has not been called.");
            WorkbookPart wbp = document.WorkbookPart;
            Sheet sheet = wbp.Workbook.Descendants<Sheet>().FirstOrDefault(s => s.Name == xSheetName);
            if (sheet == null) return;
            WorksheetPart wsp = (WorksheetPart)wbp.GetPartById(sheet.Id);
            SharedStringTablePart sstPart = wbp.SharedStringTablePart;
            List<SharedStringItem> sst = sstPart == null || sstPart.SharedStringTable == null
                ? new List<SharedStringItem>()
                : sstPart.SharedStringTable.Elements<SharedStringItem>().ToList();

            SheetData sd = wsp.Worksheet.GetFirstChild<SheetData>();
            if (sd == null) return;
            int rowNo = -1;
            foreach (Row row in sd.Elements<Row>())
            {
                rowNo = row.RowIndex != null ? (int)row.RowIndex.Value - 1 : rowNo + 1;
                while (rData.Count <= rowNo) rData.Add(new typ.Data());
                List<string> values = rData[rowNo].Value;
                int colNo = -1;
                foreach (Cell cell in row.Elements<Cell>())
                {
                    colNo = cell.CellReference != null ? ColumnIndex(cell.CellReference.Value) : colNo + 1;
                    while (values.Count < colNo) values.Add("");
                    string v = CellText(cell, sst);
                    if (values.Count == colNo) values.Add(v); else values[colNo] = v;
                }
            }
        }

        /// <summary>
        /// 新しいブックを作ってシートを書き込む（既存のファイルは置き換える）
        /// </summary>
        /// <param name="xPath">ファイル名</param>
        /// <param name="xInfo">シート毎の書込情報</param>
        public void Write(string xPath, List<typ.WriteInfo> xInfo)
        {
            using (SpreadsheetDocument doc = SpreadsheetDocument.Create(xPath, DocumentFormat.OpenXml.SpreadsheetDocumentType.Workbook))
            {
                WorkbookPart wbp = doc.AddWorkbookPart();
                wbp.Workbook = new Workbook(new Sheets());
                foreach (typ.WriteInfo info in xInfo)
                {
                    WriteSheet(wbp, info);
                }
                wbp.Workbook.Save();
            }
        }

        /// <summary>
        /// シートを1つ書き込む
        /// </summary>
        /// <param name="xPath">ファイル名</param>
        /// <param name="xInfo">書込情報</param>
        /// <param name="xNewFile">True:新しいブックを作る False:既存のブックの同名シートを置き換える（無ければ追加）</param>
        public void Write(string xPath, typ.WriteInfo xInfo, bool xNewFile)
        {
            if (xNewFile)
            {
                Write(xPath, new List<typ.WriteInfo> { xInfo });
                return;
            }
            using (SpreadsheetDocument doc = SpreadsheetDocument.Open(xPath, true))
            {
                WorkbookPart wbp = doc.WorkbookPart;
                WriteSheet(wbp, xInfo);
                wbp.Workbook.Save();
            }
        }

        /// <summary>
        /// 閉じる
        /// </summary>
        public void Dispose()
        {
            Close();
        }

        #region 内部処理
        private void Close()
        {
            if (document != null)
            {
                document.Dispose();
                document = null;
            }
        }

        /// <summary>
        /// シートの中身を書込情報で置き換える（シートが無ければ末尾に追加）
        /// </summary>
        private static void WriteSheet(WorkbookPart wbp, typ.WriteInfo xInfo)
        {
            Sheets sheets = wbp.Workbook.GetFirstChild<Sheets>();
            if (sheets == null) sheets = wbp.Workbook.AppendChild(new Sheets());
            Sheet sheet = sheets.Elements<Sheet>().FirstOrDefault(s => s.Name == xInfo.SheetName);
            WorksheetPart wsp;
            if (sheet == null)
            {
                wsp = wbp.AddNewPart<WorksheetPart>();
                uint id = 1;
                foreach (Sheet s in sheets.Elements<Sheet>())
                {
                    if (s.SheetId != null && s.SheetId.Value >= id) id = s.SheetId.Value + 1;
                }
                sheets.Append(new Sheet() { Id = wbp.GetIdOfPart(wsp), SheetId = id, Name = xInfo.SheetName });
            }
            else
            {
                wsp = (WorksheetPart)wbp.GetPartById(sheet.Id);
            }

            SheetData sd = new SheetData();
            foreach (int r in xInfo.Data.Keys.OrderBy(k => k))
            {
                Row row = new Row() { RowIndex = (uint)(r + 1) };
                List<object> values = xInfo.Data[r];
                for (int c = 0; c < values.Count; c++)
                {
                    row.Append(NewCell(ColumnName(c) + (r + 1).ToString(CultureInfo.InvariantCulture), values[c]));
                }
                sd.Append(row);
            }
            wsp.Worksheet = new Worksheet(sd);
            wsp.Worksheet.Save();
        }

        /// <summary>
        /// セルを作る（数値は数値、それ以外は文字列、nullは値の無いセル）
        /// </summary>
        private static Cell NewCell(string xRef, object xValue)
        {
            Cell cell = new Cell() { CellReference = xRef };
            if (xValue == null || xValue == DBNull.Value) return cell;
            if (xValue is int || xValue is long || xValue is short || xValue is byte || xValue is double || xValue is float || xValue is decimal)
            {
                cell.DataType = CellValues.Number;
                string text = xValue is double || xValue is float
                    ? Convert.ToDouble(xValue).ToString("R", CultureInfo.InvariantCulture)
                    : Convert.ToString(xValue, CultureInfo.InvariantCulture);
                cell.CellValue = new CellValue(text);
                return cell;
            }
            cell.DataType = CellValues.InlineString;
            cell.InlineString = new InlineString(new Text(Convert.ToString(xValue, CultureInfo.InvariantCulture)) { Space = DocumentFormat.OpenXml.SpaceProcessingModeValues.Preserve });
            return cell;
        }

        /// <summary>
        /// セルの値の文字列
        /// </summary>
        private static string CellText(Cell xCell, List<SharedStringItem> xSst)
        {
            if (xCell.DataType != null && xCell.DataType.Value == CellValues.InlineString)
            {
                return xCell.InlineString == null ? "" : xCell.InlineString.InnerText;
            }
            string raw = xCell.CellValue == null ? "" : xCell.CellValue.Text;
            if (xCell.DataType != null && xCell.DataType.Value == CellValues.SharedString)
            {
                int idx;
                if (int.TryParse(raw, NumberStyles.Integer, CultureInfo.InvariantCulture, out idx) && idx >= 0 && idx < xSst.Count)
                {
                    return xSst[idx].InnerText;
                }
                return "";
            }
            return raw;
        }

        /// <summary>
        /// 列番号（0から）→列名（A, B, …, Z, AA, …）
        /// </summary>
        private static string ColumnName(int xIndex)
        {
            string name = "";
            int n = xIndex + 1;
            while (n > 0)
            {
                int m = (n - 1) % 26;
                name = (char)('A' + m) + name;
                n = (n - 1) / 26;
            }
            return name;
        }

        /// <summary>
        /// セル参照（A1など）→列番号（0から）
        /// </summary>
        private static int ColumnIndex(string xRef)
        {
            int n = 0;
            foreach (char ch in xRef)
            {
                char c = char.ToUpperInvariant(ch);
                if (c < 'A' || c > 'Z') break;
                n = n * 26 + (c - 'A' + 1);
            }
            return n - 1;
        }
        #endregion
    }
}
