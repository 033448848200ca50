/*
 * Loads seven parameter groups (CADOut3D, Ironframe, DataExMaster, BuildSleeve, BuildNetHook,
 * Connect and Anchor) from one XML file per group, and writes the Connect group back to its file.
 * For each group, a public xRead_ method builds a file name, asks pmtd_Get_FilePath whether and
 * where that file exists, and passes the path to a private streaming reader. The reader visits the
 * element nodes in document order and hands each local name, with the positioned XmlTextReader, to
 * a per-group dispatcher, which assigns the matching field and reports whether it knew the name.
 * The accepted names come back as a set, so callers can tell values taken from the file from
 * defaults; BuildNetHook uses that set to fill seNHSSpanBeam from seNHSSpan. The one-argument
 * overloads first replace the group's shared static field with a new instance, so a missing file
 * leaves that field at its defaults.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Text;
using System.Collections.Generic;
using System.Xml.Schema;

using Ionic.Zip;

#region Using IccXml_T3
using System.Linq;
using static zDLL.main;
#endregion Using IccXml_T3

using zR4Language;

namespace LN
{
    public partial class zLNPara
    {

        #region LNP-CADOut3D

        #region private 読み込み
        /// <summary>
        /// Streams the file at vstrPath and passes each element node, the root included, to
        /// ReadCadOutElement, collecting the local names it accepts. Whether the root name counts
        /// depends on that dispatcher's answer. A name that occurs twice in the file appears once
        /// in the result, because the set ignores duplicates. The returned set and vobjCADOut3D
        /// together describe what the file supplied.
        /// </summary>
        private static HashSet<string> ReadElements(string vstrPath, ref zLNPara.ParameterTypes.CADOut3D vobjCADOut3D)
        {
            // Created before the try, so the catch block can return whatever names were gathered
            // before a failure instead of an empty or null result.
            HashSet<string> hsReadItem = new HashSet<string>();

            try
            {
                // The using block disposes the reader and closes the file before control reaches
                // the catch, so a failed read does not keep the file open.
                using (XmlTextReader xml = new XmlTextReader(vstrPath))
                {
                    // With no resolver set, external resources that the document refers to, such
                    // as an external DTD or external entities, are not fetched while parsing.
                    xml.XmlResolver = null;
                    // Read moves one node forward at a time. When the dispatcher consumes an
                    // element's content, this call continues from the position the dispatcher
                    // left.
                    while (xml.Read())
                    {
                        // Only start tags are dispatched. Text, whitespace, comments and end tags
                        // pass through, and an empty element such as <MScale/> also reports as
                        // Element.
                        if (xml.NodeType == XmlNodeType.Element)
                        {
                            bool blnRead = true;
                            // LocalName drops any namespace prefix, so <p:MScale> and <MScale>
                            // reach the dispatcher under the same name.
                            string strName = xml.LocalName;

                            // A false return means the dispatcher did not know the name. The
                            // element is then passed over and left out of the result.
                            blnRead = ReadCadOutElement(strName, xml, ref vobjCADOut3D);//ここで、取得する。
                            if (blnRead == true) hsReadItem.Add(strName);
                        }
                    }
                }

                // An empty set means either that the file held no accepted element, or that it
                // held none before the first failure.
                return hsReadItem;
            }
            catch
            {
                // Any exception inside the try ends up here: the file cannot be opened, the XML is
                // malformed, or an element's text cannot be converted. The path and a localized
                // error text appear in a modal box. The caller gets the partial name set, and the
                // target keeps every field assigned before the failure.
                MessageBox.Show(vstrPath + Res.ファイル読込みエラー_ID20979, Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return hsReadItem;
            }
        }

        /// <summary>
        /// Works like ReadElements, except that an element is dispatched only when its local name
        /// is in vhsReadItemKey. The target therefore receives just the requested fields, and the
        /// result is always a subset of the key set. An element that was not requested is stepped
        /// over as one node, but the walk still descends into it, so requested names nested inside
        /// it are still read.
        /// </summary>
        private static HashSet<string> ReadElementsFiltered(string vstrPath, HashSet<string> vhsReadItemKey, ref zLNPara.ParameterTypes.CADOut3D robjCADOut3D)
        {
            HashSet<string> hsReadItem = new HashSet<string>();

            try
            {
                using (XmlTextReader xml = new XmlTextReader(vstrPath))
                {
                    xml.XmlResolver = null;
                    while (xml.Read())
                    {
                        if (xml.NodeType == XmlNodeType.Element)
                        {
                            bool blnRead = true;
                            string strName = xml.LocalName;

                            // Membership follows the key set's own comparer; with the default
                            // string comparer the match is exact and case-sensitive. A null key
                            // set throws at the first element, and the catch below reports that as
                            // a file read error.
                            if (vhsReadItemKey.Contains(strName))
                            {

                                // ReadCadOutElement is reached only for requested names, so a name
                                // that is in the key set but unknown to the dispatcher is still
                                // dropped from the result.
                                blnRead = ReadCadOutElement(strName, xml, ref robjCADOut3D);//ここで、取得する。
                                if (blnRead == true) hsReadItem.Add(strName);
                            }
                        }
                    }
                }

                // Example: with keys {A, B} and a file holding only B and C, the result is {B},
                // provided the dispatcher accepts B.
                return hsReadItem;
            }
            catch
            {
                // Same report as the unfiltered walk; the fields assigned before the failure stay
                // in robjCADOut3D.
                MessageBox.Show(vstrPath + Res.ファイル読込みエラー_ID20979, Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return hsReadItem;
            }
        }
        #endregion private 読み込み

        #region public



        /// <summary>static変数へ、全項目を取得
        /// static変数：zLNPara.CADOut3D 
        /// </summary>
        public static void xRead_CADOut3D(string vstrPath)
        {
            // The static field gets a new instance before the lookup. When no file is found, or
            // reading fails at the first element, CADOut3D holds that instance's defaults rather
            // than values from an earlier call.
            CADOut3D = new zLNPara.ParameterTypes.CADOut3D();

            string strFPathRfrnc;//完全ファイル名

            //１：完全指定
            if (pmtd_Get_FilePath(vstrPath, "LNP-CADOut3D.Xml", out strFPathRfrnc))
            {
                // The set of names read is discarded here, so this overload cannot tell which
                // CADOut3D fields came from the file.
                ReadElements(strFPathRfrnc, ref CADOut3D);
            }
        }

        /// <summary>vstrPathPara, vstrUserFileNameから指定されたCADOut3Dファイルを探し、robjCADOut3Dに指定された全項目を読み込んで、robjCADOut3Dに格納する。
        /// Return: Set<string>＝＞vstrPathにて、指定された条件のファイルが見つかり、その内に存在した項目一覧。
        /// </summary>
        public static HashSet<string> xRead_CADOut3D(string vstrPath, ref zLNPara.ParameterTypes.CADOut3D robjCADOut3D)
        {
            string strFPath;

            // Starts as an empty set, so a file that cannot be found yields an empty set instead
            // of null.
            HashSet<string> rsItem = new HashSet<string>();

            // pmtd_Get_FilePath decides whether the named file is found for vstrPath, and strFPath
            // is used only when it returns true.
            if (pmtd_Get_FilePath(vstrPath, "LNP-CADOut3D.Xml", out strFPath))
            {
                // Unlike the one-argument overload, robjCADOut3D is not reset first. Fields that
                // are absent from the file keep whatever values the caller had put in them.
                rsItem = ReadElements(strFPath, ref robjCADOut3D);
            }

            // Callers can compare this set with the full item list to find which fields still hold
            // their earlier values.
            return rsItem;
        }

        /// <summary>vstrPathPara, vstrUserFileNameから指定されたCADOut3Dファイルを探し、robjCADOut3Dに指定された全項目を読み込んで、robjCADOut3Dに格納する。
        /// vstrPath: zLNPara.Xmlが存在するディレクトリ(==>拡張子無しのファイル名) 
        /// vstrUserFileName: LNP-CADOut3dの場合、LNP-CADOut3dUserに指定されるユーザー名称を含んだファイル名A
        /// Return: Set<string>＝＞vstrPathにて、指定された条件のファイルが見つかり、その内に存在した項目一覧。
        /// </summary>
        public static HashSet<string> xRead_CADOut3D(string vstrPath, string vstrUserFileName, ref zLNPara.ParameterTypes.CADOut3D robjCADOut3D)
        {

            string strFPath;

            HashSet<string> rsItem = new HashSet<string>();

            // The user part goes between the base name and the extension. For vstrUserFileName
            // "_01" the lookup name is LNP-CADOut3D_01.Xml.
            if (pmtd_Get_FilePath(vstrPath, "LNP-CADOut3D" + vstrUserFileName + ".Xml", out strFPath))
            {
                // A user file is read in full, the same way as the default file, and overwrites
                // only the fields it contains.
                rsItem = ReadElements(strFPath, ref robjCADOut3D);
            }


            // This set lists only what the user file itself supplied. Fields from a separate
            // default read are not included.
            return rsItem;
        }

        /// <summary>vstrPathPara, vstrUserFileNameから指定されたCADOut3Dファイルを探し、robjCADOut3Dに指定された全項目を読み込んで、robjCADOut3Dに格納する。
        /// vstrPath: zLNPara.Xmlが存在するディレクトリ(==>拡張子無しのファイル名) 
        /// vstrUserFileName: LNP-CADOut3dの場合、LNP-CADOut3dUserに指定されるユーザー名称を含んだファイル名A
        /// vhsReadItem: 取得する項目名を事前に指定しておく。
        /// Return: HashSet＝＞vstrPathにて、指定された条件のファイルが見つかり、その内に存在した項目一覧。
        /// </summary>
        public static HashSet<string> xRead_CADOut3D(string vstrPath, string vstrUserFileName, HashSet<string> vhsReadItem, ref zLNPara.ParameterTypes.CADOut3D robjCADOut3D)
        {

            string strFPath;

            HashSet<string> rsItem = new HashSet<string>();

            // Builds the name the same way as the user-file overload, then reads through the
            // filtered walk so that only the names in vhsReadItem are assigned.
            if (pmtd_Get_FilePath(vstrPath, "LNP-CADOut3D" + vstrUserFileName + ".Xml", out strFPath))
            {
                // vhsReadItem is passed on unchanged; a null set is reported through the reader's
                // error box rather than thrown here.
                rsItem = ReadElementsFiltered(strFPath, vhsReadItem, ref robjCADOut3D);
            }

            // This set can be smaller than vhsReadItem: requested names that are missing from the
            // file, or that the dispatcher rejects, are not in it.
            return rsItem;
        }

        #endregion public
        #endregion LNP-CADOut3D

        #region LNP-Ironframe

        #region private 読み込み
        /// <summary>
        /// Ironframe version of the full walk. Because ReadIronframeElement falls back to the
        /// Elevation reader, names of the items carried over from Elevation are also accepted and
        /// recorded in the result.
        /// </summary>
        private static HashSet<string> ReadElements(string vstrPath, ref zLNPara.ParameterTypes.Ironframe vobjIronframe)
        {
            // Holds only the names accepted so far; the catch returns it when reading stops early.
            HashSet<string> hsReadItem = new HashSet<string>();

            try
            {
                // The file stays open only for the using block, so it is released before any error
                // box is shown.
                using (XmlTextReader xml = new XmlTextReader(vstrPath))
                {
                    // External resources referred to by the document are not fetched, because no
                    // resolver is set.
                    xml.XmlResolver = null;
                    while (xml.Read())
                    {
                        // Attributes are never visited, because Read does not move onto attribute
                        // nodes, so only element names can become items.
                        if (xml.NodeType == XmlNodeType.Element)
                        {
                            bool blnRead = true;
                            string strName = xml.LocalName;

                            // Each element name goes through the Ironframe switch first and
                            // through the Elevation reader second, as ReadIronframeElement
                            // describes.
                            blnRead = ReadIronframeElement(strName, xml, ref vobjIronframe);//ここで、取得する。
                            if (blnRead == true) hsReadItem.Add(strName);
                        }
                    }
                }

                // The same name set would come back for a file that repeats an element, since
                // HashSet.Add ignores a name it already holds.
                return hsReadItem;
            }
            catch
            {
                // Reports the failing path in a modal box and returns the partial set; values
                // already assigned to vobjIronframe are kept.
                MessageBox.Show(vstrPath + Res.ファイル読込みエラー_ID20979, Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return hsReadItem;
            }
        }

        /// <summary>
        /// Filtered Ironframe walk: only names in vhsReadItemKey reach ReadIronframeElement.
        /// Elevation items can be requested too, because they go through the same dispatcher.
        /// </summary>
        private static HashSet<string> ReadElementsFiltered(string vstrPath, HashSet<string> vhsReadItemKey, ref zLNPara.ParameterTypes.Ironframe robjIronframe)
        {
            HashSet<string> hsReadItem = new HashSet<string>();

            try
            {
                using (XmlTextReader xml = new XmlTextReader(vstrPath))
                {
                    xml.XmlResolver = null;
                    while (xml.Read())
                    {
                        if (xml.NodeType == XmlNodeType.Element)
                        {
                            bool blnRead = true;
                            string strName = xml.LocalName;

                            // An element that was not requested is skipped here, but its children
                            // are still visited on later Read calls.
                            if (vhsReadItemKey.Contains(strName))
                            {

                                // The dispatcher's answer decides whether a requested name counts
                                // as read.
                                blnRead = ReadIronframeElement(strName, xml, ref robjIronframe);//ここで、取得する。
                                if (blnRead == true) hsReadItem.Add(strName);
                            }
                        }
                    }
                }

                return hsReadItem;
            }
            catch
            {
                MessageBox.Show(vstrPath + Res.ファイル読込みエラー_ID20979, Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return hsReadItem;
            }
        }

        /// <summary>
        /// 要素名に合う項目へ値を読込む。知らない要素名は false を返す。
        /// </summary>
        private static bool ReadIronframeElement(string vstrName, XmlTextReader vobjReader, ref ParameterTypes.Ironframe robjIronframe)
        {
            // Starts as true, so each listed case counts as read. Only the default branch can
            // change it, by taking the Elevation reader's result.
            bool blnRead = true;

            // Names are compared exactly and case-sensitively. Each listed case converts the
            // element's content to the enum type of its field through ReadEnumElement.
            switch (vstrName)
            {
                case "CPFLG"           : robjIronframe.CPFLG = ReadEnumElement<Enums.Ironframe.CPFLG>(vobjReader); break;
                case "ScallopDraft"    : robjIronframe.ScallopDraft = ReadEnumElement<Enums.Ironframe.ScallopDraft>(vobjReader); break;
                case "ScallopStyleCol" : robjIronframe.ScallopStyleCol = ReadEnumElement<Enums.Ironframe.ScallopStyleCol>(vobjReader); break;
                case "ScallopStyleCore": robjIronframe.ScallopStyleCore = ReadEnumElement<Enums.Ironframe.ScallopStyleCore>(vobjReader); break;
                case "ScallopStyle"    : robjIronframe.ScallopStyle = ReadEnumElement<Enums.Ironframe.ScallopStyle>(vobjReader); break;
                case "CoreDim"         : robjIronframe.CoreDim = ReadEnumElement<Enums.Ironframe.CoreDim>(vobjReader); break;
                case "CDim"            : robjIronframe.CDim = ReadEnumElement<Enums.Ironframe.CDim>(vobjReader); break;
                case "PDim"            : robjIronframe.PDim = ReadEnumElement<Enums.Ironframe.PDim>(vobjReader); break;
                case "BDim"            : robjIronframe.BDim = ReadEnumElement<Enums.Ironframe.BDim>(vobjReader); break;
                case "GBJointStyle"    : robjIronframe.GBJointStyle = ReadEnumElement<Enums.Ironframe.GBJointStyle>(vobjReader); break;
                case "BrkRPlate"       : robjIronframe.BrkRPlate = ReadEnumElement<Enums.Ironframe.BrkRPlate>(vobjReader); break;
                case "drIStdDim"       : robjIronframe.drIStdDim = ReadEnumElement<Enums.Ironframe.drIStdDim>(vobjReader); break;
                // For any name not listed above, the Ironframe value is viewed as an Elevation and
                // offered to pv_Read_Elevation_Unit, whose bool return becomes this method's
                // result. A name is therefore rejected only when the Elevation reader rejects it
                // as well.
                default:
                    // 軸組図(Elevation)から引き継いだ項目
                    ParameterTypes.Elevation objElevation = robjIronframe;
                    blnRead = pv_Read_Elevation_Unit(vstrName, vobjReader, ref objElevation);
                    break;
            }

            // True for the twelve Ironframe names listed above; for other names, the result of
            // pv_Read_Elevation_Unit.
            return blnRead;
        }
        #endregion private 読み込み

        #region public



        /// <summary>static変数へ、全項目を取得
        /// static変数：zLNPara.Ironframe 
        /// </summary>
        public static void xRead_Ironframe(string vstrPath)
        {
            // Replaced before the lookup, so when the file is missing, Ironframe holds a new
            // instance instead of values from an earlier call.
            Ironframe = new zLNPara.ParameterTypes.Ironframe();

            string strFPathRfrnc;//完全ファイル名

            //１：完全指定
            if (pmtd_Get_FilePath(vstrPath, "LNP-Ironframe.Xml", out strFPathRfrnc))
            {
                // The name set is not kept; callers that need to know which items came from the
                // file use the overloads that return it.
                ReadElements(strFPathRfrnc, ref Ironframe);
            }
        }

        /// <summary>vstrPathPara, vstrUserFileNameから指定されたIronframeファイルを探し、robjIronframeに指定された全項目を読み込んで、robjIronframeに格納する。
        /// Return: Set<string>＝＞vstrPathにて、指定された条件のファイルが見つかり、その内に存在した項目一覧。
        /// </summary>
        public static HashSet<string> xRead_Ironframe(string vstrPath, ref zLNPara.ParameterTypes.Ironframe robjIronframe)
        {
            string strFPath;

            HashSet<string> rsItem = new HashSet<string>();

            // Looks up the default file name LNP-Ironframe.Xml.
            if (pmtd_Get_FilePath(vstrPath, "LNP-Ironframe.Xml", out strFPath))
            {
                // robjIronframe is not reset first, so items that are absent from the file keep
                // the caller's values.
                rsItem = ReadElements(strFPath, ref robjIronframe);
            }

            // Empty when the file was not found.
            return rsItem;
        }

        /// <summary>vstrPathPara, vstrUserFileNameから指定されたIronframeファイルを探し、robjIronframeに指定された全項目を読み込んで、robjIronframeに格納する。
        /// vstrPath: zLNPara.Xmlが存在するディレクトリ(==>拡張子無しのファイル名) 
        /// vstrUserFileName: LNP-Ironframeの場合、LNP-IronframeUserに指定されるユーザー名称を含んだファイル名A
        /// Return: Set<string>＝＞vstrPathにて、指定された条件のファイルが見つかり、その内に存在した項目一覧。
        /// </summary>
        public static HashSet<string> xRead_Ironframe(string vstrPath, string vstrUserFileName, ref zLNPara.ParameterTypes.Ironframe robjIronframe)
        {

            string strFPath;

            HashSet<string> rsItem = new HashSet<string>();

            // For vstrUserFileName "_01" this looks up LNP-Ironframe_01.Xml.
            if (pmtd_Get_FilePath(vstrPath, "LNP-Ironframe" + vstrUserFileName + ".Xml", out strFPath))
            {
                // A user file overwrites only the items it contains.
                rsItem = ReadElements(strFPath, ref robjIronframe);
            }


            return rsItem;
        }

        /// <summary>vstrPathPara, vstrUserFileNameから指定されたIronframeファイルを探し、robjIronframeに指定された全項目を読み込んで、robjIronframeに格納する。
        /// vstrPath: zLNPara.Xmlが存在するディレクトリ(==>拡張子無しのファイル名) 
        /// vstrUserFileName: LNP-Ironframeの場合、LNP-IronframeUserに指定されるユーザー名称を含んだファイル名A
        /// vhsReadItem: 取得する項目名を事前に指定しておく。
        /// Return: HashSet＝＞vstrPathにて、指定された条件のファイルが見つかり、その内に存在した項目一覧。
        /// </summary>
        public static HashSet<string> xRead_Ironframe(string vstrPath, string vstrUserFileName, HashSet<string> vhsReadItem, ref zLNPara.ParameterTypes.Ironframe robjIronframe)
        {

            string strFPath;

            HashSet<string> rsItem = new HashSet<string>();

            // Same file name as the user-file overload, read through the filtered walk.
            if (pmtd_Get_FilePath(vstrPath, "LNP-Ironframe" + vstrUserFileName + ".Xml", out strFPath))
            {
                // Only items named in vhsReadItem are assigned; every other field of robjIronframe
                // is left untouched.
                rsItem = ReadElementsFiltered(strFPath, vhsReadItem, ref robjIronframe);
            }

            // A subset of vhsReadItem: the requested names that were found in the file and
            // accepted.
            return rsItem;
        }

        #endregion public
        #endregion LNP-Ironframe

        #region LNP-DataExMaster

        #region private 読み込み
        /// <summary>
        /// DataExMaster version of the full walk. Unknown names are rejected here, so the root
        /// element's name is left out of the result.
        /// </summary>
        private static HashSet<string> ReadElements(string vstrPath, ref zLNPara.ParameterTypes.DataExMaster vobjDataExMaster)
        {
            // Keeps the accepted names even when a later element fails to convert.
            HashSet<string> hsReadItem = new HashSet<string>();

            try
            {
                // The using block closes the file before the catch shows its message.
                using (XmlTextReader xml = new XmlTextReader(vstrPath))
                {
                    // Resolution of external resources is switched off for this reader.
                    xml.XmlResolver = null;
                    while (xml.Read())
                    {
                        if (xml.NodeType == XmlNodeType.Element)
                        {
                            bool blnRead = true;
                            string strName = xml.LocalName;

                            // ReadDataExMasterElement assigns the field when it knows the name and
                            // otherwise returns false without reading the content.
                            blnRead = ReadDataExMasterElement(strName, xml, ref vobjDataExMaster);//ここで、取得する。
                            if (blnRead == true) hsReadItem.Add(strName);
                        }
                    }
                }

                // Example: a file whose root DataExMaster holds CCore and Weight returns {CCore,
                // Weight}; the root name is rejected by the switch.
                return hsReadItem;
            }
            catch
            {
                // A conversion failure, for example text that does not match the enum, stops the
                // walk. The names read before it are returned.
                MessageBox.Show(vstrPath + Res.ファイル読込みエラー_ID20979, Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return hsReadItem;
            }
        }

        /// <summary>
        /// Filtered DataExMaster walk. Requested names that the switch does not know are still
        /// dropped, because the dispatcher returns false for them.
        /// </summary>
        private static HashSet<string> ReadElementsFiltered(string vstrPath, HashSet<string> vhsReadItemKey, ref zLNPara.ParameterTypes.DataExMaster robjDataExMaster)
        {
            HashSet<string> hsReadItem = new HashSet<string>();

            try
            {
                using (XmlTextReader xml = new XmlTextReader(vstrPath))
                {
                    xml.XmlResolver = null;
                    while (xml.Read())
                    {
                        if (xml.NodeType == XmlNodeType.Element)
                        {
                            bool blnRead = true;
                            string strName = xml.LocalName;

                            // Names outside vhsReadItemKey are stepped over without reading their
                            // content.
                            if (vhsReadItemKey.Contains(strName))
                            {

                                // Only requested names reach the switch, so fields that were not
                                // requested keep the caller's values.
                                blnRead = ReadDataExMasterElement(strName, xml, ref robjDataExMaster);//ここで、取得する。
                                if (blnRead == true) hsReadItem.Add(strName);
                            }
                        }
                    }
                }

                // Never contains a name that is not in vhsReadItemKey.
                return hsReadItem;
            }
            catch
            {
                MessageBox.Show(vstrPath + Res.ファイル読込みエラー_ID20979, Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return hsReadItem;
            }
        }

        /// <summary>
        /// 要素名に合う項目へ値を読込む。知らない要素名は false を返す。
        /// </summary>
        private static bool ReadDataExMasterElement(string vstrName, XmlTextReader vobjReader, ref ParameterTypes.DataExMaster robjDataExMaster)
        {
            // Set to false only by the default branch, so the result is true exactly for the
            // listed names.
            bool blnRead = true;

            // The comparison is exact and case-sensitive, so an element written as ccore would be
            // rejected.
            switch (vstrName)
            {
                case "CCore"                : robjDataExMaster.CCore = ReadEnumElement<Enums.DataExMaster.CCore>(vobjReader); break;
                case "CBase"                : robjDataExMaster.CBase = ReadEnumElement<Enums.DataExMaster.CBase>(vobjReader); break;
                case "CSetBack"             : robjDataExMaster.CSetBack = ReadEnumElement<Enums.DataExMaster.CSetBack>(vobjReader); break;
                case "CBmWeld"              : robjDataExMaster.CBmWeld = ReadEnumElement<Enums.DataExMaster.CBmWeld>(vobjReader); break;
                case "CBmJoint"             : robjDataExMaster.CBmJoint = ReadEnumElement<Enums.DataExMaster.CBmJoint>(vobjReader); break;
                case "BCoWeld"              : robjDataExMaster.BCoWeld = ReadEnumElement<Enums.DataExMaster.BCoWeld>(vobjReader); break;
                case "BCoJoint"             : robjDataExMaster.BCoJoint = ReadEnumElement<Enums.DataExMaster.BCoJoint>(vobjReader); break;
                case "BBmWeld"              : robjDataExMaster.BBmWeld = ReadEnumElement<Enums.DataExMaster.BBmWeld>(vobjReader); break;
                case "BBmJoint"             : robjDataExMaster.BBmJoint = ReadEnumElement<Enums.DataExMaster.BBmJoint>(vobjReader); break;
                case "BGstRib"              : robjDataExMaster.BGstRib = ReadEnumElement<Enums.DataExMaster.BGstRib>(vobjReader); break;
                case "BBrSpl"               : robjDataExMaster.BBrSpl = ReadEnumElement<Enums.DataExMaster.BBrSpl>(vobjReader); break;
                case "CoreWeld"             : robjDataExMaster.CoreWeld = ReadEnumElement<Enums.DataExMaster.CoreWeld>(vobjReader); break;
                case "Weight"               : robjDataExMaster.Weight = ReadEnumElement<Enums.DataExMaster.Weight>(vobjReader); break;
                case "Hanch"                : robjDataExMaster.Hanch = ReadEnumElement<Enums.DataExMaster.Hanch>(vobjReader); break;
                case "ReadyMadeBaseMassMode": robjDataExMaster.ReadyMadeBaseMassMode = ReadEnumElement<Enums.DataExMaster.ReadyMadeBaseMassMode>(vobjReader); break;
                // Unknown names are rejected without reading the content, so the outer loop goes
                // on to their child nodes.
                default                     : blnRead = false; break;
            }

            // True when the name matched a listed field and its value was converted.
            return blnRead;
        }
        #endregion private 読み込み

        #region public



        /// <summary>static変数へ、全項目を取得
        /// static変数：zLNPara.DataExMaster 
        /// </summary>
        public static void xRead_DataExMaster(string vstrPath)
        {
            // A new instance before the lookup means that defaults apply when LNP-DataExMaster.Xml
            // is absent.
            DataExMaster = new zLNPara.ParameterTypes.DataExMaster();

            string strFPathRfrnc;//完全ファイル名

            //１：完全指定
            if (pmtd_Get_FilePath(vstrPath, "LNP-DataExMaster.Xml", out strFPathRfrnc))
            {
                // The names read are not returned by this overload.
                ReadElements(strFPathRfrnc, ref DataExMaster);
            }
        }

        /// <summary>vstrPathPara, vstrUserFileNameから指定されたDataExMasterファイルを探し、robjDataExMasterに指定された全項目を読み込んで、robjDataExMasterに格納する。
        /// Return: Set<string>＝＞vstrPathにて、指定された条件のファイルが見つかり、その内に存在した項目一覧。
        /// </summary>
        public static HashSet<string> xRead_DataExMaster(string vstrPath, ref zLNPara.ParameterTypes.DataExMaster robjDataExMaster)
        {
            string strFPath;

            HashSet<string> rsItem = new HashSet<string>();

            // Looks up the default file LNP-DataExMaster.Xml.
            if (pmtd_Get_FilePath(vstrPath, "LNP-DataExMaster.Xml", out strFPath))
            {
                // Fields absent from the file keep robjDataExMaster's current values.
                rsItem = ReadElements(strFPath, ref robjDataExMaster);
            }

            return rsItem;
        }

        /// <summary>vstrPathPara, vstrUserFileNameから指定されたDataExMasterファイルを探し、robjDataExMasterに指定された全項目を読み込んで、robjDataExMasterに格納する。
        /// vstrPath: zLNPara.Xmlが存在するディレクトリ(==>拡張子無しのファイル名) 
        /// vstrUserFileName: LNP-DataExMasterの場合、LNP-DataExMasterUserに指定されるユーザー名称を含んだファイル名A
        /// Return: Set<string>＝＞vstrPathにて、指定された条件のファイルが見つかり、その内に存在した項目一覧。
        /// </summary>
        public static HashSet<string> xRead_DataExMaster(string vstrPath, string vstrUserFileName, ref zLNPara.ParameterTypes.DataExMaster robjDataExMaster)
        {

            string strFPath;

            HashSet<string> rsItem = new HashSet<string>();

            // For vstrUserFileName "_01" the lookup name is LNP-DataExMaster_01.Xml.
            if (pmtd_Get_FilePath(vstrPath, "LNP-DataExMaster" + vstrUserFileName + ".Xml", out strFPath))
            {
                rsItem = ReadElements(strFPath, ref robjDataExMaster);
            }


            return rsItem;
        }

        /// <summary>vstrPathPara, vstrUserFileNameから指定されたDataExMasterファイルを探し、robjDataExMasterに指定された全項目を読み込んで、robjDataExMasterに格納する。
        /// vstrPath: zLNPara.Xmlが存在するディレクトリ(==>拡張子無しのファイル名) 
        /// vstrUserFileName: LNP-DataExMasterの場合、LNP-DataExMasterUserに指定されるユーザー名称を含んだファイル名A
        /// vhsReadItem: 取得する項目名を事前に指定しておく。
        /// Return: HashSet＝＞vstrPathにて、指定された条件のファイルが見つかり、その内に存在した項目一覧。
        /// </summary>
        public static HashSet<string> xRead_DataExMaster(string vstrPath, string vstrUserFileName, HashSet<string> vhsReadItem, ref zLNPara.ParameterTypes.DataExMaster robjDataExMaster)
        {

            string strFPath;

            HashSet<string> rsItem = new HashSet<string>();

            // Same name building as above, combined with filtered reading.
            if (pmtd_Get_FilePath(vstrPath, "LNP-DataExMaster" + vstrUserFileName + ".Xml", out strFPath))
            {
                // Assigns only the names in vhsReadItem that the file holds.
                rsItem = ReadElementsFiltered(strFPath, vhsReadItem, ref robjDataExMaster);
            }

            return rsItem;
        }

        #endregion public
        #endregion LNP-DataExMaster

        #region LNP-BuildSleeve

        #region private 読み込み
        /// <summary>
        /// BuildSleeve version of the full walk, mixing enum items with numeric ones. A number that
        /// does not parse stops the walk at that element.
        /// </summary>
        private static HashSet<string> ReadElements(string vstrPath, ref zLNPara.ParameterTypes.BuildSleeve vobjBuildSleeve)
        {
            // Returned as it stands from the catch if reading fails partway.
            HashSet<string> hsReadItem = new HashSet<string>();

            try
            {
                using (XmlTextReader xml = new XmlTextReader(vstrPath))
                {
                    // No external resources are resolved while reading.
                    xml.XmlResolver = null;
                    while (xml.Read())
                    {
                        if (xml.NodeType == XmlNodeType.Element)
                        {
                            bool blnRead = true;
                            string strName = xml.LocalName;

                            // Numeric items are converted inside ReadBuildSleeveElement, so a
                            // parse failure surfaces here as an exception that the catch handles.
                            blnRead = ReadBuildSleeveElement(strName, xml, ref vobjBuildSleeve);//ここで、取得する。
                            if (blnRead == true) hsReadItem.Add(strName);
                        }
                    }
                }

                // Lists the BuildSleeve items the file supplied; the root name is rejected by the
                // switch's default branch.
                return hsReadItem;
            }
            catch
            {
                // Shows the path and an error text; the fields read so far stay in
                // vobjBuildSleeve.
                MessageBox.Show(vstrPath + Res.ファイル読込みエラー_ID20979, Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return hsReadItem;
            }
        }

        /// <summary>
        /// Filtered BuildSleeve walk; only the names in vhsReadItemKey are converted and assigned.
        /// </summary>
        private static HashSet<string> ReadElementsFiltered(string vstrPath, HashSet<string> vhsReadItemKey, ref zLNPara.ParameterTypes.BuildSleeve robjBuildSleeve)
        {
            HashSet<string> hsReadItem = new HashSet<string>();

            try
            {
                using (XmlTextReader xml = new XmlTextReader(vstrPath))
                {
                    xml.XmlResolver = null;
                    while (xml.Read())
                    {
                        if (xml.NodeType == XmlNodeType.Element)
                        {
                            bool blnRead = true;
                            string strName = xml.LocalName;

                            // A numeric element that was not requested is never parsed, so a
                            // malformed value there does not stop the read.
                            if (vhsReadItemKey.Contains(strName))
                            {

                                // Requested names are converted the same way as in the full walk.
                                blnRead = ReadBuildSleeveElement(strName, xml, ref robjBuildSleeve);//ここで、取得する。
                                if (blnRead == true) hsReadItem.Add(strName);
                            }
                        }
                    }
                }

                return hsReadItem;
            }
            catch
            {
                MessageBox.Show(vstrPath + Res.ファイル読込みエラー_ID20979, Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return hsReadItem;
            }
        }

        /// <summary>
        /// 要素名に合う項目へ値を読込む。知らない要素名は false を返す。
        /// </summary>
        private static bool ReadBuildSleeveElement(string vstrName, XmlTextReader vobjReader, ref ParameterTypes.BuildSleeve robjBuildSleeve)
        {
            // Becomes false only through the default branch.
            bool blnRead = true;

            // Exact, case-sensitive matching on the element's local name.
            switch (vstrName)
            {
                case "seSDnBase"     : robjBuildSleeve.seSDnBase = ReadEnumElement<Enums.BuildSleeve.seSDnBase>(vobjReader); break;
                case "seSDnSSpan"    : robjBuildSleeve.seSDnSSpan = ReadEnumElement<Enums.BuildSleeve.seSDnSSpan>(vobjReader); break;
                // ReadElementContentAsDouble parses the text in XML number format, which is
                // culture-independent with a dot as decimal separator. Text such as 12,5, or an
                // empty element, throws and ends in the read-error box.
                case "seSTFSpan"     : robjBuildSleeve.seSTFSpan = vobjReader.ReadElementContentAsDouble(); break;
                case "seSTShape"     : robjBuildSleeve.seSTShape = ReadEnumElement<Enums.BuildSleeve.seSTShape>(vobjReader); break;
                // The SRC item is stored with the same seSTShape enum type as seSTShape, so both
                // elements are converted by the same ReadEnumElement<seSTShape> call.
                case "seSTShapeSRC"  : robjBuildSleeve.seSTShapeSRC = ReadEnumElement<Enums.BuildSleeve.seSTShape>(vobjReader); break;
                // The slope is a plain double, unlike seSTShape and seSTShapeSRC, which are enum
                // selections.
                case "seSTShapeSlope": robjBuildSleeve.seSTShapeSlope = vobjReader.ReadElementContentAsDouble(); break;
                case "seSPLFSpan"    : robjBuildSleeve.seSPLFSpan = vobjReader.ReadElementContentAsDouble(); break;
                case "seSPLJSpan"    : robjBuildSleeve.seSPLJSpan = vobjReader.ReadElementContentAsDouble(); break;
                case "seSPLUSpan"    : robjBuildSleeve.seSPLUSpan = vobjReader.ReadElementContentAsDouble(); break;
                case "seSPLOtherAdd" : robjBuildSleeve.seSPLOtherAdd = ReadEnumElement<Enums.BuildSleeve.seSPLOtherAdd>(vobjReader); break;
                case "seSPLCSpan"    : robjBuildSleeve.seSPLCSpan = vobjReader.ReadElementContentAsDouble(); break;
                // The default branch rejects unknown names, including the root element's name.
                default              : blnRead = false; break;
            }

            // True when the name matched and its content was converted.
            return blnRead;
        }
        #endregion private 読み込み

        #region public



        /// <summary>static変数へ、全項目を取得
        /// static変数：zLNPara.BuildSleeve 
        /// </summary>
        public static void xRead_BuildSleeve(string vstrPath)
        {
            // Replaced first, so a missing file leaves BuildSleeve at the defaults of a new
            // instance.
            BuildSleeve = new zLNPara.ParameterTypes.BuildSleeve();

            string strFPathRfrnc;//完全ファイル名

            //１：完全指定
            if (pmtd_Get_FilePath(vstrPath, "LNP-BuildSleeve.Xml", out strFPathRfrnc))
            {
                // The name set is not kept by this overload.
                ReadElements(strFPathRfrnc, ref BuildSleeve);
            }
        }

        /// <summary>vstrPathPara, vstrUserFileNameから指定されたBuildSleeveファイルを探し、robjBuildSleeveに指定された全項目を読み込んで、robjBuildSleeveに格納する。
        /// Return: Set<string>＝＞vstrPathにて、指定された条件のファイルが見つかり、その内に存在した項目一覧。
        /// </summary>
        public static HashSet<string> xRead_BuildSleeve(string vstrPath, ref zLNPara.ParameterTypes.BuildSleeve robjBuildSleeve)
        {
            string strFPath;

            HashSet<string> rsItem = new HashSet<string>();

            // Looks up the default file LNP-BuildSleeve.Xml.
            if (pmtd_Get_FilePath(vstrPath, "LNP-BuildSleeve.Xml", out strFPath))
            {
                // robjBuildSleeve is not reset first; items absent from the file keep their
                // values.
                rsItem = ReadElements(strFPath, ref robjBuildSleeve);
            }

            return rsItem;
        }

        /// <summary>vstrPathPara, vstrUserFileNameから指定されたBuildSleeveファイルを探し、robjBuildSleeveに指定された全項目を読み込んで、robjBuildSleeveに格納する。
        /// vstrPath: zLNPara.Xmlが存在するディレクトリ(==>拡張子無しのファイル名) 
        /// vstrUserFileName: LNP-BuildSleeveの場合、LNP-BuildSleeveUserに指定されるユーザー名称を含んだファイル名A
        /// Return: Set<string>＝＞vstrPathにて、指定された条件のファイルが見つかり、その内に存在した項目一覧。
        /// </summary>
        public static HashSet<string> xRead_BuildSleeve(string vstrPath, string vstrUserFileName, ref zLNPara.ParameterTypes.BuildSleeve robjBuildSleeve)
        {

            string strFPath;

            HashSet<string> rsItem = new HashSet<string>();

            // For vstrUserFileName "_01" this looks up LNP-BuildSleeve_01.Xml.
            if (pmtd_Get_FilePath(vstrPath, "LNP-BuildSleeve" + vstrUserFileName + ".Xml", out strFPath))
            {
                rsItem = ReadElements(strFPath, ref robjBuildSleeve);
            }


            return rsItem;
        }

        /// <summary>vstrPathPara, vstrUserFileNameから指定されたBuildSleeveファイルを探し、robjBuildSleeveに指定された全項目を読み込んで、robjBuildSleeveに格納する。
        /// vstrPath: zLNPara.Xmlが存在するディレクトリ(==>拡張子無しのファイル名) 
        /// vstrUserFileName: LNP-BuildSleeveの場合、LNP-BuildSleeveUserに指定されるユーザー名称を含んだファイル名A
        /// vhsReadItem: 取得する項目名を事前に指定しておく。
        /// Return: HashSet＝＞vstrPathにて、指定された条件のファイルが見つかり、その内に存在した項目一覧。
        /// </summary>
        public static HashSet<string> xRead_BuildSleeve(string vstrPath, string vstrUserFileName, HashSet<string> vhsReadItem, ref zLNPara.ParameterTypes.BuildSleeve robjBuildSleeve)
        {

            string strFPath;

            HashSet<string> rsItem = new HashSet<string>();

            // Combines the user file name with filtered reading.
            if (pmtd_Get_FilePath(vstrPath, "LNP-BuildSleeve" + vstrUserFileName + ".Xml", out strFPath))
            {
                // Only the names listed in vhsReadItem are assigned.
                rsItem = ReadElementsFiltered(strFPath, vhsReadItem, ref robjBuildSleeve);
            }

            return rsItem;
        }

        #endregion public
        #endregion LNP-BuildSleeve

        #region LNP-BuildNetHook

        #region private 読み込み
        /// <summary>
        /// BuildNetHook version of the full walk. Its result matters more than in the other groups,
        /// because Get_BuildNetHook_seNHSSpanBeam checks it to decide whether seNHSSpanBeam came
        /// from the file.
        /// </summary>
        private static HashSet<string> ReadElements(string vstrPath, ref zLNPara.ParameterTypes.BuildNetHook vobjBuildNetHook)
        {
            // Stays empty when the file cannot be read at all, and the seNHSSpanBeam fallback then
            // applies.
            HashSet<string> hsReadItem = new HashSet<string>();

            try
            {
                using (XmlTextReader xml = new XmlTextReader(vstrPath))
                {
                    // No external resources are resolved.
                    xml.XmlResolver = null;
                    while (xml.Read())
                    {
                        if (xml.NodeType == XmlNodeType.Element)
                        {
                            bool blnRead = true;
                            string strName = xml.LocalName;

                            // Most BuildNetHook items are doubles, so an unparsable number throws
                            // from inside this call.
                            blnRead = ReadBuildNetHookElement(strName, xml, ref vobjBuildNetHook);//ここで、取得する。
                            if (blnRead == true) hsReadItem.Add(strName);
                        }
                    }
                }

                // Whether seNHSSpanBeam is in this set decides if its value is later replaced by
                // seNHSSpan.
                return hsReadItem;
            }
            catch
            {
                // On failure, the names read so far are returned, so the seNHSSpanBeam fallback
                // still sees whether that name was reached.
                MessageBox.Show(vstrPath + Res.ファイル読込みエラー_ID20979, Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return hsReadItem;
            }
        }

        /// <summary>
        /// Filtered BuildNetHook walk; only the requested names are assigned and recorded.
        /// </summary>
        private static HashSet<string> ReadElementsFiltered(string vstrPath, HashSet<string> vhsReadItemKey, ref zLNPara.ParameterTypes.BuildNetHook robjBuildNetHook)
        {
            HashSet<string> hsReadItem = new HashSet<string>();

            try
            {
                using (XmlTextReader xml = new XmlTextReader(vstrPath))
                {
                    xml.XmlResolver = null;
                    while (xml.Read())
                    {
                        if (xml.NodeType == XmlNodeType.Element)
                        {
                            bool blnRead = true;
                            string strName = xml.LocalName;

                            // Names outside vhsReadItemKey are not recorded, so a seNHSSpanBeam
                            // that is present but not requested looks absent to the fallback.
                            if (vhsReadItemKey.Contains(strName))
                            {

                                // Requested names are converted the same way as in the full walk.
                                blnRead = ReadBuildNetHookElement(strName, xml, ref robjBuildNetHook);//ここで、取得する。
                                if (blnRead == true) hsReadItem.Add(strName);
                            }
                        }
                    }
                }

                return hsReadItem;
            }
            catch
            {
                MessageBox.Show(vstrPath + Res.ファイル読込みエラー_ID20979, Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return hsReadItem;
            }
        }

        /// <summary>
        /// 要素名に合う項目へ値を読込む。知らない要素名は false を返す。
        /// </summary>
        private static bool ReadBuildNetHookElement(string vstrName, XmlTextReader vobjReader, ref ParameterTypes.BuildNetHook robjBuildNetHook)
        {
            // False only when the default branch runs.
            bool blnRead = true;

            // Element names are matched exactly and case-sensitively.
            switch (vstrName)
            {
                // Parsed as an XML double, in invariant format; an empty element throws.
                case "seNHSSpan"      : robjBuildNetHook.seNHSSpan = vobjReader.ReadElementContentAsDouble(); break;
                // Read independently of seNHSSpan; the relation between the two comes only from
                // the fallback after reading.
                case "seNHSSpanBeam"  : robjBuildNetHook.seNHSSpanBeam = vobjReader.ReadElementContentAsDouble(); break;
                case "seNHSpan"       : robjBuildNetHook.seNHSpan = vobjReader.ReadElementContentAsDouble(); break;
                case "seNHJSpan"      : robjBuildNetHook.seNHJSpan = vobjReader.ReadElementContentAsDouble(); break;
                // One of the two enum items in this group; the other is seNHJSpanChk.
                case "seNHJSpanBs"    : robjBuildNetHook.seNHJSpanBs = ReadEnumElement<Enums.BuildNetHook.seNHJSpanBs>(vobjReader); break;
                case "seNHJSpanChk"   : robjBuildNetHook.seNHJSpanChk = ReadEnumElement<Enums.BuildNetHook.seNHJSpanChk>(vobjReader); break;
                case "seNHSpanMin"    : robjBuildNetHook.seNHSpanMin = vobjReader.ReadElementContentAsDouble(); break;
                case "seNHOBeam"      : robjBuildNetHook.seNHOBeam = vobjReader.ReadElementContentAsDouble(); break;
                case "seNHOSplice"    : robjBuildNetHook.seNHOSplice = vobjReader.ReadElementContentAsDouble(); break;
                case "seNHLayEdgeSpan": robjBuildNetHook.seNHLayEdgeSpan = vobjReader.ReadElementContentAsDouble(); break;
                // Unknown names, including the root element's name, are rejected.
                default               : blnRead = false; break;
            }

            // True when the name matched a listed field.
            return blnRead;
        }
        #endregion private 読み込み

        #region public



        /// <summary>static変数へ、全項目を取得
        /// static変数：zLNPara.BuildNetHook 
        /// </summary>
        public static void xRead_BuildNetHook(string vstrPath)
        {
            // The static field is replaced before the lookup, so its values come either from the
            // file or from the new instance.
            BuildNetHook = new zLNPara.ParameterTypes.BuildNetHook();

            //LNP-BuildNetHook
            HashSet<string> hsItemKey = new HashSet<string>();

            // Set only when pmtd_Get_FilePath finds the file.
            string strFPathRfrnc;//完全ファイル名

            //１：完全指定
            if (pmtd_Get_FilePath(vstrPath, "LNP-BuildNetHook.Xml", out strFPathRfrnc))
            {
                // Unlike the other static loaders, this one keeps the names read, because the
                // seNHSSpanBeam fallback below depends on them.
                hsItemKey = ReadElements(strFPathRfrnc, ref BuildNetHook);
            }
            // Runs even when no file was found. hsItemKey is then empty, so seNHSSpanBeam is
            // copied from the new instance's default seNHSSpan.
            Get_BuildNetHook_seNHSSpanBeam(ref BuildNetHook, hsItemKey);

        }

        /// <summary>vstrPathPara, vstrUserFileNameから指定されたBuildNetHookファイルを探し、robjBuildNetHookに指定された全項目を読み込んで、robjBuildNetHookに格納する。
        /// Return: Set<string>＝＞vstrPathにて、指定された条件のファイルが見つかり、その内に存在した項目一覧。
        /// </summary>
        public static HashSet<string> xRead_BuildNetHook(string vstrPath, ref zLNPara.ParameterTypes.BuildNetHook robjBuildNetHook)
        {
            string strFPath;

            HashSet<string> rsItem = new HashSet<string>();

            // Looks up the default file LNP-BuildNetHook.Xml.
            if (pmtd_Get_FilePath(vstrPath, "LNP-BuildNetHook.Xml", out strFPath))
            {
                // robjBuildNetHook is not reset first, so items absent from the file keep the
                // caller's values.
                rsItem = ReadElements(strFPath, ref robjBuildNetHook);
            }
            // Called after the read, so the copied seNHSSpan is the file's value. Example: a file
            // with seNHSSpan 450 and no seNHSSpanBeam gives seNHSSpanBeam 450.
            Get_BuildNetHook_seNHSSpanBeam(ref robjBuildNetHook, rsItem);

            // Reports the names from the file; seNHSSpanBeam is absent from it when the fallback
            // filled that field.
            return rsItem;
        }

        /// <summary>vstrPathPara, vstrUserFileNameから指定されたBuildNetHookファイルを探し、robjBuildNetHookに指定された全項目を読み込んで、robjBuildNetHookに格納する。
        /// vstrPath: zLNPara.Xmlが存在するディレクトリ(==>拡張子無しのファイル名) 
        /// vstrUserFileName: LNP-BuildNetHookの場合、LNP-BuildNetHookUserに指定されるユーザー名称を含んだファイル名A
        /// Return: Set<string>＝＞vstrPathにて、指定された条件のファイルが見つかり、その内に存在した項目一覧。
        /// </summary>
        public static HashSet<string> xRead_BuildNetHook(string vstrPath, string vstrUserFileName, ref zLNPara.ParameterTypes.BuildNetHook robjBuildNetHook)
        {

            string strFPath;

            HashSet<string> rsItem = new HashSet<string>();

            // For vstrUserFileName "_01" the lookup name is LNP-BuildNetHook_01.Xml.
            if (pmtd_Get_FilePath(vstrPath, "LNP-BuildNetHook" + vstrUserFileName + ".Xml", out strFPath))
            {
                rsItem = ReadElements(strFPath, ref robjBuildNetHook);
            }
            // Applies the same fallback, based only on what the user file supplied.
            Get_BuildNetHook_seNHSSpanBeam(ref robjBuildNetHook, rsItem);


            return rsItem;
        }

        /// <summary>vstrPathPara, vstrUserFileNameから指定されたBuildNetHookファイルを探し、robjBuildNetHookに指定された全項目を読み込んで、robjBuildNetHookに格納する。
        /// vstrPath: zLNPara.Xmlが存在するディレクトリ(==>拡張子無しのファイル名) 
        /// vstrUserFileName: LNP-BuildNetHookの場合、LNP-BuildNetHookUserに指定されるユーザー名称を含んだファイル名A
        /// vhsReadItem: 取得する項目名を事前に指定しておく。
        /// Return: HashSet＝＞vstrPathにて、指定された条件のファイルが見つかり、その内に存在した項目一覧。
        /// </summary>
        public static HashSet<string> xRead_BuildNetHook(string vstrPath, string vstrUserFileName, HashSet<string> vhsReadItem, ref zLNPara.ParameterTypes.BuildNetHook robjBuildNetHook)
        {

            string strFPath;

            HashSet<string> rsItem = new HashSet<string>();

            // User file name combined with filtered reading.
            if (pmtd_Get_FilePath(vstrPath, "LNP-BuildNetHook" + vstrUserFileName + ".Xml", out strFPath))
            {
                // Only the names listed in vhsReadItem are assigned.
                rsItem = ReadElementsFiltered(strFPath, vhsReadItem, ref robjBuildNetHook);
            }
            // The filtered set lists only the requested names. If vhsReadItem omits seNHSSpanBeam,
            // that field is set from seNHSSpan even when the file holds its own value.
            Get_BuildNetHook_seNHSSpanBeam(ref robjBuildNetHook, rsItem);

            return rsItem;
        }

        //後方修正用
        public static void Get_BuildNetHook_seNHSSpanBeam(ref zLNPara.ParameterTypes.BuildNetHook robjBuildNetHook, HashSet<string> vhsItemKey)
        {
            // Presence of the name decides, not its value: a file value of 0 for seNHSSpanBeam is
            // kept as 0. vhsItemKey must not be null, because Contains is called on it outside any
            // try block.
            if (vhsItemKey.Contains("seNHSSpanBeam")) return;

            // Fallback copy. With seNHSSpan 300 and no seNHSSpanBeam read, seNHSSpanBeam becomes
            // 300.
            robjBuildNetHook.seNHSSpanBeam = robjBuildNetHook.seNHSSpan;
        }
        #endregion public
        #endregion LNP-BuildNetHook

        #region LNP-Connect

        #region private 読み込み
        /// <summary>
        /// Connect version of the full walk. The group holds strings, doubles, ints and enums, so
        /// any one of several conversions can stop the read.
        /// </summary>
        private static HashSet<string> ReadElements(string vstrPath, ref zLNPara.ParameterTypes.Connect vobjConnect)
        {
            // Returned from the catch when a conversion fails partway.
            HashSet<string> hsReadItem = new HashSet<string>();

            try
            {
                using (XmlTextReader xml = new XmlTextReader(vstrPath))
                {
                    // External resources are not resolved.
                    xml.XmlResolver = null;
                    while (xml.Read())
                    {
                        if (xml.NodeType == XmlNodeType.Element)
                        {
                            bool blnRead = true;
                            string strName = xml.LocalName;

                            // ReadConnectElement picks the conversion that matches the field's
                            // type.
                            blnRead = ReadConnectElement(strName, xml, ref vobjConnect);//ここで、取得する。
                            if (blnRead == true) hsReadItem.Add(strName);
                        }
                    }
                }

                // Names of the Connect fields found in the file; the root Connect element is
                // rejected by the switch.
                return hsReadItem;
            }
            catch
            {
                // Reports the failing path; the fields assigned earlier remain in vobjConnect.
                MessageBox.Show(vstrPath + Res.ファイル読込みエラー_ID20979, Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return hsReadItem;
            }
        }

        /// <summary>
        /// Filtered Connect walk; only names in vhsReadItemKey are converted and recorded.
        /// </summary>
        private static HashSet<string> ReadElementsFiltered(string vstrPath, HashSet<string> vhsReadItemKey, ref zLNPara.ParameterTypes.Connect robjConnect)
        {
            HashSet<string> hsReadItem = new HashSet<string>();

            try
            {
                using (XmlTextReader xml = new XmlTextReader(vstrPath))
                {
                    xml.XmlResolver = null;
                    while (xml.Read())
                    {
                        if (xml.NodeType == XmlNodeType.Element)
                        {
                            bool blnRead = true;
                            string strName = xml.LocalName;

                            // An element that was not requested is never converted, so a bad value
                            // there does not stop the read.
                            if (vhsReadItemKey.Contains(strName))
                            {

                                // Requested names follow the same conversions as in the full walk.
                                blnRead = ReadConnectElement(strName, xml, ref robjConnect);//ここで、取得する。
                                if (blnRead == true) hsReadItem.Add(strName);
                            }
                        }
                    }
                }

                return hsReadItem;
            }
            catch
            {
                MessageBox.Show(vstrPath + Res.ファイル読込みエラー_ID20979, Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return hsReadItem;
            }
        }

        /// <summary>
        /// 要素名に合う項目へ値を読込む。知らない要素名は false を返す。
        /// </summary>
        private static bool ReadConnectElement(string vstrName, XmlTextReader vobjReader, ref ParameterTypes.Connect robjConnect)
        {
            // Changed only by the default branch.
            bool blnRead = true;

            // Exact, case-sensitive name matching.
            switch (vstrName)
            {
                // String items take the element text unchanged; an empty element gives an empty
                // string.
                case "Folder"    : robjConnect.Folder = vobjReader.ReadElementContentAsString(); break;
                case "FName"     : robjConnect.FName = vobjReader.ReadElementContentAsString(); break;
                case "MNCode"    : robjConnect.MNCode = vobjReader.ReadElementContentAsString(); break;
                case "DMode"     : robjConnect.DMode = ReadEnumElement<Enums.Connect.DMode>(vobjReader); break;
                // Scales are parsed as XML doubles, with a dot as decimal separator regardless of
                // culture.
                case "MScale"    : robjConnect.MScale = vobjReader.ReadElementContentAsDouble(); break;
                case "SRCScale"  : robjConnect.SRCScale = vobjReader.ReadElementContentAsDouble(); break;
                case "SScale"    : robjConnect.SScale = vobjReader.ReadElementContentAsDouble(); break;
                case "GScale"    : robjConnect.GScale = vobjReader.ReadElementContentAsDouble(); break;
                case "BScale"    : robjConnect.BScale = vobjReader.ReadElementContentAsDouble(); break;
                case "TScale"    : robjConnect.TScale = vobjReader.ReadElementContentAsDouble(); break;
                case "PScale"    : robjConnect.PScale = vobjReader.ReadElementContentAsDouble(); break;
                case "Span1"     : robjConnect.Span1 = vobjReader.ReadElementContentAsDouble(); break;
                case "Span2"     : robjConnect.Span2 = vobjReader.ReadElementContentAsDouble(); break;
                case "Order"     : robjConnect.Order = ReadEnumElement<Enums.Connect.Order>(vobjReader); break;
                // ReadElementContentAsInt accepts only whole numbers. Text such as 2.0 throws and
                // is reported as a read error.
                case "VOut"      : robjConnect.VOut = vobjReader.ReadElementContentAsInt(); break;
                case "HOut"      : robjConnect.HOut = vobjReader.ReadElementContentAsInt(); break;
                case "SRCVOut"   : robjConnect.SRCVOut = vobjReader.ReadElementContentAsInt(); break;
                case "SRCHOut"   : robjConnect.SRCHOut = vobjReader.ReadElementContentAsInt(); break;
                // Each page setting has its own enum type, so a value valid for CSPage is not
                // automatically valid for PSPage.
                case "CSPage"    : robjConnect.CSPage = ReadEnumElement<Enums.Connect.CSPage>(vobjReader); break;
                case "PSPage"    : robjConnect.PSPage = ReadEnumElement<Enums.Connect.PSPage>(vobjReader); break;
                case "GSPage"    : robjConnect.GSPage = ReadEnumElement<Enums.Connect.GSPage>(vobjReader); break;
                case "BSPage"    : robjConnect.BSPage = ReadEnumElement<Enums.Connect.BSPage>(vobjReader); break;
                case "PGPage"    : robjConnect.PGPage = ReadEnumElement<Enums.Connect.PGPage>(vobjReader); break;
                case "GGPage"    : robjConnect.GGPage = ReadEnumElement<Enums.Connect.GGPage>(vobjReader); break;
                case "BGPage"    : robjConnect.BGPage = ReadEnumElement<Enums.Connect.BGPage>(vobjReader); break;
                case "BPPage"    : robjConnect.BPPage = ReadEnumElement<Enums.Connect.BPPage>(vobjReader); break;
                case "TPPage"    : robjConnect.TPPage = ReadEnumElement<Enums.Connect.TPPage>(vobjReader); break;
                case "PTPage"    : robjConnect.PTPage = ReadEnumElement<Enums.Connect.PTPage>(vobjReader); break;
                case "PLCount"   : robjConnect.PLCount = ReadEnumElement<Enums.Connect.PLCount>(vobjReader); break;
                case "BTCount"   : robjConnect.BTCount = ReadEnumElement<Enums.Connect.BTCount>(vobjReader); break;
                case "FillerMark": robjConnect.FillerMark = ReadEnumElement<Enums.Connect.FillerMark>(vobjReader); break;
                case "Filler"    : robjConnect.Filler = ReadEnumElement<Enums.Connect.Filler>(vobjReader); break;
                case "FillerSize": robjConnect.FillerSize = ReadEnumElement<Enums.Connect.FillerSize>(vobjReader); break;
                case "NameList"  : robjConnect.NameList = ReadEnumElement<Enums.Connect.NameList>(vobjReader); break;
                case "ListHTitle": robjConnect.ListHTitle = vobjReader.ReadElementContentAsDouble(); break;
                case "ListHSize" : robjConnect.ListHSize = vobjReader.ReadElementContentAsDouble(); break;
                case "ListSpace" : robjConnect.ListSpace = vobjReader.ReadElementContentAsDouble(); break;
                case "DCombi"    : robjConnect.DCombi = ReadEnumElement<Enums.Connect.DCombi>(vobjReader); break;
                case "Standard"  : robjConnect.Standard = ReadEnumElement<Enums.Connect.Standard>(vobjReader); break;
                case "GSTGirder" : robjConnect.GSTGirder = ReadEnumElement<Enums.Connect.GSTGirder>(vobjReader); break;
                case "UseCount"  : robjConnect.UseCount = ReadEnumElement<Enums.Connect.UseCount>(vobjReader); break;
                case "BTLength"  : robjConnect.BTLength = ReadEnumElement<Enums.Connect.BTLength>(vobjReader); break;
                // Unknown names are rejected without reading their content.
                default          : blnRead = false; break;
            }

            // True when the name matched one of the listed fields.
            return blnRead;
        }
        #endregion private 読み込み

        #region public



        /// <summary>static変数へ、全項目を取得
        /// static変数：zLNPara.Connect 
        /// </summary>
        public static void xRead_Connect(string vstrPath)
        {
            // A new instance first, so a missing LNP-Connect.Xml leaves Connect at its defaults.
            Connect = new zLNPara.ParameterTypes.Connect();

            string strFPathRfrnc;//完全ファイル名

            //１：完全指定
            if (pmtd_Get_FilePath(vstrPath, "LNP-Connect.Xml", out strFPathRfrnc))
            {
                // The names read are not kept by this overload.
                ReadElements(strFPathRfrnc, ref Connect);
            }
        }

        /// <summary>vstrPathPara, vstrUserFileNameから指定されたConnectファイルを探し、robjConnectに指定された全項目を読み込んで、robjConnectに格納する。
        /// Return: Set<string>＝＞vstrPathにて、指定された条件のファイルが見つかり、その内に存在した項目一覧。
        /// </summary>
        public static HashSet<string> xRead_Connect(string vstrPath, ref zLNPara.ParameterTypes.Connect robjConnect)
        {
            string strFPath;

            HashSet<string> rsItem = new HashSet<string>();

            // Looks up the default file LNP-Connect.Xml, the same name that xWrite_LnData_Connect
            // writes.
            if (pmtd_Get_FilePath(vstrPath, "LNP-Connect.Xml", out strFPath))
            {
                // robjConnect is not reset first, so fields absent from the file keep the caller's
                // values.
                rsItem = ReadElements(strFPath, ref robjConnect);
            }

            return rsItem;
        }

        /// <summary>vstrPathPara, vstrUserFileNameから指定されたConnectファイルを探し、robjConnectに指定された全項目を読み込んで、robjConnectに格納する。
        /// vstrPath: zLNPara.Xmlが存在するディレクトリ(==>拡張子無しのファイル名) 
        /// vstrUserFileName: LNP-Connectの場合、LNP-ConnectUserに指定されるユーザー名称を含んだファイル名A
        /// Return: Set<string>＝＞vstrPathにて、指定された条件のファイルが見つかり、その内に存在した項目一覧。
        /// </summary>
        public static HashSet<string> xRead_Connect(string vstrPath, string vstrUserFileName, ref zLNPara.ParameterTypes.Connect robjConnect)
        {

            string strFPath;

            HashSet<string> rsItem = new HashSet<string>();

            // For vstrUserFileName "_01" the lookup name is LNP-Connect_01.Xml.
            if (pmtd_Get_FilePath(vstrPath, "LNP-Connect" + vstrUserFileName + ".Xml", out strFPath))
            {
                rsItem = ReadElements(strFPath, ref robjConnect);
            }


            return rsItem;
        }

        /// <summary>vstrPathPara, vstrUserFileNameから指定されたConnectファイルを探し、robjConnectに指定された全項目を読み込んで、robjConnectに格納する。
        /// vstrPath: zLNPara.Xmlが存在するディレクトリ(==>拡張子無しのファイル名) 
        /// vstrUserFileName: LNP-Connectの場合、LNP-ConnectUserに指定されるユーザー名称を含んだファイル名A
        /// vhsReadItme: 取得する項目名を事前に指定しておく。
        /// Return: HashSet＝＞vstrPathにて、指定された条件のファイルが見つかり、その内に存在した項目一覧。
        /// </summary>
        public static HashSet<string> xRead_Connect(string vstrPath, string vstrUserFileName, HashSet<string> vhsReadItme, ref zLNPara.ParameterTypes.Connect robjConnect)
        {

            string strFPath;

            HashSet<string> rsItem = new HashSet<string>();

            // User file name combined with filtered reading.
            if (pmtd_Get_FilePath(vstrPath, "LNP-Connect" + vstrUserFileName + ".Xml", out strFPath))
            {
                // Only the names listed in vhsReadItme are assigned.
                rsItem = ReadElementsFiltered(strFPath, vhsReadItme, ref robjConnect);
            }

            return rsItem;
        }
        #endregion public
        #endregion LNP-Connect

        #region LNP-Connect-Write

        #region private
        /// <summary>
        /// Writes the Connect fields as child elements in a fixed order. Enums go through ToString,
        /// so the file holds member names. Doubles and ints go through WriteValue, which writes the
        /// culture-independent XML form that ReadElementContentAsDouble and ReadElementContentAsInt
        /// parse back. Each element name written here has a matching case in ReadConnectElement,
        /// and because reading dispatches by name, the order does not matter when the file is read
        /// back.
        /// </summary>
        private static void WriteConnectFields(zLNPara.ParameterTypes.Connect vobjPara, XmlWriter vobj)
        {
            // Each field uses the same three calls: open the element, write its value, close it. A
            // missing WriteEndElement would nest the following fields inside this element.
            vobj.WriteStartElement("Folder");
            vobj.WriteValue(vobjPara.Folder);
            vobj.WriteEndElement();
            vobj.WriteStartElement("FName");
            vobj.WriteValue(vobjPara.FName);
            vobj.WriteEndElement();
            vobj.WriteStartElement("MNCode");
            vobj.WriteValue(vobjPara.MNCode);
            vobj.WriteEndElement();
            vobj.WriteStartElement("DMode");
            // ToString stores the enum member's name as text, and ReadEnumElement<DMode> turns
            // that text back into the field when the file is read.
            vobj.WriteValue(vobjPara.DMode.ToString());
            vobj.WriteEndElement();
            vobj.WriteStartElement("MScale");
            // WriteValue(double) formats the number invariantly, for example 0.5 rather than a
            // comma form, so reading back does not depend on the machine's culture.
            vobj.WriteValue(vobjPara.MScale);
            vobj.WriteEndElement();
            vobj.WriteStartElement("SRCScale");
            vobj.WriteValue(vobjPara.SRCScale);
            vobj.WriteEndElement();
            vobj.WriteStartElement("SScale");
            vobj.WriteValue(vobjPara.SScale);
            vobj.WriteEndElement();
            vobj.WriteStartElement("GScale");
            vobj.WriteValue(vobjPara.GScale);
            vobj.WriteEndElement();
            vobj.WriteStartElement("BScale");
            vobj.WriteValue(vobjPara.BScale);
            vobj.WriteEndElement();
            vobj.WriteStartElement("TScale");
            vobj.WriteValue(vobjPara.TScale);
            vobj.WriteEndElement();
            vobj.WriteStartElement("PScale");
            vobj.WriteValue(vobjPara.PScale);
            vobj.WriteEndElement();
            vobj.WriteStartElement("Span1");
            vobj.WriteValue(vobjPara.Span1);
            vobj.WriteEndElement();
            vobj.WriteStartElement("Span2");
            vobj.WriteValue(vobjPara.Span2);
            vobj.WriteEndElement();
            vobj.WriteStartElement("Order");
            vobj.WriteValue(vobjPara.Order.ToString());
            vobj.WriteEndElement();
            vobj.WriteStartElement("VOut");
            // Ints are written as plain digits, matching ReadElementContentAsInt on the reading
            // side.
            vobj.WriteValue(vobjPara.VOut);
            vobj.WriteEndElement();
            vobj.WriteStartElement("HOut");
            vobj.WriteValue(vobjPara.HOut);
            vobj.WriteEndElement();
            vobj.WriteStartElement("SRCVOut");
            vobj.WriteValue(vobjPara.SRCVOut);
            vobj.WriteEndElement();
            vobj.WriteStartElement("SRCHOut");
            vobj.WriteValue(vobjPara.SRCHOut);
            vobj.WriteEndElement();
            vobj.WriteStartElement("CSPage");
            vobj.WriteValue(vobjPara.CSPage.ToString());
            vobj.WriteEndElement();
            vobj.WriteStartElement("PSPage");
            vobj.WriteValue(vobjPara.PSPage.ToString());
            vobj.WriteEndElement();
            vobj.WriteStartElement("GSPage");
            vobj.WriteValue(vobjPara.GSPage.ToString());
            vobj.WriteEndElement();
            vobj.WriteStartElement("BSPage");
            vobj.WriteValue(vobjPara.BSPage.ToString());
            vobj.WriteEndElement();
            vobj.WriteStartElement("PGPage");
            vobj.WriteValue(vobjPara.PGPage.ToString());
            vobj.WriteEndElement();
            vobj.WriteStartElement("GGPage");
            vobj.WriteValue(vobjPara.GGPage.ToString());
            vobj.WriteEndElement();
            vobj.WriteStartElement("BGPage");
            vobj.WriteValue(vobjPara.BGPage.ToString());
            vobj.WriteEndElement();
            vobj.WriteStartElement("BPPage");
            vobj.WriteValue(vobjPara.BPPage.ToString());
            vobj.WriteEndElement();
            vobj.WriteStartElement("TPPage");
            vobj.WriteValue(vobjPara.TPPage.ToString());
            vobj.WriteEndElement();
            vobj.WriteStartElement("PTPage");
            vobj.WriteValue(vobjPara.PTPage.ToString());
            vobj.WriteEndElement();
            vobj.WriteStartElement("PLCount");
            vobj.WriteValue(vobjPara.PLCount.ToString());
            vobj.WriteEndElement();
            vobj.WriteStartElement("BTCount");
            vobj.WriteValue(vobjPara.BTCount.ToString());
            vobj.WriteEndElement();
            vobj.WriteStartElement("FillerMark");
            vobj.WriteValue(vobjPara.FillerMark.ToString());
            vobj.WriteEndElement();
            vobj.WriteStartElement("Filler");
            vobj.WriteValue(vobjPara.Filler.ToString());
            vobj.WriteEndElement();
            vobj.WriteStartElement("FillerSize");
            vobj.WriteValue(vobjPara.FillerSize.ToString());
            vobj.WriteEndElement();
            vobj.WriteStartElement("NameList");
            vobj.WriteValue(vobjPara.NameList.ToString());
            vobj.WriteEndElement();
            vobj.WriteStartElement("ListHTitle");
            // The list sizes are doubles and are written invariantly, like the scales.
            vobj.WriteValue(vobjPara.ListHTitle);
            vobj.WriteEndElement();
            vobj.WriteStartElement("ListHSize");
            vobj.WriteValue(vobjPara.ListHSize);
            vobj.WriteEndElement();
            vobj.WriteStartElement("ListSpace");
            vobj.WriteValue(vobjPara.ListSpace);
            vobj.WriteEndElement();
            vobj.WriteStartElement("DCombi");
            vobj.WriteValue(vobjPara.DCombi.ToString());
            vobj.WriteEndElement();
            vobj.WriteStartElement("GSTGirder");
            vobj.WriteValue(vobjPara.GSTGirder.ToString());
            vobj.WriteEndElement();
            vobj.WriteStartElement("UseCount");
            vobj.WriteValue(vobjPara.UseCount.ToString());
            vobj.WriteEndElement();
            vobj.WriteStartElement("BTLength");
            vobj.WriteValue(vobjPara.BTLength.ToString());
            vobj.WriteEndElement();
        }

        #endregion private

        #region public
        /// <summary>
        /// Creates vstrFolder if it is missing and writes LNP-Connect.Xml there, replacing any
        /// existing file, with Connect as the indented root element.
        /// </summary>
        public static void xWrite_LnData_Connect(string vstrFolder, zLNPara.ParameterTypes.Connect vobjPara)
        {
            //フォルダ存在確認
            if (!Directory.Exists(vstrFolder)) Directory.CreateDirectory(vstrFolder);

            // The folder and file name are joined without a separator, so vstrFolder must end in
            // one. "Para\" gives Para\LNP-Connect.Xml, while "Para" gives ParaLNP-Connect.Xml next
            // to the folder.
            string strPath = vstrFolder + "LNP-" + "Connect" + ".Xml";

            // Opening by path creates the file or overwrites an existing one, and the XML
            // declaration states the UTF-8 encoding.
            XmlTextWriter xml = new XmlTextWriter(strPath, Encoding.UTF8);
            // Indented output puts each field element on its own line.
            xml.Formatting = System.Xml.Formatting.Indented;

            //ドキュメントの開始要素
            xml.WriteStartDocument();

            //ルート要素の開始
            xml.WriteStartElement("Connect");
            // The xsi and xsd namespace declarations are written as attributes of the root. The
            // reader never visits attributes, so they have no effect when the file is loaded
            // again.
            xml.WriteAttributeString("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
            xml.WriteAttributeString("xmlns:xsd", "http://www.w3.org/2001/XMLSchema");

            // The fields are written between the root's start tag and the WriteEndElement below,
            // so they become children of Connect.
            WriteConnectFields(vobjPara, xml);

            //ルート要素の終了
            xml.WriteEndElement();
            //ドキュメントの終了要素
            xml.WriteEndDocument();
            // Close flushes the buffered output and releases the file; until then the file on disk
            // may be incomplete.
            xml.Close();

        }

        #endregion public

        #endregion LNP-Connect-Write

        #region LNP-Anchor

        #region private 読み込み
        /// <summary>
        /// Anchor version of the full walk. It collects the names of the Anchor fields found in the
        /// file and rejects the root name through the switch's default branch.
        /// </summary>
        private static HashSet<string> ReadElements(string vstrPath, ref zLNPara.ParameterTypes.Anchor vobjAnchor)
        {
            // Returned as it stands when the catch runs.
            HashSet<string> hsReadItem = new HashSet<string>();

            try
            {
                using (XmlTextReader xml = new XmlTextReader(vstrPath))
                {
                    // External resources are not resolved.
                    xml.XmlResolver = null;
                    while (xml.Read())
                    {
                        if (xml.NodeType == XmlNodeType.Element)
                        {
                            bool blnRead = true;
                            string strName = xml.LocalName;

                            // ReadAnchorElement picks a string, double or enum conversion by name.
                            blnRead = ReadAnchorElement(strName, xml, ref vobjAnchor);//ここで、取得する。
                            if (blnRead == true) hsReadItem.Add(strName);
                        }
                    }
                }

                // Lists the Anchor items the file supplied.
                return hsReadItem;
            }
            catch
            {
                // Shows the path and an error text; the fields read so far stay in vobjAnchor.
                MessageBox.Show(vstrPath + Res.ファイル読込みエラー_ID20979, Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return hsReadItem;
            }
        }

        /// <summary>
        /// Filtered Anchor walk; only the names in vhsReadItemKey are converted and recorded, and
        /// all other fields of robjAnchor are left as they were.
        /// </summary>
        private static HashSet<string> ReadElementsFiltered(string vstrPath, HashSet<string> vhsReadItemKey, ref zLNPara.ParameterTypes.Anchor robjAnchor)
        {
            HashSet<string> hsReadItem = new HashSet<string>();

            try
            {
                using (XmlTextReader xml = new XmlTextReader(vstrPath))
                {
                    xml.XmlResolver = null;
                    while (xml.Read())
                    {
                        if (xml.NodeType == XmlNodeType.Element)
                        {
                            bool blnRead = true;
                            string strName = xml.LocalName;

                            // Elements that were not requested are stepped over without reading
                            // their content.
                            if (vhsReadItemKey.Contains(strName))
                            {

                                blnRead = ReadAnchorElement(strName, xml, ref robjAnchor);//ここで、取得する。
                                if (blnRead == true) hsReadItem.Add(strName);
                            }
                        }
                    }
                }

                return hsReadItem;
            }
            catch
            {
                MessageBox.Show(vstrPath + Res.ファイル読込みエラー_ID20979, Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return hsReadItem;
            }
        }

        /// <summary>
        /// 要素名に合う項目へ値を読込む。知らない要素名は false を返す。
        /// </summary>
        private static bool ReadAnchorElement(string vstrName, XmlTextReader vobjReader, ref ParameterTypes.Anchor robjAnchor)
        {
            // Becomes false only in the default branch.
            bool blnRead = true;

            // Exact, case-sensitive matching on the element's local name.
            switch (vstrName)
            {
                // String items take the element text unchanged; an empty element gives an empty
                // string.
                case "MNCode"             : robjAnchor.MNCode = vobjReader.ReadElementContentAsString(); break;
                case "Folder"             : robjAnchor.Folder = vobjReader.ReadElementContentAsString(); break;
                case "File"               : robjAnchor.File = vobjReader.ReadElementContentAsString(); break;
                case "MScale"             : robjAnchor.MScale = vobjReader.ReadElementContentAsDouble(); break;
                case "BScale"             : robjAnchor.BScale = vobjReader.ReadElementContentAsDouble(); break;
                case "Span1"              : robjAnchor.Span1 = vobjReader.ReadElementContentAsDouble(); break;
                case "PFoot"              : robjAnchor.PFoot = ReadEnumElement<Enums.Anchor.PFoot>(vobjReader); break;
                // The element KeyPlanDimension is converted with the KeyPlanDimensionMode enum, so
                // the XML name and the enum type name differ here. ColumnBaseDimension and
                // PostBaseDimension likewise both use BaseDim.
                case "KeyPlanDimension"   : robjAnchor.KeyPlanDimension = ReadEnumElement<Enums.Anchor.KeyPlanDimensionMode>(vobjReader); break;
                case "BaseStyle"          : robjAnchor.BaseStyle = ReadEnumElement<Enums.Anchor.BaseStyle>(vobjReader); break;
                case "BaseDimIT"          : robjAnchor.BaseDimIT = vobjReader.ReadElementContentAsString(); break;
                case "ColumnBaseDimension": robjAnchor.ColumnBaseDimension = ReadEnumElement<Enums.Anchor.BaseDim>(vobjReader); break;
                // CCPos, CSPos, PCPos and PSPos all use the BaseShiftDim enum, so the same texts
                // are valid for each of them.
                case "CCPos"              : robjAnchor.CCPos = ReadEnumElement<Enums.Anchor.BaseShiftDim>(vobjReader); break;
                case "CSPos"              : robjAnchor.CSPos = ReadEnumElement<Enums.Anchor.BaseShiftDim>(vobjReader); break;
                // The limits are plain doubles parsed in XML number format.
                case "CPLimit"            : robjAnchor.CPLimit = vobjReader.ReadElementContentAsDouble(); break;
                case "PostBaseDimension"  : robjAnchor.PostBaseDimension = ReadEnumElement<Enums.Anchor.BaseDim>(vobjReader); break;
                case "PCPos"              : robjAnchor.PCPos = ReadEnumElement<Enums.Anchor.BaseShiftDim>(vobjReader); break;
                case "PSPos"              : robjAnchor.PSPos = ReadEnumElement<Enums.Anchor.BaseShiftDim>(vobjReader); break;
                case "PPLimit"            : robjAnchor.PPLimit = vobjReader.ReadElementContentAsDouble(); break;
                case "BMark"              : robjAnchor.BMark = vobjReader.ReadElementContentAsString(); break;
                case "LScale"             : robjAnchor.LScale = vobjReader.ReadElementContentAsDouble(); break;
                case "LPos"               : robjAnchor.LPos = ReadEnumElement<Enums.Anchor.LPos>(vobjReader); break;
                case "LVSize"             : robjAnchor.LVSize = vobjReader.ReadElementContentAsDouble(); break;
                case "LHSize"             : robjAnchor.LHSize = vobjReader.ReadElementContentAsDouble(); break;
                case "LSpace"             : robjAnchor.LSpace = vobjReader.ReadElementContentAsDouble(); break;
                case "LColumnStd"         : robjAnchor.LColumnStd = ReadEnumElement<Enums.Anchor.LColumnStd>(vobjReader); break;
                case "LRMBaseSize"        : robjAnchor.LRMBaseSize = ReadEnumElement<Enums.Anchor.LRMBaseSize>(vobjReader); break;
                // Read as free text, not as an enum, so any string is accepted.
                case "LDoubleNut"         : robjAnchor.LDoubleNut = vobjReader.ReadElementContentAsString(); break;
                case "LGBase"             : robjAnchor.LGBase = ReadEnumElement<Enums.Anchor.LGBase>(vobjReader); break;
                case "ABolt"              : robjAnchor.ABolt = ReadEnumElement<Enums.Anchor.ABolt>(vobjReader); break;
                // Unknown names, including the root element's name, are rejected.
                default                   : blnRead = false; break;
            }

            // True when the name matched one of the listed Anchor fields.
            return blnRead;
        }
        #endregion private 読み込み

        #region public



        /// <summary>static変数へ、全項目を取得
        /// static変数：zLNPara.Anchor 
        /// </summary>
        public static void xRead_Anchor(string vstrPath)
        {
            // A new instance before the lookup means that defaults apply when LNP-Anchor.Xml is
            // absent.
            Anchor = new zLNPara.ParameterTypes.Anchor();

            string strFPathRfrnc;//完全ファイル名

            //１：完全指定
            if (pmtd_Get_FilePath(vstrPath, "LNP-Anchor.Xml", out strFPathRfrnc))
            {
                // The names read are not kept by this overload.
                ReadElements(strFPathRfrnc, ref Anchor);
            }
        }

        /// <summary>vstrPathPara, vstrUserFileNameから指定されたAnchorファイルを探し、robjAnchorに指定された全項目を読み込んで、robjAnchorに格納する。
        /// Return: Set<string>＝＞vstrPathにて、指定された条件のファイルが見つかり、その内に存在した項目一覧。
        /// </summary>
        public static HashSet<string> xRead_Anchor(string vstrPath, ref zLNPara.ParameterTypes.Anchor robjAnchor)
        {
            string strFPath;

            HashSet<string> rsItem = new HashSet<string>();

            // Looks up the default file LNP-Anchor.Xml; Anchor has no user-file overload among
            // these methods.
            if (pmtd_Get_FilePath(vstrPath, "LNP-Anchor.Xml", out strFPath))
            {
                // robjAnchor is not reset first, so fields absent from the file keep the caller's
                // values.
                rsItem = ReadElements(strFPath, ref robjAnchor);
            }

            // Empty when the file was not found, or when it failed before any Anchor element was
            // accepted.
            return rsItem;
        }
        #endregion public
        #endregion LNP-Anchor      
    }
}
