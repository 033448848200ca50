/*
 * Builds two-dimensional line data for a side view of a member's flange and web plates and writes
 * it into a drawing document. GenerateSideOutlines ranks candidate line chains by X, writes the
 * leftmost and rightmost as outlines with optional closing lines, and records every returned
 * document ID in the post material. For joint cuts, the opposite flange plate is reworked by the
 * liner, its cut ranges come from FindFlangeRanges and its 3D positions from MakePlateNo3D, and
 * each cut segment is projected onto a frame face and mapped to 2D through an affine transform.
 * Thickness lines are made by finding, with FindAdjacentOutlineIndex, the outline segment next to
 * a cut and joining the matching endpoints in the two position groups. All data moves through ref
 * and out parameters, and these methods read or write no class fields.
 */
using System;
using System.Collections.Generic;


namespace LN
{
    public partial class zLNDrawMaterial
    {
        /// <summary>
        /// Filters the thick figures to one part if requested, picks the line chain whose first
        /// start X is smallest as the left outline and the one whose start X is largest as the
        /// right, writes both with the solid header, optionally joins their ends, and then builds
        /// width lines. Because thickFigures is passed by ref, the part filter replaces the
        /// caller's MatThickFig list, not only a local copy.
        /// </summary>
        private static void GenerateSideOutlines(ref List<byte> widthKinds, ref DrawInfo.MatThickFigureSet thickFigures, ref DrawTypes.DrawSidePostMat postMat, ref SteelFrame.DrawingDocument document)
        {
            // A new ID list is made on every call, so IDs from an earlier call on the same postMat
            // are dropped, not accumulated.
            postMat.outDataID = new List<int>();
            // -1 means no part filter; any other value keeps only figures whose PartsNo matches
            // it.
            if (postMat.DrawPartsNo != -1)
            {
                List<DrawInfo.ThickFigure> partFigures = new List<DrawInfo.ThickFigure>();
                for (int index = 0; index < thickFigures.MatThickFig.Count; index++)
                {
                    DrawInfo.ThickFigure thickFigure = thickFigures.MatThickFig[index];
                    if (thickFigure.PartsNo == postMat.DrawPartsNo)
                    {
                        partFigures.Add(thickFigure);
                    }
                }
                // The filtered list replaces MatThickFig for everything that follows, including
                // BuildWidthLines at the end.
                thickFigures.MatThickFig = partFigures;
            }
            List<zLNSFDLiner.Types.Figure2D> leftFigures = new List<zLNSFDLiner.Types.Figure2D>();
            List<zLNSFDLiner.Types.Figure2D> rightFigures = new List<zLNSFDLiner.Types.Figure2D>();
            // Sentinel extremes, so the first candidate chain sets both minX and maxX; with only
            // one candidate it becomes both the left and the right outline.
            double minX = double.MaxValue;
            double maxX = double.MinValue;
            for (int index = 0; index < thickFigures.MatThickFig.Count; index++)
            {
                DrawInfo.ThickFigure thickFigure = thickFigures.MatThickFig[index];
                // Only upper flange, lower flange and web plates take part; other plate kinds are
                // skipped.
                if (thickFigure.PlateKind == zLNSFDLiner.Enums.PlateKind.Material_FlgUp || thickFigure.PlateKind == zLNSFDLiner.Enums.PlateKind.Material_FlgDn || thickFigure.PlateKind == zLNSFDLiner.Enums.PlateKind.Material_Web)
                {
                    // Kind 0 figures hold both sides in Fig1, which is split into two index
                    // ranges; other kinds hold one side in Fig1 and the other in Fig2.
                    if (thickFigure.Kind == 0)
                    {
                        int[] firstRange;
                        int[] secondRange;
                        if (thickFigure.PlateKind == zLNSFDLiner.Enums.PlateKind.Material_Web)
                        {
                            int[] firstEdge;
                            int[] secondEdge;
                            List<int[]> firstSides;
                            List<int[]> secondSides;
                            // Only the two outer ranges are used here; the edge and side outputs
                            // of both range finders are discarded.
                            FindWebRanges(ref thickFigure.Fig1, out firstRange, out secondRange, out firstEdge, out secondEdge, out firstSides, out secondSides);
                        }
                        else
                        {
                            int[] firstEdge;
                            int[] secondEdge;
                            int[] firstCut;
                            int[] secondCut;
                            List<int[]> sideCuts;
                            FindFlangeRanges(ref thickFigure.Fig1, out firstRange, out secondRange, out firstEdge, out secondEdge, out firstCut, out secondCut, out sideCuts);
                        }
                        // Pass 0 takes the first range and pass 1 the second; a range whose start
                        // or end is -1 was not found and is skipped.
                        for (int i = 0; i < 2; i++)
                        {
                            int startIndex;
                            int endIndex;
                            if (i == 0)
                            {
                                startIndex = firstRange[0];
                                endIndex = firstRange[1];
                            }
                            else
                            {
                                startIndex = secondRange[0];
                                endIndex = secondRange[1];
                            }
                            if (startIndex != -1 && endIndex != -1)
                            {
                                List<zLNSFDLiner.Types.Figure2D> lineFigures = new List<zLNSFDLiner.Types.Figure2D>();
                                // The range is inclusive, and only straight lines are kept, so
                                // arcs inside it are dropped from the chain and the later cast to
                                // zDL_Line holds.
                                for (int j = startIndex; j <= endIndex; j++)
                                {
                                    zLNSFDLiner.Types.Figure2D figure2D = thickFigure.Fig1[j];
                                    if (figure2D.Kind == zLNSFDLiner.Enums.Figure2DKind.Line)
                                    {
                                        lineFigures.Add(figure2D);
                                    }
                                }
                                if (lineFigures.Count != 0)
                                {
                                    Geometry.zDL_Point startPoint;
                                    // Start of the first line and end of the last line give the
                                    // chain's overall direction.
                                    lineFigures[0].Get_EdgePoint(true, out startPoint);
                                    Geometry.zDL_Point endPoint;
                                    lineFigures[lineFigures.Count - 1].Get_EdgePoint(false, out endPoint);
                                    // Orients each chain from low Y to high Y by reversing both
                                    // the list order and each line's own direction, so index 0 is
                                    // the low-Y end and the closing lines below join matching
                                    // ends. Example: a chain running from (0,100) down to (0,0)
                                    // becomes one running from (0,0) up to (0,100).
                                    if (startPoint.Y > endPoint.Y)
                                    {
                                        lineFigures.Reverse();
                                        for (int k = 0; k < lineFigures.Count; k++)
                                        {
                                            lineFigures[k].ReverseSE();
                                        }
                                    }
                                    // The chain is ranked by the start X of its first line after
                                    // orientation; a later chain replaces the current one only
                                    // when strictly smaller (left) or strictly larger (right).
                                    // Example: chains starting at X 10 and X 50 give left = the X
                                    // 10 chain, right = the X 50 chain.
                                    Geometry.zDL_Line firstLine = (Geometry.zDL_Line)lineFigures[0].Figure;
                                    if (minX > firstLine.Ps.X)
                                    {
                                        minX = firstLine.Ps.X;
                                        leftFigures = lineFigures;
                                    }
                                    if (maxX < firstLine.Ps.X)
                                    {
                                        maxX = firstLine.Ps.X;
                                        rightFigures = lineFigures;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // For the other kinds, Fig1 and Fig2 are each a whole candidate chain,
                        // taken as stored with no reordering and no removal of non-line figures.
                        for (int side = 0; side < 2; side++)
                        {
                            List<zLNSFDLiner.Types.Figure2D> sideFigures;
                            if (side == 0)
                            {
                                sideFigures = thickFigure.Fig1;
                            }
                            else
                            {
                                sideFigures = thickFigure.Fig2;
                            }
                            if (sideFigures.Count != 0)
                            {
                                // Only the first line of a side decides its ranking; the scan of
                                // that side stops after it whether or not it became an extreme.
                                for (int j = 0; j < sideFigures.Count; j++)
                                {
                                    zLNSFDLiner.Types.Figure2D figure = sideFigures[j];
                                    if (figure.Kind == zLNSFDLiner.Enums.Figure2DKind.Line)
                                    {
                                        Geometry.zDL_Line line = (Geometry.zDL_Line)figure.Figure;
                                        if (minX > line.Ps.X)
                                        {
                                            minX = line.Ps.X;
                                            leftFigures = sideFigures;
                                        }
                                        // Equal X does not replace the right chain, and the break
                                        // also ends the scan of this side.
                                        if (maxX >= line.Ps.X)
                                        {
                                            break;
                                        }
                                        maxX = line.Ps.X;
                                        rightFigures = sideFigures;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            List<int> ids;
            // Both chains are written even when empty, and their document IDs are appended in
            // left-then-right order.
            WriteFiguresToDocument(ref leftFigures, null, 0, ref postMat.FHeader_Solid, ref document, null, out ids);
            postMat.outDataID.AddRange(ids);
            WriteFiguresToDocument(ref rightFigures, null, 0, ref postMat.FHeader_Solid, ref document, null, out ids);
            postMat.outDataID.AddRange(ids);
            // Closing lines need both chains; each is written as a separate solid line whose ID is
            // appended after the chain IDs.
            if (leftFigures.Count != 0 && rightFigures.Count != 0)
            {
                // LfClose value 1 joins the start points of the two first lines.
                if (postMat.LfClose == 1)
                {
                    SteelFrame.DrawingDocument.DocumentTypes.FLine value = new SteelFrame.DrawingDocument.DocumentTypes.FLine();
                    leftFigures[0].Get_EdgePoint(true, out value.Ps);
                    rightFigures[0].Get_EdgePoint(true, out value.Pe);
                    postMat.outDataID.Add(document.Real.Add(ref postMat.FHeader_Solid, ref value));
                }
                // RgClose value 1 joins the end points of the two last lines.
                if (postMat.RgClose == 1)
                {
                    SteelFrame.DrawingDocument.DocumentTypes.FLine value = new SteelFrame.DrawingDocument.DocumentTypes.FLine();
                    leftFigures[leftFigures.Count - 1].Get_EdgePoint(false, out value.Ps);
                    rightFigures[rightFigures.Count - 1].Get_EdgePoint(false, out value.Pe);
                    postMat.outDataID.Add(document.Real.Add(ref postMat.FHeader_Solid, ref value));
                }
            }
            // Runs after the outlines, so it sees the part-filtered figure set.
            BuildWidthLines(ref widthKinds, ref thickFigures, ref postMat);
        }
        /// <summary>
        /// Projects the joint-cut segments of the flange opposite plateKind onto a face of the
        /// member's frame and returns them as 2D chains: start and end cut chains with marker
        /// indexes, plus one chain per side cut. Start and end outputs stay null if the method
        /// returns before a part with cuts is processed; the side lists are created first and are
        /// never null.
        /// </summary>
        private static void CollectJointCutFigures(zLNSFDLiner.Types.MaterialParts parts, DrawEnums.PlateAddKind addKind, ref zLNSFDLiner.Types.ReflectPlateExtraInfoArgs extraInfoArgs, zLNSFDLiner.Enums.PlateKind plateKind, ref zLNSFDLiner liner, ref Geometry.zDLAffine3D affine, out List<zLNSFDLiner.Types.Figure2D> startFigures, out List<int> startIndexes, out List<zLNSFDLiner.Types.Figure2D> endFigures, out List<int> endIndexes, out List<List<zLNSFDLiner.Types.Figure2D>> sideFigures, out List<List<int>> sideIndexes)
        {
            startFigures = null;
            startIndexes = null;
            endFigures = null;
            endIndexes = null;
            sideFigures = new List<List<zLNSFDLiner.Types.Figure2D>>();
            sideIndexes = new List<List<int>>();
            // Nothing is collected when no plate additions are requested or only non-joint-cut
            // additions are; the outputs keep their initial values.
            if (addKind == DrawEnums.PlateAddKind.None || addKind == DrawEnums.PlateAddKind.All_NonJointCut)
            {
                return;
            }
            if (extraInfoArgs == null)
            {
                return;
            }
            // Finds the first plate of the opposite flange kind: a lower flange for an upper
            // plateKind and an upper flange for a lower one. For any other plateKind nothing
            // matches and the method returns.
            int plateIndex = -1;
            for (int index = 0; index < parts.Plate.Count; index++)
            {
                if ((plateKind == zLNSFDLiner.Enums.PlateKind.Material_FlgUp && parts.Plate[index].Kind == zLNSFDLiner.Enums.PlateKind.Material_FlgDn) || (plateKind == zLNSFDLiner.Enums.PlateKind.Material_FlgDn && parts.Plate[index].Kind == zLNSFDLiner.Enums.PlateKind.Material_FlgUp))
                {
                    plateIndex = index;
                    break;
                }
            }
            if (plateIndex == -1)
            {
                return;
            }
            // The cast requires parts.Coord to hold a MaterialCoord.
            zLNSFDLiner.Types.MaterialCoord materialCoord = (zLNSFDLiner.Types.MaterialCoord)parts.Coord;
            Geometry.zDLPlane3D plane = new Geometry.zDLPlane3D();
            // The plane passes through three frame corner points on plateKind's own side; which
            // three depends on whether the material set is one of the four vertical sets.
            if (plateKind == zLNSFDLiner.Enums.PlateKind.Material_FlgUp)
            {
                if (parts.Set == zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft || parts.Set == zLNSFDLiner.Enums.MaterialSet.VerticalUpRight || parts.Set == zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft || parts.Set == zLNSFDLiner.Enums.MaterialSet.VerticalDownRight)
                {
                    plane.CalcPlane(ref materialCoord.FrameLU.Ps, ref materialCoord.FrameLU.Pe, ref materialCoord.FrameRU.Ps);
                }
                else
                {
                    plane.CalcPlane(ref materialCoord.FrameLU.Ps, ref materialCoord.FrameLD.Ps, ref materialCoord.FrameLD.Pe);
                }
            }
            else if (parts.Set == zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft || parts.Set == zLNSFDLiner.Enums.MaterialSet.VerticalUpRight || parts.Set == zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft || parts.Set == zLNSFDLiner.Enums.MaterialSet.VerticalDownRight)
            {
                plane.CalcPlane(ref materialCoord.FrameLD.Ps, ref materialCoord.FrameLD.Pe, ref materialCoord.FrameRD.Ps);
            }
            else
            {
                plane.CalcPlane(ref materialCoord.FrameRU.Ps, ref materialCoord.FrameRD.Ps, ref materialCoord.FrameRD.Pe);
            }
            // The start direction runs between midpoints of two pairs of Ps corners, chosen by the
            // same vertical-set test; start cut segments are projected along it.
            Geometry.zDL_3DPoint startDirection = default(Geometry.zDL_3DPoint);
            Geometry.zDL_3DLine startAxis = new Geometry.zDL_3DLine();
            if (parts.Set == zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft || parts.Set == zLNSFDLiner.Enums.MaterialSet.VerticalUpRight || parts.Set == zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft || parts.Set == zLNSFDLiner.Enums.MaterialSet.VerticalDownRight)
            {
                Geometry.Geometry3D.MidPos.Line(ref materialCoord.FrameLU.Ps, ref materialCoord.FrameRU.Ps, ref startAxis.Ps);
                Geometry.Geometry3D.MidPos.Line(ref materialCoord.FrameLD.Ps, ref materialCoord.FrameRD.Ps, ref startAxis.Pe);
            }
            else
            {
                Geometry.Geometry3D.MidPos.Line(ref materialCoord.FrameLU.Ps, ref materialCoord.FrameLD.Ps, ref startAxis.Ps);
                Geometry.Geometry3D.MidPos.Line(ref materialCoord.FrameRU.Ps, ref materialCoord.FrameRD.Ps, ref startAxis.Pe);
            }
            Geometry.Geometry3D.Vector.Line(ref startAxis.Ps, ref startAxis.Pe, ref startDirection);
            // Same construction with the Pe corners, for end cut segments.
            Geometry.zDL_3DPoint endDirection = default(Geometry.zDL_3DPoint);
            Geometry.zDL_3DLine endAxis = new Geometry.zDL_3DLine();
            if (parts.Set == zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft || parts.Set == zLNSFDLiner.Enums.MaterialSet.VerticalUpRight || parts.Set == zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft || parts.Set == zLNSFDLiner.Enums.MaterialSet.VerticalDownRight)
            {
                Geometry.Geometry3D.MidPos.Line(ref materialCoord.FrameLU.Pe, ref materialCoord.FrameRU.Pe, ref endAxis.Ps);
                Geometry.Geometry3D.MidPos.Line(ref materialCoord.FrameLD.Pe, ref materialCoord.FrameRD.Pe, ref endAxis.Pe);
            }
            else
            {
                Geometry.Geometry3D.MidPos.Line(ref materialCoord.FrameLU.Pe, ref materialCoord.FrameLD.Pe, ref endAxis.Ps);
                Geometry.Geometry3D.MidPos.Line(ref materialCoord.FrameRU.Pe, ref materialCoord.FrameRD.Pe, ref endAxis.Pe);
            }
            Geometry.Geometry3D.Vector.Line(ref endAxis.Ps, ref endAxis.Pe, ref endDirection);
            // The core direction runs from the core start point to the point CrossPoint gives on
            // the plane; side cuts are projected along it.
            Geometry.zDL_3DPoint coreDirection = default(Geometry.zDL_3DPoint);
            Geometry.zDL_3DLine coreAxis = new Geometry.zDL_3DLine();
            coreAxis.Ps = materialCoord.Core.Ps;
            plane.CrossPoint(ref coreAxis.Ps, ref coreAxis.Pe);
            Geometry.Geometry3D.Vector.Line(ref coreAxis.Ps, ref coreAxis.Pe, ref coreDirection);
            // The reflection works on a new Plate built from the opposite flange and on new args
            // built from extraInfoArgs with ExInfo set to JointCut.
            zLNSFDLiner.Types.Plate plate = new zLNSFDLiner.Types.Plate(parts.Plate[plateIndex]);
            zLNSFDLiner.Types.ReflectPlateExtraInfoArgs reflectPlateExtraInfoArgs = new zLNSFDLiner.Types.ReflectPlateExtraInfoArgs(extraInfoArgs);
            reflectPlateExtraInfoArgs.ExInfo = zLNSFDLiner.Enums.Calc_PlateExInfo.JointCut;
            liner.Reflect_PlateExtraInfo(ref plate, reflectPlateExtraInfoArgs);
            for (int partIndex = 0; partIndex < plate.Parts.Count; partIndex++)
            {
                int[] lfRange;
                int[] rgRange;
                int[] lfEdge;
                int[] rgEdge;
                int[] lfCut;
                int[] rgCut;
                List<int[]> sideCuts;
                // Indices found in the 2D part figure are used directly into posGroup.PartData, so
                // the two sequences must line up entry for entry.
                FindFlangeRanges(ref plate.Parts[partIndex].Figure, out lfRange, out rgRange, out lfEdge, out rgEdge, out lfCut, out rgCut, out sideCuts);
                // A part with no start, end or side cut ends the whole method, not only this part,
                // so later parts are not examined.
                if (lfCut[0] == -1 && rgCut[0] == -1 && sideCuts.Count == 0)
                {
                    return;
                }
                zLNMatDetail3D.Definitions.PosGroup3D posGroup;
                zLNMatDetail3D.Definitions.PosGroup3D posGroup2;
                zLNMatDetail3D.MakePlateNo3D(plate, partIndex, 0.0, out posGroup, out posGroup2, 0);
                // Pass 0 handles the start cut and pass 1 the end cut; each part replaces the
                // start and end lists and their indexes with new ones, so only the last part
                // reached keeps its chains.
                for (int side = 0; side < 2; side++)
                {
                    List<zLNSFDLiner.Types.Figure2D> figures;
                    List<int> indexes;
                    Geometry.zDL_3DPoint direction;
                    if (side == 0)
                    {
                        startFigures = new List<zLNSFDLiner.Types.Figure2D>();
                        figures = startFigures;
                        startIndexes = new List<int>();
                        indexes = startIndexes;
                        direction = startDirection;
                    }
                    else
                    {
                        endFigures = new List<zLNSFDLiner.Types.Figure2D>();
                        figures = endFigures;
                        endIndexes = new List<int>();
                        indexes = endIndexes;
                        // Pass 1 reuses the left-side variables for the right edge and right cut
                        // so the code below serves both ends.
                        lfEdge = rgEdge;
                        lfCut = rgCut;
                        direction = endDirection;
                    }
                    // Only Seg entries in the inclusive cut range are projected; other data types
                    // are skipped.
                    if (lfCut[0] != -1)
                    {
                        for (int i = lfCut[0]; i <= lfCut[1]; i++)
                        {
                            zLNMatDetail3D.Definitions.PosInfo3D posInfo = posGroup.PartData[i];
                            if (posInfo.DataType == SteelFrame.DrawingDocument.DocumentEnums.DataType.Seg)
                            {
                                ProjectLineOntoPlane(ref affine, ref plane, ref direction, posInfo, ref figures);
                            }
                        }
                        if (figures.Count != 0)
                        {
                            // With no edge next to the cut, both chain ends are marked.
                            if (lfEdge[0] == -1)
                            {
                                indexes.Add(0);
                                indexes.Add(figures.Count - 1);
                            }
                            else
                            {
                                // With an edge, only the chain end facing the adjacent outline is
                                // marked: the last figure when the outline follows the range or
                                // none is found, the first when it precedes it.
                                byte adjacentSide;
                                int adjacentIndex;
                                FindAdjacentOutlineIndex(ref lfCut, ref posGroup.PartData, out adjacentSide, out adjacentIndex);
                                if (adjacentSide == 1)
                                {
                                    indexes.Add(figures.Count - 1);
                                }
                                else
                                {
                                    indexes.Add(0);
                                }
                            }
                        }
                    }
                }
                // Side cuts are projected along the core direction, and each non-empty result is
                // added with indexes marking both of its ends, so sideFigures and sideIndexes stay
                // in step.
                for (int m = 0; m < sideCuts.Count; m++)
                {
                    if (sideCuts[m][0] != -1)
                    {
                        List<zLNSFDLiner.Types.Figure2D> cutFigures = new List<zLNSFDLiner.Types.Figure2D>();
                        for (int n = sideCuts[m][0]; n <= sideCuts[m][1]; n++)
                        {
                            zLNMatDetail3D.Definitions.PosInfo3D posInfo2 = posGroup.PartData[n];
                            if (posInfo2.DataType == SteelFrame.DrawingDocument.DocumentEnums.DataType.Seg)
                            {
                                ProjectLineOntoPlane(ref affine, ref plane, ref coreDirection, posInfo2, ref cutFigures);
                            }
                        }
                        if (cutFigures.Count != 0)
                        {
                            sideFigures.Add(cutFigures);
                            sideIndexes.Add(new List<int>
                            {
                                0,
                                cutFigures.Count - 1
                            });
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Maps a 3D segment to a 2D line: each endpoint is carried along direction until it meets
        /// the plane, transformed by affine, and reduced to X and Y with Z dropped. This is a
        /// projection along direction, not necessarily perpendicular to the plane. The line is
        /// appended to figures, which must be non-null.
        /// </summary>
        private static void ProjectLineOntoPlane(ref Geometry.zDLAffine3D affine, ref Geometry.zDLPlane3D plane, ref Geometry.zDL_3DPoint direction, zLNMatDetail3D.Definitions.PosInfo3D posInfo, ref List<zLNSFDLiner.Types.Figure2D> figures)
        {
            Geometry.zDL_3DLine source = (Geometry.zDL_3DLine)posInfo.Data;
            Geometry.zDL_3DLine ray = new Geometry.zDL_3DLine();
            // The ray starts at the segment's start point and points along direction.
            ray.Ps = source.Ps;
            ray.Pe.X = ray.Ps.X + direction.X;
            ray.Pe.Y = ray.Ps.Y + direction.Y;
            ray.Pe.Z = ray.Ps.Z + direction.Z;
            Geometry.zDL_3DPoint cross = default(Geometry.zDL_3DPoint);
            plane.CrossPlaneToLine(ref ray, ref cross, 0.001);
            Geometry.zDL_Line line = new Geometry.zDL_Line();
            // ConvertDirect changes cross in place; cross is overwritten by the next intersection,
            // so the transformed value is not reused.
            affine.ConvertDirect(ref cross);
            line.Ps.X = cross.X;
            line.Ps.Y = cross.Y;
            // Same steps for the segment's end point.
            ray.Ps = source.Pe;
            ray.Pe.X = ray.Ps.X + direction.X;
            ray.Pe.Y = ray.Ps.Y + direction.Y;
            ray.Pe.Z = ray.Ps.Z + direction.Z;
            plane.CrossPlaneToLine(ref ray, ref cross, 0.001);
            affine.ConvertDirect(ref cross);
            line.Pe.X = cross.X;
            line.Pe.Y = cross.Y;
            zLNSFDLiner.Types.Figure2D item = new zLNSFDLiner.Types.Figure2D
            {
                Kind = zLNSFDLiner.Enums.Figure2DKind.Line,
                Figure = line
            };
            figures.Add(item);
        }
        /// <summary>
        /// Builds thickness lines joining the two position groups where each cut meets a flange
        /// outline: at most one for the start cut, one for the end cut and two per side cut in a
        /// part. startSide, endSide and each sideKinds entry hold 0 when the adjacent outline is
        /// Flg_OutlineLF and 1 otherwise, and sideKinds and sideFigures gain one entry each per
        /// line.
        /// </summary>
        private static void ExtractPlateEdgeFigures(zLNSFDLiner.Types.Plate plate, ref Geometry.zDLAffine3D affine, out List<zLNSFDLiner.Types.Figure2D> startFigures, out List<zLNSFDLiner.Types.Figure2D> endFigures, out List<List<zLNSFDLiner.Types.Figure2D>> sideFigures, out byte startSide, out byte endSide, out List<byte> sideKinds)
        {
            startFigures = null;
            endFigures = null;
            sideFigures = new List<List<zLNSFDLiner.Types.Figure2D>>();
            startSide = 0;
            endSide = 0;
            sideKinds = new List<byte>();
            for (int partIndex = 0; partIndex < plate.Parts.Count; partIndex++)
            {
                int[] lfRange;
                int[] rgRange;
                int[] lfEdge;
                int[] rgEdge;
                int[] lfCut;
                int[] rgCut;
                List<int[]> sideCuts;
                FindFlangeRanges(ref plate.Parts[partIndex].Figure, out lfRange, out rgRange, out lfEdge, out rgEdge, out lfCut, out rgCut, out sideCuts);
                // As in CollectJointCutFigures, a part with no cuts ends the method and leaves
                // later parts unprocessed.
                if (lfCut[0] == -1 && rgCut[0] == -1 && sideCuts.Count == 0)
                {
                    return;
                }
                zLNMatDetail3D.Definitions.PosGroup3D posGroup;
                zLNMatDetail3D.Definitions.PosGroup3D posGroup2;
                zLNMatDetail3D.MakePlateNo3D(plate, partIndex, 0.0, out posGroup, out posGroup2, 0);
                // Start and end lists are made only when at least one edge exists; then both
                // become non-null, though either may stay empty.
                if (lfEdge[0] != -1 || rgEdge[0] != -1)
                {
                    for (int i = 0; i < 2; i++)
                    {
                        List<zLNSFDLiner.Types.Figure2D> figures;
                        if (i == 0)
                        {
                            startFigures = new List<zLNSFDLiner.Types.Figure2D>();
                            figures = startFigures;
                        }
                        else
                        {
                            endFigures = new List<zLNSFDLiner.Types.Figure2D>();
                            figures = endFigures;
                            // Pass 1 reuses the left-side variables for the right range, edge and
                            // cut.
                            lfRange = rgRange;
                            lfEdge = rgEdge;
                            lfCut = rgCut;
                        }
                        // A line is made only when this end has both a cut and an edge and an
                        // adjacent outline segment is found.
                        if (lfCut[0] != -1 && lfEdge[0] != -1)
                        {
                            byte adjacentSide;
                            int adjacentIndex;
                            FindAdjacentOutlineIndex(ref lfCut, ref posGroup.PartData, out adjacentSide, out adjacentIndex);
                            if (adjacentIndex != -1)
                            {
                                if (i == 0)
                                {
                                    if (posGroup.PartData[adjacentIndex].SideKind == zLNSFDLiner.Enums.Figure2DSideKind2.Flg_OutlineLF)
                                    {
                                        startSide = 0;
                                    }
                                    else
                                    {
                                        startSide = 1;
                                    }
                                }
                                else if (posGroup.PartData[adjacentIndex].SideKind == zLNSFDLiner.Enums.Figure2DSideKind2.Flg_OutlineLF)
                                {
                                    endSide = 0;
                                }
                                else
                                {
                                    endSide = 1;
                                }
                                Geometry.zDL_3DLine edgeLine = new Geometry.zDL_3DLine();
                                // Side 0 (outline before the cut) takes each outline segment's Pe
                                // and side 1 takes its Ps, the endpoint on the cut's side in
                                // sequence order; the same index in posGroup2 gives the matching
                                // point, so both groups must be aligned by index.
                                if (adjacentSide != 1)
                                {
                                    edgeLine.Ps = ((Geometry.zDL_3DLine)posGroup.PartData[adjacentIndex].Data).Pe;
                                    edgeLine.Pe = ((Geometry.zDL_3DLine)posGroup2.PartData[adjacentIndex].Data).Pe;
                                }
                                else
                                {
                                    edgeLine.Ps = ((Geometry.zDL_3DLine)posGroup.PartData[adjacentIndex].Data).Ps;
                                    edgeLine.Pe = ((Geometry.zDL_3DLine)posGroup2.PartData[adjacentIndex].Data).Ps;
                                }
                                Geometry.zDL_Line value = new Geometry.zDL_Line();
                                affine.ConvertDirect(ref edgeLine.Ps);
                                affine.ConvertDirect(ref edgeLine.Pe);
                                // After the affine transform the points are reduced to 2D on the
                                // YZ plane, unlike ProjectLineOntoPlane, which keeps X and Y.
                                Geometry.Geometry3D.Conv.Point3DTo2D(ref edgeLine.Ps, Geometry.Geometry3D.enm.ConvPlane.YZ, ref value.Ps);
                                Geometry.Geometry3D.Conv.Point3DTo2D(ref edgeLine.Pe, Geometry.Geometry3D.enm.ConvPlane.YZ, ref value.Pe);
                                zLNSFDLiner.Types.Figure2D item = new zLNSFDLiner.Types.Figure2D
                                {
                                    Kind = zLNSFDLiner.Enums.Figure2DKind.Line,
                                    Figure = value
                                };
                                figures.Add(item);
                            }
                        }
                    }
                }
                if (sideCuts.Count != 0)
                {
                    for (int j = 0; j < sideCuts.Count; j++)
                    {
                        int[] sideCut = sideCuts[j];
                        // Each side cut is tested at its first and last index, each as a one-entry
                        // range, so FindAdjacentOutlineIndex looks just before and just after that
                        // single index. Example: for a cut over 5..8, pass 0 tests 4 then 6 and
                        // pass 1 tests 7 then 9.
                        for (int k = 0; k < 2; k++)
                        {
                            int[] range;
                            if (k == 0)
                            {
                                range = new int[2]
                                {
                                    sideCut[0],
                                    sideCut[0]
                                };
                            }
                            else
                            {
                                range = new int[2]
                                {
                                    sideCut[1],
                                    sideCut[1]
                                };
                            }
                            byte adjacentSide;
                            int adjacentIndex;
                            FindAdjacentOutlineIndex(ref range, ref posGroup.PartData, out adjacentSide, out adjacentIndex);
                            if (adjacentIndex != -1)
                            {
                                if (posGroup.PartData[adjacentIndex].SideKind == zLNSFDLiner.Enums.Figure2DSideKind2.Flg_OutlineLF)
                                {
                                    sideKinds.Add(0);
                                }
                                else
                                {
                                    sideKinds.Add(1);
                                }
                                Geometry.zDL_3DLine edgeLine = new Geometry.zDL_3DLine();
                                if (adjacentSide != 1)
                                {
                                    edgeLine.Ps = ((Geometry.zDL_3DLine)posGroup.PartData[adjacentIndex].Data).Pe;
                                    edgeLine.Pe = ((Geometry.zDL_3DLine)posGroup2.PartData[adjacentIndex].Data).Pe;
                                }
                                else
                                {
                                    edgeLine.Ps = ((Geometry.zDL_3DLine)posGroup.PartData[adjacentIndex].Data).Ps;
                                    edgeLine.Pe = ((Geometry.zDL_3DLine)posGroup2.PartData[adjacentIndex].Data).Ps;
                                }
                                Geometry.zDL_Line value2 = new Geometry.zDL_Line();
                                affine.ConvertDirect(ref edgeLine.Ps);
                                affine.ConvertDirect(ref edgeLine.Pe);
                                Geometry.Geometry3D.Conv.Point3DTo2D(ref edgeLine.Ps, Geometry.Geometry3D.enm.ConvPlane.YZ, ref value2.Ps);
                                Geometry.Geometry3D.Conv.Point3DTo2D(ref edgeLine.Pe, Geometry.Geometry3D.enm.ConvPlane.YZ, ref value2.Pe);
                                zLNSFDLiner.Types.Figure2D item2 = new zLNSFDLiner.Types.Figure2D
                                {
                                    Kind = zLNSFDLiner.Enums.Figure2DKind.Line,
                                    Figure = value2
                                };
                                // Each side thickness line is wrapped in its own one-element list.
                                List<zLNSFDLiner.Types.Figure2D> item = new List<zLNSFDLiner.Types.Figure2D>
                                {
                                    item2
                                };
                                sideFigures.Add(item);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Finds the outline segment next to an index range in a closed sequence: it tests the
        /// entry before range[0], wrapping to the last entry, then the entry after range[1],
        /// wrapping to the first. An entry counts only if it is a Seg whose SideKind is
        /// Flg_OutlineLF or Flg_OutlineRG. side is 0 for a match before and 1 otherwise; index is
        /// -1 when neither matches, with side left at 1. positions must be non-empty.
        /// </summary>
        private static void FindAdjacentOutlineIndex(ref int[] range, ref List<zLNMatDetail3D.Definitions.PosInfo3D> positions, out byte side, out int index)
        {
            side = 0;
            index = range[0] - 1;
            if (index < 0)
            {
                // Example with 10 entries: range 0..3 tests entry 9 here, then entry 4 below.
                index = positions.Count - 1;
            }
            if (positions[index].DataType != SteelFrame.DrawingDocument.DocumentEnums.DataType.Seg || (positions[index].SideKind != zLNSFDLiner.Enums.Figure2DSideKind2.Flg_OutlineLF && positions[index].SideKind != zLNSFDLiner.Enums.Figure2DSideKind2.Flg_OutlineRG))
            {
                index = range[1] + 1;
                if (index > positions.Count - 1)
                {
                    // Example with 10 entries: range 7..9 tests entry 6 first, then wraps to entry
                    // 0.
                    index = 0;
                }
                side = 1;
                if (positions[index].DataType != SteelFrame.DrawingDocument.DocumentEnums.DataType.Seg || (positions[index].SideKind != zLNSFDLiner.Enums.Figure2DSideKind2.Flg_OutlineLF && positions[index].SideKind != zLNSFDLiner.Enums.Figure2DSideKind2.Flg_OutlineRG))
                {
                    index = -1;
                }
            }
        }
        /// <summary>
        /// Writes a thick figure's cut figures and appends their document IDs to ids without
        /// clearing it. side 0 writes the left, right and every supplementary cut unclipped; side 1
        /// writes only the left cut and side 2 only the right cut, each first clipped against
        /// clipLine; any other side writes nothing.
        /// </summary>
        private static void AppendCutHeaderIds(byte side, ref DrawInfo.ThickFigure thickFigure, ref Geometry.zDL_Line clipLine, ref SteelFrame.DrawingDocument document, ref List<int> ids)
        {
            // Only figures flagged All contribute cut figures.
            if (thickFigure.Flag != DrawFlags.DataFlg.All)
            {
                return;
            }
            if (thickFigure.FigCutLF != null && (side == 0 || side == 1))
            {
                List<zLNSFDLiner.Types.Figure2D> figure2D = thickFigure.FigCutLF;
                // Side 1 clips the left cut; side 0 keeps the stored list unchanged.
                if (side != 0)
                {
                    ClipFiguresToLine(ref thickFigure.FigCutLF, 0, 0, ref clipLine, out figure2D);
                }
                List<int> list;
                WriteFiguresToDocument(ref figure2D, null, 0, ref thickFigure.FHeaderCutLF, ref document, null, out list);
                ids.AddRange(list);
            }
            if (thickFigure.FigCutRG != null && (side == 0 || side == 2))
            {
                List<zLNSFDLiner.Types.Figure2D> figure2D2 = thickFigure.FigCutRG;
                // Side 2 clips the right cut; side 0 keeps the stored list unchanged.
                if (side != 0)
                {
                    ClipFiguresToLine(ref thickFigure.FigCutRG, 0, 1, ref clipLine, out figure2D2);
                }
                List<int> list;
                WriteFiguresToDocument(ref figure2D2, null, 0, ref thickFigure.FHeaderCutRG, ref document, null, out list);
                ids.AddRange(list);
            }
            if (thickFigure.FigCutSup.Count != 0 && side == 0)
            {
                for (int index = 0; index < thickFigure.FigCutSup.Count; index++)
                {
                    List<zLNSFDLiner.Types.Figure2D> figure2D3 = thickFigure.FigCutSup[index];
                    // FHeaderCutSup is read by the same index as FigCutSup, so the two lists run
                    // in parallel.
                    SteelFrame.DrawingDocument.DocumentTypes.FHeader fHeader = thickFigure.FHeaderCutSup[index];
                    List<int> list;
                    WriteFiguresToDocument(ref figure2D3, null, 0, ref fHeader, ref document, null, out list);
                    ids.AddRange(list);
                }
            }
        }
        /// <summary>
        /// For a Kind 1 thick figure with both sides present, sets EdgeThickLF and EdgeThickRG as
        /// lines joining Fig1 and Fig2 at that end: first-line start points for the left, last-line
        /// end points for the right. Each is made only when plate.Parts[0] holds a flange or web
        /// EdgeShape figure for that side with non-null SideInfo, whose SideInfo it takes.
        /// </summary>
        private static void SetEdgeThickFigures(zLNSFDLiner.Types.Plate plate, ref DrawInfo.ThickFigure thickFigure)
        {
            if (thickFigure.Kind != 1 || thickFigure.Fig1.Count == 0 || thickFigure.Fig2.Count == 0)
            {
                return;
            }
            for (int i = 0; i < 2; i++)
            {
                zLNSFDLiner.Enums.Figure2DSideKind2 flangeSideKind;
                zLNSFDLiner.Enums.Figure2DSideKind2 webSideKind;
                if (i == 0)
                {
                    flangeSideKind = zLNSFDLiner.Enums.Figure2DSideKind2.FlgCut_EdgeShapeLF;
                    webSideKind = zLNSFDLiner.Enums.Figure2DSideKind2.WebCut_EdgeShapeLF;
                }
                else
                {
                    flangeSideKind = zLNSFDLiner.Enums.Figure2DSideKind2.FlgCut_EdgeShapeRG;
                    webSideKind = zLNSFDLiner.Enums.Figure2DSideKind2.WebCut_EdgeShapeRG;
                }
                for (int j = 0; j < plate.Parts[0].Figure.Count; j++)
                {
                    zLNSFDLiner.Types.Figure2D figure2D = plate.Parts[0].Figure[j];
                    // Only Parts[0] is searched; figures of the wrong side kind or with no
                    // SideInfo are passed over.
                    if ((figure2D.SideKind != flangeSideKind && figure2D.SideKind != webSideKind) || figure2D.SideInfo == null)
                    {
                        continue;
                    }
                    zLNSFDLiner.Types.Figure2D figure2D2 = new zLNSFDLiner.Types.Figure2D();
                    Geometry.zDL_Line value = new Geometry.zDL_Line();
                    if (i == 0)
                    {
                        // The new figure is stored before its fields are filled; if the end
                        // figures are not lines, the search moves to the next matching figure, and
                        // a later match stores another new figure.
                        thickFigure.EdgeThickLF = figure2D2;
                        if (thickFigure.Fig1[0].Kind != zLNSFDLiner.Enums.Figure2DKind.Line || thickFigure.Fig2[0].Kind != zLNSFDLiner.Enums.Figure2DKind.Line)
                        {
                            continue;
                        }
                        value.Ps = ((Geometry.zDL_Line)thickFigure.Fig1[0].Figure).Ps;
                        value.Pe = ((Geometry.zDL_Line)thickFigure.Fig2[0].Figure).Ps;
                    }
                    else
                    {
                        thickFigure.EdgeThickRG = figure2D2;
                        if (thickFigure.Fig1[thickFigure.Fig1.Count - 1].Kind != zLNSFDLiner.Enums.Figure2DKind.Line || thickFigure.Fig2[thickFigure.Fig2.Count - 1].Kind != zLNSFDLiner.Enums.Figure2DKind.Line)
                        {
                            continue;
                        }
                        value.Ps = ((Geometry.zDL_Line)thickFigure.Fig1[thickFigure.Fig1.Count - 1].Figure).Pe;
                        value.Pe = ((Geometry.zDL_Line)thickFigure.Fig2[thickFigure.Fig2.Count - 1].Figure).Pe;
                    }
                    figure2D2.Kind = zLNSFDLiner.Enums.Figure2DKind.Line;
                    figure2D2.Figure = value;
                    figure2D2.SideInfo = figure2D.SideInfo;
                    // The first match with straight end lines finishes this side.
                    break;
                }
            }
        }
        /// <summary>
        /// Returns one endpoint of figures[index]: the end point when side is 1 and the start point
        /// for any other side. Lines, arcs and elliptical arcs are reduced to a straight line from
        /// their Ps to their Pe before the point is chosen. Index -1, an empty list or any other
        /// figure kind yields zDL_Point.Zero.
        /// </summary>
        private static Geometry.zDL_Point GetEdgeEndPoint(byte side, int index, ref List<zLNSFDLiner.Types.Figure2D> figures)
        {
            if (index == -1 || figures.Count == 0)
            {
                return Geometry.zDL_Point.Zero;
            }
            Geometry.zDL_Line value;
            switch (figures[index].Kind)
            {
                case zLNSFDLiner.Enums.Figure2DKind.Line:
                    value = new Geometry.zDL_Line((Geometry.zDL_Line)figures[index].Figure);
                    break;
                case zLNSFDLiner.Enums.Figure2DKind.Arc:
                    {
                        Geometry.Arc2D arc = (Geometry.Arc2D)figures[index].Figure;
                        value = new Geometry.zDL_Line(ref arc.Ps, ref arc.Pe);
                        break;
                    }
                case zLNSFDLiner.Enums.Figure2DKind.EllipseArc:
                    {
                        Geometry.zDL_EllipseArc ellipseArc = (Geometry.zDL_EllipseArc)figures[index].Figure;
                        value = new Geometry.zDL_Line(ref ellipseArc.Ps, ref ellipseArc.Pe);
                        break;
                    }
                default:
                    return Geometry.zDL_Point.Zero;
            }
            if (side != 1)
            {
                return value.Ps;
            }
            return value.Pe;
        }
    }
}
