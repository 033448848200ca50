/*
 * Applies each joint-cut entry of one plate part to that part's outline. The outline is held in
 * Parts.Figure as a closed loop of 2D items, where the last item is followed by the first. For
 * each entry the code finds a run of outline items to replace. It builds ReplacedFigure from the
 * two items bordering that run, re-ended at computed crossing points, plus new gusset segments
 * between them. It then removes the run and puts the list in its place. Entries are applied in
 * list order, each one searching the outline as the earlier entries left it, and an entry with no
 * usable target or an unhandled base-position count changes nothing.
 */
using System.Collections.Generic;

using Geometry;

namespace LN
{
    public partial class zLNSFDLiner
    {
        #region private method


        #region private method : ReflectInputData


        //-----------------------------------------------------------------------
        /// <summary>
        /// [内部]ReflectInputDataの分詳細：板要素への溶接継手／切断部分カットの反映
        /// </summary>
        /// <param name="robjPlate">[IN/OUT] : 板データ</param>
        /// <param name="vintPartsNo">[IN] : 計算対象の板部材要素番号</param>
        //-----------------------------------------------------------------------
        private void msubReflect_PlatePartsJointCut(
            ref Types.Plate robjPlate,
            int vintPartsNo)
        {
            // Working points shared by all entries: WorkCross takes each trial crossing in the
            // one-position edge-shape search, while BaseP and TopP hold the midpoint of the two
            // base positions and its projection in the two-position case.
            zDL_Point WorkCross = new zDL_Point();
            zDL_Point BaseP = new zDL_Point();
            zDL_Point TopP = new zDL_Point();

            //カット・切り欠き情報取り出し
            Types.PlateParts Parts = robjPlate.Parts[vintPartsNo];
            // With no joint-cut entries the outline of this part is left unchanged.
            if (Parts.JointCut.Count == 0) return;

            //切断部分のカット・切り欠き情報
            for (int icnt = 0; icnt < Parts.JointCut.Count; icnt++)
            {
                //カット・切り欠き情報取り出し
                Types.PlateJointCut JC = Parts.JointCut[icnt];
                // ReplacedIndex holds the first and last outline index of the run to replace, in
                // loop order; ReplacedFigure collects, in loop order, the items that take its
                // place. Both are fresh for each entry, so an entry that builds nothing leaves the
                // outline untouched.
                int[] ReplacedIndex = new int[2] { 0, 0 };
                List<Types.Figure2D> ReplacedFigure = new List<Types.Figure2D>();

                //-----------------------------------------------------------
                //図形データへの反映処理
                //-----------------------------------------------------------
                if (JC.BasePos.Count == 1)
                {
                    //切欠き一ヶ所の場合：フランジの切欠き。
                    List<int> tgtIndexs = new List<int>();
                    // Only upper or lower flange plates and web plates are handled; the edge-shape
                    // kind searched for depends on the plate kind and on whether the cut sits at
                    // the start edge or the other edge.
                    Enums.Figure2DSideKind2 tgtSideKind;
                    if (robjPlate.Kind == Enums.PlateKind.Material_FlgUp |
                        robjPlate.Kind == Enums.PlateKind.Material_FlgDn)
                    {
                        //フランジの場合：
                        if (JC.Edge == Enums.MaterialEdge.Start)
                            tgtSideKind = Enums.Figure2DSideKind2.FlgCut_EdgeShapeLF;
                        else
                            tgtSideKind = Enums.Figure2DSideKind2.FlgCut_EdgeShapeRG;
                    }
                    else if (robjPlate.Kind == Enums.PlateKind.Material_Web)
                    {
                        //ウエブの場合：
                        if (JC.Edge == Enums.MaterialEdge.Start)
                            tgtSideKind = Enums.Figure2DSideKind2.WebCut_EdgeShapeLF;
                        else
                            tgtSideKind = Enums.Figure2DSideKind2.WebCut_EdgeShapeRG;
                    }
                    else
                    {
                        // Other plate kinds have no edge shape to trim, so this entry is skipped
                        // and the next one is tried.
                        continue;
                    }
                    //補剛材にかかっている形状のシンボルを取り出す。指定部材は補剛材とする。
                    for (int i = 0; i < Parts.Figure.Count; i++)
                    {
                        Types.Figure2D tgtF2D = Parts.Figure[i];

                        // Every item of the wanted edge-shape kind is collected, not just the
                        // first one.
                        if (tgtF2D.SideKind == tgtSideKind)
                        {
                            // Indexes are gathered in ascending order and only the first and last
                            // are used to find the neighbours, so the matching items are taken as
                            // one unbroken run of the loop.
                            tgtIndexs.Add(i);
                        }
                    }
                    //補剛材と交差するシンボルがない場合は移行処理をスキップ
                    if (tgtIndexs.Count == 0) continue;
                    //シンボルの始点／終点に接続しているシンボルを取り出す。
                    int[] intSymbol = new int[2];
                    // Neighbours of the run, wrapping around the closed loop. With 10 items and a
                    // run at 0..2 the neighbours are 9 and 3; a run at 7..9 gives 6 and 0.
                    intSymbol[0] = tgtIndexs[0] - 1;
                    if (intSymbol[0] < 0) intSymbol[0] = Parts.Figure.Count - 1;
                    intSymbol[1] = tgtIndexs[tgtIndexs.Count - 1] + 1;
                    if (intSymbol[1] > Parts.Figure.Count - 1) intSymbol[1] = 0;

                    // Both neighbours are later cast to lines and given new end points, so an arc
                    // or any other kind on either side aborts this entry.
                    bool IsNot = false;
                    for (int i = 0; i < 2; i++)
                    {
                        //接続部分不適範囲は出力処理をスキップ
                        if (Parts.Figure[intSymbol[i]].Kind != Enums.Figure2DKind.Line)
                        {
                            IsNot = true;
                        }
                    }
                    if (IsNot) continue;

                    //補剛材の板からの出っ張りを作成
                    zDL_Line VectorL = new zDL_Line(JC.BasePos[0], JC.BasePos[0]);
                    // VectorL starts at BasePos[0] and points along Vector turned a quarter turn,
                    // (Vy, -Vx); with Vector (1, 0) it points along (0, -1). It is the line drawn
                    // across the edge.
                    VectorL.Pe.X += JC.Vector.Y;
                    VectorL.Pe.Y -= JC.Vector.X;

                    // A default SideKind selects the straight cut; any other value names the
                    // outline that the L-shaped step must meet.
                    if (JC.SideKind == default(Enums.Figure2DSideKind2))
                    {
                        //直線補剛材の時
                        zDL_Line[] tgtSupport = new zDL_Line[2]
                        {
                            (zDL_Line) Parts.Figure[intSymbol[0]].Figure,
                            (zDL_Line) Parts.Figure[intSymbol[1]].Figure
                        };

                        //指定母材の端面と補剛材の交点を算出
                        zDL_Point[] CrossPoint = new zDL_Point[2];
                        // CrossPoint[0] is the crossing of VectorL with the previous neighbour and
                        // CrossPoint[1] the crossing with the next neighbour.
                        zDLCAD.Cross.LineToLine(ref VectorL, ref tgtSupport[0], ref CrossPoint[0]);
                        zDLCAD.Cross.LineToLine(ref VectorL, ref tgtSupport[1], ref CrossPoint[1]);

                        //交点の座標を修正
                        ReplacedIndex[0] = intSymbol[0];
                        // The whole run from the previous neighbour to the next one, with the edge
                        // shape between them, is replaced by three items: the previous neighbour
                        // re-ended at CrossPoint[0], a straight segment between the crossings, and
                        // the next neighbour re-ended at CrossPoint[1].
                        ReplacedIndex[1] = intSymbol[1];
                        ReplacedFigure.Add(new Types.Figure2D(Parts.Figure[intSymbol[0]]));
                        // Throughout this method Set_EdgePoint is called with false on the item
                        // placed before the new segments and with true on the item placed after
                        // them, joining each to the new part at its crossing point.
                        ReplacedFigure[ReplacedFigure.Count - 1].Set_EdgePoint(false, ref CrossPoint[0]);

                        //端面補剛材の作成
                        Types.Figure2D F2D = new Types.Figure2D {
                            Kind = Enums.Figure2DKind.Line, Figure = new zDL_Line(ref CrossPoint[0], ref CrossPoint[1])
                        };
                        // The kind of the straight segment depends only on the edge and uses the
                        // flange gusset kinds for web plates too.
                        if (JC.Edge == Enums.MaterialEdge.Start)
                            F2D.SideKind = Enums.Figure2DSideKind2.FlgCut_GussetLF;
                        else
                            F2D.SideKind = Enums.Figure2DSideKind2.FlgCut_GussetRG;
                        ReplacedFigure.Add(new Types.Figure2D(ref F2D));

                        //交点の座標を修正
                        ReplacedFigure.Add(new Types.Figure2D(Parts.Figure[intSymbol[1]]));
                        ReplacedFigure[ReplacedFigure.Count - 1].Set_EdgePoint(true, ref CrossPoint[1]);
                    }
                    else
                    {
                        //出っ張り部分の格娃剛を作る時
                        zDL_Line VectorLine = new zDL_Line(JC.BasePos[0], JC.BasePos[0]);
                        // VectorLine runs from BasePos[0] along Vector itself, at right angles to
                        // VectorL; the two lines meet at BasePos[0] and carry the two legs of the
                        // step.
                        VectorLine.Pe.X += JC.Vector.X;
                        VectorLine.Pe.Y += JC.Vector.Y;
                        //指定母材との交点候補を初期化
                        int CrossIndex = -1;
                        zDL_Point[] CrossPoint = new zDL_Point[2];

                        //出っ張り付近部分にかかっているシンボルのインデックスを取り出す。
                        for (int i = 0; i < tgtIndexs.Count; i++)
                        {
                            // Only edge-shape items are searched, in ascending index order, and
                            // the first accepted crossing decides the target.
                            Types.Figure2D F2D = Parts.Figure[tgtIndexs[i]];
                            //シンボルチェック
                            if (F2D.Kind != Enums.Figure2DKind.Line)
                            {
                                //対象シンボルではない場合は未検出扱いで処理を終了
                                CrossIndex = -1;
                                // A non-line item inside the edge shape ends the search with
                                // nothing found, so the whole entry is skipped.
                                break;
                            }

                            //交点を特定
                            zDL_Line tgtLine = (zDL_Line)F2D.Figure;
                            // WorkCross is the crossing of VectorLine with the item's line;
                            // PointOnLine2 then keeps it only if it lies on the item itself.
                            bool blnCheck = zDLCAD.Cross.LineToLine(ref VectorLine, ref tgtLine, ref WorkCross);
                            //交点の存在チェック
                            if (blnCheck)
                            {
                                blnCheck = zDLCAD.Check.PointOnLine2(ref WorkCross, ref tgtLine);
                                //交点が端点一致は除外
                                if (blnCheck)
                                {
                                    // A crossing at one particular end of the item is rejected and
                                    // the search moves on. At the start edge, Flg_OutlineRG or
                                    // Web_OutlineUp rejects Pe and other kinds reject Ps. At the
                                    // other edge, those two kinds reject Ps and other kinds reject
                                    // Pe.
                                    if (JC.Edge == Enums.MaterialEdge.Start)
                                    {
                                        if (JC.SideKind == Enums.Figure2DSideKind2.Flg_OutlineRG | JC.SideKind == Enums.Figure2DSideKind2.Web_OutlineUp)
                                        {
                                            if (tgtLine.Pe.Comp(ref WorkCross)) continue;
                                        }
                                        else
                                        {
                                            if (tgtLine.Ps.Comp(ref WorkCross)) continue;
                                        }
                                    }
                                    else
                                    {
                                        if (JC.SideKind == Enums.Figure2DSideKind2.Flg_OutlineRG | JC.SideKind == Enums.Figure2DSideKind2.Web_OutlineUp)
                                        {
                                            if (tgtLine.Ps.Comp(ref WorkCross)) continue;
                                        }
                                        else
                                        {
                                            if (tgtLine.Pe.Comp(ref WorkCross)) continue;
                                        }
                                    }
                                    //格納
                                    CrossIndex = tgtIndexs[i];
                                    CrossPoint[0] = WorkCross;
                                    break;
                                }
                            }
                        }
                        //交点未検出の場合は処理中断
                        if (CrossIndex == -1) continue;

                        //出っ張りと交差するシンボルの取り出し
                        zDL_Line tgtLineG;
                        // The neighbour met by VectorL is the previous one at the start edge with
                        // Flg_OutlineRG or Web_OutlineUp, or at the other edge with other kinds.
                        // In every other case it is the next neighbour, and its crossing becomes
                        // the other end of the step.
                        if (JC.Edge == Enums.MaterialEdge.Start)
                        {
                            if (JC.SideKind == Enums.Figure2DSideKind2.Flg_OutlineRG | JC.SideKind == Enums.Figure2DSideKind2.Web_OutlineUp)
                            {
                                tgtLineG = (zDL_Line)Parts.Figure[intSymbol[0]].Figure;
                            }
                            else
                            {
                                tgtLineG = (zDL_Line)Parts.Figure[intSymbol[1]].Figure;
                            }
                        }
                        else
                        {
                            if (JC.SideKind == Enums.Figure2DSideKind2.Flg_OutlineRG | JC.SideKind == Enums.Figure2DSideKind2.Web_OutlineUp)
                            {
                                tgtLineG = (zDL_Line)Parts.Figure[intSymbol[1]].Figure;
                            }
                            else
                            {
                                tgtLineG = (zDL_Line)Parts.Figure[intSymbol[0]].Figure;
                            }
                        }
                        // CrossPoint[1] is the crossing of VectorL with that neighbour; unlike the
                        // edge-shape search, no on-segment check is made here.
                        zDLCAD.Cross.LineToLine(ref VectorL, ref tgtLineG, ref CrossPoint[1]);

                        //格納順序の並び替え(対象と交差する先端部分が端部補剛材なので、始点終点入れ替え)
                        if (JC.Edge == Enums.MaterialEdge.Start)
                        {
                            // The run spans from the chosen neighbour to CrossIndex in loop order.
                            // When the neighbour is the previous one, the points are swapped so
                            // that CrossPoint[0] lies on the item at ReplacedIndex[0] and
                            // CrossPoint[1] on the item at ReplacedIndex[1]; all four branches
                            // keep that pairing.
                            if (JC.SideKind == Enums.Figure2DSideKind2.Flg_OutlineRG | JC.SideKind == Enums.Figure2DSideKind2.Web_OutlineUp)
                            {
                                ReplacedIndex[0] = intSymbol[0];
                                ReplacedIndex[1] = CrossIndex;
                                zDL_Point.Swap(ref CrossPoint[0], ref CrossPoint[1]);
                            }
                            else
                            {
                                ReplacedIndex[0] = CrossIndex;
                                ReplacedIndex[1] = intSymbol[1];
                            }
                        }
                        else
                        {
                            if (JC.SideKind == Enums.Figure2DSideKind2.Flg_OutlineRG | JC.SideKind == Enums.Figure2DSideKind2.Web_OutlineUp)
                            {
                                ReplacedIndex[0] = CrossIndex;
                                ReplacedIndex[1] = intSymbol[1];
                            }
                            else
                            {
                                ReplacedIndex[0] = intSymbol[0];
                                ReplacedIndex[1] = CrossIndex;
                                zDL_Point.Swap(ref CrossPoint[0], ref CrossPoint[1]);
                            }
                        }

                        //交点交換完了。検出シンボルタイプに応じた予備補剛材作成用タイプの取り出し
                        Enums.Figure2DSideKind2 tempPreKind =
                            (JC.SideKind == Enums.Figure2DSideKind2.Flg_OutlineLF
                                || JC.SideKind == Enums.Figure2DSideKind2.Flg_OutlineRG)
                            ? JC.Edge == Enums.MaterialEdge.Start
                                ? Enums.Figure2DSideKind2.FlgCut_GussetLF
                                : Enums.Figure2DSideKind2.FlgCut_GussetRG
                            : JC.Edge == Enums.MaterialEdge.Start
                                ? Enums.Figure2DSideKind2.WebCut_GussetLF
                                : Enums.Figure2DSideKind2.WebCut_GussetRG;

                        // tempPreKind gives flange gusset kinds for the two flange outline kinds
                        // and web gusset kinds for any other SideKind, each split by edge; every
                        // new step segment shares it. The first replacement item is the run's
                        // first item re-ended at CrossPoint[0].
                        ReplacedFigure.Add(new Types.Figure2D(Parts.Figure[ReplacedIndex[0]]));
                        ReplacedFigure[ReplacedFigure.Count - 1].Set_EdgePoint(false, ref CrossPoint[0]);

                        //その他部材を作る時
                        if ((JC.SideKind == Enums.Figure2DSideKind2.Web_OutlineUp ||
                            JC.SideKind == Enums.Figure2DSideKind2.Web_OutlineDn) && JC.WebR > 0.0)
                        {
                            //Web出っ張り部分に丸みがある時の理論的な処理
                            double[] tgtL = new double[2];
                            // Rounded corner for a web step with WebR above zero. The radius is
                            // capped by both leg lengths so the arc never runs past a crossing
                            // point; for example, WebR 20 with legs 15 and 30 gives R 15.
                            tgtL[0] = zDLCAD.Distance.Line(JC.BasePos[0], CrossPoint[0]);
                            tgtL[1] = zDLCAD.Distance.Line(JC.BasePos[0], CrossPoint[1]);
                            double R = JC.WebR;
                            if (R > tgtL[0]) R = tgtL[0];
                            if (R > tgtL[1]) R = tgtL[1];
                            zDL_Point CP = JC.BasePos[0];

                            zDL_Point[] RP = new zDL_Point[2] { JC.BasePos[0], JC.BasePos[0] };
                            zDL_Point[] V = new zDL_Point[2];
                            zDLCAD.Vector.LineUnit(ref CP, ref CrossPoint[0], ref V[0]);
                            zDLCAD.Vector.LineUnit(ref CP, ref CrossPoint[1], ref V[1]);
                            // The legs meet at BasePos[0] at right angles, because (Vx, Vy) and
                            // (Vy, -Vx) are perpendicular. Stepping R along both unit vectors
                            // therefore reaches the fillet centre, and stepping R along each
                            // reaches its tangent point. With BasePos (0,0), V[0] (1,0), V[1]
                            // (0,1) and R 5, CP is (5,5), RP[0] is (5,0) and RP[1] is (0,5).
                            CP.X += R * (V[0].X + V[1].X);
                            CP.Y += R * (V[0].Y + V[1].Y);
                            RP[0].X += R * V[0].X;
                            RP[0].Y += R * V[0].Y;
                            RP[1].X += R * V[1].X;
                            RP[1].Y += R * V[1].Y;

                            // When R equals the first leg length, within the tolerance of
                            // Comp.Dbl, the tangent point is the crossing itself and the
                            // zero-length straight part is left out.
                            if (!zDLCAD.Comp.Dbl(R, tgtL[0]))
                            {
                                //格納
                                Types.Figure2D F2D = new Types.Figure2D {
                                    Kind = Enums.Figure2DKind.Line,
                                    Figure = new zDL_Line(CrossPoint[0], RP[0]),
                                    SideKind = tempPreKind
                                };
                                ReplacedFigure.Add(new Types.Figure2D(ref F2D));
                            }

                            //格納
                            Types.Figure2D F2D2 = new Types.Figure2D {
                                Kind = Enums.Figure2DKind.Arc,
                                Figure = new Arc2D(ref CP, R, ref RP[0], ref RP[1], Arc2D.ArcEnums.ArcDirection.Left),
                                SideKind = tempPreKind
                            };
                            // The arc from RP[0] to RP[1] around CP, drawn with the Left
                            // direction, stands in for the sharp corner at BasePos[0].
                            ReplacedFigure.Add(new Types.Figure2D(ref F2D2));

                            // Same rule for the second leg: its straight part from RP[1] to
                            // CrossPoint[1] is added only when R is shorter than that leg.
                            if (!zDLCAD.Comp.Dbl(R, tgtL[1]))
                            {
                                //格納
                                Types.Figure2D F2D3 = new Types.Figure2D {
                                    Kind = Enums.Figure2DKind.Line,
                                    Figure = new zDL_Line(RP[1], CrossPoint[1]),
                                    SideKind = tempPreKind
                                };
                                ReplacedFigure.Add(new Types.Figure2D(ref F2D3));
                            }
                        }
                        else
                        {
                            //Web出っ張り部分に丸みがないか、他の部材の時
                            Types.Figure2D F2D4 = new Types.Figure2D {
                                Kind = Enums.Figure2DKind.Line,
                                Figure = new zDL_Line(CrossPoint[0], JC.BasePos[0]),
                                SideKind = tempPreKind
                            };
                            // Without rounding, the step is two lines meeting at BasePos[0]: one
                            // from CrossPoint[0] to the corner, and one from the corner to
                            // CrossPoint[1].
                            ReplacedFigure.Add(new Types.Figure2D(ref F2D4));
                            //格納
                            Types.Figure2D F2D5 = new Types.Figure2D {
                                Kind = Enums.Figure2DKind.Line,
                                Figure = new zDL_Line(JC.BasePos[0], CrossPoint[1]),
                                SideKind = tempPreKind
                            };
                            ReplacedFigure.Add(new Types.Figure2D(ref F2D5));
                        }
                        //交点・補剛材の格納完了

                        //交点の座標を修正
                        ReplacedFigure.Add(new Types.Figure2D(Parts.Figure[ReplacedIndex[1]]));
                        // The run's last item, re-ended at CrossPoint[1], closes the replacement
                        // list so that it joins the outline that follows the run.
                        ReplacedFigure[ReplacedFigure.Count - 1].Set_EdgePoint(true, ref CrossPoint[1]);
                    }
                }
                else if (JC.BasePos.Count == 2)
                {
                    //指定母材との交点候補を初期化
                    int CrossIndex = -1;
                    // VectorLine runs along Vector through BasePos[0]. TopP is the midpoint of the
                    // two base positions projected onto that line, and it is used to pick the
                    // outline item the notch sits on.
                    zDL_Line VectorLine = new zDL_Line(JC.BasePos[0], JC.BasePos[0]);
                    VectorLine.Pe.X += JC.Vector.X;
                    VectorLine.Pe.Y += JC.Vector.Y;
                    zDLCAD.MidPos.Line(JC.BasePos[0], JC.BasePos[1], ref BaseP);
                    zDLCAD.Cross.PointToLine(ref BaseP, ref VectorLine.Ps, ref VectorLine.Pe, ref TopP);

                    //出っ張り付近部分にかかっているシンボルのインデックスを取り出す。
                    for (int i = 0; i < Parts.Figure.Count; i++)
                    {
                        Types.Figure2D F2DW = Parts.Figure[i];
                        // Only line items with the entry's SideKind are tried, in index order; the
                        // first whose extent along Vector contains TopP is taken.
                        if ((F2DW.SideKind == JC.SideKind) & (F2DW.Kind == Enums.Figure2DKind.Line))
                        {
                            //シンボルの取り出し
                            zDL_Line tgtLine = (zDL_Line)F2DW.Figure;
                            zDL_Line tgtLine2 = new zDL_Line();
                            //切断線との交点を算出
                            zDLCAD.Cross.PointToLine(ref tgtLine.Ps, ref VectorLine.Ps, ref VectorLine.Pe, ref tgtLine2.Ps);
                            // Both end points are projected onto VectorLine, so tgtLine2 measures
                            // the item's extent along Vector.
                            zDLCAD.Cross.PointToLine(ref tgtLine.Pe, ref VectorLine.Ps, ref VectorLine.Pe, ref tgtLine2.Pe);
                            //交点が一致していない場合に検査する。
                            if (!zDL_Point.Comp(ref tgtLine2.Ps, ref tgtLine2.Pe))
                            {
                                //交点を特定
                                tgtLine = tgtLine2;
                                // An item whose ends project to one point lies straight across
                                // Vector and has no extent to test, so it is passed over;
                                // otherwise TopP must fall within the projected segment.
                                bool blnCheck = zDLCAD.Check.PointOnLine2(ref TopP, ref tgtLine);
                                if (blnCheck)
                                {
                                    //シンボルの中点の点が切断線の中に入っていれば対象シンボルとする。
                                    CrossIndex = i;
                                    break;
                                }
                            }
                        }
                    }
                    //交点未検出の場合は処理中断
                    if (CrossIndex == -1) continue;

                    zDL_Point[] CP = new zDL_Point[2];
                    // Each SVLine[k] starts at BasePos[k] and points along the quarter turn of
                    // Vector, like VectorL. Their crossings CP[0] and CP[1] with the chosen item
                    // are where the notch leaves and rejoins it.
                    zDL_Line[] SVLine = new zDL_Line[2] { new zDL_Line(JC.BasePos[0], JC.BasePos[0]), new zDL_Line(JC.BasePos[1], JC.BasePos[1]) };
                    SVLine[0].Pe.X += JC.Vector.Y;
                    SVLine[0].Pe.Y -= JC.Vector.X;
                    SVLine[1].Pe.X += JC.Vector.Y;
                    SVLine[1].Pe.Y -= JC.Vector.X;

                    //対象の部材を取得
                    zDL_Line TgtSide = (zDL_Line)Parts.Figure[CrossIndex].Figure;
                    //交点の計算
                    zDLCAD.Cross.LineToLine(ref TgtSide, ref SVLine[0], ref CP[0]);
                    zDLCAD.Cross.LineToLine(ref TgtSide, ref SVLine[1], ref CP[1]);
                    //伸ばす部材のインデックスを初期化（元々の対象の部材に伸ばす指示のため、どちらも対象の部材のインデックス）
                    ReplacedIndex[0] = CrossIndex;
                    // Both run ends are CrossIndex, so only that one item is removed. Five new
                    // items take its place: the item split into two re-ended pieces with three
                    // notch lines between them.
                    ReplacedIndex[1] = CrossIndex;

                    //出っ張りの種類により格納順序を制御し、格娃剛を作成・格納
                    if (JC.SideKind == Enums.Figure2DSideKind2.Flg_OutlineLF)
                    {
                        //指定部材の位置に伸ばす予備補剛材を作成
                        ReplacedFigure.Add(new Types.Figure2D(Parts.Figure[ReplacedIndex[0]]));
                        // For Flg_OutlineLF the path runs CP[0], BasePos[0], BasePos[1], CP[1]:
                        // the first piece ends at CP[0] and the second piece starts at CP[1].
                        ReplacedFigure[ReplacedFigure.Count - 1].Set_EdgePoint(false, ref CP[0]);

                        //格納
                        Types.Figure2D F2D = new Types.Figure2D {
                            Kind = Enums.Figure2DKind.Line,
                            Figure = new zDL_Line(CP[0], JC.BasePos[0]),
                            SideKind = Enums.Figure2DSideKind2.FlgCut_GussetSup
                        };
                        ReplacedFigure.Add(new Types.Figure2D(ref F2D));

                        //格納
                        Types.Figure2D F2D2 = new Types.Figure2D {
                            Kind = Enums.Figure2DKind.Line,
                            Figure = new zDL_Line(JC.BasePos[0], JC.BasePos[1]),
                            SideKind = Enums.Figure2DSideKind2.FlgCut_GussetSup
                        };
                        ReplacedFigure.Add(new Types.Figure2D(ref F2D2));

                        //格納
                        Types.Figure2D F2D3 = new Types.Figure2D {
                            Kind = Enums.Figure2DKind.Line,
                            Figure = new zDL_Line(JC.BasePos[1], CP[1]),
                            SideKind = Enums.Figure2DSideKind2.FlgCut_GussetSup
                        };
                        ReplacedFigure.Add(new Types.Figure2D(ref F2D3));

                        //格納
                        ReplacedFigure.Add(new Types.Figure2D(Parts.Figure[ReplacedIndex[1]]));
                        ReplacedFigure[ReplacedFigure.Count - 1].Set_EdgePoint(true, ref CP[1]);
                    }
                    else
                    {
                        //指定部材の位置に伸ばす予備補剛材を作成
                        ReplacedFigure.Add(new Types.Figure2D(Parts.Figure[ReplacedIndex[0]]));
                        // For every other SideKind the path is walked the other way: the first
                        // piece ends at CP[1], the notch passes BasePos[1] then BasePos[0], and
                        // the second piece starts at CP[0]. All notch lines use FlgCut_GussetSup
                        // whatever the plate kind.
                        ReplacedFigure[ReplacedFigure.Count - 1].Set_EdgePoint(false, ref CP[1]);

                        //格商
                        Types.Figure2D F2D = new Types.Figure2D {
                            Kind = Enums.Figure2DKind.Line,
                            Figure = new zDL_Line(CP[1], JC.BasePos[1]),
                            SideKind = Enums.Figure2DSideKind2.FlgCut_GussetSup
                        };
                        ReplacedFigure.Add(new Types.Figure2D(ref F2D));

                        //格納
                        Types.Figure2D F2D2 = new Types.Figure2D {
                            Kind = Enums.Figure2DKind.Line,
                            Figure = new zDL_Line(JC.BasePos[1], JC.BasePos[0]),
                            SideKind = Enums.Figure2DSideKind2.FlgCut_GussetSup
                        };
                        ReplacedFigure.Add(new Types.Figure2D(ref F2D2));

                        //格納
                        Types.Figure2D F2D3 = new Types.Figure2D {
                            Kind = Enums.Figure2DKind.Line,
                            Figure = new zDL_Line(JC.BasePos[0], CP[0]),
                            SideKind = Enums.Figure2DSideKind2.FlgCut_GussetSup
                        };
                        ReplacedFigure.Add(new Types.Figure2D(ref F2D3));

                        //格納
                        ReplacedFigure.Add(new Types.Figure2D(Parts.Figure[ReplacedIndex[1]]));
                        ReplacedFigure[ReplacedFigure.Count - 1].Set_EdgePoint(true, ref CP[0]);
                    }
                }

                //-----------------------------------------------------------
                //図形データへの反映
                //-----------------------------------------------------------
                if (ReplacedFigure.Count != 0)
                {
                    //不要補剛材の削除
                    int insP;
                    // The test picks a run that lies in index order or one that wraps past the end
                    // of the loop.
                    if (ReplacedIndex[1] >= ReplacedIndex[0])
                    {
                        // A run in order removes ReplacedIndex[1] - ReplacedIndex[0] + 1 items;
                        // for example, 3..5 removes three items, and the new items go in at index
                        // 3.
                        int cnt = ReplacedIndex[1] - ReplacedIndex[0] + 1;
                        Parts.Figure.RemoveRange(ReplacedIndex[0], cnt);
                        insP = ReplacedIndex[0];
                    }
                    else
                    {
                        // A wrapped range is removed as a tail part and a head part. The insertion
                        // point is the new end of the list. For example, with Count 10 and range
                        // 8..1: removing 2 then 2 gives insP = 6, the count of the remaining
                        // items, so the segments are appended.
                        insP = ReplacedIndex[0];
                        // After the wrapped removal the loop keeps its cyclic order but now starts
                        // at the item that followed the run, so later entries search shifted
                        // indexes.
                        int cnt = Parts.Figure.Count - ReplacedIndex[0];
                        Parts.Figure.RemoveRange(ReplacedIndex[0], cnt);
                        insP = insP - cnt;
                        cnt = ReplacedIndex[1] + 1;
                        Parts.Figure.RemoveRange(0, cnt);
                        insP = insP - cnt;
                        insP = Parts.Figure.Count;
                    }
                    //修正図形の補剛材の挿入
                    for (int i = ReplacedFigure.Count - 1; i >= 0; i--)
                    {
                        // Insertion runs backwards at a fixed insP, which keeps ReplacedFigure's
                        // order in the outline. In the append branch only the last segment is
                        // added at the end; the others are inserted before it, in order.
                        Types.Figure2D tgtFigure = new Types.Figure2D(ReplacedFigure[i]);
                        // A position at or past the end appends; any other position inserts before
                        // the item now found there.
                        if (insP > Parts.Figure.Count - 1)
                        {
                            Parts.Figure.Add(tgtFigure);
                        }
                        else if (insP >= 0)
                        {
                            Parts.Figure.Insert(insP, tgtFigure);
                        }
                    }
                }
            }
        }
        #endregion
        #endregion
    }
}
