/*
 * Builds drawing and plate geometry for temporary pieces and section parts. GetCrossPos reads a
 * figure group three entries at a time, advancing a caller-owned index, and returns the crossing
 * of the first two lines. Draw_F6x_ParentOverWrite and Draw_F6x_CenterLine add shapes to the
 * caller's DrawingDocument under header copies, and the first also gathers the returned indices
 * into a figure group. Make_TempPiece_Plate reads master data for the piece and either emits two
 * bolt plates for a net hook, or draws the piece with Draw_TempPiece and turns its first figure
 * group into a plate outline and later single-circle groups into holes.
 */
using System;
using System.Collections.Generic;

namespace LN {
    // 設計図面の部材二次鋼材
    public static partial class PieceDrawer {
        /// <summary>
        /// 構台材とコア材の交点を求める
        /// </summary>
        /// <param name="vint_FigGroupIndex"></param>
        /// <param name="vobjTempPieceOut"></param>
        /// <param name="rint_FigIndex"></param>
        /// <param name="robjPos"></param>
        /// <param name="rdblDis"></param>
        static bool GetCrossPos(int vint_FigGroupIndex, Models.DrawTempPieceOutArgs vobjTempPieceOut,
            ref int rint_FigIndex, out Geometry.zDL_Point robjPos, out double rdblDis) {
            // The out values are set first, so every early false return hands back a default point
            // and a distance of 0.
            robjPos = new Geometry.zDL_Point();
            rdblDis = 0;

            //構台材
            var col_objFigure = vobjTempPieceOut.FigGroup[vint_FigGroupIndex].Figure;
            // The post-increment consumes the first entry of a three-entry record, so the caller's
            // index moves on even when this method fails.
            var obj_Line1 = col_objFigure[rint_FigIndex++].Figure as Geometry.zDL_Line;
            if (obj_Line1 == null) {
                // Skips the remaining two entries, so after a failed first line the index has
                // moved three places in total, the same as on success.
                rint_FigIndex++;
                rint_FigIndex++;
                return false;
            }

            //コア材
            if (vobjTempPieceOut.FigGroup[vint_FigGroupIndex].Figure.Count <= rint_FigIndex + 1) {
                return false;
            }
            var obj_Line2 = vobjTempPieceOut.FigGroup[vint_FigGroupIndex].Figure[rint_FigIndex++].Figure as Geometry.zDL_Line;
            if (obj_Line2 == null) {
                // After a failed second line the index has moved three places in total.
                rint_FigIndex++;
                return false;
            }

            //構台材とコア材の交点
            Geometry.zDL_Point obj_Cross = new Geometry.zDL_Point();
            if (!Geometry.zDLCAD.Cross.LineToLine(ref obj_Line1, ref obj_Line2, ref obj_Cross)) {
                // Moves the index past the third entry when the two lines do not cross.
                rint_FigIndex++;
                return false;
            }

            robjPos = new Geometry.zDL_Point(obj_Cross);
            // The distance is half the X span of the second line: Ps.X 10 and Pe.X 30 give 10. It
            // is negative when Pe.X is less than Ps.X.
            rdblDis = (obj_Line2.Pe.X - obj_Line2.Ps.X) * 0.5;

            // Consumes the third entry, so a successful call leaves the index three places past
            // where it started.
            rint_FigIndex++;
            return true;
        }

