using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml;
using System.Windows.Forms;

using System.Xml.Serialization;

using Language = zR4Language;

namespace LN
{
    public partial class zLNPara
    {
        /// <summary>
        /// けた段
        /// </summary>
        
        /// <summary>
        /// 製品管理
        /// </summary>

        /// <summary>
        /// 二次梁ロック鉄筋
        /// </summary>

        /// <summary>
        /// 出力形状
        /// </summary>

        /// <summary>
        /// 加工物形状
        /// </summary>

        /// <summary>
        /// 加工物形状
        /// </summary>

        private static HashSet<string> ParseDetailFileFiltered(string path, HashSet<string> readItems, ref ParameterTypes.Detail detail) { HashSet<string> readNames = new HashSet<string>(); try { using (XmlTextReader xr = new XmlTextReader(path) { XmlResolver = null }) { while (xr.Read()) { if (xr.NodeType == XmlNodeType.Element) { bool isRead = true; string name = xr.LocalName; if (readItems.Contains(name)) { isRead = ReadDetailElement(name, xr, ref detail); if (isRead) readNames.Add(name);} } } } return readNames; } catch { MessageBox.Show(path + Language.Res.ファイル読込みエラー_ID20979, Language.Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Hand); return readNames; } }

        /// <summary>
        /// 要素名に合う項目へ値を読込む。知らない要素名は false を返す。
        /// </summary>
        private static bool ReadDetailElement(string vstrName, XmlTextReader vobjReader, ref ParameterTypes.Detail detail)
        {
            // Starts as true so that every matched case reports success, and only the default
            // branch clears it. Each matched case consumes the whole element (start tag, text and
            // end tag) and leaves the reader on the following node, which the file loops and
            // ReadGroupElement rely on. A value that fails to convert throws before the
            // assignment, so that field keeps its old value and the caller's catch ends the read.
            bool blnRead = true;

            // Matching uses the exact, case-sensitive local name, so "numfigure" falls to the
            // default. A namespace prefix makes no difference because callers pass LocalName.
            switch (vstrName)
            {
                // ReadEnumElement reads the text as an enum member name. A text that is not a
                // defined name, such as an empty element, a padded " X " or a number like "2",
                // yields the first value Enum.GetValues returns instead of throwing, so a bad
                // entry silently becomes that value and the item is still reported as read.
                case "Numfigure"    : detail.Numfigure = ReadEnumElement<Enums.Detail.Numfigure>(vobjReader); break;
                case "NumPoint"     : detail.NumPoint = ReadEnumElement<Enums.Detail.NumPoint>(vobjReader); break;
                case "GstDimType"   : detail.GstDimType = ReadEnumElement<Enums.Detail.GstDimType>(vobjReader); break;
                case "GstDimFit"    : detail.GstDimFit = ReadEnumElement<Enums.Detail.GstDimFit>(vobjReader); break;
                case "FLGBmAng"     : detail.FLGBmAng = ReadEnumElement<Enums.Detail.FLGBmAng>(vobjReader); break;
                case "BWeldDimPos"  : detail.BWeldDimPos = ReadEnumElement<Enums.Detail.BWeldDimPos>(vobjReader); break;
                case "BrcParts"     : detail.BrcParts = ReadEnumElement<Enums.Detail.BrcParts>(vobjReader); break;
                case "BrcDPropo"    : detail.BrcDPropo = ReadEnumElement<Enums.Detail.BrcDPropo>(vobjReader); break;
                case "BrcNumfigure" : detail.BrcNumfigure = ReadEnumElement<Enums.Detail.BrcNumfigure>(vobjReader); break;
                case "BrcNumPoint"  : detail.BrcNumPoint = ReadEnumElement<Enums.Detail.BrcNumPoint>(vobjReader); break;
                // ReadElementContentAsDouble uses XML Schema number rules, not the machine
                // culture. "12.5" reads as 12.5, but "12,5" throws FormatException and stops the
                // rest of the file in the caller's catch.
                case "BrcBPCirc"    : detail.BrcBPCirc = vobjReader.ReadElementContentAsDouble(); break;
                // String items keep the element text exactly as written. An empty element gives an
                // empty string, not null.
                case "BrcMark"      : detail.BrcMark = vobjReader.ReadElementContentAsString(); break;
                case "BrcSize"      : detail.BrcSize = ReadEnumElement<Enums.Detail.BrcSize>(vobjReader); break;
                case "BrcHoleCLDim" : detail.BrcHoleCLDim = ReadEnumElement<Enums.Detail.BrcHoleCLDim>(vobjReader); break;
                case "BrcBoltDim"   : detail.BrcBoltDim = ReadEnumElement<Enums.Detail.BrcBoltDim>(vobjReader); break;
                case "BrcSeetPatJnt": detail.BrcSeetPatJnt = ReadEnumElement<Enums.Detail.BrcSeetPatJnt>(vobjReader); break;
                // BrcSeetPat is stored as raw text, while BrcSeetPatJnt just above goes through
                // the enum fallback, so only the latter can silently change an unexpected value.
                case "BrcSeetPat"   : detail.BrcSeetPat = vobjReader.ReadElementContentAsString(); break;
                case "BrcBKPatKak"  : detail.BrcBKPatKak = ReadEnumElement<Enums.Detail.BrcBKPatKak>(vobjReader); break;
                case "BrcBkPat"     : detail.BrcBkPat = vobjReader.ReadElementContentAsString(); break;
                case "SidePLMark"   : detail.SidePLMark = vobjReader.ReadElementContentAsString(); break;
                case "SndSleeveInfo": detail.SndSleeveInfo = ReadEnumElement<Enums.Detail.SndSleeveInfo>(vobjReader); break;
                case "SndDeckPL"    : detail.SndDeckPL = ReadEnumElement<Enums.Detail.SndDeckPL>(vobjReader); break;
                case "SndNekoInfo"  : detail.SndNekoInfo = ReadEnumElement<Enums.Detail.SndNekoInfo>(vobjReader); break;
                case "DbcWebDimPos" : detail.DbcWebDimPos = ReadEnumElement<Enums.Detail.DbcWebDimPos>(vobjReader); break;
                // SecVSize, SecHSize, SecLimit and SecCutAng are plain doubles with no range check
                // here: a negative or zero value in the file is stored as is.
                case "SecVSize"     : detail.SecVSize = vobjReader.ReadElementContentAsDouble(); break;
                case "SecHSize"     : detail.SecHSize = vobjReader.ReadElementContentAsDouble(); break;
                case "SecGroup"     : detail.SecGroup = ReadEnumElement<Enums.Detail.SecGroup>(vobjReader); break;
                case "SecLimit"     : detail.SecLimit = vobjReader.ReadElementContentAsDouble(); break;
                case "SecCutAng"    : detail.SecCutAng = vobjReader.ReadElementContentAsDouble(); break;
                case "SecStyle"     : detail.SecStyle = ReadEnumElement<Enums.Detail.SecStyle>(vobjReader); break;
                case "SecBadChar"   : detail.SecBadChar = vobjReader.ReadElementContentAsString(); break;
                case "SecDim"       : detail.SecDim = ReadEnumElement<Enums.Detail.SecDim>(vobjReader); break;
                case "SecMBmCL"     : detail.SecMBmCL = ReadEnumElement<Enums.Detail.SecMBmCL>(vobjReader); break;
                case "SecBoltWDim"  : detail.SecBoltWDim = ReadEnumElement<Enums.Detail.SecBoltWDim>(vobjReader); break;
                case "SecBoltDim"   : detail.SecBoltDim = ReadEnumElement<Enums.Detail.SecBoltDim>(vobjReader); break;
                case "SecGstDim"    : detail.SecGstDim = ReadEnumElement<Enums.Detail.SecGstDim>(vobjReader); break;
                case "SecPat"       : detail.SecPat = ReadEnumElement<Enums.Detail.SecPat>(vobjReader); break;
                case "SecPatNotch"  : detail.SecPatNotch = ReadEnumElement<Enums.Detail.SecPatNotch>(vobjReader); break;
                case "SecGstDraw"   : detail.SecGstDraw = ReadEnumElement<Enums.Detail.SecGstDraw>(vobjReader); break;
                case "SecSDPropo"   : detail.SecSDPropo = ReadEnumElement<Enums.Detail.SecSDPropo>(vobjReader); break;
                case "SecBmFT"      : detail.SecBmFT = ReadEnumElement<Enums.Detail.SecBmFT>(vobjReader); break;
                case "SecJntPos"    : detail.SecJntPos = ReadEnumElement<Enums.Detail.SecJntPos>(vobjReader); break;
                case "SecG2Spl"     : detail.SecG2Spl = ReadEnumElement<Enums.Detail.SecG2Spl>(vobjReader); break;
                case "SecBrace"     : detail.SecBrace = ReadEnumElement<Enums.Detail.SecBrace>(vobjReader); break;
                case "SecStrutDraw" : detail.SecStrutDraw = ReadEnumElement<Enums.Detail.SecStrutDraw>(vobjReader); break;
                case "SecStrut"     : detail.SecStrut = ReadEnumElement<Enums.Detail.SecStrut>(vobjReader); break;
                case "SecPerlin"    : detail.SecPerlin = ReadEnumElement<Enums.Detail.SecPerlin>(vobjReader); break;
                case "SecTemp"      : detail.SecTemp = ReadEnumElement<Enums.Detail.SecTemp>(vobjReader); break;
                case "SecHPDim"     : detail.SecHPDim = ReadEnumElement<Enums.Detail.SecHPDim>(vobjReader); break;
                case "HoleLPos"     : detail.HoleLPos = ReadEnumElement<Enums.Detail.HoleLPos>(vobjReader); break;
                // HoleLSpace is the only integer item in this group. A decimal text such as "3.0"
                // does not parse as int and throws, which aborts reading the rest of the file.
                case "HoleLSpace"   : detail.HoleLSpace = vobjReader.ReadElementContentAsInt(); break;
                // An unknown name leaves the reader on the start tag without consuming anything.
                // The caller's loop then steps into that element's children and can match them by
                // name at any depth, which is how items under the root element are found.
                default             : blnRead = false; break;
            }

            // The result tells the caller whether to record vstrName as read. The caller does not
            // use it to decide whether to skip the element.
            return blnRead;
        }

