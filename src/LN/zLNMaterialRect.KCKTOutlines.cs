/*
 * Builds outline point groups from the four corners in d.RectPos, the part's thicknesses and its
 * MaterialSet orientation, and appends them as PosGroup objects to the caller's groups list. Each
 * of the three builders first reports the thickness to use through maxThick and maxThickStd. It
 * returns with groups untouched when RectPos is null, and negates its offset distances when
 * CheckRectArea(d) returns 1. It then offsets rectangle edges, intersects the offset lines, and
 * adds corner and intersection points as PosInfo entries in walking order. The two single-group
 * builders pass their group through NormalizeArcDirections before appending it.
 */
using System;
using System.Collections.Generic;

namespace LN {
    /// <summary>
    /// 接頭部零件外型輪廓與開先生成
    /// </summary>
    public partial class zLNMaterialRect {
        /// <summary>
        /// 鋼板 Rv-W
        /// </summary>
        /// <param name="d"></param>
        /// <param name="groups"></param>
        /// <param name="maxThick"></param>
        /// <param name="maxThickStd"></param>
        private static void BuildSimpleGroups(ref MaterialRectTypes.DataMatDraw d, ref List<MaterialRectTypes.PosGroup> groups, out double maxThick, out int maxThickStd) {
            //取較厚板厚度 / 對應規格
            double flangeT = d.Material.FT, webT = d.Material.WT; maxThick = flangeT; maxThickStd = d.Material.StdF;
            // The thicker of FT and WT wins, and maxThickStd follows it. When the two are equal, FT and StdF
            // are kept.
            if (maxThick < webT) {
                maxThick = webT;
                maxThickStd = d.Material.StdW;
            }
            //方位資料
            if (d.RectPos == null) return;
            //主材與接材相反
            if (CheckRectArea(d) == 1) {
                // The sign is flipped only after maxThick has been taken from the raw thicknesses, so maxThick
                // stays positive. Negating the offsets moves every offset line to the other side
                // of its edge when CheckRectArea reports that the main and joined parts are
                // reversed.
                flangeT = -flangeT; webT = -webT;
            }
            // cross is one scratch point shared by every intersection call below. Each result is
            // read into a new PosInfo right after its call, before the next call writes cross
            // again. cuL and fta are flangeT offsets of two opposite rectangle edges, and wta is a
            // webT offset of an edge between them.
            Geometry.zDL_Point cross = new Geometry.zDL_Point();
            Geometry.zDL_Line cuL = new Geometry.zDL_Line(),
                        fta = new Geometry.zDL_Line(),
                        wta = new Geometry.zDL_Line();
            // Each orientation adds exactly three groups to groups, always in the same order: the first
            // end, the intersections across the offset lines, then the other end.
            MaterialRectTypes.PosGroup pm = new MaterialRectTypes.PosGroup();
            // The case picks which edges are offset. VerticalUpRight, VerticalDownRight and any
            // value not named here fall to default. Default uses the same flange edges as the
            // vertical-left case but offsets the opposite web edge.
            switch (d.MaterialSet) {
                case zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft:
                case zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft:
                    // Vertical left: cuL offsets edge 3→0 and fta offsets edge 1→2 by flangeT,
                    // while wta offsets edge 2→3 by webT, so the middle group below sits against
                    // edge 2-3.
                    Geometry.zDLCAD.Offset.Line(flangeT, ref d.RectPos[3], ref d.RectPos[0], ref cuL);
                    Geometry.zDLCAD.Offset.Line(flangeT, ref d.RectPos[1], ref d.RectPos[2], ref fta);
                    Geometry.zDLCAD.Offset.Line(webT, ref d.RectPos[2], ref d.RectPos[3], ref wta);
                    pm = new MaterialRectTypes.PosGroup();
                    // The first group holds corner 0, the two ends of cuL and corner 3, which is
                    // the band between edge 3-0 and its flange offset, listed in that walking
                    // order.
                    pm.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[0], 3, 20));
                    pm.PDat.Add(new MaterialRectTypes.PosInfo(cuL.Pe, 3, 21));
                    pm.PDat.Add(new MaterialRectTypes.PosInfo(cuL.Ps, 1));
                    pm.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[3], 2));
                    groups.Add(pm);
                    pm = new MaterialRectTypes.PosGroup();
                    // In the middle group, cuL and fta each meet wta and each meet the raw edge
                    // 2-3. The five-argument LineToLine overload intersects the line through its
                    // first two points with the line through the next two. The four points
                    // therefore enclose the band between edge 2-3 and its web offset, bounded by
                    // the two flange offsets.
                    Geometry.zDLCAD.Cross.LineToLine(ref cuL, ref wta, ref cross);
                    pm.PDat.Add(new MaterialRectTypes.PosInfo(cross, 3));
                    Geometry.zDLCAD.Cross.LineToLine(ref fta, ref wta, ref cross);
                    pm.PDat.Add(new MaterialRectTypes.PosInfo(cross, 4));
                    Geometry.zDLCAD.Cross.LineToLine(ref fta.Ps, ref fta.Pe, ref d.RectPos[2], ref d.RectPos[3], ref cross);
                    pm.PDat.Add(new MaterialRectTypes.PosInfo(cross, 1));
                    Geometry.zDLCAD.Cross.LineToLine(ref cuL.Ps, ref cuL.Pe, ref d.RectPos[2], ref d.RectPos[3], ref cross);
                    pm.PDat.Add(new MaterialRectTypes.PosInfo(cross, 2));
                    groups.Add(pm);
                    pm = new MaterialRectTypes.PosGroup();
                    // The third group mirrors the first on the other flange, using the two ends of
                    // fta together with corners 1 and 2.
                    pm.PDat.Add(new MaterialRectTypes.PosInfo(fta.Ps, 3, 40));
                    pm.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[1], 4));
                    pm.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[2], 1));
                    pm.PDat.Add(new MaterialRectTypes.PosInfo(fta.Pe, 3, 41));
                    groups.Add(pm);
                    break;
                case zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp:
                case zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp:
                    // Horizontal up: cuL offsets edge 0→1 and fta offsets edge 2→3, while wta
                    // offsets edge 1→2, so the middle group sits against edge 1-2. Its points
                    // start from the raw-edge crossings and then take the wta crossings, which
                    // still walks the same four-sided band in order.
                    Geometry.zDLCAD.Offset.Line(flangeT, ref d.RectPos[0], ref d.RectPos[1], ref cuL);
                    Geometry.zDLCAD.Offset.Line(flangeT, ref d.RectPos[2], ref d.RectPos[3], ref fta);
                    Geometry.zDLCAD.Offset.Line(webT, ref d.RectPos[1], ref d.RectPos[2], ref wta);
                    pm = new MaterialRectTypes.PosGroup();
                    pm.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[1], 4));
                    pm.PDat.Add(new MaterialRectTypes.PosInfo(cuL.Pe, 2, 31));
                    pm.PDat.Add(new MaterialRectTypes.PosInfo(cuL.Ps, 2, 30));
                    pm.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[0], 3));
                    groups.Add(pm);
                    pm = new MaterialRectTypes.PosGroup();
                    Geometry.zDLCAD.Cross.LineToLine(ref cuL.Ps, ref cuL.Pe, ref d.RectPos[1], ref d.RectPos[2], ref cross);
                    pm.PDat.Add(new MaterialRectTypes.PosInfo(cross, 4));
                    Geometry.zDLCAD.Cross.LineToLine(ref fta.Ps, ref fta.Pe, ref d.RectPos[1], ref d.RectPos[2], ref cross);
                    pm.PDat.Add(new MaterialRectTypes.PosInfo(cross, 1));
                    Geometry.zDLCAD.Cross.LineToLine(ref fta, ref wta, ref cross);
                    pm.PDat.Add(new MaterialRectTypes.PosInfo(cross, 2));
                    Geometry.zDLCAD.Cross.LineToLine(ref cuL, ref wta, ref cross);
                    pm.PDat.Add(new MaterialRectTypes.PosInfo(cross, 3));
                    groups.Add(pm);
                    pm = new MaterialRectTypes.PosGroup();
                    pm.PDat.Add(new MaterialRectTypes.PosInfo(fta.Ps, 4));
                    pm.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[2], 1));
                    pm.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[3], 2, 10));
                    pm.PDat.Add(new MaterialRectTypes.PosInfo(fta.Pe, 2, 11));
                    groups.Add(pm);
                    break;
                case zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown:
                case zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown:
                    // Horizontal down: the flange lines come from the same edges as in the
                    // horizontal-up case. Here wta offsets edge 3→0, so the middle group is built
                    // against edge 0-3 instead of 1-2.
                    Geometry.zDLCAD.Offset.Line(flangeT, ref d.RectPos[0], ref d.RectPos[1], ref cuL);
                    Geometry.zDLCAD.Offset.Line(flangeT, ref d.RectPos[2], ref d.RectPos[3], ref fta);
                    Geometry.zDLCAD.Offset.Line(webT, ref d.RectPos[3], ref d.RectPos[0], ref wta);
                    pm = new MaterialRectTypes.PosGroup();
                    pm.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[1], 4, 30));
                    pm.PDat.Add(new MaterialRectTypes.PosInfo(cuL.Pe, 4, 31));
                    pm.PDat.Add(new MaterialRectTypes.PosInfo(cuL.Ps, 2));
                    pm.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[0], 3));
                    groups.Add(pm);
                    pm = new MaterialRectTypes.PosGroup();
                    Geometry.zDLCAD.Cross.LineToLine(ref cuL, ref wta, ref cross);
                    pm.PDat.Add(new MaterialRectTypes.PosInfo(cross, 4));
                    Geometry.zDLCAD.Cross.LineToLine(ref fta, ref wta, ref cross);
                    pm.PDat.Add(new MaterialRectTypes.PosInfo(cross, 1));
                    Geometry.zDLCAD.Cross.LineToLine(ref fta.Ps, ref fta.Pe, ref d.RectPos[0], ref d.RectPos[3], ref cross);
                    pm.PDat.Add(new MaterialRectTypes.PosInfo(cross, 2));
                    Geometry.zDLCAD.Cross.LineToLine(ref cuL.Ps, ref cuL.Pe, ref d.RectPos[0], ref d.RectPos[3], ref cross);
                    pm.PDat.Add(new MaterialRectTypes.PosInfo(cross, 3));
                    groups.Add(pm);
                    pm = new MaterialRectTypes.PosGroup();
                    pm.PDat.Add(new MaterialRectTypes.PosInfo(fta.Ps, 4, 10));
                    pm.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[2], 1));
                    pm.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[3], 2));
                    pm.PDat.Add(new MaterialRectTypes.PosInfo(fta.Pe, 4, 11));
                    groups.Add(pm);
                    break;
                default:
                    // Default: cuL and fta come from the same edges as in the vertical-left case.
                    // Here wta offsets edge 0→1, so the middle group is built against edge 0-1
                    // rather than 2-3.
                    Geometry.zDLCAD.Offset.Line(flangeT, ref d.RectPos[3], ref d.RectPos[0], ref cuL);
                    Geometry.zDLCAD.Offset.Line(flangeT, ref d.RectPos[1], ref d.RectPos[2], ref fta);
                    Geometry.zDLCAD.Offset.Line(webT, ref d.RectPos[0], ref d.RectPos[1], ref wta);
                    pm = new MaterialRectTypes.PosGroup();
                    pm.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[0], 3));
                    pm.PDat.Add(new MaterialRectTypes.PosInfo(cuL.Pe, 1, 21));
                    pm.PDat.Add(new MaterialRectTypes.PosInfo(cuL.Ps, 1, 20));
                    pm.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[3], 2));
                    groups.Add(pm);
                    pm = new MaterialRectTypes.PosGroup();
                    Geometry.zDLCAD.Cross.LineToLine(ref cuL.Ps, ref cuL.Pe, ref d.RectPos[0], ref d.RectPos[1], ref cross);
                    pm.PDat.Add(new MaterialRectTypes.PosInfo(cross, 3));
                    Geometry.zDLCAD.Cross.LineToLine(ref fta.Ps, ref fta.Pe, ref d.RectPos[0], ref d.RectPos[1], ref cross);
                    pm.PDat.Add(new MaterialRectTypes.PosInfo(cross, 4));
                    Geometry.zDLCAD.Cross.LineToLine(ref fta, ref wta, ref cross);
                    pm.PDat.Add(new MaterialRectTypes.PosInfo(cross, 1));
                    Geometry.zDLCAD.Cross.LineToLine(ref cuL, ref wta, ref cross);
                    pm.PDat.Add(new MaterialRectTypes.PosInfo(cross, 2));
                    groups.Add(pm);
                    pm = new MaterialRectTypes.PosGroup();
                    // In this third group the extra third arguments sit on corner 2 and on the end
                    // of fta. In the vertical-left third group they sit on both ends of fta.
                    pm.PDat.Add(new MaterialRectTypes.PosInfo(fta.Ps, 3));
                    pm.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[1], 4));
                    pm.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[2], 1, 40));
                    pm.PDat.Add(new MaterialRectTypes.PosInfo(fta.Pe, 1, 41));
                    groups.Add(pm);
                    break;
            }
        }
        /// <summary>
        /// 異形鋼板 L-W
        /// </summary>
        /// <param name="d"></param>
        /// <param name="groups"></param>
        /// <param name="maxThick"></param>
        /// <param name="maxThickStd"></param>
        private static void BuildRoundedGroups(ref MaterialRectTypes.DataMatDraw d, ref List<MaterialRectTypes.PosGroup> groups, out double maxThick, out int maxThickStd) {
            // cuL, fta, wta and _S are all flangeT offsets of the four sides of wPos; even wta
            // uses flangeT. webT is used only for the two center lines _M and _W. upS and dwS are
            // short segments whose ends are placed using r3 along the side edges.
            Geometry.zDL_Line cuL = new Geometry.zDL_Line();
            Geometry.zDL_Line fta = new Geometry.zDL_Line(), wta = new Geometry.zDL_Line(), upS = new Geometry.zDL_Line(),
                                  dwS = new Geometry.zDL_Line(),
                                   _M = new Geometry.zDL_Line(),
                                   _W = new Geometry.zDL_Line(),
                                   _S = new Geometry.zDL_Line();
            // A single group holds the whole outline here. Unlike the plate case, groups gains exactly
            // one group.
            var pm = new MaterialRectTypes.PosGroup();
            // r3 sets how far along the side edges the ends of upS and dwS are placed from the
            // corners.
            double webT = d.Material.WT, flangeT = d.Material.FT, r3 = d.Material.R3;
            // maxThick starts at WT here. When FT is thicker, maxThick becomes FT and maxThickStd is taken from StdF.
            maxThick = webT; maxThickStd = d.Material.StdW;
            //取較厚板厚度 / 對應規格
            if (maxThick < flangeT) { maxThick = flangeT; maxThickStd = d.Material.StdF; }
            //方位資料
            if (d.RectPos == null) return;
            //主材與接材相反
            if (CheckRectArea(d) == 1) {
                // As in the plate case, the sign flip happens after maxThick and maxThickStd are set, so it affects
                // only the offset direction and never the reported thickness.
                webT = -webT; flangeT = -flangeT;
            }
            // innerR is R1 less the raw FT, clamped at zero. For example, R1 20 and FT 12 give 8,
            // while R1 10 and FT 12 give -2, which becomes 0. Because it reads d.Material.FT
            // rather than the possibly negated flangeT, the sign flip never changes it.
            double innerR = d.Material.R1 - d.Material.FT;
            if (innerR < 0) innerR = 0;
            //開先方向定義為：基料(0~3)轉向
            var wPos = new Geometry.zDL_Point[d.RectPos.Length];
            // The builder works on a copy, so reordering the slots of wPos for horizontal
            // orientations leaves the order of d.RectPos as it was.
            d.RectPos.CopyTo(wPos, 0);
            //各端面位置旗標
            byte 基料銑端位元 = 1, 開先材端位元 = 2, 插入材端位元 = 3, 基料初始端位元 = 4;
            Geometry.zDL_Point _swap;
            // For the four horizontal orientations, the corners are rotated one place: new 0 is
            // old 1, new 1 is old 2, new 2 is old 3 and new 3 is old 0. Every tag moves up by one,
            // with 4 wrapping to 1. For example, 基料初始端位元 goes from 4 to 1 and 基料銑端位元 from 1 to 2.
            // Every other orientation keeps the corners and tags as given.
            switch (d.MaterialSet) {
                case zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown:
                case zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp:
                case zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown:
                case zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp:
                    _swap = wPos[0];
                    wPos[0] = wPos[1];
                    wPos[1] = wPos[2];
                    wPos[2] = wPos[3];
                    wPos[3] = _swap;
                    基料銑端位元 = 2;
                    開先材端位元 = 3;
                    插入材端位元 = 4;
                    基料初始端位元 = 1;
                    break;
                default:
                    break;
            }
            //內(上)Line
            Geometry.zDLCAD.Offset.Line(flangeT, ref wPos[3], ref wPos[0], ref cuL);
            //實際接觸端
            Geometry.zDLCAD.Move.PointOnLineH(r3, ref wPos[3], ref wPos[2], ref upS.Ps);
            // Every line from here on is built from wPos, so in horizontal orientations the side
            // numbers refer to the rotated corners. cuL, just above, offsets side 3→0. upS joins a
            // point taken with r3 on side 3→2 from corner 3 and a point taken with r3 on side 0→1
            // from corner 0.
            Geometry.zDLCAD.Move.PointOnLineH(r3, ref wPos[0], ref wPos[1], ref upS.Pe);
            //外(下)Line
            Geometry.zDLCAD.Move.PointOnLineH(r3, ref wPos[1], ref wPos[0], ref dwS.Ps);
            // dwS is built the same way across the same two side edges, but from the other
            // corners: corner 1 toward 0 and corner 2 toward 3. That puts it near side 1-2,
            // running from the side 1-0 point to the side 2-3 point.
            Geometry.zDLCAD.Move.PointOnLineH(r3, ref wPos[2], ref wPos[3], ref dwS.Pe);
            // fta offsets side 1→2 and wta offsets side 0→1, both by flangeT, so the inner corners
            // below are where these meet cuL and each other.
            Geometry.zDLCAD.Offset.Line(flangeT, ref wPos[1], ref wPos[2], ref fta);
            Geometry.zDLCAD.Offset.Line(flangeT, ref wPos[0], ref wPos[1], ref wta);
            //不開
            Geometry.zDLCAD.MidPos.Line(ref wPos[1], ref wPos[2], ref _M.Ps);
            // _M runs from the middle of side 1-2 to the middle of side 3-0 and is then offset by
            // half of webT. Its crossings with cuL and fta are tagged with 插入材端位元.
            Geometry.zDLCAD.MidPos.Line(ref wPos[3], ref wPos[0], ref _M.Pe);
            Geometry.zDLCAD.Offset.Line(webT * 0.5, ref _M.Ps, ref _M.Pe, ref _M);
            //反開
            Geometry.zDLCAD.MidPos.Line(ref wPos[3], ref wPos[0], ref _W.Ps);
            // _W uses the same two midpoints taken in the reverse order and the same half-webT
            // offset. Its crossings with fta and cuL are tagged with 基料銑端位元.
            Geometry.zDLCAD.MidPos.Line(ref wPos[1], ref wPos[2], ref _W.Pe);
            Geometry.zDLCAD.Offset.Line(webT * 0.5, ref _W.Ps, ref _W.Pe, ref _W);
            //外(下)Line
            Geometry.zDLCAD.Offset.Line(flangeT, ref wPos[2], ref wPos[3], ref _S);
            //////////////////////////////////////////////////////////////
            pm.PDat.Add(new MaterialRectTypes.PosInfo(wPos[0], d.Material.R1, 插入材端位元));
            // Points are added in outline walking order, starting with corner wPos[0], which
            // carries R1 and 插入材端位元. The walk then runs along upS, the wta/cuL corner, _M and the
            // fta/wta corner down to dwS.Ps, all tagged 插入材端位元. _S, offset from side 2→3 just
            // above, is used only in the second half.
            pm.PDat.Add(new MaterialRectTypes.PosInfo(upS.Pe, 插入材端位元));
            Geometry.zDL_Point cross = new Geometry.zDL_Point();
            Geometry.zDLCAD.Cross.LineToLine(ref upS, ref wta, ref cross);
            pm.PDat.Add(new MaterialRectTypes.PosInfo(cross, 插入材端位元));
            Geometry.zDLCAD.Cross.LineToLine(ref cuL, ref wta, ref cross);
            // Only the offset corners get the innerR radius. The rectangle corners get R1, and all
            // other points get none.
            pm.PDat.Add(new MaterialRectTypes.PosInfo(cross, innerR, 插入材端位元));
            Geometry.zDLCAD.Cross.LineToLine(ref cuL, ref _M, ref cross);
            pm.PDat.Add(new MaterialRectTypes.PosInfo(cross, 插入材端位元));
            Geometry.zDLCAD.Cross.LineToLine(ref fta, ref _M, ref cross);
            pm.PDat.Add(new MaterialRectTypes.PosInfo(cross, 插入材端位元));
            Geometry.zDLCAD.Cross.LineToLine(ref fta, ref wta, ref cross);
            pm.PDat.Add(new MaterialRectTypes.PosInfo(cross, innerR, 插入材端位元));
            Geometry.zDLCAD.Cross.LineToLine(ref dwS, ref wta, ref cross);
            pm.PDat.Add(new MaterialRectTypes.PosInfo(cross, 插入材端位元));
            pm.PDat.Add(new MaterialRectTypes.PosInfo(dwS.Ps, 插入材端位元));
            ///////////////////////////////////////////////////////////////
            pm.PDat.Add(new MaterialRectTypes.PosInfo(wPos[1], d.Material.R1, 基料初始端位元));
            // wPos[1], just above, is the only point tagged 基料初始端位元. From wPos[2] on, the walk
            // returns through dwS, _S, fta, _W, cuL and _S again to upS.Ps, all tagged 基料銑端位元,
            // with innerR on the two _S corners.
            pm.PDat.Add(new MaterialRectTypes.PosInfo(wPos[2], d.Material.R1, 基料銑端位元));
            pm.PDat.Add(new MaterialRectTypes.PosInfo(dwS.Pe, 基料銑端位元));
            Geometry.zDLCAD.Cross.LineToLine(ref dwS, ref _S, ref cross);
            pm.PDat.Add(new MaterialRectTypes.PosInfo(cross, 基料銑端位元));
            Geometry.zDLCAD.Cross.LineToLine(ref fta, ref _S, ref cross);
            pm.PDat.Add(new MaterialRectTypes.PosInfo(cross, innerR, 基料銑端位元));
            Geometry.zDLCAD.Cross.LineToLine(ref fta, ref _W, ref cross);
            pm.PDat.Add(new MaterialRectTypes.PosInfo(cross, 基料銑端位元));
            Geometry.zDLCAD.Cross.LineToLine(ref cuL, ref _W, ref cross);
            pm.PDat.Add(new MaterialRectTypes.PosInfo(cross, 基料銑端位元));
            Geometry.zDLCAD.Cross.LineToLine(ref cuL, ref _S, ref cross);
            pm.PDat.Add(new MaterialRectTypes.PosInfo(cross, innerR, 基料銑端位元));
            Geometry.zDLCAD.Cross.LineToLine(ref upS, ref _S, ref cross);
            pm.PDat.Add(new MaterialRectTypes.PosInfo(cross, 基料銑端位元));
            pm.PDat.Add(new MaterialRectTypes.PosInfo(upS.Ps, 基料銑端位元));
            // The last point, corner wPos[3], is the only one tagged 開先材端位元. The walk stops one
            // corner short of its starting point wPos[0].
            pm.PDat.Add(new MaterialRectTypes.PosInfo(wPos[3], d.Material.R1, 開先材端位元));
            // NormalizeArcDirections receives the finished point list, so it has to stay after the
            // last Add and before the group is appended.
            NormalizeArcDirections(ref pm);
            groups.Add(pm);
        }
        /// <summary>
        /// 型鋼 H-I
        /// </summary>
        /// <param name="d"></param>
        /// <param name="groups"></param>
        private static void BuildVerticalGroups(ref MaterialRectTypes.DataMatDraw d, ref List<MaterialRectTypes.PosGroup> groups,
            out double maxThick, out int maxThickStd) {
            // upL, downL, RL and LL become flangeT offsets of edges 3→0, 1→2, 0→1 and 2→3. cross
            // is reused for each of the two inner-corner intersections in a branch.
            Geometry.zDL_Point cross = new Geometry.zDL_Point();
            Geometry.zDL_Line upL = new Geometry.zDL_Line(), downL = new Geometry.zDL_Line(), RL = new Geometry.zDL_Line(), LL = new Geometry.zDL_Line();
            MaterialRectTypes.PosGroup pm = new MaterialRectTypes.PosGroup();
            double flangeT = d.Material.FT;
            //板厚度 / 規格
            maxThick = flangeT; maxThickStd = d.Material.StdF;
            //方位資料
            if (d.RectPos == null) return;
            //主材與接材相反
            if (CheckRectArea(d) == 1) {
                // The flipped sign mirrors all four offset lines at once. maxThick was already assigned
                // from the unflipped FT.
                flangeT = -flangeT;
            }
            // sideLen is the length of edge 0-3 for the four vertical orientations and of edge 0-1
            // for all others. RectPos is only indexed here because of the null check above.
            double sideLen = 0;
            switch (d.MaterialSet) {
                case zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft:
                case zLNSFDLiner.Enums.MaterialSet.VerticalUpRight:
                case zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft:
                case zLNSFDLiner.Enums.MaterialSet.VerticalDownRight:
                    sideLen = Geometry.zDLCAD.Distance.Line(ref d.RectPos[0], ref d.RectPos[3]);
                    break;
                default:
                    sideLen = Geometry.zDLCAD.Distance.Line(ref d.RectPos[0], ref d.RectPos[1]);
                    break;
            }
            // Scales the measured side length by WT/FH. For example, sideLen 300, FH 600 and WT 12
            // give 300 / (600 / 12) = 300 / 50 = 6. The H-length cuts below use this result.
            double H = sideLen / (d.Material.FH / d.Material.WT);
            // innerR is R1 minus the raw FT, floored at 0. For example, R1 15 and FT 9 give 6,
            // while R1 6 and FT 9 give 0. Like the other builders, it is unaffected by the sign
            // flip.
            double innerR = d.Material.R1 - d.Material.FT;
            if (innerR < 0) innerR = 0;
            // All four edges are offset by the same flangeT, so the web thickness reaches this
            // outline only through H.
            Geometry.zDLCAD.Offset.Line(flangeT, ref d.RectPos[3], ref d.RectPos[0], ref upL);
            Geometry.zDLCAD.Offset.Line(flangeT, ref d.RectPos[1], ref d.RectPos[2], ref downL);
            Geometry.zDLCAD.Offset.Line(flangeT, ref d.RectPos[0], ref d.RectPos[1], ref RL);
            Geometry.zDLCAD.Offset.Line(flangeT, ref d.RectPos[2], ref d.RectPos[3], ref LL);
            // Each branch adds two rectangle corners with R1, then the points of one end, the two
            // inner corners with innerR, and then the points of the other end. Of the two named
            // orientations a branch handles, one gets the H-length cut at the first end and the
            // other at the second end. An end without a cut uses a rectangle corner and the
            // matching end of an offset line.
            switch (d.MaterialSet) {
                // Vertical left: corners 2 and 3 carry R1, the outline then runs toward edge 3-0,
                // and the inner corners are where LL meets upL and downL.
                case zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft:
                case zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft:
                    //##
                    pm.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[2], d.Material.R1, 1));
                    pm.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[3], d.Material.R1, 2));
                    if (d.MaterialSet == zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft) {
                        pm.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[0], 3));
                        pm.PDat.Add(new MaterialRectTypes.PosInfo(upL.Pe, 3));
                    } else {
                        // DownLeft cut: cutLine.Ps is placed H along edge 3→0 from corner 3, and
                        // PointToLine gives the matching point cutLine.Pe on upL. The step to the
                        // flange offset therefore sits H in from corner 3, whereas UpLeft uses
                        // corner 0 and upL.Pe.
                        var cutLine = new Geometry.zDL_Line();
                        Geometry.zDLCAD.Move.PointOnLineH(H, ref d.RectPos[3], ref d.RectPos[0], ref cutLine.Ps);
                        Geometry.zDLCAD.Cross.PointToLine(ref cutLine.Ps, ref upL.Ps, ref upL.Pe, ref cutLine.Pe);
                        pm.PDat.Add(new MaterialRectTypes.PosInfo(cutLine.Ps, 3));
                        pm.PDat.Add(new MaterialRectTypes.PosInfo(cutLine.Pe, 3));
                    }
                    //##
                    Geometry.zDLCAD.Cross.LineToLine(ref upL, ref LL, ref cross);
                    // Both inner corners get the clamped radius innerR, while the outer rectangle
                    // corners carry R1.
                    pm.PDat.Add(new MaterialRectTypes.PosInfo(cross, innerR, 3));
                    Geometry.zDLCAD.Cross.LineToLine(ref downL, ref LL, ref cross);
                    pm.PDat.Add(new MaterialRectTypes.PosInfo(cross, innerR, 3));
                    // UpLeft puts its cut at the second end: H along edge 2→1 from corner 2, with
                    // the matching point on downL. DownLeft here just adds downL.Ps and corner 1.
                    if (d.MaterialSet == zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft) {
                        var cutLine = new Geometry.zDL_Line();
                        Geometry.zDLCAD.Move.PointOnLineH(H, ref d.RectPos[2], ref d.RectPos[1], ref cutLine.Pe);
                        Geometry.zDLCAD.Cross.PointToLine(ref cutLine.Pe, ref downL.Ps, ref downL.Pe, ref cutLine.Ps);
                        pm.PDat.Add(new MaterialRectTypes.PosInfo(cutLine.Ps, 3));
                        pm.PDat.Add(new MaterialRectTypes.PosInfo(cutLine.Pe, 4));
                    } else {
                        pm.PDat.Add(new MaterialRectTypes.PosInfo(downL.Ps, 3));
                        pm.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[1], 4));
                    }
                    //##
                    break;
                // Horizontal up: corners 1 and 2 carry R1, and the inner corners are where downL
                // meets LL and RL. LeftUp cuts at the first end along edge 2→3 onto LL, while
                // RightUp cuts at the second end along edge 1→0 onto RL.
                case zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp:
                case zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp:
                    //##
                    pm.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[1], d.Material.R1, 4));
                    pm.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[2], d.Material.R1, 1));
                    if (d.MaterialSet == zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp) {
                        var cutLine = new Geometry.zDL_Line();
                        Geometry.zDLCAD.Move.PointOnLineH(H, ref d.RectPos[2], ref d.RectPos[3], ref cutLine.Ps);
                        Geometry.zDLCAD.Cross.PointToLine(ref cutLine.Ps, ref LL.Ps, ref LL.Pe, ref cutLine.Pe);
                        pm.PDat.Add(new MaterialRectTypes.PosInfo(cutLine.Ps, 2));
                        pm.PDat.Add(new MaterialRectTypes.PosInfo(cutLine.Pe, 2));
                    } else {
                        pm.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[3], 2));
                        pm.PDat.Add(new MaterialRectTypes.PosInfo(LL.Pe, 2));
                    }
                    //##
                    Geometry.zDLCAD.Cross.LineToLine(ref downL, ref LL, ref cross);
                    pm.PDat.Add(new MaterialRectTypes.PosInfo(cross, innerR, 2));
                    Geometry.zDLCAD.Cross.LineToLine(ref downL, ref RL, ref cross);
                    pm.PDat.Add(new MaterialRectTypes.PosInfo(cross, innerR, 2));
                    //##
                    if (d.MaterialSet == zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp) {
                        pm.PDat.Add(new MaterialRectTypes.PosInfo(RL.Ps, 2));
                        pm.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[0], 3));
                    } else {
                        var cutLine = new Geometry.zDL_Line();
                        Geometry.zDLCAD.Move.PointOnLineH(H, ref d.RectPos[1], ref d.RectPos[0], ref cutLine.Pe);
                        Geometry.zDLCAD.Cross.PointToLine(ref cutLine.Pe, ref RL.Ps, ref RL.Pe, ref cutLine.Ps);
                        pm.PDat.Add(new MaterialRectTypes.PosInfo(cutLine.Ps, 2));
                        pm.PDat.Add(new MaterialRectTypes.PosInfo(cutLine.Pe, 3));
                    }
                    break;
                // Horizontal down: corners 3 and 0 carry R1, and the inner corners are where upL
                // meets RL and LL. RightDown cuts at the first end along edge 0→1 onto RL, while
                // LeftDown cuts at the second end along edge 3→2 onto LL.
                case zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown:
                case zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown:
                    //##
                    pm.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[3], d.Material.R1, 2));
                    pm.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[0], d.Material.R1, 3));
                    if (d.MaterialSet == zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown) {
                        pm.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[1], 4));
                        pm.PDat.Add(new MaterialRectTypes.PosInfo(RL.Pe, 4));
                    } else {
                        var cutLine = new Geometry.zDL_Line();
                        Geometry.zDLCAD.Move.PointOnLineH(H, ref d.RectPos[0], ref d.RectPos[1], ref cutLine.Ps);
                        Geometry.zDLCAD.Cross.PointToLine(ref cutLine.Ps, ref RL.Ps, ref RL.Pe, ref cutLine.Pe);
                        pm.PDat.Add(new MaterialRectTypes.PosInfo(cutLine.Ps, 4));
                        pm.PDat.Add(new MaterialRectTypes.PosInfo(cutLine.Pe, 4));
                    }
                    //##
                    Geometry.zDLCAD.Cross.LineToLine(ref upL, ref RL, ref cross);
                    pm.PDat.Add(new MaterialRectTypes.PosInfo(cross, innerR, 4));
                    Geometry.zDLCAD.Cross.LineToLine(ref upL, ref LL, ref cross);
                    pm.PDat.Add(new MaterialRectTypes.PosInfo(cross, innerR, 4));
                    //##
                    if (d.MaterialSet == zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown) {
                        var cutLine = new Geometry.zDL_Line();
                        Geometry.zDLCAD.Move.PointOnLineH(H, ref d.RectPos[3], ref d.RectPos[2], ref cutLine.Pe);
                        Geometry.zDLCAD.Cross.PointToLine(ref cutLine.Pe, ref LL.Ps, ref LL.Pe, ref cutLine.Ps);
                        pm.PDat.Add(new MaterialRectTypes.PosInfo(cutLine.Ps, 4));
                        pm.PDat.Add(new MaterialRectTypes.PosInfo(cutLine.Pe, 1));
                    } else {
                        pm.PDat.Add(new MaterialRectTypes.PosInfo(LL.Ps, 4));
                        pm.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[2], 1));
                    }
                    //##
                    break;
                // Default covers VerticalUpRight, VerticalDownRight and any other value. Corners 0
                // and 1 carry R1, and the inner corners are where RL meets downL and upL.
                // VerticalUpRight cuts at the first end along edge 1→2 onto downL, while every
                // other value cuts at the second end along edge 0→3 onto upL.
                default:
                    //##
                    pm.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[0], d.Material.R1, 3));
                    pm.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[1], d.Material.R1, 4));
                    if (d.MaterialSet == zLNSFDLiner.Enums.MaterialSet.VerticalUpRight) {
                        var cutLine = new Geometry.zDL_Line();
                        Geometry.zDLCAD.Move.PointOnLineH(H, ref d.RectPos[1], ref d.RectPos[2], ref cutLine.Ps);
                        Geometry.zDLCAD.Cross.PointToLine(ref cutLine.Ps, ref downL.Ps, ref downL.Pe, ref cutLine.Pe);
                        pm.PDat.Add(new MaterialRectTypes.PosInfo(cutLine.Ps, 1));
                        pm.PDat.Add(new MaterialRectTypes.PosInfo(cutLine.Pe, 1));
                    } else {
                        pm.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[2], 1));
                        pm.PDat.Add(new MaterialRectTypes.PosInfo(downL.Pe, 1));
                    }
                    //##
                    Geometry.zDLCAD.Cross.LineToLine(ref downL, ref RL, ref cross);
                    pm.PDat.Add(new MaterialRectTypes.PosInfo(cross, innerR, 1));
                    Geometry.zDLCAD.Cross.LineToLine(ref upL, ref RL, ref cross);
                    pm.PDat.Add(new MaterialRectTypes.PosInfo(cross, innerR, 1));
                    //##
                    if (d.MaterialSet == zLNSFDLiner.Enums.MaterialSet.VerticalUpRight) {
                        pm.PDat.Add(new MaterialRectTypes.PosInfo(upL.Ps, 1));
                        pm.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[3], 2));
                    } else {
                        var cutLine = new Geometry.zDL_Line();
                        Geometry.zDLCAD.Move.PointOnLineH(H, ref d.RectPos[0], ref d.RectPos[3], ref cutLine.Pe);
                        Geometry.zDLCAD.Cross.PointToLine(ref cutLine.Pe, ref upL.Ps, ref upL.Pe, ref cutLine.Ps);
                        pm.PDat.Add(new MaterialRectTypes.PosInfo(cutLine.Ps, 1));
                        pm.PDat.Add(new MaterialRectTypes.PosInfo(cutLine.Pe, 2));
                    }
                    //##
                    break;
            }
            // Arc directions are normalized once the full outline is built. In every orientation
            // this function adds exactly one group to groups.
            NormalizeArcDirections(ref pm);
            groups.Add(pm);
        }
    }
}
