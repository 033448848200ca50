/*
 * Builds hole outlines for plate patterns and recognises them again, and copies and compares the
 * records that make up a pattern shape. Make_Figure_Hole lays out a circle, oval, ellipse or
 * rectangle centred on the origin, with the width along X and the diameter along Y. It then
 * rotates the outline by the angle of a direction vector and moves it to a position. Check_Shape
 * works the other way: it matches a figure list by its count and by the order of figure kinds, and
 * recovers the sizes. Each record type copies through Copy(ref target), which its copy
 * constructors call after the default constructor. The Comp methods check kinds and counts first,
 * then compare geometry within a tolerance.
 */
using Geometry;
using SteelFrame;
using System;
using System.Collections.Generic;

namespace LN
{
	public partial class zLNSFDLiner
	{
		public partial class Types
		{
			/// <summary>
			/// Inner shape of a pattern (hole or bolt)
			/// </summary>
			public partial class PatShape_Inside : IDLCopy<zLNSFDLiner.Types.PatShape_Inside>
			{
				/// <summary>
				/// Runs the default constructor first because Copy clears and refills the target's
				/// Figure list rather than creating it, so the target must already hold a list when
				/// Copy runs.
				/// </summary>
				public PatShape_Inside(ref zLNSFDLiner.Types.PatShape_Inside vobjItem)
					: this()
				{
					// A class's this cannot be passed by ref, so it is placed in a local that Copy
					// can take.
					zLNSFDLiner.Types.PatShape_Inside target = this;
					vobjItem.Copy(ref target);
				}

				/// <summary>
				/// Forwards to the ref overload; the ref there only binds to this constructor's own
				/// parameter.
				/// </summary>
				public PatShape_Inside(zLNSFDLiner.Types.PatShape_Inside vobjItem)
					: this(ref vobjItem)
				{
				}