        /// <summary>
        /// けた段Xml読込み
        /// </summary>
        /// <param name="vstrPath">ディレクトリパス</param>
        public static void xRead_Detail(string vstrPath)
        {
            // Replacing the shared static Detail first means that items absent from the file, or a
            // missing file, leave fresh defaults instead of values from an earlier load.
            Detail = new ParameterTypes.Detail();

            string strFilePath = string.Empty;
            // When pmtd_Get_FilePath returns false, nothing is read and no message is shown.
            // Whatever ReadDetailFile returns is discarded in this overload.
            if (pmtd_Get_FilePath(vstrPath, "LNP-Detail.Xml", out strFilePath))
                ReadDetailFile(strFilePath, ref Detail);
        }
        /// <summary>
        /// けた段Xml読込み
        /// </summary>
        /// <param name="vstrPath">ディレクトリパス</param>
        /// <param name="robjDetail">けた段情報</param>
        public static HashSet<string> xRead_Detail(string vstrPath, ref ParameterTypes.Detail robjDetail)
        {
            // Unlike the one-argument form, this overload does not reset the caller's object.
            // Fields absent from the file keep the values robjDetail already held, so a file can
            // be laid over existing settings.
            HashSet<string> hs = new HashSet<string>();
            
            string strFilePath = string.Empty;
            // If the file does not exist, hs stays the empty set created above, which looks the
            // same to the caller as an existing file with no known items.
            if (pmtd_Get_FilePath(vstrPath, "LNP-Detail.Xml", out strFilePath))
                hs = ReadDetailFile(strFilePath, ref robjDetail);

            return hs;
        }

        /// <summary>
        /// けた段Xml読込み
        /// </summary>
        /// <param name="vstrPath">ディレクトリパス</param>
        /// <param name="vstrUserFileName">ユーザーファイル</param>
        /// <param name="robjDetail">けた段情報</param>
        public static HashSet<string> xRead_Detail(string vstrPath, string vstrUserFileName, ref ParameterTypes.Detail robjDetail)
        {
            HashSet<string> hs = new HashSet<string>();

            string strFilePath = string.Empty;
            // The user name goes between the base name and the extension: "B1" gives
            // "LNP-DetailB1.Xml". An empty user name gives the same file as the two-argument
            // overload.
            if (pmtd_Get_FilePath(vstrPath, "LNP-Detail" + vstrUserFileName + ".Xml", out strFilePath))
                hs = ReadDetailFile(strFilePath, ref robjDetail);

            return hs;
        }

        /// <summary>
        /// けた段Xml読込み
        /// </summary>
        /// <param name="vstrPath">ディレクトリパス</param>
        /// <param name="vstrUserFileName">ユーザーファイル</param>
        /// <param name="vhsReadItme">読込み項目</param>
        /// <param name="robjDetail">けた段情報</param>
        /// <returns>読込んだ項目</returns>
        public static HashSet<string> xRead_Detail(string vstrPath, string vstrUserFileName, HashSet<string> vhsReadItme, ref ParameterTypes.Detail robjDetail)
        {
            // Only names that are in vhsReadItme are dispatched, so items outside that set keep
            // the caller's values even when the file holds them. The result is the part of
            // vhsReadItme that was both found and understood: asking for {"SecDim","Foo"} against
            // a file containing both returns {"SecDim"}, because Foo has no case in
            // ReadDetailElement.
            HashSet<string> hs = new HashSet<string>();

            string strFilePath = string.Empty;
            if (pmtd_Get_FilePath(vstrPath, "LNP-Detail" + vstrUserFileName + ".Xml", out strFilePath))
                hs = ParseDetailFileFiltered(strFilePath, vhsReadItme, ref robjDetail);

            return hs;
        }

