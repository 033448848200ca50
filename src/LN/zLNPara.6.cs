using System;
using System.Collections.Generic;
using System.Xml;

namespace LN
{
    public partial class zLNPara
    {
        // -----------------------------
        // 主要な設定値

        /// <summary>構面の設定値</summary>

        /// <summary>主要部断面の設定値</summary>

        // -----------------------------
        #region <関数>

        /// <summary>
        /// 貫通孔配置データの読込
        /// </summary>
        /// <param name="vstrKey">目的のXmltextReaderのキー</param>
        /// <param name="vobjReader">XmltextReader</param>
        /// <param name="rcolBuildCPHole">貫通孔配置</param>
        /// <returns>読込の成否</returns>
        public static bool xRead_BuildCore_BuildCPHole
            (string vstrKey, XmlTextReader vobjReader, out List<ParameterTypes.BuildCore.BuildCPHole> rcolBuildCPHole)
        {
            rcolBuildCPHole = new List<ParameterTypes.BuildCore.BuildCPHole>();

            try
            {
                while (vobjReader.Read())
                {
                    // The loop stops once the reader gets back to depth 1 or shallower, so it
                    // never reads past the parent of the key element. This also ends the loop when
                    // the key element is empty and the next node is a sibling at depth 1.
                    if (1 >= vobjReader.Depth) break;
                    if (vobjReader.NodeType == XmlNodeType.Element)
                    {
                        // 貫通孔配置の取得
                        if (vobjReader.LocalName == "BuildCPHole")
                        {
                            ParameterTypes.BuildCore.BuildCPHole objBuildCPHole = new ParameterTypes.BuildCore.BuildCPHole();
                            while (vobjReader.Read())
                            {
                                switch (vobjReader.LocalName)
                                {
                                    // ReadElementContentAsDouble moves the reader past the end
                                    // tag. The check below may therefore see the next node, and
                                    // the outer Read may skip a node that follows.
                                    case "Size":        objBuildCPHole.Size       = vobjReader.ReadElementContentAsDouble(); break;
                                    case "HoleMid":     objBuildCPHole.HoleMid    = vobjReader.ReadElementContentAsDouble(); break;
                                    case "HoleEdge":    objBuildCPHole.HoleEdge   = vobjReader.ReadElementContentAsDouble(); break;
                                    case "HoleEdgePos": objBuildCPHole.HoleEdgePos= vobjReader.ReadElementContentAsDouble(); break;
                                    case "GalHoleFlg":  objBuildCPHole.GalHoleFlg = vobjReader.ReadElementContentAsInt();    break;
                                    case "GalHoleMid":     objBuildCPHole.GalHoleMid    = vobjReader.ReadElementContentAsDouble(); break;
                                    case "GalHoleEdge":    objBuildCPHole.GalHoleEdge   = vobjReader.ReadElementContentAsDouble(); break;
                                    case "GalHoleEdgePos": objBuildCPHole.GalHoleEdgePos= vobjReader.ReadElementContentAsDouble(); break;
                                }

                                // 現要素の終了有無
                                if (vobjReader.NodeType == XmlNodeType.EndElement)
                                {
                                    if (vobjReader.Name == "BuildCPHole")
                                    {
                                        // An earlier "null" text value may have cleared the list.
                                        // A hole element found after that starts a new list, so
                                        // the later data wins.
                                        if (rcolBuildCPHole == null) rcolBuildCPHole = new List<ParameterTypes.BuildCore.BuildCPHole>();
                                        // The Gal* values are filled before the item is added, so
                                        // every stored hole has GalHoleFlg set. This holds when
                                        // the file has no Gal* elements at all.
                                        Set_BuildCore_BuildCPHoleGal (ref objBuildCPHole);
                                        rcolBuildCPHole.Add(objBuildCPHole);
                                        break;
                                    }
                                }
                            }
                        }

                        // 指定した要素（サブ）の終了
                        if (vobjReader.NodeType == XmlNodeType.EndElement)
                        {
                            if (vobjReader.Name == vstrKey)
                            {
                                break;
                            }
                        }
                    }
                    else if (vobjReader.NodeType == XmlNodeType.Text)
                    {
                        // 特殊要素
                        switch (vstrKey)
                        {
                            case "ODHoleColu_D" :
                            case "ODHoleBBox_D" :
                            case "ODHolePipe_D" :
                                {
                                    string s = vobjReader.Value.ToString();
                                    // For the *_D keys the literal text "null" marks a list that
                                    // is absent rather than empty. The out list is set to null so
                                    // the caller can tell the two cases apart.
                                    if(s == "null")
                                    {
                                        // Any hole elements added before this text are dropped
                                        // along with the list.
                                        rcolBuildCPHole = null;
                                    }
                                }
                                break;
                        }
                    }
                }
            }
            catch
            {
                // On any parse or conversion error the method returns false. The out list keeps
                // whatever was read up to the error, which may be null.
                return false;
            }

            return(true);
        }

