/*
 * Draws the edge faces of steel members and side-part data into a SteelFrame.DrawingDocument,
 * keeping the ID returned by each Real.Add in the caller's output lists. The three edge routines
 * (offset, flat, blind) follow one pattern: take the left and right member lines, reverse them and
 * robjData.outMatLine when LR is 1, build face lines from the material sizes, add the entities,
 * set outEndLine, then reverse outMatLine back. AddMaterialLines and AddEdgePolyline draw the
 * strips for the blind edge, while AddArcData and AddMatLines push prepared side arcs and lines
 * into the left and right ID lists. GetMatDrawSideParts sends a side part to the arc or
 * straight-line side drawer. GetPartRange, with HasParallelFrames, narrows which parts a face
 * shows, and ResolveSideFlag, MirrorSideCode and TrimLineToBoundary are small face and clipping
 * helpers.
 */
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;

namespace LN
{
public partial class zLNDrawMaterial
{


	
	/// <summary>
	/// Draws an offset edge. Lines are reoriented, rebuilt about the mid line on faces 2 and 4, and
	/// passed to DrawWeldEdge, then an inner rectangle, the front lines, the end line and the outer
	/// material lines are added. outMatLine is reversed in place for LR 1 and restored at the end,
	/// so the callees see it reversed but the caller gets it back in its first direction.
	/// </summary>
	private static void DrawEdgeOffset(ref DrawTypes.MatDrawEdge robjData, ref SteelFrame.DrawingDocument robjF6x)
	{

		//部材の線を求める
		Geometry.zDL_Line MatLeft = new Geometry.zDL_Line(ref robjData.LineL);
		Geometry.zDL_Line MatRight = new Geometry.zDL_Line(ref robjData.LineR);

		int i;
		// For LR 1 every start and end point is exchanged so all later steps work from the same
		// end. outMatLine belongs to robjData, so DrawWeldEdge and DrawEdgeMaterial see the change
		// until the matching swap below.
		if (robjData.LR == 1) {
			for (i = 0; i <= robjData.outMatLine.Count - 1; i++) {
				Geometry.zDL_Point.Swap(ref robjData.outMatLine[i].Ps, ref robjData.outMatLine[i].Pe);
			}
			Geometry.zDL_Point.Swap(ref MatLeft.Ps, ref MatLeft.Pe);
			Geometry.zDL_Point.Swap(ref MatRight.Ps, ref MatRight.Pe);
		}

		//前面の線情報をコピーし向きを左右に合わせる
		Geometry.zDL_Line L = null;
		// L joins the start points of the first and last front segments. With no segments L stays
		// null and no front lines are drawn.
		if (robjData.outMatLine.Count != 0) {
			L = new Geometry.zDL_Line(ref robjData.outMatLine[0].Ps, ref robjData.outMatLine[robjData.outMatLine.Count - 1].Ps);
		}

		// The mid line joins the midpoint of the two start points to the midpoint of the two end
		// points. For example, left start (0,0) and right start (100,0) give a mid start of
		// (50,0).
		Geometry.zDL_Line MidLine = new Geometry.zDL_Line();
		Geometry.zDLCAD.MidPos.Line(ref MatLeft.Ps, ref MatRight.Ps, ref MidLine.Ps);
		Geometry.zDLCAD.MidPos.Line(ref MatLeft.Pe, ref MatRight.Pe, ref MidLine.Pe);

		switch (robjData.FaceNo) {
			case 2:
			case 4:
				Geometry.zDLCAD.Offset.Line(robjData.Parts.BzMatInfo.Material.FH * 0.5, ref MidLine.Ps, ref MidLine.Pe, ref MatLeft.Ps, ref MatLeft);
				Geometry.zDLCAD.Offset.Line(robjData.Parts.BzMatInfo.Material.FH * 0.5, ref MidLine.Ps, ref MidLine.Pe, ref MatRight.Ps, ref MatRight);
				break;
		}

        // MatLeft and MatRight pass by reference, so whatever DrawWeldEdge leaves in them is what
        // the inner lines, the end line and the outer lines below are built from.
        DrawWeldEdge(ref MatLeft, ref MatRight, ref robjData.Parts.Info_PL, ref robjData, ref robjF6x);

        //内側の線情報を作る
        Geometry.zDL_Line InLeft = new Geometry.zDL_Line();
		// Each inner corner lies WH/2 from the mid line point, measured toward the matching outer
		// line point. The four corners form the inner rectangle.
		Geometry.zDLCAD.Move.PointOnLineH(robjData.Parts.BzMatInfo.Material.WH * 0.5, ref MidLine.Ps, ref MatLeft.Ps, ref InLeft.Ps);
		Geometry.zDLCAD.Move.PointOnLineH(robjData.Parts.BzMatInfo.Material.WH * 0.5, ref MidLine.Pe, ref MatLeft.Pe, ref InLeft.Pe);
		Geometry.zDL_Line InRight = new Geometry.zDL_Line();
		Geometry.zDLCAD.Move.PointOnLineH(robjData.Parts.BzMatInfo.Material.WH * 0.5, ref MidLine.Ps, ref MatRight.Ps, ref InRight.Ps);
		Geometry.zDLCAD.Move.PointOnLineH(robjData.Parts.BzMatInfo.Material.WH * 0.5, ref MidLine.Pe, ref MatRight.Pe, ref InRight.Pe);

		// Five points close the polyline by repeating the first corner, and its ID goes to
		// outEdgeID.
		SteelFrame.DrawingDocument.DocumentTypes.FPolyline DrawInLine = new SteelFrame.DrawingDocument.DocumentTypes.FPolyline();
		DrawInLine.Pos.Add(InLeft.Ps);
		DrawInLine.Pos.Add(InRight.Ps);
		DrawInLine.Pos.Add(InRight.Pe);
		DrawInLine.Pos.Add(InLeft.Pe);
		DrawInLine.Pos.Add(InLeft.Ps);
		robjData.outEdgeID.Add(robjF6x.Real.Add(ref robjData.FHeader_Solid, ref DrawInLine));

		//前面を作る
		if (L != null) {
			// Math.Sign is 1 only for a positive weld length. In that case the front is split into
			// two pieces, each running from one end of L to where L crosses the inner line on that
			// side, and the part between the inner lines is not drawn. Zero and negative lengths
			// both take the single full front line.
			if (System.Math.Sign(robjData.Parts.Info_PL.WeldLength) == 1) {
				SteelFrame.DrawingDocument.DocumentTypes.FLine DrawFront1 = new SteelFrame.DrawingDocument.DocumentTypes.FLine();
				DrawFront1.Ps = L.Ps;
				Geometry.zDLCAD.Cross.LineToLine(ref InLeft, ref L, ref DrawFront1.Pe);
				robjData.outMatID.Add(robjF6x.Real.Add(ref robjData.FHeader_Solid, ref DrawFront1));

				SteelFrame.DrawingDocument.DocumentTypes.FLine DrawFront2 = new SteelFrame.DrawingDocument.DocumentTypes.FLine();
				DrawFront2.Ps = L.Pe;
				Geometry.zDLCAD.Cross.LineToLine(ref InRight, ref L, ref DrawFront2.Pe);
				robjData.outMatID.Add(robjF6x.Real.Add(ref robjData.FHeader_Solid, ref DrawFront2));
			} else {
				//始点側が溶接長さが負値
				SteelFrame.DrawingDocument.DocumentTypes.FLine DrawFront1 = new SteelFrame.DrawingDocument.DocumentTypes.FLine();
				DrawFront1.Ps = L.Ps;
				DrawFront1.Pe = L.Pe;
				robjData.outMatID.Add(robjF6x.Real.Add(ref robjData.FHeader_Solid, ref DrawFront1));
			}
		}

		//端部の線を作る
		robjData.outEndLine.Ps = MatLeft.Ps;
		// The end line is set after the reorientation, so for LR 1 it joins what were the original
		// end points of the two member lines.
		robjData.outEndLine.Pe = MatRight.Ps;

        //外側の線を作る
        DrawEdgeMaterial(ref MatLeft, ref MatRight, ref robjData, ref robjF6x);

        // DrawEdgeMaterial above ran on the reoriented lines. This swap returns outMatLine to the
        // caller in its first direction.
        if (robjData.LR == 1) {
			for (i = 0; i <= robjData.outMatLine.Count - 1; i++) {
				Geometry.zDL_Point.Swap(ref robjData.outMatLine[i].Ps, ref robjData.outMatLine[i].Pe);
			}
			Geometry.zDL_Point.Swap(ref MatLeft.Ps, ref MatLeft.Pe);
			Geometry.zDL_Point.Swap(ref MatRight.Ps, ref MatRight.Pe);
		}
	}


	
	/// <summary>
	/// Draws a flat edge: a full front line, then either a weld band and a chipping rectangle on
	/// faces 1 and 3, or a hatched rectangle on other faces. It then sets outEndLine and reverses
	/// outMatLine back for LR 1. It calls neither DrawWeldEdge nor DrawEdgeMaterial.
	/// </summary>
	private static void DrawEdgeFlat(ref DrawTypes.MatDrawEdge robjData, ref SteelFrame.DrawingDocument robjF6x)
	{

		//部材の線を求める
		Geometry.zDL_Line MatLeft = new Geometry.zDL_Line(ref robjData.LineL);
		Geometry.zDL_Line MatRight = new Geometry.zDL_Line(ref robjData.LineR);

		int i;
		// Same reorientation as DrawEdgeOffset. At the end only outMatLine is swapped back.
		if (robjData.LR == 1) {
			for (i = 0; i <= robjData.outMatLine.Count - 1; i++) {
				Geometry.zDL_Point.Swap(ref robjData.outMatLine[i].Ps, ref robjData.outMatLine[i].Pe);
			}
			Geometry.zDL_Point.Swap(ref MatLeft.Ps, ref MatLeft.Pe);
			Geometry.zDL_Point.Swap(ref MatRight.Ps, ref MatRight.Pe);
		}

		//前面の線を作る
		Geometry.zDL_Line L = null;
		SteelFrame.DrawingDocument.DocumentTypes.FLine DrawFront;
		// The front line runs straight from the first segment's start to the last segment's start,
		// and its ID goes to outMatID. An empty outMatLine gives no front line.
		if (robjData.outMatLine.Count != 0) {
			L = new Geometry.zDL_Line(ref robjData.outMatLine[0].Ps, ref robjData.outMatLine[robjData.outMatLine.Count - 1].Ps);
			DrawFront = new SteelFrame.DrawingDocument.DocumentTypes.FLine(ref L);
			robjData.outMatID.Add(robjF6x.Real.Add(ref robjData.FHeader_Solid, ref DrawFront));
		}

		switch (robjData.FaceNo) {
			case 1:
			case 3:

				//溶接線を作る
				Geometry.zDL_Line WeldLine = new Geometry.zDL_Line();
				// Each weld line end is placed FT along its member line, measured from the line's
				// end point toward its start point.
				Geometry.zDLCAD.Move.PointOnLineH(robjData.Parts.BzMatInfo.Material.FT, ref MatLeft.Pe, ref MatLeft.Ps, ref WeldLine.Ps);
				Geometry.zDLCAD.Move.PointOnLineH(robjData.Parts.BzMatInfo.Material.FT, ref MatRight.Pe, ref MatRight.Ps, ref WeldLine.Pe);

				// The weld band is closed back at MatLeft.Ps, so it spans from the start edge to
				// the weld line.
				SteelFrame.DrawingDocument.DocumentTypes.FPolyline DrawWeld = new SteelFrame.DrawingDocument.DocumentTypes.FPolyline();
				DrawWeld.Pos.Add(MatLeft.Ps);
				DrawWeld.Pos.Add(WeldLine.Ps);
				DrawWeld.Pos.Add(WeldLine.Pe);
				DrawWeld.Pos.Add(MatRight.Ps);
				DrawWeld.Pos.Add(MatLeft.Ps);
				robjData.outEdgeID.Add(robjF6x.Real.Add(ref robjData.FHeader_Solid, ref DrawWeld));

				//ハツリを作る
				Geometry.zDL_Point MidPos = default(Geometry.zDL_Point);
				// MidPos is the midpoint of the two end points, and the chipping rectangle is
				// centred on it with half of LengthFLG to each side. For example, LengthFLG 300
				// puts each outer corner 150 from MidPos. Each inner corner comes from
				// Cross.PointToLine, taken from the outer corner onto the weld line.
				Geometry.zDLCAD.MidPos.Line(ref MatLeft.Pe, ref MatRight.Pe, ref MidPos);

				Geometry.zDL_Line Line1 = new Geometry.zDL_Line();
				Geometry.zDLCAD.Move.PointOnLineH(robjData.Parts.Info_CT.LengthFLG * 0.5, ref MidPos, ref MatLeft.Pe, ref Line1.Pe);
				Geometry.zDLCAD.Cross.PointToLine(ref Line1.Pe, ref WeldLine.Ps, ref WeldLine.Pe, ref Line1.Ps);

				Geometry.zDL_Line Line2 = new Geometry.zDL_Line();
				Geometry.zDLCAD.Move.PointOnLineH(robjData.Parts.Info_CT.LengthFLG * 0.5, ref MidPos, ref MatRight.Pe, ref Line2.Pe);
				Geometry.zDLCAD.Cross.PointToLine(ref Line2.Pe, ref WeldLine.Ps, ref WeldLine.Pe, ref Line2.Ps);

				SteelFrame.DrawingDocument.DocumentTypes.FPolyline DrawHatu = new SteelFrame.DrawingDocument.DocumentTypes.FPolyline();
				DrawHatu.Pos.Add(Line1.Ps);
				DrawHatu.Pos.Add(Line1.Pe);
				DrawHatu.Pos.Add(Line2.Pe);
				DrawHatu.Pos.Add(Line2.Ps);
				DrawHatu.Pos.Add(Line1.Ps);
				robjData.outEdgeID.Add(robjF6x.Real.Add(ref robjData.FHeader_Solid, ref DrawHatu));

				break;
			// Other faces get a hatched rectangle from zLNMaterialRect, with corners in the order
			// left end, left start, right start, right end and the VerticalUpRight setting.
			default:

				//ハッチングを作る
				zLNMaterialRect.MaterialRectTypes.DataMatDraw objData = new zLNMaterialRect.MaterialRectTypes.DataMatDraw();
				objData.Material = new SteelFrame.BarModel.BarTypes.Material(ref robjData.Parts.BzMatInfo.Material);
				objData.RectPos[0] = MatLeft.Pe;
				objData.RectPos[1] = MatLeft.Ps;
				objData.RectPos[2] = MatRight.Ps;
				objData.RectPos[3] = MatRight.Pe;
				objData.MaterialSet = LN.zLNSFDLiner.Enums.MaterialSet.VerticalUpRight;
				objData.FHeader = robjData.FHeader_Solid;

				zLNMaterialRect.GetDataMatDraw(objData, ref robjF6x);

				SteelFrame.DrawingDocument.DocumentTypes.Group objGroup;
				// GetDataMatDraw reports group IDs. Each group found in the document is expanded
				// so its member IDs, not the group ID, go into outEdgeID, and a group that Get
				// cannot find is skipped.
				for (i = 0; i <= objData.outGroupID.Count - 1; i++) {
					if (robjF6x.Real.Get(SteelFrame.DrawingDocument.DocumentEnums.GetArgType.zSFCnt_0Based, objData.outGroupID[i], out objGroup)) {
						int k;
						for (k = 0; k <= objGroup.Data.Count - 1; k++) {
							robjData.outEdgeID.Add(objGroup.Data[k]);
						}
					}
				}

				break;
		}

		//端部の線を作る
		robjData.outEndLine.Ps = MatLeft.Ps;
		// As in DrawEdgeOffset, the end line joins the two start points after reorientation.
		robjData.outEndLine.Pe = MatRight.Ps;

		if (robjData.LR == 1) {
			for (i = 0; i <= robjData.outMatLine.Count - 1; i++) {
				Geometry.zDL_Point.Swap(ref robjData.outMatLine[i].Ps, ref robjData.outMatLine[i].Pe);
			}
		}
	}


	
	/// <summary>
	/// Draws a blind edge as one or two strips across the member. Shape 8 fills each strip through
	/// AddMaterialLines; other shapes outline each strip through AddEdgePolyline. Blind_In parts
	/// draw every strip with the dotted header.
	/// </summary>
	private static void DrawEdgeBlind(ref DrawTypes.MatDrawEdge robjData, ref SteelFrame.DrawingDocument robjF6x)
	{

		//部材の線を求める
		Geometry.zDL_Line MatLeft = new Geometry.zDL_Line(ref robjData.LineL);
		Geometry.zDL_Line MatRight = new Geometry.zDL_Line(ref robjData.LineR);

		int i;
		if (robjData.LR == 1) {
			for (i = 0; i <= robjData.outMatLine.Count - 1; i++) {
				Geometry.zDL_Point.Swap(ref robjData.outMatLine[i].Ps, ref robjData.outMatLine[i].Pe);
			}
			Geometry.zDL_Point.Swap(ref MatLeft.Ps, ref MatLeft.Pe);
			Geometry.zDL_Point.Swap(ref MatRight.Ps, ref MatRight.Pe);
		}

		//前面の線を作る
		Geometry.zDL_Line L = null;
		SteelFrame.DrawingDocument.DocumentTypes.FLine DrawFront;
		if (robjData.outMatLine.Count != 0) {
			L = new Geometry.zDL_Line(ref robjData.outMatLine[0].Ps, ref robjData.outMatLine[robjData.outMatLine.Count - 1].Ps);
			DrawFront = new SteelFrame.DrawingDocument.DocumentTypes.FLine(ref L);
			robjData.outMatID.Add(robjF6x.Real.Add(ref robjData.FHeader_Solid, ref DrawFront));
		}

		// objL is the header used for every strip drawn below.
		SteelFrame.DrawingDocument.DocumentTypes.FHeader objL = robjData.FHeader_Solid;
		if (robjData.Parts.Kind == LN.SteelMaster.Enums.Parts.Kind.Blind_In) {
			objL = robjData.FHeader_Dot;
		}

		// For shape 8, a single strip spanning both lines is drawn when BlindCt is 1 or the face
		// is 2 or 4. Otherwise two strips WH wide are drawn, one inward from each member line.
		if (robjData.Parts.BzMatInfo.Material.Shape == (SteelFrame.BarModel.BarEnums.Shape)8) {
			List<int> outArray = new List<int>();
			if (robjData.BlindCt == 1 | (robjData.BlindCt != 1 & (robjData.FaceNo == 2 | robjData.FaceNo == 4))) {
				AddMaterialLines(ref MatLeft, ref MatRight, robjData.FaceNo, LN.zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown, ref robjData.Parts.BzMatInfo.Material, ref objL, ref robjF6x, out outArray);
				robjData.outEdgeID.AddRange(outArray.ToArray());
			} else {
				// Line1 is placed WH from MatLeft toward MatRight at both ends, so the first strip
				// runs from the left line to Line1 with the HorizontalRightDown setting.
				Geometry.zDL_Line Line1 = new Geometry.zDL_Line();
				Geometry.zDLCAD.Move.PointOnLineH(robjData.Parts.BzMatInfo.Material.WH, ref MatLeft.Ps, ref MatRight.Ps, ref Line1.Ps);
				Geometry.zDLCAD.Move.PointOnLineH(robjData.Parts.BzMatInfo.Material.WH, ref MatLeft.Pe, ref MatRight.Pe, ref Line1.Pe);
				AddMaterialLines(ref MatLeft, ref Line1, robjData.FaceNo, LN.zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown, ref robjData.Parts.BzMatInfo.Material, ref objL, ref robjF6x, out outArray);
				robjData.outEdgeID.AddRange(outArray.ToArray());

				Geometry.zDLCAD.Move.PointOnLineH(robjData.Parts.BzMatInfo.Material.WH, ref MatRight.Ps, ref MatLeft.Ps, ref Line1.Ps);
				Geometry.zDLCAD.Move.PointOnLineH(robjData.Parts.BzMatInfo.Material.WH, ref MatRight.Pe, ref MatLeft.Pe, ref Line1.Pe);
				AddMaterialLines(ref Line1, ref MatRight, robjData.FaceNo, LN.zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp, ref robjData.Parts.BzMatInfo.Material, ref objL, ref robjF6x, out outArray);
				robjData.outEdgeID.AddRange(outArray.ToArray());
			}
		} else {
			List<int> outArray = new List<int>();
			// Other shapes use the other face pair for the single strip. BlindCt 1, or faces 1 and
			// 3, give one outline over the whole width. Faces 2 and 4 with BlindCt other than 1
			// give two outlines FH wide, one at each side.
			if (robjData.BlindCt == 1 | (robjData.BlindCt != 1 & (robjData.FaceNo == 1 | robjData.FaceNo == 3))) {
				AddEdgePolyline(ref MatLeft, ref MatRight, ref objL, ref robjF6x, out outArray);
				robjData.outEdgeID.AddRange(outArray.ToArray());
			} else {
				Geometry.zDL_Line Line1 = new Geometry.zDL_Line();
				Geometry.zDLCAD.Move.PointOnLineH(robjData.Parts.BzMatInfo.Material.FH, ref MatLeft.Ps, ref MatRight.Ps, ref Line1.Ps);
				Geometry.zDLCAD.Move.PointOnLineH(robjData.Parts.BzMatInfo.Material.FH, ref MatLeft.Pe, ref MatRight.Pe, ref Line1.Pe);
				AddEdgePolyline(ref MatLeft, ref Line1, ref objL, ref robjF6x, out outArray);
				robjData.outEdgeID.AddRange(outArray.ToArray());

				Geometry.zDLCAD.Move.PointOnLineH(robjData.Parts.BzMatInfo.Material.FH, ref MatRight.Ps, ref MatLeft.Ps, ref Line1.Ps);
				Geometry.zDLCAD.Move.PointOnLineH(robjData.Parts.BzMatInfo.Material.FH, ref MatRight.Pe, ref MatLeft.Pe, ref Line1.Pe);
				AddEdgePolyline(ref Line1, ref MatRight, ref objL, ref robjF6x, out outArray);
				robjData.outEdgeID.AddRange(outArray.ToArray());
			}
		}

		//端部の線を作る
		robjData.outEndLine.Ps = MatLeft.Ps;
		// The end line again joins the two start points after reorientation, before outMatLine is
		// swapped back.
		robjData.outEndLine.Pe = MatRight.Ps;

		if (robjData.LR == 1) {
			for (i = 0; i <= robjData.outMatLine.Count - 1; i++) {
				Geometry.zDL_Point.Swap(ref robjData.outMatLine[i].Ps, ref robjData.outMatLine[i].Pe);
			}
		}
	}


