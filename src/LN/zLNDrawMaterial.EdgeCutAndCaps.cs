/*
 * Draws one edge part of a steel member in 2D by adding solid and dotted lines, arcs and polylines
 * to the drawing document, and records each new id in the edge's outEdgeID or outMatID lists.
 * DrawEdgeLines2 calls the rest. It orients the side lines and the outMatLine guide lines by LR,
 * and draws either a closed rectangle or, for faces 1 and 3 with a positive weld length, a shaped
 * far end through DrawWeldEdge. It then sets outEndLine and passes the sides to DrawEdgeMaterial.
 * DrawWeldEdge shapes the end with BuildSideFigure for the InSide shape (DropAng, Arc or DropArc).
 * DrawEdgeMaterial picks a rectangular cap (DrawMaterialCap) or a U cap (DrawArcCap), and both
 * fill outCapLineS and outCapLineE.
 */
using System;
using System.Collections.Generic;
using Geometry;
using Bz = LN.SteelMaster.Models;

namespace LN
{
	public partial class zLNDrawMaterial
	{
		#region  ショルダーカット
		/// <summary>
		/// 素材処理作図
		/// </summary>
		/// <param name="LS"></param>
		/// <param name="LE"></param>
		/// <param name="ToSide"></param>
		/// <param name="edge"></param>
		/// <param name="outLine"></param>
		private static void BuildSideFigure(ref Bz.EdgeSide ToSide, ref zDL_Line LS, ref zDL_Line LE,
			ref DrawTypes.MatDrawEdge edge, ref SteelFrame.DrawingDocument doc, out zLNSFDLiner.Types.Figure2D outLine)
		{
			// Builds the cut at the Ps ends of LS and LE for the shape in ToSide. It draws any
			// connecting pieces at once and returns the cut line or arc for the caller to draw.
			// LS.Ps and LE.Ps may be moved in place to where the sides meet the cut.
			outLine = new zLNSFDLiner.Types.Figure2D();	//※返却用

			byte useOut;

			// Stays 0 when the shape is none of the three cases or when DropArc finds no centre;
			// the fallback at the end then returns a plain line.
			useOut = 0;

			switch (ToSide.Shape)
			{
				case SteelMaster.Enums.CommonEnums.HagoSideShape.DropAng:
					#region
					{
						// Copies keep the original start points, because LS.Ps and LE.Ps are moved
						// next and the cut line is measured between the originals.
						zDL_Line LineS = new zDL_Line(ref LS);
						zDL_Line LineE = new zDL_Line(ref LE);

						//始点側作図
						zDLCAD.Move.PointOnLineH(ToSide.X, ref LS.Ps, ref LS.Pe, ref LS.Ps);
						// Each start is moved X along its own side toward its Pe; these moved
						// points become the outer ends of the two joining lines.
						zDLCAD.Move.PointOnLineH(ToSide.X, ref LE.Ps, ref LE.Pe, ref LE.Ps);

						zDL_Line aL = new zDL_Line(ref LineS.Ps, ref LineE.Ps);

						zDLCAD.Move.PointOnLineH(ToSide.Y, ref aL.Ps, ref aL.Pe, ref aL.Ps);
						zDLCAD.Move.PointOnLineH(ToSide.Y, ref aL.Pe, ref aL.Ps, ref aL.Pe);

						//繋げる
						SteelFrame.DrawingDocument.DocumentTypes.FLine aS;

						aS = new SteelFrame.DrawingDocument.DocumentTypes.FLine();
						aS.Ps = LS.Ps;
						aS.Pe = aL.Ps;
						// Only the two joins from each moved start to the cut line ends are drawn
						// here; the cut line itself is returned, not drawn.
						edge.outEdgeID.Add(doc.Real.Add(ref edge.FHeader_Solid, ref aS));

						aS.Ps = LE.Ps;
						aS.Pe = aL.Pe;
						edge.outEdgeID.Add(doc.Real.Add(ref edge.FHeader_Solid, ref aS));

						outLine.Kind = zLNSFDLiner.Enums.Figure2DKind.Line;
						outLine.Figure = aL;
						useOut = 1;
					}
					#endregion
					break;
				case SteelMaster.Enums.CommonEnums.HagoSideShape.Arc:
					#region
					{
						zDL_Line MS = new zDL_Line();
						// MS is the centreline between the sides; the arc centre is put R along it
						// from the midpoint of the two start points.
						zDLCAD.MidPos.Line(ref LS.Ps, ref LE.Ps, ref MS.Ps);
						zDLCAD.MidPos.Line(ref LS.Pe, ref LE.Pe, ref MS.Pe);

						zDLCAD.Move.PointOnLineH(ToSide.R, ref MS.Ps, ref MS.Pe,
							ref MS.Ps);

						Arc2D aArc = new Arc2D();
						aArc.Pc = MS.Ps;
						aArc.R = ToSide.R;
						// Each arc end is the foot of the perpendicular from the centre onto a
						// side, then set exactly R from the centre in that direction, so both ends
						// lie on the circle.
						zDLCAD.Cross.PointToLine(ref aArc.Pc, ref LS.Ps, ref LS.Pe, ref aArc.Ps);
						zDLCAD.Move.PointOnLineH(ToSide.R, ref aArc.Pc, ref aArc.Ps, ref aArc.Ps);

						zDLCAD.Cross.PointToLine(ref aArc.Pc, ref LE.Ps, ref LE.Pe, ref aArc.Pe);
						zDLCAD.Move.PointOnLineH(ToSide.R, ref aArc.Pc, ref aArc.Pe, ref aArc.Pe);

						// The sweep direction depends on which side of the line from LS.Ps to the
						// centre the point LS.Pe lies.
						if (zDLCAD.Check.RelationLineToPoint(ref LS.Ps, ref MS.Ps, ref LS.Pe)
							== zDLCAD.CadEnums.Chk_RelationLineToPointResult.ToLeft)
						{
							aArc.Direction = Arc2D.ArcEnums.ArcDirection.Clockwise;
						}
						else
						{
							aArc.Direction = Arc2D.ArcEnums.ArcDirection.RightHand;
						}

						List<zDL_Point> p;
						p = new List<zDL_Point>();

						//左右それぞれ垂直で設定してるためどちらかのみ切れる
						zDLCAD.Cross.LineToArc(ref LS, ref aArc, 0.0010, ref p);
						if (p.Count == 1)
						{
							aArc.Ps = p[0];
							LS.Ps = aArc.Ps;
						}

						zDLCAD.Cross.LineToArc(ref LE, ref aArc, 0.0010, ref p);
						if (p.Count == 1)
						{
							aArc.Pe = p[0];
							LE.Ps = aArc.Pe;
						}

						outLine.Kind = zLNSFDLiner.Enums.Figure2DKind.Arc;
						outLine.Figure = aArc;
						useOut = 1;
					}
					#endregion
					break;
				case SteelMaster.Enums.CommonEnums.HagoSideShape.DropArc:
					#region

					zDL_Line LineS1, LineE1;

					LineS1 = new zDL_Line(ref LS);
					LineE1 = new zDL_Line(ref LE);

					// Both sides are shortened by R at the start, and the cut line l1 is shortened
					// by R at each end; these points are the ends of the two corner arcs.
					zDLCAD.Move.PointOnLineH(ToSide.R, ref LS.Ps, ref LS.Pe, ref LS.Ps);
					zDLCAD.Move.PointOnLineH(ToSide.R, ref LE.Ps, ref LE.Pe, ref LE.Ps);

					zDL_Line l1 = new zDL_Line(ref LineS1.Ps, ref LineE1.Ps);
					zDLCAD.Move.PointOnLineH(ToSide.R, ref l1.Ps, ref l1.Pe, ref l1.Ps);
					zDLCAD.Move.PointOnLineH(ToSide.R, ref l1.Pe, ref l1.Ps, ref l1.Pe);

					SteelFrame.DrawingDocument.DocumentTypes.FArc2 aLine = new SteelFrame.DrawingDocument.DocumentTypes.FArc2();

					zDL_Line l2 = new zDL_Line();
					l2.Ps = LS.Ps;
					// Perpendiculars 100 long are raised at the side's new start and at l1.Ps;
					// where they cross is the centre of the first corner arc.
					zDLCAD.Move.PointOnLineV(100, ref LS.Ps, ref LS.Pe, ref l2.Ps, ref l2.Pe);

					zDL_Line l3 = new zDL_Line();
					l3.Ps = l1.Ps;
					zDLCAD.Move.PointOnLineV(100, ref l1.Ps, ref l1.Pe, ref l3.Ps, ref l3.Pe);


					// If they do not cross, nothing is drawn for this shape, and the fallback
					// joins the start points that were already shortened by R.
					if (zDLCAD.Cross.LineToLine(ref l2, ref l3, ref aLine.Pc))
					{

						aLine.R = ToSide.R;

						aLine.Ps = LS.Ps;
						aLine.Pe = l1.Ps;

						if (zDLCAD.Check.RelationLineToPoint(ref aLine.Pc, ref aLine.Ps, ref aLine.Pe)
							== zDLCAD.CadEnums.Chk_RelationLineToPointResult.ToLeft)
						{
							aLine.Direction = Arc2D.ArcEnums.ArcDirection.Clockwise;
						}
						else
						{
							aLine.Direction = Arc2D.ArcEnums.ArcDirection.RightHand;
						}

						// The first corner arc is drawn even if the second centre below is not
						// found; in that case the fallback line is still returned.
						edge.outEdgeID.Add(doc.Real.Add(ref edge.FHeader_Solid, ref aLine));

						zDL_Line l4 = new zDL_Line();
						l4.Ps = LE.Ps;
						zDLCAD.Move.PointOnLineV(100, ref LE.Ps, ref LE.Pe, ref l4.Ps, ref l4.Pe);

						zDL_Line l5 = new zDL_Line();
						l5.Ps = l1.Pe;
						zDLCAD.Move.PointOnLineV(100, ref l1.Ps, ref l1.Pe, ref l5.Ps, ref l5.Pe);

						// The same FArc2 value is reused for the second corner, from LE.Ps to
						// l1.Pe, with its centre found the same way.
						if (zDLCAD.Cross.LineToLine(ref l4, ref l5, ref aLine.Pc))
						{
							aLine.Ps = LE.Ps;
							aLine.Pe = l1.Pe;

							if (zDLCAD.Check.RelationLineToPoint(ref aLine.Pc, ref aLine.Ps, ref aLine.Pe)
								== zDLCAD.CadEnums.Chk_RelationLineToPointResult.ToRight)
							{
								aLine.Direction = Arc2D.ArcEnums.ArcDirection.RightHand;
							}
							else
							{
								aLine.Direction = Arc2D.ArcEnums.ArcDirection.Clockwise;
							}

							edge.outEdgeID.Add(doc.Real.Add(ref edge.FHeader_Solid, ref aLine));

							// Only the straight middle part is returned; both corner arcs are
							// already in the document.
							outLine.Kind = zLNSFDLiner.Enums.Figure2DKind.Line;
							outLine.Figure = l1;
							useOut = 1;
						}
					}
					#endregion
					break;
			}

			// Fallback for other shapes and for a DropArc without centres: a straight line joining
			// the current start points of LS and LE.
			if (useOut != 1)
			{
				outLine.Kind = zLNSFDLiner.Enums.Figure2DKind.Line;
				outLine.Figure = new zDL_Line(ref LS.Ps, ref LE.Ps);
			}
		}


