/*
 * Turns a material rectangle (four corner points plus section dimensions) into drawable outlines,
 * web points and a core line for a steel member. GetDataMatRect expands one input into a
 * DataMatDraw item per rectangle that GetMatRectList returns. The four-output GetDataMatDraw
 * rejects zero-size rectangles and dispatches on Material.Shape to a builder that fills PosGroup
 * lists of points and arc entries. The drawing overloads turn each group into either a single arc
 * or ellipse, or a closed chain of arcs joined by straight lines, written either into a
 * DrawingDocument (group ids kept in outGroupID) or into Figure2D lists. BuildMaterialOutline is
 * the builder for the Y shape and walks twelve outline points around the rectangle.
 */
using System;
using System.Collections.Generic;
using Geometry;
using SteelFrame;
using DataType = SteelFrame.DrawingDocument.DocumentEnums.DataType;
using GroupKind = SteelFrame.DrawingDocument.DocumentEnums.GroupKind;
using Pair = SteelFrame.BarModel.BarEnums.Pair;
using Shape = SteelFrame.BarModel.BarEnums.Shape;

namespace LN
{
    public partial class zLNMaterialRect
    {
        /// <summary>
        /// 2020/05/20 材料線　受け(V)/受け(U)/上/下/を取得する
        /// </summary>
        /// <param name="vobjData">[I/ ]DataMatRectをセットする</param>
        /// <param name="rcolDataMatDraw">[ /O]DataMatDrawをセットする</param>
        public static void GetDataMatRect(ref MaterialRectTypes.DataMatRect vobjData, out List<MaterialRectTypes.DataMatDraw> rcolDataMatDraw) {
            // The output list is created first, so the caller always gets a non-null list, which
            // is empty when GetMatRectList yields no rectangles.
            rcolDataMatDraw = new List<MaterialRectTypes.DataMatDraw>();
            List<MaterialRectTypes.MstRectList> wcolRectList;
            // Each rectangle returned here becomes one DataMatDraw item below. The same
            // MaterialInfo, set, flange and web basis and draw position feed every rectangle.
            GetMatRectList(ref vobjData.MaterialInfo, vobjData.MaterialSet, vobjData.MaterialBasisFLG, vobjData.MaterialBasisWEB, vobjData.DrawPos, out wcolRectList);
            for (int i = 0; i < wcolRectList.Count; i++) {
                MaterialRectTypes.DataMatDraw wobjData = new MaterialRectTypes.DataMatDraw();
                wobjData.Material = vobjData.MaterialInfo.Material;
                // The rectangle list stores its corners at indexes 1 to 4, while DataMatDraw uses
                // 0 to 3, so every corner shifts down by one: source RectPos[1] becomes corner 0,
                // and source RectPos[4] becomes corner 3.
                wobjData.RectPos[0] = wcolRectList[i].RectPos[1];
                wobjData.RectPos[1] = wcolRectList[i].RectPos[2];
                wobjData.RectPos[2] = wcolRectList[i].RectPos[3];
                wobjData.RectPos[3] = wcolRectList[i].RectPos[4];
                // MaterialSet is taken from each rectangle entry, so items can differ in
                // orientation. Material and FHeader are the same for every item.
                wobjData.MaterialSet = wcolRectList[i].MaterialSet;
                wobjData.FHeader = vobjData.FHeader;
                rcolDataMatDraw.Add(wobjData);
            }
        }
        
        // データクラスから描く
        /// <summary>
        /// 2017/10/01 データクラスから作図
        /// </summary>
        /// <param name="rcolData">[I/ ]DataMatDrawのリストのデータをセットする</param>
        /// <param name="robjF6x">[I/ ]F6xを呼び出す</param>
        public static void GetDataMatDraw(ref List<MaterialRectTypes.DataMatDraw> rcolData, ref DrawingDocument robjF6x) {
            // Each item is drawn on its own, and each item's outGroupID is rebuilt by the
            // single-item overload.
            for (int i = 0; i < rcolData.Count; i++) {
                GetDataMatDraw(rcolData[i], ref robjF6x);
            }
        }

