/*
 * Builds 3D outline geometry for bolt holes and for the inner cut-outs of plates, always as two
 * parallel lists: one group per hole or cut-out for the front or top face, and a matching group at
 * the same index for the back or bottom face. For bolts, MakeBoleHole3D_List looks up the bolt,
 * material, part and steel section and finds the front and back face planes. For each bolt
 * position it calls CollectBoltHoleFigures, which draws the hole flat with
 * MakeBoltHoleSlotaFigure2D in a local frame and maps it back onto the face. The back group is the
 * front group shifted along the bolt axis. For plates, MakePlateInsideNo3D_List can split curves
 * into chords and hands each cut-out to BuildPlateInsidePosGroups, which raises every 2D figure to
 * the top and bottom Z and applies the inverse part affine; DrawPlateInside_NoU runs this for
 * every part and passes each top and bottom pair to SetPlateData3D.
 */
using System;
using System.Collections.Generic;
using Geometry;
using Geometry3D = Geometry.Geometry3D;
using zDLCAD = Geometry.zDLCAD;
using DataType = SteelFrame.DrawingDocument.DocumentEnums.DataType;
using FHeader = SteelFrame.DrawingDocument.DocumentTypes.FHeader;
using EllipseArc3D = SteelFrame.Document3D.typ3D.EllipseArc3D;
using Figure2D = LN.zLNSFDLiner.Types.Figure2D;
using Figure2DKind = LN.zLNSFDLiner.Enums.Figure2DKind;
using PlateHoleKind = LN.zLNSFDLiner.Enums.PlateHoleKind;
using PlateInside = LN.zLNSFDLiner.Types.PlateInside;
using BoltConnect_SlotInfo = LN.zLNSFDLiner.Types.BoltConnect_SlotInfo;
using PosGroup3D = LN.zLNMatDetail3D.Definitions.PosGroup3D;
using PosInfo3D = LN.zLNMatDetail3D.Definitions.PosInfo3D;

namespace LN
{
    public static partial class zLNMatDetail3D
    {
        #region ボルト穴を作成

