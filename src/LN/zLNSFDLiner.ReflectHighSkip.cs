/*
 * Turns one edge of a plate at a gusset joint into a high-skip weld pattern, meaning alternating
 * welded and unwelded segments. mmtdReflect_HighSkip_WeldInfo runs a long chain of checks on the
 * joint master, the plate's paint, the joint's plates, the two connected H-shape materials, their
 * haunch flanges, the sub material's edge figures and the faces of the plate's last part. Any
 * failed check returns false before the plate's figures are replaced. Once every check passes, it
 * takes the weld dimensions from the joint master, or else looks them up from the bolts and plate
 * thickness. It then splits the chosen edge figure into centred segments and re-points scallops to
 * the new figures. msubReflect_HighSkip_WeldCut recuts the welded face figures of the last part,
 * and Get_WeldLenInfo_Plate forwards to an overload with false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LN;

namespace LN
{
    public partial class zLNSFDLiner
    {
		/// <summary>
        /// ハイスキップの溶接情報を作成
        /// </summary>
        /// <param name="vobj_zLNBzMst"></param>
        /// <param name="robjPlate"></param>
        /// <param name="vobjJointT"></param>
        /// <param name="venmDataType"></param>
        /// <param name="vintDataID"></param>
        /// <returns></returns>
        private bool mmtdReflect_HighSkip_WeldInfo(ref SteelMaster vobj_zLNBzMst, ref zLNSFDLiner.Types.Plate robjPlate, zLNSFDLiner.Types.JointT vobjJointT, zLNSFDLiner.Enums.DataType venmDataType, int vintDataID)
        {
            // The two normals are output buffers for NormalLineUnit in the haunch check and are
            // overwritten on each bend compared. The 2D points receive results of the segment
            // split further down.
            Geometry.zDL_3DPoint ptUpNormal = new Geometry.zDL_3DPoint();
            Geometry.zDL_3DPoint ptDnNormal = new Geometry.zDL_3DPoint();
            Geometry.zDL_Point ptMid, ptDirU, ptDirX, ptDirY;
            ptMid = new Geometry.zDL_Point();
            ptDirU = new Geometry.zDL_Point();
            ptDirX = new Geometry.zDL_Point();
            ptDirY = new Geometry.zDL_Point();
            // Stays null unless the Gst joint master sets HighSkip_Flag to Use. When it is still
            // null at the end of the checks, the value is looked up from bolts and plate thickness
            // instead.
            HighSkipTable.Records.Value objHighSkipValue = null;

            // Only joints backed by a Joint master qualify, and the master record must be found in
            // vobj_zLNBzMst.
            if (vobjJointT.MstKind != SteelMaster.Enums.MstKind.Joint) { return false; }

            SteelMaster.Models.Joint objJoint;
            bool blnR = vobj_zLNBzMst.GetData_Joint(vobjJointT.MasterId, out objJoint);
            if (blnR == false) { return false; }

            bool blnHighSkipUse = false;
            // For a Gst master, NoUse ends at once and Use takes the weld dimensions from the
            // master. Any other flag value falls through to the form-level setting.
            if (objJoint.Kind == SteelMaster.Enums.Joint.Kind.Gst)
            {
                if (objJoint.Info_Gst.W.HighSkip_Flag == SteelMaster.Enums.Joint.GstEnums.HighSkip.NoUse)
                {
                    return false;
                }
                if (objJoint.Info_Gst.W.HighSkip_Flag == SteelMaster.Enums.Joint.GstEnums.HighSkip.Use)
                {
                    objHighSkipValue = objJoint.Info_Gst.W.HighSkip_Weld;
                    blnHighSkipUse = true;
                }
            }

            // A non-Gst master, or a Gst master whose flag is neither Use nor NoUse, continues
            // only when the form-level HiSkip option is not OFF.
            if (blnHighSkipUse == false && zLNPara.Form.HiSkip == zLNPara.Enums.Form.HiSkip.OFF) { return false; }

            //塗装
            bool blnPaintUse = false;
            zLNSFDLiner.Types.Paint objPaint;
            bool blnPaintGetData;
            SteelFrame.zSFComPaint.typ.Paint objPaintMat;
            SteelFrame.zSFComPaint.typ.PaintKind objPaintKind;

            // PaintID 0 means no paint is assigned, so the paint check is skipped. A paint whose
            // kind mode is Alignment ends the method. blnPaintUse is never set to true here, and
            // it is handed to the scallop pass as false.
            if (robjPlate.Attribute.PaintID != 0)
            {
                blnPaintGetData = Get_Paint(zLNSFDLiner.Enums.IDKind.ID, robjPlate.Attribute.PaintID, out objPaint);
                if (blnPaintGetData == true)
                {
                    objPaintMat = SteelFrame.zSFComPaint.Get.PaintDataByMstID(objPaint.MstID);
                    objPaintKind = SteelFrame.zSFComPaint.Get.PaintKindData(objPaintMat.Kind);

                    if (objPaintKind.KindMode == SteelFrame.zSFComPaint.enm.Kind.Alignment)
                    {
                        return false;//アライメントマークは塗装なし扱い
                    }
                }
            }

            //----------

            int intI;
            // The joint must be of Gst kind. None of its plates may be a base gusset or an upper
            // or lower connecting flange.
            if (vobjJointT.Kind != zLNSFDLiner.Enums.JointTKind.Gst) { return false; }
            for (intI = 0; intI < vobjJointT.Plate.Count; intI++)
            {
                if (vobjJointT.Plate[intI].Kind == zLNSFDLiner.Enums.PlateKind.Gusset_Base) { return false; }
                if (vobjJointT.Plate[intI].Kind == zLNSFDLiner.Enums.PlateKind.ConnectFLG_Up) { return false; }
                if (vobjJointT.Plate[intI].Kind == zLNSFDLiner.Enums.PlateKind.ConnectFLG_Dn) { return false; }
            }

            // Index 0 holds the joint's main connected material and index 1 its sub material. Both
            // arrays are filled in that order below.
            zLNSFDLiner.Types.Material[] objMaterial = new zLNSFDLiner.Types.Material[2];
            SteelFrame.BarModel.BarTypes.Material[] objBzMaterial = new SteelFrame.BarModel.BarTypes.Material[2];

            if (vobjJointT.ConMain.Type != zLNSFDLiner.Enums.DataType.Material) { return false; }

            // Only ConMain's data type is checked to be Material. ConSub's ID is fetched as a
            // material directly.
            blnR = Get_Material(zLNSFDLiner.Enums.IDKind.ID, vobjJointT.ConMain.ID, out objMaterial[0]);
            if (blnR == false) { return false; }

            blnR = Get_Material(zLNSFDLiner.Enums.IDKind.ID, vobjJointT.ConSub.ID, out objMaterial[1]);
            if (blnR == false) { return false; }

            zLNSFDLiner.Types.MaterialCoord[] objMatCd = new zLNSFDLiner.Types.MaterialCoord[2];
            // Each material must be a straight girder input, set vertically in one of the four
            // up/down left/right positions, and unpaired with exactly one part. That part's bar
            // material must have shape RMT_H, and its coordinates are then cast to MaterialCoord.
            for (intI = 0; intI < objMaterial.Length; intI++)
            {
                if (objMaterial[intI].InpType != zLNSFDLiner.Enums.InpType.Girder) { return false; }
                if (objMaterial[intI].Set != zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft &&
                    objMaterial[intI].Set != zLNSFDLiner.Enums.MaterialSet.VerticalUpRight &&
                    objMaterial[intI].Set != zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft &&
                    objMaterial[intI].Set != zLNSFDLiner.Enums.MaterialSet.VerticalDownRight) { return false; }
                if (objMaterial[intI].LineKind != zLNSFDLiner.Enums.MaterialCoordKind.Straight) { return false; }
                if (objMaterial[intI].Pair != SteelFrame.BarModel.BarEnums.Pair.Single) { return false; }//ペアなしの形鋼材の条件

                if (objMaterial[intI].Parts.Count != 1) { return false; }//ペアなしの形鋼材条件
                // The result of Get_BzMaterial is stored in blnR but is not tested before the
                // shape is read.
                blnR = Get_BzMaterial(objMaterial[intI].Parts[0].BzMatID, out objBzMaterial[intI]);
                if (objBzMaterial[intI].Shape != SteelFrame.BarModel.BarEnums.Shape.RMT_H) { return false; }

                objMatCd[intI] = (zLNSFDLiner.Types.MaterialCoord)objMaterial[intI].Coord;
            }

            //垂直方向に上部H鋼フランジ面にあること
            Geometry.zDLAffine3D aff;
            double dblAngle, dblAngleYZ;
            dblAngle = Geometry.Geometry3D.Angle.Line(ref objMatCd[0].Core.Ps, ref objMatCd[0].Core.Pe, Geometry.Geometry3D.enm.ConvPlane.XY);
            dblAngleYZ = Geometry.Geometry3D.Angle.PlaneXY_Z(ref objMatCd[0].Core.Ps, ref objMatCd[0].Core.Pe);
            // The transform moves the main core start to the origin, then rotates about Z by the
            // core's XY angle and about Y by its elevation angle. The LU–RU frame line is passed
            // through it to measure its ZX angle, and rotations about X and then Z by 90 are
            // appended.
            aff = new Geometry.zDLAffine3D();
            aff.Move(-objMatCd[0].Core.Ps.X, -objMatCd[0].Core.Ps.Y, -objMatCd[0].Core.Ps.Z);
            aff.RotateZ(-dblAngle);
            aff.RotateY(dblAngleYZ);
            Geometry.zDL_3DLine line3D;
            line3D = new Geometry.zDL_3DLine(ref objMatCd[0].FrameLU.Ps, ref objMatCd[0].FrameRU.Ps);
            line3D.Transform_Affine3D(ref aff);
            double dblAngleZX;
            dblAngleZX = Geometry.Geometry3D.Angle.Line(ref line3D.Ps, ref line3D.Pe, Geometry.Geometry3D.enm.ConvPlane.ZX);
            aff.RotateX(-dblAngleZX);
            aff.RotateZ(90);//判定面別を合わせるため回転
            for (intI = 0; intI < objMaterial.Length; intI++)
            {
                zLNSFDLiner.Types.MaterialParts objMatP = objMaterial[intI].Parts[0];
                // The haunch check runs only when the part has a haunch and its upper and lower
                // flange line lists have equal counts, because both lists are indexed with the
                // same intJ.
                if (objMatP.Hance != null && objMatP.Hance.FlgUL.Count == objMatP.Hance.FlgDR.Count)
                {
                    double dblFH, dblWH;
                    dblFH = objBzMaterial[intI].FH;
                    dblWH = objBzMaterial[intI].WH;
                    int intJ;
                    double dblDisU, dblDisX;
                    for (intJ = 0; intJ < objMatP.Hance.FlgUL.Count; intJ++)
                    {
                        // Every upper and lower haunch flange segment must be as long as the bar's
                        // FH, compared with Comp.Dbl.
                        dblDisU = Geometry.Geometry3D.Dis.Line(ref objMatP.Hance.FlgUL[intJ].Ps, ref objMatP.Hance.FlgUL[intJ].Pe);
                        if (Geometry.zDLCAD.Comp.Dbl(dblFH, dblDisU) == false) { return false; }

                        dblDisX = Geometry.Geometry3D.Dis.Line(ref objMatP.Hance.FlgDR[intJ].Ps, ref objMatP.Hance.FlgDR[intJ].Pe);
                        if (Geometry.zDLCAD.Comp.Dbl(dblFH, dblDisX) == false) { return false; }

                        // Bends are compared only between a segment and its successor, so the last
                        // segment is skipped. The comparison runs only when LineOnPointEX reports
                        // false for the current start and the next segment's two ends.
                        if (intJ < objMatP.Hance.FlgUL.Count - 1)
                        {
                            Geometry.zDL_3DLine[] objUpPreNext;
                            objUpPreNext = new Geometry.zDL_3DLine[2];
                            objUpPreNext[0] = objMatP.Hance.FlgUL[intJ];
                            objUpPreNext[1] = objMatP.Hance.FlgUL[intJ + 1];
                            bool blnLinea;
                            blnLinea = Geometry.Geometry3D.Check.LineOnPointEX(ref objUpPreNext[0].Ps, ref objUpPreNext[1].Ps, ref objUpPreNext[1].Pe);
                            if (blnLinea == false)
                            {
                                Geometry.zDL_3DPoint ptUpBase = objUpPreNext[0].Ps;
                                // The unit normal comes from the current start, the next start and
                                // the current end of the upper line. The lower line's normal is
                                // computed the same way from its own points.
                                Geometry.Geometry3D.Vector.NormalLineUnit(ref objUpPreNext[0].Ps, ref objUpPreNext[1].Ps, ref objUpPreNext[0].Pe, ref ptUpNormal);

                                Geometry.zDL_3DLine[] objDnPreNext;
                                objDnPreNext = new Geometry.zDL_3DLine[2];
                                objDnPreNext[0] = objMatP.Hance.FlgDR[intJ];
                                objDnPreNext[1] = objMatP.Hance.FlgDR[intJ + 1];

                                bool blnLineb;
                                blnLineb = Geometry.Geometry3D.Check.LineOnPointEX(ref objDnPreNext[0].Ps, ref objDnPreNext[1].Ps, ref objDnPreNext[1].Pe);
                                if (blnLineb == false)
                                {
                                    Geometry.zDL_3DPoint ptDnBase = objDnPreNext[0].Ps;
                                    Geometry.Geometry3D.Vector.NormalLineUnit(ref objDnPreNext[0].Ps, ref objDnPreNext[1].Ps, ref objDnPreNext[0].Pe, ref ptDnNormal);

                                    double dblAngVec;
                                    dblAngVec = Geometry.Geometry3D.Angle.Vector2(ref ptUpNormal, ref ptDnNormal);
                                    // Both bend normals must be at 0 degrees to each other. The
                                    // lower base point must then lie exactly WH away from the
                                    // plane through the upper base, so the upper and lower bends
                                    // match.
                                    if (Geometry.zDLCAD.Comp.DEG(dblAngVec, 0) == false) { return false; }

                                    Geometry.zDLPlane3D plane = new Geometry.zDLPlane3D();
                                    plane.CalcPlaneVector(ref ptUpNormal, ref ptUpBase);
                                    double dblDisPX;
                                    dblDisPX = plane.Dis_Vertical(ref ptDnBase);
                                    if (Geometry.zDLCAD.Comp.Dbl(dblDisPX, dblWH) == false) { return false; }
                                }
                            }
                        }
                    }
                }
            }

            // The sub material's connected edge (start or end) selects which pair of square LZ/RZ
            // edge kinds is searched on its plates.
            System.Collections.Generic.HashSet<zLNSFDLiner.Enums.Figure2DSideKind2> colHashSideKind = new System.Collections.Generic.HashSet<zLNSFDLiner.Enums.Figure2DSideKind2>();
            if (vobjJointT.ConSub.Edge == zLNSFDLiner.Enums.MaterialEdge.Start)
            {
                //開始端スキャロップなし
                colHashSideKind.Add(zLNSFDLiner.Enums.Figure2DSideKind2.MatEdge_Square_LZ_Start);
                colHashSideKind.Add(zLNSFDLiner.Enums.Figure2DSideKind2.MatEdge_Square_RZ_Start);
            }
            else
            {
                //終端スキャロップなし
                colHashSideKind.Add(zLNSFDLiner.Enums.Figure2DSideKind2.MatEdge_Square_LZ_End);
                colHashSideKind.Add(zLNSFDLiner.Enums.Figure2DSideKind2.MatEdge_Square_RZ_End);
            }

            int intK;
            // Any figure of the sub material's plates with one of those edge kinds and a weld
            // index other than NoUse ends the method.
            for (intK = 0; intK < objMaterial[1].Parts[0].Plate.Count; intK++)
            {
                zLNSFDLiner.Types.Plate objMPlate = objMaterial[1].Parts[0].Plate[intK];

                int intL, intM;
                zLNSFDLiner.Types.PlateParts objPlatePart;
                zLNSFDLiner.Types.Figure2D fig;
                for (intL = 0; intL < objMPlate.Parts.Count; intL++)
                {
                    objPlatePart = objMPlate.Parts[intL];

                    for (intM = 0; intM < objPlatePart.Figure.Count; intM++)
                    {
                        fig = objPlatePart.Figure[intM];

                        if (colHashSideKind.Contains(fig.SideKind) == true)
                        {
                            //このエッジ切り欠きなし
                            if (fig.SideInfo != null && fig.SideInfo.WeldBuiIndex != SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.NoUse)
                            {
                                return false;
                            }
                        }
                    }
                }
            }
            //----------------

            int intSrtOffsetPartNo = 0;
            int intSrtOffsetFigNo = -1;
            // Only gusset, stiffener, automatic stiffener and strut-gusset joint-combo plates are
            // split.
            if (robjPlate.Kind != zLNSFDLiner.Enums.PlateKind.Gusset &&
                robjPlate.Kind != zLNSFDLiner.Enums.PlateKind.Stiffener &&
                robjPlate.Kind != zLNSFDLiner.Enums.PlateKind.StiffenerAuto &&
                robjPlate.Kind != zLNSFDLiner.Enums.PlateKind.JointCombo_StrutGusset)
            {
                return false;
            }

            // The last part of the plate is the one edited here and in
            // msubReflect_HighSkip_WeldCut. An empty Parts list makes this index −1 and throws.
            intSrtOffsetPartNo = robjPlate.Parts.Count - 1;
            zLNSFDLiner.Types.PlateParts objOfsPly = robjPlate.Parts[intSrtOffsetPartNo];
            // Figure indexes of the last part are grouped by FaceEx, with face 1 going into
            // colFigNoUp and face 3 into colFigNoUn. Every figure that has side info must belong
            // to the main material, or the method ends. Face contacts on other faces and non-Face
            // contacts are ignored.
            Dictionary<byte, List<int>> colFigNoUp = new Dictionary<byte, List<int>>();
            Dictionary<byte, List<int>> colFigNoUn = new Dictionary<byte, List<int>>();

            int intN;
            for (intN = 0; intN < objOfsPly.Figure.Count; intN++)
            {
                zLNSFDLiner.Types.Figure2D objFigX;
                objFigX = objOfsPly.Figure[intN];
                if (objFigX.SideInfo != null)
                {
                    if (objFigX.SideInfo.Kind != zLNSFDLiner.Enums.DataType.Material) { return false; }
                    if (objFigX.SideInfo.KindID != objMaterial[0].ID) { return false; }

                    zLNSFDLiner.Types.Figure2D_SideExMaterial objFigX_SideExtra;
                    objFigX_SideExtra = (zLNSFDLiner.Types.Figure2D_SideExMaterial)objFigX.SideInfo.ExtraInfo;
                    if (objFigX_SideExtra.ConKind == zLNSFDLiner.Enums.PlateConMatKind.Face)
                    {
                        Dictionary<byte, List<int>> colFigTmpBuff;
                        if (objFigX_SideExtra.FaceNo == 1) { colFigTmpBuff = colFigNoUp; }
                        else if (objFigX_SideExtra.FaceNo == 3) { colFigTmpBuff = colFigNoUn; }
                        else { continue; }

                        List<int> colFigNoX;
                        // A list is created only when its first index is added, so every stored
                        // list holds at least one entry.
                        if (colFigTmpBuff.TryGetValue(objFigX_SideExtra.FaceEx, out colFigNoX) == false)
                        {
                            colFigNoX = new List<int>();
                            colFigTmpBuff.Add(objFigX_SideExtra.FaceEx, colFigNoX);
                        }
                        colFigNoX.Add(intN);
                    }
                }
            }

            // With figures on neither face, colFigNoUn is chosen while empty, and the first lookup
            // below returns false.
            if (colFigNoUp.Count > 0 && colFigNoUn.Count > 0) { return false; }//上下同時の場合は対象外

            Dictionary<byte, List<int>> colFigNoSelect;
            if (colFigNoUp.Count > 0)
            {
                colFigNoSelect = colFigNoUp;
            }
            else
            {
                colFigNoSelect = colFigNoUn;
            }

            List<int> colFigNo;

            // The WeldNone, WeldNone2 and None keys must each hold exactly one figure. The None
            // figure must lie directly between the other two, for example at indexes 4, 5, 6 or 6,
            // 5, 4, and that middle figure becomes the edge to split.
            if (colFigNoSelect.TryGetValue((byte)SteelFrame.WeldCommon.WeldEnums.PlyWeldTopEdge.WeldNone, out colFigNo) == false) { return false; }
            if (colFigNo.Count > 1) { return false; }
            int intSrtOffsetClwL = colFigNo[0];

            if (colFigNoSelect.TryGetValue((byte)SteelFrame.WeldCommon.WeldEnums.PlyWeldTopEdge.WeldNone2, out colFigNo) == false) { return false; }
            if (colFigNo.Count > 1) { return false; }
            int intSrtOffsetClwR = colFigNo[0];

            if (colFigNoSelect.TryGetValue((byte)SteelFrame.WeldCommon.WeldEnums.PlyWeldTopEdge.None, out colFigNo) == false) { return false; }
            if (colFigNo.Count > 1) { return false; }
            int intSrtOffsetClx = colFigNo[0];

            if ((intSrtOffsetClwL == intSrtOffsetClx - 1 && intSrtOffsetClwR == intSrtOffsetClx + 1) ||
                (intSrtOffsetClwL == intSrtOffsetClx + 1 && intSrtOffsetClwR == intSrtOffsetClx - 1))
            {
                //並び順ok
            }
            else
            {
                return false;//順序がはっきりしない場合は切り出し困難
            }

            intSrtOffsetFigNo = intSrtOffsetClx;
            //-------------

            int intOffsetType = 0;//彫り方の指定
            // Along with objFlgWelInfo left null and objBzMat having only slot 0 filled, these are
            // the fixed inputs handed to the scallop pass.
            int intCalcMsiPatern = 0;

            SteelFrame.BarModel.BarTypes.Material[] objBzMat = new SteelFrame.BarModel.BarTypes.Material[3];

            zLNSFDLiner.MaterialTypes.MatFLGWeldInfo objFlgWelInfo = null;
            //ここまで独自条件

            if (venmDataType == zLNSFDLiner.Enums.DataType.JointT)
            {
                // For JointT data, the offset type is the master ID and the calculation material
                // comes from vintDataID. For JointCombo data, the combo's master ID and its first
                // DataInfo ID are used. Any other data type leaves intOffsetType at 0 and
                // objBzMat[0] null.
                if (vobjJointT.MstKind == SteelMaster.Enums.MstKind.Joint)
                {
                    intOffsetType = vobjJointT.MasterId;
                }
                msubGet_CalcScMat_JointT(vintDataID, out objBzMat[0]);
            }
            else if (venmDataType == zLNSFDLiner.Enums.DataType.JointCombo)
            {
                zLNSFDLiner.Types.JointCombo objJointCombo;
                blnR = Get_JointCombo(zLNSFDLiner.Enums.IDKind.ID, vintDataID, out objJointCombo);
                if (blnR == false) { return false; }

                if (objJointCombo.MstKind == SteelMaster.Enums.MstKind.Joint)
                {
                    intOffsetType = objJointCombo.MasterId;
                }
                msubGet_CalcScMat_JointT(objJointCombo.DataInfo[0].ID, out objBzMat[0]);
            }

            //スキャロップ切り欠き情報を作成
            zLNSFDLiner.Types.Plate objPlate = new zLNSFDLiner.Types.Plate(ref robjPlate);
            // The scallop pass runs on objPlate, which is built from robjPlate. objPlate is used
            // only by the check that follows.
            for (intK = 0; intK < objPlate.Parts.Count; intK++)
            {
                msubReflect_PlatePartsScallop(ref vobj_zLNBzMst, ref objPlate,
                    intK, blnPaintUse, intOffsetType, intCalcMsiPatern,
                    objBzMat, objFlgWelInfo,
                    zLNSFDLiner.Enums.Calc_PlateExInfo.Scallop, venmDataType, vintDataID);
            }

            // If the scallop pass produced any normal or angled scallop figure on any part,
            // high-skip is not applied.
            for (intK = 0; intK < objPlate.Parts.Count; intK++)
            {
                zLNSFDLiner.Types.PlateParts objPlatePart;
                objPlatePart = objPlate.Parts[intK];

                int intL;
                zLNSFDLiner.Types.Figure2D fig;
                for (intL = 0; intL < objPlatePart.Figure.Count; intL++)
                {
                    fig = objPlatePart.Figure[intL];

                    //スキャロップ狙いの図形はあるはずない
                    if (fig.SideKind == zLNSFDLiner.Enums.Figure2DSideKind2.xScallop_Normal ||
                        fig.SideKind == zLNSFDLiner.Enums.Figure2DSideKind2.xScallop_AngScp)
                    {
                        return false;
                    }
                }
            }

            HighSkipTable.Records.Value objHighSkipValueX;
            // The master's value takes priority, and only without it is the table lookup done.
            if (objHighSkipValue != null)
            {
                objHighSkipValueX = objHighSkipValue;
            }
            else
            {
                List<int> colBoltConID;
                // Among the bolt connections of this JointT, only bolts whose base data is this
                // same JointT count. dblDia keeps the last such bolt's diameter. intLap counts
                // every layer×point grid position not listed in Delete, summed over all matching
                // bolts; for example, a 2×3 grid with one deleted point adds 5.
                Get_BoltConnect_ConData(new zLNSFDLiner.Types.DataInfo(zLNSFDLiner.Enums.DataType.JointT, vobjJointT.ID), out colBoltConID);

                double dblDia = 0;
                int intLap = 0;

                int intC;
                for (intC = 0; intC < colBoltConID.Count; intC++)
                {
                    zLNSFDLiner.Types.BoltConnect objBltC;
                    bool blnGetData = Get_BoltConnect(zLNSFDLiner.Enums.IDKind.ID, colBoltConID[intC], out objBltC);
                    if (blnGetData == false) { continue; }

                    zLNSFDLiner.Types.Bolt objBlt;
                    blnGetData = Get_Bolt(zLNSFDLiner.Enums.IDKind.ID, objBltC.BoltID, out objBlt);
                    if (blnGetData == false) { continue; }

                    if (objBlt.BaseData.Type != zLNSFDLiner.Enums.DataType.JointT) { continue; }
                    if (objBlt.BaseData.ID != vobjJointT.ID) { continue; }
                    dblDia = objBlt.Dia;

                    int intLAY;
                    int intPT;
                    for (intLAY = 0; intLAY < objBlt.Point.GetLength(0); intLAY++)
                    {
                        for (intPT = 0; intPT < objBlt.Point.GetLength(1); intPT++)
                        {
                            blnGetData = objBlt.Delete.Contains(new zLNSFDLiner.Types.BoltPointMatrix(intLAY, intPT));
                            if (blnGetData == true) { continue; }

                            intLap += 1;
                        }
                    }
                }

                // The lookup uses both H bar materials, the diameter, the bolt count and the plate
                // thickness. A null result means no table row fits, and the method ends.
                objHighSkipValueX = highSkip.Get_HighSkipValue(objBzMaterial[0], objBzMaterial[1],
                    dblDia, intLap, robjPlate.Thick);
                if (objHighSkipValueX == null) { return false; }
            }

            //----------------

            List<zLNSFDLiner.Types.Figure2D> colFig;
            colFig = new List<zLNSFDLiner.Types.Figure2D>();

            zLNSFDLiner.Types.Figure2D figOriCd;
            // The edge to split must hold a line figure, since it is cast to zDL_Line.
            figOriCd = objOfsPly.Figure[intSrtOffsetFigNo];
            Geometry.zDL_Line lnOriCd;
            lnOriCd = (Geometry.zDL_Line)figOriCd.Figure;

            //フィギュア
            Geometry.zDLCAD.MidPos.Line(ref lnOriCd.Ps, ref lnOriCd.Pe, ref ptMid);

            // The welded runs and gaps are centred on the edge. With length 500, FirstDimension
            // 80, SecondDimension 60 and Count 3, A is 240 and B is 120. The leading and trailing
            // unwelded margins are then (500 − 360) × 0.5 = 70 each.
            double dblLineLength = Geometry.zDLCAD.Distance.Line(ref lnOriCd.Ps, ref lnOriCd.Pe);
            double dblALen = objHighSkipValueX.FirstDimension * objHighSkipValueX.Count;
            double dblBLen = objHighSkipValueX.SecondDimension * (objHighSkipValueX.Count - 1);

            double dblDisBefo;
            dblDisBefo = dblLineLength - (dblALen + dblBLen);
            dblDisBefo = dblDisBefo * 0.5;

            // ptDirY is the point 70 (in that example) along the line from its start, where the
            // first welded run begins.
            Geometry.zDLCAD.Move.PointOnLineH(dblDisBefo, ref lnOriCd.Ps, ref lnOriCd.Pe, ref ptDirY);

            zLNSFDLiner.Types.Figure2D figX1;
            // The leading figure copies the original edge, keeps its start, ends at ptDirY and is
            // marked as not welded.
            figX1 = new zLNSFDLiner.Types.Figure2D(ref figOriCd);
            // IDs assigned while building colFig are replaced by new ones when the figures are
            // inserted below.
            figX1.ID = robjPlate.Parts[intSrtOffsetPartNo].CreateID();
            figX1.Set_EdgePoint(false, ref ptDirY);
            figX1.SideInfo.WeldBuiIndex = SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.NoUse;
            colFig.Add(figX1);

            // ptKai walks along the edge. Each pass adds one FirstDimension run marked Normal and,
            // except after the last run, one SecondDimension gap marked NoUse. colFig ends with 2
            // × Count + 1 figures, which is 7 when Count is 3.
            Geometry.zDL_Point ptKai = ptDirY;
            for (intN = 0; intN < objHighSkipValueX.Count; intN++)
            {
                Geometry.zDLCAD.Move.PointOnLineHEx(objHighSkipValueX.FirstDimension, ref lnOriCd.Ps, ref lnOriCd.Pe, ref ptKai, ref ptDirU);

                figX1 = new zLNSFDLiner.Types.Figure2D(ref figOriCd);
                figX1.ID = robjPlate.Parts[intSrtOffsetPartNo].CreateID();
                figX1.Set_EdgePoint(true, ref ptKai);
                figX1.Set_EdgePoint(false, ref ptDirU);
                figX1.SideInfo.WeldBuiIndex = SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.Normal;
                colFig.Add(figX1);
                ptKai = ptDirU;

                if (intN < objHighSkipValueX.Count - 1)
                {
                    Geometry.zDLCAD.Move.PointOnLineHEx(objHighSkipValueX.SecondDimension, ref lnOriCd.Ps, ref lnOriCd.Pe, ref ptKai, ref ptDirX);

                    figX1 = new zLNSFDLiner.Types.Figure2D(ref figOriCd);
                    figX1.ID = robjPlate.Parts[intSrtOffsetPartNo].CreateID();
                    figX1.Set_EdgePoint(true, ref ptKai);
                    figX1.Set_EdgePoint(false, ref ptDirX);
                    figX1.SideInfo.WeldBuiIndex = SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.NoUse;
                    colFig.Add(figX1);
                    ptKai = ptDirX;
                }
            }
            //フィギュア残り

            figX1 = new zLNSFDLiner.Types.Figure2D(ref figOriCd);
            // The trailing figure starts at the last run's end and keeps the original end point,
            // so the segments cover the whole edge.
            figX1.ID = robjPlate.Parts[intSrtOffsetPartNo].CreateID();
            figX1.Set_EdgePoint(true, ref ptKai);
            figX1.SideInfo.WeldBuiIndex = SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.NoUse;
            colFig.Add(figX1);

            //----------
            //図形の差し替え、処理
            int intCutBeforeFigID;
            // The old ID is kept so that scallops pointing at the removed figure can be found.
            // Inserting colFig in reverse at the same index leaves it in its own order, starting
            // at intSrtOffsetFigNo.
            intCutBeforeFigID = robjPlate.Parts[intSrtOffsetPartNo].Figure[intSrtOffsetFigNo].ID;
            robjPlate.Parts[intSrtOffsetPartNo].Figure.RemoveAt(intSrtOffsetFigNo);
            for (intN = colFig.Count - 1; intN >= 0; intN--)
            {
                colFig[intN].ID = robjPlate.Parts[intSrtOffsetPartNo].CreateID();
                robjPlate.Parts[intSrtOffsetPartNo].Figure.Insert(intSrtOffsetFigNo, colFig[intN]);
            }

            //切り替わるならスキャロップデータに反映
            int intFig_n1, intFig_n2;
            // A scallop that referenced the removed figure is re-pointed to the segment nearest
            // its other figure. If that figure lies before the split index, the first new segment,
            // which keeps the original start, is used; otherwise the last one is. Indexes after
            // the split have shifted up by 2 × Count, so the comparison still holds.
            for (intN = 0; intN < robjPlate.Parts[intSrtOffsetPartNo].Scallop.Count; intN++)
            {
                zLNSFDLiner.Types.PlateScallop objScp = robjPlate.Parts[intSrtOffsetPartNo].Scallop[intN];

                if (objScp.FigID1 == intCutBeforeFigID)
                {
                    intFig_n2 = robjPlate.Parts[intSrtOffsetPartNo].Get_FigIndex(objScp.FigID2);

                    if (intSrtOffsetFigNo > intFig_n2)
                    {
                        objScp.FigID1 = colFig[0].ID;
                    }
                    else
                    {
                        objScp.FigID1 = colFig[colFig.Count - 1].ID;
                    }
                }
                else if (objScp.FigID2 == intCutBeforeFigID)
                {
                    intFig_n1 = robjPlate.Parts[intSrtOffsetPartNo].Get_FigIndex(objScp.FigID1);

                    if (intSrtOffsetFigNo > intFig_n1)
                    {
                        objScp.FigID2 = colFig[0].ID;
                    }
                    else
                    {
                        objScp.FigID2 = colFig[colFig.Count - 1].ID;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// ハイスキップの溶接切り欠きを作成
        /// </summary>
        /// <param name="robjPlate"></param>
        private void msubReflect_HighSkip_WeldCut(ref zLNSFDLiner.Types.Plate robjPlate)
        {
            zLNSFDLiner.Types.PlateParts objPlatePart;

            //溶接切り欠き種のリストアップ
            List<int> colID;

            // As in the weld-info pass, only the last part is processed.
            objPlatePart = robjPlate.Parts[robjPlate.Parts.Count - 1];
            colID = new List<int>();
            // IDs rather than indexes are collected, because each replacement below changes the
            // figure count and shifts later indexes.
            for (int intPly_n = 0; intPly_n < objPlatePart.Figure.Count; intPly_n++)
            {
                zLNSFDLiner.Types.Figure2D objFig = objPlatePart.Figure[intPly_n];

                if (objFig.SideInfo != null)
                {
                    if (objFig.SideInfo.WeldBuiIndex != SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.NoUse)
                    {
                        if (objFig.SideInfo.Kind == zLNSFDLiner.Enums.DataType.Material)
                        {
                            //溶接切り欠きの形状、方向チェック
                            zLNSFDLiner.Types.Figure2D_SideExMaterial objFigX_SideExtra;
                            objFigX_SideExtra = (zLNSFDLiner.Types.Figure2D_SideExMaterial)objFig.SideInfo.ExtraInfo;
                            // Only welded figures on the main material's faces 1 and 3 with FaceEx
                            // 0 are recut.
                            if (objFigX_SideExtra.FaceNo == 1 || objFigX_SideExtra.FaceNo == 3)
                            {
                                if (objFigX_SideExtra.FaceEx == 0)
                                {
                                    colID.Add(objFig.ID);
                                }
                            }
                        }
                    }
                }
            }

            for (int intGet_n = 0; intGet_n < colID.Count; intGet_n++)
            {
                // The index is looked up again by ID for each figure, since earlier replacements
                // in this loop move it.
                int intX = objPlatePart.Get_FigIndex(colID[intGet_n]);
                List<zLNSFDLiner.Types.Figure2D> colRecutFig;
                // When the recut succeeds with at least one figure, the original figure is
                // replaced by copies of the returned figures; otherwise it is left as it is.
                bool blnC = zLNScallop.MakeGusset_SideReCut(objPlatePart.Figure[intX],
                    Geometry.Arc2D.ArcEnums.ArcDirection.ArcC, 2, 2, out colRecutFig);
                if (blnC == true)
                {
                    if (colRecutFig.Count > 0)
                    {
                        objPlatePart.Figure.RemoveAt(intX);

                        for (int intCL_N = colRecutFig.Count - 1; intCL_N >= 0; intCL_N--)
                        {
                            zLNSFDLiner.Types.Figure2D objFigTmp;
                            objFigTmp = new zLNSFDLiner.Types.Figure2D(colRecutFig[intCL_N]);

                            // When the removed figure was the last one, intX now equals Count, so
                            // Add is used instead of Insert. Reverse insertion keeps colRecutFig in
                            // its own order.
                            if (intX > objPlatePart.Figure.Count - 1)
                            {
                                objPlatePart.Figure.Add(objFigTmp);
                            }
                            else
                            {
                                objPlatePart.Figure.Insert(intX, objFigTmp);
                            }
                        }
                    }
                }
            }
        }

		/// <summary>
		/// 材料溶接長を作成
		/// </summary>
		/// <param name="vobjPlate"></param>
		/// <param name="vobjArgs"></param>
		/// <param name="rcolWeldLenInfo"></param>
        public void Get_WeldLenInfo_Plate(zLNSFDLiner.Types.Plate vobjPlate, zLNSFDLiner.Types.ReflectPlateExtraInfoArgs vobjArgs, out List<zLNSFDLiner.Types.ResultWeldLenInfo> rcolWeldLenInfo)
        {
            // This overload passes false as the third argument, and the overload it calls produces
            // rcolWeldLenInfo.
            this.Get_WeldLenInfo_Plate(vobjPlate, vobjArgs, false, out rcolWeldLenInfo);
        }
    }
}
