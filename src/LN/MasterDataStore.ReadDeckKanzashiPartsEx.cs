/*
 * Reads XML master-data records with forward-only XmlReader passes, filling DeckSubPLJoint and
 * kanzashi beam records, parts-ex data, holes, materials, assist lines, part groups and dimension
 * angles. Most readers loop until their reader reports EOF, matching child elements by name,
 * storing each value and skipping anything unknown. Because of that loop, each reader needs an
 * XmlReader scoped to one element, normally from ReadSubtree followed by two Read calls that step
 * onto the subtree root and then onto its first child. List readers do this setup for each
 * repeated child, hand the sub-reader to a per-record reader, and Skip the child themselves when
 * it was an empty element. The joint and beam readers share bzMatExpanded and materialData: the
 * flag decides whether a material comes from an ID looked up in materialData or from fields
 * written inline. Fields whose elements never appear keep their previous values, and conversion
 * errors from the ReadElementContentAs calls are not caught here.
 */
using System.Collections.Generic;
using System.Xml;

namespace LN
{
	public partial class MasterDataStore
	{
		/// <summary>
		/// Fills a preallocated array from children named FldDbl0, FldDbl1 and so on. The outer
		/// reader must still be on the container element, because this method builds its own
		/// subtree reader and at the end moves the outer reader past the container. The array's
		/// length, not the XML, sets how many names are tried, and a slot whose element is missing
		/// keeps its previous value.
		/// </summary>
		private void ReadDoubleArray(ref XmlReader reader, ref double[] values)
		{
			XmlReader subReader = reader.ReadSubtree();
			subReader.Read();
			// The first Read lands on the container element and the second on its first child, so
			// the loop starts among the FldDbl elements.
			subReader.Read();
			while (!subReader.EOF)
			{
				// Each pass tries the expected names in ascending index order against the current
				// node. With a length of 3 and children FldDbl0, FldDbl1, FldDbl2, one pass stores
				// all three. Children must come in that order, because a child that arrives while
				// a different index is being tried is skipped rather than stored. Once the subtree
				// reader is at EOF, the remaining Skip calls have nothing to step over.
				for (int index = 0; index < values.Length; index++)
				{
					if (subReader.IsStartElement("FldDbl" + index.ToString()))
					{
						values[index] = subReader.ReadElementContentAsDouble();
					}
					else
					{
						subReader.Skip();
					}
				}
			}
			// With the subtree reader exhausted, this Read moves the outer reader past the
			// container, so the caller continues from what follows it.
			reader.Read();
		}