        /// <summary>
        /// F6x図面用の一時部材形状を作成（親部材 上書用）
        /// </summary>
        /// <param name="vobjDrawF6xTempPiece"></param>
        /// <param name="vobjParentHUnder"></param>
        /// <param name="vobjF6x"></param>
        static void Draw_F6x_ParentOverWrite(Models.DrawF6xTempPieceInArgs vobjDrawF6xTempPiece,
            ParentH_Under_Info vobjParentHUnder, ref SteelFrame.DrawingDocument vobjF6x) {

            // All section sizes are multiplied by the drawing scale, so every point below is in
            // drawing units.
            double dblWH = vobjParentHUnder.WidthHigh * vobjDrawF6xTempPiece.Scale;
            double dblFH = vobjParentHUnder.FootHigh * vobjDrawF6xTempPiece.Scale;
            double dblWT = vobjParentHUnder.WidthThick * vobjDrawF6xTempPiece.Scale; // 腹板厚
            double dblFT = vobjParentHUnder.FootThick * vobjDrawF6xTempPiece.Scale;
            double dblR = vobjParentHUnder.Radius1 * vobjDrawF6xTempPiece.Scale; // Ｒ
            var posBase = new Geometry.zDL_Point(vobjDrawF6xTempPiece.BasePos);
            // Lowering the base by the flange thickness puts the flange's top edge (points 2 and
            // 3, at Y + FT) back at BasePos.Y plus the gap.
            posBase.Y -= dblFT;

            //座標の配列
            var objPos = new Geometry.zDL_Point[10];
            double dblGapPosX = vobjParentHUnder.GapPosX * vobjDrawF6xTempPiece.Scale;
            double dblGapPosY = vobjParentHUnder.GapPosY * vobjDrawF6xTempPiece.Scale;
            // Points are offsets from the base plus gap: 0 (-FH,0), 1 (0,0), 2 (0,FT), then the
            // fillet and web points, with the web centred at -FH/2. With FH 200, FT 10, WT 8 and R
            // 12 at scale 1, point 3 is (-84,10) and point 4 is (-96,22).
            objPos[0].X = posBase.X + dblGapPosX - (dblFH);
            objPos[0].Y = posBase.Y + dblGapPosY;

            objPos[1].X = posBase.X + dblGapPosX;
            objPos[1].Y = posBase.Y + dblGapPosY;

            objPos[2].X = posBase.X + dblGapPosX;
            objPos[2].Y = posBase.Y + dblGapPosY + (dblFT);

            objPos[3].X = posBase.X + dblGapPosX - (dblFH * 0.5) + (dblWT * 0.5) + dblR;
            objPos[3].Y = posBase.Y + dblGapPosY + (dblFT);

            objPos[4].X = posBase.X + dblGapPosX - (dblFH * 0.5) + (dblWT * 0.5);
            objPos[4].Y = posBase.Y + dblGapPosY + (dblFT) + dblR;

            objPos[5].X = posBase.X + dblGapPosX - (dblFH * 0.5) + (dblWT * 0.5);
            // Points 5 and 6 end the web at half the web height. No line joins them, so the
            // outline stays open across the web top.
            objPos[5].Y = posBase.Y + dblGapPosY + dblWH * 0.5;

            objPos[6].X = posBase.X + dblGapPosX - (dblFH * 0.5) - (dblWT * 0.5);
            objPos[6].Y = posBase.Y + dblGapPosY + dblWH * 0.5;

            objPos[7].X = posBase.X + dblGapPosX - (dblFH * 0.5) - (dblWT * 0.5);
            objPos[7].Y = posBase.Y + dblGapPosY + (dblFT) + dblR;

            objPos[8].X = posBase.X + dblGapPosX - (dblFH * 0.5) - (dblWT * 0.5) - dblR;
            objPos[8].Y = posBase.Y + dblGapPosY + (dblFT);

            objPos[9].X = posBase.X + dblGapPosX - (dblFH);
            objPos[9].Y = posBase.Y + dblGapPosY + (dblFT);

            //線
            SteelFrame.DrawingDocument.DocumentTypes.FLine[] l = new SteelFrame.DrawingDocument.DocumentTypes.FLine[7];
            //線(１)
            l[0] = new SteelFrame.DrawingDocument.DocumentTypes.FLine();
            l[0].Ps = objPos[0];
            l[0].Pe = objPos[1];
            //線(２)
            l[1] = new SteelFrame.DrawingDocument.DocumentTypes.FLine();
            l[1].Ps = objPos[1];
            l[1].Pe = objPos[2];
            //線(３)
            l[2] = new SteelFrame.DrawingDocument.DocumentTypes.FLine();
            l[2].Ps = objPos[2];
            l[2].Pe = objPos[3];

            //下部Ｒ
            SteelFrame.DrawingDocument.DocumentTypes.FArc2[] r = new SteelFrame.DrawingDocument.DocumentTypes.FArc2[2];
            r[0] = new SteelFrame.DrawingDocument.DocumentTypes.FArc2();
            // The centre takes X from point 3 and Y from point 4, so both ends lie R from it. In
            // the example the centre is (-84,22), 12 from (-84,10) and from (-96,22).
            r[0].Pc = new Geometry.zDL_Point(objPos[3].X, objPos[4].Y);
            r[0].Ps = objPos[3];
            r[0].Pe = objPos[4];
            r[0].R = dblR;
            r[0].Direction = Geometry.Arc2D.ArcEnums.ArcDirection.Clockwise;


            //線(４)
            l[3] = new SteelFrame.DrawingDocument.DocumentTypes.FLine();
            l[3].Ps = objPos[4];
            l[3].Pe = objPos[5];
            //線(５)
            l[4] = new SteelFrame.DrawingDocument.DocumentTypes.FLine();
            l[4].Ps = objPos[6];
            l[4].Pe = objPos[7];

            //上部Ｒ
            r[1] = new SteelFrame.DrawingDocument.DocumentTypes.FArc2();
            // The mirror fillet takes X from point 8 and Y from point 7. In the example the centre
            // is (-116,22), 12 from (-104,22) and from (-116,10).
            r[1].Pc = new Geometry.zDL_Point(objPos[8].X, objPos[7].Y);
            r[1].Ps = objPos[7];
            r[1].Pe = objPos[8];
            r[1].R = dblR;
            r[1].Direction = Geometry.Arc2D.ArcEnums.ArcDirection.Clockwise;
            //線(６)
            l[5] = new SteelFrame.DrawingDocument.DocumentTypes.FLine();
            l[5].Ps = objPos[8];
            l[5].Pe = objPos[9];
            //線(７)
            l[6] = new SteelFrame.DrawingDocument.DocumentTypes.FLine();
            l[6].Ps = objPos[9];
            l[6].Pe = objPos[0];

            //部材のヘッダ情報
            var objF6x_Parent = new SteelFrame.DrawingDocument.DocumentTypes.FHeader(vobjDrawF6xTempPiece.F6xHeader_Parent_Outline);

            var obj_Figure = new SteelFrame.DrawingDocument.DocumentTypes.Group();
            obj_Figure.Kind = SteelFrame.DrawingDocument.DocumentEnums.GroupKind.Figure;

            int i = 0;
            // Shapes are added in path order 6-7, arc 7-8, 8-9, 9-0, 0-1, 1-2, 2-3, arc 3-4, 4-5.
            // The group's Data therefore lists one continuous chain from the left web edge round
            // the flange to the right web edge.
            i = vobjF6x.Add(ref objF6x_Parent, ref l[4]);
            obj_Figure.Data.Add(i);
            i = vobjF6x.Add(ref objF6x_Parent, ref r[1]);
            obj_Figure.Data.Add(i);

            for (int j = 5; j < 7; j++) {
                i = vobjF6x.Add(ref objF6x_Parent, ref l[j]);
                obj_Figure.Data.Add(i);
            }
            for (int j = 0; j <= 2; j++) {
                i = vobjF6x.Add(ref objF6x_Parent, ref l[j]);
                obj_Figure.Data.Add(i);
            }
            i = vobjF6x.Add(ref objF6x_Parent, ref r[0]);
            obj_Figure.Data.Add(i);
            i = vobjF6x.Add(ref objF6x_Parent, ref l[3]);
            obj_Figure.Data.Add(i);
            // The group is added after its members, so it only refers to indices the document has
            // already returned.
            vobjF6x.Add(ref obj_Figure);
        }

