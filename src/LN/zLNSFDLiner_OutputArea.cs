/*
 * Decides which grids and grid intersection points (keyplans) of a zLNSFDLiner stay out of output,
 * and builds the outline figures used to test whether a point lies inside the output area. One
 * constructor starts from a list of grid IDs and traces closed outlines by walking connected grid
 * figures. The other constructor starts from a drawn point list and hides keyplans that fall
 * outside it. Check_Point, Check_HideGrid and Check_HideKeyplan answer queries against that state.
 * Create_zLNSFDLiner copies the source object, records the hidden grids in the copy, and rebuilds
 * its dimension streets from the streets that still show.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Geometry;
namespace LN
{
    /// <summary>
    /// 出力範囲クラス
    /// </summary>
    public class zLNSFDLiner_OutputArea
    {
        /// <summary>
        /// Holds the private data shapes used only by this class: the source record for a rebuilt
        /// dimension street, and the figure set that one output area is tested against.
        /// </summary>
        private static class Models
        {
            /// <summary>
            /// 通り芯情報載せ替え元情報
            /// </summary>
            public class DimStreetInfo
            {
                /// <summary>通り芯ベースID</summary>
                public int StreetBaseID;

                /// <summary>通り芯ID</summary>
                public int StreetID;

                /// <summary>寸法通り芯の種別</summary>
                public zLNSFDLiner.Enums.DimStreetType DimStreetType;

                /// <summary>上下方向か左右方向か</summary>
                public zLNSFDLiner.Enums.DimStreetSpanFlag SpanFlag;

                /// <summary>自動寸法の配置</summary>
                public zLNSFDLiner.Enums.DimStreetPos AutoDimPos;

                /// <summary>
                /// 通り芯情報載せ替え元情報
                /// </summary>
                /// <param name="vintStreetBaseID">通り芯ベースID</param>
                /// <param name="vintStreetID">通り芯ID</param>
                /// <param name="venmDimStreetType">寸法通り芯の種別</param>
                /// <param name="venmSpanFlag">上下方向か左右方向か</param>
                /// <param name="venmAutoDimPos">自動寸法の配置</param>
                public DimStreetInfo(int vintStreetBaseID, int vintStreetID, zLNSFDLiner.Enums.DimStreetType venmDimStreetType, zLNSFDLiner.Enums.DimStreetSpanFlag venmSpanFlag, zLNSFDLiner.Enums.DimStreetPos venmAutoDimPos)
                {
                    // Stores each argument unchanged; Create_zLNSFDLiner builds one of these for
                    // the first and for the last sorted street of each street base, then turns it
                    // into a DimStreet.
                    StreetBaseID = vintStreetBaseID;
                    StreetID = vintStreetID;
                    DimStreetType = venmDimStreetType;
                    SpanFlag = venmSpanFlag;
                    AutoDimPos = venmAutoDimPos;
                }
            }

            /// <summary>
            /// 判定図形クラス
            /// </summary>
            public class CheckAreaFig
            {
                /// <summary>頂点座標</summary>
                public List<zDL_Point> Polygon;
                /// <summary>直線図形</summary>
                public List<zDL_Line> Line;
                /// <summary>円弧図形</summary>
                public List<Arc2D> Arc;

                /// <summary>
                /// 判定図形クラス
                /// </summary>
                public CheckAreaFig()
                {
                    // All three lists are created empty so Check_Point can branch on their counts
                    // without null checks; Polygon holds each outline figure's start point in walk
                    // order, and Line and Arc hold copies of the straight and curved outline
                    // figures.
                    Polygon = new List<zDL_Point>();
                    Line = new List<zDL_Line>();
                    Arc = new List<Arc2D>();
                }
            }
        }

        //============================================================
        // プロパティ
        //============================================================

        // 出力エリアクラスの休止要素
        private HashSet<int> mcolHide_GridID;
        // 出力エリアクラスの休止要素
        private HashSet<int> mcolHide_KeyplanID;

        /// <summary>出力エリア判定用の図形リスト</summary>
        private List<Models.CheckAreaFig> mcolCheckAreaFig;

        /// <summary>参照元LNオブジェクト</summary>
        private zLNSFDLiner mobj_zLNSFDLiner;

        //============================================================
        // コンストラクタ
        //============================================================
        /// <summary>
        /// 出力範囲クラス
        /// </summary>
        /// <param name="vobj_zLNSFDLiner">参照元LNオブジェクト</param>
        /// <param name="venmType">要素の種別</param>
        /// <param name="vcolID">要素ID格納リスト</param>
        public zLNSFDLiner_OutputArea(zLNSFDLiner vobj_zLNSFDLiner, zLNSFDLiner.Enums.DataType venmType, List<int> vcolID)
        {
            // Kept so that Create_zLNSFDLiner can copy the same source object later.
            mobj_zLNSFDLiner = vobj_zLNSFDLiner;

            //------------------------------------------------------------
            // まず除外するグリッドIDを求める。
            mcolHide_GridID = new HashSet<int>();
            // Only DataType.Grid fills the hidden-grid set; with any other type the set stays
            // empty, so every grid is a candidate for the outlines below.
            switch (venmType)
            {
                case zLNSFDLiner.Enums.DataType.Grid:
                    // A set gives constant-time lookups in the loop below, and duplicate IDs in
                    // vcolID make no difference.
                    var lcolGridID = new HashSet<int>(vcolID);
                    //指定グリッドID以外を除外する。
                    for (int i = 0; i < vobj_zLNSFDLiner.Count_Grid; i++)
                    {
                        zLNSFDLiner.Types.Grid usrGrid;
                        // Grids are read by index from 0 to Count_Grid - 1, and an index whose
                        // read fails is skipped; each grid whose ID is not in vcolID is hidden, so
                        // a vcolID of three IDs leaves only those three grids shown.
                        var result = vobj_zLNSFDLiner.Get_Grid(zLNSFDLiner.Enums.IDKind.Index, i, out usrGrid);
                        if (result)
                        {
                            if (lcolGridID.Contains(usrGrid.ID) == false)
                            {
                                mcolHide_GridID.Add(usrGrid.ID);
                            }
                        }
                    }
                    break;
            }

            //------------------------------------------------------------
            // 次に除外する通り芯交点を求める。
            mcolHide_KeyplanID = new HashSet<int>();
            // Maps each keyplan ID to the IDs of every grid that ends on it, through KeyID1 or
            // KeyID2; a grid whose two keys are equal is listed twice under that key.
            Dictionary<int, List<int>> lcolGridStore = new Dictionary<int, List<int>>();
            for (int i = 0; i < vobj_zLNSFDLiner.Count_Grid; i++)
            {
                zLNSFDLiner.Types.Grid usrGrid;
                var result = vobj_zLNSFDLiner.Get_Grid(zLNSFDLiner.Enums.IDKind.Index, i, out usrGrid);
                if (result)
                {
                    List<int> liststore;
                    if (!lcolGridStore.TryGetValue(usrGrid.KeyID1, out liststore))
                    {
                        liststore = new List<int>();
                        lcolGridStore.Add(usrGrid.KeyID1, liststore);
                    }
                    liststore.Add(usrGrid.ID);

                    if (!lcolGridStore.TryGetValue(usrGrid.KeyID2, out liststore))
                    {
                        liststore = new List<int>();
                        lcolGridStore.Add(usrGrid.KeyID2, liststore);
                    }
                    liststore.Add(usrGrid.ID);
                }
            }
            for (int i = 0; i < vobj_zLNSFDLiner.Count_Keyplan; i++)
            {
                zLNSFDLiner.Types.Keyplan usrKeyplan;
                var result = vobj_zLNSFDLiner.Get_Keyplan(zLNSFDLiner.Enums.IDKind.Index, i, out usrKeyplan);
                if (result)
                {
                    List<int> liststore;
                    // A keyplan that no grid references fails this lookup and is never hidden
                    // here.
                    if (lcolGridStore.TryGetValue(usrKeyplan.ID, out liststore))
                    {
                        // A keyplan is hidden only when every grid ending on it is hidden; for
                        // example, with grids 5 and 7 meeting at keyplan 3 and only grid 5 hidden,
                        // keyplan 3 stays shown.
                        bool allHidden = true;
                        for (int j = 0; j < liststore.Count; j++)
                        {
                            if (!mcolHide_GridID.Contains(liststore[j]))
                            {
                                allHidden = false;
                                break;
                            }
                        }
                        if (allHidden)
                        {
                            mcolHide_KeyplanID.Add(usrKeyplan.ID);
                        }
                    }
                }
            }

            //------------------------------------------------------------
            // 出力エリア判定用の図形リストを求める。
            mcolCheckAreaFig = new List<Models.CheckAreaFig>();
            // Collects the IDs of grids already used by an outline or found inside a closed
            // outline; it persists across passes of the loop below so that each pass traces a new
            // outline from what is left.
            HashSet<int> lfinGridStore = new HashSet<int>();
            // Each pass traces one outline. The pass ends when no grid figure is left or no line
            // qualifies as a start. The start figure always stays in the outline and is added to
            // lfinGridStore, so every pass consumes at least one grid and the loop ends.
            while (true)
            {
                //------------------------------------------------------------
                // 通り芯交点辞書を作る。
                Dictionary<int, zDL_Point> lcolKeyplanDic = new Dictionary<int, zDL_Point>();
                for (int i = 0; i < vobj_zLNSFDLiner.Count_Keyplan; i++)
                {
                    zLNSFDLiner.Types.Keyplan usrKeyplan;
                    var result = vobj_zLNSFDLiner.Get_Keyplan(zLNSFDLiner.Enums.IDKind.Index, i, out usrKeyplan);
                    if (result)
                    {
                        lcolKeyplanDic.Add(usrKeyplan.ID, usrKeyplan.Pos);
                    }
                }

                //------------------------------------------------------------
                // グリッド線図形を辞書に格納する。（処理済みの通り芯IDを除く）
                Dictionary<int, zLNSFDLiner.Types.Figure2D> lcolFigs = new Dictionary<int, zLNSFDLiner.Types.Figure2D>();
                for (int i = 0; i < vobj_zLNSFDLiner.Count_Grid; i++)
                {
                    zLNSFDLiner.Types.Grid usrGrid;
                    var result = vobj_zLNSFDLiner.Get_Grid(zLNSFDLiner.Enums.IDKind.Index, i, out usrGrid);
                    // Only grids that are readable, not yet processed and not hidden become
                    // figures, keyed by grid ID.
                    if (result && !lfinGridStore.Contains(usrGrid.ID) && !mcolHide_GridID.Contains(usrGrid.ID))
                    {
                        zLNSFDLiner.Types.Street usrStreet;
                        result = vobj_zLNSFDLiner.Get_Street(zLNSFDLiner.Enums.IDKind.ID, usrGrid.StreetID, out usrStreet);
                        if (result)
                        {
                            // Streets whose line style is neither Line nor Arc add no figure, so
                            // their grids are never part of an outline.
                            switch (usrStreet.LineStyle)
                            {
                                case zLNSFDLiner.Enums.StreetLineStyle.Line:
                                    var litem = new zLNSFDLiner.Types.Figure2D();
                                    litem.Kind = zLNSFDLiner.Enums.Figure2DKind.Line;
                                    // The dictionary indexer throws KeyNotFoundException when a
                                    // grid refers to a keyplan that is not in the current keyplan
                                    // list.
                                    litem.Figure = new zDL_Line(lcolKeyplanDic[usrGrid.KeyID1], lcolKeyplanDic[usrGrid.KeyID2]);
                                    lcolFigs.Add(usrGrid.ID, litem);
                                    break;
                                case zLNSFDLiner.Enums.StreetLineStyle.Arc:
                                    var arcItem = new zLNSFDLiner.Types.Figure2D();
                                    arcItem.Kind = zLNSFDLiner.Enums.Figure2DKind.Arc;
                                    // The arc takes its centre, radius and direction from the
                                    // grid's street, and its two ends from the grid's keyplan
                                    // positions.
                                    arcItem.Figure = new Arc2D(usrStreet.Lines.Pc, usrStreet.Lines.R, lcolKeyplanDic[usrGrid.KeyID1], lcolKeyplanDic[usrGrid.KeyID2], usrStreet.Lines.Direction);
                                    lcolFigs.Add(usrGrid.ID, arcItem);
                                    break;
                            }
                        }
                    }
                }

                //------------------------------------------------------------
                // 図形がなくなったら終了する。
                if (lcolFigs.Count == 0)
                {
                    // No remaining figures means every shown grid has been placed in some outline
                    // or found inside one.
                    break;
                }

                //------------------------------------------------------------
                // 全図形を含める矩形領域を作る。
                int lintFirstGridID = 0;
                zLNSFDLiner.Types.Figure2D lobj_Figure = null;
                // Starts from the largest and smallest doubles so that the first figure's mapped
                // values replace them; after the loop, lusrRectPos holds the smallest X and Y of
                // any figure's mapped position, and lusrRectSize holds the largest mapped size
                // values.
                var lusrRectPos = new zDL_Point(double.MaxValue, double.MaxValue);
                var lusrRectSize = new zDL_Point(double.MinValue, double.MinValue);
                foreach (var item in lcolFigs)
                {
                    zDL_Point lusrMapPos;
                    zDL_Point lusrMapSize;
                    // Mapping gives each figure's position and size; only the position minimum,
                    // lusrRectPos, is used as the reference point for picking the start line.
                    item.Value.Mapping(out lusrMapPos, out lusrMapSize);
                    if (lusrRectPos.X > lusrMapPos.X)
                    {
                        lusrRectPos.X = lusrMapPos.X;
                    }
                    if (lusrRectPos.Y > lusrMapPos.Y)
                    {
                        lusrRectPos.Y = lusrMapPos.Y;
                    }
                    if (lusrRectSize.X < lusrMapSize.X)
                    {
                        lusrRectSize.X = lusrMapSize.X;
                    }
                    if (lusrRectSize.Y < lusrMapSize.Y)
                    {
                        lusrRectSize.Y = lusrMapSize.Y;
                    }
                }

                //------------------------------------------------------------
                // 矩形領域の上辺に平行な通り芯のうち、最初の図形を求める

                //距離をセットする
                double ldblNearestDis = double.MaxValue;
                // Starts at 90 so that any qualifying line, whose angle is at most 45, wins a tie
                // on distance against the empty starting state.
                double ldblNearestAng = 90;
                foreach (var item in lcolFigs)
                {
                    //除外対象なら無視する。
                    if (item.Value.Kind != zLNSFDLiner.Enums.Figure2DKind.Line)
                    {
                        continue;
                    }
                    var sameline = (zDL_Line)item.Value.Figure;
                    //角度を求める。
                    var ldblAng = zDLCAD.Angle.Line(ref sameline.Ps, ref sameline.Pe);
                    // The line angle is folded into 0 to 90 degrees, and only lines within 45
                    // degrees of horizontal qualify, with 45 itself accepted through Comp.DEG; for
                    // example, 30 degrees qualifies and 60 degrees is skipped.
                    ldblAng = Math.Abs(zDLCAD.Conv.DEG90to90(ldblAng));
                    var lflgChk = zDLCAD.Comp.DEG(ldblAng, 45);
                    if (lflgChk || ldblAng <= 45)
                    {
                        //距離を求める。
                        var lusrCross = new zDL_Point();
                        // The distance is measured from the minimum corner lusrRectPos to the
                        // line's perpendicular foot.
                        var ldblNewDis = zDLCAD.Distance.PointToLine(ref lusrRectPos, ref sameline.Ps, ref sameline.Pe);
                        zDLCAD.Cross.PointToLine(ref lusrRectPos, ref sameline.Ps, ref sameline.Pe, ref lusrCross);
                        var lflgOn = zDLCAD.Check.PointOnLine2(ref lusrCross, ref sameline);
                        // When the perpendicular foot falls outside the segment, the distance to
                        // the nearer endpoint is used instead; for a corner at (0,0) and a segment
                        // from (5,1) to (9,1), the foot (0,1) is off the segment, so the distance
                        // becomes the length from (0,0) to (5,1), about 5.10.
                        if (!lflgOn)
                        {
                            var ldblChkDis = new double[2];
                            ldblChkDis[0] = zDLCAD.Distance.Line(ref lusrRectPos, ref sameline.Ps);
                            ldblChkDis[1] = zDLCAD.Distance.Line(ref lusrRectPos, ref sameline.Pe);
                            if (ldblChkDis[0] < ldblChkDis[1])
                            {
                                ldblNewDis = ldblChkDis[0];
                            }
                            else
                            {
                                ldblNewDis = ldblChkDis[1];
                            }
                        }

                        //上辺までの距離から
                        var flgnear = zDLCAD.Comp.Dbl(ldblNearestDis, ldblNewDis);
                        if (flgnear)
                        {
                            //角度が小さい方をとる
                            if (ldblNearestAng < ldblAng)
                            {
                                continue;
                            }
                        }
                        else
                        {
                            if (ldblNearestDis < ldblNewDis)
                            {
                                continue;
                            }
                        }
                        lintFirstGridID = item.Key;
                        lobj_Figure = item.Value;
                        ldblNearestDis = ldblNewDis;
                        ldblNearestAng = ldblAng;
                    }
                }
                if (lintFirstGridID == 0)
                {
                    // Figures that remain, for example only arcs or only steep lines, form no
                    // further outline and stay unprocessed.
                    break;
                }

                //------------------------------------------------------------
                // 出る判定用のPolygonをつくる
                Models.CheckAreaFig lobj_CheckAreaFig = null;
                zDL_Point lusrPstPoint, lusrPedPoint;
                var flgCCW = false;
                // The start and end points of the chosen figure seed the walk: the walk continues
                // from lusrPedPoint and is closed when it gets back to lusrPstPoint.
                lobj_Figure.Get_EdgePoint(true, out lusrPstPoint);
                lobj_Figure.Get_EdgePoint(false, out lusrPedPoint);
                //探索方向
                var laddline = new zDL_Point();
                zDLCAD.Vector.Line(ref lusrPstPoint, ref lusrPedPoint, ref laddline);
                // Orients the start figure so that it runs toward larger X. The figure is copied
                // before ReverseSE, so the entry in lcolFigs keeps its own direction.
                if (lusrPstPoint.X > lusrPedPoint.X)
                {
                    lobj_Figure = new zLNSFDLiner.Types.Figure2D(lobj_Figure);
                    lobj_Figure.ReverseSE();
                    zDL_Point.Swap(ref lusrPstPoint, ref lusrPedPoint);
                }

                //------------------------------------------------------------
                // 左回転
                var lcolOutlineFigs = new List<zLNSFDLiner.Types.Figure2D>();
                // lcolOutlineID records every figure ever taken into the walk, including figures
                // later backed out of, so that a dead-end branch is not tried twice within this
                // pass.
                var lcolOutlineID = new HashSet<int>();
                var lobjOrigin = new zLNSFDLiner.Types.Figure2D(lobj_Figure);
                lobjOrigin.ID = lintFirstGridID;
                lcolOutlineFigs.Add(lobjOrigin);
                lcolOutlineID.Add(lintFirstGridID);
                //左回転開始位置
                var lusrCCWStartPoint = lusrPstPoint;

                // Each step picks the next figure that joins the current end point, until the walk
                // closes or backs out down to the start figure.
                while (true)
                {
                    //単位ベクトル
                    var lusrTanPointA = new zDL_Point();
                    // For an arc this is the direction of its chord from start to end, not the
                    // tangent at its end.
                    zDLCAD.Vector.LineUnit(ref lusrPstPoint, ref lusrPedPoint, ref lusrTanPointA);
                    //回転したい相手図形のIDを求める。
                    var lintNextGridID = 0;
                    //座標を逆にしているか
                    var lflgChgSE = false;
                    //回転角度
                    double ldblNextAng = 180d;
                    foreach (var item in lcolFigs)
                    {
                        //除外対象は無視して進む。
                        if (lcolOutlineID.Contains(item.Key))
                        {
                            continue;
                        }
                        //開始、終了座標を求める。
                        zDL_Point lusrWorkPoint, lusrWorkPoint4;
                        item.Value.Get_EdgePoint(true, out lusrWorkPoint);
                        item.Value.Get_EdgePoint(false, out lusrWorkPoint4);
                        //現終点と接続しないならスキップする。
                        var flgChgSE = false;
                        // A candidate must have one end on the current end point; if only its end
                        // point matches, its ends are swapped here and flgChgSE records that the
                        // figure must be reversed when it is taken.
                        if (!zDL_Point.Comp(ref lusrPedPoint, ref lusrWorkPoint))
                        {
                            if (!zDL_Point.Comp(ref lusrPedPoint, ref lusrWorkPoint4))
                            {
                                continue;
                            }
                            zDL_Point.Swap(ref lusrWorkPoint, ref lusrWorkPoint4);
                            flgChgSE = true;
                        }
                        //線の場合に既存の外周図形と交差するならば処理をスキップする。
                        var flgSkip = false;
                        // The crossing test is skipped when the candidate would close the loop.
                        // Otherwise a line that crosses any outline figure except the last one is
                        // rejected; the last one is left out because it shares the joint point
                        // with the candidate.
                        if (!zDL_Point.Comp(ref lusrCCWStartPoint, ref lusrWorkPoint4))
                        {
                            if (item.Value.Kind == zLNSFDLiner.Enums.Figure2DKind.Line)
                            {
                                var lobj_SameLine = (zDL_Line)item.Value.Figure;
                                for (int j = 0; j < lcolOutlineFigs.Count - 1; j++)
                                {
                                    zDL_Point lusrCross;
                                    flgSkip = mmtdFig2D_CrossLine(lcolOutlineFigs[j], lobj_SameLine, out lusrCross);
                                    if (flgSkip)
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                        if (!flgSkip)
                        {
                            //角度を求める。
                            var lusrTanPointB = new zDL_Point();
                            zDLCAD.Vector.Line(ref lusrWorkPoint, ref lusrWorkPoint4, ref lusrTanPointB);
                            // Angle between the current direction and the candidate's chord. A
                            // candidate whose far end lies to the right of the current line gets a
                            // negative value, so the smallest value is the sharpest right turn;
                            // for example, a right turn of 90 degrees (-90) beats a straight-on 0
                            // and a left turn of 90.
                            var ldblBaseAng = zDLCAD.Angle.Vector2(ref lusrTanPointA, ref lusrTanPointB);
                            //決まった座標点の
                            var lflgPtLs = zDLCAD.Check.RelationLineToPoint(ref lusrWorkPoint4, ref lusrPstPoint, ref lusrPedPoint);
                            if (lflgPtLs == zDLCAD.CadEnums.Chk_RelationLineToPointResult.Right)
                            {
                                //内向きならマイナス値を取る。
                                ldblBaseAng *= -1;
                            }
                            //ここは小さい方を取る
                            if (!(ldblNextAng < ldblBaseAng))
                            {
                                lintNextGridID = item.Key;
                                lflgChgSE = flgChgSE;
                                ldblNextAng = ldblBaseAng;
                            }
                        }
                    }
                    // Dead end: the last figure is dropped and the walk resumes from the figure
                    // before it; its ID stays in lcolOutlineID, so the next attempt must take
                    // another branch.
                    if (lintNextGridID == 0)
                    {
                        //デッドエンドならとりあえず前の図形の終端に対して次を探索する
                        if (lcolOutlineFigs.Count > 1)
                        {
                            lcolOutlineFigs.RemoveAt(lcolOutlineFigs.Count - 1);
                            lcolOutlineFigs[lcolOutlineFigs.Count - 1].Get_EdgePoint(true, out lusrPstPoint);
                            lcolOutlineFigs[lcolOutlineFigs.Count - 1].Get_EdgePoint(false, out lusrPedPoint);
                        }
                        else
                        {
                            // Once only the start figure is left, there is no branch to back out
                            // to and the walk ends without closing; flgCCW stays false.
                            break;
                        }

                        continue;
                    }

                    //------------------------------------------------------------
                    var lobj_AddFig = new zLNSFDLiner.Types.Figure2D(lcolFigs[lintNextGridID]);
                    if (lflgChgSE) { lobj_AddFig.ReverseSE(); }
                    lobj_AddFig.ID = lintNextGridID;
                    lcolOutlineFigs.Add(lobj_AddFig);
                    lcolOutlineID.Add(lintNextGridID);
                    lobj_AddFig.Get_EdgePoint(true, out lusrPstPoint);
                    lobj_AddFig.Get_EdgePoint(false, out lusrPedPoint);
                    // The walk is closed when the taken figure ends on the first figure's start
                    // point.
                    if (zDL_Point.Comp(ref lusrCCWStartPoint, ref lusrPedPoint))
                    {
                        flgCCW = true;
                        break;
                    }
                }

                //------------------------------------------------------------
                // 外周図形確定
                lobj_CheckAreaFig = new Models.CheckAreaFig();
                // The polygon is made of each outline figure's start point in walk order. An
                // unclosed walk still produces an area figure, made from whatever chain is left.
                for (int i = 0; i < lcolOutlineFigs.Count; i++)
                {
                    var item = lcolOutlineFigs[i];
                    zDL_Point lusrpos;
                    item.Get_EdgePoint(true, out lusrpos);
                    lobj_CheckAreaFig.Polygon.Add(lusrpos);
                    if (item.Kind == zLNSFDLiner.Enums.Figure2DKind.Line)
                    {
                        lobj_CheckAreaFig.Line.Add(new zDL_Line((zDL_Line)item.Figure));
                    }
                    else if (item.Kind == zLNSFDLiner.Enums.Figure2DKind.Arc)
                    {
                        lobj_CheckAreaFig.Arc.Add(new Arc2D((Arc2D)item.Figure));
                    }
                    // Every outline figure, including the start figure, is marked as processed,
                    // which keeps it out of later passes.
                    lfinGridStore.Add(item.ID);
                }
                mcolCheckAreaFig.Add(lobj_CheckAreaFig);

                //包含図形をチェック
                if (flgCCW)
                {
                    foreach (var item in lcolFigs)
                    {
                        if (lfinGridStore.Contains(item.Key))
                        {
                            continue;
                        }
                        if (item.Value.Kind == zLNSFDLiner.Enums.Figure2DKind.Line)
                        {
                            var lobjLine = (zDL_Line)item.Value.Figure;
                            var flgIn = mmtdCheck_PointInCheckAreaFig(lobjLine.Ps, lobj_CheckAreaFig);
                            if (flgIn)
                            {
                                flgIn = mmtdCheck_PointInCheckAreaFig(lobjLine.Pe, lobj_CheckAreaFig);
                                if (flgIn)
                                {
                                    lfinGridStore.Add(item.Key);
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 出力範囲クラス
        /// </summary>
        /// <param name="vobj_zLNSFDLiner">参照元LNオブジェクト</param>
        /// <param name="vcolDrawArea">選択対象図形</param>
        public zLNSFDLiner_OutputArea(zLNSFDLiner vobj_zLNSFDLiner, List<zDL_Point> vcolDrawArea)
        {
            // Builds one area figure from the caller's points; the hidden sets are derived from it
            // afterwards.
            mobj_zLNSFDLiner = vobj_zLNSFDLiner;
            mcolCheckAreaFig = new List<Models.CheckAreaFig>();
            var lobjCheckAreaFig = new Models.CheckAreaFig();
            // Each pair of neighbouring points adds one line, and no line joins the last point
            // back to the first; 4 points give 4 polygon vertices and 3 lines, and 2 points give a
            // single line, which makes Check_Point measure distance to that line.
            for (int i = 0; i < vcolDrawArea.Count; i++)
            {
                lobjCheckAreaFig.Polygon.Add(vcolDrawArea[i]);
                if (i > 0)
                {
                    lobjCheckAreaFig.Line.Add(new zDL_Line(vcolDrawArea[i - 1], vcolDrawArea[i]));
                }
            }
            // Must be in place before the keyplan loop, because Check_Point reads
            // mcolCheckAreaFig.
            mcolCheckAreaFig.Add(lobjCheckAreaFig);

            //------------------------------------------------------------
            mcolHide_KeyplanID = new HashSet<int>();
            for (int i = 0; i < vobj_zLNSFDLiner.Count_Keyplan; i++)
            {
                zLNSFDLiner.Types.Keyplan lusrKeyplan;
                var result = vobj_zLNSFDLiner.Get_Keyplan(zLNSFDLiner.Enums.IDKind.Index, i, out lusrKeyplan);
                if (result)
                {
                    // Check_Point returns true for a point outside the area, so each keyplan
                    // outside is hidden.
                    var resCk = Check_Point(lusrKeyplan.Pos);
                    if (resCk)
                    {
                        mcolHide_KeyplanID.Add(lusrKeyplan.ID);
                    }
                }
            }

            //------------------------------------------------------------
            mcolHide_GridID = new HashSet<int>();
            for (int i = 0; i < vobj_zLNSFDLiner.Count_Grid; i++)
            {
                zLNSFDLiner.Types.Grid lusrGrid;
                var result = vobj_zLNSFDLiner.Get_Grid(zLNSFDLiner.Enums.IDKind.Index, i, out lusrGrid);
                if (result)
                {
                    // A grid is hidden only when both of its keyplans are hidden; a grid with one
                    // end inside the area stays shown.
                    var resCk = mcolHide_KeyplanID.Contains(lusrGrid.KeyID1);
                    if (resCk)
                    {
                        resCk = mcolHide_KeyplanID.Contains(lusrGrid.KeyID2);
                    }
                    if (resCk)
                    {
                        mcolHide_GridID.Add(lusrGrid.ID);
                    }
                }
            }
        }

        /// <summary>
        /// 計算に必要な部品
        /// </summary>
        /// <param name="vobjFig">判定図形</param>
        private static bool mmtdFig2D_CrossLine(zLNSFDLiner.Types.Figure2D vobjFig, zDL_Line vobjLine, out zDL_Point rusrCross)
        {
            // Tests whether segment vobjLine crosses the outline figure vobjFig. rusrCross
            // receives the intersection point, or the one chosen of several, even when the result
            // is false. Every kind that finds a point must still pass the final on-segment check
            // against vobjLine.
            var flgResult = false;

            rusrCross = new zDL_Point();
            switch (vobjFig.Kind)
            {
                case zLNSFDLiner.Enums.Figure2DKind.Line:
                    //線と線
                    var lusrFigLine = (zDL_Line)vobjFig.Figure;
                    // Parallel segments, including collinear ones, never count as crossing.
                    var result = zDLCAD.Check.Parallel(ref vobjLine.Ps, ref vobjLine.Pe, ref lusrFigLine.Ps, ref lusrFigLine.Pe);
                    if (!result)
                    {
                        result = zDLCAD.Cross.LineToLine(ref vobjLine, ref lusrFigLine, ref rusrCross);
                        if (result)
                        {
                            // The intersection point must also lie on the outline figure's own
                            // segment.
                            result = zDLCAD.Check.PointOnLine2(ref rusrCross, ref lusrFigLine);
                            if (result)
                            {
                                flgResult = true;
                            }
                        }
                    }
                    break;
                case zLNSFDLiner.Enums.Figure2DKind.Arc:
                    //円弧と線
                    var lusrFigArc = (Arc2D)vobjFig.Figure;
                    List<zDL_Point> lusrCross = null;
                    // The intersection is taken with the full circle of the arc; whether the point
                    // lies on the arc span is checked afterwards through its angle.
                    zDLCAD.Cross.LineToCirc(ref vobjLine.Ps, ref vobjLine.Pe, ref lusrFigArc.Pc, lusrFigArc.R, ref lusrCross);
                    if (lusrCross.Count != 0)
                    {
                        if (lusrCross.Count == 1)
                        {
                            rusrCross = lusrCross[0];
                        }
                        else if (lusrCross.Count > 1)
                        {
                            // With several intersections, the one with the smallest LineEx
                            // distance for vobjLine's points is kept as the single candidate.
                            double ldblDis = double.MaxValue;
                            for (int i = 0; i < lusrCross.Count; i++)
                            {
                                var pt = lusrCross[i];
                                var idis = zDLCAD.Distance.LineEx(ref pt, ref vobjLine.Pe, ref vobjLine.Ps);
                                if (ldblDis > idis)
                                {
                                    rusrCross = pt;
                                    ldblDis = idis;
                                }
                            }
                        }
                        var angs = new double[3];
                        angs[0] = zDLCAD.Angle.Line(ref lusrFigArc.Pc, ref lusrFigArc.Ps);
                        angs[1] = zDLCAD.Angle.Line(ref lusrFigArc.Pc, ref lusrFigArc.Pe);
                        angs[2] = zDLCAD.Angle.Line(ref lusrFigArc.Pc, ref rusrCross);
                        // For a Right-direction arc the start and end angles are swapped, so that
                        // the angle range below is tested in one fixed order.
                        if (lusrFigArc.Direction == Arc2D.ArcEnums.ArcDirection.Right)
                        {
                            CommonUtil.Swap(ref angs[0], ref angs[1]);
                        }
                        if (zDLCAD.Check.AngInArea(angs[2], angs[0], angs[1]))
                        {
                            flgResult = true;

                        }
                    }
                    break;
                // The ellipse case follows the arc case, but PointOnEllipseArc decides whether the
                // chosen point is on the span.
                case zLNSFDLiner.Enums.Figure2DKind.EllipseArc:
                    //楕円と線
                    var lusrFigEllipse = (zDL_EllipseArc)vobjFig.Figure;
                    List<zDL_Point> arrCross = null;
                    //交点なしならスキップ
                    zDLCAD.Cross.LineToEllipse(ref vobjLine.Ps, ref vobjLine.Pe,
                                        ref lusrFigEllipse.Pc,
                                        ref lusrFigEllipse.LPos,
                                        ref lusrFigEllipse.SPos, ref arrCross);
                    if (arrCross.Count != 0)
                    {
                        if (arrCross.Count == 1)
                        {
                            rusrCross = arrCross[0];
                        }
                        else if (arrCross.Count > 1)
                        {
                            double ldblDis = double.MaxValue;
                            for (int i = 0; i < arrCross.Count; i++)
                            {
                                var pt = arrCross[i];
                                var idis = zDLCAD.Distance.LineEx(ref pt, ref vobjLine.Pe, ref vobjLine.Ps);
                                if (ldblDis > idis)
                                {
                                    rusrCross = pt;
                                    ldblDis = idis;
                                }
                            }
                        }
                        if (zDLCAD.Check.PointOnEllipseArc(ref rusrCross, ref lusrFigEllipse))
                        {
                            flgResult = true;
                        }
                    }
                    break;
            }

            // The chosen point must also lie on vobjLine's own segment, so touching only the
            // line's extension does not count.
            if (flgResult)
            {
                //交点が線分上にいるかチェックする。
                flgResult = zDLCAD.Check.PointOnLine2(ref rusrCross, ref vobjLine);
            }

            return flgResult;
        }

        //============================================================
        // メソッド
        //============================================================
        /// <summary>
        /// 出力しない通り芯交点か
        /// </summary>
        /// <param name="vintKeyplanID">通り芯交点ID</param>
        /// <returns>出力しない場合はTrue</returns>
        public bool Check_HideKeyplan(int vintKeyplanID)
        {
            // True means the keyplan is kept out of output; the set is filled by whichever
            // constructor built this object.
            return mcolHide_KeyplanID.Contains(vintKeyplanID);
        }

        /// <summary>
        /// 出力しないグリッドか
        /// </summary>
        /// <param name="vintGridID">グリッドID</param>
        /// <returns>出力しない場合はTrue</returns>
        public bool Check_HideGrid(int vintGridID)
        {
            // True means the grid is kept out of output.
            return mcolHide_GridID.Contains(vintGridID);
        }

        /// <summary>
        /// 指定点が出力領域外にあるかチェックする。
        /// 厳密には出ているポイントと判定用領域の一番近い直線との距離がvdblGasaを超えているかどうかをチェックする
        /// Trueがかえってくれば、出力領域の外
        /// Falseがかえってくれば、出力領域の中 となる。
        /// </summary>
        /// <param name="vusrPos">チェックポイント</param>
        /// <param name="vdblGasa">判定用領域の直線から何mmの判定領域を取るか</param>
        /// <returns>falseなら領域内 trueなら領域外</returns>
        public bool Check_Point(zDL_Point vusrPos, double vdblGasa = 1e-08)
        {
            // The point counts as inside as soon as any area figure accepts it, which returns
            // false; with no figures, or none accepting, the result is true (outside).
            for (int i = 0; i < mcolCheckAreaFig.Count; i++)
            {
                var item = mcolCheckAreaFig[i];

                // A figure made of a single line is treated as a band around that segment, with no
                // inside or outside.
                if (item.Line.Count == 1 && item.Arc.Count == 0)
                {
                    //直線チェック１本しかないなら内外判定いらない
                    var lobjLine = item.Line[0];

                    //最短距離を求める
                    var distance = zDLCAD.Distance.PointToLine(ref vusrPos, ref lobjLine.Ps, ref lobjLine.Pe);
                    var lusrOutPos = new zDL_Point();
                    // When the perpendicular foot lies off the segment, the nearer endpoint's
                    // distance is used instead.
                    zDLCAD.Cross.PointToLine(ref vusrPos, ref lobjLine.Ps, ref lobjLine.Pe, ref lusrOutPos);
                    var ifgOut = zDLCAD.Check.PointOnLine2(ref lusrOutPos, ref lobjLine);
                    if (!ifgOut)
                    {
                        var darrLine = new double[2];
                        darrLine[0] = zDLCAD.Distance.Line(ref vusrPos, ref lobjLine.Ps);
                        darrLine[1] = zDLCAD.Distance.Line(ref vusrPos, ref lobjLine.Pe);
                        if (darrLine[0] < darrLine[1])
                        {
                            distance = darrLine[0];
                        }
                        else
                        {
                            distance = darrLine[1];
                        }
                    }
                    // A distance equal to vdblGasa within tolerance, or smaller, counts as inside;
                    // with vdblGasa 1, a point 0.5 from the segment is inside and a point 2 away
                    // is not.
                    if (zDLCAD.Comp.Dbl(distance, vdblGasa) || distance < vdblGasa)
                    {
                        return false;
                    }
                }
                else if (item.Line.Count == 0 && item.Arc.Count == 1)
                {
                    //円弧チェック１本しかないなら内外判定いらない
                    var lobjArc = item.Arc[0];

                    //ポイントが円弧の内側にあるかどうかを求める。
                    var distance = zDLCAD.Distance.Line(ref lobjArc.Pc, ref vusrPos);
                    // Only a point within vdblGasa of the arc's centre Pc goes on to the angle and
                    // endpoint tests; any other point is not accepted by this figure.
                    if (zDLCAD.Comp.Dbl(distance, vdblGasa) || distance < vdblGasa)
                    {
                        //許容誤差内なら内側判定とする。
                        var ang = zDLCAD.Angle.Line(ref lobjArc.Pc, ref vusrPos);
                        //始点と終点の角度を求める。
                        var ang1 = zDLCAD.Angle.Line(ref lobjArc.Pc, ref lobjArc.Ps);
                        var ang2 = zDLCAD.Angle.Line(ref lobjArc.Pc, ref lobjArc.Pe);
                        // For a Right-direction arc the start and end angles are swapped, and
                        // DEGSE then normalises the pair before the range test.
                        if (lobjArc.Direction == Arc2D.ArcEnums.ArcDirection.Right)
                        {
                            CommonUtil.Swap(ref ang1, ref ang2);
                        }
                        zDLCAD.Conv.DEGSE(ref ang1, ref ang2);
                        var result = zDLCAD.Check.AngInArea(ang, ang1, ang2);
                        if (result)
                        {
                            return false;
                        }
                        //外周なので、ワットとAngleで引っかからなかった時だけ判定必要。
                        var arrdis = new double[2];
                        arrdis[0] = zDLCAD.Distance.Line(ref vusrPos, ref lobjArc.Ps);
                        arrdis[1] = zDLCAD.Distance.Line(ref vusrPos, ref lobjArc.Pe);
                        if (arrdis[0] < arrdis[1])
                        {
                            distance = arrdis[0];
                        }
                        else
                        {
                            distance = arrdis[1];
                        }
                        if (zDLCAD.Comp.Dbl(distance, vdblGasa) || distance < vdblGasa)
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    //判定図形が作られている場合の判定
                    var lchkFlg = mmtdCheck_PointInCheckAreaFig(vusrPos, item, vdblGasa);
                    if (lchkFlg)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// The first arc the point lies in decides the result: true for arcs of any direction
        /// except Right, false for Right. If no arc claims the point, the polygon test with
        /// tolerance vdblGasa decides.
        /// </summary>
        private static bool mmtdCheck_PointInCheckAreaFig(zDL_Point vusrPos, Models.CheckAreaFig vobjCheckAreaFig, double vdblGasa = 1e-08)
        {
            for (int j = 0; j < vobjCheckAreaFig.Arc.Count; j++)
            {
                var iarc = vobjCheckAreaFig.Arc[j];
                var inArc = mmtdCheck_PointInArc(vusrPos, iarc, vdblGasa);
                if (inArc)
                {
                    //寸法内図形は出力対象でないためFALSE.
                    if (iarc.Direction == Arc2D.ArcEnums.ArcDirection.Right)
                    {
                        return false;
                    }
                    return true;
                }
            }
            //最後に判定領域
            var ck = zDLCAD.Check.PointInArea(ref vusrPos, ref vobjCheckAreaFig.Polygon, true, vdblGasa);
            if (ck)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// A point passes when it lies inside the arc's circle, with R equal within vdblGasa
        /// allowed, and on the accepted side of the chord from Ps to Pe. For example, with R 10 a
        /// point 5 from Pc passes the radius check, and one 12 away returns false.
        /// </summary>
        private static bool mmtdCheck_PointInArc(zDL_Point vusrPos, Arc2D vobjFig_Arc, double vdblGasa = 1e-08)
        {
            //中心からポイントの距離
            var resDis = zDLCAD.Distance.Line(ref vobjFig_Arc.Pc, ref vusrPos);
            if (zDLCAD.Comp.Dbl(vobjFig_Arc.R, resDis, vdblGasa) || vobjFig_Arc.R >= resDis)
            {
                //外周より内にあるのでOK
                var ichk = zDLCAD.Check.RelationLineToPoint(ref vusrPos, ref vobjFig_Arc.Ps, ref vobjFig_Arc.Pe);
                // A point on the chord line itself, reported as Under, is accepted whatever the
                // arc's direction.
                if (ichk == zDLCAD.CadEnums.Chk_RelationLineToPointResult.Under)
                {
                    return true;
                }
                else if (ichk == zDLCAD.CadEnums.Chk_RelationLineToPointResult.Left)
                {
                    // Left of the chord is accepted only for Right-direction arcs, and right of it
                    // only for arcs of other directions, so each arc accepts the side its bulge is
                    // on.
                    if (vobjFig_Arc.Direction == Arc2D.ArcEnums.ArcDirection.Right)
                    {
                        return true;
                    }
                    return false;
                }
                else if (ichk == zDLCAD.CadEnums.Chk_RelationLineToPointResult.Right)
                {
                    if (vobjFig_Arc.Direction == Arc2D.ArcEnums.ArcDirection.Right)
                    {
                        return false;
                    }
                    return true;
                }
            }
            // Points outside the circle, or with any other relation result, are not in the arc.
            return false;
        }

        /// <summary>
        /// 出力する図形情報から同じ内容の図を作る。
        /// ただし、出力対象辞書からの除外対象図形はコピー出力しない。
        /// Dim通り芯についてはコピーを行う。
        /// </summary>
        public zLNSFDLiner Create_zLNSFDLiner()
        {
            //親をコピーする
            var lobjResult = mobj_zLNSFDLiner.xCreateCopy();

            //隠面図リストリストをコピーする。
            var lcolHide_GridID = new List<int>();
            // Only grids that this object hides and the source object does not already hide are
            // recorded, so the copy gets no repeated entries.
            foreach (var item in mcolHide_GridID)
            {
                if (!mobj_zLNSFDLiner.Check_HideGrid(item))
                {
                    lcolHide_GridID.Add(item);
                }
            }
            // The list is recorded in the copy as one HideKeyplan entry.
            var lobjItem = new zLNSFDLiner.Types.HideKeyplan();
            lobjItem.Hide_GridID = lcolHide_GridID;
            lobjResult.xAdd_HideKeyplan(ref lobjItem);

            //すべての寸法通り芯を除去する。
            lobjResult.xClear_DimStreet();

            //------------------------------------------------------------
            // 本線通り芯で指定した範囲内にないものをリストアップして、とりあえず格納する。
            HashSet<int> lcolDelAutoStreetID = new HashSet<int>();
            // A street is set aside when every grid on it is hidden, in the copy or by this
            // object. A street with no grids is set aside too, because the flag starts false.
            for (int i = 0; i < lobjResult.Count_Street; i++)
            {
                zLNSFDLiner.Types.Street lobjItem_Street;
                var lflgResult = lobjResult.Get_Street(zLNSFDLiner.Enums.IDKind.Index, i, out lobjItem_Street);
                if (lflgResult)
                {
                    List<int> larrKeyplanID;
                    List<int> larrGridID;
                    // Lists the keyplans and grids lying on the street; only the grid list is used
                    // here.
                    lobjResult.Get_StreetOnKeyGrid(lobjItem_Street.ID, out larrKeyplanID, out larrGridID);
                    lflgResult = false;
                    for (int j = 0; j < larrGridID.Count; j++)
                    {
                        if ((!lobjResult.Check_HideGrid(larrGridID[j])) && (!Check_HideGrid(larrGridID[j])))
                        {
                            lflgResult = true;
                            break;
                        }
                    }
                    if (!lflgResult)
                    {
                        lcolDelAutoStreetID.Add(lobjItem_Street.ID);
                    }
                }
            }

            //------------------------------------------------------------
            // ベース通り芯に移すための角度情報をまとめる。
            var ldicStreetBaseInfo = new Dictionary<int, zDLAffine2D>();
            // Builds, for each street base, the transform from its rotation Angle and position
            // Pos, and prepares its inverse so that street points can be brought back into the
            // base's own axes.
            for (int i = 0; i < lobjResult.Count_StreetBase; i++)
            {
                zLNSFDLiner.Types.StreetBase lobjItem_StreetBase;
                bool lflgResult = lobjResult.Get_StreetBase(zLNSFDLiner.Enums.IDKind.Index, i, out lobjItem_StreetBase);
                if (lflgResult)
                {
                    var ldicStreetBaseInfoItem = new zDLAffine2D();
                    ldicStreetBaseInfoItem.Rotate(lobjItem_StreetBase.Angle);
                    ldicStreetBaseInfoItem.Move(lobjItem_StreetBase.Pos.X, lobjItem_StreetBase.Pos.Y);
                    ldicStreetBaseInfoItem.CreateInverseMatrix();
                    ldicStreetBaseInfo.Add(lobjItem_StreetBase.ID, ldicStreetBaseInfoItem);
                }
            }

            //------------------------------------------------------------
            // ベース通り芯に移すための通り芯IDを分類して並び変える。
            var ldicStreetX = new Dictionary<int, List<zDLSort<int, double>>>();
            // Per street base ID, lists of street ID and local coordinate pairs: X lines are keyed
            // by local X, and Y lines by local Y.
            var ldicStreetY = new Dictionary<int, List<zDLSort<int, double>>>();
            for (int i = 0; i < lobjResult.Count_Street; i++)
            {
                zLNSFDLiner.Types.Street lobjItem_Street;
                bool lflgResult = lobjResult.Get_Street(zLNSFDLiner.Enums.IDKind.Index, i, out lobjItem_Street);
                // Streets with Group 0 belong to no base and get no dimension street; for any
                // other Group, the dictionary indexer below throws if no base with that ID was
                // read.
                if (lflgResult && lobjItem_Street.Group != 0)
                {
                    if (lcolDelAutoStreetID.Contains(lobjItem_Street.ID)) { continue; }

                    // Only the street's start point is converted, on a local copy, and the local
                    // coordinate is taken from it.
                    zDL_Point lusrPos = lobjItem_Street.Lines.Ps;
                    var ldicStreetBaseInfoItem = ldicStreetBaseInfo[lobjItem_Street.Group];
                    ldicStreetBaseInfoItem.ConvertDirectInverse(ref lusrPos);
                    switch (lobjItem_Street.Kind)
                    {
                        case zLNSFDLiner.Enums.StreetKind.XLine:
                            List<zDLSort<int, double>> checkItem;
                            if (!ldicStreetX.TryGetValue(lobjItem_Street.Group, out checkItem))
                            {
                                checkItem = new List<zDLSort<int, double>>();
                                ldicStreetX.Add(lobjItem_Street.Group, checkItem);
                            }
                            checkItem.Add(new zDLSort<int, double>(lobjItem_Street.ID, lusrPos.X));
                            break;
                        case zLNSFDLiner.Enums.StreetKind.YLine:
                            List<zDLSort<int, double>> checkItemY;
                            if (!ldicStreetY.TryGetValue(lobjItem_Street.Group, out checkItemY))
                            {
                                checkItemY = new List<zDLSort<int, double>>();
                                ldicStreetY.Add(lobjItem_Street.Group, checkItemY);
                            }
                            checkItemY.Add(new zDLSort<int, double>(lobjItem_Street.ID, lusrPos.Y));
                            break;
                    }
                }
            }
            foreach (var item in ldicStreetX)
            {
                // The lists are ordered by zDLSort's own comparison, and the first and last picks
                // below depend on that order.
                item.Value.Sort();
            }
            foreach (var item in ldicStreetY)
            {
                item.Value.Sort();
            }

            //------------------------------------------------------------
            // ２～３件残っている分類のそれぞれの最初と最後をリストアップする。
            // （左が最初Y方向で上から並ぶ。）
            List<Models.DimStreetInfo> listDimStreetInfo = new List<Models.DimStreetInfo>();
            // Only bases with at least two streets of one kind get dimension streets. The first
            // street becomes a Base type and the last a Normal type, each with its own span flag
            // and auto position (Y lines: Left with Dowm, then Right with Top).
            foreach (var item in ldicStreetY)
            {
                if (2 <= item.Value.Count)
                {
                    listDimStreetInfo.Add(new Models.DimStreetInfo(item.Key, item.Value[0].Data, zLNSFDLiner.Enums.DimStreetType.Base, zLNSFDLiner.Enums.DimStreetSpanFlag.Left, zLNSFDLiner.Enums.DimStreetPos.Dowm));
                    listDimStreetInfo.Add(new Models.DimStreetInfo(item.Key, item.Value[item.Value.Count - 1].Data, zLNSFDLiner.Enums.DimStreetType.Normal, zLNSFDLiner.Enums.DimStreetSpanFlag.Right, zLNSFDLiner.Enums.DimStreetPos.Top));
                }
            }
            // X-line groups follow the same rule, with the span flags reversed and the auto
            // positions Left and Right.
            foreach (var item in ldicStreetX)
            {
                if (2 <= item.Value.Count)
                {
                    listDimStreetInfo.Add(new Models.DimStreetInfo(item.Key, item.Value[0].Data, zLNSFDLiner.Enums.DimStreetType.Base, zLNSFDLiner.Enums.DimStreetSpanFlag.Right, zLNSFDLiner.Enums.DimStreetPos.Left));
                    listDimStreetInfo.Add(new Models.DimStreetInfo(item.Key, item.Value[item.Value.Count - 1].Data, zLNSFDLiner.Enums.DimStreetType.Normal, zLNSFDLiner.Enums.DimStreetSpanFlag.Left, zLNSFDLiner.Enums.DimStreetPos.Right));
                }
            }

            //------------------------------------------------------------
            // 寸法通り芯に移すための情報を作る。
            for (int i = 0; i < listDimStreetInfo.Count; i++)
            {
                var lmemDimStreetInfo = listDimStreetInfo[i];
                List<int> lmemKeyplanID;
                List<int> lmemGridID;
                // The keyplan list is copied first, so the original list instance can be cleared
                // and refilled with the kept IDs; that same instance becomes the DimStreet's
                // KeyplanID.
                lobjResult.Get_StreetOnKeyGrid(lmemDimStreetInfo.StreetID, out lmemKeyplanID, out lmemGridID);
                var lmemListKeyplanID = new List<int>(lmemKeyplanID);
                lmemKeyplanID.Clear();
                for (int j = 0; j < lmemListKeyplanID.Count; j++)
                {
                    zLNSFDLiner.Types.Keyplan lmemKeyplan;
                    lobjResult.Get_Keyplan(zLNSFDLiner.Enums.IDKind.ID, lmemListKeyplanID[j], out lmemKeyplan);
                    // Only keyplans with a nonzero StreetID2 that this object does not hide are
                    // kept; the read's success flag is not checked.
                    if ((lmemKeyplan.StreetID2 != 0) && (!Check_HideKeyplan(lmemKeyplan.ID)))
                    {
                        lmemKeyplanID.Add(lmemKeyplan.ID);
                    }
                }
                // A dimension street needs at least two kept keyplans; a street with fewer adds
                // nothing.
                if (lmemKeyplanID.Count >= 2)
                {
                    var lmemDimStreet = new zLNSFDLiner.Types.DimStreet();
                    lmemDimStreet.Type = lmemDimStreetInfo.DimStreetType;
                    lmemDimStreet.StreetID = lmemDimStreetInfo.StreetID;
                    lmemDimStreet.SpanFlag = lmemDimStreetInfo.SpanFlag;
                    lmemDimStreet.KeyplanID = lmemKeyplanID;
                    lmemDimStreet.AutoDimPos = lmemDimStreetInfo.AutoDimPos;
                    lobjResult.xAdd_DimStreet(ref lmemDimStreet);
                }
            }

            // End is called after all dimension streets are added, so the copy is finished before
            // it is returned.
            lobjResult.End();

            return lobjResult;
        }
    }
}
