/*
 * Keeps the ordered reference lists of each structure kind consistent and works out base plate and
 * bolt detail data. Insertion and deletion work as a pair on OrderNo. ResolveInsertOrder opens a
 * slot by raising the OrderNo of later entries, and RemoveById closes the gap by lowering it.
 * Delete calls RemoveById and then drops the entry from that kind's cache. Base plate materials
 * are loaded once into the static cachedMaterials and matched on bolt diameter and plate kind.
 * Those matches, together with the bolt material from zSFBaseAll_Get_BoltInfo, yield the material
 * ID registered in zLNMatData. Get_Dt_Base_Mitevik_Tio turns the spacing lists and the "Row_Col"
 * deleted-bolt strings into bolt grids and rib positions.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Ionic.Zip;
using System.Linq;

namespace LN
{
    /// <summary> /b[En]Manages Base reference data[/En]<br/>
    /// [ja]鉄骨基本情報を管理[/ja]<br/></summary> 
    public partial class SteelMaster
    {
        /// <summary>
        /// /b[En]Sorting the internal table data[/En]<br/>
        /// </summary>
        private void SortSheetBeams()
        {
            // Wraps each sheet beam with its OrderNo as the key, sorts the wrappers, and writes
            // the wrapped entries back over the same indexes, so the list count never changes and
            // only the order follows the sort.
            List<Geometry.zDLSort<Models.SheetInput, int>> lstSheetInp_Sort = new List<Geometry.zDLSort<Models.SheetInput, int>>();
            for (int i = 0; i < this.sheetBeams.Count; i++)
            {
                // What goes back into sheetBeams is the Models.SheetInput built here from the
                // current entry, not the reference that was in the list before.
                lstSheetInp_Sort.Add(new Geometry.zDLSort<Models.SheetInput, int>(new Models.SheetInput(this.sheetBeams[i]), this.sheetBeams[i].OrderNo));
            }
            lstSheetInp_Sort.Sort();
            for (int i = 0; i < lstSheetInp_Sort.Count; i++)
            {
                this.sheetBeams[i] = lstSheetInp_Sort[i].Data;
            }
            // Emptied after the rewrite so the cache keeps nothing tied to the list as it was
            // before sorting.
            this.SheetInputBeamCache.Clear();
        }
        /// <summary>
        /// /b[En]Delete the specified type structure reference data[/En]<br/>
        /// </summary>
        public bool Delete(Enums.MstKind venmKind, int vintDataID)
        {
            // True when an entry with this ID was there to remove.
            bool blnDeleted = this.FindDataIndex(venmKind, vintDataID) != -1;
            // Each case does the same two steps: RemoveById takes the entry out of the kind's list
            // and closes the OrderNo gap, then the ID is dropped from that kind's cache. A kind
            // with no case here removes nothing, yet the result still comes from FindDataIndex.
            switch (venmKind)
            {
                case Enums.MstKind.Column:
                    this.RemoveById(Enums.MstKind.Column, vintDataID);
                    this.ColumnCache.Remove(vintDataID);
                    break;

                case Enums.MstKind.Post:
                    this.RemoveById(Enums.MstKind.Post, vintDataID);
                    this.PostCache.Remove(vintDataID);
                    break;

                case Enums.MstKind.SRCColumn:
                    this.RemoveById(Enums.MstKind.SRCColumn, vintDataID);
                    this.SRCColumnCache.Remove(vintDataID);
                    break;

                case Enums.MstKind.Girder:
                    this.RemoveById(Enums.MstKind.Girder, vintDataID);
                    this.GirderCache.Remove(vintDataID);
                    break;

                case Enums.MstKind.Beam:
                    this.RemoveById(Enums.MstKind.Beam, vintDataID);
                    this.BeamCache.Remove(vintDataID);
                    break;

                case Enums.MstKind.Base:
                    this.RemoveById(Enums.MstKind.Base, vintDataID);
                    this.BaseCache.Remove(vintDataID);
                    break;

                case Enums.MstKind.Joint:
                    this.RemoveById(Enums.MstKind.Joint, vintDataID);
                    this.JointCache.Remove(vintDataID);
                    break;

                case Enums.MstKind.Brace:
                    this.RemoveById(Enums.MstKind.Brace, vintDataID);
                    this.BraceCache.Remove(vintDataID);
                    break;

                case Enums.MstKind.Parts:
                    this.RemoveById(Enums.MstKind.Parts, vintDataID);
                    this.PartsCache.Remove(vintDataID);
                    break;

                case Enums.MstKind.SheetInput_Col:
                    this.RemoveById(Enums.MstKind.SheetInput_Col, vintDataID);
                    this.SheetInputColCache.Remove(vintDataID);
                    break;

                case Enums.MstKind.SheetInput_Post:
                    this.RemoveById(Enums.MstKind.SheetInput_Post, vintDataID);
                    this.SheetInputPostCache.Remove(vintDataID);
                    break;

                case Enums.MstKind.SheetInput_Grd:
                    this.RemoveById(Enums.MstKind.SheetInput_Grd, vintDataID);
                    this.SheetInputGrdCache.Remove(vintDataID);
                    break;

                case Enums.MstKind.SheetInput_Beam:
                    this.RemoveById(Enums.MstKind.SheetInput_Beam, vintDataID);
                    this.SheetInputBeamCache.Remove(vintDataID);
                    break;
            }
            return blnDeleted;
        }
        /// <summary>
        /// /b[En]Registerable count of type structure[/En]<br/>
        /// </summary>
        public int MaxRegistCount
        {
            get { return maxCount; } //10,000 cases
        }
        /// <summary>
        /// /b[En]Get + Sort value of order No. at the time of table registration (calling the method after finishing just before the registration)[/En]<br/>
        /// </summary>
        /// <param name="venmKind">The type of structural data</param> 
        /// <param name="vintInsertID">Before insertion structural data ID (when 0, insert the beginning, in the case of -1 insert at the end)</param> 
        /// <param name="rintInsertOrderNo">Before insertion and structural data ID = 0, 0<br/>Before insertion of the structure data ID = -1, the last structural data ID + 1<br/>In any case,+ Sort order values</param> 
        /// <returns>Result of the method normal termination:True Process failed:False</returns> 
        private bool ResolveInsertOrder(Enums.MstKind venmKind, ref int vintInsertID, ref int rintInsertOrderNo)
        {
            // Computes the OrderNo a new entry should get, and on an insert it first raises the
            // OrderNo of every entry ordered after the anchor. The caller must then add the entry
            // with rintInsertOrderNo, or the sequence is left with a gap. Every false return below
            // happens before any OrderNo is changed.
            int intCount = 0;
            int intAnchorOrderNo = 0;
            List<Models.DataBase> databaselist;
            // If the list for this kind can't be obtained, the call ends with false and nothing is
            // shifted.
            if (!this.GetDataBaseList(venmKind, true, out databaselist))
            {
                return false;
            }
            intCount = databaselist.Count;
            // Once maxCount entries are registered the list is full, so no slot is computed.
            if (intCount >= this.MaxRegistCount)
            {
                return false;
            }
            // An empty list has no anchor to search, so any requested position becomes an append.
            // Because vintInsertID is by ref, the caller sees it set to -1, and the new entry gets
            // OrderNo 1 below.
            if (intCount == 0)
            {
                vintInsertID = -1;
            }

            //Before insertion structural data of the sorting order values get
            if (vintInsertID >= 0)
            {
                // A head insert (ID 0) keeps intAnchorOrderNo at 0, so every entry is shifted.
                if (vintInsertID > 0)
                {
                    //Acquisition of array index of structures before insertion
                    int intSearchIndex = -1;
                    // Linear search by ID in the fetched list; the first match is the anchor.
                    for (int i = 0; i <= databaselist.Count - 1; i++)
                    {
                        if (databaselist[i].ID == vintInsertID)
                        {
                            intSearchIndex = i;
                            break;
                        }
                    }
                    // An anchor ID that isn't in the list fails the call without shifting
                    // anything.
                    if (intSearchIndex == -1)
                    {
                        return false;
                    }

                    //Sequence placement numbered structure data prior to insert
                    intAnchorOrderNo = databaselist[intSearchIndex].OrderNo;
                    // An anchor OrderNo of 0 or below is refused, so only the head insert (ID 0)
                    // uses 0 as the shift threshold.
                    if (intAnchorOrderNo <= 0)
                    {
                        return false;
                    }
                }

                //Update order value structural data after the insertion position
                switch (venmKind)
                {
                    // Example: OrderNo values 1,2,3,4 and an anchor at OrderNo 2. Entries 3 and 4
                    // become 4 and 5, and the result below is 3, giving 1..5 without a gap once
                    // the new entry is added.
                    case Enums.MstKind.Column:
                        {
                            // Every entry ordered after the anchor is shifted, whatever its place
                            // in the field list.
                            for (int i = 0; i <= this.columns.Count - 1; i++)
                            {
                                if (this.columns[i].OrderNo > intAnchorOrderNo) this.columns[i].OrderNo++;
                            }
                            break;
                        }
                    case Enums.MstKind.Post:
                        {
                            for (int i = 0; i <= this.posts.Count - 1; i++)
                            {
                                if (this.posts[i].OrderNo > intAnchorOrderNo) this.posts[i].OrderNo++;
                            }
                            break;
                        }
                    case Enums.MstKind.SRCColumn:
                        {
                            for (int i = 0; i <= this.srcColumns.Count - 1; i++)
                            {
                                if (this.srcColumns[i].OrderNo > intAnchorOrderNo) this.srcColumns[i].OrderNo++;
                            }
                            break;
                        }
                    case Enums.MstKind.Girder:
                        {
                            for (int i = 0; i <= this.girders.Count - 1; i++)
                            {
                                if (this.girders[i].OrderNo > intAnchorOrderNo) this.girders[i].OrderNo++;
                            }
                            break;
                        }
                    case Enums.MstKind.Beam:
                        {
                            for (int i = 0; i <= this.beams.Count - 1; i++)
                            {
                                if (this.beams[i].OrderNo > intAnchorOrderNo) this.beams[i].OrderNo++;
                            }
                            break;
                        }
                    case Enums.MstKind.Base:
                        {
                            for (int i = 0; i <= this.bases.Count - 1; i++)
                            {
                                if (this.bases[i].OrderNo > intAnchorOrderNo) this.bases[i].OrderNo++;
                            }
                            break;
                        }
                    case Enums.MstKind.Joint:
                        {
                            for (int i = 0; i <= this.joints.Count - 1; i++)
                            {
                                if (this.joints[i].OrderNo > intAnchorOrderNo) this.joints[i].OrderNo++;
                            }
                            break;
                        }
                    case Enums.MstKind.Parts:
                        {
                            for (int i = 0; i <= this.parts.Count - 1; i++)
                            {
                                if (this.parts[i].OrderNo > intAnchorOrderNo) this.parts[i].OrderNo++;
                            }
                            break;
                        }
                    case Enums.MstKind.Brace:
                        {
                            for (int i = 0; i <= this.braces.Count - 1; i++)
                            {
                                if (this.braces[i].OrderNo > intAnchorOrderNo) this.braces[i].OrderNo++;
                            }
                            break;
                        }
                    case Enums.MstKind.SheetInput_Col:
                        {
                            for (int i = 0; i <= this.sheetColumns.Count - 1; i++)
                            {
                                if (this.sheetColumns[i].OrderNo > intAnchorOrderNo) this.sheetColumns[i].OrderNo++;
                            }
                            break;
                        }
                    case Enums.MstKind.SheetInput_Post:
                        {
                            for (int i = 0; i <= this.sheetPosts.Count - 1; i++)
                            {
                                if (this.sheetPosts[i].OrderNo > intAnchorOrderNo) this.sheetPosts[i].OrderNo++;
                            }
                            break;
                        }
                    case Enums.MstKind.SheetInput_Grd:
                        {
                            for (int i = 0; i <= this.sheetGirders.Count - 1; i++)
                            {
                                if (this.sheetGirders[i].OrderNo > intAnchorOrderNo) this.sheetGirders[i].OrderNo++;
                            }
                            break;
                        }
                    case Enums.MstKind.SheetInput_Beam:
                        {
                            for (int i = 0; i <= this.sheetBeams.Count - 1; i++)
                            {
                                if (this.sheetBeams[i].OrderNo > intAnchorOrderNo) this.sheetBeams[i].OrderNo++;
                            }
                            break;
                        }
                    // A kind with no case fails here, but only on the insert path; an append (-1)
                    // never reaches this switch.
                    default:
                        {
                            return false;
                        }
                }
            }
            switch (vintInsertID)
            {
                case -1:
                    {
                        // Append: one past the current count, so 4 entries give 5. This equals
                        // "after the last" only while the OrderNo values run 1..Count.
                        rintInsertOrderNo = intCount + 1;
                        break;
                    }
                case 0:
                    {
                        // Insert at the head: order number 1. The existing entries were shifted
                        // up by one above.
                        rintInsertOrderNo = 1;
                        break;
                    }
                default:
                    {
                        // The slot directly after the anchor, freed by the shift above.
                        rintInsertOrderNo = intAnchorOrderNo + 1;
                        break;
                    }
            }
            return true;
        }
        /// <summary>
        /// /b[En]Delete structural type data[/En]<br/>
        /// </summary>
        /// <param name="venmKind">Type</param> 
        /// <param name="vintStructureID">Structural data ID</param> 
        private void RemoveById(Enums.MstKind venmKind, int vintStructureID)
        {
            // Finds the first entry in the kind's list with this ID, lowers the OrderNo of every
            // entry after it in list position, then removes it. An unknown ID, or a kind with no
            // case, leaves everything unchanged. Example: OrderNo 1,2,3,4 with index 1 removed
            // leaves 1,2,3.
            int index = -1;
            switch (venmKind)
            {
                case Enums.MstKind.Column:
                    //Searh array index of structural data
                    for (int i = 0; i <= this.columns.Count - 1; i++)
                    {
                        if (this.columns[i].ID == vintStructureID)
                        {
                            index = i;
                            break;
                        }
                    }
                    if (index == -1)
                    {
                        return;
                    }

                    //After removal structural data sorting order value update
                    for (int j = index + 1; j <= this.columns.Count - 1; j++)
                    {
                        // The decrement goes by list position, not by OrderNo value, so it closes
                        // the gap only while the list is kept in OrderNo order. It runs before
                        // RemoveAt, so index+1 onward still addresses the entries that follow the
                        // removed one.
                        this.columns[j].OrderNo -= 1;
                    }

                    //Delete structural data
                    this.columns.RemoveAt(index);
                    break;

                // The remaining cases repeat the Column steps, each on its own list.
                case Enums.MstKind.Post:
                    for (int k = 0; k <= this.posts.Count - 1; k++)
                    {
                        if (this.posts[k].ID == vintStructureID)
                        {
                            index = k;
                            break;
                        }
                    }
                    if (index == -1)
                    {
                        return;
                    }
                    for (int l = index + 1; l <= this.posts.Count - 1; l++)
                    {
                        this.posts[l].OrderNo -= 1;
                    }
                    this.posts.RemoveAt(index);
                    break;

                case Enums.MstKind.SRCColumn:
                    for (int i = 0; i <= this.srcColumns.Count - 1; i++)
                    {
                        if (this.srcColumns[i].ID == vintStructureID)
                        {
                            index = i;
                            break;
                        }
                    }
                    if (index == -1)
                    {
                        return;
                    }
                    for (int j = index + 1; j <= this.srcColumns.Count - 1; j++)
                    {
                        this.srcColumns[j].OrderNo -= 1;
                    }
                    this.srcColumns.RemoveAt(index);
                    break;

                case Enums.MstKind.Girder:
                    for (int k = 0; k <= this.girders.Count - 1; k++)
                    {
                        if (this.girders[k].ID == vintStructureID)
                        {
                            index = k;
                            break;
                        }
                    }
                    if (index == -1)
                    {
                        return;
                    }
                    for (int l = index + 1; l <= this.girders.Count - 1; l++)
                    {
                        this.girders[l].OrderNo -= 1;
                    }
                    this.girders.RemoveAt(index);
                    break;

                case Enums.MstKind.Beam:
                    for (int i = 0; i <= this.beams.Count - 1; i++)
                    {
                        if (this.beams[i].ID == vintStructureID)
                        {
                            index = i;
                            break;
                        }
                    }
                    if (index == -1)
                    {
                        return;
                    }
                    for (int j = index + 1; j <= this.beams.Count - 1; j++)
                    {
                        this.beams[j].OrderNo -= 1;
                    }
                    this.beams.RemoveAt(index);
                    break;

                case Enums.MstKind.Base:
                    for (int k = 0; k <= this.bases.Count - 1; k++)
                    {
                        if (this.bases[k].ID == vintStructureID)
                        {
                            index = k;
                            break;
                        }
                    }
                    if (index == -1)
                    {
                        return;
                    }
                    for (int l = index + 1; l <= this.bases.Count - 1; l++)
                    {
                        this.bases[l].OrderNo -= 1;
                    }
                    this.bases.RemoveAt(index);
                    break;

                case Enums.MstKind.Joint:
                    for (int i = 0; i <= this.joints.Count - 1; i++)
                    {
                        if (this.joints[i].ID == vintStructureID)
                        {
                            index = i;
                            break;
                        }
                    }
                    if (index == -1)
                    {
                        return;
                    }
                    for (int j = index + 1; j <= this.joints.Count - 1; j++)
                    {
                        this.joints[j].OrderNo -= 1;
                    }
                    this.joints.RemoveAt(index);
                    break;

                case Enums.MstKind.Parts:
                    for (int k = 0; k <= this.parts.Count - 1; k++)
                    {
                        if (this.parts[k].ID == vintStructureID)
                        {
                            index = k;
                            break;
                        }
                    }
                    if (index == -1)
                    {
                        return;
                    }
                    for (int l = index + 1; l <= this.parts.Count - 1; l++)
                    {
                        this.parts[l].OrderNo -= 1;
                    }
                    this.parts.RemoveAt(index);
                    break;

                case Enums.MstKind.Brace:
                    for (int i = 0; i <= this.braces.Count - 1; i++)
                    {
                        if (this.braces[i].ID == vintStructureID)
                        {
                            index = i;
                            break;
                        }
                    }
                    if (index == -1)
                    {
                        return;
                    }
                    for (int j = index + 1; j <= this.braces.Count - 1; j++)
                    {
                        this.braces[j].OrderNo -= 1;
                    }
                    this.braces.RemoveAt(index);
                    break;

                case Enums.MstKind.SheetInput_Col:
                    for (int k = 0; k <= this.sheetColumns.Count - 1; k++)
                    {
                        if (this.sheetColumns[k].ID == vintStructureID)
                        {
                            index = k;
                            break;
                        }
                    }
                    if (index == -1)
                    {
                        return;
                    }
                    for (int l = index + 1; l <= this.sheetColumns.Count - 1; l++)
                    {
                        this.sheetColumns[l].OrderNo -= 1;
                    }
                    this.sheetColumns.RemoveAt(index);
                    break;

                case Enums.MstKind.SheetInput_Post:
                    for (int i = 0; i <= this.sheetPosts.Count - 1; i++)
                    {
                        if (this.sheetPosts[i].ID == vintStructureID)
                        {
                            index = i;
                            break;
                        }
                    }
                    if (index == -1)
                    {
                        return;
                    }
                    for (int j = index + 1; j <= this.sheetPosts.Count - 1; j++)
                    {
                        this.sheetPosts[j].OrderNo -= 1;
                    }
                    this.sheetPosts.RemoveAt(index);
                    break;

                case Enums.MstKind.SheetInput_Grd:
                    for (int k = 0; k <= this.sheetGirders.Count - 1; k++)
                    {
                        if (this.sheetGirders[k].ID == vintStructureID)
                        {
                            index = k;
                            break;
                        }
                    }
                    if (index == -1)
                    {
                        return;
                    }
                    for (int l = index + 1; l <= this.sheetGirders.Count - 1; l++)
                    {
                        this.sheetGirders[l].OrderNo -= 1;
                    }
                    this.sheetGirders.RemoveAt(index);
                    break;

                case Enums.MstKind.SheetInput_Beam:
                    for (int i = 0; i <= this.sheetBeams.Count - 1; i++)
                    {
                        if (this.sheetBeams[i].ID == vintStructureID)
                        {
                            index = i;
                            break;
                        }
                    }
                    if (index == -1)
                    {
                        return;
                    }
                    for (int j = index + 1; j <= this.sheetBeams.Count - 1; j++)
                    {
                        this.sheetBeams[j].OrderNo -= 1;
                    }
                    this.sheetBeams.RemoveAt(index);
                    break;
            }
        }
        /// <summary>
        /// /b[En]Calculation base plate Lakura length and void diameter[/En]<br/>
        /// </summary>
        /// <param name="vdblDiameter">Diameter of the base bolt</param> 
        /// <param name="robjMaterial">Lakura length and void diameter of the base plate</param> 
        public static void Get_TeiPlateSize(double vdblDiameter, Enums.Base.TeiPlateKind venmTeiPlateKind, out SteelFrame.zSFComMaterial.CommonMaterialTypes.Material robjMaterial)
        {
            // Stays null when no cached material matches the diameter and kind.
            robjMaterial = null;

            //Material master acquisition of base plate
            if (SteelMaster.initialized == false)
            {
                // Only while initialized is false: the base plate materials are loaded into the
                // static cachedMaterials, so later calls from any instance reuse the same list.
                SteelFrame.zSFComMaterial.CommonMaterialTypes.Kind TeiPlateKind;
                if (SteelFrame.zSFComMaterial.Get.Kind(88, out TeiPlateKind))
                { //95:Base reinforcing plate, 88:Base plate
                    // Fills cachedMaterials with every material of the kind found.
                    SteelFrame.zSFComMaterial.List_All_Get_Material(TeiPlateKind.ID, ref cachedMaterials);
                }
                else
                {
                    //There is no definition of base plate in database means treated as with no contents Lakura length and void
                    cachedMaterials = new List<SteelFrame.zSFComMaterial.CommonMaterialTypes.Material>();
                }
                // Set on both branches, so a missing kind is not looked up again, and the empty
                // list then makes every lookup return null.
                initialized = true;
            }

            //Lakura length and void diameter retrieval
            if (SteelMaster.initialized)
            {
                // The enum's byte value, widened to double, is the key compared with Size4.
                byte TeiPlate_Kind = (byte)venmTeiPlateKind;
                double TeiPlateKind_Key = TeiPlate_Kind;
                for (int i = 0; i < cachedMaterials.Count; i++)
                {
                    SteelFrame.zSFComMaterial.CommonMaterialTypes.Material robjMat = cachedMaterials[i];

                    //Bolt diameter and base plate keys match?
                    if (robjMat.Size3 == vdblDiameter && robjMat.Size4 == TeiPlateKind_Key)
                    {
                        // Exact equality on both sizes, and the first match wins. The caller gets
                        // a new Material built from the cached one, never the cached reference
                        // itself.
                        robjMaterial = new SteelFrame.zSFComMaterial.CommonMaterialTypes.Material(robjMat);
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// /b[En]Acquisition of base plate size[/En]<br/>
        /// </summary>
        /// <param name="venmShape_Bolt">Shape code Bolt</param> 
        /// <param name="vdblDiameter">Diameter</param> 
        /// <param name="robjMaterial">Lakura length and void diameter of the base plate</param> 
        private static void GetTeiPlateMaterial(SteelFrame.BarModel.BarEnums.Shape venmShape_Bolt, double vdblDiameter, Enums.Base.TeiPlateKind venmTeiPlateKind, Enums.Base.BoltShape venmBoltShape, out SteelFrame.zSFComMaterial.CommonMaterialTypes.Material robjMaterial)
        {
            // Stays null for every case not handled below.
            robjMaterial = null;
            // Only BoltB shapes, and KouzoA shapes with an I-form bolt, look up a plate. J and L
            // bolts and all other shapes leave the result null.
            switch (venmShape_Bolt)
            {
                case SteelFrame.BarModel.BarEnums.Shape.BoltB:
                    {
                        SteelMaster.Get_TeiPlateSize(vdblDiameter, venmTeiPlateKind, out robjMaterial);
                        break;
                    }
                case SteelFrame.BarModel.BarEnums.Shape.KouzoA:
                    {
                        switch (venmBoltShape)
                        {
                            case Enums.Base.BoltShape.J:
                            case Enums.Base.BoltShape.L:
                                {
                                    break;
                                }
                            case Enums.Base.BoltShape.I:
                                {
                                    SteelMaster.Get_TeiPlateSize(vdblDiameter, venmTeiPlateKind, out robjMaterial);
                                    break;
                                }
                        }
                        break;
                    }
            }
        }
        /// <summary>
        /// /b[En]Get the ID of the base plate of the gusset component[/En]<br/>
        /// </summary>
        /// <param name="robj_zLNMatData">International material mass number storage area object</param> 
        /// <param name="vobjInfo_Gst">Gusset joint information</param> 
        /// <param name="rintBzMatID">BzMatID</param> 
        public static void Get_TeiPlate_BzMatID_Gst(zLNMatData robj_zLNMatData, Models.JointData.Gusset.All vobjInfo_Gst, out int rintBzMatID)
        {
            // A plate ID is sought only when the edge plate exists, its bolt connection is Type2
            // and it uses an anchor bolt; any other combination gives 0.
            if (vobjInfo_Gst.W.EdgePlate.Exist == Enums.CommonEnums.OnOff.ON && vobjInfo_Gst.W.EdgePlate.Bolt.Connect == Enums.Joint.GstEnums.EdgePlateConnect.Type2 && vobjInfo_Gst.W.EdgePlate.Bolt.UseBolt == Enums.Joint.Base.UseBolt.AnchorBolt)
            {
                // The gusset edge plate bolt is wrapped as a Models.BaseBolt so it resolves
                // through the same bolt overload as a base.
                Models.BaseBolt robjBaseBolt = new Models.BaseBolt(ref vobjInfo_Gst.W.EdgePlate.Bolt);
                SteelFrame.BarModel.BarTypes.Material robjBolt;
                if (SteelMaster.zSFBaseAll_Get_BoltInfo(ref robjBaseBolt, out robjBolt))
                {
                    // Two different shapes are passed on. robjBolt.Shape is the material shape
                    // found from the bolt kind; robjBaseBolt.Shape is the I, J or L form that
                    // GetTeiPlateMaterial checks for KouzoA.
                    SteelMaster.Get_TeiPlate_BzMatID(robj_zLNMatData, robjBolt.Shape, robjBaseBolt.Diameter, vobjInfo_Gst.W.EdgePlate.TeiPlateKind, robjBaseBolt.Shape, out rintBzMatID);
                }
                else
                {
                    // Also 0 when the bolt resolves to a shape outside the four that
                    // zSFBaseAll_Get_BoltInfo accepts.
                    rintBzMatID = 0;
                }
            }
            else
            {
                rintBzMatID = 0;
            }
        }
        /// <summary>
        /// /b[En]Get the ID of the base plate of the base component[/En]<br/>
        /// </summary>
        /// <param name="robj_zLNMatData">International material mass number storage area object</param> 
        /// <param name="vobjBase">Base information</param> 
        /// <param name="rintBzMatID">BzMatID</param> 
        public static void Get_TeiPlate_BzMatID_Base(zLNMatData robj_zLNMatData, Models.Base vobjBase, out int rintBzMatID)
        {
            SteelFrame.BarModel.BarTypes.Material robjBolt;
            // Same path as the gusset case: resolve the bolt material first, then look up and
            // register the plate. A false result from the bolt lookup gives 0.
            if (SteelMaster.zSFBaseAll_Get_BoltInfo(ref vobjBase, out robjBolt))
            {
                SteelMaster.Get_TeiPlate_BzMatID(robj_zLNMatData, robjBolt.Shape, vobjBase.Bolt.Diameter, vobjBase.TeiPlateKind, vobjBase.Bolt.Shape, out rintBzMatID);
            }
            else
            {
                rintBzMatID = 0;
            }
        }
        /// <summary>
        /// /b[En]Get the bolt material of the base[/En]<br/>
        /// </summary>
        public static bool zSFBaseAll_Get_BoltInfo(ref Models.Base vobjBase, out SteelFrame.BarModel.BarTypes.Material robjBolt)
        {
            return SteelMaster.zSFBaseAll_Get_BoltInfo(ref vobjBase.Bolt, out robjBolt);
        }
        /// <summary>
        /// /b[En]Get the bolt material of the base bolt[/En]<br/>
        /// </summary>
        public static bool zSFBaseAll_Get_BoltInfo(ref Models.BaseBolt vobjBaseBolt, out SteelFrame.BarModel.BarTypes.Material robjBolt)
        {
            // Builds a bar material from the bolt data in three steps. First come the standard and
            // kind IDs, then the shape from the kind table, then WH and FH from the anchor bolt
            // tables or the bolt's own sizes. For KouzoA bolts in J or L form, the bend data is
            // added last. The result is false for shapes outside KouzoA, BoltB, BoltC and BoltD,
            // yet robjBolt is still returned with whatever was set.
            robjBolt = new SteelFrame.BarModel.BarTypes.Material();
            int intResult = 0;
            bool blnResult = true;

            robjBolt.StdF = vobjBaseBolt.StdID;
            robjBolt.StdW = robjBolt.StdF;
            // Kind is BoltID by default and is replaced by AnchorBoltID_Joint when the joint
            // master selects an anchor bolt.
            robjBolt.Kind = vobjBaseBolt.BoltID;
            if (vobjBaseBolt.UseBolt_JointMst == Enums.Joint.Base.UseBolt.AnchorBolt)
            {
                robjBolt.Kind = vobjBaseBolt.AnchorBoltID_Joint;
            }

            SteelFrame.zSFComMaterial.CommonMaterialTypes.Kind objKind;
            // If the kind is not found, Shape keeps the value the new Material started with, and
            // both switches below go by that value.
            if (SteelFrame.zSFComMaterial.Get.Kind(robjBolt.Kind, out objKind))
            {
                robjBolt.Shape = objKind.ShapeID;
            }

            switch (robjBolt.Shape)
            {
                case SteelFrame.BarModel.BarEnums.Shape.KouzoA:
                case SteelFrame.BarModel.BarEnums.Shape.BoltC:
                case SteelFrame.BarModel.BarEnums.Shape.BoltD:
                case SteelFrame.BarModel.BarEnums.Shape.BoltB:
                    break;
                default:
                    blnResult = false;
                    break;
            }

            // A search result of 0 counts as found. The standard anchor bolt table is tried first,
            // and the user table only when that fails.
            switch (robjBolt.Shape)
            {
                case SteelFrame.BarModel.BarEnums.Shape.BoltC:
                case SteelFrame.BarModel.BarEnums.Shape.BoltD:
                    // For BoltC and BoltD, both diameter and length are search keys.
                    robjBolt.WH = vobjBaseBolt.Diameter;
                    robjBolt.FH = vobjBaseBolt.Length;
                    intResult = SteelFrame.zSFComMaterial.Search.AnchorBolt(ref robjBolt);
                    if (intResult != 0)
                    {
                        intResult = SteelFrame.zSFComMaterial.Search.AnchorBolt_User(ref robjBolt);
                    }
                    if (intResult != 0)
                    {
                        // When neither table matched, WH and FH are reset to the bolt's own
                        // values, because both searches receive robjBolt by ref.
                        robjBolt.FH = vobjBaseBolt.Length;
                        robjBolt.WH = vobjBaseBolt.Diameter;
                    }
                    break;

                case SteelFrame.BarModel.BarEnums.Shape.KouzoA:
                case SteelFrame.BarModel.BarEnums.Shape.BoltB:
                    // For KouzoA and BoltB only the diameter is a key, with FH held at 0 during
                    // the search. FH is then set to the bolt length, whatever the search found.
                    robjBolt.WH = vobjBaseBolt.Diameter;
                    robjBolt.FH = 0;
                    intResult = SteelFrame.zSFComMaterial.Search.AnchorBolt(ref robjBolt);
                    if (intResult != 0)
                    {
                        intResult = SteelFrame.zSFComMaterial.Search.AnchorBolt_User(ref robjBolt);
                        if (intResult != 0)
                        {
                            // Only WH is reset here, since FH is overwritten right after.
                            robjBolt.WH = vobjBaseBolt.Diameter;
                        }
                    }
                    robjBolt.FH = vobjBaseBolt.Length;
                    break;
            }

            if (robjBolt.Shape == SteelFrame.BarModel.BarEnums.Shape.KouzoA)
            {
                switch (vobjBaseBolt.Shape)
                {
                    case Enums.Base.BoltShape.J:
                        robjBolt.FH = vobjBaseBolt.L1 + vobjBaseBolt.L3 + vobjBaseBolt.D;
                        robjBolt.WT = vobjBaseBolt.L2;
                        robjBolt.R1 = vobjBaseBolt.L1;
                        robjBolt.R2 = vobjBaseBolt.D * 0.5;
                        break;
                    case Enums.Base.BoltShape.L:
                        robjBolt.FH = vobjBaseBolt.L1 + vobjBaseBolt.L3 + vobjBaseBolt.D * 0.5;
                        robjBolt.WT = vobjBaseBolt.L2;
                        robjBolt.R1 = vobjBaseBolt.L1;
                        robjBolt.R2 = vobjBaseBolt.D * 0.5;
                        break;
                }
            }
            return blnResult;
        }
        /// <summary>
        /// /b[En]Get the ID of the base plate[/En]<br/>
        /// </summary>
        /// <param name="robj_zLNMatData">International material mass number storage area object</param> 
        /// <param name="venmShape_Bolt">Shape code Bolt</param> 
        /// <param name="vdblDiameter">Diameter</param> 
        /// <param name="rintBzMatID">BzMatID</param> 
        public static void Get_TeiPlate_BzMatID(zLNMatData robj_zLNMatData, SteelFrame.BarModel.BarEnums.Shape venmShape_Bolt, double vdblDiameter, Enums.Base.TeiPlateKind venmTeiPlateKind, Enums.Base.BoltShape venmBoltShape, out int rintBzMatID)
        {
            // 0 means no plate. It is returned when robj_zLNMatData is null or when no plate
            // material matches.
            rintBzMatID = 0;
            if (robj_zLNMatData != null)
            {
                SteelFrame.zSFComMaterial.CommonMaterialTypes.Material objComMaterial;
                SteelMaster.GetTeiPlateMaterial(venmShape_Bolt, vdblDiameter, venmTeiPlateKind, venmBoltShape, out objComMaterial);
                if (!object.ReferenceEquals(objComMaterial, null))
                {
                    // The common material's Size1..Size4 go to WH, FH, WT and FT. So WT carries
                    // the bolt diameter and FT the plate kind key, the two values Get_TeiPlateSize
                    // matched on.
                    SteelFrame.BarModel.BarTypes.Material objBzMaterial = new SteelFrame.BarModel.BarTypes.Material();
                    objBzMaterial.Kind = objComMaterial.KindID;
                    objBzMaterial.Shape = SteelFrame.BarModel.BarEnums.Shape.TeiPlate;
                    objBzMaterial.WH = objComMaterial.Size1;
                    objBzMaterial.FH = objComMaterial.Size2;
                    objBzMaterial.WT = objComMaterial.Size3;
                    objBzMaterial.FT = objComMaterial.Size4;
                    objBzMaterial.Size = objComMaterial.SizeString;
                    // StdF, StdW and Seam are fixed values here and are not taken from the common
                    // material.
                    objBzMaterial.StdF = 1;
                    objBzMaterial.StdW = 1;
                    objBzMaterial.R1 = objComMaterial.Rad1;
                    objBzMaterial.R2 = objComMaterial.Rad2;
                    objBzMaterial.R3 = objComMaterial.Rad3;
                    objBzMaterial.UnitMass = objComMaterial.UnitMass;
                    objBzMaterial.UnitArea = objComMaterial.UnitArea;
                    objBzMaterial.Seam = 0;
                    // The ID that zLNMatData.Add returns for this material is what the caller
                    // receives.
                    rintBzMatID = robj_zLNMatData.Add(objBzMaterial);
                }
            }
        }
        /// <summary>
        /// /b[En]Build the string of deleted bolt positions[/En]<br/>
        /// </summary>
        /// <param name="vcolDelete">Deleted bolt positions</param> 
        /// <param name="vintRow">Row count</param> 
        /// <param name="vintCol">Column count</param> 
        /// <param name="rstrDelString">Deleted bolt positions as Row_Col,Row_Col</param> 
        public static void Get_Dt_Base_Mitevik_Tio_DelBolt(System.Collections.Generic.HashSet<zLNSFDLiner.Types.BoltPointMatrix> vcolDelete, int vintRow, int vintCol, out string rstrDelString)
        {
            // Builds "Row_Col" entries joined by commas. It scans rows 0..vintRow-1 and, within
            // each row, columns 0..vintCol-1. The output is therefore row-major whatever order the
            // set holds, and entries outside the grid are left out. Example: {(1,0),(0,2)} with 2
            // rows and 3 columns gives "0_2,1_0".
            rstrDelString = "";

            // An empty set gives "" without scanning the grid.
            if (vcolDelete.Count == 0)
            {
                return;
            }

            for (int intIndex_Row = 0; intIndex_Row < vintRow; intIndex_Row++)
            {
                for (int intIndex_Col = 0; intIndex_Col < vintCol; intIndex_Col++)
                {
                    // Each grid cell is tested with a newly built BoltPointMatrix holding that row
                    // and column.
                    if (vcolDelete.Contains(new zLNSFDLiner.Types.BoltPointMatrix(intIndex_Row, intIndex_Col)))
                    {
                        //Row_Col
                        string strDelString = intIndex_Row.ToString() + "_" + intIndex_Col.ToString();

                        // The comma goes only between entries, never before the first one.
                        if (rstrDelString.Length == 0)
                        {
                            rstrDelString += strDelString;
                        }
                        else
                        {
                            //Row_Col,Row_Col
                            rstrDelString += "," + strDelString;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// /b[En]Parse the string of deleted bolt positions[/En]<br/>
        /// </summary>
        /// <param name="vstrDelString">Deleted bolt positions as Row_Col,Row_Col</param> 
        /// <param name="rcolDelete">Deleted bolt positions</param> 
        public static void Get_Dt_Base_Mitevik_Tio_DelBolt(string vstrDelString, out System.Collections.Generic.HashSet<zLNSFDLiner.Types.BoltPointMatrix> rcolDelete)
        {
            // A set is always returned, empty when nothing parses.
            rcolDelete = new System.Collections.Generic.HashSet<zLNSFDLiner.Types.BoltPointMatrix>();

            // An empty string gives an empty set.
            if (vstrDelString.Length == 0)
            {
                return;
            }

            //Row_Col,Row_Col
            foreach (string strEach in vstrDelString.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries))
            {
                // Empty pieces are already dropped by the split options, and pieces without "_"
                // are skipped.
                if (strEach.Contains("_"))
                {
                    //Row_Col
                    string[] strData = strEach.Split(new string[] { "_" }, StringSplitOptions.RemoveEmptyEntries);
                    int intRow;
                    int intCol;
                    // Only pieces with exactly two integer parts are kept; anything else is
                    // dropped silently. Example: "0_2,,1_x,3_1" yields (0,2) and (3,1). "_2"
                    // becomes one part after removing empties and is skipped, and repeated
                    // positions collapse in the set.
                    if (strData.Length == 2 && int.TryParse(strData[0], out intRow) && int.TryParse(strData[1], out intCol))
                    {
                        rcolDelete.Add(new zLNSFDLiner.Types.BoltPointMatrix(intRow, intCol));
                    }
                }
            }
        }
        /// <summary>
        /// /b[En]Calculate the detail data of the base: bolt and rib positions[/En]<br/>
        /// </summary>
        /// <param name="vobjBzMatInfo">Material information</param> 
        /// <param name="vobjBase_Mitevik_Tio_Input">Input data</param> 
        /// <param name="robjBase_Mitevik_Tio_Dt">Detail data</param> 
        public static void Get_Dt_Base_Mitevik_Tio(ref SteelFrame.BarModel.BarTypes.MaterialInfo vobjBzMatInfo, ref Models.Base_Mitevik_Tio_Input vobjBase_Mitevik_Tio_Input, out Models.Base_Mitevik_Tio_Dt robjBase_Mitevik_Tio_Dt)
        {
            // Copies the input into a new detail object and fills in the drill diameter and bolt
            // length when the input marks them with double.MaxValue. It then lays out the plane
            // bolt grid, the side bolt grid and the rib positions as running sums of the spacing
            // values.
            robjBase_Mitevik_Tio_Dt = new Models.Base_Mitevik_Tio_Dt();

            Models.Base_Mitevik_Tio_Plane_Base dtInput_Plane = robjBase_Mitevik_Tio_Dt.Plane;
            Models.Base_Mitevik_Tio_Side_Base dtInput_Side = robjBase_Mitevik_Tio_Dt.Side;
            Models.Base_Mitevik_Tio_Rib_Base dtInput_Rib = robjBase_Mitevik_Tio_Dt.Rib;

            // All later writes go to the detail's parts; the input is only read.
            vobjBase_Mitevik_Tio_Input.LengthData.Copy(ref robjBase_Mitevik_Tio_Dt.LengthData);
            vobjBase_Mitevik_Tio_Input.Plane.Copy(ref dtInput_Plane);
            vobjBase_Mitevik_Tio_Input.Side.Copy(ref dtInput_Side);
            vobjBase_Mitevik_Tio_Input.Rib.Copy(ref dtInput_Rib);

            // double.MaxValue marks a drill diameter that was not given. It is then taken from
            // zSFComBolt.Get.Hole for the bolt kind and diameter.
            if (vobjBase_Mitevik_Tio_Input.Side.Bolt.DrillDia == double.MaxValue)
            {
                robjBase_Mitevik_Tio_Dt.Side.Bolt.DrillDia = SteelFrame.zSFComBolt.Get.Hole(vobjBase_Mitevik_Tio_Input.Side.Bolt.Kind, vobjBase_Mitevik_Tio_Input.Side.Bolt.Dia);
            }

            if (vobjBase_Mitevik_Tio_Input.Side.Bolt.Length == double.MaxValue)
            {
                // Target for CalcBoltLength: the base material's WT plus twice the LengthData
                // material's WT. For example, 12 and 9 give 30.
                double dblTarget = vobjBzMatInfo.Material.WT + (robjBase_Mitevik_Tio_Dt.LengthData.BzMatInfo.Material.WT) * 2;
                robjBase_Mitevik_Tio_Dt.Side.Bolt.Length = SteelFrame.zSFComBolt.CalcBoltLength(dblTarget, vobjBase_Mitevik_Tio_Input.Side.Bolt.Kind, vobjBase_Mitevik_Tio_Input.Side.Bolt.Dia);
            }


            List<double> values;
            // Horizontal values are column spacings and vertical values are row spacings; the list
            // counts set the grid size.
            Convert_MitevikBase_Value(vobjBase_Mitevik_Tio_Input.Plane.ABoltValue_H, out values);

            List<double> rows;
            Convert_MitevikBase_Value(vobjBase_Mitevik_Tio_Input.Plane.ABoltValue_V, out rows);

            robjBase_Mitevik_Tio_Dt.Plane.BoltCount_Col = values.Count;
            robjBase_Mitevik_Tio_Dt.Plane.BoltCount_Row = rows.Count;

            // Deleted positions come from the "Row_Col" string stored on the input.
            Get_Dt_Base_Mitevik_Tio_DelBolt(vobjBase_Mitevik_Tio_Input.Plane.DelABoltValue, out robjBase_Mitevik_Tio_Dt.Plane.Delete);

            double dblStockPos_X = 0;
            double dblStockPos_Y = 0;

            // Point holds every grid position, deleted ones included; ABoltMove gets only the kept
            // ones.
            robjBase_Mitevik_Tio_Dt.Plane.Point = new Geometry.zDL_Point[robjBase_Mitevik_Tio_Dt.Plane.BoltCount_Row, robjBase_Mitevik_Tio_Dt.Plane.BoltCount_Col];

            // B, the FH of the LengthData material, is the Y from which the rows are measured
            // downward.
            double B = robjBase_Mitevik_Tio_Dt.LengthData.BzMatInfo.Material.FH;

            // The outer loop walks columns. X is the running sum of column spacings, and Y
            // restarts at B for each column. Example: values 50,100, rows 40,80 and B 300 give
            // (50,260), (50,180), (150,260) and (150,180).
            for (int intIndex = 0; intIndex < values.Count; intIndex++)
            {
                dblStockPos_X = dblStockPos_X + values[intIndex];
                dblStockPos_Y = B;

                for (int intIndexY = 0; intIndexY < rows.Count; intIndexY++)
                {
                    // The subtraction comes before the point is placed, so the first row lies
                    // rows[0] below B.
                    dblStockPos_Y = dblStockPos_Y - rows[intIndexY];

                    Geometry.zDL_Point objPoint = new Geometry.zDL_Point(dblStockPos_X, dblStockPos_Y);

                    // The key is (row, column), the same order as in the string, and ABoltMove is
                    // filled column by column.
                    if (!robjBase_Mitevik_Tio_Dt.Plane.Delete.Contains(new zLNSFDLiner.Types.BoltPointMatrix(intIndexY, intIndex)))
                    {
                        robjBase_Mitevik_Tio_Dt.Plane.ABoltMove.Add(objPoint);
                    }
                    robjBase_Mitevik_Tio_Dt.Plane.Point[intIndexY, intIndex] = objPoint;
                }
            }

            // values and rows are reused for the side grid and its rib list.
            Convert_MitevikBase_Value(vobjBase_Mitevik_Tio_Input.Side.BoltValue_H, out values);
            Convert_MitevikBase_Value(vobjBase_Mitevik_Tio_Input.Side.BoltValue_V, out rows);

            robjBase_Mitevik_Tio_Dt.Side.BoltCount_Col = values.Count;
            robjBase_Mitevik_Tio_Dt.Side.BoltCount_Row = rows.Count;

            Get_Dt_Base_Mitevik_Tio_DelBolt(vobjBase_Mitevik_Tio_Input.Side.DelBoltValue, out robjBase_Mitevik_Tio_Dt.Side.Delete);

            dblStockPos_X = 0;
            dblStockPos_Y = 0;

            // The sum of the row spacings is the Y of the top side row.
            double dblStockRange_Y = 0;

            for (int intIndex_Y = 0; intIndex_Y < rows.Count; intIndex_Y++)
            {
                dblStockRange_Y = dblStockRange_Y + rows[intIndex_Y];
            }

            robjBase_Mitevik_Tio_Dt.Side.Point = new Geometry.zDL_Point[robjBase_Mitevik_Tio_Dt.Side.BoltCount_Row, robjBase_Mitevik_Tio_Dt.Side.BoltCount_Col];

            for (int intIndexX = 0; intIndexX < values.Count; intIndexX++)
            {
                dblStockPos_X = dblStockPos_X + values[intIndexX];
                dblStockPos_Y = dblStockRange_Y;

                int intIndexWK = 0;
                // Rows are walked from the last spacing to the first while intIndexWK counts up
                // from 0, so row 0 is at the top. Each point is placed before its spacing is
                // subtracted. Example: rows 30,40,50 give a total of 120 and rows at 120, 70 and
                // 30, so the lowest row sits rows[0] above zero.
                for (int intIndexY = rows.Count - 1; intIndexY >= 0; intIndexY--)
                {
                    Geometry.zDL_Point objPoint = new Geometry.zDL_Point(dblStockPos_X, dblStockPos_Y);

                    if (!robjBase_Mitevik_Tio_Dt.Side.Delete.Contains(new zLNSFDLiner.Types.BoltPointMatrix(intIndexWK, intIndexX)))
                    {
                        robjBase_Mitevik_Tio_Dt.Side.BoltMove.Add(objPoint);
                    }
                    robjBase_Mitevik_Tio_Dt.Side.Point[intIndexWK, intIndexX] = objPoint;


                    dblStockPos_Y = dblStockPos_Y - rows[intIndexY];
                    intIndexWK = intIndexWK + 1;
                }
            }

            // Rib positions are running sums of RibValue, so 100,200 gives 100 and 300. Only X is
            // stored.
            Convert_MitevikBase_Value(vobjBase_Mitevik_Tio_Input.Rib.RibValue, out values);

            robjBase_Mitevik_Tio_Dt.Rib.RibCount = values.Count;

            dblStockPos_X = 0;
            dblStockPos_Y = 0;

            for (int intIndex = 0; intIndex < values.Count; intIndex++)
            {
                dblStockPos_X = dblStockPos_X + values[intIndex];

                robjBase_Mitevik_Tio_Dt.Rib.RibMove.Add(dblStockPos_X);
            }
        }
    }
}
