/*
 * Serializes the bolt, edge-cut, support-plate, P-cut and rib data of base products as XmlWriter
 * elements, checks master data for duplicate names, registers sub-part materials, and appends new
 * product records to per-kind lists. The Write helpers only emit child elements inside an element
 * the caller has already opened, and they nest list writers for bolt coordinates and rib details.
 * The column, post, girder, beam, brace and base adds call ResolveInsertOrder first, then register
 * materials through materialData when it is set, then assign ID and OrderNo from a per-kind
 * counter field before appending. The sheet-input adds skip the material step. ConvertParts
 * flattens a Parts record into the FldByte, FldInt and FldDbl arrays of clsPartsIn according to
 * its Kind.
 */
using System;
using System.Xml;
using Geometry;
using SteelFrame;

namespace LN
{
	/// <summary>製品マスターの管理クラス</summary>
	public partial class SteelMaster
	{
		#region XMLの保存処理(Local)
		/// <summary>
		/// Writes the bolt fields as sibling elements in a fixed order, with Input.Count, Input.Arr
		/// and Shape cast to int so their numbers are stored, and the coordinate list last. The
		/// element names and their order are the saved format, so renaming or reordering any of
		/// them changes what is written.
		/// </summary>
		private void WriteBaseBolt( ref XmlWriter writer , ref Models.BaseBolt data )
		{
			writer.WriteStartElement( "BoltID" );
			writer.WriteValue( data.BoltID );
			writer.WriteEndElement();
			writer.WriteStartElement( "Diameter" );
			writer.WriteValue( data.Diameter );
			writer.WriteEndElement();
			writer.WriteStartElement( "Length" );
			writer.WriteValue( data.Length );
			writer.WriteEndElement();
			writer.WriteStartElement( "Input_Count" );
			writer.WriteValue( ( int ) data.Input.Count );
			writer.WriteEndElement();
			writer.WriteStartElement( "Input_Arr" );
			writer.WriteValue( ( int ) data.Input.Arr );
			writer.WriteEndElement();
			writer.WriteStartElement( "Input_ValueA" );
			writer.WriteValue( data.Input.ValueA );
			writer.WriteEndElement();
			writer.WriteStartElement( "Input_ValueB" );
			writer.WriteValue( data.Input.ValueB );
			writer.WriteEndElement();
			writer.WriteStartElement( "Input_ValueC" );
			writer.WriteValue( data.Input.ValueC );
			writer.WriteEndElement();
			writer.WriteStartElement( "Input_ValueD" );
			writer.WriteValue( data.Input.ValueD );
			writer.WriteEndElement();
			writer.WriteStartElement( "Shape" );
			writer.WriteValue( ( int ) data.Shape );
			writer.WriteEndElement();
			writer.WriteStartElement( "StdID" );
			writer.WriteValue( data.StdID );
			writer.WriteEndElement();
			writer.WriteStartElement( "L1" );
			writer.WriteValue( data.L1 );
			writer.WriteEndElement();
			writer.WriteStartElement( "L2" );
			writer.WriteValue( data.L2 );
			writer.WriteEndElement();
			writer.WriteStartElement( "L3" );
			writer.WriteValue( data.L3 );
			writer.WriteEndElement();
			writer.WriteStartElement( "D" );
			writer.WriteValue( data.D );
			writer.WriteEndElement();
			// BoltCoord is always written; an empty Coord list leaves it as an empty element, and
			// a null list throws at points.Count inside WriteBoltPointList.
			writer.WriteStartElement( "BoltCoord" );
			WriteBoltPointList( ref writer , ref data.Coord );
			writer.WriteEndElement();
		}

		/// <summary>
		/// Writes ten elements whose names differ from several field names: StandardId goes out as
		/// Std, Leg1 to Leg3 as L1 to L3, and Depth as D, so the XML names are the saved keys.
		/// Unlike WriteBaseBolt it writes no coordinate list.
		/// </summary>
		private void WriteMitevikTioABolt( ref XmlWriter writer , ref SteelMaster.Models.Base_Mitevik_Tio_ABolt data )
		{
			writer.WriteStartElement( "BoltID" );
			writer.WriteValue( data.BoltID );
			writer.WriteEndElement();

			writer.WriteStartElement( "Dia" );
			writer.WriteValue( data.Dia );
			writer.WriteEndElement();

			writer.WriteStartElement( "DrillDia" );
			writer.WriteValue( data.DrillDia );
			writer.WriteEndElement();

			writer.WriteStartElement( "Length" );
			writer.WriteValue( data.Length );
			writer.WriteEndElement();

			writer.WriteStartElement( "Shape" );
			writer.WriteValue( ( int ) data.Shape );
			writer.WriteEndElement();

			writer.WriteStartElement( "Std" );
			writer.WriteValue( data.StandardId );
			writer.WriteEndElement();

			writer.WriteStartElement( "L1" );
			writer.WriteValue( data.Leg1 );
			writer.WriteEndElement();

			writer.WriteStartElement( "L2" );
			writer.WriteValue( data.Leg2 );
			writer.WriteEndElement();

			writer.WriteStartElement( "L3" );
			writer.WriteValue( data.Leg3 );
			writer.WriteEndElement();

			writer.WriteStartElement( "D" );
			writer.WriteValue( data.Depth );
			writer.WriteEndElement();
		}

		/// <summary>
		/// Writes only Kind, Dia, DrillDia and Length. Kind is passed to WriteValue without an int
		/// cast, so its text depends on its declared type.
		/// </summary>
		private void WriteMitevikTioBolt( ref XmlWriter writer , ref SteelMaster.Models.Base_Mitevik_Tio_Bolt data )
		{
			writer.WriteStartElement( "Kind" );
			writer.WriteValue( data.Kind );
			writer.WriteEndElement();

			writer.WriteStartElement( "Dia" );
			writer.WriteValue( data.Dia );
			writer.WriteEndElement();

			writer.WriteStartElement( "DrillDia" );
			writer.WriteValue( data.DrillDia );
			writer.WriteEndElement();

			writer.WriteStartElement( "Length" );
			writer.WriteValue( data.Length );
			writer.WriteEndElement();
		}

		/// <summary>
		/// Each point becomes one BoltXY element holding BoltX and BoltY, in list order. Example:
		/// the points (0,0) and (60,0) give two BoltXY elements, the second with BoltX 60 and BoltY
		/// 0. An empty list writes nothing.
		/// </summary>
		private void WriteBoltPointList( ref XmlWriter writer , ref System.Collections.Generic.List< zDL_Point > points )
		{
			for( int i = 0 ; i < points.Count ; i++ )
			{
				writer.WriteStartElement( "BoltXY" );
				WritePoint( ref writer , points[ i ] );
				writer.WriteEndElement();
			}
		}

		/// <summary>
		/// Nothing here modifies the point. XmlWriter.WriteValue formats the numbers by XML schema
		/// rules, so the decimal separator does not follow the current culture.
		/// </summary>
		private void WritePoint( ref XmlWriter writer , zDL_Point point )
		{
			writer.WriteStartElement( "BoltX" );
			writer.WriteValue( point.X );
			writer.WriteEndElement();
			writer.WriteStartElement( "BoltY" );
			writer.WriteValue( point.Y );
			writer.WriteEndElement();
		}