		/// <summary>
		/// Fills a DeckSubPLJoint from the children of one joint element, reading until the scoped
		/// reader's EOF. bzMatExpanded decides where the material comes from. When it is false,
		/// only BzMatID is taken, BzMat is loaded from materialData by that ID, and the inline
		/// material elements are skipped. When it is true, BzMatID is skipped and Kind through Seam
		/// are written straight into BzMat. The width, gap, span, length, angle and output-mode
		/// fields are read in either mode.
		/// </summary>
		private void ReadDeckSubPLJoint(ref XmlReader reader, ref MasterDataStore.Records.DeckSubPLJoint joint)
		{
			while (!reader.EOF)
			{
				if (reader.IsStartElement("BzMatID"))
				{
					if (!bzMatExpanded)
					{
						joint.BzMatId = reader.ReadElementContentAsInt();
						// BzMat comes wholly from the lookup keyed by the ID just read, which is
						// why the inline material elements below are skipped in this mode.
						materialData.Get(joint.BzMatId, out joint.BzMat);
					}
					else
					{
						reader.Skip();
					}
				}
				else if (reader.IsStartElement("Kind"))
				{
					if (bzMatExpanded)
					{
						joint.BzMat.Kind = reader.ReadElementContentAsInt();
					}
					else
					{
						reader.Skip();
					}
				}
				else if (reader.IsStartElement("Shape"))
				{
					if (bzMatExpanded)
					{
						// The int is narrowed to short before becoming a Shape; in an unchecked
						// context a value outside the short range keeps only its low 16 bits.
						joint.BzMat.Shape = (SteelFrame.BarModel.BarEnums.Shape)((short)reader.ReadElementContentAsInt());
					}
					else
					{
						reader.Skip();
					}
				}
				else if (reader.IsStartElement("WH"))
				{
					if (bzMatExpanded)
					{
						joint.BzMat.WH = reader.ReadElementContentAsDouble();
					}
					else
					{
						reader.Skip();
					}
				}
				else if (reader.IsStartElement("FH"))
				{
					if (bzMatExpanded)
					{
						joint.BzMat.FH = reader.ReadElementContentAsDouble();
					}
					else
					{
						reader.Skip();
					}
				}
				else if (reader.IsStartElement("WT"))
				{
					if (bzMatExpanded)
					{
						joint.BzMat.WT = reader.ReadElementContentAsDouble();
					}
					else
					{
						reader.Skip();
					}
				}
				else if (reader.IsStartElement("FT"))
				{
					if (bzMatExpanded)
					{
						joint.BzMat.FT = reader.ReadElementContentAsDouble();
					}
					else
					{
						reader.Skip();
					}
				}
				else if (reader.IsStartElement("Size"))
				{
					if (bzMatExpanded)
					{
						joint.BzMat.Size = reader.ReadElementContentAsString();
					}
					else
					{
						reader.Skip();
					}
				}
				else if (reader.IsStartElement("StdF"))
				{
					if (bzMatExpanded)
					{
						joint.BzMat.StdF = reader.ReadElementContentAsInt();
					}
					else
					{
						reader.Skip();
					}
				}
				else if (reader.IsStartElement("StdW"))
				{
					if (bzMatExpanded)
					{
						joint.BzMat.StdW = reader.ReadElementContentAsInt();
					}
					else
					{
						reader.Skip();
					}
				}
				else if (reader.IsStartElement("R1"))
				{
					if (bzMatExpanded)
					{
						joint.BzMat.R1 = reader.ReadElementContentAsDouble();
					}
					else
					{
						reader.Skip();
					}
				}
				else if (reader.IsStartElement("R2"))
				{
					if (bzMatExpanded)
					{
						joint.BzMat.R2 = reader.ReadElementContentAsDouble();
					}
					else
					{
						reader.Skip();
					}
				}
				else if (reader.IsStartElement("R3"))
				{
					if (bzMatExpanded)
					{
						joint.BzMat.R3 = reader.ReadElementContentAsDouble();
					}
					else
					{
						reader.Skip();
					}
				}
				else if (reader.IsStartElement("UnitMass"))
				{
					if (bzMatExpanded)
					{
						joint.BzMat.UnitMass = reader.ReadElementContentAsDouble();
					}
					else
					{
						reader.Skip();
					}
				}
				else if (reader.IsStartElement("UnitArea"))
				{
					if (bzMatExpanded)
					{
						joint.BzMat.UnitArea = reader.ReadElementContentAsDouble();
					}
					else
					{
						reader.Skip();
					}
				}
				else if (reader.IsStartElement("Seam"))
				{
					if (bzMatExpanded)
					{
						// Seam is stored as a byte; in an unchecked context 256 would become 0 and
						// 257 would become 1.
						joint.BzMat.Seam = (byte)reader.ReadElementContentAsInt();
					}
					else
					{
						reader.Skip();
					}
				}
				else if (reader.IsStartElement("Width"))
				{
					// From here on the fields belong to the joint itself and are read whatever
					// bzMatExpanded says.
					joint.Width = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("GapG"))
				{
					joint.GapG = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("LenTypeG"))
				{
					// LenTypeG and LenTypeC are cast straight from the integer, so a number the
					// Len enum does not define is kept as it is.
					joint.LenTypeG = (MasterDataStore.Enums.DeckSubPL.Len)reader.ReadElementContentAsInt();
				}
				else if (reader.IsStartElement("SpanG"))
				{
					joint.SpanG = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("LengthG"))
				{
					joint.LengthG = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("GapC"))
				{
					joint.GapC = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("LenTypeC"))
				{
					joint.LenTypeC = (MasterDataStore.Enums.DeckSubPL.Len)reader.ReadElementContentAsInt();
				}
				else if (reader.IsStartElement("SpanC"))
				{
					joint.SpanC = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("LengthC"))
				{
					joint.LengthC = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("DropAngC"))
				{
					joint.DropAngC = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("TatiC"))
				{
					joint.TatiC = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("OutputMode"))
				{
					joint.OutputMode = (MasterDataStore.Enums.DeckSubPL.OutputMode)reader.ReadElementContentAsInt();
				}
				else
				{
					// Unknown children, closing tags and text are stepped over here, which is what
					// carries the loop to EOF when no name matches.
					reader.Skip();
				}
			}
			// On a subtree reader already at EOF this Read has nothing left to advance.
			reader.Read();
		}

		/// <summary>
		/// Appends one PartsEx_Data per Data child to the caller's list rather than replacing the
		/// list. Each child gets its own subtree reader, stepped onto its first grandchild, so
		/// ReadPartsExData can loop to that sub-reader's EOF without running into the next sibling.
		/// </summary>
		private static void ReadPartsExDataList(ref XmlReader reader, ref List<MasterDataStore.Records.PartsEx_Data> dataList)
		{
			while (!reader.EOF)
			{
				if (reader.IsStartElement("Data"))
				{
					// This value has to be read before ReadSubtree. For an empty Data element the
					// sub-reader does not carry the outer reader past it, so the Skip below does
					// that job; without it the next pass would meet the same Data start tag again.
					bool isEmpty = reader.IsEmptyElement;
					XmlReader subReader = reader.ReadSubtree();
					subReader.Read();
					subReader.Read();
					// An empty Data element still yields a record, holding only the values that
					// PartsEx_Data's constructor gives it.
					MasterDataStore.Records.PartsEx_Data data = new MasterDataStore.Records.PartsEx_Data();
					ReadPartsExData(ref subReader, ref data);
					dataList.Add(data);
					if (isEmpty)
					{
						reader.Skip();
					}
				}
				else
				{
					reader.Skip();
				}
			}
			reader.Read();
		}

