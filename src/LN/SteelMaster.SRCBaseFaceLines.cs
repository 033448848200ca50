/*
 * Builds plan-view line geometry for an SRC column base. One routine draws the base plate's four
 * edges after turning the plate by a quarter-turn multiple and shifting it. Another turns each
 * listed material face into a line set in by that material's edge distances, snaps those lines
 * onto their shared bounding box according to each material's cut detail, writes them with
 * connecting segments into the detail's Info_BaseLine list, and then merges straight runs in that
 * list. Both line builders add to Info_BaseLine rather than replacing it. The face builder expects
 * Info_Face, Info_Rect and SubInfo to be filled and its side index ranges to follow Info_Face
 * order, while a separate routine places each sub-material around the first one and returns the
 * members grouped and ordered by side, with each group's index range.
 */
using System;
using System.Collections.Generic;
using Geometry;
using SteelFrame;
using zDLCAD = Geometry.zDLCAD;

namespace LN
{
    public partial class SteelMaster
    {
        #region ** 表示計算 **
        #region Private

        #region 平シアジベルの計算
        /// <summary>
        /// 図心位置からの座標を求める
        /// </summary>
        static void AddBaseOutline(ref Models.SRCColumn column, ref Models.Base basePlate, ref Models.SRCColumn_Dt detail)
        {
            // Corner points of the base plate, named for left/right and up/down before rotation;
            // they are built around the origin and only shifted by Alignment after the rotation
            // step.
            zDL_Point L_BL_LU;
            zDL_Point L_BL_RU;
            zDL_Point L_BL_LD;
            zDL_Point L_BL_RD;
            //
            L_BL_LU = new zDL_Point();
            L_BL_RU = new zDL_Point();
            L_BL_LD = new zDL_Point();
            L_BL_RD = new zDL_Point();

            //補助線初期化
            L_BL_LU.X = -basePlate.Size.X * 0.50D;
            // Each corner sits half the plate size from the centre: a 400 by 300 plate gives
            // corners at (±200, ±150).
            L_BL_LU.Y = basePlate.Size.Y * 0.50D;
            L_BL_RU.X = basePlate.Size.X * 0.50D;
            L_BL_RU.Y = basePlate.Size.Y * 0.50D;
            L_BL_LD.X = -basePlate.Size.X * 0.50D;
            L_BL_LD.Y = -basePlate.Size.Y * 0.50D;
            L_BL_RD.X = basePlate.Size.X * 0.50D;
            L_BL_RD.Y = -basePlate.Size.Y * 0.50D;

            //回転はじめ
            double dblAngle = 0;
            // RotFlg maps to a quarter-turn angle in degrees; any value outside the four listed
            // cases leaves dblAngle at 0, so the plate is drawn unrotated.
            switch (basePlate.RotFlg)
            {
                case Enums.Base.RotFlg.Ang90:
                    dblAngle = 90;

                    break;
                case Enums.Base.RotFlg.Ang180:
                    dblAngle = 180;

                    break;
                case Enums.Base.RotFlg.Ang270:
                    dblAngle = 270;

                    break;
                case Enums.Base.RotFlg.Ang0:
                    dblAngle = 0;
                    break;
                default:
                    break;
            }

            // A zero angle skips the rotation calls; otherwise all four corners are turned by the
            // same angle so the rectangle stays closed.
            if (dblAngle != 0)
            {
                zDLCAD.Rotate.PointZero(dblAngle, ref L_BL_LU);
                zDLCAD.Rotate.PointZero(dblAngle, ref L_BL_RU);
                zDLCAD.Rotate.PointZero(dblAngle, ref L_BL_LD);
                zDLCAD.Rotate.PointZero(dblAngle, ref L_BL_RD);
            }

            //平行移動処理はじめ
            L_BL_LU.X = L_BL_LU.X + basePlate.Alignment.X;
            // Alignment is added after rotation, so it shifts the finished rectangle without being
            // turned itself.
            L_BL_LU.Y = L_BL_LU.Y + basePlate.Alignment.Y;
            L_BL_RU.X = L_BL_RU.X + basePlate.Alignment.X;
            L_BL_RU.Y = L_BL_RU.Y + basePlate.Alignment.Y;
            L_BL_LD.X = L_BL_LD.X + basePlate.Alignment.X;
            L_BL_LD.Y = L_BL_LD.Y + basePlate.Alignment.Y;
            L_BL_RD.X = L_BL_RD.X + basePlate.Alignment.X;
            L_BL_RD.Y = L_BL_RD.Y + basePlate.Alignment.Y;

            // The edges form one connected loop, top edge right to left, then the left, bottom and
            // right sides, each starting where the previous one ended; unrotated this runs
            // counterclockwise.
            detail.Info_BaseLine.Add(new zDL_Line(L_BL_RU, L_BL_LU));
            detail.Info_BaseLine.Add(new zDL_Line(L_BL_LU, L_BL_LD));
            detail.Info_BaseLine.Add(new zDL_Line(L_BL_LD, L_BL_RD));
            detail.Info_BaseLine.Add(new zDL_Line(L_BL_RD, L_BL_RU));
        }
        #endregion

        #region 腹板算出
        /// <summary>
        /// 腹板の面の線（材料番号・面番号と始終点）
        /// </summary>
        private class MaterialFaceLine : zDL_Line
        {
            /// <summary>
            /// Index of the material rectangle the line came from, which is also the SubInfo index;
            /// lines with material 0 are treated differently in the cut, shape and connector steps
            /// below.
            /// </summary>
            public int intMatNo;
            /// <summary>
            /// Face number copied from Info_Face: 2 and 4 build the line from one outline edge, and
            /// 1 or any other value builds it across two edges.
            /// </summary>
            public int intFaceNo;
        }

