/*
 * Builds closed cross-section outlines from the four-corner rectangle in d.RectPos, with one
 * builder per section family, and each builder appends MaterialRectTypes.PosGroup point lists to
 * lout. Every builder first reports the governing thickness and its standard code through fT and
 * fStdT. These outputs are set even when RectPos is null and nothing is drawn. When drawing,
 * builders offset rectangle edges by flange or web thickness through zDLCAD, flipping the sign
 * when CheckRectArea returns 1, then record corners and edge crossings in a fixed order. Groups
 * with corner radii pass through NormalizeArcDirections, and AddPosGroup is the plain fallback
 * when d.DrawThick is nonzero.
 */
using System;
using System.Collections.Generic;

using Geometry;
using SteelFrame;
using Shape = SteelFrame.BarModel.BarEnums.Shape;
using DataType = SteelFrame.DrawingDocument.DocumentEnums.DataType;

namespace LN
{
	public partial class zLNMaterialRect
	{
		//成品詳圖
		private static void BuildLinerGroups(ref MaterialRectTypes.DataMatDraw d, ref List<MaterialRectTypes.PosGroup> lout, out double fT, out int fStdT)
		{
			zDL_Point a = default(zDL_Point);
			zDL_Line p = default(zDL_Line);
			zDL_Line q, r;

			// Local copies, so negating them below leaves d.Material and d.SB_Rise untouched.
			double ft = d.Material.FT, wt = d.Material.WT, rise = d.SB_Rise;

			//假設沒有縱向肋
			fT = ft; fStdT = d.Material.StdF;
			// fT takes the larger of flange and web thickness with its matching standard code: FT
			// 6, WT 8 gives fT 8 and StdW, while equal values keep FT and StdF.
			if (fT < wt) { fT = wt; fStdT = d.Material.StdW; }

			//沒有RectPos數值則跳過
			if (d.RectPos == null) { return; }

			//判斷側邊框料縮進 wt>0 / 伸出 wt<0
			if (CheckRectArea(d) == 1)
			{
				// Negating all three sends every later offset and rise shift to the opposite side
				// of the edges.
				ft = -ft; wt = -wt;
				rise = -rise;
			}

			// The rotation below works on this copy, so the corner order of d.RectPos seen by the
			// caller is unchanged.
			zDL_Point[] rp = new zDL_Point[d.RectPos.Length]; //拷貝使用座標
			d.RectPos.CopyTo(rp, 0);

			// Corner labels and standard codes written into PosInfo for the vertical layout; the
			// horizontal case replaces them.
			byte arg0 = 1, arg1 = 2, arg2 = 3, arg3 = 4, argStd0 = 0x14, argStd1 = 0x15, argStd2 = 0x28, argStd3 = 0x29;
			// 水平材料
			if (d.MaterialSet == zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown || d.MaterialSet == zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp ||
				d.MaterialSet == zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown || d.MaterialSet == zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp)
			{
				// Shifts the corners one place, so rp[0] becomes the old rp[1], and the labels
				// shift to match (1→2, 2→3, 3→4, 4→1), letting the branches below use one set of
				// indices for both orientations.
				zDL_Point tp = rp[0]; rp[0] = rp[1]; rp[1] = rp[2]; rp[2] = rp[3]; rp[3] = tp; //座標左轉90度
				arg0 = 2; arg1 = 3; arg2 = 4; arg3 = 1;
				argStd0 = 0x1E; argStd1 = 0x1F; argStd2 = 0x0A; argStd3 = 0x0B;
			}

			// 取得垂直側料
			if (d.MaterialSet == zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft || d.MaterialSet == zLNSFDLiner.Enums.MaterialSet.VerticalDownRight ||
				d.MaterialSet == zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown || d.MaterialSet == zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp)
			{
				// 側框料
				zDLCAD.Offset.Line(ft, ref rp[1], ref rp[2], ref p); //偏移扣除上下料寬度
				// q and r both join the midpoint of edge rp[1]–rp[2] with the midpoint of
				// rp[3]–rp[0], in opposite directions, and each is then offset by half of wt.
				q = new zDL_Line(); //垂直方向的基準線
				zDLCAD.MidPos.Line(ref rp[1], ref rp[2], ref q.Ps);
				zDLCAD.MidPos.Line(ref rp[3], ref rp[0], ref q.Pe);
				// A nonzero rise shifts the end on edge rp[1]–rp[2] along that edge; r gets the
				// same shift at its matching end, so q and r remain one segment in opposite
				// directions before their offsets.
				if (rise != 0) { zDLCAD.Move.PointOnLineV(rise, ref rp[1], ref rp[2], ref q.Ps, ref q.Ps); }
				zDLCAD.Offset.Line(wt * 0.5, ref q.Ps, ref q.Pe, ref q);

				r = new zDL_Line(); //下料
				zDLCAD.MidPos.Line(ref rp[3], ref rp[0], ref r.Ps);
				zDLCAD.MidPos.Line(ref rp[1], ref rp[2], ref r.Pe);
				if (rise != 0) { zDLCAD.Move.PointOnLineV(rise, ref rp[1], ref rp[2], ref r.Pe, ref r.Pe); }
				zDLCAD.Offset.Line(wt * 0.5, ref r.Ps, ref r.Pe, ref r);

				// 取得側材類型
				MaterialRectTypes.PosGroup pg = new MaterialRectTypes.PosGroup();
				// The side-frame group runs from p crossing r, through two points on edge
				// rp[3]–rp[0], to p crossing q.
				zDLCAD.Cross.LineToLine(ref p, ref r, ref a);
				pg.PDat.Add(new MaterialRectTypes.PosInfo(a, arg0, 0)); //插入1
				// Unless CTWebCut is 1, points 2 and 3 are where r and q cross edge rp[3]–rp[0];
				// with CTWebCut 1 the line ends r.Ps and q.Pe are used as they are, without
				// intersecting the edge.
				if (d.CTWebCut != 1)
				{
					zDLCAD.Cross.LineToLine(ref rp[3], ref rp[0], ref r.Ps, ref r.Pe, ref a);
					pg.PDat.Add(new MaterialRectTypes.PosInfo(a, arg1, 0)); //插入2
					zDLCAD.Cross.LineToLine(ref rp[3], ref rp[0], ref q.Ps, ref q.Pe, ref a);
					pg.PDat.Add(new MaterialRectTypes.PosInfo(a, arg2, 0)); //插入3
				}
				else
				{
					pg.PDat.Add(new MaterialRectTypes.PosInfo(r.Ps, arg1, 0)); //插入2
					pg.PDat.Add(new MaterialRectTypes.PosInfo(q.Pe, arg2, 0)); //插入3
				}
				zDLCAD.Cross.LineToLine(ref p, ref q, ref a);
				pg.PDat.Add(new MaterialRectTypes.PosInfo(a, 0, 0)); //插入4
				lout.Add(pg); //加入段面資料內
				// 肋
				pg = new MaterialRectTypes.PosGroup();
				// The rib is the strip between edge rp[1]–rp[2] and its ft offset p; only its
				// fourth point gets no standard code.
				pg.PDat.Add(new MaterialRectTypes.PosInfo(rp[2], arg0, argStd2)); //插入1
				pg.PDat.Add(new MaterialRectTypes.PosInfo(p.Pe, arg0, argStd3)); //插入2
				pg.PDat.Add(new MaterialRectTypes.PosInfo(p.Ps, arg2, argStd2)); //插入3
				pg.PDat.Add(new MaterialRectTypes.PosInfo(rp[1], arg3, 0)); //插入4
				lout.Add(pg); //加入段面資料內
			}
			else
			{
				// 側框料
				zDLCAD.Offset.Line(ft, ref rp[3], ref rp[0], ref p); //偏移扣除上下料寬度
				// Mirror of the branch above: p offsets edge rp[3]–rp[0] and rise shifts the
				// base-line ends on that edge instead.
				q = new zDL_Line(); //垂直方向的基準線
				zDLCAD.MidPos.Line(ref rp[1], ref rp[2], ref q.Ps);
				zDLCAD.MidPos.Line(ref rp[3], ref rp[0], ref q.Pe);
				if (rise != 0) { zDLCAD.Move.PointOnLineV(rise, ref rp[3], ref rp[0], ref q.Pe, ref q.Pe); }
				zDLCAD.Offset.Line(wt * 0.5, ref q.Ps, ref q.Pe, ref q); //垂直方向
				r = new zDL_Line(); //下料
				zDLCAD.MidPos.Line(ref rp[3], ref rp[0], ref r.Ps);
				zDLCAD.MidPos.Line(ref rp[1], ref rp[2], ref r.Pe);
				if (rise != 0) { zDLCAD.Move.PointOnLineV(rise, ref rp[3], ref rp[0], ref r.Ps, ref r.Ps); }
				zDLCAD.Offset.Line(wt * 0.5, ref r.Ps, ref r.Pe, ref r);

				// 取得側材類型
				MaterialRectTypes.PosGroup pg = new MaterialRectTypes.PosGroup();
				// Here the strip group is added before the crossing group, the reverse of the
				// other branch, so the order in lout depends on MaterialSet.
				pg.PDat.Add(new MaterialRectTypes.PosInfo(rp[0], arg2, argStd0)); //插入1
				pg.PDat.Add(new MaterialRectTypes.PosInfo(p.Pe, arg2, argStd1)); //插入2
				pg.PDat.Add(new MaterialRectTypes.PosInfo(p.Ps, arg0, argStd0)); //插入3
				pg.PDat.Add(new MaterialRectTypes.PosInfo(rp[3], arg1, 0)); //插入4
				lout.Add(pg); //加入段面資料內
				// 肋
				pg = new MaterialRectTypes.PosGroup();
				zDLCAD.Cross.LineToLine(ref p, ref q, ref a);
				pg.PDat.Add(new MaterialRectTypes.PosInfo(a, arg2, 0)); //插入1
				// Same CTWebCut rule as above, but the crossings are taken on edge rp[1]–rp[2].
				if (d.CTWebCut != 1)
				{
					zDLCAD.Cross.LineToLine(ref rp[1], ref rp[2], ref q.Ps, ref q.Pe, ref a);
					pg.PDat.Add(new MaterialRectTypes.PosInfo(a, arg3, 0)); //插入2
					zDLCAD.Cross.LineToLine(ref rp[1], ref rp[2], ref r.Ps, ref r.Pe, ref a);
					pg.PDat.Add(new MaterialRectTypes.PosInfo(a, arg0, 0)); //插入3
				}
				else
				{
					pg.PDat.Add(new MaterialRectTypes.PosInfo(q.Ps, arg3, 0)); //插入2
					pg.PDat.Add(new MaterialRectTypes.PosInfo(r.Pe, arg0, 0)); //插入3
				}
				zDLCAD.Cross.LineToLine(ref p, ref r, ref a);
				pg.PDat.Add(new MaterialRectTypes.PosInfo(a, 0, 0)); //插入4
				lout.Add(pg); //加入段面資料內
			}
		}

