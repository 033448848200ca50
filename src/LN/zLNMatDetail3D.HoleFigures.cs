/*
 * Builds hole outlines and plate edge lines as 2D and 3D figures, as members of the partial class
 * zLNMatDetail3D. MakeHoleExtraFigure2D draws a circular, oval, elliptical or rectangular hole
 * around a position. It can also break the curves into straight chords. MakeMaterialFaceHoleSlot3D
 * draws such a hole at the origin of a frame set on the hole axis and maps each figure back to
 * world space. It then passes each figure to AddLineData, AddArcData or AddEllipseArcData, which
 * project it onto the material face. MakePlateNo3D_MinMax takes the XY bounding box of one plate
 * part and emits its four edges at the front and back thickness heights. The 3D code builds its
 * frames the same way each time: move a point to the origin, rotate about Z and then Y, create the
 * inverse matrix, then map local figures with Transform_Affine3DInverse.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Geometry;
namespace LN
{
    public static partial class zLNMatDetail3D
    {
        /// <summary>
        /// 材 : 外観３Ｄ化関連 : 孔 : 付属物 : 決め付けの加工物・加工線の図形
        /// </summary>
        /// <param name="vobjPlateHole"></param>
        /// <param name="vdblAngle">取得図形の角度範囲[単位:°][当該角度からプラスで作成]</param>
        /// <param name="rcolFigure2D"></param>
        public static void MakeHoleExtraFigure2D(zLNSFDLiner.Types.PlateHole vobjPlateHole, double vdblAngle, out List<zLNSFDLiner.Types.Figure2D> rcolFigure2D)
        {
            // The list is created before any branch, so a shape that matches no case returns an
            // empty list rather than null. Each branch appends figures in drawing order. When
            // vdblAngle is non-zero, the list is replaced at the end by a segmented copy.
            rcolFigure2D = new List<zLNSFDLiner.Types.Figure2D>();

            // A missing Extra, or an Extra whose shape is Circle, yields a single Arc2D with only
            // Pc set to Pos and R set to half of Dia.
            if (vobjPlateHole.Extra == null || (vobjPlateHole.Extra != null && vobjPlateHole.Extra.Shape == zLNSFDLiner.Enums.PlateHole_ExtraShape.Circle))
            {
                #region 付属物なし

                Arc2D objArc = new Arc2D();
                objArc.Pc = vobjPlateHole.Pos;
                objArc.R = vobjPlateHole.Dia * 0.5;

                rcolFigure2D.Add(new zLNSFDLiner.Types.Figure2D(objArc));

                #endregion
            }
            else
            {
                #region 付属物あり

                zDL_Line objLine = new zDL_Line();
                Double dblLen;
                if (vobjPlateHole.Extra.Shape == zLNSFDLiner.Enums.PlateHole_ExtraShape.Oval)
                {
                    #region 長孔
                    dblLen = (vobjPlateHole.Extra.Width - vobjPlateHole.Dia) * 0.5;
                    #endregion
                }
                else // 丸孔・角孔
                {
                    dblLen = (vobjPlateHole.Extra.Width) * 0.5;
                }

                // The line runs symmetrically through Pos along Extra.Vector, from Pos -
                // Vector*dblLen to Pos + Vector*dblLen. With Pos (0,0), Vector (1,0) and dblLen 9,
                // it runs from (-9,0) to (9,0). Vector is used as given, so its length scales the
                // line.
                objLine.Ps.X = vobjPlateHole.Pos.X - vobjPlateHole.Extra.Vector.X * dblLen;
                objLine.Ps.Y = vobjPlateHole.Pos.Y - vobjPlateHole.Extra.Vector.Y * dblLen;
                objLine.Pe.X = vobjPlateHole.Pos.X + vobjPlateHole.Extra.Vector.X * dblLen;
                objLine.Pe.Y = vobjPlateHole.Pos.Y + vobjPlateHole.Extra.Vector.Y * dblLen;

                // Only Oval, Ellipse and Rectangle add figures here; any other shape leaves the
                // list empty.
                switch (vobjPlateHole.Extra.Shape)
                {
                    case zLNSFDLiner.Enums.PlateHole_ExtraShape.Oval:
                        #region 長孔

                        // objLine1 and objLine2 are copies of objLine offset by +Dia/2 and -Dia/2,
                        // forming the two long sides.
                        zDL_Line objLine1 = default(zDL_Line);
                        zDL_Line objLine2 = default(zDL_Line);
                        Arc2D objArc;

                        // 平行線
                        zDLCAD.Offset.Line(vobjPlateHole.Dia * 0.5, ref objLine.Ps, ref objLine.Pe, ref objLine1);
                        zDLCAD.Offset.Line(-vobjPlateHole.Dia * 0.5, ref objLine.Ps, ref objLine.Pe, ref objLine2);

                        // The outline forms a closed loop. Side 1 is reversed (Pe to Ps), the
                        // first arc runs to side 2's Ps, side 2 runs forward, and the second arc
                        // returns to side 1's Pe, so each figure starts where the previous one
                        // ends.
                        rcolFigure2D.Add(new zLNSFDLiner.Types.Figure2D(new zDL_Line(objLine1.Pe, objLine1.Ps)));

                        // 円弧１
                        objArc = new Arc2D();
                        // The first arc has Pc at objLine.Ps and radius Dia/2, and runs from the
                        // Ps end of side 1 to the Ps end of side 2. Both arcs use MinusY.
                        objArc.Pc.X = objLine.Ps.X;
                        objArc.Pc.Y = objLine.Ps.Y;
                        objArc.R = vobjPlateHole.Dia * 0.5;
                        objArc.Ps.X = objLine1.Ps.X;
                        objArc.Ps.Y = objLine1.Ps.Y;
                        objArc.Pe.X = objLine2.Ps.X;
                        objArc.Pe.Y = objLine2.Ps.Y;
                        objArc.Direction = Arc2D.ArcEnums.ArcDirection.MinusY;
                        rcolFigure2D.Add(new zLNSFDLiner.Types.Figure2D(objArc));

                        // 長孔長線
                        rcolFigure2D.Add(new zLNSFDLiner.Types.Figure2D(new zDL_Line(objLine2.Ps, objLine2.Pe)));

                        // 円弧２
                        objArc = new Arc2D();
                        // The second arc sits at objLine.Pe and runs from side 2's Pe back to side
                        // 1's Pe, closing the loop.
                        objArc.Pc.X = objLine.Pe.X;
                        objArc.Pc.Y = objLine.Pe.Y;
                        objArc.R = vobjPlateHole.Dia * 0.5;
                        objArc.Ps.X = objLine2.Pe.X;
                        objArc.Ps.Y = objLine2.Pe.Y;
                        objArc.Pe.X = objLine1.Pe.X;
                        objArc.Pe.Y = objLine1.Pe.Y;
                        objArc.Direction = Arc2D.ArcEnums.ArcDirection.MinusY;
                        rcolFigure2D.Add(new zLNSFDLiner.Types.Figure2D(objArc));
                        break;
                        #endregion
                    case zLNSFDLiner.Enums.PlateHole_ExtraShape.Ellipse:
                        #region 丸孔
                        // An Ellipse shape becomes one zDL_EllipseArc. Pc is set to Pos, LPos to
                        // the Pe end of the line (Width/2 along Vector), and SPos is filled by
                        // PointOnLineV from Dia/2, the line and Pos. Ps and Pe are left unset.
                        zDL_EllipseArc objEArc = new zDL_EllipseArc();
                        objEArc.Pc = vobjPlateHole.Pos;
                        objEArc.LPos = objLine.Pe;
                        zDLCAD.Move.PointOnLineV(vobjPlateHole.Dia * 0.5, ref objLine.Ps, ref objLine.Pe, ref vobjPlateHole.Pos, ref objEArc.SPos);
                        rcolFigure2D.Add(new zLNSFDLiner.Types.Figure2D(objEArc));
                        break;
                        #endregion
                    case zLNSFDLiner.Enums.PlateHole_ExtraShape.Rectangle:
                        #region 四角孔
                        // objLine3 and objLine4 are the long sides, offset by +Dia/2 and -Dia/2.
                        // With a unit Vector, Width 40 and Dia 22 give a 40 by 22 rectangle.
                        zDL_Line objLine3 = default(zDL_Line), objLine4 = default(zDL_Line);
                        // 平行線
                        zDLCAD.Offset.Line(vobjPlateHole.Dia * 0.5, ref objLine.Ps, ref objLine.Pe, ref objLine3);
                        zDLCAD.Offset.Line(-vobjPlateHole.Dia * 0.5, ref objLine.Ps, ref objLine.Pe, ref objLine4);

                        // The four edges form a loop: side 3 reversed, the short edge at the Ps
                        // end, side 4 forward, then the short edge at the Pe end back to the
                        // start. Each p4Line[i] ends where p4Line[i+1] begins, with index 3
                        // wrapping to 0.
                        zDL_Line[] p4Line = new zDL_Line[4];
                        p4Line[0] = new zDL_Line(ref objLine3.Pe, ref objLine3.Ps);
                        p4Line[1] = new zDL_Line(ref objLine3.Ps, ref objLine4.Ps);
                        p4Line[2] = new zDL_Line(ref objLine4.Ps, ref objLine4.Pe);
                        p4Line[3] = new zDL_Line(ref objLine4.Pe, ref objLine3.Pe);

                        // p4Arc[i] holds the rounded corner between edge i and the following edge.
                        // It stays null when CornerR is zero or when MakeScallop_CornerR returns
                        // false for that corner.
                        Arc2D[] p4Arc = new Arc2D[4];
                        if (vobjPlateHole.Extra.CornerR != 0)
                        {
                            // 角Ｒ作成
                            for (int i = 0; i < p4Line.Length; i++)
                            {
                                List<zLNSFDLiner.Types.Figure2D> objFigure2D;
                                zLNSFDLiner.Types.Figure2D objF2D = new zLNSFDLiner.Types.Figure2D(p4Line[i]);
                                zLNSFDLiner.Types.Figure2D objF2D2;
                                // Corner i joins edge i to edge i+1. Edge 3 pairs with edge 0 to
                                // close the loop.
                                if (i == 3)
                                {
                                    objF2D2 = new zLNSFDLiner.Types.Figure2D(p4Line[0]);
                                }
                                else
                                {
                                    objF2D2 = new zLNSFDLiner.Types.Figure2D(p4Line[i + 1]);
                                }
                                // The three returned figures are read as trimmed edge i, the
                                // corner arc, and the trimmed next edge; both trimmed edges are
                                // written back. Edge 0 is trimmed twice: at i=0 as the first edge
                                // and at i=3 as the next edge. Because the pass at i=3 reads the
                                // already trimmed p4Line[0], the loop order matters.
                                if (zLNScallop.MakeScallop_CornerR(objF2D, objF2D2, Arc2D.ArcEnums.ArcDirection.MinusY, vobjPlateHole.Extra.CornerR, out objFigure2D) == true)
                                {
                                    p4Line[i] = (zDL_Line)objFigure2D[0].Figure;
                                    if (i == 3)
                                    {
                                        p4Line[0] = (zDL_Line)objFigure2D[2].Figure;
                                    }
                                    else
                                    {
                                        p4Line[i + 1] = (zDL_Line)objFigure2D[2].Figure;
                                    }
                                    p4Arc[i] = (Arc2D)objFigure2D[1].Figure;
                                }
                            }
                        }


                        // Edges and corners are interleaved as edge 0, arc 0, edge 1, arc 1 and so
                        // on. Null arcs are skipped, and each edge is copied into a new zDL_Line.
                        for (int i = 0; i < p4Line.Length; i++)
                        {
                            rcolFigure2D.Add(new zLNSFDLiner.Types.Figure2D(new zDL_Line(p4Line[i])));
                            if (p4Arc[i] != null)
                            {
                                rcolFigure2D.Add(new zLNSFDLiner.Types.Figure2D(p4Arc[i]));
                            }
                        }

                        break;
                    #endregion
                }

                #endregion
            }

            // A non-zero vdblAngle replaces each Arc and EllipseArc with chords between the points
            // from ArcAngle or EllipseAngle. Line figures pass through unchanged and keep their
            // place in the list.
            if (vdblAngle != 0)
            {
                List<zLNSFDLiner.Types.Figure2D> objFigure2D = new List<zLNSFDLiner.Types.Figure2D>();
                // colPos starts null and is passed by ref to ArcAngle or EllipseAngle; the points
                // are read from it right after each call.
                List<zDL_Point> colPos = null;
                for (int i = 0; i < rcolFigure2D.Count; i++)
                {
                    zLNSFDLiner.Types.Figure2D objF2D = rcolFigure2D[i];
                    if (objF2D.Kind == zLNSFDLiner.Enums.Figure2DKind.Arc ||
                        objF2D.Kind == zLNSFDLiner.Enums.Figure2DKind.EllipseArc)
                    {
                        // bytCircle marks a closed curve (IsCircle or IsEllipse). For a closed
                        // curve the first point is appended again, so the last chord returns to
                        // the start. Four points give 3 chords for an open arc, but 5 points and 4
                        // chords for a full circle.
                        Byte bytCircle = 0;
                        if (objF2D.Kind == zLNSFDLiner.Enums.Figure2DKind.Arc)
                        {
                            Arc2D arc = (Arc2D)objF2D.Figure;
                            zDLCAD.Analyze.ArcAngle(ref arc.Pc, arc.R, ref arc.Ps, ref arc.Pe,
                                arc.Direction, vdblAngle, ref colPos);
                            if (arc.IsCircle() == true) { bytCircle = 1; }
                        }
                        else
                        {
                            zDL_EllipseArc arc = (zDL_EllipseArc)objF2D.Figure;
                            zDLCAD.Analyze.EllipseAngle(ref arc.Pc, ref arc.LPos, ref arc.SPos,
                                vdblAngle, ref colPos);
                            if (arc.IsEllipse() == true) { bytCircle = 1; }
                        }

                        if (bytCircle != 0)
                        {
                            // This reads colPos[0], so a closed curve needs at least one point in
                            // colPos.
                            colPos.Add(colPos[0]);
                        }

                        // Each pair of neighbouring points becomes one chord, so a list with fewer
                        // than two points adds nothing.
                        for (int j = 0; j < colPos.Count - 1; j++)
                        {
                            objFigure2D.Add(new zLNSFDLiner.Types.Figure2D(new zDL_Line(colPos[j],
                                colPos[j + 1])));
                        }
                    }
                    else
                    {
                        objFigure2D.Add(objF2D);
                    }
                }
                rcolFigure2D = objFigure2D;
            }
        }

        /// <summary>
        /// プレートNoを使っての材情報-Min/Max
        /// </summary>
        /// <param name="vobjPlate"></param>
        /// <param name="vintPlateNo"></param>
        /// <param name="robjFData"></param>
        /// <param name="robjBData"></param>
        public static void MakePlateNo3D_MinMax(zLNSFDLiner.Types.Plate vobjPlate, Int32 vintPlateNo, out zLNMatDetail3D.Definitions.PosGroup3D robjFData, out zLNMatDetail3D.Definitions.PosGroup3D robjBData)
        {
            // robjFData collects the edges at the start thickness and robjBData the matching edges
            // at the end thickness. Both are created before the part is read.
            robjFData = new zLNMatDetail3D.Definitions.PosGroup3D();
            robjBData = new zLNMatDetail3D.Definitions.PosGroup3D();

            // *** 最小/最大値取得 ***
            zLNSFDLiner.Types.PlateParts objBParts = vobjPlate.Parts[vintPlateNo];

            // The box starts inverted, with min at Double.MaxValue and max at Double.MinValue, so
            // the first mapped figure sets both. If no figure has one of the five listed kinds,
            // the box stays inverted and the edges below are built from these extreme values.
            zDL_Point objPosMin = new zDL_Point(Double.MaxValue, Double.MaxValue);
            zDL_Point objPosMax = new zDL_Point(Double.MinValue, Double.MinValue);

            zDL_Point posMin;
            zDL_Point posMax;
            for (int i = 0; i < objBParts.Figure.Count; i++)
            {
                // posMin and posMax are reset for each figure and filled by that figure's Mapping.
                // Other kinds hit continue, which moves on to the next pass of the for loop and
                // skips the comparison.
                posMin = zDL_Point.Zero;
                posMax = zDL_Point.Zero;
                switch (objBParts.Figure[i].Kind)
                {
                    case zLNSFDLiner.Enums.Figure2DKind.Circle:
                        ((zDL_Circ)objBParts.Figure[i].Figure).Mapping(ref posMin, ref posMax);
                        break;
                    case zLNSFDLiner.Enums.Figure2DKind.Ellipse:
                        ((zDL_Ellipse)objBParts.Figure[i].Figure).Mapping(ref posMin, ref posMax);
                        break;
                    case zLNSFDLiner.Enums.Figure2DKind.Line:
                        ((zDL_Line)objBParts.Figure[i].Figure).Mapping(ref posMin, ref posMax);
                        break;
                    case zLNSFDLiner.Enums.Figure2DKind.Arc:
                        ((Arc2D)objBParts.Figure[i].Figure).Mapping(ref posMin, ref posMax);
                        break;
                    case zLNSFDLiner.Enums.Figure2DKind.EllipseArc:
                        ((zDL_EllipseArc)objBParts.Figure[i].Figure).Mapping(ref posMin, ref posMax);
                        break;
                    default:
                        continue;
                }

                #region 比較

                // Each axis is widened on its own. A line mapping to (0,5)-(10,5) followed by a
                // circle mapping to (2,-3)-(8,13) leaves min (0,-3) and max (10,13).
                if (objPosMin.X > posMin.X)
                {
                    objPosMin.X = posMin.X;
                }
                if (objPosMin.Y > posMin.Y)
                {
                    objPosMin.Y = posMin.Y;
                }

                if (objPosMax.X < posMax.X)
                {
                    objPosMax.X = posMax.X;
                }
                if (objPosMax.Y < posMax.Y)
                {
                    objPosMax.Y = posMax.Y;
                }

                #endregion
            }

            // 行列作成
            zDLAffine3D objAffine3D;
            // The part's affine matrix and its inverse are prepared once and used for all eight
            // edges: four front and four back.
            objBParts.Get_Affine3D(out objAffine3D);
            objAffine3D.CreateInverseMatrix();

            // 板基準の厚さ
            Double dblPlateBasisSPosZ;
            Double dblPlateBasisEPosZ;
            // Both Z heights come from the whole plate rather than from the selected part, so
            // every part of the plate uses the same two heights.
            GetPlateBasisThick(ref vobjPlate, out dblPlateBasisSPosZ, out dblPlateBasisEPosZ);

            // 外側線
            zDL_Line objPLine = new zDL_Line();
            // The four passes trace the box anticlockwise in XY: (minX,maxY) to (minX,minY), then
            // to (maxX,minY), then to (maxX,maxY), then back to (minX,maxY). Each edge starts
            // where the previous one ends.
            for (int i = 0; i < 4; i++)
            {
                switch (i)
                {
                    case 0:
                        objPLine.Ps.X = objPosMin.X; objPLine.Ps.Y = objPosMax.Y;
                        objPLine.Pe = objPosMin;
                        break;
                    case 1:
                        // objPLine is reused across passes, so each case sets both ends. Pe.Y
                        // copies the Ps.Y that was just set from objPosMin.
                        objPLine.Ps = objPosMin; objPLine.Pe.X = objPosMax.X; objPLine.Pe.Y = objPLine.Ps.Y;
                        break;
                    case 2:
                        objPLine.Ps.X = objPosMax.X; objPLine.Ps.Y = objPosMin.Y;
                        objPLine.Pe = objPosMax;
                        break;
                    case 3:
                        objPLine.Ps = objPosMax; objPLine.Pe.X = objPosMin.X; objPLine.Pe.Y = objPosMax.Y;
                        break;
                }

                #region 外側線

                zDL_3DLine objPLine3D = new zDL_3DLine();
                objPLine3D.Ps.X = objPLine.Ps.X; objPLine3D.Ps.Y = objPLine.Ps.Y; objPLine3D.Ps.Z = dblPlateBasisSPosZ;
                objPLine3D.Pe.X = objPLine.Pe.X; objPLine3D.Pe.Y = objPLine.Pe.Y; objPLine3D.Pe.Z = dblPlateBasisSPosZ;
                // The back copy is taken before the front line is transformed. It still holds
                // local XY, so only its Z has to change to the end height.
                zDL_3DLine objPLine3D2 = new zDL_3DLine(ref objPLine3D);

                // 行列作成
                objPLine3D.Transform_Affine3DInverse(ref objAffine3D);

                // 配置
                zLNMatDetail3D.Definitions.PosInfo3D objPosInfo3D = new zLNMatDetail3D.Definitions.PosInfo3D();
                // Each edge is stored with the plate number and DataType.Line.
                objPosInfo3D.PartsNo = vintPlateNo;
                objPosInfo3D.DataType = SteelFrame.DrawingDocument.DocumentEnums.DataType.Line;
                objPosInfo3D.Data = objPLine3D;
                robjFData.PartData.Add(objPosInfo3D);

                #endregion

                #region 裏
                objPLine3D2.Ps.Z = dblPlateBasisEPosZ;
                objPLine3D2.Pe.Z = dblPlateBasisEPosZ;

                // 行列作成
                objPLine3D2.Transform_Affine3DInverse(ref objAffine3D);

                // 配置
                objPosInfo3D = new zLNMatDetail3D.Definitions.PosInfo3D();
                objPosInfo3D.PartsNo = vintPlateNo;
                objPosInfo3D.DataType = SteelFrame.DrawingDocument.DocumentEnums.DataType.Line;
                objPosInfo3D.Data = objPLine3D2;
                robjBData.PartData.Add(objPosInfo3D);
                #endregion
            }
        }
        /// <summary>
        /// 材料面上に穴作成
        /// </summary>
        /// <param name="vobjHole"></param>
        /// <param name="vobjFace"></param>
        /// <param name="vdblAngle"></param>
        /// <param name="rcolDataType"></param>
        /// <param name="rcolData"></param>
        public static void MakeMaterialFaceHoleSlot3D(ref Arc3D vobjHole, ref zDLPlane3D vobjFace,
            ref zLNSFDLiner.Types.MaterialHole_SlotInfo vobjSlotInfo, Double vdblAngle, out List<SteelFrame.DrawingDocument.DocumentEnums.DataType> rcolDataType, out List<Object> rcolData)
        {
            // *** 初期化 ***
            rcolDataType = new List<SteelFrame.DrawingDocument.DocumentEnums.DataType>();
            // The output lists stay empty when the hole axis runs parallel to the face or never
            // meets it.
            rcolData = new List<object>();

            // 材料面ベクトル
            zDL_3DPoint[] p3Pos = new zDL_3DPoint[3];
            vobjFace.GetFacePos(0, ref p3Pos[0]);
            vobjFace.GetFacePos(1, ref p3Pos[1]);
            vobjFace.GetFacePos(2, ref p3Pos[2]);
            zDL_3DPoint objFaceVector = default(zDL_3DPoint);
            // The face normal comes from the first three face points, so those three must not be
            // collinear.
            Geometry3D.Vector.NormalLineUnit(ref p3Pos[0], ref p3Pos[1], ref p3Pos[2], ref objFaceVector);

            #region 「穴ベクトル」と「材料面ベクトル」が算出前と算出後が垂直状態ならば、終了

            // An angle of 90° between the hole axis and the face normal means the axis runs along
            // the face, so it has no single crossing point and nothing is drawn.
            Double dblAngle = Geometry3D.Angle.Vector2(ref vobjHole.Vector, ref objFaceVector);

            // 90度が等しい？
            if (zDLCAD.Comp.DEG(dblAngle, 90) == true)
            {
                return;
            }
            #endregion

            #region 穴Zを設定した平面基準へ移動

            // 穴中心と材料面をクロスした座標位置取得
            zDL_3DPoint objBasePos = default(zDL_3DPoint);
            // The axis is sampled as a segment from Pc to Pc + Vector*100 for CrossPlaneToLine,
            // with tolerance 0.001. If no crossing is found, a debug line is written and the
            // method returns.
            zDL_3DLine objLine = new zDL_3DLine();
            objLine.Ps = vobjHole.Pc;
            objLine.Pe.X = objLine.Ps.X + vobjHole.Vector.X * 100;
            objLine.Pe.Y = objLine.Ps.Y + vobjHole.Vector.Y * 100;
            objLine.Pe.Z = objLine.Ps.Z + vobjHole.Vector.Z * 100;
            if (vobjFace.CrossPlaneToLine(ref objLine, ref objBasePos, 0.001) == false)
            {
                Debug.WriteLine("3次元形状出力、穴Zを設定した平面(移動元)");
                return;
            }

            // 穴Zを設定した平面基準へ移動
            zDLAffine3D objAffine3D = new zDLAffine3D();
            // The hole frame moves objBasePos to the origin, rotates about Z by minus the XY
            // heading of the axis, then rotates about Y by the axis's PlaneXY_Z angle minus 90.
            objLine.Ps = objBasePos;
            objLine.Pe.X = objLine.Ps.X + vobjHole.Vector.X * 100;
            objLine.Pe.Y = objLine.Ps.Y + vobjHole.Vector.Y * 100;
            objLine.Pe.Z = objLine.Ps.Z + vobjHole.Vector.Z * 100;
            // Heading and elevation are read from objLine in world coordinates. Only its direction
            // enters them, so the translation added first does not change them.
            objAffine3D.Move_Minus(ref objLine.Ps);
            zDL_Line tmpLine = new zDL_Line();
            tmpLine.Ps.X = objLine.Ps.X; tmpLine.Ps.Y = objLine.Ps.Y;
            tmpLine.Pe.X = objLine.Pe.X; tmpLine.Pe.Y = objLine.Pe.Y;
            dblAngle = zDLCAD.Angle.Line(ref tmpLine.Ps, ref tmpLine.Pe);
            objAffine3D.RotateZ(-dblAngle);
            dblAngle = Geometry3D.Angle.PlaneXY_Z(ref objLine.Ps, ref objLine.Pe) - 90;
            objAffine3D.RotateY(dblAngle);

            // スロット孔のベクトル
            zDL_Line tmpLine2;
            // For a slot, the slot direction is drawn from objBasePos and pushed through the hole
            // frame, and its heading in that frame is rotated out as well. This is why
            // Extra.Vector is fixed at (1,0) further down.
            if (vobjSlotInfo != null)
            {
                objLine.Ps = objBasePos;
                objLine.Pe.X = objLine.Ps.X + vobjSlotInfo.Vector.X * 100;
                objLine.Pe.Y = objLine.Ps.Y + vobjSlotInfo.Vector.Y * 100;
                objLine.Pe.Z = objLine.Ps.Z + vobjSlotInfo.Vector.Z * 100;
                objLine.Transform_Affine3D(ref objAffine3D);

                tmpLine2 = new zDL_Line();
                tmpLine2.Ps.X = objLine.Ps.X; tmpLine2.Ps.Y = objLine.Ps.Y;
                tmpLine2.Pe.X = objLine.Pe.X; tmpLine2.Pe.Y = objLine.Pe.Y;
                dblAngle = zDLCAD.Angle.Line(ref tmpLine2.Ps, ref tmpLine2.Pe);
                objAffine3D.RotateZ(-dblAngle);
            }

            // 求めた３次元行列を使い逆行列を求める
            objAffine3D.CreateInverseMatrix();

            #endregion

            #region 面を平面を基準へ移動

            // 面を平面を基準へ移動
            zDLAffine3D objAffine3D_Face = new zDLAffine3D();
            // The face frame is built the same way from p3Pos[0] and the face normal. The Add
            // helpers cut projection lines with Z = 0 in this frame, taking it as the face plane.
            objLine.Ps = p3Pos[0];
            objLine.Pe.X = objLine.Ps.X + objFaceVector.X * 100;
            objLine.Pe.Y = objLine.Ps.Y + objFaceVector.Y * 100;
            objLine.Pe.Z = objLine.Ps.Z + objFaceVector.Z * 100;
            objAffine3D_Face.Move_Minus(ref objLine.Ps);
            tmpLine = new zDL_Line();
            tmpLine.Ps.X = objLine.Ps.X; tmpLine.Ps.Y = objLine.Ps.Y;
            tmpLine.Pe.X = objLine.Pe.X; tmpLine.Pe.Y = objLine.Pe.Y;
            dblAngle = zDLCAD.Angle.Line(ref tmpLine.Ps, ref tmpLine.Pe);
            objAffine3D_Face.RotateZ(-dblAngle);
            dblAngle = Geometry3D.Angle.PlaneXY_Z(ref objLine.Ps, ref objLine.Pe) - 90;
            objAffine3D_Face.RotateY(dblAngle);

            // 求めた３次元行列を使い逆行列を求める
            objAffine3D_Face.CreateInverseMatrix();

            #endregion

            zDL_3DPoint objTmpPos;

            // スロット孔例外処理
            if (vobjSlotInfo != null)
            {
                objTmpPos = vobjSlotInfo.Vector;
                objAffine3D.ConvertDirect(ref objTmpPos);
            }

            #region ３次元Ａｒｃ情報を移行
            // The hole is rebuilt as a PlateHole at the origin with Dia = 2R, so
            // MakeHoleExtraFigure2D draws it in the hole frame. Without slot info it becomes a
            // single circle.
            zLNSFDLiner.Types.PlateHole vobjPlateHole = new zLNSFDLiner.Types.PlateHole();
            vobjPlateHole.Dia = vobjHole.R * 2;
            vobjPlateHole.Pos = zDL_Point.Zero;

            // 特殊な孔の場合
            if (vobjSlotInfo != null)
            {
                vobjPlateHole.Extra = new zLNSFDLiner.Types.PlateHole_Extra();
                vobjPlateHole.Extra.Shape = vobjSlotInfo.Shape;
                vobjPlateHole.Extra.Width = vobjSlotInfo.Width;
                vobjPlateHole.Extra.Vector.X = 1; vobjPlateHole.Extra.Vector.Y = 0;
                // Width and CornerR are copied unchanged. Shape decides which branch of
                // MakeHoleExtraFigure2D runs.
                vobjPlateHole.Extra.CornerR = vobjSlotInfo.CornerR;
            }
            List<zLNSFDLiner.Types.Figure2D> objFigure2D;
            // vdblAngle is passed on, so a non-zero value turns arcs into chords here, and those
            // chords then take the Line branch below.
            MakeHoleExtraFigure2D(vobjPlateHole, vdblAngle, out objFigure2D);

            // ここから3次元化による出力開始
            for (int i = 0; i < objFigure2D.Count; i++)
            {
                zLNSFDLiner.Types.Figure2D objF2D = objFigure2D[i];
                #region 線
                // Each 2D figure is placed at Z = 0 of the hole frame, with curve Vectors set to
                // (0,0,1). It is mapped to world with the inverse hole matrix and then handed to
                // the matching Add helper for the face projection.
                if (objF2D.Kind == zLNSFDLiner.Enums.Figure2DKind.Line)
                {
                    zDL_Line tmpta = (zDL_Line)objF2D.Figure;
                    zDL_3DLine objLine2 = new zDL_3DLine();
                    objLine2.Ps.X = tmpta.Ps.X; objLine2.Ps.Y = tmpta.Ps.Y;
                    objLine2.Pe.X = tmpta.Pe.X; objLine2.Pe.Y = tmpta.Pe.Y;
                    objLine2.Transform_Affine3DInverse(ref objAffine3D);
                    AddLineData(ref objLine2, ref vobjHole.Vector, ref objAffine3D_Face, ref rcolDataType, ref rcolData);
                }
                #endregion
                #region 円弧
                else if (objF2D.Kind == zLNSFDLiner.Enums.Figure2DKind.Arc)
                {
                    Arc2D arc = (Arc2D)objF2D.Figure;
                    Arc3D objArc = new Arc3D();
                    objArc.Pc.X = arc.Pc.X; objArc.Pc.Y = arc.Pc.Y;
                    objArc.R = arc.R;
                    objArc.Ps.X = arc.Ps.X; objArc.Ps.Y = arc.Ps.Y;
                    objArc.Pe.X = arc.Pe.X; objArc.Pe.Y = arc.Pe.Y;
                    objArc.Direction = arc.Direction;
                    objArc.Vector.X = 0; objArc.Vector.Y = 0; objArc.Vector.Z = 1;
                    objArc.Transform_Affine3DInverse(ref objAffine3D);
                    AddArcData(ref objArc, ref objAffine3D_Face, ref rcolDataType, ref rcolData);
                }
                #endregion
                #region 楕円弧
                else if (objF2D.Kind == zLNSFDLiner.Enums.Figure2DKind.EllipseArc)
                {
                    zDL_EllipseArc ellarc = (zDL_EllipseArc)objF2D.Figure;
                    zDL_3DEllipseArc objArc = new zDL_3DEllipseArc();
                    objArc.Pc.X = ellarc.Pc.X; objArc.Pc.Y = ellarc.Pc.Y;
                    objArc.LPos.X = ellarc.LPos.X; objArc.LPos.Y = ellarc.LPos.Y;
                    objArc.SPos.X = ellarc.SPos.X; objArc.SPos.Y = ellarc.SPos.Y;
                    objArc.Ps.X = ellarc.Ps.X; objArc.Ps.Y = ellarc.Ps.Y;
                    objArc.Pe.X = ellarc.Pe.X; objArc.Pe.Y = ellarc.Pe.Y;
                    objArc.Direction = objArc.Direction;
                    objArc.Vector.X = 0; objArc.Vector.Y = 0; objArc.Vector.Z = 1;
                    objArc.Transform_Affine3DInverse(ref objAffine3D);
                    AddEllipseArcData(ref objArc, ref objAffine3D_Face, ref rcolDataType, ref rcolData);
                }
                #endregion
            }
            #endregion
        }
        /// <summary>
        /// Projects a world-space line onto the face along vobjInsVector. Both ends are cast along
        /// that direction onto Z = 0 of the face frame, and the result is mapped back and appended
        /// as a Line.
        /// </summary>
        private static void AddLineData(ref zDL_3DLine vobjLine, ref zDL_3DPoint vobjInsVector,
            ref zDLAffine3D vobjAffine3D_Face, ref List<SteelFrame.DrawingDocument.DocumentEnums.DataType> rcolDataType, ref List<Object> rcolData)
        {
            zDL_3DLine objLine2 = new zDL_3DLine(ref vobjLine);
            objLine2.Transform_Affine3D(ref vobjAffine3D_Face);

            // objLine3 runs from the origin to vobjInsVector*100, and both ends go through the
            // face matrix. The translation therefore cancels in LineUnit, and objUnit is the
            // insertion direction in face coordinates.
            zDL_3DLine objLine3 = new zDL_3DLine();
            objLine3.Pe.X = vobjInsVector.X * 100; objLine3.Pe.Y = vobjInsVector.Y * 100; objLine3.Pe.Z = vobjInsVector.Z * 100;
            objLine3.Transform_Affine3D(ref vobjAffine3D_Face);
            zDL_3DPoint objUnit = default(zDL_3DPoint);
            Geometry3D.Vector.LineUnit(ref objLine3.Ps, ref objLine3.Pe, ref objUnit);

            zDL_3DLine objLine4 = new zDL_3DLine();
            zDL_3DLine tmpLine = new zDL_3DLine();
            tmpLine.Ps = objLine2.Ps;
            tmpLine.Pe.X = tmpLine.Ps.X + objUnit.X * 100;
            tmpLine.Pe.Y = tmpLine.Ps.Y + objUnit.Y * 100;
            tmpLine.Pe.Z = tmpLine.Ps.Z + objUnit.Z * 100;
            // Each end is cast 100 units along objUnit, and the line through it is crossed with Z
            // = 0. For example, an end at (5,0,3) with objUnit (0,0,-1) lands on (5,0,0).
            Geometry3D.Cross.LineToPlaneZ(ref tmpLine.Ps, ref tmpLine.Pe, 0, ref objLine4.Ps);
            tmpLine.Ps = objLine2.Pe;
            tmpLine.Pe.X = tmpLine.Ps.X + objUnit.X * 100;
            tmpLine.Pe.Y = tmpLine.Ps.Y + objUnit.Y * 100;
            tmpLine.Pe.Z = tmpLine.Ps.Z + objUnit.Z * 100;
            Geometry3D.Cross.LineToPlaneZ(ref tmpLine.Ps, ref tmpLine.Pe, 0, ref objLine4.Pe);
            objLine4.Transform_Affine3DInverse(ref vobjAffine3D_Face);
            rcolDataType.Add(SteelFrame.DrawingDocument.DocumentEnums.DataType.Line);
            rcolData.Add(objLine4);
        }
        /// <summary>
        /// Projects a world-space arc onto the face along its own Vector. An arc whose Vector is at
        /// ±90° to the face XY plane stays an Arc; any other arc becomes an EllipseArc.
        /// </summary>
        private static void AddArcData(ref Arc3D vobjArc, ref zDLAffine3D vobjAffine3D_Face, ref List<SteelFrame.DrawingDocument.DocumentEnums.DataType> rcolDataType, ref List<Object> rcolData)
        {
            Arc3D objArc = new Arc3D(ref vobjArc);
            objArc.Transform_Affine3D(ref vobjAffine3D_Face);

            // 垂直状態をチェック
            Double dblAngle = Geometry3D.Angle.PlaneXY_Z(ref objArc.Vector);
            // Math.Abs lets both 90 and -90 pass. Such an arc only has Pc flattened to Z = 0, plus
            // Ps and Pe when it is not a full circle.
            if (zDLCAD.Comp.DEG(Math.Abs(dblAngle), 90) == true)
            {
                objArc.Pc.Z = 0;
                if (objArc.IsCircle() == false)
                {
                    objArc.Ps.Z = 0;
                    objArc.Pe.Z = 0;
                }
                objArc.Transform_Affine3DInverse(ref vobjAffine3D_Face);
                rcolDataType.Add(SteelFrame.DrawingDocument.DocumentEnums.DataType.Arc);
                rcolData.Add(objArc);
                return;
            }

            // objAffine3D is a frame on the arc's Pc and Vector, built with the same move and
            // rotate steps as the hole frame, then inverted.
            zDLAffine3D objAffine3D = new zDLAffine3D();
            zDL_3DLine objLine = new zDL_3DLine();
            objLine.Ps = objArc.Pc;
            objLine.Pe.X = objLine.Ps.X + objArc.Vector.X * 100;
            objLine.Pe.Y = objLine.Ps.Y + objArc.Vector.Y * 100;
            objLine.Pe.Z = objLine.Ps.Z + objArc.Vector.Z * 100;
            objAffine3D.Move_Minus(ref objLine.Ps);
            zDL_Line tmpLine = new zDL_Line();
            tmpLine.Ps.X = objLine.Ps.X; tmpLine.Ps.Y = objLine.Ps.Y;
            tmpLine.Pe.X = objLine.Pe.X; tmpLine.Pe.Y = objLine.Pe.Y;
            dblAngle = zDLCAD.Angle.Line(ref tmpLine.Ps, ref tmpLine.Pe);
            objAffine3D.RotateZ(-dblAngle);
            dblAngle = Geometry3D.Angle.PlaneXY_Z(ref objLine.Ps, ref objLine.Pe) - 90;
            objAffine3D.RotateY(dblAngle);
            // 求めた３次元行列を使い逆行列を求める
            objAffine3D.CreateInverseMatrix();

            // 中心
            zDL_3DLine objTmpLine = new zDL_3DLine();
            // Three lines parallel to the frame's Z pass through (0,0), (R,0) and (0,R). Mapped to
            // face coordinates and crossed with Z = 0, they give the ellipse's Pc, LPos and SPos.
            // With R = 11, the last two start 11 units out along the frame's X and Y.
            objTmpLine.Pe.Z = 100;
            zDL_3DLine objTmpLine2 = new zDL_3DLine(ref objTmpLine);
            objTmpLine2.Ps.X = objArc.R;
            objTmpLine2.Pe.X = objArc.R;
            zDL_3DLine objTmpLine3 = new zDL_3DLine(ref objTmpLine);
            objTmpLine3.Ps.Y = objArc.R;
            objTmpLine3.Pe.Y = objArc.R;
            objTmpLine.Transform_Affine3DInverse(ref objAffine3D);
            objTmpLine2.Transform_Affine3DInverse(ref objAffine3D);
            objTmpLine3.Transform_Affine3DInverse(ref objAffine3D);
            zDL_3DEllipseArc objEArc = new zDL_3DEllipseArc();
            Geometry3D.Cross.LineToPlaneZ(ref objTmpLine.Ps, ref objTmpLine.Pe, 0, ref objEArc.Pc);
            Geometry3D.Cross.LineToPlaneZ(ref objTmpLine2.Ps, ref objTmpLine2.Pe, 0, ref objEArc.LPos);
            Geometry3D.Cross.LineToPlaneZ(ref objTmpLine3.Ps, ref objTmpLine3.Pe, 0, ref objEArc.SPos);
            objEArc.Direction = objArc.Direction;

            // 円でない場合
            if (objArc.IsCircle() == false)
            {
                // For a partial arc, Ps and Pe are cast along the arc Vector onto Z = 0 in the
                // same way. A full circle leaves the ellipse's Ps and Pe unset.
                zDL_3DLine objTmpLine4 = new zDL_3DLine();
                objTmpLine4.Ps = objArc.Ps;
                objTmpLine4.Pe.X = objTmpLine4.Ps.X + objArc.Vector.X * 100;
                objTmpLine4.Pe.Y = objTmpLine4.Ps.Y + objArc.Vector.Y * 100;
                objTmpLine4.Pe.Z = objTmpLine4.Ps.Z + objArc.Vector.Z * 100;
                Geometry3D.Cross.LineToPlaneZ(ref objTmpLine4.Ps, ref objTmpLine4.Pe, 0, ref objEArc.Ps);
                objTmpLine4.Ps = objArc.Pe;
                objTmpLine4.Pe.X = objTmpLine4.Ps.X + objArc.Vector.X * 100;
                objTmpLine4.Pe.Y = objTmpLine4.Ps.Y + objArc.Vector.Y * 100;
                objTmpLine4.Pe.Z = objTmpLine4.Ps.Z + objArc.Vector.Z * 100;
                Geometry3D.Cross.LineToPlaneZ(ref objTmpLine4.Ps, ref objTmpLine4.Pe, 0, ref objEArc.Pe);
            }
            objEArc.Vector.X = 0; objEArc.Vector.Y = 0;
            // Vector Z keeps only the sign of the arc Vector's Z in face coordinates. A Z of
            // exactly 0 gives -1.
            if (objArc.Vector.Z > 0)
            {
                objEArc.Vector.Z = 1;
            }
            else
            {
                objEArc.Vector.Z = -1;
            }

            // 逆行列を使い平面から３次元へ変換
            objEArc.Transform_Affine3DInverse(ref vobjAffine3D_Face);
            rcolDataType.Add(SteelFrame.DrawingDocument.DocumentEnums.DataType.EllipseArc);
            rcolData.Add(objEArc);
        }
        /// <summary>
        /// Projects a world-space ellipse arc onto the face. Unlike AddArcData, it stores an
        /// EllipseArc in both cases.
        /// </summary>
        private static void AddEllipseArcData(ref zDL_3DEllipseArc vobjEArc, ref zDLAffine3D vobjAffine3D_Face, ref List<SteelFrame.DrawingDocument.DocumentEnums.DataType> rcolDataType, ref List<Object> rcolData)
        {
            zDL_3DEllipseArc objEArc = new zDL_3DEllipseArc(ref vobjEArc);
            objEArc.Transform_Affine3D(ref vobjAffine3D_Face);

            // 垂直状態をチェック
            Double dblAngle = Geometry3D.Angle.PlaneXY_Z(ref objEArc.Vector);
            // An ellipse whose Vector is at ±90° to the face XY plane only has Pc, LPos and SPos
            // set to Z = 0, plus Ps and Pe when it is not a full ellipse.
            if (zDLCAD.Comp.DEG(Math.Abs(dblAngle), 90) == true)
            {
                objEArc.Pc.Z = 0;
                objEArc.LPos.Z = 0;
                objEArc.SPos.Z = 0;
                if (objEArc.IsEllipse() == false)
                {
                    objEArc.Ps.Z = 0;
                    objEArc.Pe.Z = 0;
                }
            }
            else
            {
                // i keeps the XY heading of the ellipse Vector, because dblAngle is reused for the
                // Y turn and the heading is needed again when the matrix is rebuilt.
                Double i = 0;
                zDL_3DPoint objCenterPos = objEArc.Pc;
                zDLAffine3D objAffine3D = new zDLAffine3D();
                zDL_3DLine objLine = new zDL_3DLine();
                objLine.Ps = objCenterPos;
                objLine.Pe.X = objLine.Ps.X + objEArc.Vector.X * 100;
                objLine.Pe.Y = objLine.Ps.Y + objEArc.Vector.Y * 100;
                objLine.Pe.Z = objLine.Ps.Z + objEArc.Vector.Z * 100;
                objAffine3D.Move_Minus(ref objLine.Ps);
                zDL_Line tmpLine = new zDL_Line();
                tmpLine.Ps.X = objLine.Ps.X; tmpLine.Ps.Y = objLine.Ps.Y;
                tmpLine.Pe.X = objLine.Pe.X; tmpLine.Pe.Y = objLine.Pe.Y;
                i = zDLCAD.Angle.Line(ref tmpLine.Ps, ref tmpLine.Pe);
                objAffine3D.RotateZ(-i);
                dblAngle = Geometry3D.Angle.PlaneXY_Z(ref objLine.Ps, ref objLine.Pe) - 90;
                objAffine3D.RotateY(dblAngle);
                // 平面を基準へ移動
                objEArc.Transform_Affine3D(ref objAffine3D);

                // Z is zeroed for all points while they are in the ellipse's own frame.
                objEArc.Pc.Z = 0;
                objEArc.LPos.Z = 0; objEArc.SPos.Z = 0;
                if (objEArc.IsEllipse() == false)
                {
                    objEArc.Ps.Z = 0;
                    objEArc.Pe.Z = 0;
                }
                // Reset discards the frame. The new matrix only turns by the saved heading i and
                // then moves by objCenterPos, so the frame's Y turn is not applied back.
                objAffine3D.Reset();
                objAffine3D.RotateZ(i);
                objAffine3D.Move(ref objCenterPos);

                objEArc.Transform_Affine3D(ref objAffine3D);
            }

            // 逆行列を使い平面から３次元へ変換
            objEArc.Transform_Affine3DInverse(ref vobjAffine3D_Face);
            rcolDataType.Add(SteelFrame.DrawingDocument.DocumentEnums.DataType.EllipseArc);
            rcolData.Add(objEArc);
        }
        /// <summary>
        /// 材料のように実質的に無厚みの部材に対する形状ＣＡＤ出力
        /// </summary>
        /// <param name="vobjMaterialParts"></param>
        /// <param name="vobjSFDLiner"></param>
        /// <param name="vdblAngle"></param>
        /// <param name="rcolFData"></param>
        /// <param name="rcolBData"></param>
        public static void MakeMaterialHole3D_List(zLNSFDLiner.Types.MaterialParts vobjMaterialParts, zLNSFDLiner vobjSFDLiner, Double vdblAngle,
            out List<zLNMatDetail3D.Definitions.PosGroup3D> rcolFData, out List<zLNMatDetail3D.Definitions.PosGroup3D> rcolBData)
        {
            // Looks up the material by BzMatID through vobjSFDLiner and delegates to the overload
            // that takes the material. Because rcolFData and rcolBData are out arguments of that
            // call, the overload must assign both.
            SteelFrame.BarModel.BarTypes.Material objMat;
            if (vobjSFDLiner.Get_BzMaterial(vobjMaterialParts.BzMatID, out objMat) == true)
            {
                rcolFData = new List<zLNMatDetail3D.Definitions.PosGroup3D>();
                rcolBData = new List<zLNMatDetail3D.Definitions.PosGroup3D>();
            }
            MakeMaterialHole3D_List(vobjMaterialParts, objMat, vdblAngle, out rcolFData, out rcolBData);
        }
    }
}
