/*
 * Builds the start and end section outlines of a bar member and writes plate outlines into a 3D
 * drawing document. For each end face, the four frame corner lines give an affine frame whose XY
 * plane holds the section. The corners are moved into that frame and passed to
 * zLNMaterialRect.GetDataMatDraw as a 2D rectangle, and the returned vertex groups become lines
 * and arcs, or linearized arc segments when a division angle is given, before being mapped back to
 * model space. The start face is processed first, and its vertex kinds and arc split counts are
 * reused for the end face so the two results line up entry for entry and can be paired by index.
 * The plate methods pick per-part or combined outline builders, swap the two outlines for
 * bottom-based plates, and store them through SetPlateData3D; DrawPlate wraps this in a document
 * unit.
 */
using Geometry;
using SteelFrame;
using System;
using System.Collections.Generic;
using DataType = SteelFrame.DrawingDocument.DocumentEnums.DataType;
using DataKind = SteelFrame.Document3D.enm3D.DataKind;
using EllipseArc3D = SteelFrame.Document3D.typ3D.EllipseArc3D;
using FHeader = SteelFrame.DrawingDocument.DocumentTypes.FHeader;
using Material = SteelFrame.BarModel.BarTypes.Material;
using DataMatDraw = LN.zLNMaterialRect.MaterialRectTypes.DataMatDraw;
using PosGroup = LN.zLNMaterialRect.MaterialRectTypes.PosGroup;
using PosGroup3D = LN.zLNMatDetail3D.Definitions.PosGroup3D;
using PosInfo3D = LN.zLNMatDetail3D.Definitions.PosInfo3D;

namespace LN
{
    public static partial class zLNMatDetail3D
    {
        #region "SE"

        /// <summary>
        /// Builds start and end outline groups with geometry only: cut rise, sub-surface flag,
        /// parts number, kind and web cut are zero and no DataInfo is passed, so no side
        /// information or side plane vectors are produced. vdblAngle becomes the arc division
        /// angle, and 0 keeps arcs as true arcs.
        /// </summary>
        public static void GetMat3DPointSE(ref zDL_3DLine vobjFrameLU, ref zDL_3DLine vobjFrameRU, ref zDL_3DLine vobjFrameLD, ref zDL_3DLine vobjFrameRD
            , ref Material vobjMaterial, zLNSFDLiner.Enums.MaterialSet venmSet, double vdblAngle
            , out List<PosGroup3D> rcolPosGroupS, out List<PosGroup3D> rcolPosGroupE)
        {
            zLNMatDetail3D.BuildMaterialGroups(ref vobjFrameLU, ref vobjFrameRU, ref vobjFrameLD, ref vobjFrameRD,
                ref vobjMaterial, venmSet, 0, vdblAngle, 0, null, 0, 0, 0, out rcolPosGroupS, out rcolPosGroupE);
        }

