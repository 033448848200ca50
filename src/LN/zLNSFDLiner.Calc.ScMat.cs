/*
 * Finds which bar-model material a joint or a bearing-plate joint attaches to, and reads the
 * flange-edge weld data from a plate, as input to the steel tally. Each joint method looks up its
 * record by ID and follows the record's target. A Material target leads straight to that material.
 * A Core target leads to the core's upper or lower column material, depending on ColUD. The
 * material's first part BzMatID is then turned into the bar-model material. Any failed lookup
 * returns early and leaves the out value null. The flange method scans all figures of all plate
 * parts for the left and right edge-shape sides. A last helper scales a weld gap by the angle
 * between the plate normal and the main-plate normal.
 */
using System;

namespace LN
{
    /// <summary>
    ///  SFD Liner 機能識別名称  
    ///  形鋼物量集計 部材ごとのサブルーチン集
    /// </summary>
    public partial class zLNSFDLiner
    {

        /// <summary>
        /// 材料への継手取合情報を編集（初期値は、端部が手溶接取合い、中間部は自動処理としておく。それに基づき集計を行う）
        /// </summary>
        private void msubGet_CalcScMat_JointT(int vintJointTID, out SteelFrame.BarModel.BarTypes.Material robjBzMaterial)
        {
            // Null is the result of every early return below and of any target type the switch
            // does not handle, so callers must test for null before using the material.
            robjBzMaterial = null;
            Types.JointT ObjJnt;
            // Get_JointT reports failure through its bool result, and the method then returns with
            // the null already set.
            bool blnRes = Get_JointT(Enums.IDKind.ID, vintJointTID, out ObjJnt);
            if (blnRes == false)
            {
                return;
            }
            // Only Material and Core targets are resolved; any other DataType falls through the
            // switch and leaves the out value null.
            switch (ObjJnt.ConMain.Type)
            {
                case Enums.DataType.Material:  //対象が材料の場合
                    Types.Material objMaterials;
                    blnRes = Get_Material(Enums.IDKind.ID, ObjJnt.ConMain.ID, out objMaterials);
                    if (blnRes == false)
                    {
                        return;
                    }
                    // Only Parts[0] is read, so Parts must hold at least one entry, and a material
                    // with several parts resolves to its first part's bar-model material.
                    // Get_BzMaterial's own success is not checked; whatever it writes to the out
                    // parameter is returned.
                    Get_BzMaterial(objMaterials.Parts[0].BzMatID, out robjBzMaterial);
                    break;
                case Enums.DataType.Core: //対象がコアの場合
                    Types.Core objCores;
                    blnRes = Get_Core(Enums.IDKind.ID, ObjJnt.ConMain.ID, out objCores); ;
                    if (blnRes == false)
                    {
                        return;
                    }
                    Types.Material objCoreColumnDnUp;
                    // ColumnUp selects the core's upper column ID. Every other ColUD value goes to
                    // the else branch and uses the lower column ID.
                    if (objCores.ColUD == Enums.CoreColUD.ColumnUp)
                    {
                        blnRes = Get_Material(Enums.IDKind.ID, objCores.ColumnUpID, out objCoreColumnDnUp);
                        if (blnRes == false)
                        {
                            return;
                        }
                        Get_BzMaterial(objCoreColumnDnUp.Parts[0].BzMatID, out robjBzMaterial);
                    }
                    else
                    {
                        blnRes = Get_Material(Enums.IDKind.ID, objCores.ColumnDnID, out objCoreColumnDnUp);
                        if (blnRes == false)
                        {
                            return;
                        }
                        Get_BzMaterial(objCoreColumnDnUp.Parts[0].BzMatID, out robjBzMaterial);
                    }
                    break;
            }
        }

        /// <summary>
        /// 材料への支圧版取合情報を編集（初期値は、端部が手溶接取合い、中間部は自動処理としておく。それに基づき集計を行う）
        /// </summary>
        private void msubGet_CalcScMat_JointSup(int vintJointSupID, out SteelFrame.BarModel.BarTypes.Material robjBzMaterial)
        {
            // Null is the default for each failed lookup and for unhandled target types, the same
            // as in the joint method above.
            robjBzMaterial = null;
            Types.JointSup ObjJnt;
            bool blnRes = Get_JointSup(Enums.IDKind.ID, vintJointSupID, out ObjJnt);
            if (blnRes == false)
            {
                return;
            }
            // The target is taken from SupInfo.Data rather than ConMain. From here on, resolution
            // mirrors the joint method, including the upper or lower column choice for cores.
            switch (ObjJnt.SupInfo.Data.Type)
            {
                case Enums.DataType.Material:  //対象が材料の場合
                    Types.Material objMaterials;
                    blnRes = Get_Material(Enums.IDKind.ID, ObjJnt.SupInfo.Data.ID, out objMaterials);
                    if (blnRes == false)
                    {
                        return;
                    }
                    // As above, only the first part's BzMatID is used, so Parts must not be empty.
                    Get_BzMaterial(objMaterials.Parts[0].BzMatID, out robjBzMaterial);
                    break;
                case Enums.DataType.Core: //対象がコアの場合
                    Types.Core objCores;
                    blnRes = Get_Core(Enums.IDKind.ID, ObjJnt.SupInfo.Data.ID, out objCores); ;
                    if (blnRes == false)
                    {
                        return;
                    }
                    Types.Material objCoreColumnDnUp;
                    // Same Up/Down rule as the joint method: only ColumnUp picks the upper column,
                    // and anything else picks the lower one.
                    if (objCores.ColUD == Enums.CoreColUD.ColumnUp)
                    {
                        blnRes = Get_Material(Enums.IDKind.ID, objCores.ColumnUpID, out objCoreColumnDnUp);
                        if (blnRes == false)
                        {
                            return;
                        }
                        Get_BzMaterial(objCoreColumnDnUp.Parts[0].BzMatID, out robjBzMaterial);
                    }
                    else
                    {
                        blnRes = Get_Material(Enums.IDKind.ID, objCores.ColumnDnID, out objCoreColumnDnUp);
                        if (blnRes == false)
                        {
                            return;
                        }
                        Get_BzMaterial(objCoreColumnDnUp.Parts[0].BzMatID, out robjBzMaterial);
                    }
                    break;
            }
        }