				/// <summary>
				/// Builds the outline figures of a hole of the given shape at the given position and direction
				/// </summary>
				public static List<zLNSFDLiner.Types.Figure2D> Make_Figure_Hole(zLNSFDLiner.Enums.PlateHole_ExtraShape venmShape, double vdblDia, double vdblWidth, double vdblCornerR, zDL_Point vusrPos, zDL_Point vusrVector)
				{
					zDLAffine2D affine;
					// Every case builds its figures around the origin, and the list is only
					// rotated and moved into place at the end.
					List<zLNSFDLiner.Types.Figure2D> list = new List<zLNSFDLiner.Types.Figure2D>();
					// Only Circle, Oval, Ellipse and Rectangle add figures; any other value leaves
					// the list empty, and an empty list is returned without being transformed.
					switch (venmShape)
					{
						case zLNSFDLiner.Enums.PlateHole_ExtraShape.Circle:
							{
								// Only the diameter is used here; the width and corner radius are
								// ignored.
								zDL_Circ circle = new zDL_Circ()
								{
									Pc = zDL_Point.Zero,
									R = vdblDia * 0.5
								};
								list.Add(new zLNSFDLiner.Types.Figure2D(circle));
								break;
							}
						case zLNSFDLiner.Enums.PlateHole_ExtraShape.Oval:
							{
								// halfSpan is the distance from the centre to each end arc's
								// centre. Example: width 30 and diameter 10 give halfSpan 10, so
								// the arcs of radius 5 sit at (-10,0) and (10,0), and the lines
								// run at y = -5 and y = 5. Width equal to diameter gives
								// zero-length lines.
								double halfSpan = vdblWidth * 0.5 - vdblDia * 0.5;
								Arc2D leftArc = new Arc2D()
								{
									Pc = {
										X = -halfSpan,
										Y = 0
									},
									R = vdblDia * 0.5
								};
								// The left arc starts at its top (-10,5) and ends at its bottom
								// (-10,-5), so its counterclockwise sweep passes through the
								// leftmost point (-15,0).
								leftArc.Ps.X = leftArc.Pc.X;
								leftArc.Ps.Y = leftArc.R;
								leftArc.Pe.X = leftArc.Pc.X;
								leftArc.Pe.Y = -leftArc.R;
								leftArc.Direction = Arc2D.ArcEnums.ArcDirection.Counterclockwise;
								// The figures are added as one closed counterclockwise loop: left
								// arc, bottom line left to right, right arc bottom to top, top
								// line right to left. Check_Shape relies on this alternation of
								// arc and line.
								list.Add(new zLNSFDLiner.Types.Figure2D(leftArc));
								zDL_Line bottomLine = new zDL_Line()
								{
									Ps = {
										X = -halfSpan,
										Y = -(vdblDia * 0.5)
									},
									Pe = {
										X = halfSpan
									}
								};
								// The end Y is copied from the start so the bottom edge stays
								// horizontal at minus half the diameter.
								bottomLine.Pe.Y = bottomLine.Ps.Y;
								list.Add(new zLNSFDLiner.Types.Figure2D(bottomLine));
								Arc2D rightArc = new Arc2D()
								{
									Pc = {
										X = halfSpan,
										Y = 0
									},
									R = vdblDia * 0.5
								};
								// The right arc runs from its bottom to its top, so
								// counterclockwise it bulges out to the right.
								rightArc.Ps.X = rightArc.Pc.X;
								rightArc.Ps.Y = -rightArc.R;
								rightArc.Pe.X = rightArc.Pc.X;
								rightArc.Pe.Y = rightArc.R;
								rightArc.Direction = Arc2D.ArcEnums.ArcDirection.Counterclockwise;
								list.Add(new zLNSFDLiner.Types.Figure2D(rightArc));
								zDL_Line topLine = new zDL_Line()
								{
									Ps = {
										X = halfSpan,
										Y = vdblDia * 0.5
									},
									Pe = {
										X = -halfSpan
									}
								};
								// The top edge runs from right to left, which closes the loop back
								// at the left arc's start point.
								topLine.Pe.Y = topLine.Ps.Y;
								list.Add(new zLNSFDLiner.Types.Figure2D(topLine));
								break;
							}
						case zLNSFDLiner.Enums.PlateHole_ExtraShape.Ellipse:
							{
								// LPos and SPos are the ends of the long and short axes.
								// Check_Shape doubles their distances from Pc to get back width
								// and diameter. Example: width 30 and diameter 10 give LPos (15,0)
								// and SPos (0,5).
								zDL_Ellipse ellipse = new zDL_Ellipse()
								{
									Pc = zDL_Point.Zero,
									LPos = {
										X = vdblWidth * 0.5,
										Y = 0
									},
									SPos = {
										X = 0
									}
								};
								ellipse.SPos.Y = vdblDia * 0.5;
								list.Add(new zLNSFDLiner.Types.Figure2D(ellipse));
								break;
							}
						case zLNSFDLiner.Enums.PlateHole_ExtraShape.Rectangle:
							{
								// These are the half sizes less the corner radius: the corner arc
								// centres and the ends of the straight edges. Example: width 40,
								// diameter 20 and radius 5 give 15 and 5, so the top-left arc is
								// centred at (-15,5) and runs from (-15,10) to (-20,5).
								double halfInnerWidth = vdblWidth * 0.5 - vdblCornerR;
								double halfInnerHeight = vdblDia * 0.5 - vdblCornerR;
								// With a radius of zero or less, no corner arcs are made and the
								// four edges meet at the corners. That gives 4 lines instead of
								// the 8 alternating figures, and Check_Shape has a separate branch
								// for each.
								if (vdblCornerR > 0)
								{
									// Every arc below sweeps a quarter turn counterclockwise from
									// the end of one edge to the start of the next, so the outline
									// is one closed loop.
									Arc2D topLeftArc = new Arc2D()
									{
										Pc = {
											X = -halfInnerWidth,
											Y = halfInnerHeight
										},
										R = vdblCornerR
									};
									topLeftArc.Ps.X = topLeftArc.Pc.X;
									topLeftArc.Ps.Y = topLeftArc.Pc.Y + topLeftArc.R;
									topLeftArc.Pe.X = topLeftArc.Pc.X - topLeftArc.R;
									topLeftArc.Pe.Y = topLeftArc.Pc.Y;
									topLeftArc.Direction = Arc2D.ArcEnums.ArcDirection.Counterclockwise;
									list.Add(new zLNSFDLiner.Types.Figure2D(topLeftArc));
								}
								// The left edge sits at minus half the full width and runs
								// downward between the corner arc centres' heights; its end point
								// is set next.
								zDL_Line leftLine = new zDL_Line()
								{
									Ps = {
										X = -(vdblWidth * 0.5),
										Y = halfInnerHeight
									}
								};
								leftLine.Pe.X = leftLine.Ps.X;
								leftLine.Pe.Y = -halfInnerHeight;
								list.Add(new zLNSFDLiner.Types.Figure2D(leftLine));
								if (vdblCornerR > 0)
								{
									// The bottom-left arc goes from the left edge's lower end
									// (-20,-5) to the bottom edge's start (-15,-10) in the
									// example.
									Arc2D bottomLeftArc = new Arc2D()
									{
										Pc = {
											X = -halfInnerWidth,
											Y = -halfInnerHeight
										},
										R = vdblCornerR
									};
									bottomLeftArc.Ps.X = bottomLeftArc.Pc.X - bottomLeftArc.R;
									bottomLeftArc.Ps.Y = bottomLeftArc.Pc.Y;
									bottomLeftArc.Pe.X = bottomLeftArc.Pc.X;
									bottomLeftArc.Pe.Y = bottomLeftArc.Pc.Y - bottomLeftArc.R;
									bottomLeftArc.Direction = Arc2D.ArcEnums.ArcDirection.Counterclockwise;
									list.Add(new zLNSFDLiner.Types.Figure2D(bottomLeftArc));
								}
								// The bottom edge runs left to right at minus half the diameter,
								// between the inner X limits.
								zDL_Line bottomLine = new zDL_Line()
								{
									Ps = {
										X = -halfInnerWidth,
										Y = -(vdblDia * 0.5)
									},
									Pe = {
										X = halfInnerWidth
									}
								};
								bottomLine.Pe.Y = bottomLine.Ps.Y;
								list.Add(new zLNSFDLiner.Types.Figure2D(bottomLine));
								if (vdblCornerR > 0)
								{
									Arc2D bottomRightArc = new Arc2D()
									{
										Pc = {
											X = halfInnerWidth,
											Y = -halfInnerHeight
										},
										R = vdblCornerR
									};
									bottomRightArc.Ps.X = bottomRightArc.Pc.X;
									bottomRightArc.Ps.Y = bottomRightArc.Pc.Y - bottomRightArc.R;
									bottomRightArc.Pe.X = bottomRightArc.Pc.X + bottomRightArc.R;
									bottomRightArc.Pe.Y = bottomRightArc.Pc.Y;
									bottomRightArc.Direction = Arc2D.ArcEnums.ArcDirection.Counterclockwise;
									list.Add(new zLNSFDLiner.Types.Figure2D(bottomRightArc));
								}
								// The right edge runs upward at plus half the width, mirroring the
								// left edge.
								zDL_Line rightLine = new zDL_Line()
								{
									Ps = {
										X = vdblWidth * 0.5,
										Y = -halfInnerHeight
									}
								};
								rightLine.Pe.X = rightLine.Ps.X;
								rightLine.Pe.Y = halfInnerHeight;
								list.Add(new zLNSFDLiner.Types.Figure2D(rightLine));
								if (vdblCornerR > 0)
								{
									Arc2D topRightArc = new Arc2D()
									{
										Pc = {
											X = halfInnerWidth,
											Y = halfInnerHeight
										},
										R = vdblCornerR
									};
									topRightArc.Ps.X = topRightArc.Pc.X + topRightArc.R;
									topRightArc.Ps.Y = topRightArc.Pc.Y;
									topRightArc.Pe.X = topRightArc.Pc.X;
									topRightArc.Pe.Y = topRightArc.Pc.Y + topRightArc.R;
									topRightArc.Direction = Arc2D.ArcEnums.ArcDirection.Counterclockwise;
									list.Add(new zLNSFDLiner.Types.Figure2D(topRightArc));
								}
								// The top edge runs right to left, ending where the top-left arc
								// begins, which closes the loop.
								zDL_Line topLine = new zDL_Line
								{
									Ps = { X = halfInnerWidth, Y = vdblDia * 0.5 },
									Pe = { X = -halfInnerWidth }
								};
								topLine.Pe.Y = topLine.Ps.Y;
								list.Add(new zLNSFDLiner.Types.Figure2D(topLine));
								break;
							}
					}
					if (list.Count > 0)
					{
						// The transform is built only when there is something to move.
						affine = new zDLAffine2D();
						// The hole's angle comes from the direction vector. Rotate is called
						// before Move, while the figures are still centred on the origin.
						double rotation = zDLCAD.Angle.Point(ref vusrVector);
						affine.Rotate(rotation);
						affine.Move(vusrPos.X, vusrPos.Y);
						// The one transform is applied to each figure in turn.
						for (int i = 0; i < list.Count; i++)
						{
							list[i].Transform_Affine2D(ref affine);
						}
					}
					return list;
				}

