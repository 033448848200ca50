/*
 * Loads the weld, framing and build-brace parameter files into zLNPara parameter objects, and
 * reads and writes the BuildCore column list, standard rank and CP hole groups as XML. Each public
 * xRead_* overload gets a full path from pmtd_Get_FilePath and, if it gets one, hands it to a
 * private ReadXmlItems overload. That overload streams the file and passes each element name to a
 * per-type dispatcher (ReadWeldElement, rReadXml_Framing or rReadXml_BuildBrace), which stores the
 * value and reports whether it knew the name. The one-argument overloads replace the shared static
 * Weld, Framing or BuildBrace objects; the others fill an object the caller passes by ref and
 * return the set of names that were read. Build-brace reads that use the default file name then
 * take any missing UpSpace or DnSpace from the BuildFrame file. Draft_mpBESp reads the shared
 * BuildBrace, so it only reflects values after a read has filled that object.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace LN
{
    public partial class zLNPara
    {
        /// <summary>
        /// 読み込んだ値を保存するインスタンスの作成
        /// </summary>


        /// <summary>
        /// Reads only the top-level elements whose names appear in vhsReadItem. The returned
        /// set lists the names that ReadWeldElement reported as read, so callers can tell which
        /// values came from the file. On any exception, an error box is shown and the names
        /// gathered so far are returned.
        /// </summary>
        private static HashSet<string> ReadXmlItems(string xmlFile, HashSet<string> vhsReadItem, ref zLNPara.ParameterTypes.Weld ioWeld)
        {

            // Collects only names that the element reader accepted. The set is returned on success
            // and on failure, so a caller can tell which fields in ioWeld came from the file and
            // which kept their earlier values.
            HashSet<string> hsReadItem = new HashSet<string>();

            try
            {
                // The using block disposes the reader and closes the file, both after a normal end
                // of document and when an exception leaves the block for the catch below.
                using (XmlTextReader r = new XmlTextReader(xmlFile))
                {
                    // With no resolver the reader does not fetch external DTDs or entities named
                    // in the file, so reading depends only on the file itself.
                    r.XmlResolver = null;

                    // Read visits every node in document order, including whitespace, end tags and
                    // the children of elements that are not consumed here. Only start elements are
                    // acted on.
                    while (r.Read())
                    {
                        switch (r.NodeType)
                        {
                            case XmlNodeType.Element: // 開始要素

                                bool bRead = true;
                                // LocalName drops any namespace prefix, so an element written as
                                // p:Name is matched as Name.
                                string strElementName = r.LocalName;

                                // An element whose name is not in the filter is left unconsumed,
                                // so the next Read steps into its children, and each child name is
                                // tested against the filter in turn.
                                if (vhsReadItem.Contains(strElementName))
                                {
                                    // The element reader is expected to consume the element's
                                    // content when it recognises the name and to return false for
                                    // names it does not handle; only a true result puts the name
                                    // in the returned set.
                                    bRead = ReadWeldElement(strElementName, r, ref ioWeld);
                                    if (bRead)
                                    {
                                        // HashSet.Add ignores a name already present, so an
                                        // element that appears twice is listed once while its
                                        // field holds the last value read.
                                        hsReadItem.Add(strElementName);
                                    }

                                }
                                break;
                        }
                    }
                }

                return hsReadItem;
            }
            catch
            {
                // Reached when the file cannot be opened, the XML is malformed or a value fails to
                // convert. The box shows the file path followed by a localised message. Fields
                // assigned before the failure keep their new values in ioWeld.
                MessageBox.Show(xmlFile + zR4Language.Res.ファイル読込みエラー_ID20979, zR4Language.Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return hsReadItem;
            }
        }

        /// <summary>
        /// 溶接共通データ
        /// </summary>
        public static void xRead_Weld(string vstrPath)
        {
            // The shared Weld object is replaced before reading, so when the file is not found or
            // an element is missing, those fields keep the values of a newly created Weld rather
            // than values from an earlier read.
            zLNPara.Weld = new LN.zLNPara.ParameterTypes.Weld();

            string stxFilePath = "";
            // pmtd_Get_FilePath reports through its return value whether a path was produced. On
            // false nothing is read and the fresh object from the line above stays as it is.
            if (pmtd_Get_FilePath(vstrPath, @"LNP-Weld.Xml", out stxFilePath))
            {
                // The set of names read is discarded here. Callers that need to know which fields
                // came from the file use the overloads that return it.
                ReadWeldFile(stxFilePath, ref zLNPara.Weld);
            }
        }


        public static HashSet<string> xRead_Weld(string vstrPath, ref zLNPara.ParameterTypes.Weld robjWeld)
        {
            // Stays empty when no path is found, so the caller sees that no field was read from a
            // file.
            HashSet<string> hsReadItems = new HashSet<string>();

            string stxFilePath = "";
            if (pmtd_Get_FilePath(vstrPath, @"LNP-Weld.Xml", out stxFilePath))
            {
                hsReadItems = ReadWeldFile(stxFilePath, ref robjWeld);
            }

            return hsReadItems;
        }

        public static HashSet<string> xRead_Weld(string vstrPath, string vstrUserFileName, ref zLNPara.ParameterTypes.Weld robjWeld)
        {
            HashSet<string> hsReadItems = new HashSet<string>();

            string stxFilePath = "";
            // The user suffix goes between the base name and the extension; for example "_A" gives
            // LNP-Weld_A.Xml.
            if (pmtd_Get_FilePath(vstrPath, @"LNP-Weld" + vstrUserFileName + ".Xml", out stxFilePath))
            {
                hsReadItems = ReadWeldFile(stxFilePath, ref robjWeld);
            }

            return hsReadItems;
        }


        public static HashSet<string> xRead_Weld(string vstrPath, string vstrUserFileName, HashSet<string> vhsReadItem, ref zLNPara.ParameterTypes.Weld robjWeld)
        {
            HashSet<string> hsReadItems = new HashSet<string>();

            string stxFilePath = "";
            if (pmtd_Get_FilePath(vstrPath, @"LNP-Weld" + vstrUserFileName + ".Xml", out stxFilePath))
            {
                // Only names listed in vhsReadItem are read into robjWeld. Other fields keep
                // whatever the caller put in the object before the call.
                hsReadItems = ReadXmlItems(stxFilePath, vhsReadItem, ref robjWeld);
            }

            return hsReadItems;
        }


        /// <summary>
        /// Unfiltered framing reader. It offers every start element to rReadXml_Framing and returns
        /// the names that were accepted; on an exception it shows the same error box and returns
        /// what was gathered so far.
        /// </summary>
        private static HashSet<string> ReadXmlItems(string xmlFile, ref zLNPara.ParameterTypes.Framing ioFraming)
        {

            HashSet<string> hsReadItem = new HashSet<string>();

            try
            {
                using (XmlTextReader r = new XmlTextReader(xmlFile))
                {
                    // As in the weld reader, no external DTD or entity is resolved.
                    r.XmlResolver = null;

                    while (r.Read())
                    {
                        switch (r.NodeType)
                        {
                            case XmlNodeType.Element: // 開始要素
                                bool bRead = true;

                                string strElementName = r.LocalName;

                                // Every start element is passed, including the root element; names
                                // without a case in rReadXml_Framing return false and are not
                                // recorded, so the root never shows up in the returned set.
                                bRead = rReadXml_Framing(strElementName, r, ref ioFraming);

                                if (bRead)
                                {
                                    // Duplicate names are recorded once; the field holds the value
                                    // of the last occurrence.
                                    hsReadItem.Add(strElementName);
                                }
                                break;
                        }
                    }
                }

                return hsReadItem;
            }
            catch
            {
                // A missing file, malformed XML or a failed number or enum conversion ends up
                // here; fields assigned before the failure keep their new values.
                MessageBox.Show(xmlFile + zR4Language.Res.ファイル読込みエラー_ID20979, zR4Language.Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return hsReadItem;
            }
        }

        /// <summary>
        /// Filtered framing reader. It behaves like the overload above but hands an element to
        /// rReadXml_Framing only when its name is in vhsReadItem.
        /// </summary>
        private static HashSet<string> ReadXmlItems(string xmlFile, HashSet<string> vhsReadItem, ref zLNPara.ParameterTypes.Framing ioFraming)
        {

            HashSet<string> hsReadItem = new HashSet<string>();

            try
            {
                using (XmlTextReader r = new XmlTextReader(xmlFile))
                {
                    r.XmlResolver = null;

                    while (r.Read())
                    {
                        switch (r.NodeType)
                        {
                            case XmlNodeType.Element: // 開始要素
                                bool bRead = true;

                                string strElementName = r.LocalName;

                                // Elements not in the filter are not consumed, so the reader moves
                                // into their children and tests those names against the filter
                                // too.
                                if (vhsReadItem.Contains(strElementName))
                                {
                                    bRead = rReadXml_Framing(strElementName, r, ref ioFraming);

                                    if (bRead)
                                    {
                                        hsReadItem.Add(strElementName);
                                    }
                                }
                                break;
                        }
                    }
                }

                return hsReadItem;
            }
            catch
            {
                MessageBox.Show(xmlFile + zR4Language.Res.ファイル読込みエラー_ID20979, zR4Language.Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return hsReadItem;
            }
        }

        /// <summary>
        /// 要素名に合う項目へ値を読込む。知らない要素名は false を返す。
        /// </summary>
        private static bool rReadXml_Framing(string vstrName, XmlTextReader vobjReader, ref ParameterTypes.Framing ioFraming)
        {
            // Starts as true and is cleared only by the default case, so the result is false
            // exactly when the name has no case below.
            bool blnRead = true;

            switch (vstrName)
            {
                // String fields take the element's text as is; an empty element gives an empty
                // string.
                case "Folder"         : ioFraming.Folder = vobjReader.ReadElementContentAsString(); break;
                case "File"           : ioFraming.File = vobjReader.ReadElementContentAsString(); break;
                case "MNCode"         : ioFraming.MNCode = vobjReader.ReadElementContentAsString(); break;
                // ReadElementContentAsDouble parses by XML Schema rules, which use a period as the
                // decimal point whatever the current culture; text that is not a number throws,
                // and ReadXmlItems turns that into the error box.
                case "MScale"         : ioFraming.MScale = vobjReader.ReadElementContentAsDouble(); break;
                // Enum fields go through ReadEnumElement with the target enum type; each case
                // consumes its element, so the outer loop continues after it.
                case "Color"          : ioFraming.Color = ReadEnumElement<Enums.Common.Color>(vobjReader); break;
                case "Span1"          : ioFraming.Span1 = vobjReader.ReadElementContentAsDouble(); break;
                case "KPDim"          : ioFraming.KPDim = ReadEnumElement<Enums.Framing.KPDim>(vobjReader); break;
                case "CPStyle"        : ioFraming.CPStyle = ReadEnumElement<Enums.Framing.CPStyle>(vobjReader); break;
                case "CPStyleR"       : ioFraming.CPStyleR = ReadEnumElement<Enums.Framing.CPStyleR>(vobjReader); break;
                case "CDraw"          : ioFraming.CDraw = ReadEnumElement<Enums.Framing.CDraw>(vobjReader); break;
                case "CCDim"          : ioFraming.CCDim = ReadEnumElement<Enums.Framing.CCDim>(vobjReader); break;
                case "CCPos"          : ioFraming.CCPos = ReadEnumElement<Enums.Framing.CCPos>(vobjReader); break;
                case "CPLimit"        : ioFraming.CPLimit = vobjReader.ReadElementContentAsDouble(); break;
                case "PDraw"          : ioFraming.PDraw = ReadEnumElement<Enums.Framing.PDraw>(vobjReader); break;
                case "PCDim"          : ioFraming.PCDim = ReadEnumElement<Enums.Framing.PCDim>(vobjReader); break;
                case "PCDimMode"      : ioFraming.PCDimMode = ReadEnumElement<Enums.Framing.PCDimMode>(vobjReader); break;
                case "PCPos"          : ioFraming.PCPos = ReadEnumElement<Enums.Framing.PCPos>(vobjReader); break;
                case "PPLimit"        : ioFraming.PPLimit = vobjReader.ReadElementContentAsDouble(); break;
                case "GJDim"          : ioFraming.GJDim = ReadEnumElement<Enums.Framing.GJDim>(vobjReader); break;
                case "GJDimMode"      : ioFraming.GJDimMode = ReadEnumElement<Enums.Framing.GJDimMode>(vobjReader); break;
                case "GJDimStyle"     : ioFraming.GJDimStyle = ReadEnumElement<Enums.Framing.GJDimStyle>(vobjReader); break;
                case "GJXSpan"        : ioFraming.GJXSpan = vobjReader.ReadElementContentAsDouble(); break;
                case "GJYSpan"        : ioFraming.GJYSpan = vobjReader.ReadElementContentAsDouble(); break;
                case "BSDim"          : ioFraming.BSDim = ReadEnumElement<Enums.Framing.BSDim>(vobjReader); break;
                case "BSDimMode"      : ioFraming.BSDimMode = ReadEnumElement<Enums.Framing.BSDimMode>(vobjReader); break;
                case "BSDPos"         : ioFraming.BSDPos = ReadEnumElement<Enums.Framing.BSDPos>(vobjReader); break;
                case "GJCBasis"       : ioFraming.GJCBasis = ReadEnumElement<Enums.Framing.GJCBasis>(vobjReader); break;
                case "GJGBasis"       : ioFraming.GJGBasis = ReadEnumElement<Enums.Framing.GJGBasis>(vobjReader); break;
                case "JSSpace"        : ioFraming.JSSpace = vobjReader.ReadElementContentAsDouble(); break;
                case "JSScale"        : ioFraming.JSScale = vobjReader.ReadElementContentAsDouble(); break;
                case "JGSpace"        : ioFraming.JGSpace = vobjReader.ReadElementContentAsDouble(); break;
                case "JGScale"        : ioFraming.JGScale = vobjReader.ReadElementContentAsDouble(); break;
                case "JBSpace"        : ioFraming.JBSpace = vobjReader.ReadElementContentAsDouble(); break;
                case "JBScale"        : ioFraming.JBScale = vobjReader.ReadElementContentAsDouble(); break;
                case "MstGSwap"       : ioFraming.MstGSwap = vobjReader.ReadElementContentAsString(); break;
                case "JHMark"         : ioFraming.JHMark = ReadEnumElement<Enums.Framing.JHMark>(vobjReader); break;
                case "CMark"          : ioFraming.CMark = vobjReader.ReadElementContentAsString(); break;
                case "CMarkPos"       : ioFraming.CMarkPos = ReadEnumElement<Enums.Framing.CMarkPos>(vobjReader); break;
                case "CMarkFL"        : ioFraming.CMarkFL = ReadEnumElement<Enums.Framing.CMarkFL>(vobjReader); break;
                case "PMark"          : ioFraming.PMark = vobjReader.ReadElementContentAsString(); break;
                case "PMInfo"         : ioFraming.PMInfo = ReadEnumElement<Enums.Framing.PMInfo>(vobjReader); break;
                case "GMark"          : ioFraming.GMark = vobjReader.ReadElementContentAsString(); break;
                case "GMPos"          : ioFraming.GMPos = ReadEnumElement<Enums.Framing.GMPos>(vobjReader); break;
                case "BrMark"         : ioFraming.BrMark = vobjReader.ReadElementContentAsString(); break;
                case "BMark"          : ioFraming.BMark = vobjReader.ReadElementContentAsString(); break;
                case "BMPos"          : ioFraming.BMPos = ReadEnumElement<Enums.Framing.BMPos>(vobjReader); break;
                case "StMark"         : ioFraming.StMark = vobjReader.ReadElementContentAsString(); break;
                case "StMPos"         : ioFraming.StMPos = ReadEnumElement<Enums.Framing.StMPos>(vobjReader); break;
                case "PuInfo"         : ioFraming.PuInfo = ReadEnumElement<Enums.Framing.PuInfo>(vobjReader); break;
                case "PuBzMark"       : ioFraming.PuBzMark = vobjReader.ReadElementContentAsString(); break;
                case "PuMPos"         : ioFraming.PuMPos = ReadEnumElement<Enums.Framing.PuMPos>(vobjReader); break;
                case "PuMarkViewRule" : ioFraming.PuMarkViewRule = ReadEnumElement<Enums.Framing.PuMarkViewRule>(vobjReader); break;
                case "PuMarkViewStr"  : ioFraming.PuMarkViewStr = vobjReader.ReadElementContentAsString(); break;
                case "PuPcMark"       : ioFraming.PuPcMark = vobjReader.ReadElementContentAsString(); break;
                case "DbcPLine"       : ioFraming.DbcPLine = ReadEnumElement<Enums.Framing.DbcPLine>(vobjReader); break;
                case "GBLen"          : ioFraming.GBLen = ReadEnumElement<Enums.Framing.GBLen>(vobjReader); break;
                case "GBLenPos"       : ioFraming.GBLenPos = ReadEnumElement<Enums.Framing.GBLenPos>(vobjReader); break;
                case "GBPat"          : ioFraming.GBPat = ReadEnumElement<Enums.Framing.GBPat>(vobjReader); break;
                case "ThDia"          : ioFraming.ThDia = ReadEnumElement<Enums.Framing.ThDia>(vobjReader); break;
                case "GBJoint"        : ioFraming.GBJoint = ReadEnumElement<Enums.Framing.GBJoint>(vobjReader); break;
                case "GBNJoint"       : ioFraming.GBNJoint = vobjReader.ReadElementContentAsString(); break;
                case "GBSJoint"       : ioFraming.GBSJoint = ReadEnumElement<Enums.Framing.GBSJoint>(vobjReader); break;
                case "GBFit"          : ioFraming.GBFit = ReadEnumElement<Enums.Framing.GBFit>(vobjReader); break;
                case "GBud"           : ioFraming.GBud = ReadEnumElement<Enums.Framing.GBud>(vobjReader); break;
                case "GBudPos"        : ioFraming.GBudPos = ReadEnumElement<Enums.Framing.GBudPos>(vobjReader); break;
                case "GBudZero"       : ioFraming.GBudZero = ReadEnumElement<Enums.Framing.GBudZero>(vobjReader); break;
                case "BrcParts"       : ioFraming.BrcParts = ReadEnumElement<Enums.Framing.BrcParts>(vobjReader); break;
                case "BrcMark"        : ioFraming.BrcMark = vobjReader.ReadElementContentAsString(); break;
                case "BrcDim"         : ioFraming.BrcDim = ReadEnumElement<Enums.Framing.BrcDim>(vobjReader); break;
                case "BrcPos"         : ioFraming.BrcPos = ReadEnumElement<Enums.Framing.BrcPos>(vobjReader); break;
                case "BrcDPropo"      : ioFraming.BrcDPropo = ReadEnumElement<Enums.Framing.BrcDPropo>(vobjReader); break;
                case "BrcBPCirc"      : ioFraming.BrcBPCirc = vobjReader.ReadElementContentAsDouble(); break;
                case "BrcSeetUD"      : ioFraming.BrcSeetUD = ReadEnumElement<Enums.Framing.BrcSeetUD>(vobjReader); break;
                case "BrcSeetPat"     : ioFraming.BrcSeetPat = ReadEnumElement<Enums.Framing.BrcSeetPat>(vobjReader); break;
                case "MainMatGray"    : ioFraming.MainMatGray = ReadEnumElement<Enums.Framing.MainMatGray>(vobjReader); break;
                case "SecDimBasis"    : ioFraming.SecDimBasis = ReadEnumElement<Enums.Framing.SecDimBasis>(vobjReader); break;
                case "SlvMarkAng"     : ioFraming.SlvMarkAng = ReadEnumElement<Enums.Framing.SlvMarkAng>(vobjReader); break;
                // SlvInfo and SecRBzInfo further down both use the shared Mat2Info enum, so the
                // same stored values are valid for both.
                case "SlvInfo"        : ioFraming.SlvInfo = ReadEnumElement<Enums.Framing.Mat2Info>(vobjReader); break;
                case "SlvMark"        : ioFraming.SlvMark = ReadEnumElement<Enums.Framing.SlvMark>(vobjReader); break;
                case "SlvMarkCPL"     : ioFraming.SlvMarkCPL = ReadEnumElement<Enums.Framing.SlvMarkCPL>(vobjReader); break;
                case "SlvMarkUD"      : ioFraming.SlvMarkUD = ReadEnumElement<Enums.Framing.SlvMarkUD>(vobjReader); break;
                case "SecRBz"         : ioFraming.SecRBz = ReadEnumElement<Enums.Framing.SecRBz>(vobjReader); break;
                case "SecRBzInfo"     : ioFraming.SecRBzInfo = ReadEnumElement<Enums.Framing.Mat2Info>(vobjReader); break;
                case "SecRBzInfoPos"  : ioFraming.SecRBzInfoPos = ReadEnumElement<Enums.Framing.SecRBzInfoPos>(vobjReader); break;
                case "SecCovPL"       : ioFraming.SecCovPL = ReadEnumElement<Enums.Framing.SecCovPL>(vobjReader); break;
                case "SecDeckPiece"   : ioFraming.SecDeckPiece = ReadEnumElement<Enums.Framing.SecDeckPiece>(vobjReader); break;
                // SecHangPiece and the following SecNetHook share the SecPieceInfo enum type.
                case "SecHangPiece"   : ioFraming.SecHangPiece = ReadEnumElement<Enums.Framing.SecPieceInfo>(vobjReader); break;
                case "SecNetHook"     : ioFraming.SecNetHook = ReadEnumElement<Enums.Framing.SecPieceInfo>(vobjReader); break;
                case "SecHoleSet"     : ioFraming.SecHoleSet = ReadEnumElement<Enums.Framing.SecHoleSet>(vobjReader); break;
                case "SecKanzashi"    : ioFraming.SecKanzashi = ReadEnumElement<Enums.Framing.SecKanzashi>(vobjReader); break;
                case "SecHighstage"   : ioFraming.SecHighstage = ReadEnumElement<Enums.Framing.SecHighstage>(vobjReader); break;
                case "SecSepHole"     : ioFraming.SecSepHole = ReadEnumElement<Enums.Framing.SecSepHole>(vobjReader); break;
                case "SRCMortar"      : ioFraming.SRCMortar = ReadEnumElement<Enums.Framing.SRCMortar>(vobjReader); break;
                case "SecTempPiece"   : ioFraming.SecTempPiece = ReadEnumElement<Enums.Framing.SecTempPiece>(vobjReader); break;
                case "SecWeatherboard": ioFraming.SecWeatherboard = ReadEnumElement<Enums.Framing.SecWeatherboard>(vobjReader); break;
                case "SecStudBeam"    : ioFraming.SecStudBeam = ReadEnumElement<Enums.Framing.SecStudBeam>(vobjReader); break;
                case "SecSpShp"       : ioFraming.SecSpShp = ReadEnumElement<Enums.Framing.SecSpShp>(vobjReader); break;
                case "CPLine"         : ioFraming.CPLine = ReadEnumElement<Enums.Framing.CPLine>(vobjReader); break;
                case "GBLine"         : ioFraming.GBLine = ReadEnumElement<Enums.Framing.GBLine>(vobjReader); break;
                case "CPLineFlg"      : ioFraming.CPLineFlg = ReadEnumElement<Enums.Framing.CPLineFlg>(vobjReader); break;
                case "GBLineFlg"      : ioFraming.GBLineFlg = ReadEnumElement<Enums.Framing.GBLineFlg>(vobjReader); break;
                case "GBLinePos"      : ioFraming.GBLinePos = ReadEnumElement<Enums.Framing.GBLinePos>(vobjReader); break;
                case "GBHide"         : ioFraming.GBHide = ReadEnumElement<Enums.Framing.GBHide>(vobjReader); break;
                // A new Framing_List replaces any earlier one before its children are read, so
                // list fields missing from the file take the new object's values instead of
                // keeping earlier ones; ReadGroupElement hands each child to
                // ReadFramingListElement.
                case "List"           : ioFraming.List = new ParameterTypes.Framing_List(); ReadGroupElement(vobjReader, ref ioFraming.List, ReadFramingListElement); break;
                // Same pattern as List: a new Framing_SRCList is created, then its children are
                // read through ReadFramingSRCListElement.
                case "SRCList"        : ioFraming.SRCList = new ParameterTypes.Framing_SRCList(); ReadGroupElement(vobjReader, ref ioFraming.SRCList, ReadFramingSRCListElement); break;
                // Unknown names return false without reading, so the caller does not record them
                // and the reader is left on the element's start tag.
                default               : blnRead = false; break;
            }

            return blnRead;
        }

        /// <summary>
        /// 「List」グループの子要素を読込む。
        /// </summary>
        private static bool ReadFramingListElement(string vstrName, XmlTextReader vobjReader, ref ParameterTypes.Framing_List robjList)
        {
            // The result is false only for names without a case, which tells the group reader that
            // the child was not recognised.
            bool blnRead = true;

            switch (vstrName)
            {
                case "LPos"        : robjList.LPos = ReadEnumElement<Enums.Framing.LPos>(vobjReader); break;
                // Values such as LSName, LSParts and LSJoint are read as doubles even though their
                // names suggest text; the file must hold numbers here or the conversion throws.
                case "LSName"      : robjList.LSName = vobjReader.ReadElementContentAsDouble(); break;
                case "LSParts"     : robjList.LSParts = vobjReader.ReadElementContentAsDouble(); break;
                case "LSJoint"     : robjList.LSJoint = vobjReader.ReadElementContentAsDouble(); break;
                case "LSRemark"    : robjList.LSRemark = vobjReader.ReadElementContentAsDouble(); break;
                case "LSHeight"    : robjList.LSHeight = vobjReader.ReadElementContentAsDouble(); break;
                // The int is cast to short; in the default unchecked context only the low 16 bits
                // are kept, so 40000 would become -25536.
                case "LSpace"      : robjList.LSpace = (short)vobjReader.ReadElementContentAsInt(); break;
                case "LMax"        : robjList.LMax = (short)vobjReader.ReadElementContentAsInt(); break;
                case "LBzHnc"      : robjList.LBzHnc = ReadEnumElement<Enums.Framing.LBzHnc>(vobjReader); break;
                case "LBzBrk"      : robjList.LBzBrk = ReadEnumElement<Enums.Framing.LBzBrk>(vobjReader); break;
                case "LCPStyle"    : robjList.LCPStyle = ReadEnumElement<Enums.Framing.LCPStyle>(vobjReader); break;
                case "LBzZai"      : robjList.LBzZai = ReadEnumElement<Enums.Framing.LBzZai>(vobjReader); break;
                case "LBzSort"     : robjList.LBzSort = ReadEnumElement<Enums.Framing.LBzSort>(vobjReader); break;
                case "LBzSortOrder": robjList.LBzSortOrder = ReadEnumElement<Enums.Framing.LBzSortOrder>(vobjReader); break;
                case "LBzJointSort": robjList.LBzJointSort = ReadEnumElement<Enums.Framing.LBzJointSort>(vobjReader); break;
                case "LbzBeamType" : robjList.LbzBeamType = ReadEnumElement<Enums.Framing.LbzBeamType>(vobjReader); break;
                default            : blnRead = false; break;
            }

            return blnRead;
        }

        /// <summary>
        /// 「SRCList」グループの子要素を読込む。
        /// </summary>
        private static bool ReadFramingSRCListElement(string vstrName, XmlTextReader vobjReader, ref ParameterTypes.Framing_SRCList robjSRCList)
        {
            // Returns false for any child name without a case, in the same way as the List element
            // reader.
            bool blnRead = true;

            switch (vstrName)
            {
                case "SRCLPos"  : robjSRCList.SRCLPos = ReadEnumElement<Enums.Framing.SRCLPos>(vobjReader); break;
                case "SRCLPos2" : robjSRCList.SRCLPos2 = ReadEnumElement<Enums.Framing.SRCLPos2>(vobjReader); break;
                // Read as an int and narrowed to short in the same way as LSpace and LMax.
                case "SRCLCol"  : robjSRCList.SRCLCol = (short)vobjReader.ReadElementContentAsInt(); break;
                case "SRCLScale": robjSRCList.SRCLScale = vobjReader.ReadElementContentAsDouble(); break;
                case "SRCLVSize": robjSRCList.SRCLVSize = vobjReader.ReadElementContentAsDouble(); break;
                case "SRCLHSize": robjSRCList.SRCLHSize = vobjReader.ReadElementContentAsDouble(); break;
                case "SRCLSpace": robjSRCList.SRCLSpace = vobjReader.ReadElementContentAsDouble(); break;
                case "SRCLStyle": robjSRCList.SRCLStyle = ReadEnumElement<Enums.Framing.SRCLStyle>(vobjReader); break;
                case "SRCLBand" : robjSRCList.SRCLBand = ReadEnumElement<Enums.Framing.SRCLBand>(vobjReader); break;
                default         : blnRead = false; break;
            }

            return blnRead;
        }

        /// <summary>
        /// ブレース/スタッド共通データ
        /// </summary>
        public static void xRead_Framing(string vstrPath)
        {
            // The shared Framing object is replaced before reading, so fields missing from the
            // file keep the new object's values.
            zLNPara.Framing = new LN.zLNPara.ParameterTypes.Framing();

            string stxFilePath = "";
            if (pmtd_Get_FilePath(vstrPath, @"LNP-Framing.Xml", out stxFilePath))
            {
                // The returned name set is not used by this overload.
                ReadXmlItems(stxFilePath, ref zLNPara.Framing);
            }
        }

        public static HashSet<string> xRead_Framing(string vstrPath, ref zLNPara.ParameterTypes.Framing robjFraming)
        {
            // Stays empty when pmtd_Get_FilePath finds no file.
            HashSet<string> hsReadItems = new HashSet<string>();

            string stxFilePath = "";
            if (pmtd_Get_FilePath(vstrPath, @"LNP-Framing.Xml", out stxFilePath))
            {
                hsReadItems = ReadXmlItems(stxFilePath, ref robjFraming);
            }

            return hsReadItems;
        }

        public static HashSet<string> xRead_Framing(string vstrPath, string vstrUserFileName, ref zLNPara.ParameterTypes.Framing robjFraming)
        {
            HashSet<string> hsReadItems = new HashSet<string>();

            string stxFilePath = "";
            // The user suffix is inserted before .Xml, as in the weld overloads.
            if (pmtd_Get_FilePath(vstrPath, @"LNP-Framing" + vstrUserFileName + ".Xml", out stxFilePath))
            {
                hsReadItems = ReadXmlItems(stxFilePath, ref robjFraming);
            }

            return hsReadItems;
        }


        public static HashSet<string> xRead_Framing(string vstrPath, string vstrUserFileName, HashSet<string> vhsReadItme, ref zLNPara.ParameterTypes.Framing robjFraming)
        {
            HashSet<string> hsReadItems = new HashSet<string>();

            string stxFilePath = "";
            if (pmtd_Get_FilePath(vstrPath, @"LNP-Framing" + vstrUserFileName + ".Xml", out stxFilePath))
            {
                // Only elements named in vhsReadItme are read; other fields of robjFraming are
                // left as the caller supplied them.
                hsReadItems = ReadXmlItems(stxFilePath, vhsReadItme, ref robjFraming);
            }

            return hsReadItems;
        }

        /// <summary>
        /// Unfiltered build-brace reader; every start element, root included, is offered to
        /// rReadXml_BuildBrace and accepted names are collected.
        /// </summary>
        private static HashSet<string> ReadXmlItems(string xmlFile, ref zLNPara.ParameterTypes.BuildBrace ioBuildBrace)
        {

            HashSet<string> hsReadItem = new HashSet<string>();

            try
            {
                using (XmlTextReader r = new XmlTextReader(xmlFile))
                {
                    r.XmlResolver = null;

                    while (r.Read())
                    {
                        switch (r.NodeType)
                        {
                            case XmlNodeType.Element: // 開始要素
                                bool bRead = true;

                                string strElementName = r.LocalName;

                                // A false result from rReadXml_BuildBrace leaves the element
                                // unread, so the loop goes on into its children.
                                bRead = rReadXml_BuildBrace(strElementName, r, ref ioBuildBrace);

                                if (bRead)
                                {
                                    hsReadItem.Add(strElementName);
                                }
                                break;
                        }
                    }
                }

                return hsReadItem;
            }
            catch
            {
                // Same error handling as the other readers: a message box, then the names gathered
                // so far. xRead_BuildBrace then treats any field not in that set as missing.
                MessageBox.Show(xmlFile + zR4Language.Res.ファイル読込みエラー_ID20979, zR4Language.Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return hsReadItem;
            }
        }

        /// <summary>
        /// Filtered build-brace reader: only names in vhsReadItem are passed to
        /// rReadXml_BuildBrace.
        /// </summary>
        private static HashSet<string> ReadXmlItems(string xmlFile, HashSet<string> vhsReadItem, ref zLNPara.ParameterTypes.BuildBrace ioBuildBrace)
        {

            HashSet<string> hsReadItem = new HashSet<string>();

            try
            {
                using (XmlTextReader r = new XmlTextReader(xmlFile))
                {
                    r.XmlResolver = null;

                    while (r.Read())
                    {
                        switch (r.NodeType)
                        {
                            case XmlNodeType.Element: // 開始要素
                                bool bRead = true;

                                string strElementName = r.LocalName;

                                // Non-listed elements are stepped into rather than skipped, so
                                // their child names are also checked.
                                if (vhsReadItem.Contains(strElementName))
                                {
                                    bRead = rReadXml_BuildBrace(strElementName, r, ref ioBuildBrace);

                                    if (bRead)
                                    {
                                        hsReadItem.Add(strElementName);
                                    }
                                }
                                break;
                        }
                    }
                }

                return hsReadItem;
            }
            catch
            {
                MessageBox.Show(xmlFile + zR4Language.Res.ファイル読込みエラー_ID20979, zR4Language.Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return hsReadItem;
            }
        }

        /// <summary>
        /// 要素名に合う項目へ値を読込む。知らない要素名は false を返す。
        /// </summary>
        private static bool rReadXml_BuildBrace(string vstrName, XmlTextReader vobjReader, ref ParameterTypes.BuildBrace ioBuildBrace)
        {
            bool blnRead = true;

            switch (vstrName)
            {
                case "LenCom"     : ioBuildBrace.LenCom = ReadEnumElement<Enums.BuildBrace.LenCom>(vobjReader); break;
                // LenAdjust and LenCut are read as int; text with a fractional part such as 2.5
                // fails the conversion and ends the whole read in the caller's catch.
                case "LenAdjust"  : ioBuildBrace.LenAdjust = vobjReader.ReadElementContentAsInt(); break;
                case "LenCut"     : ioBuildBrace.LenCut = vobjReader.ReadElementContentAsInt(); break;
                case "ColSpan"    : ioBuildBrace.ColSpan = ReadEnumElement<Enums.BuildBrace.ColSpan>(vobjReader); break;
                case "LenComTh"   : ioBuildBrace.LenComTh = ReadEnumElement<Enums.BuildBrace.LenComTh>(vobjReader); break;
                // Doubles such as RBGosa use XML Schema parsing, with a period as the decimal
                // point.
                case "RBGosa"     : ioBuildBrace.RBGosa = vobjReader.ReadElementContentAsDouble(); break;
                case "RBCount"    : ioBuildBrace.RBCount = ReadEnumElement<Enums.BuildBrace.RBCount>(vobjReader); break;
                case "TSSpan"     : ioBuildBrace.TSSpan = ReadEnumElement<Enums.BuildBrace.TSSpan>(vobjReader); break;
                case "BkStPL"     : ioBuildBrace.BkStPL = ReadEnumElement<Enums.BuildBrace.BkStPL>(vobjReader); break;
                case "BkStPLThick": ioBuildBrace.BkStPLThick = vobjReader.ReadElementContentAsDouble(); break;
                case "BRSpace"    : ioBuildBrace.BRSpace = vobjReader.ReadElementContentAsDouble(); break;
                case "BESpFLG1"   : ioBuildBrace.BESpFLG1 = vobjReader.ReadElementContentAsDouble(); break;
                case "BESpFLG2"   : ioBuildBrace.BESpFLG2 = vobjReader.ReadElementContentAsDouble(); break;
                case "BESpDn"     : ioBuildBrace.BESpDn = vobjReader.ReadElementContentAsDouble(); break;
                case "BESpMd"     : ioBuildBrace.BESpMd = vobjReader.ReadElementContentAsDouble(); break;
                case "BESpUp"     : ioBuildBrace.BESpUp = vobjReader.ReadElementContentAsDouble(); break;
                case "GosaBrace"  : ioBuildBrace.GosaBrace = vobjReader.ReadElementContentAsDouble(); break;
                case "StWebBasis" : ioBuildBrace.StWebBasis = ReadEnumElement<Enums.BuildBrace.StWebBasis>(vobjReader); break;
                case "StWebSpan"  : ioBuildBrace.StWebSpan = ReadEnumElement<Enums.BuildBrace.StWebSpan>(vobjReader); break;
                case "BsAngle"    : ioBuildBrace.BsAngle = ReadEnumElement<Enums.BuildBrace.BsAngle>(vobjReader); break;
                case "Sc"         : ioBuildBrace.Sc = ReadEnumElement<Enums.BuildBrace.Sc>(vobjReader); break;
                case "ScDia"      : ioBuildBrace.ScDia = vobjReader.ReadElementContentAsDouble(); break;
                // UpSpace and DnSpace are the two names that FillBraceSpaces looks for in the
                // returned set; when either is missing from the file, it is filled from the
                // BuildFrame file.
                case "UpSpace"    : ioBuildBrace.UpSpace = vobjReader.ReadElementContentAsDouble(); break;
                case "DnSpace"    : ioBuildBrace.DnSpace = vobjReader.ReadElementContentAsDouble(); break;
                case "EdgeH"      : ioBuildBrace.EdgeH = vobjReader.ReadElementContentAsDouble(); break;
                case "EdgeAng"    : ioBuildBrace.EdgeAng = vobjReader.ReadElementContentAsDouble(); break;
                case "ArrMark"    : ioBuildBrace.ArrMark = ReadEnumElement<Enums.BuildBrace.ArrMark>(vobjReader); break;
                case "KPMark"     : ioBuildBrace.KPMark = ReadEnumElement<Enums.BuildBrace.KPMark>(vobjReader); break;
                case "FLMark"     : ioBuildBrace.FLMark = ReadEnumElement<Enums.BuildBrace.FLMark>(vobjReader); break;
                case "AdMark"     : ioBuildBrace.AdMark = vobjReader.ReadElementContentAsDouble(); break;
                case "AdMarkAPos" : ioBuildBrace.AdMarkAPos = ReadEnumElement<Enums.BuildBrace.AdMarkAPos>(vobjReader); break;
                case "TSUpMark"   : ioBuildBrace.TSUpMark = ReadEnumElement<Enums.BuildBrace.TSUpMark>(vobjReader); break;
                // A new list replaces the previous StrutSet, so if StrutSet appears twice only the
                // struts of the last one remain; each child is handed to ReadStrutSetItem.
                case "StrutSet"   : ioBuildBrace.StrutSet = new List<ParameterTypes.BuildBrace.Strut>(); ReadGroupElement(vobjReader, ref ioBuildBrace.StrutSet, ReadStrutSetItem); break;
                default           : blnRead = false; break;
            }

            return blnRead;
        }

        /// <summary>
        /// 「StrutSet」の火打ち1個(子要素「Strut」)を読込んで追加する。
        /// </summary>
        private static bool ReadStrutSetItem(string vstrName, XmlTextReader vobjReader, ref List<ParameterTypes.BuildBrace.Strut> rcolStrutSet)
        {
            // A new Strut for each call means StrutFH or StrutEdge missing from the XML keep the
            // values of a newly created Strut.
            ParameterTypes.BuildBrace.Strut objStrut = new ParameterTypes.BuildBrace.Strut();
            // The child element's own children are read through ReadStrutElement into objStrut.
            ReadGroupElement(vobjReader, ref objStrut, ReadStrutElement);
            // vstrName is not checked, so each child passed in becomes one entry, in file order,
            // whatever its element name is.
            rcolStrutSet.Add(objStrut);
            // Always true, so a child of StrutSet is never reported as unknown.
            return true;
        }

        /// <summary>
        /// 火打ち1個の子要素を読込む。
        /// </summary>
        private static bool ReadStrutElement(string vstrName, XmlTextReader vobjReader, ref ParameterTypes.BuildBrace.Strut robjStrut)
        {
            // Unknown names inside a strut give false and leave those values unread.
            bool blnRead = true;

            switch (vstrName)
            {
                case "StrutFH"  : robjStrut.StrutFH = vobjReader.ReadElementContentAsDouble(); break;
                case "StrutEdge": robjStrut.StrutEdge = vobjReader.ReadElementContentAsDouble(); break;
                default         : blnRead = false; break;
            }

            return blnRead;
        }

        public static void xRead_BuildBrace(string vstrPath)
        {
            // The shared BuildBrace is replaced first, so fields absent from the file keep the new
            // object's values unless FillBraceSpaces supplies them.
            zLNPara.BuildBrace = new LN.zLNPara.ParameterTypes.BuildBrace();

            // Stays empty when the file is not found, and FillBraceSpaces then fills both UpSpace
            // and DnSpace from BuildFrame.
            HashSet<string> hsReadItem = new HashSet<string>();

            string stxFilePath = "";
            if (pmtd_Get_FilePath(vstrPath, @"LNP-BuildBrace.Xml", out stxFilePath))
            {
                hsReadItem = ReadXmlItems(stxFilePath, ref zLNPara.BuildBrace);
            }

            // Runs even when LNP-BuildBrace.Xml was not found, so the shared object always gets
            // its spacing from BuildFrame unless both values were read.
            FillBraceSpaces(hsReadItem, vstrPath, ref zLNPara.BuildBrace);
        }

        public static HashSet<string> xRead_BuildBrace(string vstrPath, ref zLNPara.ParameterTypes.BuildBrace robjBuildBrace)
        {
            HashSet<string> hsReadItems = new HashSet<string>();

            string stxFilePath = "";
            if (pmtd_Get_FilePath(vstrPath, @"LNP-BuildBrace.Xml", out stxFilePath))
            {
                hsReadItems = ReadXmlItems(stxFilePath, ref robjBuildBrace);
            }

            // The fill uses hsReadItems, so values filled from BuildFrame are not added to the
            // set; a caller still sees UpSpace or DnSpace as not read from this file.
            FillBraceSpaces(hsReadItems, vstrPath, ref robjBuildBrace);

            return hsReadItems;
        }

        public static HashSet<string> xRead_BuildBrace(string vstrPath, string vstrUserFileName, ref zLNPara.ParameterTypes.BuildBrace robjBuildBrace)
        {
            HashSet<string> hsReadItems = new HashSet<string>();

            string stxFilePath = "";
            if (pmtd_Get_FilePath(vstrPath, @"LNP-BuildBrace" + vstrUserFileName + ".Xml", out stxFilePath))
            {
                // The user-file overloads do not call FillBraceSpaces, so a missing UpSpace or
                // DnSpace keeps whatever robjBuildBrace held before the call.
                hsReadItems = ReadXmlItems(stxFilePath, ref robjBuildBrace);
            }
            return hsReadItems;
        }


        public static HashSet<string> xRead_BuildBrace(string vstrPath, string vstrUserFileName, HashSet<string> vhsReadItem, ref zLNPara.ParameterTypes.BuildBrace robjBuildBrace)
        {
            HashSet<string> hsReadItems = new HashSet<string>();

            string stxFilePath = "";
            if (pmtd_Get_FilePath(vstrPath, @"LNP-BuildBrace" + vstrUserFileName + ".Xml", out stxFilePath))
            {
                // Filtered read with no BuildFrame fill; fields not requested or not found are
                // left as the caller supplied them.
                hsReadItems = ReadXmlItems(stxFilePath, vhsReadItem, ref robjBuildBrace);
            }

            return hsReadItems;
        }

        /// <summary>
        /// BuildFrameを読み込んで未入力のデータを作成する
        /// </summary>
        private static void FillBraceSpaces(HashSet<string> rhsReadItems, string vstrPath, ref zLNPara.ParameterTypes.BuildBrace ioBuildBrace)
        {
            // UpSpaceが無いとき、または、DnSpaceが無いとき読み込む
            bool bRead = false;
            // A fill is needed when either name is missing. For example, a file with UpSpace but
            // no DnSpace sets bRead, and only DnSpace is taken from BuildFrame below.
            if (rhsReadItems.Contains("UpSpace") == false || rhsReadItems.Contains("DnSpace") == false) { bRead = true; }

            // Both values were read from the file, so BuildFrame is never opened.
            if (bRead == false) { return; }

            // A new BuildFrame is read into here; if LNP-BuildFrame.Xml is not found, the values
            // copied below are those of a newly created BuildFrame.
            zLNPara.ParameterTypes.BuildFrame pBuildFrame = new LN.zLNPara.ParameterTypes.BuildFrame();

            string stxFilePath1 = string.Empty;
            // The BuildFrame file is looked up under the same vstrPath as the brace file, and
            // always under its default name.
            if (pmtd_Get_FilePath(vstrPath, @"LNP-BuildFrame.Xml", out stxFilePath1))
            {
                ReadFrameItems(stxFilePath1, ref pBuildFrame);
            }

            // Each value is copied only when it was not read, so a value that came from the brace
            // file is never overwritten.
            if (rhsReadItems.Contains("UpSpace") == false)
            {
                // UpSpace takes GUpSpace from the frame settings.
                ioBuildBrace.UpSpace = pBuildFrame.GUpSpace;
            }

            if (rhsReadItems.Contains("DnSpace") == false)
            {
                // DnSpace takes GDnSpace from the frame settings.
                ioBuildBrace.DnSpace = pBuildFrame.GDnSpace;
            }
        }

        /// <summary>
        /// BESpの判定
        /// </summary>
        public static double Draft_mpBESp(double vdblFH)
        {

            // Holds the chosen spacing; every path through the branches below assigns it.
            double dblBESp = 0;

            // Reads the shared zLNPara.BuildBrace, so the thresholds are those of the last object
            // assigned there. With BESpFLG1 = 3000 and BESpFLG2 = 6000: an FH of 3000 returns
            // BESpDn, because the bound is inclusive.
            if (vdblFH <= BuildBrace.BESpFLG1)
            {
                dblBESp = BuildBrace.BESpDn;
            }
            else if (vdblFH >= BuildBrace.BESpFLG2)
            {
                dblBESp = BuildBrace.BESpUp;
            }
            else
            {
                // FH strictly between the thresholds, for example 4500, returns BESpMd. If
                // BESpFLG1 is not below BESpFLG2, this branch is never reached.
                dblBESp = BuildBrace.BESpMd;
            }

            return dblBESp;
        }


        //==================================================================
        /*  <コラム配置図データ標準>      */
        public static void xWrite_BuildCore_CRZaiList(List<zLNPara.ParameterTypes.BuildCore.ZaiParams> vcolCRZaip, ref XmlTextWriter robjWriter)
        {
            // Writes one CRZaiList element holding a CRZaiP child for each list item. The caller
            // owns the writer and must have an element open for it to go into; this method neither
            // flushes nor closes it.
            robjWriter.WriteStartElement("CRZaiList");

            // An empty list produces a CRZaiList element with no children.
            foreach (zLNPara.ParameterTypes.BuildCore.ZaiParams f in vcolCRZaip)
            {
                robjWriter.WriteStartElement("CRZaiP");
                // Values are written as ToString text; the readers below accept the seven fields
                // in any order.
                robjWriter.WriteElementString("ColumnID", f.ColumnID.ToString());
                robjWriter.WriteElementString("ODiaID", f.ODiaID.ToString());
                robjWriter.WriteElementString("IDiaID", f.IDiaID.ToString());
                robjWriter.WriteElementString("SideID", f.SideID.ToString());
                robjWriter.WriteElementString("TubeIDiaID", f.TubeIDiaID.ToString());
                robjWriter.WriteElementString("TubeNoIDiaID", f.TubeNoIDiaID.ToString());
                robjWriter.WriteElementString("StiID", f.StiID.ToString());
                // Closes CRZaiP, so each item's fields stay grouped under its own element.
                robjWriter.WriteEndElement();
            }
            // Closes CRZaiList; the readers stop at this end tag.
            robjWriter.WriteEndElement();
        }

        /// <summary>
        /// Same layout as the XmlTextWriter overload, but values go through WriteValue, so the
        /// writer formats them by XML Schema rules.
        /// </summary>
        public static void xWrite_BuildCore_CRZaiList(List<zLNPara.ParameterTypes.BuildCore.ZaiParams> vcolCRZaip, ref XmlWriter robjWriter)
        {
            robjWriter.WriteStartElement("CRZaiList");
            foreach (zLNPara.ParameterTypes.BuildCore.ZaiParams f in vcolCRZaip)
            {
                robjWriter.WriteStartElement("CRZaiP");
                // Each field is written with start, value and end calls so that WriteValue can
                // format it.
                robjWriter.WriteStartElement("ColumnID"); robjWriter.WriteValue(f.ColumnID); robjWriter.WriteEndElement();
                robjWriter.WriteStartElement("ODiaID"); robjWriter.WriteValue(f.ODiaID); robjWriter.WriteEndElement();
                robjWriter.WriteStartElement("IDiaID"); robjWriter.WriteValue(f.IDiaID); robjWriter.WriteEndElement();
                robjWriter.WriteStartElement("SideID"); robjWriter.WriteValue(f.SideID); robjWriter.WriteEndElement();
                robjWriter.WriteStartElement("TubeIDiaID"); robjWriter.WriteValue(f.TubeIDiaID); robjWriter.WriteEndElement();
                robjWriter.WriteStartElement("TubeNoIDiaID"); robjWriter.WriteValue(f.TubeNoIDiaID); robjWriter.WriteEndElement();
                robjWriter.WriteStartElement("StiID"); robjWriter.WriteValue(f.StiID); robjWriter.WriteEndElement();
                robjWriter.WriteEndElement();
            }
            robjWriter.WriteEndElement();
        }

        public static bool xRead_BuildCore_CRZaiList(System.Xml.XmlTextReader vobjReader, out List<zLNPara.ParameterTypes.BuildCore.ZaiParams> rcolCRZaiP)
        {
            // The list is created before anything can throw, so the out value is never null, even
            // when false is returned.
            rcolCRZaiP = new List<zLNPara.ParameterTypes.BuildCore.ZaiParams>();

            try
            {
                //読み込みデータのグループ1
                while (vobjReader.Read())
                {
                    // The caller is expected to have the reader on the CRZaiList start tag at
                    // depth 1, so items are at depth 2 and their fields at depth 3.
                    int iDepth = vobjReader.Depth;
                    // Reaching depth 1 or less means the reader has left the list's content,
                    // either at the CRZaiList end tag or at a following element, so reading stops
                    // without touching the caller's next data.
                    if (iDepth <= 1)
                    {
                        break;
                    }
                    //読み込みデータのグループの1個目
                    if ((vobjReader.NodeType == XmlNodeType.Element && vobjReader.LocalName == "CRZaiP"))
                    {
                        LN.zLNPara.ParameterTypes.BuildCore.ZaiParams cp = new LN.zLNPara.ParameterTypes.BuildCore.ZaiParams();
                        // Records which fields this item actually had, so that the StiID fallback
                        // below can tell a missing StiID from one stored as zero.
                        HashSet<string> hsReadItem = new HashSet<string>();

                        //読み込みデータのグループ2
                        bool bOnNext = false;
                        // When bOnNext is true the current node has not been examined yet, so Read
                        // is skipped; otherwise Read moves to the next node before the switch.
                        while (bOnNext || vobjReader.Read())
                        {
                            // Each case calls ReadElementContentAsInt, which moves the reader past
                            // the element onto the next node. The loop then examines that node
                            // without another Read, so no node is skipped.
                            bOnNext = true;
                            // Whitespace and text nodes have an empty LocalName and fall to
                            // default, as do end tags; only start tags with a known name are read.
                            switch (vobjReader.LocalName)
                            {
                                case "ColumnID":
                                    // A value that is not an integer throws, which ends the whole
                                    // read with false.
                                    cp.ColumnID = vobjReader.ReadElementContentAsInt();
                                    hsReadItem.Add("ColumnID");
                                    break;
                                case "ODiaID":
                                    cp.ODiaID = vobjReader.ReadElementContentAsInt();
                                    hsReadItem.Add("ODiaID");
                                    break;
                                case "IDiaID":
                                    cp.IDiaID = vobjReader.ReadElementContentAsInt();
                                    hsReadItem.Add("IDiaID");
                                    break;
                                case "SideID":
                                    cp.SideID = vobjReader.ReadElementContentAsInt();
                                    hsReadItem.Add("SideID");
                                    break;
                                case "TubeIDiaID":
                                    cp.TubeIDiaID = vobjReader.ReadElementContentAsInt();
                                    hsReadItem.Add("TubeIDiaID");
                                    break;
                                case "TubeNoIDiaID":
                                    cp.TubeNoIDiaID = vobjReader.ReadElementContentAsInt();
                                    hsReadItem.Add("TubeNoIDiaID");
                                    break;
                                case "StiID":
                                    cp.StiID = vobjReader.ReadElementContentAsInt();
                                    hsReadItem.Add("StiID");
                                    break;
                                default:
                                    // Clearing the flag makes the next pass call Read, so a node
                                    // that was not consumed is not examined twice.
                                    bOnNext = false;
                                    break;
                            }

                            //読み込みデータのグループ2の終了フラグ
                            if (vobjReader.NodeType == XmlNodeType.EndElement && vobjReader.Name == "CRZaiP")
                            {
                                //旧バージョンのとき(StiIDが無いとき)、IDiaそのものを配筋図で書く
                                if (!hsReadItem.Contains("StiID"))
                                {
                                    // Example: an item with IDiaID 5 and no StiID gets StiID 5. An
                                    // item that has StiID keeps its own value even if it differs
                                    // from IDiaID.
                                    cp.StiID = cp.IDiaID;
                                }

                                // An item is added only when its CRZaiP end tag is reached, so an
                                // item cut off by an exception is not added.
                                rcolCRZaiP.Add(cp);
                                break;
                            }
                        }
                    }
                    //読み込みデータのグループ1の終了フラグ
                    if (vobjReader.NodeType == XmlNodeType.EndElement && vobjReader.Name == "CRZaiList")
                    {
                        // Ends the read at the list's end tag when that tag is deeper than depth
                        // 1, where the depth check above would not stop it.
                        break;
                    }
                }
            }
            catch
            {
                // The out list keeps the items completed before the failure, but false tells the
                // caller the group was not read in full.
                return false;
            }

            return true;
        }

        /// <summary>
        /// Same contract as the XmlTextReader overload, using IsStartElement instead of a switch on
        /// the current node.
        /// </summary>
        public static bool xRead_BuildCore_CRZaiList(System.Xml.XmlReader vobjReader, out List<zLNPara.ParameterTypes.BuildCore.ZaiParams> rcolCRZaiP)
        {
            // Created first, so the out list is never null.
            rcolCRZaiP = new List<zLNPara.ParameterTypes.BuildCore.ZaiParams>();

            try
            {
                //読み込みデータのグループ1
                while (vobjReader.Read())
                {
                    // Same depth rule as the other overload: the list is expected at depth 1, with
                    // items at depth 2.
                    int iDepth = vobjReader.Depth;
                    if (iDepth <= 1)
                    {
                        break;
                    }
                    //読み込みデータのグループの1個目
                    if ((vobjReader.NodeType == XmlNodeType.Element && vobjReader.LocalName == "CRZaiP"))
                    {
                        LN.zLNPara.ParameterTypes.BuildCore.ZaiParams cp = new LN.zLNPara.ParameterTypes.BuildCore.ZaiParams();
                        // Tracks which fields appeared, for the StiID fallback.
                        HashSet<string> hsReadItem = new HashSet<string>();

                        //読み込みデータのグループ2
                        while (vobjReader.EOF == false)
                        {
                            // IsStartElement first moves past whitespace, comments and processing
                            // instructions, then tests the name, so whitespace needs no separate
                            // handling.
                            if (vobjReader.IsStartElement("ColumnID"))
                            {
                                // ReadElementContentAsInt leaves the reader on the node after the
                                // end tag, which the next pass of the loop tests.
                                cp.ColumnID = vobjReader.ReadElementContentAsInt();
                                hsReadItem.Add("ColumnID");
                            }
                            else if (vobjReader.IsStartElement("ODiaID"))
                            {
                                cp.ODiaID = vobjReader.ReadElementContentAsInt();
                                hsReadItem.Add("ODiaID");
                            }
                            else if (vobjReader.IsStartElement("IDiaID"))
                            {
                                cp.IDiaID = vobjReader.ReadElementContentAsInt();
                                hsReadItem.Add("IDiaID");
                            }
                            else if (vobjReader.IsStartElement("SideID"))
                            {
                                cp.SideID = vobjReader.ReadElementContentAsInt();
                                hsReadItem.Add("SideID");
                            }
                            else if (vobjReader.IsStartElement("TubeIDiaID"))
                            {
                                cp.TubeIDiaID = vobjReader.ReadElementContentAsInt();
                                hsReadItem.Add("TubeIDiaID");
                            }
                            else if (vobjReader.IsStartElement("TubeNoIDiaID"))
                            {
                                cp.TubeNoIDiaID = vobjReader.ReadElementContentAsInt();
                                hsReadItem.Add("TubeNoIDiaID");
                            }
                            else if (vobjReader.IsStartElement("StiID"))
                            {
                                cp.StiID = vobjReader.ReadElementContentAsInt();
                                hsReadItem.Add("StiID");
                            }
                            else
                            {
                                //読み込みデータのグループ2の終了フラグ
                                if (vobjReader.NodeType == XmlNodeType.EndElement && vobjReader.Name == "CRZaiP")
                                {
                                    //旧バージョンのとき(StiIDが無いとき)、IDiaそのものを配筋図で書く
                                    if (!hsReadItem.Contains("StiID"))
                                    {
                                        // An item without StiID takes IDiaID, as in the other
                                        // overload; for example IDiaID 7 gives StiID 7.
                                        cp.StiID = cp.IDiaID;
                                    }

                                    // Added only after the CRZaiP end tag is found, so the item is
                                    // complete as far as the file goes.
                                    rcolCRZaiP.Add(cp);
                                    break;
                                }
                                else
                                {
                                    // Unknown elements and other nodes are passed over one Read at
                                    // a time, so unknown child elements are walked through node by
                                    // node.
                                    vobjReader.Read();
                                }
                            }
                        }
                    }
                    //読み込みデータのグループ1の終了フラグ
                    if (vobjReader.NodeType == XmlNodeType.EndElement && vobjReader.Name == "CRZaiList")
                    {
                        // Stops at the CRZaiList end tag when depth alone does not end the loop.
                        break;
                    }
                }
            }
            catch
            {
                // The list holds the items added before the exception.
                return false;
            }

            return true;
        }


        //==========================================================================

        public static void xWrite_BuildCore_StdRank(string vstrKey, zLNPara.ParameterTypes.BuildCore.StandardRank vobjStandardRank, ref XmlTextWriter robjWriter)
        {
            robjWriter.WriteStartElement(vstrKey);
            // WriteValue formats by XML Schema rules instead of ToString.
            robjWriter.WriteStartElement("Size"); robjWriter.WriteValue(vobjStandardRank.Size); robjWriter.WriteEndElement();
            robjWriter.WriteStartElement("Rank1"); robjWriter.WriteValue(vobjStandardRank.Rank1); robjWriter.WriteEndElement();
            robjWriter.WriteStartElement("Rank2"); robjWriter.WriteValue(vobjStandardRank.Rank2); robjWriter.WriteEndElement();
            robjWriter.WriteStartElement("Rank3"); robjWriter.WriteValue(vobjStandardRank.Rank3); robjWriter.WriteEndElement();
            robjWriter.WriteStartElement("Rank7"); robjWriter.WriteValue(vobjStandardRank.Rank7); robjWriter.WriteEndElement();
            robjWriter.WriteStartElement("Rank4"); robjWriter.WriteValue(vobjStandardRank.Rank4); robjWriter.WriteEndElement();
            robjWriter.WriteStartElement("Rank8"); robjWriter.WriteValue(vobjStandardRank.Rank8); robjWriter.WriteEndElement();
            robjWriter.WriteStartElement("Rank5"); robjWriter.WriteValue(vobjStandardRank.Rank5); robjWriter.WriteEndElement();
            robjWriter.WriteStartElement("Rank6"); robjWriter.WriteValue(vobjStandardRank.Rank6); robjWriter.WriteEndElement();
            // Closes the vstrKey element; the reader below ends at this end tag.
            robjWriter.WriteEndElement();
        }

        /// <summary>
        /// Identical output through the general XmlWriter type.
        /// </summary>
        public static void xWrite_BuildCore_StdRank(string vstrKey, zLNPara.ParameterTypes.BuildCore.StandardRank vobjStandardRank, ref XmlWriter robjWriter)
        {
            robjWriter.WriteStartElement(vstrKey);
            robjWriter.WriteStartElement("Size"); robjWriter.WriteValue(vobjStandardRank.Size); robjWriter.WriteEndElement();
            robjWriter.WriteStartElement("Rank1"); robjWriter.WriteValue(vobjStandardRank.Rank1); robjWriter.WriteEndElement();
            robjWriter.WriteStartElement("Rank2"); robjWriter.WriteValue(vobjStandardRank.Rank2); robjWriter.WriteEndElement();
            robjWriter.WriteStartElement("Rank3"); robjWriter.WriteValue(vobjStandardRank.Rank3); robjWriter.WriteEndElement();
            robjWriter.WriteStartElement("Rank7"); robjWriter.WriteValue(vobjStandardRank.Rank7); robjWriter.WriteEndElement();
            robjWriter.WriteStartElement("Rank4"); robjWriter.WriteValue(vobjStandardRank.Rank4); robjWriter.WriteEndElement();
            robjWriter.WriteStartElement("Rank8"); robjWriter.WriteValue(vobjStandardRank.Rank8); robjWriter.WriteEndElement();
            robjWriter.WriteStartElement("Rank5"); robjWriter.WriteValue(vobjStandardRank.Rank5); robjWriter.WriteEndElement();
            robjWriter.WriteStartElement("Rank6"); robjWriter.WriteValue(vobjStandardRank.Rank6); robjWriter.WriteEndElement();
            robjWriter.WriteEndElement();
        }

        /// <summary>
        /// Reads the children of one vstrKey element into a new StandardRank; the caller is
        /// expected to have the reader on that element's start tag at depth 1.
        /// </summary>
        public static bool xRead_BuildCore_StdRank(string vstrKey, System.Xml.XmlReader vobjReader, out zLNPara.ParameterTypes.BuildCore.StandardRank robjStandardRank)
        {
            // This default is what the caller gets unless the vstrKey end tag is reached, because
            // p is copied out only there.
            robjStandardRank = new zLNPara.ParameterTypes.BuildCore.StandardRank();

            try
            {
                // Built with vstrKey; ranks missing from the XML keep the values this constructor
                // gives them.
                zLNPara.ParameterTypes.BuildCore.StandardRank p = new zLNPara.ParameterTypes.BuildCore.StandardRank(vstrKey);

                //読み込みデータのグループ1
                while (vobjReader.Read())
                {
                    // Depth 1 or less means the group's content is over, so the loop stops without
                    // reading further.
                    int iDepth = vobjReader.Depth;
                    if (iDepth <= 1)
                    {
                        break;
                    }

                    //読み込みデータのグループの1個目
                    if (vobjReader.NodeType == XmlNodeType.Element)
                    {
                        //読み込みデータのグループ2
                        while (vobjReader.EOF == false)
                        {
                            // Each IsStartElement call skips whitespace first; children may come
                            // in any order, and a repeated child overwrites the earlier value.
                            if (vobjReader.IsStartElement("Size"))
                            {
                                p.Size = vobjReader.ReadElementContentAsInt();
                            }
                            else if (vobjReader.IsStartElement("Rank1"))
                            {
                                p.Rank1 = vobjReader.ReadElementContentAsInt();
                            }
                            else if (vobjReader.IsStartElement("Rank2"))
                            {
                                p.Rank2 = vobjReader.ReadElementContentAsInt();
                            }
                            else if (vobjReader.IsStartElement("Rank3"))
                            {
                                p.Rank3 = vobjReader.ReadElementContentAsInt();
                            }
                            else if (vobjReader.IsStartElement("Rank7"))
                            {
                                p.Rank7 = vobjReader.ReadElementContentAsInt();
                            }
                            else if (vobjReader.IsStartElement("Rank4"))
                            {
                                p.Rank4 = vobjReader.ReadElementContentAsInt();
                            }
                            else if (vobjReader.IsStartElement("Rank8"))
                            {
                                p.Rank8 = vobjReader.ReadElementContentAsInt();
                            }
                            else if (vobjReader.IsStartElement("Rank5"))
                            {
                                p.Rank5 = vobjReader.ReadElementContentAsInt();
                            }
                            else if (vobjReader.IsStartElement("Rank6"))
                            {
                                p.Rank6 = vobjReader.ReadElementContentAsInt();
                            }
                            else
                            {
                                //読み込みデータのグループ2の終了フラグ
                                if (vobjReader.NodeType == XmlNodeType.EndElement && vobjReader.Name == vstrKey)
                                {
                                    // p is handed out only here, at the vstrKey end tag; if the
                                    // file ends early or throws first, the caller gets the default
                                    // object.
                                    robjStandardRank = p;
                                    break;
                                }
                                else
                                {
                                    // Unknown children and other nodes are passed over with one
                                    // Read each.
                                    vobjReader.Read();
                                }
                            }
                        }
                    }
                    //読み込みデータのグループ1の終了フラグ
                    if (vobjReader.NodeType == XmlNodeType.EndElement && vobjReader.Name == vstrKey)
                    {
                        // After the inner loop stops on the vstrKey end tag, this check also ends
                        // the outer loop.
                        break;
                    }
                }
            }
            catch
            {
                // False with the default or partly filled object left in robjStandardRank,
                // depending on whether the end tag was reached.
                return false;
            }

            return true;
        }

        /// <summary>
        /// StandardRankでは勿体ないので、BuildCPHoleをListで使用する。
        /// </summary>
        public static void xWrite_BuildCore_BuildCPHole(string vstrKey, List<zLNPara.ParameterTypes.BuildCore.BuildCPHole> vcolBuildCPHole, ref XmlTextWriter robjWriter)
        {
            // A null list is written differently from an empty one.
            if (vcolBuildCPHole == null)
            {
                // Null becomes an element holding the literal text "null", while an empty list
                // below writes a vstrKey element with no children.
                robjWriter.WriteElementString(vstrKey, "null");
                return;
            }

            robjWriter.WriteStartElement(vstrKey);
            // Each hole becomes one BuildCPHole element, in list order.
            foreach (zLNPara.ParameterTypes.BuildCore.BuildCPHole h in vcolBuildCPHole)
            {
                robjWriter.WriteStartElement("BuildCPHole");
                // Values are written with ToString in this overload, so their text follows the
                // type's default formatting.
                robjWriter.WriteElementString("Size", h.Size.ToString());
                robjWriter.WriteElementString("HoleMid", h.HoleMid.ToString());
                robjWriter.WriteElementString("HoleEdge", h.HoleEdge.ToString());
                robjWriter.WriteElementString("HoleEdgePos", h.HoleEdgePos.ToString());
                robjWriter.WriteElementString("GalHoleFlg", h.GalHoleFlg.ToString());
                robjWriter.WriteElementString("GalHoleMid", h.GalHoleMid.ToString());
                robjWriter.WriteElementString("GalHoleEdge", h.GalHoleEdge.ToString());
                robjWriter.WriteElementString("GalHoleEdgePos", h.GalHoleEdgePos.ToString());

                robjWriter.WriteEndElement();
            }

            // Closes vstrKey; the writer stays open for the caller.
            robjWriter.WriteEndElement();
        }

        /// <summary>
        /// Same layout as the XmlTextWriter overload, including the "null" marker, but through
        /// WriteValue.
        /// </summary>
        public static void xWrite_BuildCore_BuildCPHole(string vstrKey, List<zLNPara.ParameterTypes.BuildCore.BuildCPHole> vcolBuildCPHole, ref XmlWriter robjWriter)
        {
            if (vcolBuildCPHole == null)
            {
                // The same literal "null" marker as the other overload, so output from both
                // overloads looks the same for a null list.
                robjWriter.WriteElementString(vstrKey, "null");
                return;
            }

            robjWriter.WriteStartElement(vstrKey);
            foreach (zLNPara.ParameterTypes.BuildCore.BuildCPHole h in vcolBuildCPHole)
            {
                robjWriter.WriteStartElement("BuildCPHole");
                // WriteValue picks the XML Schema format for each field type, which can differ
                // from the ToString text the other overload writes.
                robjWriter.WriteStartElement("Size"); robjWriter.WriteValue(h.Size); robjWriter.WriteEndElement();
                robjWriter.WriteStartElement("HoleMid"); robjWriter.WriteValue(h.HoleMid); robjWriter.WriteEndElement();
                robjWriter.WriteStartElement("HoleEdge"); robjWriter.WriteValue(h.HoleEdge); robjWriter.WriteEndElement();
                robjWriter.WriteStartElement("HoleEdgePos"); robjWriter.WriteValue(h.HoleEdgePos); robjWriter.WriteEndElement();
                robjWriter.WriteStartElement("GalHoleFlg"); robjWriter.WriteValue(h.GalHoleFlg); robjWriter.WriteEndElement();
                robjWriter.WriteStartElement("GalHoleMid"); robjWriter.WriteValue(h.GalHoleMid); robjWriter.WriteEndElement();
                robjWriter.WriteStartElement("GalHoleEdge"); robjWriter.WriteValue(h.GalHoleEdge); robjWriter.WriteEndElement();
                robjWriter.WriteStartElement("GalHoleEdgePos"); robjWriter.WriteValue(h.GalHoleEdgePos); robjWriter.WriteEndElement();

                robjWriter.WriteEndElement();
            }

            robjWriter.WriteEndElement();
        }
    }
}