        /// <summary>
        /// 2019/11/06 作図する
        /// </summary>
        /// <param name="robjData">[I/ ]データをセットする</param>
        /// <param name="robjF6x">[I/ ]作図に用いる</param>
        public static void GetDataMatDraw(MaterialRectTypes.DataMatDraw robjData, ref DrawingDocument robjF6x) {
            // 作図しGroupＩＤを返したいので以下生成
            robjData.outGroupID = new List<int>();
            // 座標点群を取得
            List<MaterialRectTypes.PosGroup> lstGrp;
            // Uses the short overload, so the maximum-thickness results are dropped here.
            GetDataMatDraw(ref robjData, out lstGrp);
            // データなしなら抜ける
            if (lstGrp.Count == 0) {
                // Returning here also skips AddSeamArcs, so seam arcs are only added when at least
                // one point group exists.
                return;
            }

            // wFLine is declared once and reused for every connecting line in every group.
            DrawingDocument.DocumentTypes.Group wgrp;
            DrawingDocument.DocumentTypes.FLine wFLine = new DrawingDocument.DocumentTypes.FLine();
            // A group with one entry is drawn as a closed curve in a Part group. A group with more
            // entries is drawn as a closed Polyline group. An empty group draws nothing and adds
            // no id.
            for (int i = 0; i < lstGrp.Count; i++) {
                // 円
                if (lstGrp[i].PDat.Count == 1) {
                    wgrp = new DrawingDocument.DocumentTypes.Group();
                    wgrp.Kind = GroupKind.Part;
                    // 他形状で外を円でトレスやつで真円の場合片方(1,0)だが、0,1の番号で作図したいので、円ではなく弧としてセットする
                    if (lstGrp[i].PDat[0].DataType == DataType.FArc) {
                        // A full circle traced as an FArc is written as a two-point arc. Its
                        // radius is measured as the distance from the centre Pc to LPos, unlike
                        // the polyline path, which reads R from the entry.
                        DrawingDocument.DocumentTypes.FArc2 wArc = new DrawingDocument.DocumentTypes.FArc2();
                        wArc.Pc = lstGrp[i].PDat[0].FEllipseArc.Pc;
                        wArc.R = zDLCAD.Distance.Line(ref lstGrp[i].PDat[0].FEllipseArc.Pc, ref lstGrp[i].PDat[0].FEllipseArc.LPos);
                        wArc.Ps = lstGrp[i].PDat[0].FEllipseArc.Ps;
                        wArc.Pe = lstGrp[i].PDat[0].FEllipseArc.Pe;
                        wArc.Direction = lstGrp[i].PDat[0].FEllipseArc.Direction;
                        wgrp.Data.Add(robjF6x.Real.Add(ref robjData.FHeader, ref wArc));
                    }
                    else {
                        // Any other single entry is written as its ellipse arc unchanged.
                        wgrp.Data.Add(robjF6x.Real.Add(ref robjData.FHeader, ref lstGrp[i].PDat[0].FEllipseArc));
                    }
                    // The group is added after its member, so outGroupID holds one id per
                    // non-empty group, in group order.
                    robjData.outGroupID.Add(robjF6x.Real.Add(ref wgrp));
                }
                // 多線
                else if (lstGrp[i].PDat.Count != 0) {
                    wgrp = new DrawingDocument.DocumentTypes.Group();
                    wgrp.Kind = GroupKind.Polyline;
                    // Each entry n is joined to the next entry m, and the last entry wraps back to
                    // entry 0, which closes the outline. For four points this gives the edges 0-1,
                    // 1-2, 2-3 and 3-0.
                    for (int nn = 0; nn < lstGrp[i].PDat.Count; nn++) {
                        int n = nn;
                        int m;
                        if (nn == lstGrp[i].PDat.Count - 1) {
                            m = 0;
                        }
                        else {
                            m = nn + 1;
                        }

                        // 一つ目、指定点
                        if (lstGrp[i].PDat[n].DataType != DataType.Pos) {
                            // 一つ目がf6xのArcとasartのArcの境の場合は1pieceに入っている
                            if (lstGrp[i].PDat[n].DataType == DataType.FArc) {
                                // In a polyline the arc radius comes from the entry's own R value,
                                // not from the ellipse axis point.
                                DrawingDocument.DocumentTypes.FArc2 wArc = new DrawingDocument.DocumentTypes.FArc2();
                                wArc.Pc = lstGrp[i].PDat[n].FEllipseArc.Pc;
                                wArc.R = lstGrp[i].PDat[n].R;
                                wArc.Ps = lstGrp[i].PDat[n].FEllipseArc.Ps;
                                wArc.Pe = lstGrp[i].PDat[n].FEllipseArc.Pe;
                                wArc.Direction = lstGrp[i].PDat[n].FEllipseArc.Direction;
                                wgrp.Data.Add(robjF6x.Real.Add(ref robjData.FHeader, ref wArc));
                            }
                            else {
                                // A non-FArc arc entry is written as an ellipse arc. Either way,
                                // the connecting line that follows starts at the arc's end point
                                // Pe, so the arc and the line meet.
                                wgrp.Data.Add(robjF6x.Real.Add(ref robjData.FHeader, ref lstGrp[i].PDat[n].FEllipseArc));
                            }
                            // lineの始点
                            wFLine.Ps = lstGrp[i].PDat[n].FEllipseArc.Pe;
                        }
                        else {
                            // lineの始点
                            wFLine.Ps = lstGrp[i].PDat[n].Pos;
                        }

                        // 二つ目の指定点、二つ目がf6xのArcとasartのArcの境の場合は1pieceに入っている
                        if (lstGrp[i].PDat[m].DataType != DataType.Pos) {
                            // lineの終点
                            wFLine.Pe = lstGrp[i].PDat[m].FEllipseArc.Ps;
                        }
                        else {
                            // lineの終点
                            wFLine.Pe = lstGrp[i].PDat[m].Pos;
                        }
                        // The line runs from entry n's exit to entry m's entry: the start point Ps
                        // of an arc, or the plain point itself. This way arcs and lines chain end
                        // to end around the group.
                        wgrp.Data.Add(robjF6x.Real.Add(ref robjData.FHeader, ref wFLine));
                    }
                    // One Polyline group is added per multi-entry group, holding its arcs and
                    // lines in walk order.
                    robjData.outGroupID.Add(robjF6x.Real.Add(ref wgrp));
                }
            }
            // Runs once after all groups are written, using the same item and document.
            AddSeamArcs(ref robjData, ref robjF6x);
        }

