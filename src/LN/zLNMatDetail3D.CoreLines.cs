/*
 * Computes 3D reference lines for straight and arched steel members: four web lines for a part,
 * two core lines, and two core arcs. For a straight member each end is handled the same way.
 * CheckStraightEndCut reports whether that end face is skewed to the member axis; if it is, the
 * frame edges are cut by a plane built from the axis at the centre point, so the section is taken
 * across the member rather than on the skewed face. That section is laid into a local 2D frame by
 * an affine transform, zLNMaterialRect supplies the 2D web or core points, and the inverse
 * transform lifts them back to 3D. The resulting lines are then intersected with the real end
 * faces. Arched members run the same flatten-and-lift step at both ends, rebuild arcs around a
 * shared axis and clip them to cut end faces, while the public Make* methods mainly resolve the
 * bar material and choose which coordinates to use.
 */
using System.Collections.Generic;
using Geometry;
using SteelFrame;

namespace LN
{
	public static partial class zLNMatDetail3D
	{
		/// <summary>
		/// Builds four 3D lines from the web points of the part's section, each running from the
		/// start end to the end end. The out parameters are declared as line0, line3, line1, line2,
		/// but each lineN always takes webPoints[N] at both ends.
		/// </summary>
		private static void BuildPartLines(ref zLNSFDLiner.Types.MaterialParts parts, ref BarModel.BarTypes.Material barMaterial, out zDL_3DLine line0, out zDL_3DLine line3, out zDL_3DLine line1, out zDL_3DLine line2)
		{
			line0 = new zDL_3DLine();
			line3 = new zDL_3DLine();
			line1 = new zDL_3DLine();
			line2 = new zDL_3DLine();
			zLNSFDLiner.Types.MaterialCoord coord = (zLNSFDLiner.Types.MaterialCoord)parts.Coord;
			bool startCut;
			bool endCut;
			// axis is the vector from Center.Ps to Center.Pe, and the two flags say whether each
			// end face is skewed to it.
			zDL_3DPoint axis = zLNMatDetail3D.CheckStraightEndCut(ref coord, out startCut, out endCut);
			zDL_3DPoint pointLU = default(zDL_3DPoint);
			zDL_3DPoint pointRU = default(zDL_3DPoint);
			zDL_3DPoint pointLD = default(zDL_3DPoint);
			zDL_3DPoint pointRD = default(zDL_3DPoint);
			zDL_3DPoint[] webPoints;
			// On a skewed start the four frame edges are cut by a plane built from the axis
			// through the centre start point, so ProjectWebPoints gets a section across the member
			// instead of the skewed face. On a square end the frame start points already form that
			// section.
			if (startCut)
			{
				zDLPlane3D cutPlane = new zDLPlane3D();
				cutPlane.CalcPlaneVector(ref axis, ref coord.Center.Ps);
				cutPlane.CrossPlaneToLine(ref coord.FrameLU, ref pointLU, 0.001);
				cutPlane.CrossPlaneToLine(ref coord.FrameRU, ref pointRU, 0.001);
				cutPlane.CrossPlaneToLine(ref coord.FrameLD, ref pointLD, 0.001);
				cutPlane.CrossPlaneToLine(ref coord.FrameRD, ref pointRD, 0.001);
			}
			else
			{
				pointLU = coord.FrameLU.Ps;
				pointRU = coord.FrameRU.Ps;
				pointLD = coord.FrameLD.Ps;
				pointRD = coord.FrameRD.Ps;
			}
			zLNMatDetail3D.ProjectWebPoints(ref pointLU, ref pointRU, ref pointLD, ref pointRD, ref barMaterial, parts.Set, parts.SB_Rise, out webPoints);
			line0.Ps = webPoints[0];
			line1.Ps = webPoints[1];
			line2.Ps = webPoints[2];
			line3.Ps = webPoints[3];
			// The end repeats the same steps with Center.Pe and the frame end points, overwriting
			// pointLU to pointRD.
			if (endCut)
			{
				zDLPlane3D cutPlane = new zDLPlane3D();
				cutPlane.CalcPlaneVector(ref axis, ref coord.Center.Pe);
				cutPlane.CrossPlaneToLine(ref coord.FrameLU, ref pointLU, 0.001);
				cutPlane.CrossPlaneToLine(ref coord.FrameRU, ref pointRU, 0.001);
				cutPlane.CrossPlaneToLine(ref coord.FrameLD, ref pointLD, 0.001);
				cutPlane.CrossPlaneToLine(ref coord.FrameRD, ref pointRD, 0.001);
			}
			else
			{
				pointLU = coord.FrameLU.Pe;
				pointRU = coord.FrameRU.Pe;
				pointLD = coord.FrameLD.Pe;
				pointRD = coord.FrameRD.Pe;
			}
			zLNMatDetail3D.ProjectWebPoints(ref pointLU, ref pointRU, ref pointLD, ref pointRD, ref barMaterial, parts.Set, parts.SB_Rise, out webPoints);
			line0.Pe = webPoints[0];
			line1.Pe = webPoints[1];
			line2.Pe = webPoints[2];
			line3.Pe = webPoints[3];
			// The web points were placed on sections across the member, so at a skewed end each
			// line stops short of the real face or runs past it. startPlane and endPlane pass
			// through three corners of the actual end faces, and each line is intersected with the
			// plane of its cut end.
			if (startCut || endCut)
			{
				zDLPlane3D startPlane = new zDLPlane3D();
				startPlane.CalcPlane(ref coord.FrameLU.Ps, ref coord.FrameLD.Ps, ref coord.FrameRU.Ps);
				zDLPlane3D endPlane = new zDLPlane3D();
				endPlane.CalcPlane(ref coord.FrameLU.Pe, ref coord.FrameLD.Pe, ref coord.FrameRU.Pe);
				zDL_3DPoint startPoint = default(zDL_3DPoint);
				zDL_3DPoint endPoint = default(zDL_3DPoint);
				if (startCut)
				{
					// The intersection uses the line through both current endpoints, so the end
					// points must already be set before the start is trimmed; 0.001 is the
					// tolerance passed to every intersection here.
					startPlane.CrossPlaneToLine(ref line0.Ps, ref line0.Pe, ref startPoint, 0.001);
					line0.Ps = startPoint;
					startPlane.CrossPlaneToLine(ref line1.Ps, ref line1.Pe, ref startPoint, 0.001);
					line1.Ps = startPoint;
					startPlane.CrossPlaneToLine(ref line2.Ps, ref line2.Pe, ref startPoint, 0.001);
					line2.Ps = startPoint;
					startPlane.CrossPlaneToLine(ref line3.Ps, ref line3.Pe, ref startPoint, 0.001);
					line3.Ps = startPoint;
				}
				if (endCut)
				{
					endPlane.CrossPlaneToLine(ref line0.Ps, ref line0.Pe, ref endPoint, 0.001);
					line0.Pe = endPoint;
					endPlane.CrossPlaneToLine(ref line1.Ps, ref line1.Pe, ref endPoint, 0.001);
					line1.Pe = endPoint;
					endPlane.CrossPlaneToLine(ref line2.Ps, ref line2.Pe, ref endPoint, 0.001);
					line2.Pe = endPoint;
					endPlane.CrossPlaneToLine(ref line3.Ps, ref line3.Pe, ref endPoint, 0.001);
					line3.Pe = endPoint;
				}
			}
		}