        /// <summary>
        /// 貫通孔配置データの読込
        /// </summary>
        /// <param name="vstrKey">目的のXmltextReaderのキー</param>
        /// <param name="vobjReader">XmltextReader</param>
        /// <param name="rcolBuildCPHole">貫通孔配置</param>
        /// <returns>読込の成否</returns>
        public static bool xRead_BuildCore_BuildCPHole
            (string vstrKey, XmlReader vobjReader, out List<ParameterTypes.BuildCore.BuildCPHole> rcolBuildCPHole)
        {
            rcolBuildCPHole = new List<ParameterTypes.BuildCore.BuildCPHole>();

            try
            {
                while (vobjReader.Read())
                {
                    if (1 >= vobjReader.Depth) break;
                    if (vobjReader.NodeType == XmlNodeType.Element)
                    {
                        // 貫通孔配置の取得
                        if (vobjReader.LocalName == "BuildCPHole")
                        {
                            ParameterTypes.BuildCore.BuildCPHole objBuildCPHole = new ParameterTypes.BuildCore.BuildCPHole();
                            // This overload checks IsStartElement, so it does not depend on
                            // LocalName while the reader rests on whitespace. It calls Read only
                            // when no known child matched, because ReadElementContentAsDouble has
                            // already moved the reader forward.
                            while (vobjReader.EOF == false)
                            {
                                if(vobjReader.IsStartElement("Size")) { objBuildCPHole.Size       = vobjReader.ReadElementContentAsDouble(); }
                                else if(vobjReader.IsStartElement("HoleMid"))     { objBuildCPHole.HoleMid    = vobjReader.ReadElementContentAsDouble(); }
                                else if(vobjReader.IsStartElement("HoleEdge"))    { objBuildCPHole.HoleEdge   = vobjReader.ReadElementContentAsDouble(); }
                                else if(vobjReader.IsStartElement("HoleEdgePos")) { objBuildCPHole.HoleEdgePos= vobjReader.ReadElementContentAsDouble(); }
                                else if(vobjReader.IsStartElement("GalHoleFlg"))  { objBuildCPHole.GalHoleFlg = vobjReader.ReadElementContentAsInt();    }
                                else if(vobjReader.IsStartElement("GalHoleMid"))     { objBuildCPHole.GalHoleMid    = vobjReader.ReadElementContentAsDouble(); }
                                else if(vobjReader.IsStartElement("GalHoleEdge"))    { objBuildCPHole.GalHoleEdge   = vobjReader.ReadElementContentAsDouble(); }
                                else if(vobjReader.IsStartElement("GalHoleEdgePos")) { objBuildCPHole.GalHoleEdgePos= vobjReader.ReadElementContentAsDouble(); }
                                else
                                {
                                    // 現要素の終了有無
                                    if (vobjReader.NodeType == XmlNodeType.EndElement)
                                    {
                                        if (vobjReader.Name == "BuildCPHole")
                                        {
                                            if (rcolBuildCPHole == null) rcolBuildCPHole = new List<ParameterTypes.BuildCore.BuildCPHole>();
                                            Set_BuildCore_BuildCPHoleGal (ref objBuildCPHole);
                                            rcolBuildCPHole.Add(objBuildCPHole);
                                            break;
                                        }
                                    }

                                    // The reader moves forward here only when no child element was
                                    // consumed. Without it the loop would spin on the same
                                    // non-element node until EOF.
                                    vobjReader.Read();
                                }
                            }
                        }

                        // 指定した要素（サブ）の終了
                        if (vobjReader.NodeType == XmlNodeType.EndElement)
                        {
                            if (vobjReader.Name == vstrKey)
                            {
                                break;
                            }
                        }
                    }
                    else if (vobjReader.NodeType == XmlNodeType.Text)
                    {
                        // 特殊要素
                        switch (vstrKey)
                        {
                            case "ODHoleColu_D" :
                            case "ODHoleBBox_D" :
                            case "ODHolePipe_D" :
                                {
                                    string s = vobjReader.Value.ToString();
                                    if(s == "null")
                                    {
                                        rcolBuildCPHole = null;
                                    }
                                }
                                break;
                        }
                    }
                }
            }
            catch
            {
                return false;
            }

            return(true);
        }

        /// <summary>
        /// 構面設定データの読込
        /// </summary>
        /// <param name="vstrFileName">設定ファイル</param>
        /// <param name="robjBuildFrame">設定データ</param>
        private static HashSet<string> ReadFrameItems(string vstrFileName, ref ParameterTypes.BuildFrame robjBuildFrame)
        {
            HashSet<string> objReadItem = new HashSet<string>();

            // XMLデータの読込
            try
            {
                using (XmlTextReader objReader = new System.Xml.XmlTextReader(vstrFileName))
                {
                    // The resolver is cleared so that a DTD or external entity in the settings
                    // file is never fetched.
                    objReader.XmlResolver = null;
                    while (objReader.Read())
                    {
                        // Element
                        if (objReader.NodeType == XmlNodeType.Element)
                        {
                            bool blnRes = true;
                            string strTag = objReader.LocalName;

                            // ReadFrameElement moves the same reader forward, so nodes it consumes
                            // are not seen by this loop. A tag counts as read only when it returns
                            // true.
                            blnRes = ReadFrameElement(strTag, objReader, ref robjBuildFrame);
                            // Tags go into a set, so a tag that appears twice is recorded once,
                            // and the last value read stays in BuildFrame.
                            if (blnRes == true) { objReadItem.Add(strTag); }
                        }
                    }
                }

                return objReadItem;
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show(
                    vstrFileName + zR4Language.Res.ファイル読込みエラー_ID20979,
                    zR4Language.Res.エラー_ID6859,
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);

                // After an error the tags read before the failure are still returned, and
                // BuildFrame keeps the values it had already received. Derived values are filled
                // in for everything else.
                return objReadItem;
            }
        }

        private static HashSet<string> ReadFrameItemsFiltered(string vstrFileName, HashSet<string> vhsReadItem, ref ParameterTypes.BuildFrame robjBuildFrame)
        {
            HashSet<string> objReadItem = new HashSet<string>();

            // XMLデータの読込
            try
            {
                using (XmlTextReader objReader = new System.Xml.XmlTextReader(vstrFileName))
                {
                    objReader.XmlResolver = null;
                    while (objReader.Read())
                    {
                        // Element
                        if (objReader.NodeType == XmlNodeType.Element)
                        {
                            bool blnRes = true;
                            string strTag = objReader.LocalName;

                            // Only tags named in vhsReadItem are read. Every other tag keeps its
                            // current value in robjBuildFrame, so a partial file can overlay
                            // existing settings.
                            if (vhsReadItem.Contains(strTag))
                            {
                                blnRes = ReadFrameElement(strTag, objReader, ref robjBuildFrame);
                                if (blnRes == true) { objReadItem.Add(strTag); }
                            }
                        }
                    }
                }

                return objReadItem;
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show(
                    vstrFileName + zR4Language.Res.ファイル読込みエラー_ID20979,
                    zR4Language.Res.エラー_ID6859,
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);

                return objReadItem;
            }
        }