        // ************************************************************************************
        // メソッド名      ： ボルト穴を作成
        // CALLする関数名  ： 
        // 関数機能        ：
        // パラメータ      ： in  vobjBoltConnect結合情報
        // パラメータ      ： in  vobjSFDLiner角鋼
        // パラメータ      ： in  vdblAngle角度刻み
        // パラメータ      ： out rcolFData表ボルト穴のリスト
        // パラメータ      ： out rcolBData裏ボルト穴のリスト
        // 返送値          ： 
        // 備考            ：
        // ************************************************************************************
        // 
        public static void MakeBoleHole3D_List
        (zLNSFDLiner.Types.BoltConnect vobjBoltConnect
        , zLNSFDLiner vobjSFDLiner
        , double vdblAngle
        , out List<PosGroup3D> rcolFData
        , out List<PosGroup3D> rcolBData)
        {
            // Both lists are created first, so the caller always gets non-null lists even on an
            // early return.
            rcolFData = new List<PosGroup3D>();
            rcolBData = new List<PosGroup3D>();

            //------------------------------------------------------------------
            // 穴径チェック
            //------------------------------------------------------------------
            if (vobjBoltConnect.DrillDia == 0)
            {
                // A drill diameter of exactly 0 produces no outline at all, so both output lists
                // are returned empty.
                return;
            }

            //------------------------------------------------------------------
            // スロット情報チェック
            //------------------------------------------------------------------
            if (vobjBoltConnect.SlotInfo == null)
            {
                // The slot info is needed further on for the slot width and slot vector, so a
                // connection without it yields empty lists.
                return;
            }

            //------------------------------------------------------------------
            // タイプが材料でない場合
            //------------------------------------------------------------------
            if (vobjBoltConnect.ConData.Type != zLNSFDLiner.Enums.DataType.Material)
            {
                // Only connections whose data type is Material are handled, because ConData.ID is
                // looked up as a material ID just below.
                return;
            }

            //------------------------------------------------------------------
            // ボルト情報取得
            //------------------------------------------------------------------
            zLNSFDLiner.Types.Bolt objBolt;
            // The bolt is found by its ID; its Point array is the grid of bolt positions and its
            // Vector is the axis direction used for every projection below. If the lookup fails,
            // the lists stay empty.
            if (!vobjSFDLiner.Get_Bolt(zLNSFDLiner.Enums.IDKind.ID, vobjBoltConnect.BoltID, out objBolt))
            {
                return;
            }



            //------------------------------------------------------------------
            // 部材情報取得
            //------------------------------------------------------------------
            zLNSFDLiner.Types.Material objMaterial;
            // ConData.ID selects the material; PartsNo then indexes that material's Parts directly
            // to get the part whose section is checked next.
            if (!vobjSFDLiner.Get_Material(zLNSFDLiner.Enums.IDKind.ID, vobjBoltConnect.ConData.ID, out objMaterial))
            {
                return;
            }

            //------------------------------------------------------------------
            // 部材パーツ情報取得
            //------------------------------------------------------------------
            zLNSFDLiner.Types.MaterialParts objMaterialParts = objMaterial.Parts[vobjBoltConnect.PartsNo];
            //------------------------------------------------------------------
            // 部材鋼材情報取得
            //------------------------------------------------------------------
            SteelFrame.BarModel.BarTypes.Material objBzMat;
            // BzMatID of the part selects the steel section, and its Shape decides which face
            // search is used below.
            if (!vobjSFDLiner.Get_BzMaterial(objMaterialParts.BzMatID, out objBzMat))
            {
                return;
            }

            // --------------------------------------------------
            // ボルト[表]２次元座標
            // --------------------------------------------------
            zDL_3DLine zTmpLineVec = new zDL_3DLine();
            // Only the first bolt position [0, 0] is used to set up this line for the face search;
            // inside the loop the line is rebuilt through each hole's own position.
            zTmpLineVec.Ps = objBolt.Point[0, 0];
            // The end point lies 100 units along the bolt vector; only the direction of this line
            // matters, so the length just has to be nonzero.
            zTmpLineVec.Pe.X = zTmpLineVec.Ps.X + objBolt.Vector.X * 100;
            zTmpLineVec.Pe.Y = zTmpLineVec.Ps.Y + objBolt.Vector.Y * 100;
            zTmpLineVec.Pe.Z = zTmpLineVec.Ps.Z + objBolt.Vector.Z * 100;

            // aAffinePoint receives the points of the front face and aAffinePoint_R those of the
            // back face; each array is turned into a plane right after the face search.
            zDL_3DPoint[] aAffinePoint;
            zDL_3DPoint[] aAffinePoint_R;
            zLNSFDLiner.Enums.PlateBasis rFacePos;
            // Pipe and box sections find their faces without a face number, so rFacePos is set
            // only on the other branch and is not read after it.
            if (objBzMat.Shape == SteelFrame.BarModel.BarEnums.Shape.Pipe || objBzMat.Shape == SteelFrame.BarModel.BarEnums.Shape.RectPipe)
            {
                // For pipe and box sections the faces are found from the part, the section and the
                // bolt line alone; a false return means no face was found and both lists stay
                // empty.
                if (!GetMaterialFacePos_Pipe(objMaterialParts, objBzMat, ref zTmpLineVec, out aAffinePoint, out aAffinePoint_R))
                {
                    return;
                }
            }
            else
            {
                // Other sections pick the face by the connection's FaceNo; a false return leaves
                // both lists empty.
                if (!GetMaterialFacePos
                    (objMaterialParts
                    , objBzMat
                    , vobjBoltConnect.FaceNo
                    , ref zTmpLineVec
                    , out aAffinePoint
                    , out aAffinePoint_R
                    , out rFacePos))
                {
                    return;
                }
            }

            // zPlane is the front face plane and zPlane_R the back face plane; both come from the
            // point arrays filled above, and both are used for every bolt in the grid.
            zDLPlane3D zPlane = new zDLPlane3D();
            zPlane.CalcPlaneArray(ref aAffinePoint);

            zDLPlane3D zPlane_R = new zDLPlane3D();
            zPlane_R.CalcPlaneArray(ref aAffinePoint_R);

            // --------------------------------------------------
            // ボルトのN行M列分繰り返す
            // --------------------------------------------------
            int iRowMax = objBolt.Point.GetLength(0);
            // The grid size comes from the two dimensions of Point, so a bolt with 2 rows and 3
            // columns gives six holes and six entries in each output list, added in row-major
            // order.
            int iColMax = objBolt.Point.GetLength(1);

            for (int row = 0; row < iRowMax; row++)
            {
                for (int col = 0; col < iColMax; col++)
                {

                    // 2次元ポイント算出（表）
                    List<DataType> colDataTypeT;
                    List<object> colObjT;

                    // The front outline of this hole comes back as two parallel lists of data
                    // types and figure objects. If the bolt runs along the face or misses it, both
                    // lists are empty, but an empty group is still added below, so the front and
                    // back lists keep one entry per bolt position.
                    CollectBoltHoleFigures
                    (objBolt.Point[row, col]
                    , objBolt.Vector
                    , vobjBoltConnect.DrillDia
                    , ref zPlane
                    , vobjBoltConnect.SlotInfo
                    , vdblAngle
                    , out colDataTypeT
                    , out colObjT);

                    PosGroup3D objPosGroupT = new PosGroup3D();
                    // Lines and arcs are stored as they come; an ellipse arc is copied field by
                    // field into the document's own EllipseArc3D type.
                    for (int n = 0; n < colDataTypeT.Count; n++)
                    {
                        // Each figure becomes one PosInfo3D; a data type other than Line, Arc or
                        // EllipseArc leaves the entry with its default type and no data.
                        PosInfo3D objPosInfo = new PosInfo3D();
                        if (colDataTypeT[n] == DataType.Line)
                        {
                            objPosInfo.DataType = DataType.Line;
                            // Line and Arc objects are stored as the same objects returned by
                            // CollectBoltHoleFigures, without conversion.
                            objPosInfo.Data = colObjT[n];

                        }
                        else if (colDataTypeT[n] == DataType.Arc)
                        {
                            objPosInfo.DataType = DataType.Arc;
                            objPosInfo.Data = colObjT[n];
                        }
                        else if (colDataTypeT[n] == DataType.EllipseArc)
                        {
                            // Ellipse arcs come back as zDL_3DEllipseArc, which has the same
                            // centre, axis, end point, direction and normal fields that are copied
                            // below.
                            zDL_3DEllipseArc objEllipseArc = (zDL_3DEllipseArc)colObjT[n];

                            EllipseArc3D objEllipseArc3D = new EllipseArc3D();
                            objEllipseArc3D.Pc = objEllipseArc.Pc;
                            objEllipseArc3D.LPos = objEllipseArc.LPos;
                            objEllipseArc3D.SPos = objEllipseArc.SPos;
                            objEllipseArc3D.Ps = objEllipseArc.Ps;
                            objEllipseArc3D.Pe = objEllipseArc.Pe;
                            objEllipseArc3D.Direction = objEllipseArc.Direction;
                            objEllipseArc3D.Vector = objEllipseArc.Vector;

                            objPosInfo.DataType = DataType.EllipseArc;
                            objPosInfo.Data = objEllipseArc3D;
                        }

                        objPosGroupT.PartData.Add(objPosInfo);
                    }
                    // The front group is added before the back group is built, so index k in
                    // rcolFData and rcolBData always refers to the same bolt position.
                    rcolFData.Add(objPosGroupT);

                    // --------------------------------------------------
                    // ボルトのL形状座標を面に射影する--表面
                    // --------------------------------------------------
                    zTmpLineVec.Ps = objBolt.Point[row, col];
                    // The line is rebuilt through this hole's own position, because where the axis
                    // crosses each face depends on the hole's place in the grid.
                    zTmpLineVec.Pe.X = zTmpLineVec.Ps.X + objBolt.Vector.X * 100;
                    zTmpLineVec.Pe.Y = zTmpLineVec.Ps.Y + objBolt.Vector.Y * 100;
                    zTmpLineVec.Pe.Z = zTmpLineVec.Ps.Z + objBolt.Vector.Z * 100;
                    // zTmpLine.Ps receives the crossing with the front face and zTmpLine.Pe the
                    // crossing with the back face.
                    zDL_3DLine zTmpLine = new zDL_3DLine();

                    // The bolt axis is cut with the front and back face planes so that the back
                    // outline is the front outline moved along the bolt direction, not along the
                    // face normal.
                    zPlane.CrossPlaneToLine(ref zTmpLineVec, ref zTmpLine.Ps, 0.001);
                    zPlane_R.CrossPlaneToLine(ref zTmpLineVec, ref zTmpLine.Pe, 0.001);

                    // After this call zTmpLineVec.Ps holds the offset from the front-face crossing
                    // to the back-face crossing along the bolt axis, and every back-face point
                    // below is shifted by it.
                    Geometry3D.Vector.Line(ref zTmpLine.Ps, ref zTmpLine.Pe, ref zTmpLineVec.Ps);


                    // --------------------------------------------------
                    // 裏面
                    // --------------------------------------------------
                    PosGroup3D objPosGroup_R = new PosGroup3D();
                    // 平行移動（表の２次元座標）
                    for (int n = 0; n < objPosGroupT.PartData.Count; n++)
                    {
                        // The back face starts as a copy of each front entry, which is then
                        // shifted by the offset between the two face planes.
                        PosInfo3D objTmpPosInfo = new PosInfo3D(objPosGroupT.PartData[n]);

                        // Only the points of the copied figure are moved; the radius, direction
                        // and normal stay as they were on the front face.
                        if (objTmpPosInfo.DataType == DataType.Line)
                        {
                            zDL_3DLine obj = (zDL_3DLine)objTmpPosInfo.Data;
                            Geometry3D.Move.Point(ref obj.Ps, ref zTmpLineVec.Ps);
                            Geometry3D.Move.Point(ref obj.Pe, ref zTmpLineVec.Ps);

                        }
                        else if (objTmpPosInfo.DataType == DataType.Arc)
                        {
                            // 穴径
                            Arc3D obj = (Arc3D)objTmpPosInfo.Data;
                            // A full circle has only its centre set, so only Pc is moved.
                            Geometry3D.Move.Point(ref obj.Pc, ref zTmpLineVec.Ps);

                            // ２次元の弧
                            if (!obj.IsCircle())
                            {
                                // A partial arc also carries end points, and these must move with
                                // the centre for the arc to keep its shape.
                                Geometry3D.Move.Point(ref obj.Ps, ref zTmpLineVec.Ps);
                                Geometry3D.Move.Point(ref obj.Pe, ref zTmpLineVec.Ps);
                            }
                        }
                        else if (objTmpPosInfo.DataType == DataType.EllipseArc)
                        {
                            // 穴径
                            EllipseArc3D obj = (EllipseArc3D)objTmpPosInfo.Data;
                            // The centre and both axis points move together, so the ellipse keeps
                            // its axes and size on the back face.
                            Geometry3D.Move.Point(ref obj.Pc, ref zTmpLineVec.Ps);
                            Geometry3D.Move.Point(ref obj.LPos, ref zTmpLineVec.Ps);
                            Geometry3D.Move.Point(ref obj.SPos, ref zTmpLineVec.Ps);

                            // ２次元の弧
                            zDL_3DPoint pZero = zDL_3DPoint.Zero;
                            // Ps and Pe are both still zero for a full ellipse, so they are moved
                            // only when at least one of them is set; otherwise the back copy would
                            // get stray end points at the offset.
                            if (!pZero.Comp(ref obj.Ps) || !zDL_3DPoint.Zero.Comp(ref obj.Pe))
                            {
                                Geometry3D.Move.Point(ref obj.Ps, ref zTmpLineVec.Ps);
                                Geometry3D.Move.Point(ref obj.Pe, ref zTmpLineVec.Ps);
                            }
                        }

                        objPosGroup_R.PartData.Add(objTmpPosInfo);
                    }
                    // One back group is added for every front group, including empty ones, which
                    // keeps the two lists the same length.
                    rcolBData.Add(objPosGroup_R);
                }
            }
        }