        /// <summary>
        /// Fills rcolOutsideS and rcolOutsideE with one PosGroup3D per vertex group returned for
        /// the start and end faces. Each group is a closed loop: every vertex entry adds its arc
        /// (or arc segments) and then a line to the next entry, with the last entry wrapping to the
        /// first. When vdblOmega is nonzero, arcs are split into lines, and the split counts chosen
        /// at the start face are reused for the end face, keeping the two lists aligned index for
        /// index.
        /// </summary>
        private static void BuildMaterialGroups(ref zDL_3DLine vobjFrameLU, ref zDL_3DLine vobjFrameRU, ref zDL_3DLine vobjFrameLD, ref zDL_3DLine vobjFrameRD,
            ref Material vobjMaterial, zLNSFDLiner.Enums.MaterialSet venmSet, double vdblCutRise, double vdblOmega, byte vbytSubSurface
            , zLNSFDLiner.Types.DataInfo vobjInfo, int vintPartsNo, zLNSFDLiner.Enums.MaterialKind venmKind, byte vbytWebCut
            , out List<PosGroup3D> rcolOutsideS, out List<PosGroup3D> rcolOutsideE)
        {
            // Both lists are created before any work, so each early return hands back empty lists
            // rather than null.
            rcolOutsideS = new List<PosGroup3D>();
            rcolOutsideE = new List<PosGroup3D>();
            zDL_3DPoint objPos = new zDL_3DPoint();
            // Centre of the start face: the intersection of the two diagonals LU–RD and RU–LD.
            Geometry3D.Cross.LineToLine(ref vobjFrameLU.Ps, ref vobjFrameRD.Ps, ref vobjFrameRU.Ps, ref vobjFrameLD.Ps, ref objPos);
            zDL_3DPoint objPosRL = new zDL_3DPoint();
            // Midpoint of the right edge (RU–RD); the direction from the centre to this point
            // becomes the local X axis in CreateFrameAffine.
            Geometry3D.MidPos.Line(ref vobjFrameRU.Ps, ref vobjFrameRD.Ps, ref objPosRL);
            zDLAffine3D objAffineS;
            CreateFrameAffine(ref objPos, ref vobjFrameLU.Ps, ref vobjFrameLD.Ps, ref objPosRL, out objAffineS);
            // The same construction for the end face, reusing objPos and objPosRL as scratch
            // points.
            Geometry3D.Cross.LineToLine(ref vobjFrameLU.Pe, ref vobjFrameRD.Pe, ref vobjFrameRU.Pe, ref vobjFrameLD.Pe, ref objPos);
            Geometry3D.MidPos.Line(ref vobjFrameRU.Pe, ref vobjFrameRD.Pe, ref objPosRL);
            zDLAffine3D objAffineE;
            CreateFrameAffine(ref objPos, ref vobjFrameLU.Pe, ref vobjFrameLD.Pe, ref objPosRL, out objAffineE);

            //切欠き部分の分割角数
            List<int> colCutAngleCount = null;
            // The list holds one slot per vertex of the first start group, recording how many
            // pieces that vertex's arc is split into; it is only needed when arcs are linearized.
            if (vdblOmega != 0)
            {
                colCutAngleCount = new List<int>();
            }

            List<PosGroup> colPair = null;
            int intSE = 0;
            // Pass 0 handles the start face (Ps points, objAffineS) and pass 1 handles the end
            // face (Pe points, objAffineE). The start must come first because the end pass reads
            // colPair and colCutAngleCount as left by it.
            for (intSE = 0; intSE < 2; intSE++)
            {
                List<PosGroup3D> rcolOutside;
                zDLAffine3D objAffine;
                zDL_3DPoint orgLU;
                zDL_3DPoint orgRU;
                zDL_3DPoint orgLD;
                zDL_3DPoint orgRD;
                if (intSE == 0)
                {
                    rcolOutside = rcolOutsideS;
                    objAffine = objAffineS;
                    orgLU = vobjFrameLU.Ps;
                    orgRU = vobjFrameRU.Ps;
                    orgLD = vobjFrameLD.Ps;
                    orgRD = vobjFrameRD.Ps;
                }
                else
                {
                    rcolOutside = rcolOutsideE;
                    objAffine = objAffineE;
                    orgLU = vobjFrameLU.Pe;
                    orgRU = vobjFrameRU.Pe;
                    orgLD = vobjFrameLD.Pe;
                    orgRD = vobjFrameRD.Pe;
                }

                // The corners are moved into the face frame so the section lies in the XY plane
                // and Z can be dropped in the 2D conversion below.
                objAffine.ConvertDirect(ref orgLU);
                objAffine.ConvertDirect(ref orgRU);
                objAffine.ConvertDirect(ref orgLD);
                objAffine.ConvertDirect(ref orgRD);

                DataMatDraw datDData = new DataMatDraw();
                // RectPos is filled in the order LU, LD, RD, RU, which runs around the rectangle.
                Geometry3D.Conv.Point3DTo2D(ref orgLU, Geometry3D.enm.ConvPlane.XY, ref datDData.RectPos[0]);
                Geometry3D.Conv.Point3DTo2D(ref orgLD, Geometry3D.enm.ConvPlane.XY, ref datDData.RectPos[1]);
                Geometry3D.Conv.Point3DTo2D(ref orgRD, Geometry3D.enm.ConvPlane.XY, ref datDData.RectPos[2]);
                Geometry3D.Conv.Point3DTo2D(ref orgRU, Geometry3D.enm.ConvPlane.XY, ref datDData.RectPos[3]);
                datDData.Material = vobjMaterial;
                datDData.MaterialSet = venmSet;
                datDData.SB_Rise = vdblCutRise;
                datDData.CTWebCut = vbytWebCut;

                if (intSE == 0)
                {
                    // An empty start result ends the method with both output lists still empty.
                    zLNMaterialRect.GetDataMatDraw(ref datDData, out colPair);
                    if (colPair.Count == 0)
                    {
                        return;
                    }
                }
                else
                {
                    List<PosGroup> colSPair;
                    zLNMaterialRect.GetDataMatDraw(ref datDData, out colSPair);
                    if (colSPair.Count == 0)
                    {
                        // If the end face yields nothing, the start groups already built are
                        // discarded, so the caller never gets only one end.
                        rcolOutsideS.Clear();
                        return;
                    }
                    // The start face's vertex kinds are copied onto the end face entry by entry,
                    // so a vertex treated as an arc at the start is treated as one at the end. The
                    // start result is indexed with the end result's counts, so the end result must
                    // not have more groups or entries than the start.
                    for (int i = 0; i < colSPair.Count; i++)
                    {
                        for (int j = 0; j < colSPair[i].PDat.Count; j++)
                        {
                            colSPair[i].PDat[j].DataType = colPair[i].PDat[j].DataType;
                        }
                    }
                    colPair = colSPair;
                }

                // This is a common split count for the arcs of the first start group, taken from
                // the first arc entry of group 0. It is computed only when there is more than one
                // group and the sub-surface flag is not 1; a value of 0 makes each arc compute its
                // own count.
                int intArcAngleCountBase = 0;
                if (vbytSubSurface != 1)
                {
                    if (vdblOmega != 0)
                    {
                        if (colPair.Count > 1)
                        {
                            int i = 0;
                            for (i = 0; i < colPair[0].PDat.Count; i++)
                            {
                                if (colPair[0].PDat[i].DataType != DataType.Point)
                                {
                                    // The arc radius is the distance from the centre Pc to LPos.
                                    double dblR = zDLCAD.Distance.Line(ref colPair[0].PDat[i].FEllipseArc.Pc, ref colPair[0].PDat[i].FEllipseArc.LPos);
                                    Arc2D objArc = new Arc2D();
                                    objArc.Pc = colPair[0].PDat[i].FEllipseArc.Pc;
                                    objArc.R = dblR;
                                    objArc.Ps = colPair[0].PDat[i].FEllipseArc.Ps;
                                    objArc.Pe = colPair[0].PDat[i].FEllipseArc.Pe;
                                    intArcAngleCountBase = GetArcDivideAngleCount(ref objArc, vdblOmega);
                                    break;
                                }
                            }
                        }
                    }
                }

                int intPair = 0;
                for (intPair = 0; intPair < colPair.Count; intPair++)
                {
                    PosGroup3D objPosGroup3D = new PosGroup3D();
                    int i = 0;
                    for (i = 0; i < colPair[intPair].PDat.Count; i++)
                    {
                        // One count slot is reserved per vertex of group 0 on the start face; it
                        // stays 0 for point vertices.
                        if (vdblOmega != 0 && intSE == 0 && intPair == 0)
                        {
                            colCutAngleCount.Add(0);
                        }

                        // intE is the next vertex, wrapping to 0 after the last so the loop
                        // closes; for example, with 4 entries, i = 3 joins to entry 0.
                        int intS = i;
                        int intE = 0;
                        if (i == colPair[intPair].PDat.Count - 1)
                        {
                            intE = 0;
                        }
                        else
                        {
                            intE = i + 1;
                        }

                        zDL_3DLine objLine = new zDL_3DLine();

                        if (colPair[intPair].PDat[intS].DataType != DataType.Point)
                        {
                            // Without a division angle, the arc is kept as a true Arc3D in the
                            // local XY plane with +Z as its axis and carries side information like
                            // the straight edges.
                            if (vdblOmega == 0)
                            {
                                PosInfo3D objInfo = new PosInfo3D();
                                objInfo.DataType = DataType.Arc;
                                Arc3D objArc = new Arc3D();
                                objArc.Pc.X = colPair[intPair].PDat[intS].FEllipseArc.Pc.X;
                                objArc.Pc.Y = colPair[intPair].PDat[intS].FEllipseArc.Pc.Y;
                                objArc.Pc.Z = 0;
                                objArc.R = zDLCAD.Distance.Line(ref colPair[intPair].PDat[intS].FEllipseArc.Pc, ref colPair[intPair].PDat[intS].FEllipseArc.LPos);
                                objArc.Ps.X = colPair[intPair].PDat[intS].FEllipseArc.Ps.X;
                                objArc.Ps.Y = colPair[intPair].PDat[intS].FEllipseArc.Ps.Y;
                                objArc.Ps.Z = 0;
                                objArc.Pe.X = colPair[intPair].PDat[intS].FEllipseArc.Pe.X;
                                objArc.Pe.Y = colPair[intPair].PDat[intS].FEllipseArc.Pe.Y;
                                objArc.Pe.Z = 0;
                                objArc.Direction = colPair[intPair].PDat[intS].FEllipseArc.Direction;
                                objArc.Vector.X = 0;
                                objArc.Vector.Y = 0;
                                objArc.Vector.Z = 1;
                                objInfo.Data = objArc;
                                objInfo.SideInfo = CreateSideInfo(ref vobjInfo, vintPartsNo, venmKind, colPair[intPair].PDat[intS].FaceNo, colPair[intPair].PDat[intS].FaceEx);
                                objPosGroup3D.PartData.Add(objInfo);
                            }
                            else
                            {
                                double dblDis = zDLCAD.Distance.Line(ref colPair[intPair].PDat[intS].FEllipseArc.Pc, ref colPair[intPair].PDat[intS].FEllipseArc.LPos);
                                int intArcAngleCount = 0;
                                // Only the start face's first group decides counts. Every other
                                // group, and the end face, reads the count stored at the same
                                // vertex index, so arcs split into matching numbers of segments
                                // across groups and ends.
                                if (vdblOmega != 0 && intSE == 0 && intPair == 0)
                                {
                                    if (intArcAngleCountBase == 0)
                                    {
                                        Arc2D objArc = new Arc2D();
                                        objArc.Pc = colPair[intPair].PDat[intS].FEllipseArc.Pc;
                                        objArc.R = dblDis;
                                        objArc.Ps = colPair[intPair].PDat[intS].FEllipseArc.Ps;
                                        objArc.Pe = colPair[intPair].PDat[intS].FEllipseArc.Pe;
                                        intArcAngleCount = GetArcDivideAngleCount(ref objArc, vdblOmega);
                                    }
                                    else
                                    {
                                        intArcAngleCount = intArcAngleCountBase;
                                    }
                                    // The slot just added for this vertex is the last one in the
                                    // list, so it receives the count.
                                    colCutAngleCount[colCutAngleCount.Count - 1] = intArcAngleCount;
                                }
                                else
                                {
                                    intArcAngleCount = colCutAngleCount[i];
                                }

                                List<zDL_Point> colPR = null;
                                // Divide.Arc returns points along the arc from Ps to Pe in its
                                // direction. Consecutive points become Linearized line segments
                                // with no side information, so n points give n − 1 segments.
                                zDLCAD.Divide.Arc(ref colPair[intPair].PDat[intS].FEllipseArc.Pc, dblDis, ref colPair[intPair].PDat[intS].FEllipseArc.Ps, ref colPair[intPair].PDat[intS].FEllipseArc.Pe
                                    , colPair[intPair].PDat[intS].FEllipseArc.Direction, intArcAngleCount, ref colPR);
                                int j = 0;
                                for (j = 0; j < colPR.Count - 1; j++)
                                {
                                    PosInfo3D objInfo = new PosInfo3D();
                                    objInfo.DataType = DataType.Line;
                                    zDL_3DLine objDL = new zDL_3DLine();
                                    objDL.Ps.X = colPR[j].X;
                                    objDL.Ps.Y = colPR[j].Y;
                                    objDL.Ps.Z = 0;
                                    objDL.Pe.X = colPR[j + 1].X;
                                    objDL.Pe.Y = colPR[j + 1].Y;
                                    objDL.Pe.Z = 0;
                                    objInfo.Data = objDL;
                                    objInfo.Linearized = true;
                                    objPosGroup3D.PartData.Add(objInfo);
                                }
                            }
                            // A group made of a single arc entry gets no connecting line, because
                            // the next entry would be the arc itself.
                            if (colPair[intPair].PDat.Count == 1)
                            {
                                break;
                            }
                            // The connecting line starts where the arc ends.
                            objLine.Ps.X = colPair[intPair].PDat[intS].FEllipseArc.Pe.X;
                            objLine.Ps.Y = colPair[intPair].PDat[intS].FEllipseArc.Pe.Y;
                            objLine.Ps.Z = 0;
                        }
                        else
                        {
                            objLine.Ps.X = colPair[intPair].PDat[intS].Pos.X;
                            objLine.Ps.Y = colPair[intPair].PDat[intS].Pos.Y;
                            objLine.Ps.Z = 0;
                        }

                        // The line ends at the next entry's arc start if that entry is an arc,
                        // otherwise at its point.
                        if (colPair[intPair].PDat[intE].DataType != DataType.Point)
                        {
                            objLine.Pe.X = colPair[intPair].PDat[intE].FEllipseArc.Ps.X;
                            objLine.Pe.Y = colPair[intPair].PDat[intE].FEllipseArc.Ps.Y;
                            objLine.Pe.Z = 0;
                        }
                        else
                        {
                            objLine.Pe.X = colPair[intPair].PDat[intE].Pos.X;
                            objLine.Pe.Y = colPair[intPair].PDat[intE].Pos.Y;
                            objLine.Pe.Z = 0;
                        }

                        PosInfo3D objTInfo = new PosInfo3D();
                        objTInfo.DataType = DataType.Line;
                        objTInfo.Data = objLine;
                        // The straight edge takes its face number and extra face code from its
                        // start vertex.
                        objTInfo.SideInfo = CreateSideInfo(ref vobjInfo, vintPartsNo, venmKind, colPair[intPair].PDat[intS].FaceNo, colPair[intPair].PDat[intS].FaceEx);
                        objPosGroup3D.PartData.Add(objTInfo);
                    }

                    rcolOutside.Add(objPosGroup3D);
                }

                // For round bars and pipes with linearized arcs and at least two groups, the
                // groups are replaced by four-sided loops, each joining segment i of group 0 to
                // segment i of group 1, forming strips between the two outlines.
                if (vbytSubSurface != 1)
                {
                    if (vdblOmega != 0 && colPair.Count > 1)
                    {
                        if (vobjMaterial.Shape == BarModel.BarEnums.Shape.Round || vobjMaterial.Shape == BarModel.BarEnums.Shape.Pipe)
                        {
                            List<PosGroup3D> colComp = new List<PosGroup3D>();
                            // Only as many parts are paired as the shorter of the two groups has;
                            // extra parts of the longer group are dropped.
                            int intPCount = rcolOutside[0].PartData.Count;
                            if (intPCount > rcolOutside[1].PartData.Count)
                            {
                                intPCount = rcolOutside[1].PartData.Count;
                            }

                            int i = 0;
                            for (i = 0; i < intPCount; i++)
                            {
                                // These casts need every paired part to be a line, which holds
                                // here because a nonzero vdblOmega turns arcs into lines and
                                // straight edges are lines already.
                                zDL_3DLine objLine1 = (zDL_3DLine)rcolOutside[0].PartData[i].Data;
                                zDL_3DLine objLine2 = (zDL_3DLine)rcolOutside[1].PartData[i].Data;

                                PosGroup3D objPosGroup3DL = new PosGroup3D();
                                PosInfo3D objInfo = new PosInfo3D();
                                objInfo.DataType = DataType.Line;
                                // The loop runs along line1 forward, across to line2's end, along
                                // line2 backward, and back to line1's start; these lines carry no
                                // side information.
                                objInfo.Data = new zDL_3DLine(ref objLine1.Ps, ref objLine1.Pe);
                                objInfo.Linearized = true;
                                objPosGroup3DL.PartData.Add(objInfo);
                                objInfo = new PosInfo3D();
                                objInfo.DataType = DataType.Line;
                                objInfo.Data = new zDL_3DLine(ref objLine1.Pe, ref objLine2.Pe);
                                objInfo.Linearized = true;
                                objPosGroup3DL.PartData.Add(objInfo);
                                objInfo = new PosInfo3D();
                                objInfo.DataType = DataType.Line;
                                objInfo.Data = new zDL_3DLine(ref objLine2.Pe, ref objLine2.Ps);
                                objInfo.Linearized = true;
                                objPosGroup3DL.PartData.Add(objInfo);
                                objInfo = new PosInfo3D();
                                objInfo.DataType = DataType.Line;
                                objInfo.Data = new zDL_3DLine(ref objLine2.Ps, ref objLine1.Ps);
                                objInfo.Linearized = true;
                                objPosGroup3DL.PartData.Add(objInfo);

                                colComp.Add(objPosGroup3DL);
                            }

                            // The strips replace all groups, so any group after the second is
                            // discarded.
                            rcolOutside.Clear();
                            for (intPair = 0; intPair < colComp.Count; intPair++)
                            {
                                rcolOutside.Add(colComp[intPair]);
                            }
                        }
                    }
                }

            }
            // The inverse matrices must be created before Transform_Affine3DInverse moves the
            // local geometry back to model coordinates.
            objAffineS.CreateInverseMatrix();
            objAffineE.CreateInverseMatrix();
            int i1 = 0;
            // The start list drives the loop and the same group and part indexes are read from the
            // end list, which relies on the two lists being aligned.
            for (i1 = 0; i1 < rcolOutsideS.Count; i1++)
            {
                int j = 0;
                for (j = 0; j < rcolOutsideS[i1].PartData.Count; j++)
                {
                    switch (rcolOutsideS[i1].PartData[j].DataType)
                    {
                        case DataType.Line:
                            zDL_3DLine objLineS = (zDL_3DLine)rcolOutsideS[i1].PartData[j].Data;
                            objLineS.Transform_Affine3DInverse(ref objAffineS);
                            zDL_3DLine objLineE = (zDL_3DLine)rcolOutsideE[i1].PartData[j].Data;
                            objLineE.Transform_Affine3DInverse(ref objAffineE);

                            // The side plane normal spans the start edge and the start point of
                            // the matching end edge, and it is shared by both edges. Parts that
                            // were given no side information get no plane vector.
                            if (rcolOutsideS[i1].PartData[j].SideInfo != null && rcolOutsideE[i1].PartData[j].SideInfo != null)
                            {
                                zDL_3DPoint objVector = new zDL_3DPoint();
                                Geometry3D.Vector.NormalLineUnit(ref objLineS.Ps, ref objLineS.Pe, ref objLineE.Ps, ref objVector);
                                rcolOutsideS[i1].PartData[j].SideInfo.Plane_Vector = objVector;
                                rcolOutsideE[i1].PartData[j].SideInfo.Plane_Vector = objVector;
                            }
                            break;
                        // Arcs are moved back as well; only Line and Arc parts are created above,
                        // so no other kind needs handling here.
                        case DataType.Arc:
                            Arc3D objArcS = (Arc3D)rcolOutsideS[i1].PartData[j].Data;
                            objArcS.Transform_Affine3DInverse(ref objAffineS);
                            Arc3D objArcE = (Arc3D)rcolOutsideE[i1].PartData[j].Data;
                            objArcE.Transform_Affine3DInverse(ref objAffineE);
                            break;
                    }
                }
            }
        }