		/// <summary>
		/// Returns the axis vector and sets one flag per end. First it compares the distance of the
		/// LD edge from the top plane through LU.Ps, LU.Pe and RU.Ps at the start and at the end.
		/// Only when these agree within 0.1 are the end faces tested. For example, 300.00 and
		/// 300.05 go on to the face test, while 300.00 and 300.20 return both flags false with no
		/// face test.
		/// </summary>
		public static zDL_3DPoint CheckStraightEndCut(ref zLNSFDLiner.Types.MaterialCoord vobjCoord, out bool rblnPsFlg, out bool rblnPeFlg)
		{
			zDL_3DPoint axis = default(zDL_3DPoint);
			Geometry3D.Vector.Line(ref vobjCoord.Center.Ps, ref vobjCoord.Center.Pe, ref axis);
			zDLPlane3D topPlane = new zDLPlane3D();
			topPlane.CalcPlane(ref vobjCoord.FrameLU.Ps, ref vobjCoord.FrameLU.Pe, ref vobjCoord.FrameRU.Ps);
			zDL_3DPoint angPs = default(zDL_3DPoint);
			topPlane.CrossPoint(ref vobjCoord.FrameLD.Ps, ref angPs);
			double startDistance = Geometry3D.Dis.Line(ref vobjCoord.FrameLD.Ps, ref angPs);
			topPlane.CrossPoint(ref vobjCoord.FrameLD.Pe, ref angPs);
			double endDistance = Geometry3D.Dis.Line(ref vobjCoord.FrameLD.Pe, ref angPs);
			zDL_3DPoint normal = default(zDL_3DPoint);
			if (zDLCAD.Comp.Dbl(startDistance, endDistance, 0.1))
			{
				// This is the unit normal of the start face through LU, LD and RD. The flag is set
				// only when its angle to the axis is neither 0 nor 180 degrees, so a face square
				// to the axis in either direction counts as uncut. An angle of 30 degrees sets the
				// flag.
				Geometry3D.Vector.NormalLineUnit(ref vobjCoord.FrameLU.Ps, ref vobjCoord.FrameLD.Ps, ref vobjCoord.FrameRD.Ps, ref normal);
				rblnPsFlg = false;
				double ang = Geometry3D.Angle.Vector2(ref axis, ref normal);
				if (!zDLCAD.Comp.DEG(ang, 0.0) && !zDLCAD.Comp.DEG(ang, 180.0))
				{
					rblnPsFlg = true;
				}
				// The same test is applied to the end face, using the Pe corners.
				Geometry3D.Vector.NormalLineUnit(ref vobjCoord.FrameLU.Pe, ref vobjCoord.FrameLD.Pe, ref vobjCoord.FrameRD.Pe, ref normal);
				rblnPeFlg = false;
				ang = Geometry3D.Angle.Vector2(ref axis, ref normal);
				if (!zDLCAD.Comp.DEG(ang, 0.0) && !zDLCAD.Comp.DEG(ang, 180.0))
				{
					rblnPeFlg = true;
				}
			}
			else
			{
				// When the distances differ by more than the tolerance, both ends are treated as
				// square.
				rblnPsFlg = false;
				rblnPeFlg = false;
			}
			return axis;
		}

