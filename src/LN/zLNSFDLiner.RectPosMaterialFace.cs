/*
 * Builds the four corner points of one numbered face (1 to 4) of a material part, then shifts or
 * trims them according to the section shape. mmtdGet_RectPos_MaterialFace first chooses a frame:
 * the part's own Coord for channel faces, a cross coordinate from the given plane otherwise, or
 * the material's Coord when the material has several parts. It lays the face rectangle on two of
 * the frame's corner edges. Depending on the shape, it then offsets the rectangle, trims its ends
 * on the neighbouring face planes, or clips it to the web faces that msubGet_WebLine locates or to
 * a frame plane moved by the web thickness. The face kind chosen at the start can be overwritten
 * by the web-offset call, and the later branches read the overwritten value.
 */
using System;
using Geometry;
using SteelFrame;

namespace LN
{
    /// <summary>
    /// 鉄骨断面LIBER定義クラス
    /// </summary>
    public partial class zLNSFDLiner
    {
        /// <summary>
        /// Returns four corners of face vbytFaceNo of part vbytPartsNo. Only face numbers 1 to 4
        /// fill the array; any other number leaves its four elements at their default values.
        /// </summary>
        private static Geometry.zDL_3DPoint[] mmtdGet_RectPos_MaterialFace(
            zLNSFDLiner vobj_zLNSFDLiner,
            zLNSFDLiner.Types.Material vobjMaterial,
            byte vbytPartsNo,
            byte vbytFaceNo,
            Geometry.zDL_3DPoint vusrPlanePos,
            Geometry.zDL_3DPoint vusrPlaneVector)
        {
            // Unit normal of the face rectangle, used only to slide a channel face by its web
            // offset.
            Geometry.zDL_3DPoint udtNormalVector = new Geometry.zDL_3DPoint();
            // Normal of the web mid-plane in the RCp/RCk branch; it is filled by NormalLineUnit
            // there.
            Geometry.zDL_3DPoint udtParts_NormalVector = new Geometry.zDL_3DPoint();

            // Only this part's BzMatID, Set and Coord are read; with more than one part, the frame
            // itself comes from the whole material instead.
            LN.zLNSFDLiner.Types.MaterialParts objParts = vobjMaterial.Parts[vbytPartsNo];

            SteelFrame.BarModel.BarTypes.Material udtBzMaterial;
            // The bar material supplies Shape, which picks every branch below, and WT, the
            // thickness used to offset the trimming planes.
            vobj_zLNSFDLiner.Get_BzMaterial(objParts.BzMatID, out udtBzMaterial);

            LN.zLNSFDLiner.Types.MaterialCoord udtMaterialCoord;

            LN.zLNSFDLiner.Enums.MaterialCoordFace udt_CoordFace =
                 Get_MaterialCoordFace(vobjMaterial, vbytPartsNo, vbytFaceNo);

            // Channel is kept only for the six RC shapes listed; any other shape is treated as
            // Flat, so it takes the cross coordinate rather than the part's stored frame.
            if (udt_CoordFace == LN.zLNSFDLiner.Enums.MaterialCoordFace.Channel &&
                udtBzMaterial.Shape != SteelFrame.BarModel.BarEnums.Shape.RCl &&
                udtBzMaterial.Shape != SteelFrame.BarModel.BarEnums.Shape.RCc &&
                udtBzMaterial.Shape != SteelFrame.BarModel.BarEnums.Shape.RCk &&
                udtBzMaterial.Shape != SteelFrame.BarModel.BarEnums.Shape.RCp &&
                udtBzMaterial.Shape != SteelFrame.BarModel.BarEnums.Shape.RCu &&
                udtBzMaterial.Shape != SteelFrame.BarModel.BarEnums.Shape.RCchs)
            {
                udt_CoordFace = LN.zLNSFDLiner.Enums.MaterialCoordFace.Flat;
            }

            if (udt_CoordFace == LN.zLNSFDLiner.Enums.MaterialCoordFace.Channel)
            {
                // A channel face uses the part's stored Coord directly.
                udtMaterialCoord = (LN.zLNSFDLiner.Types.MaterialCoord)objParts.Coord;
            }
            else
            {
                // Any other face takes a coordinate frame computed from the plane position and
                // vector passed in.
                Get_CrossMaterialCoord(ref vobjMaterial, ref vusrPlanePos, ref vusrPlaneVector,
                     out udtMaterialCoord);
            }

            // This runs after the choice above and overrides it. Because the face becomes Flat and
            // the check before the flat trimming also requires a single part, a multi-part
            // material returns the plain rectangle of its own Coord with no offset or trimming.
            if (vobjMaterial.Parts.Count > 1)
            {
                udt_CoordFace = LN.zLNSFDLiner.Enums.MaterialCoordFace.Flat;
                udtMaterialCoord = (LN.zLNSFDLiner.Types.MaterialCoord)vobjMaterial.Coord;
            }

            // Corners stay unassigned for face numbers outside 1 to 4.
            Geometry.zDL_3DPoint[] udtRectPos = new Geometry.zDL_3DPoint[4];

            // Face 1 spans FrameRD and FrameRU, face 2 spans FrameRU and FrameLU, face 3 spans
            // FrameLU and FrameLD, and face 4 spans FrameLD and FrameRD, so neighbouring faces
            // share one edge. Corners run Pe and Ps of the first edge, then Ps and Pe of the
            // second, so [0]-[1] and [2]-[3] are the edges and [1]-[2] and [3]-[0] cross the face.
            // For example, face 2 gives [0]=FrameRU.Pe, [1]=FrameRU.Ps, [2]=FrameLU.Ps and
            // [3]=FrameLU.Pe.
            if (vbytFaceNo == 1)
            {
                udtRectPos[0] = udtMaterialCoord.FrameRD.Pe;
                udtRectPos[1] = udtMaterialCoord.FrameRD.Ps;
                udtRectPos[2] = udtMaterialCoord.FrameRU.Ps;
                udtRectPos[3] = udtMaterialCoord.FrameRU.Pe;
            }
            else if (vbytFaceNo == 2)
            {
                udtRectPos[0] = udtMaterialCoord.FrameRU.Pe;
                udtRectPos[1] = udtMaterialCoord.FrameRU.Ps;
                udtRectPos[2] = udtMaterialCoord.FrameLU.Ps;
                udtRectPos[3] = udtMaterialCoord.FrameLU.Pe;
            }
            else if (vbytFaceNo == 3)
            {
                udtRectPos[0] = udtMaterialCoord.FrameLU.Pe;
                udtRectPos[1] = udtMaterialCoord.FrameLU.Ps;
                udtRectPos[2] = udtMaterialCoord.FrameLD.Ps;
                udtRectPos[3] = udtMaterialCoord.FrameLD.Pe;
            }
            else if (vbytFaceNo == 4)
            {
                udtRectPos[0] = udtMaterialCoord.FrameLD.Pe;
                udtRectPos[1] = udtMaterialCoord.FrameLD.Ps;
                udtRectPos[2] = udtMaterialCoord.FrameRD.Ps;
                udtRectPos[3] = udtMaterialCoord.FrameRD.Pe;
            }

            // ウエブ位置 Offset
            if (udt_CoordFace == LN.zLNSFDLiner.Enums.MaterialCoordFace.Channel)
            {
                // For faces 1 and 3, the distance is taken from the plane through FrameRD.Ps,
                // FrameRD.Pe and FrameRU.Ps to FrameLU.Ps, which spans across faces 1 and 3. For
                // faces 2 and 4, it is taken from the plane through FrameLU.Ps, FrameLU.Pe and
                // FrameRU.Ps to FrameLD.Ps.
                double udtCenterDistance = 0;
                if (vbytFaceNo == 1 || vbytFaceNo == 3)
                {
                    Geometry.zDLPlane3D udtPlane = new Geometry.zDLPlane3D();
                    udtPlane.CalcPlane(ref udtMaterialCoord.FrameRD.Ps,
                                       ref udtMaterialCoord.FrameRD.Pe,
                                       ref udtMaterialCoord.FrameRU.Ps);

                    udtCenterDistance = udtPlane.Dis_Vertical(ref udtMaterialCoord.FrameLU.Ps);
                }
                else
                {
                    Geometry.zDLPlane3D udtPlane = new Geometry.zDLPlane3D();
                    udtPlane.CalcPlane(ref udtMaterialCoord.FrameLU.Ps,
                                       ref udtMaterialCoord.FrameLU.Pe,
                                       ref udtMaterialCoord.FrameRU.Ps);

                    udtCenterDistance = udtPlane.Dis_Vertical(ref udtMaterialCoord.FrameLD.Ps);
                }

                double udtOffset;

                // Besides the offset, this call overwrites udt_CoordFace, and the Channel test
                // that follows reads the new value, so this call decides whether the ends get
                // trimmed on the neighbouring faces.
                zLNMaterialRect.Get_RectWebOffset(vobj_zLNSFDLiner,
                      objParts.BzMatID, objParts.Set, vbytFaceNo,
                       udtCenterDistance,
                       out udtOffset,
                       out udt_CoordFace);

                // An offset equal to zero under Comp.Dbl leaves the corners where they are.
                if (Geometry.zDLCAD.Comp.Dbl(udtOffset, 0) == false)
                {
                    // The normal comes from the first three corners, so its direction follows the
                    // corner order chosen for the face number.
                    Geometry.Geometry3D.Vector.NormalLineUnit(ref udtRectPos[0],
                                                     ref udtRectPos[1],
                                                     ref udtRectPos[2],
                                                     ref udtNormalVector);

                    // Every corner moves by the same vector, so the face slides parallel to
                    // itself. For example, an offset of 5 with a normal of (0,0,1) lowers each Z
                    // by 5.
                    for (int i = 0; i < udtRectPos.Length; i++)
                    {
                        udtRectPos[i].X = udtRectPos[i].X - udtOffset * udtNormalVector.X;
                        udtRectPos[i].Y = udtRectPos[i].Y - udtOffset * udtNormalVector.Y;
                        udtRectPos[i].Z = udtRectPos[i].Z - udtOffset * udtNormalVector.Z;
                    }
                }
            }

            if (udt_CoordFace == LN.zLNSFDLiner.Enums.MaterialCoordFace.Channel)
            {
                Geometry.zDLPlane3D udtRectPlane_Inclined1 = new Geometry.zDLPlane3D();
                Geometry.zDLPlane3D udtRectPlane_Inclined2 = new Geometry.zDLPlane3D();

                // 座標交点を求める
                {
                    // The neighbouring planes come from a fresh cross coordinate built with the
                    // same call and arguments as the non-channel frame, not from the part's stored
                    // Coord used for the corners.
                    LN.zLNSFDLiner.Types.MaterialCoord udtWebCoord;
                    Get_CrossMaterialCoord(ref vobjMaterial, ref vusrPlanePos, ref vusrPlaneVector,
                         out udtWebCoord);

                    int k;
                    byte bytFace;
                    Geometry.zDLPlane3D objPlane;
                    // Pass k=0 takes the previous face, wrapping 1 to 4, and pass k=1 takes the
                    // next face, wrapping 4 to 1. For example, face 1 is trimmed by the planes of
                    // faces 4 and 2, and face 3 by those of faces 2 and 4.
                    for (k = 0; k < 2; k++)
                    {
                        if (k == 0)
                        {
                            if (vbytFaceNo == 1)
                                bytFace = 4;
                            else
                                bytFace = (byte)(vbytFaceNo - 1);
                            // objPlane refers to the same plane object, so CalcPlane below fills
                            // udtRectPlane_Inclined1 or udtRectPlane_Inclined2 itself.
                            objPlane = udtRectPlane_Inclined1;
                        }
                        else
                        {
                            if (vbytFaceNo == 4)
                                bytFace = 1;
                            else
                                bytFace = (byte)(vbytFaceNo + 1);
                            objPlane = udtRectPlane_Inclined2;
                        }

                        // Each plane passes through Pe and Ps of the neighbouring face's first
                        // edge and Pe of its second edge, using the same edge pairing as the
                        // corner mapping above.
                        if (bytFace == 1)
                        {
                            objPlane.CalcPlane(ref udtWebCoord.FrameRD.Pe,
                                               ref udtWebCoord.FrameRD.Ps,
                                               ref udtWebCoord.FrameRU.Pe);
                        }
                        else if (bytFace == 2)
                        {
                            objPlane.CalcPlane(ref udtWebCoord.FrameRU.Pe,
                                               ref udtWebCoord.FrameRU.Ps,
                                               ref udtWebCoord.FrameLU.Pe);
                        }
                        else if (bytFace == 3)
                        {
                            objPlane.CalcPlane(ref udtWebCoord.FrameLU.Pe,
                                               ref udtWebCoord.FrameLU.Ps,
                                               ref udtWebCoord.FrameLD.Pe);
                        }
                        else if (bytFace == 4)
                        {
                            objPlane.CalcPlane(ref udtWebCoord.FrameLD.Pe,
                                               ref udtWebCoord.FrameLD.Ps,
                                               ref udtWebCoord.FrameRD.Pe);
                        }
                    }

                    // Intersections are collected apart first, so all four are computed from the
                    // untrimmed corners. Writing into udtRectPos directly would let the second
                    // plane's lines start from the already moved [0] and [1].
                    Geometry.zDL_3DPoint[] udtCrossPos = new Geometry.zDL_3DPoint[4];

                    // The first plane meets the crossing lines [3]->[0] and [2]->[1], giving the
                    // new [0] and [1]. The second plane meets [1]->[2] and [0]->[3], giving the
                    // new [2] and [3]. Each corner therefore slides along a crossing edge onto the
                    // neighbouring face's plane, with a tolerance of 0.001.
                    udtRectPlane_Inclined1.CrossPlaneToLine(ref udtRectPos[3], ref udtRectPos[0], ref udtCrossPos[0], 0.001);
                    udtRectPlane_Inclined1.CrossPlaneToLine(ref udtRectPos[2], ref udtRectPos[1], ref udtCrossPos[1], 0.001);

                    udtRectPlane_Inclined2.CrossPlaneToLine(ref udtRectPos[1], ref udtRectPos[2], ref udtCrossPos[2], 0.001);
                    udtRectPlane_Inclined2.CrossPlaneToLine(ref udtRectPos[0], ref udtRectPos[3], ref udtCrossPos[3], 0.001);

                    for (int i = 0; i < udtRectPos.Length; i++)
                    {
                        udtRectPos[i] = udtCrossPos[i];
                    }
                }
            }

            // Only the RCp/RCk and PBT/PBTS shapes are trimmed here; every other flat shape keeps
            // its plain rectangle.
            if (udt_CoordFace == LN.zLNSFDLiner.Enums.MaterialCoordFace.Flat && vobjMaterial.Parts.Count <= 1)
            {
                if (udtBzMaterial.Shape == SteelFrame.BarModel.BarEnums.Shape.RCp ||
                    udtBzMaterial.Shape == SteelFrame.BarModel.BarEnums.Shape.RCk)
                {
                    // For each Set pair only one face is clipped: VerticalUp uses face 4,
                    // VerticalDown uses face 2, HorizontalLeft uses face 1 and HorizontalRight
                    // uses face 3. Other faces exit unchanged, and a Set outside these eight
                    // values lets every face through.
                    if (objParts.Set == zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft ||
                        objParts.Set == zLNSFDLiner.Enums.MaterialSet.VerticalUpRight)
                    {
                        if (vbytFaceNo != 4)
                            goto EndProc;
                    }
                    else if (objParts.Set == zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft ||
                            objParts.Set == zLNSFDLiner.Enums.MaterialSet.VerticalDownRight)
                    {
                        if (vbytFaceNo != 2)
                            goto EndProc;
                    }
                    else if (objParts.Set == zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp ||
                            objParts.Set == zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown)
                    {
                        if (vbytFaceNo != 1)
                            goto EndProc;
                    }
                    else if (objParts.Set == zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp ||
                            objParts.Set == zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown)
                    {
                        if (vbytFaceNo != 3)
                            goto EndProc;
                    }

                    Geometry.zDLPlane3D udtRectPlane_Inclined1 = new Geometry.zDLPlane3D();
                    Geometry.zDLPlane3D udtRectPlane_Inclined2 = new Geometry.zDLPlane3D();
                    Geometry.zDL_3DLine udtWebLineUp;
                    Geometry.zDL_3DLine udtWebLineDn;

                    // The web lines run along the middles of two opposite faces of the part's own
                    // Coord.
                    msubGet_WebLine(objParts, out udtWebLineUp, out udtWebLineDn);

                    // These three points span the plane holding both web lines, so the normal is
                    // perpendicular to the web mid-plane.
                    Geometry.Geometry3D.Vector.NormalLineUnit(ref udtWebLineDn.Pe,
                                                   ref udtWebLineDn.Ps,
                                                   ref udtWebLineUp.Pe,
                                                   ref udtParts_NormalVector);

                    // Both planes start as that mid-plane through WebLineDn.Pe, and they are
                    // separated by the offsets below.
                    udtRectPlane_Inclined1.CalcPlaneVector(ref udtParts_NormalVector,
                                                            ref udtWebLineDn.Pe);
                    udtRectPlane_Inclined2.CalcPlaneVector(ref udtParts_NormalVector,
                                                            ref udtWebLineDn.Pe);

                    // The planes move half of WT to either side, with the signs swapped between
                    // the Up and Down sets and between the Left and Right sets. For example, WT=9
                    // puts them at -4.5 and +4.5, which is 9 apart around the mid-plane.
                    if (objParts.Set == zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft ||
                        objParts.Set == zLNSFDLiner.Enums.MaterialSet.VerticalUpRight)
                    {
                        udtRectPlane_Inclined1.OffsetCalcPlane(-udtBzMaterial.WT * 0.5);
                        udtRectPlane_Inclined2.OffsetCalcPlane(udtBzMaterial.WT * 0.5);
                    }
                    else if (objParts.Set == zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft ||
                            objParts.Set == zLNSFDLiner.Enums.MaterialSet.VerticalDownRight)
                    {
                        udtRectPlane_Inclined1.OffsetCalcPlane(udtBzMaterial.WT * 0.5);
                        udtRectPlane_Inclined2.OffsetCalcPlane(-udtBzMaterial.WT * 0.5);
                    }
                    else if (objParts.Set == zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp ||
                            objParts.Set == zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown)
                    {
                        udtRectPlane_Inclined1.OffsetCalcPlane(-udtBzMaterial.WT * 0.5);
                        udtRectPlane_Inclined2.OffsetCalcPlane(udtBzMaterial.WT * 0.5);
                    }
                    else if (objParts.Set == zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp ||
                            objParts.Set == zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown)
                    {
                        udtRectPlane_Inclined1.OffsetCalcPlane(udtBzMaterial.WT * 0.5);
                        udtRectPlane_Inclined2.OffsetCalcPlane(-udtBzMaterial.WT * 0.5);
                    }

                    Geometry.zDL_3DPoint[] udtCrossPos = new Geometry.zDL_3DPoint[4];

                    // The same crossing-edge intersection as in the channel case places [0] and
                    // [1] on one web face and [2] and [3] on the other, so the rectangle covers
                    // only the strip between the two web faces.
                    udtRectPlane_Inclined1.CrossPlaneToLine(ref udtRectPos[3], ref udtRectPos[0],
                                                            ref udtCrossPos[0], 0.001);
                    udtRectPlane_Inclined1.CrossPlaneToLine(ref udtRectPos[2], ref udtRectPos[1],
                                                            ref udtCrossPos[1], 0.001);

                    udtRectPlane_Inclined2.CrossPlaneToLine(ref udtRectPos[1], ref udtRectPos[2],
                                                            ref udtCrossPos[2], 0.001);
                    udtRectPlane_Inclined2.CrossPlaneToLine(ref udtRectPos[0], ref udtRectPos[3],
                                                            ref udtCrossPos[3], 0.001);

                    for (int i = 0; i < udtRectPos.Length; i++)
                    {
                        udtRectPos[i] = udtCrossPos[i];
                    }
                }
                else if (udtBzMaterial.Shape == SteelFrame.BarModel.BarEnums.Shape.PBT ||
                        udtBzMaterial.Shape == SteelFrame.BarModel.BarEnums.Shape.PBTS)
                {
                    // For each Set pair, two faces are handled and each builds only one plane: A
                    // replaces [0] and [1], and B replaces [2] and [3]. Other faces exit
                    // unchanged, and a Set outside the eight values leaves both planes null, so
                    // the rectangle is kept.
                    Geometry.zDLPlane3D objPlaneA = null;
                    Geometry.zDLPlane3D objPlaneB = null; ;
                    // Each plane passes through three corners of the face frame, and its offset
                    // comes afterwards.
                    if (objParts.Set == zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft ||
                            objParts.Set == zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown)
                    {
                        if (vbytFaceNo == 3)
                        {
                            objPlaneB = new Geometry.zDLPlane3D();
                            objPlaneB.CalcPlane(ref udtMaterialCoord.FrameRU.Pe,
                                                ref udtMaterialCoord.FrameLU.Pe,
                                                ref udtMaterialCoord.FrameRU.Ps);
                        }
                        else if (vbytFaceNo == 4)
                        {
                            objPlaneA = new Geometry.zDLPlane3D();
                            objPlaneA.CalcPlane(ref udtMaterialCoord.FrameRD.Pe,
                                                ref udtMaterialCoord.FrameRU.Pe,
                                                ref udtMaterialCoord.FrameRD.Ps);
                        }
                        else
                            goto EndProc;
                    }
                    else if (objParts.Set == zLNSFDLiner.Enums.MaterialSet.VerticalUpRight ||
                            objParts.Set == zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown)
                    {
                        if (vbytFaceNo == 1)
                        {
                            objPlaneA = new Geometry.zDLPlane3D();
                            objPlaneA.CalcPlane(ref udtMaterialCoord.FrameRU.Pe,
                                                ref udtMaterialCoord.FrameLU.Pe,
                                                ref udtMaterialCoord.FrameRU.Ps);
                        }
                        else if (vbytFaceNo == 4)
                        {
                            objPlaneB = new Geometry.zDLPlane3D();
                            objPlaneB.CalcPlane(ref udtMaterialCoord.FrameLU.Pe,
                                                ref udtMaterialCoord.FrameLD.Pe,
                                                ref udtMaterialCoord.FrameLU.Ps);
                        }
                        else
                            goto EndProc;
                    }
                    else if (objParts.Set == zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft ||
                            objParts.Set == zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp)
                    {
                        if (vbytFaceNo == 2)
                        {
                            objPlaneB = new Geometry.zDLPlane3D();
                            objPlaneB.CalcPlane(ref udtMaterialCoord.FrameRD.Pe,
                                                ref udtMaterialCoord.FrameRU.Pe,
                                                ref udtMaterialCoord.FrameRD.Ps);
                        }
                        else if (vbytFaceNo == 3)
                        {
                            objPlaneA = new Geometry.zDLPlane3D();
                            objPlaneA.CalcPlane(ref udtMaterialCoord.FrameLD.Pe,
                                                ref udtMaterialCoord.FrameRD.Pe,
                                                ref udtMaterialCoord.FrameLD.Ps);
                        }
                        else
                            goto EndProc;
                    }
                    else if (objParts.Set == zLNSFDLiner.Enums.MaterialSet.VerticalDownRight ||
                                objParts.Set == zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp)
                    {
                        if (vbytFaceNo == 1)
                        {
                            objPlaneB = new Geometry.zDLPlane3D();
                            objPlaneB.CalcPlane(ref udtMaterialCoord.FrameLD.Pe,
                                                ref udtMaterialCoord.FrameRD.Pe,
                                                ref udtMaterialCoord.FrameLD.Ps);
                        }
                        else if (vbytFaceNo == 2)
                        {
                            objPlaneA = new Geometry.zDLPlane3D();
                            objPlaneA.CalcPlane(ref udtMaterialCoord.FrameLU.Pe,
                                                ref udtMaterialCoord.FrameLD.Pe,
                                                ref udtMaterialCoord.FrameLU.Ps);
                        }
                        else
                            goto EndProc;
                    }

                    // Unlike the web planes of the RC shapes, these planes move by the full WT.
                    if (objPlaneA != null)
                        objPlaneA.OffsetCalcPlane(udtBzMaterial.WT);

                    if (objPlaneB != null)
                        objPlaneB.OffsetCalcPlane(udtBzMaterial.WT);

                    // Plane A meets the crossing lines [3]->[0] and [2]->[1], moving only [0] and
                    // [1].
                    if (objPlaneA != null)
                    {
                        Geometry.zDL_3DPoint[] udtCrossPos = new Geometry.zDL_3DPoint[2];
                        objPlaneA.CrossPlaneToLine(ref udtRectPos[3], ref udtRectPos[0],
                                               ref udtCrossPos[0], 0.001);
                        objPlaneA.CrossPlaneToLine(ref udtRectPos[2], ref udtRectPos[1],
                                               ref udtCrossPos[1], 0.001);

                        udtRectPos[0] = udtCrossPos[0];
                        udtRectPos[1] = udtCrossPos[1];
                    }

                    // Plane B meets [1]->[2] and [0]->[3], moving only [2] and [3]. No path sets
                    // both A and B, so the order of these two blocks has no effect.
                    if (objPlaneB != null)
                    {
                        Geometry.zDL_3DPoint[] udtCrossPos = new Geometry.zDL_3DPoint[2];
                        objPlaneB.CrossPlaneToLine(ref udtRectPos[1], ref udtRectPos[2],
                                               ref udtCrossPos[0], 0.001);
                        objPlaneB.CrossPlaneToLine(ref udtRectPos[0], ref udtRectPos[3],
                                               ref udtCrossPos[1], 0.001);

                        udtRectPos[2] = udtCrossPos[0];
                        udtRectPos[3] = udtCrossPos[1];
                    }
                }
            }

        // Every early exit lands here and returns the corners as built so far.
        EndProc:

            return udtRectPos;
        }