        /// <summary>
        /// 2019/11/05 作図用座標点群及び図面にはいらない線を取得する。中空管なら内周部門は含んでいない。
        /// </summary>
        /// <param name="vobjData">[I/ ]データをセットする</param>
        /// <param name="rcolMatPos">[ /O]座標点群をセットする</param>
        /// <remarks>最大板厚、最大板厚 FT-WT-SBRiseを考慮する状況がなく、また本データを加工にいかすことがない。そのため
        /// GetDataMatDraw(ref MaterialRectTypes.DataMatDraw vobjData, out List<MaterialRectTypes.PosGroup> rcolMatPos, out double rdblMaxThick, out int rintMaxThickStd)をコール
        /// する時の引数を省略形
        /// </remarks>
        public static void GetDataMatDraw(ref MaterialRectTypes.DataMatDraw vobjData, out List<MaterialRectTypes.PosGroup> rcolMatPos) {
            // These outputs are computed by the full overload but ignored by this short form.
            double wdblMaxThick;
            int wintMaxThickStd;
            GetDataMatDraw(ref vobjData, out rcolMatPos, out wdblMaxThick, out wintMaxThickStd);
        }

        /// <summary>
        /// 2019/10/21 最大板厚（寸法上）を考慮する,余白考慮無し
        /// </summary>
        /// <param name="vobjData">[I/ ]データをセットする</param>
        /// <param name="rcolMatPos">[ /O]座標点群をセットする</param>
        public static void GetDataMatDraw(ref MaterialRectTypes.DataMatDraw vobjData, out List<MaterialRectTypes.PosGroup> rcolMatPos, out double rdblMaxThick, out int rintMaxThickStd) {
            // Defaults are set first, so a zero-size rectangle or an unhandled shape returns an
            // empty list and zero thickness.
            rcolMatPos = new List<MaterialRectTypes.PosGroup>();
            rdblMaxThick = 0;
            rintMaxThickStd = 0;
            // 長方形の大きさがゼロサイズの場合は処理しない。エレメントCを１ｍｍでとったり、0,0位置で右にしかとらないなど
            if (vobjData.RectPos != null) {
                // 長方形の大きさがゼロサイズの場合は処理しない。エレメントCを１ｍｍでとったり、0,0位置で右にしかとらないなど
                if (vobjData.RectPos[0].Comp(ref vobjData.RectPos[2]) == true || vobjData.RectPos[1].Comp(ref vobjData.RectPos[3]) == true) {
                    // The rectangle counts as zero size when corner 0 matches corner 2, or corner
                    // 1 matches corner 3, according to Comp. A null RectPos skips this test, and
                    // the builder decides; BuildMaterialOutline returns without points in that
                    // case.
                    return;
                }
            }
            
            // Each shape goes to exactly one builder. Any Shape value not listed falls through
            // with no points.
            switch (vobjData.Material.Shape) {
                case Shape.Y:
                    // The Y shape uses the twelve-point outline built by BuildMaterialOutline
                    // below.
                    BuildMaterialOutline(ref vobjData, ref rcolMatPos, out  rdblMaxThick, out  rintMaxThickStd);
                break;
                case Shape.T:
                CollectRectPosEdges(ref vobjData, ref rcolMatPos, out  rdblMaxThick, out  rintMaxThickStd);
                break;
                case Shape.L:
                    CollectRectPosGroupsRise(ref vobjData, ref rcolMatPos, out  rdblMaxThick, out  rintMaxThickStd);
                break;
                case Shape.H:
                    CollectRectPosGroupsWebCut(ref vobjData, ref rcolMatPos, out  rdblMaxThick, out  rintMaxThickStd);
                break;
                case Shape.C:
                    BuildLinerGroups(ref vobjData, ref rcolMatPos, out  rdblMaxThick, out  rintMaxThickStd);
                break;
                // Plate, RL, RR, Chamfer and B share one corner-based builder.
                case Shape.Plate:
                case Shape.RL:
                case Shape.RR:
                case Shape.Chamfer:
                case Shape.B:
                    BuildShapeCorners(ref vobjData, ref rcolMatPos, out  rdblMaxThick, out  rintMaxThickStd);
                break;
                case Shape.Fb:
                    BuildFlangeSegments(ref vobjData, ref rcolMatPos, out  rdblMaxThick, out  rintMaxThickStd);
                break;
                // The round, ellipse and TWO_P variants share the ellipse-arc builder.
                case Shape.TWO_P:
                case Shape.RND:
                case Shape.RND_65:
                case Shape.RND_66:
                case Shape.ELLIPSE:
                case Shape.ELLIPSE_65:
                    BuildEllipseArcs(ref vobjData, ref rcolMatPos, out  rdblMaxThick, out  rintMaxThickStd);
                break;
                // These variants all use the plain rectangle builder.
                case Shape.Fb_65:
                case Shape.Fb_66:
                case Shape.Angle_65:
                    BuildPlainRect(ref vobjData, ref rcolMatPos, out  rdblMaxThick, out  rintMaxThickStd);
                break;
                case Shape.JI:
                case Shape.JL:
                case Shape.L_63:
                case Shape.L_64:
                BuildRoundedCorners(ref vobjData, ref rcolMatPos, out  rdblMaxThick, out  rintMaxThickStd);
                break;
                case Shape.I:
                BuildFlangeOutline(ref vobjData, ref rcolMatPos, out  rdblMaxThick, out  rintMaxThickStd);
                break;
                case Shape.TD:
                BuildBendOutline(ref vobjData, ref rcolMatPos, out  rdblMaxThick, out  rintMaxThickStd);
                break;
                case Shape.KC:
                BuildVerticalGroups(ref vobjData, ref rcolMatPos, out  rdblMaxThick, out  rintMaxThickStd);
                break;
                case Shape.I_65:
                    BuildSimpleGroups(ref vobjData, ref rcolMatPos, out  rdblMaxThick, out  rintMaxThickStd);
                break;
                case Shape.KT:
                BuildRoundedGroups(ref vobjData, ref rcolMatPos, out  rdblMaxThick, out  rintMaxThickStd);
                break;
            }
        }

