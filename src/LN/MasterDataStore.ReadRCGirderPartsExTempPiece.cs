/*
 * Loads the RC girder, RC girder pore, parts-ex part, parts-ex material and temporary piece master
 * files from XML into this store, plus helpers that read nested field arrays, hang holes and
 * hole-set groups. Each loader clears its data first and returns quietly when its file is absent.
 * Except for the temp-piece loader, each one picks between an SFP file staged through the temp
 * folder and an SKP file read in place, depending on bzMatExpanded. Records are read one subtree
 * per record element, matching child names one at a time and skipping unknown ones; each record
 * gets a 1-based OrderNo and may raise the matching maximum-ID value. Except for the Material2
 * reader, files whose Version is missing or equals NewVersion are then upgraded in memory.
 */
using System;

using SteelFrame;
using Geometry;

using System.IO;
using System.Data.SqlClient;
using System.Xml;
using System.Collections.Generic;
using static SteelFrame.BarModel.BarEnums;
using System.Windows.Forms;
using System.Drawing;

namespace LN{
	public partial class MasterDataStore{

        #region 部材作成時の登録類
        /// <summary>
        /// Reads the RC girder master into rcGirders, replacing whatever was loaded before. The
        /// file is SFP-RCGirder.mst when bzMatExpanded is set and SKP-RCGirder.mst under vstrPath
        /// otherwise. An absent file leaves the list empty and maxIdRcGirder at 0.
        /// </summary>
        public void FileRead_RCGirder(string vstrPath) {
			// Clearing first means a second call does not duplicate records, and the maximum ID
			// starts again from 0.
			ResetRcGirders();
			string vstrPath2 = "";
			if(bzMatExpanded){
				vstrPath2 = zDLFile.AddFolderYen(vstrPath) + "SFP-RCGirder.mst";
				// The SFP file is copied into the temp folder with overwrite, and reading always
				// happens from that temp path. If the source is absent no copy is made, so whether
				// anything is read depends only on whether a file already sits at the temp path.
				if(File.Exists(vstrPath2)){
					File.Copy(vstrPath2,ProjectInfo.Sysp1.Temp + "SFP-RCGirder.mst",true);
				}
				vstrPath2 = (ProjectInfo.Sysp1.Temp + "SFP-RCGirder.mst");
			}else{
				vstrPath2 = zDLFile.AddFolderYen(vstrPath) + "SKP-RCGirder.mst";
			}
			if(File.Exists(vstrPath2) == false){
				return;
			}
			int num = 0;
			// A file with no Version element is treated as NewVersion, which makes it eligible for
			// the upgrade step after the loop.
			string vstrVersion = MasterDataStore.NewVersion;
			XmlReader xmlReader = XmlReader.Create(vstrPath2);
			// ReadStartElement throws an XmlException when the document element is not Root, so a
			// file with another root fails here rather than loading nothing.
			xmlReader.ReadStartElement("Root");
			if (xmlReader.IsStartElement("Version")) {
				vstrVersion = xmlReader.ReadElementContentAsString();
			}
			// Scans the whole document. Any node that is not a MstRCGirder start element is
			// stepped over one Read at a time, so stray content between records is tolerated.
			while (xmlReader.EOF == false) {
				if (xmlReader.IsStartElement("MstRCGirder") == false) {
					xmlReader.Read();
					continue;
				}
				Records.RCGirder iel = new Records.RCGirder();
				// ReadSubtree confines the inner loop to one record. The first Read lands on the
				// MstRCGirder element itself and the second on its first child. Once the subtree
				// is exhausted, the outer reader sits on the record's end element, and the next
				// outer pass steps past it.
				XmlReader xmlReader2 = xmlReader.ReadSubtree();
				xmlReader2.Read();
				xmlReader2.Read();
				while (xmlReader2.EOF == false) {
					if (xmlReader2.IsStartElement("ID")) {
						// The ReadElementContentAs methods consume the whole element and leave the
						// reader on the following node, so continue tests that node from the top
						// without an extra Read.
						iel.RecordId = xmlReader2.ReadElementContentAsInt();
						continue;
					}
					if (xmlReader2.IsStartElement("ParentID")) {
						iel.ParentID = xmlReader2.ReadElementContentAsInt();
						continue;
					}
					if (xmlReader2.IsStartElement("MakeFlg")) {
						// The parsed int is cast to byte with no range check.
						iel.MakeFlg = (byte)xmlReader2.ReadElementContentAsInt();
						continue;
					}
					if (xmlReader2.IsStartElement("Name")) {
						iel.Name = xmlReader2.ReadElementContentAsString();
						continue;
					}
					if (xmlReader2.IsStartElement("NickName")) {
						iel.NickName = xmlReader2.ReadElementContentAsString();
						continue;
					}
					if (xmlReader2.IsStartElement("DMemo")) {
						iel.DMemo = xmlReader2.ReadElementContentAsString();
						continue;
					}
					if (xmlReader2.IsStartElement("FrameUp")) {
						iel.FrameUp = xmlReader2.ReadElementContentAsDouble();
						continue;
					}
					if (xmlReader2.IsStartElement("FrameDn")) {
						iel.FrameDn = xmlReader2.ReadElementContentAsDouble();
						continue;
					}
					if (xmlReader2.IsStartElement("FrameLf")) {
						iel.FrameLf = xmlReader2.ReadElementContentAsDouble();
						continue;
					}
					if (xmlReader2.IsStartElement("FrameRg")) {
						iel.FrameRg = xmlReader2.ReadElementContentAsDouble();
						continue;
					}
					if (xmlReader2.IsStartElement("PoreSizeUp")) {
						iel.PoreSizeUp = xmlReader2.ReadElementContentAsDouble();
						continue;
					}
					if (xmlReader2.IsStartElement("PoreSizeDn")) {
						iel.PoreSizeDn = xmlReader2.ReadElementContentAsDouble();
						continue;
					}
					if (xmlReader2.IsStartElement("ID_KanzashiX")) {
						iel.ID_KanzashiX = xmlReader2.ReadElementContentAsInt();
						continue;
					}
					if (xmlReader2.IsStartElement("ID_KanzashiY")) {
						iel.ID_KanzashiY = xmlReader2.ReadElementContentAsInt();
						continue;
					}
					if (xmlReader2.IsStartElement("Col_L")) {
						iel.Col_L = xmlReader2.ReadElementContentAsInt();
						continue;
					}
					if (xmlReader2.IsStartElement("Col_R")) {
						iel.Col_R = xmlReader2.ReadElementContentAsInt();
						continue;
					}
					if (xmlReader2.IsStartElement("Row_U")) {
						iel.Row_U = xmlReader2.ReadElementContentAsInt();
						continue;
					}
					if (xmlReader2.IsStartElement("Row_D")) {
						iel.Row_D = xmlReader2.ReadElementContentAsInt();
						continue;
					}
					if (xmlReader2.IsStartElement("SpanFlag")) {
						iel.SpanFlag = (byte)xmlReader2.ReadElementContentAsInt();
						continue;
					}
					if (xmlReader2.IsStartElement("XCSpan1")) {
						iel.XCSpan1 = xmlReader2.ReadElementContentAsDouble();
						continue;
					}
					if (xmlReader2.IsStartElement("XCSpan2")) {
						iel.XCSpan2 = xmlReader2.ReadElementContentAsDouble();
						continue;
					}
					if (xmlReader2.IsStartElement("XURSpan1")) {
						iel.XURSpan1 = xmlReader2.ReadElementContentAsDouble();
						continue;
					}
					if (xmlReader2.IsStartElement("XURSpan2")) {
						iel.XURSpan2 = xmlReader2.ReadElementContentAsDouble();
						continue;
					}
					if (xmlReader2.IsStartElement("XDRSpan1")) {
						iel.XDRSpan1 = xmlReader2.ReadElementContentAsDouble();
						continue;
					}
					if (xmlReader2.IsStartElement("XDRSpan2")) {
						iel.XDRSpan2 = xmlReader2.ReadElementContentAsDouble();
						continue;
					}
					if (xmlReader2.IsStartElement("YCSpan1")) {
						iel.YCSpan1 = xmlReader2.ReadElementContentAsDouble();
						continue;
					}
					if (xmlReader2.IsStartElement("YCSpan2")) {
						iel.YCSpan2 = xmlReader2.ReadElementContentAsDouble();
						continue;
					}
					if (xmlReader2.IsStartElement("YURSpan1")) {
						iel.YURSpan1 = xmlReader2.ReadElementContentAsDouble();
						continue;
					}
					if (xmlReader2.IsStartElement("YURSpan2")) {
						iel.YURSpan2 = xmlReader2.ReadElementContentAsDouble();
						continue;
					}
					if (xmlReader2.IsStartElement("YDRSpan1")) {
						iel.YDRSpan1 = xmlReader2.ReadElementContentAsDouble();
						continue;
					}
					if (xmlReader2.IsStartElement("YDRSpan2")) {
						iel.YDRSpan2 = xmlReader2.ReadElementContentAsDouble();
						continue;
					}
					if (xmlReader2.IsStartElement("RebarView")) {
						// Enum casts accept any integer, so a value with no matching member is
						// stored as it is rather than rejected.
						iel.RebarView = (Enums.RebarView)xmlReader2.ReadElementContentAsInt();
						continue;
					}
					if (xmlReader2.IsStartElement("FramKind")) {
						iel.FramKind = (Enums.FramKind)xmlReader2.ReadElementContentAsInt();
						continue;
					}
					if (xmlReader2.IsStartElement("Kutai")) {
						iel.Kutai = (Enums.Basis)xmlReader2.ReadElementContentAsInt();
						continue;
					}
					// Unknown child elements are skipped whole. Without this the loop would keep
					// seeing the same node and never end.
					xmlReader2.Skip();
				}
				// Keeps the largest RecordId seen. Records with IDs of 0 or below never raise it
				// above its reset value of 0.
				if (iel.RecordId > this.maxIdRcGirder) {
					this.maxIdRcGirder = iel.RecordId;
				}
				// OrderNo is the 1-based position among MstRCGirder records in file order; for
				// example, the third record gets 3.
				num++;
				iel.OrderNo = num;
				this.rcGirders.Add(iel);
			}
			xmlReader.Close();
			// Upgrade step: only a file at NewVersion ("1.00", which includes one with no Version
			// element) gets MakeFlg forced to 1 on every record. A "1.01" file or any other
			// version is kept as read.
			if (vstrVersion != "1.01") {
				if (vstrVersion == MasterDataStore.NewVersion) {
					for (int i = 0; i < this.rcGirders.Count; i++) {
						this.rcGirders[i].MakeFlg = 1;
					}
					vstrVersion = "1.01";
				}
			}
        }
        /// <summary>
        /// Follows the same scheme as FileRead_RCGirder for the pore master: SFP- or
        /// SKP-RCGirder_Pore.mst, MstRCGirder_Pore records, maxIdRcGirderPore, and the same
        /// NewVersion MakeFlg upgrade.
        /// </summary>
        public void FileRead_RCGirder_Pore(string vstrPath) {
			ResetRcGirderPores();
			string vstrPath2 = "";
			if(bzMatExpanded){
				vstrPath2 = zDLFile.AddFolderYen(vstrPath) + "SFP-RCGirder_Pore.mst";
				if(File.Exists(vstrPath2)){
					File.Copy(vstrPath2,ProjectInfo.Sysp1.Temp + "SFP-RCGirder_Pore.mst",true);
				}
				vstrPath2 = (ProjectInfo.Sysp1.Temp + "SFP-RCGirder_Pore.mst");
			}else{
				vstrPath2 = zDLFile.AddFolderYen(vstrPath) + "SKP-RCGirder_Pore.mst";
			}
			if(File.Exists(vstrPath2) == false){
				return;
			}
			int num = 0;
			string vstrVersion = MasterDataStore.NewVersion;
			XmlReader xmlReader = XmlReader.Create(vstrPath2);
			xmlReader.ReadStartElement("Root");
			if (xmlReader.IsStartElement("Version")) {
				vstrVersion = xmlReader.ReadElementContentAsString();
			}
			while (xmlReader.EOF == false) {
				// Only MstRCGirder_Pore elements become records; anything else at this level is
				// stepped over.
				if (xmlReader.IsStartElement("MstRCGirder_Pore") == false) {
					xmlReader.Read();
					continue;
				}
				Records.RCGirder_Pore iem = new Records.RCGirder_Pore();
				XmlReader xmlReader2 = xmlReader.ReadSubtree();
				xmlReader2.Read();
				xmlReader2.Read();
				while (xmlReader2.EOF == false) {
					if (xmlReader2.IsStartElement("ID")) {
						iem.RecordId = xmlReader2.ReadElementContentAsInt();
						continue;
					}
					if (xmlReader2.IsStartElement("ParentID")) {
						iem.ParentID = xmlReader2.ReadElementContentAsInt();
						continue;
					}
					if (xmlReader2.IsStartElement("MakeFlg")) {
						iem.MakeFlg = (byte)xmlReader2.ReadElementContentAsInt();
						continue;
					}
					if (xmlReader2.IsStartElement("Name")) {
						iem.Name = xmlReader2.ReadElementContentAsString();
						continue;
					}
					if (xmlReader2.IsStartElement("NickName")) {
						iem.NickName = xmlReader2.ReadElementContentAsString();
						continue;
					}
					if (xmlReader2.IsStartElement("DMemo")) {
						iem.DMemo = xmlReader2.ReadElementContentAsString();
						continue;
					}
					// ID_RCGirder is stored as read. Nothing here checks that it refers to a
					// loaded girder record.
					if (xmlReader2.IsStartElement("ID_RCGirder")) {
						iem.ID_RCGirder = xmlReader2.ReadElementContentAsInt();
						continue;
					}
					if (xmlReader2.IsStartElement("Basis")) {
						iem.Basis = (Enums.RCGirder.Basis)xmlReader2.ReadElementContentAsInt();
						continue;
					}
					if (xmlReader2.IsStartElement("Col")) {
						// Col and Row are narrowed to byte with no range check.
						iem.Col = (byte)xmlReader2.ReadElementContentAsInt();
						continue;
					}
					if (xmlReader2.IsStartElement("Row")) {
						iem.Row = (byte)xmlReader2.ReadElementContentAsInt();
						continue;
					}
					xmlReader2.Skip();
				}
				// Tracks the largest pore RecordId; it stays 0 when no record has a positive ID.
				if (iem.RecordId > this.maxIdRcGirderPore) {
					this.maxIdRcGirderPore = iem.RecordId;
				}
				num++;
				iem.OrderNo = num;
				this.rcGirderPores.Add(iem);
			}
			xmlReader.Close();
			// A NewVersion file gets MakeFlg 1 on every pore record; other versions are kept as
			// read.
			if (vstrVersion != "1.01") {
				if (vstrVersion == MasterDataStore.NewVersion) {
					for (int i = 0; i < this.rcGirderPores.Count; i++) {
						this.rcGirderPores[i].MakeFlg = 1;
					}
					vstrVersion = "1.01";
				}
			}
        }
        /// <summary>
        /// Chooses the SFP or SKP file path, then delegates to the static reader. The static reader
        /// replaces partsExParts and maxPartsExPartsId entirely.
        /// </summary>
        public void FileRead_PartsEx_Parts(string vstrPath){
			ResetPartsExParts();
			string vstrPath2 = "";
			if(bzMatExpanded){
				vstrPath2 = zDLFile.AddFolderYen(vstrPath) + "SFP-PartsEx_Parts.mst";
				// In SFP mode the master is copied into the temp folder and read from there, the
				// same way as the girder files.
				if(File.Exists(vstrPath2)){
					File.Copy(vstrPath2,ProjectInfo.Sysp1.Temp + "SFP-PartsEx_Parts.mst",true);
				}
				vstrPath2 = (ProjectInfo.Sysp1.Temp + "SFP-PartsEx_Parts.mst");
			}else{
				vstrPath2 = zDLFile.AddFolderYen(vstrPath) + "SKP-PartsEx_Parts.mst";
			}
			// materialData must already be set, because outside SFP mode each BzMatID is resolved
			// through it. The out arguments receive a newly built list, so partsExParts afterwards
			// refers to that list and not to the one ResetPartsExParts cleared.
			FileRead_PartsEx_Parts(vstrPath2,this.bzMatExpanded,this.materialData,out this.partsExParts, out this.maxPartsExPartsId);
        }
        /// <summary>
        /// Loads the parts-ex material master into partsExMaterials and maxPartsExMaterialId. It
        /// chooses SFP-PartsEx_Material2.mst through the temp folder or SKP-PartsEx_Material2.mst
        /// in place, then hands parsing to the static reader.
        /// </summary>
        public void FileRead_PartsEx_Material2(string vstrPath){
			ResetPartsExMaterials();
			string vstrPath2 = "";
			if(bzMatExpanded){
				vstrPath2 = zDLFile.AddFolderYen(vstrPath) + "SFP-PartsEx_Material2.mst";
				if(File.Exists(vstrPath2)){
					File.Copy(vstrPath2,ProjectInfo.Sysp1.Temp + "SFP-PartsEx_Material2.mst",true);
				}
				vstrPath2 = (ProjectInfo.Sysp1.Temp + "SFP-PartsEx_Material2.mst");
			}else{
				vstrPath2 = zDLFile.AddFolderYen(vstrPath) + "SKP-PartsEx_Material2.mst";
			}
			FileRead_PartsEx_Material2(vstrPath2,this.bzMatExpanded,this.materialData,out this.partsExMaterials,out this.maxPartsExMaterialId);

			// isPartsExMaterial2Loaded, exposed as prpPartsEx_Material2_Read, is raised only in
			// SKP mode and only when the file exists. Nothing here lowers it, so once set it stays
			// true across later reads.
			if(!bzMatExpanded){
				if(File.Exists(vstrPath2)){
					this.isPartsExMaterial2Loaded = true;
				}
			}
        }
        /// <summary>
        /// Parses a parts-ex part master into a new list and its largest RecordId without touching
        /// instance state. vblnComMode selects how each record's material is built. False resolves
        /// BzMatID through vobj_zLNMatData and skips the dimension elements. True ignores BzMatID
        /// and fills BzMat from Kind, Shape, Size and the other dimension elements. Figure, holes,
        /// pattern and plate size are read in both modes.
        /// </summary>
        public static void FileRead_PartsEx_Parts(string vstrPath,bool vblnComMode ,zLNMatData vobj_zLNMatData,out List<Records.PartsEx_Parts> rcolPartsEx_Parts , out int rintMaxID_PartsEx_Parts){
			// The outputs are assigned before the existence check, so a missing file yields an
			// empty list and a maximum ID of 0.
			rcolPartsEx_Parts = new List<Records.PartsEx_Parts>();
			rintMaxID_PartsEx_Parts = 0;

			if(File.Exists(vstrPath) == false){return;}
			{
				int num = 0;
				string vstrVersion = MasterDataStore.NewVersion;
				XmlReader xmlReader = XmlReader.Create(vstrPath);
				xmlReader.ReadStartElement("Root");
				if(xmlReader.IsStartElement("Version")){
					vstrVersion = xmlReader.ReadElementContentAsString();
				}
				while (xmlReader.EOF == false) {
					if(xmlReader.IsStartElement("MstPartsEx_Parts") == false){
						xmlReader.Read();
						continue;
					}
					Records.PartsEx_Parts iel = new Records.PartsEx_Parts();
					XmlReader subtreeReader = xmlReader.ReadSubtree();
					subtreeReader.Read();
					subtreeReader.Read();
					while (subtreeReader.EOF == false){
						if(subtreeReader.IsStartElement("ID")){
							iel.RecordId = subtreeReader.ReadElementContentAsInt();
							continue;
						}
						if(subtreeReader.IsStartElement("ParentID")){
							iel.ParentID = subtreeReader.ReadElementContentAsInt();
							continue;
						}
						if(subtreeReader.IsStartElement("MakeFlg")) {
							iel.MakeFlg = (byte)subtreeReader.ReadElementContentAsInt();
							continue;
						}
						if(subtreeReader.IsStartElement("Name")){
							iel.Name = subtreeReader.ReadElementContentAsString();
							continue;
						}
						if(subtreeReader.IsStartElement("NickName")){
							iel.NickName = subtreeReader.ReadElementContentAsString();
							continue;
						}
						if(subtreeReader.IsStartElement("DMemo")){
							iel.DMemo = subtreeReader.ReadElementContentAsString();
							continue;
						}
						if(subtreeReader.IsStartElement("GUID")){
							iel.GUID = subtreeReader.ReadElementContentAsString();
							continue;
						}
						if(subtreeReader.IsStartElement("PSID")){
							iel.PSID = subtreeReader.ReadElementContentAsString();
							continue;
						}
						if(subtreeReader.IsStartElement("Company")){
							iel.Company = subtreeReader.ReadElementContentAsString();
							continue;
						}
						if (subtreeReader.IsStartElement("Owner")) {
							iel.Owner = subtreeReader.ReadElementContentAsString();
							continue;
						}
						if (subtreeReader.IsStartElement("BzMatID")) {
							// Get fills iel.BzMat through an out parameter, replacing the whole
							// material with the one registered under that ID.
							if(vblnComMode == false){
								iel.BzMatID = subtreeReader.ReadElementContentAsInt();
								vobj_zLNMatData.Get(iel.BzMatID,out iel.BzMat);
							}else{
								subtreeReader.Skip();
							}
							continue;
						}
						if (subtreeReader.IsStartElement("Kind")){
							// In com mode the material is built field by field on iel.BzMat; each
							// element overwrites only its own field.
							if(vblnComMode){
								iel.BzMat.Kind = subtreeReader.ReadElementContentAsInt();
							}else{
								subtreeReader.Skip();
							}
							continue;
						}
						if (subtreeReader.IsStartElement("Shape")) {
							if(vblnComMode){
								// Shape is narrowed to short before the enum cast.
								iel.BzMat.Shape = (SteelFrame.BarModel.BarEnums.Shape)(short)subtreeReader.ReadElementContentAsInt();
							}else{
								subtreeReader.Skip();
							}
							continue;
						}
						if(subtreeReader.IsStartElement("WH")) {
							if(vblnComMode){
								iel.BzMat.WH = subtreeReader.ReadElementContentAsDouble();
							}else{
								subtreeReader.Skip();
							}
							continue;
						}
						if(subtreeReader.IsStartElement("FH")) {
							if(vblnComMode){
								iel.BzMat.FH = subtreeReader.ReadElementContentAsDouble();
							}else{
								subtreeReader.Skip();
							}
							continue;
						}
						if(subtreeReader.IsStartElement("WT")) {
							if(vblnComMode){
								iel.BzMat.WT = subtreeReader.ReadElementContentAsDouble();
							}else{
								subtreeReader.Skip();
							}
							continue;
						}
						if(subtreeReader.IsStartElement("FT")) {
							if(vblnComMode){
								iel.BzMat.FT = subtreeReader.ReadElementContentAsDouble();
							}else{
								subtreeReader.Skip();
							}
							continue;
						}
						if(subtreeReader.IsStartElement("Size")){
							if(vblnComMode){
								iel.BzMat.Size = subtreeReader.ReadElementContentAsString();
							}else{
								subtreeReader.Skip();
							}
							continue;
						}
						if(subtreeReader.IsStartElement("StdF")) {
							if(vblnComMode){
								iel.BzMat.StdF = subtreeReader.ReadElementContentAsInt();
							}else{
								subtreeReader.Skip();
							}
							continue;
						}
						if (subtreeReader.IsStartElement("StdW")) {
							if(vblnComMode){
								iel.BzMat.StdW = subtreeReader.ReadElementContentAsInt();
							}else{
								subtreeReader.Skip();
							}
							continue;
						}
						if (subtreeReader.IsStartElement("R1")) {
							if(vblnComMode){
								iel.BzMat.R1 = subtreeReader.ReadElementContentAsDouble();
							}else{
								subtreeReader.Skip();
							}
							continue;
						}
						if (subtreeReader.IsStartElement("R2")) {
							if(vblnComMode){
								iel.BzMat.R2 = subtreeReader.ReadElementContentAsDouble();
							}else{
								subtreeReader.Skip();
							}
							continue;
						}
						if (subtreeReader.IsStartElement("R3")) {
							if(vblnComMode){
								iel.BzMat.R3 = subtreeReader.ReadElementContentAsDouble();
							}else{
								subtreeReader.Skip();
							}
							continue;
						}
						if (subtreeReader.IsStartElement("UnitMass")) {
							if(vblnComMode){
								iel.BzMat.UnitMass = subtreeReader.ReadElementContentAsDouble();
							}else{
								subtreeReader.Skip();
							}
							continue;
						}
						if (subtreeReader.IsStartElement("UnitArea")) {
							if(vblnComMode){
								iel.BzMat.UnitArea = subtreeReader.ReadElementContentAsDouble();
							}else{
								subtreeReader.Skip();
							}
							continue;
						}
						if (subtreeReader.IsStartElement("Seam")) {
							if(vblnComMode){
								iel.BzMat.Seam = (byte)subtreeReader.ReadElementContentAsInt();
							}else{
								subtreeReader.Skip();
							}
							continue;
						}
						if(subtreeReader.IsStartElement("Figure")){
							// The figure reader takes subtreeReader by reference and must leave it
							// past the Figure element, since no Skip or Read follows here.
							zLNSFDLiner.FileRead_Figure2D(ref subtreeReader,ref iel.Figure);
							continue;
						}
						if(subtreeReader.IsStartElement("HoleInfo")){
							// A second subtree reader on the first child is handed to
							// ReadHolePointList together with iel.HoleInfo. The Read afterwards
							// moves subtreeReader on so the loop does not meet HoleInfo again.
							XmlReader subtreeReader2 = xmlReader.ReadSubtree();
							subtreeReader2.Read();
							subtreeReader2.Read();
							ReadHolePointList(ref subtreeReader2,iel.HoleInfo);
							subtreeReader.Read();
							continue;
						}
						if(subtreeReader.IsStartElement("HoleList")){
							XmlReader subtreeReader2 = xmlReader.ReadSubtree();
							subtreeReader2.Read();
							subtreeReader2.Read();
							List<zDL_3DPoint> lst_zDL_3DPoint = new List<zDL_3DPoint>();
							ReadHolePointList(ref subtreeReader2,lst_zDL_3DPoint);
							// HoleList is a fallback: its points become iel.Hole only when
							// HoleInfo is still empty at this moment and at least one point was
							// read. For example, a record whose HoleInfo came first with 2 points
							// ignores a 4-point HoleList, while a record with no HoleInfo takes
							// the 4 points. HoleInfo must come before HoleList in the record for
							// this check to see it.
							if(iel.HoleInfo.Count == 0 && lst_zDL_3DPoint.Count >= 1){
								iel.Hole = lst_zDL_3DPoint;
							}
							subtreeReader.Read();
							continue;
						}
						if (subtreeReader.IsStartElement("Pat")) {
							iel.Pat = (Enums.PartsEx.PartsExPattern)subtreeReader.ReadElementContentAsInt();
							continue;
						}
						if (subtreeReader.IsStartElement("PLWidth")) {
							iel.PLWidth = subtreeReader.ReadElementContentAsDouble();
							continue;
						}
						if (subtreeReader.IsStartElement("PLHeight")) {
							iel.PLHeight = subtreeReader.ReadElementContentAsDouble();
							continue;
						}
						if (subtreeReader.IsStartElement("OriginBasis")) {
							// The OriginBasis element is stored as PlateBasis, narrowed through
							// byte first.
							iel.PlateBasis = (zLNSFDLiner.Enums.PlateBasis)(byte)subtreeReader.ReadElementContentAsInt();
							continue;
						}
						subtreeReader.Skip();
					}
					// Largest RecordId across all parts, returned through the out parameter.
					if (iel.RecordId > rintMaxID_PartsEx_Parts) {
						rintMaxID_PartsEx_Parts = iel.RecordId;
					}
					num++;
					iel.OrderNo = num;
					rcolPartsEx_Parts.Add(iel);
				}
				xmlReader.Close();
				// A NewVersion file gets MakeFlg 1 on every part; a "1.01" file or any other
				// version is kept as read.
				if (vstrVersion != "1.01") {
					if (vstrVersion == MasterDataStore.NewVersion) {
						for (int i = 0; i < rcolPartsEx_Parts.Count; i++) {
							rcolPartsEx_Parts[i].MakeFlg = 1;
						}
						vstrVersion = "1.01";
					}
				}
			}
        }
        /// <summary>
        /// Parses a parts-ex material master into a new list and its largest RecordId, with no
        /// instance state involved. As with parts, vblnComMode decides whether BzMatID is resolved
        /// into BaseMaterial through vobj_zLNMatData. A nested BzMat element is read into
        /// BaseMaterial in either mode. There is no version upgrade for this file.
        /// </summary>
        public static void FileRead_PartsEx_Material2(string vstrPath,bool vblnComMode,zLNMatData vobj_zLNMatData,out List<Records.PartsEx_Material2> rcolPartsEx_Material2,out int rintMaxID_PartsEx_Material2){
			rcolPartsEx_Material2 = new List<Records.PartsEx_Material2>();
			rintMaxID_PartsEx_Material2 = 0;

			if(File.Exists(vstrPath) == false){return;}
			{
				int num = 0;
				XmlReader xmlReader = XmlReader.Create(vstrPath);
				xmlReader.ReadStartElement("Root");
				if(xmlReader.IsStartElement("Version")){
					// The version string is discarded; reading it only moves the reader past the
					// element.
					xmlReader.ReadElementContentAsString();
				}
				while (xmlReader.EOF == false) {
					if(xmlReader.IsStartElement("MstPartsEx_Material2") == false){
						xmlReader.Read();
						continue;
					}
					Records.PartsEx_Material2 iel = new Records.PartsEx_Material2();
					XmlReader subtreeReader = xmlReader.ReadSubtree();
					subtreeReader.Read();
					subtreeReader.Read();
					while (subtreeReader.EOF == false){
						if(subtreeReader.IsStartElement("ID")){
							iel.RecordId = subtreeReader.ReadElementContentAsInt();
							continue;
						}
						if(subtreeReader.IsStartElement("ParentID")){
							iel.ParentID = subtreeReader.ReadElementContentAsInt();
							continue;
						}
						if(subtreeReader.IsStartElement("MakeFlg")) {
							iel.MakeFlg = (byte)subtreeReader.ReadElementContentAsInt();
							continue;
						}
						if(subtreeReader.IsStartElement("Name")){
							iel.Name = subtreeReader.ReadElementContentAsString();
							continue;
						}
						if(subtreeReader.IsStartElement("NickName")){
							iel.NickName = subtreeReader.ReadElementContentAsString();
							continue;
						}
						if(subtreeReader.IsStartElement("DMemo")){
							iel.DMemo = subtreeReader.ReadElementContentAsString();
							continue;
						}
						if(subtreeReader.IsStartElement("GUID")){
							iel.GUID = subtreeReader.ReadElementContentAsString();
							continue;
						}
						if(subtreeReader.IsStartElement("PSID")){
							iel.PSID = subtreeReader.ReadElementContentAsString();
							continue;
						}
						if(subtreeReader.IsStartElement("Company")){
							iel.Company = subtreeReader.ReadElementContentAsString();
							continue;
						}
						if (subtreeReader.IsStartElement("Owner")) {
							iel.Owner = subtreeReader.ReadElementContentAsString();
							continue;
						}
						if (subtreeReader.IsStartElement("BzMatID")) {
							if(vblnComMode == false){
								iel.BzMatID = subtreeReader.ReadElementContentAsInt();
								// Get replaces BaseMaterial entirely, so a BzMat element placed
								// earlier in the same record would be overwritten. A BzMat placed
								// later is read on top of the material found here.
								vobj_zLNMatData.Get(iel.BzMatID,out iel.BaseMaterial);
							}else{
								subtreeReader.Skip();
							}
							continue;
						}
						if (subtreeReader.IsStartElement("BzMat")) {
							// The nested BzMat element gets its own subtree reader on its first
							// child. Afterwards subtreeReader.Read steps past the element, so the
							// loop continues with the next sibling.
							XmlReader subtreeReader2 = subtreeReader.ReadSubtree();
							subtreeReader2.Read();
							subtreeReader2.Read();
							ReadMaterial(ref subtreeReader2,ref iel.BaseMaterial);
							subtreeReader.Read();
							continue;
						}
						if(subtreeReader.IsStartElement("Length")){
							iel.Length = subtreeReader.ReadElementContentAsDouble();
							continue;
						}
						if(subtreeReader.IsStartElement("MatBasis")){
							iel.MatBasis = (Enums.PartsEx.MatBasis)subtreeReader.ReadElementContentAsInt();
							continue;
						}
						if(subtreeReader.IsStartElement("Set")){
							// Set is narrowed through byte before the enum cast.
							iel.Set = (zLNSFDLiner.Enums.MaterialSet)(byte)subtreeReader.ReadElementContentAsInt();
							continue;
						}
						if (subtreeReader.IsStartElement("MatStraightDir")) {
							iel.MatStraightDir = (Enums.PartsEx.MatStraightDir)subtreeReader.ReadElementContentAsInt();
							continue;
						}
						if(subtreeReader.IsStartElement("SlantStartF")) {
							iel.SlantStartF = subtreeReader.ReadElementContentAsDouble();
							continue;
						}
						if(subtreeReader.IsStartElement("SlantStartW")) {
							iel.SlantStartW = subtreeReader.ReadElementContentAsDouble();
							continue;
						}
						if(subtreeReader.IsStartElement("SlantEndF")) {
							iel.SlantEndF = subtreeReader.ReadElementContentAsDouble();
							continue;
						}
						if(subtreeReader.IsStartElement("SlantEndW")) {
							iel.SlantEndW = subtreeReader.ReadElementContentAsDouble();
							continue;
						}
						if (subtreeReader.IsStartElement("HoleInfo")) {
							// Hole points are read as for parts, through a second subtree reader,
							// followed by a Read that moves past the element.
							XmlReader subtreeReader2 = xmlReader.ReadSubtree();
							subtreeReader2.Read();
							subtreeReader2.Read();
							ReadHolePointList(ref subtreeReader2, iel.HoleInfo);
							subtreeReader.Read();
							continue;
						}
						subtreeReader.Skip();
					}
					// Largest material RecordId, returned through the out parameter; 0 when
					// nothing was read.
					if (iel.RecordId > rintMaxID_PartsEx_Material2) {
						rintMaxID_PartsEx_Material2 = iel.RecordId;
					}
					num++;
					iel.OrderNo = num;
					rcolPartsEx_Material2.Add(iel);
				}
				xmlReader.Close();
			}
        }
        /// <summary>
        /// Reads the temporary piece master SKP-TempPiece plus vstrName plus .mst from vstrPath
        /// into tempPieces; FileRead passes an empty name. There is no SFP branch: the same SKP
        /// file is read whatever bzMatExpanded says. The material is taken from BzMatID and from
        /// the dimension elements in the same record.
        /// </summary>
        public void FileRead_TempPiece(string vstrPath,string vstrName){
			ResetTempPieces();
			string vstrPath2 = zDLFile.AddFolderYen(vstrPath) + "SKP-TempPiece" + vstrName + ".mst";
			if(File.Exists(vstrPath2) == false){return;}
			{
				int num = 0;
				string vstrVersion = MasterDataStore.NewVersion;
				XmlReader xmlReader = XmlReader.Create(vstrPath2);
				xmlReader.ReadStartElement("Root");
				if (xmlReader.IsStartElement("Version")) {
					vstrVersion = xmlReader.ReadElementContentAsString();
				}
				while (xmlReader.EOF == false) {
					// Only MstParts elements become temp-piece records.
					if (xmlReader.IsStartElement("MstParts") == false) { xmlReader.Read(); continue; }
					MasterDataStore.clsPartsIn iel = new MasterDataStore.clsPartsIn();
					XmlReader subtreeReader = xmlReader.ReadSubtree();
					subtreeReader.Read();
					subtreeReader.Read();
					while (subtreeReader.EOF == false){
						if(subtreeReader.IsStartElement("ID")){
							iel.RecordId = subtreeReader.ReadElementContentAsInt();
							continue;
						}
						if(subtreeReader.IsStartElement("ParentID")){
							iel.ParentID = subtreeReader.ReadElementContentAsInt();
							continue;
						}
						if(subtreeReader.IsStartElement("MakeFlg")) {
							iel.MakeFlg = (byte)subtreeReader.ReadElementContentAsInt();
							continue;
						}
						if(subtreeReader.IsStartElement("Name")){
							iel.Name = subtreeReader.ReadElementContentAsString();
							continue;
						}
						if(subtreeReader.IsStartElement("NickName")){
							iel.NickName = subtreeReader.ReadElementContentAsString();
							continue;
						}
						if(subtreeReader.IsStartElement("Kind")){
							iel.Kind = (Enums.TempPiece.Kind)subtreeReader.ReadElementContentAsInt();
							continue;
						}
						if (subtreeReader.IsStartElement("BzMatID")) {
							iel.BzMatID = subtreeReader.ReadElementContentAsInt();
                            // Get replaces the whole BzMat with the registered material. Dimension
                            // elements such as MatKind or Size therefore override it only when
                            // they come after BzMatID in the record; ones placed before it are
                            // lost.
                            materialData.Get(iel.BzMatID, out iel.BzMat);
							continue;
						}
						if (subtreeReader.IsStartElement("MatKind")){
							// MatKind carries the material Kind here, because the Kind element
							// holds the temp-piece kind.
							iel.BzMat.Kind = subtreeReader.ReadElementContentAsInt();
							continue;
						}
						if (subtreeReader.IsStartElement("Shape")) {
							iel.BzMat.Shape = (Shape)(short)subtreeReader.ReadElementContentAsInt();
							continue;
						}
						if(subtreeReader.IsStartElement("WH")) {
							iel.BzMat.WH = subtreeReader.ReadElementContentAsDouble();
							continue;
						}
						if(subtreeReader.IsStartElement("FH")) {
							iel.BzMat.FH = subtreeReader.ReadElementContentAsDouble();
							continue;
						}
						if(subtreeReader.IsStartElement("WT")) {
							iel.BzMat.WT = subtreeReader.ReadElementContentAsDouble();
							continue;
						}
						if(subtreeReader.IsStartElement("FT")) {
							iel.BzMat.FT = subtreeReader.ReadElementContentAsDouble();
							continue;
						}
						if(subtreeReader.IsStartElement("Size")){
							iel.BzMat.Size = subtreeReader.ReadElementContentAsString();
							continue;
						}
						if(subtreeReader.IsStartElement("StdF")) {
							iel.BzMat.StdF = subtreeReader.ReadElementContentAsInt();
							continue;
						}
						if (subtreeReader.IsStartElement("StdW")) {
							iel.BzMat.StdW = subtreeReader.ReadElementContentAsInt();
							continue;
						}
						if (subtreeReader.IsStartElement("R1")) {
							iel.BzMat.R1 = subtreeReader.ReadElementContentAsDouble();
							continue;
						}
						if (subtreeReader.IsStartElement("R2")) {
							iel.BzMat.R2 = subtreeReader.ReadElementContentAsDouble();
							continue;
						}
						if (subtreeReader.IsStartElement("R3")) {
							iel.BzMat.R3 = subtreeReader.ReadElementContentAsDouble();
							continue;
						}
						if (subtreeReader.IsStartElement("UnitMass")) {
							iel.BzMat.UnitMass = subtreeReader.ReadElementContentAsDouble();
							continue;
						}
						if (subtreeReader.IsStartElement("UnitArea")) {
							iel.BzMat.UnitArea = subtreeReader.ReadElementContentAsDouble();
							continue;
						}
						if (subtreeReader.IsStartElement("Seam")) {
							iel.BzMat.Seam = (byte)subtreeReader.ReadElementContentAsInt();
							continue;
						}
						if (subtreeReader.IsStartElement("DMemo")) {
							iel.DMemo = subtreeReader.ReadElementContentAsString();
							continue;
						}
						if (subtreeReader.IsStartElement("FldInt")) {
							// ReadIntFields and ReadByteFields fill arrays that already sit on the
							// record, and move subtreeReader past their element themselves.
							this.ReadIntFields(ref subtreeReader,ref iel.FldInt);
							continue;
						}
						if (subtreeReader.IsStartElement("FldByte")) {
							this.ReadByteFields(ref subtreeReader,ref iel.FldByte);
							continue;
						}
						if (subtreeReader.IsStartElement("FldDbl")) {
							this.ReadDoubleArray(ref subtreeReader,ref iel.FldDbl);
							continue;
						}
						if (subtreeReader.IsStartElement("HangHoleG")) {
							// HangHoleG and HangHoleP use the same reader; each appends to its own
							// list.
							this.ReadHangHoles(ref subtreeReader,ref iel.HangHoleG);
							continue;
						}
						if (subtreeReader.IsStartElement("HangHoleP")) {
							this.ReadHangHoles(ref subtreeReader,ref iel.HangHoleP);
							continue;
						}
						subtreeReader.Skip();
					}
					if (iel.RecordId > this.maxIdTempPiece) {
						this.maxIdTempPiece = iel.RecordId;
					}
					num++;
					iel.OrderNo = num;
					this.tempPieces.Add(iel);
				}
				xmlReader.Close();
				// Temp pieces are current at "1.02". A "1.00" file (or one with no Version) gets
				// MakeFlg 1 on every record and then the HoleSet change. A "1.01" file gets only
				// the HoleSet change. "1.02" and any other version are kept as read.
				if (vstrVersion != "1.02" ) {
					if(vstrVersion == MasterDataStore.NewVersion) {
						for(int i=0 ; i<this.tempPieces.Count ; i++) {
							this.tempPieces[i].MakeFlg = 1;
						}
					}
					if(vstrVersion==MasterDataStore.NewVersion || vstrVersion=="1.01") {
						for (int i = 0; i < this.tempPieces.Count; i++) {
							if(this.tempPieces[i].Kind == Enums.TempPiece.Kind.HoleSet){
								// For HoleSet pieces, slot 6 of FldDbl is set to double.MaxValue,
								// which requires FldDbl to hold at least seven values.
								this.tempPieces[i].FldDbl[6] = double.MaxValue;
							}
						}
					}
				}
			}
        }
        #endregion
        /// <summary>
        /// Fills a byte array from a FldByte element whose children are named FldByte0, FldByte1
        /// and so on. The array length limits the names recognised: with length 4, only FldByte0 to
        /// FldByte3 are read. The caller must supply the array already allocated, since only
        /// existing slots are written.
        /// </summary>
        private void ReadByteFields(ref XmlReader reader,ref byte[] values){
			XmlReader subtreeReader = reader.ReadSubtree();
			subtreeReader.Read();
			subtreeReader.Read();
			while (subtreeReader.EOF == false){
				// Within one pass, index i reads the current element only when it is named FldByte
				// followed by i. Otherwise the current node is skipped and the next index tests
				// the node after it.
				for (int i = 0; i < values.Length; i++) {
					if (subtreeReader.IsStartElement("FldByte" + i.ToString())) {
						values[i] = (byte)subtreeReader.ReadElementContentAsInt();
					} else {
						subtreeReader.Skip();
					}
				}
			}
			// After the subtree is exhausted the parent reader sits on the FldByte end element.
			// This Read moves it on to the caller's next node.
			reader.Read();
        }
        /// <summary>
        /// Same scheme as ReadByteFields for int values named FldInt0, FldInt1 and so on, bounded
        /// by the length of the supplied array.
        /// </summary>
        private void ReadIntFields(ref XmlReader reader,ref int[] values){
			XmlReader subtreeReader = reader.ReadSubtree();
			subtreeReader.Read();
			subtreeReader.Read();
			while (subtreeReader.EOF == false){
				for (int i = 0; i < values.Length; i++) {
					if (subtreeReader.IsStartElement("FldInt" + i.ToString())) {
						values[i] = subtreeReader.ReadElementContentAsInt();
					} else {
						subtreeReader.Skip();
					}
				}
			}
			reader.Read();
        }
        /// <summary>
        /// Builds hang-hole entries from one element. A single HangHoleData gathers fields, and
        /// each Size element closes an entry by appending a copy to holes. Fields are not reset
        /// between entries, so values carry over. For example, FLGMin 10, PosA 50, Size 22 followed
        /// by PosA 80, Size 22 yields two holes that both have FLGMin 10. Fields after the last
        /// Size are never added.
        /// </summary>
        private void ReadHangHoles(ref XmlReader reader,ref List<Records.TempPiecePartsData.HangHoleData> holes) {
			XmlReader subtreeReader = reader.ReadSubtree();
			subtreeReader.Read();
			subtreeReader.Read();
			Records.TempPiecePartsData.HangHoleData hangHoleData = new Records.TempPiecePartsData.HangHoleData();
			while (subtreeReader.EOF == false){
				if(subtreeReader.IsStartElement("FLGMin")){
					hangHoleData.FLGMin = subtreeReader.ReadElementContentAsDouble();
					continue;
				}
				if(subtreeReader.IsStartElement("FLGMax")) {
					hangHoleData.FLGMax = subtreeReader.ReadElementContentAsDouble();
					continue;
				}
				if(subtreeReader.IsStartElement("PosA")) {
					hangHoleData.PosA = subtreeReader.ReadElementContentAsDouble();
					continue;
				}
				if(subtreeReader.IsStartElement("PosB")) {
					hangHoleData.PosB = subtreeReader.ReadElementContentAsDouble();
					continue;
				}
				if(subtreeReader.IsStartElement("Size")) {
					hangHoleData.Size = subtreeReader.ReadElementContentAsDouble();
					// The copy keeps each appended entry separate from the accumulator, which the
					// following fields go on changing.
					Records.TempPiecePartsData.HangHoleData item = new Records.TempPiecePartsData.HangHoleData(ref hangHoleData);
					holes.Add(item);
					continue;
				}
				subtreeReader.Skip();
			}
			// Moves the parent reader off the element's end tag so the caller's loop continues
			// with the next sibling.
			reader.Read();
        }
        /// <summary>
        /// Reads hole-set groups from a reader already positioned inside a HoleSetGroup element.
        /// Each ID starts a new group, Code fills it, and Name completes it by appending a copy, so
        /// groups must come as ID, Code, Name. A Code or Name before the first ID goes into the
        /// initial blank group, and a group that has no Name is never added.
        /// </summary>
        private void ReadHoleSetGroups(ref XmlReader reader,ref List<Records.TempPiecePartsData.HoleSetGroup> groups) {
			Records.TempPiecePartsData.HoleSetGroup group = new Records.TempPiecePartsData.HoleSetGroup();
			while (reader.EOF == false){
				if(reader.IsStartElement("ID")){
					group = new Records.TempPiecePartsData.HoleSetGroup();
					group.ID = reader.ReadElementContentAsInt();
					continue;
				}
				if(reader.IsStartElement("Code")) {
					group.Code = reader.ReadElementContentAsInt();
					continue;
				}
				if(reader.IsStartElement("Name")){
					group.Name = reader.ReadElementContentAsString();
					Records.TempPiecePartsData.HoleSetGroup item = new Records.TempPiecePartsData.HoleSetGroup(group);
					groups.Add(item);
					continue;
				}
				reader.Skip();
			}
			// Moves the reader once more after the loop; LoadHoleSetGroups then moves its own
			// reader past the element.
			reader.Read();
        }
	}
}