				/// <summary>
				/// Recognises the hole shape described by the given figures
				/// </summary>
				public static zLNSFDLiner.Enums.PlateHole_ExtraShape? Check_Shape(List<zLNSFDLiner.Types.Figure2D> vcolFig, out double rdblDia, out double rdblWidth, out double rdblCornerR)
				{
					// The outputs are zeroed first. Values a shape does not use, such as the width
					// of a circle, come back as 0, and so do all three when the result is null.
					rdblDia = 0;
					rdblWidth = 0;
					rdblCornerR = 0;
					// A single circle gives diameter 2R. A single ellipse gives the short-axis
					// diameter and the long-axis width. Any other single figure reaches none of
					// the later branches and yields null.
					if (vcolFig.Count == 1)
					{
						if (vcolFig[0].Kind == zLNSFDLiner.Enums.Figure2DKind.Circle)
						{
							zDL_Circ circle = (zDL_Circ)vcolFig[0].Figure;
							rdblDia = circle.R * 2;
							return new zLNSFDLiner.Enums.PlateHole_ExtraShape?(zLNSFDLiner.Enums.PlateHole_ExtraShape.Circle);
						}
						if (vcolFig[0].Kind == zLNSFDLiner.Enums.Figure2DKind.Ellipse)
						{
							zDL_Ellipse ellipse = (zDL_Ellipse)vcolFig[0].Figure;
							rdblDia = zDLCAD.Distance.Line(ref ellipse.Pc, ref ellipse.SPos) * 2;
							rdblWidth = zDLCAD.Distance.Line(ref ellipse.Pc, ref ellipse.LPos) * 2;
							return new zLNSFDLiner.Enums.PlateHole_ExtraShape?(zLNSFDLiner.Enums.PlateHole_ExtraShape.Ellipse);
						}
					}
					// For an oval candidate, figures 0 and 2 share a kind and so do figures 1 and
					// 3. The loop may start with either an arc or a line, so the two arcs and two
					// lines are picked out for either phase.
					if (vcolFig.Count == 4 && vcolFig[0].Kind == vcolFig[2].Kind && vcolFig[1].Kind == vcolFig[3].Kind)
					{
						Arc2D[] arcs = new Arc2D[2];
						zDL_Line[] lines = new zDL_Line[2];
						bool hasArcsAndLines = true;
						if (vcolFig[0].Kind == zLNSFDLiner.Enums.Figure2DKind.Arc && vcolFig[1].Kind == zLNSFDLiner.Enums.Figure2DKind.Line)
						{
							arcs[0] = (Arc2D)vcolFig[0].Figure;
							arcs[1] = (Arc2D)vcolFig[2].Figure;
							lines[0] = (zDL_Line)vcolFig[1].Figure;
							lines[1] = (zDL_Line)vcolFig[3].Figure;
						}
						else if (vcolFig[0].Kind == zLNSFDLiner.Enums.Figure2DKind.Line && vcolFig[1].Kind == zLNSFDLiner.Enums.Figure2DKind.Arc)
						{
							arcs[0] = (Arc2D)vcolFig[1].Figure;
							arcs[1] = (Arc2D)vcolFig[3].Figure;
							lines[0] = (zDL_Line)vcolFig[0].Figure;
							lines[1] = (zDL_Line)vcolFig[2].Figure;
						}
						else
						{
							hasArcsAndLines = false;
						}
						if (hasArcsAndLines)
						{
							bool isOval = true;
							// Each arc must match the first arc's radius and run counterclockwise.
							// The vectors from its start to its centre and from its start to its
							// end must point the same way, which puts the centre on the chord and
							// makes the arc a half circle. Example: start (-10,5), centre (-10,0)
							// and end (-10,-5) give two downward vectors at 0 degrees.
							for (int i = 0; i < arcs.Length; i++)
							{
								if (!zDLCAD.Comp.Dbl(arcs[0].R, arcs[i].R))
								{
									isOval = false;
									break;
								}
								if (arcs[i].Direction != Arc2D.ArcEnums.ArcDirection.Counterclockwise)
								{
									isOval = false;
									break;
								}
								zDL_Point[] vectors = new zDL_Point[2];
								zDLCAD.Vector.Line(ref arcs[i].Ps, ref arcs[i].Pc, ref vectors[0]);
								zDLCAD.Vector.Line(ref arcs[i].Ps, ref arcs[i].Pe, ref vectors[1]);
								if (!zDLCAD.Comp.DEG(zDLCAD.Angle.Vector2(ref vectors[0], ref vectors[1]), 0))
								{
									isOval = false;
									break;
								}
							}
							if (isOval)
							{
								// The two edges must be opposite sides of the loop: start-to-start
								// equals end-to-end. In the width 30 example, (-10,-5) to (10,5)
								// and (10,-5) to (-10,5) both measure the square root of 500. The
								// width is then the edge length plus the diameter: 20 + 10 = 30.
								double[] distances = new double[2];
								distances[0] = zDLCAD.Distance.Line(ref lines[0].Ps, ref lines[1].Ps);
								distances[1] = zDLCAD.Distance.Line(ref lines[0].Pe, ref lines[1].Pe);
								if (zDLCAD.Comp.Dbl(distances[0], distances[1]))
								{
									rdblDia = arcs[0].R * 2;
									rdblWidth = zDLCAD.Distance.Line(ref lines[0].Ps, ref lines[0].Pe) + rdblDia;
									return new zLNSFDLiner.Enums.PlateHole_ExtraShape?(zLNSFDLiner.Enums.PlateHole_ExtraShape.Oval);
								}
							}
						}
					}
					// Four lines with no arcs are tested as a sharp-cornered rectangle. An oval
					// candidate that failed above also arrives here, but it fails the all-lines
					// test.
					if (vcolFig.Count == 4)
					{
						bool allLines = true;
						int index = 0;
						while (index < vcolFig.Count)
						{
							if (vcolFig[index].Kind == zLNSFDLiner.Enums.Figure2DKind.Line)
							{
								index++;
							}
							else
							{
								allLines = false;
								break;
							}
						}
						if (allLines)
						{
							// Figures 0 and 2 are taken as opposite edges, which holds for the
							// loop order Make_Figure_Hole builds. Equal start-to-start and
							// end-to-end distances stand in for the rectangle test.
							zDL_Line[] sideLines = new zDL_Line[2];
							sideLines[0] = (zDL_Line)vcolFig[0].Figure;
							sideLines[1] = (zDL_Line)vcolFig[2].Figure;
							double[] diagonals = new double[2];
							diagonals[0] = zDLCAD.Distance.Line(ref sideLines[0].Ps, ref sideLines[1].Ps);
							diagonals[1] = zDLCAD.Distance.Line(ref sideLines[0].Pe, ref sideLines[1].Pe);
							if (zDLCAD.Comp.Dbl(diagonals[0], diagonals[1]))
							{
								// Example: width 40 and diameter 20 give left edge (-20,10) to
								// (-20,-10) and right edge (20,-10) to (20,10). The diameter is
								// the left edge's length, 20. The width is the distance from
								// (-20,10) to (20,10), which is 40.
								rdblDia = zDLCAD.Distance.Line(ref sideLines[0].Ps, ref sideLines[0].Pe);
								rdblWidth = zDLCAD.Distance.Line(ref sideLines[0].Ps, ref sideLines[1].Pe);
								// The smaller size is always returned as the diameter, whatever
								// the edge order.
								if (rdblDia > rdblWidth)
								{
									CommonUtil.Swap<double>(ref rdblDia, ref rdblWidth);
								}
								return new zLNSFDLiner.Enums.PlateHole_ExtraShape?(zLNSFDLiner.Enums.PlateHole_ExtraShape.Rectangle);
							}
						}
					}
					// Eight figures must alternate, starting with an arc. An arc is refused once
					// arcs outnumber lines, a line is refused unless arcs outnumber lines, and any
					// other kind stops the scan.
					if (vcolFig.Count == 8)
					{
						List<Arc2D> arcList = new List<Arc2D>();
						List<zDL_Line> lineList = new List<zDL_Line>();
						bool alternates = true;
						int index = 0;
						while (index < vcolFig.Count)
						{
							if (vcolFig[index].Kind == zLNSFDLiner.Enums.Figure2DKind.Arc)
							{
								if (arcList.Count > lineList.Count)
								{
									alternates = false;
									break;
								}
								else
								{
									arcList.Add((Arc2D)vcolFig[index].Figure);
								}
							}
							else if (vcolFig[index].Kind != zLNSFDLiner.Enums.Figure2DKind.Line)
							{
								alternates = false;
								break;
							}
							else if (lineList.Count >= arcList.Count)
							{
								alternates = false;
								break;
							}
							else
							{
								lineList.Add((zDL_Line)vcolFig[index].Figure);
							}
							index++;
						}
						if (alternates && arcList.Count == 4 && lineList.Count == 4)
						{
							bool sameCorners = true;
							int arcIndex = 0;
							// Every corner arc must have the first arc's radius and run
							// counterclockwise before its sweep is checked.
							while (arcIndex < arcList.Count)
							{
								if (zDLCAD.Comp.Dbl(arcList[0].R, arcList[arcIndex].R))
								{
									if (arcList[arcIndex].Direction != Arc2D.ArcEnums.ArcDirection.Counterclockwise)
									{
										sameCorners = false;
										break;
									}
									else
									{
										zDL_Point[] arcVectors = new zDL_Point[2];
										zDLCAD.Vector.Line(ref arcList[arcIndex].Pc, ref arcList[arcIndex].Ps, ref arcVectors[0]);
										zDLCAD.Vector.Line(ref arcList[arcIndex].Pc, ref arcList[arcIndex].Pe, ref arcVectors[1]);
										// The angle between the centre-to-start and centre-to-end
										// vectors is compared with 90 as the corner test for each
										// arc.
										if (!zDLCAD.Comp.DEG(zDLCAD.Angle.Vector2(ref arcVectors[0], ref arcVectors[1]), 90))
										{
											sameCorners = false;
											break;
										}
										else
										{
											arcIndex++;
										}
									}
								}
								else
								{
									sameCorners = false;
									break;
								}
							}
							if (sameCorners)
							{
								// In the loop order arc, left, arc, bottom, arc, right, arc, top,
								// lineList[0] and lineList[2] are the left and right edges. Their
								// start-to-start and end-to-end distances must match.
								double[] diagonals = new double[2];
								diagonals[0] = zDLCAD.Distance.Line(ref lineList[0].Ps, ref lineList[2].Ps);
								diagonals[1] = zDLCAD.Distance.Line(ref lineList[0].Pe, ref lineList[2].Pe);
								if (zDLCAD.Comp.Dbl(diagonals[0], diagonals[1]))
								{
									// Each size is an edge's length plus two radii. Example: width
									// 40, diameter 20 and radius 5 give a left edge of 10 and a
									// bottom edge of 30, so 10 + 10 = 20 and 30 + 10 = 40.
									rdblCornerR = arcList[0].R;
									rdblDia = zDLCAD.Distance.Line(ref lineList[0].Ps, ref lineList[0].Pe) + rdblCornerR * 2;
									rdblWidth = zDLCAD.Distance.Line(ref lineList[1].Ps, ref lineList[1].Pe) + rdblCornerR * 2;
									if (rdblDia > rdblWidth)
									{
										CommonUtil.Swap<double>(ref rdblDia, ref rdblWidth);
									}
									return new zLNSFDLiner.Enums.PlateHole_ExtraShape?(zLNSFDLiner.Enums.PlateHole_ExtraShape.Rectangle);
								}
							}
						}
					}
					// Nothing matched, and the outputs still hold the zeros set at the start.
					return null;
				}