        /// <summary>
        /// 部材材料版へのフランジ取合情報を編集
        /// </summary>
        private static void msubGet_MatPlate_FlgWeld(Types.Plate vobjPlate
                                           , bool vblnCoreTube
                                           , out SteelFrame.WeldCommon.WeldModel.Item robjLF_WeldItem
                                           , out SteelFrame.WeldCommon.WeldModel.WeldMethod robjLF_WeldMethod
                                           , out MemberEnums.MaterialFLGWeldTip renmLF_WeldTip
                                           , out SteelFrame.WeldCommon.WeldModel.Item robjRG_WeldItem
                                           , out SteelFrame.WeldCommon.WeldModel.WeldMethod robjRG_WeldMethod
                                           , out MemberEnums.MaterialFLGWeldTip renmRG_WeldTip)
        {

            // These defaults are what callers receive for a side that has no matching figure: a
            // null item and method, and an Outside tip.
            robjLF_WeldItem = null;
            robjLF_WeldMethod = null;
            renmLF_WeldTip = MemberEnums.MaterialFLGWeldTip.Outside;
            robjRG_WeldItem = null;
            robjRG_WeldMethod = null;
            renmRG_WeldTip = MemberEnums.MaterialFLGWeldTip.Outside;

            // Every part and every figure is scanned with no early exit. If several figures carry
            // the same side kind, the last one processed overwrites the earlier results.
            for (int i = 0; i < vobjPlate.Parts.Count; i++)
            {
                Types.PlateParts objSC_Plate = vobjPlate.Parts[i];
                for (int j = 0; j < objSC_Plate.Figure.Count; j++)
                {
                    Types.Figure2D objFigure2D = objSC_Plate.Figure[j];
                    // Weld data is read only from SideInfo, so figures without it add nothing.
                    if (objFigure2D.SideInfo != null)
                    {
                        if (objFigure2D.SideKind == Enums.Figure2DSideKind2.FlgCut_EdgeShapeLF)
                        {
                            // The weld item uses the plate's thickness and standard as well as the
                            // side's index, method ID, bui and half gap. The weld method below
                            // uses only the index, method ID and bui.
                            robjLF_WeldItem = SteelFrame.WeldCommon.Get.WeldInfo(objFigure2D.SideInfo.WeldBuiIndex
                                            , objFigure2D.SideInfo.WeldMethodID
                                            , vobjPlate.Thick
                                            , objFigure2D.SideInfo.WeldBui
                                            , objFigure2D.SideInfo.WeldGapHalf
                                            , vobjPlate.Standard);
                            robjLF_WeldMethod = SteelFrame.WeldCommon.Get.WeldMethod(objFigure2D.SideInfo.WeldBuiIndex
                                              , objFigure2D.SideInfo.WeldMethodID
                                              , objFigure2D.SideInfo.WeldBui);
                            // For an upper flange, Right maps to Outside and any other tip maps to
                            // Inside. For plate kinds that are neither upper nor lower flange, the
                            // item and method are still set, but the tip keeps its earlier value.
                            if (vobjPlate.Kind == Enums.PlateKind.Material_FlgUp) //上フランジの場合
                            {
                                if (objFigure2D.SideInfo.WeldTip == Enums.Figure2DSideWeldTip.Right)
                                {
                                    renmLF_WeldTip = MemberEnums.MaterialFLGWeldTip.Outside;
                                }
                                else
                                {
                                    renmLF_WeldTip = MemberEnums.MaterialFLGWeldTip.Inside;
                                }
                            }
                            else
                                if (vobjPlate.Kind == Enums.PlateKind.Material_FlgDn) //下フランジの場合
                                {
                                    // On a core tube, a lower flange uses the same mapping as an
                                    // upper flange. On ordinary steel the mapping is reversed: for
                                    // example, a lower flange with WeldTip Right gives Inside
                                    // instead of Outside.
                                    if (vblnCoreTube == true) //コアの場合
                                    {
                                        if (objFigure2D.SideInfo.WeldTip == Enums.Figure2DSideWeldTip.Right)
                                        {
                                            renmLF_WeldTip = MemberEnums.MaterialFLGWeldTip.Outside;
                                        }
                                        else
                                        {
                                            renmLF_WeldTip = MemberEnums.MaterialFLGWeldTip.Inside;
                                        }
                                    }
                                    else  //通常鉄骨の場合
                                    {
                                        if (objFigure2D.SideInfo.WeldTip == Enums.Figure2DSideWeldTip.Right)
                                        {
                                            renmLF_WeldTip = MemberEnums.MaterialFLGWeldTip.Inside;
                                        }
                                        else
                                        {
                                            renmLF_WeldTip = MemberEnums.MaterialFLGWeldTip.Outside;
                                        }
                                    }
                                }
                        }
                        else if (objFigure2D.SideKind == Enums.Figure2DSideKind2.FlgCut_EdgeShapeRG)
                        {
                            // The right edge repeats the left-edge logic exactly, writing into the
                            // RG outputs so that both flange ends are reported independently.
                            robjRG_WeldItem = SteelFrame.WeldCommon.Get.WeldInfo(objFigure2D.SideInfo.WeldBuiIndex
                                            , objFigure2D.SideInfo.WeldMethodID
                                            , vobjPlate.Thick
                                            , objFigure2D.SideInfo.WeldBui
                                            , objFigure2D.SideInfo.WeldGapHalf
                                            , vobjPlate.Standard);
                            robjRG_WeldMethod = SteelFrame.WeldCommon.Get.WeldMethod(objFigure2D.SideInfo.WeldBuiIndex
                                              , objFigure2D.SideInfo.WeldMethodID
                                              , objFigure2D.SideInfo.WeldBui);
                            // Same tip rule as the left edge: on an upper flange, Right means
                            // Outside.
                            if (vobjPlate.Kind == Enums.PlateKind.Material_FlgUp) //上フランジの場合
                            {
                                if (objFigure2D.SideInfo.WeldTip == Enums.Figure2DSideWeldTip.Right)
                                {
                                    renmRG_WeldTip = MemberEnums.MaterialFLGWeldTip.Outside;
                                }
                                else
                                {
                                    renmRG_WeldTip = MemberEnums.MaterialFLGWeldTip.Inside;
                                }
                            }
                            else
                                if (vobjPlate.Kind == Enums.PlateKind.Material_FlgDn) //下フランジの場合
                                {
                                    // Lower-flange rule again: a core tube keeps the upper-flange
                                    // mapping, while ordinary steel reverses it.
                                    if (vblnCoreTube == true) //コアの場合
                                    {
                                        if (objFigure2D.SideInfo.WeldTip == Enums.Figure2DSideWeldTip.Right)
                                        {
                                            renmRG_WeldTip = MemberEnums.MaterialFLGWeldTip.Outside;
                                        }
                                        else
                                        {
                                            renmRG_WeldTip = MemberEnums.MaterialFLGWeldTip.Inside;
                                        }
                                    }
                                    else //通常鉄骨の場合
                                    {
                                        if (objFigure2D.SideInfo.WeldTip == Enums.Figure2DSideWeldTip.Right)
                                        {
                                            renmRG_WeldTip = MemberEnums.MaterialFLGWeldTip.Inside;
                                        }
                                        else
                                        {
                                            renmRG_WeldTip = MemberEnums.MaterialFLGWeldTip.Outside;
                                        }
                                    }
                                }
                        }
                    }
                }
            }
        }