		/// <summary>
		/// 素材2D作図出力
		/// </summary>
		/// <param name="inFig"></param>
		private static void AddFigureEdge(ref zLNSFDLiner.Types.Figure2D inFig, ref DrawTypes.MatDrawEdge edge, ref SteelFrame.DrawingDocument doc)
		{
			// Writes the figure as one solid entity, an arc when Kind is Arc and a line for any
			// other kind, and records the id in outEdgeID.
			if (inFig.Kind == zLNSFDLiner.Enums.Figure2DKind.Arc)
			{
				SteelFrame.DrawingDocument.DocumentTypes.FArc2 a = new SteelFrame.DrawingDocument.DocumentTypes.FArc2((Arc2D)inFig.Figure);
				edge.outEdgeID.Add(doc.Real.Add(ref edge.FHeader_Solid, ref a));
			}
			else
			{
				SteelFrame.DrawingDocument.DocumentTypes.FLine a = new SteelFrame.DrawingDocument.DocumentTypes.FLine((zDL_Line)inFig.Figure);
				edge.outEdgeID.Add(doc.Real.Add(ref edge.FHeader_Solid, ref a));
			}
		}
		#endregion


		#region  素材外周作図
		/// <summary>
		/// Working copies are taken so that the LR swaps below never touch edge.LineL and
		/// edge.LineR.
		/// </summary>
		private static void DrawEdgeLines2(ref DrawTypes.MatDrawEdge edge, ref SteelFrame.DrawingDocument doc)
		{
			zDL_Line l, r;
			l = new zDL_Line(ref edge.LineL);
			r = new zDL_Line(ref edge.LineR);

			// For LR of 1, every guide line and both side copies are reversed, so Ps is the end
			// used for outEndLine and the cap; the loop at the end reverses outMatLine back.
			if (edge.LR == 1)
			{
				int w;
				for (w = 0; w < edge.outMatLine.Count; w++)
				{
					zDL_Point.Swap(ref edge.outMatLine[w].Ps, ref edge.outMatLine[w].Pe);
				}

				zDL_Point.Swap(ref l.Ps, ref l.Pe);
				zDL_Point.Swap(ref r.Ps, ref r.Pe);
			}

			zDL_Line MS;
			MS = null;
			// MS joins the Ps points of the first and last guide lines; it stays null when
			// outMatLine is empty, and then no guide line is drawn.
			if (edge.outMatLine.Count > 0)
			{
				MS = new zDL_Line(ref edge.outMatLine[0].Ps, ref edge.outMatLine[edge.outMatLine.Count - 1].Ps);
			}

			// Only a strictly positive weld length takes this branch; zero and negative lengths
			// draw the plain outline below.
			if (Math.Sign(edge.Parts.Info_PL.WeldLength) == 1)
			{
				// Faces 1 and 3 get a shaped far end from DrawWeldEdge, which draws the sides
				// itself, so no rectangle is drawn here.
				if (edge.FaceNo == 1 || edge.FaceNo == 3)
				{
					if (MS != null)
					{	//外周ガイドラインを出力する
						SteelFrame.DrawingDocument.DocumentTypes.FLine aLine = new SteelFrame.DrawingDocument.DocumentTypes.FLine();

						aLine.Ps = MS.Ps;
						aLine.Pe = MS.Pe;

						edge.outMatID.Add(doc.Real.Add(ref edge.FHeader_Solid, ref aLine));
					}

					DrawWeldEdge(ref l, ref r, ref edge.Parts.Info_PL, ref edge, ref doc);
				}
				else
				{
					// Other faces get the closed rectangle l.Ps, l.Pe, r.Pe, r.Ps, and the guide
					// line is split into two pieces, from each end of MS to where MS crosses l or
					// r.
					SteelFrame.DrawingDocument.DocumentTypes.FPolyline aLine = new SteelFrame.DrawingDocument.DocumentTypes.FPolyline();
					aLine.Pos.Add(l.Ps);
					aLine.Pos.Add(l.Pe);
					aLine.Pos.Add(r.Pe);
					aLine.Pos.Add(r.Ps);
					aLine.Pos.Add(l.Ps);

					edge.outEdgeID.Add(doc.Real.Add(ref edge.FHeader_Solid, ref aLine));

					if (MS != null)
					{
						SteelFrame.DrawingDocument.DocumentTypes.FLine aL;

						aL = new SteelFrame.DrawingDocument.DocumentTypes.FLine();
						aL.Ps = MS.Ps;

						zDLCAD.Cross.LineToLine(ref l, ref MS, ref aL.Pe);

						edge.outMatID.Add(doc.Real.Add(ref edge.FHeader_Solid, ref aL));

						aL.Ps = MS.Pe;
						zDLCAD.Cross.LineToLine(ref r, ref MS, ref aL.Pe);

						edge.outMatID.Add(doc.Real.Add(ref edge.FHeader_Solid, ref aL));
					}
				}
			}
			else
			{
				// Without a positive weld length, the outline is the same rectangle and MS is
				// drawn whole into outMatID.
				SteelFrame.DrawingDocument.DocumentTypes.FPolyline aLine = new SteelFrame.DrawingDocument.DocumentTypes.FPolyline();
				aLine.Pos.Add(l.Ps);
				aLine.Pos.Add(l.Pe);
				aLine.Pos.Add(r.Pe);
				aLine.Pos.Add(r.Ps);
				aLine.Pos.Add(l.Ps);

				edge.outEdgeID.Add(doc.Real.Add(ref edge.FHeader_Solid, ref aLine));

				if (MS != null)
				{
					SteelFrame.DrawingDocument.DocumentTypes.FLine aL = new SteelFrame.DrawingDocument.DocumentTypes.FLine(ref MS);
					edge.outMatID.Add(doc.Real.Add(ref edge.FHeader_Solid, ref aL));
				}

			}

			// The end line joins the two Ps points after any LR swap, so for LR of 1 it runs from
			// LineL.Pe to LineR.Pe.
			edge.outEndLine.Ps = l.Ps;
			edge.outEndLine.Pe = r.Ps;

			// The cap is drawn while l and r still have the swapped orientation.
			DrawEdgeMaterial(ref l, ref r, ref edge, ref doc);

			if (edge.LR == 1)
			{
				int w;
				for (w = 0; w < edge.outMatLine.Count; w++)
				{
					zDL_Point.Swap(ref edge.outMatLine[w].Ps, ref edge.outMatLine[w].Pe);
				}

				zDL_Point.Swap(ref l.Ps, ref l.Pe);
				zDL_Point.Swap(ref r.Ps, ref r.Pe);
			}
		}


