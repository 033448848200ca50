/*
 * Loads the joint and base master lists from XML master files in a given folder. Each parsed
 * record is appended to the class's joints or bases list, and maxJointId or baseIdCounter is
 * raised to the largest ID seen. Each loader streams a main file with XmlReader and hands every
 * MstJoint or MstBase record to a subtree reader that dispatches on child element name. When a
 * supplementary file exists, the loader then reads a second file of partial records and copies
 * selected fields onto main records with the same ID. Material references are resolved through
 * materialData when it is set, and base records are upgraded in place from older Version values
 * before being stored.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using BarEnums = SteelFrame.BarModel.BarEnums;
using CommonMaterialTypes = SteelFrame.zSFComMaterial.CommonMaterialTypes;
using static SteelFrame.zSFComMaterial;
namespace LN {
	#region SteelMaster
	public partial class SteelMaster {
		// JointMst読込み
		private void LoadJoints(object folder) {
			// Local counter, so OrderNo restarts at 1 on each call and records the position of
			// each joint in the main file: the first MstJoint gets 1 and the third gets 3,
			// whatever their IDs.
			int orderNo = 0;
			// Paths are built by appending the file name directly to folder.ToString() with no
			// separator, so the folder value must already end in one; a folder string "Masters"
			// would yield "MastersSKP-Joint.Mst". An empty subFile means the overlay step is
			// skipped.
			string mainFile, subFile;
			// modeComJoint reads only the pair export master and never a supplementary file. ncMode
			// picks the main file by name but still overlays SKP-Joint2.Mst.
			if (modeComJoint) {
				mainFile = folder.ToString() + "SFMJointData_Elvodor.mst";
				subFile = "";
			}
			else if (ncMode) {
				mainFile = folder.ToString() + GetJointFileName();
				subFile = folder.ToString() + "SKP-Joint2.Mst";
			}
			else {
				mainFile = folder.ToString() + "SKP-Joint.Mst";
				subFile = folder.ToString() + "SKP-Joint2.Mst";
			}
			// The main file is opened with no existence check, unlike subFile below, so a missing
			// main file surfaces as an exception from XmlReader.Create. ReadStartElement then
			// throws unless the document element is Root.
			XmlReader reader = XmlReader.Create(mainFile);
			reader.ReadStartElement("Root");
			// Outer scan: each MstJoint start tag is handed to a subtree reader. Any other node,
			// including whatever the outer reader lands on after a subtree is consumed, is stepped
			// over with a single Read.
			while (!reader.EOF) {
				if (reader.IsStartElement("MstJoint")) {
					clsJointIn joint = new clsJointIn();
					string splitText = "";
					// Subtree 取得
					XmlReader sub = reader.ReadSubtree();
					// The first Read moves the new subtree reader onto the MstJoint start tag and
					// the second moves it onto its first child, so the loop below sees children
					// only. The subtree reader is confined to this one element, so parsing cannot
					// run on into the next record.
					sub.Read();
					sub.Read();
					// Children are matched by name in any order. Each ReadElementContentAs call
					// consumes its element, and unknown elements are skipped whole, so each pass
					// advances. A repeated element overwrites the earlier value, and elements
					// absent from the record leave fields as clsJointIn constructed them.
					while (!sub.EOF) {
						if (sub.IsStartElement("ID")) {
							joint.ID = sub.ReadElementContentAsInt();
						}
						else if (sub.IsStartElement("ParentID")) {
							joint.ParentID = sub.ReadElementContentAsInt();
						}
						else if (sub.IsStartElement("MakeFlg")) {
							// In the default unchecked context the (byte) cast keeps only the low
							// 8 bits, so a stored 257 becomes 1. The same truncation applies to
							// every enum read below that goes through (byte).
							joint.MakeFlg = (byte)sub.ReadElementContentAsInt();
						}
						else if (sub.IsStartElement("Name")) {
							joint.Name = sub.ReadElementContentAsString();
						}
						else if (sub.IsStartElement("NickName")) {
							joint.NickName = sub.ReadElementContentAsString();
						}
						else if (sub.IsStartElement("Kind")) {
							joint.Kind = (Enums.Joint.Kind)(byte)sub.ReadElementContentAsInt();
						}
						else if (sub.IsStartElement("ConType")) {
							joint.ConType = (Enums.Joint.ConType)(byte)sub.ReadElementContentAsInt();
						}
						else if (sub.IsStartElement("BzMatID")) {
							joint.BzMatID = sub.ReadElementContentAsInt();
							// When materialData is null the lookup is skipped and
							// BzMatInfo.Material stays as constructed, while BzMatID still holds
							// the file value. The SpBzMatID, BzMatID_P and SpBzMatID_2 branches
							// follow the same rule.
							if (materialData != null) {
								materialData.Get(joint.BzMatID, out joint.BzMatInfo.Material);
							}
						}
						else if (sub.IsStartElement("MatCenter")) {
							joint.BzMatInfo.Center = sub.ReadElementContentAsDouble();
						}
						else if (sub.IsStartElement("MatBzSpan")) {
							joint.BzMatInfo.BzSpan = sub.ReadElementContentAsDouble();
						}
						else if (sub.IsStartElement("MatFillerID")) {
							joint.BzMatInfo.FillerID = sub.ReadElementContentAsInt();
						}
						else if (sub.IsStartElement("MatPair")) {
							joint.BzMatInfo.Pair = (BarEnums.Pair)(byte)sub.ReadElementContentAsInt();
							// Each pair value read from the file goes through NormalizePair before
							// the joint is stored; the SpMatPair, MatPair_P and SpMatPair_2
							// branches do the same.
							NormalizePair(ref joint.BzMatInfo.Pair);
						}
						else if (sub.IsStartElement("SpBzMatID")) {
							joint.SpBzMatID = sub.ReadElementContentAsInt();
							if (materialData != null) {
								materialData.Get(joint.SpBzMatID, out joint.SpBzMatInfo.Material);
							}
						}
						else if (sub.IsStartElement("SpMatCenter")) {
							joint.SpBzMatInfo.Center = sub.ReadElementContentAsDouble();
						}
						else if (sub.IsStartElement("SpMatBzSpan")) {
							joint.SpBzMatInfo.BzSpan = sub.ReadElementContentAsDouble();
						}
						else if (sub.IsStartElement("SpMatPair")) {
							joint.SpBzMatInfo.Pair = (BarEnums.Pair)(byte)sub.ReadElementContentAsInt();
							NormalizePair(ref joint.SpBzMatInfo.Pair);
						}
						else if (sub.IsStartElement("FldInt")) {
							// FldInt, FldByte and FldDbl are whole arrays parsed by helper readers
							// that take the subtree reader by ref. joint.FldByte[8] may later be
							// overridden by the Gs2 check below.
							ReadIntFields(ref sub, ref joint.IntFields);
						}
						else if (sub.IsStartElement("FldByte")) {
							ReadByteFields(ref sub, ref joint.FldByte);
						}
						else if (sub.IsStartElement("FldDbl")) {
							ReadDoubleFields(ref sub, ref joint.DoubleFields);
						}
						else if (sub.IsStartElement("BoltDelWEB_M1")) {
							// splitText is reused across the six bolt-deletion elements. Each text
							// is passed to Analyze_StringSplitInfo, which fills its own collection
							// through out.
							splitText = sub.ReadElementContentAsString();
							zLNBzMst_Joint.Analyze_StringSplitInfo(splitText, out joint.colBoltDelWEB_M1);
						}
						else if (sub.IsStartElement("BoltDelWEB_C1")) {
							splitText = sub.ReadElementContentAsString();
							zLNBzMst_Joint.Analyze_StringSplitInfo(splitText, out joint.colBoltDelWEB_C1);
						}
						else if (sub.IsStartElement("BoltDelWEB_M2")) {
							splitText = sub.ReadElementContentAsString();
							zLNBzMst_Joint.Analyze_StringSplitInfo(splitText, out joint.colBoltDelWEB_M2);
						}
						else if (sub.IsStartElement("BoltDelWEB_C2")) {
							splitText = sub.ReadElementContentAsString();
							zLNBzMst_Joint.Analyze_StringSplitInfo(splitText, out joint.colBoltDelWEB_C2);
						}
						else if (sub.IsStartElement("BoltDelFLG_M1")) {
							splitText = sub.ReadElementContentAsString();
							zLNBzMst_Joint.Analyze_StringSplitInfo(splitText, out joint.colBoltDelFLG_M1);
						}
						else if (sub.IsStartElement("BoltDelFLG_C1")) {
							splitText = sub.ReadElementContentAsString();
							zLNBzMst_Joint.Analyze_StringSplitInfo(splitText, out joint.colBoltDelFLG_C1);
						}
						else if (sub.IsStartElement("DMemo")) {
							joint.DMemo = sub.ReadElementContentAsString();
						}
						else if (sub.IsStartElement("BoltCoord")) {
							// BoltCoord and RibDetail are list elements read through helpers that
							// assign their collections through out.
							ReadBoltPointList(ref sub, out joint.colBaseBoltCoord);
						}
						else if (sub.IsStartElement("RibDetail")) {
							ReadRibDetailList(ref sub, out joint.colBaseRibDetail);
						}
						else if (sub.IsStartElement("Mark")) {
							joint.Mark = sub.ReadElementContentAsString();
						}
						else if (sub.IsStartElement("BzMatID_P")) {
							joint.BzMatID_P = sub.ReadElementContentAsInt();
							if (materialData != null) {
								materialData.Get(joint.BzMatID_P, out joint.BzMatInfo_P.Material);
							}
						}
						else if (sub.IsStartElement("MatCenter_P")) {
							joint.BzMatInfo_P.Center = sub.ReadElementContentAsDouble();
						}
						else if (sub.IsStartElement("MatBzSpan_P")) {
							joint.BzMatInfo_P.BzSpan = sub.ReadElementContentAsDouble();
						}
						else if (sub.IsStartElement("MatFillerID_P")) {
							joint.BzMatInfo_P.FillerID = sub.ReadElementContentAsInt();
						}
						else if (sub.IsStartElement("MatPair_P")) {
							joint.BzMatInfo_P.Pair = (BarEnums.Pair)(byte)sub.ReadElementContentAsInt();
							NormalizePair(ref joint.BzMatInfo_P.Pair);
						}
						else if (sub.IsStartElement("DrawJointConnect")) {
							joint.DrawJointConnect = (Enums.Joint.DrawJointConnect)(byte)sub.ReadElementContentAsInt();
						}
						else if (sub.IsStartElement("DataVersion")) {
							joint.DataVersion = sub.ReadElementContentAsInt();
						}
						else if (sub.IsStartElement("SpBzMatID_2")) {
							joint.SpBzMatID2 = sub.ReadElementContentAsInt();
							if (materialData != null) {
								materialData.Get(joint.SpBzMatID2, out joint.SpBzMatInfo2.Material);
							}
						}
						else if (sub.IsStartElement("SpMatCenter_2")) {
							joint.SpBzMatInfo2.Center = sub.ReadElementContentAsDouble();
						}
						else if (sub.IsStartElement("SpMatBzSpan_2")) {
							joint.SpBzMatInfo2.BzSpan = sub.ReadElementContentAsDouble();
						}
						else if (sub.IsStartElement("SpMatPair_2")) {
							joint.SpBzMatInfo2.Pair = (BarEnums.Pair)(byte)sub.ReadElementContentAsInt();
							NormalizePair(ref joint.SpBzMatInfo2.Pair);
						}
						else if (sub.IsStartElement("Name_CT_Up")) {
							joint.Name_CT_Up = sub.ReadElementContentAsString();
						}
						else if (sub.IsStartElement("Name_CT_Dn")) {
							joint.Name_CT_Dn = sub.ReadElementContentAsString();
						}
						else if (sub.IsStartElement("MainSize")) {
							// MainSize, SpSize_1 and SpSize_2 pass to ReadMaterial, by ref, the
							// same Material objects that the BzMatID, SpBzMatID and SpBzMatID_2
							// lookups fill. Document order therefore decides which value ends up
							// stored.
							ReadMaterial(ref sub, ref joint.BzMatInfo.Material);
						}
						else if (sub.IsStartElement("SpSize_1")) {
							ReadMaterial(ref sub, ref joint.SpBzMatInfo.Material);
						}
						else if (sub.IsStartElement("SpSize_2")) {
							ReadMaterial(ref sub, ref joint.SpBzMatInfo2.Material);
						}
						else if (sub.IsStartElement("ConnectBolt_Detail_H")) {
							joint.ConnectBolt_Detail_H = sub.ReadElementContentAsString();
						}
						else if (sub.IsStartElement("ConnectBolt_Detail_V")) {
							joint.ConnectBolt_Detail_V = sub.ReadElementContentAsString();
						}
						else if (sub.IsStartElement("SupportRib_Pitch_V")) {
							joint.SupportRib_Pitch_V = sub.ReadElementContentAsString();
						}
						else {
							// Skip on an unknown element discards it along with all its children.
							// On the closing MstJoint tag it just steps forward, which brings the
							// subtree reader to EOF and ends the loop.
							sub.Skip();
						}
					}
					// maxJointId is only ever raised, so after loading it holds the largest joint
					// ID seen, including any value it held before this call. Supplementary records
					// never touch it.
					if (joint.ID > maxJointId) {
						maxJointId = joint.ID;
					}
					// OrderNo is assigned after parsing from the record's position in the file,
					// not taken from any element.
					orderNo++;
					joint.OrderNo = orderNo;
					// GSTFSBIPの場合Fldを設定
					if (joint.Kind == Enums.Joint.Kind.Gs2) {
						// Gs2 joints are built into a full Models.Joint so the derived Gst plate
						// settings can be inspected. When both the plate kind and the plate width
						// kind are Type2, FldByte[8] is forced to 1; otherwise it keeps the file
						// value. Only that flag is kept from jointData.
						Models.Joint jointData;
						zLNBzMst_Joint.SetStructure_Joint(joint, ref materialData, out jointData);
						if (jointData.Info_Gs2.Gst.GstPlateKind == Enums.Joint.Gs2Enums.GstPlateKind.Type2 && jointData.Info_Gs2.Gst.GstPlateWidthKind == Enums.Joint.Gs2Enums.GstPlateWidthKind.Type2) {
							joint.FldByte[8] = 1;
						}
					}
					// Joints are appended in file order after any entries already in joints.
					joints.Add(joint);
				}
				else {
					reader.Read();
				}
			}
			reader.Close();
			// The overlay runs only when a supplementary path was chosen and that file exists;
			// otherwise the values stand as loaded from the main file.
			if (subFile.Length > 0 && System.IO.File.Exists(subFile)) {
				List<clsJointIn> extraJoints = new List<clsJointIn>();
				Dictionary<int, int> indexById = new Dictionary<int, int>();
				int index;
				clsJointIn entry;
				// Builds an ID-to-index map over every entry now in joints. Dictionary.Add throws
				// ArgumentException on a repeated ID, so IDs in joints must be unique whenever the
				// overlay runs; with no supplementary file, duplicates go unchecked.
				for (index = 0; index < joints.Count; index++) {
					entry = joints[index];
					indexById.Add(entry.ID, index);
				}
				reader = XmlReader.Create(subFile);
				reader.ReadStartElement("Root");
				// The supplementary file is parsed with the same subtree pattern but recognises
				// only a subset of elements. Everything else, including elements the main file
				// reads such as Name or Kind, is skipped.
				while (!reader.EOF) {
					if (reader.IsStartElement("MstJoint")) {
						clsJointIn joint = new clsJointIn();
						// Subtree 取得
						XmlReader sub = reader.ReadSubtree();
						sub.Read();
						sub.Read();
						while (!sub.EOF) {
							if (sub.IsStartElement("ID")) {
								joint.ID = sub.ReadElementContentAsInt();
							}
							else if (sub.IsStartElement("FldDbl")) {
								ReadDoubleFields(ref sub, ref joint.DoubleFields);
							}
							else if (sub.IsStartElement("SpBzMatID_2")) {
								joint.SpBzMatID2 = sub.ReadElementContentAsInt();
								if (materialData != null) {
									materialData.Get(joint.SpBzMatID2, out joint.SpBzMatInfo2.Material);
								}
							}
							else if (sub.IsStartElement("SpMatCenter_2")) {
								joint.SpBzMatInfo2.Center = sub.ReadElementContentAsDouble();
							}
							else if (sub.IsStartElement("SpMatBzSpan_2")) {
								joint.SpBzMatInfo2.BzSpan = sub.ReadElementContentAsDouble();
							}
							else if (sub.IsStartElement("SpMatPair_2")) {
								joint.SpBzMatInfo2.Pair = (BarEnums.Pair)(byte)sub.ReadElementContentAsInt();
								NormalizePair(ref joint.SpBzMatInfo2.Pair);
							}
							else if (sub.IsStartElement("Name_CT_Up")) {
								joint.Name_CT_Up = sub.ReadElementContentAsString();
							}
							else if (sub.IsStartElement("Name_CT_Dn")) {
								joint.Name_CT_Dn = sub.ReadElementContentAsString();
							}
							else if (sub.IsStartElement("MainSize")) {
								ReadMaterial(ref sub, ref joint.BzMatInfo.Material);
							}
							else if (sub.IsStartElement("SpSize_1")) {
								ReadMaterial(ref sub, ref joint.SpBzMatInfo.Material);
							}
							else if (sub.IsStartElement("SpSize_2")) {
								ReadMaterial(ref sub, ref joint.SpBzMatInfo2.Material);
							}
							else if (sub.IsStartElement("ConnectBolt_Detail_H")) {
								joint.ConnectBolt_Detail_H = sub.ReadElementContentAsString();
							}
							else if (sub.IsStartElement("ConnectBolt_Detail_V")) {
								joint.ConnectBolt_Detail_V = sub.ReadElementContentAsString();
							}
							else if (sub.IsStartElement("SupportRib_Pitch_V")) {
								joint.SupportRib_Pitch_V = sub.ReadElementContentAsString();
							}
							else {
								sub.Skip();
							}
						}
						// Supplementary records are collected in full and merged only after the
						// file is closed.
						extraJoints.Add(joint);
					}
					else {
						reader.Read();
					}
				}
				reader.Close();
				int found;
				for (index = 0; index < extraJoints.Count; index++) {
					entry = extraJoints[index];
					// A record whose ID is not in the map is dropped, so the supplementary file
					// cannot add new joints. A record with no ID element matches on whatever ID
					// clsJointIn starts with.
					if (indexById.TryGetValue(entry.ID, out found)) {
						clsJointIn target = joints[found];
						// DoubleFields are copied from index 42 through the end of the
						// supplementary array, the two loops together covering 42, 43, up to
						// Length - 1; indices 0 to 41 keep the main file's values. The target
						// array must be at least as long as the supplementary one, or an index
						// exception is thrown.
						for (int i = 42; i <= 46; i++) {
							target.DoubleFields[i] = entry.DoubleFields[i];
						}
						for (int i = 47; i < entry.DoubleFields.Length; i++) {
							target.DoubleFields[i] = entry.DoubleFields[i];
						}
						// These fields are copied unconditionally, so an element missing from the
						// supplementary record replaces the main value with what a freshly
						// constructed clsJointIn holds.
						target.SpBzMatID2 = entry.SpBzMatID2;
						target.SpBzMatInfo2.Material = entry.SpBzMatInfo2.Material;
						target.SpBzMatInfo2.Center = entry.SpBzMatInfo2.Center;
						target.SpBzMatInfo2.BzSpan = entry.SpBzMatInfo2.BzSpan;
						target.SpBzMatInfo2.Pair = entry.SpBzMatInfo2.Pair;
						target.Name_CT_Up = entry.Name_CT_Up;
						target.Name_CT_Dn = entry.Name_CT_Dn;
						target.ConnectBolt_Detail_H = entry.ConnectBolt_Detail_H;
						target.ConnectBolt_Detail_V = entry.ConnectBolt_Detail_V;
						target.SupportRib_Pitch_V = entry.SupportRib_Pitch_V;
					}
				}
			}
		}
		// Base読込み
		private void LoadBases(object folder) {
			// Same path rule as LoadJoints: altBaseFileName or the fixed names are appended to
			// folder.ToString() with no separator.
			string mainFile, subFile;
			// modeComBase reads altBaseFileName and never a supplementary file.
			if (modeComBase) {
				mainFile = folder.ToString() + altBaseFileName;
				subFile = "";
			}
			else {
				mainFile = folder.ToString() + "SKP-Base.Mst";
				subFile = folder.ToString() + "SKP-Base2.Mst";
			}
			// OrderNo restarts at 1 on each call and follows file order.
			int orderNo = 0;
			XmlReader reader = XmlReader.Create(mainFile);
			reader.ReadStartElement("Root");
			while (!reader.EOF) {
				if (reader.IsStartElement("MstBase")) {
					Models.Base baseData = new Models.Base();
					// Version starts at 0, so a record with no Version element is treated as the
					// oldest format and upgraded below.
					baseData.Version = 0;
					// Subtree 取得
					XmlReader sub = reader.ReadSubtree();
					sub.Read();
					sub.Read();
					// Same name-dispatched child loop as LoadJoints: elements may come in any
					// order, later duplicates overwrite earlier ones, and unknown elements are
					// skipped whole.
					while (!sub.EOF) {
						if (sub.IsStartElement("ID")) {
							baseData.ID = sub.ReadElementContentAsInt();
						}
						else if (sub.IsStartElement("ParentID")) {
							baseData.ParentID = sub.ReadElementContentAsInt();
						}
						else if (sub.IsStartElement("MakeFlg")) {
							baseData.MakeFlg = (byte)sub.ReadElementContentAsInt();
						}
						else if (sub.IsStartElement("Symbol")) {
							baseData.Symbol = (Enums.CommonEnums.OnOff)(byte)sub.ReadElementContentAsInt();
						}
						else if (sub.IsStartElement("Name")) {
							baseData.Name = sub.ReadElementContentAsString();
						}
						else if (sub.IsStartElement("NickName")) {
							baseData.NickName = sub.ReadElementContentAsString();
						}
						else if (sub.IsStartElement("BaseKind")) {
							baseData.BaseKind = (Enums.Base.Kind)(byte)sub.ReadElementContentAsInt();
						}
						else if (sub.IsStartElement("BzMatID")) {
							baseData.BzMatID = sub.ReadElementContentAsInt();
							if (materialData != null) {
								materialData.Get(baseData.BzMatID, out baseData.BzMatInfo.Material);
							}
						}
						else if (sub.IsStartElement("MatCenter")) {
							baseData.BzMatInfo.Center = sub.ReadElementContentAsDouble();
						}
						else if (sub.IsStartElement("MatBzSpan")) {
							baseData.BzMatInfo.BzSpan = sub.ReadElementContentAsDouble();
						}
						else if (sub.IsStartElement("MatPair")) {
							baseData.BzMatInfo.Pair = (BarEnums.Pair)(byte)sub.ReadElementContentAsInt();
							NormalizePair(ref baseData.BzMatInfo.Pair);
						}
						else if (sub.IsStartElement("ID_StdBPL")) {
							baseData.ID_StdBPL = sub.ReadElementContentAsInt();
						}
						else if (sub.IsStartElement("PLThick")) {
							baseData.PLThick = sub.ReadElementContentAsDouble();
						}
						else if (sub.IsStartElement("Size_X")) {
							baseData.Size.X = sub.ReadElementContentAsDouble();
						}
						else if (sub.IsStartElement("Size_Y")) {
							baseData.Size.Y = sub.ReadElementContentAsDouble();
						}
						else if (sub.IsStartElement("BaseKey")) {
							baseData.BaseKey = sub.ReadElementContentAsString();
						}
						else if (sub.IsStartElement("ColumnShape")) {
							baseData.ColumnShape = (Enums.Base.ReadyKind)(byte)sub.ReadElementContentAsInt();
						}
						else if (sub.IsStartElement("MatID_Maker")) {
							baseData.MatID_Maker = sub.ReadElementContentAsInt();
							if (materialData != null) {
								// MatID_Maker resolves into MakerSize, a field separate from
								// BzMatInfo.Material. With materialData null, MakerSize stays as
								// constructed.
								materialData.Get(baseData.MatID_Maker, out baseData.MakerSize);
							}
						}
						else if (sub.IsStartElement("ListInfo")) {
							ReadBaseListInfo(ref sub, ref baseData.ListInfo);
						}
						else if (sub.IsStartElement("PipeShape")) {
							baseData.PipeShape = (Enums.Base.PipeShape)(byte)sub.ReadElementContentAsInt();
						}
						else if (sub.IsStartElement("InsideDiameter")) {
							baseData.InsideDiameter = sub.ReadElementContentAsDouble();
						}
						else if (sub.IsStartElement("Alignment_X")) {
							baseData.Alignment.X = sub.ReadElementContentAsDouble();
						}
						else if (sub.IsStartElement("Alignment_Y")) {
							baseData.Alignment.Y = sub.ReadElementContentAsDouble();
						}
						else if (sub.IsStartElement("AlignmentSp_X")) {
							baseData.AlignmentSp.X = sub.ReadElementContentAsDouble();
						}
						else if (sub.IsStartElement("AlignmentSp_Y")) {
							baseData.AlignmentSp.Y = sub.ReadElementContentAsDouble();
						}
						else if (sub.IsStartElement("DrillDiameter")) {
							baseData.DrillDiameter = sub.ReadElementContentAsDouble();
						}
						else if (sub.IsStartElement("Gap2CA")) {
							baseData.Gap2CA = sub.ReadElementContentAsDouble();
						}
						else if (sub.IsStartElement("BoltInfo")) {
							ReadBaseBolt(ref sub, ref baseData.Bolt);
						}
						else if (sub.IsStartElement("ID_Stud")) {
							baseData.ID_Stud = sub.ReadElementContentAsInt();
						}
						else if (sub.IsStartElement("RotFlg")) {
							baseData.RotFlg = (Enums.Base.RotFlg)(byte)sub.ReadElementContentAsInt();
						}
						else if (sub.IsStartElement("Edge1")) {
							baseData.Edge1 = sub.ReadElementContentAsDouble();
						}
						else if (sub.IsStartElement("Edge2")) {
							baseData.Edge2 = sub.ReadElementContentAsDouble();
						}
						else if (sub.IsStartElement("EdgeCut")) {
							ReadEdgeCut(ref sub, ref baseData.EdgeCut);
						}
						else if (sub.IsStartElement("SupportPlate")) {
							ReadSupportPlate(ref sub, ref baseData.SupportPlate);
						}
						else if (sub.IsStartElement("PCut")) {
							ReadPCut(ref sub, ref baseData.PCut);
						}
						else if (sub.IsStartElement("RibAll")) {
							ReadRibAll(ref sub, ref baseData.RibAll);
						}
						else if (sub.IsStartElement("DMemo")) {
							baseData.DMemo = sub.ReadElementContentAsString();
						}
						else if (sub.IsStartElement("MainSize")) {
							// MainSize and the BzMatID lookup both write BzMatInfo.Material, so
							// whichever element comes later in the record decides it.
							ReadMaterial(ref sub, ref baseData.BzMatInfo.Material);
						}
						else if (sub.IsStartElement("SRCBase")) {
							// The kind check sees only a BaseKind that appeared earlier in the
							// record; if SRCBase comes first, the check runs against the
							// constructed default. A kind that does not match skips the whole
							// SRCBase element and leaves SRCBase as constructed.
							if (baseData.BaseKind == Enums.Base.Kind.SRCBase || baseData.BaseKind == Enums.Base.Kind.SuperHiBaseSRC) {
								ReadSrcBase(ref sub, out baseData.SRCBase);
							}
							else {
								sub.Skip();
							}
						}
						else if (sub.IsStartElement("Version")) {
							baseData.Version = sub.ReadElementContentAsInt();
						}
						else if (sub.IsStartElement("MitevikInfo")) {
							// Same ordering dependence as SRCBase: MitevikInfo is read only for
							// MitevikBase, and MitevikInfo_Tio only for MitevikBase_Tio, each
							// judged by the BaseKind already read.
							if (baseData.BaseKind == Enums.Base.Kind.MitevikBase) {
								ReadBaseMitevik(ref sub, out baseData.MitevikInfo);
							}
							else {
								sub.Skip();
							}
						}
						else if (sub.IsStartElement("LDoubleNut_Value")) {
							baseData.LDoubleNut_Value = (Enums.Base.LDoubleNut)(byte)sub.ReadElementContentAsInt();
						}
						else if (sub.IsStartElement("LDoubleNut_String")) {
							baseData.LDoubleNut_String = sub.ReadElementContentAsString();
						}
						else if (sub.IsStartElement("Add_ListInfo")) {
							baseData.Add_ListInfo = sub.ReadElementContentAsString();
						}
						else if (sub.IsStartElement("MitevikInfo_Tio")) {
							if (baseData.BaseKind == Enums.Base.Kind.MitevikBase_Tio) {
								ReadBaseMitevikInput(ref sub, out baseData.Mitevik_Tio_Info);
							}
							else {
								sub.Skip();
							}
						}
						else if (sub.IsStartElement("WeldID_FU")) {
							baseData.WeldID_FU = sub.ReadElementContentAsInt();
						}
						else if (sub.IsStartElement("WeldID_FD")) {
							baseData.WeldID_FD = sub.ReadElementContentAsInt();
						}
						else if (sub.IsStartElement("WeldID_W")) {
							baseData.WeldID_W = sub.ReadElementContentAsInt();
						}
						else if (sub.IsStartElement("AngleKind_FU")) {
							baseData.AngleKind_FU = (Enums.Joint.Weld.AngleKind)(byte)sub.ReadElementContentAsInt();
						}
						else if (sub.IsStartElement("AngleKind_FD")) {
							baseData.AngleKind_FD = (Enums.Joint.Weld.AngleKind)(byte)sub.ReadElementContentAsInt();
						}
						else if (sub.IsStartElement("Scallop_FU")) {
							ReadWeldScallop(ref sub, out baseData.Scallop_FU);
						}
						else if (sub.IsStartElement("Scallop_FD")) {
							ReadWeldScallop(ref sub, out baseData.Scallop_FD);
						}
						else if (sub.IsStartElement("TeiPlateKind")) {
							baseData.TeiPlateKind = (Enums.Base.TeiPlateKind)(byte)sub.ReadElementContentAsInt();
						}
						else if (sub.IsStartElement("BzMatID_TeiPlate")) {
							baseData.BzMatID_TeiPlate = sub.ReadElementContentAsInt();
						}
						else if (sub.IsStartElement("HoleEdge")) {
							baseData.HoleEdge = sub.ReadElementContentAsDouble();
						}
						else if (sub.IsStartElement("HoleEdgePos")) {
							baseData.HoleEdgePos = sub.ReadElementContentAsDouble();
						}
						else {
							sub.Skip();
						}
					}
					// Version　0 のときの対応
					if (baseData.Version == 0) {
						// For version 0 S, Special and Mitevik bases whose bolt is an arc or anchor
						// bolt type, the lengths L1 to L3 and D are cleared. Bolts whose kind
						// cannot be resolved keep their values.
						if (baseData.BaseKind == Enums.Base.Kind.SBase || baseData.BaseKind == Enums.Base.Kind.Special || baseData.BaseKind == Enums.Base.Kind.MitevikBase) {
							CommonMaterialTypes.Kind sMatSize;
							// The three shape branches clear the same four values; any other
							// resolved shape leaves the bolt untouched.
							if (Get.Kind(baseData.Bolt.BoltID, out sMatSize)) {
								if (sMatSize.ShapeID == BarEnums.Shape.ARC_BOLT) {
									baseData.Bolt.L1 = 0;
									baseData.Bolt.L2 = 0;
									baseData.Bolt.L3 = 0;
									baseData.Bolt.D = 0;
								}
								else if (sMatSize.ShapeID == BarEnums.Shape.ANCHOR_BOLT) {
									baseData.Bolt.L1 = 0;
									baseData.Bolt.L2 = 0;
									baseData.Bolt.L3 = 0;
									baseData.Bolt.D = 0;
								}
								else if (sMatSize.ShapeID == BarEnums.Shape.ANCHOR_BOLT2) {
									baseData.Bolt.L1 = 0;
									baseData.Bolt.L2 = 0;
									baseData.Bolt.L3 = 0;
									baseData.Bolt.D = 0;
								}
							}
						}
						// The upgrade steps run in sequence, so a version 0 record passes through
						// both: 0 becomes 1 here and then 2 in the next block. A record stored as
						// Version 1 runs only the second step, and a record at 2 or above runs
						// neither.
						baseData.Version = 1;
					}
					if (baseData.Version == 1) {
						// Version is raised to 2 before the TeiPlate default is tried, so a
						// BzMatID_TeiPlate left at 0 because materialData is null is still marked
						// as version 2.
						baseData.Version = 2;

						// Base部待機プレートの断面IDが0の場合は、主部材に合わせる
						if (baseData.BzMatID_TeiPlate == 0) {
							if (materialData != null) {
								Get_TeiPlate_BzMatID_Base(materialData, baseData, out baseData.BzMatID_TeiPlate);
							}
						}
					}

					// baseIdCounter, like maxJointId, is only raised and ends at the largest base
					// ID seen.
					if (baseData.ID > baseIdCounter) {
						baseIdCounter = baseData.ID;
					}
					orderNo++;
					baseData.OrderNo = orderNo;
					bases.Add(baseData);
				}
				else {
					reader.Read();
				}
			}
			reader.Close();
			// The base overlay mirrors the joint overlay: IDs must be unique for the map,
			// unmatched supplementary records are dropped, and neither baseIdCounter nor Version
			// changes.
			if (subFile.Length > 0 && System.IO.File.Exists(subFile)) {
				List<Models.Base> extraBases = new List<Models.Base>();
				Dictionary<int, int> indexById = new Dictionary<int, int>();
				int index;
				Models.Base entry;
				for (index = 0; index < bases.Count; index++) {
					entry = bases[index];
					indexById.Add(entry.ID, index);
				}
				reader = XmlReader.Create(subFile);
				reader.ReadStartElement("Root");
				while (!reader.EOF) {
					if (reader.IsStartElement("MstBase")) {
						Models.Base baseData = new Models.Base();
						// Version is not read from the supplementary file, and no upgrade steps
						// run on these records.
						baseData.Version = 0;
						// Subtree 取得
						XmlReader sub = reader.ReadSubtree();
						sub.Read();
						sub.Read();
						while (!sub.EOF) {
							if (sub.IsStartElement("ID")) {
								baseData.ID = sub.ReadElementContentAsInt();
							}
							else if (sub.IsStartElement("BaseKind")) {
								baseData.BaseKind = (Enums.Base.Kind)(byte)sub.ReadElementContentAsInt();
							}
							else if (sub.IsStartElement("MitevikInfo")) {
								if (baseData.BaseKind == Enums.Base.Kind.MitevikBase) {
									ReadBaseMitevik(ref sub, out baseData.MitevikInfo);
								}
								else {
									sub.Skip();
								}
							}
							else if (sub.IsStartElement("LDoubleNut_Value")) {
								baseData.LDoubleNut_Value = (Enums.Base.LDoubleNut)(byte)sub.ReadElementContentAsInt();
							}
							else if (sub.IsStartElement("LDoubleNut_String")) {
								baseData.LDoubleNut_String = sub.ReadElementContentAsString();
							}
							else if (sub.IsStartElement("Add_ListInfo")) {
								baseData.Add_ListInfo = sub.ReadElementContentAsString();
							}
							else if (sub.IsStartElement("MitevikInfo_Tio")) {
								if (baseData.BaseKind == Enums.Base.Kind.MitevikBase_Tio) {
									ReadBaseMitevikInput(ref sub, out baseData.Mitevik_Tio_Info);
								}
								else {
									sub.Skip();
								}
							}
							else if (sub.IsStartElement("WeldID_FU")) {
								baseData.WeldID_FU = sub.ReadElementContentAsInt();
							}
							else if (sub.IsStartElement("WeldID_FD")) {
								baseData.WeldID_FD = sub.ReadElementContentAsInt();
							}
							else if (sub.IsStartElement("WeldID_W")) {
								baseData.WeldID_W = sub.ReadElementContentAsInt();
							}
							else if (sub.IsStartElement("AngleKind_FU")) {
								baseData.AngleKind_FU = (Enums.Joint.Weld.AngleKind)(byte)sub.ReadElementContentAsInt();
							}
							else if (sub.IsStartElement("AngleKind_FD")) {
								baseData.AngleKind_FD = (Enums.Joint.Weld.AngleKind)(byte)sub.ReadElementContentAsInt();
							}
							else if (sub.IsStartElement("Scallop_FU")) {
								ReadWeldScallop(ref sub, out baseData.Scallop_FU);
							}
							else if (sub.IsStartElement("Scallop_FD")) {
								ReadWeldScallop(ref sub, out baseData.Scallop_FD);
							}
							else {
								sub.Skip();
							}
						}
						extraBases.Add(baseData);
					}
					else {
						reader.Read();
					}
				}
				reader.Close();
				int found;
				for (index = 0; index < extraBases.Count; index++) {
					entry = extraBases[index];
					if (indexById.TryGetValue(entry.ID, out found)) {
						Models.Base target = bases[found];
						// Mitevik data is deep-copied through the constructors so the main base does
						// not share the object. A null in the supplementary file clears the main
						// file's value, and so does a record whose BaseKind is missing or
						// different.
						if (entry.MitevikInfo == null) {
							target.MitevikInfo = null;
						}
						else {
							target.MitevikInfo = new Models.Base_Mitevik(entry.MitevikInfo);
						}
						if (entry.Mitevik_Tio_Info == null) {
							target.Mitevik_Tio_Info = null;
						}
						else {
							target.Mitevik_Tio_Info = new Models.Base_Mitevik_Tio_Input(entry.Mitevik_Tio_Info);
						}
						// The remaining fields are copied unconditionally, so an element missing
						// from the supplementary record resets the main value to that of a new
						// Models.Base.
						target.LDoubleNut_Value = entry.LDoubleNut_Value;
						target.LDoubleNut_String = entry.LDoubleNut_String;
						target.Add_ListInfo = entry.Add_ListInfo;
						target.WeldID_FU = entry.WeldID_FU;
						target.WeldID_FD = entry.WeldID_FD;
						target.WeldID_W = entry.WeldID_W;
						target.AngleKind_FU = entry.AngleKind_FU;
						target.AngleKind_FD = entry.AngleKind_FD;
						target.Scallop_FU = entry.Scallop_FU;
						target.Scallop_FD = entry.Scallop_FD;
					}
				}
			}
		}
		/// <summary>
		/// Returns true only when the file exists and passes Check_XmlValidity. The &amp;&amp;
		/// short-circuits, so the XML check never runs on a missing path.
		/// </summary>
		private bool IsValidMstFile(string path) {
			bool valid = false;
			if (System.IO.File.Exists(path) && Geometry.zDLXmlFile.Check_XmlValidity(path)) {
				valid = true;
			}
			return valid;
		}
		/// <summary>
		/// modeComParts selects the common parts master; otherwise the standard parts master is used.
		/// </summary>
		private string GetPartsFileName() {
			// Like the names built in LoadJoints and LoadBases, the result carries no folder part.
			string fileName = "";
			if (modeComParts) {
				fileName = "SKP-PartsComMst.Mst";
			}
			else {
				fileName = "SKP-Parts.Mst";
			}
			return fileName;
		}
	}
	#endregion
}
