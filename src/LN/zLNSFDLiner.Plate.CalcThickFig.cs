/*
 * Builds the two thickness-side outlines of a plate in 2D. It starts from part 0 and extends
 * through neighbouring parts joined by Combine entries, then, for material plates in weld modes,
 * reshapes the line ends of both outlines. msubCalc_PartsThickLine supplies each part's pair of
 * thickness lines, plus a figure number and a Combine index for each end. The backward walk
 * follows the start-side index and prepends, the forward walk follows the end-side index and
 * appends, and one shared HashSet keeps any Combine entry from being crossed twice. Lines that
 * don't meet are trimmed to their crossing, a nonzero Combine radius can become an arc through
 * zLNScallop.Make_OutlineR, and the end pass applies face slant, edge-line clipping, weld gap and
 * bevel offsets.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace LN {
    public partial class zLNSFDLiner {
        public partial class Types {
            public partial class Plate : Geometry.IDLCopy<Plate> {

                /// <summary>
                /// Fills rcolFig1 with the outline on the first thickness side and rcolFig2 with
                /// the second. Both lists are always created, and they stay empty when part 0
                /// yields no pair of lines. vobjLF_EdgeLine and vobjRG_EdgeLine are read only for
                /// ends whose figure has no SideInfo and a flange-cut edge-shape side kind.
                /// vblnCore only affects the weld-gap clamp.
                /// </summary>
                public void Calc_ThickFig(
                    out List<Figure2D> rcolFig1,
                    out List<Figure2D> rcolFig2,
                    Enums.Calc_ThickFig venmCalc,
                    Figure2D vobjLF_EdgeLine,
                    Figure2D vobjRG_EdgeLine,
                    bool vblnCore = false) {
                    rcolFig1 = new List<Figure2D>();
                    rcolFig2 = new List<Figure2D>();

                    // The three "2" variants set this flag. It is only passed on to
                    // msubCalc_PartsThickLine, once for every part visited, so one call builds the
                    // whole chain in the same mode.
                    bool blnMatFlg = false;
                    if (
                        venmCalc == Enums.Calc_ThickFig.None2 ||
                        venmCalc == Enums.Calc_ThickFig.Mat_WeldNormal2 ||
                        venmCalc == Enums.Calc_ThickFig.Mat_WeldDetail2
                    ) {
                        blnMatFlg = true;
                    }
                    // Index 0 belongs to the start of the chain and index 1 to its end. intPartNo
                    // and intFigNo end up naming the part and figure at each end; intPartNo starts
                    // at 0, so an unextended chain uses part 0's own figures. intMatNo holds the
                    // Combine index to follow next from each end.
                    var intPartNo = new int[2];
                    int[] intFigNo = new int[2]; int[] intMatNo = new int[2];
                    var objLine_Thick = new Geometry.zDL_Line[2];
                    // Part 0 seeds the chain with its two thickness lines. For each end it also
                    // returns a figure number and a Combine index, and -1 ends the walk on that
                    // side.
                    this.msubCalc_PartsThickLine(0, blnMatFlg,
                        out objLine_Thick[0], out objLine_Thick[1],
                        out intFigNo[0], out intFigNo[1], out intMatNo[0], out intMatNo[1]);
                    // Without both lines of part 0 there is nothing to join to, so the method
                    // returns empty lists and skips the end pass.
                    if (objLine_Thick[0] == null || objLine_Thick[1] == null) { return; }
                    rcolFig1.Add(new Figure2D(objLine_Thick[0]));
                    rcolFig2.Add(new Figure2D(objLine_Thick[1]));

                    // When both indices are -1, part 0 stands alone. The walks are skipped, but
                    // the end pass below still runs on the single pair of lines.
                    if (!(intMatNo[0] == -1 && intMatNo[1] == -1)) {
                        // Plane normals of every part, taken from its first three Pos3D points and
                        // indexed by part number. The fillet test can then read both sides of any
                        // Combine entry.
                        var objVector_Normal = new Geometry.zDL_3DPoint[this.Parts.Count];
                        for (int i = 0; i < this.Parts.Count; i++) {
                            Geometry.Geometry3D.Vector.NormalLineUnit
                                (ref this.Parts[i].Pos3D[0],
                                    ref this.Parts[i].Pos3D[1],
                                        ref this.Parts[i].Pos3D[2],
                                            ref objVector_Normal[i]);
                        }

                        // Backward walk. Each step crosses one Combine entry from the current part
                        // to the part it joins, fetches that part's lines and prepends them.
                        // intMatNo[0] is overwritten with the new part's start-side index. The
                        // loop ends on -1, on an index already in hshMat, on an entry not touching
                        // the current part, on a part without lines, or when lines don't cross.
                        int intPartNoCur = 0;
                        var hshMat = new HashSet<int>();
                        while (intMatNo[0] != -1) {
                            // hshMat is shared with the forward walk, so a Combine entry is
                            // crossed at most once in total. This is also what ends the walks when
                            // the parts form a ring.
                            if (hshMat.Contains(intMatNo[0])) { break; }
                            hshMat.Add(intMatNo[0]);
                            var objPlateCombine1 = this.Combine[intMatNo[0]];
                            PlateFigSide objPlateFigSide1;
                            // The next part is whichever side of the entry does not hold the
                            // current part. An entry that holds neither side ends the walk.
                            if (objPlateCombine1.Parts1.PartsNo == intPartNoCur) {
                                objPlateFigSide1 = objPlateCombine1.Parts2;
                            } else if (objPlateCombine1.Parts2.PartsNo == intPartNoCur) {
                                objPlateFigSide1 = objPlateCombine1.Parts1;
                            } else { break; }
                            intPartNoCur = objPlateFigSide1.PartsNo;
                            var objLine2 = new Geometry.zDL_Line[2];
                            // Of the new part's outputs, only its start-side figure number and
                            // start-side Combine index are kept. They become the chain's new
                            // start.
                            this.msubCalc_PartsThickLine(intPartNoCur, blnMatFlg,
                                out objLine2[0], out objLine2[1], out int intFig0, out int intFig1,
                                    out intMatNo[0], out int intMat1);
                            if (objLine2[0] == null || objLine2[1] == null) { break; }

                            var objLine3 = new Geometry.zDL_Line[2];
                            // These are the lines currently first in each list, the ones the new
                            // part joins. The new lines' Pe is expected to meet their Ps.
                            objLine3[0] = (Geometry.zDL_Line)rcolFig1[0].Figure;
                            objLine3[1] = (Geometry.zDL_Line)rcolFig2[0].Figure;

                            // If either pair of ends differs, both sides are cut or extended to
                            // the points Cross.LineToLine returns, moving the new line's Pe and
                            // the existing line's Ps. If either pair doesn't cross, the walk stops
                            // before the new part is added.
                            if (objLine3[0].Ps.Comp(ref objLine2[0].Pe) == false ||
                                objLine3[1].Ps.Comp(ref objLine2[1].Pe) == false) {
                                var objPos1 = new Geometry.zDL_Point[2];
                                var blnCross = Geometry.zDLCAD.Cross.LineToLine(ref objLine2[0], ref objLine3[0], ref objPos1[0]);
                                if (blnCross == true) {
                                    blnCross = Geometry.zDLCAD.Cross.LineToLine(ref objLine2[1], ref objLine3[1], ref objPos1[1]);
                                }
                                if (blnCross == false) { break; }
                                objLine3[0].Ps = objPos1[0];
                                objLine3[1].Ps = objPos1[1];
                                objLine2[0].Pe = objPos1[0];
                                objLine2[1].Pe = objPos1[1];
                            }
                            // These are recorded only after the join succeeded, so the start
                            // always refers to the last part actually prepended.
                            intPartNo[0] = intPartNoCur;
                            intFigNo[0] = intFig0;

                            // dblR1 holds the fillet radius for the first and second side; a side
                            // left at zero keeps a sharp corner. A fillet is only tried when
                            // Comp.Dbl finds the Combine radius nonzero and the Z of both joined
                            // parts' normals zero.
                            var dblR1 = new double[2];
                            var enmArcDirection1 = Geometry.Arc2D.ArcEnums.ArcDirection.Right;
                            if (
                                Geometry.zDLCAD.Comp.Dbl(objPlateCombine1.R, 0.0) == false &&
                                Geometry.zDLCAD.Comp.Dbl(objVector_Normal[objPlateCombine1.Parts1.PartsNo].Z, 0.0) &&
                                Geometry.zDLCAD.Comp.Dbl(objVector_Normal[objPlateCombine1.Parts2.PartsNo].Z, 0.0) ) {

                                // The existing line's Pe is classified against the new line. An On
                                // result picks a Left arc and any other result a Right arc, and
                                // the same result decides the radius signs below.
                                var enmRelation1 = Geometry.zDLCAD.Check.RelationLineToPoint(ref objLine3[0].Pe, ref objLine2[0].Ps, ref objLine2[0].Pe);
                                if (enmRelation1 == Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult.On) {
                                    enmArcDirection1 = Geometry.Arc2D.ArcEnums.ArcDirection.Left;
                                } else {
                                    enmArcDirection1 = Geometry.Arc2D.ArcEnums.ArcDirection.Right;
                                }

                                // The Combine radius is shifted per side by the thickness,
                                // according to Basis. Example with R = 10, Thick = 6 and an On
                                // result: Center gives {7, 13}, Bottom gives {10, 16}, Top gives
                                // {4, 10}. With any other result the signs flip, so Bottom gives
                                // {10, 4}.
                                dblR1[0] = objPlateCombine1.R;
                                dblR1[1] = objPlateCombine1.R;
                                switch (this.Basis) {
                                    case Enums.PlateBasis.Center:
                                        if (enmRelation1 == Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult.On) {
                                            dblR1[0] = dblR1[0] - this.Thick * 0.5;
                                            dblR1[1] = dblR1[1] + this.Thick * 0.5;
                                        } else {
                                            dblR1[0] = dblR1[0] + this.Thick * 0.5;
                                            dblR1[1] = dblR1[1] - this.Thick * 0.5;
                                        }
                                        break;
                                    case Enums.PlateBasis.Bottom:
                                        if (enmRelation1 == Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult.On) {
                                            dblR1[1] = dblR1[1] + this.Thick;
                                        } else {
                                            dblR1[1] = dblR1[1] - this.Thick;
                                        }
                                        break;
                                    case Enums.PlateBasis.Top:
                                        if (enmRelation1 == Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult.On) {
                                            dblR1[0] = dblR1[0] - this.Thick;
                                        } else {
                                            dblR1[0] = dblR1[0] + this.Thick;
                                        }
                                        break;
                                }
                            }

                            var objFig2D = new Figure2D[4];
                            objFig2D[0] = new Figure2D(objLine2[0]);
                            objFig2D[1] = new Figure2D(objLine3[0]);
                            objFig2D[2] = new Figure2D(objLine2[1]);
                            objFig2D[3] = new Figure2D(objLine3[1]);
                            // A side whose radius is zero or negative keeps a sharp corner, and
                            // only the new line is prepended. For example, R = 4 and Thick = 6
                            // with Bottom basis and a non-On result gives -2 for the second side.
                            if (dblR1[0] <= 0.0 && dblR1[1] <= 0.0) {
                                rcolFig1.Insert(0, objFig2D[0]);
                                rcolFig2.Insert(0, objFig2D[2]);
                            } else {
                                // Make_OutlineR receives the new line and the existing first line.
                                // When it returns figures, they replace the existing first
                                // element, inserted from the back so their order is kept at the
                                // head. An empty result falls back to prepending the new line
                                // unchanged.
                                if (dblR1[0] > 0.0) {
                                    zLNScallop.Make_OutlineR(objFig2D[0], objFig2D[1],
                                        enmArcDirection1, dblR1[0], out List<Figure2D> col2Output1);
                                    if (col2Output1.Count == 0) {
                                        rcolFig1.Insert(0, objFig2D[0]);
                                    } else {
                                        rcolFig1.RemoveAt(0);
                                        for (int i = col2Output1.Count - 1; i >= 0; i--) {
                                            rcolFig1.Insert(0, col2Output1[i]);
                                        }
                                    }
                                } else {
                                    rcolFig1.Insert(0, objFig2D[0]);
                                }

                                // The second side is handled the same way, with the same arc
                                // direction but its own radius.
                                if (dblR1[1] > 0.0) {
                                    zLNScallop.Make_OutlineR(objFig2D[2], objFig2D[3],
                                        enmArcDirection1, dblR1[1], out List<Figure2D> col2Output1);
                                    if (col2Output1.Count == 0) {
                                        rcolFig2.Insert(0, objFig2D[2]);
                                    } else {
                                        rcolFig2.RemoveAt(0);
                                        for (int i = col2Output1.Count - 1; i >= 0; i--) {
                                            rcolFig2.Insert(0, col2Output1[i]);
                                        }
                                    }
                                } else {
                                    rcolFig2.Insert(0, objFig2D[2]);
                                }
                            }
                        }

                        // Forward walk from part 0, mirroring the backward one. It follows
                        // intMatNo[1], keeps the new part's end-side index and figure, joins the
                        // new lines' Ps to the last line's Pe, and appends.
                        intPartNoCur = 0;
                        while (intMatNo[1] != -1) {
                            if (hshMat.Contains(intMatNo[1])) { break; }
                            hshMat.Add(intMatNo[1]);
                            var objPlateCombine1 = this.Combine[intMatNo[1]];
                            PlateFigSide objPlateFigSide1;
                            if (objPlateCombine1.Parts1.PartsNo == intPartNoCur) {
                                objPlateFigSide1 = objPlateCombine1.Parts2;
                            } else if (objPlateCombine1.Parts2.PartsNo == intPartNoCur) {
                                objPlateFigSide1 = objPlateCombine1.Parts1;
                            } else { break; }
                            intPartNoCur = objPlateFigSide1.PartsNo;
                            var objLine2 = new Geometry.zDL_Line[2];
                            // Only the end-side figure number and end-side Combine index of the
                            // new part are kept.
                            this.msubCalc_PartsThickLine(intPartNoCur, blnMatFlg,
                                out objLine2[0], out objLine2[1], out int intFig1, out int intFig2,
                                    out int intMat1, out intMatNo[1]);
                            if (objLine2[0] == null || objLine2[1] == null) { break; }

                            var objLine3 = new Geometry.zDL_Line[2];
                            // The last line of each list is the one the new lines join; the join
                            // point is its Pe and their Ps.
                            objLine3[0] = (Geometry.zDL_Line)rcolFig1[rcolFig1.Count - 1].Figure;
                            objLine3[1] = (Geometry.zDL_Line)rcolFig2[rcolFig2.Count - 1].Figure;

                            // On a mismatch, the existing line's Pe and the new line's Ps both
                            // move to the crossing. A failed crossing on either side stops the
                            // walk without appending.
                            if (objLine3[0].Pe.Comp(ref objLine2[0].Ps) == false ||
                                objLine3[1].Pe.Comp(ref objLine2[1].Ps) == false) {
                                var objPos1 = new Geometry.zDL_Point[2];
                                var blnCross = Geometry.zDLCAD.Cross.LineToLine(ref objLine3[0], ref objLine2[0], ref objPos1[0]);
                                if (blnCross == true) {
                                    blnCross = Geometry.zDLCAD.Cross.LineToLine(ref objLine3[1], ref objLine2[1], ref objPos1[1]);
                                }
                                if (blnCross == false) { break; }
                                objLine3[0].Pe = objPos1[0];
                                objLine3[1].Pe = objPos1[1];
                                objLine2[0].Ps = objPos1[0];
                                objLine2[1].Ps = objPos1[1];
                            }
                            // These are recorded only after a successful join, so the end refers
                            // to the last appended part.
                            intPartNo[1] = intPartNoCur;
                            intFigNo[1] = intFig2;

                            var dblR1 = new double[2];
                            var enmArcDirection1 = Geometry.Arc2D.ArcEnums.ArcDirection.Right;
                            if (
                                Geometry.zDLCAD.Comp.Dbl(objPlateCombine1.R, 0.0) == false &&
                                Geometry.zDLCAD.Comp.Dbl(objVector_Normal[objPlateCombine1.Parts1.PartsNo].Z, 0.0) &&
                                Geometry.zDLCAD.Comp.Dbl(objVector_Normal[objPlateCombine1.Parts2.PartsNo].Z, 0.0) ) {

                                // Here the new line's Pe is classified against the existing last
                                // line, the reverse of the backward walk. On again selects Left,
                                // and under Center basis it selects the smaller first-side radius.
                                var enmRelation1 = Geometry.zDLCAD.Check.RelationLineToPoint(ref objLine2[0].Pe, ref objLine3[0].Ps, ref objLine3[0].Pe);
                                if (enmRelation1 == Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult.On) {
                                    enmArcDirection1 = Geometry.Arc2D.ArcEnums.ArcDirection.Left;
                                } else {
                                    enmArcDirection1 = Geometry.Arc2D.ArcEnums.ArcDirection.Right;
                                }

                                dblR1[0] = objPlateCombine1.R;
                                dblR1[1] = objPlateCombine1.R;
                                switch (this.Basis) {
                                    case Enums.PlateBasis.Center:
                                        if (enmRelation1 == Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult.On) {
                                            dblR1[0] = dblR1[0] - this.Thick * 0.5;
                                            dblR1[1] = dblR1[1] + this.Thick * 0.5;
                                        } else {
                                            dblR1[0] = dblR1[0] + this.Thick * 0.5;
                                            dblR1[1] = dblR1[1] - this.Thick * 0.5;
                                        }
                                        break;
                                    case Enums.PlateBasis.Bottom:
                                        if (enmRelation1 == Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult.On) {
                                            dblR1[1] = dblR1[1] + this.Thick;
                                        } else {
                                            dblR1[1] = dblR1[1] - this.Thick;
                                        }
                                        break;
                                    case Enums.PlateBasis.Top:
                                        if (enmRelation1 == Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult.On) {
                                            dblR1[0] = dblR1[0] - this.Thick;
                                        } else {
                                            dblR1[0] = dblR1[0] + this.Thick;
                                        }
                                        break;
                                }
                            }

                            // Figures are built in path order, existing line first, so
                            // Make_OutlineR gets its pair in the opposite order to the backward
                            // walk.
                            var objFig2D = new Figure2D[4];
                            objFig2D[0] = new Figure2D(objLine3[0]);
                            objFig2D[1] = new Figure2D(objLine2[0]);
                            objFig2D[2] = new Figure2D(objLine3[1]);
                            objFig2D[3] = new Figure2D(objLine2[1]);
                            // With a fillet result, the existing last element is removed and the
                            // returned figures are appended in order. Otherwise the new line is
                            // appended as it is.
                            if (dblR1[0] <= 0.0 && dblR1[1] <= 0.0) {
                                rcolFig1.Add(objFig2D[1]);
                                rcolFig2.Add(objFig2D[3]);
                            } else {
                                if (dblR1[0] > 0.0) {
                                    zLNScallop.Make_OutlineR(objFig2D[0], objFig2D[1],
                                        enmArcDirection1, dblR1[0], out List<Figure2D> col2Output1);
                                    if (col2Output1.Count == 0) {
                                        rcolFig1.Add(objFig2D[1]);
                                    } else {
                                        rcolFig1.RemoveAt(rcolFig1.Count - 1);
                                        for (int i = 0; i < col2Output1.Count; i++) {
                                            rcolFig1.Add(col2Output1[i]);
                                        }
                                    }
                                } else {
                                    rcolFig1.Add(objFig2D[1]);
                                }

                                if (dblR1[1] > 0.0) {
                                    zLNScallop.Make_OutlineR(objFig2D[2], objFig2D[3],
                                        enmArcDirection1, dblR1[1], out List<Figure2D> col2Output1);
                                    if (col2Output1.Count == 0) {
                                        rcolFig2.Add(objFig2D[3]);
                                    } else {
                                        rcolFig2.RemoveAt(rcolFig2.Count - 1);
                                        for (int i = 0; i < col2Output1.Count; i++) {
                                            rcolFig2.Add(col2Output1[i]);
                                        }
                                    }
                                } else {
                                    rcolFig2.Add(objFig2D[3]);
                                }
                            }
                        }
                    }

                    // Only the seven material plate kinds listed here get their ends reshaped. Any
                    // other kind returns with the joined outlines as they are.
                    if (
                        this.Kind != Enums.PlateKind.Material_FlgUp &&
                        this.Kind != Enums.PlateKind.Material_FlgDn &&
                        this.Kind != Enums.PlateKind.Material_Web &&
                        this.Kind != Enums.PlateKind.Material_SpreadTrianglePL_Web &&
                        this.Kind != Enums.PlateKind.Material_SpreadDoublePL_FlgUp &&
                        this.Kind != Enums.PlateKind.Material_SpreadDoublePL_FlgDn &&
                        this.Kind != Enums.PlateKind.Material_SpreadDoublePL_Web
                    ) { return; }

                    // Ends are reshaped only in the four weld modes. Any other mode, such as
                    // None2, returns here.
                    if (
                        venmCalc != Enums.Calc_ThickFig.Mat_WeldNormal &&
                        venmCalc != Enums.Calc_ThickFig.Mat_WeldDetail &&
                        venmCalc != Enums.Calc_ThickFig.Mat_WeldNormal2 &&
                        venmCalc != Enums.Calc_ThickFig.Mat_WeldDetail2
                    ) { return; }

                    // End pass: j = 0 treats the start of both lists with the figure recorded for
                    // the start part, and j = 1 treats the end. An end whose figure number is -1
                    // is left untouched.
                    for (int j = 0; j < 2; j++) {
                        if (intFigNo[j] != -1) {
                            var objFig2D1 = this.Parts[intPartNo[j]].Figure[intFigNo[j]];

                            // objLine1[0] is read from rcolFig2 and objLine1[1] from rcolFig1; the
                            // edits below act on the line objects obtained from those figures.
                            // objVector_Line1 holds their unit directions, pointing inward from
                            // the end being treated.
                            var objLine1 = new Geometry.zDL_Line[2];
                            var objVector_Line1 = new Geometry.zDL_Point[2];
                            // An end is only reshaped when both outlines end there in a line
                            // figure. An arc, for example from a fillet, skips that end.
                            if (j == 0) {
                                if (rcolFig1[0].Kind != Enums.Figure2DKind.Line || rcolFig2[0].Kind != Enums.Figure2DKind.Line) {
                                    continue;
                                }
                                objLine1[0] = (Geometry.zDL_Line)rcolFig2[0].Figure;
                                objLine1[1] = (Geometry.zDL_Line)rcolFig1[0].Figure;
                                Geometry.zDLCAD.Vector.LineUnit(ref objLine1[0].Ps, ref objLine1[0].Pe, ref objVector_Line1[0]);
                                Geometry.zDLCAD.Vector.LineUnit(ref objLine1[1].Ps, ref objLine1[1].Pe, ref objVector_Line1[1]);
                            } else {
                                if (rcolFig1[rcolFig1.Count - 1].Kind != Enums.Figure2DKind.Line ||
                                    rcolFig2[rcolFig2.Count - 1].Kind != Enums.Figure2DKind.Line) {
                                    continue;
                                }
                                objLine1[0] = (Geometry.zDL_Line)rcolFig2[rcolFig2.Count - 1].Figure;
                                objLine1[1] = (Geometry.zDL_Line)rcolFig1[rcolFig1.Count - 1].Figure;
                                // At the end the direction runs from Pe to Ps. So at either end a
                                // positive distance along objVector_Line1 shortens a line, and a
                                // negative one lengthens it.
                                Geometry.zDLCAD.Vector.LineUnit(ref objLine1[0].Pe, ref objLine1[0].Ps, ref objVector_Line1[0]);
                                Geometry.zDLCAD.Vector.LineUnit(ref objLine1[1].Pe, ref objLine1[1].Ps, ref objVector_Line1[1]);
                            }

                            // An end without SideInfo is only changed for a left or right
                            // flange-cut edge-shape side kind. Both lines are then cut at the
                            // matching edge line, but only if it is non-null, is a line figure,
                            // and both thickness lines cross it.
                            if (objFig2D1.SideInfo == null) {
                                if (objFig2D1.SideKind == Enums.Figure2DSideKind2.FlgCut_EdgeShapeLF ||
                                    objFig2D1.SideKind == Enums.Figure2DSideKind2.FlgCut_EdgeShapeRG) {
                                    Figure2D objFig2D2;
                                    if (objFig2D1.SideKind == Enums.Figure2DSideKind2.FlgCut_EdgeShapeLF) {
                                        objFig2D2 = vobjLF_EdgeLine;
                                    } else {
                                        objFig2D2 = vobjRG_EdgeLine;
                                    }
                                    if (objFig2D2 != null) {
                                        if (objFig2D2.Kind == Enums.Figure2DKind.Line) {
                                            var objLine2 = (Geometry.zDL_Line)objFig2D2.Figure;
                                            var objPos1 = new Geometry.zDL_Point[2];
                                            var blnCross = Geometry.zDLCAD.Cross.LineToLine(ref objLine2, ref objLine1[0], ref objPos1[0]);
                                            if (blnCross) {
                                                blnCross = Geometry.zDLCAD.Cross.LineToLine(ref objLine2, ref objLine1[1], ref objPos1[1]);
                                                if (blnCross) {
                                                    if (j == 0) {
                                                        objLine1[0].Ps = objPos1[0];
                                                        objLine1[1].Ps = objPos1[1];
                                                    } else {
                                                        objLine1[0].Pe = objPos1[0];
                                                        objLine1[1].Pe = objPos1[1];
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            if (objFig2D1.SideInfo != null) {
                                // A nonzero Plane_Vector first slants the end. The angle between
                                // the part's normal and Plane_Vector is measured. Unless it is 90
                                // degrees, each line end moves by its distance from the basis
                                // times tan(90 - angle).
                                if (!Geometry.zDL_3DPoint.Zero.Comp(ref objFig2D1.SideInfo.Plane_Vector)) {
                                    var objVector_Normal = new Geometry.zDL_3DPoint();
                                    Geometry.Geometry3D.Vector.NormalLineUnit
                                        (ref this.Parts[intPartNo[j]].Pos3D[0],
                                            ref this.Parts[intPartNo[j]].Pos3D[1],
                                                ref this.Parts[intPartNo[j]].Pos3D[2], ref objVector_Normal);
                                    var dblAngle1 = Geometry.Geometry3D.Angle.Vector2(ref objVector_Normal, ref objFig2D1.SideInfo.Plane_Vector);
                                    if (!Geometry.zDLCAD.Comp.DEG(dblAngle1, 90.0)) {
                                        var dblMove1 = new double[2];
                                        // The angle is folded by Conv.DEG90to90 and made absolute.
                                        // Whether the raw angle was above 90 only picks the signs:
                                        // above 90, objLine1[0] gets the positive move. Example:
                                        // Center basis, Thick = 12, folded angle 60. tan 30 is
                                        // about 0.577, so the moves are about +3.46 and -3.46,
                                        // reversed when the raw angle is below 90.
                                        if (dblAngle1 > 90.0) {
                                            dblAngle1 = Math.Abs(Geometry.zDLCAD.Conv.DEG90to90(dblAngle1));
                                            switch (this.Basis) {
                                                case Enums.PlateBasis.Center:
                                                    dblMove1[0] = this.Thick * 0.5 * Math.Tan(Geometry.zDLCAD.Conv.ToRAD(90.0 - dblAngle1));
                                                    dblMove1[1] = (this.Thick * 0.5 * -1) * Math.Tan(Geometry.zDLCAD.Conv.ToRAD(90.0 - dblAngle1));
                                                    break;
                                                // Bottom and Top split the thickness at BasisShift
                                                // instead of the middle. The two distances are Thick
                                                // - BasisShift and BasisShift, given to the two
                                                // lines in opposite orders.
                                                case Enums.PlateBasis.Bottom:
                                                    dblMove1[0] = (this.Thick - this.BasisShift) * Math.Tan(Geometry.zDLCAD.Conv.ToRAD(90.0 - dblAngle1));
                                                    dblMove1[1] = (this.BasisShift * -1) * Math.Tan(Geometry.zDLCAD.Conv.ToRAD(90.0 - dblAngle1));
                                                    break;
                                                case Enums.PlateBasis.Top:
                                                    dblMove1[0] = this.BasisShift * Math.Tan(Geometry.zDLCAD.Conv.ToRAD(90.0 - dblAngle1));
                                                    dblMove1[1] = ((this.Thick - this.BasisShift) * -1) * Math.Tan(Geometry.zDLCAD.Conv.ToRAD(90.0 - dblAngle1));
                                                    break;
                                            }
                                        } else {
                                            dblAngle1 = Math.Abs(Geometry.zDLCAD.Conv.DEG90to90(dblAngle1));
                                            switch (this.Basis) {
                                                case Enums.PlateBasis.Center:
                                                    dblMove1[0] = (this.Thick * 0.5 * -1) * Math.Tan(Geometry.zDLCAD.Conv.ToRAD(90.0 - dblAngle1));
                                                    dblMove1[1] = this.Thick * 0.5 * Math.Tan(Geometry.zDLCAD.Conv.ToRAD(90.0 - dblAngle1));
                                                    break;
                                                case Enums.PlateBasis.Bottom:
                                                    dblMove1[0] = ((this.Thick - this.BasisShift) * -1) * Math.Tan(Geometry.zDLCAD.Conv.ToRAD(90.0 - dblAngle1));
                                                    dblMove1[1] = this.BasisShift * Math.Tan(Geometry.zDLCAD.Conv.ToRAD(90.0 - dblAngle1));
                                                    break;
                                                case Enums.PlateBasis.Top:
                                                    dblMove1[0] = (this.BasisShift * -1) * Math.Tan(Geometry.zDLCAD.Conv.ToRAD(90.0 - dblAngle1));
                                                    dblMove1[1] = (this.Thick - this.BasisShift) * Math.Tan(Geometry.zDLCAD.Conv.ToRAD(90.0 - dblAngle1));
                                                    break;
                                            }
                                        }

                                        // Moves are applied only in X and Y, along the inward unit
                                        // vectors of the end being treated.
                                        if (j == 0) {
                                            objLine1[0].Ps.X = objLine1[0].Ps.X + (dblMove1[0] * objVector_Line1[0].X);
                                            objLine1[0].Ps.Y = objLine1[0].Ps.Y + (dblMove1[0] * objVector_Line1[0].Y);
                                            objLine1[1].Ps.X = objLine1[1].Ps.X + (dblMove1[1] * objVector_Line1[1].X);
                                            objLine1[1].Ps.Y = objLine1[1].Ps.Y + (dblMove1[1] * objVector_Line1[1].Y);
                                        } else {
                                            objLine1[0].Pe.X = objLine1[0].Pe.X + (dblMove1[0] * objVector_Line1[0].X);
                                            objLine1[0].Pe.Y = objLine1[0].Pe.Y + (dblMove1[0] * objVector_Line1[0].Y);
                                            objLine1[1].Pe.X = objLine1[1].Pe.X + (dblMove1[1] * objVector_Line1[1].X);
                                            objLine1[1].Pe.Y = objLine1[1].Pe.Y + (dblMove1[1] * objVector_Line1[1].Y);
                                        }
                                    }
                                }

                                // The normal weld modes stop after the slant. Only the detail
                                // modes go on to the weld gap and bevel steps.
                                switch (venmCalc) {
                                    case Enums.Calc_ThickFig.Mat_WeldNormal:
                                    case Enums.Calc_ThickFig.Mat_WeldNormal2:
                                        continue;
                                }

                                // Weld data for this end comes from the side's weld fields, the
                                // plate thickness and Standard. Its GapNum is the distance by
                                // which the weld-tip line is pulled back.
                                var objWeldInfo = SteelFrame.WeldCommon.Get.WeldInfo(objFig2D1.SideInfo.WeldBuiIndex,
                                    objFig2D1.SideInfo.WeldMethodID, this.Thick,
                                        objFig2D1.SideInfo.WeldBui, objFig2D1.SideInfo.WeldGapHalf, this.Standard);
                                // dblConvMatWGap is only used by the clamp that follows.
                                var dblConvMatWGap = mmtdGet_ConvMaterialWeldGap(intPartNo[j], objFig2D1.SideInfo);
                                // A gap that would make GapNum plus dblConvMatWGap negative is
                                // raised so the sum becomes zero, except in a core calculation of
                                // an upper or lower flange. Example: GapNum = 1 and dblConvMatWGap
                                // = -3 give GapNum = 3. The change is made on a new Item built
                                // from the looked-up one.
                                if (!vblnCore ||
                                    (this.Kind != Enums.PlateKind.Material_FlgUp && this.Kind != Enums.PlateKind.Material_FlgDn)) {
                                    if (objWeldInfo.GapNum + dblConvMatWGap < 0.0) {
                                        objWeldInfo = new SteelFrame.WeldCommon.WeldModel.Item(objWeldInfo);
                                        objWeldInfo.GapNum = dblConvMatWGap * -1;
                                    }
                                }
                                var dblGap = objWeldInfo.GapNum;

                                // A nonzero Plane_Vector converts the gap to a distance along the
                                // line. The part plane's CrossPoint results for the origin and for
                                // Plane_Vector give a direction, and its angle a to
                                // objVector_Line1[0] is taken. The formula then works out to gap /
                                // cos a. Example: gap 2 and a = 60 give 1 + 1.732 / 0.577 = 4.
                                if (!Geometry.zDL_3DPoint.Zero.Comp(ref objFig2D1.SideInfo.Plane_Vector)) {
                                    var objVector_Line = new Geometry.zDL_3DPoint(objVector_Line1[0].X, objVector_Line1[0].Y, 0.0);
                                    var objPlane1 = new Geometry.zDLPlane3D();
                                    objPlane1.CalcPlane(ref this.Parts[intPartNo[j]].Pos3D[0],
                                        ref this.Parts[intPartNo[j]].Pos3D[1],
                                            ref this.Parts[intPartNo[j]].Pos3D[2]);
                                    var objLine3 = new Geometry.zDL_3DLine();
                                    objPlane1.CrossPoint(Geometry.zDL_3DPoint.Zero, ref objLine3.Ps);
                                    objPlane1.CrossPoint(objFig2D1.SideInfo.Plane_Vector, ref objLine3.Pe);
                                    var objVector_Line2 = new Geometry.zDL_3DPoint();
                                    Geometry.Geometry3D.Vector.Line(ref objLine3.Ps, ref objLine3.Pe, ref objVector_Line2);
                                    var dblAngle1 = Geometry.Geometry3D.Angle.Vector2(ref objVector_Line2, ref objVector_Line);
                                    var dblMove1 = dblGap * Math.Cos(Geometry.zDLCAD.Conv.ToRAD(dblAngle1));
                                    dblGap = dblMove1 +
                                        (Math.Sqrt((dblGap * dblGap) - (dblMove1 * dblMove1)) / Math.Tan(Geometry.zDLCAD.Conv.ToRAD(90.0 - dblAngle1)));
                                }

                                // WeldTip Right pulls back objLine1[1], the rcolFig1 line, by
                                // dblGap; Back pulls back objLine1[0], the rcolFig2 line. Any
                                // other tip leaves both ends where the slant put them.
                                if (objFig2D1.SideInfo.WeldTip == Enums.Figure2DSideWeldTip.Right) {
                                    if (j == 0) {
                                        objLine1[1].Ps.X = objLine1[1].Ps.X + (dblGap * objVector_Line1[1].X);
                                        objLine1[1].Ps.Y = objLine1[1].Ps.Y + (dblGap * objVector_Line1[1].Y);
                                    } else {
                                        objLine1[1].Pe.X = objLine1[1].Pe.X + (dblGap * objVector_Line1[1].X);
                                        objLine1[1].Pe.Y = objLine1[1].Pe.Y + (dblGap * objVector_Line1[1].Y);
                                    }
                                } else if (objFig2D1.SideInfo.WeldTip == Enums.Figure2DSideWeldTip.Back) {
                                    if (j == 0) {
                                        objLine1[0].Ps.X = objLine1[0].Ps.X + (dblGap * objVector_Line1[0].X);
                                        objLine1[0].Ps.Y = objLine1[0].Ps.Y + (dblGap * objVector_Line1[0].Y);
                                    } else {
                                        objLine1[0].Pe.X = objLine1[0].Pe.X + (dblGap * objVector_Line1[0].X);
                                        objLine1[0].Pe.Y = objLine1[0].Pe.Y + (dblGap * objVector_Line1[0].Y);
                                    }
                                }

                                // For web kinds, msubConv_Vector2Pos receives the
                                // objVector_Line1[0] direction together with both endpoints at
                                // this end. At the chain end it is passed through objPos1.
                                if (this.Kind == Enums.PlateKind.Material_Web ||
                                    this.Kind == Enums.PlateKind.Material_SpreadTrianglePL_Web ||
                                    this.Kind == Enums.PlateKind.Material_SpreadDoublePL_Web) {
                                    if (j == 0) {
                                        msubConv_Vector2Pos(ref objVector_Line1[0], ref objLine1[0].Ps, ref objLine1[1].Ps);
                                    } else {
                                        var objPos1 = new Geometry.zDL_Point(ref objVector_Line1[0]);
                                        objPos1.X = objPos1.X * -1;
                                        objPos1.X = objPos1.X * -1;
                                        msubConv_Vector2Pos(ref objPos1, ref objLine1[0].Pe, ref objLine1[1].Pe);
                                    }
                                }

                                // For flange kinds, the opposite line's end is set across from the
                                // weld tip plus the bevel run. dblLimit1 = Thick / tan(90 - Sta1),
                                // which is zero when Sta1 compares equal to 0 degrees. Example:
                                // Thick = 20 and Sta1 = 35 give about 20 × 0.700 = 14.
                                if (this.Kind == Enums.PlateKind.Material_FlgUp ||
                                    this.Kind == Enums.PlateKind.Material_FlgDn ||
                                    this.Kind == Enums.PlateKind.Material_SpreadDoublePL_FlgUp ||
                                    this.Kind == Enums.PlateKind.Material_SpreadDoublePL_FlgDn) {
                                    var dblLimit1 = 0.0;
                                    // SideInfo.xBevelSta1, when it has a value, overrides the Sta1
                                    // from the weld data.
                                    var dblSta1 = objWeldInfo.Sta1;
                                    if (objFig2D1.SideInfo.xBevelSta1 != null) {
                                        dblSta1 = objFig2D1.SideInfo.xBevelSta1.Value;
                                    }
                                    if (!Geometry.zDLCAD.Comp.DEG(dblSta1, 0.0)) {
                                        dblLimit1 = this.Thick / Math.Tan(Geometry.zDLCAD.Conv.ToRAD(90.0 - dblSta1));
                                    }

                                    // objPos2 starts at the tip line's current end and moves
                                    // dblLimit1 inward along that line. With Right the tip line is
                                    // objLine1[1]; with Back it is objLine1[0].
                                    var objPos2 = new Geometry.zDL_Point();
                                    if (objFig2D1.SideInfo.WeldTip == Enums.Figure2DSideWeldTip.Right) {
                                        if (j == 0) {
                                            objPos2 = new Geometry.zDL_Point(ref objLine1[1].Ps);
                                        } else {
                                            objPos2 = new Geometry.zDL_Point(ref objLine1[1].Pe);
                                        }

                                        if (!Geometry.zDLCAD.Comp.Dbl(dblLimit1, 0.0)) {
                                            objPos2.X = objPos2.X + (dblLimit1 * objVector_Line1[1].X);
                                            objPos2.Y = objPos2.Y + (dblLimit1 * objVector_Line1[1].Y);
                                        }
                                    } else if (objFig2D1.SideInfo.WeldTip == Enums.Figure2DSideWeldTip.Back) {
                                        if (j == 0) {
                                            objPos2 = new Geometry.zDL_Point(ref objLine1[0].Ps);
                                        } else {
                                            objPos2 = new Geometry.zDL_Point(ref objLine1[0].Pe);
                                        }

                                        if (!Geometry.zDLCAD.Comp.Dbl(dblLimit1, 0.0)) {
                                            objPos2.X = objPos2.X + (dblLimit1 * objVector_Line1[0].X);
                                            objPos2.Y = objPos2.Y + (dblLimit1 * objVector_Line1[0].Y);
                                        }
                                    }

                                    // The point Cross.PointToLine gives for objPos2 on the other
                                    // line becomes that line's end at this side. So Right moves
                                    // objLine1[0], and Back moves objLine1[1].
                                    var objPos3 = new Geometry.zDL_Point();
                                    if (objFig2D1.SideInfo.WeldTip == Enums.Figure2DSideWeldTip.Right) {
                                        Geometry.zDLCAD.Cross.PointToLine(ref objPos2, ref objLine1[0].Ps, ref objLine1[0].Pe, ref objPos3);
                                        if (j == 0) {
                                            objLine1[0].Ps = objPos3;
                                        } else {
                                            objLine1[0].Pe = objPos3;
                                        }
                                    } else if (objFig2D1.SideInfo.WeldTip == Enums.Figure2DSideWeldTip.Back) {
                                        Geometry.zDLCAD.Cross.PointToLine(ref objPos2, ref objLine1[1].Ps, ref objLine1[1].Pe, ref objPos3);
                                        if (j == 0) {
                                            objLine1[1].Ps = objPos3;
                                        } else {
                                            objLine1[1].Pe = objPos3;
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
