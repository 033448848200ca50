using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;

using System.Xml;
using Ionic.Zip;


namespace LN
{
    public partial class zLNPara
    {
        public static zLNPara.ParameterTypes.PurlinParts PurlinParts;
        public static zLNPara.ParameterTypes.ProcessCommon ProcessCommon;
        public static zLNPara.ParameterTypes.ProcessCutOff ProcessCutOff;
        public static zLNPara.ParameterTypes.ProcessDice ProcessDice;
        public static zLNPara.ParameterTypes.ProcessCore ProcessCore;
        public static zLNPara.ParameterTypes.Detail ProcessCore_Detail;
        public static zLNPara.ParameterTypes.Column ProcessCore_Column;
        public static zLNPara.ParameterTypes.ProcessKakou ProcessKakou;
        public static zLNPara.ParameterTypes.ProcessKumi ProcessKumi;
        public static zLNPara.ParameterTypes.ProcessBrs ProcessBrs;
        public static zLNPara.ParameterTypes.ProcessBrsKako ProcessBrsKako;
        public static zLNPara.ParameterTypes.ProcessBrsKumi ProcessBrsKumi;
        public static zLNPara.ParameterTypes.ProcessPurKako ProcessPurKako;
        public static zLNPara.ParameterTypes.InspectMake InspectMake;
        public static zLNPara.ParameterTypes.Detail ProcessKumi_Detail;
        public static zLNPara.ParameterTypes.Column ProcessKumi_Column;
        public static zLNPara.ParameterTypes.ProcessDbcKako ProcessDbcKako;
        public static zLNPara.ParameterTypes.ProcessPurKako2 ProcessPurKako2;
        public static zLNPara.ParameterTypes.ProcessHK ProcessHK;
        public static zLNPara.ParameterTypes.ProcessTK ProcessTK;
        public static zLNPara.ParameterTypes.ProcessFlgBrs ProcessFlgBrs;
        public static zLNPara.ParameterTypes.ProcessColCut ProcessColCut;

        public static zLNPara.ParameterTypes.BuildStudBeam BuildStudBeam;
        public static zLNPara.ParameterTypes.Beam Beam;
        public static zLNPara.ParameterTypes.KeyPlan KeyPlan;
        public static zLNPara.ParameterTypes.Elevation FurringElevation;
        public static zLNPara.ParameterTypes.FurringAPlan FurringAPlan;
        public static zLNPara.ParameterTypes.Form Form;
        public static zLNPara.ParameterTypes.Detail Detail;
        public static zLNPara.ParameterTypes.Post Post;
        public static zLNPara.ParameterTypes.SecondaryGirderLockRebar SecondaryGirderLockRebar;
        public static zLNPara.ParameterTypes.BuildRaiseBz BuildRaiseBz;
        public static zLNPara.ParameterTypes.BuildPattern BuildPattern;
        public static zLNPara.ParameterTypes.MELTENEX_Build MELTENEX_Build;
        public static zLNPara.ParameterTypes.SecondaryGirderSepa SecondaryGirderSepa;
        public static zLNPara.ParameterTypes.SecondaryCoreHoop SecondaryCoreHoop;
        public static zLNPara.ParameterTypes.SecondaryKanzashi SecondaryKanzashi;
        public static zLNPara.ParameterTypes.Mark Mark;
        public static zLNPara.ParameterTypes.Elevation Elevation;
        public static zLNPara.ParameterTypes.BuildPurlin BuildPurlin;
        public static zLNPara.ParameterTypes.Brace Brace;
        public static zLNPara.ParameterTypes.BuildFurring BuildFurring;
        public static zLNPara.ParameterTypes.SecondaryRebar SecondaryRebar;
        public static zLNPara.ParameterTypes.FurringBPlan FurringBPlan;
        public static zLNPara.ParameterTypes.Column Column;
        public static zLNPara.ParameterTypes.SecondaryHighStage SecondaryHighStage;
        public static zLNPara.ParameterTypes.SecondaryColumnSepa SecondaryColumnSepa;
        public static zLNPara.ParameterTypes.SecondaryColumnLockRebar SecondaryColumnLockRebar;
        public static zLNPara.ParameterTypes.SecondaryBand SecondaryBand;
        public static zLNPara.ParameterTypes.Dimension Dimension;
        public static zLNPara.ParameterTypes.BuildName BuildName;
        public static zLNPara.ParameterTypes.Weld Weld;
        public static zLNPara.ParameterTypes.Framing Framing;
        public static zLNPara.ParameterTypes.BuildBrace BuildBrace;
        public static zLNPara.ParameterTypes.BuildFrame BuildFrame;
        public static zLNPara.ParameterTypes.BuildCore BuildCore;
        public static zLNPara.ParameterTypes.BuildWeld BuildWeld;
        public static zLNPara.ParameterTypes.CADOut3D CADOut3D;
        public static zLNPara.ParameterTypes.Ironframe Ironframe;