        #endregion

        #region "Common"

        /// <summary>
        /// Returns null when no DataInfo is given, which is why the GetMat3DPointSE path produces
        /// parts without side information. Otherwise the side is tagged as connected to a material
        /// face. It carries the info's Type and ID and stores the parts number (narrowed to a
        /// byte), face number, extra face code and the weld setting derived from venmKind.
        /// </summary>
        private static zLNSFDLiner.Types.Figure2D_SideInfo CreateSideInfo(ref zLNSFDLiner.Types.DataInfo vobjInfo, int vintPartsNo, zLNSFDLiner.Enums.MaterialKind venmKind, byte vbytFaceNo, byte vbytFaceEx)
        {
            if (vobjInfo == null)
            {
                return null;
            }
            zLNSFDLiner.Types.Figure2D_SideInfo objSInfo = new zLNSFDLiner.Types.Figure2D_SideInfo();
            objSInfo.Kind = vobjInfo.Type;
            objSInfo.KindID = vobjInfo.ID;
            objSInfo.ConKind = zLNSFDLiner.Enums.Figure2DSideConKind.Material;
            zLNSFDLiner.Types.Figure2D_SideExMaterial objEx = new zLNSFDLiner.Types.Figure2D_SideExMaterial();
            objEx.PartsNo = (byte)vintPartsNo;
            objEx.ConKind = zLNSFDLiner.Enums.PlateConMatKind.Face;
            objEx.FaceNo = vbytFaceNo;
            objEx.FaceEx = vbytFaceEx;
            objSInfo.ExtraInfo = objEx;
            objSInfo.WeldBui = zLNSFDLiner.Conv_MaterialKindToWeldBui(venmKind);
            return objSInfo;
        }