		/// <summary>
		/// Writes twelve elements, three per corner in the fixed order left-upper, right-upper,
		/// left-down, right-down. Each Kind is cast to int, and Width and Height are written as
		/// stored.
		/// </summary>
		private void WriteEdgeCut( ref XmlWriter writer , ref Models.BaseEdgeCut data )
		{
			writer.WriteStartElement( "LU_Kind" );
			writer.WriteValue( ( int ) data.LeftUpper.Kind );
			writer.WriteEndElement();
			writer.WriteStartElement( "LU_Width" );
			writer.WriteValue( data.LeftUpper.Width );
			writer.WriteEndElement();
			writer.WriteStartElement( "LU_Height" );
			writer.WriteValue( data.LeftUpper.Height );
			writer.WriteEndElement();

			writer.WriteStartElement( "RU_Kind" );
			writer.WriteValue( ( int ) data.RightUpper.Kind );
			writer.WriteEndElement();
			writer.WriteStartElement( "RU_Width" );
			writer.WriteValue( data.RightUpper.Width );
			writer.WriteEndElement();
			writer.WriteStartElement( "RU_Height" );
			writer.WriteValue( data.RightUpper.Height );
			writer.WriteEndElement();

			writer.WriteStartElement( "LD_Kind" );
			writer.WriteValue( ( int ) data.LeftDown.Kind );
			writer.WriteEndElement();
			writer.WriteStartElement( "LD_Width" );
			writer.WriteValue( data.LeftDown.Width );
			writer.WriteEndElement();
			writer.WriteStartElement( "LD_Height" );
			writer.WriteValue( data.LeftDown.Height );
			writer.WriteEndElement();

			writer.WriteStartElement( "RD_Kind" );
			writer.WriteValue( ( int ) data.RightDown.Kind );
			writer.WriteEndElement();
			writer.WriteStartElement( "RD_Width" );
			writer.WriteValue( data.RightDown.Width );
			writer.WriteEndElement();
			writer.WriteStartElement( "RD_Height" );
			writer.WriteValue( data.RightDown.Height );
			writer.WriteEndElement();
		}

		/// <summary>
		/// writePlateSize decides whether the full material description is nested under PlateSize
		/// through WriteSteelMaterial; when it is false, MatID alone stands for the material. The
		/// scallop kind and size are written under the element names ScarapKind and ScarapSize,
		/// which differ from the field names, and those element names are part of the saved format.
		/// </summary>
		private void WriteSupportPlate( ref XmlWriter writer , ref Models.BaseSupportPlate data , bool writePlateSize )
		{
			writer.WriteStartElement( "MatID" );
			writer.WriteValue( data.MatID );
			writer.WriteEndElement();

			if( writePlateSize == true )
			{
				writer.WriteStartElement( "PlateSize" );
				WriteSteelMaterial( ref writer , ref data.MatInfo.Material );
				writer.WriteEndElement();
			}

			writer.WriteStartElement( "Kind" );
			writer.WriteValue( ( int ) data.Kind );
			writer.WriteEndElement();

			// Count and pitch are written separately for the horizontal and vertical directions;
			// Count is cast to int while Pitch is written as stored.
			writer.WriteStartElement( "DataH_Count" );
			writer.WriteValue( ( int ) data.Data_H.Count );
			writer.WriteEndElement();

			writer.WriteStartElement( "DataH_Pitch" );
			writer.WriteValue( data.Data_H.Pitch );
			writer.WriteEndElement();

			writer.WriteStartElement( "DataV_Count" );
			writer.WriteValue( ( int ) data.Data_V.Count );
			writer.WriteEndElement();

			writer.WriteStartElement( "DataV_Pitch" );
			writer.WriteValue( data.Data_V.Pitch );
			writer.WriteEndElement();

			writer.WriteStartElement( "ScarapKind" );
			writer.WriteValue( ( int ) data.ScallopKind );
			writer.WriteEndElement();

			writer.WriteStartElement( "ScarapSize" );
			writer.WriteValue( data.ScallopSize );
			writer.WriteEndElement();

			writer.WriteStartElement( "Scallop_AngR" );
			writer.WriteValue( data.Scallop_AngR );
			writer.WriteEndElement();
		}

		/// <summary>
		/// Writes the three P-cut dimensions flat, with no nesting and no casts.
		/// </summary>
		private void WritePCut( ref XmlWriter writer , ref Models.BasePCut data )
		{
			writer.WriteStartElement( "Width" );
			writer.WriteValue( data.Width );
			writer.WriteEndElement();
			writer.WriteStartElement( "Height" );
			writer.WriteValue( data.Height );
			writer.WriteEndElement();
			writer.WriteStartElement( "Radius" );
			writer.WriteValue( data.Radius );
			writer.WriteEndElement();
		}

		/// <summary>
		/// Writes thirteen flat elements: the rib ID, the input kind, four each for the horizontal
		/// and vertical input directions, the corner setting and two for Data_P. The RibDetail
		/// wrapper for the per-rib list follows them. The Input_ prefix marks values taken from
		/// RibInput, and members with an int cast are stored as numbers.
		/// </summary>
		private void WriteRibAll( ref XmlWriter writer , ref Models.BaseRibAll data )
		{
			writer.WriteStartElement( "ID_Rib" );
			writer.WriteValue( data.ID_Rib );
			writer.WriteEndElement();

			writer.WriteStartElement( "InputKind" );
			writer.WriteValue( ( int ) data.InputKind );
			writer.WriteEndElement();

			writer.WriteStartElement( "Input_DataH_Count" );
			writer.WriteValue( ( int ) data.RibInput.Data_H.Count );
			writer.WriteEndElement();
			writer.WriteStartElement( "Input_DataH_Pitch" );
			writer.WriteValue( data.RibInput.Data_H.Pitch );
			writer.WriteEndElement();
			writer.WriteStartElement( "Input_DataH_WidthKind" );
			writer.WriteValue( ( int ) data.RibInput.Data_H.WidthKind );
			writer.WriteEndElement();
			writer.WriteStartElement( "Input_DataH_WidthValue" );
			writer.WriteValue( data.RibInput.Data_H.WidthValue );
			writer.WriteEndElement();

			writer.WriteStartElement( "Input_DataV_Count" );
			writer.WriteValue( ( int ) data.RibInput.Data_V.Count );
			writer.WriteEndElement();
			writer.WriteStartElement( "Input_DataV_Pitch" );
			writer.WriteValue( data.RibInput.Data_V.Pitch );
			writer.WriteEndElement();
			writer.WriteStartElement( "Input_DataV_WidthKind" );
			writer.WriteValue( ( int ) data.RibInput.Data_V.WidthKind );
			writer.WriteEndElement();
			writer.WriteStartElement( "Input_DataV_WidthValue" );
			writer.WriteValue( data.RibInput.Data_V.WidthValue );
			writer.WriteEndElement();

			writer.WriteStartElement( "Input_SetCorner" );
			writer.WriteValue( ( int ) data.RibInput.SetCorner );
			writer.WriteEndElement();

			writer.WriteStartElement( "Input_DataP_Count" );
			writer.WriteValue( ( int ) data.RibInput.Data_P.Count );
			writer.WriteEndElement();
			writer.WriteStartElement( "Input_DataP_RotAngle" );
			writer.WriteValue( data.RibInput.Data_P.RotAngle );
			writer.WriteEndElement();

			writer.WriteStartElement( "RibDetail" );
			// RibDetail is written even when the list is empty, and in that case it is an empty
			// element.
			WriteRibDetailList( ref writer , ref data.RibDetail );
			writer.WriteEndElement();
		}