        /// <summary>
        /// 設定データの読込（コアプレート）
        /// </summary>
        /// <param name="vstrFileName">設定ファイル</param>
        /// <param name="robjBuildCore">設定データ</param>
        private static HashSet<string> ReadCoreItems(string vstrFileName, ref ParameterTypes.BuildCore robjBuildCore)
        {
            HashSet<string> objReadItem = new HashSet<string>();

            // 初期化
            robjBuildCore.ODThickData   = new List<double>();
            robjBuildCore.IDThickData   = new List<double>();
            robjBuildCore.IDThickData_BBox = new List<double>();
            robjBuildCore.StiThickData  = new List<double>();
            robjBuildCore.CRZaiList     = new List<ParameterTypes.BuildCore.ZaiParams>();
            robjBuildCore.ODHoleColu    = new List<ParameterTypes.BuildCore.BuildCPHole>();
            robjBuildCore.ODHoleBBox    = new List<ParameterTypes.BuildCore.BuildCPHole>();
            robjBuildCore.ODHolePipe    = new List<ParameterTypes.BuildCore.BuildCPHole>();
            robjBuildCore.IDHoleColu    = new List<ParameterTypes.BuildCore.BuildCPHole>();
            robjBuildCore.IDHoleBBox    = new List<ParameterTypes.BuildCore.BuildCPHole>();
            robjBuildCore.IDHolePipe    = new List<ParameterTypes.BuildCore.BuildCPHole>();
            robjBuildCore.ODHoleColu_D  = null;
            robjBuildCore.ODHoleBBox_D  = null;
            robjBuildCore.ODHolePipe_D  = null;

            // Each StandardRank is created with its own tag name. This presumably lets
            // ReadCoreElement match the rank to its XML element.
            robjBuildCore.StdRank_IDiaLim    = new ParameterTypes.BuildCore.StandardRank("StdRank_IDiaLim");
            robjBuildCore.StdRank_IDiaUp1    = new ParameterTypes.BuildCore.StandardRank("StdRank_IDiaUp1");
            robjBuildCore.StdRank_IDiaUp2    = new ParameterTypes.BuildCore.StandardRank("StdRank_IDiaUp2");
            robjBuildCore.StdRank_ODiaLim    = new ParameterTypes.BuildCore.StandardRank("StdRank_ODiaLim");
            robjBuildCore.StdRank_ODiaUp1    = new ParameterTypes.BuildCore.StandardRank("StdRank_ODiaUp1");
            robjBuildCore.StdRank_ODiaUp2    = new ParameterTypes.BuildCore.StandardRank("StdRank_ODiaUp2");
            robjBuildCore.StdRank_StiLim     = new ParameterTypes.BuildCore.StandardRank("StdRank_StiLim");
            robjBuildCore.StdRank_StiUp1     = new ParameterTypes.BuildCore.StandardRank("StdRank_StiUp1");
            robjBuildCore.StdRank_StiUp2     = new ParameterTypes.BuildCore.StandardRank("StdRank_StiUp2");
            robjBuildCore.StdRank_SideLim    = new ParameterTypes.BuildCore.StandardRank("StdRank_SideLim");
            robjBuildCore.StdRank_SideUp1    = new ParameterTypes.BuildCore.StandardRank("StdRank_SideUp1");
            robjBuildCore.StdRank_SideUp2    = new ParameterTypes.BuildCore.StandardRank("StdRank_SideUp2");
            robjBuildCore.StdRank_ColuOFF    = new ParameterTypes.BuildCore.StandardRank("StdRank_ColuOFF");
            robjBuildCore.StdRank_ColuON     = new ParameterTypes.BuildCore.StandardRank("StdRank_ColuON" );
            robjBuildCore.StdRank_PipeOFF    = new ParameterTypes.BuildCore.StandardRank("StdRank_PipeOFF");
            robjBuildCore.StdRank_PipeON     = new ParameterTypes.BuildCore.StandardRank("StdRank_PipeON" );

            // XMLデータの読込
            try
            {
                using (XmlTextReader objReader = new System.Xml.XmlTextReader(vstrFileName))
                {
                    objReader.XmlResolver = null;
                    while (objReader.Read())
                    {
                        // Element
                        if (objReader.NodeType == XmlNodeType.Element)
                        {
                            bool blnRes = true;
                            string strTag = objReader.LocalName;

                            blnRes = ReadCoreElement(strTag, objReader, ref robjBuildCore);
                            if (blnRes == true) { objReadItem.Add(strTag); }
                        }
                    }
                }

                #region セーフティー  '衝突回避・貫通孔不足での既設修正。
                // Gal* hole values are filled for every list after the whole file is read. This
                // covers lists that ReadCoreElement filled without applying it, and it skips the
                // *_D lists that are null.
                Set_BuildCore_BuildCPHoleGal(ref robjBuildCore.ODHoleColu);
                Set_BuildCore_BuildCPHoleGal(ref robjBuildCore.ODHoleColu_D);
                Set_BuildCore_BuildCPHoleGal(ref robjBuildCore.ODHoleBBox);
                Set_BuildCore_BuildCPHoleGal(ref robjBuildCore.ODHoleBBox_D);
                Set_BuildCore_BuildCPHoleGal(ref robjBuildCore.ODHolePipe);
                Set_BuildCore_BuildCPHoleGal(ref robjBuildCore.ODHolePipe_D);
                Set_BuildCore_BuildCPHoleGal(ref robjBuildCore.IDHoleColu);
                Set_BuildCore_BuildCPHoleGal(ref robjBuildCore.IDHoleBBox);
                Set_BuildCore_BuildCPHoleGal(ref robjBuildCore.IDHolePipe);
                #endregion

                return objReadItem;
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show(
                    vstrFileName + zR4Language.Res.ファイル読込みエラー_ID20979,
                    zR4Language.Res.エラー_ID6859,
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);

                // On error the MessageBox is shown and the partial set is returned. The hole lists
                // read so far do not get the Gal* fill, because the fill is inside the try block
                // after the read.
                return objReadItem;
            }
        }

