/*
 * Turns a plate's parts into 2D figures as seen on one of its faces, and derives from those
 * figures measurements for welding and cutting output. The Conv_FacePointFigure2D overloads all
 * call the full version, which walks every part and converts each outline figure, hole and inside
 * cutout through msubGetFacePoint2D at a face height chosen by mdblGet_FaceThick;
 * msubCopy_FigureInfo then carries the side data across. msubCalc_PartsThickLine builds a rotation
 * from one part's plane and converts that part through msubConvIndexFacePointFigure2D. It then
 * reads the leftmost and rightmost figures and their Combine entries, and trims two face lines to
 * the plate's extent. mmtdGet_ConvMaterialWeldGap separately turns the tilt between a part and a
 * side's plane vector into a shift scaled by the thickness.
 */
using System;
using System.Collections.Generic;
using Geometry;
using SteelFrame;

namespace LN
{
    #region SFDataLiner
    /// <summary>
    /// SFDataLiner用  SFを描画する
    /// </summary>
    public partial class zLNSFDLiner
    {
        public partial class Types
        {
            public partial class Plate : IDLCopy<Plate>
            {
                #region 溶接
                /// <summary>
                /// Returns the offset along a welded side caused by the side's plane being tilted
                /// against the part's face, computed as Thick times the tangent of the tilt beyond
                /// 90 degrees; every case that does not apply yields 0.0. Worked case: a plane
                /// vector 120 degrees from the part normal leaves a 30 degree tilt, so a 12 mm
                /// upper flange with a Right weld tip gets -12·tan30 ≈ -6.93.
                /// </summary>
                private double mmtdGet_ConvMaterialWeldGap(int vintPartsNo, Types.Figure2D_SideInfo vobjSideInfo)
                {
                    // Only the seven material flange and web kinds listed here can get a shift;
                    // every other plate kind returns 0.0 before any geometry is read.
                    if (Kind != Enums.PlateKind.Material_FlgUp &&
                        Kind != Enums.PlateKind.Material_FlgDn &&
                        Kind != Enums.PlateKind.Material_Web &&
                        Kind != Enums.PlateKind.Material_SpreadTrianglePL_Web &&
                        Kind != Enums.PlateKind.Material_SpreadDoublePL_FlgUp &&
                        Kind != Enums.PlateKind.Material_SpreadDoublePL_FlgDn &&
                        Kind != Enums.PlateKind.Material_SpreadDoublePL_Web)
                    {//材料フランジやウエブでなければ無条件に0mm
                        return 0.0;
                    }
                    // A missing side info gives no plane to measure against, so no shift.
                    if (vobjSideInfo == null) return 0.0;
                    if (zDL_3DPoint.Zero.Comp(ref vobjSideInfo.Plane_Vector)) return 0.0;//立ち上げ溶接ないので
                    // Sides tagged Index101 or Index102 stay unshifted whatever their angle.
                    if (vobjSideInfo.WeldBuiIndex == WeldCommon.WeldEnums.WeldBuiIndex.Index101 ||
                        vobjSideInfo.WeldBuiIndex == WeldCommon.WeldEnums.WeldBuiIndex.Index102)
                    {//箇所を避けられば回避出来る。ただ少量の重なりとすることで探しやすく。
                        return 0.0;
                    }
                    zDL_3DPoint normal = new zDL_3DPoint();
                    // Unit normal of the part's face from the plane through its first three 3D
                    // points, so the part needs at least three of them.
                    Geometry3D.Vector.NormalLineUnit(ref this.Parts[vintPartsNo].Pos3D[0],
                                                ref this.Parts[vintPartsNo].Pos3D[1],
                                                ref this.Parts[vintPartsNo].Pos3D[2], out normal);

                    // Angle in degrees between the face normal and the side plane vector. A right
                    // angle means the plane is square to the face, so nothing shifts; otherwise
                    // theta becomes the signed deviation from 90, e.g. 75 gives -15.
                    double theta = Geometry3D.Angle.Vector2(ref normal, ref vobjSideInfo.Plane_Vector);
                    if (zDLCAD.Comp.DEG(theta, 90.0)) return 0.0;
                    theta = theta - 90.0;

                    double shift = 0.0;

                    if (Kind == Enums.PlateKind.Material_FlgUp ||
                        Kind == Enums.PlateKind.Material_SpreadDoublePL_FlgUp)
                    {
                        // Upper flanges shift only for a Right weld tip, and the result is
                        // negated, so its sign is opposite to the lower flange case for the same
                        // tilt.
                        if (vobjSideInfo.WeldTip == Enums.Figure2DSideWeldTip.Right)
                        {
                            shift = -Thick * Math.Tan(zDLCAD.Conv.ToRAD(theta));
                        }
                    }
                    else if (Kind == Enums.PlateKind.Material_FlgDn ||
                        Kind == Enums.PlateKind.Material_SpreadDoublePL_FlgDn)
                    {
                        // Lower flanges shift only for a Back weld tip, with a positive sign; e.g.
                        // theta 30 and Thick 9 gives 9·tan30 ≈ 5.20.
                        if (vobjSideInfo.WeldTip == Enums.Figure2DSideWeldTip.Back)
                        {
                            shift = Thick * Math.Tan(zDLCAD.Conv.ToRAD(theta));
                        }
                    }
                    else if (Kind == Enums.PlateKind.Material_Web ||
                        Kind == Enums.PlateKind.Material_SpreadTrianglePL_Web ||
                        Kind == Enums.PlateKind.Material_SpreadDoublePL_Web)
                    {//それぞれに効果があるか不明
                        // For webs the result depends on where the thickness is measured from.
                        // Center splits it, so a 30 degree tilt on a 12 mm web gives 12·tan30·0.5
                        // ≈ 3.46. The result is never negative because the absolute tilt is used.
                        if (this.Basis == Enums.PlateBasis.Center)
                        {
                            shift = Thick * Math.Tan(zDLCAD.Conv.ToRAD(Math.Abs(theta)));
                            shift *= 0.5;
                        }
                        else if (this.Basis == Enums.PlateBasis.Top)
                        {
                            // Top-based webs shift only when theta is negative, and Bottom-based
                            // ones only when it is positive; the other direction leaves 0.0.
                            if (theta < 0.0) shift = Thick * Math.Tan(zDLCAD.Conv.ToRAD(Math.Abs(theta)));
                        }
                        else if (this.Basis == Enums.PlateBasis.Bottom)
                        {
                            if (theta > 0.0) shift = Thick * Math.Tan(zDLCAD.Conv.ToRAD(Math.Abs(theta)));
                        }
                    }

                    // Values within the comparison tolerance of zero are snapped to exactly 0.0,
                    // so a tiny tangent result comes back as an exact zero.
                    if (zDLCAD.Comp.Dbl(shift, 0.0)) shift = 0.0;
                    return shift;
                }
                #endregion
                #region 溶接・切断 ExporterImporterCAD
                /// <summary>
                /// ベクトルから基準までの位置を算出
                /// </summary>
                private static void msubConv_Vector2Pos(ref zDL_Point vusrVector,
                                                        ref zDL_Point rusrPos1,
                                                        ref zDL_Point rusrPos2)
                {//方向ベクトルデータから、延長線上にpos1pos2との交点に伸ばす。円以外は可能
                    // Moves one of the two points so that the segment between them follows
                    // vusrVector. Whether the vector lies within 90 degrees of pos1→pos2 decides
                    // which point is replaced: that point becomes the point PointToLine gives for
                    // the other point on a line through it along the vector. A vector square to
                    // pos1→pos2 leaves both points unchanged. Example: vector (1,0) against pos1
                    // (0,0) and pos2 (5,3) gives about 31 degrees, so pos1 is the one
                    // recalculated.
                    zDL_Point line_vector = new zDL_Point();
                    zDLCAD.Vector.Line(ref rusrPos1, ref rusrPos2, out line_vector);
                    double theta = zDLCAD.Angle.Vector2(ref vusrVector, ref line_vector);
                    if (zDLCAD.Comp.DEG(theta, 90.0)) return;
                    if (theta < 90.0)
                    {
                        // The line starts and ends at pos1 and is then stretched by the vector,
                        // giving a direction line through pos1; only pos1 is overwritten in this
                        // branch.
                        zDL_Line line = new zDL_Line(ref rusrPos1, ref rusrPos1);
                        line.Pe.Move(vusrVector.X, vusrVector.Y);
                        zDLCAD.Cross.PointToLine(ref rusrPos2, ref line.Ps, ref line.Pe, out rusrPos1);
                    }
                    else
                    {
                        // Mirror case for an obtuse angle: the direction line goes through pos2,
                        // and pos2 is the point replaced.
                        zDL_Line line = new zDL_Line(ref rusrPos2, ref rusrPos2);
                        line.Pe.Move(vusrVector.X, vusrVector.Y);
                        zDLCAD.Cross.PointToLine(ref rusrPos1, ref line.Ps, ref line.Pe, out rusrPos2);
                    }
                }
                /// <summary>
                /// プレート厚みの線分を返す 09/11/15
                /// </summary>
                /// <param name="vintPartsNo">パーツ番号</param>
                /// <param name="vblnCrossXY">XY垂直方向で取るか</param>
                /// <param name="robjLine1">線分1</param>
                /// <param name="robjLine2">線分2</param>
                /// <param name="rintPs_FigNo">図形番号1</param>
                /// <param name="rintPe_FigNo">図形番号2</param>
                /// <param name="rintPs_CombiNo">結合情報番号1</param>
                /// <param name="rintPe_CombiNo">結合情報番号2</param>
                private void msubCalc_PartsThickLine(int vintPartsNo, bool vblnCrossXY,
                                                     out zDL_Line robjLine1, out zDL_Line robjLine2,
                                                     out int rintPs_FigNo, out int rintPe_FigNo,
                                                     out int rintPs_CombiNo, out int rintPe_CombiNo)
                {
                    // Builds the two lines where the part's two faces cross the plane Z=0, finds
                    // the part's leftmost and rightmost figures along those lines and any Combine
                    // entries attached to them, then trims both lines to that span. Outputs start
                    // as null and -1, so the early return near the end leaves the lines null.
                    robjLine1 = null; robjLine2 = null;
                    rintPs_FigNo = -1; rintPe_FigNo = -1;
                    rintPs_CombiNo = -1; rintPe_CombiNo = -1;
                    zDL_3DPoint normal = new zDL_3DPoint();
                    // The same three-point unit normal as in the weld gap calculation drives every
                    // offset below.
                    Geometry3D.Vector.NormalLineUnit(ref this.Parts[vintPartsNo].Pos3D[0],
                                                ref this.Parts[vintPartsNo].Pos3D[1],
                                                ref this.Parts[vintPartsNo].Pos3D[2],
                                                out normal);

                    // Both face points start at the part's first 3D point and are pushed apart
                    // along the normal by Basis: Center splits Thick to both sides, Bottom moves
                    // only p[1] up, and Top moves only p[0] down.
                    zDL_3DPoint[] p = new zDL_3DPoint[]{this.Parts[vintPartsNo].Pos3D[0],
                                                        this.Parts[vintPartsNo].Pos3D[0]};
                    #region 関心線にて操作
                    switch (this.Basis)
                    {
                        case Enums.PlateBasis.Center:
                            p[0].X -= (this.Thick * 0.5) * normal.X;
                            p[0].Y -= (this.Thick * 0.5) * normal.Y;
                            p[0].Z -= (this.Thick * 0.5) * normal.Z;

                            p[1].X += (this.Thick * 0.5) * normal.X;
                            p[1].Y += (this.Thick * 0.5) * normal.Y;
                            p[1].Z += (this.Thick * 0.5) * normal.Z;
                            break;
                        case Enums.PlateBasis.Bottom:
                            p[1].X += (this.Thick) * normal.X;
                            p[1].Y += (this.Thick) * normal.Y;
                            p[1].Z += (this.Thick) * normal.Z;
                            break;
                        case Enums.PlateBasis.Top:
                            p[0].X -= (this.Thick) * normal.X;
                            p[0].Y -= (this.Thick) * normal.Y;
                            p[0].Z -= (this.Thick) * normal.Z;
                            break;
                    }
                    // A non-zero BasisShift moves both points together, down along the normal for
                    // Bottom and up for Top; Center ignores it, matching mdblGet_FaceThick.
                    // Example: Bottom with Thick 12 and BasisShift 3 puts the points at -3 and +9
                    // along the normal.
                    if (!zDLCAD.Comp.Dbl(this.BasisShift, 0.0))
                    {//高さを伸ばす
                        switch (this.Basis)
                        {
                            case Enums.PlateBasis.Bottom:
                                for (int di = 0; di < p.Length; di++)
                                {
                                    p[di].X -= this.BasisShift * normal.X;
                                    p[di].Y -= this.BasisShift * normal.Y;
                                    p[di].Z -= this.BasisShift * normal.Z;
                                }
                                break;
                            case Enums.PlateBasis.Top:
                                for (int di = 0; di < p.Length; di++)
                                {
                                    p[di].X += this.BasisShift * normal.X;
                                    p[di].Y += this.BasisShift * normal.Y;
                                    p[di].Z += this.BasisShift * normal.Z;
                                }
                                break;
                        }
                    }

                    #endregion
                    #region XY平面への配置
                    //線も渡す
                    zDL_Line[] l = new zDL_Line[p.Length];
                    double angle = 0.0;
                    zDL_3DPoint Orign = zDL_3DPoint.Zero;
                    // Plane Z=0, given by the origin and a downward normal; each face plane is cut
                    // with it to get one line per face.
                    zDL_3DPoint vector = new zDL_3DPoint(0, 0, -1);
                    zDL_3DLine xyLine = new zDL_3DLine();
                    for (int p_no = 0; p_no < p.Length; p_no++)
                    {
                        Geometry3D.Cross.PlaneToPlane(ref Orign, ref vector, ref p[p_no], ref normal, out xyLine);
                        l[p_no] = new zDL_Line();
                        // Dropping Z projects each intersection into 2D XY, so l[0] and l[1] are
                        // the two face traces on the ground plane.
                        Geometry3D.Conv.Point3DTo2D(ref xyLine.Ps, Geometry3D.enm.ConvPlane.XY, out l[p_no].Ps);
                        Geometry3D.Conv.Point3DTo2D(ref xyLine.Pe, Geometry3D.enm.ConvPlane.XY, out l[p_no].Pe);
                    }
                    // Direction of the first trace. Rotating by its negative lines the traces up
                    // with the X axis, so X values in the rotated frame measure positions along
                    // the trace.
                    angle = zDLCAD.Angle.Line(ref l[0].Ps, ref l[0].Pe);

                    zDLAffine3D aff = new zDLAffine3D();
                    aff.RotateZ(-angle);

                    // These start as reversed extremes so the first value found replaces them; if
                    // nothing sets them, the check before trimming returns with null lines.
                    double MinX = double.MaxValue;
                    double MaxX = double.MinValue;
                    //対象の線を探して計測引き伸ばす
                    if (vblnCrossXY)
                    {
                        // In cross mode the view is also tipped 90 degrees about X, and the extent
                        // is taken where a probe along X crosses the figures rather than from
                        // their bounding boxes.
                        aff.RotateX(-90.0);
                        //各パーツを図形に変換する処理
                        List<Figure2D> lst_fig2d;
                        Dictionary<int, zDL_3DPoint> dic_3dpos;
                        Dictionary<int, int> dic_index;
                        // The part is converted at face 0, the height from mdblGet_FaceThick(0).
                        // dic_index maps each output figure back to the part's own figure index,
                        // which is what the FigNo outputs report.
                        this.msubConvIndexFacePointFigure2D(ref aff, 0, vintPartsNo, out lst_fig2d, out dic_3dpos, out dic_index);
                        // The probe runs 100 units along +X from the origin. For straight figures,
                        // the cross point is also checked to lie on the figure itself within
                        // 0.001.
                        zDL_Line line = new zDL_Line(zDL_Point.Zero, zDL_Point.Zero);
                        line.Pe.X += 100.0;
                        rintPs_FigNo = -1; rintPe_FigNo = -1;
                        double MaxXTheta = 0, MinXTheta = 0;
                        for (int fi = 0; fi < lst_fig2d.Count; fi++)
                        {
                            Figure2D fig = lst_fig2d[fi];
                            List<zDL_Point> CrPos = new List<zDL_Point>();
                            switch (fig.Kind)
                            {
                                case Enums.Figure2DKind.Circle:
                                    zDL_Circ circ = (zDL_Circ)fig.Figure;
                                    zDLCAD.Cross.LineToCirc(ref line, ref circ, out CrPos);
                                    break;
                                case Enums.Figure2DKind.Ellipse:
                                    zDL_Ellipse ell = (zDL_Ellipse)fig.Figure;
                                    zDLCAD.Cross.LineToEllipse(ref line, ref ell, out CrPos);
                                    break;
                                case Enums.Figure2DKind.Line:
                                    zDL_Line l1 = (zDL_Line)fig.Figure;
                                    zDL_Point pos;
                                    bool Check = zDLCAD.Cross.LineToLine(ref line, ref l1, out pos);
                                    //線分同士
                                    if (Check)
                                    {
                                        Check = zDLCAD.Check.PointOnLine2(ref pos, ref l1.Ps, ref l1.Pe, 0.001);
                                        if (Check) CrPos.Add(pos);
                                    }
                                    break;
                                case Enums.Figure2DKind.Arc:
                                    Arc2D arc = (Arc2D)fig.Figure;
                                    zDLCAD.Cross.LineToArc(ref line, ref arc, out CrPos);
                                    break;
                                case Enums.Figure2DKind.EllipseArc:
                                    zDL_EllipseArc ellArc = (zDL_EllipseArc)fig.Figure;
                                    zDLCAD.Cross.LineToEllipseArc(ref line, ref ellArc, out CrPos);
                                    break;
                            }
                            if (CrPos.Count != 0)
                            {
                                // Several crossings on one figure are ordered by X, so CrPos[0] is
                                // its leftmost crossing and the last entry its rightmost.
                                if (CrPos.Count > 1)
                                {
                                    List<zDLSort<zDL_Point, double>> lst = new List<zDLSort<zDL_Point, double>>();
                                    for (int ai = 0; ai < CrPos.Count; ai++)
                                    {
                                        lst.Add(new zDLSort<zDL_Point, double>(CrPos[ai], CrPos[ai].X));
                                    }
                                    lst.Sort();
                                    CrPos.Clear();
                                    for (int ai = 0; ai < lst.Count; ai++)
                                    {
                                        CrPos.Add(lst[ai].Data);
                                    }
                                }
                                // Tie-break weight: curves count as 90 degrees, and straight
                                // figures as their absolute angle folded into -90..90. A vertical
                                // edge (90) therefore beats a slanted one (say 30) when both cross
                                // at the same X.
                                double val = 90.0;
                                if (fig.Kind == Enums.Figure2DKind.Line)
                                {
                                    zDL_Line l1 = (zDL_Line)fig.Figure;
                                    val = zDLCAD.Angle.Line(ref l1.Ps, ref l1.Pe);
                                    val = Math.Abs(zDLCAD.Conv.DEG90to90(val));
                                }
                                // Within tolerance of the current minimum, a figure takes over
                                // only if it is strictly steeper; a clearly smaller X always takes
                                // over. The maximum side below follows the same rule.
                                if (zDLCAD.Comp.Dbl(MinX, CrPos[0].X))
                                {
                                    if (val > MinXTheta)
                                    {
                                        rintPs_FigNo = dic_index[fi];
                                        MinX = CrPos[0].X;
                                        MinXTheta = val;
                                    }
                                }
                                else if (MinX > CrPos[0].X)
                                {
                                    rintPs_FigNo = dic_index[fi];
                                    MinX = CrPos[0].X;
                                    MinXTheta = val;
                                }
                                if (zDLCAD.Comp.Dbl(MaxX, CrPos[CrPos.Count - 1].X))
                                {
                                    if (val > MaxXTheta)
                                    {
                                        rintPe_FigNo = dic_index[fi];
                                        MaxX = CrPos[CrPos.Count - 1].X;
                                        MaxXTheta = val;
                                    }
                                }
                                else if (MaxX < CrPos[CrPos.Count - 1].X)
                                {
                                    rintPe_FigNo = dic_index[fi];
                                    MaxX = CrPos[CrPos.Count - 1].X;
                                    MaxXTheta = val;
                                }
                            }
                        }
                        // Links the chosen end figures to Combine entries that name this part in
                        // Parts1 or Parts2. When several entries match, the later index wins, and
                        // an entry matching the start figure is not also tested against the end.
                        rintPs_CombiNo = -1; rintPe_CombiNo = -1;
                        for (int ci = 0; ci < this.Combine.Count; ci++)
                        {
                            PlateCombine combi = this.Combine[ci];
                            int fig_no = 0;
                            if (combi.Parts1.PartsNo == vintPartsNo)
                            {
                                // Get_FigIndex translates the entry's FigID into a figure index of
                                // this part; -1 means no such figure, and the entry is skipped.
                                fig_no = this.Parts[vintPartsNo].Get_FigIndex(combi.Parts1.FigID);
                            }
                            else if (combi.Parts2.PartsNo == vintPartsNo)
                            {
                                fig_no = this.Parts[vintPartsNo].Get_FigIndex(combi.Parts2.FigID);
                            }
                            else continue;
                            if (fig_no != -1)
                            {
                                if (rintPs_FigNo == fig_no)
                                {
                                    rintPs_CombiNo = ci;
                                }
                                else if (rintPe_FigNo == fig_no)
                                {
                                    rintPe_CombiNo = ci;
                                }
                            }
                        }
                    }
                    else
                    {
                        List<Figure2D> lst_fig2d;
                        Dictionary<int, zDL_3DPoint> dic_3dpos;
                        Dictionary<int, int> dic_index;
                        //各パーツを図形に変換する処理
                        msubConvIndexFacePointFigure2D(ref aff, 0, vintPartsNo, out lst_fig2d, out dic_3dpos, out dic_index);
                        rintPs_FigNo = -1; rintPe_FigNo = -1;

                        // Without cross mode, the extent is simply the smallest and largest X over
                        // every figure's bounding box from Mapping.
                        for (int fi = 0; fi < lst_fig2d.Count; fi++)
                        {
                            Figure2D fig = lst_fig2d[fi];
                            zDL_Point MinP, MaxP;
                            fig.Mapping(out MinP, out MaxP);
                            if (MinX > MinP.X) MinX = MinP.X;
                            if (MaxX < MaxP.X) MaxX = MaxP.X;
                        }

                        double MinXTheta = 0;
                        // Among figures touching the minimum X, the weight is the absolute
                        // PlaneXY_Z angle of the line's 3D direction with Y cleared. Figures with
                        // no stored direction, which are the non-line figures, count as 90, and >=
                        // lets the later of equally steep figures win.
                        for (int fi = 0; fi < lst_fig2d.Count; fi++)
                        {
                            Figure2D fig = lst_fig2d[fi];
                            zDL_Point MinP, MaxP;
                            fig.Mapping(out MinP, out MaxP);
                            if (zDLCAD.Comp.Dbl(MinX, MinP.X))
                            {
                                double val = 90.0;
                                zDL_3DPoint exchange_normal;
                                if (dic_3dpos.TryGetValue(fi, out exchange_normal))
                                {
                                    exchange_normal.Y = 0.0;
                                    val = Math.Abs(Geometry3D.Angle.PlaneXY_Z(ref exchange_normal));
                                }
                                if (val >= MinXTheta)
                                {
                                    rintPs_FigNo = dic_index[fi];
                                    MinXTheta = val;
                                }
                            }
                        }
                        // Same selection for the maximum X side, giving the end figure.
                        double MaxXTheta = 0;
                        for (int fi = 0; fi < lst_fig2d.Count; fi++)
                        {
                            Figure2D fig = lst_fig2d[fi];
                            zDL_Point MinP, MaxP;
                            fig.Mapping(out MinP, out MaxP);
                            if (zDLCAD.Comp.Dbl(MaxX, MaxP.X))
                            {
                                zDL_3DPoint exchange_normal;
                                double val = 90.0;
                                if (dic_3dpos.TryGetValue(fi, out exchange_normal))
                                {
                                    exchange_normal.Y = 0.0;
                                    val = Math.Abs(Geometry3D.Angle.PlaneXY_Z(ref exchange_normal));
                                }
                                if (val >= MaxXTheta)
                                {
                                    rintPe_FigNo = dic_index[fi];
                                    MaxXTheta = val;
                                }
                            }
                        }

                        rintPs_CombiNo = -1; rintPe_CombiNo = -1;
                        for (int ci = 0; ci < this.Combine.Count; ci++)
                        {
                            PlateCombine combi = this.Combine[ci];
                            int fig_no = 0;
                            if (combi.Parts1.PartsNo == vintPartsNo)
                            {
                                fig_no = this.Parts[vintPartsNo].Get_FigIndex(combi.Parts1.FigID);
                            }
                            else if (combi.Parts2.PartsNo == vintPartsNo)
                            {
                                fig_no = this.Parts[vintPartsNo].Get_FigIndex(combi.Parts2.FigID);
                            }
                            else continue;
                            if (fig_no != -1)
                            {
                                bool Left = true;//ラインの左側の結合情報か、右側の結合情報か
                                int list_no = -1;
                                // Looks for a converted figure that came from this part figure,
                                // stopping at the first match met; a Combine figure with no
                                // converted output is skipped.
                                foreach (KeyValuePair<int, int> kv in dic_index)
                                {
                                    if (kv.Value == fig_no) { list_no = kv.Key; break; }
                                }
                                if (list_no == -1) continue;
                                zDL_3DPoint exchange_normal;
                                double val = 90.0;
                                if (dic_3dpos.TryGetValue(list_no, out exchange_normal))
                                {
                                    exchange_normal.Y = 0.0;
                                    val = Math.Abs(Geometry3D.Angle.PlaneXY_Z(ref exchange_normal));
                                }
                                // Entries whose figure lies under 45 degrees by this measure are
                                // ignored, so only steep edges can carry an end's Combine entry;
                                // e.g. a weight of 30 is skipped and 60 is kept.
                                if (val < 45.0) continue;

                                lst_fig2d[list_no].Mapping(out zDL_Point minL, out zDL_Point maxL);
                                // The side is decided by the figure's bounding box touching MinX
                                // first, then MaxX; a figure touching neither is not an end joint.
                                if (zDLCAD.Comp.Dbl(minL.X, MinX)) Left = true;
                                else if (zDLCAD.Comp.Dbl(maxL.X, MaxX)) Left = false;
                                else continue;//左右の結合箇所じゃなぁ
                                //結合情報のパーツ確認
                                if (Left)
                                {
                                    rintPs_CombiNo = ci;
                                }
                                else
                                {
                                    rintPe_CombiNo = ci;
                                }
                            }
                        }
                    }
                    #endregion
                    // Without an extent, both output lines stay null.
                    if (MinX == double.MaxValue || MaxX == double.MinValue) return;

                    // Each trace is turned flat onto the X axis, its ends are set to MinX and
                    // MaxX, and it is turned back, so both lines span exactly the found extent
                    // along their own direction. Example: a trace at 30 degrees with MinX -50 and
                    // MaxX 200 becomes a 250-long line at 30 degrees.
                    for (int p_no = 0; p_no < l.Length; p_no++)
                    {
                        zDLCAD.Rotate.LineZero(-angle, ref l[p_no]);
                        l[p_no].Ps.X = MinX;
                        l[p_no].Pe.X = MaxX;
                        zDLCAD.Rotate.LineZero(angle, ref l[p_no]);
                    }
                    robjLine1 = l[0];
                    robjLine2 = l[1];
                }
                /// <summary>
                /// Shortest overload: keeps only the outline figures and discards the hole list.
                /// </summary>
                public void Conv_FacePointFigure2D(ref zDLAffine3D vobjFaceAff, byte vbytFlg, out List<Figure2D> rcolFigure2D)
                {
                    List<Figure2D> void_list;
                    this.Conv_FacePointFigure2D(ref vobjFaceAff, vbytFlg, out rcolFigure2D, out void_list);
                }
					/// <summary>
					/// Returns outline and hole figures; part numbers, hole kinds and inside
					/// cutouts are discarded, and no extra offset is applied.
					/// </summary>
					public void Conv_FacePointFigure2D(ref zDLAffine3D vobjFaceAff, byte vbytFlg,
													   out List<Figure2D> rcolFigure2D, out List<Figure2D> rcolHoleFigure2D)
					{
						List<int> void_num;
						List<Enums.PlateHoleKind> void_kind;
						List<List<Figure2D>> void_list;

						this.Conv_FacePointFigure2D(ref vobjFaceAff, vbytFlg, out rcolFigure2D, out void_num, out rcolHoleFigure2D, out void_kind, out void_list, 0);
					}
					/// <summary>
					/// 板の表面パーツを得る
					/// </summary>
					/// <param name="vobjFaceAff">任意方向から算出する</param>
					/// <param name="vbytFlg">自動原点を行う場合0 それ以外の値の場合は原点つけない</param>
					/// <param name="rcolFigure2D">板の構成要素</param>
					/// <param name="rcolHoleFigure2D">穴の構成要素</param>
					/// <param name="rcolHoleKind">穴の種類</param>
					public void Conv_FacePointFigure2D(ref zDLAffine3D vobjFaceAff, byte vbytFlg, 
													   out List<Figure2D> rcolFigure2D, out List<Figure2D> rcolHoleFigure2D, out List<Enums.PlateHoleKind> rcolHoleKind)
					{
						// Like the two-list overload, but also returns hole kinds, one per hole
						// figure in the same order; the offset is 0.
						List<int> void_num;
						List<List<Figure2D>> void_list;

						this.Conv_FacePointFigure2D(ref vobjFaceAff, vbytFlg, out rcolFigure2D, out void_num, out rcolHoleFigure2D, out rcolHoleKind, out void_list, 0);
					}

