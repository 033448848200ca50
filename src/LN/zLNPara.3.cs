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

        /// <summary>
        /// Like the full parse, but only elements whose local name is in readItems are handed to
        /// ReadDetailElement. readItems must not be null. The returned set holds only names both
        /// requested and recognised. On a read error a message is shown, and the names read before
        /// the failure are still returned, with the target partly filled.
        /// </summary>
        private static HashSet<string> ParseDetailFileFiltered(string path, HashSet<string> readItems, ref ParameterTypes.Detail detail) { HashSet<string> readNames = new HashSet<string>(); try { using (XmlTextReader xr = new XmlTextReader(path) { XmlResolver = null }) { while (xr.Read()) { if (xr.NodeType == XmlNodeType.Element) { bool isRead = true; string name = xr.LocalName; if (readItems.Contains(name)) { isRead = ReadDetailElement(name, xr, ref detail); if (isRead) readNames.Add(name);} } } } return readNames; } catch { MessageBox.Show(path + Language.Res.ファイル読込みエラー_ID20979, Language.Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Hand); return readNames; } }

        /// <summary>
        /// けた段Xml読込み
        /// </summary>
        /// <param name="vstrPath">ディレクトリパス</param>
        public static void xRead_Detail(string vstrPath)
        {
            // The static Detail is replaced before the file check, so a missing file leaves
            // defaults rather than the previous values.
            Detail = new ParameterTypes.Detail();

            string strFilePath = string.Empty;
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
            HashSet<string> hs = new HashSet<string>();
            
            string strFilePath = string.Empty;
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
            // The user file name is inserted between the base name and the extension. For example,
            // "A" gives "LNP-Detail" + "A" + ".Xml". An empty name gives the default file name.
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
            HashSet<string> hs = new HashSet<string>();

            string strFilePath = string.Empty;
            // Returns an empty set when the file is missing, so callers cannot tell a missing file
            // from a file with no requested items.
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
            // An empty folder means the default project parameter folder. The folder string is
            // joined to the file name as is, so it must already end with a directory separator.
            if (vstrFolder.Length == 0)
                vstrFolder = SteelFrame.ProjectInfo.Sysp1.Input + "LNP-Para" + System.IO.Path.DirectorySeparatorChar;
            
            string strFile = vstrFolder + vstrFile;

            // A missing file is not an error: robjPara keeps whatever the caller passed in.
            if (!File.Exists(strFile))
                return;

            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(T));
                using (StreamReader sr = new StreamReader(strFile))
                {
                    try
                    {
                        // The inner catch covers deserialization failures and the outer one covers
                        // open failures; each shows its own message. robjPara is assigned only on
                        // success, so a failure leaves the caller's value intact.
                        robjPara = (T)serializer.Deserialize(new XmlTextReader(sr) { WhitespaceHandling = WhitespaceHandling.Significant, Normalization = true, XmlResolver = null });
                    }
                    catch
                    {
                        MessageBox.Show(vstrFile + Language.Res.ファイル読み込みエラー_ID15486, Language.Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                }
            }
            catch 
            {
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
            rstrFilePath = string.Empty;

            // Same default folder rule as msub_zLNParaRead; vstrFolder must not be null. The path
            // is always set, even when false is returned because the file does not exist.
            if (vstrFolder.Length == 0)
                vstrFolder = SteelFrame.ProjectInfo.Sysp1.Input + "LNP-Para" + System.IO.Path.DirectorySeparatorChar;

            rstrFilePath = vstrFolder + vstrFile;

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
        /// Walks every element of the file and passes each one to ReadPostElement. Element names
        /// can repeat, and the set records each recognised name once, while a later occurrence
        /// overwrites the value read before. Any exception ends the walk with a message box, and
        /// the names read so far are returned.
        /// </summary>
        private static HashSet<string> ParsePostFile(string path, ref ParameterTypes.Post post) { HashSet<string> readNames = new HashSet<string>(); try { using (XmlTextReader xr = new XmlTextReader(path) { XmlResolver = null }) { while (xr.Read()) { if (xr.NodeType == XmlNodeType.Element) { bool isRead = true; string name = xr.LocalName; isRead = ReadPostElement(name, xr, ref post); if (isRead) readNames.Add(name); } } } return readNames; } catch { MessageBox.Show(path + Language.Res.ファイル読込みエラー_ID20979, Language.Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Hand); return readNames; } }
        private static HashSet<string> ParsePostFileFiltered(string path, HashSet<string> readItems, ref ParameterTypes.Post post) { HashSet<string> readNames = new HashSet<string>(); try { using (XmlTextReader xr = new XmlTextReader(path) { XmlResolver = null }) { while (xr.Read()) { if (xr.NodeType == XmlNodeType.Element) { bool isRead = true; string name = xr.LocalName; if (readItems.Contains(name)) { isRead = ReadPostElement(name, xr, ref post); if (isRead) readNames.Add(name);} } } } return readNames; } catch { MessageBox.Show(path + Language.Res.ファイル読込みエラー_ID20979, Language.Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Hand); return readNames; } }

        /// <summary>
        /// 生産管理Xml読込み
        /// </summary>
        /// <param name="vstrPath">ディレクトリパス</param>
        public static void xRead_Post(string vstrPath)
        {
            // The previous Post values are dropped even when no file is found.
            Post = new ParameterTypes.Post();

            string strFilePath = string.Empty;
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
            HashSet<string> hs = new HashSet<string>();

            string strFilePath = string.Empty;
            if (pmtd_Get_FilePath(vstrPath, "LNP-Post" + vstrUserFileName + ".Xml", out strFilePath))
                hs = ParsePostFileFiltered(strFilePath, vhsReadItme, ref robjPost);

            return hs;
        }

        /// <summary>
        /// The element names must match the XML tags exactly, since the switch compares
        /// case-sensitively. An unknown name returns false, so the caller leaves it out of the read
        /// set and the reader does not move past it. A value that is not a valid double throws out
        /// of this method, which ends the whole file walk.
        /// </summary>
        private static bool ReadSecondaryGirderLockRebarElement(string name, XmlTextReader reader, ref ParameterTypes.SecondaryGirderLockRebar rebar) { bool isRead = true; switch (name) { case "seGLRebar": rebar.seGLRebar = reader.ReadElementContentAsDouble(); break; case "seGLZDepthDn": rebar.seGLZDepthDn = reader.ReadElementContentAsDouble(); break; case "seGLZDepthUp": rebar.seGLZDepthUp = reader.ReadElementContentAsDouble(); break; case "seGLZMdSpan": rebar.seGLZMdSpan = reader.ReadElementContentAsDouble(); break; case "seGLZUpSpan": rebar.seGLZUpSpan = reader.ReadElementContentAsDouble(); break; case "seGLZUpPitch": rebar.seGLZUpPitch = reader.ReadElementContentAsDouble(); break; case "seGLSSpan": rebar.seGLSSpan = reader.ReadElementContentAsDouble(); break; case "seGLSpan": rebar.seGLSpan = reader.ReadElementContentAsDouble(); break; case "seGLJSpan": rebar.seGLJSpan = reader.ReadElementContentAsDouble(); break; case "seGLSpanMin": rebar.seGLSpanMin = reader.ReadElementContentAsDouble(); break; case "seGLOBeam": rebar.seGLOBeam = reader.ReadElementContentAsDouble(); break; case "seGLOSplice": rebar.seGLOSplice = reader.ReadElementContentAsDouble(); break; default: isRead = false; break; } return isRead; }
        private static HashSet<string> ParseSecondaryGirderLockRebarFile(string path, ref ParameterTypes.SecondaryGirderLockRebar rebar) { HashSet<string> readNames = new HashSet<string>(); try { using (XmlTextReader xr = new XmlTextReader(path) { XmlResolver = null }) { while (xr.Read()) { if (xr.NodeType == XmlNodeType.Element) { bool isRead = true; string name = xr.LocalName; isRead = ReadSecondaryGirderLockRebarElement(name, xr, ref rebar); if (isRead) readNames.Add(name); } } } return readNames; } catch { MessageBox.Show(path + Language.Res.ファイル読込みエラー_ID20979, Language.Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Hand); return readNames; } }
        private static HashSet<string> ParseSecondaryGirderLockRebarFileFiltered(string path, HashSet<string> readItems, ref ParameterTypes.SecondaryGirderLockRebar rebar) { HashSet<string> readNames = new HashSet<string>(); try { using (XmlTextReader xr = new XmlTextReader(path) { XmlResolver = null }) { while (xr.Read()) { if (xr.NodeType == XmlNodeType.Element) { bool isRead = true; string name = xr.LocalName; if (readItems.Contains(name)) { isRead = ReadSecondaryGirderLockRebarElement(name, xr, ref rebar); if (isRead) readNames.Add(name);} } } } return readNames; } catch { MessageBox.Show(path + Language.Res.ファイル読込みエラー_ID20979, Language.Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Hand); return readNames; } }

        /// <summary>
        /// 二次梁ロック鉄筋Xml読込み
        /// </summary>
        /// <param name="vstrPath">ディレクトリパス</param>
        public static void xRead_SecondaryGirderLockRebar(string vstrPath)
        {
            // Reset first so that missing elements fall back to the type's defaults.
            SecondaryGirderLockRebar = new ParameterTypes.SecondaryGirderLockRebar();

            string strFilePath = string.Empty;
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
            HashSet<string> hs = new HashSet<string>();

            string strFilePath = string.Empty;
            if (pmtd_Get_FilePath(vstrPath, "LNP-SecondaryGirderLockRebar" + vstrUserFileName + ".Xml", out strFilePath))
                hs = ParseSecondaryGirderLockRebarFileFiltered(strFilePath, vhsReadItem, ref robjSecondaryGirderLockRebar);

            return hs;
        }


        private static HashSet<string> ParseBuildRaiseBzFile(string path, ref ParameterTypes.BuildRaiseBz raiseBz) { HashSet<string> readNames = new HashSet<string>(); try { using (XmlTextReader xr = new XmlTextReader(path) { XmlResolver = null }) { while (xr.Read()) { if (xr.NodeType == XmlNodeType.Element) { bool isRead = true; string name = xr.LocalName; isRead = ReadBuildRaiseBzElement(name, xr, ref raiseBz); if (isRead) readNames.Add(name); } } } return readNames; } catch { MessageBox.Show(path + Language.Res.ファイル読込みエラー_ID20979, Language.Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Hand); return readNames; } }
        private static HashSet<string> ParseBuildRaiseBzFileFiltered(string path, HashSet<string> readItems, ref ParameterTypes.BuildRaiseBz raiseBz) { HashSet<string> readNames = new HashSet<string>(); try { using (XmlTextReader xr = new XmlTextReader(path) { XmlResolver = null }) { while (xr.Read()) { if (xr.NodeType == XmlNodeType.Element) { bool isRead = true; string name = xr.LocalName; if (readItems.Contains(name)) { isRead = ReadBuildRaiseBzElement(name, xr, ref raiseBz); if (isRead) readNames.Add(name);} } } } return readNames; } catch { MessageBox.Show(path + Language.Res.ファイル読込みエラー_ID20979, Language.Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Hand); return readNames; } }

        /// <summary>
        /// 出力形状Xml読込み
        /// </summary>
        /// <param name="vstrPath">ディレクトリパス</param>
        public static void xRead_BuildRaiseBz(string vstrPath)
        {
            // Reset first; the parse result set is discarded in this overload.
            BuildRaiseBz = new ParameterTypes.BuildRaiseBz();
            
            string strFilePath = string.Empty;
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
            if (pmtd_Get_FilePath(vstrPath, "LNP-BuildRaiseBz" + vstrUserFileName + ".Xml", out strFilePath))
                hs = ParseBuildRaiseBzFileFiltered(strFilePath, vhsReadItem, ref robjBuildRaiseBz);

            return hs;
        }


        /// <summary>
        /// PNJointSPL is forced to Com after every parse, on success and after a read error alike,
        /// so any value for it in the file never survives. The filtered variant below does the
        /// same.
        /// </summary>
        private static HashSet<string> ParseBuildPatternFile(string path, ref ParameterTypes.BuildPattern pattern) { HashSet<string> readNames = new HashSet<string>(); try { using (XmlTextReader xr = new XmlTextReader(path) { XmlResolver = null }) { while (xr.Read()) { if (xr.NodeType == XmlNodeType.Element) { bool isRead = true; string name = xr.LocalName; isRead = ReadBuildPatternElement(name, xr, ref pattern); if (isRead) readNames.Add(name); } } } pattern.PNJointSPL = Enums.BuildPattern.PNJointSPL.Com; return readNames; } catch { MessageBox.Show(path + Language.Res.ファイル読込みエラー_ID20979, Language.Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Hand); pattern.PNJointSPL = Enums.BuildPattern.PNJointSPL.Com; return readNames; } }
        private static HashSet<string> ParseBuildPatternFileFiltered(string path, HashSet<string> readItems, ref ParameterTypes.BuildPattern pattern) { HashSet<string> readNames = new HashSet<string>(); try { using (XmlTextReader xr = new XmlTextReader(path) { XmlResolver = null }) { while (xr.Read()) { if (xr.NodeType == XmlNodeType.Element) { bool isRead = true; string name = xr.LocalName; if (readItems.Contains(name)) { isRead = ReadBuildPatternElement(name, xr, ref pattern); if (isRead) readNames.Add(name);} } } } pattern.PNJointSPL = Enums.BuildPattern.PNJointSPL.Com; return readNames; } catch { MessageBox.Show(path + Language.Res.ファイル読込みエラー_ID20979, Language.Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Hand); pattern.PNJointSPL = Enums.BuildPattern.PNJointSPL.Com; return readNames; } }

        /// <summary>
        /// 加工物形状Xml読込み
        /// </summary>
        /// <param name="vstrPath">ディレクトリパス</param>
        public static void xRead_BuildPattern(string vstrPath)
        {
            // Reset first. When the file exists, PNJointSPL ends up as Com whatever the file says.
            BuildPattern = new ParameterTypes.BuildPattern();

            string strFilePath = string.Empty;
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
        private static HashSet<string> ParseMeltenexBuildFile(string path, ref ParameterTypes.MELTENEX_Build build) { HashSet<string> readNames = new HashSet<string>(); try { using (XmlTextReader xr = new XmlTextReader(path) { XmlResolver = null }) { while (xr.Read()) { if (xr.NodeType == XmlNodeType.Element) { bool isRead = true; string name = xr.LocalName; isRead = ReadMeltenexBuildElement(name, xr, ref build); if (isRead) readNames.Add(name); } } } return readNames; } catch { MessageBox.Show(path + Language.Res.ファイル読込みエラー_ID20979, Language.Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Hand); return readNames; } }
        private static HashSet<string> ParseMeltenexBuildFileFiltered(string path, HashSet<string> readItems, ref ParameterTypes.MELTENEX_Build build) { HashSet<string> readNames = new HashSet<string>(); try { using (XmlTextReader xr = new XmlTextReader(path) { XmlResolver = null }) { while (xr.Read()) { if (xr.NodeType == XmlNodeType.Element) { bool isRead = true; string name = xr.LocalName; if (readItems.Contains(name)) { isRead = ReadMeltenexBuildElement(name, xr, ref build); if (isRead) readNames.Add(name);} } } } return readNames; } catch { MessageBox.Show(path + Language.Res.ファイル読込みエラー_ID20979, Language.Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Hand); return readNames; } }

        /// <summary>
        /// 加工物形状Xml読込み
        /// </summary>
        /// <param name="vstrPath">ディレクトリパス</param>
        public static void xRead_MELTENEX_Build(string vstrPath)
        {
            // This overload and the one below look for the lower-case ".xml" name, while the
            // user-file overloads use ".Xml".
            MELTENEX_Build = new ParameterTypes.MELTENEX_Build();

            string strFilePath = string.Empty;
            // On a case-sensitive file system, the ".xml" and ".Xml" spellings would name
            // different files.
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
            // Without a user file name this still differs from the no-name overload by the
            // extension's case, ".Xml" rather than ".xml".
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
            // Only the requested items are applied; Filler inside the file is read only when
            // "Filler" is in vhsReadItme.
            if (pmtd_Get_FilePath(vstrPath, "LNP-MELTENEX-Build" + vstrUserFileName + ".Xml", out strFilePath))
                hs = ParseMeltenexBuildFileFiltered(strFilePath, vhsReadItme, ref robjMELTENEX_Build);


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
