/*
 * Writes the in-memory flange-brace records in flgBraces to an XML master file, and declares the
 * fields, nested enum groups and record classes that MasterDataStore2 shares across its parts.
 * FileWrite_FLGBrace builds the whole document in a fixed temp file, closes it, then copies it
 * over the target, so the target is touched only once the XML is complete. The vblnComMst argument
 * picks the target file name, while the comMode field separately picks whether each material is
 * stored as an ID or as expanded dimensions. The record classes pair a default constructor with
 * copy constructors that rebuild nested objects.
 */
using System;
using System.IO;
using System.Collections.Generic;
using Geometry;
using SteelFrame;

using System.IO.MemoryMappedFiles;

namespace LN
{
	public partial class MasterDataStore2
	{
		/// ================================================================================
		/// BzMat-装着后数ファイル（SKP-FP_FLGBrace.mst / SFP-FP_FLGBrace.mst）書込
		/// 
		/// <param name="vstrPath">フォルダパス</param>
		/// <param name="vblnComMst">True:ComMst False:ProMst</param>
		/// <returns>True:正常 False:異常</returns>
		/// ================================================================================
		public bool FileWrite_FLGBrace( string vstrPath, bool vblnComMst )
		{
			// Holds the result; it stays true unless the catch block runs, so the two return
			// statements are the only way a value leaves.
			bool FileWrite_FLGBrace = true;

			string strFileName = "";
			// vblnComMst false targets the SKP- prefixed file in vstrPath; true targets the SFP-
			// prefixed file. Both use the AddFolderYen result as a prefix, so the file lands
			// inside vstrPath rather than beside it.
			if( vblnComMst == false )
			{
				strFileName = zDLFile.AddFolderYen( vstrPath ) + "SKP-FP_FLGBrace.mst";
			}
			else
			{
				strFileName = zDLFile.AddFolderYen( vstrPath ) + "SFP-FP_FLGBrace.mst";
				// Only this branch makes sure the folder exists. CreateDirectory does nothing if
				// it is already there. On the false branch a missing folder makes File.Copy throw,
				// and the method returns false.
				System.IO.Directory.CreateDirectory( vstrPath );
			}

			// The temp file has one fixed name under the project temp folder, whichever target is
			// chosen. XmlWriter.Create overwrites it on every call.
			string strFileNameTemp = zDLFile.AddFolderYen( ProjectInfo.Sysp1.Temp ) + "SKP-FP_FLGBraceTemp.Xml";

			// Any exception from creating the writer, writing an element or copying the file lands
			// in the catch below and turns into a false result.
			try
			{
				// 一時ファイル作成
				System.Xml.XmlWriter wtr = System.Xml.XmlWriter.Create( strFileNameTemp );
				// Starts the XML declaration. Every element below must be nested inside Root,
				// which is closed near the end.
				wtr.WriteStartDocument();															// XML:開始タグ
				wtr.WriteStartElement( "Root" );													// Root:開始タグ

				// A single Version element holding the string 1.00 comes before all records, so a
				// reader meets it first under Root.
				wtr.WriteStartElement( "Version" );													// Version(縮尺倍率):開始タグ
				wtr.WriteValue( "1.00" );															// 値
				wtr.WriteEndElement();																// Version:終了タグ

				// Emits one FPMst element per entry, in list order. With an empty list the file
				// still gets Root and Version and nothing else.
				for( int i = 0; i < this.flgBraces.Count; i++ )												// マスターループ
				{
					wtr.WriteStartElement( "FPMst" );													// FPMst:開始タグ

					// Each element below reads one field of this record. Each field is wrapped in
					// its own start/end pair, so the element order in the file follows the order
					// of these statements.
					Records.FLGBrace udtMst = this.flgBraces[i];															// Mstに分ける

					wtr.WriteStartElement( "ID" );														// ID:開始タグ
					wtr.WriteValue( udtMst.ID );														// 値
					wtr.WriteEndElement();																// ID:終了タグ
					wtr.WriteStartElement( "ParentID" );												// ParentID:開始タグ
					wtr.WriteValue( udtMst.ParentID );													// 値
					wtr.WriteEndElement();																// ParentID:終了タグ
					wtr.WriteStartElement( "MakeFlg" );													// MakeFlg:開始タグ
					// The flag is written as an integer value rather than as text.
					wtr.WriteValue( (int)udtMst.MakeFlg );												// 値
					wtr.WriteEndElement();																// MakeFlg:終了タグ
					wtr.WriteStartElement( "LockFlg" );													// LockFlg:開始タグ
					// A bool goes through XmlWriter's standard conversion, so it appears as true
					// or false in lowercase.
					wtr.WriteValue( udtMst.LockFlg );													// 値
					wtr.WriteEndElement();																// LockFlg:終了タグ
					wtr.WriteStartElement( "Name" );													// Name:開始タグ
					wtr.WriteValue( udtMst.Name );														// 値
					wtr.WriteEndElement();																// Name:終了タグ
					wtr.WriteStartElement( "NickName" );												// NickName:開始タグ
					wtr.WriteValue( udtMst.NickName );													// 値
					wtr.WriteEndElement();																// NickName:終了タグ
					wtr.WriteStartElement( "DMemo" );													// DMemo:開始タグ
					wtr.WriteValue( udtMst.DMemo );														// 値
					wtr.WriteEndElement();																// DMemo:終了タグ

					// The paired if blocks below test comMode both ways. For each material,
					// exactly one of them writes per record: either the single material ID or the
					// expanded size fields. The file layout therefore differs by mode, and a
					// reader has to use the same comMode setting.
					if( this.comMode == false )
					{
						wtr.WriteStartElement( "BzMatID" );
						wtr.WriteValue( udtMst.BzMatID );
						wtr.WriteEndElement();
					}

					if( this.comMode == true )
					{
						// Expanded main-material fields use bare names such as Shape and WH. The
						// preview and rib groups below add a suffix or prefix so names stay unique
						// inside one FPMst.
						wtr.WriteStartElement( "BzKind" );													// BzKind:開始タグ
						wtr.WriteValue( udtMst.BzMaterial.Kind );											// 値
						wtr.WriteEndElement();																// BzKind:終了タグ
						wtr.WriteStartElement( "Shape" );													// Shape:開始タグ
						// Shape is cast to int so the file holds its numeric value, not a name.
						// Seam below is handled the same way.
						wtr.WriteValue( (int)udtMst.BzMaterial.Shape );										// 値
						wtr.WriteEndElement();																// Shape:終了タグ
						wtr.WriteStartElement( "WH" );														// WH:開始タグ
						wtr.WriteValue( udtMst.BzMaterial.WH );												// 値
						wtr.WriteEndElement();																// WH:終了タグ
						wtr.WriteStartElement( "FH" );														// FH:開始タグ
						wtr.WriteValue( udtMst.BzMaterial.FH );												// 値
						wtr.WriteEndElement();																// FH:終了タグ
						wtr.WriteStartElement( "WT" );														// WT:開始タグ
						wtr.WriteValue( udtMst.BzMaterial.WT );												// 値
						wtr.WriteEndElement();																// WT:終了タグ
						wtr.WriteStartElement( "FT" );														// FT:開始タグ
						wtr.WriteValue( udtMst.BzMaterial.FT );												// 値
						wtr.WriteEndElement();																// FT:終了タグ
						wtr.WriteStartElement( "Size" );													// Size:開始タグ
						wtr.WriteValue( udtMst.BzMaterial.Size );											// 値
						wtr.WriteEndElement();																// Size:終了タグ
						wtr.WriteStartElement( "StdF" );													// StdF:開始タグ
						wtr.WriteValue( udtMst.BzMaterial.StdF );											// 値
						wtr.WriteEndElement();																// StdF:終了タグ
						wtr.WriteStartElement( "StdW" );													// StdW:開始タグ
						wtr.WriteValue( udtMst.BzMaterial.StdW );											// 値
						wtr.WriteEndElement();																// StdW:終了タグ
						wtr.WriteStartElement( "R1" );														// R1:開始タグ
						wtr.WriteValue( udtMst.BzMaterial.R1 );												// 値
						wtr.WriteEndElement();																// R1:終了タグ
						wtr.WriteStartElement( "R2" );														// R2:開始タグ
						wtr.WriteValue( udtMst.BzMaterial.R2 );												// 値
						wtr.WriteEndElement();																// R2:終了タグ
						wtr.WriteStartElement( "R3" );														// R3:開始タグ
						wtr.WriteValue( udtMst.BzMaterial.R3 );												// 値
						wtr.WriteEndElement();																// R3:終了タグ
						wtr.WriteStartElement( "UnitMass" );												// UnitMass:開始タグ
						wtr.WriteValue( udtMst.BzMaterial.UnitMass );										// 値
						wtr.WriteEndElement();																// UnitMass:終了タグ
						wtr.WriteStartElement( "UnitArea" );												// UnitArea:開始タグ
						wtr.WriteValue( udtMst.BzMaterial.UnitArea );										// 値
						wtr.WriteEndElement();																// UnitArea:終了タグ
						wtr.WriteStartElement( "Seam" );													// Seam:開始タグ
						wtr.WriteValue( (int)udtMst.BzMaterial.Seam );										// 値
						wtr.WriteEndElement();																// Seam:終了タグ
					}

					// Same choice as the main material, applied to the preview material: ID only
					// when comMode is false.
					if( this.comMode == false )
					{
						wtr.WriteStartElement( "BzMatID_Preview" );
						wtr.WriteValue( udtMst.BzMatID_Preview );
						wtr.WriteEndElement();
					}

					if( this.comMode == true )
					{
						// Each element name here is the main-material name plus _Preview, with the
						// fields in the same order. That keeps the two groups parallel in the
						// file.
						wtr.WriteStartElement( "BzKind_Preview" );											// BzKind:開始タグ
						wtr.WriteValue( udtMst.BzMaterial_Preview.Kind );									// 値
						wtr.WriteEndElement();																// BzKind:終了タグ
						wtr.WriteStartElement( "Shape_Preview" );											// Shape:開始タグ
						wtr.WriteValue( (int)udtMst.BzMaterial_Preview.Shape );								// 値
						wtr.WriteEndElement();																// Shape:終了タグ
						wtr.WriteStartElement( "WH_Preview" );												// WH:開始タグ
						wtr.WriteValue( udtMst.BzMaterial_Preview.WH );										// 値
						wtr.WriteEndElement();																// WH:終了タグ
						wtr.WriteStartElement( "FH_Preview" );												// FH:開始タグ
						wtr.WriteValue( udtMst.BzMaterial_Preview.FH );										// 値
						wtr.WriteEndElement();																// FH:終了タグ
						wtr.WriteStartElement( "WT_Preview" );												// WT:開始タグ
						wtr.WriteValue( udtMst.BzMaterial_Preview.WT );										// 値
						wtr.WriteEndElement();																// WT:終了タグ
						wtr.WriteStartElement( "FT_Preview" );												// FT:開始タグ
						wtr.WriteValue( udtMst.BzMaterial_Preview.FT );										// 値
						wtr.WriteEndElement();																// FT:終了タグ
						wtr.WriteStartElement( "Size_Preview" );											// Size:開始タグ
						wtr.WriteValue( udtMst.BzMaterial_Preview.Size );									// 値
						wtr.WriteEndElement();																// Size:終了タグ
						wtr.WriteStartElement( "StdF_Preview" );											// StdF:開始タグ
						wtr.WriteValue( udtMst.BzMaterial_Preview.StdF );									// 値
						wtr.WriteEndElement();																// StdF:終了タグ
						wtr.WriteStartElement( "StdW_Preview" );											// StdW:開始タグ
						wtr.WriteValue( udtMst.BzMaterial_Preview.StdW );									// 値
						wtr.WriteEndElement();																// StdW:終了タグ
						wtr.WriteStartElement( "R1_Preview" );												// R1:開始タグ
						wtr.WriteValue( udtMst.BzMaterial_Preview.R1 );										// 値
						wtr.WriteEndElement();																// R1:終了タグ
						wtr.WriteStartElement( "R2_Preview" );												// R2:開始タグ
						wtr.WriteValue( udtMst.BzMaterial_Preview.R2 );										// 値
						wtr.WriteEndElement();																// R2:終了タグ
						wtr.WriteStartElement( "R3_Preview" );												// R3:開始タグ
						wtr.WriteValue( udtMst.BzMaterial_Preview.R3 );										// 値
						wtr.WriteEndElement();																// R3:終了タグ
						wtr.WriteStartElement( "UnitMass_Preview" );										// UnitMass:開始タグ
						wtr.WriteValue( udtMst.BzMaterial_Preview.UnitMass );								// 値
						wtr.WriteEndElement();																// UnitMass:終了タグ
						wtr.WriteStartElement( "UnitArea_Preview" );										// UnitArea:開始タグ
						wtr.WriteValue( udtMst.BzMaterial_Preview.UnitArea );								// 値
						wtr.WriteEndElement();																// UnitArea:終了タグ
						wtr.WriteStartElement( "Seam_Preview" );											// Seam:開始タグ
						wtr.WriteValue( (int)udtMst.BzMaterial_Preview.Seam );								// 値
						wtr.WriteEndElement();																// Seam:終了タグ
					}

					// Kind is written as an integer through the cast. These fields are written in
					// both modes.
					wtr.WriteStartElement( "Kind" );													// Kind:開始タグ
					wtr.WriteValue( (int)udtMst.Kind );													// 値
					wtr.WriteEndElement();																// Kind:終了タグ
					wtr.WriteStartElement( "SupPosition" );												// SupPosition:開始タグ
					wtr.WriteValue( udtMst.SupPosition );												// 値
					wtr.WriteEndElement();																// SupPosition:終了タグ
					// The GC_ fields form a bolt group of kind, drill diameter, diameter, length,
					// counts in Y and X, Y distance, plate edge and cut position. The PW_ group
					// below repeats the same fields in the same order.
					wtr.WriteStartElement( "GC_BltKind" );												// GC_BltKind:開始タグ
					wtr.WriteValue( udtMst.GC_BltKind );												// 値
					wtr.WriteEndElement();																// GC_BltKind:終了タグ
					wtr.WriteStartElement( "GC_BltDrillDia" );											// GC_BltDrillDia:開始タグ
					wtr.WriteValue( udtMst.GC_BltDrillDia );											// 値
					wtr.WriteEndElement();																// GC_BltDrillDia:終了タグ
					wtr.WriteStartElement( "GC_BltDia" );												// GC_BltDia:開始タグ
					wtr.WriteValue( udtMst.GC_BltDia );													// 値
					wtr.WriteEndElement();																// GC_BltDia:終了タグ
					wtr.WriteStartElement( "GC_BltLength" );											// GC_BltLength:開始タグ
					wtr.WriteValue( udtMst.GC_BltLength );												// 値
					wtr.WriteEndElement();																// GC_BltLength:終了タグ
					wtr.WriteStartElement( "GC_BltNumY" );												// GC_BltNumY:開始タグ
					wtr.WriteValue( udtMst.GC_BltNumY );												// 値
					wtr.WriteEndElement();																// GC_BltNumY:終了タグ
					wtr.WriteStartElement( "GC_BltNumX" );												// GC_BltNumX:開始タグ
					wtr.WriteValue( udtMst.GC_BltNumX );												// 値
					wtr.WriteEndElement();																// GC_BltNumX:終了タグ
					wtr.WriteStartElement( "GC_BltDistY" );												// GC_BltDistY:開始タグ
					wtr.WriteValue( udtMst.GC_BltDistY );												// 値
					wtr.WriteEndElement();																// GC_BltDistY:終了タグ
					wtr.WriteStartElement( "GC_PLEdge" );												// GC_PLEdge:開始タグ
					wtr.WriteValue( udtMst.GC_PLEdge );													// 値
					wtr.WriteEndElement();																// GC_PLEdge:終了タグ
					wtr.WriteStartElement( "GC_CutPos" );												// GC_CutPos:開始タグ
					wtr.WriteValue( udtMst.GC_CutPos );													// 値
					wtr.WriteEndElement();																// GC_CutPos:終了タグ
					wtr.WriteStartElement( "GirIn" );													// GirIn:開始タグ
					wtr.WriteValue( udtMst.GirIn );														// 値
					wtr.WriteEndElement();																// GirIn:終了タグ
					wtr.WriteStartElement( "ColBltPos" );												// ColBltPos:開始タグ
					wtr.WriteValue( udtMst.ColBltPos );													// 値
					wtr.WriteEndElement();																// ColBltPos:終了タグ
					// Second bolt group; it mirrors the GC_ group field for field, so changing one
					// group's layout usually means changing the other.
					wtr.WriteStartElement( "PW_BltKind" );												// PW_BltKind:開始タグ
					wtr.WriteValue( udtMst.PW_BltKind );												// 値
					wtr.WriteEndElement();																// PW_BltKind:終了タグ
					wtr.WriteStartElement( "PW_BltDrillDia" );											// PW_BltDrillDia:開始タグ
					wtr.WriteValue( udtMst.PW_BltDrillDia );											// 値
					wtr.WriteEndElement();																// PW_BltDrillDia:終了タグ
					wtr.WriteStartElement( "PW_BltDia" );												// PW_BltDia:開始タグ
					wtr.WriteValue( udtMst.PW_BltDia );													// 値
					wtr.WriteEndElement();																// PW_BltDia:終了タグ
					wtr.WriteStartElement( "PW_BltLength" );											// PW_BltLength:開始タグ
					wtr.WriteValue( udtMst.PW_BltLength );												// 値
					wtr.WriteEndElement();																// PW_BltLength:終了タグ
					wtr.WriteStartElement( "PW_BltNumY" );												// PW_BltNumY:開始タグ
					wtr.WriteValue( udtMst.PW_BltNumY );												// 値
					wtr.WriteEndElement();																// PW_BltNumY:終了タグ
					wtr.WriteStartElement( "PW_BltNumX" );												// PW_BltNumX:開始タグ
					wtr.WriteValue( udtMst.PW_BltNumX );												// 値
					wtr.WriteEndElement();																// PW_BltNumX:終了タグ
					wtr.WriteStartElement( "PW_BltDistY" );												// PW_BltDistY:開始タグ
					wtr.WriteValue( udtMst.PW_BltDistY );												// 値
					wtr.WriteEndElement();																// PW_BltDistY:終了タグ
					wtr.WriteStartElement( "PW_PLEdge" );												// PW_PLEdge:開始タグ
					wtr.WriteValue( udtMst.PW_PLEdge );													// 値
					wtr.WriteEndElement();																// PW_PLEdge:終了タグ
					wtr.WriteStartElement( "PW_CutPos" );												// PW_CutPos:開始タグ
					wtr.WriteValue( udtMst.PW_CutPos );													// 値
					wtr.WriteEndElement();																// PW_CutPos:終了タグ
					wtr.WriteStartElement( "Wall_PieceID" );											// Wall_PieceID:開始タグ
					wtr.WriteValue( udtMst.Wall_PieceID );												// 値
					wtr.WriteEndElement();																// Wall_PieceID:終了タグ

					// The rib setting is written as an integer through the cast. The rib material
					// that follows uses the same comMode split as the main material.
					wtr.WriteStartElement( "Pur_RibSet" );												// Pur_RibSet:開始タグ
					wtr.WriteValue( (int)udtMst.Pur_RibSet );											// 値
					wtr.WriteEndElement();																// Pur_RibSet:終了タグ

					if( this.comMode == false )
					{
						// In ID mode the rib material is a single element. The expanded form below
						// writes the same field set as the main material, with a Rib_ prefix.
						wtr.WriteStartElement( "Pur_RibBzMatID" );
						wtr.WriteValue( udtMst.Pur_RibBzMatID );
						wtr.WriteEndElement();
					}

					if( this.comMode == true )
					{
						// The Rib_ prefix sets these apart from the main-material elements of the
						// same record.
						wtr.WriteStartElement( "Rib_BzKind" );												// Rib_BzKind:開始タグ
						wtr.WriteValue( udtMst.Pur_RibMaterial.Kind );										// 値
						wtr.WriteEndElement();																// Rib_BzKind:終了タグ
						wtr.WriteStartElement( "Rib_Shape" );												// Rib_Shape:開始タグ
						wtr.WriteValue( (int)udtMst.Pur_RibMaterial.Shape );								// 値
						wtr.WriteEndElement();																// Rib_Shape:終了タグ
						wtr.WriteStartElement( "Rib_WH" );													// Rib_WH:開始タグ
						wtr.WriteValue( udtMst.Pur_RibMaterial.WH );										// 値
						wtr.WriteEndElement();																// Rib_WH:終了タグ
						wtr.WriteStartElement( "Rib_FH" );													// Rib_FH:開始タグ
						wtr.WriteValue( udtMst.Pur_RibMaterial.FH );										// 値
						wtr.WriteEndElement();																// Rib_FH:終了タグ
						wtr.WriteStartElement( "Rib_WT" );													// Rib_WT:開始タグ
						wtr.WriteValue( udtMst.Pur_RibMaterial.WT );										// 値
						wtr.WriteEndElement();																// Rib_WT:終了タグ
						wtr.WriteStartElement( "Rib_FT" );													// Rib_FT:開始タグ
						wtr.WriteValue( udtMst.Pur_RibMaterial.FT );										// 値
						wtr.WriteEndElement();																// Rib_FT:終了タグ
						wtr.WriteStartElement( "Rib_Size" );												// Rib_Size:開始タグ
						wtr.WriteValue( udtMst.Pur_RibMaterial.Size );										// 値
						wtr.WriteEndElement();																// Rib_Size:終了タグ
						wtr.WriteStartElement( "Rib_StdF" );												// Rib_StdF:開始タグ
						wtr.WriteValue( udtMst.Pur_RibMaterial.StdF );										// 値
						wtr.WriteEndElement();																// Rib_StdF:終了タグ
						wtr.WriteStartElement( "Rib_StdW" );												// Rib_StdW:開始タグ
						wtr.WriteValue( udtMst.Pur_RibMaterial.StdW );										// 値
						wtr.WriteEndElement();																// Rib_StdW:終了タグ
						wtr.WriteStartElement( "Rib_R1" );													// Rib_R1:開始タグ
						wtr.WriteValue( udtMst.Pur_RibMaterial.R1 );										// 値
						wtr.WriteEndElement();																// Rib_R1:終了タグ
						wtr.WriteStartElement( "Rib_R2" );													// Rib_R2:開始タグ
						wtr.WriteValue( udtMst.Pur_RibMaterial.R2 );										// 値
						wtr.WriteEndElement();																// Rib_R2:終了タグ
						wtr.WriteStartElement( "Rib_R3" );													// Rib_R3:開始タグ
						wtr.WriteValue( udtMst.Pur_RibMaterial.R3 );										// 値
						wtr.WriteEndElement();																// Rib_R3:終了タグ
						wtr.WriteStartElement( "Rib_UnitMass" );											// Rib_UnitMass:開始タグ
						wtr.WriteValue( udtMst.Pur_RibMaterial.UnitMass );									// 値
						wtr.WriteEndElement();																// Rib_UnitMass:終了タグ
						wtr.WriteStartElement( "Rib_UnitArea" );											// Rib_UnitArea:開始タグ
						wtr.WriteValue( udtMst.Pur_RibMaterial.UnitArea );									// 値
						wtr.WriteEndElement();																// Rib_UnitArea:終了タグ
						wtr.WriteStartElement( "Rib_Seam" );												// Rib_Seam:開始タグ
						wtr.WriteValue( (int)udtMst.Pur_RibMaterial.Seam );									// 値
						wtr.WriteEndElement();																// Rib_Seam:終了タグ
					}

					// These four Pur_ values close each record and are written in both modes.
					wtr.WriteStartElement( "Pur_GirGap" );												// Pur_GirGap:開始タグ
					wtr.WriteValue( udtMst.Pur_GirGap );												// 値
					wtr.WriteEndElement();																// Pur_GirGap:終了タグ
					wtr.WriteStartElement( "Pur_PurGap" );												// Pur_PurGap:開始タグ
					wtr.WriteValue( udtMst.Pur_PurGap );												// 値
					wtr.WriteEndElement();																// Pur_PurGap:終了タグ
					wtr.WriteStartElement( "Pur_CornerCut" );											// Pur_CornerCut:開始タグ
					wtr.WriteValue( udtMst.Pur_CornerCut );												// 値
					wtr.WriteEndElement();																// Pur_CornerCut:終了タグ
					wtr.WriteStartElement( "Pur_Rising" );												// Pur_Rising:開始タグ
					wtr.WriteValue( udtMst.Pur_Rising );												// 値
					wtr.WriteEndElement();																// Pur_Rising:終了タグ

					// Closes FPMst. Every start element written inside the loop is matched before
					// this line; otherwise later records would nest inside earlier ones.
					wtr.WriteEndElement();																// FPMst:終了タグ
				}

				// Closes Root, then ends the document, which closes anything still open.
				wtr.WriteEndElement();	// Root:終了タグ
				wtr.WriteEndDocument();	// XML:終了タグ
				// Close flushes the buffered XML to the temp file and releases it. Only after that
				// does File.Copy, with overwrite true, replace the target file.
				wtr.Close();

				// マスターファイル書込
				File.Copy( strFileNameTemp, strFileName, true );

				// End
				return FileWrite_FLGBrace;
			}
			catch
			{
				// Err
				FileWrite_FLGBrace = false;
				// Any failure gives false. If it happened before the copy, the target file keeps
				// its earlier content.
				return FileWrite_FLGBrace;
			}
		}