					/// <summary>
					/// 板の表面パーツを得る（全体）
					/// </summary>
					/// <param name="vobjFaceAff">任意方向から算出する</param>
					/// <param name="vbytFlg">0:Basisから求めた表面(上面) それ以外:もう一方の面</param>
					/// <param name="rcolFigure2D">板の構成要素</param>
					/// <param name="rcolPartsNo">構成要素毎の部品番号</param>
					/// <param name="rcolHoleFigure2D">穴の構成要素</param>
					/// <param name="rcolHoleKind">穴の構成要素毎の穴の種類</param>
					/// <param name="rcolInsideFigure2D">内抜きの構成要素(内抜き毎)</param>
					/// <param name="vdblOffset">面の法線方向への追加移動量</param>
					public void Conv_FacePointFigure2D(ref zDLAffine3D vobjFaceAff, byte vbytFlg,
													   out List<Figure2D> rcolFigure2D, out List<int> rcolPartsNo,
													   out List<Figure2D> rcolHoleFigure2D, out List<Enums.PlateHoleKind> rcolHoleKind,
													   out List<List<Figure2D>> rcolInsideFigure2D, double vdblOffset)
					{
						// Every call starts from fresh lists. rcolPartsNo runs parallel to
						// rcolFigure2D, and rcolHoleKind to rcolHoleFigure2D, one entry per output
						// figure, since one source figure may produce several outputs or none.
						rcolFigure2D = new List<Figure2D>();
						rcolPartsNo = new List<int>();
						rcolHoleFigure2D = new List<Figure2D>();
						rcolHoleKind = new List<Enums.PlateHoleKind>();
						rcolInsideFigure2D = new List<List<Figure2D>>();

						// One face height serves every part: the face chosen by vbytFlg plus
						// vdblOffset. For example, a Center plate of thickness 12 with flag 0 and
						// offset 1 is drawn at 7.
						double dblThick = mdblGet_FaceThick(vbytFlg) + vdblOffset;
						for (int i = 0; i < this.Parts.Count; i++)
						{
							PlateParts objParts = this.Parts[i];
							zDLAffine3D objMatrix;
							// The part's own affine and the face affine are both handed to
							// msubGetFacePoint2D for each figure of this part.
							objParts.Get_Affine3D(out objMatrix);

							//外形
							for (int j = 0; j < objParts.Figure.Count; j++)
							{
								List<Figure2D> colOut;
								msubGetFacePoint2D(ref objMatrix, ref vobjFaceAff, dblThick, objParts.Figure[j], out colOut, out zDL_3DPoint usrVector);
								for (int k = 0; k < colOut.Count; k++)
								{
									msubCopy_FigureInfo(objParts.Figure[j], colOut[k]);
									rcolFigure2D.Add(colOut[k]);
									rcolPartsNo.Add(i);
								}
							}

							//穴(鍍金用の穴を含む)
							List<PlateHole> colHole = new List<PlateHole>(objParts.Hole);
							// Plating holes are appended after the ordinary holes, so their kinds
							// follow in the same order in rcolHoleKind.
							if (objParts.xHole_Plating != null) colHole.AddRange(objParts.xHole_Plating);
							for (int j = 0; j < colHole.Count; j++)
							{
								Figure2D objHoleFig = new Figure2D();
								objHoleFig.Kind = Enums.Figure2DKind.Circle;
								// Each hole becomes a circle at its position with radius Dia*0.5,
								// e.g. Dia 22 gives radius 11; no side info is copied onto hole
								// figures.
								objHoleFig.Figure = new zDL_Circ(colHole[j].Pos, colHole[j].Dia * 0.5);
								List<Figure2D> colOut;
								msubGetFacePoint2D(ref objMatrix, ref vobjFaceAff, dblThick, objHoleFig, out colOut, out zDL_3DPoint usrVector);
								for (int k = 0; k < colOut.Count; k++)
								{
									rcolHoleFigure2D.Add(colOut[k]);
									rcolHoleKind.Add(colHole[j].Kind);
								}
							}

							//内抜き
							for (int j = 0; j < objParts.Inside.Count; j++)
							{
								// Each cutout keeps its own list, so rcolInsideFigure2D has one
								// entry per cutout of every part, empty lists included.
								List<Figure2D> colInside = new List<Figure2D>();
								for (int k = 0; k < objParts.Inside[j].Figure.Count; k++)
								{
									List<Figure2D> colOut;
									msubGetFacePoint2D(ref objMatrix, ref vobjFaceAff, dblThick, objParts.Inside[j].Figure[k], out colOut, out zDL_3DPoint usrVector);
									for (int m = 0; m < colOut.Count; m++)
									{
										msubCopy_FigureInfo(objParts.Inside[j].Figure[k], colOut[m]);
										colInside.Add(colOut[m]);
									}
								}
								rcolInsideFigure2D.Add(colInside);
							}
						}
					}

