/*
 * Decides whether two structural members overlap in space. It models each member as one or more
 * oriented boxes and runs a separating-axis test on every pair of boxes. A straight member becomes
 * a single BoxFigure built from its Center line and Frame edges. An arch member is moved by an
 * affine transform, turned counterclockwise, cut into pieces 10 apart, and each piece is moved
 * back and boxed. The public CheckInterfere overloads only build boxes, and the private BoxFigure
 * overload does the geometry, with ProjectLength measuring how far a box reaches along an axis.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Interference
{
    /// <summary>
    /// Every member is static and all working data lives in local BoxFigure objects, so calls share
    /// no state and do not affect one another.
    /// </summary>
    internal class InterferenceChecker
    {
        #region 座標軸指定の図形干渉判定
        /// <summary>
        /// 干渉してたらtrue、してなかったらfalseを返す。
        /// </summary>
        public static bool CheckInterfere(ref LN.zLNSFDLiner.Types.MaterialCoord robjMaterialCoord1, ref LN.zLNSFDLiner.Types.MaterialCoord robjMaterialCoord2)
        {
            // Each coordinate set becomes exactly one straight box, so a single box test decides
            // the result.
            BoxFigure objInterfereFigure1 = new BoxFigure();
            objInterfereFigure1.MakeFigure_MaterialCoord(robjMaterialCoord1);
            BoxFigure objInterfereFigure2 = new BoxFigure();
            objInterfereFigure2.MakeFigure_MaterialCoord(robjMaterialCoord2);
            if (CheckInterfere(objInterfereFigure1, objInterfereFigure2))
                return true;

            return false;
        }
        #endregion

        /// <summary>
        /// Expands both materials into box lists, with several boxes for an arch and one otherwise.
        /// It then compares every box of the first list with every box of the second and returns
        /// true at the first overlapping pair. The ref parameters are only read here.
        /// </summary>
        public static bool CheckInterfere(ref LN.zLNSFDLiner.Types.Material robjMaterial1, ref LN.zLNSFDLiner.Types.Material robjMaterial2)
        {
            //比較する図形のリスト
            List<BoxFigure> objInterfereFigureList1 = new List<BoxFigure>();
            // An arch cannot be represented by one straight box, so it goes through
            // MakeArchFigureList; every other LineKind is read as a plain MaterialCoord.
            if (robjMaterial1.LineKind == LN.zLNSFDLiner.Enums.MaterialCoordKind.Arch)
            {
                MakeArchFigureList(robjMaterial1, out objInterfereFigureList1);
            }
            else
            {
                LN.zLNSFDLiner.Types.MaterialCoord typMC1 = (LN.zLNSFDLiner.Types.MaterialCoord)(robjMaterial1.Coord);
                BoxFigure objInterfereFigure1 = new BoxFigure();
                objInterfereFigure1.MakeFigure_MaterialCoord(typMC1);
                objInterfereFigureList1.Add(objInterfereFigure1);
            }

            List<BoxFigure> objInterfereFigureList2 = new List<BoxFigure>();
            if (robjMaterial2.LineKind == LN.zLNSFDLiner.Enums.MaterialCoordKind.Arch)
            {
                MakeArchFigureList(robjMaterial2, out objInterfereFigureList2);
            }
            else
            {
                LN.zLNSFDLiner.Types.MaterialCoord typMC2 = (LN.zLNSFDLiner.Types.MaterialCoord)(robjMaterial2.Coord);
                BoxFigure objInterfereFigure2 = new BoxFigure();
                objInterfereFigure2.MakeFigure_MaterialCoord(typMC2);
                objInterfereFigureList2.Add(objInterfereFigure2);
            }

            // Cost is the product of the list sizes: two arches of 8 pieces each take up to 64 box
            // tests, but the loops exit at the first hit.
            for (int i = 0; i < objInterfereFigureList1.Count; i++)
            {
                for (int j = 0; j < objInterfereFigureList2.Count; j++)
                {
                    if (CheckInterfere(objInterfereFigureList1[i], objInterfereFigureList2[j]))
                        return true;
                }
            }

            return false;
        }

        // 円弧部材を回転させて多数の矩形に分割する
        private static void MakeArchFigureList(LN.zLNSFDLiner.Types.Material robjMaterial, out List<BoxFigure> robjInterfereFigureList)
        {
            // Assigned before the LineKind check so the out parameter is always set; a non-arch
            // material gives the caller an empty list.
            robjInterfereFigureList = new List<BoxFigure>();
            //円弧の中心軸をZ軸に合わせた座標系に変換
            if (robjMaterial.LineKind == LN.zLNSFDLiner.Enums.MaterialCoordKind.Arch)
            {
                LN.zLNSFDLiner.Types.MaterialCoordArch typMaterialCoordArch_Orizinal = robjMaterial.Coord as LN.zLNSFDLiner.Types.MaterialCoordArch;
                // All later transforms, swaps and rotations act on this work object, not on
                // typMaterialCoordArch_Orizinal directly.
                LN.zLNSFDLiner.Types.MaterialCoordArch typMaterialCoordArch_Work = new LN.zLNSFDLiner.Types.MaterialCoordArch(ref typMaterialCoordArch_Orizinal);
                Geometry.zDLAffine3D objAffine3D_Work;
                // Builds from the Center arc the transform that, per the comment above, lines the
                // arc's axis up with Z. After it, the 2D rotations in X and Y below act in the
                // arc's own plane.
                typMaterialCoordArch_Work.Center.CreateAffine3D_VectorZ(out objAffine3D_Work);
                typMaterialCoordArch_Work.Transform_Affine3D(ref objAffine3D_Work);

                //初めから円弧の向きをそろえておく
                if (typMaterialCoordArch_Work.Center.Direction == Geometry.Arc2D.ArcEnums.ArcDirection.Clockwise)
                {
                    // Swapping start and end of a clockwise arc describes the same curve
                    // counterclockwise. This lets the positive 10 rotations below step all six
                    // arcs the same way, and the same swap is repeated for Core and each Frame
                    // arc.
                    Geometry.CommonUtil.Swap(ref typMaterialCoordArch_Work.Center.Ps, ref typMaterialCoordArch_Work.Center.Pe);
                    typMaterialCoordArch_Work.Center.Direction = Geometry.Arc2D.ArcEnums.ArcDirection.Counterclockwise;
                }

                if (typMaterialCoordArch_Work.Core.Direction == Geometry.Arc2D.ArcEnums.ArcDirection.Clockwise)
                {
                    Geometry.CommonUtil.Swap(ref typMaterialCoordArch_Work.Core.Ps, ref typMaterialCoordArch_Work.Core.Pe);
                    typMaterialCoordArch_Work.Core.Direction = Geometry.Arc2D.ArcEnums.ArcDirection.Counterclockwise;
                }

                if (typMaterialCoordArch_Work.FrameLD.Direction == Geometry.Arc2D.ArcEnums.ArcDirection.Clockwise)
                {
                    Geometry.CommonUtil.Swap(ref typMaterialCoordArch_Work.FrameLD.Ps, ref typMaterialCoordArch_Work.FrameLD.Pe);
                    typMaterialCoordArch_Work.FrameLD.Direction = Geometry.Arc2D.ArcEnums.ArcDirection.Counterclockwise;
                }

                if (typMaterialCoordArch_Work.FrameLU.Direction == Geometry.Arc2D.ArcEnums.ArcDirection.Clockwise)
                {
                    Geometry.CommonUtil.Swap(ref typMaterialCoordArch_Work.FrameLU.Ps, ref typMaterialCoordArch_Work.FrameLU.Pe);
                    typMaterialCoordArch_Work.FrameLU.Direction = Geometry.Arc2D.ArcEnums.ArcDirection.Counterclockwise;
                }

                if (typMaterialCoordArch_Work.FrameRD.Direction == Geometry.Arc2D.ArcEnums.ArcDirection.Clockwise)
                {
                    Geometry.CommonUtil.Swap(ref typMaterialCoordArch_Work.FrameRD.Ps, ref typMaterialCoordArch_Work.FrameRD.Pe);
                    typMaterialCoordArch_Work.FrameRD.Direction = Geometry.Arc2D.ArcEnums.ArcDirection.Counterclockwise;
                }
                if (typMaterialCoordArch_Work.FrameRU.Direction == Geometry.Arc2D.ArcEnums.ArcDirection.Clockwise)
                {
                    Geometry.CommonUtil.Swap(ref typMaterialCoordArch_Work.FrameRU.Ps, ref typMaterialCoordArch_Work.FrameRU.Pe);
                    typMaterialCoordArch_Work.FrameRU.Direction = Geometry.Arc2D.ArcEnums.ArcDirection.Counterclockwise;
                }

                #region 回転用円座標設定
                // Only X and Y are taken because the slicing is a 2D rotation; each piece keeps
                // the Z values of the work arch it is copied from. Start is a piece's first point,
                // Next is rotated forward from it, and Turn is the arc's Pc, the pivot of
                // rotation.
                Geometry.zDL_Point objCenter_Start = new Geometry.zDL_Point(typMaterialCoordArch_Work.Center.Ps.X, typMaterialCoordArch_Work.Center.Ps.Y);
                Geometry.zDL_Point objCenter_Next = new Geometry.zDL_Point(ref objCenter_Start);
                Geometry.zDL_Point objCenter_Turn = new Geometry.zDL_Point(typMaterialCoordArch_Work.Center.Pc.X, typMaterialCoordArch_Work.Center.Pc.Y);

                Geometry.zDL_Point objCore_Start = new Geometry.zDL_Point(typMaterialCoordArch_Work.Core.Ps.X, typMaterialCoordArch_Work.Core.Ps.Y);
                Geometry.zDL_Point objCore_Next = new Geometry.zDL_Point(ref objCore_Start);
                Geometry.zDL_Point objCore_Turn = new Geometry.zDL_Point(typMaterialCoordArch_Work.Core.Pc.X, typMaterialCoordArch_Work.Core.Pc.Y);

                Geometry.zDL_Point objFrameLD_Start = new Geometry.zDL_Point(typMaterialCoordArch_Work.FrameLD.Ps.X, typMaterialCoordArch_Work.FrameLD.Ps.Y);
                Geometry.zDL_Point objFrameLD_Next = new Geometry.zDL_Point(ref objFrameLD_Start);
                Geometry.zDL_Point objFrameLD_Turn = new Geometry.zDL_Point(typMaterialCoordArch_Work.FrameLD.Pc.X, typMaterialCoordArch_Work.FrameLD.Pc.Y);

                Geometry.zDL_Point objFrameLU_Start = new Geometry.zDL_Point(typMaterialCoordArch_Work.FrameLU.Ps.X, typMaterialCoordArch_Work.FrameLU.Ps.Y);
                Geometry.zDL_Point objFrameLU_Next = new Geometry.zDL_Point(ref objFrameLU_Start);
                Geometry.zDL_Point objFrameLU_Turn = new Geometry.zDL_Point(typMaterialCoordArch_Work.FrameLU.Pc.X, typMaterialCoordArch_Work.FrameLU.Pc.Y);

                Geometry.zDL_Point objFrameRD_Start = new Geometry.zDL_Point(typMaterialCoordArch_Work.FrameRD.Ps.X, typMaterialCoordArch_Work.FrameRD.Ps.Y);
                Geometry.zDL_Point objFrameRD_Next = new Geometry.zDL_Point(ref objFrameRD_Start);
                Geometry.zDL_Point objFrameRD_Turn = new Geometry.zDL_Point(typMaterialCoordArch_Work.FrameRD.Pc.X, typMaterialCoordArch_Work.FrameRD.Pc.Y);

                Geometry.zDL_Point objFrameRU_Start = new Geometry.zDL_Point(typMaterialCoordArch_Work.FrameRU.Ps.X, typMaterialCoordArch_Work.FrameRU.Ps.Y);
                Geometry.zDL_Point objFrameRU_Next = new Geometry.zDL_Point(ref objFrameRU_Start);
                Geometry.zDL_Point objFrameRU_Turn = new Geometry.zDL_Point(typMaterialCoordArch_Work.FrameRU.Pc.X, typMaterialCoordArch_Work.FrameRU.Pc.Y);

                // Start and end angles are measured about the Center arc's Pc, and the sweep runs
                // from the first to the second.
                double dbouRotAngle = Geometry.zDLCAD.Angle.Line(ref objCenter_Turn, ref objCenter_Start);                         //回転の起点になる角度
                Geometry.zDL_Point objAngleTemp = new Geometry.zDL_Point(typMaterialCoordArch_Work.Center.Pe.X, typMaterialCoordArch_Work.Center.Pe.Y);
                double dbouEndAngle = Geometry.zDLCAD.Angle.Line(ref objCenter_Turn, ref objAngleTemp);                             //回転先の角度
                // An end angle of 0 is read as 360, and a start above the end is moved down by 360
                // so the sweep stays positive. For example, start 300 and end 60 become -60 to 60,
                // a sweep of 120.
                if (dbouEndAngle == 0) { dbouEndAngle = 360.0; }
                if (dbouRotAngle > dbouEndAngle) { dbouRotAngle = dbouRotAngle - 360; }
                #endregion
                Geometry.zDLAffine3D objAffine3D_Orizinal;
                // The inverse transform brings each rotated piece back to the material's original
                // position, so arch and straight boxes share one coordinate space.
                objAffine3D_Work.CreateInverseClass(out objAffine3D_Orizinal);

                // The do-while stops when a piece reaches the end angle, or after 101 passes
                // because intCount <= 100 is tested after each increment. At 10 per pass, that cap
                // lies well past a full 360 turn.
                int intCount = 0;
                do
                {
                    intCount++;
                    bool blnEnd = false;
                    // Each piece starts as a fresh copy of the work arch, so fields not set below
                    // come from it. These include Z and, on the final piece, the arc's own end
                    // points.
                    LN.zLNSFDLiner.Types.MaterialCoordArch typMaterialCoordArch_Rotaded = new LN.zLNSFDLiner.Types.MaterialCoordArch(ref typMaterialCoordArch_Work);
                    // Next is turned by 10 about Turn. The same angle is applied to all six arcs
                    // so their pieces stay aligned across the section.
                    Geometry.zDLCAD.Rotate.Point(ref objCenter_Turn, 10, ref objCenter_Next);
                    dbouRotAngle += 10;
                    // Trace for start 30 and end 95: the passes reaching 40 to 90 write Pe from
                    // Next. The pass reaching 100 is past 95, so Pe keeps the work arch's own end,
                    // and the seventh box covers 90 to 95 before the loop breaks.
                    if (dbouRotAngle > dbouEndAngle) blnEnd = true;
                    typMaterialCoordArch_Rotaded.Center.Ps.X = objCenter_Start.X;
                    typMaterialCoordArch_Rotaded.Center.Ps.Y = objCenter_Start.Y;
                    if (!blnEnd)
                    {
                        typMaterialCoordArch_Rotaded.Center.Pe.X = objCenter_Next.X;
                        typMaterialCoordArch_Rotaded.Center.Pe.Y = objCenter_Next.Y;
                    }

                    Geometry.zDLCAD.Rotate.Point(ref objCore_Turn, 10, ref objCore_Next);
                    typMaterialCoordArch_Rotaded.Core.Ps.X = objCore_Start.X;
                    typMaterialCoordArch_Rotaded.Core.Ps.Y = objCore_Start.Y;
                    if (!blnEnd)
                    {
                        typMaterialCoordArch_Rotaded.Core.Pe.X = objCore_Next.X;
                        typMaterialCoordArch_Rotaded.Core.Pe.Y = objCore_Next.Y;
                    }

                    Geometry.zDLCAD.Rotate.Point(ref objFrameLD_Turn, 10, ref objFrameLD_Next);
                    typMaterialCoordArch_Rotaded.FrameLD.Ps.X = objFrameLD_Start.X;
                    typMaterialCoordArch_Rotaded.FrameLD.Ps.Y = objFrameLD_Start.Y;
                    if (!blnEnd)
                    {
                        typMaterialCoordArch_Rotaded.FrameLD.Pe.X = objFrameLD_Next.X;
                        typMaterialCoordArch_Rotaded.FrameLD.Pe.Y = objFrameLD_Next.Y;
                    }

                    Geometry.zDLCAD.Rotate.Point(ref objFrameLU_Turn, 10, ref objFrameLU_Next);
                    typMaterialCoordArch_Rotaded.FrameLU.Ps.X = objFrameLU_Start.X;
                    typMaterialCoordArch_Rotaded.FrameLU.Ps.Y = objFrameLU_Start.Y;
                    if (!blnEnd)
                    {
                        typMaterialCoordArch_Rotaded.FrameLU.Pe.X = objFrameLU_Next.X;
                        typMaterialCoordArch_Rotaded.FrameLU.Pe.Y = objFrameLU_Next.Y;
                    }

                    Geometry.zDLCAD.Rotate.Point(ref objFrameRD_Turn, 10, ref objFrameRD_Next);
                    typMaterialCoordArch_Rotaded.FrameRD.Ps.X = objFrameRD_Start.X;
                    typMaterialCoordArch_Rotaded.FrameRD.Ps.Y = objFrameRD_Start.Y;
                    if (!blnEnd)
                    {
                        typMaterialCoordArch_Rotaded.FrameRD.Pe.X = objFrameRD_Next.X;
                        typMaterialCoordArch_Rotaded.FrameRD.Pe.Y = objFrameRD_Next.Y;
                    }
                    Geometry.zDLCAD.Rotate.Point(ref objFrameRU_Turn, 10, ref objFrameRU_Next);
                    typMaterialCoordArch_Rotaded.FrameRU.Ps.X = objFrameRU_Start.X;
                    typMaterialCoordArch_Rotaded.FrameRU.Ps.Y = objFrameRU_Start.Y;
                    if (!blnEnd)
                    {
                        typMaterialCoordArch_Rotaded.FrameRU.Pe.X = objFrameRU_Next.X;
                        typMaterialCoordArch_Rotaded.FrameRU.Pe.Y = objFrameRU_Next.Y;
                    }
                    // Each piece is boxed in original coordinates, and
                    // MakeFigure_MaterialCoordArch treats it as straight between its Ps and Pe.
                    typMaterialCoordArch_Rotaded.Transform_Affine3D(ref objAffine3D_Orizinal);
                    BoxFigure objMatFigure = new BoxFigure();
                    objMatFigure.MakeFigure_MaterialCoordArch(typMaterialCoordArch_Rotaded);
                    robjInterfereFigureList.Add(objMatFigure);
                    if (blnEnd) break;

                    // The next piece begins where this one ended, so the pieces chain along the
                    // arc.
                    objCenter_Start = objCenter_Next;
                    objCore_Start = objCore_Next;
                    objFrameLD_Start = objFrameLD_Next;
                    objFrameLU_Start = objFrameLU_Next;
                    objFrameRD_Start = objFrameRD_Next;
                    objFrameRU_Start = objFrameRU_Next;
                } while (intCount <= 100);     //100は回転の回数。
            }
            return;
        }

        /// <summary>
        /// Oriented box used by the separating-axis test. m_Pos is its center, m_NormaDirect holds
        /// three axis directions and m_Length the half extent along each.
        /// </summary>
        private class BoxFigure
        {
            public Geometry.zDL_3DPoint m_Pos;             //立体の中心座標
            public Geometry.zDL_3DPoint[] m_NormaDirect;   //軸の単位ベクトル。0～2の成分を設定
            public double[] m_Length;                //幅、高さ、奥行d、ただし、図形的中心からの値。
            /// <summary>
            /// Allocates the three-element arrays that the MakeFigure methods fill by index; a box
            /// left unfilled has zero axes and lengths.
            /// </summary>
            public BoxFigure()
            {
                m_Pos = default(Geometry.zDL_3DPoint);
                m_NormaDirect = new Geometry.zDL_3DPoint[3];
                m_Length = new double[3];
            }

            /// <summary>
            /// The main axis runs along the Center line from its midpoint toward Pe, with half the
            /// line's length: a Center line of length 6 gives m_Length[0] = 3. The second axis
            /// comes from FrameLD.Ps, FrameLU.Ps and FrameLU.Pe. It is sized by half the distance
            /// from FrameRU.Ps to the point Cross.PointToLine returns on the FrameLU line, and the
            /// third axis is built the same way from the FrameRU and FrameRD edges.
            /// </summary>
            public void MakeFigure_MaterialCoord(LN.zLNSFDLiner.Types.MaterialCoord vobjMaterialCoord)
            {
                Geometry.Geometry3D.MidPos.Line(ref vobjMaterialCoord.Center.Ps, ref vobjMaterialCoord.Center.Pe, ref this.m_Pos);                 //中心座標を設定

                //経線の単位ベクトルを求める
                Geometry.Geometry3D.Vector.Line(ref this.m_Pos, ref vobjMaterialCoord.Center.Pe, ref m_NormaDirect[0]);
                Geometry.Geometry3D.Vector.Unit(ref m_NormaDirect[0]);
                //経線の長さを設定
                m_Length[0] = Geometry.Geometry3D.Dis.Line(ref vobjMaterialCoord.Center.Ps, ref vobjMaterialCoord.Center.Pe);
                m_Length[0] = m_Length[0] / 2;

                //緯線の単位ベクトルを求める
                Geometry.Geometry3D.Vector.NormalLineUnit(ref vobjMaterialCoord.FrameLD.Ps, ref vobjMaterialCoord.FrameLU.Ps, ref vobjMaterialCoord.FrameLU.Pe, ref m_NormaDirect[1]);
                //緯線の長さを設定
                Geometry.zDL_3DPoint objTmp = default(Geometry.zDL_3DPoint);
                Geometry.Geometry3D.Cross.PointToLine(ref vobjMaterialCoord.FrameLU.Ps, ref vobjMaterialCoord.FrameLU.Pe, ref vobjMaterialCoord.FrameRU.Ps, ref objTmp);
                m_Length[1] = Geometry.Geometry3D.Dis.Line(ref vobjMaterialCoord.FrameRU.Ps, ref objTmp);
                m_Length[1] = m_Length[1] / 2;

                //緯線の単位ベクトルを求める
                Geometry.Geometry3D.Vector.NormalLineUnit(ref vobjMaterialCoord.FrameLU.Ps, ref vobjMaterialCoord.FrameRU.Ps, ref vobjMaterialCoord.FrameRU.Pe, ref m_NormaDirect[2]);
                Geometry.Geometry3D.Cross.PointToLine(ref vobjMaterialCoord.FrameRU.Ps, ref vobjMaterialCoord.FrameRU.Pe, ref vobjMaterialCoord.FrameRD.Ps, ref objTmp);
                m_Length[2] = Geometry.Geometry3D.Dis.Line(ref vobjMaterialCoord.FrameRD.Ps, ref objTmp);
                m_Length[2] = m_Length[2] / 2;
                return;
            }

            /// <summary>
            /// Same construction as MakeFigure_MaterialCoord, applied to one arch piece. The main
            /// half length is measured from the midpoint to Pe, which already equals half the
            /// chord, so it is not halved again.
            /// </summary>
            public void MakeFigure_MaterialCoordArch(LN.zLNSFDLiner.Types.MaterialCoordArch vobjMaterialCoordArch)
            {
                Geometry.Geometry3D.MidPos.Line(ref vobjMaterialCoordArch.Center.Ps, ref vobjMaterialCoordArch.Center.Pe, ref this.m_Pos);                 //中心座標を設定

                //経線の単位ベクトルを求める
                Geometry.Geometry3D.Vector.Line(ref this.m_Pos, ref vobjMaterialCoordArch.Center.Pe, ref m_NormaDirect[0]);
                Geometry.Geometry3D.Vector.Unit(ref m_NormaDirect[0]);
                //経線の長さを設定
                m_Length[0] = Geometry.Geometry3D.Dis.Line(ref this.m_Pos, ref vobjMaterialCoordArch.Center.Pe);

                //緯線の単位ベクトルを求める
                Geometry.Geometry3D.Vector.NormalLineUnit(ref vobjMaterialCoordArch.FrameLD.Ps, ref vobjMaterialCoordArch.FrameLU.Ps, ref vobjMaterialCoordArch.FrameLU.Pe, ref m_NormaDirect[1]);
                //緯線の長さを設定
                Geometry.zDL_3DPoint objTmp = default(Geometry.zDL_3DPoint);
                Geometry.Geometry3D.Cross.PointToLine(ref vobjMaterialCoordArch.FrameLU.Ps, ref vobjMaterialCoordArch.FrameLU.Pe, ref vobjMaterialCoordArch.FrameRU.Ps, ref objTmp);
                m_Length[1] = Geometry.Geometry3D.Dis.Line(ref vobjMaterialCoordArch.FrameRU.Ps, ref objTmp);
                m_Length[1] = m_Length[1] / 2;

                //緯線の単位ベクトルを求める
                Geometry.Geometry3D.Vector.NormalLineUnit(ref vobjMaterialCoordArch.FrameLU.Ps, ref vobjMaterialCoordArch.FrameRU.Ps, ref vobjMaterialCoordArch.FrameRU.Pe, ref m_NormaDirect[2]);
                Geometry.Geometry3D.Cross.PointToLine(ref vobjMaterialCoordArch.FrameRU.Ps, ref vobjMaterialCoordArch.FrameRU.Pe, ref vobjMaterialCoordArch.FrameRD.Ps, ref objTmp);
                m_Length[2] = Geometry.Geometry3D.Dis.Line(ref vobjMaterialCoordArch.FrameRD.Ps, ref objTmp);
                m_Length[2] = m_Length[2] / 2;
                return;
            }

            /// <summary>
            /// Builds an axis-aligned box from two opposite corners. Each axis points from the
            /// midpoint toward Max along X, Y or Z. For example, Min (0,0,0) and Max (4,2,6) give
            /// center (2,1,3) and half lengths 2, 1 and 3.
            /// </summary>
            public void MakeFigure_3DMinMax(ref Geometry.zDL_3DPoint robj3DPos_Min, ref Geometry.zDL_3DPoint robj3DPos_Max)
            {
                Geometry.Geometry3D.MidPos.Line(ref robj3DPos_Min, ref robj3DPos_Max, ref this.m_Pos);                 //中心座標を設定

                Geometry.zDL_3DPoint objPosX = new Geometry.zDL_3DPoint(robj3DPos_Max.X, m_Pos.Y, m_Pos.Z);
                Geometry.zDL_3DPoint objPosY = new Geometry.zDL_3DPoint(m_Pos.X, robj3DPos_Max.Y, m_Pos.Z);
                Geometry.zDL_3DPoint objPosZ = new Geometry.zDL_3DPoint(m_Pos.X, m_Pos.Y, robj3DPos_Max.Z);
                Geometry.Geometry3D.Vector.LineUnit(ref m_Pos, ref objPosX, ref m_NormaDirect[0]);
                Geometry.Geometry3D.Vector.LineUnit(ref m_Pos, ref objPosY, ref m_NormaDirect[1]);
                Geometry.Geometry3D.Vector.LineUnit(ref m_Pos, ref objPosZ, ref m_NormaDirect[2]);

                m_Length[0] = Geometry.Geometry3D.Dis.Line(ref m_Pos, ref objPosX);
                m_Length[1] = Geometry.Geometry3D.Dis.Line(ref m_Pos, ref objPosY);
                m_Length[2] = Geometry.Geometry3D.Dis.Line(ref m_Pos, ref objPosZ);

                return;
            }
        }

        /// <summary>
        /// Tests up to fifteen axes: three face axes of each box and nine cross products. On each
        /// axis it compares the distance between the centers, projected onto the axis, with the sum
        /// of how far each box reaches along it. Any gap proves the boxes apart and returns false.
        /// </summary>
        private static bool CheckInterfere(BoxFigure robjInterfereFigure1, BoxFigure robjInterfereFigure2)
        {
            Geometry.zDL_3DPoint vectorX1d = new Geometry.zDL_3DPoint(robjInterfereFigure1.m_NormaDirect[0]);
            // Each unit axis is scaled by its half length, so the absolute projections of these
            // half-axis vectors add up to the box's reach along any direction.
            Geometry.zDL_3DPoint objLength1_X = new Geometry.zDL_3DPoint(vectorX1d.X * robjInterfereFigure1.m_Length[0], vectorX1d.Y * robjInterfereFigure1.m_Length[0], vectorX1d.Z * robjInterfereFigure1.m_Length[0]);
            Geometry.zDL_3DPoint vectorY1d = new Geometry.zDL_3DPoint(robjInterfereFigure1.m_NormaDirect[1]);
            Geometry.zDL_3DPoint objLength1_Y = new Geometry.zDL_3DPoint(vectorY1d.X * robjInterfereFigure1.m_Length[1], vectorY1d.Y * robjInterfereFigure1.m_Length[1], vectorY1d.Z * robjInterfereFigure1.m_Length[1]);
            Geometry.zDL_3DPoint vectorZ1d = new Geometry.zDL_3DPoint(robjInterfereFigure1.m_NormaDirect[2]);
            Geometry.zDL_3DPoint objLength1_Z = new Geometry.zDL_3DPoint(vectorZ1d.X * robjInterfereFigure1.m_Length[2], vectorZ1d.Y * robjInterfereFigure1.m_Length[2], vectorZ1d.Z * robjInterfereFigure1.m_Length[2]);

            Geometry.zDL_3DPoint vectorX2 = new Geometry.zDL_3DPoint(robjInterfereFigure2.m_NormaDirect[0]);
            Geometry.zDL_3DPoint objLength2_X = new Geometry.zDL_3DPoint(vectorX2.X * robjInterfereFigure2.m_Length[0], vectorX2.Y * robjInterfereFigure2.m_Length[0], vectorX2.Z * robjInterfereFigure2.m_Length[0]);
            Geometry.zDL_3DPoint vectorY2 = new Geometry.zDL_3DPoint(robjInterfereFigure2.m_NormaDirect[1]);
            Geometry.zDL_3DPoint objLength2_Y = new Geometry.zDL_3DPoint(vectorY2.X * robjInterfereFigure2.m_Length[1], vectorY2.Y * robjInterfereFigure2.m_Length[1], vectorY2.Z * robjInterfereFigure2.m_Length[1]);
            Geometry.zDL_3DPoint vectorZ2 = new Geometry.zDL_3DPoint(robjInterfereFigure2.m_NormaDirect[2]);
            Geometry.zDL_3DPoint objLength2_Z = new Geometry.zDL_3DPoint(vectorZ2.X * robjInterfereFigure2.m_Length[2], vectorZ2.Y * robjInterfereFigure2.m_Length[2], vectorZ2.Z * robjInterfereFigure2.m_Length[2]);


            // Vector between the two centers. Only its absolute projection is used, so the order
            // of subtraction does not matter.
            Geometry.zDL_3DPoint Lp = new Geometry.zDL_3DPoint(robjInterfereFigure1.m_Pos.X - robjInterfereFigure2.m_Pos.X, robjInterfereFigure1.m_Pos.Y - robjInterfereFigure2.m_Pos.Y, robjInterfereFigure1.m_Pos.Z - robjInterfereFigure2.m_Pos.Z);
            // Both sides of every comparison go through CommonUtil.Round with this value, so they
            // are compared at the same precision.
            int intMathPrecision = 1; //数学的精度。これ以下の値は比較しない。
            double dbouWork;
            double dbouLength1;
            double dbouLength2;
            double dbouL;

            Geometry.zDL_3DPoint[] objVector1 = new Geometry.zDL_3DPoint[] { vectorX1d, vectorY1d, vectorZ1d };
            Geometry.zDL_3DPoint[] objLength1 = new Geometry.zDL_3DPoint[] { objLength1_X, objLength1_Y, objLength1_Z };
            Geometry.zDL_3DPoint[] objVector2 = new Geometry.zDL_3DPoint[] { vectorX2, vectorY2, vectorZ2 };
            Geometry.zDL_3DPoint[] objLength2 = new Geometry.zDL_3DPoint[] { objLength2_X, objLength2_Y, objLength2_Z };

            //OBJ1の軸での判定-----------------------------------
            for (int intAxis = 0; intAxis < 3; intAxis++)
            {
                Geometry.zDL_3DPoint objHalf = objLength1[intAxis];
                // On its own axis, box 1 reaches its half length, the norm of the scaled unit
                // vector, and box 2 reaches the sum of its projected half axes. Two axis-aligned
                // cubes with half length 1 and centers 3 apart on X give L = 3 against a reach of
                // 2, so the function returns false; at 1.5 apart the test moves on.
                dbouLength1 = System.Math.Sqrt(objHalf.X * objHalf.X + objHalf.Y * objHalf.Y + objHalf.Z * objHalf.Z);
                dbouLength2 = ProjectLength(objVector1[intAxis], objLength2_X, objLength2_Y, objLength2_Z);
                dbouL = System.Math.Abs(Geometry.Geometry3D.Vector.DotProduct(ref Lp, ref objVector1[intAxis]));
                dbouWork = Geometry.CommonUtil.Round(dbouLength1 + dbouLength2, intMathPrecision);
                dbouL = Geometry.CommonUtil.Round(dbouL, intMathPrecision);
                // On face axes equality counts as separated, so boxes that only touch across a
                // face are reported as not interfering.
                if (dbouL >= dbouWork)
                    return false;
            }

            //OBJ2の軸での判定-----------------------------------
            for (int intAxis = 0; intAxis < 3; intAxis++)
            {
                Geometry.zDL_3DPoint objHalf = objLength2[intAxis];
                // Same test on box 2's axes with the roles swapped: box 1's half axes are
                // projected, and box 2 reaches its own half length.
                dbouLength1 = ProjectLength(objVector2[intAxis], objLength1_X, objLength1_Y, objLength1_Z);
                dbouLength2 = System.Math.Sqrt(objHalf.X * objHalf.X + objHalf.Y * objHalf.Y + objHalf.Z * objHalf.Z);
                dbouL = System.Math.Abs(Geometry.Geometry3D.Vector.DotProduct(ref Lp, ref objVector2[intAxis]));
                dbouWork = Geometry.CommonUtil.Round(dbouLength1 + dbouLength2, intMathPrecision);
                dbouL = Geometry.CommonUtil.Round(dbouL, intMathPrecision);
                if (dbouL >= dbouWork)
                    return false;
            }

            //OBJ1軸、OBJ2軸の外積での判定------------------------
            Geometry.zDL_3DPoint vectorTemp = default(Geometry.zDL_3DPoint);
            for (int intAxis1 = 0; intAxis1 < 3; intAxis1++)
            {
                for (int intAxis2 = 0; intAxis2 < 3; intAxis2++)
                {
                    // The cross product is not normalized, but the reaches and the center distance
                    // are all scaled by its length, so the comparison still holds; rounding then
                    // acts on the scaled values. Parallel axes give a zero vector, every term
                    // becomes 0, and 0 > 0 fails, so such an axis never separates.
                    Geometry.Geometry3D.Vector.CrossProduct(ref objVector1[intAxis1], ref objVector2[intAxis2], ref vectorTemp);
                    //外積の軸と直交しない残り2軸を投影する
                    dbouLength1 = ProjectLength(vectorTemp, objLength1[(intAxis1 + 1) % 3], objLength1[(intAxis1 + 2) % 3]);
                    dbouLength2 = ProjectLength(vectorTemp, objLength2[(intAxis2 + 1) % 3], objLength2[(intAxis2 + 2) % 3]);
                    dbouL = System.Math.Abs(Geometry.Geometry3D.Vector.DotProduct(ref Lp, ref vectorTemp));
                    dbouWork = Geometry.CommonUtil.Round(dbouLength1 + dbouLength2, intMathPrecision);
                    dbouL = Geometry.CommonUtil.Round(dbouL, intMathPrecision);
                    // Here the comparison is strict, so on cross-product axes an exact tie does
                    // not separate the boxes.
                    if (dbouL > dbouWork)
                        return false;
                }
            }

            // None of the axes separated the boxes, which for two convex boxes means they overlap.
            return true;
        }

        // 軸に投影した長さの合計を求める
        private static double ProjectLength(Geometry.zDL_3DPoint vobjAxis, Geometry.zDL_3DPoint vobjLength1, Geometry.zDL_3DPoint vobjLength2)
        {
            // Passing Zero as the third vector makes the four-argument overload skip it, so the
            // result is the reach of two half axes.
            return ProjectLength(vobjAxis, vobjLength1, vobjLength2, Geometry.zDL_3DPoint.Zero);
        }

        private static double ProjectLength(Geometry.zDL_3DPoint vobjAxis, Geometry.zDL_3DPoint vobjLength1, Geometry.zDL_3DPoint vobjLength2, Geometry.zDL_3DPoint vobjLength3)
        {
            // Sums the absolute dot products of the half-axis vectors with the axis. Half axes
            // (2,0,0), (0,1,0) and (0,0,3) on axis (1,0,0) give 2.
            double dbouLength1 = System.Math.Abs(Geometry.Geometry3D.Vector.DotProduct(ref vobjAxis, ref vobjLength1));
            double dbouLength2 = System.Math.Abs(Geometry.Geometry3D.Vector.DotProduct(ref vobjAxis, ref vobjLength2));
            double dbouLength3 = 0d;
            // A zero vector is skipped instead of projected; its dot product would add 0 anyway.
            if (!vobjLength3.Comp(Geometry.zDL_3DPoint.Zero))
                dbouLength3 = System.Math.Abs(Geometry.Geometry3D.Vector.DotProduct(ref vobjAxis, ref vobjLength3));

            return dbouLength1 + dbouLength2 + dbouLength3;
        }
    }
}