        /// <summary>
        /// Builds the transform that puts one end face into local coordinates. The origin is LU,
        /// and the face normal (from the centre, LU and LD) is turned toward the Z axis by
        /// CreateAlignAffine. A final Z rotation then lays the direction from the centre to the
        /// right-edge midpoint along +X. Callers convert the corners with this transform and later
        /// use its inverse to return to model space.
        /// </summary>
        private static void CreateFrameAffine(ref zDL_3DPoint vobjFramePos, ref zDL_3DPoint vobjFrameLU, ref zDL_3DPoint vobjFrameLD, ref zDL_3DPoint vobjFrameRL, out zDLAffine3D robjAffine)
        {
            zDL_3DPoint objVector = new zDL_3DPoint();
            Geometry3D.Vector.NormalLine(ref vobjFramePos, ref vobjFrameLU, ref vobjFrameLD, ref objVector);
            CreateAlignAffine(ref vobjFrameLU, ref objVector, out robjAffine);
            zDL_3DLine objLine = new zDL_3DLine(ref vobjFramePos, ref vobjFrameRL);
            // The centre-to-midpoint line is measured after alignment, so the last Z rotation uses
            // its angle within the face plane.
            objLine.Transform_Affine3D(ref robjAffine);
            zDL_Line objL2D = new zDL_Line();
            Geometry3D.Conv.Point3DTo2D(ref objLine, Geometry3D.enm.ConvPlane.XY, ref objL2D);

            double dblAng = zDLCAD.Angle.Line(ref objL2D.Ps, ref objL2D.Pe);
            robjAffine.RotateZ(-dblAng);
        }

