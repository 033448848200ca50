/*
 * Turns the thick-figure sets of a cut steel member (flanges and web) into drawing-document
 * figures and collects the ids returned by each write. ApplyCutLines adjusts figures against
 * matSet.CutLine, and RotateOutlineStart regroups each closed outline so that no side kind wraps
 * across its end. WriteContours picks a flange or web path, clips each figure list to the cut line
 * and hands it to WriteFiguresToDocument with start and finish header lists. On the web path,
 * FindWebRanges splits the web outline at its left and right edge runs into two segments, and
 * ProcessWebSegment pairs each segment with the upper or lower flange. The range finders report
 * inclusive [first, last] index pairs, with -1 when a side kind is absent, and the other methods
 * use these pairs to cut sublists out of Fig1.
 */
using System.Collections.Generic;
using Geometry;
using SteelFrame;

namespace LN
{
    public partial class zLNDrawMaterial
    {
        /// <summary>
        /// Only the first thick figure whose Kind is not 1 is used. FindWebRanges scans its Fig1,
        /// and every run of left or right web-gusset figures is copied, in outline order, into a
        /// list of its own. The method returns right after that figure, so later figures are never
        /// read. If every figure has Kind 1, both outputs stay empty lists.
        /// </summary>
        private static void CollectWebGussetFigures(ref zLNDrawMaterial.DrawInfo.MatThickFigureSet matSet, out List<List<zLNSFDLiner.Types.Figure2D>> gussetLfFigs, out List<List<zLNSFDLiner.Types.Figure2D>> gussetRgFigs)
        {
            // Both outputs are created before the loop, so callers get empty lists rather than
            // null when no figure qualifies.
            gussetLfFigs = new List<List<zLNSFDLiner.Types.Figure2D>>();
            gussetRgFigs = new List<List<zLNSFDLiner.Types.Figure2D>>();
            for (int i = 0; i < matSet.MatThickFig.Count; i++)
            {
                zLNDrawMaterial.DrawInfo.ThickFigure mBdMatThickFig = matSet.MatThickFig[i];
                if (mBdMatThickFig.Kind != 1)
                {
                    int[] mOutlineUp;
                    int[] mOutlineDn;
                    int[] mEdgeLf;
                    int[] mEdgeRg;
                    List<int[]> mGussetLf;
                    List<int[]> mGussetRg;
                    // Only the gusset runs are used here; the outline and edge ranges are
                    // discarded.
                    FindWebRanges(ref mBdMatThickFig.Fig1, out mOutlineUp, out mOutlineDn, out mEdgeLf, out mEdgeRg, out mGussetLf, out mGussetRg);
                    for (int k = 0; k < mGussetLf.Count; k++)
                    {
                        List<zLNSFDLiner.Types.Figure2D> mFigs = new List<zLNSFDLiner.Types.Figure2D>();
                        // Range bounds are inclusive, so a run [4,6] copies Fig1[4], Fig1[5] and
                        // Fig1[6].
                        for (int l = mGussetLf[k][0]; l <= mGussetLf[k][1]; l++)
                        {
                            mFigs.Add(mBdMatThickFig.Fig1[l]);
                        }
                        if (mFigs.Count != 0)
                        {
                            gussetLfFigs.Add(mFigs);
                        }
                    }
                    // The right-gusset runs are copied the same way into gussetRgFigs.
                    for (int m = 0; m < mGussetRg.Count; m++)
                    {
                        List<zLNSFDLiner.Types.Figure2D> mFigs = new List<zLNSFDLiner.Types.Figure2D>();
                        for (int n = mGussetRg[m][0]; n <= mGussetRg[m][1]; n++)
                        {
                            mFigs.Add(mBdMatThickFig.Fig1[n]);
                        }
                        if (mFigs.Count != 0)
                        {
                            gussetRgFigs.Add(mFigs);
                        }
                    }
                    // The method stops after the first non-Kind-1 figure, so only one outline
                    // contributes gusset groups.
                    return;
                }
            }
        }