		/// <summary>
		/// Applies the same bzMatExpanded switch as the joint reader to a KanzashiBz1. The ID path
		/// fills BaseMaterial from materialData, and the inline path writes each material field
		/// into BaseMaterial. Lenght, PLHeight and WeldLen are read in both modes; element names
		/// must match exactly, so an element spelled Length would be skipped.
		/// </summary>
		private void ReadKanzashiBeamA(ref XmlReader reader, ref MasterDataStore.Records.KanzashiBz1 beam)
		{
			while (!reader.EOF)
			{
				if (reader.IsStartElement("BzMatID"))
				{
					if (!bzMatExpanded)
					{
						beam.BzMatID = reader.ReadElementContentAsInt();
						// The lookup replaces BaseMaterial as a whole, so no inline material value
						// is combined with it.
						materialData.Get(beam.BzMatID, out beam.BaseMaterial);
					}
					else
					{
						reader.Skip();
					}
				}
				else if (reader.IsStartElement("Kind"))
				{
					if (bzMatExpanded)
					{
						beam.BaseMaterial.Kind = reader.ReadElementContentAsInt();
					}
					else
					{
						reader.Skip();
					}
				}
				else if (reader.IsStartElement("Shape"))
				{
					if (bzMatExpanded)
					{
						beam.BaseMaterial.Shape = (SteelFrame.BarModel.BarEnums.Shape)((short)reader.ReadElementContentAsInt());
					}
					else
					{
						reader.Skip();
					}
				}
				else if (reader.IsStartElement("WH"))
				{
					if (bzMatExpanded)
					{
						beam.BaseMaterial.WH = reader.ReadElementContentAsDouble();
					}
					else
					{
						reader.Skip();
					}
				}
				else if (reader.IsStartElement("FH"))
				{
					if (bzMatExpanded)
					{
						beam.BaseMaterial.FH = reader.ReadElementContentAsDouble();
					}
					else
					{
						reader.Skip();
					}
				}
				else if (reader.IsStartElement("WT"))
				{
					if (bzMatExpanded)
					{
						beam.BaseMaterial.WT = reader.ReadElementContentAsDouble();
					}
					else
					{
						reader.Skip();
					}
				}
				else if (reader.IsStartElement("FT"))
				{
					if (bzMatExpanded)
					{
						beam.BaseMaterial.FT = reader.ReadElementContentAsDouble();
					}
					else
					{
						reader.Skip();
					}
				}
				else if (reader.IsStartElement("Size"))
				{
					if (bzMatExpanded)
					{
						beam.BaseMaterial.Size = reader.ReadElementContentAsString();
					}
					else
					{
						reader.Skip();
					}
				}
				else if (reader.IsStartElement("StdF"))
				{
					if (bzMatExpanded)
					{
						beam.BaseMaterial.StdF = reader.ReadElementContentAsInt();
					}
					else
					{
						reader.Skip();
					}
				}
				else if (reader.IsStartElement("StdW"))
				{
					if (bzMatExpanded)
					{
						beam.BaseMaterial.StdW = reader.ReadElementContentAsInt();
					}
					else
					{
						reader.Skip();
					}
				}
				else if (reader.IsStartElement("R1"))
				{
					if (bzMatExpanded)
					{
						beam.BaseMaterial.R1 = reader.ReadElementContentAsDouble();
					}
					else
					{
						reader.Skip();
					}
				}
				else if (reader.IsStartElement("R2"))
				{
					if (bzMatExpanded)
					{
						beam.BaseMaterial.R2 = reader.ReadElementContentAsDouble();
					}
					else
					{
						reader.Skip();
					}
				}
				else if (reader.IsStartElement("R3"))
				{
					if (bzMatExpanded)
					{
						beam.BaseMaterial.R3 = reader.ReadElementContentAsDouble();
					}
					else
					{
						reader.Skip();
					}
				}
				else if (reader.IsStartElement("UnitMass"))
				{
					if (bzMatExpanded)
					{
						beam.BaseMaterial.UnitMass = reader.ReadElementContentAsDouble();
					}
					else
					{
						reader.Skip();
					}
				}
				else if (reader.IsStartElement("UnitArea"))
				{
					if (bzMatExpanded)
					{
						beam.BaseMaterial.UnitArea = reader.ReadElementContentAsDouble();
					}
					else
					{
						reader.Skip();
					}
				}
				else if (reader.IsStartElement("Seam"))
				{
					if (bzMatExpanded)
					{
						beam.BaseMaterial.Seam = (byte)reader.ReadElementContentAsInt();
					}
					else
					{
						reader.Skip();
					}
				}
				else if (reader.IsStartElement("Lenght"))
				{
					beam.Lenght = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("PLHeight"))
				{
					beam.PLHeight = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("WeldLen"))
				{
					beam.WeldLen = reader.ReadElementContentAsDouble();
				}
				else
				{
					reader.Skip();
				}
			}
			reader.Read();
		}