        /// <summary>
        /// 2019/10/21 最大板厚（寸法上）を考慮する,余白込
        /// </summary>
        /// <param name="robjData">[I/ ]データをセットする</param>
        /// <param name="rcolFig">[ /O]描かれる線要素をList<Figure2D>の形式でセットする</param>
        public static void GetDataMatDraw(MaterialRectTypes.DataMatDraw robjData, out Dictionary<int , List<zLNSFDLiner.Types.Figure2D>> rcolFig) {
            // Figures are grouped by point-group index, so each key matches one PosGroup from the
            // short GetDataMatDraw.
            rcolFig = new Dictionary<int, List<zLNSFDLiner.Types.Figure2D>>();
            // 座標点群を取得
            List<MaterialRectTypes.PosGroup> lstgrp;
            // Uses the short overload, so thickness is ignored. If this returns no groups, the
            // dictionary stays empty.
            GetDataMatDraw(ref robjData, out lstgrp);
            if (lstgrp.Count == 0) {
                return;
            }

            for (int i = 0; i < lstgrp.Count; i++) {
                List<zLNSFDLiner.Types.Figure2D> lstfig = new List<zLNSFDLiner.Types.Figure2D>();
                // The key is added before the group is inspected, so an empty group still gets a
                // key with an empty list, and the keys stay contiguous from 0 to Count - 1.
                rcolFig.Add(i, lstfig);
                // 円
                if (lstgrp[i].PDat.Count == 1) {
                    // 他形状で外を円でトレスやつで真円の場合片方(1,0)だが、0,1の番号で作図したいので、円ではなく弧としてセットする
                    if (lstgrp[i].PDat[0].DataType == DataType.FArc) {
                        Arc2D wArc = new Arc2D();
                        wArc.Pc = lstgrp[i].PDat[0].FEllipseArc.Pc;
                        // As in the document overload, a lone FArc's radius is the Pc-to-LPos
                        // distance.
                        wArc.R = zDLCAD.Distance.Line(ref lstgrp[i].PDat[0].FEllipseArc.Pc, ref lstgrp[i].PDat[0].FEllipseArc.LPos);
                        wArc.Ps = lstgrp[i].PDat[0].FEllipseArc.Ps;
                        wArc.Pe = lstgrp[i].PDat[0].FEllipseArc.Pe;
                        wArc.Direction = lstgrp[i].PDat[0].FEllipseArc.Direction;
                        // 描くデータクラス
                        zLNSFDLiner.Types.Figure2D wobjFig = new zLNSFDLiner.Types.Figure2D();
                        wobjFig.Kind = zLNSFDLiner.Enums.Figure2DKind.Arc;
                        wobjFig.Figure = wArc;
                        lstfig.Add(wobjFig);
                    }
                    else {
                        // The ellipse copy keeps both axis points, LPos and SPos, along with the
                        // centre, the end points and the direction.
                        zDL_EllipseArc wEllipseArc = new zDL_EllipseArc();
                        wEllipseArc.Pc = lstgrp[i].PDat[0].FEllipseArc.Pc;
                        wEllipseArc.LPos = lstgrp[i].PDat[0].FEllipseArc.LPos;
                        wEllipseArc.SPos = lstgrp[i].PDat[0].FEllipseArc.SPos;
                        wEllipseArc.Ps = lstgrp[i].PDat[0].FEllipseArc.Ps;
                        wEllipseArc.Pe = lstgrp[i].PDat[0].FEllipseArc.Pe;
                        wEllipseArc.Direction = lstgrp[i].PDat[0].FEllipseArc.Direction;
                        // 描くデータクラス
                        zLNSFDLiner.Types.Figure2D wobjFig = new zLNSFDLiner.Types.Figure2D();
                        wobjFig.Kind = zLNSFDLiner.Enums.Figure2DKind.EllipseArc;
                        wobjFig.Figure = wEllipseArc;
                        lstfig.Add(wobjFig);
                    }

                }
                // 多線
                else if (lstgrp[i].PDat.Count != 0) {
                    // Unlike the document overload, arcs and lines are appended to one flat list
                    // in walk order (arc, line, arc, line and so on), with no group wrapper and no
                    // AddSeamArcs step.
                    for (int nn = 0; nn < lstgrp[i].PDat.Count; nn++) {
                        int n = nn;
                        int m;
                        if (nn == lstgrp[i].PDat.Count - 1) {
                            m = 0;
                        }
                        else {
                            m = nn + 1;
                        }
                        // A fresh line is created each pass, because the figure stores the line
                        // object itself.
                        zDL_Line wLine = new zDL_Line();

                        // 一つ目、指定点
                        if (lstgrp[i].PDat[n].DataType != DataType.Pos) {
                            // 一つ目がf6xのArcとasartのArcの境の場合は1pieceに入っている
                            if (lstgrp[i].PDat[n].DataType == DataType.FArc) {
                                Arc2D wArc = new Arc2D();
                                wArc.Pc = lstgrp[i].PDat[n].FEllipseArc.Pc;
                                // The radius is read from the entry's R value, matching the
                                // document overload's polyline path.
                                wArc.R = lstgrp[i].PDat[n].R;
                                wArc.Ps = lstgrp[i].PDat[n].FEllipseArc.Ps;
                                wArc.Pe = lstgrp[i].PDat[n].FEllipseArc.Pe;
                                wArc.Direction = lstgrp[i].PDat[n].FEllipseArc.Direction;
                                // 描くデータクラス
                                zLNSFDLiner.Types.Figure2D wobjFig = new zLNSFDLiner.Types.Figure2D();
                                wobjFig.Kind = zLNSFDLiner.Enums.Figure2DKind.Arc;
                                wobjFig.Figure = wArc;
                                lstfig.Add(wobjFig);
                            }
                            else {
                                zDL_EllipseArc wEllipseArc = new zDL_EllipseArc();
                                wEllipseArc.Pc = lstgrp[i].PDat[n].FEllipseArc.Pc;
                                wEllipseArc.LPos = lstgrp[i].PDat[n].FEllipseArc.LPos;
                                wEllipseArc.SPos = lstgrp[i].PDat[n].FEllipseArc.SPos;
                                wEllipseArc.Ps = lstgrp[i].PDat[n].FEllipseArc.Ps;
                                wEllipseArc.Pe = lstgrp[i].PDat[n].FEllipseArc.Pe;
                                wEllipseArc.Direction = lstgrp[i].PDat[n].FEllipseArc.Direction;
                                // 描くデータクラス
                                zLNSFDLiner.Types.Figure2D wobjFig = new zLNSFDLiner.Types.Figure2D();
                                wobjFig.Kind = zLNSFDLiner.Enums.Figure2DKind.EllipseArc;
                                wobjFig.Figure = wEllipseArc;
                                lstfig.Add(wobjFig);
                            }
                            // lineの始点
                            wLine.Ps = lstgrp[i].PDat[n].FEllipseArc.Pe;
                        }
                        else {
                            // lineの始点
                            wLine.Ps = lstgrp[i].PDat[n].Pos;
                        }

                        // 二つ目の指定点、二つ目がf6xのArcとasartのArcの境の場合は1pieceに入っている
                        if (lstgrp[i].PDat[m].DataType != DataType.Pos) {
                            // lineの終点
                            wLine.Pe = lstgrp[i].PDat[m].FEllipseArc.Ps;
                        }
                        else {
                            // lineの終点
                            wLine.Pe = lstgrp[i].PDat[m].Pos;
                        }
                        // 描くデータクラス
                        zLNSFDLiner.Types.Figure2D wobjLineFig = new zLNSFDLiner.Types.Figure2D();
                        // Every edge yields one Line figure, including the closing edge from the
                        // last entry back to entry 0.
                        wobjLineFig.Kind = zLNSFDLiner.Enums.Figure2DKind.Line;
                        wobjLineFig.Figure = wLine;
                        lstfig.Add(wobjLineFig);
                    }
                }
            }
        }

