/*
 * Loads and saves drawing-process parameter sets as XML files named "LNP-" plus a kind name, an
 * optional user suffix and ".Xml". Each xRead_ method builds that file name and asks
 * pmtd_Get_FilePath for a full path. Only when that call reports success does the method hand the
 * path and the caller's ref object to a reader helper; it returns that helper's set of names, or
 * else an empty set. Overloads that take vhsReadItem pass it on to filtered helpers. The xWrite_
 * methods create the target folder and write one object as an indented UTF-8 document with a fixed
 * root element and one child element per field. Convert_ProcessCore uses both sides to move legacy
 * core settings into separate column and detail files.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;//DllImport

namespace LN
{
	/// <summary>
	/// LN Para
	/// </summary>
	public partial class zLNPara
	{
		#region Publics_Common共用変数
		#endregion
		#region Publics_xRead ファイル読み込み
		/// <summary>間柱加工図2(PH301)
		/// </summary>
		public static HashSet<string> xRead_ProcessPurKako2(string vstrPath, string vstrUserFileName
										, ref ParameterTypes.ProcessPurKako2 robjProcessPurKako2)
		{
			// The result starts as a fresh empty set. When no file is found the caller gets this
			// empty set back, and robjProcessPurKako2 is not touched by this method.
			HashSet<string> mhsReadItem = new HashSet<string>();
			string mstrPath_FileName;

			// The suffix is appended directly before ".Xml", so vstrUserFileName "A" gives
			// "LNP-ProcessPurKako2A.Xml". mstrPath_FileName is only used when the call returns
			// true.
			if (pmtd_Get_FilePath(vstrPath, "LNP-ProcessPurKako2" + vstrUserFileName + ".Xml", out mstrPath_FileName))
			{
				// This overload reads without a filter set. ReadXmlNames receives the object by
				// ref, so it may change or replace the caller's instance, and the set it returns
				// becomes the result.
				mhsReadItem = ReadXmlNames(mstrPath_FileName, ref robjProcessPurKako2);
			}
			// Either the helper's set or the untouched empty set from the start of the method.
			return mhsReadItem;
		}
		/// <summary>補強板(PH351)
		/// </summary>
		public static HashSet<string> xRead_ProcessHK(string vstrPath, string vstrUserFileName
										, ref ParameterTypes.ProcessHK robjProcessHK)
		{
			HashSet<string> mhsReadItem = new HashSet<string>();
			string mstrPath_FileName;

			if (pmtd_Get_FilePath(vstrPath, "LNP-ProcessHK" + vstrUserFileName + ".Xml", out mstrPath_FileName))
			{
				// ProcessHK, ProcessTK, ProcessFlgBrs and ProcessColCut are read with
				// LoadElementNames rather than ReadXmlNames. The file-name pattern and the
				// empty-set fallback are the same as in the method above.
				mhsReadItem = LoadElementNames(mstrPath_FileName, ref robjProcessHK);
			}
			return mhsReadItem;
		}
		/// <summary>ｺｰﾅｰﾌﾟﾚｰﾄ加工図(PH37)
		/// </summary>
		public static HashSet<string> xRead_ProcessTK(string vstrPath, string vstrUserFileName
										, ref ParameterTypes.ProcessTK robjProcessTK)
		{
			HashSet<string> mhsReadItem = new HashSet<string>();
			string mstrPath_FileName;

			if (pmtd_Get_FilePath(vstrPath, "LNP-ProcessTK" + vstrUserFileName + ".Xml", out mstrPath_FileName))
			{
				// Same pattern for the TK file; only the kind name in the file name and the ref
				// type differ.
				mhsReadItem = LoadElementNames(mstrPath_FileName, ref robjProcessTK);
			}
			return mhsReadItem;
		}
		/// <summary>母屋(PH51)
		/// </summary>
		public static HashSet<string> xRead_ProcessFlgBrs(string vstrPath, string vstrUserFileName
										, ref ParameterTypes.ProcessFlgBrs robjProcessFlgBrs)
		{
			HashSet<string> mhsReadItem = new HashSet<string>();
			string mstrPath_FileName;

			if (pmtd_Get_FilePath(vstrPath, "LNP-ProcessFlgBrs" + vstrUserFileName + ".Xml", out mstrPath_FileName))
			{
				// Same pattern for the FlgBrs file.
				mhsReadItem = LoadElementNames(mstrPath_FileName, ref robjProcessFlgBrs);
			}
			return mhsReadItem;
		}
		/// <summary>柱の切り板図2検査
		/// </summary>
		public static HashSet<string> xRead_ProcessColCut(string vstrPath, string vstrUserFileName
										, ref ParameterTypes.ProcessColCut robjProcessColCut)
		{
			HashSet<string> mhsReadItem = new HashSet<string>();
			string mstrPath_FileName;

			if (pmtd_Get_FilePath(vstrPath, "LNP-ProcessColCut" + vstrUserFileName + ".Xml", out mstrPath_FileName))
			{
				// Same pattern for the ColCut file.
				mhsReadItem = LoadElementNames(mstrPath_FileName, ref robjProcessColCut);
			}
			return mhsReadItem;
		}
		#endregion

		#region xRead_Common共用Process
		/// <summary>共通情報取得
		/// </summary>
		public static HashSet<string> xRead_ProcessCommon(string vstrPath, string vstrUserFileName
										, HashSet<string> vhsReadItem, ref ParameterTypes.ProcessCommon robjProcessCommon)
		{
			HashSet<string> mhsReadItem = new HashSet<string>();
			string mstrPath_FileName;

			// From here on, each overload also takes vhsReadItem, a set supplied by the caller.
			// These methods do not inspect or change that set themselves.
			if (pmtd_Get_FilePath(vstrPath, "LNP-ProcessCommon" + vstrUserFileName + ".Xml", out mstrPath_FileName))
			{
				// vhsReadItem is passed unchanged to ReadXmlNamesFiltered, which decides how it
				// narrows the read. The set that helper returns becomes the result.
				mhsReadItem = ReadXmlNamesFiltered(mstrPath_FileName, vhsReadItem, ref robjProcessCommon);
			}
			return mhsReadItem;
		}
		/// <summary>切梁オフィス検査情報取得
		/// </summary>
		public static HashSet<string> xRead_ProcessCutOff(string vstrPath, string vstrUserFileName
										, HashSet<string> vhsReadItem, ref ParameterTypes.ProcessCutOff robjProcessCutOff)
		{
			HashSet<string> mhsReadItem = new HashSet<string>();
			string mstrPath_FileName;

			if (pmtd_Get_FilePath(vstrPath, "LNP-ProcessCutOff" + vstrUserFileName + ".Xml", out mstrPath_FileName))
			{
				// Same filtered read for the CutOff file. Its written counterpart is
				// xWrite_LnData_ProcessCutOff, which saves without a user suffix.
				mhsReadItem = ReadXmlNamesFiltered(mstrPath_FileName, vhsReadItem, ref robjProcessCutOff);
			}
			return mhsReadItem;
		}

		/// <summary>小端描き【鉄筋検討】取得
		/// </summary>
		public static HashSet<string> xRead_ProcessDice(string vstrPath, string vstrUserFileName
										, HashSet<string> vhsReadItem, ref ParameterTypes.ProcessDice robjProcessDice)
		{
			HashSet<string> mhsReadItem = new HashSet<string>();
			string mstrPath_FileName;

			if (pmtd_Get_FilePath(vstrPath, "LNP-ProcessDice" + vstrUserFileName + ".Xml", out mstrPath_FileName))
			{
				// Same filtered read for the Dice file.
				mhsReadItem = ReadXmlNamesFiltered(mstrPath_FileName, vhsReadItem, ref robjProcessDice);
			}
			return mhsReadItem;
		}

		/// <summary>コラム・小梁基準線上検討図情報
		/// </summary>
		public static HashSet<string> xRead_ProcessCore(string vstrPath, string vstrUserFileName
										, HashSet<string> vhsReadItem, ref ParameterTypes.ProcessCore robjProcessCore)
		{
			HashSet<string> mhsReadItem = new HashSet<string>();
			string mstrPath_FileName;

			if (pmtd_Get_FilePath(vstrPath, "LNP-ProcessCore" + vstrUserFileName + ".Xml", out mstrPath_FileName))
			{
				// Filtered read of a suffixed core file, unlike the overload below, which takes
				// neither a suffix nor a filter set.
				mhsReadItem = ReadXmlNamesFiltered(mstrPath_FileName, vhsReadItem, ref robjProcessCore);
			}
			return mhsReadItem;
		}
		/// <summary>コラム・小梁基準線上検討図情報
		/// </summary>
		public static HashSet<string> xRead_ProcessCore(string vstrPath, ref ParameterTypes.ProcessCore robjProcessCore)
		{
			HashSet<string> mhsReadItem = new HashSet<string>();
			string mstrPath_FileName;

			// This overload always looks for the fixed name "LNP-ProcessCore.Xml" and reads it
			// with ReadXmlNames. Convert_ProcessCore calls it to get both the legacy values and
			// the set of names found, which it then checks for CoreDbcPiece.
			if (pmtd_Get_FilePath(vstrPath, "LNP-ProcessCore.Xml", out mstrPath_FileName))
			{
				mhsReadItem = ReadXmlNames(mstrPath_FileName, ref robjProcessCore);
			}
			return mhsReadItem;
		}
		/// <summary>コラム・小梁基準線上検討図情報(詳細)
		/// </summary>
		public static HashSet<string> xRead_ProcessCore_Detail(string vstrPath, string vstrUserFileName
										, HashSet<string> vhsReadItem, ref ParameterTypes.Detail robjProcessCore_Detail)
		{
			HashSet<string> mhsReadItem = new HashSet<string>();
			string mstrPath_FileName;

			if (pmtd_Get_FilePath(vstrPath, "LNP-ProcessCore_Detail" + vstrUserFileName + ".Xml", out mstrPath_FileName))
			{
				// Detail settings use ParseDetailFileFiltered. xRead_ProcessKumi_Detail reads the
				// same Detail type from a different file name, so the two share a type but not a
				// file.
				mhsReadItem = ParseDetailFileFiltered(mstrPath_FileName, vhsReadItem, ref robjProcessCore_Detail);
			}
			return mhsReadItem;
		}
		/// <summary>コラム・小梁基準線上検討図情報(柱)
		/// </summary>
		public static HashSet<string> xRead_ProcessCore_Column(string vstrPath, string vstrUserFileName
										, HashSet<string> vhsReadItem, ref ParameterTypes.Column robjProcessCore_Column)
		{
			HashSet<string> mhsReadItem = new HashSet<string>();
			string mstrPath_FileName;

			if (pmtd_Get_FilePath(vstrPath, "LNP-ProcessCore_Column" + vstrUserFileName + ".Xml", out mstrPath_FileName))
			{
				// Column settings go through LoadColumnFileFiltered. xRead_ProcessKumi_Column
				// reads the same Column type from the "LNP-ProcessKumi_Column" file.
				mhsReadItem = LoadColumnFileFiltered(mstrPath_FileName, vhsReadItem, ref robjProcessCore_Column);
			}
			return mhsReadItem;
		}
		/// <summary>加工図オプション
		/// </summary>
		public static HashSet<string> xRead_ProcessKakou(string vstrPath, string vstrUserFileName
										, HashSet<string> vhsReadItem, ref ParameterTypes.ProcessKakou robjProcessKakou)
		{
			HashSet<string> mhsReadItem = new HashSet<string>();
			string mstrPath_FileName;

			if (pmtd_Get_FilePath(vstrPath, "LNP-ProcessKakou" + vstrUserFileName + ".Xml", out mstrPath_FileName))
			{
				// Filtered read of the Kakou options file.
				mhsReadItem = ReadXmlNamesFiltered(mstrPath_FileName, vhsReadItem, ref robjProcessKakou);
			}
			return mhsReadItem;
		}
		/// <summary>組立図オプション
		/// </summary>
		public static HashSet<string> xRead_ProcessKumi(string vstrPath, string vstrUserFileName
										, HashSet<string> vhsReadItem, ref ParameterTypes.ProcessKumi robjProcessKumi)
		{
			HashSet<string> mhsReadItem = new HashSet<string>();
			string mstrPath_FileName;

			if (pmtd_Get_FilePath(vstrPath, "LNP-ProcessKumi" + vstrUserFileName + ".Xml", out mstrPath_FileName))
			{
				// Filtered read of the Kumi options file.
				mhsReadItem = ReadXmlNamesFiltered(mstrPath_FileName, vhsReadItem, ref robjProcessKumi);
			}
			return mhsReadItem;
		}
		/// <summary>母屋
		/// </summary>
		public static HashSet<string> xRead_ProcessBrs(string vstrPath, string vstrUserFileName
										, HashSet<string> vhsReadItem, ref ParameterTypes.ProcessBrs robjProcessBrs)
		{
			HashSet<string> mhsReadItem = new HashSet<string>();
			string mstrPath_FileName;

			if (pmtd_Get_FilePath(vstrPath, "LNP-ProcessBrs" + vstrUserFileName + ".Xml", out mstrPath_FileName))
			{
				// The Brs, BrsKako and BrsKumi readers differ only in kind name and ref type.
				mhsReadItem = ReadXmlNamesFiltered(mstrPath_FileName, vhsReadItem, ref robjProcessBrs);
			}
			return mhsReadItem;
		}
		/// <summary>母屋加工図
		/// </summary>
		public static HashSet<string> xRead_ProcessBrsKako(string vstrPath, string vstrUserFileName
										, HashSet<string> vhsReadItem, ref ParameterTypes.ProcessBrsKako robjProcessBrsKako)
		{
			HashSet<string> mhsReadItem = new HashSet<string>();
			string mstrPath_FileName;

			if (pmtd_Get_FilePath(vstrPath, "LNP-ProcessBrsKako" + vstrUserFileName + ".Xml", out mstrPath_FileName))
			{
				mhsReadItem = ReadXmlNamesFiltered(mstrPath_FileName, vhsReadItem, ref robjProcessBrsKako);
			}
			return mhsReadItem;
		}
		/// <summary>母屋組立図
		/// </summary>
		public static HashSet<string> xRead_ProcessBrsKumi(string vstrPath, string vstrUserFileName
										, HashSet<string> vhsReadItem, ref ParameterTypes.ProcessBrsKumi robjProcessBrsKumi)
		{
			HashSet<string> mhsReadItem = new HashSet<string>();
			string mstrPath_FileName;

			if (pmtd_Get_FilePath(vstrPath, "LNP-ProcessBrsKumi" + vstrUserFileName + ".Xml", out mstrPath_FileName))
			{
				mhsReadItem = ReadXmlNamesFiltered(mstrPath_FileName, vhsReadItem, ref robjProcessBrsKumi);
			}
			return mhsReadItem;
		}
		/// <summary>間柱加工図
		/// </summary>
		public static HashSet<string> xRead_ProcessPurKako(string vstrPath, string vstrUserFileName
										, HashSet<string> vhsReadItem, ref ParameterTypes.ProcessPurKako robjProcessPurKako)
		{
			HashSet<string> mhsReadItem = new HashSet<string>();
			string mstrPath_FileName;

			if (pmtd_Get_FilePath(vstrPath, "LNP-ProcessPurKako" + vstrUserFileName + ".Xml", out mstrPath_FileName))
			{
				// The PurKako file is read with ReadXmlNamesFiltered, while PurKako2 further down
				// uses LoadElementNames.
				mhsReadItem = ReadXmlNamesFiltered(mstrPath_FileName, vhsReadItem, ref robjProcessPurKako);
			}
			return mhsReadItem;
		}
		/// <summary>帳票作成検査情報取得
		/// </summary>
		public static HashSet<string> xRead_InspectMake(string vstrPath, string vstrUserFileName
										, HashSet<string> vhsReadItem, ref ParameterTypes.InspectMake robjInspectMake)
		{
			HashSet<string> mhsReadItem = new HashSet<string>();
			string mstrPath_FileName;

			if (pmtd_Get_FilePath(vstrPath, "LNP-InspectMake" + vstrUserFileName + ".Xml", out mstrPath_FileName))
			{
				// Filtered read of the InspectMake file.
				mhsReadItem = ReadXmlNamesFiltered(mstrPath_FileName, vhsReadItem, ref robjInspectMake);
			}
			return mhsReadItem;
		}
		/// <summary>小梁ﾌﾟﾚｾｯﾄの設定
		/// </summary>
		public static HashSet<string> xRead_ProcessKumi_Detail(string vstrPath, string vstrUserFileName
										, HashSet<string> vhsReadItem, ref ParameterTypes.Detail robjProcessKumi_Detail)
		{
			HashSet<string> mhsReadItem = new HashSet<string>();
			string mstrPath_FileName;

			if (pmtd_Get_FilePath(vstrPath, "LNP-ProcessKumi_Detail" + vstrUserFileName + ".Xml", out mstrPath_FileName))
			{
				// Same Detail reader as the core detail file, pointed at the Kumi detail file.
				mhsReadItem = ParseDetailFileFiltered(mstrPath_FileName, vhsReadItem, ref robjProcessKumi_Detail);
			}
			return mhsReadItem;
		}
		/// <summary>ｺﾗﾑﾌﾟﾚｾｯﾄの設定
		/// </summary>
		public static HashSet<string> xRead_ProcessKumi_Column(string vstrPath, string vstrUserFileName
										, HashSet<string> vhsReadItem, ref ParameterTypes.Column robjProcessKumi_Column)
		{
			HashSet<string> mhsReadItem = new HashSet<string>();
			string mstrPath_FileName;

			if (pmtd_Get_FilePath(vstrPath, "LNP-ProcessKumi_Column" + vstrUserFileName + ".Xml", out mstrPath_FileName))
			{
				// Same Column reader as the core column file, pointed at the Kumi column file.
				mhsReadItem = LoadColumnFileFiltered(mstrPath_FileName, vhsReadItem, ref robjProcessKumi_Column);
			}
			return mhsReadItem;
		}
		/// <summary>梁の加工帳
		/// </summary>
		public static HashSet<string> xRead_ProcessDbcKako(string vstrPath, string vstrUserFileName
										, HashSet<string> vhsReadItem, ref ParameterTypes.ProcessDbcKako robjProcessDbcKako)
		{
			HashSet<string> mhsReadItem = new HashSet<string>();
			string mstrPath_FileName;

			if (pmtd_Get_FilePath(vstrPath, "LNP-ProcessDbcKako" + vstrUserFileName + ".Xml", out mstrPath_FileName))
			{
				// Filtered read of the DbcKako file.
				mhsReadItem = ReadXmlNamesFiltered(mstrPath_FileName, vhsReadItem, ref robjProcessDbcKako);
			}
			return mhsReadItem;
		}
		/// <summary>間柱加工図2(PH301)
		/// </summary>
		public static HashSet<string> xRead_ProcessPurKako2(string vstrPath, string vstrUserFileName
										, HashSet<string> vhsReadItem, ref ParameterTypes.ProcessPurKako2 robjProcessPurKako2)
		{
			HashSet<string> mhsReadItem = new HashSet<string>();
			string mstrPath_FileName;

			if (pmtd_Get_FilePath(vstrPath, "LNP-ProcessPurKako2" + vstrUserFileName + ".Xml", out mstrPath_FileName))
			{
				// This overload calls the LoadElementNames overload that takes vhsReadItem. The
				// earlier xRead_ProcessPurKako2 with the same file name calls ReadXmlNames
				// instead, so which reader runs depends only on whether the caller supplies
				// vhsReadItem.
				mhsReadItem = LoadElementNames(mstrPath_FileName, vhsReadItem, ref robjProcessPurKako2);
			}
			return mhsReadItem;
		}
		/// <summary>補強板(PH351)
		/// </summary>
		public static HashSet<string> xRead_ProcessHK(string vstrPath, string vstrUserFileName
										, HashSet<string> vhsReadItem, ref ParameterTypes.ProcessHK robjProcessHK)
		{
			HashSet<string> mhsReadItem = new HashSet<string>();
			string mstrPath_FileName;

			if (pmtd_Get_FilePath(vstrPath, "LNP-ProcessHK" + vstrUserFileName + ".Xml", out mstrPath_FileName))
			{
				// The filtered HK, TK, FlgBrs and ColCut overloads below mirror their unfiltered
				// twins at the top of the class and add only the vhsReadItem argument.
				mhsReadItem = LoadElementNames(mstrPath_FileName, vhsReadItem, ref robjProcessHK);
			}
			return mhsReadItem;
		}
		/// <summary>ｺｰﾅｰﾌﾟﾚｰﾄ加工図(PH37)
		/// </summary>
		public static HashSet<string> xRead_ProcessTK(string vstrPath, string vstrUserFileName
										, HashSet<string> vhsReadItem, ref ParameterTypes.ProcessTK robjProcessTK)
		{
			HashSet<string> mhsReadItem = new HashSet<string>();
			string mstrPath_FileName;

			if (pmtd_Get_FilePath(vstrPath, "LNP-ProcessTK" + vstrUserFileName + ".Xml", out mstrPath_FileName))
			{
				mhsReadItem = LoadElementNames(mstrPath_FileName, vhsReadItem, ref robjProcessTK);
			}
			return mhsReadItem;
		}
		/// <summary>母屋(PH51)
		/// </summary>
		public static HashSet<string> xRead_ProcessFlgBrs(string vstrPath, string vstrUserFileName
										, HashSet<string> vhsReadItem, ref ParameterTypes.ProcessFlgBrs robjProcessFlgBrs)
		{
			HashSet<string> mhsReadItem = new HashSet<string>();
			string mstrPath_FileName;

			if (pmtd_Get_FilePath(vstrPath, "LNP-ProcessFlgBrs" + vstrUserFileName + ".Xml", out mstrPath_FileName))
			{
				mhsReadItem = LoadElementNames(mstrPath_FileName, vhsReadItem, ref robjProcessFlgBrs);
			}
			return mhsReadItem;
		}
		/// <summary>柱の切り板図2検査
		/// </summary>
		public static HashSet<string> xRead_ProcessColCut(string vstrPath, string vstrUserFileName
										, HashSet<string> vhsReadItem, ref ParameterTypes.ProcessColCut robjProcessColCut)
		{
			HashSet<string> mhsReadItem = new HashSet<string>();
			string mstrPath_FileName;

			if (pmtd_Get_FilePath(vstrPath, "LNP-ProcessColCut" + vstrUserFileName + ".Xml", out mstrPath_FileName))
			{
				mhsReadItem = LoadElementNames(mstrPath_FileName, vhsReadItem, ref robjProcessColCut);
			}
			return mhsReadItem;
		}
		#endregion

		#region xWrite_Common
		/// <summary>切梁オフィス検査情報登録
		/// </summary>
		public static void xWrite_LnData_ProcessCutOff(string vstrFolder, ParameterTypes.ProcessCutOff vobjPara)
		{
			// The folder is created only when absent. Directory.CreateDirectory also creates any
			// missing parent folders.
			if (!Directory.Exists(vstrFolder)) Directory.CreateDirectory(vstrFolder);

			// vstrFolder is joined to the file name with no separator, so it must already end with
			// one; a folder string "Out" would give "OutLNP-ProcessCutOff.Xml". No user suffix is
			// added, so this always writes the base cut-off file.
			string mstrPath_FileName = vstrFolder + "LNP-ProcessCutOff.Xml";
			// Constructing XmlTextWriter with a path creates the file or overwrites an existing
			// one. The UTF-8 encoding is declared in the header written by WriteStartDocument.
			System.Xml.XmlTextWriter writer = new System.Xml.XmlTextWriter(mstrPath_FileName, System.Text.Encoding.UTF8);

			writer.Formatting = System.Xml.Formatting.Indented;
			writer.WriteStartDocument();
			// The root element is named Connect. The xsi and xsd namespace declarations are
			// written as ordinary attributes on it.
			writer.WriteStartElement("Connect");
			writer.WriteAttributeString("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
			writer.WriteAttributeString("xmlns:xsd", "http://www.w3.org/2001/XMLSchema");

			// All child elements come from WriteCutOffElements, which only needs the XmlWriter
			// base type.
			WriteCutOffElements(vobjPara, writer);

			writer.WriteEndElement();
			writer.WriteEndDocument();
			// WriteEndElement and WriteEndDocument must come before Close so that the root element
			// is closed in the output. Close then flushes and releases the file.
			writer.Close();
		}
		/// <summary>
		/// Writes one element per ProcessCutOff field, in a fixed order, under whatever element is
		/// currently open. CutDetFileName and CutFolder are passed to WriteValue as they are; every
		/// other field is converted with ToString first.
		/// </summary>
		private static void WriteCutOffElements(ParameterTypes.ProcessCutOff vobjPara, System.Xml.XmlWriter writer)
		{
			writer.WriteStartElement("CutDetFileName");
			writer.WriteValue(vobjPara.CutDetFileName);
			writer.WriteEndElement();
			writer.WriteStartElement("CutFolder");
			writer.WriteValue(vobjPara.CutFolder);
			writer.WriteEndElement();

			// From here on, values are written as their ToString text, so an enum field appears as
			// its member name rather than its number.
			writer.WriteStartElement("CutPairViewMode");
			writer.WriteValue(vobjPara.CutPairViewMode.ToString());
			writer.WriteEndElement();
			writer.WriteStartElement("CutGirViewMode");
			writer.WriteValue(vobjPara.CutGirViewMode.ToString());
			writer.WriteEndElement();
			writer.WriteStartElement("CutTubeCoreView");
			writer.WriteValue(vobjPara.CutTubeCoreView.ToString());
			writer.WriteEndElement();
			writer.WriteStartElement("CutJointCompModeCol");
			writer.WriteValue(vobjPara.CutJointCompModeCol.ToString());
			writer.WriteEndElement();
			writer.WriteStartElement("CutJointCompModeGir");
			writer.WriteValue(vobjPara.CutJointCompModeGir.ToString());
			writer.WriteEndElement();
			writer.WriteStartElement("CutConsLR");
			writer.WriteValue(vobjPara.CutConsLR.ToString());
			writer.WriteEndElement();
			writer.WriteStartElement("CutConsUD");
			writer.WriteValue(vobjPara.CutConsUD.ToString());
			writer.WriteEndElement();
			writer.WriteStartElement("CutFugoConsMode");
			writer.WriteValue(vobjPara.CutFugoConsMode.ToString());
			writer.WriteEndElement();
			writer.WriteStartElement("CutBzaiRectView");
			writer.WriteValue(vobjPara.CutBzaiRectView.ToString());
			writer.WriteEndElement();
			writer.WriteStartElement("CutBzaiEdgeChange");
			writer.WriteValue(vobjPara.CutBzaiEdgeChange.ToString());
			writer.WriteEndElement();
			writer.WriteStartElement("CutBzaiEdgeAngle");
			writer.WriteValue(vobjPara.CutBzaiEdgeAngle.ToString());
			writer.WriteEndElement();
			writer.WriteStartElement("CutAbbLineViewMode");
			writer.WriteValue(vobjPara.CutAbbLineViewMode.ToString());
			writer.WriteEndElement();
			writer.WriteStartElement("CutFlgKirikakiView");
			writer.WriteValue(vobjPara.CutFlgKirikakiView.ToString());
			writer.WriteEndElement();
			writer.WriteStartElement("CutWebKirikakiDimView");
			writer.WriteValue(vobjPara.CutWebKirikakiDimView.ToString());
			writer.WriteEndElement();
			writer.WriteStartElement("CutDimLPos");
			writer.WriteValue(vobjPara.CutDimLPos.ToString());
			writer.WriteEndElement();
			writer.WriteStartElement("CutCoreViewMode");
			writer.WriteValue(vobjPara.CutCoreViewMode.ToString());
			writer.WriteEndElement();
			writer.WriteStartElement("CutRHWork");
			writer.WriteValue(vobjPara.CutRHWork.ToString());
			writer.WriteEndElement();
			writer.WriteStartElement("CutDimKaisakiH");
			writer.WriteValue(vobjPara.CutDimKaisakiH.ToString());
			writer.WriteEndElement();
			writer.WriteStartElement("CutAreaCollect");
			writer.WriteValue(vobjPara.CutAreaCollect.ToString());
			writer.WriteEndElement();
			writer.WriteStartElement("CutPaintCollect");
			writer.WriteValue(vobjPara.CutPaintCollect.ToString());
			writer.WriteEndElement();
			writer.WriteStartElement("CutNodeCollect");
			writer.WriteValue(vobjPara.CutNodeCollect.ToString());
			writer.WriteEndElement();
			writer.WriteStartElement("CutGrpCollect");
			writer.WriteValue(vobjPara.CutGrpCollect.ToString());
			writer.WriteEndElement();

			// BuildCollect and ShipCollect lack the Cut prefix but belong to the same
			// ProcessCutOff record. They are written last.
			writer.WriteStartElement("BuildCollect");
			writer.WriteValue(vobjPara.BuildCollect.ToString());
			writer.WriteEndElement();
			writer.WriteStartElement("ShipCollect");
			writer.WriteValue(vobjPara.ShipCollect.ToString());
			writer.WriteEndElement();
		}
		#endregion


		/// <summary>
		/// Migrates legacy core settings. It reads the old single ProcessCore file, and when the
		/// separate column or detail file is not found, it builds that file from the legacy values
		/// and older readers. The new objects are stored in the class-level ProcessCore_Column and
		/// ProcessCore_Detail, and the files are written to the LNP-Para input folder.
		/// </summary>
		public static void Convert_ProcessCore()
		{
			// The target folder is the project input folder combined with "LNP-Para" through
			// zDLFile.AddFolderYen. The xWrite_ methods append their file names directly to this
			// string.
			string mstrFolder = SteelFrame.ProjectInfo.Sysp1.Input + Geometry.zDLFile.AddFolderYen("LNP-Para");
			ParameterTypes.ProcessCore mobjPC = new ParameterTypes.ProcessCore();
			// Reads the legacy ProcessCore file with no suffix or filter. The returned set tells
			// which names were present in that file.
			HashSet<string> mhsKey = xRead_ProcessCore("", ref mobjPC);

			// The presence of the CoreDbcPiece name marks a file from before migration. Without
			// it, no column file is built from mobjPC, even though mobjPC still holds whatever
			// values it has.
			bool mflgCoreDbcPiece = mhsKey.Contains("CoreDbcPiece"); // 移行前 
			string mstrPathFileName = "";
			// The column file is built only when it is not found, so an existing
			// LNP-ProcessCore_Column.Xml is not overwritten by this method.
			if (!pmtd_Get_FilePath("", "LNP-ProcessCore_Column.Xml", out mstrPathFileName))
			{
				if (mflgCoreDbcPiece)
				{
					// 移行前のコラム関係を取る
					ProcessCore_Column = new ParameterTypes.Column();
					// Starts from the values xRead_Column produces, so any column setting not set
					// below keeps what that reader supplied.
					xRead_Column("", ref ProcessCore_Column);
					// 移行前のコア図関係をセット
					switch (mobjPC.CoreDbcPiece)
					{
						case Enums.Process.PieceView.None:
							ProcessCore_Column.DbcPiece = Enums.Column.PieceView.None;
							break;
						case Enums.Process.PieceView.Piece:
							ProcessCore_Column.DbcPiece = Enums.Column.PieceView.Piece;
							break;
						case Enums.Process.PieceView.PieceDim:
							ProcessCore_Column.DbcPiece = Enums.Column.PieceView.PieceDim;
							break;
						default:
							break;
					}
					// The same by-name mapping carries CorePuPiece into PuPiece.
					switch (mobjPC.CorePuPiece)
					{
						case Enums.Process.PieceView.None:
							ProcessCore_Column.PuPiece = Enums.Column.PieceView.None;
							break;
						case Enums.Process.PieceView.Piece:
							ProcessCore_Column.PuPiece = Enums.Column.PieceView.Piece;
							break;
						case Enums.Process.PieceView.PieceDim:
							ProcessCore_Column.PuPiece = Enums.Column.PieceView.PieceDim;
							break;
						default:
							break;
					}
					// These two settings are converted by number, not by name. The value is cast
					// to byte and then to the Column enum, so an underlying value of 2 becomes the
					// Column member whose value is 2. If the source value exceeds 255, the byte
					// cast keeps only its low 8 bits.
					ProcessCore_Column.SecBrkCRDim = (Enums.Column.SecBrkCRDim)(byte)mobjPC.CoreDimBrk;
					ProcessCore_Column.SecFaceDim = (Enums.Column.SecFaceDim)(byte)mobjPC.CoreDimSecZure;
					// PinCanti takes CoreCantileverMode directly, with no conversion.
					ProcessCore_Column.PinCanti = mobjPC.CoreCantileverMode;
					// Saves under LNP-ProcessCore_Column.Xml, the same name the existence check
					// above looks for.
					xWrite_ProcessCore_Column(mstrFolder, ProcessCore_Column);
				}
			}
			mstrPathFileName = "";
			// The detail file is migrated independently of the CoreDbcPiece key. Whenever
			// LNP-ProcessCore_Detail.Xml is not found, the values from xRead_Detail are saved as
			// the new detail file.
			if (!pmtd_Get_FilePath("", "LNP-ProcessCore_Detail.Xml", out mstrPathFileName))
			{
				// Replaces the class-level ProcessCore_Detail with a new object before
				// xRead_Detail reads into it.
				ProcessCore_Detail = new ParameterTypes.Detail();
				xRead_Detail("", ref ProcessCore_Detail);           // コラム・小梁基準線上検討図(CORE03)情報(詳細)
				xWrite_ProcessCore_Detail(mstrFolder, ProcessCore_Detail);      // コラム・小梁基準線上検討図(CORE03)情報(詳細)
			}
		}

		/// <summary>コラム・小梁基準線上検討図(詳細)登録
		/// </summary>
		public static void xWrite_ProcessCore_Detail(string vstrFolder, ParameterTypes.Detail vobjPara)
		{
			// Same folder rule as the cut-off writer: the folder is created if missing and needs a
			// trailing separator.
			if (!Directory.Exists(vstrFolder)) Directory.CreateDirectory(vstrFolder);

			// Fixed name with no user suffix, so this writes only the default core detail file,
			// the one Convert_ProcessCore checks for.
			string mstrPath_FileName = vstrFolder + "LNP-ProcessCore_Detail.Xml";
			System.Xml.XmlTextWriter writer = new System.Xml.XmlTextWriter(mstrPath_FileName, System.Text.Encoding.UTF8);

			writer.Formatting = System.Xml.Formatting.Indented;
			writer.WriteStartDocument();
			// The root element here is ProcessCore_Detail, unlike the Connect root used for
			// cut-off data.
			writer.WriteStartElement("ProcessCore_Detail");
			writer.WriteAttributeString("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
			writer.WriteAttributeString("xmlns:xsd", "http://www.w3.org/2001/XMLSchema");

			WriteDetailElements(writer, vobjPara);

			writer.WriteEndElement();
			writer.WriteEndDocument();
			writer.Close();
		}
		/// <summary>
		/// Writes every Detail field as a child element through WriteElementString, always as its
		/// ToString text and in a fixed order. The element names match the field names.
		/// </summary>
		private static void WriteDetailElements(System.Xml.XmlWriter vobjWR, ParameterTypes.Detail vobjPara)
		{
			vobjWR.WriteElementString("Numfigure", vobjPara.Numfigure.ToString());
			vobjWR.WriteElementString("NumPoint", vobjPara.NumPoint.ToString());
			vobjWR.WriteElementString("GstDimType", vobjPara.GstDimType.ToString());
			vobjWR.WriteElementString("GstDimFit", vobjPara.GstDimFit.ToString());
			vobjWR.WriteElementString("BWeldDimPos", vobjPara.BWeldDimPos.ToString());

			// The Brc-prefixed fields are kept together in one block.
			vobjWR.WriteElementString("BrcParts", vobjPara.BrcParts.ToString());
			vobjWR.WriteElementString("BrcDPropo", vobjPara.BrcDPropo.ToString());
			vobjWR.WriteElementString("BrcNumfigure", vobjPara.BrcNumfigure.ToString());
			vobjWR.WriteElementString("BrcNumPoint", vobjPara.BrcNumPoint.ToString());
			vobjWR.WriteElementString("BrcBPCirc", vobjPara.BrcBPCirc.ToString());
			vobjWR.WriteElementString("BrcMark", vobjPara.BrcMark.ToString());
			vobjWR.WriteElementString("BrcSize", vobjPara.BrcSize.ToString());
			vobjWR.WriteElementString("BrcHoleCLDim", vobjPara.BrcHoleCLDim.ToString());
			vobjWR.WriteElementString("BrcBoltDim", vobjPara.BrcBoltDim.ToString());
			vobjWR.WriteElementString("BrcSeetPatJnt", vobjPara.BrcSeetPatJnt.ToString());
			vobjWR.WriteElementString("BrcBKPatKak", vobjPara.BrcBKPatKak.ToString());

			vobjWR.WriteElementString("SidePLMark", vobjPara.SidePLMark.ToString());

			vobjWR.WriteElementString("SndSleeveInfo", vobjPara.SndSleeveInfo.ToString());
			vobjWR.WriteElementString("SndNekoInfo", vobjPara.SndNekoInfo.ToString());

			vobjWR.WriteElementString("DbcWebDimPos", vobjPara.DbcWebDimPos.ToString());

			// The Sec-prefixed fields follow as one block, and the two Hole fields close the list.
			vobjWR.WriteElementString("SecVSize", vobjPara.SecVSize.ToString());
			vobjWR.WriteElementString("SecHSize", vobjPara.SecHSize.ToString());
			vobjWR.WriteElementString("SecStyle", vobjPara.SecStyle.ToString());
			vobjWR.WriteElementString("SecBadChar", vobjPara.SecBadChar.ToString());
			vobjWR.WriteElementString("SecDim", vobjPara.SecDim.ToString());
			vobjWR.WriteElementString("SecMBmCL", vobjPara.SecMBmCL.ToString());
			vobjWR.WriteElementString("SecBoltWDim", vobjPara.SecBoltWDim.ToString());
			vobjWR.WriteElementString("SecBoltDim", vobjPara.SecBoltDim.ToString());
			vobjWR.WriteElementString("SecGstDim", vobjPara.SecGstDim.ToString());
			vobjWR.WriteElementString("SecPat", vobjPara.SecPat.ToString());
			vobjWR.WriteElementString("SecGstDraw", vobjPara.SecGstDraw.ToString());
			vobjWR.WriteElementString("SecSDPropo", vobjPara.SecSDPropo.ToString());
			vobjWR.WriteElementString("SecBmFT", vobjPara.SecBmFT.ToString());
			vobjWR.WriteElementString("SecJntPos", vobjPara.SecJntPos.ToString());
			vobjWR.WriteElementString("SecG2Spl", vobjPara.SecG2Spl.ToString());
			vobjWR.WriteElementString("SecBrace", vobjPara.SecBrace.ToString());
			vobjWR.WriteElementString("SecStrutDraw", vobjPara.SecStrutDraw.ToString());
			vobjWR.WriteElementString("SecStrut", vobjPara.SecStrut.ToString());
			vobjWR.WriteElementString("SecPerlin", vobjPara.SecPerlin.ToString());
			vobjWR.WriteElementString("SecTemp", vobjPara.SecTemp.ToString());
			vobjWR.WriteElementString("SecHPDim", vobjPara.SecHPDim.ToString());
			vobjWR.WriteElementString("HoleLPos", vobjPara.HoleLPos.ToString());
			vobjWR.WriteElementString("HoleLSpace", vobjPara.HoleLSpace.ToString());
		}
		/// <summary>コラム・小梁基準線上検討図(CORE03)登録
		/// </summary>
		public static void xWrite_ProcessCore_Column(string vstrFolder, ParameterTypes.Column vobjPara)
		{
			// The folder is created when missing, as in the other writers.
			if (!Directory.Exists(vstrFolder)) Directory.CreateDirectory(vstrFolder);

			// The file name matches the one Convert_ProcessCore tests for before migrating column
			// settings.
			string mstrPath_FileName = vstrFolder + "LNP-ProcessCore_Column.Xml";
			System.Xml.XmlTextWriter writer = new System.Xml.XmlTextWriter(mstrPath_FileName, System.Text.Encoding.UTF8);

			writer.Formatting = System.Xml.Formatting.Indented;
			writer.WriteStartDocument();
			// The root element is ProcessCore_Column, and WriteColumnElements supplies its
			// children.
			writer.WriteStartElement("ProcessCore_Column");
			writer.WriteAttributeString("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
			writer.WriteAttributeString("xmlns:xsd", "http://www.w3.org/2001/XMLSchema");

			WriteColumnElements(writer, vobjPara);

			writer.WriteEndElement();
			writer.WriteEndDocument();
			// Close ends the writer and flushes any buffered output to the file.
			writer.Close();
		}
	}
}