		//單一C
		private static void BuildShapeCorners(ref MaterialRectTypes.DataMatDraw d, ref List<MaterialRectTypes.PosGroup> lout, out double fT, out int fStdT)
		{
			zDL_Line l = default(zDL_Line), r = default(zDL_Line), t = default(zDL_Line), b = default(zDL_Line); //板子的線

			// 沒有標準壁厚
			double wt = d.Material.WT;
			// fT stays 0 for SingleC and is WT for every other shape; the outlines below are drawn
			// either way.
			fT = 0; fStdT = 0;

			// 單一C無腹板
			if (d.Material.Shape != Shape.SingleC) { fT = wt; fStdT = d.Material.StdW; }

			// 沒有RectPos數值則跳過
			if (d.RectPos == null) { return; }

			// 取得內圓弧
			double ri = d.Material.R1;

			//加勁不做內圓角
			if (d.ColuR != 0) { ri = 0; }

			//是否要畫厚度
			if (d.DrawThick != 0)
			{
				// With DrawThick set, only the outer rectangle is emitted, rounded by ri, and no
				// offset lines are computed.
				AddPosGroup(ref d, ri, ref lout);
				return;
			}

			// 腹板向內外偏移
			if (CheckRectArea(d) == 1) { wt = -wt; }

			// The four offset edges are used only for the inner corners of the tube shapes below.
			zDLCAD.Offset.Line(wt, ref d.RectPos[3], ref d.RectPos[0], ref l); //靠左
			zDLCAD.Offset.Line(wt, ref d.RectPos[1], ref d.RectPos[2], ref r); //靠右
			zDLCAD.Offset.Line(wt, ref d.RectPos[0], ref d.RectPos[1], ref t); //置頂
			zDLCAD.Offset.Line(wt, ref d.RectPos[2], ref d.RectPos[3], ref b); //置底

			// 外緣
			MaterialRectTypes.PosGroup pg = new MaterialRectTypes.PosGroup();
			// Outer corners carry radius ri and labels 3, 4, 1, 2 in corner order.
			pg.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[0], ri, 3, 0)); //插入1
			pg.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[1], ri, 4, 0)); //插入2
			pg.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[2], ri, 1, 0)); //插入3
			pg.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[3], ri, 2, 0)); //插入4
			NormalizeArcDirections(ref pg);  //修正圓弧
			lout.Add(pg); //加入段面資料內

			zDL_Point p = default(zDL_Point);
			// Shapes other than RoundedTube and the three plain tubes finish with the outer group
			// alone.
			if (d.Material.Shape == Shape.RoundedTube)
			{
				// 內圓
				pg = new MaterialRectTypes.PosGroup();
				// The inner radius is the outer radius less the unsigned WT, clamped at zero: R1
				// 10, WT 3 gives 7; R1 2, WT 3 gives 0.
				ri = d.Material.R1 - d.Material.WT;
				if (ri < 0 || d.ColuR != 0)  //加勁不做內圓角
				{ ri = 0; }
				// Inner corners are crossings of adjacent offset edges, walked left-top,
				// right-top, right-bottom, left-bottom.
				zDLCAD.Cross.LineToLine(ref l, ref t, ref p);
				pg.PDat.Add(new MaterialRectTypes.PosInfo(p, ri, 0, 0)); //插入1
				zDLCAD.Cross.LineToLine(ref r, ref t, ref p);
				pg.PDat.Add(new MaterialRectTypes.PosInfo(p, ri, 0, 0)); //插入2
				zDLCAD.Cross.LineToLine(ref r, ref b, ref p);
				pg.PDat.Add(new MaterialRectTypes.PosInfo(p, ri, 0, 0)); //插入3
				zDLCAD.Cross.LineToLine(ref l, ref b, ref p);
				pg.PDat.Add(new MaterialRectTypes.PosInfo(p, ri, 0, 0)); //插入4
				NormalizeArcDirections(ref pg);
				lout.Add(pg); //加入段面資料內
			}
			if (d.Material.Shape == Shape.SquareTube || d.Material.Shape == Shape.RectTube || d.Material.Shape == Shape.BoxTube)
			{
				// Plain tubes get sharp inner corners, so this group skips NormalizeArcDirections.
				pg = new MaterialRectTypes.PosGroup();
				zDLCAD.Cross.LineToLine(ref l, ref t, ref p);
				pg.PDat.Add(new MaterialRectTypes.PosInfo(p, 0, 0, 0)); //插入1
				zDLCAD.Cross.LineToLine(ref r, ref t, ref p);
				pg.PDat.Add(new MaterialRectTypes.PosInfo(p, 0, 0, 0)); //插入2
				zDLCAD.Cross.LineToLine(ref r, ref b, ref p);
				pg.PDat.Add(new MaterialRectTypes.PosInfo(p, 0, 0, 0)); //插入3
				zDLCAD.Cross.LineToLine(ref l, ref b, ref p);
				pg.PDat.Add(new MaterialRectTypes.PosInfo(p, 0, 0, 0)); //插入4
				lout.Add(pg); //加入段面資料內
			}
		}

		//基本段面
		private static void AddPosGroup(ref MaterialRectTypes.DataMatDraw d, double fR, ref List<MaterialRectTypes.PosGroup> lout)
		{
			// Requires d.RectPos to hold at least four points; callers check only for null before
			// calling.
			MaterialRectTypes.PosGroup pg = new MaterialRectTypes.PosGroup();
			// All four corners share radius fR and label 0, and arcs are normalized only when fR
			// is nonzero, so passing 0 yields a sharp rectangle.
			pg.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[0], fR, 0, 0)); //插入1
			pg.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[1], fR, 0, 0)); //插入2
			pg.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[2], fR, 0, 0)); //插入3
			pg.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[3], fR, 0, 0)); //插入4
			//圓弧需要轉換數值
			if (fR != 0) { NormalizeArcDirections(ref pg); } //修正圓弧
			lout.Add(pg); //加入段面資料內
		}

		//翼板段面
		private static void BuildFlangeSegments(ref MaterialRectTypes.DataMatDraw d, ref List<MaterialRectTypes.PosGroup> lout, out double fT, out int fStdT)
		{
			// 變數備妥
			zDL_Line h = default(zDL_Line), v = default(zDL_Line), inRF = default(zDL_Line), inRW = default(zDL_Line);
			zDL_Point a = default(zDL_Point);
			MaterialRectTypes.PosGroup pg;

			double ft = d.Material.FT, wt = d.Material.WT;

			// 沒有標準壁厚
			fT = ft; fStdT = d.Material.StdF;
			// Same larger-of rule as BuildLinerGroups: FT 10, WT 12 gives fT 12 with StdW.
			if (fT < wt) { fT = wt; fStdT = d.Material.StdW; }

			// 沒有RectPos數值則跳過
			if (d.RectPos == null) { return; }

			if (d.DrawThick != 0)//直接回傳基本段面
			{
				// DrawThick set: only the sharp rectangle outline is returned.
				AddPosGroup(ref d, 0, ref lout);
				return;
			}

			if (CheckRectArea(d) == 1) //判斷側邊框料縮進 wt>0 / 伸出 wt<0
			{ ft = -ft; wt = -wt; }


			// 取得垂直側料
			if (d.MaterialSet == zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft || d.MaterialSet == zLNSFDLiner.Enums.MaterialSet.VerticalDownRight ||
				d.MaterialSet == zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft || d.MaterialSet == zLNSFDLiner.Enums.MaterialSet.VerticalUpRight)
			{
				// 側框料
				zDLCAD.Offset.Line(ft, ref d.RectPos[3], ref d.RectPos[0], ref h); //偏移扣除上下料寬度
				// h and v are opposite edges offset by ft; inRF joins h.Pe to v.Ps and inRW joins
				// v.Pe to h.Ps, each then offset by wt.
				zDLCAD.Offset.Line(ft, ref d.RectPos[1], ref d.RectPos[2], ref v); //扣除材料寬度後剩餘直線高度
				// 偏移實際厚度
				zDLCAD.Offset.Line(wt, ref h.Pe, ref v.Ps, ref inRF);
				zDLCAD.Offset.Line(wt, ref v.Pe, ref h.Ps, ref inRW);

				// 主樑腹板
				pg = new MaterialRectTypes.PosGroup();
				// Four groups follow in fixed order: the strip between edge rp[3]–rp[0] and h, the
				// strip between v and edge rp[1]–rp[2], then two inner pieces bounded by h, v and
				// either inRF or inRW.
				pg.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[0], 3, 0)); //插入1 UG 3
				pg.PDat.Add(new MaterialRectTypes.PosInfo(h.Pe, 0, 0)); //插入2 UG 0
				pg.PDat.Add(new MaterialRectTypes.PosInfo(h.Ps, 1, 0)); //插入3 UG 1
				pg.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[3], 2, 0)); //插入4 UG 2
				lout.Add(pg); //加入段面資料內

				// 位移腹板
				pg = new MaterialRectTypes.PosGroup();
				pg.PDat.Add(new MaterialRectTypes.PosInfo(v.Ps, 3, 0)); //插入1 UG 3
				pg.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[1], 4, 0)); //插入2 UG 4
				pg.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[2], 1, 0)); //插入3 UG 1
				pg.PDat.Add(new MaterialRectTypes.PosInfo(v.Pe, 0, 0)); //插入4 UG 0
				lout.Add(pg); //加入段面資料內

				// 腹板內緣
				pg = new MaterialRectTypes.PosGroup();
				pg.PDat.Add(new MaterialRectTypes.PosInfo(h.Pe, 3, 0)); //插入1 UG 3
				pg.PDat.Add(new MaterialRectTypes.PosInfo(v.Ps, 0, 0)); //插入2 UG 0
				// The closing points are where inRF crosses v and h, so this piece ends at the wt
				// offset line.
				zDLCAD.Cross.LineToLine(ref v, ref inRF, ref a);
				pg.PDat.Add(new MaterialRectTypes.PosInfo(a, 0, 0)); //插入3 UG 0
				zDLCAD.Cross.LineToLine(ref h, ref inRF, ref a);
				pg.PDat.Add(new MaterialRectTypes.PosInfo(a, 0, 0)); //插入4 UG 0
				lout.Add(pg); //加入段面資料內

				pg = new MaterialRectTypes.PosGroup();
				zDLCAD.Cross.LineToLine(ref h, ref inRW, ref a);
				pg.PDat.Add(new MaterialRectTypes.PosInfo(a, 0, 0)); //插入1 UG 0
				zDLCAD.Cross.LineToLine(ref v, ref inRW, ref a);
				pg.PDat.Add(new MaterialRectTypes.PosInfo(a, 0, 0)); //插入2 UG 0
				pg.PDat.Add(new MaterialRectTypes.PosInfo(v.Pe, 1, 0)); //插入3 UG 1
				pg.PDat.Add(new MaterialRectTypes.PosInfo(h.Ps, 0, 0)); //插入4 UG 0
				lout.Add(pg); //加入段面資料內
			}
			else
			{
				// Same four-group layout, but h and v come from edges rp[0]–rp[1] and rp[2]–rp[3],
				// and the corner labels differ to match.
				zDLCAD.Offset.Line(ft, ref d.RectPos[0], ref d.RectPos[1], ref h); //偏移扣除上下料寬度
				zDLCAD.Offset.Line(ft, ref d.RectPos[2], ref d.RectPos[3], ref v);    //扣除材料寬度後剩餘直線高度
				// 腹板偏移實際厚度
				zDLCAD.Offset.Line(wt, ref h.Pe, ref v.Ps, ref inRF);
				zDLCAD.Offset.Line(wt, ref v.Pe, ref h.Ps, ref inRW);

				// 主樑腹板
				pg = new MaterialRectTypes.PosGroup();
				pg.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[1], 4, 0)); //插入1 UG 4
				pg.PDat.Add(new MaterialRectTypes.PosInfo(h.Pe, 0, 0)); //插入2 UG 0
				pg.PDat.Add(new MaterialRectTypes.PosInfo(h.Ps, 2, 0)); //插入3 UG 2
				pg.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[0], 3, 0)); //插入4 UG 3
				lout.Add(pg); //加入段面資料內

				// 位移腹板
				pg = new MaterialRectTypes.PosGroup();
				pg.PDat.Add(new MaterialRectTypes.PosInfo(v.Ps, 4, 0)); //插入1 UG 4
				pg.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[2], 1, 0)); //插入2 UG 1
				pg.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[3], 2, 0)); //插入3 UG 2
				pg.PDat.Add(new MaterialRectTypes.PosInfo(v.Pe, 0, 0)); //插入4 UG 0
				lout.Add(pg); //加入段面資料內

				// 腹板內緣
				pg = new MaterialRectTypes.PosGroup();
				pg.PDat.Add(new MaterialRectTypes.PosInfo(h.Pe, 4, 0)); //插入1 UG4
				pg.PDat.Add(new MaterialRectTypes.PosInfo(v.Ps, 0, 0)); //插入2 UG0
				zDLCAD.Cross.LineToLine(ref v, ref inRF, ref a);
				pg.PDat.Add(new MaterialRectTypes.PosInfo(a, 0, 0)); //插入3 UG0
				zDLCAD.Cross.LineToLine(ref h, ref inRF, ref a);
				pg.PDat.Add(new MaterialRectTypes.PosInfo(a, 0, 0)); //插入4 UG0
				lout.Add(pg); //加入段面資料內

				pg = new MaterialRectTypes.PosGroup();
				zDLCAD.Cross.LineToLine(ref h, ref inRW, ref a);
				pg.PDat.Add(new MaterialRectTypes.PosInfo(a, 0, 0)); //插入1 UG 0
				zDLCAD.Cross.LineToLine(ref v, ref inRW, ref a);
				pg.PDat.Add(new MaterialRectTypes.PosInfo(a, 0, 0)); //插入2 UG 0
				pg.PDat.Add(new MaterialRectTypes.PosInfo(v.Pe, 2, 0)); //插入3 UG 2
				pg.PDat.Add(new MaterialRectTypes.PosInfo(h.Ps, 0, 0)); //插入4 UG 0
				lout.Add(pg); //加入段面資料內
			}
		}

		//溝槽型主垂直肋 中間形
		private static void BuildEllipseArcs(ref MaterialRectTypes.DataMatDraw d, ref List<MaterialRectTypes.PosGroup> lout, out double fT, out int fStdT)
		{
			// 備妥變數
			MaterialRectTypes.PosGroup pg;

			// 沒有標準壁厚
			fT = 0; fStdT = 0;

			//中間型有腹板
			if (d.Material.Shape == Shape.CenterWeb) { fT = d.Material.FH; fStdT = d.Material.StdF; }
			else if (d.Material.Shape != Shape.HollowArc) { fT = d.Material.WH; fStdT = d.Material.StdW; }

			// 沒有RectPos數值則跳過
			if (d.RectPos == null) { return; }

			// One group holding a single arc record centred on the rectangle.
			pg = new MaterialRectTypes.PosGroup();
			MaterialRectTypes.PosInfo pi;
			zDL_Point pc = default(zDL_Point);

			// The midpoint of diagonal rp[0]–rp[2] is the rectangle centre.
			zDLCAD.MidPos.Line(ref d.RectPos[0], ref d.RectPos[2], ref pc); //中心

			pi = new MaterialRectTypes.PosInfo(pc, 0, 0, 0); //圓弧dat
			zDL_Point lp = default(zDL_Point), sp = default(zDL_Point);
			// lp and sp are the feet of perpendiculars from the centre onto edges 0–1 and 1–2, so
			// ld and sd are half-sizes: with edge 0–1 40 long and edge 1–2 20 long, ld is 10 and
			// sd is 20.
			zDLCAD.Cross.PointToLine(ref pi.Pos, ref d.RectPos[0], ref d.RectPos[1], ref lp);
			double ld = zDLCAD.Distance.Line(ref pi.Pos, ref lp);
			zDLCAD.Cross.PointToLine(ref pi.Pos, ref d.RectPos[1], ref d.RectPos[2], ref sp);
			double sd = zDLCAD.Distance.Line(ref pi.Pos, ref sp);
			// 建圓弧
			if (zDLCAD.Comp.Dbl(ld, sd)) { pi.DataType = DataType.EllipseArc; }
			else { pi.DataType = DataType.Arc; if (ld < sd) { zDL_Point.Swap(ref lp, ref sp); } }
			// When ld and sd compare equal under zDLCAD.Comp.Dbl the record is an EllipseArc;
			// otherwise it is an Arc with lp swapped to the farther point, so in the example lp
			// lies on edge 1–2 at 20 and sp at 10.
			pi.FEllipseArc.LPos = lp; pi.FEllipseArc.SPos = sp;

			pg.PDat.Add(pi); lout.Add(pg); //加入資料

			// 實體腹板
			if (d.Material.Shape == Shape.CenterWeb)
			{
				pg = new MaterialRectTypes.PosGroup();
				// Copies lout[0].PDat[0], which is the arc just added only if lout was empty on
				// entry.
				pi = new MaterialRectTypes.PosInfo(lout[0].PDat[0]);
				// Each axis point moves by fT, here FH, along its line to Pc, giving a second arc
				// record for the web.
				zDLCAD.Move.PointOnLineH(fT, ref pi.FEllipseArc.LPos, ref pi.FEllipseArc.Pc, ref pi.FEllipseArc.LPos);
				zDLCAD.Move.PointOnLineH(fT, ref pi.FEllipseArc.SPos, ref pi.FEllipseArc.Pc, ref pi.FEllipseArc.SPos);
				pg.PDat.Add(pi); lout.Add(pg); //第二部分(實體腹板)加入
			}
		}

		//圓角腹板
		private static void BuildRoundedCorners(ref MaterialRectTypes.DataMatDraw d, ref List<MaterialRectTypes.PosGroup> lout, out double fT, out int fStdT)
		{
			// 備妥變數
			zDL_Line l = default(zDL_Line), r = default(zDL_Line), t = default(zDL_Line), b = default(zDL_Line); //版子的四個邊線
			zDL_Point a = default(zDL_Point);
			MaterialRectTypes.PosGroup pg = new MaterialRectTypes.PosGroup();

			// 沒有標準壁厚
			double wt = d.Material.WT;
			// fT is always WT with StdW, set even when RectPos is null.
			fT = wt; fStdT = d.Material.StdW;

			// 沒有RectPos數值則跳過
			if (d.RectPos == null) { return; }

			// 腹板向內外偏移
			if (CheckRectArea(d) == 1) { wt = -wt; }
			// All four edges are offset by the signed wt, but only one adjacent pair is used,
			// chosen by MaterialSet below.
			zDLCAD.Offset.Line(wt, ref d.RectPos[3], ref d.RectPos[0], ref l); //靠左
			zDLCAD.Offset.Line(wt, ref d.RectPos[1], ref d.RectPos[2], ref r); //靠右
			zDLCAD.Offset.Line(wt, ref d.RectPos[0], ref d.RectPos[1], ref t); //置頂
			zDLCAD.Offset.Line(wt, ref d.RectPos[2], ref d.RectPos[3], ref b); //置底

			// 圓弧半徑設定
			double v0r, v1r, v2r, v3r;
			// LipChannel and ZShape round points 3–5 with R2, R1, R2 and leave point 1 sharp;
			// other shapes round point 1 with R1 and point 4 with R1 less WT, clamped at zero, so
			// R1 8 and WT 3 give 5.
			if (d.Material.Shape == Shape.LipChannel || d.Material.Shape == Shape.ZShape)
			{
				v0r = 0; v1r = d.Material.R2; v2r = d.Material.R1; v3r = d.Material.R2;
			}
			else
			{
				v0r = d.Material.R1; v1r = 0; v2r = d.Material.R1 - d.Material.WT;
				if (v2r < 0) { v2r = 0; } v3r = 0;
			}

			// 依方向設定圓弧
			if (d.MaterialSet == zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft ||
				d.MaterialSet == zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown)
			{
				// Six-point outline: a rounded rectangle corner, the next corner, the end of one
				// offset edge, the crossing of two offset edges as the inner corner, the end of
				// the other offset edge and the last corner; points 2 and 6 carry no radius.
				pg.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[3], v0r, 2, 0)); //插入1
				pg.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[0], 3, 0)); //插入2
				pg.PDat.Add(new MaterialRectTypes.PosInfo(l.Pe, v1r, 3, 0)); //插入3
				zDLCAD.Cross.LineToLine(ref l, ref b, ref a);
				pg.PDat.Add(new MaterialRectTypes.PosInfo(a, v2r, 3, 0)); //插入4
				pg.PDat.Add(new MaterialRectTypes.PosInfo(b.Ps, v3r, 4, 0)); //插入5
				pg.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[2], 1, 0)); //插入6
			}
			else if (d.MaterialSet == zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft ||
				d.MaterialSet == zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp)
			{
				pg.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[2], v0r, 1, 0)); //插入1
				pg.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[3], 2, 0)); //插入2
				pg.PDat.Add(new MaterialRectTypes.PosInfo(b.Pe, v1r, 3, 0)); //插入3
				zDLCAD.Cross.LineToLine(ref r, ref b, ref a);
				pg.PDat.Add(new MaterialRectTypes.PosInfo(a, v2r, 3, 0)); //插入4
				pg.PDat.Add(new MaterialRectTypes.PosInfo(r.Ps, v3r, 4, 0)); //插入5
				pg.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[1], 4, 0)); //插入6
			}
			else if (d.MaterialSet == zLNSFDLiner.Enums.MaterialSet.VerticalDownRight ||
				d.MaterialSet == zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp)
			{
				pg.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[1], v0r, 4, 0)); //插入1
				pg.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[2], 1, 0)); //插入2
				pg.PDat.Add(new MaterialRectTypes.PosInfo(r.Pe, v1r, 1, 0)); //插入3
				zDLCAD.Cross.LineToLine(ref r, ref t, ref a);
				pg.PDat.Add(new MaterialRectTypes.PosInfo(a, v2r, 1, 0)); //插入4
				pg.PDat.Add(new MaterialRectTypes.PosInfo(t.Ps, v3r, 2, 0)); //插入5
				pg.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[0], 3, 0)); //插入6
			}
			else
			{
				// This fallback serves VerticalUpRight, HorizontalLeftDown and any other
				// MaterialSet value.
				pg.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[0], v0r, 3, 0)); //插入1
				pg.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[1], 4, 0)); //插入2
				pg.PDat.Add(new MaterialRectTypes.PosInfo(t.Pe, v1r, 1, 0)); //插入3
				zDLCAD.Cross.LineToLine(ref l, ref t, ref a);
				pg.PDat.Add(new MaterialRectTypes.PosInfo(a, v2r, 1, 0)); //插入4
				pg.PDat.Add(new MaterialRectTypes.PosInfo(l.Ps, v3r, 1, 0)); //插入5
				pg.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[3], 2, 0)); //插入6
			}
			NormalizeArcDirections(ref pg); //修正圓弧
			lout.Add(pg);
		}

		//基本矩形截面
		private static void BuildPlainRect(ref MaterialRectTypes.DataMatDraw d, ref List<MaterialRectTypes.PosGroup> lout, out double fT, out int fStdT)
		{
			fT = 0;
			// fT reports WH with StdW even when RectPos is null.
			fT = d.Material.WH; fStdT = d.Material.StdW;

			// 沒有RectPos數值則跳過
			if (d.RectPos == null) { return; }

			MaterialRectTypes.PosGroup pg = new MaterialRectTypes.PosGroup();
			// Corners are labeled 3, 4, 1, 2 as in BuildShapeCorners' outer outline, but with no
			// radius and no arc normalization.
			pg.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[0], 3, 0)); //插入1
			pg.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[1], 4, 0)); //插入2
			pg.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[2], 1, 0)); //插入3
			pg.PDat.Add(new MaterialRectTypes.PosInfo(d.RectPos[3], 2, 0)); //插入4
			lout.Add(pg); //參數匯入資料
		}
	}
}