        /// <summary>
        /// Boxを含む腹板の線算出(図心からの座標)
        /// </summary>
        static void BuildFaceLines(ref Models.SRCColumn_Dt outpBaseCs, int vintHFirst, int vintHSecond, int vintWFirst, int vintWSecond, int vintHFirst_1, int vintHSecond_1, int vintHFirst_3, int vintHSecond_3)
        {
            // Turns each Info_Face entry into one MaterialFaceLine, in Info_Face order, so the
            // side index ranges passed in are positions in that same order. The lines are then
            // fitted to their common bounding box and written, with connecting segments, into
            // Info_BaseLine.
            Models.SRCDtInfo.Rect intMatRect = new Models.SRCDtInfo.Rect();
            Models.SRCColumnSubInfoOne intMatInfo;
            //
            List<MaterialFaceLine> alLine = new List<MaterialFaceLine>();

            for (int i = 0; i < outpBaseCs.Info_Face.Count; i++)
            {
                MaterialFaceLine addLine = new MaterialFaceLine();
                intMatRect = new Models.SRCDtInfo.Rect();
                // Each face points at a rectangle through its intIndex, and that rectangle's own
                // intIndex picks the SubInfo entry that supplies EdgeW and EdgeF.
                intMatRect = outpBaseCs.Info_Rect[outpBaseCs.Info_Face[i].intIndex];
                intMatInfo = new Models.SRCColumnSubInfoOne();
                intMatInfo = outpBaseCs.SubInfo[intMatRect.intIndex];
                //部材番号セット
                addLine.intMatNo = intMatRect.intIndex;
                addLine.intFaceNo = outpBaseCs.Info_Face[i].intFaceNo;


                // Right and left faces take a single outline edge of the rectangle and build the
                // whole face line from it.
                if (outpBaseCs.Info_Face[i].intFaceNo == 2 || outpBaseCs.Info_Face[i].intFaceNo == 4)	//右か左
                {
                    //部材の外形線
                    zDL_Line TempKO = new zDL_Line();
                    if (outpBaseCs.Info_Face[i].intFaceNo == 2)	//右
                    {
                        // Right uses corners 0 to 3 and left uses corners 2 to 1, so the two faces
                        // walk their edges in opposite directions.
                        TempKO.Ps = intMatRect.RectPos[0];
                        TempKO.Pe = intMatRect.RectPos[3];
                    }
                    else//左
                    {
                        TempKO.Ps = intMatRect.RectPos[2];
                        TempKO.Pe = intMatRect.RectPos[1];
                    }

                    //端距離
                    //外形線との交点
                    zDL_Line TempKPts = new zDL_Line();
                    // PointOnLineH is given -EdgeW once from Ps toward Pe and once from Pe toward
                    // Ps, treating both ends alike. Offset.Line then moves the resulting line
                    // sideways by EdgeF, giving a line set in from the outline by the two edge
                    // distances.
                    zDLCAD.Move.PointOnLineH(-intMatInfo.EdgeW, ref TempKO.Ps, ref TempKO.Pe, ref TempKPts.Ps);
                    zDLCAD.Move.PointOnLineH(-intMatInfo.EdgeW, ref TempKO.Pe, ref TempKO.Ps, ref TempKPts.Pe);
                    //距離を求める
                    zDL_Line TempKPte = new zDL_Line();
                    zDLCAD.Offset.Line(intMatInfo.EdgeF, ref TempKPts.Ps, ref TempKPts.Pe, ref TempKPte);
                    // The offset line's ends are swapped when stored, so the face line runs
                    // opposite to the outline edge it came from.
                    addLine.Ps = TempKPte.Pe;
                    addLine.Pe = TempKPte.Ps;

                }
                else//上か下
                {
                    //部材の外形線
                    zDL_Line TempKO = new zDL_Line();
                    // Top and bottom faces use two outline edges: the start point comes from one
                    // edge and the end point from the opposite edge, so the line spans across the
                    // rectangle. Any face number other than 1, 2 or 4 is handled here as bottom.
                    if (outpBaseCs.Info_Face[i].intFaceNo == 1)	//上
                    {
                        TempKO.Ps = intMatRect.RectPos[2];
                        TempKO.Pe = intMatRect.RectPos[1];
                    }
                    else//下
                    {
                        TempKO.Ps = intMatRect.RectPos[0];
                        TempKO.Pe = intMatRect.RectPos[3];
                    }

                    //端距離
                    //外形線との交点
                    zDL_Line TempKPts = new zDL_Line();
                    zDLCAD.Move.PointOnLineH(-intMatInfo.EdgeW, ref TempKO.Ps, ref TempKO.Pe, ref TempKPts.Ps);
                    zDLCAD.Move.PointOnLineH(-intMatInfo.EdgeW, ref TempKO.Pe, ref TempKO.Ps, ref TempKPts.Pe);
                    //距離を求める
                    zDL_Line TempKPte = new zDL_Line();
                    zDLCAD.Offset.Line(intMatInfo.EdgeF, ref TempKPts.Ps, ref TempKPts.Pe, ref TempKPte);
                    // Only the start of this offset line is kept; the end comes from the second
                    // edge below.
                    addLine.Ps = TempKPte.Ps;

                    //部材の外形線
                    TempKO = new zDL_Line();
                    // The second edge pairs the corners the other way round: 0 to 3 for the top
                    // face and 2 to 1 for the bottom face.
                    if (outpBaseCs.Info_Face[i].intFaceNo == 1)	//上
                    {
                        TempKO.Ps = intMatRect.RectPos[0];
                        TempKO.Pe = intMatRect.RectPos[3];
                    }
                    else//下
                    {
                        TempKO.Ps = intMatRect.RectPos[2];
                        TempKO.Pe = intMatRect.RectPos[1];
                    }

                    //端距離
                    //外形線との交点
                    TempKPts = new zDL_Line();
                    zDLCAD.Move.PointOnLineH(-intMatInfo.EdgeW, ref TempKO.Ps, ref TempKO.Pe, ref TempKPts.Ps);
                    zDLCAD.Move.PointOnLineH(-intMatInfo.EdgeW, ref TempKO.Pe, ref TempKO.Ps, ref TempKPts.Pe);
                    //距離を求める
                    TempKPte = new zDL_Line();
                    zDLCAD.Offset.Line(intMatInfo.EdgeF, ref TempKPts.Ps, ref TempKPts.Pe, ref TempKPte);
                    // The end point comes from the second edge's offset line, completing a line
                    // from one side of the rectangle to the other.
                    addLine.Pe = TempKPte.Pe;
                }

                alLine.Add(addLine);
            }


            // BLPointMax and BLPointMin collect the bounding box of all face-line ends, but
            // opposite to their names: BLPointMax ends holding the smallest X and Y, and
            // BLPointMin the largest.
            zDL_Point BLPointMax = new zDL_Point();
            zDL_Point BLPointMin = new zDL_Point();
            zDL_Point BLPoint = new zDL_Point();
            zDL_Line BLPLine = new zDL_Line();
            // With no lines the box collapses to the origin; otherwise each extreme starts at the
            // opposite limit, so the first endpoint replaces it.
            if (alLine.Count == 0)
            {
                BLPointMax.X = 0;
                BLPointMax.Y = 0;
                BLPointMin.X = 0;
                BLPointMin.Y = 0;
            }
            else
            {
                BLPointMax.X = double.MaxValue;
                BLPointMax.Y = double.MaxValue;
                BLPointMin.X = double.MinValue;
                BLPointMin.Y = double.MinValue;
            }

            //基線の最大と最小を求める
            for (int i = 0; i < alLine.Count; ++i)
            {

                // j = 1 checks Ps and j = 2 checks Pe. Example: ends (-100, 50) and (120, -80)
                // leave BLPointMax = (-100, -80) and BLPointMin = (120, 50).
                for (int j = 1; j <= 2; j++)
                {
                    if (j == 1)
                        BLPoint = alLine[i].Ps;
                    else
                        BLPoint = alLine[i].Pe;

                    if (BLPointMax.X > BLPoint.X)
                        BLPointMax.X = BLPoint.X;
                    if (BLPointMax.Y > BLPoint.Y)
                        BLPointMax.Y = BLPoint.Y;
                    if (BLPointMin.X < BLPoint.X)
                        BLPointMin.X = BLPoint.X;
                    if (BLPointMin.Y < BLPoint.Y)
                        BLPointMin.Y = BLPoint.Y;
                }
            }

            //必要な部材
            switch (outpBaseCs.SubInfo[0].MatInfo.Material.Shape)
            {

                // Only these two shapes of material 0 have their material-0 face lines pulled onto
                // the bottom edge of the bounding box; every other shape skips this step.
                case BarModel.BarEnums.Shape.WKikuGatAll:
                case BarModel.BarEnums.Shape.WKikuGatAll2:
                    //u端点調整
                    bool blnUpAlreply = false;
                    bool blnDownAlreply = false;
                    // A value of -1 means the face was not found. intmU, intmD and intmSa come
                    // from material-0 lines with face numbers 3, 4 and 1; if a face number
                    // repeats, the last match wins.
                    int intmU = -1;
                    int intmD = -1;
                    int intmSa = -1;
                    int intmR = -1;
                    int intmL = -1;
                    //添え板りんく情報
                    for (int i = 0; i < alLine.Count; i++)
                    {
                        if (alLine[i].intMatNo == 0)
                        {
                            if (alLine[i].intFaceNo == 3)
                                intmU = i;
                            else if (alLine[i].intFaceNo == 4)
                                intmD = i;
                            else if (alLine[i].intFaceNo == 1)
                                intmSa = i;
                        }
                    }
                    // Horizontal reference line at the smallest Y of the box, which BLPointMax
                    // holds, running from the smallest to the largest X.
                    BLPLine = new zDL_Line();
                    BLPLine.Ps.X = BLPointMax.X;
                    BLPLine.Ps.Y = BLPointMax.Y;
                    BLPLine.Pe.X = BLPointMin.X;
                    BLPLine.Pe.Y = BLPointMax.Y;

                    blnUpAlreply = false;
                    blnDownAlreply = false;
                    if (intmU != -1)
                    {
                        // The face-3 line keeps its start, and its end becomes the
                        // Cross.PointToLine result for that start on the reference line. If the
                        // cyclically next line is the face-4 line, that line's start takes the
                        // same point, and the flag stops it from being recomputed below.
                        zDLCAD.Cross.PointToLine(ref alLine[intmU].Ps, ref BLPLine.Ps, ref BLPLine.Pe, ref BLPoint);
                        alLine[intmU].Pe = BLPoint;
                        intmR = NextIndex(alLine.Count, intmU);
                        if (intmR == intmD)
                        {
                            blnUpAlreply = true;
                            alLine[intmR].Ps = BLPoint;
                        }
                    }

                    if (intmSa != -1)
                    {
                        // Mirror of the face-3 step: the face-1 line's start becomes the
                        // reference-line point for its end, and a face-4 line just before it takes
                        // that point as its end.
                        zDLCAD.Cross.PointToLine(ref alLine[intmSa].Pe, ref BLPLine.Ps, ref BLPLine.Pe, ref BLPoint);
                        alLine[intmSa].Ps = BLPoint;
                        intmL = PrevIndex(alLine.Count, intmSa);
                        if (intmL == intmD)
                        {
                            blnDownAlreply = true;
                            alLine[intmL].Pe = BLPoint;
                        }
                    }

                    // The face-4 line's ends go through Cross.PointToLine against the reference
                    // line only where the steps above have not already joined them to a neighbour.
                    if (intmD != -1)
                    {
                        if (blnUpAlreply != true)
                        {
                            zDLCAD.Cross.PointToLine(ref alLine[intmD].Ps, ref BLPLine.Ps, ref BLPLine.Pe, ref BLPoint);
                            alLine[intmD].Ps = BLPoint;
                        }
                        if (blnDownAlreply != true)
                        {
                            zDLCAD.Cross.PointToLine(ref alLine[intmD].Pe, ref BLPLine.Ps, ref BLPLine.Pe, ref BLPoint);
                            alLine[intmD].Pe = BLPoint;
                        }
                    }

                    break;
                default:
                    break;
            }

            //切欠きに合わせて外周の線を調整する
            for (int i = 0; i < alLine.Count; i++)
            {
                // Material-0 lines stay as they are; every other line may be snapped onto the
                // bounding box, depending on its own cut detail and its neighbours'. Neighbours
                // wrap around, so the first and last lines count as adjacent.
                int intMat = alLine[i].intMatNo;
                int intMatNext = 0;
                int intMatPrev = 0;

                if (intMat != 0)
                {
                    intMatNext = alLine[NextIndex(alLine.Count, i)].intMatNo;
                    intMatPrev = alLine[PrevIndex(alLine.Count, i)].intMatNo;

                    //どの面の線か
                    byte bytSide = 0;
                    bool blnLast = false;
                    bool blnFirst = false;
                    // The index ranges are tested in order, so an index inside two ranges takes
                    // the earlier side, and anything outside the first three ranges is side 4.
                    // blnFirst and blnLast mark the ends of that side's range.
                    if (i >= vintHFirst && i <= vintHSecond)
                    {
                        bytSide = 1;
                        if (i == vintHSecond)
                            blnLast = true;
                        if (i == vintHFirst)
                            blnFirst = true;
                    }
                    else if (i >= vintWFirst && i <= vintWSecond)
                    {
                        bytSide = 2;
                        if (i == vintWSecond)
                            blnLast = true;
                        if (i == vintWFirst)
                            blnFirst = true;
                    }
                    else if (i >= vintHFirst_1 && i <= vintHSecond_1)
                    {
                        bytSide = 3;
                        if (i == vintHSecond_1)
                            blnLast = true;
                        if (i == vintHFirst_1)
                            blnFirst = true;
                    }
                    else
                    {
                        bytSide = 4;
                        if (i == vintHSecond_3)
                            blnLast = true;
                        if (i == vintHFirst_3)
                            blnFirst = true;
                    }

                    bool blnCut = false;
                    bool blnCutR = false;
                    bool blnCutL = false;
                    // Cut_Dt decides which ends may move: None allows both, Left only the left,
                    // Right only the right, and Both neither; an unlisted value also leaves all
                    // three flags false.
                    switch (outpBaseCs.SubInfo[intMat].Cut_Dt)
                    {
                        case Enums.SRCBase.CutDetail.None:
                            blnCut = true;
                            blnCutR = true;
                            blnCutL = true;
                            break;
                        case Enums.SRCBase.CutDetail.Left:
                            blnCut = true;
                            blnCutR = false;
                            blnCutL = true;
                            break;
                        case Enums.SRCBase.CutDetail.Right:
                            blnCut = true;
                            blnCutR = true;
                            blnCutL = false;
                            break;
                        case Enums.SRCBase.CutDetail.Both:
                            blnCut = false;
                            blnCutR = false;
                            blnCutL = false;
                            break;
                        default:
                            break;
                    }

                    //隣の部材の切欠き
                    if (blnCutR && intMatNext != 0)
                    {
                        // A right-hand neighbour that is not material 0 and has a Right or Both
                        // cut detail cancels this line's right-end move. The left end is checked
                        // against the previous line in the same way with Left or Both.
                        switch (outpBaseCs.SubInfo[intMatNext].Cut_Dt)
                        {
                            case Enums.SRCBase.CutDetail.Right:
                            case Enums.SRCBase.CutDetail.Both:
                                blnCutR = false;
                                break;
                            default:
                                break;
                        }
                    }

                    if (blnCutL && intMatPrev != 0)
                    {
                        switch (outpBaseCs.SubInfo[intMatPrev].Cut_Dt)
                        {
                            case Enums.SRCBase.CutDetail.Left:
                            case Enums.SRCBase.CutDetail.Both:
                                blnCutL = false;
                                break;
                            default:
                                break;
                        }
                    }

                    // If both ends were cancelled the line is not moved; if only one end is still
                    // allowed, the whole line still snaps to its side.
                    if (!blnCutR && !blnCutL)
                        blnCut = false;

                    if (blnCut)
                    {
                        // Each side puts both ends on one box edge and stretches an allowed end to
                        // the box corner only at the first or last line of that side. Side 1 lies
                        // on the largest Y running toward the smallest X, side 2 on the smallest X
                        // running down, side 3 on the smallest Y running toward larger X, and side
                        // 4 on the largest X running up, so the sides follow each other
                        // counterclockwise. With the box above, the last side-1 line allowed to
                        // cut on the right ends at (-100, 50).
                        if (bytSide == 1)
                        {
                            alLine[i].Ps.Y = BLPointMin.Y;
                            alLine[i].Pe.Y = BLPointMin.Y;
                            if (blnLast && blnCutR)
                                alLine[i].Pe.X = BLPointMax.X;
                            if (blnFirst && blnCutL)
                                alLine[i].Ps.X = BLPointMin.X;
                        }
                        else if (bytSide == 2)
                        {
                            alLine[i].Ps.X = BLPointMax.X;
                            alLine[i].Pe.X = BLPointMax.X;
                            if (blnLast && blnCutR)
                                alLine[i].Pe.Y = BLPointMax.Y;
                            if (blnFirst && blnCutL)
                                alLine[i].Ps.Y = BLPointMin.Y;
                        }
                        else if (bytSide == 3)
                        {
                            alLine[i].Ps.Y = BLPointMax.Y;
                            alLine[i].Pe.Y = BLPointMax.Y;
                            if (blnLast && blnCutR)
                                alLine[i].Pe.X = BLPointMin.X;
                            if (blnFirst && blnCutL)
                                alLine[i].Ps.X = BLPointMax.X;
                        }
                        else
                        {
                            alLine[i].Ps.X = BLPointMin.X;
                            alLine[i].Pe.X = BLPointMin.X;
                            if (blnLast && blnCutR)
                                alLine[i].Pe.Y = BLPointMin.Y;
                            if (blnFirst && blnCutL)
                                alLine[i].Ps.Y = BLPointMax.Y;
                        }
                    }
                }
            }

            int intNo;
            int intNoR;
            int intNoS;

            //補助線で調整する部材
            for (int i = 0; i < alLine.Count; i++)
            {
                // Each face line is written in order. When it or the next line (wrapping to the
                // first) belongs to a material other than 0, a segment from its end to the next
                // line's start is added; two consecutive material-0 lines get no connector.
                intNo = alLine[i].intMatNo;
                intNoR = NextIndex(alLine.Count, i);
                intNoS = alLine[intNoR].intMatNo;
                bool blnCutCheck = false;

                if (intNo == 0 && intNoS == 0)
                {
                    blnCutCheck = false;
                }
                else
                {
                    blnCutCheck = true;
                }

                outpBaseCs.Info_BaseLine.Add(alLine[i]);
                if (blnCutCheck)
                {
                    outpBaseCs.Info_BaseLine.Add(new zDL_Line(ref alLine[i].Pe, ref alLine[intNoR].Ps));
                }
            }
            // Merging runs over the whole Info_BaseLine list, including any lines it held before
            // this call.
            MergeCollinearBaseLines(ref outpBaseCs);

        }

