/*
 * Serializes the in-memory steel master lists (bases, parts, braces and the four sheet-input
 * lists) into XML master files. Each writer builds its whole document in a randomly named file
 * under ProjectInfo.Sysp1.Temp with XmlWriter, with one record element per list item under a Root
 * element. Only after the writer is closed is the temporary file handed to CopyAndReplaceFile,
 * which fills the caller's out file name. Nested structures go to sibling Write* helpers that take
 * the same writer by ref and write child elements inside an element the caller has already opened.
 * Each writer catches any exception thrown while writing or copying, so a failure before the copy
 * step shows up only as an empty out file name, and the isOutSize flag decides whether steel size
 * blocks are written.
 */
using System;
using System.IO;
using System.Drawing;
using System.Collections.Generic;
using System.Xml;
using SteelFrame;
namespace LN{
	#region クラス【zLN】
	/// <summary>
	/// 鉄骨標準モジュール
	/// </summary>
	public partial class SteelMaster {
		#region フィールド
		/// <summary>
		///外部指定のファイル名を使用するか
		/// </summary>
		/// <summary>
		///外部指定の場合のファイル名
		/// </summary>
		/// <summary>
		///SKP-Base.Mstのリスト
		/// </summary>
		/// <summary>
		///SKP-Parts.Mstのリスト
		/// </summary>
		/// <summary>
		///SKP-Brace.Mstのリスト
		/// </summary>
		/// <summary>
		///SKP-ShtInp.Mstのリスト(柱)
		/// </summary>
		/// <summary>
		///SKP-ShtInp.Mstのリスト(胴縁)
		/// </summary>
		/// <summary>
		///SKP-ShtInp.Mstのリスト(間柱)
		/// </summary>
		/// <summary>
		///SKP-ShtInp.Mstのリスト(梁)
		/// </summary>
		#endregion
		#region メソッド
		#region SKP-Base.Mstのファイル書き出し
		///<summary>SKP-Base.Mstの書き込み</summary>
		///<param name="strPath">ファイルを保存するフォルダ(文字列型)</param>
		///<param name="isOutSize">部材寸法出力</param>
		///<param name="strFileName">書き込まれたファイル名</param>
		///<param name="strFileName2">(メインでない)追加書込ファイル名</param>
		private void WriteBaseMasters(string strPath, bool isOutSize, out string strFileName, out string strFileName2) {
			// Both out names start empty and keep that value if their write fails before
			// CopyAndReplaceFile runs; the second name also stays empty when no second file is
			// written at all.
			strFileName = "";
			strFileName2 = "";
			string tempFile, path2, tempFile2, fileName, fileName2;
			// In common-base mode only the main file is written, under altBaseFileName; path2 stays
			// empty so the second base file is skipped further down.
			if (this.modeComBase == true) {
				fileName = this.altBaseFileName;
				// Each document gets its own random temp name, so the main and second base files
				// are built in separate temporary files.
				tempFile = ProjectInfo.Sysp1.Temp + Path.GetRandomFileName();
				fileName2 = "";
				path2 = "";
				tempFile2 = "";
			} else {
				// In normal mode the main file is SKP-Base.Mst and a second file, SKP-Base2.Mst,
				// is also produced; path2 is only tested for being non-empty below and is never
				// used as the write target.
				fileName = "SKP-Base.Mst";
				tempFile = ProjectInfo.Sysp1.Temp + Path.GetRandomFileName();
				fileName2 = "SKP-Base2.Mst";
				path2 = strPath + "SKP-Base2.Mst";
				tempFile2 = ProjectInfo.Sysp1.Temp + Path.GetRandomFileName();
			}
			try {
				// The writer targets the temporary file, not strPath, so an exception part way
				// through abandons only the temp file and leaves the destination untouched by this
				// call.
				XmlWriter xw = XmlWriter.Create(tempFile);
				xw.WriteStartDocument();
				xw.WriteStartElement("Root");
				// Each item in this.bases becomes one MstBase element; an empty list still
				// produces a document holding an empty Root, which is copied like any other.
				int count = this.bases.Count;
				for (int idx = 0;idx < count;idx++) {
					Models.Base item = this.bases[idx];
					xw.WriteStartElement("MstBase");
					xw.WriteStartElement("ID");
					xw.WriteValue(item.ID);
					xw.WriteEndElement();
					xw.WriteStartElement("ParentID");
					xw.WriteValue(item.ParentID);
					xw.WriteEndElement();
					xw.WriteStartElement("MakeFlg");
					// Enum values such as MakeFlg, Symbol and BaseKind are cast to int, so the
					// file holds their numeric values rather than their names.
					xw.WriteValue((int)item.MakeFlg);
					xw.WriteEndElement();
					xw.WriteStartElement("Symbol");
					xw.WriteValue((int)item.Symbol);
					xw.WriteEndElement();
					xw.WriteStartElement("Name");
					xw.WriteValue(item.Name);
					xw.WriteEndElement();
					xw.WriteStartElement("NickName");
					xw.WriteValue(item.NickName);
					xw.WriteEndElement();
					xw.WriteStartElement("BaseKind");
					xw.WriteValue((int)item.BaseKind);
					xw.WriteEndElement();
					xw.WriteStartElement("BzMatID");
					xw.WriteValue(item.BzMatID);
					xw.WriteEndElement();
					// MainSize is written only when isOutSize is true; with it false the record
					// goes straight from BzMatID to MatCenter.
					if (isOutSize == true) {
						xw.WriteStartElement("MainSize");
						WriteSteelMaterial(ref xw, ref item.BzMatInfo.Material);
						xw.WriteEndElement();
					}
					xw.WriteStartElement("MatCenter");
					xw.WriteValue(item.BzMatInfo.Center);
					xw.WriteEndElement();
					xw.WriteStartElement("MatBzSpan");
					xw.WriteValue(item.BzMatInfo.BzSpan);
					xw.WriteEndElement();
					xw.WriteStartElement("MatPair");
					xw.WriteValue((int)item.BzMatInfo.Pair);
					xw.WriteEndElement();
					xw.WriteStartElement("ID_StdBPL");
					xw.WriteValue(item.ID_StdBPL);
					xw.WriteEndElement();
					xw.WriteStartElement("PLThick");
					xw.WriteValue(item.PLThick);
					xw.WriteEndElement();
					xw.WriteStartElement("Size_X");
					xw.WriteValue(item.Size.X);
					xw.WriteEndElement();
					xw.WriteStartElement("Size_Y");
					xw.WriteValue(item.Size.Y);
					xw.WriteEndElement();
					xw.WriteStartElement("BaseKey");
					xw.WriteValue(item.BaseKey);
					xw.WriteEndElement();
					xw.WriteStartElement("ColumnShape");
					xw.WriteValue((int)item.ColumnShape);
					xw.WriteEndElement();
					xw.WriteStartElement("MatID_Maker");
					xw.WriteValue(item.MatID_Maker);
					xw.WriteEndElement();
					xw.WriteStartElement("ListInfo");
					// For ListInfo, BoltInfo, EdgeCut, SupportPlate, PCut and RibAll the caller
					// opens and closes the element and the helper writes only the children, so
					// each helper must leave the writer at the nesting depth it found.
					WriteListInfo(ref xw, ref item.ListInfo);
					xw.WriteEndElement();
					xw.WriteStartElement("PipeShape");
					xw.WriteValue((int)item.PipeShape);
					xw.WriteEndElement();
					xw.WriteStartElement("InsideDiameter");
					xw.WriteValue(item.InsideDiameter);
					xw.WriteEndElement();
					xw.WriteStartElement("Alignment_X");
					xw.WriteValue(item.Alignment.X);
					xw.WriteEndElement();
					xw.WriteStartElement("Alignment_Y");
					xw.WriteValue(item.Alignment.Y);
					xw.WriteEndElement();
					xw.WriteStartElement("AlignmentSp_X");
					xw.WriteValue(item.AlignmentSp.X);
					xw.WriteEndElement();
					xw.WriteStartElement("AlignmentSp_Y");
					xw.WriteValue(item.AlignmentSp.Y);
					xw.WriteEndElement();
					xw.WriteStartElement("DrillDiameter");
					xw.WriteValue(item.DrillDiameter);
					xw.WriteEndElement();
					xw.WriteStartElement("Gap2CA");
					xw.WriteValue(item.Gap2CA);
					xw.WriteEndElement();
					xw.WriteStartElement("BoltInfo");
					WriteBaseBolt(ref xw, ref item.Bolt);
					xw.WriteEndElement();
					xw.WriteStartElement("ID_Stud");
					xw.WriteValue(item.ID_Stud);
					xw.WriteEndElement();
					xw.WriteStartElement("RotFlg");
					xw.WriteValue((int)item.RotFlg);
					xw.WriteEndElement();
					xw.WriteStartElement("Edge1");
					xw.WriteValue(item.Edge1);
					xw.WriteEndElement();
					xw.WriteStartElement("Edge2");
					xw.WriteValue(item.Edge2);
					xw.WriteEndElement();
					xw.WriteStartElement("EdgeCut");
					WriteEdgeCut(ref xw, ref item.EdgeCut);
					xw.WriteEndElement();
					xw.WriteStartElement("SupportPlate");
					// SupportPlate receives isOutSize, as MitevikInfo_Tio does below, so its size
					// output follows the same switch as MainSize.
					WriteSupportPlate(ref xw, ref item.SupportPlate, isOutSize);
					xw.WriteEndElement();
					xw.WriteStartElement("PCut");
					WritePCut(ref xw, ref item.PCut);
					xw.WriteEndElement();
					xw.WriteStartElement("RibAll");
					WriteRibAll(ref xw, ref item.RibAll);
					xw.WriteEndElement();
					xw.WriteStartElement("DMemo");
					xw.WriteValue(item.DMemo);
					xw.WriteEndElement();
					// SRCBase is written only for the SRCBase and SuperHiBaseSRC kinds and only
					// when data is attached; a matching kind with a null SRCBase simply omits the
					// element instead of failing.
					if ((item.BaseKind == Enums.Base.Kind.SRCBase || item.BaseKind == Enums.Base.Kind.SuperHiBaseSRC) && item.SRCBase != null) {
						xw.WriteStartElement("SRCBase");
						WriteSrcBase(ref xw, ref item.SRCBase);
						xw.WriteEndElement();
					}
					xw.WriteStartElement("Version");
					xw.WriteValue(item.Version);
					xw.WriteEndElement();
					// MitevikInfo appears only for MitevikBase with data present.
					if (item.BaseKind == Enums.Base.Kind.MitevikBase && item.MitevikInfo != null) {
						xw.WriteStartElement("MitevikInfo");
						WriteBaseMitevik(ref xw, ref item.MitevikInfo);
						xw.WriteEndElement();
					}
					xw.WriteStartElement("LDoubleNut_Value");
					xw.WriteValue((int)item.LDoubleNut_Value);
					xw.WriteEndElement();
					xw.WriteStartElement("LDoubleNut_String");
					xw.WriteValue(item.LDoubleNut_String);
					xw.WriteEndElement();
					xw.WriteStartElement("Add_ListInfo");
					xw.WriteValue(item.Add_ListInfo);
					xw.WriteEndElement();
					// MitevikInfo_Tio appears only for MitevikBase_Tio with data present; isOutSize is
					// passed on so size output follows the same switch.
					if (item.BaseKind == Enums.Base.Kind.MitevikBase_Tio && item.Mitevik_Tio_Info != null) {
						xw.WriteStartElement("MitevikInfo_Tio");
						WriteTioInput(ref xw, isOutSize, ref item.Mitevik_Tio_Info);
						xw.WriteEndElement();
					}
					xw.WriteStartElement("WeldID_FU");
					xw.WriteValue(item.WeldID_FU);
					xw.WriteEndElement();
					xw.WriteStartElement("WeldID_FD");
					xw.WriteValue(item.WeldID_FD);
					xw.WriteEndElement();
					xw.WriteStartElement("WeldID_W");
					xw.WriteValue(item.WeldID_W);
					xw.WriteEndElement();
					xw.WriteStartElement("AngleKind_FU");
					xw.WriteValue((int)item.AngleKind_FU);
					xw.WriteEndElement();
					xw.WriteStartElement("AngleKind_FD");
					xw.WriteValue((int)item.AngleKind_FD);
					xw.WriteEndElement();
					xw.WriteStartElement("Scallop_FU");
					WriteWeldScallop(ref xw, ref item.Scallop_FU);
					xw.WriteEndElement();
					xw.WriteStartElement("Scallop_FD");
					WriteWeldScallop(ref xw, ref item.Scallop_FD);
					xw.WriteEndElement();
					// The last four fields, TeiPlateKind through HoleEdgePos, are written only to
					// the main file; the SKP-Base2.Mst loop below ends its records after
					// Scallop_FD.
					xw.WriteStartElement("TeiPlateKind");
					xw.WriteValue((int)item.TeiPlateKind);
					xw.WriteEndElement();
					xw.WriteStartElement("BzMatID_TeiPlate");
					xw.WriteValue(item.BzMatID_TeiPlate);
					xw.WriteEndElement();
					xw.WriteStartElement("HoleEdge");
					xw.WriteValue(item.HoleEdge);
					xw.WriteEndElement();
					xw.WriteStartElement("HoleEdgePos");
					xw.WriteValue(item.HoleEdgePos);
					xw.WriteEndElement();
					// Closes the MstBase record opened at the top of the loop.
					xw.WriteEndElement();
				}
				// Closing Root, ending the document and closing the writer all come before the
				// copy, because until Close has flushed the writer the temporary file may not hold
				// the complete output.
				xw.WriteEndElement();
				xw.WriteEndDocument();
				xw.Close();
				// fileName is altBaseFileName in common-base mode and SKP-Base.Mst otherwise.
				CopyAndReplaceFile(strPath, fileName, tempFile, out strFileName);
			} catch {
			}
			// The second file is written only when path2 was set, which happens only outside
			// common-base mode; it has its own try, so a failure in the main file does not stop
			// it.
			if (path2.Length > 0) {
				try {
					// This loop repeats the main record layout field for field; a change to any
					// shared field has to be made in both loops for the two files to stay
					// consistent.
					XmlWriter xw = XmlWriter.Create(tempFile2);
					xw.WriteStartDocument();
					xw.WriteStartElement("Root");
					int count = this.bases.Count;
					for (int idx = 0;idx < count;idx++) {
						Models.Base item = this.bases[idx];
						xw.WriteStartElement("MstBase");
						xw.WriteStartElement("ID");
						xw.WriteValue(item.ID);
						xw.WriteEndElement();
						xw.WriteStartElement("ParentID");
						xw.WriteValue(item.ParentID);
						xw.WriteEndElement();
						xw.WriteStartElement("MakeFlg");
						xw.WriteValue((int)item.MakeFlg);
						xw.WriteEndElement();
						xw.WriteStartElement("Symbol");
						xw.WriteValue((int)item.Symbol);
						xw.WriteEndElement();
						xw.WriteStartElement("Name");
						xw.WriteValue(item.Name);
						xw.WriteEndElement();
						xw.WriteStartElement("NickName");
						xw.WriteValue(item.NickName);
						xw.WriteEndElement();
						xw.WriteStartElement("BaseKind");
						xw.WriteValue((int)item.BaseKind);
						xw.WriteEndElement();
						xw.WriteStartElement("BzMatID");
						xw.WriteValue(item.BzMatID);
						xw.WriteEndElement();
						if (isOutSize == true) {
							xw.WriteStartElement("MainSize");
							WriteSteelMaterial(ref xw, ref item.BzMatInfo.Material);
							xw.WriteEndElement();
						}
						xw.WriteStartElement("MatCenter");
						xw.WriteValue(item.BzMatInfo.Center);
						xw.WriteEndElement();
						xw.WriteStartElement("MatBzSpan");
						xw.WriteValue(item.BzMatInfo.BzSpan);
						xw.WriteEndElement();
						xw.WriteStartElement("MatPair");
						xw.WriteValue((int)item.BzMatInfo.Pair);
						xw.WriteEndElement();
						xw.WriteStartElement("ID_StdBPL");
						xw.WriteValue(item.ID_StdBPL);
						xw.WriteEndElement();
						xw.WriteStartElement("PLThick");
						xw.WriteValue(item.PLThick);
						xw.WriteEndElement();
						xw.WriteStartElement("Size_X");
						xw.WriteValue(item.Size.X);
						xw.WriteEndElement();
						xw.WriteStartElement("Size_Y");
						xw.WriteValue(item.Size.Y);
						xw.WriteEndElement();
						xw.WriteStartElement("BaseKey");
						xw.WriteValue(item.BaseKey);
						xw.WriteEndElement();
						xw.WriteStartElement("ColumnShape");
						xw.WriteValue((int)item.ColumnShape);
						xw.WriteEndElement();
						xw.WriteStartElement("MatID_Maker");
						xw.WriteValue(item.MatID_Maker);
						xw.WriteEndElement();
						xw.WriteStartElement("ListInfo");
						WriteListInfo(ref xw, ref item.ListInfo);
						xw.WriteEndElement();
						xw.WriteStartElement("PipeShape");
						xw.WriteValue((int)item.PipeShape);
						xw.WriteEndElement();
						xw.WriteStartElement("InsideDiameter");
						xw.WriteValue(item.InsideDiameter);
						xw.WriteEndElement();
						xw.WriteStartElement("Alignment_X");
						xw.WriteValue(item.Alignment.X);
						xw.WriteEndElement();
						xw.WriteStartElement("Alignment_Y");
						xw.WriteValue(item.Alignment.Y);
						xw.WriteEndElement();
						xw.WriteStartElement("AlignmentSp_X");
						xw.WriteValue(item.AlignmentSp.X);
						xw.WriteEndElement();
						xw.WriteStartElement("AlignmentSp_Y");
						xw.WriteValue(item.AlignmentSp.Y);
						xw.WriteEndElement();
						xw.WriteStartElement("DrillDiameter");
						xw.WriteValue(item.DrillDiameter);
						xw.WriteEndElement();
						xw.WriteStartElement("Gap2CA");
						xw.WriteValue(item.Gap2CA);
						xw.WriteEndElement();
						xw.WriteStartElement("BoltInfo");
						WriteBaseBolt(ref xw, ref item.Bolt);
						xw.WriteEndElement();
						xw.WriteStartElement("ID_Stud");
						xw.WriteValue(item.ID_Stud);
						xw.WriteEndElement();
						xw.WriteStartElement("RotFlg");
						xw.WriteValue((int)item.RotFlg);
						xw.WriteEndElement();
						xw.WriteStartElement("Edge1");
						xw.WriteValue(item.Edge1);
						xw.WriteEndElement();
						xw.WriteStartElement("Edge2");
						xw.WriteValue(item.Edge2);
						xw.WriteEndElement();
						xw.WriteStartElement("EdgeCut");
						WriteEdgeCut(ref xw, ref item.EdgeCut);
						xw.WriteEndElement();
						xw.WriteStartElement("SupportPlate");
						WriteSupportPlate(ref xw, ref item.SupportPlate, isOutSize);
						xw.WriteEndElement();
						xw.WriteStartElement("PCut");
						WritePCut(ref xw, ref item.PCut);
						xw.WriteEndElement();
						xw.WriteStartElement("RibAll");
						WriteRibAll(ref xw, ref item.RibAll);
						xw.WriteEndElement();
						xw.WriteStartElement("DMemo");
						xw.WriteValue(item.DMemo);
						xw.WriteEndElement();
						if ((item.BaseKind == Enums.Base.Kind.SRCBase || item.BaseKind == Enums.Base.Kind.SuperHiBaseSRC) && item.SRCBase != null) {
							xw.WriteStartElement("SRCBase");
							WriteSrcBase(ref xw, ref item.SRCBase);
							xw.WriteEndElement();
						}
						xw.WriteStartElement("Version");
						xw.WriteValue(item.Version);
						xw.WriteEndElement();
						if (item.BaseKind == Enums.Base.Kind.MitevikBase && item.MitevikInfo != null) {
							xw.WriteStartElement("MitevikInfo");
							WriteBaseMitevik(ref xw, ref item.MitevikInfo);
							xw.WriteEndElement();
						}
						xw.WriteStartElement("LDoubleNut_Value");
						xw.WriteValue((int)item.LDoubleNut_Value);
						xw.WriteEndElement();
						xw.WriteStartElement("LDoubleNut_String");
						xw.WriteValue(item.LDoubleNut_String);
						xw.WriteEndElement();
						xw.WriteStartElement("Add_ListInfo");
						xw.WriteValue(item.Add_ListInfo);
						xw.WriteEndElement();
						if (item.BaseKind == Enums.Base.Kind.MitevikBase_Tio && item.Mitevik_Tio_Info != null) {
							xw.WriteStartElement("MitevikInfo_Tio");
							WriteTioInput(ref xw, isOutSize, ref item.Mitevik_Tio_Info);
							xw.WriteEndElement();
						}
						xw.WriteStartElement("WeldID_FU");
						xw.WriteValue(item.WeldID_FU);
						xw.WriteEndElement();
						xw.WriteStartElement("WeldID_FD");
						xw.WriteValue(item.WeldID_FD);
						xw.WriteEndElement();
						xw.WriteStartElement("WeldID_W");
						xw.WriteValue(item.WeldID_W);
						xw.WriteEndElement();
						xw.WriteStartElement("AngleKind_FU");
						xw.WriteValue((int)item.AngleKind_FU);
						xw.WriteEndElement();
						xw.WriteStartElement("AngleKind_FD");
						xw.WriteValue((int)item.AngleKind_FD);
						xw.WriteEndElement();
						xw.WriteStartElement("Scallop_FU");
						WriteWeldScallop(ref xw, ref item.Scallop_FU);
						xw.WriteEndElement();
						xw.WriteStartElement("Scallop_FD");
						WriteWeldScallop(ref xw, ref item.Scallop_FD);
						xw.WriteEndElement();
						// Closes the MstBase record after Scallop_FD, the end of this file's
						// shorter layout.
						xw.WriteEndElement();
					}
					xw.WriteEndElement();
					xw.WriteEndDocument();
					xw.Close();
					// strFileName2 is filled through CopyAndReplaceFile using the SKP-Base2.Mst
					// name.
					CopyAndReplaceFile(strPath, fileName2, tempFile2, out strFileName2);
				} catch {
				}
			}
		}
		#endregion
		#region SKP-Parts.Mstの書き込み
		///<summary>SKP-Parts.Mstの書き込み</summary>
		///<param name="strPath">ファイルを保存するフォルダ(文字列型)</param>
		///<param name="isOutSize">部材寸法出力</param>
		///<param name="strFileName">書き込まれたファイル名</param>
		private void WritePartsMaster(string strPath, bool isOutSize, out string strFileName) {
			// Writes this.parts as MstParts records into a temporary file and copies it to strPath
			// under the name returned by GetPartsFileName; strFileName stays empty if anything
			// fails before the copy.
			strFileName = "";
			try {
				// Here the temp path is built inside the try, so even a failure while building it
				// is caught.
				string tempFile = ProjectInfo.Sysp1.Temp + Path.GetRandomFileName();
				XmlWriter xw = XmlWriter.Create(tempFile);
				xw.WriteStartDocument();
				xw.WriteStartElement("Root");
				int count = this.parts.Count;
				for (int idx = 0;idx < count;idx++) {
					clsPartsIn item = this.parts[idx];
					xw.WriteStartElement("MstParts");
					xw.WriteStartElement("ID");
					xw.WriteValue(item.ID);
					xw.WriteEndElement();
					xw.WriteStartElement("ParentID");
					xw.WriteValue(item.ParentID);
					xw.WriteEndElement();
					xw.WriteStartElement("MakeFlg");
					xw.WriteValue((int)item.MakeFlg);
					xw.WriteEndElement();
					xw.WriteStartElement("Name");
					xw.WriteValue(item.Name);
					xw.WriteEndElement();
					xw.WriteStartElement("NickName");
					xw.WriteValue(item.NickName);
					xw.WriteEndElement();
					xw.WriteStartElement("Kind");
					xw.WriteValue((int)item.Kind);
					xw.WriteEndElement();
					xw.WriteStartElement("BzMatID");
					xw.WriteValue(item.BzMatID);
					xw.WriteEndElement();
					// As in the base records, MainSize is written only with isOutSize true; the
					// parts record has no other size switch.
					if (isOutSize == true) {
						xw.WriteStartElement("MainSize");
						WriteSteelMaterial(ref xw, ref item.BzMatInfo.Material);
						xw.WriteEndElement();
					}
					xw.WriteStartElement("PLHeight");
					xw.WriteValue(item.PLHeight);
					xw.WriteEndElement();
					xw.WriteStartElement("DMemo");
					xw.WriteValue(item.DMemo);
					xw.WriteEndElement();
					xw.WriteStartElement("FldInt");
					// FldInt, FldByte and FldDbl each hold a typed collection written by
					// WriteIntFields, WriteByteFields and WriteDoubleFields inside its own
					// element.
					WriteIntFields(ref xw, ref item.FldInt);
					xw.WriteEndElement();
					xw.WriteStartElement("FldByte");
					WriteByteFields(ref xw, ref item.FldByte);
					xw.WriteEndElement();
					xw.WriteStartElement("FldDbl");
					WriteDoubleFields(ref xw, ref item.FldDbl);
					xw.WriteEndElement();
					xw.WriteStartElement("PatOut");
					xw.WriteValue((int)item.PatOut);
					xw.WriteEndElement();
					xw.WriteEndElement();
				}
				xw.WriteEndElement();
				xw.WriteEndDocument();
				xw.Close();
				// The destination name comes from GetPartsFileName, unlike the brace and
				// sheet-input files, which use literal names.
				CopyAndReplaceFile(strPath, GetPartsFileName(), tempFile, out strFileName);
			} catch {
			}
		}
		#endregion
		#region SKP-ShtInp.Mstの書き込み(柱)
		///<summary>SKP-ShtInp_Col.Mstの書き込み</summary>
		///<param name="strPath">ファイルを保存するフォルダ(文字列型)</param>
		///<param name="strFileName">書き込まれたファイル名</param>
		private void WriteColumnSheetInput(string strPath, out string strFileName) {
			// Passes a fresh random temp name, the SKP-ShtInp_Col.Mst file name, the
			// MstSheetInputCol record element and this.sheetColumns to the shared writer, which
			// sets strFileName.
			string tempName = Path.GetRandomFileName();
			WriteSheetInputMaster(strPath, "SKP-ShtInp_Col.Mst", "MstSheetInputCol", tempName, ref this.sheetColumns, out strFileName);
		}
		///<summary>SKP-ShtInp.Mstの書き込み</summary>
		///<param name="strPath">ファイルを保存するフォルダ(文字列型)</param>
		///<param name="strFileName">元となるファイル名(文字列型)</param>
		///<param name="xmlRecordName">XMLレコード要素名</param>
		///<param name="strPathTemp">保存先の一時ファイル先（/tempの後にあるファイル名）</param>
		///<param name="lstShtInp">書き出しリスト</param>
		///<param name="strOutFileName">書き込まれたファイル名</param>
		private void WriteSheetInputMaster(string strPath, string strFileName, string xmlRecordName, string strPathTemp, ref List<Models.SheetInput> lstShtInp, out string strOutFileName) {
			// Shared by the four sheet-input wrappers: here strFileName is the destination name,
			// xmlRecordName the per-record element and strPathTemp a bare file name appended to
			// ProjectInfo.Sysp1.Temp, while strOutFileName is the result. lstShtInp is passed by
			// ref but only read. strOutFileName stays empty when writing fails before the copy.
			strOutFileName = "";
			string tempFile = ProjectInfo.Sysp1.Temp + strPathTemp;
			try {
				XmlWriter xw = XmlWriter.Create(tempFile);
				xw.WriteStartDocument();
				xw.WriteStartElement("Root");
				int count = lstShtInp.Count;
				// An empty list still produces a document with an empty Root that is copied to the
				// destination.
				for (int idx = 0;idx < count;idx++) {
					Models.SheetInput item = lstShtInp[idx];
					// The record element name depends on the caller, for example MstSheetInputGrd
					// from WriteGirderSheetInput, while the child elements are the same for all
					// four lists.
					xw.WriteStartElement(xmlRecordName);
					xw.WriteStartElement("ID");
					xw.WriteValue(item.ID);
					xw.WriteEndElement();
					xw.WriteStartElement("ParentID");
					xw.WriteValue(item.ParentID);
					xw.WriteEndElement();
					xw.WriteStartElement("MakeFlg");
					xw.WriteValue((int)item.MakeFlg);
					xw.WriteEndElement();
					xw.WriteStartElement("Name");
					xw.WriteValue(item.Name);
					xw.WriteEndElement();
					xw.WriteStartElement("NickName");
					xw.WriteValue(item.NickName);
					xw.WriteEndElement();
					xw.WriteStartElement("DMemo");
					xw.WriteValue(item.DMemo);
					xw.WriteEndElement();
					xw.WriteStartElement("FloorMstTbl");
					// A null FloorMasterTable makes WriteFloorMasterRows throw on Count; the
					// exception is caught here, so the whole file is skipped and strOutFileName
					// stays empty.
					WriteFloorMasterRows(ref xw, item.FloorMasterTable);
					xw.WriteEndElement();
					xw.WriteEndElement();
				}
				xw.WriteEndElement();
				xw.WriteEndDocument();
				xw.Close();
				CopyAndReplaceFile(strPath, strFileName, tempFile, out strOutFileName);
			} catch {
			}
		}
		///<summary>SheetInput階対象テーブルの書き込み</summary>
		///<param name="xw">対象ストリーム</param>
		///<param name="lstFlrTbl">SheetInput階対象マスター</param>
		private void WriteFloorMasterRows(ref XmlWriter xw, List<Models.SheetInput_FloorMstTbl> lstFlrTbl) {
			// Writes one FlrMstTblOne element per row in list order; an empty list leaves the
			// enclosing FloorMstTbl element empty. The caller must already have opened
			// FloorMstTbl, because the rows are written at the writer's current depth.
			int count = lstFlrTbl.Count;
			for (int idx = 0;idx < count;idx++) {
				xw.WriteStartElement("FlrMstTblOne");
				WriteFloorMasterRow(ref xw, lstFlrTbl[idx]);
				xw.WriteEndElement();
			}
		}
		///<summary>SheetInput-床対象マスター</summary>
		///<param name="xw">対象ストリーム</param>
		///<param name="flrTbl">床対象マスター</param>
		private void WriteFloorMasterRow(ref XmlWriter xw, Models.SheetInput_FloorMstTbl flrTbl) {
			// Writes only the two ids of a row, MasterId under the tag ID_Mst and ID_Floor under
			// its own name, without opening an element; WriteFloorMasterRows supplies the
			// FlrMstTblOne wrapper.
			xw.WriteStartElement("ID_Mst");
			xw.WriteValue(flrTbl.MasterId);
			xw.WriteEndElement();
			xw.WriteStartElement("ID_Floor");
			xw.WriteValue(flrTbl.ID_Floor);
			xw.WriteEndElement();
		}
		#endregion
		#region SKP-ShtInp.Mstの書き込み(胴縁)
		///<summary>SKP-ShtInp_Grd.Mstの書き込み</summary>
		///<param name="strPath">ファイルを保存するフォルダ(文字列型)</param>
		///<param name="strFileName">書き込まれたファイル名</param>
		private void WriteGirderSheetInput(string strPath, out string strFileName) {
			// Same pattern as the column wrapper, with the SKP-ShtInp_Grd.Mst file,
			// MstSheetInputGrd records and this.sheetGirders.
			string tempName = Path.GetRandomFileName();
			WriteSheetInputMaster(strPath, "SKP-ShtInp_Grd.Mst", "MstSheetInputGrd", tempName, ref this.sheetGirders, out strFileName);
		}
		#endregion
		#region SKP-ShtInp.Mstの書き込み(間柱)
		///<summary>SKP-ShtInp_Post.Mstの書き込み</summary>
		///<param name="strPath">ファイルを保存するフォルダ(文字列型)</param>
		///<param name="strFileName">書き込まれたファイル名</param>
		private void WritePostSheetInput(string strPath, out string strFileName) {
			// Same pattern as the column wrapper, with the SKP-ShtInp_Post.Mst file,
			// MstSheetInputPost records and this.sheetPosts.
			string tempName = Path.GetRandomFileName();
			WriteSheetInputMaster(strPath, "SKP-ShtInp_Post.Mst", "MstSheetInputPost", tempName, ref this.sheetPosts, out strFileName);
		}
		#endregion
		#region SKP-ShtInp.Mstの書き込み(梁)
		///<summary>SKP-ShtInp_Beam.Mstの書き込み</summary>
		///<param name="strPath">ファイルを保存するフォルダ(文字列型)</param>
		///<param name="strFileName">書き込まれたファイル名</param>
		private void WriteBeamSheetInput(string strPath, out string strFileName) {
			// Same pattern as the column wrapper, with the SKP-ShtInp_Beam.Mst file,
			// MstSheetInputBeam records and this.sheetBeams.
			string tempName = Path.GetRandomFileName();
			WriteSheetInputMaster(strPath, "SKP-ShtInp_Beam.Mst", "MstSheetInputBeam", tempName, ref this.sheetBeams, out strFileName);
		}
		#endregion
		#region SKP-Brace.Mstの書き込み(カッコブレース)
		///<summary>SKP-Brace.Mstの書き込み</summary>
		///<param name="strPath">ファイルを保存するフォルダ(文字列型)</param>
		///<param name="isOutSize">部材寸法出力</param>
		///<param name="strFileName">書き込まれたファイル名</param>
		private void WriteBraceMaster(string strPath, bool isOutSize, out string strFileName) {
			// Writes this.braces as MstBrace records and copies the result to strPath as
			// SKP-Brace.Mst. The two sides and the top/bottom material are written three different
			// ways: LeftSide inline under L_ prefixed tags, TopBottom as MatID_TB plus an optional
			// TB_Size, and RightSide through WriteBraceLR inside BraceR.
			strFileName = "";
			string tempFile = ProjectInfo.Sysp1.Temp + Path.GetRandomFileName();
			try {
				XmlWriter xw = XmlWriter.Create(tempFile);
				xw.WriteStartDocument();
				xw.WriteStartElement("Root");
				int count = this.braces.Count;
				for (int idx = 0;idx < count;idx++) {
					Models.Brace item = this.braces[idx];
					xw.WriteStartElement("MstBrace");
					xw.WriteStartElement("ID");
					xw.WriteValue(item.ID);
					xw.WriteEndElement();
					xw.WriteStartElement("ParentID");
					xw.WriteValue(item.ParentID);
					xw.WriteEndElement();
					xw.WriteStartElement("MakeFlg");
					xw.WriteValue((int)item.MakeFlg);
					xw.WriteEndElement();
					xw.WriteStartElement("Name");
					xw.WriteValue(item.Name);
					xw.WriteEndElement();
					xw.WriteStartElement("NickName");
					xw.WriteValue(item.NickName);
					xw.WriteEndElement();
					xw.WriteStartElement("Kind");
					xw.WriteValue((int)item.Kind);
					xw.WriteEndElement();
					xw.WriteStartElement("BzMatID");
					// The tag stays BzMatID, as in the base and parts files, although the value
					// comes from MaterialId.
					xw.WriteValue(item.MaterialId);
					xw.WriteEndElement();
					if (isOutSize == true) {
						xw.WriteStartElement("MainSize");
						WriteSteelMaterial(ref xw, ref item.BzMatInfo.Material);
						xw.WriteEndElement();
					}
					xw.WriteStartElement("MatCenter");
					xw.WriteValue(item.BzMatInfo.Center);
					xw.WriteEndElement();
					xw.WriteStartElement("MatBzSpan");
					xw.WriteValue(item.BzMatInfo.BzSpan);
					xw.WriteEndElement();
					// MatFillerID is written only for braces; the base and parts records carry no
					// filler id at this point.
					xw.WriteStartElement("MatFillerID");
					xw.WriteValue(item.BzMatInfo.FillerID);
					xw.WriteEndElement();
					xw.WriteStartElement("MatPair");
					xw.WriteValue((int)item.BzMatInfo.Pair);
					xw.WriteEndElement();
					xw.WriteStartElement("ID_Joint");
					xw.WriteValue(item.ID_Joint);
					xw.WriteEndElement();
					// L2Type, FillerFitPos, FillerFitKind, ID_Filler and FillerCenter come from
					// item.Combi, whose Filler setting is written separately under FillerSetting
					// after the right side.
					xw.WriteStartElement("L2Type");
					xw.WriteValue((int)item.Combi.L2Type);
					xw.WriteEndElement();
					xw.WriteStartElement("FillerFitPos");
					xw.WriteValue((int)item.Combi.FilFitPos);
					xw.WriteEndElement();
					xw.WriteStartElement("FillerFitKind");
					xw.WriteValue((int)item.Combi.FilFitKind);
					xw.WriteEndElement();
					xw.WriteStartElement("ID_Filler");
					xw.WriteValue(item.Combi.FillerId);
					xw.WriteEndElement();
					xw.WriteStartElement("FillerCenter");
					xw.WriteValue(item.Combi.Center);
					xw.WriteEndElement();
					xw.WriteStartElement("DMemo");
					xw.WriteValue(item.DMemo);
					xw.WriteEndElement();
					xw.WriteStartElement("L_BzMatID");
					xw.WriteValue(item.LeftSide.MaterialId);
					xw.WriteEndElement();
					// Each material has its own size element (MainSize, L_Size, TB_Size), and all
					// of them follow the single isOutSize switch.
					if (isOutSize == true) {
						xw.WriteStartElement("L_Size");
						WriteSteelMaterial(ref xw, ref item.LeftSide.BzMatInfo.Material);
						xw.WriteEndElement();
					}
					xw.WriteStartElement("L_MatCenter");
					xw.WriteValue(item.LeftSide.BzMatInfo.Center);
					xw.WriteEndElement();
					xw.WriteStartElement("L_MatBzSpan");
					xw.WriteValue(item.LeftSide.BzMatInfo.BzSpan);
					xw.WriteEndElement();
					xw.WriteStartElement("L_MatPair");
					xw.WriteValue((int)item.LeftSide.BzMatInfo.Pair);
					xw.WriteEndElement();
					xw.WriteStartElement("L_ID_Stiffner");
					xw.WriteValue(item.LeftSide.ID_Stiffner);
					xw.WriteEndElement();
					xw.WriteStartElement("L_HchType");
					xw.WriteValue((int)item.LeftSide.HchType);
					xw.WriteEndElement();
					xw.WriteStartElement("L_Hch_CutKind");
					xw.WriteValue((int)item.LeftSide.Hch_CutKind);
					xw.WriteEndElement();
					xw.WriteStartElement("L_Hch_Angle");
					xw.WriteValue(item.LeftSide.Hch_Angle);
					xw.WriteEndElement();
					xw.WriteStartElement("L_Hch_Pos");
					xw.WriteValue(item.LeftSide.Hch_Pos);
					xw.WriteEndElement();
					xw.WriteStartElement("L_Hch_VDistKind");
					xw.WriteValue((int)item.LeftSide.Hch_VDistKind);
					xw.WriteEndElement();
					xw.WriteStartElement("L_Hch_Dist");
					xw.WriteValue(item.LeftSide.Hch_Dist);
					xw.WriteEndElement();
					xw.WriteStartElement("L_Hch_R");
					xw.WriteValue(item.LeftSide.HaunchRadius);
					xw.WriteEndElement();
					xw.WriteStartElement("L_Rib_Std");
					xw.WriteValue(item.LeftSide.RibStandard);
					xw.WriteEndElement();
					xw.WriteStartElement("L_Rib_Thick");
					xw.WriteValue(item.LeftSide.Rib_Thick);
					xw.WriteEndElement();
					xw.WriteStartElement("L_Rib_Pos");
					xw.WriteValue(item.LeftSide.Rib_Pos);
					xw.WriteEndElement();
					xw.WriteStartElement("L_Rib_AngleKind");
					xw.WriteValue((int)item.LeftSide.Rib_AngleKind);
					xw.WriteEndElement();
					xw.WriteStartElement("L_Rib_Angle");
					xw.WriteValue(item.LeftSide.Rib_Angle);
					xw.WriteEndElement();
					xw.WriteStartElement("L_Rib_Dist");
					xw.WriteValue(item.LeftSide.Rib_Dist);
					xw.WriteEndElement();
					xw.WriteStartElement("L_Rib_Edge");
					xw.WriteValue(item.LeftSide.Rib_Edge);
					xw.WriteEndElement();
					xw.WriteStartElement("L_Rib_Tati");
					xw.WriteValue(item.LeftSide.Rib_Tati);
					xw.WriteEndElement();
					// Tag spellings such as L_Rib_ScarapKind and L_Hanch differ from the property
					// names; the tags are what lands in the file, so renaming a property must
					// leave them unchanged.
					xw.WriteStartElement("L_Rib_ScarapKind");
					xw.WriteValue((int)item.LeftSide.Rib_ScallopKind);
					xw.WriteEndElement();
					xw.WriteStartElement("L_Rib_ScarapRad");
					xw.WriteValue(item.LeftSide.Rib_ScallopRad);
					xw.WriteEndElement();
					xw.WriteStartElement("L_Hanch");
					xw.WriteValue((int)item.LeftSide.Hanch);
					xw.WriteEndElement();
					xw.WriteStartElement("MatID_TB");
					xw.WriteValue(item.TopBottom.MaterialId);
					xw.WriteEndElement();
					if (isOutSize == true) {
						xw.WriteStartElement("TB_Size");
						WriteSteelMaterial(ref xw, ref item.TopBottom.BzMatInfo.Material);
						xw.WriteEndElement();
					}
					xw.WriteStartElement("PartsID_Edge");
					xw.WriteValue(item.PartsID_Edge);
					xw.WriteEndElement();
					xw.WriteStartElement("ID_JointM");
					xw.WriteValue(item.ID_JointM);
					xw.WriteEndElement();
					xw.WriteStartElement("ID_JointKM");
					xw.WriteValue(item.ID_JointKM);
					xw.WriteEndElement();
					xw.WriteStartElement("BraceR");
					// WriteBraceLR also receives isOutSize, so the right side's size output
					// follows the same switch as L_Size and TB_Size.
					WriteBraceLR(ref xw, ref item.RightSide, isOutSize);
					xw.WriteEndElement();
					xw.WriteStartElement("FillerSetting");
					WriteFillerSetting(ref xw, ref item.Combi.Filler);
					xw.WriteEndElement();
					xw.WriteStartElement("Hanch");
					xw.WriteValue((int)item.Hanch);
					xw.WriteEndElement();
					// DataVersion is the last field of each MstBrace record, directly before the
					// record's closing tag.
					xw.WriteStartElement("DataVersion");
					xw.WriteValue(item.DataVersion);
					xw.WriteEndElement();
					xw.WriteEndElement();
				}
				xw.WriteEndElement();
				xw.WriteEndDocument();
				xw.Close();
				// The destination name is fixed, so neither common-base mode nor GetPartsFileName
				// affects the brace file.
				CopyAndReplaceFile(strPath, "SKP-Brace.Mst", tempFile, out strFileName);
			} catch {
			}
		}
		#endregion
		#endregion
	}
	#endregion
}
