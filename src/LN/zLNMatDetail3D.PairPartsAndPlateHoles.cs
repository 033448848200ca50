/*
 * Builds 3D line, arc and point geometry for steel plate parts: web edge lines, fit-mark lines,
 * the part strips a joint splits a member into, pipe outlines, and hole outlines on a plate's
 * front and back faces. Plate geometry is made in the plate's local frame. The X and Y values come
 * from the plate data and Z is set to the front or back thickness from GetPlateBasisThick. The
 * result is then moved into model space through the inverse of the plate part's affine matrix.
 * GetCoordPairParts trims the member's four edge lines at cut planes, splits them into part
 * coordinates for the joint kind, and then trims those parts again. MakePlateHoleNo3D merges the
 * per-hole groups made by MakePlateHoleNo3D_List.
 */
using System.Collections.Generic;
using Geometry;
using enmPair = SteelFrame.BarModel.BarEnums.Pair;
using enmDataType = SteelFrame.DrawingDocument.DocumentEnums.DataType;

namespace LN
{
    public static partial class zLNMatDetail3D
    {
        /// <summary>
        /// ウェブ鋼板の端面へり見線３Ｄ生成
        /// </summary>
        public static void MakeMatEdgeWeb3D(zLNSFDLiner.Types.MaterialEdge vobjMaterialEdge, zLNSFDLiner vobjSFDLiner, SteelMaster vobjBzMst, out zDL_3DLine robjFrameLU, out zDL_3DLine robjFrameRU, out zDL_3DLine robjFrameLD, out zDL_3DLine robjFrameRD)
        {
            SteelMaster.Models.Parts objParts;

            // When the master has no parts record for the edge's MstID, all four out lines get new
            // empty lines instead of being left unassigned, and nothing else is built.
            if (!vobjBzMst.GetData_Parts(vobjMaterialEdge.MstID, out objParts))
            {
                robjFrameLU = new zDL_3DLine();
                robjFrameRU = new zDL_3DLine();
                robjFrameLD = new zDL_3DLine();
                robjFrameRD = new zDL_3DLine();
                return;
            }


            //ウェブ端面へり見線作成
            zLNSFDLiner.Types.MaterialParts objMatPrts = new zLNSFDLiner.Types.MaterialParts();
            // The set and coordinate kind are fixed to VerticalDownRight and Straight for every
            // web edge; only the coordinate comes from the edge itself.
            objMatPrts.Set = zLNSFDLiner.Enums.MaterialSet.VerticalDownRight;
            objMatPrts.CoordKind = zLNSFDLiner.Enums.MaterialCoordKind.Straight;
            objMatPrts.Coord = vobjMaterialEdge.Coord;

            // The four frame lines come back from BuildPartLines, built from this part description
            // and the master parts' material data.
            BuildPartLines(ref objMatPrts, ref objParts.BzMatInfo.Material, out robjFrameLU, out robjFrameRU, out robjFrameLD, out robjFrameRD);

        }

        /// <summary>
        /// Makes the front-face and back-face 3D lines for a plate part's fit mark. Both outputs
        /// stay null when the part has no fit mark, so callers must check for null before use.
        /// </summary>
        public static void MakePlateNoFitMark3D(zLNSFDLiner.Types.Plate vobjPlate, int vintPlateNo, out zDL_3DLine robjFLine, out zDL_3DLine robjBLine)
        {

            // Nulls are set first so that the early return below leaves both outputs defined.
            robjFLine = null;
            robjBLine = null;

            // vintPlateNo indexes the plate's Parts directly; an index out of range throws before
            // anything is built.
            zLNSFDLiner.Types.PlateParts objPlrPrts = vobjPlate.Parts[vintPlateNo];

            //回しマークの存在チェック
            if (objPlrPrts.FitMark == null)
            { return; }

            zDLAffine3D objAffine; ;
            // The affine matrix belongs to this plate part; its inverse is created once here,
            // before either line is transformed.
            objPlrPrts.Get_Affine3D(out objAffine);
            objAffine.CreateInverseMatrix();



            //【回し合いマーク点】の表面と裏面の座標取得
            //《表面》
            double dblWorkFront, dblWorkBack;
            // dblWorkFront and dblWorkBack are the local Z values of the plate's front and back
            // faces; both fit-mark lines reuse the mark's X and Y with one of these Z values.
            GetPlateBasisThick(ref vobjPlate, out dblWorkFront, out dblWorkBack);

            // The front line is first built in local coordinates: the fit mark's start and end X
            // and Y, with both ends at the front-face Z.
            robjFLine = new zDL_3DLine();

            robjFLine.Ps.X = objPlrPrts.FitMark.Ps.X;
            robjFLine.Ps.Y = objPlrPrts.FitMark.Ps.Y;
            robjFLine.Ps.Z = dblWorkFront;
            robjFLine.Pe.X = objPlrPrts.FitMark.Pe.X;
            robjFLine.Pe.Y = objPlrPrts.FitMark.Pe.Y;
            robjFLine.Pe.Z = dblWorkFront;


            //《裏面》***************************************************

            //Back面は、Front面を（同論理で）ひっくり返した位置となる。なので
            //Front面座標をアフィン変換の座標無しで求め、改めて
            //Back面の座標をアフィン変換で求めるという方法をとる。

            robjBLine = new zDL_3DLine(ref robjFLine);
            // The back line was copied from the front line just before this call, while the front
            // line was still in local coordinates. Transforming the front line only after that
            // copy keeps the copy local, so its Z can still be swapped.
            robjFLine.Transform_Affine3DInverse(ref objAffine);

            //z座標をWEBの裏面に置き換えし、アフィン変換無し座標を求める
            robjBLine.Ps.Z = dblWorkBack;
            // Both ends are moved to the back face, so the back line sits straight behind the
            // front line in the plate's local frame before it too is transformed.
            robjBLine.Pe.Z = dblWorkBack;

            //'アフィン変換
            robjBLine.Transform_Affine3DInverse(ref objAffine);
        }


