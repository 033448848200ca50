/*
 * Keeps the in-memory master lists editable one record at a time. The Edit_ methods find a
 * record's slot by RecordId through FindIndexById and store a newly built record there. For the
 * pore, Sep and LR kinds they also replace the copy held in the record's parent group, and most of
 * the others first drop the id from a by-id dictionary. Change_OrderNumber and Change_ParentName
 * change fields in place across sixteen kinds; Refresh_DataOrder is the step that then rewrites a
 * list in OrderNo order, and it also empties that kind's by-id dictionary. Sleeve plates, hole-set
 * groups and parts-ex groups get add, edit and delete by their own ID, and the temp-deletion
 * helpers pass a path, by default the project temp path, to the RaiseBz and Kanzashi deletion.
 */
using System;
using System.Collections.Generic;
using SteelFrame;
using Geometry;

namespace LN
{
    /// <summary>
    /// マスタ編集系処理
    /// </summary>
    public partial class MasterDataStore
    {
        #region 単独データ編集

        /// <summary>
        /// Replaces an RCGirder_Pore record in two places: in the RCGirderPoreGroup found by the
        /// record's ID_RCGirder, and in the flat rcGirderPores list at the index FindIndexById
        /// reports for its RecordId. Returns false when there is no group for ID_RCGirder or no
        /// flat-list slot for RecordId, and true otherwise.
        /// </summary>
        public bool Edit_RCGirder(ref MasterDataStore.Records.RCGirder_Pore vobjData)
        {
            MasterDataStore.RCGirderPoreGroup objRCGirder;
            // This check runs before either store is touched, so a missing parent group leaves
            // everything unchanged.
            if (!rcGirderPoreGroupsById.TryGetValue(vobjData.ID_RCGirder, out objRCGirder))
            {
                return false;
            }
            // Only the first group entry with a matching RecordId is replaced. If none matches,
            // the group is left as it is and the flat-list update still goes ahead.
            for (int i = 0; i < objRCGirder.colRCGirder_Pore.Count; i++)
            {
                if (vobjData.RecordId == objRCGirder.colRCGirder_Pore[i].RecordId)
                {
                    objRCGirder.colRCGirder_Pore[i] = new Records.RCGirder_Pore(vobjData);
                    break;
                }
            }
            // This lookup comes after the group update, so a false return here arrives with the
            // group copy already replaced.
            int intIndex = FindIndexById(MasterDataStore.Enums.MstKind.RCGirder_Pore, vobjData.RecordId);
            if (intIndex == -1)
            {
                return false;
            }
            Records.RCGirder_Pore objNewData;
            // The group and the flat list each receive their own separately constructed record
            // from vobjData, so they hold two distinct objects rather than one shared instance.
            objNewData = new Records.RCGirder_Pore(vobjData);
            rcGirderPores[intIndex] = objNewData;
            return true;
        }

        /// <summary>
        /// Replaces an RCColumn record at its RecordId's slot and then copies the edited record's
        /// FramKind onto every record in rcColumns. Returns false when FindIndexById finds no slot,
        /// and in that case no FramKind is changed.
        /// </summary>
        public bool Edit_RCColumn(ref MasterDataStore.Records.RCColumn vobjData)
        {
            // The by-id entry is removed before the index lookup, so it is gone even when the
            // method then returns false.
            rcColumnEntriesById.Remove(vobjData.RecordId);
            int intIndex = FindIndexById(MasterDataStore.Enums.MstKind.RCColumn, vobjData.RecordId);
            if (intIndex == -1)
            {
                return false;
            }
            Records.RCColumn objNewData;
            objNewData = new Records.RCColumn(vobjData);
            rcColumns[intIndex] = objNewData;
            // Every column takes the new FramKind, not only the edited one. For example, editing
            // one record with FramKind 2 leaves every record in rcColumns with FramKind 2, so the
            // field stays uniform across the list.
            for (int i = 0; i < rcColumns.Count; i++)
            {
                rcColumns[i].FramKind = objNewData.FramKind;
            }
            return true;
        }

        /// <summary>
        /// Same two-store pattern as Edit_RCGirder, here for RCColumn_Sep. The copy in the
        /// RCColumnSepGroup keyed by ID_RCColumn is replaced first, then the flat rcColumnSeps slot
        /// for RecordId. Returns false when either the group or the flat slot is missing.
        /// </summary>
        public bool Edit_RCColumn_Sep(ref MasterDataStore.Records.RCColumn_Sep vobjData)
        {
            MasterDataStore.RCColumnSepGroup objRCColumn;
            if (!rcColumnSepGroupsById.TryGetValue(vobjData.ID_RCColumn, out objRCColumn))
            {
                return false;
            }
            // The first RecordId match wins. No match leaves the group untouched and does not
            // affect the return value.
            for (int i = 0; i < objRCColumn.colRCColumn_Sep.Count; i++)
            {
                if (vobjData.RecordId == objRCColumn.colRCColumn_Sep[i].RecordId)
                {
                    objRCColumn.colRCColumn_Sep[i] = new Records.RCColumn_Sep(vobjData);
                    break;
                }
            }
            // A -1 here returns false after the group entry has already been replaced.
            int intIndex = FindIndexById(MasterDataStore.Enums.MstKind.RCColumn_Sep, vobjData.RecordId);
            if (intIndex == -1)
            {
                return false;
            }
            Records.RCColumn_Sep objNewData;
            objNewData = new Records.RCColumn_Sep(vobjData);
            rcColumnSeps[intIndex] = objNewData;
            return true;
        }

        /// <summary>
        /// RCColumn_LR version of the same pattern, using rcColumnLRGroupsById keyed by ID_RCColumn
        /// and the flat rcColumnLRs list. The group is updated before the flat lookup, and either
        /// store being missing gives false.
        /// </summary>
        public bool Edit_RCColumn_LR(ref MasterDataStore.Records.RCColumn_LR vobjData)
        {
            MasterDataStore.RCColumnLRGroup objRCColumn;
            if (!rcColumnLRGroupsById.TryGetValue(vobjData.ID_RCColumn, out objRCColumn))
            {
                return false;
            }
            for (int i = 0; i < objRCColumn.colRCColumn_LR.Count; i++)
            {
                if (vobjData.RecordId == objRCColumn.colRCColumn_LR[i].RecordId)
                {
                    objRCColumn.colRCColumn_LR[i] = new Records.RCColumn_LR(vobjData);
                    break;
                }
            }
            // As with the other grouped kinds, a failed lookup here returns false with the group
            // copy already replaced.
            int intIndex = FindIndexById(MasterDataStore.Enums.MstKind.RCColumn_LR, vobjData.RecordId);
            if (intIndex == -1)
            {
                return false;
            }
            Records.RCColumn_LR objNewData;
            objNewData = new Records.RCColumn_LR(vobjData);
            rcColumnLRs[intIndex] = objNewData;
            return true;
        }

