// Stand-in for the maker's Geometry library, written from the program's callers.
// zDLFile: folder path helpers.
using System;

namespace Geometry
{
    /// <summary>
    /// ファイル・フォルダ操作
    /// </summary>
    public static class zDLFile
    {
        public static string AddFolderYen(string xPath) { throw new NotImplementedException(); }
        public static void CopyFolder(string xSource, string xDest) { throw new NotImplementedException(); }
    }
}