		/// <summary>
		/// Reads a KanzashiBz2 using the same element names and the same bzMatExpanded behaviour as
		/// ReadKanzashiBeamA. Apart from the record type, the two readers match element for
		/// element.
		/// </summary>
		private void ReadKanzashiBeamB(ref XmlReader reader, ref MasterDataStore.Records.KanzashiBz2 beam)
		{
			while (!reader.EOF)
			{
				if (reader.IsStartElement("BzMatID"))
				{
					if (!bzMatExpanded)
					{
						beam.BzMatID = reader.ReadElementContentAsInt();
						// As in ReadKanzashiBeamA, BaseMaterial comes entirely from materialData
						// when materials are not expanded.
						materialData.Get(beam.BzMatID, out beam.BaseMaterial);
					}
					else
					{
						reader.Skip();
					}
				}
				else if (reader.IsStartElement("Kind"))
				{
					if (bzMatExpanded)
					{
						beam.BaseMaterial.Kind = reader.ReadElementContentAsInt();
					}
					else
					{
						reader.Skip();
					}
				}
				else if (reader.IsStartElement("Shape"))
				{
					if (bzMatExpanded)
					{
						beam.BaseMaterial.Shape = (SteelFrame.BarModel.BarEnums.Shape)((short)reader.ReadElementContentAsInt());
					}
					else
					{
						reader.Skip();
					}
				}
				else if (reader.IsStartElement("WH"))
				{
					if (bzMatExpanded)
					{
						beam.BaseMaterial.WH = reader.ReadElementContentAsDouble();
					}
					else
					{
						reader.Skip();
					}
				}
				else if (reader.IsStartElement("FH"))
				{
					if (bzMatExpanded)
					{
						beam.BaseMaterial.FH = reader.ReadElementContentAsDouble();
					}
					else
					{
						reader.Skip();
					}
				}
				else if (reader.IsStartElement("WT"))
				{
					if (bzMatExpanded)
					{
						beam.BaseMaterial.WT = reader.ReadElementContentAsDouble();
					}
					else
					{
						reader.Skip();
					}
				}
				else if (reader.IsStartElement("FT"))
				{
					if (bzMatExpanded)
					{
						beam.BaseMaterial.FT = reader.ReadElementContentAsDouble();
					}
					else
					{
						reader.Skip();
					}
				}
				else if (reader.IsStartElement("Size"))
				{
					if (bzMatExpanded)
					{
						beam.BaseMaterial.Size = reader.ReadElementContentAsString();
					}
					else
					{
						reader.Skip();
					}
				}
				else if (reader.IsStartElement("StdF"))
				{
					if (bzMatExpanded)
					{
						beam.BaseMaterial.StdF = reader.ReadElementContentAsInt();
					}
					else
					{
						reader.Skip();
					}
				}
				else if (reader.IsStartElement("StdW"))
				{
					if (bzMatExpanded)
					{
						beam.BaseMaterial.StdW = reader.ReadElementContentAsInt();
					}
					else
					{
						reader.Skip();
					}
				}
				else if (reader.IsStartElement("R1"))
				{
					if (bzMatExpanded)
					{
						beam.BaseMaterial.R1 = reader.ReadElementContentAsDouble();
					}
					else
					{
						reader.Skip();
					}
				}
				else if (reader.IsStartElement("R2"))
				{
					if (bzMatExpanded)
					{
						beam.BaseMaterial.R2 = reader.ReadElementContentAsDouble();
					}
					else
					{
						reader.Skip();
					}
				}
				else if (reader.IsStartElement("R3"))
				{
					if (bzMatExpanded)
					{
						beam.BaseMaterial.R3 = reader.ReadElementContentAsDouble();
					}
					else
					{
						reader.Skip();
					}
				}
				else if (reader.IsStartElement("UnitMass"))
				{
					if (bzMatExpanded)
					{
						beam.BaseMaterial.UnitMass = reader.ReadElementContentAsDouble();
					}
					else
					{
						reader.Skip();
					}
				}
				else if (reader.IsStartElement("UnitArea"))
				{
					if (bzMatExpanded)
					{
						beam.BaseMaterial.UnitArea = reader.ReadElementContentAsDouble();
					}
					else
					{
						reader.Skip();
					}
				}
				else if (reader.IsStartElement("Seam"))
				{
					if (bzMatExpanded)
					{
						beam.BaseMaterial.Seam = (byte)reader.ReadElementContentAsInt();
					}
					else
					{
						reader.Skip();
					}
				}
				else if (reader.IsStartElement("Lenght"))
				{
					beam.Lenght = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("PLHeight"))
				{
					beam.PLHeight = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("WeldLen"))
				{
					beam.WeldLen = reader.ReadElementContentAsDouble();
				}
				else
				{
					reader.Skip();
				}
			}
			reader.Read();
		}

		/// <summary>
		/// Appends the values of PatternDown1, PatternDown2 and so on to the list, numbering from
		/// 1. The counter rises on every pass, matched or not, so it tracks position rather than
		/// matches. Children PatternDown1 then PatternDown2 give numbers 1 and 2, and both are
		/// added. If an unrelated element comes first, it uses up number 1; PatternDown1 is then
		/// compared with PatternDown2 and skipped, and every later child stays one step behind. The
		/// final pass over the closing tag only raises the counter.
		/// </summary>
		private void ReadDoubleList(ref XmlReader reader, ref List<double> values)
		{
			int number = 0;
			while (!reader.EOF)
			{
				number++;
				if (reader.IsStartElement("PatternDown" + number))
				{
					values.Add(reader.ReadElementContentAsDouble());
				}
				else
				{
					reader.Skip();
				}
			}
			reader.Read();
		}

		/// <summary>
		/// Works like ReadDoubleList for PatternCount1, PatternCount2 and so on, with the same
		/// position-based numbering, but stores each value as a byte; in an unchecked context 300
		/// would be kept as 44.
		/// </summary>
		private void ReadByteList(ref XmlReader reader, ref List<byte> counts)
		{
			int number = 0;
			while (!reader.EOF)
			{
				number++;
				if (reader.IsStartElement("PatternCount" + number))
				{
					counts.Add((byte)reader.ReadElementContentAsInt());
				}
				else
				{
					reader.Skip();
				}
			}
			reader.Read();
		}

		/// <summary>
		/// This overload is chosen for a list of points. It appends one point per Hole child, read
		/// through ReadPoint3D from that child's own subtree reader; an empty Hole adds
		/// default(zDL_3DPoint). The list is not passed by ref because it is only added to in
		/// place.
		/// </summary>
		private static void ReadHolePointList(ref XmlReader reader, List<Geometry.zDL_3DPoint> points)
		{
			while (!reader.EOF)
			{
				if (reader.IsStartElement("Hole"))
				{
					bool isEmpty = reader.IsEmptyElement;
					XmlReader subReader = reader.ReadSubtree();
					subReader.Read();
					subReader.Read();
					Geometry.zDL_3DPoint point = default(Geometry.zDL_3DPoint);
					ReadPoint3D(ref subReader, ref point);
					points.Add(point);
					// For an empty Hole the outer reader is still on the element, and this Skip
					// moves past it so the loop does not meet it again.
					if (isEmpty)
					{
						reader.Skip();
					}
				}
				else
				{
					reader.Skip();
				}
			}
			reader.Read();
		}