        /// <summary>
        /// Stores an edited temp piece at the index found for its RecordId. The TempPieceParts
        /// record is first converted into the clsPartsIn form that tempPieces holds.
        /// </summary>
        public bool Edit_TempPiece(ref MasterDataStore.Records.TempPieceParts vobjData)
        {
            // Removed up front, so a failed lookup still leaves the by-id dictionary without this
            // id.
            tempPieceEntriesById.Remove(vobjData.RecordId);
            int intIndex = FindIndexById(MasterDataStore.Enums.MstKind.TempPiece, vobjData.RecordId);
            if (intIndex == -1)
            {
                return false;
            }
            clsPartsIn objNewData;
            // tempPieces holds clsPartsIn values rather than TempPieceParts, so the record goes
            // through ConvertPiece instead of a copy constructor.
            ConvertPiece(vobjData, out objNewData);
            tempPieces[intIndex] = objNewData;
            return true;
        }

        /// <summary>
        /// Replaces a stud record at the SecStud index found for its RecordId. Returns false when
        /// no slot exists.
        /// </summary>
        public bool Edit_Stud(ref MasterDataStore.Records.Stud vobjStud)
        {
            studEntriesById.Remove(vobjStud.RecordId);
            int intIndex = FindIndexById(MasterDataStore.Enums.MstKind.SecStud, vobjStud.RecordId);
            if (intIndex == -1)
            {
                return false;
            }
            Records.Stud objNewData = new Records.Stud(vobjStud);
            // The new record goes through ResolveStudMaterial before it is placed in the list, so
            // whatever that step sets is already on the record when the slot is replaced. The
            // object stored is the new record, not vobjStud.
            ResolveStudMaterial(ref objNewData);
            studs[intIndex] = objNewData;
            return true;
        }

        /// <summary>
        /// Replaces a PartsEx parent record at its RecordId's slot with a newly built record.
        /// Returns false when the slot is missing.
        /// </summary>
        public bool Edit_PartsEx(ref MasterDataStore.Records.PartsEx vobjPartsEx)
        {
            partsExEntriesById.Remove(vobjPartsEx.RecordId);
            int intIndex = FindIndexById(MasterDataStore.Enums.MstKind.PartsEx, vobjPartsEx.RecordId);
            if (intIndex == -1)
            {
                return false;
            }
            Records.PartsEx objNewData = new Records.PartsEx(vobjPartsEx);
            partsExList[intIndex] = objNewData;
            return true;
        }

        /// <summary>
        /// Replaces one child data item, matched by its ID, inside the PartsEx record whose id is
        /// vintPartsExID. Returns false only when that parent cannot be found.
        /// </summary>
        public bool Edit_PartsEx_Data(int vintPartsExID, MasterDataStore.Records.PartsEx_Data vobjPartsEx_Data)
        {
            // The parent's by-id entry is dropped because one of its data items is about to
            // change. This happens even when the parent is then not found.
            partsExEntriesById.Remove(vintPartsExID);
            int intIndex = FindIndexById(MasterDataStore.Enums.MstKind.PartsEx, vintPartsExID);
            if (intIndex == -1)
            {
                return false;
            }
            // Only the first item whose ID equals vobjPartsEx_Data.ID is replaced, and the Data
            // list keeps its length and order.
            for (int i = 0; i < partsExList[intIndex].Data.Count; i++)
            {
                if (partsExList[intIndex].Data[i].ID == vobjPartsEx_Data.ID)
                {
                    Records.PartsEx_Data objNewData = new Records.PartsEx_Data(vobjPartsEx_Data);
                    partsExList[intIndex].Data[i] = objNewData;
                    break;
                }
            }
            // True is returned whether or not a matching data item existed, so a true result only
            // confirms that the parent was found.
            return true;
        }

        /// <summary>
        /// Replaces a PartsEx_Parts record at its RecordId's slot. The new record first passes
        /// through ResolvePartsExPartsMaterial. Returns false when the slot is missing.
        /// </summary>
        public bool Edit_PartsEx_Parts(ref MasterDataStore.Records.PartsEx_Parts vobjPartsEx)
        {
            partsExPartsEntriesById.Remove(vobjPartsEx.RecordId);
            int intIndex = FindIndexById(MasterDataStore.Enums.MstKind.PartsEx_Parts, vobjPartsEx.RecordId);
            if (intIndex == -1)
            {
                return false;
            }
            Records.PartsEx_Parts objNewData = new Records.PartsEx_Parts(vobjPartsEx);
            // The resolve step runs on the new record before it is stored, so the list never holds
            // this record without that step applied.
            ResolvePartsExPartsMaterial(ref objNewData);
            partsExParts[intIndex] = objNewData;
            return true;
        }

        /// <summary>
        /// Replaces a PartsEx_Material2 record in partsExMaterials. ResolvePartsExMaterialMaterial
        /// runs on the new record before it is stored.
        /// </summary>
        public bool Edit_PartsEx_Material2(ref MasterDataStore.Records.PartsEx_Material2 vobjPartsEx_Material2)
        {
            partsExMaterial2EntriesById.Remove(vobjPartsEx_Material2.RecordId);
            // The lookup kind is PartsEx_Material, the same kind that Change_OrderNumber and
            // Refresh_DataOrder use for partsExMaterials.
            int intIndex = FindIndexById(MasterDataStore.Enums.MstKind.PartsEx_Material, vobjPartsEx_Material2.RecordId);
            if (intIndex == -1)
            {
                return false;
            }
            Records.PartsEx_Material2 objNewData = new Records.PartsEx_Material2(vobjPartsEx_Material2);
            ResolvePartsExMaterialMaterial(ref objNewData);
            partsExMaterials[intIndex] = objNewData;
            return true;
        }

