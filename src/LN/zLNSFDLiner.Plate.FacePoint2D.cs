/*
 * Projects one 2D plate figure onto a face's drawing plane. msubGetFacePoint2D lifts a line,
 * circle, arc, ellipse or elliptic arc to Z equal to the thickness, applies the inverse of
 * vobjMatrix and then vobjFaceAff, and reads the result back in X and Y. Circles and arcs go to
 * Geometry3D.Conv.Point3DTo2D, which decides whether the result is a line, arc or elliptic arc.
 * Ellipses and elliptic arcs go to msubConvEllipseArcData, which keeps the curve whole while its
 * transformed normal stays parallel to Z and otherwise breaks it into short line segments.
 */
using System.Collections.Generic;
using Geometry;


namespace LN
{
    /// <summary>
    /// SFDフォーマット線図描画定義
    /// </summary>
    public partial class zLNSFDLiner
    {
        public partial class Types
        {
            public partial class Plate : IDLCopy<Plate>
            {
                /// <summary>
                /// Converts one input figure into zero or more output figures in face coordinates.
                /// The two matrices are always applied in the same order: inverse of vobjMatrix
                /// first, then vobjFaceAff. Affine transforms do not generally commute, so swapping
                /// the two calls would place the figure elsewhere. vdblThick becomes the Z of every
                /// input point, so the figure sits on the plane at that height in the local system
                /// before it is transformed.
                /// </summary>
                private void msubGetFacePoint2D(
                    ref zDLAffine3D vobjMatrix,
                    ref zDLAffine3D vobjFaceAff,
                    double vdblThick, Types.Figure2D vobjFigure2D_In,
                    out List<Figure2D> rcolFigure2D_Out,
                    out zDL_3DPoint rusrFigureVector)
                {
                    // The output list is created before the switch. A Kind the switch does not
                    // handle (for example a Kind other than the six shown) therefore returns an
                    // empty list and a Zero vector.
                    rcolFigure2D_Out = new List<Figure2D>();

                    // rusrFigureVector is set only in the Line branch. For circles, arcs, ellipses
                    // and elliptic arcs it is returned as Zero.
                    rusrFigureVector = zDL_3DPoint.Zero;

                    // Reference Z axis, used only by the ellipse branch. msubConvEllipseArcData
                    // compares the ellipse's transformed normal against it.
                    zDL_3DPoint usrVector = new zDL_3DPoint(0, 0, 1);

                    switch (vobjFigure2D_In.Kind)
                    {
                        case Enums.Figure2DKind.Line:
                            {
                                zDL_Line objLineData = (zDL_Line)vobjFigure2D_In.Figure;

                                zDL_3DLine objLine = new zDL_3DLine();
                                // Both endpoints get Z = vdblThick. A line drawn at (0,0)-(10,0)
                                // with thickness 5 becomes (0,0,5)-(10,0,5) before the transforms.
                                objLine.Ps.X = objLineData.Ps.X;
                                objLine.Ps.Y = objLineData.Ps.Y;
                                objLine.Ps.Z = vdblThick;

                                objLine.Pe.X = objLineData.Pe.X;
                                objLine.Pe.Y = objLineData.Pe.Y;
                                objLine.Pe.Z = vdblThick;

                                //元の座標系へ
                                objLine.Transform_Affine3DInverse(ref vobjMatrix);
                                objLine.Transform_Affine3D(ref vobjFaceAff);

                                // Computed from the transformed 3D endpoints, before Z is dropped.
                                // The returned vector therefore reflects the line's direction in
                                // face space, not in the flat output.
                                Geometry3D.Vector.LineUnit(ref objLine.Ps, ref objLine.Pe, ref rusrFigureVector);

                                //2次元に変換
                                objLineData = new zDL_Line();
                                // Only X and Y are copied, so the transformed Z is discarded. This
                                // is a straight projection onto the XY plane of the face system.
                                objLineData.Ps.X = objLine.Ps.X;
                                objLineData.Ps.Y = objLine.Ps.Y;
                                objLineData.Pe.X = objLine.Pe.X;
                                objLineData.Pe.Y = objLine.Pe.Y;

                                //出図形データ作成

                                Figure2D objFigure2D = new Figure2D();
                                objFigure2D.Kind = Enums.Figure2DKind.Line;
                                objFigure2D.Figure = objLineData;

                                rcolFigure2D_Out.Add(objFigure2D);
                            }
                            break;
                        case Enums.Figure2DKind.Circle:
                        case Enums.Figure2DKind.Arc:
                            {
                                // Circles and arcs share one Arc3D path. A circle gets only
                                // centre, radius and CCW direction; its Ps and Pe are not set
                                // here.
                                Arc3D objArc = new Arc3D();
                                if (vobjFigure2D_In.Kind == Enums.Figure2DKind.Circle)
                                {
                                    zDL_Circ objCircData = (zDL_Circ)vobjFigure2D_In.Figure;

                                    objArc.Pc.X = objCircData.Pc.X;
                                    objArc.Pc.Y = objCircData.Pc.Y;
                                    objArc.Pc.Z = vdblThick;

                                    objArc.R = objCircData.R;
                                    // A full circle has no stored direction, so CCW is assumed.
                                    objArc.Direction = Arc2D.ArcEnums.ArcDirection.CCW;
                                }
                                else
                                {
                                    Arc2D objArcData = (Arc2D)vobjFigure2D_In.Figure;

                                    objArc.Pc.X = objArcData.Pc.X;
                                    objArc.Pc.Y = objArcData.Pc.Y;
                                    objArc.Pc.Z = vdblThick;

                                    objArc.R = objArcData.R;

                                    objArc.Ps.X = objArcData.Ps.X;
                                    objArc.Ps.Y = objArcData.Ps.Y;
                                    objArc.Ps.Z = vdblThick;

                                    objArc.Pe.X = objArcData.Pe.X;
                                    objArc.Pe.Y = objArcData.Pe.Y;
                                    objArc.Pe.Z = vdblThick;

                                    objArc.Direction = objArcData.Direction;
                                }

                                // (0,0,1) is the arc's plane normal in the local system. It is
                                // transformed together with the points, so Point3DTo2D can see
                                // whether the arc has been tilted.
                                objArc.Vector.X = 0;
                                objArc.Vector.Y = 0;
                                objArc.Vector.Z = 1;

                                //元の座標系へ
                                objArc.Transform_Affine3DInverse(ref vobjMatrix);
                                objArc.Transform_Affine3D(ref vobjFaceAff);
                                Figure2D objFigure2D = new Figure2D();

                                object objFigure2D_Out = null;
                                // The converter chooses the output type from the transformed arc.
                                // A circle seen at an angle projects to an elliptic arc, and one
                                // seen edge-on projects to a line. The Figure2D Kind follows the
                                // returned ConvDataKind.
                                switch (Geometry3D.Conv.Point3DTo2D(ref objArc, Geometry3D.enm.ConvPlane.xy, ref objFigure2D_Out))
                                {
                                    case Geometry3D.enm.ConvDataKind.Line:
                                        objFigure2D.Kind = Enums.Figure2DKind.Line;
                                        objFigure2D.Figure = objFigure2D_Out;
                                        break;
                                    case Geometry3D.enm.ConvDataKind.Arc:
                                        objFigure2D.Kind = Enums.Figure2DKind.Arc;
                                        objFigure2D.Figure = objFigure2D_Out;
                                        break;
                                    case Geometry3D.enm.ConvDataKind.EllipseArc:
                                        objFigure2D.Kind = Enums.Figure2DKind.EllipseArc;
                                        objFigure2D.Figure = objFigure2D_Out;
                                        break;
                                    // For any other returned kind, the Figure2D is still added
                                    // below, with its Kind and Figure left as constructed.
                                    default:
                                        break;
                                }

                                //出力データ作成


                                rcolFigure2D_Out.Add(objFigure2D);
                            }
                            break;
                        case Enums.Figure2DKind.Ellipse:
                        case Enums.Figure2DKind.EllipseArc:
                            {
                                // Ellipses and elliptic arcs share one zDL_3DEllipseArc path. LPos
                                // and SPos are carried over as points, so they are transformed
                                // like the centre. A full ellipse leaves Ps and Pe unset and
                                // assumes CCW.
                                zDL_3DEllipseArc objEllipseArc = new zDL_3DEllipseArc();
                                if (vobjFigure2D_In.Kind == Enums.Figure2DKind.Ellipse)
                                {
                                    zDL_Ellipse objEllipseData = (zDL_Ellipse)vobjFigure2D_In.Figure;

                                    objEllipseArc.Pc.X = objEllipseData.Pc.X;
                                    objEllipseArc.Pc.Y = objEllipseData.Pc.Y;
                                    objEllipseArc.Pc.Z = vdblThick;

                                    objEllipseArc.LPos.X = objEllipseData.LPos.X;
                                    objEllipseArc.LPos.Y = objEllipseData.LPos.Y;
                                    objEllipseArc.LPos.Z = vdblThick;

                                    objEllipseArc.SPos.X = objEllipseData.SPos.X;
                                    objEllipseArc.SPos.Y = objEllipseData.SPos.Y;
                                    objEllipseArc.SPos.Z = vdblThick;

                                    objEllipseArc.Direction = Arc2D.ArcEnums.ArcDirection.CCW;
                                }
                                else
                                {
                                    zDL_EllipseArc objEllipseArcData = (zDL_EllipseArc)vobjFigure2D_In.Figure;

                                    objEllipseArc.Pc.X = objEllipseArcData.Pc.X;
                                    objEllipseArc.Pc.Y = objEllipseArcData.Pc.Y;
                                    objEllipseArc.Pc.Z = vdblThick;

                                    objEllipseArc.LPos.X = objEllipseArcData.LPos.X;
                                    objEllipseArc.LPos.Y = objEllipseArcData.LPos.Y;
                                    objEllipseArc.LPos.Z = vdblThick;

                                    objEllipseArc.SPos.X = objEllipseArcData.SPos.X;
                                    objEllipseArc.SPos.Y = objEllipseArcData.SPos.Y;
                                    objEllipseArc.SPos.Z = vdblThick;

                                    objEllipseArc.Ps.X = objEllipseArcData.Ps.X;
                                    objEllipseArc.Ps.Y = objEllipseArcData.Ps.Y;
                                    objEllipseArc.Ps.Z = vdblThick;

                                    objEllipseArc.Pe.X = objEllipseArcData.Pe.X;
                                    objEllipseArc.Pe.Y = objEllipseArcData.Pe.Y;
                                    objEllipseArc.Pe.Z = vdblThick;

                                    objEllipseArc.Direction = objEllipseArcData.Direction;
                                }

                                // Local plane normal. After the two transforms it tells
                                // msubConvEllipseArcData whether the ellipse still faces the Z
                                // axis.
                                objEllipseArc.Vector.X = 0;
                                objEllipseArc.Vector.Y = 0;
                                objEllipseArc.Vector.Z = 1;
                                //元の座標系へ
                                objEllipseArc.Transform_Affine3DInverse(ref vobjMatrix);
                                objEllipseArc.Transform_Affine3D(ref vobjFaceAff);

                                //微小ラインに変換して出力データ作成
                                msubConvEllipseArcData(ref objEllipseArc, ref usrVector, out List<Figure2D> objFigureList);
                                // The helper may return one figure or many line segments. All are
                                // appended in the order returned.
                                for (int i = 0; i < objFigureList.Count; i++)
                                {
                                    rcolFigure2D_Out.Add(objFigureList[i]);
                                }
                            }
                            break;
                    }
                }