	/// <summary>
	/// Fills outIDList with the IDs drawn for the strip between rLineL and rLineR. The list is
	/// created new on each call, so the caller gets only this call's IDs.
	/// </summary>
	private static void AddMaterialLines(ref Geometry.zDL_Line rLineL, ref Geometry.zDL_Line rLineR, byte byteFaceNo, LN.zLNSFDLiner.Enums.MaterialSet robjMaterialSet, ref SteelFrame.BarModel.BarTypes.Material robjMaterial, ref SteelFrame.DrawingDocument.DocumentTypes.FHeader robjFHeader, ref SteelFrame.DrawingDocument robjF6x, out List<int> outIDList)
	{
		outIDList = new List<int>();

		// Faces 1 and 3 draw a hatched rectangle through zLNMaterialRect with the given setting
		// and header, then expand each returned group into its member IDs.
		switch (byteFaceNo) {
            case 1:
            case 3:


				//ハッチングを作る
				zLNMaterialRect.MaterialRectTypes.DataMatDraw objData = new zLNMaterialRect.MaterialRectTypes.DataMatDraw();
				objData.Material = new SteelFrame.BarModel.BarTypes.Material(ref robjMaterial);
				objData.RectPos[0] = rLineL.Ps;
				objData.RectPos[1] = rLineR.Ps;
				objData.RectPos[2] = rLineR.Pe;
				objData.RectPos[3] = rLineL.Pe;
				objData.MaterialSet = robjMaterialSet;
				objData.FHeader = robjFHeader;

				zLNMaterialRect.GetDataMatDraw(objData, ref robjF6x);

				SteelFrame.DrawingDocument.DocumentTypes.Group objGroup;

				int i;
				for (i = 0; i <= objData.outGroupID.Count - 1; i++) {
					if (robjF6x.Real.Get(SteelFrame.DrawingDocument.DocumentEnums.GetArgType.zSFCnt_0Based, objData.outGroupID[i], out objGroup)) {
						int k;
						for (k = 0; k <= objGroup.Data.Count - 1; k++) {
							outIDList.Add(objGroup.Data[k]);
						}
					}
				}
				return;

            // Other faces draw the closed outline plus one cross line, whose ends sit WT along
            // each side line from its start point.
            default:


				//外形線を生成
				SteelFrame.DrawingDocument.DocumentTypes.FPolyline OutLine = new SteelFrame.DrawingDocument.DocumentTypes.FPolyline();
				OutLine.Pos.Add(rLineL.Ps);
				OutLine.Pos.Add(rLineL.Pe);
				OutLine.Pos.Add(rLineR.Pe);
				OutLine.Pos.Add(rLineR.Ps);
				OutLine.Pos.Add(rLineL.Ps);
				outIDList.Add(robjF6x.Real.Add(ref robjFHeader, ref OutLine));

				//内線を生成
				SteelFrame.DrawingDocument.DocumentTypes.FLine TChange = new SteelFrame.DrawingDocument.DocumentTypes.FLine();
				Geometry.zDLCAD.Move.PointOnLineH(robjMaterial.WT, ref rLineL.Ps, ref rLineL.Pe, ref TChange.Ps);
				Geometry.zDLCAD.Move.PointOnLineH(robjMaterial.WT, ref rLineR.Ps, ref rLineR.Pe, ref TChange.Pe);
				outIDList.Add(robjF6x.Real.Add(ref robjFHeader, ref TChange));
				break;
		}
	}



