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
		/// Fills the static BuildWeld from the default file name. Any existing value is replaced by
		/// a new object first, so a missing or unreadable file leaves only the defaults plus the
		/// SHC-to-SHH copies.
		/// </summary>
		public static void xRead_BuildWeld( string vstrPath )
		{
			HashSet<string> hshReaded = new HashSet<string>();
			
			BuildWeld = new ParameterTypes.BuildWeld();
			
			string strFilePath = "";
			// When the file cannot be located, hshReaded stays empty, and ApplyShhDefaults then
			// copies every SHH field from its SHC counterpart.
			if( pmtd_Get_FilePath( vstrPath, "LNP-BuildWeld.Xml", out strFilePath ) )
			{
				hshReaded = ReadElementNames( strFilePath, ref BuildWeld );
			}
			
			// This must run after reading, because it needs the set of names actually read to tell
			// which SHH values came from the file.
			ApplyShhDefaults( hshReaded, ref BuildWeld );
		}
		
		/// <summary>
		/// 建屋系の溶接情報ファイルを読み込みます。
		/// </summary>
		/// <param name="vstrPath"></param>
		/// <returns>読み込み済みタグ</returns>
		public static HashSet<string> xRead_BuildWeld( string vstrPath, ref ParameterTypes.BuildWeld robjBuildWeld )
		{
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
			// The suffix goes between the base name and the extension, for example "LNP-BuildWeld"
			// + "_A" + ".Xml" gives "LNP-BuildWeld_A.Xml".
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
				// Only elements named in vhsReadItem are read. Any SHH name not in that set is
				// treated as unread, so it is overwritten from SHC even if the file holds it.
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
		
		private static HashSet<string> ReadElementNames( string vstrPath, ref ParameterTypes.BuildWeld robjBuildWeld )
		{
			HashSet<string> hshFinded = new HashSet<string>();
			
			try
			{
				// A failure partway through is caught below. Fields set before the failure stay
				// set, and their names are still returned.
				using( XmlTextReader xmlR = new XmlTextReader( vstrPath ) )
				{
					// With no resolver, DTDs and other external references in the file are not
					// fetched.
					xmlR.XmlResolver = null;
					
					while( xmlR.Read() )
					{
						// Elements are matched by LocalName alone, whatever their nesting. If a
						// name appears twice, the later value wins; the set holds the name once.
						if(		xmlR.NodeType == XmlNodeType.Element )
						{
							bool blnCorrect = true;
							
							string strElementName = xmlR.LocalName;
							
							// Element names ReadBuildWeldElement does not recognise are not added,
							// so they cannot stop an SHH default from being applied.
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
		
		private static HashSet<string> ReadFilteredElementNames( string vstrPath, HashSet<string> vhsReadItem, ref ParameterTypes.BuildWeld robjBuildWeld )
		{
			HashSet<string> hshFinded = new HashSet<string>();
			
			try
			{
				// This mirrors ReadElementNames, with one difference: names outside vhsReadItem
				// are skipped without calling ReadBuildWeldElement.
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
	}
}
