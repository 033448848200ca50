/*
 * Loads build weld settings from an LNP-BuildWeld XML file into a ParameterTypes.BuildWeld and
 * records which element names were recognised. Each xRead_BuildWeld overload resolves the file
 * with pmtd_Get_FilePath and streams it through ReadElementNames, or through
 * ReadFilteredElementNames when a name filter is given. Both readers pass each element to
 * ReadBuildWeldElement, which stores the value in the matching field. The set of recognised names
 * then drives ApplyShhDefaults, which copies SHC values into any SHH field the file did not
 * supply. A read error shows a message box and keeps whatever was stored before the error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using LN;
using Res = zR4Language.Res;
namespace LN
{
	public partial class zLNPara
	{
		
		/// <summary>
		/// Unlike the other overloads, this one replaces the static BuildWeld with a new instance
		/// before reading, and it returns nothing. Fields missing from the file therefore end at
		/// the type's defaults rather than at values from an earlier load.
		/// </summary>
		public static void xRead_BuildWeld( string vstrPath )
		{
			HashSet<string> hshReaded = new HashSet<string>();
			
			BuildWeld = new ParameterTypes.BuildWeld();
			
			string strFilePath = "";
			// When pmtd_Get_FilePath returns false the set stays empty, so ApplyShhDefaults copies
			// every SHH field from its SHC counterpart.
			if( pmtd_Get_FilePath( vstrPath, "LNP-BuildWeld.Xml", out strFilePath ) )
			{
				hshReaded = ReadElementNames( strFilePath, ref BuildWeld );
			}
			
			// This must run after the read so that it copies the SHC values just taken from the
			// file.
			ApplyShhDefaults( hshReaded, ref BuildWeld );
		}
		
		/// <summary>
		/// 建屋系の溶接情報ファイルを読み込みます。
		/// </summary>
		/// <param name="vstrPath"></param>
		/// <returns>読み込み済みタグ</returns>
		public static HashSet<string> xRead_BuildWeld( string vstrPath, ref ParameterTypes.BuildWeld robjBuildWeld )
		{
			// robjBuildWeld is not reset here, so fields absent from the file keep the caller's
			// values and only elements that are present overwrite them.
			HashSet<string> hshReaded = new HashSet<string>();
			
			string strFilePath = "";
			if( pmtd_Get_FilePath( vstrPath, "LNP-BuildWeld.Xml", out strFilePath ) )
			{
				hshReaded = ReadElementNames( strFilePath, ref robjBuildWeld );
			}
			
			ApplyShhDefaults( hshReaded, ref robjBuildWeld );
			
			return hshReaded;
		}
		
		/// <summary>
		/// 建屋系の溶接情報ファイルを読み込みます。
		/// </summary>
		/// <param name="vstrPath"></param>
		/// <param name="vstrUserFileName">接尾辞</param>
		/// <returns>読み込み済みタグ</returns>
		public static HashSet<string> xRead_BuildWeld( string vstrPath, string vstrUserFileName, ref ParameterTypes.BuildWeld robjBuildWeld )
		{
			HashSet<string> hshReaded = new HashSet<string>();
			
			string strFilePath = "";
			// vstrUserFileName is inserted before the extension; for example, "_A" gives
			// "LNP-BuildWeld_A.Xml".
			if( pmtd_Get_FilePath( vstrPath, "LNP-BuildWeld" + vstrUserFileName + ".Xml", out strFilePath ) )
			{
				hshReaded = ReadElementNames( strFilePath, ref robjBuildWeld );
			}
			
			ApplyShhDefaults( hshReaded, ref robjBuildWeld );
			
			return hshReaded;
		}
		
		/// <summary>
		/// 建屋系の溶接情報ファイルを読み込みます。
		/// </summary>
		/// <param name="vstrPath"></param>
		/// <param name="vstrUserFileName">接尾辞</param>
		/// <param name="vhsReadItem">見つけたい要素名</param>
		/// <returns>読み込み済みタグ</returns>
		public static HashSet<string> xRead_BuildWeld( string vstrPath, string vstrUserFileName, HashSet<string> vhsReadItem, ref ParameterTypes.BuildWeld robjBuildWeld )
		{
			HashSet<string> hshReaded = new HashSet<string>();
			
			string strFilePath = "";
			if( pmtd_Get_FilePath( vstrPath, "LNP-BuildWeld" + vstrUserFileName + ".Xml", out strFilePath ) )
			{
				// Only names in vhsReadItem are read and returned. An SHH element that is in the
				// file but not in the filter counts as unread. For example, a filter of
				// {"SHCExpMin"} on a file holding both SHHExpMin and SHCExpMin leaves SHHExpMin
				// equal to the SHCExpMin just read.
				hshReaded = ReadFilteredElementNames( strFilePath, vhsReadItem, ref robjBuildWeld );
			}
			
			ApplyShhDefaults( hshReaded, ref robjBuildWeld );
			
			return hshReaded;
		}
		
		/// <summary>
		/// 読み込まれなかったSHH系の値をSHC系の値で補います。
		/// </summary>
		/// <param name="vhsReaded"></param>
		private static void ApplyShhDefaults( HashSet<string> vhsReaded, ref ParameterTypes.BuildWeld robjBuildWeld )
		{
			// Each SHH field falls back to its SHC field only when its own name is missing from
			// the set. If the SHC element was also absent, the copied value is whatever the SHC
			// field already held: the type default for the static overload, or the caller's value
			// for the ref overloads.
			if( ! vhsReaded.Contains( "SHHExpMin" ) )
				robjBuildWeld.SHHExpMin = robjBuildWeld.SHCExpMin;
			if( ! vhsReaded.Contains( "SHHExpMax" ) )
				robjBuildWeld.SHHExpMax = robjBuildWeld.SHCExpMax;
			if( ! vhsReaded.Contains( "SHHExpDn"  ) )
				robjBuildWeld.SHHExpDn = robjBuildWeld.SHCExpDn;
			if( ! vhsReaded.Contains( "SHHExpMd"  ) )
				robjBuildWeld.SHHExpMd = robjBuildWeld.SHCExpMd;
			if( ! vhsReaded.Contains( "SHHExpUp"  ) )
				robjBuildWeld.SHHExpUp = robjBuildWeld.SHCExpUp;
			
			if( ! vhsReaded.Contains( "OneSHH" ) )
				robjBuildWeld.OneSHH = robjBuildWeld.OneSHC;
			if( ! vhsReaded.Contains( "TwoSHH" ) )
				robjBuildWeld.TwoSHH = robjBuildWeld.TwoSHC;
			if( ! vhsReaded.Contains( "ThreeSHH" ) )
				robjBuildWeld.ThreeSHH = robjBuildWeld.ThreeSHC;
			if( ! vhsReaded.Contains( "FourSHH" ) )
				robjBuildWeld.FourSHH = robjBuildWeld.FourSHC;
		}
		
		/// <summary>
		/// Reads every element in document order and returns only the names ReadBuildWeldElement
		/// recognised; unknown names are left out. A repeated element overwrites its field, and the
		/// set keeps a single entry for it.
		/// </summary>
		private static HashSet<string> ReadElementNames( string vstrPath, ref ParameterTypes.BuildWeld robjBuildWeld )
		{
			HashSet<string> hshFinded = new HashSet<string>();
			
			try
			{
				using( XmlTextReader xmlR = new XmlTextReader( vstrPath ) )
				{
					// Setting XmlResolver to null stops the reader from resolving external
					// resources such as a referenced DTD.
					xmlR.XmlResolver = null;
					
					while( xmlR.Read() )
					{
						if(		xmlR.NodeType == XmlNodeType.Element )
						{
							bool blnCorrect = true;
							
							string strElementName = xmlR.LocalName;
							
							// ReadElementContentAsDouble moves the reader past the element's end
							// tag. It throws on content that is not a valid number, which ends the
							// loop and goes to the catch.
							blnCorrect = ReadBuildWeldElement( strElementName, xmlR, ref robjBuildWeld );
							
							if( blnCorrect )
							{
								hshFinded.Add( strElementName );
							}
						}
					}
				}
				
				return hshFinded;
			}
			catch
			{
				// Any exception shows an error box naming the path and returns the names read
				// before the failure. Fields already written through the ref keep their new
				// values.
				MessageBox
					.Show
					(
						vstrPath + Res.ファイル読込みエラー_ID20979,
						Res.エラー_ID6859,
						MessageBoxButtons.OK,
						MessageBoxIcon.Error
					)
				;
				
				return hshFinded;
			}
		}
		
		/// <summary>
		/// This is the same loop with a name filter: names outside vhsReadItem never reach
		/// ReadBuildWeldElement, so their values are ignored even when they are recognised.
		/// </summary>
		private static HashSet<string> ReadFilteredElementNames( string vstrPath, HashSet<string> vhsReadItem, ref ParameterTypes.BuildWeld robjBuildWeld )
		{
			HashSet<string> hshFinded = new HashSet<string>();
			
			try
			{
				using( XmlTextReader xmlR = new XmlTextReader( vstrPath ) )
				{
					xmlR.XmlResolver = null;
					
					while( xmlR.Read() )
					{
						if(		xmlR.NodeType == XmlNodeType.Element )
						{
							bool blnCorrect = true;
							
							string strElementName = xmlR.LocalName;
							
							if( vhsReadItem.Contains( strElementName ) )
							{
								blnCorrect = ReadBuildWeldElement( strElementName, xmlR, ref robjBuildWeld );
								
								if( blnCorrect )
								{
									hshFinded.Add( strElementName );
								}
							}
						}
					}
				}
				
				return hshFinded;
			}
			catch
			{
				MessageBox
					.Show
					(
						vstrPath + Res.ファイル読込みエラー_ID20979,
						Res.エラー_ID6859,
						MessageBoxButtons.OK,
						MessageBoxIcon.Error
					)
				;
				
				return hshFinded;
			}
		}

		/// <summary>
		/// 要素名に合う項目へ値を読込む。知らない要素名は false を返す。
		/// </summary>
		private static bool ReadBuildWeldElement(string vstrName, XmlTextReader vobjReader, ref ParameterTypes.BuildWeld robjBuildWeld)
		{
			// blnRead starts true and only the default case clears it. The result therefore says
			// whether the name matched a case, not whether the value made sense.
			bool blnRead = true;

			// Names are matched exactly and case-sensitively, so "shcexpmin" falls to default.
			switch (vstrName)
			{
				case "GScWEBCutp"   : robjBuildWeld.GScWEBCutp = vobjReader.ReadElementContentAsDouble(); break;
				case "BPGstPos"     : robjBuildWeld.BPGstPos = ReadEnumElement<Enums.BuildWeld.BPGstPos>(vobjReader); break;
				case "WeldGroove"   : robjBuildWeld.WeldGroove = ReadEnumElement<Enums.BuildWeld.WeldGroove>(vobjReader); break;
				case "SHGExpMin"    : robjBuildWeld.SHGExpMin = vobjReader.ReadElementContentAsDouble(); break;
				case "SHGExpMax"    : robjBuildWeld.SHGExpMax = vobjReader.ReadElementContentAsDouble(); break;
				case "SHGExpDn"     : robjBuildWeld.SHGExpDn = vobjReader.ReadElementContentAsDouble(); break;
				case "SHGExpMd"     : robjBuildWeld.SHGExpMd = vobjReader.ReadElementContentAsDouble(); break;
				case "SHGExpUp"     : robjBuildWeld.SHGExpUp = vobjReader.ReadElementContentAsDouble(); break;
				case "WeldType"     : robjBuildWeld.WeldType = ReadEnumElement<Enums.BuildWeld.WeldType>(vobjReader); break;
				case "CRHExpMin"    : robjBuildWeld.CRHExpMin = vobjReader.ReadElementContentAsDouble(); break;
				case "CRHExpMax"    : robjBuildWeld.CRHExpMax = vobjReader.ReadElementContentAsDouble(); break;
				case "CRHExpDn"     : robjBuildWeld.CRHExpDn = vobjReader.ReadElementContentAsDouble(); break;
				case "CRHExpMd"     : robjBuildWeld.CRHExpMd = vobjReader.ReadElementContentAsDouble(); break;
				case "CRHExpUp"     : robjBuildWeld.CRHExpUp = vobjReader.ReadElementContentAsDouble(); break;
				case "CRHSideMin"   : robjBuildWeld.CRHSideMin = vobjReader.ReadElementContentAsDouble(); break;
				case "CRHSideMax"   : robjBuildWeld.CRHSideMax = vobjReader.ReadElementContentAsDouble(); break;
				case "CRHSideDn"    : robjBuildWeld.CRHSideDn = vobjReader.ReadElementContentAsDouble(); break;
				case "CRHSideMd"    : robjBuildWeld.CRHSideMd = vobjReader.ReadElementContentAsDouble(); break;
				case "CRHSideUp"    : robjBuildWeld.CRHSideUp = vobjReader.ReadElementContentAsDouble(); break;
				case "CRCExpMin"    : robjBuildWeld.CRCExpMin = vobjReader.ReadElementContentAsDouble(); break;
				case "CRCExpMax"    : robjBuildWeld.CRCExpMax = vobjReader.ReadElementContentAsDouble(); break;
				case "CRCExpDn"     : robjBuildWeld.CRCExpDn = vobjReader.ReadElementContentAsDouble(); break;
				case "CRCExpMd"     : robjBuildWeld.CRCExpMd = vobjReader.ReadElementContentAsDouble(); break;
				case "CRCExpUp"     : robjBuildWeld.CRCExpUp = vobjReader.ReadElementContentAsDouble(); break;
				case "CRCSideMin"   : robjBuildWeld.CRCSideMin = vobjReader.ReadElementContentAsDouble(); break;
				case "CRCSideMax"   : robjBuildWeld.CRCSideMax = vobjReader.ReadElementContentAsDouble(); break;
				case "CRCSideDn"    : robjBuildWeld.CRCSideDn = vobjReader.ReadElementContentAsDouble(); break;
				case "CRCSideMd"    : robjBuildWeld.CRCSideMd = vobjReader.ReadElementContentAsDouble(); break;
				case "CRCSideUp"    : robjBuildWeld.CRCSideUp = vobjReader.ReadElementContentAsDouble(); break;
				// Reading an SHH element here puts its name in the returned set, which stops
				// ApplyShhDefaults from overwriting that field with the SHC value.
				case "SHHExpMin"    : robjBuildWeld.SHHExpMin = vobjReader.ReadElementContentAsDouble(); break;
				case "SHHExpMax"    : robjBuildWeld.SHHExpMax = vobjReader.ReadElementContentAsDouble(); break;
				case "SHHExpDn"     : robjBuildWeld.SHHExpDn = vobjReader.ReadElementContentAsDouble(); break;
				case "SHHExpMd"     : robjBuildWeld.SHHExpMd = vobjReader.ReadElementContentAsDouble(); break;
				case "SHHExpUp"     : robjBuildWeld.SHHExpUp = vobjReader.ReadElementContentAsDouble(); break;
				case "SHCExpMin"    : robjBuildWeld.SHCExpMin = vobjReader.ReadElementContentAsDouble(); break;
				case "SHCExpMax"    : robjBuildWeld.SHCExpMax = vobjReader.ReadElementContentAsDouble(); break;
				case "SHCExpDn"     : robjBuildWeld.SHCExpDn = vobjReader.ReadElementContentAsDouble(); break;
				case "SHCExpMd"     : robjBuildWeld.SHCExpMd = vobjReader.ReadElementContentAsDouble(); break;
				case "SHCExpUp"     : robjBuildWeld.SHCExpUp = vobjReader.ReadElementContentAsDouble(); break;
				case "OneCRH"       : robjBuildWeld.OneCRH = vobjReader.ReadElementContentAsDouble(); break;
				case "OneCRC"       : robjBuildWeld.OneCRC = vobjReader.ReadElementContentAsDouble(); break;
				case "OneSHH"       : robjBuildWeld.OneSHH = vobjReader.ReadElementContentAsDouble(); break;
				case "OneSHC"       : robjBuildWeld.OneSHC = vobjReader.ReadElementContentAsDouble(); break;
				case "TwoCRH"       : robjBuildWeld.TwoCRH = vobjReader.ReadElementContentAsDouble(); break;
				case "TwoCRC"       : robjBuildWeld.TwoCRC = vobjReader.ReadElementContentAsDouble(); break;
				case "TwoSHH"       : robjBuildWeld.TwoSHH = vobjReader.ReadElementContentAsDouble(); break;
				case "TwoSHC"       : robjBuildWeld.TwoSHC = vobjReader.ReadElementContentAsDouble(); break;
				case "ThreeCRH"     : robjBuildWeld.ThreeCRH = vobjReader.ReadElementContentAsDouble(); break;
				case "ThreeCRC"     : robjBuildWeld.ThreeCRC = vobjReader.ReadElementContentAsDouble(); break;
				case "ThreeSHH"     : robjBuildWeld.ThreeSHH = vobjReader.ReadElementContentAsDouble(); break;
				case "ThreeSHC"     : robjBuildWeld.ThreeSHC = vobjReader.ReadElementContentAsDouble(); break;
				case "FourCRH"      : robjBuildWeld.FourCRH = vobjReader.ReadElementContentAsDouble(); break;
				case "FourCRC"      : robjBuildWeld.FourCRC = vobjReader.ReadElementContentAsDouble(); break;
				case "FourSHH"      : robjBuildWeld.FourSHH = vobjReader.ReadElementContentAsDouble(); break;
				case "FourSHC"      : robjBuildWeld.FourSHC = vobjReader.ReadElementContentAsDouble(); break;
				// Each paint list field is replaced with a new empty list before being passed by
				// ref to ReadGroupElement with the matching ReadEnumListItem reader. Any list
				// previously held in that field is dropped.
				case "PaintMatKind" : robjBuildWeld.PaintMatKind = new List<zLNSFDLiner.Enums.MaterialKind>(); ReadGroupElement(vobjReader, ref robjBuildWeld.PaintMatKind, ReadEnumListItem<zLNSFDLiner.Enums.MaterialKind>); break;
				case "PaintCompType": robjBuildWeld.PaintCompType = new List<zLNSFDLiner.Enums.ComponentType>(); ReadGroupElement(vobjReader, ref robjBuildWeld.PaintCompType, ReadEnumListItem<zLNSFDLiner.Enums.ComponentType>); break;
				case "PaintBolt"    : robjBuildWeld.PaintBolt = new List<zLNSFDChart.ChartEnums.Parts>(); ReadGroupElement(vobjReader, ref robjBuildWeld.PaintBolt, ReadEnumListItem<zLNSFDChart.ChartEnums.Parts>); break;
				default             : blnRead = false; break;
			}

			return blnRead;
		}
	}
}