		/// <summary>
		/// 素材外周ショルダーカット片側作図
		/// </summary>
		/// <param name="lineL"></param>
		/// <param name="lineR"></param>
		/// <param name="pl"></param>
		/// <param name="edge"></param>
		/// <param name="doc"></param>
		private static void DrawWeldEdge(ref zDL_Line lineL, ref zDL_Line lineR, ref SteelMaster.Models.PartsData.Edge_PL pl,
			ref DrawTypes.MatDrawEdge edge, ref SteelFrame.DrawingDocument doc)
		{
			// Draws the end guide line, both sides and the far end shaped by pl.InSide. When guide
			// lines exist and the weld length is positive, that end is split at the guide lines
			// into solid outer pieces and a dotted middle.
			zDL_Line MS;
			MS = null;
			if (edge.outMatLine.Count > 0)
			{
				MS = new zDL_Line(ref edge.outMatLine[0].Ps, ref edge.outMatLine[edge.outMatLine.Count - 1].Ps);
			}

			zDL_Line LS = new zDL_Line(ref lineL);
			zDL_Line LE = new zDL_Line(ref lineR);

			List<zDL_Point> p;

			//長さのガイドライン
			SteelFrame.DrawingDocument.DocumentTypes.FLine aLine = new SteelFrame.DrawingDocument.DocumentTypes.FLine();
			// This guide line crosses the Ps ends of the sides before any trimming.
			aLine.Ps = lineL.Ps;
			aLine.Pe = lineR.Ps;
			edge.outEdgeID.Add(doc.Real.Add(ref edge.FHeader_Solid, ref aLine));

			//向きを逆にする
			zDL_Point.Swap(ref LS.Ps, ref LS.Pe);
			zDL_Point.Swap(ref LE.Ps, ref LE.Pe);

			//イントロ側作図
			zLNSFDLiner.Types.Figure2D fig = new zLNSFDLiner.Types.Figure2D();
			// The swap above makes BuildSideFigure cut the Pe ends, which it may move inward; the
			// swap back restores the direction and keeps those trimmed ends.
			BuildSideFigure(ref pl.InSide, ref LS, ref LE, ref edge, ref doc, out fig);

			//向きを戻す
			zDL_Point.Swap(ref LS.Ps, ref LS.Pe);
			zDL_Point.Swap(ref LE.Ps, ref LE.Pe);

			// The sides are drawn after the figure is built, so they end at the trimmed points.
			aLine = new SteelFrame.DrawingDocument.DocumentTypes.FLine(ref LS);
			edge.outEdgeID.Add(doc.Real.Add(ref edge.FHeader_Solid, ref aLine));

			aLine.Ps = LE.Ps;
			aLine.Pe = LE.Pe;
			edge.outEdgeID.Add(doc.Real.Add(ref edge.FHeader_Solid, ref aLine));

			// With no guide lines or no positive weld length, the end figure is drawn whole and
			// nothing is dotted.
			if (MS == null || Math.Sign(pl.WeldLength) != 1)
			{
				AddFigureEdge(ref fig, ref edge, ref doc);
				return;
			}

			//溶接長が有る場合は交点取得
			p = new List<zDL_Point>();

			// One point per guide line is collected in outMatLine order; p[0] and the last point
			// bound the dotted part.
			if (fig.Kind == zLNSFDLiner.Enums.Figure2DKind.Arc)
			{
				Arc2D arc = (Arc2D)fig.Figure;

				zDL_Point m = new zDL_Point();
				// m is the arc's midpoint, used only for guide lines that do not cut the arc
				// exactly once.
				zDLCAD.MidPos.Arc(ref arc.Pc, arc.R, ref arc.Ps, ref arc.Pe, arc.Direction,
					ref m);


				int k;
				for (k = 0; k < edge.outMatLine.Count; k++)
				{
					zDL_Line aL = edge.outMatLine[k];
					List<zDL_Point> q = null;
					// The call creates q; with zero or two hits, the point becomes the foot of the
					// perpendicular from m onto the guide line.
					zDLCAD.Cross.LineToArc(ref aL, ref arc, ref q);

					if (q.Count == 1)
					{
						p.Add(q[0]);
					}
					else
					{
						//交差しない場合は円弧中点からの垂線
						zDL_Point r = new zDL_Point();
						zDLCAD.Cross.PointToLine(ref m, ref aL.Ps, ref aL.Pe, ref r);
						p.Add(r);
					}
				}
			}
			else
			{
				zDL_Line li = (zDL_Line)fig.Figure;
				int j;
				for (j = 0; j <= edge.outMatLine.Count - 1; j++)
				{
					zDL_Line lineM = edge.outMatLine[j];
					zDL_Point v = new zDL_Point();
					zDLCAD.Cross.LineToLine(ref li, ref lineM, ref v);
					p.Add(v);
				}
			}

			//交点間はDot
			if (fig.Kind == zLNSFDLiner.Enums.Figure2DKind.Arc)
			{
				Arc2D arc;
				arc = (Arc2D)fig.Figure;

				SteelFrame.DrawingDocument.DocumentTypes.FArc2 aA;
				aA = new SteelFrame.DrawingDocument.DocumentTypes.FArc2(ref arc);

				// The first point is paired with the arc's start and the last with its end, giving
				// two solid end pieces and a dotted piece between.
				aA.Pe = p[0];
				edge.outEdgeID.Add(doc.Real.Add(ref edge.FHeader_Solid, ref aA));

				aA = new SteelFrame.DrawingDocument.DocumentTypes.FArc2(ref arc);
				aA.Ps = p[p.Count - 1];
				edge.outEdgeID.Add(doc.Real.Add(ref edge.FHeader_Solid, ref aA));

				aA = new SteelFrame.DrawingDocument.DocumentTypes.FArc2(ref arc);
				aA.Ps = p[0];
				aA.Pe = p[p.Count - 1];
				edge.outEdgeID.Add(doc.Real.Add(ref edge.FHeader_Dot, ref aA));
			}
			else
			{
				zDL_Line l;
				l = (zDL_Line)fig.Figure;

				aLine = new SteelFrame.DrawingDocument.DocumentTypes.FLine();
				// A straight end is split the same way: l.Ps to the first point and l.Pe to the
				// last point are solid.
				aLine.Ps = l.Ps;
				aLine.Pe = p[0];
				edge.outEdgeID.Add(doc.Real.Add(ref edge.FHeader_Solid, ref aLine));

				aLine.Ps = l.Pe;
				aLine.Pe = p[p.Count - 1];
				edge.outEdgeID.Add(doc.Real.Add(ref edge.FHeader_Solid, ref aLine));

				aLine.Ps = p[0];
				aLine.Pe = p[p.Count - 1];
				edge.outEdgeID.Add(doc.Real.Add(ref edge.FHeader_Dot, ref aLine));
			}

		}
		#endregion