		/// <summary>
		/// Each rib detail becomes one RibDetailOne element in list order.
		/// </summary>
		private void WriteRibDetailList( ref XmlWriter writer , ref System.Collections.Generic.List< Models.BaseRibDetailOne > details )
		{
			// A null details list throws here at details.Count, before any RibDetailOne element is
			// started.
			for( int i = 0 ; i < details.Count ; i ++ )
			{
				writer.WriteStartElement( "RibDetailOne" );
				WriteRibDetailOne( ref writer ,  details[ i ]  );
				writer.WriteEndElement();
			}
		}

		/// <summary>
		/// Pos and WidthKind are cast to int, and Shift and WidthValue are written as stored. The
		/// detail arrives by value from WriteRibDetailList, so this method needs no ref for it.
		/// </summary>
		private void WriteRibDetailOne( ref XmlWriter writer , Models.BaseRibDetailOne data )
		{
			writer.WriteStartElement( "Pos" );
			writer.WriteValue( ( int ) data.Pos );
			writer.WriteEndElement();

			writer.WriteStartElement( "Shift" );
			writer.WriteValue( data.Shift );
			writer.WriteEndElement();

			writer.WriteStartElement( "WidthKind" );
			writer.WriteValue( ( int ) data.WidthKind );
			writer.WriteEndElement();

			writer.WriteStartElement( "WidthValue" );
			writer.WriteValue( data.WidthValue );
			writer.WriteEndElement();
		}
		#endregion

		#region 管理名のチェック
		/// <summary>
		///  引数で与えたのデータが既に存在するかどうかをチェック
		/// </summary>
		/// <param name="venmMstKind">データ分類</param>
		/// <param name="vstrManageName">登録管理名（Name＋NickName）</param>
		/// <returns>True：存在する  False：存在しない</returns>

		public bool CheckManageNameExistance( Enums.MstKind venmMstKind ,
												string vstrManageName
				)
		{
			// The matching ID is discarded; callers that need it use the overload with the out
			// parameter.
			int iID;
			return CheckManageNameExistance( venmMstKind , vstrManageName , out iID );
		}

		/// <summary>
		///  引数で与えたのデータが既に存在するかどうかをチェック
		/// </summary>
		/// <param name="venmMstKind">データ分類</param>
		/// <param name="vstrManageName">登録管理名（Name＋NickName）</param>
		/// <param name="rintID">存在するデータのID </param>
		/// <returns>True：存在する  False：存在しない</returns>

		public bool CheckManageNameExistance( Enums.MstKind venmMstKind ,
												string vstrManageName ,
												out int rintID
				)
		{
			// rintID stays 0 whenever the result is false, so a false return never carries an ID.
			rintID=0;	//エラー値
			bool bolFlag=false;

			string strManageName="";

			System.Collections.Generic.List<Models.DataBase> objDataBase;
			// If the list cannot be fetched, the method returns false, the same value as a name
			// that is not found.
			if( !GetDataBaseList( venmMstKind , false , out objDataBase ) )
			{
				return false;
			}
			for( int i = 0 ; i < objDataBase.Count ; i ++ )
			{
				if( objDataBase[i].MakeFlg != 2 )	//2は抹消データ
				{
					// The manage name is Name and NickName joined with no separator, so Name "AB"
					// with NickName "C" and Name "A" with NickName "BC" both match "ABC";
					// CheckNameExistance compares the two fields separately. Concatenation turns a
					// null part into an empty string, so the joined value is never null and a null
					// vstrManageName never matches.
					strManageName = objDataBase[i].Name
									+ objDataBase[i].NickName;
					if( strManageName == vstrManageName )
					{
						bolFlag = true;
						rintID = objDataBase[i].ID;
						// The first live match wins; entries after it are not examined.
						break;
					}
				}
			}
			return( bolFlag );
		}



		/// <summary>
		///  同名の仕様・呼び名が既に存在するかどうかをチェック
		/// </summary>
		/// <param name="venmMstKind">データ分類</param>
		/// <param name="vstrName">Name</param>
		/// <param name="vstrNickName">NickName</param>
		/// <returns>True：存在する  False：存在しない</returns>

		public bool CheckNameExistance( Enums.MstKind venmMstKind ,
										string vstrName ,
										string vstrNickName
				)
		{
			// Delegates to the out overload and drops the matching ID.
			int iID;
			return CheckNameExistance( venmMstKind , vstrName , vstrNickName , out iID );
		}



		/// <summary>
		///  同名の仕様・呼び名が既に存在するかどうかをチェック
		/// </summary>
		/// <param name="venmMstKind">データ分類</param>
		/// <param name="vstrName">Name</param>
		/// <param name="vstrNickName">NickName</param>
		/// <param name="rintID">存在するデータのID </param>
		/// <returns>True：存在する  False：存在しない</returns>

		public bool CheckNameExistance( Enums.MstKind venmMstKind ,
										string vstrName ,
										string vstrNickName ,
										out int rintID
				)
		{
			// Same scan as CheckManageNameExistance, but Name and NickName must each match on
			// their own. String equality treats two nulls as equal, so a null argument matches
			// only an entry whose field is also null.
			rintID = 0;			//エラー値
			bool bolFlag=false;
			System.Collections.Generic.List<Models.DataBase> objDataBase;
			if( !GetDataBaseList( venmMstKind , false , out objDataBase ) )
			{
				return false;
			}
			for( int i = 0 ; i < objDataBase.Count ; i ++ )
			{
				//NAME Nickname
				if( objDataBase[ i ].MakeFlg != 2 )	//2は抹消データ
				{
					//　仕様＆呼び名（図面上に表示）　それぞれで重複チェック
					if( objDataBase[ i ].Name == vstrName )
					{
						if( objDataBase[ i ].NickName == vstrNickName )
						{
							bolFlag = true;
							// The first entry that matches both fields supplies the ID, and the
							// loop stops there.
							rintID = objDataBase[ i ].ID;
							break;
						}
					}
				}
			}
			return( bolFlag );
		}
		#endregion

		#region 資材適用処理(Local)

		/// <summary>柱情報中の資材適用処理</summary>
		/// <param name="column">柱情報(出力：資材ID適用後)</param>
		private void AssignColumnMaterials( ref Models.Column column )
		{
			// When materialData is null, the ID fields keep whatever values the column already
			// had. Otherwise each material is registered, and the value that Add returns becomes
			// the stored ID, here for the column body and the concrete-hole plate.
			if( materialData != null )
			{
				column.BzMatID = materialData.Add( column.BzMatInfo.Material );
				column.ConcreteHole.PLMatID = materialData.Add( column.ConcreteHole.PLMatInfo.Material );
			}
		}

		/// <summary>間柱情報中の資材適用処理</summary>
		/// <param name="post">間柱情報(出力：資材ID適用後)</param>
		private void AssignPostMaterials( ref Models.Post post )
		{
			// Same pattern for the single body material of a post.
			if( materialData != null )
			{
				post.BzMatID = materialData.Add( post.BzMatInfo.Material );
			}
		}