        /// <summary>
        /// 指定ｼﾞｮｲﾝﾄの継手形状による座標作成
        /// Main,Subの順で座標を作る。Sub２側は、主桁
        /// Subの１，３で見ると、相対するMainの２，４側
        /// </summary>
        public static void GetCoordPairParts(ref zLNSFDLiner.Types.MaterialCoord vobjMainCoord, enmPair venmPair, zLNSFDLiner.Enums.MaterialSet venmSet, double vdblWH, double vdblFH, out List<zLNSFDLiner.Enums.MaterialSet> rcolPartsSet, out List<zLNSFDLiner.Types.MaterialCoord> rcolPartsCoord)
        {

            // Both lists are filled in step: entry i of rcolPartsSet is the set for entry i of
            // rcolPartsCoord.
            rcolPartsSet = new List<zLNSFDLiner.Enums.MaterialSet>();
            rcolPartsCoord = new List<zLNSFDLiner.Types.MaterialCoord>();

            //****************************************************
            //継手形状が、無しの場合
            //****************************************************
            if (venmPair == enmPair.None)
            {
                // With no joint there is one entry: the given set and the given coordinate, with
                // no cutting or splitting.
                rcolPartsSet.Add(venmSet);
                rcolPartsCoord.Add(vobjMainCoord);
                return;
            }

            //はいり勾配が付いている場合の行う（ウェブ、フランジ共通）
            zDL_3DPoint p0 = default(zDL_3DPoint);
            // p0 is scratch space for the later plane intersections; its value is read only when
            // an intersection reports success.
            bool blnStartCut;
            bool blnEndCut;

            // CheckStraightEndCut reports whether the start and/or end needs cutting and returns
            // the point used to build each cut plane.
            zDL_3DPoint objPlane0 = CheckStraightEndCut(ref vobjMainCoord, out blnStartCut, out blnEndCut);
            // Working copies of the four edge lines take the cut end points, while the input's own
            // edge lines stay as the lines being intersected.
            zDL_3DLine objFrameLU = new zDL_3DLine(ref vobjMainCoord.FrameLU);
            zDL_3DLine objFrameRU = new zDL_3DLine(ref vobjMainCoord.FrameRU);
            zDL_3DLine objFrameLD = new zDL_3DLine(ref vobjMainCoord.FrameLD);
            zDL_3DLine objFrameRD = new zDL_3DLine(ref vobjMainCoord.FrameRD);


            //***************************************************
            //始端カット
            //***************************************************
            if (blnStartCut)
            {
                // The start cut plane comes from objPlane0 and the start of the input's Center
                // line. Each of the four input edge lines is crossed with it, with tolerance
                // 0.001, and the crossing point is written into the start of the matching working
                // copy.
                zDLPlane3D objPlane3D = new zDLPlane3D();

                //切断面ベクトルの計算
                objPlane3D.CalcPlaneVector(ref objPlane0, ref vobjMainCoord.Center.Ps);

                //切断面とＬＵ縁線との交点座標計算
                objPlane3D.CrossPlaneToLine(ref vobjMainCoord.FrameLU, ref objFrameLU.Ps, 0.001);


                //切断面とＲＵ縁線との交点座標計算
                objPlane3D.CrossPlaneToLine(ref vobjMainCoord.FrameRU, ref objFrameRU.Ps, 0.001);


                //切断面とＬＤ縁線との交点座標計算
                objPlane3D.CrossPlaneToLine(ref vobjMainCoord.FrameLD, ref objFrameLD.Ps, 0.001);


                //切断面とＲＤ縁線との交点座標計算
                objPlane3D.CrossPlaneToLine(ref vobjMainCoord.FrameRD, ref objFrameRD.Ps, 0.001);

            }



            //***************************************************
            //終端カット
            //***************************************************
            if (blnEndCut)
            {
                // Same as the start cut, but the plane uses the end of the Center line and the
                // crossing points replace the ends of the working copies.
                zDLPlane3D objPlane3D = new zDLPlane3D();

                //切断面ベクトルの計算
                objPlane3D.CalcPlaneVector(ref objPlane0, ref vobjMainCoord.Center.Pe);


                //切断面とＬＵ縁線との交点座標計算
                objPlane3D.CrossPlaneToLine(ref vobjMainCoord.FrameLU, ref objFrameLU.Pe, 0.001);


                //切断面とＲＵ縁線との交点座標計算
                objPlane3D.CrossPlaneToLine(ref vobjMainCoord.FrameRU, ref objFrameRU.Pe, 0.001);


                //切断面とＬＤ縁線との交点座標計算
                objPlane3D.CrossPlaneToLine(ref vobjMainCoord.FrameLD, ref objFrameLD.Pe, 0.001);


                //切断面とＲＤ縁線との交点座標計算
                objPlane3D.CrossPlaneToLine(ref vobjMainCoord.FrameRD, ref objFrameRD.Pe, 0.001);


            }


            //板要素が、フランジの場合
            if (venmSet == zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft || venmSet == zLNSFDLiner.Enums.MaterialSet.VerticalDownRight || venmSet == zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft || venmSet == zLNSFDLiner.Enums.MaterialSet.VerticalUpRight)
            {



                //****************************************************
                //片継ぎ手
                //****************************************************
                if (venmPair != enmPair.Twin)
                {
                    // The four Vertical sets take this flange branch; every other set takes the
                    // web branch. First flange part: OneSeSakiYori, or OneSeBySet with a Left set,
                    // gives VDR_SE, and anything else gives VDR_FU. For example, OneSeSakiYori
                    // gives VDR_SE then VDR_FU, and OneSeWenBen gives VDR_FU then VDR_SE.
                    if (venmPair == enmPair.OneSeSakiYori || (venmPair == enmPair.OneSeBySet && (venmSet == zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft || venmSet == zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft)))
                    {
                        //Main側の板座標
                        rcolPartsSet.Add(zLNSFDLiner.Enums.MaterialSet.VDR_SE);
                    }
                    else
                    {
                        rcolPartsSet.Add(zLNSFDLiner.Enums.MaterialSet.VDR_FU);
                    }

                    // The first single-sided flange part keeps the RU and RD edges. Its LU and LD
                    // edges are placed on the lines from RU toward LU and from RD toward LD using
                    // vdblFH, at both the start and the end.
                    zLNSFDLiner.Types.MaterialCoord objParts = new zLNSFDLiner.Types.MaterialCoord();
                    Geometry3D.Move.PointOnLineH(vdblFH, ref objFrameRU.Ps, ref objFrameLU.Ps, ref objParts.FrameLU.Ps);
                    Geometry3D.Move.PointOnLineH(vdblFH, ref objFrameRD.Ps, ref objFrameLD.Ps, ref objParts.FrameLD.Ps);
                    objParts.FrameRU.Ps = objFrameRU.Ps;
                    objParts.FrameRD.Ps = objFrameRD.Ps;
                    Geometry3D.Move.PointOnLineH(vdblFH, ref objFrameRU.Pe, ref objFrameLU.Pe, ref objParts.FrameLU.Pe);
                    Geometry3D.Move.PointOnLineH(vdblFH, ref objFrameRD.Pe, ref objFrameLD.Pe, ref objParts.FrameLD.Pe);
                    objParts.FrameRU.Pe = objFrameRU.Pe;
                    objParts.FrameRD.Pe = objFrameRD.Pe;

                    // The core line joins the midpoints of one edge pair. It uses the right pair
                    // when the set just added equals VerticalUpLeft, and the left pair otherwise.
                    if (rcolPartsSet[rcolPartsSet.Count - 1] == zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft)
                    {
                        Geometry3D.MidPos.Line(ref objParts.FrameRU.Ps, ref objParts.FrameRD.Ps, ref objParts.Core.Ps);
                        Geometry3D.MidPos.Line(ref objParts.FrameRU.Pe, ref objParts.FrameRD.Pe, ref objParts.Core.Pe);
                    }
                    else
                    {
                        Geometry3D.MidPos.Line(ref objParts.FrameLU.Ps, ref objParts.FrameLD.Ps, ref objParts.Core.Ps);
                        Geometry3D.MidPos.Line(ref objParts.FrameLU.Pe, ref objParts.FrameLD.Pe, ref objParts.Core.Pe);
                    }
                    rcolPartsCoord.Add(objParts);


                    // The second flange part is chosen with OneSeWenBen where the first used
                    // OneSeSakiYori. With OneSeBySet and a Left set, both parts get VDR_SE.
                    if (venmPair == enmPair.OneSeWenBen || (venmPair == enmPair.OneSeBySet && (venmSet == zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft || venmSet == zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft)))
                    {
                        //Main側の板座標
                        rcolPartsSet.Add(zLNSFDLiner.Enums.MaterialSet.VDR_SE);
                    }
                    else
                    {
                        rcolPartsSet.Add(zLNSFDLiner.Enums.MaterialSet.VDR_FU);
                    }

                    // The second single-sided flange part mirrors the first: it keeps the LU and
                    // LD edges and places RU and RD on the lines from the left edges toward the
                    // right edges using vdblFH.
                    objParts = new zLNSFDLiner.Types.MaterialCoord();
                    objParts.FrameLU.Ps = objFrameLU.Ps;
                    objParts.FrameLD.Ps = objFrameLD.Ps;
                    Geometry3D.Move.PointOnLineH(vdblFH, ref objFrameLU.Ps, ref objFrameRU.Ps, ref objParts.FrameRU.Ps);
                    Geometry3D.Move.PointOnLineH(vdblFH, ref objFrameLD.Ps, ref objFrameRD.Ps, ref objParts.FrameRD.Ps);
                    objParts.FrameLU.Pe = objFrameLU.Pe;
                    objParts.FrameLD.Pe = objFrameLD.Pe;
                    Geometry3D.Move.PointOnLineH(vdblFH, ref objFrameLU.Pe, ref objFrameRU.Pe, ref objParts.FrameRU.Pe);
                    Geometry3D.Move.PointOnLineH(vdblFH, ref objFrameLD.Pe, ref objFrameRD.Pe, ref objParts.FrameRD.Pe);
                    if (rcolPartsSet[rcolPartsSet.Count - 1] == zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft)
                    {
                        Geometry3D.MidPos.Line(ref objParts.FrameRU.Ps, ref objParts.FrameRD.Ps, ref objParts.Core.Ps);
                        Geometry3D.MidPos.Line(ref objParts.FrameRU.Pe, ref objParts.FrameRD.Pe, ref objParts.Core.Pe);
                    }
                    else
                    {
                        Geometry3D.MidPos.Line(ref objParts.FrameLU.Ps, ref objParts.FrameLD.Ps, ref objParts.Core.Ps);
                        Geometry3D.MidPos.Line(ref objParts.FrameLU.Pe, ref objParts.FrameLD.Pe, ref objParts.Core.Pe);
                    }
                    rcolPartsCoord.Add(objParts);
                    //****************************************************
                    //両面継ぎ手
                    //****************************************************
                }
                else
                {
                    // A twin flange joint makes a VDL_PT part and then a VDR_SE part, each placed
                    // using vdblWH rather than vdblFH. The first keeps the upper edges and places
                    // its lower edges on the lines from the upper edges toward the lower edges.
                    rcolPartsSet.Add(zLNSFDLiner.Enums.MaterialSet.VDL_PT);

                    zLNSFDLiner.Types.MaterialCoord objParts = new zLNSFDLiner.Types.MaterialCoord();
                    objParts.FrameLU.Ps = objFrameLU.Ps;
                    Geometry3D.Move.PointOnLineH(vdblWH, ref objFrameLU.Ps, ref objFrameLD.Ps, ref objParts.FrameLD.Ps);
                    objParts.FrameRU.Ps = objFrameRU.Ps;
                    Geometry3D.Move.PointOnLineH(vdblWH, ref objFrameRU.Ps, ref objFrameRD.Ps, ref objParts.FrameRD.Ps);
                    objParts.FrameLU.Pe = objFrameLU.Pe;
                    Geometry3D.Move.PointOnLineH(vdblWH, ref objFrameLU.Pe, ref objFrameLD.Pe, ref objParts.FrameLD.Pe);
                    objParts.FrameRU.Pe = objFrameRU.Pe;
                    Geometry3D.Move.PointOnLineH(vdblWH, ref objFrameRU.Pe, ref objFrameRD.Pe, ref objParts.FrameRD.Pe);
                    // In both twin flange parts, the core line joins the midpoints of the RU and
                    // RD edges at each end.
                    Geometry3D.MidPos.Line(ref objParts.FrameRU.Ps, ref objParts.FrameRD.Ps, ref objParts.Core.Ps);
                    Geometry3D.MidPos.Line(ref objParts.FrameRU.Pe, ref objParts.FrameRD.Pe, ref objParts.Core.Pe);
                    rcolPartsCoord.Add(objParts);

                    // The second twin flange part keeps the lower edges and places its upper edges
                    // on the lines from the lower edges toward the upper edges using vdblWH.
                    rcolPartsSet.Add(zLNSFDLiner.Enums.MaterialSet.VDR_SE);

                    objParts = new zLNSFDLiner.Types.MaterialCoord();
                    Geometry3D.Move.PointOnLineH(vdblWH, ref objFrameLD.Ps, ref objFrameLU.Ps, ref objParts.FrameLU.Ps);
                    objParts.FrameLD.Ps = objFrameLD.Ps;
                    Geometry3D.Move.PointOnLineH(vdblWH, ref objFrameRD.Ps, ref objFrameRU.Ps, ref objParts.FrameRU.Ps);
                    objParts.FrameRD.Ps = objFrameRD.Ps;
                    Geometry3D.Move.PointOnLineH(vdblWH, ref objFrameLD.Pe, ref objFrameLU.Pe, ref objParts.FrameLU.Pe);
                    objParts.FrameLD.Pe = objFrameLD.Pe;
                    Geometry3D.Move.PointOnLineH(vdblWH, ref objFrameRD.Pe, ref objFrameRU.Pe, ref objParts.FrameRU.Pe);
                    objParts.FrameRD.Pe = objFrameRD.Pe;
                    Geometry3D.MidPos.Line(ref objParts.FrameRU.Ps, ref objParts.FrameRD.Ps, ref objParts.Core.Ps);
                    Geometry3D.MidPos.Line(ref objParts.FrameRU.Pe, ref objParts.FrameRD.Pe, ref objParts.Core.Pe);

                    rcolPartsCoord.Add(objParts);
                }

                //板要素が、ウェブの場合
            }
            else
            {


                //****************************************************
                //片継ぎ手
                //****************************************************
                if (venmPair != enmPair.Twin)
                {
                    // For webs the pair test order is the reverse of the flange branch:
                    // OneSeWenBen, or OneSeBySet with HorizontalRightUp or HorizontalLeftUp, makes
                    // the first part HLU_SE, and anything else makes it HLU_FU.
                    if (venmPair == enmPair.OneSeWenBen || (venmPair == enmPair.OneSeBySet && (venmSet == zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp || venmSet == zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp)))
                    {
                        //Main側の板座標
                        rcolPartsSet.Add(zLNSFDLiner.Enums.MaterialSet.HLU_SE);
                    }
                    else
                    {
                        //SUB側の板座標
                        rcolPartsSet.Add(zLNSFDLiner.Enums.MaterialSet.HLU_FU);
                    }

                    // The first single-sided web part keeps the upper edges and places LD and RD
                    // on the lines from LU toward LD and from RU toward RD using vdblFH.
                    zLNSFDLiner.Types.MaterialCoord objParts = new zLNSFDLiner.Types.MaterialCoord();
                    objParts.FrameLU.Ps = objFrameLU.Ps;
                    Geometry3D.Move.PointOnLineH(vdblFH, ref objFrameLU.Ps, ref objFrameLD.Ps, ref objParts.FrameLD.Ps);
                    objParts.FrameRU.Ps = objFrameRU.Ps;
                    Geometry3D.Move.PointOnLineH(vdblFH, ref objFrameRU.Ps, ref objFrameRD.Ps, ref objParts.FrameRD.Ps);
                    objParts.FrameLU.Pe = objFrameLU.Pe;
                    Geometry3D.Move.PointOnLineH(vdblFH, ref objFrameLU.Pe, ref objFrameLD.Pe, ref objParts.FrameLD.Pe);
                    objParts.FrameRU.Pe = objFrameRU.Pe;
                    Geometry3D.Move.PointOnLineH(vdblFH, ref objFrameRU.Pe, ref objFrameRD.Pe, ref objParts.FrameRD.Pe);

                    // The core line joins the midpoints of the lower pair when the set just added
                    // equals HorizontalLeftUp, and of the upper pair otherwise.
                    if (rcolPartsSet[rcolPartsSet.Count - 1] == zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp)
                    {
                        Geometry3D.MidPos.Line(ref objParts.FrameLD.Ps, ref objParts.FrameRD.Ps, ref objParts.Core.Ps);
                        Geometry3D.MidPos.Line(ref objParts.FrameLD.Pe, ref objParts.FrameRD.Pe, ref objParts.Core.Pe);
                    }
                    else
                    {
                        Geometry3D.MidPos.Line(ref objParts.FrameLU.Ps, ref objParts.FrameRU.Ps, ref objParts.Core.Ps);
                        Geometry3D.MidPos.Line(ref objParts.FrameLU.Pe, ref objParts.FrameRU.Pe, ref objParts.Core.Pe);
                    }

                    rcolPartsCoord.Add(objParts);



                    // The second web part uses OneSeSakiYori in this test, so OneSeWenBen yields
                    // HLU_SE then HLU_FU. OneSeBySet with one of the two Horizontal sets yields
                    // HLU_SE twice.
                    if (venmPair == enmPair.OneSeSakiYori || (venmPair == enmPair.OneSeBySet && (venmSet == zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp || venmSet == zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp)))
                    {
                        //Main側の板座標
                        rcolPartsSet.Add(zLNSFDLiner.Enums.MaterialSet.HLU_SE);
                    }
                    else
                    {
                        //SUB側の板座標
                        rcolPartsSet.Add(zLNSFDLiner.Enums.MaterialSet.HLU_FU);
                    }

                    // The second single-sided web part keeps the lower edges and places LU and RU
                    // on the lines from the lower edges toward the upper edges using vdblFH.
                    objParts = new zLNSFDLiner.Types.MaterialCoord();
                    Geometry3D.Move.PointOnLineH(vdblFH, ref objFrameLD.Ps, ref objFrameLU.Ps, ref objParts.FrameLU.Ps);
                    objParts.FrameLD.Ps = objFrameLD.Ps;
                    Geometry3D.Move.PointOnLineH(vdblFH, ref objFrameRD.Ps, ref objFrameRU.Ps, ref objParts.FrameRU.Ps);
                    objParts.FrameRD.Ps = objFrameRD.Ps;
                    Geometry3D.Move.PointOnLineH(vdblFH, ref objFrameLD.Pe, ref objFrameLU.Pe, ref objParts.FrameLU.Pe);
                    objParts.FrameLD.Pe = objFrameLD.Pe;
                    Geometry3D.Move.PointOnLineH(vdblFH, ref objFrameRD.Pe, ref objFrameRU.Pe, ref objParts.FrameRU.Pe);
                    objParts.FrameRD.Pe = objFrameRD.Pe;

                    if (rcolPartsSet[rcolPartsSet.Count - 1] == zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp)
                    {
                        Geometry3D.MidPos.Line(ref objParts.FrameLD.Ps, ref objParts.FrameRD.Ps, ref objParts.Core.Ps);
                        Geometry3D.MidPos.Line(ref objParts.FrameLD.Pe, ref objParts.FrameRD.Pe, ref objParts.Core.Pe);
                    }
                    else
                    {
                        Geometry3D.MidPos.Line(ref objParts.FrameLU.Ps, ref objParts.FrameRU.Ps, ref objParts.Core.Ps);
                        Geometry3D.MidPos.Line(ref objParts.FrameLU.Pe, ref objParts.FrameRU.Pe, ref objParts.Core.Pe);
                    }

                    rcolPartsCoord.Add(objParts);

                    //****************************************************
                    //両面継ぎ手
                    //****************************************************
                }
                else
                {
                    // A twin web joint makes an HLU_SE part that keeps the right edges, with LU
                    // and LD placed on the lines from the right edges toward the left using
                    // vdblWH. It then makes an HRU_PT part that keeps the left edges, with RU and
                    // RD placed from the left edges toward the right.
                    rcolPartsSet.Add(zLNSFDLiner.Enums.MaterialSet.HLU_SE);

                    zLNSFDLiner.Types.MaterialCoord objParts = new zLNSFDLiner.Types.MaterialCoord();

                    Geometry3D.Move.PointOnLineH(vdblWH, ref objFrameRU.Ps, ref objFrameLU.Ps, ref objParts.FrameLU.Ps);
                    Geometry3D.Move.PointOnLineH(vdblWH, ref objFrameRD.Ps, ref objFrameLD.Ps, ref objParts.FrameLD.Ps);
                    objParts.FrameRU.Ps = objFrameRU.Ps;
                    objParts.FrameRD.Ps = objFrameRD.Ps;
                    Geometry3D.Move.PointOnLineH(vdblWH, ref objFrameRU.Pe, ref objFrameLU.Pe, ref objParts.FrameLU.Pe);
                    Geometry3D.Move.PointOnLineH(vdblWH, ref objFrameRD.Pe, ref objFrameLD.Pe, ref objParts.FrameLD.Pe);
                    objParts.FrameRU.Pe = objFrameRU.Pe;
                    objParts.FrameRD.Pe = objFrameRD.Pe;
                    // In both twin web parts, the core line joins the midpoints of the LD and RD
                    // edges at each end.
                    Geometry3D.MidPos.Line(ref objParts.FrameLD.Ps, ref objParts.FrameRD.Ps, ref objParts.Core.Ps);
                    Geometry3D.MidPos.Line(ref objParts.FrameLD.Pe, ref objParts.FrameRD.Pe, ref objParts.Core.Pe);

                    rcolPartsCoord.Add(objParts);

                    rcolPartsSet.Add(zLNSFDLiner.Enums.MaterialSet.HRU_PT);

                    objParts = new zLNSFDLiner.Types.MaterialCoord();
                    objParts.FrameLU.Ps = objFrameLU.Ps;
                    objParts.FrameLD.Ps = objFrameLD.Ps;
                    Geometry3D.Move.PointOnLineH(vdblWH, ref objFrameLU.Ps, ref objFrameRU.Ps, ref objParts.FrameRU.Ps);
                    Geometry3D.Move.PointOnLineH(vdblWH, ref objFrameLD.Ps, ref objFrameRD.Ps, ref objParts.FrameRD.Ps);
                    objParts.FrameLU.Pe = objFrameLU.Pe;
                    objParts.FrameLD.Pe = objFrameLD.Pe;
                    Geometry3D.Move.PointOnLineH(vdblWH, ref objFrameLU.Pe, ref objFrameRU.Pe, ref objParts.FrameRU.Pe);
                    Geometry3D.Move.PointOnLineH(vdblWH, ref objFrameLD.Pe, ref objFrameRD.Pe, ref objParts.FrameRD.Pe);
                    Geometry3D.MidPos.Line(ref objParts.FrameLD.Ps, ref objParts.FrameRD.Ps, ref objParts.Core.Ps);
                    Geometry3D.MidPos.Line(ref objParts.FrameLD.Pe, ref objParts.FrameRD.Pe, ref objParts.Core.Pe);
                    rcolPartsCoord.Add(objParts);

                }

            }


            //対角線の交点から中心座標を求める
            for (int i = 0; i <= rcolPartsCoord.Count - 1; i++)
            {
                // Each part's Center line is set at each end from the crossing of its two
                // diagonals, LU–RD and RU–LD, so it is taken from the part's own four corners.
                zLNSFDLiner.Types.MaterialCoord objMatCoord = rcolPartsCoord[i];
                Geometry3D.Cross.LineToLine(ref objMatCoord.FrameLU.Ps, ref objMatCoord.FrameRD.Ps, ref objMatCoord.FrameRU.Ps, ref objMatCoord.FrameLD.Ps, ref objMatCoord.Center.Ps);
                Geometry3D.Cross.LineToLine(ref objMatCoord.FrameLU.Pe, ref objMatCoord.FrameRD.Pe, ref objMatCoord.FrameRU.Pe, ref objMatCoord.FrameLD.Pe, ref objMatCoord.Center.Pe);
            }





            //***************************************************
            //始端カット
            //***************************************************
            if (blnStartCut)
            {
                zDLPlane3D objPlane3D = new zDLPlane3D();
                // After splitting, the start plane is rebuilt through the untrimmed input's LU, LD
                // and RU start points. Every part line that crosses it, with tolerance 0.001, gets
                // its start moved onto it.
                objPlane3D.CalcPlane(ref vobjMainCoord.FrameLU.Ps, ref vobjMainCoord.FrameLD.Ps, ref vobjMainCoord.FrameRU.Ps);
                //切断面とそれぞれの座標を交差させる
                for (int i = 0; i <= rcolPartsCoord.Count - 1; i++)
                {

                    zLNSFDLiner.Types.MaterialCoord objMatCoord = rcolPartsCoord[i];

                    //中心線交差判定
                    if (objPlane3D.CrossPlaneToLine(ref objMatCoord.Core, ref p0, 0.001))
                    {
                        objMatCoord.Core.Ps = p0;
                    }

                    //中心線交差判定
                    if (objPlane3D.CrossPlaneToLine(ref objMatCoord.Center, ref p0, 0.001))
                    {
                        objMatCoord.Center.Ps = p0;
                    }

                    //LU交差判定
                    if (objPlane3D.CrossPlaneToLine(ref objMatCoord.FrameLU, ref p0, 0.001))
                    {
                        objMatCoord.FrameLU.Ps = p0;
                    }

                    //LD交差判定
                    if (objPlane3D.CrossPlaneToLine(ref objMatCoord.FrameLD, ref p0, 0.001))
                    {
                        objMatCoord.FrameLD.Ps = p0;
                    }

                    //RU交差判定
                    if (objPlane3D.CrossPlaneToLine(ref objMatCoord.FrameRU, ref p0, 0.001))
                    {
                        objMatCoord.FrameRU.Ps = p0;
                    }

                    //RD交差判定
                    if (objPlane3D.CrossPlaneToLine(ref objMatCoord.FrameRD, ref p0, 0.001))
                    {
                        objMatCoord.FrameRD.Ps = p0;
                    }
                }
            }



            //***************************************************
            //終端カット
            //***************************************************
            if (blnEndCut)
            {
                zDLPlane3D objPlane3D = new zDLPlane3D();
                // The end plane goes through the input's LU, LD and RU end points, and crossings
                // replace line ends the same way the start cut replaces starts.
                objPlane3D.CalcPlane(ref vobjMainCoord.FrameLU.Pe, ref vobjMainCoord.FrameLD.Pe, ref vobjMainCoord.FrameRU.Pe);
                //切断面とそれぞれの座標を交差させる
                for (int i = 0; i <= rcolPartsCoord.Count - 1; i++)
                {

                    zLNSFDLiner.Types.MaterialCoord objMatCoord = rcolPartsCoord[i];

                    //中心線交差判定
                    if (objPlane3D.CrossPlaneToLine(ref objMatCoord.Core, ref p0, 0.001))
                    {
                        objMatCoord.Core.Pe = p0;
                    }

                    //中心線交差判定
                    if (objPlane3D.CrossPlaneToLine(ref objMatCoord.Center, ref p0, 0.001))
                    {
                        objMatCoord.Center.Pe = p0;
                    }

                    //LU交差判定
                    if (objPlane3D.CrossPlaneToLine(ref objMatCoord.FrameLU, ref p0, 0.001))
                    {
                        objMatCoord.FrameLU.Pe = p0;
                    }

                    //LD交差判定
                    if (objPlane3D.CrossPlaneToLine(ref objMatCoord.FrameLD, ref p0, 0.001))
                    {
                        objMatCoord.FrameLD.Pe = p0;
                    }

                    //RU交差判定
                    if (objPlane3D.CrossPlaneToLine(ref objMatCoord.FrameRU, ref p0, 0.001))
                    {
                        objMatCoord.FrameRU.Pe = p0;
                    }

                    //RD交差判定
                    if (objPlane3D.CrossPlaneToLine(ref objMatCoord.FrameRD, ref p0, 0.001))
                    {
                        objMatCoord.FrameRD.Pe = p0;
                    }
                }
            }

        }