		#region  スティフナー

		/// <summary>
		/// スティフナー作図
		/// </summary>
		/// <param name="lineL"></param>
		/// <param name="lineR"></param>
		/// <param name="edge"></param>
		/// <param name="doc"></param>
		private static void DrawEdgeMaterial(ref zDL_Line lineL, ref zDL_Line lineR, ref DrawTypes.MatDrawEdge edge, ref SteelFrame.DrawingDocument doc)
		{
			// Draws the stiffener cap at the Ps end of the sides. Nothing is drawn when the cap
			// material kind is 0 or the part is neither Edge_Plt nor Edge_Cross.
			SteelMaster.Models.PartsData.Edge_PL u;

			u = edge.Parts.Info_PL;

			if (u.BzMatInfo_C.Material.Kind == 0)
			{
				return;
			}

			if (edge.Parts.Kind != SteelMaster.Enums.Parts.Kind.Edge_Plt &&
				edge.Parts.Kind != SteelMaster.Enums.Parts.Kind.Edge_Cross)
			{
				return;
			}


			zDL_Line LS, LE;

			LS = new zDL_Line(ref lineL);
			LE = new zDL_Line(ref lineR);

			//外側にずらす
			zDLCAD.Move.PointOnLineH(-10, ref LS.Ps, ref LS.Pe, ref LS.Ps);
			zDLCAD.Move.PointOnLineH(-10, ref LE.Ps, ref LE.Pe, ref LE.Ps);

			// A UO cap material gets the arc cap; every other shape gets the rectangular one.
			if (u.BzMatInfo_C.Material.Shape == SteelFrame.BarModel.BarEnums.Shape.UO)
			{
				DrawArcCap(ref LS, ref LE, ref edge, ref doc);
			}
			else
			{
				DrawMaterialCap(ref LS, ref LE, ref edge, ref doc);
			}

		}



