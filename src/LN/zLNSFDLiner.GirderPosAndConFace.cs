/*
 * Finds points on a steel member ("material") and its joints by intersecting planes, lines, arcs
 * and 2D plate outlines. Get_MaterialGirderTopPos and Get_MaterialGirderBottomPos find where the
 * top or bottom flange meets the start or end cross-section. Straight JIS members at a free
 * vertical edge are first tried against the flange plate's own 2D outline, falling back to a plain
 * plane–line intersection. Check_RipFiller_MatPosOutside places a rip filler plate's midpoint in
 * 3D and tests it against the four side planes of a straight member. Get_ConFace_JointT picks the
 * part and face number of the member face with the longest total contact with a T joint's plates.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LN
{
    public partial class zLNSFDLiner
    {
        //マテリアルの対となるフランジ天端位置（XYZ）
        public void Get_MaterialGirderTopPos(zLNSFDLiner.Types.Material vobjMaterial, zLNSFDLiner.Enums.MaterialEdge venmEdge, out Geometry.zDL_3DPoint rusrPos)
        {
            // Receives the unit normal of whichever cross-section or side plane is used below, and
            // carries it into the later intersection calls.
            Geometry.zDL_3DPoint pointN = new Geometry.zDL_3DPoint();
            // Curved members store a MaterialCoordArch, straight ones a MaterialCoord, so the cast
            // and the whole method of solving depend on LineKind.
            if (vobjMaterial.LineKind == Enums.MaterialCoordKind.Arch)
            {
                Types.MaterialCoordArch c = (Types.MaterialCoordArch)vobjMaterial.Coord;
                // Works on a copy built from the core arc, so the adjustments below never change
                // c.Core itself.
                Geometry.Arc3D objCore3DArc = new Geometry.Arc3D(ref c.Core);

                // When the left and right upper frame arcs share a centre, the core arc's centre,
                // start and end are projected onto the plane through FrameLU.Pc with normal
                // FrameLU.Vector, bringing the arc to the upper frame's level.
                if (Geometry.zDL_3DPoint.Comp(ref c.FrameLU.Pc, ref c.FrameRU.Pc))
                {
                    Geometry.zDLPlane3D objPlane = new Geometry.zDLPlane3D();
                    objPlane.CalcPlaneVector(ref c.FrameLU.Vector, ref c.FrameLU.Pc);
                    objPlane.CrossPoint(ref c.Core.Pc, ref objCore3DArc.Pc);
                    objPlane.CrossPoint(ref c.Core.Ps, ref objCore3DArc.Ps);
                    objPlane.CrossPoint(ref c.Core.Pe, ref objCore3DArc.Pe);
                }
                else if (!Geometry.zDLCAD.Comp.Dbl(objCore3DArc.R, c.FrameLU.R))
                {
                    // Otherwise the upper frame has a different radius; Hosei is that radius
                    // difference (for example FrameLU.R 1200 and core R 1000 give 200), and the
                    // arc ends are moved by -Hosei along their lines through Pc.
                    double Hosei = c.FrameLU.R - objCore3DArc.R;
                    Geometry.zDL_3DPoint[] pointH = new Geometry.zDL_3DPoint[2];
                    Geometry.Geometry3D.Move.PointOnLineH(-Hosei, ref objCore3DArc.Ps, ref objCore3DArc.Pc, ref pointH[0]);
                    Geometry.Geometry3D.Move.PointOnLineH(-Hosei, ref objCore3DArc.Pe, ref objCore3DArc.Pc, ref pointH[1]);
                    // Only the end points are replaced; Pc and the copy's R field are left as they
                    // were.
                    objCore3DArc.Ps = pointH[0];
                    objCore3DArc.Pe = pointH[1];
                }

                // The start cross-section plane passes through FrameLU.Ps; its normal comes from
                // the three upper-left, upper-right and lower-left start corners.
                if (venmEdge == Enums.MaterialEdge.Start)
                {
                    Geometry.zDL_3DPoint pointP = c.FrameLU.Ps;
                    Geometry.Geometry3D.Vector.NormalLineUnit(ref c.FrameLU.Ps, ref c.FrameRU.Ps, ref c.FrameLD.Ps, ref pointN);
                    Types.MaterialCoordArch.Cross_PlaneToArc(ref objCore3DArc, ref pointP, ref pointN, venmEdge, out rusrPos);
                }
                else
                {
                    // At the end, the plane passes through FrameRU.Pe, and the corners are taken
                    // in the order RU, LU, RD.
                    Geometry.zDL_3DPoint pointP = c.FrameRU.Pe;
                    Geometry.Geometry3D.Vector.NormalLineUnit(ref c.FrameRU.Pe, ref c.FrameLU.Pe, ref c.FrameRD.Pe, ref pointN);
                    // Cross_PlaneToArc intersects the adjusted arc with that plane and gets the
                    // edge so it can choose among crossings; its result is the method's output.
                    Types.MaterialCoordArch.Cross_PlaneToArc(ref objCore3DArc, ref pointP, ref pointN, venmEdge, out rusrPos);
                }
            }
            else
            {
                // pointC is the point the cutting plane passes through; it starts at the core
                // line's start.
                Geometry.zDL_3DPoint pointC;
                Types.MaterialCoord c = (Types.MaterialCoord)vobjMaterial.Coord;
                pointC = c.Core.Ps;

                // pointN is the unit normal of the plane through the two lower-left frame ends and
                // the upper-left start corner, the member's left side plane; it stays taken from
                // the member's own coordinates even when c is reassigned below.
                Geometry.Geometry3D.Vector.NormalLineUnit(ref c.FrameLD.Ps, ref c.FrameLD.Pe, ref c.FrameLU.Ps, ref pointN); //安全な求め方ではない

                // For a JIS pair whose first part has a nonzero SB_Tilt, the plane is moved to the
                // midpoint of that part's upper-left and upper-right start corners, taken from the
                // part's coordinates rather than the member's.
                if (vobjMaterial.Pair == SteelFrame.BarModel.BarEnums.Pair.JIS
                    && !Geometry.zDLCAD.Comp.DEG(vobjMaterial.Parts[0].SB_Tilt, 0))
                {
                    c = (Types.MaterialCoord)vobjMaterial.Parts[0].Coord;
                    Geometry.Geometry3D.MidPos.Line(ref c.FrameLU.Ps, ref c.FrameRU.Ps, ref pointC);
                }

                //2Dデータから求める
                Types.MaterialConnect conMat;
                // The 2D route is tried only for JIS pairs placed in one of the four vertical
                // sets; every other member goes straight to the fallback intersection.
                if (vobjMaterial.Pair == SteelFrame.BarModel.BarEnums.Pair.JIS 
                    && (vobjMaterial.Set == Enums.MaterialSet.VerticalUpLeft || vobjMaterial.Set == Enums.MaterialSet.VerticalUpRight || vobjMaterial.Set == Enums.MaterialSet.VerticalDownLeft || vobjMaterial.Set == Enums.MaterialSet.VerticalDownRight))
                {
                    // The connection record at the edge asked for is used: LF at the start, RG at
                    // the end.
                    if (venmEdge == Enums.MaterialEdge.Start)
                    {
                        conMat = vobjMaterial.LF;
                    }
                    else
                    {
                        conMat = vobjMaterial.RG;
                    }
                    // An EdgeID of 0 marks an edge with no connected edge record, and only then is
                    // the flange outline consulted.
                    if (conMat.EdgeID == 0)
                    {
                        Types.Plate plate = null;
                        Types.MaterialParts part = vobjMaterial.Parts[0];
                        for (int i = 0; i < part.Plate.Count; i++)
                        {
                            // Takes the first upper-flange plate of the first part; if there is
                            // none, the fallback below is used.
                            if (part.Plate[i].Kind == Enums.PlateKind.Material_FlgUp)
                            {
                                plate = part.Plate[i];
                                break;
                            }
                        }
                        if (plate != null)
                        {
                            HashSet<Enums.Figure2DSideKind2> hashKind = new HashSet<Enums.Figure2DSideKind2>();
                            // The start edge is matched against figures whose side is a flange
                            // top, and the end edge against flange bottoms, for both lower and
                            // upper flange kinds.
                            if (venmEdge == Enums.MaterialEdge.Start)
                            {
                                hashKind.Add(Enums.Figure2DSideKind2.LowerFlange_Top);
                                hashKind.Add(Enums.Figure2DSideKind2.UpperFlange_Top);
                            }
                            else
                            {
                                hashKind.Add(Enums.Figure2DSideKind2.LowerFlange_Bottom);
                                hashKind.Add(Enums.Figure2DSideKind2.UpperFlange_Bottom);
                            }
                            Types.PlateParts plateParts = null;
                            // Chooses the first plate part that has at least one figure with side
                            // information of a wanted kind; the break below stops the outer loop
                            // as well once one is found.
                            for (int i = 0; i < plate.Parts.Count; i++)
                            {
                                for (int j = 0; j < plate.Parts[i].Figure.Count; j++)
                                {
                                    Types.Figure2D figure = plate.Parts[i].Figure[j];
                                    if (figure.SideInfo != null && hashKind.Contains(figure.SideKind))
                                    {
                                        plateParts = plate.Parts[i];
                                        break;
                                    }
                                }
                                if (plateParts != null)
                                {
                                    break;
                                }
                            }
                            if (plateParts != null)
                            {
                                // The part's affine transform links its 3D placement to its 2D
                                // figure coordinates; the inverse matrix is prepared because
                                // ConvertDirectInverse is used further on.
                                plateParts.Get_Affine3D(out Geometry.zDLAffine3D affineX);
                                affineX.CreateInverseMatrix();
                                Geometry.zDL_Line line2D = new Geometry.zDL_Line();
                                Geometry.zDL_3DPoint pointP = plateParts.Pos3D[0];
                                Geometry.zDL_3DPoint pointPlateN = new Geometry.zDL_3DPoint();
                                // The plate part's plane normal is built from its first three 3D
                                // positions, so Pos3D needs at least three points.
                                Geometry.Geometry3D.Vector.NormalLineUnit(ref plateParts.Pos3D[0], ref plateParts.Pos3D[1], ref plateParts.Pos3D[2], ref pointPlateN);
                                Geometry.zDL_3DLine line = default(Geometry.zDL_3DLine);
                                // Intersects the side plane (pointC, pointN) with the plate plane
                                // (Pos3D[0], plate normal); when no line is returned the 2D search
                                // is skipped and the fallback runs.
                                bool bln = Geometry.Geometry3D.Cross.PlaneToPlane(ref pointC, ref pointN, ref pointP, ref pointPlateN, ref line);
                                if (bln == true)
                                {
                                    // Moves the intersection line into the plate part's frame,
                                    // then keeps only X and Y to compare it with the 2D outline
                                    // figures.
                                    line.Transform_Affine3D(ref affineX);
                                    Geometry.Geometry3D.Conv.Point3DTo2D(ref line.Ps, Geometry.Geometry3D.enm.ConvPlane.XY, ref line2D.Ps);
                                    Geometry.Geometry3D.Conv.Point3DTo2D(ref line.Pe, Geometry.Geometry3D.enm.ConvPlane.XY, ref line2D.Pe);

                                    bool blnHit = false;
                                    Geometry.zDL_Point pointHit = new Geometry.zDL_Point();
                                    for (int i = 0; i < plateParts.Figure.Count; i++)
                                    {
                                        Types.Figure2D figure2D = plateParts.Figure[i];
                                        // Only figures with side information and a wanted side
                                        // kind are intersected, the same test used to choose the
                                        // part.
                                        if (hashKind.Contains(figure2D.SideKind) && figure2D.SideInfo != null)
                                        {
                                            if (figure2D.Kind == Enums.Figure2DKind.Line)		//直線
                                            {
                                                Geometry.zDL_Line line3 = (Geometry.zDL_Line)figure2D.Figure;
                                                // LineToLine crosses the infinite lines;
                                                // PointOnLine2 then accepts the hit only if it lies
                                                // on the outline segment, otherwise the next figure
                                                // is tried.
                                                bool bln2 = Geometry.zDLCAD.Cross.LineToLine(ref line2D, ref line3, ref pointHit);
                                                if (bln2 == false) continue;
                                                bln2 = Geometry.zDLCAD.Check.PointOnLine2(ref pointHit, ref line3);
                                                if (bln2 == true)
                                                {
                                                    blnHit = true;
                                                    break;
                                                }
                                            }
                                            else if (figure2D.Kind == Enums.Figure2DKind.Arc)	//部分円弧
                                            {
                                                Geometry.Arc2D line3 = (Geometry.Arc2D)figure2D.Figure;
                                                List<Geometry.zDL_Point> lsPoint = null;
                                                // The callee fills the list; the first crossing it
                                                // lists is used, with no further choice among
                                                // several crossings.
                                                Geometry.zDLCAD.Cross.LineToArc(ref line2D, ref line3, ref lsPoint);
                                                if (lsPoint.Count == 0) continue;
                                                pointHit = lsPoint[0];
                                                blnHit = true;
                                                break;
                                            }
                                            else if (figure2D.Kind == Enums.Figure2DKind.EllipseArc)		//部分楕円
                                            {
                                                Geometry.zDL_EllipseArc line3 = (Geometry.zDL_EllipseArc)figure2D.Figure;
                                                List<Geometry.zDL_Point> lsPoint_El = null;
                                                // Same handling as the arc case: the first listed
                                                // crossing with the ellipse arc wins.
                                                Geometry.zDLCAD.Cross.LineToEllipseArc(ref line2D, ref line3, ref lsPoint_El);
                                                if (lsPoint_El.Count == 0) continue;
                                                pointHit = lsPoint_El[0];
                                                blnHit = true;
                                                break;
                                            }
                                        }
                                    }
                                    if (blnHit == true)
                                    {
                                        // The 2D hit is given Z = 0 on the plate part's plane and
                                        // mapped back to 3D model coordinates, which ends the
                                        // method.
                                        rusrPos.X = pointHit.X;
                                        rusrPos.Y = pointHit.Y;
                                        rusrPos.Z = 0;
                                        affineX.ConvertDirectInverse(ref rusrPos);
                                        return;
                                    }
                                }
                            }
                        }
                    }
                }
                // Fallback: uses the member's own coordinates even if c was switched to the first
                // part's, and crosses the upper front edge (FrameLU to FrameRU at the chosen end)
                // with the plane through pointC having normal pointN.
                Types.MaterialCoord core = (Types.MaterialCoord)vobjMaterial.Coord;
                Geometry.zDL_3DLine line3D;
                if (venmEdge == Enums.MaterialEdge.Start)
                {
                    line3D = new Geometry.zDL_3DLine(ref core.FrameLU.Ps, ref core.FrameRU.Ps);
                }
                else
                {
                    line3D = new Geometry.zDL_3DLine(ref core.FrameLU.Pe, ref core.FrameRU.Pe);
                }
                Geometry.zDLPlane3D plane = new Geometry.zDLPlane3D();
                plane.CalcPlaneVector(ref pointN, ref pointC);
                rusrPos = new Geometry.zDL_3DPoint();
                // The value 0.001 is passed as the tolerance of the plane–line intersection;
                // rusrPos is reset first, so it holds a defined point either way.
                plane.CrossPlaneToLine(ref line3D, ref rusrPos, 0.001);
            }
        }
        //マテリアルの対となるフランジ底位置（XYZ）
        public void Get_MaterialGirderBottomPos(zLNSFDLiner.Types.Material vobjMaterial, zLNSFDLiner.Enums.MaterialEdge venmEdge, out Geometry.zDL_3DPoint rusrPos)
        {
            // Works like Get_MaterialGirderTopPos, but with the lower frame lines LD and RD in
            // place of LU and RU, and the lower flange plate.
            Geometry.zDL_3DPoint pointN = new Geometry.zDL_3DPoint();
            if (vobjMaterial.LineKind == Enums.MaterialCoordKind.Arch)
            {
                Types.MaterialCoordArch c = (Types.MaterialCoordArch)vobjMaterial.Coord;
                Geometry.Arc3D objCore3DArc = new Geometry.Arc3D(ref c.Core);

                // The core arc copy is projected onto the lower frame's plane when FrameLD and
                // FrameRD share a centre; otherwise its ends are shifted by the difference to
                // FrameLD's radius.
                if (Geometry.zDL_3DPoint.Comp(ref c.FrameLD.Pc, ref c.FrameRD.Pc))
                {
                    Geometry.zDLPlane3D objPlane = new Geometry.zDLPlane3D();
                    objPlane.CalcPlaneVector(ref c.FrameLD.Vector, ref c.FrameLD.Pc);
                    objPlane.CrossPoint(ref c.Core.Pc, ref objCore3DArc.Pc);
                    objPlane.CrossPoint(ref c.Core.Ps, ref objCore3DArc.Ps);
                    objPlane.CrossPoint(ref c.Core.Pe, ref objCore3DArc.Pe);
                }
                else if (!Geometry.zDLCAD.Comp.Dbl(objCore3DArc.R, c.FrameLD.R))
                {
                    double Hosei = c.FrameLD.R - objCore3DArc.R;
                    Geometry.zDL_3DPoint[] pointH = new Geometry.zDL_3DPoint[2];
                    Geometry.Geometry3D.Move.PointOnLineH(-Hosei, ref objCore3DArc.Ps, ref objCore3DArc.Pc, ref pointH[0]);
                    Geometry.Geometry3D.Move.PointOnLineH(-Hosei, ref objCore3DArc.Pe, ref objCore3DArc.Pc, ref pointH[1]);
                    objCore3DArc.Ps = pointH[0];
                    objCore3DArc.Pe = pointH[1];
                }

                if (venmEdge == Enums.MaterialEdge.Start)
                {
                    // Start plane through FrameLD.Ps, with its normal from the lower-left,
                    // lower-right and upper-left start corners.
                    Geometry.zDL_3DPoint pointP = c.FrameLD.Ps;
                    Geometry.Geometry3D.Vector.NormalLineUnit(ref c.FrameLD.Ps, ref c.FrameRD.Ps, ref c.FrameLU.Ps, ref pointN);
                    Types.MaterialCoordArch.Cross_PlaneToArc(ref objCore3DArc, ref pointP, ref pointN, venmEdge, out rusrPos);
                }
                else
                {
                    // End plane through FrameRD.Pe, with its normal from RD, LD, RU end corners.
                    Geometry.zDL_3DPoint pointP = c.FrameRD.Pe;
                    Geometry.Geometry3D.Vector.NormalLineUnit(ref c.FrameRD.Pe, ref c.FrameLD.Pe, ref c.FrameRU.Pe, ref pointN);
                    Types.MaterialCoordArch.Cross_PlaneToArc(ref objCore3DArc, ref pointP, ref pointN, venmEdge, out rusrPos);
                }
            }
            else
            {
                Geometry.zDL_3DPoint pointC;
                Types.MaterialCoord c = (Types.MaterialCoord)vobjMaterial.Coord;
                pointC = c.Core.Ps;

                // Same left-side normal as the top case, from the lower-left line and the
                // upper-left start corner.
                Geometry.Geometry3D.Vector.NormalLineUnit(ref c.FrameLD.Ps, ref c.FrameLD.Pe, ref c.FrameLU.Ps, ref pointN); //安全な求め方ではない

                if (vobjMaterial.Pair == SteelFrame.BarModel.BarEnums.Pair.JIS
                    && !Geometry.zDLCAD.Comp.DEG(vobjMaterial.Parts[0].SB_Tilt, 0))
                {
                    c = (Types.MaterialCoord)vobjMaterial.Parts[0].Coord;
                    Geometry.Geometry3D.MidPos.Line(ref c.FrameLD.Ps, ref c.FrameRD.Ps, ref pointC);
                }

                //2Dデータから求める
                Types.MaterialConnect conMat;
                if (vobjMaterial.Pair == SteelFrame.BarModel.BarEnums.Pair.JIS 
                    && (vobjMaterial.Set == Enums.MaterialSet.VerticalUpLeft || vobjMaterial.Set == Enums.MaterialSet.VerticalUpRight || vobjMaterial.Set == Enums.MaterialSet.VerticalDownLeft || vobjMaterial.Set == Enums.MaterialSet.VerticalDownRight))
                {
                    if (venmEdge == Enums.MaterialEdge.Start)
                    {
                        conMat = vobjMaterial.LF;
                    }
                    else
                    {
                        conMat = vobjMaterial.RG;
                    }
                    if (conMat.EdgeID == 0)
                    {
                        Types.Plate plate = null;
                        Types.MaterialParts part = vobjMaterial.Parts[0];
                        for (int i = 0; i < part.Plate.Count; i++)
                        {
                            // Only the first lower-flange plate of the first part is searched.
                            if (part.Plate[i].Kind == Enums.PlateKind.Material_FlgDn)
                            {
                                plate = part.Plate[i];
                                break;
                            }
                        }
                        if (plate != null)
                        {
                            HashSet<Enums.Figure2DSideKind2> hashKind = new HashSet<Enums.Figure2DSideKind2>();
                            // The side kinds chosen here match those of the top method: tops at
                            // the start, bottoms at the end.
                            if (venmEdge == Enums.MaterialEdge.Start)
                            {
                                hashKind.Add(Enums.Figure2DSideKind2.LowerFlange_Top);
                                hashKind.Add(Enums.Figure2DSideKind2.UpperFlange_Top);
                            }
                            else
                            {
                                hashKind.Add(Enums.Figure2DSideKind2.LowerFlange_Bottom);
                                hashKind.Add(Enums.Figure2DSideKind2.UpperFlange_Bottom);
                            }
                            Types.PlateParts plateParts = null;
                            for (int i = 0; i < plate.Parts.Count; i++)
                            {
                                for (int j = 0; j < plate.Parts[i].Figure.Count; j++)
                                {
                                    Types.Figure2D figure = plate.Parts[i].Figure[j];
                                    if (figure.SideInfo != null && hashKind.Contains(figure.SideKind))
                                    {
                                        plateParts = plate.Parts[i];
                                        break;
                                    }
                                }
                                if (plateParts != null)
                                {
                                    break;
                                }
                            }
                            if (plateParts != null)
                            {
                                plateParts.Get_Affine3D(out Geometry.zDLAffine3D affineX);
                                affineX.CreateInverseMatrix();
                                Geometry.zDL_Line line2D = new Geometry.zDL_Line();
                                Geometry.zDL_3DPoint pointP = plateParts.Pos3D[0];
                                Geometry.zDL_3DPoint pointPlateN = new Geometry.zDL_3DPoint();
                                Geometry.Geometry3D.Vector.NormalLineUnit(ref plateParts.Pos3D[0], ref plateParts.Pos3D[1], ref plateParts.Pos3D[2], ref pointPlateN);
                                Geometry.zDL_3DLine line = default(Geometry.zDL_3DLine);
                                // Same plane–plane intersection as in the top method; a false
                                // result sends control to the fallback.
                                bool bln = Geometry.Geometry3D.Cross.PlaneToPlane(ref pointC, ref pointN, ref pointP, ref pointPlateN, ref line);
                                if (bln == true)
                                {
                                    line.Transform_Affine3D(ref affineX);
                                    Geometry.Geometry3D.Conv.Point3DTo2D(ref line.Ps, Geometry.Geometry3D.enm.ConvPlane.XY, ref line2D.Ps);
                                    Geometry.Geometry3D.Conv.Point3DTo2D(ref line.Pe, Geometry.Geometry3D.enm.ConvPlane.XY, ref line2D.Pe);

                                    bool blnHit = false;
                                    Geometry.zDL_Point pointHit = new Geometry.zDL_Point();
                                    for (int i = 0; i < plateParts.Figure.Count; i++)
                                    {
                                        Types.Figure2D figure2D = plateParts.Figure[i];
                                        if (hashKind.Contains(figure2D.SideKind) && figure2D.SideInfo != null)
                                        {
                                            if (figure2D.Kind == Enums.Figure2DKind.Line)		//直線
                                            {
                                                Geometry.zDL_Line line3 = (Geometry.zDL_Line)figure2D.Figure;
                                                bool bln2 = Geometry.zDLCAD.Cross.LineToLine(ref line2D, ref line3, ref pointHit);
                                                if (bln2 == false) continue;
                                                bln2 = Geometry.zDLCAD.Check.PointOnLine2(ref pointHit, ref line3);
                                                if (bln2 == true)
                                                {
                                                    blnHit = true;
                                                    break;
                                                }
                                            }
                                            else if (figure2D.Kind == Enums.Figure2DKind.Arc)	//部分円弧
                                            {
                                                Geometry.Arc2D line3 = (Geometry.Arc2D)figure2D.Figure;
                                                List<Geometry.zDL_Point> lsPoint = null;
                                                Geometry.zDLCAD.Cross.LineToArc(ref line2D, ref line3, ref lsPoint);
                                                if (lsPoint.Count == 0) continue;
                                                pointHit = lsPoint[0];
                                                blnHit = true;
                                                break;
                                            }
                                            else if (figure2D.Kind == Enums.Figure2DKind.EllipseArc)		//部分楕円
                                            {
                                                Geometry.zDL_EllipseArc line3 = (Geometry.zDL_EllipseArc)figure2D.Figure;
                                                List<Geometry.zDL_Point> lsPoint_El = null;
                                                Geometry.zDLCAD.Cross.LineToEllipseArc(ref line2D, ref line3, ref lsPoint_El);
                                                if (lsPoint_El.Count == 0) continue;
                                                pointHit = lsPoint_El[0];
                                                blnHit = true;
                                                break;
                                            }
                                        }
                                    }
                                    if (blnHit == true)
                                    {
                                        rusrPos.X = pointHit.X;
                                        rusrPos.Y = pointHit.Y;
                                        rusrPos.Z = 0;
                                        // Maps the 2D hit, with Z = 0, back into 3D through the
                                        // plate part's transform and returns.
                                        affineX.ConvertDirectInverse(ref rusrPos);
                                        return;
                                    }
                                }
                            }
                        }
                    }
                }

                // Fallback crosses the lower front edge (FrameLD to FrameRD at the chosen end)
                // with the plane through pointC.
                Types.MaterialCoord core = (Types.MaterialCoord)vobjMaterial.Coord;
                Geometry.zDL_3DLine line3D;
                if (venmEdge == Enums.MaterialEdge.Start)
                {
                    line3D = new Geometry.zDL_3DLine(ref core.FrameLD.Ps, ref core.FrameRD.Ps);
                }
                else
                {
                    line3D = new Geometry.zDL_3DLine(ref core.FrameLD.Pe, ref core.FrameRD.Pe);
                }
                Geometry.zDLPlane3D plane = new Geometry.zDLPlane3D();
                plane.CalcPlaneVector(ref pointN, ref pointC);
                rusrPos = new Geometry.zDL_3DPoint();
                plane.CrossPlaneToLine(ref line3D, ref rusrPos, 0.001);
            }
        }

        //JISタイプのブレーストが存在するかどうか
        public bool Check_JISBrace(zLNSFDLiner.Types.Material vobjMaterial)
        {
            // Any member not paired as JIS returns false before its bar-model data is looked up.
            if (vobjMaterial.Pair != SteelFrame.BarModel.BarEnums.Pair.JIS) return false;
            SteelFrame.BarModel.BarTypes.Material bzmat;
            // The bar-model material is looked up from the first part's BzMatID; the method is
            // true only when its shape is BR.
            Get_BzMaterial(vobjMaterial.Parts[0].BzMatID, out bzmat);
            if (bzmat.Shape != SteelFrame.BarModel.BarEnums.Shape.BR) return false;
            return true;
        }

        //リップフィラーのマテリアルの位置がマテリアルの外側にあるかどうか
        //マテリアルの回りにリップフィラーが配置されていないとfalseになる
        //リップフィラーで切欠かれて、図面データが不正な部分に配置されると、falseになる
        public bool Check_RipFiller_MatPosOutside(Enums.DataType venmDataType, int vintDataID, int vintPlateNo)
        {
            //リップフィラーが表示されているかどうかを求める
            //リップフィラーの表示位置がマテリアルの表示位置の内外どちらにあるかを求める

            Types.JointBase joint = null;
            // intMatID and conRipFiller stay 0 and null unless a connection face with the given
            // plate number is found below.
            int intMatID = 0;
            Types.JointRipFillerConnectFace conRipFiller = null;
            // Each joint type keeps rip filler faces per connected side; the plate number is
            // matched against DataNo to find the side and the member ID attached to it.
            switch (venmDataType)
            {
                case Enums.DataType.JointI:		//I型継手
                    {
                        Get_JointI(Enums.IDKind.ID, vintDataID, out Types.JointI t);
                        joint = t;
                        for (int i = 0; i < t.ConFace_RipFillerLF.Count; i++)		//フランジの図面データを探す
                        {
                            if (t.ConFace_RipFillerLF[i].DataNo == vintPlateNo)
                            {
                                intMatID = t.ConLF.ID;
                                conRipFiller = t.ConFace_RipFillerLF[i];
                                break;
                            }
                        }
                        if (conRipFiller == null)
                        {
                            for (int i = 0; i < t.ConFace_RipFillerRG.Count; i++)		//フランジの図面データを探す
                            {
                                if (t.ConFace_RipFillerRG[i].DataNo == vintPlateNo)
                                {
                                    intMatID = t.ConRG.ID;
                                    conRipFiller = t.ConFace_RipFillerRG[i];
                                    break;
                                }
                            }
                        }
                        break;
                    }
                case Enums.DataType.JointT:		//T型継手
                    {
                        Get_JointT(Enums.IDKind.ID, vintDataID, out Types.JointT t);
                        joint = t;
                        for (int i = 0; i < t.ConFace_RipFillerMain.Count; i++)		//フランジの図面データを探す
                        {
                            if (t.ConFace_RipFillerMain[i].DataNo == vintPlateNo)
                            {
                                // On a T joint, a match on the main side whose connection is not a
                                // member stops the search there, leaving conRipFiller null, and
                                // the sub side is then searched.
                                if (t.ConMain.Type != Enums.DataType.Material) break;
                                intMatID = t.ConMain.ID;
                                conRipFiller = t.ConFace_RipFillerMain[i];
                                break;
                            }
                        }
                        if (conRipFiller == null)
                        {
                            for (int i = 0; i < t.ConFace_RipFillerSub.Count; i++)		//フランジの図面データを探す
                            {
                                if (t.ConFace_RipFillerSub[i].DataNo == vintPlateNo)
                                {
                                    intMatID = t.ConSub.ID;
                                    conRipFiller = t.ConFace_RipFillerSub[i];
                                    break;
                                }
                            }
                        }
                        break;
                    }
                case Enums.DataType.JointSup:		//ソケット型継手
                    {
                        Get_JointSup(Enums.IDKind.ID, vintDataID, out Types.JointSup t);
                        joint = t;
                        for (int i = 0; i < t.ConFace_RipFillerSub.Count; i++)		//フランジの図面データを探す
                        {
                            if (t.ConFace_RipFillerSub[i].DataNo == vintPlateNo)
                            {
                                // A socket joint only has rip filler faces on its sub side, with
                                // the member ID stored directly in ConSubID.
                                intMatID = t.ConSubID;
                                conRipFiller = t.ConFace_RipFillerSub[i];
                                break;
                            }
                        }
                        break;
                    }
                // Other data types find no joint and so end in the early return below.
                default:
                    break;
            }
            // Without a joint or a matching rip filler face there is nothing to place, and the
            // method returns true.
            if (joint == null || conRipFiller == null) return true;

            Geometry.zDL_3DPoint pntRipFillerPos;
            {	//リップフィラーの位置を求める
                pntRipFillerPos = new Geometry.zDL_3DPoint();
                // vintPlateNo is used directly as an index into the joint's plate list, and only
                // the plate's first part is placed.
                Types.Plate objPlate = joint.Plate[vintPlateNo];
                Types.PlateParts objPlateParts = objPlate.Parts[0];
                objPlateParts.Get_Affine3D(out Geometry.zDLAffine3D objAffine);
                objAffine.CreateInverseMatrix();
                // dblThick holds the Z offsets of the front and back faces relative to the plate's
                // reference plane, set by which face the basis refers to.
                double[] dblThick = { 0, 0 };//板厚（０：表面、1：裏面）
                {
                    switch (objPlate.Basis)
                    {
                        // Center basis: a 12 mm plate gives +6 and -6, so the midpoint Z is 0.
                        case Enums.PlateBasis.Center:
                            dblThick[0] = objPlate.Thick / 2;
                            dblThick[1] = -objPlate.Thick / 2;
                            break;
                        // Bottom basis: a 12 mm plate gives 12 and 0; a BasisShift of 2 makes them
                        // 10 and -2, so the midpoint Z is 4.
                        case Enums.PlateBasis.Bottom:
                            dblThick[0] = objPlate.Thick;
                            if (!Geometry.zDLCAD.Comp.Dbl(objPlate.BasisShift, 0))
                            {
                                dblThick[0] -= objPlate.BasisShift;
                                dblThick[1] -= objPlate.BasisShift;
                            }
                            break;
                        // Top basis: a 12 mm plate gives 0 and -12, then both move up by any
                        // BasisShift; an unknown basis leaves both at 0.
                        case Enums.PlateBasis.Top:
                            dblThick[1] = -objPlate.Thick;
                            if (!Geometry.zDLCAD.Comp.Dbl(objPlate.BasisShift, 0))
                            {
                                dblThick[0] += objPlate.BasisShift;
                                dblThick[1] += objPlate.BasisShift;
                            }
                            break;
                        default:
                            break;
                    }
                }
                Geometry.zDL_Point pointGrv = Geometry.zDL_Point.Zero;
                // The plan position is the mean of the point Get_EdgePoint returns for each
                // outline figure; for example, points (0,0), (100,0) and (50,90) give (50,30).
                for (int i = 0; i < objPlateParts.Figure.Count; i++)	//全図形の重心を求めて、その図面Ｚ位置に配置されていると判定する
                {
                    objPlateParts.Figure[i].Get_EdgePoint(true, out Geometry.zDL_Point objPoint);
                    pointGrv.X += objPoint.X;
                    pointGrv.Y += objPoint.Y;
                }
                pointGrv.X /= objPlateParts.Figure.Count;
                pointGrv.Y /= objPlateParts.Figure.Count;
                pntRipFillerPos.X = pointGrv.X;
                pntRipFillerPos.Y = pointGrv.Y;
                // Z is the middle of the two faces; the resulting local point is mapped into 3D
                // through the plate part's transform.
                pntRipFillerPos.Z = (dblThick[0] + dblThick[1]) / 2;
                objAffine.ConvertDirectInverse(ref pntRipFillerPos);
            }
            //マテリアルと対比する
            Get_Material(Enums.IDKind.ID, intMatID, out Types.Material objMaterial);
            // Only straight members are tested against their faces; for any other line kind the
            // method ends with true.
            if (objMaterial.LineKind == Enums.MaterialCoordKind.Straight)
            {
                //マテリアルの各面を求める
                Types.MaterialCoord objCoord = (Types.MaterialCoord)objMaterial.Coord;

                //マテリアルの平面を求める
                Geometry.zDLPlane3D[] objPlane = new Geometry.zDLPlane3D[4];
                objPlane[0] = new Geometry.zDLPlane3D();
                // Each side plane is built from three frame corners, following the order of
                // corners given for each face.
                objPlane[0].CalcPlane(ref objCoord.FrameRD.Pe, ref objCoord.FrameRD.Ps, ref objCoord.FrameRU.Pe);		//右面
                objPlane[1] = new Geometry.zDLPlane3D();
                objPlane[1].CalcPlane(ref objCoord.FrameLU.Ps, ref objCoord.FrameLU.Pe, ref objCoord.FrameRU.Ps);		//上面
                objPlane[2] = new Geometry.zDLPlane3D();
                objPlane[2].CalcPlane(ref objCoord.FrameLD.Ps, ref objCoord.FrameLD.Pe, ref objCoord.FrameLU.Ps);		//左面
                objPlane[3] = new Geometry.zDLPlane3D();
                objPlane[3].CalcPlane(ref objCoord.FrameRD.Ps, ref objCoord.FrameRD.Pe, ref objCoord.FrameLD.Ps);		//下面

                //マテリアルの各面の位置関係を調べる
                for (int i = 0; i < objPlane.Length; i++)
                {
                    // Returns true as soon as the rip filler point is not on the Outside side of
                    // one face plane; false is returned only when it is Outside relative to all
                    // four.
                    Geometry.zDLPlane3D.enm.PosKind kind = objPlane[i].Chk_RelationPoint(ref pntRipFillerPos);
                    if (kind != Geometry.zDLPlane3D.enm.PosKind.Outside)
                    {
                        return true;
                    }
                }
                return false;
            }
            else if (objMaterial.LineKind == Enums.MaterialCoordKind.Arch)
            {
                //マテリアルの各面を求める
                Types.MaterialCoordArch objCoord = (Types.MaterialCoordArch)objMaterial.Coord;

                //マテリアルの平面を求める
                Geometry.zDLPlane3D objPlane = new Geometry.zDLPlane3D();
                // For a curved member a plane is built from the core arc's vector and centre, and
                // the method then returns true.
                objPlane.CalcPlaneVector(ref objCoord.Core.Vector, ref objCoord.Core.Pc);
            }

            return true;
        }

        //図面継手の図面形状IDから、図面部品とその面番号を返す
        public bool Get_ConFace_JointT(int vintMaterialID, int vintJointTID, out byte rbytPartsNo, out byte rbytFaceNo)
        {
            // Defaults of part 0 and face 1 are set first, so the outputs hold them whenever the
            // method returns false early.
            rbytPartsNo = 0;
            rbytFaceNo = 1;
            bool bln = Get_JointT(Enums.IDKind.ID, vintJointTID, out Types.JointT objJointT);
            if (bln == false) return false;

            List<Types.Plate> lsPlate = new List<Types.Plate>();
            // Welded T joints, manual or automatic, collect every plate of the sub member's parts;
            // other kinds collect only the joint's own gusset, brace sheet, ready brace sheet and
            // corner piece plates.
            if (objJointT.Kind == Enums.JointTKind.Weld || objJointT.Kind == Enums.JointTKind.WeldAuto)
            {
                bln = Get_Material(Enums.IDKind.ID, objJointT.ConSub.ID, out Types.Material objMat);
                if (bln == false) return false;
                for (int i = 0; i < objMat.Parts.Count; i++)
                {
                    for (int j = 0; j < objMat.Parts[i].Plate.Count; j++)
                    {
                        lsPlate.Add(objMat.Parts[i].Plate[j]);
                    }
                }
                // A welded sub member with no plates takes the face stored on its connected end,
                // LF for the start and RG for the end, without any length test.
                if (lsPlate.Count == 0)
                {
                    if (objJointT.ConSub.Edge == Enums.MaterialEdge.Start)
                    {//マテリアルの左端XYを面とする
                        rbytPartsNo = objMat.LF.PartsNo;
                        rbytFaceNo = objMat.LF.FaceNo;
                    }
                    else
                    {//マテリアルの右端XYを面とする
                        rbytPartsNo = objMat.RG.PartsNo;
                        rbytFaceNo = objMat.RG.FaceNo;
                    }
                    return true;
                }
            }
            else
            {
                for (int i = 0; i < objJointT.Plate.Count; i++)
                {
                    Types.Plate plate = objJointT.Plate[i];
                    if (plate.Kind == Enums.PlateKind.Gusset || plate.Kind == Enums.PlateKind.Brace_Sheet || plate.Kind == Enums.PlateKind.ReadyBraceSheet || plate.Kind == Enums.PlateKind.PieceCorner)
                    {
                        lsPlate.Add(plate);
                    }
                }
            }

            //指定マテリアルと接している面について、それらの面の合計長を求め、最長の面を返す
            Dictionary<MaterialTypes.PartsFaceKey, double> dicHitFace = new Dictionary<MaterialTypes.PartsFaceKey, double>();		//図面部品と面番号で集計
            for (int i = 0; i < lsPlate.Count; i++)
            {
                Types.Plate plate = lsPlate[i];
                for (int j = 0; j < plate.Parts.Count; j++)
                {
                    Types.PlateParts parts = plate.Parts[j];
                    for (int k = 0; k < parts.Figure.Count; k++)
                    {
                        Types.Figure2D fig = parts.Figure[k];
                        // Only outline figures whose side information names a member with the
                        // given ID count as contact with that member.
                        if (fig.SideInfo != null && fig.SideInfo.Kind == Enums.DataType.Material && fig.SideInfo.KindID == vintMaterialID)		//■マテリアルがサイドに存在する
                        {
                            Types.Figure2D_SideExMaterial matEx = (Types.Figure2D_SideExMaterial)fig.SideInfo.ExtraInfo;
                            // Only face contacts are summed, and FaceEx values 11, 21, 31 and 41
                            // are left out of the face grouping.
                            if (matEx.ConKind == Enums.PlateConMatKind.Face && matEx.FaceEx != 11 && matEx.FaceEx != 21 && matEx.FaceEx != 31 && matEx.FaceEx != 41)		//マテリアル面集約を考慮
                            {
                                MaterialTypes.PartsFaceKey key = new MaterialTypes.PartsFaceKey(matEx.PartsNo, matEx.FaceNo);
                                // Lengths add up per part and face pair; for example two 50 mm
                                // edges on (part 0, face 2) give 100 mm for that key.
                                if (dicHitFace.TryGetValue(key, out double dblLength) == false)
                                {
                                    dicHitFace.Add(key, fig.GetLength());
                                }
                                else
                                {
                                    dblLength += fig.GetLength();
                                    dicHitFace[key] = dblLength;
                                }
                            }
                        }
                    }
                }
            }
            // No matching contact figures means there is no face to report, so the method returns
            // false with the default outputs.
            if (dicHitFace.Count == 0) return false;		//指定マテリアルと接している部材がない

            double dblMaxLength = 0;
            foreach (var fig in dicHitFace)
            {
                // The strict comparison keeps the first longest entry met in enumeration; with
                // (0,2) at 150 and (1,3) at 120 the result is part 0, face 2, and if every total
                // is 0 the defaults stay.
                if (dblMaxLength < fig.Value)
                {
                    rbytPartsNo = fig.Key.PartsNo;
                    rbytFaceNo = fig.Key.FaceNo;
                    dblMaxLength = fig.Value;
                }
            }
            return true;
        }
    }
}
