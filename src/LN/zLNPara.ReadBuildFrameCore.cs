/*
 * Loads frame settings and core settings from XML files, either into the static BuildFrame and
 * BuildCore fields or into a struct the caller passes by ref, and then fills in core values that
 * the file left out. A public xRead_ entry point builds a file name, and when pmtd_Get_FilePath
 * finds that file it calls ReadFrameItems or ReadCoreItems. Those methods walk every element and
 * hand each name to ReadFrameElement or ReadCoreElement, which report whether they knew the name.
 * The resulting set of names is what the Set_BuildFrame_ steps and InheritMissingCoreValues
 * receive afterwards. Hole lists are read through xRead_BuildCore_BuildCPHole, and
 * Set_BuildCore_BuildCPHoleGal settles their Gal values.
 */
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
            // The out list starts empty. A key element with no BuildCPHole children therefore
            // yields an empty list rather than null. Only the literal "null" text handled below
            // turns the result into null.
            rcolBuildCPHole = new List<ParameterTypes.BuildCore.BuildCPHole>();

            // Any exception in the walk ends the method with false, for example a value that does
            // not parse. Holes already added stay in the out list, and ReadCoreElement then leaves
            // the key's name out of its read set.
            try
            {
                // ReadCoreElement calls this with the reader on the key element's start tag, so
                // each Read here steps through that element's content. The method returns with the
                // reader on whichever node stopped the loop.
                while (vobjReader.Read())
                {
                    // The key element is expected as a child of the root at depth 1, with
                    // BuildCPHole at depth 2 and its values at depth 3. Coming back to depth 1 or
                    // less means the key's content is finished. For example, </ODHoleColu> or, for
                    // an empty <ODHoleColu/>, the following sibling stops the read.
                    if (1 >= vobjReader.Depth) break;
                    // Only a start tag can begin a hole. Whitespace, comments and end tags go on
                    // to the end-tag test or the next Read.
                    if (vobjReader.NodeType == XmlNodeType.Element)
                    {
                        // 貫通孔配置の取得
                        if (vobjReader.LocalName == "BuildCPHole")
                        {
                            // Each BuildCPHole element gets a fresh instance, so values from one
                            // hole never leak into the next. Fields the XML omits keep whatever a
                            // new instance starts with.
                            ParameterTypes.BuildCore.BuildCPHole objBuildCPHole = new ParameterTypes.BuildCore.BuildCPHole();
                            // Starting as true makes the first pass call Read. That steps off the
                            // <BuildCPHole> start tag onto its first child.
                            bool blnReadNext = true;
                            // Because of the short-circuit, Read runs only when blnReadNext is
                            // true. Trace for
                            // <BuildCPHole><Size>20</Size><HoleMid>100</HoleMid></BuildCPHole>
                            // without whitespace: Read moves to <Size> and 20 is taken, landing on
                            // <HoleMid>. The next pass skips Read and takes 100, landing on
                            // </BuildCPHole>. The end check below then closes the hole.
                            while (!blnReadNext || vobjReader.Read())
                            {
                                // The flag is cleared on every pass. Only the default branch,
                                // which consumed nothing, sets it again to ask for a Read on the
                                // next pass.
                                blnReadNext = false;
                                // Matching uses LocalName, so a namespace prefix on a child does
                                // not matter here. GalHoleFlg is read as an integer and the other
                                // seven fields as doubles. Text that does not parse throws, and
                                // the whole method then returns false.
                                switch (vobjReader.LocalName)
                                {
                                    // ReadElementContentAsDouble moves the reader past the end
                                    // tag. The check below may therefore see the next node, and
                                    // the outer Read is skipped once after a value is read.
                                    case "Size":        objBuildCPHole.Size       = vobjReader.ReadElementContentAsDouble(); break;
                                    case "HoleMid":     objBuildCPHole.HoleMid    = vobjReader.ReadElementContentAsDouble(); break;
                                    case "HoleEdge":    objBuildCPHole.HoleEdge   = vobjReader.ReadElementContentAsDouble(); break;
                                    case "HoleEdgePos": objBuildCPHole.HoleEdgePos= vobjReader.ReadElementContentAsDouble(); break;
                                    // GalHoleFlg decides what Set_BuildCore_BuildCPHoleGal does to
                                    // this hole later. With 0 it copies HoleMid, HoleEdge and
                                    // HoleEdgePos into the Gal fields. Any other value keeps the
                                    // Gal values read from the file.
                                    case "GalHoleFlg":  objBuildCPHole.GalHoleFlg = vobjReader.ReadElementContentAsInt();    break;
                                    // These three Gal values survive only if GalHoleFlg is
                                    // non-zero when the hole is closed. The copy runs after the
                                    // end tag, so the order of children inside BuildCPHole does
                                    // not change that outcome.
                                    case "GalHoleMid":     objBuildCPHole.GalHoleMid    = vobjReader.ReadElementContentAsDouble(); break;
                                    case "GalHoleEdge":    objBuildCPHole.GalHoleEdge   = vobjReader.ReadElementContentAsDouble(); break;
                                    case "GalHoleEdgePos": objBuildCPHole.GalHoleEdgePos= vobjReader.ReadElementContentAsDouble(); break;
                                    // Whitespace nodes, unknown children and end tags all land
                                    // here. The reader has not moved, so the next pass must call
                                    // Read or it would test the same node again.
                                    default: blnReadNext = true; break;
                                }

                                // 現要素の終了有無
                                if (vobjReader.NodeType == XmlNodeType.EndElement)
                                {
                                    // Only the hole's own end tag completes it. End tags of the
                                    // value elements never reach this test, because the
                                    // ReadElementContentAs calls consume them.
                                    if (vobjReader.Name == "BuildCPHole")
                                    {
                                        // The list can be null here only after a "null" text under
                                        // a _D key. A later BuildCPHole then starts a new list
                                        // instead of failing on Add.
                                        if (rcolBuildCPHole == null) rcolBuildCPHole = new List<ParameterTypes.BuildCore.BuildCPHole>();
                                        // Gal defaults are settled for each hole before it is
                                        // stored. ReadCoreItems later runs the same step over
                                        // whole lists, which changes nothing for these holes
                                        // because their flag is already 1.
                                        Set_BuildCore_BuildCPHoleGal (ref objBuildCPHole);
                                        // Holes are appended in file order.
                                        rcolBuildCPHole.Add(objBuildCPHole);
                                        // This break leaves only the inner loop. The outer loop
                                        // then sees </BuildCPHole>, which is not the key's end
                                        // tag, and reads on to the next hole.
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
                            // Only the three _D keys give meaning to text content. For any other
                            // key, a text node directly under the key element is ignored.
                            case "ODHoleColu_D" :
                            case "ODHoleBBox_D" :
                            case "ODHolePipe_D" :
                                {
                                    // Text directly inside the key, as in
                                    // <ODHoleColu_D>null</ODHoleColu_D>, sits at depth 2. It
                                    // therefore passes the depth check and arrives here.
                                    string s = vobjReader.Value;
                                    // The comparison is exact and case-sensitive. "Null", or null
                                    // surrounded by spaces, leaves the empty list in place.
                                    if(s == "null")
                                    {
                                        // A null list marks the _D setting as absent.
                                        // ReadCoreElement stores it as it is, and the list
                                        // overload of Set_BuildCore_BuildCPHoleGal skips it. The
                                        // method still returns true, so the key counts as read.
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
                // No message is shown here; the caller only learns false. The out list keeps the
                // holes added before the failure, or null if a "null" text came first.
                return false;
            }

            // True also covers a key with no holes and a _D key holding the null text.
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
            // This overload has the same contract as the XmlTextReader one: an empty list unless a
            // _D key holds the text "null". Overload resolution picks the XmlTextReader overload
            // whenever the argument's static type is XmlTextReader, as in ReadCoreElement. This
            // one therefore serves callers that hold a plain XmlReader.
            rcolBuildCPHole = new List<ParameterTypes.BuildCore.BuildCPHole>();

            try
            {
                // The same depth rule applies as in the other overload: reading stops once the
                // reader is back at depth 1 or less.
                while (vobjReader.Read())
                {
                    if (1 >= vobjReader.Depth) break;
                    if (vobjReader.NodeType == XmlNodeType.Element)
                    {
                        // 貫通孔配置の取得
                        if (vobjReader.LocalName == "BuildCPHole")
                        {
                            ParameterTypes.BuildCore.BuildCPHole objBuildCPHole = new ParameterTypes.BuildCore.BuildCPHole();
                            // The loop runs until the hole's end tag breaks out. The EOF test ends
                            // it if the reader runs out first, and in that case the hole is not
                            // added.
                            while (vobjReader.EOF == false)
                            {
                                // IsStartElement first moves to content, skipping whitespace and
                                // comments, then tests for a start tag with that name. On the
                                // first pass the reader is still on <BuildCPHole>, so no name
                                // matches and the else branch steps inside. Each
                                // ReadElementContentAs call leaves the reader on the node after
                                // the value's end tag, so no Read is needed after it.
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
                                        // Only the hole's own end tag completes it, as in the
                                        // XmlTextReader overload. The Gal step runs before the
                                        // hole is added.
                                        if (vobjReader.Name == "BuildCPHole")
                                        {
                                            if (rcolBuildCPHole == null) rcolBuildCPHole = new List<ParameterTypes.BuildCore.BuildCPHole>();
                                            Set_BuildCore_BuildCPHoleGal (ref objBuildCPHole);
                                            rcolBuildCPHole.Add(objBuildCPHole);
                                            break;
                                        }
                                    }

                                    // This Read is reached for the <BuildCPHole> start tag,
                                    // unknown children and their end tags. Without it the loop
                                    // would test the same node forever.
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
                            // The special case matches the other overload: a literal null text
                            // under one of the _D keys returns a null list.
                            case "ODHoleColu_D" :
                            case "ODHoleBBox_D" :
                            case "ODHolePipe_D" :
                                {
                                    string s = vobjReader.Value;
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
                // Failure handling matches the other overload: the method returns false, and the
                // partly filled or null list stays in the out parameter.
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
            // The set collects each element name that ReadFrameElement recognised and is what the
            // caller passes to the Set_BuildFrame_ steps. Each name appears once, however often it
            // occurs in the file.
            HashSet<string> objReadItem = new HashSet<string>();

            // XMLデータの読込
            try
            {
                // The using block closes the file on both return paths, including when an
                // exception leaves the loop.
                using (XmlTextReader objReader = new System.Xml.XmlTextReader(vstrFileName))
                {
                    // With no resolver, DTDs and external entities that the file refers to are not
                    // fetched.
                    objReader.XmlResolver = null;
                    // Every node of the document is walked in order without tracking nesting. A
                    // known name is therefore dispatched at whatever depth it appears.
                    while (objReader.Read())
                    {
                        // Element
                        if (objReader.NodeType == XmlNodeType.Element)
                        {
                            bool blnRes = true;
                            string strTag = objReader.LocalName;

                            // For a known name the dispatcher consumes the element's content. For
                            // an unknown name, such as the root element, it consumes nothing, and
                            // the walk continues into that element's children.
                            blnRes = ReadFrameElement(strTag, objReader, ref robjBuildFrame);
                            // Only recognised names are recorded, so the set never holds the root
                            // name or unknown tags.
                            if (blnRes == true) { objReadItem.Add(strTag); }
                        }
                    }
                }

                return objReadItem;
            }
            catch
            {
                // Any exception shows an error box that starts with the file name and ends the
                // read, for example a missing file or text that does not parse. Fields already
                // assigned stay in robjBuildFrame, and the names read so far are returned.
                System.Windows.Forms.MessageBox.Show(
                    vstrFileName + zR4Language.Res.ファイル読込みエラー_ID20979,
                    zR4Language.Res.エラー_ID6859,
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);

                return objReadItem;
            }
        }

        /// <summary>
        /// This is the same walk as ReadFrameItems, but only names present in vhsReadItem are
        /// dispatched. Known names outside the filter are skipped, and their fields in
        /// robjBuildFrame keep their values. For example, vhsReadItem {"JEleEdge"} against a file
        /// holding JEleEdge and BRSpace assigns only JEleEdge and returns {"JEleEdge"}.
        /// </summary>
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

                            // A null vhsReadItem throws here, inside the try. That ends in the
                            // same error box with nothing read.
                            if (vhsReadItem.Contains(strTag))
                            {
                                blnRes = ReadFrameElement(strTag, objReader, ref robjBuildFrame);
                                // The returned set is therefore always a subset of vhsReadItem.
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
        /// 要素名に合う項目へ値を読込む。知らない要素名は false を返す。
        /// </summary>
        private static bool ReadFrameElement(string vstrName, XmlTextReader vobjReader, ref ParameterTypes.BuildFrame robjBuildFrame)
        {
            // The flag starts as true so that every matched case counts as read; only the default
            // case clears it.
            bool blnRead = true;

            // Each case consumes its whole element, from start tag to end tag, leaving the reader
            // on the next node. Plain numbers use ReadElementContentAsDouble or AsInt and strings
            // use AsString. Enumerations go through ReadEnumElement and scallop groups through
            // ReadScallopElement. A parse failure throws to the caller's catch rather than
            // returning false.
            switch (vstrName)
            {
                case "XYName"       : robjBuildFrame.XYName = ReadEnumElement<Enums.BuildFrame.XYName>(vobjReader); break;
                case "StanzaStr"    : robjBuildFrame.StanzaStr = ReadEnumElement<Enums.BuildFrame.StanzaStr>(vobjReader); break;
                case "BHFit"        : robjBuildFrame.BHFit = ReadEnumElement<Enums.BuildFrame.BHFit>(vobjReader); break;
                case "BWFit"        : robjBuildFrame.BWFit = ReadEnumElement<Enums.BuildFrame.BWFit>(vobjReader); break;
                case "BSFit"        : robjBuildFrame.BSFit = ReadEnumElement<Enums.BuildFrame.BSFit>(vobjReader); break;
                case "BzFitAuto"    : robjBuildFrame.BzFitAuto = ReadEnumElement<Enums.BuildFrame.BzFitAuto>(vobjReader); break;
                case "Joint"        : robjBuildFrame.Joint = ReadEnumElement<Enums.BuildFrame.Joint>(vobjReader); break;
                case "BFLength"     : robjBuildFrame.BFLength = ReadEnumElement<Enums.BuildFrame.BFLength>(vobjReader); break;
                // BFLenAdjust, like FilDivNum further down, is read as an integer. Text such as
                // 1.5 throws and ends the whole frame read.
                case "BFLenAdjust"  : robjBuildFrame.BFLenAdjust = vobjReader.ReadElementContentAsInt(); break;
                case "JFiller"      : robjBuildFrame.JFiller = ReadEnumElement<Enums.BuildFrame.JFiller>(vobjReader); break;
                case "JFillerLimit" : robjBuildFrame.JFillerLimit = vobjReader.ReadElementContentAsDouble(); break;
                case "JFillerAddN"  : robjBuildFrame.JFillerAddN = ReadEnumElement<Enums.BuildFrame.JFillerAddN>(vobjReader); break;
                // JFillerFormat and JGalSymbol are the string settings; their content is stored as
                // read.
                case "JFillerFormat": robjBuildFrame.JFillerFormat = vobjReader.ReadElementContentAsString(); break;
                case "JGussetAddN"  : robjBuildFrame.JGussetAddN = ReadEnumElement<Enums.BuildFrame.JGussetAddN>(vobjReader); break;
                case "JGalSymbol"   : robjBuildFrame.JGalSymbol = vobjReader.ReadElementContentAsString(); break;
                case "JGalStyle"    : robjBuildFrame.JGalStyle = ReadEnumElement<Enums.BuildFrame.JGalStyle>(vobjReader); break;
                case "JEleEdge"     : robjBuildFrame.JEleEdge = vobjReader.ReadElementContentAsDouble(); break;
                case "GJCBasis"     : robjBuildFrame.GJCBasis = ReadEnumElement<Enums.BuildFrame.GJCBasis>(vobjReader); break;
                case "GJGBasis"     : robjBuildFrame.GJGBasis = ReadEnumElement<Enums.BuildFrame.GJGBasis>(vobjReader); break;
                case "BWHncBasis"   : robjBuildFrame.BWHncBasis = ReadEnumElement<Enums.BuildFrame.BWHncBasis>(vobjReader); break;
                case "PinLenPos"    : robjBuildFrame.PinLenPos = ReadEnumElement<Enums.BuildFrame.PinLenPos>(vobjReader); break;
                case "BWHncPL"      : robjBuildFrame.BWHncPL = ReadEnumElement<Enums.BuildFrame.BWHncPL>(vobjReader); break;
                // BWHncPLRH and BWHncPLBH are parsed as the same enumeration type as BWHncPL.
                case "BWHncPLRH"    : robjBuildFrame.BWHncPLRH = ReadEnumElement<Enums.BuildFrame.BWHncPL>(vobjReader); break;
                case "BWHncPLBH"    : robjBuildFrame.BWHncPLBH = ReadEnumElement<Enums.BuildFrame.BWHncPL>(vobjReader); break;
                case "BWHncTriang"  : robjBuildFrame.BWHncTriang = vobjReader.ReadElementContentAsDouble(); break;
                case "BWHnc2PL"     : robjBuildFrame.BWHnc2PL = vobjReader.ReadElementContentAsDouble(); break;
                case "HncDisThick"  : robjBuildFrame.HncDisThick = vobjReader.ReadElementContentAsDouble(); break;
                case "HncDisDn"     : robjBuildFrame.HncDisDn = vobjReader.ReadElementContentAsDouble(); break;
                case "HncDisUp"     : robjBuildFrame.HncDisUp = vobjReader.ReadElementContentAsDouble(); break;
                case "BWHnc"        : robjBuildFrame.BWHnc = vobjReader.ReadElementContentAsDouble(); break;
                case "SGJLength"    : robjBuildFrame.SGJLength = ReadEnumElement<Enums.BuildFrame.SGJLength>(vobjReader); break;
                case "SGJPos"       : robjBuildFrame.SGJPos = ReadEnumElement<Enums.BuildFrame.SGJPos>(vobjReader); break;
                case "SBLine"       : robjBuildFrame.SBLine = ReadEnumElement<Enums.BuildFrame.SBLine>(vobjReader); break;
                case "CRGPos"       : robjBuildFrame.CRGPos = ReadEnumElement<Enums.BuildFrame.CRGPos>(vobjReader); break;
                case "SBJTumble"    : robjBuildFrame.SBJTumble = ReadEnumElement<Enums.BuildFrame.SBJTumble>(vobjReader); break;
                case "BPFLGCut"     : robjBuildFrame.BPFLGCut = ReadEnumElement<Enums.BuildFrame.BPFLGCut>(vobjReader); break;
                case "BPFLGCutSpan" : robjBuildFrame.BPFLGCutSpan = vobjReader.ReadElementContentAsDouble(); break;
                case "BBFShape"     : robjBuildFrame.BBFShape = ReadEnumElement<Enums.BuildFrame.BBFShape>(vobjReader); break;
                case "SCWShape"     : robjBuildFrame.SCWShape = ReadEnumElement<Enums.BuildFrame.SCWShape>(vobjReader); break;
                case "SGWShape"     : robjBuildFrame.SGWShape = ReadEnumElement<Enums.BuildFrame.SGWShape>(vobjReader); break;
                case "SPFShape"     : robjBuildFrame.SPFShape = ReadEnumElement<Enums.BuildFrame.SPFShape>(vobjReader); break;
                case "SPWShape"     : robjBuildFrame.SPWShape = ReadEnumElement<Enums.BuildFrame.SPWShape>(vobjReader); break;
                case "CGWShape"     : robjBuildFrame.CGWShape = ReadEnumElement<Enums.BuildFrame.CGWShape>(vobjReader); break;
                case "BRSpace"      : robjBuildFrame.BRSpace = vobjReader.ReadElementContentAsDouble(); break;
                case "BRAngle"      : robjBuildFrame.BRAngle = ReadEnumElement<Enums.BuildFrame.BRAngle>(vobjReader); break;
                case "PRSpace"      : robjBuildFrame.PRSpace = vobjReader.ReadElementContentAsDouble(); break;
                case "PRAngle"      : robjBuildFrame.PRAngle = ReadEnumElement<Enums.BuildFrame.PRAngle>(vobjReader); break;
                case "F2JLimit"     : robjBuildFrame.F2JLimit = vobjReader.ReadElementContentAsDouble(); break;
                case "F2JBasis"     : robjBuildFrame.F2JBasis = ReadEnumElement<Enums.BuildFrame.F2JBasis>(vobjReader); break;
                case "GBWeldSpan"   : robjBuildFrame.GBWeldSpan = vobjReader.ReadElementContentAsDouble(); break;
                case "PLNPLLimit"   : robjBuildFrame.PLNPLLimit = vobjReader.ReadElementContentAsDouble(); break;
                case "PLNPLZai"     : robjBuildFrame.PLNPLZai = ReadEnumElement<Enums.BuildFrame.PLNPLZai>(vobjReader); break;
                case "PLNPLT"       : robjBuildFrame.PLNPLT = ReadEnumElement<Enums.BuildFrame.PLNPLT>(vobjReader); break;
                case "SRGstPos"     : robjBuildFrame.SRGstPos = ReadEnumElement<Enums.BuildFrame.SRGstPos>(vobjReader); break;
                case "FilArrange"   : robjBuildFrame.FilArrange = ReadEnumElement<Enums.BuildFrame.FilArrange>(vobjReader); break;
                case "FilDivNum"    : robjBuildFrame.FilDivNum = vobjReader.ReadElementContentAsInt(); break;
                case "FilSpan"      : robjBuildFrame.FilSpan = vobjReader.ReadElementContentAsDouble(); break;
                case "FilMinPitch"  : robjBuildFrame.FilMinPitch = vobjReader.ReadElementContentAsDouble(); break;
                case "GHAngLimit"   : robjBuildFrame.GHAngLimit = vobjReader.ReadElementContentAsDouble(); break;
                case "GosaMainParts": robjBuildFrame.GosaMainParts = vobjReader.ReadElementContentAsDouble(); break;
                case "GosaMainAngle": robjBuildFrame.GosaMainAngle = vobjReader.ReadElementContentAsDouble(); break;
                case "DummyCon"     : robjBuildFrame.DummyCon = ReadEnumElement<Enums.BuildFrame.DummyCon>(vobjReader); break;
                case "GJBoltStyle"  : robjBuildFrame.GJBoltStyle = ReadEnumElement<Enums.BuildFrame.GJBoltStyle>(vobjReader); break;
                case "GJBolt"       : robjBuildFrame.GJBolt = ReadEnumElement<Enums.BuildFrame.GJBolt>(vobjReader); break;
                case "GJBoltPitch"  : robjBuildFrame.GJBoltPitch = ReadEnumElement<Enums.BuildFrame.GJBoltPitch>(vobjReader); break;
                case "GPCut"        : robjBuildFrame.GPCut = ReadEnumElement<Enums.BuildFrame.GPCut>(vobjReader); break;
                case "GPCutSpace"   : robjBuildFrame.GPCutSpace = vobjReader.ReadElementContentAsDouble(); break;
                case "GPCutLimitUp" : robjBuildFrame.GPCutLimitUp = vobjReader.ReadElementContentAsDouble(); break;
                case "GPCutLimitDn" : robjBuildFrame.GPCutLimitDn = vobjReader.ReadElementContentAsDouble(); break;
                case "GPCutLimitSup": robjBuildFrame.GPCutLimitSup = vobjReader.ReadElementContentAsDouble(); break;
                case "GPceSpcWide"  : robjBuildFrame.GPceSpcWide = vobjReader.ReadElementContentAsDouble(); break;
                case "BJStyle"      : robjBuildFrame.BJStyle = vobjReader.ReadElementContentAsDouble(); break;
                case "BJULimitBase" : robjBuildFrame.BJULimitBase = ReadEnumElement<Enums.BuildFrame.BJULimitBase>(vobjReader); break;
                case "BJULimit"     : robjBuildFrame.BJULimit = vobjReader.ReadElementContentAsDouble(); break;
                case "BJUHeight"    : robjBuildFrame.BJUHeight = vobjReader.ReadElementContentAsDouble(); break;
                case "BJUSpace"     : robjBuildFrame.BJUSpace = vobjReader.ReadElementContentAsDouble(); break;
                case "GGapLimit"    : robjBuildFrame.GGapLimit = vobjReader.ReadElementContentAsDouble(); break;
                case "DflLimit"     : robjBuildFrame.DflLimit = vobjReader.ReadElementContentAsDouble(); break;
                case "DflPos"       : robjBuildFrame.DflPos = ReadEnumElement<Enums.BuildFrame.DflPos>(vobjReader); break;
                case "DOffset"      : robjBuildFrame.DOffset = vobjReader.ReadElementContentAsDouble(); break;
                case "GJUpMarkSg"   : robjBuildFrame.GJUpMarkSg = ReadEnumElement<Enums.BuildFrame.GJUpMarkSg>(vobjReader); break;
                case "GJUpMark"     : robjBuildFrame.GJUpMark = ReadEnumElement<Enums.BuildFrame.GJUpMark>(vobjReader); break;
                case "GJUpCut"      : robjBuildFrame.GJUpCut = vobjReader.ReadElementContentAsDouble(); break;
                case "GJUpMarkSub"  : robjBuildFrame.GJUpMarkSub = ReadEnumElement<Enums.BuildFrame.GJUpMarkSub>(vobjReader); break;
                case "GJUpCutSub"   : robjBuildFrame.GJUpCutSub = vobjReader.ReadElementContentAsDouble(); break;
                case "GESpFLG1"     : robjBuildFrame.GESpFLG1 = vobjReader.ReadElementContentAsDouble(); break;
                case "GESpFLG2"     : robjBuildFrame.GESpFLG2 = vobjReader.ReadElementContentAsDouble(); break;
                case "GESpDn"       : robjBuildFrame.GESpDn = vobjReader.ReadElementContentAsDouble(); break;
                case "GESpMd"       : robjBuildFrame.GESpMd = vobjReader.ReadElementContentAsDouble(); break;
                case "GESpUp"       : robjBuildFrame.GESpUp = vobjReader.ReadElementContentAsDouble(); break;
                case "GUpSpace"     : robjBuildFrame.GUpSpace = vobjReader.ReadElementContentAsDouble(); break;
                case "GDnSpace"     : robjBuildFrame.GDnSpace = vobjReader.ReadElementContentAsDouble(); break;
                case "GUpCornerR"   : robjBuildFrame.GUpCornerR = vobjReader.ReadElementContentAsDouble(); break;
                case "GDnCornerR"   : robjBuildFrame.GDnCornerR = vobjReader.ReadElementContentAsDouble(); break;
                case "GTopCornerR"  : robjBuildFrame.GTopCornerR = vobjReader.ReadElementContentAsDouble(); break;
                case "WScWEB"       : robjBuildFrame.WScWEB = vobjReader.ReadElementContentAsDouble(); break;
                case "WScFLG"       : robjBuildFrame.WScFLG = vobjReader.ReadElementContentAsDouble(); break;
                // The WSc and WGSc down and up settings share the ScallopWebKind enumeration.
                // Their Gal variants share GalleryWebKind, and the two shape settings share
                // WScShapGal.
                case "WScDn"        : robjBuildFrame.WScDn = ReadEnumElement<Enums.BuildFrame.ScallopWebKind>(vobjReader); break;
                case "WScDnDia1"    : robjBuildFrame.WScDnDia1 = vobjReader.ReadElementContentAsDouble(); break;
                case "WScDnDia2"    : robjBuildFrame.WScDnDia2 = vobjReader.ReadElementContentAsDouble(); break;
                case "WScDnGal"     : robjBuildFrame.WScDnGal = ReadEnumElement<Enums.BuildFrame.GalleryWebKind>(vobjReader); break;
                case "WScDnDia1Gal" : robjBuildFrame.WScDnDia1Gal = vobjReader.ReadElementContentAsDouble(); break;
                case "WScDnDia2Gal" : robjBuildFrame.WScDnDia2Gal = vobjReader.ReadElementContentAsDouble(); break;
                case "WScDnDiaGal"  : robjBuildFrame.WScDnDiaGal = vobjReader.ReadElementContentAsDouble(); break;
                case "WScDnSpcGal"  : robjBuildFrame.WScDnSpcGal = vobjReader.ReadElementContentAsDouble(); break;
                case "WScDnShapGal" : robjBuildFrame.WScDnShapGal = ReadEnumElement<Enums.BuildFrame.WScShapGal>(vobjReader); break;
                case "WScUp"        : robjBuildFrame.WScUp = ReadEnumElement<Enums.BuildFrame.ScallopWebKind>(vobjReader); break;
                case "WScUpDia1"    : robjBuildFrame.WScUpDia1 = vobjReader.ReadElementContentAsDouble(); break;
                case "WScUpDia2"    : robjBuildFrame.WScUpDia2 = vobjReader.ReadElementContentAsDouble(); break;
                case "WScAngle"     : robjBuildFrame.WScAngle = vobjReader.ReadElementContentAsDouble(); break;
                case "WScUpGal"     : robjBuildFrame.WScUpGal = ReadEnumElement<Enums.BuildFrame.GalleryWebKind>(vobjReader); break;
                case "WScUpDia1Gal" : robjBuildFrame.WScUpDia1Gal = vobjReader.ReadElementContentAsDouble(); break;
                case "WScUpDia2Gal" : robjBuildFrame.WScUpDia2Gal = vobjReader.ReadElementContentAsDouble(); break;
                case "WScUpDiaGal"  : robjBuildFrame.WScUpDiaGal = vobjReader.ReadElementContentAsDouble(); break;
                case "WScUpSpcGal"  : robjBuildFrame.WScUpSpcGal = vobjReader.ReadElementContentAsDouble(); break;
                case "WScUpShapGal" : robjBuildFrame.WScUpShapGal = ReadEnumElement<Enums.BuildFrame.WScShapGal>(vobjReader); break;
                case "WGScWEB"      : robjBuildFrame.WGScWEB = vobjReader.ReadElementContentAsDouble(); break;
                case "WGScFLG"      : robjBuildFrame.WGScFLG = vobjReader.ReadElementContentAsDouble(); break;
                case "WGScDn"       : robjBuildFrame.WGScDn = ReadEnumElement<Enums.BuildFrame.ScallopWebKind>(vobjReader); break;
                case "WGScDnDia1"   : robjBuildFrame.WGScDnDia1 = vobjReader.ReadElementContentAsDouble(); break;
                case "WGScDnDia2"   : robjBuildFrame.WGScDnDia2 = vobjReader.ReadElementContentAsDouble(); break;
                case "WGScUp"       : robjBuildFrame.WGScUp = ReadEnumElement<Enums.BuildFrame.ScallopWebKind>(vobjReader); break;
                case "WGScUpDia1"   : robjBuildFrame.WGScUpDia1 = vobjReader.ReadElementContentAsDouble(); break;
                case "WGScUpDia2"   : robjBuildFrame.WGScUpDia2 = vobjReader.ReadElementContentAsDouble(); break;
                case "WGScAngle"    : robjBuildFrame.WGScAngle = vobjReader.ReadElementContentAsDouble(); break;
                case "WIScDn"       : robjBuildFrame.WIScDn = ReadEnumElement<Enums.BuildFrame.WISc>(vobjReader); break;
                case "WIScDnDia1"   : robjBuildFrame.WIScDnDia1 = vobjReader.ReadElementContentAsDouble(); break;
                case "WIScDnDia2"   : robjBuildFrame.WIScDnDia2 = vobjReader.ReadElementContentAsDouble(); break;
                case "WIScAngle"    : robjBuildFrame.WIScAngle = vobjReader.ReadElementContentAsDouble(); break;
                case "WScNonCtW"    : robjBuildFrame.WScNonCtW = vobjReader.ReadElementContentAsDouble(); break;
                case "WScNonCtH"    : robjBuildFrame.WScNonCtH = vobjReader.ReadElementContentAsDouble(); break;
                case "WScSpan"      : robjBuildFrame.WScSpan = vobjReader.ReadElementContentAsDouble(); break;
                case "WScNonSpan"   : robjBuildFrame.WScNonSpan = vobjReader.ReadElementContentAsDouble(); break;
                case "CGScWEB1"     : robjBuildFrame.CGScWEB1 = vobjReader.ReadElementContentAsDouble(); break;
                case "CGScFLG1"     : robjBuildFrame.CGScFLG1 = vobjReader.ReadElementContentAsDouble(); break;
                case "CGScWEB2"     : robjBuildFrame.CGScWEB2 = vobjReader.ReadElementContentAsDouble(); break;
                case "CGScFLG2"     : robjBuildFrame.CGScFLG2 = vobjReader.ReadElementContentAsDouble(); break;
                // These scallop settings are handed to ReadScallopElement with the reader on their
                // start tag, and the object it returns replaces the field.
                case "CGScDn"       : robjBuildFrame.CGScDn = ReadScallopElement(vobjReader); break;
                case "CGScMd"       : robjBuildFrame.CGScMd = ReadScallopElement(vobjReader); break;
                case "CGScUp"       : robjBuildFrame.CGScUp = ReadScallopElement(vobjReader); break;
                case "CGScBHWEB1"   : robjBuildFrame.CGScBHWEB1 = vobjReader.ReadElementContentAsDouble(); break;
                case "CGScBHFLG1"   : robjBuildFrame.CGScBHFLG1 = vobjReader.ReadElementContentAsDouble(); break;
                case "CGScBHWEB2"   : robjBuildFrame.CGScBHWEB2 = vobjReader.ReadElementContentAsDouble(); break;
                case "CGScBHFLG2"   : robjBuildFrame.CGScBHFLG2 = vobjReader.ReadElementContentAsDouble(); break;
                case "CGScBHDn"     : robjBuildFrame.CGScBHDn = ReadScallopElement(vobjReader); break;
                case "CGScBHMd"     : robjBuildFrame.CGScBHMd = ReadScallopElement(vobjReader); break;
                case "CGScBHUp"     : robjBuildFrame.CGScBHUp = ReadScallopElement(vobjReader); break;
                case "GScWEB1"      : robjBuildFrame.GScWEB1 = vobjReader.ReadElementContentAsDouble(); break;
                case "GScFLG1"      : robjBuildFrame.GScFLG1 = vobjReader.ReadElementContentAsDouble(); break;
                case "GScWEB2"      : robjBuildFrame.GScWEB2 = vobjReader.ReadElementContentAsDouble(); break;
                case "GScFLG2"      : robjBuildFrame.GScFLG2 = vobjReader.ReadElementContentAsDouble(); break;
                case "GScDn"        : robjBuildFrame.GScDn = ReadScallopElement(vobjReader); break;
                case "GScMd"        : robjBuildFrame.GScMd = ReadScallopElement(vobjReader); break;
                case "GScUp"        : robjBuildFrame.GScUp = ReadScallopElement(vobjReader); break;
                // GScSize uses the shared Enums.Build.ScallopMaterial type, the same one IDScSize
                // uses in the core reader.
                case "GScSize"      : robjBuildFrame.GScSize = ReadEnumElement<Enums.Build.ScallopMaterial>(vobjReader); break;
                case "GScCRPlus"    : robjBuildFrame.GScCRPlus = vobjReader.ReadElementContentAsDouble(); break;
                case "GScBHWEB1"    : robjBuildFrame.GScBHWEB1 = vobjReader.ReadElementContentAsDouble(); break;
                case "GScBHFLG1"    : robjBuildFrame.GScBHFLG1 = vobjReader.ReadElementContentAsDouble(); break;
                case "GScBHWEB2"    : robjBuildFrame.GScBHWEB2 = vobjReader.ReadElementContentAsDouble(); break;
                case "GScBHFLG2"    : robjBuildFrame.GScBHFLG2 = vobjReader.ReadElementContentAsDouble(); break;
                case "GScBHDn"      : robjBuildFrame.GScBHDn = ReadScallopElement(vobjReader); break;
                case "GScBHMd"      : robjBuildFrame.GScBHMd = ReadScallopElement(vobjReader); break;
                case "GScBHUp"      : robjBuildFrame.GScBHUp = ReadScallopElement(vobjReader); break;
                case "GScSRWEB1"    : robjBuildFrame.GScSRWEB1 = vobjReader.ReadElementContentAsDouble(); break;
                case "GScSRFLG1"    : robjBuildFrame.GScSRFLG1 = vobjReader.ReadElementContentAsDouble(); break;
                case "GScSRWEB2"    : robjBuildFrame.GScSRWEB2 = vobjReader.ReadElementContentAsDouble(); break;
                case "GScSRFLG2"    : robjBuildFrame.GScSRFLG2 = vobjReader.ReadElementContentAsDouble(); break;
                case "GScSRDn"      : robjBuildFrame.GScSRDn = ReadScallopElement(vobjReader); break;
                case "GScSRMd"      : robjBuildFrame.GScSRMd = ReadScallopElement(vobjReader); break;
                case "GScSRUp"      : robjBuildFrame.GScSRUp = ReadScallopElement(vobjReader); break;
                case "BpSc"         : robjBuildFrame.BpSc = ReadScallopElement(vobjReader); break;
                // Unknown names return false without moving the reader, so the caller's next Read
                // steps into their content.
                default             : blnRead = false; break;
            }

            return blnRead;
        }

        /// <summary>
        /// 設定データの読込（コアプレート）
        /// </summary>
        /// <param name="vstrFileName">設定ファイル</param>
        /// <param name="robjBuildCore">設定データ</param>
        private static HashSet<string> ReadCoreItems(string vstrFileName, ref ParameterTypes.BuildCore robjBuildCore)
        {
            // The returned set holds the recognised core element names. xRead_Build and one
            // xRead_BuildCore overload pass it to InheritMissingCoreValues, which fills every item
            // missing from it.
            HashSet<string> objReadItem = new HashSet<string>();

            // 初期化
            robjBuildCore.ODThickData   = new List<double>();
            // The thickness lists grow by one entry for each repeated element in ReadCoreElement,
            // so they are emptied first. Without this a second load into the same struct would
            // append to the first load's values. For example, two <ODThickData> elements 9 and 12
            // give [9, 12] on every load.
            robjBuildCore.IDThickData   = new List<double>();
            robjBuildCore.IDThickData_BBox = new List<double>();
            robjBuildCore.StiThickData  = new List<double>();
            // The hole lists start empty so that a file without a hole element still yields a
            // list. When the element is present, xRead_BuildCore_BuildCPHole replaces the list
            // through its out parameter.
            robjBuildCore.CRZaiList     = new List<ParameterTypes.BuildCore.ZaiParams>();
            robjBuildCore.ODHoleColu    = new List<ParameterTypes.BuildCore.BuildCPHole>();
            robjBuildCore.ODHoleBBox    = new List<ParameterTypes.BuildCore.BuildCPHole>();
            robjBuildCore.ODHolePipe    = new List<ParameterTypes.BuildCore.BuildCPHole>();
            robjBuildCore.IDHoleColu    = new List<ParameterTypes.BuildCore.BuildCPHole>();
            robjBuildCore.IDHoleBBox    = new List<ParameterTypes.BuildCore.BuildCPHole>();
            robjBuildCore.IDHolePipe    = new List<ParameterTypes.BuildCore.BuildCPHole>();
            // The three _D lists start as null. A file without those elements therefore leaves
            // them in the same absent state that a literal null text produces.
            robjBuildCore.ODHoleColu_D  = null;
            robjBuildCore.ODHoleBBox_D  = null;
            robjBuildCore.ODHolePipe_D  = null;

            // Each StdRank setting is replaced by a new StandardRank built with its element name,
            // so none carries over from an earlier load. If the element exists, the reader in
            // ReadCoreElement replaces it again through its out parameter.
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
                // The walk is the same as in ReadFrameItems: every element goes to
                // ReadCoreElement, and only recognised names are recorded.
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

                            // For hole, CRZaiList and StdRank keys the result is the helper's
                            // success flag. A failed group read is left out of the set even though
                            // its field was already assigned, so InheritMissingCoreValues treats
                            // it as missing.
                            blnRes = ReadCoreElement(strTag, objReader, ref robjBuildCore);
                            if (blnRes == true) { objReadItem.Add(strTag); }
                        }
                    }
                }

                #region セーフティー  '衝突回避・貫通孔不足での既設修正。
                // This runs after the whole file is read, so every hole in the nine lists has its
                // Gal values settled. Holes already settled when their end tag was read have flag
                // 1 and stay as they are. Null _D lists are skipped by the list overload.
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
                // On an exception the Gal pass above does not run. The error box names the file,
                // and the names recognised before the failure are returned.
                System.Windows.Forms.MessageBox.Show(
                    vstrFileName + zR4Language.Res.ファイル読込みエラー_ID20979,
                    zR4Language.Res.エラー_ID6859,
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);

                return objReadItem;
            }
        }

        /// <summary>
        /// This is the filtered twin of ReadCoreItems. The lists, the _D lists and every StdRank
        /// are still reset before the filter applies, so a filtered read replaces those fields even
        /// when their names are not in vhsReadItem. For example, vhsReadItem {"CRHExp"} leaves
        /// ODThickData empty and ODHoleColu_D null, whatever they held before.
        /// </summary>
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

                            // Only requested names are dispatched. The content of an unrequested
                            // element is walked node by node, so its child names are tested
                            // against the filter too.
                            if (vhsReadItem.Contains(strTag))
                            {
                                blnRes = ReadCoreElement(strTag, objReader, ref robjBuildCore);
                                if (blnRes == true) { objReadItem.Add(strTag); }
                            }
                        }
                    }
                }

                #region セーフティー  '衝突回避・貫通孔不足での既設修正。
                // Gal settling runs over all nine hole lists, whether or not the filter requested
                // them.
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
        /// 要素名に合う項目へ値を読込む。知らない要素名は false を返す。
        /// </summary>
        private static bool ReadCoreElement(string vstrName, XmlTextReader vobjReader, ref ParameterTypes.BuildCore robjBuildCore)
        {
            // The result is true unless the name is unknown or a group helper reports failure.
            bool blnRead = true;

            // Most cases overwrite their field, so for a repeated scalar element the last one in
            // the file wins. ODThickData, IDThickData, IDThickData_BBox and StiThickData instead
            // append one value per element to the lists ReadCoreItems emptied.
            switch (vstrName)
            {
                case "CRCrush"         : robjBuildCore.CRCrush = ReadEnumElement<Enums.BuildCore.CRCrush>(vobjReader); break;
                case "CRCrushLimit"    : robjBuildCore.CRCrushLimit = vobjReader.ReadElementContentAsDouble(); break;
                case "CRCrushPos"      : robjBuildCore.CRCrushPos = ReadEnumElement<Enums.BuildCore.CRCrushPos>(vobjReader); break;
                case "CRHShape"        : robjBuildCore.CRHShape = ReadEnumElement<Enums.BuildCore.CRHShape>(vobjReader); break;
                case "CRHMode"         : robjBuildCore.CRHMode = ReadEnumElement<Enums.BuildCore.CRHMode>(vobjReader); break;
                case "CRHExp"          : robjBuildCore.CRHExp = vobjReader.ReadElementContentAsDouble(); break;
                case "CRPShape"        : robjBuildCore.CRPShape = ReadEnumElement<Enums.BuildCore.CRPShape>(vobjReader); break;
                case "CRPODShape"      : robjBuildCore.CRPODShape = ReadEnumElement<Enums.BuildCore.CRPODShape>(vobjReader); break;
                case "ODBBox"          : robjBuildCore.ODBBox = ReadEnumElement<Enums.BuildCore.ODBBox>(vobjReader); break;
                case "CRSlopAngLine"   : robjBuildCore.CRSlopAngLine = vobjReader.ReadElementContentAsDouble(); break;
                case "DiaFTLimit"      : robjBuildCore.DiaFTLimit = vobjReader.ReadElementContentAsDouble(); break;
                case "IDBSLimit"       : robjBuildCore.IDBSLimit = vobjReader.ReadElementContentAsDouble(); break;
                case "StfBmLimit"      : robjBuildCore.StfBmLimit = vobjReader.ReadElementContentAsDouble(); break;
                case "StfBmLimitW"     : robjBuildCore.StfBmLimitW = vobjReader.ReadElementContentAsDouble(); break;
                case "CRThEdge"        : robjBuildCore.CRThEdge = vobjReader.ReadElementContentAsDouble(); break;
                case "CRThEdgeStyle"   : robjBuildCore.CRThEdgeStyle = ReadEnumElement<Enums.BuildCore.CRThEdgeStyle>(vobjReader); break;
                case "CRZai"           : robjBuildCore.CRZai = ReadEnumElement<Enums.BuildCore.CRZai>(vobjReader); break;
                case "CRZaiMax"        : robjBuildCore.CRZaiMax = vobjReader.ReadElementContentAsInt(); break;
                // CRZaiList goes through xRead_BuildCore_CRZaiList. Its out value replaces the
                // list set up in ReadCoreItems, and its bool result becomes the read flag.
                case "CRZaiList"       : blnRead = xRead_BuildCore_CRZaiList(vobjReader, out robjBuildCore.CRZaiList); break;
                // The OD, ID and Sti Zai settings all share the CRZai enumeration with CRZai
                // itself, while their limits are doubles and their IDs integers.
                case "ODZai1"          : robjBuildCore.ODZai1 = ReadEnumElement<Enums.BuildCore.CRZai>(vobjReader); break;
                case "ODZaiLimit1"     : robjBuildCore.ODZaiLimit1 = vobjReader.ReadElementContentAsDouble(); break;
                case "ODZaiID1"        : robjBuildCore.ODZaiID1 = vobjReader.ReadElementContentAsInt(); break;
                case "ODZai2"          : robjBuildCore.ODZai2 = ReadEnumElement<Enums.BuildCore.CRZai>(vobjReader); break;
                case "ODZaiLimit2"     : robjBuildCore.ODZaiLimit2 = vobjReader.ReadElementContentAsDouble(); break;
                case "ODZaiID2"        : robjBuildCore.ODZaiID2 = vobjReader.ReadElementContentAsInt(); break;
                case "IDZai1"          : robjBuildCore.IDZai1 = ReadEnumElement<Enums.BuildCore.CRZai>(vobjReader); break;
                case "IDZaiLimit1"     : robjBuildCore.IDZaiLimit1 = vobjReader.ReadElementContentAsDouble(); break;
                case "IDZaiID1"        : robjBuildCore.IDZaiID1 = vobjReader.ReadElementContentAsInt(); break;
                case "IDZai2"          : robjBuildCore.IDZai2 = ReadEnumElement<Enums.BuildCore.CRZai>(vobjReader); break;
                case "IDZaiLimit2"     : robjBuildCore.IDZaiLimit2 = vobjReader.ReadElementContentAsDouble(); break;
                case "IDZaiID2"        : robjBuildCore.IDZaiID2 = vobjReader.ReadElementContentAsInt(); break;
                case "StiZai1"         : robjBuildCore.StiZai1 = ReadEnumElement<Enums.BuildCore.CRZai>(vobjReader); break;
                case "StiZaiLimit1"    : robjBuildCore.StiZaiLimit1 = vobjReader.ReadElementContentAsDouble(); break;
                case "StiZaiID1"       : robjBuildCore.StiZaiID1 = vobjReader.ReadElementContentAsInt(); break;
                case "StiZai2"         : robjBuildCore.StiZai2 = ReadEnumElement<Enums.BuildCore.CRZai>(vobjReader); break;
                case "StiZaiLimit2"    : robjBuildCore.StiZaiLimit2 = vobjReader.ReadElementContentAsDouble(); break;
                case "StiZaiID2"       : robjBuildCore.StiZaiID2 = vobjReader.ReadElementContentAsInt(); break;
                // Each StdRank case passes its own element name to xRead_BuildCore_StdRank and
                // stores that method's out value in the matching field. Its bool result becomes
                // the read flag.
                case "StdRank_IDiaLim" : blnRead = xRead_BuildCore_StdRank(vstrName, vobjReader, out robjBuildCore.StdRank_IDiaLim); break;
                case "StdRank_IDiaUp1" : blnRead = xRead_BuildCore_StdRank(vstrName, vobjReader, out robjBuildCore.StdRank_IDiaUp1); break;
                case "StdRank_IDiaUp2" : blnRead = xRead_BuildCore_StdRank(vstrName, vobjReader, out robjBuildCore.StdRank_IDiaUp2); break;
                case "StdRank_ODiaLim" : blnRead = xRead_BuildCore_StdRank(vstrName, vobjReader, out robjBuildCore.StdRank_ODiaLim); break;
                case "StdRank_ODiaUp1" : blnRead = xRead_BuildCore_StdRank(vstrName, vobjReader, out robjBuildCore.StdRank_ODiaUp1); break;
                case "StdRank_ODiaUp2" : blnRead = xRead_BuildCore_StdRank(vstrName, vobjReader, out robjBuildCore.StdRank_ODiaUp2); break;
                case "StdRank_StiLim"  : blnRead = xRead_BuildCore_StdRank(vstrName, vobjReader, out robjBuildCore.StdRank_StiLim); break;
                case "StdRank_StiUp1"  : blnRead = xRead_BuildCore_StdRank(vstrName, vobjReader, out robjBuildCore.StdRank_StiUp1); break;
                case "StdRank_StiUp2"  : blnRead = xRead_BuildCore_StdRank(vstrName, vobjReader, out robjBuildCore.StdRank_StiUp2); break;
                case "StdRank_SideLim" : blnRead = xRead_BuildCore_StdRank(vstrName, vobjReader, out robjBuildCore.StdRank_SideLim); break;
                case "StdRank_SideUp1" : blnRead = xRead_BuildCore_StdRank(vstrName, vobjReader, out robjBuildCore.StdRank_SideUp1); break;
                case "StdRank_SideUp2" : blnRead = xRead_BuildCore_StdRank(vstrName, vobjReader, out robjBuildCore.StdRank_SideUp2); break;
                case "StdRank_ColuOFF" : blnRead = xRead_BuildCore_StdRank(vstrName, vobjReader, out robjBuildCore.StdRank_ColuOFF); break;
                case "StdRank_ColuON"  : blnRead = xRead_BuildCore_StdRank(vstrName, vobjReader, out robjBuildCore.StdRank_ColuON); break;
                case "StdRank_PipeOFF" : blnRead = xRead_BuildCore_StdRank(vstrName, vobjReader, out robjBuildCore.StdRank_PipeOFF); break;
                case "StdRank_PipeON"  : blnRead = xRead_BuildCore_StdRank(vstrName, vobjReader, out robjBuildCore.StdRank_PipeON); break;
                // Repeated <ODThickData> elements accumulate in file order.
                case "ODThickData"     : robjBuildCore.ODThickData.Add(vobjReader.ReadElementContentAsDouble()); break;
                case "DiaStyle"        : robjBuildCore.DiaStyle = ReadEnumElement<Enums.BuildCore.DiaStyle>(vobjReader); break;
                case "DiaVariant"      : robjBuildCore.DiaVariant = ReadEnumElement<Enums.BuildCore.DiaVariant>(vobjReader); break;
                case "ODEdge1"         : robjBuildCore.ODEdge1 = vobjReader.ReadElementContentAsDouble(); break;
                case "ODEdge1_BBox"    : robjBuildCore.ODEdge1_BBox = vobjReader.ReadElementContentAsDouble(); break;
                case "ODEdge2"         : robjBuildCore.ODEdge2 = vobjReader.ReadElementContentAsDouble(); break;
                case "ODEdgeR"         : robjBuildCore.ODEdgeR = vobjReader.ReadElementContentAsDouble(); break;
                case "ODFCorner"       : robjBuildCore.ODFCorner = vobjReader.ReadElementContentAsDouble(); break;
                case "ODFSLine"        : robjBuildCore.ODFSLine = vobjReader.ReadElementContentAsDouble(); break;
                case "ODEdge"          : robjBuildCore.ODEdge = ReadEnumElement<Enums.BuildCore.ODEdge>(vobjReader); break;
                case "ODPLt"           : robjBuildCore.ODPLt = ReadEnumElement<Enums.BuildCore.ODPLt>(vobjReader); break;
                case "ODPLt_BBox"      : robjBuildCore.ODPLt_BBox = ReadEnumElement<Enums.BuildCore.ODPLt_BBox>(vobjReader); break;
                case "ODUpThick"       : robjBuildCore.ODUpThick = vobjReader.ReadElementContentAsDouble(); break;
                case "ODUpThick_BBox"  : robjBuildCore.ODUpThick_BBox = vobjReader.ReadElementContentAsDouble(); break;
                case "ODUpAdd"         : robjBuildCore.ODUpAdd = vobjReader.ReadElementContentAsDouble(); break;
                case "ODUpAdd_BBox"    : robjBuildCore.ODUpAdd_BBox = vobjReader.ReadElementContentAsDouble(); break;
                case "ODDnThick"       : robjBuildCore.ODDnThick = vobjReader.ReadElementContentAsDouble(); break;
                case "ODDnThick_BBox"  : robjBuildCore.ODDnThick_BBox = vobjReader.ReadElementContentAsDouble(); break;
                case "ODDnAdd"         : robjBuildCore.ODDnAdd = vobjReader.ReadElementContentAsDouble(); break;
                case "ODDnAdd_BBox"    : robjBuildCore.ODDnAdd_BBox = vobjReader.ReadElementContentAsDouble(); break;
                case "ODThickCP"       : robjBuildCore.ODThickCP = vobjReader.ReadElementContentAsDouble(); break;
                case "ODThickCP_BBox"  : robjBuildCore.ODThickCP_BBox = vobjReader.ReadElementContentAsDouble(); break;
                case "ODAddThickBase"  : robjBuildCore.ODAddThickBase = ReadEnumElement<Enums.BuildCore.ODAddThickBase>(vobjReader); break;
                case "ODInnAdd"        : robjBuildCore.ODInnAdd = vobjReader.ReadElementContentAsDouble(); break;
                case "ODAdjust"        : robjBuildCore.ODAdjust = ReadEnumElement<Enums.BuildCore.ODAdjust>(vobjReader); break;
                // vobjReader is typed XmlTextReader, so these calls bind to the XmlTextReader
                // overload of xRead_BuildCore_BuildCPHole. The out argument replaces the list
                // field outright: with an empty list, a filled list, or null when a _D key holds
                // the text null.
                case "ODHoleColu"      : blnRead = xRead_BuildCore_BuildCPHole(vstrName, vobjReader, out robjBuildCore.ODHoleColu); break;
                case "ODHoleColu_D"    : blnRead = xRead_BuildCore_BuildCPHole(vstrName, vobjReader, out robjBuildCore.ODHoleColu_D); break;
                case "ODHoleBBox"      : blnRead = xRead_BuildCore_BuildCPHole(vstrName, vobjReader, out robjBuildCore.ODHoleBBox); break;
                case "ODHoleBBox_D"    : blnRead = xRead_BuildCore_BuildCPHole(vstrName, vobjReader, out robjBuildCore.ODHoleBBox_D); break;
                case "ODHolePipe"      : blnRead = xRead_BuildCore_BuildCPHole(vstrName, vobjReader, out robjBuildCore.ODHolePipe); break;
                case "ODHolePipe_D"    : blnRead = xRead_BuildCore_BuildCPHole(vstrName, vobjReader, out robjBuildCore.ODHolePipe_D); break;
                case "ODHoleMid"       : robjBuildCore.ODHoleMid = vobjReader.ReadElementContentAsDouble(); break;
                case "ODHoleEdge"      : robjBuildCore.ODHoleEdge = vobjReader.ReadElementContentAsDouble(); break;
                case "ODHoleEdgePos"   : robjBuildCore.ODHoleEdgePos = vobjReader.ReadElementContentAsDouble(); break;
                case "ODHoleTop"       : robjBuildCore.ODHoleTop = ReadEnumElement<Enums.BuildCore.ODHoleTop>(vobjReader); break;
                case "IDThickData"     : robjBuildCore.IDThickData.Add(vobjReader.ReadElementContentAsDouble()); break;
                case "IDThickData_BBox": robjBuildCore.IDThickData_BBox.Add(vobjReader.ReadElementContentAsDouble()); break;
                case "IDTLimit"        : robjBuildCore.IDTLimit = vobjReader.ReadElementContentAsDouble(); break;
                case "IDTLimit_BBox"   : robjBuildCore.IDTLimit_BBox = vobjReader.ReadElementContentAsDouble(); break;
                case "IDThick"         : robjBuildCore.IDThick = vobjReader.ReadElementContentAsDouble(); break;
                case "IDThick_BBox"    : robjBuildCore.IDThick_BBox = vobjReader.ReadElementContentAsDouble(); break;
                case "IDUDAdd"         : robjBuildCore.IDUDAdd = vobjReader.ReadElementContentAsDouble(); break;
                case "IDUDAdd_BBox"    : robjBuildCore.IDUDAdd_BBox = vobjReader.ReadElementContentAsDouble(); break;
                case "IDInnAdd"        : robjBuildCore.IDInnAdd = vobjReader.ReadElementContentAsDouble(); break;
                case "IDHFRorBK"       : robjBuildCore.IDHFRorBK = ReadEnumElement<Enums.BuildCore.IDHFRorBK>(vobjReader); break;
                case "IDHLimit"        : robjBuildCore.IDHLimit = vobjReader.ReadElementContentAsDouble(); break;
                case "IDPLimit"        : robjBuildCore.IDPLimit = vobjReader.ReadElementContentAsDouble(); break;
                case "IDPLimit_BBox"   : robjBuildCore.IDPLimit_BBox = vobjReader.ReadElementContentAsDouble(); break;
                case "IDEdgeThick"     : robjBuildCore.IDEdgeThick = vobjReader.ReadElementContentAsDouble(); break;
                case "IDEdgeSpS"       : robjBuildCore.IDEdgeSpS = vobjReader.ReadElementContentAsDouble(); break;
                case "IDEdgeSpL"       : robjBuildCore.IDEdgeSpL = vobjReader.ReadElementContentAsDouble(); break;
                case "IDScWEB1"        : robjBuildCore.IDScWEB1 = vobjReader.ReadElementContentAsDouble(); break;
                case "IDScFLG1"        : robjBuildCore.IDScFLG1 = vobjReader.ReadElementContentAsDouble(); break;
                case "IDScWEB2"        : robjBuildCore.IDScWEB2 = vobjReader.ReadElementContentAsDouble(); break;
                case "IDScFLG2"        : robjBuildCore.IDScFLG2 = vobjReader.ReadElementContentAsDouble(); break;
                case "IDScDn"          : robjBuildCore.IDScDn = ReadScallopElement(vobjReader); break;
                case "IDScMd"          : robjBuildCore.IDScMd = ReadScallopElement(vobjReader); break;
                case "IDScUp"          : robjBuildCore.IDScUp = ReadScallopElement(vobjReader); break;
                case "IDScSize"        : robjBuildCore.IDScSize = ReadEnumElement<Enums.Build.ScallopMaterial>(vobjReader); break;
                case "IDScCRPlus"      : robjBuildCore.IDScCRPlus = vobjReader.ReadElementContentAsDouble(); break;
                case "IDScWEB1Box"     : robjBuildCore.IDScWEB1Box = vobjReader.ReadElementContentAsDouble(); break;
                case "IDScFLG1Box"     : robjBuildCore.IDScFLG1Box = vobjReader.ReadElementContentAsDouble(); break;
                case "IDScWEB2Box"     : robjBuildCore.IDScWEB2Box = vobjReader.ReadElementContentAsDouble(); break;
                case "IDScFLG2Box"     : robjBuildCore.IDScFLG2Box = vobjReader.ReadElementContentAsDouble(); break;
                case "IDScDnBox"       : robjBuildCore.IDScDnBox = ReadScallopElement(vobjReader); break;
                case "IDScMdBox"       : robjBuildCore.IDScMdBox = ReadScallopElement(vobjReader); break;
                case "IDScUpBox"       : robjBuildCore.IDScUpBox = ReadScallopElement(vobjReader); break;
                case "IDScWEB1H"       : robjBuildCore.IDScWEB1H = vobjReader.ReadElementContentAsDouble(); break;
                case "IDScFLG1H"       : robjBuildCore.IDScFLG1H = vobjReader.ReadElementContentAsDouble(); break;
                case "IDScWEB2H"       : robjBuildCore.IDScWEB2H = vobjReader.ReadElementContentAsDouble(); break;
                case "IDScFLG2H"       : robjBuildCore.IDScFLG2H = vobjReader.ReadElementContentAsDouble(); break;
                case "IDScDnH"         : robjBuildCore.IDScDnH = ReadScallopElement(vobjReader); break;
                case "IDScMdH"         : robjBuildCore.IDScMdH = ReadScallopElement(vobjReader); break;
                case "IDScUpH"         : robjBuildCore.IDScUpH = ReadScallopElement(vobjReader); break;
                // The ID hole lists have no _D variants, so the null-text case never applies to
                // them, and they always come back as a list.
                case "IDHoleColu"      : blnRead = xRead_BuildCore_BuildCPHole(vstrName, vobjReader, out robjBuildCore.IDHoleColu); break;
                case "IDHoleBBox"      : blnRead = xRead_BuildCore_BuildCPHole(vstrName, vobjReader, out robjBuildCore.IDHoleBBox); break;
                case "IDHolePipe"      : blnRead = xRead_BuildCore_BuildCPHole(vstrName, vobjReader, out robjBuildCore.IDHolePipe); break;
                case "IDHoleMid"       : robjBuildCore.IDHoleMid = vobjReader.ReadElementContentAsDouble(); break;
                case "IDHoleEdge"      : robjBuildCore.IDHoleEdge = vobjReader.ReadElementContentAsDouble(); break;
                case "IDHoleEdgePos"   : robjBuildCore.IDHoleEdgePos = vobjReader.ReadElementContentAsDouble(); break;
                case "StiThickData"    : robjBuildCore.StiThickData.Add(vobjReader.ReadElementContentAsDouble()); break;
                case "StiTLimit"       : robjBuildCore.StiTLimit = vobjReader.ReadElementContentAsDouble(); break;
                case "StiPLt"          : robjBuildCore.StiPLt = ReadEnumElement<Enums.BuildCore.StiPLt>(vobjReader); break;
                case "SPStdDia"        : robjBuildCore.SPStdDia = vobjReader.ReadElementContentAsDouble(); break;
                case "SPStdGalH"       : robjBuildCore.SPStdGalH = ReadEnumElement<Enums.BuildCore.SPStdGal>(vobjReader); break;
                case "SPStdDiaGalH"    : robjBuildCore.SPStdDiaGalH = vobjReader.ReadElementContentAsDouble(); break;
                case "SPStdSpcGalH"    : robjBuildCore.SPStdSpcGalH = vobjReader.ReadElementContentAsDouble(); break;
                case "SPStdGalShape"   : robjBuildCore.SPStdGalShape = ReadEnumElement<Enums.Build.GalShape>(vobjReader); break;
                case "SPStdGalShapeDia": robjBuildCore.SPStdGalShapeDia = vobjReader.ReadElementContentAsDouble(); break;
                case "SPFLGThickH"     : robjBuildCore.SPFLGThickH = vobjReader.ReadElementContentAsDouble(); break;
                case "SRCCrType"       : robjBuildCore.SRCCrType = ReadEnumElement<Enums.BuildCore.SRCCrType>(vobjReader); break;
                case "SRCCrPri"        : robjBuildCore.SRCCrPri = ReadEnumElement<Enums.BuildCore.SRCCrPri>(vobjReader); break;
                case "SRCCrPLt"        : robjBuildCore.SRCCrPLt = ReadEnumElement<Enums.BuildCore.SRCCrPLt>(vobjReader); break;
                case "SRCCrPLLmt2"     : robjBuildCore.SRCCrPLLmt2 = vobjReader.ReadElementContentAsDouble(); break;
                case "SRCCrThWEB1"     : robjBuildCore.SRCCrThWEB1 = ReadEnumElement<Enums.BuildCore.SRCCrThWEB1>(vobjReader); break;
                case "SRCCrThEdge"     : robjBuildCore.SRCCrThEdge = vobjReader.ReadElementContentAsDouble(); break;
                case "SRCCrThEdgeStyle": robjBuildCore.SRCCrThEdgeStyle = ReadEnumElement<Enums.BuildCore.SRCCrThEdgeStyle>(vobjReader); break;
                case "SRCCrThVStf"     : robjBuildCore.SRCCrThVStf = ReadEnumElement<Enums.BuildCore.SRCCrThVStf>(vobjReader); break;
                case "BkStPL"          : robjBuildCore.BkStPL = ReadEnumElement<Enums.BuildCore.BkStPL>(vobjReader); break;
                case "SRCBkStPLThick"  : robjBuildCore.SRCBkStPLThick = vobjReader.ReadElementContentAsDouble(); break;
                case "SRCODEdge1"      : robjBuildCore.SRCODEdge1 = vobjReader.ReadElementContentAsDouble(); break;
                case "SRCODEdge2"      : robjBuildCore.SRCODEdge2 = vobjReader.ReadElementContentAsDouble(); break;
                case "SRCODEdgeR"      : robjBuildCore.SRCODEdgeR = vobjReader.ReadElementContentAsDouble(); break;
                case "SRCDFCorner"     : robjBuildCore.SRCDFCorner = vobjReader.ReadElementContentAsDouble(); break;
                case "SRCDFSLine"      : robjBuildCore.SRCDFSLine = vobjReader.ReadElementContentAsDouble(); break;
                case "SRCODPLt"        : robjBuildCore.SRCODPLt = ReadEnumElement<Enums.BuildCore.SRCODPLt>(vobjReader); break;
                case "SRCODUpThick"    : robjBuildCore.SRCODUpThick = vobjReader.ReadElementContentAsDouble(); break;
                case "SRCODUpAdd"      : robjBuildCore.SRCODUpAdd = vobjReader.ReadElementContentAsDouble(); break;
                case "SRCODDnThick"    : robjBuildCore.SRCODDnThick = vobjReader.ReadElementContentAsDouble(); break;
                case "SRCODDnAdd"      : robjBuildCore.SRCODDnAdd = vobjReader.ReadElementContentAsDouble(); break;
                case "SRCODThickCP"    : robjBuildCore.SRCODThickCP = vobjReader.ReadElementContentAsDouble(); break;
                case "SRCIDThick"      : robjBuildCore.SRCIDThick = vobjReader.ReadElementContentAsDouble(); break;
                case "SRCIDUDAdd"      : robjBuildCore.SRCIDUDAdd = vobjReader.ReadElementContentAsDouble(); break;
                case "SRCIDHLimit"     : robjBuildCore.SRCIDHLimit = vobjReader.ReadElementContentAsDouble(); break;
                case "SRCWHEdgeThick"  : robjBuildCore.SRCWHEdgeThick = vobjReader.ReadElementContentAsDouble(); break;
                case "SRCWHEdgeSpS"    : robjBuildCore.SRCWHEdgeSpS = vobjReader.ReadElementContentAsDouble(); break;
                case "SRCWHEdgeSpL"    : robjBuildCore.SRCWHEdgeSpL = vobjReader.ReadElementContentAsDouble(); break;
                case "SRCWHScSize"     : robjBuildCore.SRCWHScSize = vobjReader.ReadElementContentAsDouble(); break;
                case "SRCWHScDn"       : robjBuildCore.SRCWHScDn = ReadScallopElement(vobjReader); break;
                case "SRCWHScUp"       : robjBuildCore.SRCWHScUp = ReadScallopElement(vobjReader); break;
                case "SRCWAHSize"      : robjBuildCore.SRCWAHSize = vobjReader.ReadElementContentAsDouble(); break;
                case "SRCWAHDnD"       : robjBuildCore.SRCWAHDnD = vobjReader.ReadElementContentAsDouble(); break;
                case "SRCWAHUpD"       : robjBuildCore.SRCWAHUpD = vobjReader.ReadElementContentAsDouble(); break;
                case "SRCCrRH"         : robjBuildCore.SRCCrRH = ReadEnumElement<Enums.BuildCore.SRCCrRH>(vobjReader); break;
                case "SRCCrShape"      : robjBuildCore.SRCCrShape = ReadEnumElement<Enums.BuildCore.SRCCrShape>(vobjReader); break;
                case "SRCWEBPLt"       : robjBuildCore.SRCWEBPLt = ReadEnumElement<Enums.BuildCore.SRCWEBPLt>(vobjReader); break;
                case "SRCWEBThick"     : robjBuildCore.SRCWEBThick = vobjReader.ReadElementContentAsDouble(); break;
                case "SRCWEBTLow"      : robjBuildCore.SRCWEBTLow = vobjReader.ReadElementContentAsDouble(); break;
                case "SRCWEBDblCT"     : robjBuildCore.SRCWEBDblCT = ReadEnumElement<Enums.BuildCore.SRCWEBDblCT>(vobjReader); break;
                case "SRCWScPanel1"    : robjBuildCore.SRCWScPanel1 = vobjReader.ReadElementContentAsDouble(); break;
                case "SRCWScPanel2"    : robjBuildCore.SRCWScPanel2 = vobjReader.ReadElementContentAsDouble(); break;
                case "SRCWScPanel3"    : robjBuildCore.SRCWScPanel3 = vobjReader.ReadElementContentAsDouble(); break;
                case "SRCWScBmWEB"     : robjBuildCore.SRCWScBmWEB = vobjReader.ReadElementContentAsDouble(); break;
                case "SRCFLGThick"     : robjBuildCore.SRCFLGThick = vobjReader.ReadElementContentAsDouble(); break;
                case "SRCFLGAddBs"     : robjBuildCore.SRCFLGAddBs = ReadEnumElement<Enums.BuildCore.SRCFLGAddBs>(vobjReader); break;
                case "SRCFLGUpAdd"     : robjBuildCore.SRCFLGUpAdd = vobjReader.ReadElementContentAsDouble(); break;
                case "SRCFLGWidth"     : robjBuildCore.SRCFLGWidth = ReadEnumElement<Enums.BuildCore.SRCFLGWidth>(vobjReader); break;
                // Unknown names return false without reading, so the walk in ReadCoreItems
                // continues into their children.
                default                : blnRead = false; break;
            }

            return blnRead;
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

            // The set records which frame names the file held. It stays empty when the file is not
            // found, and the Set_BuildFrame_ steps below then run with that empty set.
            HashSet<string> hsReadItemF = new HashSet<string>();

            // The frame file name is fixed. pmtd_Get_FilePath looks it up under vstrPath, and the
            // read runs only when it returns true, using the path it hands back.
            const string buildFrame = "LNP-BuildFrame.Xml";
            string strFrameFilePath = "";
            if (pmtd_Get_FilePath(vstrPath, buildFrame, out strFrameFilePath))
            {
                // BuildFrame is the static field reset just above, passed by ref so the reader
                // fills it in place.
                hsReadItemF = ReadFrameItems(strFrameFilePath, ref BuildFrame);
            }

            //　構面設定の付加データ生成。
            Set_BuildFrame_WScGal(ref BuildFrame, hsReadItemF);
            // All three Set_BuildFrame_ steps take hsReadItemF, so they must follow the read. They
            // also run when no file was found.
            Set_BuildFrame_CGScBH(ref BuildFrame, hsReadItemF);
            Set_BuildFrame_GScBH(ref BuildFrame, hsReadItemF);

            // The core read keeps its own set, so frame names play no part in the core
            // inheritance.
            HashSet<string> hsReadItemC = new HashSet<string>();

            const string buildCore = "LNP-BuildCore.Xml";
            string strCoreFilePath = "";
            if (pmtd_Get_FilePath(vstrPath, buildCore, out strCoreFilePath))
            {
                // InheritMissingCoreValues then runs with BuildCore as both target and source, so
                // missing items take values from items of this same load. For example, a file with
                // ODZai1 but without IDZai1 and StiZai1 gives IDZai1 = ODZai1, and then StiZai1 =
                // that same value.
                hsReadItemC = ReadCoreItems(strCoreFilePath, ref BuildCore);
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
            // This overload resets only the static BuildFrame and leaves BuildCore untouched.
            HashSet<string> hsReadItemF = new HashSet<string>();

            const string buildFrame = "LNP-BuildFrame.Xml";
            string strFrameFilePath = "";
            if (pmtd_Get_FilePath(vstrPath, buildFrame, out strFrameFilePath))
            {
                hsReadItemF = ReadFrameItems(strFrameFilePath, ref BuildFrame);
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
            // This overload neither resets robjBuildFrame nor touches the static fields. Settings
            // absent from the file keep the values the caller passed in.
            HashSet<string> hsReadItemF = new HashSet<string>();

            const string buildFrame = "LNP-BuildFrame.Xml";
            string strFrameFilePath = "";
            if (pmtd_Get_FilePath(vstrPath, buildFrame, out strFrameFilePath))
            {
                hsReadItemF = ReadFrameItems(strFrameFilePath, ref robjBuildFrame);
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

            // The user part goes between the base name and the extension: vstrUserFileName "A"
            // gives LNP-BuildFrameA.Xml.
            const string buildFrame = "LNP-BuildFrame";
            string strFrameFilePath = "";
            if (pmtd_Get_FilePath(vstrPath, buildFrame + vstrUserFileName + ".Xml", out strFrameFilePath))
            {
                hsReadItemF = ReadFrameItems(strFrameFilePath, ref robjBuildFrame);
            }

            //　構面設定の付加データ生成。
            Set_BuildFrame_WScGal(ref robjBuildFrame, hsReadItemF);
            Set_BuildFrame_CGScBH(ref robjBuildFrame, hsReadItemF);
            Set_BuildFrame_GScBH(ref robjBuildFrame, hsReadItemF);
            // The returned set has the same form that the next overload takes as vhsReadItem.
            return hsReadItemF;
        }
        /// <summary>
        /// This works like the overload above, but only names in vhsReadItem are read. The
        /// Set_BuildFrame_ steps receive the filtered result, not vhsReadItem itself.
        /// </summary>
        public static HashSet<string> xRead_BuildFrame(string vstrPath, string vstrUserFileName, HashSet<string> vhsReadItem, ref ParameterTypes.BuildFrame robjBuildFrame)
        {
            // 構面設定
            HashSet<string> hsReadItemF = new HashSet<string>();

            const string buildFrame = "LNP-BuildFrame";
            string strFrameFilePath = "";
            if (pmtd_Get_FilePath(vstrPath, buildFrame + vstrUserFileName + ".Xml", out strFrameFilePath))
            {
                hsReadItemF = ReadFrameItemsFiltered(strFrameFilePath, vhsReadItem, ref robjBuildFrame);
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

            // This is the only xRead_BuildCore overload that runs InheritMissingCoreValues; the
            // others return straight after the read.
            const string buildCore = "LNP-BuildCore.Xml";
            string strCoreFilePath = "";
            if (pmtd_Get_FilePath(vstrPath, buildCore, out strCoreFilePath))
            {
                // The fallbacks come from the static BuildCore, not from robjBuildCore, unless the
                // caller passed BuildCore itself. With a separate struct, a missing StiZai1
                // therefore takes the static IDZai1, not the IDZai1 just filled in robjBuildCore.
                hsReadItemC = ReadCoreItems(strCoreFilePath, ref robjBuildCore);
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
            // Name parts are joined in the order base, vstrPlusSRCFileName, vstrUserFileName.
            // "_SRC" and "U" give LNP-BuildCore_SRCU.Xml, the same file xRead_BuildCore_SRC opens
            // for user "U".
            const string buildCore = "LNP-BuildCore";
            string strCoreFilePath = "";
            if (pmtd_Get_FilePath(vstrPath, buildCore + vstrPlusSRCFileName + vstrUserFileName + ".Xml", out strCoreFilePath))
            {
                hsReadItemC = ReadCoreItems(strCoreFilePath, ref robjBuildCore);
            }

            // No inheritance step follows. Core items missing from the file keep whatever
            // robjBuildCore held, except the lists and StdRank settings that ReadCoreItems resets.
            return hsReadItemC;
        }
        /// <summary>
        /// This is the filtered form of the overload above. ReadCoreItemsFiltered still resets
        /// every list and StdRank setting, whatever the filter holds.
        /// </summary>
        public static HashSet<string> xRead_BuildCore(string vstrPath, string vstrUserFileName, string vstrPlusSRCFileName, HashSet<string> vhsReadItem, ref ParameterTypes.BuildCore robjBuildCore)
        {
            // 主要断面設定
            HashSet<string> hsReadItemC = new HashSet<string>();
            const string buildCore = "LNP-BuildCore";
            string strCoreFilePath = "";
            if (pmtd_Get_FilePath(vstrPath, buildCore + vstrPlusSRCFileName + vstrUserFileName + ".Xml", out strCoreFilePath))
            {
                hsReadItemC = ReadCoreItemsFiltered(strCoreFilePath, vhsReadItem, ref robjBuildCore);
            }
            return hsReadItemC;
        }
        /// <summary>
        /// This works like the overload with the SRC part, but without it: user "U" gives
        /// LNP-BuildCoreU.Xml.
        /// </summary>
        public static HashSet<string> xRead_BuildCore(string vstrPath, string vstrUserFileName, ref ParameterTypes.BuildCore robjBuildCore)
        {
            // 主要断面設定
            HashSet<string> hsReadItemC = new HashSet<string>();
            const string buildCore = "LNP-BuildCore";
            string strCoreFilePath = "";
            if (pmtd_Get_FilePath(vstrPath, buildCore + vstrUserFileName + ".Xml", out strCoreFilePath))
            {
                hsReadItemC = ReadCoreItems(strCoreFilePath, ref robjBuildCore);
            }

            return hsReadItemC;
        }
        /// <summary>
        /// This is the filtered form of the overload above. Only names in vhsReadItem are read, and
        /// the result is a subset of it.
        /// </summary>
        public static HashSet<string> xRead_BuildCore(string vstrPath, string vstrUserFileName, HashSet<string> vhsReadItem, ref ParameterTypes.BuildCore robjBuildCore)
        {
            // 主要断面設定
            HashSet<string> hsReadItemC = new HashSet<string>();
            const string buildCore = "LNP-BuildCore";
            string strCoreFilePath = "";
            if (pmtd_Get_FilePath(vstrPath, buildCore + vstrUserFileName + ".Xml", out strCoreFilePath))
            {
                hsReadItemC = ReadCoreItemsFiltered(strCoreFilePath, vhsReadItem, ref robjBuildCore);
            }

            return hsReadItemC;
        }
        /// <summary>
        /// The SRC core file is read into the same BuildCore type through the same ReadCoreElement,
        /// so it recognises the same names as the plain core file.
        /// </summary>
        public static HashSet<string> xRead_BuildCore_SRC(string vstrPath, string vstrUserFileName, ref ParameterTypes.BuildCore robjBuildCore)
        {
            // 主要断面設定
            HashSet<string> hsReadItemC = new HashSet<string>();
            const string buildCore = "LNP-BuildCore_SRC";
            string strCoreFilePath = "";
            if (pmtd_Get_FilePath(vstrPath, buildCore + vstrUserFileName + ".Xml", out strCoreFilePath))
            {
                hsReadItemC = ReadCoreItems(strCoreFilePath, ref robjBuildCore);
            }

            return hsReadItemC;
        }
        /// <summary>
        /// This is the filtered form of the SRC read. Lists and StdRank settings are still reset in
        /// full.
        /// </summary>
        public static HashSet<string> xRead_BuildCore_SRC(string vstrPath, string vstrUserFileName, HashSet<string> vhsReadItem, ref ParameterTypes.BuildCore robjBuildCore)
        {
            // 主要断面設定
            HashSet<string> hsReadItemC = new HashSet<string>();
            const string buildCore = "LNP-BuildCore_SRC";
            string strCoreFilePath = "";
            if (pmtd_Get_FilePath(vstrPath, buildCore + vstrUserFileName + ".Xml", out strCoreFilePath))
            {
                hsReadItemC = ReadCoreItemsFiltered(strCoreFilePath, vhsReadItem, ref robjBuildCore);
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

            // This picks one of three distances from the storey height vdblFH, using two
            // thresholds that are both inclusive toward the outer bands. With GESpFLG1 3000 and
            // GESpFLG2 4000: 2800 or 3000 gives GESpDn, 3500 gives GESpMd, and 4000 or 4200 gives
            // GESpUp. It reads the static BuildFrame, so a frame load has to come first.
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
            // Each item absent from vhsReadItemC is filled from zLNPara.BuildCore, the static
            // field, not from robjBuildCore; when the static is the target, the two are the same.
            // Items the file did hold are never overwritten here.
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
            // Sti values fall back to ID values, which the six statements above may just have
            // filled from OD when the target is the static BuildCore. Because of this order, a
            // missing StiZai1 follows ODZai1 by way of IDZai1.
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
            // The _BBox variants fall back to their plain counterparts, so a file without
            // box-specific values behaves like the plain settings.
            if (vhsReadItemC.Contains("ODEdge1_BBox") == false) robjBuildCore.ODEdge1_BBox = zLNPara.BuildCore.ODEdge1;
            #endregion
            #region 箱型ベースプレート　切込みカット(片側)
            if (vhsReadItemC.Contains("ODPLt_BBox") == false)
            {
                // ODPLt and ODPLt_BBox are different enumerations, so the value crosses over by
                // number. The byte cast keeps values 0 to 255, and TryParse of the decimal text
                // yields the ODPLt_BBox with that number; for example, ODPLt value 2 gives
                // ODPLt_BBox 2.
                int intTemp = (byte)zLNPara.BuildCore.ODPLt;
                Enums.BuildCore.ODPLt_BBox eTemp = new Enums.BuildCore.ODPLt_BBox();
                // If parsing fails, ODPLt_BBox keeps the value it already had.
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
            // The new list holds the same elements as ODHoleColu but is a separate list. Adding to
            // or removing from one does not change the other.
            if (vhsReadItemC.Contains("ODHoleBBox") == false) robjBuildCore.ODHoleBBox = new List<ParameterTypes.BuildCore.BuildCPHole>(zLNPara.BuildCore.ODHoleColu);
            #endregion

            #region 箱型柱　Fli厚　標準厚
            // The box thickness list starts as a separate list holding the IDThickData values.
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
            // Each Box scallop is a new BuildScallop built from the matching static IDSc value,
            // which is passed by ref.
            if (vhsReadItemC.Contains("IDScDnBox") == false) robjBuildCore.IDScDnBox = new BuildMethods.BuildScallop(ref zLNPara.BuildCore.IDScDn);
            if (vhsReadItemC.Contains("IDScMdBox") == false) robjBuildCore.IDScMdBox = new BuildMethods.BuildScallop(ref zLNPara.BuildCore.IDScMd);
            if (vhsReadItemC.Contains("IDScUpBox") == false) robjBuildCore.IDScUpBox = new BuildMethods.BuildScallop(ref zLNPara.BuildCore.IDScUp);
            #endregion
            #region 箱型柱　内形　貫通孔の配置
            // The box inner hole layout falls back to a separate list holding the IDHoleColu
            // elements.
            if (vhsReadItemC.Contains("IDHoleBBox") == false) robjBuildCore.IDHoleBBox = new List<ParameterTypes.BuildCore.BuildCPHole>(zLNPara.BuildCore.IDHoleColu);
            #endregion

            #region 合成梁　角部分の補剛の設定
            // ODFCorner and ODFSLine fall back to their SRC counterparts, SRCDFCorner and
            // SRCDFSLine.
            if (vhsReadItemC.Contains("ODFCorner") == false) robjBuildCore.ODFCorner = zLNPara.BuildCore.SRCDFCorner;
            #endregion
            #region 合成梁　フランジに沿った補剛の設定
            if (vhsReadItemC.Contains("ODFSLine") == false) robjBuildCore.ODFSLine = zLNPara.BuildCore.SRCDFSLine;
            #endregion
        }

        /// <summary>
        /// This runs the single-hole overload on every element of a list. A null list, as a _D
        /// setting may be, is left alone.
        /// </summary>
        public static void Set_BuildCore_BuildCPHoleGal(ref List<ParameterTypes.BuildCore.BuildCPHole> rcolBuildCPHole)
        {
            if (rcolBuildCPHole == null) return;

            ParameterTypes.BuildCore.BuildCPHole objBuildCPHole;
            for (int i = 0; i < rcolBuildCPHole.Count; i++)
            {
                // Each element is taken out, adjusted by ref and written back. That way the change
                // reaches the list even when BuildCPHole is a value type.
                objBuildCPHole = rcolBuildCPHole[i];
                Set_BuildCore_BuildCPHoleGal(ref objBuildCPHole);
                rcolBuildCPHole[i] = objBuildCPHole;
            }
        }

        public static void Set_BuildCore_BuildCPHoleGal(ref ParameterTypes.BuildCore.BuildCPHole robjBuildCPHole)
        {
            // A GalHoleFlg of 0 means the Gal values are unset, so HoleMid, HoleEdge and
            // HoleEdgePos are copied into them. For example, HoleMid 100, HoleEdge 40 and flag 0
            // give GalHoleMid 100, GalHoleEdge 40 and flag 1. With any non-zero flag, the Gal
            // values from the file stay.
            if (robjBuildCPHole.GalHoleFlg == 0)
            {
                robjBuildCPHole.GalHoleMid = robjBuildCPHole.HoleMid;
                robjBuildCPHole.GalHoleEdge = robjBuildCPHole.HoleEdge;
                robjBuildCPHole.GalHoleEdgePos = robjBuildCPHole.HoleEdgePos;
                // Setting the flag makes later calls leave the hole unchanged, such as the pass
                // over whole lists in ReadCoreItems.
                robjBuildCPHole.GalHoleFlg = 1;
            }
        }

        #endregion
    }
}
