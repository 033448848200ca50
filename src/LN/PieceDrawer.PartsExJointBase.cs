/*
 * Converts one section-parts-extension placed on a member into a JointBase of section materials
 * and plates, driven by the PartsEx master record found through its MstID. Each Normal data entry
 * of a Parts-type record is handled in order. Material entries become MaterialParts2 sections,
 * with frame coordinates, holes, end slants, an optional recomputed length and a placement
 * transform built from the entry's three points. Other entries whose parts are PL or SINGLEPL
 * become Plates with figures, holes, weld data and, by position, pattern info from the SecPartsEx
 * PatInfo list. The whole JointBase is then moved from the member's local frame into member
 * coordinates.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using SteelFrame;
using Geometry;

namespace LN
{
    public static partial class PieceDrawer
    {
        /// <summary>
        /// 型鋼部分拡張情報--JointBaseへ変換
        /// </summary>
        public static void Make_PartsEx_JointBase(zLNSFDLiner.Types.SecPartsEx vobjSecPartsEx, MasterDataStore vobjBzMst2, zLNSFDLiner vobj_zLNSFDLiner, out zLNSFDLiner.Types.JointBase robjJointBase, out HashSet<int> rcolNoPat_PlateNo)
        {
            // Both out parameters are created before any early return, so callers always get a
            // non-null JointBase and set, even when nothing is built.
            robjJointBase = new zLNSFDLiner.Types.JointBase();
            // The same attributes are copied again into each section (422) and each plate (467),
            // so the container and its contents share them.
            vobjSecPartsEx.Attribute.Copy(ref robjJointBase.Attribute);

            // Only plate indexes go into this set, and they are positions in robjJointBase.Plate,
            // not indexes into robjPartsEx.Data.
            rcolNoPat_PlateNo = new HashSet<int>();

            //型鋼部分拡張マスタ
            MasterDataStore.Records.PartsEx robjPartsEx; if (vobjBzMst2.GetData_PartsEx(vobjSecPartsEx.MstID, out robjPartsEx) == false) { return; }
            // Only definitions of the Parts type are converted. Any other type returns here with
            // an empty JointBase, which still carries the copied attributes.
            if (robjPartsEx.Type != MasterDataStore.Enums.PartsEx.Type.Parts) { return; }

            //材料マスタ
            zLNSFDLiner.Types.Material robjMat; if (vobj_zLNSFDLiner.Get_Material(zLNSFDLiner.Enums.IDKind.ID, vobjSecPartsEx.ConID, out robjMat) == false) { robjMat = new zLNSFDLiner.Types.Material(); robjMat.Kind = zLNSFDLiner.Enums.MaterialKind.Girder; }

            // Entries are processed in list order, so plates are appended in data order, and that
            // order decides which PatInfo entry each plate gets at 512.
            for (int i = 0; i < robjPartsEx.Data.Count; i++)
            {
                // The entry supplies the kind and parts type tested below, the PartsID for the
                // master lookups, three placement points, and the weld method and length used for
                // plates.
                MasterDataStore.Records.PartsEx_Data objPartsEx_Data = robjPartsEx.Data[i];

                // Data entries of any kind other than Normal are skipped without producing output.
                if (objPartsEx_Data.Kind == MasterDataStore.Enums.PartsEx.Kind.Normal)
                {
                    // Material entries become sections. Every other PartsType falls to the else
                    // branch, which tries the plate parts master.
                    if (objPartsEx_Data.PartsType == MasterDataStore.Enums.PartsEx.PartsType.Material)
                    {
                        // A missing section master record skips only this entry, and the loop goes
                        // on with the next one.
                        MasterDataStore.Records.PartsEx_Material2 objmat; if (vobjBzMst2.GetData_PartsEx_Material2(objPartsEx_Data.PartsID, out objmat) == false) { continue; }

                        // Filled by Get_BzMaterialRect. Index 0 is left, 1 down, 2 right and 3 up,
                        // as the face assignments at 96–99 show.
                        zLNSFDLiner.Enums.MaterialCoordFace[] arrMatFace = new zLNSFDLiner.Enums.MaterialCoordFace[4];
                        // Filled by Get_BzMaterialRect with six points: 0 core, 1–4 the frame
                        // corners LU, LD, RD, RU, and 5 the center, as read below.
                        zDL_Point[] arrRect = new zDL_Point[6];
                        // Core is the fallback for both bases when the switch matches no case.
                        zLNSFDLiner.Enums.MaterialBasisFLG enmMatBasisFLG = zLNSFDLiner.Enums.MaterialBasisFLG.Core;
                        zLNSFDLiner.Enums.MaterialBasisWEB enmMatBasisWEB = zLNSFDLiner.Enums.MaterialBasisWEB.Core;
                        // An unmatched MatBasis value leaves both bases at Core, the defaults set
                        // above.
                        switch (objmat.MatBasis)
                        {
                            // Each combined value splits into two parts. The first word sets the
                            // flange basis and the second sets the web basis, so LeftUp gives FLG
                            // Left and WEB Up.
                            case MasterDataStore.Enums.PartsEx.MatBasis.CenterCenter: enmMatBasisFLG = zLNSFDLiner.Enums.MaterialBasisFLG.Center; enmMatBasisWEB = zLNSFDLiner.Enums.MaterialBasisWEB.Center; break;
                            case MasterDataStore.Enums.PartsEx.MatBasis.CenterUp: enmMatBasisFLG = zLNSFDLiner.Enums.MaterialBasisFLG.Center; enmMatBasisWEB = zLNSFDLiner.Enums.MaterialBasisWEB.Up; break;
                            case MasterDataStore.Enums.PartsEx.MatBasis.CenterDown: enmMatBasisFLG = zLNSFDLiner.Enums.MaterialBasisFLG.Center; enmMatBasisWEB = zLNSFDLiner.Enums.MaterialBasisWEB.Down; break;
                            case MasterDataStore.Enums.PartsEx.MatBasis.LeftCenter: enmMatBasisFLG = zLNSFDLiner.Enums.MaterialBasisFLG.Left; enmMatBasisWEB = zLNSFDLiner.Enums.MaterialBasisWEB.Center; break;
                            case MasterDataStore.Enums.PartsEx.MatBasis.LeftUp: enmMatBasisFLG = zLNSFDLiner.Enums.MaterialBasisFLG.Left; enmMatBasisWEB = zLNSFDLiner.Enums.MaterialBasisWEB.Up; break;
                            case MasterDataStore.Enums.PartsEx.MatBasis.LeftDown: enmMatBasisFLG = zLNSFDLiner.Enums.MaterialBasisFLG.Left; enmMatBasisWEB = zLNSFDLiner.Enums.MaterialBasisWEB.Down; break;
                            case MasterDataStore.Enums.PartsEx.MatBasis.RightCenter: enmMatBasisFLG = zLNSFDLiner.Enums.MaterialBasisFLG.Right; enmMatBasisWEB = zLNSFDLiner.Enums.MaterialBasisWEB.Center; break;
                            case MasterDataStore.Enums.PartsEx.MatBasis.RightUp: enmMatBasisFLG = zLNSFDLiner.Enums.MaterialBasisFLG.Right; enmMatBasisWEB = zLNSFDLiner.Enums.MaterialBasisWEB.Up; break;
                            case MasterDataStore.Enums.PartsEx.MatBasis.RightDown: enmMatBasisFLG = zLNSFDLiner.Enums.MaterialBasisFLG.Right; enmMatBasisWEB = zLNSFDLiner.Enums.MaterialBasisWEB.Down; break;
                        }

                        //材料寸法取得
                        zLNMaterialRect.Get_BzMaterialRect(objmat.BaseMaterial, objmat.Set, enmMatBasisFLG, enmMatBasisWEB, out arrRect, out arrMatFace);
                        
                        //材料座標データ
                        zLNSFDLiner.Types.MaterialCoord objMatCoord = new zLNSFDLiner.Types.MaterialCoord();
                        //芯材
                        objMatCoord.Core.Ps.X = arrRect[0].X; objMatCoord.Core.Ps.Y = arrRect[0].Y; objMatCoord.Core.Ps.Z = 0;
                        // Every line of the coordinate set is laid from Z 0 to Z Length at a fixed
                        // X and Y, so the section's axis runs along local Z until the slant
                        // adjustments below.
                        objMatCoord.Core.Pe.X = arrRect[0].X; objMatCoord.Core.Pe.Y = arrRect[0].Y; objMatCoord.Core.Pe.Z = objmat.Length;

                        //外周材(左上)
                        objMatCoord.FrameLU.Ps.X = arrRect[1].X; objMatCoord.FrameLU.Ps.Y = arrRect[1].Y; objMatCoord.FrameLU.Ps.Z = 0;
                        // The four corners go round the outline in the order LU, LD, RD, RU. The
                        // face normals at 132–135 use pairs of neighbouring corners from this
                        // loop.
                        objMatCoord.FrameLU.Pe.X = arrRect[1].X; objMatCoord.FrameLU.Pe.Y = arrRect[1].Y; objMatCoord.FrameLU.Pe.Z = objmat.Length;

                        //外周材(左下)
                        objMatCoord.FrameLD.Ps.X = arrRect[2].X; objMatCoord.FrameLD.Ps.Y = arrRect[2].Y; objMatCoord.FrameLD.Ps.Z = 0;
                        objMatCoord.FrameLD.Pe.X = arrRect[2].X; objMatCoord.FrameLD.Pe.Y = arrRect[2].Y; objMatCoord.FrameLD.Pe.Z = objmat.Length;

                        //外周材(右下)
                        objMatCoord.FrameRD.Ps.X = arrRect[3].X; objMatCoord.FrameRD.Ps.Y = arrRect[3].Y; objMatCoord.FrameRD.Ps.Z = 0;
                        objMatCoord.FrameRD.Pe.X = arrRect[3].X; objMatCoord.FrameRD.Pe.Y = arrRect[3].Y; objMatCoord.FrameRD.Pe.Z = objmat.Length;

                        //外周材(右上)
                        objMatCoord.FrameRU.Ps.X = arrRect[4].X; objMatCoord.FrameRU.Ps.Y = arrRect[4].Y; objMatCoord.FrameRU.Ps.Z = 0;
                        objMatCoord.FrameRU.Pe.X = arrRect[4].X; objMatCoord.FrameRU.Pe.Y = arrRect[4].Y; objMatCoord.FrameRU.Pe.Z = objmat.Length;

                        //中心
                        objMatCoord.Center.Ps.X = arrRect[5].X; objMatCoord.Center.Ps.Y = arrRect[5].Y; objMatCoord.Center.Ps.Z = 0;
                        // The center line's start is the origin that hole offsets are added to.
                        // Together with Core, it is later trimmed to any slanted end planes.
                        objMatCoord.Center.Pe.X = arrRect[5].X; objMatCoord.Center.Pe.Y = arrRect[5].Y; objMatCoord.Center.Pe.Z = objmat.Length;

                        //表面
                        objMatCoord.FaceUp = arrMatFace[3];
                        // Face 0 is left, 1 down, 2 right and 3 up, so the four assignments map
                        // the array onto named faces.
                        objMatCoord.FaceDn = arrMatFace[1];
                        objMatCoord.FaceLf = arrMatFace[0];
                        objMatCoord.FaceRg = arrMatFace[2];

                        //孔をセット
                        List<zLNSFDLiner.Types.MaterialHole> col = new List<zLNSFDLiner.Types.MaterialHole>();

                        // Filled by Get_Hole3DPos with one entry per hole. Each entry holds an
                        // offset, a slot direction and the hole master data: face, diameters,
                        // shape, width and corner radius.
                        List<MasterDataStore.PartsExProc.PartsExTypes.Hole3DInfo> colHoleInfo = new List<MasterDataStore.PartsExProc.PartsExTypes.Hole3DInfo>();
                        // Hole positions come relative to the section's local origin. They are
                        // shifted onto Center.Ps below.
                        MasterDataStore.PartsExProc.Get_Hole3DPos(objmat, out colHoleInfo);

                        // Holes are built before the end-slope adjustments. Their positions and
                        // the face normals therefore use the unslanted frame corners, where every
                        // start point has Z = 0.
                        for (int i2 = 0; i2 < colHoleInfo.Count; i2++)
                        {
                            // Each hole is built whole here and collected in col. It is
                            // transformed with the section later and attached at 438.
                            zLNSFDLiner.Types.MaterialHole t_Hole = new zLNSFDLiner.Types.MaterialHole();
                            t_Hole.Kind = zLNSFDLiner.Enums.MaterialHoleKind.SecPartsExHole;
                            // FaceNo 1 to 4 picks the frame edge that gives the normal for
                            // non-round sections. Any other value leaves Vector at its default
                            // before the reversal.
                            t_Hole.FaceNo = colHoleInfo[i2].Hole.FaceNo;
                            //座標を移動
                            t_Hole.Pos = objMatCoord.Center.Ps; t_Hole.Pos.X += colHoleInfo[i2].Pos.X; t_Hole.Pos.Y += colHoleInfo[i2].Pos.Y; t_Hole.Pos.Z += colHoleInfo[i2].Pos.Z;
                            // For round sections, the hole direction is the unit vector from the
                            // hole to its perpendicular foot on the center axis. It points inward
                            // and needs no reversal.
                            if (SteelFrame.BarModel.Check_ShapeYen(objmat.BaseMaterial.Shape) == true)
                            {
                                //ベクトルを計算
                                zDL_3DPoint Base = new zDL_3DPoint();
                                // Center.Ps and Center.Pe still differ only in Z here, so the foot
                                // Base has the same Z as the hole.
                                Geometry3D.Cross.PointToLine(ref objMatCoord.Center.Ps, ref objMatCoord.Center.Pe, ref t_Hole.Pos, ref Base);
                                // For example, with Center.Ps at the origin and an offset of (50,
                                // 0, 100), Pos is (50, 0, 100), Base is (0, 0, 100) and Vector is
                                // (-1, 0, 0).
                                Geometry3D.Vector.LineUnit(ref t_Hole.Pos, ref Base, ref t_Hole.Vector);
                            }
                            else
                            {
                                //ベクトルを計算
                                if (t_Hole.FaceNo == 1) { Geometry3D.Vector.NormalLineUnit(ref objMatCoord.FrameRD.Ps, ref objMatCoord.FrameRU.Ps, ref objMatCoord.FrameRD.Pe, ref t_Hole.Vector); }
                                else if (t_Hole.FaceNo == 2) { Geometry3D.Vector.NormalLineUnit(ref objMatCoord.FrameRU.Ps, ref objMatCoord.FrameLU.Ps, ref objMatCoord.FrameRU.Pe, ref t_Hole.Vector); }
                                else if (t_Hole.FaceNo == 3) { Geometry3D.Vector.NormalLineUnit(ref objMatCoord.FrameLU.Ps, ref objMatCoord.FrameLD.Ps, ref objMatCoord.FrameLU.Pe, ref t_Hole.Vector); }
                                else if (t_Hole.FaceNo == 4) { Geometry3D.Vector.NormalLineUnit(ref objMatCoord.FrameLD.Ps, ref objMatCoord.FrameRD.Ps, ref objMatCoord.FrameLD.Pe, ref t_Hole.Vector); }
                                //法線を逆転
                                t_Hole.Vector.X *= -1; t_Hole.Vector.Y *= -1; t_Hole.Vector.Z *= -1;
                            }
                            // Section holes use Diameter4, while plate holes at 482 use Diameter3.
                            t_Hole.Dia = colHoleInfo[i2].Hole.Diameter4;
                            // Only non-circular holes get SlotInfo. Circular holes keep SlotInfo
                            // unset.
                            if (colHoleInfo[i2].Hole.Shape != MasterDataStore.Enums.PartsEx.HoleShape.Circle)
                            {
                                t_Hole.SlotInfo = new zLNSFDLiner.Types.MaterialHole_SlotInfo();
                                // A shape other than Oval, Ellipse or Rectangle still gets a
                                // SlotInfo, but its Shape keeps the default value.
                                switch (colHoleInfo[i2].Hole.Shape)
                                {
                                    case MasterDataStore.Enums.PartsEx.HoleShape.Oval: t_Hole.SlotInfo.Shape = zLNSFDLiner.Enums.PlateHole_ExtraShape.Oval; break;
                                    case MasterDataStore.Enums.PartsEx.HoleShape.Ellipse: t_Hole.SlotInfo.Shape = zLNSFDLiner.Enums.PlateHole_ExtraShape.Ellipse; break;
                                    case MasterDataStore.Enums.PartsEx.HoleShape.Rectangle: t_Hole.SlotInfo.Shape = zLNSFDLiner.Enums.PlateHole_ExtraShape.Rectangle; break;
                                }
                                // Width and the direction vector come straight from the hole data.
                                // The vector is made unit length two lines below.
                                t_Hole.SlotInfo.Width = colHoleInfo[i2].Hole.Width;
                                t_Hole.SlotInfo.Vector = colHoleInfo[i2].Vector;
                                // The slot direction is normalized here. Plate holes below copy
                                // Vector without normalizing it.
                                Geometry3D.Vector.Unit(ref t_Hole.SlotInfo.Vector);
                                // CornerR is copied for every slot shape on sections. On plates it
                                // is copied only for rectangles.
                                t_Hole.SlotInfo.CornerR = colHoleInfo[i2].Hole.CornerR;
                            }
                            // Holes are added in the order Get_Hole3DPos returned them.
                            col.Add(t_Hole);
                        }

                        //材料の座標上方修正
                        if (objmat.Set == zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft || objmat.Set == zLNSFDLiner.Enums.MaterialSet.VerticalUpRight ||
                            objmat.Set == zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft || objmat.Set == zLNSFDLiner.Enums.MaterialSet.VerticalDownRight)
                        {
                            //始端Flange
                            if (zDLCAD.Comp.Dbl(objmat.SlantStartF, 0) == false)
                            {
                                // The sign of the slant picks which pair of corners moves, and its
                                // magnitude is the distance. Start shifts add to Z and end shifts
                                // subtract, so both cut into the piece. For example, SlantStartF =
                                // -5 moves FrameRU.Ps and FrameRD.Ps from Z 0 to 5.
                                if (objmat.SlantStartF > 0)
                                {
                                    // For the four vertical sets, a positive start flange slant
                                    // raises the two left corners. A negative one raises the two
                                    // right corners at 181.
                                    objMatCoord.FrameLU.Ps.Z += objmat.SlantStartF;
                                    objMatCoord.FrameLD.Ps.Z += objmat.SlantStartF;
                                }
                                else
                                {
                                    // Math.Abs turns the negative slant into a distance, so start
                                    // points still move toward +Z. SlantStartF = -3 puts
                                    // FrameRU.Ps.Z and FrameRD.Ps.Z at 3.
                                    objMatCoord.FrameRU.Ps.Z += Math.Abs(objmat.SlantStartF);
                                    objMatCoord.FrameRD.Ps.Z += Math.Abs(objmat.SlantStartF);
                                }
                            }
                            //始端Web
                            if (zDLCAD.Comp.Dbl(objmat.SlantStartW, 0) == false)
                            {
                                // A flange slant and a web slant at the same end add up on the
                                // corner they share. For example, FrameLU.Ps can rise by both
                                // SlantStartF and SlantStartW.
                                if (objmat.SlantStartW > 0)
                                {
                                    // For vertical sets, the web slant works on the upper pair
                                    // (RU, LU) when positive and on the lower pair (RD, LD) when
                                    // negative. Together with SlantStartF = 4, SlantStartW = 6
                                    // leaves LU at 10, LD at 4, RU at 6 and RD at 0.
                                    objMatCoord.FrameRU.Ps.Z += objmat.SlantStartW;
                                    objMatCoord.FrameLU.Ps.Z += objmat.SlantStartW;
                                }
                                else
                                {
                                    objMatCoord.FrameRD.Ps.Z += Math.Abs(objmat.SlantStartW);
                                    objMatCoord.FrameLD.Ps.Z += Math.Abs(objmat.SlantStartW);
                                }
                            }
                            //終端Flange
                            if (zDLCAD.Comp.Dbl(objmat.SlantEndF, 0) == false)
                            {
                                // End slants use the same corner pairs as the start slants of the
                                // same kind, but they lower Pe.Z. With Length 500, SlantEndF = 5
                                // puts FrameLU.Pe.Z and FrameLD.Pe.Z at 495.
                                if (objmat.SlantEndF > 0)
                                {
                                    objMatCoord.FrameLU.Pe.Z -= objmat.SlantEndF;
                                    objMatCoord.FrameLD.Pe.Z -= objmat.SlantEndF;
                                }
                                else
                                {
                                    objMatCoord.FrameRU.Pe.Z -= Math.Abs(objmat.SlantEndF);
                                    objMatCoord.FrameRD.Pe.Z -= Math.Abs(objmat.SlantEndF);
                                }
                            }
                            //終端Web
                            if (zDLCAD.Comp.Dbl(objmat.SlantEndW, 0) == false)
                            {
                                // A positive end web slant lowers the upper pair RU and LU. A
                                // negative one lowers RD and LD by its absolute value.
                                if (objmat.SlantEndW > 0)
                                {
                                    objMatCoord.FrameRU.Pe.Z -= objmat.SlantEndW;
                                    objMatCoord.FrameLU.Pe.Z -= objmat.SlantEndW;
                                }
                                else
                                {
                                    objMatCoord.FrameRD.Pe.Z -= Math.Abs(objmat.SlantEndW);
                                    objMatCoord.FrameLD.Pe.Z -= Math.Abs(objmat.SlantEndW);
                                }
                            }
                        }
                        else  //SB材,SBX形材(+7,-7以外)
                        {
                            //始端Flange
                            if (zDLCAD.Comp.Dbl(objmat.SlantStartF, 0) == false)
                            {
                                // For the other sets, flange and web swap corner pairs. A positive
                                // start flange slant raises the lower corners LD and RD, and a
                                // negative one raises LU and RU.
                                if (objmat.SlantStartF > 0)
                                {
                                    objMatCoord.FrameLD.Ps.Z += objmat.SlantStartF;
                                    objMatCoord.FrameRD.Ps.Z += objmat.SlantStartF;
                                }
                                else
                                {
                                    objMatCoord.FrameLU.Ps.Z += Math.Abs(objmat.SlantStartF);
                                    objMatCoord.FrameRU.Ps.Z += Math.Abs(objmat.SlantStartF);
                                }
                            }
                            //始端Web
                            if (zDLCAD.Comp.Dbl(objmat.SlantStartW, 0) == false)
                            {
                                // Here the web slant moves the left pair (LU, LD) when positive
                                // and the right pair (RU, RD) when negative, which are the pairs
                                // the flange slant uses for vertical sets.
                                if (objmat.SlantStartW > 0)
                                {
                                    objMatCoord.FrameLU.Ps.Z += objmat.SlantStartW;
                                    objMatCoord.FrameLD.Ps.Z += objmat.SlantStartW;
                                }
                                else
                                {
                                    objMatCoord.FrameRU.Ps.Z += Math.Abs(objmat.SlantStartW);
                                    objMatCoord.FrameRD.Ps.Z += Math.Abs(objmat.SlantStartW);
                                }
                            }
                            //終端Flange
                            if (zDLCAD.Comp.Dbl(objmat.SlantEndF, 0) == false)
                            {
                                // SlantEndF = 2 with Length 300 puts FrameLD.Pe.Z and FrameRD.Pe.Z
                                // at 298. A negative value lowers LU and RU instead.
                                if (objmat.SlantEndF > 0)
                                {
                                    objMatCoord.FrameLD.Pe.Z -= objmat.SlantEndF;
                                    objMatCoord.FrameRD.Pe.Z -= objmat.SlantEndF;
                                }
                                else
                                {
                                    objMatCoord.FrameLU.Pe.Z -= Math.Abs(objmat.SlantEndF);
                                    objMatCoord.FrameRU.Pe.Z -= Math.Abs(objmat.SlantEndF);
                                }
                            }
                            //終端Web
                            if (zDLCAD.Comp.Dbl(objmat.SlantEndW, 0) == false)
                            {
                                // The last end adjustment. After it, all four Pe corners hold
                                // their final Z before the end plane is built.
                                if (objmat.SlantEndW > 0)
                                {
                                    objMatCoord.FrameLU.Pe.Z -= objmat.SlantEndW;
                                    objMatCoord.FrameLD.Pe.Z -= objmat.SlantEndW;
                                }
                                else
                                {
                                    objMatCoord.FrameRU.Pe.Z -= Math.Abs(objmat.SlantEndW);
                                    objMatCoord.FrameRD.Pe.Z -= Math.Abs(objmat.SlantEndW);
                                }
                            }
                        }

                        //終端調整      (終端WEBに傾斜ありか確認)
                        if (zDLCAD.Comp.Dbl(objmat.SlantEndF, 0) == false || zDLCAD.Comp.Dbl(objmat.SlantEndW, 0) == false)
                        {
                            // The plane is built only when an end slant is nonzero, judged by
                            // Comp.Dbl against 0.
                            zDLPlane3D objPlaneY = new zDLPlane3D();
                            // The plane passes through FrameLD.Pe, FrameRD.Pe and FrameLU.Pe.
                            // FrameRU.Pe is not one of its defining points.
                            objPlaneY.CalcPlane(ref objMatCoord.FrameLD.Pe, ref objMatCoord.FrameRD.Pe, ref objMatCoord.FrameLU.Pe);
                            zDL_3DPoint[] arrP = new zDL_3DPoint[2];
                            // 0.001 is the tolerance passed to the plane–line intersection. If the
                            // intersection fails, the default point in arrP is used as the end.
                            objPlaneY.CrossPlaneToLine(ref objMatCoord.Core, ref arrP[0], 0.001);
                            // The center line is cut by the same end plane as Core, so both axes
                            // end on the slanted face.
                            objPlaneY.CrossPlaneToLine(ref objMatCoord.Center, ref arrP[1], 0.001);
                            // Only the end points of Core and Center change. The start block below
                            // then intersects the lines that already have trimmed ends.
                            objMatCoord.Core.Pe = arrP[0];
                            objMatCoord.Center.Pe = arrP[1];
                        }
                        //始端調整      (始端WEBに傾斜ありか確認)
                        if (zDLCAD.Comp.Dbl(objmat.SlantStartF, 0) == false || zDLCAD.Comp.Dbl(objmat.SlantStartW, 0) == false)
                        {
                            zDLPlane3D objPlaneY = new zDLPlane3D();
                            // The start plane uses FrameLU.Ps, FrameRU.Ps and FrameLD.Ps.
                            // FrameRD.Ps is not one of its defining points.
                            objPlaneY.CalcPlane(ref objMatCoord.FrameLU.Ps, ref objMatCoord.FrameRU.Ps, ref objMatCoord.FrameLD.Ps);
                            zDL_3DPoint[] arrP = new zDL_3DPoint[2];
                            objPlaneY.CrossPlaneToLine(ref objMatCoord.Core, ref arrP[0], 0.001);
                            objPlaneY.CrossPlaneToLine(ref objMatCoord.Center, ref arrP[1], 0.001);
                            // Core.Ps and Center.Ps move onto the start plane, so the axis lines
                            // now run between the two slanted faces.
                            objMatCoord.Core.Ps = arrP[0];
                            objMatCoord.Center.Ps = arrP[1];
                        }

                        //寸法計算
                        double dbl_Length = objmat.Length;
                        // This is the same shape test that chose the hole vector method above.
                        bool blnYShape = SteelFrame.BarModel.Check_ShapeYen(objmat.BaseMaterial.Shape);
                        // Only shapes for which Check_ShapeYen is true get a recomputed length.
                        // For all others dbl_Length stays objmat.Length, even when the ends are
                        // slanted.
                        if (blnYShape == true ) //溝形-フランジに傾斜ありか確認
                        {
                            //始傾斜,終傾斜
                            if (zDLCAD.Comp.Dbl(objmat.SlantStartF, 0) == false || zDLCAD.Comp.Dbl(objmat.SlantStartW, 0) == false || zDLCAD.Comp.Dbl(objmat.SlantEndF, 0) == false || zDLCAD.Comp.Dbl(objmat.SlantEndW, 0) == false)
                            {
                                // The start value is the largest Z over the center end and the
                                // four corner ends. The other start value is the smallest Z over
                                // the start points. A slanted end then replaces its own value
                                // below.
                                double dblzMax = objMatCoord.Center.Pe.Z, dblzMin = objMatCoord.Center.Ps.Z;
                                // The four Pe corners are compared in turn. For example, with
                                // Length 500 and only SlantEndF = 5 on a vertical set, LU and LD
                                // are at 495 while RD and RU stay at 500.
                                if (dblzMax < objMatCoord.FrameLU.Pe.Z) { dblzMax = objMatCoord.FrameLU.Pe.Z; }
                                if (dblzMax < objMatCoord.FrameLD.Pe.Z) { dblzMax = objMatCoord.FrameLD.Pe.Z; }
                                if (dblzMax < objMatCoord.FrameRD.Pe.Z) { dblzMax = objMatCoord.FrameRD.Pe.Z; }
                                if (dblzMax < objMatCoord.FrameRU.Pe.Z) { dblzMax = objMatCoord.FrameRU.Pe.Z; }
                                // The start corners are compared the same way for the smallest Z.
                                // With only SlantStartW = 6 on a vertical set, RD and LD stay at
                                // 0.
                                if (dblzMin > objMatCoord.FrameLU.Ps.Z) { dblzMin = objMatCoord.FrameLU.Ps.Z; }
                                if (dblzMin > objMatCoord.FrameLD.Ps.Z) { dblzMin = objMatCoord.FrameLD.Ps.Z; }
                                if (dblzMin > objMatCoord.FrameRD.Ps.Z) { dblzMin = objMatCoord.FrameRD.Ps.Z; }
                                if (dblzMin > objMatCoord.FrameRU.Ps.Z) { dblzMin = objMatCoord.FrameRU.Ps.Z; }

                                //終傾斜
                                if (zDLCAD.Comp.Dbl(objmat.SlantEndF, 0) == false || zDLCAD.Comp.Dbl(objmat.SlantEndW, 0) == false)
                                {
                                    //最大高さ計算
                                    zDL_3DPoint t_p = new zDL_3DPoint();
                                    // The normal comes from the same three corners as the end
                                    // plane at 295, in the same order.
                                    Geometry3D.Vector.NormalLineUnit(ref objMatCoord.FrameLD.Pe, ref objMatCoord.FrameRD.Pe, ref objMatCoord.FrameLU.Pe, ref t_p);
                                    // This is the in-plane angle of the end-face normal.
                                    // Subtracting 180 and wrapping into 0–360 points it the other
                                    // way. For example, 30 becomes 210 and 200 becomes 20.
                                    double dblRot = Geometry3D.Angle.Point(ref t_p, Geometry3D.enm.ConvPlane.XY); //z軸回転
                                    dblRot = zDLCAD.Conv.DEG0to360(dblRot - 180);
                                    // The rotation centre is the trimmed center end, taken in XY
                                    // only.
                                    zDL_Point objPt = new zDL_Point(objMatCoord.Center.Pe.X, objMatCoord.Center.Pe.Y);
                                    //右下に移動
                                    zDL_Point objPt2 = new zDL_Point(ref objPt);
                                    // The point is offset by half of WH from the center axis and
                                    // rotated about it. This gives the edge point that sticks out
                                    // furthest on the slanted face.
                                    objPt2.X += objmat.BaseMaterial.WH * 0.5; //WEB軸の端
                                    // The offset point is placed WH/2 along +X from the axis, then
                                    // turned about the axis by dblRot. With WH 100 it starts 50
                                    // from the center.
                                    zDLCAD.Rotate.Point(ref objPt, dblRot, ref objPt2);
                                    // Z is set to 0 because only the vertical line through this XY
                                    // point matters. Its height comes from the plane intersection.
                                    zDL_3DPoint objPt3 = new zDL_3DPoint(objPt2.X, objPt2.Y, 0);
                                    //ベクトル
                                    zDLPlane3D objPlane2 = new zDLPlane3D();
                                    objPlane2.CalcPlane(ref objMatCoord.FrameLD.Pe, ref objMatCoord.FrameRD.Pe, ref objMatCoord.FrameLU.Pe);
                                    // ptz is the +Z direction of the vertical line cast through
                                    // objPt3.
                                    zDL_3DPoint ptz = new zDL_3DPoint(0, 0, 1);
                                    zDL_3DPoint tt = new zDL_3DPoint();
                                    // A vertical line through that edge point meets the end plane.
                                    // The Z of the intersection becomes the new maximum.
                                    objPlane2.CrossVector(ref objPt3, ref ptz, ref tt, 0.001);
                                    // The corner-based maximum from 329–332 is discarded whenever
                                    // the end is slanted.
                                    dblzMax = tt.Z;
                                }
                                //始傾斜
                                if (zDLCAD.Comp.Dbl(objmat.SlantStartF, 0) == false || zDLCAD.Comp.Dbl(objmat.SlantStartW, 0) == false)
                                {
                                    //最大高さ計算
                                    zDL_3DPoint t_p = new zDL_3DPoint();
                                    Geometry3D.Vector.NormalLineUnit(ref objMatCoord.FrameLU.Ps, ref objMatCoord.FrameRU.Ps, ref objMatCoord.FrameLD.Ps, ref t_p);
                                    double dblRot = Geometry3D.Angle.Point(ref t_p, Geometry3D.enm.ConvPlane.XY); //z軸回転
                                    // The start-face normal is reversed and wrapped into 0–360 in
                                    // the same way as the end face.
                                    dblRot = zDLCAD.Conv.DEG0to360(dblRot - 180);
                                    // This start block reads X and Y from Center.Pe, the same as
                                    // the end block.
                                    zDL_Point objPt = new zDL_Point(objMatCoord.Center.Pe.X, objMatCoord.Center.Pe.Y);
                                    //右下に移動
                                    zDL_Point objPt2 = new zDL_Point(ref objPt);
                                    objPt2.X += objmat.BaseMaterial.WH * 0.5; //WEB軸の端
                                    // The start block uses the same WH/2 offset and rotation as
                                    // the end block, but with the start-face angle.
                                    zDLCAD.Rotate.Point(ref objPt, dblRot, ref objPt2);
                                    zDL_3DPoint objPt3 = new zDL_3DPoint(objPt2.X, objPt2.Y, 0);
                                    //ベクトル
                                    zDLPlane3D objPlane2 = new zDLPlane3D();
                                    // The plane uses the same three start corners as at 308.
                                    objPlane2.CalcPlane(ref objMatCoord.FrameLU.Ps, ref objMatCoord.FrameRU.Ps, ref objMatCoord.FrameLD.Ps);
                                    zDL_3DPoint ptz = new zDL_3DPoint(0, 0, 1);
                                    zDL_3DPoint tt = new zDL_3DPoint();
                                    objPlane2.CrossVector(ref objPt3, ref ptz, ref tt, 0.001);
                                    // The corner-based minimum from 333–336 is discarded whenever
                                    // the start is slanted.
                                    dblzMin = tt.Z;
                                }
                                // The length is rounded with the frame length adjustment setting.
                                // For example, if the maximum is 512.3 and the minimum is 4.1, the
                                // span is 508.2 before rounding.
                                dbl_Length = CommonUtil.Round(dblzMax - dblzMin, zLNPara.BuildFrame.BFLenAdjust);
                            }
                        }

                        //配置位置への変換
                        double dblRotZ = Geometry3D.Angle.Line(ref objPartsEx_Data.Point[0], ref objPartsEx_Data.Point[1], Geometry3D.enm.ConvPlane.XY); //z軸回転
                        // dblRotZ is the heading of Point[0]→Point[1] in XY, and dblRotY is its
                        // tilt out of the XY plane. Together they align that direction with a
                        // fixed local axis.
                        double dblRotY = Geometry3D.Angle.PlaneXY_Z(ref objPartsEx_Data.Point[0], ref objPartsEx_Data.Point[1]); //y軸回転
                        zDLAffine3D objAffine = new zDLAffine3D();
                        // Point[0] becomes the origin, so the section's start sits at the first
                        // placement point.
                        objAffine.Move(-objPartsEx_Data.Point[0].X, -objPartsEx_Data.Point[0].Y, -objPartsEx_Data.Point[0].Z);
                        // The order matters. The Z rotation is applied before the Y rotation, and
                        // each angle was measured for that order.
                        objAffine.RotateZ(-dblRotZ); objAffine.RotateY(dblRotY);
                        zDL_3DPoint objPtX = objPartsEx_Data.Point[2];
                        // Point[2] is converted by the partial transform, before RotateX is added,
                        // so that the roll angle is measured in the aligned frame.
                        objAffine.ConvertDirect(ref objPtX);
                        // The roll is the angle of the converted Point[2] in the ZX plane.
                        // Point[2] therefore fixes how the section is turned about its own axis.
                        double dblRotX = Geometry3D.Angle.Point(ref objPtX, Geometry3D.enm.ConvPlane.ZX); //x軸回転
                        // After this the transform maps world placement to the aligned frame. The
                        // inverse built next maps section coordinates back to world placement.
                        objAffine.RotateX(-dblRotX);
                        // The inverse must be created after all rotations are added. The calls
                        // below use the inverse matrix.
                        objAffine.CreateInverseMatrix();

                        //座標調整
                        objMatCoord.Transform_Affine3DInverse(ref objAffine);
                        // Holes are placed with the same transform as the section coordinates, so
                        // they stay on their faces.
                        for (int i2 = 0; i2 < col.Count; i2++) { col[i2].Transform_Affine3DInverse(ref objAffine); }
                        // One MaterialParts2 is built for each Material entry and appended to
                        // robjJointBase.Material at 455.
                        zLNSFDLiner.Types.MaterialParts2 objMatLiner = new zLNSFDLiner.Types.MaterialParts2();
                        objMatLiner.Kind = zLNSFDLiner.Enums.MaterialKind2.SecPartsEx;
                        vobjSecPartsEx.Attribute.Copy(ref objMatLiner.Attribute);
                        // MstID on the material is the PartsEx record, while the component's MstID
                        // stays 0.
                        objMatLiner.MstKind = SteelMaster.Enums.MstKind.PartsEx; objMatLiner.MstID = robjPartsEx.RecordId; objMatLiner.MatCompile = null;
                        // BzMatID comes from the section master. BzInfoID, tilt and rise are fixed
                        // at 0 for these parts.
                        objMatLiner.BzMatID = objmat.BzMatID;
                        objMatLiner.BzInfoID = 0;
                        // Set is the same value that chose the corner pairs in the slant
                        // adjustments above.
                        objMatLiner.Set = objmat.Set;
                        objMatLiner.SB_Tilt = 0;
                        objMatLiner.SB_Rise = 0;
                        // Length and Length_Hance both take the cut length, which may have been
                        // recomputed above.
                        objMatLiner.Length = dbl_Length; objMatLiner.Length_Hance = dbl_Length;
                        // Straight matches the single straight Core line in Coord.
                        objMatLiner.CoordKind = zLNSFDLiner.Enums.MaterialCoordKind.Straight;
                        // Coord is already transformed into placement, and the member transform at
                        // 560 moves it again with the rest of the JointBase.
                        objMatLiner.Coord = objMatCoord;
                        objMatLiner.Hance = null;
                        objMatLiner.SRCCombo = null;
                        // The hole list has also been transformed by objAffine, so it lines up
                        // with Coord.
                        objMatLiner.Hole = col;
                        objMatLiner.Expand = 0;
                        // The component is tagged as Parts with the section master's name. Its
                        // ExtraInfo describes a PartsEx component with zeroed shape and material
                        // IDs.
                        objMatLiner.Component = new zLNSFDLiner.Types.Component();
                        objMatLiner.Component.Kind = zLNSFDLiner.Enums.ComponentKind.Parts;
                        objMatLiner.Component.Name = objmat.Name;
                        zLNSFDLiner.Types.ComponentParts objCP = new zLNSFDLiner.Types.ComponentParts();
                        objCP.Type = zLNSFDLiner.Enums.ComponentType.PartsEx;
                        // MatKind is Dummy here, independent of robjMat.Kind, which only plates
                        // use.
                        objCP.MatKind = zLNSFDLiner.Enums.MaterialKind.Dummy;
                        //加工寸法
                        objCP.PatShapeID = 0;
                        objCP.PartsShapeID = 0;
                        //材料寸法
                        objCP.BzMatID = 0;
                        //型鋼部分拡張
                        objCP.MstKind = SteelMaster.Enums.MstKind.PartsEx;
                        objCP.MstID = 0;
                        // ExtraInfo holds the ComponentParts built above, and the caller reads the
                        // PartsEx type from it.
                        objMatLiner.Component.ExtraInfo = objCP;
                        // Sections do not count toward the plate index used for PatInfo and
                        // rcolNoPat_PlateNo.
                        robjJointBase.Material.Add(objMatLiner);
                    }
                    else
                    {
                        // Any non-Material PartsType is looked up as plate parts. A missing record
                        // skips the entry.
                        MasterDataStore.Records.PartsEx_Parts objParts; if (vobjBzMst2.GetData_PartsEx_Parts(objPartsEx_Data.PartsID, out objParts) == false) { continue; }
                        // Only PL and SINGLEPL parts become plates. Parts of other shapes are
                        // skipped with no output.
                        if (objParts.BzMat.Shape == SteelFrame.BarModel.BarEnums.Shape.PL || objParts.BzMat.Shape == SteelFrame.BarModel.BarEnums.Shape.SINGLEPL)
                        {
                            //鋼板
                            zLNSFDLiner.Types.Plate objPL = new zLNSFDLiner.Types.Plate();
                            // Each plate is marked Real and SecPartsEx, unlike the sections, which
                            // use MaterialKind2.SecPartsEx.
                            objPL.Flag = zLNSFDLiner.Enums.MaterialFlag.Real; objPL.Kind = zLNSFDLiner.Enums.PlateKind.SecPartsEx;
                            vobjSecPartsEx.Attribute.Copy(ref objPL.Attribute);
                            // Thickness comes from the parts master's WH, the standard from StdW,
                            // and the basis from PlateBasis. BasisShift is fixed at 0.
                            objPL.KindID = objParts.BzMat.Kind; objPL.Standard = objParts.BzMat.StdW; objPL.Thick = objParts.BzMat.WH; objPL.Basis = objParts.PlateBasis;
                            objPL.BasisShift = 0;
                            // One PlateParts holds the outline figures, the three placement points
                            // and the holes of this plate.
                            zLNSFDLiner.Types.PlateParts objPLParts = new zLNSFDLiner.Types.PlateParts();
                            //形状
                            for (int i2 = 0; i2 < objParts.Figure.Count; i2++) { objPLParts.Figure.Add(new zLNSFDLiner.Types.Figure2D(objParts.Figure[i2])); }
                            // The plate keeps the three raw placement points. The plate is not
                            // transformed here, unlike sections, and only the final member
                            // transform below applies to it.
                            objPLParts.Pos3D[0] = objPartsEx_Data.Point[0]; objPLParts.Pos3D[1] = objPartsEx_Data.Point[1]; objPLParts.Pos3D[2] = objPartsEx_Data.Point[2];
                            //孔
                            for (int i2 = 0; i2 < objParts.HoleInfo.Count; i2++)
                            {
                                zLNSFDLiner.Types.PlateHole objHole = new zLNSFDLiner.Types.PlateHole();
                                objHole.Kind = zLNSFDLiner.Enums.PlateHoleKind.SecPartsExHole;
                                // Plate holes take Diameter3, while section holes use Diameter4.
                                // Pos is copied as stored in the parts master.
                                objHole.Dia = objParts.HoleInfo[i2].Diameter3;
                                objHole.Pos = objParts.HoleInfo[i2].Pos;
                                if(objParts.HoleInfo[i2].Shape != MasterDataStore.Enums.PartsEx.HoleShape.Circle)
                                {
                                    // As with sections, Extra is created only for non-circular
                                    // holes, and an unmatched shape keeps the default Shape.
                                    objHole.Extra = new zLNSFDLiner.Types.PlateHole_Extra();
                                    switch (objParts.HoleInfo[i2].Shape)
                                    {
                                        case MasterDataStore.Enums.PartsEx.HoleShape.Oval: objHole.Extra.Shape = zLNSFDLiner.Enums.PlateHole_ExtraShape.Oval; break;
                                        case MasterDataStore.Enums.PartsEx.HoleShape.Ellipse: objHole.Extra.Shape = zLNSFDLiner.Enums.PlateHole_ExtraShape.Ellipse; break;
                                        case MasterDataStore.Enums.PartsEx.HoleShape.Rectangle: objHole.Extra.Shape = zLNSFDLiner.Enums.PlateHole_ExtraShape.Rectangle; break;
                                    }
                                    objHole.Extra.Width = objParts.HoleInfo[i2].Width;
                                    // Width and Vector are copied without normalization, unlike
                                    // SlotInfo.Vector on sections.
                                    objHole.Extra.Vector = objParts.HoleInfo[i2].Vector;
                                    // Only rectangles carry a corner radius on plates.
                                    if (objHole.Extra.Shape == zLNSFDLiner.Enums.PlateHole_ExtraShape.Rectangle) { objHole.Extra.CornerR = objParts.HoleInfo[i2].CornerR; }
                                }
                                // Holes keep their master order.
                                objPLParts.Hole.Add(objHole);
                            }
                            // Each plate gets exactly one PlateParts.
                            objPL.Parts.Add(objPLParts);
                            //キャドデータ
                            objPL.CADInfo = new zLNSFDLiner.Types.PlateCAD();
                            objPL.CADInfo.WeldBuiIndex = SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.Plate;
                            // The weld method and length come from the data entry, not from the
                            // parts master.
                            objPL.CADInfo.WeldMethodID = objPartsEx_Data.WeldMethodID;
                            // WeldBui follows the member's material kind, or Girder if that
                            // material was not found.
                            objPL.CADInfo.WeldBui = zLNSFDLiner.Conv_MaterialKindToWeldBui(robjMat.Kind);
                            objPL.CADInfo.WeldLength = objPartsEx_Data.WeldLen;
                            //加工情報
                            if (robjJointBase.Plate.Count <= vobjSecPartsEx.PatInfo.Count - 1)
                            {
                                // Plate.Count has not yet been incremented, so the n-th plate
                                // (0-based) reads PatInfo[n]. With two PatInfo entries, plates 0
                                // and 1 get pattern info and a Component, and plate 2 gets
                                // neither.
                                objPL.PatInfo.ShapeID = vobjSecPartsEx.PatInfo[robjJointBase.Plate.Count].ShapeID;
                                objPL.PatInfo.Name = objParts.Name;
                                objPL.PatInfo.Type = zLNSFDLiner.Enums.PatInfo_Type.SecPartsEx;
                                objPL.PatInfo.PatShapeID = vobjSecPartsEx.PatInfo[robjJointBase.Plate.Count].PatShapeID;
                                //加工マスタ
                                objPL.Component = new zLNSFDLiner.Types.Component();
                                objPL.Component.Kind = zLNSFDLiner.Enums.ComponentKind.Pattern;
                                objPL.Component.Name = objParts.Name;
                                zLNSFDLiner.Types.ComponentPattern objCP = new zLNSFDLiner.Types.ComponentPattern();
                                objCP.Type = zLNSFDLiner.Enums.ComponentType.PartsEx;
                                objCP.MatKind = zLNSFDLiner.Enums.MaterialKind.Dummy;
                                objCP.Type2 = zLNSFDLiner.Enums.PatInfo_Type.SecPartsEx;
                                objCP.ShapeID = vobjSecPartsEx.PatInfo[robjJointBase.Plate.Count].ShapeID;
                                objCP.PatShapeID = vobjSecPartsEx.PatInfo[robjJointBase.Plate.Count].PatShapeID;
                                objPL.Component.ExtraInfo = objCP;
                            }
                            // Plates are added whether or not they received pattern info.
                            robjJointBase.Plate.Add(objPL);
                            // The index is taken after Add, so Count - 1 is the index of this
                            // plate in Plate.
                            if (objParts.Pat == MasterDataStore.Enums.PartsEx.PartsExPattern.PatNot) { rcolNoPat_PlateNo.Add(robjJointBase.Plate.Count - 1); }
                        }
                    }
                }
            }

            // If no sections or plates were built, the member transform is skipped and the
            // JointBase is returned empty.
            if (robjJointBase.Material.Count == 0 && robjJointBase.Plate.Count == 0) { return; }

            //元に戻す (前のめり防止の調整)
            zDLAffine3D obj_Affine3D = new zDLAffine3D();
            //大引き-最初の材の位置をZ軸に回転
            double dblS = Geometry3D.Angle.Line(ref vobjSecPartsEx.Coord.FrameLD.Ps, ref vobjSecPartsEx.Coord.FrameLD.Pe, Geometry3D.enm.ConvPlane.XY); //材位置をZ軸に回転
            // dblS is the heading of the member's FrameLD edge in XY, and dblS2 is its tilt. They
            // align the member direction the same way the section placement does above.
            double dblS2 = Geometry3D.Angle.PlaneXY_Z(ref vobjSecPartsEx.Coord.FrameLD.Ps, ref vobjSecPartsEx.Coord.FrameLD.Pe);    //y軸回転
            // The member's Core point becomes the origin of the member-local frame.
            obj_Affine3D.Move(-vobjSecPartsEx.Coord.Core.X, -vobjSecPartsEx.Coord.Core.Y, -vobjSecPartsEx.Coord.Core.Z);
            obj_Affine3D.RotateZ(-dblS); obj_Affine3D.RotateY(dblS2);
            //大引きの位置をXZ平面に回転
            zDL_3DLine t_Line = new zDL_3DLine(ref vobjSecPartsEx.Coord.FrameLD.Ps, ref vobjSecPartsEx.Coord.FrameRD.Ps);
            // The roll edge is transformed before RotateX is added, so the angle is measured after
            // the direction alignment.
            t_Line.Transform_Affine3D(ref obj_Affine3D);
            // The roll angle comes from the FrameLD→FrameRD edge in the ZX plane, read after Move
            // and the two rotations.
            double dblYawX = Geometry3D.Angle.Line(ref t_Line.Ps, ref t_Line.Pe, Geometry3D.enm.ConvPlane.ZX);    //x軸回転
            // Turning by -dblYawX brings that edge into the reference plane, which completes the
            // mapping from member coordinates to the local frame.
            obj_Affine3D.RotateX(-dblYawX);
            // The inverse is needed because the parts are given in the member's local frame and
            // must be placed in member coordinates.
            obj_Affine3D.CreateInverseMatrix();

            //大引き
            robjJointBase.Transform_Affine3DInverse(ref obj_Affine3D);
        }

    }
}