					/// <summary>
					/// 1部品の表面図形を得る（元の図形Index・線の方向付き）
					/// </summary>
					/// <param name="vobjFaceAff">任意方向から算出する</param>
					/// <param name="vbytFlg">0:Basisから求めた表面(上面) それ以外:もう一方の面</param>
					/// <param name="vintPartsNo">部品番号</param>
					/// <param name="rcolFigure2D">変換後の図形</param>
					/// <param name="rcolVector">変換後の図形Index → 線の3次元方向(線のみ)</param>
					/// <param name="rcolIndex">変換後の図形Index → 部品の図形Index</param>
					private void msubConvIndexFacePointFigure2D(ref zDLAffine3D vobjFaceAff, byte vbytFlg, int vintPartsNo,
																out List<Figure2D> rcolFigure2D,
																out Dictionary<int, zDL_3DPoint> rcolVector,
																out Dictionary<int, int> rcolIndex)
					{
						// Converts a single part at the face chosen by vbytFlg, with no extra
						// offset. For each output figure it records the source figure index and,
						// for lines only, the 3D direction msubGetFacePoint2D reported. Keys come
						// from the list count before each Add, so they equal the output figure's
						// position in rcolFigure2D.
						rcolFigure2D = new List<Figure2D>();
						rcolVector = new Dictionary<int, zDL_3DPoint>();
						rcolIndex = new Dictionary<int, int>();

						PlateParts objParts = this.Parts[vintPartsNo];
						zDLAffine3D objMatrix;
						objParts.Get_Affine3D(out objMatrix);
						double dblThick = mdblGet_FaceThick(vbytFlg);

						for (int j = 0; j < objParts.Figure.Count; j++)
						{
							List<Figure2D> colOut;
							zDL_3DPoint usrVector;
							msubGetFacePoint2D(ref objMatrix, ref vobjFaceAff, dblThick, objParts.Figure[j], out colOut, out usrVector);
							for (int k = 0; k < colOut.Count; k++)
							{
								msubCopy_FigureInfo(objParts.Figure[j], colOut[k]);
								if (objParts.Figure[j].Kind == Enums.Figure2DKind.Line)
								{
									// Only straight source figures get a direction entry; the
									// callers above fall back to a 90 degree weight when
									// TryGetValue finds none.
									rcolVector.Add(rcolFigure2D.Count, usrVector);
								}
								rcolIndex.Add(rcolFigure2D.Count, j);
								rcolFigure2D.Add(colOut[k]);
							}
						}
					}