        public static zLNPara.ParameterTypes.DataExMaster DataExMaster;
        public static zLNPara.ParameterTypes.BuildSleeve BuildSleeve;
        public static zLNPara.ParameterTypes.BuildNetHook BuildNetHook;
        public static zLNPara.ParameterTypes.Connect Connect;   //090630 連結リスト   ★
        public static zLNPara.ParameterTypes.Anchor Anchor;

        private static HashSet<string> ReadXmlNames(string filePath, ref zLNPara.ParameterTypes.PurlinParts target)
        {
            HashSet<string> names = new HashSet<string>();

            try
            {
                using (XmlTextReader reader = new XmlTextReader(filePath))
                {
                    reader.XmlResolver = null;
                    while (reader.Read())
                    {
                        //XmlNodeType型の取得
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            Boolean isRead = true;
                            string elementName = reader.LocalName;

                            isRead = ReadElement(elementName, reader, ref target);

                            if (isRead == true) { names.Add(elementName); }
                        }
                    }
                }
                return names;

            }
            catch
            {
                MessageBox.Show(filePath + zR4Language.Res.ファイル読込みエラー_ID20979, zR4Language.Res.エラー_ID6859,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);   // '"ファイルの読み込みエラー"
                return names;
            }
        }

        private static HashSet<string> ReadXmlNamesFiltered(string filePath, HashSet<string> readItems, ref zLNPara.ParameterTypes.PurlinParts target)
        {
            HashSet<string> names = new HashSet<string>();

            try
            {
                using (XmlTextReader reader = new XmlTextReader(filePath))
                {
                    reader.XmlResolver = null;
                    while (reader.Read())
                    {
                        //XmlNodeType型の取得
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            Boolean isRead = true;
                            string elementName = reader.LocalName;

                            if (readItems.Contains(elementName) == true)
                            {
                                ////指定のNameであれば要素の内容を取得

                                isRead = ReadElement(elementName, reader, ref target);

                                if (isRead == true) { names.Add(elementName); }
                            }
                        }
                    }
                }
                return names;

            }
            catch
            {
                MessageBox.Show(filePath + zR4Language.Res.ファイル読込みエラー_ID20979, zR4Language.Res.エラー_ID6859,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);   // '"ファイルの読み込みエラー"
                return names;
            }
        }

        public static void xRead_PurlinParts(string vstrPath)
        {
            PurlinParts = new ParameterTypes.PurlinParts();

            string strFileFullPath = "";
            if (false == pmtd_Get_FilePath(vstrPath, "LNP-PurlinParts.Xml", out strFileFullPath)) return;

            HashSet<string> hsReadItemKey = new HashSet<string>();

            hsReadItemKey = ReadXmlNames(strFileFullPath, ref PurlinParts);
        }

        public static HashSet<string> xRead_PurlinParts(string vstrPath, ref zLNPara.ParameterTypes.PurlinParts robjPurlinParts)
        {
            HashSet<string> hsReadItemKey = new HashSet<string>();

            string strFileFullPath = "";
            if (false == pmtd_Get_FilePath(vstrPath, "LNP-PurlinParts.Xml", out strFileFullPath)) return hsReadItemKey;

            hsReadItemKey = ReadXmlNames(strFileFullPath, ref robjPurlinParts);

            return hsReadItemKey;
        }

        public static HashSet<string> xRead_PurlinParts(string vstrPath, string vstrUserFileName, ref zLNPara.ParameterTypes.PurlinParts robjPurlinParts)
        {
            HashSet<string> hsReadItemKey = new HashSet<string>();

            string strFileFullPath = "";
            if (false == pmtd_Get_FilePath(vstrPath, "LNP-PurlinParts" + vstrUserFileName + ".Xml", out strFileFullPath)) return hsReadItemKey;

            hsReadItemKey = ReadXmlNames(strFileFullPath, ref robjPurlinParts);

            return hsReadItemKey;
        }

        public static HashSet<string> xRead_PurlinParts(string vstrPath, string vstrUserFileName, HashSet<string> vhsReadItem, ref zLNPara.ParameterTypes.PurlinParts robjPurlinParts)
        {
            HashSet<string> hsReadItemKey = new HashSet<string>();

            string strFileFullPath = "";
            if (false == pmtd_Get_FilePath(vstrPath, "LNP-PurlinParts" + vstrUserFileName + ".Xml", out strFileFullPath)) return hsReadItemKey;

            hsReadItemKey = ReadXmlNamesFiltered(strFileFullPath, vhsReadItem, ref robjPurlinParts);

            return hsReadItemKey;
        }

        //======================================================================================================
        private static HashSet<string> ReadXmlNames(string filePath, ref zLNPara.ParameterTypes.ProcessCommon target)
        {
            HashSet<string> names = new HashSet<string>();

            try
            {
                using (XmlTextReader reader = new XmlTextReader(filePath))
                {
                    reader.XmlResolver = null;
                    while (reader.Read())
                    {
                        //XmlNodeType型の取得
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            Boolean isRead = true;
                            string elementName = reader.LocalName;

                            isRead = ReadElement(elementName, reader, ref target);

                            if (isRead == true) { names.Add(elementName); }
                        }
                    }
                }
                return names;

            }
            catch
            {
                MessageBox.Show(filePath + zR4Language.Res.ファイル読込みエラー_ID20979, zR4Language.Res.エラー_ID6859,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);   // '"ファイルの読み込みエラー"

                return names;
            }
        }

        private static HashSet<string> ReadXmlNamesFiltered(string filePath, HashSet<string> readItems, ref zLNPara.ParameterTypes.ProcessCommon target)
        {
            HashSet<string> names = new HashSet<string>();

            try
            {
                using (XmlTextReader reader = new XmlTextReader(filePath))
                {
                    reader.XmlResolver = null;
                    while (reader.Read())
                    {
                        //XmlNodeType型の取得
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            Boolean isRead = true;
                            string elementName = reader.LocalName;

                            if (readItems.Contains(elementName) == true)
                            {
                                ////指定のNameであれば要素の内容を取得

                                isRead = ReadElement(elementName, reader, ref target);

                                if (isRead == true) { names.Add(elementName); }
                            }
                        }
                    }
                }
                return names;

            }
            catch
            {

                MessageBox.Show(filePath + zR4Language.Res.ファイル読込みエラー_ID20979, zR4Language.Res.エラー_ID6859,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);   // '"ファイルの読み込みエラー"

                return names;
            }
        }

        //======================================================================================================
        private static HashSet<string> ReadXmlNames(string filePath, ref zLNPara.ParameterTypes.ProcessCutOff target)
        {
            HashSet<string> names = new HashSet<string>();

            try
            {
                using (XmlTextReader reader = new XmlTextReader(filePath))
                {
                    reader.XmlResolver = null;
                    while (reader.Read())
                    {
                        //XmlNodeType型の取得
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            Boolean isRead = true;
                            string elementName = reader.LocalName;

                            isRead = ReadElement(elementName, reader, ref target);

                            if (isRead == true) { names.Add(elementName); }
                        }
                    }
                }
                return names;

            }
            catch
            {
                MessageBox.Show(filePath + zR4Language.Res.ファイル読込みエラー_ID20979, zR4Language.Res.エラー_ID6859,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);   // '"ファイルの読み込みエラー"
                return names;
            }
        }

        private static HashSet<string> ReadXmlNamesFiltered(string filePath, HashSet<string> readItems, ref zLNPara.ParameterTypes.ProcessCutOff target)
        {
            HashSet<string> names = new HashSet<string>();

            try
            {
                using (XmlTextReader reader = new XmlTextReader(filePath))
                {
                    reader.XmlResolver = null;
                    while (reader.Read())
                    {
                        //XmlNodeType型の取得
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            Boolean isRead = true;
                            string elementName = reader.LocalName;

                            if (readItems.Contains(elementName) == true)
                            {
                                ////指定のNameであれば要素の内容を取得

                                isRead = ReadElement(elementName, reader, ref target);

                                if (isRead == true) { names.Add(elementName); }
                            }
                        }
                    }
                }
                return names;

            }
            catch
            {

                MessageBox.Show(filePath + zR4Language.Res.ファイル読込みエラー_ID20979, zR4Language.Res.エラー_ID6859,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);   // '"ファイルの読み込みエラー"

                return names;
            }
        }

        //======================================================================================================
        private static HashSet<string> ReadXmlNames(string filePath, ref zLNPara.ParameterTypes.ProcessDice target)
        {
            HashSet<string> names = new HashSet<string>();

            try
            {
                using (XmlTextReader reader = new XmlTextReader(filePath))
                {
                    reader.XmlResolver = null;
                    while (reader.Read())
                    {
                        //XmlNodeType型の取得
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            Boolean isRead = true;
                            string elementName = reader.LocalName;

                            isRead = ReadElement(elementName, reader, ref target);

                            if (isRead == true) { names.Add(elementName); }
                        }
                    }
                }
                return names;

            }
            catch
            {
                MessageBox.Show(filePath + zR4Language.Res.ファイル読込みエラー_ID20979, zR4Language.Res.エラー_ID6859,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);   // '"ファイルの読み込みエラー"
                return names;
            }
        }

        private static HashSet<string> ReadXmlNamesFiltered(string filePath, HashSet<string> readItems, ref zLNPara.ParameterTypes.ProcessDice target)
        {
            HashSet<string> names = new HashSet<string>();

            try
            {
                using (XmlTextReader reader = new XmlTextReader(filePath))
                {
                    reader.XmlResolver = null;
                    while (reader.Read())
                    {
                        //XmlNodeType型の取得
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            Boolean isRead = true;
                            string elementName = reader.LocalName;

                            if (readItems.Contains(elementName) == true)
                            {
                                ////指定のNameであれば要素の内容を取得

                                isRead = ReadElement(elementName, reader, ref target);

                                if (isRead == true) { names.Add(elementName); }
                            }
                        }
                    }
                }
                return names;

            }
            catch
            {
                MessageBox.Show(filePath + zR4Language.Res.ファイル読込みエラー_ID20979, zR4Language.Res.エラー_ID6859,
                   MessageBoxButtons.OK, MessageBoxIcon.Error);   // '"ファイルの読み込みエラー"
                return names;
            }
        }

        //======================================================================================================
        private static HashSet<string> ReadXmlNames(string filePath, ref zLNPara.ParameterTypes.ProcessCore target)
        {
            HashSet<string> names = new HashSet<string>();

            try
            {
                using (XmlTextReader reader = new XmlTextReader(filePath))
                {
                    reader.XmlResolver = null;
                    while (reader.Read())
                    {
                        //XmlNodeType型の取得
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            Boolean isRead = true;
                            string elementName = reader.LocalName;

                            isRead = ReadElement(elementName, reader, ref target);

                            if (isRead == true) { names.Add(elementName); }
                        }
                    }
                }
                return names;

            }
            catch
            {
                MessageBox.Show(filePath + zR4Language.Res.ファイル読込みエラー_ID20979, zR4Language.Res.エラー_ID6859,
                     MessageBoxButtons.OK, MessageBoxIcon.Error);   // '"ファイルの読み込みエラー"
                return names;
            }
        }

        private static HashSet<string> ReadXmlNamesFiltered(string filePath, HashSet<string> readItems, ref zLNPara.ParameterTypes.ProcessCore target)
        {
            HashSet<string> names = new HashSet<string>();

            try
            {
                using (XmlTextReader reader = new XmlTextReader(filePath))
                {
                    reader.XmlResolver = null;
                    while (reader.Read())
                    {
                        //XmlNodeType型の取得
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            Boolean isRead = true;
                            string elementName = reader.LocalName;

                            if (readItems.Contains(elementName) == true)
                            {
                                ////指定のNameであれば要素の内容を取得
                                isRead = ReadElement(elementName, reader, ref target);

                                if (isRead == true) { names.Add(elementName); }
                            }
                        }
                    }
                }
                return names;

            }
            catch
            {
                MessageBox.Show(filePath + zR4Language.Res.ファイル読込みエラー_ID20979, zR4Language.Res.エラー_ID6859,
                   MessageBoxButtons.OK, MessageBoxIcon.Error);   // '"ファイルの読み込みエラー"
                return names;
            }
        }

        //======================================================================================================
        private static HashSet<string> ReadXmlNames(string filePath, ref zLNPara.ParameterTypes.ProcessKakou target)
        {
            HashSet<string> names = new HashSet<string>();

            try
            {
                using (XmlTextReader reader = new XmlTextReader(filePath))
                {
                    reader.XmlResolver = null;
                    while (reader.Read())
                    {
                        //XmlNodeType型の取得
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            Boolean isRead = true;
                            string elementName = reader.LocalName;

                            isRead = ReadElement(elementName, reader, ref target);

                            if (isRead == true) { names.Add(elementName); }
                        }
                    }
                }
                return names;

            }
            catch
            {
                MessageBox.Show(filePath + zR4Language.Res.ファイル読込みエラー_ID20979, zR4Language.Res.エラー_ID6859,
                     MessageBoxButtons.OK, MessageBoxIcon.Error);   // '"ファイルの読み込みエラー"
                return names;
            }
        }

        private static HashSet<string> ReadXmlNamesFiltered(string filePath, HashSet<string> readItems, ref zLNPara.ParameterTypes.ProcessKakou target)
        {
            HashSet<string> names = new HashSet<string>();

            try
            {
                using (XmlTextReader reader = new XmlTextReader(filePath))
                {
                    reader.XmlResolver = null;
                    while (reader.Read())
                    {
                        //XmlNodeType型の取得
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            Boolean isRead = true;
                            string elementName = reader.LocalName;

                            if (readItems.Contains(elementName) == true)
                            {
                                ////指定のNameであれば要素の内容を取得

                                isRead = ReadElement(elementName, reader, ref target);

                                if (isRead == true) { names.Add(elementName); }
                            }
                        }
                    }
                }
                return names;

            }
            catch
            {
                MessageBox.Show(filePath + zR4Language.Res.ファイル読込みエラー_ID20979, zR4Language.Res.エラー_ID6859,
                     MessageBoxButtons.OK, MessageBoxIcon.Error);   // '"ファイルの読み込みエラー"
                return names;
            }
        }

        //======================================================================================================
        private static HashSet<string> ReadXmlNames(string filePath, ref zLNPara.ParameterTypes.ProcessKumi target)
        {
            HashSet<string> names = new HashSet<string>();

            try
            {
                using (XmlTextReader reader = new XmlTextReader(filePath))
                {
                    reader.XmlResolver = null;
                    while (reader.Read())
                    {
                        //XmlNodeType型の取得
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            Boolean isRead = true;
                            string elementName = reader.LocalName;

                            isRead = ReadElement(elementName, reader, ref target);

                            if (isRead == true) { names.Add(elementName); }
                        }
                    }
                }
                return names;

            }
            catch
            {
                MessageBox.Show(filePath + zR4Language.Res.ファイル読込みエラー_ID20979, zR4Language.Res.エラー_ID6859,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);   // '"ファイルの読み込みエラー"
                return names;
            }
        }

        private static HashSet<string> ReadXmlNamesFiltered(string filePath, HashSet<string> readItems, ref zLNPara.ParameterTypes.ProcessKumi target)
        {
            HashSet<string> names = new HashSet<string>();

            try
            {
                using (XmlTextReader reader = new XmlTextReader(filePath))
                {
                    reader.XmlResolver = null;
                    while (reader.Read())
                    {
                        //XmlNodeType型の取得
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            Boolean isRead = true;
                            string elementName = reader.LocalName;

                            if (readItems.Contains(elementName) == true)
                            {
                                ////指定のNameであれば要素の内容を取得

                                isRead = ReadElement(elementName, reader, ref target);

                                if (isRead == true) { names.Add(elementName); }
                            }
                        }
                    }
                }
                return names;

            }
            catch
            {
                MessageBox.Show(filePath + zR4Language.Res.ファイル読込みエラー_ID20979, zR4Language.Res.エラー_ID6859,
                   MessageBoxButtons.OK, MessageBoxIcon.Error);   // '"ファイルの読み込みエラー"
                return names;
            }
        }

        //======================================================================================================
        private static HashSet<string> ReadXmlNames(string filePath, ref zLNPara.ParameterTypes.ProcessBrs target)
        {
            HashSet<string> names = new HashSet<string>();

            try
            {
                using (XmlTextReader reader = new XmlTextReader(filePath))
                {
                    reader.XmlResolver = null;
                    while (reader.Read())
                    {
                        //XmlNodeType型の取得
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            Boolean isRead = true;
                            string elementName = reader.LocalName;

                            isRead = ReadElement(elementName, reader, ref target);

                            if (isRead == true) { names.Add(elementName); }
                        }
                    }
                }
                return names;

            }
            catch
            {
                MessageBox.Show(filePath + zR4Language.Res.ファイル読込みエラー_ID20979, zR4Language.Res.エラー_ID6859,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);   // '"ファイルの読み込みエラー"
                return names;
            }
        }

        private static HashSet<string> ReadXmlNamesFiltered(string filePath, HashSet<string> readItems, ref zLNPara.ParameterTypes.ProcessBrs target)
        {
            HashSet<string> names = new HashSet<string>();

            try
            {
                using (XmlTextReader reader = new XmlTextReader(filePath))
                {
                    reader.XmlResolver = null;
                    while (reader.Read())
                    {
                        //XmlNodeType型の取得
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            Boolean isRead = true;
                            string elementName = reader.LocalName;

                            if (readItems.Contains(elementName) == true)
                            {
                                ////指定のNameであれば要素の内容を取得

                                isRead = ReadElement(elementName, reader, ref target);

                                if (isRead == true) { names.Add(elementName); }
                            }
                        }
                    }
                }
                return names;

            }
            catch
            {
                MessageBox.Show(filePath + zR4Language.Res.ファイル読込みエラー_ID20979, zR4Language.Res.エラー_ID6859,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);   // '"ファイルの読み込みエラー"
                return names;
            }
        }

        //======================================================================================================
        private static HashSet<string> ReadXmlNames(string filePath, ref zLNPara.ParameterTypes.ProcessBrsKako target)
        {
            HashSet<string> names = new HashSet<string>();

            try
            {
                using (XmlTextReader reader = new XmlTextReader(filePath))
                {
                    reader.XmlResolver = null;
                    while (reader.Read())
                    {
                        //XmlNodeType型の取得
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            Boolean isRead = true;
                            string elementName = reader.LocalName;

                            isRead = ReadElement(elementName, reader, ref target);

                            if (isRead == true) { names.Add(elementName); }
                        }
                    }
                }
                return names;

            }
            catch
            {
                MessageBox.Show(filePath + zR4Language.Res.ファイル読込みエラー_ID20979, zR4Language.Res.エラー_ID6859,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);   // '"ファイルの読み込みエラー"
                return names;
            }
        }

        private static HashSet<string> ReadXmlNamesFiltered(string filePath, HashSet<string> readItems, ref zLNPara.ParameterTypes.ProcessBrsKako target)
        {
            HashSet<string> names = new HashSet<string>();

            try
            {
                using (XmlTextReader reader = new XmlTextReader(filePath))
                {
                    reader.XmlResolver = null;
                    while (reader.Read())
                    {
                        //XmlNodeType型の取得
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            Boolean isRead = true;
                            string elementName = reader.LocalName;

                            if (readItems.Contains(elementName) == true)
                            {
                                ////指定のNameであれば要素の内容を取得

                                isRead = ReadElement(elementName, reader, ref target);

                                if (isRead == true) { names.Add(elementName); }
                            }
                        }
                    }
                }
                return names;

            }
            catch
            {
                MessageBox.Show(filePath + zR4Language.Res.ファイル読込みエラー_ID20979, zR4Language.Res.エラー_ID6859,
                   MessageBoxButtons.OK, MessageBoxIcon.Error);   // '"ファイルの読み込みエラー"
                return names;
            }
        }

        //======================================================================================================
        private static HashSet<string> ReadXmlNames(string filePath, ref zLNPara.ParameterTypes.ProcessBrsKumi target)
        {
            HashSet<string> names = new HashSet<string>();

            try
            {
                using (XmlTextReader reader = new XmlTextReader(filePath))
                {
                    reader.XmlResolver = null;
                    while (reader.Read())
                    {
                        //XmlNodeType型の取得
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            Boolean isRead = true;
                            string elementName = reader.LocalName;

                            isRead = ReadElement(elementName, reader, ref target);

                            if (isRead == true) { names.Add(elementName); }
                        }
                    }
                }
                return names;

            }
            catch
            {
                MessageBox.Show(filePath + zR4Language.Res.ファイル読込みエラー_ID20979, zR4Language.Res.エラー_ID6859,
                     MessageBoxButtons.OK, MessageBoxIcon.Error);   // '"ファイルの読み込みエラー"
                return names;
            }
        }

        private static HashSet<string> ReadXmlNamesFiltered(string filePath, HashSet<string> readItems, ref zLNPara.ParameterTypes.ProcessBrsKumi target)
        {
            HashSet<string> names = new HashSet<string>();

            try
            {
                using (XmlTextReader reader = new XmlTextReader(filePath))
                {
                    reader.XmlResolver = null;
                    while (reader.Read())
                    {
                        //XmlNodeType型の取得
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            Boolean isRead = true;
                            string elementName = reader.LocalName;

                            if (readItems.Contains(elementName) == true)
                            {
                                ////指定のNameであれば要素の内容を取得

                                isRead = ReadElement(elementName, reader, ref target);

                                if (isRead == true) { names.Add(elementName); }
                            }
                        }
                    }
                }
                return names;

            }
            catch
            {
                MessageBox.Show(filePath + zR4Language.Res.ファイル読込みエラー_ID20979, zR4Language.Res.エラー_ID6859,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);   // '"ファイルの読み込みエラー"
                return names;
            }
        }

        //======================================================================================================
        private static HashSet<string> ReadXmlNames(string filePath, ref zLNPara.ParameterTypes.ProcessPurKako target)
        {
            HashSet<string> names = new HashSet<string>();

            try
            {
                using (XmlTextReader reader = new XmlTextReader(filePath))
                {
                    reader.XmlResolver = null;
                    while (reader.Read())
                    {
                        //XmlNodeType型の取得
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            Boolean isRead = true;
                            string elementName = reader.LocalName;

                            isRead = ReadElement(elementName, reader, ref target);

                            if (isRead == true) { names.Add(elementName); }
                        }
                    }
                }
                return names;

            }
            catch
            {
                MessageBox.Show(filePath + zR4Language.Res.ファイル読込みエラー_ID20979, zR4Language.Res.エラー_ID6859,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);   // '"ファイルの読み込みエラー"
                return names;
            }
        }

        private static HashSet<string> ReadXmlNamesFiltered(string filePath, HashSet<string> readItems, ref zLNPara.ParameterTypes.ProcessPurKako target)
        {
            HashSet<string> names = new HashSet<string>();

            try
            {
                using (XmlTextReader reader = new XmlTextReader(filePath))
                {
                    reader.XmlResolver = null;
                    while (reader.Read())
                    {
                        //XmlNodeType型の取得
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            Boolean isRead = true;
                            string elementName = reader.LocalName;

                            if (readItems.Contains(elementName) == true)
                            {
                                ////指定のNameであれば要素の内容を取得

                                isRead = ReadElement(elementName, reader, ref target);

                                if (isRead == true) { names.Add(elementName); }
                            }
                        }
                    }
                }
                return names;

            }
            catch
            {
                MessageBox.Show(filePath + zR4Language.Res.ファイル読込みエラー_ID20979, zR4Language.Res.エラー_ID6859,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);   // '"ファイルの読み込みエラー"
                return names;
            }
        }

        //======================================================================================================
        private static HashSet<string> ReadXmlNames(string filePath, ref zLNPara.ParameterTypes.InspectMake target)
        {
            HashSet<string> names = new HashSet<string>();

            try
            {
                using (XmlTextReader reader = new XmlTextReader(filePath))
                {
                    reader.XmlResolver = null;
                    while (reader.Read())
                    {
                        //XmlNodeType型の取得
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            Boolean isRead = true;
                            string elementName = reader.LocalName;

                            isRead = ReadElement(elementName, reader, ref target);

                            if (isRead == true) { names.Add(elementName); }
                        }
                    }
                }
                return names;

            }
            catch
            {
                MessageBox.Show(filePath + zR4Language.Res.ファイル読込みエラー_ID20979, zR4Language.Res.エラー_ID6859,
                   MessageBoxButtons.OK, MessageBoxIcon.Error);   // '"ファイルの読み込みエラー"
                return names;
            }
        }

        private static HashSet<string> ReadXmlNamesFiltered(string filePath, HashSet<string> readItems, ref zLNPara.ParameterTypes.InspectMake target)
        {
            HashSet<string> names = new HashSet<string>();

            try
            {
                using (XmlTextReader reader = new XmlTextReader(filePath))
                {
                    reader.XmlResolver = null;
                    while (reader.Read())
                    {
                        //XmlNodeType型の取得
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            Boolean isRead = true;
                            string elementName = reader.LocalName;

                            if (readItems.Contains(elementName) == true)
                            {
                                ////指定のNameであれば要素の内容を取得

                                isRead = ReadElement(elementName, reader, ref target);

                                if (isRead == true) { names.Add(elementName); }
                            }
                        }
                    }
                }
                return names;

            }
            catch
            {
                MessageBox.Show(filePath + zR4Language.Res.ファイル読込みエラー_ID20979, zR4Language.Res.エラー_ID6859,
                     MessageBoxButtons.OK, MessageBoxIcon.Error);   // '"ファイルの読み込みエラー"
                return names;
            }
        }

        //======================================================================================================
        private static HashSet<string> ReadXmlNames(string filePath, ref zLNPara.ParameterTypes.ProcessDbcKako target)
        {
            HashSet<string> names = new HashSet<string>();

            try
            {
                using (XmlTextReader reader = new XmlTextReader(filePath))
                {
                    reader.XmlResolver = null;
                    while (reader.Read())
                    {
                        //XmlNodeType型の取得
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            Boolean isRead = true;
                            string elementName = reader.LocalName;

                            isRead = ReadElement(elementName, reader, ref target);

                            if (isRead == true) { names.Add(elementName); }
                        }
                    }
                }
                return names;

            }
            catch
            {
                MessageBox.Show(filePath + zR4Language.Res.ファイル読込みエラー_ID20979, zR4Language.Res.エラー_ID6859,
                  MessageBoxButtons.OK, MessageBoxIcon.Error);   // '"ファイルの読み込みエラー"
                return names;
            }
        }

        private static HashSet<string> ReadXmlNamesFiltered(string filePath, HashSet<string> readItems, ref zLNPara.ParameterTypes.ProcessDbcKako target)
        {
            HashSet<string> names = new HashSet<string>();

            try
            {
                using (XmlTextReader reader = new XmlTextReader(filePath))
                {
                    reader.XmlResolver = null;
                    while (reader.Read())
                    {
                        //XmlNodeType型の取得
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            Boolean isRead = true;
                            string elementName = reader.LocalName;

                            if (readItems.Contains(elementName) == true)
                            {
                                ////指定のNameであれば要素の内容を取得

                                isRead = ReadElement(elementName, reader, ref target);

                                if (isRead == true) { names.Add(elementName); }
                            }
                        }
                    }
                }
                return names;

            }
            catch
            {
                MessageBox.Show(filePath + zR4Language.Res.ファイル読込みエラー_ID20979, zR4Language.Res.エラー_ID6859,
                       MessageBoxButtons.OK, MessageBoxIcon.Error);   // '"ファイルの読み込みエラー"
                return names;
            }
        }

        //======================================================================================================
        private static HashSet<string> ReadXmlNames(string filePath, ref zLNPara.ParameterTypes.ProcessPurKako2 target)
        {
            HashSet<string> names = new HashSet<string>();

            try
            {
                using (XmlTextReader reader = new XmlTextReader(filePath))
                {
                    reader.XmlResolver = null;
                    while (reader.Read())
                    {
                        //XmlNodeType型の取得
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            Boolean isRead = true;
                            string elementName = reader.LocalName;

                            isRead = ReadElement(elementName, reader, ref target);

                            if (isRead == true) { names.Add(elementName); }
                        }
                    }
                }
                return names;

            }
            catch
            {
                MessageBox.Show(filePath + zR4Language.Res.ファイル読込みエラー_ID20979, zR4Language.Res.エラー_ID6859,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);   // '"ファイルの読み込みエラー"
                return names;
            }
        }

    }
}