		/// <summary>
		/// Lays the four section corners out as a 2D rectangle in the section's own plane, asks
		/// zLNMaterialRect.GetDataMatWeb for the web points, and maps them back to 3D. webPoints
		/// always has four slots, filled in order from the 2D result.
		/// </summary>
		private static void ProjectWebPoints(ref zDL_3DPoint pointLU, ref zDL_3DPoint pointRU, ref zDL_3DPoint pointLD, ref zDL_3DPoint pointRD, ref BarModel.BarTypes.Material barMaterial, zLNSFDLiner.Enums.MaterialSet materialSet, double sbRise, out zDL_3DPoint[] webPoints)
		{
			webPoints = new zDL_3DPoint[4];
			zDL_3DPoint v = default(zDL_3DPoint);
			// v is the normal of the plane through LU, LD and RD, and normalLine anchors it at LU.
			Geometry3D.Vector.NormalLine(ref pointLU, ref pointLD, ref pointRD, ref v);
			zDL_3DLine normalLine = new zDL_3DLine();
			normalLine.Ps = pointLU;
			normalLine.Pe.X = normalLine.Ps.X + v.X;
			normalLine.Pe.Y = normalLine.Ps.Y + v.Y;
			normalLine.Pe.Z = normalLine.Ps.Z + v.Z;
			zDL_Line planLine = new zDL_Line(new zDL_Point(normalLine.Ps.X, normalLine.Ps.Y), new zDL_Point(normalLine.Pe.X, normalLine.Pe.Y));
			// deg is the plan bearing of the normal, and tilt is 90 minus its elevation above the
			// XY plane. A horizontal normal gives tilt 90; a vertical normal gives tilt 0, so the
			// Y rotation then does nothing.
			double deg = zDLCAD.Angle.Line(ref planLine.Ps, ref planLine.Pe);
			double tilt = 90.0 - Geometry3D.Angle.PlaneXY_Z(ref normalLine.Ps, ref normalLine.Pe);
			// The transform moves LU to the origin, then turns about Z by -deg and about Y by
			// -tilt, placing the section in the local XY plane. These three calls build the matrix
			// that the inverse below must undo, so their order matters.
			zDLAffine3D affine = new zDLAffine3D();
			affine.Move_Minus(ref normalLine.Ps);
			affine.RotateZ(-deg);
			affine.RotateY(-tilt);
			zLNMaterialRect.MaterialRectTypes.DataMatDraw dataMatDraw = new zLNMaterialRect.MaterialRectTypes.DataMatDraw();
			zDL_3DPoint localLU = new zDL_3DPoint(ref pointLU);
			affine.ConvertDirect(ref localLU);
			zDL_3DPoint localRU = new zDL_3DPoint(ref pointRU);
			affine.ConvertDirect(ref localRU);
			zDL_3DPoint localLD = new zDL_3DPoint(ref pointLD);
			affine.ConvertDirect(ref localLD);
			zDL_3DPoint localRD = new zDL_3DPoint(ref pointRD);
			affine.ConvertDirect(ref localRD);
			// Only X and Y are kept. The corners go in the order LU, LD, RD, RU, with LU at the
			// local origin.
			dataMatDraw.RectPos[0].X = localLU.X;
			dataMatDraw.RectPos[0].Y = localLU.Y;
			dataMatDraw.RectPos[1].X = localLD.X;
			dataMatDraw.RectPos[1].Y = localLD.Y;
			dataMatDraw.RectPos[2].X = localRD.X;
			dataMatDraw.RectPos[2].Y = localRD.Y;
			dataMatDraw.RectPos[3].X = localRU.X;
			dataMatDraw.RectPos[3].Y = localRU.Y;
			dataMatDraw.Material = barMaterial;
			dataMatDraw.MaterialSet = materialSet;
			dataMatDraw.SB_Rise = sbRise;
			zDL_Point[] webPoints2D;
			zLNMaterialRect.GetDataMatWeb(dataMatDraw, out webPoints2D);
			// The inverse is built only after every forward conversion is done. Each 2D point gets
			// Z = 0 so that it lies on the section plane before it is mapped back to world
			// coordinates.
			affine.CreateInverseMatrix();
			for (int i = 0; i < webPoints2D.Length; i++)
			{
				webPoints[i].X = webPoints2D[i].X;
				webPoints[i].Y = webPoints2D[i].Y;
				webPoints[i].Z = 0.0;
				affine.ConvertDirectInverse(ref webPoints[i]);
			}
		}

