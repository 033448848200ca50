/*
 * Rebuilds the 2D outline figures of plate parts and moves or cuts those figure lists.
 * TrimPlateEdgeFigures turns one part into an ordered 3D outline. It drops the edge cut lines,
 * trims web ends against two neighbouring plates and closes the loop with a straight line. It then
 * rewrites the part's reference points, its Figure list and its scallop FigIDs to match.
 * TransformFigures maps a part's 2D figures into another part's 2D frame through a 2D affine built
 * from three reference points. SplitFiguresAtPoints replaces the stretch of a closed figure list
 * between two points with one new line, and reports how old indices map to new ones.
 */
namespace LN
{
    using Geometry;
    using LN;
    using System;
    using System.Collections.Generic;
    using static LN.zLNSFDLiner.Enums;
    using static LN.zLNSFDLiner.Types;
    using MaterialEdge = LN.zLNSFDLiner.Enums.MaterialEdge;

    public partial class zLNSFDChart : IDisposable
    {
        #region パネルから複線データや、機能線を除いた外形データの作成
        /// <summary>
        /// Replaces plPlate.Parts[iPartNo].Figure with an outline that starts just after the chosen
        /// edge's cut line and runs around to it, without the cut line itself. Scallop FigIDs are
        /// renumbered into the new list, and -1 marks a scallop tied to a cut line. dicFigOrg maps
        /// each kept figure's old ID to its new index. iFigOrgNo is the index of the added closing
        /// line. plSetPlate and plSabaPlate are read only for a web part.
        /// </summary>
        private static void TrimPlateEdgeFigures(ref Plate plPlate, int iPartNo, MaterialEdge emMatEdge, PlateKind pKind, ref Plate plSetPlate, ref Plate plSabaPlate, out Dictionary<int, int> dicFigOrg, out int iFigOrgNo)
        {
            // posL is the 3D figure list that the rest of the method filters and reorders.
            zLNMatDetail3D.MakePlateNo3D(plPlate, iPartNo, 0, out zLNMatDetail3D.Definitions.PosGroup3D posL, out zLNMatDetail3D.Definitions.PosGroup3D posR, 0);
            // Collects the kept figures in their new order. A figure's position here becomes its
            // new FigID and, later, its index in the part's Figure list.
            zLNMatDetail3D.Definitions.PosGroup3D posG3D = new zLNMatDetail3D.Definitions.PosGroup3D();
            //○平板部材の形状を3次元CADデータに変換

            Figure2DSideKind2 emCutLine = Figure2DSideKind2.None;
            Figure2DSideKind2 emFlgCutLine = Figure2DSideKind2.None;
            // Start selects the LF cut kinds and End the RG ones. Any other edge leaves both as
            // None, so figures whose SideKind is None are treated as cut lines.
            if (emMatEdge == MaterialEdge.Start)
            {
                emCutLine = Figure2DSideKind2.WebCut_EdgeShapeLF;
                emFlgCutLine = Figure2DSideKind2.FlgCut_EdgeShapeLF;
            }
            else if (emMatEdge == MaterialEdge.End)
            {
                emCutLine = Figure2DSideKind2.WebCut_EdgeShapeRG;
                emFlgCutLine = Figure2DSideKind2.FlgCut_EdgeShapeRG;
            }

            int offset;
            int iTmpFirstNo = -1;
            // Scans the whole list, so when several figures match, iTmpFirstNo ends on the last
            // one. A scallop touching any matching figure through either ID loses both IDs. With
            // no match, iTmpFirstNo stays -1.
            for (offset = 0; offset < posL.PartData.Count; offset++)//パネルの本体
            {
                if (posL.PartData[offset].SideKind == emCutLine || posL.PartData[offset].SideKind == emFlgCutLine)
                {
                    //■端部のカットラインなどが見つかったら、機能線フラグを抹消する
                    iTmpFirstNo = offset;
                    for (int j = 0; j < plPlate.Parts[iPartNo].Scallop.Count; j++)
                    {
                        if (plPlate.Parts[iPartNo].Scallop[j].FigID1 == offset ||
                             plPlate.Parts[iPartNo].Scallop[j].FigID2 == offset)
                        {
                            plPlate.Parts[iPartNo].Scallop[j].FigID1 = -1;  //機能線の解除
                            plPlate.Parts[iPartNo].Scallop[j].FigID2 = -1;  //機能線の解除
                        }
                    }
                }
            }

            // Example with 6 figures and the cut line at index 5: 5 becomes 6, which equals the
            // count, so the start wraps to 0. With no cut line, -1 becomes 0.
            iTmpFirstNo += 1;//このままだと機能線上なのでズラす
            if (iTmpFirstNo == posL.PartData.Count) { iTmpFirstNo = 0; }//最大値を超えた時の対策

            // The scallop IDs are remapped in place below. Comparing against this copy of the
            // original IDs keeps an already rewritten new index from being matched again as if it
            // were an old offset.
            List<PlateScallop> plsTmpScal = new List<PlateScallop>();
            for (int i = 0; i < plPlate.Parts[iPartNo].Scallop.Count; i++)
            {
                plsTmpScal.Add(new PlateScallop(plPlate.Parts[iPartNo].Scallop[i]));
            }


            // Copies from just after the cut line up to the list end, stopping early if another
            // cut line is met.
            for (offset = iTmpFirstNo; offset < posL.PartData.Count; offset++)
            {
                if (posL.PartData[offset].SideKind == emCutLine || posL.PartData[offset].SideKind == emFlgCutLine)
                {
                    //■機能線上なので、この下の行を実行しない。
                    break;
                }
                posG3D.PartData.Add(new zLNMatDetail3D.Definitions.PosInfo3D(posL.PartData[offset]));
                //■スカラップのデータCut2D配列内FigIDは修正必要
                for (int j = 0; j < plPlate.Parts[iPartNo].Scallop.Count; j++)
                {
                    if (plsTmpScal[j].FigID1 == offset)
                    {
                        // The new ID is the figure's position in posG3D. For example, old offset 3
                        // copied first becomes 0.
                        plPlate.Parts[iPartNo].Scallop[j].FigID1 = posG3D.PartData.Count - 1;
                    }
                    if (plsTmpScal[j].FigID2 == offset)
                    {
                        plPlate.Parts[iPartNo].Scallop[j].FigID2 = posG3D.PartData.Count - 1;
                    }
                }

            }
            // Wraps around to copy the figures before the first cut line. Example: 6 figures with
            // the cut at 2 give posG3D in old order 3,4,5,0,1. A start of 0 skips this, since the
            // loop above already began at 0.
            if (iTmpFirstNo != 0)
            {
                for (offset = 0; offset < posL.PartData.Count; offset++)//パネルの本体
                {
                    if (posL.PartData[offset].SideKind == emCutLine || posL.PartData[offset].SideKind == emFlgCutLine)
                    {
                        break;
                    }

                    posG3D.PartData.Add(new zLNMatDetail3D.Definitions.PosInfo3D(posL.PartData[offset]));
                    for (int j = 0; j < plPlate.Parts[iPartNo].Scallop.Count; j++)
                    {
                        if (plsTmpScal[j].FigID1 == offset)
                        {
                            plPlate.Parts[iPartNo].Scallop[j].FigID1 = posG3D.PartData.Count - 1;
                        }
                        if (plsTmpScal[j].FigID2 == offset)
                        {
                            plPlate.Parts[iPartNo].Scallop[j].FigID2 = posG3D.PartData.Count - 1;
                        }
                    }

                }//for
            }//if

            // Only a web part has its two open ends cut back to the planes of the neighbouring
            // plates. The casts assume those end figures hold zDL_3DLine data.
            if (pKind == PlateKind.Material_Web)
            {
                // The first plane runs through the first three points of pos3DR from plSetPlate.
                zLNMatDetail3D.MakePlateNo3DFace2(plSetPlate, 0, out zDL_3DPoint[] pos3DL, out zDL_3DPoint[] pos3DR);

                zDLPlane3D planeS = new zDLPlane3D();

                planeS.CalcPlane(ref pos3DR[0], ref pos3DR[1], ref pos3DR[2]);

                // A Start edge cuts the end point of the last kept figure. Any other edge cuts the
                // start point of the first one. The point is replaced only when CrossPlaneToLine
                // reports an intersection within the 0.001 tolerance, and the changed line is then
                // stored back into Data.
                if (emMatEdge == MaterialEdge.Start)
                {
                    zDL_3DLine line = (zDL_3DLine)posG3D.PartData[posG3D.PartData.Count - 1].Data;
                    zDL_3DPoint p = new zDL_3DPoint();

                    if (planeS.CrossPlaneToLine(ref line.Ps, ref line.Pe, ref p, 0.001))
                    {
                        line.Pe = p;
                        posG3D.PartData[posG3D.PartData.Count - 1].Data = line;
                    }
                }
                else
                {
                    zDL_3DLine line = (zDL_3DLine)posG3D.PartData[0].Data;
                    zDL_3DPoint p = new zDL_3DPoint();

                    if (planeS.CrossPlaneToLine(ref line.Ps, ref line.Pe, ref p, 0.001))
                    {
                        line.Ps = p;
                        posG3D.PartData[0].Data = line;
                    }
                }


                // The second plane uses pos3DL from plSabaPlate and acts on the opposite end to
                // the first plane. For End it cuts the last figure's end point, otherwise the
                // first figure's start point.
                zLNMatDetail3D.MakePlateNo3DFace2(plSabaPlate, 0, out zDL_3DPoint[] pos3DL2, out zDL_3DPoint[] pos3DR2);
                zDLPlane3D planeS2 = new zDLPlane3D();

                planeS2.CalcPlane(ref pos3DL2[0], ref pos3DL2[1], ref pos3DL2[2]);
                if (emMatEdge == MaterialEdge.End)
                {
                    zDL_3DLine line = (zDL_3DLine)posG3D.PartData[posG3D.PartData.Count - 1].Data;
                    zDL_3DPoint p = new zDL_3DPoint();
                    if (planeS2.CrossPlaneToLine(ref line.Ps, ref line.Pe, ref p, 0.001))
                    {
                        line.Pe = p;                        //Lineの座標を修正
                        posG3D.PartData[posG3D.PartData.Count - 1].Data = line;
                    }
                }
                else
                {
                    zDL_3DLine line = (zDL_3DLine)posG3D.PartData[0].Data;
                    zDL_3DPoint p = new zDL_3DPoint();

                    if (planeS2.CrossPlaneToLine(ref line.Ps, ref line.Pe, ref p, 0.001))
                    {
                        line.Ps = p;
                        posG3D.PartData[0].Data = line;
                    }
                }
            }

            //最後に終端を繋ぎとめるポリ

            iFigOrgNo = -1;
            // Closes the loop with a line from the last figure's end to the first figure's start.
            // At least one figure must have been copied, or the Count - 1 index fails.
            zLNMatDetail3D.Definitions.PosInfo3D infoTemp = new zLNMatDetail3D.Definitions.PosInfo3D();
            Geometry.zDL_3DLine lineTemp = new Geometry.zDL_3DLine();

            Geometry.zDL_3DPoint p1, p2;
            p1 = ((Geometry.zDL_3DLine)posG3D.PartData[posG3D.PartData.Count - 1].Data).Pe;
            p2 = ((Geometry.zDL_3DLine)posG3D.PartData[0].Data).Ps;
            lineTemp.Ps = p1;
            lineTemp.Pe = p2;
            infoTemp.Data = lineTemp;
            infoTemp.DataType = SteelFrame.DrawingDocument.DocumentEnums.DataType.Line;
            posG3D.PartData.Add(infoTemp);
            // The closing line is always the last entry, so its index is Count - 1.
            iFigOrgNo = posG3D.PartData.Count - 1;


            // Maps each figure's old ID to its position. IDs 7, 3, 9 become 0, 1, 2.
            // Dictionary.Add throws if two entries share an ID.
            dicFigOrg = new Dictionary<int, int>();
            int index = -1;
            for (int i = 0; i < posG3D.PartData.Count; i++)
            {
                index++;
                dicFigOrg.Add(posG3D.PartData[i].ID, index);
            }

            // Renumbers IDs in place so each ID equals its index, matching the scallop FigIDs set
            // above.
            for (int i = 0; i < posG3D.PartData.Count; i++)
            {
                posG3D.PartData[i].ID = dicFigOrg[posG3D.PartData[i].ID];
            }


            posL.PartData = posG3D.PartData;
            // This plane must come from the part's old reference points, before they are
            // overwritten below.
            Geometry.zDLPlane3D plane = new Geometry.zDLPlane3D();
            Geometry.zDL_3DPoint pp, qp, rp;
            pp = plPlate.Parts[iPartNo].Pos3D[0];
            qp = plPlate.Parts[iPartNo].Pos3D[1];
            rp = plPlate.Parts[iPartNo].Pos3D[2];
            plane.CalcPlane(ref pp, ref qp, ref rp);
            // The new first reference point is the start of the first outline figure.
            plPlate.Parts[iPartNo].Pos3D[0] = (Geometry.zDL_3DPoint)((Geometry.zDL_3DLine)posG3D.PartData[0].Data).Ps;
            Geometry.zDL_3DPoint p0, p11, p12;
            p0 = (Geometry.zDL_3DPoint)((Geometry.zDL_3DLine)posG3D.PartData[0].Data).Ps;
            p11 = (Geometry.zDL_3DPoint)((Geometry.zDL_3DLine)posG3D.PartData[1].Data).Ps;
            p12 = (Geometry.zDL_3DPoint)((Geometry.zDL_3DLine)posG3D.PartData[posG3D.PartData.Count - 1].Data).Ps;
            // The second reference point is the start of the second figure, pushed one unit
            // further from p0 along the LineUnit direction. Example: with p0=(0,0,0),
            // p11=(100,0,0) and a unit result of (1,0,0), it becomes (101,0,0).
            Geometry.zDL_3DPoint v11 = new Geometry.zDL_3DPoint();
            Geometry.Geometry3D.Vector.LineUnit(ref p0, ref p11, ref v11);
            p11.X = p11.X + 1.0 * v11.X;
            p11.Y = p11.Y + 1.0 * v11.Y;
            p11.Z = p11.Z + 1.0 * v11.Z;
            plPlate.Parts[iPartNo].Pos3D[1] = p11;
            // p12 is the start of the closing line, which is the end of the last original figure.
            // It is pushed one unit away from p0 in the same way to give the third reference
            // point.
            Geometry.zDL_3DPoint v12 = new Geometry.zDL_3DPoint();
            Geometry.Geometry3D.Vector.LineUnit(ref p0, ref p12, ref v12);
            p12.X = p12.X + 1.0 * v12.X;
            p12.Y = p12.Y + 1.0 * v12.Y;
            p12.Z = p12.Z + 1.0 * v12.Z;
            plPlate.Parts[iPartNo].Pos3D[2] = p12;


            // Each new reference point goes through CrossPoint with the plane of the old points,
            // and the result is written back into Pos3D.
            pp = plPlate.Parts[iPartNo].Pos3D[0];
            qp = plPlate.Parts[iPartNo].Pos3D[1];
            rp = plPlate.Parts[iPartNo].Pos3D[2];
            plane.CrossPoint(ref pp, ref plPlate.Parts[iPartNo].Pos3D[0]);
            plane.CrossPoint(ref qp, ref plPlate.Parts[iPartNo].Pos3D[1]);
            plane.CrossPoint(ref rp, ref plPlate.Parts[iPartNo].Pos3D[2]);

            // The affine is taken after Pos3D is rewritten, so the 2D figures are expressed in the
            // part's new frame.
            plPlate.Parts[iPartNo].Get_Affine3D(out zDLAffine3D affine3d);


            List<Figure2D> o2d = new List<Figure2D>();
            // Each 3D line is converted into the part frame and keeps only X and Y. ID, SideInfo
            // and SideKind carry over, so index i in the new Figure list matches ID i.
            for (int i = 0; i < posG3D.PartData.Count; i++)
            {

                //■2D面に情報をばら撒く

                lineTemp = (Geometry.zDL_3DLine)posG3D.PartData[i].Data;

                
                affine3d.ConvertDirect(ref lineTemp.Ps);
                affine3d.ConvertDirect(ref lineTemp.Pe);
                Figure2D figTemp = new Figure2D();

                Geometry.zDL_Line plnTemp = new Geometry.zDL_Line();
                plnTemp.Ps.X = lineTemp.Ps.X;
                plnTemp.Ps.Y = lineTemp.Ps.Y;
                plnTemp.Pe.X = lineTemp.Pe.X;
                plnTemp.Pe.Y = lineTemp.Pe.Y;
                figTemp = new Figure2D(plnTemp);
                figTemp.ID = posG3D.PartData[i].ID;
                figTemp.SideInfo = posG3D.PartData[i].SideInfo;
                figTemp.SideKind = posG3D.PartData[i].SideKind;


                o2d.Add(figTemp);
            }
            // The Figure list is replaced as a whole. Its order matches posG3D, which the scallop
            // FigIDs now index.
            plPlate.Parts[iPartNo].Figure = o2d;

            return;
        }
        #endregion