        /// <summary>
        /// 指定ラインからパイブを作る。
        /// 指定ラインは、Ｐｓが原点に移動し、Ｙ軸上にＰｅが乗る
        /// （Ｐｅ．X，Y=0）
        /// その後、Ｙ軸を中心に、回転軸で回転させ
        /// ターゲットの座標位置を求める
        /// </summary>
        /// <param name="vobjKLine">指定ライン</param>
        /// <param name="vdblR">パイブの半径</param>
        /// <param name="vdblAngle">分割角度</param>
        /// <param name="rcolPsPos">Ｐｓ座標値</param>
        /// <param name="rcolPePos">Ｐｅ座標値</param>
        public static void MakePipe3D(zDL_3DLine vobjKLine, double vdblR, double vdblAngle, out List<zDL_3DPoint> rcolPsPos, out List<zDL_3DPoint> rcolPePos)
        {



            // The two lists are parallel: index i in both is the same division point around the
            // circle, placed at the line's start and at its end.
            rcolPsPos = new List<zDL_3DPoint>();
            rcolPePos = new List<zDL_3DPoint>();


            zDLAffine3D objAffine;
            // All transforms below are applied to this copy, objKLine, and the one matrix collects
            // each step in order so that its inverse undoes them all together.
            zDL_3DLine objKLine = new zDL_3DLine(ref vobjKLine);

            //***移動のアフィン行列
            objAffine = new zDLAffine3D();
            // The first step moves the line's start point to the origin.
            objAffine.Move_Minus(ref objKLine.Ps);

            //***回転
            //Φ角度計算
            double dblAngle_Fai;


            //**Z軸回転
            zDL_Line objLineF = new zDL_Line();
            // The angle of the line's XY projection is measured, and rotating by its negative
            // about Z turns the line's heading in plan to angle zero.
            objLineF.Ps.X = objKLine.Ps.X;
            objLineF.Ps.Y = objKLine.Ps.Y;
            objLineF.Pe.X = objKLine.Pe.X;
            objLineF.Pe.Y = objKLine.Pe.Y;
            dblAngle_Fai = zDLCAD.Angle.Line(ref objLineF.Ps, ref objLineF.Pe);
            objAffine.RotateZ(-dblAngle_Fai);

            //***Y軸回転
            dblAngle_Fai = Geometry3D.Angle.PlaneXY_Z(ref objKLine.Ps, ref objKLine.Pe);

            objAffine.RotateY(dblAngle_Fai - 90d);




            //***回転させる３Ｄライン座標を求める
            objKLine.Transform_Affine3D(ref objAffine);



            //静止画面に平行、かつ、Ｐｓ座標が中心となる円ラインを作る
            //（Ｚ軸上）
            Arc2D objArc = new Arc2D();
            // The circle's center is the transformed start point projected to the ZX plane, and
            // its radius is the pipe radius vdblR.
            Geometry3D.Conv.Point3DTo2D(ref objKLine.Ps, Geometry3D.enm.ConvPlane.ZX, ref objArc.Pc);
            objArc.R = vdblR;

            //分割数による分割角度のチェック
            int intCount;

            // GetArcDivideAngleCount turns vdblAngle into the number of division points on this
            // circle.
            intCount = GetArcDivideAngleCount(ref objArc, vdblAngle);

            //分割座標を求める
            zDL_Point typStartPos;

            // Division starts at the circle's angle-zero point, one radius in the +X direction
            // from the center.
            typStartPos.X = objArc.Pc.X + objArc.R;
            typStartPos.Y = objArc.Pc.Y;


            List<zDL_Point> colPos = null;

            // colPos starts as null and is filled by Divide.Circ with the division points,
            // starting from typStartPos.
            zDLCAD.Divide.Circ(ref objArc.Pc, objArc.R, intCount, ref typStartPos, ref colPos);


            //アフィン変換行列の逆行列を求める
            objAffine.CreateInverseMatrix();


            //3D座標に変換


            for (int i = 0; i <= colPos.Count - 1; i++)
            {
                // Each division point is used twice, with the transformed start Z and then the
                // transformed end Z, and both copies are mapped back to model space. This gives
                // matching rings at the two ends of the pipe.
                zDL_Point typPos = colPos[i];
                zDL_3DPoint objPos3D;

                //Ｐｓ側の位置
                objPos3D.X = typPos.X;
                objPos3D.Y = typPos.Y;
                objPos3D.Z = objKLine.Ps.Z;

                objAffine.ConvertDirectInverse(ref objPos3D);

                rcolPsPos.Add(objPos3D);

                //Pe側の位置

                objPos3D.X = typPos.X;
                objPos3D.Y = typPos.Y;
                objPos3D.Z = objKLine.Pe.Z;

                objAffine.ConvertDirectInverse(ref objPos3D);

                rcolPePos.Add(objPos3D);
            }


        }

