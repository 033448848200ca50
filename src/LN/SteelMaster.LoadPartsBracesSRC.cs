/*
 * Reads steel master data from XML files in a given folder into SteelMaster's lists: parts, four
 * kinds of sheet input, braces and SRC columns. Each loader steps inside the Root element and
 * hands each matching record to a subtree reader limited to that record. That reader maps child
 * elements by name onto a fresh model object and skips unknown ones. Nested collections go through
 * helpers that take the reader by ref and move it past what they consumed. After each record the
 * loader raises its maximum-ID field to the highest ID seen and stamps a 1-based OrderNo in file
 * order. Material IDs are resolved only while materialData is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace LN
{
    public partial class SteelMaster
    {
        /// <summary>
        /// Appends every MstParts record of the parts file to parts. The file name comes from
        /// GetPartsFileName and is joined to folder.ToString() with no separator, so the folder
        /// text must end with one: folder "data/" gives "data/" followed by the name, while "data"
        /// would run the two together. The list is appended to, never cleared, and MaxPartsId is
        /// only raised. A second call therefore adds every record again.
        /// </summary>
        private void LoadParts(object folder)
        {
            // Counts records in file order. It is incremented before it is stored, so the first
            // record gets OrderNo 1.
            int intOrderNo = 0;
            XmlReader xmlReader = XmlReader.Create(folder.ToString() + this.GetPartsFileName());
            // Consumes the Root start tag. ReadStartElement throws XmlException if the first
            // content element is not Root, so a file with another root fails here before any
            // record is added.
            xmlReader.ReadStartElement("Root");
            // Walks the whole document. Anything that is not an MstParts start tag, including
            // whitespace, end tags and other elements, is stepped over one node at a time.
            while (!xmlReader.EOF)
            {
                if (!xmlReader.IsStartElement("MstParts"))
                {
                    xmlReader.Read();
                    continue;
                }
                clsPartsIn item = new clsPartsIn();
                // The subtree reader shares the file position but reports EOF at the end of this
                // MstParts element, so the inner loop cannot run into the next record. Once it is
                // exhausted, the outer reader is left on this record's end tag, and the
                // non-matching branch above steps past it.
                XmlReader reader = xmlReader.ReadSubtree();
                // The first Read lands on the MstParts start tag itself and the second moves to
                // its first child node. IsStartElement then skips any whitespace before it
                // compares names.
                reader.Read();
                reader.Read();
                // Each branch consumes its whole element: ReadElementContentAs* reads the text and
                // moves past the end tag, and the helpers are handed the reader to move on.
                // ReadElementContentAsInt and ReadElementContentAsDouble throw if the text is not
                // a valid number. That exception ends the load, and the records already added stay
                // in the list.
                while (!reader.EOF)
                {
                    if (reader.IsStartElement("ID"))
                    {
                        item.ID = reader.ReadElementContentAsInt();
                    }
                    else if (reader.IsStartElement("ParentID"))
                    {
                        item.ParentID = reader.ReadElementContentAsInt();
                    }
                    else if (reader.IsStartElement("MakeFlg"))
                    {
                        // In an unchecked context the byte cast keeps only the low eight bits of
                        // the int, so 256 would be stored as 0. The same holds for every enum
                        // below that is read through a byte cast.
                        item.MakeFlg = (byte)reader.ReadElementContentAsInt();
                    }
                    else if (reader.IsStartElement("Name"))
                    {
                        item.Name = reader.ReadElementContentAsString();
                    }
                    else if (reader.IsStartElement("NickName"))
                    {
                        item.NickName = reader.ReadElementContentAsString();
                    }
                    else if (reader.IsStartElement("Kind"))
                    {
                        // The cast accepts any byte value, including values that match no Kind
                        // member. No range check is made here.
                        item.Kind = (SteelMaster.Enums.Parts.Kind)((byte)reader.ReadElementContentAsInt());
                    }
                    else if (reader.IsStartElement("BzMatID"))
                    {
                        item.BzMatID = reader.ReadElementContentAsInt();
                        // The lookup fills BzMatInfo.Material only when materialData exists.
                        // Otherwise Material keeps whatever the new item started with.
                        if (this.materialData != null)
                        {
                            this.materialData.Get(item.BzMatID, out item.BzMatInfo.Material);
                        }
                    }
                    else if (reader.IsStartElement("PLHeight"))
                    {
                        item.PLHeight = reader.ReadElementContentAsDouble();
                    }
                    else if (reader.IsStartElement("DMemo"))
                    {
                        item.DMemo = reader.ReadElementContentAsString();
                    }
                    else if (reader.IsStartElement("FldInt"))
                    {
                        // FldInt, FldByte and FldDbl are read by helpers that receive this
                        // record's reader by ref together with the field to fill.
                        this.ReadIntFields(ref reader, ref item.FldInt);
                    }
                    else if (reader.IsStartElement("FldByte"))
                    {
                        this.ReadByteFields(ref reader, ref item.FldByte);
                    }
                    else if (reader.IsStartElement("FldDbl"))
                    {
                        this.ReadDoubleFields(ref reader, ref item.FldDbl);
                    }
                    else if (reader.IsStartElement("MainSize"))
                    {
                        // MainSize also writes BzMatInfo.Material. Whichever of BzMatID and
                        // MainSize comes later in the record therefore decides the final material.
                        this.ReadMaterial(ref reader, ref item.BzMatInfo.Material);
                    }
                    else if (reader.IsStartElement("PatOut"))
                    {
                        item.PatOut = (SteelMaster.Enums.Parts.PatOut)((byte)reader.ReadElementContentAsInt());
                    }
                    else
                    {
                        // Unknown children are skipped whole, descendants included, so an extra
                        // element in the file does not stop the record from loading.
                        reader.Skip();
                    }
                }
                // MaxPartsId only grows. IDs 5, 2, 9 in file order raise it to 9 if it started
                // lower, and a starting value above every ID is kept.
                if (item.ID > this.MaxPartsId)
                {
                    this.MaxPartsId = item.ID;
                }
                // OrderNo follows file position, not ID: the same 5, 2, 9 file yields OrderNo 1,
                // 2, 3.
                intOrderNo++;
                item.OrderNo = intOrderNo;
                this.parts.Add(item);
            }
            // Releases the file. This line is reached only if every record was parsed without
            // throwing.
            xmlReader.Close();
        }

        /// <summary>
        /// Loads column sheet inputs from SKP-ShtInp_Col.Mst. This wrapper and the three below
        /// differ only in file name, record element name, and the maximum-ID field and list they
        /// fill.
        /// </summary>
        private void LoadSheetInputCols(object folder)
        {
            this.LoadSheetInputs(folder.ToString() + "SKP-ShtInp_Col.Mst", "MstSheetInputCol", ref this.MaxSheetColId, ref this.sheetColumns);
        }

        /// <summary>
        /// Shared loader for the four sheet-input files. maxId and list are passed by ref, so the
        /// caller's own fields are updated in place. Records are appended, never replaced, and
        /// maxId is only raised. path is used as given, which is why each wrapper builds it from
        /// the folder text plus the file name. Records follow the same subtree pattern as
        /// LoadParts, and a FloorMstTbl child becomes a list through ReadFloorMstTableList.
        /// </summary>
        private void LoadSheetInputs(string path, string elementName, ref int maxId, ref List<SteelMaster.Models.SheetInput> list)
        {
            XmlReader xmlReader = XmlReader.Create(path);
            // Gives each record its position in this file, starting at 1. Each call starts a fresh
            // count.
            int intOrderNo = 0;
            xmlReader.ReadStartElement("Root");
            while (!xmlReader.EOF)
            {
                // Only the elementName passed by the wrapper counts as a record. Records meant for
                // another sheet-input kind, if present, are stepped over.
                if (!xmlReader.IsStartElement(elementName))
                {
                    xmlReader.Read();
                    continue;
                }
                SteelMaster.Models.SheetInput item = new SteelMaster.Models.SheetInput();
                // Limits the inner loop to this record, as in LoadParts.
                XmlReader reader = xmlReader.ReadSubtree();
                // These two Reads move from before the record to its start tag and then to its
                // first child.
                reader.Read();
                reader.Read();
                while (!reader.EOF)
                {
                    if (reader.IsStartElement("ID"))
                    {
                        item.ID = reader.ReadElementContentAsInt();
                    }
                    else if (reader.IsStartElement("ParentID"))
                    {
                        item.ParentID = reader.ReadElementContentAsInt();
                    }
                    else if (reader.IsStartElement("MakeFlg"))
                    {
                        item.MakeFlg = (byte)reader.ReadElementContentAsInt();
                    }
                    else if (reader.IsStartElement("Name"))
                    {
                        item.Name = reader.ReadElementContentAsString();
                    }
                    else if (reader.IsStartElement("NickName"))
                    {
                        item.NickName = reader.ReadElementContentAsString();
                    }
                    else if (reader.IsStartElement("DMemo"))
                    {
                        item.DMemo = reader.ReadElementContentAsString();
                    }
                    else if (reader.IsStartElement("FloorMstTbl"))
                    {
                        // The helper always assigns a new list. If a record holds two FloorMstTbl
                        // elements, only the last one is kept.
                        this.ReadFloorMstTableList(ref reader, out item.FloorMasterTable);
                    }
                    else
                    {
                        // Unknown children of a sheet-input record are skipped with their whole
                        // content.
                        reader.Skip();
                    }
                }
                // As with parts, maxId rises to the largest ID seen and is never lowered. A file
                // whose IDs are 3 and 8 leaves the caller's field at 8 unless it was already
                // higher.
                if (item.ID > maxId)
                {
                    maxId = item.ID;
                }
                intOrderNo++;
                item.OrderNo = intOrderNo;
                list.Add(item);
            }
            xmlReader.Close();
        }

        /// <summary>
        /// Collects each FlrMstTblOne child of a FloorMstTbl element into a new list, in file
        /// order, and skips other children. An element with no FlrMstTblOne children yields an
        /// empty list, never null.
        /// </summary>
        private void ReadFloorMstTableList(ref XmlReader parent, out List<SteelMaster.Models.SheetInput_FloorMstTbl> result)
        {
            result = new List<SteelMaster.Models.SheetInput_FloorMstTbl>();
            // The subtree keeps this loop inside FloorMstTbl. The entry helper is given this
            // subtree reader, not the caller's, so its closing Read moves this reader past each
            // FlrMstTblOne.
            XmlReader xmlReader = parent.ReadSubtree();
            xmlReader.Read();
            xmlReader.Read();
            while (!xmlReader.EOF)
            {
                if (xmlReader.IsStartElement("FlrMstTblOne"))
                {
                    SteelMaster.Models.SheetInput_FloorMstTbl item;
                    this.ReadFloorMstTable(ref xmlReader, out item);
                    result.Add(item);
                    // continue is needed because ReadFloorMstTable has already moved past the
                    // entry. Falling through to Skip would throw away the node that follows, which
                    // may be the next entry.
                    continue;
                }
                xmlReader.Skip();
            }
            // Moves the caller's reader off the FloorMstTbl end tag it was left on, so the
            // caller's next name test looks at the following sibling.
            parent.Read();
        }

        /// <summary>
        /// Reads one FlrMstTblOne entry: ID_Mst goes to MasterId and ID_Floor to ID_Floor. Anything
        /// else is skipped, and a missing element leaves its field at the value the new object
        /// starts with.
        /// </summary>
        private void ReadFloorMstTable(ref XmlReader parent, out SteelMaster.Models.SheetInput_FloorMstTbl result)
        {
            result = new SteelMaster.Models.SheetInput_FloorMstTbl();
            XmlReader xmlReader = parent.ReadSubtree();
            xmlReader.Read();
            xmlReader.Read();
            while (!xmlReader.EOF)
            {
                if (xmlReader.IsStartElement("ID_Mst"))
                {
                    result.MasterId = xmlReader.ReadElementContentAsInt();
                }
                else if (xmlReader.IsStartElement("ID_Floor"))
                {
                    result.ID_Floor = xmlReader.ReadElementContentAsInt();
                }
                else
                {
                    xmlReader.Skip();
                }
            }
            // Advances the list reader past this entry's end tag. ReadFloorMstTableList depends on
            // this before it continues its loop.
            parent.Read();
        }

        /// <summary>
        /// Same as LoadSheetInputCols, for SKP-ShtInp_Grd.Mst, filling sheetGirders and
        /// MaxSheetGrdId.
        /// </summary>
        private void LoadSheetInputGrd(object folder)
        {
            this.LoadSheetInputs(folder.ToString() + "SKP-ShtInp_Grd.Mst", "MstSheetInputGrd", ref this.MaxSheetGrdId, ref this.sheetGirders);
        }

        /// <summary>
        /// Same as LoadSheetInputCols, for SKP-ShtInp_Post.Mst, filling sheetPosts and
        /// MaxSheetPostId.
        /// </summary>
        private void LoadSheetInputPost(object folder)
        {
            this.LoadSheetInputs(folder.ToString() + "SKP-ShtInp_Post.Mst", "MstSheetInputPost", ref this.MaxSheetPostId, ref this.sheetPosts);
        }

        /// <summary>
        /// Same as LoadSheetInputCols, for SKP-ShtInp_Beam.Mst, filling sheetBeams and
        /// MaxSheetBeamId.
        /// </summary>
        private void LoadSheetInputBeam(object folder)
        {
            this.LoadSheetInputs(folder.ToString() + "SKP-ShtInp_Beam.Mst", "MstSheetInputBeam", ref this.MaxSheetBeamId, ref this.sheetBeams);
        }

        /// <summary>
        /// Appends each MstBrace record of SKP-Brace.Mst to braces. A brace has a main material, a
        /// left side, an optional right side and a top-bottom material; each material is looked up
        /// in materialData when it is set. Once the children are read, a missing right side is
        /// built from the left and the filler center is forced to the main center. ApplyMatHanch
        /// then runs on three sides with the file's DataVersion, and DataVersion is finally set to
        /// 1.
        /// </summary>
        private void LoadBraces(object folder)
        {
            int intOrderNo = 0;
            XmlReader xmlReader = XmlReader.Create(folder.ToString() + "SKP-Brace.Mst");
            xmlReader.ReadStartElement("Root");
            while (!xmlReader.EOF)
            {
                if (!xmlReader.IsStartElement("MstBrace"))
                {
                    xmlReader.Read();
                    continue;
                }
                SteelMaster.Models.Brace brace = new SteelMaster.Models.Brace();
                // Set only when a BraceR element is seen, and it decides below whether RightSide
                // comes from the file or from LeftSide. It is declared inside the loop, so one
                // brace's flag does not carry over to the next.
                bool blnHasRightSide = false;
                XmlReader reader = xmlReader.ReadSubtree();
                reader.Read();
                reader.Read();
                while (!reader.EOF)
                {
                    if (reader.IsStartElement("ID"))
                    {
                        brace.ID = reader.ReadElementContentAsInt();
                    }
                    else if (reader.IsStartElement("ParentID"))
                    {
                        brace.ParentID = reader.ReadElementContentAsInt();
                    }
                    else if (reader.IsStartElement("MakeFlg"))
                    {
                        brace.MakeFlg = (byte)reader.ReadElementContentAsInt();
                    }
                    else if (reader.IsStartElement("Name"))
                    {
                        brace.Name = reader.ReadElementContentAsString();
                    }
                    else if (reader.IsStartElement("NickName"))
                    {
                        brace.NickName = reader.ReadElementContentAsString();
                    }
                    else if (reader.IsStartElement("Kind"))
                    {
                        brace.Kind = (SteelMaster.Enums.Brace.Kind)((byte)reader.ReadElementContentAsInt());
                    }
                    else if (reader.IsStartElement("BzMatID"))
                    {
                        // The ID is kept in MaterialId while the main material is looked up.
                        // MainSize writes the same Material field, so the later of the two in the
                        // record wins.
                        brace.MaterialId = reader.ReadElementContentAsInt();
                        if (this.materialData != null)
                        {
                            this.materialData.Get(brace.MaterialId, out brace.BzMatInfo.Material);
                        }
                    }
                    else if (reader.IsStartElement("MatCenter"))
                    {
                        // MatCenter sets the main center, which the filler center is later forced
                        // to match.
                        brace.BzMatInfo.Center = reader.ReadElementContentAsDouble();
                    }
                    else if (reader.IsStartElement("MatBzSpan"))
                    {
                        brace.BzMatInfo.BzSpan = reader.ReadElementContentAsDouble();
                    }
                    else if (reader.IsStartElement("MatFillerID"))
                    {
                        brace.BzMatInfo.FillerID = reader.ReadElementContentAsInt();
                    }
                    else if (reader.IsStartElement("MatPair"))
                    {
                        brace.BzMatInfo.Pair = (SteelFrame.BarModel.BarEnums.Pair)((byte)reader.ReadElementContentAsInt());
                        // The raw byte is cast first and then normalized in place by
                        // NormalizePair, so a Pair read from the file is never stored without that
                        // step. The left side's L_MatPair gets the same treatment.
                        this.NormalizePair(ref brace.BzMatInfo.Pair);
                    }
                    else if (reader.IsStartElement("ID_Joint"))
                    {
                        brace.ID_Joint = reader.ReadElementContentAsInt();
                    }
                    else if (reader.IsStartElement("L2Type"))
                    {
                        brace.Combi.L2Type = (SteelMaster.Enums.Brace.L2Type)((byte)reader.ReadElementContentAsInt());
                    }
                    else if (reader.IsStartElement("FillerFitPos"))
                    {
                        brace.Combi.FilFitPos = (SteelMaster.Enums.Brace.FilFitPos)((byte)reader.ReadElementContentAsInt());
                    }
                    else if (reader.IsStartElement("FillerFitKind"))
                    {
                        brace.Combi.FilFitKind = (SteelMaster.Enums.Parts.FilKind)((byte)reader.ReadElementContentAsInt());
                    }
                    else if (reader.IsStartElement("ID_Filler"))
                    {
                        brace.Combi.FillerId = reader.ReadElementContentAsInt();
                    }
                    else if (reader.IsStartElement("DMemo"))
                    {
                        brace.DMemo = reader.ReadElementContentAsString();
                    }
                    else if (reader.IsStartElement("L_BzMatID"))
                    {
                        // L_BzMatID and L_Size both write LeftSide.BzMatInfo.Material, so the
                        // later element wins, just as for the main material.
                        brace.LeftSide.MaterialId = reader.ReadElementContentAsInt();
                        if (this.materialData != null)
                        {
                            this.materialData.Get(brace.LeftSide.MaterialId, out brace.LeftSide.BzMatInfo.Material);
                        }
                    }
                    else if (reader.IsStartElement("L_MatCenter"))
                    {
                        brace.LeftSide.BzMatInfo.Center = reader.ReadElementContentAsDouble();
                    }
                    else if (reader.IsStartElement("L_MatBzSpan"))
                    {
                        brace.LeftSide.BzMatInfo.BzSpan = reader.ReadElementContentAsDouble();
                    }
                    else if (reader.IsStartElement("L_MatPair"))
                    {
                        brace.LeftSide.BzMatInfo.Pair = (SteelFrame.BarModel.BarEnums.Pair)((byte)reader.ReadElementContentAsInt());
                        this.NormalizePair(ref brace.LeftSide.BzMatInfo.Pair);
                    }
                    else if (reader.IsStartElement("L_ID_Stiffner"))
                    {
                        brace.LeftSide.ID_Stiffner = reader.ReadElementContentAsInt();
                    }
                    else if (reader.IsStartElement("L_HchType"))
                    {
                        // The left-side haunch and rib values are copied straight from the file.
                        // No values are derived from one another at this stage.
                        brace.LeftSide.HchType = (SteelMaster.Enums.Brace.HchType)((byte)reader.ReadElementContentAsInt());
                    }
                    else if (reader.IsStartElement("L_Hch_CutKind"))
                    {
                        brace.LeftSide.Hch_CutKind = (SteelMaster.Enums.Brace.HchCutKind)((byte)reader.ReadElementContentAsInt());
                    }
                    else if (reader.IsStartElement("L_Hch_Angle"))
                    {
                        brace.LeftSide.Hch_Angle = reader.ReadElementContentAsDouble();
                    }
                    else if (reader.IsStartElement("L_Hch_Pos"))
                    {
                        brace.LeftSide.Hch_Pos = reader.ReadElementContentAsDouble();
                    }
                    else if (reader.IsStartElement("L_Hch_VDistKind"))
                    {
                        brace.LeftSide.Hch_VDistKind = (SteelMaster.Enums.Brace.HchVDistKind)((byte)reader.ReadElementContentAsInt());
                    }
                    else if (reader.IsStartElement("L_Hch_Dist"))
                    {
                        brace.LeftSide.Hch_Dist = reader.ReadElementContentAsDouble();
                    }
                    else if (reader.IsStartElement("L_Hch_R"))
                    {
                        brace.LeftSide.HaunchRadius = reader.ReadElementContentAsDouble();
                    }
                    else if (reader.IsStartElement("L_Rib_Std"))
                    {
                        brace.LeftSide.RibStandard = reader.ReadElementContentAsInt();
                    }
                    else if (reader.IsStartElement("L_Rib_Thick"))
                    {
                        brace.LeftSide.Rib_Thick = reader.ReadElementContentAsDouble();
                    }
                    else if (reader.IsStartElement("L_Rib_Pos"))
                    {
                        brace.LeftSide.Rib_Pos = reader.ReadElementContentAsDouble();
                    }
                    else if (reader.IsStartElement("L_Rib_AngleKind"))
                    {
                        // Rib_AngleKind is stored with the HchCutKind enum type, the same type
                        // used for L_Hch_CutKind.
                        brace.LeftSide.Rib_AngleKind = (SteelMaster.Enums.Brace.HchCutKind)((byte)reader.ReadElementContentAsInt());
                    }
                    else if (reader.IsStartElement("L_Rib_Angle"))
                    {
                        brace.LeftSide.Rib_Angle = reader.ReadElementContentAsDouble();
                    }
                    else if (reader.IsStartElement("L_Rib_Dist"))
                    {
                        brace.LeftSide.Rib_Dist = reader.ReadElementContentAsDouble();
                    }
                    else if (reader.IsStartElement("L_Rib_Edge"))
                    {
                        brace.LeftSide.Rib_Edge = reader.ReadElementContentAsDouble();
                    }
                    else if (reader.IsStartElement("L_Rib_Tati"))
                    {
                        brace.LeftSide.Rib_Tati = reader.ReadElementContentAsDouble();
                    }
                    else if (reader.IsStartElement("L_Rib_ScarapKind"))
                    {
                        // Element names are matched exactly, so L_Rib_ScarapKind and
                        // L_Rib_ScarapRad must appear spelled this way in the file to reach the
                        // scallop fields.
                        brace.LeftSide.Rib_ScallopKind = (SteelMaster.Enums.CommonEnums.Scallop)((byte)reader.ReadElementContentAsInt());
                    }
                    else if (reader.IsStartElement("L_Rib_ScarapRad"))
                    {
                        brace.LeftSide.Rib_ScallopRad = reader.ReadElementContentAsDouble();
                    }
                    else if (reader.IsStartElement("L_Hanch"))
                    {
                        brace.LeftSide.Hanch = (SteelMaster.Enums.CommonEnums.Hanch)((byte)reader.ReadElementContentAsInt());
                    }
                    else if (reader.IsStartElement("MatID_TB"))
                    {
                        // Only Material is filled for the top-bottom part; no center or pair
                        // elements are read for it. TB_Size writes the same field, and the later
                        // element wins.
                        brace.TopBottom.MaterialId = reader.ReadElementContentAsInt();
                        if (this.materialData != null)
                        {
                            this.materialData.Get(brace.TopBottom.MaterialId, out brace.TopBottom.BzMatInfo.Material);
                        }
                    }
                    else if (reader.IsStartElement("PartsID_Edge"))
                    {
                        brace.PartsID_Edge = reader.ReadElementContentAsInt();
                    }
                    else if (reader.IsStartElement("ID_JointM"))
                    {
                        brace.ID_JointM = reader.ReadElementContentAsInt();
                    }
                    else if (reader.IsStartElement("ID_JointKM"))
                    {
                        brace.ID_JointKM = reader.ReadElementContentAsInt();
                    }
                    else if (reader.IsStartElement("FillerCenter"))
                    {
                        // FillerCenter is read here, but after the record ends Combi.Center is
                        // replaced by the main center. Its file value therefore never survives.
                        brace.Combi.Center = reader.ReadElementContentAsDouble();
                    }
                    else if (reader.IsStartElement("MainSize"))
                    {
                        this.ReadMaterial(ref reader, ref brace.BzMatInfo.Material);
                    }
                    else if (reader.IsStartElement("L_Size"))
                    {
                        this.ReadMaterial(ref reader, ref brace.LeftSide.BzMatInfo.Material);
                    }
                    else if (reader.IsStartElement("TB_Size"))
                    {
                        this.ReadMaterial(ref reader, ref brace.TopBottom.BzMatInfo.Material);
                    }
                    else if (reader.IsStartElement("BraceR"))
                    {
                        // BraceR holds a full right side, read by ReadBraceLR. Without it, the
                        // right side is later built from the left.
                        this.ReadBraceLR(ref reader, ref brace.RightSide);
                        blnHasRightSide = true;
                    }
                    else if (reader.IsStartElement("FillerSetting"))
                    {
                        // Filler settings go into Combi.Filler through a helper that receives this
                        // record's reader.
                        this.ReadFillerSetting(ref reader, ref brace.Combi.Filler);
                    }
                    else if (reader.IsStartElement("Hanch"))
                    {
                        brace.Hanch = (SteelMaster.Enums.CommonEnums.Hanch)((byte)reader.ReadElementContentAsInt());
                    }
                    else if (reader.IsStartElement("DataVersion"))
                    {
                        // The file's DataVersion is used only as input to ApplyMatHanch below and
                        // is then overwritten.
                        brace.DataVersion = reader.ReadElementContentAsInt();
                    }
                    else
                    {
                        // Any other child of MstBrace is skipped whole.
                        reader.Skip();
                    }
                }
                // Builds RightSide from LeftSide through the BraceLR constructor when the file has
                // no BraceR, so a brace stored with left-side data only still gets both sides.
                // This runs after the whole record is read, so it sees the final left-side values
                // regardless of element order.
                if (!blnHasRightSide)
                {
                    brace.RightSide = new SteelMaster.Models.BraceLR(ref brace.LeftSide);
                }
                // MaxBraceId only grows, as MaxPartsId does.
                if (brace.ID > this.MaxBraceId)
                {
                    this.MaxBraceId = brace.ID;
                }
                intOrderNo++;
                brace.OrderNo = intOrderNo;
                // Forces Combi.Center to equal BzMatInfo.Center. The test only skips a write that
                // would change nothing, so the result is the same either way. Example:
                // FillerCenter 40 and MatCenter 35 leave Combi.Center at 35.
                if (brace.Combi.Center != brace.BzMatInfo.Center)
                {
                    brace.Combi.Center = brace.BzMatInfo.Center;
                }
                // ApplyMatHanch gets the version read from the file, before it is replaced,
                // together with each side's material info and hanch value. It runs after the right
                // side is settled, so a right side built from the left side is passed too.
                this.ApplyMatHanch(brace.DataVersion, ref brace.BzMatInfo, ref brace.Hanch);
                this.ApplyMatHanch(brace.DataVersion, ref brace.LeftSide.BzMatInfo, ref brace.LeftSide.Hanch);
                this.ApplyMatHanch(brace.DataVersion, ref brace.RightSide.BzMatInfo, ref brace.RightSide.Hanch);
                // Stamping version 1 after the adjustments means every brace in the list reports
                // version 1, whatever the file said.
                brace.DataVersion = 1;
                this.braces.Add(brace);
            }
            xmlReader.Close();
        }

        /// <summary>
        /// Appends each MstSRCColumn record of SKP-SRC.Mst to srcColumns. The H, T1 and T2
        /// materials each have a companion in the fields ending in _2. Reading a primary ID or
        /// center also fills its companion, and the explicit _2 elements override it. Because both
        /// paths write the companion, its final values depend on the order of elements within the
        /// record.
        /// </summary>
        private void LoadSrcColumns(object folder)
        {
            int intOrderNo = 0;
            XmlReader xmlReader = XmlReader.Create(folder.ToString() + "SKP-SRC.Mst");
            xmlReader.ReadStartElement("Root");
            while (!xmlReader.EOF)
            {
                if (!xmlReader.IsStartElement("MstSRCColumn"))
                {
                    xmlReader.Read();
                    continue;
                }
                SteelMaster.Models.SRCColumn item = new SteelMaster.Models.SRCColumn();
                XmlReader reader = xmlReader.ReadSubtree();
                reader.Read();
                reader.Read();
                while (!reader.EOF)
                {
                    if (reader.IsStartElement("ID"))
                    {
                        item.ID = reader.ReadElementContentAsInt();
                    }
                    else if (reader.IsStartElement("ParentID"))
                    {
                        item.ParentID = reader.ReadElementContentAsInt();
                    }
                    else if (reader.IsStartElement("MakeFlg"))
                    {
                        item.MakeFlg = (byte)reader.ReadElementContentAsInt();
                    }
                    else if (reader.IsStartElement("Symbol"))
                    {
                        // Symbol is an on/off value stored through the same byte cast as the other
                        // enums.
                        item.Symbol = (SteelMaster.Enums.CommonEnums.OnOff)((byte)reader.ReadElementContentAsInt());
                    }
                    else if (reader.IsStartElement("Name"))
                    {
                        item.Name = reader.ReadElementContentAsString();
                    }
                    else if (reader.IsStartElement("NickName"))
                    {
                        item.NickName = reader.ReadElementContentAsString();
                    }
                    else if (reader.IsStartElement("ID_FloorT"))
                    {
                        item.ID_FloorT = reader.ReadElementContentAsInt();
                    }
                    else if (reader.IsStartElement("ID_FloorB"))
                    {
                        item.ID_FloorB = reader.ReadElementContentAsInt();
                    }
                    else if (reader.IsStartElement("Kind"))
                    {
                        item.Kind = (SteelMaster.Enums.SRC.Kind)((byte)reader.ReadElementContentAsInt());
                    }
                    else if (reader.IsStartElement("Reverse"))
                    {
                        item.Reverse = (SteelMaster.Enums.SRC.Reverse)((byte)reader.ReadElementContentAsInt());
                    }
                    else if (reader.IsStartElement("RotAngle"))
                    {
                        item.RotAngle = reader.ReadElementContentAsDouble();
                    }
                    else if (reader.IsStartElement("HBzMatID"))
                    {
                        // Looks up the H material, then seeds HBzMatID_2 and HBzMatInfo_2 from it
                        // through the MaterialInfo constructor. Example: HBzMatID 7 followed by
                        // HMatCenter 12.5, with no _2 elements, leaves both the primary and the
                        // companion at ID 7 and center 12.5.
                        item.HBzMatID = reader.ReadElementContentAsInt();
                        if (this.materialData != null)
                        {
                            this.materialData.Get(item.HBzMatID, out item.HBzMatInfo.Material);
                        }
                        item.HBzMatID_2 = item.HBzMatID;
                        item.HBzMatInfo_2 = new SteelFrame.BarModel.BarTypes.MaterialInfo(item.HBzMatInfo);
                    }
                    else if (reader.IsStartElement("HMatCenter"))
                    {
                        item.HBzMatInfo.Center = reader.ReadElementContentAsDouble();
                        // The center is mirrored into the companion. A later HBzMatID_2 element
                        // replaces the companion with a newly built MaterialInfo, so a center
                        // mirrored here does not carry over past that point.
                        item.HBzMatInfo_2.Center = item.HBzMatInfo.Center;
                    }
                    else if (reader.IsStartElement("T1BzMatID"))
                    {
                        // T1 repeats the H seeding: the ID and the MaterialInfo are copied to the
                        // _2 companions, and T1MatCenter mirrors the center.
                        item.T1BzMatID = reader.ReadElementContentAsInt();
                        if (this.materialData != null)
                        {
                            this.materialData.Get(item.T1BzMatID, out item.T1BzMatInfo.Material);
                        }
                        item.T1BzMatID_2 = item.T1BzMatID;
                        item.T1BzMatInfo_2 = new SteelFrame.BarModel.BarTypes.MaterialInfo(item.T1BzMatInfo);
                    }
                    else if (reader.IsStartElement("T1MatCenter"))
                    {
                        item.T1BzMatInfo.Center = reader.ReadElementContentAsDouble();
                        item.T1BzMatInfo_2.Center = item.T1BzMatInfo.Center;
                    }
                    else if (reader.IsStartElement("T2BzMatID"))
                    {
                        // T2 follows the same seeding and mirroring as H and T1.
                        item.T2BzMatID = reader.ReadElementContentAsInt();
                        if (this.materialData != null)
                        {
                            this.materialData.Get(item.T2BzMatID, out item.T2BzMatInfo.Material);
                        }
                        item.T2BzMatID_2 = item.T2BzMatID;
                        item.T2BzMatInfo_2 = new SteelFrame.BarModel.BarTypes.MaterialInfo(item.T2BzMatInfo);
                    }
                    else if (reader.IsStartElement("T2MatCenter"))
                    {
                        item.T2BzMatInfo.Center = reader.ReadElementContentAsDouble();
                        item.T2BzMatInfo_2.Center = item.T2BzMatInfo.Center;
                    }
                    else if (reader.IsStartElement("HPos"))
                    {
                        item.HPos = reader.ReadElementContentAsDouble();
                    }
                    else if (reader.IsStartElement("HAngleFU"))
                    {
                        item.HAngleFU = reader.ReadElementContentAsDouble();
                    }
                    else if (reader.IsStartElement("HAngleFD"))
                    {
                        item.HAngleFD = reader.ReadElementContentAsDouble();
                    }
                    else if (reader.IsStartElement("T1Pos"))
                    {
                        item.T1Pos = reader.ReadElementContentAsDouble();
                    }
                    else if (reader.IsStartElement("T1PosBasis"))
                    {
                        // The position basis values for T1 and T2 use the DisBasis enum, read
                        // through a byte cast like the other enums.
                        item.T1PosBasis = (SteelMaster.Enums.SRC.DisBasis)((byte)reader.ReadElementContentAsInt());
                    }
                    else if (reader.IsStartElement("T1AngleF"))
                    {
                        item.T1AngleF = reader.ReadElementContentAsDouble();
                    }
                    else if (reader.IsStartElement("T1AngleW"))
                    {
                        item.T1AngleW = reader.ReadElementContentAsDouble();
                    }
                    else if (reader.IsStartElement("T2Pos"))
                    {
                        item.T2Pos = reader.ReadElementContentAsDouble();
                    }
                    else if (reader.IsStartElement("T2PosBasis"))
                    {
                        item.T2PosBasis = (SteelMaster.Enums.SRC.DisBasis)((byte)reader.ReadElementContentAsInt());
                    }
                    else if (reader.IsStartElement("T2AngleF"))
                    {
                        item.T2AngleF = reader.ReadElementContentAsDouble();
                    }
                    else if (reader.IsStartElement("T2AngleW"))
                    {
                        item.T2AngleW = reader.ReadElementContentAsDouble();
                    }
                    else if (reader.IsStartElement("DBand"))
                    {
                        // DBand arrives as a single string. Band is filled only through
                        // Analyze_StringSplitInfo, which receives the raw text as read.
                        string input = reader.ReadElementContentAsString();
                        zLNBzMst_Joint.Analyze_StringSplitInfo(input, out item.Band);
                    }
                    else if (reader.IsStartElement("ID_JointSRCConv"))
                    {
                        item.ID_JointSRCConv = reader.ReadElementContentAsInt();
                    }
                    else if (reader.IsStartElement("DMemo"))
                    {
                        item.DMemo = reader.ReadElementContentAsString();
                    }
                    else if (reader.IsStartElement("SRCColumnDetail"))
                    {
                        // ReadSubInfoList always assigns a new list, so a second SRCColumnDetail
                        // element would replace the first.
                        this.ReadSubInfoList(ref reader, out item.SubInfo);
                    }
                    else if (reader.IsStartElement("H_Epiece"))
                    {
                        // The three E-piece elements are read by the same helper, each into its
                        // own field.
                        this.ReadEPiece(ref reader, ref item.H_Epiece);
                    }
                    else if (reader.IsStartElement("T1_Epiece"))
                    {
                        this.ReadEPiece(ref reader, ref item.T1_Epiece);
                    }
                    else if (reader.IsStartElement("T2_Epiece"))
                    {
                        this.ReadEPiece(ref reader, ref item.T2_Epiece);
                    }
                    else if (reader.IsStartElement("ListInfo"))
                    {
                        // ListInfo is filled in place by ReadBaseListInfo through the reader
                        // passed by ref.
                        this.ReadBaseListInfo(ref reader, ref item.ListInfo);
                    }
                    else if (reader.IsStartElement("ConDrawPos"))
                    {
                        item.ConDrawPos = (SteelMaster.Enums.SRC.ConDrawPos)((byte)reader.ReadElementContentAsInt());
                    }
                    else if (reader.IsStartElement("HBzMatID_2"))
                    {
                        // An explicit HBzMatID_2 discards the companion seeded from HBzMatID and
                        // looks the second material up on its own. If HBzMatID comes after it in
                        // the file, HBzMatID reseeds the companion and wins again.
                        item.HBzMatID_2 = reader.ReadElementContentAsInt();
                        item.HBzMatInfo_2 = new SteelFrame.BarModel.BarTypes.MaterialInfo();
                        if (this.materialData != null)
                        {
                            this.materialData.Get(item.HBzMatID_2, out item.HBzMatInfo_2.Material);
                        }
                    }
                    else if (reader.IsStartElement("HMatCenter_2"))
                    {
                        // HMatCenter_2 sets only the companion center. If it came before
                        // HBzMatID_2 or HBzMatID, it would be lost when the companion is rebuilt.
                        item.HBzMatInfo_2.Center = reader.ReadElementContentAsDouble();
                    }
                    else if (reader.IsStartElement("T1BzMatID_2"))
                    {
                        // T1BzMatID_2 overrides the T1 companion in the same way as HBzMatID_2
                        // does for H.
                        item.T1BzMatID_2 = reader.ReadElementContentAsInt();
                        item.T1BzMatInfo_2 = new SteelFrame.BarModel.BarTypes.MaterialInfo();
                        if (this.materialData != null)
                        {
                            this.materialData.Get(item.T1BzMatID_2, out item.T1BzMatInfo_2.Material);
                        }
                    }
                    else if (reader.IsStartElement("T1MatCenter_2"))
                    {
                        item.T1BzMatInfo_2.Center = reader.ReadElementContentAsDouble();
                    }
                    else if (reader.IsStartElement("T2BzMatID_2"))
                    {
                        // T2BzMatID_2 overrides the T2 companion in the same way.
                        item.T2BzMatID_2 = reader.ReadElementContentAsInt();
                        item.T2BzMatInfo_2 = new SteelFrame.BarModel.BarTypes.MaterialInfo();
                        if (this.materialData != null)
                        {
                            this.materialData.Get(item.T2BzMatID_2, out item.T2BzMatInfo_2.Material);
                        }
                    }
                    else if (reader.IsStartElement("T2MatCenter_2"))
                    {
                        item.T2BzMatInfo_2.Center = reader.ReadElementContentAsDouble();
                    }
                    else if (reader.IsStartElement("ID_Base"))
                    {
                        item.ID_Base = reader.ReadElementContentAsInt();
                    }
                    else if (reader.IsStartElement("TopDiaThick"))
                    {
                        item.TopDiaThick = reader.ReadElementContentAsDouble();
                    }
                    else if (reader.IsStartElement("DiaEdge"))
                    {
                        item.DiaEdge = reader.ReadElementContentAsDouble();
                    }
                    else if (reader.IsStartElement("ID_SB"))
                    {
                        item.ID_SB = reader.ReadElementContentAsInt();
                    }
                    else if (reader.IsStartElement("ID_Band"))
                    {
                        item.ID_Band = reader.ReadElementContentAsInt();
                    }
                    else
                    {
                        // Unknown children of an SRC column are skipped whole.
                        reader.Skip();
                    }
                }
                // MaxSrcId only grows, keeping the highest SRC column ID seen across the file.
                if (item.ID > this.MaxSrcId)
                {
                    this.MaxSrcId = item.ID;
                }
                intOrderNo++;
                item.OrderNo = intOrderNo;
                this.srcColumns.Add(item);
            }
            xmlReader.Close();
        }

        /// <summary>
        /// Collects every SRCColumnDetailOne child into a new list in file order, using the same
        /// subtree-and-advance pattern as ReadFloorMstTableList. An element with no such children
        /// yields an empty list.
        /// </summary>
        private void ReadSubInfoList(ref XmlReader parent, out List<SteelMaster.Models.SRCColumnSubInfoOne> result)
        {
            result = new List<SteelMaster.Models.SRCColumnSubInfoOne>();
            XmlReader xmlReader = parent.ReadSubtree();
            xmlReader.Read();
            xmlReader.Read();
            while (!xmlReader.EOF)
            {
                if (xmlReader.IsStartElement("SRCColumnDetailOne"))
                {
                    SteelMaster.Models.SRCColumnSubInfoOne item;
                    this.ReadSubInfo(ref xmlReader, out item);
                    result.Add(item);
                    // continue is needed because ReadSubInfo has already moved this reader past
                    // the entry. Skip would otherwise throw away the node after it.
                    continue;
                }
                xmlReader.Skip();
            }
            // Moves the column reader off the SRCColumnDetail end tag so the column loop continues
            // with the next sibling.
            parent.Read();
        }

        /// <summary>
        /// Reads one SRCColumnDetailOne entry: its material, position, partner information, angles,
        /// edges and cut settings. Fields whose elements are absent keep the values the new object
        /// starts with.
        /// </summary>
        private void ReadSubInfo(ref XmlReader parent, out SteelMaster.Models.SRCColumnSubInfoOne result)
        {
            result = new SteelMaster.Models.SRCColumnSubInfoOne();
            XmlReader xmlReader = parent.ReadSubtree();
            xmlReader.Read();
            xmlReader.Read();
            while (!xmlReader.EOF)
            {
                if (xmlReader.IsStartElement("ID"))
                {
                    result.ID = xmlReader.ReadElementContentAsInt();
                }
                else if (xmlReader.IsStartElement("MatID"))
                {
                    result.MatID = xmlReader.ReadElementContentAsInt();
                    if (this.materialData != null)
                    {
                        // MatInfo.Material is filled only while materialData is set; MatID is
                        // stored either way.
                        this.materialData.Get(result.MatID, out result.MatInfo.Material);
                    }
                }
                else if (xmlReader.IsStartElement("MePos"))
                {
                    result.MePos = (SteelMaster.Enums.SRC.MatPos)((byte)xmlReader.ReadElementContentAsInt());
                }
                else if (xmlReader.IsStartElement("PartnerID"))
                {
                    result.PartnerID = xmlReader.ReadElementContentAsInt();
                }
                else if (xmlReader.IsStartElement("InfoPartnerPos"))
                {
                    // The three InfoPartner elements fill separate sub-fields of one InfoPartner
                    // value, so they can appear in any order.
                    result.InfoPartner.Pos = (SteelMaster.Enums.SRC.MatPos)((byte)xmlReader.ReadElementContentAsInt());
                }
                else if (xmlReader.IsStartElement("InfoPartnerDisBasis"))
                {
                    result.InfoPartner.DisBasis = (SteelMaster.Enums.SRC.DisBasis)((byte)xmlReader.ReadElementContentAsInt());
                }
                else if (xmlReader.IsStartElement("InfoPartnerDis"))
                {
                    result.InfoPartner.Dis = xmlReader.ReadElementContentAsDouble();
                }
                else if (xmlReader.IsStartElement("AngleFU"))
                {
                    result.AngleFU = xmlReader.ReadElementContentAsDouble();
                }
                else if (xmlReader.IsStartElement("AngleFD"))
                {
                    result.AngleFD = xmlReader.ReadElementContentAsDouble();
                }
                else if (xmlReader.IsStartElement("AngleW"))
                {
                    result.AngleW = xmlReader.ReadElementContentAsDouble();
                }
                else if (xmlReader.IsStartElement("ID_JointW"))
                {
                    result.ID_JointW = xmlReader.ReadElementContentAsInt();
                }
                else if (xmlReader.IsStartElement("EdgeF"))
                {
                    result.EdgeF = xmlReader.ReadElementContentAsDouble();
                }
                else if (xmlReader.IsStartElement("EdgeW"))
                {
                    result.EdgeW = xmlReader.ReadElementContentAsDouble();
                }
                else if (xmlReader.IsStartElement("Cut"))
                {
                    // Cut and Cut_Dt use the SRCBase enum types even though they belong to a
                    // column detail entry.
                    result.Cut = (SteelMaster.Enums.SRCBase.CutKind)((byte)xmlReader.ReadElementContentAsInt());
                }
                else if (xmlReader.IsStartElement("Cut_Dt"))
                {
                    result.Cut_Dt = (SteelMaster.Enums.SRCBase.CutDetail)((byte)xmlReader.ReadElementContentAsInt());
                }
                else
                {
                    xmlReader.Skip();
                }
            }
            // Moves the list reader past this entry so the loop in ReadSubInfoList sees the next
            // sibling.
            parent.Read();
        }

        /// <summary>
        /// Reads an SRC base element into a new SRCBase: H, T1 and T2 materials with edges, cuts
        /// and companion _2 materials. Each *BzMatID element seeds its companion from the primary
        /// material, and the matching *_2 element replaces the companion outright, so the order of
        /// those elements decides which value remains. This method reads no center elements.
        /// </summary>
        private void ReadSrcBase(ref XmlReader parent, out SteelMaster.Models.SRCBase result)
        {
            result = new SteelMaster.Models.SRCBase();
            XmlReader xmlReader = parent.ReadSubtree();
            xmlReader.Read();
            xmlReader.Read();
            while (!xmlReader.EOF)
            {
                if (xmlReader.IsStartElement("HBzMatID"))
                {
                    result.HBzMatID = xmlReader.ReadElementContentAsInt();
                    if (this.materialData != null)
                    {
                        this.materialData.Get(result.HBzMatID, out result.HBzMatInfo.Material);
                    }
                    // The companion is seeded from HBzMatInfo through the MaterialInfo
                    // constructor. An HBzMatID_2 element later in the base replaces it.
                    result.HBzMatID_2 = result.HBzMatID;
                    result.HBzMatInfo_2 = new SteelFrame.BarModel.BarTypes.MaterialInfo(result.HBzMatInfo);
                }
                else if (xmlReader.IsStartElement("H_EdgeF"))
                {
                    result.H_EdgeF = xmlReader.ReadElementContentAsDouble();
                }
                else if (xmlReader.IsStartElement("H_EdgeW"))
                {
                    result.H_EdgeW = xmlReader.ReadElementContentAsDouble();
                }
                else if (xmlReader.IsStartElement("T1BzMatID"))
                {
                    result.T1BzMatID = xmlReader.ReadElementContentAsInt();
                    if (this.materialData != null)
                    {
                        this.materialData.Get(result.T1BzMatID, out result.T1BzMatInfo.Material);
                    }
                    // The T1 companion is seeded the same way and can be replaced by T1BzMatID_2.
                    result.T1BzMatID_2 = result.T1BzMatID;
                    result.T1BzMatInfo_2 = new SteelFrame.BarModel.BarTypes.MaterialInfo(result.T1BzMatInfo);
                }
                else if (xmlReader.IsStartElement("T1_EdgeF"))
                {
                    result.T1_EdgeF = xmlReader.ReadElementContentAsDouble();
                }
                else if (xmlReader.IsStartElement("T1_EdgeW"))
                {
                    result.T1_EdgeW = xmlReader.ReadElementContentAsDouble();
                }
                else if (xmlReader.IsStartElement("T1_Cut"))
                {
                    // T1_Cut and T2_Cut are stored through a byte cast with no check against the
                    // CutKind members.
                    result.T1_Cut = (SteelMaster.Enums.SRCBase.CutKind)((byte)xmlReader.ReadElementContentAsInt());
                }
                else if (xmlReader.IsStartElement("T2BzMatID"))
                {
                    result.T2BzMatID = xmlReader.ReadElementContentAsInt();
                    if (this.materialData != null)
                    {
                        this.materialData.Get(result.T2BzMatID, out result.T2BzMatInfo.Material);
                    }
                    // The T2 companion is seeded the same way and can be replaced by T2BzMatID_2.
                    result.T2BzMatID_2 = result.T2BzMatID;
                    result.T2BzMatInfo_2 = new SteelFrame.BarModel.BarTypes.MaterialInfo(result.T2BzMatInfo);
                }
                else if (xmlReader.IsStartElement("T2_EdgeF"))
                {
                    result.T2_EdgeF = xmlReader.ReadElementContentAsDouble();
                }
                else if (xmlReader.IsStartElement("T2_EdgeW"))
                {
                    result.T2_EdgeW = xmlReader.ReadElementContentAsDouble();
                }
                else if (xmlReader.IsStartElement("T2_Cut"))
                {
                    result.T2_Cut = (SteelMaster.Enums.SRCBase.CutKind)((byte)xmlReader.ReadElementContentAsInt());
                }
                else if (xmlReader.IsStartElement("HPos"))
                {
                    result.HPos = xmlReader.ReadElementContentAsDouble();
                }
                else if (xmlReader.IsStartElement("Slim"))
                {
                    result.Slim = xmlReader.ReadElementContentAsDouble();
                }
                else if (xmlReader.IsStartElement("HBzMatID_2"))
                {
                    // Replaces the seeded companion with a new MaterialInfo and fills only its
                    // Material, and only when materialData is set.
                    result.HBzMatID_2 = xmlReader.ReadElementContentAsInt();
                    result.HBzMatInfo_2 = new SteelFrame.BarModel.BarTypes.MaterialInfo();
                    if (this.materialData != null)
                    {
                        this.materialData.Get(result.HBzMatID_2, out result.HBzMatInfo_2.Material);
                    }
                }
                else if (xmlReader.IsStartElement("T1BzMatID_2"))
                {
                    result.T1BzMatID_2 = xmlReader.ReadElementContentAsInt();
                    result.T1BzMatInfo_2 = new SteelFrame.BarModel.BarTypes.MaterialInfo();
                    if (this.materialData != null)
                    {
                        this.materialData.Get(result.T1BzMatID_2, out result.T1BzMatInfo_2.Material);
                    }
                }
                else if (xmlReader.IsStartElement("T2BzMatID_2"))
                {
                    result.T2BzMatID_2 = xmlReader.ReadElementContentAsInt();
                    result.T2BzMatInfo_2 = new SteelFrame.BarModel.BarTypes.MaterialInfo();
                    if (this.materialData != null)
                    {
                        this.materialData.Get(result.T2BzMatID_2, out result.T2BzMatInfo_2.Material);
                    }
                }
                else
                {
                    xmlReader.Skip();
                }
            }
            // Moves the caller's reader past the base element's end tag, so the caller's own loop
            // continues with the next sibling.
            parent.Read();
        }
    }
}