		/// <summary>
		/// This overload is chosen by the PartsEx_Hole element type of the list. It matches
		/// PartsEx_Hole children and fills each new record through ReadPartsExHole.
		/// </summary>
		private static void ReadHolePointList(ref XmlReader reader, List<MasterDataStore.Records.PartsEx_Hole> holes)
		{
			while (!reader.EOF)
			{
				if (reader.IsStartElement("PartsEx_Hole"))
				{
					bool isEmpty = reader.IsEmptyElement;
					XmlReader subReader = reader.ReadSubtree();
					subReader.Read();
					subReader.Read();
					MasterDataStore.Records.PartsEx_Hole hole = new MasterDataStore.Records.PartsEx_Hole();
					ReadPartsExHole(ref subReader, hole);
					holes.Add(hole);
					if (isEmpty)
					{
						reader.Skip();
					}
				}
				else
				{
					reader.Skip();
				}
			}
			reader.Read();
		}

		/// <summary>
		/// Fills one PartsEx_Data from its child elements and uses no state of the class. The Point
		/// child holds a run of X, Y and Z elements that ReadPointArray writes into the existing
		/// data.Point array. That array must therefore already be allocated with enough slots
		/// before this method runs.
		/// </summary>
		private static void ReadPartsExData(ref XmlReader reader, ref MasterDataStore.Records.PartsEx_Data data)
		{
			while (!reader.EOF)
			{
				if (reader.IsStartElement("ID"))
				{
					data.ID = reader.ReadElementContentAsInt();
				}
				else if (reader.IsStartElement("PartsType"))
				{
					data.PartsType = (MasterDataStore.Enums.PartsEx.PartsType)reader.ReadElementContentAsInt();
				}
				else if (reader.IsStartElement("PartsID"))
				{
					data.PartsID = reader.ReadElementContentAsInt();
				}
				else if (reader.IsStartElement("PartsGUID"))
				{
					data.PartsGUID = reader.ReadElementContentAsString();
				}
				else if (reader.IsStartElement("WeldMethodID"))
				{
					data.WeldMethodID = reader.ReadElementContentAsInt();
				}
				else if (reader.IsStartElement("WeldLen"))
				{
					data.WeldLen = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("Kind"))
				{
					data.Kind = (MasterDataStore.Enums.PartsEx.Kind)reader.ReadElementContentAsInt();
				}
				else if (reader.IsStartElement("NewFlg"))
				{
					// NewFlg is read in XML boolean form, so true, false, 1 and 0 are accepted.
					data.NewFlg = reader.ReadElementContentAsBoolean();
				}
				else if (reader.IsStartElement("Point"))
				{
					// A separate subtree reader keeps ReadPointArray's EOF loop inside the Point
					// element; afterwards the Read below moves this reader past Point's closing
					// tag.
					XmlReader subReader = reader.ReadSubtree();
					subReader.Read();
					subReader.Read();
					ReadPointArray(ref subReader, ref data.Point);
					reader.Read();
				}
				else
				{
					reader.Skip();
				}
			}
			reader.Read();
		}

		/// <summary>
		/// Writes each recognised child of a material element into the Material passed by ref, with
		/// no bzMatExpanded check and no lookup. ReadPartsGroup and ReadPartsExMaterial call it for
		/// their nested BzMat elements. Shape and Seam are narrowed the same way as in the joint
		/// reader.
		/// </summary>
		private static void ReadMaterial(ref XmlReader reader, ref SteelFrame.BarModel.BarTypes.Material material)
		{
			while (!reader.EOF)
			{
				if (reader.IsStartElement("Kind"))
				{
					material.Kind = reader.ReadElementContentAsInt();
				}
				else if (reader.IsStartElement("Shape"))
				{
					material.Shape = (SteelFrame.BarModel.BarEnums.Shape)((short)reader.ReadElementContentAsInt());
				}
				else if (reader.IsStartElement("WH"))
				{
					material.WH = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("FH"))
				{
					material.FH = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("WT"))
				{
					material.WT = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("FT"))
				{
					material.FT = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("Size"))
				{
					material.Size = reader.ReadElementContentAsString();
				}
				else if (reader.IsStartElement("StdF"))
				{
					material.StdF = reader.ReadElementContentAsInt();
				}
				else if (reader.IsStartElement("StdW"))
				{
					material.StdW = reader.ReadElementContentAsInt();
				}
				else if (reader.IsStartElement("R1"))
				{
					material.R1 = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("R2"))
				{
					material.R2 = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("R3"))
				{
					material.R3 = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("UnitMass"))
				{
					material.UnitMass = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("UnitArea"))
				{
					material.UnitArea = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("Seam"))
				{
					material.Seam = (byte)reader.ReadElementContentAsInt();
				}
				else
				{
					reader.Skip();
				}
			}
			reader.Read();
		}

		/// <summary>
		/// Sets X, Y and Z of the referenced point from children with those names. An axis that is
		/// missing keeps whatever the caller passed in, which for the callers in this document is
		/// default(zDL_3DPoint).
		/// </summary>
		private static void ReadPoint3D(ref XmlReader reader, ref Geometry.zDL_3DPoint point)
		{
			while (!reader.EOF)
			{
				if (reader.IsStartElement("X"))
				{
					point.X = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("Y"))
				{
					point.Y = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("Z"))
				{
					point.Z = reader.ReadElementContentAsDouble();
				}
				else
				{
					reader.Skip();
				}
			}
			reader.Read();
		}