		/// <summary>
		/// Resolves the bar material from part 0 and builds the two core lines. If Parts is
		/// non-empty and the lookup fails, both outputs are new empty lines. With no parts the
		/// lookup is skipped and material stays null. Exactly one part selects that part's
		/// coordinates (partsNo 0); none or several pass -1, which uses the material's overall
		/// Coord.
		/// </summary>
		public static void MakeMatCore3D_Straight(zLNSFDLiner.Types.Material vobjMaterial, zLNSFDLiner vobjSFDLiner, out zDL_3DLine robjFrameLU, out zDL_3DLine robjFrameRD)
		{
			BarModel.BarTypes.Material material = null;
			if (vobjMaterial.Parts.Count != 0 && !vobjSFDLiner.Get_BzMaterial(vobjMaterial.Parts[0].BzMatID, out material))
			{
				robjFrameLU = new zDL_3DLine();
				robjFrameRD = new zDL_3DLine();
				return;
			}
			int intPartsNo;
			if (vobjMaterial.Parts.Count == 1)
			{
				intPartsNo = 0;
			}
			else
			{
				intPartsNo = -1;
			}
			zLNMatDetail3D.BuildCoreLines(ref vobjMaterial, ref material, intPartsNo, out robjFrameLU, out robjFrameRD);
		}

		/// <summary>
		/// This overload works on one chosen part. The bar material comes from that part, and a
		/// Material is constructed from vobjMaterial with Pair set to Single and Set taken from the
		/// part. The core is then computed as for a single member at that part's coordinates.
		/// </summary>
		public static void MakeMatCore3D_Straight(zLNSFDLiner.Types.Material vobjMaterial, zLNSFDLiner vobjSFDLiner, byte vbytPartsNo, out zDL_3DLine robjFrameLU, out zDL_3DLine robjFrameRD)
		{
			BarModel.BarTypes.Material material = null;
			if (vobjMaterial.Parts.Count != 0 && !vobjSFDLiner.Get_BzMaterial(vobjMaterial.Parts[vbytPartsNo].BzMatID, out material))
			{
				robjFrameLU = new zDL_3DLine();
				robjFrameRD = new zDL_3DLine();
				return;
			}
			zLNSFDLiner.Types.Material material2 = new zLNSFDLiner.Types.Material(ref vobjMaterial);
			material2.Pair = BarModel.BarEnums.Pair.Single;
			material2.Set = material2.Parts[vbytPartsNo].Set;
			zLNMatDetail3D.BuildCoreLines(ref material2, ref material, vbytPartsNo, out robjFrameLU, out robjFrameRD);
		}