        private static HashSet<string> ReadCoreItemsFiltered(string vstrFileName, HashSet<string> vhsReadItem, ref ParameterTypes.BuildCore robjBuildCore)
        {
            HashSet<string> objReadItem = new HashSet<string>();

            // 初期化
            robjBuildCore.ODThickData = new List<double>();
            robjBuildCore.IDThickData = new List<double>();
            robjBuildCore.IDThickData_BBox = new List<double>();
            robjBuildCore.StiThickData = new List<double>();
            robjBuildCore.CRZaiList = new List<ParameterTypes.BuildCore.ZaiParams>();
            robjBuildCore.ODHoleColu = new List<ParameterTypes.BuildCore.BuildCPHole>();
            robjBuildCore.ODHoleBBox = new List<ParameterTypes.BuildCore.BuildCPHole>();
            robjBuildCore.ODHolePipe = new List<ParameterTypes.BuildCore.BuildCPHole>();
            robjBuildCore.IDHoleColu = new List<ParameterTypes.BuildCore.BuildCPHole>();
            robjBuildCore.IDHoleBBox = new List<ParameterTypes.BuildCore.BuildCPHole>();
            robjBuildCore.IDHolePipe = new List<ParameterTypes.BuildCore.BuildCPHole>();
            robjBuildCore.ODHoleColu_D = null;
            robjBuildCore.ODHoleBBox_D = null;
            robjBuildCore.ODHolePipe_D = null;

            robjBuildCore.StdRank_IDiaLim = new ParameterTypes.BuildCore.StandardRank("StdRank_IDiaLim");
            robjBuildCore.StdRank_IDiaUp1 = new ParameterTypes.BuildCore.StandardRank("StdRank_IDiaUp1");
            robjBuildCore.StdRank_IDiaUp2 = new ParameterTypes.BuildCore.StandardRank("StdRank_IDiaUp2");
            robjBuildCore.StdRank_ODiaLim = new ParameterTypes.BuildCore.StandardRank("StdRank_ODiaLim");
            robjBuildCore.StdRank_ODiaUp1 = new ParameterTypes.BuildCore.StandardRank("StdRank_ODiaUp1");
            robjBuildCore.StdRank_ODiaUp2 = new ParameterTypes.BuildCore.StandardRank("StdRank_ODiaUp2");
            robjBuildCore.StdRank_StiLim = new ParameterTypes.BuildCore.StandardRank("StdRank_StiLim");
            robjBuildCore.StdRank_StiUp1 = new ParameterTypes.BuildCore.StandardRank("StdRank_StiUp1");
            robjBuildCore.StdRank_StiUp2 = new ParameterTypes.BuildCore.StandardRank("StdRank_StiUp2");
            robjBuildCore.StdRank_SideLim = new ParameterTypes.BuildCore.StandardRank("StdRank_SideLim");
            robjBuildCore.StdRank_SideUp1 = new ParameterTypes.BuildCore.StandardRank("StdRank_SideUp1");
            robjBuildCore.StdRank_SideUp2 = new ParameterTypes.BuildCore.StandardRank("StdRank_SideUp2");
            robjBuildCore.StdRank_ColuOFF = new ParameterTypes.BuildCore.StandardRank("StdRank_ColuOFF");
            robjBuildCore.StdRank_ColuON = new ParameterTypes.BuildCore.StandardRank("StdRank_ColuON");
            robjBuildCore.StdRank_PipeOFF = new ParameterTypes.BuildCore.StandardRank("StdRank_PipeOFF");
            robjBuildCore.StdRank_PipeON = new ParameterTypes.BuildCore.StandardRank("StdRank_PipeON");

            // XMLデータの読込
            try
            {
                using (XmlTextReader objReader = new System.Xml.XmlTextReader(vstrFileName))
                {
                    objReader.XmlResolver = null;
                    while (objReader.Read())
                    {
                        // Element
                        if (objReader.NodeType == XmlNodeType.Element)
                        {
                            bool blnRes = true;
                            string strTag = objReader.LocalName;

                            if (vhsReadItem.Contains(strTag))
                            {
                                blnRes = ReadCoreElement(strTag, objReader, ref robjBuildCore);
                                if (blnRes == true) { objReadItem.Add(strTag); }
                            }
                        }
                    }
                }

                #region セーフティー  '衝突回避・貫通孔不足での既設修正。
                Set_BuildCore_BuildCPHoleGal(ref robjBuildCore.ODHoleColu);
                Set_BuildCore_BuildCPHoleGal(ref robjBuildCore.ODHoleColu_D);
                Set_BuildCore_BuildCPHoleGal(ref robjBuildCore.ODHoleBBox);
                Set_BuildCore_BuildCPHoleGal(ref robjBuildCore.ODHoleBBox_D);
                Set_BuildCore_BuildCPHoleGal(ref robjBuildCore.ODHolePipe);
                Set_BuildCore_BuildCPHoleGal(ref robjBuildCore.ODHolePipe_D);
                Set_BuildCore_BuildCPHoleGal(ref robjBuildCore.IDHoleColu);
                Set_BuildCore_BuildCPHoleGal(ref robjBuildCore.IDHoleBBox);
                Set_BuildCore_BuildCPHoleGal(ref robjBuildCore.IDHolePipe);
                #endregion


                return objReadItem;
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show(
                    vstrFileName + zR4Language.Res.ファイル読込みエラー_ID20979,
                    zR4Language.Res.エラー_ID6859,
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);

                return objReadItem;
            }
        }

