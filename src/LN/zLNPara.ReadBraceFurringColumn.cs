/*
 * Reads drawing and layout parameters from XML files, either into the class's shared static
 * parameter objects or into objects the caller passes by ref. There is one region per parameter
 * kind: brace, outer furring members, secondary rebar layout, column furring plan, column
 * restraint plan and upper secondary frame. Each kind follows the same path: an xRead_ entry point
 * resolves a file name through pmtd_Get_FilePath, a loader walks the file's elements with an
 * XmlTextReader, and a Read...Element switch stores each recognised element and reports whether it
 * knew the name. The names actually stored are returned as a set, so callers can tell file values
 * from untouched ones. For furring, that set also decides whether the frame and purlin files are
 * read and which furring fields are filled from BuildFrame and BuildPurlin, whose bolt length list
 * GetBoltLength_WallMaterial then searches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Windows.Forms;

namespace LN
{
    public partial class zLNPara
    {
        #region 大梁付帯鉄骨
        #endregion

        #region 方杖

        /// <summary>
        /// xmlファイルを読み込む
        /// </summary>
        /// <param name="vstrFilePath">xmlファイルパス</param>
        /// <param name="robjBrace">読み込み先インスタンス</param>
        /// <returns></returns>
        private static HashSet<string> LoadBraceFile(string vstrFilePath, ref ParameterTypes.Brace robjBrace)
        {
            /*設定値が定義されていない場合の、Xmlに定義される順番に設定する
             * (if文で定義できないのでHashSetで判定する
             */
            var l_hs = new HashSet<string>();
            // Any exception inside the block lands in the catch below, such as a missing or locked
            // file, malformed XML, or element text that will not convert to the field's type.
            // Fields assigned before the failure keep their new values; nothing is rolled back.
            try
            {
                using (XmlTextReader r = new XmlTextReader(vstrFilePath))
                {
                    // A null resolver stops the reader from fetching external DTDs or entities the
                    // file may reference, so only the file's own content is parsed.
                    r.XmlResolver = null;
                    // Nodes are visited in document order. If an element name occurs twice, the
                    // later value overwrites the earlier one while the name appears only once in
                    // the set.
                    while (r.Read())
                    {
                        // Only start tags are dispatched; text, whitespace, comments and end tags
                        // pass by. Depth is not checked, so a known name matches wherever it sits
                        // in the tree.
                        if (r.NodeType == XmlNodeType.Element)
                        {
                            Boolean l_blnFind = true;
                            // LocalName drops any namespace prefix, so a prefixed element such as
                            // p:Folder is matched as Folder.
                            String l_strName = r.LocalName;
                            // When ReadBraceElement recognises the name it consumes the element's
                            // content; otherwise it returns false without moving the reader.
                            l_blnFind = ReadBraceElement(l_strName, r, ref robjBrace);
                            if (l_blnFind)
                            {
                                // The set records names only, never values; the xRead_Brace
                                // overloads hand it back so callers know which fields came from
                                // the file.
                                l_hs.Add(l_strName);
                            }
                        }
                    }
                }
                return l_hs;
            }
            catch
            {
                // Shows the file path followed by a localised read-error text under a localised
                // error caption. The dialog is modal, so the calling thread waits until the user
                // closes it.
                MessageBox.Show(vstrFilePath + zR4Language.Res.ファイル読込みエラー_ID20979, zR4Language.Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Returns the names gathered before the failure, so the caller still sees exactly
                // which fields were set up to that point.
                return l_hs;
            }
        }
        /// <summary>
        /// xmlファイルを読み込む
        /// </summary>
        /// <param name="vstrFilePath">xmlファイルパス</param>
        /// <param name="vhsReadItem">読み込む項目のHashSet</param>
        /// <param name="robjBrace">読み込み先インスタンス</param>
        /// <returns></returns>
        private static HashSet<string> LoadBraceFileFiltered(string vstrFilePath, HashSet<string> vhsReadItem, ref ParameterTypes.Brace robjBrace)
        {
            /*設定値が定義されていない場合の、Xmlに定義される順番に設定する
             * (if文で定義できないのでHashSetで判定する
             */
            var l_hs = new HashSet<string>();
            // Same walk as LoadBraceFile, with an extra membership test that limits which fields
            // may be assigned.
            try
            {
                using (XmlTextReader r = new XmlTextReader(vstrFilePath))
                {
                    r.XmlResolver = null;
                    while (r.Read())
                    {
                        if (r.NodeType == XmlNodeType.Element)
                        {
                            Boolean l_blnFind = true;
                            String l_strName = r.LocalName;
                            // vhsReadItem acts as a whitelist: a known element whose name is not
                            // in it is left unread, and its field keeps its prior value. For
                            // example, passing {"MScale"} for a file holding Folder and MScale
                            // assigns only MScale and returns {"MScale"}.
                            if (vhsReadItem.Contains(l_strName))
                            {
                                // A whitelisted name that the switch does not know still yields
                                // false and stays out of the result. The result is therefore
                                // always a subset of vhsReadItem.
                                l_blnFind = ReadBraceElement(l_strName, r, ref robjBrace);
                                if (l_blnFind)
                                {
                                    l_hs.Add(l_strName);
                                }
                            }
                        }
                    }
                }
                return l_hs;
            }
            catch
            {
                MessageBox.Show(vstrFilePath + zR4Language.Res.ファイル読込みエラー_ID20979, zR4Language.Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // A null vhsReadItem throws at the Contains call inside the try, so it ends in
                // this same dialog rather than propagating to the caller.
                return l_hs;
            }
        }

        /// <summary>
        /// 要素名に合う項目へ値を読込む。知らない要素名は false を返す。
        /// </summary>
        private static bool ReadBraceElement(string vstrName, XmlTextReader vobjReader, ref ParameterTypes.Brace robjBrace)
        {
            // Starts true and is cleared only by the default branch, so every listed case reports
            // a hit once its conversion has succeeded.
            bool blnRead = true;

            switch (vstrName)
            {
                // String fields take the element text unchanged. ReadElementContentAsString also
                // moves the reader past the element's end tag.
                case "Folder"   : robjBrace.Folder = vobjReader.ReadElementContentAsString(); break;
                case "FName"    : robjBrace.FName = vobjReader.ReadElementContentAsString(); break;
                case "MNCode"   : robjBrace.MNCode = vobjReader.ReadElementContentAsString(); break;
                case "TMNCode"  : robjBrace.TMNCode = vobjReader.ReadElementContentAsString(); break;
                // Enum fields go through ReadEnumElement with the target enum as its type
                // argument, so each field gets its own type without a separate parse call per
                // case.
                case "Layout"   : robjBrace.Layout = ReadEnumElement<Enums.Brace.Layout>(vobjReader); break;
                // ReadElementContentAsDouble parses with XML Schema rules, so the file must use a
                // dot as decimal separator whatever the machine's culture. Text that is not a
                // number throws into the loader's catch.
                case "MScale"   : robjBrace.MScale = vobjReader.ReadElementContentAsDouble(); break;
                case "BrcList"  : robjBrace.BrcList = ReadEnumElement<Enums.Brace.BrcList>(vobjReader); break;
                case "BrcDim"   : robjBrace.BrcDim = ReadEnumElement<Enums.Brace.BrcDim>(vobjReader); break;
                case "AreaList" : robjBrace.AreaList = ReadEnumElement<Enums.Brace.AreaList>(vobjReader); break;
                case "BuildList": robjBrace.BuildList = ReadEnumElement<Enums.Brace.BuildList>(vobjReader); break;
                case "PaintList": robjBrace.PaintList = ReadEnumElement<Enums.Brace.PaintList>(vobjReader); break;
                case "NodeList" : robjBrace.NodeList = ReadEnumElement<Enums.Brace.NodeList>(vobjReader); break;
                case "ShipList" : robjBrace.ShipList = ReadEnumElement<Enums.Brace.ShipList>(vobjReader); break;
                // Unknown names, including any container elements around the parameters, land here
                // and are not added to the loader's set.
                default         : blnRead = false; break;
            }

            return blnRead;
        }
        /// <summary>
        /// 方杖のパラメータ取得(デフォルト)
        /// </summary>
        /// <param name="vstrPath">ファイル場所</param>
        public static void xRead_Brace(string vstrPath)
        {
            // A fresh instance replaces the static Brace before reading. Fields the file omits
            // therefore take the instance's initial values instead of values left over from an
            // earlier call.
            Brace = new ParameterTypes.Brace();

            // 設置計画用ファイルチェック＆優先
            String l_strFilePath = "";
            // pmtd_Get_FilePath decides where LNP-Brace.Xml is looked up and reports whether it
            // produced a path. When it returns false nothing is read, and Brace stays freshly
            // constructed.
            if (pmtd_Get_FilePath(vstrPath, "LNP-Brace.Xml", out l_strFilePath))
            {
                // The name set is discarded because this overload only fills the shared static and
                // returns nothing.
                LoadBraceFile(l_strFilePath, ref Brace);
            }
        }
        /// <summary>
        /// 方杖のパラメータ取得(指定あるパラメータのみ取得)
        /// </summary>
        /// <param name="vstrPath">ファイル場所</param>
        public static HashSet<string> xRead_Brace(string vstrPath, ref ParameterTypes.Brace robjBrace)
        {
            // Starts empty, so the caller gets an empty set rather than null when no file is
            // found.
            HashSet<string> l_hsReadItem = new HashSet<string>();
            // 指定あるパラメータのみ取得
            String l_strFilePath = "";
            if (pmtd_Get_FilePath(vstrPath, "LNP-Brace.Xml", out l_strFilePath))
            {
                // Here the target is the caller's robjBrace, which is not reset first: fields
                // missing from the file keep whatever the caller had put in them.
                l_hsReadItem = LoadBraceFile(l_strFilePath, ref robjBrace);
            }

            return l_hsReadItem;
        }
        /// <summary>
        /// 方杖のパラメータ取得(指定あるパラメータのみ取得)
        /// </summary>
        /// <param name="vstrPath">ファイル場所</param>
        public static HashSet<string> xRead_Brace(string vstrPath, string vstrUserFileName, ref ParameterTypes.Brace robjBrace)
        {
            HashSet<string> l_hsReadItem = new HashSet<string>();
            // 指定あるパラメータのみ取得
            String l_strFilePath = "";
            // The user suffix goes between the base name and the extension, so a suffix of "_2"
            // looks up LNP-Brace_2.Xml.
            if (pmtd_Get_FilePath(vstrPath, "LNP-Brace" + vstrUserFileName + ".Xml", out l_strFilePath))
            {
                l_hsReadItem = LoadBraceFile(l_strFilePath, ref robjBrace);
            }

            return l_hsReadItem;
        }
        /// <summary>
        /// 方杖のパラメータ取得(指定あるパラメータのみ取得)
        /// </summary>
        /// <param name="vstrPath">ファイル場所</param>
        public static HashSet<string> xRead_Brace(string vstrPath, string vstrUserFileName, HashSet<string> vhsReadItem, ref ParameterTypes.Brace robjBrace)
        {
            HashSet<string> l_hsReadItem = new HashSet<string>();
            // 指定あるパラメータのみ取得
            String l_strFilePath = "";
            if (pmtd_Get_FilePath(vstrPath, "LNP-Brace" + vstrUserFileName + ".Xml", out l_strFilePath))
            {
                // Only names that are both in vhsReadItem and known to ReadBraceElement can be
                // assigned and returned.
                l_hsReadItem = LoadBraceFileFiltered(l_strFilePath, vhsReadItem, ref robjBrace);
            }

            return l_hsReadItem;
        }
        #endregion

        #region 外周部廻り部材
        /// <summary>
        /// xmlファイルを読み込む
        /// </summary>
        /// <param name="vstrFilePath">xmlファイルパス</param>
        /// <param name="robjBuildFurring">読み込み先インスタンス</param>
        /// <returns></returns>
        private static HashSet<string> LoadBuildFurringFile(string vstrFilePath, ref ParameterTypes.BuildFurring robjBuildFurring)
        {
            /*設定値が定義されていない場合の、Xmlに定義される順番に設定する
             * (if文で定義できないのでHashSetで判定する
             */
            var l_hs = new HashSet<string>();
            // 空のListを作る
            robjBuildFurring.BoltLengList = new List<double>();

            // The bolt length list was replaced with an empty list just before this try. Each
            // BoltLengList element therefore appends to a new list, and a repeated read never adds
            // to an older one.
            try
            {
                using (XmlTextReader r = new XmlTextReader(vstrFilePath))
                {
                    r.XmlResolver = null;
                    while (r.Read())
                    {
                        if (r.NodeType == XmlNodeType.Element)
                        {
                            Boolean l_blnFind = true;
                            String l_strName = r.LocalName;
                            // BoltLengList can occur many times; the set holds its name once while
                            // the list gets one entry per occurrence.
                            l_blnFind = ReadBuildFurringElement(l_strName, r, ref robjBuildFurring);
                            if (l_blnFind)
                            {
                                l_hs.Add(l_strName);
                            }
                        }
                    }
                }
                return l_hs;
            }
            catch
            {
                // On failure the list keeps the lengths appended before the error. The returned
                // set, holding only names read up to that point, later decides which fields get
                // frame or purlin fallbacks.
                MessageBox.Show(vstrFilePath + zR4Language.Res.ファイル読込みエラー_ID20979, zR4Language.Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return l_hs;
            }
        }
        /// <summary>
        /// xmlファイルを読み込む
        /// </summary>
        /// <param name="vstrFilePath">xmlファイルパス</param>
        /// <param name="vhsReadItem">読み込む項目のHashSet</param>
        /// <param name="robjBuildFurring">読み込み先インスタンス</param>
        /// <returns></returns>
        private static HashSet<string> LoadBuildFurringFileFiltered(string vstrFilePath, HashSet<string> vhsReadItem, ref ParameterTypes.BuildFurring robjBuildFurring)
        {
            /*設定値が定義されていない場合の、Xmlに定義される順番に設定する
             * (if文で定義できないのでHashSetで判定する
             */
            var l_hs = new HashSet<string>();
            // 空のListを作る
            robjBuildFurring.BoltLengList = new List<double>();

            try
            {
                // Even in this filtered read the list has just been emptied, so leaving
                // BoltLengList out of vhsReadItem clears any lengths the caller's object held.
                using (XmlTextReader r = new XmlTextReader(vstrFilePath))
                {
                    r.XmlResolver = null;
                    while (r.Read())
                    {
                        if (r.NodeType == XmlNodeType.Element)
                        {
                            Boolean l_blnFind = true;
                            String l_strName = r.LocalName;
                            // Names outside vhsReadItem are skipped before dispatch, so a field
                            // present in the file but not requested keeps its earlier value and is
                            // missing from the result.
                            if (vhsReadItem.Contains(l_strName))
                            {
                                l_blnFind = ReadBuildFurringElement(l_strName, r, ref robjBuildFurring);
                                if (l_blnFind)
                                {
                                    l_hs.Add(l_strName);
                                }
                            }
                        }
                    }
                }
                return l_hs;
            }
            catch
            {
                MessageBox.Show(vstrFilePath + zR4Language.Res.ファイル読込みエラー_ID20979, zR4Language.Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return l_hs;
            }
        }

        /// <summary>
        /// 要素名に合う項目へ値を読込む。知らない要素名は false を返す。
        /// </summary>
        private static bool ReadBuildFurringElement(string vstrName, XmlTextReader vobjReader, ref ParameterTypes.BuildFurring robjBuildFurring)
        {
            bool blnRead = true;

            // Each case both assigns its field and advances the reader. A value that fails to
            // convert throws out of this method into the loader's catch, leaving that field
            // unchanged.
            switch (vstrName)
            {
                case "ShapeWEB"    : robjBuildFurring.ShapeWEB = ReadEnumElement<Enums.BuildFurring.ShapeWEB>(vobjReader); break;
                case "ShapeFLG"    : robjBuildFurring.ShapeFLG = ReadEnumElement<Enums.BuildFurring.ShapeFLG>(vobjReader); break;
                // DBC_ErrLen and the other plain numeric fields are read as double. Only FilDivNum
                // and RFilDivNum are read as int, and ReadElementContentAsInt rejects text such as
                // 2.5.
                case "DBC_ErrLen"  : robjBuildFurring.DBC_ErrLen = vobjReader.ReadElementContentAsDouble(); break;
                case "PurlinSet"   : robjBuildFurring.PurlinSet = ReadEnumElement<Enums.BuildFurring.PurlinSet>(vobjReader); break;
                case "RafterSet"   : robjBuildFurring.RafterSet = ReadEnumElement<Enums.BuildFurring.RafterSet>(vobjReader); break;
                case "WindSpc"     : robjBuildFurring.WindSpc = vobjReader.ReadElementContentAsDouble(); break;
                case "PceSpcEdg1"  : robjBuildFurring.PceSpcEdg1 = ReadEnumElement<Enums.BuildFurring.PceSpcEdg1>(vobjReader); break;
                case "PceSpcEdg2"  : robjBuildFurring.PceSpcEdg2 = ReadEnumElement<Enums.BuildFurring.PceSpcEdg2>(vobjReader); break;
                case "PceSpcEdg3"  : robjBuildFurring.PceSpcEdg3 = vobjReader.ReadElementContentAsDouble(); break;
                case "PceSpcEdg4"  : robjBuildFurring.PceSpcEdg4 = vobjReader.ReadElementContentAsDouble(); break;
                case "PceSpcSing"  : robjBuildFurring.PceSpcSing = vobjReader.ReadElementContentAsDouble(); break;
                case "PceSpcWide"  : robjBuildFurring.PceSpcWide = vobjReader.ReadElementContentAsDouble(); break;
                case "PcePosWide"  : robjBuildFurring.PcePosWide = vobjReader.ReadElementContentAsDouble(); break;
                case "PceBoltWide" : robjBuildFurring.PceBoltWide = ReadEnumElement<Enums.BuildFurring.PceBoltWide>(vobjReader); break;
                case "TierodHole"  : robjBuildFurring.TierodHole = vobjReader.ReadElementContentAsDouble(); break;
                // BoltLengList is the one repeating field. Each occurrence appends, so elements
                // holding 16 and then 20 give the list [16, 20] in file order, which is the order
                // GetBoltLength_WallMaterial scans.
                case "BoltLengList": robjBuildFurring.BoltLengList.Add(vobjReader.ReadElementContentAsDouble()); break;
                case "GosaPurlin"  : robjBuildFurring.GosaPurlin = vobjReader.ReadElementContentAsDouble(); break;
                case "PuJBoltStyle": robjBuildFurring.PuJBoltStyle = ReadEnumElement<Enums.BuildFurring.PuJBoltStyle>(vobjReader); break;
                case "PuJBolt"     : robjBuildFurring.PuJBolt = ReadEnumElement<Enums.BuildFurring.PuJBolt>(vobjReader); break;
                case "PuJBoltPitch": robjBuildFurring.PuJBoltPitch = ReadEnumElement<Enums.BuildFurring.PuJBoltPitch>(vobjReader); break;
                // FilArrange, FilDivNum, FilSpan and FilMinPitch are the four names that
                // ApplyFurringFrameDefaults fills from BuildFrame when the file lacks them.
                case "FilArrange"  : robjBuildFurring.FilArrange = ReadEnumElement<Enums.BuildFurring.FilArrange>(vobjReader); break;
                case "FilDivNum"   : robjBuildFurring.FilDivNum = vobjReader.ReadElementContentAsInt(); break;
                case "FilSpan"     : robjBuildFurring.FilSpan = vobjReader.ReadElementContentAsDouble(); break;
                case "FilMinPitch" : robjBuildFurring.FilMinPitch = vobjReader.ReadElementContentAsDouble(); break;
                case "RFilArrange" : robjBuildFurring.RFilArrange = ReadEnumElement<Enums.BuildFurring.RFilArrange>(vobjReader); break;
                case "RFilDivNum"  : robjBuildFurring.RFilDivNum = vobjReader.ReadElementContentAsInt(); break;
                case "RFilSpan"    : robjBuildFurring.RFilSpan = vobjReader.ReadElementContentAsDouble(); break;
                case "RFilMinPitch": robjBuildFurring.RFilMinPitch = vobjReader.ReadElementContentAsDouble(); break;
                // PScWEB1, PScFLG1, PScWEB2, PScFLG2 and the three scallop names below are the
                // seven that ApplyBuildPurlinDefaults fills from BuildPurlin when absent.
                case "PScWEB1"     : robjBuildFurring.PScWEB1 = vobjReader.ReadElementContentAsDouble(); break;
                case "PScFLG1"     : robjBuildFurring.PScFLG1 = vobjReader.ReadElementContentAsDouble(); break;
                case "PScWEB2"     : robjBuildFurring.PScWEB2 = vobjReader.ReadElementContentAsDouble(); break;
                case "PScFLG2"     : robjBuildFurring.PScFLG2 = vobjReader.ReadElementContentAsDouble(); break;
                // Each of the three scallop positions is built by ReadScallopElement from the
                // current element rather than read as a single value.
                case "PScDn"       : robjBuildFurring.PScDn = ReadScallopElement(vobjReader); break;
                case "PScMd"       : robjBuildFurring.PScMd = ReadScallopElement(vobjReader); break;
                case "PScUp"       : robjBuildFurring.PScUp = ReadScallopElement(vobjReader); break;
                default            : blnRead = false; break;
            }

            return blnRead;
        }
        /// <summary>
        /// 架構部材の取得値を用いるために参照する変数
        /// </summary>

        /// <summary>
        /// 発注図のパラメータ取得(デフォルト)
        /// </summary>
        /// <param name="vstrPath">ファイル場所</param>
        public static void xRead_BuildFurring(string vstrPath)
        {
            // Replaces the shared BuildFurring so no value from an earlier read survives into this
            // one.
            BuildFurring = new ParameterTypes.BuildFurring();

            // Stays empty if LNP-BuildFurring.Xml is not found. Both Needs checks below are then
            // true, and every fallback field is copied from the frame and purlin data.
            HashSet<string> l_hsReadItem = new HashSet<string>();
            // 設置計画用ファイルチェック＆優先
            String l_strFilePath = "";
            if (pmtd_Get_FilePath(vstrPath, "LNP-BuildFurring.Xml", out l_strFilePath))
            {
                l_hsReadItem = LoadBuildFurringFile(l_strFilePath, ref BuildFurring);
            }
            // 指定あるパラメータのみ取得
            if (NeedsBuildFrame(l_hsReadItem))
            {
                // 架構部材がパラメータに含まれていたら読み込み
                l_strFilePath = "";
                // The frame file is read into the shared static BuildFrame. If it is not found,
                // BuildFrame keeps whatever it already held, and that is what the fallbacks copy.
                if (pmtd_Get_FilePath(vstrPath, "LNP-BuildFrame.Xml", out l_strFilePath))
                {
                    ReadFrameItems(l_strFilePath, ref BuildFrame);
                }
            }
            // 指定あるパラメータのみ取得
            if (NeedsBuildPurlin(l_hsReadItem))
            {
                // 付帯鉄骨がパラメータに含まれていたら読み込み
                l_strFilePath = "";
                // Likewise the purlin file is read into the shared BuildPurlin only when at least
                // one of the seven purlin-derived names was missing.
                if (pmtd_Get_FilePath(vstrPath, "LNP-BuildPurlin.Xml", out l_strFilePath))
                {
                    ParseBuildPurlinFile(l_strFilePath, ref BuildPurlin);
                }
            }
            // 取得しなかったパラメータには代わりのパラメータを設定
            ApplyFurringFrameDefaults(l_hsReadItem, BuildFrame, ref BuildFurring);
            // Both fallback steps run whether or not the frame or purlin file was read. They touch
            // only names missing from l_hsReadItem, so values from the furring file always take
            // precedence.
            ApplyBuildPurlinDefaults(l_hsReadItem, BuildPurlin, ref BuildFurring);
        }
        /// <summary>
        /// 発注図のパラメータ取得(指定あるパラメータのみ取得)
        /// </summary>
        /// <param name="vstrPath">ファイル場所</param>
        public static HashSet<string> xRead_BuildFurring(string vstrPath, ref ParameterTypes.BuildFurring robjBuildFurring)
        {
            // Same flow as the parameterless overload but fills the caller's object. The frame and
            // purlin files still load into the shared statics BuildFrame and BuildPurlin, so this
            // call changes those too.
            HashSet<string> l_hsReadItem = new HashSet<string>();
            // 指定あるパラメータのみ取得
            String l_strFilePath = "";
            if (pmtd_Get_FilePath(vstrPath, "LNP-BuildFurring.Xml", out l_strFilePath))
            {
                l_hsReadItem = LoadBuildFurringFile(l_strFilePath, ref robjBuildFurring);
            }
            // 指定あるパラメータのみ取得
            if (NeedsBuildFrame(l_hsReadItem))
            {
                // 架構部材がパラメータに含まれていたら読み込み
                l_strFilePath = "";
                if (pmtd_Get_FilePath(vstrPath, "LNP-BuildFrame.Xml", out l_strFilePath))
                {
                    // Loaded only when NeedsBuildFrame reports a missing frame-derived name, which
                    // saves reading the frame file when the furring file is complete.
                    ReadFrameItems(l_strFilePath, ref BuildFrame);
                }
            }
            // 指定あるパラメータのみ取得
            if (NeedsBuildPurlin(l_hsReadItem))
            {
                // 付帯鉄骨がパラメータに含まれていたら読み込み
                l_strFilePath = "";
                if (pmtd_Get_FilePath(vstrPath, "LNP-BuildPurlin.Xml", out l_strFilePath))
                {
                    ParseBuildPurlinFile(l_strFilePath, ref BuildPurlin);
                }
            }
            // 取得しなかったパラメータには代わりのパラメータを設定
            ApplyFurringFrameDefaults(l_hsReadItem, BuildFrame, ref robjBuildFurring);
            // The returned set holds only names read from the furring file; fields filled from the
            // frame or purlin data are not added to it.
            ApplyBuildPurlinDefaults(l_hsReadItem, BuildPurlin, ref robjBuildFurring);

            return l_hsReadItem;
        }
        /// <summary>
        /// 発注図のパラメータ取得(指定あるパラメータのみ取得)
        /// </summary>
        /// <param name="vstrPath">ファイル場所</param>
        public static HashSet<string> xRead_BuildFurring(string vstrPath, zLNPara.ParameterTypes.BuildFrame vobjBuildFrame, zLNPara.ParameterTypes.BuildPurlin vobjBuildPurlin, ref ParameterTypes.BuildFurring robjBuildFurring)
        {
            // Here the caller supplies the frame and purlin values, so no frame or purlin file is
            // opened and the shared statics are not touched.
            HashSet<string> l_hsReadItem = new HashSet<string>();
            // 指定あるパラメータのみ取得
            String l_strFilePath = "";
            if (pmtd_Get_FilePath(vstrPath, "LNP-BuildFurring.Xml", out l_strFilePath))
            {
                l_hsReadItem = LoadBuildFurringFile(l_strFilePath, ref robjBuildFurring);
            }

            // 実際に設置面に使用する値を入れる
            ApplyFurringFrameDefaults(l_hsReadItem, vobjBuildFrame, ref robjBuildFurring);
            // Fallbacks are applied without a Needs check. A file that holds all eleven fallback
            // names leaves both calls with nothing to change.
            ApplyBuildPurlinDefaults(l_hsReadItem, vobjBuildPurlin, ref robjBuildFurring);

            return l_hsReadItem;
        }
        /// <summary>
        /// 発注図のパラメータ取得(指定あるパラメータのみ取得)
        /// </summary>
        /// <param name="vstrPath">ファイル場所</param>
        public static HashSet<string> xRead_BuildFurring(string vstrPath, string vstrUserFileName, ref ParameterTypes.BuildFurring robjBuildFurring)
        {
            HashSet<string> l_hsReadItem = new HashSet<string>();
            // 指定あるパラメータのみ取得
            String l_strFilePath = "";
            // These user-file overloads apply no frame or purlin fallbacks. Fields absent from the
            // file keep what robjBuildFurring held, except BoltLengList, which the loader empties
            // whenever the file is found.
            if (pmtd_Get_FilePath(vstrPath, "LNP-BuildFurring" + vstrUserFileName + ".Xml", out l_strFilePath))
            {
                l_hsReadItem = LoadBuildFurringFile(l_strFilePath, ref robjBuildFurring);
            }

            return l_hsReadItem;
        }
        /// <summary>
        /// 発注図のパラメータ取得(指定あるパラメータのみ取得)
        /// </summary>
        /// <param name="vstrPath">ファイル場所</param>
        public static HashSet<string> xRead_BuildFurring(string vstrPath, string vstrUserFileName, HashSet<string> vhsReadItem, ref ParameterTypes.BuildFurring robjBuildFurring)
        {
            HashSet<string> l_hsReadItem = new HashSet<string>();
            // 指定あるパラメータのみ取得
            String l_strFilePath = "";
            if (pmtd_Get_FilePath(vstrPath, "LNP-BuildFurring" + vstrUserFileName + ".Xml", out l_strFilePath))
            {
                // Filtered read of the suffixed file. Only whitelisted names are assigned, and
                // again no fallbacks follow.
                l_hsReadItem = LoadBuildFurringFileFiltered(l_strFilePath, vhsReadItem, ref robjBuildFurring);
            }

            return l_hsReadItem;
        }
        /// <summary>
        /// 架構部材に依存する相対値を代入
        /// </summary>
        /// <param name="vhsReadItem">xmlから読み込んだHashset</param>
        /// <param name="vobjBuildFrame">架構部材の構造体</param>
        private static void ApplyFurringFrameDefaults(HashSet<string> vhsReadItem, ParameterTypes.BuildFrame vobjBuildFrame, ref ParameterTypes.BuildFurring robjBuildFurring)
        {
            // 架構部材に依存する場合

            // 除外されてたら代用しない
            if (!vhsReadItem.Contains("FilArrange"))
            {
                // Starts from the current value, so a frame setting with no counterpart, handled
                // by the default branch, leaves the furring value unchanged.
                var l_enmFilArrange = robjBuildFurring.FilArrange;
                // BuildFrame and BuildFurring use separate enum types, so values are mapped case
                // by case by member rather than cast.
                switch (vobjBuildFrame.FilArrange)
                {
                    case Enums.BuildFrame.FilArrange.Span:
                        l_enmFilArrange = Enums.BuildFurring.FilArrange.Span;
                        break;
                    case Enums.BuildFrame.FilArrange.Center:
                        l_enmFilArrange = Enums.BuildFurring.FilArrange.Center;
                        break;
                    case Enums.BuildFrame.FilArrange.DivNum:
                        // The frame's DivNum maps to the furring's Equivalent. For example, a
                        // frame set to DivNum with FilArrange absent from the furring file yields
                        // Equivalent.
                        l_enmFilArrange = Enums.BuildFurring.FilArrange.Equivalent;
                        break;
                    default:
                        break;
                }
                robjBuildFurring.FilArrange = l_enmFilArrange;
            }
            // 除外されてたら代用しない
            if (!vhsReadItem.Contains("FilDivNum"))
            {
                // FilDivNum, FilSpan and FilMinPitch are copied directly, each only when the
                // furring file did not supply it. A file giving FilSpan but not FilDivNum keeps
                // its own span and takes the frame's FilDivNum.
                robjBuildFurring.FilDivNum = vobjBuildFrame.FilDivNum;
            }
            // 除外されてたら代用しない
            if (!vhsReadItem.Contains("FilSpan"))
            {
                robjBuildFurring.FilSpan = vobjBuildFrame.FilSpan;
            }
            // 除外されてたら代用しない
            if (!vhsReadItem.Contains("FilMinPitch"))
            {
                robjBuildFurring.FilMinPitch = vobjBuildFrame.FilMinPitch;
            }
        }
        /// <summary>
        /// Returns true as soon as any one of the four frame-derived names is missing, so the frame
        /// file is read only when a fallback is needed. This list must stay in step with the names
        /// ApplyFurringFrameDefaults fills.
        /// </summary>
        private static Boolean NeedsBuildFrame(HashSet<string> vhsReadItem)
        {
            // Checks run in the same order as the fields in ApplyFurringFrameDefaults, and the
            // first missing name ends the search. A set lacking only FilMinPitch passes three
            // checks and returns true on the fourth.
            if (!vhsReadItem.Contains("FilArrange"))
            {
                return true;
            }
            if (!vhsReadItem.Contains("FilDivNum"))
            {
                return true;
            }
            if (!vhsReadItem.Contains("FilSpan"))
            {
                return true;
            }
            if (!vhsReadItem.Contains("FilMinPitch"))
            {
                return true;
            }
            // All four names present means every frame fallback would be skipped, so the frame
            // file need not be opened.
            return false;
        }
        /// <summary>
        /// 付帯鉄骨に依存する相対値を代入
        /// </summary>
        /// <param name="vhsReadItem">xmlから読み込んだHashset</param>
        /// <param name="vobjBuildPurlin">付帯鉄骨の構造体</param>
        private static void ApplyBuildPurlinDefaults(HashSet<string> vhsReadItem, ParameterTypes.BuildPurlin vobjBuildPurlin, ref ParameterTypes.BuildFurring robjBuildFurring)
        {
            // 付帯鉄骨に依存する場合(ウエブ止め付)

            // 除外されてたら代用しない
            if (!vhsReadItem.Contains("PScWEB1"))
            {
                // The four web and flange values are copied one by one, each only when the furring
                // file lacked that name.
                robjBuildFurring.PScWEB1 = vobjBuildPurlin.PScWEB1;
            }
            // 除外されてたら代用しない
            if (!vhsReadItem.Contains("PScWEB2"))
            {
                robjBuildFurring.PScWEB2 = vobjBuildPurlin.PScWEB2;
            }
            // 除外されてたら代用しない
            if (!vhsReadItem.Contains("PScFLG1"))
            {
                robjBuildFurring.PScFLG1 = vobjBuildPurlin.PScFLG1;
            }
            // 除外されてたら代用しない
            if (!vhsReadItem.Contains("PScFLG2"))
            {
                robjBuildFurring.PScFLG2 = vobjBuildPurlin.PScFLG2;
            }

            // 付帯鉄骨に依存する場合(外周部廻り部材スカラップ)

            // 除外されてたら代用しない
            if (!vhsReadItem.Contains("PScDn"))
            {
                // Each missing scallop is set to a BuildScallop built by its constructor from the
                // purlin's field, passed by ref, rather than by assigning the purlin value
                // directly.
                robjBuildFurring.PScDn = new BuildMethods.BuildScallop(ref vobjBuildPurlin.PScDn);
            }
            // 除外されてたら代用しない
            if (!vhsReadItem.Contains("PScMd"))
            {
                robjBuildFurring.PScMd = new BuildMethods.BuildScallop(ref vobjBuildPurlin.PScMd);
            }
            // 除外されてたら代用しない
            if (!vhsReadItem.Contains("PScUp"))
            {
                robjBuildFurring.PScUp = new BuildMethods.BuildScallop(ref vobjBuildPurlin.PScUp);
            }
        }
        /// <summary>
        /// Returns true at the first of the seven purlin-derived names missing from the set, and
        /// false only when all seven are present. That lets the xRead_BuildFurring overloads skip
        /// LNP-BuildPurlin.Xml, so its names must match those ApplyBuildPurlinDefaults checks.
        /// </summary>
        private static Boolean NeedsBuildPurlin(HashSet<string> vhsReadItem)
        {
            if (!vhsReadItem.Contains("PScWEB1"))
            {
                return true;
            }
            if (!vhsReadItem.Contains("PScWEB2"))
            {
                return true;
            }
            if (!vhsReadItem.Contains("PScFLG1"))
            {
                return true;
            }
            if (!vhsReadItem.Contains("PScFLG2"))
            {
                return true;
            }
            if (!vhsReadItem.Contains("PScDn"))
            {
                return true;
            }
            if (!vhsReadItem.Contains("PScMd"))
            {
                return true;
            }
            if (!vhsReadItem.Contains("PScUp"))
            {
                return true;
            }

            // Reached only when the furring file supplied all four web and flange values and all
            // three scallops.
            return false;
        }
        /// <summary>
        /// 適切なボルト長さの取得
        /// </summary>
        /// <param name="rdblLength"></param>
        public static void GetBoltLength_WallMaterial(ref Double rdblLength)
        {
            // With an empty list rdblLength is left unchanged, so the caller's own computed length
            // stands.
            if (BuildFurring.BoltLengList.Count == 0)
            {
                // 設定値なし
                return;
            }
            // A single entry is used whatever the requested length, even when it is shorter than
            // the request.
            if (BuildFurring.BoltLengList.Count == 1)
            {
                // 設定値は１つのみ
                rdblLength = BuildFurring.BoltLengList[0];
                return;
            }
            // 適切なボルト長さを選択する
            int l_intBoltLengIndex = -1;
            // Set only on an exact match, which also stops the scan at that entry.
            bool l_blnAdjust = false;

            // For a list in ascending order, the scan leaves the index on the last entry below the
            // request, or at -1 when none is below. With [10, 20, 30] and a request of 25, it ends
            // at index 1.
            for (int i = 0; i < BuildFurring.BoltLengList.Count; i++)
            {
                // Values are compared as exact doubles, so a request is kept as is only when it
                // equals a listed length exactly.
                if (BuildFurring.BoltLengList[i] == rdblLength)
                {
                    l_blnAdjust = true;
                    l_intBoltLengIndex = i;
                    break;
                }
                else if (BuildFurring.BoltLengList[i] < rdblLength)
                {
                    l_intBoltLengIndex = i;
                }
            }
            // 見つからなかったら次ぎのインデック
            if (!l_blnAdjust & l_intBoltLengIndex != (BuildFurring.BoltLengList.Count - 1))
            {
                // Steps from the last shorter entry to the next one, giving the smallest listed
                // length not below the request: 25 gives index 2, which is 30, and 5 gives index
                // 0, which is 10. When the index already sits on the last entry, as for 35, no
                // step is taken and 30 is returned.
                l_intBoltLengIndex++;
            }

            // The chosen length replaces the caller's value through the ref parameter.
            rdblLength = BuildFurring.BoltLengList[l_intBoltLengIndex];
        }
        #endregion

        #region 二次ボルト配置
        // 副ラーメン(配置規定)
        /// <summary>
        /// xmlデータから値を抜き出す
        /// </summary>
        /// <param name="vstrName">属性名</param>
        /// <param name="vobjReader">XmlTextReader</param>
        /// <returns>有無</returns>
        private static Boolean ReadSecondaryRebarElement(string vstrName, XmlTextReader vobjReader, ref ParameterTypes.SecondaryRebar robjSecondaryRebar)
        {
            // Each of the twelve span names maps to one double field. Any other name, including
            // the file's container elements, sets the flag false.
            var l_flgFind = true;
            var l_strName = vstrName;
            switch (l_strName)
            {
                case "seRXCSpan1":
                    // Text that is not a number throws from ReadElementContentAsDouble into the
                    // loader's catch, and this field keeps its earlier value.
                    robjSecondaryRebar.seRXCSpan1 = vobjReader.ReadElementContentAsDouble();
                    break;
                case "seRXCSpan2":
                    robjSecondaryRebar.seRXCSpan2 = vobjReader.ReadElementContentAsDouble();
                    break;
                case "seRXURSpan1":
                    robjSecondaryRebar.seRXURSpan1 = vobjReader.ReadElementContentAsDouble();
                    break;
                case "seRXURSpan2":
                    robjSecondaryRebar.seRXURSpan2 = vobjReader.ReadElementContentAsDouble();
                    break;
                case "seRXDRSpan1":
                    robjSecondaryRebar.seRXDRSpan1 = vobjReader.ReadElementContentAsDouble();
                    break;
                case "seRXDRSpan2":
                    robjSecondaryRebar.seRXDRSpan2 = vobjReader.ReadElementContentAsDouble();
                    break;
                case "seRYCSpan1":
                    robjSecondaryRebar.seRYCSpan1 = vobjReader.ReadElementContentAsDouble();
                    break;
                case "seRYCSpan2":
                    robjSecondaryRebar.seRYCSpan2 = vobjReader.ReadElementContentAsDouble();
                    break;
                case "seRYURSpan1":
                    robjSecondaryRebar.seRYURSpan1 = vobjReader.ReadElementContentAsDouble();
                    break;
                case "seRYURSpan2":
                    robjSecondaryRebar.seRYURSpan2 = vobjReader.ReadElementContentAsDouble();
                    break;
                case "seRYDRSpan1":
                    robjSecondaryRebar.seRYDRSpan1 = vobjReader.ReadElementContentAsDouble();
                    break;
                case "seRYDRSpan2":
                    robjSecondaryRebar.seRYDRSpan2 = vobjReader.ReadElementContentAsDouble();
                    break;
                default:
                    l_flgFind = false;
                    break;
            }
            return l_flgFind;
        }
        /// <summary>
        /// xmlファイルを読み込む
        /// </summary>
        /// <param name="vstrFilePath">xmlファイルパス</param>
        /// <param name="robjSecondaryRebar">読み込み先インスタンス</param>
        /// <returns></returns>
        private static HashSet<string> LoadSecondaryRebarFile(string vstrFilePath, ref ParameterTypes.SecondaryRebar robjSecondaryRebar)
        {
            /*設定値が定義されていない場合の、Xmlに定義される順番に設定する
             * (if文で定義できないのでHashSetで判定する
             */
            var l_hs = new HashSet<string>();

            // Loads every rebar span present and returns their names. No fallbacks follow, so
            // absent spans keep the target's prior values.
            try
            {
                using (XmlTextReader r = new XmlTextReader(vstrFilePath))
                {
                    r.XmlResolver = null;
                    while (r.Read())
                    {
                        if (r.NodeType == XmlNodeType.Element)
                        {
                            Boolean l_blnFind = true;
                            String l_strName = r.LocalName;
                            // ReadSecondaryRebarElement consumes the span's content only for the
                            // twelve names it knows.
                            l_blnFind = ReadSecondaryRebarElement(l_strName, r, ref robjSecondaryRebar);
                            if (l_blnFind)
                            {
                                l_hs.Add(l_strName);
                            }
                        }
                    }
                }
                return l_hs;
            }
            catch
            {
                MessageBox.Show(vstrFilePath + zR4Language.Res.ファイル読込みエラー_ID20979, zR4Language.Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return l_hs;
            }
        }
        /// <summary>
        /// xmlファイルを読み込む
        /// </summary>
        /// <param name="vstrFilePath">xmlファイルパス</param>
        /// <param name="vhsReadItem">読み込む項目のHashSet</param>
        /// <param name="robjSecondaryRebar">読み込み先インスタンス</param>
        /// <returns></returns>
        private static HashSet<string> LoadSecondaryRebarFileFiltered(string vstrFilePath, HashSet<string> vhsReadItem, ref ParameterTypes.SecondaryRebar robjSecondaryRebar)
        {
            /*設定値が定義されていない場合の、Xmlに定義される順番に設定する
             * (if文で定義できないのでHashSetで判定する
             */
            var l_hs = new HashSet<string>();

            try
            {
                using (XmlTextReader r = new XmlTextReader(vstrFilePath))
                {
                    r.XmlResolver = null;
                    while (r.Read())
                    {
                        if (r.NodeType == XmlNodeType.Element)
                        {
                            Boolean l_blnFind = true;
                            String l_strName = r.LocalName;
                            // Only whitelisted span names are dispatched; any other span in the
                            // file is left unread.
                            if (vhsReadItem.Contains(l_strName))
                            {
                                l_blnFind = ReadSecondaryRebarElement(l_strName, r, ref robjSecondaryRebar);
                                if (l_blnFind)
                                {
                                    l_hs.Add(l_strName);
                                }
                            }
                        }
                    }
                }
                return l_hs;
            }
            catch
            {
                MessageBox.Show(vstrFilePath + zR4Language.Res.ファイル読込みエラー_ID20979, zR4Language.Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return l_hs;
            }
        }
        /// <summary>
        /// 副ラーメン(配置規定)のパラメータ取得(デフォルト)
        /// </summary>
        /// <param name="vstrPath">ファイル場所</param>
        public static void xRead_SecondaryRebar(string vstrPath)
        {
            // Resets the shared SecondaryRebar so spans from an earlier read do not survive a file
            // that omits them.
            SecondaryRebar = new ParameterTypes.SecondaryRebar();

            // 設置計画用ファイルチェック＆優先
            String l_strFilePath = "";
            if (pmtd_Get_FilePath(vstrPath, "LNP-SecondaryRebar.Xml", out l_strFilePath))
            {
                LoadSecondaryRebarFile(l_strFilePath, ref SecondaryRebar);
            }
        }
        /// <summary>
        /// 副ラーメン(配置規定)のパラメータ取得(指定あるパラメータのみ取得)
        /// </summary>
        /// <param name="vstrPath">ファイル場所</param>
        public static HashSet<string> xRead_SecondaryRebar(string vstrPath, ref ParameterTypes.SecondaryRebar robjSecondaryRebar)
        {
            HashSet<string> l_hsReadItem = new HashSet<string>();
            // 指定あるパラメータのみ取得
            String l_strFilePath = "";
            if (pmtd_Get_FilePath(vstrPath, "LNP-SecondaryRebar.Xml", out l_strFilePath))
            {
                // Unlike the default overload, the caller's object is not reset, so spans missing
                // from the file keep the caller's values.
                l_hsReadItem = LoadSecondaryRebarFile(l_strFilePath, ref robjSecondaryRebar);
            }

            return l_hsReadItem;
        }
        /// <summary>
        /// 副ラーメン(配置規定)のパラメータ取得(指定あるパラメータのみ取得)
        /// </summary>
        /// <param name="vstrPath">ファイル場所</param>
        public static HashSet<string> xRead_SecondaryRebar(string vstrPath, string vstrUserFileName, ref ParameterTypes.SecondaryRebar robjSecondaryRebar)
        {
            HashSet<string> l_hsReadItem = new HashSet<string>();
            // 指定あるパラメータのみ取得
            String l_strFilePath = "";
            if (pmtd_Get_FilePath(vstrPath, "LNP-SecondaryRebar" + vstrUserFileName + ".Xml", out l_strFilePath))
            {
                // Looks up the base name with the user suffix inserted before .Xml, then loads
                // every known span.
                l_hsReadItem = LoadSecondaryRebarFile(l_strFilePath, ref robjSecondaryRebar);
            }

            return l_hsReadItem;
        }
        /// <summary>
        /// 副ラーメン(配置規定)のパラメータ取得(指定あるパラメータのみ取得)
        /// </summary>
        /// <param name="vstrPath">ファイル場所</param>
        public static HashSet<string> xRead_SecondaryRebar(string vstrPath, string vstrUserFileName, HashSet<string> vhsReadItem, ref ParameterTypes.SecondaryRebar robjSecondaryRebar)
        {
            HashSet<string> l_hsReadItem = new HashSet<string>();
            // 指定あるパラメータのみ取得
            String l_strFilePath = "";
            if (pmtd_Get_FilePath(vstrPath, "LNP-SecondaryRebar" + vstrUserFileName + ".Xml", out l_strFilePath))
            {
                // Combines the suffixed file name with the whitelist, so only requested spans that
                // the file contains are assigned and returned.
                l_hsReadItem = LoadSecondaryRebarFileFiltered(l_strFilePath, vhsReadItem, ref robjSecondaryRebar);
            }

            return l_hsReadItem;
        }
        #endregion

        #region 柱付帯鉄骨配置図
        // FurringBPlan(柱付帯鉄骨配置図)
        /// <summary>
        /// xmlファイルを読み込む
        /// </summary>
        /// <param name="vstrFilePath">xmlファイルパス</param>
        /// <param name="robjFurringBPlan">読み込み先インスタンス</param>
        /// <returns></returns>
        private static HashSet<string> LoadFurringBPlanFile(string vstrFilePath, ref ParameterTypes.FurringBPlan robjFurringBPlan)
        {
            /*設定値が定義されていない場合の、Xmlに定義される順番に設定する
             * (if文で定義できないのでHashSetで判定する
             */
            var l_hs = new HashSet<string>();
            // Same walk as the other loaders, dispatching each start tag to
            // ReadFurringBPlanElement and collecting the names it recognises.
            try
            {
                using (XmlTextReader r = new XmlTextReader(vstrFilePath))
                {
                    r.XmlResolver = null;
                    while (r.Read())
                    {
                        if (r.NodeType == XmlNodeType.Element)
                        {
                            Boolean l_blnFind = true;
                            String l_strName = r.LocalName;
                            // Recognised names have had their content consumed by the time the
                            // call returns; unknown ones leave the reader where it was.
                            l_blnFind = ReadFurringBPlanElement(l_strName, r, ref robjFurringBPlan);
                            if (l_blnFind)
                            {
                                l_hs.Add(l_strName);
                            }
                        }
                    }
                }
                return l_hs;
            }
            catch
            {
                MessageBox.Show(vstrFilePath + zR4Language.Res.ファイル読込みエラー_ID20979, zR4Language.Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return l_hs;
            }
        }
        /// <summary>
        /// xmlファイルを読み込む
        /// </summary>
        /// <param name="vstrFilePath">xmlファイルパス</param>
        /// <param name="vhsReadItem">読み込む項目のHashSet</param>
        /// <param name="robjFurringBPlan">読み込み先インスタンス</param>
        /// <returns></returns>
        private static HashSet<string> LoadFurringBPlanFileFiltered(string vstrFilePath, HashSet<string> vhsReadItem, ref ParameterTypes.FurringBPlan robjFurringBPlan)
        {
            /*設定値が定義されていない場合の、Xmlに定義される順番に設定する
             * (if文で定義できないのでHashSetで判定する
             */
            var l_hs = new HashSet<string>();
            try
            {
                using (XmlTextReader r = new XmlTextReader(vstrFilePath))
                {
                    r.XmlResolver = null;
                    while (r.Read())
                    {
                        if (r.NodeType == XmlNodeType.Element)
                        {
                            Boolean l_blnFind = true;
                            String l_strName = r.LocalName;
                            // Whitelist test: a known plan element is read only if its name was
                            // requested.
                            if (vhsReadItem.Contains(l_strName))
                            {
                                l_blnFind = ReadFurringBPlanElement(l_strName, r, ref robjFurringBPlan);
                                if (l_blnFind)
                                {
                                    l_hs.Add(l_strName);
                                }
                            }
                        }
                    }
                }
                return l_hs;
            }
            catch
            {
                MessageBox.Show(vstrFilePath + zR4Language.Res.ファイル読込みエラー_ID20979, zR4Language.Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return l_hs;
            }
        }

        /// <summary>
        /// 要素名に合う項目へ値を読込む。知らない要素名は false を返す。
        /// </summary>
        private static bool ReadFurringBPlanElement(string vstrName, XmlTextReader vobjReader, ref ParameterTypes.FurringBPlan robjFurringBPlan)
        {
            // Eleven names are recognised: five strings (Folder, FName, MNCode, PMark and VName),
            // the double MScale, and five enums.
            bool blnRead = true;

            switch (vstrName)
            {
                case "Folder"     : robjFurringBPlan.Folder = vobjReader.ReadElementContentAsString(); break;
                case "FName"      : robjFurringBPlan.FName = vobjReader.ReadElementContentAsString(); break;
                case "MNCode"     : robjFurringBPlan.MNCode = vobjReader.ReadElementContentAsString(); break;
                // MScale is the only numeric field of the plan and must parse as a double.
                case "MScale"     : robjFurringBPlan.MScale = vobjReader.ReadElementContentAsDouble(); break;
                case "DimSpace"   : robjFurringBPlan.DimSpace = ReadEnumElement<Enums.FurringBPlan.DimSpace>(vobjReader); break;
                case "DimPce"     : robjFurringBPlan.DimPce = ReadEnumElement<Enums.FurringBPlan.DimPce>(vobjReader); break;
                case "DimPceAng"  : robjFurringBPlan.DimPceAng = ReadEnumElement<Enums.FurringBPlan.DimPceAng>(vobjReader); break;
                case "PMark"      : robjFurringBPlan.PMark = vobjReader.ReadElementContentAsString(); break;
                case "VName"      : robjFurringBPlan.VName = vobjReader.ReadElementContentAsString(); break;
                // Vmode and the other enum fields go through ReadEnumElement typed by their own
                // enum.
                case "Vmode"      : robjFurringBPlan.Vmode = ReadEnumElement<Enums.FurringBPlan.Vmode>(vobjReader); break;
                case "NekoDimBase": robjFurringBPlan.NekoDimBase = ReadEnumElement<Enums.FurringBPlan.NekoDimBase>(vobjReader); break;
                default           : blnRead = false; break;
            }

            return blnRead;
        }
        /// <summary>
        /// 柱付帯鉄骨配置図のパラメータ取得(デフォルト)
        /// </summary>
        /// <param name="vstrPath">ファイル場所</param>
        public static void xRead_FurringBPlan(string vstrPath)
        {
            // Replaces the shared FurringBPlan so fields the file omits return to the instance's
            // initial values.
            FurringBPlan = new ParameterTypes.FurringBPlan();

            // 設置計画用ファイルチェック＆優先
            String l_strFilePath = "";
            // When pmtd_Get_FilePath finds no LNP-FurringBPlan.Xml, the freshly constructed
            // FurringBPlan is all the caller gets.
            if (pmtd_Get_FilePath(vstrPath, "LNP-FurringBPlan.Xml", out l_strFilePath))
            {
                LoadFurringBPlanFile(l_strFilePath, ref FurringBPlan);
            }
        }
        /// <summary>
        /// 柱付帯鉄骨配置図のパラメータ取得(指定あるパラメータのみ取得)
        /// </summary>
        /// <param name="vstrPath">ファイル場所</param>
        public static HashSet<string> xRead_FurringBPlan(string vstrPath, ref ParameterTypes.FurringBPlan robjFurringBPlan)
        {
            HashSet<string> l_hsReadItem = new HashSet<string>();
            // 指定あるパラメータのみ取得
            String l_strFilePath = "";
            if (pmtd_Get_FilePath(vstrPath, "LNP-FurringBPlan.Xml", out l_strFilePath))
            {
                // The caller's object is filled in place and not reset first; the set reports
                // which plan fields came from the file.
                l_hsReadItem = LoadFurringBPlanFile(l_strFilePath, ref robjFurringBPlan);
            }

            return l_hsReadItem;
        }
        /// <summary>
        /// 柱付帯鉄骨配置図のパラメータ取得(指定あるパラメータのみ取得)
        /// </summary>
        /// <param name="vstrPath">ファイル場所</param>
        public static HashSet<string> xRead_FurringBPlan(string vstrPath, string vstrUserFileName, ref ParameterTypes.FurringBPlan robjFurringBPlan)
        {
            HashSet<string> l_hsReadItem = new HashSet<string>();
            // 指定あるパラメータのみ取得
            String l_strFilePath = "";
            if (pmtd_Get_FilePath(vstrPath, "LNP-FurringBPlan" + vstrUserFileName + ".Xml", out l_strFilePath))
            {
                // Same load as above but from the file named with the user suffix.
                l_hsReadItem = LoadFurringBPlanFile(l_strFilePath, ref robjFurringBPlan);
            }

            return l_hsReadItem;
        }
        /// <summary>
        /// 柱付帯鉄骨配置図のパラメータ取得(指定あるパラメータのみ取得)
        /// </summary>
        /// <param name="vstrPath">ファイル場所</param>
        public static HashSet<string> xRead_FurringBPlan(string vstrPath, string vstrUserFileName, HashSet<string> vhsReadItem, ref ParameterTypes.FurringBPlan robjFurringBPlan)
        {
            HashSet<string> l_hsReadItem = new HashSet<string>();
            // 指定あるパラメータのみ取得
            String l_strFilePath = "";
            if (pmtd_Get_FilePath(vstrPath, "LNP-FurringBPlan" + vstrUserFileName + ".Xml", out l_strFilePath))
            {
                // Filtered load of the suffixed plan file; unrequested fields are never touched.
                l_hsReadItem = LoadFurringBPlanFileFiltered(l_strFilePath, vhsReadItem, ref robjFurringBPlan);
            }

            return l_hsReadItem;
        }
        #endregion

        #region 柱付帯鉄骨拘束材配置図
        // Column(柱付帯鉄骨拘束材配置図)
        /// <summary>
        /// xmlファイルを読み込む
        /// </summary>
        /// <param name="vstrFilePath">xmlファイルパス</param>
        /// <param name="robjColumn">読み込み先インスタンス</param>
        /// <returns></returns>
        private static HashSet<string> LoadColumnFile(string vstrFilePath, ref ParameterTypes.Column robjColumn)
        {
            /*設定値が定義されていない場合の、Xmlに定義される順番に設定する
             * (if文で定義できないのでHashSetで判定する
             */
            var l_hs = new HashSet<string>();
            // Loads the column restraint plan settings with the same element walk; no fallbacks
            // follow the read.
            try
            {
                using (XmlTextReader r = new XmlTextReader(vstrFilePath))
                {
                    r.XmlResolver = null;
                    while (r.Read())
                    {
                        if (r.NodeType == XmlNodeType.Element)
                        {
                            Boolean l_blnFind = true;
                            String l_strName = r.LocalName;
                            // ReadColumnElement decides per name whether to consume the element
                            // and assign a field.
                            l_blnFind = ReadColumnElement(l_strName, r, ref robjColumn);
                            if (l_blnFind)
                            {
                                l_hs.Add(l_strName);
                            }
                        }
                    }
                }
                return l_hs;
            }
            catch
            {
                MessageBox.Show(vstrFilePath + zR4Language.Res.ファイル読込みエラー_ID20979, zR4Language.Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return l_hs;
            }
        }
        /// <summary>
        /// xmlファイルを読み込む
        /// </summary>
        /// <param name="vstrFilePath">xmlファイルパス</param>
        /// <param name="vhsReadItem">読み込む項目のHashSet</param>
        /// <param name="robjColumn">読み込み先インスタンス</param>
        /// <returns></returns>
        private static HashSet<string> LoadColumnFileFiltered(string vstrFilePath, HashSet<string> vhsReadItem, ref ParameterTypes.Column robjColumn)
        {
            /*設定値が定義されていない場合の、Xmlに定義される順番に設定する
             * (if文で定義できないのでHashSetで判定する
             */
            var l_hs = new HashSet<string>();
            try
            {
                using (XmlTextReader r = new XmlTextReader(vstrFilePath))
                {
                    r.XmlResolver = null;
                    while (r.Read())
                    {
                        if (r.NodeType == XmlNodeType.Element)
                        {
                            Boolean l_blnFind = true;
                            String l_strName = r.LocalName;
                            // Only names in vhsReadItem reach the switch; everything else in the
                            // file is skipped.
                            if (vhsReadItem.Contains(l_strName))
                            {
                                l_blnFind = ReadColumnElement(l_strName, r, ref robjColumn);
                                if (l_blnFind)
                                {
                                    l_hs.Add(l_strName);
                                }
                            }
                        }
                    }
                }
                return l_hs;
            }
            catch
            {
                MessageBox.Show(vstrFilePath + zR4Language.Res.ファイル読込みエラー_ID20979, zR4Language.Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return l_hs;
            }
        }

        /// <summary>
        /// 要素名に合う項目へ値を読込む。知らない要素名は false を返す。
        /// </summary>
        private static bool ReadColumnElement(string vstrName, XmlTextReader vobjReader, ref ParameterTypes.Column robjColumn)
        {
            // Most column settings are enums read through ReadEnumElement. A smaller group of
            // spans, scales and positions is read as double, one field (BzWeightDec) as int, and
            // the names and marks as strings.
            bool blnRead = true;

            switch (vstrName)
            {
                // The leading Folder, FName, MNCode and MScale cases mirror those of the brace and
                // furring plan readers, each storing into its own type.
                case "Folder"             : robjColumn.Folder = vobjReader.ReadElementContentAsString(); break;
                case "FName"              : robjColumn.FName = vobjReader.ReadElementContentAsString(); break;
                case "MNCode"             : robjColumn.MNCode = vobjReader.ReadElementContentAsString(); break;
                case "MScale"             : robjColumn.MScale = vobjReader.ReadElementContentAsDouble(); break;
                case "KPScale"            : robjColumn.KPScale = vobjReader.ReadElementContentAsDouble(); break;
                case "KPAreaX"            : robjColumn.KPAreaX = vobjReader.ReadElementContentAsDouble(); break;
                case "KPAreaY"            : robjColumn.KPAreaY = vobjReader.ReadElementContentAsDouble(); break;
                case "DTurn"              : robjColumn.DTurn = ReadEnumElement<Enums.Column.DTurn>(vobjReader); break;
                case "DTurnSec"           : robjColumn.DTurnSec = ReadEnumElement<Enums.Column.DTurnSec>(vobjReader); break;
                case "DLayout"            : robjColumn.DLayout = ReadEnumElement<Enums.Column.DLayout>(vobjReader); break;
                case "DSpan1"             : robjColumn.DSpan1 = vobjReader.ReadElementContentAsDouble(); break;
                case "DSpan2"             : robjColumn.DSpan2 = vobjReader.ReadElementContentAsDouble(); break;
                case "DSpan3"             : robjColumn.DSpan3 = vobjReader.ReadElementContentAsDouble(); break;
                case "DSpan4"             : robjColumn.DSpan4 = vobjReader.ReadElementContentAsDouble(); break;
                case "DSpan5L"            : robjColumn.DSpan5L = vobjReader.ReadElementContentAsDouble(); break;
                case "DSpan5R"            : robjColumn.DSpan5R = vobjReader.ReadElementContentAsDouble(); break;
                case "DPosV"              : robjColumn.DPosV = ReadEnumElement<Enums.Column.DPosV>(vobjReader); break;
                case "AreaList"           : robjColumn.AreaList = ReadEnumElement<Enums.Column.AreaList>(vobjReader); break;
                case "BuildList"          : robjColumn.BuildList = ReadEnumElement<Enums.Column.BuildList>(vobjReader); break;
                case "PaintList"          : robjColumn.PaintList = ReadEnumElement<Enums.Column.PaintList>(vobjReader); break;
                case "NodeList"           : robjColumn.NodeList = ReadEnumElement<Enums.Column.NodeList>(vobjReader); break;
                case "ShipList"           : robjColumn.ShipList = ReadEnumElement<Enums.Column.ShipList>(vobjReader); break;
                case "DPosV1X"            : robjColumn.DPosV1X = vobjReader.ReadElementContentAsDouble(); break;
                case "DPosV1Y"            : robjColumn.DPosV1Y = vobjReader.ReadElementContentAsDouble(); break;
                case "DPosV2X"            : robjColumn.DPosV2X = vobjReader.ReadElementContentAsDouble(); break;
                case "Title1"             : robjColumn.Title1 = vobjReader.ReadElementContentAsString(); break;
                case "Title2"             : robjColumn.Title2 = vobjReader.ReadElementContentAsString(); break;
                case "TitleRep"           : robjColumn.TitleRep = ReadEnumElement<Enums.Column.TitleRep>(vobjReader); break;
                case "TitleCt"            : robjColumn.TitleCt = ReadEnumElement<Enums.Column.TitleCt>(vobjReader); break;
                case "TitleScale"         : robjColumn.TitleScale = ReadEnumElement<Enums.Column.TitleScale>(vobjReader); break;
                case "BzWeight"           : robjColumn.BzWeight = ReadEnumElement<Enums.Column.BzWeight>(vobjReader); break;
                // BzWeightDec is read as int, so a decimal such as 1.5 throws and ends the whole
                // read through the loader's catch.
                case "BzWeightDec"        : robjColumn.BzWeightDec = vobjReader.ReadElementContentAsInt(); break;
                case "FlNamePos"          : robjColumn.FlNamePos = ReadEnumElement<Enums.Column.FlNamePos>(vobjReader); break;
                case "CGSizeDim"          : robjColumn.CGSizeDim = ReadEnumElement<Enums.Column.CGSizeDim>(vobjReader); break;
                case "CMark"              : robjColumn.CMark = vobjReader.ReadElementContentAsString(); break;
                case "BrMark"             : robjColumn.BrMark = vobjReader.ReadElementContentAsString(); break;
                case "GMark"              : robjColumn.GMark = vobjReader.ReadElementContentAsString(); break;
                case "JointGi"            : robjColumn.JointGi = ReadEnumElement<Enums.Column.JointGi>(vobjReader); break;
                case "JointGipos"         : robjColumn.JointGipos = vobjReader.ReadElementContentAsDouble(); break;
                case "GJCBasis"           : robjColumn.GJCBasis = ReadEnumElement<Enums.Column.GJCBasis>(vobjReader); break;
                case "JointCo"            : robjColumn.JointCo = ReadEnumElement<Enums.Column.JointCo>(vobjReader); break;
                case "JointBoltStyle"     : robjColumn.JointBoltStyle = ReadEnumElement<Enums.Column.JointBoltStyle>(vobjReader); break;
                case "JointELP"           : robjColumn.JointELP = ReadEnumElement<Enums.Column.JointELP>(vobjReader); break;
                case "JointELPDim"        : robjColumn.JointELPDim = ReadEnumElement<Enums.Column.JointELPDim>(vobjReader); break;
                case "JointStiPDim"       : robjColumn.JointStiPDim = ReadEnumElement<Enums.Column.JointStiPDim>(vobjReader); break;
                case "FLLine"             : robjColumn.FLLine = ReadEnumElement<Enums.Column.FLLine>(vobjReader); break;
                case "KPLine"             : robjColumn.KPLine = ReadEnumElement<Enums.Column.KPLine>(vobjReader); break;
                case "KPMarkFR"           : robjColumn.KPMarkFR = ReadEnumElement<Enums.Column.KPMarkFR>(vobjReader); break;
                case "BaseLine"           : robjColumn.BaseLine = ReadEnumElement<Enums.Column.BaseLine>(vobjReader); break;
                case "CPFLG"              : robjColumn.CPFLG = ReadEnumElement<Enums.Column.CPFLG>(vobjReader); break;
                case "ColDiaDim"          : robjColumn.ColDiaDim = ReadEnumElement<Enums.Column.ColDiaDim>(vobjReader); break;
                case "CCPos"              : robjColumn.CCPos = ReadEnumElement<Enums.Column.CCPos>(vobjReader); break;
                case "ColDim"             : robjColumn.ColDim = ReadEnumElement<Enums.Column.ColDim>(vobjReader); break;
                case "WeldExpandView"     : robjColumn.WeldExpandView = ReadEnumElement<Enums.Column.WeldExpandView>(vobjReader); break;
                case "Length"             : robjColumn.Length = ReadEnumElement<Enums.Column.Length>(vobjReader); break;
                case "ColSizeDim"         : robjColumn.ColSizeDim = ReadEnumElement<Enums.Column.ColSizeDim>(vobjReader); break;
                case "JointCoDim"         : robjColumn.JointCoDim = ReadEnumElement<Enums.Column.JointCoDim>(vobjReader); break;
                case "DimPos"             : robjColumn.DimPos = ReadEnumElement<Enums.Column.DimPos>(vobjReader); break;
                case "BzName"             : robjColumn.BzName = ReadEnumElement<Enums.Column.BzName>(vobjReader); break;
                case "BzLength"           : robjColumn.BzLength = ReadEnumElement<Enums.Column.BzLength>(vobjReader); break;
                case "PartsDim"           : robjColumn.PartsDim = ReadEnumElement<Enums.Column.PartsDim>(vobjReader); break;
                case "FLPTopDim"          : robjColumn.FLPTopDim = ReadEnumElement<Enums.Column.FLPTopDim>(vobjReader); break;
                case "BrkHorDim"          : robjColumn.BrkHorDim = ReadEnumElement<Enums.Column.BrkHorDim>(vobjReader); break;
                case "BrkSlpDim"          : robjColumn.BrkSlpDim = ReadEnumElement<Enums.Column.BrkSlpDim>(vobjReader); break;
                case "DimBmUD"            : robjColumn.DimBmUD = ReadEnumElement<Enums.Column.DimBmUD>(vobjReader); break;
                case "DimPosBk"           : robjColumn.DimPosBk = ReadEnumElement<Enums.Column.DimPosBk>(vobjReader); break;
                case "HncFLGDim"          : robjColumn.HncFLGDim = ReadEnumElement<Enums.Column.HncFLGDim>(vobjReader); break;
                case "HncWEBDim"          : robjColumn.HncWEBDim = ReadEnumElement<Enums.Column.HncWEBDim>(vobjReader); break;
                case "SRCBktSize"         : robjColumn.SRCBktSize = ReadEnumElement<Enums.Column.SRCBktSize>(vobjReader); break;
                case "ColGstDim"          : robjColumn.ColGstDim = ReadEnumElement<Enums.Column.ColGstDim>(vobjReader); break;
                case "B1stDim"            : robjColumn.B1stDim = ReadEnumElement<Enums.Column.B1stDim>(vobjReader); break;
                case "PinB1stDim"         : robjColumn.PinB1stDim = ReadEnumElement<Enums.Column.PinB1stDim>(vobjReader); break;
                case "BrSheetDim"         : robjColumn.BrSheetDim = ReadEnumElement<Enums.Column.BrSheetDim>(vobjReader); break;
                case "RMBrSheetDim"       : robjColumn.RMBrSheetDim = ReadEnumElement<Enums.Column.RMBrSheetDim>(vobjReader); break;
                case "ColGstPL"           : robjColumn.ColGstPL = ReadEnumElement<Enums.Column.ColGstPL>(vobjReader); break;
                case "ColGstPLMark"       : robjColumn.ColGstPLMark = ReadEnumElement<Enums.Column.ColGstPLMark>(vobjReader); break;
                case "PinDraw"            : robjColumn.PinDraw = ReadEnumElement<Enums.Column.PinDraw>(vobjReader); break;
                case "PinWeldDraw"        : robjColumn.PinWeldDraw = ReadEnumElement<Enums.Column.PinWeldDraw>(vobjReader); break;
                // PinCanti is one of the few double fields among the enum settings and must be a
                // plain number.
                case "PinCanti"           : robjColumn.PinCanti = vobjReader.ReadElementContentAsDouble(); break;
                case "PartsWeldDraw"      : robjColumn.PartsWeldDraw = ReadEnumElement<Enums.Column.PartsWeldDraw>(vobjReader); break;
                case "PartsWeldCutDraw"   : robjColumn.PartsWeldCutDraw = ReadEnumElement<Enums.Column.PartsWeldCutDraw>(vobjReader); break;
                case "PinBzSize"          : robjColumn.PinBzSize = ReadEnumElement<Enums.Column.PinBzSize>(vobjReader); break;
                case "PinThick"           : robjColumn.PinThick = ReadEnumElement<Enums.Column.PinThick>(vobjReader); break;
                case "PinHBmDim"          : robjColumn.PinHBmDim = ReadEnumElement<Enums.Column.PinHBmDim>(vobjReader); break;
                case "PinPostDim"         : robjColumn.PinPostDim = ReadEnumElement<Enums.Column.PinPostDim>(vobjReader); break;
                case "CoreDim"            : robjColumn.CoreDim = ReadEnumElement<Enums.Column.CoreDim>(vobjReader); break;
                case "DiaPLMark"          : robjColumn.DiaPLMark = ReadEnumElement<Enums.Column.DiaPLMark>(vobjReader); break;
                case "DiaPtnMark"         : robjColumn.DiaPtnMark = ReadEnumElement<Enums.Column.DiaPtnMark>(vobjReader); break;
                case "ODTDim"             : robjColumn.ODTDim = ReadEnumElement<Enums.Column.ODTDim>(vobjReader); break;
                case "IDTDim"             : robjColumn.IDTDim = ReadEnumElement<Enums.Column.IDTDim>(vobjReader); break;
                case "CRPanelDim"         : robjColumn.CRPanelDim = ReadEnumElement<Enums.Column.CRPanelDim>(vobjReader); break;
                case "CoreName"           : robjColumn.CoreName = vobjReader.ReadElementContentAsString(); break;
                case "CoreTubeName"       : robjColumn.CoreTubeName = vobjReader.ReadElementContentAsString(); break;
                case "SDelta"             : robjColumn.SDelta = ReadEnumElement<Enums.Column.SDelta>(vobjReader); break;
                case "SDPropo"            : robjColumn.SDPropo = ReadEnumElement<Enums.Column.SDPropo>(vobjReader); break;
                case "BmPropo"            : robjColumn.BmPropo = ReadEnumElement<Enums.Column.BmPropo>(vobjReader); break;
                case "BmWEBPropo"         : robjColumn.BmWEBPropo = ReadEnumElement<Enums.Column.BmWEBPropo>(vobjReader); break;
                case "BmWEBInteg"         : robjColumn.BmWEBInteg = ReadEnumElement<Enums.Column.BmWEBInteg>(vobjReader); break;
                case "Section"            : robjColumn.Section = ReadEnumElement<Enums.Column.Section>(vobjReader); break;
                case "SecPos"             : robjColumn.SecPos = ReadEnumElement<Enums.Column.SecPos>(vobjReader); break;
                case "SecDraftPos"        : robjColumn.SecDraftPos = ReadEnumElement<Enums.Column.SecDraftPos>(vobjReader); break;
                case "SecKPDim"           : robjColumn.SecKPDim = ReadEnumElement<Enums.Column.SecKPDim>(vobjReader); break;
                case "SecColCL"           : robjColumn.SecColCL = ReadEnumElement<Enums.Column.SecColCL>(vobjReader); break;
                case "SecGPos"            : robjColumn.SecGPos = ReadEnumElement<Enums.Column.SecGPos>(vobjReader); break;
                case "SecFaceDim"         : robjColumn.SecFaceDim = ReadEnumElement<Enums.Column.SecFaceDim>(vobjReader); break;
                case "SecPGstDimFit"      : robjColumn.SecPGstDimFit = ReadEnumElement<Enums.Column.SecPGstDimFit>(vobjReader); break;
                case "SecGstDim"          : robjColumn.SecGstDim = ReadEnumElement<Enums.Column.SecGstDim>(vobjReader); break;
                case "SecDiaDim"          : robjColumn.SecDiaDim = ReadEnumElement<Enums.Column.SecDiaDim>(vobjReader); break;
                case "SecBrkCRDimPs"      : robjColumn.SecBrkCRDimPs = ReadEnumElement<Enums.Column.SecBrkCRDimPs>(vobjReader); break;
                case "SecBrkCRDimL"       : robjColumn.SecBrkCRDimL = ReadEnumElement<Enums.Column.SecBrkCRDimL>(vobjReader); break;
                case "SecBrkCRDim"        : robjColumn.SecBrkCRDim = ReadEnumElement<Enums.Column.SecBrkCRDim>(vobjReader); break;
                case "SecGLength"         : robjColumn.SecGLength = ReadEnumElement<Enums.Column.SecGLength>(vobjReader); break;
                case "SecGCut"            : robjColumn.SecGCut = ReadEnumElement<Enums.Column.SecGCut>(vobjReader); break;
                case "SecWeldGst"         : robjColumn.SecWeldGst = ReadEnumElement<Enums.Column.SecWeldGst>(vobjReader); break;
                case "SecBrMark"          : robjColumn.SecBrMark = vobjReader.ReadElementContentAsString(); break;
                case "SecGMark"           : robjColumn.SecGMark = vobjReader.ReadElementContentAsString(); break;
                case "SecACArea"          : robjColumn.SecACArea = ReadEnumElement<Enums.Column.SecACArea>(vobjReader); break;
                case "SecACPos"           : robjColumn.SecACPos = ReadEnumElement<Enums.Column.SecACPos>(vobjReader); break;
                case "SecCJoint"          : robjColumn.SecCJoint = ReadEnumElement<Enums.Column.SecCJoint>(vobjReader); break;
                case "KpStyleMark"        : robjColumn.KpStyleMark = ReadEnumElement<Enums.Column.KpStyleMark>(vobjReader); break;
                case "KpStyleAsp"         : robjColumn.KpStyleAsp = ReadEnumElement<Enums.Column.KpStyleAsp>(vobjReader); break;
                case "BaseDim"            : robjColumn.BaseDim = ReadEnumElement<Enums.Column.BaseDim>(vobjReader); break;
                case "BPLSecPos"          : robjColumn.BPLSecPos = ReadEnumElement<Enums.Column.BPLSecPos>(vobjReader); break;
                case "AnchorBase"         : robjColumn.AnchorBase = ReadEnumElement<Enums.Column.AnchorBase>(vobjReader); break;
                case "StdSec"             : robjColumn.StdSec = ReadEnumElement<Enums.Column.StdSec>(vobjReader); break;
                case "StdDim"             : robjColumn.StdDim = ReadEnumElement<Enums.Column.StdDim>(vobjReader); break;
                case "SecStdBeam"         : robjColumn.SecStdBeam = ReadEnumElement<Enums.Column.SecStdBeam>(vobjReader); break;
                case "SeamSec"            : robjColumn.SeamSec = ReadEnumElement<Enums.Column.SeamSec>(vobjReader); break;
                case "TempSec"            : robjColumn.TempSec = ReadEnumElement<Enums.Column.TempSec>(vobjReader); break;
                case "SecWeatherboardCut" : robjColumn.SecWeatherboardCut = ReadEnumElement<Enums.Column.SecWeatherboardCut>(vobjReader); break;
                case "SecSpShipCut"       : robjColumn.SecSpShipCut = ReadEnumElement<Enums.Column.SecSpShipCut>(vobjReader); break;
                case "ScallopDraft"       : robjColumn.ScallopDraft = ReadEnumElement<Enums.Column.ScallopDraft>(vobjReader); break;
                case "Dbc"                : robjColumn.Dbc = ReadEnumElement<Enums.Column.Dbc>(vobjReader); break;
                case "SecDbc"             : robjColumn.SecDbc = ReadEnumElement<Enums.Column.SecDbc>(vobjReader); break;
                case "ScallopStyleCol"    : robjColumn.ScallopStyleCol = ReadEnumElement<Enums.Column.ScallopStyleCol>(vobjReader); break;
                case "ScallopStyleCore"   : robjColumn.ScallopStyleCore = ReadEnumElement<Enums.Column.ScallopStyleCore>(vobjReader); break;
                case "ScallopStyle"       : robjColumn.ScallopStyle = ReadEnumElement<Enums.Column.ScallopStyle>(vobjReader); break;
                case "CGPat"              : robjColumn.CGPat = ReadEnumElement<Enums.Column.CGPat>(vobjReader); break;
                case "BandDim"            : robjColumn.BandDim = ReadEnumElement<Enums.Column.BandDim>(vobjReader); break;
                case "BandBPLStyle"       : robjColumn.BandBPLStyle = ReadEnumElement<Enums.Column.BandBPLStyle>(vobjReader); break;
                case "SRCPLMark"          : robjColumn.SRCPLMark = ReadEnumElement<Enums.Column.SRCPLMark>(vobjReader); break;
                case "SRCWidthDim"        : robjColumn.SRCWidthDim = ReadEnumElement<Enums.Column.SRCWidthDim>(vobjReader); break;
                case "SecBrkSize"         : robjColumn.SecBrkSize = ReadEnumElement<Enums.Column.SecBrkSize>(vobjReader); break;
                case "SecBrkEGDim"        : robjColumn.SecBrkEGDim = ReadEnumElement<Enums.Column.SecBrkEGDim>(vobjReader); break;
                case "SecRebarDim"        : robjColumn.SecRebarDim = ReadEnumElement<Enums.Column.SecRebarDim>(vobjReader); break;
                case "SecHoopDim"         : robjColumn.SecHoopDim = ReadEnumElement<Enums.Column.SecHoopDim>(vobjReader); break;
                case "SecSleeve"          : robjColumn.SecSleeve = ReadEnumElement<Enums.Column.SecSleeve>(vobjReader); break;
                case "SecSleeveDimSt"     : robjColumn.SecSleeveDimSt = ReadEnumElement<Enums.Column.SecSleeveDimSt>(vobjReader); break;
                case "SecDeckPL"          : robjColumn.SecDeckPL = ReadEnumElement<Enums.Column.SecDeckPL>(vobjReader); break;
                case "SecDeckMark"        : robjColumn.SecDeckMark = vobjReader.ReadElementContentAsString(); break;
                case "SecRBz"             : robjColumn.SecRBz = ReadEnumElement<Enums.Column.SecRBz>(vobjReader); break;
                case "SecRBzMark"         : robjColumn.SecRBzMark = vobjReader.ReadElementContentAsString(); break;
                case "SecCovPL"           : robjColumn.SecCovPL = ReadEnumElement<Enums.Column.SecCovPL>(vobjReader); break;
                case "SecLife"            : robjColumn.SecLife = ReadEnumElement<Enums.Column.SecLife>(vobjReader); break;
                case "SecHangPiece"       : robjColumn.SecHangPiece = ReadEnumElement<Enums.Column.SecHangPiece>(vobjReader); break;
                case "SecNetHook"         : robjColumn.SecNetHook = ReadEnumElement<Enums.Column.SecNetHook>(vobjReader); break;
                case "SecTempPiece"       : robjColumn.SecTempPiece = ReadEnumElement<Enums.Column.SecTempPiece>(vobjReader); break;
                case "SecTempPieceMark"   : robjColumn.SecTempPieceMark = ReadEnumElement<Enums.Column.SecTempPieceMark>(vobjReader); break;
                case "SecWeatherboard"    : robjColumn.SecWeatherboard = ReadEnumElement<Enums.Column.SecWeatherboard>(vobjReader); break;
                case "SecStudBeam"        : robjColumn.SecStudBeam = ReadEnumElement<Enums.Column.SecStudBeam>(vobjReader); break;
                case "SecWeatherboardMark": robjColumn.SecWeatherboardMark = vobjReader.ReadElementContentAsString(); break;
                case "SecSpShp"           : robjColumn.SecSpShp = ReadEnumElement<Enums.Column.SecSpShp>(vobjReader); break;
                case "SecHoleSet"         : robjColumn.SecHoleSet = ReadEnumElement<Enums.Column.SecHoleSet>(vobjReader); break;
                case "SecSepa"            : robjColumn.SecSepa = ReadEnumElement<Enums.Column.SecSepa>(vobjReader); break;
                case "SecKanzashi"        : robjColumn.SecKanzashi = ReadEnumElement<Enums.Column.SecKanzashi>(vobjReader); break;
                case "SecHighstage"       : robjColumn.SecHighstage = ReadEnumElement<Enums.Column.SecHighstage>(vobjReader); break;
                // DbcPiece and PuPiece both use the shared PieceView enum rather than an enum of
                // their own name, so they accept the same set of values.
                case "DbcPiece"           : robjColumn.DbcPiece = ReadEnumElement<Enums.Column.PieceView>(vobjReader); break;
                case "DBNekoDimBase"      : robjColumn.DBNekoDimBase = ReadEnumElement<Enums.Column.DBNekoDimBase>(vobjReader); break;
                case "DBNekoNamePos"      : robjColumn.DBNekoNamePos = ReadEnumElement<Enums.Column.DBNekoNamePos>(vobjReader); break;
                case "DBNekoDim"          : robjColumn.DBNekoDim = ReadEnumElement<Enums.Column.DBNekoDim>(vobjReader); break;
                case "DBNekoDimPos"       : robjColumn.DBNekoDimPos = ReadEnumElement<Enums.Column.DBNekoDimPos>(vobjReader); break;
                case "PuPiece"            : robjColumn.PuPiece = ReadEnumElement<Enums.Column.PieceView>(vobjReader); break;
                // Names not listed, including the document's root and grouping elements, fall
                // through here and are not reported.
                default                   : blnRead = false; break;
            }

            return blnRead;
        }
        /// <summary>
        /// 柱付帯鉄骨拘束材配置図のパラメータ取得(デフォルト)
        /// </summary>
        /// <param name="vstrPath">ファイル場所</param>
        public static void xRead_Column(string vstrPath)
        {
            // Replaces the shared Column before reading, so column settings from an earlier call
            // do not carry over.
            Column = new ParameterTypes.Column();

            // 設置計画用ファイルチェック＆優先
            String l_strFilePath = "";
            // Reads LNP-Column.Xml only when pmtd_Get_FilePath resolves it; the name set is not
            // kept.
            if (pmtd_Get_FilePath(vstrPath, "LNP-Column.Xml", out l_strFilePath))
            {
                LoadColumnFile(l_strFilePath, ref Column);
            }
        }
        /// <summary>
        /// 柱付帯鉄骨拘束材配置図のパラメータ取得(指定あるパラメータのみ取得)
        /// </summary>
        /// <param name="vstrPath">ファイル場所</param>
        public static HashSet<string> xRead_Column(string vstrPath, ref ParameterTypes.Column robjColumn)
        {
            HashSet<string> l_hsReadItem = new HashSet<string>();
            // 指定あるパラメータのみ取得
            String l_strFilePath = "";
            if (pmtd_Get_FilePath(vstrPath, "LNP-Column.Xml", out l_strFilePath))
            {
                // Fills the caller's robjColumn without resetting it; the returned set marks which
                // settings the file provided.
                l_hsReadItem = LoadColumnFile(l_strFilePath, ref robjColumn);
            }

            return l_hsReadItem;
        }
        /// <summary>
        /// 柱付帯鉄骨拘束材配置図のパラメータ取得(指定あるパラメータのみ取得)
        /// </summary>
        /// <param name="vstrPath">ファイル場所</param>
        public static HashSet<string> xRead_Column(string vstrPath, string vstrUserFileName, ref ParameterTypes.Column robjColumn)
        {
            HashSet<string> l_hsReadItem = new HashSet<string>();
            // 指定あるパラメータのみ取得
            String l_strFilePath = "";
            if (pmtd_Get_FilePath(vstrPath, "LNP-Column" + vstrUserFileName + ".Xml", out l_strFilePath))
            {
                // Same as above but from the file whose name carries the user suffix before .Xml.
                l_hsReadItem = LoadColumnFile(l_strFilePath, ref robjColumn);
            }

            return l_hsReadItem;
        }
        /// <summary>
        /// 柱付帯鉄骨拘束材配置図のパラメータ取得(指定あるパラメータのみ取得)
        /// </summary>
        /// <param name="vstrPath">ファイル場所</param>
        public static HashSet<string> xRead_Column(string vstrPath, string vstrUserFileName, HashSet<string> vhsReadItme, ref ParameterTypes.Column robjColumn)
        {
            HashSet<string> l_hsReadItem = new HashSet<string>();
            // 指定あるパラメータのみ取得
            String l_strFilePath = "";
            if (pmtd_Get_FilePath(vstrPath, "LNP-Column" + vstrUserFileName + ".Xml", out l_strFilePath))
            {
                // vhsReadItme is the whitelist here; it is passed on unchanged to the filtered
                // loader.
                l_hsReadItem = LoadColumnFileFiltered(l_strFilePath, vhsReadItme, ref robjColumn);
            }

            return l_hsReadItem;
        }
        #endregion

        #region イレクション用副ラーメン(上部)
        // 副ラーメン(上部)
        /// <summary>
        /// xmlデータから値を抜き出す
        /// </summary>
        /// <param name="vstrName">属性名</param>
        /// <param name="vobjReader">XmlTextReader</param>
        /// <returns>有無</returns>
        private static Boolean ReadSecondaryHighStageElement(string vstrName, XmlTextReader vobjReader, ref ParameterTypes.SecondaryHighStage robjSecondaryHighStage)
        {
            // Five names are handled: two enums parsed directly with Enum.Parse and three doubles.
            var l_flgFind = true;
            switch (vstrName)
            {
                case "seHArrange":
                    // Enum.Parse is case-sensitive here and accepts a member name or a numeric
                    // string; any other text throws ArgumentException, which reaches the loader's
                    // catch and its dialog.
                    robjSecondaryHighStage.seHArrange = (zLNPara.Enums.SecondaryHighStage.seHArrange)System.Enum.Parse(typeof(zLNPara.Enums.SecondaryHighStage.seHArrange), vobjReader.ReadElementContentAsString());
                    break;
                case "seHLBase":
                    robjSecondaryHighStage.seHLBase = (zLNPara.Enums.SecondaryHighStage.seHLBase)System.Enum.Parse(typeof(zLNPara.Enums.SecondaryHighStage.seHLBase), vobjReader.ReadElementContentAsString());
                    break;
                case "seHSSpan":
                    // The three span and splice values are read as doubles with XML Schema number
                    // rules.
                    robjSecondaryHighStage.seHSSpan = vobjReader.ReadElementContentAsDouble();
                    break;
                case "seHSpan":
                    robjSecondaryHighStage.seHSpan = vobjReader.ReadElementContentAsDouble();
                    break;
                case "seHOSplice":
                    robjSecondaryHighStage.seHOSplice = vobjReader.ReadElementContentAsDouble();
                    break;
                default:
                    l_flgFind = false;
                    break;
            }
            return l_flgFind;
        }
        /// <summary>
        /// xmlファイルを読み込む
        /// </summary>
        /// <param name="vstrFilePath">xmlファイルパス</param>
        /// <param name="robjSecondaryHighStage">読み込み先インスタンス</param>
        /// <returns></returns>
        private static HashSet<string> LoadSecondaryHighStageFile(string vstrFilePath, ref ParameterTypes.SecondaryHighStage robjSecondaryHighStage)
        {
            /*設定値が定義されていない場合の、Xmlに定義される順番に設定する
             * (if文で定義できないのでHashSetで判定する
             */
            var l_hs = new HashSet<string>();
            // Same element walk as the other loaders, dispatching to ReadSecondaryHighStageElement
            // and collecting recognised names.
            try
            {
                using (XmlTextReader r = new XmlTextReader(vstrFilePath))
                {
                    r.XmlResolver = null;
                    while (r.Read())
                    {
                        if (r.NodeType == XmlNodeType.Element)
                        {
                            Boolean l_blnFind = true;
                            String l_strName = r.LocalName;
                            // A failed enum parse inside this call aborts the whole walk; names
                            // recorded before it are kept.
                            l_blnFind = ReadSecondaryHighStageElement(l_strName, r, ref robjSecondaryHighStage);
                            if (l_blnFind)
                            {
                                l_hs.Add(l_strName);
                            }
                        }
                    }
                }
                return l_hs;
            }
            catch
            {
                MessageBox.Show(vstrFilePath + zR4Language.Res.ファイル読込みエラー_ID20979, zR4Language.Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return l_hs;
            }
        }
        /// <summary>
        /// xmlファイルを読み込む
        /// </summary>
        /// <param name="vstrFilePath">xmlファイルパス</param>
        /// <param name="vhsReadItem">読み込む項目のHashSet</param>
        /// <param name="robjSecondaryHighStage">読み込み先インスタンス</param>
        /// <returns></returns>
        private static HashSet<string> LoadSecondaryHighStageFileFiltered(string vstrFilePath, HashSet<string> vhsReadItem, ref ParameterTypes.SecondaryHighStage robjSecondaryHighStage)
        {
            /*設定値が定義されていない場合の、Xmlに定義される順番に設定する
             * (if文で定義できないのでHashSetで判定する
             */
            var l_hs = new HashSet<string>();
            try
            {
                using (XmlTextReader r = new XmlTextReader(vstrFilePath))
                {
                    r.XmlResolver = null;
                    while (r.Read())
                    {
                        if (r.NodeType == XmlNodeType.Element)
                        {
                            Boolean l_blnFind = true;
                            String l_strName = r.LocalName;
                            // Only requested names are parsed, so an enum value that will not
                            // parse is harmless when its name is not whitelisted.
                            if (vhsReadItem.Contains(l_strName))
                            {
                                l_blnFind = ReadSecondaryHighStageElement(l_strName, r, ref robjSecondaryHighStage);
                                if (l_blnFind)
                                {
                                    l_hs.Add(l_strName);
                                }
                            }
                        }
                    }
                }
                return l_hs;
            }
            catch
            {
                MessageBox.Show(vstrFilePath + zR4Language.Res.ファイル読込みエラー_ID20979, zR4Language.Res.エラー_ID6859, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return l_hs;
            }
        }
        /// <summary>
        /// 副ラーメン(上部)のパラメータ取得(デフォルト)
        /// </summary>
        /// <param name="vstrPath">ファイル場所</param>
        public static void xRead_SecondaryHighStage(string vstrPath)
        {
            // Replaces the shared SecondaryHighStage so values from an earlier read are dropped.
            SecondaryHighStage = new ParameterTypes.SecondaryHighStage();

            // 設置計画用ファイルチェック＆優先
            String l_strFilePath = "";
            // Nothing is read when pmtd_Get_FilePath finds no LNP-SecondaryHighStage.Xml.
            if (pmtd_Get_FilePath(vstrPath, "LNP-SecondaryHighStage.Xml", out l_strFilePath))
            {
                LoadSecondaryHighStageFile(l_strFilePath, ref SecondaryHighStage);
            }
        }
        /// <summary>
        /// 副ラーメン(上部)のパラメータ取得(指定あるパラメータのみ取得)
        /// </summary>
        /// <param name="vstrPath">ファイル場所</param>
        public static HashSet<string> xRead_SecondaryHighStage(string vstrPath, ref ParameterTypes.SecondaryHighStage robjSecondaryHighStage)
        {
            HashSet<string> l_hsReadItem = new HashSet<string>();
            // 指定あるパラメータのみ取得
            String l_strFilePath = "";
            if (pmtd_Get_FilePath(vstrPath, "LNP-SecondaryHighStage.Xml", out l_strFilePath))
            {
                // Fills the caller's object in place and reports which of the five names the file
                // supplied.
                l_hsReadItem = LoadSecondaryHighStageFile(l_strFilePath, ref robjSecondaryHighStage);
            }

            return l_hsReadItem;
        }
        /// <summary>
        /// 副ラーメン(上部)のパラメータ取得(指定あるパラメータのみ取得)
        /// </summary>
        /// <param name="vstrPath">ファイル場所</param>
        public static HashSet<string> xRead_SecondaryHighStage(string vstrPath, string vstrUserFileName, ref ParameterTypes.SecondaryHighStage robjSecondaryHighStage)
        {
            HashSet<string> l_hsReadItem = new HashSet<string>();
            // 指定あるパラメータのみ取得
            String l_strFilePath = "";
            if (pmtd_Get_FilePath(vstrPath, "LNP-SecondaryHighStage" + vstrUserFileName + ".Xml", out l_strFilePath))
            {
                // Reads from the suffixed file name; fields not in it keep the caller's values.
                l_hsReadItem = LoadSecondaryHighStageFile(l_strFilePath, ref robjSecondaryHighStage);
            }

            return l_hsReadItem;
        }
        /// <summary>
        /// 副ラーメン(上部)のパラメータ取得(指定あるパラメータのみ取得)
        /// </summary>
        /// <param name="vstrPath">ファイル場所</param>
        public static HashSet<string> xRead_SecondaryHighStage(string vstrPath, string vstrUserFileName, HashSet<string> vhsReadItem, ref ParameterTypes.SecondaryHighStage robjSecondaryHighStage)
        {
            HashSet<string> l_hsReadItem = new HashSet<string>();
            // 指定あるパラメータのみ取得
            String l_strFilePath = "";
            if (pmtd_Get_FilePath(vstrPath, "LNP-SecondaryHighStage" + vstrUserFileName + ".Xml", out l_strFilePath))
            {
                // Whitelisted read of the suffixed file; the result is at most the five known
                // names that were also requested.
                l_hsReadItem = LoadSecondaryHighStageFileFiltered(l_strFilePath, vhsReadItem, ref robjSecondaryHighStage);
            }

            return l_hsReadItem;
        }
        #endregion
    }
}