		/// ３Ｄ原寸エディター用の部材マスターを作成する

		private Dictionary<int, MemoryMappedFile> mainPosFiles = new Dictionary<int, MemoryMappedFile>();
		/// <summary>
		/// Memory-mapped files keyed by an int, held in the same way as mainPosFiles just above.
		/// </summary>
		private Dictionary<int, MemoryMappedFile> boltInfoFiles = new Dictionary<int, MemoryMappedFile>();

		/// <summary>
		/// Size records keyed by an int. The MaterialSize class below defines what each one holds.
		/// </summary>
		private Dictionary<int, Records.MaterialSize> materialSizes = new Dictionary<int, MasterDataStore2.Records.MaterialSize>();

		/// <summary>
		/// One list per record kind, each starting empty. Records of that kind are held here in
		/// order.
		/// </summary>
		private List<Records.Purlin> purlins = new List<MasterDataStore2.Records.Purlin>();
		private List<Records.Piece> pieces = new List<MasterDataStore2.Records.Piece>();
		private List<Records.Parts> parts = new List<MasterDataStore2.Records.Parts>();
		private List<Records.Window> windows = new List<MasterDataStore2.Records.Window>();
		private List<Records.Pattern> patterns = new List<MasterDataStore2.Records.Pattern>();
		private List<Records.PatternData> patternData = new List<MasterDataStore2.Records.PatternData>();
		/// <summary>
		/// FileWrite_FLGBrace walks this list from index 0 to the end, so list order becomes
		/// element order in the file.
		/// </summary>
		private List<Records.FLGBrace> flgBraces = new List<MasterDataStore2.Records.FLGBrace>();
		private List<Records.Bolt> bolts = new List<MasterDataStore2.Records.Bolt>();
		private List<Records.BoltElement> boltElements = new List<MasterDataStore2.Records.BoltElement>();
		private List<Records.BoltConnection> boltConnections = new List<MasterDataStore2.Records.BoltConnection>();
		private List<Records.BasicInfo> basicInfos = new List<Records.BasicInfo>();