        #region きり
        /// <summary>
        /// Returns the figures of sourceParts expressed in the 2D frame of targetParts. Each
        /// figure's defining points are moved by one rotation and translation. Radii are left
        /// unchanged, so sizes are kept. Edits go through the Figure list of o2, the copy made by
        /// Copy.
        /// </summary>
        private static void TransformFigures(ref PlateParts targetParts, ref PlateParts sourceParts, out List<Figure2D> figures)
        {
            figures = new List<Figure2D>();
            List<Figure2D> o_R = new List<Figure2D>();

            PlateParts o2 = new PlateParts();
            sourceParts.Copy(ref o2);
            o_R = o2.Figure;
            o2.Get_Affine3D(out zDLAffine3D a1);
            zDL_3DPoint[] pos3D = new zDL_3DPoint[3];
            // Gives the source part's three reference points in its own frame.
            a1.Convert(ref o2.Pos3D[0], ref pos3D[0]);
            a1.Convert(ref o2.Pos3D[1], ref pos3D[1]);
            a1.Convert(ref o2.Pos3D[2], ref pos3D[2]);
            targetParts.Get_Affine3D(out zDLAffine3D obj);
            zDL_3DPoint[] pos3D2 = new zDL_3DPoint[3];
            // Gives the same source reference points again, this time in the target part's frame.
            // Comparing the two sets yields the required move.
            obj.Convert(ref o2.Pos3D[0], ref pos3D2[0]);
            obj.Convert(ref o2.Pos3D[1], ref pos3D2[1]);
            obj.Convert(ref o2.Pos3D[2], ref pos3D2[2]);
            zDL_Point[] pointArray3 = new zDL_Point[3];
            zDL_Point[] pointArray4 = new zDL_Point[3];
            // Both point sets are flattened to XY before the 2D transform is built.
            for (int i = 0; i < 3; i++)
            {
                Geometry3D.Conv.Point3DTo2D(ref pos3D[i], Geometry3D.enm.ConvPlane.en_XY, ref pointArray3[i]);
                Geometry3D.Conv.Point3DTo2D(ref pos3D2[i], Geometry3D.enm.ConvPlane.en_XY, ref pointArray4[i]);
            }
            // Each point p becomes R(p - a0) + (b0 - a0), where a0 and b0 are the first points in
            // source and target frames. Example with no rotation, a0=(2,0) and b0=(7,3): p moves
            // by (3,3), and (2,0) becomes (5,3).
            zDLAffine2D zdlaffine2d = new zDLAffine2D();
            zdlaffine2d.Move(-pointArray3[0].X, -pointArray3[0].Y);
            // The rotation is the difference in direction of the first reference edge, from point
            // 0 to point 1, between the two frames.
            double num = Geometry.zDLCAD.Angle.Line(ref pointArray3[0], ref pointArray3[1]);
            double num2 = Geometry.zDLCAD.Angle.Line(ref pointArray4[0], ref pointArray4[1]);
            double angle = num2 - num;
            zdlaffine2d.Rotate(angle);
            double Dx = pointArray4[0].X - pointArray3[0].X;
            double Dy = pointArray4[0].Y - pointArray3[0].Y;
            zdlaffine2d.Move(Dx, Dy);
            // Only the listed kinds are converted. Any other kind passes through unchanged. A
            // circle moves its center only. An ellipse and an elliptic arc also move their SPos
            // and LPos axis points.
            for (int j = 0; j < o_R.Count; j++)
            {
                switch (o_R[j].Kind)
                {
                    case Figure2DKind.Circle:
                        {
                            zDL_Circ circ = new zDL_Circ();
                            circ.Pc = ((zDL_Circ)(o_R[j].Figure)).Pc;
                            zdlaffine2d.ConvertDirect(ref circ.Pc);
                            ((zDL_Circ)(o_R[j].Figure)).Pc = circ.Pc;
                            break;
                        }
                    case Figure2DKind.Ellipse:
                        {
                            zDL_Ellipse ellipse = new zDL_Ellipse();
                            ellipse.Pc = ((zDL_Ellipse)(o_R[j].Figure)).Pc;
                            ellipse.SPos = ((zDL_Ellipse)o_R[j].Figure).SPos;
                            ellipse.LPos = ((zDL_Ellipse)o_R[j].Figure).LPos;
                            zdlaffine2d.ConvertDirect(ref ellipse.Pc);
                            zdlaffine2d.ConvertDirect(ref ellipse.SPos);
                            zdlaffine2d.ConvertDirect(ref ellipse.LPos);
                            ((zDL_Ellipse)(o_R[j].Figure)).Pc = ellipse.Pc;
                            ((zDL_Ellipse)(o_R[j].Figure)).SPos = ellipse.SPos;
                            ((zDL_Ellipse)(o_R[j].Figure)).LPos = ellipse.LPos;
                            break;
                        }
                    case Figure2DKind.Line:
                        {
                            zDL_Line line2 = new zDL_Line();
                            line2.Ps = ((zDL_Line)(o_R[j].Figure)).Ps;
                            line2.Pe = ((zDL_Line)(o_R[j].Figure)).Pe;
                            zdlaffine2d.ConvertDirect(ref line2.Ps);
                            zdlaffine2d.ConvertDirect(ref line2.Pe);
                            ((zDL_Line)(o_R[j].Figure)).Ps = line2.Ps;
                            ((zDL_Line)(o_R[j].Figure)).Pe = line2.Pe;
                            break;
                        }
                    case Figure2DKind.Arc:
                        {
                            Arc2D arc = new Arc2D();
                            arc.Pc = ((Arc2D)(o_R[j].Figure)).Pc;
                            arc.Ps = ((Arc2D)(o_R[j].Figure)).Ps;
                            arc.Pe = ((Arc2D)(o_R[j].Figure)).Pe;
                            zdlaffine2d.ConvertDirect(ref arc.Pc);
                            zdlaffine2d.ConvertDirect(ref arc.Ps);
                            zdlaffine2d.ConvertDirect(ref arc.Pe);
                            ((Arc2D)(o_R[j].Figure)).Pc = arc.Pc;
                            ((Arc2D)(o_R[j].Figure)).Ps = arc.Ps;
                            ((Arc2D)(o_R[j].Figure)).Pe = arc.Pe;
                            break;
                        }
                    case Figure2DKind.EllipseArc:
                        {
                            zDL_EllipseArc arc2 = new zDL_EllipseArc();
                            arc2.Pc = ((zDL_EllipseArc)(o_R[j].Figure)).Pc;
                            arc2.Ps = ((zDL_EllipseArc)(o_R[j].Figure)).Ps;
                            arc2.Pe = ((zDL_EllipseArc)(o_R[j].Figure)).Pe;
                            arc2.SPos = ((zDL_EllipseArc)(o_R[j].Figure)).SPos;
                            arc2.LPos = ((zDL_EllipseArc)(o_R[j].Figure)).LPos;
                            zdlaffine2d.ConvertDirect(ref arc2.Pc);
                            zdlaffine2d.ConvertDirect(ref arc2.Ps);
                            zdlaffine2d.ConvertDirect(ref arc2.Pe);
                            zdlaffine2d.ConvertDirect(ref arc2.SPos);
                            zdlaffine2d.ConvertDirect(ref arc2.LPos);
                            ((zDL_EllipseArc)(o_R[j].Figure)).Pc = arc2.Pc;
                            ((zDL_EllipseArc)(o_R[j].Figure)).Ps = arc2.Ps;
                            ((zDL_EllipseArc)(o_R[j].Figure)).Pe = arc2.Pe;
                            ((zDL_EllipseArc)(o_R[j].Figure)).SPos = arc2.SPos;
                            ((zDL_EllipseArc)(o_R[j].Figure)).LPos = arc2.LPos;
                            break;
                        }
                }
            }
            // The output list is the copy's Figure list, with its figures changed in place.
            figures = o_R;
        }
        #endregion