		/// <summary>
		/// スティフナー作図プレート
		/// </summary>
		/// <param name="lineL"></param>
		/// <param name="lineR"></param>
		/// <param name="edge"></param>
		/// <param name="doc"></param>
		private static void DrawMaterialCap(ref zDL_Line lineL, ref zDL_Line lineR, ref DrawTypes.MatDrawEdge edge, ref SteelFrame.DrawingDocument doc)
		{
			// l2 is the cross line at the weld end of the centreline, and l1 is l2 shifted by the
			// cap's WH. Edge_Plt on faces 1 and 3 gives one centred block; other cases give one
			// block on each side of the centreline.
			SteelMaster.Models.PartsData.Edge_PL ToPL;

			ToPL = edge.Parts.Info_PL;
			zDL_Line LS, LE;

			LS = new zDL_Line(ref lineL);
			LE = new zDL_Line(ref lineR);

			// MS runs from the midpoint of the two starts to the midpoint of the two ends.
			zDL_Line MS = new zDL_Line();
			zDLCAD.MidPos.Line(ref LS.Ps, ref LE.Ps, ref MS.Ps);
			zDLCAD.MidPos.Line(ref LS.Pe, ref LE.Pe, ref MS.Pe);

			//フランジ面の時は原点からオフセット
			if (edge.FaceNo == 2 || edge.FaceNo == 4)
			{
				// On faces 2 and 4, the sides become lines parallel to the centreline at half the
				// main material's FH, e.g. FH 20 puts them 10 either side.
				zDLCAD.Offset.Line(edge.Parts.BzMatInfo.Material.FH * 0.5, ref MS.Ps, ref MS.Pe, ref LS.Ps, ref LS);
				zDLCAD.Offset.Line(edge.Parts.BzMatInfo.Material.FH * 0.5, ref MS.Ps, ref MS.Pe, ref LE.Ps, ref LE);
			}

			zDL_Line l1 = new zDL_Line();
			zDL_Line l2 = new zDL_Line();

			//溶接長がある場合はMSの長さを変更
			if (!zDLCAD.Comp.Dbl(ToPL.WeldLength, 0))
			{
				zDLCAD.Move.PointOnLineH(ToPL.WeldLength, ref MS.Pe, ref MS.Ps, ref MS.Pe);
			}

			// l2 joins the feet of the perpendiculars from MS.Pe onto both sides.
			zDLCAD.Cross.PointToLine(ref MS.Pe, ref LS.Ps, ref LS.Pe, ref l2.Ps);
			zDLCAD.Cross.PointToLine(ref MS.Pe, ref LE.Ps, ref LE.Pe, ref l2.Pe);

			// l1 is l2 moved by the cap's WH along each side's Pe-to-Ps direction, e.g. WH 9 gives
			// a band 9 deep between l1 and l2.
			zDLCAD.Move.PointOnLineHEx(ToPL.BzMatInfo_C.Material.WH,
				ref LS.Pe, ref LS.Ps, ref l2.Ps, ref l1.Ps);
			zDLCAD.Move.PointOnLineHEx(ToPL.BzMatInfo_C.Material.WH,
				ref LE.Pe, ref LE.Ps, ref l2.Pe, ref l1.Pe);


			zDL_Point pz = new zDL_Point();
			SteelFrame.DrawingDocument.DocumentTypes.FPolyline aL1;

			if (edge.Parts.Kind == SteelMaster.Enums.Parts.Kind.Edge_Plt)
			{
				if (edge.FaceNo == 1 || edge.FaceNo == 3)
				{
					//交点で直線の中点を出す
					zDLCAD.MidPos.Line(ref l2.Ps, ref l2.Pe, ref pz);

					//さらに縦のライン分だけ短くする
					zDLCAD.Move.PointOnLineH(ToPL.BzMatInfo_C.Material.FH * 0.5, ref pz, ref l2.Ps, ref l2.Ps);
					// Both ends of l2, and then of l1, are put FH/2 from their midpoint, e.g. FH
					// 12 leaves each 12 long and centred.
					zDLCAD.Move.PointOnLineH(ToPL.BzMatInfo_C.Material.FH * 0.5, ref pz, ref l2.Pe, ref l2.Pe);

					zDLCAD.MidPos.Line(ref l1.Ps, ref l1.Pe, ref pz);
					zDLCAD.Move.PointOnLineH(ToPL.BzMatInfo_C.Material.FH * 0.5, ref pz, ref l1.Ps, ref l1.Ps);
					zDLCAD.Move.PointOnLineH(ToPL.BzMatInfo_C.Material.FH * 0.5, ref pz, ref l1.Pe, ref l1.Pe);

					//繋げる
					aL1 = new SteelFrame.DrawingDocument.DocumentTypes.FPolyline();
					aL1.Pos.Add(l1.Ps);
					aL1.Pos.Add(l1.Pe);
					aL1.Pos.Add(l2.Pe);
					aL1.Pos.Add(l2.Ps);
					aL1.Pos.Add(l1.Ps);
					// The block goes to outMatID, and this case returns before the two-block
					// drawing.
					edge.outMatID.Add(doc.Real.Add(ref edge.FHeader_Solid, ref aL1));
					edge.outCapLineS.Add(l1);
					edge.outCapLineE.Add(l2);
					return;
				}
			}


			double l;
			//フランジは素材厚分、ウェブは断面形状の成寸法生成線を出す
			if (edge.FaceNo == 1 || edge.FaceNo == 3)
			{
				// This is the block length outward from the half-width line: the cap's FH on faces
				// 1 and 3, otherwise Length_C.
				l = ToPL.BzMatInfo_C.Material.FH;
			}
			else
			{
				l = ToPL.Length_C;
			}

			zDL_Line l3 = new zDL_Line(ref l1);
			zDL_Line l4 = new zDL_Line(ref l2);
			zDL_Line l5 = null;

			//左側
			zDLCAD.Offset.Line(edge.Parts.BzMatInfo.Material.WH * 0.5, ref MS.Ps, ref MS.Pe, ref l3.Ps, ref l5);
			zDL_Point p = new zDL_Point();
			// A crossing cuts l3 back to l5, then l3.Ps is set l beyond it, e.g. WH 300 and l 50
			// give a block from 150 to 200 out from the centreline.
			if (zDLCAD.Cross.LineToLine(ref l5, ref l3, ref p))
			{
				l3.Pe = p;
			}
			zDLCAD.Move.PointOnLineH(l, ref l3.Pe, ref l3.Ps, ref l3.Ps);

			if (zDLCAD.Cross.LineToLine(ref l5, ref l4, ref p))
			{
				l4.Pe = p;
			}
			zDLCAD.Move.PointOnLineH(l, ref l4.Pe, ref l4.Ps, ref l4.Ps);


			//繋げる
			aL1 = new SteelFrame.DrawingDocument.DocumentTypes.FPolyline();
			aL1.Pos.Add(l3.Ps);
			aL1.Pos.Add(l3.Pe);
			aL1.Pos.Add(l4.Pe);
			aL1.Pos.Add(l4.Ps);
			aL1.Pos.Add(l3.Ps);
			edge.outMatID.Add(doc.Real.Add(ref edge.FHeader_Solid, ref aL1));
			// The left block's lines are added before the right block's, so outCapLineS and
			// outCapLineE stay paired by index.
			edge.outCapLineS.Add(l3);
			edge.outCapLineE.Add(l4);

			//右側

			zDL_Line l3R = new zDL_Line(ref l1);
			zDL_Line l4R = new zDL_Line(ref l2);
			zDL_Line l5R = null;
			zDLCAD.Offset.Line(edge.Parts.BzMatInfo.Material.WH * 0.5, ref MS.Ps, ref MS.Pe, ref l3R.Pe, ref l5R);

			zDL_Point pR = new zDL_Point();
			if (zDLCAD.Cross.LineToLine(ref l5R, ref l3R, ref pR))
			{
				l3R.Ps = pR;
			}
			zDLCAD.Move.PointOnLineH(l, ref l3R.Ps, ref l3R.Pe, ref l3R.Pe);

			if (zDLCAD.Cross.LineToLine(ref l5R, ref l4R, ref pR))
			{
				l4R.Ps = pR;
			}
			zDLCAD.Move.PointOnLineH(l, ref l4R.Ps, ref l4R.Pe, ref l4R.Pe);


			//繋げる
			SteelFrame.DrawingDocument.DocumentTypes.FPolyline aL2 = new SteelFrame.DrawingDocument.DocumentTypes.FPolyline();
			aL2.Pos.Add(l3R.Ps);
			aL2.Pos.Add(l3R.Pe);
			aL2.Pos.Add(l4R.Pe);
			aL2.Pos.Add(l4R.Ps);
			aL2.Pos.Add(l3R.Ps);
			edge.outMatID.Add(doc.Real.Add(ref edge.FHeader_Solid, ref aL2));
			edge.outCapLineS.Add(l3R);
			edge.outCapLineE.Add(l4R);
		}

