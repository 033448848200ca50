/*
 * Builds reinforcing bar lines for straight RC members, reshapes the frames of slanted SRC column
 * parts, and picks a main connection for T joints that carry a brace sheet. Get_RCReaber_Material
 * moves one end section of a member into a local plane and lays out bar positions there, from RC
 * beam patterns or RC girder corner offsets. It lifts each point into a line along the member,
 * maps it back to world space and clips it to the member's end faces. Conv_MaterialCoord_Slant
 * makes two opposite faces of certain flat column parts parallel to their middle plane, using
 * msubGet_VectorPos to find the extreme corner along that plane's normal.
 * Conv_JointTConMain_BraceSheet works on a joint record alone and writes its ConMain only when a
 * plate match is found.
 */
using System;
using System.Collections.Generic;

using Geometry;

namespace LN
{
	public partial class zLNSFDLiner
	{
        /// <summary>
        /// Returns an empty list, never null, when the member is not straight, when its master kind
        /// is neither RC beam nor RC girder, or when the master record is not found, so callers can
        /// test Count. Bar positions come from the start or end section chosen by venmEdge, and
        /// each bar runs along the whole member.
        /// </summary>
        public static void Get_RCReaber_Material(Types.Material vobjMaterial, Enums.MaterialEdge venmEdge, SteelMaster vobj_zLNBzMst, MasterDataStore vobj_zLNBzMst2, zLNSFDLiner vobj_zLNSFDLiner, out List<Types.ResultRCRebar> rcolRCRebar)
        {
            rcolRCRebar = new List<Types.ResultRCRebar>();
            // Only straight members are handled, because the single affine frame built below
            // assumes one axis from Core.Ps to Core.Pe.
            if (vobjMaterial.LineKind != Enums.MaterialCoordKind.Straight) return;

            // データ取得 --> MST
            MasterDataStore.Records.RCBeam vobj_RCBeam = null;
            MasterDataStore.Records.RCGirder vobj_RCGirder = null;
            SteelMaster.Enums.MstKind venmMstKind;
            int vintMstID;
            // Get_RCMst_Material resolves which master table and record this member uses. After
            // the switch exactly one of vobj_RCBeam and vobj_RCGirder is set, and that one decides
            // the layout branch below.
            Get_RCMst_Material(vobj_zLNBzMst2, vobjMaterial, out venmMstKind, out vintMstID);

            switch (venmMstKind)
            {
                case SteelMaster.Enums.MstKind.RCBeam:
                    bool blnChk = vobj_zLNBzMst2.GetData_RCBeam(vintMstID, out vobj_RCBeam);
                    if (!blnChk) return;
                    break;
                case SteelMaster.Enums.MstKind.RCGirder:
                    bool blnChk2 = vobj_zLNBzMst2.GetData_RCGirder(vintMstID, out vobj_RCGirder);
                    if (!blnChk2) return;
                    break;
                default:
                    return;
            }

            // The transform takes world points into a member-local frame: Core.Ps moves to the
            // origin and the rotations turn the core so that a cross-section can be read in the XY
            // plane with the member length along Z, as the bar lines from Z = 0 to Z = dblDepth
            // below assume.
            zDLAffine3D zu = new zDLAffine3D();
            Types.MaterialCoord vobjMaterialCoord = (Types.MaterialCoord)vobjMaterial.Coord;

            // XYangle is the core's direction in plan and XZangle its rise out of the XY plane;
            // both are measured on the world points before any transform is applied.
            double XYangle = Geometry3D.Angle.Line(ref vobjMaterialCoord.Core.Ps, ref vobjMaterialCoord.Core.Pe, Geometry3D.enm.ConvPlane.XY);
            double XZangle = Geometry3D.Angle.PlaneXY_Z(ref vobjMaterialCoord.Core.Ps, ref vobjMaterialCoord.Core.Pe);
            zu.Move(-vobjMaterialCoord.Core.Ps.X, -vobjMaterialCoord.Core.Ps.Y, -vobjMaterialCoord.Core.Ps.Z);
            zu.RotateZ(-XYangle);
            zu.RotateY(XZangle);
            zu.RotateY(-90.0f);

            // The start top edge, LU to RU, is pushed through the transform built so far, and its
            // remaining angle in XY is removed next so the section's top edge runs along local X.
            // This line must be transformed before the last RotateZ is appended, or the angle
            // would be measured in the wrong frame.
            zDL_3DLine vusrLine3DLU = new zDL_3DLine(ref vobjMaterialCoord.FrameLU.Ps, ref vobjMaterialCoord.FrameRU.Ps);
            vusrLine3DLU.Transform_Affine3D(ref zu);
            double XYangle2 = Geometry3D.Angle.Line(ref vusrLine3DLU.Ps, ref vusrLine3DLU.Pe, Geometry3D.enm.ConvPlane.XY);
            zu.RotateZ(-XYangle2);
            // The inverse is built only after every move and rotation has been added; each
            // Transform_Affine3DInverse below relies on it to map local bar lines back to world
            // coordinates.
            zu.CreateInverseMatrix();

            zDL_Point[] usrLocalPointPlaneXY = new zDL_Point[4];
            double dblDepth = 0;

            // A copy is converted, so Conv_RCFrame_Material, which takes it by ref, leaves the
            // caller's vobjMaterial untouched; the original coordinates are still needed for the
            // end-face clipping at the bottom.
            zLNSFDLiner.Types.Material robjMaterial = new Types.Material(ref vobjMaterial);
            // Only the girder path converts the frame; for a beam the copy is used as it is.
            // Either way Parts[0] must exist.
            if (vobj_RCBeam == null)
            {
                bool blnChk = Conv_RCFrame_Material(ref robjMaterial, vobj_zLNBzMst, vobj_zLNBzMst2, vobj_zLNSFDLiner, false);
                if (!blnChk) return;
            }
            // Bars are laid out on the first part's frame and length, not on the material's own
            // coordinates.
            zLNSFDLiner.Types.MaterialParts objParts = robjMaterial.Parts[0];
            zLNSFDLiner.Types.MaterialCoord vobjMaterialCoord2 = (Types.MaterialCoord)objParts.Coord;

            // dblDepth is the length of the part's core and becomes the Z extent of every bar line
            // before clipping.
            dblDepth = Geometry3D.Dis.Line(ref vobjMaterialCoord2.Core.Ps, ref vobjMaterialCoord2.Core.Pe);

            // Corners are stored in the order LU, LD, RD, RU, so after projection indexes 0 and 3
            // are the top corners and 1 and 2 the bottom ones; every index used below depends on
            // this order.
            zDL_3DPoint[] vusr3DPointFrame = new zDL_3DPoint[4];
            if (venmEdge == Enums.MaterialEdge.Start)
            {
                vusr3DPointFrame[0] = vobjMaterialCoord2.FrameLU.Ps;
                vusr3DPointFrame[1] = vobjMaterialCoord2.FrameLD.Ps;
                vusr3DPointFrame[2] = vobjMaterialCoord2.FrameRD.Ps;
                vusr3DPointFrame[3] = vobjMaterialCoord2.FrameRU.Ps;
            }
            else
            {
                vusr3DPointFrame[0] = vobjMaterialCoord2.FrameLU.Pe;
                vusr3DPointFrame[1] = vobjMaterialCoord2.FrameLD.Pe;
                vusr3DPointFrame[2] = vobjMaterialCoord2.FrameRD.Pe;
                vusr3DPointFrame[3] = vobjMaterialCoord2.FrameRU.Pe;
            }

            // Each corner is moved into the local frame in place and then reduced to a 2D point on
            // the XY plane.
            for (int i = 0; i < vusr3DPointFrame.Length; i++)
            {
                zu.ConvertDirect(ref vusr3DPointFrame[i]);
                Geometry3D.Conv.Point3DTo2D(ref vusr3DPointFrame[i], Geometry3D.enm.ConvPlane.XY, ref usrLocalPointPlaneXY[i]);
            }

            if (vobj_RCBeam != null)
            {
                // zsTemp is the midpoint of the top edge; pattern rows are measured down from it,
                // and the extra pores are offset from it.
                zDL_Point zsTemp = default(zDL_Point);
                zDLCAD.MidPos.Line(ref usrLocalPointPlaneXY[0], ref usrLocalPointPlaneXY[3], ref zsTemp);

                // dblDepthTemp is the section height, taken as the perpendicular distance from the
                // bottom left corner to the top edge line.
                double dblDepthTemp = zDLCAD.Distance.Vertical(ref usrLocalPointPlaneXY[1], ref usrLocalPointPlaneXY[0], ref usrLocalPointPlaneXY[3]);

                List<MaterialTypes.RCBeamPattern> cL = new List<MaterialTypes.RCBeamPattern>();
                List<MaterialTypes.RCBeamPattern> cR = new List<MaterialTypes.RCBeamPattern>();
                // Rows are split by depth: a row deeper than half the section height goes to cR
                // and takes PoreSizeDn, otherwise it goes to cL and takes PoreSizeUp. Example:
                // with height 600, a row at 550 goes to cR and a row at 50 to cL; a row at exactly
                // 300 stays in cL. Rows with a zero or negative count are dropped. PatternCount is
                // read with the same index as PatternDown.
                for (int i = 0; i < vobj_RCBeam.PatternDown.Count; i++)
                {
                    double dblDown = vobj_RCBeam.PatternDown[i];
                    int intCount = vobj_RCBeam.PatternCount[i];

                    if (intCount <= 0) continue;

                    if (dblDown > dblDepthTemp * 0.5)
                    {
                        cR.Add(new MaterialTypes.RCBeamPattern(dblDown, intCount));
                    }
                    else
                    {
                        cL.Add(new MaterialTypes.RCBeamPattern(dblDown, intCount));
                    }
                }

                // For each upper row a horizontal line is dropped by Down from the top midpoint,
                // its ends are moved onto the left edge (LU to LD) and the right edge (RU to RD)
                // at that height, then pulled inward by PatternLeft and PatternRight.
                for (int i = 0; i < cL.Count; i++)
                {
                    double dblDown = cL[i].Down;
                    int intCount = cL[i].Count;

                    // Both ends start at the top midpoint so that only their Y is shifted here;
                    // their X is then set from the side edges, which may lean.
                    zDL_Line vusrLineDown = new zDL_Line(ref zsTemp, ref zsTemp);
                    vusrLineDown.Ps.Y -= dblDown;
                    vusrLineDown.Pe.Y -= dblDown;
                    zDLCAD.Cross.LineToValueX(ref usrLocalPointPlaneXY[0], ref usrLocalPointPlaneXY[1], vusrLineDown.Ps.Y, ref vusrLineDown.Ps.X);
                    zDLCAD.Cross.LineToValueX(ref usrLocalPointPlaneXY[3], ref usrLocalPointPlaneXY[2], vusrLineDown.Pe.Y, ref vusrLineDown.Pe.X);

                    vusrLineDown.Ps.X += vobj_RCBeam.PatternLeft;
                    vusrLineDown.Pe.X -= vobj_RCBeam.PatternRight;

                    List<zDL_Point> vcolPoints = new List<zDL_Point>();
                    // One bar sits at the middle of the row line, two sit at its ends, and three
                    // or more are spaced evenly with both ends included.
                    if (intCount == 1)
                    {
                        zDL_Point zsMid = default(zDL_Point);
                        zDLCAD.MidPos.Line(ref vusrLineDown.Ps, ref vusrLineDown.Pe, ref zsMid);
                        vcolPoints.Add(zsMid);
                    }
                    else if (intCount == 2)
                    {
                        vcolPoints.Add(vusrLineDown.Ps);
                        vcolPoints.Add(vusrLineDown.Pe);
                    }
                    else
                    {
                        // Example: ends at X = 0 and X = 300 with a count of 4 give a step of 100
                        // and bars at 0, 100, 200 and 300. Inner points take Ps.Y, which equals
                        // Pe.Y because both ends were dropped by the same amount.
                        double dblLengthAll = vusrLineDown.Pe.X - vusrLineDown.Ps.X;
                        double dblLengthUnit = dblLengthAll / (intCount - 1);
                        vcolPoints.Add(vusrLineDown.Ps);
                        for (int j = 1; j < intCount - 1; j++)
                        {
                            vcolPoints.Add(new zDL_Point(vusrLineDown.Ps.X + dblLengthUnit * j, vusrLineDown.Ps.Y));
                        }
                        vcolPoints.Add(vusrLineDown.Pe);
                    }

                    // Each 2D point becomes a line from Z = 0 to Z = dblDepth in the local frame
                    // and is then mapped back to world space.
                    for (int j = 0; j < vcolPoints.Count; j++)
                    {
                        zDL_3DLine vusrLineWorld = new zDL_3DLine();
                        vusrLineWorld.Ps.X = vcolPoints[j].X;
                        vusrLineWorld.Ps.Y = vcolPoints[j].Y;
                        vusrLineWorld.Ps.Z = 0;
                        vusrLineWorld.Pe.X = vcolPoints[j].X;
                        vusrLineWorld.Pe.Y = vcolPoints[j].Y;
                        vusrLineWorld.Pe.Z = dblDepth;

                        vusrLineWorld.Transform_Affine3DInverse(ref zu);
                        rcolRCRebar.Add(new Types.ResultRCRebar(vobj_RCBeam.PoreSizeUp, vusrLineWorld));
                    }
                }

                // Lower rows follow the same steps as the upper ones; only the bar size differs.
                for (int i = 0; i < cR.Count; i++)
                {
                    double dblDown = cR[i].Down;
                    int intCount = cR[i].Count;

                    zDL_Line vusrLineDown = new zDL_Line(ref zsTemp, ref zsTemp);
                    vusrLineDown.Ps.Y -= dblDown;
                    vusrLineDown.Pe.Y -= dblDown;
                    zDLCAD.Cross.LineToValueX(ref usrLocalPointPlaneXY[0], ref usrLocalPointPlaneXY[1], vusrLineDown.Ps.Y, ref vusrLineDown.Ps.X);
                    zDLCAD.Cross.LineToValueX(ref usrLocalPointPlaneXY[3], ref usrLocalPointPlaneXY[2], vusrLineDown.Pe.Y, ref vusrLineDown.Pe.X);

                    vusrLineDown.Ps.X += vobj_RCBeam.PatternLeft;
                    vusrLineDown.Pe.X -= vobj_RCBeam.PatternRight;

                    List<zDL_Point> vcolPoints = new List<zDL_Point>();
                    if (intCount == 1)
                    {
                        zDL_Point zsMid = default(zDL_Point);
                        zDLCAD.MidPos.Line(ref vusrLineDown.Ps, ref vusrLineDown.Pe, ref zsMid);
                        vcolPoints.Add(zsMid);
                    }
                    else if (intCount == 2)
                    {
                        vcolPoints.Add(vusrLineDown.Ps);
                        vcolPoints.Add(vusrLineDown.Pe);
                    }
                    else
                    {
                        double dblLengthAll = vusrLineDown.Pe.X - vusrLineDown.Ps.X;
                        double dblLengthUnit = dblLengthAll / (intCount - 1);
                        vcolPoints.Add(vusrLineDown.Ps);
                        for (int j = 1; j < intCount - 1; j++)
                        {
                            vcolPoints.Add(new zDL_Point(vusrLineDown.Ps.X + dblLengthUnit * j, vusrLineDown.Ps.Y));
                        }
                        vcolPoints.Add(vusrLineDown.Pe);
                    }

                    for (int j = 0; j < vcolPoints.Count; j++)
                    {
                        zDL_3DLine vusrLineWorld = new zDL_3DLine();
                        vusrLineWorld.Ps.X = vcolPoints[j].X;
                        vusrLineWorld.Ps.Y = vcolPoints[j].Y;
                        vusrLineWorld.Ps.Z = 0;
                        vusrLineWorld.Pe.X = vcolPoints[j].X;
                        vusrLineWorld.Pe.Y = vcolPoints[j].Y;
                        vusrLineWorld.Pe.Z = dblDepth;

                        vusrLineWorld.Transform_Affine3DInverse(ref zu);
                        rcolRCRebar.Add(new Types.ResultRCRebar(vobj_RCBeam.PoreSizeDn, vusrLineWorld));
                    }
                }

                // Extra pores from the master are placed by their own X and Y offsets from the top
                // midpoint, independent of the row patterns, each with its own size. The loop
                // reads cPore.Count directly, so GetData_RCBeam_Pore is expected to return a list
                // even when there are no pores.
                List<MasterDataStore.Records.RCBeam_Pore> cPore;
                vobj_zLNBzMst2.GetData_RCBeam_Pore(vobj_RCBeam.RecordId, out cPore);
                for (int i = 0; i < cPore.Count; i++)
                {
                    MasterDataStore.Records.RCBeam_Pore pore = cPore[i];
                    zDL_3DLine vusrLineWorld = new zDL_3DLine();
                    vusrLineWorld.Ps.X = zsTemp.X + pore.Data.Point_X;
                    vusrLineWorld.Ps.Y = zsTemp.Y + pore.Data.Point_Y;
                    vusrLineWorld.Ps.Z = 0;
                    vusrLineWorld.Pe.X = zsTemp.X + pore.Data.Point_X;
                    vusrLineWorld.Pe.Y = zsTemp.Y + pore.Data.Point_Y;
                    vusrLineWorld.Pe.Z = dblDepth;

                    vusrLineWorld.Transform_Affine3DInverse(ref zu);
                    rcolRCRebar.Add(new Types.ResultRCRebar(pore.Data.Size, vusrLineWorld));
                }
            }
            else if (vobj_RCGirder != null)
            {
                MasterDataStore.Enums.RCGirder.Direct venmDirect;
                // Horizontal members (Horizon_Plus or Horizon_Minus) read the girder's X direction
                // offsets; every other VH value reads Y.
                if (vobjMaterial.VH == Enums.MaterialGirderVH.Horizon_Plus || vobjMaterial.VH == Enums.MaterialGirderVH.Horizon_Minus)
                {
                    venmDirect = MasterDataStore.Enums.RCGirder.Direct.X;
                }
                else
                {
                    venmDirect = MasterDataStore.Enums.RCGirder.Direct.Y;
                }

                zDL_Point[,] vusrLength1, vusrLength2, vusrLength3, vusrLength4;
                // vusrLength1 is laid out from LU (index 0), vusrLength2 from RU (index 3),
                // vusrLength3 from LD (index 1) and vusrLength4 from RD (index 2); the two top
                // tables use PoreSizeUp and the two bottom ones PoreSizeDn.
                vobj_zLNBzMst2.GetRCGirder_PorePoint(vobj_RCGirder.RecordId, venmDirect, out vusrLength1, out vusrLength2, out vusrLength3, out vusrLength4);

                zDL_Point[] vusrDirect = new zDL_Point[2];
                // The two unit vectors run from the corner along its two edges. A point's X offset
                // is scaled by the sum of their X parts and its Y offset by the sum of their Y
                // parts; with the top edge along local X and the side edge along local Y, the sum
                // at LU is (1, -1), so an offset of (50, 40) lands 50 to the right of and 40 below
                // the corner.
                zDLCAD.Vector.LineUnit(ref usrLocalPointPlaneXY[0], ref usrLocalPointPlaneXY[3], ref vusrDirect[0]);
                zDLCAD.Vector.LineUnit(ref usrLocalPointPlaneXY[0], ref usrLocalPointPlaneXY[1], ref vusrDirect[1]);
                for (int i = 0; i < vusrLength1.GetLength(0); i++)
                {
                    for (int j = 0; j < vusrLength1.GetLength(1); j++)
                    {
                        // Entries equal to the zero point are empty slots in the table and produce
                        // no bar.
                        if (zDL_Point.Zero.Comp(ref vusrLength1[i, j])) continue;
                        zDL_3DLine vusrLine = new zDL_3DLine();
                        vusrLine.Ps.X = usrLocalPointPlaneXY[0].X + vusrLength1[i, j].X * (vusrDirect[0].X + vusrDirect[1].X);
                        vusrLine.Ps.Y = usrLocalPointPlaneXY[0].Y + vusrLength1[i, j].Y * (vusrDirect[0].Y + vusrDirect[1].Y);
                        vusrLine.Ps.Z = 0;
                        vusrLine.Pe.X = vusrLine.Ps.X;
                        vusrLine.Pe.Y = vusrLine.Ps.Y;
                        vusrLine.Pe.Z = dblDepth;
                        vusrLine.Transform_Affine3DInverse(ref zu);

                        rcolRCRebar.Add(new Types.ResultRCRebar(vobj_RCGirder.PoreSizeUp, vusrLine));
                    }
                }

                zDL_Point[] vusrDirect2 = new zDL_Point[2];
                // At RU the edges run toward LU and RD, so the same kind of offset is mirrored,
                // going left and downward.
                zDLCAD.Vector.LineUnit(ref usrLocalPointPlaneXY[3], ref usrLocalPointPlaneXY[0], ref vusrDirect2[0]);
                zDLCAD.Vector.LineUnit(ref usrLocalPointPlaneXY[3], ref usrLocalPointPlaneXY[2], ref vusrDirect2[1]);
                for (int i = 0; i < vusrLength2.GetLength(0); i++)
                {
                    for (int j = 0; j < vusrLength2.GetLength(1); j++)
                    {
                        if (zDL_Point.Zero.Comp(ref vusrLength2[i, j])) continue;
                        zDL_3DLine vusrLine = new zDL_3DLine();
                        vusrLine.Ps.X = usrLocalPointPlaneXY[3].X + vusrLength2[i, j].X * (vusrDirect2[0].X + vusrDirect2[1].X);
                        vusrLine.Ps.Y = usrLocalPointPlaneXY[3].Y + vusrLength2[i, j].Y * (vusrDirect2[0].Y + vusrDirect2[1].Y);
                        vusrLine.Ps.Z = 0;
                        vusrLine.Pe.X = vusrLine.Ps.X;
                        vusrLine.Pe.Y = vusrLine.Ps.Y;
                        vusrLine.Pe.Z = dblDepth;
                        vusrLine.Transform_Affine3DInverse(ref zu);

                        rcolRCRebar.Add(new Types.ResultRCRebar(vobj_RCGirder.PoreSizeUp, vusrLine));
                    }
                }

                zDL_Point[] vusrDirect3 = new zDL_Point[2];
                // At LD the edges run toward RD and LU, so offsets go right and upward.
                zDLCAD.Vector.LineUnit(ref usrLocalPointPlaneXY[1], ref usrLocalPointPlaneXY[2], ref vusrDirect3[0]);
                zDLCAD.Vector.LineUnit(ref usrLocalPointPlaneXY[1], ref usrLocalPointPlaneXY[0], ref vusrDirect3[1]);
                for (int i = 0; i < vusrLength3.GetLength(0); i++)
                {
                    for (int j = 0; j < vusrLength3.GetLength(1); j++)
                    {
                        if (zDL_Point.Zero.Comp(ref vusrLength3[i, j])) continue;
                        zDL_3DLine vusrLine = new zDL_3DLine();
                        vusrLine.Ps.X = usrLocalPointPlaneXY[1].X + vusrLength3[i, j].X * (vusrDirect3[0].X + vusrDirect3[1].X);
                        vusrLine.Ps.Y = usrLocalPointPlaneXY[1].Y + vusrLength3[i, j].Y * (vusrDirect3[0].Y + vusrDirect3[1].Y);
                        vusrLine.Ps.Z = 0;
                        vusrLine.Pe.X = vusrLine.Ps.X;
                        vusrLine.Pe.Y = vusrLine.Ps.Y;
                        vusrLine.Pe.Z = dblDepth;
                        vusrLine.Transform_Affine3DInverse(ref zu);

                        rcolRCRebar.Add(new Types.ResultRCRebar(vobj_RCGirder.PoreSizeDn, vusrLine));
                    }
                }

                zDL_Point[] vusrDirect4 = new zDL_Point[2];
                // At RD the edges run toward LD and RU, so offsets go left and upward.
                zDLCAD.Vector.LineUnit(ref usrLocalPointPlaneXY[2], ref usrLocalPointPlaneXY[1], ref vusrDirect4[0]);
                zDLCAD.Vector.LineUnit(ref usrLocalPointPlaneXY[2], ref usrLocalPointPlaneXY[3], ref vusrDirect4[1]);
                for (int i = 0; i < vusrLength4.GetLength(0); i++)
                {
                    for (int j = 0; j < vusrLength4.GetLength(1); j++)
                    {
                        if (zDL_Point.Zero.Comp(ref vusrLength4[i, j])) continue;
                        zDL_3DLine vusrLine = new zDL_3DLine();
                        vusrLine.Ps.X = usrLocalPointPlaneXY[2].X + vusrLength4[i, j].X * (vusrDirect4[0].X + vusrDirect4[1].X);
                        vusrLine.Ps.Y = usrLocalPointPlaneXY[2].Y + vusrLength4[i, j].Y * (vusrDirect4[0].Y + vusrDirect4[1].Y);
                        vusrLine.Ps.Z = 0;
                        vusrLine.Pe.X = vusrLine.Ps.X;
                        vusrLine.Pe.Y = vusrLine.Ps.Y;
                        vusrLine.Pe.Z = dblDepth;
                        vusrLine.Transform_Affine3DInverse(ref zu);

                        rcolRCRebar.Add(new Types.ResultRCRebar(vobj_RCGirder.PoreSizeDn, vusrLine));
                    }
                }
            }

            // The bar lines so far only span Z = 0 to dblDepth along the part axis; here each one
            // is cut by the member's start and end faces so slanted ends give bars of the right
            // length.
            if (rcolRCRebar.Count > 0)
            {
                Types.MaterialCoord usrMC = (Types.MaterialCoord)vobjMaterial.Coord;

                zDLPlane3D[] vusrPlane = new zDLPlane3D[] { new zDLPlane3D(), new zDLPlane3D() };
                // The faces are built from the original material coordinates, not the converted
                // copy: the start face passes through LD, RD and LU at Ps, and the end face
                // through RD, LD and RU at Pe.
                vusrPlane[0].CalcPlane(ref usrMC.FrameLD.Ps, ref usrMC.FrameRD.Ps, ref usrMC.FrameLU.Ps);
                vusrPlane[1].CalcPlane(ref usrMC.FrameRD.Pe, ref usrMC.FrameLD.Pe, ref usrMC.FrameRU.Pe);
                for (int i = 0; i < rcolRCRebar.Count; i++)
                {
                    zDL_3DLine vusrLine = rcolRCRebar[i].Line;
                    zDL_3DPoint[] vusr3DPoint = new zDL_3DPoint[2];
                    // Each rebar line is intersected with both face planes at a tolerance of
                    // 0.001, and the two crossings are assigned as the line's new start and end.
                    vusrPlane[0].CrossPlaneToLine(ref vusrLine, ref vusr3DPoint[0], 0.001);
                    vusrPlane[1].CrossPlaneToLine(ref vusrLine, ref vusr3DPoint[1], 0.001);
                    vusrLine.Ps = vusr3DPoint[0];
                    vusrLine.Pe = vusr3DPoint[1];
                }
            }
        }

