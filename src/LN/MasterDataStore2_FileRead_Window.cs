/*
 * Reads window, pattern and flange-brace master records from XML .mst files into this store's
 * lists, and clears all master lists again on Close. GetReadPath picks the file. In shared mode
 * (comMode) it copies the SFP-FP_ file into the project temp folder and returns the copy's path;
 * otherwise it points at the SKP-FP_ file where it lies. Each FileRead_* method empties its list,
 * walks the FPMst elements under Root through subtree readers and fills the common header through
 * ReadDataBase; in shared mode flange-brace materials come through ReadMaterialElement. Each
 * record then gets a 1-based OrderNo from its file position, and a counter field is raised to the
 * largest ID seen.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace LN
{
	public partial class MasterDataStore2
	{
		/// <summary>
		/// マスタファイルのパスを求める（共有マスタの場合は工事コンフィグフォルダへコピーして読む）
		/// </summary>
		private string GetReadPath(string vstrPath, string vstrName)
		{
			// In shared mode the temp copy is overwritten on every read, and the temp path is
			// returned whether or not the source file existed, so the caller's existence check
			// looks at the temp folder.
			if (this.comMode) {
				string sPath = Geometry.zDLFile.AddFolderYen(vstrPath) + "SFP-FP_" + vstrName + ".mst";
				if (File.Exists(sPath)) File.Copy(sPath, SteelFrame.ProjectInfo.Sysp1.Temp + "SFP-FP_" + vstrName + ".mst", true);
				return SteelFrame.ProjectInfo.Sysp1.Temp + "SFP-FP_" + vstrName + ".mst";
			}
			// Outside shared mode the file is read in place; for vstrName "Window" the file name
			// part is SKP-FP_Window.mst.
			return Geometry.zDLFile.AddFolderYen(vstrPath) + "SKP-FP_" + vstrName + ".mst";
		}

		/// <summary>
		/// 窓本体マスタファイル読み込み（FileWrite_Windowの書式）
		/// </summary>
		/// <param name="vstrPath">ファイル格納パス</param>
		public void FileRead_Window(string vstrPath)
		{
			// The list is emptied before the existence check, so a missing file leaves no windows
			// loaded rather than the previous set.
			ResetWindows();

			string sPath = GetReadPath(vstrPath, "Window");
			if (!File.Exists(sPath)) return;

			int cnt = 0;
			// Root must be the document element, because ReadStartElement throws when the first
			// element has another name; an optional Version element right after it is read and
			// discarded.
			XmlReader Xr = XmlReader.Create(sPath);
			Xr.ReadStartElement("Root");
			if (Xr.IsStartElement("Version")) Xr.ReadElementContentAsString();

			// Each pass either consumes one whole FPMst element or steps one node with Read. The
			// else branch steps over whitespace, the FPMst end tags left behind by finished
			// subtree readers and the Root end tag, until EOF.
			while (!Xr.EOF) {
				if (Xr.IsStartElement("FPMst")) {
					var mst = new Records.Window();
					// The subtree reader is limited to this FPMst element: the first Read lands on
					// FPMst itself and the second on its first child, so the loop below sees only
					// this record's fields.
					XmlReader child = Xr.ReadSubtree();
					child.Read();
					child.Read();
					while (!child.EOF) {
						// Header elements are tried first. The continue matters: after
						// ReadDataBase consumes, say, ID, the reader already sits on the next
						// element, and if the chain below ran it would Skip a following ParentID
						// unread.
						if (ReadDataBase(child, mst)) continue;
						// Each branch reads exactly one element and moves past it. Unknown
						// elements fall to Skip, so extra fields are ignored and absent fields
						// keep the record's defaults. Integer codes are cast to the enums without
						// a range check, and text that does not parse as a number throws out of
						// the method.
						if (child.IsStartElement("Kind")) mst.Kind = (Enums.Window.Kind)child.ReadElementContentAsInt();
						else if (child.IsStartElement("WindowH")) mst.WindowH = child.ReadElementContentAsDouble();
						else if (child.IsStartElement("WindowW")) mst.WindowW = child.ReadElementContentAsDouble();
						else if (child.IsStartElement("ThdbHW")) mst.ThdbHW = (Enums.Window.ThdbHW)child.ReadElementContentAsInt();
						else if (child.IsStartElement("WinPiece")) mst.WinPiece = (Enums.Window.WinPiece)child.ReadElementContentAsInt();
						else if (child.IsStartElement("WinPieceBolt")) mst.WinPieceBolt = (Enums.Window.WinPieceBolt)child.ReadElementContentAsInt();
						else if (child.IsStartElement("WinPieceBolt2")) mst.WinPieceBolt2 = (Enums.Window.WinPieceBolt)child.ReadElementContentAsInt();
						else if (child.IsStartElement("WinMark")) mst.WinMark = (Enums.Window.WinMark)child.ReadElementContentAsInt();
						else if (child.IsStartElement("IDdb_Up")) mst.IDdb_Up = child.ReadElementContentAsInt();
						else if (child.IsStartElement("IDdb_Dn")) mst.IDdb_Dn = child.ReadElementContentAsInt();
						else if (child.IsStartElement("IDdb_Lf")) mst.IDdb_Lf = child.ReadElementContentAsInt();
						else if (child.IsStartElement("IDdb_Rg")) mst.IDdb_Rg = child.ReadElementContentAsInt();
						else if (child.IsStartElement("Gap_Up")) mst.Gap_Up = child.ReadElementContentAsDouble();
						else if (child.IsStartElement("Gap_Dn")) mst.Gap_Dn = child.ReadElementContentAsDouble();
						else if (child.IsStartElement("Gap_Lf")) mst.Gap_Lf = child.ReadElementContentAsDouble();
						else if (child.IsStartElement("Gap_Rg")) mst.Gap_Rg = child.ReadElementContentAsDouble();
						else if (child.IsStartElement("ShutterBasis")) mst.ShutterBasis = (Enums.Window.ShutterBasis)child.ReadElementContentAsInt();
						else if (child.IsStartElement("ShutterHeight")) mst.ShutterHeight = child.ReadElementContentAsDouble();
						else if (child.IsStartElement("IDPtn_Shutter")) mst.IDPtn_Shutter = child.ReadElementContentAsInt();
						else if (child.IsStartElement("ShutterStart")) mst.ShutterStart = child.ReadElementContentAsDouble();
						else if (child.IsStartElement("ShutterSet_Up")) mst.ShutterSet_Up = (Enums.Window.ShutterSet)child.ReadElementContentAsInt();
						else if (child.IsStartElement("ShutterSet_Dn")) mst.ShutterSet_Dn = (Enums.Window.ShutterSet)child.ReadElementContentAsInt();
						else child.Skip();
					}

					// IDの最大値はAdd_Windowの採番に使う。並び順はファイルの順
					if (mst.ID > this.boltCount) this.boltCount = mst.ID;
					// cnt counts only FPMst records, so the third record in the file gets OrderNo
					// 3.
					cnt++;
					mst.OrderNo = cnt;
					this.windows.Add(mst);
				} else {
					Xr.Read();
				}
			}
			Xr.Close();
		}

		/// <summary>
		/// パターンマスタファイル読み込み（FileWrite_Patternの書式）
		/// </summary>
		/// <param name="vstrPath">ファイル格納パス</param>
		public void FileRead_Pattern(string vstrPath)
		{
			ResetPatterns();

			string sPath = GetReadPath(vstrPath, "Pattern");
			if (!File.Exists(sPath)) return;

			int cnt = 0;
			XmlReader Xr = XmlReader.Create(sPath);
			Xr.ReadStartElement("Root");
			if (Xr.IsStartElement("Version")) Xr.ReadElementContentAsString();

			while (!Xr.EOF) {
				if (Xr.IsStartElement("FPMst")) {
					var mst = new Records.Pattern();
					XmlReader child = Xr.ReadSubtree();
					child.Read();
					child.Read();
					while (!child.EOF) {
						if (ReadDataBase(child, mst)) continue;
						if (child.IsStartElement("Direct")) mst.Direct = (Enums.Pattern.Direct)child.ReadElementContentAsInt();
						else if (child.IsStartElement("PatternData")) {
							// PatternData is read with a second subtree reader and each Data
							// inside it with a third, using the same two-Read start as the outer
							// record; anything other than Data inside the list is skipped.
							XmlReader xrList = child.ReadSubtree();
							xrList.Read();
							xrList.Read();
							while (!xrList.EOF) {
								if (xrList.IsStartElement("Data")) {
									var data = new Records.PatternData();
									// ID_Pattern takes mst.ID as it stands when the Data element
									// is reached, so the record's ID element has to come before
									// PatternData in the file for each Data row to carry that ID.
									data.ID_Pattern = mst.ID;
									XmlReader xrData = xrList.ReadSubtree();
									xrData.Read();
									xrData.Read();
									while (!xrData.EOF) {
										if (xrData.IsStartElement("No")) data.No = xrData.ReadElementContentAsInt();
										else if (xrData.IsStartElement("Pitch")) data.Pitch = xrData.ReadElementContentAsDouble();
										else if (xrData.IsStartElement("ID_Mst")) data.ID_Mst = xrData.ReadElementContentAsInt();
										else if (xrData.IsStartElement("Basis")) data.Basis = (Enums.Pattern.Basis)xrData.ReadElementContentAsInt();
										else if (xrData.IsStartElement("Set")) data.Set = (Enums.Pattern.Set)xrData.ReadElementContentAsInt();
										else if (xrData.IsStartElement("LP_Set")) data.LP_Set = (Enums.Pattern.LP_Set)xrData.ReadElementContentAsInt();
										else if (xrData.IsStartElement("DimStyle")) data.DimStyle = (Enums.Pattern.DimStyle)xrData.ReadElementContentAsInt();
										else xrData.Skip();
									}
									xrList.Read();	// Data終了タグ
									mst.PatternData.Add(data);
								} else {
									xrList.Skip();
								}
							}
							child.Read();	// PatternData終了タグ
						}
						else child.Skip();
					}

					if (mst.ID > this.patternIdCounter) this.patternIdCounter = mst.ID;
					cnt++;
					mst.OrderNo = cnt;
					this.patterns.Add(mst);
				} else {
					Xr.Read();
				}
			}
			Xr.Close();
		}

		/// <summary>
		/// フランジブレースマスタファイル読み込み（FileWrite_FLGBraceの書式）
		/// 共有マスタでは材料をID(BzMatID等)でなく寸法要素で持つ
		/// </summary>
		/// <param name="vstrPath">ファイル格納パス</param>
		public void FileRead_FLGBrace(string vstrPath)
		{
			ResetFLGBraces();

			string sPath = GetReadPath(vstrPath, "FLGBrace");
			if (!File.Exists(sPath)) return;

			int cnt = 0;
			XmlReader Xr = XmlReader.Create(sPath);
			Xr.ReadStartElement("Root");
			if (Xr.IsStartElement("Version")) Xr.ReadElementContentAsString();

			while (!Xr.EOF) {
				if (Xr.IsStartElement("FPMst")) {
					var mst = new Records.FLGBrace();
					XmlReader child = Xr.ReadSubtree();
					child.Read();
					child.Read();
					while (!child.EOF) {
						if (ReadDataBase(child, mst)) continue;
						// Outside shared mode each material arrives as an ID that is stored and
						// then resolved through materialData into the matching material field. In
						// shared mode these ID elements fall through to Skip, and the three
						// ReadMaterialElement calls below fill the materials from dimension
						// elements instead; their bodies are empty because the call has already
						// consumed the element when it returns true.
						if (!this.comMode && child.IsStartElement("BzMatID")) {
							mst.BzMatID = child.ReadElementContentAsInt();
							materialData.Get(mst.BzMatID, out mst.BzMaterial);
						}
						else if (!this.comMode && child.IsStartElement("BzMatID_Preview")) {
							mst.BzMatID_Preview = child.ReadElementContentAsInt();
							materialData.Get(mst.BzMatID_Preview, out mst.BzMaterial_Preview);
						}
						else if (!this.comMode && child.IsStartElement("Pur_RibBzMatID")) {
							mst.Pur_RibBzMatID = child.ReadElementContentAsInt();
							materialData.Get(mst.Pur_RibBzMatID, out mst.Pur_RibMaterial);
						}
						else if (this.comMode && ReadMaterialElement(child, "", "", mst.BzMaterial)) { }
						else if (this.comMode && ReadMaterialElement(child, "", "_Preview", mst.BzMaterial_Preview)) { }
						else if (this.comMode && ReadMaterialElement(child, "Rib_", "", mst.Pur_RibMaterial)) { }
						else if (child.IsStartElement("Kind")) mst.Kind = (Enums.FLGBrace.Kind)child.ReadElementContentAsInt();
						else if (child.IsStartElement("SupPosition")) mst.SupPosition = child.ReadElementContentAsDouble();
						else if (child.IsStartElement("GC_BltKind")) mst.GC_BltKind = child.ReadElementContentAsInt();
						else if (child.IsStartElement("GC_BltDrillDia")) mst.GC_BltDrillDia = child.ReadElementContentAsDouble();
						else if (child.IsStartElement("GC_BltDia")) mst.GC_BltDia = child.ReadElementContentAsDouble();
						else if (child.IsStartElement("GC_BltLength")) mst.GC_BltLength = child.ReadElementContentAsDouble();
						else if (child.IsStartElement("GC_BltNumY")) mst.GC_BltNumY = child.ReadElementContentAsInt();
						else if (child.IsStartElement("GC_BltNumX")) mst.GC_BltNumX = child.ReadElementContentAsInt();
						else if (child.IsStartElement("GC_BltDistY")) mst.GC_BltDistY = child.ReadElementContentAsDouble();
						else if (child.IsStartElement("GC_PLEdge")) mst.GC_PLEdge = child.ReadElementContentAsDouble();
						else if (child.IsStartElement("GC_CutPos")) mst.GC_CutPos = child.ReadElementContentAsDouble();
						else if (child.IsStartElement("GirIn")) mst.GirIn = child.ReadElementContentAsDouble();
						else if (child.IsStartElement("ColBltPos")) mst.ColBltPos = child.ReadElementContentAsDouble();
						else if (child.IsStartElement("PW_BltKind")) mst.PW_BltKind = child.ReadElementContentAsInt();
						else if (child.IsStartElement("PW_BltDrillDia")) mst.PW_BltDrillDia = child.ReadElementContentAsDouble();
						else if (child.IsStartElement("PW_BltDia")) mst.PW_BltDia = child.ReadElementContentAsDouble();
						else if (child.IsStartElement("PW_BltLength")) mst.PW_BltLength = child.ReadElementContentAsDouble();
						else if (child.IsStartElement("PW_BltNumY")) mst.PW_BltNumY = child.ReadElementContentAsInt();
						else if (child.IsStartElement("PW_BltNumX")) mst.PW_BltNumX = child.ReadElementContentAsInt();
						else if (child.IsStartElement("PW_BltDistY")) mst.PW_BltDistY = child.ReadElementContentAsDouble();
						else if (child.IsStartElement("PW_PLEdge")) mst.PW_PLEdge = child.ReadElementContentAsDouble();
						else if (child.IsStartElement("PW_CutPos")) mst.PW_CutPos = child.ReadElementContentAsDouble();
						else if (child.IsStartElement("Wall_PieceID")) mst.Wall_PieceID = child.ReadElementContentAsInt();
						else if (child.IsStartElement("Pur_RibSet")) mst.Pur_RibSet = (Enums.FLGBrace.RibSet)child.ReadElementContentAsInt();
						else if (child.IsStartElement("Pur_GirGap")) mst.Pur_GirGap = child.ReadElementContentAsDouble();
						else if (child.IsStartElement("Pur_PurGap")) mst.Pur_PurGap = child.ReadElementContentAsDouble();
						else if (child.IsStartElement("Pur_CornerCut")) mst.Pur_CornerCut = child.ReadElementContentAsDouble();
						else if (child.IsStartElement("Pur_Rising")) mst.Pur_Rising = child.ReadElementContentAsDouble();
						else child.Skip();
					}

					if (mst.ID > this.boltElementCount) this.boltElementCount = mst.ID;
					cnt++;
					mst.OrderNo = cnt;
					this.flgBraces.Add(mst);
				} else {
					Xr.Read();
				}
			}
			Xr.Close();
		}

		/// <summary>
		/// 共通ヘッダ要素（ID～DMemo）を読む。読んだ場合はtrue
		/// </summary>
		private static bool ReadDataBase(XmlReader child, Records.DataBase mst)
		{
			// Returns true only after consuming one header element, which the caller relies on to
			// restart its loop; any other node, end tags included, is left untouched and false
			// comes back.
			if (child.IsStartElement("ID")) mst.ID = child.ReadElementContentAsInt();
			else if (child.IsStartElement("ParentID")) mst.ParentID = child.ReadElementContentAsInt();
			else if (child.IsStartElement("MakeFlg")) mst.MakeFlg = (byte)child.ReadElementContentAsInt();
			else if (child.IsStartElement("LockFlg")) mst.LockFlg = child.ReadElementContentAsBoolean();
			else if (child.IsStartElement("Name")) mst.Name = child.ReadElementContentAsString();
			else if (child.IsStartElement("NickName")) mst.NickName = child.ReadElementContentAsString();
			else if (child.IsStartElement("DMemo")) mst.DMemo = child.ReadElementContentAsString();
			else return false;
			return true;
		}

		/// <summary>
		/// 共有マスタの材料寸法要素（[前置]Shape[後置] 等）を読む。読んだ場合はtrue
		/// </summary>
		private static bool ReadMaterialElement(XmlReader child, string vstrPrefix, string vstrSuffix, SteelFrame.BarModel.BarTypes.Material mat)
		{
			// Names are built as prefix + base + suffix and must match exactly, so WH_Preview with
			// suffix "_Preview" sets BzMaterial_Preview.WH, and Rib_Shape with prefix "Rib_" sets
			// Pur_RibMaterial.Shape. Values are written into the Material passed in. Shape is read
			// as an int and narrowed through Int16 before the enum cast.
			if (child.IsStartElement(vstrPrefix + "BzKind" + vstrSuffix)) mat.Kind = child.ReadElementContentAsInt();
			else if (child.IsStartElement(vstrPrefix + "Shape" + vstrSuffix)) mat.Shape = (SteelFrame.BarModel.BarEnums.Shape)(Int16)child.ReadElementContentAsInt();
			else if (child.IsStartElement(vstrPrefix + "WH" + vstrSuffix)) mat.WH = child.ReadElementContentAsDouble();
			else if (child.IsStartElement(vstrPrefix + "FH" + vstrSuffix)) mat.FH = child.ReadElementContentAsDouble();
			else if (child.IsStartElement(vstrPrefix + "WT" + vstrSuffix)) mat.WT = child.ReadElementContentAsDouble();
			else if (child.IsStartElement(vstrPrefix + "FT" + vstrSuffix)) mat.FT = child.ReadElementContentAsDouble();
			else if (child.IsStartElement(vstrPrefix + "Size" + vstrSuffix)) mat.Size = child.ReadElementContentAsString();
			else if (child.IsStartElement(vstrPrefix + "StdF" + vstrSuffix)) mat.StdF = child.ReadElementContentAsInt();
			else if (child.IsStartElement(vstrPrefix + "StdW" + vstrSuffix)) mat.StdW = child.ReadElementContentAsInt();
			else if (child.IsStartElement(vstrPrefix + "R1" + vstrSuffix)) mat.R1 = child.ReadElementContentAsDouble();
			else if (child.IsStartElement(vstrPrefix + "R2" + vstrSuffix)) mat.R2 = child.ReadElementContentAsDouble();
			else if (child.IsStartElement(vstrPrefix + "R3" + vstrSuffix)) mat.R3 = child.ReadElementContentAsDouble();
			else if (child.IsStartElement(vstrPrefix + "UnitMass" + vstrSuffix)) mat.UnitMass = child.ReadElementContentAsDouble();
			else if (child.IsStartElement(vstrPrefix + "UnitArea" + vstrSuffix)) mat.UnitArea = child.ReadElementContentAsDouble();
			else if (child.IsStartElement(vstrPrefix + "Seam" + vstrSuffix)) mat.Seam = (byte)child.ReadElementContentAsInt();
			else return false;
			return true;
		}

		/// <summary>
		/// 全マスタデータをクリアする
		/// </summary>
		private void ClearAll()
		{
			ResetPurlins();
			ResetPieces();
			ResetWindows();
			ResetPatterns();
			ResetFLGBraces();
		}

		/// <summary>
		/// 閉じる
		/// </summary>
		public void Close()
		{
			// Does nothing unless isLoaded is set; after clearing, the flag goes false, so a
			// second Close is a no-op.
			if (isLoaded == false) return;

			ClearAll();
			isLoaded = false;
		}
	}
}