        /// <summary>
        /// Translates vobjFrameLU to the origin, then rotates about Z by the negated plan angle of
        /// the vector and about Y by the negated complement of its elevation. For example, a vector
        /// pointing straight up has elevation 90, so the Y rotation is 0. A horizontal vector along
        /// +X has plan angle 0 and elevation 0, which gives a Y rotation of −90.
        /// </summary>
        private static void CreateAlignAffine(ref zDL_3DPoint vobjFrameLU, ref zDL_3DPoint vobjVector, out zDLAffine3D robjAffine)
        {
            zDL_3DLine objLineVector = new zDL_3DLine();
            objLineVector.Ps = vobjFrameLU;
            objLineVector.Pe.X = objLineVector.Ps.X + vobjVector.X;
            objLineVector.Pe.Y = objLineVector.Ps.Y + vobjVector.Y;
            objLineVector.Pe.Z = objLineVector.Ps.Z + vobjVector.Z;

            zDL_Line objVector2D = new zDL_Line(new zDL_Point(objLineVector.Ps.X, objLineVector.Ps.Y), new zDL_Point(objLineVector.Pe.X, objLineVector.Pe.Y));
            double dblAngZ = zDLCAD.Angle.Line(ref objVector2D.Ps, ref objVector2D.Pe);
            // When the vector's plan projection is shorter than 0.001, the plan angle is
            // undefined, so no Z rotation is applied.
            if (zDL_Point.Comp(ref objVector2D.Ps, ref objVector2D.Pe, 0.001) == true)
            {
                dblAngZ = 0;
            }

            double dblAngY = 90 - Geometry3D.Angle.PlaneXY_Z(ref objLineVector.Ps, ref objLineVector.Pe);

            robjAffine = new zDLAffine3D();
            robjAffine.Move_Minus(ref objLineVector.Ps);
            robjAffine.RotateZ(-dblAngZ);
            robjAffine.RotateY(-dblAngY);
        }