	/// <summary>
	/// Adds one closed outline running left start, left end, right end, right start and back to
	/// left start, and returns a new list holding only its ID.
	/// </summary>
	private static void AddEdgePolyline(ref Geometry.zDL_Line rLineL, ref Geometry.zDL_Line rLineR, ref SteelFrame.DrawingDocument.DocumentTypes.FHeader robjFHeader, ref SteelFrame.DrawingDocument robjF6x, out List<int> outIDList)
	{
		outIDList = new List<int>();

		//外形線を生成
		SteelFrame.DrawingDocument.DocumentTypes.FPolyline OutLine = new SteelFrame.DrawingDocument.DocumentTypes.FPolyline();
		OutLine.Pos.Add(rLineL.Ps);
		OutLine.Pos.Add(rLineL.Pe);
		OutLine.Pos.Add(rLineR.Pe);
		OutLine.Pos.Add(rLineR.Ps);
		OutLine.Pos.Add(rLineL.Ps);
		outIDList.Add(robjF6x.Real.Add(ref robjFHeader, ref OutLine));
	}








	/// <summary>
	/// Adds the left and right side arcs of a curved side part. When FrameDraw is 1 it also adds
	/// the optional close lines and the two edit arcs ArcL and ArcR. Each side arc's header follows
	/// its ArcKind.
	/// </summary>
	private static void AddArcData(ref DrawTypes.MatDrawSide robjData, ref zLNMaterialSide.Types.DataMatDrawDA robjDataDrawDA, ref zLNMaterialSide.Types.MatArcInfo robjMatArc, ref SteelFrame.DrawingDocument robjF6x)
	{
		//左の円を出力する
		int i;
		for (i = 0; i <= robjMatArc.MatArcL.Count - 1; i++) {
			zLNMaterialSide.Types.ArcInfo ArcInfo = robjMatArc.MatArcL[i];
			// Arcs with zero radius are skipped and add no ID.
			if (ArcInfo.Arc.R != 0) {
				SteelFrame.DrawingDocument.DocumentTypes.FHeader DrawFHeader;
				if (ArcInfo.ArcKind == SteelFrame.DrawingDocument.DocumentEnums.LineKind.Dot) {
					DrawFHeader = robjData.FHeader_Dot;
				} else {
					DrawFHeader = robjData.FHeader_Solid;
				}
				SteelFrame.DrawingDocument.DocumentTypes.FArc2 DrawArc = new SteelFrame.DrawingDocument.DocumentTypes.FArc2(ArcInfo.Arc);
				robjData.outLDataID.Add(robjF6x.Real.Add(ref DrawFHeader, ref DrawArc));
			}
		}

		for (i = 0; i <= robjMatArc.MatArcR.Count - 1; i++) {
			zLNMaterialSide.Types.ArcInfo ArcInfo = robjMatArc.MatArcR[i];
			if (ArcInfo.Arc.R != 0) {
				SteelFrame.DrawingDocument.DocumentTypes.FHeader DrawFHeader;
				if (ArcInfo.ArcKind == SteelFrame.DrawingDocument.DocumentEnums.LineKind.Dot) {
					DrawFHeader = robjData.FHeader_Dot;
				} else {
					DrawFHeader = robjData.FHeader_Solid;
				}

				SteelFrame.DrawingDocument.DocumentTypes.FArc2 DrawArc = new SteelFrame.DrawingDocument.DocumentTypes.FArc2(ArcInfo.Arc);
				robjData.outRDataID.Add(robjF6x.Real.Add(ref DrawFHeader, ref DrawArc));
			}
		}

		//間面側と柱面側を描く必要があるかどうか調べる
		if (robjData.FrameDraw == 1) {
			//端部の線の出力が許可されていたら描く
			if (robjData.LfClose == 1) {
				//端部の描画設備を選ぶ
				SteelFrame.DrawingDocument.DocumentTypes.FHeader DrawFHeader;
				// A close kind of 1 selects the dotted header, and both close headers are read
				// from robjDataDrawDA rather than robjData. LfClose joins the start points of ArcL
				// and ArcR, and RgClose joins their end points.
				if (robjData.LfCloseHKind == 1) {
					DrawFHeader = robjDataDrawDA.FHeader_Dot;
				} else {
					DrawFHeader = robjDataDrawDA.FHeader_Solid;
				}
				//端部を描く
				SteelFrame.DrawingDocument.DocumentTypes.FLine DrawLine = new SteelFrame.DrawingDocument.DocumentTypes.FLine();
				DrawLine.Ps = robjDataDrawDA.ArcL.Ps;
				DrawLine.Pe = robjDataDrawDA.ArcR.Ps;
				// Each close line's ID is stored twice: once in outCloseID and once in the list
				// for its own side.
				int drawID = robjF6x.Real.Add(ref DrawFHeader, ref DrawLine);
				robjData.outCloseID.Add(drawID);
				robjData.outLCloseID.Add(drawID);
			}

			if (robjData.RgClose == 1) {
				//端部の描画設備を選ぶ
				SteelFrame.DrawingDocument.DocumentTypes.FHeader DrawFHeader;
				if (robjData.RgCloseHKind == 1) {
					DrawFHeader = robjDataDrawDA.FHeader_Dot;
				} else {
					DrawFHeader = robjDataDrawDA.FHeader_Solid;
				}
				//端部を描く
				SteelFrame.DrawingDocument.DocumentTypes.FLine DrawLine = new SteelFrame.DrawingDocument.DocumentTypes.FLine();
				DrawLine.Ps = robjDataDrawDA.ArcL.Pe;
				DrawLine.Pe = robjDataDrawDA.ArcR.Pe;
				int drawID = robjF6x.Real.Add(ref DrawFHeader, ref DrawLine);
				robjData.outCloseID.Add(drawID);
				robjData.outRCloseID.Add(drawID);
			}
		}

		//編集部位を出力
		if (robjData.FrameDraw == 1) {
			//左側の編集部を描く
			SteelFrame.DrawingDocument.DocumentTypes.FArc2 DrawLeft = new SteelFrame.DrawingDocument.DocumentTypes.FArc2(ref robjDataDrawDA.ArcL);
			// The edit arcs always use robjData's solid header, whatever the close settings.
			robjData.outLDataID.Add(robjF6x.Real.Add(ref robjData.FHeader_Solid, ref DrawLeft));
			//右側の編集部を描く
			SteelFrame.DrawingDocument.DocumentTypes.FArc2 DrawRight = new SteelFrame.DrawingDocument.DocumentTypes.FArc2(ref robjDataDrawDA.ArcR);
			robjData.outRDataID.Add(robjF6x.Real.Add(ref robjData.FHeader_Solid, ref DrawRight));
		}
	}