        /// <summary>
        /// 2019/10/22 ウェブの座標点を取得
        /// </summary>
        /// <param name="vobjData">[I/ ]データをセットする</param>
        /// <param name="rusrMatPos">[ /O]ウェブの座標点を配列でセットする</param>
        public static void GetDataMatWeb(MaterialRectTypes.DataMatDraw vobjData, out zDL_Point[] rusrMatPos) {
            // Four default points are returned unchanged when the rectangle is zero size, using
            // the same corner test as GetDataMatDraw.
            rusrMatPos = new zDL_Point[4];
            // 長方形の大きさがゼロサイズの場合は処理しない。エレメントCを１ｍｍでとったり、0,0位置で右にしかとらないなど
            if (vobjData.RectPos[0].Comp(ref vobjData.RectPos[2]) == true
                || vobjData.RectPos[1].Comp(ref vobjData.RectPos[3]) == true) {
                return;
            }
            // 形状に合わせた処理
            switch (vobjData.Material.Shape) {
                // These shapes take their web points from GetOutlinePoints.
                case Shape.Y:
                case Shape.L:
                case Shape.T:
                case Shape.KT:
                    GetOutlinePoints(ref vobjData, ref rusrMatPos);
                break;

                // H and C share BuildOutlinePoints.
                case Shape.H:
                case Shape.C:
                    BuildOutlinePoints(ref vobjData, ref rusrMatPos);
                break;

                // JI and JL fall through to the L_63 and L_64 case, so all four offset the
                // rectangle by the web thickness WT.
                case Shape.JI:
                case Shape.JL:

                case Shape.L_63:
                case Shape.L_64:
                    OffsetRectPoints(ref vobjData, vobjData.Material.WT, ref rusrMatPos);
                break;

                case Shape.I:
                    OffsetRectPoints(ref vobjData, vobjData.Material.FT, ref rusrMatPos);
                break;

                case Shape.TD:
                case Shape.KC:
                    // TD offsets by WT and KC by FT. Both share the call below with the chosen
                    // thickness.
                    double wdblThick = vobjData.Material.WT;
                    if (vobjData.Material.Shape == Shape.KC) {
                        wdblThick = vobjData.Material.FT;
                    }
                    OffsetRectPoints(ref vobjData, wdblThick, ref rusrMatPos);
                break;

                // Any other shape returns the rectangle's corners as its web points.
                default:
                    CopyRectPositions(ref vobjData, ref rusrMatPos);
                break;
            }

        }