        /// <summary>
        /// Works only on SRCColumn materials and changes part frames through robjMaterial; other
        /// kinds return at once. For each part with a listed flat shape whose opposite face normals
        /// are not 180 degrees apart, it replaces those two faces with planes sharing the normal of
        /// the part's middle plane, so they become parallel.
        /// </summary>
        public static void Conv_MaterialCoord_Slant(zLNSFDLiner vobj_zLNSFDLiner, ref zLNSFDLiner.Types.Material robjMaterial)
        {
            if (robjMaterial.MstKind != SteelMaster.Enums.MstKind.SRCColumn) return;

            for (int i = 0; i < robjMaterial.Parts.Count; i++)
            {
                Types.MaterialParts vobjParts = robjMaterial.Parts[i];

                SteelFrame.BarModel.BarTypes.Material vusrMaterial;
                // Get_BzMaterial gives the bar model shape, which decides both whether the part is
                // processed and which corners are candidates below.
                vobj_zLNSFDLiner.Get_BzMaterial(vobjParts.BzMatID, out vusrMaterial);

                // Only the two CFT flat plus shapes and the three SRC concrete flat shapes listed
                // here are reshaped; every other part keeps its frame.
                if (vusrMaterial.Shape != SteelFrame.BarModel.BarEnums.Shape.CFT_Flat_Plus &&
                    vusrMaterial.Shape != SteelFrame.BarModel.BarEnums.Shape.CFT_Flat_Plus_Under &&
                    vusrMaterial.Shape != SteelFrame.BarModel.BarEnums.Shape.SRC_Concrete_Flat_Plus_Down &&
                    vusrMaterial.Shape != SteelFrame.BarModel.BarEnums.Shape.SRC_Concrete_Flat_Minus &&
                    vusrMaterial.Shape != SteelFrame.BarModel.BarEnums.Shape.SRC_Concrete_Flat_Minus_Under) continue;

                Types.MaterialCoord vusrCoord = (Types.MaterialCoord)vobjParts.Coord;

                // The four vertical sets fix the left and right faces; every other set falls to
                // the else branch, which fixes the bottom and top faces.
                if (vobjParts.Set == Enums.MaterialSet.VerticalUpLeft ||
                    vobjParts.Set == Enums.MaterialSet.VerticalUpRight ||
                    vobjParts.Set == Enums.MaterialSet.VerticalDownLeft ||
                    vobjParts.Set == Enums.MaterialSet.VerticalDownRight)
                {
                    zDL_3DPoint[] vusrRight = new zDL_3DPoint[2];
                    // These are the normals of the left and right faces; when they are 180 degrees
                    // apart the faces are already parallel and the part is skipped.
                    Geometry3D.Vector.NormalLineUnit(ref vusrCoord.FrameLU.Ps, ref vusrCoord.FrameLD.Ps, ref vusrCoord.FrameLU.Pe, ref vusrRight[0]);
                    Geometry3D.Vector.NormalLineUnit(ref vusrCoord.FrameRD.Ps, ref vusrCoord.FrameRU.Ps, ref vusrCoord.FrameRD.Pe, ref vusrRight[1]);
                    double vusrAngle = Geometry3D.Angle.Vector2(ref vusrRight[0], ref vusrRight[1]);
                    if (zDLCAD.Comp.DEG(vusrAngle, 180.0f))
                    {
                        continue;
                    }

                    // The midpoints of the bottom edge at both ends and of the top edge at the
                    // start span the middle plane between left and right; its normal,
                    // usrVectorBase, is shared by both new faces.
                    zDL_3DPoint[] usrFrameTemp = new zDL_3DPoint[4];
                    Geometry3D.MidPos.Line(ref vusrCoord.FrameLD.Ps, ref vusrCoord.FrameRD.Ps, ref usrFrameTemp[0]);
                    Geometry3D.MidPos.Line(ref vusrCoord.FrameLD.Pe, ref vusrCoord.FrameRD.Pe, ref usrFrameTemp[1]);
                    Geometry3D.MidPos.Line(ref vusrCoord.FrameLU.Ps, ref vusrCoord.FrameRU.Ps, ref usrFrameTemp[2]);
                    Geometry3D.MidPos.Line(ref vusrCoord.FrameLU.Pe, ref vusrCoord.FrameRU.Pe, ref usrFrameTemp[3]);
                    zDL_3DPoint usrVectorBase = default(zDL_3DPoint);
                    Geometry3D.Vector.NormalLineUnit(ref usrFrameTemp[0], ref usrFrameTemp[1], ref usrFrameTemp[2], ref usrVectorBase);

                    zDLPlane3D[] vusrPlane = new zDLPlane3D[] { new zDLPlane3D(), new zDLPlane3D() };

                    List<zDL_3DPoint> vusrPos0 = new List<zDL_3DPoint>();
                    // For the SRC concrete shapes only one left edge is a candidate: the top one
                    // (LU) for Up sets and the bottom one (LD) for Down sets. For the CFT shapes
                    // both the LU and LD edges are candidates.
                    if (vusrMaterial.Shape == SteelFrame.BarModel.BarEnums.Shape.SRC_Concrete_Flat_Plus_Down ||
                        vusrMaterial.Shape == SteelFrame.BarModel.BarEnums.Shape.SRC_Concrete_Flat_Minus ||
                        vusrMaterial.Shape == SteelFrame.BarModel.BarEnums.Shape.SRC_Concrete_Flat_Minus_Under)
                    {
                        if (vobjParts.Set == Enums.MaterialSet.VerticalUpLeft || vobjParts.Set == Enums.MaterialSet.VerticalUpRight)
                        {
                            vusrPos0.Add(vusrCoord.FrameLU.Ps);
                            vusrPos0.Add(vusrCoord.FrameLU.Pe);
                        }
                        else
                        {
                            vusrPos0.Add(vusrCoord.FrameLD.Ps);
                            vusrPos0.Add(vusrCoord.FrameLD.Pe);
                        }
                    }
                    else
                    {
                        vusrPos0.Add(vusrCoord.FrameLU.Ps);
                        vusrPos0.Add(vusrCoord.FrameLU.Pe);
                        vusrPos0.Add(vusrCoord.FrameLD.Ps);
                        vusrPos0.Add(vusrCoord.FrameLD.Pe);
                    }
                    zDL_3DPoint vusrPlaneVectorPos1;
                    // The left plane passes through the candidate farthest along the normal
                    // (vblnFar true), and the right plane below passes through the candidate least
                    // far along it.
                    msubGet_VectorPos(ref usrVectorBase, ref vusrPos0, true, out vusrPlaneVectorPos1);
                    vusrPlane[0].CalcPlaneVector(ref usrVectorBase, ref vusrPlaneVectorPos1);

                    List<zDL_3DPoint> vusrPos1 = new List<zDL_3DPoint>();
                    if (vusrMaterial.Shape == SteelFrame.BarModel.BarEnums.Shape.SRC_Concrete_Flat_Plus_Down ||
                        vusrMaterial.Shape == SteelFrame.BarModel.BarEnums.Shape.SRC_Concrete_Flat_Minus ||
                        vusrMaterial.Shape == SteelFrame.BarModel.BarEnums.Shape.SRC_Concrete_Flat_Minus_Under)
                    {
                        if (vobjParts.Set == Enums.MaterialSet.VerticalUpLeft || vobjParts.Set == Enums.MaterialSet.VerticalUpRight)
                        {
                            vusrPos1.Add(vusrCoord.FrameRU.Ps);
                            vusrPos1.Add(vusrCoord.FrameRU.Pe);
                        }
                        else
                        {
                            vusrPos1.Add(vusrCoord.FrameRD.Ps);
                            vusrPos1.Add(vusrCoord.FrameRD.Pe);
                        }
                    }
                    else
                    {
                        vusrPos1.Add(vusrCoord.FrameRU.Ps);
                        vusrPos1.Add(vusrCoord.FrameRU.Pe);
                        vusrPos1.Add(vusrCoord.FrameRD.Ps);
                        vusrPos1.Add(vusrCoord.FrameRD.Pe);
                    }
                    zDL_3DPoint vusrPlaneVectorPos2;
                    msubGet_VectorPos(ref usrVectorBase, ref vusrPos1, false, out vusrPlaneVectorPos2);
                    vusrPlane[1].CalcPlaneVector(ref usrVectorBase, ref vusrPlaneVectorPos2);

                    // Each plane cuts the four left-to-right edges, bottom and top at start and
                    // end; the results from plane 0 become the new left corners and those from
                    // plane 1 the new right corners.
                    for (int j = 0; j < 2; j++)
                    {
                        zDL_3DPoint[] vusrPosRe = new zDL_3DPoint[4];
                        vusrPlane[j].CrossPlaneToLine(ref vusrCoord.FrameLD.Ps, ref vusrCoord.FrameRD.Ps, ref vusrPosRe[0], 0.001);
                        vusrPlane[j].CrossPlaneToLine(ref vusrCoord.FrameLD.Pe, ref vusrCoord.FrameRD.Pe, ref vusrPosRe[1], 0.001);
                        vusrPlane[j].CrossPlaneToLine(ref vusrCoord.FrameLU.Ps, ref vusrCoord.FrameRU.Ps, ref vusrPosRe[2], 0.001);
                        vusrPlane[j].CrossPlaneToLine(ref vusrCoord.FrameLU.Pe, ref vusrCoord.FrameRU.Pe, ref vusrPosRe[3], 0.001);

                        if (j == 0)
                        {
                            vusrCoord.FrameLD.Ps = vusrPosRe[0];
                            vusrCoord.FrameLD.Pe = vusrPosRe[1];
                            vusrCoord.FrameLU.Ps = vusrPosRe[2];
                            vusrCoord.FrameLU.Pe = vusrPosRe[3];
                        }
                        else
                        {
                            vusrCoord.FrameRD.Ps = vusrPosRe[0];
                            vusrCoord.FrameRD.Pe = vusrPosRe[1];
                            vusrCoord.FrameRU.Ps = vusrPosRe[2];
                            vusrCoord.FrameRU.Pe = vusrPosRe[3];
                        }
                    }
                }
                else
                {
                    // The same steps run turned a quarter: bottom and top face normals, a middle
                    // plane between bottom and top built from left and right edge midpoints, and
                    // new bottom and top faces. Here the first plane takes the least far candidate
                    // and the second the farthest, the reverse of the vertical case.
                    zDL_3DPoint[] vusrRight = new zDL_3DPoint[2];
                    Geometry3D.Vector.NormalLineUnit(ref vusrCoord.FrameLD.Ps, ref vusrCoord.FrameRD.Ps, ref vusrCoord.FrameLD.Pe, ref vusrRight[0]);
                    Geometry3D.Vector.NormalLineUnit(ref vusrCoord.FrameRU.Ps, ref vusrCoord.FrameLU.Ps, ref vusrCoord.FrameRU.Pe, ref vusrRight[1]);
                    double vusrAngle = Geometry3D.Angle.Vector2(ref vusrRight[0], ref vusrRight[1]);
                    if (zDLCAD.Comp.DEG(vusrAngle, 180.0f))
                    {
                        continue;
                    }

                    zDL_3DPoint[] usrFrameTemp = new zDL_3DPoint[4];
                    Geometry3D.MidPos.Line(ref vusrCoord.FrameLD.Ps, ref vusrCoord.FrameLU.Ps, ref usrFrameTemp[0]);
                    Geometry3D.MidPos.Line(ref vusrCoord.FrameLD.Pe, ref vusrCoord.FrameLU.Pe, ref usrFrameTemp[1]);
                    Geometry3D.MidPos.Line(ref vusrCoord.FrameRD.Ps, ref vusrCoord.FrameRU.Ps, ref usrFrameTemp[2]);
                    Geometry3D.MidPos.Line(ref vusrCoord.FrameRD.Pe, ref vusrCoord.FrameRU.Pe, ref usrFrameTemp[3]);
                    zDL_3DPoint usrVectorBase = default(zDL_3DPoint);
                    Geometry3D.Vector.NormalLineUnit(ref usrFrameTemp[0], ref usrFrameTemp[1], ref usrFrameTemp[2], ref usrVectorBase);

                    zDLPlane3D[] vusrPlane = new zDLPlane3D[] { new zDLPlane3D(), new zDLPlane3D() };

                    List<zDL_3DPoint> vusrPos0 = new List<zDL_3DPoint>();
                    if (vusrMaterial.Shape == SteelFrame.BarModel.BarEnums.Shape.SRC_Concrete_Flat_Plus_Down ||
                        vusrMaterial.Shape == SteelFrame.BarModel.BarEnums.Shape.SRC_Concrete_Flat_Minus ||
                        vusrMaterial.Shape == SteelFrame.BarModel.BarEnums.Shape.SRC_Concrete_Flat_Minus_Under)
                    {
                        // For the SRC concrete shapes, HorizontalLeftUp and HorizontalLeftDown use
                        // the left edges (LD for the bottom, LU for the top), and other sets use
                        // the right edges (RD, RU).
                        if (vobjParts.Set == Enums.MaterialSet.HorizontalLeftUp || vobjParts.Set == Enums.MaterialSet.HorizontalLeftDown)
                        {
                            vusrPos0.Add(vusrCoord.FrameLD.Ps);
                            vusrPos0.Add(vusrCoord.FrameLD.Pe);
                        }
                        else
                        {
                            vusrPos0.Add(vusrCoord.FrameRD.Ps);
                            vusrPos0.Add(vusrCoord.FrameRD.Pe);
                        }
                    }
                    else
                    {
                        vusrPos0.Add(vusrCoord.FrameLD.Ps);
                        vusrPos0.Add(vusrCoord.FrameLD.Pe);
                        vusrPos0.Add(vusrCoord.FrameRD.Ps);
                        vusrPos0.Add(vusrCoord.FrameRD.Pe);
                    }
                    zDL_3DPoint vusrPlaneVectorPos1;
                    msubGet_VectorPos(ref usrVectorBase, ref vusrPos0, false, out vusrPlaneVectorPos1);
                    vusrPlane[0].CalcPlaneVector(ref usrVectorBase, ref vusrPlaneVectorPos1);

                    List<zDL_3DPoint> vusrPos1 = new List<zDL_3DPoint>();
                    if (vusrMaterial.Shape == SteelFrame.BarModel.BarEnums.Shape.SRC_Concrete_Flat_Plus_Down ||
                        vusrMaterial.Shape == SteelFrame.BarModel.BarEnums.Shape.SRC_Concrete_Flat_Minus ||
                        vusrMaterial.Shape == SteelFrame.BarModel.BarEnums.Shape.SRC_Concrete_Flat_Minus_Under)
                    {
                        if (vobjParts.Set == Enums.MaterialSet.HorizontalLeftUp || vobjParts.Set == Enums.MaterialSet.HorizontalLeftDown)
                        {
                            vusrPos1.Add(vusrCoord.FrameLU.Ps);
                            vusrPos1.Add(vusrCoord.FrameLU.Pe);
                        }
                        else
                        {
                            vusrPos1.Add(vusrCoord.FrameRU.Ps);
                            vusrPos1.Add(vusrCoord.FrameRU.Pe);
                        }
                    }
                    else
                    {
                        vusrPos1.Add(vusrCoord.FrameLU.Ps);
                        vusrPos1.Add(vusrCoord.FrameLU.Pe);
                        vusrPos1.Add(vusrCoord.FrameRU.Ps);
                        vusrPos1.Add(vusrCoord.FrameRU.Pe);
                    }
                    zDL_3DPoint vusrPlaneVectorPos2;
                    msubGet_VectorPos(ref usrVectorBase, ref vusrPos1, true, out vusrPlaneVectorPos2);
                    vusrPlane[1].CalcPlaneVector(ref usrVectorBase, ref vusrPlaneVectorPos2);

                    // Plane 0 cuts the four bottom-to-top edges to give the new bottom corners LD
                    // and RD; plane 1 gives the new top corners LU and RU.
                    for (int j = 0; j < 2; j++)
                    {
                        zDL_3DPoint[] vusrPosRe = new zDL_3DPoint[4];
                        vusrPlane[j].CrossPlaneToLine(ref vusrCoord.FrameLD.Ps, ref vusrCoord.FrameLU.Ps, ref vusrPosRe[0], 0.001);
                        vusrPlane[j].CrossPlaneToLine(ref vusrCoord.FrameLD.Pe, ref vusrCoord.FrameLU.Pe, ref vusrPosRe[1], 0.001);
                        vusrPlane[j].CrossPlaneToLine(ref vusrCoord.FrameRD.Ps, ref vusrCoord.FrameRU.Ps, ref vusrPosRe[2], 0.001);
                        vusrPlane[j].CrossPlaneToLine(ref vusrCoord.FrameRD.Pe, ref vusrCoord.FrameRU.Pe, ref vusrPosRe[3], 0.001);

                        if (j == 0)
                        {
                            vusrCoord.FrameLD.Ps = vusrPosRe[0];
                            vusrCoord.FrameLD.Pe = vusrPosRe[1];
                            vusrCoord.FrameRD.Ps = vusrPosRe[2];
                            vusrCoord.FrameRD.Pe = vusrPosRe[3];
                        }
                        else
                        {
                            vusrCoord.FrameLU.Ps = vusrPosRe[0];
                            vusrCoord.FrameLU.Pe = vusrPosRe[1];
                            vusrCoord.FrameRU.Ps = vusrPosRe[2];
                            vusrCoord.FrameRU.Pe = vusrPosRe[3];
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Returns the point of vcolPos lying farthest along vusrVector when vblnFar is true, or
        /// least far when it is false. It walks the list keeping a current best and compares the
        /// direction from that best to each candidate with the vector. vcolPos must hold at least
        /// one point.
        /// </summary>
        private static void msubGet_VectorPos(
                                                ref zDL_3DPoint vusrVector,
                                                ref List<zDL_3DPoint> vcolPos,
                                                bool vblnFar,
                                                out zDL_3DPoint rusrResultPos
                                            )
        {
            // With a single point the loop does not run and that point is returned.
            rusrResultPos = vcolPos[0];
            zDL_3DPoint vusrBasePos = default(zDL_3DPoint);
            for (int i = 1; i < vcolPos.Count; i++)
            {
                Geometry3D.Vector.LineUnit(rusrResultPos, vcolPos[i], ref vusrBasePos);
                double vusrAngle = Geometry3D.Angle.Vector2(ref vusrVector, ref vusrBasePos);

                // An angle of 90 degrees means both points lie at the same height along the
                // vector, so the earlier one is kept.
                if (zDLCAD.Comp.DEG(vusrAngle, 90.0f))
                {
                    continue;
                }

                // Example with vector (1, 0, 0) and points at X = 0, 5 and 3: the far search moves
                // to 5 (angle 0), then keeps 5 because the direction to 3 is at 180; the near
                // search keeps 0 throughout.
                if ((vblnFar && vusrAngle < 90.0f) || (!vblnFar && vusrAngle > 90.0f))
                {
                    rusrResultPos = vcolPos[i];
                }
            }
        }

        /// <summary>
        /// Sets the joint's main connection to a material found from its brace sheet plate; if the
        /// joint has no Brace_Sheet plate, or no material is found, the joint is left unchanged.
        /// </summary>
        public static void Conv_JointTConMain_BraceSheet(zLNSFDLiner vobj_zLNSFDLiner, ref zLNSFDLiner.Types.JointT robjJointT)
        {
            zLNSFDLiner.Types.Plate vobjChk = null;
            // Only the first Brace_Sheet plate is used.
            for (int i = 0; i < robjJointT.Plate.Count; i++)
            {
                if (robjJointT.Plate[i].Kind == Enums.PlateKind.Brace_Sheet)
                {
                    vobjChk = robjJointT.Plate[i];
                    break;
                }
            }

            if (vobjChk == null)
                return;

            // A joint linked to a combo (nonzero JointComboID) uses the combo's first plate
            // instead, provided the combo is found and has at least one plate; otherwise the
            // joint's own brace sheet stays.
            if (robjJointT.JointComboID != 0)
            {
                zLNSFDLiner.Types.JointCombo vobj_JC;
                bool blnChk = vobj_zLNSFDLiner.Get_JointCombo(Enums.IDKind.ID, robjJointT.JointComboID, out vobj_JC);
                if (blnChk)
                {
                    if (vobj_JC.Plate.Count > 0)
                    {
                        vobjChk = vobj_JC.Plate[0];
                    }
                }
            }

            // A result of 0 means no match; a nonzero result is stored as a Material reference.
            int intConMain = Get_ConMain_Plate(vobj_zLNSFDLiner, vobjChk);
            if (intConMain != 0)
            {
                robjJointT.ConMain.Type = Enums.DataType.Material;
                robjJointT.ConMain.ID = intConMain;
            }
        }

        //END_CLASS
    }
    //END_NAMESPACE
}