        /// <summary>
        /// 設定データの読込み
        /// </summary>
        /// <param name="vstrPath">対象ディレクトリのパス</param>
        public static void xRead_Build(string vstrPath)
        {
            // 構面設定
            BuildFrame = new ParameterTypes.BuildFrame();

            // 主要断面設定
            BuildCore = new ParameterTypes.BuildCore();

            HashSet<string> hsReadItemF = new HashSet<string>();

            const string buildFrame = "LNP-BuildFrame.Xml";
            string path1 = "";
            if (pmtd_Get_FilePath(vstrPath, buildFrame, out path1))
            {
                hsReadItemF = ReadFrameItems(path1, ref BuildFrame);
            }

            //　構面設定の付加データ生成。
            Set_BuildFrame_WScGal(ref BuildFrame, hsReadItemF);
            Set_BuildFrame_CGScBH(ref BuildFrame, hsReadItemF);
            Set_BuildFrame_GScBH(ref BuildFrame, hsReadItemF);

            HashSet<string> hsReadItemC = new HashSet<string>();

            const string buildCore = "LNP-BuildCore.Xml";
            string path2 = "";
            if (pmtd_Get_FilePath(vstrPath, buildCore, out path2))
            {
                // The core file is read into the static BuildCore, which InheritMissingCoreValues
                // reads back as its source for missing items.
                hsReadItemC = ReadCoreItems(path2, ref BuildCore);
            }

            //　断面設定の付加データ生成。
            InheritMissingCoreValues(hsReadItemC, ref BuildCore);
        }

        /// <summary>
        /// 構面設定の読込み
        /// </summary>
        /// <param name="vstrPath">対象ディレクトリのパス</param>
        public static void xRead_BuildFrame(string vstrPath)
        {
            // 構面設定
            BuildFrame = new ParameterTypes.BuildFrame();
            HashSet<string> hsReadItemF = new HashSet<string>();

            const string buildFrame = "LNP-BuildFrame.Xml";
            string path1 = "";
            if (pmtd_Get_FilePath(vstrPath, buildFrame, out path1))
            {
                hsReadItemF = ReadFrameItems(path1, ref BuildFrame);
            }

            //　構面設定の付加データ生成。
            Set_BuildFrame_WScGal(ref BuildFrame, hsReadItemF);
            Set_BuildFrame_CGScBH(ref BuildFrame, hsReadItemF);
            Set_BuildFrame_GScBH(ref BuildFrame, hsReadItemF);
        }

        /// <summary>
        /// 構面設定の読込み
        /// </summary>
        /// <param name="vstrPath">対象ディレクトリのパス</param>
        public static void xRead_BuildFrame(string vstrPath, ref ParameterTypes.BuildFrame robjBuildFrame)
        {
            HashSet<string> hsReadItemF = new HashSet<string>();

            const string buildFrame = "LNP-BuildFrame.Xml";
            string path1 = "";
            if (pmtd_Get_FilePath(vstrPath, buildFrame, out path1))
            {
                hsReadItemF = ReadFrameItems(path1, ref robjBuildFrame);
            }

            //　構面設定の付加データ生成。
            Set_BuildFrame_WScGal(ref robjBuildFrame, hsReadItemF);
            Set_BuildFrame_CGScBH(ref robjBuildFrame, hsReadItemF);
            Set_BuildFrame_GScBH(ref robjBuildFrame, hsReadItemF);
        }

        /// <summary>
        /// 構面設定の読込み
        /// </summary>
        /// <param name="vstrPath">対象ディレクトリのパス</param>
        /// <param name="vstrUserFileName">入力データのユーザー名・会社名等。</param>
        public static HashSet<string> xRead_BuildFrame(string vstrPath, string vstrUserFileName, ref ParameterTypes.BuildFrame robjBuildFrame)
        {
            // 構面設定
            HashSet<string> hsReadItemF = new HashSet<string>();

            const string buildFrame = "LNP-BuildFrame";
            string path1 = "";
            // The file name is the base name, then the user suffix, then ".Xml". For example,
            // suffix "_A" gives "LNP-BuildFrame_A.Xml".
            if (pmtd_Get_FilePath(vstrPath, buildFrame + vstrUserFileName + ".Xml", out path1))
            {
                hsReadItemF = ReadFrameItems(path1, ref robjBuildFrame);
            }

            //　構面設定の付加データ生成。
            Set_BuildFrame_WScGal(ref robjBuildFrame, hsReadItemF);
            Set_BuildFrame_CGScBH(ref robjBuildFrame, hsReadItemF);
            Set_BuildFrame_GScBH(ref robjBuildFrame, hsReadItemF);
            return hsReadItemF;
        }
        public static HashSet<string> xRead_BuildFrame(string vstrPath, string vstrUserFileName, HashSet<string> vhsReadItem, ref ParameterTypes.BuildFrame robjBuildFrame)
        {
            // 構面設定
            HashSet<string> hsReadItemF = new HashSet<string>();

            const string buildFrame = "LNP-BuildFrame";
            string path1 = "";
            if (pmtd_Get_FilePath(vstrPath, buildFrame + vstrUserFileName + ".Xml", out path1))
            {
                hsReadItemF = ReadFrameItemsFiltered(path1, vhsReadItem, ref robjBuildFrame);
            }

            //　構面設定の付加データ生成。
            Set_BuildFrame_WScGal(ref robjBuildFrame, hsReadItemF);
            Set_BuildFrame_CGScBH(ref robjBuildFrame, hsReadItemF);
            Set_BuildFrame_GScBH(ref robjBuildFrame, hsReadItemF);
            return hsReadItemF;
        }

        /// <summary>
        /// 主要断面設定の読込み
        /// </summary>
        /// <param name="vstrPath">対象ディレクトリのパス</param>
        public static HashSet<string> xRead_BuildCore(string vstrPath, ref ParameterTypes.BuildCore robjBuildCore)
        {
            // 主要断面設定
            HashSet<string> hsReadItemC = new HashSet<string>();

            const string buildCore = "LNP-BuildCore.Xml";
            string path2 = "";
            if (pmtd_Get_FilePath(vstrPath, buildCore, out path2))
            {
                hsReadItemC = ReadCoreItems(path2, ref robjBuildCore);
            }
            // 断面設定の付加データ生成。
            InheritMissingCoreValues(hsReadItemC, ref robjBuildCore);
            return hsReadItemC;
        }