		/// <summary>
		/// スティフナー作図Ｕ
		/// </summary>
		/// <param name="lineL"></param>
		/// <param name="lineR"></param>
		/// <param name="edge"></param>
		/// <param name="doc"></param>
		private static void DrawArcCap(ref zDL_Line lineL, ref zDL_Line lineR, ref DrawTypes.MatDrawEdge edge, ref SteelFrame.DrawingDocument doc)
		{
			// l1 is the centreline and l4 the cross line at its weld end. LineL is a half circle
			// of radius WH/2 about l1.Pe between l4's ends, using the cap's WH.
			SteelMaster.Models.PartsData.Edge_PL Pt = edge.Parts.Info_PL;

			zDL_Line l1 = new zDL_Line();
			zDLCAD.MidPos.Line(ref lineL.Ps, ref lineR.Ps, ref l1.Ps);
			zDLCAD.MidPos.Line(ref lineL.Pe, ref lineR.Pe, ref l1.Pe);

			// A nonzero weld length moves l1.Pe back toward l1.Ps, which moves the whole U in.
			if (!zDLCAD.Comp.Dbl(Pt.WeldLength, 0))
			{
				zDLCAD.Move.PointOnLineH(Pt.WeldLength, ref l1.Pe, ref l1.Ps, ref l1.Pe);
			}

			zDL_Line l2 = null;
			// l2 and l3 are the centreline offset by half the cap's WH toward each side's start,
			// so l4 spans that full width, e.g. WH 100 gives l4 100 long.
			zDLCAD.Offset.Line(Pt.BzMatInfo_C.Material.WH * 0.5, ref l1.Ps, ref l1.Pe,
				ref lineL.Ps, ref l2);

			zDL_Line l3 = null;
			zDLCAD.Offset.Line(Pt.BzMatInfo_C.Material.WH * 0.5, ref l1.Ps, ref l1.Pe,
				ref lineR.Ps, ref l3);

			zDL_Line l4 = new zDL_Line();

			//交点取得
			zDLCAD.Cross.PointToLine(ref l1.Pe, ref l2.Ps, ref l2.Pe, ref l4.Ps);
			zDLCAD.Cross.PointToLine(ref l1.Pe, ref l3.Ps, ref l3.Pe, ref l4.Pe);

			Arc2D LineL = new Arc2D();
			LineL.Pc = l1.Pe;
			LineL.R = Pt.BzMatInfo_C.Material.WH * 0.5;
			LineL.Ps = l4.Ps;
			LineL.Pe = l4.Pe;
			if (zDLCAD.Check.RelationLineToPoint(ref l1.Ps, ref l4.Ps, ref l4.Pe)
				== zDLCAD.CadEnums.Chk_RelationLineToPointResult.ToLeft)
			{
				LineL.Direction = Arc2D.ArcEnums.ArcDirection.RightHand;
			}
			else
			{
				LineL.Direction = Arc2D.ArcEnums.ArcDirection.Clockwise;
			}

			Arc2D LineL1 = new Arc2D(ref LineL);
			// For the inner arc, the radius drops by FH and each end moves FH inward along the
			// chord, e.g. WH 100 and FH 6 give radii 50 and 44.
			LineL1.R = LineL1.R - Pt.BzMatInfo_C.Material.FH;
			zDLCAD.Move.PointOnLineH(Pt.BzMatInfo_C.Material.FH, ref LineL1.Ps, ref LineL1.Pe, ref LineL1.Ps);
			zDLCAD.Move.PointOnLineH(Pt.BzMatInfo_C.Material.FH, ref LineL1.Pe, ref LineL1.Ps, ref LineL1.Pe);

			SteelFrame.DrawingDocument.DocumentTypes.FArc2 aL1, aL2;
			SteelFrame.DrawingDocument.DocumentTypes.FLine aL3;

			// Edge_Plt on faces 1 and 3 draws the outer arc solid, the inner arc dotted and the
			// chord solid, then returns.
			if (edge.Parts.Kind == SteelMaster.Enums.Parts.Kind.Edge_Plt)
			{
				if (edge.FaceNo == 1 || edge.FaceNo == 3)
				{
					aL1 = new SteelFrame.DrawingDocument.DocumentTypes.FArc2(ref LineL);
					edge.outMatID.Add(doc.Real.Add(ref edge.FHeader_Solid, ref aL1));

					aL1 = new SteelFrame.DrawingDocument.DocumentTypes.FArc2(ref LineL1);
					edge.outMatID.Add(doc.Real.Add(ref edge.FHeader_Dot, ref aL1));

					//直線
					aL3 = new SteelFrame.DrawingDocument.DocumentTypes.FLine(ref l4);
					edge.outMatID.Add(doc.Real.Add(ref edge.FHeader_Solid, ref aL3));

					edge.outCapLineS.Add(l4);
					edge.outCapLineE.Add(new zDL_Line(ref l4));

					return;
				}
			}

			// Other cases cut the U at half the main material's WH from the centreline; ls is that
			// cut line on the l4.Ps side.
			zDL_Line ls = null;
			zDLCAD.Offset.Line(edge.Parts.BzMatInfo.Material.WH * 0.5, ref l1.Ps, ref l1.Pe,
				ref l4.Ps, ref ls);

			zDL_Line l5;
			l5 = new zDL_Line();
			l5.Ps = l4.Ps;

			List<zDL_Point> p = null;
			// With one crossing, the outer arc runs from its start to the crossing. This piece is
			// closed by lines from l4.Ps to the crossing's foot on l4 and from the crossing down
			// to that foot.
			zDLCAD.Cross.LineToArc(ref ls, ref LineL, ref p);
			if (p.Count == 1)
			{
				aL1 = new SteelFrame.DrawingDocument.DocumentTypes.FArc2(ref LineL);
				aL1.Pe = p[0];
				edge.outMatID.Add(doc.Real.Add(ref edge.FHeader_Solid, ref aL1));

				zDLCAD.Cross.PointToLine(ref aL1.Pe, ref l4.Ps, ref l4.Pe, ref l5.Pe);

				aL3 = new SteelFrame.DrawingDocument.DocumentTypes.FLine(ref l5);
				edge.outMatID.Add(doc.Real.Add(ref edge.FHeader_Solid, ref aL3));

				aL3.Ps = aL1.Pe;

				edge.outMatID.Add(doc.Real.Add(ref edge.FHeader_Solid, ref aL3));
			}

			// The inner arc on this side is dotted and ends where ls meets it; it is drawn only
			// for a single crossing.
			zDLCAD.Cross.LineToArc(ref ls, ref LineL1, ref p);
			if (p.Count == 1)
			{
				aL2 = new SteelFrame.DrawingDocument.DocumentTypes.FArc2(ref LineL1);
				aL2.Pe = p[0];
				edge.outMatID.Add(doc.Real.Add(ref edge.FHeader_Dot, ref aL2));
			}

			// l5.Pe is set only in the branch above, and l5 and its copy go into the cap lists in
			// either case.
			edge.outCapLineS.Add(l5);
			edge.outCapLineE.Add(new zDL_Line(ref l5));

			zDL_Line lt = null;
			// The l4.Pe side repeats these steps with lt and keeps the arc part from the crossing
			// to the arc's end.
			zDLCAD.Offset.Line(edge.Parts.BzMatInfo.Material.WH * 0.5, ref l1.Ps, ref l1.Pe,
				ref l4.Pe, ref lt);

			zDL_Line l6 = new zDL_Line();
			l6.Ps = l4.Pe;



			List<zDL_Point> pt = null;
			zDLCAD.Cross.LineToArc(ref lt, ref LineL, ref pt);
			if (pt.Count == 1)
			{
				aL1 = new SteelFrame.DrawingDocument.DocumentTypes.FArc2(ref LineL);
				aL1.Ps = pt[0];
				edge.outMatID.Add(doc.Real.Add(ref edge.FHeader_Solid, ref aL1));

				zDLCAD.Cross.PointToLine(ref aL1.Ps, ref l4.Ps, ref l4.Pe, ref l6.Pe);

				SteelFrame.DrawingDocument.DocumentTypes.FLine l7;
				l7 = new SteelFrame.DrawingDocument.DocumentTypes.FLine(ref l6);
				edge.outMatID.Add(doc.Real.Add(ref edge.FHeader_Solid, ref l7));

				l7.Ps = aL1.Ps;
				edge.outMatID.Add(doc.Real.Add(ref edge.FHeader_Solid, ref l7));
			}

			zDLCAD.Cross.LineToArc(ref lt, ref LineL1, ref pt);
			if (pt.Count == 1)
			{
				aL2 = new SteelFrame.DrawingDocument.DocumentTypes.FArc2(ref LineL1);
				aL2.Ps = pt[0];
				edge.outMatID.Add(doc.Real.Add(ref edge.FHeader_Dot, ref aL2));
			}

			edge.outCapLineS.Add(l6);
			edge.outCapLineE.Add(new zDL_Line(ref l6));
		}
		#endregion

	}
}
