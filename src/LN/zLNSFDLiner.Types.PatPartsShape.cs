/*
 * Compares, transforms and reverses two-dimensional pattern shapes made of outer, inner and assist
 * figures, texts and dimension data. It also defines part shapes with holes, brace core lines, and
 * small key and holder types. PatShape.Comp decides equality within a tolerance: it matches the
 * outer outline as a cyclic sequence and matches inner, assist and text items as unordered sets,
 * with each item of the second shape claimed once. Transform_Affine2D and ReverseSE update every
 * figure list of a shape in place, and Get_Size reads the bounding box of the outer outline
 * through Mapping. The part-shape types copy through a Copy method, which their copy constructors
 * call after the default constructor has built fresh members.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Geometry;
using TextPos = SteelFrame.DrawingDocument.DocumentEnums.TextPos;

namespace LN
{
    /// <summary>
    /// イニシャライザNLiner
    /// </summary>
    public partial class zLNSFDLiner
    {
        /// <summary>
        /// 型宣言クラス
        /// </summary>
        public partial class Types
        {
            #region "型(パターン形状)"

            #region "PatShape(パターン形状)"
            /// <summary>
            /// パターン形状
            /// </summary>
            public partial class PatShape : zLNSFDLiner.Types.Info, IDLCopy<PatShape>
            {
                #region "比較(等しいか)関数(1)"
                /// <summary>
                /// 比較(等しいか)関数(1)
                /// </summary>
                /// <param name="vobjItem1">比較アイテム</param>
                /// <param name="vobjItem2">比較アイテム</param>
                /// <param name="vdblGosa">許容誤差</param>
                /// <param name="vblnCompAssist">補助線のチェック(TRUE:する FALSE:しない)</param>
                /// <param name="vblnCompBoltMark">ボルトマークのチェック(TRUE:する FALSE:しない)</param>
                /// <param name="vblnCompRemarks">備考欄のチェック(TRUE:する FALSE:しない)</param>
                /// <param name="vblnCompOutsideSideInfo">外形線辺情報のチェック(TRUE:する FALSE:しない)</param>
                /// <param name="vdblThick">板厚</param>
                /// <param name="vintStd">基準点</param>
                /// <returns>比較結果(TRUE:比較値は同じ FALSE:比較値は異なる)</returns>
                public static bool Comp(
                    PatShape vobjItem1, PatShape vobjItem2,
                    double vdblGosa, bool vblnCompAssist, bool vblnCompBoltMark, bool vblnCompRemarks, bool vblnCompOutsideSideInfo,
                    double vdblThick, int vintStd)
                {
                    //
                    // 外形線の比較
                    //
                    if (vobjItem1.Outside.Count != vobjItem2.Outside.Count) {
                        // Outer and inner counts must match first. The matching loops below rely
                        // on equal counts, because each element of the second shape can be claimed
                        // once and every element of the first must claim one.
                        return false;
                    }
                    //
                    // 内形線の比較
                    //
                    if (vobjItem1.Inside.Count != vobjItem2.Inside.Count) {
                        return false;
                    }
                    //
                    // 備考の比較
                    //
                    if (vblnCompRemarks) {
                        // Remarks are compared with the != operator of their type, and only when
                        // vblnCompRemarks is set.
                        if (vobjItem1.Remarks != vobjItem2.Remarks) {
                            return false;
                        }
                    }
                    //
                    // 外形線の各図形値を全部比較
                    //
                    // 最初に見つかった図形が等しいかをみて判断
                    // 【外形線】
                    if (vobjItem1.Outside.Count > 0) {
                        // The outer outline is treated as a closed ring whose start may differ.
                        // The first element of item2 that equals item1's first element fixes the
                        // offset, and item1 is then walked in order against item2 from that
                        // offset. For example, item1 A,B,C against item2 B,C,A starts at index 2
                        // and compares A with A, B with B and C with C.
                        int intIndex_2 = -1;
                        // 開始位置特定
                        for (int i = 0; i < vobjItem2.Outside.Count; i++) {
                            if (Figure2D.Comp(vobjItem1.Outside[0], vobjItem2.Outside[i],
                                                vdblGosa, vdblGosa, false, vblnCompOutsideSideInfo, vdblThick, vintStd)) {
                                intIndex_2 = i;
                                break;
                            }
                        }
                        // No element of item2 matches item1's first outer figure, so the outlines
                        // cannot be equal.
                        if (intIndex_2 == -1) {
                            return false;
                        }
                        // 指定位置から繋がる図形が等しいか確認
                        int intIndex = intIndex_2;
                        for (int i = 0; i < vobjItem1.Outside.Count; i++) {
                            if (!Figure2D.Comp(vobjItem1.Outside[i], vobjItem2.Outside[intIndex],
                                                vdblGosa, vdblGosa, false, vblnCompOutsideSideInfo, vdblThick, vintStd)) {
                                return false;
                            }
                            // Wrapping the index back to zero makes the walk cyclic. With three
                            // figures and a start at 2, the indexes visited are 2, 0 and 1.
                            intIndex++;
                            if (intIndex == vobjItem2.Outside.Count) {
                                intIndex = 0;
                            }
                        }
                    }
                    //
                    // 内形線の各図形値を全部比較(配線が2本乗っている場合もあるので、内形線は外形の様に順番に比較せず内形線同士のループ比較とする。)
                    //
                    // 開始位置が決定不可のため、相当するものがあるかを調べる
                    List<bool> colEnableFig = new List<bool>();
                    // Each flag marks an inner item of item2 as already claimed, so two equal
                    // inner items in item1 cannot both pair with the same item in item2. Matching
                    // is first-fit and ignores order.
                    for (int i = 0; i < vobjItem2.Inside.Count; i++) {
                        colEnableFig.Add(false);
                    }
                    for (int i = 0; i < vobjItem1.Inside.Count; i++) {
                        int intMatchIndex = -1;
                        for (int j = 0; j < vobjItem2.Inside.Count; j++) {
                            if (!colEnableFig[j] && PatShape_Inside.Comp(vobjItem1.Inside[i], vobjItem2.Inside[j],
                                                vdblGosa, vblnCompBoltMark)) {
                                intMatchIndex = j;
                                colEnableFig[j] = true;
                                break;
                            }
                        }
                        // An inner item of item1 that finds no unclaimed equal item in item2 makes
                        // the shapes differ.
                        if (intMatchIndex == -1) {
                            return false;
                        }
                    }
                    //
                    // 補助線の比較
                    //
                    List<int> colCmpAssistIndex1 = new List<int>();
                    // These four lists hold positions into the Assist and AssistText lists, not
                    // the items themselves. The loops below compare only the selected entries
                    // while still indexing the original lists.
                    List<int> colCmpAssistIndex2 = new List<int>();
                    List<int> colCmpAssistTextIndex1 = new List<int>();
                    List<int> colCmpAssistTextIndex2 = new List<int>();
                    // 補助線・テキストの比較対象のインデックスを取得
                    if (vblnCompAssist) {
                        for (int i = 0; i < vobjItem1.Assist.Count; i++) {
                            colCmpAssistIndex1.Add(i);
                        }
                        for (int i = 0; i < vobjItem2.Assist.Count; i++) {
                            colCmpAssistIndex2.Add(i);
                        }
                        for (int i = 0; i < vobjItem1.AssistText.Count; i++) {
                            colCmpAssistTextIndex1.Add(i);
                        }
                        for (int i = 0; i < vobjItem2.AssistText.Count; i++) {
                            colCmpAssistTextIndex2.Add(i);
                        }
                    } else {
                        // With the assist check off, only Clinch-kind assist figures and texts
                        // take part. All other kinds are left out of both the counts and the
                        // matching.
                        for (int i = 0; i < vobjItem1.Assist.Count; i++) {
                            if (vobjItem1.Assist[i].ShpKind == Enums.PatShape_AssistKind.Clinch) {
                                colCmpAssistIndex1.Add(i);
                            }
                        }
                        for (int i = 0; i < vobjItem2.Assist.Count; i++) {
                            if (vobjItem2.Assist[i].ShpKind == Enums.PatShape_AssistKind.Clinch) {
                                colCmpAssistIndex2.Add(i);
                            }
                        }
                        for (int i = 0; i < vobjItem1.AssistText.Count; i++) {
                            if (vobjItem1.AssistText[i].ShpKind == Enums.PatShape_TextKind.Clinch) {
                                colCmpAssistTextIndex1.Add(i);
                            }
                        }
                        for (int i = 0; i < vobjItem2.AssistText.Count; i++) {
                            if (vobjItem2.AssistText[i].ShpKind == Enums.PatShape_TextKind.Clinch) {
                                colCmpAssistTextIndex2.Add(i);
                            }
                        }
                    }
                    // 補助線の数チェック
                    if (colCmpAssistIndex1.Count != colCmpAssistIndex2.Count) {
                        // Counts are taken over the selected positions. So with the assist check
                        // off, shapes whose numbers of non-Clinch assist items differ can still be
                        // equal.
                        return false;
                    }
                    // テキストの数のチェック
                    if (colCmpAssistTextIndex1.Count != colCmpAssistTextIndex2.Count) {
                        return false;
                    }
                    //
                    // 補助線の各図形値を全部比較(補助線同士のループ比較とする。)
                    //
                    // 開始位置が決定不可のため、相当するものがあるかを調べる(クリンチ線)
                    colEnableFig = new List<bool>();
                    // Claim flags are indexed by position in colCmpAssistIndex2, not by position
                    // in item2.Assist.
                    for (int i = 0; i < colCmpAssistIndex2.Count; i++) {
                        colEnableFig.Add(false);
                    }
                    for (int i = 0; i < colCmpAssistIndex1.Count; i++) {
                        int intCheckAssMtIdx = colCmpAssistIndex1[i];
                        PatShape_Assist objPatShapeAssist1 = vobjItem1.Assist[intCheckAssMtIdx];
                        zDL_Line objFigure1 = null;
                        double dblCheckAssMtIdxAngle = 0;
                        // For a line, the endpoints of objLine1 (a new zDL_Line built from the
                        // figure) are ordered before its angle is taken. On a line whose X values
                        // are equal within 0.001, the start gets the smaller Y; otherwise the
                        // start gets the smaller X. The resulting angle therefore does not depend
                        // on which way the line was drawn.
                        if (objPatShapeAssist1.Kind == Enums.Figure2DKind.Line) {
                            objFigure1 = (zDL_Line)vobjItem1.Assist[intCheckAssMtIdx].Figure;
                            zDL_Line objLine1 = new zDL_Line(objFigure1);
                            if (zDLCAD.Comp.Dbl(objLine1.Ps.X, objLine1.Pe.X, 0.001)) {
                                // X軸上に格好線が乗っている場合始点終点は座標的に上側を始点と考える
                                if (objLine1.Ps.Y > objLine1.Pe.Y) {
                                    zDL_Point.Swap(ref objLine1.Ps, ref objLine1.Pe);
                                }
                            } else {
                                if (objLine1.Ps.X > objLine1.Pe.X) {
                                    zDL_Point.Swap(ref objLine1.Ps, ref objLine1.Pe);
                                }
                            }
                            dblCheckAssMtIdxAngle = zDLCAD.Angle.Line(ref objLine1.Ps, ref objLine1.Pe);
                        }
                        // objFigure1 is set only for line kinds. It is read only in the branch
                        // below that checks the same Kind, so for other kinds it stays null and is
                        // never used.
                        int intMatchIndex = -1;
                        double dblMatchDist = 0;
                        double dblMatchAngle = 0;
                        for (int j = 0; j < colCmpAssistIndex2.Count; j++) {
                            int intIndex2 = colCmpAssistIndex2[j];
                            if (!colEnableFig[j]) {
                                if (PatShape_Assist.Comp(vobjItem1.Assist[intCheckAssMtIdx],
                                                    vobjItem2.Assist[intIndex2], vdblGosa, vdblGosa)) {
                                    // For lines, the loop does not stop at the first equal
                                    // candidate; it keeps looking for the one closest in angle and
                                    // distance. The distance is the smaller of
                                    // zDLCAD.Distance.Vertical from each candidate endpoint to
                                    // item1's line. The angle difference uses the same endpoint
                                    // ordering as above.
                                    if (vobjItem1.Assist[intCheckAssMtIdx].Kind == Enums.Figure2DKind.Line) {
                                        zDL_Line objLine2 = (zDL_Line)vobjItem2.Assist[intIndex2].Figure;
                                        double dblDistPs = zDLCAD.Distance.Vertical(ref objLine2.Ps, ref objFigure1.Ps, ref objFigure1.Pe);
                                        double dblDistPe = zDLCAD.Distance.Vertical(ref objLine2.Pe, ref objFigure1.Ps, ref objFigure1.Pe);
                                        double dblDist;
                                        if (dblDistPs < dblDistPe) {
                                            dblDist = dblDistPs;
                                        } else {
                                            dblDist = dblDistPe;
                                        }
                                        // X軸上に格好線が乗っている場合始点終点は座標的に上側を始点と考える
                                        zDL_Line objLine1 = new zDL_Line(objLine2);
                                        if (zDLCAD.Comp.Dbl(objLine1.Ps.X, objLine1.Pe.X, 0.001)) {
                                            if (objLine1.Ps.Y > objLine1.Pe.Y) {
                                                zDL_Point.Swap(ref objLine1.Ps, ref objLine1.Pe);
                                            }
                                        } else {
                                            if (objLine1.Ps.X > objLine1.Pe.X) {
                                                zDL_Point.Swap(ref objLine1.Ps, ref objLine1.Pe);
                                            }
                                        }
                                        // 角度をチェック
                                        double dblAngle2 = zDLCAD.Angle.Line(ref objLine1.Ps, ref objLine1.Pe);
                                        double dblAngleDist = Math.Abs(dblCheckAssMtIdxAngle - dblAngle2);
                                        if (intMatchIndex == -1) {
                                            intMatchIndex = j;
                                            dblMatchDist = dblDist;
                                            dblMatchAngle = dblAngleDist;
                                        } else if ((zDLCAD.Comp.DEG(dblAngleDist, dblMatchAngle, 0.01) || dblAngleDist < dblMatchAngle) &&
                                            (zDLCAD.Comp.Dbl(dblDist, dblMatchDist, 0.001) || dblDist < dblMatchDist)) {
                                            intMatchIndex = j;
                                            dblMatchDist = dblDist;
                                            dblMatchAngle = dblAngleDist;
                                        }
                                    } else {
                                        // For kinds other than lines, the first unclaimed equal
                                        // candidate is taken at once.
                                        intMatchIndex = j;
                                        break;
                                    }
                                }
                            }
                        }
                        if (intMatchIndex == -1) {
                            return false;
                        } else {
                            // The winner is claimed only after the whole scan, so an equal line
                            // that was outranked stays free for the next assist item of item1.
                            colEnableFig[intMatchIndex] = true;
                        }
                    }
                    // 開始位置が決定不可のため、相当するものがあるかを調べる(テキスト)
                    colEnableFig = new List<bool>();
                    // Texts use the same first-fit claiming as inner items, over the selected text
                    // positions only.
                    for (int i = 0; i < colCmpAssistTextIndex2.Count; i++) {
                        colEnableFig.Add(false);
                    }
                    for (int i = 0; i < colCmpAssistTextIndex1.Count; i++) {
                        int intCheckAssMtIdx = colCmpAssistTextIndex1[i];
                        int intMatchIndex = -1;
                        for (int j = 0; j < colCmpAssistTextIndex2.Count; j++) {
                            if (!colEnableFig[j]) {
                                int intIndex2 = colCmpAssistTextIndex2[j];
                                if (PatShape_Text.Comp(vobjItem1.AssistText[intCheckAssMtIdx],
                                                    vobjItem2.AssistText[intIndex2], vdblGosa)) {
                                    intMatchIndex = j;
                                    colEnableFig[j] = true;
                                    break;
                                }
                            }

                        }
                        if (intMatchIndex == -1) {
                            return false;
                        }
                    }

                    // Every check has passed: equal outer and inner counts, a cyclic outer match,
                    // and a one-to-one pairing of inner items, selected assist figures and
                    // selected texts.
                    return true;
                }
                #endregion

                #region "Transform_Affine2D(形状データアフィン変換する)(1)"
                /// <summary>
                /// 形状データアフィン変換する(1)
                /// </summary>
                /// <param name="vobjMatrix">アフィン変換行列(入力のみ)</param>
                public void Transform_Affine2D(ref zDLAffine2D vobjMatrix)
                {
                    // Delegates to the two-argument form with mirroring turned off.
                    Transform_Affine2D(ref vobjMatrix, false);
                }
                #endregion
                #region "Transform_Affine2D(形状データアフィン変換する)(2)"
                /// <summary>
                /// 形状データアフィン変換する(2)
                /// </summary>
                /// <param name="vobjMatrix">アフィン変換行列(入力のみ)</param>
                /// <param name="vblnMirror">鏡像変換有無</param>
                public void Transform_Affine2D(ref zDLAffine2D vobjMatrix, bool vblnMirror)
                {
                    // 全体の回転系(特に文字座標で使用する為)
                    double dblAllRotAngle = vobjMatrix.Get_AllRotAngle();
                    // 外形線
                    for (int i = 0; i < Outside.Count; i++) {
                        // The matrix's whole rotation, read once above, is used only for the texts
                        // further down. Outer figures, the figures of each inner item, assist
                        // items and dimension data each apply their own Transform_Affine2D.
                        Outside[i].Transform_Affine2D(ref vobjMatrix, vblnMirror);
                    }
                    // 内形線
                    for (int i = 0; i < Inside.Count; i++) {
                        for (int ii = 0; ii < Inside[i].Figure.Count; ii++) {
                            // Only the figures held by each inner item are transformed; the inner
                            // item's other members are left as they are.
                            Inside[i].Figure[ii].Transform_Affine2D(ref vobjMatrix, vblnMirror);
                        }
                    }
                    // 補助線
                    for (int i = 0; i < Assist.Count; i++) {
                        Assist[i].Transform_Affine2D(ref vobjMatrix, vblnMirror);
                    }
                    // 補助テキスト
                    for (int i = 0; i < AssistText.Count; i++) {
                        // まず座標変換
                        vobjMatrix.ConvertDirect(ref AssistText[i].Pos);
                        // The text position is converted first. Then either the angle or the
                        // placement side is adjusted, depending on the text kind.
                        switch (AssistText[i].ShpKind) {
                            // A Clinch text adds the whole rotation to its angle, and the sum is
                            // passed through zDLCAD.Conv.DEG0to180.
                            case Enums.PatShape_TextKind.Clinch:
                                // クリンチの場合は角度を加算して変換してよい
                                AssistText[i].Angle += dblAllRotAngle;
                                AssistText[i].Angle = zDLCAD.Conv.DEG0to180(AssistText[i].Angle);
                                break;
                            // A Scallop text keeps its angle; instead, its TextPos side is
                            // remapped by the rotation, bucketed into quarter turns. Up to 45
                            // leaves the side unchanged. Up to 135 is treated as 90, up to 225 as
                            // 180 and up to 315 as 270. Above 315 also leaves it unchanged. For
                            // example, a rotation of 90 turns Left into Down, and a rotation of
                            // 180 turns Left into Up.
                            case Enums.PatShape_TextKind.Scallop:
                                // スカラップの場合は、文字位置・文字角度の変化ポイントが変わる
                                if (dblAllRotAngle <= 45) {
                                    // 変更なし
                                } else if (dblAllRotAngle <= 135) {
                                    // 90度回転
                                    if (AssistText[i].TextPos == TextPos.Left) {
                                        AssistText[i].TextPos = TextPos.Down;
                                    } else if (AssistText[i].TextPos == TextPos.Right) {
                                        AssistText[i].TextPos = TextPos.Left;
                                    } else if (AssistText[i].TextPos == TextPos.Down) {
                                        AssistText[i].TextPos = TextPos.Up;
                                    } else {
                                        // This else branch, and its counterparts in the other
                                        // buckets, catch Up and any other TextPos value.
                                        AssistText[i].TextPos = TextPos.Right;
                                    }
                                } else if (dblAllRotAngle <= 225) {
                                    // 180度回転
                                    if (AssistText[i].TextPos == TextPos.Left) {
                                        AssistText[i].TextPos = TextPos.Up;
                                    } else if (AssistText[i].TextPos == TextPos.Right) {
                                        AssistText[i].TextPos = TextPos.Down;
                                    } else if (AssistText[i].TextPos == TextPos.Down) {
                                        AssistText[i].TextPos = TextPos.Right;
                                    } else {
                                        AssistText[i].TextPos = TextPos.Left;
                                    }
                                } else if (dblAllRotAngle <= 315) {
                                    // 270度回転
                                    if (AssistText[i].TextPos == TextPos.Left) {
                                        AssistText[i].TextPos = TextPos.Right;
                                    } else if (AssistText[i].TextPos == TextPos.Right) {
                                        AssistText[i].TextPos = TextPos.Up;
                                    } else if (AssistText[i].TextPos == TextPos.Down) {
                                        AssistText[i].TextPos = TextPos.Left;
                                    } else {
                                        AssistText[i].TextPos = TextPos.Down;
                                    }
                                }
                                break;
                            // Any other text kind adds the rotation like Clinch but is passed
                            // through DEG0to360 instead of DEG0to180.
                            default:
                                // クリンチ・スカラップ以外(穴大きさ等)は角度を加算して変換してよい
                                AssistText[i].Angle += dblAllRotAngle;
                                AssistText[i].Angle = zDLCAD.Conv.DEG0to360(AssistText[i].Angle);
                                break;
                        }
                    }
                    // 寸法情報
                    for (int i = 0; i < DimInfo.Count; i++) {
                        // Dimension data is transformed last, with the same matrix and mirror flag
                        // as the figures.
                        DimInfo[i].Transform_Affine2D(ref vobjMatrix, vblnMirror);
                    }
                }
                #endregion
                #region "Get_Size(寸法情報付幅高さ)"
                /// <summary>
                /// 寸法情報付幅高さ
                /// </summary>
                public void Get_Size()
                {
                    // Width and height come only from the outer outline's bounding box as returned
                    // by Mapping. With no outer figures, Mapping returns two newly constructed
                    // points.
                    zDL_Point usrSE_Mapping_min;
                    zDL_Point usrSE_Mapping_max;
                    Mapping(this, out usrSE_Mapping_min, out usrSE_Mapping_max);
                    // Math.Abs keeps the size non-negative whichever way the corners come back,
                    // and the value is rounded to four decimal places.
                    Width = CommonUtil.Round(Math.Abs(usrSE_Mapping_max.X - usrSE_Mapping_min.X), 4);
                    Height = CommonUtil.Round(Math.Abs(usrSE_Mapping_max.Y - usrSE_Mapping_min.Y), 4);
                }
                #endregion
                #region "ReverseSE(始終点反転)"
                /// <summary>
                /// 始終点反転
                /// </summary>
                public void ReverseSE()
                {
                    // 逆順
                    Outside.Reverse();
                    // Reversing both the list order and each figure's direction keeps a chain
                    // joined end to end. For example, A,B,C becomes C',B',A', where each primed
                    // figure runs from its old end to its old start.
                    for (int i = 0; i < Outside.Count; i++) {
                        Outside[i].ReverseSE();
                    }
                    for (int i = 0; i < Inside.Count; i++) {
                        // 逆順
                        Inside[i].Figure.Reverse();
                        // The order of the Inside list itself is kept; only the figures within
                        // each inner item are reversed in order and direction.
                        for (int ii = 0; ii < Inside[i].Figure.Count; ii++) {
                            Inside[i].Figure[ii].ReverseSE();
                        }
                    }
                    // 逆順
                    Assist.Reverse();
                    // Assist items are reversed in order and direction, like the outer outline.
                    for (int i = 0; i < Assist.Count; i++) {
                        Assist[i].ReverseSE();
                    }
                    // テキストは並び順のみ逆順
                    AssistText.Reverse();
                    // 寸法
                    DimInfo.Reverse();
                    // Texts change only their order, while dimension data is reversed in both
                    // order and direction.
                    for (int i = 0; i < DimInfo.Count; i++) {
                        DimInfo[i].ReverseSE();
                    }
                }
                #endregion

                #region "メソッド"
                #region "Mapping(2次元図形の最小値と最大値を算出する)"
                /// <summary>
                /// 2次元図形の最小値と最大値を算出する
                /// </summary>
                /// <param name="vobjPatShape">図形データ(入力専用)</param>
                /// <param name="rusrMin">図形箇所の最小値(2次元座標)</param>
                /// <param name="rusrMax">図形箇所の最大値(2次元座標)</param>
                public static void Mapping(PatShape vobjPatShape, out zDL_Point rusrMin, out zDL_Point rusrMax)
                {
                    // Out parameters must be assigned before the early return, so both start as
                    // new points.
                    rusrMin = new zDL_Point();
                    rusrMax = new zDL_Point();
                    if (vobjPatShape.Outside.Count == 0) {
                        return;
                    }

                    // Only the outer outline is measured; inner, assist, text and dimension data
                    // do not affect the bounds.
                    Figure2D.MappingList(vobjPatShape.Outside, out rusrMin, out rusrMax);
                }
                #endregion
                #endregion
            }
            #endregion

            #endregion

            #region "型(部品形状)"
            #region "PartsShape_Inside(各部品の穴形状)"
            /// <summary>
            /// Holds one hole of a part: its kind, face number, three-dimensional position, bolt
            /// kind and two diameters. It provides copy, transform and tolerance comparison.
            /// </summary>
            public class PartsShape_Inside : IDLCopy<PartsShape_Inside>
            {
                // 穴種類
                public Enums.PartsShape_InsideKind ShpKind;
                // 面番号
                public byte FaceNo;
                // 位置
                public zDL_3DPoint Point;
                // ボルト種類
                public int BoltKind;
                // ボルト種類に依存する外径
                public double BoltDia;
                // ボルト種類に依存しないドリル径(空転していないならここを参照すること)
                public double DrillDia;

                #region "PartsShape_Inside(初期化)"
                /// <summary>
                /// 初期化
                /// </summary>
                public PartsShape_Inside() : base()
                {
                    // A new hole defaults to the Bolt kind, face 0, a new point and zero bolt kind
                    // and diameters.
                    ShpKind = Enums.PartsShape_InsideKind.Bolt;
                    FaceNo = 0;
                    Point = new zDL_3DPoint();
                    BoltKind = 0;
                    BoltDia = 0;
                    DrillDia = 0;
                }
                #endregion
                #region "PartsShape_Inside(コピーコンストラクタ)"
                /// <summary>
                /// コピーコンストラクタ
                /// </summary>
                /// <param name="vobjItem">対象アイテム</param>
                public PartsShape_Inside(ref PartsShape_Inside vobjItem) : this()
                {
                    // this() runs first so every field is initialised, and then the source's Copy
                    // writes its values into this instance. A local is needed because this cannot
                    // be passed by ref inside a class.
                    PartsShape_Inside objItem = this;
                    vobjItem.Copy(ref objItem);
                }
                #endregion
                #region "PartsShape_Inside(コピーコンストラクタ)(2)"
                /// <summary>
                /// コピーコンストラクタ
                /// </summary>
                /// <param name="vobjItem">対象アイテム</param>
                public PartsShape_Inside(PartsShape_Inside vobjItem)
                    : this(ref vobjItem)
                {
                }
                #endregion

                #region "Transform_Affine3D(3次元アフィン変換)"
                /// <summary>
                /// 3次元アフィン変換
                /// </summary>
                /// <param name="vobjMatrix">    合成アフィン変換行列    (入力専用)</param>
                public void Transform_Affine3D(ref zDLAffine3D vobjMatrix)
                {
                    // Only Point is converted in place; the kind, face and diameters do not depend
                    // on the transform.
                    vobjMatrix.ConvertDirect(ref Point);
                }
                #endregion
                #region "Transform_Affine3DInverse(3次元アフィン変換の逆変換)"
                /// <summary>
                /// 3次元アフィン変換の逆変換
                /// </summary>
                /// <param name="vobjMatrix">    合成アフィン変換行列    (入力専用)</param>
                public void Transform_Affine3DInverse(ref zDLAffine3D vobjMatrix)
                {
                    // Undoes Transform_Affine3D on Point with the same matrix.
                    vobjMatrix.ConvertDirectInverse(ref Point);
                }
                #endregion
                #region "Copy(PartsShape_Insideのデータコピー)"
                /// <summary>
                /// PartsShape_Insideのデータコピー
                /// </summary>
                /// <param name="robjItem">穴情報(出力専用)</param>
                public void Copy(ref PartsShape_Inside robjItem)
                {
                    // Copy assigns field by field into the given target and does not reassign the
                    // ref parameter, so the caller's object is the one filled.
                    robjItem.ShpKind = ShpKind;
                    robjItem.FaceNo = FaceNo;
                    robjItem.Point = Point;
                    robjItem.BoltKind = BoltKind;
                    robjItem.BoltDia = BoltDia;
                    robjItem.DrillDia = DrillDia;
                }
                #endregion
                #region "Comp(比較(等しいか)処理(1))"
                /// <summary>
                /// 比較(等しいか)処理(1)
                /// </summary>
                /// <param name="vobjItem1">比較アイテム</param>
                /// <param name="vobjItem2">比較アイテム</param>
                /// <param name="vdblGosa">許容誤差</param>
                /// <returns>比較結果(TRUE:比較値は同じ FALSE:比較値は異なる)</returns>
                public static bool Comp(PartsShape_Inside vobjItem1, PartsShape_Inside vobjItem2, double vdblGosa)
                {
                    // Checks run in order: kind, face number, position within vdblGosa, bolt kind,
                    // then both diameters. The first mismatch returns false.
                    if (vobjItem1.ShpKind != vobjItem2.ShpKind) {
                        return false;
                    }
                    if (vobjItem1.FaceNo != vobjItem2.FaceNo) {
                        return false;
                    }
                    if (!zDL_3DPoint.Comp(vobjItem1.Point, vobjItem2.Point, vdblGosa)) {
                        return false;
                    }
                    if (vobjItem1.BoltKind != vobjItem2.BoltKind) {
                        return false;
                    }
                    //------------------
                    double dblCheckGosa;
                    // The diameter tolerance depends on the first item's kind. For example, with
                    // vdblGosa 0.5, a Bolt hole still compares both diameters with 0.001, while
                    // any other kind uses 0.5. The position check always uses vdblGosa.
                    if (vobjItem1.ShpKind == Enums.PartsShape_InsideKind.Bolt) {
                        // ボルトの場合はドリルスケール値は強く依存させない
                        dblCheckGosa = 0.001;
                    } else {
                        dblCheckGosa = vdblGosa;
                    }
                    //------------------
                    if (!zDLCAD.Comp.Dbl(vobjItem1.BoltDia, vobjItem2.BoltDia, dblCheckGosa)) {
                        return false;
                    }
                    if (!zDLCAD.Comp.Dbl(vobjItem1.DrillDia, vobjItem2.DrillDia, dblCheckGosa)) {
                        return false;
                    }
                    // Every field agreed within its tolerance.
                    return true;
                }
                #endregion
            }
            #endregion
            #region "PartsShape(各部品の2次元形状)"
            /// <summary>
            /// Two-dimensional part shape holding a base material ID, a material set, tilt and rise
            /// values, a MaterialCoord coordinate system and its list of holes.
            /// </summary>
            public class PartsShape : zLNSFDLiner.Types.Info, IDLCopy<PartsShape>
            {
                // ベースマテリアルID
                public int BzMatID;
                // 部材セット
                public Enums.MaterialSet Set;
                // 腹板の角度
                public double SB_Tilt;
                // 腹板の上昇値
                public double SB_Rise;
                // 座標系
                public MaterialCoord Coord;
                // 穴リスト
                public List<PartsShape_Inside> Inside;

                #region "PartsShape(初期化)"
                /// <summary>
                /// 初期化
                /// </summary>
                public PartsShape()
                    : base()
                {
                    // A new part starts with zero IDs and values, the VerticalUpLeft set, a new
                    // coordinate system and an empty hole list.
                    BzMatID = 0;
                    Set = Enums.MaterialSet.VerticalUpLeft;
                    SB_Tilt = 0;
                    SB_Rise = 0;
                    Coord = new MaterialCoord();
                    Inside = new List<PartsShape_Inside>();
                }
                #endregion
                #region "PartsShape(コピーコンストラクタ)"
                /// <summary>
                /// コピーコンストラクタ
                /// </summary>
                /// <param name="vobjItem">対象アイテム</param>
                public PartsShape(ref PartsShape vobjItem)
                    : this()
                {
                    // this() builds fresh Coord and Inside members first, so Copy below fills this
                    // instance's own objects.
                    PartsShape objItem = this;
                    vobjItem.Copy(ref objItem);
                }
                #endregion
                #region "PartsShape(コピーコンストラクタ)(2)"
                /// <summary>
                /// コピーコンストラクタ
                /// </summary>
                /// <param name="vobjItem">対象アイテム</param>
                public PartsShape(PartsShape vobjItem)
                    : this(ref vobjItem)
                {
                }
                #endregion

                #region "Transform_Affine3D(3次元アフィン変換)"
                /// <summary>
                /// 3次元アフィン変換
                /// </summary>
                /// <param name="vobjMatrix">    合成アフィン変換行列    (入力専用)</param>
                public void Transform_Affine3D(ref zDLAffine3D vobjMatrix)
                {
                    // The coordinate system and every hole are moved by the same matrix, so they
                    // keep their positions relative to each other.
                    Coord.Transform_Affine3D(ref vobjMatrix);
                    for (int i = 0; i < Inside.Count; i++) {
                        Inside[i].Transform_Affine3D(ref vobjMatrix);
                    }
                }
                #endregion
                #region "Transform_Affine3DInverse(3次元アフィン変換の逆変換)"
                /// <summary>
                /// 3次元アフィン変換の逆変換
                /// </summary>
                /// <param name="vobjMatrix">    合成アフィン変換行列    (入力専用)</param>
                public void Transform_Affine3DInverse(ref zDLAffine3D vobjMatrix)
                {
                    // Applies the inverse to the coordinate system and every hole with the same
                    // matrix.
                    Coord.Transform_Affine3DInverse(ref vobjMatrix);
                    for (int i = 0; i < Inside.Count; i++) {
                        Inside[i].Transform_Affine3DInverse(ref vobjMatrix);
                    }
                }
                #endregion
                #region "Comp(比較(等しいか)処理(1))"
                /// <summary>
                /// 比較(等しいか)処理(1)
                /// </summary>
                /// <param name="vobjItem1">比較アイテム</param>
                /// <param name="vobjItem2">比較アイテム</param>
                /// <param name="vdblGosa">許容誤差</param>
                /// <returns>比較結果(TRUE:比較値は同じ FALSE:比較値は異なる)</returns>
                public static bool Comp(PartsShape vobjItem1, PartsShape vobjItem2, double vdblGosa)
                {
                    //
                    // 固定変数値の確認
                    //
                    if (vobjItem1.BzMatID != vobjItem2.BzMatID) {
                        // Fixed values are compared first. BzMatID and Set must be exactly equal,
                        // SB_Tilt is compared as an angle and SB_Rise as a number, both within
                        // vdblGosa.
                        return false;
                    }
                    if (vobjItem1.Set != vobjItem2.Set) {
                        return false;
                    }
                    if (!zDLCAD.Comp.DEG(vobjItem1.SB_Tilt, vobjItem2.SB_Tilt, vdblGosa)) {
                        return false;
                    }
                    if (!zDLCAD.Comp.Dbl(vobjItem1.SB_Rise, vobjItem2.SB_Rise, vdblGosa)) {
                        return false;
                    }
                    //
                    // 座標系の確認
                    //
                    if (!MaterialCoord.Comp(vobjItem1.Coord, vobjItem2.Coord, vdblGosa)) {
                        // The coordinate systems must agree within vdblGosa before the holes are
                        // looked at.
                        return false;
                    }
                    //
                    // 穴の確認
                    //
                    if (vobjItem1.Inside.Count != vobjItem2.Inside.Count) {
                        // Equal hole counts are required, because the pairing below claims each
                        // hole of item2 at most once.
                        return false;
                    }
                    // 開始位置が決定不可のため、相当するものがあるかを調べる
                    List<bool> colEnableFig = new List<bool>();
                    // Holes are paired first-fit regardless of order, using claim flags. For
                    // example, item1 holes h,h against item2 h,k: the first h claims item2[0], the
                    // second h finds only k, and the result is false.
                    for (int i = 0; i < vobjItem2.Inside.Count; i++) {
                        colEnableFig.Add(false);
                    }
                    for (int i = 0; i < vobjItem1.Inside.Count; i++) {
                        int intMatchIndex = -1;
                        for (int j = 0; j < vobjItem2.Inside.Count; j++) {
                            if (!colEnableFig[j]) {
                                if (PartsShape_Inside.Comp(vobjItem1.Inside[i], vobjItem2.Inside[j], vdblGosa)) {
                                    intMatchIndex = j;
                                    colEnableFig[j] = true;
                                    break;
                                }
                            }
                        }
                        if (intMatchIndex == -1) {
                            return false;
                        }
                    }
                    // Every hole of item1 found its own equal hole in item2.
                    return true;
                }
                #endregion
                #region "Copy(PartsShapeのデータコピー)"
                /// <summary>
                /// PartsShapeのデータコピー
                /// </summary>
                /// <param name="robjItem">PartsShape(出力専用)</param>
                public void Copy(ref PartsShape robjItem)
                {
                    // The base Info part is copied through a variable typed Info, because a ref
                    // argument must match the parameter type exactly.
                    Info objInfo = robjItem;
                    base.Copy(ref objInfo);
                    robjItem.BzMatID = BzMatID;
                    robjItem.Set = Set;
                    robjItem.SB_Tilt = SB_Tilt;
                    robjItem.SB_Rise = SB_Rise;
                    // Coord.Copy writes into the target's existing Coord rather than assigning
                    // this instance's object.
                    Coord.Copy(ref robjItem.Coord);
                    // The target's hole list is cleared first, so copying into an existing
                    // PartsShape replaces its holes instead of adding to them. Each hole is a new
                    // PartsShape_Inside made by its copy constructor, so the two lists share no
                    // hole object.
                    robjItem.Inside.Clear();
                    for (int i = 0; i < Inside.Count; i++) {
                        robjItem.Inside.Add(new PartsShape_Inside(Inside[i]));
                    }
                }
                #endregion
            }
            #endregion
            #region "PlanBraceCore(計画ブレースコア)"
            /// <summary>
            /// 計画ブレースコアの型宣言を行います。
            /// </summary>
            public class PlanBraceCore : zLNSFDLiner.Types.Info, IDLCopy<PlanBraceCore>
            {
                // 計画ブレースコア線
                public zDL_3DLine CoreLine;
                #region "PlanBraceCore(初期化)"
                /// <summary>
                /// 初期化
                /// </summary>
                public PlanBraceCore()
                    : base()
                {
                    // A new brace core starts with a new three-dimensional line.
                    CoreLine = new zDL_3DLine();
                }
                #endregion
                #region "PlanBraceCore(コピーコンストラクタ)"
                /// <summary>
                /// コピーコンストラクタ
                /// </summary>
                /// <param name="vobjItem">対象アイテム</param>
                public PlanBraceCore(ref PlanBraceCore vobjItem)
                    : this()
                {
                    // this() builds a fresh CoreLine first, so Copy below writes into this
                    // instance's own endpoints.
                    PlanBraceCore objItem = this;
                    vobjItem.Copy(ref objItem);
                }
                #endregion
                #region "PlanBraceCore(コピーコンストラクタ)(2)"
                /// <summary>
                /// コピーコンストラクタ
                /// </summary>
                /// <param name="vobjItem">対象アイテム</param>
                public PlanBraceCore(PlanBraceCore vobjItem)
                    : this(ref vobjItem)
                {
                }
                #endregion

                #region "Copy(PlanBraceCoreのデータコピー)"
                /// <summary>
                /// PlanBraceCoreのデータコピー
                /// </summary>
                /// <param name="robjItem">PlanBraceCore(出力専用)</param>
                public void Copy(ref PlanBraceCore robjItem)
                {
                    // After the base Info values, the start and end points are each copied into
                    // the target's existing core line points.
                    Info objInfo = robjItem;
                    base.Copy(ref objInfo);
                    CoreLine.Ps.Copy(ref robjItem.CoreLine.Ps);
                    CoreLine.Pe.Copy(ref robjItem.CoreLine.Pe);
                }
                #endregion
                #region "Transform_Affine3D(3次元アフィン変換)"
                /// <summary>
                /// 3次元アフィン変換
                /// </summary>
                /// <param name="vobjMatrix">    合成アフィン変換行列    (入力専用)</param>
                public void Transform_Affine3D(ref zDLAffine3D vobjMatrix)
                {
                    // Only the core line is transformed.
                    CoreLine.Transform_Affine3D(ref vobjMatrix);
                }
                #endregion
                #region "Transform_Affine3DInverse(3次元アフィン変換の逆変換)"
                /// <summary>
                /// 3次元アフィン変換の逆変換
                /// </summary>
                /// <param name="vobjMatrix">    合成アフィン変換行列    (入力専用)</param>
                public void Transform_Affine3DInverse(ref zDLAffine3D vobjMatrix)
                {
                    // Undoes Transform_Affine3D on the core line with the same matrix.
                    CoreLine.Transform_Affine3DInverse(ref vobjMatrix);
                }
                #endregion
            }
            #endregion
            #endregion
        }
        #region "m型(モジュール内限定)"
        /// <summary>
        /// INiLiner型宣言クラス(モジュール内限定)
        /// </summary>
        protected static class MaterialTypes
        {
            #region "SideUD(柱フランジの部材角の辺当たり判定(UP or Down))"
            /// <summary>
            /// 柱フランジの部材角の辺当たり判定(UP or Down)
            /// </summary>
            public class SideUD
            {
                // 図形番号
                public int FigIndex;
                // 図形の辺種類
                public zLNSFDLiner.MemberEnums.SideUD SideKind;

                /// <summary>
                /// Stores the figure index and the side kind given.
                /// </summary>
                public SideUD(int vintFigIndex, zLNSFDLiner.MemberEnums.SideUD venmSideKind)
                {
                    FigIndex = vintFigIndex;
                    SideKind = venmSideKind;
                }
            }
            #endregion
            #region "MatFLGWeldInfo(柱フランジの部材接合部の溶接情報)"
            /// <summary>
            /// 柱フランジの部材接合部の溶接情報
            /// </summary>
            public class MatFLGWeldInfo
            {
                #region "左側"
                #region "上"
                // アイテム
                public SteelFrame.WeldCommon.WeldModel.Item LfU_WeldItem;
                // 溶接仕様法
                public SteelFrame.WeldCommon.WeldModel.WeldMethod LfU_WeldMethod;
                // 溶接起点
                public zLNSFDLiner.MemberEnums.MaterialFLGWeldTip LfU_WeldTip;
                // i型の溶接脚長
                public bool LfU_WeldReplaceI;
                #endregion
                #region "下"
                // アイテム
                public SteelFrame.WeldCommon.WeldModel.Item LfD_WeldItem;
                // 溶接仕様法
                public SteelFrame.WeldCommon.WeldModel.WeldMethod LfD_WeldMethod;
                // 溶接起点
                public zLNSFDLiner.MemberEnums.MaterialFLGWeldTip LfD_WeldTip;
                // i型の溶接脚長
                public bool LfD_WeldReplaceI;
                #endregion
                #endregion
                #region "右側"
                #region "上"
                // アイテム
                public SteelFrame.WeldCommon.WeldModel.Item RgU_WeldItem;
                // 溶接仕様法
                public SteelFrame.WeldCommon.WeldModel.WeldMethod RgU_WeldMethod;
                // 溶接起点
                public zLNSFDLiner.MemberEnums.MaterialFLGWeldTip RgU_WeldTip;
                // i型の溶接脚長
                public bool RgU_WeldReplaceI;
                #endregion
                #region "下"
                // アイテム
                public SteelFrame.WeldCommon.WeldModel.Item RgD_WeldItem;
                // 溶接仕様法
                public SteelFrame.WeldCommon.WeldModel.WeldMethod RgD_WeldMethod;
                // 溶接起点
                public zLNSFDLiner.MemberEnums.MaterialFLGWeldTip RgD_WeldTip;
                // i型の溶接脚長
                public bool RgD_WeldReplaceI;
                #endregion
                #endregion
                #region "フランジ板厚"
                // フランジ板厚(上側)
                public int FlgU_Std;
                public double FlgU_Thick;
                // フランジ板厚(下側)
                public int FlgD_Std;
                public double FlgD_Thick;
                #endregion
                #region "Lf型継手"
                public bool LF_JointI;
                #endregion
                #region "Rg型継手"
                public bool RG_JointI;
                #endregion

                #region "MatFLGWeldInfo(初期化)"
                /// <summary>
                /// 初期化
                /// </summary>
                public MatFLGWeldInfo()
                {
                    // All four weld corners (left and right, upper and lower) start with no item
                    // or method, tip Outside and the replace flag off. The flange std and
                    // thickness values are zero, and both joint flags are off.
                    LfU_WeldItem = null;
                    LfU_WeldMethod = null;
                    LfU_WeldTip = zLNSFDLiner.MemberEnums.MaterialFLGWeldTip.Outside;
                    LfU_WeldReplaceI = false;
                    LfD_WeldItem = null;
                    LfD_WeldMethod = null;
                    LfD_WeldTip = zLNSFDLiner.MemberEnums.MaterialFLGWeldTip.Outside;
                    LfD_WeldReplaceI = false;
                    RgU_WeldItem = null;
                    RgU_WeldMethod = null;
                    RgU_WeldTip = zLNSFDLiner.MemberEnums.MaterialFLGWeldTip.Outside;
                    RgU_WeldReplaceI = false;
                    RgD_WeldItem = null;
                    RgD_WeldMethod = null;
                    RgD_WeldTip = zLNSFDLiner.MemberEnums.MaterialFLGWeldTip.Outside;
                    RgD_WeldReplaceI = false;
                    FlgU_Std = 0;
                    FlgU_Thick = 0;
                    FlgD_Std = 0;
                    FlgD_Thick = 0;
                    LF_JointI = false;
                    RG_JointI = false;
                }
                #endregion
            }
            #endregion

            #region "CalcWeldLenInfo(溶接長さ計算段階での溶接位置情報)"
            /// <summary>
            /// 溶接長さ計算段階での溶接位置情報
            /// </summary>
            public class CalcWeldLenInfo : zLNSFDLiner.Types.ResultWeldLenInfo
            {
                /// <summary>
                /// 始点を取得するかどうか
                /// </summary>
                public bool ReturnPs;
                /// <summary>
                /// 終点を取得するかどうか
                /// </summary>
                public bool ReturnPe;

                /// <summary>
                /// コンストラクタ
                /// </summary>
                public CalcWeldLenInfo()
                {
                    // Both flags start true, so both start and end points are taken unless a
                    // caller turns one off.
                    ReturnPs = true;
                    ReturnPe = true;
                }
            }
            #endregion

            #region "PartsFaceKey(Partsの面のキー)"
            /// <summary>
            /// Partsの面のキー
            /// </summary>
            public class PartsFaceKey
            {
                // 部品ID
                public byte PartsNo;
                // 面ID
                public byte FaceNo;

                public PartsFaceKey(byte vbytPartsNo, byte vbytFaceNo)
                {
                    // Stores the part number and face number given.
                    PartsNo = vbytPartsNo;
                    FaceNo = vbytFaceNo;
                }

                public override int GetHashCode()
                {
                    // Equal keys always give equal hashes, as Dictionary and HashSet require.
                    // Different keys may collide, e.g. (1,2) and (2,1) both give 3, and Equals
                    // then tells them apart.
                    return PartsNo ^ FaceNo;
                }

                public override bool Equals(object obj)
                {
                    // The direct cast requires obj to be a PartsFaceKey. Any other type throws
                    // InvalidCastException, and null fails with NullReferenceException when the
                    // field is read.
                    PartsFaceKey objKey = (PartsFaceKey)obj;
                    if (PartsNo == objKey.PartsNo && FaceNo == objKey.FaceNo) {
                        return true;
                    }
                    return false;
                }
            }
            #endregion
            #region "PanelPartsFaceKey(Partsの面のキー(パネル番号を付加でPanelと部材面の関係が変動しないように対処する))"
            /// <summary>
            /// Partsの面のキー(パネル番号を付加でPanelと部材面の関係が変動しないように対処する)
            /// </summary>
            public class PanelPartsFaceKey
            {
                // パネル番号
                public byte PanelNo;
                // 部品ID
                public byte PartsNo;
                // 面ID
                public byte FaceNo;

                public PanelPartsFaceKey(byte vbytePanelNo, byte vbytPartsNo, byte vbytFaceNo)
                {
                    // Stores the panel, part and face numbers given.
                    PanelNo = vbytePanelNo;
                    PartsNo = vbytPartsNo;
                    FaceNo = vbytFaceNo;
                }

                public override int GetHashCode()
                {
                    // Folds all three numbers by XOR. For example, (1,2,3) gives 1^2 = 3, then 3^3
                    // = 0, the same hash as (0,0,0), and Equals separates them.
                    return PanelNo ^ PartsNo ^ FaceNo;
                }

                public override bool Equals(object obj)
                {
                    // As with PartsFaceKey, obj must be a non-null PanelPartsFaceKey for the cast
                    // and field reads to succeed.
                    PanelPartsFaceKey objKey = (PanelPartsFaceKey)obj;
                    if (PanelNo == objKey.PanelNo && PartsNo == objKey.PartsNo && FaceNo == objKey.FaceNo) {
                        return true;
                    }
                    return false;
                }
            }
            #endregion
            #region "RCBeamPattern(RCシート-RC梁で梁の方向によって使用するパターンが異なるので識別するため)"
            /// <summary>
            /// RCシート-RC梁で梁の方向によって使用するパターンが異なるので識別するため
            /// </summary>
            public class RCBeamPattern
            {
                // パネル接続対象側に面しているか
                public double Down;
                // 単体パネル・SD パネルか(0開始のパネル構成数)
                public int Count;

                public RCBeamPattern(double vdblDown, int vintCount)
                {
                    // Stores the two values given.
                    Down = vdblDown;
                    Count = vintCount;
                }
            }
            #endregion

            #region "CorePanelSearchKey_Plate(芯鋼板部材と計画パネル接合部リストを高速抽出するためのキー)"
            /// <summary>
            /// 芯鋼板部材と計画パネル接合部リストを高速抽出するためのキー
            /// </summary>
            public class CorePanelSearchKey_Plate
            {
                public int PlateNo;
                public zLNSFDLiner.Enums.PlateFaceKind PlateFaceKind;

                public CorePanelSearchKey_Plate(int vintPLNo, zLNSFDLiner.Enums.PlateFaceKind venmPlateFaceKind)
                {
                    // Stores the plate number and face kind given.
                    PlateNo = vintPLNo;
                    PlateFaceKind = venmPlateFaceKind;
                }
            }
            #endregion

            #region "SortKeyplan(計画見通し図並び順用のキー)"
            /// <summary>
            /// 計画見通し図並び順用のキー
            /// </summary>
            public class SortKeyplan : IComparable<SortKeyplan>
            {
                public int ID;
                public double Dis;

                public SortKeyplan(int vintID, double vdblDis)
                {
                    // Stores the ID and distance given.
                    ID = vintID;
                    Dis = vdblDis;
                }

                public int CompareTo(SortKeyplan other)
                {
                    // Sorts by Dis ascending, and ID decides only when zDLCAD.Comp.Dbl treats the
                    // two distances as equal. For example, (ID 5, 1.0) against (ID 3, 1.0) returns
                    // 1, so ID 3 sorts first, and (ID 1, 2.0) against (ID 9, 1.0) also returns 1.
                    if (zDLCAD.Comp.Dbl(Dis, other.Dis)) {
                        if (ID > other.ID) {
                            return 1;
                        } else if (ID < other.ID) {
                            return -1;
                        } else {
                            return 0;
                        }
                    } else {
                        if (Dis > other.Dis) {
                            return 1;
                        } else {
                            // Reached when the distances differ and this one is smaller.
                            return -1;
                        }
                    }
                }
            }
            #endregion

            #region "BoltConnect_Material(部材に対しての頭仕様で接合しているボルト仕様条件IDを左右に格納する為)"
            /// <summary>
            /// 部材に対しての頭仕様で接合しているボルト仕様条件IDを左右に格納する為
            /// </summary>
            public class BoltConnect_Material
            {
                /// <summary>
                /// 部材の左側に頭を持つボルト条件ID
                /// </summary>
                public List<int> Lf_BoltConnectID;
                /// <summary>
                /// 部材の右側に頭を持つボルト条件ID
                /// </summary>
                public List<int> Rg_BoltConnectID;
                /// <summary>
                /// その他
                /// </summary>
                public List<int> Etc_BoltConnectID;

                #region "BoltConnect_Material(初期化)"
                /// <summary>
                /// 初期化
                /// </summary>
                public BoltConnect_Material()
                {
                    // All three ID lists start empty.
                    Lf_BoltConnectID = new List<int>();
                    Rg_BoltConnectID = new List<int>();
                    Etc_BoltConnectID = new List<int>();
                }
                #endregion

                #region "BoltConnect_Material(コピーコンストラクタ)"
                /// <summary>
                /// コピーコンストラクタ
                /// </summary>
                /// <param name="vobjItem">対象アイテム</param>
                public BoltConnect_Material(zLNSFDLiner.MaterialTypes.BoltConnect_Material vobjItem)
                {
                    // Each list is rebuilt with the List<int> constructor, which copies the
                    // elements, so later changes to either object do not affect the other.
                    Lf_BoltConnectID = new List<int>(vobjItem.Lf_BoltConnectID);
                    Rg_BoltConnectID = new List<int>(vobjItem.Rg_BoltConnectID);
                    Etc_BoltConnectID = new List<int>(vobjItem.Etc_BoltConnectID);
                }
                #endregion
            }
            #endregion
        }
        #endregion
    }
}