        /// <summary>
        /// 板孔詳の3D座標を作る。
        /// 板用孔New詳
        /// </summary>
        public static void MakePlateHoleNo3D(zLNSFDLiner.Types.Plate vobjPlate, int vintPlateNo, double vdblAngle, out zLNMatDetail3D.Definitions.PosGroup3D robjFData, out Definitions.PosGroup3D robjBData)
        {


            // Both outputs are single groups that hold every hole's pieces together; they start
            // empty and stay empty when the plate part has no holes.
            robjFData = new Definitions.PosGroup3D();
            robjBData = new Definitions.PosGroup3D();


            //孔データリスト取得
            List<Definitions.PosGroup3D> colFData;
            List<Definitions.PosGroup3D> colBData;

            // vbytHoleExtra is left at its default of 0, so extra hole shapes are never used on
            // this path.
            MakePlateHoleNo3D_List(vobjPlate, vintPlateNo, vdblAngle, out colFData, out colBData);

            // Front pieces are appended group by group, in hole order.
            for (var i = 0; i <= colFData.Count - 1; i++)
            {
                robjFData.PartData.AddRange(colFData[i].PartData);
            }

            for (var i = 0; i <= colBData.Count - 1; i++)
            {
                // Back pieces are merged the same way, so the back group keeps the same hole order
                // as the front group.
                robjBData.PartData.AddRange(colBData[i].PartData);
            }
        }