		/// <summary>
		/// Starts as an empty string rather than null.
		/// </summary>
		private string errorMessage = "";
		/// <summary>
		/// Lookup tables from an int key to the matching Entry type, one per master kind. All start
		/// empty.
		/// </summary>
		private Dictionary<int, MasterDataStore2.PurlinEntry> purlinIndex = new Dictionary<int, MasterDataStore2.PurlinEntry>();
		private Dictionary<int, MasterDataStore2.PieceEntry> pieceIndex = new Dictionary<int, MasterDataStore2.PieceEntry>();
		private Dictionary<int, MasterDataStore2.PartsEntry> partsLookup = new Dictionary<int, MasterDataStore2.PartsEntry>();
		private Dictionary<int, MasterDataStore2.PatternEntry> patternIndex = new Dictionary<int, MasterDataStore2.PatternEntry>();
		private Dictionary<int, MasterDataStore2.WindowEntry> windowIndex = new Dictionary<int, MasterDataStore2.WindowEntry>();
		private Dictionary<int, MasterDataStore2.FLGBraceEntry> flgBraceIndex = new Dictionary<int, MasterDataStore2.FLGBraceEntry>();
		/// <summary>
		/// Plain int-to-int maps, including indexMapBigB. Each starts empty.
		/// </summary>
		private Dictionary<int, int> purlinIdMap = new Dictionary<int, int>();
		private Dictionary<int, int> materialIdMap = new Dictionary<int, int>();
		private Dictionary<int, int> pieceIdMap = new Dictionary<int, int>();
		private Dictionary<int, int> partIdMap = new Dictionary<int, int>();
		private Dictionary<int, int> indexMapBigB = new Dictionary<int, int>();
		private Dictionary<int, int> boltIdMap = new Dictionary<int, int>();

