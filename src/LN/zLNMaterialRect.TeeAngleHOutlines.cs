/*
 * Turns the four corner points in draw.RectPos into outline point groups for a section with
 * flanges and a web, appends them to the caller's list and reports the governing thickness and its
 * standard. Each of the three methods starts the same way: take the larger of the material's FT
 * and WT, stop if there are no corners, and negate the offsets when CheckRectArea returns 1.
 * draw.MaterialSet picks which pair of opposite sides carries the flanges. The web faces come from
 * the midpoints of the other two sides, offset by half the web thickness, and are intersected with
 * the flange lines through zDLCAD.Cross. CollectRectPosEdges yields one twelve-point outline with
 * sloped inner flange faces, CollectRectPosGroupsRise yields three four-point rectangles, and
 * CollectRectPosGroupsWebCut yields one eight-point outline that keeps a single flange.
 */
using Geometry;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace LN
{
	public partial class zLNMaterialRect
	{
		/// <summary>
		/// Appends one closed group of twelve PosInfo points: the four corners plus two points for
		/// each flange-to-web corner. One is where a sloped inner flange face meets the flange end
		/// (radius R2) and one is where it meets a web face (radius R1). thickness and standard are
		/// set before the null check, so the caller gets them even when no group is added.
		/// </summary>
		private static void CollectRectPosEdges(ref zLNMaterialRect.MaterialRectTypes.DataMatDraw draw, ref List<zLNMaterialRect.MaterialRectTypes.PosGroup> groups, out double thickness, out int standard)
		{
			zDL_Point point = default(zDL_Point);
			zDL_Line edge;
			zDL_Line flangeA = default(zDL_Line);
			zDL_Line flangeB = default(zDL_Line);
			zDL_Line webA;
			zDL_Line webB;
			zLNMaterialRect.MaterialRectTypes.PosGroup posGroup = new zLNMaterialRect.MaterialRectTypes.PosGroup();
			// Slope given to each inner flange face; it is passed to zDLCAD.Rotate.Line with
			// alternating sign, so the faces on the two sides of each flange mirror each other.
			double angle = 8.0;
			double flange = draw.Material.FT;
			double web = draw.Material.WT;
			// thickness is the larger of FT and WT, and standard follows whichever wins; a tie
			// keeps the flange values. For example, FT 12 and WT 9 give 12 with StdF, while FT 8
			// and WT 10 give 10 with StdW.
			thickness = flange;
			standard = draw.Material.StdF;
			if (thickness < web)
			{
				thickness = web;
				standard = draw.Material.StdW;
			}
			// Without corners nothing is appended, but thickness and standard are already set.
			if (draw.RectPos == null)
			{
				return;
			}
			// When CheckRectArea returns 1, the thicknesses and the slope are negated, so every
			// offset and rotation lands on the other side of its base line.
			if (zLNMaterialRect.CheckRectArea(draw) == 1)
			{
				flange = -flange;
				web = -web;
				angle = -angle;
			}
			// Vertical sets put the flanges on sides 3-0 and 1-2; every other set, handled in the
			// else branch, puts them on sides 0-1 and 2-3.
			if (draw.MaterialSet == zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft || draw.MaterialSet == zLNSFDLiner.Enums.MaterialSet.VerticalDownRight || draw.MaterialSet == zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft || draw.MaterialSet == zLNSFDLiner.Enums.MaterialSet.VerticalUpRight)
			{
				// flangeA and flangeB are those two sides moved by the flange thickness, giving
				// the inner flange lines before any slope is applied.
				zDLCAD.Offset.Line(flange, ref draw.RectPos[3], ref draw.RectPos[0], ref flangeA);
				zDLCAD.Offset.Line(flange, ref draw.RectPos[1], ref draw.RectPos[2], ref flangeB);
				// webA runs from the midpoint of side 1-2 to that of side 3-0, and webB runs the
				// reverse way, so offsetting both by the same half web thickness places them on
				// opposite sides of the centre line as the two web faces.
				webA = new zDL_Line();
				zDLCAD.MidPos.Line(ref draw.RectPos[1], ref draw.RectPos[2], ref webA.Ps);
				zDLCAD.MidPos.Line(ref draw.RectPos[3], ref draw.RectPos[0], ref webA.Pe);
				zDLCAD.Offset.Line(web * 0.5, ref webA.Ps, ref webA.Pe, ref webA);
				webB = new zDL_Line();
				zDLCAD.MidPos.Line(ref draw.RectPos[3], ref draw.RectPos[0], ref webB.Ps);
				zDLCAD.MidPos.Line(ref draw.RectPos[1], ref draw.RectPos[2], ref webB.Pe);
				zDLCAD.Offset.Line(web * 0.5, ref webB.Ps, ref webB.Pe, ref webB);
				// The points follow the outline in PDat order starting at corner 0, so moving an
				// Add call changes the shape.
				posGroup.PDat.Add(new zLNMaterialRect.MaterialRectTypes.PosInfo(draw.RectPos[0], 3, 20));
				// Taper on flange A beside webA: copy the flange line, pivot it about the midpoint
				// between its end and its crossing with webA, then cut it with the flange end line
				// and with webA.
				edge = new zDL_Line(ref flangeA.Ps, ref flangeA.Pe);
				zDLCAD.Cross.LineToLine(ref flangeA, ref webA, ref point);
				zDLCAD.MidPos.Line(ref edge.Pe, ref point, ref point);
				// Because the pivot is a point of the nominal inner line, the sloped face crosses
				// the nominal face there, and the mean flange thickness over that stretch stays at
				// FT.
				zDLCAD.Rotate.Line(ref point, -angle, ref edge);
				// Tip of the sloped face, where it meets the flange end line from corner 0 to
				// flangeA.Pe; it carries radius R2.
				zDLCAD.Cross.LineToLine(ref edge.Ps, ref edge.Pe, ref draw.RectPos[0], ref flangeA.Pe, ref point);
				posGroup.PDat.Add(new zLNMaterialRect.MaterialRectTypes.PosInfo(point, draw.Material.R2, 3, 21));
				// Root of the sloped face on webA, carrying radius R1.
				zDLCAD.Cross.LineToLine(ref edge, ref webA, ref point);
				posGroup.PDat.Add(new zLNMaterialRect.MaterialRectTypes.PosInfo(point, draw.Material.R1, 3, 0));
				// Same construction for flange B beside webA, but pivoting toward the flange start
				// and rotating by +angle. The root is added before the tip so the outline keeps
				// going in one direction.
				edge = new zDL_Line(ref flangeB.Ps, ref flangeB.Pe);
				zDLCAD.Cross.LineToLine(ref flangeB, ref webA, ref point);
				zDLCAD.MidPos.Line(ref edge.Ps, ref point, ref point);
				zDLCAD.Rotate.Line(ref point, angle, ref edge);
				zDLCAD.Cross.LineToLine(ref edge, ref webA, ref point);
				posGroup.PDat.Add(new zLNMaterialRect.MaterialRectTypes.PosInfo(point, draw.Material.R1, 3, 41));
				zDLCAD.Cross.LineToLine(ref edge.Ps, ref edge.Pe, ref flangeB.Ps, ref draw.RectPos[1], ref point);
				posGroup.PDat.Add(new zLNMaterialRect.MaterialRectTypes.PosInfo(point, draw.Material.R2, 3, 40));
				// Corners 1 and 2 close the end of flange B before the outline comes back along
				// webB.
				posGroup.PDat.Add(new zLNMaterialRect.MaterialRectTypes.PosInfo(draw.RectPos[1], 4, 0));
				posGroup.PDat.Add(new zLNMaterialRect.MaterialRectTypes.PosInfo(draw.RectPos[2], 1, 40));
				// The webB side repeats the two constructions above with flange B first and flange
				// A second, so all four inner faces get the same slope.
				edge = new zDL_Line(ref flangeB.Ps, ref flangeB.Pe);
				zDLCAD.Cross.LineToLine(ref flangeB, ref webB, ref point);
				zDLCAD.MidPos.Line(ref edge.Pe, ref point, ref point);
				zDLCAD.Rotate.Line(ref point, -angle, ref edge);
				zDLCAD.Cross.LineToLine(ref edge.Ps, ref edge.Pe, ref draw.RectPos[2], ref flangeB.Pe, ref point);
				posGroup.PDat.Add(new zLNMaterialRect.MaterialRectTypes.PosInfo(point, draw.Material.R2, 1, 41));
				zDLCAD.Cross.LineToLine(ref edge, ref webB, ref point);
				posGroup.PDat.Add(new zLNMaterialRect.MaterialRectTypes.PosInfo(point, draw.Material.R1, 1, 0));
				edge = new zDL_Line(ref flangeA.Ps, ref flangeA.Pe);
				zDLCAD.Cross.LineToLine(ref flangeA, ref webB, ref point);
				zDLCAD.MidPos.Line(ref edge.Ps, ref point, ref point);
				zDLCAD.Rotate.Line(ref point, angle, ref edge);
				zDLCAD.Cross.LineToLine(ref edge, ref webB, ref point);
				posGroup.PDat.Add(new zLNMaterialRect.MaterialRectTypes.PosInfo(point, draw.Material.R1, 1, 21));
				zDLCAD.Cross.LineToLine(ref edge.Ps, ref edge.Pe, ref flangeA.Ps, ref draw.RectPos[3], ref point);
				posGroup.PDat.Add(new zLNMaterialRect.MaterialRectTypes.PosInfo(point, draw.Material.R2, 1, 20));
				// Corner 3 is the last point; the outline closes back to corner 0.
				posGroup.PDat.Add(new zLNMaterialRect.MaterialRectTypes.PosInfo(draw.RectPos[3], 2, 0));
			}
			else
			{
				// Non-vertical sets: the flanges lie on sides 0-1 and 2-3, the web runs between
				// the midpoints of sides 2-3 and 0-1, and the outline starts at corner 1. The
				// steps otherwise mirror the vertical branch.
				zDLCAD.Offset.Line(flange, ref draw.RectPos[0], ref draw.RectPos[1], ref flangeA);
				zDLCAD.Offset.Line(flange, ref draw.RectPos[2], ref draw.RectPos[3], ref flangeB);
				webA = new zDL_Line();
				zDLCAD.MidPos.Line(ref draw.RectPos[2], ref draw.RectPos[3], ref webA.Ps);
				zDLCAD.MidPos.Line(ref draw.RectPos[0], ref draw.RectPos[1], ref webA.Pe);
				zDLCAD.Offset.Line(web * 0.5, ref webA.Ps, ref webA.Pe, ref webA);
				webB = new zDL_Line();
				zDLCAD.MidPos.Line(ref draw.RectPos[0], ref draw.RectPos[1], ref webB.Ps);
				zDLCAD.MidPos.Line(ref draw.RectPos[2], ref draw.RectPos[3], ref webB.Pe);
				zDLCAD.Offset.Line(web * 0.5, ref webB.Ps, ref webB.Pe, ref webB);
				// Tags 30/31 and 10/11 take the positions that 20/21 and 40/41 have in the
				// vertical branch.
				posGroup.PDat.Add(new zLNMaterialRect.MaterialRectTypes.PosInfo(draw.RectPos[1], 4, 30));
				edge = new zDL_Line(ref flangeA.Ps, ref flangeA.Pe);
				zDLCAD.Cross.LineToLine(ref edge, ref webA, ref point);
				zDLCAD.MidPos.Line(ref edge.Pe, ref point, ref point);
				zDLCAD.Rotate.Line(ref point, -angle, ref edge);
				zDLCAD.Cross.LineToLine(ref edge.Ps, ref edge.Pe, ref draw.RectPos[1], ref flangeA.Pe, ref point);
				posGroup.PDat.Add(new zLNMaterialRect.MaterialRectTypes.PosInfo(point, draw.Material.R2, 4, 31));
				zDLCAD.Cross.LineToLine(ref edge, ref webA, ref point);
				posGroup.PDat.Add(new zLNMaterialRect.MaterialRectTypes.PosInfo(point, draw.Material.R1, 4, 0));
				edge = new zDL_Line(ref flangeB.Ps, ref flangeB.Pe);
				zDLCAD.Cross.LineToLine(ref edge, ref webA, ref point);
				zDLCAD.MidPos.Line(ref flangeB.Ps, ref point, ref point);
				zDLCAD.Rotate.Line(ref point, angle, ref edge);
				zDLCAD.Cross.LineToLine(ref edge, ref webA, ref point);
				posGroup.PDat.Add(new zLNMaterialRect.MaterialRectTypes.PosInfo(point, draw.Material.R1, 4, 11));
				zDLCAD.Cross.LineToLine(ref edge.Ps, ref edge.Pe, ref flangeB.Ps, ref draw.RectPos[2], ref point);
				posGroup.PDat.Add(new zLNMaterialRect.MaterialRectTypes.PosInfo(point, draw.Material.R2, 4, 10));
				posGroup.PDat.Add(new zLNMaterialRect.MaterialRectTypes.PosInfo(draw.RectPos[2], 1, 0));
				posGroup.PDat.Add(new zLNMaterialRect.MaterialRectTypes.PosInfo(draw.RectPos[3], 2, 10));
				edge = new zDL_Line(ref flangeB.Ps, ref flangeB.Pe);
				zDLCAD.Cross.LineToLine(ref edge, ref webB, ref point);
				zDLCAD.MidPos.Line(ref flangeB.Pe, ref point, ref point);
				zDLCAD.Rotate.Line(ref point, -angle, ref edge);
				zDLCAD.Cross.LineToLine(ref edge.Ps, ref edge.Pe, ref flangeB.Pe, ref draw.RectPos[3], ref point);
				posGroup.PDat.Add(new zLNMaterialRect.MaterialRectTypes.PosInfo(point, draw.Material.R2, 2, 11));
				zDLCAD.Cross.LineToLine(ref edge, ref webB, ref point);
				posGroup.PDat.Add(new zLNMaterialRect.MaterialRectTypes.PosInfo(point, draw.Material.R1, 2, 0));
				edge = new zDL_Line(ref flangeA.Ps, ref flangeA.Pe);
				zDLCAD.Cross.LineToLine(ref edge, ref webB, ref point);
				zDLCAD.MidPos.Line(ref flangeA.Ps, ref point, ref point);
				zDLCAD.Rotate.Line(ref point, angle, ref edge);
				zDLCAD.Cross.LineToLine(ref edge, ref webB, ref point);
				posGroup.PDat.Add(new zLNMaterialRect.MaterialRectTypes.PosInfo(point, draw.Material.R1, 2, 31));
				zDLCAD.Cross.LineToLine(ref edge.Ps, ref edge.Pe, ref draw.RectPos[0], ref flangeA.Ps, ref point);
				posGroup.PDat.Add(new zLNMaterialRect.MaterialRectTypes.PosInfo(point, draw.Material.R2, 2, 30));
				posGroup.PDat.Add(new zLNMaterialRect.MaterialRectTypes.PosInfo(draw.RectPos[0], 3, 0));
			}
			// Runs only once every point and radius is in place, and before the group is added to
			// the list.
			zLNMaterialRect.NormalizeArcDirections(ref posGroup);
			groups.Add(posGroup);
		}

		/// <summary>
		/// Builds three separate four-point groups with no radii and no taper, in the order flange
		/// A, web, flange B. SB_Rise moves the web end points away from the side midpoints.
		/// </summary>
		private static void CollectRectPosGroupsRise(ref zLNMaterialRect.MaterialRectTypes.DataMatDraw draw, ref List<zLNMaterialRect.MaterialRectTypes.PosGroup> groups, out double thickness, out int standard)
		{
			zDL_Line flangeA = default(zDL_Line);
			zDL_Line flangeB = default(zDL_Line);
			zDL_Line webA;
			zDL_Line webB;
			zLNMaterialRect.MaterialRectTypes.PosGroup item;
			double flange = draw.Material.FT;
			double web = draw.Material.WT;
			// rise is negated along with the thicknesses, so it follows the same side flip as the
			// offsets.
			double rise = draw.SB_Rise;
			thickness = flange;
			standard = draw.Material.StdF;
			if (thickness < web)
			{
				thickness = web;
				standard = draw.Material.StdW;
			}
			if (draw.RectPos == null)
			{
				return;
			}
			if (zLNMaterialRect.CheckRectArea(draw) == 1)
			{
				flange = -flange;
				web = -web;
				rise = -rise;
			}
			zDL_Point point = default(zDL_Point);
			if (draw.MaterialSet == zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft || draw.MaterialSet == zLNSFDLiner.Enums.MaterialSet.VerticalDownRight || draw.MaterialSet == zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft || draw.MaterialSet == zLNSFDLiner.Enums.MaterialSet.VerticalUpRight)
			{
				zDLCAD.Offset.Line(flange, ref draw.RectPos[3], ref draw.RectPos[0], ref flangeA);
				zDLCAD.Offset.Line(flange, ref draw.RectPos[1], ref draw.RectPos[2], ref flangeB);
				webA = new zDL_Line();
				zDLCAD.MidPos.Line(ref draw.RectPos[1], ref draw.RectPos[2], ref webA.Ps);
				zDLCAD.MidPos.Line(ref draw.RectPos[3], ref draw.RectPos[0], ref webA.Pe);
				// With a non-zero rise, both web end points are moved by rise, each relative to
				// the side it lies on; a zero rise leaves them at the midpoints.
				if (rise != 0.0)
				{
					zDLCAD.Move.PointOnLineV(rise, ref draw.RectPos[1], ref draw.RectPos[2], ref webA.Ps, ref webA.Ps);
					zDLCAD.Move.PointOnLineV(rise, ref draw.RectPos[3], ref draw.RectPos[0], ref webA.Pe, ref webA.Pe);
				}
				zDLCAD.Offset.Line(web * 0.5, ref webA.Ps, ref webA.Pe, ref webA);
				webB = new zDL_Line();
				zDLCAD.MidPos.Line(ref draw.RectPos[3], ref draw.RectPos[0], ref webB.Ps);
				zDLCAD.MidPos.Line(ref draw.RectPos[1], ref draw.RectPos[2], ref webB.Pe);
				if (rise != 0.0)
				{
					zDLCAD.Move.PointOnLineV(rise, ref draw.RectPos[3], ref draw.RectPos[0], ref webB.Ps, ref webB.Ps);
					zDLCAD.Move.PointOnLineV(rise, ref draw.RectPos[1], ref draw.RectPos[2], ref webB.Pe, ref webB.Pe);
				}
				zDLCAD.Offset.Line(web * 0.5, ref webB.Ps, ref webB.Pe, ref webB);
				// First group: the flange A plate, from corner 0 to both ends of flangeA's inner
				// line and back to corner 3.
				item = new zLNMaterialRect.MaterialRectTypes.PosGroup();
				item.PDat.Add(new zLNMaterialRect.MaterialRectTypes.PosInfo(draw.RectPos[0], 3, 20));
				item.PDat.Add(new zLNMaterialRect.MaterialRectTypes.PosInfo(flangeA.Pe, 3, 21));
				item.PDat.Add(new zLNMaterialRect.MaterialRectTypes.PosInfo(flangeA.Ps, 1, 20));
				item.PDat.Add(new zLNMaterialRect.MaterialRectTypes.PosInfo(draw.RectPos[3], 2, 0));
				groups.Add(item);
				// Second group: the web plate, bounded by the four crossings of the two flange
				// inner lines with the two web faces.
				item = new zLNMaterialRect.MaterialRectTypes.PosGroup();
				zDLCAD.Cross.LineToLine(ref flangeA, ref webA, ref point);
				item.PDat.Add(new zLNMaterialRect.MaterialRectTypes.PosInfo(point, 3, 0));
				zDLCAD.Cross.LineToLine(ref flangeB, ref webA, ref point);
				item.PDat.Add(new zLNMaterialRect.MaterialRectTypes.PosInfo(point, 4, 0));
				zDLCAD.Cross.LineToLine(ref flangeB, ref webB, ref point);
				item.PDat.Add(new zLNMaterialRect.MaterialRectTypes.PosInfo(point, 1, 0));
				zDLCAD.Cross.LineToLine(ref flangeA, ref webB, ref point);
				item.PDat.Add(new zLNMaterialRect.MaterialRectTypes.PosInfo(point, 2, 0));
				groups.Add(item);
				// Third group: the flange B plate between its inner line and corners 1 and 2.
				item = new zLNMaterialRect.MaterialRectTypes.PosGroup();
				item.PDat.Add(new zLNMaterialRect.MaterialRectTypes.PosInfo(flangeB.Ps, 3, 40));
				item.PDat.Add(new zLNMaterialRect.MaterialRectTypes.PosInfo(draw.RectPos[1], 4, 0));
				item.PDat.Add(new zLNMaterialRect.MaterialRectTypes.PosInfo(draw.RectPos[2], 1, 40));
				item.PDat.Add(new zLNMaterialRect.MaterialRectTypes.PosInfo(flangeB.Pe, 1, 41));
				groups.Add(item);
				// This return stops the vertical branch from running the code below, which handles
				// every other set.
				return;
			}
			// Non-vertical sets: the same three groups, with the flanges on sides 0-1 and 2-3 and
			// the first group starting from corner 1.
			zDLCAD.Offset.Line(flange, ref draw.RectPos[0], ref draw.RectPos[1], ref flangeA);
			zDLCAD.Offset.Line(flange, ref draw.RectPos[2], ref draw.RectPos[3], ref flangeB);
			webA = new zDL_Line();
			zDLCAD.MidPos.Line(ref draw.RectPos[2], ref draw.RectPos[3], ref webA.Ps);
			zDLCAD.MidPos.Line(ref draw.RectPos[0], ref draw.RectPos[1], ref webA.Pe);
			if (rise != 0.0)
			{
				zDLCAD.Move.PointOnLineV(rise, ref draw.RectPos[2], ref draw.RectPos[3], ref webA.Ps, ref webA.Ps);
				zDLCAD.Move.PointOnLineV(rise, ref draw.RectPos[0], ref draw.RectPos[1], ref webA.Pe, ref webA.Pe);
			}
			zDLCAD.Offset.Line(web * 0.5, ref webA.Ps, ref webA.Pe, ref webA);
			webB = new zDL_Line();
			zDLCAD.MidPos.Line(ref draw.RectPos[0], ref draw.RectPos[1], ref webB.Ps);
			zDLCAD.MidPos.Line(ref draw.RectPos[2], ref draw.RectPos[3], ref webB.Pe);
			if (rise != 0.0)
			{
				zDLCAD.Move.PointOnLineV(rise, ref draw.RectPos[0], ref draw.RectPos[1], ref webB.Ps, ref webB.Ps);
				zDLCAD.Move.PointOnLineV(rise, ref draw.RectPos[2], ref draw.RectPos[3], ref webB.Pe, ref webB.Pe);
			}
			zDLCAD.Offset.Line(web * 0.5, ref webB.Ps, ref webB.Pe, ref webB);
			item = new zLNMaterialRect.MaterialRectTypes.PosGroup();
			item.PDat.Add(new zLNMaterialRect.MaterialRectTypes.PosInfo(draw.RectPos[1], 4, 30));
			item.PDat.Add(new zLNMaterialRect.MaterialRectTypes.PosInfo(flangeA.Pe, 4, 31));
			item.PDat.Add(new zLNMaterialRect.MaterialRectTypes.PosInfo(flangeA.Ps, 2, 30));
			item.PDat.Add(new zLNMaterialRect.MaterialRectTypes.PosInfo(draw.RectPos[0], 3, 0));
			groups.Add(item);
			item = new zLNMaterialRect.MaterialRectTypes.PosGroup();
			zDL_Point crossPoint = default(zDL_Point);
			zDLCAD.Cross.LineToLine(ref flangeA, ref webA, ref crossPoint);
			item.PDat.Add(new zLNMaterialRect.MaterialRectTypes.PosInfo(crossPoint, 4, 0));
			zDLCAD.Cross.LineToLine(ref flangeB, ref webA, ref crossPoint);
			item.PDat.Add(new zLNMaterialRect.MaterialRectTypes.PosInfo(crossPoint, 1, 0));
			zDLCAD.Cross.LineToLine(ref flangeB, ref webB, ref crossPoint);
			item.PDat.Add(new zLNMaterialRect.MaterialRectTypes.PosInfo(crossPoint, 2, 0));
			zDLCAD.Cross.LineToLine(ref flangeA, ref webB, ref crossPoint);
			item.PDat.Add(new zLNMaterialRect.MaterialRectTypes.PosInfo(crossPoint, 3, 0));
			groups.Add(item);
			item = new zLNMaterialRect.MaterialRectTypes.PosGroup();
			item.PDat.Add(new zLNMaterialRect.MaterialRectTypes.PosInfo(flangeB.Ps, 4, 10));
			item.PDat.Add(new zLNMaterialRect.MaterialRectTypes.PosInfo(draw.RectPos[2], 1, 0));
			item.PDat.Add(new zLNMaterialRect.MaterialRectTypes.PosInfo(draw.RectPos[3], 2, 10));
			item.PDat.Add(new zLNMaterialRect.MaterialRectTypes.PosInfo(flangeB.Pe, 2, 11));
			groups.Add(item);
		}

		/// <summary>
		/// Builds one eight-point outline that keeps a single flange and the web reaching to the
		/// opposite side. It has R1 radii at both web roots and no flange taper.
		/// </summary>
		private static void CollectRectPosGroupsWebCut(ref zLNMaterialRect.MaterialRectTypes.DataMatDraw draw, ref List<zLNMaterialRect.MaterialRectTypes.PosGroup> groups, out double thickness, out int standard)
		{
			zDL_Point point = default(zDL_Point);
			zDL_Line flangeLine = default(zDL_Line);
			zDL_Line webA;
			zDL_Line webB;
			zLNMaterialRect.MaterialRectTypes.PosGroup posGroup = new zLNMaterialRect.MaterialRectTypes.PosGroup();
			double flange = draw.Material.FT;
			double web = draw.Material.WT;
			double rise = draw.SB_Rise;
			thickness = flange;
			standard = draw.Material.StdF;
			if (thickness < web)
			{
				thickness = web;
				standard = draw.Material.StdW;
			}
			if (draw.RectPos == null)
			{
				return;
			}
			if (zLNMaterialRect.CheckRectArea(draw) == 1)
			{
				flange = -flange;
				web = -web;
				rise = -rise;
			}
			// Works on a copy, so the index rotation below leaves draw.RectPos unchanged.
			zDL_Point[] points = new zDL_Point[draw.RectPos.Length];
			draw.RectPos.CopyTo(points, 0);
			// The side and tag values default to the vertical layout. The horizontal case
			// overwrites them, so one construction serves both.
			byte side1 = 1;
			byte side2 = 2;
			byte side3 = 3;
			byte side4 = 4;
			byte tagA = 20;
			byte tagAArc = 21;
			byte tagB = 40;
			byte tagBArc = 41;
			// For horizontal sets, the corners rotate one place, so points[i] is RectPos[i+1] and
			// points[3] is RectPos[0]. Every side number also rises by one, with 4 wrapping to 1,
			// so the same index pattern lands on the neighbouring sides of the real rectangle.
			if (draw.MaterialSet == zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown || draw.MaterialSet == zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp || draw.MaterialSet == zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown || draw.MaterialSet == zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp)
			{
				zDL_Point first = points[0];
				points[0] = points[1];
				points[1] = points[2];
				points[2] = points[3];
				points[3] = first;
				side1 = 2;
				side2 = 3;
				side3 = 4;
				side4 = 1;
				tagA = 30;
				tagAArc = 31;
				tagB = 10;
				tagBArc = 11;
			}
			// These four sets keep the flange on side 1-2 of the rotated points; all others keep
			// it on side 3-0.
			if (draw.MaterialSet == zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft || draw.MaterialSet == zLNSFDLiner.Enums.MaterialSet.VerticalDownRight || draw.MaterialSet == zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown || draw.MaterialSet == zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp)
			{
				// Only one flange line is built; the opposite side gets no flange.
				zDLCAD.Offset.Line(flange, ref points[1], ref points[2], ref flangeLine);
				webA = new zDL_Line();
				zDLCAD.MidPos.Line(ref points[1], ref points[2], ref webA.Ps);
				zDLCAD.MidPos.Line(ref points[3], ref points[0], ref webA.Pe);
				// rise moves only the web ends on the flange side; the far ends stay at the
				// midpoint of side 3-0.
				if (rise != 0.0)
				{
					zDLCAD.Move.PointOnLineV(rise, ref points[1], ref points[2], ref webA.Ps, ref webA.Ps);
				}
				zDLCAD.Offset.Line(web * 0.5, ref webA.Ps, ref webA.Pe, ref webA);
				webB = new zDL_Line();
				zDLCAD.MidPos.Line(ref points[3], ref points[0], ref webB.Ps);
				zDLCAD.MidPos.Line(ref points[1], ref points[2], ref webB.Pe);
				if (rise != 0.0)
				{
					zDLCAD.Move.PointOnLineV(rise, ref points[1], ref points[2], ref webB.Pe, ref webB.Pe);
				}
				zDLCAD.Offset.Line(web * 0.5, ref webB.Ps, ref webB.Pe, ref webB);
				// Outline order: corner points[2], flange end, first web root, the two far web
				// points, second web root, flange start, corner points[1].
				posGroup.PDat.Add(new zLNMaterialRect.MaterialRectTypes.PosInfo(points[2], side1, tagB));
				posGroup.PDat.Add(new zLNMaterialRect.MaterialRectTypes.PosInfo(flangeLine.Pe, side1, tagBArc));
				zDLCAD.Cross.LineToLine(ref flangeLine, ref webB, ref point);
				posGroup.PDat.Add(new zLNMaterialRect.MaterialRectTypes.PosInfo(point, draw.Material.R1, side1, 0));
				// Unless CTWebCut is 1, the far web points are where the two web faces cross the
				// far side line points[3]-points[0]. When it is 1, the offset web lines' own end
				// points are used instead.
				if (draw.CTWebCut != 1)
				{
					zDLCAD.Cross.LineToLine(ref points[3], ref points[0], ref webB.Ps, ref webB.Pe, ref point);
					posGroup.PDat.Add(new zLNMaterialRect.MaterialRectTypes.PosInfo(point, side2, 0));
					zDLCAD.Cross.LineToLine(ref points[3], ref points[0], ref webA.Ps, ref webA.Pe, ref point);
					posGroup.PDat.Add(new zLNMaterialRect.MaterialRectTypes.PosInfo(point, side3, 0));
				}
				else
				{
					posGroup.PDat.Add(new zLNMaterialRect.MaterialRectTypes.PosInfo(webB.Ps, side2, 0));
					posGroup.PDat.Add(new zLNMaterialRect.MaterialRectTypes.PosInfo(webA.Pe, side3, 0));
				}
				zDLCAD.Cross.LineToLine(ref flangeLine, ref webA, ref point);
				// Second web root with radius R1, tagged tagBArc like the flange end point added
				// earlier.
				posGroup.PDat.Add(new zLNMaterialRect.MaterialRectTypes.PosInfo(point, draw.Material.R1, side3, tagBArc));
				posGroup.PDat.Add(new zLNMaterialRect.MaterialRectTypes.PosInfo(flangeLine.Ps, side3, tagB));
				posGroup.PDat.Add(new zLNMaterialRect.MaterialRectTypes.PosInfo(points[1], side4, 0));
			}
			else
			{
				// Mirror case: flange on side 3-0, web cut at side 1-2, with rise applied only to
				// the web ends on side 3-0.
				zDLCAD.Offset.Line(flange, ref points[3], ref points[0], ref flangeLine);
				webA = new zDL_Line();
				zDLCAD.MidPos.Line(ref points[1], ref points[2], ref webA.Ps);
				zDLCAD.MidPos.Line(ref points[3], ref points[0], ref webA.Pe);
				if (rise != 0.0)
				{
					zDLCAD.Move.PointOnLineV(rise, ref points[3], ref points[0], ref webA.Pe, ref webA.Pe);
				}
				zDLCAD.Offset.Line(web * 0.5, ref webA.Ps, ref webA.Pe, ref webA);
				webB = new zDL_Line();
				zDLCAD.MidPos.Line(ref points[3], ref points[0], ref webB.Ps);
				zDLCAD.MidPos.Line(ref points[1], ref points[2], ref webB.Pe);
				if (rise != 0.0)
				{
					zDLCAD.Move.PointOnLineV(rise, ref points[3], ref points[0], ref webB.Ps, ref webB.Ps);
				}
				zDLCAD.Offset.Line(web * 0.5, ref webB.Ps, ref webB.Pe, ref webB);
				posGroup.PDat.Add(new zLNMaterialRect.MaterialRectTypes.PosInfo(points[0], side3, tagA));
				posGroup.PDat.Add(new zLNMaterialRect.MaterialRectTypes.PosInfo(flangeLine.Pe, side3, tagAArc));
				zDLCAD.Cross.LineToLine(ref flangeLine, ref webA, ref point);
				posGroup.PDat.Add(new zLNMaterialRect.MaterialRectTypes.PosInfo(point, draw.Material.R1, side3, 0));
				if (draw.CTWebCut != 1)
				{
					zDLCAD.Cross.LineToLine(ref points[1], ref points[2], ref webA.Ps, ref webA.Pe, ref point);
					posGroup.PDat.Add(new zLNMaterialRect.MaterialRectTypes.PosInfo(point, side4, 0));
					zDLCAD.Cross.LineToLine(ref points[1], ref points[2], ref webB.Ps, ref webB.Pe, ref point);
					posGroup.PDat.Add(new zLNMaterialRect.MaterialRectTypes.PosInfo(point, side1, 0));
				}
				else
				{
					posGroup.PDat.Add(new zLNMaterialRect.MaterialRectTypes.PosInfo(webA.Ps, side4, 0));
					posGroup.PDat.Add(new zLNMaterialRect.MaterialRectTypes.PosInfo(webB.Pe, side1, 0));
				}
				zDLCAD.Cross.LineToLine(ref flangeLine, ref webB, ref point);
				posGroup.PDat.Add(new zLNMaterialRect.MaterialRectTypes.PosInfo(point, draw.Material.R1, side1, tagAArc));
				posGroup.PDat.Add(new zLNMaterialRect.MaterialRectTypes.PosInfo(flangeLine.Ps, side1, tagA));
				posGroup.PDat.Add(new zLNMaterialRect.MaterialRectTypes.PosInfo(points[3], side2, 0));
			}
			// Same finishing step as CollectRectPosEdges: normalize the arc directions, then
			// append the single group.
			zLNMaterialRect.NormalizeArcDirections(ref posGroup);
			groups.Add(posGroup);
		}
	}
}
