/*
 * Adjusts the 3D outlines of two facing plate sets so that bevelled weld edges land where the
 * bevel cuts them. It also builds the edge lines of a haunched flange. AdjustWeldBevelPositions
 * treats each set as an array in which entry 0 holds the shapes that get new positions and entry 1
 * serves as a reference outline. It first derives the member's axis directions from its straight
 * coordinates. It then either shifts a lone circle or ellipse center along the line joining the
 * two sets, or moves straight edges and rebuilds the arcs between them; the bevel offset is the
 * plate distance times the tangent of the bevel angle from the weld tables. MakeMatHance_Line3D
 * calls BuildPlateGeometry and turns the two resulting flange outlines into closed loops plus
 * connecting lines.
 */
using System;
using System.Collections.Generic;
using Geometry;
using EllipseArc3D = SteelFrame.Document3D.typ3D.EllipseArc3D;
using DocumentEnums = SteelFrame.DrawingDocument.DocumentEnums;

namespace LN
{
    /// <summary>
    /// 〇3Ⅾ　使用部材計算ユーティリティクラス
    /// </summary>
    public static partial class zLNMatDetail3D
    {
        #region 　技術資料プレート連続　座標点補正

        /// <summary>
        /// 〇技術資料プレート連続　座標点補正
        /// </summary>
        /// <param name="materialParts">部材</param>
        /// <param name="plates1">プレート１</param>
        /// <param name="plates2">プレート２</param>
        /// <param name="plateGap">プレート離隔（０の場合は距離を算出）</param>
        static private void AdjustWeldBevelPositions(zLNSFDLiner.Types.MaterialParts materialParts, 
            ref zLNMatDetail3D.Definitions.PosGroup3D[] plates1,
            ref zLNMatDetail3D.Definitions.PosGroup3D[] plates2,
            double plateGap = 0)
        {



            // プレート要素が０ならなにもしない
            if (plates1[0].PartData.Count == 0) return;

            //一定の離隔
            Geometry.zDL_3DPoint P1Vector = new Geometry.zDL_3DPoint();
            // P1Vector and P2Vector receive the member axis direction toward the start and toward
            // the end. Only the Straight branch fills them, so for any other coordinate kind that
            // reaches the code below they stay zero vectors.
            Geometry.zDL_3DPoint P2Vector = new Geometry.zDL_3DPoint();
            Geometry.zDL_3DPoint P12Plus = new Geometry.zDL_3DPoint();
            // P12Plus and P12Minus are the reference directions for the move test on set 0 and set
            // 1 in the line pass.
            Geometry.zDL_3DPoint P12Minus = new Geometry.zDL_3DPoint();

            //直線部材の場合
            zLNSFDLiner.Types.MaterialCoord Mat = new zLNSFDLiner.Types.MaterialCoord();
            // Only Straight members get axis vectors. Arch members return with nothing changed,
            // and any other kind continues with zero vectors and a default Mat.
            if (materialParts.CoordKind ==  zLNSFDLiner.Enums.MaterialCoordKind.Straight)
            {
                // Mat is built from the member's straight coordinate set. The axis vectors come
                // from it here, and the arc rebuild further down reads Mat.Core as an orientation
                // reference.
                Mat = new zLNSFDLiner.Types.MaterialCoord((zLNSFDLiner.Types.MaterialCoord)materialParts.Coord);
                //部材のベクトル

                Geometry.Geometry3D.Vector.LineUnit(ref Mat.Core.Ps, ref Mat.Core.Pe, ref P2Vector);
                // P2Vector points from core start to core end and P1Vector the reverse. Further
                // down, plates1 uses P1Vector and plates2 uses P2Vector as plane normals.
                Geometry.Geometry3D.Vector.LineUnit(ref Mat.Core.Pe, ref Mat.Core.Ps, ref P1Vector);
                // This is the unit normal of the frame face through the start-side corners, with
                // an end corner as side reference; the next call does the same at the end side.
                Geometry.Geometry3D.Vector.NormalLineUnit(ref Mat.FrameLU.Ps, ref Mat.FrameLD.Ps, ref Mat.FrameRD.Ps, ref Mat.FrameLU.Pe, ref P12Plus);
                Geometry.Geometry3D.Vector.NormalLineUnit(ref Mat.FrameLU.Pe, ref Mat.FrameLD.Pe, ref Mat.FrameRD.Pe, ref Mat.FrameLU.Ps, ref P12Minus);
                // Both normals are negated. The line pass only moves an edge whose offset makes 90
                // degrees or more with these vectors, so their sign decides which moves are
                // accepted.
                P12Plus = new Geometry.zDL_3DPoint(-(P12Plus.X), -(P12Plus.Y), -(P12Plus.Z));
                P12Minus = new Geometry.zDL_3DPoint(-(P12Minus.X), -(P12Minus.Y), -(P12Minus.Z));

            }
            else if (materialParts.CoordKind == zLNSFDLiner.Enums.MaterialCoordKind.Arch)
            {
                //そりものは未対応
                return;
            }


            //プレートを取得する
            List<zLNMatDetail3D.Definitions.PosGroup3D[]> Dat = new List<zLNMatDetail3D.Definitions.PosGroup3D[]>();
            // Index 0 of Dat is always plates1 and index 1 plates2. The code below picks the
            // facing set with hard-coded indexes, not from i.
            Dat.Add(plates1);
            Dat.Add(plates2);

            // PictPos is scratch shared by every step: it holds intersection results and, in the
            // line pass, briefly a plane normal.
            Geometry.zDL_3DPoint PictPos = new Geometry.zDL_3DPoint();
            Geometry.zDL_3DPoint PictPos2 = new Geometry.zDL_3DPoint();

            // A one-element set is handled as a single hole outline and ends at the return below.
            // The count is read only from plates1[0], so plates1[1] and plates2's entries must
            // also hold at least one element.
            if (plates1[0].PartData.Count == 1)
            {
                // In the one-element case, anything other than a circle or an ellipse leaves every
                // plate unchanged.
                if ((plates1[0].PartData[0].DataType != DocumentEnums.DataType.CIR) && (plates1[0].PartData[0].DataType != DocumentEnums.DataType.ARC)) return;

                // A plateGap of 0 means no gap was given. Any nonzero value is used directly as
                // the distance that drives the bevel offset.
                double length = plateGap;
                //プレート離隔が入力されていない場合は距離を算出
                if (length == 0)
                {
                    //最初が円であれば　最後の円のR　- 最初の円のR　　
                    //最初が楕円であれば　最後の楕円の長軸-　最初の楕円の長軸
                    if (plates1[0].PartData[0].DataType == DocumentEnums.DataType.CIR)
                    {
                        Geometry.Arc3D P1 = (Geometry.Arc3D)Dat[0][0].PartData[0].Data;
                        Geometry.Arc3D P2 = (Geometry.Arc3D)Dat[0][1].PartData[0].Data;
                        // For circles the gap is the radius of plates1[0] minus that of
                        // plates1[1]; radii 30 and 21 give 9. A larger reference radius gives a
                        // negative gap, and the bevel offset below then changes sign.
                        length = P1.R - P2.R;
                    }
                    else if (plates1[0].PartData[0].DataType == DocumentEnums.DataType.ARC)
                    {
                        EllipseArc3D P1 = (EllipseArc3D)Dat[0][0].PartData[0].Data;
                        EllipseArc3D P2 = (EllipseArc3D)Dat[0][1].PartData[0].Data;
                        // For ellipses the gap is the straight distance between the SPos points of
                        // the two entries, so it is never negative.
                        length = Geometry.Geometry3D.Dis.Line(ref P1.SPos, ref P2.SPos);
                    }
                }

                // Each set is processed with the same gap, but with its own axis direction as
                // plane normal.
                for (int i = 0; i < Dat.Count; i++)
                {
                    // PInfo1 is the shape whose center may be shifted.
                    zLNMatDetail3D.Definitions.PosInfo3D PInfo1 = Dat[i][0].PartData[0];
                    zLNMatDetail3D.Definitions.PosInfo3D PInfo2 = Dat[i][1].PartData[0];

                    // In the circle case only the center changes; the radius and orientation stay
                    // as they were.
                    if (PInfo1.DataType == DocumentEnums.DataType.CIR)
                    {
                        Geometry.Arc3D CIR = (Geometry.Arc3D)PInfo1.Data;
                        Geometry.zDLPlane3D PLC = new zDLPlane3D();
                        if (i == 0)
                        {
                            // The plane passes through the circle center with the member axis as
                            // normal. plates1 uses the start-pointing P1Vector and plates2 the
                            // end-pointing P2Vector, which decides which way the offset below
                            // moves the plane.
                            PLC.CalcPlaneVector(ref P1Vector, ref CIR.Pc);
                        }
                        else
                        {
                            PLC.CalcPlaneVector(ref P2Vector, ref CIR.Pc);
                        }

                        //板厚による垂直と水平の差分を計算する
                        double PLCOffset = 0;
                        // Without SideInfo there is no weld data, PLCOffset stays 0 and the shape
                        // keeps its center.
                        if (PInfo1.SideInfo != null)
                        {
                            //溶接の施工内情報を取得する
                            SteelFrame.WeldCommon.WeldModel.Item Item = SteelFrame.WeldCommon.Get.WeldInfo(PInfo1.SideInfo.WeldBuiIndex, PInfo1.SideInfo.WeldMethodID, length, PInfo1.SideInfo.WeldBui, PInfo1.SideInfo.WeldGapHalf);
                            // The weld table lookup is keyed by the side's weld part index,
                            // method, gap, part and half gap. Its Sta1 is used as the bevel angle
                            // in degrees unless xBevelSta1 overrides it.
                            double TIP = Item.Sta1;
                            if (PInfo1.SideInfo.xBevelSta1.HasValue)
                            {
                                TIP = (double)PInfo1.SideInfo.xBevelSta1;
                            }

                            //指定開先形状がないところは面取り形状の入れ子が無い 開先角度が０度　もしくは９０度
                            //面取り形状の条件
                            if ((TIP != 0) && (TIP < 90))
                            {
                                //開先角度から面取り部での形状決定
                                if (!Geometry.zDLCAD.Comp.DEG(TIP, 0))
                                {
                                    // The offset is length / tan(90 − TIP), which equals length ·
                                    // tan(TIP); a gap of 12 with a 35 degree bevel gives 12 / tan
                                    // 55 ≈ 8.40. Angles of 0 and of 90 or more were excluded
                                    // above, so the tangent is finite and positive.
                                    PLCOffset = length / (Math.Tan(Geometry.zDLCAD.Conv.ToRAD(90 - TIP)));
                                }

                                //移動前部材角度と、プレート座標点を・・
                                //法線上の平面で面取り量分オフセットさせる
                                //線に対し垂直で行う事。必ず法線上にあるので面取り部の穴が作れない場合は直線で
                                PLC.OffsetCalcPlane(-PLCOffset);
                                // PC and PC2 are the centers of the first shapes of plates1 and
                                // plates2. The new center is put where the offset plane crosses
                                // the line joining them, so it stays on that line.
                                Geometry.zDL_3DPoint PC = new Geometry.zDL_3DPoint();
                                if (Dat[0][0].PartData[0].DataType == DocumentEnums.DataType.CIR)
                                {
                                    PC = ((Geometry.Arc3D)Dat[0][0].PartData[0].Data).Pc;
                                }
                                else if (Dat[0][0].PartData[0].DataType == DocumentEnums.DataType.ARC)
                                {
                                    PC = ((EllipseArc3D)Dat[0][0].PartData[0].Data).Pc;
                                }

                                Geometry.zDL_3DPoint PC2 = new zDL_3DPoint();

                                if (Dat[1][0].PartData[0].DataType == DocumentEnums.DataType.CIR)
                                {
                                    PC2 = ((Geometry.Arc3D)Dat[1][0].PartData[0].Data).Pc;
                                }
                                else if (Dat[1][0].PartData[0].DataType == DocumentEnums.DataType.ARC)
                                {
                                    PC2 = ((EllipseArc3D)Dat[1][0].PartData[0].Data).Pc;
                                }

                                Geometry.zDL_3DLine PLC3dLine = new Geometry.zDL_3DLine(ref PC, ref PC2);

                                // The crossing point is written into the shared PictPos, and that
                                // value becomes the circle's center.
                                PLC.CrossPlaneToLine(PLC3dLine, ref PictPos, 0.001);
                                CIR.Pc = PictPos;
                            }
                        }
                    }
                    else if (PInfo1.DataType == DocumentEnums.DataType.ARC)
                    {
                        // For an ellipse, the center, the long-axis point LPos and the short-axis
                        // point SPos each get a plane normal to the member axis.
                        EllipseArc3D ARC = (EllipseArc3D)PInfo1.Data;
                        Geometry.zDLPlane3D PLC = new zDLPlane3D();
                        Geometry.zDLPlane3D LL = new zDLPlane3D();
                        Geometry.zDLPlane3D RR = new zDLPlane3D();

                        if (i == 0)
                        {
                            PLC.CalcPlaneVector(ref P1Vector, ref ARC.Pc);
                            LL.CalcPlaneVector(ref P1Vector, ref ARC.LPos);
                            RR.CalcPlaneVector(ref P1Vector, ref ARC.SPos);
                        }
                        else
                        {
                            PLC.CalcPlaneVector(ref P2Vector, ref ARC.Pc);
                            LL.CalcPlaneVector(ref P2Vector, ref ARC.LPos);
                            RR.CalcPlaneVector(ref P2Vector, ref ARC.SPos);
                        }

                        double PLCOffset = 0;
                        // Without SideInfo the ellipse keeps its position.
                        if (PInfo1.SideInfo != null)
                        {
                            SteelFrame.WeldCommon.WeldModel.Item Item = SteelFrame.WeldCommon.Get.WeldInfo(PInfo1.SideInfo.WeldBuiIndex, PInfo1.SideInfo.WeldMethodID, length, PInfo1.SideInfo.WeldBui, PInfo1.SideInfo.WeldGapHalf);
                            double TIP = Item.Sta1;
                            if (PInfo1.SideInfo.xBevelSta1.HasValue)
                            {
                                TIP = (double)PInfo1.SideInfo.xBevelSta1;
                            }

                            //開先形状があるところ
                            if ((TIP != 0) && (TIP < 90))
                            {
                                //開先角度から面取り部での形状決定

                                if (!Geometry.zDLCAD.Comp.DEG(TIP, 0))
                                {
                                    // This is the same offset rule as for circles: gap times the
                                    // tangent of the bevel angle.
                                    PLCOffset = length / (Math.Tan(Geometry.zDLCAD.Conv.ToRAD(90 - TIP)));
                                }
                                // All three planes get the same offset, but only PLC is crossed
                                // with the center line below.
                                PLC.OffsetCalcPlane(-PLCOffset);
                                LL.OffsetCalcPlane(-PLCOffset);
                                RR.OffsetCalcPlane(-PLCOffset);

                                Geometry.zDL_3DPoint PC = new Geometry.zDL_3DPoint();
                                if (Dat[0][0].PartData[0].DataType == DocumentEnums.DataType.CIR)
                                {
                                    PC = ((Geometry.Arc3D)Dat[0][0].PartData[0].Data).Pc;
                                }
                                else if (Dat[0][0].PartData[0].DataType == DocumentEnums.DataType.ARC)
                                {
                                    PC = ((EllipseArc3D)Dat[0][0].PartData[0].Data).Pc;
                                }

                                Geometry.zDL_3DPoint PC2 = new Geometry.zDL_3DPoint();

                                if (Dat[1][0].PartData[0].DataType == DocumentEnums.DataType.CIR)
                                {
                                    PC2 = ((Geometry.Arc3D)Dat[1][0].PartData[0].Data).Pc;
                                }
                                else if (Dat[1][0].PartData[0].DataType == DocumentEnums.DataType.ARC)
                                {
                                    PC2 = ((EllipseArc3D)Dat[1][0].PartData[0].Data).Pc;
                                }

                                Geometry.zDL_3DLine PLC3dLine = new Geometry.zDL_3DLine(ref PC, ref PC2);

                                // The ellipse center moves to where the offset plane crosses the
                                // line between the first-shape centers of both sets.
                                PLC.CrossPlaneToLine(PLC3dLine, ref PictPos, 0.001);

                                // The center shift (PX, PY, PZ) is added to LPos and SPos as well,
                                // so the ellipse is translated without change of size or
                                // orientation. A center moving from (0,0,0) to (0,0,8.4) takes
                                // LPos (40,0,0) to (40,0,8.4).
                                double PX = PictPos.X - ARC.Pc.X;
                                double PY = PictPos.Y - ARC.Pc.Y;
                                double PZ = PictPos.Z - ARC.Pc.Z;

                                Geometry.zDL_3DPoint LLPT = new zDL_3DPoint(ARC.LPos.X + PX, ARC.LPos.Y + PY, ARC.LPos.Z + PZ);
                                Geometry.zDL_3DPoint RRPT = new zDL_3DPoint(ARC.SPos.X + PX, ARC.SPos.Y + PY, ARC.SPos.Z + PZ);

                                ARC.Pc = PictPos;
                                ARC.LPos = LLPT;
                                ARC.SPos = RRPT;
                            }
                        }
                    }
                }
                // The one-element case never reaches the line and arc handling below.
                return;
            }


            //プレート離隔が入力されていない場合は距離を算出
            double PLT = plateGap;
            // With no gap given, the gap is measured at the first Line entry of plates1[0]. It is
            // the perpendicular distance of plates1[1]'s line start from the plane through that
            // line and the start of plates2[0]'s line. If plates1[0] holds no Line, the gap stays
            // 0 and every bevel offset is 0.
            if (PLT == 0)
            {

                // The same index is read from plates2[0] and plates1[1], so those lists must be at
                // least as long as plates1[0].
                for (int i = 0; i < Dat[0][0].PartData.Count; i++)
                {
                    zLNMatDetail3D.Definitions.PosInfo3D PInfo0 = Dat[0][0].PartData[i];
                    zLNMatDetail3D.Definitions.PosInfo3D PInfo1 = Dat[1][0].PartData[i];
                    zLNMatDetail3D.Definitions.PosInfo3D PInfo2 = Dat[0][1].PartData[i];

                    if (PInfo0.DataType == DocumentEnums.DataType.Line)
                    {
                        Geometry.zDL_3DLine line1 = (Geometry.zDL_3DLine)PInfo0.Data;
                        Geometry.zDL_3DLine line2 = (Geometry.zDL_3DLine)PInfo1.Data;
                        Geometry.zDL_3DLine line3 = (Geometry.zDL_3DLine)PInfo2.Data;

                        Geometry.zDLPlane3D PL = new Geometry.zDLPlane3D();
                        PL.CalcPlane(ref line1.Ps, ref line1.Pe, ref line2.Ps);
                        // Plates 16 apart along this plane's normal give PLT = 16. The loop stops
                        // at the first Line, so later lines do not change the gap.
                        PLT = PL.Dis_Vertical(ref line3.Ps);
                        break;
                    }
                }
            }

            //元MAT座標 平面に接する
            //プレートの点をすべて移動
            //移動先の先端ベクトルと線上が交差する点に移動

            for (int i = 0; i < Dat.Count; i++)
            {
                // The first pass moves the straight edges of each set. The arcs are rebuilt in the
                // second pass because they need the moved line ends.
                for (int j = 0; j < Dat[i][0].PartData.Count; j++)
                {
                    zLNMatDetail3D.Definitions.PosInfo3D PInfo0 = Dat[i][0].PartData[j];
                    zLNMatDetail3D.Definitions.PosInfo3D PInfo1 = Dat[i][1].PartData[j];

                    //Infoの相手側の取得を行う
                    zLNMatDetail3D.Definitions.PosInfo3D PInfo3;
                    // PInfo3 is the reference entry of the facing set at the same index. It fixes
                    // which side counts as inside.
                    if (i == 0)
                    {
                        PInfo3 = Dat[1][1].PartData[j];
                    }
                    else
                    {
                        PInfo3 = Dat[0][1].PartData[j];
                    }
                    // The type check is made on the reference entry, while line1 casts entry 0.
                    // Both lists must therefore hold the same type at each index.
                    if (PInfo1.DataType == DocumentEnums.DataType.Line)
                    {
                        Geometry.zDL_3DLine line1 = (Geometry.zDL_3DLine)PInfo0.Data;
                        Geometry.zDL_3DLine line2 = (Geometry.zDL_3DLine)PInfo1.Data;
                        Geometry.zDL_3DLine line3 = (Geometry.zDL_3DLine)PInfo3.Data;

                        double PLCOffset = 0;
                        if (PInfo0.SideInfo != null)
                        {
                            SteelFrame.WeldCommon.WeldModel.Item Item = SteelFrame.WeldCommon.Get.WeldInfo(PInfo0.SideInfo.WeldBuiIndex, PInfo0.SideInfo.WeldMethodID, PLT, PInfo0.SideInfo.WeldBui, PInfo0.SideInfo.WeldGapHalf);
                            double TIP = Item.Sta1;
                            if (PInfo0.SideInfo.xBevelSta1.HasValue)
                            {
                                TIP = (double)PInfo0.SideInfo.xBevelSta1;
                            }
                            //面取形状があるときのみ
                            if ((TIP != 0) && (TIP < 90))
                            {
                                //開先角度からの面取り距離を取得
                                if (!Geometry.zDLCAD.Comp.DEG(TIP, 0))
                                {
                                    // The offset is PLT · tan(TIP). For example, PLT 16 and a 45
                                    // degree bevel give 16 / tan 45 = 16.
                                    PLCOffset = PLT / (Math.Tan(Geometry.zDLCAD.Conv.ToRAD(90 - TIP)));
                                }

                                //移動部材の平面作成
                                Geometry.zDLPlane3D PLC = new zDLPlane3D();
                                Geometry.zDLPlane3D PL = new zDLPlane3D();
                                // PL is the plane through the reference edge and the facing set's
                                // reference start. Its normal, held briefly in PictPos, is added
                                // to line2.Ps to give a third point PC. PLC therefore contains
                                // line2 and stands perpendicular to PL.
                                PL.CalcPlane(ref line2.Ps, ref line2.Pe, ref line3.Ps);
                                PL.GetVector(ref PictPos);
                                //本来法線なんだけれど、別の方向から法線を探してしまうとどうしようもなくなるため・・高さを上げた部分で法線を入れる
                                Geometry.zDL_3DPoint PC = new zDL_3DPoint(line2.Ps);
                                PC.X = PC.X + PictPos.X;
                                PC.Y = PC.Y + PictPos.Y;
                                PC.Z = PC.Z + PictPos.Z;

                                //移動前部材角度と、プレート座標点を・・
                                //線に対し垂直で行う事。必ず法線上にあるので面取り部の穴が作れない場合は直線で
                                PLC.CalcPlane(ref line2.Ps, ref line2.Pe, ref PC);

                                //元座標点が平面の中に存在する場合は・・
                                if (PLC.Chk_RelationPoint(ref line3.Ps) == Geometry.zDLPlane3D.enm.PosKind.Minus)
                                {
                                    Geometry.zDL_3DPoint FlipVector = new Geometry.zDL_3DPoint();
                                    PLC.GetVector(ref FlipVector);
                                    FlipVector = new zDL_3DPoint(FlipVector);
                                    FlipVector.X = -FlipVector.X;
                                    FlipVector.Y = -FlipVector.Y;
                                    FlipVector.Z = -FlipVector.Z;

                                    PLC.EditVector(ref FlipVector);
                                }

                                // Shifting PLC by the bevel offset gives the plane on which the
                                // bevelled edge must lie.
                                PLC.OffsetCalcPlane(-PLCOffset);

                                //必要な部分を移動させる
                                Geometry.zDL_3DLine PC3dLine1 = new Geometry.zDL_3DLine(ref ((zDL_3DLine)Dat[0][0].PartData[j].Data).Ps, ref ((zDL_3DLine)Dat[1][0].PartData[j].Data).Ps);
                                PLC.CrossPlaneToLine(PC3dLine1, ref PictPos, 0.001);
                                Geometry.zDL_3DLine PC3dLine2 = new Geometry.zDL_3DLine(ref ((zDL_3DLine)Dat[0][0].PartData[j].Data).Pe, ref ((zDL_3DLine)Dat[1][0].PartData[j].Data).Pe);
                                PLC.CrossPlaneToLine(PC3dLine2, ref PictPos2, 0.001);

                                double Angle = 0;

                                // PVec runs from the reference start to the new start. Its angle
                                // to P12Plus (set 0) or P12Minus (set 1) decides the move: 120
                                // degrees moves the edge, 60 keeps it.
                                Geometry.zDL_3DPoint PVec = new zDL_3DPoint(PictPos.X - line2.Ps.X, PictPos.Y - line2.Ps.Y, PictPos.Z - line2.Ps.Z);
                                if (i == 0)
                                {
                                    Angle = Geometry.Geometry3D.Angle.Vector2(ref P12Plus, ref PVec);
                                }
                                else if (i == 1)
                                {
                                    Angle = Geometry.Geometry3D.Angle.Vector2(ref P12Minus, ref PVec);
                                }

                                //角度が90度未満であれば移動しない。
                                if (!(Angle < 90))
                                {
                                    // Only line1, the entry-0 line of this set, gets new
                                    // endpoints; the reference lines are left as they are.
                                    line1.Ps = PictPos;
                                    line1.Pe = PictPos2;
                                }
                            }
                        }
                    }
                }
                //プレートの形状情報を補正する
                for (int j = 0; j < Dat[i][0].PartData.Count; j++)
                {
                    // The second pass turns each circle or ellipse entry that lies between two
                    // Line entries into an arc. The arc joins those lines' ends and is tilted into
                    // the bevel plane.
                    zLNMatDetail3D.Definitions.PosInfo3D PInfo0 = Dat[i][0].PartData[j];
                    zLNMatDetail3D.Definitions.PosInfo3D PInfo1 = Dat[i][1].PartData[j];

                    if (PInfo0.DataType == DocumentEnums.DataType.CIR || PInfo0.DataType == DocumentEnums.DataType.ARC)
                    {
                        Geometry.Arc3D CCir = new Geometry.Arc3D();
                        if (PInfo0.DataType == DocumentEnums.DataType.CIR)
                        {
                            CCir = (Geometry.Arc3D)PInfo0.Data;
                        }
                        else if (PInfo0.DataType == DocumentEnums.DataType.ARC)
                        {
                            // An ellipse is first reduced to a circle: the center is kept, the
                            // radius is the distance from center to SPos, and the normal is the
                            // member axis.
                            EllipseArc3D CArc = (EllipseArc3D)PInfo0.Data;
                            CCir.Pc = CArc.Pc;
                            CCir.R = Geometry.Geometry3D.Dis.Line(ref CArc.Pc, ref CArc.SPos);
                            CCir.Direction = CArc.Direction;
                            CCir.Vector = new Geometry.zDL_3DPoint(P2Vector);
                        }
                        //要素番号を取得し・・
                        //上下に直線がある場合・・
                        int U1 = j - 1;
                        // Neighbors wrap around, so the outline is treated as closed. With 5
                        // entries, j = 0 has neighbors 4 and 1, and j = 4 has 3 and 0.
                        int U2 = j + 1;
                        if (j == 0)
                        {
                            U1 = Dat[i][0].PartData.Count - 1;
                        }
                        else if (j == Dat[i][0].PartData.Count - 1)
                        {
                            U2 = 0;
                        }

                        //ベクトル方向を取得する。
                        if (Dat[i][0].PartData[U1].DataType == DocumentEnums.DataType.Line &&
                            Dat[i][0].PartData[U2].DataType == DocumentEnums.DataType.Line)
                        {
                            // PL1 is where the previous line ends and PL2 where the next one
                            // starts. The new arc spans exactly these two points.
                            Geometry.zDL_3DPoint PL1 = ((zDL_3DLine)Dat[i][0].PartData[U1].Data).Pe;
                            Geometry.zDL_3DPoint PL2 = ((zDL_3DLine)Dat[i][0].PartData[U2].Data).Ps;

                            Geometry.zDL_3DLine Lin1 = (zDL_3DLine)Dat[i][0].PartData[U1].Data;
                            Geometry.zDL_3DLine Lin2 = (zDL_3DLine)Dat[i][0].PartData[U2].Data;

                            Geometry.zDL_3DPoint OUT1 = new zDL_3DPoint();
                            bool flgParallel = false;
                            Geometry.zDL_3DPoint CroPT = new Geometry.zDL_3DPoint();
                            // When the two neighbor lines meet at CroPT, OUT1 is the unit normal
                            // through PL1, PL2 and CroPT. It is oriented by the core end for set
                            // 0, and by the core start and then negated for set 1. flgParallel is
                            // set true only in this case; false sends control to the fallback
                            // below.
                            if (Geometry.Geometry3D.Cross.LineToLine(ref Lin1.Ps, ref Lin1.Pe, ref Lin2.Ps, ref Lin2.Pe, ref CroPT) == true)
                            {
                                //プレート内にあるかどうかで・・
                                if (i == 0)
                                {
                                    Geometry.Geometry3D.Vector.NormalLineUnit(ref PL1, ref PL2, ref CroPT, ref Mat.Core.Pe, ref OUT1);
                                }
                                else
                                {
                                    Geometry.Geometry3D.Vector.NormalLineUnit(ref PL1, ref PL2, ref CroPT, ref Mat.Core.Ps, ref OUT1);
                                    OUT1 = new zDL_3DPoint(-OUT1.X, -OUT1.Y, -OUT1.Z);
                                }
                                flgParallel = true;
                            }

                            //平行の場合はここに入る

                            if (flgParallel == false)
                            {
                                // With no crossing point, a frame is built: the circle center is
                                // moved to the origin, rotations about Z and Y align the member
                                // axis, and a further RotateY(-90) is added. PL1 and PL2 are
                                // mapped into it and their midpoint is taken.
                                Geometry.zDLAffine3D PutAffine = new Geometry.zDLAffine3D();
                                //変換行列を算出
                                PutAffine.Move(-CCir.Pc.X, -CCir.Pc.Y, -CCir.Pc.Z);
                                Geometry.zDL_3DPoint A = Geometry.zDL_3DPoint.Zero;
                                double RAD1 = Geometry.Geometry3D.Angle.Line(ref A, ref P2Vector, Geometry.Geometry3D.enm.ConvPlane.XY);
                                PutAffine.RotateZ(-RAD1);
                                double RAD2 = Geometry.Geometry3D.Angle.PlaneXY_Z(ref A, ref P2Vector);
                                PutAffine.RotateY(RAD2);
                                //変換行列で逆転
                                PutAffine.RotateY(-90);



                                //２つの法線方向の中点を座標変換し
                                Geometry.zDL_3DPoint OutTestPT1 = new zDL_3DPoint(PL1);
                                Geometry.zDL_3DPoint OutTestPT2 = new zDL_3DPoint(PL2);
                                PutAffine.ConvertDirect(ref OutTestPT1);
                                PutAffine.ConvertDirect(ref OutTestPT2);
                                Geometry.zDL_3DPoint MidPT = new Geometry.zDL_3DPoint();
                                Geometry.Geometry3D.MidPos.Line(ref OutTestPT1, ref OutTestPT2, ref MidPT);
                                //Z値までは取得して、後の情報は無視
                                Geometry.zDL_3DPoint Midti = new Geometry.zDL_3DPoint(0, 0, MidPT.Z);
                                //座標変換
                                PutAffine.CreateInverseMatrix();
                                PutAffine.ConvertDirectInverse(ref Midti);
                                //面取り位置から垂直な線を伸ばして・・もとめる
                                Geometry.Geometry3D.Vector.NormalLineUnit(ref PL1, ref PL2, ref Midti, ref OUT1);
                                //角度に垂直な線から水平なもとめる
                            }

                            //座標の法線垂直面を作成

                            Geometry.zDLPlane3D PLC = new Geometry.zDLPlane3D();
                            // PLC is the plane through PL1 with normal OUT1, that is, the plane of
                            // the new arc.
                            PLC.CalcPlaneVector(ref OUT1, ref PL1);

                            //平面の中に円を入れて
                            Geometry.zDL_3DPoint PP1 = new zDL_3DPoint();
                            if (Dat[0][0].PartData[j].DataType == DocumentEnums.DataType.CIR)
                            {
                                PP1 = ((Geometry.Arc3D)Dat[0][0].PartData[j].Data).Pc;
                            }
                            else if (Dat[0][0].PartData[j].DataType == DocumentEnums.DataType.ARC)
                            {
                                PP1 = ((EllipseArc3D)Dat[0][0].PartData[j].Data).Pc;
                            }

                            Geometry.zDL_3DPoint PP2 = new zDL_3DPoint();
                            if (Dat[1][0].PartData[j].DataType == DocumentEnums.DataType.CIR)
                            {
                                PP2 = ((Geometry.Arc3D)Dat[1][0].PartData[j].Data).Pc;
                            }
                            else if (Dat[1][0].PartData[j].DataType == DocumentEnums.DataType.ARC)
                            {
                                PP2 = ((EllipseArc3D)Dat[1][0].PartData[j].Data).Pc;
                            }

                            // The new center is where the line between the two sets' centers at
                            // index j crosses the arc plane.
                            Geometry.zDL_3DLine PLC3dLine = new Geometry.zDL_3DLine(ref PP1, ref PP2);

                            //元座標点との接地点を算出
                            PLC.CrossPlaneToLine(ref PLC3dLine, ref PictPos, 0.001);

                            Geometry.zDL_3DPoint ARC1 = new zDL_3DPoint();
                            Geometry.zDL_3DPoint ARC2 = new zDL_3DPoint();
                            bool OrgTypeFlg = false;
                            double OrgLen;

                            double Rad;
                            // Rad is the angle in degrees between the member axis and the arc
                            // normal. Across the tilt, the radius grows to R / cos(Rad); R = 50 at
                            // 30 degrees gives 2 · 50 / 0.866 / 2 ≈ 57.74.
                            Rad = Geometry.Geometry3D.Angle.Vector2(ref P2Vector, ref OUT1);
                            OrgLen = (2 * CCir.R) / (Math.Cos(Geometry.zDLCAD.Conv.ToRAD(Rad)));
                            OrgLen = OrgLen / 2;

                            // The test is exact, so a circle is kept only when the cosine
                            // evaluates to exactly 1. Any other angle builds an ellipse.
                            if (OrgLen == CCir.R)
                            {
                                OrgTypeFlg = true;
                            }
                            else
                            {
                                Geometry.zDLAffine3D PutAffine = new Geometry.zDLAffine3D();

                                // PutAffine moves the new center to the origin. PutAffine2 holds
                                // the rotations that align the member axis, as in the fallback
                                // above.
                                PutAffine.Move(-PictPos.X, -PictPos.Y, -PictPos.Z);

                                Geometry.zDLAffine3D PutAffine2 = new Geometry.zDLAffine3D();
                                Geometry.zDL_3DPoint A = Geometry.zDL_3DPoint.Zero;

                                double RAD1 = Geometry.Geometry3D.Angle.Line(ref A, ref P2Vector, Geometry.Geometry3D.enm.ConvPlane.XY);
                                PutAffine2.RotateZ(-RAD1);
                                double RAD2 = Geometry.Geometry3D.Angle.PlaneXY_Z(ref A, ref P2Vector);
                                PutAffine2.RotateY(RAD2);
                                PutAffine2.RotateY(-90);

                                Geometry.zDL_3DPoint OUT2 = new zDL_3DPoint(OUT1);
                                // OUT2 is converted before the Add call, so it is the arc normal
                                // under PutAffine2's rotations only.
                                PutAffine2.ConvertDirect(ref OUT2);
                                PutAffine2.Add(ref PutAffine);

                                Geometry.zDL_3DPoint BB = Geometry.zDL_3DPoint.Zero;
                                double RAD3 = Geometry.Geometry3D.Angle.Line(ref BB, ref OUT2, Geometry.Geometry3D.enm.ConvPlane.XY);
                                PutAffine.RotateZ(-RAD3);
                                double RAD4 = Geometry.Geometry3D.Angle.PlaneXY_Z(ref BB, ref OUT2);
                                PutAffine.RotateY(RAD4);

                                // After PutAffine is rotated by OUT2's angles, it is inverted.
                                // Local (0, R, 0) then maps back to ARC1 and local (0, 0, OrgLen)
                                // to ARC2.
                                PutAffine.CreateInverseMatrix();
                                ARC1 = new Geometry.zDL_3DPoint(0, CCir.R, 0);
                                PutAffine.ConvertDirectInverse(ref ARC1);
                                ARC2 = new Geometry.zDL_3DPoint(0, 0, OrgLen);
                                PutAffine.ConvertDirectInverse(ref ARC2);
                            }

                            if (OrgTypeFlg == true)
                            {
                                // For a circle, the arc keeps radius R, runs CCW from PL1 to PL2
                                // about the normal OUT1, and is centered on the crossing point.
                                Geometry.Arc3D PACR = new Geometry.Arc3D();
                                //１点を追加
                                PACR.Pc = PictPos;
                                PACR.R = CCir.R;
                                //線上の２点順
                                PACR.Ps = PL1;
                                PACR.Pe = PL2;

                                PACR.Direction = Geometry.Arc2D.ArcEnums.ArcDirection.CCW;
                                PACR.Vector = OUT1;
                                // The entry's type and data are replaced together, so DataType
                                // matches the object stored in Data.
                                PInfo0.DataType = DocumentEnums.DataType.CIR;
                                PInfo0.Data = PACR;
                            }
                            else
                            {
                                // For an ellipse, SPos receives ARC1, built at distance R, and
                                // LPos receives ARC2, built at the stretched length OrgLen.
                                EllipseArc3D PACR = new EllipseArc3D();
                                //１点を追加
                                PACR.Pc = PictPos;
                                PACR.Ps = PL1;
                                PACR.Pe = PL2;
                                PACR.LPos = ARC2;
                                PACR.SPos = ARC1;

                                PACR.Direction = Geometry.Arc2D.ArcEnums.ArcDirection.CCW;
                                PACR.Vector = OUT1;
                                PInfo0.DataType = DocumentEnums.DataType.ARC;
                                PInfo0.Data = PACR;
                            }
                        }
                    }
                }
            }

            //補正計算終了
        }
        #endregion