		/// <summary>
		/// List of Kind values from zSFComBolt.typ.
		/// </summary>
		private List<zSFComBolt.typ.Kind> kinds = new List<zSFComBolt.typ.Kind>();

		/// 構造物とぼ類用のクラス型を定義する（複数のクラスを包含する）
		/// 
		/// </summary>
		public static class Enums
		{
			/// <summary>
			/// Like the other nested classes in Enums, this only groups enums under one name. Its
			/// empty constructor sets nothing.
			/// </summary>
			public class Ridge
			{
				/// <summary>
				/// Numbered from 1, so a zero value read back as an int matches neither member.
				/// </summary>
				public enum RotFitting
				{
					Front = 1,
					Back = 2
				}

				/// <summary>
				/// Numbered from 1. Rotate1 and Rotate2 add rotation variants after the plate and
				/// beam types, keeping the earlier numbers unchanged.
				/// </summary>
				public enum Type
				{
					Plate = 1,

					Beam = 2,

					// 2016.03.02 欄間レベル1（回転マスターを採用する）
					Rotate1 = 3,

					// 2016.09.16 回転を柱から独立させる
					Rotate2 = 4
				}

				public Ridge()
				{
				}
			}

			public class Piece
			{
				/// <summary>
				/// AllowAngPic and both AutoResize enums use OFF = 0 and ON = 1. BltThrough below
				/// uses 1 and 2, so the same stored integer means different things depending on
				/// which enum reads it.
				/// </summary>
				public enum AllowAngPic
				{
					OFF = 0,
					ON = 1
				}