        /// <summary>
        /// Adds both parts to the document under the same header, casting Data to the type named by
        /// DataType. A part of any other DataType is skipped without error.
        /// </summary>
        private static void AddPosInfoPair(PosInfo3D vobjInfo1, PosInfo3D vobjInfo2, ref FHeader robjFH, ref Document3D robjSFF3D)
        {
            switch (vobjInfo1.DataType)
            {
                case DataType.Line:
                    zDL_3DLine objLine1 = (zDL_3DLine)vobjInfo1.Data;
                    robjSFF3D.Add(ref robjFH, ref objLine1);
                    break;
                case DataType.Arc:
                    Arc3D objArc1 = (Arc3D)vobjInfo1.Data;
                    robjSFF3D.Add(ref robjFH, ref objArc1);
                    break;
                case DataType.Ellipse:
                    EllipseArc3D objEllipse1 = (EllipseArc3D)vobjInfo1.Data;
                    robjSFF3D.Add(ref robjFH, ref objEllipse1);
                    break;
            }
            switch (vobjInfo2.DataType)
            {
                case DataType.Line:
                    zDL_3DLine objLine2 = (zDL_3DLine)vobjInfo2.Data;
                    robjSFF3D.Add(ref robjFH, ref objLine2);
                    break;
                case DataType.Arc:
                    Arc3D objArc2 = (Arc3D)vobjInfo2.Data;
                    robjSFF3D.Add(ref robjFH, ref objArc2);
                    break;
                case DataType.Ellipse:
                    EllipseArc3D objEllipse2 = (EllipseArc3D)vobjInfo2.Data;
                    robjSFF3D.Add(ref robjFH, ref objEllipse2);
                    break;
            }
        }

        /// <summary>
        /// Like AddPosInfoPair, but each added entity's key is also registered under unit vlngID
        /// with its matching kind. Arc maps to Arc and Ellipse maps to EllipseArc.
        /// </summary>
        private static void AddPosInfoPairWithUnit(PosInfo3D vobjInfo1, PosInfo3D vobjInfo2, long vlngID
            , ref FHeader robjFH, ref Document3D robjSFF3D)
        {
            // intKeyNo holds the key returned by Add for the entity just added. A part whose
            // DataType is not Line, Arc or Ellipse is neither added nor registered.
            int intKeyNo = 0;
            switch (vobjInfo1.DataType)
            {
                case DataType.Line:
                    zDL_3DLine objLine1 = (zDL_3DLine)vobjInfo1.Data;
                    intKeyNo = robjSFF3D.Add(ref robjFH, ref objLine1);
                    robjSFF3D.AddUnitData(vlngID, DataKind.Line, intKeyNo);
                    break;
                case DataType.Arc:
                    Arc3D objArc1 = (Arc3D)vobjInfo1.Data;
                    intKeyNo = robjSFF3D.Add(ref robjFH, ref objArc1);
                    robjSFF3D.AddUnitData(vlngID, DataKind.Arc, intKeyNo);
                    break;
                case DataType.Ellipse:
                    EllipseArc3D objEllipse1 = (EllipseArc3D)vobjInfo1.Data;
                    intKeyNo = robjSFF3D.Add(ref robjFH, ref objEllipse1);
                    robjSFF3D.AddUnitData(vlngID, DataKind.EllipseArc, intKeyNo);
                    break;
            }
            switch (vobjInfo2.DataType)
            {
                case DataType.Line:
                    zDL_3DLine objLine2 = (zDL_3DLine)vobjInfo2.Data;
                    intKeyNo = robjSFF3D.Add(ref robjFH, ref objLine2);
                    robjSFF3D.AddUnitData(vlngID, DataKind.Line, intKeyNo);
                    break;
                case DataType.Arc:
                    Arc3D objArc2 = (Arc3D)vobjInfo2.Data;
                    intKeyNo = robjSFF3D.Add(ref robjFH, ref objArc2);
                    robjSFF3D.AddUnitData(vlngID, DataKind.Arc, intKeyNo);
                    break;
                case DataType.Ellipse:
                    EllipseArc3D objEllipse2 = (EllipseArc3D)vobjInfo2.Data;
                    intKeyNo = robjSFF3D.Add(ref robjFH, ref objEllipse2);
                    robjSFF3D.AddUnitData(vlngID, DataKind.EllipseArc, intKeyNo);
                    break;
            }
        }