		/// <summary>SRC柱情報中の資材適用処理</summary>
		/// <param name="column">SRC柱情報(出力：資材ID適用後)</param>
		private void AssignSrcColumnMaterials( ref Models.SRCColumn column )
		{
			// Six registrations: three for the first H/T1/T2 set and three for the _2 set, each
			// writing its own ID field.
			if( materialData != null )
			{
				column.HBzMatID = materialData.Add( column.HBzMatInfo.Material );
				column.T1BzMatID = materialData.Add( column.T1BzMatInfo.Material );
				column.T2BzMatID = materialData.Add( column.T2BzMatInfo.Material );

				column.HBzMatID_2 = materialData.Add( column.HBzMatInfo_2.Material );
				column.T1BzMatID_2 = materialData.Add( column.T1BzMatInfo_2.Material );
				column.T2BzMatID_2 = materialData.Add( column.T2BzMatInfo_2.Material );
			}
		}

		/// <summary>大梁情報中の資材適用処理</summary>
		/// <param name="girder">大梁情報(出力：資材ID適用後)</param>
		private void AssignGirderMaterials( ref Models.Girder girder )
		{
			if( materialData != null )
			{
				// The girder body and its L and R ends each receive their own material ID, in that
				// order.
				girder.BzMatID = materialData.Add( girder.BzMatInfo.Material );
				girder.L.BzMatID = materialData.Add( girder.L.BzMatInfo.Material );
				girder.R.BzMatID = materialData.Add( girder.R.BzMatInfo.Material );
			}
		}

		/// <summary>小梁情報中の資材適用処理</summary>
		/// <param name="beam">小梁情報(出力：資材ID適用後)</param>
		private void AssignBeamMaterials( ref Models.Beam beam )
		{
			if( materialData != null )
			{
				// Only the beam body material is registered.
				beam.BzMatID = materialData.Add( beam.BzMatInfo.Material );
			}
		}

		/// <summary>ブレース情報中の資材適用処理</summary>
		/// <param name="brace">ブレース情報(出力：資材ID適用後)</param>
		private void AssignBraceMaterials( ref Models.Brace brace )
		{
			if( materialData != null )
			{
				// The brace body, LeftSide, RightSide and TopBottom are registered in that order,
				// and each gets its own MaterialId.
				brace.MaterialId = materialData.Add( brace.BzMatInfo.Material );
				brace.LeftSide.MaterialId = materialData.Add( brace.LeftSide.BzMatInfo.Material );
				brace.RightSide.MaterialId = materialData.Add( brace.RightSide.BzMatInfo.Material );
				brace.TopBottom.MaterialId = materialData.Add( brace.TopBottom.BzMatInfo.Material );
			}
		}
		/// <summary>ベース情報中の資材適用処理</summary>
		/// <param name="baseData">ベース情報(出力：資材ID適用後)</param>
		private void AssignBaseMaterials( ref Models.Base baseData )
		{
			if( materialData != null )
			{
				// BzMatInfo and SupportPlate pass their Material member, while MakerSize is handed
				// to Add directly.
				baseData.BzMatID = materialData.Add( baseData.BzMatInfo.Material );
				baseData.MatID_Maker = materialData.Add( baseData.MakerSize );
				baseData.SupportPlate.MatID = materialData.Add( baseData.SupportPlate.MatInfo.Material );
				// SRCBase and Mitevik_Tio_Info are optional, so their materials are registered only
				// when present.
				if( baseData.SRCBase != null )
				{
					// Same six-set layout as AssignSrcColumnMaterials, applied to the SRC part of
					// the base.
					baseData.SRCBase.HBzMatID = materialData.Add( baseData.SRCBase.HBzMatInfo.Material );
					baseData.SRCBase.T1BzMatID = materialData.Add( baseData.SRCBase.T1BzMatInfo.Material );
					baseData.SRCBase.T2BzMatID = materialData.Add( baseData.SRCBase.T2BzMatInfo.Material );

					baseData.SRCBase.HBzMatID_2 = materialData.Add( baseData.SRCBase.HBzMatInfo_2.Material );
					baseData.SRCBase.T1BzMatID_2 = materialData.Add( baseData.SRCBase.T1BzMatInfo_2.Material );
					baseData.SRCBase.T2BzMatID_2 = materialData.Add( baseData.SRCBase.T2BzMatInfo_2.Material );
				}
				if( baseData.Mitevik_Tio_Info != null )
				{
					baseData.Mitevik_Tio_Info.LengthData.BzMatID = materialData.Add( baseData.Mitevik_Tio_Info.LengthData.BzMatInfo.Material );
				}
			}
		}