				public enum AutoResize
				{
					OFF = 0,
					ON = 1
				}

				public enum AutoResize_Rib
				{
					OFF = 0,
					ON = 1
				}

				public enum BltThrough
				{
					/// <summary>
					/// Here OFF is 1 and ON is 2, unlike the 0/1 switches above. A stored 1 means
					/// ON for AllowAngPic but OFF for this enum.
					/// </summary>
					OFF = 1,
					ON = 2
				}

				/// <summary>
				/// FillerPos and FillerPos_Pipe share Inner = 1 and Outer = 2. Only FillerPos has
				/// Face = 3, so casting FillerPos.Face to FillerPos_Pipe gives a value with no
				/// named member.
				/// </summary>
				public enum FillerPos
				{
					Inner = 1,
					Outer = 2,

					// パイプ製品でフイラーを取り付ける位置を断面図や正面図上で直に指定する場合の設定値（現状、帯材の曲げ製品のみで使用）
					Face = 3
				}

				public enum FillerPos_Pipe
				{
					Inner = 1,
					Outer = 2
				}

				public enum HoleDirection
				{
					Ver = 1,
					Hor = 2
				}

				/// <summary>
				/// Three joint kinds numbered 1 to 3.
				/// </summary>
				public enum JntInfo
				{
					Purlin = 1,
					Bolt = 2,
					Weld = 3
				}

				public enum JntLipStyle
				{
					Face = 1,

					// フランジ外側にフイラー有り
					Filler = 2,

					Inner = 3,

					// フランジの内外側にフイラーあり
					Filler_All = 4
				}

				public enum JntWebStyle
				{
					Plt = 1,

					// 角鋼管と角鋼管（ガセットプレート）
					Gst = 2
				}

				/// <summary>
				/// Values run without gaps from 1 to 9. Per the existing comments, Base and later
				/// values are for narrower uses.
				/// </summary>
				public enum Kind
				{
					Support = 1,
					Connect = 2,

					Corner = 3,

					// 以下Baseはコンク合成専用
					Base = 4,
					SupportSec = 5,
					ConnectSec = 6,

					// 以下Connect_Boltは接合材なしに専用
					ConnectBolt = 7,
					CornerBolt = 8,