        /// <summary>
        /// Does nothing when CutLR is 0. CutLR 1 works on the right edge-shape run and any other
        /// nonzero value on the left run, using FlgCut or WebCut kinds by plate kind. The line
        /// figures touching that run get an end moved to the cut line, and for plates other than
        /// the web the run itself is removed from Fig1. For Kind 1 figures, the last line of Fig1
        /// and Fig2 (CutLR 1) or the first line (otherwise) gets its end on the cut line.
        /// </summary>
        private static void ApplyCutLines(ref zLNDrawMaterial.DrawInfo.MatThickFigureSet matSet)
        {
            //加工原点から接続部（基準線）までの加工範囲を決める線（カット線）をセットしたときに、
            //線が折れたり、隙間ができたりする場合に端点の座標を修正する部分
            if (matSet.CutLR == 0) return;

            // mRLR is the side on which the tested base-line point must lie relative to the cut
            // line, and mP is that base-line point.
            Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult mRLR;
            Geometry.zDL_Point mP;
            // CutLR 1 tests the base line's end point Pe for _I_Left. Any other nonzero value
            // tests its start point Ps for _O_Right.
            if (matSet.CutLR == 1) { mRLR = Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult._I_Left; mP = matSet.BaseLine.Pe; }
            else { mRLR = Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult._O_Right; mP = matSet.BaseLine.Ps; }
            // When the tested point lies on any other side of the cut line, no figure is changed
            // at all.
            if (Geometry.zDLCAD.Check.RelationLineToPoint(ref mP, ref matSet.CutLine.Ps, ref matSet.CutLine.Pe) != mRLR) return;

            // mK is the side kind of the edge-shape run that borders the cut for the current
            // figure.
            zLNSFDLiner.Enums.Figure2DSideKind2 mK;
            for (int i = 0; i < matSet.MatThickFig.Count; i++)
            {
                zLNDrawMaterial.DrawInfo.ThickFigure mBdMatThickFig = matSet.MatThickFig[i];
                if (mBdMatThickFig.Kind != 1)
                {
                    // Upper and lower flanges look for FlgCut edge kinds. Every other plate kind,
                    // including the web, uses the WebCut kinds.
                    if (mBdMatThickFig.PlateKind == zLNSFDLiner.Enums.PlateKind.Material_FlgUp ||
                        mBdMatThickFig.PlateKind == zLNSFDLiner.Enums.PlateKind.Material_FlgDn)
                    {
                        if (matSet.CutLR == 1) mK = zLNSFDLiner.Enums.Figure2DSideKind2.FlgCut_EdgeShapeRG;
                        else mK = zLNSFDLiner.Enums.Figure2DSideKind2.FlgCut_EdgeShapeLF;
                    }
                    else
                    {
                        if (matSet.CutLR == 1) mK = zLNSFDLiner.Enums.Figure2DSideKind2.WebCut_EdgeShapeRG;
                        else mK = zLNSFDLiner.Enums.Figure2DSideKind2.WebCut_EdgeShapeLF;
                    }
                    // mStart and mEnd end up as the first and last index holding mK. Figures of
                    // other kinds between them still fall inside the range. Both stay -1 when mK
                    // never occurs, and then the figure is left untouched.
                    int mStart = -1;
                    int mEnd = -1;
                    for (int j = 0; j < mBdMatThickFig.Fig1.Count; j++)
                    {
                        zLNSFDLiner.Types.Figure2D mF = mBdMatThickFig.Fig1[j];
                        if (mF.SideKind == mK)
                        {
                            if (mStart == -1)
                            {
                                mStart = j;
                                mEnd = mStart;
                            }
                            else mEnd = j;
                        }
                    }
                    if (mStart != -1)
                    {
                        // The figure before the run wraps around the closed outline: with mStart 0
                        // and 8 figures, mPrev becomes 7.
                        int mPrev = mStart - 1;
                        if (mPrev < 0) mPrev = mBdMatThickFig.Fig1.Count - 1;

                        zLNSFDLiner.Types.Figure2D mF2 = mBdMatThickFig.Fig1[mPrev];
                        // Only a line neighbour is adjusted. Its end point Pe is set to its
                        // crossing with the cut line and is left as is when LineToLine reports no
                        // crossing.
                        if (mF2.Kind == zLNSFDLiner.Enums.Figure2DKind.Line)
                        {
                            Geometry.zDL_Line mF2Figure = (Geometry.zDL_Line)mF2.Figure;//鋼板基本線上の点
                            Geometry.zDL_Point mPC = default(Geometry.zDL_Point); if (Geometry.zDLCAD.Cross.LineToLine(ref mF2Figure.Ps, ref mF2Figure.Pe, ref matSet.CutLine.Ps, ref matSet.CutLine.Pe, ref mPC)) mF2Figure.Pe = mPC;
                        }
                        // The figure after the run likewise wraps to index 0 when mEnd is the last
                        // index. A line there gets its start point Ps set to the crossing.
                        int mNext = mEnd + 1;
                        if (mNext > mBdMatThickFig.Fig1.Count - 1) mNext = 0;

                        zLNSFDLiner.Types.Figure2D mF3 = mBdMatThickFig.Fig1[mNext];
                        if (mF3.Kind == zLNSFDLiner.Enums.Figure2DKind.Line)
                        {
                            Geometry.zDL_Line mF3Figure = (Geometry.zDL_Line)mF3.Figure;//鋼板基本線上の点
                            Geometry.zDL_Point mPC = default(Geometry.zDL_Point); if (Geometry.zDLCAD.Cross.LineToLine(ref mF3Figure.Ps, ref mF3Figure.Pe, ref matSet.CutLine.Ps, ref matSet.CutLine.Pe, ref mPC)) mF3Figure.Ps = mPC;
                        }
                        // Rebuilds Fig1. The web keeps every figure, while any other plate kind
                        // drops indices mStart..mEnd. With mStart 2 and mEnd 4 in 8 figures, it
                        // keeps 0, 1, 5, 6 and 7.
                        List<zLNSFDLiner.Types.Figure2D> mFigList = new List<zLNSFDLiner.Types.Figure2D>();
                        for (int j = 0; j < mBdMatThickFig.Fig1.Count; j++)
                        {
                            if (mBdMatThickFig.PlateKind == zLNSFDLiner.Enums.PlateKind.Material_Web
                                || (mBdMatThickFig.PlateKind != zLNSFDLiner.Enums.PlateKind.Material_Web && (mStart > j || j > mEnd)))
                            {
                                mFigList.Add(mBdMatThickFig.Fig1[j]);
                            }
                        }
                        // ThickFigure is a reference type, since WriteContours assigns null to
                        // such variables, so the new list is seen through matSet.MatThickFig.
                        mBdMatThickFig.Fig1 = mFigList;
                    }
                }
                else
                {
                    // Kind 1 figures carry two open lists, Fig1 for j 0 and Fig2 for j 1, each
                    // handled on its own; empty lists are skipped.
                    for (int j = 0; j < 2; j++)
                    {
                        List<zLNSFDLiner.Types.Figure2D> mFig = ((j != 0) ? mBdMatThickFig.Fig2 : mBdMatThickFig.Fig1);
                        if (mFig.Count != 0)
                        {
                            // CutLR 1 moves the end point Pe of a final line onto the cut line.
                            // Otherwise the start point Ps of a first line is moved. Non-line
                            // figures are left alone.
                            if (matSet.CutLR == 1)
                            {
                                if (mFig[mFig.Count - 1].Kind == zLNSFDLiner.Enums.Figure2DKind.Line)
                                {
                                    Geometry.zDL_Line mF3Figure = (Geometry.zDL_Line)mFig[mFig.Count - 1].Figure;
                                    Geometry.zDL_Point mC_2 = default(Geometry.zDL_Point); if (Geometry.zDLCAD.Cross.LineToLine(ref mF3Figure.Ps, ref mF3Figure.Pe, ref matSet.CutLine.Ps, ref matSet.CutLine.Pe, ref mC_2)) mF3Figure.Pe = mC_2;
                                }
                            }
                            else if (mFig[0].Kind == zLNSFDLiner.Enums.Figure2DKind.Line)
                            {
                                Geometry.zDL_Line mF2Figure = (Geometry.zDL_Line)mFig[0].Figure;
                                Geometry.zDL_Point mC_1 = default(Geometry.zDL_Point); if (Geometry.zDLCAD.Cross.LineToLine(ref mF2Figure.Ps, ref mF2Figure.Pe, ref matSet.CutLine.Ps, ref matSet.CutLine.Pe, ref mC_1)) mF2Figure.Ps = mC_1;
                            }

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Takes each line's angle with Angle.Line from Ps toward Pe and returns the result of
        /// zDLCAD.Comp.DEG on the two values.
        /// </summary>
        private static bool IsSameAngle(ref Geometry.zDL_Line line1, ref Geometry.zDL_Line line2)
        {
            double angle1 = Geometry.zDLCAD.Angle.Line(ref line1.Ps, ref line1.Pe);
            double angle2 = Geometry.zDLCAD.Angle.Line(ref line2.Ps, ref line2.Pe);
            return zDLCAD.Comp.DEG(angle1, angle2);
        }

        /// <summary>
        /// Works on each Kind 0 figure that has at least three entries whose first and last entries
        /// share a side kind. Fig1 is rotated so that this run, split across the end of the closed
        /// outline, sits whole at the start. Example with kinds A B C A A: the last A moves to the
        /// front twice, giving A A A B C, and the loop stops at C. Scans that record a kind's first
        /// and last index, such as FindWebRanges, then see the run as one tight span.
        /// </summary>
        private static void RotateOutlineStart(ref zLNDrawMaterial.DrawInfo.MatThickFigureSet matSet)
        {
            for (int i = 0; i < matSet.MatThickFig.Count; i++)
            {
                zLNDrawMaterial.DrawInfo.ThickFigure mBdMatThickFig = matSet.MatThickFig[i];
                if (mBdMatThickFig.Kind == 0 &&
                    3 <= mBdMatThickFig.Fig1.Count &&
                    mBdMatThickFig.Fig1[0].SideKind == mBdMatThickFig.Fig1[mBdMatThickFig.Fig1.Count - 1].SideKind)
                {
                    // mFlg becomes 1 as soon as any entry differs in kind from the first one.
                    byte mFlg = 0;
                    for (int j = 1; j < mBdMatThickFig.Fig1.Count; j++)
                    {
                        if (mBdMatThickFig.Fig1[0].SideKind != mBdMatThickFig.Fig1[j].SideKind)
                        {
                            mFlg = 1;
                            break;
                        }
                    }
                    // Without this check, an outline whose entries all share one kind would rotate
                    // forever, because the last entry would always match.
                    if (mFlg == 1)
                    {
                        zLNSFDLiner.Enums.Figure2DSideKind2 mKind = mBdMatThickFig.Fig1[0].SideKind;
                        while (true)
                        {
                            if (mBdMatThickFig.Fig1[mBdMatThickFig.Fig1.Count - 1].SideKind != mKind) break;

                            // Insert runs before RemoveAt. The count used by RemoveAt already
                            // includes the inserted copy, so RemoveAt drops the old last entry.
                            mBdMatThickFig.Fig1.Insert(0, mBdMatThickFig.Fig1[mBdMatThickFig.Fig1.Count - 1]);
                            mBdMatThickFig.Fig1.RemoveAt(mBdMatThickFig.Fig1.Count - 1);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes a material set's figures to doc. ids collects the ids returned by each
        /// WriteFiguresToDocument call and is also passed by ref to the other helpers. The first
        /// Kind 0 figure that is a flange or the web decides the path; with no such figure, the
        /// flange path is taken. startFlag and endFlag decide which origin headers enter the before
        /// lists and whether web edge runs are written with the close headers. CutLR 0 means no
        /// clipping, and CutLR 1 or 2 clips to CutLine with side 0 or 1.
        /// </summary>
        private static void WriteContours(ref zLNDrawMaterial.DrawInfo.MatThickFigureSet matSet, byte startFlag, byte endFlag, ref SteelFrame.DrawingDocument doc, out List<int> ids)
        {
            ids = new List<int>();
            // 0 selects the flange path and 1 the web path.
            byte mFlgFW = 0;
            for (int i = 0; i < matSet.MatThickFig.Count; i++)
            {
                // The loop stops at the first Kind 0 flange or web figure; figures of other kinds
                // or plates are passed over.
                if (matSet.MatThickFig[i].Kind == 0)
                {
                    if (matSet.MatThickFig[i].PlateKind == zLNSFDLiner.Enums.PlateKind.Material_FlgUp || matSet.MatThickFig[i].PlateKind == zLNSFDLiner.Enums.PlateKind.Material_FlgDn)
                    {
                        mFlgFW = 0;//フランジ
                        break;
                    }
                }
                if (matSet.MatThickFig[i].Kind == 0 && matSet.MatThickFig[i].PlateKind == zLNSFDLiner.Enums.PlateKind.Material_Web)
                {
                    mFlgFW = 1;//ウェブ
                    break;
                }
            }
            int j;
            List<int> mList;
            if (mFlgFW == 0)
            {
                //フランジ
                List<zLNDrawMaterial.DrawInfo.DrawHeader> mBdFHeader_BeforeList = new List<zLNDrawMaterial.DrawInfo.DrawHeader>();
                List<zLNDrawMaterial.DrawInfo.DrawHeader> mBdFHeader_AfterList = new List<zLNDrawMaterial.DrawInfo.DrawHeader>();
                zLNDrawMaterial.DrawInfo.DrawHeader mBdFHeader_Before = new zLNDrawMaterial.DrawInfo.DrawHeader(zLNSFDLiner.Enums.Figure2DSideKind2.xOriginStart);
                // Both origin headers always go into the after list. The before list gets the
                // start header only when startFlag is 0, and the finish header only when endFlag
                // is 0.
                mBdFHeader_AfterList.Add(mBdFHeader_Before);
                if (startFlag == 0) mBdFHeader_BeforeList.Add(mBdFHeader_Before);
                zLNDrawMaterial.DrawInfo.DrawHeader mBdFHeader_After = new zLNDrawMaterial.DrawInfo.DrawHeader(zLNSFDLiner.Enums.Figure2DSideKind2.xOriginFinish);
                mBdFHeader_AfterList.Add(mBdFHeader_After);
                if (endFlag == 0) mBdFHeader_BeforeList.Add(mBdFHeader_After);
                for (j = 0; j < matSet.MatThickFig.Count; j++)
                {
                    zLNDrawMaterial.DrawInfo.ThickFigure mBdMatThickFig = matSet.MatThickFig[j];
                    if (mBdMatThickFig.Flag == zLNDrawMaterial.DrawFlags.DataFlg.All)//図面表示すべきかどうか
                    {
                        if (
                        (mBdMatThickFig.PlateKind == zLNSFDLiner.Enums.PlateKind.Material_FlgUp || mBdMatThickFig.PlateKind == zLNSFDLiner.Enums.PlateKind.Material_FlgDn//フランジ
                            || mBdMatThickFig.PlateKind == zLNSFDLiner.Enums.PlateKind.Material_Web))
                        {
                            if (mBdMatThickFig.Kind == 0)
                            {
                                List<zLNSFDLiner.Types.Figure2D> mFig = mBdMatThickFig.Fig1;
                                // With a cut, the clipped output of ClipFiguresToLine is written
                                // instead of Fig1 itself. CutLR 1 passes side 0 and CutLR 2 passes
                                // side 1.
                                if (matSet.CutLR != 0) ClipFiguresToLine(ref mBdMatThickFig.Fig1, 0, (byte)(matSet.CutLR - 1), ref matSet.CutLine, out mFig);
                                // The same two header objects serve every flange figure, so their
                                // FHeader is reset from this figure's left and right close headers
                                // right before writing.
                                mBdFHeader_Before.FHeader = mBdMatThickFig.FHeader_LfClose;
                                mBdFHeader_After.FHeader = mBdMatThickFig.FHeader_RgClose;
                                WriteFiguresToDocument(ref mFig, mBdFHeader_BeforeList, 0, ref mBdMatThickFig.FHeader, ref doc, mBdFHeader_AfterList, out mList);//図面データを文字列の配列にセット
                                ids.AddRange(mList);

                                mFig = mBdMatThickFig.Fig2;
                                if (matSet.CutLR != 0) ClipFiguresToLine(ref mBdMatThickFig.Fig2, 0, (byte)(matSet.CutLR - 1), ref matSet.CutLine, out mFig);
                                // Fig2 is written without start or finish header lists.
                                WriteFiguresToDocument(ref mFig, null, 0, ref mBdMatThickFig.FHeader, ref doc, null, out mList);//図面データを文字列の配列にセット
                                ids.AddRange(mList);
                            }
                            else if (matSet.MatThickFig.Count == 1 && mBdMatThickFig.Kind == 1)
                            {
                                // A lone Kind 1 figure is written by AddFlangeFLines instead of
                                // through its outline lists.
                                AddFlangeFLines(ref matSet, j, startFlag, endFlag, 0, zLNSFDLiner.Enums.MaterialSet.FlangeEdge, 0, null, ref doc, ref ids);
                            }
                            // This runs for every displayed flange or web figure, whatever its
                            // Kind.
                            AppendCutHeaderIds(matSet.CutLR, ref mBdMatThickFig, ref matSet.CutLine, ref doc, ref ids);
                        }
                    }
                }
                return;
            }

            // When several displayed figures share a plate kind, the last one in the list wins.
            zLNDrawMaterial.DrawInfo.ThickFigure mUpper = null, mLower = null, mWeb = null;
            //ウェブ
            for (j = 0; j < matSet.MatThickFig.Count; j++)
            {
                if (matSet.MatThickFig[j].Flag == zLNDrawMaterial.DrawFlags.DataFlg.All)
                {
                    switch (matSet.MatThickFig[j].PlateKind)
                    {
                        case zLNSFDLiner.Enums.PlateKind.Material_FlgUp: mUpper = matSet.MatThickFig[j]; break;
                        case zLNSFDLiner.Enums.PlateKind.Material_FlgDn: mLower = matSet.MatThickFig[j]; break;
                        case zLNSFDLiner.Enums.PlateKind.Material_Web: mWeb = matSet.MatThickFig[j]; break;
                    }
                }
            }
            // Without a displayed web, nothing is written and ids stays empty.
            if (mWeb == null) return;

            if (mUpper == null && mLower == null)
            {
                //ウェブだけを切断したとき
                List<zLNDrawMaterial.DrawInfo.DrawHeader> mBdFHeader_BeforeList = new List<zLNDrawMaterial.DrawInfo.DrawHeader>();
                List<zLNDrawMaterial.DrawInfo.DrawHeader> mBdFHeader_AfterList = new List<zLNDrawMaterial.DrawInfo.DrawHeader>();
                zLNDrawMaterial.DrawInfo.DrawHeader mBdFHeader_Before = new zLNDrawMaterial.DrawInfo.DrawHeader(zLNSFDLiner.Enums.Figure2DSideKind2.xWebOriginStart, ref matSet.MatThickFig[0].FHeader_LfClose);//ウェブの場合は字彫りとフランジ溶接長さに合わせて、始点側にＦヘッダーの情報をセット
                mBdFHeader_AfterList.Add(mBdFHeader_Before);
                // The header data come from MatThickFig[0], not from mWeb. The start header joins
                // the before list unless startFlag is 1 with CutLR other than 2, and the finish
                // header unless endFlag is 1 with CutLR other than 1. For example, startFlag 1
                // with CutLR 2 still adds the start header.
                if (startFlag != 1 || (startFlag == 1 && matSet.CutLR == 2)) mBdFHeader_BeforeList.Add(mBdFHeader_Before);
                zLNDrawMaterial.DrawInfo.DrawHeader mBdFHeader_After = new zLNDrawMaterial.DrawInfo.DrawHeader(zLNSFDLiner.Enums.Figure2DSideKind2.xWebOriginFinish, ref matSet.MatThickFig[0].FHeader_RgClose);//ウェブの場合は字彫りとフランジ溶接長さに合わせて、終点側にＦヘッダーの情報をセット
                mBdFHeader_AfterList.Add(mBdFHeader_After);
                if (endFlag != 1 || (endFlag == 1 && matSet.CutLR == 1)) mBdFHeader_BeforeList.Add(mBdFHeader_After);
                List<zLNSFDLiner.Types.Figure2D> mFig = mWeb.Fig1;
                if (matSet.CutLR != 0) ClipFiguresToLine(ref mWeb.Fig1, 0, (byte)(matSet.CutLR - 1), ref matSet.CutLine, out mFig);
                WriteFiguresToDocument(ref mFig, mBdFHeader_BeforeList, 0, ref matSet.MatThickFig[0].FHeader, ref doc, mBdFHeader_AfterList, out mList);//図面データを文字列の配列にセット
                ids.AddRange(mList);

                mFig = mWeb.Fig2;
                if (matSet.CutLR != 0) ClipFiguresToLine(ref mWeb.Fig2, 0, (byte)(matSet.CutLR - 1), ref matSet.CutLine, out mFig);
                WriteFiguresToDocument(ref mFig, null, 0, ref matSet.MatThickFig[0].FHeader, ref doc, null, out mList);//図面データを文字列の配列にセット
                ids.AddRange(mList);
                return;
            }

            int[] mOutlineUp, mOutlineDn, mEdgeLf, mEdgeRg;
            List<int[]> mGussetLf, mGussetRg;

            // With at least one flange present, the web outline is split at its left and right
            // edge-shape runs into two segments.
            FindWebRanges(ref mWeb.Fig1, out mOutlineUp, out mOutlineDn, out mEdgeLf, out mEdgeRg, out mGussetLf, out mGussetRg);

            int mStart1, mEnd1;
            // Segment 1 runs from just after the left edge run to just before the right one.
            // Segment 2 runs from after the right run to before the left one, and both wrap around
            // the outline. With 10 figures, edgeLf [0,1] and edgeRg [5,6], this gives mStart1 2,
            // mEnd1 4, mStart2 7 and mEnd2 -1 wrapped to 9. A missing edge (-1) yields start index
            // 0 or end index Count - 1.
            mStart1 = mEdgeLf[1] + 1;
            if (mStart1 > mWeb.Fig1.Count - 1) mStart1 = 0;
            mEnd1 = mEdgeRg[0] - 1;
            if (mEnd1 < 0) mEnd1 = mWeb.Fig1.Count - 1;
            int mStart2, mEnd2;
            mStart2 = mEdgeRg[1] + 1;
            if (mStart2 > mWeb.Fig1.Count - 1) mStart2 = 0;
            mEnd2 = mEdgeLf[0] - 1;
            if (mEnd2 < 0) mEnd2 = mWeb.Fig1.Count - 1;

            // mP1 is taken at the first figure of segment 1 and mP2 at the last figure of segment
            // 2. The selectors 0 and 1 are the same ones used below for a chord's Ps and Pe.
            Geometry.zDL_Point mP1 = GetEdgeEndPoint(0, mStart1, ref mWeb.Fig1);
            Geometry.zDL_Point mP2 = GetEdgeEndPoint(1, mEnd2, ref mWeb.Fig1);
            Geometry.zDL_Line line;
            Geometry.zDL_Point mC_1 = default(Geometry.zDL_Point);
            double mDis1;
            double mDis2;

            // The upper flange's chord runs from its first to its last figure. Segments 1 and 2
            // swap when mP1 lies farther from this chord than mP2 does, so segment 1, later paired
            // with the upper flange, holds the nearer point.
            if (mUpper != null)
            {
                line = new Geometry.zDL_Line();
                line.Ps = GetEdgeEndPoint(0, 0, ref mUpper.Fig1);
                line.Pe = GetEdgeEndPoint(1, mUpper.Fig1.Count - 1, ref mUpper.Fig1);
                Geometry.zDLCAD.Cross.PointToLine(ref mP1, ref line.Ps, ref line.Pe, ref mC_1);
                mDis1 = Geometry.zDLCAD.Distance.Line(ref mP1, ref mC_1);
                Geometry.zDLCAD.Cross.PointToLine(ref mP2, ref line.Ps, ref line.Pe, ref mC_1);
                mDis2 = Geometry.zDLCAD.Distance.Line(ref mP2, ref mC_1);
                if (mDis1 > mDis2)
                {
                    CommonUtil.Swap(ref mStart1, ref mStart2);
                    CommonUtil.Swap(ref mEnd1, ref mEnd2);
                }
            }
            else if (mLower != null)
            {
                // This branch runs only without an upper flange. mDis3 is the distance from mP2 to
                // the foot of mP1 on the lower chord, and mDis4 the distance from mP1 to the foot
                // of mP2. The segments swap when mDis3 exceeds mDis4.
                Geometry.zDL_Line mBdLine;
                mBdLine = new Geometry.zDL_Line();
                mBdLine.Ps = GetEdgeEndPoint(0, 0, ref mLower.Fig1);
                mBdLine.Pe = GetEdgeEndPoint(1, mLower.Fig1.Count - 1, ref mLower.Fig1);
                Geometry.zDLCAD.Cross.PointToLine(ref mP1, ref mBdLine.Ps, ref mBdLine.Pe, ref mC_1);
                double mDis3 = Geometry.zDLCAD.Distance.Line(ref mP2, ref mC_1);
                Geometry.zDLCAD.Cross.PointToLine(ref mP2, ref mBdLine.Ps, ref mBdLine.Pe, ref mC_1);
                double mDis4 = Geometry.zDLCAD.Distance.Line(ref mP1, ref mC_1);
                if (mDis3 > mDis4)
                {
                    CommonUtil.Swap(ref mStart1, ref mStart2);
                    CommonUtil.Swap(ref mEnd1, ref mEnd2);
                }
            }
            int k;
            // With startFlag 1 and a left edge run found, that run is written on its own with the
            // left close header when CutLR is 0 or 1.
            if (startFlag == 1 && mEdgeLf[0] != -1 && mEdgeLf[1] != -1)
            {
                if (matSet.CutLR == 0 || matSet.CutLR == 1)
                {
                    // 始点のＦヘッダー位置を作成
                    List<zLNSFDLiner.Types.Figure2D> mFigs = new List<zLNSFDLiner.Types.Figure2D>();
                    for (k = mEdgeLf[0]; k <= mEdgeLf[1]; k++) mFigs.Add(mWeb.Fig1[k]);
                    WriteFiguresToDocument(ref mFigs, null, 0, ref matSet.MatThickFig[0].FHeader_LfClose, ref doc, null, out mList);//図面データを文字列の配列にセット
                    ids.AddRange(mList);
                }
            }
            // This mirrors the start case for the right edge run, using the right close header,
            // when CutLR is 0 or 2.
            if (endFlag == 1 && mEdgeRg[0] != -1 && mEdgeRg[1] != -1)
            {
                if (matSet.CutLR == 0 || matSet.CutLR == 2)
                {
                    // 終点のＦヘッダー位置を作成
                    List<zLNSFDLiner.Types.Figure2D> mFigs = new List<zLNSFDLiner.Types.Figure2D>();
                    for (k = mEdgeRg[0]; k <= mEdgeRg[1]; k++) mFigs.Add(mWeb.Fig1[k]);
                    WriteFiguresToDocument(ref mFigs, null, 0, ref matSet.MatThickFig[0].FHeader_RgClose, ref doc, null, out mList);//図面データを文字列の配列にセット
                    ids.AddRange(mList);
                }
            }
            // Segment 1 goes with the upper flange and segment 2 with the lower one. A null flange
            // makes ProcessWebSegment copy the segment's web figures instead.
            ProcessWebSegment(ref matSet, ref mUpper, ref mWeb, mStart1, mEnd1,
                startFlag, endFlag, ref matSet.MatThickFig[0].FHeader, ref matSet.MatThickFig[0].FHeader_LfClose, ref matSet.MatThickFig[0].FHeader_RgClose, ref doc, ref ids);//持ち去り形状の作成と図面データを文字列の配列にセット
            ProcessWebSegment(ref matSet, ref mLower, ref mWeb, mStart2, mEnd2,
                startFlag, endFlag, ref matSet.MatThickFig[0].FHeader, ref matSet.MatThickFig[0].FHeader_LfClose, ref matSet.MatThickFig[0].FHeader_RgClose, ref doc, ref ids);//上と同じ

            // The web's Fig2 is clipped like the other lists and written last, with the base
            // header only.
            List<zLNSFDLiner.Types.Figure2D> mFigList = mWeb.Fig2;
            if (matSet.CutLR != 0) ClipFiguresToLine(ref mWeb.Fig2, 0, (byte)(matSet.CutLR - 1), ref matSet.CutLine, out mFigList);

            WriteFiguresToDocument(ref mFigList, null, 0, ref matSet.MatThickFig[0].FHeader, ref doc, null, out mList);//図面データを文字列の配列にセット
            ids.AddRange(mList);
        }

        /// <summary>
        /// Writes one web segment, Fig1 indices startIndex..endIndex inclusive, to doc and appends
        /// the returned ids. With a flange, the written figures come from BuildWebCutFigures and
        /// are joined to the segment's chord ends by gusset or scallop figures from the segment, or
        /// else by straight lines. Without a flange, the segment's own web figures are written. The
        /// result is clipped to CutLine whenever CutLR is nonzero.
        /// </summary>
        private static void ProcessWebSegment(ref zLNDrawMaterial.DrawInfo.MatThickFigureSet matSet, ref zLNDrawMaterial.DrawInfo.ThickFigure flange, ref zLNDrawMaterial.DrawInfo.ThickFigure web, int startIndex, int endIndex, byte startFlag, byte endFlag, ref SteelFrame.DrawingDocument.DocumentTypes.FHeader header, ref SteelFrame.DrawingDocument.DocumentTypes.FHeader headerLfClose, ref SteelFrame.DrawingDocument.DocumentTypes.FHeader headerRgClose, ref SteelFrame.DrawingDocument doc, ref List<int> ids)
        {
            List<zLNSFDLiner.Types.Figure2D> mFigList = null;
            List<zLNDrawMaterial.DrawInfo.DrawHeader> mBdFHeader_BeforeList = new List<zLNDrawMaterial.DrawInfo.DrawHeader>();
            List<zLNDrawMaterial.DrawInfo.DrawHeader> mBdFHeader_AfterList = new List<zLNDrawMaterial.DrawInfo.DrawHeader>();
            zLNDrawMaterial.DrawInfo.DrawHeader mBdFHeader_Before = new zLNDrawMaterial.DrawInfo.DrawHeader(zLNSFDLiner.Enums.Figure2DSideKind2.xWebOriginStart, ref headerLfClose);
            // The after list always holds both web origin headers. The before list is filled only
            // in the no-flange case.
            mBdFHeader_AfterList.Add(mBdFHeader_Before);
            zLNDrawMaterial.DrawInfo.DrawHeader mBdFHeader_After = new zLNDrawMaterial.DrawInfo.DrawHeader(zLNSFDLiner.Enums.Figure2DSideKind2.xWebOriginFinish, ref headerRgClose);
            mBdFHeader_AfterList.Add(mBdFHeader_After);
            if (flange != null)
            {
                BuildWebCutFigures(ref matSet, ref flange, startFlag, endFlag, out mFigList);
                Geometry.zDL_Line line;
                line = new Geometry.zDL_Line();
                // line is the chord from the segment's first web figure to its last.
                line.Ps = GetEdgeEndPoint(0, startIndex, ref web.Fig1);
                line.Pe = GetEdgeEndPoint(1, endIndex, ref web.Fig1);
                Geometry.zDL_Point mP1;
                mP1 = GetEdgeEndPoint(0, 0, ref mFigList);
                Geometry.zDL_Point mP2;
                mP2 = GetEdgeEndPoint(1, mFigList.Count - 1, ref mFigList);
                // Orients the chord so that Ps is the end nearer mP1, the start of the built
                // figures. For example, if mP1 is 5 from Ps and 2 from Pe, Ps and Pe swap.
                if (Geometry.zDLCAD.Distance.Line(ref mP1, ref line.Ps) > Geometry.zDLCAD.Distance.Line(ref mP1, ref line.Pe))
                {
                    Geometry.zDL_Point.Swap(ref line.Ps, ref line.Pe);
                }
                // A start-side link is added only when startFlag is nonzero, mP1 does not already
                // coincide with line.Ps, and CutLR is 0 or 1.
                if (startFlag != 0 && !mP1.Comp(ref line.Ps))
                {
                    if (matSet.CutLR == 0 || matSet.CutLR == 1)
                    {
                        byte mFlag = 0;
                        if (startIndex != -1 && endIndex != -1)
                        {
                            // Every left or right gusset figure or ArcArc2 scallop figure in the
                            // segment is appended as a new Figure2D built from it. Only when none
                            // is found is a straight line from mP1 to line.Ps appended.
                            for (int m = startIndex; m <= endIndex; m++)
                            {
                                if (web.Fig1[m].SideKind == zLNSFDLiner.Enums.Figure2DSideKind2.WebCut_GussetLF
                                    || web.Fig1[m].SideKind == zLNSFDLiner.Enums.Figure2DSideKind2.WebCut_GussetRG
                                    || web.Fig1[m].SideKind == zLNSFDLiner.Enums.Figure2DSideKind2.xScallop_Weld_ArcArc2)
                                {
                                    mFigList.Add(new zLNSFDLiner.Types.Figure2D(web.Fig1[m]));
                                    mFlag = 1;
                                }
                            }
                        }
                        if (mFlag != 1) mFigList.Add(new zLNSFDLiner.Types.Figure2D(new Geometry.zDL_Line(ref mP1, ref line.Ps)));
                    }
                }
                // The end side mirrors this: the segment is scanned from endIndex downward, and
                // the fallback is a line from mP2 to line.Pe, under CutLR 0 or 2.
                if (endFlag != 0 && !mP2.Comp(ref line.Pe))
                {
                    if (matSet.CutLR == 0 || matSet.CutLR == 2)
                    {
                        byte mFlag = 0;
                        if (startIndex != -1 && endIndex != -1)
                        {
                            for (int m = endIndex; m >= startIndex; m--)
                            {
                                if (web.Fig1[m].SideKind == zLNSFDLiner.Enums.Figure2DSideKind2.WebCut_GussetLF
                                    || web.Fig1[m].SideKind == zLNSFDLiner.Enums.Figure2DSideKind2.WebCut_GussetRG
                                    || web.Fig1[m].SideKind == zLNSFDLiner.Enums.Figure2DSideKind2.xScallop_Weld_ArcArc2)
                                {
                                    mFigList.Add(new zLNSFDLiner.Types.Figure2D(web.Fig1[m]));
                                    mFlag = 1;
                                }
                            }
                        }
                        if (mFlag != 1) mFigList.Add(new zLNSFDLiner.Types.Figure2D(new Geometry.zDL_Line(ref mP2, ref line.Pe)));
                    }
                }
            }
            else
            {
                // With no flange, the segment's web figures go in as they are. The before list
                // gets headers under the same startFlag, endFlag and CutLR rules as the web-only
                // cut in WriteContours.
                mFigList = new List<zLNSFDLiner.Types.Figure2D>();
                for (int m = startIndex; m <= endIndex; m++) mFigList.Add(web.Fig1[m]);

                if (startFlag != 1 || (startFlag == 1 && matSet.CutLR == 2)) mBdFHeader_BeforeList.Add(mBdFHeader_Before);
                if (endFlag != 1 || (endFlag == 1 && matSet.CutLR == 1)) mBdFHeader_BeforeList.Add(mBdFHeader_After);
            }
            if (matSet.CutLR != 0)
            {
                // Each figure is rebuilt as a new Figure2D before clipping, so the list passed by
                // ref to ClipFiguresToLine holds new instances rather than the web's own entries.
                // mFigList is then replaced by the clipped output.
                List<zLNSFDLiner.Types.Figure2D> mFig = new List<zLNSFDLiner.Types.Figure2D>();
                for (int m = 0; m < mFigList.Count; m++) mFig.Add(new zLNSFDLiner.Types.Figure2D(mFigList[m]));

                ClipFiguresToLine(ref mFig, 0, (byte)(matSet.CutLR - 1), ref matSet.CutLine, out mFigList);
            }
            List<int> mList;
            WriteFiguresToDocument(ref mFigList, mBdFHeader_BeforeList, 0, ref header, ref doc, mBdFHeader_AfterList, out mList);
            ids.AddRange(mList);
        }

        /// <summary>
        /// Scans a flange outline once and returns, for each of six flange side kinds, the index of
        /// its first and last occurrence, or {-1,-1} when the kind never occurs. Entries of other
        /// kinds between the two indices still lie inside the pair. Support-gusset figures are
        /// instead split into runs of consecutive indices, with one pair per run.
        /// </summary>
        private static void FindFlangeRanges(ref List<zLNSFDLiner.Types.Figure2D> figs, out int[] outlineLf, out int[] outlineRg, out int[] edgeLf, out int[] edgeRg, out int[] gussetLf, out int[] gussetRg, out List<int[]> gussetSup)
        {
            outlineLf = new int[] { -1, -1 };
            outlineRg = new int[] { -1, -1 };
            edgeLf = new int[] { -1, -1 };
            edgeRg = new int[] { -1, -1 };
            gussetLf = new int[] { -1, -1 };
            gussetRg = new int[] { -1, -1 };
            gussetSup = new List<int[]>();

            // mArea tracks the open support-gusset run. Any other kind resets it, so the next
            // support figure starts a new run.
            int[] mArea = new int[] { -1, -1 };
            for (int i = 0; i < figs.Count; i++)
            {
                zLNSFDLiner.Types.Figure2D mF = figs[i];
                if (mF.SideKind != zLNSFDLiner.Enums.Figure2DSideKind2.FlgCut_GussetSup)
                {
                    mArea = new int[] { -1, -1 };
                }
                switch (mF.SideKind)
                {
                    case zLNSFDLiner.Enums.Figure2DSideKind2.Flg_OutlineLF:
                        if (outlineLf[0] == -1)
                        {
                            outlineLf[0] = i;
                            outlineLf[1] = outlineLf[0];
                        }
                        else outlineLf[1] = i;
                        break;

                    case zLNSFDLiner.Enums.Figure2DSideKind2.Flg_OutlineRG:
                        if (outlineRg[0] == -1)
                        {
                            outlineRg[0] = i;
                            outlineRg[1] = outlineRg[0];
                        }
                        else outlineRg[1] = i;
                        break;

                    case zLNSFDLiner.Enums.Figure2DSideKind2.FlgCut_EdgeShapeLF:
                        if (edgeLf[0] == -1)
                        {
                            edgeLf[0] = i;
                            edgeLf[1] = edgeLf[0];
                        }
                        else edgeLf[1] = i;
                        break;

                    case zLNSFDLiner.Enums.Figure2DSideKind2.FlgCut_EdgeShapeRG:
                        if (edgeRg[0] == -1)
                        {
                            edgeRg[0] = i;
                            edgeRg[1] = edgeRg[0];
                        }
                        else edgeRg[1] = i;
                        break;

                    case zLNSFDLiner.Enums.Figure2DSideKind2.FlgCut_GussetLF:
                        if (gussetLf[0] == -1)
                        {
                            gussetLf[0] = i;
                            gussetLf[1] = gussetLf[0];
                        }
                        else gussetLf[1] = i;
                        break;

                    case zLNSFDLiner.Enums.Figure2DSideKind2.FlgCut_GussetRG:
                        if (gussetRg[0] == -1)
                        {
                            gussetRg[0] = i;
                            gussetRg[1] = gussetRg[0];
                        }
                        else gussetRg[1] = i;
                        break;

                    case zLNSFDLiner.Enums.Figure2DSideKind2.FlgCut_GussetSup:
                        // The first figure of a run adds the pair {i,i} to the list by reference.
                        // Later figures extend the last pair's end and replace mArea with {0,0},
                        // whose 0 is not -1, so the run keeps extending. Example: support figures
                        // at 3, 4, 5 and 8 give [3,5] and [8,8].
                        if (mArea[0] == -1)
                        {
                            mArea[0] = i;
                            mArea[1] = mArea[0];
                            gussetSup.Add(mArea);
                        }
                        else
                        {
                            gussetSup[gussetSup.Count - 1][1] = i;
                            mArea = new int[2];
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// This is the web counterpart of FindFlangeRanges. It returns first/last pairs for the
        /// upper and lower outlines and the left and right edge shapes, each {-1,-1} when absent,
        /// plus separate run lists for left and right web gussets. Each gusset kind has its own
        /// tracker, so a left run broken by a right-gusset figure, or by any other kind, starts a
        /// new pair.
        /// </summary>
        private static void FindWebRanges(ref List<zLNSFDLiner.Types.Figure2D> figs, out int[] outlineUp, out int[] outlineDn, out int[] edgeLf, out int[] edgeRg, out List<int[]> gussetLf, out List<int[]> gussetRg)
        {
            outlineUp = new int[] { -1, -1 };
            outlineDn = new int[] { -1, -1 };
            edgeLf = new int[] { -1, -1 };
            edgeRg = new int[] { -1, -1 };
            gussetLf = new List<int[]>();
            int[] mArea = new int[] { -1, -1 };
            gussetRg = new List<int[]>();
            int[] mArea2 = new int[] { -1, -1 };
            for (int i = 0; i < figs.Count; i++)
            {
                zLNSFDLiner.Types.Figure2D mF = figs[i];
                if (mF.SideKind != zLNSFDLiner.Enums.Figure2DSideKind2.WebCut_GussetLF)
                {
                    mArea = new int[] { -1, -1 };
                }
                if (mF.SideKind != zLNSFDLiner.Enums.Figure2DSideKind2.WebCut_GussetRG)
                {
                    mArea2 = new int[] { -1, -1 };
                }
                switch (mF.SideKind)
                {
                    case zLNSFDLiner.Enums.Figure2DSideKind2.Web_OutlineUp:
                        if (outlineUp[0] == -1)
                        {
                            outlineUp[0] = i;
                            outlineUp[1] = outlineUp[0];
                        }
                        else outlineUp[1] = i;
                        break;

                    case zLNSFDLiner.Enums.Figure2DSideKind2.Web_OutlineDn:
                        if (outlineDn[0] == -1)
                        {
                            outlineDn[0] = i;
                            outlineDn[1] = outlineDn[0];
                        }
                        else outlineDn[1] = i;
                        break;

                    case zLNSFDLiner.Enums.Figure2DSideKind2.WebCut_EdgeShapeLF:
                        if (edgeLf[0] == -1)
                        {
                            edgeLf[0] = i;
                            edgeLf[1] = edgeLf[0];
                        }
                        else edgeLf[1] = i;
                        break;

                    case zLNSFDLiner.Enums.Figure2DSideKind2.WebCut_EdgeShapeRG:
                        if (edgeRg[0] == -1)
                        {
                            edgeRg[0] = i;
                            edgeRg[1] = edgeRg[0];
                        }
                        else edgeRg[1] = i;

                        break;

                    // The run logic is the same as for support gussets in FindFlangeRanges. Pairs
                    // are inclusive, so left gussets at 6 and 7 give [6,7].
                    case zLNSFDLiner.Enums.Figure2DSideKind2.WebCut_GussetLF:
                        if (mArea[0] == -1)
                        {
                            mArea[0] = i;
                            mArea[1] = mArea[0];
                            gussetLf.Add(mArea);
                        }
                        else
                        {
                            gussetLf[gussetLf.Count - 1][1] = i;
                            mArea = new int[2];
                        }
                        break;

                    case zLNSFDLiner.Enums.Figure2DSideKind2.WebCut_GussetRG:
                        if (mArea2[0] == -1)
                        {
                            mArea2[0] = i;
                            mArea2[1] = mArea2[0];
                            gussetRg.Add(mArea2);
                        }
                        else
                        {
                            gussetRg[gussetRg.Count - 1][1] = i;
                            mArea2 = new int[2];
                        }
                        break;
                }
            }
        }

    }
}
