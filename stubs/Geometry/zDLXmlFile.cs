// Stand-in for the maker's Geometry library, written from the program's callers.
// zDLXmlFile: XML file check.
using System;
using System.IO;
using System.Xml;

namespace Geometry
{
    /// <summary>
    /// XMLファイル操作
    /// </summary>
    public static class zDLXmlFile
    {
        /// <summary>
        /// ファイルが整形式のXMLとして最後まで読めるか調べる
        /// </summary>
        /// <param name="xPath">ファイル名</param>
        /// <returns>True:読める False:読めない</returns>
        public static bool Check_XmlValidity(string xPath)
        {
            try
            {
                using (XmlReader r = XmlReader.Create(xPath))
                {
                    while (r.Read()) { }
                }
                return true;
            }
            catch (XmlException)
            {
                return false;
            }
            catch (IOException)
            {
                return false;
            }
        }
    }
}