					// 柱脚キットパーツパネル用
					YKPiece = 9
				}

				/// <summary>
				/// Starts at 0, so Para is the default for a zero-filled field.
				/// </summary>
				public enum NamingRules
				{
					Para = 0,
					MatName = 1
				}

				/// <summary>
				/// The underlying type is byte instead of int, so this enum converts directly to
				/// and from byte values. Face = 0 is its default.
				/// </summary>
				public enum PipeFiller_FitPos : byte
				{
					Face = 0,
					Core = 1
				}

				public enum PipeFiller_Rotation
				{
					// パイプフイラーを90度に回転させない（＝通常）
					None = 0,
					Ang90 = 1
				}

				public enum RibHeightKind
				{
					Type1 = 1,
					Type2 = 2
				}

				/// <summary>
				/// Four make types numbered 1 to 4.
				/// </summary>
				public enum RibMake
				{
					Type1 = 1,
					Type2 = 2,
					Type3 = 3,
					Type4 = 4
				}

				public enum RibWidthKind
				{
					Type1 = 1,
					Type2 = 2
				}

				public enum UseDirect
				{
					Vertical = 1,
					Horizon = 2
				}

				public Piece()
				{
				}
			}

			public class Parts
			{
				/// <summary>
				/// User = 0 is the default value of a field of this type.
				/// </summary>
				public enum AutoSize
				{
					User = 0,
					Auto = 1
				}

				/// <summary>
				/// Kinds run 1 to 8, then jump to Other = 99. Code that loops over a numeric range
				/// of kinds has to handle that gap.
				/// </summary>
				public enum Kind
				{
					CT = 1,
					Filler = 2,
					TriRib = 3,
					FBRB = 4,
					Angle = 5,
					InBlind = 6,
					OutBlind = 7,
					HoleSet = 8,
					Other = 99
				}

				public enum LengthRev
				{
					Non = 0,
					Blind = 1
				}

				/// <summary>
				/// Non = 0, so a zero-filled field means no scarp.
				/// </summary>
				public enum Rib_ScarpKind
				{
					Non = 0,
					Arc = 1,
					Line = 2
				}

				public Parts()
				{
				}
			}

			public class Window
			{
				/// <summary>
				/// Numbered 1 to 3 from Sash.
				/// </summary>
				public enum Kind
				{
					Sash = 1,
					Shutter = 2,
					BayWin = 3
				}

				/// <summary>
				/// Center = 0 is the default, with Out = 1 and In = 2.
				/// </summary>
				public enum ShutterBasis
				{
					Center = 0,
					Out = 1,
					In = 2
				}

				public enum ShutterSet
				{
					Up = 1,
					Dn = 2
				}

				public enum ThdbHW
				{
					Ver = 1,
					Hor = 2
				}

				/// <summary>
				/// Numbered from 1 with Non = 1, so the default 0 of a field of this type names no
				/// member.
				/// </summary>
				public enum WinMark
				{
					Non = 1,
					Batu = 2,
					BatuName = 3,
					BatuCirName = 4
				}

				public enum WinPiece
				{
					Out = 1,
					In = 2
				}

				public enum WinPieceBolt
				{
					Normal = 1,
					Window = 2
				}

				public Window()
				{
				}
			}

			public class Pattern
			{
				/// <summary>
				/// No explicit values, so numbering starts at 0: Non = 0, Center = 1, Start = 2,
				/// End = 3.
				/// </summary>
				public enum Basis
				{
					Non,
					Center,
					Start,
					End
				}

				public enum DimStyle
				{
					Non,
					Line1,
					Line2
				}

				/// <summary>
				/// Implicit numbering gives Non = 0, Hor = 1, Ver = 2, Shutter = 3.
				/// </summary>
				public enum Direct
				{
					Non,
					Hor,
					Ver,
					Shutter
				}

				/// <summary>
				/// Implicit numbering gives Auto = 0, Start = 1, End = 2. Set below starts at 1
				/// instead, so Start is 2 here and 1 there.
				/// </summary>
				public enum LP_Set
				{
					Auto,
					Start,
					End
				}

				public enum Set
				{
					Start = 1,
					End = 2
				}

				public Pattern()
				{
				}
			}

			public class FLGBrace
			{
				/// <summary>
				/// Two kinds, Purlin = 1 and Wall = 2.
				/// </summary>
				public enum Kind
				{
					Purlin = 1,
					Wall = 2
				}

				/// <summary>
				/// OFF = 1 and ON = 2, matching the 1/2 convention of BltThrough rather than the
				/// 0/1 switches.
				/// </summary>
				public enum RibSet
				{
					OFF = 1,
					ON = 2
				}

				public FLGBrace()
				{
				}
			}

			/// <summary>
			/// Non = 0 is the value the BoltInfo default constructor sets.
			/// </summary>
			public enum BltInfo
			{
				Non = 0,
				Support = 1,
				Connect = 2,
				Corner = 3
			}

			/// <summary>
			/// One value per master kind from 1 to 6, with Non = 0 for none.
			/// </summary>
			public enum MstKind
			{
				Non = 0,
				Purlin = 1,
				Piece = 2,
				Parts = 3,
				Window = 4,
				Pattern = 5,
				FLGBrace = 6
			}

			/// <summary>
			/// Numbered from 1. The Purlin and Ridge default constructors both start at Back = 1.
			/// </summary>
			public enum PLPosition
			{
				Back = 1,
				Front = 2,
				Center = 3,
				Outside = 4
			}
		}

		public static partial class Records
		{
			/// <summary>
			/// Common header fields shared by the record classes that derive from it, such as
			/// Purlin and Ridge.
			/// </summary>
			public class DataBase
			{
				public int ID;
				public int OrderNo;
				public int ParentID;
				public byte MakeFlg;
				public string Name;
				public string NickName;
				public string DMemo;
				public bool LockFlg;

				/// <summary>
				/// Strings default to empty rather than null, so a freshly built record can be
				/// written or compared without null checks on these fields.
				/// </summary>
				public DataBase()
				{
					this.ID = 0;
					this.OrderNo = 0;
					this.ParentID = 0;
					this.MakeFlg = 0;
					this.Name = "";
					this.NickName = "";
					this.DMemo = "";
					this.LockFlg = false;
				}

				/// <summary>
				/// Copies each header field one by one. The strings are shared references, which
				/// cannot be seen from outside because .NET strings are immutable.
				/// </summary>
				public DataBase( ref Records.DataBase vobjItem )
				{
					this.ID = vobjItem.ID;
					this.OrderNo = vobjItem.OrderNo;
					this.ParentID = vobjItem.ParentID;
					this.MakeFlg = vobjItem.MakeFlg;
					this.Name = vobjItem.Name;
					this.NickName = vobjItem.NickName;
					this.DMemo = vobjItem.DMemo;
					this.LockFlg = vobjItem.LockFlg;
				}