        /// <summary>
        /// 2019/10/22 コア材の座標点を取得
        /// </summary>
        /// <param name="vobjData">[I/ ]データをセットする</param>
        /// <param name="robjMatLine">[ /O]コア材の線分をセットする</param>
        public static void GetDataMatCore(MaterialRectTypes.DataMatCore vobjData, out zDL_Line robjMatLine) {
            // A default line is returned when the rectangle is zero size.
            robjMatLine = new zDL_Line();
            // 長方形の大きさがゼロサイズの場合は処理しない。エレメントCを１ｍｍでとったり、0,0位置で右にしかとらないなど
            if (vobjData.RectPos[0].Comp(ref vobjData.RectPos[2]) == true
                || vobjData.RectPos[1].Comp(ref vobjData.RectPos[3]) == true) {
                return;
            }
            // The flag becomes 1 only for a Double pair whose shape is I, JI, KC, JL, L_63, L_64
            // or TD. Every other combination stays 0.
            byte wbytPair = 0;
            // 二重形材の場合
            if (vobjData.Pair == Pair.Double) {
                switch (vobjData.Material.Shape) {
                    case Shape.I:
                    case Shape.JI:
                    case Shape.KC:
                    case Shape.JL:
                    case Shape.L_63:
                    case Shape.L_64:
                    case Shape.TD:
                        wbytPair = 1;
                    break;
                }
            }
            // 線分
            if (wbytPair == 0) {
                // Single members, and double members of other shapes, get the line from
                // GetMidSpanLine.
                GetMidSpanLine(ref vobjData, ref robjMatLine);
            }
            // 長方形
            else {
                // Double members of the listed shapes get the line from GetEdgeLine instead.
                GetEdgeLine(ref vobjData, ref robjMatLine);
            }
        }

