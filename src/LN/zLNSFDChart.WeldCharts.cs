/*
 * Builds the weld, backing-plate and end-tab chart rows for one member. Each end's cross-section
 * is reduced to four corner points, and each end's connection decides whether the member is the
 * parent of a centre-based JointI. Per-end weld settings then yield weld candidates: one per end
 * for FB and T shapes, one per run of column lines, or one per weld-line kind for other sections.
 * Candidates become WeldData entries in weldList; flange welds then get end tabs, and welds with a
 * nonzero length may get backing plates, each built as a child ChartData copied from baseData.
 * Later stages find what the candidates recorded through dictionaries keyed by each weld's index
 * in weldList.
 */
namespace LN
{
    public partial class zLNSFDChart : System.IDisposable
    {
        /// <summary>
        /// Fills the five out parameters for the member whose ID is materialId; baseData serves as
        /// the template and parent ID for every tab and backing row. connectStart and connectEnd,
        /// startMKind and endMKind, and weldInfos index 0 and 1 pair up as start end and far end.
        /// isColumn sets ColuR, keeps one group per column side, keeps tab length apart from the
        /// weld and turns off anchor-base cuts; doubleBacking forces two backing pieces on split H
        /// sections.
        /// </summary>
        private void BuildWeldCharts(
            int materialId,
            zLNSFDLiner.Types.MaterialParts parts,
            zLNSFDLiner.Enums.MaterialKind materialKind,
            zLNSFDLiner.Types.MaterialConnect connectStart,
            zLNSFDLiner.Types.MaterialConnect connectEnd,
            zLNSFDChart.ChartEnums.MKind? startMKind,
            zLNSFDChart.ChartEnums.MKind? endMKind,
            bool extraFlag,
            bool doubleBacking,
            bool isColumn,
            ref zLNSFDChart.ChartTypes.ChartData baseData,
            out System.Collections.Generic.List<zLNSFDChart.ChartTypes.WeldData> weldList,
            out System.Collections.Generic.List<zLNSFDChart.ChartTypes.ChartData> backingList,
            out System.Collections.Generic.List<zLNSFDChart.ChartTypes.ChartData> endTabList,
            out zLNSFDLiner.Enums.PatInfo_Weld patInfoWeld,
            out System.Collections.Generic.List<zLNSFDLiner.Enums.PatInfo_PLCut> patInfoPLCut
        )
        {
            // All outputs are created before any early return, so a caller gets empty lists and
            // PatInfo_Weld.None when the FB/T branch leaves on a non-straight coordinate.
            weldList = new System.Collections.Generic.List<zLNSFDChart.ChartTypes.WeldData>();
            backingList = new System.Collections.Generic.List<zLNSFDChart.ChartTypes.ChartData>();
            endTabList = new System.Collections.Generic.List<zLNSFDChart.ChartTypes.ChartData>();
            patInfoWeld = zLNSFDLiner.Enums.PatInfo_Weld.None;
            patInfoPLCut = new System.Collections.Generic.List<zLNSFDLiner.Enums.PatInfo_PLCut>();

            // Index 0 holds the start-end settings (LF_WeldInfo) and index 1 the far-end settings
            // (RG_WeldInfo); both stay null for coordinate kinds other than Straight and Arch, and
            // every later loop skips a null entry.
            zLNSFDLiner.Types.MaterialConWeld[] weldInfos = new zLNSFDLiner.Types.MaterialConWeld[2];
            // parentJoint[i] becomes true when end i meets a qualifying JointI of which this
            // member is the parent; candidates of that end inherit the flag and their weld lengths
            // are then zeroed.
            bool[] parentJoint = new bool[2];

            // corners[0] is the cross-section at the start of the member and corners[1] the one at
            // its far end, taken from the Ps and Pe points of the four frame edges.
            zLNSFDChart.ChartLookups.ChartCorners[] corners = new zLNSFDChart.ChartLookups.ChartCorners[] { new zLNSFDChart.ChartLookups.ChartCorners(), new zLNSFDChart.ChartLookups.ChartCorners() };

            if (parts.CoordKind == zLNSFDLiner.Enums.MaterialCoordKind.Straight)
            {
                zLNSFDLiner.Types.MaterialCoord mc = (zLNSFDLiner.Types.MaterialCoord)parts.Coord;
                weldInfos[0] = mc.LF_WeldInfo;
                weldInfos[1] = mc.RG_WeldInfo;
                corners[0].FrameLU = mc.FrameLU.Ps;
                corners[0].FrameRU = mc.FrameRU.Ps;
                corners[0].FrameLD = mc.FrameLD.Ps;
                corners[0].FrameRD = mc.FrameRD.Ps;
                corners[1].FrameLU = mc.FrameLU.Pe;
                corners[1].FrameRU = mc.FrameRU.Pe;
                corners[1].FrameLD = mc.FrameLD.Pe;
                corners[1].FrameRD = mc.FrameRD.Pe;

                // When parts.Hance is set, the frame corners are replaced by the first flange
                // segments (start end) and the last ones (far end) of FlgUL and FlgDR, so both
                // lists need at least one entry.
                if(parts.Hance != null)
                {
                    // The four vertical sets take the upper pair from FlgUL and the lower pair
                    // from FlgDR, with Ps as left and Pe as right corner; every other set uses Pe
                    // for the upper and Ps for the lower corners, with FlgUL on the left and FlgDR
                    // on the right.
                    if(parts.Set == zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft ||
                        parts.Set == zLNSFDLiner.Enums.MaterialSet.VerticalUpRight ||
                        parts.Set == zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft ||
                        parts.Set == zLNSFDLiner.Enums.MaterialSet.VerticalDownRight)
                    {
                        corners[0].FrameLU = parts.Hance.FlgUL[0].Ps;
                        corners[0].FrameRU = parts.Hance.FlgUL[0].Pe;
                        corners[0].FrameLD = parts.Hance.FlgDR[0].Ps;
                        corners[0].FrameRD = parts.Hance.FlgDR[0].Pe;
                        corners[1].FrameLU = parts.Hance.FlgUL[parts.Hance.FlgUL.Count - 1].Ps;
                        corners[1].FrameRU = parts.Hance.FlgUL[parts.Hance.FlgUL.Count - 1].Pe;
                        corners[1].FrameLD = parts.Hance.FlgDR[parts.Hance.FlgDR.Count - 1].Ps;
                        corners[1].FrameRD = parts.Hance.FlgDR[parts.Hance.FlgDR.Count - 1].Pe;
                    }
                    else
                    {
                        corners[0].FrameLU = parts.Hance.FlgUL[0].Pe;
                        corners[0].FrameRU = parts.Hance.FlgDR[0].Pe;
                        corners[0].FrameLD = parts.Hance.FlgUL[0].Ps;
                        corners[0].FrameRD = parts.Hance.FlgDR[0].Ps;
                        corners[1].FrameLU = parts.Hance.FlgUL[parts.Hance.FlgUL.Count - 1].Pe;
                        corners[1].FrameRU = parts.Hance.FlgDR[parts.Hance.FlgDR.Count - 1].Pe;
                        corners[1].FrameLD = parts.Hance.FlgUL[parts.Hance.FlgUL.Count - 1].Ps;
                        corners[1].FrameRD = parts.Hance.FlgDR[parts.Hance.FlgDR.Count - 1].Ps;
                    }
                }
            }
            else if (parts.CoordKind == zLNSFDLiner.Enums.MaterialCoordKind.Arch)
            {
                // Arch coordinates supply corners and weld settings the same way as straight ones,
                // but parts.Hance is not applied here.
                zLNSFDLiner.Types.MaterialCoordArch mc = (zLNSFDLiner.Types.MaterialCoordArch)parts.Coord;
                weldInfos[0] = mc.LF_WeldInfo;
                weldInfos[1] = mc.RG_WeldInfo;
                corners[0].FrameLU = mc.FrameLU.Ps;
                corners[0].FrameRU = mc.FrameRU.Ps;
                corners[0].FrameLD = mc.FrameLD.Ps;
                corners[0].FrameRD = mc.FrameRD.Ps;
                corners[1].FrameLU = mc.FrameLU.Pe;
                corners[1].FrameRU = mc.FrameRU.Pe;
                corners[1].FrameLD = mc.FrameLD.Pe;
                corners[1].FrameRD = mc.FrameRD.Pe;
            }

            // Parent detection runs for each end separately; a null connection or any joint that
            // is not a JointI leaves that end false.
            for (int endIndex = 0; endIndex < parentJoint.Length; endIndex++)
            {
                zLNSFDLiner.Types.MaterialConnect connect;
                if (endIndex == 0)
                    connect = connectStart;
                else
                    connect = connectEnd;

                if (connect != null)
                {
                    // Only JointI connections with Basis Center qualify, and the five listed Kind
                    // values are excluded even then.
                    if (connect.Joint.Type == zLNSFDLiner.Enums.DataType.JointI)
                    {
                        zLNSFDLiner.Types.JointI jointI;
                        // The basisInfo lookups fill their out values by ID; their return values
                        // are not checked in this loop.
                        basisInfo.zLNSFDLiner.Get_JointI(zLNSFDLiner.Enums.IDKind.ID, connect.Joint.ID, out jointI);
                        if (jointI.Basis == zLNSFDLiner.Enums.JointIBasis.Center &&
                            jointI.Kind != zLNSFDLiner.Enums.JointIKind.SBPlate &&
                            jointI.Kind != zLNSFDLiner.Enums.JointIKind.JoinPlate &&
                            jointI.Kind != zLNSFDLiner.Enums.JointIKind.Base &&
                            jointI.Kind != zLNSFDLiner.Enums.JointIKind.Pipe &&
                            jointI.Kind != zLNSFDLiner.Enums.JointIKind.ReadyColumnCoupler)
                        {
                            zLNSFDLiner.Types.Material[] sml = new zLNSFDLiner.Types.Material[2];
                            basisInfo.zLNSFDLiner.Get_Material(zLNSFDLiner.Enums.IDKind.ID, jointI.ConLF.ID, out sml[0]);
                            basisInfo.zLNSFDLiner.Get_Material(zLNSFDLiner.Enums.IDKind.ID, jointI.ConRG.ID, out sml[1]);
                            // Of the two members joined left and right, the one with the larger
                            // Code is the parent, and ConLF wins on equal codes. Example: ConLF
                            // Code 3 and ConRG Code 5 with ConRG.ID equal to materialId marks this
                            // end as parent; with both codes 4, only ConLF can be.
                            if (sml[0].Code < sml[1].Code)
                            {
                                if (sml[1].ID == materialId)
                                    parentJoint[endIndex] = true;
                            }
                            else
                            {
                                if (sml[0].ID == materialId)
                                    parentJoint[endIndex] = true;
                            }
                        }
                    }
                }
            }

            SteelFrame.BarModel.BarTypes.Material material;
            // material is this member's section; its Shape picks the candidate branch below and is
            // passed on to the UT, end-tab, backing-count and tack-length steps.
            basisInfo.zLNSFDLiner.Get_BzMaterial(parts.BzMatID, out material);

            // cts gathers ChartWeldCandidate entries from whichever branch runs; each one later
            // becomes exactly one WeldData.
            System.Collections.Generic.List<ChartLookups.ChartWeldCandidate> cts = new System.Collections.Generic.List<zLNSFDChart.ChartLookups.ChartWeldCandidate>();

            // FB and T sections get at most one candidate per end, made only when that end's FLG
            // settings exist and are not WeldBuiIndex.None; the weld length comes from a section
            // cut through the end face.
            if (material.Shape == SteelFrame.BarModel.BarEnums.Shape.FB || material.Shape == SteelFrame.BarModel.BarEnums.Shape.T)
            {
                // These shapes are handled only on straight members; anything else returns with
                // the empty outputs created above.
                if (parts.CoordKind != zLNSFDLiner.Enums.MaterialCoordKind.Straight)
                    return;

                // The cast holds because of the check just above; mc.Core is handed to
                // ComputeSectionPoints together with the end plane.
                zLNSFDLiner.Types.MaterialCoord mc = (zLNSFDLiner.Types.MaterialCoord)parts.Coord;

                for (int endIndex = 0; endIndex < 2; endIndex++)
                {
                    if (weldInfos[endIndex] != null)
                    {
                        if (weldInfos[endIndex].FLG_WeldBuiIndex != SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.None)
                        {
                            // The plane passes through the LD, RD and LU corners of this end.
                            Geometry.zDLPlane3D plane = new Geometry.zDLPlane3D();
                            plane.CalcPlane(ref corners[endIndex].FrameLD, ref corners[endIndex].FrameRD, ref corners[endIndex].FrameLU);

                            Geometry.zDL_3DPoint[] outer = new Geometry.zDL_3DPoint[3];
                            // ComputeSectionPoints gives three points at the offset WH/2; the
                            // distances from outer[0] to the other two feed Distance.Ellipse for
                            // the weld length. If no points are found, this end adds no candidate.
                            bool found = ComputeSectionPoints(plane, mc.Core, material.WH * 0.5, out outer[0], out outer[1], out outer[2]);
                            if (found)
                            {
                                double outerLen1 = Geometry.Geometry3D.Dis.Line(ref outer[0], ref outer[1]);
                                double outerLen2 = Geometry.Geometry3D.Dis.Line(ref outer[0], ref outer[2]);
                                double innerLen1 = 0d;
                                double innerLen2 = 0d;
                                // For FB the same cut at WH/2 - FH gives the inner distances for
                                // BPL_Length, and if it fails the whole end is skipped; for T the
                                // inner distances stay 0.
                                if (material.Shape == SteelFrame.BarModel.BarEnums.Shape.FB)
                                {
                                    Geometry.zDL_3DPoint[] inner = new Geometry.zDL_3DPoint[3];
                                    found = ComputeSectionPoints(plane, mc.Core, material.WH * 0.5 - material.FH, out inner[0], out inner[1], out inner[2]);
                                    if (!found)
                                        continue;
                                    innerLen1 = Geometry.Geometry3D.Dis.Line(ref inner[0], ref inner[1]);
                                    innerLen2 = Geometry.Geometry3D.Dis.Line(ref inner[0], ref inner[2]);
                                }

                                zLNSFDChart.ChartLookups.ChartWeldCandidate candidate = new zLNSFDChart.ChartLookups.ChartWeldCandidate();
                                // The thickness used for the weld lookup is FH for FB and WH for
                                // T; Std comes from StdF for both.
                                if (material.Shape == SteelFrame.BarModel.BarEnums.Shape.FB)
                                    candidate.Thick = material.FH;
                                else if (material.Shape == SteelFrame.BarModel.BarEnums.Shape.T)
                                    candidate.Thick = material.WH;
                                candidate.Std = material.StdF;
                                // FB and T take every weld setting from the FLG fields of the
                                // end's weld info.
                                candidate.WeldBuiIndex = weldInfos[endIndex].FLG_WeldBuiIndex;
                                candidate.WeldMethodID = weldInfos[endIndex].FLG_WeldMethodID;
                                candidate.WeldBui = weldInfos[endIndex].FLG_WeldBui;
                                candidate.WeldGapHalf = weldInfos[endIndex].FLG_WeldGapHalf;
                                candidate.WeldLength = Geometry.zDLCAD.Distance.Ellipse(outerLen1, outerLen2);
                                // A null MKind for the end falls back to MKind.Mat; the start end
                                // is WeldPos.Down and the far end WeldPos.Up, the same in every
                                // branch below.
                                if (endIndex == 0)
                                {
                                    if (!startMKind.HasValue)
                                        candidate.Chart_MKind = zLNSFDChart.ChartEnums.MKind.Mat;
                                    else
                                        candidate.Chart_MKind = startMKind.Value;
                                }
                                else if (!endMKind.HasValue)
                                    candidate.Chart_MKind = zLNSFDChart.ChartEnums.MKind.Mat;
                                else
                                    candidate.Chart_MKind = endMKind.Value;
                                candidate.Parent_JointI = parentJoint[endIndex];
                                if (endIndex == 0)
                                    candidate.WeldPos = zLNSFDChart.ChartEnums.WeldPos.Down;
                                else
                                    candidate.WeldPos = zLNSFDChart.ChartEnums.WeldPos.Up;
                                // BPL_WH defaults to the section WH and, with Hance, becomes
                                // LF_Height at the start end or RG_Height at the far end; it later
                                // reaches BPLCount through the heights dictionary.
                                candidate.BPL_WH = material.WH;
                                if (parts.Hance != null)
                                {
                                    if (endIndex == 0)
                                        candidate.BPL_WH = parts.Hance.LF_Height;
                                    else
                                        candidate.BPL_WH = parts.Hance.RG_Height;
                                }
                                // BPL_Length combines the inner distances the same way as the
                                // outer ones; a zero result is not recorded, so the backing stage
                                // then uses the weld length.
                                candidate.BPL_Length = Geometry.zDLCAD.Distance.Ellipse(innerLen1, innerLen2);
                                // BPL_Split true allows the backing stage to divide the backing
                                // length into BPLCount pieces.
                                candidate.BPL_Split = true;
                                // With UTLenPipe.Quarter the weld length is stored as four equal
                                // UT lengths, e.g. WeldLength 400 gives four entries of 100, and
                                // UT is then summed per entry instead of taken from the whole
                                // length.
                                if (SteelFrame.WeldCommon.Get.WeldPara().UTLenPipe == SteelFrame.WeldCommon.WeldEnums.UTLenPipe.Quarter)
                                {
                                    double utLen = candidate.WeldLength / 4d;
                                    for (int n = 0; n < 4; n++)
                                        candidate.UTCount_Length.Add(utLen);
                                }
                                cts.Add(candidate);
                            }
                        }
                    }
                }
            }
            else
            {
                // Other sections: for each end with weld settings, GetMatWeldLine turns the end's
                // corners into 2D weld lines, and candidates are built either per group of column
                // lines or per weld-line kind.
                for (int endIndex = 0; endIndex < 2; endIndex++)
                {
                    if (weldInfos[endIndex] == null)
                        continue;

                    // cutValues maps a side number (1 to 4) to the length cut out of that side; it
                    // is filled only for non-column members whose end joint is an AnchorBase, and
                    // stays empty otherwise.
                    System.Collections.Generic.Dictionary<byte, double> cutValues = new System.Collections.Generic.Dictionary<byte, double>();
                    if (!isColumn)
                    {
                        zLNSFDLiner.Types.MaterialConnect connect;
                        if (endIndex == 0)
                            connect = connectStart;
                        else
                            connect = connectEnd;

                        // A null connection or any other joint type leaves the end without cuts.
                        if (connect != null && connect.Joint.Type == zLNSFDLiner.Enums.DataType.AnchorBase)
                        {
                            zLNSFDLiner.Types.AnchorBase anchorBase;
                            bool ok = basisInfo.zLNSFDLiner.Get_AnchorBase(zLNSFDLiner.Enums.IDKind.ID, connect.Joint.ID, out anchorBase);
                            if (ok)
                            {
                                System.Collections.Generic.HashSet<byte> cutSides;
                                double cutValue;
                                // Base_Cut_Value reports one cut length and the set of sides it
                                // applies to, and each listed side receives that same value;
                                // nothing is cut when either lookup returns false.
                                ok = zLNSFDLiner.Base_Cut_Value(basisInfo.BzMst, ref anchorBase, out cutSides, out cutValue);
                                if (ok)
                                {
                                    foreach (byte side in cutSides)
                                        cutValues.Add(side, cutValue);
                                }
                            }
                        }
                    }

                    zLNMaterialRect.MaterialRectTypes.MatWeldLine weldLine = new zLNMaterialRect.MaterialRectTypes.MatWeldLine();
                    weldLine.Material = material;
                    // Get_RectPos2D writes its four outputs into RectPos positions 0, 3, 1 and 2,
                    // in that order.
                    corners[endIndex].Get_RectPos2D(out weldLine.RectPos[0], out weldLine.RectPos[3], out weldLine.RectPos[1], out weldLine.RectPos[2]);
                    weldLine.MaterialSet = parts.Set;
                    // ColuR is set to 1 for columns before GetMatWeldLine fills outWeldLine,
                    // outWeldLineIn, outMaxThick and outMaxThickStd.
                    if (isColumn)
                        weldLine.ColuR = 1;
                    zLNMaterialRect.GetMatWeldLine(ref weldLine);

                    bool columnLines = false;
                    // A Colu1 key in outWeldLine selects the column-line path; the indexers below
                    // then need Colu1 to Colu4 in both outWeldLine and outWeldLineIn, or a
                    // KeyNotFoundException is thrown.
                    if (System.Linq.Enumerable.Contains(weldLine.outWeldLine.Keys, zLNMaterialRect.MaterialRectEnums.WeldLineKind.Colu1))
                    {
                        columnLines = true;
                        System.Collections.Generic.Dictionary<byte, System.Collections.Generic.List<zLNSFDLiner.Types.Figure2D>> outerLines = new System.Collections.Generic.Dictionary<byte, System.Collections.Generic.List<zLNSFDLiner.Types.Figure2D>>();
                        System.Collections.Generic.Dictionary<byte, System.Collections.Generic.List<zLNSFDLiner.Types.Figure2D>> innerLines = new System.Collections.Generic.Dictionary<byte, System.Collections.Generic.List<zLNSFDLiner.Types.Figure2D>>();
                        // Sides 1 to 4 map to Colu3, Colu4, Colu1 and Colu2, so groups follow that
                        // order of sides; the final else is never reached for these four values.
                        for (byte side = 1; side <= 4; side++)
                        {
                            outerLines.Add(side, new System.Collections.Generic.List<zLNSFDLiner.Types.Figure2D>());
                            innerLines.Add(side, new System.Collections.Generic.List<zLNSFDLiner.Types.Figure2D>());
                            zLNMaterialRect.MaterialRectEnums.WeldLineKind lineKind;
                            if (side == 1)
                                lineKind = zLNMaterialRect.MaterialRectEnums.WeldLineKind.Colu3;
                            else if (side == 2)
                                lineKind = zLNMaterialRect.MaterialRectEnums.WeldLineKind.Colu4;
                            else if (side == 3)
                                lineKind = zLNMaterialRect.MaterialRectEnums.WeldLineKind.Colu1;
                            else if (side == 4)
                                lineKind = zLNMaterialRect.MaterialRectEnums.WeldLineKind.Colu2;
                            else
                                continue;
                            // Figures of each Colu kind go into the outer and inner lists of their
                            // mapped side.
                            outerLines[side].AddRange(weldLine.outWeldLine[lineKind]);
                            innerLines[side].AddRange(weldLine.outWeldLineIn[lineKind]);
                        }

                        System.Collections.Generic.List<System.Collections.Generic.List<zLNSFDLiner.Types.Figure2D>> outerGroups = new System.Collections.Generic.List<System.Collections.Generic.List<zLNSFDLiner.Types.Figure2D>>();
                        // Columns keep one outer group per side, giving four candidates; cutValues
                        // is always empty for columns, so no side is split.
                        if (isColumn)
                        {
                            for (byte side = 1; side <= 4; side++)
                                outerGroups.Add(outerLines[side]);
                        }
                        else
                        {
                            // Non-column members chain the sides into one running group and start
                            // a new group at each side with a positive cut, so every cut gap
                            // separates two groups.
                            for (byte side = 1; side <= 4; side++)
                            {
                                double cut;
                                if (!cutValues.TryGetValue(side, out cut))
                                    cut = 0d;
                                if (cut > 0d)
                                {
                                    // The cut is centred on figure 1 of a side with three figures,
                                    // otherwise on figure 0.
                                    int index = 0;
                                    if (outerLines[side].Count == 3)
                                        index = 1;
                                    Geometry.zDL_Line line = (Geometry.zDL_Line)outerLines[side][index].Figure;
                                    Geometry.zDL_Point[] cutPoints = new Geometry.zDL_Point[2];
                                    Geometry.zDL_Point unit = default(Geometry.zDL_Point);
                                    Geometry.zDL_Point mid = default(Geometry.zDL_Point);
                                    Geometry.zDLCAD.Vector.LineUnit(ref line.Ps, ref line.Pe, ref unit);
                                    Geometry.zDLCAD.MidPos.Line(ref line.Ps, ref line.Pe, ref mid);
                                    // The cut points lie cut/2 on either side of the figure's
                                    // midpoint along its unit direction. Example: a line from
                                    // (0,0) to (200,0) with cut 40 has mid (100,0) and unit (1,0),
                                    // giving (80,0) and (120,0).
                                    cutPoints[0].X = mid.X - cut * 0.5 * unit.X;
                                    cutPoints[0].Y = mid.Y - cut * 0.5 * unit.Y;
                                    cutPoints[1].X = mid.X + cut * 0.5 * unit.X;
                                    cutPoints[1].Y = mid.Y + cut * 0.5 * unit.Y;
                                    if (outerGroups.Count == 0)
                                        outerGroups.Add(new System.Collections.Generic.List<zLNSFDLiner.Types.Figure2D>());
                                    // Figures up to and including the cut figure are added to the
                                    // current group as new Figure2D objects, and the last one gets
                                    // an edge point at cutPoints[0] through Set_EdgePoint(false,
                                    // …).
                                    for (int f1 = 0; f1 <= index; f1++)
                                    {
                                        outerGroups[outerGroups.Count - 1].Add(new zLNSFDLiner.Types.Figure2D(outerLines[side][f1]));
                                        if (f1 == index)
                                            outerGroups[outerGroups.Count - 1][outerGroups[outerGroups.Count - 1].Count - 1].Set_EdgePoint(false, ref cutPoints[0]);
                                    }
                                    // A new group starts with the cut figure again, given an edge
                                    // point at cutPoints[1] through Set_EdgePoint(true, …),
                                    // followed by the rest of that side; later sides append to
                                    // this group.
                                    outerGroups.Add(new System.Collections.Generic.List<zLNSFDLiner.Types.Figure2D>());
                                    for (int f2 = index; f2 < outerLines[side].Count; f2++)
                                    {
                                        outerGroups[outerGroups.Count - 1].Add(new zLNSFDLiner.Types.Figure2D(outerLines[side][f2]));
                                        if (f2 == index)
                                            outerGroups[outerGroups.Count - 1][outerGroups[outerGroups.Count - 1].Count - 1].Set_EdgePoint(true, ref cutPoints[1]);
                                    }
                                }
                                else
                                {
                                    if (outerGroups.Count == 0)
                                        outerGroups.Add(new System.Collections.Generic.List<zLNSFDLiner.Types.Figure2D>());
                                    outerGroups[outerGroups.Count - 1].AddRange(outerLines[side]);
                                }
                            }
                            // The four sides form a closed loop, so the first group continues the
                            // last one: it is appended to the last and removed. Example: with a
                            // cut only on side 2, group 0 holds side 1 and the first part of side
                            // 2, group 1 the rest of side 2 plus sides 3 and 4; after merging one
                            // group remains, running from the cut back round to it.
                            if (outerGroups.Count > 1)
                            {
                                outerGroups[outerGroups.Count - 1].AddRange(outerGroups[0]);
                                outerGroups.RemoveAt(0);
                            }
                        }

                        // Inner lines are grouped by the same cut rule for every member; for
                        // columns this gives a single group holding all four sides, as no cuts
                        // exist.
                        System.Collections.Generic.List<System.Collections.Generic.List<zLNSFDLiner.Types.Figure2D>> innerGroups = new System.Collections.Generic.List<System.Collections.Generic.List<zLNSFDLiner.Types.Figure2D>>();
                        for (byte side = 1; side <= 4; side++)
                        {
                            double cut;
                            if (!cutValues.TryGetValue(side, out cut))
                                cut = 0d;
                            if (cut > 0d)
                            {
                                int index = 0;
                                if (innerLines[side].Count == 3)
                                    index = 1;
                                Geometry.zDL_Line line = (Geometry.zDL_Line)innerLines[side][index].Figure;
                                Geometry.zDL_Point[] cutPoints = new Geometry.zDL_Point[2];
                                Geometry.zDL_Point unit = default(Geometry.zDL_Point);
                                Geometry.zDL_Point mid = default(Geometry.zDL_Point);
                                Geometry.zDLCAD.Vector.LineUnit(ref line.Ps, ref line.Pe, ref unit);
                                Geometry.zDLCAD.MidPos.Line(ref line.Ps, ref line.Pe, ref mid);
                                cutPoints[0].X = mid.X - cut * 0.5 * unit.X;
                                cutPoints[0].Y = mid.Y - cut * 0.5 * unit.Y;
                                cutPoints[1].X = mid.X + cut * 0.5 * unit.X;
                                cutPoints[1].Y = mid.Y + cut * 0.5 * unit.Y;
                                if (innerGroups.Count == 0)
                                    innerGroups.Add(new System.Collections.Generic.List<zLNSFDLiner.Types.Figure2D>());
                                for (int f1 = 0; f1 <= index; f1++)
                                {
                                    innerGroups[innerGroups.Count - 1].Add(new zLNSFDLiner.Types.Figure2D(innerLines[side][f1]));
                                    if (f1 == index)
                                        innerGroups[innerGroups.Count - 1][innerGroups[innerGroups.Count - 1].Count - 1].Set_EdgePoint(false, ref cutPoints[0]);
                                }
                                innerGroups.Add(new System.Collections.Generic.List<zLNSFDLiner.Types.Figure2D>());
                                for (int f2 = index; f2 < innerLines[side].Count; f2++)
                                {
                                    innerGroups[innerGroups.Count - 1].Add(new zLNSFDLiner.Types.Figure2D(innerLines[side][f2]));
                                    if (f2 == index)
                                        innerGroups[innerGroups.Count - 1][innerGroups[innerGroups.Count - 1].Count - 1].Set_EdgePoint(true, ref cutPoints[1]);
                                }
                            }
                            else
                            {
                                if (innerGroups.Count == 0)
                                    innerGroups.Add(new System.Collections.Generic.List<zLNSFDLiner.Types.Figure2D>());
                                innerGroups[innerGroups.Count - 1].AddRange(innerLines[side]);
                            }
                        }
                        if (innerGroups.Count > 1)
                        {
                            innerGroups[innerGroups.Count - 1].AddRange(innerGroups[0]);
                            innerGroups.RemoveAt(0);
                        }

                        // One candidate per outer group, tagged WeldLineKind.Colu1 whatever sides
                        // it covers, with the summed figure length of the group as weld length;
                        // ends whose FLG settings are WeldBuiIndex.None add nothing.
                        for (int g1 = 0; g1 < outerGroups.Count; g1++)
                        {
                            zLNSFDChart.ChartLookups.ChartWeldCandidate candidate = new zLNSFDChart.ChartLookups.ChartWeldCandidate();
                            if (weldInfos[endIndex].FLG_WeldBuiIndex == SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.None)
                                continue;

                            // Thickness and standard come from the thickest part reported by
                            // GetMatWeldLine.
                            candidate.Thick = weldLine.outMaxThick;
                            candidate.Std = weldLine.outMaxThickStd;
                            candidate.WeldBuiIndex = weldInfos[endIndex].FLG_WeldBuiIndex;
                            candidate.WeldMethodID = weldInfos[endIndex].FLG_WeldMethodID;
                            candidate.WeldBui = weldInfos[endIndex].FLG_WeldBui;
                            candidate.WeldGapHalf = weldInfos[endIndex].FLG_WeldGapHalf;
                            for (int f1 = 0; f1 < outerGroups[g1].Count; f1++)
                                candidate.WeldLength += outerGroups[g1][f1].GetLength();
                            candidate.WeldLineKind = zLNMaterialRect.MaterialRectEnums.WeldLineKind.Colu1;
                            if (endIndex == 0)
                            {
                                if (!startMKind.HasValue)
                                    candidate.Chart_MKind = zLNSFDChart.ChartEnums.MKind.Mat;
                                else
                                    candidate.Chart_MKind = startMKind.Value;
                            }
                            else if (!endMKind.HasValue)
                                candidate.Chart_MKind = zLNSFDChart.ChartEnums.MKind.Mat;
                            else
                                candidate.Chart_MKind = endMKind.Value;
                            candidate.Parent_JointI = parentJoint[endIndex];
                            if (endIndex == 0)
                                candidate.WeldPos = zLNSFDChart.ChartEnums.WeldPos.Down;
                            else
                                candidate.WeldPos = zLNSFDChart.ChartEnums.WeldPos.Up;
                            candidate.BPL_WH = material.WH;
                            if (parts.Hance != null)
                            {
                                if (endIndex == 0)
                                    candidate.BPL_WH = parts.Hance.LF_Height;
                                else
                                    candidate.BPL_WH = parts.Hance.RG_Height;
                            }
                            // For columns only the first group carries a backing length, the total
                            // of the single inner group; the other three get -1, which makes the
                            // backing stage skip them. Non-column groups use the inner group with
                            // the same index.
                            if (isColumn)
                            {
                                if (g1 == 0)
                                {
                                    for (int f2 = 0; f2 < innerGroups[g1].Count; f2++)
                                        candidate.BPL_Length += innerGroups[g1][f2].GetLength();
                                }
                                else
                                    candidate.BPL_Length = -1d;
                            }
                            else
                            {
                                for (int f2 = 0; f2 < innerGroups[g1].Count; f2++)
                                    candidate.BPL_Length += innerGroups[g1][f2].GetLength();
                            }
                            // An end with any anchor-base cut keeps its backing in one piece
                            // (BPL_Split false); uncut ends may be split.
                            if (cutValues.Count > 0)
                                candidate.BPL_Split = false;
                            else
                                candidate.BPL_Split = true;
                            // With no cuts and UTLenColuBBox.Side, one UT length per rectangle
                            // side is stored, from each corner to the next and from the last
                            // corner back to RectPos[0].
                            if (cutValues.Count == 0 && SteelFrame.WeldCommon.Get.WeldPara().UTLenColuBBox == SteelFrame.WeldCommon.WeldEnums.UTLen.Side)
                            {
                                for (int r1 = 0; r1 < weldLine.RectPos.Length; r1++)
                                {
                                    int[] idx = new int[] { r1, r1 + 1 };
                                    if (r1 == weldLine.RectPos.Length - 1)
                                        idx[1] = 0;
                                    double sideLen = Geometry.zDLCAD.Distance.Line(ref weldLine.RectPos[idx[0]], ref weldLine.RectPos[idx[1]]);
                                    candidate.UTCount_Length.Add(sideLen);
                                }
                            }
                            cts.Add(candidate);
                        }
                    }

                    // Without column lines each weld-line kind becomes one candidate: FlgUp and
                    // FlgDn use FT and StdF, Web uses WT, StdW and the WEB settings, and any other
                    // kind uses outMaxThick with the FLG settings. A kind whose settings are
                    // WeldBuiIndex.None is skipped. BPL_Length stays unset here, so backing length
                    // falls back to the weld length.
                    if (!columnLines)
                    {
                        foreach (zLNMaterialRect.MaterialRectEnums.WeldLineKind kind in weldLine.outWeldLine.Keys)
                        {
                            System.Collections.Generic.List<zLNSFDLiner.Types.Figure2D> figures = weldLine.outWeldLine[kind];
                            zLNSFDChart.ChartLookups.ChartWeldCandidate candidate = new zLNSFDChart.ChartLookups.ChartWeldCandidate();
                            if (kind == zLNMaterialRect.MaterialRectEnums.WeldLineKind.FlgUp || kind == zLNMaterialRect.MaterialRectEnums.WeldLineKind.FlgDn)
                            {
                                if (weldInfos[endIndex].FLG_WeldBuiIndex == SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.None)
                                    continue;
                                candidate.Thick = material.FT;
                                candidate.Std = material.StdF;
                                candidate.WeldBuiIndex = weldInfos[endIndex].FLG_WeldBuiIndex;
                                candidate.WeldMethodID = weldInfos[endIndex].FLG_WeldMethodID;
                                candidate.WeldBui = weldInfos[endIndex].FLG_WeldBui;
                                candidate.WeldGapHalf = weldInfos[endIndex].FLG_WeldGapHalf;
                            }
                            else if (kind == zLNMaterialRect.MaterialRectEnums.WeldLineKind.Web)
                            {
                                if (weldInfos[endIndex].WEB_WeldBuiIndex == SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.None)
                                    continue;
                                candidate.Thick = material.WT;
                                candidate.Std = material.StdW;
                                candidate.WeldBuiIndex = weldInfos[endIndex].WEB_WeldBuiIndex;
                                candidate.WeldMethodID = weldInfos[endIndex].WEB_WeldMethodID;
                                candidate.WeldBui = weldInfos[endIndex].WEB_WeldBui;
                                candidate.WeldGapHalf = weldInfos[endIndex].WEB_WeldGapHalf;
                            }
                            else
                            {
                                if (weldInfos[endIndex].FLG_WeldBuiIndex == SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.None)
                                    continue;
                                candidate.Thick = weldLine.outMaxThick;
                                candidate.Std = weldLine.outMaxThickStd;
                                candidate.WeldBuiIndex = weldInfos[endIndex].FLG_WeldBuiIndex;
                                candidate.WeldMethodID = weldInfos[endIndex].FLG_WeldMethodID;
                                candidate.WeldBui = weldInfos[endIndex].FLG_WeldBui;
                                candidate.WeldGapHalf = weldInfos[endIndex].FLG_WeldGapHalf;
                            }
                            for (int f1 = 0; f1 < figures.Count; f1++)
                                candidate.WeldLength += figures[f1].GetLength();
                            candidate.WeldLineKind = kind;
                            if (endIndex == 0)
                            {
                                if (!startMKind.HasValue)
                                    candidate.Chart_MKind = zLNSFDChart.ChartEnums.MKind.Mat;
                                else
                                    candidate.Chart_MKind = startMKind.Value;
                            }
                            else if (!endMKind.HasValue)
                                candidate.Chart_MKind = zLNSFDChart.ChartEnums.MKind.Mat;
                            else
                                candidate.Chart_MKind = endMKind.Value;
                            candidate.Parent_JointI = parentJoint[endIndex];
                            if (endIndex == 0)
                                candidate.WeldPos = zLNSFDChart.ChartEnums.WeldPos.Down;
                            else
                                candidate.WeldPos = zLNSFDChart.ChartEnums.WeldPos.Up;
                            candidate.BPL_WH = material.WH;
                            if (parts.Hance != null)
                            {
                                if (endIndex == 0)
                                    candidate.BPL_WH = parts.Hance.LF_Height;
                                else
                                    candidate.BPL_WH = parts.Hance.RG_Height;
                            }
                            // As in the column path, any anchor-base cut keeps the backing
                            // unsplit.
                            if (cutValues.Count > 0)
                                candidate.BPL_Split = false;
                            else
                                candidate.BPL_Split = true;
                            cts.Add(candidate);
                        }
                    }
                }
            }

            // These collections are keyed by weld index in weldList, which equals the candidate
            // index because each candidate adds one weld. flangeIndexes marks FlgUp and FlgDn
            // welds for end tabs; stds, heights and splits get an entry for every weld; bplLengths
            // only for a nonzero BPL_Length.
            System.Collections.Generic.HashSet<int> flangeIndexes = new System.Collections.Generic.HashSet<int>();
            System.Collections.Generic.Dictionary<int, int> stds = new System.Collections.Generic.Dictionary<int, int>();
            System.Collections.Generic.Dictionary<int, double> heights = new System.Collections.Generic.Dictionary<int, double>();
            System.Collections.Generic.Dictionary<int, double> bplLengths = new System.Collections.Generic.Dictionary<int, double>();
            System.Collections.Generic.Dictionary<int, bool> splits = new System.Collections.Generic.Dictionary<int, bool>();

            for (int c2 = 0; c2 < cts.Count; c2++)
            {
                zLNSFDChart.ChartLookups.ChartWeldCandidate cand = cts[c2];
                zLNSFDChart.ChartTypes.WeldData weld = new zLNSFDChart.ChartTypes.WeldData();
                // The weld method, weld item and chart name come from the candidate's settings,
                // with thickness and standard taking part in choosing the weld item.
                SteelFrame.WeldCommon.WeldModel.WeldMethod method = SteelFrame.WeldCommon.Get.WeldMethod(cand.WeldBuiIndex, cand.WeldMethodID, cand.WeldBui);
                weld.Pos = cand.WeldPos;
                weld.WeldBuiIndex = cand.WeldBuiIndex;
                weld.WeldItem = SteelFrame.WeldCommon.Get.WeldInfo(cand.WeldBuiIndex, cand.WeldMethodID, cand.Thick, cand.WeldBui, cand.WeldGapHalf, cand.Std);
                weld.KindName = SteelFrame.WeldCommon.Get.ChartWeldName(weld.WeldItem);
                weld.Thick = cand.Thick;
                weld.Len = cand.WeldLength;
                // Fillet welds on flange or web lines are counted on both faces: Straight doubles
                // the length, e.g. 200 becomes 400, and Wrap also adds twice the thickness and
                // WeldR, e.g. 200 with thickness 12 becomes 424 plus WeldR. Column candidates
                // (Colu1) are not doubled.
                if (weld.WeldItem.JointCode == SteelFrame.WeldCommon.WeldEnums.JointKind.Fillet)
                {
                    if (cand.WeldLineKind == zLNMaterialRect.MaterialRectEnums.WeldLineKind.FlgUp ||
                        cand.WeldLineKind == zLNMaterialRect.MaterialRectEnums.WeldLineKind.FlgDn ||
                        cand.WeldLineKind == zLNMaterialRect.MaterialRectEnums.WeldLineKind.Web)
                    {
                        if (method.FKind == SteelFrame.WeldCommon.WeldEnums.FKind.Straight)
                        {
                            weld.Len *= 2d;
                        }
                        else if (method.FKind == SteelFrame.WeldCommon.WeldEnums.FKind.Wrap)
                        {
                            weld.Len *= 2d;
                            weld.Len += weld.Thick * 2d;
                            weld.Len += SteelFrame.WeldCommon.Get.WeldR(weld.Thick, method.FKind);
                        }
                    }
                }
                // WeldLen and TipLen are derived from Len after any fillet doubling.
                weld.WeldLen = SteelFrame.WeldCommon.Get.WeldLen(weld.Len, weld.WeldItem.Rate, 1);
                weld.TipLen = SteelFrame.WeldCommon.Get.TipLen(weld.WeldItem.TipCode, weld.Len, 1);
                // UT is taken from the whole length unless the candidate stored separate UT
                // lengths, in which case the results for each stored length are summed.
                if (cand.UTCount_Length.Count == 0)
                {
                    weld.UT = SteelFrame.WeldCommon.Get.UT(material.Shape, weld.Len, 1, weld.WeldItem.UTAuto);
                }
                else
                {
                    weld.UT = 0;
                    for (int u1 = 0; u1 < cand.UTCount_Length.Count; u1++)
                        weld.UT += SteelFrame.WeldCommon.Get.UT(material.Shape, cand.UTCount_Length[u1], 1, weld.WeldItem.UTAuto);
                }
                weld.MKind = cand.Chart_MKind;
                weld.WeldMtl = SteelFrame.WeldCommon.Get.WeldMtlMass(weld.WeldItem.HandAuto, weld.WeldLen);
                weld.GouLen = SteelFrame.WeldCommon.Get.GouLen(weld.WeldItem.JointCode, weld.WeldItem.BackPlate, weld.Len, 1);
                // Qty 1, TabCt 0, PanPlace 1 and WeldFace.Front are the starting values; Place
                // comes from the weld method.
                weld.Qty = 1;
                weld.TabCt = 0;
                weld.PanPlace = 1;
                weld.Place = method.Place;
                weld.WeldFace = zLNSFDChart.ChartEnums.WeldFace.Front;
                // At a parent JointI end the weld keeps its item and UT, but Len, WeldLen, WeldMtl
                // and GouLen become 0; a zero Len later excludes it from tab lengthening and from
                // backing plates.
                if (cand.Parent_JointI)
                {
                    weld.Len = 0d;
                    weld.WeldLen = 0d;
                    weld.WeldMtl = 0d;
                    weld.GouLen = 0d;
                }
                weldList.Add(weld);
                // patInfoWeld becomes Kaisaki at the first weld whose Sta1 is not zero under
                // Comp.DEG and keeps that value afterwards.
                if (patInfoWeld == zLNSFDLiner.Enums.PatInfo_Weld.None && !Geometry.zDLCAD.Comp.DEG(weld.WeldItem.Sta1, 0d))
                    patInfoWeld = zLNSFDLiner.Enums.PatInfo_Weld.Kaisaki;
                if (cand.WeldLineKind == zLNMaterialRect.MaterialRectEnums.WeldLineKind.FlgUp || cand.WeldLineKind == zLNMaterialRect.MaterialRectEnums.WeldLineKind.FlgDn)
                    flangeIndexes.Add(weldList.Count - 1);
                stds.Add(weldList.Count - 1, cand.Std);
                heights.Add(weldList.Count - 1, cand.BPL_WH);
                if (cand.BPL_Length != 0d)
                    bplLengths.Add(weldList.Count - 1, cand.BPL_Length);
                splits.Add(weldList.Count - 1, cand.BPL_Split);
            }

            System.Collections.Generic.Dictionary<int, double> tabLengths = new System.Collections.Generic.Dictionary<int, double>();
            SteelFrame.BarModel.BarTypes.Material tabMaterial = default(SteelFrame.BarModel.BarTypes.Material);
            double tabWidth = 0d;
            // End tabs are made only for flange welds. tabMaterial and tabWidth are declared
            // outside the loop and passed by ref, so each call starts from the values left by the
            // previous flange weld.
            for (int w1 = 0; w1 < weldList.Count; w1++)
            {
                zLNSFDChart.ChartTypes.WeldData weld = weldList[w1];
                if (!flangeIndexes.Contains(w1))
                    continue;

                double tabLength = 0d;
                int tabCount = 0;
                SteelFrame.WeldCommon.Get.EndTabMaterial(weld.Thick, weld.WeldItem.HandAuto, ref tabMaterial, ref tabWidth, ref tabLength);
                // EndTab returns the number of tabs for this joint; nothing is produced unless
                // both the tab length and the count are positive.
                tabCount = SteelFrame.WeldCommon.Get.EndTab(1, weld.WeldItem.WeldJoint, weld.WeldItem.JointCode, material.Shape, tabLength, false, 0d, 2);
                if (tabLength > 0d && tabCount > 0)
                {
                    for (int t1 = 0; t1 < tabCount; t1++)
                    {
                        // Each tab is a child row of baseData: it copies baseData, clears size,
                        // weld data, links and pattern data under a lock on this object, and takes
                        // its section from tabMaterial.
                        zLNSFDChart.ChartTypes.ChartData tab = new zLNSFDChart.ChartTypes.ChartData();
                        baseData.Copy(ref tab);
                        tab.WH = 0d;
                        tab.FH = 0d;
                        tab.Length_Hanchi = 0d;
                        tab.WeldData.Clear();
                        lock (this)
                        {
                            tab.Pair = new zLNSFDChart.ChartTypes.PairData();
                            tab.DataInfo = new zLNSFDLiner.Types.DataInfo();
                            tab.DataInfo_PartNo = 0;
                            tab.PlateNo = -1;
                            tab.ParentFlg = zLNSFDChart.ChartEnums.Parent.Child;
                            tab.ParentID = baseData.ID;
                            tab.BzMatID = 0;
                            tab.BzMatInfo = new SteelFrame.BarModel.BarTypes.Material(ref tabMaterial);
                            // RectBar tabs get a Size text of WH x FH, with FH rounded to one
                            // decimal.
                            if (tab.BzMatInfo.Shape == SteelFrame.BarModel.BarEnums.Shape.RectBar)
                                tab.BzMatInfo.Size = tab.BzMatInfo.WH + "x" + Geometry.CommonUtil.Round(tab.BzMatInfo.FH, 1);
                            // Plate tabs are measured by area: mass = PLHeight * PLWidth / 1e6 *
                            // UnitMass, e.g. 40 by 25 gives 0.001 times UnitMass. Unit values come
                            // from the material table when Search.Material returns 0, otherwise
                            // they are calculated from the section.
                            if (tab.BzMatInfo.Shape == SteelFrame.BarModel.BarEnums.Shape.PL)
                            {
                                tab.PLHeight = tabLength;
                                tab.PLWidth = tabWidth;
                                tab.Length = 0d;
                                SteelFrame.BarModel.BarTypes.Material search = new SteelFrame.BarModel.BarTypes.Material(ref tab.BzMatInfo);
                                if (SteelFrame.zSFComMaterial.Search.Material(ref search) == 0)
                                {
                                    tab.BzMatInfo.UnitMass = search.UnitMass;
                                    tab.BzMatInfo.UnitArea = search.UnitArea;
                                }
                                else
                                {
                                    tab.BzMatInfo.UnitMass = SteelFrame.BarModel.Calc.UnitMass(ref search);
                                    tab.BzMatInfo.UnitArea = SteelFrame.BarModel.Calc.UnitArea(ref search);
                                }
                                tab.Mass = tab.PLHeight * tab.PLWidth / 1e+06 * tab.BzMatInfo.UnitMass;
                                tab.MassReal = tab.Mass;
                                tab.Area = tab.PLHeight * tab.PLWidth / 1e+06 * tab.BzMatInfo.UnitArea;
                                tab.AreaReal = tab.Area;
                            }
                            else if (tab.BzMatInfo.Shape == SteelFrame.BarModel.BarEnums.Shape.RectBar)
                            {
                                // Bar tabs are measured by length: mass = Length / 1000 *
                                // UnitMass, e.g. a length of 35 gives 0.035 times UnitMass.
                                tab.PLHeight = 0d;
                                tab.PLWidth = 0d;
                                tab.Length = tabLength;
                                SteelFrame.BarModel.BarTypes.Material search = new SteelFrame.BarModel.BarTypes.Material(ref tab.BzMatInfo);
                                if (SteelFrame.zSFComMaterial.Search.Material(ref search) == 0)
                                {
                                    tab.BzMatInfo.UnitMass = search.UnitMass;
                                    tab.BzMatInfo.UnitArea = search.UnitArea;
                                }
                                else
                                {
                                    tab.BzMatInfo.UnitMass = SteelFrame.BarModel.Calc.UnitMass(ref search);
                                    tab.BzMatInfo.UnitArea = SteelFrame.BarModel.Calc.UnitArea(ref search);
                                }
                                tab.Mass = tab.Length / 1000d * tab.BzMatInfo.UnitMass;
                                tab.MassReal = tab.Mass;
                                tab.Area = tab.Length / 1000d * tab.BzMatInfo.UnitArea;
                                tab.AreaReal = tab.Area;
                            }
                            tab.Num = 1;
                            tab.L = new zLNSFDChart.ChartTypes.Connect();
                            tab.R = new zLNSFDChart.ChartTypes.Connect();
                            tab.M = new zLNSFDChart.ChartTypes.Connect();
                            tab.SortType = zLNSFDChart.ChartEnums.SortType.Plate2;
                            tab.MaterialKind = null;
                            tab.MaterialKindLiner2 = null;
                            tab.MaterialKindName = "";
                            tab.PatInfo_Type = zLNSFDLiner.Enums.PatInfo_Type.None;
                            tab.PatInfo_TypeName = "";
                            // ComponentType EndTab and its keyword mark the row; material kind and
                            // pattern fields are cleared.
                            tab.ComponentType = zLNSFDLiner.Enums.ComponentType.EndTab;
                            tab.ComponentType_Name = zLNSFDLiner.Get_KeyWord(tab.ComponentType.Value);
                            tab.PatInfo_Pattern = null;
                            tab.PatInfo_CutOff = null;
                            tab.PatInfo_Weld = null;
                            tab.PatInfo_PLCut = new System.Collections.Generic.List<zLNSFDLiner.Enums.PatInfo_PLCut>();
                            tab.HoleFlg = false;
                            tab.InsideDiameterFlg = false;
                            tab.TTK_Key = null;
                        }
                        endTabList.Add(tab);
                    }
                    // A weld with nonzero length takes in the total tab length: non-column welds
                    // add tabLength * tabCount to Len and recompute WeldLen and WeldMtl, while
                    // column welds store it in tabLengths so it lengthens the backing instead.
                    // Example: two tabs of 35 add 70.
                    if (weld.Len > 0d)
                    {
                        if (!isColumn)
                        {
                            weld.Len += tabLength * tabCount;
                            weld.WeldLen = SteelFrame.WeldCommon.Get.WeldLen(weld.Len, weld.WeldItem.Rate, 1);
                            weld.WeldMtl = SteelFrame.WeldCommon.Get.WeldMtlMass(weld.WeldItem.HandAuto, weld.WeldLen);
                        }
                        else
                        {
                            tabLengths.Add(w1, tabLength * tabCount);
                        }
                    }
                    weld.TabCt = tabCount;
                }
            }

            // bplKind, bplStd, bplWH and bplFH are passed by ref to BPLData and keep their last
            // values between welds; a bplKind of 0 after the call means no backing for that weld.
            int bplKind = 0;
            int bplStd = 0;
            double bplWH = 0d;
            double bplFH = 0d;
            for (int w2 = 0; w2 < weldList.Count; w2++)
            {
                zLNSFDChart.ChartTypes.WeldData weld = weldList[w2];
                // Welds with zero length, such as those at a parent JointI end, get no backing.
                if (weld.Len == 0d)
                    continue;

                SteelFrame.WeldCommon.Get.BPLData(weld.WeldItem, stds[w2], ref bplKind, ref bplStd, ref bplWH, ref bplFH);
                if (bplKind == 0)
                    continue;

                // Backing length defaults to the weld length; a stored BPL_Length replaces it, and
                // a non-positive one (the -1 of later column groups) skips the weld. Column tab
                // lengths are added afterwards.
                double bplLen = weld.Len;
                if (bplLengths.ContainsKey(w2))
                {
                    bplLen = bplLengths[w2];
                    if (bplLen <= 0d)
                        continue;
                }
                double extra;
                if (tabLengths.TryGetValue(w2, out extra))
                    bplLen += extra;

                // Only splittable welds are divided: BPLCount from the section shape and stored
                // height gives the piece count, doubleBacking forces 2 for H sections, and the
                // length is shared out. Example: 600 with count 2 gives two pieces of 300.
                int bplCount = 1;
                bool split;
                if (splits.TryGetValue(w2, out split))
                {
                    if (split)
                    {
                        bplCount = SteelFrame.WeldCommon.Get.BPLCount(material.Shape, heights[w2]);
                        if (doubleBacking && material.Shape == SteelFrame.BarModel.BarEnums.Shape.H)
                            bplCount = 2;
                        if (bplCount > 1)
                            bplLen /= bplCount;
                    }
                }

                // The backing row copies baseData like a tab, then takes its kind, shape and sizes
                // from BPLData and the kind table instead of from a material record.
                zLNSFDChart.ChartTypes.ChartData bpl = new zLNSFDChart.ChartTypes.ChartData();
                baseData.Copy(ref bpl);
                bpl.WH = 0d;
                bpl.FH = 0d;
                bpl.Length_Hanchi = 0d;
                bpl.WeldData.Clear();
                lock (this)
                {
                    bpl.Pair = new zLNSFDChart.ChartTypes.PairData();
                    bpl.DataInfo = new zLNSFDLiner.Types.DataInfo();
                    bpl.ParentFlg = zLNSFDChart.ChartEnums.Parent.Child;
                    bpl.ParentID = baseData.ID;
                    bpl.BzMatID = 0;
                    bpl.BzMatInfo = new SteelFrame.BarModel.BarTypes.Material();
                    bpl.BzMatInfo.Kind = bplKind;
                    SteelFrame.zSFComMaterial.CommonMaterialTypes.Kind kindInfo;
                    SteelFrame.zSFComMaterial.Get.Kind(bplKind, out kindInfo);
                    bpl.BzMatInfo.Shape = kindInfo.ShapeID;
                    bpl.BzMatInfo.WH = bplWH;
                    // RectBar backing gets Size WH x FH with FH rounded to one decimal, RoundBar
                    // just WH; both standards are set to bplStd.
                    if (bpl.BzMatInfo.Shape == SteelFrame.BarModel.BarEnums.Shape.RectBar)
                    {
                        bpl.BzMatInfo.FH = bplFH;
                        bpl.BzMatInfo.Size = bplWH + "x" + Geometry.CommonUtil.Round(bplFH, 1);
                    }
                    else if (bpl.BzMatInfo.Shape == SteelFrame.BarModel.BarEnums.Shape.RoundBar)
                    {
                        bpl.BzMatInfo.Size = bplWH.ToString();
                    }
                    bpl.BzMatInfo.StdF = bplStd;
                    bpl.BzMatInfo.StdW = bplStd;
                    // A plate backing uses bplLen as PLHeight and bplFH as PLWidth with area-based
                    // mass; bar shapes use bplLen as Length with length-based mass, as for end
                    // tabs.
                    if (bpl.BzMatInfo.Shape == SteelFrame.BarModel.BarEnums.Shape.PL)
                    {
                        bpl.PLHeight = bplLen;
                        bpl.PLWidth = bplFH;
                        bpl.Length = 0d;
                        SteelFrame.BarModel.BarTypes.Material search = new SteelFrame.BarModel.BarTypes.Material(ref bpl.BzMatInfo);
                        if (SteelFrame.zSFComMaterial.Search.Material(ref search) == 0)
                        {
                            bpl.BzMatInfo.UnitMass = search.UnitMass;
                            bpl.BzMatInfo.UnitArea = search.UnitArea;
                        }
                        else
                        {
                            bpl.BzMatInfo.UnitMass = SteelFrame.BarModel.Calc.UnitMass(ref search);
                            bpl.BzMatInfo.UnitArea = SteelFrame.BarModel.Calc.UnitArea(ref search);
                        }
                        bpl.Mass = bpl.PLHeight * bpl.PLWidth / 1e+06 * bpl.BzMatInfo.UnitMass;
                        bpl.MassReal = bpl.Mass;
                        bpl.Area = bpl.PLHeight * bpl.PLWidth / 1e+06 * bpl.BzMatInfo.UnitArea;
                        bpl.AreaReal = bpl.Area;
                    }
                    else if (bpl.BzMatInfo.Shape == SteelFrame.BarModel.BarEnums.Shape.RectBar || bpl.BzMatInfo.Shape == SteelFrame.BarModel.BarEnums.Shape.RoundBar)
                    {
                        bpl.PLHeight = 0d;
                        bpl.PLWidth = 0d;
                        bpl.Length = bplLen;
                        SteelFrame.BarModel.BarTypes.Material search = new SteelFrame.BarModel.BarTypes.Material(ref bpl.BzMatInfo);
                        if (SteelFrame.zSFComMaterial.Search.Material(ref search) == 0)
                        {
                            bpl.BzMatInfo.UnitMass = search.UnitMass;
                            bpl.BzMatInfo.UnitArea = search.UnitArea;
                        }
                        else
                        {
                            bpl.BzMatInfo.UnitMass = SteelFrame.BarModel.Calc.UnitMass(ref search);
                            bpl.BzMatInfo.UnitArea = SteelFrame.BarModel.Calc.UnitArea(ref search);
                        }
                        bpl.Mass = bpl.Length / 1000d * bpl.BzMatInfo.UnitMass;
                        bpl.MassReal = bpl.Mass;
                        bpl.Area = bpl.Length / 1000d * bpl.BzMatInfo.UnitArea;
                        bpl.AreaReal = bpl.Area;
                    }
                    bpl.Num = 1;
                    bpl.L = new zLNSFDChart.ChartTypes.Connect();
                    bpl.R = new zLNSFDChart.ChartTypes.Connect();
                    bpl.M = new zLNSFDChart.ChartTypes.Connect();
                    bpl.SortType = zLNSFDChart.ChartEnums.SortType.Plate2;

                    // Each backing row carries one Tack weld of kind BackingPlate whose thickness
                    // is bplWH.
                    zLNSFDChart.ChartTypes.WeldData bplWeld = new zLNSFDChart.ChartTypes.WeldData();
                    SteelFrame.WeldCommon.WeldModel.WeldMethod bplMethod = SteelFrame.WeldCommon.Get.WeldMethod(SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.BackingPlate, 0, SteelFrame.WeldCommon.WeldEnums.WeldBui.Tack);
                    bplWeld.WeldBuiIndex = SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.BackingPlate;
                    bplWeld.WeldItem = SteelFrame.WeldCommon.Get.WeldInfo(SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.BackingPlate, 0, bplWH, SteelFrame.WeldCommon.WeldEnums.WeldBui.Tack, false, bplStd);
                    bplWeld.KindName = SteelFrame.WeldCommon.Get.ChartWeldName(bplWeld.WeldItem);
                    bplWeld.Thick = bplWH;
                    if (material.Shape == SteelFrame.BarModel.BarEnums.Shape.H || material.Shape == SteelFrame.BarModel.BarEnums.Shape.FB || material.Shape == SteelFrame.BarModel.BarEnums.Shape.I)
                    {
                        if (bpl.BzMatInfo.Shape == SteelFrame.BarModel.BarEnums.Shape.PL)
                            bplWeld.Len = bpl.PLHeight;
                        else
                            bplWeld.Len = bpl.Length;
                    }
                    else
                    {
                        if (bpl.BzMatInfo.Shape == SteelFrame.BarModel.BarEnums.Shape.PL)
                            bplWeld.Len = bpl.PLHeight * 2d;
                        else
                            bplWeld.Len = bpl.Length * 2d;
                        if (isColumn)
                            bplWeld.Len /= 2d;
                    }
                    double rate = SteelFrame.WeldCommon.Get.BPLWeldRate(weld.WeldItem);
                    bplWeld.Len *= rate;
                    // WeldLen, TipLen, WeldMtl and GouLen follow from the scaled length as for the
                    // main welds; the tack weld is always MKind.Mat with WeldFace.None2.
                    bplWeld.WeldLen = SteelFrame.WeldCommon.Get.WeldLen(bplWeld.Len, bplWeld.WeldItem.Rate, 1);
                    bplWeld.TipLen = SteelFrame.WeldCommon.Get.TipLen(bplWeld.WeldItem.TipCode, bplWeld.Len, 1);
                    bplWeld.WeldMtl = SteelFrame.WeldCommon.Get.WeldMtlMass(bplWeld.WeldItem.HandAuto, bplWeld.WeldLen);
                    bplWeld.GouLen = SteelFrame.WeldCommon.Get.GouLen(bplWeld.WeldItem.JointCode, bplWeld.WeldItem.BackPlate, bplWeld.Len, 1);
                    bplWeld.MKind = zLNSFDChart.ChartEnums.MKind.Mat;
                    bplWeld.Place = bplMethod.Place;
                    bplWeld.WeldFace = zLNSFDChart.ChartEnums.WeldFace.None2;
                    bpl.WeldData.Add(bplWeld);

                    bpl.MaterialKind = null;
                    bpl.MaterialKindLiner2 = null;
                    bpl.MaterialKindName = "";
                    bpl.PatInfo_Type = zLNSFDLiner.Enums.PatInfo_Type.None;
                    bpl.PatInfo_TypeName = "";
                    // ComponentType BackingPlate and its keyword mark the row.
                    bpl.ComponentType = zLNSFDLiner.Enums.ComponentType.BackingPlate;
                    bpl.ComponentType_Name = zLNSFDLiner.Get_KeyWord(bpl.ComponentType.Value);
                    bpl.PatInfo_Pattern = null;
                    bpl.PatInfo_CutOff = null;
                    bpl.PatInfo_Weld = null;
                    bpl.PatInfo_PLCut = new System.Collections.Generic.List<zLNSFDLiner.Enums.PatInfo_PLCut>();
                    bpl.HoleFlg = false;
                    bpl.InsideDiameterFlg = false;
                    bpl.TTK_Key = null;
                }
                // The first piece is added as built, then bplCount - 1 copies of it, so a count of
                // 2 yields two identical rows each with its own tack weld.
                backingList.Add(bpl);
                for (int c3 = 1; c3 < bplCount; c3++)
                {
                    zLNSFDChart.ChartTypes.ChartData copy = new zLNSFDChart.ChartTypes.ChartData();
                    bpl.Copy(ref copy);
                    backingList.Add(copy);
                }
            }
        }
    }
}
