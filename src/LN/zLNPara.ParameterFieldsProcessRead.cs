/*
 * Loads parameter sets from XML files into static fields of zLNPara or into targets the caller
 * passes by ref, and reports which element names were actually read. A public xRead_PurlinParts
 * overload resolves the file path with pmtd_Get_FilePath and hands it to ReadXmlNames or
 * ReadXmlNamesFiltered. Those stream the file with XmlTextReader and pass each element to the
 * ReadElement overload for the target's type. ReadElement matches the element name to one field,
 * converts the content, and says whether it knew the name; only known names go into the returned
 * set. LoadElementNames<T> does the same walk for any type through a delegate, with a null filter
 * meaning every element. A read error shows a dialog and returns whatever names were gathered
 * before it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;

using System.Xml;
using Ionic.Zip;


namespace LN
{
    public partial class zLNPara
    {
        /// <summary>
        /// Process-side parameter sets, one static instance each. xRead_PurlinParts(string) below
        /// replaces PurlinParts with a fresh instance and fills it from LNP-PurlinParts.Xml, so
        /// code reading this field after that call sees file values or, for elements the file
        /// lacks, the defaults of a new instance.
        /// </summary>
        public static zLNPara.ParameterTypes.PurlinParts PurlinParts;
        /// <summary>
        /// Each of these fields has its own ReadXmlNames / ReadElement overload pair below, keyed
        /// on the parameter type, so adding a field to one of these types also needs a matching
        /// case in that type's ReadElement switch, or the element is silently skipped.
        /// </summary>
        public static zLNPara.ParameterTypes.ProcessCommon ProcessCommon;
        public static zLNPara.ParameterTypes.ProcessCutOff ProcessCutOff;
        public static zLNPara.ParameterTypes.ProcessDice ProcessDice;
        public static zLNPara.ParameterTypes.ProcessCore ProcessCore;
        /// <summary>
        /// ProcessCore_Detail and ProcessCore_Column use the same Detail and Column types as the
        /// Detail and Column fields further down and the ProcessKumi_ pair, but each field is a
        /// separate static, so values loaded into one are not seen through the others.
        /// </summary>
        public static zLNPara.ParameterTypes.Detail ProcessCore_Detail;
        public static zLNPara.ParameterTypes.Column ProcessCore_Column;
        /// <summary>
        /// The ProcessKakou and ProcessKumi readers below accept many of the same element names,
        /// and KaViewDimJoint is read as an int for ProcessKakou but through ReadEnumElement for
        /// ProcessKumi, so a file written for one type is not read the same way by the other.
        /// </summary>
        public static zLNPara.ParameterTypes.ProcessKakou ProcessKakou;
        public static zLNPara.ParameterTypes.ProcessKumi ProcessKumi;
        public static zLNPara.ParameterTypes.ProcessBrs ProcessBrs;
        public static zLNPara.ParameterTypes.ProcessBrsKako ProcessBrsKako;
        public static zLNPara.ParameterTypes.ProcessBrsKumi ProcessBrsKumi;
        public static zLNPara.ParameterTypes.ProcessPurKako ProcessPurKako;
        public static zLNPara.ParameterTypes.InspectMake InspectMake;
        /// <summary>
        /// Second use of the Detail and Column types, kept apart from ProcessCore_Detail and
        /// ProcessCore_Column.
        /// </summary>
        public static zLNPara.ParameterTypes.Detail ProcessKumi_Detail;
        public static zLNPara.ParameterTypes.Column ProcessKumi_Column;
        /// <summary>
        /// ProcessDbcKako is read with the Enums.ProcessPurKako2 enum types and mostly the same
        /// element names as ProcessPurKako2; its mark elements use the Dbc prefix, for example
        /// DbcAspMark_R where ProcessPurKako2 reads PurAspMark_R.
        /// </summary>
        public static zLNPara.ParameterTypes.ProcessDbcKako ProcessDbcKako;
        /// <summary>
        /// Unlike ProcessPurKako, whose reader takes PurKakoLocate, PurKakoWakuMode and
        /// PurKakoDdfMode as plain ints, this type receives them through ReadEnumElement.
        /// </summary>
        public static zLNPara.ParameterTypes.ProcessPurKako2 ProcessPurKako2;
        public static zLNPara.ParameterTypes.ProcessHK ProcessHK;
        /// <summary>
        /// ProcessHK, ProcessTK and ProcessFlgBrs are read by switches with the same eight element
        /// names, and ProcessColCut adds only OutZaiType, so these four types are filled through
        /// the generic LoadElementNames&lt;T&gt; wrappers below.
        /// </summary>
        public static zLNPara.ParameterTypes.ProcessTK ProcessTK;
        public static zLNPara.ParameterTypes.ProcessFlgBrs ProcessFlgBrs;
        public static zLNPara.ParameterTypes.ProcessColCut ProcessColCut;

        /// <summary>
        /// Build, drawing and secondary-member parameter sets. Nothing in the code shown here fills
        /// these fields; they are only declared.
        /// </summary>
        public static zLNPara.ParameterTypes.BuildStudBeam BuildStudBeam;
        public static zLNPara.ParameterTypes.Beam Beam;
        public static zLNPara.ParameterTypes.KeyPlan KeyPlan;
        /// <summary>
        /// FurringElevation and Elevation (further down) are two separate statics of the Elevation
        /// type.
        /// </summary>
        public static zLNPara.ParameterTypes.Elevation FurringElevation;
        public static zLNPara.ParameterTypes.FurringAPlan FurringAPlan;
        public static zLNPara.ParameterTypes.Form Form;
        public static zLNPara.ParameterTypes.Detail Detail;
        public static zLNPara.ParameterTypes.Post Post;
        public static zLNPara.ParameterTypes.SecondaryGirderLockRebar SecondaryGirderLockRebar;
        public static zLNPara.ParameterTypes.BuildRaiseBz BuildRaiseBz;
        public static zLNPara.ParameterTypes.BuildPattern BuildPattern;
        public static zLNPara.ParameterTypes.MELTENEX_Build MELTENEX_Build;
        public static zLNPara.ParameterTypes.SecondaryGirderSepa SecondaryGirderSepa;
        public static zLNPara.ParameterTypes.SecondaryCoreHoop SecondaryCoreHoop;
        public static zLNPara.ParameterTypes.SecondaryKanzashi SecondaryKanzashi;
        public static zLNPara.ParameterTypes.Mark Mark;
        public static zLNPara.ParameterTypes.Elevation Elevation;
        public static zLNPara.ParameterTypes.BuildPurlin BuildPurlin;
        public static zLNPara.ParameterTypes.Brace Brace;
        public static zLNPara.ParameterTypes.BuildFurring BuildFurring;
        public static zLNPara.ParameterTypes.SecondaryRebar SecondaryRebar;
        public static zLNPara.ParameterTypes.FurringBPlan FurringBPlan;
        public static zLNPara.ParameterTypes.Column Column;
        public static zLNPara.ParameterTypes.SecondaryHighStage SecondaryHighStage;
        public static zLNPara.ParameterTypes.SecondaryColumnSepa SecondaryColumnSepa;
        public static zLNPara.ParameterTypes.SecondaryColumnLockRebar SecondaryColumnLockRebar;
        public static zLNPara.ParameterTypes.SecondaryBand SecondaryBand;
        public static zLNPara.ParameterTypes.Dimension Dimension;
        public static zLNPara.ParameterTypes.BuildName BuildName;
        public static zLNPara.ParameterTypes.Weld Weld;
        public static zLNPara.ParameterTypes.Framing Framing;
        public static zLNPara.ParameterTypes.BuildBrace BuildBrace;
        public static zLNPara.ParameterTypes.BuildFrame BuildFrame;
        public static zLNPara.ParameterTypes.BuildCore BuildCore;
        public static zLNPara.ParameterTypes.BuildWeld BuildWeld;
        public static zLNPara.ParameterTypes.CADOut3D CADOut3D;
        public static zLNPara.ParameterTypes.Ironframe Ironframe;

        /// <summary>
        /// Further parameter sets, also only declared here.
        /// </summary>
        public static zLNPara.ParameterTypes.DataExMaster DataExMaster;
        public static zLNPara.ParameterTypes.BuildSleeve BuildSleeve;
        public static zLNPara.ParameterTypes.BuildNetHook BuildNetHook;
        public static zLNPara.ParameterTypes.Connect Connect;   //090630 連結リスト   ★
        public static zLNPara.ParameterTypes.Anchor Anchor;

        /// <summary>
        /// Reads the whole PurlinParts file, offering each element to ReadElement in document
        /// order, and returns the set of names ReadElement accepted. Because target is by ref, the
        /// caller's variable receives the values as they are read, including those read before any
        /// failure.
        /// </summary>
        private static HashSet<string> ReadXmlNames(string filePath, ref zLNPara.ParameterTypes.PurlinParts target)
        {
            // Built up while reading and returned on both the normal and the error path, so a
            // caller can tell which fields came from the file and which still hold earlier values.
            HashSet<string> names = new HashSet<string>();

            try
            {
                // The using block lies inside the try, so the reader and its file handle are
                // released before the catch runs, including when the file is missing or the XML is
                // malformed.
                using (XmlTextReader reader = new XmlTextReader(filePath))
                {
                    // With no resolver, external DTDs and entities named in the file are not
                    // fetched, so reading depends only on the file itself.
                    reader.XmlResolver = null;
                    // Read steps through every node, including whitespace and nested children. A
                    // matched element is consumed by its ReadElementContentAs call; an unmatched
                    // one, such as the root, leaves the reader on its start tag so the next Read
                    // descends into its children.
                    while (reader.Read())
                    {
                        //XmlNodeType型の取得
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            // Overwritten on the next line before use; the initial true has no
                            // effect.
                            Boolean isRead = true;
                            // LocalName drops any namespace prefix, so <p:Span1> is matched as
                            // Span1. Attributes are never looked at.
                            string elementName = reader.LocalName;

                            // On a known name ReadElement reads the element's text and leaves the
                            // reader after its end tag; a conversion failure throws here and ends
                            // the walk in the catch below.
                            isRead = ReadElement(elementName, reader, ref target);

                            // A name that appears twice is stored once, while the later element's
                            // value overwrites the field, so the last occurrence in the file wins.
                            if (isRead == true) { names.Add(elementName); }
                        }
                    }
                }
                return names;

            }
            catch
            {
                // Any exception from opening, parsing or converting lands here. The message is the
                // file path followed by the localized error text from zR4Language.Res, shown as a
                // modal error dialog, so this must run where a UI thread can show a message box.
                MessageBox.Show(filePath + zR4Language.Res.ファイル読込みエラー_ID20979, zR4Language.Res.エラー_ID6859,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);   // '"ファイルの読み込みエラー"
                // Returns the names gathered before the failure. For example, if Folder and FName
                // were read and MScale held "abc", the set is {Folder, FName}, and MScale and
                // everything after it keep their prior values.
                return names;
            }
        }

        /// <summary>
        /// Like ReadXmlNames for PurlinParts, but only elements whose names are in readItems are
        /// read; all others are skipped even if ReadElement knows them, so their fields keep
        /// whatever the caller's target already held.
        /// </summary>
        private static HashSet<string> ReadXmlNamesFiltered(string filePath, HashSet<string> readItems, ref zLNPara.ParameterTypes.PurlinParts target)
        {
            // Holds only names that are both in readItems and known to ReadElement, so it is
            // always a subset of readItems.
            HashSet<string> names = new HashSet<string>();

            try
            {
                using (XmlTextReader reader = new XmlTextReader(filePath))
                {
                    reader.XmlResolver = null;
                    while (reader.Read())
                    {
                        //XmlNodeType型の取得
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            Boolean isRead = true;
                            string elementName = reader.LocalName;

                            // The match uses readItems' own comparer. readItems must not be null:
                            // a null set throws here, inside the try, and the call ends in the
                            // error dialog with an empty result.
                            if (readItems.Contains(elementName) == true)
                            {
                                ////指定のNameであれば要素の内容を取得

                                isRead = ReadElement(elementName, reader, ref target);

                                // Example: readItems {MScale, Span1} and a file holding Folder,
                                // MScale and Span1 gives {MScale, Span1}; Folder is passed over
                                // and target.Folder is left as it was.
                                if (isRead == true) { names.Add(elementName); }
                            }
                        }
                    }
                }
                // Names in readItems that the file does not contain are simply absent from the
                // result.
                return names;

            }
            catch
            {
                // The same error dialog as the unfiltered reader; a filtered read that fails
                // partway still reports the names read before the failure.
                MessageBox.Show(filePath + zR4Language.Res.ファイル読込みエラー_ID20979, zR4Language.Res.エラー_ID6859,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);   // '"ファイルの読み込みエラー"
                // Partial result, as in ReadXmlNames.
                return names;
            }
        }

        /// <summary>
        /// Reloads the static PurlinParts field from the fixed file LNP-PurlinParts.Xml found
        /// through pmtd_Get_FilePath with vstrPath. The set of read names is not passed back to the
        /// caller.
        /// </summary>
        public static void xRead_PurlinParts(string vstrPath)
        {
            // The field is replaced before the path check, so even when the file cannot be located
            // the field ends up as a new default instance and no older values survive.
            PurlinParts = new ParameterTypes.PurlinParts();

            string strFileFullPath = "";
            // When pmtd_Get_FilePath returns false the method returns at once, leaving the new
            // default instance from the line above in place.
            if (false == pmtd_Get_FilePath(vstrPath, "LNP-PurlinParts.Xml", out strFileFullPath)) return;

            HashSet<string> hsReadItemKey = new HashSet<string>();

            // Fills the static field in place through ref; the returned set stays in this local.
            hsReadItemKey = ReadXmlNames(strFileFullPath, ref PurlinParts);
        }

        /// <summary>
        /// Loads LNP-PurlinParts.Xml into a caller-owned target rather than the static field. The
        /// target is not reset first, so fields whose elements are missing from the file keep the
        /// caller's values.
        /// </summary>
        public static HashSet<string> xRead_PurlinParts(string vstrPath, ref zLNPara.ParameterTypes.PurlinParts robjPurlinParts)
        {
            // Returned as-is when the path lookup fails, so an empty set means either no file was
            // found or no element name was recognized.
            HashSet<string> hsReadItemKey = new HashSet<string>();

            string strFileFullPath = "";
            // On lookup failure robjPurlinParts is not touched at all.
            if (false == pmtd_Get_FilePath(vstrPath, "LNP-PurlinParts.Xml", out strFileFullPath)) return hsReadItemKey;

            // Every element in the file is offered to ReadElement; there is no filter in this
            // overload.
            hsReadItemKey = ReadXmlNames(strFileFullPath, ref robjPurlinParts);

            return hsReadItemKey;
        }

        /// <summary>
        /// Adds vstrUserFileName between the base name and the extension: with "_A" the file is
        /// LNP-PurlinParts_A.Xml, and with an empty string it is the same file as the plain
        /// overload.
        /// </summary>
        public static HashSet<string> xRead_PurlinParts(string vstrPath, string vstrUserFileName, ref zLNPara.ParameterTypes.PurlinParts robjPurlinParts)
        {
            // Empty unless the read below finds known elements.
            HashSet<string> hsReadItemKey = new HashSet<string>();

            string strFileFullPath = "";
            // The name is built by plain concatenation, so vstrUserFileName must already carry any
            // separator it needs.
            if (false == pmtd_Get_FilePath(vstrPath, "LNP-PurlinParts" + vstrUserFileName + ".Xml", out strFileFullPath)) return hsReadItemKey;

            // Reads all known elements into the caller's target; fields not present in the file
            // are left unchanged.
            hsReadItemKey = ReadXmlNames(strFileFullPath, ref robjPurlinParts);

            return hsReadItemKey;
        }

        /// <summary>
        /// Combines the user file name suffix with a filter: only names in vhsReadItem are loaded
        /// into robjPurlinParts, so a caller can pull a few settings from a file without touching
        /// the rest of its target.
        /// </summary>
        public static HashSet<string> xRead_PurlinParts(string vstrPath, string vstrUserFileName, HashSet<string> vhsReadItem, ref zLNPara.ParameterTypes.PurlinParts robjPurlinParts)
        {
            // Empty when the path lookup fails or nothing in vhsReadItem was read.
            HashSet<string> hsReadItemKey = new HashSet<string>();

            string strFileFullPath = "";
            // Same file naming as the overload above: "LNP-PurlinParts" + vstrUserFileName +
            // ".Xml".
            if (false == pmtd_Get_FilePath(vstrPath, "LNP-PurlinParts" + vstrUserFileName + ".Xml", out strFileFullPath)) return hsReadItemKey;

            // vhsReadItem must be non-null; see ReadXmlNamesFiltered, where a null set ends in the
            // error dialog.
            hsReadItemKey = ReadXmlNamesFiltered(strFileFullPath, vhsReadItem, ref robjPurlinParts);

            return hsReadItemKey;
        }

        //======================================================================================================
        private static HashSet<string> ReadXmlNames(string filePath, ref zLNPara.ParameterTypes.ProcessCommon target)
        {
            // Collects names accepted by the ProcessCommon overload of ReadElement; the overload
            // is chosen at compile time from the ref target's type.
            HashSet<string> names = new HashSet<string>();

            try
            {
                // As in the PurlinParts reader, the using block disposes the reader before the
                // catch runs.
                using (XmlTextReader reader = new XmlTextReader(filePath))
                {
                    // External DTDs and entities are not resolved.
                    reader.XmlResolver = null;
                    // Walks every node; the ProcessCommon switch only knows the Sj... element
                    // names, so any enclosing element falls through and its children are visited
                    // by later Reads.
                    while (reader.Read())
                    {
                        //XmlNodeType型の取得
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            Boolean isRead = true;
                            string elementName = reader.LocalName;

                            // A known name consumes the element; for example <SjPlace>2</SjPlace>
                            // sets SjPlace to 2 and leaves the reader after </SjPlace>.
                            isRead = ReadElement(elementName, reader, ref target);

                            // Only recognized names are recorded; a repeated element updates the
                            // field again but the set keeps one entry.
                            if (isRead == true) { names.Add(elementName); }
                        }
                    }
                }
                return names;

            }
            catch
            {
                // A missing file, bad XML, or content that does not convert (for example "x" in
                // SjRound) all end here with the path and the localized error text.
                MessageBox.Show(filePath + zR4Language.Res.ファイル読込みエラー_ID20979, zR4Language.Res.エラー_ID6859,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);   // '"ファイルの読み込みエラー"

                // Values read before the failure are already in the caller's target, and the names
                // returned match them.
                return names;
            }
        }

        /// <summary>
        /// Filtered read for ProcessCommon: elements outside readItems are skipped even when the
        /// switch knows them.
        /// </summary>
        private static HashSet<string> ReadXmlNamesFiltered(string filePath, HashSet<string> readItems, ref zLNPara.ParameterTypes.ProcessCommon target)
        {
            // Subset of readItems holding only names that were found and converted.
            HashSet<string> names = new HashSet<string>();

            try
            {
                using (XmlTextReader reader = new XmlTextReader(filePath))
                {
                    reader.XmlResolver = null;
                    while (reader.Read())
                    {
                        //XmlNodeType型の取得
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            Boolean isRead = true;
                            string elementName = reader.LocalName;

                            // readItems decides what is read; a null set throws, is caught, and
                            // yields the error dialog with an empty result.
                            if (readItems.Contains(elementName) == true)
                            {
                                ////指定のNameであれば要素の内容を取得

                                isRead = ReadElement(elementName, reader, ref target);

                                // Example: readItems {SjRound} reads only SjRound, even if the
                                // file also holds SjPlace, and returns {SjRound}.
                                if (isRead == true) { names.Add(elementName); }
                            }
                        }
                    }
                }
                return names;

            }
            catch
            {

                // Same dialog as the unfiltered reader.
                MessageBox.Show(filePath + zR4Language.Res.ファイル読込みエラー_ID20979, zR4Language.Res.エラー_ID6859,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);   // '"ファイルの読み込みエラー"

                // Partial result on failure.
                return names;
            }
        }

        //======================================================================================================
        private static HashSet<string> ReadXmlNames(string filePath, ref zLNPara.ParameterTypes.ProcessCutOff target)
        {
            // Reads all elements of a ProcessCutOff file through the ProcessCutOff switch, which
            // also accepts the shared BuildCollect and ShipCollect names.
            HashSet<string> names = new HashSet<string>();

            try
            {
                // Opening and parsing happen inside the try, so a missing file ends in the dialog
                // rather than propagating.
                using (XmlTextReader reader = new XmlTextReader(filePath))
                {
                    // No external resources are resolved while reading.
                    reader.XmlResolver = null;
                    // Child elements of unrecognized wrapper elements are still visited, because
                    // an unmatched element is not consumed.
                    while (reader.Read())
                    {
                        //XmlNodeType型の取得
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            Boolean isRead = true;
                            string elementName = reader.LocalName;

                            // CutBzaiEdgeAngle is read as a double; the other numeric fields of
                            // this type are ints or go through ReadEnumElement.
                            isRead = ReadElement(elementName, reader, ref target);

                            // The returned set records which ProcessCutOff fields the file
                            // supplied.
                            if (isRead == true) { names.Add(elementName); }
                        }
                    }
                }
                return names;

            }
            catch
            {
                // Conversion failures in any case of the switch surface here.
                MessageBox.Show(filePath + zR4Language.Res.ファイル読込みエラー_ID20979, zR4Language.Res.エラー_ID6859,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);   // '"ファイルの読み込みエラー"
                // Returns names read so far.
                return names;
            }
        }

        /// <summary>
        /// Filtered ProcessCutOff read: only the listed names are read from the file.
        /// </summary>
        private static HashSet<string> ReadXmlNamesFiltered(string filePath, HashSet<string> readItems, ref zLNPara.ParameterTypes.ProcessCutOff target)
        {
            // Will contain only listed names that the switch also knows.
            HashSet<string> names = new HashSet<string>();

            try
            {
                using (XmlTextReader reader = new XmlTextReader(filePath))
                {
                    reader.XmlResolver = null;
                    while (reader.Read())
                    {
                        //XmlNodeType型の取得
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            Boolean isRead = true;
                            string elementName = reader.LocalName;

                            // A name both listed and known is read; a listed name the switch does
                            // not know is offered to it but returns false and is left out.
                            if (readItems.Contains(elementName) == true)
                            {
                                ////指定のNameであれば要素の内容を取得

                                isRead = ReadElement(elementName, reader, ref target);

                                // Example: readItems {CutFolder, Foo} with both in the file
                                // returns {CutFolder}, since Foo hits the default case.
                                if (isRead == true) { names.Add(elementName); }
                            }
                        }
                    }
                }
                return names;

            }
            catch
            {

                // Same error handling as the unfiltered reader.
                MessageBox.Show(filePath + zR4Language.Res.ファイル読込みエラー_ID20979, zR4Language.Res.エラー_ID6859,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);   // '"ファイルの読み込みエラー"

                // Partial result on failure.
                return names;
            }
        }

        //======================================================================================================
        private static HashSet<string> ReadXmlNames(string filePath, ref zLNPara.ParameterTypes.ProcessDice target)
        {
            // Whole-file read into a ProcessDice target through the ProcessDice switch.
            HashSet<string> names = new HashSet<string>();

            try
            {
                // The reader is disposed before the catch runs.
                using (XmlTextReader reader = new XmlTextReader(filePath))
                {
                    // No DTD or entity fetching.
                    reader.XmlResolver = null;
                    // Every node is visited; unmatched elements are descended into.
                    while (reader.Read())
                    {
                        //XmlNodeType型の取得
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            Boolean isRead = true;
                            string elementName = reader.LocalName;

                            // DiceFabluxeView is read with the Enums.ProcessCore.CoreFabluxeView
                            // type, shared with ProcessCore's CoreFabluxeView element.
                            isRead = ReadElement(elementName, reader, ref target);

                            // Recognized names are collected once each.
                            if (isRead == true) { names.Add(elementName); }
                        }
                    }
                }
                return names;

            }
            catch
            {
                // Any failure shows the path and the localized error text.
                MessageBox.Show(filePath + zR4Language.Res.ファイル読込みエラー_ID20979, zR4Language.Res.エラー_ID6859,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);   // '"ファイルの読み込みエラー"
                // Names read before the failure.
                return names;
            }
        }

        /// <summary>
        /// Filtered ProcessDice read.
        /// </summary>
        private static HashSet<string> ReadXmlNamesFiltered(string filePath, HashSet<string> readItems, ref zLNPara.ParameterTypes.ProcessDice target)
        {
            // Subset of readItems.
            HashSet<string> names = new HashSet<string>();

            try
            {
                using (XmlTextReader reader = new XmlTextReader(filePath))
                {
                    reader.XmlResolver = null;
                    while (reader.Read())
                    {
                        //XmlNodeType型の取得
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            Boolean isRead = true;
                            string elementName = reader.LocalName;

                            // Names outside readItems are skipped regardless of whether the switch
                            // knows them.
                            if (readItems.Contains(elementName) == true)
                            {
                                ////指定のNameであれば要素の内容を取得

                                isRead = ReadElement(elementName, reader, ref target);

                                // Only names that were both listed and converted are recorded.
                                if (isRead == true) { names.Add(elementName); }
                            }
                        }
                    }
                }
                return names;

            }
            catch
            {
                // Same dialog on failure, including a null readItems.
                MessageBox.Show(filePath + zR4Language.Res.ファイル読込みエラー_ID20979, zR4Language.Res.エラー_ID6859,
                   MessageBoxButtons.OK, MessageBoxIcon.Error);   // '"ファイルの読み込みエラー"
                // Partial result.
                return names;
            }
        }

        //======================================================================================================
        private static HashSet<string> ReadXmlNames(string filePath, ref zLNPara.ParameterTypes.ProcessCore target)
        {
            // Whole-file read into a ProcessCore target.
            HashSet<string> names = new HashSet<string>();

            try
            {
                // Disposal happens before the catch.
                using (XmlTextReader reader = new XmlTextReader(filePath))
                {
                    // External resources are not resolved.
                    reader.XmlResolver = null;
                    // Unmatched elements are descended into on the next Read.
                    while (reader.Read())
                    {
                        //XmlNodeType型の取得
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            Boolean isRead = true;
                            string elementName = reader.LocalName;

                            // CoreCantileverMode is read as a double and CoreOutSec, CoreDimBrk
                            // and CoreDimSecZure as ints; the rest go through ReadEnumElement or
                            // are strings.
                            isRead = ReadElement(elementName, reader, ref target);

                            // Names are added only when the switch matched.
                            if (isRead == true) { names.Add(elementName); }
                        }
                    }
                }
                return names;

            }
            catch
            {
                // Failure of any conversion, or of opening the file, ends here.
                MessageBox.Show(filePath + zR4Language.Res.ファイル読込みエラー_ID20979, zR4Language.Res.エラー_ID6859,
                     MessageBoxButtons.OK, MessageBoxIcon.Error);   // '"ファイルの読み込みエラー"
                // Partial result.
                return names;
            }
        }

        /// <summary>
        /// Filtered ProcessCore read.
        /// </summary>
        private static HashSet<string> ReadXmlNamesFiltered(string filePath, HashSet<string> readItems, ref zLNPara.ParameterTypes.ProcessCore target)
        {
            // Subset of readItems.
            HashSet<string> names = new HashSet<string>();

            try
            {
                using (XmlTextReader reader = new XmlTextReader(filePath))
                {
                    reader.XmlResolver = null;
                    while (reader.Read())
                    {
                        //XmlNodeType型の取得
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            Boolean isRead = true;
                            string elementName = reader.LocalName;

                            // Only listed names are offered to ReadElement.
                            if (readItems.Contains(elementName) == true)
                            {
                                ////指定のNameであれば要素の内容を取得
                                isRead = ReadElement(elementName, reader, ref target);

                                // Listed, found and converted names are recorded.
                                if (isRead == true) { names.Add(elementName); }
                            }
                        }
                    }
                }
                return names;

            }
            catch
            {
                // Same error dialog as the unfiltered reader.
                MessageBox.Show(filePath + zR4Language.Res.ファイル読込みエラー_ID20979, zR4Language.Res.エラー_ID6859,
                   MessageBoxButtons.OK, MessageBoxIcon.Error);   // '"ファイルの読み込みエラー"
                // Partial result on failure.
                return names;
            }
        }

        //======================================================================================================
        private static HashSet<string> ReadXmlNames(string filePath, ref zLNPara.ParameterTypes.ProcessKakou target)
        {
            // Whole-file read into a ProcessKakou target, whose switch has the longest list of
            // names among the process readers here apart from ProcessKumi.
            HashSet<string> names = new HashSet<string>();

            try
            {
                // Disposal happens before the catch.
                using (XmlTextReader reader = new XmlTextReader(filePath))
                {
                    // No DTD or entity fetching.
                    reader.XmlResolver = null;
                    // Unmatched elements are descended into.
                    while (reader.Read())
                    {
                        //XmlNodeType型の取得
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            Boolean isRead = true;
                            string elementName = reader.LocalName;

                            // KaViewDimJoint and KaFugoViewMode are read as ints here; most other
                            // Ka... settings go through ReadEnumElement.
                            isRead = ReadElement(elementName, reader, ref target);

                            // Recorded only on a match.
                            if (isRead == true) { names.Add(elementName); }
                        }
                    }
                }
                return names;

            }
            catch
            {
                // Any failure shows the dialog.
                MessageBox.Show(filePath + zR4Language.Res.ファイル読込みエラー_ID20979, zR4Language.Res.エラー_ID6859,
                     MessageBoxButtons.OK, MessageBoxIcon.Error);   // '"ファイルの読み込みエラー"
                // Partial result.
                return names;
            }
        }

        /// <summary>
        /// Filtered ProcessKakou read.
        /// </summary>
        private static HashSet<string> ReadXmlNamesFiltered(string filePath, HashSet<string> readItems, ref zLNPara.ParameterTypes.ProcessKakou target)
        {
            // Subset of readItems.
            HashSet<string> names = new HashSet<string>();

            try
            {
                using (XmlTextReader reader = new XmlTextReader(filePath))
                {
                    reader.XmlResolver = null;
                    while (reader.Read())
                    {
                        //XmlNodeType型の取得
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            Boolean isRead = true;
                            string elementName = reader.LocalName;

                            // Names outside readItems are not read.
                            if (readItems.Contains(elementName) == true)
                            {
                                ////指定のNameであれば要素の内容を取得

                                isRead = ReadElement(elementName, reader, ref target);

                                // Listed and converted names only.
                                if (isRead == true) { names.Add(elementName); }
                            }
                        }
                    }
                }
                return names;

            }
            catch
            {
                // Same dialog on failure.
                MessageBox.Show(filePath + zR4Language.Res.ファイル読込みエラー_ID20979, zR4Language.Res.エラー_ID6859,
                     MessageBoxButtons.OK, MessageBoxIcon.Error);   // '"ファイルの読み込みエラー"
                // Partial result.
                return names;
            }
        }

        //======================================================================================================
        private static HashSet<string> ReadXmlNames(string filePath, ref zLNPara.ParameterTypes.ProcessKumi target)
        {
            // Whole-file read into a ProcessKumi target.
            HashSet<string> names = new HashSet<string>();

            try
            {
                // Disposal happens before the catch.
                using (XmlTextReader reader = new XmlTextReader(filePath))
                {
                    // External resources are not resolved.
                    reader.XmlResolver = null;
                    // Unmatched elements are descended into.
                    while (reader.Read())
                    {
                        //XmlNodeType型の取得
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            Boolean isRead = true;
                            string elementName = reader.LocalName;

                            // Several Ka... element names are shared with ProcessKakou, but here
                            // KaViewDimJoint goes through ReadEnumElement and KaKaiGBJoint is a
                            // string, so the same file content can parse differently for the two
                            // targets.
                            isRead = ReadElement(elementName, reader, ref target);

                            // Recorded only on a match.
                            if (isRead == true) { names.Add(elementName); }
                        }
                    }
                }
                return names;

            }
            catch
            {
                // Failure shows the path and error text.
                MessageBox.Show(filePath + zR4Language.Res.ファイル読込みエラー_ID20979, zR4Language.Res.エラー_ID6859,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);   // '"ファイルの読み込みエラー"
                // Partial result.
                return names;
            }
        }

        /// <summary>
        /// Filtered ProcessKumi read.
        /// </summary>
        private static HashSet<string> ReadXmlNamesFiltered(string filePath, HashSet<string> readItems, ref zLNPara.ParameterTypes.ProcessKumi target)
        {
            // Subset of readItems.
            HashSet<string> names = new HashSet<string>();

            try
            {
                using (XmlTextReader reader = new XmlTextReader(filePath))
                {
                    reader.XmlResolver = null;
                    while (reader.Read())
                    {
                        //XmlNodeType型の取得
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            Boolean isRead = true;
                            string elementName = reader.LocalName;

                            // Only listed names are read.
                            if (readItems.Contains(elementName) == true)
                            {
                                ////指定のNameであれば要素の内容を取得

                                isRead = ReadElement(elementName, reader, ref target);

                                // Listed and converted names only.
                                if (isRead == true) { names.Add(elementName); }
                            }
                        }
                    }
                }
                return names;

            }
            catch
            {
                // Same dialog on failure.
                MessageBox.Show(filePath + zR4Language.Res.ファイル読込みエラー_ID20979, zR4Language.Res.エラー_ID6859,
                   MessageBoxButtons.OK, MessageBoxIcon.Error);   // '"ファイルの読み込みエラー"
                // Partial result.
                return names;
            }
        }

        //======================================================================================================
        private static HashSet<string> ReadXmlNames(string filePath, ref zLNPara.ParameterTypes.ProcessBrs target)
        {
            // Whole-file read into a ProcessBrs target, whose switch knows only nine names.
            HashSet<string> names = new HashSet<string>();

            try
            {
                // Disposal happens before the catch.
                using (XmlTextReader reader = new XmlTextReader(filePath))
                {
                    // No external resources are fetched.
                    reader.XmlResolver = null;
                    // Unmatched elements are descended into.
                    while (reader.Read())
                    {
                        //XmlNodeType型の取得
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            Boolean isRead = true;
                            string elementName = reader.LocalName;

                            // Only the two string fields are read as text; the rest go through
                            // ReadEnumElement.
                            isRead = ReadElement(elementName, reader, ref target);

                            // Recorded only on a match.
                            if (isRead == true) { names.Add(elementName); }
                        }
                    }
                }
                return names;

            }
            catch
            {
                // Failure shows the dialog.
                MessageBox.Show(filePath + zR4Language.Res.ファイル読込みエラー_ID20979, zR4Language.Res.エラー_ID6859,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);   // '"ファイルの読み込みエラー"
                // Partial result.
                return names;
            }
        }

        /// <summary>
        /// Filtered ProcessBrs read.
        /// </summary>
        private static HashSet<string> ReadXmlNamesFiltered(string filePath, HashSet<string> readItems, ref zLNPara.ParameterTypes.ProcessBrs target)
        {
            // Subset of readItems.
            HashSet<string> names = new HashSet<string>();

            try
            {
                using (XmlTextReader reader = new XmlTextReader(filePath))
                {
                    reader.XmlResolver = null;
                    while (reader.Read())
                    {
                        //XmlNodeType型の取得
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            Boolean isRead = true;
                            string elementName = reader.LocalName;

                            // Only listed names are read.
                            if (readItems.Contains(elementName) == true)
                            {
                                ////指定のNameであれば要素の内容を取得

                                isRead = ReadElement(elementName, reader, ref target);

                                // Listed and converted names only.
                                if (isRead == true) { names.Add(elementName); }
                            }
                        }
                    }
                }
                return names;

            }
            catch
            {
                // Same dialog on failure.
                MessageBox.Show(filePath + zR4Language.Res.ファイル読込みエラー_ID20979, zR4Language.Res.エラー_ID6859,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);   // '"ファイルの読み込みエラー"
                // Partial result.
                return names;
            }
        }

        //======================================================================================================
        private static HashSet<string> ReadXmlNames(string filePath, ref zLNPara.ParameterTypes.ProcessBrsKako target)
        {
            // Whole-file read into a ProcessBrsKako target.
            HashSet<string> names = new HashSet<string>();

            try
            {
                // Disposal happens before the catch.
                using (XmlTextReader reader = new XmlTextReader(filePath))
                {
                    // No DTD or entity fetching.
                    reader.XmlResolver = null;
                    // Unmatched elements are descended into.
                    while (reader.Read())
                    {
                        //XmlNodeType型の取得
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            Boolean isRead = true;
                            string elementName = reader.LocalName;

                            // BrsKakoPaperNo, BrsKakoLocate, BrsKakoWakuMode and BrsKakoDdfMode
                            // are read as ints; content like "1.0" fails integer conversion and
                            // ends the read.
                            isRead = ReadElement(elementName, reader, ref target);

                            // Recorded only on a match.
                            if (isRead == true) { names.Add(elementName); }
                        }
                    }
                }
                return names;

            }
            catch
            {
                // Failure shows the dialog.
                MessageBox.Show(filePath + zR4Language.Res.ファイル読込みエラー_ID20979, zR4Language.Res.エラー_ID6859,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);   // '"ファイルの読み込みエラー"
                // Partial result.
                return names;
            }
        }

        /// <summary>
        /// Filtered ProcessBrsKako read.
        /// </summary>
        private static HashSet<string> ReadXmlNamesFiltered(string filePath, HashSet<string> readItems, ref zLNPara.ParameterTypes.ProcessBrsKako target)
        {
            // Subset of readItems.
            HashSet<string> names = new HashSet<string>();

            try
            {
                using (XmlTextReader reader = new XmlTextReader(filePath))
                {
                    reader.XmlResolver = null;
                    while (reader.Read())
                    {
                        //XmlNodeType型の取得
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            Boolean isRead = true;
                            string elementName = reader.LocalName;

                            // Only listed names are read.
                            if (readItems.Contains(elementName) == true)
                            {
                                ////指定のNameであれば要素の内容を取得

                                isRead = ReadElement(elementName, reader, ref target);

                                // Listed and converted names only.
                                if (isRead == true) { names.Add(elementName); }
                            }
                        }
                    }
                }
                return names;

            }
            catch
            {
                // Same dialog on failure.
                MessageBox.Show(filePath + zR4Language.Res.ファイル読込みエラー_ID20979, zR4Language.Res.エラー_ID6859,
                   MessageBoxButtons.OK, MessageBoxIcon.Error);   // '"ファイルの読み込みエラー"
                // Partial result.
                return names;
            }
        }

        //======================================================================================================
        private static HashSet<string> ReadXmlNames(string filePath, ref zLNPara.ParameterTypes.ProcessBrsKumi target)
        {
            // Whole-file read into a ProcessBrsKumi target.
            HashSet<string> names = new HashSet<string>();

            try
            {
                // Disposal happens before the catch.
                using (XmlTextReader reader = new XmlTextReader(filePath))
                {
                    // External resources are not resolved.
                    reader.XmlResolver = null;
                    // Unmatched elements are descended into.
                    while (reader.Read())
                    {
                        //XmlNodeType型の取得
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            Boolean isRead = true;
                            string elementName = reader.LocalName;

                            // This switch knows two strings and six Collect enums.
                            isRead = ReadElement(elementName, reader, ref target);

                            // Recorded only on a match.
                            if (isRead == true) { names.Add(elementName); }
                        }
                    }
                }
                return names;

            }
            catch
            {
                // Failure shows the dialog.
                MessageBox.Show(filePath + zR4Language.Res.ファイル読込みエラー_ID20979, zR4Language.Res.エラー_ID6859,
                     MessageBoxButtons.OK, MessageBoxIcon.Error);   // '"ファイルの読み込みエラー"
                // Partial result.
                return names;
            }
        }

        /// <summary>
        /// Filtered ProcessBrsKumi read.
        /// </summary>
        private static HashSet<string> ReadXmlNamesFiltered(string filePath, HashSet<string> readItems, ref zLNPara.ParameterTypes.ProcessBrsKumi target)
        {
            // Subset of readItems.
            HashSet<string> names = new HashSet<string>();

            try
            {
                using (XmlTextReader reader = new XmlTextReader(filePath))
                {
                    reader.XmlResolver = null;
                    while (reader.Read())
                    {
                        //XmlNodeType型の取得
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            Boolean isRead = true;
                            string elementName = reader.LocalName;

                            // Only listed names are read.
                            if (readItems.Contains(elementName) == true)
                            {
                                ////指定のNameであれば要素の内容を取得

                                isRead = ReadElement(elementName, reader, ref target);

                                // Listed and converted names only.
                                if (isRead == true) { names.Add(elementName); }
                            }
                        }
                    }
                }
                return names;

            }
            catch
            {
                // Same dialog on failure.
                MessageBox.Show(filePath + zR4Language.Res.ファイル読込みエラー_ID20979, zR4Language.Res.エラー_ID6859,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);   // '"ファイルの読み込みエラー"
                // Partial result.
                return names;
            }
        }

        //======================================================================================================
        private static HashSet<string> ReadXmlNames(string filePath, ref zLNPara.ParameterTypes.ProcessPurKako target)
        {
            // Whole-file read into a ProcessPurKako target.
            HashSet<string> names = new HashSet<string>();

            try
            {
                // Disposal happens before the catch.
                using (XmlTextReader reader = new XmlTextReader(filePath))
                {
                    // No DTD or entity fetching.
                    reader.XmlResolver = null;
                    // Unmatched elements are descended into.
                    while (reader.Read())
                    {
                        //XmlNodeType型の取得
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            Boolean isRead = true;
                            string elementName = reader.LocalName;

                            // In this type PurKakoLocate, PurOisun and PurAspMarkMode are ints,
                            // while ProcessPurKako2 reads the same names through ReadEnumElement.
                            isRead = ReadElement(elementName, reader, ref target);

                            // Recorded only on a match.
                            if (isRead == true) { names.Add(elementName); }
                        }
                    }
                }
                return names;

            }
            catch
            {
                // Failure shows the dialog.
                MessageBox.Show(filePath + zR4Language.Res.ファイル読込みエラー_ID20979, zR4Language.Res.エラー_ID6859,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);   // '"ファイルの読み込みエラー"
                // Partial result.
                return names;
            }
        }

        /// <summary>
        /// Filtered ProcessPurKako read.
        /// </summary>
        private static HashSet<string> ReadXmlNamesFiltered(string filePath, HashSet<string> readItems, ref zLNPara.ParameterTypes.ProcessPurKako target)
        {
            // Subset of readItems.
            HashSet<string> names = new HashSet<string>();

            try
            {
                using (XmlTextReader reader = new XmlTextReader(filePath))
                {
                    reader.XmlResolver = null;
                    while (reader.Read())
                    {
                        //XmlNodeType型の取得
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            Boolean isRead = true;
                            string elementName = reader.LocalName;

                            // Only listed names are read.
                            if (readItems.Contains(elementName) == true)
                            {
                                ////指定のNameであれば要素の内容を取得

                                isRead = ReadElement(elementName, reader, ref target);

                                // Listed and converted names only.
                                if (isRead == true) { names.Add(elementName); }
                            }
                        }
                    }
                }
                return names;

            }
            catch
            {
                // Same dialog on failure.
                MessageBox.Show(filePath + zR4Language.Res.ファイル読込みエラー_ID20979, zR4Language.Res.エラー_ID6859,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);   // '"ファイルの読み込みエラー"
                // Partial result.
                return names;
            }
        }

        //======================================================================================================
        private static HashSet<string> ReadXmlNames(string filePath, ref zLNPara.ParameterTypes.InspectMake target)
        {
            // Whole-file read into an InspectMake target.
            HashSet<string> names = new HashSet<string>();

            try
            {
                // Disposal happens before the catch.
                using (XmlTextReader reader = new XmlTextReader(filePath))
                {
                    // External resources are not resolved.
                    reader.XmlResolver = null;
                    // Unmatched elements are descended into.
                    while (reader.Read())
                    {
                        //XmlNodeType型の取得
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            Boolean isRead = true;
                            string elementName = reader.LocalName;

                            // Most InspectMake fields are file names or strings; InsDetailCanti is
                            // the only double.
                            isRead = ReadElement(elementName, reader, ref target);

                            // Recorded only on a match.
                            if (isRead == true) { names.Add(elementName); }
                        }
                    }
                }
                return names;

            }
            catch
            {
                // Failure shows the dialog.
                MessageBox.Show(filePath + zR4Language.Res.ファイル読込みエラー_ID20979, zR4Language.Res.エラー_ID6859,
                   MessageBoxButtons.OK, MessageBoxIcon.Error);   // '"ファイルの読み込みエラー"
                // Partial result.
                return names;
            }
        }

        /// <summary>
        /// Filtered InspectMake read.
        /// </summary>
        private static HashSet<string> ReadXmlNamesFiltered(string filePath, HashSet<string> readItems, ref zLNPara.ParameterTypes.InspectMake target)
        {
            // Subset of readItems.
            HashSet<string> names = new HashSet<string>();

            try
            {
                using (XmlTextReader reader = new XmlTextReader(filePath))
                {
                    reader.XmlResolver = null;
                    while (reader.Read())
                    {
                        //XmlNodeType型の取得
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            Boolean isRead = true;
                            string elementName = reader.LocalName;

                            // Only listed names are read.
                            if (readItems.Contains(elementName) == true)
                            {
                                ////指定のNameであれば要素の内容を取得

                                isRead = ReadElement(elementName, reader, ref target);

                                // Listed and converted names only.
                                if (isRead == true) { names.Add(elementName); }
                            }
                        }
                    }
                }
                return names;

            }
            catch
            {
                // Same dialog on failure.
                MessageBox.Show(filePath + zR4Language.Res.ファイル読込みエラー_ID20979, zR4Language.Res.エラー_ID6859,
                     MessageBoxButtons.OK, MessageBoxIcon.Error);   // '"ファイルの読み込みエラー"
                // Partial result.
                return names;
            }
        }

        //======================================================================================================
        private static HashSet<string> ReadXmlNames(string filePath, ref zLNPara.ParameterTypes.ProcessDbcKako target)
        {
            // Whole-file read into a ProcessDbcKako target.
            HashSet<string> names = new HashSet<string>();

            try
            {
                // Disposal happens before the catch.
                using (XmlTextReader reader = new XmlTextReader(filePath))
                {
                    // No DTD or entity fetching.
                    reader.XmlResolver = null;
                    // Unmatched elements are descended into.
                    while (reader.Read())
                    {
                        //XmlNodeType型の取得
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            Boolean isRead = true;
                            string elementName = reader.LocalName;

                            // Uses the ProcessDbcKako switch, which reads the Dbc-prefixed mark
                            // elements in place of the PurAspMark names.
                            isRead = ReadElement(elementName, reader, ref target);

                            // Recorded only on a match.
                            if (isRead == true) { names.Add(elementName); }
                        }
                    }
                }
                return names;

            }
            catch
            {
                // Failure shows the dialog.
                MessageBox.Show(filePath + zR4Language.Res.ファイル読込みエラー_ID20979, zR4Language.Res.エラー_ID6859,
                  MessageBoxButtons.OK, MessageBoxIcon.Error);   // '"ファイルの読み込みエラー"
                // Partial result.
                return names;
            }
        }

        /// <summary>
        /// Filtered ProcessDbcKako read.
        /// </summary>
        private static HashSet<string> ReadXmlNamesFiltered(string filePath, HashSet<string> readItems, ref zLNPara.ParameterTypes.ProcessDbcKako target)
        {
            // Subset of readItems.
            HashSet<string> names = new HashSet<string>();

            try
            {
                using (XmlTextReader reader = new XmlTextReader(filePath))
                {
                    reader.XmlResolver = null;
                    while (reader.Read())
                    {
                        //XmlNodeType型の取得
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            Boolean isRead = true;
                            string elementName = reader.LocalName;

                            // Only listed names are read.
                            if (readItems.Contains(elementName) == true)
                            {
                                ////指定のNameであれば要素の内容を取得

                                isRead = ReadElement(elementName, reader, ref target);

                                // Listed and converted names only.
                                if (isRead == true) { names.Add(elementName); }
                            }
                        }
                    }
                }
                return names;

            }
            catch
            {
                // Same dialog on failure.
                MessageBox.Show(filePath + zR4Language.Res.ファイル読込みエラー_ID20979, zR4Language.Res.エラー_ID6859,
                       MessageBoxButtons.OK, MessageBoxIcon.Error);   // '"ファイルの読み込みエラー"
                // Partial result.
                return names;
            }
        }

        //======================================================================================================
        private static HashSet<string> ReadXmlNames(string filePath, ref zLNPara.ParameterTypes.ProcessPurKako2 target)
        {
            // Whole-file read into a ProcessPurKako2 target; its filtered counterpart is the
            // LoadElementNames wrapper further down.
            HashSet<string> names = new HashSet<string>();

            try
            {
                // Disposal happens before the catch.
                using (XmlTextReader reader = new XmlTextReader(filePath))
                {
                    // External resources are not resolved.
                    reader.XmlResolver = null;
                    // Unmatched elements are descended into.
                    while (reader.Read())
                    {
                        //XmlNodeType型の取得
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            Boolean isRead = true;
                            string elementName = reader.LocalName;

                            // Uses the ProcessPurKako2 switch, which reads PurKumiCase with the
                            // DbcKumiCase enum type.
                            isRead = ReadElement(elementName, reader, ref target);

                            // Recorded only on a match.
                            if (isRead == true) { names.Add(elementName); }
                        }
                    }
                }
                return names;

            }
            catch
            {
                // Failure shows the dialog.
                MessageBox.Show(filePath + zR4Language.Res.ファイル読込みエラー_ID20979, zR4Language.Res.エラー_ID6859,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);   // '"ファイルの読み込みエラー"
                // Partial result.
                return names;
            }
        }

        /// <summary>
        /// Xmlファイルの要素を順に vfncRead へ渡し、読込めた要素名を返す。
        /// readItems が null でなければ、そこにある要素名だけを読込む。
        /// </summary>
        private static HashSet<string> LoadElementNames<T>(string filePath, HashSet<string> readItems, ref T target, ElementReader<T> vfncRead)
        {
            // Collects names for which vfncRead returned true; returned on both paths.
            HashSet<string> names = new HashSet<string>();

            try
            {
                using (XmlTextReader reader = new XmlTextReader(filePath))
                {
                    // External DTDs and entities are not fetched.
                    reader.XmlResolver = null;
                    // Same node walk as the typed readers: an element vfncRead does not consume is
                    // descended into on the next Read.
                    while (reader.Read())
                    {
                        //XmlNodeType型の取得
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            string elementName = reader.LocalName;

                            // A null readItems reads every element, so one method covers both the
                            // whole-file and the filtered read. Example: null with Folder and
                            // AreaCollect in the file gives both names; {Folder} gives only
                            // Folder.
                            if (readItems == null || readItems.Contains(elementName) == true)
                            {
                                // vfncRead receives the target by ref, so its assignments reach
                                // the caller's variable directly.
                                if (vfncRead(elementName, reader, ref target) == true) { names.Add(elementName); }
                            }
                        }
                    }
                }
                // Every name in the set was both allowed by the filter and accepted by vfncRead.
                return names;

            }
            catch
            {
                // Same dialog as the typed readers; an exception thrown inside vfncRead is caught
                // here too.
                MessageBox.Show(filePath + zR4Language.Res.ファイル読込みエラー_ID20979, zR4Language.Res.エラー_ID6859,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);   // '"ファイルの読み込みエラー"
                // Names read before the failure.
                return names;
            }
        }

        /// <summary>
        /// Each wrapper binds the ReadElement overload for its parameter type as the delegate; the
        /// overload is picked from T at compile time. Passing null selects the unfiltered walk.
        /// </summary>
        private static HashSet<string> LoadElementNames(string filePath, ref zLNPara.ParameterTypes.ProcessHK target) { return LoadElementNames(filePath, null, ref target, ReadElement); }
        /// <summary>
        /// Filtered form: only names in readItems are read. A non-null empty set reads nothing and
        /// returns an empty set.
        /// </summary>
        private static HashSet<string> LoadElementNames(string filePath, HashSet<string> readItems, ref zLNPara.ParameterTypes.ProcessHK target) { return LoadElementNames(filePath, readItems, ref target, ReadElement); }
        /// <summary>
        /// ProcessTK, unfiltered.
        /// </summary>
        private static HashSet<string> LoadElementNames(string filePath, ref zLNPara.ParameterTypes.ProcessTK target) { return LoadElementNames(filePath, null, ref target, ReadElement); }
        /// <summary>
        /// ProcessTK, filtered by readItems.
        /// </summary>
        private static HashSet<string> LoadElementNames(string filePath, HashSet<string> readItems, ref zLNPara.ParameterTypes.ProcessTK target) { return LoadElementNames(filePath, readItems, ref target, ReadElement); }
        /// <summary>
        /// ProcessFlgBrs, unfiltered.
        /// </summary>
        private static HashSet<string> LoadElementNames(string filePath, ref zLNPara.ParameterTypes.ProcessFlgBrs target) { return LoadElementNames(filePath, null, ref target, ReadElement); }
        /// <summary>
        /// ProcessFlgBrs, filtered by readItems.
        /// </summary>
        private static HashSet<string> LoadElementNames(string filePath, HashSet<string> readItems, ref zLNPara.ParameterTypes.ProcessFlgBrs target) { return LoadElementNames(filePath, readItems, ref target, ReadElement); }
        /// <summary>
        /// ProcessColCut, unfiltered.
        /// </summary>
        private static HashSet<string> LoadElementNames(string filePath, ref zLNPara.ParameterTypes.ProcessColCut target) { return LoadElementNames(filePath, null, ref target, ReadElement); }
        /// <summary>
        /// ProcessColCut, filtered by readItems.
        /// </summary>
        private static HashSet<string> LoadElementNames(string filePath, HashSet<string> readItems, ref zLNPara.ParameterTypes.ProcessColCut target) { return LoadElementNames(filePath, readItems, ref target, ReadElement); }
        /// <summary>
        /// ProcessPurKako2, filtered; the unfiltered read for this type is the ReadXmlNames
        /// overload above.
        /// </summary>
        private static HashSet<string> LoadElementNames(string filePath, HashSet<string> readItems, ref zLNPara.ParameterTypes.ProcessPurKako2 target) { return LoadElementNames(filePath, readItems, ref target, ReadElement); }

        //======================================================================================================
        /// <summary>
        /// 要素名に合う項目へ値を読込む。知らない要素名は false を返す。
        /// </summary>
        private static bool ReadElement(string vstrName, XmlTextReader vobjReader, ref ParameterTypes.PurlinParts target)
        {
            // Starts true and is cleared only by the default case, so any matched case reports
            // success once its conversion returns without throwing.
            bool blnRead = true;

            // Names are compared exactly and case-sensitively by the switch, so <span1> does not
            // match "Span1" and falls to the default case.
            switch (vstrName)
            {
                // ReadElementContentAsString returns the element's text, an empty string for
                // <Folder/>, and leaves the reader after the end tag.
                case "Folder"    : target.Folder = vobjReader.ReadElementContentAsString(); break;
                case "FName"     : target.FName = vobjReader.ReadElementContentAsString(); break;
                case "MNCode"    : target.MNCode = vobjReader.ReadElementContentAsString(); break;
                // Doubles are parsed with XML Schema rules, so "0.5" works whatever the current
                // culture, while "0,5" throws and ends the caller's read in its catch.
                case "MScale"    : target.MScale = vobjReader.ReadElementContentAsDouble(); break;
                // Integer parsing also follows XML Schema rules: "250" gives 250, while "" or
                // "2.5" throws.
                case "Span1"     : target.Span1 = vobjReader.ReadElementContentAsInt(); break;
                case "Span2"     : target.Span2 = vobjReader.ReadElementContentAsInt(); break;
                case "VOut"      : target.VOut = vobjReader.ReadElementContentAsInt(); break;
                case "HOut"      : target.HOut = vobjReader.ReadElementContentAsInt(); break;
                case "ListHTitle": target.ListHTitle = vobjReader.ReadElementContentAsDouble(); break;
                case "ListSpace" : target.ListSpace = vobjReader.ReadElementContentAsDouble(); break;
                // Enum conversion is left to ReadEnumElement with the enum type given as the type
                // argument.
                case "PLParts"   : target.PLParts = ReadEnumElement<Enums.PurlinParts.PLParts>(vobjReader); break;
                // An unknown name leaves the reader on the element's start tag, so the caller's
                // next Read steps into its content.
                default          : blnRead = false; break;
            }

            // true means the element was consumed and its value stored in target.
            return blnRead;
        }

        /// <summary>
        /// 要素名に合う項目へ値を読込む。知らない要素名は false を返す。
        /// </summary>
        private static bool ReadElement(string vstrName, XmlTextReader vobjReader, ref ParameterTypes.ProcessCommon target)
        {
            // Cleared only by the default case.
            bool blnRead = true;

            // Exact-match switch on the local element name.
            switch (vstrName)
            {
                // SjKeiShow and the three SjRound fields are plain ints.
                case "SjKeiShow"     : target.SjKeiShow = vobjReader.ReadElementContentAsInt(); break;
                // The two mark fields are stored as the element's text unchanged.
                case "SjKKeiMark"    : target.SjKKeiMark = vobjReader.ReadElementContentAsString(); break;
                case "SjBKeiMark"    : target.SjBKeiMark = vobjReader.ReadElementContentAsString(); break;
                case "SjPlace"       : target.SjPlace = vobjReader.ReadElementContentAsInt(); break;
                case "SjRound"       : target.SjRound = vobjReader.ReadElementContentAsInt(); break;
                case "SjRoundDn"     : target.SjRoundDn = vobjReader.ReadElementContentAsInt(); break;
                case "SjRoundUp"     : target.SjRoundUp = vobjReader.ReadElementContentAsInt(); break;
                // The two enum fields go through ReadEnumElement.
                case "SjPairViewMode": target.SjPairViewMode = ReadEnumElement<Enums.ProcessCommon.SjPairViewMode>(vobjReader); break;
                case "SJKaisakiDim"  : target.SJKaisakiDim = ReadEnumElement<Enums.ProcessCommon.SJKaisakiDim>(vobjReader); break;
                // Anything else, including enclosing elements, is left for the caller to walk
                // into.
                default              : blnRead = false; break;
            }

            // Tells the caller whether to record the name.
            return blnRead;
        }

        /// <summary>
        /// 要素名に合う項目へ値を読込む。知らない要素名は false を返す。
        /// </summary>
        private static bool ReadElement(string vstrName, XmlTextReader vobjReader, ref ParameterTypes.ProcessCutOff target)
        {
            // Cleared only by the default case.
            bool blnRead = true;

            // This switch has the most cases among the cut-off, dice, core and brace readers;
            // element names are matched exactly.
            switch (vstrName)
            {
                // Text fields are taken as-is; the reader moves past the end tag.
                case "CutDetFileName"       : target.CutDetFileName = vobjReader.ReadElementContentAsString(); break;
                case "CutFolder"            : target.CutFolder = vobjReader.ReadElementContentAsString(); break;
                case "CutPairViewMode"      : target.CutPairViewMode = ReadEnumElement<Enums.ProcessCutOff.CutPairViewMode>(vobjReader); break;
                // CutGirViewMode is an int, unlike its neighbours which go through
                // ReadEnumElement.
                case "CutGirViewMode"       : target.CutGirViewMode = vobjReader.ReadElementContentAsInt(); break;
                case "CutTubeCoreView"      : target.CutTubeCoreView = ReadEnumElement<Enums.ProcessCutOff.CutTubeCoreView>(vobjReader); break;
                case "CutJointCompModeCol"  : target.CutJointCompModeCol = ReadEnumElement<Enums.ProcessCutOff.CutJointCompModeCol>(vobjReader); break;
                case "CutJointCompModeGir"  : target.CutJointCompModeGir = ReadEnumElement<Enums.ProcessCutOff.CutJointCompModeGir>(vobjReader); break;
                case "CutConsLR"            : target.CutConsLR = vobjReader.ReadElementContentAsInt(); break;
                case "CutConsUD"            : target.CutConsUD = vobjReader.ReadElementContentAsInt(); break;
                case "CutFugoConsMode"      : target.CutFugoConsMode = vobjReader.ReadElementContentAsInt(); break;
                case "CutBzaiRectView"      : target.CutBzaiRectView = vobjReader.ReadElementContentAsInt(); break;
                case "CutBzaiEdgeChange"    : target.CutBzaiEdgeChange = ReadEnumElement<Enums.ProcessCutOff.CutBzaiEdgeChange>(vobjReader); break;
                // CutBzaiEdgeAngle is the only double in this type; "45.5" gives 45.5.
                case "CutBzaiEdgeAngle"     : target.CutBzaiEdgeAngle = vobjReader.ReadElementContentAsDouble(); break;
                case "CutAbbLineViewMode"   : target.CutAbbLineViewMode = ReadEnumElement<Enums.ProcessCutOff.CutAbbLineViewMode>(vobjReader); break;
                case "CutFlgKirikakiView"   : target.CutFlgKirikakiView = ReadEnumElement<Enums.ProcessCutOff.CutFlgKirikakiView>(vobjReader); break;
                case "CutWebKirikakiDimView": target.CutWebKirikakiDimView = ReadEnumElement<Enums.ProcessCutOff.CutWebKirikakiDimView>(vobjReader); break;
                case "CutDimLPos"           : target.CutDimLPos = ReadEnumElement<Enums.ProcessCutOff.CutDimLPos>(vobjReader); break;
                case "CutCoreViewMode"      : target.CutCoreViewMode = vobjReader.ReadElementContentAsInt(); break;
                case "CutRHWork"            : target.CutRHWork = ReadEnumElement<Enums.ProcessCutOff.CutRHWork>(vobjReader); break;
                case "CutDimKaisakiH"       : target.CutDimKaisakiH = ReadEnumElement<Enums.ProcessCutOff.CutDimKaisakiH>(vobjReader); break;
                case "CutFabluxeView"       : target.CutFabluxeView = ReadEnumElement<Enums.ProcessCutOff.CutFabluxeView>(vobjReader); break;
                // The six Collect fields share one enum type, Enums.Process.Collect.
                case "CutAreaCollect"       : target.CutAreaCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                case "CutPaintCollect"      : target.CutPaintCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                case "CutNodeCollect"       : target.CutNodeCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                case "CutGrpCollect"        : target.CutGrpCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                // BuildCollect and ShipCollect use the same element names in every process reader,
                // so one such element in a file sets the field for whichever type is being read.
                case "BuildCollect"         : target.BuildCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                case "ShipCollect"          : target.ShipCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                case "ColCutView"           : target.ColCutView = ReadEnumElement<Enums.ProcessCutOff.ColCutView>(vobjReader); break;
                case "EdgeCTView"           : target.EdgeCTView = ReadEnumElement<Enums.ProcessCutOff.EdgeCTView>(vobjReader); break;
                case "CutSlopeTriangView"   : target.CutSlopeTriangView = ReadEnumElement<Enums.ProcessCutOff.CutSlopeTriangView>(vobjReader); break;
                case "CutSlopeTriangType"   : target.CutSlopeTriangType = ReadEnumElement<Enums.ProcessCutOff.CutSlopeTriangType>(vobjReader); break;
                // The element is spelled CutSlopTriangInt, without the "e" of CutSlopeTriangView,
                // and must appear in the file with that spelling to be matched.
                case "CutSlopTriangInt"     : target.CutSlopTriangInt = ReadEnumElement<Enums.ProcessCutOff.CutSlopTriangInt>(vobjReader); break;
                case "CutSlopTriangDec"     : target.CutSlopTriangDec = ReadEnumElement<Enums.ProcessCutOff.CutSlopTriangDec>(vobjReader); break;
                // Unmatched names return false and are not consumed.
                default                     : blnRead = false; break;
            }

            // Result for the caller's name set.
            return blnRead;
        }

        /// <summary>
        /// 要素名に合う項目へ値を読込む。知らない要素名は false を返す。
        /// </summary>
        private static bool ReadElement(string vstrName, XmlTextReader vobjReader, ref ParameterTypes.ProcessDice target)
        {
            // Cleared only by the default case.
            bool blnRead = true;

            // Exact-match switch.
            switch (vstrName)
            {
                case "DiceDetFileName" : target.DiceDetFileName = vobjReader.ReadElementContentAsString(); break;
                case "DiceFolder"      : target.DiceFolder = vobjReader.ReadElementContentAsString(); break;
                // DicePatView and DiceCRcoreView are ints.
                case "DicePatView"     : target.DicePatView = vobjReader.ReadElementContentAsInt(); break;
                case "DiceCRcoreView"  : target.DiceCRcoreView = vobjReader.ReadElementContentAsInt(); break;
                // Uses the ProcessCore enum type for its Fabluxe view setting.
                case "DiceFabluxeView" : target.DiceFabluxeView = ReadEnumElement<Enums.ProcessCore.CoreFabluxeView>(vobjReader); break;
                // The Collect fields all use Enums.Process.Collect.
                case "DiceFugoCollect" : target.DiceFugoCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                case "DiceAreaCollect" : target.DiceAreaCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                case "DicePaintCollect": target.DicePaintCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                case "DiceNodeCollect" : target.DiceNodeCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                case "DiceGrpCollect"  : target.DiceGrpCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                case "BuildCollect"    : target.BuildCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                case "ShipCollect"     : target.ShipCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                // Unmatched names return false and are not consumed.
                default                : blnRead = false; break;
            }

            // Result for the caller's name set.
            return blnRead;
        }

        /// <summary>
        /// 要素名に合う項目へ値を読込む。知らない要素名は false を返す。
        /// </summary>
        private static bool ReadElement(string vstrName, XmlTextReader vobjReader, ref ParameterTypes.ProcessCore target)
        {
            // Cleared only by the default case.
            bool blnRead = true;

            // Exact-match switch.
            switch (vstrName)
            {
                case "CoreDetFileName"   : target.CoreDetFileName = vobjReader.ReadElementContentAsString(); break;
                case "CoreFolder"        : target.CoreFolder = vobjReader.ReadElementContentAsString(); break;
                // CoreDbcPiece and CorePuPiece share the Enums.Process.PieceView type.
                case "CoreDbcPiece"      : target.CoreDbcPiece = ReadEnumElement<Enums.Process.PieceView>(vobjReader); break;
                case "CorePuPiece"       : target.CorePuPiece = ReadEnumElement<Enums.Process.PieceView>(vobjReader); break;
                // CoreOutSec, CoreDimBrk and CoreDimSecZure are ints.
                case "CoreOutSec"        : target.CoreOutSec = vobjReader.ReadElementContentAsInt(); break;
                case "CoreDimBrk"        : target.CoreDimBrk = vobjReader.ReadElementContentAsInt(); break;
                case "CoreDimSecZure"    : target.CoreDimSecZure = vobjReader.ReadElementContentAsInt(); break;
                case "CoreFabluxeView"   : target.CoreFabluxeView = ReadEnumElement<Enums.ProcessCore.CoreFabluxeView>(vobjReader); break;
                case "CoreSecZure"       : target.CoreSecZure = ReadEnumElement<Enums.ProcessCore.CoreSecZure>(vobjReader); break;
                case "CoreSecKeyplanDim" : target.CoreSecKeyplanDim = ReadEnumElement<Enums.ProcessCore.CoreSecKeyplanDim>(vobjReader); break;
                case "CoreSecColSin"     : target.CoreSecColSin = ReadEnumElement<Enums.ProcessCore.CoreSecColSin>(vobjReader); break;
                // Read as a double despite the Mode name; "1" gives 1.0.
                case "CoreCantileverMode": target.CoreCantileverMode = vobjReader.ReadElementContentAsDouble(); break;
                // The Collect fields use Enums.Process.Collect.
                case "CoreAreaCollect"   : target.CoreAreaCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                case "CorePaintCollect"  : target.CorePaintCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                case "CoreNodeCollect"   : target.CoreNodeCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                case "CoreGrpCollect"    : target.CoreGrpCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                case "BuildCollect"      : target.BuildCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                case "ShipCollect"       : target.ShipCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                case "CoreDimAllDelMode" : target.CoreDimAllDelMode = ReadEnumElement<Enums.ProcessCore.CoreDimAllDelMode>(vobjReader); break;
                case "CoreSumBrkName"    : target.CoreSumBrkName = ReadEnumElement<Enums.ProcessCore.CoreSumBrkName>(vobjReader); break;
                case "CoreSumPatName"    : target.CoreSumPatName = ReadEnumElement<Enums.ProcessCore.CoreSumPatName>(vobjReader); break;
                case "CoreSumDbcPur"     : target.CoreSumDbcPur = ReadEnumElement<Enums.ProcessCore.CoreSumDbcPur>(vobjReader); break;
                // Unmatched names return false and are not consumed.
                default                  : blnRead = false; break;
            }

            // Result for the caller's name set.
            return blnRead;
        }

        /// <summary>
        /// 要素名に合う項目へ値を読込む。知らない要素名は false を返す。
        /// </summary>
        private static bool ReadElement(string vstrName, XmlTextReader vobjReader, ref ParameterTypes.ProcessKakou target)
        {
            // Cleared only by the default case.
            bool blnRead = true;

            // Exact-match switch over the Ka... settings and the shared Collect names.
            switch (vstrName)
            {
                case "KaDetFileName"       : target.KaDetFileName = vobjReader.ReadElementContentAsString(); break;
                case "KaFolder"            : target.KaFolder = vobjReader.ReadElementContentAsString(); break;
                // Read as an int here; ProcessKumi reads the same element name through
                // ReadEnumElement.
                case "KaViewDimJoint"      : target.KaViewDimJoint = vobjReader.ReadElementContentAsInt(); break;
                case "KaConect"            : target.KaConect = ReadEnumElement<Enums.ProcessKakou.KaConect>(vobjReader); break;
                case "KaSpace"             : target.KaSpace = ReadEnumElement<Enums.ProcessKakou.KaSpace>(vobjReader); break;
                case "KaOidim"             : target.KaOidim = ReadEnumElement<Enums.ProcessKakou.KaOidim>(vobjReader); break;
                case "OiDimOrientation"    : target.OiDimOrientation = ReadEnumElement<Enums.ProcessKakou.OiDimOrientation>(vobjReader); break;
                case "KaOiDimPos"          : target.KaOiDimPos = ReadEnumElement<Enums.ProcessKakou.KaOiDimPos>(vobjReader); break;
                case "OiDimRibMode"        : target.OiDimRibMode = ReadEnumElement<Enums.ProcessKakou.OiDimRibMode>(vobjReader); break;
                case "KaDimSpace"          : target.KaDimSpace = ReadEnumElement<Enums.ProcessKakou.KaDimSpace>(vobjReader); break;
                // The element name PatternMode maps to the PatternSwitch enum, so element and enum
                // names differ here and in the other Mode/Switch pairs.
                case "PatternMode"         : target.PatternMode = ReadEnumElement<Enums.ProcessKakou.PatternSwitch>(vobjReader); break;
                case "KaDetBolt"           : target.KaDetBolt = ReadEnumElement<Enums.ProcessKakou.KaDetBolt>(vobjReader); break;
                case "KaDetMbase"          : target.KaDetMbase = ReadEnumElement<Enums.ProcessKakou.KaDetMbase>(vobjReader); break;
                case "KaDetMgset"          : target.KaDetMgset = ReadEnumElement<Enums.ProcessKakou.KaDetMgset>(vobjReader); break;
                case "DetailSideGirderMode": target.DetailSideGirderMode = ReadEnumElement<Enums.ProcessKakou.DetailSideGirderSwitch>(vobjReader); break;
                case "KaDetHanti"          : target.KaDetHanti = ReadEnumElement<Enums.ProcessKakou.KaDetHanti>(vobjReader); break;
                case "DetailKneeAngle"     : target.DetailKneeAngle = ReadEnumElement<Enums.ProcessKakou.DetailKneeAngleMode>(vobjReader); break;
                case "KaDetRoisn"          : target.KaDetRoisn = ReadEnumElement<Enums.ProcessKakou.KaDetRoisn>(vobjReader); break;
                case "DetailFilletGusset"  : target.DetailFilletGusset = ReadEnumElement<Enums.ProcessKakou.DetailFilletGussetSwitch>(vobjReader); break;
                case "KaDetStaPos"         : target.KaDetStaPos = ReadEnumElement<Enums.ProcessKakou.KaDetStaPos>(vobjReader); break;
                case "KaDetFlgZure"        : target.KaDetFlgZure = ReadEnumElement<Enums.ProcessKakou.KaDetFlgZure>(vobjReader); break;
                case "KaCSection"          : target.KaCSection = ReadEnumElement<Enums.ProcessKakou.KaCSection>(vobjReader); break;
                case "KaGstAngView"        : target.KaGstAngView = ReadEnumElement<Enums.ProcessKakou.KaGstAngView>(vobjReader); break;
                case "KaGapDim"            : target.KaGapDim = ReadEnumElement<Enums.ProcessKakou.KaGapDim>(vobjReader); break;
                case "NonScrapDimMode"     : target.NonScrapDimMode = ReadEnumElement<Enums.ProcessKakou.NonScrapDimSwitch>(vobjReader); break;
                case "KaKaiAngView"        : target.KaKaiAngView = ReadEnumElement<Enums.ProcessKakou.KaKaiAngView>(vobjReader); break;
                case "KaSecSlvView"        : target.KaSecSlvView = ReadEnumElement<Enums.ProcessKakou.KaSecSlvView>(vobjReader); break;
                case "KaSecRaiseView"      : target.KaSecRaiseView = ReadEnumElement<Enums.ProcessKakou.KaSecRaiseView>(vobjReader); break;
                case "KaSecNetHookView"    : target.KaSecNetHookView = ReadEnumElement<Enums.ProcessKakou.KaSecNetHookView>(vobjReader); break;
                case "KaSecHangView"       : target.KaSecHangView = ReadEnumElement<Enums.ProcessKakou.KaSecHangView>(vobjReader); break;
                case "KaSecTempPieceView"  : target.KaSecTempPieceView = ReadEnumElement<Enums.ProcessKakou.KaSecTempPieceView>(vobjReader); break;
                case "KaSecDeckView"       : target.KaSecDeckView = ReadEnumElement<Enums.ProcessKakou.KaSecDeckView>(vobjReader); break;
                case "KaSecStdView"        : target.KaSecStdView = ReadEnumElement<Enums.ProcessKakou.KaSecStdView>(vobjReader); break;
                // KaDbcPiece and KaPuPiece share Enums.Process.PieceView.
                case "KaDbcPiece"          : target.KaDbcPiece = ReadEnumElement<Enums.Process.PieceView>(vobjReader); break;
                case "KaPuPiece"           : target.KaPuPiece = ReadEnumElement<Enums.Process.PieceView>(vobjReader); break;
                case "KaPartsExView"       : target.KaPartsExView = ReadEnumElement<Enums.ProcessKakou.KaPartsExView>(vobjReader); break;
                case "KaCoverPLView"       : target.KaCoverPLView = ReadEnumElement<Enums.ProcessKakou.KaCoverPLView>(vobjReader); break;
                case "KaWeatherPLView"     : target.KaWeatherPLView = ReadEnumElement<Enums.ProcessKakou.KaWeatherPLView>(vobjReader); break;
                case "KaBeamSecDimView"    : target.KaBeamSecDimView = ReadEnumElement<Enums.ProcessKakou.KaBeamSecDimView>(vobjReader); break;
                case "KaBeamSecBltDimView" : target.KaBeamSecBltDimView = ReadEnumElement<Enums.ProcessKakou.KaBeamSecBltDimView>(vobjReader); break;
                // KaFugoViewMode is an int.
                case "KaFugoViewMode"      : target.KaFugoViewMode = vobjReader.ReadElementContentAsInt(); break;
                case "KaLRCompMode"        : target.KaLRCompMode = ReadEnumElement<Enums.ProcessKakou.KaLRCompMode>(vobjReader); break;
                case "KaSecoCompMode"      : target.KaSecoCompMode = ReadEnumElement<Enums.ProcessKakou.KaSecoCompMode>(vobjReader); break;
                case "KaWeldViewMode"      : target.KaWeldViewMode = ReadEnumElement<Enums.ProcessKakou.KaWeldViewMode>(vobjReader); break;
                case "KaFabluxeView"       : target.KaFabluxeView = ReadEnumElement<Enums.ProcessKakou.KaFabluxeView>(vobjReader); break;
                // The Collect fields use Enums.Process.Collect.
                case "KaAreaCollect"       : target.KaAreaCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                case "KaPaintCollect"      : target.KaPaintCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                case "KaNodeCollect"       : target.KaNodeCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                case "KaGrpCollect"        : target.KaGrpCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                case "BuildCollect"        : target.BuildCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                case "ShipCollect"         : target.ShipCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                case "KaDimAllDelMode"     : target.KaDimAllDelMode = ReadEnumElement<Enums.ProcessKakou.KaDimAllDelMode>(vobjReader); break;
                case "KaDimDimBaseStart"   : target.KaDimDimBaseStart = ReadEnumElement<Enums.ProcessKakou.KaDimDimBaseStart>(vobjReader); break;
                // Unmatched names return false and are not consumed.
                default                    : blnRead = false; break;
            }

            // Result for the caller's name set.
            return blnRead;
        }

        /// <summary>
        /// 要素名に合う項目へ値を読込む。知らない要素名は false を返す。
        /// </summary>
        private static bool ReadElement(string vstrName, XmlTextReader vobjReader, ref ParameterTypes.ProcessKumi target)
        {
            // Cleared only by the default case.
            bool blnRead = true;

            // Exact-match switch; many cases reuse Enums.ProcessKakou types together with the
            // Ka... element names.
            switch (vstrName)
            {
                // Two detail file names, suffixed C and B, are stored as separate text fields.
                case "KumiDetFileNameC"     : target.KumiDetFileNameC = vobjReader.ReadElementContentAsString(); break;
                case "KumiDetFileNameB"     : target.KumiDetFileNameB = vobjReader.ReadElementContentAsString(); break;
                case "KumiFolder"           : target.KumiFolder = vobjReader.ReadElementContentAsString(); break;
                // Goes through ReadEnumElement here, while the ProcessKakou switch reads
                // KaViewDimJoint as an int.
                case "KaViewDimJoint"       : target.KaViewDimJoint = ReadEnumElement<Enums.ProcessKakou.KaViewDimJoint>(vobjReader); break;
                case "KaSpace"              : target.KaSpace = ReadEnumElement<Enums.ProcessKakou.KaSpace>(vobjReader); break;
                case "KaOidim"              : target.KaOidim = ReadEnumElement<Enums.ProcessKakou.KaOidim>(vobjReader); break;
                case "KaOiDimPos"           : target.KaOiDimPos = ReadEnumElement<Enums.ProcessKakou.KaOiDimPos>(vobjReader); break;
                case "OiDimRibMode"         : target.OiDimRibMode = ReadEnumElement<Enums.ProcessKakou.OiDimRibMode>(vobjReader); break;
                case "KaDimSpace"           : target.KaDimSpace = ReadEnumElement<Enums.ProcessKakou.KaDimSpace>(vobjReader); break;
                case "PatternMode"          : target.PatternMode = ReadEnumElement<Enums.ProcessKakou.PatternSwitch>(vobjReader); break;
                case "KaDetBolt"            : target.KaDetBolt = ReadEnumElement<Enums.ProcessKakou.KaDetBolt>(vobjReader); break;
                // KumiJointBoltStyle uses an Enums.ProcessKumi type rather than a ProcessKakou
                // one.
                case "KumiJointBoltStyle"   : target.KumiJointBoltStyle = ReadEnumElement<Enums.ProcessKumi.KumiJointBoltStyle>(vobjReader); break;
                case "KaDetMbase"           : target.KaDetMbase = ReadEnumElement<Enums.ProcessKakou.KaDetMbase>(vobjReader); break;
                case "KaDetMgset"           : target.KaDetMgset = ReadEnumElement<Enums.ProcessKakou.KaDetMgset>(vobjReader); break;
                case "DetailSideGirderMode" : target.DetailSideGirderMode = ReadEnumElement<Enums.ProcessKakou.DetailSideGirderSwitch>(vobjReader); break;
                case "KaDetHanti"           : target.KaDetHanti = ReadEnumElement<Enums.ProcessKakou.KaDetHanti>(vobjReader); break;
                case "DetailKneeAngle"      : target.DetailKneeAngle = ReadEnumElement<Enums.ProcessKakou.DetailKneeAngleMode>(vobjReader); break;
                case "KaDetRoisn"           : target.KaDetRoisn = ReadEnumElement<Enums.ProcessKakou.KaDetRoisn>(vobjReader); break;
                case "DetailFilletGusset"   : target.DetailFilletGusset = ReadEnumElement<Enums.ProcessKakou.DetailFilletGussetSwitch>(vobjReader); break;
                case "KaDetStaPos"          : target.KaDetStaPos = ReadEnumElement<Enums.ProcessKakou.KaDetStaPos>(vobjReader); break;
                case "KaDetFlgZure"         : target.KaDetFlgZure = ReadEnumElement<Enums.ProcessKakou.KaDetFlgZure>(vobjReader); break;
                case "KaCSection"           : target.KaCSection = ReadEnumElement<Enums.ProcessKakou.KaCSection>(vobjReader); break;
                case "KaGstAngView"         : target.KaGstAngView = ReadEnumElement<Enums.ProcessKakou.KaGstAngView>(vobjReader); break;
                case "KaGapDim"             : target.KaGapDim = ReadEnumElement<Enums.ProcessKakou.KaGapDim>(vobjReader); break;
                case "NonScrapDimMode"      : target.NonScrapDimMode = ReadEnumElement<Enums.ProcessKakou.NonScrapDimSwitch>(vobjReader); break;
                case "KaKaiAngView"         : target.KaKaiAngView = ReadEnumElement<Enums.ProcessKakou.KaKaiAngView>(vobjReader); break;
                // KaKaiGBJoint is kept as text.
                case "KaKaiGBJoint"         : target.KaKaiGBJoint = vobjReader.ReadElementContentAsString(); break;
                case "KaKaiPinBzSize"       : target.KaKaiPinBzSize = ReadEnumElement<Enums.ProcessKumi.KaKaiPinBzSize>(vobjReader); break;
                case "KaKaiPinEgBzSize"     : target.KaKaiPinEgBzSize = ReadEnumElement<Enums.ProcessKumi.KaKaiPinEgBzSize>(vobjReader); break;
                case "OpeningOiGusset"      : target.OpeningOiGusset = ReadEnumElement<Enums.ProcessKumi.OpeningOiGussetMode>(vobjReader); break;
                // KaKaiOiGstSpan is a double.
                case "KaKaiOiGstSpan"       : target.KaKaiOiGstSpan = vobjReader.ReadElementContentAsDouble(); break;
                case "KaKaiKiriPos"         : target.KaKaiKiriPos = ReadEnumElement<Enums.ProcessKumi.KaKaiKiriPos>(vobjReader); break;
                case "KaSecSlvView"         : target.KaSecSlvView = ReadEnumElement<Enums.ProcessKakou.KaSecSlvView>(vobjReader); break;
                case "KaSecRaiseView"       : target.KaSecRaiseView = ReadEnumElement<Enums.ProcessKakou.KaSecRaiseView>(vobjReader); break;
                case "KaSecNetHookView"     : target.KaSecNetHookView = ReadEnumElement<Enums.ProcessKakou.KaSecNetHookView>(vobjReader); break;
                case "KaSecHangView"        : target.KaSecHangView = ReadEnumElement<Enums.ProcessKakou.KaSecHangView>(vobjReader); break;
                case "KaSecTempPieceView"   : target.KaSecTempPieceView = ReadEnumElement<Enums.ProcessKakou.KaSecTempPieceView>(vobjReader); break;
                case "KaSecDeckView"        : target.KaSecDeckView = ReadEnumElement<Enums.ProcessKakou.KaSecDeckView>(vobjReader); break;
                case "KaSecStdView"         : target.KaSecStdView = ReadEnumElement<Enums.ProcessKakou.KaSecStdView>(vobjReader); break;
                case "KumiDbcPiece"         : target.KumiDbcPiece = ReadEnumElement<Enums.Process.PieceView>(vobjReader); break;
                case "KumiViewMode"         : target.KumiViewMode = ReadEnumElement<Enums.ProcessKumi.KumiViewMode>(vobjReader); break;
                case "KumiPuPiece"          : target.KumiPuPiece = ReadEnumElement<Enums.Process.PieceView>(vobjReader); break;
                case "KumiPartsExView"      : target.KumiPartsExView = ReadEnumElement<Enums.ProcessKumi.KumiPartsExView>(vobjReader); break;
                case "KumiCoverPLView"      : target.KumiCoverPLView = ReadEnumElement<Enums.ProcessKumi.KumiCoverPLView>(vobjReader); break;
                case "KumiWeatherPLView"    : target.KumiWeatherPLView = ReadEnumElement<Enums.ProcessKumi.KumiWeatherPLView>(vobjReader); break;
                case "KumiSecZure"          : target.KumiSecZure = ReadEnumElement<Enums.ProcessKumi.KumiSecZure>(vobjReader); break;
                case "KumiSeamView"         : target.KumiSeamView = ReadEnumElement<Enums.ProcessKumi.KumiSeamView>(vobjReader); break;
                case "KumiBeamSecDimView"   : target.KumiBeamSecDimView = ReadEnumElement<Enums.ProcessKumi.KumiBeamSecDimView>(vobjReader); break;
                case "KumiBeamSecBltDimView": target.KumiBeamSecBltDimView = ReadEnumElement<Enums.ProcessKumi.KumiBeamSecBltDimView>(vobjReader); break;
                case "KumiTextAng"          : target.KumiTextAng = ReadEnumElement<Enums.ProcessKumi.KumiTextAng>(vobjReader); break;
                // KumiColViewLD and KumiColViewRU are ints.
                case "KumiColViewLD"        : target.KumiColViewLD = vobjReader.ReadElementContentAsInt(); break;
                case "KumiColViewRU"        : target.KumiColViewRU = vobjReader.ReadElementContentAsInt(); break;
                // KumiKeyPlanScale is a double.
                case "KumiKeyPlanScale"     : target.KumiKeyPlanScale = vobjReader.ReadElementContentAsDouble(); break;
                // Reuses the ProcessKakou weld view enum type under a Kumi element name.
                case "KumiWeldViewMode"     : target.KumiWeldViewMode = ReadEnumElement<Enums.ProcessKakou.KaWeldViewMode>(vobjReader); break;
                case "KumiPreBoltView"      : target.KumiPreBoltView = ReadEnumElement<Enums.ProcessKumi.KumiPreBoltView>(vobjReader); break;
                // The Collect fields use Enums.Process.Collect.
                case "KumiAreaCollect"      : target.KumiAreaCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                case "KumiPaintCollect"     : target.KumiPaintCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                case "KumiNodeCollect"      : target.KumiNodeCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                case "KumiGrpCollect"       : target.KumiGrpCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                case "BuildCollect"         : target.BuildCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                case "ShipCollect"          : target.ShipCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                case "KumiDimAllDelMode"    : target.KumiDimAllDelMode = ReadEnumElement<Enums.ProcessKumi.KumiDimAllDelMode>(vobjReader); break;
                case "KumiListSizeViewMode" : target.KumiListSizeViewMode = ReadEnumElement<Enums.ProcessKumi.KumiListSizeViewMode>(vobjReader); break;
                case "KumiDaisViewMode"     : target.KumiDaisViewMode = ReadEnumElement<Enums.ProcessKumi.KumiDaisViewMode>(vobjReader); break;
                case "KumiSortViewMode"     : target.KumiSortViewMode = ReadEnumElement<Enums.ProcessKumi.KumiSortViewMode>(vobjReader); break;
                case "KumiEdgeCT_DimMode"   : target.KumiEdgeCT_DimMode = ReadEnumElement<Enums.ProcessKumi.KumiEdgeCT_DimMode>(vobjReader); break;
                // Unmatched names return false and are not consumed.
                default                     : blnRead = false; break;
            }

            // Result for the caller's name set.
            return blnRead;
        }

        /// <summary>
        /// 要素名に合う項目へ値を読込む。知らない要素名は false を返す。
        /// </summary>
        private static bool ReadElement(string vstrName, XmlTextReader vobjReader, ref ParameterTypes.ProcessBrs target)
        {
            // Cleared only by the default case.
            bool blnRead = true;

            // Exact-match switch.
            switch (vstrName)
            {
                // The two text fields are stored unchanged.
                case "BrsDetFileName" : target.BrsDetFileName = vobjReader.ReadElementContentAsString(); break;
                case "BrsFolder"      : target.BrsFolder = vobjReader.ReadElementContentAsString(); break;
                // BrsAspMarkMode and the Collect fields go through ReadEnumElement.
                case "BrsAspMarkMode" : target.BrsAspMarkMode = ReadEnumElement<Enums.ProcessBrs.BrsAspMarkMode>(vobjReader); break;
                case "BrsAreaCollect" : target.BrsAreaCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                case "BrsPaintCollect": target.BrsPaintCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                case "BrsNodeCollect" : target.BrsNodeCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                case "BrsGrpCollect"  : target.BrsGrpCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                case "BuildCollect"   : target.BuildCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                case "ShipCollect"    : target.ShipCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                // Unmatched names return false and are not consumed.
                default               : blnRead = false; break;
            }

            // Result for the caller's name set.
            return blnRead;
        }

        /// <summary>
        /// 要素名に合う項目へ値を読込む。知らない要素名は false を返す。
        /// </summary>
        private static bool ReadElement(string vstrName, XmlTextReader vobjReader, ref ParameterTypes.ProcessBrsKako target)
        {
            // Cleared only by the default case.
            bool blnRead = true;

            // Exact-match switch.
            switch (vstrName)
            {
                case "BrsKakoDetFileName" : target.BrsKakoDetFileName = vobjReader.ReadElementContentAsString(); break;
                case "BrsKakoFolder"      : target.BrsKakoFolder = vobjReader.ReadElementContentAsString(); break;
                // Four integer settings follow; non-integer text throws and ends the caller's
                // read.
                case "BrsKakoPaperNo"     : target.BrsKakoPaperNo = vobjReader.ReadElementContentAsInt(); break;
                case "BrsKakoLocate"      : target.BrsKakoLocate = vobjReader.ReadElementContentAsInt(); break;
                case "BrsKakoWakuMode"    : target.BrsKakoWakuMode = vobjReader.ReadElementContentAsInt(); break;
                case "BrsKakoDdfMode"     : target.BrsKakoDdfMode = vobjReader.ReadElementContentAsInt(); break;
                // BrsKakoRenMode and BrsKakoAspMarkMode go through ReadEnumElement.
                case "BrsKakoRenMode"     : target.BrsKakoRenMode = ReadEnumElement<Enums.ProcessBrsKako.BrsKakoRenMode>(vobjReader); break;
                case "BrsKakoAspMarkMode" : target.BrsKakoAspMarkMode = ReadEnumElement<Enums.ProcessBrsKako.BrsKakoAspMarkMode>(vobjReader); break;
                // The Collect fields use Enums.Process.Collect.
                case "BrsKakoAreaCollect" : target.BrsKakoAreaCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                case "BrsKakoPaintCollect": target.BrsKakoPaintCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                case "BrsKakoNodeCollect" : target.BrsKakoNodeCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                case "BrsKakoGrpCollect"  : target.BrsKakoGrpCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                case "BuildCollect"       : target.BuildCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                case "ShipCollect"        : target.ShipCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                case "BrsKakoTSViewMode"  : target.BrsKakoTSViewMode = ReadEnumElement<Enums.ProcessBrsKako.BrsKakoTSViewMode>(vobjReader); break;
                // Unmatched names return false and are not consumed.
                default                   : blnRead = false; break;
            }

            // Result for the caller's name set.
            return blnRead;
        }

        /// <summary>
        /// 要素名に合う項目へ値を読込む。知らない要素名は false を返す。
        /// </summary>
        private static bool ReadElement(string vstrName, XmlTextReader vobjReader, ref ParameterTypes.ProcessBrsKumi target)
        {
            // Cleared only by the default case.
            bool blnRead = true;

            // Exact-match switch with eight cases.
            switch (vstrName)
            {
                case "BrsKumiDetFileName" : target.BrsKumiDetFileName = vobjReader.ReadElementContentAsString(); break;
                case "BrsKumiFolder"      : target.BrsKumiFolder = vobjReader.ReadElementContentAsString(); break;
                // The Collect fields use Enums.Process.Collect.
                case "BrsKumiAreaCollect" : target.BrsKumiAreaCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                case "BrsKumiPaintCollect": target.BrsKumiPaintCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                case "BrsKumiNodeCollect" : target.BrsKumiNodeCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                case "BrsKumiGrpCollect"  : target.BrsKumiGrpCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                case "BuildCollect"       : target.BuildCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                case "ShipCollect"        : target.ShipCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                // Unmatched names return false and are not consumed.
                default                   : blnRead = false; break;
            }

            // Result for the caller's name set.
            return blnRead;
        }

        /// <summary>
        /// 要素名に合う項目へ値を読込む。知らない要素名は false を返す。
        /// </summary>
        private static bool ReadElement(string vstrName, XmlTextReader vobjReader, ref ParameterTypes.ProcessPurKako target)
        {
            // Cleared only by the default case.
            bool blnRead = true;

            // Exact-match switch.
            switch (vstrName)
            {
                case "PurKakoDetFileName": target.PurKakoDetFileName = vobjReader.ReadElementContentAsString(); break;
                case "PurKakoFolder"     : target.PurKakoFolder = vobjReader.ReadElementContentAsString(); break;
                // Paper, location, frame and Ddf settings are ints in this type.
                case "PurKakoPaperNo"    : target.PurKakoPaperNo = vobjReader.ReadElementContentAsInt(); break;
                case "PurKakoLocate"     : target.PurKakoLocate = vobjReader.ReadElementContentAsInt(); break;
                case "PurKakoWakuMode"   : target.PurKakoWakuMode = vobjReader.ReadElementContentAsInt(); break;
                case "PurKakoDdfMode"    : target.PurKakoDdfMode = vobjReader.ReadElementContentAsInt(); break;
                // The element is spelled PurSpaceDIm, with a capital I, and the switch matches
                // only that spelling.
                case "PurSpaceDIm"       : target.PurSpaceDIm = ReadEnumElement<Enums.ProcessPurKako.PurSpaceDIm>(vobjReader); break;
                // PurOisun, PurOisunPos and PurTriangView are ints.
                case "PurOisun"          : target.PurOisun = vobjReader.ReadElementContentAsInt(); break;
                case "PurOisunPos"       : target.PurOisunPos = vobjReader.ReadElementContentAsInt(); break;
                case "PurTriangView"     : target.PurTriangView = vobjReader.ReadElementContentAsInt(); break;
                case "PurTriangInt"      : target.PurTriangInt = ReadEnumElement<Enums.ProcessPurKako.PurTriangInt>(vobjReader); break;
                case "PurTriangDec"      : target.PurTriangDec = ReadEnumElement<Enums.ProcessPurKako.PurTriangDec>(vobjReader); break;
                // PurAspMarkMode is an int, and the four PurAspMark_ fields are text.
                case "PurAspMarkMode"    : target.PurAspMarkMode = vobjReader.ReadElementContentAsInt(); break;
                case "PurAspMark_U"      : target.PurAspMark_U = vobjReader.ReadElementContentAsString(); break;
                case "PurAspMark_D"      : target.PurAspMark_D = vobjReader.ReadElementContentAsString(); break;
                case "PurAspMark_R"      : target.PurAspMark_R = vobjReader.ReadElementContentAsString(); break;
                case "PurAspMark_L"      : target.PurAspMark_L = vobjReader.ReadElementContentAsString(); break;
                // The remaining Pur... settings go through ReadEnumElement with
                // Enums.ProcessPurKako types.
                case "PurRipFillerDim"   : target.PurRipFillerDim = ReadEnumElement<Enums.ProcessPurKako.PurRipFillerDim>(vobjReader); break;
                case "PurPieceName"      : target.PurPieceName = ReadEnumElement<Enums.ProcessPurKako.PurPieceName>(vobjReader); break;
                case "PurAspMode"        : target.PurAspMode = ReadEnumElement<Enums.ProcessPurKako.PurAspMode>(vobjReader); break;
                case "PurAspViewU"       : target.PurAspViewU = ReadEnumElement<Enums.ProcessPurKako.PurAspViewU>(vobjReader); break;
                case "PurAspViewD"       : target.PurAspViewD = ReadEnumElement<Enums.ProcessPurKako.PurAspViewD>(vobjReader); break;
                case "PurWeldDim"        : target.PurWeldDim = ReadEnumElement<Enums.ProcessPurKako.PurWeldDim>(vobjReader); break;
                case "PurAtachWeldView"  : target.PurAtachWeldView = ReadEnumElement<Enums.ProcessPurKako.PurAtachWeldView>(vobjReader); break;
                case "PurSecViewPiece"   : target.PurSecViewPiece = ReadEnumElement<Enums.ProcessPurKako.PurSecViewPiece>(vobjReader); break;
                // The Collect fields use Enums.Process.Collect.
                case "PurAreaCollect"    : target.PurAreaCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                case "PurPaintCollect"   : target.PurPaintCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                case "PurNodeCollect"    : target.PurNodeCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                case "PurGrpCollect"     : target.PurGrpCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                case "BuildCollect"      : target.BuildCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                case "ShipCollect"       : target.ShipCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                // Unmatched names return false and are not consumed.
                default                  : blnRead = false; break;
            }

            // Result for the caller's name set.
            return blnRead;
        }

        /// <summary>
        /// 要素名に合う項目へ値を読込む。知らない要素名は false を返す。
        /// </summary>
        private static bool ReadElement(string vstrName, XmlTextReader vobjReader, ref ParameterTypes.InspectMake target)
        {
            // Cleared only by the default case.
            bool blnRead = true;

            // Exact-match switch.
            switch (vstrName)
            {
                // The first fourteen cases are text fields, file names and a folder, stored
                // unchanged.
                case "InsFileNameC"        : target.InsFileNameC = vobjReader.ReadElementContentAsString(); break;
                case "InsFileNameP"        : target.InsFileNameP = vobjReader.ReadElementContentAsString(); break;
                case "InsFileNameB"        : target.InsFileNameB = vobjReader.ReadElementContentAsString(); break;
                case "InsFileNameB_Wing"   : target.InsFileNameB_Wing = vobjReader.ReadElementContentAsString(); break;
                case "InsFileNameB_Weld"   : target.InsFileNameB_Weld = vobjReader.ReadElementContentAsString(); break;
                case "InsFileNameCxls"     : target.InsFileNameCxls = vobjReader.ReadElementContentAsString(); break;
                case "InsFileNamePxls"     : target.InsFileNamePxls = vobjReader.ReadElementContentAsString(); break;
                case "InsFileNameBxls"     : target.InsFileNameBxls = vobjReader.ReadElementContentAsString(); break;
                case "InsFileNameB_Wingxls": target.InsFileNameB_Wingxls = vobjReader.ReadElementContentAsString(); break;
                case "InsFileNameB_Weldxls": target.InsFileNameB_Weldxls = vobjReader.ReadElementContentAsString(); break;
                case "InsFileNameDxls"     : target.InsFileNameDxls = vobjReader.ReadElementContentAsString(); break;
                case "InsFileNamePCxls"    : target.InsFileNamePCxls = vobjReader.ReadElementContentAsString(); break;
                case "InsFileNamePZxls"    : target.InsFileNamePZxls = vobjReader.ReadElementContentAsString(); break;
                case "InsFolder"           : target.InsFolder = vobjReader.ReadElementContentAsString(); break;
                // Integer and enum settings follow; each integer element must hold an XML Schema
                // integer.
                case "InsGirOut"           : target.InsGirOut = vobjReader.ReadElementContentAsInt(); break;
                case "InsGirOutType"       : target.InsGirOutType = ReadEnumElement<Enums.InspectMake.InsGirOutType>(vobjReader); break;
                case "InsLengMode"         : target.InsLengMode = vobjReader.ReadElementContentAsInt(); break;
                case "InsOutFgou"          : target.InsOutFgou = vobjReader.ReadElementContentAsInt(); break;
                case "InsOutFgouGir"       : target.InsOutFgouGir = ReadEnumElement<Enums.InspectMake.InsOutFgouGir>(vobjReader); break;
                case "InsLengHou"          : target.InsLengHou = vobjReader.ReadElementContentAsInt(); break;
                case "InsWingLengHou"      : target.InsWingLengHou = ReadEnumElement<Enums.InspectMake.InsWingLengHou>(vobjReader); break;
                case "InsColDimMode"       : target.InsColDimMode = vobjReader.ReadElementContentAsInt(); break;
                case "InsColDimBrkSpace"   : target.InsColDimBrkSpace = ReadEnumElement<Enums.InspectMake.InsColDimBrkSpace>(vobjReader); break;
                case "InsColMaxLeng"       : target.InsColMaxLeng = vobjReader.ReadElementContentAsInt(); break;
                case "InsGirHView"         : target.InsGirHView = vobjReader.ReadElementContentAsInt(); break;
                case "InsGirHMaxView"      : target.InsGirHMaxView = vobjReader.ReadElementContentAsInt(); break;
                case "InsGirHView1"        : target.InsGirHView1 = vobjReader.ReadElementContentAsInt(); break;
                case "InsSetbackMode"      : target.InsSetbackMode = vobjReader.ReadElementContentAsInt(); break;
                case "InsColWMode"         : target.InsColWMode = vobjReader.ReadElementContentAsInt(); break;
                case "InsWeldGstViewMode"  : target.InsWeldGstViewMode = vobjReader.ReadElementContentAsInt(); break;
                case "InsGuideType"        : target.InsGuideType = ReadEnumElement<Enums.InspectMake.InsGuideType>(vobjReader); break;
                // InsDetailCanti is the only double.
                case "InsDetailCanti"      : target.InsDetailCanti = vobjReader.ReadElementContentAsDouble(); break;
                case "InsDetailColor"      : target.InsDetailColor = ReadEnumElement<Enums.InspectMake.InsDetailColor>(vobjReader); break;
                case "InsDetailColViewL"   : target.InsDetailColViewL = ReadEnumElement<Enums.InspectMake.InsDetailColViewL>(vobjReader); break;
                case "InsDetailColViewR"   : target.InsDetailColViewR = ReadEnumElement<Enums.InspectMake.InsDetailColViewR>(vobjReader); break;
                // The InsDetailCol letter fields are text, not numbers, so any content is
                // accepted.
                case "InsDetailColH"       : target.InsDetailColH = vobjReader.ReadElementContentAsString(); break;
                case "InsDetailColH1"      : target.InsDetailColH1 = vobjReader.ReadElementContentAsString(); break;
                case "InsDetailColW2"      : target.InsDetailColW2 = vobjReader.ReadElementContentAsString(); break;
                case "InsDetailColW1"      : target.InsDetailColW1 = vobjReader.ReadElementContentAsString(); break;
                case "InsDetailColL"       : target.InsDetailColL = vobjReader.ReadElementContentAsString(); break;
                case "InsDetailColD"       : target.InsDetailColD = vobjReader.ReadElementContentAsString(); break;
                case "InsDetailColC"       : target.InsDetailColC = vobjReader.ReadElementContentAsString(); break;
                case "InsDetailColT"       : target.InsDetailColT = vobjReader.ReadElementContentAsString(); break;
                // Unmatched names return false and are not consumed.
                default                    : blnRead = false; break;
            }

            // Result for the caller's name set.
            return blnRead;
        }

        /// <summary>
        /// 要素名に合う項目へ値を読込む。知らない要素名は false を返す。
        /// </summary>
        private static bool ReadElement(string vstrName, XmlTextReader vobjReader, ref ParameterTypes.ProcessDbcKako target)
        {
            // Cleared only by the default case.
            bool blnRead = true;

            // Exact-match switch.
            switch (vstrName)
            {
                // This type has no PurKakoDetFileName case; the folder is the first setting it
                // reads.
                case "PurKakoFolder"      : target.PurKakoFolder = vobjReader.ReadElementContentAsString(); break;
                // PurKakoPaperNo is the only int; the other Pur... settings go through
                // ReadEnumElement with Enums.ProcessPurKako2 types.
                case "PurKakoPaperNo"     : target.PurKakoPaperNo = vobjReader.ReadElementContentAsInt(); break;
                case "PurKakoLocate"      : target.PurKakoLocate = ReadEnumElement<Enums.ProcessPurKako2.PurKakoLocate>(vobjReader); break;
                case "PurKakoWakuMode"    : target.PurKakoWakuMode = ReadEnumElement<Enums.ProcessPurKako2.PurKakoWakuMode>(vobjReader); break;
                case "PurKakoDdfMode"     : target.PurKakoDdfMode = ReadEnumElement<Enums.ProcessPurKako2.PurKakoDdfMode>(vobjReader); break;
                case "PurSpaceDIm"        : target.PurSpaceDIm = ReadEnumElement<Enums.ProcessPurKako2.PurSpaceDIm>(vobjReader); break;
                case "PurOisun"           : target.PurOisun = ReadEnumElement<Enums.ProcessPurKako2.PurOisun>(vobjReader); break;
                case "PurOisunPos"        : target.PurOisunPos = ReadEnumElement<Enums.ProcessPurKako2.PurOisunPos>(vobjReader); break;
                case "PurTriangView"      : target.PurTriangView = ReadEnumElement<Enums.ProcessPurKako2.PurTriangView>(vobjReader); break;
                case "PurAngPisTriangView": target.PurAngPisTriangView = ReadEnumElement<Enums.ProcessPurKako2.PurAngPisTriangView>(vobjReader); break;
                case "PurTriangInt"       : target.PurTriangInt = ReadEnumElement<Enums.ProcessPurKako2.PurTriangInt>(vobjReader); break;
                case "PurTriangDec"       : target.PurTriangDec = ReadEnumElement<Enums.ProcessPurKako2.PurTriangDec>(vobjReader); break;
                case "PurUnderSim"        : target.PurUnderSim = ReadEnumElement<Enums.ProcessPurKako2.PurUnderSim>(vobjReader); break;
                case "PurUnderPtMode"     : target.PurUnderPtMode = ReadEnumElement<Enums.ProcessPurKako2.PurUnderPtMode>(vobjReader); break;
                // The horizontal and vertical mark modes are separate fields, each followed by its
                // two mark texts.
                case "DbcAspMarkModeH"    : target.DbcAspMarkModeH = ReadEnumElement<Enums.ProcessPurKako2.PurAspMarkMode>(vobjReader); break;
                case "DbcAspMark_R"       : target.DbcAspMark_R = vobjReader.ReadElementContentAsString(); break;
                case "DbcAspMark_L"       : target.DbcAspMark_L = vobjReader.ReadElementContentAsString(); break;
                case "DbcAspMarkModeV"    : target.DbcAspMarkModeV = ReadEnumElement<Enums.ProcessPurKako2.PurAspMarkModeV>(vobjReader); break;
                case "DbcAspMark_U"       : target.DbcAspMark_U = vobjReader.ReadElementContentAsString(); break;
                case "DbcAspMark_D"       : target.DbcAspMark_D = vobjReader.ReadElementContentAsString(); break;
                case "PurRipFillerDim"    : target.PurRipFillerDim = ReadEnumElement<Enums.ProcessPurKako2.PurRipFillerDim>(vobjReader); break;
                case "PurPieceName"       : target.PurPieceName = ReadEnumElement<Enums.ProcessPurKako2.PurPieceName>(vobjReader); break;
                case "DimView"            : target.DimView = ReadEnumElement<Enums.ProcessPurKako2.DimView>(vobjReader); break;
                case "RenMode"            : target.RenMode = ReadEnumElement<Enums.ProcessPurKako2.RenMode>(vobjReader); break;
                case "PurAspMode"         : target.PurAspMode = ReadEnumElement<Enums.ProcessPurKako2.PurAspMode>(vobjReader); break;
                case "PurAspViewU"        : target.PurAspViewU = ReadEnumElement<Enums.ProcessPurKako2.PurAspViewU>(vobjReader); break;
                case "PurAspViewD"        : target.PurAspViewD = ReadEnumElement<Enums.ProcessPurKako2.PurAspViewD>(vobjReader); break;
                case "PurWeldDim"         : target.PurWeldDim = ReadEnumElement<Enums.ProcessPurKako2.PurWeldDim>(vobjReader); break;
                case "DimSpan"            : target.DimSpan = ReadEnumElement<Enums.ProcessPurKako2.DimSpan>(vobjReader); break;
                case "PurAtachWeldView"   : target.PurAtachWeldView = ReadEnumElement<Enums.ProcessPurKako2.PurAtachWeldView>(vobjReader); break;
                case "PurSecViewPiece"    : target.PurSecViewPiece = ReadEnumElement<Enums.ProcessPurKako2.PurSecViewPiece>(vobjReader); break;
                case "PurSecViewPos"      : target.PurSecViewPos = ReadEnumElement<Enums.ProcessPurKako2.PurSecViewPos>(vobjReader); break;
                // DbcKumiCase here corresponds to the PurKumiCase element in the ProcessPurKako2
                // switch, which reads the same enum type.
                case "DbcKumiCase"        : target.DbcKumiCase = ReadEnumElement<Enums.ProcessPurKako2.DbcKumiCase>(vobjReader); break;
                case "PurConsLR"          : target.PurConsLR = ReadEnumElement<Enums.ProcessPurKako2.PurConsLR>(vobjReader); break;
                case "PurConsUD"          : target.PurConsUD = ReadEnumElement<Enums.ProcessPurKako2.PurConsUD>(vobjReader); break;
                case "PurFugoConsMode"    : target.PurFugoConsMode = ReadEnumElement<Enums.ProcessPurKako2.PurFugoConsMode>(vobjReader); break;
                case "SjPairViewMode"     : target.SjPairViewMode = ReadEnumElement<Enums.ProcessPurKako2.SjPairViewMode>(vobjReader); break;
                case "KirikakiView"       : target.KirikakiView = ReadEnumElement<Enums.ProcessPurKako2.KirikakiView>(vobjReader); break;
                // The Collect fields use Enums.Process.Collect.
                case "PurAreaCollect"     : target.PurAreaCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                case "PurPaintCollect"    : target.PurPaintCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                case "PurNodeCollect"     : target.PurNodeCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                case "PurGrpCollect"      : target.PurGrpCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                case "BuildCollect"       : target.BuildCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                case "ShipCollect"        : target.ShipCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                case "PurFugoSameView"    : target.PurFugoSameView = ReadEnumElement<Enums.ProcessPurKako2.PurFugoSameView>(vobjReader); break;
                // Unmatched names return false and are not consumed.
                default                   : blnRead = false; break;
            }

            // Result for the caller's name set.
            return blnRead;
        }

        /// <summary>
        /// 要素名に合う項目へ値を読込む。知らない要素名は false を返す。
        /// </summary>
        private static bool ReadElement(string vstrName, XmlTextReader vobjReader, ref ParameterTypes.ProcessPurKako2 target)
        {
            // Cleared only by the default case.
            bool blnRead = true;

            // Exact-match switch; most names match the ProcessDbcKako switch.
            switch (vstrName)
            {
                case "PurKakoFolder"      : target.PurKakoFolder = vobjReader.ReadElementContentAsString(); break;
                // PurKakoPaperNo is the only int in this type.
                case "PurKakoPaperNo"     : target.PurKakoPaperNo = vobjReader.ReadElementContentAsInt(); break;
                case "PurKakoLocate"      : target.PurKakoLocate = ReadEnumElement<Enums.ProcessPurKako2.PurKakoLocate>(vobjReader); break;
                case "PurKakoWakuMode"    : target.PurKakoWakuMode = ReadEnumElement<Enums.ProcessPurKako2.PurKakoWakuMode>(vobjReader); break;
                case "PurKakoDdfMode"     : target.PurKakoDdfMode = ReadEnumElement<Enums.ProcessPurKako2.PurKakoDdfMode>(vobjReader); break;
                case "PurSpaceDIm"        : target.PurSpaceDIm = ReadEnumElement<Enums.ProcessPurKako2.PurSpaceDIm>(vobjReader); break;
                case "PurOisun"           : target.PurOisun = ReadEnumElement<Enums.ProcessPurKako2.PurOisun>(vobjReader); break;
                case "PurOisunPos"        : target.PurOisunPos = ReadEnumElement<Enums.ProcessPurKako2.PurOisunPos>(vobjReader); break;
                case "PurTriangView"      : target.PurTriangView = ReadEnumElement<Enums.ProcessPurKako2.PurTriangView>(vobjReader); break;
                case "PurAngPisTriangView": target.PurAngPisTriangView = ReadEnumElement<Enums.ProcessPurKako2.PurAngPisTriangView>(vobjReader); break;
                case "PurTriangInt"       : target.PurTriangInt = ReadEnumElement<Enums.ProcessPurKako2.PurTriangInt>(vobjReader); break;
                case "PurTriangDec"       : target.PurTriangDec = ReadEnumElement<Enums.ProcessPurKako2.PurTriangDec>(vobjReader); break;
                case "PurUnderSim"        : target.PurUnderSim = ReadEnumElement<Enums.ProcessPurKako2.PurUnderSim>(vobjReader); break;
                case "PurUnderPtMode"     : target.PurUnderPtMode = ReadEnumElement<Enums.ProcessPurKako2.PurUnderPtMode>(vobjReader); break;
                // One mark mode with four PurAspMark_ texts, where the ProcessDbcKako switch
                // splits them into H and V modes with Dbc names.
                case "PurAspMarkMode"     : target.PurAspMarkMode = ReadEnumElement<Enums.ProcessPurKako2.PurAspMarkMode>(vobjReader); break;
                case "PurAspMark_U"       : target.PurAspMark_U = vobjReader.ReadElementContentAsString(); break;
                case "PurAspMark_D"       : target.PurAspMark_D = vobjReader.ReadElementContentAsString(); break;
                case "PurAspMark_R"       : target.PurAspMark_R = vobjReader.ReadElementContentAsString(); break;
                case "PurAspMark_L"       : target.PurAspMark_L = vobjReader.ReadElementContentAsString(); break;
                case "PurRipFillerDim"    : target.PurRipFillerDim = ReadEnumElement<Enums.ProcessPurKako2.PurRipFillerDim>(vobjReader); break;
                case "PurPieceName"       : target.PurPieceName = ReadEnumElement<Enums.ProcessPurKako2.PurPieceName>(vobjReader); break;
                case "DimView"            : target.DimView = ReadEnumElement<Enums.ProcessPurKako2.DimView>(vobjReader); break;
                case "RenMode"            : target.RenMode = ReadEnumElement<Enums.ProcessPurKako2.RenMode>(vobjReader); break;
                case "PurAspMode"         : target.PurAspMode = ReadEnumElement<Enums.ProcessPurKako2.PurAspMode>(vobjReader); break;
                case "PurAspViewU"        : target.PurAspViewU = ReadEnumElement<Enums.ProcessPurKako2.PurAspViewU>(vobjReader); break;
                case "PurAspViewD"        : target.PurAspViewD = ReadEnumElement<Enums.ProcessPurKako2.PurAspViewD>(vobjReader); break;
                case "PurWeldDim"         : target.PurWeldDim = ReadEnumElement<Enums.ProcessPurKako2.PurWeldDim>(vobjReader); break;
                case "DimSpan"            : target.DimSpan = ReadEnumElement<Enums.ProcessPurKako2.DimSpan>(vobjReader); break;
                case "PurAtachWeldView"   : target.PurAtachWeldView = ReadEnumElement<Enums.ProcessPurKako2.PurAtachWeldView>(vobjReader); break;
                case "PurSecViewPiece"    : target.PurSecViewPiece = ReadEnumElement<Enums.ProcessPurKako2.PurSecViewPiece>(vobjReader); break;
                case "PurSecViewPos"      : target.PurSecViewPos = ReadEnumElement<Enums.ProcessPurKako2.PurSecViewPos>(vobjReader); break;
                // The element name is PurKumiCase, while the enum type is the one used for
                // DbcKumiCase.
                case "PurKumiCase"        : target.PurKumiCase = ReadEnumElement<Enums.ProcessPurKako2.DbcKumiCase>(vobjReader); break;
                case "PurConsLR"          : target.PurConsLR = ReadEnumElement<Enums.ProcessPurKako2.PurConsLR>(vobjReader); break;
                case "PurConsUD"          : target.PurConsUD = ReadEnumElement<Enums.ProcessPurKako2.PurConsUD>(vobjReader); break;
                case "PurFugoConsMode"    : target.PurFugoConsMode = ReadEnumElement<Enums.ProcessPurKako2.PurFugoConsMode>(vobjReader); break;
                case "SjPairViewMode"     : target.SjPairViewMode = ReadEnumElement<Enums.ProcessPurKako2.SjPairViewMode>(vobjReader); break;
                case "KirikakiView"       : target.KirikakiView = ReadEnumElement<Enums.ProcessPurKako2.KirikakiView>(vobjReader); break;
                // The Collect fields use Enums.Process.Collect.
                case "PurAreaCollect"     : target.PurAreaCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                case "PurPaintCollect"    : target.PurPaintCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                case "PurNodeCollect"     : target.PurNodeCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                case "PurGrpCollect"      : target.PurGrpCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                case "BuildCollect"       : target.BuildCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                case "ShipCollect"        : target.ShipCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                case "PurFugoSameView"    : target.PurFugoSameView = ReadEnumElement<Enums.ProcessPurKako2.PurFugoSameView>(vobjReader); break;
                // Unmatched names return false and are not consumed.
                default                   : blnRead = false; break;
            }

            // Result for the caller's name set.
            return blnRead;
        }

        /// <summary>
        /// 要素名に合う項目へ値を読込む。知らない要素名は false を返す。
        /// </summary>
        private static bool ReadElement(string vstrName, XmlTextReader vobjReader, ref ParameterTypes.ProcessHK target)
        {
            // Cleared only by the default case.
            bool blnRead = true;

            // Exact-match switch with eight names, identical to the ProcessTK and ProcessFlgBrs
            // switches.
            switch (vstrName)
            {
                // Text fields are stored unchanged.
                case "DetFileName" : target.DetFileName = vobjReader.ReadElementContentAsString(); break;
                case "Folder"      : target.Folder = vobjReader.ReadElementContentAsString(); break;
                // The Collect fields use Enums.Process.Collect.
                case "AreaCollect" : target.AreaCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                case "PaintCollect": target.PaintCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                case "NodeCollect" : target.NodeCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                case "GrpCollect"  : target.GrpCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                case "BuildCollect": target.BuildCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                case "ShipCollect" : target.ShipCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                // Unmatched names return false and are not consumed.
                default            : blnRead = false; break;
            }

            // Result for the caller's name set.
            return blnRead;
        }

        /// <summary>
        /// 要素名に合う項目へ値を読込む。知らない要素名は false を返す。
        /// </summary>
        private static bool ReadElement(string vstrName, XmlTextReader vobjReader, ref ParameterTypes.ProcessTK target)
        {
            // Cleared only by the default case.
            bool blnRead = true;

            // Same eight names as the ProcessHK switch, written into a ProcessTK target.
            switch (vstrName)
            {
                // Text fields are stored unchanged.
                case "DetFileName" : target.DetFileName = vobjReader.ReadElementContentAsString(); break;
                case "Folder"      : target.Folder = vobjReader.ReadElementContentAsString(); break;
                // The Collect fields use Enums.Process.Collect.
                case "AreaCollect" : target.AreaCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                case "PaintCollect": target.PaintCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                case "NodeCollect" : target.NodeCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                case "GrpCollect"  : target.GrpCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                case "BuildCollect": target.BuildCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                case "ShipCollect" : target.ShipCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                // Unmatched names return false and are not consumed.
                default            : blnRead = false; break;
            }

            // Result for the caller's name set.
            return blnRead;
        }

        /// <summary>
        /// 要素名に合う項目へ値を読込む。知らない要素名は false を返す。
        /// </summary>
        private static bool ReadElement(string vstrName, XmlTextReader vobjReader, ref ParameterTypes.ProcessFlgBrs target)
        {
            // Cleared only by the default case.
            bool blnRead = true;

            // Same eight names as the ProcessHK switch, written into a ProcessFlgBrs target.
            switch (vstrName)
            {
                // Text fields are stored unchanged.
                case "DetFileName" : target.DetFileName = vobjReader.ReadElementContentAsString(); break;
                case "Folder"      : target.Folder = vobjReader.ReadElementContentAsString(); break;
                // The Collect fields use Enums.Process.Collect.
                case "AreaCollect" : target.AreaCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                case "PaintCollect": target.PaintCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                case "NodeCollect" : target.NodeCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                case "GrpCollect"  : target.GrpCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                case "BuildCollect": target.BuildCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                case "ShipCollect" : target.ShipCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                // Unmatched names return false and are not consumed.
                default            : blnRead = false; break;
            }

            // Result for the caller's name set.
            return blnRead;
        }

        /// <summary>
        /// 要素名に合う項目へ値を読込む。知らない要素名は false を返す。
        /// </summary>
        private static bool ReadElement(string vstrName, XmlTextReader vobjReader, ref ParameterTypes.ProcessColCut target)
        {
            // Cleared only by the default case.
            bool blnRead = true;

            // The ProcessHK names plus OutZaiType.
            switch (vstrName)
            {
                // Text fields are stored unchanged.
                case "DetFileName" : target.DetFileName = vobjReader.ReadElementContentAsString(); break;
                case "Folder"      : target.Folder = vobjReader.ReadElementContentAsString(); break;
                // OutZaiType goes through ReadEnumElement with its own ProcessColCut enum.
                case "OutZaiType"  : target.OutZaiType = ReadEnumElement<Enums.ProcessColCut.OutZaiType>(vobjReader); break;
                // The Collect fields use Enums.Process.Collect.
                case "AreaCollect" : target.AreaCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                case "PaintCollect": target.PaintCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                case "NodeCollect" : target.NodeCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                case "GrpCollect"  : target.GrpCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                case "BuildCollect": target.BuildCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                case "ShipCollect" : target.ShipCollect = ReadEnumElement<Enums.Process.Collect>(vobjReader); break;
                // Unmatched names return false and are not consumed.
                default            : blnRead = false; break;
            }

            // Result for the caller's name set.
            return blnRead;
        }

    }
}