        /// <summary>
        /// Joins consecutive lines whose end and start match within 0.001 and whose angles agree
        /// within 0.01 per Comp.DEG, then checks the wrap from the last line to the first. The list
        /// is rebuilt from new copies of the lines. Example: (0,0)-(10,0) followed by (10,0)-(25,0)
        /// becomes (0,0)-(25,0).
        /// </summary>
        private static void MergeCollinearBaseLines(ref Models.SRCColumn_Dt inoutpBaseCs)
        {
            // Zero or one line has nothing to merge.
            if (inoutpBaseCs.Info_BaseLine.Count <= 1)
                return;
            List<zDL_Line> clsLineTemp = new List<zDL_Line>();
            for (int i = 0; i < inoutpBaseCs.Info_BaseLine.Count; i++)
            {
                clsLineTemp.Add(new zDL_Line(inoutpBaseCs.Info_BaseLine[i]));
            }
            inoutpBaseCs.Info_BaseLine = new List<zDL_Line>();
            //
            inoutpBaseCs.Info_BaseLine.Add(new zDL_Line(clsLineTemp[0]));
            for (int i = 1; i < clsLineTemp.Count; i++)
            {
                // Each incoming line is compared only with the last kept line, so a run of many
                // collinear pieces folds into one line step by step.
                zDL_Line KindLine = inoutpBaseCs.Info_BaseLine[inoutpBaseCs.Info_BaseLine.Count - 1];
                zDL_Line SecondaryLine = new zDL_Line(clsLineTemp[i]);
                double KindAngle = zDLCAD.Angle.Line(ref KindLine.Ps, ref KindLine.Pe);
                double SecondaryAngle = zDLCAD.Angle.Line(ref SecondaryLine.Ps, ref SecondaryLine.Pe);
                if (zDL_Point.Comp(ref KindLine.Pe, ref SecondaryLine.Ps, 0.001) && zDLCAD.Comp.DEG(KindAngle, SecondaryAngle, 0.01))
                {
                    // Extending in place keeps the kept line's start and takes the incoming line's
                    // end.
                    inoutpBaseCs.Info_BaseLine[inoutpBaseCs.Info_BaseLine.Count - 1].Pe = SecondaryLine.Pe;
                }else
                {
                    inoutpBaseCs.Info_BaseLine.Add(SecondaryLine);
                }

            }
            //終わり始め
            if (inoutpBaseCs.Info_BaseLine.Count > 1)
            {
                // The list is treated as a closed loop: if the last line runs straight into the
                // first, the first line takes the last one's start and the last is removed. A
                // straight edge split across the loop's start therefore becomes one line.
                zDL_Line FirstLine = inoutpBaseCs.Info_BaseLine[0];
                zDL_Line EndLine = inoutpBaseCs.Info_BaseLine[inoutpBaseCs.Info_BaseLine.Count - 1];
                double FisrtAngle = zDLCAD.Angle.Line(ref FirstLine.Ps, ref FirstLine.Pe);
                double EndAngle = zDLCAD.Angle.Line(ref EndLine.Ps, ref EndLine.Pe);
                if (zDL_Point.Comp(ref EndLine.Pe, ref FirstLine.Ps, 0.001) && zDLCAD.Comp.DEG(EndAngle, FisrtAngle, 0.01))
                {
                    inoutpBaseCs.Info_BaseLine[0].Ps = EndLine.Ps;
                    inoutpBaseCs.Info_BaseLine.RemoveAt(inoutpBaseCs.Info_BaseLine.Count - 1);
                }
            }

        }

