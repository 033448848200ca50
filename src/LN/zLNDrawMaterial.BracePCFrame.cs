/*
 * Sorts the drawing-line IDs of a material's developed side view into left and right groups,
 * collects web-plate and brace-rib figures, checks brace joints, and adds the width lines of a
 * precon frame to post and beam side views. MergeFigureData and SplitMatDrawSideIds both choose a
 * side by comparing start points, using X on the default face and Y on face 1, with the Y test
 * reversed. The two public PCFrame methods copy their input into a post or beam draw record, call
 * the matching Build method, and return the document IDs that method added. Each Build method
 * converts a Material made from the record's material and clears Hance on its parts. It places
 * that material in the record only for the side-view preparation call, then puts the original
 * material back.
 */
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.Linq;
using static LN.zLNDrawMaterial;
using static LN.zLNDrawMaterial.DrawTypes;
using static LN.zLNDrawMaterial.DrawEnums;
using static LN.zLNSFDLiner;
using static LN.zLNSFDLiner.Types;
using static LN.zLNSFDLiner.Enums;
using static SteelFrame.DrawingDocument;
using static SteelFrame.DrawingDocument.DocumentTypes;

namespace LN
{
    public partial class zLNDrawMaterial
    {
        #region "material_right_left_sort"
        /// <summary>
        /// Merges one thick figure's Fig1 and Fig2 ID groups into two running results that persist
        /// across calls. First each group gets a position: the start point Ps of its first Line
        /// figure. If the groups are in the wrong order, they are swapped. Then each group either
        /// fills its empty result or replaces it if its position lies further out. Over repeated
        /// calls, ioOutDataID ends up holding the outermost group on one side and ioOutDataID2 the
        /// outermost group on the other. ioLimit and ioLimit2 store the positions those choices
        /// were based on.
        /// </summary>
        static void MergeFigureData(byte argFaceNo, ref DrawInfo.ThickFigure argFig, ref Geometry.zDL_Line argAxis, ref List<int> ioOutDataID,
            ref List<byte> ioOutDataID_Type,
            ref List<int> ioOutDataID2, ref List<byte> ioOutDataID2_Type, ref Geometry.zDL_Point ioLimit, ref Geometry.zDL_Point ioLimit2)
        {
            // IsLine becomes true only after a Line figure is found in Fig1. Until then lLimit
            // stays default and is never used for a decision.
            bool IsLine = false;
            Geometry.zDL_Point lLimit = default;
            Geometry.zDL_Point lLimit2 = default;

            // Fig1系 linedata?
            List<int> tmpID = new List<int>();
            List<byte> tmpType = new List<byte>();
            // If Fig1 has no ID list, tmpID stays empty. On an empty result the merge below then
            // adds nothing.
            if (argFig.Fig1_DataID != null)
            {
                // An ID list whose count differs from the figure count is ignored entirely, so the
                // group contributes no IDs and no position.
                if (argFig.Fig1_DataID.Count == argFig.Fig1.Count)
                {
                    // 一致
                    for (int i = 0; i < argFig.Fig1.Count; i++)
                    {
                        Figure2D lFig = argFig.Fig1[i];

                        tmpID.Add(argFig.Fig1_DataID[i]);
                        // Every collected ID is tagged with type 1, so the type lists always run
                        // parallel to the ID lists.
                        tmpType.Add(1);

                        // 先頭xy取得
                        if (lFig.Kind == Figure2DKind.Line)
                        {
                            // Only the first Line figure sets the position. Arcs or other kinds
                            // before it are skipped, and later lines do not move it.
                            if (IsLine == false)
                            {
                                lLimit = ((Geometry.zDL_Line)(lFig.Figure)).Ps;
                                IsLine = true;
                            }
                        }
                    }
                }
            }

            // Fig2系 linedata?
            bool IsLine2 = false;
            List<int> tmpID2 = new List<int>();
            List<byte> tmpType2 = new List<byte>();
            if (argFig.Fig2_DataID != null)
            {
                // Fig2 follows the same rules as Fig1: a matching count is required, each ID gets
                // type 1, and the first Line start point becomes lLimit2.
                if (argFig.Fig2_DataID.Count == argFig.Fig2.Count)
                {
                    // 一致
                    for (int i = 0; i < argFig.Fig2.Count; i++)
                    {
                        Figure2D lFig = argFig.Fig2[i];

                        tmpID2.Add(argFig.Fig2_DataID[i]);
                        tmpType2.Add(1);

                        // 先頭xy取得
                        if (lFig.Kind == Figure2DKind.Line)
                        {
                            if (IsLine2 == false)
                            {
                                lLimit2 = ((Geometry.zDL_Line)(lFig.Figure)).Ps;
                                IsLine2 = true;
                            }
                        }
                    }
                }
            }

            int lRet = 0;
            // Fig1,Fig2 ソート
            if (IsLine == true && IsLine2 == true)
            {
                // The two groups are ordered only when both have a line position. On the default
                // face the group with the smaller X comes first; on face 1 the group with the
                // larger Y comes first. Example: lLimit.X = 30 and lLimit2.X = 5 gives lRet = 1,
                // so after the swap tmpID holds the group starting at X = 5.
                switch (argFaceNo)
                {
                    default: // 端面側
                        if (lLimit.X > lLimit2.X)
                        {
                            lRet = 1;
                        }
                        break;
                    case 1: // 中央側
                        if (lLimit.Y < lLimit2.Y)
                        {
                            lRet = 1;
                        }
                        break;
                }

                if (lRet == 1)
                {
                    // IDs, types and positions are swapped together so each position stays with
                    // its own IDs. IsLine and IsLine2 need no swap because both are true on this
                    // path.
                    Geometry.CommonUtil.Swap(ref tmpID, ref tmpID2);
                    Geometry.CommonUtil.Swap(ref tmpType, ref tmpType2);
                    Geometry.CommonUtil.Swap(ref lLimit, ref lLimit2);
                }
            }

            // ioOutLData
            if (ioOutDataID.Count == 0)
            {
                // When the result is still empty, the group is taken without comparison. ioLimit
                // is set only if the group had a line; otherwise it keeps the caller's value. If
                // tmpID is empty the result stays empty, and the next call again counts as the
                // first.
                ioOutDataID.AddRange(tmpID);
                ioOutDataID_Type.AddRange(tmpType);
                if (IsLine == true)
                {
                    ioLimit = lLimit;
                }
            }
            else
            {
                // Fig1 格納ある位置判定
                if (IsLine == true)
                {
                    // A stored result is replaced only when the new group has a line position. A
                    // group without lines never displaces one.
                    switch (argFaceNo)
                    {
                        default: // 端面側
                            // On the default face the result keeps the group with the smallest X.
                            // Example: ioLimit.X = 10 and lLimit.X = 4 replaces it, while lLimit.X
                            // = 12 does not.
                            if (ioLimit.X > lLimit.X)
                            {
                                // The list is cleared before adding, so the result always holds
                                // exactly one group rather than a union of groups.
                                ioOutDataID.Clear();
                                ioOutDataID.AddRange(tmpID);
                                ioOutDataID_Type.Clear();
                                ioOutDataID_Type.AddRange(tmpType);
                                ioLimit = lLimit;
                            }
                            break;
                        case 1: // 中央側
                            // On face 1 the first result keeps the group with the largest Y.
                            if (ioLimit.Y < lLimit.Y)
                            {
                                ioOutDataID.Clear();
                                ioOutDataID.AddRange(tmpID);
                                ioOutDataID_Type.Clear();
                                ioOutDataID_Type.AddRange(tmpType);
                                ioLimit = lLimit;
                            }
                            break;
                    }
                }
            }

            // OutData2
            if (ioOutDataID2.Count == 0)
            {
                // The second result is filled the same way on first use, from the Fig2 group or
                // from the swapped-in Fig1 group.
                ioOutDataID2.AddRange(tmpID2);
                ioOutDataID2_Type.AddRange(tmpType2);
                if (IsLine2 == true)
                {
                    ioLimit2 = lLimit2;
                }
            }
            else
            {
                // Fig2 格納ある位置判定
                if (IsLine2 == true)
                {
                    switch (argFaceNo)
                    {
                        default: // 端面側
                            // On the default face the second result keeps the group with the
                            // largest X, the opposite of the first result.
                            if (ioLimit2.X < lLimit2.X)
                            {
                                ioOutDataID2.Clear();
                                ioOutDataID2.AddRange(tmpID2);
                                ioOutDataID2_Type.Clear();
                                ioOutDataID2_Type.AddRange(tmpType2);
                                ioLimit2 = lLimit2;
                            }
                            break;
                        case 1: // 中央
                            // On face 1 the second result keeps the group with the smallest Y.
                            if (ioLimit2.Y > lLimit2.Y)
                            {
                                ioOutDataID2.Clear();
                                ioOutDataID2.AddRange(tmpID2);
                                ioOutDataID2_Type.Clear();
                                ioOutDataID2_Type.AddRange(tmpType2);
                                ioLimit2 = lLimit2;
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// ラインの左右位置決め 
        /// </summary>
        /// <param name="argFaceNo"></param>
        /// <param name="argData"></param>
        /// <param name="argF6x"></param>
        /// <param name="arg2Dline"></param>
        /// <param name="outLCloseID"></param>
        /// <param name="outLDataID"></param>
        /// <param name="outRCloseID"></param>
        /// <param name="outRDataID"></param>
        /// <param name="outLTDataID"></param>
        /// <param name="outLTDataID_LineType"></param>
        /// <param name="outRTDataID"></param>
        /// <param name="outRTDataID_LineType"></param>
        static void SplitMatDrawSideIds(byte argFaceNo, ref MatDrawSide argData, ref SteelFrame.DrawingDocument argF6x, ref Geometry.zDL_Line arg2Dline,
            out List<int> outLCloseID,
            out List<int> outLDataID, out List<int> outRCloseID, out List<int> outRDataID,
            out List<int> outLTDataID, out List<byte> outLTDataID_LineType,
            out List<int> outRTDataID, out List<byte> outRTDataID_LineType)
        {
            // All eight out lists start empty. Every return path, including the early returns
            // below, therefore hands back valid lists. The data part runs only when argData has
            // both left and right data IDs; the close part runs whenever at least one close ID
            // exists.
            outLDataID = new List<int>();
            outRDataID = new List<int>();
            outLCloseID = new List<int>();
            outRCloseID = new List<int>();
            outLTDataID = new List<int>();
            outLTDataID_LineType = new List<byte>();
            outRTDataID = new List<int>();
            outRTDataID_LineType = new List<byte>();

            // 左右データ格納ID明細作り直し
            if (argData.outLDataID.Count != 0 && argData.outRDataID.Count != 0)
            {
                // 左右データ格納IDは、1件以上存在時のみ見る
                // 左右データ格納ID明細差し替え
                outLDataID.AddRange(argData.outLDataID);
                {
                    // T line IDs are copied only when argFaceNo or argData.FaceNo is nonzero. If
                    // more than one is copied, both the IDs and their line types are cleared, so
                    // each side ends with zero or one T line. Example: two T IDs become none, and
                    // one T ID is kept.
                    if (argFaceNo != 0 || (argData.FaceNo != 0))
                    {
                        outLTDataID.AddRange(argData.outLTDataID);
                        outLTDataID_LineType.AddRange(argData.outLTDataID_LineType);
                        if (outLTDataID.Count > 1)
                        {
                            outLTDataID.Clear();
                            outLTDataID_LineType.Clear();
                        }
                    }
                }
                outRDataID.AddRange(argData.outRDataID);
                {
                    if (argFaceNo != 0 || (argData.FaceNo != 0))
                    {
                        outRTDataID.AddRange(argData.outRTDataID);
                        outRTDataID_LineType.AddRange(argData.outRTDataID_LineType);
                        if (outRTDataID.Count > 1)
                        {
                            outRTDataID.Clear();
                            outRTDataID_LineType.Clear();
                        }
                    }
                }

                // リブ線が左右差異あるケースは入替
                byte lErr = 0;
                FLine lwk;
                Geometry.zDL_Point[] LoutPs = new Geometry.zDL_Point[]{ Geometry.zDL_Point.Zero, Geometry.zDL_Point.Zero};
                Geometry.zDL_Point[] RoutPs = new Geometry.zDL_Point[]{ Geometry.zDL_Point.Zero, Geometry.zDL_Point.Zero };
                // If any of the start-point lookups fails, control jumps to chk_exit with lErr =
                // 1. All swapping and trimming is then skipped, and the lists stay as copied from
                // argData.
                if (argF6x.Real.Get(SteelFrame.DrawingDocument.DocumentEnums.GetArgType2.ID, outLDataID[0], out lwk) == false)
                {
                    lErr = 1;
                    goto chk_exit;
                }
                LoutPs[0] = lwk.Ps;
                // A second start point is read only for paired material with exactly two IDs on
                // that side. Otherwise the array's second slot stays Zero and is never compared.
                if (argData.Material.Pair != SteelFrame.BarModel.BarEnums.Pair.empty)
                {
                    if (outLDataID.Count == 2)
                    {
                        if (argF6x.Real.Get(SteelFrame.DrawingDocument.DocumentEnums.GetArgType2.ID, outLDataID[1], out lwk) == false)
                        {
                            lErr = 1;
                            goto chk_exit;
                        }
                        LoutPs[1] = lwk.Ps;
                    }
                }
                if (argF6x.Real.Get(SteelFrame.DrawingDocument.DocumentEnums.GetArgType2.ID, outRDataID[0], out lwk) == false)
                {
                    lErr = 1;
                    goto chk_exit;
                }
                RoutPs[0] = lwk.Ps;
                if (argData.Material.Pair != SteelFrame.BarModel.BarEnums.Pair.empty)
                {
                    if (outRDataID.Count == 2)
                    {
                        if (argF6x.Real.Get(SteelFrame.DrawingDocument.DocumentEnums.GetArgType2.ID, outRDataID[1], out lwk) == false)
                        {
                            lErr = 1;
                            goto chk_exit;
                        }
                        RoutPs[1] = lwk.Ps;
                    }
                }
                // 判定開始
            chk_exit:
                if (lErr != 1)
                {
                    // The side is decided by the start point of the first ID on each side. On the
                    // default face the lists are swapped if left X is greater than right X; on
                    // face 1 they are swapped if left Y is less than right Y. The point arrays are
                    // swapped too, so the trimming below compares the points of the lists now in
                    // each slot.
                    switch (argFaceNo)
                    {
                        default:
                            if (LoutPs[0].X > RoutPs[0].X)
                            {
                                // The data lists, T lists, line types and points all move
                                // together. Swapping only some of them would attach T lines and
                                // positions to the wrong side.
                                Geometry.CommonUtil.Swap<List<int>>(ref outLDataID, ref outRDataID);
                                Geometry.CommonUtil.Swap<List<int>>(ref outLTDataID, ref outRTDataID);
                                Geometry.CommonUtil.Swap<List<byte>>(ref outLTDataID_LineType, ref outRTDataID_LineType);
                                Geometry.CommonUtil.Swap<Geometry.zDL_Point[]>(ref LoutPs, ref RoutPs);
                            }
                            // For paired material, a side holding two IDs is cut down to one. Left
                            // keeps the ID with the smaller X and right keeps the one with the
                            // larger X. Example: left starts at X = 2 and X = 8, so the ID at
                            // index 1 (X = 8) is removed. When both X values are equal, left keeps
                            // index 1 and right keeps index 0.
                            if (argData.Material.Pair != SteelFrame.BarModel.BarEnums.Pair.empty)
                            {
                                if (outLDataID.Count == 2)
                                {
                                    if (LoutPs[0].X < LoutPs[1].X)
                                    {
                                        outLDataID.RemoveAt(1);
                                    }
                                    else
                                    {
                                        outLDataID.RemoveAt(0);
                                    }
                                }
                                if (outRDataID.Count == 2)
                                {
                                    if (RoutPs[0].X < RoutPs[1].X)
                                    {
                                        outRDataID.RemoveAt(0);
                                    }
                                    else
                                    {
                                        outRDataID.RemoveAt(1);
                                    }
                                }

                                FLine lw1, lw2;
                                // When each side has one T line and both can be fetched, the T
                                // lists are swapped if the left T line starts at a greater X. If
                                // either fetch fails, the T lists stay as they are.
                                if ((outLTDataID.Count == 1 && outRTDataID.Count == 1 &&
                                    (argF6x.Real.Get(SteelFrame.DrawingDocument.DocumentEnums.GetArgType2.ID, outLTDataID[0], out lw1) == true) &&
                                    (argF6x.Real.Get(SteelFrame.DrawingDocument.DocumentEnums.GetArgType2.ID, outRTDataID[0], out lw2) == true)))
                                {
                                    if (lw1.Ps.X > lw2.Ps.X)
                                    {
                                        Geometry.CommonUtil.Swap<List<int>>(ref outLTDataID, ref outRTDataID);
                                        Geometry.CommonUtil.Swap<List<byte>>(ref outLTDataID_LineType, ref outRTDataID_LineType);
                                    }
                                }
                            }
                            else
                            {
                                // For material without a pair, the T lists and their types are
                                // exchanged whenever one of them is empty. A single T line
                                // therefore moves to the other side; if both are empty, the
                                // exchange changes nothing.
                                if (outLTDataID.Count == 0 || outRTDataID.Count == 0)
                                {
                                    Geometry.CommonUtil.Swap<List<int>>(ref outLTDataID, ref outRTDataID);
                                    Geometry.CommonUtil.Swap<List<byte>>(ref outLTDataID_LineType, ref outRTDataID_LineType);
                                }
                            }
                            break;
                        case 1:
                            // Face 1 applies the same steps on Y. After this swap the left data
                            // side has the larger start Y.
                            if (LoutPs[0].Y < RoutPs[0].Y)
                            {
                                Geometry.CommonUtil.Swap<List<int>>(ref outLDataID, ref outRDataID);
                                Geometry.CommonUtil.Swap<List<int>>(ref outLTDataID, ref outRTDataID);
                                Geometry.CommonUtil.Swap<List<byte>>(ref outLTDataID_LineType, ref outRTDataID_LineType);
                                Geometry.CommonUtil.Swap<Geometry.zDL_Point[]>(ref LoutPs, ref RoutPs);
                            }
                            if (argData.Material.Pair != SteelFrame.BarModel.BarEnums.Pair.empty)
                            {
                                // On face 1, left keeps the ID with the larger Y and right keeps
                                // the one with the smaller Y. Example: left Y values 50 and 20
                                // remove index 1, keeping Y = 50.
                                if (outLDataID.Count == 2)
                                {
                                    if (LoutPs[0].Y < LoutPs[1].Y)
                                    {
                                        outLDataID.RemoveAt(0);
                                    }
                                    else
                                    {
                                        outLDataID.RemoveAt(1);
                                    }
                                }
                                if (outRDataID.Count == 2)
                                {
                                    if (RoutPs[0].Y < RoutPs[1].Y)
                                    {
                                        outRDataID.RemoveAt(1);
                                    }
                                    else
                                    {
                                        outRDataID.RemoveAt(0);
                                    }
                                }

                                FLine lw1, lw2;
                                if ((outLTDataID.Count == 1 && outRTDataID.Count == 1 &&
                                    (argF6x.Real.Get(SteelFrame.DrawingDocument.DocumentEnums.GetArgType2.ID, outLTDataID[0], out lw1) == true) &&
                                    (argF6x.Real.Get(SteelFrame.DrawingDocument.DocumentEnums.GetArgType2.ID, outRTDataID[0], out lw2) == true)))
                                {
                                    // On face 1 the single T lines are swapped if the left one
                                    // starts at a smaller Y, so the left T line gets the larger Y.
                                    if (lw1.Ps.Y < lw2.Ps.Y)
                                    {
                                        Geometry.CommonUtil.Swap<List<int>>(ref outLTDataID, ref outRTDataID);
                                        Geometry.CommonUtil.Swap<List<byte>>(ref outLTDataID_LineType, ref outRTDataID_LineType);
                                    }
                                }
                            }
                            else
                            {
                                if (outLTDataID.Count == 0 || outRTDataID.Count == 0)
                                {
                                    Geometry.CommonUtil.Swap<List<int>>(ref outLTDataID, ref outRTDataID);
                                    Geometry.CommonUtil.Swap<List<byte>>(ref outLTDataID_LineType, ref outRTDataID_LineType);
                                }
                            }
                            break;
                    }
                }
            }

            // 閉じたFlg左右データ格納ID明細作り直し
            if (argData.outLCloseID.Count != 0 && argData.outRCloseID.Count != 0)
            {
                // 両方格納されているとき
                if (argF6x.Real.Get(SteelFrame.DrawingDocument.DocumentEnums.GetArgType2.ID, argData.outLCloseID[0], out FLine lw1) == false)
                {
                    // Returning here leaves both close lists empty, while the data and T lists
                    // built above are still handed back.
                    return;
                }
                if (argF6x.Real.Get(SteelFrame.DrawingDocument.DocumentEnums.GetArgType2.ID, argData.outRCloseID[0], out FLine lw2) == false)
                {
                    return;
                }
                // Only the first ID of each close list is used. Close lines are compared on the
                // other axis from the data lines: Y on the default face and X on face 1. In both
                // cases the left output gets the line with the greater value. Example: left close
                // Y = 40 and right close Y = 100 on the default face are exchanged.
                switch (argFaceNo)
                {
                    default:  // 端面
                        if (lw1.Ps.Y < lw2.Ps.Y)
                        {
                            outRCloseID.Add(argData.outLCloseID[0]);
                            outLCloseID.Add(argData.outRCloseID[0]);
                        }
                        else
                        {
                            outLCloseID.Add(argData.outLCloseID[0]);
                            outRCloseID.Add(argData.outRCloseID[0]);
                        }
                        break;
                    case 1:
                        if (lw1.Ps.X < lw2.Ps.X)
                        {
                            outRCloseID.Add(argData.outLCloseID[0]);
                            outLCloseID.Add(argData.outRCloseID[0]);
                        }
                        else
                        {
                            outLCloseID.Add(argData.outLCloseID[0]);
                            outRCloseID.Add(argData.outRCloseID[0]);
                        }

                        // 上下引越基準線が上向きのとき、
                        // 反転させる必要あり。
                        if (arg2Dline.Ps.X > arg2Dline.Pe.X)
                        {
                            Geometry.CommonUtil.Swap<List<int>>(ref outLCloseID, ref outRCloseID);
                        }
                        break;
                }
            }
            else if (argData.outLCloseID.Count != 0 || argData.outRCloseID.Count != 0)
            {
                // どちらか格納されているとき
                int lClose;
                // Only one side holds close IDs here. Its first ID is taken and the side is worked
                // out again from geometry rather than from which input list held it.
                if (argData.outLCloseID.Count != 0)
                {
                    lClose = argData.outLCloseID[0];
                }
                else
                {
                    lClose = argData.outRCloseID[0];
                }

                if (argF6x.Real.Get(SteelFrame.DrawingDocument.DocumentEnums.GetArgType2.ID, lClose, out FLine lw1) == false)
                {
                    return;
                }
                Geometry.zDL_Point lNearPoint = default;
                // The close line's start point is projected onto arg2Dline. The side is then
                // chosen by which end of arg2Dline the projection is nearer. Example: a projection
                // 70 from Ps and 30 from Pe goes to the left list. Equal distances go to the right
                // list.
                Geometry.zDLCAD.Cross.PointToLine(ref lw1.Ps, ref arg2Dline.Ps, ref arg2Dline.Pe, ref lNearPoint);

                if (Geometry.zDLCAD.Distance.Line(ref arg2Dline.Ps, ref lNearPoint) >
                    (Geometry.zDLCAD.Distance.Line(ref arg2Dline.Pe, ref lNearPoint)))
                {
                    outLCloseID.Add(lClose);
                }
                else
                {
                    outRCloseID.Add(lClose);
                }
            }
        }
        #endregion

        #region "material_brace_dataget"

        /// <summary>
        /// Gathers the Fig1 figure list of every thick figure whose Kind is 0 and whose plate is
        /// Material_Web, in input order. outBraceSheet stays null, not an empty list, when nothing
        /// matches, so callers must test for null. The Fig1 list objects themselves are added, not
        /// copied.
        /// </summary>
        static void CollectWebPlateFigures(ref List<DrawInfo.ThickFigure> ioFig, out List<List<Figure2D>> outBraceSheet)
        {
            outBraceSheet = null;

            for (int i = 0; i < ioFig.Count; i++)
            {
                DrawInfo.ThickFigure lFig = ioFig[i];

                if (lFig.Kind == 0)
                {
                    if (lFig.PlateKind == PlateKind.Material_Web)
                    {
                        if (outBraceSheet == null)
                        {
                            outBraceSheet = new List<List<Figure2D>>();
                        }
                        outBraceSheet.Add(lFig.Fig1);
                    }
                }
            }
        }

        #endregion

        #region "material_brace_join"
        /// <summary>
        /// Looks at the left joint (LF) and then the right joint (RG) of the material. It returns
        /// true as soon as either one is a JointT found in the liner whose plate list is empty or
        /// whose first plate is not Brace_Sheet. It returns false when neither matches, including
        /// when a JointT lookup fails or a joint is of another type.
        /// </summary>
        public static bool CheckBraceConInfo(ref zLNSFDLiner vobj_zLNSFDLiner, ref Material vobjMaterial)
        {
            for (int i = 0; i < 2; i++)
            {
                DataInfo lJoint = default;
                switch (i)
                {
                    case 0: // 左
                        lJoint = vobjMaterial.LF.Joint;
                        break;
                    case 1: // 右
                        lJoint = vobjMaterial.RG.Joint;
                        break;
                }

                if (lJoint.Type == DataType.JointT)
                {
                    JointT lJoinT;
                    if (vobj_zLNSFDLiner.Get_JointT(IDKind.ID, lJoint.ID, out lJoinT) == true)
                    {
                        // The count test runs first, so Plate[0] is read only when the list has at
                        // least one entry.
                        if (lJoinT.Plate.Count == 0 ||
                            lJoinT.Plate[0].Kind != PlateKind.Brace_Sheet)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;

        }
        /// <summary>
        /// For each thick figure of kind MatWeldPL_BraceSheetRib or MatWeldPL_BraceTriangleRib,
        /// writes its Fig1 figures to the drawing document and records the returned IDs together
        /// with the figure's part and plate numbers. Each record also gets an angle line and a left
        /// or right flag taken from its brace-sheet side lines. Other plate kinds add no record, so
        /// the output may be empty but is never null.
        /// </summary>
        static void CollectBraceRibs(ref DrawInfo.MatThickFigureSet argMathic, ref SteelFrame.DrawingDocument argSFF6x,
            out List<DrawTypes.DrawSideOutBraceRib> outSideDataID)
        {
            outSideDataID = new List<DrawTypes.DrawSideOutBraceRib>();

            // 作成したものから走査する
            for (int i = 0; i < argMathic.MatThickFig.Count; i++)
            {
                DrawInfo.ThickFigure lFig = argMathic.MatThickFig[i];

                if (lFig.PlateKind == PlateKind.MatWeldPL_BraceSheetRib ||
                    lFig.PlateKind == PlateKind.MatWeldPL_BraceTriangleRib)
                {
                    // 登録する
                    DrawTypes.DrawSideOutBraceRib lSideData = new DrawTypes.DrawSideOutBraceRib();

                    List<Figure2D> lLineData = lFig.Fig1;
                    // リブのデータは図形データそのものからつくる
                    // fHeader
                    {
                        // FigNo,PrntTypeは図形が入ればよいので、あえて区別しない
                        WriteFiguresToDocument(ref lLineData, null, 0, ref lFig.FHeader, ref argSFF6x, null, out lSideData.DataID);
                    }
                    lSideData.PartsNo = lFig.PartsNo;
                    lSideData.PlateNo = lFig.PlateNo;
                    // リブ角度監視線(L,R)取得
                    for (int j = 0; j < lLineData.Count; j++)
                    {
                        Figure2D lF2D = lLineData[j];

                        // When several lines match, the last one sets AngleLine and RibLR. If none
                        // match, both keep the values the new record was created with. RibLR is 0
                        // for BraceSheet_L and 1 otherwise.
                        if (lF2D.Kind == Figure2DKind.Line &&
                            lF2D.SideKind == Figure2DSideKind2.BraceSheet_L ||
                            lF2D.SideKind == Figure2DSideKind2.BraceSheet_R)
                        {
                            // 図形データをzDL_Lineとして取得しておく
                            lSideData.AngleLine = ((Geometry.zDL_Line)lF2D.Figure);
                            if (lF2D.SideKind == Figure2DSideKind2.BraceSheet_L)
                            {
                                lSideData.RibLR = 0;
                            }
                            else
                            {
                                lSideData.RibLR = 1;
                            }
                        }
                    }

                    outSideDataID.Add(lSideData);
                }
            }
        }
        #endregion

        #region "point_project_main"
        /// <summary>
        /// 展開図の端部に柱材の幅を
        /// 描画します
        /// </summary>
        /// <param name="robjData"></param>
        /// <param name="robjF6x"></param>
        public static void DrawSidePostMatPCFrame(ref DrawTypes.DrawSidePostMatPCFrame robjData, 
            ref SteelFrame.DrawingDocument robjF6x)
        {
            // Only the liner, the zLNBzMst2 master, the material, the affine transform and the
            // RCFrame header are carried into the post draw record. The build method reads
            // everything else from the new record's own initial values.
            DrawTypes.DrawSidePostMat lData = new DrawTypes.DrawSidePostMat();
            lData.zLNSFDLiner = robjData.zLNSFDLiner;
            lData.zLNBzMst2 = robjData.zLNBzMst2;
            lData.Material = robjData.Material;
            lData.DrawAffine3D = robjData.DrawAffine3D;
            lData.FHeader_RCFrame = robjData.FHeader_RCFrame;

            // The build method adds the document IDs of the registered width lines to
            // lData.outPCFrameDataID, which is then handed back to the caller's record.
            BuildPostMatWidthLines(ref lData, ref robjF6x);

            robjData.outPCFrameDataID = lData.outPCFrameDataID;
        }

        /// <summary>
        ///　柱材用
        /// 展開図の端部にプレコンフレームの幅寸法を登録
        /// </summary>
        /// <param name="ioData"></param>
        /// <param name="argSFF6x"></param>
        static void BuildPostMatWidthLines(ref DrawTypes.DrawSidePostMat ioData, ref SteelFrame.DrawingDocument argSFF6x)
        {
            // Runs two passes. Pass 0 converts with lNoHoop false and fills the RCFrame width
            // lists; pass 1 converts with lNoHoop true and fills the Hoop width lists. If a
            // conversion fails, that pass is skipped and its lists stay empty.
            ioData.outLWidthRCFrame = new List<Geometry.zDL_Line>();
            ioData.outRWidthRCFrame = new List<Geometry.zDL_Line>();

            ioData.outLWidthHoop = new List<Geometry.zDL_Line>();
            ioData.outRWidthHoop = new List<Geometry.zDL_Line>();

            Material lMat = ioData.Material;

            for (int j = 0; j < 2; j++)
            {
                bool lNoHoop;
                if (j == 0)
                {
                    lNoHoop = false;
                }
                else
                {
                    lNoHoop = true;
                }
                // Each pass builds its own Material from the unconverted lMat rather than from the
                // previous pass's result.
                Material lMat2 = new Material(ref lMat);
                if (Conv_RCFrame_Material(ref lMat2, ioData.zLNBzMst, ioData.zLNBzMst2, ioData.zLNSFDLiner, lNoHoop))
                {
                    MaterialCoord lMatCoord;
                    // The converted parts get a coordinate recomputed by GetMatCoordAddMax before
                    // Hance is cleared and the side view is prepared.
                    GetMatCoordAddMax(ref lMat2.Parts, out lMatCoord);
                    lMat2.Coord = lMatCoord;

                    // 開先削除
                    for (int i = 0; i < lMat2.Parts.Count; i++)
                    {
                        lMat2.Parts[i].Hance = null;
                    }

                    // PrepareSideDraw reads the material from ioData, so the converted material is
                    // placed there temporarily. The original is restored after both passes.
                    ioData.Material = lMat2;

                    // 引越し
                    PrepareSideDraw(ref ioData, 1, out DrawTypes.MatDrawSide lWth, out Geometry.zDL_Line lwkaxis, out _, out _);

                    // 取得材料の幅をとる
                    List<Geometry.zDL_Line> lLWidth, lRWidth;

                    if (j == 0)
                    {
                        // lLWidth and lRWidth refer to the same list objects stored in ioData. The
                        // Clear and Add calls below therefore change the record's lists directly.
                        ioData.outLWidthRCFrame = new List<Geometry.zDL_Line>();
                        lLWidth = ioData.outLWidthRCFrame;
                        ioData.outRWidthRCFrame = new List<Geometry.zDL_Line>();
                        lRWidth = ioData.outRWidthRCFrame;
                    }
                    else
                    {
                        ioData.outLWidthHoop = new List<Geometry.zDL_Line>();
                        lLWidth = ioData.outLWidthHoop;
                        ioData.outRWidthHoop = new List<Geometry.zDL_Line>();
                        lRWidth = ioData.outRWidthHoop;
                    }
                    for (int i = 0; i < lWth.MatLine.Count; i++)
                    {
                        DrawTypes.MatLine lMline = (DrawTypes.MatLine)lWth.MatLine[i];

                        // 中央にちかい点を採用する。
                        // 左側
                        byte lAdd = 0;
                        // Across all MatLines, lRWidth keeps a single PosL polyline. It is
                        // replaced only when a later line's PosL[0] lies on the LeftPoint side of
                        // the stored first segment. A polyline of n points gives n - 1 segments;
                        // example: three points give two lines.
                        if (lRWidth.Count == 0)
                        {
                            lAdd = 1;
                        }
                        else
                        {
                            Geometry.zDL_Point lPoint = lMline.PosL[0];
                            if (Geometry.zDLCAD.Check.RelationLineToPoint(ref lPoint,
                                ref lRWidth[0].Ps, ref lRWidth[0].Pe) == Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult.LeftPoint)
                            {
                                lRWidth.Clear();
                                lAdd = 1;
                            }
                        }
                        if (lAdd == 1)
                        {
                            // A polyline with fewer than two points adds no segment, yet it still
                            // clears the stored one if its first point passed the test.
                            for (int d = 0; d < lMline.PosL.Count - 1; d++)
                            {
                                lRWidth.Add(new Geometry.zDL_Line(lMline.PosL[d], lMline.PosL[d + 1]));
                            }
                        }

                        // 右側
                        lAdd = 0;
                        // lLWidth keeps a single PosR polyline in the same way. It is replaced
                        // when a later PosR[0] lies on the RightPoint side of the stored first
                        // segment.
                        if (lLWidth.Count == 0)
                        {
                            lAdd = 1;
                        }
                        else
                        {
                            Geometry.zDL_Point lPoint = lMline.PosR[0];
                            if (Geometry.zDLCAD.Check.RelationLineToPoint(ref lPoint,
                                ref lLWidth[0].Ps, ref lLWidth[0].Pe) == Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult.RightPoint)
                            {
                                lLWidth.Clear();
                                lAdd = 1;
                            }
                        }
                        if (lAdd == 1)
                        {
                            for (int d = 0; d < lMline.PosR.Count - 1; d++)
                            {
                                lLWidth.Add(new Geometry.zDL_Line(lMline.PosR[d], lMline.PosR[d + 1]));
                            }
                        }
                    }
                }
            }
            // The original material is restored even when both conversions failed, so the caller's
            // record ends with the material it passed in.
            ioData.Material = lMat;

            // 鉄筋枠
            if (ioData.FHeader_RCFrame != null) {
                for (int i = 0; i < ioData.outLWidthRCFrame.Count; i++)
                {
                    FLine lwk = new FLine(ioData.outLWidthRCFrame[i]);
                    ioData.outPCFrameDataID.Add(argSFF6x.Real.Add(ref ioData.FHeader_RCFrame, ref lwk));
                }

                for (int i = 0; i < ioData.outRWidthRCFrame.Count; i++)
                {
                    FLine lwk = new FLine(ioData.outRWidthRCFrame[i]);
                    ioData.outPCFrameDataID.Add(argSFF6x.Real.Add(ref ioData.FHeader_RCFrame, ref lwk));
                }
            }
        }

        /// <summary>
        /// 梁材用
        /// 展開図にプレコンフレームの幅線を登録
        /// </summary>
        /// <param name="robjData"></param>
        /// <param name="robjF6x"></param>
        public static void DrawSideBeamMatPCFrame(ref DrawTypes.DrawSideBeamMatPCFrame robjData, 
            ref SteelFrame.DrawingDocument robjF6x)
        {
            // DrawMode is also copied here, because the beam build uses it to choose the side
            // tests.
            DrawTypes.DrawSideBeamMat lData = new DrawTypes.DrawSideBeamMat();
            lData.zLNSFDLiner = robjData.zLNSFDLiner;
            lData.zLNBzMst2 = robjData.zLNBzMst2;
            lData.Material = robjData.Material;
            lData.DrawAffine3D = robjData.DrawAffine3D;
            lData.DrawMode = robjData.DrawMode;
            lData.FHeader_RCFrame = robjData.FHeader_RCFrame;

            // The beam build runs one conversion pass, without the hoop variant, so only the
            // RCFrame width lists can be filled.
            BuildBeamMatWidthLines(ref lData, ref robjF6x);

            // The result is taken from outPCFrameDataID, where the build method adds its IDs.
            robjData.outPCFrameDataID = lData.outPCFrameDataID;
        }

        /// <summary>
        /// 梁材用
        /// 展開図にプレコンフレームの幅線を登録
        /// </summary>
        /// <param name="ioData"></param>
        /// <param name="argSFF6x"></param>
        static void BuildBeamMatWidthLines(ref DrawTypes.DrawSideBeamMat ioData, ref SteelFrame.DrawingDocument argSFF6x)
        {

            ioData.outLWidthRCFrame = new List<Geometry.zDL_Line>();
            ioData.outRWidthRCFrame = new List<Geometry.zDL_Line>();

            ioData.outLWidthHoop = new List<Geometry.zDL_Line>();
            ioData.outRWidthHoop = new List<Geometry.zDL_Line>();

            // The converted copy is built before lMat saves the record's material, and both come
            // from the same ioData.Material.
            Material lMat2 = new Material(ref ioData.Material);

            // If conversion fails, the method returns before the material is swapped in. The
            // record keeps its material, all width lists stay empty, and no IDs are added.
            if (!(Conv_RCFrame_Material(ref lMat2, ioData.zLNBzMst, ioData.zLNBzMst2, ioData.zLNSFDLiner, false)))
            {
                return;
            }

            Material lMat = ioData.Material;

            // 開先削除
            for (int i = 0; i < lMat2.Parts.Count; i++)
            {
                lMat2.Parts[i].Hance = null;
            }

            // BuildMaterialSide reads the material from ioData, so the converted copy stands in
            // until it is restored further down.
            ioData.Material = lMat2;

            // 引越し
            BuildMaterialSide(ref ioData, out DrawTypes.MatDrawSide lMatDraw, out Geometry.zDL_Line lWACL);

            // 取得材料の幅をとる
            Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult lComp, lComp1;
            // By default the right list is replaced when a new PosL[0] is a LeftPoint, and the
            // left list when a new PosR[0] is a RightPoint.
            lComp = Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult.LeftPoint;
            lComp1 = Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult.RightPoint;
            // Only DrawMode 1 checks the direction of lWACL. When it runs toward smaller X, the
            // two tests are exchanged. Example: Ps.X = 800 and Pe.X = 100 makes the right list
            // test for RightPoint instead.
            if (ioData.DrawMode == 1)
            {
                // 梁
                if (lWACL.Ps.X > lWACL.Pe.X)
                {
                    // 展開図が逆向きなので、変換する
                    // 右Data抽出 <-lLWidth
                    lComp = Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult.RightPoint;
                    // 左Data抽出 <-lRWidth
                    lComp1 = Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult.LeftPoint;
                }
            }
            for (int i = 0; i < lMatDraw.MatLine.Count; i++)
            {
                DrawTypes.MatLine lMline = (DrawTypes.MatLine)lMatDraw.MatLine[i];

                // 右側
                byte lAdd = 0;
                // As in the post build, each list holds one polyline at a time, and an empty list
                // always takes the first MatLine's polyline.
                if (ioData.outRWidthRCFrame.Count == 0)
                {
                    lAdd = 1;
                }
                else
                {
                    // Each side tests the first point of the polyline whose points it adds: PosL
                    // for the right list here, PosR for the left list below.
                    Geometry.zDL_Point lPoint = lMline.PosL[0];
                    if (Geometry.zDLCAD.Check.RelationLineToPoint(ref lPoint,
                        ref ioData.outRWidthRCFrame[0].Ps, ref ioData.outRWidthRCFrame[0].Pe) == lComp)
                    {
                        ioData.outRWidthRCFrame.Clear();
                        lAdd = 1;
                    }
                }
                if (lAdd == 1)
                {
                    for (int d = 0; d < lMline.PosL.Count - 1; d++)
                    {
                        ioData.outRWidthRCFrame.Add(new Geometry.zDL_Line(lMline.PosL[d], lMline.PosL[d + 1]));
                    }
                }

                // 左側
                lAdd = 0;
                if (ioData.outLWidthRCFrame.Count == 0)
                {
                    lAdd = 1;
                }
                else
                {
                    Geometry.zDL_Point lPoint = lMline.PosR[0];
                    if (Geometry.zDLCAD.Check.RelationLineToPoint(ref lPoint,
                        ref ioData.outLWidthRCFrame[0].Ps, ref ioData.outLWidthRCFrame[0].Pe) == lComp1)
                    {
                        ioData.outLWidthRCFrame.Clear();
                        lAdd = 1;
                    }
                }
                if (lAdd == 1)
                {
                    for (int d = 0; d < lMline.PosR.Count - 1; d++)
                    {
                        ioData.outLWidthRCFrame.Add(new Geometry.zDL_Line(lMline.PosR[d], lMline.PosR[d + 1]));
                    }
                }
            }

            // The saved material is put back, so the caller's record sees no trace of the
            // converted copy.
            ioData.Material = lMat;

            // 鉄筋枠
            if (ioData.FHeader_RCFrame != null)
            {
                // The left segments are registered before the right ones under FHeader_RCFrame,
                // and each returned ID is added to outPCFrameDataID in that order.
                for (int i = 0; i < ioData.outLWidthRCFrame.Count; i++)
                {
                    FLine lwk = new FLine(ioData.outLWidthRCFrame[i]);
                    ioData.outPCFrameDataID.Add(argSFF6x.Real.Add(ref ioData.FHeader_RCFrame, ref lwk));
                }

                for (int i = 0; i < ioData.outRWidthRCFrame.Count; i++)
                {
                    FLine lwk = new FLine(ioData.outRWidthRCFrame[i]);
                    ioData.outPCFrameDataID.Add(argSFF6x.Real.Add(ref ioData.FHeader_RCFrame, ref lwk));
                }
            }
        }
        #endregion
    }
}
