/*
 * Registers structural part records into the store's per-kind lists, and resolves the materials
 * those records reference into IDs held by a material manager. Most Add_ methods work the same
 * way. They ask AssignOrder for an order number and stop with false if it fails. They then resolve
 * any materials, take the next record ID from that kind's counter, and make a record with ParentID
 * 0 its own parent before appending it. The short overloads only fill in -1 as the after-ID and 0
 * as the extra ID. Plate materials for anchor bolts come from a catalogue that is loaded once into
 * static fields and reused by every later call.
 */
using System.Collections.Generic;

namespace LN
{
    /// <summary>
    /// 物置部材リストクラス
    /// </summary>
    public partial class MasterDataStore
    {
        /// <summary>
        /// Compares two bar materials field by field and returns false at the first difference.
        /// Kind, Shape, StdF, StdW and Seam must match exactly. WH, FH, WT, FT and R1 to R3 go
        /// through Geometry.zDLCAD.Comp.Dbl, so any tolerance comes from that helper. Size,
        /// UnitMass and UnitArea are not compared, so two materials that differ only in those count
        /// as equal.
        /// </summary>
        private static bool MaterialsEqual(SteelFrame.BarModel.BarTypes.Material vobjMat1, SteelFrame.BarModel.BarTypes.Material vobjMat2)
        {
            if ((vobjMat1.Kind != vobjMat2.Kind))
            {
                return false;
            }

            if ((vobjMat1.Shape != vobjMat2.Shape))
            {
                return false;
            }

            if ((Geometry.zDLCAD.Comp.Dbl(vobjMat1.WH, vobjMat2.WH) == false))
            {
                return false;
            }

            if ((Geometry.zDLCAD.Comp.Dbl(vobjMat1.FH, vobjMat2.FH) == false))
            {
                return false;
            }

            if ((Geometry.zDLCAD.Comp.Dbl(vobjMat1.WT, vobjMat2.WT) == false))
            {
                return false;
            }

            if ((Geometry.zDLCAD.Comp.Dbl(vobjMat1.FT, vobjMat2.FT) == false))
            {
                return false;
            }

            if ((vobjMat1.StdF != vobjMat2.StdF))
            {
                return false;
            }

            if ((vobjMat1.StdW != vobjMat2.StdW))
            {
                return false;
            }

            if ((Geometry.zDLCAD.Comp.Dbl(vobjMat1.R1, vobjMat2.R1) == false))
            {
                return false;
            }

            if ((Geometry.zDLCAD.Comp.Dbl(vobjMat1.R2, vobjMat2.R2) == false))
            {
                return false;
            }

            if ((Geometry.zDLCAD.Comp.Dbl(vobjMat1.R3, vobjMat2.R3) == false))
            {
                return false;
            }

            if ((vobjMat1.Seam != vobjMat2.Seam))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Maps an integer kind to a ready-made free-donut kind. Only 299 yields Eight; every other
        /// value, including 0 and negatives, yields Zero.
        /// </summary>
        public static zLNBzMst2_ReadyMade.Enums.FreedonutKind Get_Sleeve_ReadyFreedonutKind(int vintKind)
        {
            zLNBzMst2_ReadyMade.Enums.FreedonutKind ret = zLNBzMst2_ReadyMade.Enums.FreedonutKind.Zero;
            switch (vintKind)
            {
                case 299:
                    ret = zLNBzMst2_ReadyMade.Enums.FreedonutKind.Eight;
                    break;
                default:
                    break;
            }
            return ret;
        }

        /// <summary>当該テンポラリピースの材料名称を取得する。</summary>
        /// <param name="robj_zLNMatData">材料管理クラス</param>
        /// <param name="vobjTempPiece">テンポラリピース</param>
        /// <param name="rintBzMatID">材料ID</param>
        public static void Get_TeiPlate_BzMatID_Gst(zLNMatData robj_zLNMatData, Records.TempPieceParts vobjTempPiece, out int rintBzMatID)
        {
            // Only a hole-set piece of the anchor-bolt kind can produce an ID. Every other piece
            // leaves rintBzMatID at 0, and so does an anchor bolt whose BoltKind has no
            // common-material kind, so callers must treat 0 as no plate.
            if (vobjTempPiece.Kind == Enums.TempPiece.Kind.HoleSet)
            {
                if (vobjTempPiece.HoleSet.Kind == Enums.TempPiece.HoleSetKind.AnchorBolt)
                {
                    SteelFrame.zSFComMaterial.CommonMaterialTypes.Kind objKind;
                    // The bolt's common-material kind supplies ShapeID, which
                    // SelectTeiPlateMaterial uses to decide whether a plate applies at all.
                    if (SteelFrame.zSFComMaterial.Get.Kind(vobjTempPiece.HoleSet.AnchorBolt.BoltKind, out objKind))
                    {
                        Get_TeiPlate_BzMatID(robj_zLNMatData, objKind.ShapeID, vobjTempPiece.HoleSet.AnchorBolt.BoltDia, vobjTempPiece.HoleSet.AnchorBolt.TeiPlateKind, vobjTempPiece.HoleSet.AnchorBolt.BoltShape, out rintBzMatID);
                    }
                    else
                    {
                        rintBzMatID = 0;
                    }
                    return;
                }
            }

            rintBzMatID = 0;
            return;
        }

        /// <summary>
        /// Builds a plate material from the catalogue entry matching the bolt shape, diameter,
        /// plate kind and bolt shape, registers it with robj_zLNMatData and returns the ID that Add
        /// gives back. The result stays 0 when no material manager is passed or when no catalogue
        /// entry matches.
        /// </summary>
        public static void Get_TeiPlate_BzMatID(zLNMatData robj_zLNMatData, SteelFrame.BarModel.BarEnums.Shape venmShape_Bolt, double vdblDiameter, Enums.TempPiece.TeiPlateKind venmTeiPlateKind, Enums.TempPiece.BoltShape venmBoltShape, out int rintBzMatID)
        {
            // Set first so that every path that adds nothing still leaves a defined out value.
            rintBzMatID = 0;

            if (robj_zLNMatData != null)
            {
                SteelFrame.zSFComMaterial.CommonMaterialTypes.Material objMat = null;
                SelectTeiPlateMaterial(venmShape_Bolt, vdblDiameter, venmTeiPlateKind, venmBoltShape, out objMat);

                if (objMat != null)
                {
                    // The plate is built as a PLB shape. Size1 to Size4 fill WH, FH, WT and FT in
                    // that order, and StdF, StdW and Seam are fixed. As a result, two plates from
                    // the same catalogue entry compare equal in MaterialsEqual.
                    SteelFrame.BarModel.BarTypes.Material objBzMat = new SteelFrame.BarModel.BarTypes.Material();
                    objBzMat.Kind = objMat.KindID;
                    objBzMat.Shape = SteelFrame.BarModel.BarEnums.Shape.PLB;

                    objBzMat.WH = objMat.Size1;
                    objBzMat.FH = objMat.Size2;
                    objBzMat.WT = objMat.Size3;
                    objBzMat.FT = objMat.Size4;

                    objBzMat.Size = objMat.SizeString;
                    objBzMat.StdF = 1;
                    objBzMat.StdW = 1;
                    objBzMat.R1 = objMat.Rad1;
                    objBzMat.R2 = objMat.Rad2;
                    objBzMat.R3 = objMat.Rad3;

                    objBzMat.UnitMass = objMat.UnitMass;
                    objBzMat.UnitArea = objMat.UnitArea;

                    objBzMat.Seam = 0;

                    // The ID comes entirely from the material manager's Add, with the plate fields
                    // built above as its only input.
                    rintBzMatID = robj_zLNMatData.Add(objBzMat);
                }
            }
        }

        /// <summary>
        /// Decides whether a plate applies to the bolt. A washer shape always looks one up, and a
        /// hexagonal bolt does so only when its bolt shape is I. Any other shape leaves
        /// robjMaterial null. Even when a lookup is made, the result can still be null if the
        /// catalogue has no matching entry.
        /// </summary>
        private static void SelectTeiPlateMaterial(SteelFrame.BarModel.BarEnums.Shape venmShape_Bolt, double vdblDiameter, Enums.TempPiece.TeiPlateKind venmTeiPlateKind, Enums.TempPiece.BoltShape venmBoltShape, out SteelFrame.zSFComMaterial.CommonMaterialTypes.Material robjMaterial)
        {
            robjMaterial = null;
            SteelFrame.BarModel.BarEnums.Shape enmShape = venmShape_Bolt;
            switch (enmShape)
            {
                case SteelFrame.BarModel.BarEnums.Shape.Washer:
                    //座金：内径＝ボルト径, 外径＝テイ径
                    Get_TeiPlateSize(vdblDiameter, venmTeiPlateKind, out robjMaterial);
                    break;
                case SteelFrame.BarModel.BarEnums.Shape.HexagonalBolt:
                    Enums.TempPiece.BoltShape enmBoltShape = venmBoltShape;
                    switch (enmBoltShape)
                    {
                        case Enums.TempPiece.BoltShape.I:
                            Get_TeiPlateSize(vdblDiameter, venmTeiPlateKind, out robjMaterial);
                            break;
                        default:
                            break;
                    }

                    break;
                default:
                    break;
            }
        }

        /// <summary>当該ボルト径とテイ板種別に対応するテイ板のサイズを取得する。</summary>
        /// <param name="vdblDiameter">ボルト径</param>
        /// <param name="venmTeiPlateKind">テイ板種別</param>
        /// <param name="robjMaterial">テイ板かんざしに対応する物置部材</param>
        public static void Get_TeiPlateSize(double vdblDiameter, Enums.TempPiece.TeiPlateKind venmTeiPlateKind, out SteelFrame.zSFComMaterial.CommonMaterialTypes.Material robjMaterial)
        {
            // Searches the cached plate catalogue for the first entry whose Size3 equals the bolt
            // diameter and whose Size4 equals the numeric value of the plate kind. It returns a
            // new Material built from that entry, or null when none matches.
            robjMaterial = null;
            // The catalogue is read on the first call only: kind 88 is looked up and all of its
            // materials are loaded into the static materialCache, shared by all instances. If that
            // kind is not found, the cache becomes an empty list. Because isLoaded is set either
            // way, later calls never retry and find no plate.
            if (isLoaded == false)
            {
                SteelFrame.zSFComMaterial.CommonMaterialTypes.Kind objMatKindTP;
                if (SteelFrame.zSFComMaterial.Get.Kind(88, out objMatKindTP))
                {
                    SteelFrame.zSFComMaterial.Get.List_All_Get_Material(objMatKindTP.ID, ref materialCache);
                }
                else
                {
                    materialCache = new List<SteelFrame.zSFComMaterial.CommonMaterialTypes.Material>();
                }

                isLoaded = true;
            }

            if (isLoaded)
            {
                // The plate kind is matched through its numeric enum value, cast to byte and then
                // widened to double so it can be compared with Size4. For example, a kind whose
                // value is 2 matches an entry with Size4 equal to 2.0.
                byte bytTp = (byte)venmTeiPlateKind;
                double dblTP = bytTp;
                int i;

                for (i = 0; i <= materialCache.Count - 1; i++)
                {
                    SteelFrame.zSFComMaterial.CommonMaterialTypes.Material objMat = materialCache[i];
                    // Both sizes use exact double equality, so a diameter of 20.0 matches 20.0 but
                    // not 20.000001. The first match ends the search, so later entries with the
                    // same sizes are never returned.
                    if ((objMat.Size3 == vdblDiameter & objMat.Size4 == dblTP))
                    {
                        // A new Material object is built from the cached entry, so the caller
                        // receives a different instance from the list element.
                        robjMaterial = new SteelFrame.zSFComMaterial.CommonMaterialTypes.Material(objMat);
                        break;
                    }
                }
            }
        }

        #region イベントメソッド

        public bool Add_Sleeve(ref Records.Sleeve robjData)
        {
            // Passes -1 as the after-ID, and AssignOrder decides from it where the record lands in
            // the order.
            return Add_Sleeve(ref robjData, -1);
        }

        public bool Add_RaiseBz(ref Records.RaiseBz robjData)
        {
            return Add_RaiseBz(ref robjData, -1);
        }

        public bool Add_DeckSubPL(ref Records.DeckSubPL robjData)
        {
            return Add_DeckSubPL(ref robjData, -1);
        }

        public bool Add_Kanzashi(ref Records.Kanzashi robjData)
        {
            return Add_Kanzashi(ref robjData, -1);
        }

        public bool Add_PartsEx(ref Records.PartsEx robjData)
        {
            return Add_PartsEx(ref robjData, -1);
        }

        public bool Add_PartsEx_Parts(ref Records.PartsEx_Parts robjData)
        {
            // Passes 0 as the parts ID, which makes the full overload assign a new order number
            // and a new record ID.
            return Add_PartsEx_Parts(ref robjData, -1, 0);
        }

        public bool Add_PartsEx_Parts(ref Records.PartsEx_Parts robjData, int vintAfterID)
        {
            return Add_PartsEx_Parts(ref robjData, vintAfterID, 0);
        }

        public bool Add_TempPiece(ref Records.TempPieceParts robjData)
        {
            return this.Add_TempPiece(ref robjData, -1);
        }

        #endregion イベントメソッド

        #region 部材登録処理

        /// <summary>
        /// AssignOrder runs before anything else, so a false result leaves the sleeve, its
        /// materials and maxSleeveId untouched.
        /// </summary>
        public bool Add_Sleeve(ref Records.Sleeve robjData, int vintAfterID)
        {
            bool cblnFind = false;
            int intOrderNo = 0;
            cblnFind = this.AssignOrder(Enums.MstKind.Sleeve, ref vintAfterID, ref intOrderNo);

            if (!cblnFind)
            {
                return false;
            }

            // Both sleeve materials are resolved before the record is stored, so its BzMatID
            // fields are filled once it is in the list.
            ResolveSleeveMaterials(ref robjData);
            robjData.OrderNo = intOrderNo;
            // IDs come from a per-kind counter, not from the list count. With maxSleeveId at 5,
            // the record gets 6 and the counter becomes 6.
            robjData.RecordId = (this.maxSleeveId + 1);
            this.maxSleeveId = this.maxSleeveId + 1;
            // A ParentID of 0 means no parent was set, so the record becomes its own parent. A
            // non-zero ParentID is kept as given.
            if (robjData.ParentID == 0)
            {
                robjData.ParentID = robjData.RecordId;
            }

            // Since robjData is passed by ref, the caller's variable carries the OrderNo, RecordId
            // and ParentID set here.
            this.sleeves.Add(robjData);
            return true;
        }

        public bool Add_RaiseBz(ref Records.RaiseBz robjData, int vintAfterID)
        {
            bool cblnFind = false;
            int intOrderNo = 0;
            cblnFind = this.AssignOrder(Enums.MstKind.RaiseBz, ref vintAfterID, ref intOrderNo);

            if (!cblnFind)
            {
                return false;
            }

            // Whether anything is resolved here depends on bzMatExpanded; see
            // ResolveRaiseBzMaterials.
            ResolveRaiseBzMaterials(ref robjData);
            robjData.OrderNo = intOrderNo;
            robjData.RecordId = (this.maxRaiseBzId + 1);
            this.maxRaiseBzId = this.maxRaiseBzId + 1;
            if (robjData.ParentID == 0)
            {
                robjData.ParentID = robjData.RecordId;
            }

            this.raiseBzs.Add(robjData);
            return true;
        }

        public bool Add_DeckSubPL(ref Records.DeckSubPL robjData, int vintAfterID)
        {
            bool cblnFind = false;
            int intOrderNo = 0;
            cblnFind = this.AssignOrder(Enums.MstKind.DeckSubPL, ref vintAfterID, ref intOrderNo);

            if (!cblnFind)
            {
                return false;
            }

            ResolveDeckSubPlMaterials(ref robjData);
            robjData.OrderNo = intOrderNo;
            // DeckSubPL draws its IDs from deckSubPlSeq, using the same next-ID rule as the other
            // kinds.
            robjData.RecordId = (this.deckSubPlSeq + 1);
            this.deckSubPlSeq = this.deckSubPlSeq + 1;
            if (robjData.ParentID == 0)
            {
                robjData.ParentID = robjData.RecordId;
            }

            this.deckSubPLs.Add(robjData);
            return true;
        }

        public bool Add_Kanzashi(ref Records.Kanzashi robjData, int vintAfterID)
        {
            bool cblnFind = false;
            int intOrderNo = 0;
            cblnFind = this.AssignOrder(Enums.MstKind.Kanzashi, ref vintAfterID, ref intOrderNo);

            if (!cblnFind)
            {
                return false;
            }

            // Both parts' base materials are registered before the record gets its ID and is
            // stored.
            ResolveKanzashiMaterials(ref robjData);
            robjData.OrderNo = intOrderNo;
            robjData.RecordId = (this.kanzashiSeq + 1);
            this.kanzashiSeq = this.kanzashiSeq + 1;
            if (robjData.ParentID == 0)
            {
                robjData.ParentID = robjData.RecordId;
            }

            this.kanzashiList.Add(robjData);
            return true;
        }

        public bool Add_RCBeam(ref Records.RCBeam robjData)
        {
            return Add_RCBeam(ref robjData, -1);
        }

        public bool Add_RCBeam(ref Records.RCBeam robjData, int vintAfterID)
        {
            bool cblnFind = false;
            int intOrderNo = 0;
            cblnFind = this.AssignOrder(Enums.MstKind.RCBeam, ref vintAfterID, ref intOrderNo);

            if (!cblnFind)
            {
                return false;
            }

            // RC beams carry no material to resolve here, so only order, ID and parent are set.
            robjData.OrderNo = intOrderNo;
            robjData.RecordId = (this.maxRCBeamId + 1);
            this.maxRCBeamId = this.maxRCBeamId + 1;
            if (robjData.ParentID == 0)
            {
                robjData.ParentID = robjData.RecordId;
            }

            this.rcBeams.Add(robjData);
            return true;
        }

        public bool Add_RCBeam_Pore(ref Records.RCBeam_Pore robjData)
        {
            return Add_RCBeam_Pore(ref robjData, -1);
        }

        public bool Add_RCBeam_Pore(ref Records.RCBeam_Pore robjData, int vintAfterID)
        {
            bool cblnFind = false;
            int intOrderNo = 0;
            cblnFind = this.AssignOrder(Enums.MstKind.RCBeam_Pore, ref vintAfterID, ref intOrderNo);

            if (!cblnFind)
            {
                return false;
            }

            robjData.OrderNo = intOrderNo;
            robjData.RecordId = (this.maxRCBeamPoreId + 1);
            this.maxRCBeamPoreId = this.maxRCBeamPoreId + 1;
            if (robjData.ParentID == 0)
            {
                robjData.ParentID = robjData.RecordId;
            }

            this.rcBeamPores.Add(robjData);

            //部材毎に窓をセット
            RCBeamPoreGroup objBM;
            // The pore is also kept in the owning beam's record. If the beam has no entry in
            // rcBeamPoreGroupsById, the pore exists only in the master list.
            if (this.rcBeamPoreGroupsById.TryGetValue(robjData.ID_RCBeam, out objBM))
            {
                // The search compares against the RecordId just assigned. If the group already
                // holds an entry with that ID, it is replaced; otherwise the pore is appended to
                // the group.
                bool cblnFind2 = false;
                int i;
                for (i = 0; i <= objBM.colRCBeam_Pore.Count - 1; i++)
                {
                    if (objBM.colRCBeam_Pore[i].RecordId == robjData.RecordId)
                    {
                        objBM.colRCBeam_Pore[i] = robjData;
                        cblnFind2 = true;
                        break;
                    }
                }

                if (!cblnFind2)
                {
                    objBM.colRCBeam_Pore.Add(robjData);
                }
            }

            return true;
        }

        public bool Add_RCColumn(ref Records.RCColumn robjData)
        {
            return Add_RCColumn(ref robjData, -1);
        }

        public bool Add_RCColumn(ref Records.RCColumn robjData, int vintAfterID)
        {
            bool cblnFind = false;
            int intOrderNo = 0;
            cblnFind = this.AssignOrder(Enums.MstKind.RCColumn, ref vintAfterID, ref intOrderNo);

            if (!cblnFind)
            {
                return false;
            }

            robjData.OrderNo = intOrderNo;
            robjData.RecordId = (this.maxRCColumnId + 1);
            this.maxRCColumnId = this.maxRCColumnId + 1;
            if (robjData.ParentID == 0)
            {
                robjData.ParentID = robjData.RecordId;
            }

            this.rcColumns.Add(robjData);

            // After the add, every column in rcColumns, the new one included, takes the new
            // record's FramKind. As a result, all stored columns share the kind of the last column
            // added.
            int i;
            for (i = 0; i <= this.rcColumns.Count - 1; i++)
            {
                this.rcColumns[i].FramKind = robjData.FramKind;
            }

            return true;
        }

        public bool Add_RCColumn_Sep(ref Records.RCColumn_Sep robjData)
        {
            return Add_RCColumn_Sep(ref robjData, -1);
        }

        public bool Add_RCColumn_Sep(ref Records.RCColumn_Sep robjData, int vintAfterID)
        {
            bool cblnFind = false;
            int intOrderNo = 0;
            cblnFind = this.AssignOrder(Enums.MstKind.RCColumn_Sep, ref vintAfterID, ref intOrderNo);

            if (!cblnFind)
            {
                return false;
            }

            robjData.OrderNo = intOrderNo;
            robjData.RecordId = (this.maxRCColumnSepId + 1);
            this.maxRCColumnSepId = this.maxRCColumnSepId + 1;
            if (robjData.ParentID == 0)
            {
                robjData.ParentID = robjData.RecordId;
            }

            this.rcColumnSeps.Add(robjData);

            return true;
        }

        public bool Add_RCColumn_LR(ref Records.RCColumn_LR robjData)
        {
            return Add_RCColumn_LR(ref robjData, -1);
        }

        public bool Add_RCColumn_LR(ref Records.RCColumn_LR robjData, int vintAfterID)
        {
            bool cblnFind = false;
            int intOrderNo = 0;
            cblnFind = this.AssignOrder(Enums.MstKind.RCColumn_LR, ref vintAfterID, ref intOrderNo);

            if (!cblnFind)
            {
                return false;
            }

            robjData.OrderNo = intOrderNo;
            robjData.RecordId = (this.maxRCColumnLRId + 1);
            this.maxRCColumnLRId = this.maxRCColumnLRId + 1;
            if (robjData.ParentID == 0)
            {
                robjData.ParentID = robjData.RecordId;
            }

            this.rcColumnLRs.Add(robjData);

            return true;
        }

        public bool Add_RCGirder(ref Records.RCGirder robjData)
        {
            return Add_RCGirder(ref robjData, -1);
        }

        public bool Add_RCGirder(ref Records.RCGirder robjData, int vintAfterID)
        {
            bool cblnFind = false;
            int intOrderNo = 0;
            cblnFind = this.AssignOrder(Enums.MstKind.RCGirder, ref vintAfterID, ref intOrderNo);

            if (!cblnFind)
            {
                return false;
            }

            robjData.OrderNo = intOrderNo;
            robjData.RecordId = (this.maxIdRcGirder + 1);
            this.maxIdRcGirder = this.maxIdRcGirder + 1;
            if (robjData.ParentID == 0)
            {
                robjData.ParentID = robjData.RecordId;
            }

            this.rcGirders.Add(robjData);

            int i;
            // As with columns, every girder in rcGirders takes the FramKind of the girder just
            // added, so they all end up with the same kind.
            for (i = 0; i <= this.rcGirders.Count - 1; i++)
            {
                this.rcGirders[i].FramKind = robjData.FramKind;
            }

            return true;
        }

        public bool Add_RCGirder_Pore(ref Records.RCGirder_Pore robjData)
        {
            return Add_RCGirder_Pore(ref robjData, -1);
        }

        public bool Add_RCGirder_Pore(ref Records.RCGirder_Pore robjData, int vintAfterID)
        {
            bool cblnFind = false;
            int intOrderNo = 0;
            cblnFind = this.AssignOrder(Enums.MstKind.RCGirder_Pore, ref vintAfterID, ref intOrderNo);

            if (!cblnFind)
            {
                return false;
            }

            robjData.OrderNo = intOrderNo;
            robjData.RecordId = (this.maxIdRcGirderPore + 1);
            this.maxIdRcGirderPore = this.maxIdRcGirderPore + 1;
            if (robjData.ParentID == 0)
            {
                robjData.ParentID = robjData.RecordId;
            }

            // Girder pores are only appended to rcGirderPores and, unlike RC beam pores, are not
            // attached to any per-record group.
            this.rcGirderPores.Add(robjData);

            return true;
        }

        public bool Add_PartsEx(ref Records.PartsEx robjData, int vintAfterID)
        {
            bool cblnFind = false;
            int intOrderNo = 0;
            cblnFind = this.AssignOrder(Enums.MstKind.PartsEx, ref vintAfterID, ref intOrderNo);

            if (!cblnFind)
            {
                return false;
            }

            // PartsEx records resolve no material here. Their drawing data is added separately
            // through Add_PartsEx_Data.
            robjData.OrderNo = intOrderNo;
            robjData.RecordId = (this.maxPartsExId + 1);
            this.maxPartsExId = this.maxPartsExId + 1;
            if (robjData.ParentID == 0)
            {
                robjData.ParentID = robjData.RecordId;
            }

            this.partsExList.Add(robjData);
            return true;
        }

        /// <summary>部番別図形情報の登録処理を行う。</summary>
        /// <param name="vobjPartsEx">部品</param>
        /// <param name="robjData">部品</param>
        /// <returns>成功：True、失敗：False</returns>
        /// <remarks></remarks>
        public bool Add_PartsEx_Data(ref Records.PartsEx vobjPartsEx, ref Records.PartsEx_Data robjData)
        {
            // Gives the drawing data the next ID within its parts record and appends it. If the
            // parts record is not yet in partsExList, the data gets ID 1 and is added to
            // vobjPartsEx.Data, and the parts record is then registered through Add_PartsEx. In
            // that case the method returns false even though both were stored.
            this.partsExEntriesById.Remove(vobjPartsEx.RecordId);
            int i = this.FindIndexById(Enums.MstKind.PartsEx, vobjPartsEx.RecordId);
            int intMaxId = 0;

            if (i == -1)
            {
                intMaxId = intMaxId + 1;
                robjData.ID = intMaxId;
                vobjPartsEx.Data.Add(robjData);

                //部品に図形を登録時のみ
                Add_PartsEx(ref vobjPartsEx);
                return false;
            }

            int j;
            // The new ID is one more than the largest existing ID, not the count. Data IDs 1 and 3
            // give 4, and an empty list gives 1.
            for (j = 0; j <= this.partsExList[i].Data.Count - 1; j++)
            {
                if ((intMaxId < this.partsExList[i].Data[j].ID))
                {
                    intMaxId = this.partsExList[i].Data[j].ID;
                }
            }

            intMaxId = intMaxId + 1;

            robjData.ID = intMaxId;
            this.partsExList[i].Data.Add(robjData);
            return true;
        }

        /// <summary>
        /// A vintPartsID of 0 means a new parts entry: an order number is assigned and the next ID
        /// is taken from maxPartsExPartsId. Any other value skips AssignOrder, keeps the caller's
        /// RecordId, copies it into OrderNo and leaves the counter unchanged. For example, a record
        /// with RecordId 7 is stored with OrderNo 7.
        /// </summary>
        public bool Add_PartsEx_Parts(ref Records.PartsEx_Parts robjData, int vintAfterID, int vintPartsID)
        {
            bool cblnFind = false;
            int intOrderNo = 0;
            if (vintPartsID == 0)
            {
                cblnFind = this.AssignOrder(Enums.MstKind.PartsEx_Parts, ref vintAfterID, ref intOrderNo);

                if (!cblnFind)
                {
                    return false;
                }
            }

            // The material is resolved in both branches, so BzMatID is written even for records
            // that keep their own ID.
            ResolvePartsExPartsMaterial(ref robjData);
            if (vintPartsID == 0)
            {
                robjData.OrderNo = intOrderNo;
                // Parts entries are numbered from maxPartsExPartsId.
                robjData.RecordId = (this.maxPartsExPartsId + 1);
                this.maxPartsExPartsId = this.maxPartsExPartsId + 1;
            }
            else
            {
                robjData.OrderNo = robjData.RecordId;
            }

            if (robjData.ParentID == 0)
            {
                robjData.ParentID = robjData.RecordId;
            }

            this.partsExParts.Add(robjData);
            return true;
        }

        public bool Add_PartsEx_Material2(ref Records.PartsEx_Material2 robjData)
        {
            return Add_PartsEx_Material2(ref robjData, -1, 0);
        }

        public bool Add_PartsEx_Material2(ref Records.PartsEx_Material2 robjData, int vintAfterID)
        {
            return Add_PartsEx_Material2(ref robjData, vintAfterID, 0);
        }

        /// <summary>
        /// Follows the same two paths as Add_PartsEx_Parts. A vintMaterialPartsID of 0 assigns a
        /// new order number and takes the next ID from maxPartsExMaterialId. Any other value keeps
        /// the caller's RecordId as both ID and order number.
        /// </summary>
        public bool Add_PartsEx_Material2(ref Records.PartsEx_Material2 robjData, int vintAfterID, int vintMaterialPartsID)
        {
            bool cblnFind = false;
            int intOrderNo = 0;
            if (vintMaterialPartsID == 0)
            {
                cblnFind = this.AssignOrder(Enums.MstKind.PartsEx_Material, ref vintAfterID, ref intOrderNo);

                if (!cblnFind)
                {
                    return false;
                }
            }

            ResolvePartsExMaterialMaterial(ref robjData);
            if (vintMaterialPartsID == 0)
            {
                robjData.OrderNo = intOrderNo;
                // Material entries are numbered from maxPartsExMaterialId.
                robjData.RecordId = (this.maxPartsExMaterialId + 1);
                this.maxPartsExMaterialId = this.maxPartsExMaterialId + 1;
            }
            else
            {
                robjData.OrderNo = robjData.RecordId;
            }

            if (robjData.ParentID == 0)
            {
                robjData.ParentID = robjData.RecordId;
            }

            this.partsExMaterials.Add(robjData);
            return true;
        }

        /// <summary>
        /// ConvertPiece turns the caller's piece into a clsPartsIn, which is the object actually
        /// stored. Order number, ID and parent are set on that converted object.
        /// </summary>
        public bool Add_TempPiece(ref Records.TempPieceParts robjParts, int vintAfterID)
        {
            bool cblnFind = false;
            int intOrderNo = 0;
            cblnFind = this.AssignOrder(Enums.MstKind.TempPiece, ref vintAfterID, ref intOrderNo);

            if (!cblnFind)
            {
                return false;
            }

            clsPartsIn cobjPartsIn;
            this.ConvertPiece(robjParts, out cobjPartsIn);
            cobjPartsIn.OrderNo = intOrderNo;
            cobjPartsIn.RecordId = (this.maxIdTempPiece + 1);
            this.maxIdTempPiece = this.maxIdTempPiece + 1;
            if (cobjPartsIn.ParentID == 0)
            {
                cobjPartsIn.ParentID = cobjPartsIn.RecordId;
            }

            // The results are copied back so the caller's piece shows the ID, parent and material
            // ID held by the stored object. BaseMaterial is a new Material built from the
            // converted BzMat.
            robjParts.RecordId = cobjPartsIn.RecordId;
            robjParts.ParentID = cobjPartsIn.ParentID;
            robjParts.BzMatID = cobjPartsIn.BzMatID;
            robjParts.BaseMaterial = new SteelFrame.BarModel.BarTypes.Material(cobjPartsIn.BzMat);

            this.tempPieces.Add(cobjPartsIn);
            return true;
        }

        /// <summary>スタッドを登録する。（As Sec.Stud==固定鋼材Grp）</summary>
        /// <param name="robjStud">鋼材</param>
        /// <returns>成功：True、失敗：False</returns>
        /// <remarks></remarks>
        public bool Add_Stud_Fix(ref Records.Stud robjStud)
        {
            return AddStudRecord(ref robjStud, -1, true);
        }

        /// <summary>スタッドを登録する。</summary>
        /// <param name="robjStud">鋼材</param>
        /// <returns>成功：True、失敗：False</returns>
        /// <remarks></remarks>
        public bool Add_Stud(ref Records.Stud robjStud)
        {
            return AddStudRecord(ref robjStud, -1, false);
        }

        public bool Add_Stud(ref Records.Stud robjStud, int vintAfterID)
        {
            return AddStudRecord(ref robjStud, vintAfterID, false);
        }

        #endregion 部材登録処理

        /// <summary>
        /// Shared body of the stud overloads. AssignOrder is called even for fixed studs, so its
        /// failure rejects them too. When vblnFix is true, the order number is not used: the
        /// caller's OrderNo, RecordId and ParentID are kept and maxStudId does not move. Otherwise
        /// the usual next-ID and self-parent rules apply. The material is resolved in both cases.
        /// </summary>
        private bool AddStudRecord(ref Records.Stud robjStud, int vintAfterID, bool vblnFix)
        {
            bool cblnFind = false;
            int intOrderNo = 0;
            cblnFind = this.AssignOrder(Enums.MstKind.SecStud, ref vintAfterID, ref intOrderNo);
            if (!cblnFind)
            {
                return false;
            }

            ResolveStudMaterial(ref robjStud);
            if (!vblnFix)
            {
                robjStud.OrderNo = intOrderNo;
                robjStud.RecordId = (this.maxStudId + 1);
                this.maxStudId = this.maxStudId + 1;
                if (robjStud.ParentID == 0)
                {
                    robjStud.ParentID = robjStud.RecordId;
                }
            }

            this.studs.Add(robjStud);
            return true;
        }

        /// <summary>
        /// Registers the stud's material from BzMatInfo and stores the returned ID. The resolve
        /// helpers below follow this pattern for each material slot of their record.
        /// </summary>
        private void ResolveStudMaterial(ref Records.Stud robjData)
        {
            robjData.BzMatID = this.materialData.Add(robjData.BzMatInfo.Material);
        }

        /// <summary>
        /// The sleeve material goes through Add, while the plate goes through Add_Direct. Each
        /// call's return value is written back into its own slot.
        /// </summary>
        private void ResolveSleeveMaterials(ref Records.Sleeve robjData)
        {
            robjData.SVmat.BzMatID = this.materialData.Add(robjData.SVmat.BzMat);
            robjData.PL.BzMatID = this.materialData.Add_Direct(robjData.PL.BzMat);
        }

        private void ResolveRaiseBzMaterials(ref Records.RaiseBz robjData)
        {
            // When bzMatExpanded is set, the raise record's BzMatID fields are left as the caller
            // supplied them.
            if (!bzMatExpanded)
            {
                robjData.mat.BzMatID = this.materialData.Add(robjData.mat.BzMatInfo.Material);
                robjData.FBmat.BzMatID = this.materialData.Add(robjData.FBmat.BzMat);
            }
        }

        private void ResolveDeckSubPlMaterials(ref Records.DeckSubPL robjData)
        {
            // Three slots are registered in a fixed order: joint, core, then deck plate. The
            // joint's ID goes into BzMatId, while the other two use BzMatID.
            robjData.Joint.BzMatId = this.materialData.Add(robjData.Joint.BzMat);
            robjData.Core.BzMatID = this.materialData.Add(robjData.Core.BzMat);
            robjData.DeckPL.BzMatID = this.materialData.Add(robjData.DeckPL.BzMat);
        }

        private void ResolveKanzashiMaterials(ref Records.Kanzashi robjData)
        {
            // Each part of the kanzashi registers its own base material, so the two parts can end
            // up with different IDs.
            robjData.PartOne.BzMatID = this.materialData.Add(robjData.PartOne.BaseMaterial);
            robjData.PartTwo.BzMatID = this.materialData.Add(robjData.PartTwo.BaseMaterial);
        }

        private void ResolvePartsExPartsMaterial(ref Records.PartsEx_Parts robjData)
        {
            // The parts entry's own BzMat is registered, and the returned ID replaces whatever
            // BzMatID the caller passed.
            robjData.BzMatID = this.materialData.Add(robjData.BzMat);
        }

        private void ResolvePartsExMaterialMaterial(ref Records.PartsEx_Material2 robjData)
        {
            // The material entry registers BaseMaterial, not a BzMat field, and stores the
            // returned ID in BzMatID.
            robjData.BzMatID = this.materialData.Add(robjData.BaseMaterial);
        }

    }
}