		/// <summary>部材情報中の資材適用処理</summary>
		/// <param name="parts">部材情報(Structure)</param>
		/// <param name="partsIn">部材情報(Class:出力:資材ID適用済)</param>
		private void ConvertParts( Models.Parts parts , out clsPartsIn partsIn )
		{
			// Builds a new clsPartsIn, copies the common header fields, then packs kind-specific
			// values into the FldByte, FldInt and FldDbl arrays. Which slot holds which value
			// depends on Kind, so anything that reads clsPartsIn must use the same per-kind
			// layout. A Kind without a case gets only the common fields.
			partsIn = new clsPartsIn();

			partsIn.ID = parts.ID;
			partsIn.ParentID = parts.ParentID;
			partsIn.MakeFlg = parts.MakeFlg;
			partsIn.Name = parts.Name;
			partsIn.NickName = parts.NickName;
			partsIn.OrderNo = parts.OrderNo;
			partsIn.Kind = parts.Kind;
			partsIn.DMemo = parts.DMemo ;
			partsIn.BzMatInfo = new BarModel.BarTypes.MaterialInfo( parts.BzMatInfo );
			// Without materialData, BzMatID keeps the initial value of clsPartsIn while BzMatInfo
			// is still set.
			if( materialData != null ) { partsIn.BzMatID = materialData.Add( parts.BzMatInfo.Material ); }
			partsIn.PLHeight = parts.PLHeight;
			partsIn.PatOut = parts.PatOut;

			switch( parts.Kind )
			{
				case Enums.Parts.Kind.Fil:				//フィラ
					// Fil layout: FldByte[0] holds the kind and FldByte[1] holds Plover;
					// FldInt[0..2] hold the bolt kind and the horizontal and vertical counts;
					// FldDbl[0..5] hold the diameter, the two bolt-to-bolt distances and the three
					// edge distances.
					partsIn.FldByte[0] = ( byte ) parts.Info_Fil.Kind;
					partsIn.FldInt[0] = parts.Info_Fil.Bolt.Kind;
					partsIn.FldInt[1] = parts.Info_Fil.Bolt.H_Count;
					partsIn.FldInt[2] = parts.Info_Fil.Bolt.V_Count;
					partsIn.FldByte[1] = ( byte ) parts.Info_Fil.Bolt.Plover;
					partsIn.FldDbl[0] = parts.Info_Fil.Bolt.Diameter;
					partsIn.FldDbl[1] = parts.Info_Fil.Bolt.H_Dist_BtoB;
					partsIn.FldDbl[2] = parts.Info_Fil.Bolt.V_Dist_BtoB;
					partsIn.FldDbl[3] = parts.Info_Fil.Bolt.H_EdgeDist_Out;
					partsIn.FldDbl[4] = parts.Info_Fil.Bolt.V_EdgeDist_Up;
					partsIn.FldDbl[5] = parts.Info_Fil.Bolt.V_EdgeDist_Dn;
					break;
				case Enums.Parts.Kind.DRib:					//ダブラー
					// DRib fills FldByte[0..1] and FldDbl[0..5] in field order and uses no FldInt
					// slot.
					partsIn.FldByte[0] = ( byte ) parts.Info_DRib.ScallopKind;
					partsIn.FldByte[1] = ( byte ) parts.Info_DRib.RibShape;
					partsIn.FldDbl[0] = parts.Info_DRib.UpperW;
					partsIn.FldDbl[1] = parts.Info_DRib.LowerW;
					partsIn.FldDbl[2] = parts.Info_DRib.ScallopRad;
					partsIn.FldDbl[3] = parts.Info_DRib.DropAng_X;
					partsIn.FldDbl[4] = parts.Info_DRib.DropAng_Y;
					partsIn.FldDbl[5] = parts.Info_DRib.Scallop_AngR;
					break;
				case Enums.Parts.Kind.Sti:					//スチフナ
					// Sti writes only FldByte[0], FldDbl[2] and FldDbl[3]; FldDbl[0] and FldDbl[1]
					// are not set in this case.
					partsIn.FldByte[0] = ( byte ) parts.Info_Sti.ScallopKind;
					partsIn.FldDbl[2] = parts.Info_Sti.ScallopRad;
					partsIn.FldDbl[3] = parts.Info_Sti.Scallop_AngR;
					break;
				case Enums.Parts.Kind.Edge_Hago:				//端部羽子板
					// Edge_Hago layout: the inner shape is in FldByte[0] with X, Y and R in
					// FldDbl[0..2]; the outer shape is in FldByte[1] with FldDbl[3..5]; the weld
					// kind is in FldByte[2] and its length in FldDbl[6]; the bolt count is in
					// FldInt[0], and the bolt diameter, edge and distance are in FldDbl[7..9].
					partsIn.FldByte[0] = ( byte ) parts.Info_Hago.InSide.Shape;
					partsIn.FldDbl[0] = parts.Info_Hago.InSide.X;
					partsIn.FldDbl[1] = parts.Info_Hago.InSide.Y;
					partsIn.FldDbl[2] = parts.Info_Hago.InSide.R;

					partsIn.FldByte[1] = ( byte ) parts.Info_Hago.OutSide.Shape;
					partsIn.FldDbl[3] = parts.Info_Hago.OutSide.X;
					partsIn.FldDbl[4] = parts.Info_Hago.OutSide.Y;
					partsIn.FldDbl[5] = parts.Info_Hago.OutSide.R;

					partsIn.FldByte[2] = ( byte ) parts.Info_Hago.WeldKind;
					partsIn.FldDbl[6] = parts.Info_Hago.WeldLength;

					partsIn.FldInt[0] = parts.Info_Hago.BoltCount;
					partsIn.FldDbl[7] = parts.Info_Hago.BoltDiameter;
					partsIn.FldDbl[8] = parts.Info_Hago.BltEdge;
					partsIn.FldDbl[9] = parts.Info_Hago.BltDist ;
					break;
				case Enums.Parts.Kind.Edge_Plt:				//空調下部材
				case Enums.Parts.Kind.Edge_Cross:				//端部十字部材
					// Edge_Plt and Edge_Cross share one layout from Info_PL. FldInt[2] keeps
					// MaterialIdC as supplied, while FldInt[0] receives the ID that
					// materialData.Add returns for BzMatInfo_C, and it is set only when
					// materialData is not null.
					partsIn.FldByte[0] = ( byte ) parts.Info_PL.InSide.Shape;
					partsIn.FldDbl[0] = parts.Info_PL.InSide.X;
					partsIn.FldDbl[1] = parts.Info_PL.InSide.Y;
					partsIn.FldDbl[2] = parts.Info_PL.InSide.R;
					partsIn.FldDbl[3] = parts.Info_PL.WeldLength;
					partsIn.FldInt[2] = parts.Info_PL.MaterialIdC;
					if( materialData != null ) { partsIn.FldInt[ 0 ] = materialData.Add( parts.Info_PL.BzMatInfo_C.Material ); }
					
					partsIn.FldDbl[4] = parts.Info_PL.Length_C;
					break;
				case SteelMaster.Enums.Parts.Kind.Edge_CT:			//端部CT部材
					partsIn.FldDbl[0] = parts.Info_CT.LengthWEB;
					partsIn.FldDbl[1] = parts.Info_CT.LengthFLG;
					partsIn.FldByte[0] = ( byte ) parts.Info_CT.Positon;
					// FldDbl[2] depends on the position: Up takes Pos_Shift.Y, and any other value
					// takes PositionUp_Shift. With Up, FldDbl[2] and FldDbl[4] therefore hold the
					// same value.
					if( parts.Info_CT.Positon == SteelMaster.Enums.CommonEnums.TPosition.Up )
					{
						partsIn.FldDbl[2] = parts.Info_CT.Pos_Shift.Y;
					}else{
						partsIn.FldDbl[2] = parts.Info_CT.PositionUp_Shift;
					}

					partsIn.FldByte[1] = ( byte ) parts.Info_CT.Hanch;
					// FldByte[2] is set to a fixed value here, not one taken from parts.
					partsIn.FldByte[2] =0x02;
					partsIn.FldDbl[3] = parts.Info_CT.Pos_Shift.X;
					partsIn.FldDbl[4] = parts.Info_CT.Pos_Shift.Y;

					break;
				case SteelMaster.Enums.Parts.Kind.SidePlate:			//サイドプレート

					// SidePlate stores TValueV, PlateWidth, PlateLength, TValueH and Radius3 in
					// FldDbl[0..4] and leaves the byte and int slots untouched.
					partsIn.FldDbl[0] = parts.Info_Side.TValueV;
					partsIn.FldDbl[1] = parts.Info_Side.PlateWidth;
					partsIn.FldDbl[2] = parts.Info_Side.PlateLength;

					partsIn.FldDbl[3] = parts.Info_Side.TValueH;
					partsIn.FldDbl[4] = parts.Info_Side.Radius3;

					break;
				case Enums.Parts.Kind.FilVent:			//フィラベント
					// FilVent sets only FldByte[0].
					partsIn.FldByte[0] = ( byte ) parts.Info_FilVent.Kind;
					break;
				// Band, SupportMat, Blind_In, Blind_Out and PipeFiller each use one or two slots
				// starting at index 0.
				case Enums.Parts.Kind.Band:				//バンド
					partsIn.FldDbl[0] = parts.Info_Band.FlangeIn;
					partsIn.FldDbl[1] = parts.Info_Band.WeldLen;
					break;
				case Enums.Parts.Kind.SupportMat:				//受材
					partsIn.FldDbl[0] = parts.Info_SupportMat.WeldLength;
					break;
				case Enums.Parts.Kind.Blind_In:				//ブラインド内
					partsIn.FldDbl[0] = parts.Info_Blind_In.WeldLength;
					partsIn.FldDbl[1] = parts.Info_Blind_In.EdgeGap;
					break;
				case Enums.Parts.Kind.Blind_Out:				//ブラインド外
					// AutoSize is cast to byte, so it lands in FldByte rather than FldDbl.
					partsIn.FldByte[0] = ( byte ) parts.Info_Blind_Out.AutoSize ;
					break;
				case Enums.Parts.Kind.PipeFiller:				//パイプフィラー
					partsIn.FldByte[0] = (byte)parts.Info_PipeFiller.LengthType ;
					partsIn.FldDbl[0] = parts.Info_PipeFiller.WeldLength;
					break;
			}
		}
		#endregion

