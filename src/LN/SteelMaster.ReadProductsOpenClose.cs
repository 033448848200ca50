/*
 * Loads steel master records from XML or from an .mdb database into the partial class's lists and
 * models, and resets that state on request. Every XML reader here follows one shape: it opens a
 * subtree on the current element and reads twice to land on the first child. It then fills fields
 * by exact, case-sensitive element name, skips anything else, and finally moves the outer reader
 * on. LoadAllCore prefers SKP-AllCore.xml and falls back to the database, where core rows are
 * loaded before their plate rows because plates attach to cores by matching ID. Open and
 * Set_MatData store the material data that MatID lookups use, and Close and the ClearData methods
 * empty collections and caches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace LN
{
	//---------------------------------------------------
	//システムマスタクラス
	//---------------------------------------------------
	public partial class SteelMaster
	{
		//BoltXY
		private void ReadPoint2D(ref XmlReader reader, out Geometry.zDL_Point point)
		{
			// point is an out parameter, so it starts from a new instance; a missing BoltX or
			// BoltY leaves that coordinate at the new point's initial value.
			point = new Geometry.zDL_Point();
			// ReadSubtree returns a reader limited to the current element and its descendants, so
			// the loop below cannot run past this element's end.
			XmlReader sub = reader.ReadSubtree();
			// The first Read puts the subtree reader on the element itself and the second moves it
			// to the first child; without the second Read the loop would start on the wrapper,
			// which matches no name and would be skipped whole, leaving every field unread.
			sub.Read();
			sub.Read();
			while (!sub.EOF)
			{
				if (sub.IsStartElement("BoltX"))
				{
					// ReadElementContentAsDouble consumes the whole element and leaves the reader
					// on the next node, so no extra Read is needed; text that is not a valid
					// xs:double, such as "1,5", throws.
					point.X = sub.ReadElementContentAsDouble();
				}
				else if (sub.IsStartElement("BoltY"))
				{
					point.Y = sub.ReadElementContentAsDouble();
				}
				else
				{
					// Unknown children are passed over with Skip, which jumps an entire element
					// including its descendants.
					sub.Skip();
				}
			}
			// Moves the outer reader past the element the subtree covered, so the caller's loop
			// continues with the node after it.
			reader.Read();
		}
		//BaseEdgeCut
		private void ReadEdgeCut(ref XmlReader reader, ref Models.BaseEdgeCut edgeCut)
		{
			// edgeCut arrives by ref and is not reset, so any corner value whose element is absent
			// keeps what the caller passed in.
			XmlReader sub = reader.ReadSubtree();
			sub.Read();
			sub.Read();
			while (!sub.EOF)
			{
				// LU, RU, LD and RD select LeftUpper, RightUpper, LeftDown and RightDown, each
				// taking Kind, Width and Height.
				if (sub.IsStartElement("LU_Kind"))
				{
					// The integer is narrowed to byte before becoming EdgeCutKind; in the default
					// unchecked context 257 becomes 1, and a byte value with no matching enum
					// member is still stored.
					edgeCut.LeftUpper.Kind = (Enums.Base.EdgeCutKind)(byte)sub.ReadElementContentAsInt();
				}
				else if (sub.IsStartElement("LU_Width"))
				{
					edgeCut.LeftUpper.Width = sub.ReadElementContentAsDouble();
				}
				else if (sub.IsStartElement("LU_Height"))
				{
					edgeCut.LeftUpper.Height = sub.ReadElementContentAsDouble();
				}
				else if (sub.IsStartElement("RU_Kind"))
				{
					edgeCut.RightUpper.Kind = (Enums.Base.EdgeCutKind)(byte)sub.ReadElementContentAsInt();
				}
				else if (sub.IsStartElement("RU_Width"))
				{
					edgeCut.RightUpper.Width = sub.ReadElementContentAsDouble();
				}
				else if (sub.IsStartElement("RU_Height"))
				{
					edgeCut.RightUpper.Height = sub.ReadElementContentAsDouble();
				}
				else if (sub.IsStartElement("LD_Kind"))
				{
					edgeCut.LeftDown.Kind = (Enums.Base.EdgeCutKind)(byte)sub.ReadElementContentAsInt();
				}
				else if (sub.IsStartElement("LD_Width"))
				{
					edgeCut.LeftDown.Width = sub.ReadElementContentAsDouble();
				}
				else if (sub.IsStartElement("LD_Height"))
				{
					edgeCut.LeftDown.Height = sub.ReadElementContentAsDouble();
				}
				else if (sub.IsStartElement("RD_Kind"))
				{
					edgeCut.RightDown.Kind = (Enums.Base.EdgeCutKind)(byte)sub.ReadElementContentAsInt();
				}
				else if (sub.IsStartElement("RD_Width"))
				{
					edgeCut.RightDown.Width = sub.ReadElementContentAsDouble();
				}
				else if (sub.IsStartElement("RD_Height"))
				{
					edgeCut.RightDown.Height = sub.ReadElementContentAsDouble();
				}
				else
				{
					sub.Skip();
				}
			}
			reader.Read();
		}
		//BaseSupportPlate
		private void ReadSupportPlate(ref XmlReader reader, ref Models.BaseSupportPlate plate)
		{
			// plate arrives by ref and is not reset, so fields missing from the element keep the
			// caller's values.
			XmlReader sub = reader.ReadSubtree();
			sub.Read();
			sub.Read();
			while (!sub.EOF)
			{
				if (sub.IsStartElement("MatID"))
				{
					plate.MatID = sub.ReadElementContentAsInt();
					// The lookup only runs when material data has been supplied through Open or
					// Set_MatData; otherwise only MatID is stored and MatInfo.Material stays as it
					// was.
					if (this.materialData != null)
					{
						// Because Material is an out argument, Get must assign it whole; if MatID
						// follows PlateSize in the file, this replaces whatever PlateSize filled,
						// so element order decides which values survive.
						this.materialData.Get(plate.MatID, out plate.MatInfo.Material);
					}
				}
				else if (sub.IsStartElement("Kind"))
				{
					plate.Kind = (Enums.Base.SupportPlateKind)(byte)sub.ReadElementContentAsInt();
				}
				else if (sub.IsStartElement("DataH_Count"))
				{
					// Counts are narrowed from int to byte, so the usable range is 0 to 255 and
					// larger values wrap.
					plate.Data_H.Count = (byte)sub.ReadElementContentAsInt();
				}
				else if (sub.IsStartElement("DataH_Pitch"))
				{
					plate.Data_H.Pitch = sub.ReadElementContentAsDouble();
				}
				else if (sub.IsStartElement("DataV_Count"))
				{
					plate.Data_V.Count = (byte)sub.ReadElementContentAsInt();
				}
				else if (sub.IsStartElement("DataV_Pitch"))
				{
					plate.Data_V.Pitch = sub.ReadElementContentAsDouble();
				}
				else if (sub.IsStartElement("ScarapKind"))
				{
					// ScarapKind and ScarapSize are matched exactly as spelled and feed
					// ScallopKind and ScallopSize, while Scallop_AngR uses the other spelling;
					// changing an element name on either side breaks the mapping silently.
					plate.ScallopKind = (Enums.CommonEnums.Scallop)(byte)sub.ReadElementContentAsInt();
				}
				else if (sub.IsStartElement("ScarapSize"))
				{
					plate.ScallopSize = sub.ReadElementContentAsDouble();
				}
				else if (sub.IsStartElement("Scallop_AngR"))
				{
					plate.Scallop_AngR = sub.ReadElementContentAsDouble();
				}
				else if (sub.IsStartElement("PlateSize"))
				{
					// The current subtree reader is handed on while positioned at PlateSize, so
					// ReadMaterial consumes that element from this same reader and the loop
					// continues from wherever it leaves sub.
					this.ReadMaterial(ref sub, ref plate.MatInfo.Material);
				}
				else
				{
					sub.Skip();
				}
			}
			reader.Read();
		}
		//BasePCut
		private void ReadPCut(ref XmlReader reader, ref Models.BasePCut pCut)
		{
			// Only Width, Height and Radius are read; pCut is ref, so absent ones keep the
			// caller's values.
			XmlReader sub = reader.ReadSubtree();
			sub.Read();
			sub.Read();
			while (!sub.EOF)
			{
				if (sub.IsStartElement("Width"))
				{
					pCut.Width = sub.ReadElementContentAsDouble();
				}
				else if (sub.IsStartElement("Height"))
				{
					pCut.Height = sub.ReadElementContentAsDouble();
				}
				else if (sub.IsStartElement("Radius"))
				{
					pCut.Radius = sub.ReadElementContentAsDouble();
				}
				else
				{
					sub.Skip();
				}
			}
			reader.Read();
		}
		//BaseRibAll
		private void ReadRibAll(ref XmlReader reader, ref Models.BaseRibAll rib)
		{
			// rib is ref and not reset, so only fields present in the element are overwritten.
			XmlReader sub = reader.ReadSubtree();
			sub.Read();
			sub.Read();
			while (!sub.EOF)
			{
				if (sub.IsStartElement("ID_Rib"))
				{
					rib.ID_Rib = sub.ReadElementContentAsInt();
				}
				else if (sub.IsStartElement("InputKind"))
				{
					rib.InputKind = (Enums.Base.RibInputKind)(byte)sub.ReadElementContentAsInt();
				}
				else if (sub.IsStartElement("Input_DataH_Count"))
				{
					// The Input_DataH_, Input_DataV_ and Input_DataP_ prefixes fill
					// RibInput.Data_H, Data_V and Data_P respectively; counts are narrowed to byte
					// like the other counts.
					rib.RibInput.Data_H.Count = (byte)sub.ReadElementContentAsInt();
				}
				else if (sub.IsStartElement("Input_DataH_Pitch"))
				{
					rib.RibInput.Data_H.Pitch = sub.ReadElementContentAsDouble();
				}
				else if (sub.IsStartElement("Input_DataH_WidthKind"))
				{
					rib.RibInput.Data_H.WidthKind = (Enums.Base.RibWidthKind)(byte)sub.ReadElementContentAsInt();
				}
				else if (sub.IsStartElement("Input_DataH_WidthValue"))
				{
					rib.RibInput.Data_H.WidthValue = sub.ReadElementContentAsDouble();
				}
				else if (sub.IsStartElement("Input_DataV_Count"))
				{
					rib.RibInput.Data_V.Count = (byte)sub.ReadElementContentAsInt();
				}
				else if (sub.IsStartElement("Input_DataV_Pitch"))
				{
					rib.RibInput.Data_V.Pitch = sub.ReadElementContentAsDouble();
				}
				else if (sub.IsStartElement("Input_DataV_WidthKind"))
				{
					rib.RibInput.Data_V.WidthKind = (Enums.Base.RibWidthKind)(byte)sub.ReadElementContentAsInt();
				}
				else if (sub.IsStartElement("Input_DataV_WidthValue"))
				{
					rib.RibInput.Data_V.WidthValue = sub.ReadElementContentAsDouble();
				}
				else if (sub.IsStartElement("Input_SetCorner"))
				{
					rib.RibInput.SetCorner = (Enums.Base.SetCornerRib)(byte)sub.ReadElementContentAsInt();
				}
				else if (sub.IsStartElement("Input_DataP_Count"))
				{
					rib.RibInput.Data_P.Count = (byte)sub.ReadElementContentAsInt();
				}
				else if (sub.IsStartElement("Input_DataP_RotAngle"))
				{
					rib.RibInput.Data_P.RotAngle = sub.ReadElementContentAsDouble();
				}
				else if (sub.IsStartElement("RibDetail"))
				{
					// RibDetail is an out argument, so the list is rebuilt from this element; if
					// RibDetail appears twice, the second replaces the first rather than adding to
					// it.
					this.ReadRibDetailList(ref sub, out rib.RibDetail);
				}
				else
				{
					sub.Skip();
				}
			}
			reader.Read();
		}
		//BaseRibDetail
		private void ReadRibDetailList(ref XmlReader reader, out List<Models.BaseRibDetailOne> list)
		{
			// A new list on every call, so an element with no RibDetailOne children still yields
			// an empty, non-null list.
			list = new List<Models.BaseRibDetailOne>();
			XmlReader sub = reader.ReadSubtree();
			sub.Read();
			sub.Read();
			while (!sub.EOF)
			{
				if (sub.IsStartElement("RibDetailOne"))
				{
					Models.BaseRibDetailOne detail;
					// ReadRibDetailOne opens its own subtree on the current RibDetailOne and then
					// steps past it, so this loop resumes at the next sibling.
					this.ReadRibDetailOne(ref sub, out detail);
					list.Add(detail);
				}
				else
				{
					sub.Skip();
				}
			}
			reader.Read();
		}
		private void ReadRibDetailOne(ref XmlReader reader, out Models.BaseRibDetailOne detail)
		{
			// A fresh detail per element, so fields missing from one RibDetailOne fall back to the
			// type's initial values rather than the previous entry's.
			detail = new Models.BaseRibDetailOne();
			XmlReader sub = reader.ReadSubtree();
			sub.Read();
			sub.Read();
			while (!sub.EOF)
			{
				if (sub.IsStartElement("Pos"))
				{
					detail.Pos = (Enums.Base.RibPosition)(byte)sub.ReadElementContentAsInt();
				}
				else if (sub.IsStartElement("Shift"))
				{
					detail.Shift = sub.ReadElementContentAsDouble();
				}
				else if (sub.IsStartElement("WidthKind"))
				{
					detail.WidthKind = (Enums.Base.RibWidthKind)(byte)sub.ReadElementContentAsInt();
				}
				else if (sub.IsStartElement("WidthValue"))
				{
					detail.WidthValue = sub.ReadElementContentAsDouble();
				}
				else
				{
					sub.Skip();
				}
			}
			reader.Read();
		}
		private void LoadAllCore()
		{
			// These four lists are replaced up front so that every early return below still leaves
			// them empty and non-null.
			Fabluxes = new List<Models.Fabluxe>();
			NDCores = new List<Models.NDCore>();
			FabluxeDataSets = new List<Models.FabluxeDS>();
			KHColumns = new List<Models.KHColumn>();
			string path;
			// The existence check concatenates Master and the file name directly, so Master needs
			// a trailing separator for this test to find the file.
			path = SteelFrame.ProjectInfo.Sysp1.Master + "SKP-AllCore.xml";
			if (System.IO.File.Exists(path))
			{
				// The XML branch has no try/catch, so a malformed file or a bad number in it
				// throws out of LoadAllCore, unlike the database branch.
				this.LoadXmlCore(SteelFrame.ProjectInfo.Sysp1.Master);
			}
			else
			{
				path = SteelFrame.ProjectInfo.Sysp1.Master + "SKP-AllCore.mdb";
				if (!System.IO.File.Exists(path))
				{
					// With neither file present the method returns with the lists left empty.
					return;
				}
				Geometry.zDLMDBRead database = new Geometry.zDLMDBRead();
				try
				{
					database.Open(path);
				}
				catch (System.Exception)
				{
					// A database that cannot be opened is treated like a missing one: silent
					// return, empty lists.
					return;
				}
				try
				{
					// Order matters: Fabluxe plates attach only to Fabluxes already loaded and
					// NDCore plates only to NDCores already loaded, so loading plates first would
					// find no matching ID and drop them. This branch fills no KHColumns and leaves
					// SmartDiaRecords as it was.
					this.LoadFabluxes(database);
					this.LoadFabluxePlates(database);
					this.LoadNDCores(database);
					this.LoadNDCorePlates(database);
					this.LoadFabluxeDSs(database);
				}
				catch (System.Exception)
				{
				}
				// Any exception stops the remaining loads but keeps what was read so far, and
				// execution still reaches Close here.
				database.Close();
			}
		}
		private void LoadXmlCore(string masterFolder)
		{
			//******************************
			//输入文件
			//******************************
			string path = Geometry.zDLFile.AddFolderYen(masterFolder) + "SKP-AllCore.xml";
			// Unlike LoadAllCore this also replaces SmartDiaRecords, since the XML file can hold a
			// SmartDia2 section.
			Fabluxes = new List<Models.Fabluxe>();
			NDCores = new List<Models.NDCore>();
			FabluxeDataSets = new List<Models.FabluxeDS>();
			SmartDiaRecords = new List<Models.SmartDia2>();
			KHColumns = new List<Models.KHColumn>();
			// A missing file leaves all five lists empty.
			if (System.IO.File.Exists(path))
			{
				XmlReader reader = XmlReader.Create(path);
				// ReadStartElement throws unless the document element is Root, and moves past it
				// to its first child.
				reader.ReadStartElement("Root");
				if (reader.IsStartElement("Version"))
				{
					// The version text is consumed and discarded; it does not change how the rest
					// is read.
					reader.ReadElementContentAsString();
				}
				while (!reader.EOF)
				{
					if (reader.IsStartElement("Fabluxe"))
					{
						// Same two-step positioning as the single-record readers, except the list
						// reader receives a reader already on the section's first child and walks
						// its Data elements itself.
						XmlReader sub = reader.ReadSubtree();
						sub.Read();
						sub.Read();
						// A second Fabluxe section appends to the same list, so records from
						// repeated sections of any type accumulate.
						this.ReadFabluxeList(ref sub, ref Fabluxes);
						reader.Read();
					}
					else if (reader.IsStartElement("FabluxeDS"))
					{
						XmlReader sub = reader.ReadSubtree();
						sub.Read();
						sub.Read();
						this.ReadFabluxeDSList(ref sub, ref FabluxeDataSets);
						reader.Read();
					}
					else if (reader.IsStartElement("NDCore"))
					{
						XmlReader sub = reader.ReadSubtree();
						sub.Read();
						sub.Read();
						this.ReadNDCoreList(ref sub, ref NDCores);
						reader.Read();
					}
					else if (reader.IsStartElement("SmartDia2"))
					{
						XmlReader sub = reader.ReadSubtree();
						sub.Read();
						sub.Read();
						this.ReadSmartDia2List(ref sub, ref SmartDiaRecords);
						reader.Read();
					}
					else if (reader.IsStartElement("KHColumn"))
					{
						XmlReader sub = reader.ReadSubtree();
						sub.Read();
						sub.Read();
						this.ReadKHColumnList(ref sub, ref KHColumns);
						reader.Read();
					}
					else
					{
						// Other nodes are advanced one node at a time with Read, not Skip, so a
						// section element nested inside an unknown element is still found and
						// loaded.
						reader.Read();
					}
				}
				reader.Close();
			}
		}
		/// <summary>
		/// One reader per record type (here SmartDia2; the others follow). Each Data child becomes
		/// one record.
		/// </summary>
		private void ReadSmartDia2List(ref XmlReader reader, ref List<Models.SmartDia2> list)
		{
			// One item variable is reused, but ReadSmartDia2 assigns a new instance before filling
			// it, so each list entry is a distinct record and fields absent from a Data element
			// fall back to defaults, not the previous record's values.
			Models.SmartDia2 item = new Models.SmartDia2();
			while (!reader.EOF)
			{
				// Children other than Data are skipped whole.
				if (reader.IsStartElement("Data"))
				{
					XmlReader sub = reader.ReadSubtree();
					sub.Read();
					sub.Read();
					this.ReadSmartDia2(ref sub, ref item);
					list.Add(item);
					reader.Read();
				}
				else
				{
					reader.Skip();
				}
			}
			// reader is the section's subtree reader, already at EOF when the loop ends, so this
			// Read has nothing left to consume.
			reader.Read();
		}
		private void ReadSmartDia2(ref XmlReader reader, ref Models.SmartDia2 data)
		{
			data = new Models.SmartDia2();
			while (!reader.EOF)
			{
				if (reader.IsStartElement("ID"))
				{
					data.ID = reader.ReadElementContentAsInt();
				}
				else if (reader.IsStartElement("Mark"))
				{
					data.Mark = reader.ReadElementContentAsString();
				}
				else if (reader.IsStartElement("Crush"))
				{
					// Crush, e, A, W, H and T are read as integers here, so a value written with a
					// fraction such as 12.5 throws, whereas the other record types read their
					// sizes as doubles.
					data.Crush = reader.ReadElementContentAsInt();
				}
				else if (reader.IsStartElement("e"))
				{
					data.Eccentricity = reader.ReadElementContentAsInt();
				}
				else if (reader.IsStartElement("A"))
				{
					data.DimensionA = reader.ReadElementContentAsInt();
				}
				else if (reader.IsStartElement("W"))
				{
					data.DimensionW = reader.ReadElementContentAsInt();
				}
				else if (reader.IsStartElement("H"))
				{
					data.DimensionH = reader.ReadElementContentAsInt();
				}
				else if (reader.IsStartElement("T"))
				{
					// Names are case-sensitive: SmartDia2 and KHColumn use T while NDCore and
					// Fabluxe use lower-case t, and a name in the wrong case is silently skipped.
					data.DimensionT = reader.ReadElementContentAsInt();
				}
				else if (reader.IsStartElement("Mass"))
				{
					data.Mass = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("StdID"))
				{
					data.StdID = reader.ReadElementContentAsInt();
				}
				else
				{
					reader.Skip();
				}
			}
			reader.Read();
		}
		private void ReadNDCoreList(ref XmlReader reader, ref List<Models.NDCore> list)
		{
			Models.NDCore item = new Models.NDCore();
			while (!reader.EOF)
			{
				if (reader.IsStartElement("Data"))
				{
					XmlReader sub = reader.ReadSubtree();
					sub.Read();
					sub.Read();
					// Same reuse pattern as ReadSmartDia2List: ReadNDCore replaces item before
					// filling it, so entries never share one instance.
					this.ReadNDCore(ref sub, ref item);
					list.Add(item);
					reader.Read();
				}
				else
				{
					reader.Skip();
				}
			}
			reader.Read();
		}
		private void ReadNDCore(ref XmlReader reader, ref Models.NDCore data)
		{
			data = new Models.NDCore();
			while (!reader.EOF)
			{
				if (reader.IsStartElement("ID"))
				{
					data.ID = reader.ReadElementContentAsInt();
				}
				else if (reader.IsStartElement("Mark"))
				{
					data.Mark = reader.ReadElementContentAsString();
				}
				else if (reader.IsStartElement("Type"))
				{
					data.Type = reader.ReadElementContentAsInt();
				}
				else if (reader.IsStartElement("B"))
				{
					data.Breadth = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("L"))
				{
					data.Length4 = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("t"))
				{
					data.Thickness = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("StdID"))
				{
					data.StdID = reader.ReadElementContentAsInt();
				}
				else if (reader.IsStartElement("e"))
				{
					data.Eccentricity = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("NDCore_Plate"))
				{
					// The nested plate gets its own subtree; data.Plate is passed by ref as a
					// field of the new NDCore, so ReadNDCorePlateInfo fills it in place and
					// elements it lacks keep the initial plate values.
					XmlReader sub = reader.ReadSubtree();
					sub.Read();
					sub.Read();
					this.ReadNDCorePlateInfo(ref sub, ref data.Plate);
					// Steps the record reader past NDCore_Plate so the loop continues with the
					// next field.
					reader.Read();
				}
				else
				{
					reader.Skip();
				}
			}
			reader.Read();
		}
		private void ReadNDCorePlateInfo(ref XmlReader reader, ref Models.NDCore_Plate plate)
		{
			// Works directly on the subtree reader the caller positioned, without opening another
			// subtree; the closing Read finds that reader at EOF.
			while (!reader.EOF)
			{
				if (reader.IsStartElement("Height"))
				{
					plate.Height = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("Width"))
				{
					plate.Width = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("Thick"))
				{
					plate.Thick = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("Edge"))
				{
					plate.Edge = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("StdID"))
				{
					plate.StdID = reader.ReadElementContentAsInt();
				}
				else
				{
					reader.Skip();
				}
			}
			reader.Read();
		}
		private void ReadFabluxeDSList(ref XmlReader reader, ref List<Models.FabluxeDS> list)
		{
			Models.FabluxeDS item = new Models.FabluxeDS();
			while (!reader.EOF)
			{
				if (reader.IsStartElement("Data"))
				{
					XmlReader sub = reader.ReadSubtree();
					sub.Read();
					sub.Read();
					this.ReadFabluxeDS(ref sub, ref item);
					list.Add(item);
					reader.Read();
				}
				else
				{
					reader.Skip();
				}
			}
			reader.Read();
		}
		private void ReadFabluxeDS(ref XmlReader reader, ref Models.FabluxeDS data)
		{
			data = new Models.FabluxeDS();
			while (!reader.EOF)
			{
				if (reader.IsStartElement("ID"))
				{
					data.ID = reader.ReadElementContentAsInt();
				}
				else if (reader.IsStartElement("Mark"))
				{
					data.Mark = reader.ReadElementContentAsString();
				}
				else if (reader.IsStartElement("D"))
				{
					// D and H map to fields of the same names here, while ReadFabluxe maps the
					// same element names to Diameter2 and Height2.
					data.D = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("H"))
				{
					data.H = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("L1"))
				{
					data.Length1 = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("L2"))
				{
					data.Length2 = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("StdID"))
				{
					data.StdID = reader.ReadElementContentAsInt();
				}
				else
				{
					reader.Skip();
				}
			}
			reader.Read();
		}
		private void ReadFabluxeList(ref XmlReader reader, ref List<Models.Fabluxe> list)
		{
			Models.Fabluxe item = new Models.Fabluxe();
			while (!reader.EOF)
			{
				if (reader.IsStartElement("Data"))
				{
					XmlReader sub = reader.ReadSubtree();
					sub.Read();
					sub.Read();
					this.ReadFabluxe(ref sub, ref item);
					list.Add(item);
					reader.Read();
				}
				else
				{
					reader.Skip();
				}
			}
			reader.Read();
		}
		private void ReadFabluxe(ref XmlReader reader, ref Models.Fabluxe data)
		{
			data = new Models.Fabluxe();
			while (!reader.EOF)
			{
				if (reader.IsStartElement("ID"))
				{
					data.ID = reader.ReadElementContentAsInt();
				}
				else if (reader.IsStartElement("Mark"))
				{
					data.Mark = reader.ReadElementContentAsString();
				}
				else if (reader.IsStartElement("D"))
				{
					data.Diameter2 = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("H"))
				{
					data.Height2 = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("t"))
				{
					data.Thickness = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("Mass"))
				{
					data.Mass = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("StdID"))
				{
					data.StdID = reader.ReadElementContentAsInt();
				}
				else if (reader.IsStartElement("e"))
				{
					data.Eccentricity = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("Fabluxe_Plate"))
				{
					// Same nested-plate handling as NDCore_Plate: a separate subtree, filled in
					// place, then the record reader steps past it.
					XmlReader sub = reader.ReadSubtree();
					sub.Read();
					sub.Read();
					this.ReadFabluxePlateInfo(ref sub, ref data.Plate);
					reader.Read();
				}
				else
				{
					reader.Skip();
				}
			}
			reader.Read();
		}
		private void ReadFabluxePlateInfo(ref XmlReader reader, ref Models.Fabluxe_Plate plate)
		{
			while (!reader.EOF)
			{
				if (reader.IsStartElement("Height"))
				{
					plate.Height = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("Width"))
				{
					plate.Width = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("Thick"))
				{
					plate.Thick = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("Edge"))
				{
					plate.Edge = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("StdID"))
				{
					plate.StdID = reader.ReadElementContentAsInt();
				}
				else
				{
					reader.Skip();
				}
			}
			reader.Read();
		}
		private void ReadKHColumnList(ref XmlReader reader, ref List<Models.KHColumn> list)
		{
			Models.KHColumn item = new Models.KHColumn();
			while (!reader.EOF)
			{
				if (reader.IsStartElement("Data"))
				{
					XmlReader sub = reader.ReadSubtree();
					sub.Read();
					sub.Read();
					// Same reuse pattern as the other list readers: ReadKHColumn replaces item
					// before filling it.
					this.ReadKHColumn(ref sub, ref item);
					list.Add(item);
					reader.Read();
				}
				else
				{
					reader.Skip();
				}
			}
			reader.Read();
		}
		private void ReadKHColumn(ref XmlReader reader, ref Models.KHColumn data)
		{
			data = new Models.KHColumn();
			while (!reader.EOF)
			{
				if (reader.IsStartElement("ID"))
				{
					data.ID = reader.ReadElementContentAsInt();
				}
				else if (reader.IsStartElement("Mark"))
				{
					data.Mark = reader.ReadElementContentAsString();
				}
				else if (reader.IsStartElement("B"))
				{
					data.Breadth = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("L"))
				{
					// L fills Length3 here but Length4 in ReadNDCore.
					data.Length3 = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("T"))
				{
					data.Thickness = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("StdID"))
				{
					data.StdID = reader.ReadElementContentAsInt();
				}
				else if (reader.IsStartElement("e"))
				{
					data.Eccentricity = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("e_Col"))
				{
					// e and e_Col are distinct element names; exact matching keeps them apart.
					data.e_Col = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("KHColumn_Plate"))
				{
					XmlReader sub = reader.ReadSubtree();
					sub.Read();
					sub.Read();
					this.ReadKHColumnPlateInfo(ref sub, ref data.Plate);
					reader.Read();
				}
				else
				{
					reader.Skip();
				}
			}
			reader.Read();
		}
		private void ReadKHColumnPlateInfo(ref XmlReader reader, ref Models.KHColumn_Plate plate)
		{
			while (!reader.EOF)
			{
				if (reader.IsStartElement("Height"))
				{
					plate.Height = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("Width"))
				{
					plate.Width = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("Thick"))
				{
					plate.Thick = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("Edge"))
				{
					plate.Edge = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("StdID"))
				{
					plate.StdID = reader.ReadElementContentAsInt();
				}
				else
				{
					reader.Skip();
				}
			}
			reader.Read();
		}
		private void LoadNDCorePlates(Geometry.zDLMDBRead database)
		{
			System.Data.DataTable table = null;
			QueryTable("SelPlate", "SELECT *  FROM NDCore_Plate ORDER BY [ID];", out table, "ID", database);
			if (table == null)
			{
				return;
			}
			// Select with an empty filter returns every row, sorted by the ID column.
			System.Data.DataRow[] rows = table.Select("", "ID");
			for (int index = 0; index < rows.Length; index++)
			{
				this.ApplyNDCorePlate(rows[index]);
			}
		}
		private void ApplyNDCorePlate(System.Data.DataRow row)
		{
			Models.NDCore_Plate plate = new Models.NDCore_Plate();
			// Plate rows carry the ID of the core they belong to; a null numeric column makes
			// Parse throw, which ends the database load in LoadAllCore's catch.
			int id = int.Parse(row["ID"].ToString());
			plate.Height = double.Parse(row["Height"].ToString());
			plate.Width = double.Parse(row["Width"].ToString());
			plate.Thick = double.Parse(row["Thick"].ToString());
			plate.Edge = double.Parse(row["Edge"].ToString());
			plate.StdID = int.Parse(row["StdID"].ToString());
			// Every core with this ID receives its own copy made by the copy constructor, so cores
			// never share one plate instance; a plate whose ID matches no core is discarded, and a
			// later row with the same ID overwrites an earlier one.
			for (int index = 0; index < NDCores.Count; index++)
			{
				if (NDCores[index].ID == id)
				{
					NDCores[index].Plate = new Models.NDCore_Plate(plate);
				}
			}
		}
		private void LoadNDCores(Geometry.zDLMDBRead database)
		{
			System.Data.DataTable table = null;
			QueryTable("SelNDCore", "SELECT *  FROM NDCore ORDER BY [ID];", out table, "ID", database);
			// The list is replaced only after the query, so if QueryTable throws, the empty list
			// set by LoadAllCore stays in place.
			NDCores = new List<Models.NDCore>();
			if (table == null)
			{
				return;
			}
			System.Data.DataRow[] rows = table.Select("", "ID");
			for (int index = 0; index < rows.Length; index++)
			{
				Models.NDCore core;
				this.ReadNDCoreRow(rows[index], out core);
				NDCores.Add(core);
			}
		}
		/// <summary>
		/// Each column is read through its text form; a null value in a numeric column makes Parse
		/// throw, while a null Mark does not.
		/// </summary>
		private void ReadNDCoreRow(System.Data.DataRow row, out Models.NDCore core)
		{
			core = new Models.NDCore();
			core.ID = int.Parse(row["ID"].ToString());
			core.Mark = row["Mark"].ToString();
			core.Type = int.Parse(row["Type"].ToString());
			core.Breadth = double.Parse(row["B"].ToString());
			core.Length4 = double.Parse(row["L"].ToString());
			core.Thickness = double.Parse(row["t"].ToString());
			core.StdID = int.Parse(row["StdID"].ToString());
			core.Eccentricity = double.Parse(row["e"].ToString());
		}
		private void LoadFabluxePlates(Geometry.zDLMDBRead database)
		{
			System.Data.DataTable table = null;
			QueryTable("SelPlate", "SELECT *  FROM Fabluxe_Plate ORDER BY [ID];", out table, "ID", database);
			if (table == null)
			{
				return;
			}
			System.Data.DataRow[] rows = table.Select("", "ID");
			for (int index = 0; index < rows.Length; index++)
			{
				// Must run after LoadFabluxes, because ApplyFabluxePlate only updates Fabluxes
				// already in the list.
				this.ApplyFabluxePlate(rows[index]);
			}
		}
		private void LoadFabluxes(Geometry.zDLMDBRead database)
		{
			System.Data.DataTable table = null;
			QueryTable("SelFabluxe", "SELECT *  FROM Fabluxe ORDER BY [ID];", out table, "ID", database);
			Fabluxes = new List<Models.Fabluxe>();
			if (table == null)
			{
				return;
			}
			System.Data.DataRow[] rows = table.Select("", "ID");
			for (int index = 0; index < rows.Length; index++)
			{
				Models.Fabluxe fabluxe;
				this.ReadFabluxeRow(rows[index], out fabluxe);
				Fabluxes.Add(fabluxe);
			}
		}
		private void LoadFabluxeDSs(Geometry.zDLMDBRead database)
		{
			System.Data.DataTable table = null;
			QueryTable("SelFabluxe", "SELECT *  FROM FabluxeDS ORDER BY [ID];", out table, "ID", database);
			FabluxeDataSets = new List<Models.FabluxeDS>();
			if (table == null)
			{
				return;
			}
			System.Data.DataRow[] rows = table.Select("", "ID");
			for (int index = 0; index < rows.Length; index++)
			{
				Models.FabluxeDS fabluxeDS;
				this.ReadFabluxeDSRow(rows[index], out fabluxeDS);
				FabluxeDataSets.Add(fabluxeDS);
			}
		}
		private void QueryTable(string tableName, string sql, out System.Data.DataTable table, string idColumn, Geometry.zDLMDBRead database)
		{
			//******************************
			//名称IDをマッピング
			//******************************
			table = new System.Data.DataTable();
			System.Collections.Generic.Dictionary<int, int> idMap = new System.Collections.Generic.Dictionary<int, int>();
			int id;
			// The command runs on the connection exposed by the database object, so database.Open
			// must have succeeded first.
			System.Data.OleDb.OleDbCommand command = new System.Data.OleDb.OleDbCommand(sql, database.prpConnection);
			System.Data.OleDb.OleDbDataReader dataReader = command.ExecuteReader();
			// Get_DataTableByReader fills table through its ref parameter from the open data
			// reader.
			Geometry.zDLMDBRead.Get_DataTableByReader(tableName, ref dataReader, ref table);
			for (int rowIndex = 0; rowIndex < table.Rows.Count; rowIndex++)
			{
				// Each ID cell is parsed as int and written back as an int, so a non-integer or
				// null ID throws here and the caller's load stops.
				id = int.Parse(table.Rows[rowIndex][idColumn].ToString());
				int mappedId;
				if (!idMap.TryGetValue(id, out mappedId))
				{
					mappedId = id;
				}
				table.Rows[rowIndex][idColumn] = mappedId;
			}
		}
		/// <summary>
		/// Mirrors ApplyNDCorePlate for Fabluxes: matching by ID, a separate copy for each match,
		/// unmatched plates dropped.
		/// </summary>
		private void ApplyFabluxePlate(System.Data.DataRow row)
		{
			Models.Fabluxe_Plate plate = new Models.Fabluxe_Plate();
			int id = int.Parse(row["ID"].ToString());
			plate.Height = double.Parse(row["Height"].ToString());
			plate.Width = double.Parse(row["Width"].ToString());
			plate.Thick = double.Parse(row["Thick"].ToString());
			plate.Edge = double.Parse(row["Edge"].ToString());
			plate.StdID = int.Parse(row["StdID"].ToString());
			for (int index = 0; index < Fabluxes.Count; index++)
			{
				if (Fabluxes[index].ID == id)
				{
					Fabluxes[index].Plate = new Models.Fabluxe_Plate(plate);
				}
			}
		}
		/// <summary>
		/// Columns D and H fill Diameter2 and Height2, the same mapping ReadFabluxe uses for the
		/// XML elements.
		/// </summary>
		private void ReadFabluxeRow(System.Data.DataRow row, out Models.Fabluxe fabluxe)
		{
			fabluxe = new Models.Fabluxe();
			fabluxe.ID = int.Parse(row["ID"].ToString());
			fabluxe.Mark = row["Mark"].ToString();
			fabluxe.Diameter2 = double.Parse(row["D"].ToString());
			fabluxe.Height2 = double.Parse(row["H"].ToString());
			fabluxe.Thickness = double.Parse(row["t"].ToString());
			fabluxe.Mass = double.Parse(row["Mass"].ToString());
			fabluxe.StdID = int.Parse(row["StdID"].ToString());
			fabluxe.Eccentricity = double.Parse(row["e"].ToString());
		}
		/// <summary>
		/// Reads the same fields as the XML reader ReadFabluxeDS, so both sources produce records
		/// of the same shape.
		/// </summary>
		private void ReadFabluxeDSRow(System.Data.DataRow row, out Models.FabluxeDS fabluxeDS)
		{
			fabluxeDS = new Models.FabluxeDS();
			fabluxeDS.ID = int.Parse(row["ID"].ToString());
			fabluxeDS.Mark = row["Mark"].ToString();
			fabluxeDS.D = double.Parse(row["D"].ToString());
			fabluxeDS.H = double.Parse(row["H"].ToString());
			fabluxeDS.Length1 = double.Parse(row["L1"].ToString());
			fabluxeDS.Length2 = double.Parse(row["L2"].ToString());
			fabluxeDS.StdID = int.Parse(row["StdID"].ToString());
		}

		//Public Method(外部通信用メソッド)
		//---------------------

		public void Set_MatData(ref zLNMatData vobj_zLNMatData)
		{
			// Only stores the reference and marks the object loaded; no file is read, so a later
			// Close clears whatever the collections already hold.
			this.materialData = vobj_zLNMatData;
			this.isLoaded = true; //生成済みフラグ=真
		}

		//データベースオープン
		public bool Open(string vstrInputFolder, ref zLNMatData vobj_zLNMatData)
		{

			// The flag is cleared first, so if FileRead throws, the object stays marked not loaded
			// and Close does nothing.
			this.isLoaded = false; //生成済みフラグ=偽

			string inputFolder = vstrInputFolder;
			// Assigned before FileRead so that any MatID lookup made while reading, such as in
			// ReadSupportPlate, can use it.
			this.materialData = vobj_zLNMatData; //買材データ参照

			this.FileRead(inputFolder);

			this.isLoaded = true; //生成済みフラグ=真
			// Always returns true; failures surface as exceptions from FileRead instead.
			return true;
		}

		//データベースクローズ
		public void Close()
		{
			// Close is a no-op until Open or Set_MatData has run; it does not reset the flag, so
			// later calls clear again.
			if (this.isLoaded == false) return;

			this.ResetState();
		}

		//クラスに格納されているデータを削除
		public void ClearData()
		{
			// Unlike Close, this clears regardless of the loaded flag.
			this.ResetState();
		}
		///<summary> 個別にキャッシュしているデータを初期化 </summary>
		public void ClearData_Cache()
		{
			// Empties only the caches; the primary collections and counters are kept.
			this.ClearCaches();
		}

		//制御変数の初期化処理
		private void ResetState()
		{
			// Counters are zeroed in the same call that empties the collections, so this method
			// never leaves the two out of step; the core lists such as Fabluxes and NDCores, the
			// material data and the loaded flag are left untouched.
			this.columnIdCounter = 0;
			this.maxPostId = 0;
			this.girderIdCounter = 0;
			this.beamIdCounter = 0;
			this.baseIdCounter = 0;
			this.maxJointId = 0;
			this.MaxSrcId = 0;
			this.MaxPartsId = 0;
			this.MaxBraceId = 0;
			this.MaxSheetColId = 0;
			this.MaxSheetGrdId = 0;
			this.MaxSheetPostId = 0;
			this.MaxSheetBeamId = 0;
			this.columns.Clear();
			this.posts.Clear();
			this.girders.Clear();
			this.beams.Clear();
			this.bases.Clear();
			this.joints.Clear();
			this.srcColumns.Clear();
			this.parts.Clear();
			this.braces.Clear();
			this.sheetColumns.Clear();
			this.sheetGirders.Clear();
			this.sheetPosts.Clear();
			this.sheetBeams.Clear();
			// Caches are cleared last, after their collections, through the same method that
			// ClearData_Cache uses.
			this.ClearCaches();
		}
		///<summary> 個別にキャッシュしているデータを初期化 </summary>
		private void ClearCaches()
		{
			this.ColumnCache.Clear();
			this.PostCache.Clear();
			this.SRCColumnCache.Clear();
			this.GirderCache.Clear();
			this.BeamCache.Clear();
			this.BaseCache.Clear();
			this.JointCache.Clear();
			this.PartsCache.Clear();

			this.BraceCache.Clear();
			this.SheetInputColCache.Clear();
			this.SheetInputGrdCache.Clear();
			this.SheetInputPostCache.Clear();
			this.SheetInputBeamCache.Clear();
		}



		//データを取得する
		public bool GetData(int vintID, out Models.Column robjColumn)
		{
			// The overload is picked at compile time from the out argument's type; each returns
			// the result of its GetData_ counterpart unchanged.
			return this.GetData_Column(vintID, out robjColumn);
		}
		public bool GetData(int vintID, out Models.Post robjPost)
		{
			return this.GetData_Post(vintID, out robjPost);
		}
		public bool GetData(int vintID, out Models.SRCColumn robjSRCColumn)
		{
			return this.GetData_SRCColumn(vintID, out robjSRCColumn);
		}
		public bool GetData(int vintID, out Models.Girder robjGirder)
		{
			return this.GetData_Girder(vintID, out robjGirder);
		}
	}
}
