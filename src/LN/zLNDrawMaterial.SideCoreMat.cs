/*
 * Draws the side view of a core panel by turning its parts into a post-style material, handing it
 * to the side-post drawing routines and copying their output back. DrawSideCoreMat gathers the
 * parts. When there is more than one, it calls GetMatCoordAddMax to build a single frame
 * coordinate that bounds all of them in a local frame aligned to the first part. ApplyBeamEdgeCut
 * edits lines already written to the drawing document: it trims or deletes those past a reference
 * line near one end, adds a three-segment outline, and uses ClipLineToPolyline for the trimming.
 * CollectMaterialPoints projects flange line ends to X/Z points. CollectFlangeEdges sorts a web
 * figure's lines into left and right lists, using IsIndexInCyclicRange for index ranges that wrap
 * around a closed outline.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LN
{
    public partial class zLNDrawMaterial
    {
	#region CollectMaterialPoints
        /// <summary>
        /// Projects the flange lines in Hance.FlgDR and Hance.FlgUL onto X/Z points (Y is dropped)
        /// and fills two new lists. vFigureFlg 1 to 4, and whether vDrawMode is zero, choose which
        /// flange feeds which list and whether start or end points are used; any other flag leaves
        /// both lists empty. Example: a vertical set, flag 2, mode 1, and one FlgDR line from
        /// (0,0,0) to (100,5,200) give (100,200) in the first list and (0,0) in the second.
        /// </summary>
        private static void CollectMaterialPoints(zLNSFDLiner.Types.MaterialParts vobjMaterialParts, byte vFigureFlg, byte vDrawMode, out List<Geometry.zDL_Point> vcolPointLine, out List<Geometry.zDL_Point> vcolPointLine2)
        {
            // Both lists are created before any test, so callers get empty lists rather than null
            // for an unmatched set or flag.
            vcolPointLine = new List<Geometry.zDL_Point>();
            vcolPointLine2 = new List<Geometry.zDL_Point>();
            // The four vertical sets use this mapping and every other set uses the one below.
            // There, flags 2 and 3 match vertical flags 1 and 2, flag 1 matches vertical flag 4,
            // and flag 4 matches vertical flag 3 with the two output lists swapped.
            if (vobjMaterialParts.Set == zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft || vobjMaterialParts.Set == zLNSFDLiner.Enums.MaterialSet.VerticalDownRight || vobjMaterialParts.Set == zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft || vobjMaterialParts.Set == zLNSFDLiner.Enums.MaterialSet.VerticalUpRight)
            {
                byte rByte = vFigureFlg;
                switch (rByte)
                {
                    // Flag 1 uses both flanges, DR into the first list and UL into the second. It
                    // takes start points when vDrawMode is non-zero and end points when it is
                    // zero, so the two lists can differ in length.
                    case 1:
                        if (vDrawMode != 0)
                        {
                            for (int i = 0; i < vobjMaterialParts.Hance.FlgDR.Count; i++)
                            {
                                vcolPointLine.Add(new Geometry.zDL_Point(vobjMaterialParts.Hance.FlgDR[i].Ps.X, vobjMaterialParts.Hance.FlgDR[i].Ps.Z));
                            }
                            for (int i = 0; i < vobjMaterialParts.Hance.FlgUL.Count; i++)
                            {
                                vcolPointLine2.Add(new Geometry.zDL_Point(vobjMaterialParts.Hance.FlgUL[i].Ps.X, vobjMaterialParts.Hance.FlgUL[i].Ps.Z));
                            }
                        }
                        else
                        {
                            for (int i = 0; i < vobjMaterialParts.Hance.FlgDR.Count; i++)
                            {
                                vcolPointLine.Add(new Geometry.zDL_Point(vobjMaterialParts.Hance.FlgDR[i].Pe.X, vobjMaterialParts.Hance.FlgDR[i].Pe.Z));
                            }
                            for (int i = 0; i < vobjMaterialParts.Hance.FlgUL.Count; i++)
                            {
                                vcolPointLine2.Add(new Geometry.zDL_Point(vobjMaterialParts.Hance.FlgUL[i].Pe.X, vobjMaterialParts.Hance.FlgUL[i].Pe.Z));
                            }
                        }
                        break;
                    // Flag 2 uses one flange, DR for a non-zero mode and UL for zero. Each line's
                    // end point goes to the first list and its start point to the second, so both
                    // lists get the same count.
                    case 2:
                        if (vDrawMode != 0)
                        {
                            for (int i = 0; i < vobjMaterialParts.Hance.FlgDR.Count; i++)
                            {
                                vcolPointLine.Add(new Geometry.zDL_Point(vobjMaterialParts.Hance.FlgDR[i].Pe.X, vobjMaterialParts.Hance.FlgDR[i].Pe.Z));
                                vcolPointLine2.Add(new Geometry.zDL_Point(vobjMaterialParts.Hance.FlgDR[i].Ps.X, vobjMaterialParts.Hance.FlgDR[i].Ps.Z));
                            }
                        }
                        else
                        {
                            for (int i = 0; i < vobjMaterialParts.Hance.FlgUL.Count; i++)
                            {
                                vcolPointLine.Add(new Geometry.zDL_Point(vobjMaterialParts.Hance.FlgUL[i].Pe.X, vobjMaterialParts.Hance.FlgUL[i].Pe.Z));
                                vcolPointLine2.Add(new Geometry.zDL_Point(vobjMaterialParts.Hance.FlgUL[i].Ps.X, vobjMaterialParts.Hance.FlgUL[i].Ps.Z));
                            }

                        }

                        break;
                    // Flag 3 is like flag 1, but UL feeds the first list and DR the second, with
                    // end points for a non-zero mode and start points for zero.
                    case 3:
                        if (vDrawMode != 0)
                        {
                            for (int i = 0; i < vobjMaterialParts.Hance.FlgUL.Count; i++)
                            {
                                vcolPointLine.Add(new Geometry.zDL_Point(vobjMaterialParts.Hance.FlgUL[i].Pe.X, vobjMaterialParts.Hance.FlgUL[i].Pe.Z));
                            }
                            for (int i = 0; i < vobjMaterialParts.Hance.FlgDR.Count; i++)
                            {
                                vcolPointLine2.Add(new Geometry.zDL_Point(vobjMaterialParts.Hance.FlgDR[i].Pe.X, vobjMaterialParts.Hance.FlgDR[i].Pe.Z));
                            }
                        }
                        else
                        {
                            for (int i = 0; i < vobjMaterialParts.Hance.FlgUL.Count; i++)
                            {
                                vcolPointLine.Add(new Geometry.zDL_Point(vobjMaterialParts.Hance.FlgUL[i].Ps.X, vobjMaterialParts.Hance.FlgUL[i].Ps.Z));
                            }
                            for (int i = 0; i < vobjMaterialParts.Hance.FlgDR.Count; i++)
                            {
                                vcolPointLine2.Add(new Geometry.zDL_Point(vobjMaterialParts.Hance.FlgDR[i].Ps.X, vobjMaterialParts.Hance.FlgDR[i].Ps.Z));
                            }
                        }

                        break;
                    // Flag 4 uses one flange per mode as in flag 2 (UL for non-zero, DR for zero),
                    // but start points go to the first list and end points to the second.
                    case 4:
                        if (vDrawMode != 0)
                        {
                            for (int i = 0; i < vobjMaterialParts.Hance.FlgUL.Count; i++)
                            {
                                vcolPointLine.Add(new Geometry.zDL_Point(vobjMaterialParts.Hance.FlgUL[i].Ps.X, vobjMaterialParts.Hance.FlgUL[i].Ps.Z));
                                vcolPointLine2.Add(new Geometry.zDL_Point(vobjMaterialParts.Hance.FlgUL[i].Pe.X, vobjMaterialParts.Hance.FlgUL[i].Pe.Z));
                            }
                        }
                        else
                        {
                            for (int i = 0; i < vobjMaterialParts.Hance.FlgDR.Count; i++)
                            {
                                vcolPointLine.Add(new Geometry.zDL_Point(vobjMaterialParts.Hance.FlgDR[i].Ps.X, vobjMaterialParts.Hance.FlgDR[i].Ps.Z));
                                vcolPointLine2.Add(new Geometry.zDL_Point(vobjMaterialParts.Hance.FlgDR[i].Pe.X, vobjMaterialParts.Hance.FlgDR[i].Pe.Z));
                            }
                        }
                        break;
                }
            }
            else
            {
                byte rByte = vFigureFlg;
                switch (rByte)
                {
                    // Non-vertical flag 1 uses the same single-flange start/end pairing as
                    // vertical flag 4.
                    case 1:
                        if (vDrawMode != 0)
                        {
                            for (int i = 0; i < vobjMaterialParts.Hance.FlgUL.Count; i++)
                            {
                                vcolPointLine.Add(new Geometry.zDL_Point(vobjMaterialParts.Hance.FlgUL[i].Ps.X, vobjMaterialParts.Hance.FlgUL[i].Ps.Z));
                                vcolPointLine2.Add(new Geometry.zDL_Point(vobjMaterialParts.Hance.FlgUL[i].Pe.X, vobjMaterialParts.Hance.FlgUL[i].Pe.Z));
                            }
                        }
                        else
                        {
                            for (int i = 0; i < vobjMaterialParts.Hance.FlgDR.Count; i++)
                            {
                                vcolPointLine.Add(new Geometry.zDL_Point(vobjMaterialParts.Hance.FlgDR[i].Ps.X, vobjMaterialParts.Hance.FlgDR[i].Ps.Z));
                                vcolPointLine2.Add(new Geometry.zDL_Point(vobjMaterialParts.Hance.FlgDR[i].Pe.X, vobjMaterialParts.Hance.FlgDR[i].Pe.Z));
                            }
                        }
                        break;
                    // Non-vertical flag 2 is the same as vertical flag 1.
                    case 2:
                        if (vDrawMode != 0)
                        {
                            for (int i = 0; i < vobjMaterialParts.Hance.FlgDR.Count; i++)
                            {
                                vcolPointLine.Add(new Geometry.zDL_Point(vobjMaterialParts.Hance.FlgDR[i].Ps.X, vobjMaterialParts.Hance.FlgDR[i].Ps.Z));
                            }
                            for (int i = 0; i < vobjMaterialParts.Hance.FlgUL.Count; i++)
                            {
                                vcolPointLine2.Add(new Geometry.zDL_Point(vobjMaterialParts.Hance.FlgUL[i].Ps.X, vobjMaterialParts.Hance.FlgUL[i].Ps.Z));
                            }
                        }
                        else
                        {
                            for (int i = 0; i < vobjMaterialParts.Hance.FlgDR.Count; i++)
                            {
                                vcolPointLine.Add(new Geometry.zDL_Point(vobjMaterialParts.Hance.FlgDR[i].Pe.X, vobjMaterialParts.Hance.FlgDR[i].Pe.Z));
                            }
                            for (int i = 0; i < vobjMaterialParts.Hance.FlgUL.Count; i++)
                            {
                                vcolPointLine2.Add(new Geometry.zDL_Point(vobjMaterialParts.Hance.FlgUL[i].Pe.X, vobjMaterialParts.Hance.FlgUL[i].Pe.Z));
                            }
                        }

                        break;
                    // Non-vertical flag 3 is the same as vertical flag 2.
                    case 3:
                        if (vDrawMode != 0)
                        {
                            for (int i = 0; i < vobjMaterialParts.Hance.FlgDR.Count; i++)
                            {
                                vcolPointLine.Add(new Geometry.zDL_Point(vobjMaterialParts.Hance.FlgDR[i].Pe.X, vobjMaterialParts.Hance.FlgDR[i].Pe.Z));
                                vcolPointLine2.Add(new Geometry.zDL_Point(vobjMaterialParts.Hance.FlgDR[i].Ps.X, vobjMaterialParts.Hance.FlgDR[i].Ps.Z));
                            }
                        }
                        else
                        {
                            for (int i = 0; i < vobjMaterialParts.Hance.FlgUL.Count; i++)
                            {
                                vcolPointLine.Add(new Geometry.zDL_Point(vobjMaterialParts.Hance.FlgUL[i].Pe.X, vobjMaterialParts.Hance.FlgUL[i].Pe.Z));
                                vcolPointLine2.Add(new Geometry.zDL_Point(vobjMaterialParts.Hance.FlgUL[i].Ps.X, vobjMaterialParts.Hance.FlgUL[i].Ps.Z));
                            }
                        }

                        break;
                    // Non-vertical flag 4 is vertical flag 3 with DR filling the first list and UL
                    // the second, using end points for a non-zero mode and start points for zero.
                    case 4:
                        if (vDrawMode != 0)
                        {
                            for (int i = 0; i < vobjMaterialParts.Hance.FlgUL.Count; i++)
                            {
                                vcolPointLine2.Add(new Geometry.zDL_Point(vobjMaterialParts.Hance.FlgUL[i].Pe.X, vobjMaterialParts.Hance.FlgUL[i].Pe.Z));
                            }
                            for (int i = 0; i < vobjMaterialParts.Hance.FlgDR.Count; i++)
                            {
                                vcolPointLine.Add(new Geometry.zDL_Point(vobjMaterialParts.Hance.FlgDR[i].Pe.X, vobjMaterialParts.Hance.FlgDR[i].Pe.Z));
                            }
                        }
                        else
                        {
                            for (int i = 0; i < vobjMaterialParts.Hance.FlgUL.Count; i++)
                            {
                                vcolPointLine2.Add(new Geometry.zDL_Point(vobjMaterialParts.Hance.FlgUL[i].Ps.X, vobjMaterialParts.Hance.FlgUL[i].Ps.Z));
                            }
                            for (int i = 0; i < vobjMaterialParts.Hance.FlgDR.Count; i++)
                            {
                                vcolPointLine.Add(new Geometry.zDL_Point(vobjMaterialParts.Hance.FlgDR[i].Ps.X, vobjMaterialParts.Hance.FlgDR[i].Ps.Z));
                            }
                        }
                        break;
                }
            }
        }
	#endregion
	#region ApplyBeamEdgeCut
        /// <summary>
        /// Reshapes one end of a side drawing already written to robjF6x. It builds a reference
        /// line D2 across that end, deletes or trims the recorded lines lying on the cut side of
        /// D2, and adds a three-segment outline. Entities are found through robjData.outDataID, so
        /// the lines must already be added and their IDs recorded before this runs.
        /// </summary>
        private static void ApplyBeamEdgeCut(ref DrawTypes.DrawSideBeamMat robjData, ref SteelFrame.DrawingDocument robjF6x)
        {
            // Nothing is done when either draw-area value is zero.
            if (robjData.DrawAreaEnd == 0 || robjData.DrawArea == 0)
            {
                return;
            }
            // A WebFlg of 1 also skips the cut.
            if (robjData.WebFlg == 1)
            {
                return;
            }
            // Both width-line lists need at least one entry, because their first and last elements
            // are indexed below.
            if (robjData.outLWidthLine.Count == 0 || robjData.outRWidthLine.Count == 0)
            {
                return;
            }
            Geometry.zDL_Line objLineD1 = new Geometry.zDL_Line();
            Geometry.zDL_Line objLineD2 = new Geometry.zDL_Line();
            Geometry.zDL_Point[] PointWeld = new Geometry.zDL_Point[4];
            Geometry.zDL_Point supdCrossPoint;
            // With DrawArea 1 the cut is at the end of the width lines: it uses the last segments'
            // end points and the core line's start as the side reference. Otherwise it is at the
            // start: the first segments' start points and the core line's end.
            if (robjData.DrawArea == 1)
            {
                objLineD1.Ps = robjData.outLWidthLine[robjData.outLWidthLine.Count - 1].Pe;
                objLineD1.Pe = robjData.outRWidthLine[robjData.outRWidthLine.Count - 1].Pe;
                supdCrossPoint = robjData.outCoreLine.Ps;
            }
            else
            {
                objLineD1.Ps = robjData.outLWidthLine[0].Ps;
                objLineD1.Pe = robjData.outRWidthLine[0].Ps;
                supdCrossPoint = robjData.outCoreLine.Pe;
            }
            Geometry.zDL_Line objLineD3 = new Geometry.zDL_Line();
            // D3 is D1 offset by 50 drawing units; supdCrossPoint is what Offset.Line is given to
            // choose the side.
            Geometry.zDLCAD.Offset.Line(50, ref objLineD1.Ps, ref objLineD1.Pe, ref supdCrossPoint, ref objLineD3);

            Geometry.zDL_Line objLineD4;
            Geometry.zDL_Line objLineD5;
            // D4 and D5 are the width segments at the opposite end of each list from those used
            // for D1. D3 is crossed with them so that D2 spans from the left width line to the
            // right one.
            if (robjData.DrawArea == 1)
            {
                objLineD4 = robjData.outLWidthLine[0];
                objLineD5 = robjData.outRWidthLine[0];
            }
            else
            {
                objLineD4 = robjData.outLWidthLine[robjData.outLWidthLine.Count - 1];
                objLineD5 = robjData.outRWidthLine[robjData.outRWidthLine.Count - 1];
            }

            Geometry.zDLCAD.Cross.LineToLine(ref objLineD3, ref objLineD4, ref objLineD2.Ps);
            Geometry.zDLCAD.Cross.LineToLine(ref objLineD3, ref objLineD5, ref objLineD2.Pe);

            // PointWeld is a four-point polyline: D1's start, a point on D2, a point on D1, and
            // D2's end. Consecutive points give the three outline segments added at the end of
            // this method.
            PointWeld[0] = objLineD1.Ps;
            double dbD1 = Geometry.zDLCAD.Distance.Line(ref objLineD2.Ps, ref objLineD2.Pe);
            // PointWeld[1] is placed using a quarter of D2's length with D2.Ps as the first point;
            // for a D2 of length 200 that distance is 50.
            Geometry.zDLCAD.Move.PointOnLineH(dbD1 * 0.25d, ref objLineD2.Ps, ref objLineD2.Pe, ref PointWeld[1]);
            dbD1 = Geometry.zDLCAD.Distance.Line(ref objLineD1.Ps, ref objLineD1.Pe);
            // PointWeld[2] uses a quarter of D1's length with the point order reversed, so D1.Pe
            // is the first point here.
            Geometry.zDLCAD.Move.PointOnLineH(dbD1 * 0.25d, ref objLineD1.Pe, ref objLineD1.Ps, ref PointWeld[2]);
            PointWeld[3] = objLineD2.Pe;
            Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult MyChk;
            // Lines with ends on this side of D2 (Right for DrawArea 1, Left otherwise) are the
            // ones cut.
            if (robjData.DrawArea == 1)
            {
                MyChk = Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult.Right;
            }
            else
            {
                MyChk = Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult.Left;
            }

            // IDs to delete are gathered first and removed after the loop, so outDataID is not
            // changed while it is being indexed.
            List<int> colDelete = new List<int>();
            // Each recorded entity ID is looked up in the document, and its header gives the
            // figure type.
            for (int i = 0; i < robjData.outDataID.Count; i++)
            {
                SteelFrame.DrawingDocument.DocumentTypes.FHeader objFHeader = new SteelFrame.DrawingDocument.DocumentTypes.FHeader();
                ((SteelFrame.zSFF6x_Base)robjF6x.Real).Get(SteelFrame.DrawingDocument.DocumentEnums.GetArgType.DataID, robjData.outDataID[i], ref objFHeader);
                // Only line entities are examined; other figure types listed in outDataID are left
                // as they are.
                if (objFHeader.Type == SteelFrame.DrawingDocument.DocumentEnums.DataType.Line)
                {
                    SteelFrame.DrawingDocument.DocumentTypes.FLine MyLine;
                    ((SteelFrame.zSFF6x_Base)robjF6x.Real).Get(SteelFrame.DrawingDocument.DocumentEnums.GetArgType2.DataID, robjData.outDataID[i], out MyLine);
                    // Each end of the stored line is classified against D2 taken as a directed
                    // line from D2.Ps to D2.Pe.
                    Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult MyChkPs = Geometry.zDLCAD.Check.RelationLineToPoint(ref MyLine.Ps, ref objLineD2.Ps, ref objLineD2.Pe);
                    Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult MyChkPe = Geometry.zDLCAD.Check.RelationLineToPoint(ref MyLine.Pe, ref objLineD2.Ps, ref objLineD2.Pe);
                    if (MyChkPs == MyChk || MyChkPe == MyChk)
                    {
                        // With both ends on the cut side, the line is deleted unless one of its
                        // ends coincides with the first or last PointWeld point. This keeps lines
                        // that meet the new outline at its ends.
                        if (MyChkPs == MyChk && MyChkPe == MyChk)
                        {
                            if (PointWeld[0].Comp(MyLine.Ps) == false && PointWeld[0].Comp(MyLine.Pe) == false && PointWeld[PointWeld.Length - 1].Comp(MyLine.Ps) == false && PointWeld[PointWeld.Length - 1].Comp(MyLine.Pe) == false)
                            {
                                colDelete.Add(robjData.outDataID[i]);
                            }
                        }
                        else
                        {
                            // With one end on the cut side, Kind 0 marks the start as the end to
                            // move and Kind 1 the end point. ClipLineToPolyline then moves that
                            // end onto the outline.
                            byte Kind;
                            if (MyChkPs == MyChk)
                            {
                                Kind = 0;
                            }
                            else
                            {
                                Kind = 1;
                            }
                            Geometry.zDL_Line objLineD;
                            objLineD = new Geometry.zDL_Line(ref MyLine.Ps, ref MyLine.Pe);
                            ClipLineToPolyline(ref objLineD, Kind, ref PointWeld);
                            // The clipped coordinates are written back and the entity is then
                            // edited in place under the same ID.
                            MyLine.Ps = objLineD.Ps;
                            MyLine.Pe = objLineD.Pe;
                            ((SteelFrame.zSFF6x_Base)robjF6x.Real).Edit(SteelFrame.DrawingDocument.DocumentEnums.GetArgType2.DataID, robjData.outDataID[i], ref MyLine);
                        }
                    }
                }
            }

            // Each collected ID is deleted from the document and then removed from outDataID;
            // List.Remove drops only the first matching entry.
            for (int i = 0; i < colDelete.Count; i++)
            {
                ((SteelFrame.zSFF6x_Base)robjF6x.Real).Delete(SteelFrame.DrawingDocument.DocumentEnums.Type.Figure, SteelFrame.DrawingDocument.DocumentEnums.GetArgType.DataID, colDelete[i]);
                robjData.outDataID.Remove(colDelete[i]);
            }

            // One FLine buffer serves all three segments. Each Add is given the current Ps and Pe,
            // and the returned ID is appended so that later steps see the new segments.
            SteelFrame.DrawingDocument.DocumentTypes.FLine pLine = new SteelFrame.DrawingDocument.DocumentTypes.FLine();
            // Four points give three segments, all drawn with the solid header.
            for (int i = 0; i < PointWeld.Length - 1; i++)
            {
                pLine.Ps = PointWeld[i];
                pLine.Pe = PointWeld[i + 1];
                robjData.outDataID.Add(((SteelFrame.zSFF6x_Base)robjF6x.Real).Add(ref robjData.FHeader_Solid, ref pLine));
            }

        }

        /// <summary>
        /// Moves one end of vobjLineD1 to where it meets the polyline vcolPoint: the start when
        /// vbytKind is not 1, the end when it is 1. Segments are tested in order and each hit
        /// overwrites the last, so when several segments are crossed the last one wins. With no
        /// hit, or with fewer than two points, the line is unchanged.
        /// </summary>
        private static void ClipLineToPolyline(ref Geometry.zDL_Line vobjLineD1, byte vbytKind, ref Geometry.zDL_Point[] vcolPoint)
        {
            for (int i = 0; i < vcolPoint.Length - 1; i++)
            {
                Geometry.zDL_Point MyPoint = new Geometry.zDL_Point();
                if (Geometry.zDLCAD.Cross.LineToLine(ref vobjLineD1.Ps, ref vobjLineD1.Pe, ref vcolPoint[i], ref vcolPoint[i + 1], ref MyPoint) == true)
                {
                    // A crossing point is used only if PointOnLine2 accepts it against the
                    // segment's two end points.
                    if (Geometry.zDLCAD.Check.PointOnLine2(ref MyPoint, ref vcolPoint[i], ref vcolPoint[i + 1]) == true)
                    {
                        if (vbytKind != 1)
                        {
                            vobjLineD1.Ps = MyPoint;
                        }
                        else
                        {
                            vobjLineD1.Pe = MyPoint;
                        }
                    }
                }
            }
        }

	#endregion
	#region DrawSideCoreMat Main
        /// <summary>
        /// Draws the core panel selected by robjData.PanelInfoNo as a side-view post. Its parts are
        /// gathered into a DrawSidePostMat, given one frame coordinate and the drawing settings,
        /// and drawn by the side-post routines. The output IDs and lines are then copied back into
        /// robjData.
        /// </summary>
        public static void DrawSideCoreMat(ref DrawTypes.DrawSideCoreMat robjData, ref SteelFrame.DrawingDocument robjF6x)
        {
            // MaterialNoAry stays index-aligned with objMat.Material.Parts: it holds the core
            // material number for real parts and -1 for spread parts, and it is passed to
            // DrawMaterialSide.
            List<int> MaterialNoAry = new List<int>();
            // Becomes 1 when a split-invalid material is kept, which later changes the output
            // headers for the whole panel.
            byte FlgCutKobikiBolt = 0;

            DrawTypes.DrawSidePostMat objMat = new DrawTypes.DrawSidePostMat();
            objMat.zLNSFDLiner = robjData.zLNSFDLiner;
            objMat.zLNBzMst = robjData.zLNBzMst;
            objMat.Material = new zLNSFDLiner.Types.Material();
            // Identity (ID, master kind and ID, pair) comes from the core and the selected panel;
            // the line kind is set to straight.
            zLNSFDLiner.Types.CorePanelInfo objCore = robjData.Core.PanelInfo[robjData.PanelInfoNo];
            objMat.Material.ID = robjData.Core.ID;
            objMat.Material.MstKind = objCore.MstKind;
            objMat.Material.MstID = objCore.MstID;
            objMat.Material.Pair = objCore.Pair;
            objMat.Material.LineKind = zLNSFDLiner.Enums.MaterialCoordKind.Straight;
            int intSpreadCount = 0;
            for (int i = 0; i < objCore.PartsInfo.Count; i++)
            {
                zLNSFDLiner.Types.CorePanelPartsInfo MyPartsInfo = objCore.PartsInfo[i];
                // Non-spread parts refer to a core material by its number.
                if (MyPartsInfo.Spread == false)
                {
                    // Only materials whose Flag is 0 are drawn; the others are skipped without a
                    // MaterialNoAry entry.
                    if ((byte)robjData.Core.Material[MyPartsInfo.MaterialNo].Flag == 0)
                    {
                        // Without a split-invalid header, split-invalid materials are dropped.
                        // With one, they are kept and the flag above is raised.
                        if (robjData.FHeader_InpSplitInvalid == null)
                        {
                            if (robjData.Core.Material[MyPartsInfo.MaterialNo].SplitInvalid == true)
                            {
                                continue;
                            }
                        }
                        else
                        {
                            if (robjData.Core.Material[MyPartsInfo.MaterialNo].SplitInvalid == true)
                            {
                                FlgCutKobikiBolt = 1;
                            }
                        }
                        MaterialNoAry.Add(MyPartsInfo.MaterialNo);
                        objMat.Material.Parts.Add(robjData.Core.Material[MyPartsInfo.MaterialNo]);
                    }
                }
                else
                {
                    // Spread parts have no core material. A placeholder part with a straight
                    // coordinate built from PLInfo.Coord is added, so the frame computation still
                    // sees its extent.
                    MaterialNoAry.Add(-1);
                    zLNSFDLiner.Types.MaterialParts objMaterialParts = new zLNSFDLiner.Types.MaterialParts();
                    objMaterialParts.CoordKind = zLNSFDLiner.Enums.MaterialCoordKind.Straight;
                    objMaterialParts.Coord = new zLNSFDLiner.Types.MaterialCoord(ref MyPartsInfo.PLInfo.Coord);
                    objMat.Material.Parts.Add(objMaterialParts);
                    intSpreadCount = intSpreadCount + 1;
                }
            }

            // A panel made only of spread parts is not drawn. This also returns when PartsInfo is
            // empty, since both counts are then zero.
            if (intSpreadCount == objCore.PartsInfo.Count)
            {
                return;
            }

            // Reached with no parts only when every non-spread part was filtered out and there
            // were no spread parts.
            if (objMat.Material.Parts.Count == 0)
            {
                return;
            }

            // The base line follows the first part's core line even when the frame is widened
            // below.
            zLNSFDLiner.Types.MaterialCoord objCoord = (zLNSFDLiner.Types.MaterialCoord)objMat.Material.Parts[0].Coord;
            objMat.Material.BaseLine = new Geometry.zDL_3DLine(ref objCoord.Core.Ps, ref objCoord.Core.Pe);
            // With several parts the frame is replaced by one that bounds them all; a single part
            // keeps its own coordinate.
            if (objMat.Material.Parts.Count > 1)
            {
                GetMatCoordAddMax(ref objMat.Material.Parts, out objCoord);
            }
            objMat.Material.Coord = objCoord;

            objMat.DrawAffine3D = robjData.DrawAffine3D;
            objMat.DrawThick = robjData.DrawThick;
            // DrawMode is fixed at 1 for core panels; the other settings are taken from robjData
            // unchanged.
            objMat.DrawMode = 1;
            objMat.DrawArea = robjData.DrawArea;
            objMat.Length = robjData.Length;
            objMat.LfClose = robjData.LfClose;
            objMat.LfCloseHKind = robjData.LfCloseHKind;
            objMat.RgClose = robjData.RgClose;
            objMat.RgCloseHKind = robjData.RgCloseHKind;
            objMat.PlateAddKind = robjData.PlateAddKind;
            objMat.ThickOneSideMode = robjData.ThickOneSideMode;
            objMat.SRC_OutThick = robjData.SRC_OutThick;
            objMat.DrawPartsNo = robjData.PartsInfoNo;
            objMat.DrawPartsNo_MainThick = robjData.PartsInfoNo_MainThick;
            objMat.SRC_DrawWebThickPos = robjData.SRC_DrawWebThickPos;
            objMat.DrawRectWeldGap = robjData.DrawRectWeldGap;


            // Solid and dotted outputs normally use their own headers. When a split-invalid
            // material was kept, both use FHeader_InpSplitInvalid.
            if (FlgCutKobikiBolt != 1)
            {
                objMat.FHeader_Solid = robjData.FHeader_Solid;
                objMat.FHeader_Dot = robjData.FHeader_Dot;
            }
            else
            {
                objMat.FHeader_Solid = robjData.FHeader_InpSplitInvalid;
                objMat.FHeader_Dot = robjData.FHeader_InpSplitInvalid;
            }

            // Any part with at least one plate sends the panel down the plate-aware path.
            byte FlgCorePlate = 0;
            for (int i = 0; i < objMat.Material.Parts.Count; i++)
            {
                if (objMat.Material.Parts[i].Plate.Count != 0)
                {
                    FlgCorePlate = 1;
                    break;
                }
            }

            // Without plates, DrawSidePost draws the post. With plates, DrawMaterialSide draws the
            // parts and DrawPostSide then runs on the same objMat.
            if (FlgCorePlate != 1)
            {
                DrawSidePost(ref objMat, ref robjF6x);
            }
            else
            {
                DrawMaterialSide(ref MaterialNoAry, true, ref objMat, ref robjF6x);
                DrawPostSide(ref objMat, ref robjF6x);
            }
            // The drawing results are held on objMat, so they are copied back for the caller.
            CopyOutData(objMat, robjData);
        }
        #endregion
	#region GetMatCoordAddMax

        /// <summary>
        /// Builds one MaterialCoord whose four frame lines bound the frames of all parts. A local
        /// frame is derived from the first part, and every part's start and end corners are taken
        /// into it to find their X/Y extents. The bounding corners are mapped back, and each frame
        /// line's ends are moved onto the first part's start and end corner planes. An empty list
        /// gives null, and a single part gives a coordinate built from its own.
        /// </summary>
        public static void GetMatCoordAddMax(ref List<zLNSFDLiner.Types.MaterialParts> vcolMaterialParts, out zLNSFDLiner.Types.MaterialCoord robjMaterialCoord)
        {
            robjMaterialCoord = null;

            if (vcolMaterialParts.Count < 1)
            {
                return;
            }
            // The result is built from the first part's coordinate; only its four frame lines are
            // rewritten below.
            robjMaterialCoord = new zLNSFDLiner.Types.MaterialCoord((zLNSFDLiner.Types.MaterialCoord)vcolMaterialParts[0].Coord);
            if (vcolMaterialParts.Count < 2)
            {
                return;
            }

            // A separate working coordinate is used to derive the transform, and the result is
            // written only once the extents are known.
            zLNSFDLiner.Types.MaterialCoord objMaterialCoord2 = new zLNSFDLiner.Types.MaterialCoord(ref robjMaterialCoord);

            Geometry.zDLAffine3D MyAffine = new Geometry.zDLAffine3D();
            // The first part's core start becomes the origin.
            MyAffine.Move_Minus(ref objMaterialCoord2.Core.Ps);
            double MyAngle;

            Geometry.zDL_Line objLineD1 = new Geometry.zDL_Line();
            //Z軸回転
            objLineD1.Ps.X = objMaterialCoord2.Core.Ps.X;
            objLineD1.Ps.Y = objMaterialCoord2.Core.Ps.Y;
            objLineD1.Pe.X = objMaterialCoord2.Core.Pe.X;
            objLineD1.Pe.Y = objMaterialCoord2.Core.Pe.Y;
            // Rotating by the negated angle brings the core's plan direction onto the X axis.
            MyAngle = Geometry.zDLCAD.Angle.Line(ref objLineD1.Ps, ref objLineD1.Pe);
            MyAffine.RotateZ(-MyAngle); // X Y 平行にする
            //Y軸回転
            Geometry.zDL_3DPoint objPointD3 = objMaterialCoord2.Core.Ps;
            Geometry.zDL_3DPoint objPointD4 = objMaterialCoord2.Core.Pe;
            // PlaneXY_Z measures the core's angle against the XY plane, and 90 is subtracted from
            // it for the Y rotation.
            MyAngle = Geometry.Geometry3D.Angle.PlaneXY_Z(ref objPointD3, ref objPointD4);
            MyAffine.RotateY(MyAngle - 90); // Z 平行にする
            // The working coordinate is moved into the partial frame so the midpoints below are
            // measured there.
            objMaterialCoord2.Transform_Affine3D(ref MyAffine);

            Geometry.zDL_Line objLineD2 = new Geometry.zDL_Line();
            // The midpoint of the two lower frame starts and the midpoint of the two upper frame
            // ends define a line across the section, which the last rotation aligns.
            objLineD2.Ps.X = (objMaterialCoord2.FrameLD.Ps.X + objMaterialCoord2.FrameRD.Ps.X) * 0.5;
            objLineD2.Ps.Y = (objMaterialCoord2.FrameLD.Ps.Y + objMaterialCoord2.FrameRD.Ps.Y) * 0.5;

            objLineD2.Pe.X = (objMaterialCoord2.FrameLU.Pe.X + objMaterialCoord2.FrameRU.Pe.X) * 0.5;
            objLineD2.Pe.Y = (objMaterialCoord2.FrameLU.Pe.Y + objMaterialCoord2.FrameRU.Pe.Y) * 0.5;
            MyAngle = Geometry.zDLCAD.Angle.Line(ref objLineD2.Ps, ref objLineD2.Pe);
            MyAffine.RotateZ(90 - MyAngle); // Y 平行にする

            // The inverse is needed because the bounding corners are mapped back with
            // Transform_Affine3DInverse.
            MyAffine.CreateInverseMatrix();

            // objLine3D1 gathers start-corner extents and objLine3D2 end-corner extents: Ps holds
            // minimum X and Y, and Pe holds maximum X and Y. They are seeded with the extreme
            // doubles so the first point replaces them.
            Geometry.zDL_3DLine objLine3D1 = new Geometry.zDL_3DLine();
            objLine3D1.Ps.X = double.MaxValue;
            objLine3D1.Ps.Y = double.MaxValue;
            objLine3D1.Pe.X = double.MinValue;
            objLine3D1.Pe.Y = double.MinValue;

            Geometry.zDL_3DLine objLine3D2 = new Geometry.zDL_3DLine();
            objLine3D2.Ps.X = double.MaxValue;
            objLine3D2.Ps.Y = double.MaxValue;
            objLine3D2.Pe.X = double.MinValue;
            objLine3D2.Pe.Y = double.MinValue;

            for (int i = 0; i < vcolMaterialParts.Count; i++)
            {
                for (int t = 0; t < 2; t++)// 始点と終点
                {
                    // Each pass builds a fresh coordinate from the part and transforms that one
                    // into the local frame.
                    objMaterialCoord2 = new zLNSFDLiner.Types.MaterialCoord((zLNSFDLiner.Types.MaterialCoord)vcolMaterialParts[i].Coord);
                    objMaterialCoord2.Transform_Affine3D(ref MyAffine);
                    Geometry.zDL_3DPoint[] Points = new Geometry.zDL_3DPoint[4];
                    Geometry.zDL_3DLine objLine3DLine;
                    if (t == 0)
                    {
                        Points[0] = objMaterialCoord2.FrameLU.Ps;
                        Points[1] = objMaterialCoord2.FrameLD.Ps;
                        Points[2] = objMaterialCoord2.FrameRD.Ps;
                        Points[3] = objMaterialCoord2.FrameRU.Ps;
                        objLine3DLine = objLine3D1;
                    }
                    else
                    {
                        Points[0] = objMaterialCoord2.FrameLU.Pe;
                        Points[1] = objMaterialCoord2.FrameLD.Pe;
                        Points[2] = objMaterialCoord2.FrameRD.Pe;
                        Points[3] = objMaterialCoord2.FrameRU.Pe;
                        objLine3DLine = objLine3D2;
                    }

                    // Each extreme also takes the Z of the point that set it, so a stored Z comes
                    // from whichever X or Y update happened last. Example: two parts whose start
                    // corners span X -100..100 and -50..300, and Y -50..50 and -80..20, give Ps
                    // (-100,-80) and Pe (300,50).
                    for (int j = 0; j < Points.Length; j++)
                    {
                        if (objLine3DLine.Ps.X > Points[j].X)
                        {
                            objLine3DLine.Ps.X = Points[j].X;
                            objLine3DLine.Ps.Z = Points[j].Z;
                        }
                        if (objLine3DLine.Ps.Y > Points[j].Y)
                        {
                            objLine3DLine.Ps.Y = Points[j].Y;
                            objLine3DLine.Ps.Z = Points[j].Z;
                        }
                        if (objLine3DLine.Pe.X < Points[j].X)
                        {
                            objLine3DLine.Pe.X = Points[j].X;
                            objLine3DLine.Pe.Z = Points[j].Z;
                        }
                        if (objLine3DLine.Pe.Y < Points[j].Y)
                        {
                            objLine3DLine.Pe.Y = Points[j].Y;
                            objLine3DLine.Pe.Z = Points[j].Z;
                        }
                    }
                }
            }


            // Corners are rebuilt from the extents: LU is (min X, max Y), RU (max X, max Y), LD
            // (min X, min Y) and RD (max X, min Y). With the example above, LU starts at (-100,50)
            // and RD at (300,-80) before each line is mapped back.
            robjMaterialCoord.FrameLU.Ps.X = objLine3D1.Ps.X;
            robjMaterialCoord.FrameLU.Ps.Y = objLine3D1.Pe.Y;
            robjMaterialCoord.FrameLU.Ps.Z = objLine3D1.Pe.Z;

            robjMaterialCoord.FrameLU.Pe.X = objLine3D2.Ps.X;
            robjMaterialCoord.FrameLU.Pe.Y = objLine3D2.Pe.Y;
            robjMaterialCoord.FrameLU.Pe.Z = objLine3D2.Pe.Z;
            robjMaterialCoord.FrameLU.Transform_Affine3DInverse(ref MyAffine);

            robjMaterialCoord.FrameRU.Ps = objLine3D1.Pe;
            robjMaterialCoord.FrameRU.Pe = objLine3D2.Pe;
            robjMaterialCoord.FrameRU.Transform_Affine3DInverse(ref MyAffine);

            robjMaterialCoord.FrameLD.Ps = objLine3D1.Ps;
            robjMaterialCoord.FrameLD.Pe = objLine3D2.Ps;
            robjMaterialCoord.FrameLD.Transform_Affine3DInverse(ref MyAffine);

            robjMaterialCoord.FrameRD.Ps.X = objLine3D1.Pe.X;
            robjMaterialCoord.FrameRD.Ps.Y = objLine3D1.Ps.Y;
            robjMaterialCoord.FrameRD.Ps.Z = objLine3D1.Ps.Z;

            robjMaterialCoord.FrameRD.Pe.X = objLine3D2.Pe.X;
            robjMaterialCoord.FrameRD.Pe.Y = objLine3D2.Ps.Y;
            robjMaterialCoord.FrameRD.Pe.Z = objLine3D2.Ps.Z;
            robjMaterialCoord.FrameRD.Transform_Affine3DInverse(ref MyAffine);

            // The first part's start corners LU, LD and RD define a plane. Each new frame line
            // whose crossing with it is found (tolerance 0.001) has its start moved there;
            // otherwise its start stays as computed.
            objMaterialCoord2 = new zLNSFDLiner.Types.MaterialCoord((zLNSFDLiner.Types.MaterialCoord)vcolMaterialParts[0].Coord);
            Geometry.zDLPlane3D objPlane = new Geometry.zDLPlane3D();
            objPlane.CalcPlane(ref objMaterialCoord2.FrameLU.Ps, ref objMaterialCoord2.FrameLD.Ps, ref objMaterialCoord2.FrameRD.Ps);
            Geometry.zDL_3DPoint ps = new Geometry.zDL_3DPoint();
            if (objPlane.CrossPlaneToLine(ref robjMaterialCoord.FrameLU, ref ps, 0.001) == true)
            {
                robjMaterialCoord.FrameLU.Ps = ps;
            }
            if (objPlane.CrossPlaneToLine(ref robjMaterialCoord.FrameLD, ref ps, 0.001) == true)
            {
                robjMaterialCoord.FrameLD.Ps = ps;
            }
            if (objPlane.CrossPlaneToLine(ref robjMaterialCoord.FrameRD, ref ps, 0.001) == true)
            {
                robjMaterialCoord.FrameRD.Ps = ps;
            }
            if (objPlane.CrossPlaneToLine(ref robjMaterialCoord.FrameRU, ref ps, 0.001) == true)
            {
                robjMaterialCoord.FrameRU.Ps = ps;
            }

            // The same is done for end points using the first part's end corners, so the bounding
            // frame starts and ends on the same planes as the first part.
            objPlane.CalcPlane(ref objMaterialCoord2.FrameLU.Pe, ref objMaterialCoord2.FrameLD.Pe, ref objMaterialCoord2.FrameRD.Pe);
            if (objPlane.CrossPlaneToLine(ref robjMaterialCoord.FrameLU, ref ps, 0.001) == true)
            {
                robjMaterialCoord.FrameLU.Pe = ps;
            }
            if (objPlane.CrossPlaneToLine(ref robjMaterialCoord.FrameLD, ref ps, 0.001) == true)
            {
                robjMaterialCoord.FrameLD.Pe = ps;
            }
            if (objPlane.CrossPlaneToLine(ref robjMaterialCoord.FrameRD, ref ps, 0.001) == true)
            {
                robjMaterialCoord.FrameRD.Pe = ps;
            }
            if (objPlane.CrossPlaneToLine(ref robjMaterialCoord.FrameRU, ref ps, 0.001) == true)
            {
                robjMaterialCoord.FrameRU.Pe = ps;
            }
        }
#endregion
    #region CopyOutData / CollectFlangeEdges

    /// <summary>
    /// Assigns each output member of vobjSrc to vobjDst, so the destination receives the IDs, face
    /// numbers and boundary lines produced while drawing. Here it hands a DrawSidePostMat's results
    /// to a DrawSideCoreMat.
    /// </summary>
    private static void CopyOutData(DrawTypes.DrawSideOutData vobjSrc, DrawTypes.DrawSideOutData vobjDst)
    {
        vobjDst.outDataID = vobjSrc.outDataID;
        vobjDst.outMatFaceNo = vobjSrc.outMatFaceNo;
        vobjDst.outLEdgeID = vobjSrc.outLEdgeID;
        vobjDst.outLEdgeFaceNo = vobjSrc.outLEdgeFaceNo;
        vobjDst.outREdgeID = vobjSrc.outREdgeID;
        vobjDst.outREdgeFaceNo = vobjSrc.outREdgeFaceNo;
        vobjDst.outLEndLine = vobjSrc.outLEndLine;
        vobjDst.outREndLine = vobjSrc.outREndLine;
        vobjDst.outLWidthLine = vobjSrc.outLWidthLine;
        vobjDst.outRWidthLine = vobjSrc.outRWidthLine;
        vobjDst.outLEdge_LWidthLine = vobjSrc.outLEdge_LWidthLine;
        vobjDst.outLEdge_RWidthLine = vobjSrc.outLEdge_RWidthLine;
        vobjDst.outREdge_LWidthLine = vobjSrc.outREdge_LWidthLine;
        vobjDst.outREdge_RWidthLine = vobjSrc.outREdge_RWidthLine;
        vobjDst.outFlgCutGussetLF_F = vobjSrc.outFlgCutGussetLF_F;
        vobjDst.outFlgCutGussetRG_F = vobjSrc.outFlgCutGussetRG_F;
        vobjDst.outFlgCutGussetLF_B = vobjSrc.outFlgCutGussetLF_B;
        vobjDst.outFlgCutGussetRG_B = vobjSrc.outFlgCutGussetRG_B;
        vobjDst.outWebNonScalopLF = vobjSrc.outWebNonScalopLF;
        vobjDst.outWebNonScalopRG = vobjSrc.outWebNonScalopRG;
        vobjDst.outLWebPlateEndLine = vobjSrc.outLWebPlateEndLine;
        vobjDst.outRWebPlateEndLine = vobjSrc.outRWebPlateEndLine;
        vobjDst.outLFlgPlateEndLine = vobjSrc.outLFlgPlateEndLine;
        vobjDst.outRFlgPlateEndLine = vobjSrc.outRFlgPlateEndLine;
        vobjDst.outWebFaceFigure = vobjSrc.outWebFaceFigure;
        vobjDst.outDataID_Line1 = vobjSrc.outDataID_Line1;
        vobjDst.outDataID_Line2 = vobjSrc.outDataID_Line2;
        vobjDst.outDataID_Line3 = vobjSrc.outDataID_Line3;
        vobjDst.outDataID_Line4 = vobjSrc.outDataID_Line4;
        vobjDst.outDataID_Thick2 = vobjSrc.outDataID_Thick2;
        vobjDst.outDataID_Thick2_LineType = vobjSrc.outDataID_Thick2_LineType;
        vobjDst.outDataID_Thick4 = vobjSrc.outDataID_Thick4;
        vobjDst.outDataID_Thick4_LineType = vobjSrc.outDataID_Thick4_LineType;
    }

    /// <summary>
    /// Finds the first web-kind thick figure (Kind not 1) that has both web ranges and at least one
    /// mark, and splits its closed outline Fig1 into the two stretches between the web ranges. The
    /// non-scallop weld lines of each stretch are appended to the left or right list, after
    /// whatever the lists already hold.
    /// </summary>
    private static void CollectFlangeEdges(ref DrawInfo.MatThickFigureSet robjFigSet, ref List<Geometry.zDL_Line> rcolLeftLines, ref List<Geometry.zDL_Line> rcolRightLines)
    {
        for (int i = 0; i < robjFigSet.MatThickFig.Count; i++)
        {
            DrawInfo.ThickFigure thickFig = robjFigSet.MatThickFig[i];
            if (thickFig.Kind != 1 && thickFig.PlateKind == zLNSFDLiner.Enums.PlateKind.Material_Web)
            {
                int[] webRange1;
				int[] webRange2;
				int[] markRange1;
				int[] markRange2;
				List<int[]> ranges1;
				List<int[]> ranges2;
				// FindWebRanges returns index pairs into Fig1; a first element of -1 means that
				// range was not found.
				FindWebRanges(ref thickFig.Fig1, out webRange1, out webRange2, out markRange1, out markRange2, out ranges1, out ranges2);
                if (webRange1[0] == -1 || webRange2[0] == -1)
                {
                    continue;
                }
                // Stretch 1 runs from just after web range 1 to just before web range 2, and
                // stretch 2 from after range 2 to before range 1, wrapping past the list ends.
                // Example: with Count 10 and web ranges [2,3] and [7,8], stretch 1 is 4..6 and
                // stretch 2 is 9..1, that is 9, 0, 1.
                int start1 = webRange1[1] + 1;
                if (start1 > thickFig.Fig1.Count - 1)
                {
                    start1 = 0;
                }
                int end1 = webRange2[0] - 1;
                if (end1 < 0)
                {
                    end1 = thickFig.Fig1.Count - 1;
                }
                int start2 = webRange2[1] + 1;
                if (start2 > thickFig.Fig1.Count - 1)
                {
                    start2 = 0;
                }
                int end2 = webRange1[0] - 1;
                if (end2 < 0)
                {
                    end2 = thickFig.Fig1.Count - 1;
                }
                // The marks decide which stretch is left. If mark 1 lies in stretch 2 the
                // stretches swap, so stretch 1 holds mark 1. Mark 2 is checked only when mark 1 is
                // absent, swapping if it lies in stretch 1 so that it ends up in stretch 2.
                if (markRange1[0] != -1)
                {
                    if (IsIndexInCyclicRange(markRange1[0], start2, end2, thickFig.Fig1.Count - 1))
                    {
                        Geometry.CommonUtil.Swap<int>(ref start1, ref start2);
                        Geometry.CommonUtil.Swap<int>(ref end1, ref end2);
                    }
                }
                else
                {
                    // A figure with neither mark cannot be oriented and is skipped.
                    if (markRange2[0] == -1)
                    {
                        continue;
                    }
                    if (IsIndexInCyclicRange(markRange2[0], start1, end1, thickFig.Fig1.Count - 1))
                    {
                        Geometry.CommonUtil.Swap<int>(ref start1, ref start2);
                        Geometry.CommonUtil.Swap<int>(ref end1, ref end2);
                    }
                }
                // All of Fig1 is scanned and each index is checked against the two stretches.
                for (int j = 0; j < thickFig.Fig1.Count; j++)
                {
                    zLNSFDLiner.Types.Figure2D figure2D = thickFig.Fig1[j];
                    // Only straight non-scallop weld lines are collected. An index in neither
                    // stretch, such as one inside a web range, is ignored.
                    if (figure2D.SideKind == zLNSFDLiner.Enums.Figure2DSideKind2.xScallop_Weld_NonScalop && figure2D.Kind == zLNSFDLiner.Enums.Figure2DKind.Line)
                    {
                        if (IsIndexInCyclicRange(j, start1, end1, thickFig.Fig1.Count - 1))
                        {
                            rcolLeftLines.Add((Geometry.zDL_Line)figure2D.Figure);
                        }
                        else if (IsIndexInCyclicRange(j, start2, end2, thickFig.Fig1.Count - 1))
                        {
                            rcolRightLines.Add((Geometry.zDL_Line)figure2D.Figure);
                        }
                    }
                }
                // Only the first figure that gets this far is used. CutLR 0 keeps both lists, 1
                // clears the right one, and any other value clears the left. A clear also removes
                // lines the list held before the call.
                if (robjFigSet.CutLR == 0)
                {
                    break;
                }
                if (robjFigSet.CutLR == 1)
                {
                    rcolRightLines.Clear();
                    break;
                }
                rcolLeftLines.Clear();
                break;
            }
        }
    }

    /// <summary>
    /// Tests index against an inclusive range over 0..last that may wrap. When start &lt;= end it
    /// is a plain range; otherwise it covers start..last and 0..end. Example: start 9, end 1 and
    /// last 9 accept 9, 0 and 1 and reject 5.
    /// </summary>
    private static bool IsIndexInCyclicRange(int index, int start, int end, int last)
    {
        if (start <= end)
        {
            if (start <= index && index <= end)
            {
                return true;
            }
        }
        else if ((start <= index && index <= last) || (0 <= index && index <= end))
        {
            return true;
        }
        return false;
    }

    #endregion

    }//Class
}//Namespase