				/// <summary>
				/// This overload forwards to the ref version. Because the ref points at the local
				/// parameter, the caller's variable is never reassigned.
				/// </summary>
				public DataBase( Records.DataBase vobjItem ) : this( ref vobjItem )
				{
				}
			}

			// １規格の情報のみを覚える（Ｊｏｉｎｔ側で部材の寸法情報を作成するのに使用する）
			public class MaterialSize
			{
				/// <summary>
				/// A flat set of values for one material standard: kind, shape, four section
				/// dimensions, names, two more IDs, three radii and two unit values.
				/// </summary>
				public int ID;
				public int matID_Kind;
				public int matShape;
				public double matWH, matFH, matWT, matFT;
				public string matNickName;
				public string matSize;
				public int matID_ZaiF, matID_ZaiW;
				public double matR1;
				public double matR2;
				public double matR3;
				public double matUtMost;
				public double matUtArea;

				/// <summary>
				/// Every number starts at 0 and both strings start empty.
				/// </summary>
				public MaterialSize()
				{
					this.ID = 0;
					this.matID_Kind = 0;
					this.matShape = 0;

					this.matWH = 0;
					this.matFH = 0;
					this.matWT = 0;
					this.matFT = 0;

					this.matNickName = "";
					this.matSize = "";

					this.matID_ZaiF = 0;
					this.matID_ZaiW = 0;

					this.matR1 = 0;
					this.matR2 = 0;
					this.matR3 = 0;

					this.matUtMost = 0;
					this.matUtArea = 0;
				}

				/// <summary>
				/// Field-by-field copy. All fields are value types or strings, so later changes to
				/// either object do not show in the other.
				/// </summary>
				public MaterialSize( Records.MaterialSize vobjItem )
				{
					this.ID = vobjItem.ID;
					this.matID_Kind = vobjItem.matID_Kind;
					this.matShape = vobjItem.matShape;

					this.matWH = vobjItem.matWH;
					this.matFH = vobjItem.matFH;
					this.matWT = vobjItem.matWT;
					this.matFT = vobjItem.matFT;

					this.matNickName = vobjItem.matNickName;
					this.matSize = vobjItem.matSize;

					this.matID_ZaiF = vobjItem.matID_ZaiF;
					this.matID_ZaiW = vobjItem.matID_ZaiW;

					this.matR1 = vobjItem.matR1;
					this.matR2 = vobjItem.matR2;
					this.matR3 = vobjItem.matR3;

					this.matUtMost = vobjItem.matUtMost;
					this.matUtArea = vobjItem.matUtArea;
				}
			}

			/// 構造物用のクラス型を定義する（複数のクラスを包含する）
			/// 
			/// </summary>
			public class Purlin : Records.DataBase
			{
				// 構造物用固有の情報（１つ、１つのＩＤにつき１つのレコードなので、配列は不要）
				public int MstMatID;
				/// <summary>
				/// BzMatID and BzMatInfo sit side by side: an ID and a material-info object.
				/// </summary>
				public int BzMatID;
				public SteelFrame.BarModel.BarTypes.MaterialInfo BzMatInfo;						// 母材規格

				public double MaxLength;

				// ２０１６、０１、１６ 追加
				public Enums.PLPosition PLPosition;
				public int IDpt_Joint;												// 接合材ＩＤ
				public int IDpt_Reinforce;											// 補強材ＩＤ

				// カラム用ボルト情報は構造材、母屋マスターに含める
				public List<Records.BoltInfo> colBoltInfo;

				// ２０１６、０２、１６
				public int IDpi_Support;
				public int IDpi_Connect;
				public int IDpi_Edge;

				public bool ColorFlg;
				public System.Drawing.Color Color;

				/// <summary>
				/// Sets every Purlin field. The base header defaults come from the parameterless
				/// DataBase constructor, which runs first.
				/// </summary>
				public Purlin()
				{
					// 構造物固有の情報
					this.MstMatID = 0;
					this.BzMatID = 0;
					// Creates a new material-info object, so BzMatInfo is never null right after
					// construction.
					this.BzMatInfo = new SteelFrame.BarModel.BarTypes.MaterialInfo();								// 母材規格
					this.MaxLength = 0;

					// Back is the default position, the same default Ridge uses.
					this.PLPosition = Enums.PLPosition.Back;
					this.IDpt_Joint = 0;
					this.IDpt_Reinforce = 0;

					// カラム追加にともなう変更 2015/2/22
					this.colBoltInfo = new List<Records.BoltInfo>();

					// All three IDpi links start at 0.
					this.IDpi_Support = 0;
					this.IDpi_Connect = 0;
					this.IDpi_Edge = 0;

					this.ColorFlg = false;
					this.Color = System.Drawing.Color.Empty;
				}

				/// <summary>
				/// base(vobjItem) copies the header first, then this body copies the
				/// Purlin-specific fields.
				/// </summary>
				public Purlin( Records.Purlin vobjItem ) : base( vobjItem )
				{
					// 構造物固有の情報
					this.MstMatID = vobjItem.MstMatID;
					this.BzMatID = vobjItem.BzMatID;
					// Builds a new MaterialInfo from the source's value rather than assigning the
					// source's reference to this field.
					this.BzMatInfo = new SteelFrame.BarModel.BarTypes.MaterialInfo( ref vobjItem.BzMatInfo );	// 母材規格
					this.MaxLength = vobjItem.MaxLength;

					this.PLPosition = vobjItem.PLPosition;
					this.IDpt_Joint = vobjItem.IDpt_Joint;
					this.IDpt_Reinforce = vobjItem.IDpt_Reinforce;

					// カラム追加にともなう変更 2015/2/22
					this.colBoltInfo = new List<Records.BoltInfo>();

					// Rebuilds the list with a new BoltInfo for each entry. Because BoltInfo holds
					// only value fields, editing the copy's list or its entries leaves the source
					// untouched. The source's colBoltInfo must not be null, or reading Count
					// throws.
					for( int i = 0; i < vobjItem.colBoltInfo.Count; i++ )
					{
						this.colBoltInfo.Add( new Records.BoltInfo( vobjItem.colBoltInfo[i] ) );
					}

					this.IDpi_Support = vobjItem.IDpi_Support;
					this.IDpi_Connect = vobjItem.IDpi_Connect;
					this.IDpi_Edge = vobjItem.IDpi_Edge;

					this.ColorFlg = vobjItem.ColorFlg;
					this.Color = vobjItem.Color;
				}

				/// <summary>
				/// Here the ref overload forwards to the plain one, the opposite direction from
				/// DataBase. Both give the same copy.
				/// </summary>
				public Purlin( ref Records.Purlin vobjItem ) : this( vobjItem )
				{
				}
			}