        /// <summary>
        /// Re-expresses a circular arc as an elliptic arc lying on the plane of the four frame
        /// corners. It works in the arc's own frame, finds two points on the arc's circle, lifts
        /// the centre and those points onto the frame plane, and maps them back; the first point
        /// becomes LPos and the second becomes SPos. Returns false, leaving a default ellipse in
        /// robjEArc, when either line misses the circle.
        /// </summary>
        private static bool TryConvertArcToEllipse(ref zDL_3DPoint vobjFrameLU, ref zDL_3DPoint vobjFrameRU, ref zDL_3DPoint vobjFrameLD, ref zDL_3DPoint vobjFrameRD, ref Arc3D vobjArc, out EllipseArc3D robjEArc)
        {
            robjEArc = new EllipseArc3D();
            zDLAffine3D objAffine;
            // The frame uses the arc's axis as Z, so the circle lies in the local XY plane.
            vobjArc.CreateAffine3D_VectorZ(out objAffine);
            zDL_3DPoint objLU = vobjFrameLU;
            objAffine.ConvertDirect(ref objLU);
            zDL_3DPoint objRU = vobjFrameRU;
            objAffine.ConvertDirect(ref objRU);
            zDL_3DPoint objLD = vobjFrameLD;
            objAffine.ConvertDirect(ref objLD);
            zDL_3DPoint objRD = vobjFrameRD;
            objAffine.ConvertDirect(ref objRD);

            Arc3D objArc = new Arc3D(ref vobjArc);
            objArc.Transform_Affine3D(ref objAffine);

            zDL_3DPoint objNV = new zDL_3DPoint();
            // This is the unit normal of the frame plane in arc-local coordinates; its X and Y
            // parts set the first line's direction.
            Geometry3D.Vector.NormalLineUnit(ref objLU, ref objLD, ref objRD, ref objNV);

            zDL_Line objLine = new zDL_Line();
            objLine.Ps.X = objArc.Pc.X;
            objLine.Ps.Y = objArc.Pc.Y;
            // objLine.Pe starts at the default point, so it becomes 100 times the normal's X and Y
            // components.
            objLine.Pe.X = objLine.Pe.X + objNV.X * 100;
            objLine.Pe.Y = objLine.Pe.Y + objNV.Y * 100;
            List<zDL_Point> colPoint = null;
            Arc2D objBArc = new Arc2D();
            objBArc.Pc.X = objArc.Pc.X;
            objBArc.Pc.Y = objArc.Pc.Y;
            objBArc.R = objArc.R;
            objBArc.Direction = objArc.Direction;
            // The Arc2D has no start or end points set, so the intersection is taken against the
            // full circle.
            zDLCAD.Cross.LineToArc(ref objLine, ref objBArc, ref colPoint);
            if (colPoint.Count == 0)
            {
                return false;
            }
            zDL_Point objPos1 = colPoint[0];

            zDL_Line objLine2 = new zDL_Line();
            objLine2.Ps = objLine.Ps;
            // A second line is derived from the first by PointOnLineV with distance R, and its
            // first hit on the circle becomes SPos.
            zDLCAD.Move.PointOnLineV(objArc.R, ref objLine.Ps, ref objLine.Pe, ref objLine2.Ps, ref objLine2.Pe);
            zDLCAD.Cross.LineToArc(ref objLine2, ref objBArc, ref colPoint);
            if (colPoint.Count == 0)
            {
                return false;
            }
            zDL_Point objPos2 = colPoint[0];

            //Affine3Dの作成時に軸が回転しているため平面を求めて補正を行う
            zDLPlane3D objPlane = new zDLPlane3D();
            // Each lifted point keeps its local X and Y and takes its Z from the plane through LU,
            // RU and LD.
            objPlane.CalcPlane(ref objLU, ref objRU, ref objLD);
            robjEArc.Pc.X = objArc.Pc.X;
            robjEArc.Pc.Y = objArc.Pc.Y;
            robjEArc.Pc.Z = objPlane.GetValueByPlaneZ(robjEArc.Pc.X, robjEArc.Pc.Y);
            robjEArc.LPos.X = objPos1.X;
            robjEArc.LPos.Y = objPos1.Y;
            robjEArc.LPos.Z = objPlane.GetValueByPlaneZ(robjEArc.LPos.X, robjEArc.LPos.Y);
            robjEArc.SPos.X = objPos2.X;
            robjEArc.SPos.Y = objPos2.Y;
            robjEArc.SPos.Z = objPlane.GetValueByPlaneZ(robjEArc.SPos.X, robjEArc.SPos.Y);
            robjEArc.Direction = objArc.Direction;
            objAffine.CreateInverseMatrix();
            objAffine.ConvertDirectInverse(ref robjEArc.Pc);
            objAffine.ConvertDirectInverse(ref robjEArc.LPos);
            objAffine.ConvertDirectInverse(ref robjEArc.SPos);
            // Ps and Pe are set only for a partial arc; when they coincide, the ellipse keeps
            // default end points.
            if (objArc.Ps.Comp(ref objArc.Pe) == false)
            {
                robjEArc.Ps.X = objArc.Ps.X;
                robjEArc.Ps.Y = objArc.Ps.Y;
                robjEArc.Ps.Z = objPlane.GetValueByPlaneZ(robjEArc.Ps.X, robjEArc.Ps.Y);
                robjEArc.Pe.X = objArc.Pe.X;
                robjEArc.Pe.Y = objArc.Pe.Y;
                robjEArc.Pe.Z = objPlane.GetValueByPlaneZ(robjEArc.Pe.X, robjEArc.Pe.Y);
                objAffine.ConvertDirectInverse(ref robjEArc.Ps);
                objAffine.ConvertDirectInverse(ref robjEArc.Pe);
            }
            // The ellipse's axis vector comes from the model-space corners LU, LD and RD, not from
            // the local copies.
            Geometry3D.Vector.NormalLineUnit(ref vobjFrameLU, ref vobjFrameLD, ref vobjFrameRD, ref robjEArc.Vector);
            return true;
        }

        #endregion

        #region "Plate"

        /// <summary>
        /// 板取図を板No付加有りで作成し3D表記用データを作成する(楕円弧のみ）
        /// </summary>
        /// <param name="vobjPlate">板取データ</param>
        /// <param name="vintLayerID">レイヤーID</param>
        /// <param name="robjF6x_3D">SFF3Dファイルヘッダー</param>
        public static void DrawPlate_NoU(zLNSFDLiner.Types.Plate vobjPlate, int vintLayerID, ref Document3D robjF6x_3D, byte vbytWeldTipAng = 0)
        {
            // A new header carrying only the layer ID is used for every entity this call adds.
            FHeader objFH = new FHeader();
            objFH.LayerID = vintLayerID;
            zLNMatDetail3D.DrawPlate_NoU(vobjPlate, ref objFH, ref robjF6x_3D, vbytWeldTipAng);
        }