        /// <summary>
        /// データ取得
        /// </summary>
        /// <param name="vstrFolder">格納フォルダ名</param>
        /// <param name="vstrFile">ファイル名</param>
        /// <param name="robjPara">読込み先</param>
        public static void msub_zLNParaRead<T>(string vstrFolder, string vstrFile, ref T robjPara)
        {
            // An empty folder falls back to the LNP-Para folder under the project's input path. A
            // non-empty folder must already end with a separator, because it is joined to the file
            // name by plain concatenation. A null folder throws here, before the try.
            if (vstrFolder.Length == 0)
                vstrFolder = SteelFrame.ProjectInfo.Sysp1.Input + "LNP-Para" + System.IO.Path.DirectorySeparatorChar;
            
            string strFile = vstrFolder + vstrFile;

            // A missing file returns without a message and leaves robjPara as the caller passed
            // it.
            if (!File.Exists(strFile))
                return;

            try
            {
                // Building the serializer for T or opening the stream can throw, for example for a
                // type XmlSerializer cannot handle or a file another process has locked. Those
                // failures reach the outer catch and its ID20979 message.
                XmlSerializer serializer = new XmlSerializer(typeof(T));
                using (StreamReader sr = new StreamReader(strFile))
                {
                    try
                    {
                        // robjPara is assigned only after Deserialize returns, so on any failure
                        // it keeps its previous value. Significant whitespace handling drops
                        // indentation-only nodes, Normalization normalizes attribute whitespace
                        // and turns on character checks, and the null XmlResolver stops external
                        // DTDs or entities from being fetched.
                        robjPara = (T)serializer.Deserialize(new XmlTextReader(sr) { WhitespaceHandling = WhitespaceHandling.Significant, Normalization = true, XmlResolver = null });
                    }
                    catch
                    {
                        // Deserialization failures, such as malformed XML or content that does not
                        // match T, get the ID15486 message, which differs from the outer message.
                        // This lets a user tell a bad file body apart from a file that could not
                        // be opened.
                        MessageBox.Show(vstrFile + Language.Res.ファイル読み込みエラー_ID15486, Language.Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                }
            }
            catch 
            {
                // Both messages show only vstrFile, not the folder that was resolved for it.
                MessageBox.Show(vstrFile + Language.Res.ファイル読込みエラー_ID20979, Language.Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// ファイルパスが存在するかを調べ、存在すれば取得する
        /// </summary>
        /// <param name="vstrFolder">格納フォルダ名</param>
        /// <param name="vstrFile">ファイル名</param>
        /// <param name="rstrFilePath">rstrFilePath ファイルパス</param>
        public static bool pmtd_Get_FilePath(string vstrFolder, string vstrFile, out string rstrFilePath)
        {
            // The out value is set even when the method returns false, so the caller always
            // receives the composed path. For example, folder "in/LNP-Para/" and file
            // "LNP-Post.Xml" give "in/LNP-Para/LNP-Post.Xml".
            rstrFilePath = string.Empty;

            // This is the same fallback as msub_zLNParaRead: an empty folder means LNP-Para under
            // SteelFrame.ProjectInfo.Sysp1.Input, joined without adding a separator between that
            // input path and "LNP-Para".
            if (vstrFolder.Length == 0)
                vstrFolder = SteelFrame.ProjectInfo.Sysp1.Input + "LNP-Para" + System.IO.Path.DirectorySeparatorChar;

            rstrFilePath = vstrFolder + vstrFile;

            // Existence is checked only here. If the file is removed or locked before it is
            // parsed, the parser's catch reports it with the read-error message.
            if (!File.Exists(rstrFilePath))
                return false;
            else
                return true;
        }



        /// <summary>
        /// enum値を取得
        /// </summary>
        /// <typeparam name="T">列挙９</typeparam>
        /// <param name="reader">XmlTextReader</param>
        private static T ReadEnumElement<T>(XmlTextReader reader) { string text = reader.ReadElementContentAsString(); if (!Enum.IsDefined(typeof(T), text)) { foreach (object value in Enum.GetValues(typeof(T))) { return (T)value; } } return (T)Enum.Parse(typeof(T), text); }

        /// <summary>
        /// int値を取得
        /// </summary>
        /// <typeparam name="T">列挙９</typeparam>
        /// <param name="reader">XmlTextReader</param>
        private static int ReadByteEnumElement<T>(XmlTextReader reader) { int value = reader.ReadElementContentAsInt(); try { if (!Enum.IsDefined(typeof(T), (byte)value)) { foreach (byte first in Enum.GetValues(typeof(T))) { return first; } } } catch { return value; } return value; }


        /// <summary>
        /// 要素1個の読込み関数(ReadXxxElement と同じ形)
        /// </summary>
        private delegate bool ElementReader<T>(string vstrName, XmlTextReader vobjReader, ref T robjItem);

        /// <summary>
        /// 子要素を持つ要素(グループ)を読込む。子要素ごとに vfncRead を呼び、知らない子要素は飛ばす。
        /// 読み終えるとグループの終了タグの上で止まるので、呼び出し元の Read で次の要素へ進む。
        /// </summary>
        /// <param name="vobjReader">グループの開始タグの上にある XmlTextReader</param>
        /// <param name="robjItem">読込み先</param>
        /// <param name="vfncRead">子要素の読込み関数</param>
        private static void ReadGroupElement<T>(XmlTextReader vobjReader, ref T robjItem, ElementReader<T> vfncRead)
        {
            // An empty group such as <Scallop/> has no end tag to wait for. Returning at once
            // leaves the reader on that tag, so the caller's next Read moves past it and robjItem
            // keeps what it held.
            if (vobjReader.IsEmptyElement) return;

            // Children sit one level deeper than the group's start tag, and the loop ends on the
            // first node back at this depth, which is the group's end tag. For a group at depth 1,
            // its children are at depth 2, and the loop stops on the depth-1 end tag with the
            // reader resting there for the caller.
            int intDepth = vobjReader.Depth;
            // Steps off the start tag onto the first child node, which in an indented file is
            // usually whitespace.
            vobjReader.Read();
            while (vobjReader.Depth > intDepth)
            {
                if (vobjReader.NodeType == XmlNodeType.Element)
                {
                    // An item reader that returns true must have consumed the whole child, as the
                    // Read*Item methods do. Skip consumes an unknown child together with its
                    // subtree, so nested elements inside it are never matched by name.
                    if (!vfncRead(vobjReader.LocalName, vobjReader, ref robjItem)) vobjReader.Skip();
                    // No extra Read is done here, because both the item reader and Skip already
                    // leave the reader on the node after the child. Reading again would step over
                    // whatever that node is, including a sibling's start tag.
                    continue;
                }
                // Whitespace, comments and text between children are stepped over one node at a
                // time.
                vobjReader.Read();
            }
        }

        /// <summary>
        /// 列挙のリストの1項目を読込む(子要素の名前は問わない)
        /// </summary>
        private static bool ReadEnumListItem<T>(string vstrName, XmlTextReader vobjReader, ref List<T> rcolItem)
        {
            // The element name is ignored, so each child of the group becomes one entry, appended
            // to what rcolItem already holds: <G><V>A</V><X>B</X></G> adds A and then B. Text that
            // is not a member name adds the enum's first value, as ReadEnumElement does. rcolItem
            // must already be a list.
            rcolItem.Add(ReadEnumElement<T>(vobjReader));
            // Always returns true, so ReadGroupElement never skips a child of a list.
            return true;
        }

        /// <summary>
        /// スカラップ(グループ要素)を新しい BuildScallop に読込む。書かれていない項目は既定値のまま。
        /// </summary>
        private static BuildMethods.BuildScallop ReadScallopElement(XmlTextReader vobjReader)
        {
            // Each call starts from a new BuildScallop, so items absent from the group keep that
            // type's defaults and not values from another scallop.
            BuildMethods.BuildScallop objScallop = new BuildMethods.BuildScallop();
            ReadGroupElement(vobjReader, ref objScallop, ReadScallopItem);
            return objScallop;
        }

        /// <summary>
        /// Has the ElementReader&lt;BuildMethods.BuildScallop&gt; shape so ReadGroupElement can
        /// call it for each child. Returning false makes ReadGroupElement skip that child and its
        /// subtree.
        /// </summary>
        private static bool ReadScallopItem(string vstrName, XmlTextReader vobjReader, ref BuildMethods.BuildScallop robjScallop)
        {
            bool blnRead = true;

            switch (vstrName)
            {
                case "Normal"     : robjScallop.Normal = ReadEnumElement<Enums.Build.ScallopNormal>(vobjReader); break;
                case "NormalDia"  : robjScallop.NormalDia = vobjReader.ReadElementContentAsDouble(); break;
                case "NormalR"    : robjScallop.NormalR = vobjReader.ReadElementContentAsDouble(); break;
                // ScSize and GalScSize (further down) share the ScallopMaterial enum, so the same
                // member names are valid for both.
                case "ScSize"     : robjScallop.ScSize = ReadEnumElement<Enums.Build.ScallopMaterial>(vobjReader); break;
                case "ScCRPlus"   : robjScallop.ScCRPlus = vobjReader.ReadElementContentAsDouble(); break;
                // The Gal item uses the ScallopGel enum, while the Gal* size and position items
                // below are plain doubles.
                case "Gal"        : robjScallop.Gal = ReadEnumElement<Enums.Build.ScallopGel>(vobjReader); break;
                case "GalDia"     : robjScallop.GalDia = vobjReader.ReadElementContentAsDouble(); break;
                case "GalPos"     : robjScallop.GalPos = vobjReader.ReadElementContentAsDouble(); break;
                case "GalR"       : robjScallop.GalR = vobjReader.ReadElementContentAsDouble(); break;
                case "GalShape"   : robjScallop.GalShape = ReadEnumElement<Enums.Build.GalShape>(vobjReader); break;
                case "GalShapeDia": robjScallop.GalShapeDia = vobjReader.ReadElementContentAsDouble(); break;
                case "GalScSize"  : robjScallop.GalScSize = ReadEnumElement<Enums.Build.ScallopMaterial>(vobjReader); break;
                case "GalScCRPlus": robjScallop.GalScCRPlus = vobjReader.ReadElementContentAsDouble(); break;
                default           : blnRead = false; break;
            }

            return blnRead;
        }

        /// <summary>
        /// Walks every node in the file. Each element start goes to ReadPostElement, which consumes
        /// known items and returns false for the root and unknown names, so their children are then
        /// visited in turn. A name that appears twice is assigned twice, so the later value wins,
        /// but it appears once in the set. Any exception stops the walk, shows the read-error
        /// message with the path, and returns the names stored so far, with their values already
        /// written into post.
        /// </summary>
        private static HashSet<string> ParsePostFile(string path, ref ParameterTypes.Post post) { HashSet<string> readNames = new HashSet<string>(); try { using (XmlTextReader xr = new XmlTextReader(path) { XmlResolver = null }) { while (xr.Read()) { if (xr.NodeType == XmlNodeType.Element) { bool isRead = true; string name = xr.LocalName; isRead = ReadPostElement(name, xr, ref post); if (isRead) readNames.Add(name); } } } return readNames; } catch { MessageBox.Show(path + Language.Res.ファイル読込みエラー_ID20979, Language.Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Hand); return readNames; } }
        /// <summary>
        /// Differs from ParsePostFile only in checking readItems before dispatch. Names outside the
        /// set are passed over while their children are still visited, so a wanted item is found
        /// even when it is nested inside an unwanted element.
        /// </summary>
        private static HashSet<string> ParsePostFileFiltered(string path, HashSet<string> readItems, ref ParameterTypes.Post post) { HashSet<string> readNames = new HashSet<string>(); try { using (XmlTextReader xr = new XmlTextReader(path) { XmlResolver = null }) { while (xr.Read()) { if (xr.NodeType == XmlNodeType.Element) { bool isRead = true; string name = xr.LocalName; if (readItems.Contains(name)) { isRead = ReadPostElement(name, xr, ref post); if (isRead) readNames.Add(name);} } } } return readNames; } catch { MessageBox.Show(path + Language.Res.ファイル読込みエラー_ID20979, Language.Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Hand); return readNames; } }

        /// <summary>
        /// 要素名に合う項目へ値を読込む。知らない要素名は false を返す。
        /// </summary>
        private static bool ReadPostElement(string vstrName, XmlTextReader vobjReader, ref ParameterTypes.Post post)
        {
            // Follows the same contract as ReadDetailElement: true once a known item has been
            // consumed, and false with the reader still on the start tag.
            bool blnRead = true;

            switch (vstrName)
            {
                // Folder and FName are stored as written, with no check that the folder exists or
                // that the name is a valid file name.
                case "Folder"        : post.Folder = vobjReader.ReadElementContentAsString(); break;
                case "FName"         : post.FName = vobjReader.ReadElementContentAsString(); break;
                case "MNCode"        : post.MNCode = vobjReader.ReadElementContentAsString(); break;
                case "TMNCode"       : post.TMNCode = vobjReader.ReadElementContentAsString(); break;
                case "Layout"        : post.Layout = ReadEnumElement<Enums.Post.Layout>(vobjReader); break;
                // MScale and the DSpan items are doubles read with XML Schema rules, so the file
                // must use "." as the decimal point.
                case "MScale"        : post.MScale = vobjReader.ReadElementContentAsDouble(); break;
                case "PostDim"       : post.PostDim = ReadEnumElement<Enums.Post.PostDim>(vobjReader); break;
                case "DSpan1"        : post.DSpan1 = vobjReader.ReadElementContentAsDouble(); break;
                case "DSpan2"        : post.DSpan2 = vobjReader.ReadElementContentAsDouble(); break;
                case "DSpan3"        : post.DSpan3 = vobjReader.ReadElementContentAsDouble(); break;
                case "DSpan4"        : post.DSpan4 = vobjReader.ReadElementContentAsDouble(); break;
                case "DSpan5L"       : post.DSpan5L = vobjReader.ReadElementContentAsDouble(); break;
                case "DSpan5R"       : post.DSpan5R = vobjReader.ReadElementContentAsDouble(); break;
                case "PList"         : post.PList = ReadEnumElement<Enums.Post.PList>(vobjReader); break;
                case "AreaList"      : post.AreaList = ReadEnumElement<Enums.Post.AreaList>(vobjReader); break;
                case "BuildList"     : post.BuildList = ReadEnumElement<Enums.Post.BuildList>(vobjReader); break;
                case "PaintList"     : post.PaintList = ReadEnumElement<Enums.Post.PaintList>(vobjReader); break;
                case "NodeList"      : post.NodeList = ReadEnumElement<Enums.Post.NodeList>(vobjReader); break;
                case "ShipList"      : post.ShipList = ReadEnumElement<Enums.Post.ShipList>(vobjReader); break;
                case "SecPos"        : post.SecPos = ReadEnumElement<Enums.Post.SecPos>(vobjReader); break;
                case "EdgeJointName" : post.EdgeJointName = ReadEnumElement<Enums.Post.EdgeJointName>(vobjReader); break;
                case "EdgeGaSet"     : post.EdgeGaSet = ReadEnumElement<Enums.Post.EdgeGaSet>(vobjReader); break;
                case "GaSetJointName": post.GaSetJointName = ReadEnumElement<Enums.Post.GaSetJointName>(vobjReader); break;
                // DbcPiece and PuPiece both read into the PieceView enum, so the same member names
                // are valid for both and each falls back to the same first member.
                case "DbcPiece"      : post.DbcPiece = ReadEnumElement<Enums.Post.PieceView>(vobjReader); break;
                case "PuPiece"       : post.PuPiece = ReadEnumElement<Enums.Post.PieceView>(vobjReader); break;
                default              : blnRead = false; break;
            }

            return blnRead;
        }

        /// <summary>
        /// 生産管理Xml読込み
        /// </summary>
        /// <param name="vstrPath">ディレクトリパス</param>
        public static void xRead_Post(string vstrPath)
        {
            // Resetting the shared static Post first keeps values from a previous project or file
            // from surviving items that this file leaves out.
            Post = new ParameterTypes.Post();

            string strFilePath = string.Empty;
            // The set of names read is discarded here. Only the side effect on Post matters to
            // callers of this overload.
            if (pmtd_Get_FilePath(vstrPath, "LNP-Post.Xml", out strFilePath))
                ParsePostFile(strFilePath, ref Post);
        }

        /// <summary>
        /// 生産管理Xml読込み
        /// </summary>
        /// <param name="vstrPath">ディレクトリパス</param>
        /// <param name="robjPost">生産管理</param>
        public static HashSet<string> xRead_Post(string vstrPath, ref ParameterTypes.Post robjPost)
        {
            // The caller's robjPost is not reset, so this overload only overwrites the items the
            // file contains.
            HashSet<string> hs = new HashSet<string>();

            string strFilePath = string.Empty;
            if (pmtd_Get_FilePath(vstrPath, "LNP-Post.Xml", out strFilePath))
                hs = ParsePostFile(strFilePath, ref robjPost);

            return hs;
        }

        /// <summary>
        /// 生産管理Xml読込み
        /// </summary>
        /// <param name="vstrPath">ディレクトリパス</param>
        /// <param name="vstrUserFileName">ユーザーファイル</param>
        /// <param name="robjPost">生産管理</param>
        public static HashSet<string> xRead_Post(string vstrPath, string vstrUserFileName, ref ParameterTypes.Post robjPost)
        {
            HashSet<string> hs = new HashSet<string>();

            string strFilePath = string.Empty;
            // Builds "LNP-Post" + user name + ".Xml". For example, user name "_A" reads
            // "LNP-Post_A.Xml" from the same folder.
            if (pmtd_Get_FilePath(vstrPath, "LNP-Post" + vstrUserFileName + ".Xml", out strFilePath))
                hs = ParsePostFile(strFilePath, ref robjPost);

            return hs;
        }

        /// <summary>
        /// 生産管理Xml読込み
        /// </summary>
        /// <param name="vstrPath">ディレクトリパス</param>
        /// <param name="vstrUserFileName">ユーザーファイル</param>
        /// <param name="vhsReadItme">読込み項目</param>
        /// <param name="robjPost">生産管理</param>
        /// <returns>読込んだ項目</returns>
        public static HashSet<string> xRead_Post(string vstrPath, string vstrUserFileName, HashSet<string> vhsReadItme, ref ParameterTypes.Post robjPost)
        {
            // Filtered read: only items named in vhsReadItme are written into robjPost. The
            // returned set is the subset of those names that the file contained and
            // ReadPostElement knew.
            HashSet<string> hs = new HashSet<string>();

            string strFilePath = string.Empty;
            // A name in vhsReadItme that ReadPostElement does not know is looked up but returns
            // false, so it is left out of the result and not reported as an error.
            if (pmtd_Get_FilePath(vstrPath, "LNP-Post" + vstrUserFileName + ".Xml", out strFilePath))
                hs = ParsePostFileFiltered(strFilePath, vhsReadItme, ref robjPost);

            return hs;
        }

        /// <summary>
        /// All twelve items of this group are doubles. Same contract as ReadDetailElement: a known
        /// name consumes the element and returns true, any other name returns false and leaves the
        /// reader on the start tag for the caller's loop to step into.
        /// </summary>
        private static bool ReadSecondaryGirderLockRebarElement(string name, XmlTextReader reader, ref ParameterTypes.SecondaryGirderLockRebar rebar) { bool isRead = true; switch (name) { case "seGLRebar": rebar.seGLRebar = reader.ReadElementContentAsDouble(); break; case "seGLZDepthDn": rebar.seGLZDepthDn = reader.ReadElementContentAsDouble(); break; case "seGLZDepthUp": rebar.seGLZDepthUp = reader.ReadElementContentAsDouble(); break; case "seGLZMdSpan": rebar.seGLZMdSpan = reader.ReadElementContentAsDouble(); break; case "seGLZUpSpan": rebar.seGLZUpSpan = reader.ReadElementContentAsDouble(); break; case "seGLZUpPitch": rebar.seGLZUpPitch = reader.ReadElementContentAsDouble(); break; case "seGLSSpan": rebar.seGLSSpan = reader.ReadElementContentAsDouble(); break; case "seGLSpan": rebar.seGLSpan = reader.ReadElementContentAsDouble(); break; case "seGLJSpan": rebar.seGLJSpan = reader.ReadElementContentAsDouble(); break; case "seGLSpanMin": rebar.seGLSpanMin = reader.ReadElementContentAsDouble(); break; case "seGLOBeam": rebar.seGLOBeam = reader.ReadElementContentAsDouble(); break; case "seGLOSplice": rebar.seGLOSplice = reader.ReadElementContentAsDouble(); break; default: isRead = false; break; } return isRead; }
        /// <summary>
        /// Same walk as ParsePostFile, dispatching to ReadSecondaryGirderLockRebarElement. A text
        /// such as "abc" in any seGL item throws FormatException, so the message box appears and
        /// items later in the file stay unread.
        /// </summary>
        private static HashSet<string> ParseSecondaryGirderLockRebarFile(string path, ref ParameterTypes.SecondaryGirderLockRebar rebar) { HashSet<string> readNames = new HashSet<string>(); try { using (XmlTextReader xr = new XmlTextReader(path) { XmlResolver = null }) { while (xr.Read()) { if (xr.NodeType == XmlNodeType.Element) { bool isRead = true; string name = xr.LocalName; isRead = ReadSecondaryGirderLockRebarElement(name, xr, ref rebar); if (isRead) readNames.Add(name); } } } return readNames; } catch { MessageBox.Show(path + Language.Res.ファイル読込みエラー_ID20979, Language.Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Hand); return readNames; } }
        /// <summary>
        /// Filtered counterpart of ParseSecondaryGirderLockRebarFile. Requested names that are
        /// absent from the file are simply missing from the returned set, and rebar keeps its
        /// values for them.
        /// </summary>
        private static HashSet<string> ParseSecondaryGirderLockRebarFileFiltered(string path, HashSet<string> readItems, ref ParameterTypes.SecondaryGirderLockRebar rebar) { HashSet<string> readNames = new HashSet<string>(); try { using (XmlTextReader xr = new XmlTextReader(path) { XmlResolver = null }) { while (xr.Read()) { if (xr.NodeType == XmlNodeType.Element) { bool isRead = true; string name = xr.LocalName; if (readItems.Contains(name)) { isRead = ReadSecondaryGirderLockRebarElement(name, xr, ref rebar); if (isRead) readNames.Add(name);} } } } return readNames; } catch { MessageBox.Show(path + Language.Res.ファイル読込みエラー_ID20979, Language.Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Hand); return readNames; } }

        /// <summary>
        /// 二次梁ロック鉄筋Xml読込み
        /// </summary>
        /// <param name="vstrPath">ディレクトリパス</param>
        public static void xRead_SecondaryGirderLockRebar(string vstrPath)
        {
            // Replacing the shared static object first means every seGL value not in the file
            // takes the type's default and not a value from an earlier load.
            SecondaryGirderLockRebar = new ParameterTypes.SecondaryGirderLockRebar();

            string strFilePath = string.Empty;
            // The returned set is discarded, and a missing file leaves the fresh defaults in place
            // without any message.
            if (pmtd_Get_FilePath(vstrPath, "LNP-SecondaryGirderLockRebar.Xml", out strFilePath))
                ParseSecondaryGirderLockRebarFile(strFilePath, ref SecondaryGirderLockRebar);
        }

        /// <summary>
        /// 二次梁ロック鉄筋Xml読込み
        /// </summary>
        /// <param name="vstrPath">ディレクトリパス</param>
        /// <param name="robjSecondaryGirderLockRebar">二次梁ロック鉄筋</param>
        public static HashSet<string> xRead_SecondaryGirderLockRebar(string vstrPath, ref ParameterTypes.SecondaryGirderLockRebar robjSecondaryGirderLockRebar)
        {
            // Reads into the caller's object without resetting it, so values already in
            // robjSecondaryGirderLockRebar survive for items the file omits.
            HashSet<string> hs = new HashSet<string>();

            string strFilePath = string.Empty;
            if (pmtd_Get_FilePath(vstrPath, "LNP-SecondaryGirderLockRebar.Xml", out strFilePath))
                hs = ParseSecondaryGirderLockRebarFile(strFilePath, ref robjSecondaryGirderLockRebar);

            return hs;
        }

        /// <summary>
        /// 二次梁ロック鉄筋Xml読込み
        /// </summary>
        /// <param name="vstrPath">ディレクトリパス</param>
        /// <param name="vstrUserFileName">ユーザーファイル</param>
        /// <param name="robjSecondaryGirderLockRebar">二次梁ロック鉄筋</param>
        public static HashSet<string> xRead_SecondaryGirderLockRebar(string vstrPath, string vstrUserFileName, ref ParameterTypes.SecondaryGirderLockRebar robjSecondaryGirderLockRebar)
        {
            HashSet<string> hs = new HashSet<string>();

            string strFilePath = string.Empty;
            // Builds "LNP-SecondaryGirderLockRebar" + user name + ".Xml"; an empty user name reads
            // the default file.
            if (pmtd_Get_FilePath(vstrPath, "LNP-SecondaryGirderLockRebar" + vstrUserFileName + ".Xml", out strFilePath))
                hs = ParseSecondaryGirderLockRebarFile(strFilePath, ref robjSecondaryGirderLockRebar);

            return hs;
        }

        /// <summary>
        /// 二次梁ロック鉄筋Xml読込み
        /// </summary>
        /// <param name="vstrPath">ディレクトリパス</param>
        /// <param name="vstrUserFileName">ユーザーファイル</param>
        /// <param name="vhsReadItem">読込み項目</param>
        /// <param name="robjSecondaryGirderLockRebar">二次梁ロック鉄筋</param>
        /// <returns>読込んだ項目</returns>
        public static HashSet<string> xRead_SecondaryGirderLockRebar(string vstrPath, string vstrUserFileName, HashSet<string> vhsReadItem, ref ParameterTypes.SecondaryGirderLockRebar robjSecondaryGirderLockRebar)
        {
            // Only the names in vhsReadItem are applied, and the result reports which of them were
            // actually read from the file.
            HashSet<string> hs = new HashSet<string>();

            string strFilePath = string.Empty;
            if (pmtd_Get_FilePath(vstrPath, "LNP-SecondaryGirderLockRebar" + vstrUserFileName + ".Xml", out strFilePath))
                hs = ParseSecondaryGirderLockRebarFileFiltered(strFilePath, vhsReadItem, ref robjSecondaryGirderLockRebar);

            return hs;
        }


        /// <summary>
        /// Same walk and error handling as ParsePostFile, dispatching to ReadBuildRaiseBzElement.
        /// The returned names let the caller see which of the ten items the file set.
        /// </summary>
        private static HashSet<string> ParseBuildRaiseBzFile(string path, ref ParameterTypes.BuildRaiseBz raiseBz) { HashSet<string> readNames = new HashSet<string>(); try { using (XmlTextReader xr = new XmlTextReader(path) { XmlResolver = null }) { while (xr.Read()) { if (xr.NodeType == XmlNodeType.Element) { bool isRead = true; string name = xr.LocalName; isRead = ReadBuildRaiseBzElement(name, xr, ref raiseBz); if (isRead) readNames.Add(name); } } } return readNames; } catch { MessageBox.Show(path + Language.Res.ファイル読込みエラー_ID20979, Language.Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Hand); return readNames; } }
        /// <summary>
        /// Filtered counterpart: elements outside readItems are passed over, and their children are
        /// still visited for matching names.
        /// </summary>
        private static HashSet<string> ParseBuildRaiseBzFileFiltered(string path, HashSet<string> readItems, ref ParameterTypes.BuildRaiseBz raiseBz) { HashSet<string> readNames = new HashSet<string>(); try { using (XmlTextReader xr = new XmlTextReader(path) { XmlResolver = null }) { while (xr.Read()) { if (xr.NodeType == XmlNodeType.Element) { bool isRead = true; string name = xr.LocalName; if (readItems.Contains(name)) { isRead = ReadBuildRaiseBzElement(name, xr, ref raiseBz); if (isRead) readNames.Add(name);} } } } return readNames; } catch { MessageBox.Show(path + Language.Res.ファイル読込みエラー_ID20979, Language.Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Hand); return readNames; } }

        /// <summary>
        /// 要素名に合う項目へ値を読込む。知らない要素名は false を返す。
        /// </summary>
        private static bool ReadBuildRaiseBzElement(string vstrName, XmlTextReader vobjReader, ref ParameterTypes.BuildRaiseBz raiseBz)
        {
            // Eight of the ten items are doubles and two are enums that use the first-member
            // fallback. Unknown names return false without consuming anything.
            bool blnRead = true;

            switch (vstrName)
            {
                case "seRBBGap"    : raiseBz.seRBBGap = vobjReader.ReadElementContentAsDouble(); break;
                case "seRBBGapBm"  : raiseBz.seRBBGapBm = vobjReader.ReadElementContentAsDouble(); break;
                case "seRBHPVGap"  : raiseBz.seRBHPVGap = vobjReader.ReadElementContentAsDouble(); break;
                case "seRBHPHGap"  : raiseBz.seRBHPHGap = vobjReader.ReadElementContentAsDouble(); break;
                // The seRBHPGapPL enum type has the same name as the field, so the element text
                // must be one of its member names to avoid the fallback to the first member.
                case "seRBHPGapPL" : raiseBz.seRBHPGapPL = ReadEnumElement<Enums.BuildRaiseBz.seRBHPGapPL>(vobjReader); break;
                case "seRBLimitLen": raiseBz.seRBLimitLen = vobjReader.ReadElementContentAsDouble(); break;
                // The element name and field keep the se prefix, while the enum type is named
                // DkPLStyle.
                case "seDkPLStyle" : raiseBz.seDkPLStyle = ReadEnumElement<Enums.BuildRaiseBz.DkPLStyle>(vobjReader); break;
                case "seCPLUDSpace": raiseBz.seCPLUDSpace = vobjReader.ReadElementContentAsDouble(); break;
                case "seCPLEdgeSp" : raiseBz.seCPLEdgeSp = vobjReader.ReadElementContentAsDouble(); break;
                case "seCPLEdge"   : raiseBz.seCPLEdge = vobjReader.ReadElementContentAsDouble(); break;
                default            : blnRead = false; break;
            }

            return blnRead;
        }

        /// <summary>
        /// 出力形状Xml読込み
        /// </summary>
        /// <param name="vstrPath">ディレクトリパス</param>
        public static void xRead_BuildRaiseBz(string vstrPath)
        {
            // Resetting the shared static BuildRaiseBz makes each call a fresh load instead of an
            // overlay on the previous one.
            BuildRaiseBz = new ParameterTypes.BuildRaiseBz();
            
            string strFilePath = string.Empty;
            // The set of names read is discarded here, and a missing file leaves the defaults just
            // created.
            if (pmtd_Get_FilePath(vstrPath, "LNP-BuildRaiseBz.Xml", out strFilePath))
                ParseBuildRaiseBzFile(strFilePath, ref BuildRaiseBz);
        }

        /// <summary>
        /// 出力形状Xml読込み
        /// </summary>
        /// <param name="vstrPath">ディレクトリパス</param>
        /// <param name="robjBuildRaiseBz">出力形状</param>
        public static HashSet<string> xRead_BuildRaiseBz(string vstrPath, ref ParameterTypes.BuildRaiseBz robjBuildRaiseBz)
        {
            // The caller's object is not reset, so items the file lacks keep robjBuildRaiseBz's
            // existing values.
            HashSet<string> hs = new HashSet<string>();

            string strFilePath = string.Empty;
            if (pmtd_Get_FilePath(vstrPath, "LNP-BuildRaiseBz.Xml", out strFilePath))
                hs = ParseBuildRaiseBzFile(strFilePath, ref robjBuildRaiseBz);

            return hs;
        }

        /// <summary>
        /// 出力形状Xml読込み
        /// </summary>
        /// <param name="vstrPath">ディレクトリパス</param>
        /// <param name="vstrUserFileName">ユーザーファイル</param>
        /// <param name="robjBuildRaiseBz">出力形状</param>
        public static HashSet<string> xRead_BuildRaiseBz(string vstrPath, string vstrUserFileName, ref ParameterTypes.BuildRaiseBz robjBuildRaiseBz)
        {
            HashSet<string> hs = new HashSet<string>();

            string strFilePath = string.Empty;
            // Builds "LNP-BuildRaiseBz" + user name + ".Xml" in the resolved folder.
            if (pmtd_Get_FilePath(vstrPath, "LNP-BuildRaiseBz" + vstrUserFileName + ".Xml", out strFilePath))
                hs = ParseBuildRaiseBzFile(strFilePath, ref robjBuildRaiseBz);

            return hs;
        }

        /// <summary>
        /// 出力形状Xml読込み
        /// </summary>
        /// <param name="vstrPath">ディレクトリパス</param>
        /// <param name="vstrUserFileName">ユーザーファイル</param>
        /// <param name="vhsReadItem">読込み項目</param>
        /// <param name="robjBuildRaiseBz">出力形状</param>
        /// <returns>読込んだ項目</returns>
        public static HashSet<string> xRead_BuildRaiseBz(string vstrPath, string vstrUserFileName, HashSet<string> vhsReadItem, ref ParameterTypes.BuildRaiseBz robjBuildRaiseBz)
        {
            HashSet<string> hs = new HashSet<string>();

            string strFilePath = string.Empty;
            // Only names in vhsReadItem are applied to robjBuildRaiseBz, and the result is the
            // subset actually found and known.
            if (pmtd_Get_FilePath(vstrPath, "LNP-BuildRaiseBz" + vstrUserFileName + ".Xml", out strFilePath))
                hs = ParseBuildRaiseBzFileFiltered(strFilePath, vhsReadItem, ref robjBuildRaiseBz);

            return hs;
        }


        /// <summary>
        /// After the walk, and also in the catch, PNJointSPL is set to Com, so the object always
        /// ends with Com whatever the file holds. The name is still reported in the returned set
        /// when the file had it. When the file is missing this method is not called, and PNJointSPL
        /// keeps whatever the object already held.
        /// </summary>
        private static HashSet<string> ParseBuildPatternFile(string path, ref ParameterTypes.BuildPattern pattern) { HashSet<string> readNames = new HashSet<string>(); try { using (XmlTextReader xr = new XmlTextReader(path) { XmlResolver = null }) { while (xr.Read()) { if (xr.NodeType == XmlNodeType.Element) { bool isRead = true; string name = xr.LocalName; isRead = ReadBuildPatternElement(name, xr, ref pattern); if (isRead) readNames.Add(name); } } } pattern.PNJointSPL = Enums.BuildPattern.PNJointSPL.Com; return readNames; } catch { MessageBox.Show(path + Language.Res.ファイル読込みエラー_ID20979, Language.Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Hand); pattern.PNJointSPL = Enums.BuildPattern.PNJointSPL.Com; return readNames; } }
        /// <summary>
        /// The filtered read also forces PNJointSPL to Com, even when it was not in readItems. Any
        /// filtered read therefore overwrites that field on the caller's object.
        /// </summary>
        private static HashSet<string> ParseBuildPatternFileFiltered(string path, HashSet<string> readItems, ref ParameterTypes.BuildPattern pattern) { HashSet<string> readNames = new HashSet<string>(); try { using (XmlTextReader xr = new XmlTextReader(path) { XmlResolver = null }) { while (xr.Read()) { if (xr.NodeType == XmlNodeType.Element) { bool isRead = true; string name = xr.LocalName; if (readItems.Contains(name)) { isRead = ReadBuildPatternElement(name, xr, ref pattern); if (isRead) readNames.Add(name);} } } } pattern.PNJointSPL = Enums.BuildPattern.PNJointSPL.Com; return readNames; } catch { MessageBox.Show(path + Language.Res.ファイル読込みエラー_ID20979, Language.Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Hand); pattern.PNJointSPL = Enums.BuildPattern.PNJointSPL.Com; return readNames; } }

        /// <summary>
        /// 要素名に合う項目へ値を読込む。知らない要素名は false を返す。
        /// </summary>
        private static bool ReadBuildPatternElement(string vstrName, XmlTextReader vobjReader, ref ParameterTypes.BuildPattern pattern)
        {
            // Same contract as the other Read*Element methods. Most items are strings taken as
            // written or enums with the first-member fallback, and a few tolerances and sizes are
            // doubles.
            bool blnRead = true;

            // The PN*F cases read enums and the matching PN* cases without F read strings, so a
            // pair like PNBGPLF and PNBGPL are read independently. Nothing here links a flag to
            // its text.
            switch (vstrName)
            {
                case "CountStyle"      : pattern.CountStyle = ReadEnumElement<Enums.BuildPattern.CountStyle>(vobjReader); break;
                case "BrcCountStyle"   : pattern.BrcCountStyle = ReadEnumElement<Enums.BuildPattern.BrcCountStyle>(vobjReader); break;
                case "BrcReverse"      : pattern.BrcReverse = ReadEnumElement<Enums.BuildPattern.BrcReverse>(vobjReader); break;
                case "RemarkCount"     : pattern.RemarkCount = ReadEnumElement<Enums.BuildPattern.RemarkCount>(vobjReader); break;
                // GosaCom, GosaInDia and BrcGosa are doubles, so a comma decimal separator throws
                // and ends the file read.
                case "GosaCom"         : pattern.GosaCom = vobjReader.ReadElementContentAsDouble(); break;
                case "GosaInDia"       : pattern.GosaInDia = vobjReader.ReadElementContentAsDouble(); break;
                case "BrcGosa"         : pattern.BrcGosa = vobjReader.ReadElementContentAsDouble(); break;
                case "CountSecParts"   : pattern.CountSecParts = ReadEnumElement<Enums.BuildPattern.CountSecParts>(vobjReader); break;
                case "GBOwner"         : pattern.GBOwner = ReadEnumElement<Enums.BuildPattern.GBOwner>(vobjReader); break;
                case "GBChild"         : pattern.GBChild = ReadEnumElement<Enums.BuildPattern.GBChild>(vobjReader); break;
                case "BrkBHOutput"     : pattern.BrkBHOutput = ReadEnumElement<Enums.BuildPattern.BrkBHOutput>(vobjReader); break;
                case "SRCHWEBOutput"   : pattern.SRCHWEBOutput = ReadEnumElement<Enums.BuildPattern.SRCHWEBOutput>(vobjReader); break;
                case "BaseOutput"      : pattern.BaseOutput = ReadEnumElement<Enums.BuildPattern.BaseOutput>(vobjReader); break;
                case "BrcRmSheetOutput": pattern.BrcRmSheetOutput = ReadEnumElement<Enums.BuildPattern.BrcRmSheetOutput>(vobjReader); break;
                case "PLWeightHole"    : pattern.PLWeightHole = vobjReader.ReadElementContentAsDouble(); break;
                case "AssistLine"      : pattern.AssistLine = ReadEnumElement<Enums.BuildPattern.AssistLine>(vobjReader); break;
                case "WeldInfo"        : pattern.WeldInfo = ReadEnumElement<Enums.BuildPattern.WeldInfo>(vobjReader); break;
                case "PLBoltMark"      : pattern.PLBoltMark = ReadEnumElement<Enums.BuildPattern.PLBoltMark>(vobjReader); break;
                case "ABasePLBoltMark" : pattern.ABasePLBoltMark = ReadEnumElement<Enums.BuildPattern.ABasePLBoltMark>(vobjReader); break;
                case "DgEdge"          : pattern.DgEdge = vobjReader.ReadElementContentAsDouble(); break;
                case "DgSpPosF"        : pattern.DgSpPosF = ReadEnumElement<Enums.BuildPattern.DgSpPosF>(vobjReader); break;
                case "DgSizeF"         : pattern.DgSizeF = vobjReader.ReadElementContentAsDouble(); break;
                case "DgSizeW"         : pattern.DgSizeW = vobjReader.ReadElementContentAsDouble(); break;
                case "ErrOutput"       : pattern.ErrOutput = ReadEnumElement<Enums.BuildPattern.ErrOutput>(vobjReader); break;
                // PNCom and the other naming strings are stored exactly as written, including any
                // leading or trailing spaces in the element text.
                case "PNCom"           : pattern.PNCom = vobjReader.ReadElementContentAsString(); break;
                case "PNComCount"      : pattern.PNComCount = ReadEnumElement<Enums.BuildPattern.PNComCount>(vobjReader); break;
                case "PNComPFlag"      : pattern.PNComPFlag = ReadEnumElement<Enums.BuildPattern.PNComPFlag>(vobjReader); break;
                case "PNBGPLF"         : pattern.PNBGPLF = ReadEnumElement<Enums.BuildPattern.PNBGPLF>(vobjReader); break;
                case "PNBGPL"          : pattern.PNBGPL = vobjReader.ReadElementContentAsString(); break;
                case "PNBGPL1"         : pattern.PNBGPL1 = vobjReader.ReadElementContentAsString(); break;
                case "PNBGPL2"         : pattern.PNBGPL2 = vobjReader.ReadElementContentAsString(); break;
                case "PNBGPL3"         : pattern.PNBGPL3 = vobjReader.ReadElementContentAsString(); break;
                case "PNBGPL4"         : pattern.PNBGPL4 = vobjReader.ReadElementContentAsString(); break;
                case "PNBGPL5"         : pattern.PNBGPL5 = vobjReader.ReadElementContentAsString(); break;
                case "PNCGPLF"         : pattern.PNCGPLF = ReadEnumElement<Enums.BuildPattern.PNCGPLF>(vobjReader); break;
                case "PNCGPL"          : pattern.PNCGPL = vobjReader.ReadElementContentAsString(); break;
                case "PNCGPL1"         : pattern.PNCGPL1 = vobjReader.ReadElementContentAsString(); break;
                case "PNCGPL2"         : pattern.PNCGPL2 = vobjReader.ReadElementContentAsString(); break;
                case "PNPGPLF"         : pattern.PNPGPLF = ReadEnumElement<Enums.BuildPattern.PNPGPLF>(vobjReader); break;
                case "PNPGPL"          : pattern.PNPGPL = vobjReader.ReadElementContentAsString(); break;
                case "PNPGPL1"         : pattern.PNPGPL1 = vobjReader.ReadElementContentAsString(); break;
                case "PNPGPL2"         : pattern.PNPGPL2 = vobjReader.ReadElementContentAsString(); break;
                case "PNPGPL3"         : pattern.PNPGPL3 = vobjReader.ReadElementContentAsString(); break;
                case "PNPGPL4"         : pattern.PNPGPL4 = vobjReader.ReadElementContentAsString(); break;
                case "PNPGPL5"         : pattern.PNPGPL5 = vobjReader.ReadElementContentAsString(); break;
                case "BrcPNCom"        : pattern.BrcPNCom = vobjReader.ReadElementContentAsString(); break;
                case "BrcPNPLF"        : pattern.BrcPNPLF = ReadEnumElement<Enums.BuildPattern.BrcPNPLF>(vobjReader); break;
                case "BrcPNPL"         : pattern.BrcPNPL = vobjReader.ReadElementContentAsString(); break;
                case "BrcPNPL1"        : pattern.BrcPNPL1 = vobjReader.ReadElementContentAsString(); break;
                case "BrcPNPL2"        : pattern.BrcPNPL2 = vobjReader.ReadElementContentAsString(); break;
                case "BrcPNPL3"        : pattern.BrcPNPL3 = vobjReader.ReadElementContentAsString(); break;
                case "BrcPNPL4"        : pattern.BrcPNPL4 = vobjReader.ReadElementContentAsString(); break;
                case "BrcPNPL5"        : pattern.BrcPNPL5 = vobjReader.ReadElementContentAsString(); break;
                case "BrcPNPL6"        : pattern.BrcPNPL6 = vobjReader.ReadElementContentAsString(); break;
                case "BrcPNBGPLF"      : pattern.BrcPNBGPLF = ReadEnumElement<Enums.BuildPattern.BrcPNBGPLF>(vobjReader); break;
                case "BrcPNBGPL"       : pattern.BrcPNBGPL = vobjReader.ReadElementContentAsString(); break;
                case "BrcPNTPLF"       : pattern.BrcPNTPLF = ReadEnumElement<Enums.BuildPattern.BrcPNTPLF>(vobjReader); break;
                case "BrcPNTPL"        : pattern.BrcPNTPL = vobjReader.ReadElementContentAsString(); break;
                case "BrcPNFLGF"       : pattern.BrcPNFLGF = ReadEnumElement<Enums.BuildPattern.BrcPNFLGF>(vobjReader); break;
                case "BrcPNFLG"        : pattern.BrcPNFLG = vobjReader.ReadElementContentAsString(); break;
                case "BrcPNWEBF"       : pattern.BrcPNWEBF = ReadEnumElement<Enums.BuildPattern.BrcPNWEBF>(vobjReader); break;
                case "BrcPNWEB"        : pattern.BrcPNWEB = vobjReader.ReadElementContentAsString(); break;
                case "PNBSPLF"         : pattern.PNBSPLF = ReadEnumElement<Enums.BuildPattern.PNBSPLF>(vobjReader); break;
                case "PNBSPL"          : pattern.PNBSPL = vobjReader.ReadElementContentAsString(); break;
                case "PNCSPL1"         : pattern.PNCSPL1 = vobjReader.ReadElementContentAsString(); break;
                case "PNCSPL2"         : pattern.PNCSPL2 = vobjReader.ReadElementContentAsString(); break;
                case "PNBSPL1"         : pattern.PNBSPL1 = vobjReader.ReadElementContentAsString(); break;
                case "PNBSPL2"         : pattern.PNBSPL2 = vobjReader.ReadElementContentAsString(); break;
                case "PNBSPL3"         : pattern.PNBSPL3 = vobjReader.ReadElementContentAsString(); break;
                case "PNBSPL4"         : pattern.PNBSPL4 = vobjReader.ReadElementContentAsString(); break;
                case "PNBSPL5"         : pattern.PNBSPL5 = vobjReader.ReadElementContentAsString(); break;
                case "PNBSPLCore"      : pattern.PNBSPLCore = vobjReader.ReadElementContentAsString(); break;
                case "PNBSPLRoof"      : pattern.PNBSPLRoof = vobjReader.ReadElementContentAsString(); break;
                case "PNBSPLWall"      : pattern.PNBSPLWall = vobjReader.ReadElementContentAsString(); break;
                case "PNFLPLF"         : pattern.PNFLPLF = ReadEnumElement<Enums.BuildPattern.PNFLPLF>(vobjReader); break;
                case "PNFLPL"          : pattern.PNFLPL = vobjReader.ReadElementContentAsString(); break;
                case "PNBrkRibF"       : pattern.PNBrkRibF = ReadEnumElement<Enums.BuildPattern.PNBrkRibF>(vobjReader); break;
                case "PNBrkRib"        : pattern.PNBrkRib = vobjReader.ReadElementContentAsString(); break;
                case "PNAddFLGF"       : pattern.PNAddFLGF = ReadEnumElement<Enums.BuildPattern.PNAddFLGF>(vobjReader); break;
                case "PNAddFLG"        : pattern.PNAddFLG = vobjReader.ReadElementContentAsString(); break;
                case "PNBzFLPLF"       : pattern.PNBzFLPLF = ReadEnumElement<Enums.BuildPattern.PNBzFLPLF>(vobjReader); break;
                case "PNBzFLPL"        : pattern.PNBzFLPL = vobjReader.ReadElementContentAsString(); break;
                case "PNJoinPLF"       : pattern.PNJoinPLF = ReadEnumElement<Enums.BuildPattern.PNJoinPLF>(vobjReader); break;
                case "PNJoinPL"        : pattern.PNJoinPL = vobjReader.ReadElementContentAsString(); break;
                case "PNSBPLF"         : pattern.PNSBPLF = ReadEnumElement<Enums.BuildPattern.PNSBPLF>(vobjReader); break;
                case "PNSBPL"          : pattern.PNSBPL = vobjReader.ReadElementContentAsString(); break;
                case "PNEleThPLF"      : pattern.PNEleThPLF = ReadEnumElement<Enums.BuildPattern.PNEleThPLF>(vobjReader); break;
                case "PNEleThPL"       : pattern.PNEleThPL = vobjReader.ReadElementContentAsString(); break;
                case "PNCorePLF"       : pattern.PNCorePLF = ReadEnumElement<Enums.BuildPattern.PNCorePLF>(vobjReader); break;
                case "PNSDFPL"         : pattern.PNSDFPL = vobjReader.ReadElementContentAsString(); break;
                case "PNSHSPL"         : pattern.PNSHSPL = vobjReader.ReadElementContentAsString(); break;
                case "PNSPNPL"         : pattern.PNSPNPL = vobjReader.ReadElementContentAsString(); break;
                case "PNSCPPL"         : pattern.PNSCPPL = vobjReader.ReadElementContentAsString(); break;
                case "PNSVSPL"         : pattern.PNSVSPL = vobjReader.ReadElementContentAsString(); break;
                case "PNSBHFPL"        : pattern.PNSBHFPL = vobjReader.ReadElementContentAsString(); break;
                case "PNSBHWPL"        : pattern.PNSBHWPL = vobjReader.ReadElementContentAsString(); break;
                case "PNSRCCrPLF"      : pattern.PNSRCCrPLF = ReadEnumElement<Enums.BuildPattern.PNSRCCrPLF>(vobjReader); break;
                case "PNSRCDFPL"       : pattern.PNSRCDFPL = vobjReader.ReadElementContentAsString(); break;
                case "PNSRCHSPL"       : pattern.PNSRCHSPL = vobjReader.ReadElementContentAsString(); break;
                case "PNSRCPNPL"       : pattern.PNSRCPNPL = vobjReader.ReadElementContentAsString(); break;
                case "PNSRCCPPL"       : pattern.PNSRCCPPL = vobjReader.ReadElementContentAsString(); break;
                case "PNSRCVSPL"       : pattern.PNSRCVSPL = vobjReader.ReadElementContentAsString(); break;
                case "PNSRCBHFPL"      : pattern.PNSRCBHFPL = vobjReader.ReadElementContentAsString(); break;
                case "PNSRCBHWPL"      : pattern.PNSRCBHWPL = vobjReader.ReadElementContentAsString(); break;
                case "PNSlvPL"         : pattern.PNSlvPL = vobjReader.ReadElementContentAsString(); break;
                case "PNCovPL"         : pattern.PNCovPL = vobjReader.ReadElementContentAsString(); break;
                case "PNWeatherPL"     : pattern.PNWeatherPL = vobjReader.ReadElementContentAsString(); break;
                // The piece and pattern prefix and full-name strings are read the same way: an
                // empty element gives an empty string.
                case "PiecePref"       : pattern.PiecePref = vobjReader.ReadElementContentAsString(); break;
                case "PiecePref2"      : pattern.PiecePref2 = vobjReader.ReadElementContentAsString(); break;
                case "PatternPref"     : pattern.PatternPref = vobjReader.ReadElementContentAsString(); break;
                case "PatternPref2"    : pattern.PatternPref2 = vobjReader.ReadElementContentAsString(); break;
                case "PieceFull"       : pattern.PieceFull = vobjReader.ReadElementContentAsString(); break;
                case "PieceFull2"      : pattern.PieceFull2 = vobjReader.ReadElementContentAsString(); break;
                case "PatternFull"     : pattern.PatternFull = vobjReader.ReadElementContentAsString(); break;
                case "PatternFull2"    : pattern.PatternFull2 = vobjReader.ReadElementContentAsString(); break;
                case "PatternCVPL"     : pattern.PatternCVPL = vobjReader.ReadElementContentAsString(); break;
                // The value parsed here does not last, because both parse methods overwrite
                // PNJointSPL with Com once the walk ends.
                case "PNJointSPL"      : pattern.PNJointSPL = ReadEnumElement<Enums.BuildPattern.PNJointSPL>(vobjReader); break;
                default                : blnRead = false; break;
            }

            // Reports whether vstrName was a BuildPattern item. Unknown names return false without
            // consuming anything.
            return blnRead;
        }

        /// <summary>
        /// 加工物形状Xml読込み
        /// </summary>
        /// <param name="vstrPath">ディレクトリパス</param>
        public static void xRead_BuildPattern(string vstrPath)
        {
            // A fresh BuildPattern is created first, so when the file is missing, PNJointSPL and
            // every other field keep this type's defaults.
            BuildPattern = new ParameterTypes.BuildPattern();

            string strFilePath = string.Empty;
            // The returned set is not kept. Only the side effect on the static BuildPattern
            // matters here.
            if (pmtd_Get_FilePath(vstrPath, "LNP-BuildPattern.Xml", out strFilePath))
                ParseBuildPatternFile(strFilePath, ref BuildPattern);
        }

        /// <summary>
        /// 加工物形状Xml読込み
        /// </summary>
        /// <param name="vstrPath">ディレクトリパス</param>
        /// <param name="robjBuildPattern">加工物形状</param>
        public static HashSet<string> xRead_BuildPattern(string vstrPath, ref ParameterTypes.BuildPattern robjBuildPattern)
        {
            // The caller's object is not reset, but PNJointSPL on it still becomes Com whenever
            // the file exists.
            HashSet<string> hs = new HashSet<string>();

            string strFilePath = string.Empty;
            if (pmtd_Get_FilePath(vstrPath, "LNP-BuildPattern.Xml", out strFilePath))
                hs = ParseBuildPatternFile(strFilePath, ref robjBuildPattern);

            return hs;
        }

        /// <summary>
        /// 加工物形状Xml読込み
        /// </summary>
        /// <param name="vstrPath">ディレクトリパス</param>
        /// <param name="vstrUserFileName">ユーザーファイル</param>
        /// <param name="robjBuildPattern">加工物形状</param>
        public static HashSet<string> xRead_BuildPattern(string vstrPath, string vstrUserFileName, ref ParameterTypes.BuildPattern robjBuildPattern)
        {
            HashSet<string> hs = new HashSet<string>();

            string strFilePath = string.Empty;
            // Builds "LNP-BuildPattern" + user name + ".Xml".
            if (pmtd_Get_FilePath(vstrPath, "LNP-BuildPattern" + vstrUserFileName + ".Xml", out strFilePath))
                hs = ParseBuildPatternFile(strFilePath, ref robjBuildPattern);

            return hs;
        }

        /// <summary>
        /// 加工物形状Xml読込み
        /// </summary>
        /// <param name="vstrPath">ディレクトリパス</param>
        /// <param name="vstrUserFileName">ユーザーファイル</param>
        /// <param name="vhsReadItem">読込み項目</param>
        /// <param name="robjBuildPattern">加工物形状</param>
        /// <returns>読込んだ項目</returns>
        public static HashSet<string> xRead_BuildPattern(string vstrPath, string vstrUserFileName, HashSet<string> vhsReadItem, ref ParameterTypes.BuildPattern robjBuildPattern)
        {
            HashSet<string> hs = new HashSet<string>();

            string strFilePath = string.Empty;
            // The filtered form writes only the requested items, apart from the forced PNJointSPL
            // = Com.
            if (pmtd_Get_FilePath(vstrPath, "LNP-BuildPattern" + vstrUserFileName + ".Xml", out strFilePath))
                hs = ParseBuildPatternFileFiltered(strFilePath, vhsReadItem, ref robjBuildPattern);

            return hs;
        }


        /// <summary>
        /// Reads one element of the MELTENEX build file and reports whether the name was known.
        /// "Filler" is a nested list: Filler is reset to an empty list first, so a file holding the
        /// element always replaces any earlier entries. Each FillerInfo is added only when its end
        /// tag is reached, and each FillerPLT collects its PLT values until its own end tag or
        /// until the reader climbs back to depth 1 or less. A parse error inside Filler is caught
        /// here and marks the item as not read, keeping the FillerInfo entries added so far. That
        /// error does not reach the file-level message. The other items are single values read as
        /// double or string.
        /// </summary>
        private static bool ReadMeltenexBuildElement(string name, XmlTextReader reader, ref ParameterTypes.MELTENEX_Build build) { bool isRead = true; switch (name) { case "Filler": build.Filler = new List<ParameterTypes.MELTENEX_Build.FillerInfo>(); try { if (!reader.IsEmptyElement) { while (reader.Read()) { if (reader.NodeType == XmlNodeType.Element && reader.LocalName == "FillerInfo") { var filler = new ParameterTypes.MELTENEX_Build.FillerInfo(); while (reader.Read()) { switch (reader.LocalName) { case "FillerGap": { filler.FillerGap = reader.ReadElementContentAsDouble(); break; } case "FillerPLT": { filler.FillerPLT = new List<double>(); while (reader.Read()) { if (1 < reader.Depth) { if (reader.NodeType == XmlNodeType.Element && reader.LocalName == "PLT") { filler.FillerPLT.Add(reader.ReadElementContentAsDouble()); } if (reader.NodeType == XmlNodeType.EndElement && reader.LocalName == "FillerPLT") { break; } } else { break; } } break; } default: break; } if (reader.NodeType == XmlNodeType.EndElement && reader.Name == "FillerInfo") { build.Filler.Add(filler); break; } } } if (reader.NodeType == XmlNodeType.EndElement && reader.Name == name) break; } } } catch { isRead = false; } break; case "SpPL_SideLimit": build.SpPL_SideLimit = reader.ReadElementContentAsDouble(); break; case "QFU_PedestalPL": build.QFU_PedestalPL = reader.ReadElementContentAsString(); break; case "QFU_UpBasePL": build.QFU_UpBasePL = reader.ReadElementContentAsString(); break; case "QFU_RibTPL": build.QFU_RibTPL = reader.ReadElementContentAsString(); break; case "QFU_RibPL": build.QFU_RibPL = reader.ReadElementContentAsString(); break; case "Joint_Filler": build.Joint_Filler = reader.ReadElementContentAsString(); break; case "Joint_FLGPL": build.Joint_FLGPL = reader.ReadElementContentAsString(); break; case "Joint_SpT_WEBPL": build.Joint_SpT_WEBPL = reader.ReadElementContentAsString(); break; case "Joint_SpT_RibPL": build.Joint_SpT_RibPL = reader.ReadElementContentAsString(); break; default: isRead = false; break; } return isRead; }
        /// <summary>
        /// Same walk as the other parsers. After a Filler element, ReadMeltenexBuildElement leaves
        /// the reader on the &lt;/Filler&gt; end tag, so the loop's next Read continues after the
        /// list. FillerInfo, FillerGap and PLT elements inside Filler never reach the dispatcher
        /// here, and the same names outside Filler would fall to its default and return false.
        /// </summary>
        private static HashSet<string> ParseMeltenexBuildFile(string path, ref ParameterTypes.MELTENEX_Build build) { HashSet<string> readNames = new HashSet<string>(); try { using (XmlTextReader xr = new XmlTextReader(path) { XmlResolver = null }) { while (xr.Read()) { if (xr.NodeType == XmlNodeType.Element) { bool isRead = true; string name = xr.LocalName; isRead = ReadMeltenexBuildElement(name, xr, ref build); if (isRead) readNames.Add(name); } } } return readNames; } catch { MessageBox.Show(path + Language.Res.ファイル読込みエラー_ID20979, Language.Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Hand); return readNames; } }
        /// <summary>
        /// When readItems lacks "Filler" but the file has it, the FillerInfo and PLT elements are
        /// visited but never dispatched, and the caller's Filler list is left as it was.
        /// </summary>
        private static HashSet<string> ParseMeltenexBuildFileFiltered(string path, HashSet<string> readItems, ref ParameterTypes.MELTENEX_Build build) { HashSet<string> readNames = new HashSet<string>(); try { using (XmlTextReader xr = new XmlTextReader(path) { XmlResolver = null }) { while (xr.Read()) { if (xr.NodeType == XmlNodeType.Element) { bool isRead = true; string name = xr.LocalName; if (readItems.Contains(name)) { isRead = ReadMeltenexBuildElement(name, xr, ref build); if (isRead) readNames.Add(name);} } } } return readNames; } catch { MessageBox.Show(path + Language.Res.ファイル読込みエラー_ID20979, Language.Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Hand); return readNames; } }

        /// <summary>
        /// 加工物形状Xml読込み
        /// </summary>
        /// <param name="vstrPath">ディレクトリパス</param>
        public static void xRead_MELTENEX_Build(string vstrPath)
        {
            // The static MELTENEX_Build replaced here is what Get_MELTENEX_Build_FillerPLT
            // searches. That lookup scans Filler in file order: with gaps 1, 2 and 3.5, a gap of
            // 0.5 fails, 2.7 returns a copy of the PLT list for 2, and 3.5 or more returns the
            // last entry's list. The gap is first passed through Geometry.CommonUtil.Round with 3.
            MELTENEX_Build = new ParameterTypes.MELTENEX_Build();

            string strFilePath = string.Empty;
            // The default name uses a lower-case ".xml" extension, while the user-file overloads
            // build ".Xml". Each is passed to File.Exists as written.
            if (pmtd_Get_FilePath(vstrPath, "LNP-MELTENEX-Build.xml", out strFilePath))
                ParseMeltenexBuildFile(strFilePath, ref MELTENEX_Build);
        }

        /// <summary>
        /// 加工物形状Xml読込み
        /// </summary>
        /// <param name="vstrPath">ディレクトリパス</param>
        /// <param name="robjMELTENEX_Build">加工物形状</param>
        public static HashSet<string> xRead_MELTENEX_Build(string vstrPath, ref ParameterTypes.MELTENEX_Build robjMELTENEX_Build)
        {
            // The caller's object is not reset, but a Filler element in the file still replaces
            // robjMELTENEX_Build.Filler completely, because the Filler case creates a new list
            // before reading its entries.
            HashSet<string> hs = new HashSet<string>();

            string strFilePath = string.Empty;
            if (pmtd_Get_FilePath(vstrPath, "LNP-MELTENEX-Build.xml", out strFilePath))
                hs = ParseMeltenexBuildFile(strFilePath, ref robjMELTENEX_Build);

            return hs;
        }

        /// <summary>
        /// 加工物形状Xml読込み
        /// </summary>
        /// <param name="vstrPath">ディレクトリパス</param>
        /// <param name="vstrUserFileName">ユーザーファイル</param>
        /// <param name="robjMELTENEX_Build">加工物形状</param>
        public static HashSet<string> xRead_MELTENEX_Build(string vstrPath, string vstrUserFileName, ref ParameterTypes.MELTENEX_Build robjMELTENEX_Build)
        {
            HashSet<string> hs = new HashSet<string>();

            string strFilePath = string.Empty;
            // Builds "LNP-MELTENEX-Build" + user name + ".Xml", with the capitalised extension.
            if (pmtd_Get_FilePath(vstrPath, "LNP-MELTENEX-Build" + vstrUserFileName + ".Xml", out strFilePath))
                hs = ParseMeltenexBuildFile(strFilePath, ref robjMELTENEX_Build);

            return hs;
        }

        /// <summary>
        /// 加工物形状Xml読込み
        /// </summary>
        /// <param name="vstrPath">ディレクトリパス</param>
        /// <param name="vstrUserFileName">ユーザーファイル</param>
        /// <param name="vhsReadItme">読込み項目</param>
        /// <param name="robjMELTENEX_Build">加工物形状</param>
        /// <returns>読込んだ項目</returns>
        public static HashSet<string> xRead_MELTENEX_Build(string vstrPath, string vstrUserFileName, HashSet<string> vhsReadItme, ref ParameterTypes.MELTENEX_Build robjMELTENEX_Build)
        {
            HashSet<string> hs = new HashSet<string>();

            string strFilePath = string.Empty;
            // Only items named in vhsReadItme are applied. Requesting "Filler" loads the whole
            // nested list, and nothing inside it can be requested by name.
            if (pmtd_Get_FilePath(vstrPath, "LNP-MELTENEX-Build" + vstrUserFileName + ".Xml", out strFilePath))
                hs = ParseMeltenexBuildFileFiltered(strFilePath, vhsReadItme, ref robjMELTENEX_Build);


            // The set is empty when the file is missing, when the read failed before any requested
            // item was stored, or when none of vhsReadItme names a known item.
            return hs;
        }

        /// <summary>
        /// 比較（充填物）
        /// </summary>
        /// <param name="vcolFiller1">充填物１</param>
        /// <param name="vcolFiller2">充填物２</param>
        /// <returns>
        /// true：一致
        /// false：不一致
        /// </returns>
        public static bool Equal_MELTENEX_Build_Filler(List<ParameterTypes.MELTENEX_Build.FillerInfo> vcolFiller1, List<ParameterTypes.MELTENEX_Build.FillerInfo> vcolFiller2)
        { if (vcolFiller1 == null || vcolFiller2 == null || vcolFiller1.Count != vcolFiller2.Count) return false; bool isEqual = true; for (int i = 0; i < vcolFiller1.Count; i++) { var filler1 = vcolFiller1[i]; var filler2 = vcolFiller2[i]; if (filler1.FillerGap != filler2.FillerGap) { isEqual = false; break; } if (!filler1.FillerPLT.SequenceEqual(filler2.FillerPLT)) { isEqual = false; break; } } return isEqual; }

        /// <summary>
        /// 充填物板厚情報（外部設定）より板厚配列を取得
        /// </summary>
        /// <param name="vdblGapMax">任意とする隙間量（この値に対応する板厚配列を求める）</param>
        /// <param name="rcolFillerPLT">板厚配列</param>
        /// <returns>
        /// true：成功
        /// false：失敗
        /// </returns>
        public static bool Get_MELTENEX_Build_FillerPLT(double vdblGapMax, out List<double> rcolFillerPLT)
        { rcolFillerPLT = new List<double>(); if (MELTENEX_Build.Filler.Count == 0) return false; double gap = Geometry.CommonUtil.Round(vdblGapMax, 3); if (gap < MELTENEX_Build.Filler[0].FillerGap) return false; if (MELTENEX_Build.Filler[MELTENEX_Build.Filler.Count - 1].FillerGap <= gap) { rcolFillerPLT = new List<double>(MELTENEX_Build.Filler[MELTENEX_Build.Filler.Count - 1].FillerPLT); return true; } for (int i = 0; i < MELTENEX_Build.Filler.Count; i++) { var filler = MELTENEX_Build.Filler[i]; if (MELTENEX_Build.Filler.Count <= i + 1) { rcolFillerPLT = new List<double>(filler.FillerPLT); break; } else { if (gap < MELTENEX_Build.Filler[i + 1].FillerGap) { rcolFillerPLT = new List<double>(filler.FillerPLT); break; } } } return true; }
    }
}