        /// <summary>
        /// 主要断面設定の読込み
        /// </summary>
        /// <param name="vstrPath">対象ディレクトリのパス</param>
        /// <param name="vstrUserFileName">入力データのユーザー名・会社名等。</param>
        public static HashSet<string> xRead_BuildCore(string vstrPath, string vstrUserFileName, string vstrPlusSRCFileName, ref ParameterTypes.BuildCore robjBuildCore)
        {
            // 主要断面設定
            HashSet<string> hsReadItemC = new HashSet<string>();
            const string buildCore = "LNP-BuildCore";
            string path2 = "";
            // The SRC suffix goes before the user suffix. For example, "_SRC" and "_A" give
            // "LNP-BuildCore_SRC_A.Xml". This overload does not call InheritMissingCoreValues, so
            // missing items keep the values from ReadCoreItems.
            if (pmtd_Get_FilePath(vstrPath, buildCore + vstrPlusSRCFileName + vstrUserFileName + ".Xml", out path2))
            {
                hsReadItemC = ReadCoreItems(path2, ref robjBuildCore);
            }

            // No derived core values are applied here. The caller gets the read set and can apply
            // them itself.
            return hsReadItemC;
        }
        public static HashSet<string> xRead_BuildCore(string vstrPath, string vstrUserFileName, string vstrPlusSRCFileName, HashSet<string> vhsReadItem, ref ParameterTypes.BuildCore robjBuildCore)
        {
            // 主要断面設定
            HashSet<string> hsReadItemC = new HashSet<string>();
            const string buildCore = "LNP-BuildCore";
            string path2 = "";
            if (pmtd_Get_FilePath(vstrPath, buildCore + vstrPlusSRCFileName + vstrUserFileName + ".Xml", out path2))
            {
                hsReadItemC = ReadCoreItemsFiltered(path2, vhsReadItem, ref robjBuildCore);
            }
            return hsReadItemC;
        }
        public static HashSet<string> xRead_BuildCore(string vstrPath, string vstrUserFileName, ref ParameterTypes.BuildCore robjBuildCore)
        {
            // 主要断面設定
            HashSet<string> hsReadItemC = new HashSet<string>();
            const string buildCore = "LNP-BuildCore";
            string path2 = "";
            if (pmtd_Get_FilePath(vstrPath, buildCore + vstrUserFileName + ".Xml", out path2))
            {
                hsReadItemC = ReadCoreItems(path2, ref robjBuildCore);
            }

            return hsReadItemC;
        }
        public static HashSet<string> xRead_BuildCore(string vstrPath, string vstrUserFileName, HashSet<string> vhsReadItem, ref ParameterTypes.BuildCore robjBuildCore)
        {
            // 主要断面設定
            HashSet<string> hsReadItemC = new HashSet<string>();
            const string buildCore = "LNP-BuildCore";
            string path2 = "";
            if (pmtd_Get_FilePath(vstrPath, buildCore + vstrUserFileName + ".Xml", out path2))
            {
                hsReadItemC = ReadCoreItemsFiltered(path2, vhsReadItem, ref robjBuildCore);
            }

            return hsReadItemC;
        }
        public static HashSet<string> xRead_BuildCore_SRC(string vstrPath, string vstrUserFileName, ref ParameterTypes.BuildCore robjBuildCore)
        {
            // 主要断面設定
            HashSet<string> hsReadItemC = new HashSet<string>();
            const string buildCore = "LNP-BuildCore_SRC";
            string path2 = "";
            if (pmtd_Get_FilePath(vstrPath, buildCore + vstrUserFileName + ".Xml", out path2))
            {
                hsReadItemC = ReadCoreItems(path2, ref robjBuildCore);
            }

            return hsReadItemC;
        }
        public static HashSet<string> xRead_BuildCore_SRC(string vstrPath, string vstrUserFileName, HashSet<string> vhsReadItem, ref ParameterTypes.BuildCore robjBuildCore)
        {
            // 主要断面設定
            HashSet<string> hsReadItemC = new HashSet<string>();
            const string buildCore = "LNP-BuildCore_SRC";
            string path2 = "";
            if (pmtd_Get_FilePath(vstrPath, buildCore + vstrUserFileName + ".Xml", out path2))
            {
                hsReadItemC = ReadCoreItemsFiltered(path2, vhsReadItem, ref robjBuildCore);
            }
            return hsReadItemC;
        }


        #region  //＜2017/11/08＞

        /// <summary>
        /// 下層梁Fli端部の（上層を考慮した）パネル長さから
        /// </summary>
        /// <param name="vdblFH">対象層の階高</param>
        /// <returns>検定位置への距離</returns>
        public static double Draft_mpGESp(double vdblFH)
        {
            double dblRetMpGESp = 0;

            // The thresholds are checked in order. A floor height at or below GESpFLG1 takes
            // GESpDn, even if it is also at or above GESpFLG2. Example: with FLG1 3000 and FLG2
            // 4000, a height of 3500 gives GESpMd.
            if (vdblFH <= BuildFrame.GESpFLG1)
            {
                dblRetMpGESp = BuildFrame.GESpDn;
            }
            else if (vdblFH >= BuildFrame.GESpFLG2)
            {
                dblRetMpGESp = BuildFrame.GESpUp;
            }
            else
            {
                dblRetMpGESp = BuildFrame.GESpMd;
            }

            return dblRetMpGESp;
        }

        #endregion