		/// <summary>
		/// Fills a PartsEx_Hole from its children. The Dia element is stored as Diameter3, while
		/// ReadPartsExHoleMat maps the same element name to Diameter4, so the two hole records keep
		/// their diameter in different fields.
		/// </summary>
		private static void ReadPartsExHole(ref XmlReader reader, MasterDataStore.Records.PartsEx_Hole hole)
		{
			while (!reader.EOF)
			{
				if (reader.IsStartElement("Shape"))
				{
					hole.Shape = (MasterDataStore.Enums.PartsEx.HoleShape)reader.ReadElementContentAsInt();
				}
				else if (reader.IsStartElement("PosX"))
				{
					hole.Pos.X = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("PosY"))
				{
					hole.Pos.Y = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("Dia"))
				{
					hole.Diameter3 = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("Width"))
				{
					hole.Width = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("VectorX"))
				{
					hole.Vector.X = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("VectorY"))
				{
					hole.Vector.Y = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("CornerR"))
				{
					hole.CornerR = reader.ReadElementContentAsDouble();
				}
				else
				{
					reader.Skip();
				}
			}
			reader.Read();
		}

		/// <summary>
		/// This overload is chosen for PartsEx_HoleMat lists. It creates one record per
		/// PartsEx_HoleMat child, fills it through ReadPartsExHoleMat, and uses the same
		/// empty-element Skip as the other list readers.
		/// </summary>
		private static void ReadHolePointList(ref XmlReader reader, List<MasterDataStore.Records.PartsEx_HoleMat> holes)
		{
			while (!reader.EOF)
			{
				if (reader.IsStartElement("PartsEx_HoleMat"))
				{
					bool isEmpty = reader.IsEmptyElement;
					XmlReader subReader = reader.ReadSubtree();
					subReader.Read();
					subReader.Read();
					MasterDataStore.Records.PartsEx_HoleMat hole = new MasterDataStore.Records.PartsEx_HoleMat();
					ReadPartsExHoleMat(ref subReader, hole);
					holes.Add(hole);
					if (isEmpty)
					{
						reader.Skip();
					}
				}
				else
				{
					reader.Skip();
				}
			}
			reader.Read();
		}

		/// <summary>
		/// Extends the plain hole layout with FaceNo and with the Pos_ShapeYen and Vector_ShapeYen
		/// triples, each read axis by axis from separate X, Y and Z elements. FaceNo goes through
		/// the same byte cast as Seam.
		/// </summary>
		private static void ReadPartsExHoleMat(ref XmlReader reader, MasterDataStore.Records.PartsEx_HoleMat hole)
		{
			while (!reader.EOF)
			{
				if (reader.IsStartElement("FaceNo"))
				{
					hole.FaceNo = (byte)reader.ReadElementContentAsInt();
				}
				else if (reader.IsStartElement("PosX"))
				{
					hole.Pos.X = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("PosY"))
				{
					hole.Pos.Y = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("Pos_ShapeYenX"))
				{
					hole.Pos_ShapeYen.X = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("Pos_ShapeYenY"))
				{
					hole.Pos_ShapeYen.Y = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("Pos_ShapeYenZ"))
				{
					hole.Pos_ShapeYen.Z = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("Shape"))
				{
					hole.Shape = (MasterDataStore.Enums.PartsEx.HoleShape)reader.ReadElementContentAsInt();
				}
				else if (reader.IsStartElement("Dia"))
				{
					hole.Diameter4 = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("Width"))
				{
					hole.Width = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("VectorX"))
				{
					hole.Vector.X = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("VectorY"))
				{
					hole.Vector.Y = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("Vector_ShapeYenX"))
				{
					hole.Vector_ShapeYen.X = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("Vector_ShapeYenY"))
				{
					hole.Vector_ShapeYen.Y = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("Vector_ShapeYenZ"))
				{
					hole.Vector_ShapeYen.Z = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("CornerR"))
				{
					hole.CornerR = reader.ReadElementContentAsDouble();
				}
				else
				{
					reader.Skip();
				}
			}
			reader.Read();
		}

		/// <summary>
		/// Writes a flat run of X, Y and Z children into consecutive slots of an existing array.
		/// With X1 Y1 Z1 X2 Y2 Z2, the first triple goes to points[0] and the second to points[1].
		/// If a point lacks its Z, the next point's X and Y land in the same slot. More points than
		/// slots throws IndexOutOfRangeException, and fewer points leave the remaining slots
		/// untouched.
		/// </summary>
		private static void ReadPointArray(ref XmlReader reader, ref Geometry.zDL_3DPoint[] points)
		{
			int index = 0;
			while (!reader.EOF)
			{
				if (reader.IsStartElement("X"))
				{
					points[index].X = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("Y"))
				{
					points[index].Y = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("Z"))
				{
					points[index].Z = reader.ReadElementContentAsDouble();
					// Z closes a point, so this is the only place the index moves on.
					index++;
				}
				else
				{
					reader.Skip();
				}
			}
			reader.Read();
		}