		/// <summary>
		/// Uses the same end handling as BuildPartLines, but each end yields a two-point core line.
		/// Its first point feeds frameLU and its second feeds frameRD, so the outputs are the lines
		/// traced by the core's two endpoints along the member. partsNo -1 selects the material's
		/// Coord and any other value selects that part, while Set and Pair always come from
		/// material.
		/// </summary>
		private static void BuildCoreLines(ref zLNSFDLiner.Types.Material material, ref BarModel.BarTypes.Material barMaterial, int partsNo, out zDL_3DLine frameLU, out zDL_3DLine frameRD)
		{
			frameLU = new zDL_3DLine();
			frameRD = new zDL_3DLine();
			zLNSFDLiner.Types.MaterialCoord materialCoord;
			if (partsNo != -1)
			{
				materialCoord = (zLNSFDLiner.Types.MaterialCoord)material.Parts[partsNo].Coord;
			}
			else
			{
				materialCoord = (zLNSFDLiner.Types.MaterialCoord)material.Coord;
			}
			bool startCut;
			bool endCut;
			zDL_3DPoint axis = zLNMatDetail3D.CheckStraightEndCut(ref materialCoord, out startCut, out endCut);
			zDL_3DPoint pointLU = default(zDL_3DPoint);
			zDL_3DPoint pointRU = default(zDL_3DPoint);
			zDL_3DPoint pointLD = default(zDL_3DPoint);
			zDL_3DPoint pointRD = default(zDL_3DPoint);
			zDL_3DLine coreLine;
			if (startCut)
			{
				zDLPlane3D cutPlane = new zDLPlane3D();
				cutPlane.CalcPlaneVector(ref axis, ref materialCoord.Center.Ps);
				cutPlane.CrossPlaneToLine(ref materialCoord.FrameLU, ref pointLU, 0.001);
				cutPlane.CrossPlaneToLine(ref materialCoord.FrameRU, ref pointRU, 0.001);
				cutPlane.CrossPlaneToLine(ref materialCoord.FrameLD, ref pointLD, 0.001);
				cutPlane.CrossPlaneToLine(ref materialCoord.FrameRD, ref pointRD, 0.001);
			}
			else
			{
				pointLU = materialCoord.FrameLU.Ps;
				pointRU = materialCoord.FrameRU.Ps;
				pointLD = materialCoord.FrameLD.Ps;
				pointRD = materialCoord.FrameRD.Ps;
			}
			zLNMatDetail3D.ProjectCoreLine(ref pointLU, ref pointRU, ref pointLD, ref pointRD, ref barMaterial, material.Set, material.Pair, out coreLine);
			frameLU.Ps = coreLine.Ps;
			frameRD.Ps = coreLine.Pe;
			if (endCut)
			{
				zDLPlane3D cutPlane2 = new zDLPlane3D();
				cutPlane2.CalcPlaneVector(ref axis, ref materialCoord.Center.Pe);
				cutPlane2.CrossPlaneToLine(ref materialCoord.FrameLU, ref pointLU, 0.001);
				cutPlane2.CrossPlaneToLine(ref materialCoord.FrameRU, ref pointRU, 0.001);
				cutPlane2.CrossPlaneToLine(ref materialCoord.FrameLD, ref pointLD, 0.001);
				cutPlane2.CrossPlaneToLine(ref materialCoord.FrameRD, ref pointRD, 0.001);
			}
			else
			{
				pointLU = materialCoord.FrameLU.Pe;
				pointRU = materialCoord.FrameRU.Pe;
				pointLD = materialCoord.FrameLD.Pe;
				pointRD = materialCoord.FrameRD.Pe;
			}
			zLNMatDetail3D.ProjectCoreLine(ref pointLU, ref pointRU, ref pointLD, ref pointRD, ref barMaterial, material.Set, material.Pair, out coreLine);
			frameLU.Pe = coreLine.Ps;
			frameRD.Pe = coreLine.Pe;
			// As in BuildPartLines, lines built on sections across the member are intersected with
			// the real end faces. The start is trimmed first, using the end points already
			// computed.
			if (startCut || endCut)
			{
				zDLPlane3D startPlane = new zDLPlane3D();
				startPlane.CalcPlane(ref materialCoord.FrameLU.Ps, ref materialCoord.FrameLD.Ps, ref materialCoord.FrameRU.Ps);
				zDLPlane3D endPlane = new zDLPlane3D();
				endPlane.CalcPlane(ref materialCoord.FrameLU.Pe, ref materialCoord.FrameLD.Pe, ref materialCoord.FrameRU.Pe);
				zDL_3DPoint startPoint = default(zDL_3DPoint);
				zDL_3DPoint endPoint = default(zDL_3DPoint);
				if (startCut)
				{
					startPlane.CrossPlaneToLine(ref frameLU.Ps, ref frameLU.Pe, ref startPoint, 0.001);
					frameLU.Ps = startPoint;
					startPlane.CrossPlaneToLine(ref frameRD.Ps, ref frameRD.Pe, ref startPoint, 0.001);
					frameRD.Ps = startPoint;
				}
				if (endCut)
				{
					endPlane.CrossPlaneToLine(ref frameLU.Ps, ref frameLU.Pe, ref endPoint, 0.001);
					frameLU.Pe = endPoint;
					endPlane.CrossPlaneToLine(ref frameRD.Ps, ref frameRD.Pe, ref endPoint, 0.001);
					frameRD.Pe = endPoint;
				}
			}
		}