		#region マスター再接続処理

		/// <summary>マスター再接続処理（現在は処理なし）(Global)</summary>
		/// <param name="venmMstKind">鉄骨製品区分</param>
		/// <return>int：0＝復帰値</return>

		public int Refresh_MstData ( Enums.MstKind venmMstKind )
		{
			return ( 0 ) ;
		}
		#endregion

		#region データ計算関数

		#region Columnデータ
		/// <summary>列情報へ追加する(Global)</summary>
		/// <param name="robjColumn">追加分の列情報(ID OrderNo　は自動適用されます)</param>

		public bool Add_Column_Fix( ref Models.Column robjColumn )
		{
			// The Fix variant passes -1 and true, so the caller's ID, OrderNo and ParentID are
			// kept and only the counter is raised.
			return( AddColumnInternal( ref robjColumn , -1 , true ) );
		}


		/// <summary>列情報へ追加する(Global)</summary>
		/// <param name="robjColumn">追加分の列情報(ID OrderNo　は自動適用されます)</param>

		public bool Add_Column( ref Models.Column robjColumn )
		{
			return( AddColumnInternal( ref robjColumn , -1 , false ) );
		}


		/// <summary>列情報へ追加する(指定したIDの後)(Global)</summary>
		/// <param name="robjColumn">追加分の列情報(OrderNo　は自動適用されます)</param>
		/// <param name="vintAfterID">指定したIDの後に挿入（－１＝最後）</param>

		public bool Add_Column( ref Models.Column robjColumn , int vintAfterID )
		{
			return( AddColumnInternal( ref robjColumn , vintAfterID , false ) );
		}



		/// <summary>
		/// The order of steps matters. ResolveInsertOrder runs first, and on false the method
		/// returns before any material is registered or columnIdCounter moves, so a rejected add
		/// changes nothing in this method. afterId and orderNo go by ref so that ResolveInsertOrder
		/// can supply the order number used below.
		/// </summary>
		private bool AddColumnInternal( ref Models.Column column , int afterId , bool isFix )
		{
			bool result = false;
			int orderNo = 0;

			result = ResolveInsertOrder( Enums.MstKind.Column , ref afterId , ref orderNo );
			if( result == false )
			{
				return( false );
			}
			AssignColumnMaterials( ref column );
			if( isFix == false ) //通常データの場合
			{
				column.OrderNo = orderNo;
				// Pre-increment keeps the counter equal to the newest ID. Example: with a counter
				// of 5 the new column gets ID 6, and a ParentID of 0 then becomes 6, which makes
				// the column its own parent.
				column.ID = ++columnIdCounter;
				if( column.ParentID == 0 ){ column.ParentID = column.ID; }
			}else{			 //修正データの場合
				// Fixed data keeps its own ID, OrderNo and ParentID, and the orderNo from
				// ResolveInsertOrder is not used. The counter is raised so that later normal adds
				// stay above it. Example: a counter of 5 with fixed ID 9 sets the counter to 9, so
				// the next Add_Column gets 10; a fixed ID of 3 leaves the counter at 5.
				if( columnIdCounter < column.ID )
				{
					columnIdCounter = column.ID;
				}
			}
			// Because column is a ref parameter, the caller's variable already shows the assigned
			// ID, OrderNo and material IDs when this returns true.
			columns.Add( column );
			return( true );
		}
		#endregion

		#region Postデータ

		/// <summary>間柱情報へ追加する(Global)</summary>
		/// <param name="robjPost">追加分の間柱情報(ID OrderNo　は自動適用されます)</param>

		public bool Add_Post_Fix( ref Models.Post robjPost )
		{
			return( AddPostInternal( ref robjPost , -1 , true ) );
		}


		/// <summary>間柱情報へ追加する(Global)</summary>
		/// <param name="robjPost">追加分の間柱情報(ID OrderNo　は自動適用されます)</param>

		public bool Add_Post( ref Models.Post robjPost )
		{
			return( AddPostInternal( ref robjPost , -1 , false ) );
		}


		/// <summary>間柱情報へ追加する(指定したIDの後)(Global)</summary>
		/// <param name="robjPost">追加分の間柱情報(OrderNo　は自動適用されます)</param>
		/// <param name="vintAfterID">指定したIDの後に挿入（－１＝最後）</param>

		public bool Add_Post( ref Models.Post robjPost , int vintAfterID )
		{
			return( AddPostInternal( ref robjPost , vintAfterID , false ) );
		}


		/// <summary>
		/// Same flow as AddColumnInternal, with maxPostId as the counter and only the post body
		/// material registered.
		/// </summary>
		private bool AddPostInternal( ref Models.Post post , int afterId , bool isFix )
		{
			bool result = false;
			int orderNo = 0;

			result = ResolveInsertOrder( Enums.MstKind.Post , ref afterId , ref orderNo );
			if( result == false )
			{
				return( false );
			}
			AssignPostMaterials( ref post );
			if( isFix == false ) //通常データの場合
			{
				post.OrderNo = orderNo;
				// Example: maxPostId 7 gives ID 8, and a post whose ParentID is 0 becomes its own
				// parent with 8.
				post.ID = ++maxPostId;
				if( post.ParentID == 0 ){ post.ParentID = post.ID; }
			}else{			 //修正データの場合
				// A fixed post with an ID above maxPostId lifts the counter to that ID; a lower ID
				// leaves the counter as it is.
				if( maxPostId < post.ID )
				{
					maxPostId = post.ID;
				}
			}
			posts.Add( post );
			return( true );
		}
		#endregion

		#region Girderデータ
		/// <summary>大梁情報へ追加する(Global)</summary>
		/// <param name="robjGirder">追加分の大梁情報(ID OrderNo　は自動適用されます)</param>

		public bool Add_Girder_Fix( ref Models.Girder robjGirder )
		{
			return( AddGirderInternal( ref robjGirder , -1 , true ) );
		}


		/// <summary>大梁情報へ追加する(Global)</summary>
		/// <param name="robjGirder">追加分の大梁情報(ID OrderNo　は自動適用されます)</param>

		public bool Add_Girder( ref Models.Girder robjGirder )
		{
			return( AddGirderInternal( ref robjGirder , -1 , false ) );
		}


		/// <summary>大梁情報へ追加する(指定したIDの後)(Global)</summary>
		/// <param name="robjGirder">追加分の大梁情報(OrderNo　は自動適用されます)</param>
		/// <param name="vintAfterID">指定したIDの後に挿入（－１＝最後）</param>

		public bool Add_Girder( ref Models.Girder robjGirder , int vintAfterID )
		{
			return( AddGirderInternal( ref robjGirder , vintAfterID , false ) );
		}


