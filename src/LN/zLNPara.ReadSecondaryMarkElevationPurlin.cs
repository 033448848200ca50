/*
 * Loads six parameter groups from XML files named LNP-, a group name, an optional user suffix and
 * .Xml. Automatic readers replace a static field. Manual readers fill a caller's object by ref and
 * return the names they assigned, and one overload per group limits this to names the caller
 * lists. Each parse walks the file and offers start tags to a per-group switch, which assigns one
 * field or reports the name as unknown. Any exception while parsing shows an error dialog and
 * returns the names read so far. Purlin reading can take four layout values from frame parameters,
 * and GetBoltLength picks a bolt length from the static purlin list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using zR4Language;
using System.Windows.Forms;
namespace LN
{
    public partial class zLNPara
    {
        #region SecondaryGirderSepa パラメータ
        /// <summary>
        /// 「二次部材間隔」パラメータ
        /// </summary>

        /// <summary>
        /// 「二次部材間隔」パラメータ読み込み(自動)
        /// </summary>
        /// <param name="vstrPath"></param>
        public static void xRead_SecondaryGirderSepa(string vstrPath)
        {
            // The static object is replaced before reading. Any element absent from the file, or
            // the whole group when no file is found, keeps the value the new instance starts with
            // rather than one left from an earlier read.
            SecondaryGirderSepa = new zLNPara.ParameterTypes.SecondaryGirderSepa();
            string strFilePath = "";
            // Parsing runs only when pmtd_Get_FilePath reports a path through its out parameter;
            // otherwise nothing is read and no dialog appears. The set of names the parse returns
            // is dropped, so this overload gives its caller no sign of which items the file held.
            if (pmtd_Get_FilePath(vstrPath, "LNP-SecondaryGirderSepa" + ".Xml", out strFilePath))
            {
                ParseGirderSepaFile(strFilePath, ref SecondaryGirderSepa);
            }
        }

        /// <summary>
        /// 「二次部材間隔」パラメータ読み込み(手動)
        /// </summary>
        /// <param name="vstrPath"></param>
        /// <param name="robjSecondaryGirderSepa"></param>
        public static HashSet<string> xRead_SecondaryGirderSepa(string vstrPath, ref zLNPara.ParameterTypes.SecondaryGirderSepa robjSecondaryGirderSepa)
        {
            // Starts empty so that, when no file path is found, the caller gets an empty set and
            // robjSecondaryGirderSepa is left exactly as passed in.
            HashSet<string> HashReadItem = new HashSet<string>();
            string strFilePath = "";
            // Unlike the automatic overload, the caller's object is not reset first, so fields
            // whose elements are absent from the file keep the caller's values.
            if (pmtd_Get_FilePath(vstrPath, "LNP-SecondaryGirderSepa" + ".Xml", out strFilePath))
            {
                HashReadItem = ParseGirderSepaFile(strFilePath, ref robjSecondaryGirderSepa);
            }
            return HashReadItem;
        }

        /// <summary>
        /// 「二次部材間隔」パラメータ読み込み(手動)
        /// </summary>
        /// <param name="vstrPath"></param>
        /// <param name="robjSecondaryGirderSepa"></param>
        public static HashSet<string> xRead_SecondaryGirderSepa(string vstrPath, string vstrUserFileName, ref zLNPara.ParameterTypes.SecondaryGirderSepa robjSecondaryGirderSepa)
        {
            HashSet<string> HashReadItem = new HashSet<string>();
            string strFilePath = "";
            // The user suffix goes between the group name and the extension: a suffix of "_A"
            // looks up "LNP-SecondaryGirderSepa_A.Xml".
            if (pmtd_Get_FilePath(vstrPath, "LNP-SecondaryGirderSepa" + vstrUserFileName + ".Xml", out strFilePath))
            {
                HashReadItem = ParseGirderSepaFile(strFilePath, ref robjSecondaryGirderSepa);
            }
            return HashReadItem;
        }

        /// <summary>
        /// 「二次部材間隔」パラメータ読み込み(手動)(ReadItem(パラメータファイル読込み項目))
        /// </summary>
        /// <param name="vstrPath"></param>
        /// <param name="robjSecondaryGirderSepa"></param>
        public static HashSet<string> xRead_SecondaryGirderSepa(string vstrPath, string vstrUserFileName, HashSet<string> vhsReadItem, ref zLNPara.ParameterTypes.SecondaryGirderSepa robjSecondaryGirderSepa)
        {
            HashSet<string> HashReadItem = new HashSet<string>();
            string strFilePath = "";
            if (pmtd_Get_FilePath(vstrPath, "LNP-SecondaryGirderSepa" + vstrUserFileName + ".Xml", out strFilePath))
            {
                // Only names listed in vhsReadItem are assigned. The result is the part of that
                // list that appeared in the file and was recognised: a filter of {seGSSpan,
                // seGSJSpan} over a file holding only seGSSpan returns {seGSSpan}.
                HashReadItem = ParseGirderSepaFileFiltered(strFilePath, vhsReadItem, ref robjSecondaryGirderSepa);
            }
            return HashReadItem;
        }

        /// <summary>
        /// 「二次部材間隔」パラメータ読み込み(共通関数)
        /// </summary>
        /// <param name="vstrLocalName"></param>
        /// <param name="vobjXmlTextReader"></param>
        /// <param name="robjSecondaryGirderSepa"></param>
        /// <returns></returns>
        private static bool ReadGirderSepaElement(string vstrLocalName, XmlTextReader vobjXmlTextReader, ref zLNPara.ParameterTypes.SecondaryGirderSepa robjSecondaryGirderSepa)
        {
            // Both girder-spacing parse loops share this switch. Each case calls a
            // ReadElementContentAs method, which needs the reader on the element's start tag and
            // leaves it on the node after the end tag. The caller's loop depends on that position
            // afterwards.
            bool blnRead = true;
            // The match is on the exact, case-sensitive local name. A name spelled with different
            // case falls to default and is neither assigned nor recorded.
            switch (vstrLocalName)
            {
                case "seGSRebar":
                    // ReadElementContentAsDouble parses by XML number rules, so a decimal point is
                    // expected. Text such as "1,5" throws, and the exception ends the whole parse
                    // in the caller's catch.
                    robjSecondaryGirderSepa.seGSRebar = vobjXmlTextReader.ReadElementContentAsDouble();
                    break;
                case "seGSZWEB":
                    robjSecondaryGirderSepa.seGSZWEB = vobjXmlTextReader.ReadElementContentAsDouble();
                    break;
                case "seGSZDnSpan":
                    robjSecondaryGirderSepa.seGSZDnSpan = vobjXmlTextReader.ReadElementContentAsDouble();
                    break;
                case "seGSZUpSpan":
                    robjSecondaryGirderSepa.seGSZUpSpan = vobjXmlTextReader.ReadElementContentAsDouble();
                    break;
                case "seGSZUpPitch":
                    robjSecondaryGirderSepa.seGSZUpPitch = vobjXmlTextReader.ReadElementContentAsDouble();
                    break;
                case "seGSArrange":
                    // Enum.Parse is case-sensitive here and accepts either a member name or a
                    // numeric string. An unknown name throws ArgumentException, which stops the
                    // parse with the error dialog.
                    robjSecondaryGirderSepa.seGSArrange = (zLNPara.Enums.SecondaryGirderSepa.seGSArrange)System.Enum.Parse(typeof(zLNPara.Enums.SecondaryGirderSepa.seGSArrange), vobjXmlTextReader.ReadElementContentAsString());
                    break;
                case "seGSFirstOBeam":
                    robjSecondaryGirderSepa.seGSFirstOBeam = (zLNPara.Enums.SecondaryGirderSepa.seGSFirstOBeam)System.Enum.Parse(typeof(zLNPara.Enums.SecondaryGirderSepa.seGSFirstOBeam), vobjXmlTextReader.ReadElementContentAsString());
                    break;
                case "seGSSSpan":
                    robjSecondaryGirderSepa.seGSSSpan = vobjXmlTextReader.ReadElementContentAsDouble();
                    break;
                case "seGSSpan":
                    robjSecondaryGirderSepa.seGSSpan = vobjXmlTextReader.ReadElementContentAsDouble();
                    break;
                case "seGSJSpan":
                    robjSecondaryGirderSepa.seGSJSpan = vobjXmlTextReader.ReadElementContentAsDouble();
                    break;
                case "seGSSpanMin":
                    robjSecondaryGirderSepa.seGSSpanMin = vobjXmlTextReader.ReadElementContentAsDouble();
                    break;
                case "seGSOBeam":
                    robjSecondaryGirderSepa.seGSOBeam = vobjXmlTextReader.ReadElementContentAsDouble();
                    break;
                case "seGSOSplice":
                    robjSecondaryGirderSepa.seGSOSplice = vobjXmlTextReader.ReadElementContentAsDouble();
                    break;

                default:
                    // Returning false tells the loop the element was not consumed, so the loop's
                    // next Read() steps into it. This is how the root element is passed through
                    // and its children are reached.
                    blnRead = false;
                    break;
            }
            return blnRead;
        }

        /// <summary>
        /// 「二次部材間隔」パラメータ読み込み(自動)
        /// </summary>
        /// <param name="vstrFileName"></param>
        /// <param name="robjSecondaryGirderSepa"></param>
        /// <returns></returns>
        private static HashSet<string> ParseGirderSepaFile(string vstrFileName, ref zLNPara.ParameterTypes.SecondaryGirderSepa robjSecondaryGirderSepa)
        {
            // Each recognised name is collected once. If an element appears twice, the later value
            // overwrites the field, but the set does not change.
            HashSet<string> HashReadItem = new HashSet<string>();
            try
            {
                // A missing or malformed file raises an exception inside the try, and the catch
                // below handles it. The using block releases the reader on both the normal and the
                // failing path.
                using (XmlTextReader objXmlTextReader = new XmlTextReader(vstrFileName))
                {
                    bool blnSkipRead = false;
                    // The || short-circuits: while blnSkipRead is set, Read() is not called and
                    // the node the reader already rests on is examined again.
                    while (blnSkipRead || objXmlTextReader.Read())
                    {
                        // Cleared at the top of every pass, so each consumed element causes at
                        // most one skipped Read().
                        blnSkipRead = false;
                        // Text, whitespace, comments and end tags are passed over; only start tags
                        // can lead to an assignment.
                        if (objXmlTextReader.NodeType == XmlNodeType.Element)
                        {
                            bool blnRead = true;
                            // The name is taken before the element reader runs, because the
                            // ReadElementContentAs calls move the reader and LocalName would then
                            // describe a different node.
                            string strLocalName = objXmlTextReader.LocalName;
                            // On success the reader has already moved past the element. If it now
                            // rests on the next element, that element is handled without another Read().
                            blnRead = ReadGirderSepaElement(strLocalName, objXmlTextReader, ref robjSecondaryGirderSepa);
                            if (blnRead)
                            {
                                HashReadItem.Add(strLocalName);
                                // Example: in <seGSRebar>1</seGSRebar><seGSZWEB>2</seGSZWEB> with
                                // no whitespace between the elements, reading seGSRebar leaves the
                                // reader on the seGSZWEB start tag. The flag becomes true, and the
                                // next pass handles seGSZWEB without calling Read().
                                blnSkipRead = objXmlTextReader.NodeType == XmlNodeType.Element;
                                continue;
                            }
                        }
                    }
                }
                return HashReadItem;
            }
            catch
            {
                // Any failure shows one dialog naming the file and returns the names assigned
                // before it. Such failures include opening, XML syntax, number parsing and
                // Enum.Parse. Fields already written to robjSecondaryGirderSepa keep their new
                // values, so the object can be left partly updated.
                System.Windows.Forms.MessageBox.Show(vstrFileName + Res.ファイル読込みエラー_ID20979,
                                                     Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return HashReadItem;
            }
        }

        /// <summary>
        /// 「二次部材間隔」パラメータ読み込み(手動)
        /// </summary>
        /// <param name="vstrFileName"></param>
        /// <param name="vhsReadItem"></param>
        /// <param name="robjSecondaryGirderSepa"></param>
        private static HashSet<string> ParseGirderSepaFileFiltered(string vstrFileName, HashSet<string> vhsReadItem, ref zLNPara.ParameterTypes.SecondaryGirderSepa robjSecondaryGirderSepa)
        {
            // Same walk as ParseGirderSepaFile, with a name check in front of the element reader.
            HashSet<string> HashReadItem = new HashSet<string>();
            try
            {
                using (XmlTextReader objXmlTextReader = new XmlTextReader(vstrFileName))
                {
                    bool blnSkipRead = false;
                    while (blnSkipRead || objXmlTextReader.Read())
                    {
                        blnSkipRead = false;
                        if (objXmlTextReader.NodeType == XmlNodeType.Element)
                        {
                            bool blnRead = true;
                            string strLocalName = objXmlTextReader.LocalName;
                            // Elements not in the filter are not consumed, and the next Read()
                            // steps into their content, whose text is then passed over. A null
                            // vhsReadItem throws at the first element and ends in the catch.
                            if (vhsReadItem.Contains(strLocalName)) //読み込み項目であれば
                            {
                                blnRead = ReadGirderSepaElement(strLocalName, objXmlTextReader, ref robjSecondaryGirderSepa);
                                if (blnRead)
                                {
                                    HashReadItem.Add(strLocalName);
                                    // As in the unfiltered loop, a reader that already rests on
                                    // the next start tag skips the following Read().
                                    blnSkipRead = objXmlTextReader.NodeType == XmlNodeType.Element;
                                    continue;
                                }
                            }
                        }
                    }
                }
                return HashReadItem;
            }
            catch
            {
                // Reports failure the same way as the unfiltered parse. The returned set lists
                // only the filtered names assigned before the exception.
                System.Windows.Forms.MessageBox.Show(vstrFileName + Res.ファイル読込みエラー_ID20979,
                                                     Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return HashReadItem;
            }
        }
        #endregion SecondaryGirderSepa パラメータ

        #region SecondaryCoreHoop パラメータ
        /// <summary>
        /// 「二次部材(CoreHoop)」パラメータ
        /// </summary>

        /// <summary>
        /// 「二次部材(CoreHoop)」パラメータ読み込み(自動)
        /// </summary>
        /// <param name="vstrPath"></param>
        public static void xRead_SecondaryCoreHoop(string vstrPath)
        {
            // Same reset-then-read pattern as the girder spacing group: the static
            // SecondaryCoreHoop is replaced first, so absent elements keep the new instance's
            // values.
            SecondaryCoreHoop = new zLNPara.ParameterTypes.SecondaryCoreHoop();
            string strFilePath = "";
            // A missing file path leaves the fresh instance in place and shows no dialog. The set
            // of names read is not passed back to the caller.
            if (pmtd_Get_FilePath(vstrPath, "LNP-SecondaryCoreHoop" + ".Xml", out strFilePath))
            {
                ParseCoreHoopFile(strFilePath, ref SecondaryCoreHoop);
            }
        }

        /// <summary>
        /// 「二次部材(CoreHoop)」パラメータ読み込み(手動)
        /// </summary>
        /// <param name="vstrPath"></param>
        /// <param name="robjSecondaryCoreHoop"></param>
        public static HashSet<string> xRead_SecondaryCoreHoop(string vstrPath, ref zLNPara.ParameterTypes.SecondaryCoreHoop robjSecondaryCoreHoop)
        {
            // Returns an empty set when no file path is found, leaving robjSecondaryCoreHoop as
            // passed.
            HashSet<string> HashReadItem = new HashSet<string>();
            string strFilePath = "";
            // The caller's object is not reset, so only elements present in the file overwrite its
            // fields.
            if (pmtd_Get_FilePath(vstrPath, "LNP-SecondaryCoreHoop" + ".Xml", out strFilePath))
            {
                HashReadItem = ParseCoreHoopFile(strFilePath, ref robjSecondaryCoreHoop);
            }
            return HashReadItem;
        }

        /// <summary>
        /// 「二次部材(CoreHoop)」パラメータ読み込み(手動)
        /// </summary>
        /// <param name="vstrPath"></param>
        /// <param name="robjSecondaryCoreHoop"></param>
        public static HashSet<string> xRead_SecondaryCoreHoop(string vstrPath, string vstrUserFileName, ref zLNPara.ParameterTypes.SecondaryCoreHoop robjSecondaryCoreHoop)
        {
            HashSet<string> HashReadItem = new HashSet<string>();
            string strFilePath = "";
            // A suffix of "_A" looks up "LNP-SecondaryCoreHoop_A.Xml".
            if (pmtd_Get_FilePath(vstrPath, "LNP-SecondaryCoreHoop" + vstrUserFileName + ".Xml", out strFilePath))
            {
                HashReadItem = ParseCoreHoopFile(strFilePath, ref robjSecondaryCoreHoop);
            }
            return HashReadItem;
        }

        /// <summary>
        /// 「二次部材(CoreHoop)」パラメータ読み込み(手動)(ReadItem(パラメータファイル読込み項目))
        /// </summary>
        /// <param name="vstrPath"></param>
        /// <param name="robjSecondaryCoreHoop"></param>
        public static HashSet<string> xRead_SecondaryCoreHoop(string vstrPath, string vstrUserFileName, HashSet<string> vhsReadItem, ref zLNPara.ParameterTypes.SecondaryCoreHoop robjSecondaryCoreHoop)
        {
            HashSet<string> HashReadItem = new HashSet<string>();
            string strFilePath = "";
            if (pmtd_Get_FilePath(vstrPath, "LNP-SecondaryCoreHoop" + vstrUserFileName + ".Xml", out strFilePath))
            {
                // Names outside vhsReadItem are not read even when present in the file, so those
                // fields keep the caller's values.
                HashReadItem = ParseCoreHoopFileFiltered(strFilePath, vhsReadItem, ref robjSecondaryCoreHoop);
            }
            return HashReadItem;
        }

        /// <summary>
        /// 「二次部材(CoreHoop)」パラメータ読み込み(共通関数)
        /// </summary>
        /// <param name="vstrLocalName"></param>
        /// <param name="vobjXmlTextReader"></param>
        /// <param name="robjSecondaryCoreHoop"></param>
        /// <returns></returns>
        private static bool ReadCoreHoopElement(string vstrLocalName, XmlTextReader vobjXmlTextReader, ref zLNPara.ParameterTypes.SecondaryCoreHoop robjSecondaryCoreHoop)
        {
            // Ten names are recognised. Three of them, seCHCrush, seCHPoint and seCHOType, are
            // enums parsed with Enum.Parse; the other seven are read as doubles.
            bool blnRead = true;
            switch (vstrLocalName)
            {
                case "seCHCrush":
                    // An enum name not defined in the target type throws ArgumentException, which
                    // ends the parse with the error dialog.
                    robjSecondaryCoreHoop.seCHCrush = (zLNPara.Enums.SecondaryCoreHoop.seCHCrush)System.Enum.Parse(typeof(zLNPara.Enums.SecondaryCoreHoop.seCHCrush), vobjXmlTextReader.ReadElementContentAsString());
                    break;
                case "seCHPoint":
                    robjSecondaryCoreHoop.seCHPoint = (zLNPara.Enums.SecondaryCoreHoop.seCHPoint)System.Enum.Parse(typeof(zLNPara.Enums.SecondaryCoreHoop.seCHPoint), vobjXmlTextReader.ReadElementContentAsString());
                    break;
                case "seCHUPointUD":
                    robjSecondaryCoreHoop.seCHUPointUD = vobjXmlTextReader.ReadElementContentAsDouble();
                    break;
                case "seCHDPointUD":
                    robjSecondaryCoreHoop.seCHDPointUD = vobjXmlTextReader.ReadElementContentAsDouble();
                    break;
                case "seCHSSpan":
                    robjSecondaryCoreHoop.seCHSSpan = vobjXmlTextReader.ReadElementContentAsDouble();
                    break;
                case "seCHSpan":
                    robjSecondaryCoreHoop.seCHSpan = vobjXmlTextReader.ReadElementContentAsDouble();
                    break;
                case "seCHMinSpan":
                    robjSecondaryCoreHoop.seCHMinSpan = vobjXmlTextReader.ReadElementContentAsDouble();
                    break;
                case "seCHOType":
                    robjSecondaryCoreHoop.seCHOType = (zLNPara.Enums.SecondaryCoreHoop.seCHOType)System.Enum.Parse(typeof(zLNPara.Enums.SecondaryCoreHoop.seCHOType), vobjXmlTextReader.ReadElementContentAsString());
                    break;
                case "seCHOBeamFlg":
                    // seCHOBeamFlg is read with ReadElementContentAsDouble, so the file must hold
                    // numeric text here. Text such as "true" throws.
                    robjSecondaryCoreHoop.seCHOBeamFlg = vobjXmlTextReader.ReadElementContentAsDouble();
                    break;
                case "seCHORebar":
                    robjSecondaryCoreHoop.seCHORebar = vobjXmlTextReader.ReadElementContentAsDouble();
                    break;
                default:
                    // Unknown names are reported back as unread so that the loop can step into
                    // them.
                    blnRead = false;
                    break;
            }
            return blnRead;
        }

        /// <summary>
        /// 「二次部材(CoreHoop)」パラメータ読み込み(自動)
        /// </summary>
        /// <param name="vstrFileName"></param>
        /// <param name="robjSecondaryCoreHoop"></param>
        /// <returns></returns>
        private static HashSet<string> ParseCoreHoopFile(string vstrFileName, ref zLNPara.ParameterTypes.SecondaryCoreHoop robjSecondaryCoreHoop)
        {
            // Each start tag is offered to ReadCoreHoopElement, and every name it accepts is
            // collected once.
            HashSet<string> HashReadItem = new HashSet<string>();
            try
            {
                using (XmlTextReader objXmlTextReader = new XmlTextReader(vstrFileName))
                {
                    // The ReadElementContentAs calls leave the reader past the end tag, so this
                    // Read() continues from the node after it.
                    while (objXmlTextReader.Read())
                    {
                        // The root element is offered as well. It returns false, and the loop then
                        // reads into its children.
                        if (objXmlTextReader.NodeType == XmlNodeType.Element)
                        {
                            bool blnRead = true;
                            // Captured before reading, since the element reader moves the reader
                            // on and LocalName would then refer to the next node.
                            string strLocalName = objXmlTextReader.LocalName;
                            blnRead = ReadCoreHoopElement(strLocalName, objXmlTextReader, ref robjSecondaryCoreHoop);
                            if (blnRead)
                            {
                                HashReadItem.Add(strLocalName);
                                continue;
                            }
                        }
                    }
                }
                return HashReadItem;
            }
            catch
            {
                // On any exception, one dialog names the file, and the names assigned so far are
                // returned. Fields already set on robjSecondaryCoreHoop stay set.
                System.Windows.Forms.MessageBox.Show(vstrFileName + Res.ファイル読込みエラー_ID20979,
                                                     Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return HashReadItem;
            }
        }

        /// <summary>
        /// 「二次部材(CoreHoop)」パラメータ読み込み(手動)
        /// </summary>
        /// <param name="vstrFileName"></param>
        /// <param name="vhsReadItem"></param>
        /// <param name="robjSecondaryCoreHoop"></param>
        private static HashSet<string> ParseCoreHoopFileFiltered(string vstrFileName, HashSet<string> vhsReadItem, ref zLNPara.ParameterTypes.SecondaryCoreHoop robjSecondaryCoreHoop)
        {
            // Same walk as ParseCoreHoopFile, but an element is read only when its name is in
            // vhsReadItem.
            HashSet<string> HashReadItem = new HashSet<string>();
            try
            {
                using (XmlTextReader objXmlTextReader = new XmlTextReader(vstrFileName))
                {
                    while (objXmlTextReader.Read())
                    {
                        if (objXmlTextReader.NodeType == XmlNodeType.Element)
                        {
                            bool blnRead = true;
                            string strLocalName = objXmlTextReader.LocalName;
                            /* 読み込み項目であれば */
                            if (vhsReadItem.Contains(strLocalName))
                            {
                                // An element that is listed but not recognised by
                                // ReadCoreHoopElement is treated like an unlisted one: it is not
                                // consumed and is not recorded.
                                blnRead = ReadCoreHoopElement(strLocalName, objXmlTextReader, ref robjSecondaryCoreHoop);
                                if (blnRead)
                                {
                                    HashReadItem.Add(strLocalName);
                                    continue;
                                }
                            }
                        }
                    }
                }
                return HashReadItem;
            }
            catch
            {
                // The returned set holds only the listed names assigned before the exception.
                System.Windows.Forms.MessageBox.Show(vstrFileName + Res.ファイル読込みエラー_ID20979,
                                                     Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return HashReadItem;
            }
        }
        #endregion SecondaryCoreHoop パラメータ

        #region SecondaryKanzashi パラメータ
        /// <summary>
        /// 「二次部材(配管)」パラメータ
        /// </summary>

        /// <summary>
        /// 「二次部材(配管)」パラメータ読み込み(自動)
        /// </summary>
        /// <param name="vstrPath"></param>
        public static void xRead_SecondaryKanzashi(string vstrPath)
        {
            // Replaces the static SecondaryKanzashi before reading, so items absent from the file
            // keep the new instance's values.
            SecondaryKanzashi = new zLNPara.ParameterTypes.SecondaryKanzashi();
            string strFilePath = "";
            if (pmtd_Get_FilePath(vstrPath, "LNP-SecondaryKanzashi" + ".Xml", out strFilePath))
            {
                // The set of names read is not passed back from this overload.
                ParseKanzashiFile(strFilePath, ref SecondaryKanzashi);
            }
        }

        /// <summary>
        /// 「二次部材(配管)」パラメータ読み込み(手動)
        /// </summary>
        /// <param name="vstrPath"></param>
        /// <param name="robjSecondaryKanzashi"></param>
        public static HashSet<string> xRead_SecondaryKanzashi(string vstrPath, ref zLNPara.ParameterTypes.SecondaryKanzashi robjSecondaryKanzashi)
        {
            // An empty set comes back when no file path is found, and robjSecondaryKanzashi is
            // left untouched.
            HashSet<string> HashReadItem = new HashSet<string>();
            string strFilePath = "";
            // The caller's object is not reset, so only elements present in the file change it.
            if (pmtd_Get_FilePath(vstrPath, "LNP-SecondaryKanzashi" + ".Xml", out strFilePath))
            {
                HashReadItem = ParseKanzashiFile(strFilePath, ref robjSecondaryKanzashi);
            }
            return HashReadItem;
        }

        /// <summary>
        /// 「二次部材(配管)」パラメータ読み込み(手動)
        /// </summary>
        /// <param name="vstrPath"></param>
        /// <param name="robjSecondaryKanzashi"></param>
        public static HashSet<string> xRead_SecondaryKanzashi(string vstrPath, string vstrUserFileName, ref zLNPara.ParameterTypes.SecondaryKanzashi robjSecondaryKanzashi)
        {
            HashSet<string> HashReadItem = new HashSet<string>();
            string strFilePath = "";
            // A suffix of "_A" looks up "LNP-SecondaryKanzashi_A.Xml".
            if (pmtd_Get_FilePath(vstrPath, "LNP-SecondaryKanzashi" + vstrUserFileName + ".Xml", out strFilePath))
            {
                HashReadItem = ParseKanzashiFile(strFilePath, ref robjSecondaryKanzashi);
            }
            return HashReadItem;
        }

        /// <summary>
        /// 「二次部材(配管)」パラメータ読み込み(手動)(ReadItem(パラメータファイル読込み項目))
        /// </summary>
        /// <param name="vstrPath"></param>
        /// <param name="robjSecondaryKanzashi"></param>
        public static HashSet<string> xRead_SecondaryKanzashi(string vstrPath, string vstrUserFileName, HashSet<string> vhsReadItem, ref zLNPara.ParameterTypes.SecondaryKanzashi robjSecondaryKanzashi)
        {
            HashSet<string> HashReadItem = new HashSet<string>();
            string strFilePath = "";
            if (pmtd_Get_FilePath(vstrPath, "LNP-SecondaryKanzashi" + vstrUserFileName + ".Xml", out strFilePath))
            {
                // Only names in vhsReadItem are assigned. The result is the subset of them that
                // the file held and ReadKanzashiElement recognised.
                HashReadItem = ParseKanzashiFileFiltered(strFilePath, vhsReadItem, ref robjSecondaryKanzashi);
            }
            return HashReadItem;
        }

        /// <summary>
        /// 「二次部材(配管)」パラメータ読み込み(共通関数)
        /// </summary>
        /// <param name="vstrLocalName"></param>
        /// <param name="vobjXmlTextReader"></param>
        /// <param name="robjSecondaryKanzashi"></param>
        /// <returns></returns>
        private static bool ReadKanzashiElement(string vstrLocalName, XmlTextReader vobjXmlTextReader, ref zLNPara.ParameterTypes.SecondaryKanzashi robjSecondaryKanzashi)
        {
            // Six names are recognised: seKType and seKLBase are enums parsed with Enum.Parse, and
            // the other four are doubles.
            bool blnRead = true;
            switch (vstrLocalName)
            {
                case "seKType":
                    // Enum.Parse matches case-sensitively. An undefined name throws, and the
                    // caller's catch shows the error dialog.
                    robjSecondaryKanzashi.seKType = (zLNPara.Enums.SecondaryKanzashi.seKType)System.Enum.Parse(typeof(zLNPara.Enums.SecondaryKanzashi.seKType), vobjXmlTextReader.ReadElementContentAsString());
                    break;
                case "seKLBase":
                    robjSecondaryKanzashi.seKLBase = (zLNPara.Enums.SecondaryKanzashi.seKLBase)System.Enum.Parse(typeof(zLNPara.Enums.SecondaryKanzashi.seKLBase), vobjXmlTextReader.ReadElementContentAsString());
                    break;
                case "seKSSpan":
                    // Non-numeric text throws here and ends the whole parse, not just this item.
                    robjSecondaryKanzashi.seKSSpan = vobjXmlTextReader.ReadElementContentAsDouble();
                    break;
                case "seKSpan":
                    robjSecondaryKanzashi.seKSpan = vobjXmlTextReader.ReadElementContentAsDouble();
                    break;
                case "seKOBeam":
                    robjSecondaryKanzashi.seKOBeam = vobjXmlTextReader.ReadElementContentAsDouble();
                    break;
                case "seKOSplice":
                    robjSecondaryKanzashi.seKOSplice = vobjXmlTextReader.ReadElementContentAsDouble();
                    break;
                default:
                    // Unknown names return false, which lets the loop read into them.
                    blnRead = false;
                    break;
            }
            return blnRead;
        }

        /// <summary>
        /// 「二次部材(配管)」パラメータ読み込み(自動)
        /// </summary>
        /// <param name="vstrFileName"></param>
        /// <param name="robjSecondaryKanzashi"></param>
        /// <returns></returns>
        private static HashSet<string> ParseKanzashiFile(string vstrFileName, ref zLNPara.ParameterTypes.SecondaryKanzashi robjSecondaryKanzashi)
        {
            // Every name accepted by ReadKanzashiElement is added once, even if the element
            // repeats; a repeated element overwrites the field with its later value.
            HashSet<string> HashReadItem = new HashSet<string>();
            try
            {
                using (XmlTextReader objXmlTextReader = new XmlTextReader(vstrFileName))
                {
                    // After a successful read, the reader already stands past the element's end
                    // tag, and this Read() continues from there.
                    while (objXmlTextReader.Read())
                    {
                        if (objXmlTextReader.NodeType == XmlNodeType.Element)
                        {
                            bool blnRead = true;
                            string strLocalName = objXmlTextReader.LocalName;
                            blnRead = ReadKanzashiElement(strLocalName, objXmlTextReader, ref robjSecondaryKanzashi);
                            if (blnRead)
                            {
                                HashReadItem.Add(strLocalName);
                                continue;
                            }
                        }
                    }
                }
                return HashReadItem;
            }
            catch
            {
                // The dialog names the file. Values assigned before the failure stay on
                // robjSecondaryKanzashi.
                System.Windows.Forms.MessageBox.Show(vstrFileName + Res.ファイル読込みエラー_ID20979,
                                                     Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return HashReadItem;
            }
        }

        /// <summary>
        /// 「二次部材(配管)」パラメータ読み込み(手動)
        /// </summary>
        /// <param name="vstrFileName"></param>
        /// <param name="vhsReadItem"></param>
        /// <param name="robjSecondaryKanzashi"></param>
        private static HashSet<string> ParseKanzashiFileFiltered(string vstrFileName, HashSet<string> vhsReadItem, ref zLNPara.ParameterTypes.SecondaryKanzashi robjSecondaryKanzashi)
        {
            // Same walk as ParseKanzashiFile, with the vhsReadItem check before each element is
            // read.
            HashSet<string> HashReadItem = new HashSet<string>();
            try
            {
                using (XmlTextReader objXmlTextReader = new XmlTextReader(vstrFileName))
                {
                    while (objXmlTextReader.Read())
                    {
                        if (objXmlTextReader.NodeType == XmlNodeType.Element)
                        {
                            bool blnRead = true;
                            string strLocalName = objXmlTextReader.LocalName;
                            /* 読み込み項目であれば */
                            if (vhsReadItem.Contains(strLocalName))
                            {
                                // Reached only for listed names. A listed name that
                                // ReadKanzashiElement does not know is not recorded.
                                blnRead = ReadKanzashiElement(strLocalName, objXmlTextReader, ref robjSecondaryKanzashi);
                                if (blnRead)
                                {
                                    HashReadItem.Add(strLocalName);
                                    continue;
                                }
                            }
                        }
                    }
                }
                return HashReadItem;
            }
            catch
            {
                // Only listed names assigned before the exception are returned.
                System.Windows.Forms.MessageBox.Show(vstrFileName + Res.ファイル読込みエラー_ID20979,
                                                     Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return HashReadItem;
            }
        }
        #endregion SecondaryKanzashi パラメータ

        #region Mark パラメータ
        /// <summary>
        /// 「マーク」パラメータ
        /// </summary>

        /// <summary>
        /// 「マーク」パラメータ読み込み(共通関数)
        /// </summary>
        /// <param name="vstrFileName"></param>
        /// <param name="robjMark"></param>
        private static HashSet<string> ParseMarkFile(string vstrFileName, ref zLNPara.ParameterTypes.Mark robjMark)
        {
            // Both the automatic and the unfiltered manual Mark readers use this parse, which
            // hands each start tag to pv_Read_Mark_Unit.
            HashSet<string> HashReadItem = new HashSet<string>();
            try
            {
                using (XmlTextReader objXmlTextReader = new XmlTextReader(vstrFileName))
                {
                    while (objXmlTextReader.Read())
                    {
                        if (objXmlTextReader.NodeType == XmlNodeType.Element)
                        {
                            bool blnRead = true;
                            string strLocalName = objXmlTextReader.LocalName;
                            // The file's root element reaches this call too. It is not a Mark item
                            // name, so it returns false and the walk continues into its children.
                            blnRead = pv_Read_Mark_Unit(strLocalName, objXmlTextReader, ref robjMark);
                            if (blnRead)
                            {
                                HashReadItem.Add(strLocalName);
                                continue;
                            }
                        }
                    }
                }
                return HashReadItem;
            }
            catch
            {
                // Any failure, including an undefined enum name or non-numeric NAngle text, ends
                // the parse with this dialog. Values assigned before it remain on robjMark.
                System.Windows.Forms.MessageBox.Show(vstrFileName + Res.ファイル読込みエラー_ID20979,
                                                     Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return HashReadItem;
            }
        }

        /// <summary>
        /// 「マーク」パラメータ読み込み(手動)
        /// </summary>
        /// <param name="vstrFileName"></param>
        /// <param name="vhsReadItem"></param>
        /// <param name="robjMark"></param>
        private static HashSet<string> ParseMarkFileFiltered(string vstrFileName, HashSet<string> vhsReadItem, ref zLNPara.ParameterTypes.Mark robjMark)
        {
            // Like ParseMarkFile, but a name must be in vhsReadItem before pv_Read_Mark_Unit sees
            // it.
            HashSet<string> HashReadItem = new HashSet<string>();
            try
            {
                using (XmlTextReader objXmlTextReader = new XmlTextReader(vstrFileName))
                {
                    while (objXmlTextReader.Read())
                    {
                        if (objXmlTextReader.NodeType == XmlNodeType.Element)
                        {
                            bool blnRead = true;
                            string strLocalName = objXmlTextReader.LocalName;
                            /* 読み込み項目であれば */
                            if (vhsReadItem.Contains(strLocalName))
                            {
                                // A listed name that pv_Read_Mark_Unit does not know returns false
                                // and is not recorded.
                                blnRead = pv_Read_Mark_Unit(strLocalName, objXmlTextReader, ref robjMark);
                                if (blnRead)
                                {
                                    HashReadItem.Add(strLocalName);
                                    continue;
                                }
                            }
                        }
                    }
                }
                return HashReadItem;
            }
            catch
            {
                // Only the listed names assigned before the exception are returned.
                System.Windows.Forms.MessageBox.Show(vstrFileName + Res.ファイル読込みエラー_ID20979,
                                                     Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return HashReadItem;
            }
        }

        /// <summary>
        /// 要素名に合う項目へ値を読込む。知らない要素名は false を返す。
        /// </summary>
        private static bool pv_Read_Mark_Unit(string vstrName, XmlTextReader vobjReader, ref ParameterTypes.Mark robjMark)
        {
            // Nineteen names are recognised. Nine are strings copied from the element text, NAngle
            // is a double, and nine go through ReadEnumElement with the matching Enums.Mark type.
            bool blnRead = true;

            switch (vstrName)
            {
                case "DTitle"   : robjMark.DTitle = ReadEnumElement<Enums.Mark.DTitle>(vobjReader); break;
                case "MStyle"   : robjMark.MStyle = ReadEnumElement<Enums.Mark.MStyle>(vobjReader); break;
                // String items take the element's text content without conversion, so they cannot
                // cause a parse error.
                case "NFile"    : robjMark.NFile = vobjReader.ReadElementContentAsString(); break;
                // NAngle is the only numeric Mark item. Non-numeric text throws and ends the
                // parse.
                case "NAngle"   : robjMark.NAngle = vobjReader.ReadElementContentAsDouble(); break;
                case "NNorth"   : robjMark.NNorth = vobjReader.ReadElementContentAsString(); break;
                case "NWest"    : robjMark.NWest = vobjReader.ReadElementContentAsString(); break;
                case "NSouth"   : robjMark.NSouth = vobjReader.ReadElementContentAsString(); break;
                case "NEast"    : robjMark.NEast = vobjReader.ReadElementContentAsString(); break;
                case "NType"    : robjMark.NType = ReadEnumElement<Enums.Mark.NType>(vobjReader); break;
                case "NFFile"   : robjMark.NFFile = vobjReader.ReadElementContentAsString(); break;
                case "NameStyle": robjMark.NameStyle = ReadEnumElement<Enums.Mark.NameStyle>(vobjReader); break;
                case "Asp"      : robjMark.Asp = ReadEnumElement<Enums.Mark.Asp>(vobjReader); break;
                case "AspType"  : robjMark.AspType = ReadEnumElement<Enums.Mark.AspType>(vobjReader); break;
                case "JStyle"   : robjMark.JStyle = ReadEnumElement<Enums.Mark.JStyle>(vobjReader); break;
                case "JBolt"    : robjMark.JBolt = ReadEnumElement<Enums.Mark.JBolt>(vobjReader); break;
                case "JPSymbol" : robjMark.JPSymbol = vobjReader.ReadElementContentAsString(); break;
                case "BsSteel"  : robjMark.BsSteel = vobjReader.ReadElementContentAsString(); break;
                case "SecFlag"  : robjMark.SecFlag = ReadEnumElement<Enums.Mark.SecFlag>(vobjReader); break;
                case "PtMark"   : robjMark.PtMark = vobjReader.ReadElementContentAsString(); break;
                // Returning false lets the caller's loop read into the element instead of treating
                // it as consumed.
                default         : blnRead = false; break;
            }

            return blnRead;
        }

        /// <summary>
        /// 「マーク」パラメータ読み込み(自動)
        /// </summary>
        /// <param name="vstrPath"></param>
        public static void xRead_Mark(string vstrPath)
        {
            // Replaces the static Mark first, so a missing file or absent item leaves the new
            // instance's values.
            Mark = new zLNPara.ParameterTypes.Mark();
            string strFilePath = "";
            if (pmtd_Get_FilePath(vstrPath, "LNP-Mark" + ".Xml", out strFilePath))
            {
                ParseMarkFile(strFilePath, ref Mark);
            }
        }

        /// <summary>
        /// 「マーク」パラメータ読み込み(手動)
        /// </summary>
        /// <param name="vstrPath"></param>
        /// <param name="robjMark"></param>
        public static HashSet<string> xRead_Mark(string vstrPath, ref zLNPara.ParameterTypes.Mark robjMark)
        {
            HashSet<string> HashReadItem = new HashSet<string>();
            string strFilePath = "";
            // The caller's robjMark is not reset, so items missing from the file keep their
            // current values. An empty set is returned when no path is found.
            if (pmtd_Get_FilePath(vstrPath, "LNP-Mark" + ".Xml", out strFilePath))
            {
                HashReadItem = ParseMarkFile(strFilePath, ref robjMark);
            }
            return HashReadItem;
        }

        /// <summary>
        /// 「マーク」パラメータ読み込み(手動)
        /// </summary>
        /// <param name="vstrPath"></param>
        /// <param name="robjMark"></param>
        public static HashSet<string> xRead_Mark(string vstrPath, string vstrUserFileName, ref zLNPara.ParameterTypes.Mark robjMark)
        {
            HashSet<string> HashReadItem = new HashSet<string>();
            string strFilePath = "";
            // A suffix of "_A" looks up "LNP-Mark_A.Xml".
            if (pmtd_Get_FilePath(vstrPath, "LNP-Mark" + vstrUserFileName + ".Xml", out strFilePath))
            {
                HashReadItem = ParseMarkFile(strFilePath, ref robjMark);
            }
            return HashReadItem;
        }

        /// <summary>
        /// 「マーク」パラメータ読み込み(手動)(ReadItem(パラメータファイル読込み項目))
        /// </summary>
        /// <param name="vstrPath"></param>
        /// <param name="robjMark"></param>
        public static HashSet<string> xRead_Mark(string vstrPath, string vstrUserFileName, HashSet<string> vhsReadItme, ref zLNPara.ParameterTypes.Mark robjMark)
        {
            HashSet<string> HashReadItem = new HashSet<string>();
            string strFilePath = "";
            if (pmtd_Get_FilePath(vstrPath, "LNP-Mark" + vstrUserFileName + ".Xml", out strFilePath))
            {
                // vhsReadItme is passed on as the filter. Mark items not in it are left as
                // robjMark already holds them.
                HashReadItem = ParseMarkFileFiltered(strFilePath, vhsReadItme, ref robjMark);
            }
            return HashReadItem;
        }
        #endregion Mark パラメータ

        #region Elevation パラメータ
        /// <summary>
        /// 「伏図表示」パラメータ
        /// </summary>

        /// <summary>
        /// 「伏図表示」パラメータ読み込み(共通関数)
        /// </summary>
        /// <param name="vstrFileName"></param>
        /// <param name="robjElevation"></param>
        private static HashSet<string> ParseElevationFile(string vstrFileName, ref zLNPara.ParameterTypes.Elevation robjElevation)
        {
            // Both the automatic and the unfiltered manual Elevation readers use this parse; each
            // start tag goes to pv_Read_Elevation_Unit.
            HashSet<string> HashReadItem = new HashSet<string>();
            try
            {
                using (XmlTextReader objXmlTextReader = new XmlTextReader(vstrFileName))
                {
                    while (objXmlTextReader.Read())
                    {
                        if (objXmlTextReader.NodeType == XmlNodeType.Element)
                        {
                            bool blnRead = true;
                            string strLocalName = objXmlTextReader.LocalName;
                            // When List is met, this call reads its whole subtree through
                            // ReadGroupElement before returning true.
                            blnRead = pv_Read_Elevation_Unit(strLocalName, objXmlTextReader, ref robjElevation);
                            if (blnRead)
                            {
                                HashReadItem.Add(strLocalName);
                                continue;
                            }
                        }
                    }
                }
                return HashReadItem;
            }
            catch
            {
                // Values assigned before the failure remain on robjElevation. The returned set
                // lists what was assigned up to that point.
                System.Windows.Forms.MessageBox.Show(vstrFileName + Res.ファイル読込みエラー_ID20979,
                                                     Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return HashReadItem;
            }
        }

        /// <summary>
        /// 「伏図表示」パラメータ読み込み(手動)
        /// </summary>
        /// <param name="vstrFileName"></param>
        /// <param name="vhsReadItem"></param>
        /// <param name="robjElevation"></param>
        private static HashSet<string> ParseElevationFileFiltered(string vstrFileName, HashSet<string> vhsReadItem, ref zLNPara.ParameterTypes.Elevation robjElevation)
        {
            // Like ParseElevationFile, with the vhsReadItem check in front of the element reader.
            HashSet<string> HashReadItem = new HashSet<string>();
            try
            {
                using (XmlTextReader objXmlTextReader = new XmlTextReader(vstrFileName))
                {
                    while (objXmlTextReader.Read())
                    {
                        if (objXmlTextReader.NodeType == XmlNodeType.Element)
                        {
                            bool blnRead = true;
                            string strLocalName = objXmlTextReader.LocalName;
                            /* 読み込み項目であれば */
                            if (vhsReadItem.Contains(strLocalName))
                            {
                                // LPos is recognised only inside List, so to read it under a
                                // filter the name "List" must be listed. A filter holding only
                                // "LPos" meets the LPos element in the walk, but
                                // pv_Read_Elevation_Unit has no LPos case and returns false.
                                blnRead = pv_Read_Elevation_Unit(strLocalName, objXmlTextReader, ref robjElevation);
                                if (blnRead)
                                {
                                    HashReadItem.Add(strLocalName);
                                    continue;
                                }
                            }
                        }
                    }
                }
                return HashReadItem;
            }
            catch
            {
                // The returned set holds the listed names assigned before the exception.
                System.Windows.Forms.MessageBox.Show(vstrFileName + Res.ファイル読込みエラー_ID20979,
                                                     Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return HashReadItem;
            }
        }

        /// <summary>
        /// 要素名に合う項目へ値を読込む。知らない要素名は false を返す。
        /// </summary>
        private static bool pv_Read_Elevation_Unit(string vstrName, XmlTextReader vobjReader, ref ParameterTypes.Elevation robjElevation)
        {
            // String items take the text as is. Numeric items use ReadElementContentAsDouble:
            // MScale, Span1, Span2, PVLimit, PVLimitBk, PVLimitLF, PVLimitRG, PosLimit and
            // BrcBPCirc. All others go through ReadEnumElement.
            bool blnRead = true;

            switch (vstrName)
            {
                case "Folder"         : robjElevation.Folder = vobjReader.ReadElementContentAsString(); break;
                case "FName"          : robjElevation.FName = vobjReader.ReadElementContentAsString(); break;
                case "MNCode"         : robjElevation.MNCode = vobjReader.ReadElementContentAsString(); break;
                case "MScale"         : robjElevation.MScale = vobjReader.ReadElementContentAsDouble(); break;
                // Color is the one item whose enum type comes from Enums.Common rather than
                // Enums.Elevation.
                case "Color"          : robjElevation.Color = ReadEnumElement<Enums.Common.Color>(vobjReader); break;
                case "Span1"          : robjElevation.Span1 = vobjReader.ReadElementContentAsDouble(); break;
                case "Span2"          : robjElevation.Span2 = vobjReader.ReadElementContentAsDouble(); break;
                case "FLine"          : robjElevation.FLine = ReadEnumElement<Enums.Elevation.FLine>(vobjReader); break;
                case "FlNamePos"      : robjElevation.FlNamePos = ReadEnumElement<Enums.Elevation.FlNamePos>(vobjReader); break;
                case "KPFit"          : robjElevation.KPFit = ReadEnumElement<Enums.Elevation.KPFit>(vobjReader); break;
                case "PVLimit"        : robjElevation.PVLimit = vobjReader.ReadElementContentAsDouble(); break;
                case "PVLimitBk"      : robjElevation.PVLimitBk = vobjReader.ReadElementContentAsDouble(); break;
                case "PVLimitLF"      : robjElevation.PVLimitLF = vobjReader.ReadElementContentAsDouble(); break;
                case "PVLimitRG"      : robjElevation.PVLimitRG = vobjReader.ReadElementContentAsDouble(); break;
                // PVLimitParts shares the PVLimit prefix but is read as an enum, not a number.
                case "PVLimitParts"   : robjElevation.PVLimitParts = ReadEnumElement<Enums.Elevation.PVLimitParts>(vobjReader); break;
                case "ODia"           : robjElevation.ODia = ReadEnumElement<Enums.Elevation.ODia>(vobjReader); break;
                case "IDia"           : robjElevation.IDia = ReadEnumElement<Enums.Elevation.IDia>(vobjReader); break;
                case "PLThick"        : robjElevation.PLThick = ReadEnumElement<Enums.Elevation.PLThick>(vobjReader); break;
                case "CPLineFlg"      : robjElevation.CPLineFlg = ReadEnumElement<Enums.Elevation.CPLineFlg>(vobjReader); break;
                case "GBLineFlg"      : robjElevation.GBLineFlg = ReadEnumElement<Enums.Elevation.GBLineFlg>(vobjReader); break;
                case "BMCut"          : robjElevation.BMCut = ReadEnumElement<Enums.Elevation.BMCut>(vobjReader); break;
                case "BMFit"          : robjElevation.BMFit = ReadEnumElement<Enums.Elevation.BMFit>(vobjReader); break;
                case "GBud"           : robjElevation.GBud = ReadEnumElement<Enums.Elevation.GBud>(vobjReader); break;
                case "PBase"          : robjElevation.PBase = ReadEnumElement<Enums.Elevation.PBase>(vobjReader); break;
                case "CCPos"          : robjElevation.CCPos = ReadEnumElement<Enums.Elevation.CCPos>(vobjReader); break;
                case "PosLimit"       : robjElevation.PosLimit = vobjReader.ReadElementContentAsDouble(); break;
                case "PCDim"          : robjElevation.PCDim = ReadEnumElement<Enums.Elevation.PCDim>(vobjReader); break;
                case "GJCBasis"       : robjElevation.GJCBasis = ReadEnumElement<Enums.Elevation.GJCBasis>(vobjReader); break;
                case "GJGBasis"       : robjElevation.GJGBasis = ReadEnumElement<Enums.Elevation.GJGBasis>(vobjReader); break;
                case "CTopDim"        : robjElevation.CTopDim = ReadEnumElement<Enums.Elevation.CTopDim>(vobjReader); break;
                case "Slope"          : robjElevation.Slope = ReadEnumElement<Enums.Elevation.Slope>(vobjReader); break;
                case "CPWidthDim"     : robjElevation.CPWidthDim = ReadEnumElement<Enums.Elevation.CPWidthDim>(vobjReader); break;
                case "SDelta"         : robjElevation.SDelta = ReadEnumElement<Enums.Elevation.SDelta>(vobjReader); break;
                case "SDPropo"        : robjElevation.SDPropo = ReadEnumElement<Enums.Elevation.SDPropo>(vobjReader); break;
                case "Numfigure"      : robjElevation.Numfigure = ReadEnumElement<Enums.Elevation.Numfigure>(vobjReader); break;
                case "NumPoint"       : robjElevation.NumPoint = ReadEnumElement<Enums.Elevation.NumPoint>(vobjReader); break;
                case "SDPoint"        : robjElevation.SDPoint = ReadEnumElement<Enums.Elevation.SDPoint>(vobjReader); break;
                case "SCTop"          : robjElevation.SCTop = ReadEnumElement<Enums.Elevation.SCTop>(vobjReader); break;
                case "CMark"          : robjElevation.CMark = vobjReader.ReadElementContentAsString(); break;
                case "CMarkAsp"       : robjElevation.CMarkAsp = ReadEnumElement<Enums.Elevation.CMarkAsp>(vobjReader); break;
                case "PMark"          : robjElevation.PMark = vobjReader.ReadElementContentAsString(); break;
                case "PMarkAsp"       : robjElevation.PMarkAsp = ReadEnumElement<Enums.Elevation.PMarkAsp>(vobjReader); break;
                case "BrMark"         : robjElevation.BrMark = vobjReader.ReadElementContentAsString(); break;
                case "BsBrMark"       : robjElevation.BsBrMark = vobjReader.ReadElementContentAsString(); break;
                case "BrcJoint"       : robjElevation.BrcJoint = vobjReader.ReadElementContentAsString(); break;
                case "GMark"          : robjElevation.GMark = vobjReader.ReadElementContentAsString(); break;
                case "SMark"          : robjElevation.SMark = vobjReader.ReadElementContentAsString(); break;
                case "BMark"          : robjElevation.BMark = vobjReader.ReadElementContentAsString(); break;
                case "BaseDim"        : robjElevation.BaseDim = ReadEnumElement<Enums.Elevation.BaseDim>(vobjReader); break;
                case "ABasePL"        : robjElevation.ABasePL = ReadEnumElement<Enums.Elevation.ABasePL>(vobjReader); break;
                case "GBPat"          : robjElevation.GBPat = ReadEnumElement<Enums.Elevation.GBPat>(vobjReader); break;
                case "GBJoint"        : robjElevation.GBJoint = vobjReader.ReadElementContentAsString(); break;
                case "GBSJoint"       : robjElevation.GBSJoint = ReadEnumElement<Enums.Elevation.GBSJoint>(vobjReader); break;
                case "CPJointDim"     : robjElevation.CPJointDim = ReadEnumElement<Enums.Elevation.CPJointDim>(vobjReader); break;
                case "CombiFillerDim" : robjElevation.CombiFillerDim = ReadEnumElement<Enums.Elevation.CombiFillerDim>(vobjReader); break;
                case "SecDimBasis"    : robjElevation.SecDimBasis = ReadEnumElement<Enums.Elevation.SecDimBasis>(vobjReader); break;
                case "SecSleeve"      : robjElevation.SecSleeve = ReadEnumElement<Enums.Elevation.SecSleeve>(vobjReader); break;
                case "SecSepa"        : robjElevation.SecSepa = ReadEnumElement<Enums.Elevation.SecSepa>(vobjReader); break;
                case "SecRBz"         : robjElevation.SecRBz = ReadEnumElement<Enums.Elevation.SecRBz>(vobjReader); break;
                case "SecCovPL"       : robjElevation.SecCovPL = ReadEnumElement<Enums.Elevation.SecCovPL>(vobjReader); break;
                case "SecLife"        : robjElevation.SecLife = ReadEnumElement<Enums.Elevation.SecLife>(vobjReader); break;
                case "SecHangPiece"   : robjElevation.SecHangPiece = ReadEnumElement<Enums.Elevation.SecHangPiece>(vobjReader); break;
                case "SecNetHook"     : robjElevation.SecNetHook = ReadEnumElement<Enums.Elevation.SecNetHook>(vobjReader); break;
                case "SecTempPiece"   : robjElevation.SecTempPiece = ReadEnumElement<Enums.Elevation.SecTempPiece>(vobjReader); break;
                case "SecWeatherboard": robjElevation.SecWeatherboard = ReadEnumElement<Enums.Elevation.SecWeatherboard>(vobjReader); break;
                case "SecStudBeam"    : robjElevation.SecStudBeam = ReadEnumElement<Enums.Elevation.SecStudBeam>(vobjReader); break;
                case "SecSpShp"       : robjElevation.SecSpShp = ReadEnumElement<Enums.Elevation.SecSpShp>(vobjReader); break;
                case "SecHoleSet"     : robjElevation.SecHoleSet = ReadEnumElement<Enums.Elevation.SecHoleSet>(vobjReader); break;
                case "SecRebarHole"   : robjElevation.SecRebarHole = ReadEnumElement<Enums.Elevation.SecRebarHole>(vobjReader); break;
                case "SecHoopHole"    : robjElevation.SecHoopHole = ReadEnumElement<Enums.Elevation.SecHoopHole>(vobjReader); break;
                case "SecKanzashi"    : robjElevation.SecKanzashi = ReadEnumElement<Enums.Elevation.SecKanzashi>(vobjReader); break;
                case "SecHighstage"   : robjElevation.SecHighstage = ReadEnumElement<Enums.Elevation.SecHighstage>(vobjReader); break;
                case "SRCMortar"      : robjElevation.SRCMortar = ReadEnumElement<Enums.Elevation.SRCMortar>(vobjReader); break;
                case "BrcParts"       : robjElevation.BrcParts = ReadEnumElement<Enums.Elevation.BrcParts>(vobjReader); break;
                case "BrcMark"        : robjElevation.BrcMark = vobjReader.ReadElementContentAsString(); break;
                case "BrcDim"         : robjElevation.BrcDim = ReadEnumElement<Enums.Elevation.BrcDim>(vobjReader); break;
                case "FBrcPos"        : robjElevation.FBrcPos = ReadEnumElement<Enums.Elevation.FBrcPos>(vobjReader); break;
                case "BrcDPropo"      : robjElevation.BrcDPropo = ReadEnumElement<Enums.Elevation.BrcDPropo>(vobjReader); break;
                case "BrcBPCirc"      : robjElevation.BrcBPCirc = vobjReader.ReadElementContentAsDouble(); break;
                case "BrcSeetUD"      : robjElevation.BrcSeetUD = ReadEnumElement<Enums.Elevation.BrcSeetUD>(vobjReader); break;
                case "BrcSeetPat"     : robjElevation.BrcSeetPat = ReadEnumElement<Enums.Elevation.BrcSeetPat>(vobjReader); break;
                case "DbcPiece"       : robjElevation.DbcPiece = ReadEnumElement<Enums.Elevation.DbcPiece>(vobjReader); break;
                case "PuBzMark"       : robjElevation.PuBzMark = vobjReader.ReadElementContentAsString(); break;
                case "PuPiece"        : robjElevation.PuPiece = ReadEnumElement<Enums.Elevation.PuPiece>(vobjReader); break;
                // List is the only nested item. A fresh Elevation_List replaces any earlier one,
                // so a second List element discards what the first set. ReadGroupElement is given
                // ReadElevationListElement, which has the same shape as the other per-element
                // readers. The true result records only the name "List", not its children.
                case "List"           : robjElevation.List = new ParameterTypes.Elevation_List(); ReadGroupElement(vobjReader, ref robjElevation.List, ReadElevationListElement); break;
                default               : blnRead = false; break;
            }

            // False for unknown names lets the loop read into them, which is how the root element
            // is passed through.
            return blnRead;
        }

        /// <summary>
        /// 「List」グループの子要素を読込む。
        /// </summary>
        private static bool ReadElevationListElement(string vstrName, XmlTextReader vobjReader, ref ParameterTypes.Elevation_List robjList)
        {
            // Receives robjElevation.List by ref from the List case. LPos is its only recognised
            // name, and anything else returns false.
            bool blnRead = true;

            switch (vstrName)
            {
                case "LPos": robjList.LPos = ReadEnumElement<Enums.Elevation.LPos>(vobjReader); break;
                // A false result leaves the unknown child to ReadGroupElement.
                default    : blnRead = false; break;
            }

            return blnRead;
        }

        /// <summary>
        /// 「伏図表示」パラメータ読み込み(自動)
        /// </summary>
        /// <param name="vstrPath"></param>
        public static void xRead_Elevation(string vstrPath)
        {
            // Replaces the static Elevation first, so a missing file or absent item leaves the new
            // instance's values, including List.
            Elevation = new zLNPara.ParameterTypes.Elevation();
            string strFilePath = "";
            if (pmtd_Get_FilePath(vstrPath, "LNP-Elevation" + ".Xml", out strFilePath))
            {
                ParseElevationFile(strFilePath, ref Elevation);
            }
        }

        /// <summary>
        /// 「伏図表示」パラメータ読み込み(手動)
        /// </summary>
        /// <param name="vstrPath"></param>
        /// <param name="robjElevation"></param>
        public static HashSet<string> xRead_Elevation(string vstrPath, ref zLNPara.ParameterTypes.Elevation robjElevation)
        {
            HashSet<string> HashReadItem = new HashSet<string>();
            string strFilePath = "";
            if (pmtd_Get_FilePath(vstrPath, "LNP-Elevation" + ".Xml", out strFilePath))
            {
                // An empty set comes back when no path is found, and robjElevation is left as
                // passed.
                HashReadItem = ParseElevationFile(strFilePath, ref robjElevation);
            }
            return HashReadItem;
        }

        /// <summary>
        /// 「伏図表示」パラメータ読み込み(手動)
        /// </summary>
        /// <param name="vstrPath"></param>
        /// <param name="robjElevation"></param>
        public static HashSet<string> xRead_Elevation(string vstrPath, string vstrUserFileName, ref zLNPara.ParameterTypes.Elevation robjElevation)
        {
            HashSet<string> HashReadItem = new HashSet<string>();
            string strFilePath = "";
            if (pmtd_Get_FilePath(vstrPath, "LNP-Elevation" + vstrUserFileName + ".Xml", out strFilePath))
            {
                // A suffix of "_A" looks up "LNP-Elevation_A.Xml".
                HashReadItem = ParseElevationFile(strFilePath, ref robjElevation);
            }
            return HashReadItem;
        }

        /// <summary>
        /// 「伏図表示」パラメータ読み込み(手動)(ReadItem(パラメータファイル読込み項目))
        /// </summary>
        /// <param name="vstrPath"></param>
        /// <param name="robjElevation"></param>
        public static HashSet<string> xRead_Elevation(string vstrPath, string vstrUserFileName, HashSet<string> vhsReadItme, ref zLNPara.ParameterTypes.Elevation robjElevation)
        {
            HashSet<string> HashReadItem = new HashSet<string>();
            string strFilePath = "";
            if (pmtd_Get_FilePath(vstrPath, "LNP-Elevation" + vstrUserFileName + ".Xml", out strFilePath))
            {
                // Items outside vhsReadItme keep robjElevation's current values.
                HashReadItem = ParseElevationFileFiltered(strFilePath, vhsReadItme, ref robjElevation);
            }
            return HashReadItem;
        }
        #endregion Elevation パラメータ

        #region BuildPurlin パラメータ
        /// <summary>
        /// 「桁伏図焼付」パラメータ
        /// </summary>

        /// <summary>
        /// 「桁伏図焼付」パラメータ読み込み(共通関数)
        /// </summary>
        /// <param name="vstrFileName"></param>
        /// <param name="robjBuildPurlin"></param>
        private static HashSet<string> ParseBuildPurlinFile(string vstrFileName, ref zLNPara.ParameterTypes.BuildPurlin robjBuildPurlin)
        {
            // Shared by the automatic and unfiltered manual purlin readers. Its result decides
            // whether those readers fall back to frame values.
            HashSet<string> HashReadItem = new HashSet<string>();
            // Replaced before reading because each BoltLengList element appends one value.
            // Rereading into the same object would otherwise add to the old lengths. The list is
            // replaced even if the file then fails to open.
            robjBuildPurlin.BoltLengList = new List<double>();
            try
            {
                using (XmlTextReader objXmlTextReader = new XmlTextReader(vstrFileName))
                {
                    while (objXmlTextReader.Read())
                    {
                        if (objXmlTextReader.NodeType == XmlNodeType.Element)
                        {
                            bool blnRead = true;
                            string strLocalName = objXmlTextReader.LocalName;
                            // The root element returns false here and is stepped into, so the walk
                            // reaches its children.
                            blnRead = pv_Read_BuildPurlin_Unit(strLocalName, objXmlTextReader, ref robjBuildPurlin);
                            if (blnRead)
                            {
                                HashReadItem.Add(strLocalName);
                                continue;
                            }
                        }
                    }
                }
                return HashReadItem;
            }
            catch
            {
                // Values assigned before the failure, including any bolt lengths already appended,
                // remain on robjBuildPurlin.
                System.Windows.Forms.MessageBox.Show(vstrFileName + Res.ファイル読込みエラー_ID20979,
                                                     Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return HashReadItem;
            }
        }

        /// <summary>
        /// 「桁伏図焼付」パラメータ読み込み(手動)
        /// </summary>
        /// <param name="vstrFileName"></param>
        /// <param name="vhsReadItem"></param>
        /// <param name="robjBuildPurlin"></param>
        private static HashSet<string> ParseBuildPurlinFileFiltered(string vstrFileName, HashSet<string> vhsReadItem, ref zLNPara.ParameterTypes.BuildPurlin robjBuildPurlin)
        {
            // Like ParseBuildPurlinFile, but only names in vhsReadItem are read.
            HashSet<string> HashReadItem = new HashSet<string>();
            // The list is reset even when BoltLengList is not in vhsReadItem. A filtered read that
            // leaves that name out therefore ends with an empty list rather than keeping the
            // caller's lengths.
            robjBuildPurlin.BoltLengList = new List<double>();

            try
            {
                using (XmlTextReader objXmlTextReader = new XmlTextReader(vstrFileName))
                {
                    while (objXmlTextReader.Read())
                    {
                        if (objXmlTextReader.NodeType == XmlNodeType.Element)
                        {
                            bool blnRead = true;
                            string strLocalName = objXmlTextReader.LocalName;
                            /* 読み込み項目であれば */
                            if (vhsReadItem.Contains(strLocalName))
                            {
                                // Reached only for listed names. A listed name the switch does not
                                // know is not recorded.
                                blnRead = pv_Read_BuildPurlin_Unit(strLocalName, objXmlTextReader, ref robjBuildPurlin);
                                if (blnRead)
                                {
                                    HashReadItem.Add(strLocalName);
                                    continue;
                                }
                            }
                        }
                    }
                }
                return HashReadItem;
            }
            catch
            {
                // The returned set holds the listed names assigned before the exception.
                System.Windows.Forms.MessageBox.Show(vstrFileName + Res.ファイル読込みエラー_ID20979,
                                                     Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return HashReadItem;
            }
        }

        /// <summary>
        /// 要素名に合う項目へ値を読込む。知らない要素名は false を返す。
        /// </summary>
        private static bool pv_Read_BuildPurlin_Unit(string vstrName, XmlTextReader vobjReader, ref ParameterTypes.BuildPurlin robjBuildPurlin)
        {
            // Most items are single assignments, with three special reads. BoltLengList appends,
            // FilDivNum is read as an integer, and PScDn, PScMd and PScUp go through
            // ReadScallopElement.
            bool blnRead = true;

            switch (vstrName)
            {
                case "ShapeWEB"    : robjBuildPurlin.ShapeWEB = ReadEnumElement<Enums.BuildPurlin.ShapeWEB>(vobjReader); break;
                case "ShapeFLG"    : robjBuildPurlin.ShapeFLG = ReadEnumElement<Enums.BuildPurlin.ShapeFLG>(vobjReader); break;
                case "DBC_ErrLen"  : robjBuildPurlin.DBC_ErrLen = vobjReader.ReadElementContentAsDouble(); break;
                case "PurlinSet"   : robjBuildPurlin.PurlinSet = ReadEnumElement<Enums.BuildPurlin.PurlinSet>(vobjReader); break;
                case "RafterSet"   : robjBuildPurlin.RafterSet = ReadEnumElement<Enums.BuildPurlin.RafterSet>(vobjReader); break;
                case "DblBasis"    : robjBuildPurlin.DblBasis = ReadEnumElement<Enums.BuildPurlin.DblBasis>(vobjReader); break;
                case "PceSpcEdg1"  : robjBuildPurlin.PceSpcEdg1 = ReadEnumElement<Enums.BuildPurlin.PceSpcEdg1>(vobjReader); break;
                case "PceSpcEdg2"  : robjBuildPurlin.PceSpcEdg2 = ReadEnumElement<Enums.BuildPurlin.PceSpcEdg2>(vobjReader); break;
                case "PceSpcEdg3"  : robjBuildPurlin.PceSpcEdg3 = vobjReader.ReadElementContentAsDouble(); break;
                case "PceSpcSing"  : robjBuildPurlin.PceSpcSing = vobjReader.ReadElementContentAsDouble(); break;
                case "PceSpcWide"  : robjBuildPurlin.PceSpcWide = vobjReader.ReadElementContentAsDouble(); break;
                case "PceSpcEdg4"  : robjBuildPurlin.PceSpcEdg4 = vobjReader.ReadElementContentAsDouble(); break;
                case "PiecePurSet" : robjBuildPurlin.PiecePurSet = ReadEnumElement<Enums.BuildPurlin.PiecePurSet>(vobjReader); break;
                // Appends rather than assigns. Three BoltLengList elements holding 20, 25 and 30
                // give a list of three in file order, which GetBoltLength later scans. Both parse
                // methods create the list before the walk. The name is recorded once however many
                // lengths follow.
                case "BoltLengList": robjBuildPurlin.BoltLengList.Add(vobjReader.ReadElementContentAsDouble()); break;
                case "Scalap"      : robjBuildPurlin.Scalap = vobjReader.ReadElementContentAsDouble(); break;
                case "GosaPurlin"  : robjBuildPurlin.GosaPurlin = vobjReader.ReadElementContentAsDouble(); break;
                case "PuJBoltStyle": robjBuildPurlin.PuJBoltStyle = ReadEnumElement<Enums.BuildPurlin.PuJBoltStyle>(vobjReader); break;
                case "PuJBolt"     : robjBuildPurlin.PuJBolt = ReadEnumElement<Enums.BuildPurlin.PuJBolt>(vobjReader); break;
                case "PuJBoltPitch": robjBuildPurlin.PuJBoltPitch = ReadEnumElement<Enums.BuildPurlin.PuJBoltPitch>(vobjReader); break;
                case "FilArrange"  : robjBuildPurlin.FilArrange = ReadEnumElement<Enums.BuildPurlin.FilArrange>(vobjReader); break;
                // ReadElementContentAsInt rejects fractional text such as "2.5" with an exception,
                // which ends the parse.
                case "FilDivNum"   : robjBuildPurlin.FilDivNum = vobjReader.ReadElementContentAsInt(); break;
                case "FilSpan"     : robjBuildPurlin.FilSpan = vobjReader.ReadElementContentAsDouble(); break;
                case "FilMinPitch" : robjBuildPurlin.FilMinPitch = vobjReader.ReadElementContentAsDouble(); break;
                case "PScWEB1"     : robjBuildPurlin.PScWEB1 = vobjReader.ReadElementContentAsDouble(); break;
                case "PScFLG1"     : robjBuildPurlin.PScFLG1 = vobjReader.ReadElementContentAsDouble(); break;
                case "PScWEB2"     : robjBuildPurlin.PScWEB2 = vobjReader.ReadElementContentAsDouble(); break;
                case "PScFLG2"     : robjBuildPurlin.PScFLG2 = vobjReader.ReadElementContentAsDouble(); break;
                case "PScDn"       : robjBuildPurlin.PScDn = ReadScallopElement(vobjReader); break;
                case "PScMd"       : robjBuildPurlin.PScMd = ReadScallopElement(vobjReader); break;
                case "PScUp"       : robjBuildPurlin.PScUp = ReadScallopElement(vobjReader); break;
                // PScUpScSize takes its enum type from Enums.Build, not Enums.BuildPurlin.
                case "PScUpScSize" : robjBuildPurlin.PScUpScSize = ReadEnumElement<Enums.Build.ScallopMaterial>(vobjReader); break;
                default            : blnRead = false; break;
            }

            return blnRead;
        }

        /// <summary>
        /// 「桁伏図焼付」パラメータ読み込み(自動)
        /// </summary>
        /// <param name="vstrPath"></param>
        public static void xRead_BuildPurlin(string vstrPath)
        {
            // The static object is reset before the file is read. The names the parse returns then
            // decide whether frame values are needed.
            BuildPurlin = new zLNPara.ParameterTypes.BuildPurlin();
            // Starts empty so that a missing purlin file counts as all four layout keys missing
            // and triggers the frame fallback.
            HashSet<string> HashBuildPurlin = new HashSet<string>();
            string strBuildPurlinFilePath = "";
            if (pmtd_Get_FilePath(vstrPath, "LNP-BuildPurlin" + ".Xml", out strBuildPurlinFilePath))
            {
                HashBuildPurlin = ParseBuildPurlinFile(strBuildPurlinFilePath, ref BuildPurlin);
            }
            // Example: a file with FilArrange and FilSpan but no FilDivNum triggers the fallback.
            // Only FilDivNum and FilMinPitch are then taken from the frame.
            if (HasMissingLayoutKeys(HashBuildPurlin))//読み込まれなかったBuildPurlinがあったら
            {
                string strBuildFrameFilePath = "";
                // The frame file is read into the static BuildFrame. When no frame file path is
                // found, BuildFrame keeps whatever it held, and those values are still applied.
                if (pmtd_Get_FilePath(vstrPath, "LNP-BuildFrame" + ".Xml", out strBuildFrameFilePath))
                {
                    ReadFrameItems(strBuildFrameFilePath, ref BuildFrame);
                }
                // Writes into the static BuildPurlin field, the object that was just parsed.
                ApplyPurlinFrameDefaults(HashBuildPurlin, BuildFrame, ref BuildPurlin);
            }

        }

        /// <summary>
        /// 「桁伏図焼付」パラメータ読み込み(手動)
        /// </summary>
        /// <param name="vstrPath"></param>
        /// <param name="robjBuildPurlin"></param>
        public static HashSet<string> xRead_BuildPurlin(string vstrPath, ref zLNPara.ParameterTypes.BuildPurlin robjBuildPurlin)
        {
            // Empty when no purlin file path is found, which makes HasMissingLayoutKeys true and
            // brings in all four frame values.
            HashSet<string> HashBuildPurlin = new HashSet<string>();
            string strFilePath = "";
            if (pmtd_Get_FilePath(vstrPath, "LNP-BuildPurlin" + ".Xml", out strFilePath))
            {
                HashBuildPurlin = ParseBuildPurlinFile(strFilePath, ref robjBuildPurlin);
            }
            // The fallback values are written to robjBuildPurlin.
            if (HasMissingLayoutKeys(HashBuildPurlin))//読み込まれなかったBuildPurlinがあったら
            {
                // This overload also reloads the shared static BuildFrame as a side effect when
                // the frame file is found.
                string strBuildFrameFilePath = "";
                if (pmtd_Get_FilePath(vstrPath, "LNP-BuildFrame" + ".Xml", out strBuildFrameFilePath))
                {
                    ReadFrameItems(strBuildFrameFilePath, ref BuildFrame);
                }
                ApplyPurlinFrameDefaults(HashBuildPurlin, BuildFrame, ref robjBuildPurlin);
            }
            // The set lists only names read from the purlin file. Keys filled from the frame are
            // not added, so callers can tell file values from fallback ones.
            return HashBuildPurlin;
        }

        /// <summary>
        /// 「桁伏図焼付」パラメータ読み込み(手動)
        /// </summary>
        /// <param name="vstrPath"></param>
        /// <param name="robjBuildPurlin"></param>
        public static HashSet<string> xRead_BuildPurlin(string vstrPath, zLNPara.ParameterTypes.BuildFrame vobjBuildFrame, ref zLNPara.ParameterTypes.BuildPurlin robjBuildPurlin)
        {
            // Frame values come from vobjBuildFrame. Neither the static BuildFrame nor the frame
            // file is touched.
            HashSet<string> HashBuildPurlin = new HashSet<string>();
            string strFilePath = "";
            if (pmtd_Get_FilePath(vstrPath, "LNP-BuildPurlin" + ".Xml", out strFilePath))
            {
                HashBuildPurlin = ParseBuildPurlinFile(strFilePath, ref robjBuildPurlin);
            }
            // The supplied frame fills every key that is missing from the file. If the file does
            // not exist, all four keys are overwritten. The target is robjBuildPurlin.
            ApplyPurlinFrameDefaults(HashBuildPurlin, vobjBuildFrame, ref robjBuildPurlin);

            return HashBuildPurlin;
        }

        /// <summary>
        /// Reads a user-suffixed purlin file without any frame fallback, so missing layout keys
        /// keep whatever robjBuildPurlin held. When the file is found, BoltLengList is still reset
        /// by the parse.
        /// </summary>
        public static HashSet<string> xRead_BuildPurlin(string vstrPath, string vstrUserFileName, ref zLNPara.ParameterTypes.BuildPurlin robjBuildPurlin)
        {
            HashSet<string> HashReadItem = new HashSet<string>();
            string strFilePath = "";
            // A suffix of "_A" looks up "LNP-BuildPurlin_A.Xml".
            if (pmtd_Get_FilePath(vstrPath, "LNP-BuildPurlin" + vstrUserFileName + ".Xml", out strFilePath))
            {
                HashReadItem = ParseBuildPurlinFile(strFilePath, ref robjBuildPurlin);
            }
            return HashReadItem;
        }

        /// <summary>
        /// 「桁伏図焼付」パラメータ読み込み(手動)
        /// </summary>
        /// <param name="vstrPath"></param>
        /// <param name="robjBuildPurlin"></param>
        public static HashSet<string> xRead_BuildPurlin(string vstrPath, string vstrUserFileName, HashSet<string> vhsReadItem, ref zLNPara.ParameterTypes.BuildPurlin robjBuildPurlin)
        {
            HashSet<string> HashReadItem = new HashSet<string>();
            string strFilePath = "";
            if (pmtd_Get_FilePath(vstrPath, "LNP-BuildPurlin" + vstrUserFileName + ".Xml", out strFilePath))
            {
                // No frame fallback here either. Items outside vhsReadItem keep robjBuildPurlin's
                // values, apart from BoltLengList, which the filtered parse always resets.
                HashReadItem = ParseBuildPurlinFileFiltered(strFilePath, vhsReadItem, ref robjBuildPurlin);
            }
            return HashReadItem;
        }
        #endregion BuildPurlin パラメータ

        #region BuildPurlin で 使用するもの
        /* 1.桁割付で使用する桁パラメータが桁焼付パラメータにない場合
         *  1) BuildFrame の　FilArrange を取得
         *  2) BuildFrame で　FilArrange ごとの使用パラメータを取得
         *  3) BuildFrame　の　そのパラメータを BuildPurlin に適用させる
         *  本来ならば、BuildPurlinのパラメータを記録するときに一つずつ記入するのだが、
         *  二種類の有り様で記録することをやめて、桁焼付の際に順次入手することにした
         * */

        /// <summary>
        /// 「桁割付」パラメータ
        /// </summary>

        /// <summary>
        /// 「桁焼付」パラメータにないものがあったら最終チェックする
        /// </summary>
        private static void ApplyPurlinFrameDefaults(HashSet<string> vhsReadItem, zLNPara.ParameterTypes.BuildFrame vobjBuildFrame, ref zLNPara.ParameterTypes.BuildPurlin robjBuildPurlin)
        {
            // Maps the frame's layout mode onto the purlin enum, with DivNum becoming Equivalent.
            // Any other frame value keeps the current robjBuildPurlin.FilArrange.
            if (vhsReadItem.Contains("FilArrange") == false)
            {
                /* 割付形式 */
                zLNPara.Enums.BuildPurlin.FilArrange FilArrange = robjBuildPurlin.FilArrange;

                // Example: with neither FilArrange nor FilDivNum in the read set, and a frame set
                // to DivNum with FilDivNum 4, the purlin ends with FilArrange Equivalent and
                // FilDivNum 4.
                switch (vobjBuildFrame.FilArrange)
                {
                    case zLNPara.Enums.BuildFrame.FilArrange.Span:
                        FilArrange = zLNPara.Enums.BuildPurlin.FilArrange.Span;
                        break;
                    case zLNPara.Enums.BuildFrame.FilArrange.Center:
                        FilArrange = zLNPara.Enums.BuildPurlin.FilArrange.Center;
                        break;
                    case zLNPara.Enums.BuildFrame.FilArrange.DivNum:
                        FilArrange = zLNPara.Enums.BuildPurlin.FilArrange.Equivalent;
                        break;
                }
                robjBuildPurlin.FilArrange = FilArrange;
            }

            // Each key is checked separately, so a call made when nothing is missing changes
            // nothing. That is why the overload taking vobjBuildFrame can call this without
            // HasMissingLayoutKeys.
            if (vhsReadItem.Contains("FilDivNum") == false)
            {
                /* 割付数 */
                robjBuildPurlin.FilDivNum = vobjBuildFrame.FilDivNum;
            }

            if (vhsReadItem.Contains("FilSpan") == false)
            {
                /* 割付スパン */
                robjBuildPurlin.FilSpan = vobjBuildFrame.FilSpan;
            }

            // Example: a read set of {FilArrange, FilDivNum, FilSpan} leaves only FilMinPitch to
            // be copied from the frame.
            if ( vhsReadItem.Contains("FilMinPitch") == false)
            {
                /* 最小スペース幅 */
                robjBuildPurlin.FilMinPitch = vobjBuildFrame.FilMinPitch;
            }
        }

        /// <summary>
        /// 「桁焼付」パラメータにないものがあったらフラグを立てる
        /// </summary>
        private static bool HasMissingLayoutKeys(HashSet<string> vhsReadItem)
        {
            // True when at least one of FilArrange, FilDivNum, FilSpan or FilMinPitch is absent.
            // An empty set, as after a missing file, gives true. These four names match the ones
            // ApplyPurlinFrameDefaults fills, so the check and the fill agree.
            bool blnExistUnreadItem = false;
            if (vhsReadItem.Contains("FilArrange") == false)
            {
                blnExistUnreadItem = true;
            }
            if (vhsReadItem.Contains("FilDivNum") == false)
            {
                blnExistUnreadItem = true;
            }
            if (vhsReadItem.Contains("FilSpan") == false)
            {
                blnExistUnreadItem = true;
            }
            if (vhsReadItem.Contains("FilMinPitch") == false)
            {
                blnExistUnreadItem = true;
            }
            return blnExistUnreadItem;
        }
        #endregion BuildPurlin で 使用するもの

        #region BoltLengList (ボルトパラメータ)
        /// <summary>
        /// BoltLenglistを参照し、現在セットされている
        /// 長さをリストに照らし合わせ、
        /// 長くて、かつ最小の長さをもったボルトを返す
        /// </summary>
        /// <param name="rdblLength"></param>
        public static void GetBoltLength(ref double rdblLength)
        {
            // Reads the static BuildPurlin, so lists loaded into other objects by the manual
            // overloads are not seen. With an empty list, the length passed in is returned
            // unchanged.
            if(zLNPara.BuildPurlin.BoltLengList.Count == 0)
            {
                return;
            }
            else if(zLNPara.BuildPurlin.BoltLengList.Count == 1)
            {
                // A single entry is returned whatever was requested: a list {25} turns 40 into 25
                // and 10 into 25.
                rdblLength = zLNPara.BuildPurlin.BoltLengList[0];
                return;
            }
            
            // -1 means no entry shorter than the requested length has been seen yet.
            int intStartIndex = -1;
            bool blnIsEqualBoltLeng = false;
            // When the list is in ascending order, this finds an exact match or the last entry
            // below the request. Example with {20, 25, 30}: a request of 22 leaves index 0, and a
            // request of 25 stops at index 1.
            for (int i = 0; i < zLNPara.BuildPurlin.BoltLengList.Count; i++)
            {
                /* もし、計算された長さがリストの中の長さと等しいとき、 */
                if (zLNPara.BuildPurlin.BoltLengList[i] == rdblLength)
                {
                    blnIsEqualBoltLeng = true;
                    intStartIndex = i;
                    break;
                }

                /* 小さい中で最大の値を見る */
                if (zLNPara.BuildPurlin.BoltLengList[i] < rdblLength)
                {
                    intStartIndex = i;
                }
            }

            // Without an exact match, the index moves one step up to the next entry, except from
            // the last index. With {20, 25, 30}: 22 goes from 0 to 1, giving 25. A request of 10
            // goes from -1 to 0, giving 20. A request of 35 stays on index 2, giving 30.
            if(blnIsEqualBoltLeng == false)
            {
                if (intStartIndex != zLNPara.BuildPurlin.BoltLengList.Count - 1)
                {
                    intStartIndex++;
                }
            }
            // The chosen entry overwrites the caller's variable through ref. With an exact match,
            // such as 25, it is the same value.
            rdblLength = zLNPara.BuildPurlin.BoltLengList[intStartIndex];
        }
        #endregion BoltLengList (ボルトパラメータ)
    }
}