        /// <summary>
        /// Builds the 3D outline of one bolt hole on the face plane robjPlane. The bolt axis
        /// through vusrBoltPos is cut with the plane; zAff takes that crossing to the origin, turns
        /// the bolt onto Z and the slot onto X; the flat hole is drawn there and carried back with
        /// the inverse of zAff. Each resulting line or arc is then passed with zAff2, a frame built
        /// from the plane's own normal, to AddLineData or AddArcData, which fill the two parallel
        /// output lists.
        /// </summary>
        private static void CollectBoltHoleFigures
            (zDL_3DPoint vusrBoltPos
            , zDL_3DPoint vusrBoltVector
            , double vdblDrillDia
            , ref zDLPlane3D robjPlane
            , BoltConnect_SlotInfo vobjSlotInfo
            , double vdblAngle
            , out List<DataType> rcolDataType
            , out List<object> rcolData)
        {
            // The lists exist before any early return, so a skipped hole gives empty lists rather
            // than null.
            rcolDataType = new List<DataType>();
            rcolData = new List<object>();

            // --------------------------------------------------
            // 部材平面の法線ベクトルを求める
            // --------------------------------------------------
            // 面パラメータを生成する
            zDL_3DPoint[] z = new zDL_3DPoint[3];
            // Three points of the plane are read back so its unit normal can be computed; z[0] is
            // also used later as the origin of zAff2.
            robjPlane.GetFacePos(0, ref z[0]);
            robjPlane.GetFacePos(1, ref z[1]);
            robjPlane.GetFacePos(2, ref z[2]);
            // 法線ベクトル
            zDL_3DPoint xN = new zDL_3DPoint();
            // xN is a unit normal of the face; it is used for the parallel test just below and for
            // the zAff2 frame.
            Geometry3D.Vector.NormalLineUnit(ref z[0], ref z[1], ref z[2], ref xN);

            // --------------------------------------------------
            // ボルトの視線方向と法線ベクトルが垂直の場合はエラー
            // --------------------------------------------------
            double dblA = Geometry3D.Angle.Vector2(ref vusrBoltVector, ref xN);
            // When the bolt runs along the face at 90 degrees to its normal, it never crosses the
            // plane, so no figures are made and both lists stay empty.
            if (zDLCAD.Comp.DEG(dblA, 90))
            {
                return;
            }

            // --------------------------------------------------
            // ボルトの中心を面に射影する
            // --------------------------------------------------
            zDL_3DPoint psX = new zDL_3DPoint();
            // The line runs 100 units along the bolt vector from the bolt position; only its
            // direction matters for the crossing test.
            zDL_3DLine zTmpLine = new zDL_3DLine();
            zTmpLine.Ps = vusrBoltPos;
            zTmpLine.Pe.X = zTmpLine.Ps.X + vusrBoltVector.X * 100;
            zTmpLine.Pe.Y = zTmpLine.Ps.Y + vusrBoltVector.Y * 100;
            zTmpLine.Pe.Z = zTmpLine.Ps.Z + vusrBoltVector.Z * 100;
            // If the bolt axis misses the plane within the 0.001 tolerance, the hole is skipped
            // with empty lists.
            if (!robjPlane.CrossPlaneToLine(ref zTmpLine, ref psX, 0.001))
            {
                return;
            }

            //------------------------------------------------------------------
            // ボルトの中心を原点に移動する回転行列→ボルトの方向ベクトルとXY平面との平行化→
            // ボルトのスロットベクトルとXY平面との平行化をZ-X-Yオイラー角で行う回転行列
            //------------------------------------------------------------------
            zDLAffine3D zAff = new zDLAffine3D();
            // This line starts at the crossing point psX rather than at the bolt position, so the
            // local frame's origin lies on the face itself.
            zDL_3DLine zTmpLineVec = new zDL_3DLine();
            zTmpLineVec.Ps = psX;
            zTmpLineVec.Pe.X = zTmpLineVec.Ps.X + vusrBoltVector.X * 100;
            zTmpLineVec.Pe.Y = zTmpLineVec.Ps.Y + vusrBoltVector.Y * 100;
            zTmpLineVec.Pe.Z = zTmpLineVec.Ps.Z + vusrBoltVector.Z * 100;
            // zAff is built step by step: it moves the hole centre to the origin, turns the bolt
            // direction into the XZ plane with RotateZ, then stands it on the Z axis with RotateY.
            // The later RotateZ lines the slot vector up with +X.
            zAff.Move_Minus(ref zTmpLineVec.Ps);

            // Only the X and Y of the bolt line are kept to get its plan angle, which is the angle
            // the first RotateZ takes away.
            zDL_Line zTmpLine2D = new zDL_Line();
            zTmpLine2D.Ps.X = zTmpLineVec.Ps.X;
            zTmpLine2D.Ps.Y = zTmpLineVec.Ps.Y;
            zTmpLine2D.Pe.X = zTmpLineVec.Pe.X;
            zTmpLine2D.Pe.Y = zTmpLineVec.Pe.Y;
            dblA = zDLCAD.Angle.Line(ref zTmpLine2D.Ps, ref zTmpLine2D.Pe);
            // The Z turn uses the plan angle of the bolt line; the Y turn of (angle - 90) then
            // takes an axis at elevation angle A up to vertical.
            zAff.RotateZ(-dblA);
            dblA = Geometry3D.Angle.PlaneXY_Z(ref zTmpLineVec.Ps, ref zTmpLineVec.Pe);
            zAff.RotateY(dblA - 90.0);

            // The slot vector line is also anchored at psX, so after the move to the origin it
            // starts at (0, 0, 0) in the turned frame.
            zTmpLineVec.Ps = psX;
            zTmpLineVec.Pe.X = zTmpLineVec.Ps.X + vobjSlotInfo.Vector.X * 100;
            zTmpLineVec.Pe.Y = zTmpLineVec.Ps.Y + vobjSlotInfo.Vector.Y * 100;
            zTmpLineVec.Pe.Z = zTmpLineVec.Ps.Z + vobjSlotInfo.Vector.Z * 100;
            // The slot vector is read in the frame turned so far, so this step must run after the
            // first two rotations and before the last Z turn.
            zTmpLineVec.Transform_Affine3D(ref zAff);


            // After the first two rotations only the XY part of the slot line is used, because Z
            // is now the bolt axis and the slot turn happens about it.
            zTmpLine2D.Ps.X = zTmpLineVec.Ps.X;
            zTmpLine2D.Ps.Y = zTmpLineVec.Ps.Y;
            zTmpLine2D.Pe.X = zTmpLineVec.Pe.X;
            zTmpLine2D.Pe.Y = zTmpLineVec.Pe.Y;
            dblA = zDLCAD.Angle.Line(ref zTmpLine2D.Ps, ref zTmpLine2D.Pe);
            // This last Z turn makes the slot direction +X, which is why the 2D hole below can
            // always use (1, 0) as its width direction.
            zAff.RotateZ(-dblA);

            // The inverse is needed because the 2D hole is drawn at the origin and taken back to
            // model space with Transform_Affine3DInverse.
            zAff.CreateInverseMatrix();

            //------------------------------------------------------------------
            // 上から見た時のスプライスプレートの中心とボルトの座標を移動させて
            // ボルトの法線ベクトルとXY平面との平行化をZ-X-Yオイラー角で行う回転行列
            //------------------------------------------------------------------
            zDLAffine3D zAff2 = new zDLAffine3D();
            // zAff2 uses the same move and two rotations as zAff, but is built from the face's
            // first point and the face normal instead of the hole centre and bolt axis, and it
            // gets no slot turn.
            zDL_3DLine zTmpLineVec2 = new zDL_3DLine();
            zTmpLineVec2.Ps = z[0];
            zTmpLineVec2.Pe.X = zTmpLineVec2.Ps.X + xN.X * 100;
            zTmpLineVec2.Pe.Y = zTmpLineVec2.Ps.Y + xN.Y * 100;
            zTmpLineVec2.Pe.Z = zTmpLineVec2.Ps.Z + xN.Z * 100;
            zAff2.Move_Minus(ref zTmpLineVec2.Ps);

            zDL_Line zTmpLine2D2 = new zDL_Line();
            zTmpLine2D2.Ps.X = zTmpLineVec2.Ps.X;
            zTmpLine2D2.Ps.Y = zTmpLineVec2.Ps.Y;
            zTmpLine2D2.Pe.X = zTmpLineVec2.Pe.X;
            zTmpLine2D2.Pe.Y = zTmpLineVec2.Pe.Y;
            dblA = zDLCAD.Angle.Line(ref zTmpLine2D2.Ps, ref zTmpLine2D2.Pe);
            zAff2.RotateZ(-dblA);

            dblA = Geometry3D.Angle.PlaneXY_Z(ref zTmpLineVec2.Ps, ref zTmpLineVec2.Pe);
            zAff2.RotateY(dblA - 90.0);

            // zAff2 is inverted here, before AddLineData and AddArcData receive it.
            zAff2.CreateInverseMatrix();
            //------------------------------------------------------------------
            // スロットベクトルを逆アフィン変換(スロットベクトルマトリックス)
            //------------------------------------------------------------------
            zDL_3DPoint zTmpSlotVector = vobjSlotInfo.Vector;
            // zTmpSlotVector is computed here but not used below; the 2D hole always uses (1, 0)
            // as its width direction, which the last rotation of zAff matches.
            zAff.ConvertDirect(ref zTmpSlotVector);

            // --------------------------------------------------
            // ２次元ボルト穴を生成
            // --------------------------------------------------
            zDL_Point usrWidthVector = new zDL_Point(1, 0);
            // The figure list holds only Line and Arc kinds, since MakeBoltHoleSlotaFigure2D
            // builds circles, slots and chords from lines and arcs.
            List<Figure2D> colTmpFigure2D;

            // The hole is drawn in the local frame, centred at the origin with its slot along +X.
            MakeBoltHoleSlotaFigure2D(zDL_Point.Zero, vdblDrillDia, vobjSlotInfo.Width, usrWidthVector, vdblAngle, out colTmpFigure2D);

            // Each figure is lifted into 3D with Z = 0, which in the local frame is the plane
            // through the hole centre at right angles to the bolt axis, and then taken back to
            // model space.
            for (int n = 0; n < colTmpFigure2D.Count; n++)
            {
                // --------------------------------------------------
                // ２次元のボルト穴の処理
                // --------------------------------------------------
                Figure2D objFigure2D = colTmpFigure2D[n];

                if (objFigure2D.Kind == Figure2DKind.Line)
                {
                    // 戻して
                    zDL_Line zTmpLine3D = (zDL_Line)objFigure2D.Figure;
                    // Z of both end points stays 0, matching the plane where the 2D hole was
                    // drawn.
                    zDL_3DLine objLine = new zDL_3DLine();
                    objLine.Ps.X = zTmpLine3D.Ps.X;
                    objLine.Ps.Y = zTmpLine3D.Ps.Y;
                    objLine.Pe.X = zTmpLine3D.Pe.X;
                    objLine.Pe.Y = zTmpLine3D.Pe.Y;
                    objLine.Transform_Affine3DInverse(ref zAff);

                    // ３次元ボルト穴と交差
                    AddLineData(ref objLine, ref vusrBoltVector, ref zAff2, ref rcolDataType, ref rcolData);
                }
                else if (objFigure2D.Kind == Figure2DKind.Arc)
                {
                    // 戻して
                    Arc2D zTmpArc2D = (Arc2D)objFigure2D.Figure;
                    // The arc centre and radius are copied with Z left at 0; for a full circle the
                    // 2D Ps and Pe are copied as they are.
                    Arc3D zArc = new Arc3D();
                    zArc.Pc.X = zTmpArc2D.Pc.X;
                    zArc.Pc.Y = zTmpArc2D.Pc.Y;
                    zArc.R = zTmpArc2D.R;

                    zArc.Ps.X = zTmpArc2D.Ps.X;
                    zArc.Ps.Y = zTmpArc2D.Ps.Y;
                    zArc.Pe.X = zTmpArc2D.Pe.X;
                    zArc.Pe.Y = zTmpArc2D.Pe.Y;

                    // The turning direction is kept from the 2D arc, so the inverse transform
                    // decides the sense in 3D together with the +Z normal set below.
                    zArc.Direction = zTmpArc2D.Direction;

                    // The 2D arc lies in the XY plane, so its normal starts as +Z before the
                    // inverse transform turns it toward the bolt.
                    zArc.Vector.X = 0;
                    zArc.Vector.Y = 0;
                    zArc.Vector.Z = 1;
                    zArc.Transform_Affine3DInverse(ref zAff);

                    // ３次元ボルト穴と交差
                    AddArcData(ref zArc, ref zAff2, ref rcolDataType, ref rcolData);
                }
            }

        }
        