                /// <summary>
                /// 3D楕円弧を2D線分群に微小化
                /// </summary>
                /// <param name="vobj3DEllipseArc"></param>
                /// <param name="vusrVector"></param>
                /// <param name="rcolFigure2D"></param>
                private void msubConvEllipseArcData(ref zDL_3DEllipseArc vobj3DEllipseArc, ref zDL_3DPoint vusrVector, out List<Figure2D> rcolFigure2D)
                {
                    // Ellipse output comes in one of three forms. If the normal is parallel or
                    // antiparallel to vusrVector, the result is a single Ellipse or EllipseArc.
                    // Otherwise it is a chain of Line figures, and in that case the list can be
                    // empty.
                    rcolFigure2D = new List<Figure2D>();

                    // Angle between the reference axis and the ellipse's transformed normal. It is
                    // checked against exactly 0 and 180 degrees through zDLCAD.Comp.DEG.
                    double dblAngle = Geometry3D.Angle.Vector2(ref vusrVector, ref vobj3DEllipseArc.Vector);

                    if (zDLCAD.Comp.DEG(dblAngle, 0) || zDLCAD.Comp.DEG(dblAngle, 180))
                    {
                        //同一平面状の楕円弧はそのまま活かす
                        if (!vobj3DEllipseArc.Ps.Comp(vobj3DEllipseArc.Pe))
                        {
                            //楕円弧
                            zDL_EllipseArc objEllipseArcData = new zDL_EllipseArc();
                            objEllipseArcData.Pc.X = vobj3DEllipseArc.Pc.X;
                            objEllipseArcData.Pc.Y = vobj3DEllipseArc.Pc.Y;
                            objEllipseArcData.LPos.X = vobj3DEllipseArc.LPos.X;
                            objEllipseArcData.LPos.Y = vobj3DEllipseArc.LPos.Y;
                            objEllipseArcData.SPos.X = vobj3DEllipseArc.SPos.X;
                            objEllipseArcData.SPos.Y = vobj3DEllipseArc.SPos.Y;
                            objEllipseArcData.Ps.X = vobj3DEllipseArc.Ps.X;
                            objEllipseArcData.Ps.Y = vobj3DEllipseArc.Ps.Y;
                            objEllipseArcData.Pe.X = vobj3DEllipseArc.Pe.X;
                            objEllipseArcData.Pe.Y = vobj3DEllipseArc.Pe.Y;
                            objEllipseArcData.Direction = vobj3DEllipseArc.Direction;
                            //ベクトルが逆の場合は回転を逆にする
                            if (zDLCAD.Comp.DEG(dblAngle, 180))
                            {
                                if (objEllipseArcData.Direction == Arc2D.ArcEnums.ArcDirection.CW)
                                {
                                    objEllipseArcData.Direction = Arc2D.ArcEnums.ArcDirection.CCW;
                                }
                                else
                                {
                                    objEllipseArcData.Direction = Arc2D.ArcEnums.ArcDirection.CW;
                                }
                            }

                            Figure2D objFigure2D = new Figure2D();
                            objFigure2D.Kind = Enums.Figure2DKind.EllipseArc;
                            objFigure2D.Figure = objEllipseArcData;

                            rcolFigure2D.Add(objFigure2D);
                        }
                        else
                        {
                            //円
                            zDL_Ellipse objEllipseData = new zDL_Ellipse();
                            // As with the arc branch, only X and Y are kept. Z is dropped without
                            // projection math because the plane is parallel to XY.
                            objEllipseData.Pc.X = vobj3DEllipseArc.Pc.X;
                            objEllipseData.Pc.Y = vobj3DEllipseArc.Pc.Y;
                            objEllipseData.LPos.X = vobj3DEllipseArc.LPos.X;
                            objEllipseData.LPos.Y = vobj3DEllipseArc.LPos.Y;
                            objEllipseData.SPos.X = vobj3DEllipseArc.SPos.X;
                            objEllipseData.SPos.Y = vobj3DEllipseArc.SPos.Y;

                            Figure2D objFigure2D = new Figure2D();
                            objFigure2D.Kind = Enums.Figure2DKind.Ellipse;
                            objFigure2D.Figure = objEllipseData;

                            rcolFigure2D.Add(objFigure2D);
                        }
                    }
                    else
                    {
                        //立体的な楕円弧は微小化
                        List<zDL_3DPoint> colPoint = new List<zDL_3DPoint>();
                        // Samples the tilted elliptic arc into a list of 3D points. These points
                        // are joined below by straight segments.
                        zLNMatDetail3D.GetEllipseArcCnvPoint(ref vobj3DEllipseArc, out colPoint);

                        // With no sampled points, nothing is added and the caller receives an
                        // empty list.
                        if (colPoint.Count != 0)
                        {
                            //閉じ込めてAdd
                            if (vobj3DEllipseArc.Ps.Comp(vobj3DEllipseArc.Pe))
                            {
                                colPoint.Add(colPoint[0]);
                            }

                            // Runs to Count - 1 because each segment uses point i and point i + 1.
                            // A single sampled point on an open arc yields no segments.
                            for (int i = 0; i < colPoint.Count - 1; i++)
                            {
                                //線
                                zDL_Line objLine = new zDL_Line();
                                // Each segment keeps only X and Y of the sampled points. This
                                // flattens the tilted curve onto the XY plane.
                                objLine.Ps.X = colPoint[i].X;
                                objLine.Ps.Y = colPoint[i].Y;
                                objLine.Pe.X = colPoint[i + 1].X;
                                objLine.Pe.Y = colPoint[i + 1].Y;

                                Figure2D objFigure2D = new Figure2D();
                                objFigure2D.Kind = Enums.Figure2DKind.Line;
                                objFigure2D.Figure = objLine;

                                rcolFigure2D.Add(objFigure2D);
                            }
                        }
                    }
                }
            }
        }
    }
}