		/// <summary>
		/// Stores the Min point in points[0] and the Max point in points[1], so the array needs at
		/// least two slots. A missing Min or Max leaves that slot as it was, and a repeated one
		/// overwrites the earlier value.
		/// </summary>
		private static void ReadMinMaxPoints(ref XmlReader reader, ref Geometry.zDL_3DPoint[] points)
		{
			while (!reader.EOF)
			{
				if (reader.IsStartElement("Min"))
				{
					XmlReader minReader = reader.ReadSubtree();
					minReader.Read();
					minReader.Read();
					Geometry.zDL_3DPoint minPoint = default(Geometry.zDL_3DPoint);
					ReadPoint3D(ref minReader, ref minPoint);
					// No outer Read follows the sub-reader here; Min's closing tag is consumed by
					// the Skip branch on the next pass.
					points[0] = minPoint;
				}
				else if (reader.IsStartElement("Max"))
				{
					XmlReader maxReader = reader.ReadSubtree();
					maxReader.Read();
					maxReader.Read();
					Geometry.zDL_3DPoint maxPoint = default(Geometry.zDL_3DPoint);
					ReadPoint3D(ref maxReader, ref maxPoint);
					points[1] = maxPoint;
				}
				else
				{
					reader.Skip();
				}
			}
			reader.Read();
		}

		/// <summary>
		/// Builds a new list of PartsEx_Assist from the Assist children. As an out parameter the
		/// list is always created here, so the caller's previous list is replaced rather than
		/// extended, and with no Assist children it comes back empty.
		/// </summary>
		private static void ReadAssistList(ref XmlReader reader, out List<MasterDataStore.Records.PartsEx_Assist> assists)
		{
			assists = new List<MasterDataStore.Records.PartsEx_Assist>();
			while (!reader.EOF)
			{
				if (reader.IsStartElement("Assist"))
				{
					bool isEmpty = reader.IsEmptyElement;
					XmlReader subReader = reader.ReadSubtree();
					subReader.Read();
					subReader.Read();
					MasterDataStore.Records.PartsEx_Assist assist;
					ReadAssist(ref subReader, out assist);
					assists.Add(assist);
					if (isEmpty)
					{
						reader.Skip();
					}
				}
				else
				{
					reader.Skip();
				}
			}
			reader.Read();
		}

		/// <summary>
		/// Creates a new PartsEx_Assist and fills its ID from the AssistID element and the Ps and
		/// Pe points of its Line, one coordinate per element.
		/// </summary>
		private static void ReadAssist(ref XmlReader reader, out MasterDataStore.Records.PartsEx_Assist assist)
		{
			assist = new MasterDataStore.Records.PartsEx_Assist();
			while (!reader.EOF)
			{
				if (reader.IsStartElement("AssistID"))
				{
					assist.ID = reader.ReadElementContentAsInt();
				}
				else if (reader.IsStartElement("PsX"))
				{
					assist.Line.Ps.X = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("PsY"))
				{
					assist.Line.Ps.Y = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("PsZ"))
				{
					assist.Line.Ps.Z = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("PeX"))
				{
					assist.Line.Pe.X = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("PeY"))
				{
					assist.Line.Pe.Y = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("PeZ"))
				{
					assist.Line.Pe.Z = reader.ReadElementContentAsDouble();
				}
				else
				{
					reader.Skip();
				}
			}
			reader.Read();
		}

		/// <summary>
		/// Builds a new list of PartsEx_PartsGroup, one per PartsGroup child, passing matData on to
		/// ReadPartsGroup for each one; with no such children the list is empty.
		/// </summary>
		private static void ReadPartsGroupList(zLNMatData matData, ref XmlReader reader, out List<MasterDataStore.Records.PartsEx_PartsGroup> groups)
		{
			groups = new List<MasterDataStore.Records.PartsEx_PartsGroup>();
			while (!reader.EOF)
			{
				if (reader.IsStartElement("PartsGroup"))
				{
					bool isEmpty = reader.IsEmptyElement;
					XmlReader subReader = reader.ReadSubtree();
					subReader.Read();
					subReader.Read();
					MasterDataStore.Records.PartsEx_PartsGroup group;
					ReadPartsGroup(matData, ref subReader, out group);
					groups.Add(group);
					if (isEmpty)
					{
						reader.Skip();
					}
				}
				else
				{
					reader.Skip();
				}
			}
			reader.Read();
		}

		/// <summary>
		/// Fills a new PartsEx_PartsGroup from scalar children and four nested ones, Color, BzMat,
		/// PartsIndex and AsstID, each read through its own subtree reader. Unlike the joint and
		/// beam readers, this method reads BzMatID and BzMat whenever they are present, independent
		/// of bzMatExpanded, and parses BzMat inline with ReadMaterial instead of looking it up.
		/// </summary>
		private static void ReadPartsGroup(zLNMatData matData, ref XmlReader reader, out MasterDataStore.Records.PartsEx_PartsGroup group)
		{
			group = new MasterDataStore.Records.PartsEx_PartsGroup();
			while (!reader.EOF)
			{
				if (reader.IsStartElement("Name"))
				{
					group.Name = reader.ReadElementContentAsString();
				}
				else if (reader.IsStartElement("Color"))
				{
					XmlReader colorReader = reader.ReadSubtree();
					colorReader.Read();
					colorReader.Read();
					// No outer Read follows Color; its closing tag is stepped over by the Skip
					// branch on the next pass, whereas BzMat, PartsIndex and AsstID each advance
					// the outer reader explicitly.
					ReadColor(ref colorReader, out group.Color);
				}
				else if (reader.IsStartElement("BzMatID"))
				{
					group.BzMatID = reader.ReadElementContentAsInt();
				}
				else if (reader.IsStartElement("BzMat"))
				{
					XmlReader materialReader = reader.ReadSubtree();
					materialReader.Read();
					materialReader.Read();
					ReadMaterial(ref materialReader, ref group.BzMat);
					// Moves past BzMat's closing tag so the loop resumes at the next sibling.
					reader.Read();
				}
				else if (reader.IsStartElement("Length"))
				{
					group.Length = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("PartsIndex"))
				{
					XmlReader indexReader = reader.ReadSubtree();
					indexReader.Read();
					indexReader.Read();
					// Collects the Index children, as integers, into group.PartsIndex.
					ReadIntList(ref indexReader, out group.PartsIndex);
					reader.Read();
				}
				else if (reader.IsStartElement("AsstID"))
				{
					XmlReader idReader = reader.ReadSubtree();
					idReader.Read();
					idReader.Read();
					ReadIds(ref idReader, out group.AsstID);
					reader.Read();
				}
				else
				{
					reader.Skip();
				}
			}
			reader.Read();
		}

