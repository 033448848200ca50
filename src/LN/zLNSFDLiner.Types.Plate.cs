/*
 * Builds the two thickness outlines of a plate as lists of 2D figures. It starts from part 0 and
 * walks outward through the plate's joints, first on the start side and then on the end side. At
 * each step msubCalc_PartsThickLine gives the next part's two lines, which are met with the
 * neighbouring lines at their crossing points; where a joint has a radius and both parts' normals
 * have no Z part, the corner is replaced by the figures zLNScallop.Make_OutlineR returns. One set
 * of visited joint indices, shared by both walks, keeps any joint from being taken twice. For
 * base-material plate kinds in the weld modes, a final pass moves the outermost line ends to allow
 * for edge shapes, the side plane's tilt and, in the detail modes, weld gap and root bevel.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Geometry;

#pragma warning disable 0436

namespace LN
{
    public partial class zLNSFDLiner
    {
        public partial class Types
        {
            public partial class Plate : IDLCopy<Plate>
            {
                /// <summary>
                /// Fills rcolFig1 and rcolFig2 with the figures of the two thickness lines, each
                /// ordered along the chain of joined parts from the start-side end to the end-side
                /// end; part 0's first line seeds rcolFig1 and its second line seeds rcolFig2.
                /// venmCalc picks the mode. The two edge-line lists are read only for edge-shape
                /// sides and may be null or empty. vblnCore only changes whether the weld-gap clamp
                /// runs for FlgUp and FlgDn.
                /// </summary>
                public void Calc_ThickFig2(out List<Figure2D> rcolFig1, out List<Figure2D> rcolFig2, Enums.Calc_ThickFig venmCalc, List<Figure2D> vcolLF_EdgeLine, List<Figure2D> vcolRG_EdgeLine, bool vblnCore = false)
                {
                    // Both lists are created before any test, so every early return hands back
                    // empty lists rather than null ones. After the seed step each list holds at
                    // least one figure, and the later reads of the first and last items depend on
                    // that.
                    rcolFig1 = new List<Figure2D>();
                    rcolFig2 = new List<Figure2D>();

                    bool blnNone = false;
                    // blnNone is set for the three modes whose names end in 2, and it is used only
                    // as the argument passed to every msubCalc_PartsThickLine call.
                    if (venmCalc == Enums.Calc_ThickFig.None2 ||
                        venmCalc == Enums.Calc_ThickFig.Mat_WeldNormal2 ||
                        venmCalc == Enums.Calc_ThickFig.Mat_WeldDetail2)
                    {
                        blnNone = true;
                    }

                    // Slot 0 of each array stands for the start side and slot 1 for the end side.
                    // aryTgtPartsNo holds the last part reached on that side, aryFeatureFigIndex1
                    // holds a figure index into that part's Figure list, and aryFeatureFigIndex2
                    // holds the index into this.Combine of the next joint, with -1 meaning none.
                    int[] aryTgtPartsNo = new int[2];
                    int[] aryFeatureFigIndex1 = new int[2];
                    int[] aryFeatureFigIndex2 = new int[2];
                    zDL_Line[] aryFeatureLine = new zDL_Line[2];
                    // The seed call reads part 0 and fills both slots of every array at once.
                    // aryTgtPartsNo keeps its default of 0 on both sides until a walk moves on.
                    this.msubCalc_PartsThickLine(0, blnNone, out aryFeatureLine[0], out aryFeatureLine[1], out aryFeatureFigIndex1[0], out aryFeatureFigIndex1[1], out aryFeatureFigIndex2[0], out aryFeatureFigIndex2[1]);
                    if (aryFeatureLine[0] == null ||
                        aryFeatureLine[1] == null)
                    {
                        // Without both lines from part 0 there is nothing to build, so the lists
                        // go back empty and no end treatment runs.
                        return;
                    }

                    // The start walk inserts in front of these two seeds and the end walk appends
                    // after them.
                    rcolFig1.Add(new Figure2D(aryFeatureLine[0])); rcolFig2.Add(new Figure2D(aryFeatureLine[1]));

                    // The joint walks run only when part 0 has a joint on at least one side; a
                    // side whose index is -1 ends its loop at once.
                    if (aryFeatureFigIndex2[0] != -1 ||
                        aryFeatureFigIndex2[1] != -1)
                    {//次の要素(部品)がある
                        // One unit normal per part, taken from its first three Pos3D points, is
                        // worked out up front because the radius test reads the normals of both
                        // parts of each joint. Every PartsNo held in Combine must therefore be
                        // below Parts.Count.
                        zDL_3DPoint[] aryNomal = new zDL_3DPoint[this.Parts.Count];
                        for (int i = 0; i < this.Parts.Count; i++)
                        {
                            Geometry3D.Vector.NormalLineUnit(ref this.Parts[i].Pos3D[0], ref this.Parts[i].Pos3D[1], ref this.Parts[i].Pos3D[2], ref aryNomal[i]);
                        }

                        //結合###########
                        int intPartsNo = 0;
                        // Holds the joint indices already walked. The set is shared with the
                        // end-side walk, so a joint taken on the start side is never taken again
                        // from the end side, and a ring of joints cannot loop forever.
                        HashSet<int> colCombined = new HashSet<int>();
                        // Start-side walk. Each pass takes one joint, moves to the part on its far
                        // side and puts that part's lines in front of the lists. It stops on -1,
                        // on a joint already seen, on a joint that does not touch the current
                        // part, on missing lines, or when the lines cannot be crossed.
                        while (true)
                        {
                            if (aryFeatureFigIndex2[0] == -1 || colCombined.Contains(aryFeatureFigIndex2[0])) break;
                            colCombined.Add(aryFeatureFigIndex2[0]);

                            PlateCombine itemCombine = this.Combine[aryFeatureFigIndex2[0]];
                            PlateFigSide itemPlateFigSide;
                            // intPartsNo is the part reached so far, beginning at 0. Whichever
                            // side of the joint is that part, the other side is the next part; a
                            // joint naming neither side ends the walk.
                            if (itemCombine.Parts1.PartsNo == intPartsNo)
                            {
                                itemPlateFigSide = itemCombine.Parts2;
                            }
                            else
                            {
                                if (itemCombine.Parts2.PartsNo != intPartsNo) break;
                                itemPlateFigSide = itemCombine.Parts1;
                            }
                            // From here on the walk stands on the new part, so the next joint is
                            // judged against it.
                            intPartsNo = itemPlateFigSide.PartsNo;
                            zDL_Line[] aryLine2 = new zDL_Line[2];
                            // This overwrites aryFeatureFigIndex2[0] with the new part's
                            // start-side value, which moves the loop on. Its start-side figure
                            // waits in intFigIndex1 until the part is joined below. The end-side
                            // outputs are discarded here.
                            this.msubCalc_PartsThickLine(intPartsNo, blnNone, out aryLine2[0], out aryLine2[1], out int intFigIndex1, out _, out aryFeatureFigIndex2[0], out _);
                            // A part without both thickness lines ends the walk, and the figures
                            // already in the lists stay as they are.
                            if (aryLine2[0] == null ||
                                aryLine2[1] == null)
                            {
                                break;
                            }

                            // The current front figures of the lists are the lines this new part
                            // must meet. The cast needs each front figure to hold a zDL_Line.
                            zDL_Line[] aryLine4 = new zDL_Line[2] { (zDL_Line)rcolFig1[0].Figure, (zDL_Line)rcolFig2[0].Figure };

                            // If the new lines already end where the front lines start, no
                            // trimming is needed; otherwise both pairs are crossed.
                            if (!aryLine4[0].Ps.Comp(ref aryLine2[0].Pe) ||
                                !aryLine4[1].Ps.Comp(ref aryLine2[1].Pe))
                            {
                                zDL_Point[] aryCenter = new zDL_Point[2];
                                // The second crossing is tried only if the first succeeds. A
                                // failure of either stops the walk before anything of this part is
                                // added.
                                bool blnRes = zDLCAD.Cross.LineToLine(ref aryLine2[0], ref aryLine4[0], ref aryCenter[0]);
                                if (blnRes)
                                {
                                    blnRes = zDLCAD.Cross.LineToLine(ref aryLine2[1], ref aryLine4[1], ref aryCenter[1]);
                                }
                                if (!blnRes) break;
                                // The front lines' starts and the new lines' ends are all set to
                                // the crossing points, so the two parts meet at a single corner on
                                // each thickness line.
                                aryLine4[0].Ps = aryCenter[0];
                                aryLine4[1].Ps = aryCenter[1];
                                aryLine2[0].Pe = aryCenter[0];
                                aryLine2[1].Pe = aryCenter[1];
                            }

                            // This records the last part joined on the start side and its figure,
                            // which the end treatment later reads. If no part is joined, they stay
                            // part 0 and the index from the seed call.
                            aryTgtPartsNo[0] = intPartsNo;
                            aryFeatureFigIndex1[0] = intFigIndex1;

                            //外周面取り
                            double[] aryR = new double[2];
                            // The Left default is read only when a radius below comes out above
                            // zero, and that can happen only in the branch that sets the
                            // direction.
                            Arc2D.ArcEnums.ArcDirection aryArcDirection = Arc2D.ArcEnums.ArcDirection.Left;
                            // Rounding applies only when the joint's radius is not zero and the
                            // normals of both joined parts have a Z part of zero. Otherwise both
                            // radii stay 0 and the corner stays sharp.
                            if (!zDLCAD.Comp.Dbl(itemCombine.R, 0) &&
                                zDLCAD.Comp.Dbl(aryNomal[itemCombine.Parts1.PartsNo].Z, 0) &&
                                zDLCAD.Comp.Dbl(aryNomal[itemCombine.Parts2.PartsNo].Z, 0))
                            {
                                // The side on which the front line's far end lies, relative to the
                                // new line taken from its start to its end, tells which way the
                                // corner turns. Right gives a right arc and any other result gives
                                // a left one.
                                zDLCAD.CadEnums.Chk_RelationLineToPointResult aryRelationLineToPointResult = zDLCAD.Check.RelationLineToPoint(ref aryLine4[0].Pe, ref aryLine2[0].Ps, ref aryLine2[0].Pe);
                                if (aryRelationLineToPointResult == zDLCAD.CadEnums.Chk_RelationLineToPointResult.Right)
                                {
                                    aryArcDirection = Arc2D.ArcEnums.ArcDirection.Right;
                                }
                                else
                                {
                                    aryArcDirection = Arc2D.ArcEnums.ArcDirection.Left;
                                }

                                aryR[0] = itemCombine.R;
                                aryR[1] = itemCombine.R;

                                // Basis shifts the radius by the plate thickness on each line. For
                                // R = 10 and Thick = 6 on a Right turn, Center gives 7 and 13,
                                // Bottom gives 10 and 16, and Top gives 4 and 10; a Left turn
                                // swaps the signs of the shifts. Any other Basis leaves both radii
                                // at R.
                                switch (this.Basis)
                                {
                                    case Enums.PlateBasis.Center:
                                        if (aryRelationLineToPointResult == zDLCAD.CadEnums.Chk_RelationLineToPointResult.Right)
                                        {
                                            aryR[0] = aryR[0] - this.Thick * 0.5;
                                            aryR[1] = aryR[1] + this.Thick * 0.5;
                                        }
                                        else
                                        {
                                            aryR[0] = aryR[0] + this.Thick * 0.5;
                                            aryR[1] = aryR[1] - this.Thick * 0.5;
                                        }
                                        break;
                                    case Enums.PlateBasis.Bottom:
                                        if (aryRelationLineToPointResult == zDLCAD.CadEnums.Chk_RelationLineToPointResult.Right)
                                        {
                                            aryR[1] = aryR[1] + this.Thick;
                                        }
                                        else
                                        {
                                            aryR[1] = aryR[1] - this.Thick;
                                        }
                                        break;
                                    case Enums.PlateBasis.Top:
                                        if (aryRelationLineToPointResult == zDLCAD.CadEnums.Chk_RelationLineToPointResult.Right)
                                        {
                                            aryR[0] = aryR[0] - this.Thick;
                                        }
                                        else
                                        {
                                            aryR[0] = aryR[0] + this.Thick;
                                        }
                                        break;
                                }
                            }

                            // Slots 0 and 2 are the new part's lines and slots 1 and 3 are the
                            // previous front lines. They are paired per list as the first and
                            // second arguments of Make_OutlineR.
                            Figure2D[] aryFigure = new Figure2D[]
                            {
                                new Figure2D(aryLine2[0]),
                                new Figure2D(aryLine4[0]),
                                new Figure2D(aryLine2[1]),
                                new Figure2D(aryLine4[1]),
                            };
                            // With neither line rounded, only the new lines go in front. This is
                            // also the path when the rounding test failed, because both radii then
                            // stay 0.
                            if (aryR[0] <= 0 && aryR[1] <= 0)
                            {
                                rcolFig1.Insert(0, aryFigure[0]);
                                rcolFig2.Insert(0, aryFigure[2]);
                            }
                            else
                            {
                                // Each list is rounded on its own, so one line can get an arc
                                // while the other keeps a sharp corner. For example, R = 2 and
                                // Thick = 6 with Center on a Right turn gives -1 and 5, so only
                                // rcolFig2 is rounded.
                                if (aryR[0] > 0)
                                {
                                    List<Figure2D> colOutLine;
                                    zLNScallop.Make_OutlineR(aryFigure[0], aryFigure[1], aryArcDirection, aryR[0], out colOutLine);
                                    // An empty result falls back to the trimmed new line.
                                    if (colOutLine.Count == 0)
                                    {
                                        rcolFig1.Insert(0, aryFigure[0]);
                                    }
                                    else
                                    {
                                        // The returned figures stand in for both the old front
                                        // figure and the new line. The old front is therefore
                                        // removed first, and the returned figures are inserted in
                                        // reverse so they keep their own order at the head of the
                                        // list.
                                        rcolFig1.RemoveAt(0);
                                        for (int i = colOutLine.Count - 1; i >= 0; i--)
                                        {
                                            rcolFig1.Insert(0, colOutLine[i]);
                                        }
                                    }
                                }
                                else
                                {
                                   rcolFig1.Insert(0, aryFigure[0]);
                                }
                                // The same steps are applied to the second thickness line, using
                                // its own radius.
                                if (aryR[1] > 0)
                                {
                                    List<Figure2D> colOutLine;
                                    zLNScallop.Make_OutlineR(aryFigure[2], aryFigure[3], aryArcDirection, aryR[1], out colOutLine);
                                    if (colOutLine.Count == 0)
                                    {
                                        rcolFig2.Insert(0, aryFigure[2]);
                                    }
                                    else
                                    {
                                        rcolFig2.RemoveAt(0);
                                        for (int i = colOutLine.Count - 1; i >= 0; i--)
                                        {
                                            rcolFig2.Insert(0, colOutLine[i]);
                                        }
                                    }
                                }
                                else
                                {
                                    rcolFig2.Insert(0, aryFigure[2]);
                                }
                            }
                        }

                        //結合###########
                        intPartsNo = 0;
                        // End-side walk. It mirrors the start walk, beginning again at part 0,
                        // reading the last figures of the lists and appending each new part's
                        // lines after them. It stops on the same conditions, and a joint already
                        // taken on the start side also stops it.
                        while (true)
                        {
                            if (aryFeatureFigIndex2[1] == -1 || colCombined.Contains(aryFeatureFigIndex2[1])) break;
                            colCombined.Add(aryFeatureFigIndex2[1]);

                            PlateCombine itemCombine = this.Combine[aryFeatureFigIndex2[1]];
                            PlateFigSide itemPlateFigSide;
                            if (itemCombine.Parts1.PartsNo == intPartsNo)
                            {
                                itemPlateFigSide = itemCombine.Parts2;
                            }
                            else
                            {
                                if (itemCombine.Parts2.PartsNo != intPartsNo) break;
                                itemPlateFigSide = itemCombine.Parts1;
                            }
                            intPartsNo = itemPlateFigSide.PartsNo;
                            zDL_Line[] aryLine2 = new zDL_Line[2];
                            // This overwrites aryFeatureFigIndex2[1] with the new part's end-side
                            // value, which moves the loop on. Its end-side figure waits in
                            // intFigIndex1 until the part is joined below.
                            this.msubCalc_PartsThickLine(intPartsNo, blnNone, out aryLine2[0], out aryLine2[1], out _, out int intFigIndex1, out _, out aryFeatureFigIndex2[1]);
                            if (aryLine2[0] == null ||
                                aryLine2[1] == null)
                            {
                                break;
                            }

                            // The last figures of the lists are the lines the new part must
                            // continue. As on the start side, the cast needs each to hold a
                            // zDL_Line.
                            zDL_Line[] aryLine4 = new zDL_Line[2] { (zDL_Line)rcolFig1[rcolFig1.Count - 1].Figure, (zDL_Line)rcolFig2[rcolFig2.Count - 1].Figure };

                            // Here the test is whether the last lines end where the new lines
                            // start. Any crossing found sets the last lines' ends and the new
                            // lines' starts.
                            if (!aryLine4[0].Pe.Comp(ref aryLine2[0].Ps) ||
                                !aryLine4[1].Pe.Comp(ref aryLine2[1].Ps))
                            {
                                zDL_Point[] aryCenter = new zDL_Point[2];
                                bool blnRes = zDLCAD.Cross.LineToLine(ref aryLine4[0], ref aryLine2[0], ref aryCenter[0]);
                                if (blnRes)
                                {
                                    blnRes = zDLCAD.Cross.LineToLine(ref aryLine4[1], ref aryLine2[1], ref aryCenter[1]);
                                }
                                // A failed crossing ends the end-side walk with nothing of this
                                // part added.
                                if (!blnRes) break;
                                aryLine4[0].Pe = aryCenter[0];
                                aryLine4[1].Pe = aryCenter[1];
                                aryLine2[0].Ps = aryCenter[0];
                                aryLine2[1].Ps = aryCenter[1];
                            }
                            // Records the last part joined on the end side and its end-side figure
                            // for the end treatment. If nothing is joined, they stay at part 0 and
                            // the seed call's index.
                            aryTgtPartsNo[1] = intPartsNo;
                            aryFeatureFigIndex1[1] = intFigIndex1;

                            //外周面取り
                            double[] aryR = new double[2];
                            Arc2D.ArcEnums.ArcDirection aryArcDirection = Arc2D.ArcEnums.ArcDirection.Left;
                            if (!zDLCAD.Comp.Dbl(itemCombine.R, 0) &&
                                zDLCAD.Comp.Dbl(aryNomal[itemCombine.Parts1.PartsNo].Z, 0) &&
                                zDLCAD.Comp.Dbl(aryNomal[itemCombine.Parts2.PartsNo].Z, 0))
                            {
                                // The turn is judged from the new line's far end against the last
                                // line. This mirrors the start-side test, which judged the
                                // previous line's far end against the new line.
                                zDLCAD.CadEnums.Chk_RelationLineToPointResult aryRelationLineToPointResult = zDLCAD.Check.RelationLineToPoint(ref aryLine2[0].Pe, ref aryLine4[0].Ps, ref aryLine4[0].Pe);
                                if (aryRelationLineToPointResult == zDLCAD.CadEnums.Chk_RelationLineToPointResult.Right)
                                {
                                    aryArcDirection = Arc2D.ArcEnums.ArcDirection.Right;
                                }
                                else
                                {
                                    aryArcDirection = Arc2D.ArcEnums.ArcDirection.Left;
                                }

                                aryR[0] = itemCombine.R;
                                aryR[1] = itemCombine.R;

                                switch (this.Basis)
                                {
                                    case Enums.PlateBasis.Center:
                                        if (aryRelationLineToPointResult == zDLCAD.CadEnums.Chk_RelationLineToPointResult.Right)
                                        {
                                            aryR[0] = aryR[0] - this.Thick * 0.5;
                                            aryR[1] = aryR[1] + this.Thick * 0.5;
                                        }
                                        else
                                        {
                                            aryR[0] = aryR[0] + this.Thick * 0.5;
                                            aryR[1] = aryR[1] - this.Thick * 0.5;
                                        }
                                        break;
                                    case Enums.PlateBasis.Bottom:
                                        if (aryRelationLineToPointResult == zDLCAD.CadEnums.Chk_RelationLineToPointResult.Right)
                                        {
                                            aryR[1] = aryR[1] + this.Thick;
                                        }
                                        else
                                        {
                                            aryR[1] = aryR[1] - this.Thick;
                                        }
                                        break;
                                    case Enums.PlateBasis.Top:
                                        if (aryRelationLineToPointResult == zDLCAD.CadEnums.Chk_RelationLineToPointResult.Right)
                                        {
                                            aryR[0] = aryR[0] - this.Thick;
                                        }
                                        else
                                        {
                                            aryR[0] = aryR[0] + this.Thick;
                                        }
                                        break;
                                }
                            }

                            // The previous last lines come first and the new lines second,
                            // matching the order in which the chain runs on this side.
                            Figure2D[] aryFigure = new Figure2D[]
                            {
                                new Figure2D(aryLine4[0]),
                                new Figure2D(aryLine2[0]),
                                new Figure2D(aryLine4[1]),
                                new Figure2D(aryLine2[1]),
                            };
                            // Without rounding, only the new lines are appended.
                            if (aryR[0] <= 0 && aryR[1] <= 0)
                            {
                                rcolFig1.Add(aryFigure[1]);
                                rcolFig2.Add(aryFigure[3]);
                            }
                            else
                            {
                                if (aryR[0] > 0)
                                {
                                    List<Figure2D> colOutLine;
                                    zLNScallop.Make_OutlineR(aryFigure[0], aryFigure[1], aryArcDirection, aryR[0], out colOutLine);
                                    if (colOutLine.Count == 0)
                                    {
                                        rcolFig1.Add(aryFigure[1]);
                                    }
                                    else
                                    {
                                        // A non-empty result replaces the old last figure and is
                                        // appended in its own order, so no reverse loop is needed
                                        // here.
                                        rcolFig1.RemoveAt(rcolFig1.Count - 1);
                                        for (int i = 0; i < colOutLine.Count; i++)
                                        {
                                            rcolFig1.Add(colOutLine[i]);
                                        }
                                    }
                                }
                                else
                                {
                                    rcolFig1.Add(aryFigure[1]);
                                }
                                if (aryR[1] > 0)
                                {
                                    List<Figure2D> colOutLine;
                                    zLNScallop.Make_OutlineR(aryFigure[2], aryFigure[3], aryArcDirection, aryR[1], out colOutLine);
                                    if (colOutLine.Count == 0)
                                    {
                                        rcolFig2.Add(aryFigure[3]);
                                    }
                                    else
                                    {
                                        rcolFig2.RemoveAt(rcolFig2.Count - 1);
                                        for (int i = 0; i < colOutLine.Count; i++)
                                        {
                                            rcolFig2.Add(colOutLine[i]);
                                        }
                                    }
                                }
                                else
                                {
                                    rcolFig2.Add(aryFigure[3]);
                                }
                            }
                        }
                    }

                    // Everything after this point is the end treatment. It applies only to the
                    // seven base-material kinds listed; other kinds keep the joined outline as it
                    // is.
                    if (this.Kind != Enums.PlateKind.Material_FlgUp &&
                        this.Kind != Enums.PlateKind.Material_FlgDn &&
                        this.Kind != Enums.PlateKind.Material_Web &&
                        this.Kind != Enums.PlateKind.Material_SpreadTrianglePL_Web &&
                        this.Kind != Enums.PlateKind.Material_SpreadDoublePL_FlgUp &&
                        this.Kind != Enums.PlateKind.Material_SpreadDoublePL_FlgDn &&
                        this.Kind != Enums.PlateKind.Material_SpreadDoublePL_Web)
                    {
                        return;
                    }

                    //母材の溶接先端がある場合は溶接の深さ(Gap)を考慮した計算に変更する
                    if (venmCalc != Enums.Calc_ThickFig.Mat_WeldNormal &&
                        venmCalc != Enums.Calc_ThickFig.Mat_WeldDetail &&
                        venmCalc != Enums.Calc_ThickFig.Mat_WeldNormal2 &&
                        venmCalc != Enums.Calc_ThickFig.Mat_WeldDetail2)
                    {
                        // Only the four weld modes go on. The Normal modes stop after the edge and
                        // tilt steps, while the Detail modes also apply weld gap and root bevel.
                        return;
                    }
                    // Pass 0 treats the start ends, which are the first figures of the lists, and
                    // pass 1 treats the end ends, which are the last figures. Each pass uses the
                    // part and figure recorded for its side.
                    for (int intFigIndexType = 0; intFigIndexType < 2; intFigIndexType++)
                    {
                        // -1 means the part has no feature figure on that side, so that end is
                        // left alone.
                        if (aryFeatureFigIndex1[intFigIndexType] != -1)
                        {//始点か終点側の要素はある
                            // The figure comes from the last part reached on this side, which is
                            // not always part 0, so its SideInfo and SideKind describe the
                            // outermost end.
                            Figure2D itemFigure = this.Parts[aryTgtPartsNo[intFigIndexType]].Figure[aryFeatureFigIndex1[intFigIndexType]];
                            zDL_Line[] aryLine4 = new zDL_Line[2];
                            zDL_Point[] aryNormal = new zDL_Point[2];
                            if (intFigIndexType == 0)
                            {
                                // If rounding left an arc or another non-line figure at this end,
                                // the end is skipped, because the steps below move line endpoints.
                                if (rcolFig1[0].Kind != Enums.Figure2DKind.Line ||
                                    rcolFig2[0].Kind != Enums.Figure2DKind.Line)
                                {
                                    continue;
                                }
                                // Note the swap: aryLine4[0] is rcolFig2's line and aryLine4[1] is
                                // rcolFig1's line, so every [0] below acts on the second list and
                                // every [1] on the first. The moves are made on the lines read
                                // from the lists, and nothing is put back into the lists.
                                aryLine4[0] = (zDL_Line)rcolFig2[0].Figure;
                                aryLine4[1] = (zDL_Line)rcolFig1[0].Figure;
                                // Both passes call LineUnit with the treated end's point first (Ps
                                // then Pe here, Pe then Ps on pass 1), so each pass measures its
                                // shifts from its own end.
                                zDLCAD.Vector.LineUnit(ref aryLine4[0].Ps, ref aryLine4[0].Pe, ref aryNormal[0]);
                                zDLCAD.Vector.LineUnit(ref aryLine4[1].Ps, ref aryLine4[1].Pe, ref aryNormal[1]);
                            }
                            else
                            {
                                if (rcolFig1[rcolFig1.Count - 1].Kind != Enums.Figure2DKind.Line ||
                                    rcolFig2[rcolFig2.Count - 1].Kind != Enums.Figure2DKind.Line)
                                {
                                    continue;
                                }
                                aryLine4[0] = (zDL_Line)rcolFig2[rcolFig2.Count - 1].Figure;
                                aryLine4[1] = (zDL_Line)rcolFig1[rcolFig1.Count - 1].Figure;
                                zDLCAD.Vector.LineUnit(ref aryLine4[0].Pe, ref aryLine4[0].Ps, ref aryNormal[0]);
                                zDLCAD.Vector.LineUnit(ref aryLine4[1].Pe, ref aryLine4[1].Ps, ref aryNormal[1]);
                            }


                            // Edge shapes are used only when the figure has no SideInfo. The
                            // SideInfo block below covers the other case, so at most one of the
                            // two runs for an end.
                            if (itemFigure.SideInfo == null)
                            {
                                // Only the four edge-shape side kinds take part. The LF kinds read
                                // vcolLF_EdgeLine and the RG kinds read vcolRG_EdgeLine.
                                if (itemFigure.SideKind == Enums.Figure2DSideKind2.FlgCut_EdgeShapeLF ||
                                    itemFigure.SideKind == Enums.Figure2DSideKind2.FlgCut_EdgeShapeRG ||
                                    itemFigure.SideKind == Enums.Figure2DSideKind2.WebCut_EdgeShapeLF ||
                                    itemFigure.SideKind == Enums.Figure2DSideKind2.WebCut_EdgeShapeRG)
                                {
                                    List<Figure2D> colEdgeLine;
                                    if (itemFigure.SideKind == Enums.Figure2DSideKind2.FlgCut_EdgeShapeLF ||
                                        itemFigure.SideKind == Enums.Figure2DSideKind2.WebCut_EdgeShapeLF)
                                    {
                                        colEdgeLine = vcolLF_EdgeLine;
                                    }
                                    else
                                    {
                                        colEdgeLine = vcolRG_EdgeLine;
                                    }
                                    // A null or empty edge list leaves both lines unchanged.
                                    if (colEdgeLine != null && colEdgeLine.Count != 0)
                                    {
                                        // Each of the two lines is cut by the first edge figure,
                                        // in list order, that it crosses at an allowed place.
                                        for (int i = 0; i < aryLine4.Length; i++)
                                        {
                                            for (int j = 0; j < colEdgeLine.Count; j++)
                                            {
                                                bool blnRes = false;
                                                // Only Line edge figures are handled. Arc and
                                                // EllipseArc leave blnRes false, so the search moves
                                                // on to the next edge figure.
                                                switch (colEdgeLine[j].Kind)
                                                {
                                                    case Enums.Figure2DKind.Line:
                                                        zDL_Line itemLine = (zDL_Line)colEdgeLine[j].Figure;
                                                        zDL_Point itemCrossPoint = default(zDL_Point);
                                                        blnRes = zDLCAD.Cross.LineToLine(ref itemLine, ref aryLine4[i], ref itemCrossPoint);
                                                        // A failed crossing tries the next edge figure; this
                                                        // continue acts on the j loop.
                                                        if (!blnRes) continue;
                                                        double[] aryDis1 = new double[2];
                                                        // aryDis1[0] places the crossing along the edge
                                                        // line: it is negative before the line's start, and
                                                        // it exceeds aryDis1[1], the edge line's length,
                                                        // past its end.
                                                        aryDis1[0] = zDLCAD.Distance.LineEx(ref itemCrossPoint, ref itemLine.Ps, ref itemLine.Pe);
                                                        aryDis1[1] = zDLCAD.Distance.Line(ref itemLine.Ps, ref itemLine.Pe);
                                                        // The edge lines act as one chain: only the first
                                                        // may be extended before its start and only the last
                                                        // beyond its end, so a crossing outside any middle
                                                        // segment is rejected. With three edge lines, a
                                                        // crossing 5 before the start of j = 1 is skipped,
                                                        // while the same crossing on j = 0 is kept.
                                                        if (!zDLCAD.Comp.Dbl(aryDis1[0], 0) && aryDis1[0] < 0)
                                                        {//始点より始点側
                                                            if (j != 0)
                                                            {
                                                                continue;
                                                            }
                                                        }
                                                        else if (!zDLCAD.Comp.Dbl(aryDis1[0], aryDis1[1]) && aryDis1[0] > aryDis1[1])
                                                        {//終点より終点側
                                                            if (j != colEdgeLine.Count - 1)
                                                            {
                                                                continue;
                                                            }
                                                        }

                                                        // The crossing becomes the start point on pass 0 and
                                                        // the end point on pass 1.
                                                        if (intFigIndexType == 0)
                                                        {
                                                            aryLine4[i].Ps = itemCrossPoint;
                                                        }
                                                        else
                                                        {
                                                            aryLine4[i].Pe = itemCrossPoint;
                                                        }
                                                        blnRes = true;
                                                        break;
                                                    case Enums.Figure2DKind.Arc:
                                                        break;
                                                    case Enums.Figure2DKind.EllipseArc:
                                                        break;
                                                }

                                                // The first accepted edge figure ends the search for
                                                // this line.
                                                if (blnRes) break;
                                            }
                                        }
                                    }
                                }
                            }

                            // SideInfo drives the tilt shift and, in the Detail modes, the weld
                            // steps.
                            if (itemFigure.SideInfo != null)
                            {
                                double[] aryChange2 = null;
                                // A zero Plane_Vector means there is no side plane, so the tilt
                                // shift is skipped.
                                if (!zDL_3DPoint.Zero.Comp(ref itemFigure.SideInfo.Plane_Vector))
                                {
                                    zDL_3DPoint tgtVector = default(zDL_3DPoint);
                                    Geometry3D.Vector.NormalLineUnit(ref this.Parts[aryTgtPartsNo[intFigIndexType]].Pos3D[0], ref this.Parts[aryTgtPartsNo[intFigIndexType]].Pos3D[1], ref this.Parts[aryTgtPartsNo[intFigIndexType]].Pos3D[2], ref tgtVector);
                                    // dblRad is in degrees: it is compared with 90 and passed to
                                    // ToRAD.
                                    double dblRad = Geometry3D.Angle.Vector2(ref tgtVector, ref itemFigure.SideInfo.Plane_Vector);

                                    // At 90 degrees no shift is applied.
                                    if (!zDLCAD.Comp.DEG(dblRad, 90))
                                    {
                                        // After DEG90to90 and Math.Abs, the angle a is used
                                        // through tan(90 - a). Above 90, the second list's line
                                        // gets the positive share and the first list's line the
                                        // negative one; below 90 the signs swap. For Center with
                                        // Thick = 12, a = 45 gives 6 and -6, and a = 60 gives
                                        // about 3.46 and -3.46.
                                        aryChange2 = new double[2];
                                        if (dblRad > 90)
                                        {
                                            dblRad = Math.Abs(zDLCAD.Conv.DEG90to90(dblRad));
                                            switch (this.Basis)
                                            {
                                                case Enums.PlateBasis.Center:
                                                    aryChange2[0] = this.Thick * 0.5 * Math.Tan(zDLCAD.Conv.ToRAD(90 - dblRad));
                                                    aryChange2[1] = -(this.Thick * 0.5) * Math.Tan(zDLCAD.Conv.ToRAD(90 - dblRad));
                                                    break;
                                                // Bottom and Top split Thick as Thick - BasisShift
                                                // and BasisShift in opposite orders. For Bottom with
                                                // BasisShift 0, Thick 12 and a = 45 above 90, the
                                                // shifts are 12 and 0, so only the second list's
                                                // line moves.
                                                case Enums.PlateBasis.Bottom:
                                                    aryChange2[0] = (this.Thick - this.BasisShift) * Math.Tan(zDLCAD.Conv.ToRAD(90 - dblRad));
                                                    aryChange2[1] = -this.BasisShift * Math.Tan(zDLCAD.Conv.ToRAD(90 - dblRad));
                                                    break;
                                                case Enums.PlateBasis.Top:
                                                    aryChange2[0] = this.BasisShift * Math.Tan(zDLCAD.Conv.ToRAD(90 - dblRad));
                                                    aryChange2[1] = -(this.Thick - this.BasisShift) * Math.Tan(zDLCAD.Conv.ToRAD(90 - dblRad));
                                                    break;
                                            }
                                        }
                                        else
                                        {
                                            dblRad = Math.Abs(zDLCAD.Conv.DEG90to90(dblRad));
                                            switch (this.Basis)
                                            {
                                                case Enums.PlateBasis.Center:
                                                    aryChange2[0] = -(this.Thick * 0.5) * Math.Tan(zDLCAD.Conv.ToRAD(90 - dblRad));
                                                    aryChange2[1] = this.Thick * 0.5 * Math.Tan(zDLCAD.Conv.ToRAD(90 - dblRad));
                                                    break;
                                                case Enums.PlateBasis.Bottom:
                                                    aryChange2[0] = -(this.Thick - this.BasisShift) * Math.Tan(zDLCAD.Conv.ToRAD(90 - dblRad));
                                                    aryChange2[1] = this.BasisShift * Math.Tan(zDLCAD.Conv.ToRAD(90 - dblRad));
                                                    break;
                                                case Enums.PlateBasis.Top:
                                                    aryChange2[0] = -this.BasisShift * Math.Tan(zDLCAD.Conv.ToRAD(90 - dblRad));
                                                    aryChange2[1] = (this.Thick - this.BasisShift) * Math.Tan(zDLCAD.Conv.ToRAD(90 - dblRad));
                                                    break;
                                            }
                                        }

                                        // Each shift moves the treated end of its line along that
                                        // line's direction vector.
                                        if (intFigIndexType == 0)
                                        {
                                            aryLine4[0].Ps.X += aryChange2[0] * aryNormal[0].X;
                                            aryLine4[0].Ps.Y += aryChange2[0] * aryNormal[0].Y;
                                            aryLine4[1].Ps.X += aryChange2[1] * aryNormal[1].X;
                                            aryLine4[1].Ps.Y += aryChange2[1] * aryNormal[1].Y;
                                        }
                                        else
                                        {
                                            aryLine4[0].Pe.X += aryChange2[0] * aryNormal[0].X;
                                            aryLine4[0].Pe.Y += aryChange2[0] * aryNormal[0].Y;
                                            aryLine4[1].Pe.X += aryChange2[1] * aryNormal[1].X;
                                            aryLine4[1].Pe.Y += aryChange2[1] * aryNormal[1].Y;
                                        }
                                    }
                                }
                                // The two Normal weld modes stop here for this end; only the
                                // Detail modes go on to the weld steps.
                                if (venmCalc == Enums.Calc_ThickFig.Mat_WeldNormal)
                                {
                                    continue;
                                }
                                if (venmCalc == Enums.Calc_ThickFig.Mat_WeldNormal2)
                                {
                                    continue;
                                }

                                // Weld data is looked up from the side's weld fields together with
                                // this plate's Thick and Standard.
                                SteelFrame.WeldCommon.WeldModel.Item itemWeld = SteelFrame.WeldCommon.Get.WeldInfo(itemFigure.SideInfo.WeldBuiIndex, itemFigure.SideInfo.WeldMethodID, this.Thick, itemFigure.SideInfo.WeldBui, itemFigure.SideInfo.WeldGapHalf, this.Standard);
                                // dblPlateWeldGap is the plate-side gap for the last part on this
                                // side, and it is weighed against the weld gap just below.
                                double dblPlateWeldGap = this.mmtdGet_ConvMaterialWeldGap(aryTgtPartsNo[intFigIndexType], itemFigure.SideInfo);
                                // The clamp is skipped only when vblnCore is set and the plate is
                                // FlgUp or FlgDn; in every other case it runs.
                                if (vblnCore == false || (this.Kind != Enums.PlateKind.Material_FlgUp && this.Kind != Enums.PlateKind.Material_FlgDn))
                                {
                                    // When GapNum plus the plate gap falls below zero, GapNum is
                                    // set to minus the plate gap on a new Item built from the
                                    // looked-up one. For GapNum = -8 and plate gap 5 the sum is
                                    // -3, so GapNum becomes -5; for GapNum = -3 the sum is 2 and
                                    // nothing changes.
                                    if (itemWeld.GapNum + dblPlateWeldGap < 0)
                                    {//始点終点形状出しがあり、溶接の深さからはみ出すとき
                                        //元の溶接技術データを使用すると片側に寄った形状となるため
                                        //orgWeldGap + convWeldGap
                                        itemWeld = new SteelFrame.WeldCommon.WeldModel.Item(itemWeld);
                                        itemWeld.GapNum = -dblPlateWeldGap;
                                    }
                                }

                                // dblFigDistance is how far the weld tip's line end moves. It
                                // starts as GapNum and is then corrected for the side plane's
                                // tilt.
                                double dblFigDistance = itemWeld.GapNum;

                                if (!zDL_3DPoint.Zero.Comp(ref itemFigure.SideInfo.Plane_Vector))
                                {
                                    //展開図面法線をXY面で表す
                                    zDL_3DPoint itemNormalMain = new zDL_3DPoint(aryNormal[0].X, aryNormal[0].Y, 0);
                                    zDLPlane3D planeOrg = new zDLPlane3D();
                                    // The side vector is carried onto the part's plane. The
                                    // crossings for Zero and Plane_Vector give a line whose
                                    // direction is compared with the second list's line direction
                                    // laid in the XY plane.
                                    planeOrg.CalcPlane(ref this.Parts[aryTgtPartsNo[intFigIndexType]].Pos3D[0], ref this.Parts[aryTgtPartsNo[intFigIndexType]].Pos3D[1], ref this.Parts[aryTgtPartsNo[intFigIndexType]].Pos3D[2]);
                                    zDL_3DLine line = new zDL_3DLine();//ポジションに乗っている平面の法線
                                    planeOrg.CrossPoint(zDL_3DPoint.Zero, ref line.Ps);
                                    planeOrg.CrossPoint(itemFigure.SideInfo.Plane_Vector, ref line.Pe);
                                    zDL_3DPoint itemVector3d = default(zDL_3DPoint);
                                    Geometry3D.Vector.Line(ref line.Ps, ref line.Pe, ref itemVector3d);
                                    double dblRad = Geometry3D.Angle.Vector2(ref itemVector3d, ref itemNormalMain);

                                    // With d = GapNum and angle a, the distance becomes d times
                                    // cos a, plus the square root of d squared minus that product
                                    // squared, divided by tan(90 - a). For d = 4 and a = 60 this
                                    // is 2 + 3.464 / 0.577 = 8, which for d of zero or more equals
                                    // d / cos a.
                                    double dblChange1 = dblFigDistance * Math.Cos(zDLCAD.Conv.ToRAD(dblRad));
                                    dblFigDistance = dblChange1 + (Math.Sqrt((dblFigDistance * dblFigDistance) - (dblChange1 * dblChange1)) / Math.Tan(zDLCAD.Conv.ToRAD(90 - dblRad)));
                                }

                                // A Right tip moves the first list's line end and a Back tip moves
                                // the second list's line end, each along its own direction; any
                                // other tip value moves neither.
                                if (itemFigure.SideInfo.WeldTip == Enums.Figure2DSideWeldTip.Right)
                                {//右先端
                                    if (intFigIndexType == 0)
                                    {
                                        aryLine4[1].Ps.X += dblFigDistance * aryNormal[1].X;
                                        aryLine4[1].Ps.Y += dblFigDistance * aryNormal[1].Y;
                                    }
                                    else
                                    {
                                        aryLine4[1].Pe.X += dblFigDistance * aryNormal[1].X;
                                        aryLine4[1].Pe.Y += dblFigDistance * aryNormal[1].Y;
                                    }
                                }
                                else if (itemFigure.SideInfo.WeldTip == Enums.Figure2DSideWeldTip.Back)
                                {
                                    if (intFigIndexType == 0)
                                    {
                                        aryLine4[0].Ps.X += dblFigDistance * aryNormal[0].X;
                                        aryLine4[0].Ps.Y += dblFigDistance * aryNormal[0].Y;
                                    }
                                    else
                                    {
                                        aryLine4[0].Pe.X += dblFigDistance * aryNormal[0].X;
                                        aryLine4[0].Pe.Y += dblFigDistance * aryNormal[0].Y;
                                    }
                                }

                                // The three web kinds pass the treated ends of both lines, along
                                // with a direction taken from aryNormal[0], to
                                // msubConv_Vector2Pos.
                                if (this.Kind == Enums.PlateKind.Material_Web ||
                                    this.Kind == Enums.PlateKind.Material_SpreadTrianglePL_Web ||
                                    this.Kind == Enums.PlateKind.Material_SpreadDoublePL_Web)
                                {//主要構造部材の層
                                    if (intFigIndexType == 0)
                                    {
                                        msubConv_Vector2Pos(ref aryNormal[0], ref aryLine4[0].Ps, ref aryLine4[1].Ps);
                                    }
                                    else
                                    {
                                        zDL_Point itemVector2a = new zDL_Point(ref aryNormal[0]);
                                        itemVector2a.X = itemVector2a.X * -1;
                                        itemVector2a.X = itemVector2a.X * -1;
                                        msubConv_Vector2Pos(ref itemVector2a, ref aryLine4[0].Pe, ref aryLine4[1].Pe);
                                    }
                                }

                                // For the four flange kinds, the untipped line's end is set to the
                                // point on it at right angles from a reference point on the tipped
                                // line, so the two ends line up across the thickness.
                                if (this.Kind == Enums.PlateKind.Material_FlgUp ||
                                    this.Kind == Enums.PlateKind.Material_FlgDn ||
                                    this.Kind == Enums.PlateKind.Material_SpreadDoublePL_FlgUp ||
                                    this.Kind == Enums.PlateKind.Material_SpreadDoublePL_FlgDn)
                                {//フランジ
                                    //母材側のルート面取り開始位置を余盛投影開始位置にする
                                    double dblPlateRootBevelLength = 0;
                                    // The bevel start angle comes from the weld data unless
                                    // xBevelSta1 overrides it.
                                    double dblPlateRootBevelSta1 = itemWeld.Sta1;
                                    if (itemFigure.SideInfo.xBevelSta1.HasValue)
                                    {//溶接加工べベル開始角度1の補正あり
                                        dblPlateRootBevelSta1 = itemFigure.SideInfo.xBevelSta1.Value;
                                    }
                                    // A sloped root bevel moves the reference point by Thick /
                                    // tan(90 - angle); for Thick = 12 and 35 degrees that is about
                                    // 8.40. At 0 degrees the length stays 0.
                                    if (!zDLCAD.Comp.DEG(dblPlateRootBevelSta1, 0))
                                    {//斜め
                                        //dblMove＝板厚÷Tan(板面との角度)
                                        dblPlateRootBevelLength = this.Thick / Math.Tan(zDLCAD.Conv.ToRAD(90 - dblPlateRootBevelSta1));
                                    }

                                    //dblMove2+=母材の余盛投影開始位置を母材の外周までずらした位置(ルート面取りが斜めの時、上記で算出したデータ)
                                    zDL_Point pWebMove2 = default(zDL_Point);
                                    // The reference point starts at the tipped line's treated end
                                    // and moves by the bevel length along that line's direction.
                                    if (itemFigure.SideInfo.WeldTip == Enums.Figure2DSideWeldTip.Right)
                                    {
                                        if (intFigIndexType == 0)
                                        {
                                            pWebMove2 = new zDL_Point(ref aryLine4[1].Ps);
                                        }
                                        else
                                        {
                                            pWebMove2 = new zDL_Point(ref aryLine4[1].Pe);
                                        }

                                        if (!zDLCAD.Comp.Dbl(dblPlateRootBevelLength, 0))
                                        {
                                            pWebMove2.X += dblPlateRootBevelLength * aryNormal[1].X;
                                            pWebMove2.Y += dblPlateRootBevelLength * aryNormal[1].Y;
                                        }
                                    }
                                    else if (itemFigure.SideInfo.WeldTip == Enums.Figure2DSideWeldTip.Back)
                                    {
                                        if (intFigIndexType == 0)
                                        {
                                            pWebMove2 = new zDL_Point(ref aryLine4[0].Ps);
                                        }
                                        else
                                        {
                                            pWebMove2 = new zDL_Point(ref aryLine4[0].Pe);
                                        }

                                        if (!zDLCAD.Comp.Dbl(dblPlateRootBevelLength, 0))
                                        {
                                            pWebMove2.X += dblPlateRootBevelLength * aryNormal[0].X;
                                            pWebMove2.Y += dblPlateRootBevelLength * aryNormal[0].Y;
                                        }
                                    }

                                    //母材の余盛位置線に直交する点を母材の余盛位置線上に取る
                                    if (itemFigure.SideInfo.WeldTip == Enums.Figure2DSideWeldTip.Right)
                                    {
                                        // The projected point becomes the other line's treated
                                        // end. With neither a Right nor a Back tip, nothing in
                                        // this step changes.
                                        zDL_Point pWebMove3 = default(zDL_Point);
                                        zDLCAD.Cross.PointToLine(ref pWebMove2, ref aryLine4[0].Ps, ref aryLine4[0].Pe, ref pWebMove3);
                                        if (intFigIndexType == 0)
                                        {
                                            aryLine4[0].Ps = pWebMove3;
                                        }
                                        else
                                        {
                                            aryLine4[0].Pe = pWebMove3;
                                        }
                                    }
                                    else if (itemFigure.SideInfo.WeldTip == Enums.Figure2DSideWeldTip.Back)
                                    {
                                        zDL_Point pWebMove3 = default(zDL_Point);
                                        zDLCAD.Cross.PointToLine(ref pWebMove2, ref aryLine4[1].Ps, ref aryLine4[1].Pe, ref pWebMove3);
                                        if (intFigIndexType == 0)
                                        {
                                            aryLine4[1].Ps = pWebMove3;
                                        }
                                        else
                                        {
                                            aryLine4[1].Pe = pWebMove3;
                                        }
                                    }
                                }
                                // Only Material_Web with a Groove tip runs the same bevel and
                                // projection steps as the flange block; the spread web kinds never
                                // reach this block.
                                if (this.Kind == Enums.PlateKind.Material_Web &&
                                    itemWeld.TipCode == SteelFrame.WeldCommon.WeldEnums.TipKind.Groove)
                                {//ウェブ
                                    //母材側のルート面取り開始位置を余盛投影開始位置にする
                                    double dblPlateRootBevelLength = 0;
                                    // The same override rule applies to the bevel start angle.
                                    double dblPlateRootBevelSta1 = itemWeld.Sta1;
                                    if (itemFigure.SideInfo.xBevelSta1.HasValue)
                                    {//溶接加工べベル開始角度1の補正あり
                                        dblPlateRootBevelSta1 = itemFigure.SideInfo.xBevelSta1.Value;
                                    }
                                    // The bevel length is worked out the same way and stays 0 when
                                    // the angle is 0.
                                    if (!zDLCAD.Comp.DEG(dblPlateRootBevelSta1, 0))
                                    {//斜め
                                        //dblMove＝板厚÷Tan(板面との角度)
                                        dblPlateRootBevelLength = this.Thick / Math.Tan(zDLCAD.Conv.ToRAD(90 - dblPlateRootBevelSta1));
                                    }

                                    //dblMove2+=母材の余盛投影開始位置を母材の外周までずらした位置(ルート面取りが斜めの時、上記で算出したデータ)
                                    zDL_Point pWebMove2 = default(zDL_Point);
                                    if (itemFigure.SideInfo.WeldTip == Enums.Figure2DSideWeldTip.Right)
                                    {
                                        if (intFigIndexType == 0)
                                        {
                                            pWebMove2 = new zDL_Point(ref aryLine4[1].Ps);
                                        }
                                        else
                                        {
                                            pWebMove2 = new zDL_Point(ref aryLine4[1].Pe);
                                        }

                                        if (!zDLCAD.Comp.Dbl(dblPlateRootBevelLength, 0))
                                        {
                                            pWebMove2.X += dblPlateRootBevelLength * aryNormal[1].X;
                                            pWebMove2.Y += dblPlateRootBevelLength * aryNormal[1].Y;
                                        }
                                    }
                                    else if (itemFigure.SideInfo.WeldTip == Enums.Figure2DSideWeldTip.Back)
                                    {
                                        if (intFigIndexType == 0)
                                        {
                                            pWebMove2 = new zDL_Point(ref aryLine4[0].Ps);
                                        }
                                        else
                                        {
                                            pWebMove2 = new zDL_Point(ref aryLine4[0].Pe);
                                        }

                                        if (!zDLCAD.Comp.Dbl(dblPlateRootBevelLength, 0))
                                        {
                                            pWebMove2.X += dblPlateRootBevelLength * aryNormal[0].X;
                                            pWebMove2.Y += dblPlateRootBevelLength * aryNormal[0].Y;
                                        }
                                    }

                                    //母材の余盛位置線に直交する点を母材の余盛位置線上に取る
                                    if (itemFigure.SideInfo.WeldTip == Enums.Figure2DSideWeldTip.Right)
                                    {
                                        // As for the flanges, the projected point on the untipped
                                        // line becomes its treated end.
                                        zDL_Point pWebMove3 = default(zDL_Point);
                                        zDLCAD.Cross.PointToLine(ref pWebMove2, ref aryLine4[0].Ps, ref aryLine4[0].Pe, ref pWebMove3);
                                        if (intFigIndexType == 0)
                                        {
                                            aryLine4[0].Ps = pWebMove3;
                                        }
                                        else
                                        {
                                            aryLine4[0].Pe = pWebMove3;
                                        }
                                    }
                                    else if (itemFigure.SideInfo.WeldTip == Enums.Figure2DSideWeldTip.Back)
                                    {
                                        zDL_Point pWebMove3 = default(zDL_Point);
                                        zDLCAD.Cross.PointToLine(ref pWebMove2, ref aryLine4[1].Ps, ref aryLine4[1].Pe, ref pWebMove3);
                                        if (intFigIndexType == 0)
                                        {
                                            aryLine4[1].Ps = pWebMove3;
                                        }
                                        else
                                        {
                                            aryLine4[1].Pe = pWebMove3;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
