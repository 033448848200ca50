// Stand-in for the maker's Geometry library, written from the program's callers.
// zDLXmlFile: XML file check.
using System;

namespace Geometry
{
    /// <summary>
    /// XMLファイル操作
    /// </summary>
    public static class zDLXmlFile
    {
        public static bool Check_XmlValidity(string xPath) { throw new NotImplementedException(); }
    }
}