        // ************************************************************************************
        // メソッド名      ： MakeBoltHoleSlotaFigure2D
        // CALLする関数名  ： 
        // 関数機能        ：
        // パラメータ      ： in  vusrHolePos穴の中心座標
        // パラメータ      ： in  vdblDrillDia穴径
        // パラメータ      ： in  vdblWidth幅
        // パラメータ      ： in  vusrWidthVector幅ベクトル
        // パラメータ      ： in  vdblAngle角度刻み(0は無視)
        // パラメータ      ： out rcolFigure2D図形座標
        // 返送値          ： 
        // 備考            ：
        // ************************************************************************************
        public static void MakeBoltHoleSlotaFigure2D(
            zDL_Point vusrHolePos
            , double vdblDrillDia, double vdblWidth, zDL_Point vusrWidthVector
            , double vdblAngle, out List<Figure2D> rcolFigure2D)
        {
            // The result is always a new list. With a width of 0 it holds one circle; otherwise it
            // holds the four pieces of a slot; with a non-zero angle step the arcs are then
            // replaced by chords.
            rcolFigure2D = new List<Figure2D>();
            // --------------------------------------------------
            // 穴座標配列(円)
            // --------------------------------------------------
            if (vdblWidth == 0)
            {
                // ワーク
                Arc2D zSlotArc = new Arc2D();
                // A round hole is one Arc2D with only Pc and R set; its Ps and Pe keep their
                // default values, and that is the case the callers test with IsCircle.
                zSlotArc.Pc = vusrHolePos;
                // The radius is half the drill diameter, for example 22 gives R = 11.
                zSlotArc.R = vdblDrillDia * 0.5;

                rcolFigure2D.Add(new Figure2D(zSlotArc));
            }
            else
            {
                // --------------------------------------------------
                // 座標配列(長穴)
                // --------------------------------------------------
                zDL_Line zSlotLine = new zDL_Line();
                // The two offset lines are filled by Offset.Line below and give the two straight
                // sides of the slot.
                zDL_Line zOffsetLine1 = default(zDL_Line);
                zDL_Line zOffsetLine2 = default(zDL_Line);

                // --------------------------------------------------
                // スロット線分のマスター座標の生成
                // --------------------------------------------------
                double dblWork = vdblWidth * 0.5;
                // vusrWidthVector is used as given, so a unit vector is needed for the centre
                // distance to equal vdblWidth; a longer vector stretches the slot in proportion.
                zSlotLine.Ps.X = vusrHolePos.X - vusrWidthVector.X * dblWork;
                zSlotLine.Ps.Y = vusrHolePos.Y - vusrWidthVector.Y * dblWork;
                zSlotLine.Pe.X = vusrHolePos.X + vusrWidthVector.X * dblWork;
                zSlotLine.Pe.Y = vusrHolePos.Y + vusrWidthVector.Y * dblWork;
                // The two offsets use +R and -R, so one side line lies on each side of the centre
                // line.
                zDLCAD.Offset.Line(vdblDrillDia * 0.5, ref zSlotLine.Ps, ref zSlotLine.Pe, ref zOffsetLine1);
                zDLCAD.Offset.Line(-vdblDrillDia * 0.5, ref zSlotLine.Ps, ref zSlotLine.Pe, ref zOffsetLine2);

                // The figures are stored as side 1 reversed, start arc, side 2, end arc, so each
                // one ends where the next begins and the outline closes.
                rcolFigure2D.Add(new Figure2D(new zDL_Line(zOffsetLine1.Pe, zOffsetLine1.Ps)));

                // The start arc is centred on the start of the centre line and runs from the start
                // of side 1 to the start of side 2.
                Arc2D zArc = new Arc2D();
                zArc.Pc.X = zSlotLine.Ps.X;
                zArc.Pc.Y = zSlotLine.Ps.Y;
                zArc.R = vdblDrillDia * 0.5;
                zArc.Ps.X = zOffsetLine1.Ps.X;
                zArc.Ps.Y = zOffsetLine1.Ps.Y;
                zArc.Pe.X = zOffsetLine2.Ps.X;
                zArc.Pe.Y = zOffsetLine2.Ps.Y;

                zArc.Direction = Arc2D.ArcEnums.ArcDirection.ccw;

                rcolFigure2D.Add(new Figure2D(zArc));

                rcolFigure2D.Add(new Figure2D(new zDL_Line(zOffsetLine2.Ps, zOffsetLine2.Pe)));

                // The end arc is centred on the end of the centre line and runs from the end of
                // side 2 back to the end of side 1, closing the outline.
                zArc = new Arc2D();
                zArc.Pc.X = zSlotLine.Pe.X;
                zArc.Pc.Y = zSlotLine.Pe.Y;
                zArc.R = vdblDrillDia * 0.5;
                zArc.Ps.X = zOffsetLine2.Pe.X;
                zArc.Ps.Y = zOffsetLine2.Pe.Y;
                zArc.Pe.X = zOffsetLine1.Pe.X;
                zArc.Pe.Y = zOffsetLine1.Pe.Y;

                // Both end arcs are counter-clockwise, so together with the order of the side
                // lines they form one continuous loop.
                zArc.Direction = Arc2D.ArcEnums.ArcDirection.ccw;

                rcolFigure2D.Add(new Figure2D(zArc));
            }

            //--------------------------------------------------
            // 角度刻みで配線を折線作成
            //--------------------------------------------------
            List<zDL_Point> colPoint = null;
            // A non-zero angle step turns every arc into chords; lines are kept as they are, and a
            // step of 0 keeps the true arcs.
            if (vdblAngle != 0.0)
            {
                // A new list is built and swapped in afterwards, so rcolFigure2D is not changed
                // while it is being read.
                List<Figure2D> colTmpFigure2D = new List<Figure2D>();

                for (int n = 0; n < rcolFigure2D.Count; n++)
                {
                    Figure2D work = rcolFigure2D[n];

                    if (work.Kind == Figure2DKind.Arc)
                    {
                        // 角度と交点を算出
                        byte dblDummyFlag = 0;
                        Arc2D obj = (Arc2D)work.Figure;
                        // colPoint is filled by ArcAngle; for a full circle the first point is
                        // added again at the end so the last chord closes the loop.
                        zDLCAD.Analyze.ArcAngle(ref obj.Pc, obj.R, ref obj.Ps, ref obj.Pe, obj.Direction, vdblAngle, ref colPoint);
                        // The closing flag is set only for a full circle, whose point list does
                        // not already end at its start.
                        if (obj.IsCircle())
                        {
                            dblDummyFlag = 1;
                        }
                        // 線分のみに変換
                        if (dblDummyFlag != 0)
                        {
                            colPoint.Add(colPoint[0]);
                        }
                        // n points give n-1 chords, so one point gives none.
                        for (int i = 0; i < colPoint.Count - 1; i++)
                        {
                            // Each chord joins two points that follow each other; an arc split
                            // into n points becomes n - 1 lines.
                            colTmpFigure2D.Add(new Figure2D(new zDL_Line(colPoint[i], colPoint[i + 1])));
                        }
                    }
                    else
                    {
                        // Lines are copied over unchanged, so the result keeps the same order as
                        // the original outline.
                        colTmpFigure2D.Add(work);
                    }
                }
                // From here on the caller sees only Line figures.
                rcolFigure2D = colTmpFigure2D;
            }
        }