        /// <summary>
        /// 板取図を板No付加有りで作成し3D表記用データを作成する(楕円弧のみ）
        /// </summary>
        /// <param name="vobjPlate">板取データ</param>
        /// <param name="vobjFHeader">属性</param>
        /// <param name="robjF6x_3D">SFF3Dファイルヘッダー</param>
        public static void DrawPlate_NoU(zLNSFDLiner.Types.Plate vobjPlate, ref FHeader vobjFHeader, ref Document3D robjF6x_3D, byte vbytWeldTipAng = 0)
        {
            // Without combine data, each part gets its own outline pair; otherwise one pair is
            // built for the whole plate. The value 15 is passed unchanged to the builders.
            if (vobjPlate.Combine.Count == 0)
            {
                for (int i = 0; i < vobjPlate.Parts.Count; i++)
                {
                    PosGroup3D objAry3D;
                    PosGroup3D objArs3D;
                    zLNMatDetail3D.MakePlateNo3D_Ellipse(vobjPlate, i, 15, out objAry3D, out objArs3D, vbytWeldTipAng);
                    if (vobjPlate.Basis == zLNSFDLiner.Enums.PlateBasis.Bottom)
                    {
                        // For bottom-based plates, the two outlines exchange places before they
                        // are stored.
                        CommonUtil.Swap<PosGroup3D>(ref objAry3D, ref objArs3D);
                    }
                    zLNMatDetail3D.SetPlateData3D(objAry3D, objArs3D, ref vobjFHeader, ref robjF6x_3D);
                }
            }
            else
            {
                PosGroup3D objAry3D;
                PosGroup3D objArs3D;
                zLNMatDetail3D.MakePlate3D_Ellipse(vobjPlate, 15, out objAry3D, out objArs3D, vbytWeldTipAng);
                if (vobjPlate.Basis == zLNSFDLiner.Enums.PlateBasis.Bottom)
                {
                    CommonUtil.Swap<PosGroup3D>(ref objAry3D, ref objArs3D);
                }
                zLNMatDetail3D.SetPlateData3D(objAry3D, objArs3D, ref vobjFHeader, ref robjF6x_3D);
            }
        }

        /// <summary>
        /// Wraps DrawPlate_NoU in UnitStart and UnitEnd, so everything it adds forms one unit named
        /// vstrName with vlngExtend. The weld tip angle stays at its default of 0.
        /// </summary>
        public static void DrawPlate(zLNSFDLiner.Types.Plate vobjPlate, string vstrName, long vlngExtend, int vintLayerID, ref Document3D robjF6x_3D)
        {
            robjF6x_3D.UnitStart();
            DrawPlate_NoU(vobjPlate, vintLayerID, ref robjF6x_3D);
            robjF6x_3D.UnitEnd(vstrName, vlngExtend);
        }

        /// <summary>
        /// 板取図を板No付加無しで作成し3D表記用データを作成する(楕円弧のみ）
        /// </summary>
        /// <param name="vobjPlate">板取データ</param>
        /// <param name="vintLayerID">レイヤーID</param>
        /// <param name="robjF6x_3D">SFF3Dファイルヘッダー</param>
        public static void DrawPlateHole_NoU(zLNSFDLiner.Types.Plate vobjPlate, int vintLayerID, ref Document3D robjF6x_3D)
        {
            // A new header carrying only the layer ID is used for every hole outline added.
            FHeader objFH = new FHeader();
            objFH.LayerID = vintLayerID;
            zLNMatDetail3D.DrawPlateHole_NoU(vobjPlate, ref objFH, ref robjF6x_3D);
        }

        /// <summary>
        /// 板取図を板No付加無しで作成し3D表記用データを作成する(楕円弧のみ）
        /// </summary>
        /// <param name="vobjPlate">板取データ</param>
        /// <param name="vobjFHeader">属性</param>
        /// <param name="robjF6x_3D">SFF3Dファイルヘッダー</param>
        public static void DrawPlateHole_NoU(zLNSFDLiner.Types.Plate vobjPlate, ref FHeader vobjFHeader, ref Document3D robjF6x_3D)
        {
            // Each part's hole outlines are built separately and stored as one pair per part.
            for (int i = 0; i < vobjPlate.Parts.Count; i++)
            {
                PosGroup3D objHAry3D;
                PosGroup3D objHArs3D;
                zLNMatDetail3D.MakePlateHoleNo3D(vobjPlate, i, 0, out objHAry3D, out objHArs3D);
                zLNMatDetail3D.SetPlateData3D(objHAry3D, objHArs3D, ref vobjFHeader, ref robjF6x_3D);
            }
        }

        /// <summary>
        /// 板取図を板No付加無しで作成し3D表記用データを作成する(楕円弧のみ）
        /// </summary>
        /// <param name="vobjPlate">板取データ</param>
        /// <param name="vintLayerID">レイヤーID</param>
        /// <param name="robjF6x_3D">SFF3Dファイルヘッダー</param>
        public static void DrawPlateHoleExtra_NoU(zLNSFDLiner.Types.Plate vobjPlate, int vintLayerID, ref Document3D robjF6x_3D)
        {
            FHeader objFH = new FHeader();
            objFH.LayerID = vintLayerID;
            zLNMatDetail3D.DrawPlateHoleExtra_NoU(vobjPlate, ref objFH, ref robjF6x_3D);
        }

        /// <summary>
        /// 板取図を板No付加無しで作成し3D表記用データを作成する(楕円弧のみ）
        /// </summary>
        /// <param name="vobjPlate">板取データ</param>
        /// <param name="vobjFHeader">属性</param>
        /// <param name="robjF6x_3D">SFF3Dファイルヘッダー</param>
        public static void DrawPlateHoleExtra_NoU(zLNSFDLiner.Types.Plate vobjPlate, ref FHeader vobjFHeader, ref Document3D robjF6x_3D)
        {
            for (int i = 0; i < vobjPlate.Parts.Count; i++)
            {
                List<PosGroup3D> colHAry3D;
                List<PosGroup3D> colHArs3D;
                // The list version returns parallel lists, and the j-th entries of both are stored
                // together, so the second list must be at least as long as the first.
                zLNMatDetail3D.MakePlateHoleNo3D_List(vobjPlate, i, 0, out colHAry3D, out colHArs3D, 1);
                for (int j = 0; j < colHAry3D.Count; j++)
                {
                    zLNMatDetail3D.SetPlateData3D(colHAry3D[j], colHArs3D[j], ref vobjFHeader, ref robjF6x_3D);
                }
            }
        }

        #endregion
    }
}