		/// <summary>
		/// Runs the same flatten-and-lift steps as ProjectWebPoints, but passes Pair instead of
		/// SB_Rise and asks GetDataMatCore for a single 2D core line. Both endpoints of that line
		/// get Z = 0 in the local frame and are mapped back to 3D.
		/// </summary>
		private static void ProjectCoreLine(ref zDL_3DPoint pointLU, ref zDL_3DPoint pointRU, ref zDL_3DPoint pointLD, ref zDL_3DPoint pointRD, ref BarModel.BarTypes.Material barMaterial, zLNSFDLiner.Enums.MaterialSet materialSet, BarModel.BarEnums.Pair pair, out zDL_3DLine coreLine)
		{
			coreLine = new zDL_3DLine();
			zDL_3DPoint v = default(zDL_3DPoint);
			Geometry3D.Vector.NormalLine(ref pointLU, ref pointLD, ref pointRD, ref v);
			zDL_3DLine normalLine = new zDL_3DLine();
			normalLine.Ps = pointLU;
			normalLine.Pe.X = normalLine.Ps.X + v.X;
			normalLine.Pe.Y = normalLine.Ps.Y + v.Y;
			normalLine.Pe.Z = normalLine.Ps.Z + v.Z;
			zDL_Line planLine = new zDL_Line(new zDL_Point(normalLine.Ps.X, normalLine.Ps.Y), new zDL_Point(normalLine.Pe.X, normalLine.Pe.Y));
			double deg = zDLCAD.Angle.Line(ref planLine.Ps, ref planLine.Pe);
			double tilt = 90.0 - Geometry3D.Angle.PlaneXY_Z(ref normalLine.Ps, ref normalLine.Pe);
			zDLAffine3D affine = new zDLAffine3D();
			affine.Move_Minus(ref normalLine.Ps);
			affine.RotateZ(-deg);
			affine.RotateY(-tilt);
			zLNMaterialRect.MaterialRectTypes.DataMatCore dataMatCore = new zLNMaterialRect.MaterialRectTypes.DataMatCore();
			zDL_3DPoint localLU = new zDL_3DPoint(ref pointLU);
			affine.ConvertDirect(ref localLU);
			zDL_3DPoint localRU = new zDL_3DPoint(ref pointRU);
			affine.ConvertDirect(ref localRU);
			zDL_3DPoint localLD = new zDL_3DPoint(ref pointLD);
			affine.ConvertDirect(ref localLD);
			zDL_3DPoint localRD = new zDL_3DPoint(ref pointRD);
			affine.ConvertDirect(ref localRD);
			dataMatCore.RectPos[0].X = localLU.X;
			dataMatCore.RectPos[0].Y = localLU.Y;
			dataMatCore.RectPos[1].X = localLD.X;
			dataMatCore.RectPos[1].Y = localLD.Y;
			dataMatCore.RectPos[2].X = localRD.X;
			dataMatCore.RectPos[2].Y = localRD.Y;
			dataMatCore.RectPos[3].X = localRU.X;
			dataMatCore.RectPos[3].Y = localRU.Y;
			dataMatCore.Material = barMaterial;
			dataMatCore.MaterialSet = materialSet;
			dataMatCore.Pair = pair;
			zDL_Line localCore;
			zLNMaterialRect.GetDataMatCore(dataMatCore, out localCore);
			// The inverse must come after all forward conversions of the corners.
			affine.CreateInverseMatrix();
			coreLine.Ps.X = localCore.Ps.X;
			coreLine.Ps.Y = localCore.Ps.Y;
			coreLine.Ps.Z = 0.0;
			coreLine.Pe.X = localCore.Pe.X;
			coreLine.Pe.Y = localCore.Pe.Y;
			coreLine.Pe.Z = 0.0;
			affine.ConvertDirectInverse(ref coreLine.Ps);
			affine.ConvertDirectInverse(ref coreLine.Pe);
		}