			public class BoltInfo
			{
				// Info: Support, Connect, Corner（何のために使用する穴かを示す）
				public Enums.BltInfo Info;
				/// <summary>
				/// FitPos and the dimensions below are doubles; the counts and kind codes are ints.
				/// </summary>
				public double FitPos;

				public int Kind_LN2;
				public int Kind;
				public double Dia;

				public int NumberY;
				public int NumberXL;
				public int NumberXR;
				public double Span;
				public double DistY;
				public double DistX;
				public double DistX2;
				public double EdgeY;
				public double EdgeX;
				public double Edge;

				/// <summary>
				/// Info starts as Enums.BltInfo.Non and every number starts at 0, so a default
				/// BoltInfo describes no holes.
				/// </summary>
				public BoltInfo()
				{
					this.Info = Enums.BltInfo.Non;
					this.FitPos = 0;

					this.Kind_LN2 = 0;
					this.Kind = 0;

					this.Dia = 0;

					this.NumberY = 0;
					this.NumberXL = 0;
					this.NumberXR = 0;
					this.Span = 0;
					this.DistY = 0;
					this.DistX = 0;
					this.DistX2 = 0;

					this.EdgeY = 0;
					this.EdgeX = 0;
					this.Edge = 0;
				}

				/// <summary>
				/// Every field is a value type, so this copy is fully independent of the source.
				/// </summary>
				public BoltInfo( Records.BoltInfo vobjItem )
				{
					this.Info = vobjItem.Info;

					this.FitPos = vobjItem.FitPos;

					this.Kind_LN2 = vobjItem.Kind_LN2;
					this.Kind = vobjItem.Kind;

					this.Dia = vobjItem.Dia;

					this.NumberY = vobjItem.NumberY;
					this.NumberXL = vobjItem.NumberXL;
					this.NumberXR = vobjItem.NumberXR;
					this.Span = vobjItem.Span;
					this.DistY = vobjItem.DistY;
					this.DistX = vobjItem.DistX;
					this.DistX2 = vobjItem.DistX2;

					this.EdgeY = vobjItem.EdgeY;
					this.EdgeX = vobjItem.EdgeX;
					this.Edge = vobjItem.Edge;
				}

				/// <summary>
				/// Same copy as the plain overload, forwarded through the ref parameter.
				/// </summary>
				public BoltInfo( ref Records.BoltInfo vobjItem ) : this( vobjItem )
				{
				}
			}

			public partial class Ridge : Records.DataBase
			{
				// ２０１６、０２、１５ 追加 （天井開口の割付用に回転補強材向けの選択肢を追加）
				// 欄間に関する情報
				public Enums.Ridge.Type Type;

				// 板製欄間
				public int BzMatID;
				/// <summary>
				/// Paired with BzMatID above, in the same way as Purlin's BzMatID and BzMatInfo.
				/// </summary>
				public SteelFrame.BarModel.BarTypes.MaterialInfo BzMatInfo;						// 母材規格

				// 欄間の板厚中心位置（表側、裏側、中心など）
				public Enums.PLPosition PLPosition;

				// ピンチ寸法（板製欄間のボルトピッチ方向に使用）
				public double PincerSpan;

				// ２０１６、０３、０２ ボルト情報情報を追加
				public double BltBasePosY;

				/// <summary>
				/// One BoltInfo for the main ridge plate. BltInfo_Fil below holds a second one for
				/// the filler.
				/// </summary>
				public Records.BoltInfo BltInfo;

				// フイラーを使用する時（使用設定がＯｎ）
				public int BzMatID_Fil;
				/// <summary>
				/// Unlike BzMatInfo, this field and BzMatInfo_RotKeepMat use the Material type
				/// rather than MaterialInfo.
				/// </summary>
				public SteelFrame.BarModel.BarTypes.Material BzMat_Fil;

				// ２０１６、０３、０４ フイラーの溶接サイズ（フイラーの長さ判別のキーから外す）
				public double FillerWeld;

				/// <summary>
				/// Bolt layout for the filler, kept apart from BltInfo so each can change on its
				/// own.
				/// </summary>
				public Records.BoltInfo BltInfo_Fil;

				// ２０１６、０３、０２ 回転欄間の場合の、回転補強材の母材規格と取り付け方向
				public int BzMatID_RotKeepMat;
				/// <summary>
				/// Paired with BzMatID_RotKeepMat; RotFitting then gives the fitting side.
				/// </summary>
				public SteelFrame.BarModel.BarTypes.Material BzMatInfo_RotKeepMat;
				public Enums.Ridge.RotFitting RotFitting;

				// ２０１６、０３、０３ 登録済みの支柱マスターＩＤ
				public int ID_MstSupport;

				/// <summary>
				/// The parameterless DataBase constructor runs first and supplies the header
				/// defaults. This body then fills every Ridge field.
				/// </summary>
				public Ridge()
				{
					// 欄間に関する情報
					this.Type = Enums.Ridge.Type.Plate;

					// 板製欄間
					this.BzMatID = 0;
					this.BzMatInfo = new SteelFrame.BarModel.BarTypes.MaterialInfo();						// 母材規格

					// ２０１６、０１、１６ 追加
					this.PLPosition = Enums.PLPosition.Back;

					// ピンチ寸法（板製欄間のボルトピッチ方向に使用）
					this.PincerSpan = 0;

					// ２０１６、０３、０２ ボルト情報情報を追加
					this.BltBasePosY = 0;

					// BltInfo and BltInfo_Fil each get their own new instance, so neither is null
					// and they never share one object.
					this.BltInfo = new Records.BoltInfo();

					// フイラーを使用する時（使用設定がＯｎ）
					this.BzMatID_Fil = 0;
					// Filler material starts as a new empty Material instead of null.
					this.BzMat_Fil = new SteelFrame.BarModel.BarTypes.Material();

					// ２０１６、０３、０４ フイラーの溶接サイズ（フイラーの長さ判別のキーから外す）
					this.FillerWeld = 0;

					this.BltInfo_Fil = new Records.BoltInfo();

					// ２０１６、０３、０２ 回転欄間の場合の、回転補強材の母材規格と取り付け方向
					this.BzMatID_RotKeepMat = 0;
					// Rotation keep material likewise starts as a new empty Material.
					this.BzMatInfo_RotKeepMat = new SteelFrame.BarModel.BarTypes.Material();
					// The default fitting is Front, while PLPosition above defaults to Back.
					this.RotFitting = Enums.Ridge.RotFitting.Front;

					// ２０１６、０３、０３ 登録済みの支柱マスターＩＤ
					this.ID_MstSupport = 0;
				}
			}
		}
	}
}