				/// <summary>
				/// Copies this item into the given one
				/// </summary>
				public void Copy(ref zLNSFDLiner.Types.PatShape_Inside robjItem)
				{
					// The target's list is cleared before it is refilled, so its old figures are
					// dropped. Each source figure is wrapped in a new Figure2D rather than added
					// as the same object.
					robjItem.ShpKind = ShpKind;
					robjItem.Figure.Clear();
					for (int i = 0; i < Figure.Count; i++)
					{
						robjItem.Figure.Add(new zLNSFDLiner.Types.Figure2D(Figure[i]));
					}
					// A null BoltInfo on the source becomes null on the target. Otherwise a new
					// bolt info object is built from the source's.
					if (BoltInfo == null)
					{
						robjItem.BoltInfo = null;
						return;
					}
					robjItem.BoltInfo = new zLNSFDLiner.Types.PatShape_InsideBoltInfo(ref BoltInfo);
				}

				/// <summary>
				/// Compares two items
				/// </summary>
				public static bool Comp(zLNSFDLiner.Types.PatShape_Inside vobjItem1, zLNSFDLiner.Types.PatShape_Inside vobjItem2, double vdblGosa, bool vblnCompBoltMark)
				{
					double gosaRad;
					// Shape kind and figure count must match before any geometry is looked at.
					if (vobjItem1.ShpKind != vobjItem2.ShpKind)
					{
						return false;
					}
					if (vobjItem1.Figure.Count != vobjItem2.Figure.Count)
					{
						return false;
					}
					// Bolt marks are compared only for bolt shapes, only when the caller asks, and
					// only when both sides carry BoltInfo. In every other case the figures are
					// compared one by one.
					bool compareBoltMark = false;
					if (vobjItem1.ShpKind == zLNSFDLiner.Enums.PatShape_InsideKind.Bolt)
					{
						if (vblnCompBoltMark && vobjItem1.BoltInfo != null && vobjItem2.BoltInfo != null)
						{
							compareBoltMark = true;
						}
					}
					if (!compareBoltMark)
					{
						// Non-bolt shapes use vdblGosa as the angle tolerance too. Bolts compared
						// without their mark use a fixed 0.001.
						if (vobjItem1.ShpKind != zLNSFDLiner.Enums.PatShape_InsideKind.Bolt)
						{
							gosaRad = vdblGosa;
						}
						else
						{
							gosaRad = 0.001;
						}
						// Figures are compared by position in the list, so the same figures in a
						// different order compare unequal.
						for (int i = 0; i < vobjItem1.Figure.Count; i++)
						{
							if (!zLNSFDLiner.Types.Figure2D.Comp(vobjItem1.Figure[i], vobjItem2.Figure[i], vdblGosa, gosaRad))
							{
								return false;
							}
						}
					}
					else
					{
						// Bolt kind and diameter must match exactly, with no tolerance.
						if (vobjItem1.BoltInfo.Kind != vobjItem2.BoltInfo.Kind)
						{
							return false;
						}
						if (vobjItem1.BoltInfo.Dia != vobjItem2.BoltInfo.Dia)
						{
							return false;
						}
						// With bolt marks compared, each figure pair must share a kind. Only
						// circles have their centres checked, within vdblGosa; radii and other
						// figure kinds are not compared.
						for (int j = 0; j < vobjItem1.Figure.Count; j++)
						{
							zLNSFDLiner.Types.Figure2D figure1 = vobjItem1.Figure[j];
							zLNSFDLiner.Types.Figure2D figure2 = vobjItem2.Figure[j];
							if (figure1.Kind != figure2.Kind)
							{
								return false;
							}
							if (figure1.Kind == zLNSFDLiner.Enums.Figure2DKind.Circle)
							{
								zDL_Circ circle1 = (zDL_Circ)figure1.Figure;
								zDL_Circ circle2 = (zDL_Circ)figure2.Figure;
								if (!circle1.Pc.Comp(ref circle2.Pc, vdblGosa))
								{
									return false;
								}
							}
						}
					}
					return true;
				}
			}