        static void Draw_F6x_CenterLine(Models.DrawF6xTempPieceInArgs vobjDrawF6xTempPiece,
           Models.DrawTempPieceOutArgs vobjTempPieceOut, ref SteelFrame.DrawingDocument vobjF6x) {
            // Nothing is drawn when there is no centre-line header. Otherwise Center must hold at
            // least four points: 0-1 and 2-3 each form one line.
            if (vobjDrawF6xTempPiece.F6xHeader_Center != null) {
                Geometry.zDL_Point[] objCenter = new Geometry.zDL_Point[4];
                objCenter[0] = vobjTempPieceOut.Center[0];
                objCenter[1] = vobjTempPieceOut.Center[1];
                objCenter[2] = vobjTempPieceOut.Center[2];
                objCenter[3] = vobjTempPieceOut.Center[3];

                SteelFrame.DrawingDocument.DocumentTypes.FLine[] objFig2DLine_Center = new SteelFrame.DrawingDocument.DocumentTypes.FLine[2];
                objFig2DLine_Center[0] = new SteelFrame.DrawingDocument.DocumentTypes.FLine();
                objFig2DLine_Center[0].Ps = objCenter[0];
                objFig2DLine_Center[0].Pe = objCenter[1];

                var objF6x_Center = new SteelFrame.DrawingDocument.DocumentTypes.FHeader(vobjDrawF6xTempPiece.F6xHeader_Center);
                // Z is set on this method's own header copy, and that copy is shared by both
                // centre lines. The lines are not collected into a group.
                objF6x_Center.Z = -1;
                vobjF6x.Add(ref objF6x_Center, ref objFig2DLine_Center[0]);

                objFig2DLine_Center[1] = new SteelFrame.DrawingDocument.DocumentTypes.FLine();
                objFig2DLine_Center[1].Ps = objCenter[2];
                objFig2DLine_Center[1].Pe = objCenter[3];
                vobjF6x.Add(ref objF6x_Center, ref objFig2DLine_Center[1]);
            }
        }