        /// <summary>
        /// Returns the index after inarrayNow in a cyclic list of inMaxCount items: with 5 items, 4
        /// wraps to 0 and 2 gives 3. inarrayNow must already be in range.
        /// </summary>
        private static int NextIndex(int inMaxCount, int inarrayNow)
        {
            if (inarrayNow == inMaxCount - 1)
                return 0;
            else
                return inarrayNow + 1;
        }

        /// <summary>
        /// Returns the index before inarrayNow, wrapping: with 5 items, 0 gives 4. A count of 0
        /// gives -1 for index 0.
        /// </summary>
        private static int PrevIndex(int inMaxCount, int inarrayNow)
        {
            if (inarrayNow == 0)
                return inMaxCount - 1;
            else
                return inarrayNow - 1;
        }

        #endregion

        #endregion

        #region Public

        #region HPosが0 BasePointが基点からHPos移動した点

        /// <summary>
        /// ＳＲＣを表示するための線狩り
        /// </summary>
        public static void SRC_Get_DrawLine
            (
            Enums.SRC.DisBasis venmHPosBasis,
            double vdblHPos, 
            List<Models.SRCColumnSubInfoOne> vcolInfoSub, 
            out List<Models.SRCDtInfo.Draw> rcolDrawInfo, 
            out List<int> rcolOrderList, 
            out int rintNoU_From, 
            out int rintNoU_To, 
            out int rintNoL_From, 
            out int rintNoL_To, 
            out int rintNoD_From, 
            out int rintNoD_To, 
            out int rintNoR_From, 
            out int rintNoR_To
            )
        {
            // Entry 0 of vcolInfoSub is the reference member: its lines are moved to the base
            // point, and each later entry is attached to one of its lines and gets move and
            // rotation data from SRC_RotMoveInfo. The attached members are then ordered by side,
            // and the out From/To pairs mark each side's run inside rcolOrderList.
            Models.SRCDtInfo.Line_Mat objCenterLine;
            Models.SRCDtInfo.Line_Mat objSRCLineinfo;
            Models.SRCDtInfo.Draw objToit = new Models.SRCDtInfo.Draw();
            zDL_Line IlnYuu = new zDL_Line();
            zDL_Line IlnKnEndLine = new zDL_Line();
            zDL_Point Ilpt;
            zDL_Point IlptMid = new zDL_Point();
            List<zDLSort<int, double>> sortListDownUp = new List<zDLSort<int, double>>();
            List<zDLSort<int, double>> sortListDown = new List<zDLSort<int, double>>();
            List<zDLSort<int, double>> sortListLeftRight = new List<zDLSort<int, double>>();
            List<zDLSort<int, double>> sortListRight = new List<zDLSort<int, double>>();

            bool blnLeft, blnRight, blnDownUp, blnDown;

            blnLeft = false;
            blnRight = false;
            blnDownUp = false;
            blnDown = false;

            zDL_Line IlnColumn = new zDL_Line();
            // IlnColumn2 and IlnColumn3 start as null and are assigned only for the four corner
            // flange positions below.
            zDL_Line IlnColumn2 = null;
            zDL_Line IlnColumn3 = null;
            Ilpt = new zDL_Point();
            Models.SRCColumnSubInfoOne ObjSubInfo;
            //
            rcolDrawInfo = new List<Models.SRCDtInfo.Draw>();
            rcolOrderList = new List<int>();

            // A From/To pair stays 0 when its side has no members; index 0 of the order list is
            // always the reference member.
            rintNoU_From = 0;
            rintNoU_To = 0;
            rintNoL_From = 0;
            rintNoL_To = 0;
            rintNoD_From = 0;
            rintNoD_To = 0;
            rintNoR_From = 0;
            rintNoR_To = 0;
            //インフォ作成
            SRC_Get_AllLine(ref vcolInfoSub[0].MatInfo_Rect, vcolInfoSub[0].ReverseFLG,
                vcolInfoSub[0].AngleFU, vcolInfoSub[0].AngleFD, vcolInfoSub[0].AngleW,
                out objCenterLine);

            // blnBox records whether the reference member is a Box, which changes the base-point
            // rule and which own line corner-positioned members use.
            bool blnBox = false;
            //基点　移動
            if (vcolInfoSub[0].MatInfo.Material.Shape == BarModel.BarEnums.Shape.Box)
            {
                // For a Box reference the shift is -vdblHPos along X, whatever venmHPosBasis says.
                Ilpt.X = -vdblHPos;
                Ilpt.Y = 0;
                blnBox = true;
            }
            else
            {
                // Other shapes shift along Y. FLG_UP uses the web basis end's X and its negated Y
                // plus vdblHPos, so Pe (0, 200) with vdblHPos 150 gives (0, -50). FLG_DN and HPos
                // both give (0, -vdblHPos), and any other basis leaves the point at the origin.
                if (venmHPosBasis == Enums.SRC.DisBasis.FLG_UP)
                {
                    Ilpt.X = objCenterLine.usrBasisWEB.Pe.X;
                    Ilpt.Y = -objCenterLine.usrBasisWEB.Pe.Y + vdblHPos;
                }
                else if (venmHPosBasis == Enums.SRC.DisBasis.FLG_DN)
                {
                    Ilpt.X = 0;
                    Ilpt.Y = 0 - vdblHPos;
                }
                else if (venmHPosBasis == Enums.SRC.DisBasis.HPos)
                {
                    Ilpt.X = 0;
                    Ilpt.Y = 0 - vdblHPos;
                }
            }
            //部材基線を移動
            Models.SRCDtInfo.Line_Mat.Move(ref Ilpt, ref objCenterLine);
            
            //基点部材登録
            objToit = new Models.SRCDtInfo.Draw();
            // Draw entry 0 gets a copy of the moved reference lines; objCenterLine itself is kept,
            // and every later member is measured from it.
            objToit.objSRCLineinfo = new Models.SRCDtInfo.Line_Mat(ref objCenterLine);
            rcolDrawInfo.Add(objToit);
            //基点部材移動終了

            //順番にやっていく
            for (int i = 1; i < vcolInfoSub.Count; i++)
            {
                // Each later member's own lines come from SRC_Get_AllLine, and its placement is
                // worked out only against the reference member, never against another sub-member.
                objToit = new Models.SRCDtInfo.Draw();
                ObjSubInfo = new Models.SRCColumnSubInfoOne();

                ObjSubInfo = vcolInfoSub[i];
                //部材を回転する
                SRC_Get_AllLine(ref ObjSubInfo.MatInfo_Rect, ObjSubInfo.ReverseFLG,
                    ObjSubInfo.AngleFU, ObjSubInfo.AngleFD, ObjSubInfo.AngleW,
                    out objSRCLineinfo);
                //部材登録
                objToit.objSRCLineinfo = new Models.SRCDtInfo.Line_Mat(ref objSRCLineinfo);
                //部材登録終わり

                //順序作り始め
                //順序
                blnLeft = false;
                // The four side flags are reset for each member, so it lands in at most one sort
                // list.
                blnRight = false;
                blnDownUp = false;
                blnDown = false;
                //移動対象の線
                IlnColumn = new zDL_Line();
                // IlnColumn is the reference member's line at the partner position. For FLG_UP,
                // WEB_LF, FLG_LUP and FLG_LDN its ends are swapped; the other positions use the
                // reference line object itself, and None leaves an empty line.
                switch (ObjSubInfo.InfoPartner.Pos)
                {
                    case Enums.SRC.MatPos.FLG_UP:
                        IlnColumn.Ps = objCenterLine.usrFLG_U.Pe;
                        IlnColumn.Pe = objCenterLine.usrFLG_U.Ps;
                        break;
                    case Enums.SRC.MatPos.FLG_DN:
                        IlnColumn = objCenterLine.usrFLG_D;
                        break;
                    case Enums.SRC.MatPos.WEB_LF:
                        IlnColumn.Ps = objCenterLine.usrWEB_L.Pe;
                        IlnColumn.Pe = objCenterLine.usrWEB_L.Ps;
                        break;
                    case Enums.SRC.MatPos.WEB_RG:
                        IlnColumn = objCenterLine.usrWEB_R;
                        break;
                    case Enums.SRC.MatPos.FLG_LUP:
                        IlnColumn.Ps = objCenterLine.usrFLG_LU.Pe;
                        IlnColumn.Pe = objCenterLine.usrFLG_LU.Ps;

                        // Upper corner positions also pass the reference upper-flange basis line
                        // as IlnColumn2; lower corners pass the lower one as IlnColumn3.
                        IlnColumn2 = objCenterLine.usrBasisFLG_U;
                        IlnColumn3 = null;
                        break;
                    case Enums.SRC.MatPos.FLG_RUP:
                        IlnColumn = objCenterLine.usrFLG_RU;

                        IlnColumn2 = objCenterLine.usrBasisFLG_U;
                        IlnColumn3 = null;
                        break;
                    case Enums.SRC.MatPos.FLG_LDN:
                        IlnColumn.Ps = objCenterLine.usrFLG_LD.Pe;
                        IlnColumn.Pe = objCenterLine.usrFLG_LD.Ps;

                        IlnColumn2 = null;
                        IlnColumn3 = objCenterLine.usrBasisFLG_D;
                        break;
                    case Enums.SRC.MatPos.FLG_RDN:
                        IlnColumn = objCenterLine.usrFLG_RD;
                        IlnColumn2 = null;
                        IlnColumn3 = objCenterLine.usrBasisFLG_D;
                        break;
                    case Enums.SRC.MatPos.None:

                        break;
                    default:
                        break;
                }

                //移動先の基線
                IlnKnEndLine = new zDL_Line();
                // IlnKnEndLine is the member's own line at MePos; its midpoint is handed to
                // SRC_RotMoveInfo as IlptMid.
                switch (ObjSubInfo.MePos)
                {
                    case Enums.SRC.MatPos.FLG_UP:
                        IlnKnEndLine = objSRCLineinfo.usrFLG_U;
                        break;
                    case Enums.SRC.MatPos.FLG_DN:
                        IlnKnEndLine = objSRCLineinfo.usrFLG_D;
                        break;
                    case Enums.SRC.MatPos.WEB_LF:
                        IlnKnEndLine = objSRCLineinfo.usrWEB_L;
                        break;
                    case Enums.SRC.MatPos.WEB_RG:
                        IlnKnEndLine = objSRCLineinfo.usrWEB_R;
                        break;
                    case Enums.SRC.MatPos.FLG_LUP:
                        // With a Box reference, a corner-flange member uses a line from its lower
                        // flange line's start to its upper flange line's end on that side, so the
                        // midpoint falls between the two flange lines.
                        if (blnBox)
                        {
                            IlnKnEndLine.Ps = objSRCLineinfo.usrFLG_LD.Ps;
                            IlnKnEndLine.Pe = objSRCLineinfo.usrFLG_LU.Pe;
                        }
                        else
                        {
                            IlnKnEndLine = objSRCLineinfo.usrFLG_LU;
                        }
                        break;
                    case Enums.SRC.MatPos.FLG_RUP:
                        //ボックスは基点座標を合わせる
                        if (blnBox)
                        {
                            IlnKnEndLine.Ps = objSRCLineinfo.usrFLG_RD.Ps;
                            IlnKnEndLine.Pe = objSRCLineinfo.usrFLG_RU.Pe;
                        }
                        else
                        {
                            IlnKnEndLine = objSRCLineinfo.usrFLG_RU;
                        }
                        break;
                    case Enums.SRC.MatPos.FLG_LDN:
                        //ボックスは基点座標を合わせる
                        if (blnBox)
                        {
                            IlnKnEndLine.Ps = objSRCLineinfo.usrFLG_LD.Ps;
                            IlnKnEndLine.Pe = objSRCLineinfo.usrFLG_LU.Pe;
                        }
                        else
                        {
                            IlnKnEndLine = objSRCLineinfo.usrFLG_LD;
                        }
                        break;
                    case Enums.SRC.MatPos.FLG_RDN:
                        //ボックスは基点座標を合わせる
                        if (blnBox)
                        {
                            IlnKnEndLine.Ps = objSRCLineinfo.usrFLG_RD.Ps;
                            IlnKnEndLine.Pe = objSRCLineinfo.usrFLG_RU.Pe;
                        }
                        else
                        {
                            IlnKnEndLine = objSRCLineinfo.usrFLG_RD;
                        }
                        break;
                    case Enums.SRC.MatPos.None:

                        break;
                    default:
                        break;
                }
                //パートナーの基線
                IlnYuu = new zDL_Line();
                // IlnYuu is the line along which the partner distance Dis is measured. Upper and
                // lower positions join a web basis end to a flange basis end chosen by DisBasis,
                // and left and right positions run along the web basis line, reversed for FLG_UP.
                // A DisBasis not listed for the position leaves IlnYuu empty.
                switch (ObjSubInfo.InfoPartner.Pos)
                {
                    case Enums.SRC.MatPos.FLG_UP:
                        blnDownUp = true;

                        switch (ObjSubInfo.InfoPartner.DisBasis)
                        {
                            case Enums.SRC.DisBasis.FLG_UP:
                                IlnYuu.Ps = objCenterLine.usrBasisWEB.Pe;
                                IlnYuu.Pe = objCenterLine.usrBasisFLG_U.Pe;
                                break;
                            case Enums.SRC.DisBasis.FLG_DN:
                                IlnYuu.Ps = objCenterLine.usrBasisWEB.Ps;
                                IlnYuu.Pe = objCenterLine.usrBasisFLG_D.Pe;
                                break;
                            default:
                                break;
                        }

                        break;
                    case Enums.SRC.MatPos.FLG_DN:
                        blnDown = true;
                        switch (ObjSubInfo.InfoPartner.DisBasis)
                        {
                            case Enums.SRC.DisBasis.FLG_UP:
                                IlnYuu.Ps = objCenterLine.usrBasisWEB.Pe;
                                IlnYuu.Pe = objCenterLine.usrBasisFLG_U.Pe;
                                break;
                            case Enums.SRC.DisBasis.FLG_DN:
                                IlnYuu.Ps = objCenterLine.usrBasisWEB.Ps;
                                IlnYuu.Pe = objCenterLine.usrBasisFLG_D.Pe;
                                break;
                            default:
                                break;
                        }


                        break;
                    case Enums.SRC.MatPos.WEB_LF:
                    case Enums.SRC.MatPos.FLG_LUP:
                    case Enums.SRC.MatPos.FLG_LDN:
                        blnLeft = true;

                        switch (ObjSubInfo.InfoPartner.DisBasis)
                        {
                            case Enums.SRC.DisBasis.FLG_UP:
                                IlnYuu.Ps = objCenterLine.usrBasisWEB.Pe;
                                IlnYuu.Pe = objCenterLine.usrBasisWEB.Ps;
                                break;
                            case Enums.SRC.DisBasis.FLG_DN:
                                IlnYuu.Ps = objCenterLine.usrBasisWEB.Ps;
                                IlnYuu.Pe = objCenterLine.usrBasisWEB.Pe;
                                break;
                            case Enums.SRC.DisBasis.HPos://ボックス柱専用
                                // HPos gives a fixed line from the origin 100 units along Y, so
                                // the distance is taken along the Y direction from the origin
                                // rather than along a member line.
                                IlnYuu.Ps = new zDL_Point();
                                IlnYuu.Pe = new zDL_Point();
                                IlnYuu.Pe.Y = 100;//xはそのまま
                                break;
                            default:
                                break;
                        }

                        break;
                    case Enums.SRC.MatPos.WEB_RG:
                    case Enums.SRC.MatPos.FLG_RUP:
                    case Enums.SRC.MatPos.FLG_RDN:
                        blnRight = true;


                        switch (ObjSubInfo.InfoPartner.DisBasis)
                        {
                            case Enums.SRC.DisBasis.FLG_UP:
                                IlnYuu.Ps = objCenterLine.usrBasisWEB.Pe;
                                IlnYuu.Pe = objCenterLine.usrBasisWEB.Ps;
                                break;
                            case Enums.SRC.DisBasis.FLG_DN:
                                IlnYuu.Ps = objCenterLine.usrBasisWEB.Ps;
                                IlnYuu.Pe = objCenterLine.usrBasisWEB.Pe;
                                break;
                            case Enums.SRC.DisBasis.HPos://ボックス柱専用
                                IlnYuu.Ps = new zDL_Point();
                                IlnYuu.Pe = new zDL_Point();
                                IlnYuu.Pe.Y = 100;
                                break;
                            default:
                                break;
                        }

                        break;
                    default:
                        break;
                }

                //↑それぞれの線を作る
                Ilpt = new zDL_Point();
                // Ilpt is the attachment point found from Dis along IlnYuu. Upper and lower
                // members are keyed by its X and left and right members by its Y; a member whose
                // partner position is None or unlisted joins no list, so it is in rcolDrawInfo but
                // not in rcolOrderList.
                zDLCAD.Move.PointOnLineH(ObjSubInfo.InfoPartner.Dis, ref IlnYuu.Ps, ref IlnYuu.Pe, ref Ilpt);

                if (blnDownUp)
                {
                    sortListDownUp.Add(new zDLSort<int, double>(i, Ilpt.X));
                }
                else if (blnDown)
                {
                    sortListDown.Add(new zDLSort<int, double>(i, Ilpt.X));
                }
                else if (blnLeft)
                {
                    sortListLeftRight.Add(new zDLSort<int, double>(i, Ilpt.Y));
                }
                else if (blnRight)
                {
                    sortListRight.Add(new zDLSort<int, double>(i, Ilpt.Y));
                }

                //移動
                //移動方向を決める        
                objToit.ConFace_Detail = ObjSubInfo.InfoPartner.Pos;

                // objBasePoint records Ilpt, and SRC_RotMoveInfo fills usrMove, dblRotAngle and
                // usrRotPos from the partner lines, the attachment point, AngleW and the own-line
                // midpoint.
                objToit.objBasePoint = Ilpt;
                objToit.MePosKind = ObjSubInfo.MePos;
                zDLCAD.MidPos.Line(ref IlnKnEndLine.Ps, ref IlnKnEndLine.Pe, ref IlptMid);
                SRC_RotMoveInfo(
                    ObjSubInfo.InfoPartner.Pos,
                    ref IlnColumn2, ref IlnColumn3,
                    ref IlnColumn, ref Ilpt, ObjSubInfo.AngleW, ref IlptMid,
                    ObjSubInfo.MePos,
                    out objToit.usrMove, out objToit.dblRotAngle, out objToit.usrRotPos);
                //順序終わり
                //登録終わり

                rcolDrawInfo.Add(objToit);

            }

            //順番並び終わり
            //順番検索
            sortListDownUp.Sort(); //基線の座標で並び替え、上部材
            // After sorting by the stored coordinate, upper members run by falling X, left by
            // falling Y, lower by rising X and right by rising Y. The order list therefore walks
            // around the reference member counterclockwise, starting from the upper right.
            sortListDownUp.Reverse(); //左側の順序に変える

            sortListLeftRight.Sort();//基線の座標で並び替え、左部材
            sortListLeftRight.Reverse();

            sortListDown.Sort();//基線の座標で並び替え、下部材
            sortListRight.Sort();//基線の座標で並び替え、右部材

            // Index 0, the reference member, always leads the order list.
            rcolOrderList.Add(0);
            //上登録
            for (int i = 0; i < sortListDownUp.Count; i++)
            {
                rcolOrderList.Add(sortListDownUp[i].Data);
            }

            if (sortListDownUp.Count > 0) 
            {
                // Each From/To pair is that side's slice of rcolOrderList. Example: 2 upper, 3
                // left, 0 lower and 1 right members give a list of 7, with U 1..2, L 3..5, D left
                // at 0..0 and R 6..6.
                rintNoU_From = 1;
                rintNoU_To = rcolOrderList.Count - 1;
            }

            //左部材登録
            for (int i = 0; i < sortListLeftRight.Count; i++)
            {
                rcolOrderList.Add(sortListLeftRight[i].Data);
            }

            if (sortListLeftRight.Count > 0)
            {
                // From is the list length minus the side's own count, which is the first index
                // this side's entries were written to.
                rintNoL_From = rcolOrderList.Count - sortListLeftRight.Count;
                rintNoL_To = rcolOrderList.Count - 1;
            }

            //下部材登録
            for (int i = 0; i < sortListDown.Count; i++)
            {
                rcolOrderList.Add(sortListDown[i].Data);
            }

            if (sortListDown.Count > 0)
            {
                rintNoD_From = rcolOrderList.Count - sortListDown.Count;
                rintNoD_To = rcolOrderList.Count - 1;
            }
            //最後に右部材の登録
            for (int i = 0; i < sortListRight.Count; i++)
            {
                rcolOrderList.Add(sortListRight[i].Data);
            }

            if (sortListRight.Count > 0)
            {
                rintNoR_From = rcolOrderList.Count - sortListRight.Count;
                rintNoR_To = rcolOrderList.Count - 1;
            }
            //順番検索終わり
        }
        #endregion
        #endregion
    }
    #endregion
}