		/// <summary>
		/// Same flow as AddColumnInternal, with girderIdCounter as the counter; the girder body and
		/// both ends are registered before the ID is set.
		/// </summary>
		private bool AddGirderInternal( ref Models.Girder girder , int afterId , bool isFix )
		{
			bool result = false;
			int orderNo = 0;

			result = ResolveInsertOrder( Enums.MstKind.Girder , ref afterId , ref orderNo );
			if( result == false )
			{
				return( false );
			}
			AssignGirderMaterials( ref girder );
			if( isFix == false ) //通常データの場合
			{
				girder.OrderNo = orderNo;
				girder.ID = ++girderIdCounter;
				if( girder.ParentID == 0 ){ girder.ParentID = girder.ID; }
			}else{			 //修正データの場合
				// For fixed data only the counter can change, and only upward.
				if( girderIdCounter < girder.ID )
				{
					girderIdCounter = girder.ID;
				}
			}
			girders.Add( girder );
			return( true );
		}
		#endregion

		#region Beamデータ

		/// <summary>小梁情報へ追加する(Global)</summary>
		/// <param name="robjBeam">追加分の小梁情報(ID OrderNo　は自動適用されます)</param>

		public bool Add_Beam_Fix( ref Models.Beam robjBeam )
		{
			return( AddBeamInternal( ref robjBeam , -1 , true ) );
		}


		/// <summary>小梁情報へ追加する(Global)</summary>
		/// <param name="robjBeam">追加分の小梁情報(ID OrderNo　は自動適用されます)</param>

		public bool Add_Beam( ref Models.Beam robjBeam )
		{
			return( AddBeamInternal( ref robjBeam , -1 , false ) );
		}


		/// <summary>小梁情報へ追加する(指定したIDの後)(Global)</summary>
		/// <param name="robjBeam">追加分の小梁情報(OrderNo　は自動適用されます)</param>
		/// <param name="vintAfterID">指定したIDの後に挿入（－１＝最後）</param>

		public bool Add_Beam( ref Models.Beam robjBeam , int vintAfterID )
		{
			return( AddBeamInternal( ref robjBeam , vintAfterID , false ) );
		}


		/// <summary>
		/// Same flow as AddColumnInternal, with beamIdCounter as the counter and one body material.
		/// </summary>
		private bool AddBeamInternal( ref Models.Beam beam , int afterId , bool isFix )
		{
			bool result = false;
			int orderNo = 0;

			result = ResolveInsertOrder( Enums.MstKind.Beam , ref afterId , ref orderNo );
			if( result == false )
			{
				return( false );
			}
			AssignBeamMaterials( ref beam );
			if( isFix == false ) //通常データの場合
			{
				beam.OrderNo = orderNo;
				beam.ID = ++beamIdCounter;
				if( beam.ParentID == 0 ){ beam.ParentID = beam.ID; }
			}else{			 //修正データの場合
				// Raising beamIdCounter to a fixed ID keeps the next normal beam ID above every
				// fixed ID added so far.
				if( beamIdCounter < beam.ID )
				{
					beamIdCounter = beam.ID;
				}
			}
			beams.Add( beam );
			return( true );
		}

		#endregion

		#region Braceデータ
		/// <summary>ブレース情報へ追加する(Global)</summary>
		/// <param name="robjBrace">追加分のブレース情報(ID OrderNo　は自動適用されます)</param>

		public bool Add_Brace( ref Models.Brace robjBrace )
		{
			// The Fix and normal overloads differ only in the isFix flag passed to
			// AddBraceInternal.
			return( AddBraceInternal( ref robjBrace , -1 , false ) );
		}

		/// <summary>ブレース情報へ追加する(Global)</summary>
		/// <param name="robjBrace">追加分のブレース情報(ID OrderNo　は自動適用されます)</param>

		public bool Add_Brace_Fix( ref Models.Brace robjBrace )
		{
			return( AddBraceInternal( ref robjBrace , -1 , true ) );
		}


		/// <summary>ブレース情報へ追加する(指定したIDの後)(Global)</summary>
		/// <param name="robjBrace">追加分のブレース情報(OrderNo　は自動適用されます)</param>
		/// <param name="vintAfterID">指定したIDの後に挿入（－１＝最後）</param>

		public bool Add_Brace( ref Models.Brace robjBrace , int vintAfterID )
		{
			return( AddBraceInternal( ref robjBrace , vintAfterID , false ) );
		}


		/// <summary>
		/// Same flow as AddColumnInternal, with MaxBraceId as the counter and four material
		/// registrations from AssignBraceMaterials.
		/// </summary>
		private bool AddBraceInternal( ref Models.Brace brace , int afterId , bool isFix )
		{
			bool result = false;
			int orderNo = 0;

			result = ResolveInsertOrder( Enums.MstKind.Brace , ref afterId , ref orderNo );
			if( result == false )
			{
				return( false );
			}
			AssignBraceMaterials( ref brace );
			if( isFix == false ) //通常データの場合
			{
				brace.OrderNo = orderNo;
				brace.ID = ++MaxBraceId;
				if( brace.ParentID == 0 ){ brace.ParentID = brace.ID; }
			}else{			 //修正データの場合
				// A fixed brace keeps its given ID; MaxBraceId only follows it upward.
				if( MaxBraceId < brace.ID )
				{
					MaxBraceId = brace.ID;
				}
			}
			braces.Add( brace );
			return( true );
		}


		#endregion

		#region SheetInput_Col（柱伏図情報）

		/// <summary>柱伏図情報へ追加する(Global)</summary>
		/// <param name="robjSheetInput">追加分 柱伏図情報(ID OrderNo　は自動適用されます)</param>

		public bool Add_SheetInp_Col( ref Models.SheetInput robjSheetInput )
		{
			// Passing -1 routes through the overload below, so there is a single add path for
			// column sheet inputs.
			return Add_SheetInp_Col( ref robjSheetInput , -1 );
		}


		/// <summary>柱伏図情報へ追加する(指定したIDの後)(Global)</summary>
		/// <param name="robjSheetInput">追加分 柱伏図情報(OrderNo　は自動適用されます)</param>
		/// <param name="vintAfterID">指定したIDの後に挿入（－１＝最後）</param>

		public bool Add_SheetInp_Col( ref Models.SheetInput robjSheetInput , int vintAfterID )
		{
			// Sheet inputs have no Fix path and no materials. After ResolveInsertOrder succeeds,
			// each record takes its OrderNo from it and a new ID from MaxSheetColId, and a false
			// result leaves both the record and the counter unchanged.
			bool bolResult = false;
			int intOrderNo = 0;

			bolResult = ResolveInsertOrder( Enums.MstKind.SheetInput_Col , ref vintAfterID , ref intOrderNo );
			if( bolResult == false )
			{
				return( false );
			}

			robjSheetInput.OrderNo = intOrderNo;
			robjSheetInput.ID = ++MaxSheetColId;
			// Example: MaxSheetColId 3 gives ID 4, and a ParentID of 0 becomes 4.
			if( robjSheetInput.ParentID == 0 ){ robjSheetInput.ParentID = robjSheetInput.ID; }

			sheetColumns.Add( robjSheetInput );
			return( true );
		}
		#endregion
		#region SheetInput_Grd（大梁伏図情報）

		/// <summary>大梁伏図情報へ追加する(Global)</summary>
		/// <param name="robjSheetInput">追加分 大梁伏図情報(ID OrderNo　は自動適用されます)</param>