			/// <summary>
			/// Assist figure of a pattern
			/// </summary>
			public class PatShape_Assist : zLNSFDLiner.Types.Figure2D, IDLCopy<zLNSFDLiner.Types.PatShape_Assist>
			{
				/// <summary>
				/// Classifies the assist figure; the geometry itself comes from the Figure2D base.
				/// </summary>
				public zLNSFDLiner.Enums.PatShape_AssistKind ShpKind;

				public PatShape_Assist()
				{
					ShpKind = zLNSFDLiner.Enums.PatShape_AssistKind.Non;
				}

				public PatShape_Assist(ref zLNSFDLiner.Types.PatShape_Assist vobjItem)
					: this()
				{
					zLNSFDLiner.Types.PatShape_Assist target = this;
					vobjItem.Copy(ref target);
				}

				public PatShape_Assist(zLNSFDLiner.Types.PatShape_Assist vobjItem)
					: this(ref vobjItem)
				{
				}

				/// <summary>
				/// Takes the geometry of a plain figure through the base copy constructor and marks
				/// it with the Non kind.
				/// </summary>
				public PatShape_Assist(zLNSFDLiner.Types.Figure2D vobjItem)
					: base(ref vobjItem)
				{
					ShpKind = zLNSFDLiner.Enums.PatShape_AssistKind.Non;
				}