        #endregion

        #region 中メクリプレート

        // ************************************************************************************
        // メソッド名      ： 挿入プレートを作成
        // CALLする関数名  ： 
        // 関数機能        ：
        // パラメータ      ： in  vobjPlate
        // パラメータ      ： in vintPlateNo版No
        // パラメータ      ： in  vdblAngle角度刻み
        // パラメータ      ： out rcolFData表ボルト穴のリスト
        // パラメータ      ： out rcolBData裏ボルト穴のリスト
        // 返送値          ： 
        // 備考            ：
        // ************************************************************************************
        public static void MakePlateInsideNo3D_List
            (zLNSFDLiner.Types.Plate vobjPlate
            , int vintPlateNo
            , double vdblAngle
            , out List<PosGroup3D> rcolFData
            , out List<PosGroup3D> rcolBData)
        {
            // The lists exist before any early return, so the caller gets empty lists, not null,
            // when nothing is drawn.
            rcolFData = new List<PosGroup3D>();
            rcolBData = new List<PosGroup3D>();

            // --------------------------------------------------
            // プレートの図形情報を取得する
            // --------------------------------------------------
            zLNSFDLiner.Types.PlateParts objPlateParts = vobjPlate.Parts[vintPlateNo];
            // vintPlateNo indexes vobjPlate.Parts directly; a part with no inside figures yields
            // two empty lists.
            if (objPlateParts.Inside.Count == 0)
            {
                return;
            }

            zDLAffine3D zAffine;
            // The affine of this plate part defines its local frame, in which the inside figures
            // are stored in 2D.
            objPlateParts.Get_Affine3D(out zAffine);
            // The part affine is inverted once, because each figure is taken from plate-local
            // coordinates to model space with Transform_Affine3DInverse.
            zAffine.CreateInverseMatrix();

            double dblTopZ, dblBottomZ;
            // The top Z and bottom Z of the plate are found once and used for every cut-out on
            // this part.
            GetPlateBasisThick(ref vobjPlate, out dblTopZ, out dblBottomZ);

            // colPoint is shared by all curves in the loop and is refilled by each Analyze call
            // before it is read.
            List<zDL_Point> colPoint = null;
            // Each cut-out in Inside becomes one top group and one bottom group, added at the same
            // index.
            for (int i = 0; i < objPlateParts.Inside.Count; i++)
            {
                PlateInside work = objPlateParts.Inside[i];
                List<Figure2D> colFigure2D = work.Figure;
                // An empty cut-out is skipped, so the output lists can be shorter than Inside, but
                // rcolFData and rcolBData always stay the same length.
                if (colFigure2D.Count == 0)
                {
                    continue;
                }

                // 度数分割配線列の作成
                if (vdblAngle != 0.0)
                {
                    // Curves are converted into a new list, and colFigure2D is switched to it only
                    // after every figure has been handled.
                    List<Figure2D> colTmpFigure2D = new List<Figure2D>();

                    for (int n = 0; n < colFigure2D.Count; n++)
                    {
                        Figure2D work2 = colFigure2D[n];

                        // Circles, ellipses, arcs and ellipse arcs are split into chords; a closed
                        // shape gets its first point again at the end to close the loop.
                        if (work2.Kind == Figure2DKind.Circle ||
                            work2.Kind == Figure2DKind.Ellipse ||
                            work2.Kind == Figure2DKind.Arc ||
                            work2.Kind == Figure2DKind.EllipseArc)
                        {
                            // 角度と交点を算出
                            byte dblDummyFlag = 0;
                            // A circle is always closed, so the flag is set to repeat its first
                            // point at the end.
                            if (work2.Kind == Figure2DKind.Circle)
                            {
                                zDL_Circ o = (zDL_Circ)work2.Figure;
                                zDLCAD.Analyze.CircAngle(ref o.Pc, o.R, vdblAngle, ref colPoint);
                                dblDummyFlag = 1;
                            }
                            else if (work2.Kind == Figure2DKind.Ellipse)
                            {
                                // A full ellipse is also closed and is handled the same way as a
                                // circle.
                                zDL_Ellipse o = (zDL_Ellipse)work2.Figure;
                                zDLCAD.Analyze.EllipseAngle(ref o.Pc, ref o.LPos, ref o.SPos, vdblAngle, ref colPoint);
                                dblDummyFlag = 1;
                            }
                            else if (work2.Kind == Figure2DKind.Arc)
                            {
                                // An arc is closed only when IsCircle reports a full circle; a
                                // partial arc runs from Ps to Pe and needs no closing point.
                                Arc2D o = (Arc2D)work2.Figure;
                                zDLCAD.Analyze.ArcAngle(ref o.Pc, o.R, ref o.Ps, ref o.Pe, o.Direction, vdblAngle, ref colPoint);
                                if (o.IsCircle())
                                {
                                    dblDummyFlag = 1;
                                }
                            }
                            else
                            {
                                // Any other figure kind that passes the test above is an ellipse
                                // arc.
                                zDL_EllipseArc o = (zDL_EllipseArc)work2.Figure;
                                // A whole ellipse is split with EllipseAngle, and a part of one
                                // with EllipseArcAngle from its start to its end point.
                                if (o.IsEllipse())
                                {
                                    zDLCAD.Analyze.EllipseAngle(ref o.Pc, ref o.LPos, ref o.SPos, vdblAngle, ref colPoint);
                                    dblDummyFlag = 1;
                                }
                                else
                                {
                                    zDLCAD.Analyze.EllipseArcAngle(ref o.Pc, ref o.LPos, ref o.SPos, ref o.Ps, ref o.Pe, o.Direction, vdblAngle, ref colPoint);
                                }
                            }

                            // 線分のみに変換
                            if (dblDummyFlag != 0)
                            {
                                // The first point is added again, so a circle split into n points
                                // gives n chords and closes the loop.
                                colPoint.Add(colPoint[0]);
                            }
                            for (int q = 0; q < colPoint.Count - 1; q++)
                            {
                                // Each chord keeps the source figure's side data, but its ID is
                                // set to -1 so it is not taken for the original figure.
                                Figure2D obj = new Figure2D(ref work2);
                                obj.ID = -1;
                                obj.Kind = Figure2DKind.Line;
                                obj.Figure = new zDL_Line(colPoint[q], colPoint[q + 1]);
                                colTmpFigure2D.Add(obj);
                            }
                        }
                        else
                        {
                            // Lines and any other kinds keep their own object and ID.
                            colTmpFigure2D.Add(work2);
                        }
                    }
                    colFigure2D = colTmpFigure2D;
                }


                PosGroup3D objT, objR;
                // After chord splitting every curve is a line, so with a non-zero step the builder
                // only meets Line figures from these curves; PlateHoleKind.NO marks every entry
                // from this method.
                BuildPlateInsidePosGroups
                    (colFigure2D
                    , dblTopZ, dblBottomZ
                    , ref zAffine, vintPlateNo
                    , PlateHoleKind.NO
                    , out objT, out objR);

                // Top and bottom groups are added together, so rcolFData and rcolBData stay paired
                // by index.
                rcolFData.Add(objT);
                rcolBData.Add(objR);
            }
        }
        /// <summary>
        /// Each 2D figure gives two entries: a top copy at vdblTopZ and a bottom copy at
        /// vdblBottomZ, and both are moved to model space with the inverse part affine.
        /// </summary>
        private static void BuildPlateInsidePosGroups
            (List<Figure2D> vcolFigure2D
            , double vdblTopZ
            , double vdblBottomZ
            , ref zDLAffine3D rzAffine
            , int vintPartsNo
            , PlateHoleKind vintHoleKind
            , out PosGroup3D robjTop
            , out PosGroup3D robjBottom)
        {
            // 変換データ格納領域を確保
            robjTop = new PosGroup3D();
            // Every figure that matches a case adds one entry to each group, so the top and bottom
            // groups always have the same count and order.
            robjBottom = new PosGroup3D();

            for (int i = 0; i < vcolFigure2D.Count; i++)
            {
                Figure2D work = vcolFigure2D[i];
                // There is no default case, so a figure kind that is not listed adds nothing to
                // either group.
                switch (work.Kind)
                {
                    #region 円
                    // A circle is stored as an Arc3D with only centre and radius set, which the
                    // rest of the code treats as a full circle.
                    case Figure2DKind.Circle:
                        {
                            // --------------------------------------------------
                            // 円の場合
                            // --------------------------------------------------
                            zDL_Circ z = (zDL_Circ)work.Figure;

                            // --------------------------------------------------
                            // ３次元格納エリアに格納
                            // --------------------------------------------------
                            Arc3D zWork = new Arc3D();
                            // In the plate's local frame the X and Y come from the 2D figure and Z
                            // is the top face level; the normal is +Z before the inverse
                            // transform.
                            zWork.Pc.X = z.Pc.X;
                            zWork.Pc.Y = z.Pc.Y;
                            zWork.Pc.Z = vdblTopZ;
                            zWork.R = z.R;
                            zWork.Vector.X = 0;
                            zWork.Vector.Y = 0;
                            zWork.Vector.Z = 1;

                            // --------------------------------------------------
                            // 図形情報の生成→表
                            // --------------------------------------------------
                            // 図形表領域取得
                            PosInfo3D objPos = new PosInfo3D();
                            // The part number, hole kind, ID and side data are copied onto the top
                            // entry, and the bottom entry gets them from the copy made just below.
                            objPos.PartsNo = vintPartsNo;
                            objPos.DataType = DataType.Arc;
                            objPos.Data = zWork;
                            objPos.HoleKind = vintHoleKind;
                            objPos.ID = work.ID;
                            objPos.SideKind = work.SideKind;
                            objPos.SideInfo = work.SideInfo;
                            objPos.ExtraInfo = work.ExtraInfo;
                            robjTop.PartData.Add(objPos);

                            // --------------------------------------------------
                            // 図形情報の生成→裏
                            // --------------------------------------------------
                            // 図形裏領域取得
                            PosInfo3D objPos2 = new PosInfo3D(objPos);
                            // objPos.Data→アフィン変換→objPos2.Data

                            // まず、表面の位置に戻す
                            zWork.Transform_Affine3DInverse(ref rzAffine);

                            // 厚さ分移動する
                            zWork = (Arc3D)objPos2.Data;
                            // The bottom copy was made from the top entry before the top figure
                            // was moved, and here it is set to the bottom level before it gets the
                            // same inverse affine.
                            zWork.Pc.Z = vdblBottomZ;

                            // アフィン変換する
                            zWork.Transform_Affine3DInverse(ref rzAffine);
                            robjBottom.PartData.Add(objPos2);

                        }
                        break;
                    #endregion

                    #region 楕円
                    // A full ellipse is stored as an EllipseArc3D with its end points left unset,
                    // with the centre and both axis points placed at the top level.
                    case Figure2DKind.Ellipse:
                        {
                            // --------------------------------------------------
                            // 楕円の場合
                            // --------------------------------------------------
                            zDL_Ellipse z = (zDL_Ellipse)work.Figure;

                            // --------------------------------------------------
                            // ３次元格納エリアに格納
                            // --------------------------------------------------
                            EllipseArc3D zWork = new EllipseArc3D();
                            // Pc, LPos and SPos all get the same Z, so the ellipse lies flat in
                            // the top face of the local frame.
                            zWork.Pc.X = z.Pc.X;
                            zWork.Pc.Y = z.Pc.Y;
                            zWork.Pc.Z = vdblTopZ;
                            zWork.LPos.X = z.LPos.X;
                            zWork.LPos.Y = z.LPos.Y;
                            zWork.LPos.Z = vdblTopZ;
                            zWork.SPos.X = z.SPos.X;
                            zWork.SPos.Y = z.SPos.Y;
                            zWork.SPos.Z = vdblTopZ;
                            zWork.Vector.X = 0;
                            zWork.Vector.Y = 0;
                            zWork.Vector.Z = 1;

                            // --------------------------------------------------
                            // 図形情報の生成→表
                            // --------------------------------------------------
                            // 図形表領域取得
                            PosInfo3D objPos = new PosInfo3D();
                            objPos.PartsNo = vintPartsNo;
                            objPos.DataType = DataType.EllipseArc;
                            objPos.Data = zWork;
                            objPos.HoleKind = vintHoleKind;
                            objPos.ID = work.ID;
                            objPos.SideKind = work.SideKind;
                            objPos.SideInfo = work.SideInfo;
                            objPos.ExtraInfo = work.ExtraInfo;
                            robjTop.PartData.Add(objPos);

                            // --------------------------------------------------
                            // 図形情報の生成→裏
                            // --------------------------------------------------
                            // 図形裏領域取得
                            PosInfo3D objPos2 = new PosInfo3D(objPos);
                            // objPos.Data→アフィン変換→objPos2.Data

                            // まず、表面の位置に戻す
                            zWork.Transform_Affine3DInverse(ref rzAffine);

                            // 厚さ分移動する
                            zWork = (EllipseArc3D)objPos2.Data;
                            // All three defining points are set to the bottom level, so the bottom
                            // ellipse has the same shape, only lower in Z.
                            zWork.Pc.Z = vdblBottomZ;
                            zWork.LPos.Z = vdblBottomZ;
                            zWork.SPos.Z = vdblBottomZ;

                            // アフィン変換する
                            zWork.Transform_Affine3DInverse(ref rzAffine);
                            robjBottom.PartData.Add(objPos2);
                        }
                        break;
                    #endregion

                    #region 線
                    // A line has both end points placed at the top level, and the bottom copy has
                    // both placed at the bottom level.
                    case Figure2DKind.Line:
                        {
                            // --------------------------------------------------
                            // 線の場合
                            // --------------------------------------------------
                            zDL_Line z = (zDL_Line)work.Figure;

                            // --------------------------------------------------
                            // ３次元格納エリアに格納
                            // --------------------------------------------------
                            zDL_3DLine zWork = new zDL_3DLine();
                            // Both ends take the same Z, so the line lies in the face plane of the
                            // local frame.
                            zWork.Ps.X = z.Ps.X;
                            zWork.Ps.Y = z.Ps.Y;
                            zWork.Ps.Z = vdblTopZ;
                            zWork.Pe.X = z.Pe.X;
                            zWork.Pe.Y = z.Pe.Y;
                            zWork.Pe.Z = vdblTopZ;

                            // --------------------------------------------------
                            // 図形情報の生成→表
                            // --------------------------------------------------
                            // 図形表領域取得
                            PosInfo3D objPos = new PosInfo3D();
                            objPos.PartsNo = vintPartsNo;
                            objPos.DataType = DataType.Line;
                            objPos.Data = zWork;
                            objPos.HoleKind = vintHoleKind;
                            objPos.ID = work.ID;
                            objPos.SideKind = work.SideKind;
                            objPos.SideInfo = work.SideInfo;
                            objPos.ExtraInfo = work.ExtraInfo;
                            robjTop.PartData.Add(objPos);

                            // --------------------------------------------------
                            // 図形情報の生成→裏
                            // --------------------------------------------------
                            // 図形裏領域取得
                            PosInfo3D objPos2 = new PosInfo3D(objPos);
                            // objPos.Data→アフィン変換→objPos2.Data

                            // まず、表面の位置に戻す
                            zWork.Transform_Affine3DInverse(ref rzAffine);

                            // 厚さ分移動する
                            zWork = (zDL_3DLine)objPos2.Data;
                            // Only Z changes for the bottom copy; X and Y stay equal to the top
                            // line in the local frame.
                            zWork.Ps.Z = vdblBottomZ;
                            zWork.Pe.Z = vdblBottomZ;

                            // アフィン変換する
                            zWork.Transform_Affine3DInverse(ref rzAffine);
                            robjBottom.PartData.Add(objPos2);
                        }
                        break;
                    #endregion

                    #region 弧
                    // An arc keeps its radius and direction; its end points are copied only when
                    // it is not a full circle.
                    case Figure2DKind.Arc:
                        {
                            // --------------------------------------------------
                            // 弧の場合
                            // --------------------------------------------------
                            Arc2D z = (Arc2D)work.Figure;

                            // --------------------------------------------------
                            // ３次元格納エリアに格納
                            // --------------------------------------------------
                            Arc3D zWork = new Arc3D();
                            // The centre gets the top level in Z, and the normal below is +Z,
                            // matching the plate's local face.
                            zWork.Pc.X = z.Pc.X;
                            zWork.Pc.Y = z.Pc.Y;
                            zWork.Pc.Z = vdblTopZ;
                            zWork.R = z.R;
                            // A full circle keeps Ps and Pe unset on both faces.
                            if (!z.IsCircle())
                            {
                                zWork.Ps.X = z.Ps.X;
                                zWork.Ps.Y = z.Ps.Y;
                                zWork.Ps.Z = vdblTopZ;
                                zWork.Pe.X = z.Pe.X;
                                zWork.Pe.Y = z.Pe.Y;
                                zWork.Pe.Z = vdblTopZ;
                            }
                            zWork.Direction = z.Direction;
                            zWork.Vector.X = 0;
                            zWork.Vector.Y = 0;
                            zWork.Vector.Z = 1;

                            // --------------------------------------------------
                            // 図形情報の生成→表
                            // --------------------------------------------------
                            // 図形表領域取得
                            PosInfo3D objPos = new PosInfo3D();
                            objPos.PartsNo = vintPartsNo;
                            objPos.DataType = DataType.Arc;
                            objPos.Data = zWork;
                            objPos.HoleKind = vintHoleKind;
                            objPos.ID = work.ID;
                            objPos.SideKind = work.SideKind;
                            objPos.SideInfo = work.SideInfo;
                            objPos.ExtraInfo = work.ExtraInfo;
                            robjTop.PartData.Add(objPos);

                            // --------------------------------------------------
                            // 図形情報の生成→裏
                            // --------------------------------------------------
                            // 図形裏領域取得
                            PosInfo3D objPos2 = new PosInfo3D(objPos);
                            // objPos.Data→アフィン変換→objPos2.Data

                            // まず、表面の位置に戻す
                            zWork.Transform_Affine3DInverse(ref rzAffine);

                            // 厚さ分移動する
                            zWork = (Arc3D)objPos2.Data;
                            // The end points are set to the bottom level under the same IsCircle
                            // test used for the top, so a full circle still has no end points.
                            zWork.Pc.Z = vdblBottomZ;
                            if (!z.IsCircle())
                            {
                                zWork.Ps.Z = vdblBottomZ;
                                zWork.Pe.Z = vdblBottomZ;
                            }

                            // アフィン変換する
                            zWork.Transform_Affine3DInverse(ref rzAffine);
                            robjBottom.PartData.Add(objPos2);
                        }
                        break;
                    #endregion

                    #region 楕円弧
                    // An ellipse arc carries its end points only when IsEllipse is false; a whole
                    // ellipse keeps them unset on both faces.
                    case Figure2DKind.EllipseArc:
                        {
                            // --------------------------------------------------
                            // 楕円弧の場合
                            // --------------------------------------------------
                            zDL_EllipseArc z = (zDL_EllipseArc)work.Figure;

                            // --------------------------------------------------
                            // ３次元格納エリアに格納
                            // --------------------------------------------------
                            EllipseArc3D zWork = new EllipseArc3D();
                            // The centre and both axis points are raised to the top level first,
                            // and the end points follow under the IsEllipse test.
                            zWork.Pc.X = z.Pc.X;
                            zWork.Pc.Y = z.Pc.Y;
                            zWork.Pc.Z = vdblTopZ;
                            zWork.LPos.X = z.LPos.X;
                            zWork.LPos.Y = z.LPos.Y;
                            zWork.LPos.Z = vdblTopZ;
                            zWork.SPos.X = z.SPos.X;
                            zWork.SPos.Y = z.SPos.Y;
                            zWork.SPos.Z = vdblTopZ;
                            if (!z.IsEllipse())
                            {
                                zWork.Ps.X = z.Ps.X;
                                zWork.Ps.Y = z.Ps.Y;
                                zWork.Ps.Z = vdblTopZ;
                                zWork.Pe.X = z.Pe.X;
                                zWork.Pe.Y = z.Pe.Y;
                                zWork.Pe.Z = vdblTopZ;
                            }
                            zWork.Vector.X = 0;
                            zWork.Vector.Y = 0;
                            zWork.Vector.Z = 1;

                            // --------------------------------------------------
                            // 図形情報の生成→表
                            // --------------------------------------------------
                            // 図形表領域取得
                            PosInfo3D objPos = new PosInfo3D();
                            objPos.PartsNo = vintPartsNo;
                            objPos.DataType = DataType.EllipseArc;
                            objPos.Data = zWork;
                            objPos.HoleKind = vintHoleKind;
                            objPos.ID = work.ID;
                            objPos.SideKind = work.SideKind;
                            objPos.SideInfo = work.SideInfo;
                            objPos.ExtraInfo = work.ExtraInfo;
                            robjTop.PartData.Add(objPos);

                            // --------------------------------------------------
                            // 図形情報の生成→裏
                            // --------------------------------------------------
                            // 図形裏領域取得
                            PosInfo3D objPos2 = new PosInfo3D(objPos);
                            // objPos.Data→アフィン変換→objPos2.Data

                            // まず、表面の位置に戻す
                            zWork.Transform_Affine3DInverse(ref rzAffine);

                            // 厚さ分移動する
                            zWork = (EllipseArc3D)objPos2.Data;
                            // All defining points move to the bottom level, and the end points do
                            // too when the arc is partial.
                            zWork.Pc.Z = vdblBottomZ;
                            zWork.LPos.Z = vdblBottomZ;
                            zWork.SPos.Z = vdblBottomZ;
                            if (!z.IsEllipse())
                            {
                                zWork.Ps.Z = vdblBottomZ;
                                zWork.Pe.Z = vdblBottomZ;
                            }
                            // アフィン変換する
                            zWork.Transform_Affine3DInverse(ref rzAffine);
                            robjBottom.PartData.Add(objPos2);
                        }
                        break;
                        #endregion
                }
            }
        }