        /// <summary>
        /// 既存の設定データを任意変数へコピー（コアプレート）
        /// </summary>
        /// <param name="vhsReadItemC">読み込まれたコアプレートの設定項目</param>
        /// <param name="robjBuildCore">設定データ</param>
        private static void InheritMissingCoreValues(HashSet<string> vhsReadItemC, ref ParameterTypes.BuildCore robjBuildCore)
        {
            #region 箱型柱　内法長さ折り下げ量ONの設定
            // The source values are read from the static zLNPara.BuildCore, not from
            // robjBuildCore. They match only when robjBuildCore is that same static object, as in
            // xRead_Build and callers that pass it.
            if (vhsReadItemC.Contains("IDZai1") == false) robjBuildCore.IDZai1 = zLNPara.BuildCore.ODZai1;
            #endregion
            #region 箱型柱　内法長さ折り下げ量の鋼材制限
            if (vhsReadItemC.Contains("IDZaiLimit1") == false) robjBuildCore.IDZaiLimit1 = zLNPara.BuildCore.ODZaiLimit1;
            #endregion
            #region 箱型柱　内法長さ折り下げ量の確認
            if (vhsReadItemC.Contains("IDZaiID1") == false) robjBuildCore.IDZaiID1 = zLNPara.BuildCore.ODZaiID1;
            #endregion
            #region 箱型柱　内法長さ折り下げ量OFFの設定
            if (vhsReadItemC.Contains("IDZai2") == false) robjBuildCore.IDZai2 = zLNPara.BuildCore.ODZai2;
            #endregion
            #region 箱型柱　内法長さ折り下げ量の鋼材制限
            if (vhsReadItemC.Contains("IDZaiLimit2") == false) robjBuildCore.IDZaiLimit2 = zLNPara.BuildCore.ODZaiLimit2;
            #endregion
            #region 箱型柱　内法長さ折り下げ量の確認
            if (vhsReadItemC.Contains("IDZaiID2") == false) robjBuildCore.IDZaiID2 = zLNPara.BuildCore.ODZaiID2;
            #endregion

            #region 箱型スチフナー　内法長さ折り下げ量ONの設定
            // The stiffener values copy the ID* values of the static BuildCore. When robjBuildCore
            // is that static object, a missing IDZai1 has already been filled from ODZai1 above,
            // so StiZai1 can pass that value on as well.
            if (vhsReadItemC.Contains("StiZai1") == false) robjBuildCore.StiZai1 = zLNPara.BuildCore.IDZai1;
            #endregion
            #region 箱型スチフナー　内法長さ折り下げ量の鋼材制限
            if (vhsReadItemC.Contains("StiZaiLimit1") == false) robjBuildCore.StiZaiLimit1 = zLNPara.BuildCore.IDZaiLimit1;
            #endregion
            #region 箱型スチフナー　内法長さ折り下げ量の確認
            if (vhsReadItemC.Contains("StiZaiID1") == false) robjBuildCore.StiZaiID1 = zLNPara.BuildCore.IDZaiID1;
            #endregion
            #region 箱型スチフナー　内法長さ折り下げ量OFFの設定
            if (vhsReadItemC.Contains("StiZai2") == false) robjBuildCore.StiZai2 = zLNPara.BuildCore.IDZai2;
            #endregion
            #region 箱型スチフナー　内法長さ折り下げ量の鋼材制限
            if (vhsReadItemC.Contains("StiZaiLimit2") == false) robjBuildCore.StiZaiLimit2 = zLNPara.BuildCore.IDZaiLimit2;
            #endregion
            #region 箱型スチフナー　内法長さ折り下げ量の確認
            if (vhsReadItemC.Contains("StiZaiID2") == false) robjBuildCore.StiZaiID2 = zLNPara.BuildCore.IDZaiID2;
            #endregion

            #region 箱型ベースプレート　折り上げ量ON
            if (vhsReadItemC.Contains("ODEdge1_BBox") == false) robjBuildCore.ODEdge1_BBox = zLNPara.BuildCore.ODEdge1;
            #endregion
            #region 箱型ベースプレート　切込みカット(片側)
            if (vhsReadItemC.Contains("ODPLt_BBox") == false)
            {
                // ODPLt is narrowed to a byte and converted through its number into the BBox enum.
                // If that number is not a member name or value of the enum, ODPLt_BBox keeps its
                // current value.
                int intTemp = (byte)zLNPara.BuildCore.ODPLt;
                Enums.BuildCore.ODPLt_BBox eTemp = new Enums.BuildCore.ODPLt_BBox();
                if (Enum.TryParse(intTemp.ToString(), out eTemp))
                {
                    robjBuildCore.ODPLt_BBox = eTemp;
                }
            }
            #endregion
            #region 柱脚　上部鋼板厚
            if (vhsReadItemC.Contains("ODUpThick_BBox") == false) robjBuildCore.ODUpThick_BBox = zLNPara.BuildCore.ODUpThick;
            #endregion
            #region 柱脚　上部鋼板サイズ追加
            if (vhsReadItemC.Contains("ODUpAdd_BBox") == false) robjBuildCore.ODUpAdd_BBox = zLNPara.BuildCore.ODUpAdd;
            #endregion
            #region 柱脚　下部鋼板厚
            if (vhsReadItemC.Contains("ODDnThick_BBox") == false) robjBuildCore.ODDnThick_BBox = zLNPara.BuildCore.ODDnThick;
            #endregion
            #region 柱脚　下部鋼板サイズ追加
            if (vhsReadItemC.Contains("ODDnAdd_BBox") == false) robjBuildCore.ODDnAdd_BBox = zLNPara.BuildCore.ODDnAdd;
            #endregion
            #region 柱脚　梁下部のベースプレート厚さ
            if (vhsReadItemC.Contains("ODThickCP_BBox") == false) robjBuildCore.ODThickCP_BBox = zLNPara.BuildCore.ODThickCP;
            #endregion
            #region 箱型柱　外形　貫通孔の配置
            // A new list is built so that changes to the box-column holes do not affect
            // ODHoleColu. The hole items themselves are shared if BuildCPHole is a reference type.
            if (vhsReadItemC.Contains("ODHoleBBox") == false) robjBuildCore.ODHoleBBox = new List<ParameterTypes.BuildCore.BuildCPHole>(zLNPara.BuildCore.ODHoleColu);
            #endregion

            #region 箱型柱　Fli厚　標準厚
            if (vhsReadItemC.Contains("IDThickData_BBox") == false) robjBuildCore.IDThickData_BBox = new List<double>(zLNPara.BuildCore.IDThickData);
            #endregion
            #region 箱型柱　内形　厚さの上限
            if (vhsReadItemC.Contains("IDTLimit_BBox") == false) robjBuildCore.IDTLimit_BBox = zLNPara.BuildCore.IDTLimit;
            #endregion
            #region 箱型柱　内形　スキンプレート厚
            if (vhsReadItemC.Contains("IDThick_BBox") == false) robjBuildCore.IDThick_BBox = zLNPara.BuildCore.IDThick;
            #endregion
            #region 箱型柱　内形　内法の追加
            if (vhsReadItemC.Contains("IDUDAdd_BBox") == false) robjBuildCore.IDUDAdd_BBox = zLNPara.BuildCore.IDUDAdd;
            #endregion
            #region 箱型柱　内形　凹型の追加寸法
            if (vhsReadItemC.Contains("IDPLimit_BBox") == false) robjBuildCore.IDPLimit_BBox = zLNPara.BuildCore.IDPLimit;
            #endregion
            #region 箱型柱　内形　スカラップ 上下ウエブ
            if (vhsReadItemC.Contains("IDScWEB1Box") == false) robjBuildCore.IDScWEB1Box = zLNPara.BuildCore.IDScWEB1;
            #endregion
            #region 箱型柱　内形　スカラップ 上下フランジ
            if (vhsReadItemC.Contains("IDScFLG1Box") == false) robjBuildCore.IDScFLG1Box = zLNPara.BuildCore.IDScFLG1;
            #endregion
            #region 箱型柱　内形　スカラップ 左右ウエブ
            if (vhsReadItemC.Contains("IDScWEB2Box") == false) robjBuildCore.IDScWEB2Box = zLNPara.BuildCore.IDScWEB2;
            #endregion
            #region 箱型柱　内形　スカラップ 左右フランジ
            if (vhsReadItemC.Contains("IDScFLG2Box") == false) robjBuildCore.IDScFLG2Box = zLNPara.BuildCore.IDScFLG2;
            #endregion
            #region 箱型柱　内形　柱上下のスカラップ
            // Missing box scallops are built from the shared IDScDn, IDScMd and IDScUp values,
            // passed by ref to the BuildScallop constructor.
            if (vhsReadItemC.Contains("IDScDnBox") == false) robjBuildCore.IDScDnBox = new BuildMethods.BuildScallop(ref zLNPara.BuildCore.IDScDn);
            if (vhsReadItemC.Contains("IDScMdBox") == false) robjBuildCore.IDScMdBox = new BuildMethods.BuildScallop(ref zLNPara.BuildCore.IDScMd);
            if (vhsReadItemC.Contains("IDScUpBox") == false) robjBuildCore.IDScUpBox = new BuildMethods.BuildScallop(ref zLNPara.BuildCore.IDScUp);
            #endregion
            #region 箱型柱　内形　貫通孔の配置
            if (vhsReadItemC.Contains("IDHoleBBox") == false) robjBuildCore.IDHoleBBox = new List<ParameterTypes.BuildCore.BuildCPHole>(zLNPara.BuildCore.IDHoleColu);
            #endregion

            #region 合成梁　角部分の補剛の設定
            // Missing corner and flange-line settings take the SRC values SRCDFCorner and
            // SRCDFSLine.
            if (vhsReadItemC.Contains("ODFCorner") == false) robjBuildCore.ODFCorner = zLNPara.BuildCore.SRCDFCorner;
            #endregion
            #region 合成梁　フランジに沿った補剛の設定
            if (vhsReadItemC.Contains("ODFSLine") == false) robjBuildCore.ODFSLine = zLNPara.BuildCore.SRCDFSLine;
            #endregion
        }

