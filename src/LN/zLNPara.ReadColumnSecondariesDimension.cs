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
        /// Maps one element name to its field and reads that element's content, which moves the
        /// reader past the element's end tag. Returns false for any name not listed, including the
        /// root element, so the caller does not report it as loaded. A value that is not a number
        /// or not an enum member throws, and the file reader's catch handles it.
        /// </summary>
        static bool ReadSeparatorElement(string a, XmlTextReader b, ref ParameterTypes.SecondaryColumnSepa c) {
            bool z = true;
            switch (a) {
            case "seCSRebar"  : c.seCSRebar = b.ReadElementContentAsDouble(); break;
            // The joint kind is stored as the enum member name, as ToString writes it. Enum.Parse
            // matches it case-sensitively, and an unknown name throws.
            case "seCSJoint"  : c.seCSJoint = (Enums.SecondaryColumnSepa.seCSJoint)(System.Enum.Parse(typeof(Enums.SecondaryColumnSepa.seCSJoint), b.ReadElementContentAsString())); break;
            case "seCSSpanMin": c.seCSSpanMin = b.ReadElementContentAsDouble(); break;
            case "seCSXJDSpan": c.seCSXJDSpan = b.ReadElementContentAsDouble(); break;
            case "seCSXCJSpan": c.seCSXCJSpan = b.ReadElementContentAsDouble(); break;
            case "seCSXCUSpan2": c.seCSXCUSpan2 = b.ReadElementContentAsDouble(); break;
            case "seCSXCDSpan2": c.seCSXCDSpan2 = b.ReadElementContentAsDouble(); break;
            case "seCSXCCSpan": c.seCSXCCSpan = b.ReadElementContentAsDouble(); break;
            case "seCSXCUSpan1": c.seCSXCUSpan1 = b.ReadElementContentAsDouble(); break;
            case "seCSXCDSpan1": c.seCSXCDSpan1 = b.ReadElementContentAsDouble(); break;
            case "seCSXJCSpan": c.seCSXJCSpan = b.ReadElementContentAsDouble(); break;
            case "seCSXJUSpan": c.seCSXJUSpan = b.ReadElementContentAsDouble(); break;
            case "seCSXBSpan": c.seCSXBSpan = b.ReadElementContentAsDouble(); break;
            case "seCSYJDSpan": c.seCSYJDSpan = b.ReadElementContentAsDouble(); break;
            case "seCSYCJSpan": c.seCSYCJSpan = b.ReadElementContentAsDouble(); break;
            case "seCSYCUSpan2": c.seCSYCUSpan2 = b.ReadElementContentAsDouble(); break;
            case "seCSYCDSpan2": c.seCSYCDSpan2 = b.ReadElementContentAsDouble(); break;
            case "seCSYCCSpan": c.seCSYCCSpan = b.ReadElementContentAsDouble(); break;
            case "seCSYCUSpan1": c.seCSYCUSpan1 = b.ReadElementContentAsDouble(); break;
            case "seCSYCDSpan1": c.seCSYCDSpan1 = b.ReadElementContentAsDouble(); break;
            case "seCSYJCSpan": c.seCSYJCSpan = b.ReadElementContentAsDouble(); break;
            case "seCSYJUSpan": c.seCSYJUSpan = b.ReadElementContentAsDouble(); break;
            case "seCSYBSpan": c.seCSYBSpan = b.ReadElementContentAsDouble(); break;
            default: z = false; break;
            }

            return z;
        }
        /// <summary>
        /// Reads every known element into b and returns the set of element names that were applied.
        /// If an element appears twice, the later value wins and the name is listed once. On any
        /// read or parse error the user sees a message box, and the names read so far are returned.
        /// Fields already assigned to b keep their new values, so a failed file can leave b partly
        /// loaded.
        /// </summary>
        static HashSet<string> ReadSeparatorFile(string a, ref ParameterTypes.SecondaryColumnSepa b) {
            HashSet<string> wz = new HashSet<string>();
            try {
                using (XmlTextReader xr = new XmlTextReader(a)) {
                    // With no resolver, a DTD or external entity named in the file is never
                    // fetched from disk or network.
                    xr.XmlResolver = null;
                    while (xr.Read()) {
                        if (xr.NodeType == XmlNodeType.Element) {
                            bool y = true;
                            string x = xr.LocalName;
                            y = ReadSeparatorElement(x, xr, ref b);
                            if (y) { wz.Add(x); }
                        }
                    }
                }
                return wz;
            }
            catch {
                System.Windows.Forms.MessageBox.Show(a + Res.ファイル読込みエラー_ID20979, Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return wz;
            }
        }
        /// <summary>
        /// Same as ReadSeparatorFile, but only elements whose names are in b are read. Other
        /// elements are stepped over, and their fields in c keep the values they had. An empty b
        /// reads nothing and returns an empty set.
        /// </summary>
        static HashSet<string> ReadSeparatorFileFiltered(string a, HashSet<string> b, ref ParameterTypes.SecondaryColumnSepa c) {
            HashSet<string> wz = new HashSet<string>();
            try {
                using (XmlTextReader xr = new XmlTextReader(a)) {
                    xr.XmlResolver = null;
                    while (xr.Read()) {
                        if (xr.NodeType == XmlNodeType.Element) {
                            bool y = true;
                            string x = xr.LocalName;
                            if (b.Contains(x)) {
                                y = ReadSeparatorElement(x, xr, ref c);
                                if (y) { wz.Add(x); }
                            }
                        }
                    }
                }
                return wz;
            }
            catch {
                System.Windows.Forms.MessageBox.Show(a + Res.ファイル読込みエラー_ID20979, Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return wz;
            }
        }
        /// <summary>
        /// Resets the shared SecondaryColumnSepa to a new instance before reading. A missing file
        /// therefore leaves the new instance's defaults, not earlier values. Errors are shown to
        /// the user, and the set of loaded names is discarded.
        /// </summary>
        public static void xRead_SecondaryColumnSepa(string vstrPath) {
            SecondaryColumnSepa = new ParameterTypes.SecondaryColumnSepa();
            string wf元;
            if (pmtd_Get_FilePath(vstrPath, "LNP-SecondaryColumnSepa.Xml", out wf元)) {
                ReadSeparatorFile(wf元, ref SecondaryColumnSepa);
            }
        }
        /// <summary>
        /// If pmtd_Get_FilePath returns false, the caller's object is not touched and an empty set
        /// is returned. This lets the caller tell "no file" from "file loaded".
        /// </summary>
        public static HashSet<string> xRead_SecondaryColumnSepa(string vstrPath, ref ParameterTypes.SecondaryColumnSepa robjSecondaryColumnSepa) {
            HashSet<string> wz = new HashSet<string>();
            string wf元;
            if (pmtd_Get_FilePath(vstrPath, "LNP-SecondaryColumnSepa.Xml", out wf元)) {
                wz = ReadSeparatorFile(wf元, ref robjSecondaryColumnSepa);
            }
            return wz;
        }
        public static HashSet<string> xRead_SecondaryColumnSepa(string vstrPath, string vstrUserFileName, ref ParameterTypes.SecondaryColumnSepa robjSecondaryColumnSepa) {
            HashSet<string> wz = new HashSet<string>();
            string wf元;
            // The user name is inserted before the extension. For example, "A" gives
            // "LNP-SecondaryColumnSepaA.Xml", and an empty suffix gives the default file name.
            if (pmtd_Get_FilePath(vstrPath, "LNP-SecondaryColumnSepa"+ vstrUserFileName + ".Xml", out wf元)) {
                wz = ReadSeparatorFile(wf元, ref robjSecondaryColumnSepa);
            }
            return wz;
        }
        /// <summary>
        /// Partial load: only the names in vhsReadItem are applied to the caller's object. The
        /// returned set is the subset of those names actually found in the file.
        /// </summary>
        public static HashSet<string> xRead_SecondaryColumnSepa(string vstrPath, string vstrUserFileName, HashSet<string> vhsReadItem, ref ParameterTypes.SecondaryColumnSepa robjSecondaryColumnSepa) {
            HashSet<string> wz = new HashSet<string>();
            string wf元;
            if (pmtd_Get_FilePath(vstrPath, "LNP-SecondaryColumnSepa" + vstrUserFileName + ".Xml", out wf元)) {
                wz = ReadSeparatorFileFiltered(wf元, vhsReadItem, ref robjSecondaryColumnSepa);
            }
            return wz;
        }
        

        /// <summary>
        /// Same scheme as ReadSeparatorElement, with the seCL field names. Unknown names return
        /// false, and parse failures throw to the file reader.
        /// </summary>
        static bool ReadLockRebarElement(string a, XmlTextReader b, ref ParameterTypes.SecondaryColumnLockRebar c) {
            bool z = true;
            switch (a) {
            case "seCLRebar"  : c.seCLRebar = b.ReadElementContentAsDouble(); break;
            case "seCLJoint"  : c.seCLJoint = (Enums.SecondaryColumnLockRebar.seCLJoint)(System.Enum.Parse(typeof(Enums.SecondaryColumnLockRebar.seCLJoint), b.ReadElementContentAsString())); break;
            case "seCLSpanMin": c.seCLSpanMin = b.ReadElementContentAsDouble(); break;
            case "seCLXJDSpan": c.seCLXJDSpan = b.ReadElementContentAsDouble(); break;
            case "seCLXCJSpan": c.seCLXCJSpan = b.ReadElementContentAsDouble(); break;
            case "seCLXCUSpan2": c.seCLXCUSpan2 = b.ReadElementContentAsDouble(); break;
            case "seCLXCDSpan2": c.seCLXCDSpan2 = b.ReadElementContentAsDouble(); break;
            case "seCLXCCSpan": c.seCLXCCSpan = b.ReadElementContentAsDouble(); break;
            case "seCLXCUSpan1": c.seCLXCUSpan1 = b.ReadElementContentAsDouble(); break;
            case "seCLXCDSpan1": c.seCLXCDSpan1 = b.ReadElementContentAsDouble(); break;
            case "seCLXJCSpan": c.seCLXJCSpan = b.ReadElementContentAsDouble(); break;
            case "seCLXJUSpan": c.seCLXJUSpan = b.ReadElementContentAsDouble(); break;
            case "seCLXBSpan": c.seCLXBSpan = b.ReadElementContentAsDouble(); break;
            case "seCLYJDSpan": c.seCLYJDSpan = b.ReadElementContentAsDouble(); break;
            case "seCLYCJSpan": c.seCLYCJSpan = b.ReadElementContentAsDouble(); break;
            case "seCLYCUSpan2": c.seCLYCUSpan2 = b.ReadElementContentAsDouble(); break;
            case "seCLYCDSpan2": c.seCLYCDSpan2 = b.ReadElementContentAsDouble(); break;
            case "seCLYCCSpan": c.seCLYCCSpan = b.ReadElementContentAsDouble(); break;
            case "seCLYCUSpan1": c.seCLYCUSpan1 = b.ReadElementContentAsDouble(); break;
            case "seCLYCDSpan1": c.seCLYCDSpan1 = b.ReadElementContentAsDouble(); break;
            case "seCLYJCSpan": c.seCLYJCSpan = b.ReadElementContentAsDouble(); break;
            case "seCLYJUSpan": c.seCLYJUSpan = b.ReadElementContentAsDouble(); break;
            case "seCLYBSpan": c.seCLYBSpan = b.ReadElementContentAsDouble(); break;
            default: z = false; break;
            }

            return z;
        }
        /// <summary>
        /// Full read of the lock-rebar file. Its error handling and partial-update behaviour match
        /// ReadSeparatorFile.
        /// </summary>
        static HashSet<string> ReadLockRebarFile(string a, ref ParameterTypes.SecondaryColumnLockRebar b) {
            HashSet<string> wz = new HashSet<string>();
            try {
                using (XmlTextReader xr = new XmlTextReader(a)) {
                    xr.XmlResolver = null;
                    while (xr.Read()) {
                        if (xr.NodeType == XmlNodeType.Element) {
                            bool y = true;
                            string x = xr.LocalName;
                            y = ReadLockRebarElement(x, xr, ref b);
                            if (y) { wz.Add(x); }
                        }
                    }
                }
                return wz;
            }
            catch {
                System.Windows.Forms.MessageBox.Show(a + Res.ファイル読込みエラー_ID20979, Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return wz;
            }
        }
        /// <summary>
        /// Filtered read. Names outside b are skipped, and their fields in c are left unchanged.
        /// </summary>
        static HashSet<string> ReadLockRebarFileFiltered(string a, HashSet<string> b, ref ParameterTypes.SecondaryColumnLockRebar c) {
            HashSet<string> wz = new HashSet<string>();
            try {
                using (XmlTextReader xr = new XmlTextReader(a)) {
                    xr.XmlResolver = null;
                    while (xr.Read()) {
                        if (xr.NodeType == XmlNodeType.Element) {
                            bool y = true;
                            string x = xr.LocalName;
                            if (b.Contains(x)) {
                                y = ReadLockRebarElement(x, xr, ref c);
                                if (y) { wz.Add(x); }
                            }
                        }
                    }
                }
                return wz;
            }
            catch {
                System.Windows.Forms.MessageBox.Show(a + Res.ファイル読込みエラー_ID20979, Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return wz;
            }
        }
        /// <summary>
        /// Replaces the shared SecondaryColumnLockRebar with a new instance first, so that fields
        /// absent from the file take the defaults.
        /// </summary>
        public static void xRead_SecondaryColumnLockRebar(string vstrPath) {
            SecondaryColumnLockRebar = new ParameterTypes.SecondaryColumnLockRebar();
            string wf元;
            if (pmtd_Get_FilePath(vstrPath, "LNP-SecondaryColumnLockRebar.Xml", out wf元)) {
                ReadLockRebarFile(wf元, ref SecondaryColumnLockRebar);
            }
        }
        public static HashSet<string> xRead_SecondaryColumnLockRebar(string vstrPath, ref ParameterTypes.SecondaryColumnLockRebar robjSecondaryColumnLockRebar) {
            HashSet<string> wz = new HashSet<string>();
            string wf元;
            if (pmtd_Get_FilePath(vstrPath, "LNP-SecondaryColumnLockRebar.Xml", out wf元)) {
                wz = ReadLockRebarFile(wf元, ref robjSecondaryColumnLockRebar);
            }
            return wz;
        }
        public static HashSet<string> xRead_SecondaryColumnLockRebar(string vstrPath, string vstrUserFileName, ref ParameterTypes.SecondaryColumnLockRebar robjSecondaryColumnLockRebar) {
            HashSet<string> wz = new HashSet<string>();
            string wf元;
            if (pmtd_Get_FilePath(vstrPath, "LNP-SecondaryColumnLockRebar" + vstrUserFileName + ".Xml", out wf元)) {
                wz = ReadLockRebarFile(wf元, ref robjSecondaryColumnLockRebar);
            }
            return wz;
        }
        public static HashSet<string> xRead_SecondaryColumnLockRebar(string vstrPath, string vstrUserFileName, HashSet<string> vhsReadItem, ref ParameterTypes.SecondaryColumnLockRebar robjSecondaryColumnLockRebar) {
            HashSet<string> wz = new HashSet<string>();
            string wf元;
            if (pmtd_Get_FilePath(vstrPath, "LNP-SecondaryColumnLockRebar" + vstrUserFileName + ".Xml", out wf元)) {
                wz = ReadLockRebarFileFiltered(wf元, vhsReadItem, ref robjSecondaryColumnLockRebar);
            }
            return wz;
        }
        

        /// <summary>
        /// BndSpanType is stored as an enum member name. All other band items are numbers read as
        /// XML doubles.
        /// </summary>
        static bool ReadBandElement(string a, XmlTextReader b, ref ParameterTypes.SecondaryBand c) {
            bool z = true;
            switch (a) {
            case "BndSpanType": c.BndSpanType = (Enums.SecondaryBand.BndSpanType)(System.Enum.Parse(typeof(Enums.SecondaryBand.BndSpanType), b.ReadElementContentAsString())); break;
            case "BndSpan": c.BndSpan = b.ReadElementContentAsDouble(); break;
            case "BndSpanMin": c.BndSpanMin = b.ReadElementContentAsDouble(); break;
            case "BndJointSpan": c.BndJointSpan = b.ReadElementContentAsDouble(); break;
            case "BndUpCrSpan": c.BndUpCrSpan = b.ReadElementContentAsDouble(); break;
            case "BndDnCrSpan": c.BndDnCrSpan = b.ReadElementContentAsDouble(); break;
            case "BndBaseSpan": c.BndBaseSpan = b.ReadElementContentAsDouble(); break;
            default: z = false; break;
            }

            return z;
        }
        /// <summary>
        /// Full read of the band file. It returns the applied names and keeps any values read
        /// before an error.
        /// </summary>
        static HashSet<string> ReadBandFile(string a, ref ParameterTypes.SecondaryBand b) {
            HashSet<string> wz = new HashSet<string>();
            try {
                using (XmlTextReader xr = new XmlTextReader(a)) {
                    xr.XmlResolver = null;
                    while (xr.Read()) {
                        if (xr.NodeType == XmlNodeType.Element) {
                            bool y = true;
                            string x = xr.LocalName;
                            y = ReadBandElement(x, xr, ref b);
                            if (y) { wz.Add(x); }
                        }
                    }
                }
                return wz;
            }
            catch {
                System.Windows.Forms.MessageBox.Show(a + Res.ファイル読込みエラー_ID20979, Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return wz;
            }
        }
        static HashSet<string> ReadBandFileFiltered(string a, HashSet<string> b, ref ParameterTypes.SecondaryBand c) {
            HashSet<string> wz = new HashSet<string>();
            try {
                using (XmlTextReader xr = new XmlTextReader(a)) {
                    xr.XmlResolver = null;
                    while (xr.Read()) {
                        if (xr.NodeType == XmlNodeType.Element) {
                            bool y = true;
                            string x = xr.LocalName;
                            if (b.Contains(x)) {
                                y = ReadBandElement(x, xr, ref c);
                                if (y) { wz.Add(x); }
                            }
                        }
                    }
                }
                return wz;
            }
            catch {
                System.Windows.Forms.MessageBox.Show(a + Res.ファイル読込みエラー_ID20979, Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return wz;
            }
        }
        /// <summary>
        /// Starts the shared SecondaryBand from a new instance, so a missing or empty file yields
        /// defaults.
        /// </summary>
        public static void xRead_SecondaryBand(string vstrPath) {
            SecondaryBand = new ParameterTypes.SecondaryBand();
            string wf元;
            if (pmtd_Get_FilePath(vstrPath, "LNP-SecondaryBand.Xml", out wf元)) {
                ReadBandFile(wf元, ref SecondaryBand);
            }
        }
        public static HashSet<string> xRead_SecondaryBand(string vstrPath, ref ParameterTypes.SecondaryBand robjSecondaryBand) {
            HashSet<string> wz = new HashSet<string>();
            string wf元;
            if (pmtd_Get_FilePath(vstrPath, "LNP-SecondaryBand.Xml", out wf元)) {
                wz = ReadBandFile(wf元, ref robjSecondaryBand);
            }
            return wz;
        }
        public static HashSet<string> xRead_SecondaryBand(string vstrPath, string vstrUserFileName, ref ParameterTypes.SecondaryBand robjSecondaryBand) {
            HashSet<string> wz = new HashSet<string>();
            string wf元;
            if (pmtd_Get_FilePath(vstrPath, "LNP-SecondaryBand" + vstrUserFileName + ".Xml", out wf元)) {
                wz = ReadBandFile(wf元, ref robjSecondaryBand);
            }
            return wz;
        }
        public static HashSet<string> xRead_SecondaryBand(string vstrPath, string vstrUserFileName, HashSet<string> vhsReadItem, ref ParameterTypes.SecondaryBand robjSecondaryBand) {
            HashSet<string> wz = new HashSet<string>();
            string wf元;
            if (pmtd_Get_FilePath(vstrPath, "LNP-SecondaryBand" + vstrUserFileName + ".Xml", out wf元)) {
                wz = ReadBandFileFiltered(wf元, vhsReadItem, ref robjSecondaryBand);
            }
            return wz;
        }
        


        /// <summary>
        /// The "Arrow" element is a group. Its children Arrow, Dia, Angle and Length are read into
        /// a fresh Dimension_Arrow. That object is stored in c only when the group's end tag is
        /// reached. If an error occurs inside the group, c.Arrow stays unchanged.
        /// </summary>
        static bool ReadDimensionElement(string a, XmlTextReader b, ref ParameterTypes.Dimension c) {
            bool z = true;
            ParameterTypes.Dimension_Arrow xArrow;
            switch (a) {
            case "Space": c.Space = b.ReadElementContentAsDouble(); break;
            case "Arrow":
                xArrow = new ParameterTypes.Dimension_Arrow();
                // This loop consumes the group's children itself. Because of that, the outer file
                // loop never sees Dia, Angle or Length, or the inner Arrow. Child names not listed
                // here are stepped over.
                while (b.Read()) {
                    if (b.NodeType == XmlNodeType.Element) {
                        switch (b.LocalName) {
                        case "Arrow": xArrow.Arrow = (Enums.Dimension.Arrow)(System.Enum.Parse(typeof(Enums.Dimension.Arrow), b.ReadElementContentAsString())); break;
                        case "Dia": xArrow.Dia = b.ReadElementContentAsDouble(); break;
                        case "Angle": xArrow.Angle = b.ReadElementContentAsDouble(); break;
                        case "Length": xArrow.Length = b.ReadElementContentAsDouble(); break;
                        }
                    } else if (b.NodeType == XmlNodeType.EndElement) {
                        c.Arrow = xArrow;
                        break;
                    }
                }
                break;
            case "Out": c.Out = b.ReadElementContentAsDouble(); break;
            case "OFont": c.OFont = b.ReadElementContentAsDouble(); break;
            case "OFoot": c.OFoot = b.ReadElementContentAsDouble(); break;
            // FMove is written with ToString and read back by member name. Renaming an enum member
            // makes older files fail to parse.
            case "FMove": c.FMove = (Enums.Dimension.FMove)(System.Enum.Parse(typeof(Enums.Dimension.FMove), b.ReadElementContentAsString())); break;
            default: z = false; break;
            }
            return z;
        }
        /// <summary>
        /// Full read of the dimension file. The root element "Dimension" matches no case, so it is
        /// not reported.
        /// </summary>
        static HashSet<string> ReadDimensionFile(string a, ref ParameterTypes.Dimension b) {
            HashSet<string> wz = new HashSet<string>();
            try {
                using (XmlTextReader xr = new XmlTextReader(a)) {
                    xr.XmlResolver = null;
                    while (xr.Read()) {
                        if (xr.NodeType == XmlNodeType.Element) {
                            bool y = true;
                            string x = xr.LocalName;
                            y = ReadDimensionElement(x, xr, ref b);
                            if (y) { wz.Add(x); }
                        }
                    }
                }
                return wz;
            }
            catch {
                System.Windows.Forms.MessageBox.Show(a + Res.ファイル読込みエラー_ID20979, Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return wz;
            }
        }
        /// <summary>
        /// Filtered read. "Arrow" must be in b for the arrow group to load. Its child names are
        /// never matched on their own, because they are not cases in ReadDimensionElement.
        /// </summary>
        static HashSet<string> ReadDimensionFileFiltered(string a, HashSet<string> b, ref ParameterTypes.Dimension c) {
            HashSet<string> wz = new HashSet<string>();
            try {
                using (XmlTextReader xr = new XmlTextReader(a)) {
                    xr.XmlResolver = null;
                    while (xr.Read()) {
                        if (xr.NodeType == XmlNodeType.Element) {
                            bool y = true;
                            string x = xr.LocalName;
                            if (b.Contains(x)) {
                                y = ReadDimensionElement(x, xr, ref c);
                                if (y) { wz.Add(x); }
                            }
                        }
                    }
                }
                return wz;
            }
            catch {
                System.Windows.Forms.MessageBox.Show(a + Res.ファイル読込みエラー_ID20979, Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return wz;
            }
        }
        /// <summary>
        /// Resets the shared Dimension to a new instance before reading, so fields not in the file
        /// take the defaults.
        /// </summary>
        public static void xRead_Dimension(string vstrPath) {
            Dimension = new ParameterTypes.Dimension();
            string wf元;
            if (pmtd_Get_FilePath(vstrPath, "LNP-Dimension.Xml", out wf元)) {
                ReadDimensionFile(wf元, ref Dimension);
            }
        }
        public static HashSet<string> xRead_Dimension(string vstrPath, ref ParameterTypes.Dimension robjDimension) {
            HashSet<string> wz = new HashSet<string>();
            string wf元;
            if (pmtd_Get_FilePath(vstrPath, "LNP-Dimension.Xml", out wf元)) {
                wz = ReadDimensionFile(wf元, ref robjDimension);
            }
            return wz;
        }
        public static HashSet<string> xRead_Dimension(string vstrPath, string vstrUserFileName, ref ParameterTypes.Dimension robjDimension) {
            HashSet<string> wz = new HashSet<string>();
            string wf元;
            if (pmtd_Get_FilePath(vstrPath, "LNP-Dimension" + vstrUserFileName + ".Xml", out wf元)) {
                wz = ReadDimensionFile(wf元, ref robjDimension);
            }
            return wz;
        }
        /// <summary>
        /// Partial load of the named dimension file into the caller's object. The returned set
        /// lists the requested names that were found.
        /// </summary>
        public static HashSet<string> xRead_Dimension(string vstrPath, string vstrUserFileName, HashSet<string> vhsReadItme, ref ParameterTypes.Dimension robjDimension) {
            HashSet<string> wz = new HashSet<string>();
            string wf元;
            if (pmtd_Get_FilePath(vstrPath, "LNP-Dimension" + vstrUserFileName + ".Xml", out wf元)) {
                wz = ReadDimensionFileFiltered(wf元, vhsReadItme, ref robjDimension);
            }
            return wz;
        }
        /// <summary>
        /// Writes the dimension settings to "LNP-Dimension.Xml" in vstrFolder, overwriting any
        /// existing file. The folder is created if needed.
        /// </summary>
        public static void xWrite_LnData_Dimension(string vstrFolder, zLNPara.ParameterTypes.Dimension vobjPara) {
            if (!Directory.Exists(vstrFolder)) Directory.CreateDirectory(vstrFolder);
            string myPath;
            XmlTextWriter XWriter;

            // The folder string is joined without a separator. It must end with one, or the file
            // lands beside the folder with the folder's name as a prefix.
            myPath = vstrFolder + "LNP-Dimension.Xml";

            // UTF-8 output with indentation. Indentation places whitespace between elements, which
            // is the layout the readers in this file step through.
            XWriter = new XmlTextWriter(myPath, System.Text.Encoding.UTF8);
            XWriter.Formatting = Formatting.Indented;

            XWriter.WriteStartDocument();               //ドキュメントの開始

            XWriter.WriteStartElement("Dimension");     //要素の開始
            // Declares the xsi and xsd namespace prefixes on the root. Nothing in this file uses
            // those prefixes.
            XWriter.WriteAttributeString("xmlns:xsi","http://www.w3.org/2001/XMLSchema-instance");
            XWriter.WriteAttributeString("xmlns:xsd", "http://www.w3.org/2001/XMLSchema");
            WriteDimensionElements(vobjPara, XWriter);
            XWriter.WriteEndElement();                  //要素の閉じる
            XWriter.WriteEndDocument(); //ドキュメントの終わり

            XWriter.Close();
        }
        
        /// <summary>
        /// Writes the same element names and nesting that ReadDimensionElement expects, including
        /// the Arrow group with its inner Arrow element. Renaming or moving an element here without
        /// changing the reader breaks round-tripping.
        /// </summary>
        static void WriteDimensionElements(zLNPara.ParameterTypes.Dimension a, XmlWriter b) {
            // WriteValue on a double uses XML number format, which is independent of the current
            // culture. ReadElementContentAsDouble parses that same format.
            b.WriteStartElement("Space"); b.WriteValue(a.Space); b.WriteEndElement();
            b.WriteStartElement("Arrow");
            // Enum values are written as member names, matching the Enum.Parse calls in the
            // reader.
            b.WriteStartElement("Arrow"); b.WriteValue(a.Arrow.Arrow.ToString()); b.WriteEndElement();
            b.WriteStartElement("Dia"); b.WriteValue(a.Arrow.Dia); b.WriteEndElement();
            b.WriteStartElement("Angle"); b.WriteValue(a.Arrow.Angle); b.WriteEndElement();
            b.WriteStartElement("Length"); b.WriteValue(a.Arrow.Length); b.WriteEndElement();
            b.WriteEndElement();
            b.WriteStartElement("Out"); b.WriteValue(a.Out); b.WriteEndElement();
            b.WriteStartElement("OFont"); b.WriteValue(a.OFont); b.WriteEndElement();
            b.WriteStartElement("OFoot"); b.WriteValue(a.OFoot); b.WriteEndElement();
            b.WriteStartElement("FMove"); b.WriteValue(a.FMove.ToString()); b.WriteEndElement();
        }
        

        /// <summary>
        /// Full read of the building-name file. Element handling is done by ReadBuildNameElement.
        /// The error handling and partial-update behaviour match the other file readers.
        /// </summary>
        static HashSet<string> ReadBuildNameFile(string a, ref ParameterTypes.BuildName b) {
            HashSet<string> wz = new HashSet<string>();
            try {
                using (XmlTextReader xr = new XmlTextReader(a)) {
                    xr.XmlResolver = null;
                    while (xr.Read()) {
                        if (xr.NodeType == XmlNodeType.Element) {
                            bool y = true;
                            string x = xr.LocalName;
                            y = ReadBuildNameElement(x, xr, ref b);
                            if (y) { wz.Add(x); }
                        }
                    }
                }
                return wz;
            }
            catch {
                System.Windows.Forms.MessageBox.Show(a + Res.ファイル読込みエラー_ID20979, Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return wz;
            }
        }
        /// <summary>
        /// Filtered read of the building-name file. Names not in b are skipped, and the fields in c
        /// stay unchanged.
        /// </summary>
        static HashSet<string> ReadBuildNameFileFiltered(string a, HashSet<string> b, ref ParameterTypes.BuildName c) {
            HashSet<string> wz = new HashSet<string>();
            try {
                using (XmlTextReader xr = new XmlTextReader(a)) {
                    xr.XmlResolver = null;
                    while (xr.Read()) {
                        if (xr.NodeType == XmlNodeType.Element) {
                            bool y = true;
                            string x = xr.LocalName;
                            if (b.Contains(x)) {
                                y = ReadBuildNameElement(x, xr, ref c);
                                if (y) { wz.Add(x); }
                            }
                        }
                    }
                }
                return wz;
            }
            catch {
                System.Windows.Forms.MessageBox.Show(a + Res.ファイル読込みエラー_ID20979, Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return wz;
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
                case "ModeMatProd" : robjBuildName.ModeMatProd = ReadEnumElement<Enums.BuildName.ModeMatProd>(vobjReader); break;
                case "LockName"    : robjBuildName.LockName = ReadEnumElement<Enums.BuildName.LockName>(vobjReader); break;
                case "ModeFuPanelP": robjBuildName.ModeFuPanelP = ReadEnumElement<Enums.BuildName.ModeFuPanelP>(vobjReader); break;
                case "ModeFuPanel" : robjBuildName.ModeFuPanel = ReadEnumElement<Enums.BuildName.ModeFuPanel>(vobjReader); break;
                case "ModeLength"  : robjBuildName.ModeLength = ReadEnumElement<Enums.BuildName.ModeLength>(vobjReader); break;
                default            : blnRead = false; break;
            }

            return blnRead;
        }
        /// <summary>
        /// Starts the shared BuildName from a new instance, so values absent from the file are
        /// defaults.
        /// </summary>
        public static void xRead_BuildName(string vstrPath)
        {
            BuildName = new ParameterTypes.BuildName();
            string wf元;
            if (pmtd_Get_FilePath(vstrPath, "LNP-BuildName.Xml", out wf元)) ReadBuildNameFile(wf元, ref BuildName);
        }
        /// <summary>
        /// If pmtd_Get_FilePath returns false, the caller's object is untouched and the returned
        /// set is empty.
        /// </summary>
        public static HashSet<string> xRead_BuildName(string vstrPath, ref ParameterTypes.BuildName robjBuildName)
        {
            HashSet<string> wz = new HashSet<string>();
            string wf元;
            if (pmtd_Get_FilePath(vstrPath, "LNP-BuildName.Xml", out wf元)) wz = ReadBuildNameFile(wf元, ref robjBuildName);
            return wz;
        
        }
        public static HashSet<string> xRead_BuildName(string vstrPath, string vstrUserFileName, ref ParameterTypes.BuildName robjBuildName)
        {
            HashSet<string> wz = new HashSet<string>();
            string wf元;
            if (pmtd_Get_FilePath(vstrPath, "LNP-BuildName" + vstrUserFileName + ".Xml", out wf元)) wz = ReadBuildNameFile(wf元, ref robjBuildName);
            return wz;
        }
        /// <summary>
        /// Partial load of the named building-name file. Only the names in vhsReadItem are applied.
        /// </summary>
        public static HashSet<string> xRead_BuildName(string vstrPath, string vstrUserFileName, HashSet<string> vhsReadItem, ref ParameterTypes.BuildName robjBuildName)
        {
            HashSet<string> wz = new HashSet<string>();
            string wf元;
            if (pmtd_Get_FilePath(vstrPath, "LNP-BuildName" + vstrUserFileName + ".Xml", out wf元)) wz = ReadBuildNameFileFiltered(wf元, vhsReadItem, ref robjBuildName);
            return wz;
        }
        
        /// <summary>
        /// Folder, FName and MNCode are kept as raw strings, and an empty element gives an empty
        /// string. MScale must parse as an XML double, or the read throws.
        /// </summary>
        static bool ReadWeldElement(string a, XmlTextReader b, ref ParameterTypes.Weld c) {
            bool z = true;
            switch (a) {
            case "Folder": c.Folder = b.ReadElementContentAsString();  break;
            case "FName": c.FName = b.ReadElementContentAsString();  break;
            case "MNCode": c.MNCode = b.ReadElementContentAsString(); break;
            case "MScale": c.MScale = b.ReadElementContentAsDouble(); break;
            default: z = false; break;
            }

            return z;
        }
        /// <summary>
        /// Full read of the weld file. It returns the applied names, and values read before an
        /// error remain in b.
        /// </summary>
        static HashSet<string> ReadWeldFile(string a, ref ParameterTypes.Weld b) {
            HashSet<string> wz = new HashSet<string>();
            try {
                using (XmlTextReader xr = new XmlTextReader(a)) {
                    xr.XmlResolver = null;
                    while (xr.Read()) {
                        if (xr.NodeType == XmlNodeType.Element) {
                            bool y = true;
                            string x = xr.LocalName;
                            y = ReadWeldElement(x, xr, ref b);
                            if (y) { wz.Add(x); }
                        }
                    }
                }
                return wz;
            }
            catch {
                System.Windows.Forms.MessageBox.Show(a + Res.ファイル読込みエラー_ID20979, Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return wz;
            }
        }
        
    }
}
