/*
 * Replaces chosen edge figures of a plate part with cut-mark figures made by zLNScallop or
 * Base_Cut, and splices the results back into the part's figure list at the same position.
 * msubReflect_PlatePartsUpCut first finds a start index with
 * mmtdGetIndex_SideKind_GstEdge_PlatePartsUpCut and cuts the next qualifying connected side using
 * the GJUpMark setting. It then finds the edge again and cuts an adjacent pair of figures using
 * the GJUpMarkSub setting. msubReflect_PlatePartsWeldCut applies the GJUpMark cut to the single
 * side-info line of a part made only of lines. msubReflect_AnchorBaseCut cuts the one figure of a
 * given side kind against its anchor base, using the weld gap.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

//24/05/17 zLNSFDLiner.Plate,PartsにFitMarkを追加
using zR4Language;

namespace LN
{
    //-------------------ラインセットを作る専用クラス------------------------------------
    public partial class zLNSFDLiner
    {
        //フランジのカットマークを作成する（必ずcore_CutInnerMake(Geometry.Arc2D.ArcEnums.ArcDirection.CW)の後に実行すること）
        private void msubReflect_PlatePartsUpCut(ref zLNSFDLiner.Types.Plate robjPlate, int vintPartsNo, bool vblnUpCut2_Point)
        {

            // Figures of this part are edited in place, and every index below is a position in
            // objParts.Figure.
            zLNSFDLiner.Types.PlateParts objParts = robjPlate.Parts[vintPartsNo];

            //--------------両ウェブの確認--------------------------------
            int i = mmtdGetIndex_SideKind_GstEdge_PlatePartsUpCut(objParts, robjPlate.Kind );

            //U型、Ⅱ型の場合（端部Ｄ加工対象）
            if (zLNPara.BuildFrame.GJUpMark != zLNPara.Enums.BuildFrame.GJUpMark.None)
            {
                // The main cut needs both a mark type and a positive cut size. A size of zero or
                // less turns it off.
                if (zLNPara.BuildFrame.GJUpCut > 0)
                {
                    if (i != -1)
                    {
                        zLNSFDLiner.Types.Figure2D[] objFigure2D = new zLNSFDLiner.Types.Figure2D[2];
                        System.Collections.Generic.List<int> liRemoveNo = new List<int>();
                        int i2 = -1;
                        // Searches forward from the figure after i for the first side attached to
                        // a material, core, rib stiffener or anchor base. It stops at the first
                        // match, so at most one side is cut here.
                        for (int jj = i + 1; jj < objParts.Figure.Count; jj++)
                        {
                            zLNSFDLiner.Types.Figure2D w = objParts.Figure[jj];
                            if (w.SideInfo != null)
                            {
                                if (w.SideInfo.Kind == zLNSFDLiner.Enums.DataType.Material || w.SideInfo.Kind == zLNSFDLiner.Enums.DataType.Core ||
                                    w.SideInfo.Kind == zLNSFDLiner.Enums.DataType.RibStiffener || w.SideInfo.Kind == zLNSFDLiner.Enums.DataType.AnchorBase)
                                {
                                    i2 = jj;
                                    break;
                                }
                            }
                        }
                        // If nothing after i matches, the search wraps to the start and runs up to
                        // i, treating the list as a closed loop. For example, with 8 figures and i
                        // = 6, index 7 is tried first, then 0 to 5.
                        if (i2 == -1)
                        {
                            for (int jj = 0; jj < i; jj++)
                            {
                                zLNSFDLiner.Types.Figure2D w = objParts.Figure[jj];
                                if (w.SideInfo != null)
                                {
                                    if (w.SideInfo.Kind == zLNSFDLiner.Enums.DataType.Material || w.SideInfo.Kind == zLNSFDLiner.Enums.DataType.Core ||
                                    w.SideInfo.Kind == zLNSFDLiner.Enums.DataType.RibStiffener || w.SideInfo.Kind == zLNSFDLiner.Enums.DataType.AnchorBase)
                                    {
                                        i2 = jj;
                                        break;
                                    }
                                }
                            }
                        }

                        if (i2 != -1)
                        {
                            // Only one index is recorded. The sort and offset steps below
                            // therefore reduce to removing the figure and inserting at i2.
                            liRemoveNo.Add(i2);
                            zLNSFDLiner.Types.Figure2D_SideInfo objsideinfo = objParts.Figure[i2].SideInfo;

                            // The found side is cut only if a case below sets this flag. A side
                            // matching no case, including any anchor base side, is left unchanged.
                            bool bln_hitoutonly = false;
                            switch (objsideinfo.Kind)
                            {
                                case zLNSFDLiner.Enums.DataType.Material:
                                    zLNSFDLiner.Types.Figure2D_SideExMaterial objsideex = (zLNSFDLiner.Types.Figure2D_SideExMaterial)objsideinfo.ExtraInfo;
                                    // Material sides qualify only on face 1 or 3, and only when
                                    // FaceEx is 21.
                                    if (objsideex.FaceNo == 1 || objsideex.FaceNo == 3)
                                    {
                                        if (objsideex.FaceEx == 21)
                                        {//ヒト型コア外周だった
                                            bln_hitoutonly = true;
                                        }
                                    }
                                    break;
                                case zLNSFDLiner.Enums.DataType.Core:
                                    // Core sides qualify only when they connect to a plate
                                    // attached by face on the down side. That plate's PlateNo must
                                    // also appear in some DiaInfo entry of the core found by
                                    // KindID. If Get_Core fails, the side is skipped.
                                    if (objsideinfo.ConKind == zLNSFDLiner.Enums.Figure2DSideConKind.Plate)
                                    {
                                        zLNSFDLiner.Types.Figure2D_SideExPlate objsideex_pl = (zLNSFDLiner.Types.Figure2D_SideExPlate)objsideinfo.ExtraInfo;

                                        if (objsideex_pl.ConKind == zLNSFDLiner.Enums.PlateConKind.Face && objsideex_pl.FaceKind == zLNSFDLiner.Enums.PlateFaceKind.Down)
                                        {//裏についているプレートだった
                                            if (Get_Core(zLNSFDLiner.Enums.IDKind.ID, objsideinfo.KindID, out zLNSFDLiner.Types.Core objCore))
                                            {
                                                bool bln_hit_dwon = false;
                                                // This nested search leaves both loops on the first
                                                // matching PlateNo.
                                                for (int ic = 0; ic < objCore.DiaInfo.Count; ic++)
                                                {
                                                    for (int jc = 0; jc < objCore.DiaInfo[ic].Plate.Count; jc++)
                                                    {
                                                        if (objCore.DiaInfo[ic].Plate[jc].PlateNo == objsideex_pl.PlateNo)
                                                        {
                                                            bln_hit_dwon = true;
                                                            break;
                                                        }
                                                    }
                                                    if (bln_hit_dwon) { break; }
                                                }
                                                if (bln_hit_dwon)
                                                {
                                                    bln_hitoutonly = true;
                                                }

                                            }
                                        }
                                    }
                                    break;
                                case zLNSFDLiner.Enums.DataType.RibStiffener:
                                    // Rib stiffener sides qualify on the same face-down plate
                                    // connection, with no core lookup.
                                    zLNSFDLiner.Types.Figure2D_SideExPlate objsideex_ribst = (zLNSFDLiner.Types.Figure2D_SideExPlate)objsideinfo.ExtraInfo;
                                    if(objsideex_ribst.ConKind == zLNSFDLiner.Enums.PlateConKind.Face && objsideex_ribst.FaceKind == zLNSFDLiner.Enums.PlateFaceKind.Down)
                                    {
                                        bln_hitoutonly = true;
                                    }

                                    break;
                            }

                            if (bln_hitoutonly)
                            {
                                objFigure2D[0] = objParts.Figure[i2];

                                System.Collections.Generic.List<zLNSFDLiner.Types.Figure2D> liret = new System.Collections.Generic.List<zLNSFDLiner.Types.Figure2D>();
                                // The mark type selects the zLNScallop routine. Both get the side,
                                // the GJUpCut size and clockwise direction, and a false return is
                                // treated like an empty result. Any other mark value leaves liret
                                // empty.
                                switch (zLNPara.BuildFrame.GJUpMark)
                                {
                                    case zLNPara.Enums.BuildFrame.GJUpMark.VCut:
                                        bool blnret1 = zLNScallop.MakeGussetUp_VCut(objFigure2D[0], Geometry.Arc2D.ArcEnums.ArcDirection.CW,
                                            zLNPara.BuildFrame.GJUpCut, out liret);
                                        if (!blnret1) { liret.Clear(); }
                                        break;
                                    case zLNPara.Enums.BuildFrame.GJUpMark.LCut:
                                        bool blnret2 = zLNScallop.MakeGussetUp_ReCut(objFigure2D[0], Geometry.Arc2D.ArcEnums.ArcDirection.CW,
                                            zLNPara.BuildFrame.GJUpCut, false, out liret);
                                        if (!blnret2) { liret.Clear(); }
                                        break;

                                }

                                // The original side is replaced only when figures come back;
                                // otherwise it stays as it was.
                                if (liret.Count != 0)
                                {
                                    // i3 is read before sorting. After removal it can then be
                                    // shifted down by the number of removed indexes that lay below
                                    // it.
                                    int i3 = liRemoveNo[0];
                                    //リムーブブして

                                    liRemoveNo.Sort();
                                    // Removing from the highest index down keeps the lower indexes
                                    // valid during deletion.
                                    for (int jj = (liRemoveNo.Count - 1); jj >= 0; jj--)
                                    {
                                        objParts.Figure.RemoveAt(liRemoveNo[jj]);
                                    }

                                    //インポートする場所を求める
                                    if (liRemoveNo.Count > 0)
                                    {
                                        int icnt = liRemoveNo.IndexOf(i3);
                                        // In the sorted list, IndexOf gives how many removed
                                        // entries came before i3. For example, removed {0, 7} with
                                        // i3 = 7 gives icnt 1, so insertion starts at 6.
                                        i3 = i3 - icnt;
                                    }

                                    // Inserting results back to front at the same index keeps them
                                    // in their returned order. If i3 is past the end, the first
                                    // result appended becomes the anchor the rest are inserted
                                    // before, so order is still kept. Each result is copied into a
                                    // new Figure2D through its constructor.
                                    for (int jj = (liret.Count - 1); jj >= 0; jj--)
                                    {
                                        zLNSFDLiner.Types.Figure2D objFgInp = new zLNSFDLiner.Types.Figure2D(liret[jj]);
                                        if (i3 > (objParts.Figure.Count - 1))
                                        {
                                            objParts.Figure.Add(objFgInp);
                                        }
                                        else
                                        {
                                            objParts.Figure.Insert(i3, objFgInp);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            //++++スラント・Ｒについて、ステキ処理をサブに入れ込む
            if (zLNPara.BuildFrame.GJUpMarkSub == zLNPara.Enums.BuildFrame.GJUpMarkSub.None) { return; }
            // The sub cut runs whether or not the main cut ran. It needs its own mark type and a
            // positive GJUpCutSub.
            if (zLNPara.BuildFrame.GJUpCutSub <= 0) { return; }

            //リストから（最初の端部）をさがす
            int  i_s = mmtdGetIndex_SideKind_GstEdge_PlatePartsUpCut(objParts, robjPlate.Kind);
            // The index is looked up again because the main cut may have shifted figure positions.
            // -1 ends the method.
            if (i_s == -1) { return; }


            zLNSFDLiner.Types.Figure2D[] objFigure2D_S = new zLNSFDLiner.Types.Figure2D[2];
            System.Collections.Generic.List<int> liRemoveNo_S = new List<int>();
            // The sub cut works on a pair: the figure at i_s and the one after it, wrapping to
            // index 0 after the last figure. Both indexes are recorded for removal.
            objFigure2D_S[0] = objParts.Figure[i_s];
            int i_s_p1 = i_s + 1;
            if(i_s_p1 > (objParts.Figure.Count - 1))
            {
                i_s_p1 = 0; 
            }
            objFigure2D_S[1] = objParts.Figure[i_s_p1];
            liRemoveNo_S.Add(i_s);
            liRemoveNo_S.Add(i_s_p1);

         
            //----ここで上下の逆転をはかる：Z座標にて計算２点ある場合（法線あるいは、素材同志の接続部）
            if (vblnUpCut2_Point)
            { 
                //±１をみる
                objParts.Get_Affine3D(out Geometry.zDLAffine3D objAffMaterial);
                // When there are two points, the part's affine is inverted. The start and end
                // points of the i_s figure are lifted to Z = 0 and mapped through it, so their Z
                // values can be compared.
                objAffMaterial.CreateInverseMatrix();

                Geometry.zDL_3DPoint[] p3d_m = new Geometry.zDL_3DPoint[2];
                Geometry.zDL_Point[] pm = new Geometry.zDL_Point[2];
                objFigure2D_S[0].Get_EdgePoint(true, out pm[0]);
                objFigure2D_S[0].Get_EdgePoint(false, out pm[1]);
                p3d_m[0] = new Geometry.zDL_3DPoint(pm[0].X, pm[0].Y, 0);
                p3d_m[1] = new Geometry.zDL_3DPoint(pm[1].X, pm[1].Y, 0);

                objAffMaterial.ConvertDirectInverse(ref p3d_m[0]);
                objAffMaterial.ConvertDirectInverse(ref p3d_m[1]);
                // If Comp.Dbl reports the Z values equal, the forward pair is kept. The pair
                // shifts back one place only when the start point has the larger Z.
                if (!Geometry.zDLCAD.Comp.Dbl(p3d_m[0].Z, p3d_m[1].Z))
                {//違う＝反転
                    if (p3d_m[0].Z > p3d_m[1].Z)
                    {
                        //2024/07/14変更、最初コメントにしていたのを外す（デフォルトを信用して）
                        int i_s_m1 = i_s - 1;
                        // The previous figure wraps to the last index when i_s is 0. The removal
                        // list is rebuilt so i3_s starts at the earlier figure of the new pair.
                        if (i_s_m1 < 0) { i_s_m1 = objParts.Figure.Count - 1; }
                        objFigure2D_S[0] = objParts.Figure[i_s_m1];
                        objFigure2D_S[1] = objParts.Figure[i_s];
                        liRemoveNo_S.Clear();
                        liRemoveNo_S.Add(i_s_m1);
                        liRemoveNo_S.Add(i_s);
                    }
                }
            }

            System.Collections.Generic.List<zLNSFDLiner.Types.Figure2D> liret_s = new List<Types.Figure2D>();
            // SlantCut and Rcut both take the ordered pair and the GJUpCutSub size. A failure, or
            // any other sub mark value, leaves liret_s empty.
            switch (zLNPara.BuildFrame.GJUpMarkSub)
            {
                case zLNPara.Enums.BuildFrame.GJUpMarkSub.SlantCut:
                    bool blnret1 = zLNScallop.MakeGussetUp_SlantCut(objFigure2D_S[0], objFigure2D_S[1], Geometry.Arc2D.ArcEnums.ArcDirection.CW,
                        zLNPara.BuildFrame.GJUpCutSub, out liret_s);
                    if (!blnret1) { liret_s.Clear(); }
                    break;
                case zLNPara.Enums.BuildFrame.GJUpMarkSub.Rcut:
                    bool blnret2 = zLNScallop.MakeGussetUp_RCut(objFigure2D_S[0], objFigure2D_S[1], Geometry.Arc2D.ArcEnums.ArcDirection.CW,
                        zLNPara.BuildFrame.GJUpCutSub, out liret_s);
                    if (!blnret2) { liret_s.Clear(); }
                    break;
            }

            // With no result, both figures of the pair stay untouched.
            if (liret_s.Count == 0) { return; }

            int i3_s = liRemoveNo_S[0];
            //リムーブブして
            liRemoveNo_S.Sort();
            for (int jj = (liRemoveNo_S.Count - 1); jj >= 0; jj--)
            {
                objParts.Figure.RemoveAt(liRemoveNo_S[jj]);
            }

            //インポートする場所を求める
            if (liRemoveNo_S.Count > 0)
            {
                int icnt = liRemoveNo_S.IndexOf(i3_s);
                // For example, i_s = 3 with its next figure 4 gives i3_s = 3 and no shift, so the
                // results fill from position 3. A wrapped pair {last, 0} shifts by one, and the
                // results are appended at the end.
                i3_s = i3_s - icnt;
            }

            for (int jj = (liret_s.Count - 1); jj >= 0; jj--)
            {
                zLNSFDLiner.Types.Figure2D objFgInp = new zLNSFDLiner.Types.Figure2D(liret_s[jj]);
                if (i3_s > (objParts.Figure.Count - 1))
                {
                    objParts.Figure.Add(objFgInp);
                }
                else
                {
                    objParts.Figure.Insert(i3_s, objFgInp);
                }
            }
        }

        //パーツ中の（ガセット端部）と加工部部品毎のカットマークの記入対象地点をしらべる
        private static int mmtdGetIndex_SideKind_GstEdge_PlatePartsUpCut(zLNSFDLiner.Types.PlateParts vobjParts, zLNSFDLiner.Enums.PlateKind venmPlateKind)
        {
            // For PieceConnect plates, the result is the index just after one of two gusset edges,
            // chosen by where the last side-info figure lies. Other plates return the index of a
            // gusset edge itself.
            if (venmPlateKind == zLNSFDLiner.Enums.PlateKind.PieceConnect)
            {//２つあるところのうち加工部に指定があるところ

                List<int> lia_GstEdge = new List<int>();
                int i_KoteiPoint = -1;
                // One pass records every Gst_Edge index and the last index that holds SideInfo.
                for (int i = 0; i < vobjParts.Figure.Count; i++)
                {
                    zLNSFDLiner.Types.Figure2D objFg = vobjParts.Figure[i];
                    //加工部分特記があるところ
                    if (objFg.SideInfo != null)
                    {
                        i_KoteiPoint = i;
                    }
                    if (objFg.SideKind == zLNSFDLiner.Enums.Figure2DSideKind2.Gst_Edge)
                    {
                        lia_GstEdge.Add(i);

                    }
                }
                // Exactly two gusset edges are required; any other count returns -1.
                if (lia_GstEdge.Count != 2)
                {
                    return -1;
                }

                // With no SideInfo anywhere, the point is placed just after the first edge. That
                // lands in the normal branch unless the two edges are adjacent.
                if (i_KoteiPoint == -1)
                {//特記記載無し
                    i_KoteiPoint = lia_GstEdge[0] + 1;
                }

                // Example with edges at 2 and 6: a side-info figure at 4 returns 7, or 0 when 7 is
                // past the end. One at 8 or 1 returns 3.
                if (i_KoteiPoint > lia_GstEdge[0] && i_KoteiPoint < lia_GstEdge[1])
                {//ふつう
                    int i_R = lia_GstEdge[1] + 1;
                    if (i_R > (vobjParts.Figure.Count - 1))
                    {
                        i_R = 0;
                    }
                    return i_R;
                }
                else
                {
                    return lia_GstEdge[0] + 1;
                }
            }
            else
            {//通常型
                // The scan keeps the latest Gst_Edge index. It stops at the first SideInfo figure
                // met after an edge has been found, before checking that figure for an edge, so a
                // run of edges yields its last one. For example, edges at 1 and 2 with SideInfo at
                // 3 return 2. With no edge, the result is -1.
                int i_R = -1;
                for (int i = 0; i < vobjParts.Figure.Count; i++)
                {
                    zLNSFDLiner.Types.Figure2D objFg = vobjParts.Figure[i];
                    if (i_R != -1 && objFg.SideInfo != null)
                    {
                        break;
                    }
                    if (objFg.SideKind == zLNSFDLiner.Enums.Figure2DSideKind2.Gst_Edge)
                    {
                        i_R = i;
                    }
                }
                return i_R;
            }
        }

        //パーツの子溶接カットマークを書く
        private void msubReflect_PlatePartsWeldCut(ref zLNSFDLiner.Types.Plate robjPlate, int vintPartsNo)
        {

            // The part qualifies only if every figure checked below is a line and exactly one
            // figure holds SideInfo. That figure is then replaced by the cut result.
            zLNSFDLiner.Types.PlateParts objParts = robjPlate.Parts[vintPartsNo];

            zLNSFDLiner.Types.Figure2D objTargetFigure = null;

            System.Collections.Generic.List<int> liRemLine = new List<int>();

            //直線ライン以外が有るかしらべる（直線ライン以外あり＝やらない）
            byte bWeld = 200;
            bool blnWith = true;
            // Any non-line figure whose SideKind value is below bWeld stops the cut. Figures with
            // SideKind 200 or more are not checked.
            for (int i = 0; i < objParts.Figure.Count; i++)
            {
                if (((byte)objParts.Figure[i].SideKind) < bWeld && objParts.Figure[i].Kind != zLNSFDLiner.Enums.Figure2DKind.Line)
                {
                    blnWith = false;
                    break;
                }
            }

            if (blnWith)
            {
                //直線ラインのみのばあい、それを探す（たくさん出てきたら外す＝やらない）
                objTargetFigure = null;
                // A second SideInfo figure clears the target and ends the search, so the method
                // returns without changes. liRemLine ends up holding only the target's index.
                for (int i = 0; i < objParts.Figure.Count; i++)
                {
                    zLNSFDLiner.Types.Figure2D objFg = objParts.Figure[i];
                    if (objFg.SideInfo != null)
                    {
                        if (objTargetFigure != null)
                        {
                            objTargetFigure = null;
                            break;
                        }
                        else
                        {
                            objTargetFigure = objFg;
                            liRemLine.Add(i);
                        }
                    }
                }
            }

            if (objTargetFigure == null) { return; }


            System.Collections.Generic.List<zLNSFDLiner.Types.Figure2D> liRet = new List<Types.Figure2D>();
            // Unlike the up-cut, this passes the part's FitMark to the zLNScallop overloads and
            // does not check GJUpCut here. A None mark leaves liRet empty, which returns below.
            switch (zLNPara.BuildFrame.GJUpMark)
            {
                case zLNPara.Enums.BuildFrame.GJUpMark.VCut:
                    bool blnret1 = zLNScallop.MakeGussetUp_VCut(objTargetFigure, Geometry.Arc2D.ArcEnums.ArcDirection.CW,
                        zLNPara.BuildFrame.GJUpCut, objParts.FitMark, out liRet);
                    if (!blnret1) { liRet.Clear(); }
                    break;
                case zLNPara.Enums.BuildFrame.GJUpMark.LCut:
                    bool blnret2 = zLNScallop.MakeGussetUp_ReCut(objTargetFigure, Geometry.Arc2D.ArcEnums.ArcDirection.CW,
                        zLNPara.BuildFrame.GJUpCut, false, objParts.FitMark, out liRet);
                    if (!blnret2) { liRet.Clear(); }
                    break;
            }

            if (liRet.Count == 0) { return; }


            // Uses the same remove-then-insert splice with a single index, so the results take the
            // target's old position.
            int i3 = liRemLine[0];
            //リムーブブして
            liRemLine.Sort();
            for (int jj = (liRemLine.Count - 1); jj >= 0; jj--)
            {
                objParts.Figure.RemoveAt(liRemLine[jj]);
            }

            //インポートする場所を求める
            if (liRemLine.Count > 0)
            {
                int icnt = liRemLine.IndexOf(i3);
                i3 = i3 - icnt;
            }
            for (int jj = (liRet.Count - 1); jj >= 0; jj--)
            {
                zLNSFDLiner.Types.Figure2D objFgInp = new zLNSFDLiner.Types.Figure2D(liRet[jj]);
                if (i3 > (objParts.Figure.Count - 1))
                {
                    objParts.Figure.Add(objFgInp);
                }
                else
                {
                    objParts.Figure.Insert(i3, objFgInp);
                }
            }

        }

        //アンカーベースのカット処理を入れる処理・・・23/01/10＝＞勝手にアンカーベースカット部を追加出力等インプレに影響する可能性があるので・・・
        private void msubReflect_AnchorBaseCut(ref SteelMaster vobj_zLNBzMst, ref zLNSFDLiner.Types.Plate robjPlate, byte vbytFaceNo, zLNSFDLiner.Enums.Figure2DSideKind2 venmSideKind)
        {

            // Only the first part that contains any figure of the requested side kind is used;
            // later parts are ignored.
            zLNSFDLiner.Types.PlateParts objParts = null;
            for (int i = 0; i < robjPlate.Parts.Count; i++)
            {
                for (int j = 0; j < robjPlate.Parts[i].Figure.Count; j++)
                {
                    if (robjPlate.Parts[i].Figure[j].SideKind == venmSideKind)
                    {
                        objParts = robjPlate.Parts[i];
                        break;
                    }
                }
                if (objParts != null) { break; }
            }
            if (objParts == null) { return;}

            zLNSFDLiner.Types.Figure2D objTargetFigure = null;

            List<int> liTargetFigureNNo = new List<int>();

            // That part must hold exactly one figure of the side kind. A second one clears the
            // target and nothing is cut.
            for (int i = 0; i < objParts.Figure.Count; i++)
            {
                zLNSFDLiner.Types.Figure2D objFg = objParts.Figure[i];
                if (objFg.SideKind == venmSideKind)
                {
                        if (objTargetFigure != null)
                        {
                            objTargetFigure = null;
                            break;
                        }
                        else
                        {
                            objTargetFigure = objFg;//ライン部を探す
                            liTargetFigureNNo.Add(i);
                        }
                }
            }
            if (objTargetFigure == null) { return; }

            // The target must carry SideInfo that points to an anchor base which Get_AnchorBase
            // can find by KindID.
            if (objTargetFigure.SideInfo == null) { return; }


            zLNSFDLiner.Types.AnchorBase objAnchor = null;
            if (objTargetFigure.SideInfo.Kind == zLNSFDLiner.Enums.DataType.AnchorBase)
            {
                if (!Get_AnchorBase(zLNSFDLiner.Enums.IDKind.ID, objTargetFigure.SideInfo.KindID, out objAnchor))
                {
                    objAnchor = null;
                }
            }

            if (objAnchor == null) { return; }

            //隙間を求める・・・2024/06/09　あんかーべーすの隙間を求める
            double dblGapWidth = 0;
            //Std派ウェルド区分
            SteelFrame.WeldCommon.WeldModel.Item objWItem = SteelFrame.WeldCommon.Get.WeldInfo(objTargetFigure.SideInfo.WeldBuiIndex, objTargetFigure.SideInfo.WeldMethodID, robjPlate.Thick, 
                objTargetFigure.SideInfo.WeldBui, objTargetFigure.SideInfo.WeldGapHalf, robjPlate.Standard);

            // The gap passed to Base_Cut is the GapNum of the weld item. That item is looked up
            // from the side's weld index, method, part and gap-half data, plus the plate's
            // thickness and standard.
            dblGapWidth = objWItem.GapNum;

            System.Collections.Generic.List<zLNSFDLiner.Types.Figure2D> liRet = new List<Types.Figure2D>();

            // Base_Cut gets the anchor base and the target by reference, along with the face
            // number and gap. A false return or an empty list leaves the part unchanged.
            bool blnret1 = Base_Cut(this, vobj_zLNBzMst, ref objAnchor, vbytFaceNo, ref objTargetFigure, dblGapWidth, out liRet);
            if (!blnret1) { return; }


            if (liRet.Count == 0) { return; }

            // Splicing uses the index saved during the search, not the target reference. The
            // position therefore holds even if Base_Cut replaces objTargetFigure.
            int i3 = liTargetFigureNNo[0];

            //リムーブブして
            liTargetFigureNNo.Sort();
            for (int jj = (liTargetFigureNNo.Count - 1); jj >= 0; jj--)
            {
                objParts.Figure.RemoveAt(liTargetFigureNNo[jj]);
            }

            //インポートする場所を求める
            if (liTargetFigureNNo.Count > 0)
            {
                int icnt = liTargetFigureNNo.IndexOf(i3);
                i3 = i3 - icnt;
            }

            for (int jj = (liRet.Count - 1); jj >= 0; jj--)
            {
                zLNSFDLiner.Types.Figure2D objFgInp = new zLNSFDLiner.Types.Figure2D(liRet[jj]);
                if (i3 > (objParts.Figure.Count - 1))
                {
                    objParts.Figure.Add(objFgInp);
                }
                else
                {
                    objParts.Figure.Insert(i3, objFgInp);
                }
            }


        }



    }

}