		/// <summary>
		/// Arch counterpart of the straight overload without a part number. It resolves the bar
		/// material from part 0 and returns empty Arc3D values if Parts is non-empty and the lookup
		/// fails. It always works on the whole material and never on a single part.
		/// </summary>
		public static void MakeMatCore3D_Arch(zLNSFDLiner.Types.Material vobjMaterial, ref zLNSFDLiner vobjSFDLiner, out Arc3D robjFrameLU, out Arc3D robjFrameRD)
		{
			BarModel.BarTypes.Material material = null;
			if (vobjMaterial.Parts.Count != 0 && !vobjSFDLiner.Get_BzMaterial(vobjMaterial.Parts[0].BzMatID, out material))
			{
				robjFrameLU = new Arc3D();
				robjFrameRD = new Arc3D();
				return;
			}
			zLNMatDetail3D.BuildArchLines(ref vobjMaterial, ref material, out robjFrameLU, out robjFrameRD);
		}

		/// <summary>
		/// Builds the two core arcs of an arched member. GetCoordCut_Arch is called with -1 and 0
		/// and supplies the arch coordinates and byte cut flags; a return of 1 leaves both arcs as
		/// new empty Arc3D values. ProjectCoreLine is applied directly to the frame corners at each
		/// end, without the cross-section cut used for straight members.
		/// </summary>
		private static void BuildArchLines(ref zLNSFDLiner.Types.Material material, ref BarModel.BarTypes.Material barMaterial, out Arc3D frameLU, out Arc3D frameRD)
		{
			frameLU = new Arc3D();
			frameRD = new Arc3D();
			zLNSFDLiner.Types.MaterialCoordArch materialCoordArch;
			byte startCut;
			byte endCut;
			if (GetCoordCut_Arch(ref material, -1, 0, out materialCoordArch, out startCut, out endCut) == 1)
			{
				return;
			}
			zDL_3DLine coreLine;
			zLNMatDetail3D.ProjectCoreLine(ref materialCoordArch.FrameLU.Ps, ref materialCoordArch.FrameRU.Ps, ref materialCoordArch.FrameLD.Ps, ref materialCoordArch.FrameRD.Ps, ref barMaterial, material.Set, material.Pair, out coreLine);
			frameLU.Ps = coreLine.Ps;
			frameRD.Ps = coreLine.Pe;
			zLNMatDetail3D.ProjectCoreLine(ref materialCoordArch.FrameLU.Pe, ref materialCoordArch.FrameRU.Pe, ref materialCoordArch.FrameLD.Pe, ref materialCoordArch.FrameRD.Pe, ref barMaterial, material.Set, material.Pair, out coreLine);
			frameLU.Pe = coreLine.Ps;
			frameRD.Pe = coreLine.Pe;
			// A line from the LU arc centre along FrameRU.Vector serves as the arch axis; the
			// factor 100 only sets how far apart its two points are. Each core arc's centre is
			// found on this axis from its start point, and its radius is the distance between
			// them, so both arcs share one axis.
			zDL_3DLine axisLine = new zDL_3DLine();
			axisLine.Ps = materialCoordArch.FrameLU.Pc;
			axisLine.Pe.X = axisLine.Ps.X + materialCoordArch.FrameRU.Vector.X * 100.0;
			axisLine.Pe.Y = axisLine.Ps.Y + materialCoordArch.FrameRU.Vector.Y * 100.0;
			axisLine.Pe.Z = axisLine.Ps.Z + materialCoordArch.FrameRU.Vector.Z * 100.0;
			Geometry3D.Cross.PointToLine(ref axisLine.Ps, ref axisLine.Pe, ref frameLU.Ps, ref frameLU.Pc);
			frameLU.R = Geometry3D.Dis.Line(ref frameLU.Pc, ref frameLU.Ps);
			frameLU.Direction = materialCoordArch.FrameLU.Direction;
			frameLU.Vector = materialCoordArch.FrameLU.Vector;
			Geometry3D.Cross.PointToLine(ref axisLine.Ps, ref axisLine.Pe, ref frameRD.Ps, ref frameRD.Pc);
			frameRD.R = Geometry3D.Dis.Line(ref frameRD.Pc, ref frameRD.Ps);
			frameRD.Direction = materialCoordArch.FrameRD.Direction;
			frameRD.Vector = materialCoordArch.FrameRD.Vector;
			zLNSFDLiner.Types.MaterialCoordArch coordArch;
			zDL_3DPoint normal = default(zDL_3DPoint);
			// For a cut end, the face normal is taken from material.Coord rather than from
			// materialCoordArch. The arc is then clipped by the plane through that face's LU
			// corner.
			if (startCut == 1)
			{
				coordArch = (zLNSFDLiner.Types.MaterialCoordArch)material.Coord;
				// The order of the three corners passed to NormalLineUnit depends on elevation
				// input combined with a clockwise LU arc.
				if (material.InpFace == zLNSFDLiner.Enums.InpFace.Elevation && coordArch.FrameLU.Direction == Arc2D.ArcEnums.ArcDirection.Clockwise)
				{
					Geometry3D.Vector.NormalLineUnit(ref coordArch.FrameRD.Ps, ref coordArch.FrameLU.Ps, ref coordArch.FrameLD.Ps, ref normal);
				}
				else
				{
					Geometry3D.Vector.NormalLineUnit(ref coordArch.FrameLU.Ps, ref coordArch.FrameLD.Ps, ref coordArch.FrameRD.Ps, ref normal);
				}
				zDL_3DPoint startPoint;
				// MaterialEdge.Start selects which end of the arc is replaced, and both arcs are
				// clipped by the same plane.
				zLNSFDLiner.Types.MaterialCoordArch.Cross_PlaneToArc(ref frameLU, ref coordArch.FrameLU.Ps, ref normal, zLNSFDLiner.Enums.MaterialEdge.Start, out startPoint);
				frameLU.Ps = startPoint;
				zLNSFDLiner.Types.MaterialCoordArch.Cross_PlaneToArc(ref frameRD, ref coordArch.FrameLU.Ps, ref normal, zLNSFDLiner.Enums.MaterialEdge.Start, out startPoint);
				frameRD.Ps = startPoint;
			}
			if (endCut == 1)
			{
				// The end face by default uses RD, LD, LU, the reverse of the start face's default
				// order, and MaterialEdge.End replaces the arc end points.
				coordArch = (zLNSFDLiner.Types.MaterialCoordArch)material.Coord;
				if (material.InpFace == zLNSFDLiner.Enums.InpFace.Elevation && coordArch.FrameLU.Direction == Arc2D.ArcEnums.ArcDirection.Clockwise)
				{
					Geometry3D.Vector.NormalLineUnit(ref coordArch.FrameLU.Pe, ref coordArch.FrameRD.Pe, ref coordArch.FrameLD.Pe, ref normal);
				}
				else
				{
					Geometry3D.Vector.NormalLineUnit(ref coordArch.FrameRD.Pe, ref coordArch.FrameLD.Pe, ref coordArch.FrameLU.Pe, ref normal);
				}
				zDL_3DPoint ps;
				zLNSFDLiner.Types.MaterialCoordArch.Cross_PlaneToArc(ref frameLU, ref coordArch.FrameLU.Pe, ref normal, zLNSFDLiner.Enums.MaterialEdge.End, out ps);
				frameLU.Pe = ps;
				zLNSFDLiner.Types.MaterialCoordArch.Cross_PlaneToArc(ref frameRD, ref coordArch.FrameLU.Pe, ref normal, zLNSFDLiner.Enums.MaterialEdge.End, out ps);
				frameRD.Pe = ps;
			}
		}