	/// <summary>
	/// Clips rLine to the material boundaries. Its start moves to the first crossing with a left
	/// boundary segment and its end to the first crossing with a right one. The result is true when
	/// either end moved.
	/// </summary>
	private static bool TrimLineToBoundary(byte byteSide, ref zLNMaterialSide.Types.DataMatDrawD robjDataDrawD, ref zLNMaterialSide.Types.MatLineInfo robjMatLine, ref Geometry.zDL_Line rLine)
	{
		//左側の線を求める
		List<Geometry.zDL_Line> lineList1 = new List<Geometry.zDL_Line>();
		int i;
		// Boundary segments come from the side lines when there are any. Otherwise they are built
		// from consecutive points of PosL, so n points give n-1 segments and fewer than two points
		// give none.
		if (robjMatLine.MatLineL.Count != 0) {
			for (i = 0; i <= robjMatLine.MatLineL.Count - 1; i++) {
				lineList1.Add(robjMatLine.MatLineL[i].Line);
			}
		} else {
			for (i = 0; i <= robjDataDrawD.PosL.Count - 2; i++) {
				lineList1.Add(new Geometry.zDL_Line(robjDataDrawD.PosL[i], robjDataDrawD.PosL[i + 1]));
			}
		}

		//右側の線を求める
		List<Geometry.zDL_Line> lineList2 = new List<Geometry.zDL_Line>();
		if (robjMatLine.MatLineR.Count != 0) {
			for (i = 0; i <= robjMatLine.MatLineR.Count - 1; i++) {
				lineList2.Add(robjMatLine.MatLineR[i].Line);
			}
		} else {
			for (i = 0; i <= robjDataDrawD.PosR.Count - 2; i++) {
				lineList2.Add(new Geometry.zDL_Line(robjDataDrawD.PosR[i], robjDataDrawD.PosR[i + 1]));
			}
		}


		// byteSide 1 reverses both lists, so the search for the first crossing starts from the
		// other end of each boundary.
		if (byteSide == 1) {
			lineList1.Reverse();
			lineList2.Reverse();
		}

		//始点側のクリッピング
		bool chk = false;
		Geometry.zDL_Point xPos = default(Geometry.zDL_Point);
		for (i = 0; i <= lineList1.Count - 1; i++) {
			// A crossing counts only when LineToLine finds one and PointOnLine2 places it on that
			// segment. The first segment that passes wins.
			if (Geometry.zDLCAD.Cross.LineToLine(ref lineList1[i].Ps, ref lineList1[i].Pe, ref rLine.Ps, ref rLine.Pe, ref xPos)) {
				if (Geometry.zDLCAD.Check.PointOnLine2(ref xPos, ref lineList1[i].Ps, ref lineList1[i].Pe)) {
					rLine.Ps = xPos;
					chk = true;
					break;
				}
			}
		}

		//終点側のクリッピング
		for (i = 0; i <= lineList2.Count - 1; i++) {
			// The end search uses rLine after its start may already have moved.
			if (Geometry.zDLCAD.Cross.LineToLine(ref lineList2[i].Ps, ref lineList2[i].Pe, ref rLine.Ps, ref rLine.Pe, ref xPos)) {
				if (Geometry.zDLCAD.Check.PointOnLine2(ref xPos, ref lineList2[i].Ps, ref lineList2[i].Pe)) {
					rLine.Pe = xPos;
					chk = true;
					break;
				}
			}
		}
		return chk;
	}


