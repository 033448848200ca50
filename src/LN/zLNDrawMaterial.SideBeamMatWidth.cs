/*
 * Projects a member's 3D coordinates onto the XY or XZ plane to produce 2D lines for side
 * drawings. The outputs are the member's center line, one line per part, a side edge's face number
 * with its left and right width lines, and the width polylines plus core line of a beam side.
 * FillBeamSide and FillPostSide fetch the LF or RG edge through zLNSFDLiner and its parts through
 * zLNBzMst. When a draw affine transform is set they transform the edge's coordinates, then write
 * the results into a MatDrawSide. GetSideBeamMatWidth first runs BuildMaterialSide and
 * GetPartRange, then scans the chosen MatLines and keeps, for each side, the polyline whose start
 * lies beyond the one held so far. Smaller helpers clip a polyline at a cut line, build an offset
 * line and convert arch coordinates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
namespace LN
{
	public partial class zLNDrawMaterial
	{
		/// <summary>
		/// Returns 0 when a joint is given and its Kind is Combine or SpecialShape1; a null joint
		/// or any other kind gives 1.
		/// </summary>
		private static byte GetJointCloseKind(ref zLNSFDLiner.Types.JointI joint, ref zLNSFDLiner.Types.JointT jointT)
		{
			byte result = 1;
			if ((joint != null))
			{
				if (((joint.Kind == zLNSFDLiner.Enums.JointIKind.Combine) || (joint.Kind == zLNSFDLiner.Enums.JointIKind.SpecialShape1)))
				{
					result = 0;
				}
			}
			return result;
		}
		/// <summary>
		/// Finds a base point with PointOnLineH at the given distance, measured from Ps, or from Pe
		/// when fromEnd is 1. Then builds a new line whose Ps and Pe are placed by PointOnLineV at
		/// offsets -100 and 100 relative to that base point.
		/// </summary>
		private static Geometry.zDL_Line OffsetPerpendicularLine(ref Geometry.zDL_Line line, byte fromEnd, double distance)
		{
			Geometry.zDL_Point basePoint = default(Geometry.zDL_Point);
			// Any fromEnd other than 1, such as 0 or 2, measures from Ps.
			if ((fromEnd != 1))
			{
				Geometry.zDLCAD.Move.PointOnLineH(distance, ref line.Ps, ref line.Pe, ref basePoint);
			} else
			{
				Geometry.zDLCAD.Move.PointOnLineH(distance, ref line.Pe, ref line.Ps, ref basePoint);
			}
			Geometry.zDL_Line result = new Geometry.zDL_Line();
			Geometry.zDLCAD.Move.PointOnLineV((-100d), ref line.Ps, ref line.Pe, ref basePoint, ref result.Ps);
			Geometry.zDLCAD.Move.PointOnLineV(100d, ref line.Ps, ref line.Pe, ref basePoint, ref result.Pe);
			return result;
		}
		/// <summary>
		/// Cuts the polyline in rcolPoint at the cut line. Segments are walked from the first, and
		/// each is intersected with the cut line. The first crossing that PointOnLine2 places on
		/// its segment becomes the new last point, and the rest is dropped. If no segment is
		/// crossed, the final segment's end moves to the crossing on its extension. If even that
		/// crossing isn't reported, the same points come back.
		/// </summary>
		public static void CutLinePoint(ref Geometry.zDL_Line vobjCutLine, ref List<Geometry.zDL_Point> rcolPoint)
		{
			List<Geometry.zDL_Point> points = new List<Geometry.zDL_Point>();
			Geometry.zDL_Line segment = new Geometry.zDL_Line();
			int index;
			Geometry.zDL_Point crossPoint = default(Geometry.zDL_Point);
			for (index = 0; (index < (rcolPoint.Count - 1)); index++)
			{
				segment.Ps = rcolPoint[index];
				segment.Pe = rcolPoint[(index + 1)];
				bool onSegment = false;
				if (Geometry.zDLCAD.Cross.LineToLine(ref vobjCutLine.Ps, ref vobjCutLine.Pe, ref segment.Ps, ref segment.Pe, ref crossPoint))
				{
					onSegment = Geometry.zDLCAD.Check.PointOnLine2(ref crossPoint, ref segment);
					if (onSegment)
					{
						// On-segment crossing: this segment ends here and the loop stops after
						// recording its start, so later segments are dropped.
						segment.Pe = crossPoint;
					} else if ((((index + 1) == (rcolPoint.Count - 1))))
					{
						// Example: points (0,0),(10,0),(20,0) and a vertical cut line at x=25.
						// Segment one's crossing (25,0) is off the segment and it isn't last, so
						// it is kept whole. Segment two is last, so its Pe becomes (25,0), giving
						// (0,0),(10,0),(25,0).
						segment.Pe = crossPoint;
					}
				}
				// Only each visited segment's start is collected; the end of the last visited
				// segment is added once after the loop, so shared vertices appear once.
				points.Add(segment.Ps);
				if (onSegment)
				{
					break;
				}
			}
			points.Add(segment.Pe);
			// The caller's reference is replaced by the new list rather than the old list being
			// edited.
			rcolPoint = points;
		}
		/// <summary>
		/// Straight coordinates are cast directly; arch coordinates are copied into a new
		/// MaterialCoord, but only Core, Center and the four frame lines, so any other fields
		/// stay at their defaults.
		/// </summary>
		private static void ToMaterialCoord(zLNSFDLiner.Enums.MaterialCoordKind kind, ref object coord, out zLNSFDLiner.Types.MaterialCoord result)
		{
			if ((kind == zLNSFDLiner.Enums.MaterialCoordKind.Straight))
			{
				result = ((zLNSFDLiner.Types.MaterialCoord)(coord));
				return;
			}
			// Any kind other than Straight is handled as arch, so coord must then hold a
			// MaterialCoordArch or the cast throws.
			zLNSFDLiner.Types.MaterialCoordArch arch = ((zLNSFDLiner.Types.MaterialCoordArch)(coord));
			result = new zLNSFDLiner.Types.MaterialCoord();
			result.Core.Ps = arch.Core.Ps;
			result.Core.Pe = arch.Core.Pe;
			result.Center.Ps = arch.Center.Ps;
			result.Center.Pe = arch.Center.Pe;
			result.FrameLU.Ps = arch.FrameLU.Ps;
			result.FrameLU.Pe = arch.FrameLU.Pe;
			result.FrameRU.Ps = arch.FrameRU.Ps;
			result.FrameRU.Pe = arch.FrameRU.Pe;
			result.FrameLD.Ps = arch.FrameLD.Ps;
			result.FrameLD.Pe = arch.FrameLD.Pe;
			result.FrameRD.Ps = arch.FrameRD.Ps;
			result.FrameRD.Pe = arch.FrameRD.Pe;
		}
		/// <summary>
		/// Projects a part's face core line onto XY, or onto XZ when side (the draw mode) is 1, the
		/// planes the plates land on without and with RotateX(-90). A partIndex of -1
		/// means the whole member: an untilted first part is replaced by a part built from the
		/// member's own coordinates.
		/// </summary>
		private static Geometry.zDL_Line PartFaceLine(byte side, byte faceNo, ref zLNSFDLiner.Types.Material material, int partIndex)
		{
			return PartFaceLine(side != 1 ? Geometry.Geometry3D.enm.ConvPlane.XY : Geometry.Geometry3D.enm.ConvPlane.XZ, faceNo, ref material, partIndex);
		}
		/// <summary>
		/// Picks the part: Parts[partIndex] when an index is given. For -1 it takes the first part
		/// if its SB_Tilt is nonzero, or else a new part carrying only the member's LineKind and
		/// Coord. Parts must be non-empty even for -1, since Parts[0] is read.
		/// </summary>
		private static Geometry.zDL_Line PartFaceLine(Geometry.Geometry3D.enm.ConvPlane plane, byte faceNo, ref zLNSFDLiner.Types.Material material, int partIndex)
		{
			zLNSFDLiner.Types.MaterialParts part;
			if ((partIndex != -1))
			{
				part = material.Parts[partIndex];
			} else if ((material.Parts[0].SB_Tilt == 0d))
			{
				part = new zLNSFDLiner.Types.MaterialParts();
				part.CoordKind = material.LineKind;
				part.Coord = material.Coord;
			} else
			{
				part = material.Parts[0];
			}
			Geometry.zDL_3DLine coreLine3D;
			part.Get_FaceCoreLine(faceNo, out coreLine3D);
			zLNSFDLiner.Types.MaterialCoord coord;
			// When the part reports no core line for faceNo, its own Core line is used instead,
			// read through ToMaterialCoord so arch parts work too.
			if ((coreLine3D == null))
			{
				ToMaterialCoord(part.CoordKind, ref part.Coord, out coord);
				coreLine3D = coord.Core;
			}
			Geometry.zDL_Line line = new Geometry.zDL_Line();
			// Only the two endpoints are projected, so an arch part yields its chord.
			Geometry.Geometry3D.Conv.Point3DTo2D(ref coreLine3D.Ps, plane, ref line.Ps);
			Geometry.Geometry3D.Conv.Point3DTo2D(ref coreLine3D.Pe, plane, ref line.Pe);
			return line;
		}
		private static void BuildPartLines(byte side, ref zLNSFDLiner.Types.Material material, out Geometry.zDL_Line centerLine, out List<Geometry.zDL_Line> partLines)
		{
			BuildPartLines(side != 1 ? Geometry.Geometry3D.enm.ConvPlane.XY : Geometry.Geometry3D.enm.ConvPlane.XZ, ref material, out centerLine, out partLines);
		}
		/// <summary>
		/// Projects the member's Center line into centerLine, then appends one projected line per
		/// part, in Parts order, so partLines[i] belongs to Parts[i]. Straight parts start from
		/// their Center line; arch parts give the chord between their Center's endpoints.
		/// </summary>
		private static void BuildPartLines(Geometry.Geometry3D.enm.ConvPlane plane, ref zLNSFDLiner.Types.Material material, out Geometry.zDL_Line centerLine, out List<Geometry.zDL_Line> partLines)
		{
			centerLine = new Geometry.zDL_Line();
			partLines = new List<Geometry.zDL_Line>();
			zLNSFDLiner.Types.MaterialCoord coord;
			ToMaterialCoord(material.LineKind, ref material.Coord, out coord);
			Geometry.Geometry3D.Conv.Point3DTo2D(ref coord.Center.Ps, plane, ref centerLine.Ps);
			Geometry.Geometry3D.Conv.Point3DTo2D(ref coord.Center.Pe, plane, ref centerLine.Pe);
			int index;
			zLNSFDLiner.Types.MaterialParts part;
			Geometry.zDL_3DLine partLine3D;
			Geometry.zDL_3DLine startLine;
			double startLength;
			Geometry.zDL_3DLine endLine;
			double endLength;
			Geometry.zDL_3DPoint midPoint = default(Geometry.zDL_3DPoint);
			Geometry.zDL_3DPoint unitVector = default(Geometry.zDL_3DPoint);
			Geometry.zDL_3DLine axisLine;
			Geometry.zDLPlane3D endPlane;
			Geometry.zDL_3DPoint startCross = default(Geometry.zDL_3DPoint);
			bool hasStart;
			Geometry.zDL_3DPoint endCross = default(Geometry.zDL_3DPoint);
			for (index = 0; (index < material.Parts.Count); index++)
			{
				part = material.Parts[index];
				bool hasEnd;
				if ((part.CoordKind == zLNSFDLiner.Enums.MaterialCoordKind.Straight))
				{
					coord = ((zLNSFDLiner.Types.MaterialCoord)(part.Coord));
					partLine3D = new Geometry.zDL_3DLine(coord.Center);
					// With at least two FlgUL and two FlgDR entries, the Center line is swapped
					// for a line of the same direction through a midpoint. At each end, the
					// midpoints of the first (or last) FlgUL and FlgDR lines form a line across
					// the section, and the midpoint of the shorter of those two lines is taken.
					if (((part.Hance != null) && ((part.Hance.FlgUL.Count > 1) && (part.Hance.FlgDR.Count > 1))))
					{
						startLine = new Geometry.zDL_3DLine();
						Geometry.Geometry3D.MidPos.Line(ref part.Hance.FlgUL[0].Ps, ref part.Hance.FlgUL[0].Pe, ref startLine.Ps);
						Geometry.Geometry3D.MidPos.Line(ref part.Hance.FlgDR[0].Ps, ref part.Hance.FlgDR[0].Pe, ref startLine.Pe);
						startLength = Geometry.Geometry3D.Dis.Line(ref startLine.Ps, ref startLine.Pe);
						endLine = new Geometry.zDL_3DLine();
						Geometry.Geometry3D.MidPos.Line(ref part.Hance.FlgUL[(part.Hance.FlgUL.Count - 1)].Ps, ref part.Hance.FlgUL[(part.Hance.FlgUL.Count - 1)].Pe, ref endLine.Ps);
						Geometry.Geometry3D.MidPos.Line(ref part.Hance.FlgDR[(part.Hance.FlgDR.Count - 1)].Ps, ref part.Hance.FlgDR[(part.Hance.FlgDR.Count - 1)].Pe, ref endLine.Pe);
						endLength = Geometry.Geometry3D.Dis.Line(ref endLine.Ps, ref endLine.Pe);
						// Ties go to the start. Example: start length 400 and end length 600 pick
						// the start line's midpoint.
						if ((startLength > endLength))
						{
							Geometry.Geometry3D.MidPos.Line(ref endLine.Ps, ref endLine.Pe, ref midPoint);
						} else
						{
							Geometry.Geometry3D.MidPos.Line(ref startLine.Ps, ref startLine.Pe, ref midPoint);
						}
						// axisLine starts at the chosen midpoint and is moved by the Center's unit
						// vector, so it keeps the Center's direction.
						Geometry.Geometry3D.Vector.LineUnit(ref partLine3D.Ps, ref partLine3D.Pe, ref unitVector);
						axisLine = new Geometry.zDL_3DLine();
						axisLine.Ps = midPoint;
						Geometry.Geometry3D.Move.Point2(ref axisLine.Ps, ref unitVector, ref axisLine.Pe);
						endPlane = new Geometry.zDLPlane3D();
						// Planes through three corners of the start frame (FrameRU, FrameLU,
						// FrameLD at Ps), then of the end frame (at Pe), give the new ends, with
						// tolerance 0.001.
						endPlane.CalcPlane(ref coord.FrameRU.Ps, ref coord.FrameLU.Ps, ref coord.FrameLD.Ps);
						hasStart = endPlane.CrossPlaneToLine(ref axisLine, ref startCross, 0.001);
						endPlane.CalcPlane(ref coord.FrameRU.Pe, ref coord.FrameLU.Pe, ref coord.FrameLD.Pe);
						hasEnd = endPlane.CrossPlaneToLine(ref axisLine, ref endCross, 0.001);
						// Both crossings are needed; if either is missing the part keeps its plain
						// Center line.
						if (hasStart)
						{
							if (hasEnd)
							{
								partLine3D.Ps = startCross;
								partLine3D.Pe = endCross;
							}
						}
					}
				} else
				{
					zLNSFDLiner.Types.MaterialCoordArch arch = ((zLNSFDLiner.Types.MaterialCoordArch)(part.Coord));
					partLine3D = new Geometry.zDL_3DLine(ref arch.Center.Ps, ref arch.Center.Pe);
				}
				Geometry.zDL_Line partLine = new Geometry.zDL_Line();
				Geometry.Geometry3D.Conv.Point3DTo2D(ref partLine3D.Ps, plane, ref partLine.Ps);
				Geometry.Geometry3D.Conv.Point3DTo2D(ref partLine3D.Pe, plane, ref partLine.Pe);
				partLines.Add(partLine);
			}
		}
		/// <summary>
		/// Fills drawSide's LF edge (side not 1) or RG edge (side 1) with the edge's parts record,
		/// face number, left and right lines in drawing coordinates and blind count. Returns false
		/// when zLNBzMst is null, the member is an arch, or the edge or its parts can't be fetched.
		/// </summary>
		private static bool FillBeamSide(byte side, ref zLNDrawMaterial.DrawTypes.DrawSideBeamMat drawData, ref zLNSFDLiner.Types.MaterialCoord coord, ref zLNDrawMaterial.DrawTypes.MatDrawSide drawSide)
		{
			if ((drawData.zLNBzMst == null))
			{
				return false;
			}
			if ((drawData.Material.LineKind == zLNSFDLiner.Enums.MaterialCoordKind.Arch))
			{
				return false;
			}
			int edgeId;
			zLNDrawMaterial.DrawTypes.MatEdge edge;
			// The slot is replaced before the lookups, so a failed lookup leaves a new, unfilled
			// MatEdge there; the null and arch checks above return before drawSide is touched.
			if ((side != 1))
			{
				edgeId = drawData.Material.LF.EdgeID;
				drawSide.LfEdge = new zLNDrawMaterial.DrawTypes.MatEdge();
				edge = drawSide.LfEdge;
			} else
			{
				edgeId = drawData.Material.RG.EdgeID;
				drawSide.RgEdge = new zLNDrawMaterial.DrawTypes.MatEdge();
				edge = drawSide.RgEdge;
			}
			zLNSFDLiner.Types.MaterialEdge materialEdge;
			if (!drawData.zLNSFDLiner.Get_MaterialEdge(zLNSFDLiner.Enums.IDKind.ID, edgeId, out materialEdge))
			{
				return false;
			}
			if (!drawData.zLNBzMst.GetData_Parts(materialEdge.MstID, out edge.Parts))
			{
				return false;
			}
			List<byte> faceInfo;
			// Face info is taken from the untransformed edge, before the affine step.
			Get_EdgeFaceInfo(ref drawData.Material, ref materialEdge, drawData.zLNSFDLiner, false, out faceInfo);
			// The transform is applied to a new MaterialEdge built from the fetched one, and only
			// its Coord is transformed.
			if ((drawData.DrawAffine3D != null))
			{
				materialEdge = new zLNSFDLiner.Types.MaterialEdge(ref materialEdge);
				materialEdge.Coord.Transform_Affine3D(ref drawData.DrawAffine3D);
			}
			// DrawMode 0 projects onto XY using faceInfo[2]; any other mode projects onto XZ using
			// faceInfo[1] or faceInfo[3].
			if ((drawData.DrawMode == 0))
			{
				edge.FaceNo = faceInfo[2];
				byte faceNo = edge.FaceNo;
				// Each face takes two consecutive frame lines in the order RD, RU, LU, LD, RD.
				// Face 1 gives L=RD and R=RU, face 2 RU/LU, face 3 LU/LD and face 4 LD/RD. Any
				// other value leaves both lines as the new MatEdge had them.
				switch (faceNo) {
					case 1:
						Geometry.Geometry3D.Conv.Point3DTo2D(ref materialEdge.Coord.FrameRD.Ps, Geometry.Geometry3D.enm.ConvPlane.XY, ref edge.LineL.Ps);
						Geometry.Geometry3D.Conv.Point3DTo2D(ref materialEdge.Coord.FrameRD.Pe, Geometry.Geometry3D.enm.ConvPlane.XY, ref edge.LineL.Pe);
						Geometry.Geometry3D.Conv.Point3DTo2D(ref materialEdge.Coord.FrameRU.Ps, Geometry.Geometry3D.enm.ConvPlane.XY, ref edge.LineR.Ps);
						Geometry.Geometry3D.Conv.Point3DTo2D(ref materialEdge.Coord.FrameRU.Pe, Geometry.Geometry3D.enm.ConvPlane.XY, ref edge.LineR.Pe);
						break;
					case 2:
						Geometry.Geometry3D.Conv.Point3DTo2D(ref materialEdge.Coord.FrameRU.Ps, Geometry.Geometry3D.enm.ConvPlane.XY, ref edge.LineL.Ps);
						Geometry.Geometry3D.Conv.Point3DTo2D(ref materialEdge.Coord.FrameRU.Pe, Geometry.Geometry3D.enm.ConvPlane.XY, ref edge.LineL.Pe);
						Geometry.Geometry3D.Conv.Point3DTo2D(ref materialEdge.Coord.FrameLU.Ps, Geometry.Geometry3D.enm.ConvPlane.XY, ref edge.LineR.Ps);
						Geometry.Geometry3D.Conv.Point3DTo2D(ref materialEdge.Coord.FrameLU.Pe, Geometry.Geometry3D.enm.ConvPlane.XY, ref edge.LineR.Pe);
						break;
					case 3:
						Geometry.Geometry3D.Conv.Point3DTo2D(ref materialEdge.Coord.FrameLU.Ps, Geometry.Geometry3D.enm.ConvPlane.XY, ref edge.LineL.Ps);
						Geometry.Geometry3D.Conv.Point3DTo2D(ref materialEdge.Coord.FrameLU.Pe, Geometry.Geometry3D.enm.ConvPlane.XY, ref edge.LineL.Pe);
						Geometry.Geometry3D.Conv.Point3DTo2D(ref materialEdge.Coord.FrameLD.Ps, Geometry.Geometry3D.enm.ConvPlane.XY, ref edge.LineR.Ps);
						Geometry.Geometry3D.Conv.Point3DTo2D(ref materialEdge.Coord.FrameLD.Pe, Geometry.Geometry3D.enm.ConvPlane.XY, ref edge.LineR.Pe);
						break;
					case 4:
						Geometry.Geometry3D.Conv.Point3DTo2D(ref materialEdge.Coord.FrameLD.Ps, Geometry.Geometry3D.enm.ConvPlane.XY, ref edge.LineL.Ps);
						Geometry.Geometry3D.Conv.Point3DTo2D(ref materialEdge.Coord.FrameLD.Pe, Geometry.Geometry3D.enm.ConvPlane.XY, ref edge.LineL.Pe);
						Geometry.Geometry3D.Conv.Point3DTo2D(ref materialEdge.Coord.FrameRD.Ps, Geometry.Geometry3D.enm.ConvPlane.XY, ref edge.LineR.Ps);
						Geometry.Geometry3D.Conv.Point3DTo2D(ref materialEdge.Coord.FrameRD.Pe, Geometry.Geometry3D.enm.ConvPlane.XY, ref edge.LineR.Pe);
						break;
				}
				// A blind-in edge whose parts shape is SrsStut and which is seen on face 1 swaps
				// left and right, both start and end points.
				if ((((materialEdge.Kind == zLNSFDLiner.Enums.MaterialEdgeKind.Blind_In) && ((edge.Parts.BzMatInfo.Material.Shape == SteelFrame.BarModel.BarEnums.Shape.SrsStut) && (edge.FaceNo == 1)))))
				{
					Geometry.zDL_Point.Swap(ref edge.LineL.Ps, ref edge.LineR.Ps);
					Geometry.zDL_Point.Swap(ref edge.LineL.Pe, ref edge.LineR.Pe);
				}
			} else
			{
				// With DrawSideAuto 0 and a core running toward smaller X (say Ps.X 6000, Pe.X 0),
				// faceInfo[1] is used. Otherwise, including any nonzero DrawSideAuto, faceInfo[3]
				// is used. faceInfo must therefore hold at least four entries.
				if ((((drawData.DrawSideAuto == 0) && (coord.Core.Ps.X > coord.Core.Pe.X))))
				{
					edge.FaceNo = faceInfo[1];
				} else
				{
					edge.FaceNo = faceInfo[3];
				}
				// Same face-to-frame pairing as the XY branch, projected onto XZ.
				switch (edge.FaceNo) {
					case 1:
						Geometry.Geometry3D.Conv.Point3DTo2D(ref materialEdge.Coord.FrameRD.Ps, Geometry.Geometry3D.enm.ConvPlane.XZ, ref edge.LineL.Ps);
						Geometry.Geometry3D.Conv.Point3DTo2D(ref materialEdge.Coord.FrameRD.Pe, Geometry.Geometry3D.enm.ConvPlane.XZ, ref edge.LineL.Pe);
						Geometry.Geometry3D.Conv.Point3DTo2D(ref materialEdge.Coord.FrameRU.Ps, Geometry.Geometry3D.enm.ConvPlane.XZ, ref edge.LineR.Ps);
						Geometry.Geometry3D.Conv.Point3DTo2D(ref materialEdge.Coord.FrameRU.Pe, Geometry.Geometry3D.enm.ConvPlane.XZ, ref edge.LineR.Pe);
						break;
					case 2:
						Geometry.Geometry3D.Conv.Point3DTo2D(ref materialEdge.Coord.FrameRU.Ps, Geometry.Geometry3D.enm.ConvPlane.XZ, ref edge.LineL.Ps);
						Geometry.Geometry3D.Conv.Point3DTo2D(ref materialEdge.Coord.FrameRU.Pe, Geometry.Geometry3D.enm.ConvPlane.XZ, ref edge.LineL.Pe);
						Geometry.Geometry3D.Conv.Point3DTo2D(ref materialEdge.Coord.FrameLU.Ps, Geometry.Geometry3D.enm.ConvPlane.XZ, ref edge.LineR.Ps);
						Geometry.Geometry3D.Conv.Point3DTo2D(ref materialEdge.Coord.FrameLU.Pe, Geometry.Geometry3D.enm.ConvPlane.XZ, ref edge.LineR.Pe);
						break;
					case 3:
						Geometry.Geometry3D.Conv.Point3DTo2D(ref materialEdge.Coord.FrameLU.Ps, Geometry.Geometry3D.enm.ConvPlane.XZ, ref edge.LineL.Ps);
						Geometry.Geometry3D.Conv.Point3DTo2D(ref materialEdge.Coord.FrameLU.Pe, Geometry.Geometry3D.enm.ConvPlane.XZ, ref edge.LineL.Pe);
						Geometry.Geometry3D.Conv.Point3DTo2D(ref materialEdge.Coord.FrameLD.Ps, Geometry.Geometry3D.enm.ConvPlane.XZ, ref edge.LineR.Ps);
						Geometry.Geometry3D.Conv.Point3DTo2D(ref materialEdge.Coord.FrameLD.Pe, Geometry.Geometry3D.enm.ConvPlane.XZ, ref edge.LineR.Pe);
						break;
					case 4:
						Geometry.Geometry3D.Conv.Point3DTo2D(ref materialEdge.Coord.FrameLD.Ps, Geometry.Geometry3D.enm.ConvPlane.XZ, ref edge.LineL.Ps);
						Geometry.Geometry3D.Conv.Point3DTo2D(ref materialEdge.Coord.FrameLD.Pe, Geometry.Geometry3D.enm.ConvPlane.XZ, ref edge.LineL.Pe);
						Geometry.Geometry3D.Conv.Point3DTo2D(ref materialEdge.Coord.FrameRD.Ps, Geometry.Geometry3D.enm.ConvPlane.XZ, ref edge.LineR.Ps);
						Geometry.Geometry3D.Conv.Point3DTo2D(ref materialEdge.Coord.FrameRD.Pe, Geometry.Geometry3D.enm.ConvPlane.XZ, ref edge.LineR.Pe);
						break;
				}
				// Blind-in SrsStut edges skip the Y ordering below and swap only on face 1.
				if ((
								((materialEdge.Kind == zLNSFDLiner.Enums.MaterialEdgeKind.Blind_In) 
								&& (edge.Parts.BzMatInfo.Material.Shape == SteelFrame.BarModel.BarEnums.Shape.SrsStut))))
				{
					if ((edge.FaceNo == 1))
					{
						Geometry.zDL_Point.Swap(ref edge.LineL.Ps, ref edge.LineR.Ps);
						Geometry.zDL_Point.Swap(ref edge.LineL.Pe, ref edge.LineR.Pe);
					}
				} else
				{
					// In the XZ view, LineL is kept as the line whose start point has the larger
					// Y, unless the blind-in SrsStut rule above applies.
					if ((edge.LineL.Ps.Y < edge.LineR.Ps.Y))
					{
						Geometry.zDL_Point.Swap(ref edge.LineL.Ps, ref edge.LineR.Ps);
						Geometry.zDL_Point.Swap(ref edge.LineL.Pe, ref edge.LineR.Pe);
					}
				}
			}
			// BlindCt becomes 2 for a blind-in edge with more than one material or plate;
			// otherwise it keeps the value the new MatEdge has.
			if ((materialEdge.Kind == zLNSFDLiner.Enums.MaterialEdgeKind.Blind_In))
			{
				if (((materialEdge.Material.Count > 1) || (materialEdge.Plate.Count > 1)))
				{
					edge.BlindCt = 2;
				}
			}
			return true;
		}
		/// <summary>
		/// Post counterpart of FillBeamSide, with the same lookups and false returns but no face
		/// info or DrawMode branch. The face comes from Get_CoordFaceNo_Column on the transformed
		/// Coord with view vector (0,1), and GetPostWidthLine supplies the left and right lines.
		/// </summary>
		private static bool FillPostSide(byte side, byte faceNo, ref zLNDrawMaterial.DrawTypes.DrawSidePostMat drawData, ref zLNDrawMaterial.DrawTypes.MatDrawSide drawSide)
		{
			if ((drawData.zLNBzMst == null))
			{
				return false;
			}
			if ((drawData.Material.LineKind == zLNSFDLiner.Enums.MaterialCoordKind.Arch))
			{
				return false;
			}
			int edgeId;
			zLNDrawMaterial.DrawTypes.MatEdge edge;
			if ((side != 1))
			{
				edgeId = drawData.Material.LF.EdgeID;
				drawSide.LfEdge = new zLNDrawMaterial.DrawTypes.MatEdge();
				edge = drawSide.LfEdge;
			} else
			{
				edgeId = drawData.Material.RG.EdgeID;
				drawSide.RgEdge = new zLNDrawMaterial.DrawTypes.MatEdge();
				edge = drawSide.RgEdge;
			}
			zLNSFDLiner.Types.MaterialEdge materialEdge;
			if (!drawData.zLNSFDLiner.Get_MaterialEdge(zLNSFDLiner.Enums.IDKind.ID, edgeId, out materialEdge))
			{
				return false;
			}
			if (!drawData.zLNBzMst.GetData_Parts(materialEdge.MstID, out edge.Parts))
			{
				return false;
			}
			if ((drawData.DrawAffine3D != null))
			{
				materialEdge = new zLNSFDLiner.Types.MaterialEdge(ref materialEdge);
				materialEdge.Coord.Transform_Affine3D(ref drawData.DrawAffine3D);
			}
			Geometry.zDL_Point viewVector =new  Geometry.zDL_Point(0d, 1d);
			edge.FaceNo = zLNSFDLiner.Get_CoordFaceNo_Column(ref materialEdge.Coord, ref viewVector, false, 1d);
			zLNDrawMaterial.DrawTypes.FigPost widthLines;
			GetPostWidthLine(ref materialEdge.Coord, edge.FaceNo, out widthLines);
			edge.LineL = widthLines.LineL;
			edge.LineR = widthLines.LineR;
			// Same SrsStut face-1 swap and BlindCt rule as in FillBeamSide.
			if ((((materialEdge.Kind == zLNSFDLiner.Enums.MaterialEdgeKind.Blind_In) && ((edge.Parts.BzMatInfo.Material.Shape == SteelFrame.BarModel.BarEnums.Shape.SrsStut) && (edge.FaceNo == 1)))))
			{
				Geometry.zDL_Point.Swap(ref edge.LineL.Ps, ref edge.LineR.Ps);
				Geometry.zDL_Point.Swap(ref edge.LineL.Pe, ref edge.LineR.Pe);
			}
			if ((materialEdge.Kind == zLNSFDLiner.Enums.MaterialEdgeKind.Blind_In))
			{
				if (((materialEdge.Material.Count > 1) || (materialEdge.Plate.Count > 1)))
				{
					edge.BlindCt = 2;
				}
			}
			return true;
		}
		/// <summary>
		/// Fills robjData's outLWidth and outRWidth with width polylines and outCoreLine with the
		/// core line, using the face BuildMaterialSide chose. For each MatLine in the range from
		/// GetPartRange, each side's list is rebuilt from that MatLine's points. A list is kept
		/// only when it already starts with a Line and the MatLine's first point isn't on the
		/// expected side of that Line. The last MatLine that passes the test wins.
		/// </summary>
		public static void GetSideBeamMatWidth(ref zLNDrawMaterial.DrawTypes.SideMatWidth robjData)
		{
			zLNDrawMaterial.DrawTypes.DrawSideBeamMat beamMat = new zLNDrawMaterial.DrawTypes.DrawSideBeamMat();
			beamMat.zLNSFDLiner = robjData.zLNSFDLiner;
			beamMat.Material = robjData.Material;
			beamMat.DrawAffine3D = robjData.DrawAffine3D;
			beamMat.DrawMode = robjData.DrawMode;
			beamMat.DrawSideAuto = robjData.DrawSideAuto;
			zLNDrawMaterial.DrawTypes.MatDrawSide drawSide;
			Geometry.zDL_Line coreLine;
			BuildMaterialSide(ref beamMat, out drawSide, out coreLine);
			int startIndex;
			int endIndex;
			GetPartRange(ref drawSide.Material, drawSide.FaceNo, drawSide.DView, out startIndex, out endIndex);
			// endIndex is inclusive: a range of 1 to 3 visits MatLine[1], [2] and [3].
			for (int index = startIndex; (index < (endIndex + 1)); index++)
			{
				zLNDrawMaterial.DrawTypes.MatLine matLine = ((zLNDrawMaterial.DrawTypes.MatLine)(drawSide.MatLine[index]));
				Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult leftSide = Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult.Out_Left;
				Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult rightSide = Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult.Out_Right;
				// In DrawMode 1 with a reversed view the expected sides swap, and the two lists
				// are swapped after the loop so they still match the view's left and right.
				if (((robjData.DrawMode == 1) && (drawSide.DView == zLNMaterialSide.Enums.DView.Reverse)))
				{
					leftSide = Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult.Out_Right;
					rightSide = Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult.Out_Left;
				}
				bool replace = true;
				// The test uses whatever outLWidth holds on entry, so figures supplied by the
				// caller take part in the first comparison. An empty list, or one starting with a
				// non-Line figure, is always replaced.
				if (((robjData.outLWidth.Count != 0) && (robjData.outLWidth[0].Kind == zLNSFDLiner.Enums.Figure2DKind.Line)))
				{
					Geometry.zDL_Point leftPoint = matLine.PosL[0];
					Geometry.zDL_Line leftLine = ((Geometry.zDL_Line)(robjData.outLWidth[0].Figure));
					// Example: the held list starts with (0,100)-(1000,100). If
					// RelationLineToPoint puts this MatLine's PosL[0] Out_Left of that line in
					// normal mode, the list is rebuilt; any other result keeps it.
					if ((Geometry.zDLCAD.Check.RelationLineToPoint(ref leftPoint, ref leftLine.Ps, ref leftLine.Pe) != leftSide))
					{
						replace = false;
					}
				}
				if (replace)
				{
					robjData.outLWidth.Clear();
					// Each consecutive pair of points becomes one Line figure: three points give
					// two segments, and a single point gives an empty list.
					for (int leftIndex = 0; (leftIndex < (matLine.PosL.Count - 1)); leftIndex++)
					{
						Geometry.zDL_Line leftSegment = new Geometry.zDL_Line(matLine.PosL[leftIndex], matLine.PosL[(leftIndex + 1)]);
						zLNSFDLiner.Types.Figure2D leftFigure = new zLNSFDLiner.Types.Figure2D();
						leftFigure.Kind = zLNSFDLiner.Enums.Figure2DKind.Line;
						leftFigure.Figure = leftSegment;
						robjData.outLWidth.Add(leftFigure);
					}
				}
				replace = true;
				// Same test on the right side, against rightSide and PosR.
				if (((robjData.outRWidth.Count != 0) && (robjData.outRWidth[0].Kind == zLNSFDLiner.Enums.Figure2DKind.Line)))
				{
					Geometry.zDL_Point rightPoint = matLine.PosR[0];
					Geometry.zDL_Line rightLine = ((Geometry.zDL_Line)(robjData.outRWidth[0].Figure));
					if ((Geometry.zDLCAD.Check.RelationLineToPoint(ref rightPoint, ref rightLine.Ps, ref rightLine.Pe) != rightSide))
					{
						replace = false;
					}
				}
				if (replace)
				{
					robjData.outRWidth.Clear();
					for (int rightIndex = 0; (rightIndex < (matLine.PosR.Count - 1)); rightIndex++)
					{
						Geometry.zDL_Line rightSegment = new Geometry.zDL_Line(matLine.PosR[rightIndex], matLine.PosR[(rightIndex + 1)]);
						zLNSFDLiner.Types.Figure2D rightFigure = new zLNSFDLiner.Types.Figure2D();
						rightFigure.Kind = zLNSFDLiner.Enums.Figure2DKind.Line;
						rightFigure.Figure = rightSegment;
						robjData.outRWidth.Add(rightFigure);
					}
				}
			}
			if (((robjData.DrawMode == 1) && (drawSide.DView == zLNMaterialSide.Enums.DView.Reverse)))
			{
				Geometry.CommonUtil.Swap<List<zLNSFDLiner.Types.Figure2D>>(ref robjData.outLWidth, ref robjData.outRWidth);
			}
			// outCoreLine gets a new line built from the core line BuildMaterialSide returned.
			robjData.outCoreLine = new zLNSFDLiner.Types.Figure2D(new Geometry.zDL_Line(ref coreLine));
		}
		/// <summary>
		/// Same as the overload above except that the face passed to GetPartRange is vbytFaceNo,
		/// not the face BuildMaterialSide chose, so the part range follows the caller's face.
		/// </summary>
		public static void GetSideBeamMatWidth(ref zLNDrawMaterial.DrawTypes.SideMatWidth robjData, byte vbytFaceNo)
		{
			zLNDrawMaterial.DrawTypes.DrawSideBeamMat beamMat = new zLNDrawMaterial.DrawTypes.DrawSideBeamMat();
			beamMat.zLNSFDLiner = robjData.zLNSFDLiner;
			beamMat.Material = robjData.Material;
			beamMat.DrawAffine3D = robjData.DrawAffine3D;
			beamMat.DrawMode = robjData.DrawMode;
			beamMat.DrawSideAuto = robjData.DrawSideAuto;
			zLNDrawMaterial.DrawTypes.MatDrawSide drawSide;
			Geometry.zDL_Line coreLine;
			BuildMaterialSide(ref beamMat, out drawSide, out coreLine);
			int startIndex;
			int endIndex;
			// Only this call differs; the side tests and the swap below still depend on
			// drawSide.DView.
			GetPartRange(ref drawSide.Material, vbytFaceNo, drawSide.DView, out startIndex, out endIndex);
			for (int index = startIndex; (index < (endIndex + 1)); index++)
			{
				zLNDrawMaterial.DrawTypes.MatLine matLine = ((zLNDrawMaterial.DrawTypes.MatLine)(drawSide.MatLine[index]));
				Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult leftSide = Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult.Out_Left;
				Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult rightSide = Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult.Out_Right;
				if (((robjData.DrawMode == 1) && (drawSide.DView == zLNMaterialSide.Enums.DView.Reverse)))
				{
					leftSide = Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult.Out_Right;
					rightSide = Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult.Out_Left;
				}
				bool replace = true;
				if (((robjData.outLWidth.Count != 0) && (robjData.outLWidth[0].Kind == zLNSFDLiner.Enums.Figure2DKind.Line)))
				{
					Geometry.zDL_Point leftPoint = matLine.PosL[0];
					Geometry.zDL_Line leftLine = ((Geometry.zDL_Line)(robjData.outLWidth[0].Figure));
					if ((Geometry.zDLCAD.Check.RelationLineToPoint(ref leftPoint, ref leftLine.Ps, ref leftLine.Pe) != leftSide))
					{
						replace = false;
					}
				}
				if (replace)
				{
					robjData.outLWidth.Clear();
					for (int leftIndex = 0; (leftIndex < (matLine.PosL.Count - 1)); leftIndex++)
					{
						Geometry.zDL_Line leftSegment = new Geometry.zDL_Line(matLine.PosL[leftIndex], matLine.PosL[(leftIndex + 1)]);
						zLNSFDLiner.Types.Figure2D leftFigure = new zLNSFDLiner.Types.Figure2D();
						leftFigure.Kind = zLNSFDLiner.Enums.Figure2DKind.Line;
						leftFigure.Figure = leftSegment;
						robjData.outLWidth.Add(leftFigure);
					}
				}
				replace = true;
				if (((robjData.outRWidth.Count != 0) && (robjData.outRWidth[0].Kind == zLNSFDLiner.Enums.Figure2DKind.Line)))
				{
					Geometry.zDL_Point rightPoint = matLine.PosR[0];
					Geometry.zDL_Line rightLine = ((Geometry.zDL_Line)(robjData.outRWidth[0].Figure));
					if ((Geometry.zDLCAD.Check.RelationLineToPoint(ref rightPoint, ref rightLine.Ps, ref rightLine.Pe) != rightSide))
					{
						replace = false;
					}
				}
				if (replace)
				{
					robjData.outRWidth.Clear();
					for (int rightIndex = 0; (rightIndex < (matLine.PosR.Count - 1)); rightIndex++)
					{
						Geometry.zDL_Line rightSegment = new Geometry.zDL_Line(matLine.PosR[rightIndex], matLine.PosR[(rightIndex + 1)]);
						zLNSFDLiner.Types.Figure2D rightFigure = new zLNSFDLiner.Types.Figure2D();
						rightFigure.Kind = zLNSFDLiner.Enums.Figure2DKind.Line;
						rightFigure.Figure = rightSegment;
						robjData.outRWidth.Add(rightFigure);
					}
				}
			}
			// The swap happens after every MatLine was tested, so the replace tests compare
			// against lists still in unswapped order.
			if (((robjData.DrawMode == 1) && (drawSide.DView == zLNMaterialSide.Enums.DView.Reverse)))
			{
				Geometry.CommonUtil.Swap<List<zLNSFDLiner.Types.Figure2D>>(ref robjData.outLWidth, ref robjData.outRWidth);
			}
			robjData.outCoreLine = new zLNSFDLiner.Types.Figure2D(new Geometry.zDL_Line(ref coreLine));
		}
	}
}