				/// <summary>
				/// Compares two items
				/// </summary>
				public static bool Comp(zLNSFDLiner.Types.PatShape_Assist vobjItem1, zLNSFDLiner.Types.PatShape_Assist vobjItem2, double vdblGosa, double vdblGosaRad)
				{
					if (vobjItem1.ShpKind != vobjItem2.ShpKind)
					{
						return false;
					}
					// The kind must match first; the geometry is then compared by Figure2D.Comp
					// with the same tolerances passed through.
					if (!zLNSFDLiner.Types.Figure2D.Comp(vobjItem1, vobjItem2, vdblGosa, vdblGosaRad, true))
					{
						return false;
					}
					return true;
				}

				/// <summary>
				/// Copies this item into the given one
				/// </summary>
				public void Copy(ref zLNSFDLiner.Types.PatShape_Assist robjItem)
				{
					// The target is upcast into a local so the base Copy can take it by ref. The
					// base copies the figure part, and only the kind is set here.
					zLNSFDLiner.Types.Figure2D figure2D = robjItem;
					base.Copy(ref figure2D);
					robjItem.ShpKind = ShpKind;
				}
			}

			/// <summary>
			/// Assist text of a pattern
			/// </summary>
			public class PatShape_Text : IDLCopy<zLNSFDLiner.Types.PatShape_Text>
			{
				/// <summary>
				/// A piece of text with its kind, insertion point, angle and anchor position.
				/// </summary>
				public zLNSFDLiner.Enums.PatShape_TextKind ShpKind;
				public string Text;
				public zDL_Point Pos;
				public double Angle;
				public SteelFrame.DrawingDocument.DocumentEnums.TextPos TextPos;

				public PatShape_Text()
				{
					ShpKind = zLNSFDLiner.Enums.PatShape_TextKind.Non;
					Text = "";
					Pos = new zDL_Point();
					Angle = 0;
					TextPos = SteelFrame.DrawingDocument.DocumentEnums.TextPos.middleCenter;
				}

				public PatShape_Text(ref zLNSFDLiner.Types.PatShape_Text vobjItem)
					: this()
				{
					zLNSFDLiner.Types.PatShape_Text target = this;
					vobjItem.Copy(ref target);
				}

				public PatShape_Text(zLNSFDLiner.Types.PatShape_Text vobjItem)
					: this(ref vobjItem)
				{
				}