	/// <summary>
	/// Returns 1 when a vertical setting meets face 1 or 3, or a horizontal setting meets face 2 or
	/// 4. Every other combination gives 0.
	/// </summary>
	private static byte ResolveSideFlag(LN.zLNSFDLiner.Enums.MaterialSet robjMaterialSet, byte byteFaceNo)
	{
		switch (robjMaterialSet) {
			case LN.zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft:
			case LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft:
			case LN.zLNSFDLiner.Enums.MaterialSet.VerticalUpRight:
			case LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownRight:
				switch (byteFaceNo) {
					case 1:
					case 3:
						return 1;
				}
				break;
			case LN.zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp:
			case LN.zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown:
			case LN.zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp:
			case LN.zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown:
				switch (byteFaceNo) {
					case 2:
					case 4:
						return 1;
				}
				break;
		}
		return 0;
	}


	/// <summary>
	/// Adds every left and right side line, using the dotted header for Dot lines and the solid one
	/// otherwise. When ThickDataID is 1 the IDs go to the thickness lists, with a line type of 1
	/// for dotted or 0 for solid added alongside, so each ID list stays index-aligned with its type
	/// list. Otherwise the IDs go to outLDataID and outRDataID.
	/// </summary>
	private static void AddMatLines(ref DrawTypes.MatDrawSide robjData, ref zLNMaterialSide.Types.MatLineInfo robjMatLine, ref SteelFrame.DrawingDocument robjF6x)
	{
		//左側の編集部を描く

        int i;
		for (i = 0; i <= robjMatLine.MatLineL.Count - 1; i++) {
			//間面線と柱面線を区別
			SteelFrame.DrawingDocument.DocumentTypes.FHeader DrawFHeader;
			byte LineType;
			if (robjMatLine.MatLineL[i].LineKind == SteelFrame.DrawingDocument.DocumentEnums.LineKind.Dot) {
				DrawFHeader = robjData.FHeader_Dot;
				LineType = 1;
			} else {
				DrawFHeader = robjData.FHeader_Solid;
				LineType = 0;
			}

			//出力先を決める
			SteelFrame.DrawingDocument.DocumentTypes.FLine DrawLine = new SteelFrame.DrawingDocument.DocumentTypes.FLine(ref robjMatLine.MatLineL[i].Line);
			int lcutout = robjF6x.Real.Add(ref DrawFHeader, ref DrawLine);
			if (robjData.ThickDataID != 1) {
				robjData.outLDataID.Add(lcutout);
			} else {
				robjData.outLTDataID.Add(lcutout);
				robjData.outLTDataID_LineType.Add(LineType);
			}
		}

		for (i = 0; i <= robjMatLine.MatLineR.Count - 1; i++) {
			//間面線と柱面線を区別
			SteelFrame.DrawingDocument.DocumentTypes.FHeader DrawFHeader;
			byte LineType;
			if (robjMatLine.MatLineR[i].LineKind == SteelFrame.DrawingDocument.DocumentEnums.LineKind.Dot) {
				DrawFHeader = robjData.FHeader_Dot;
				LineType = 1;
			} else {
				DrawFHeader = robjData.FHeader_Solid;
				LineType = 0;
			}

			//出力先を決める
			SteelFrame.DrawingDocument.DocumentTypes.FLine DrawLine = new SteelFrame.DrawingDocument.DocumentTypes.FLine(ref robjMatLine.MatLineR[i].Line);
			int rcutout = robjF6x.Real.Add(ref DrawFHeader, ref DrawLine);
			if (robjData.ThickDataID != 1) {
				robjData.outRDataID.Add(rcutout);
			} else {
				robjData.outRTDataID.Add(rcutout);
				robjData.outRTDataID_LineType.Add(LineType);
			}
		}
	}



	
	/// <summary>
	/// Draws one side part. A MatLine value of runtime type MatArc takes the arc path through
	/// GetDataMatDrawDA; any other value is cast to MatLine and drawn through GetDataMatDrawD. The
	/// left and right IDs from either path are appended to robjData.
	/// </summary>
	public static void GetMatDrawSideParts(ref DrawTypes.MatDrawSideParts robjData, ref SteelFrame.DrawingDocument robjF6x)
	{
		//出力データの設定
		Type objType = robjData.MatLine.GetType();
		byte lineType = 0;
		if (objType.Equals(typeof(DrawTypes.MatArc))) {
			lineType = 1;
		}

		//材料情報を取出す
		SteelFrame.BarModel.BarTypes.Material BZMaterial;
		// A material already on robjData takes precedence. Otherwise it is looked up by BzMatID,
		// and a failed lookup returns without drawing.
		if (robjData.BzMaterial != null) {
			BZMaterial = robjData.BzMaterial;
		} else {
			if (!robjData.zLNSFDLiner.Get_BzMaterial(robjData.Material.BzMatID, out BZMaterial))
				return;
		}

		switch (lineType) {
			case 1:
				DrawTypes.MatArc MatArc = (DrawTypes.MatArc)robjData.MatLine;

				zLNMaterialSide.Types.DataMatDrawDA objDataDrawDA = new zLNMaterialSide.Types.DataMatDrawDA();
				objDataDrawDA.Material = BZMaterial;
				objDataDrawDA.MaterialSet = robjData.Material.Set;
				objDataDrawDA.FaceNo = robjData.FaceNo;
				objDataDrawDA.DView = robjData.DView;
				// EndCut is 1 on both paths. Only the straight path sets ThickMode to 0 and passes
				// ThickOneSideFix.
				objDataDrawDA.EndCut = 1;
				objDataDrawDA.FHeader_Solid = robjData.FHeader_Solid;
				objDataDrawDA.FHeader_Dot = robjData.FHeader_Dot;
				objDataDrawDA.ArcL = MatArc.ArcL;
				objDataDrawDA.ArcR = MatArc.ArcR;
				objDataDrawDA.CArc = MatArc.CArc;
				objDataDrawDA.ThickOneSideMode = robjData.ThickOneSideMode;

				zLNMaterialSide.GetDataMatDrawDA(ref objDataDrawDA, ref robjF6x);
				robjData.outLDataID.AddRange(objDataDrawDA.outLDataID);
				robjData.outRDataID.AddRange(objDataDrawDA.outRDataID);

				break;
			default:
				//材料情報を作りデータを計算
				DrawTypes.MatLine MatLine = (DrawTypes.MatLine)robjData.MatLine;

				zLNMaterialSide.Types.DataMatDrawD objDataDrawD = new zLNMaterialSide.Types.DataMatDrawD();
				objDataDrawD.Material = BZMaterial;
				objDataDrawD.MaterialSet = robjData.Material.Set;
				objDataDrawD.FaceNo = robjData.FaceNo;
				objDataDrawD.DView = robjData.DView;
				objDataDrawD.ThickMode = 0;
				objDataDrawD.EndCut = 1;
				objDataDrawD.FHeader_Solid = robjData.FHeader_Solid;
				objDataDrawD.FHeader_Dot = robjData.FHeader_Dot;

				objDataDrawD.PosL = MatLine.PosL;
				objDataDrawD.PosR = MatLine.PosR;
				objDataDrawD.CLine = MatLine.CLine;
				objDataDrawD.ThickOneSideMode = robjData.ThickOneSideMode;
				objDataDrawD.ThickOneSideFix = robjData.ThickOneSideFix;

				zLNMaterialSide.GetDataMatDrawD(ref objDataDrawD, ref robjF6x);
				//描いたデータを登録する
				robjData.outLDataID.AddRange(objDataDrawD.outLDataID);
				robjData.outRDataID.AddRange(objDataDrawD.outRDataID);

				break;
		}

	}