		/// <summary>
		/// Delegates to BuildDetailLines with flag 0 and returns its result unchanged.
		/// </summary>
		public static byte MakeMatDetail3D_Arch(ref zLNSFDLiner.Types.Material vobjMaterial, int vintPartsNo, ref BarModel.BarTypes.Material vobjMaterial_B, double vdblAngle, out zLNSFDLiner.Types.MaterialCoordArch robjCoordArch, out List<Definitions.PosGroup3D> rcolPs, out List<Definitions.PosGroup3D> rcolPe, out List<Definitions.PosGroup3D> rcolEndPs, out List<Definitions.PosGroup3D> rcolEndPe)
		{
			return zLNMatDetail3D.BuildDetailLines(ref vobjMaterial, vintPartsNo, ref vobjMaterial_B, vdblAngle, 0, out robjCoordArch, out rcolPs, out rcolPe, out rcolEndPs, out rcolEndPe);
		}

		/// <summary>
		/// Identical to MakeMatDetail3D_Arch except that BuildDetailLines receives flag 1 instead
		/// of 0.
		/// </summary>
		public static byte MakeMatDetail3D_Arch_G(ref zLNSFDLiner.Types.Material vobjMaterial, int vintPartsNo, ref BarModel.BarTypes.Material vobjMaterial_B, double vdblAngle, out zLNSFDLiner.Types.MaterialCoordArch robjCoordArch, out List<Definitions.PosGroup3D> rcolPs, out List<Definitions.PosGroup3D> rcolPe, out List<Definitions.PosGroup3D> rcolEndPs, out List<Definitions.PosGroup3D> rcolEndPe)
		{
			return zLNMatDetail3D.BuildDetailLines(ref vobjMaterial, vintPartsNo, ref vobjMaterial_B, vdblAngle, 1, out robjCoordArch, out rcolPs, out rcolPe, out rcolEndPs, out rcolEndPe);
		}
	}
}
