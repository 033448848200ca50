/*
 * Merges the parts of one plate that a Through-type DiaInfo entry ties together into part 0, so
 * that the plate ends up with a single outline. Get_UnitPartsData works on a copy of the plate. It
 * picks the unit parts and brings each one into part 0's 2D frame. It then chains the parts
 * through the plate's combine records by laying joint edges onto each other, deletes the internal
 * joint edges, and traces the remaining figures into one outline. Finally it renumbers the figure
 * IDs and part numbers held by side references, scallops and combines, and moves holes onto part
 * 0. mmtd_Get_FigID_BeforeOrAfter supplies a figure's cyclic neighbour within a part, used when
 * chaining and when building scallops at joint ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Geometry;


namespace LN
{
    public partial class zLNSFDLiner
    {
        
        ///<summary>
        /// 情報平面 ユニット部材情報 パンチデータ取得
        /// </summary>
        ///<param name="vintPlateNo">板番</param>
        ///<param name="robjPlate">板データ(情報平面 注入材有)</param>
        public static bool Get_UnitPartsData(
                                      zLNSFDLiner.Types.Core vobjCore
                                    , int         vintPlateNo
                                    , ref zLNSFDLiner.Types.Plate robjPlate
                                    )
        {
            ////-------------------------------------------------
            //// コピー元データ
            ////-------------------------------------------------
            zLNSFDLiner.Types.Plate lobjPlateOrg = new zLNSFDLiner.Types.Plate(robjPlate);

            ////-------------------------------------------------
            //// 最低限データがなければデータをはじく
            ////-------------------------------------------------
            // 部材情報がなければ終了
            if (lobjPlateOrg.Parts.Count <= 1) return false;
            // まじわりがなければ終了
            if (lobjPlateOrg.Combine.Count == 0 ) return false;
            // 上面側にありません。下面側のパーツの組み合わせです。
            if ( !Geometry.zDLCAD.Comp.Dbl(robjPlate.Parts[0].Pos3D[0].Z
                                   , robjPlate.Parts[0].Pos3D[1].Z) ) return false;
            // Part 0 must be level: the Z values of its first, second and third 3D points must
            // agree under Comp.Dbl's default tolerance. Otherwise the plate is rejected before any
            // work is done.
            if ( !Geometry.zDLCAD.Comp.Dbl(robjPlate.Parts[0].Pos3D[0].Z
                                   , robjPlate.Parts[0].Pos3D[2].Z) ) return false;

            ////-------------------------------------------------
            //// ユニット対象のパーツリスト取得
            ////-------------------------------------------------
            // 結合情報ベース、左側部分先頭は除く(これはパーツ0なので他にピックアップ)
            System.Collections.Generic.HashSet<int>  lobjPartsNoList = new System.Collections.Generic.HashSet<int>();
            // 板番から結合されているユニット材を取得
            zLNSFDLiner.Types.CoreDiaThroughInfo lobjDiaThroughInfo = null;
            // lblnFound lets the inner break also stop the outer loop. lobjDiaThroughInfo keeps
            // the last entry that was cast, and that value only means something when lblnFound is
            // true.
            bool lblnFound = false;
            for (int i = 0; i < vobjCore.DiaInfo.Count; i++)
            {
                zLNSFDLiner.Types.CoreDiaInfo lobjDiaInfo = vobjCore.DiaInfo[i];
                // Only DiaInfo entries of type Through are searched. The first Plate entry whose
                // PlateNo equals vintPlateNo is used, and its JointOneInfo defines the unit.
                if (lobjDiaInfo.Type == zLNSFDLiner.Enums.CoreDiaType.Through)
                {
                    for (int j = 0; j < lobjDiaInfo.Plate.Count; j++)
                    {
                        // Every Plate entry of a Through-type DiaInfo is cast to
                        // CoreDiaThroughInfo; an entry of any other runtime type would throw
                        // InvalidCastException.
                        lobjDiaThroughInfo = (zLNSFDLiner.Types.CoreDiaThroughInfo)lobjDiaInfo.Plate[j];
                        if (lobjDiaThroughInfo.PlateNo == vintPlateNo)
                        {
                            lblnFound = true;
                            break;
                        }
                    }
                }
                if (lblnFound) break;
            }
            // No Through-type entry names vintPlateNo, so there is nothing to merge and the plate
            // is left as it was.
            if (!lblnFound) return false;

            // ユニット部材数取得
            lobjPartsNoList.Add(0);
            // Part 0 is always a member and is the part the others merge into. The HashSet drops
            // repeated Combine_PartsNo values, so JointOneInfo naming parts 2, 3 and 2 gives the
            // set {0, 2, 3}. A JointOneInfo that is empty or names only part 0 leaves a count of 1
            // and returns false.
            for (int i = 0; i < lobjDiaThroughInfo.JointOneInfo.Count; i++)
                lobjPartsNoList.Add((int)lobjDiaThroughInfo.JointOneInfo[i].Combine_PartsNo);
            // なければ終了
            if (lobjPartsNoList.Count == 1) return false;

            ////-------------------------------------------------
            //// 座標移動
            ////-------------------------------------------------
            for (int i = 1; i < lobjPlateOrg.Parts.Count; i++)
            {
                // Part 0 is never moved, because its frame is the target for the others. Parts
                // outside the unit keep their coordinates untouched.
                if (!lobjPartsNoList.Contains(i)) continue;
                zLNSFDLiner.Types.PlateParts lobjParts = lobjPlateOrg.Parts[i];
                Geometry.zDLAffine3D  lobjAf3D;
                lobjParts.Get_Affine3D(out lobjAf3D);
                // The part's affine is inverted, and ConvertDirectInverse is then applied to each
                // edge point lifted to Z = 0. The result is dropped to XY and shifted by minus the
                // X and Y of the part's first 3D point. Only the two edge points of each figure
                // are rewritten, through Set_EdgePoint.
                lobjAf3D.CreateInverseMatrix();
                Geometry.zDLAffine2D lobjAffine2D = new Geometry.zDLAffine2D();
                lobjAffine2D.Move(-lobjParts.Pos3D[0].X, -lobjParts.Pos3D[0].Y);
    
                for (int j = 0; j < lobjParts.Figure.Count; j++)
                {
                    zLNSFDLiner.Types.Figure2D lobjFig = lobjParts.Figure[j];
                    Geometry.zDL_Point  lobj1, lobj2;
                    lobjFig.Get_EdgePoint(true, out lobj1);
                    lobjFig.Get_EdgePoint(false, out lobj2);
                    Geometry.zDL_3DPoint lobjPa = new Geometry.zDL_3DPoint(lobj1.X, lobj1.Y, 0d);
                    Geometry.zDL_3DPoint lobjPb = new Geometry.zDL_3DPoint(lobj2.X, lobj2.Y, 0d);
                    lobjAf3D.ConvertDirectInverse( ref lobjPa );
                    lobjAf3D.ConvertDirectInverse(ref lobjPb);
                    Geometry.zDL_Point  lobjPaa = new Geometry.zDL_Point(lobjPa.X, lobjPa.Y);
                    Geometry.zDL_Point  lobjPbb = new Geometry.zDL_Point(lobjPb.X, lobjPb.Y);
                    lobjAffine2D.ConvertDirect(ref lobjPaa);
                    lobjAffine2D.ConvertDirect(ref lobjPbb);
                    lobjFig.Set_EdgePoint(true, ref  lobjPaa);
                    lobjFig.Set_EdgePoint(false, ref lobjPbb);
                }
            }

            ////-------------------------------------------------
            //// ここからパーツを繋げていく
            ////-------------------------------------------------
            // 光明側図形終点座標｜光明側図形座標
            System.Collections.Generic.Dictionary<Geometry.zDL_Point, zLNSFDLiner.Types.PlateFigSide> lobjPs1XPsList = new System.Collections.Generic.Dictionary<Geometry.zDL_Point, zLNSFDLiner.Types.PlateFigSide>();
            // 光端パーツが増えるリスト
            System.Collections.Generic.HashSet<int>  lobjKouAddParts = new System.Collections.Generic.HashSet<int>();
            // Holds the part numbers already placed in part 0's frame. Chaining starts from part 0
            // and the set grows as each joined part is aligned.
            lobjKouAddParts.Add(0);
            // 光おわったはすリスト
            System.Collections.Generic.HashSet<int>  lobjKouRemovePartsList = new System.Collections.Generic.HashSet<int>();
            int lintLoopCnt;
            // lobjKouRemovePartsList holds the combine indices already used, and lintLoopCnt is
            // its size at the start of a pass, so a pass that adds nothing ends the loop. A
            // combine whose two parts are both still unplaced is skipped and retried after a
            // neighbour has been placed, which is why several passes may be needed. The loop also
            // ends once every combine has been used.
            do
            {
                lintLoopCnt = lobjKouRemovePartsList.Count;
                // Combines are visited in index order in every pass, so one pass can place a whole
                // chain when its combines are listed outward from part 0.
                for (int i = 0; i < lobjPlateOrg.Combine.Count; i++)
                {
                    //-------------------------------------------------
                    // このcombineはもうつなげてる！
                    //-------------------------------------------------
                    if (lobjKouRemovePartsList.Contains(i)) continue;
                    // Whichever side of the combine belongs to an already placed part becomes the
                    // fixed side (Kou), and the other becomes the side to move (Oto). When both
                    // sides are placed, Parts1 is treated as fixed.
                    zLNSFDLiner.Types.PlateCombine    lobjCombine = lobjPlateOrg.Combine[i];
                    zLNSFDLiner.Types.PlateFigSide    lobjKouPart;
                    zLNSFDLiner.Types.PlateFigSide    lobjOtoPart;
                    // 光部材
                    if (lobjKouAddParts.Contains(lobjCombine.Parts1.PartsNo) )
                    {
                        lobjKouPart = lobjCombine.Parts1;
                        lobjOtoPart = lobjCombine.Parts2;
                    }
                    else if (lobjKouAddParts.Contains(lobjCombine.Parts2.PartsNo) )
                    {
                        lobjKouPart = lobjCombine.Parts2;
                        lobjOtoPart = lobjCombine.Parts1;
                    }
                    else
                    {
                        continue;
                    }
                    //-------------------------------------------------
                    // 弟部材はユニット部材に含まれていますか？
                    //-------------------------------------------------
                    if ( !lobjPartsNoList.Contains(lobjOtoPart.PartsNo) ) continue;
                    // A combine is marked as used only after its other side is known to be a unit
                    // part. A combine reaching outside the unit therefore stays unmarked and is
                    // revisited in each pass, but is never applied.
                    zLNSFDLiner.Types.PlateParts  lobjKouPartsOrg = lobjPlateOrg.Parts[lobjKouPart.PartsNo];
                    zLNSFDLiner.Types.PlateParts  lobjOotoPartsOrg = lobjPlateOrg.Parts[lobjOtoPart.PartsNo];
                    //-------------------------------------------------
                    // つなぎ貨車
                    //-------------------------------------------------
                    lobjKouRemovePartsList.Add(i);                                  // もう終わったことにする
                    //-------------------------------------------------
                    // 光図形取得
                    //-------------------------------------------------
                    zLNSFDLiner.Types.Figure2D  lobjKouFig = null;
                    for (int j = 0; j < lobjKouPartsOrg.Figure.Count; j++)
                    {
                        // The placed part's figure is looked up by its own side's FigID and the
                        // other part's by the other side's FigID, whichever side is placed.
                        if (lobjKouPartsOrg.Figure[j].ID == lobjKouPart.FigID)
                        {
                            lobjKouFig = lobjKouPartsOrg.Figure[j];
                            break;
                        }
                    }
                    // A missing figure or edge points that cannot be read abort the whole merge
                    // with false, and robjPlate is then not reassigned.
                    if (lobjKouFig == null ) return false;
                    Geometry.zDL_Point lobjKouP0, lobjKouP1;
                    if ( !lobjKouFig.Get_EdgePoint(true,  out lobjKouP0) ) return false;
                    if ( !lobjKouFig.Get_EdgePoint(false, out lobjKouP1) ) return false;
                    //-------------------------------------------------
                    // 弟図形取得
                    //-------------------------------------------------
                    zLNSFDLiner.Types.Figure2D lobjOtoFig = null;
                    for (int j = 0; j < lobjOotoPartsOrg.Figure.Count; j++)
                    {
                        if (lobjOotoPartsOrg.Figure[j].ID == lobjOtoPart.FigID)
                        {
                            lobjOtoFig = lobjOotoPartsOrg.Figure[j];
                            break;
                        }
                    }
                    if (lobjOtoFig == null) return false;
                    Geometry.zDL_Point lobjOtoP0, lobjOtoP1;
                    if (!lobjOtoFig.Get_EdgePoint(true, out lobjOtoP0)) return false;
                    if (!lobjOtoFig.Get_EdgePoint(false, out lobjOtoP1)) return false;
                    //-------------------------------------------------
                    // 光端部材の接合点
                    //-------------------------------------------------
                    Geometry.zDLAffine2D lobjAf2D = new Geometry.zDLAffine2D();
                    // The moved part is aligned so that the two joint edges lie on each other in
                    // opposite directions. The Oto end point is shifted to the origin, rotated by
                    // the angle of Kou start→end minus the angle of Oto end→start, and then moved
                    // onto the Kou start. Example: with Kou running from (0,0) to (10,0) and Oto
                    // from (5,5) to (5,15), the point (5,15) lands on (0,0) and (5,5) lands on
                    // (10,0).
                    double   ldblKouAn = Geometry.zDLCAD.Angle.Line(ref lobjKouP0,ref lobjKouP1);
                    double   ldblOtoAn = Geometry.zDLCAD.Angle.Line(ref lobjOtoP1,ref lobjOtoP0);
                    lobjAf2D.Move(-lobjOtoP1.X, -lobjOtoP1.Y);
                    lobjAf2D.Rotate( ldblKouAn - ldblOtoAn );
                    lobjAf2D.Move( lobjKouP0.X, lobjKouP0.Y);
                    // All figures of the moved part are transformed, not just its joint edge, so
                    // the part keeps its shape.
                    for (int j = 0;j < lobjOotoPartsOrg.Figure.Count;j++)
                        lobjOotoPartsOrg.Figure[j].Transform_Affine2D(ref lobjAf2D);
                    lobjKouAddParts.Add(lobjOtoPart.PartsNo);       // 光端パーツ追加
                    // When the two joint edges differ in length by more than 0.1, they coincide
                    // only at the Kou start, which leaves a gap at the other end. The Oto figure's
                    // start point is then stored against the figure that follows the Kou figure in
                    // its part, so the outline trace below can jump across that gap.
                    // Dictionary.Add throws if an equal point key is already present.
                    double    ldbl0 = Geometry.zDLCAD.Distance.Line(lobjKouP0, lobjKouP1);
                    double    ldbl1 = Geometry.zDLCAD.Distance.Line(lobjOtoP1, lobjOtoP0);
                    if ( !Geometry.zDLCAD.Comp.Dbl(ldbl0,ldbl1, 0.1) )
                    {
                        int   lintAfterFigID;
                        if (mmtd_Get_FigID_BeforeOrAfter(lobjKouPartsOrg, lobjKouPart.FigID, false, out lintAfterFigID) )
                        {
                            Geometry.zDL_Point   lobjOtoPs;
                            lobjOtoFig.Get_EdgePoint(true, out lobjOtoPs);
                            lobjPs1XPsList.Add(lobjOtoPs, new zLNSFDLiner.Types.PlateFigSide(lobjKouPart.PartsNo, lintAfterFigID));
                        }
                    }
                }
            } while (lintLoopCnt != lobjKouRemovePartsList.Count && lobjKouRemovePartsList.Count != lobjPlateOrg.Combine.Count);
            ////-------------------------------------------------
            //// ユニット内の結合部図形削除
            ////-------------------------------------------------
            for (int i = 0; i < lobjPlateOrg.Combine.Count; i++)
            {
                // A combine with both parts in the unit describes an internal joint, so its joint
                // figure on each side is deleted and does not appear in the merged outline.
                // Combines that touch a part outside the unit keep their figures.
                zLNSFDLiner.Types.PlateCombine    lobjCombine = lobjPlateOrg.Combine[i];
                bool    blnUnitExt = false;
                if ( !lobjPartsNoList.Contains(lobjCombine.Parts1.PartsNo) )
                {
                    blnUnitExt = true;
                }
                else if ( !lobjPartsNoList.Contains(lobjCombine.Parts2.PartsNo) )
                {
                    blnUnitExt = true;
                }
                if (blnUnitExt) continue;
                //-------------------------------------------------
                // パーツ1の除去  lobjPlateOrg
                //-------------------------------------------------
                zLNSFDLiner.Types.PlateParts  lobjP1P = lobjPlateOrg.Parts[lobjCombine.Parts1.PartsNo];
                // Only the first figure with the matching ID is removed from each side.
                for (int j = 0; j < lobjP1P.Figure.Count; j++)
                {
                    if (lobjP1P.Figure[j].ID == lobjCombine.Parts1.FigID)
                    {
                        lobjP1P.Figure.RemoveAt(j); // 図形削除
                        break;
                    }
                }
                zLNSFDLiner.Types.PlateParts  lobjP2P = lobjPlateOrg.Parts[lobjCombine.Parts2.PartsNo];
                for (int j = 0; j < lobjP2P.Figure.Count; j++)
                {
                    if (lobjP2P.Figure[j].ID == lobjCombine.Parts2.FigID)
                    {
                        lobjP2P.Figure.RemoveAt(j); // 図形削除
                        break;
                    }
                }
            }
            ////-------------------------------------------------
            //// 1枚の板にまとめていく
            ////-------------------------------------------------
            System.Collections.Generic.Dictionary<zLNSFDLiner.Types.PlateFigSide, int> lobjFIDSerial = new System.Collections.Generic.Dictionary<zLNSFDLiner.Types.PlateFigSide, int>();
            // 1枚目図形リスト
            System.Collections.Generic.List<zLNSFDLiner.Types.Figure2D> lobjNewFigList = new System.Collections.Generic.List<zLNSFDLiner.Types.Figure2D>();
            // lobjFIDSerial maps each original (part, figure ID) that ends up in the merged
            // outline to its index in lobjNewFigList. A figure folded into a neighbouring
            // collinear line maps to that line's index. lobjPreFig starts as an empty figure and
            // stays so if no unit part has any figures.
            zLNSFDLiner.Types.Figure2D lobjPreFig = new zLNSFDLiner.Types.Figure2D();
            // 光端存在
            for (int i = 0; i < lobjPlateOrg.Parts.Count; i++)
            {
                // The outline starts from the first figure of the lowest-numbered unit part that
                // still has figures. The break at the bottom of the loop means only that one part
                // is used as the start.
                zLNSFDLiner.Types.PlateParts lobjKouParts = lobjPlateOrg.Parts[i];
                if (!lobjPartsNoList.Contains(i)) continue;
                if (lobjKouParts.Figure.Count == 0) continue;
                lobjPreFig = lobjKouParts.Figure[0];
                lobjFIDSerial.Add(new zLNSFDLiner.Types.PlateFigSide(i, lobjPreFig.ID), 0);
                // A start figure that is not a line is used as it is, with no backward merge.
                if (lobjPreFig.Kind != zLNSFDLiner.Enums.Figure2DKind.Line) break;
                // 直な
                Geometry.zDL_Line lobjKouPreLine = (Geometry.zDL_Line)lobjPreFig.Figure;
                // 直線を繋げていく
                bool    blnAlfLoop;
                // Before tracing forward, the starting line is grown backwards. Any unit line
                // qualifies if its end lies within 0.1 of the current start, it has the same angle
                // and non-zero length, and its side information matches. Its start point replaces
                // the current start, and it is recorded under index 0. The search restarts after
                // each merge and stops when a pass finds none.
                do
                {
                    blnAlfLoop = false;
                    // まずパーツで繋げてく
                    for (int j = 0; j < lobjPlateOrg.Parts.Count; j++)
                    {
                        if (!lobjPartsNoList.Contains(j)) continue;
                        zLNSFDLiner.Types.PlateParts lobjLoopParts = lobjPlateOrg.Parts[j];
                        for (int k = 0; k < lobjLoopParts.Figure.Count; k++)
                        {
                            zLNSFDLiner.Types.Figure2D lobjLoopFig = lobjLoopParts.Figure[k];
                            // Only Line figures take part in the backward merge; figures of any
                            // other kind are skipped.
                            if (lobjLoopFig.Kind != zLNSFDLiner.Enums.Figure2DKind.Line) continue;
                            Geometry.zDL_Line lobjLoopLine = (Geometry.zDL_Line)lobjLoopFig.Figure;
                            if (!Geometry.zDLCAD.Comp.Dbl(lobjKouPreLine.Ps.X, lobjLoopLine.Pe.X, 0.1)) continue;
                            if (!Geometry.zDLCAD.Comp.Dbl(lobjKouPreLine.Ps.Y, lobjLoopLine.Pe.Y, 0.1)) continue;
                            if (!Geometry.zDLCAD.Comp.DEG(Geometry.zDLCAD.Angle.Line(ref lobjKouPreLine.Ps, ref lobjKouPreLine.Pe),
                                                    Geometry.zDLCAD.Angle.Line(ref lobjLoopLine.Ps, ref lobjLoopLine.Pe))) continue;
                            if (Geometry.zDLCAD.Comp.Dbl(Geometry.zDLCAD.Distance.Line(ref lobjLoopLine.Ps, ref lobjLoopLine.Pe), 0d)) continue;   // 長さが0の部材
                            int lintCheco = 0;
                            if (lobjPreFig.SideInfo == null) lintCheco++;
                            if (lobjLoopFig.SideInfo == null) lintCheco++;
                            if (lintCheco == 1) continue;                                           // 片方がNullなら外側ではない
                            if (lintCheco == 0)
                            {
                                if (!lobjPreFig.SideInfo.Equals(lobjLoopFig.SideInfo)) continue;    // 壁３、壁４で違った場合は外側ではない
                            }
                            // 直線図形だったら繋げていく
                            lobjKouPreLine.Ps = lobjLoopLine.Ps;
                            lobjFIDSerial.Add(new zLNSFDLiner.Types.PlateFigSide(j, lobjLoopFig.ID), 0);
                            blnAlfLoop = true;
                            break;
                        }
                        if (blnAlfLoop) break;
                    }
                } while (blnAlfLoop);
                // Only the first eligible part is processed, as described above.
                break;
            }
            //-------------------------------------------------
            // 1枚目
            //-------------------------------------------------
            lobjNewFigList.Add(lobjPreFig);                                 // 1枚目を登録
            // lobjOwPsXYPe keeps the first figure's start as the closing target. lobjOwPsXYPs is
            // the current tip of the outline and moves forward as figures are appended or
            // extended.
            Geometry.zDL_Point    lobjOwPsXYPe;
            lobjPreFig.Get_EdgePoint(true, out lobjOwPsXYPe);               // パーツ終わり探し用
            Geometry.zDL_Point    lobjOwPsXYPs;
            lobjPreFig.Get_EdgePoint(false,out lobjOwPsXYPs);                // パーツつなぎ透かし用
            bool alfLoop = false;
            // Each pass appends at most one figure or extends the last line. It repeats while the
            // tip is not within 0.1 of the closing target. A pass that finds no figure starting at
            // the tip leaves alfLoop false, so an outline that does not close simply stops.
            do
            {
                alfLoop = false;
                //-------------------------------------------------
                // まずパーツで繋げてく
                //-------------------------------------------------
                bool alfStart = false;
                Geometry.zDL_Point lobjPsXY = new zDL_Point();
                // If the tip lands within 0.1 of a point recorded during chaining, this pass
                // becomes a gap jump instead of a normal search.
                foreach (Geometry.zDL_Point lobjLoopPsXY in lobjPs1XPsList.Keys)
                {
                    if (!Geometry.zDLCAD.Comp.Dbl(lobjLoopPsXY.X, lobjOwPsXYPs.X, 0.1)) continue;
                    if (!Geometry.zDLCAD.Comp.Dbl(lobjLoopPsXY.Y, lobjOwPsXYPs.Y, 0.1)) continue;
                    alfStart = true;
                    lobjPsXY = lobjLoopPsXY;
                    break;
                }
                bool alfEnd = false;
                for (int j = 0; j < lobjPlateOrg.Parts.Count; j++)
                {
                    if (lobjPartsNoList.Contains(j))
                    {
                        zLNSFDLiner.Types.PlateParts lobjLoopParts = lobjPlateOrg.Parts[j];
                        for (int k = 0; k < lobjLoopParts.Figure.Count; k++)
                        {
                            if (lobjPartsNoList.Contains(j))
                            {
                                zLNSFDLiner.Types.Figure2D lobjLoopFig = lobjLoopParts.Figure[k];
                                bool alfSkip = false;
                                // In a normal pass a figure qualifies when both of its edge points
                                // can be read, it has non-zero length, and its start lies within
                                // 0.1 of the tip. The first qualifying figure, scanning unit parts
                                // and then their figures in order, is the one taken.
                                if (!alfStart)
                                {
                                    Geometry.zDL_Point lobjP0, lobjP1;
                                    if (!lobjLoopFig.Get_EdgePoint(true, out lobjP0)) alfSkip = true;
                                    else if (!lobjLoopFig.Get_EdgePoint(false, out lobjP1)) alfSkip = true;
                                    else if (Geometry.zDLCAD.Comp.Dbl(Geometry.zDLCAD.Distance.Line(ref lobjP0, ref lobjP1), 0d)) alfSkip = true;    // 長さが0の部材
                                    else if (!Geometry.zDLCAD.Comp.Dbl(lobjOwPsXYPs.X, lobjP0.X, 0.1)) alfSkip = true;
                                    else if (!Geometry.zDLCAD.Comp.Dbl(lobjOwPsXYPs.Y, lobjP0.Y, 0.1)) alfSkip = true;
                                }
                                if (!alfSkip)
                                {
                                    bool alfAdd = true;
                                    if (!alfStart)
                                    {
                                        // A qualifying line whose angle and side information match
                                        // the last line is merged into it by moving that line's
                                        // end point. It is then mapped to the last list index
                                        // instead of being appended.
                                        if (lobjPreFig.Kind == zLNSFDLiner.Enums.Figure2DKind.Line &&
                                            lobjLoopFig.Kind == zLNSFDLiner.Enums.Figure2DKind.Line)
                                        {
                                            Geometry.zDL_Line lobjPreLine = (Geometry.zDL_Line)lobjPreFig.Figure;
                                            Geometry.zDL_Line lobjLoopLine = (Geometry.zDL_Line)lobjLoopFig.Figure;
                                            if (Geometry.zDLCAD.Comp.DEG(Geometry.zDLCAD.Angle.Line(ref lobjPreLine.Ps, ref lobjPreLine.Pe),
                                                Geometry.zDLCAD.Angle.Line(ref lobjLoopLine.Ps, ref lobjLoopLine.Pe)))
                                            {
                                                int lintCheco = 0;
                                                if (lobjPreFig.SideInfo == null) lintCheco++;
                                                if (lobjLoopFig.SideInfo == null) lintCheco++;
                                                bool alfJoin = true;
                                                if (lintCheco == 1) alfJoin = false;                                        // 片方がNullなら外側ではない
                                                if (lintCheco == 0)
                                                {
                                                    if (!lobjPreFig.SideInfo.Equals(lobjLoopFig.SideInfo)) alfJoin = false;  // 壁３、壁４で違った場合は外側ではない
                                                }
                                                if (alfJoin)
                                                {
                                                    // 直線図形だったら繋げていく
                                                    lobjPreLine.Pe = lobjLoopLine.Pe;
                                                    lobjFIDSerial.Add(new zLNSFDLiner.Types.PlateFigSide(j, lobjLoopFig.ID), lobjNewFigList.Count - 1);
                                                    
                                                    alfAdd = false;
                                                    lobjPreFig.Get_EdgePoint(false, out lobjOwPsXYPs);      // 終わり座標入れ替え
                                                }
                                            }
                                        }
                                    }
                                    // In a gap jump, the scanned figure is replaced by the figure
                                    // stored for this point, looked up by part number and figure
                                    // ID. That figure's start is moved to the tip so the outline
                                    // stays connected. The first unit figure scanned triggers this
                                    // branch without any checks.
                                    if (alfStart)
                                    {
                                        zLNSFDLiner.Types.PlateFigSide  lobjSS;
                                        lobjSS = lobjPs1XPsList[lobjPsXY];
                                        zLNSFDLiner.Types.PlateParts lobjStepParts = lobjPlateOrg.Parts[lobjSS.PartsNo];
                                        int     lintStepFigIndex = lobjStepParts.Get_FigIndex(lobjSS.FigID);
                                        lobjLoopFig = lobjStepParts.Figure[lintStepFigIndex];
                                        lobjLoopFig.Set_EdgePoint(true, ref lobjOwPsXYPs);                  // 繋がりのため始点座標入れ替え
                                    }
                                    if (alfAdd)
                                    {
                                        lobjNewFigList.Add(lobjLoopFig);
                                        // The appended figure is recorded under the scan's part
                                        // number j together with its own ID.
                                        lobjFIDSerial.Add(new zLNSFDLiner.Types.PlateFigSide(j, lobjLoopFig.ID), lobjNewFigList.Count - 1);
                                        lobjPreFig = lobjLoopFig;
                                        lobjLoopFig.Get_EdgePoint(false, out lobjOwPsXYPs);          // 終わり座標入れ替え
                                    }
                                    //-------------------------------------------------
                                    // 最後判定
                                    //-------------------------------------------------
                                    if (!(Geometry.zDLCAD.Comp.Dbl(lobjOwPsXYPs.X, lobjOwPsXYPe.X, 0.1) &&
                                          Geometry.zDLCAD.Comp.Dbl(lobjOwPsXYPs.Y, lobjOwPsXYPe.Y, 0.1))) alfLoop = true;
                                    // alfEnd stops the scan once this pass has handled its one
                                    // figure.
                                    alfEnd = true;
                                    break;
                                }
                            }
                        }
                    }
                    if (alfEnd) break;
                }
            } while (alfLoop);

            ////-------------------------------------------------
            //// フラグのシリアル更新
            //// スキャロップ、部材のスキャロップ、
            //// 付殻材・付加板の交点の組み合わせの参照先
            ////-------------------------------------------------
            System.Collections.Generic.Dictionary<int,int> lobjPartsSerialNo = new System.Collections.Generic.Dictionary<int, int>();
            //-------------------------------------------------
            // 部材Seq
            //-------------------------------------------------
            for (int i = 0; i < lobjNewFigList.Count; i++ )
            {
                // New figure IDs are positions in lobjNewFigList, which matches the values already
                // stored in lobjFIDSerial.
                lobjNewFigList[i].ID = i;
            }
            for (int i = 0; i < lobjPlateOrg.Parts.Count; i++)
            {
                lobjPartsSerialNo.Add(i, i);
            }
            // lobjPartsSerialNo maps each original part number to its number after the unit parts
            // other than 0 are removed. A removed part maps to 0, and every part above it shifts
            // down by one. Working downward from the highest index keeps each comparison against
            // original numbers. Example with parts 0–4 and unit {0,2,3}: after i=3 the map is
            // {0:0,1:1,2:2,3:0,4:3}, and after i=2 it is {0:0,1:1,2:0,3:0,4:2}.
            for (int i = lobjPlateOrg.Parts.Count - 1; i > 0; i--)
            {
                if (!lobjPartsNoList.Contains(i)) continue;
                // A copy is updated while the current map is enumerated, because a Dictionary
                // cannot be modified during foreach.
                System.Collections.Generic.Dictionary<int, int>  lobjNewSerialNo= new System.Collections.Generic.Dictionary<int,int>(lobjPartsSerialNo);
                foreach (System.Collections.Generic.KeyValuePair<int,int> lobjPair in lobjPartsSerialNo)
                {
                    if (lobjPair.Value == i)
                    {
                        // 削除対象
                        lobjNewSerialNo[lobjPair.Key] = 0;
                        continue;
                    }
                    if (lobjPair.Value <= i) continue;
                    lobjNewSerialNo[lobjPair.Key] = lobjNewSerialNo[lobjPair.Key] - 1;
                }
                lobjPartsSerialNo = lobjNewSerialNo;
            }
            //-------------------------------------------------
            // 図形SideInfo部材
            //-------------------------------------------------
            for ( int i = 0; i < lobjNewFigList.Count; i++)
            {
                // Side references on merged figures now point into part 0. A Material reference
                // gets part number 0. A Plate reference to a figure that was merged is redirected
                // to part 0 and that figure's new index, and Plate references to figures not in
                // lobjFIDSerial are left unchanged.
                zLNSFDLiner.Types.Figure2D    lobjNewFig = lobjNewFigList[i];
                if (lobjNewFig.SideInfo == null) continue;
                if (lobjNewFig.SideInfo.ConKind == zLNSFDLiner.Enums.Figure2DSideConKind.Material)
                {
                    zLNSFDLiner.Types.Figure2D_SideExMaterial lobjExInfo = (zLNSFDLiner.Types.Figure2D_SideExMaterial)lobjNewFig.SideInfo.ExtraInfo;
                    lobjExInfo.PartsNo = 0;
                }
                else if (lobjNewFig.SideInfo.ConKind == zLNSFDLiner.Enums.Figure2DSideConKind.Plate)
                {
                    zLNSFDLiner.Types.Figure2D_SideExPlate lobjExInfo = (zLNSFDLiner.Types.Figure2D_SideExPlate)lobjNewFig.SideInfo.ExtraInfo;
                    zLNSFDLiner.Types.PlateFigSide lobjSideKey = new zLNSFDLiner.Types.PlateFigSide(lobjExInfo.SideInfo.PartsNo, lobjExInfo.SideInfo.FigID);
                    if (lobjFIDSerial.ContainsKey( lobjSideKey ) )
                    {
                        lobjExInfo.SideInfo.PartsNo = 0;
                        lobjExInfo.SideInfo.FigID = lobjFIDSerial[ lobjSideKey ];
                    }
                }
            }
            //-------------------------------------------------
            // 図形部材
            //-------------------------------------------------
            for (int i = 0; i < lobjPlateOrg.Parts.Count; i++)
            {
                // Figures on parts that survive as separate parts (new number not 0) get the
                // owning part's new number written into their side reference. The Material slot
                // holds a byte, so the number is cast.
                if (!lobjPartsSerialNo.ContainsKey(i) || lobjPartsSerialNo[i] == 0) continue;
                zLNSFDLiner.Types.PlateParts lobjPP = lobjPlateOrg.Parts[i];
                for (int j = 0; j < lobjPP.Figure.Count; j++)
                {
                    zLNSFDLiner.Types.Figure2D lobjNewFig = lobjPP.Figure[j];
                    if (lobjNewFig.SideInfo == null) continue;
                    if (lobjNewFig.SideInfo.ConKind == zLNSFDLiner.Enums.Figure2DSideConKind.Material)
                    {
                        zLNSFDLiner.Types.Figure2D_SideExMaterial lobjExInfo = (zLNSFDLiner.Types.Figure2D_SideExMaterial)lobjNewFig.SideInfo.ExtraInfo;
                        lobjExInfo.PartsNo = (byte)lobjPartsSerialNo[i];
                    }
                    else if (lobjNewFig.SideInfo.ConKind == zLNSFDLiner.Enums.Figure2DSideConKind.Plate)
                    {
                        zLNSFDLiner.Types.Figure2D_SideExPlate lobjExInfo = (zLNSFDLiner.Types.Figure2D_SideExPlate)lobjNewFig.SideInfo.ExtraInfo;
                        lobjExInfo.SideInfo.PartsNo = lobjPartsSerialNo[i];
                    }
                }
            }
            System.Collections.Generic.List<zLNSFDLiner.Types.PlateScallop> lobjScallopNew = new System.Collections.Generic.List<zLNSFDLiner.Types.PlateScallop>();
            for (int i = 0; i < lobjPlateOrg.Parts.Count; i++)
            {
                zLNSFDLiner.Types.PlateParts    lobjPP = lobjPlateOrg.Parts[i];
                for (int j = 0; j < lobjPP.Scallop.Count; j++)
                {
                    zLNSFDLiner.Types.PlateScallop lobjSc = lobjPP.Scallop[j];
                    // Scallops are taken only from unit parts; this break leaves every scallop of
                    // an outside part out of the new list.
                    if (!lobjPartsNoList.Contains(i)) break;
                    bool alfSkip1 = true;
                    for (int k = 0; k < lobjPlateOrg.Combine.Count; k++)
                    {
                        zLNSFDLiner.Types.PlateCombine lobjPCm = lobjPlateOrg.Combine[k];
                        // A scallop on part i is tied to a joint when its FigID1 or FigID2, paired
                        // with i, equals either side of any combine, including combines that reach
                        // outside the unit. Tied scallops are dropped. The rest have their figure
                        // IDs mapped to merged indexes wherever lobjFIDSerial has them.
                        if (lobjPCm.Parts1.Equals(new zLNSFDLiner.Types.PlateFigSide(i, lobjSc.FigID1)) ||
                            lobjPCm.Parts2.Equals(new zLNSFDLiner.Types.PlateFigSide(i, lobjSc.FigID1)))
                        {
                            // つなぎ部上の切り板
                            alfSkip1 = false;
                            break;
                        }
                        if (lobjPCm.Parts1.Equals(new zLNSFDLiner.Types.PlateFigSide(i, lobjSc.FigID2)) ||
                            lobjPCm.Parts2.Equals(new zLNSFDLiner.Types.PlateFigSide(i, lobjSc.FigID2)))
                        {
                            // つなぎ部上の切り板
                            alfSkip1 = false;
                            break;
                        }
                    }
                    if (alfSkip1)
                    {
                        // つなぎ部上の切り板はスルー
                        if (lobjFIDSerial.ContainsKey(new zLNSFDLiner.Types.PlateFigSide(i, lobjSc.FigID1)))
                        {
                            lobjSc.FigID1 = lobjFIDSerial[new zLNSFDLiner.Types.PlateFigSide(i, lobjSc.FigID1)];
                        }
                        if (lobjFIDSerial.ContainsKey(new zLNSFDLiner.Types.PlateFigSide(i, lobjSc.FigID2)))
                        {
                            lobjSc.FigID2 = lobjFIDSerial[new zLNSFDLiner.Types.PlateFigSide(i, lobjSc.FigID2)];
                        }
                        lobjScallopNew.Add(lobjSc);
                    }
                }
            }
            // 切り板、切り板穴の光端の追加
            for (int i = 0; i < lobjPlateOrg.Combine.Count; i++)
            {
                // For each internal joint, a ScSite_Ps scallop is built between the figure before
                // the Parts1 joint figure and the figure after the Parts2 joint figure. A
                // ScSite_Pe scallop is built between the figure after the Parts1 joint figure and
                // the one before the Parts2 joint figure. Neighbours are looked up on robjPlate's
                // parts and then mapped through lobjFIDSerial. If either neighbour is not found,
                // no scallop is added.
                zLNSFDLiner.Types.PlateCombine lobjCom = lobjPlateOrg.Combine[i];
                if (lobjPartsNoList.Contains(lobjCom.Parts1.PartsNo) &&
                    lobjPartsNoList.Contains(lobjCom.Parts2.PartsNo))
                {
                    //-------------------------------------------------
                    // ユニット内部材なら
                    //-------------------------------------------------
                    // 端のスカラップ追加
                    if (lobjCom.ScSite_Ps != zLNSFDLiner.Enums.PlateScallopSite.None)
                    {
                        zLNSFDLiner.Types.PlateParts P1 = robjPlate.Parts[lobjCom.Parts1.PartsNo];
                        zLNSFDLiner.Types.PlateParts P2 = robjPlate.Parts[lobjCom.Parts2.PartsNo];
                        int i1, i2;

                        bool alf1 = mmtd_Get_FigID_BeforeOrAfter(P1, lobjCom.Parts1.FigID, true, out i1);
                        if (alf1)
                        {
                            bool alf2 = mmtd_Get_FigID_BeforeOrAfter(P2, lobjCom.Parts2.FigID, false, out i2);
                            if (alf2)
                            {
                                if (lobjFIDSerial.ContainsKey(new zLNSFDLiner.Types.PlateFigSide(lobjCom.Parts1.PartsNo, i1)))
                                {
                                    i1 = lobjFIDSerial[new zLNSFDLiner.Types.PlateFigSide(lobjCom.Parts1.PartsNo, i1)];
                                }
                                if (lobjFIDSerial.ContainsKey(new zLNSFDLiner.Types.PlateFigSide(lobjCom.Parts2.PartsNo, i2)))
                                {
                                    i2 = lobjFIDSerial[new zLNSFDLiner.Types.PlateFigSide(lobjCom.Parts2.PartsNo, i2)];
                                }
                                zLNSFDLiner.Types.PlateScallop lobjScAdd = new zLNSFDLiner.Types.PlateScallop()
                                {
                                    Site = lobjCom.ScSite_Ps,
                                    FigID1 = i1,
                                    FigID2 = i2
                                };
                                lobjScallopNew.Add(lobjScAdd);
                            }
                        }
                    }
                    if (lobjCom.ScSite_Pe != zLNSFDLiner.Enums.PlateScallopSite.None)
                    {
                        zLNSFDLiner.Types.PlateParts P1 = robjPlate.Parts[lobjCom.Parts1.PartsNo];
                        zLNSFDLiner.Types.PlateParts P2 = robjPlate.Parts[lobjCom.Parts2.PartsNo];

                        int i1, i2;
                        bool alf2 = mmtd_Get_FigID_BeforeOrAfter(P1, lobjCom.Parts1.FigID, false, out i1);
                        if (alf2)
                        {
                            bool alf1 = mmtd_Get_FigID_BeforeOrAfter(P2, lobjCom.Parts2.FigID, true, out i2);
                            if (alf1)
                            {
                                if (lobjFIDSerial.ContainsKey(new zLNSFDLiner.Types.PlateFigSide(lobjCom.Parts1.PartsNo, i1)))
                                {
                                    i1 = lobjFIDSerial[new zLNSFDLiner.Types.PlateFigSide(lobjCom.Parts1.PartsNo, i1)];
                                }
                                if (lobjFIDSerial.ContainsKey(new zLNSFDLiner.Types.PlateFigSide(lobjCom.Parts2.PartsNo, i2)))
                                {
                                    i2 = lobjFIDSerial[new zLNSFDLiner.Types.PlateFigSide(lobjCom.Parts2.PartsNo, i2)];
                                }
                                zLNSFDLiner.Types.PlateScallop lobjScAdd = new zLNSFDLiner.Types.PlateScallop()
                                {
                                    Site = lobjCom.ScSite_Pe,
                                    FigID1 = i1,
                                    FigID2 = i2
                                };
                                lobjScallopNew.Add(lobjScAdd);
                            }
                        }
                    }
                }
            }
            // Scallop figure pairs are put in ascending order, except the pair (last outline ID,
            // first outline ID), which spans the point where the outline wraps and keeps its
            // order. Example with 10 merged figures: (5,3) becomes (3,5), while (9,0) is kept.
            // lobjNewFigList always holds at least the start figure, so its first and last entries
            // exist.
            for (int i = 0; i < lobjScallopNew.Count; i++)
            {
                if (lobjScallopNew[i].FigID1 >= lobjScallopNew[i].FigID2)
                {
                    // 入れ替え
                    if (lobjScallopNew[i].FigID1 != lobjNewFigList[lobjNewFigList.Count - 1].ID ||
                        lobjScallopNew[i].FigID2 != lobjNewFigList[0].ID)
                    {
                        int id = lobjScallopNew[i].FigID1;
                        lobjScallopNew[i].FigID1 = lobjScallopNew[i].FigID2;
                        lobjScallopNew[i].FigID2 = id;
                    }
                }
            }
            // Part 0's previous scallops are replaced wholesale by this list.
            lobjPlateOrg.Parts[0].Scallop = lobjScallopNew;
            //-------------------------------------------------
            // 部材の付属情報
            //-------------------------------------------------
            // 結合部
            for (int i = 0; i < lobjPlateOrg.Combine.Count; i++)
            {
                // A combine reaching outside the unit is kept, with its figure IDs mapped to
                // merged indexes and both part numbers renumbered. An internal combine is removed,
                // and i-- makes the combine that shifts into the same index get checked.
                zLNSFDLiner.Types.PlateCombine lobjCom = lobjPlateOrg.Combine[i];
                if ( !lobjPartsNoList.Contains(lobjCom.Parts1.PartsNo) ||
                     !lobjPartsNoList.Contains(lobjCom.Parts2.PartsNo) )
                {
                    if (lobjFIDSerial.ContainsKey(new zLNSFDLiner.Types.PlateFigSide(lobjCom.Parts1.PartsNo, lobjCom.Parts1.FigID)))
                    {
                        lobjCom.Parts1.FigID = lobjFIDSerial[new zLNSFDLiner.Types.PlateFigSide(lobjCom.Parts1.PartsNo, lobjCom.Parts1.FigID)];
                    }
                    if (lobjFIDSerial.ContainsKey(new zLNSFDLiner.Types.PlateFigSide(lobjCom.Parts2.PartsNo, lobjCom.Parts2.FigID)))
                    {
                        lobjCom.Parts2.FigID = lobjFIDSerial[new zLNSFDLiner.Types.PlateFigSide(lobjCom.Parts2.PartsNo, lobjCom.Parts2.FigID)];
                    }
                    lobjCom.Parts1.PartsNo = lobjPartsSerialNo[lobjCom.Parts1.PartsNo];
                    lobjCom.Parts2.PartsNo = lobjPartsSerialNo[lobjCom.Parts2.PartsNo];
                }
                else
                {
                    lobjPlateOrg.Combine.RemoveAt(i);           // パーツ内の合わせ部分は削除
                    i--;
                }
            }
            

            // Part 0 takes the traced outline as its figures, and the holes of the other unit
            // parts are appended to part 0's own holes.
            lobjPlateOrg.Parts[0].Figure = lobjNewFigList;
            for (int i = 1; i < lobjPlateOrg.Parts.Count; i++)
            {
                if (!lobjPartsNoList.Contains(i)) continue;
                zLNSFDLiner.Types.PlateParts lobjPParts = lobjPlateOrg.Parts[i];
                // 穴
                for (int j = 0; j < lobjPParts.Hole.Count; j++)
                    lobjPlateOrg.Parts[0].Hole.Add(lobjPParts.Hole[j]);
            }
            lobjPlateOrg.Parts[0].FitMark = null;                   // フィットマークは削除
            // Part 0's joint cuts are reset to an empty list.
            lobjPlateOrg.Parts[0].JointCut = new System.Collections.Generic.List<zLNSFDLiner.Types.PlateJointCut>();
            // Unit parts are removed from the highest index down, so a removal never shifts an
            // index still waiting to be removed. The resulting positions agree with
            // lobjPartsSerialNo.
            for (int i = lobjPlateOrg.Parts.Count - 1; i > 0; i--)
            {
                if (!lobjPartsNoList.Contains(i)) continue;
                lobjPlateOrg.Parts.RemoveAt(i);
            }
            // robjPlate is reassigned only here; every earlier return false leaves the caller's
            // reference as it was.
            robjPlate = lobjPlateOrg;
            return true;
        }

        ///<summary>
        /// 板部材図形取得
        ///<param name="vobjPlateParts">調査対象 部材 </param>
        ///<param name="vintID">図形ID座標</param>
        ///<param name="vblnBeforeOrAfter">前 or 後探し  true:Before</param>
        ///<param name="rintID_BeforeOrAfter">vintIdとの前後の図形ID座標</param>
        ///<returns>true:正常</returns>
        /// </summary>
        private static bool mmtd_Get_FigID_BeforeOrAfter(
            zLNSFDLiner.Types.PlateParts vobjPlateParts,
            int vintID, bool vblnBeforeOrAfter,
            out int rintID_BeforeOrAfter)
        {
            // Returns the ID of the figure before (vblnBeforeOrAfter true) or after (false) the
            // figure with ID vintID in the part's figure list, wrapping around at both ends.
            // Example with IDs [4,7,9]: before 4 gives 9, after 9 gives 4, and after 4 gives 7. A
            // null part, or an ID for which Get_FigIndex reports -1, returns false with the out
            // value left at -1.
            rintID_BeforeOrAfter = -1;
            if (vobjPlateParts == null) return false;
            int lintIndex = vobjPlateParts.Get_FigIndex(vintID);
            if (lintIndex == -1) return false;
            if (vblnBeforeOrAfter)
            {
                if (lintIndex == 0)
                {
                    rintID_BeforeOrAfter = vobjPlateParts.Figure[vobjPlateParts.Figure.Count - 1].ID;
                }
                else
                {
                    rintID_BeforeOrAfter = vobjPlateParts.Figure[lintIndex - 1].ID;
                }
            }
            else
            {
                if (lintIndex == vobjPlateParts.Figure.Count - 1)
                {
                    rintID_BeforeOrAfter = vobjPlateParts.Figure[0].ID;
                }
                else
                {
                    rintID_BeforeOrAfter = vobjPlateParts.Figure[lintIndex + 1].ID;
                }
            }
            return true;
        }
    }
}