        #region "ベクトル角度計算 実のど厚計算"

        /// <summary>
        /// 板法線と、母板法線間の角度から、入隅の実のど厚を計算
        /// </summary>
        private double mmtdCalc_PlateWeldGap(ref Geometry.zDL_3DPoint vusrPlate_Vector
                                            , ref Geometry.zDL_3DPoint vusrMain_Vector
                                            , double vdblGap)
        {
            // The angle between the plate normal and the main-plate normal decides how far the gap
            // must be scaled. The vectors are passed by ref only to match the Angle call's
            // signature.
            double objAgl = Geometry.Geometry3D.Angle.Vector2(ref vusrPlate_Vector, ref vusrMain_Vector);
            // Perpendicular normals, as judged by Comp.DEG against 90, need no correction, so the
            // gap is returned as is.
            if (Geometry.zDLCAD.Comp.DEG(objAgl, 90.0d))
            {
                return vdblGap;
            }
            // The angle is mapped by DEG90to90 and made non-negative before it is used in the
            // cosine.
            objAgl = System.Math.Abs(Geometry.zDLCAD.Conv.DEG90to90(objAgl));
            // The gap is divided by the cosine of the angle's complement. For example, an angle of
            // 60 gives cos(30°) ≈ 0.866, so a gap of 3.0 becomes about 3.46. An angle of 90 gives
            // cos(0) = 1, which matches the early return. As the angle nears 0 the divisor nears
            // zero and the result grows very large.
            return vdblGap / System.Math.Cos(Geometry.zDLCAD.Conv.ToRAD(90.0d - objAgl));
        }
        #endregion
    }
}