				/// <summary>
				/// Compares two items
				/// </summary>
				public static bool Comp(zLNSFDLiner.Types.PatShape_Text vobjItem1, zLNSFDLiner.Types.PatShape_Text vobjItem2, double vdblGosa)
				{
					if (vobjItem1.ShpKind != vobjItem2.ShpKind)
					{
						return false;
					}
					// TrimEnd with an empty char array strips trailing white space, so "A " and
					// "A" compare equal. Leading spaces still count, and a null Text would throw
					// here.
					string text = vobjItem1.Text.TrimEnd(new char[0]);
					string str = vobjItem2.Text.TrimEnd(new char[0]);
					if (text != str)
					{
						return false;
					}
					if (!zDL_Point.Comp(vobjItem1.Pos, vobjItem2.Pos, vdblGosa))
					{
						return false;
					}
					// The angle is checked with zDLCAD.Comp.DEG, with vdblGosa passed as its
					// tolerance.
					if (!zDLCAD.Comp.DEG(vobjItem1.Angle, vobjItem2.Angle, vdblGosa))
					{
						return false;
					}
					if (vobjItem1.TextPos != vobjItem2.TextPos)
					{
						return false;
					}
					return true;
				}

				/// <summary>
				/// Copies this item into the given one
				/// </summary>
				public void Copy(ref zLNSFDLiner.Types.PatShape_Text robjItem)
				{
					robjItem.ShpKind = this.ShpKind;
					robjItem.Text = this.Text;
					robjItem.Pos = this.Pos;
					robjItem.Angle = this.Angle;
					robjItem.TextPos = this.TextPos;
				}
			}

			/// <summary>
			/// Dimension information of a pattern
			/// </summary>
			public class PatShape_DimInfo : IDLCopy<zLNSFDLiner.Types.PatShape_DimInfo>
			{
				public zLNSFDLiner.Enums.PatShape_DimKind ShpKind;
				/// <summary>
				/// The type of Info depends on ShpKind: zDL_Line for CorePanel_IDia and
				/// MaterialWeb_Core, PatShape_Text for PatText.
				/// </summary>
				public object Info;

				public PatShape_DimInfo()
				{
					// A new item starts as CorePanel_IDia with no Info attached.
					ShpKind = zLNSFDLiner.Enums.PatShape_DimKind.CorePanel_IDia;
					Info = null;
				}

				public PatShape_DimInfo(ref zLNSFDLiner.Types.PatShape_DimInfo vobjItem)
					: this()
				{
					zLNSFDLiner.Types.PatShape_DimInfo target = this;
					vobjItem.Copy(ref target);
				}

				public PatShape_DimInfo(zLNSFDLiner.Types.PatShape_DimInfo vobjItem)
					: this(ref vobjItem)
				{
				}

				/// <summary>
				/// Applies an affine transformation
				/// </summary>
				public void Transform_Affine2D(ref zDLAffine2D vobjMatrix)
				{
					// Forwards with no mirroring.
					this.Transform_Affine2D(ref vobjMatrix, false);
				}

				/// <summary>
				/// Applies an affine transformation
				/// </summary>
				public void Transform_Affine2D(ref zDLAffine2D vobjMatrix, bool vblnMirror)
				{
					// The matrix's overall rotation is read once; only the text case uses it.
					double rotationAngle = vobjMatrix.Get_AllRotAngle();
					switch (ShpKind)
					{
						case zLNSFDLiner.Enums.PatShape_DimKind.CorePanel_IDia:
							{
								zDL_Line info = (zDL_Line)Info;
								// Both end points of the line go through the matrix.
								vobjMatrix.ConvertDirect(ref info.Ps);
								vobjMatrix.ConvertDirect(ref info.Pe);
								return;
							}
						case zLNSFDLiner.Enums.PatShape_DimKind.PatText:
							{
								zLNSFDLiner.Types.PatShape_Text patShapeText = (zLNSFDLiner.Types.PatShape_Text)Info;
								// The text's position is transformed, and its angle is increased
								// by the matrix rotation and then normalised. Example: 300 plus a
								// 90 rotation gives 390 before DEG0to360 is applied.
								vobjMatrix.ConvertDirect(ref patShapeText.Pos);
								patShapeText.Angle += rotationAngle;
								patShapeText.Angle = zDLCAD.Conv.DEG0to360(patShapeText.Angle);
								return;
							}
						case zLNSFDLiner.Enums.PatShape_DimKind.MaterialWeb_Core:
							{
								zDL_Line info1 = (zDL_Line)Info;
								vobjMatrix.ConvertDirect(ref info1.Ps);
								vobjMatrix.ConvertDirect(ref info1.Pe);
								return;
							}
						// Any other kind is left as it is.
						default:
							{
								return;
							}
					}
				}

				/// <summary>
				/// Swaps start and end points
				/// </summary>
				public void ReverseSE()
				{
					// Only the two line kinds have ends to swap; text and other kinds are
					// untouched.
					switch (ShpKind)
					{
						case zLNSFDLiner.Enums.PatShape_DimKind.CorePanel_IDia:
							{
								zDL_Line info = (zDL_Line)Info;
								zDL_Point.Swap(ref info.Ps, ref info.Pe);
								return;
							}
						case zLNSFDLiner.Enums.PatShape_DimKind.MaterialWeb_Core:
							{
								zDL_Line info1 = (zDL_Line)Info;
								zDL_Point.Swap(ref info1.Ps, ref info1.Pe);
								return;
							}
						default:
							{
								return;
							}
					}
				}