        /// <summary>
        /// 2020/05/20 インターフェア
        /// </summary>
        /// <param name="d">[I/ ]データをセットする</param>
        /// <param name="rlstPos">[I/O]線要素になる座標をリストでセットする,lstPos[x].PDat[0,1].DataType=Pos　lstPos[x].PDat[2].DataType=FEllipseArc</param>
        /// <param name="rdblMaxThick">[ /O]最大板厚をセットする</param>
        /// <param name="rintMaxThickStd">[ /O]最大板厚が寸法-WT、FTのどちらなのか示す寸法Wか寸法Fをセットする</param>
        private static void BuildMaterialOutline(ref MaterialRectTypes.DataMatDraw d, ref List<MaterialRectTypes.PosGroup> rlstPos, out double rdblMaxThick, out int rintMaxThickStd) {
            // 材料座標
            zDL_Line lnfy = default(zDL_Line), lnfx = default(zDL_Line);
            // 材料座標線要素
            MaterialRectTypes.PosGroup wstLnMat = new MaterialRectTypes.PosGroup();
            // Local copies are kept so that the sign flip below does not change d.Material or
            // d.SB_Rise.
            double wdblFT = d.Material.FT;
            double wdblWT = d.Material.WT;
            double wdblSBRise = d.SB_Rise;
            // The maximum thickness is the larger of FT and WT, and its dimension code comes from
            // StdF or StdW. A tie keeps FT, because the comparison is strict. For example, FT 12
            // and WT 9 give 12 with StdF, while FT 9 and WT 12 give 12 with StdW.
            rdblMaxThick = wdblFT;
            rintMaxThickStd = d.Material.StdF;
            if (rdblMaxThick < wdblWT) {
                rdblMaxThick = wdblWT;
                rintMaxThickStd = d.Material.StdW;
            }
            // データに座標がなければ抜ける
            if (d.RectPos == null) {
                // The thickness outputs are already set, but no point group is added when there
                // are no corners.
                return;
            }
            // 法線方向に対して(考慮しないと)最大板厚が奥に食い込む--> 反転させれば食い込まないで作図可能 --> まずは判定する
            if (CheckRectArea(d) == 1) {
                // All three values change sign together, so every offset and the sub-beam shift
                // move to the other side of their lines. The thickness outputs above keep their
                // positive values.
                wdblFT = -wdblFT;
                wdblWT = -wdblWT;
                wdblSBRise = -wdblSBRise;
            }
            // 座標作図用
            zDL_Point wobjTmp = default(zDL_Point), wobjTmp2 = default(zDL_Point);
            // 受け(U)
            if (d.MaterialSet == zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft || d.MaterialSet == zLNSFDLiner.Enums.MaterialSet.VerticalDownRight
                || d.MaterialSet == zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft || d.MaterialSet == zLNSFDLiner.Enums.MaterialSet.VerticalUpRight) {

                // The four Vertical sets run the flanges along edges 3 to 0 and 1 to 2. lnfx and
                // lnfy are those edges offset by FT.
                zDLCAD.Offset.Line(wdblFT, ref d.RectPos[3], ref d.RectPos[0], ref lnfx);
                zDLCAD.Offset.Line(wdblFT, ref d.RectPos[1], ref d.RectPos[2], ref lnfy);
                // センターライン
                zDL_Line wobjCenterFx = new zDL_Line();
                // 左下⇒右上の中心線
                zDLCAD.MidPos.Line(ref d.RectPos[1], ref d.RectPos[2], ref wobjCenterFx.Ps);
                // The first centre line runs from the midpoint of edge 1 to 2 to the midpoint of
                // edge 3 to 0, across the rectangle between the two flange edges.
                zDLCAD.MidPos.Line(ref d.RectPos[3], ref d.RectPos[0], ref wobjCenterFx.Pe);
                // サブビーム上がり量
                if (wdblSBRise != 0) {
                    // Both ends are moved by the sub-beam rise relative to their own edge. The
                    // move is skipped when the rise is zero.
                    zDLCAD.Move.PointOnLineV(wdblSBRise, ref d.RectPos[1], ref d.RectPos[2], ref wobjCenterFx.Ps, ref wobjCenterFx.Ps);
                    zDLCAD.Move.PointOnLineV(wdblSBRise, ref d.RectPos[3], ref d.RectPos[0], ref wobjCenterFx.Pe, ref wobjCenterFx.Pe);
                }
                // The centre line is offset by half the web thickness and written back into
                // itself, giving one web face.
                zDLCAD.Offset.Line(wdblWT / 2d, ref wobjCenterFx.Ps, ref wobjCenterFx.Pe, ref wobjCenterFx);
                // センターライン
                zDL_Line wobjCenterFy = new zDL_Line();
                // 左上⇒右下の中心線
                zDLCAD.MidPos.Line(ref d.RectPos[3], ref d.RectPos[0], ref wobjCenterFy.Ps);
                // The second centre line uses the same midpoints in reverse order. The same WT/2
                // offset then gives the second web face.
                zDLCAD.MidPos.Line(ref d.RectPos[1], ref d.RectPos[2], ref wobjCenterFy.Pe);
                // サブビーム上がり量
                if (wdblSBRise != 0) {
                    zDLCAD.Move.PointOnLineV(wdblSBRise, ref d.RectPos[3], ref d.RectPos[0], ref wobjCenterFy.Ps, ref wobjCenterFy.Ps);
                    zDLCAD.Move.PointOnLineV(wdblSBRise, ref d.RectPos[1], ref d.RectPos[2], ref wobjCenterFy.Pe, ref wobjCenterFy.Pe);
                }
                zDLCAD.Offset.Line(wdblWT / 2d, ref wobjCenterFy.Ps, ref wobjCenterFy.Pe, ref wobjCenterFy);

                #region 値の追加 2020/3/4

                // The outline is walked in order: corner 0, the flange-line end, the two points
                // where the flange lines meet the first web face (carrying radius R1), the next
                // flange-line end, corners 1 and 2, and so on back to corner 3. That makes twelve
                // entries.
                wstLnMat.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[0], 3, 20));
                wstLnMat.PDat.Add(new MaterialRectTypes.PosInfo(lnfx.Pe, 3, 21));
                // 交点計算
                zDLCAD.Cross.LineToLine(ref lnfx, ref wobjCenterFx, ref wobjTmp);
                wstLnMat.PDat.Add(new MaterialRectTypes.PosInfo(wobjTmp, d.Material.R1, 3, 0));
                // 交点計算
                zDLCAD.Cross.LineToLine(ref lnfy, ref wobjCenterFx, ref wobjTmp);
                wstLnMat.PDat.Add(new MaterialRectTypes.PosInfo(wobjTmp, d.Material.R1, 3, 41));
                // This is the end of flange line lnfy nearest corner 1, so the walk leaves the
                // flange there.
                wstLnMat.PDat.Add(new MaterialRectTypes.PosInfo(lnfy.Ps, 3, 40)); // R1
                wstLnMat.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[1], 4, 0));
                wstLnMat.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[2], 1, 40)); // R2
                wstLnMat.PDat.Add(new MaterialRectTypes.PosInfo(lnfy.Pe, 1, 41));
                // The same flange line now meets the second web face, giving the R1 corner on the
                // opposite side.
                zDLCAD.Cross.LineToLine(ref lnfy, ref wobjCenterFy, ref wobjTmp);
                wstLnMat.PDat.Add(new MaterialRectTypes.PosInfo(wobjTmp, d.Material.R1, 1, 0));
                // 交点計算
                zDLCAD.Cross.LineToLine(ref lnfx, ref wobjCenterFy, ref wobjTmp);
                wstLnMat.PDat.Add(new MaterialRectTypes.PosInfo(wobjTmp, d.Material.R1, 1, 21));
                wstLnMat.PDat.Add(new MaterialRectTypes.PosInfo(lnfx.Ps, 1, 20)); // R3
                wstLnMat.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[3], 2, 0));

                #endregion

            }
            // 受け(V)
            else {
                // The V branch runs the flanges along edges 0 to 1 and 2 to 3 instead, and the
                // walk below starts at corner 1.
                zDLCAD.Offset.Line(wdblFT, ref d.RectPos[0], ref d.RectPos[1], ref lnfx);
                zDLCAD.Offset.Line(wdblFT, ref d.RectPos[2], ref d.RectPos[3], ref lnfy);
                // センターライン
                zDL_Line wobjCenterFx = new zDL_Line();
                // 左下⇒右上の中心線
                zDLCAD.MidPos.Line(ref d.RectPos[2], ref d.RectPos[3], ref wobjCenterFx.Ps);
                // The centre line runs from the midpoint of edge 2 to 3 to the midpoint of edge 0
                // to 1, mirroring the vertical branch with the edges swapped.
                zDLCAD.MidPos.Line(ref d.RectPos[0], ref d.RectPos[1], ref wobjCenterFx.Pe);
                // サブビーム上がり量
                if (wdblSBRise != 0) {
                    zDLCAD.Move.PointOnLineV(wdblSBRise, ref d.RectPos[2], ref d.RectPos[3], ref wobjCenterFx.Ps, ref wobjCenterFx.Ps);
                    zDLCAD.Move.PointOnLineV(wdblSBRise, ref d.RectPos[0], ref d.RectPos[1], ref wobjCenterFx.Pe, ref wobjCenterFx.Pe);
                }
                zDLCAD.Offset.Line(wdblWT / 2d, ref wobjCenterFx.Ps, ref wobjCenterFx.Pe, ref wobjCenterFx);
                // センターライン
                zDL_Line wobjCenterFy = new zDL_Line();
                // 左上⇒右下の中心線
                zDLCAD.MidPos.Line(ref d.RectPos[0], ref d.RectPos[1], ref wobjCenterFy.Ps);
                zDLCAD.MidPos.Line(ref d.RectPos[2], ref d.RectPos[3], ref wobjCenterFy.Pe);
                // サブビーム上がり量
                if (wdblSBRise != 0) {
                    // The second centre line gets the same sub-beam shift, applied to its reversed
                    // endpoints.
                    zDLCAD.Move.PointOnLineV(wdblSBRise, ref d.RectPos[0], ref d.RectPos[1], ref wobjCenterFy.Ps, ref wobjCenterFy.Ps);
                    zDLCAD.Move.PointOnLineV(wdblSBRise, ref d.RectPos[2], ref d.RectPos[3], ref wobjCenterFy.Pe, ref wobjCenterFy.Pe);
                }
                zDLCAD.Offset.Line(wdblWT / 2d, ref wobjCenterFy.Ps, ref wobjCenterFy.Pe, ref wobjCenterFy);

                #region 値の追加 2020/3/4

                // The V walk runs corner 1, the lnfx end, two R1 corners and the lnfy start, then
                // corners 2 and 3, the second pair of R1 corners, the lnfx start and corner 0.
                // That makes twelve entries, as in the vertical branch.
                wstLnMat.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[1], 4, 30));
                wstLnMat.PDat.Add(new MaterialRectTypes.PosInfo(lnfx.Pe, 4, 31));
                // 交点計算
                zDLCAD.Cross.LineToLine(ref lnfx, ref wobjCenterFx, ref wobjTmp2);
                wstLnMat.PDat.Add(new MaterialRectTypes.PosInfo(wobjTmp2, d.Material.R1, 4, 0));
                // 交点計算
                zDLCAD.Cross.LineToLine(ref lnfy, ref wobjCenterFx, ref wobjTmp2);
                wstLnMat.PDat.Add(new MaterialRectTypes.PosInfo(wobjTmp2, d.Material.R1, 4, 11));
                wstLnMat.PDat.Add(new MaterialRectTypes.PosInfo(lnfy.Ps, 4, 10)); // R1
                wstLnMat.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[2], 1, 0));
                wstLnMat.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[3], 2, 10)); // R2
                wstLnMat.PDat.Add(new MaterialRectTypes.PosInfo(lnfy.Pe, 2, 11));
                zDLCAD.Cross.LineToLine(ref lnfy, ref wobjCenterFy, ref wobjTmp2);
                wstLnMat.PDat.Add(new MaterialRectTypes.PosInfo(wobjTmp2, d.Material.R1, 2, 0));
                // 交点計算
                zDLCAD.Cross.LineToLine(ref lnfx, ref wobjCenterFy, ref wobjTmp2);
                wstLnMat.PDat.Add(new MaterialRectTypes.PosInfo(wobjTmp2, d.Material.R1, 2, 31));
                wstLnMat.PDat.Add(new MaterialRectTypes.PosInfo(lnfx.Ps, 2, 30)); // R3
                wstLnMat.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[0], 3, 0));

                #endregion

            }
            // Arc directions are fixed once for whichever branch built the points, before the
            // group is published.
            NormalizeArcDirections(ref wstLnMat);

            // Exactly one group is added per call, so a Y member yields a single closed outline.
            rlstPos.Add(wstLnMat);
        }
    }
}