        // WEB座標系の作成
        private static void msubGet_WebLine(Types.MaterialParts vobjParts,
                                                  out Geometry.zDL_3DLine robjWebLineUp, out Geometry.zDL_3DLine robjWebLineDn)
        {
            // Reads the part's own stored Coord rather than any cross coordinate.
            Types.MaterialCoord objCoord = (Types.MaterialCoord)vobjParts.Coord;

            robjWebLineUp = new Geometry.zDL_3DLine();
            robjWebLineDn = new Geometry.zDL_3DLine();

            // For vertical sets, the up line joins the midpoints of FrameLU and FrameRU at Ps and
            // at Pe, running down the middle of face 2, and the down line does the same for face
            // 4. For example, FrameLU.Ps=(0,0,0) and FrameRU.Ps=(10,0,0) give an up-line Ps of
            // (5,0,0).
            if (vobjParts.Set == Enums.MaterialSet.VerticalUpLeft || vobjParts.Set == Enums.MaterialSet.VerticalUpRight ||
                vobjParts.Set == Enums.MaterialSet.VerticalDownLeft || vobjParts.Set == Enums.MaterialSet.VerticalDownRight)
            {
                Geometry.Geometry3D.MidPos.Line(ref objCoord.FrameLU.Ps, ref objCoord.FrameRU.Ps,
                                     ref robjWebLineUp.Ps);
                Geometry.Geometry3D.MidPos.Line(ref objCoord.FrameLU.Pe, ref objCoord.FrameRU.Pe,
                                     ref robjWebLineUp.Pe);

                Geometry.Geometry3D.MidPos.Line(ref objCoord.FrameLD.Ps, ref objCoord.FrameRD.Ps,
                                     ref robjWebLineDn.Ps);
                Geometry.Geometry3D.MidPos.Line(ref objCoord.FrameLD.Pe, ref objCoord.FrameRD.Pe,
                                     ref robjWebLineDn.Pe);

                // SB_Rise is applied only when SB_Tilt is non-zero. The two unit normals are built
                // from different corner orders, one on face 2 and one on face 4.
                if (Geometry.zDLCAD.Comp.Dbl(vobjParts.SB_Tilt, 0) == false)
                {
                    Geometry.zDL_3DPoint[] udtNormalVactor = new Geometry.zDL_3DPoint[2];

                    Geometry.Geometry3D.Vector.NormalLineUnit(ref objCoord.FrameLU.Ps, ref objCoord.FrameRU.Ps,
                                                   ref objCoord.FrameLU.Pe, ref udtNormalVactor[0]);

                    Geometry.Geometry3D.Vector.NormalLineUnit(ref objCoord.FrameLD.Ps, ref objCoord.FrameLD.Pe,
                                                   ref objCoord.FrameRD.Pe, ref udtNormalVactor[1]);

                    // Each line moves by SB_Rise along its own face normal. For example, SB_Rise=3
                    // with a normal of (0,1,0) adds 3 to the Y of both ends.
                    robjWebLineUp.Move(vobjParts.SB_Rise * udtNormalVactor[0].X,
                            vobjParts.SB_Rise * udtNormalVactor[0].Y,
                            vobjParts.SB_Rise * udtNormalVactor[0].Z);

                    robjWebLineDn.Move(vobjParts.SB_Rise * udtNormalVactor[1].X,
                            vobjParts.SB_Rise * udtNormalVactor[1].Y,
                            vobjParts.SB_Rise * udtNormalVactor[1].Z);
                }
            }
            else
            {
                // Every non-vertical Set, including the horizontal ones, runs the up line down the
                // middle of face 3 (FrameLD to FrameLU) and the down line down the middle of face
                // 1 (FrameRD to FrameRU).
                Geometry.Geometry3D.MidPos.Line(ref objCoord.FrameLD.Ps, ref objCoord.FrameLU.Ps,
                                     ref robjWebLineUp.Ps);
                Geometry.Geometry3D.MidPos.Line(ref objCoord.FrameLD.Pe, ref objCoord.FrameLU.Pe,
                                     ref robjWebLineUp.Pe);

                Geometry.Geometry3D.MidPos.Line(ref objCoord.FrameRD.Ps, ref objCoord.FrameRU.Ps,
                                     ref robjWebLineDn.Ps);
                Geometry.Geometry3D.MidPos.Line(ref objCoord.FrameRD.Pe, ref objCoord.FrameRU.Pe,
                                     ref robjWebLineDn.Pe);

                // The same SB_Tilt gate applies here, using the normals of faces 3 and 1.
                if (Geometry.zDLCAD.Comp.Dbl(vobjParts.SB_Tilt, 0) == false)
                {
                    Geometry.zDL_3DPoint[] udtNormalVactor = new Geometry.zDL_3DPoint[2];

                    Geometry.Geometry3D.Vector.NormalLineUnit(ref objCoord.FrameLD.Ps, ref objCoord.FrameLU.Ps,
                                                   ref objCoord.FrameLD.Pe, ref udtNormalVactor[0]);

                    Geometry.Geometry3D.Vector.NormalLineUnit(ref objCoord.FrameRD.Ps, ref objCoord.FrameRD.Pe,
                                                   ref objCoord.FrameRU.Pe, ref udtNormalVactor[1]);

                    robjWebLineUp.Move(vobjParts.SB_Rise * udtNormalVactor[0].X,
                            vobjParts.SB_Rise * udtNormalVactor[0].Y,
                            vobjParts.SB_Rise * udtNormalVactor[0].Z);

                    robjWebLineDn.Move(vobjParts.SB_Rise * udtNormalVactor[1].X,
                            vobjParts.SB_Rise * udtNormalVactor[1].Y,
                            vobjParts.SB_Rise * udtNormalVactor[1].Z);
                }
            }
        }
    }
}