	/// <summary>
	/// Chooses which parts a face shows as an inclusive index range, starting from all parts (0 to
	/// Count-1, so an empty list gives 0 to -1). SRC columns, and materials for which
	/// HasParallelFrames is false, keep the full range.
	/// </summary>
	private static void GetPartRange(ref LN.zLNSFDLiner.Types.Material robjMaterial, byte byteFaceNo, zLNMaterialSide.Enums.DView byteDView, out int robjStart, out int robjEnd)
	{
		robjStart = 0;
		robjEnd = robjMaterial.Parts.Count - 1;

		if (robjMaterial.MstKind == LN.SteelMaster.Enums.MstKind.SRCColumn) {
			return;
		}

		if (!HasParallelFrames(ref robjMaterial)) {
			return;
		}
		// For the paired kinds, vertical settings map face 1 to part 0 and face 3 to part 1, and
		// other settings map face 2 to part 0 and face 4 to part 1. The remaining faces keep the
		// full range. Pair_Tumi swaps the face pairs, so a vertical setting on face 2 gives the
		// range 0 to 0.
		switch (robjMaterial.Pair) {
			case SteelFrame.BarModel.BarEnums.Pair.Pair:
			case SteelFrame.BarModel.BarEnums.Pair.Pair_Edge:
			case SteelFrame.BarModel.BarEnums.Pair.Pair_Center:
				if (robjMaterial.Set == LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft | robjMaterial.Set == LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownRight | robjMaterial.Set == LN.zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft | robjMaterial.Set == LN.zLNSFDLiner.Enums.MaterialSet.VerticalUpRight) {
					switch (byteFaceNo) {
						case 1:
							robjStart = 0;
							robjEnd = robjStart;
							break;
						case 3:
							robjStart = 1;
							robjEnd = robjStart;
							break;
					}
				} else {
					switch (byteFaceNo) {
						case 2:
							robjStart = 0;
							robjEnd = robjStart;
							break;
						case 4:
							robjStart = 1;
							robjEnd = robjStart;
							break;
					}
				}
				break;
			case SteelFrame.BarModel.BarEnums.Pair.Pair_Tumi:
				if (robjMaterial.Set == LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft | robjMaterial.Set == LN.zLNSFDLiner.Enums.MaterialSet.VerticalDownRight | robjMaterial.Set == LN.zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft | robjMaterial.Set == LN.zLNSFDLiner.Enums.MaterialSet.VerticalUpRight) {
					switch (byteFaceNo) {
						case 2:
							robjStart = 0;
							robjEnd = robjStart;
							break;
						case 4:
							robjStart = 1;
							robjEnd = robjStart;
							break;
					}
				} else {
					switch (byteFaceNo) {
						case 1:
							robjStart = 0;
							robjEnd = robjStart;
							break;
						case 3:
							robjStart = 1;
							robjEnd = robjStart;
							break;
					}
				}
				break;
			default:
				// Other pairs show only part 0, except for the Elvodor_FLGBrace input type, which
				// keeps the full range.
				if (robjMaterial.InpType != LN.zLNSFDLiner.Enums.InpType.Elvodor_FLGBrace) {
					robjStart = 0;
					robjEnd = 0;
				}
				break;
		}
	}


