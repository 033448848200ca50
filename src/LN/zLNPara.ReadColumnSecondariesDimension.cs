/*
 * Reads parameter records from XML files into ParameterTypes objects and writes the Dimension
 * record back out to XML. Each public xRead_ overload builds a file name from a base name and an
 * optional user suffix, resolves it through pmtd_Get_FilePath, and passes it to a file reader for
 * that record type. The file reader walks the document with XmlTextReader and hands each element's
 * local name to a matching element reader, whose switch assigns one field and reports whether the
 * name was known. Known names are gathered into the returned set. Filtered readers consult an
 * allow-set before dispatch, the one-argument overloads first replace the shared static field with
 * a new instance, and any exception ends the read with a message box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Xml;

using Ionic.Zip;

using zR4Language;

namespace LN {
    public partial class zLNPara {

        /// <summary>
        /// Assigns one field of robjSecondaryColumnSepa from the element named vstrName. Most cases
        /// read the element's text as a double, and seCSJoint reads it as an enum member name.
        /// Matching is ordinal and case-sensitive, as with any C# string switch. Reading content
        /// moves the reader past the element's end tag. An unknown name leaves the reader where it
        /// was and returns false, so the caller does not list it.
        /// </summary>
        static bool ReadSeparatorElement(string vstrName, XmlTextReader vobjReader, ref ParameterTypes.SecondaryColumnSepa robjSecondaryColumnSepa) {
            bool blnRead = true;
            switch (vstrName) {
            // ReadElementContentAsDouble parses by XML number rules, independent of the current
            // culture. Text 1.5 gives 1.5, while 1,5 throws, and the calling file reader's catch
            // turns that into a message box.
            case "seCSRebar"  : robjSecondaryColumnSepa.seCSRebar = vobjReader.ReadElementContentAsDouble(); break;
            // This Enum.Parse overload is case-sensitive. Text that is neither a member name nor a
            // number throws ArgumentException, which propagates out of the switch to the file
            // reader's catch and stops the whole read.
            case "seCSJoint"  : robjSecondaryColumnSepa.seCSJoint = (Enums.SecondaryColumnSepa.seCSJoint)(System.Enum.Parse(typeof(Enums.SecondaryColumnSepa.seCSJoint), vobjReader.ReadElementContentAsString())); break;
            case "seCSSpanMin": robjSecondaryColumnSepa.seCSSpanMin = vobjReader.ReadElementContentAsDouble(); break;
            case "seCSXJDSpan": robjSecondaryColumnSepa.seCSXJDSpan = vobjReader.ReadElementContentAsDouble(); break;
            case "seCSXCJSpan": robjSecondaryColumnSepa.seCSXCJSpan = vobjReader.ReadElementContentAsDouble(); break;
            case "seCSXCUSpan2": robjSecondaryColumnSepa.seCSXCUSpan2 = vobjReader.ReadElementContentAsDouble(); break;
            case "seCSXCDSpan2": robjSecondaryColumnSepa.seCSXCDSpan2 = vobjReader.ReadElementContentAsDouble(); break;
            case "seCSXCCSpan": robjSecondaryColumnSepa.seCSXCCSpan = vobjReader.ReadElementContentAsDouble(); break;
            case "seCSXCUSpan1": robjSecondaryColumnSepa.seCSXCUSpan1 = vobjReader.ReadElementContentAsDouble(); break;
            case "seCSXCDSpan1": robjSecondaryColumnSepa.seCSXCDSpan1 = vobjReader.ReadElementContentAsDouble(); break;
            case "seCSXJCSpan": robjSecondaryColumnSepa.seCSXJCSpan = vobjReader.ReadElementContentAsDouble(); break;
            case "seCSXJUSpan": robjSecondaryColumnSepa.seCSXJUSpan = vobjReader.ReadElementContentAsDouble(); break;
            case "seCSXBSpan": robjSecondaryColumnSepa.seCSXBSpan = vobjReader.ReadElementContentAsDouble(); break;
            case "seCSYJDSpan": robjSecondaryColumnSepa.seCSYJDSpan = vobjReader.ReadElementContentAsDouble(); break;
            case "seCSYCJSpan": robjSecondaryColumnSepa.seCSYCJSpan = vobjReader.ReadElementContentAsDouble(); break;
            case "seCSYCUSpan2": robjSecondaryColumnSepa.seCSYCUSpan2 = vobjReader.ReadElementContentAsDouble(); break;
            case "seCSYCDSpan2": robjSecondaryColumnSepa.seCSYCDSpan2 = vobjReader.ReadElementContentAsDouble(); break;
            case "seCSYCCSpan": robjSecondaryColumnSepa.seCSYCCSpan = vobjReader.ReadElementContentAsDouble(); break;
            case "seCSYCUSpan1": robjSecondaryColumnSepa.seCSYCUSpan1 = vobjReader.ReadElementContentAsDouble(); break;
            case "seCSYCDSpan1": robjSecondaryColumnSepa.seCSYCDSpan1 = vobjReader.ReadElementContentAsDouble(); break;
            case "seCSYJCSpan": robjSecondaryColumnSepa.seCSYJCSpan = vobjReader.ReadElementContentAsDouble(); break;
            case "seCSYJUSpan": robjSecondaryColumnSepa.seCSYJUSpan = vobjReader.ReadElementContentAsDouble(); break;
            case "seCSYBSpan": robjSecondaryColumnSepa.seCSYBSpan = vobjReader.ReadElementContentAsDouble(); break;
            // Names outside the switch land here, such as a root element whose name is not one of
            // the cases. They are not errors; they are just not counted.
            default: blnRead = false; break;
            }

            return blnRead;
        }
        /// <summary>
        /// Reads every known element into robjSecondaryColumnSepa and returns the set of element names that were applied.
        /// If an element appears twice, the later value wins and the name is listed once. On any
        /// read or parse error the user sees a message box, and the names read so far are returned.
        /// Fields already assigned to robjSecondaryColumnSepa keep their new values, so a failed file can leave robjSecondaryColumnSepa partly
        /// loaded.
        /// </summary>
        static HashSet<string> ReadSeparatorFile(string vstrFilePath, ref ParameterTypes.SecondaryColumnSepa robjSecondaryColumnSepa) {
            // Names are added as each element is applied, so when the catch below runs the set
            // already holds what was read before the failure.
            HashSet<string> hsReadItem = new HashSet<string>();
            try {
                // The using block disposes the reader, closing the file, before control reaches
                // the catch below. A failed read therefore does not keep the file open.
                using (XmlTextReader xr = new XmlTextReader(vstrFilePath)) {
                    // With no resolver, a DTD or external entity referenced by the file is not
                    // fetched while reading.
                    xr.XmlResolver = null;
                    // Read visits every node in document order and descends into nested elements.
                    // Only element start nodes are dispatched, so text, whitespace and end tags
                    // are passed over here.
                    while (xr.Read()) {
                        if (xr.NodeType == XmlNodeType.Element) {
                            // This initial value is never used, because the element reader's
                            // result replaces it on the next line.
                            bool blnRead = true;
                            string strName = xr.LocalName;
                            // The same reader instance is passed so the element reader can consume
                            // the element's content, which leaves the reader past its end tag when
                            // the loop calls Read again.
                            blnRead = ReadSeparatorElement(strName, xr, ref robjSecondaryColumnSepa);
                            if (blnRead) { hsReadItem.Add(strName); }
                        }
                    }
                }
                return hsReadItem;
            }
            catch {
                // Shows a modal box with the file path followed by a resource message, under a
                // resource caption. The calling thread waits until the user clicks OK, and then
                // the set gathered so far is returned.
                System.Windows.Forms.MessageBox.Show(vstrFilePath + Res.ファイル読込みエラー_ID20979, Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return hsReadItem;
            }
        }
        /// <summary>
        /// Same as ReadSeparatorFile, but only elements whose names are in vhsReadItem are read. Other
        /// elements are stepped over, and their fields in robjSecondaryColumnSepa keep the values they had. An empty vhsReadItem
        /// reads nothing and returns an empty set.
        /// </summary>
        static HashSet<string> ReadSeparatorFileFiltered(string vstrFilePath, HashSet<string> vhsReadItem, ref ParameterTypes.SecondaryColumnSepa robjSecondaryColumnSepa) {
            HashSet<string> hsReadItem = new HashSet<string>();
            try {
                using (XmlTextReader xr = new XmlTextReader(vstrFilePath)) {
                    xr.XmlResolver = null;
                    while (xr.Read()) {
                        if (xr.NodeType == XmlNodeType.Element) {
                            bool blnRead = true;
                            string strName = xr.LocalName;
                            // An element outside vhsReadItem is not consumed. The loop's next Read
                            // steps into its text and end tag, which are not element starts and
                            // are ignored. A null vhsReadItem throws here, so the catch shows the
                            // error box and an empty set is returned.
                            if (vhsReadItem.Contains(strName)) {
                                blnRead = ReadSeparatorElement(strName, xr, ref robjSecondaryColumnSepa);
                                // A name must pass both the filter and the switch to be counted.
                                // With filter {seCSRebar, Foo} and a file holding seCSRebar and
                                // seCSJoint, only seCSRebar is returned.
                                if (blnRead) { hsReadItem.Add(strName); }
                            }
                        }
                    }
                }
                return hsReadItem;
            }
            catch {
                System.Windows.Forms.MessageBox.Show(vstrFilePath + Res.ファイル読込みエラー_ID20979, Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return hsReadItem;
            }
        }
        /// <summary>
        /// Replaces the shared static SecondaryColumnSepa with a new instance before reading. Any
        /// field absent from the file then holds the new instance's default rather than a value
        /// from an earlier load. The set of names read is discarded.
        /// </summary>
        public static void xRead_SecondaryColumnSepa(string vstrPath) {
            SecondaryColumnSepa = new ParameterTypes.SecondaryColumnSepa();
            string strFilePath;
            // When pmtd_Get_FilePath returns false, no file is opened, no message is shown, and
            // the freshly created defaults stand.
            if (pmtd_Get_FilePath(vstrPath, "LNP-SecondaryColumnSepa.Xml", out strFilePath)) {
                ReadSeparatorFile(strFilePath, ref SecondaryColumnSepa);
            }
        }
        /// <summary>
        /// Reads into the caller's object without resetting it first, so fields the file lacks keep
        /// the caller's values. Returns the applied names, or an empty set when the path lookup
        /// fails.
        /// </summary>
        public static HashSet<string> xRead_SecondaryColumnSepa(string vstrPath, ref ParameterTypes.SecondaryColumnSepa robjSecondaryColumnSepa) {
            HashSet<string> hsReadItem = new HashSet<string>();
            string strFilePath;
            if (pmtd_Get_FilePath(vstrPath, "LNP-SecondaryColumnSepa.Xml", out strFilePath)) {
                hsReadItem = ReadSeparatorFile(strFilePath, ref robjSecondaryColumnSepa);
            }
            return hsReadItem;
        }
        /// <summary>
        /// vstrUserFileName is placed between the base name and the extension, so a suffix _A gives
        /// LNP-SecondaryColumnSepa_A.Xml. A null suffix concatenates as nothing and yields the base
        /// file name.
        /// </summary>
        public static HashSet<string> xRead_SecondaryColumnSepa(string vstrPath, string vstrUserFileName, ref ParameterTypes.SecondaryColumnSepa robjSecondaryColumnSepa) {
            HashSet<string> hsReadItem = new HashSet<string>();
            string strFilePath;
            if (pmtd_Get_FilePath(vstrPath, "LNP-SecondaryColumnSepa"+ vstrUserFileName + ".Xml", out strFilePath)) {
                hsReadItem = ReadSeparatorFile(strFilePath, ref robjSecondaryColumnSepa);
            }
            return hsReadItem;
        }
        /// <summary>
        /// Combines the user suffix with the allow-set. Only names in vhsReadItem are applied, and
        /// all other fields of the caller's object are left untouched.
        /// </summary>
        public static HashSet<string> xRead_SecondaryColumnSepa(string vstrPath, string vstrUserFileName, HashSet<string> vhsReadItem, ref ParameterTypes.SecondaryColumnSepa robjSecondaryColumnSepa) {
            HashSet<string> hsReadItem = new HashSet<string>();
            string strFilePath;
            if (pmtd_Get_FilePath(vstrPath, "LNP-SecondaryColumnSepa" + vstrUserFileName + ".Xml", out strFilePath)) {
                hsReadItem = ReadSeparatorFileFiltered(strFilePath, vhsReadItem, ref robjSecondaryColumnSepa);
            }
            return hsReadItem;
        }
        

        /// <summary>
        /// Uses the same mapping shape as ReadSeparatorElement, for the seCL fields of
        /// robjSecondaryColumnLockRebar. Every case reads a double except seCLJoint, which is
        /// parsed as an enum member name. An unknown name returns false and leaves the reader in
        /// place.
        /// </summary>
        static bool ReadLockRebarElement(string vstrName, XmlTextReader vobjReader, ref ParameterTypes.SecondaryColumnLockRebar robjSecondaryColumnLockRebar) {
            bool blnRead = true;
            switch (vstrName) {
            case "seCLRebar"  : robjSecondaryColumnLockRebar.seCLRebar = vobjReader.ReadElementContentAsDouble(); break;
            // A parse failure here throws out of the switch. Fields assigned earlier in the file
            // stay set, and later elements are not read.
            case "seCLJoint"  : robjSecondaryColumnLockRebar.seCLJoint = (Enums.SecondaryColumnLockRebar.seCLJoint)(System.Enum.Parse(typeof(Enums.SecondaryColumnLockRebar.seCLJoint), vobjReader.ReadElementContentAsString())); break;
            case "seCLSpanMin": robjSecondaryColumnLockRebar.seCLSpanMin = vobjReader.ReadElementContentAsDouble(); break;
            case "seCLXJDSpan": robjSecondaryColumnLockRebar.seCLXJDSpan = vobjReader.ReadElementContentAsDouble(); break;
            case "seCLXCJSpan": robjSecondaryColumnLockRebar.seCLXCJSpan = vobjReader.ReadElementContentAsDouble(); break;
            case "seCLXCUSpan2": robjSecondaryColumnLockRebar.seCLXCUSpan2 = vobjReader.ReadElementContentAsDouble(); break;
            case "seCLXCDSpan2": robjSecondaryColumnLockRebar.seCLXCDSpan2 = vobjReader.ReadElementContentAsDouble(); break;
            case "seCLXCCSpan": robjSecondaryColumnLockRebar.seCLXCCSpan = vobjReader.ReadElementContentAsDouble(); break;
            case "seCLXCUSpan1": robjSecondaryColumnLockRebar.seCLXCUSpan1 = vobjReader.ReadElementContentAsDouble(); break;
            case "seCLXCDSpan1": robjSecondaryColumnLockRebar.seCLXCDSpan1 = vobjReader.ReadElementContentAsDouble(); break;
            case "seCLXJCSpan": robjSecondaryColumnLockRebar.seCLXJCSpan = vobjReader.ReadElementContentAsDouble(); break;
            case "seCLXJUSpan": robjSecondaryColumnLockRebar.seCLXJUSpan = vobjReader.ReadElementContentAsDouble(); break;
            case "seCLXBSpan": robjSecondaryColumnLockRebar.seCLXBSpan = vobjReader.ReadElementContentAsDouble(); break;
            case "seCLYJDSpan": robjSecondaryColumnLockRebar.seCLYJDSpan = vobjReader.ReadElementContentAsDouble(); break;
            case "seCLYCJSpan": robjSecondaryColumnLockRebar.seCLYCJSpan = vobjReader.ReadElementContentAsDouble(); break;
            case "seCLYCUSpan2": robjSecondaryColumnLockRebar.seCLYCUSpan2 = vobjReader.ReadElementContentAsDouble(); break;
            case "seCLYCDSpan2": robjSecondaryColumnLockRebar.seCLYCDSpan2 = vobjReader.ReadElementContentAsDouble(); break;
            case "seCLYCCSpan": robjSecondaryColumnLockRebar.seCLYCCSpan = vobjReader.ReadElementContentAsDouble(); break;
            case "seCLYCUSpan1": robjSecondaryColumnLockRebar.seCLYCUSpan1 = vobjReader.ReadElementContentAsDouble(); break;
            case "seCLYCDSpan1": robjSecondaryColumnLockRebar.seCLYCDSpan1 = vobjReader.ReadElementContentAsDouble(); break;
            case "seCLYJCSpan": robjSecondaryColumnLockRebar.seCLYJCSpan = vobjReader.ReadElementContentAsDouble(); break;
            case "seCLYJUSpan": robjSecondaryColumnLockRebar.seCLYJUSpan = vobjReader.ReadElementContentAsDouble(); break;
            case "seCLYBSpan": robjSecondaryColumnLockRebar.seCLYBSpan = vobjReader.ReadElementContentAsDouble(); break;
            default: blnRead = false; break;
            }

            return blnRead;
        }
        /// <summary>
        /// Full read of the lock-rebar file. Apart from the record type and the element reader, it
        /// follows the same loop and catch as ReadSeparatorFile.
        /// </summary>
        static HashSet<string> ReadLockRebarFile(string vstrFilePath, ref ParameterTypes.SecondaryColumnLockRebar robjSecondaryColumnLockRebar) {
            HashSet<string> hsReadItem = new HashSet<string>();
            try {
                using (XmlTextReader xr = new XmlTextReader(vstrFilePath)) {
                    xr.XmlResolver = null;
                    while (xr.Read()) {
                        if (xr.NodeType == XmlNodeType.Element) {
                            bool blnRead = true;
                            string strName = xr.LocalName;
                            // Dispatch is by local name, so a namespace prefix on an element does
                            // not stop it from matching a case.
                            blnRead = ReadLockRebarElement(strName, xr, ref robjSecondaryColumnLockRebar);
                            // HashSet.Add returns false for a name already present and leaves the
                            // set as it is. The result can therefore never hold more than the 23
                            // names in ReadLockRebarElement's switch.
                            if (blnRead) { hsReadItem.Add(strName); }
                        }
                    }
                }
                return hsReadItem;
            }
            catch {
                // Each failed call shows its own box, so a run that reads several files can show
                // several boxes in a row.
                System.Windows.Forms.MessageBox.Show(vstrFilePath + Res.ファイル読込みエラー_ID20979, Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return hsReadItem;
            }
        }
        /// <summary>
        /// Filtered read. Names outside vhsReadItem are skipped, and their fields in robjSecondaryColumnLockRebar are left unchanged.
        /// </summary>
        static HashSet<string> ReadLockRebarFileFiltered(string vstrFilePath, HashSet<string> vhsReadItem, ref ParameterTypes.SecondaryColumnLockRebar robjSecondaryColumnLockRebar) {
            HashSet<string> hsReadItem = new HashSet<string>();
            try {
                using (XmlTextReader xr = new XmlTextReader(vstrFilePath)) {
                    xr.XmlResolver = null;
                    while (xr.Read()) {
                        if (xr.NodeType == XmlNodeType.Element) {
                            bool blnRead = true;
                            string strName = xr.LocalName;
                            // vhsReadItem is only consulted, never changed. The returned set is a
                            // new object even when every filtered name was applied.
                            if (vhsReadItem.Contains(strName)) {
                                blnRead = ReadLockRebarElement(strName, xr, ref robjSecondaryColumnLockRebar);
                                if (blnRead) { hsReadItem.Add(strName); }
                            }
                        }
                    }
                }
                return hsReadItem;
            }
            catch {
                System.Windows.Forms.MessageBox.Show(vstrFilePath + Res.ファイル読込みエラー_ID20979, Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return hsReadItem;
            }
        }
        /// <summary>
        /// Resets the shared static SecondaryColumnLockRebar to a new instance first. Without that
        /// reset, a field missing from the file would keep the value from the previous load.
        /// </summary>
        public static void xRead_SecondaryColumnLockRebar(string vstrPath) {
            SecondaryColumnLockRebar = new ParameterTypes.SecondaryColumnLockRebar();
            string strFilePath;
            // A false result from pmtd_Get_FilePath skips the read silently and leaves the new
            // defaults in place.
            if (pmtd_Get_FilePath(vstrPath, "LNP-SecondaryColumnLockRebar.Xml", out strFilePath)) {
                ReadLockRebarFile(strFilePath, ref SecondaryColumnLockRebar);
            }
        }
        /// <summary>
        /// Uses the fixed file name without a user suffix, reads into the caller's object, and
        /// returns the names applied. The set is empty when the file path is not found.
        /// </summary>
        public static HashSet<string> xRead_SecondaryColumnLockRebar(string vstrPath, ref ParameterTypes.SecondaryColumnLockRebar robjSecondaryColumnLockRebar) {
            HashSet<string> hsReadItem = new HashSet<string>();
            string strFilePath;
            if (pmtd_Get_FilePath(vstrPath, "LNP-SecondaryColumnLockRebar.Xml", out strFilePath)) {
                hsReadItem = ReadLockRebarFile(strFilePath, ref robjSecondaryColumnLockRebar);
            }
            return hsReadItem;
        }
        /// <summary>
        /// The suffix goes before the extension, so a suffix of 2 gives
        /// LNP-SecondaryColumnLockRebar2.Xml.
        /// </summary>
        public static HashSet<string> xRead_SecondaryColumnLockRebar(string vstrPath, string vstrUserFileName, ref ParameterTypes.SecondaryColumnLockRebar robjSecondaryColumnLockRebar) {
            HashSet<string> hsReadItem = new HashSet<string>();
            string strFilePath;
            if (pmtd_Get_FilePath(vstrPath, "LNP-SecondaryColumnLockRebar" + vstrUserFileName + ".Xml", out strFilePath)) {
                hsReadItem = ReadLockRebarFile(strFilePath, ref robjSecondaryColumnLockRebar);
            }
            return hsReadItem;
        }
        /// <summary>
        /// Filtered variant that also takes a suffix. Only names in vhsReadItem reach
        /// ReadLockRebarElement.
        /// </summary>
        public static HashSet<string> xRead_SecondaryColumnLockRebar(string vstrPath, string vstrUserFileName, HashSet<string> vhsReadItem, ref ParameterTypes.SecondaryColumnLockRebar robjSecondaryColumnLockRebar) {
            HashSet<string> hsReadItem = new HashSet<string>();
            string strFilePath;
            if (pmtd_Get_FilePath(vstrPath, "LNP-SecondaryColumnLockRebar" + vstrUserFileName + ".Xml", out strFilePath)) {
                hsReadItem = ReadLockRebarFileFiltered(strFilePath, vhsReadItem, ref robjSecondaryColumnLockRebar);
            }
            return hsReadItem;
        }
        

        /// <summary>
        /// Maps seven names onto robjSecondaryBand. BndSpanType is parsed as an enum member name
        /// and the other six are read as doubles. Unknown names return false.
        /// </summary>
        static bool ReadBandElement(string vstrName, XmlTextReader vobjReader, ref ParameterTypes.SecondaryBand robjSecondaryBand) {
            bool blnRead = true;
            switch (vstrName) {
            // A BndSpanType text that Enum.Parse cannot match throws and ends the file read at
            // this element.
            case "BndSpanType": robjSecondaryBand.BndSpanType = (Enums.SecondaryBand.BndSpanType)(System.Enum.Parse(typeof(Enums.SecondaryBand.BndSpanType), vobjReader.ReadElementContentAsString())); break;
            case "BndSpan": robjSecondaryBand.BndSpan = vobjReader.ReadElementContentAsDouble(); break;
            case "BndSpanMin": robjSecondaryBand.BndSpanMin = vobjReader.ReadElementContentAsDouble(); break;
            case "BndJointSpan": robjSecondaryBand.BndJointSpan = vobjReader.ReadElementContentAsDouble(); break;
            case "BndUpCrSpan": robjSecondaryBand.BndUpCrSpan = vobjReader.ReadElementContentAsDouble(); break;
            case "BndDnCrSpan": robjSecondaryBand.BndDnCrSpan = vobjReader.ReadElementContentAsDouble(); break;
            case "BndBaseSpan": robjSecondaryBand.BndBaseSpan = vobjReader.ReadElementContentAsDouble(); break;
            default: blnRead = false; break;
            }

            return blnRead;
        }
        /// <summary>
        /// Full read of the band file. If BndSpan is read and BndSpanMin then holds non-numeric
        /// text, BndSpan keeps its new value and the box is shown. The returned set then holds
        /// BndSpan and any names applied before it.
        /// </summary>
        static HashSet<string> ReadBandFile(string vstrFilePath, ref ParameterTypes.SecondaryBand robjSecondaryBand) {
            HashSet<string> hsReadItem = new HashSet<string>();
            try {
                using (XmlTextReader xr = new XmlTextReader(vstrFilePath)) {
                    xr.XmlResolver = null;
                    while (xr.Read()) {
                        if (xr.NodeType == XmlNodeType.Element) {
                            bool blnRead = true;
                            string strName = xr.LocalName;
                            // The element reader returns false for the root and any other unknown
                            // name, so such names never enter the set.
                            blnRead = ReadBandElement(strName, xr, ref robjSecondaryBand);
                            if (blnRead) { hsReadItem.Add(strName); }
                        }
                    }
                }
                return hsReadItem;
            }
            catch {
                // After the user dismisses the box, the names gathered before the failure are
                // returned.
                System.Windows.Forms.MessageBox.Show(vstrFilePath + Res.ファイル読込みエラー_ID20979, Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return hsReadItem;
            }
        }
        /// <summary>
        /// Filtered band read, in which only names in vhsReadItem reach ReadBandElement. An allowed
        /// name that is absent from the file simply does not appear in the result, so comparing
        /// vhsReadItem with the result shows which requested names were not applied.
        /// </summary>
        static HashSet<string> ReadBandFileFiltered(string vstrFilePath, HashSet<string> vhsReadItem, ref ParameterTypes.SecondaryBand robjSecondaryBand) {
            HashSet<string> hsReadItem = new HashSet<string>();
            try {
                using (XmlTextReader xr = new XmlTextReader(vstrFilePath)) {
                    xr.XmlResolver = null;
                    while (xr.Read()) {
                        if (xr.NodeType == XmlNodeType.Element) {
                            bool blnRead = true;
                            string strName = xr.LocalName;
                            if (vhsReadItem.Contains(strName)) {
                                blnRead = ReadBandElement(strName, xr, ref robjSecondaryBand);
                                if (blnRead) { hsReadItem.Add(strName); }
                            }
                        }
                    }
                }
                return hsReadItem;
            }
            catch {
                System.Windows.Forms.MessageBox.Show(vstrFilePath + Res.ファイル読込みエラー_ID20979, Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return hsReadItem;
            }
        }
        /// <summary>
        /// Resets the shared static SecondaryBand to a new instance, then loads the base-named file
        /// into it and discards the returned names.
        /// </summary>
        public static void xRead_SecondaryBand(string vstrPath) {
            SecondaryBand = new ParameterTypes.SecondaryBand();
            string strFilePath;
            if (pmtd_Get_FilePath(vstrPath, "LNP-SecondaryBand.Xml", out strFilePath)) {
                ReadBandFile(strFilePath, ref SecondaryBand);
            }
        }
        /// <summary>
        /// Reads the base-named file into the caller's object without resetting it first.
        /// </summary>
        public static HashSet<string> xRead_SecondaryBand(string vstrPath, ref ParameterTypes.SecondaryBand robjSecondaryBand) {
            HashSet<string> hsReadItem = new HashSet<string>();
            string strFilePath;
            if (pmtd_Get_FilePath(vstrPath, "LNP-SecondaryBand.Xml", out strFilePath)) {
                hsReadItem = ReadBandFile(strFilePath, ref robjSecondaryBand);
            }
            return hsReadItem;
        }
        /// <summary>
        /// Same as the previous overload, except that the file name carries vstrUserFileName before
        /// the extension.
        /// </summary>
        public static HashSet<string> xRead_SecondaryBand(string vstrPath, string vstrUserFileName, ref ParameterTypes.SecondaryBand robjSecondaryBand) {
            HashSet<string> hsReadItem = new HashSet<string>();
            string strFilePath;
            if (pmtd_Get_FilePath(vstrPath, "LNP-SecondaryBand" + vstrUserFileName + ".Xml", out strFilePath)) {
                hsReadItem = ReadBandFile(strFilePath, ref robjSecondaryBand);
            }
            return hsReadItem;
        }
        /// <summary>
        /// Suffix plus allow-set. Fields for names outside vhsReadItem keep the caller's values.
        /// </summary>
        public static HashSet<string> xRead_SecondaryBand(string vstrPath, string vstrUserFileName, HashSet<string> vhsReadItem, ref ParameterTypes.SecondaryBand robjSecondaryBand) {
            HashSet<string> hsReadItem = new HashSet<string>();
            string strFilePath;
            if (pmtd_Get_FilePath(vstrPath, "LNP-SecondaryBand" + vstrUserFileName + ".Xml", out strFilePath)) {
                hsReadItem = ReadBandFileFiltered(strFilePath, vhsReadItem, ref robjSecondaryBand);
            }
            return hsReadItem;
        }
        


        /// <summary>
        /// The "Arrow" element is a group. Its children Arrow, Dia, Angle and Length are read into
        /// a fresh Dimension_Arrow. That object is stored in robjDimension only when the group's end tag is
        /// reached. If an error occurs inside the group, robjDimension.Arrow stays unchanged.
        /// </summary>
        static bool ReadDimensionElement(string vstrName, XmlTextReader vobjReader, ref ParameterTypes.Dimension robjDimension) {
            bool blnRead = true;
            ParameterTypes.Dimension_Arrow xArrow;
            switch (vstrName) {
            case "Space": robjDimension.Space = vobjReader.ReadElementContentAsDouble(); break;
            case "Arrow":
                // A new instance is made each time the group starts. A child missing from the
                // group therefore leaves that field at the new instance's default, not at the
                // value robjDimension.Arrow held before.
                xArrow = new ParameterTypes.Dimension_Arrow();
                // The inner loop advances the shared reader itself. When it ends, the outer file
                // loop resumes after the group and never meets the child elements, which keeps the
                // child named Arrow from being taken as another group.
                while (vobjReader.Read()) {
                    if (vobjReader.NodeType == XmlNodeType.Element) {
                        // Only these four child names are assigned. There is no default branch, so
                        // other children are not read here.
                        switch (vobjReader.LocalName) {
                        case "Arrow": xArrow.Arrow = (Enums.Dimension.Arrow)(System.Enum.Parse(typeof(Enums.Dimension.Arrow), vobjReader.ReadElementContentAsString())); break;
                        case "Dia": xArrow.Dia = vobjReader.ReadElementContentAsDouble(); break;
                        case "Angle": xArrow.Angle = vobjReader.ReadElementContentAsDouble(); break;
                        case "Length": xArrow.Length = vobjReader.ReadElementContentAsDouble(); break;
                        }
                    } else if (vobjReader.NodeType == XmlNodeType.EndElement) {
                        robjDimension.Arrow = xArrow;
                        // This break leaves only the while loop, and the break after the loop then
                        // leaves the outer switch.
                        break;
                    }
                }
                break;
            case "Out": robjDimension.Out = vobjReader.ReadElementContentAsDouble(); break;
            case "OFont": robjDimension.OFont = vobjReader.ReadElementContentAsDouble(); break;
            case "OFoot": robjDimension.OFoot = vobjReader.ReadElementContentAsDouble(); break;
            // FMove is parsed from a member name. A failure here throws and stops the read, and
            // fields set earlier in the file stay set.
            case "FMove": robjDimension.FMove = (Enums.Dimension.FMove)(System.Enum.Parse(typeof(Enums.Dimension.FMove), vobjReader.ReadElementContentAsString())); break;
            default: blnRead = false; break;
            }
            return blnRead;
        }
        /// <summary>
        /// Full dimension read. The root element Dimension that xWrite_LnData_Dimension writes is
        /// not a case in ReadDimensionElement, so it is passed over and not listed.
        /// </summary>
        static HashSet<string> ReadDimensionFile(string vstrFilePath, ref ParameterTypes.Dimension robjDimension) {
            HashSet<string> hsReadItem = new HashSet<string>();
            try {
                using (XmlTextReader xr = new XmlTextReader(vstrFilePath)) {
                    xr.XmlResolver = null;
                    while (xr.Read()) {
                        if (xr.NodeType == XmlNodeType.Element) {
                            bool blnRead = true;
                            string strName = xr.LocalName;
                            // For Arrow, this call consumes the whole group, and the outer loop
                            // continues after the group's end tag.
                            blnRead = ReadDimensionElement(strName, xr, ref robjDimension);
                            if (blnRead) { hsReadItem.Add(strName); }
                        }
                    }
                }
                return hsReadItem;
            }
            catch {
                System.Windows.Forms.MessageBox.Show(vstrFilePath + Res.ファイル読込みエラー_ID20979, Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return hsReadItem;
            }
        }
        /// <summary>
        /// Filtered read. "Arrow" must be in vhsReadItem for the arrow group to load. Its child names are
        /// never matched on their own, because they are not cases in ReadDimensionElement.
        /// </summary>
        static HashSet<string> ReadDimensionFileFiltered(string vstrFilePath, HashSet<string> vhsReadItem, ref ParameterTypes.Dimension robjDimension) {
            HashSet<string> hsReadItem = new HashSet<string>();
            try {
                using (XmlTextReader xr = new XmlTextReader(vstrFilePath)) {
                    xr.XmlResolver = null;
                    while (xr.Read()) {
                        if (xr.NodeType == XmlNodeType.Element) {
                            bool blnRead = true;
                            string strName = xr.LocalName;
                            // When the group itself is not dispatched, this loop descends into it
                            // and meets the children. Dia, Angle or Length in vhsReadItem reach
                            // ReadDimensionElement, return false, and consume nothing.
                            if (vhsReadItem.Contains(strName)) {
                                blnRead = ReadDimensionElement(strName, xr, ref robjDimension);
                                if (blnRead) { hsReadItem.Add(strName); }
                            }
                        }
                    }
                }
                return hsReadItem;
            }
            catch {
                System.Windows.Forms.MessageBox.Show(vstrFilePath + Res.ファイル読込みエラー_ID20979, Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return hsReadItem;
            }
        }
        /// <summary>
        /// Resets the shared static Dimension before reading. If the file is missing or fails
        /// early, the fields stay at the new instance's defaults, including Arrow.
        /// </summary>
        public static void xRead_Dimension(string vstrPath) {
            Dimension = new ParameterTypes.Dimension();
            string strFilePath;
            if (pmtd_Get_FilePath(vstrPath, "LNP-Dimension.Xml", out strFilePath)) {
                ReadDimensionFile(strFilePath, ref Dimension);
            }
        }
        public static HashSet<string> xRead_Dimension(string vstrPath, ref ParameterTypes.Dimension robjDimension) {
            HashSet<string> hsReadItem = new HashSet<string>();
            string strFilePath;
            if (pmtd_Get_FilePath(vstrPath, "LNP-Dimension.Xml", out strFilePath)) {
                hsReadItem = ReadDimensionFile(strFilePath, ref robjDimension);
            }
            return hsReadItem;
        }
        public static HashSet<string> xRead_Dimension(string vstrPath, string vstrUserFileName, ref ParameterTypes.Dimension robjDimension) {
            HashSet<string> hsReadItem = new HashSet<string>();
            string strFilePath;
            if (pmtd_Get_FilePath(vstrPath, "LNP-Dimension" + vstrUserFileName + ".Xml", out strFilePath)) {
                hsReadItem = ReadDimensionFile(strFilePath, ref robjDimension);
            }
            return hsReadItem;
        }
        /// <summary>
        /// The allow-set arrives as vhsReadItme and is passed unchanged to
        /// ReadDimensionFileFiltered.
        /// </summary>
        public static HashSet<string> xRead_Dimension(string vstrPath, string vstrUserFileName, HashSet<string> vhsReadItme, ref ParameterTypes.Dimension robjDimension) {
            HashSet<string> hsReadItem = new HashSet<string>();
            string strFilePath;
            if (pmtd_Get_FilePath(vstrPath, "LNP-Dimension" + vstrUserFileName + ".Xml", out strFilePath)) {
                hsReadItem = ReadDimensionFileFiltered(strFilePath, vhsReadItme, ref robjDimension);
            }
            return hsReadItem;
        }
        /// <summary>
        /// Writes vobjPara to LNP-Dimension.Xml in vstrFolder and creates the folder when it is
        /// missing. An existing file of that name is overwritten. Only the base name is written,
        /// never a user-suffixed one.
        /// </summary>
        public static void xWrite_LnData_Dimension(string vstrFolder, zLNPara.ParameterTypes.Dimension vobjPara) {
            // CreateDirectory also makes any missing parent folders along the path.
            if (!Directory.Exists(vstrFolder)) Directory.CreateDirectory(vstrFolder);
            string myPath;
            XmlTextWriter XWriter;

            // The path is built by plain concatenation, so vstrFolder must end with a directory
            // separator. Without one, the file name is glued onto the last folder name and the
            // file is created in the parent folder.
            myPath = vstrFolder + "LNP-Dimension.Xml";

            XWriter = new XmlTextWriter(myPath, System.Text.Encoding.UTF8);
            XWriter.Formatting = Formatting.Indented;

            // Writes the XML declaration, which names the writer's encoding.
            XWriter.WriteStartDocument();               //ドキュメントの開始

            // The root is named Dimension. Since ReadDimensionElement has no case for it, reading
            // the file back does not list it.
            XWriter.WriteStartElement("Dimension");     //要素の開始
            // Declares the xsi and xsd namespace prefixes as attributes on the root. The readers
            // dispatch only on element nodes, so these attributes do not affect loading.
            XWriter.WriteAttributeString("xmlns:xsi","http://www.w3.org/2001/XMLSchema-instance");
            XWriter.WriteAttributeString("xmlns:xsd", "http://www.w3.org/2001/XMLSchema");
            WriteDimensionElements(vobjPara, XWriter);
            XWriter.WriteEndElement();                  //要素の閉じる
            XWriter.WriteEndDocument(); //ドキュメントの終わり

            // Close flushes the buffered output and releases the file. Until this call, the file
            // on disk may be incomplete.
            XWriter.Close();
        }
        
        /// <summary>
        /// Writes the Dimension fields in the nesting ReadDimensionElement expects: Space, then an
        /// Arrow group with children Arrow, Dia, Angle and Length, then Out, OFont, OFoot and
        /// FMove. WriteValue writes doubles in XML number format, which ReadElementContentAsDouble
        /// reads back regardless of culture.
        /// </summary>
        static void WriteDimensionElements(zLNPara.ParameterTypes.Dimension vobjPara, XmlWriter writer) {
            writer.WriteStartElement("Space"); writer.WriteValue(vobjPara.Space); writer.WriteEndElement();
            writer.WriteStartElement("Arrow");
            // Enum values are written as their ToString text, so Enum.Parse can map the name back
            // on read.
            writer.WriteStartElement("Arrow"); writer.WriteValue(vobjPara.Arrow.Arrow.ToString()); writer.WriteEndElement();
            writer.WriteStartElement("Dia"); writer.WriteValue(vobjPara.Arrow.Dia); writer.WriteEndElement();
            writer.WriteStartElement("Angle"); writer.WriteValue(vobjPara.Arrow.Angle); writer.WriteEndElement();
            writer.WriteStartElement("Length"); writer.WriteValue(vobjPara.Arrow.Length); writer.WriteEndElement();
            // Closes the group. This end tag is what ReadDimensionElement's inner loop waits for
            // before it stores the arrow values.
            writer.WriteEndElement();
            writer.WriteStartElement("Out"); writer.WriteValue(vobjPara.Out); writer.WriteEndElement();
            writer.WriteStartElement("OFont"); writer.WriteValue(vobjPara.OFont); writer.WriteEndElement();
            writer.WriteStartElement("OFoot"); writer.WriteValue(vobjPara.OFoot); writer.WriteEndElement();
            // FMove is also written as its member name, matching the Enum.Parse call on read.
            writer.WriteStartElement("FMove"); writer.WriteValue(vobjPara.FMove.ToString()); writer.WriteEndElement();
        }
        

        /// <summary>
        /// Full read of the building-name file, with the same loop and catch as the other readers,
        /// dispatching to ReadBuildNameElement.
        /// </summary>
        static HashSet<string> ReadBuildNameFile(string vstrFilePath, ref ParameterTypes.BuildName robjBuildName) {
            HashSet<string> hsReadItem = new HashSet<string>();
            try {
                using (XmlTextReader xr = new XmlTextReader(vstrFilePath)) {
                    xr.XmlResolver = null;
                    while (xr.Read()) {
                        if (xr.NodeType == XmlNodeType.Element) {
                            bool blnRead = true;
                            string strName = xr.LocalName;
                            // Each known name is handed on with the reader, and the result decides
                            // whether it enters the set.
                            blnRead = ReadBuildNameElement(strName, xr, ref robjBuildName);
                            if (blnRead) { hsReadItem.Add(strName); }
                        }
                    }
                }
                return hsReadItem;
            }
            catch {
                System.Windows.Forms.MessageBox.Show(vstrFilePath + Res.ファイル読込みエラー_ID20979, Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return hsReadItem;
            }
        }
        /// <summary>
        /// Filtered read of the building-name file. Names not in vhsReadItem are skipped, and the fields in robjBuildName
        /// stay unchanged.
        /// </summary>
        static HashSet<string> ReadBuildNameFileFiltered(string vstrFilePath, HashSet<string> vhsReadItem, ref ParameterTypes.BuildName robjBuildName) {
            HashSet<string> hsReadItem = new HashSet<string>();
            try {
                using (XmlTextReader xr = new XmlTextReader(vstrFilePath)) {
                    xr.XmlResolver = null;
                    while (xr.Read()) {
                        if (xr.NodeType == XmlNodeType.Element) {
                            bool blnRead = true;
                            string strName = xr.LocalName;
                            if (vhsReadItem.Contains(strName)) {
                                blnRead = ReadBuildNameElement(strName, xr, ref robjBuildName);
                                if (blnRead) { hsReadItem.Add(strName); }
                            }
                        }
                    }
                }
                return hsReadItem;
            }
            catch {
                System.Windows.Forms.MessageBox.Show(vstrFilePath + Res.ファイル読込みエラー_ID20979, Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return hsReadItem;
            }
        }

        /// <summary>
        /// 要素名に合う項目へ値を読込む。知らない要素名は false を返す。
        /// </summary>
        private static bool ReadBuildNameElement(string vstrName, XmlTextReader vobjReader, ref ParameterTypes.BuildName robjBuildName)
        {
            bool blnRead = true;

            switch (vstrName)
            {
                // Every case here is enum-typed. Each one hands the reader to ReadEnumElement with
                // that field's enum type, and this method does not read content itself.
                case "ModeMatProd" : robjBuildName.ModeMatProd = ReadEnumElement<Enums.BuildName.ModeMatProd>(vobjReader); break;
                case "LockName"    : robjBuildName.LockName = ReadEnumElement<Enums.BuildName.LockName>(vobjReader); break;
                case "ModeFuPanelP": robjBuildName.ModeFuPanelP = ReadEnumElement<Enums.BuildName.ModeFuPanelP>(vobjReader); break;
                case "ModeFuPanel" : robjBuildName.ModeFuPanel = ReadEnumElement<Enums.BuildName.ModeFuPanel>(vobjReader); break;
                case "ModeLength"  : robjBuildName.ModeLength = ReadEnumElement<Enums.BuildName.ModeLength>(vobjReader); break;
                // Unknown names, including the root, return false and leave the reader in place.
                default            : blnRead = false; break;
            }

            return blnRead;
        }
        /// <summary>
        /// Resets the shared static BuildName before reading. When the path lookup fails, it stays
        /// a new instance.
        /// </summary>
        public static void xRead_BuildName(string vstrPath)
        {
            BuildName = new ParameterTypes.BuildName();
            string strFilePath;
            if (pmtd_Get_FilePath(vstrPath, "LNP-BuildName.Xml", out strFilePath)) ReadBuildNameFile(strFilePath, ref BuildName);
        }
        /// <summary>
        /// Reads the base-named file into the caller's object and returns the names applied. The
        /// set is empty when no file path is found.
        /// </summary>
        public static HashSet<string> xRead_BuildName(string vstrPath, ref ParameterTypes.BuildName robjBuildName)
        {
            HashSet<string> hsReadItem = new HashSet<string>();
            string strFilePath;
            if (pmtd_Get_FilePath(vstrPath, "LNP-BuildName.Xml", out strFilePath)) hsReadItem = ReadBuildNameFile(strFilePath, ref robjBuildName);
            return hsReadItem;
        
        }
        /// <summary>
        /// A suffix of _B, for example, reads LNP-BuildName_B.Xml into the caller's object.
        /// </summary>
        public static HashSet<string> xRead_BuildName(string vstrPath, string vstrUserFileName, ref ParameterTypes.BuildName robjBuildName)
        {
            HashSet<string> hsReadItem = new HashSet<string>();
            string strFilePath;
            if (pmtd_Get_FilePath(vstrPath, "LNP-BuildName" + vstrUserFileName + ".Xml", out strFilePath)) hsReadItem = ReadBuildNameFile(strFilePath, ref robjBuildName);
            return hsReadItem;
        }
        /// <summary>
        /// Suffix plus allow-set. The returned names are a subset of vhsReadItem.
        /// </summary>
        public static HashSet<string> xRead_BuildName(string vstrPath, string vstrUserFileName, HashSet<string> vhsReadItem, ref ParameterTypes.BuildName robjBuildName)
        {
            HashSet<string> hsReadItem = new HashSet<string>();
            string strFilePath;
            if (pmtd_Get_FilePath(vstrPath, "LNP-BuildName" + vstrUserFileName + ".Xml", out strFilePath)) hsReadItem = ReadBuildNameFileFiltered(strFilePath, vhsReadItem, ref robjBuildName);
            return hsReadItem;
        }
        
        /// <summary>
        /// Maps four names onto robjWeld: Folder, FName and MNCode as strings, and MScale as a
        /// double. Unknown names return false.
        /// </summary>
        static bool ReadWeldElement(string vstrName, XmlTextReader vobjReader, ref ParameterTypes.Weld robjWeld) {
            bool blnRead = true;
            switch (vstrName) {
            // ReadElementContentAsString returns the element's text as it stands. An empty element
            // gives an empty string rather than null.
            case "Folder": robjWeld.Folder = vobjReader.ReadElementContentAsString();  break;
            case "FName": robjWeld.FName = vobjReader.ReadElementContentAsString();  break;
            case "MNCode": robjWeld.MNCode = vobjReader.ReadElementContentAsString(); break;
            // MScale throws on non-numeric text, which ends the read with any string fields read
            // earlier already set.
            case "MScale": robjWeld.MScale = vobjReader.ReadElementContentAsDouble(); break;
            default: blnRead = false; break;
            }

            return blnRead;
        }
        /// <summary>
        /// Full read of the weld file. It returns the applied names, and values read before an
        /// error remain in robjWeld.
        /// </summary>
        static HashSet<string> ReadWeldFile(string vstrFilePath, ref ParameterTypes.Weld robjWeld) {
            HashSet<string> hsReadItem = new HashSet<string>();
            try {
                using (XmlTextReader xr = new XmlTextReader(vstrFilePath)) {
                    xr.XmlResolver = null;
                    while (xr.Read()) {
                        if (xr.NodeType == XmlNodeType.Element) {
                            bool blnRead = true;
                            string strName = xr.LocalName;
                            // The same reader passes to ReadWeldElement, which consumes the
                            // element's content for the four known names.
                            blnRead = ReadWeldElement(strName, xr, ref robjWeld);
                            if (blnRead) { hsReadItem.Add(strName); }
                        }
                    }
                }
                return hsReadItem;
            }
            catch {
                // Shows the same path-plus-resource message as the other readers, then returns the
                // names applied before the failure.
                System.Windows.Forms.MessageBox.Show(vstrFilePath + Res.ファイル読込みエラー_ID20979, Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return hsReadItem;
            }
        }
        
    }
}
