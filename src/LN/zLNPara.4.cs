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
            // Any read or parse error, including a malformed number, shows a message box and
            // returns the names collected so far. Values assigned before the error stay in
            // robjBrace, so the result can be a partial load.
            try
            {
                using (XmlTextReader r = new XmlTextReader(vstrFilePath))
                {
                    // Setting XmlResolver to null stops the reader from resolving external DTDs
                    // and entities while the file is read.
                    r.XmlResolver = null;
                    while (r.Read())
                    {
                        if (r.NodeType == XmlNodeType.Element)
                        {
                            Boolean l_blnFind = true;
                            String l_strName = r.LocalName;
                            // Only element names that ReadBraceElement recognizes go into the set.
                            // Unknown elements are skipped. A repeated element is assigned again,
                            // but its name appears in the set only once.
                            l_blnFind = ReadBraceElement(l_strName, r, ref robjBrace);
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
        /// <param name="robjBrace">読み込み先インスタンス</param>
        /// <returns></returns>
        private static HashSet<string> LoadBraceFileFiltered(string vstrFilePath, HashSet<string> vhsReadItem, ref ParameterTypes.Brace robjBrace)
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
                            // Elements not listed in vhsReadItem are skipped, so their target
                            // fields keep their current values. An empty filter therefore reads
                            // nothing and returns an empty set.
                            if (vhsReadItem.Contains(l_strName))
                            {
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
                return l_hs;
            }
        }
        /// <summary>
        /// 方杖のパラメータ取得(デフォルト)
        /// </summary>
        /// <param name="vstrPath">ファイル場所</param>
        public static void xRead_Brace(string vstrPath)
        {
            // Resets every field to its default, so values not found in the file are not carried
            // over from an earlier load.
            Brace = new ParameterTypes.Brace();

            // 設置計画用ファイルチェック＆優先
            String l_strFilePath = "";
            // If pmtd_Get_FilePath reports no file, nothing is read and the fresh default instance
            // remains.
            if (pmtd_Get_FilePath(vstrPath, "LNP-Brace.Xml", out l_strFilePath))
            {
                LoadBraceFile(l_strFilePath, ref Brace);
            }
        }
        /// <summary>
        /// 方杖のパラメータ取得(指定あるパラメータのみ取得)
        /// </summary>
        /// <param name="vstrPath">ファイル場所</param>
        public static HashSet<string> xRead_Brace(string vstrPath, ref ParameterTypes.Brace robjBrace)
        {
            HashSet<string> l_hsReadItem = new HashSet<string>();
            // 指定あるパラメータのみ取得
            String l_strFilePath = "";
            // Returns an empty set when the file is not found. The caller can tell from this set
            // which fields actually came from the file.
            if (pmtd_Get_FilePath(vstrPath, "LNP-Brace.Xml", out l_strFilePath))
            {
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
            // vstrUserFileName is inserted between the base name and the extension, for example
            // "LNP-Brace" + "A" + ".Xml" gives "LNP-BraceA.Xml".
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
                using (XmlTextReader r = new XmlTextReader(vstrFilePath))
                {
                    r.XmlResolver = null;
                    while (r.Read())
                    {
                        if (r.NodeType == XmlNodeType.Element)
                        {
                            Boolean l_blnFind = true;
                            String l_strName = r.LocalName;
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
        /// 架構部材の取得値を用いるために参照する変数
        /// </summary>

        /// <summary>
        /// 発注図のパラメータ取得(デフォルト)
        /// </summary>
        /// <param name="vstrPath">ファイル場所</param>
        public static void xRead_BuildFurring(string vstrPath)
        {
            // Creating a fresh instance discards any values from an earlier load before the file
            // is read.
            BuildFurring = new ParameterTypes.BuildFurring();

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
                if (pmtd_Get_FilePath(vstrPath, "LNP-BuildPurlin.Xml", out l_strFilePath))
                {
                    ParseBuildPurlinFile(l_strFilePath, ref BuildPurlin);
                }
            }
            // 取得しなかったパラメータには代わりのパラメータを設定
            ApplyBuildFrameDefaults2(l_hsReadItem, BuildFrame);
            ApplyBuildPurlinDefaults(l_hsReadItem, BuildPurlin);
        }
        /// <summary>
        /// 発注図のパラメータ取得(指定あるパラメータのみ取得)
        /// </summary>
        /// <param name="vstrPath">ファイル場所</param>
        public static HashSet<string> xRead_BuildFurring(string vstrPath, ref ParameterTypes.BuildFurring robjBuildFurring)
        {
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
            ApplyBuildFrameDefaults2(l_hsReadItem, BuildFrame);
            ApplyBuildPurlinDefaults(l_hsReadItem, BuildPurlin);

            return l_hsReadItem;
        }
        /// <summary>
        /// 発注図のパラメータ取得(指定あるパラメータのみ取得)
        /// </summary>
        /// <param name="vstrPath">ファイル場所</param>
        public static HashSet<string> xRead_BuildFurring(string vstrPath, zLNPara.ParameterTypes.BuildFrame vobjBuildFrame, zLNPara.ParameterTypes.BuildPurlin vobjBuildPurlin, ref ParameterTypes.BuildFurring robjBuildFurring)
        {
            HashSet<string> l_hsReadItem = new HashSet<string>();
            // 指定あるパラメータのみ取得
            String l_strFilePath = "";
            if (pmtd_Get_FilePath(vstrPath, "LNP-BuildFurring.Xml", out l_strFilePath))
            {
                l_hsReadItem = LoadBuildFurringFile(l_strFilePath, ref robjBuildFurring);
            }

            // 実際に設置面に使用する値を入れる
            ApplyBuildFrameDefaults2(l_hsReadItem, vobjBuildFrame);
            ApplyBuildPurlinDefaults(l_hsReadItem, vobjBuildPurlin);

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
                l_hsReadItem = LoadBuildFurringFileFiltered(l_strFilePath, vhsReadItem, ref robjBuildFurring);
            }

            return l_hsReadItem;
        }
        /// <summary>
        /// 架構部材に依存する相対値を代入
        /// </summary>
        /// <param name="vhsReadItem">xmlから読み込んだHashset</param>
        /// <param name="vobjBuildFrame">架構部材の構造体</param>
        private static void ApplyBuildFrameDefaults2(HashSet<string> vhsReadItem, ParameterTypes.BuildFrame vobjBuildFrame)
        {
            // 架構部材に依存する場合

            // 除外されてたら代用しない
            if (!vhsReadItem.Contains("FilArrange"))
            {
                // Starts from the current value so that a frame arrangement with no mapping (the
                // default branch) keeps the furring setting already held. The frame value DivNum
                // corresponds to the furring value Equivalent.
                var l_enmFilArrange = BuildFurring.FilArrange;
                switch (vobjBuildFrame.FilArrange)
                {
                    case Enums.BuildFrame.FilArrange.Span:
                        l_enmFilArrange = Enums.BuildFurring.FilArrange.Span;
                        break;
                    case Enums.BuildFrame.FilArrange.Center:
                        l_enmFilArrange = Enums.BuildFurring.FilArrange.Center;
                        break;
                    case Enums.BuildFrame.FilArrange.DivNum:
                        l_enmFilArrange = Enums.BuildFurring.FilArrange.Equivalent;
                        break;
                    default:
                        break;
                }
                BuildFurring.FilArrange = l_enmFilArrange;
            }
            // 除外されてたら代用しない
            if (!vhsReadItem.Contains("FilDivNum"))
            {
                BuildFurring.FilDivNum = vobjBuildFrame.FilDivNum;
            }
            // 除外されてたら代用しない
            if (!vhsReadItem.Contains("FilSpan"))
            {
                BuildFurring.FilSpan = vobjBuildFrame.FilSpan;
            }
            // 除外されてたら代用しない
            if (!vhsReadItem.Contains("FilMinPitch"))
            {
                BuildFurring.FilMinPitch = vobjBuildFrame.FilMinPitch;
            }
        }
        /// <summary>
        /// Returns true as soon as any one of the four frame-derived names is missing, so the frame
        /// file is read only when a fallback is needed. This list must stay in step with the names
        /// ApplyBuildFrameDefaults2 fills.
        /// </summary>
        private static Boolean NeedsBuildFrame(HashSet<string> vhsReadItem)
        {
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
            return false;
        }
        /// <summary>
        /// 付帯鉄骨に依存する相対値を代入
        /// </summary>
        /// <param name="vhsReadItem">xmlから読み込んだHashset</param>
        /// <param name="vobjBuildPurlin">付帯鉄骨の構造体</param>
        private static void ApplyBuildPurlinDefaults(HashSet<string> vhsReadItem, ParameterTypes.BuildPurlin vobjBuildPurlin)
        {
            // 付帯鉄骨に依存する場合(ウエブ止め付)

            // 除外されてたら代用しない
            if (!vhsReadItem.Contains("PScWEB1"))
            {
                BuildFurring.PScWEB1 = vobjBuildPurlin.PScWEB1;
            }
            // 除外されてたら代用しない
            if (!vhsReadItem.Contains("PScWEB2"))
            {
                BuildFurring.PScWEB2 = vobjBuildPurlin.PScWEB2;
            }
            // 除外されてたら代用しない
            if (!vhsReadItem.Contains("PScFLG1"))
            {
                BuildFurring.PScFLG1 = vobjBuildPurlin.PScFLG1;
            }
            // 除外されてたら代用しない
            if (!vhsReadItem.Contains("PScFLG2"))
            {
                BuildFurring.PScFLG2 = vobjBuildPurlin.PScFLG2;
            }

            // 付帯鉄骨に依存する場合(外周部廻り部材スカラップ)

            // 除外されてたら代用しない
            if (!vhsReadItem.Contains("PScDn"))
            {
                // PScDn, PScMd and PScUp are built from the matching purlin fields one by one. The
                // other two scallops follow the same pattern.
                BuildFurring.PScDn = new BuildMethods.BuildScallop(ref vobjBuildPurlin.PScDn);
            }
            // 除外されてたら代用しない
            if (!vhsReadItem.Contains("PScMd"))
            {
                BuildFurring.PScMd = new BuildMethods.BuildScallop(ref vobjBuildPurlin.PScMd);
            }
            // 除外されてたら代用しない
            if (!vhsReadItem.Contains("PScUp"))
            {
                BuildFurring.PScUp = new BuildMethods.BuildScallop(ref vobjBuildPurlin.PScUp);
            }
        }
        /// <summary>
        /// Returns true as soon as any one of the seven purlin-derived names is missing. This list
        /// must stay in step with the names ApplyBuildPurlinDefaults fills.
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

            return false;
        }
        /// <summary>
        /// 適切なボルト長さの取得
        /// </summary>
        /// <param name="rdblLength"></param>
        public static void GetBoltLength_WallMaterial(ref Double rdblLength)
        {
            // An empty list leaves the caller's length unchanged. A single entry is always
            // returned, whatever the input.
            if (BuildFurring.BoltLengList.Count == 0)
            {
                // 設定値なし
                return;
            }
            if (BuildFurring.BoltLengList.Count == 1)
            {
                // 設定値は１つのみ
                rdblLength = BuildFurring.BoltLengList[0];
                return;
            }
            // 適切なボルト長さを選択する
            int l_intBoltLengIndex = -1;
            bool l_blnAdjust = false;

            // The loop stops at the first exact match. Without a match, it keeps the last index
            // whose value is below the input.
            for (int i = 0; i < BuildFurring.BoltLengList.Count; i++)
            {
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
                l_intBoltLengIndex++;
            }

            // When the list has several entries, the input length is rounded up to the nearest
            // configured length. A list entry equal to the input is used as is. Otherwise the last
            // entry below the input is taken and the index moves up one. Example: with the list
            // {20, 25, 30} and an input of 22, index 0 (20) is the last entry below 22, so the
            // result is index 1, which is 25. An input above every entry stays on the last index,
            // so the result is the largest length: an input of 35 gives 30. This stepping up
            // assumes the list is in ascending order; the loop does not sort it.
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
            var l_flgFind = true;
            var l_strName = vstrName;
            // The name matches the element's local name exactly and is case-sensitive. Each known
            // name is read as a double, and a value that is not a valid number throws, which is
            // then handled by the loader's catch block. The return value reports whether the name
            // was recognized.
            switch (l_strName)
            {
                case "seRXCSpan1":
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
        /// 柱付帯鉄骨配置図のパラメータ取得(デフォルト)
        /// </summary>
        /// <param name="vstrPath">ファイル場所</param>
        public static void xRead_FurringBPlan(string vstrPath)
        {
            FurringBPlan = new ParameterTypes.FurringBPlan();

            // 設置計画用ファイルチェック＆優先
            String l_strFilePath = "";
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
        /// 柱付帯鉄骨拘束材配置図のパラメータ取得(デフォルト)
        /// </summary>
        /// <param name="vstrPath">ファイル場所</param>
        public static void xRead_Column(string vstrPath)
        {
            Column = new ParameterTypes.Column();

            // 設置計画用ファイルチェック＆優先
            String l_strFilePath = "";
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
            var l_flgFind = true;
            // Returns false for any name not listed, so the caller does not record it as read.
            switch (vstrName)
            {
                case "seHArrange":
                    // Enum.Parse is case-sensitive here and throws on text that is not a member
                    // name. Numeric text is accepted as well.
                    robjSecondaryHighStage.seHArrange = (zLNPara.Enums.SecondaryHighStage.seHArrange)System.Enum.Parse(typeof(zLNPara.Enums.SecondaryHighStage.seHArrange), vobjReader.ReadElementContentAsString());
                    break;
                case "seHLBase":
                    robjSecondaryHighStage.seHLBase = (zLNPara.Enums.SecondaryHighStage.seHLBase)System.Enum.Parse(typeof(zLNPara.Enums.SecondaryHighStage.seHLBase), vobjReader.ReadElementContentAsString());
                    break;
                case "seHSSpan":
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
            SecondaryHighStage = new ParameterTypes.SecondaryHighStage();

            // 設置計画用ファイルチェック＆優先
            String l_strFilePath = "";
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
                l_hsReadItem = LoadSecondaryHighStageFileFiltered(l_strFilePath, vhsReadItem, ref robjSecondaryHighStage);
            }

            return l_hsReadItem;
        }
        #endregion
    }
}