        static void Make_RadiusText(double vdblR, bool vblnSuffix, out string rstrText) {
            // Both branches overwrite this initial value. The suffix form puts the number before a
            // resource string, and the other form gives "R" before it, such as 12.5 giving
            // "R12.5". double.ToString() uses the current culture.
            rstrText = "";
            if (vblnSuffix) {
                rstrText = vdblR.ToString() + zR4Language.Res._ID10669;
            } else {
                rstrText = "R" + vdblR.ToString();
            }
        }

        // 一時部材の鋼板
        public static void Make_TempPiece_Plate(zLNSFDLiner.Types.SecTempPiece vobjSecTempPiece, 
            MasterDataStore vobjBzMst2, out List<zLNSFDLiner.Types.Plate> rcol_objPlate) {
            // The list is created up front, so callers get an empty list when nothing qualifies,
            // for example when Draw_TempPiece returns no figure groups.
            rcol_objPlate = new List<zLNSFDLiner.Types.Plate>();

            MasterDataStore.Records.TempPieceParts objBzMstTempPieceParts;
            vobjBzMst2.GetData_TempPiece(vobjSecTempPiece.MstID, out objBzMstTempPieceParts);

            // ネットフック
            if (objBzMstTempPieceParts.Kind == MasterDataStore.Enums.TempPiece.Kind.NetHook
                && objBzMstTempPieceParts.NetHook.Kind == MasterDataStore.Enums.TempPiece.NetHookKind.Bolt) {
                //ボルト位置
                double[] dblPosZ = new double[2];
                //ボルト径
                double[] dblBoltR = new double[2];

                // With Top, plate 0 takes the head (radius HeadDia/2, thickness HeadThick) and
                // plate 1 the shaft (Diameter/2, Len); Bottom swaps them. Any other direction
                // leaves both thicknesses and radii at 0.
                switch (objBzMstTempPieceParts.NetHook.Bolt.Direction) {
                    case MasterDataStore.Enums.TempPiece.NetHookBoltDirection.Top:
                        dblBoltR[0] = (objBzMstTempPieceParts.NetHook.Bolt.HeadDia) * 0.5;
                        dblPosZ[0] = objBzMstTempPieceParts.NetHook.Bolt.HeadThick;
                        dblBoltR[1] = (objBzMstTempPieceParts.NetHook.Bolt.Diameter) * 0.5;
                        dblPosZ[1] = objBzMstTempPieceParts.NetHook.Bolt.Len;
                        break;
                    case MasterDataStore.Enums.TempPiece.NetHookBoltDirection.Bottom:
                        dblBoltR[0] = (objBzMstTempPieceParts.NetHook.Bolt.Diameter) * 0.5;
                        dblPosZ[0] = objBzMstTempPieceParts.NetHook.Bolt.Len;
                        dblBoltR[1] = (objBzMstTempPieceParts.NetHook.Bolt.HeadDia) * 0.5;
                        dblPosZ[1] = objBzMstTempPieceParts.NetHook.Bolt.HeadThick;
                        break;
                    default:
                        break;
                }

                //ボルト座標
                Geometry.zDL_3DPoint[] posB = new Geometry.zDL_3DPoint[2];
                // Unit vectors for the plate's local X (toward FrameRD.Ps) and local Y (along
                // FrameLD from Ps to Pe) axes.
                Geometry.Geometry3D.Vector.LineUnit(ref vobjSecTempPiece.Coord.FrameLD.Ps,
                    ref vobjSecTempPiece.Coord.FrameRD.Ps, ref posB[0]); //左－右
                Geometry.Geometry3D.Vector.LineUnit(ref vobjSecTempPiece.Coord.FrameLD.Ps,
                    ref vobjSecTempPiece.Coord.FrameLD.Pe, ref posB[1]); //下－上

                //鋼板図
                for (int i = 0; i < dblPosZ.Length; i++) {
                    //鋼板
                    zLNSFDLiner.Types.Plate objPlate = new zLNSFDLiner.Types.Plate();
                    // The thickness is the bolt-part size chosen above, so the head plate is
                    // HeadThick thick and the shaft plate Len thick.
                    objPlate.Thick = dblPosZ[i];

                    //孔図
                    var objFigGroup = new Models.FigGroup();
                    Geometry.zDL_Circ objHole = new Geometry.zDL_Circ();
                    // The hole circle sits at the plate's local origin and is stored as an outline
                    // figure rather than as a PlateHole.
                    objHole.Pc = new Geometry.zDL_Point(0, 0);
                    objHole.R = dblBoltR[i];
                    objFigGroup.Figure.Add(new zLNSFDLiner.Types.Figure2D(objHole));
                    //配置図－鋼板
                    Geometry.zDL_3DPoint[] posS = new Geometry.zDL_3DPoint[3];
                    if (i == 0) {
                        // Plate 0 is anchored at the midpoint of FrameLD.Pe and FrameRD.Ps with
                        // Bottom basis, and plate 1 at the midpoint of FrameLU.Pe and FrameRU.Ps
                        // with Top basis.
                        Geometry.Geometry3D.MidPos.Line(ref vobjSecTempPiece.Coord.FrameLD.Pe,
                        ref vobjSecTempPiece.Coord.FrameRD.Ps, ref posS[0]); //左－中－右
                        objPlate.Basis = zLNSFDLiner.Enums.PlateBasis.Bottom;
                    } else if (i == 1) {
                        Geometry.Geometry3D.MidPos.Line(ref vobjSecTempPiece.Coord.FrameLU.Pe,
                        ref vobjSecTempPiece.Coord.FrameRU.Ps, ref posS[0]); //左－中－右
                        objPlate.Basis = zLNSFDLiner.Enums.PlateBasis.Top;
                    }
                    // Pos3D is origin, origin plus the X unit, and origin plus the Y unit; these
                    // three points fix the plate's placement plane and orientation.
                    posS[1].X = posS[0].X + posB[0].X;
                    posS[1].Y = posS[0].Y + posB[0].Y;
                    posS[1].Z = posS[0].Z + posB[0].Z;
                    posS[2].X = posS[0].X + posB[1].X;
                    posS[2].Y = posS[0].Y + posB[1].Y;
                    posS[2].Z = posS[0].Z + posB[1].Z;

                    zLNSFDLiner.Types.PlateParts objPlateParts;
                    objPlateParts = new zLNSFDLiner.Types.PlateParts();
                    objPlateParts.Pos3D = posS;
                    objPlateParts.Figure = objFigGroup.Figure;
                    objPlate.Parts.Add(objPlateParts);

                    //鋼板の配列
                    rcol_objPlate.Add(objPlate);
                }
                // Returning here keeps net-hook bolt pieces out of the general drawing path below.
                return;
            }

            var objDrawTempPiece = new Models.DrawTempPieceInArgs();
            objDrawTempPiece.Mst_TempPiece = objBzMstTempPieceParts;
            // A Column fall stop gets vector (0,-1) and a lifeline piece (0,1). Every other kind
            // keeps the default vector of DrawTempPieceInArgs.
            if (objBzMstTempPieceParts.Kind == MasterDataStore.Enums.TempPiece.Kind.FallStop) {
                if (objBzMstTempPieceParts.FallStop.Kind == MasterDataStore.Enums.TempPiece.FallStopKind.Column) {
                    objDrawTempPiece.Vector = new Geometry.zDL_Point(0, -1);
                }
            } else if (objBzMstTempPieceParts.Kind == MasterDataStore.Enums.TempPiece.Kind.LifelinePiece) {
                objDrawTempPiece.Vector = new Geometry.zDL_Point(0, 1);
            }

            Models.DrawTempPieceOutArgs objDrawTempPieceOut;
            Draw_TempPiece(objDrawTempPiece, out objDrawTempPieceOut);

            // 鋼板の情報
            zLNSFDLiner.Types.Plate plt = new zLNSFDLiner.Types.Plate();
            // The general plate takes its thickness from the master base material's WH.
            plt.Thick = objBzMstTempPieceParts.BaseMaterial.WH;

            Geometry.zDLPlane3D objPlaneU = new Geometry.zDLPlane3D();

            // Two planes are built, one through the Ps ends of FrameLD, FrameLU and FrameRD, and
            // one through their Pe ends. The core's distance to each chooses the plate basis.
            objPlaneU.CalcPlane(
                ref vobjSecTempPiece.Coord.FrameLD.Ps, 
                ref vobjSecTempPiece.Coord.FrameLU.Ps, 
                ref vobjSecTempPiece.Coord.FrameRD.Ps 
            );
            double dbl上 = objPlaneU.Dis_Vertical(ref vobjSecTempPiece.Coord.Core);

            Geometry.zDLPlane3D objPlaneB = new Geometry.zDLPlane3D();
            objPlaneB.CalcPlane(
                ref vobjSecTempPiece.Coord.FrameLD.Pe,
                ref vobjSecTempPiece.Coord.FrameLU.Pe,
                ref vobjSecTempPiece.Coord.FrameRD.Pe
            );
            double dbl下 = objPlaneB.Dis_Vertical(ref vobjSecTempPiece.Coord.Core);

            // Distances that Comp.Dbl treats as equal give Center. Otherwise the nearer plane
            // wins, and a positive distance becomes BasisShift: 3 and 7 give Top with shift 3,
            // while 0 and 7 give Top with no shift set.
            if (Geometry.zDLCAD.Comp.Dbl(dbl上, dbl下)) {
                plt.Basis = zLNSFDLiner.Enums.PlateBasis.Center;
            } else if (dbl上 < dbl下) {
                plt.Basis = zLNSFDLiner.Enums.PlateBasis.Top;
                if (dbl上 > 0) {
                    plt.BasisShift = dbl上;
                }
            } else if (dbl上 > dbl下) {
                plt.Basis = zLNSFDLiner.Enums.PlateBasis.Bottom;
                if (dbl下 > 0) {
                    plt.BasisShift = dbl下;
                }
            }

            // The general placement is anchored at Core. Its X axis points toward FrameRD.Ps and
            // its Y axis toward FrameLU.Ps, where the net-hook path uses FrameLD.Pe.
            Geometry.zDL_3DPoint[] posBase = new Geometry.zDL_3DPoint[3];
            posBase[0] = vobjSecTempPiece.Coord.Core;

            Geometry.zDL_3DPoint[] posAdd = new Geometry.zDL_3DPoint[2];
            Geometry.Geometry3D.Vector.LineUnit(ref vobjSecTempPiece.Coord.FrameLD.Ps, 
                ref vobjSecTempPiece.Coord.FrameRD.Ps, ref posAdd[0]); //左－右
            Geometry.Geometry3D.Vector.LineUnit(ref vobjSecTempPiece.Coord.FrameLD.Ps, 
                ref vobjSecTempPiece.Coord.FrameLU.Ps, ref posAdd[1]); //下－上
            posBase[1].X = posBase[0].X + posAdd[0].X;
            posBase[1].Y = posBase[0].Y + posAdd[0].Y;
            posBase[1].Z = posBase[0].Z + posAdd[0].Z;
            posBase[2].X = posBase[0].X + posAdd[1].X;
            posBase[2].Y = posBase[0].Y + posAdd[1].Y;
            posBase[2].Z = posBase[0].Z + posAdd[1].Z;

            // Without any figure group no plate is produced and the returned list stays empty.
            if (objDrawTempPieceOut.FigGroup.Count > 0) {
                var objPlate = new zLNSFDLiner.Types.Plate(ref plt);
                zLNSFDLiner.Types.PlateParts objPlateParts;

                // 部材の作成
                objPlateParts = new zLNSFDLiner.Types.PlateParts();
                objPlateParts.Pos3D = posBase;
                // Figure group 0 is taken as the plate outline, and later groups are checked for
                // holes.
                objPlateParts.Figure = objDrawTempPieceOut.FigGroup[0].Figure;

                // 孔の作成
                for (int i = 1; i < objDrawTempPieceOut.FigGroup.Count; i++) {
                    var objFig = objDrawTempPieceOut.FigGroup[i].Figure;
                    // Only groups holding exactly one Circle become holes. Other groups are
                    // ignored.
                    if (objFig.Count == 1) {
                        if (objFig[0].Kind == zLNSFDLiner.Enums.Figure2DKind.Circle) {

                            var obj = (Geometry.zDL_Circ)objFig[0].Figure;

                            zLNSFDLiner.Types.PlateHole objHole;
                            objHole = new zLNSFDLiner.Types.PlateHole();
                            objHole.Kind = zLNSFDLiner.Enums.PlateHoleKind.ReadyHole;
                            // A circle of radius 6 centred at (40,20) becomes a ready hole with
                            // diameter 12 at (40,20), in the outline's 2D coordinates.
                            objHole.Dia = obj.R * 2;
                            objHole.Pos = obj.Pc;
                            objHole.Extra = null;

                            objPlateParts.Hole.Add(objHole);

                        }
                    }
                }

                // 共通部分
                objPlate.Parts.Add(objPlateParts);
                rcol_objPlate.Add(objPlate);
            }
        }

        /// <summary>
        /// 一次部材-形鋼
        /// </summary>
        /// <param name="vobjSecPartsEx"></param>
        /// <param name="vobjBzMst2"></param>
        /// <param name="vobj_zLNSFDLiner"></param>
        /// <param name="robjJointBase"></param>
        public static void Make_PartsEx_JointBase(zLNSFDLiner.Types.SecPartsEx vobjSecPartsEx,
            MasterDataStore vobjBzMst2, zLNSFDLiner vobj_zLNSFDLiner,
            out zLNSFDLiner.Types.JointBase robjJointBase) {
            HashSet<int> set_intWeldCollisionID;
            // Forwards to the fuller overload and drops its weld-collision ID set, for callers
            // that only need the joint base.
            Make_PartsEx_JointBase(vobjSecPartsEx, vobjBzMst2, vobj_zLNSFDLiner, out robjJointBase, out set_intWeldCollisionID);
        }
    }
}
