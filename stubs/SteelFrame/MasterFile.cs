// Stand-in for the maker's SteelFrame library, written from the program's callers.
// MasterFile: reads the plain master-table files the stand-in keeps its tables in.
//
// Format of every master-table file (UTF-8 text):
//   - one record a line, fields separated by TAB characters;
//   - the first line that is not blank and not a comment names the columns;
//   - lines starting with '#' are comments, blank lines are skipped;
//   - numbers are written with '.' as the decimal point; enum columns take the member name or
//     its number;
//   - a missing file is an empty table.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace SteelFrame
{
    internal sealed class MasterFile
    {
        private readonly Dictionary<string, int> mcolColumn = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
        private readonly List<string[]> mcolRow = new List<string[]>();
        private int mintRow = -1;

        /// <summary>Full path of the file in the folder (a folder ending without a separator gets one).</summary>
        internal static string PathOf(string vstrFolder, string vstrFile)
        {
            if (string.IsNullOrEmpty(vstrFolder)) return vstrFile;
            return Path.Combine(vstrFolder, vstrFile);
        }

        internal static MasterFile Read(string vstrPath)
        {
            MasterFile objFile = new MasterFile();
            if (!File.Exists(vstrPath)) return objFile;
            bool blnHead = false;
            foreach (string strLine in File.ReadAllLines(vstrPath, System.Text.Encoding.UTF8))
            {
                if (strLine.Trim().Length == 0 || strLine.TrimStart().StartsWith("#")) continue;
                string[] strField = strLine.Split('\t');
                if (!blnHead)
                {
                    for (int i = 0; i < strField.Length; i++)
                    {
                        objFile.mcolColumn[strField[i].Trim()] = i;
                    }
                    blnHead = true;
                    continue;
                }
                objFile.mcolRow.Add(strField);
            }
            return objFile;
        }

        internal int Count { get { return mcolRow.Count; } }

        /// <summary>Moves to the next record; false after the last.</summary>
        internal bool Next()
        {
            mintRow++;
            return mintRow < mcolRow.Count;
        }

        internal bool Has(string vstrColumn)
        {
            return mcolColumn.ContainsKey(vstrColumn);
        }

        internal string Text(string vstrColumn)
        {
            int intCol;
            if (!mcolColumn.TryGetValue(vstrColumn, out intCol)) return string.Empty;
            string[] strField = mcolRow[mintRow];
            if (intCol >= strField.Length) return string.Empty;
            return strField[intCol].Trim();
        }

        internal double Dbl(string vstrColumn)
        {
            string strValue = Text(vstrColumn);
            if (strValue.Length == 0) return 0.0;
            return double.Parse(strValue, NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        internal int Int(string vstrColumn)
        {
            string strValue = Text(vstrColumn);
            if (strValue.Length == 0) return 0;
            return int.Parse(strValue, NumberStyles.Integer, CultureInfo.InvariantCulture);
        }

        internal T Enm<T>(string vstrColumn) where T : struct
        {
            string strValue = Text(vstrColumn);
            if (strValue.Length == 0) return default(T);
            return (T)Enum.Parse(typeof(T), strValue, false);
        }
    }
}