	/// <summary>
	/// Returns true for single parts, arches, any part count other than 2, and any plane that does
	/// not cross the core line. It returns false only when, at the start or the end, the frame
	/// planes of the two parts cut the core line at points that Comp does not match within 0.001.
	/// </summary>
	private static bool HasParallelFrames(ref LN.zLNSFDLiner.Types.Material robjMaterial)
	{
		if (robjMaterial.Pair == SteelFrame.BarModel.BarEnums.Pair.Single) {
			//一枚部材は対象外
			return true;
		}

		if (robjMaterial.LineKind == LN.zLNSFDLiner.Enums.MaterialCoordKind.Arch) {
			//ハンチは対象外
			return true;
		}

		if (robjMaterial.Parts.Count != 2) {
			//二枚伏材以外は対象外
			return true;
		}

		LN.zLNSFDLiner.Types.MaterialCoord MCoord = (LN.zLNSFDLiner.Types.MaterialCoord)robjMaterial.Coord;

		//材料の芯座標系を作る
		Geometry.zDL_3DLine CoreLine = MCoord.Core;

		//片側の二枚継材が芯線と交わる座標を求める
		Geometry.zDLPlane3D Plane = new Geometry.zDLPlane3D();
		Geometry.zDL_3DPoint[] xPos = new Geometry.zDL_3DPoint[2];

		int i;
		int j;
		// Pass j 0 uses each part's start corners and pass j 1 its end corners. Each plane passes
		// through the RU, LU and LD frame corners.
		for (j = 0; j <= 1; j++) {
			for (i = 0; i <= 1; i++) {
				LN.zLNSFDLiner.Types.MaterialCoord MCoord2 = (LN.zLNSFDLiner.Types.MaterialCoord)robjMaterial.Parts[i].Coord;
				//材料の端部を捕らえる
				if (j == 0) {
					Plane.CalcPlane(ref MCoord2.FrameRU.Ps, ref MCoord2.FrameLU.Ps, ref MCoord2.FrameLD.Ps);
				} else {
					Plane.CalcPlane(ref MCoord2.FrameRU.Pe, ref MCoord2.FrameLU.Pe, ref MCoord2.FrameLD.Pe);
				}
				if (!Plane.CrossPlaneToLine(ref CoreLine, ref xPos[i], 0.001)) {
					//交点が取に作れなかったのでスルーする
					return true;
				}
			}

			if (!xPos[0].Comp(ref xPos[1], 0.001)) {
				return false;
			}
		}
		return true;
	}


	/// <summary>
	/// Maps face 1 to 3, 2 to 4 and 3 to 1. Every other value, including 4 and 0, maps to 2.
	/// </summary>
	private static byte MirrorSideCode(byte byteFaceNo)
	{
		switch (byteFaceNo) {
			case 1:
				return 3;
			case 2:
				return 4;
			case 3:
				return 1;
			default:
				return 2;
		}
	}


}
}