        #endregion

        #region 中メクリプレート描画_「u」版

        // ************************************************************************************
        // メソッド名      ： 挿入プレートを作成_「u」版
        // CALLする関数名  ： 
        // 関数機能        ：
        // パラメータ      ： in vobjPlate
        // パラメータ      ： in vobjFHeader
        // パラメータ      ： in/out robjF6x_3D
        // 返送値          ： 
        // 備考            ：
        // ************************************************************************************
        public static void DrawPlateInside_NoU(zLNSFDLiner.Types.Plate vobjPlate
            , ref FHeader vobjFHeader
            , ref SteelFrame.Document3D robjF6x_3D)
        {

            // --------------------------------------------------
            // 中メクリ番号数分繰り返す
            // --------------------------------------------------
            for (int i = 0; i < vobjPlate.Parts.Count; i++)
            {

                // For each plate part the two lists are filled from scratch by
                // MakePlateInsideNo3D_List; a part without inside figures gives empty lists and
                // adds nothing.
                List<PosGroup3D> colT = null;
                List<PosGroup3D> colR = null;
                // An angle step of 0 keeps true arcs and ellipses rather than chords.
                MakePlateInsideNo3D_List(vobjPlate, i, 0.0, out colT, out colR);

                // colR is read with the same index as colT, which relies on the two lists having
                // the same length.
                for (int n = 0; n < colT.Count; n++)
                {
                    // Each cut-out's top and bottom groups are passed together, with the header
                    // and the 3D document by ref, so SetPlateData3D gets one matched pair per
                    // call.
                    SetPlateData3D(colT[n], colR[n], ref vobjFHeader, ref robjF6x_3D);
                }

            }


        }

        #endregion

        #region 鋼材のR値をクリア

        // ************************************************************************************
        // メソッド名      ： 鋼材のR値をクリア
        // パラメータ      ： in/out robjBzMaterial鋼材情報
        // ************************************************************************************
        public static void ClearMaterialR(ref SteelFrame.BarModel.BarTypes.Material robjBzMaterial)
        {
            // The section is changed in place through ref, so the caller's material object itself
            // loses these values.
            robjBzMaterial.R1 = 0;
            robjBzMaterial.R2 = 0;
            // R3 is left as it is for rail sections; R1 and R2 are always cleared.
            if (robjBzMaterial.Shape != SteelFrame.BarModel.BarEnums.Shape.Rail)
            {
                robjBzMaterial.R3 = 0;
            }
        }

        #endregion

    }
}