				/// <summary>
				/// Copies this item into the given one
				/// </summary>
				public void Copy(ref zLNSFDLiner.Types.PatShape_DimInfo robjItem)
				{
					robjItem.ShpKind = ShpKind;
					// Info is rebuilt as a new object of the type that goes with ShpKind. For any
					// other kind the target keeps whatever Info it already had.
					switch (ShpKind)
					{
						case zLNSFDLiner.Enums.PatShape_DimKind.CorePanel_IDia:
							{
								robjItem.Info = new zDL_Line((zDL_Line)Info);
								return;
							}
						case zLNSFDLiner.Enums.PatShape_DimKind.PatText:
							{
								robjItem.Info = new zLNSFDLiner.Types.PatShape_Text((zLNSFDLiner.Types.PatShape_Text)Info);
								return;
							}
						case zLNSFDLiner.Enums.PatShape_DimKind.MaterialWeb_Core:
							{
								robjItem.Info = new zDL_Line((zDL_Line)Info);
								return;
							}
						default:
							{
								return;
							}
					}
				}
			}

			/// <summary>
			/// Pattern shape
			/// </summary>
			public partial class PatShape : zLNSFDLiner.Types.Info, IDLCopy<zLNSFDLiner.Types.PatShape>
			{
				/// <summary>
				/// The pattern's outline figures; holes and bolts go in Inside, and assist figures,
				/// texts and dimension data in the lists that follow.
				/// </summary>
				public List<zLNSFDLiner.Types.Figure2D> Outside;
				public List<zLNSFDLiner.Types.PatShape_Inside> Inside;
				public List<zLNSFDLiner.Types.PatShape_Assist> Assist;
				public List<zLNSFDLiner.Types.PatShape_Text> AssistText;
				public List<zLNSFDLiner.Types.PatShape_DimInfo> DimInfo;
				public string Remarks;
				public double Height;
				public double Width;

				public PatShape()
				{
					Outside = new List<zLNSFDLiner.Types.Figure2D>();
					Inside = new List<zLNSFDLiner.Types.PatShape_Inside>();
					Assist = new List<zLNSFDLiner.Types.PatShape_Assist>();
					AssistText = new List<zLNSFDLiner.Types.PatShape_Text>();
					DimInfo = new List<zLNSFDLiner.Types.PatShape_DimInfo>();
					Remarks = "";
					Height = 0;
					Width = 0;
				}

				public PatShape(ref zLNSFDLiner.Types.PatShape vobjItem)
					: this()
				{
					zLNSFDLiner.Types.PatShape target = this;
					vobjItem.Copy(ref target);
				}

				public PatShape(zLNSFDLiner.Types.PatShape vobjItem)
					: this(ref vobjItem)
				{
				}

				/// <summary>
				/// Copies this item into the given one
				/// </summary>
				public void Copy(ref zLNSFDLiner.Types.PatShape robjItem)
				{
					// The target is upcast into a local so the Info base class can copy its own
					// part by ref.
					zLNSFDLiner.Types.Info info = robjItem;
					base.Copy(ref info);
					// Each list is cleared and refilled with new elements made by the element
					// types' copy constructors, so the two patterns share no list or element
					// objects.
					robjItem.Outside.Clear();
					for (int i = 0; i < Outside.Count; i++)
					{
						robjItem.Outside.Add(new zLNSFDLiner.Types.Figure2D(Outside[i]));
					}
					robjItem.Inside.Clear();
					for (int j = 0; j < Inside.Count; j++)
					{
						robjItem.Inside.Add(new zLNSFDLiner.Types.PatShape_Inside(Inside[j]));
					}
					robjItem.Assist.Clear();
					for (int k = 0; k < Assist.Count; k++)
					{
						robjItem.Assist.Add(new zLNSFDLiner.Types.PatShape_Assist(Assist[k]));
					}
					robjItem.AssistText.Clear();
					for (int l = 0; l < AssistText.Count; l++)
					{
						robjItem.AssistText.Add(new zLNSFDLiner.Types.PatShape_Text(AssistText[l]));
					}
					robjItem.DimInfo.Clear();
					for (int m = 0; m < DimInfo.Count; m++)
					{
						robjItem.DimInfo.Add(new zLNSFDLiner.Types.PatShape_DimInfo(DimInfo[m]));
					}
					robjItem.Remarks = Remarks;
					robjItem.Height = Height;
					robjItem.Width = Width;
				}

				/// <summary>
				/// Compares two items
				/// </summary>
				public static bool Comp(zLNSFDLiner.Types.PatShape vobjItem1, zLNSFDLiner.Types.PatShape vobjItem2, double vdblGosa, bool vblnCompAssist, bool vblnCompBoltMark)
				{
					// Remarks are left out of this comparison.
					return zLNSFDLiner.Types.PatShape.Comp(vobjItem1, vobjItem2, vdblGosa, vblnCompAssist, vblnCompBoltMark, false);
				}

				/// <summary>
				/// Compares two items
				/// </summary>
				public static bool Comp(zLNSFDLiner.Types.PatShape vobjItem1, zLNSFDLiner.Types.PatShape vobjItem2, double vdblGosa, bool vblnCompAssist, bool vblnCompBoltMark, bool vblnCompRemarks)
				{
					// Forwards to the fuller overload with fixed values for its last three
					// parameters.
					return zLNSFDLiner.Types.PatShape.Comp(vobjItem1, vobjItem2, vdblGosa, vblnCompAssist, vblnCompBoltMark, vblnCompRemarks, false, 0, -1);
				}
			}
		}
	}
}