		/// <summary>
		/// Returns a new list with one DimAngle per DimAngle child, using the same sub-reader and
		/// empty-element handling as the other list readers.
		/// </summary>
		private static void ReadDimAngleList(ref XmlReader reader, out List<MasterDataStore.Records.DimAngle> angles)
		{
			angles = new List<MasterDataStore.Records.DimAngle>();
			while (!reader.EOF)
			{
				if (reader.IsStartElement("DimAngle"))
				{
					bool isEmpty = reader.IsEmptyElement;
					XmlReader subReader = reader.ReadSubtree();
					subReader.Read();
					subReader.Read();
					MasterDataStore.Records.DimAngle angle;
					ReadDimAngle(ref subReader, out angle);
					angles.Add(angle);
					if (isEmpty)
					{
						reader.Skip();
					}
				}
				else
				{
					reader.Skip();
				}
			}
			reader.Read();
		}

		/// <summary>
		/// Builds a new list of PartsEx_Material, one per child; the child element is named
		/// PartsMaterial, not PartsEx_Material.
		/// </summary>
		private static void ReadPartsExMaterialList(ref XmlReader reader, out List<MasterDataStore.Records.PartsEx_Material> materials)
		{
			materials = new List<MasterDataStore.Records.PartsEx_Material>();
			while (!reader.EOF)
			{
				if (reader.IsStartElement("PartsMaterial"))
				{
					bool isEmpty = reader.IsEmptyElement;
					XmlReader subReader = reader.ReadSubtree();
					subReader.Read();
					subReader.Read();
					MasterDataStore.Records.PartsEx_Material material;
					ReadPartsExMaterial(ref subReader, out material);
					materials.Add(material);
					if (isEmpty)
					{
						reader.Skip();
					}
				}
				else
				{
					reader.Skip();
				}
			}
			reader.Read();
		}

		/// <summary>
		/// Fills a new PartsEx_Material. The nested BzMat element goes through ReadMaterial into
		/// BaseMaterial, and BzMatID is stored alongside it without any lookup, so the two values
		/// are not checked against each other.
		/// </summary>
		private static void ReadPartsExMaterial(ref XmlReader reader, out MasterDataStore.Records.PartsEx_Material material)
		{
			material = new MasterDataStore.Records.PartsEx_Material();
			while (!reader.EOF)
			{
				if (reader.IsStartElement("ID"))
				{
					material.ID = reader.ReadElementContentAsInt();
				}
				else if (reader.IsStartElement("Name"))
				{
					material.Name = reader.ReadElementContentAsString();
				}
				else if (reader.IsStartElement("BzMatID"))
				{
					material.BzMatID = reader.ReadElementContentAsInt();
				}
				else if (reader.IsStartElement("BzMat"))
				{
					XmlReader subReader = reader.ReadSubtree();
					subReader.Read();
					subReader.Read();
					ReadMaterial(ref subReader, ref material.BaseMaterial);
					reader.Read();
				}
				else if (reader.IsStartElement("Length"))
				{
					material.Length = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("MatBasis"))
				{
					material.MatBasis = (MasterDataStore.Enums.PartsEx.MatBasis)reader.ReadElementContentAsInt();
				}
				else if (reader.IsStartElement("Set"))
				{
					// Set is narrowed to byte before the MaterialSet cast; in an unchecked context
					// only the low 8 bits survive.
					material.Set = (zLNSFDLiner.Enums.MaterialSet)((byte)reader.ReadElementContentAsInt());
				}
				else if (reader.IsStartElement("SlantStartF"))
				{
					material.SlantStartF = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("SlantStartW"))
				{
					material.SlantStartW = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("SlantEndF"))
				{
					material.SlantEndF = reader.ReadElementContentAsDouble();
				}
				else if (reader.IsStartElement("SlantEndW"))
				{
					material.SlantEndW = reader.ReadElementContentAsDouble();
				}
				else
				{
					reader.Skip();
				}
			}
			reader.Read();
		}

		/// <summary>
		/// Casts Dimension to the XYZ enum and reads Angle as a double; any other child is skipped,
		/// and an empty element leaves the new record's defaults.
		/// </summary>
		private static void ReadDimAngle(ref XmlReader reader, out MasterDataStore.Records.DimAngle angle)
		{
			angle = new MasterDataStore.Records.DimAngle();
			while (!reader.EOF)
			{
				if (reader.IsStartElement("Dimension"))
				{
					angle.Dimension = (MasterDataStore.Enums.PartsEx.XYZ)reader.ReadElementContentAsInt();
				}
				else if (reader.IsStartElement("Angle"))
				{
					angle.Angle = reader.ReadElementContentAsDouble();
				}
				else
				{
					reader.Skip();
				}
			}
			reader.Read();
		}
	}
}