        /// <summary>
        /// 板孔詳の3D座標リストを作る。
        /// 板用孔New詳
        /// </summary>
        public static void MakePlateHoleNo3D_List(zLNSFDLiner.Types.Plate vobjPlate, int vintPlateNo, double vdblAngle, out List<Definitions.PosGroup3D> rcolFData, out List<Definitions.PosGroup3D> rcolBData, byte vbytHoleExtra = 0)
        {


            // Front and back lists always hold the same number of groups, one pair for each hole
            // with a nonzero diameter.
            rcolFData = new List<Definitions.PosGroup3D>();
            rcolBData = new List<Definitions.PosGroup3D>();
           
            zLNSFDLiner.Types.PlateParts objPlrPrts = vobjPlate.Parts[vintPlateNo];

            // A part with no holes returns both lists empty, before any affine or thickness work
            // is done.
            if (objPlrPrts.Hole.Count == 0)
            {
                return;
            }

            zDLAffine3D objAffine;
            // The part's affine matrix is inverted once here and then used for every hole, on both
            // faces.
            objPlrPrts.Get_Affine3D(out objAffine);
            objAffine.CreateInverseMatrix();
            //***処理用データ構造体

            //板の表面と裏面の
            //物理ｚ座標を求める。

            zLNMatDetail3D.Definitions.PosInfo3D objPosInfo;
            double dblWorkFront, dblWorkBack;
            // Hole outlines are built in the plate's local frame, with Z at the front-face and
            // back-face values returned here.
            GetPlateBasisThick(ref vobjPlate, out dblWorkFront, out dblWorkBack);

            //***孔加工詳テンプレート座標
            //孔の数

            for (int m = 0; m < objPlrPrts.Hole.Count; m++)
            {
                zLNSFDLiner.Types.PlateHole objHole = objPlrPrts.Hole[m];
                Arc3D typWorkArc;
                Arc3D typWorkArcB;

                // A hole with zero diameter adds no group. After such a hole, list index no longer
                // equals hole index.
                if (objHole.Dia == 0d)
                { continue; }

                zLNMatDetail3D.Definitions.PosGroup3D objTmpBzPosGrp;
                zLNMatDetail3D.Definitions.PosGroup3D objTmpBzPosGrpB;

                //追加穴がある場合、追加形状から座標を作る
                if (vbytHoleExtra != 0 && objHole.Extra != null)
                {

                    // Extra shapes are used only when the caller sets vbytHoleExtra and the hole
                    // has Extra data; the helper then builds both face groups itself.
                    BuildHoleExtraPosGroups(ref objHole, vintPlateNo, dblWorkFront, dblWorkBack, vdblAngle, ref objAffine, out objTmpBzPosGrp, out objTmpBzPosGrpB);

                }
                else

                {
                    //-- Create the new, empty data.
                    objTmpBzPosGrp = new zLNMatDetail3D.Definitions.PosGroup3D();
                    objTmpBzPosGrpB = new zLNMatDetail3D.Definitions.PosGroup3D();

                    //***静止画面孔加工詳座標作成の場合

                    if ((vdblAngle) == 0d)
                    {
                        //孔座標作成（表面）

                        typWorkArc = new Arc3D();
                        typWorkArc.Pc.X = objHole.Pos.X;
                        typWorkArc.Pc.Y = objHole.Pos.Y;
                        typWorkArc.Pc.Z = dblWorkFront;
                        // The radius is half the diameter, so Dia 22 gives R 11. The arc's normal
                        // is local +Z, and it is turned with the arc by the inverse transform.
                        typWorkArc.R = (objHole.Dia * 0.5);
                        typWorkArc.Direction = Arc2D.ArcEnums.ArcDirection.Round;
                        typWorkArc.Vector.X = 0d;
                        typWorkArc.Vector.Y = 0d;
                        typWorkArc.Vector.Z = 1d;
                        // The back arc is copied before the front arc is transformed, so the copy
                        // still has local coordinates and only its center Z needs changing.
                        typWorkArcB = new Arc3D(ref typWorkArc);

                        typWorkArc.Transform_Affine3DInverse(ref objAffine);
                        objPosInfo = new zLNMatDetail3D.Definitions.PosInfo3D();
                        objPosInfo.PartsNo = vintPlateNo;
                        objPosInfo.DataType = enmDataType.Arc3D;
                        objPosInfo.Data = typWorkArc;
                        objPosInfo.HoleKind = objHole.Kind;

                        objTmpBzPosGrp.PartData.Add(objPosInfo);

                        //孔座標作成（裏面）
                        typWorkArcB.Pc.Z = dblWorkBack;
                        // The back arc gets the back-face Z and the same inverse transform, so it
                        // lies behind the front arc.
                        typWorkArcB.Transform_Affine3DInverse(ref objAffine);
                        objPosInfo = new zLNMatDetail3D.Definitions.PosInfo3D();
                        objPosInfo.PartsNo = vintPlateNo;
                        objPosInfo.DataType = enmDataType.Arc3D;
                        objPosInfo.Data = typWorkArcB;
                        objPosInfo.HoleKind = objHole.Kind;
                        objTmpBzPosGrpB.PartData.Add(objPosInfo);

                        //***回転画面、傾斜している場合
                    }
                    else
                    {
                        //角を作る
                        List<zDL_Point> colPos = null;

                       
                        //角度をセット
                        zDLCAD.Analyze.CircAngle(ref objHole.Pos, (objHole.Dia * 0.5), vdblAngle, ref colPos);
                        // Appending the first point again closes the outline. Four points become
                        // five, and the loop below makes four segments, the last one joining back
                        // to the start.
                        colPos.Add(colPos[0]);

                      
                        
                        // The loop stops at Count - 2 because each segment runs from point i to
                        // point i + 1.
                        for (int i = 0; i <= colPos.Count - 2; i++)
                        {
                            zDL_3DLine objLine;
                           //孔座標作成（表面）
                            objLine = new zDL_3DLine();
                            // Each front segment is built at the front-face Z in local coordinates
                            // and then moved to model space.
                            objLine.Ps.X = colPos[i].X;
                            objLine.Ps.Y = colPos[i].Y;
                            objLine.Ps.Z = dblWorkFront;
                            objLine.Pe.X = colPos[i + 1].X;
                            objLine.Pe.Y = colPos[i + 1].Y;
                            objLine.Pe.Z = dblWorkFront;
                            objLine.Transform_Affine3DInverse(ref objAffine);

                            objPosInfo = new zLNMatDetail3D.Definitions.PosInfo3D();
                            objPosInfo.PartsNo = vintPlateNo;
                            objPosInfo.DataType = enmDataType.Line3D;
                            objPosInfo.Data = objLine;
                            objPosInfo.HoleKind = objHole.Kind;

                            objTmpBzPosGrp.PartData.Add(objPosInfo);



                            //孔座標作成（裏面）
                            objLine = new zDL_3DLine();
                            // The back segment uses the same two outline points at the back-face
                            // Z, so each front line has a matching back line added at the same
                            // step.
                            objLine.Ps.X = colPos[i].X;
                            objLine.Ps.Y = colPos[i].Y;
                            objLine.Ps.Z = dblWorkBack;
                            objLine.Pe.X = colPos[i + 1].X;
                            objLine.Pe.Y = colPos[i + 1].Y;
                            objLine.Pe.Z = dblWorkBack;
                            objLine.Transform_Affine3DInverse(ref objAffine);

                            objPosInfo = new zLNMatDetail3D.Definitions.PosInfo3D();
                            objPosInfo.PartsNo = vintPlateNo;
                            objPosInfo.DataType = enmDataType.Line3D;
                            objPosInfo.Data = objLine;
                            objPosInfo.HoleKind = objHole.Kind;

                            objTmpBzPosGrpB.PartData.Add(objPosInfo);

                        }
                    }
                }

                // One front group and one back group are added per processed hole, keeping the two
                // lists aligned by index.
                rcolFData.Add(objTmpBzPosGrp);
                rcolBData.Add(objTmpBzPosGrpB);

            }



        }

