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
        /// Reads only the top-level elements whose names appear in rhashSheetCheck. The returned
        /// set lists the names that ReadWeldElement reported as read, so callers can tell which
        /// values came from the file. On any exception, an error box is shown and the names
        /// gathered so far are returned.
        /// </summary>
        private static HashSet<string> ReadXmlItems(string xmlFile, HashSet<string> rhashSheetCheck, ref zLNPara.ParameterTypes.Weld ioWeld)
        {

            HashSet<string> stbSheets = new HashSet<string>();

            try
            {
                using (XmlTextReader r = new XmlTextReader(xmlFile))
                {
                    // With the resolver set to null, no external DTDs or entities are fetched
                    // while parsing.
                    r.XmlResolver = null;

                    while (r.Read())
                    {
                        switch (r.NodeType)
                        {
                            case XmlNodeType.Element: // 開始要素

                                bool bRead = true;
                                string sSheetName = r.LocalName;

                                // Elements not in the filter set are passed over, but the reader
                                // still walks into their children. A child whose name is in the
                                // set would also be handled.
                                if (rhashSheetCheck.Contains(sSheetName))
                                {
                                    bRead = ReadWeldElement(sSheetName, r, ref ioWeld);
                                    if (bRead)
                                    {
                                        stbSheets.Add(sSheetName);
                                    }

                                }
                                break;
                        }
                    }
                }

                return stbSheets;
            }
            catch
            {
                // The error is reported to the user here and not thrown, so callers only see a
                // partial or empty set.
                MessageBox.Show(xmlFile + zR4Language.Res.ファイル読込みエラー_ID20979, zR4Language.Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return stbSheets;
            }
        }

        /// <summary>
        /// 溶接共通データ
        /// </summary>
        public static void xRead_Weld(string vstrPath)
        {
            // The shared Weld instance is reset before loading, so when the file is absent every
            // field keeps its constructor default.
            zLNPara.Weld = new LN.zLNPara.ParameterTypes.Weld();

            string stxFilePath = "";
            if (pmtd_Get_FilePath(vstrPath, @"LNP-Weld.Xml", out stxFilePath))
            {
                ReadWeldFile(stxFilePath, ref zLNPara.Weld);
            }
        }


        public static HashSet<string> xRead_Weld(string vstrPath, ref zLNPara.ParameterTypes.Weld robjWeld)
        {
            HashSet<string> hsReadItems = new HashSet<string>();

            string stxFilePath = "";
            if (pmtd_Get_FilePath(vstrPath, @"LNP-Weld.Xml", out stxFilePath))
            {
                hsReadItems = ReadWeldFile(stxFilePath, ref robjWeld);
            }

            return hsReadItems;
        }

        /// <summary>
        /// vstrUserFileName is appended straight after the base name. An empty string gives the
        /// default file name.
        /// </summary>
        public static HashSet<string> xRead_Weld(string vstrPath, string vstrUserFileName, ref zLNPara.ParameterTypes.Weld robjWeld)
        {
            HashSet<string> hsReadItems = new HashSet<string>();

            string stxFilePath = "";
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
                hsReadItems = ReadXmlItems(stxFilePath, vhsReadItem, ref robjWeld);
            }

            return hsReadItems;
        }


        /// <summary>
        /// Unlike the filtered overload, this one offers every element to rReadXml_Framing. Every
        /// name it accepts is recorded.
        /// </summary>
        private static HashSet<string> ReadXmlItems(string xmlFile, ref zLNPara.ParameterTypes.Framing ioFraming)
        {

            HashSet<string> stbSheets = new HashSet<string>();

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

                                string sSheetName = r.LocalName;

                                bRead = rReadXml_Framing(sSheetName, r, ref ioFraming);

                                if (bRead)
                                {
                                    stbSheets.Add(sSheetName);
                                }
                                break;
                        }
                    }
                }

                return stbSheets;
            }
            catch
            {
                MessageBox.Show(xmlFile + zR4Language.Res.ファイル読込みエラー_ID20979, zR4Language.Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return stbSheets;
            }
        }

        private static HashSet<string> ReadXmlItems(string xmlFile, HashSet<string> rhashSheetCheck, ref zLNPara.ParameterTypes.Framing ioFraming)
        {

            HashSet<string> stbSheets = new HashSet<string>();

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

                                string sSheetName = r.LocalName;

                                if (rhashSheetCheck.Contains(sSheetName))
                                {
                                    bRead = rReadXml_Framing(sSheetName, r, ref ioFraming);

                                    if (bRead)
                                    {
                                        stbSheets.Add(sSheetName);
                                    }
                                }
                                break;
                        }
                    }
                }

                return stbSheets;
            }
            catch
            {
                MessageBox.Show(xmlFile + zR4Language.Res.ファイル読込みエラー_ID20979, zR4Language.Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return stbSheets;
            }
        }

        /// <summary>
        /// ブレース/スタッド共通データ
        /// </summary>
        public static void xRead_Framing(string vstrPath)
        {
            zLNPara.Framing = new LN.zLNPara.ParameterTypes.Framing();

            string stxFilePath = "";
            if (pmtd_Get_FilePath(vstrPath, @"LNP-Framing.Xml", out stxFilePath))
            {
                ReadXmlItems(stxFilePath, ref zLNPara.Framing);
            }
        }

        public static HashSet<string> xRead_Framing(string vstrPath, ref zLNPara.ParameterTypes.Framing robjFraming)
        {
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
                hsReadItems = ReadXmlItems(stxFilePath, vhsReadItme, ref robjFraming);
            }

            return hsReadItems;
        }

        private static HashSet<string> ReadXmlItems(string xmlFile, ref zLNPara.ParameterTypes.BuildBrace ioBuildBrace)
        {

            HashSet<string> stbSheets = new HashSet<string>();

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

                                string sSheetName = r.LocalName;

                                bRead = rReadXml_BuildBrace(sSheetName, r, ref ioBuildBrace);

                                if (bRead)
                                {
                                    stbSheets.Add(sSheetName);
                                }
                                break;
                        }
                    }
                }

                return stbSheets;
            }
            catch
            {
                MessageBox.Show(xmlFile + zR4Language.Res.ファイル読込みエラー_ID20979, zR4Language.Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return stbSheets;
            }
        }

        private static HashSet<string> ReadXmlItems(string xmlFile, HashSet<string> rhashSheetCheck, ref zLNPara.ParameterTypes.BuildBrace ioBuildBrace)
        {

            HashSet<string> stbSheets = new HashSet<string>();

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

                                string sSheetName = r.LocalName;

                                if (rhashSheetCheck.Contains(sSheetName))
                                {
                                    bRead = rReadXml_BuildBrace(sSheetName, r, ref ioBuildBrace);

                                    if (bRead)
                                    {
                                        stbSheets.Add(sSheetName);
                                    }
                                }
                                break;
                        }
                    }
                }

                return stbSheets;
            }
            catch
            {
                MessageBox.Show(xmlFile + zR4Language.Res.ファイル読込みエラー_ID20979, zR4Language.Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return stbSheets;
            }
        }

        /// <summary>
        /// The result is reset to defaults, then UpSpace and DnSpace are filled from the frame file
        /// when the brace file left them out. This also happens when the brace file itself is
        /// missing, because the read set is then empty.
        /// </summary>
        public static void xRead_BuildBrace(string vstrPath)
        {
            zLNPara.BuildBrace = new LN.zLNPara.ParameterTypes.BuildBrace();

            HashSet<string> hsReadItem = new HashSet<string>();

            string stxFilePath = "";
            if (pmtd_Get_FilePath(vstrPath, @"LNP-BuildBrace.Xml", out stxFilePath))
            {
                hsReadItem = ReadXmlItems(stxFilePath, ref zLNPara.BuildBrace);
            }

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

            FillBraceSpaces(hsReadItems, vstrPath, ref robjBuildBrace);

            return hsReadItems;
        }

        /// <summary>
        /// User-named brace files are not completed by FillBraceSpaces, so missing spacings keep
        /// the BuildBrace defaults.
        /// </summary>
        public static HashSet<string> xRead_BuildBrace(string vstrPath, string vstrUserFileName, ref zLNPara.ParameterTypes.BuildBrace robjBuildBrace)
        {
            HashSet<string> hsReadItems = new HashSet<string>();

            string stxFilePath = "";
            if (pmtd_Get_FilePath(vstrPath, @"LNP-BuildBrace" + vstrUserFileName + ".Xml", out stxFilePath))
            {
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
            // The names checked here must match the element names that rReadXml_BuildBrace reports
            // for these two values.
            if (rhsReadItems.Contains("UpSpace") == false || rhsReadItems.Contains("DnSpace") == false) { bRead = true; }

            if (bRead == false) { return; }

            zLNPara.ParameterTypes.BuildFrame pBuildFrame = new LN.zLNPara.ParameterTypes.BuildFrame();

            string stxFilePath1 = string.Empty;
            if (pmtd_Get_FilePath(vstrPath, @"LNP-BuildFrame.Xml", out stxFilePath1))
            {
                ReadFrameItems(stxFilePath1, ref pBuildFrame);
            }

            if (rhsReadItems.Contains("UpSpace") == false)
            {
                ioBuildBrace.UpSpace = pBuildFrame.GUpSpace;
            }

            if (rhsReadItems.Contains("DnSpace") == false)
            {
                ioBuildBrace.DnSpace = pBuildFrame.GDnSpace;
            }
        }

        /// <summary>
        /// BESpの判定
        /// </summary>
        public static double Draft_mpBESp(double vdblFH)
        {

            double dblBESp = 0;

            // Because the Dn test comes first, a height of FLG1 or below gives Dn even when FLG1
            // >= FLG2.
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
                dblBESp = BuildBrace.BESpMd;
            }

            return dblBESp;
        }


        //==================================================================
        /*  <コラム配置図データ標準>      */
        public static void xWrite_BuildCore_CRZaiList(List<zLNPara.ParameterTypes.BuildCore.ZaiParams> vcolCRZaip, ref XmlTextWriter robjWriter)
        {
            robjWriter.WriteStartElement("CRZaiList");

            foreach (zLNPara.ParameterTypes.BuildCore.ZaiParams f in vcolCRZaip)
            {
                robjWriter.WriteStartElement("CRZaiP");
                // ToString uses the current culture. Readers use ReadElementContentAsInt, so these
                // values must be integer-formatted.
                robjWriter.WriteElementString("ColumnID", f.ColumnID.ToString());
                robjWriter.WriteElementString("ODiaID", f.ODiaID.ToString());
                robjWriter.WriteElementString("IDiaID", f.IDiaID.ToString());
                robjWriter.WriteElementString("SideID", f.SideID.ToString());
                robjWriter.WriteElementString("TubeIDiaID", f.TubeIDiaID.ToString());
                robjWriter.WriteElementString("TubeNoIDiaID", f.TubeNoIDiaID.ToString());
                robjWriter.WriteElementString("StiID", f.StiID.ToString());
                robjWriter.WriteEndElement();
            }
            robjWriter.WriteEndElement();
        }

        /// <summary>
        /// This writes the same layout as the XmlTextWriter overload, and the CRZaiList readers
        /// depend on that element order only through the tag names.
        /// </summary>
        public static void xWrite_BuildCore_CRZaiList(List<zLNPara.ParameterTypes.BuildCore.ZaiParams> vcolCRZaip, ref XmlWriter robjWriter)
        {
            robjWriter.WriteStartElement("CRZaiList");
            foreach (zLNPara.ParameterTypes.BuildCore.ZaiParams f in vcolCRZaip)
            {
                robjWriter.WriteStartElement("CRZaiP");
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

        /// <summary>
        /// Consumes nodes until the reader's depth drops to 1 or less, or until the closing
        /// CRZaiList tag. The caller is expected to have positioned the reader just inside
        /// CRZaiList. Returns false on any read or parse failure, and the list may then hold only
        /// the entries read so far.
        /// </summary>
        public static bool xRead_BuildCore_CRZaiList(System.Xml.XmlTextReader vobjReader, out List<zLNPara.ParameterTypes.BuildCore.ZaiParams> rcolCRZaiP)
        {
            rcolCRZaiP = new List<zLNPara.ParameterTypes.BuildCore.ZaiParams>();

            try
            {
                //読み込みデータのグループ1
                while (vobjReader.Read())
                {
                    // A depth of 1 or less means the reader has left the list's content, so the
                    // read stops even when no closing CRZaiList was seen.
                    int iDepth = vobjReader.Depth;
                    if (iDepth <= 1)
                    {
                        break;
                    }
                    //読み込みデータのグループの1個目
                    if ((vobjReader.NodeType == XmlNodeType.Element && vobjReader.LocalName == "CRZaiP"))
                    {
                        LN.zLNPara.ParameterTypes.BuildCore.ZaiParams cp = new LN.zLNPara.ParameterTypes.BuildCore.ZaiParams();
                        HashSet<string> hsReadItem = new HashSet<string>();

                        //読み込みデータのグループ2
                        while (vobjReader.Read())
                        {
                            // Each case calls ReadElementContentAsInt, which moves the reader past
                            // the element. The loop's next Read then skips one node, so this
                            // depends on the layout written by xWrite_BuildCore_CRZaiList.
                            switch (vobjReader.LocalName)
                            {
                                case "ColumnID":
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
                            }

                            //読み込みデータのグループ2の終了フラグ
                            if (vobjReader.NodeType == XmlNodeType.EndElement && vobjReader.Name == "CRZaiP")
                            {
                                //旧バージョンのとき(StiIDが無いとき)、IDiaそのものを配筋図で書く
                                if (!hsReadItem.Contains("StiID"))
                                {
                                    cp.StiID = cp.IDiaID;
                                }

                                rcolCRZaiP.Add(cp);
                                break;
                            }
                        }
                    }
                    //読み込みデータのグループ1の終了フラグ
                    if (vobjReader.NodeType == XmlNodeType.EndElement && vobjReader.Name == "CRZaiList")
                    {
                        break;
                    }
                }
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// This version targets XmlReader. It tests IsStartElement per field and does not read
        /// blindly, so consecutive field elements are read without skipping any.
        /// </summary>
        public static bool xRead_BuildCore_CRZaiList(System.Xml.XmlReader vobjReader, out List<zLNPara.ParameterTypes.BuildCore.ZaiParams> rcolCRZaiP)
        {
            rcolCRZaiP = new List<zLNPara.ParameterTypes.BuildCore.ZaiParams>();

            try
            {
                //読み込みデータのグループ1
                while (vobjReader.Read())
                {
                    int iDepth = vobjReader.Depth;
                    if (iDepth <= 1)
                    {
                        break;
                    }
                    //読み込みデータのグループの1個目
                    if ((vobjReader.NodeType == XmlNodeType.Element && vobjReader.LocalName == "CRZaiP"))
                    {
                        LN.zLNPara.ParameterTypes.BuildCore.ZaiParams cp = new LN.zLNPara.ParameterTypes.BuildCore.ZaiParams();
                        HashSet<string> hsReadItem = new HashSet<string>();

                        //読み込みデータのグループ2
                        while (vobjReader.EOF == false)
                        {
                            // IsStartElement skips whitespace and moves to content first. The
                            // NodeType checked in the else branch is therefore the next real node.
                            if (vobjReader.IsStartElement("ColumnID"))
                            {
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
                                        cp.StiID = cp.IDiaID;
                                    }

                                    rcolCRZaiP.Add(cp);
                                    break;
                                }
                                else
                                {
                                    // This advances past nodes that are neither a known field nor
                                    // the closing CRZaiP, so the inner loop cannot stall on an
                                    // unknown element.
                                    vobjReader.Read();
                                }
                            }
                        }
                    }
                    //読み込みデータのグループ1の終了フラグ
                    if (vobjReader.NodeType == XmlNodeType.EndElement && vobjReader.Name == "CRZaiList")
                    {
                        break;
                    }
                }
            }
            catch
            {
                return false;
            }

            return true;
        }


        //==========================================================================

        public static void xWrite_BuildCore_StdRank(string vstrKey, zLNPara.ParameterTypes.BuildCore.StandardRank vobjStandardRank, ref XmlTextWriter robjWriter)
        {
            // The element order here (Rank7 before Rank4, Rank8 before Rank5) must match the
            // XmlWriter overload. The reader matches by tag name, so the order itself has no
            // effect on reading.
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
        /// Returns a default StandardRank unless the closing tag named vstrKey is reached. Only in
        /// that case is the populated instance copied to the out parameter. Fields missing from the
        /// file keep the values set by the StandardRank(vstrKey) constructor.
        /// </summary>
        public static bool xRead_BuildCore_StdRank(string vstrKey, System.Xml.XmlReader vobjReader, out zLNPara.ParameterTypes.BuildCore.StandardRank robjStandardRank)
        {
            robjStandardRank = new zLNPara.ParameterTypes.BuildCore.StandardRank();

            try
            {
                zLNPara.ParameterTypes.BuildCore.StandardRank p = new zLNPara.ParameterTypes.BuildCore.StandardRank(vstrKey);

                //読み込みデータのグループ1
                while (vobjReader.Read())
                {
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
                                    robjStandardRank = p;
                                    break;
                                }
                                else
                                {
                                    vobjReader.Read();
                                }
                            }
                        }
                    }
                    //読み込みデータのグループ1の終了フラグ
                    if (vobjReader.NodeType == XmlNodeType.EndElement && vobjReader.Name == vstrKey)
                    {
                        break;
                    }
                }
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// StandardRankでは勿体ないので、BuildCPHoleをListで使用する。
        /// </summary>
        public static void xWrite_BuildCore_BuildCPHole(string vstrKey, List<zLNPara.ParameterTypes.BuildCore.BuildCPHole> vcolBuildCPHole, ref XmlTextWriter robjWriter)
        {
            // A null list is written as the literal text "null" inside the key element. This keeps
            // a null list distinct from an empty one, which is written as an empty key element.
            if (vcolBuildCPHole == null)
            {
                robjWriter.WriteElementString(vstrKey, "null");
                return;
            }

            robjWriter.WriteStartElement(vstrKey);
            foreach (zLNPara.ParameterTypes.BuildCore.BuildCPHole h in vcolBuildCPHole)
            {
                robjWriter.WriteStartElement("BuildCPHole");
                // The values use the current culture's ToString, so decimal separators depend on
                // the machine locale at the time of writing.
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

            robjWriter.WriteEndElement();
        }

        /// <summary>
        /// This XmlWriter overload writes values through WriteValue and not ToString, so numbers
        /// use XML formatting, not culture formatting.
        /// </summary>
        public static void xWrite_BuildCore_BuildCPHole(string vstrKey, List<zLNPara.ParameterTypes.BuildCore.BuildCPHole> vcolBuildCPHole, ref XmlWriter robjWriter)
        {
            if (vcolBuildCPHole == null)
            {
                robjWriter.WriteElementString(vstrKey, "null");
                return;
            }

            robjWriter.WriteStartElement(vstrKey);
            foreach (zLNPara.ParameterTypes.BuildCore.BuildCPHole h in vcolBuildCPHole)
            {
                robjWriter.WriteStartElement("BuildCPHole");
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