        #region 図形を2点で分割
        /// <summary>
        /// Cuts a closed figure list at p1 on figure iSPNo and p2 on figure iEPNo, drops the part
        /// between them and inserts the line p1→p2 there. On return, fig2d and ChkRef hold the new
        /// list and the flagged indices. iNewLineNo is the inserted line's index. dicFigOrgNo maps
        /// an old index to its new one, with -1 for a figure that was split or dropped.
        /// </summary>
        private static void SplitFiguresAtPoints(ref List<Figure2D> fig2d,
            ref int iSPNo,
            ref int iEPNo,
            ref zDL_Point p1,
            ref zDL_Point p2,
            ref int iNewLineNo,
            ref List<int> ChkRef,
            out Dictionary<int, int> dicFigOrgNo)
        {
            // Built up in output order. The shifted indices are why ChkRef and dicFigOrgNo must be
            // remapped.
            List<Figure2D> fig2dNew = new List<Figure2D>();
            // The single inserted line. ID -1 marks it as having no original figure.
            Figure2D o_Line = new Figure2D();


            zDL_Line line = new zDL_Line();
            line.Ps = p1;
            line.Pe = p2;

            o_Line.Kind = Figure2DKind.Line;
            o_Line.Figure = line;
            o_Line.SideInfo = null;
            o_Line.ID = -1;//※ありえない番号を入れておく

            // Collects the new indices of figures whose old index was in ChkRef.
            List<int> ChkRef2 = new List<int>();

            dicFigOrgNo = new Dictionary<int, int>();
            // Both cut points lie on one figure. That figure is split in place, and every other
            // figure keeps its position in order.
            if (iSPNo == iEPNo)
            {
                for (int i = 0; i < fig2d.Count; i++)
                {
                    // Starts at -1, so the split figure stays -1 and only unchanged figures get a
                    // real index.
                    dicFigOrgNo.Add(i, -1);

                    Figure2D o_dummy = new Figure2D();
                    fig2d[i].Copy(ref o_dummy);

                    bool blnFnc = false;
                    // Duplicate entries in ChkRef still give a single flag.
                    for (int j = 0; j < ChkRef.Count; j++)
                    {
                        if (ChkRef[j] == i)
                        {
                            blnFnc = true;
                        }
                    }
                    if (iSPNo == i && iEPNo == i)
                    {
                        switch (o_dummy.Kind)
                        {
                            // A full circle becomes the counterclockwise arc from p2 back to p1.
                            // The new line from p1 to p2 then closes it, so the result is a circle
                            // with one part cut off by a chord.
                            case Figure2DKind.Circle:
                                zDL_Circ circle = (zDL_Circ)o_dummy.Figure;
                                Arc2D al = new Arc2D();
                                al.Ps = p2;
                                al.Pe = p1;
                                al.R = circle.R;
                                al.Pc = circle.Pc;
                                al.Direction = Arc2D.ArcEnums.ArcDirection.en_CounterClockWise;

                                o_dummy.Kind =  Figure2DKind.Arc;
                                o_dummy.Figure = al;
                                fig2dNew.Add(o_dummy);

                                if (blnFnc == true) ChkRef2.Add(fig2dNew.Count - 1);
                                line.Ps = p1;
                                line.Pe = p2;
                                o_Line.Figure = line;
                                fig2dNew.Add(o_Line);
                                iNewLineNo = fig2dNew.Count - 1;

                                break;

                            // Same as the circle, with the ellipse's center and axis points copied
                            // into an elliptic arc.
                            case Figure2DKind.Ellipse:
                                {
                                    zDL_Ellipse ellipse = (zDL_Ellipse)o_dummy.Figure;
                                    zDL_EllipseArc ellipseArc = new zDL_EllipseArc();
                                    ellipseArc.Ps = p2;
                                    ellipseArc.Pe = p1;
                                    ellipseArc.SPos = ellipse.SPos;
                                    ellipseArc.LPos = ellipse.LPos;
                                    ellipseArc.Pc = ellipse.Pc;
                                    ellipseArc.Direction = Arc2D.ArcEnums.ArcDirection.en_CounterClockWise;
                                    o_dummy.Kind = Figure2DKind.EllipseArc;
                                    o_dummy.Figure = ellipseArc;
                                    fig2dNew.Add(o_dummy);
                                    if (blnFnc == true) ChkRef2.Add(fig2dNew.Count - 1);
                                    line.Ps = p1;
                                    line.Pe = p2;
                                    o_Line.Figure = line;
                                    fig2dNew.Add(o_Line);
                                    iNewLineNo = fig2dNew.Count - 1;
                                    break;
                                }
                            // The line is split into Ps→p1, the new line, and p2→Pe. A piece of
                            // zero length is left out: if p1 equals Ps, the first piece goes, and
                            // if p2 equals Pe, the last. Only the first piece takes the flag.
                            case Figure2DKind.Line:
                                {
                                    zDL_Line line2 = (zDL_Line)o_dummy.Figure;
                                    line2.Pe = p1;
                                    Geometry.zDL_Point pp;
                                    pp = new zDL_Point();
                                    pp = ((zDL_Line)o_dummy.Figure).Ps;
                                    if (p1.Comp(ref pp) == false)
                                    {
                                        fig2dNew.Add(o_dummy);
                                        if (blnFnc == true) ChkRef2.Add(fig2dNew.Count - 1);
                                    }
                                    fig2dNew.Add(o_Line);
                                    iNewLineNo = fig2dNew.Count - 1;
                                    Figure2D result03 = new Figure2D();
                                    fig2d[i].Copy(ref result03);
                                    ((zDL_Line)result03.Figure).Ps = p2;
                                    Geometry.zDL_Point qp;
                                    qp = new zDL_Point();
                                    qp = ((zDL_Line)result03.Figure).Pe;

                                    if (p2.Comp(ref qp))
                                    {
                                        break;
                                    }
                                    fig2dNew.Add(result03);
                                    break;
                                }
                            // Both arc pieces keep the original radius, center and direction. The
                            // flag goes to the first piece only.
                            case Figure2DKind.Arc:
                                {
                                    Arc2D arc = (Arc2D)o_dummy.Figure;
                                    Arc2D arc2 = new Arc2D();
                                    arc2.Ps = arc.Ps;
                                    arc2.Pe = p1;
                                    arc2.R = arc.R;
                                    arc2.Pc = arc.Pc;
                                    // The two arc pieces keep the original direction.
                                    arc2.Direction = arc.Direction;
                                    Figure2D result = new Figure2D();
                                    o_dummy.Copy(ref result);
                                    result.Kind = Figure2DKind.Arc;
                                    result.Figure = arc2;
                                    fig2dNew.Add(result);
                                    if (blnFnc == true) ChkRef2.Add(fig2dNew.Count - 1);
                                    fig2dNew.Add(o_Line);
                                    iNewLineNo = fig2dNew.Count - 1;
                                    Arc2D arc3 = new Arc2D();
                                    arc3.Ps = p2;
                                    arc3.Pe = arc.Pe;
                                    arc3.R = arc.R;
                                    arc3.Pc = arc.Pc;
                                    arc3.Direction = arc.Direction;
                                    o_dummy.Kind = Figure2DKind.Arc;
                                    o_dummy.Figure = arc3;
                                    fig2dNew.Add(o_dummy);
                                    break;
                                }
                            // Both elliptic arc pieces are set counterclockwise, and they keep the
                            // original center and axis points.
                            case Figure2DKind.EllipseArc:
                                {
                                    zDL_EllipseArc arc4 = (zDL_EllipseArc)o_dummy.Figure;
                                    zDL_EllipseArc arc5 = new zDL_EllipseArc();
                                    arc5.Ps = arc4.Ps;
                                    arc5.Pe = p1;
                                    arc5.Pc = arc4.Pc;
                                    arc5.LPos = arc4.LPos;
                                    arc5.SPos = arc4.SPos;
                                    arc5.Direction = Arc2D.ArcEnums.ArcDirection.en_CounterClockWise;
                                    o_dummy.Kind = Figure2DKind.EllipseArc;
                                    o_dummy.Figure = arc5;
                                    fig2dNew.Add(o_dummy);
                                    if (blnFnc == true) ChkRef2.Add(fig2dNew.Count - 1);
                                    fig2dNew.Add(o_Line);
                                    iNewLineNo = fig2dNew.Count - 1;
                                    zDL_EllipseArc arc6 = new zDL_EllipseArc();
                                    arc6.Ps = p2;
                                    arc6.Pe = arc4.Pe;
                                    arc6.Pc = arc4.Pc;
                                    arc6.LPos = arc4.LPos;
                                    arc6.SPos = arc4.SPos;
                                    arc6.Direction = Arc2D.ArcEnums.ArcDirection.en_CounterClockWise;
                                    o_dummy.Kind = Figure2DKind.EllipseArc;
                                    o_dummy.Figure = arc6;
                                    fig2dNew.Add(o_dummy);
                                    break;
                                }
                        }
                    }
                    else
                    {
                        // An untouched figure keeps its order, and its new index is recorded.
                        fig2dNew.Add(o_dummy);
                        dicFigOrgNo[ i ] = fig2dNew.Count - 1;
                        if (blnFnc == true) ChkRef2.Add(fig2dNew.Count - 1);
                    }
                }
            }
            else
            {
                // finfig is true while the walk is between the start cut and the end cut. Figures
                // seen in that state are dropped.
                bool finfig = false;


                int tmpNo = 0;

                // When the start figure comes after the end figure, the walk begins at iEPNo. Only
                // indices from iEPNo upward get a key in dicFigOrgNo, and figures before iEPNo are
                // not copied.
                if (iSPNo > iEPNo)
                {
                    finfig = false;
                    tmpNo = iEPNo;
                }

                // Example with 5 figures, iSPNo=1 and iEPNo=3: figure 0 gives new 0. Figure 1 is
                // cut to 1'. Figure 2 is dropped. Then come the line and figure 3 cut to 3'.
                // Figure 4 gives new 4. The map is {0:0, 1:-1, 2:-1, 3:-1, 4:4}.
                for (int i = tmpNo; i < fig2d.Count; i++)
                {
                    Figure2D result04 = new Figure2D();
                    fig2d[i].Copy(ref result04);
                    dicFigOrgNo.Add(i, -1);
                    bool isFnc = false;
                    for (int j = 0; j < ChkRef.Count; j++)
                    {
                        if (ChkRef[j] == i)
                        {
                            isFnc = true;
                        }
                    }
                    // The start figure is cut to end at p1. A circle or ellipse is not added here,
                    // but finfig is still set.
                    if (iSPNo == i)//始点の時
                    {
                        switch (result04.Kind)
                        {
                            case Figure2DKind.Line:
                                ((zDL_Line)result04.Figure).Pe = p1;
                                fig2dNew.Add(result04);
                                if (isFnc == true) ChkRef2.Add(fig2dNew.Count - 1);
                                break;
                            //■カーブの時の処理
                            case Figure2DKind.Arc:
                                ((Arc2D)result04.Figure).Pe = p1;
                                fig2dNew.Add(result04);
                                if (isFnc == true) ChkRef2.Add(fig2dNew.Count - 1);
                                break;
                            case Figure2DKind.EllipseArc:
                                ((zDL_EllipseArc)result04.Figure).Pe = p1;
                                fig2dNew.Add(result04);
                                if (isFnc == true) ChkRef2.Add(fig2dNew.Count - 1);
                                break;
                            case Figure2DKind.Circle:
                                break;
                            case Figure2DKind.Ellipse:
                                break;
                        }

                        finfig = true;
                    }
                    // Needs finfig, so when iSPNo > iEPNo the first visit to iEPNo does nothing.
                    // The new line goes in, followed by a fresh copy of the end figure starting at
                    // p2.
                    if (iEPNo == i && finfig == true)
                    {
                        fig2dNew.Add(o_Line);
                        iNewLineNo = fig2dNew.Count - 1;
                        Figure2D result05 = new Figure2D();
                        fig2d[i].Copy(ref result05);
                        switch (result04.Kind)
                        {
                            case Figure2DKind.Line:
                                ((zDL_Line)result05.Figure).Ps = p2;
                                break;
                            case Figure2DKind.Arc:
                                ((Arc2D)result05.Figure).Ps = p2;
                                break;
                            case Figure2DKind.EllipseArc:
                                ((zDL_EllipseArc)result05.Figure).Ps = p2;
                                break;
                            case Figure2DKind.Ellipse:
                                break;
                            case Figure2DKind.Circle:
                                break;
                        }
                        fig2dNew.Add(result05);
                        finfig = false;
                    }
                    //■終点と始点が別の時
                    if (iSPNo != i && iEPNo != i && finfig == false)
                    {
                        fig2dNew.Add(result04);
                        dicFigOrgNo[i] = fig2dNew.Count - 1;
                        if (isFnc == true) ChkRef2.Add(fig2dNew.Count - 1);
                    }
                }
                // The cut stretch runs past the list end. This pass adds the line and the end
                // figure cut to start at p2, then stops. Example with 5 figures, iSPNo=3 and
                // iEPNo=1: the output in old order is 2, 3', line, 1'.
                if (finfig == true)
                {
                    for (int i = 0; i < fig2d.Count; i++)
                    {
                        Figure2D result06 = new Figure2D();
                        fig2d[i].Copy(ref result06);

                        if (iEPNo == i)//終点の時の処理
                        {
                            fig2dNew.Add(o_Line);
                            iNewLineNo = fig2dNew.Count - 1;
                            Figure2D result07 = new Figure2D();
                            fig2d[i].Copy(ref result07);
                            switch (result06.Kind)
                            {
                                case Figure2DKind.Line:
                                    ((zDL_Line)result07.Figure).Ps = p2;
                                    break;
                                case Figure2DKind.Arc:
                                    ((Arc2D)result07.Figure).Ps = p2;
                                    break;
                                case Figure2DKind.EllipseArc:
                                    ((zDL_EllipseArc)result07.Figure).Ps = p2;
                                    break;
                                case Figure2DKind.Ellipse:
                                    break;
                                case Figure2DKind.Circle:
                                    break;
                            }
                            fig2dNew.Add(result07);
                            break;
                        }
                    }
                }
            }
            // Both ref arguments are replaced by the new lists, so the caller's old index values
            // no longer apply.
            fig2d = fig2dNew;
            ChkRef = ChkRef2;
        }
        #endregion
    }
}