        /// <summary>
        /// Builds front and back groups for a hole's extra shapes: the shapes are made as 2D
        /// figures, then placed on both faces through the part's affine and tagged with the plate
        /// number and hole kind.
        /// </summary>
        private static void BuildHoleExtraPosGroups(ref zLNSFDLiner.Types.PlateHole rtypHole, int vintPlateNo, double vdblWorkFront, double vdblWorkBack, double vdblAngle, ref zDLAffine3D robjAffine, out zLNMatDetail3D.Definitions.PosGroup3D robjFData, out Definitions.PosGroup3D robjBData)
        {
           
            // With no Extra data the result is two empty groups, so the caller still gets a
            // defined front and back group.
            if (rtypHole.Extra == null)
            {
                robjFData = new zLNMatDetail3D.Definitions.PosGroup3D();
                robjBData = new zLNMatDetail3D.Definitions.PosGroup3D();

                return;
            }
           
            List<zLNSFDLiner.Types.Figure2D> colFigure;

            // The extra shape becomes 2D figures using vdblAngle. BuildPlateInsidePosGroups then
            // lifts them to the front and back Z values and applies the same affine the caller
            // uses for plain holes.
            MakeHoleExtraFigure2D(rtypHole, vdblAngle, out colFigure);
            BuildPlateInsidePosGroups(colFigure, vdblWorkFront, vdblWorkBack, ref robjAffine, vintPlateNo, rtypHole.Kind, out robjFData, out robjBData);
        }
    }
}
