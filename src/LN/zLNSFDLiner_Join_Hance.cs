/*
 * Finds the flange lines of a haunched member that a cutting plane crosses, and returns a copy of
 * the member's coordinates with those lines swapped in. A tilted first part uses that part's own
 * coordinates, and a part with no haunch keeps the member's. Otherwise the plane is built from the
 * given position and vector, using the member's axis when the vector is zero. The upper list FlgUL
 * and the lower list FlgDR are each searched for the pair of consecutive lines whose centre line
 * the plane meets. The chosen pairs go into the frame lines, and whether the part is set
 * vertically or horizontally decides which frames receive them.
 */
using System;

using Geometry;


namespace LN
{
    /// <summary>
    /// LNハンス部材座標処理
    /// </summary>

    partial class zLNSFDLiner
    {
        /// <summary>
        /// [索引]指定断面位置の主材座標取得
        /// </summary>
        /// <param name="vobjMaterial">指定主材</param>
        /// <param name="vusrCut_PlanePos">断面位置</param>
        /// <param name="vusrCut_PlaneVector">断面勾配</param>
        /// <param name="robjCoord">主材座標</param>
        /// <remarks>指定の断面位置で交差するハンスの基準線を求める
        /// </remarks>
        public static void Get_CrossMaterialCoord(ref Types.Material vobjMaterial, ref zDL_3DPoint vusrCut_PlanePos, ref zDL_3DPoint vusrCut_PlaneVector, out Types.MaterialCoord robjCoord)
        {
            //初期化
            robjCoord = new Types.MaterialCoord(vobjMaterial.Coord);

            //斜め材がいた場合にどうにか
            //斜め材かどうかの確認
            Types.MaterialParts objParts = vobjMaterial.Parts[0];
            // Only the first part is checked. A non-zero SB_Tilt returns that part's coordinates,
            // and no haunch search runs.
            if (Geometry.zDLCAD.Comp.DEG(objParts.SB_Tilt, 0.0) == false)
            {
                robjCoord = new Types.MaterialCoord(objParts.Coord);
                return;
            }

            // Without haunch data, the copy of the member's own coordinates is the result.
            if (objParts.Hance == null) { return; }

            //上下判定
            zDL_3DPoint PosV = new zDL_3DPoint();
            // PosV is the unit direction from the member's core start to its end. It is the
            // reference for which way the haunch centre lines must run.
            Geometry.Geometry3D.Vector.LineUnit(ref robjCoord.Core.Ps, ref robjCoord.Core.Pe, ref PosV);

            // Vertical sets put the upper result in FrameLU/FrameRU and the lower in
            // FrameLD/FrameRD. Horizontal sets put them in FrameLD/FrameLU and FrameRD/FrameRU.
            // Any other set value keeps the vertical default.
            bool bolUp = true;
            switch (objParts.Set)
            {
                case Enums.MaterialSet.VerticalUpLeft:
                case Enums.MaterialSet.VerticalUpRight:
                case Enums.MaterialSet.VerticalDownLeft:
                case Enums.MaterialSet.VerticalDownRight:
                    bolUp = true;
                    break;
                case Enums.MaterialSet.HorizontalLeftUp:
                case Enums.MaterialSet.HorizontalLeftDown:
                case Enums.MaterialSet.HorizontalRightUp:
                case Enums.MaterialSet.HorizontalRightDown:
                    bolUp = false;
                    break;
            }

            //平面取得
            zDLPlane3D Plane = new zDLPlane3D();
            zDL_3DPoint usrPlaneVector = vusrCut_PlaneVector;
            // A zero cutting vector is replaced by the member's core line vector, so the plane is
            // then built from the member axis and the given position.
            if (zDL_3DPoint.Zero.Comp(ref usrPlaneVector) == true)
            {
                Geometry.Geometry3D.Vector.Line(ref robjCoord.Core.Ps, ref robjCoord.Core.Pe, ref usrPlaneVector);
            }
            Plane.CalcPlaneVector(ref usrPlaneVector, ref vusrCut_PlanePos);

            //////////////////////////////////////////////////
            //座標検索１(上筋)
            int intStart_Val = objParts.Hance.FlgUL.Count - 1;
            int MatchCount = 0;
            for (int i = 1; i < objParts.Hance.FlgUL.Count; i++)
            {
                //基準線作成
                zDL_3DLine[] objFrameLine = new zDL_3DLine[2];
                objFrameLine[0] = objParts.Hance.FlgUL[i - 1];
                objFrameLine[1] = objParts.Hance.FlgUL[i];

                //基準線番号線作成
                zDL_3DLine FrameLine_0 = new zDL_3DLine();
                // The centre line joins the midpoint of line i-1 to the midpoint of line i. Pairs
                // whose midpoints coincide have no direction and are skipped.
                Geometry.Geometry3D.MidPos.Line(ref objFrameLine[0].Ps, ref objFrameLine[0].Pe, ref FrameLine_0.Ps);
                Geometry.Geometry3D.MidPos.Line(ref objFrameLine[1].Ps, ref objFrameLine[1].Pe, ref FrameLine_0.Pe);
                if (zDL_3DPoint.Comp(ref FrameLine_0.Ps, ref FrameLine_0.Pe) == true) { continue; }

                //材＆基準線の角度
                zDL_3DPoint FrameVector = new zDL_3DPoint();
                Geometry.Geometry3D.Vector.LineUnit(ref FrameLine_0.Ps, ref FrameLine_0.Pe, ref FrameVector);

                // A centre line more than 90 degrees from PosV runs against the member and is
                // ignored. MatchCount counts only the pairs that pass this test.
                double dblWishAngle = Geometry.Geometry3D.Angle.Vector2(ref PosV, ref FrameVector);

                //取得角度が９０度を超えているなら次へ
                if (dblWishAngle > 90.0) { continue; }
                MatchCount += 1;

                double dblMatchPosition;
                zDL_3DPoint vusrCrossPoint = new zDL_3DPoint();
                // The plane's crossing with the centre line is measured along it with Dis.LineEx.
                // The branches below treat 0 as an exact hit, a negative value as a pair to pass
                // over, and a positive value as a candidate.
                Plane.CrossPlaneToLine(ref FrameLine_0, ref vusrCrossPoint, 0.001);
                dblMatchPosition = Geometry.Geometry3D.Dis.LineEx(ref vusrCrossPoint, ref FrameLine_0.Pe, ref FrameLine_0.Ps);


                //ズレが無いなら決定
                if (Geometry.zDLCAD.Comp.Dbl(dblMatchPosition, 0.0) == true)
                {
                    //終点側の勾配を確認する
                    if (i < objParts.Hance.FlgUL.Count - 1)
                    {
                        // On an exact hit with a following line, the two sides that meet there are
                        // compared by slope. Each side's deviation is |90 minus the angle between
                        // the plane vector and the normal through that side's lines|. The current
                        // pair is dropped when its deviation is clearly larger.
                        zDL_3DPoint PlaneVector = new zDL_3DPoint();
                        Plane.GetVector(ref PlaneVector);
                        zDL_3DPoint[] objVector = new zDL_3DPoint[2];
                        Geometry.Geometry3D.Vector.NormalLineUnit(ref objFrameLine[0].Ps, ref objFrameLine[0].Pe, ref objFrameLine[1].Ps, ref objVector[0]);

                        zDL_3DLine AfterLine = objParts.Hance.FlgUL[i + 1];
                        Geometry.Geometry3D.Vector.NormalLineUnit(ref objFrameLine[1].Ps, ref objFrameLine[1].Pe, ref AfterLine.Ps, ref objVector[1]);
                        double[] dblDeg = new double[2];
                        dblDeg[0] = Math.Abs(90.0 - Geometry.Geometry3D.Angle.Vector2(ref PlaneVector, ref objVector[0]));
                        dblDeg[1] = Math.Abs(90.0 - Geometry.Geometry3D.Angle.Vector2(ref PlaneVector, ref objVector[1]));
                        if (Geometry.zDLCAD.Comp.DEG(dblDeg[0], dblDeg[1]) == false && dblDeg[0] > dblDeg[1]) { continue; }
                        else if (Geometry.zDLCAD.Comp.DEG(dblDeg[0], dblDeg[1]) == true)
                        {
                            //さらに精査
                            double[] dblVecDeg = new double[2];
                            // When the deviations are equal, each side's sum of angles between
                            // PosV and its two edge vectors decides. The current pair is dropped
                            // only when its sum is clearly larger, so a tie keeps it.
                            zDL_3DPoint Vec0 = new zDL_3DPoint();
                            zDL_3DPoint Vec1 = new zDL_3DPoint();

                            Geometry.Geometry3D.Vector.Line(ref objFrameLine[0].Ps, ref objFrameLine[1].Ps, ref Vec0);
                            dblVecDeg[0] += Geometry.Geometry3D.Angle.Vector2(ref PosV, ref Vec0);
                            Geometry.Geometry3D.Vector.Line(ref objFrameLine[0].Pe, ref objFrameLine[1].Pe, ref Vec1);
                            dblVecDeg[0] += Geometry.Geometry3D.Angle.Vector2(ref PosV, ref Vec1);

                            zDL_3DLine Vec2C = objParts.Hance.FlgUL[i + 1];
                            zDL_3DPoint Vec2 = new zDL_3DPoint();
                            zDL_3DPoint Vec3 = new zDL_3DPoint();

                            Geometry.Geometry3D.Vector.Line(ref objFrameLine[1].Ps, ref Vec2C.Ps, ref Vec2);
                            dblVecDeg[1] += Geometry.Geometry3D.Angle.Vector2(ref PosV, ref Vec2);
                            Geometry.Geometry3D.Vector.Line(ref objFrameLine[1].Pe, ref Vec2C.Pe, ref Vec3);
                            dblVecDeg[1] += Geometry.Geometry3D.Angle.Vector2(ref PosV, ref Vec3);

                            if (Geometry.zDLCAD.Comp.DEG(dblVecDeg[0], dblVecDeg[1]) == false && dblVecDeg[0] > dblVecDeg[1]) { continue; }
                        }
                    }
                    intStart_Val = i;
                    break;
                }
                else if (dblMatchPosition < 0.0)
                {
                    continue;
                }
                else
                {
                    // The first forward pair with a positive position is taken outright. Later
                    // pairs are taken only while the position does not clearly exceed the centre
                    // line length: with a length of 100, a position of 120 moves on, while 80 or
                    // 100.0 is accepted.
                    if (MatchCount > 1)
                    {
                        //終端でも合格ならで保存OK
                        double FrameLength = Geometry.Geometry3D.Dis.Line(ref FrameLine_0.Ps, ref FrameLine_0.Pe);
                        if (Geometry.zDLCAD.Comp.Dbl(dblMatchPosition, FrameLength) == false && dblMatchPosition > FrameLength) { continue; }
                    }
                    //ほぼほぼで決定
                    intStart_Val = i;
                    break;
                }
            }
            if (bolUp == true)
            {
                // The Ps points of the two chosen lines form one frame edge, and their Pe points
                // form the other.
                robjCoord.FrameLU.Ps = objParts.Hance.FlgUL[intStart_Val - 1].Ps;
                robjCoord.FrameLU.Pe = objParts.Hance.FlgUL[intStart_Val].Ps;

                robjCoord.FrameRU.Ps = objParts.Hance.FlgUL[intStart_Val - 1].Pe;
                robjCoord.FrameRU.Pe = objParts.Hance.FlgUL[intStart_Val].Pe;
            }
            else
            {
                robjCoord.FrameLD.Ps = objParts.Hance.FlgUL[intStart_Val - 1].Ps;
                robjCoord.FrameLD.Pe = objParts.Hance.FlgUL[intStart_Val].Ps;

                robjCoord.FrameLU.Ps = objParts.Hance.FlgUL[intStart_Val - 1].Pe;
                robjCoord.FrameLU.Pe = objParts.Hance.FlgUL[intStart_Val].Pe;
            }
            //////////////////////////////////////////////////
            //座標検索２(下筋)
            int intEnd_Val = objParts.Hance.FlgDR.Count - 1;
            MatchCount = 0;
            for (int i = 1; i < objParts.Hance.FlgDR.Count; i++)
            {
                //基準線作成
                zDL_3DLine[] objFrameLine = new zDL_3DLine[2];
                objFrameLine[0] = objParts.Hance.FlgDR[i - 1];
                objFrameLine[1] = objParts.Hance.FlgDR[i];

                //基準線番号線作成
                zDL_3DLine FrameLine_0 = new zDL_3DLine();
                Geometry.Geometry3D.MidPos.Line(ref objFrameLine[0].Ps, ref objFrameLine[0].Pe, ref FrameLine_0.Ps);
                Geometry.Geometry3D.MidPos.Line(ref objFrameLine[1].Ps, ref objFrameLine[1].Pe, ref FrameLine_0.Pe);

                if (zDL_3DPoint.Comp(ref FrameLine_0.Ps, ref FrameLine_0.Pe) == true) { continue; }

                //材＆基準線の角度
                zDL_3DPoint FrameVector = new zDL_3DPoint();
                Geometry.Geometry3D.Vector.LineUnit(ref FrameLine_0.Ps, ref FrameLine_0.Pe, ref FrameVector);

                double dblWishAngle = Geometry.Geometry3D.Angle.Vector2(ref PosV, ref FrameVector);

                //取得角度が９０度を超えているなら次へ
                if (dblWishAngle > 90.0) { continue; }
                MatchCount += 1;

                double dblMatchPosition;
                zDL_3DPoint vusrCrossPoint = new zDL_3DPoint();
                Plane.CrossPlaneToLine(ref FrameLine_0, ref vusrCrossPoint, 0.001);
                dblMatchPosition = Geometry.Geometry3D.Dis.LineEx(ref vusrCrossPoint, ref FrameLine_0.Pe, ref FrameLine_0.Ps);

                //ズレが無いなら決定
                if (Geometry.zDLCAD.Comp.Dbl(dblMatchPosition, 0.0) == true)
                {
                    //終点側の勾配を確認する
                    if (i < objParts.Hance.FlgDR.Count - 1)
                    {
                        zDL_3DPoint PlaneVector = new zDL_3DPoint();
                        Plane.GetVector(ref PlaneVector);
                        zDL_3DPoint[] objVector = new zDL_3DPoint[2];
                        Geometry.Geometry3D.Vector.NormalLineUnit(ref objFrameLine[0].Ps, ref objFrameLine[0].Pe, ref objFrameLine[1].Ps, ref objVector[0]);

                        zDL_3DLine AfterLine = objParts.Hance.FlgDR[i + 1];
                        Geometry.Geometry3D.Vector.NormalLineUnit(ref objFrameLine[1].Ps, ref objFrameLine[1].Pe, ref AfterLine.Ps, ref objVector[1]);
                        double[] dblDeg = new double[2];
                        dblDeg[0] = Math.Abs(90.0 - Geometry.Geometry3D.Angle.Vector2(ref PlaneVector, ref objVector[0]));
                        dblDeg[1] = Math.Abs(90.0 - Geometry.Geometry3D.Angle.Vector2(ref PlaneVector, ref objVector[1]));
                        if (Geometry.zDLCAD.Comp.DEG(dblDeg[0], dblDeg[1]) == false && dblDeg[0] > dblDeg[1]) { continue; }
                        else if (Geometry.zDLCAD.Comp.DEG(dblDeg[0], dblDeg[1]) == true)
                        {
                            //さらに精査
                            double[] dblVecDeg = new double[2];
                            zDL_3DPoint Vec0 = new zDL_3DPoint();
                            zDL_3DPoint Vec1 = new zDL_3DPoint();

                            Geometry.Geometry3D.Vector.Line(ref objFrameLine[0].Ps, ref objFrameLine[1].Ps, ref Vec0);
                            dblVecDeg[0] += Geometry.Geometry3D.Angle.Vector2(ref PosV, ref Vec0);
                            Geometry.Geometry3D.Vector.Line(ref objFrameLine[0].Pe, ref objFrameLine[1].Pe, ref Vec1);
                            dblVecDeg[0] += Geometry.Geometry3D.Angle.Vector2(ref PosV, ref Vec1);

                            zDL_3DLine Vec2C = objParts.Hance.FlgDR[i + 1];
                            zDL_3DPoint Vec2 = new zDL_3DPoint();
                            zDL_3DPoint Vec3 = new zDL_3DPoint();

                            Geometry.Geometry3D.Vector.Line(ref objFrameLine[1].Ps, ref Vec2C.Ps, ref Vec2);
                            dblVecDeg[1] += Geometry.Geometry3D.Angle.Vector2(ref PosV, ref Vec2);
                            Geometry.Geometry3D.Vector.Line(ref objFrameLine[1].Pe, ref Vec2C.Pe, ref Vec3);
                            dblVecDeg[1] += Geometry.Geometry3D.Angle.Vector2(ref PosV, ref Vec3);

                            if (Geometry.zDLCAD.Comp.DEG(dblVecDeg[0], dblVecDeg[1]) == false && dblVecDeg[0] > dblVecDeg[1]) { continue; }
                        }
                    }
                    intEnd_Val = i;
                    break;
                }
                else if (dblMatchPosition < 0.0)
                {
                    continue;
                }
                else
                {
                    if (MatchCount > 1)
                    {
                        //終端でも合格ならで保存OK
                        double FrameLength = Geometry.Geometry3D.Dis.Line(ref FrameLine_0.Ps, ref FrameLine_0.Pe);
                        if (Geometry.zDLCAD.Comp.Dbl(dblMatchPosition, FrameLength) == false && dblMatchPosition > FrameLength) { continue; }
                    }
                    //ほぼほぼで決定
                    intEnd_Val = i;
                    break;
                }
            }

            // Frames not written by this step keep the values copied from the member or written by
            // the upper search.
            if (bolUp == true)
            {
                robjCoord.FrameLD.Ps = objParts.Hance.FlgDR[intEnd_Val - 1].Ps;
                robjCoord.FrameLD.Pe = objParts.Hance.FlgDR[intEnd_Val].Ps;

                robjCoord.FrameRD.Ps = objParts.Hance.FlgDR[intEnd_Val - 1].Pe;
                robjCoord.FrameRD.Pe = objParts.Hance.FlgDR[intEnd_Val].Pe;
            }
            else
            {
                robjCoord.FrameRD.Ps = objParts.Hance.FlgDR[intEnd_Val - 1].Ps;
                robjCoord.FrameRD.Pe = objParts.Hance.FlgDR[intEnd_Val].Ps;

                robjCoord.FrameRU.Ps = objParts.Hance.FlgDR[intEnd_Val - 1].Pe;
                robjCoord.FrameRU.Pe = objParts.Hance.FlgDR[intEnd_Val].Pe;
            }
        }
    }
}