		public bool Add_SheetInp_Grd( ref Models.SheetInput robjSheetInput )
		{
			return Add_SheetInp_Grd( ref robjSheetInput , -1 );
		}


		/// <summary>大梁伏図情報へ追加する(指定したIDの後)(Global)</summary>
		/// <param name="robjSheetInput">追加分 大梁伏図情報(OrderNo　は自動適用されます)</param>
		/// <param name="vintAfterID">指定したIDの後に挿入（－１＝最後）</param>

		public bool Add_SheetInp_Grd( ref Models.SheetInput robjSheetInput , int vintAfterID )
		{
			bool bolResult = false;
			int intOrderNo = 0;

			// Same steps as the column sheet add, using SheetInput_Grd, MaxSheetGrdId and
			// sheetGirders.
			bolResult = ResolveInsertOrder( Enums.MstKind.SheetInput_Grd , ref vintAfterID , ref intOrderNo );
			if( bolResult == false )
			{
				return( false );
			}

			robjSheetInput.OrderNo = intOrderNo;
			robjSheetInput.ID = ++MaxSheetGrdId;
			if( robjSheetInput.ParentID == 0 ){ robjSheetInput.ParentID = robjSheetInput.ID; }

			sheetGirders.Add( robjSheetInput );
			return( true );
		}
		#endregion
		#region SheetInput_Post（間柱伏図情報）
		/// <summary>間柱情報伏図情報へ追加する(Global)</summary>
		/// <param name="robjSheetInput">追加分 間柱伏図伏図情報(ID OrderNo　は自動適用されます)</param>

		public bool Add_SheetInp_Post( ref Models.SheetInput robjSheetInput )
		{
			return Add_SheetInp_Post( ref robjSheetInput , -1 );
		}


		/// <summary>間柱情報伏図情報へ追加する(指定したIDの後)(Global)</summary>
		/// <param name="robjSheetInput">追加分 間柱伏図伏図情報(OrderNo　は自動適用されます)</param>
		/// <param name="vintAfterID">指定したIDの後に挿入（－１＝最後）</param>

		public bool Add_SheetInp_Post( ref Models.SheetInput robjSheetInput , int vintAfterID )
		{
			bool bolResult = false;
			int intOrderNo = 0;

			// Same steps as the column sheet add, using SheetInput_Post, MaxSheetPostId and
			// sheetPosts.
			bolResult = ResolveInsertOrder( Enums.MstKind.SheetInput_Post , ref vintAfterID , ref intOrderNo );
			if( bolResult == false )
			{
				return( false );
			}

			robjSheetInput.OrderNo = intOrderNo;
			robjSheetInput.ID = ++MaxSheetPostId;
			if( robjSheetInput.ParentID == 0 ){ robjSheetInput.ParentID = robjSheetInput.ID; }

			sheetPosts.Add( robjSheetInput );
			return( true );
		}
		#endregion
		#region SheetInput_Beam（小梁伏図情報）

		/// <summary>小梁伏図情報へ追加する(Global)</summary>
		/// <param name="robjSheetInput">追加分 小梁伏図情報(ID OrderNo　は自動適用されます)</param>

		public bool Add_SheetInp_Beam( ref Models.SheetInput robjSheetInput )
		{
			return Add_SheetInp_Beam( ref robjSheetInput , -1 );
		}


		/// <summary>小梁伏図情報へ追加する(指定したIDの後)(Global)</summary>
		/// <param name="robjSheetInput">追加分 小梁伏図情報(OrderNo　は自動適用されます)</param>
		/// <param name="vintAfterID">指定したIDの後に挿入（－１＝最後）</param>

		public bool Add_SheetInp_Beam( ref Models.SheetInput robjSheetInput , int vintAfterID )
		{
			bool bolResult = false;
			int intOrderNo = 0;

			// Same steps as the column sheet add, using SheetInput_Beam, MaxSheetBeamId and
			// sheetBeams.
			bolResult = ResolveInsertOrder( Enums.MstKind.SheetInput_Beam , ref vintAfterID , ref intOrderNo );
			if( bolResult == false )
			{
				return( false );
			}

			robjSheetInput.OrderNo = intOrderNo;
			robjSheetInput.ID = ++MaxSheetBeamId;
			if( robjSheetInput.ParentID == 0 ){ robjSheetInput.ParentID = robjSheetInput.ID; }

			sheetBeams.Add( robjSheetInput );
			return( true );
		}

		#endregion

		#region Baseデータ
		/// <summary>ベース情報へ追加する(Global)</summary>
		/// <param name="robjBase">追加分のベース情報(ID OrderNo　は自動適用されます)</param>

		public bool Add_Base_Fix( ref Models.Base robjBase )
		{
			return( AddBaseInternal( ref robjBase , -1 , true ) );
		}


		/// <summary>ベース情報へ追加する(Global)</summary>
		/// <param name="robjBase">追加分のベース情報(ID OrderNo　は自動適用されます)</param>

		public bool Add_Base( ref Models.Base robjBase )
		{
			return( AddBaseInternal( ref robjBase , -1 , false ) );
		}


		/// <summary>ベース情報へ追加する(指定したIDの後)(Global)</summary>
		/// <param name="robjBase">追加分のベース情報(OrderNo　は自動適用されます)</param>
		/// <param name="vintAfterID">指定したIDの後に挿入（－１＝最後）</param>

		public bool Add_Base( ref Models.Base robjBase , int vintAfterID )
		{
			return( AddBaseInternal( ref robjBase , vintAfterID , false ) );
		}


		/// <summary>
		/// Same flow as the column add, using baseIdCounter. Material registration for bases also
		/// covers the optional SRC and Mitevik_Tio parts.
		/// </summary>
		private bool AddBaseInternal( ref Models.Base baseData , int afterId , bool isFix )
		{
			bool result = false;
			int orderNo = 0;

			result = ResolveInsertOrder( Enums.MstKind.Base , ref afterId , ref orderNo );
			if( result == false )
			{
				return( false );
			}
			AssignBaseMaterials( ref baseData );
			if( isFix == false ) //通常データの場合
			{
				baseData.OrderNo = orderNo;
				// Example: baseIdCounter 20 gives the new base ID 21, and a ParentID of 0 becomes
				// 21.
				baseData.ID = ++baseIdCounter;
				if( baseData.ParentID == 0 ){ baseData.ParentID = baseData.ID; }
			}else{			 //修正データの場合
				// For fixed bases, baseIdCounter is lifted to the incoming ID when that ID is
				// larger, so later normal adds do not reuse it.
				if( baseIdCounter < baseData.ID )
				{
					baseIdCounter = baseData.ID;
				}
			}
			bases.Add( baseData );
			return( true );
		}
		#endregion

		#region Partsデータ

		/// <summary>部材情報へ追加する(Global)</summary>
		/// <param name="robjParts">追加分の部材情報(ID OrderNo　は自動適用されます)</param>

		public bool Add_Parts( ref Models.Parts robjParts )
		{
			// Delegates with -1 to the two-argument Add_Parts overload, the same end-of-list value
			// the other single-argument Add methods pass.
			return Add_Parts( ref robjParts , -1 );
		}
		#endregion
		#endregion
	}
}