					/// <summary>
					/// 面の高さ(部品座標のZ)：0はBasis・BasisShiftから求めた上面、それ以外は下面
					/// </summary>
					private double mdblGet_FaceThick(byte vbytFlg)
					{
						// Gives the Z of the upper face (flag 0) or the lower face (any other
						// flag) in part coordinates; the two faces are Thick apart. Center ignores
						// BasisShift, so Thick 12 gives 6 and -6. Bottom with Thick 12 and
						// BasisShift 3 gives 9 and -3, and Top with the same values gives 3 and
						// -9. A Basis outside these three leaves both at 0.
						double[] dblFace = new double[2];
						switch (this.Basis)
						{
							case Enums.PlateBasis.Center:
								dblFace[0] = this.Thick * 0.5;
								dblFace[1] = -this.Thick * 0.5;
								break;
							case Enums.PlateBasis.Bottom:
								dblFace[0] = this.Thick - this.BasisShift;
								dblFace[1] = -this.BasisShift;
								break;
							case Enums.PlateBasis.Top:
								dblFace[0] = this.BasisShift;
								dblFace[1] = -this.Thick + this.BasisShift;
								break;
						}
						return vbytFlg == 0 ? dblFace[0] : dblFace[1];
					}

					/// <summary>
					/// 変換前の図形の辺情報を変換後の図形へ引き継ぐ
					/// </summary>
					private static void msubCopy_FigureInfo(Figure2D vobjFrom, Figure2D robjTo)
					{
						// Assigns the identity and side data of the source figure to a converted
						// one, so side and extra details stay attached after conversion; the
						// geometry is not touched.
						robjTo.ID = vobjFrom.ID;
						robjTo.SideKind = vobjFrom.SideKind;
						robjTo.SideInfo = vobjFrom.SideInfo;
						robjTo.ExtraInfo = vobjFrom.ExtraInfo;
					}

                #endregion
            }
        }
    }
    #endregion
}
