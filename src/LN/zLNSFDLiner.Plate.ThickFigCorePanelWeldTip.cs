/*
 * Builds the two face lines of a plate's thickness section as lists of 2D figures, then cuts their
 * ends to show weld gaps and bevels. Both methods start from msubCalc_PartsThickLine for part 0.
 * That call gives one line per face and, for each end, the index of the part figure and of the
 * Combine entry found there, with -1 meaning none. Calc_ThickFig2_CorePanel stays on part 0 and,
 * in weld modes, moves end points by a plate-angle offset, a weld gap and a bevel.
 * Calc_ThickFig2_WeldTip first follows the Combine chain outward from each end, joining lines at
 * intersections and adding bend arcs, and then applies only the bevel where the weld tip kind is
 * BeforeAfter. Both return empty lists when a face line is missing.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LN
{
	public partial class zLNSFDLiner
	{
		public partial class Types
		{
			public partial class Plate : Geometry.IDLCopy<Plate>
			{
				/// <summary>
				/// 板断面図の作成
				/// </summary>
				public void Calc_ThickFig2_CorePanel(
						out System.Collections.Generic.List<Figure2D> rcolFig1,
						out System.Collections.Generic.List<Figure2D> rcolFig2,
						Enums.Calc_ThickFig venmCalc)
				{
					Geometry.zDL_3DPoint p1 = default(Geometry.zDL_3DPoint), p2 = default(Geometry.zDL_3DPoint);
					Geometry.zDL_Point p = default(Geometry.zDL_Point);
					rcolFig1 = new System.Collections.Generic.List<Figure2D>();
					rcolFig2 = new System.Collections.Generic.List<Figure2D>();
					// nomalline is true for the three "2" variants and is passed as the mode flag
					// to msubCalc_PartsThickLine; the weld steps below treat each "2" variant like
					// its plain counterpart.
					bool nomalline = false;
					if ((venmCalc == Enums.Calc_ThickFig.None2)
						|| (venmCalc == Enums.Calc_ThickFig.Mat_WeldNormal2)
						|| (venmCalc == Enums.Calc_ThickFig.Mat_WeldDetail2)) {
						nomalline = true;
					}
					//線分で母材板厚を作成
					var itemCheck = new int[2];
					// Each array has one slot per end, 0 for the start and 1 for the end.
					// itemCheck is never reassigned in this method, so every part lookup here uses
					// part 0.
					var partsindex = new int[2];
					var figindex = new int[2];
					Geometry.zDL_Line[] line_t = new Geometry.zDL_Line[2];
					msubCalc_PartsThickLine(0, nomalline,
						out line_t[0],
						out line_t[1],
						out partsindex[0],
						out partsindex[1],
						out figindex[0],
						out figindex[1]);
					// With either face line missing, the caller gets two empty lists.
					if (line_t[0] == null || line_t[1] == null) {
						return;
					}
					// In this method each list holds only this one line, so its first and last
					// figure are the same.
					rcolFig1.Add(new Figure2D(line_t[0]));
					rcolFig2.Add(new Figure2D(line_t[1]));

					// Only the four weld modes go on to end cutting; None and None2 keep the plain
					// lines.
					if ((venmCalc != Enums.Calc_ThickFig.Mat_WeldNormal)
						&& (venmCalc != Enums.Calc_ThickFig.Mat_WeldDetail)
						&& (venmCalc != Enums.Calc_ThickFig.Mat_WeldNormal2)
						&& (venmCalc != Enums.Calc_ThickFig.Mat_WeldDetail2)) {
						return;
					}
					//板断面図用の処理
					for (int idxno = 0; idxno < 2; idxno++) {
						// An end with no part figure keeps its point.
						if (partsindex[idxno] != -1) {
							Figure2D fig = Parts[itemCheck[idxno]].Figure[partsindex[idxno]];
							Geometry.zDL_Line[] line2_t = new Geometry.zDL_Line[2];
							Geometry.zDL_Point[] uv = new Geometry.zDL_Point[2];
							// line2_t swaps the order: slot 0 is the rcolFig2 line and slot 1 the
							// rcolFig1 line. At the start uv points from Ps to Pe, and at the end
							// from Pe to Ps, so a positive offset along uv always moves that end
							// point inward along its own line.
							if (idxno == 0) {
								// Only line figures can be cast to zDL_Line, so an end whose
								// figure is of another kind is skipped.
								if ((rcolFig1[0].Kind != Enums.Figure2DKind.Line)
									|| (rcolFig2[0].Kind != Enums.Figure2DKind.Line)) {
									continue;
								}
								line2_t[0] = (Geometry.zDL_Line)rcolFig2[0].Figure;
								line2_t[1] = (Geometry.zDL_Line)rcolFig1[0].Figure;
								Geometry.zDLCAD.Vector.LineUnit(ref line2_t[0].Ps, ref line2_t[0].Pe, ref uv[0]);
								Geometry.zDLCAD.Vector.LineUnit(ref line2_t[1].Ps, ref line2_t[1].Pe, ref uv[1]);
							}
							else {
								if ((rcolFig1[rcolFig1.Count - 1].Kind != Enums.Figure2DKind.Line)
									|| (rcolFig2[rcolFig2.Count - 1].Kind != Enums.Figure2DKind.Line)) {
									continue;
								}
								line2_t[0] = (Geometry.zDL_Line)rcolFig2[rcolFig2.Count - 1].Figure;
								line2_t[1] = (Geometry.zDL_Line)rcolFig1[rcolFig1.Count - 1].Figure;
								Geometry.zDLCAD.Vector.LineUnit(ref line2_t[0].Pe, ref line2_t[0].Ps, ref uv[0]);
								Geometry.zDLCAD.Vector.LineUnit(ref line2_t[1].Pe, ref line2_t[1].Ps, ref uv[1]);
							}

							if (fig.SideInfo != null) {   //溶接情報を持っているときのみ
								//部品が組み合わさる角度により溶接部材をずらす距離
								Geometry.zDL_3DPoint zeroVector = Geometry.zDL_3DPoint.Zero;
								// A zero Plane_Vector means no joining direction is stored, so the
								// angle offset is skipped.
								if (zeroVector.Comp(ref fig.SideInfo.Plane_Vector) == false) {
									// p1 is the unit normal of part 0's plane through its first
									// three 3D points; its angle to Plane_Vector shows how
									// obliquely the joined member meets the plate.
									Geometry.Geometry3D.Vector.NormalLineUnit(ref Parts[itemCheck[idxno]].Pos3D[0],
										ref Parts[itemCheck[idxno]].Pos3D[1],
										ref Parts[itemCheck[idxno]].Pos3D[2],
										ref p1);
									double angle = Geometry.Geometry3D.Angle.Vector2(ref p1, ref fig.SideInfo.Plane_Vector);
									// At a right angle no offset is needed. Otherwise each face
									// moves by its distance from the basis times tan(90 - angle).
									// For example, with Bottom basis, BasisShift 0, Thick 12 and a
									// converted angle of 45, dGap[0] = 12 and dGap[1] = 0. Center
									// basis leaves both offsets at zero.
									if (Geometry.zDLCAD.Comp.DEG(angle, 90.0) == false) {
										double[] dGap = new double[2];
										if (angle > 90.0) {
											angle = Math.Abs(Geometry.zDLCAD.Conv.DEG90to90(angle));
											switch (Basis) {
												case Enums.PlateBasis.Center:
													break;

												case Enums.PlateBasis.Bottom:
													dGap[0] = (Thick - BasisShift) * Math.Tan(Geometry.zDLCAD.Conv.ToRAD(90.0 - angle));
													dGap[1] = (-BasisShift) * Math.Tan(Geometry.zDLCAD.Conv.ToRAD(90.0 - angle));
													break;

												case Enums.PlateBasis.Top:
													dGap[0] = (BasisShift) * Math.Tan(Geometry.zDLCAD.Conv.ToRAD(90.0 - angle));
													dGap[1] = -(Thick - BasisShift) * Math.Tan(Geometry.zDLCAD.Conv.ToRAD(90.0 - angle));
													break;
											}
										}
										else {
											// Below 90 degrees the same sizes are used with the
											// signs reversed, so the faces move the other way
											// along uv.
											angle = Math.Abs(Geometry.zDLCAD.Conv.DEG90to90(angle));
											switch (Basis) {
												case Enums.PlateBasis.Bottom:
													dGap[0] = -(Thick - BasisShift) * Math.Tan(Geometry.zDLCAD.Conv.ToRAD(90.0 - angle));
													dGap[1] = (BasisShift) * Math.Tan(Geometry.zDLCAD.Conv.ToRAD(90.0 - angle));
													break;

												case Enums.PlateBasis.Top:
													dGap[0] = -(BasisShift) * Math.Tan(Geometry.zDLCAD.Conv.ToRAD(90.0 - angle));
													dGap[1] = (Thick - BasisShift) * Math.Tan(Geometry.zDLCAD.Conv.ToRAD(90.0 - angle));
													break;

												case Enums.PlateBasis.Center:
													break;
											}
										}
										// dGap[0] moves the rcolFig2 line and dGap[1] moves the
										// rcolFig1 line, at Ps for the start and at Pe for the
										// end.
										if (idxno == 0) {
											line2_t[0].Ps.X += dGap[0] * uv[0].X;
											line2_t[0].Ps.Y += dGap[0] * uv[0].Y;
											line2_t[1].Ps.X += dGap[1] * uv[1].X;
											line2_t[1].Ps.Y += dGap[1] * uv[1].Y;
										}
										else {
											line2_t[0].Pe.X += dGap[0] * uv[0].X;
											line2_t[0].Pe.Y += dGap[0] * uv[0].Y;
											line2_t[1].Pe.X += dGap[1] * uv[1].X;
											line2_t[1].Pe.Y += dGap[1] * uv[1].Y;
										}
									}
								}

								// The Normal modes stop after the angle offset; the Detail modes
								// also apply the gap and bevel from the weld table.
								switch (venmCalc) {
									case Enums.Calc_ThickFig.Mat_WeldNormal:
									case Enums.Calc_ThickFig.Mat_WeldNormal2:
										break;
									default:
										// The weld entry is chosen from the side's weld index,
										// weld method, this plate's Thick, weld part, half-gap
										// value and Standard; its GapNum and Sta1 are used below.
										SteelFrame.WeldCommon.WeldModel.Item WeldItem = SteelFrame.WeldCommon.Get.WeldInfo(
											fig.SideInfo.WeldBuiIndex,
											fig.SideInfo.WeldMethodID,
											Thick,
											fig.SideInfo.WeldBui,
											fig.SideInfo.WeldGapHalf,
											Standard);

										double dGap = WeldItem.GapNum;
										// When a joining plane is known, the gap is stretched onto
										// the plate line. p2 is Plane_Vector's direction within
										// part 0's plane, and dAngle is its angle to the line. The
										// formula then equals GapNum / cos(dAngle): with GapNum 6
										// and dAngle 60, dx = 3 and sqrt(27) / tan(30) = 9, so
										// dGap = 12.
										if (Geometry.zDL_3DPoint.Zero.Comp(ref fig.SideInfo.Plane_Vector) == false) {
											var uv3 = new Geometry.zDL_3DPoint(uv[0].X, uv[0].Y, 0.0);
											var PL = new Geometry.zDLPlane3D();
											PL.CalcPlane(ref Parts[itemCheck[idxno]].Pos3D[0],
												ref Parts[itemCheck[idxno]].Pos3D[1],
												ref Parts[itemCheck[idxno]].Pos3D[2]);
											var line = new Geometry.zDL_3DLine();
											// Projecting the origin and the tip of Plane_Vector
											// onto the plane gives a segment along Plane_Vector's
											// in-plane part.
											PL.CrossPoint(Geometry.zDL_3DPoint.Zero, ref line.Ps); // 原点
											PL.CrossPoint(fig.SideInfo.Plane_Vector, ref line.Pe);
											Geometry.Geometry3D.Vector.Line(ref line.Ps, ref line.Pe, ref p2);
											double dAngle = Geometry.Geometry3D.Angle.Vector2(ref p2, ref uv3);
											double dx = dGap * Math.Cos(Geometry.zDLCAD.Conv.ToRAD(dAngle));
											dGap = dx + Math.Sqrt(dGap * dGap - dx * dx) / Math.Tan(Geometry.zDLCAD.Conv.ToRAD(90.0 - dAngle));
										}

										// A Right tip moves the rcolFig1 line's end inward by the
										// gap, and a Back tip moves the rcolFig2 line's end; any
										// other tip moves neither.
										if (fig.SideInfo.WeldTip == Enums.Figure2DSideWeldTip.Right) {
											if (idxno == 0) {
												line2_t[1].Ps.X += dGap * uv[1].X;
												line2_t[1].Ps.Y += dGap * uv[1].Y;
											}
											else {
												line2_t[1].Pe.X += dGap * uv[1].X;
												line2_t[1].Pe.Y += dGap * uv[1].Y;
											}
										}
										else if (fig.SideInfo.WeldTip == Enums.Figure2DSideWeldTip.Back) {
											if (idxno == 0) {
												line2_t[0].Ps.X += dGap * uv[0].X;
												line2_t[0].Ps.Y += dGap * uv[0].Y;
											}
											else {
												line2_t[0].Pe.X += dGap * uv[0].X;
												line2_t[0].Pe.Y += dGap * uv[0].Y;
											}
										}
										//ベベルの切り欠き分
										double dBev = 0;
										// dSta1 is the bevel angle in degrees, taken from the weld
										// entry unless the side overrides it. The bevel runs Thick
										// * tan(dSta1) along the face, so Thick 12 at 35 degrees
										// gives about 8.40.
										double dSta1 = WeldItem.Sta1;
										if (fig.SideInfo.xBevelSta1.HasValue) {
											dSta1 = fig.SideInfo.xBevelSta1.Value;
										}
										if (Geometry.zDLCAD.Comp.DEG(dSta1, 0) == false) {
											dBev = Thick / Math.Tan(Geometry.zDLCAD.Conv.ToRAD(90.0 - dSta1));
										}

										Geometry.zDL_Point ps = new Geometry.zDL_Point();
										// A point on the tip-side face is moved inward by dBev and
										// dropped onto the other face's line with PointToLine.
										// That foot becomes the other face's end, so the two ends
										// are joined by the bevel slope. Right uses the rcolFig1
										// line as the tip side.
										if (fig.SideInfo.WeldTip == Enums.Figure2DSideWeldTip.Right) {
											if (idxno == 0) {
												ps = new Geometry.zDL_Point(ref line2_t[1].Ps);
												if (Geometry.zDLCAD.Comp.Dbl(dBev, 0) == false) {
													ps.X += dBev * uv[1].X;
													ps.Y += dBev * uv[1].Y;
												}
											}
											else {
												ps = new Geometry.zDL_Point(ref line2_t[1].Pe);
												if (Geometry.zDLCAD.Comp.Dbl(dBev, 0) == false) {
													ps.X += dBev * uv[1].X;
													ps.Y += dBev * uv[1].Y;
												}
											}
											Geometry.zDLCAD.Cross.PointToLine(ref ps,
												ref line2_t[0].Ps,
												ref line2_t[0].Pe,
												ref p);
											if (idxno == 0) {
												line2_t[0].Ps = p;
											}
											else {
												line2_t[0].Pe = p;
											}

										}
										else if (fig.SideInfo.WeldTip == Enums.Figure2DSideWeldTip.Back) {
											// Same as the Right case with the faces exchanged: the
											// rcolFig2 line is the tip side and the rcolFig1 line
											// gets the new end.
											if (idxno == 0) {
												ps = new Geometry.zDL_Point(ref line2_t[0].Ps);
												if (Geometry.zDLCAD.Comp.Dbl(dBev, 0) == false) {
													ps.X += dBev * uv[0].X;
													ps.Y += dBev * uv[0].Y;
												}
											}
											else {
												ps = new Geometry.zDL_Point(ref line2_t[0].Pe);
												if (Geometry.zDLCAD.Comp.Dbl(dBev, 0) == false) {
													ps.X += dBev * uv[0].X;
													ps.Y += dBev * uv[0].Y;
												}
											}
											Geometry.zDLCAD.Cross.PointToLine(ref ps,
												ref line2_t[1].Ps,
												ref line2_t[1].Pe,
												ref p);
											if (idxno == 0) {
												line2_t[1].Ps = p;
											}
											else {
												line2_t[1].Pe = p;
											}
										}
										break;
								}
							}
						}
					}
				}

				/// <summary>
				/// 板厚表示用図形リストを結合先の部材までつないで作成する。
				/// </summary>
				public void Calc_ThickFig2_WeldTip(
						out System.Collections.Generic.List<Figure2D> rcolFig1,
						out System.Collections.Generic.List<Figure2D> rcolFig2,
						bool vblnCrossXY)
				{
					Geometry.zDL_Point p = default(Geometry.zDL_Point);
					rcolFig1 = new System.Collections.Generic.List<Figure2D>();
					rcolFig2 = new System.Collections.Generic.List<Figure2D>();

					// vblnCrossXY is passed straight through as the mode flag of
					// msubCalc_PartsThickLine, both for part 0 and for each joined part below.
					bool nomalline = vblnCrossXY;

					//線分で母材板厚を作成
					var itemCheck = new int[2];
					var partsindex = new int[2];
					var figindex = new int[2];
					Geometry.zDL_Line[] line_t = new Geometry.zDL_Line[2];
					msubCalc_PartsThickLine(0, nomalline,
						out line_t[0],
						out line_t[1],
						out partsindex[0],
						out partsindex[1],
						out figindex[0],
						out figindex[1]);

					if (line_t[0] == null || line_t[1] == null) {
						return;
					}
					// The start walk below inserts joined parts at the front and the end walk
					// appends them, so each list stays ordered from the start side to the end
					// side.
					rcolFig1.Add(new Figure2D(line_t[0]));
					rcolFig2.Add(new Figure2D(line_t[1]));

					// The chain walk runs only if at least one end has a Combine entry.
					if (figindex[0] != -1 || figindex[1] != -1) {
						// Unit normals of every part plane, used below to check that both joined
						// parts have a normal with zero Z before a bend radius is drawn.
						Geometry.zDL_3DPoint[] partNormals = new Geometry.zDL_3DPoint[Parts.Count];
						for (int l = 0; l < Parts.Count; l++) {
							Geometry.Geometry3D.Vector.NormalLineUnit(ref Parts[l].Pos3D[0],
								ref Parts[l].Pos3D[1],
								ref Parts[l].Pos3D[2],
								ref partNormals[l]);
						}


						// index is the part the walk is on, starting at part 0.
						int index = 0;
						// update_combi records the Combine entries already followed. It stops a
						// closed chain from looping, and because both walks share it, the end walk
						// cannot retrace the entries the start walk took.
						System.Collections.Generic.HashSet<int> update_combi = new System.Collections.Generic.HashSet<int>();
						while (true) {
							if (figindex[0] == -1) {
								break;
							}

							if (update_combi.Contains(figindex[0]) == true) {
								break;
							}
							update_combi.Add(figindex[0]);

							PlateCombine com = Combine[figindex[0]];

							PlateFigSide fside;
							// The combine must name the current part, and the walk moves to its
							// other part; a combine that does not name the current part ends the
							// walk.
							if (com.Parts1.PartsNo == index) {
								fside = com.Parts2;
							}
							else if (com.Parts2.PartsNo == index) {
								fside = com.Parts1;
							}
							else {
								break;
							}
							index = fside.PartsNo;

							Geometry.zDL_Line[] line_1 = new Geometry.zDL_Line[2];
							int partsindexEnd, figindexEnd, partsindexNext, figindexNext;
							// For the next part, its start-side outputs (partsindexNext,
							// figindexNext) carry the walk further from the start; its end-side
							// outputs are not used.
							msubCalc_PartsThickLine(index, nomalline,
								out line_1[0],
								out line_1[1],
								out partsindexNext,
								out partsindexEnd,
								out figindexNext,
								out figindexEnd);
							if (line_1[0] == null || line_1[1] == null) {
								break;
							}

							//接続する図形，接続させる図形
							Geometry.zDL_Line[] endLines = new Geometry.zDL_Line[2];
							endLines[0] = (Geometry.zDL_Line)rcolFig1[0].Figure;
							endLines[1] = (Geometry.zDL_Line)rcolFig2[0].Figure;

							// When the new part's face ends do not meet the current first lines'
							// starts, both pairs are cut or extended to their intersections. If
							// either pair has no intersection, the walk stops before inserting
							// anything.
							if ((!endLines[0].Ps.Comp(ref line_1[0].Pe))
								|| (!endLines[1].Ps.Comp(ref line_1[1].Pe))) {
								//交点を探す
								Geometry.zDL_Point[] tCrossP = new Geometry.zDL_Point[2];
								bool blnCross = Geometry.zDLCAD.Cross.LineToLine(ref line_1[0], ref endLines[0], ref tCrossP[0]);
								if (blnCross) {
									blnCross = Geometry.zDLCAD.Cross.LineToLine(ref line_1[1], ref endLines[1], ref tCrossP[1]);
								}
								if (!blnCross) {
									break;
								}
								endLines[0].Ps = tCrossP[0];
								endLines[1].Ps = tCrossP[1];

								line_1[0].Pe = tCrossP[0];
								line_1[1].Pe = tCrossP[1];
							}
							// From here the start of the drawing belongs to the new part, so the
							// final weld pass uses its figure and Combine entry.
							itemCheck[0] = index;
							partsindex[0] = partsindexNext;
							figindex[0] = figindexNext;

							double[] r = new double[2];
							Geometry.Arc2D.ArcEnums.ArcDirection ad = Geometry.Arc2D.ArcEnums.ArcDirection.CW;

							// A bend is drawn only for a nonzero combine R with both part normals
							// having a Z of 0. ad depends on which side of the new part's line the
							// current line's far end lies. Each face radius is R adjusted by the
							// basis: with Center, R 20, Thick 12 and Line_Right, r[0] = 14 and
							// r[1] = 26.
							if ((Geometry.zDLCAD.Comp.Dbl(com.R, 0) == false) && (Geometry.zDLCAD.Comp.Dbl(partNormals[com.Parts1.PartsNo].Z, 0) == true)
								&& (Geometry.zDLCAD.Comp.Dbl(partNormals[com.Parts2.PartsNo].Z, 0) == true)) {

								Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult re = Geometry.zDLCAD.Check.RelationLineToPoint(ref endLines[0].Pe, ref line_1[0].Ps, ref line_1[0].Pe);
								if (re == Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult.Line_Right) {
									ad = Geometry.Arc2D.ArcEnums.ArcDirection.CCW;
								}
								else {
									ad = Geometry.Arc2D.ArcEnums.ArcDirection.CW;
								}

								r[0] = com.R;
								r[1] = com.R;
								switch (Basis) {
									case Enums.PlateBasis.Center:
										if (re == Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult.Line_Right) {
											r[0] -= Thick * 0.5;
											r[1] += Thick * 0.5;
										}
										else {
											r[0] += Thick * 0.5;
											r[1] -= Thick * 0.5;
										}
										break;

									case Enums.PlateBasis.Bottom:
										if (re == Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult.Line_Right) {
											r[1] += Thick;
										}
										else {
											r[1] -= Thick;
										}
										break;

									case Enums.PlateBasis.Top:
										if (re == Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult.Line_Right) {
											r[0] -= Thick;
										}
										else {
											r[0] += Thick;
										}
										break;
								}
							}

							// Slots 0 and 2 are the new part's face lines, and slots 1 and 3 are
							// the current first lines they meet.
							Figure2D[] cornerFigs = new Figure2D[4];
							cornerFigs[0] = new Figure2D(line_1[0]);
							cornerFigs[1] = new Figure2D(endLines[0]);
							cornerFigs[2] = new Figure2D(line_1[1]);
							cornerFigs[3] = new Figure2D(endLines[1]);

							// With no positive radius, the new lines go in front as sharp corners.
							// Otherwise each face is handled on its own: with R 5, Thick 12,
							// Center and Line_Right, r[0] = -1 stays sharp while r[1] = 11 gets an
							// arc.
							if ((r[0] <= 0) && (r[1] <= 0)) {
								rcolFig1.Insert(0, cornerFigs[0]);
								rcolFig2.Insert(0, cornerFigs[2]);
							}
							else {
								if (r[0] > 0) {
									List<Figure2D> Fig1;
									// When Make_OutlineR returns figures, they replace the current
									// first figure; inserting them from the last one down keeps
									// Fig1's own order at the front. An empty result falls back to
									// the plain new line.
									zLNScallop.Make_OutlineR(cornerFigs[0], cornerFigs[1], ad, r[0], out Fig1);
									if (Fig1.Count == 0) {
										rcolFig1.Insert(0, cornerFigs[0]);
									}
									else {
										rcolFig1.RemoveAt(0);
										for (int i = Fig1.Count - 1; i >= 0; i--) {
											rcolFig1.Insert(0, Fig1[i]);
										}
									}
								}
								else {
									rcolFig1.Insert(0, cornerFigs[0]);
								}

								if (r[1] > 0) {
									List<Figure2D> Fig2;
									zLNScallop.Make_OutlineR(cornerFigs[2], cornerFigs[3], ad, r[1], out Fig2);
									if (Fig2.Count == 0) {
										rcolFig2.Insert(0, cornerFigs[2]);
									}
									else {
										rcolFig2.RemoveAt(0);
										for (int i = Fig2.Count - 1; i >= 0; i--) {
											rcolFig2.Insert(0, Fig2[i]);
										}
									}
								}
								else {
									rcolFig2.Insert(0, cornerFigs[2]);
								}
							}
						}

						// The end walk restarts at part 0 and mirrors the start walk: it follows
						// figindex[1], appends to the lists, and meets the new part's starts with
						// the ends of the current last lines.
						index = 0;
						while (true) {
							if (figindex[1] == -1) {
								break;
							}

							if (update_combi.Contains(figindex[1]) == true) {
								break;
							}
							update_combi.Add(figindex[1]);

							PlateCombine com = Combine[figindex[1]];

							PlateFigSide fside;
							if (com.Parts1.PartsNo == index) {
								fside = com.Parts2;
							}
							else if (com.Parts2.PartsNo == index) {
								fside = com.Parts1;
							}
							else {
								break;
							}
							index = fside.PartsNo;

							Geometry.zDL_Line[] line_1 = new Geometry.zDL_Line[2];
							int partsindexStart, figindexStart, partsindexNext, figindexNext;
							// Here the next part's end-side outputs carry the walk on, and its
							// start-side outputs are not used.
							msubCalc_PartsThickLine(index, nomalline,
								out line_1[0],
								out line_1[1],
								out partsindexStart,
								out partsindexNext,
								out figindexStart,
								out figindexNext);
							if (line_1[0] == null || line_1[1] == null) {
								break;
							}

							//接続する図形，接続させる図形
							Geometry.zDL_Line[] endLines = new Geometry.zDL_Line[2];
							endLines[0] = (Geometry.zDL_Line)rcolFig1[rcolFig1.Count - 1].Figure;
							endLines[1] = (Geometry.zDL_Line)rcolFig2[rcolFig2.Count - 1].Figure;

							if ((!endLines[0].Pe.Comp(ref line_1[0].Ps))
								|| (!endLines[1].Pe.Comp(ref line_1[1].Ps))) {
								//交点を探す
								Geometry.zDL_Point[] tCrossP = new Geometry.zDL_Point[2];
								bool blnCross = Geometry.zDLCAD.Cross.LineToLine(ref endLines[0], ref line_1[0], ref tCrossP[0]);
								if (blnCross) {
									blnCross = Geometry.zDLCAD.Cross.LineToLine(ref endLines[1], ref line_1[1], ref tCrossP[1]);
								}
								if (!blnCross) {
									break;
								}
								endLines[0].Pe = tCrossP[0];
								endLines[1].Pe = tCrossP[1];

								line_1[0].Ps = tCrossP[0];
								line_1[1].Ps = tCrossP[1];
							}
							itemCheck[1] = index;
							partsindex[1] = partsindexNext;
							figindex[1] = figindexNext;

							double[] r = new double[2];
							Geometry.Arc2D.ArcEnums.ArcDirection ad = Geometry.Arc2D.ArcEnums.ArcDirection.CW;

							if ((Geometry.zDLCAD.Comp.Dbl(com.R, 0) == false) && (Geometry.zDLCAD.Comp.Dbl(partNormals[com.Parts1.PartsNo].Z, 0) == true)
								&& (Geometry.zDLCAD.Comp.Dbl(partNormals[com.Parts2.PartsNo].Z, 0) == true)) {

								// The side test is reversed here: the new line's far end is tested
								// against the current last line.
								Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult re = Geometry.zDLCAD.Check.RelationLineToPoint(ref line_1[0].Pe, ref endLines[0].Ps, ref endLines[0].Pe);
								if (re == Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult.Line_Right) {
									ad = Geometry.Arc2D.ArcEnums.ArcDirection.CCW;
								}
								else {
									ad = Geometry.Arc2D.ArcEnums.ArcDirection.CW;
								}

								r[0] = com.R;
								r[1] = com.R;
								switch (Basis) {
									case Enums.PlateBasis.Center:
										if (re == Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult.Line_Right) {
											r[0] -= Thick * 0.5;
											r[1] += Thick * 0.5;
										}
										else {
											r[0] += Thick * 0.5;
											r[1] -= Thick * 0.5;
										}
										break;

									case Enums.PlateBasis.Bottom:
										if (re == Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult.Line_Right) {
											r[1] += Thick;
										}
										else {
											r[1] -= Thick;
										}
										break;

									case Enums.PlateBasis.Top:
										if (re == Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult.Line_Right) {
											r[0] -= Thick;
										}
										else {
											r[0] += Thick;
										}
										break;
								}
							}

							Figure2D[] cornerFigs = new Figure2D[4];
							cornerFigs[0] = new Figure2D(endLines[0]);
							cornerFigs[1] = new Figure2D(line_1[0]);
							cornerFigs[2] = new Figure2D(endLines[1]);
							cornerFigs[3] = new Figure2D(line_1[1]);

							if ((r[0] <= 0) && (r[1] <= 0)) {
								rcolFig1.Add(cornerFigs[1]);
								rcolFig2.Add(cornerFigs[3]);
							}
							else {
								if (r[0] > 0) {
									List<Figure2D> Fig1;
									zLNScallop.Make_OutlineR(cornerFigs[0], cornerFigs[1], ad, r[0], out Fig1);
									if (Fig1.Count == 0) {
										rcolFig1.Add(cornerFigs[1]);
									}
									else {
										// Make_OutlineR's figures replace the current last figure
										// and are appended in their own order.
										rcolFig1.RemoveAt(rcolFig1.Count - 1);
										for (int i = 0; i < Fig1.Count; i++) {
											rcolFig1.Add(Fig1[i]);
										}
									}
								}
								else {
									rcolFig1.Add(cornerFigs[1]);
								}
								if (r[1] > 0) {
									List<Figure2D> Fig2;
									zLNScallop.Make_OutlineR(cornerFigs[2], cornerFigs[3], ad, r[1], out Fig2);
									if (Fig2.Count == 0) {
										rcolFig2.Add(cornerFigs[3]);
									}
									else {
										rcolFig2.RemoveAt(rcolFig2.Count - 1);
										for (int i = 0; i < Fig2.Count; i++) {
											rcolFig2.Add(Fig2[i]);
										}
									}
								}
								else {
									rcolFig2.Add(cornerFigs[3]);
								}
							}
						}
					}

					//板断面図用の処理
					for (int idxno = 0; idxno < 2; idxno++) {
						// Final pass on the part each walk reached last, or on part 0 if a walk
						// never moved. Unlike CorePanel, this pass applies no angle offset or gap
						// shift, only the bevel cut.
						if (partsindex[idxno] != -1) {
							Figure2D fig = Parts[itemCheck[idxno]].Figure[partsindex[idxno]];
							if (fig.SideInfo == null) {   //溶接情報を持っているときのみ
								continue;
							}
							Geometry.zDL_Line[] line2_t = new Geometry.zDL_Line[2];
							Geometry.zDL_Point[] uv = new Geometry.zDL_Point[2];
							// An end that finishes in an arc or any other non-line figure fails
							// the Kind check and is skipped.
							if (idxno == 0) {
								if ((rcolFig1[0].Kind != Enums.Figure2DKind.Line)
									|| (rcolFig2[0].Kind != Enums.Figure2DKind.Line)) {
									continue;
								}
								line2_t[0] = (Geometry.zDL_Line)rcolFig2[0].Figure;
								line2_t[1] = (Geometry.zDL_Line)rcolFig1[0].Figure;
								Geometry.zDLCAD.Vector.LineUnit(ref line2_t[0].Ps, ref line2_t[0].Pe, ref uv[0]);
								Geometry.zDLCAD.Vector.LineUnit(ref line2_t[1].Ps, ref line2_t[1].Pe, ref uv[1]);
							}
							else {
								if ((rcolFig1[rcolFig1.Count - 1].Kind != Enums.Figure2DKind.Line)
									|| (rcolFig2[rcolFig2.Count - 1].Kind != Enums.Figure2DKind.Line)) {
									continue;
								}
								line2_t[0] = (Geometry.zDL_Line)rcolFig2[rcolFig2.Count - 1].Figure;
								line2_t[1] = (Geometry.zDL_Line)rcolFig1[rcolFig1.Count - 1].Figure;
								Geometry.zDLCAD.Vector.LineUnit(ref line2_t[0].Pe, ref line2_t[0].Ps, ref uv[0]);
								Geometry.zDLCAD.Vector.LineUnit(ref line2_t[1].Pe, ref line2_t[1].Ps, ref uv[1]);
							}

							SteelFrame.WeldCommon.WeldModel.Item WeldItem = SteelFrame.WeldCommon.Get.WeldInfo(
								fig.SideInfo.WeldBuiIndex,
								fig.SideInfo.WeldMethodID,
								Thick,
								fig.SideInfo.WeldBui,
								fig.SideInfo.WeldGapHalf,
								Standard);

							// Only weld entries whose tip kind is BeforeAfter get a bevel cut in
							// this method.
							if (WeldItem.TipCode != SteelFrame.WeldCommon.WeldEnums.TipKind.BeforeAfter) {
								continue;
							}

							//ベベルの切り欠き分
							double dBev = 0;
							double dSta1 = WeldItem.Sta1;
							if (fig.SideInfo.xBevelSta1.HasValue) {
								dSta1 = fig.SideInfo.xBevelSta1.Value;
							}
							// The bevel length is found as in CorePanel: Thick * tan(dSta1), and
							// zero for a 0 degree bevel.
							if (Geometry.zDLCAD.Comp.DEG(dSta1, 0) == false) {
								dBev = Thick / Math.Tan(Geometry.zDLCAD.Conv.ToRAD(90.0 - dSta1));
							}

							Geometry.zDL_Point ps = new Geometry.zDL_Point();
							// The bevel point on the tip-side face is projected onto the opposite
							// face, and that foot becomes the opposite face's end on this side; a
							// Right tip uses the rcolFig1 line as the tip side.
							if (fig.SideInfo.WeldTip == Enums.Figure2DSideWeldTip.Right) {
								if (idxno == 0) {
									ps = new Geometry.zDL_Point(ref line2_t[1].Ps);
									if (Geometry.zDLCAD.Comp.Dbl(dBev, 0) == false) {
										ps.X += dBev * uv[1].X;
										ps.Y += dBev * uv[1].Y;
									}
								}
								else {
									ps = new Geometry.zDL_Point(ref line2_t[1].Pe);
									if (Geometry.zDLCAD.Comp.Dbl(dBev, 0) == false) {
										ps.X += dBev * uv[1].X;
										ps.Y += dBev * uv[1].Y;
									}
								}
								Geometry.zDLCAD.Cross.PointToLine(ref ps,
									ref line2_t[0].Ps,
									ref line2_t[0].Pe,
									ref p);
								if (idxno == 0) {
									line2_t[0].Ps = p;
								}
								else {
									line2_t[0].Pe = p;
								}

							}
							else if (fig.SideInfo.WeldTip == Enums.Figure2DSideWeldTip.Back) {
								// Back mirrors Right: the rcolFig2 line is the tip side and the
								// rcolFig1 line gets the new end.
								if (idxno == 0) {
									ps = new Geometry.zDL_Point(ref line2_t[0].Ps);
									if (Geometry.zDLCAD.Comp.Dbl(dBev, 0) == false) {
										ps.X += dBev * uv[0].X;
										ps.Y += dBev * uv[0].Y;
									}
								}
								else {
									ps = new Geometry.zDL_Point(ref line2_t[0].Pe);
									if (Geometry.zDLCAD.Comp.Dbl(dBev, 0) == false) {
										ps.X += dBev * uv[0].X;
										ps.Y += dBev * uv[0].Y;
									}
								}
								Geometry.zDLCAD.Cross.PointToLine(ref ps,
									ref line2_t[1].Ps,
									ref line2_t[1].Pe,
									ref p);
								if (idxno == 0) {
									line2_t[1].Ps = p;
								}
								else {
									line2_t[1].Pe = p;
								}
							}
						}
					}
				}
			}
		}
	}
}