        public static void Set_BuildCore_BuildCPHoleGal(ref List<ParameterTypes.BuildCore.BuildCPHole> rcolBuildCPHole)
        {
            // The *_D hole lists may be null, either from the initial null or from a "null" text
            // value, so null is accepted and nothing is done.
            if (rcolBuildCPHole == null) return;

            ParameterTypes.BuildCore.BuildCPHole objBuildCPHole;
            for (int i = 0; i < rcolBuildCPHole.Count; i++)
            {
                objBuildCPHole = rcolBuildCPHole[i];
                Set_BuildCore_BuildCPHoleGal(ref objBuildCPHole);
                // BuildCPHole is written back after the call, so the list ends up holding the
                // filled-in value whether BuildCPHole is a struct (the list indexer returns a
                // copy) or a class.
                rcolBuildCPHole[i] = objBuildCPHole;
            }
        }

        public static void Set_BuildCore_BuildCPHoleGal(ref ParameterTypes.BuildCore.BuildCPHole robjBuildCPHole)
        {
            // GalHoleFlg 0 means the Gal* hole values were never set, so they are taken from the
            // plain hole values and the flag becomes 1. A later call then leaves them alone.
            // Example: HoleMid 100, HoleEdge 50 and GalHoleFlg 0 give GalHoleMid 100, GalHoleEdge
            // 50 and GalHoleFlg 1.
            if (robjBuildCPHole.GalHoleFlg == 0)
            {
                robjBuildCPHole.GalHoleMid = robjBuildCPHole.HoleMid;
                robjBuildCPHole.GalHoleEdge = robjBuildCPHole.HoleEdge;
                robjBuildCPHole.GalHoleEdgePos = robjBuildCPHole.HoleEdgePos;
                robjBuildCPHole.GalHoleFlg = 1;
            }
        }

        #endregion
    }
}
