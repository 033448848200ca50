// Stand-in for the maker's Geometry library, written from the program's callers.
// zDLFile: folder path helpers.
using System;
using System.IO;

namespace Geometry
{
    /// <summary>
    /// ファイル・フォルダ操作
    /// </summary>
    public static class zDLFile
    {
        /// <summary>
        /// フォルダ名の末尾に区切り文字（Windowsでは\）が無ければ付ける
        /// </summary>
        /// <param name="xPath">フォルダ名</param>
        /// <returns>末尾に区切り文字の付いたフォルダ名</returns>
        public static string AddFolderYen(string xPath)
        {
            if (string.IsNullOrEmpty(xPath)) return xPath;
            char last = xPath[xPath.Length - 1];
            if (last == '\\' || last == Path.DirectorySeparatorChar || last == Path.AltDirectorySeparatorChar) return xPath;
            return xPath + Path.DirectorySeparatorChar;
        }

        /// <summary>
        /// フォルダを中身ごとコピーする（同名のファイルは上書き）
        /// </summary>
        /// <param name="xSource">コピー元フォルダ</param>
        /// <param name="xDest">コピー先フォルダ</param>
        public static void CopyFolder(string xSource, string xDest)
        {
            Directory.CreateDirectory(xDest);
            foreach (string file in Directory.GetFiles(xSource))
            {
                File.Copy(file, Path.Combine(xDest, Path.GetFileName(file)), true);
            }
            foreach (string dir in Directory.GetDirectories(xSource))
            {
                CopyFolder(dir, Path.Combine(xDest, Path.GetFileName(dir)));
            }
        }
    }
}