        /// <summary>
        /// Sets OrderNo on the record with RecordId vintID in the list for the given kind, without
        /// moving the record; Refresh_DataOrder for that kind is what reorders the list. Returns
        /// true for each of the sixteen handled kinds, whether or not the id was found, and false
        /// for any other kind.
        /// </summary>
        public bool Change_OrderNumber(MasterDataStore.Enums.MstKind venmMstKind, int vintID, int vintOrder)
        {
            // Every case runs the same linear scan and stops at the first RecordId match, so a
            // later record with a duplicate id keeps its old OrderNo.
            switch (venmMstKind)
            {
                case MasterDataStore.Enums.MstKind.Sleeve:
                    {
                        for (int i = 0; i < sleeves.Count; i++)
                        {
                            if (sleeves[i].RecordId == vintID)
                            {
                                sleeves[i].OrderNo = vintOrder;
                                break;
                            }
                        }
                        break;
                    }
                case MasterDataStore.Enums.MstKind.RaiseBz:
                    {
                        for (int i = 0; i < raiseBzs.Count; i++)
                        {
                            if (raiseBzs[i].RecordId == vintID)
                            {
                                raiseBzs[i].OrderNo = vintOrder;
                                break;
                            }
                        }
                        break;
                    }
                case MasterDataStore.Enums.MstKind.DeckSubPL:
                    {
                        for (int i = 0; i < deckSubPLs.Count; i++)
                        {
                            if (deckSubPLs[i].RecordId == vintID)
                            {
                                deckSubPLs[i].OrderNo = vintOrder;
                                break;
                            }
                        }
                        break;
                    }
                case MasterDataStore.Enums.MstKind.TempPiece:
                    {
                        for (int i = 0; i < tempPieces.Count; i++)
                        {
                            if (tempPieces[i].RecordId == vintID)
                            {
                                tempPieces[i].OrderNo = vintOrder;
                                break;
                            }
                        }
                        break;
                    }
                case MasterDataStore.Enums.MstKind.SecStud:
                    {
                        for (int i = 0; i < studs.Count; i++)
                        {
                            if (studs[i].RecordId == vintID)
                            {
                                studs[i].OrderNo = vintOrder;
                                break;
                            }
                        }
                        break;
                    }
                case MasterDataStore.Enums.MstKind.PartsEx:
                    {
                        for (int i = 0; i < partsExList.Count; i++)
                        {
                            if (partsExList[i].RecordId == vintID)
                            {
                                partsExList[i].OrderNo = vintOrder;
                                break;
                            }
                        }
                        break;
                    }
                case MasterDataStore.Enums.MstKind.PartsEx_Parts:
                    {
                        for (int i = 0; i < partsExParts.Count; i++)
                        {
                            if (partsExParts[i].RecordId == vintID)
                            {
                                partsExParts[i].OrderNo = vintOrder;
                                break;
                            }
                        }
                        break;
                    }
                case MasterDataStore.Enums.MstKind.PartsEx_Material:
                    {
                        for (int i = 0; i < partsExMaterials.Count; i++)
                        {
                            if (partsExMaterials[i].RecordId == vintID)
                            {
                                partsExMaterials[i].OrderNo = vintOrder;
                                break;
                            }
                        }
                        break;
                    }
                case MasterDataStore.Enums.MstKind.Kanzashi:
                    {
                        for (int i = 0; i < kanzashiList.Count; i++)
                        {
                            if (kanzashiList[i].RecordId == vintID)
                            {
                                kanzashiList[i].OrderNo = vintOrder;
                                break;
                            }
                        }
                        break;
                    }
                case MasterDataStore.Enums.MstKind.RCBeam:
                    {
                        for (int i = 0; i < rcBeams.Count; i++)
                        {
                            if (rcBeams[i].RecordId == vintID)
                            {
                                rcBeams[i].OrderNo = vintOrder;
                                break;
                            }
                        }
                        break;
                    }
                case MasterDataStore.Enums.MstKind.RCBeam_Pore:
                    {
                        for (int i = 0; i < rcBeamPores.Count; i++)
                        {
                            if (rcBeamPores[i].RecordId == vintID)
                            {
                                rcBeamPores[i].OrderNo = vintOrder;
                                break;
                            }
                        }
                        break;
                    }
                case MasterDataStore.Enums.MstKind.RCColumn:
                    {
                        for (int i = 0; i < rcColumns.Count; i++)
                        {
                            if (rcColumns[i].RecordId == vintID)
                            {
                                rcColumns[i].OrderNo = vintOrder;
                                break;
                            }
                        }
                        break;
                    }
                case MasterDataStore.Enums.MstKind.RCColumn_Sep:
                    {
                        for (int i = 0; i < rcColumnSeps.Count; i++)
                        {
                            if (rcColumnSeps[i].RecordId == vintID)
                            {
                                rcColumnSeps[i].OrderNo = vintOrder;
                                break;
                            }
                        }
                        break;
                    }
                case MasterDataStore.Enums.MstKind.RCColumn_LR:
                    {
                        for (int i = 0; i < rcColumnLRs.Count; i++)
                        {
                            if (rcColumnLRs[i].RecordId == vintID)
                            {
                                rcColumnLRs[i].OrderNo = vintOrder;
                                break;
                            }
                        }
                        break;
                    }
                case MasterDataStore.Enums.MstKind.RCGirder:
                    {
                        for (int i = 0; i < rcGirders.Count; i++)
                        {
                            if (rcGirders[i].RecordId == vintID)
                            {
                                rcGirders[i].OrderNo = vintOrder;
                                break;
                            }
                        }
                        break;
                    }
                case MasterDataStore.Enums.MstKind.RCGirder_Pore:
                    {
                        for (int i = 0; i < rcGirderPores.Count; i++)
                        {
                            if (rcGirderPores[i].RecordId == vintID)
                            {
                                rcGirderPores[i].OrderNo = vintOrder;
                                break;
                            }
                        }
                        break;
                    }
                // Unhandled kinds are the only path to false, and nothing is changed for them.
                default:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Overload for callers that do not need the new display name; the out value is discarded.
        /// </summary>
        public bool Change_ParentName(MasterDataStore.Enums.MstKind venmMstKind, int vintID, string vstrName)
        {
            string stub;
            return Change_ParentName(venmMstKind, vintID, vstrName, out stub);
        }

        /// <summary>
        /// Renames the record with RecordId vintID in the list for the given kind and returns its
        /// new display name, built as Name followed by NickName. For example, renaming to "Beam" a
        /// record whose NickName is "A" gives "BeamA".
        /// </summary>
        public bool Change_ParentName(MasterDataStore.Enums.MstKind venmMstKind, int vintID, string vstrName, out string rstrNewDispName)
        {
            // Stays empty when no record matches, while the method still returns true for a
            // handled kind. An empty result therefore can mean that no record matched.
            rstrNewDispName = "";
            switch (venmMstKind)
            {
                case MasterDataStore.Enums.MstKind.Sleeve:
                    {
                        for (int i = 0; i < sleeves.Count; i++)
                        {
                            if (sleeves[i].RecordId == vintID)
                            {
                                sleeves[i].Name = vstrName;
                                // The display name is read back from the record after the
                                // assignment, so it reflects exactly what the record now holds.
                                rstrNewDispName = sleeves[i].Name + sleeves[i].NickName;
                                break;
                            }
                        }
                        break;
                    }
                case MasterDataStore.Enums.MstKind.RaiseBz:
                    {
                        for (int i = 0; i < raiseBzs.Count; i++)
                        {
                            if (raiseBzs[i].RecordId == vintID)
                            {
                                raiseBzs[i].Name = vstrName;
                                rstrNewDispName = raiseBzs[i].Name + raiseBzs[i].NickName;
                                break;
                            }
                        }
                        break;
                    }
                case MasterDataStore.Enums.MstKind.DeckSubPL:
                    {
                        for (int i = 0; i < deckSubPLs.Count; i++)
                        {
                            if (deckSubPLs[i].RecordId == vintID)
                            {
                                deckSubPLs[i].Name = vstrName;
                                rstrNewDispName = deckSubPLs[i].Name + deckSubPLs[i].NickName;
                                break;
                            }
                        }
                        break;
                    }
                case MasterDataStore.Enums.MstKind.TempPiece:
                    {
                        for (int i = 0; i < tempPieces.Count; i++)
                        {
                            if (tempPieces[i].RecordId == vintID)
                            {
                                tempPieces[i].Name = vstrName;
                                rstrNewDispName = tempPieces[i].Name + tempPieces[i].NickName;
                                break;
                            }
                        }
                        break;
                    }
                case MasterDataStore.Enums.MstKind.SecStud:
                    {
                        for (int i = 0; i < studs.Count; i++)
                        {
                            if (studs[i].RecordId == vintID)
                            {
                                studs[i].Name = vstrName;
                                rstrNewDispName = studs[i].Name + studs[i].NickName;
                                break;
                            }
                        }
                        break;
                    }
                case MasterDataStore.Enums.MstKind.PartsEx:
                    {
                        for (int i = 0; i < partsExList.Count; i++)
                        {
                            if (partsExList[i].RecordId == vintID)
                            {
                                partsExList[i].Name = vstrName;
                                rstrNewDispName = partsExList[i].Name + partsExList[i].NickName;
                                break;
                            }
                        }
                        break;
                    }
                case MasterDataStore.Enums.MstKind.PartsEx_Parts:
                    {
                        for (int i = 0; i < partsExParts.Count; i++)
                        {
                            if (partsExParts[i].RecordId == vintID)
                            {
                                partsExParts[i].Name = vstrName;
                                rstrNewDispName = partsExParts[i].Name + partsExParts[i].NickName;
                                break;
                            }
                        }
                        break;
                    }
                case MasterDataStore.Enums.MstKind.PartsEx_Material:
                    {
                        for (int i = 0; i < partsExMaterials.Count; i++)
                        {
                            if (partsExMaterials[i].RecordId == vintID)
                            {
                                partsExMaterials[i].Name = vstrName;
                                rstrNewDispName = partsExMaterials[i].Name + partsExMaterials[i].NickName;
                                break;
                            }
                        }
                        break;
                    }
                case MasterDataStore.Enums.MstKind.Kanzashi:
                    {
                        for (int i = 0; i < kanzashiList.Count; i++)
                        {
                            if (kanzashiList[i].RecordId == vintID)
                            {
                                kanzashiList[i].Name = vstrName;
                                rstrNewDispName = kanzashiList[i].Name + kanzashiList[i].NickName;
                                break;
                            }
                        }
                        break;
                    }
                case MasterDataStore.Enums.MstKind.RCBeam:
                    {
                        for (int i = 0; i < rcBeams.Count; i++)
                        {
                            if (rcBeams[i].RecordId == vintID)
                            {
                                rcBeams[i].Name = vstrName;
                                rstrNewDispName = rcBeams[i].Name + rcBeams[i].NickName;
                                break;
                            }
                        }
                        break;
                    }
                case MasterDataStore.Enums.MstKind.RCBeam_Pore:
                    {
                        for (int i = 0; i < rcBeamPores.Count; i++)
                        {
                            if (rcBeamPores[i].RecordId == vintID)
                            {
                                rcBeamPores[i].Name = vstrName;
                                rstrNewDispName = rcBeamPores[i].Name + rcBeamPores[i].NickName;
                                break;
                            }
                        }
                        break;
                    }
                case MasterDataStore.Enums.MstKind.RCColumn:
                    {
                        for (int i = 0; i < rcColumns.Count; i++)
                        {
                            if (rcColumns[i].RecordId == vintID)
                            {
                                rcColumns[i].Name = vstrName;
                                rstrNewDispName = rcColumns[i].Name + rcColumns[i].NickName;
                                break;
                            }
                        }
                        break;
                    }
                case MasterDataStore.Enums.MstKind.RCColumn_Sep:
                    {
                        for (int i = 0; i < rcColumnSeps.Count; i++)
                        {
                            if (rcColumnSeps[i].RecordId == vintID)
                            {
                                rcColumnSeps[i].Name = vstrName;
                                rstrNewDispName = rcColumnSeps[i].Name + rcColumnSeps[i].NickName;
                                break;
                            }
                        }
                        break;
                    }
                case MasterDataStore.Enums.MstKind.RCColumn_LR:
                    {
                        for (int i = 0; i < rcColumnLRs.Count; i++)
                        {
                            if (rcColumnLRs[i].RecordId == vintID)
                            {
                                rcColumnLRs[i].Name = vstrName;
                                rstrNewDispName = rcColumnLRs[i].Name + rcColumnLRs[i].NickName;
                                break;
                            }
                        }
                        break;
                    }
                case MasterDataStore.Enums.MstKind.RCGirder:
                    {
                        for (int i = 0; i < rcGirders.Count; i++)
                        {
                            if (rcGirders[i].RecordId == vintID)
                            {
                                rcGirders[i].Name = vstrName;
                                rstrNewDispName = rcGirders[i].Name + rcGirders[i].NickName;
                                break;
                            }
                        }
                        break;
                    }
                case MasterDataStore.Enums.MstKind.RCGirder_Pore:
                    {
                        for (int i = 0; i < rcGirderPores.Count; i++)
                        {
                            if (rcGirderPores[i].RecordId == vintID)
                            {
                                rcGirderPores[i].Name = vstrName;
                                rstrNewDispName = rcGirderPores[i].Name + rcGirderPores[i].NickName;
                                break;
                            }
                        }
                        break;
                    }
                // As in Change_OrderNumber, only kinds outside the sixteen handled cases give
                // false.
                default:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Reports whether any record of the given kind has a management name equal to
        /// vstrManageName, where the management name is Name joined with NickName. Returns false
        /// when GetDataList cannot supply the list.
        /// </summary>
        public bool CheckManageNameExistance(MasterDataStore.Enums.MstKind venmMstKind, string vstrManageName)
        {
            bool blnResult = false;
            string strTargetManageName = "";
            List<MasterDataStore.Records.DataBase> colData;
            // A failure to get the list is reported the same way as name-not-found, so callers
            // cannot tell the two apart from the result.
            if (!GetDataList(venmMstKind, out colData))
            {
                return false;
            }
            for (int i = 0; i < colData.Count; i++)
            {
                // The test is on the joined string, so Name "AB" with NickName "C" and Name "A"
                // with NickName "BC" both match "ABC". The == comparison is ordinal and
                // case-sensitive.
                strTargetManageName = colData[i].Name + colData[i].NickName;
                if (strTargetManageName == vstrManageName)
                {
                    blnResult = true;
                    break;
                }
            }
            // The scan stops at the first match; an empty list gives false.
            return blnResult;
        }

        /// <summary>
        /// スリーブデータ整列
        /// </summary>
        private void SortSleeves()
        {
            // Pairs each sleeve with its OrderNo as the sort key, sorts the pairs, and writes them
            // back over the list slot by slot.
            List<zDLSort<MasterDataStore.Records.Sleeve, int>> colSort = new List<zDLSort<MasterDataStore.Records.Sleeve, int>>();
            for (int i = 0; i < sleeves.Count; i++)
            {
                // Each pair holds a newly constructed record built from the stored one, so after
                // the write-back the list holds new objects rather than the ones stored before.
                colSort.Add(new zDLSort<MasterDataStore.Records.Sleeve, int>(new MasterDataStore.Records.Sleeve(sleeves[i]), sleeves[i].OrderNo));
            }
            // List.Sort uses the pair type's default comparison and is not stable, so records that
            // share an OrderNo may end up in any order relative to each other.
            colSort.Sort();
            for (int i = 0; i < colSort.Count; i++)
            {
                // The list keeps its count; only the contents of each slot change.
                sleeves[i] = colSort[i].Data;
            }
            // The by-id dictionary is emptied after the rewrite, so none of its earlier entries
            // survive the reorder.
            sleeveEntriesById.Clear();
        }

        /// <summary>
        /// 立ち上がり筋
        /// </summary>
        private void SortRaiseBzs()
        {
            // Same pair, sort and write-back steps as SortSleeves, for raiseBzs, ending by
            // clearing raiseBzEntriesById.
            List<zDLSort<MasterDataStore.Records.RaiseBz, int>> colSort = new List<zDLSort<MasterDataStore.Records.RaiseBz, int>>();
            for (int i = 0; i < raiseBzs.Count; i++)
            {
                colSort.Add(new zDLSort<MasterDataStore.Records.RaiseBz, int>(new MasterDataStore.Records.RaiseBz(raiseBzs[i]), raiseBzs[i].OrderNo));
            }
            colSort.Sort();
            for (int i = 0; i < colSort.Count; i++)
            {
                raiseBzs[i] = colSort[i].Data;
            }
            raiseBzEntriesById.Clear();
        }

        /// <summary>
        /// デッキ補助プレート
        /// </summary>
        private void SortDeckSubPLs()
        {
            // Same steps for deckSubPLs, ending by clearing deckSubPLEntriesById.
            List<zDLSort<MasterDataStore.Records.DeckSubPL, int>> colSort = new List<zDLSort<MasterDataStore.Records.DeckSubPL, int>>();
            for (int i = 0; i < deckSubPLs.Count; i++)
            {
                colSort.Add(new zDLSort<Records.DeckSubPL, int>(new MasterDataStore.Records.DeckSubPL(deckSubPLs[i]), deckSubPLs[i].OrderNo));
            }
            colSort.Sort();
            for (int i = 0; i < colSort.Count; i++)
            {
                deckSubPLs[i] = colSort[i].Data;
            }
            deckSubPLEntriesById.Clear();
        }

        /// <summary>
        /// 簪
        /// </summary>
        private void SortKanzashis()
        {
            // Same steps for kanzashiList, ending by clearing kanzashiEntriesById.
            List<zDLSort<MasterDataStore.Records.Kanzashi, int>> colSort = new List<zDLSort<MasterDataStore.Records.Kanzashi, int>>();
            for (int i = 0; i < kanzashiList.Count; i++)
            {
                colSort.Add(new zDLSort<MasterDataStore.Records.Kanzashi, int>(new MasterDataStore.Records.Kanzashi(kanzashiList[i]), kanzashiList[i].OrderNo));
            }
            colSort.Sort();
            for (int i = 0; i < colSort.Count; i++)
            {
                kanzashiList[i] = colSort[i].Data;
            }
            kanzashiEntriesById.Clear();
        }

        /// <summary>
        /// 梁
        /// </summary>
        private void SortRCBeams()
        {
            // Same steps for rcBeams, ending by clearing rcBeamEntriesById.
            List<zDLSort<MasterDataStore.Records.RCBeam, int>> colSort = new List<zDLSort<MasterDataStore.Records.RCBeam, int>>();
            for (int i = 0; i < rcBeams.Count; i++)
            {
                colSort.Add(new zDLSort<MasterDataStore.Records.RCBeam, int>(new MasterDataStore.Records.RCBeam(rcBeams[i]), rcBeams[i].OrderNo));
            }
            colSort.Sort();
            for (int i = 0; i < colSort.Count; i++)
            {
                rcBeams[i] = colSort[i].Data;
            }
            rcBeamEntriesById.Clear();
        }

        /// <summary>
        /// 梁穴
        /// </summary>
        private void SortRCBeamPores()
        {
            // For beam pores the dictionary cleared at the end is rcBeamPoreGroupsById, the map
            // keyed to groups rather than to single records.
            List<zDLSort<MasterDataStore.Records.RCBeam_Pore, int>> colSort = new List<zDLSort<MasterDataStore.Records.RCBeam_Pore, int>>();
            for (int i = 0; i < rcBeamPores.Count; i++)
            {
                colSort.Add(new zDLSort<MasterDataStore.Records.RCBeam_Pore, int>(new MasterDataStore.Records.RCBeam_Pore(rcBeamPores[i]), rcBeamPores[i].OrderNo));
            }
            colSort.Sort();
            for (int i = 0; i < colSort.Count; i++)
            {
                rcBeamPores[i] = colSort[i].Data;
            }
            rcBeamPoreGroupsById.Clear();
        }

        /// <summary>
        /// 柱
        /// </summary>
        private void SortRCColumns()
        {
            // Same steps for rcColumns, ending by clearing rcColumnEntriesById.
            List<zDLSort<MasterDataStore.Records.RCColumn, int>> colSort = new List<zDLSort<MasterDataStore.Records.RCColumn, int>>();
            for (int i = 0; i < rcColumns.Count; i++)
            {
                colSort.Add(new zDLSort<MasterDataStore.Records.RCColumn, int>(new MasterDataStore.Records.RCColumn(rcColumns[i]), rcColumns[i].OrderNo));
            }
            colSort.Sort();
            for (int i = 0; i < colSort.Count; i++)
            {
                rcColumns[i] = colSort[i].Data;
            }
            rcColumnEntriesById.Clear();
        }

        /// <summary>
        /// 柱Sep
        /// </summary>
        private void SortRCColumnSeps()
        {
            // Clears rcColumnSepGroupsById at the end. This is the map Edit_RCColumn_Sep reads
            // groups from, so after this sort that method returns false for any parent id until
            // entries are added to the map again.
            List<zDLSort<MasterDataStore.Records.RCColumn_Sep, int>> colSort = new List<zDLSort<MasterDataStore.Records.RCColumn_Sep, int>>();
            for (int i = 0; i < rcColumnSeps.Count; i++)
            {
                colSort.Add(new zDLSort<MasterDataStore.Records.RCColumn_Sep, int>(new MasterDataStore.Records.RCColumn_Sep(rcColumnSeps[i]), rcColumnSeps[i].OrderNo));
            }
            colSort.Sort();
            for (int i = 0; i < colSort.Count; i++)
            {
                rcColumnSeps[i] = colSort[i].Data;
            }
            rcColumnSepGroupsById.Clear();
        }

        /// <summary>
        /// 柱左・右配筋
        /// </summary>
        private void SortRCColumnLRs()
        {
            // Clears rcColumnLRGroupsById at the end, so Edit_RCColumn_LR finds no group
            // afterwards until the map gets entries again.
            List<zDLSort<MasterDataStore.Records.RCColumn_LR, int>> colSort = new List<zDLSort<MasterDataStore.Records.RCColumn_LR, int>>();
            for (int i = 0; i < rcColumnLRs.Count; i++)
            {
                colSort.Add(new zDLSort<MasterDataStore.Records.RCColumn_LR, int>(new MasterDataStore.Records.RCColumn_LR(rcColumnLRs[i]), rcColumnLRs[i].OrderNo));
            }
            colSort.Sort();
            for (int i = 0; i < colSort.Count; i++)
            {
                rcColumnLRs[i] = colSort[i].Data;
            }
            rcColumnLRGroupsById.Clear();
        }

        /// <summary>
        /// 主桁
        /// </summary>
        private void SortRCGirders()
        {
            // Same steps for rcGirders, ending by clearing rcGirderEntriesById.
            List<zDLSort<MasterDataStore.Records.RCGirder, int>> colSort = new List<zDLSort<MasterDataStore.Records.RCGirder, int>>();
            for (int i = 0; i < rcGirders.Count; i++)
            {
                colSort.Add(new zDLSort<MasterDataStore.Records.RCGirder, int>(new MasterDataStore.Records.RCGirder(rcGirders[i]), rcGirders[i].OrderNo));
            }
            colSort.Sort();
            for (int i = 0; i < colSort.Count; i++)
            {
                rcGirders[i] = colSort[i].Data;
            }
            rcGirderEntriesById.Clear();
        }

        /// <summary>
        /// 主桁穴
        /// </summary>
        private void SortRCGirderPores()
        {
            // Clears rcGirderPoreGroupsById, the map Edit_RCGirder reads. After this sort,
            // Edit_RCGirder returns false until entries are added to the map again.
            List<zDLSort<MasterDataStore.Records.RCGirder_Pore, int>> colSort = new List<zDLSort<MasterDataStore.Records.RCGirder_Pore, int>>();
            for (int i = 0; i < rcGirderPores.Count; i++)
            {
                colSort.Add(new zDLSort<MasterDataStore.Records.RCGirder_Pore, int>(new MasterDataStore.Records.RCGirder_Pore(rcGirderPores[i]), rcGirderPores[i].OrderNo));
            }
            colSort.Sort();
            for (int i = 0; i < colSort.Count; i++)
            {
                rcGirderPores[i] = colSort[i].Data;
            }
            rcGirderPoreGroupsById.Clear();
        }

        /// <summary>
        /// 仮設ピース
        /// </summary>
        private void SortTempPieces()
        {
            // tempPieces holds clsPartsIn values, so each pair gets a record built by clsPartsIn's
            // copy constructor.
            List<zDLSort<MasterDataStore.clsPartsIn, int>> colSort = new List<zDLSort<MasterDataStore.clsPartsIn, int>>();
            for (int i = 0; i < tempPieces.Count; i++)
            {
                colSort.Add(new zDLSort<clsPartsIn, int>(new MasterDataStore.clsPartsIn(tempPieces[i]), tempPieces[i].OrderNo));
            }
            colSort.Sort();
            for (int i = 0; i < colSort.Count; i++)
            {
                tempPieces[i] = colSort[i].Data;
            }
            tempPieceEntriesById.Clear();
        }

        /// <summary>
        /// スタッド
        /// </summary>
        private void SortStuds()
        {
            // Same steps for studs, ending by clearing studEntriesById.
            List<zDLSort<MasterDataStore.Records.Stud, int>> colSort = new List<zDLSort<MasterDataStore.Records.Stud, int>>();
            for (int i = 0; i < studs.Count; i++)
            {
                colSort.Add(new zDLSort<MasterDataStore.Records.Stud, int>(new MasterDataStore.Records.Stud(studs[i]), studs[i].OrderNo));
            }
            colSort.Sort();
            for (int i = 0; i < colSort.Count; i++)
            {
                studs[i] = colSort[i].Data;
            }
            studEntriesById.Clear();
        }

        /// <summary>
        /// 拡張部品
        /// </summary>
        private void SortPartsExs()
        {
            // Same steps for partsExList, ending by clearing partsExEntriesById.
            List<zDLSort<MasterDataStore.Records.PartsEx, int>> colSort = new List<zDLSort<MasterDataStore.Records.PartsEx, int>>();
            for (int i = 0; i < partsExList.Count; i++)
            {
                colSort.Add(new zDLSort<MasterDataStore.Records.PartsEx, int>(new MasterDataStore.Records.PartsEx(partsExList[i]), partsExList[i].OrderNo));
            }
            colSort.Sort();
            for (int i = 0; i < colSort.Count; i++)
            {
                partsExList[i] = colSort[i].Data;
            }
            partsExEntriesById.Clear();
        }

        /// <summary>
        /// 拡張部品パーツ
        /// </summary>
        private void SortPartsExParts()
        {
            // Same steps for partsExParts, ending by clearing partsExPartsEntriesById.
            List<zDLSort<MasterDataStore.Records.PartsEx_Parts, int>> colSort = new List<zDLSort<MasterDataStore.Records.PartsEx_Parts, int>>();
            for (int i = 0; i < partsExParts.Count; i++)
            {
                colSort.Add(new zDLSort<MasterDataStore.Records.PartsEx_Parts, int>(new MasterDataStore.Records.PartsEx_Parts(partsExParts[i]), partsExParts[i].OrderNo));
            }
            colSort.Sort();
            for (int i = 0; i < colSort.Count; i++)
            {
                partsExParts[i] = colSort[i].Data;
            }
            partsExPartsEntriesById.Clear();
        }

        /// <summary>
        /// 拡張部品材料
        /// </summary>
        private void SortPartsExMaterials()
        {
            // Same steps for partsExMaterials. It clears partsExMaterial2EntriesById, the
            // dictionary Edit_PartsEx_Material2 also removes ids from.
            List<zDLSort<MasterDataStore.Records.PartsEx_Material2, int>> colSort = new List<zDLSort<MasterDataStore.Records.PartsEx_Material2, int>>();
            for (int i = 0; i < partsExMaterials.Count; i++)
            {
                colSort.Add(new zDLSort<MasterDataStore.Records.PartsEx_Material2, int>(new MasterDataStore.Records.PartsEx_Material2(partsExMaterials[i]), partsExMaterials[i].OrderNo));
            }
            colSort.Sort();
            for (int i = 0; i < colSort.Count; i++)
            {
                partsExMaterials[i] = colSort[i].Data;
            }
            partsExMaterial2EntriesById.Clear();
        }

        /// <summary>
        /// Reorders the list for the given kind by its OrderNo values by dispatching to the
        /// matching private sort. Change_OrderNumber only stores OrderNo, so this is the step that
        /// actually moves records.
        /// </summary>
        public bool Refresh_DataOrder(MasterDataStore.Enums.MstKind venmMstKind)
        {
            // The sixteen kinds here are the same ones Change_OrderNumber handles. Any other kind
            // passes through with no change.
            switch (venmMstKind)
            {
                case MasterDataStore.Enums.MstKind.Sleeve:
                    {
                        this.SortSleeves();
                        break;
                    }
                case MasterDataStore.Enums.MstKind.RaiseBz:
                    {
                        this.SortRaiseBzs();
                        break;
                    }
                case MasterDataStore.Enums.MstKind.DeckSubPL:
                    {
                        this.SortDeckSubPLs();
                        break;
                    }
                case MasterDataStore.Enums.MstKind.Kanzashi:
                    {
                        this.SortKanzashis();
                        break;
                    }
                case MasterDataStore.Enums.MstKind.RCBeam:
                    {
                        this.SortRCBeams();
                        break;
                    }
                case MasterDataStore.Enums.MstKind.RCBeam_Pore:
                    {
                        this.SortRCBeamPores();
                        break;
                    }
                case MasterDataStore.Enums.MstKind.RCColumn:
                    {
                        this.SortRCColumns();
                        break;
                    }
                case MasterDataStore.Enums.MstKind.RCColumn_Sep:
                    {
                        this.SortRCColumnSeps();
                        break;
                    }
                case MasterDataStore.Enums.MstKind.RCColumn_LR:
                    {
                        this.SortRCColumnLRs();
                        break;
                    }
                case MasterDataStore.Enums.MstKind.RCGirder:
                    {
                        this.SortRCGirders();
                        break;
                    }
                case MasterDataStore.Enums.MstKind.RCGirder_Pore:
                    {
                        this.SortRCGirderPores();
                        break;
                    }
                case MasterDataStore.Enums.MstKind.TempPiece:
                    {
                        this.SortTempPieces();
                        break;
                    }
                case MasterDataStore.Enums.MstKind.SecStud:
                    {
                        this.SortStuds();
                        break;
                    }
                case MasterDataStore.Enums.MstKind.PartsEx:
                    {
                        this.SortPartsExs();
                        break;
                    }
                case MasterDataStore.Enums.MstKind.PartsEx_Parts:
                    {
                        this.SortPartsExParts();
                        break;
                    }
                case MasterDataStore.Enums.MstKind.PartsEx_Material:
                    {
                        this.SortPartsExMaterials();
                        break;
                    }
            }
            // Always true, including for kinds that were not sorted, so the result does not show
            // whether anything happened.
            return true;
        }

        /// <summary>
        /// Adds a sleeve plate entry and returns its new ID, which is one more than the largest ID
        /// currently in slvPlates.
        /// </summary>
        public int Add_SlvPL(MasterDataStore.Records.SlvPlEntry vobjData)
        {
            int intID = 0;
            // The maximum starts at 0, so an empty list yields ID 1 and entries with zero or
            // negative IDs never raise it. For example, IDs 3, 7 and 5 give 8. Deleting the entry
            // with the largest ID lets that ID be handed out again.
            for (int i = 0; i < slvPlates.Count; i++)
            {
                if (slvPlates[i].ID > intID)
                {
                    intID = slvPlates[i].ID;
                }
            }
            Records.SlvPlEntry objData = new Records.SlvPlEntry();
            // The caller's values are copied into a new entry first and the ID is set afterwards,
            // so any ID on vobjData is ignored.
            vobjData.Copy(ref objData);
            objData.ID = intID + 1;
            slvPlates.Add(objData);
            return objData.ID;
        }

        /// <summary>
        /// Adds a hole-set group under the same max-plus-one ID rule as Add_SlvPL and returns the
        /// assigned ID.
        /// </summary>
        public int Add_HoleSetGroup(MasterDataStore.Records.TempPiecePartsData.HoleSetGroup vobjData)
        {
            int intID = 0;
            for (int i = 0; i < this.holeSetGroups.Count; i++)
            {
                if (this.holeSetGroups[i].ID > intID)
                {
                    intID = this.holeSetGroups[i].ID;
                }
            }
            MasterDataStore.Records.TempPiecePartsData.HoleSetGroup objData;
            objData = new Records.TempPiecePartsData.HoleSetGroup(vobjData);
            // Overwrites whatever ID the constructed group took from vobjData.
            objData.ID = intID + 1;
            this.holeSetGroups.Add(objData);
            return objData.ID;
        }

        /// <summary>
        /// Parts-ex group version of the max-plus-one add; returns the new ID, with 1 for an empty
        /// list.
        /// </summary>
        public int Add_PartsExGroup(MasterDataStore.Records.PartsEx_Group vobjData)
        {
            int intID = 0;
            for (int i = 0; i < this.partsExGroups.Count; i++)
            {
                if (this.partsExGroups[i].ID > intID)
                {
                    intID = this.partsExGroups[i].ID;
                }
            }
            MasterDataStore.Records.PartsEx_Group objData;
            objData = new Records.PartsEx_Group(vobjData);
            objData.ID = intID + 1;
            this.partsExGroups.Add(objData);
            return objData.ID;
        }

        /// <summary>
        /// Finds the sleeve plate whose ID equals vobjData.ID and hands the stored entry to
        /// vobjData.Copy. Nothing is done when no ID matches, and no result is returned.
        /// </summary>
        public void Edit_SlvPL(MasterDataStore.Records.SlvPlEntry vobjData)
        {
            for (int i = 0; i < slvPlates.Count; i++)
            {
                if (slvPlates[i].ID == vobjData.ID)
                {
                    // Unlike the hole-set and parts-ex group edits, this one assigns no new object
                    // to the list slot; the existing entry is passed to Copy as the target.
                    Records.SlvPlEntry objData = slvPlates[i];
                    vobjData.Copy(ref objData);
                    break;
                }
            }
        }

        /// <summary>
        /// Replaces the first hole-set group with a matching ID by a newly constructed one. When no
        /// ID matches, nothing changes and nothing is reported.
        /// </summary>
        public void Edit_HoleSetGroup(MasterDataStore.Records.TempPiecePartsData.HoleSetGroup vobjData)
        {
            for (int i = 0; i < this.holeSetGroups.Count; i++)
            {
                if (this.holeSetGroups[i].ID == vobjData.ID)
                {
                    this.holeSetGroups[i] = new Records.TempPiecePartsData.HoleSetGroup(vobjData);
                    break;
                }
            }
        }

        /// <summary>
        /// Same replace-first-match behaviour for parts-ex groups, also with no result when no ID
        /// matches.
        /// </summary>
        public void Edit_PartsExGroup(MasterDataStore.Records.PartsEx_Group vobjData)
        {
            for (int i = 0; i < this.partsExGroups.Count; i++)
            {
                if (this.partsExGroups[i].ID == vobjData.ID)
                {
                    this.partsExGroups[i] = new Records.PartsEx_Group(vobjData);
                    break;
                }
            }
        }

        /// <summary>
        /// Removes only the first sleeve plate with the given ID, and a missing ID changes nothing.
        /// The remaining entries keep their IDs.
        /// </summary>
        public void Delete_SlvPL(int vintID)
        {
            for (int i = 0; i < slvPlates.Count; i++)
            {
                if (slvPlates[i].ID == vintID)
                {
                    // The loop breaks right after RemoveAt, so it never continues over indexes
                    // that the removal has shifted.
                    slvPlates.RemoveAt(i);
                    break;
                }
            }
        }

        /// <summary>
        /// Same first-match removal for hole-set groups; other IDs are not renumbered.
        /// </summary>
        public void Delete_HoleSetGroup(int vintID)
        {
            for (int i = 0; i < this.holeSetGroups.Count; i++)
            {
                if (this.holeSetGroups[i].ID == vintID)
                {
                    this.holeSetGroups.RemoveAt(i);
                    break;
                }
            }
        }

        /// <summary>
        /// Same first-match removal for parts-ex groups.
        /// </summary>
        public void Delete_partsExGroup(int vintID)
        {
            for (int i = 0; i < this.partsExGroups.Count; i++)
            {
                if (this.partsExGroups[i].ID == vintID)
                {
                    this.partsExGroups.RemoveAt(i);
                    break;
                }
            }
        }

        #region 一時データ削除

        /// <summary>
        /// Deletes the RaiseBz temp master data under the project temp path
        /// SteelFrame.ProjectInfo.Sysp1.Temp.
        /// </summary>
        public void DeleteComMstTempRaiseBz()
        {
            this.DeleteRaiseBzMst(SteelFrame.ProjectInfo.Sysp1.Temp);
        }

        /// <summary>
        /// Same deletion for a path supplied by the caller.
        /// </summary>
        public void DeleteComMstTempRaiseBz(string vstrPath)
        {
            this.DeleteRaiseBzMst(vstrPath);
        }

        /// <summary>
        /// Passes the project temp path to the string overload of DeleteComMstTempKanzashi.
        /// </summary>
        public void DeleteComMstTempKanzashi()
        {
            this.DeleteComMstTempKanzashi(SteelFrame.ProjectInfo.Sysp1.Temp);
        }

        #endregion // 一時データ削除

        #endregion // 単独データ編集
    }
} // namespace LN