        #region 鋼材フランジ角線情報を取得する　３Ⅾ線分
        /// <summary>
        /// 部材を作成するときの、フランジ情報をもとに角線情報を作成する！
        /// </summary>
        /// <param name="vobjMaterialParts">対象鋼材部材</param>
        /// <param name="vobjBzMaterial">対象鋼材の素材形状</param>
        /// <param name="rcolFlgU">上フランジ線情報</param>
        /// <param name="rcolFlgD">下フランジ線情報</param>
        static public void MakeMatHance_Line3D(ref zLNSFDLiner.Types.MaterialParts vobjMaterialParts, ref SteelFrame.BarModel.BarTypes.Material vobjBzMaterial,
            out List<Geometry.zDL_3DLine> rcolFlgU, out List<Geometry.zDL_3DLine> rcolFlgD, out zLNSFDLiner.Types.Plate robjWeb)
        {
            //治具を取得する
            zLNSFDLiner.Types.MaterialHance chkHance;
            // BuildPlateGeometry supplies chkHance, a second set of flange lines that is compared
            // with vobjMaterialParts.Hance, and the web plate returned through robjWeb.
            BuildPlateGeometry(ref vobjMaterialParts, ref vobjBzMaterial, out chkHance, out robjWeb);

            //素材とchkHance　MaterialPartsの差分を取得

            rcolFlgU = new List<zDL_3DLine>();
            // The upper outlines are built only when chkHance has upper flange lines.
            // vobjMaterialParts.Hance.FlgUL must then hold at least one entry and no more entries
            // than chkHance.FlgUL, because the connector loop reads both lists with the same i.
            if (chkHance.FlgUL.Count > 0)
            {
                // Each flange list becomes a closed loop: the first entry reversed, then the Ps
                // points chained forward, the last entry itself, then the Pe points chained
                // backward. With entries A and B that is A.Pe→A.Ps, A.Ps→B.Ps, B.Ps→B.Pe and
                // B.Pe→A.Pe, so n entries give 2n segments.
                rcolFlgU.Add(new Geometry.zDL_3DLine(ref vobjMaterialParts.Hance.FlgUL[0].Pe, ref vobjMaterialParts.Hance.FlgUL[0].Ps));
                //上フランジの線情報
                for (int i = 0; i < vobjMaterialParts.Hance.FlgUL.Count - 1; i++)
                {
                    rcolFlgU.Add(new Geometry.zDL_3DLine(ref vobjMaterialParts.Hance.FlgUL[i].Ps, ref vobjMaterialParts.Hance.FlgUL[i + 1].Ps));
                }
                rcolFlgU.Add(new Geometry.zDL_3DLine(vobjMaterialParts.Hance.FlgUL[vobjMaterialParts.Hance.FlgUL.Count - 1]));
                for (int i = vobjMaterialParts.Hance.FlgUL.Count - 1; i >= 1; i--)
                {
                    rcolFlgU.Add(new Geometry.zDL_3DLine(ref vobjMaterialParts.Hance.FlgUL[i].Pe, ref vobjMaterialParts.Hance.FlgUL[i - 1].Pe));
                }

                // chkHance's upper lines are closed into a loop in the same order, adding another
                // 2m segments for m entries.
                rcolFlgU.Add(new Geometry.zDL_3DLine(ref chkHance.FlgUL[0].Pe, ref chkHance.FlgUL[0].Ps));
                for (int i = 0; i < chkHance.FlgUL.Count - 1; i++)
                {
                    rcolFlgU.Add(new Geometry.zDL_3DLine(ref chkHance.FlgUL[i].Ps, ref chkHance.FlgUL[i + 1].Ps));
                }
                rcolFlgU.Add(new Geometry.zDL_3DLine(chkHance.FlgUL[chkHance.FlgUL.Count - 1]));
                for (int i = chkHance.FlgUL.Count - 1; i >= 1; i--)
                {
                    rcolFlgU.Add(new Geometry.zDL_3DLine(ref chkHance.FlgUL[i].Pe, ref chkHance.FlgUL[i - 1].Pe));
                }

                // Connectors join the matching Ps points and the matching Pe points of the two
                // outlines. With n entries in each, the list ends with 6n lines.
                for (int i = 0; i < vobjMaterialParts.Hance.FlgUL.Count; i++)
                {
                    rcolFlgU.Add(new Geometry.zDL_3DLine(ref vobjMaterialParts.Hance.FlgUL[i].Ps, ref chkHance.FlgUL[i].Ps));
                    rcolFlgU.Add(new Geometry.zDL_3DLine(ref vobjMaterialParts.Hance.FlgUL[i].Pe, ref chkHance.FlgUL[i].Pe));
                }
            }

            // The lower flange follows the same order with FlgDR. rcolFlgD stays empty when
            // chkHance.FlgDR is empty.
            rcolFlgD = new List<zDL_3DLine>();
            if (chkHance.FlgDR.Count > 0)
            {
                // The loop for the member's own lower flange lines is closed first, then the loop
                // for chkHance's lower lines.
                rcolFlgD.Add(new Geometry.zDL_3DLine(ref vobjMaterialParts.Hance.FlgDR[0].Pe, ref vobjMaterialParts.Hance.FlgDR[0].Ps));
                //下フランジの線情報
                for (int i = 0; i < vobjMaterialParts.Hance.FlgDR.Count - 1; i++)
                {
                    rcolFlgD.Add(new Geometry.zDL_3DLine(ref vobjMaterialParts.Hance.FlgDR[i].Ps, ref vobjMaterialParts.Hance.FlgDR[i + 1].Ps));
                }
                rcolFlgD.Add(new Geometry.zDL_3DLine(vobjMaterialParts.Hance.FlgDR[vobjMaterialParts.Hance.FlgDR.Count - 1]));
                for (int i = vobjMaterialParts.Hance.FlgDR.Count - 1; i >= 1; i--)
                {
                    rcolFlgD.Add(new Geometry.zDL_3DLine(ref vobjMaterialParts.Hance.FlgDR[i].Pe, ref vobjMaterialParts.Hance.FlgDR[i - 1].Pe));
                }

                rcolFlgD.Add(new Geometry.zDL_3DLine(ref chkHance.FlgDR[0].Pe, ref chkHance.FlgDR[0].Ps));
                for (int i = 0; i < chkHance.FlgDR.Count - 1; i++)
                {
                    rcolFlgD.Add(new Geometry.zDL_3DLine(ref chkHance.FlgDR[i].Ps, ref chkHance.FlgDR[i + 1].Ps));
                }
                rcolFlgD.Add(new Geometry.zDL_3DLine(chkHance.FlgDR[chkHance.FlgDR.Count - 1]));
                for (int i = chkHance.FlgDR.Count - 1; i >= 1; i--)
                {
                    rcolFlgD.Add(new Geometry.zDL_3DLine(ref chkHance.FlgDR[i].Pe, ref chkHance.FlgDR[i - 1].Pe));
                }

                // The lower connectors pair entries by the same index, so
                // vobjMaterialParts.Hance.FlgDR must not be longer than chkHance.FlgDR.
                for (int i = 0; i < vobjMaterialParts.Hance.FlgDR.Count; i++)
                {
                    rcolFlgD.Add(new Geometry.zDL_3DLine(ref vobjMaterialParts.Hance.FlgDR[i].Ps, ref chkHance.FlgDR[i].Ps));
                    rcolFlgD.Add(new Geometry.zDL_3DLine(ref vobjMaterialParts.Hance.FlgDR[i].Pe, ref chkHance.FlgDR[i].Pe));
                }
            }
        }

        #endregion
    }
}
