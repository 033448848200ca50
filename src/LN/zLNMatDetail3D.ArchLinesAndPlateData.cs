/*
 * Turns arched and straight steel parts into 3D detail geometry. For an arch, GetCoordCut_Arch
 * copies the part's arch coordinates and, where an end face is skewed against the radius, applies
 * a cutting plane to that copy. BuildDetailLines then builds start (Ps) and end (Pe) section
 * groups and, for each cut end, straight lines trimmed to that end's plane. The Draw helpers and
 * SetPlateData3D write the results into a DetailItem's Geometry3D document, mostly inside a
 * UnitStart/UnitEnd bracket. Ps and Pe lists are paired by index throughout, so their group and
 * element counts must agree.
 */
using System;
using System.Collections.Generic;

namespace LN
{
	public static partial class zLNMatDetail3D
	{
		/// <summary>
		/// Builds the start (Ps) and end (Pe) section groups of one arched part, and for each end
		/// that needs a cutting plane also builds straight lines trimmed to that plane. Returns 1
		/// when the arch cannot be cut (all four output lists are then null), 2 when dividing the
		/// arcs by vdblAngle gave mismatched start and end groups and they were rebuilt undivided,
		/// otherwise 0.
		/// </summary>
		private static byte BuildDetailLines(ref zLNSFDLiner.Types.Material vobjMaterial, int vintPartsNo, ref SteelFrame.BarModel.BarTypes.Material vobjMaterial_B, double vdblAngle, byte vbytSubSurface, out zLNSFDLiner.Types.MaterialCoordArch robjCoordArch, out List<zLNMatDetail3D.Definitions.PosGroup3D> rcolPs, out List<zLNMatDetail3D.Definitions.PosGroup3D> rcolPe, out List<zLNMatDetail3D.Definitions.PosGroup3D> rcolEndPs, out List<zLNMatDetail3D.Definitions.PosGroup3D> rcolEndPe)
		{
			byte result;
			// vbytIO 0 makes GetCoordCut_Arch use the Side relation when it picks plane points. A
			// return of 1 means the arch has no usable centre line, so nothing below can run.
			if (zLNMatDetail3D.GetCoordCut_Arch(ref vobjMaterial, vintPartsNo, 0, out robjCoordArch, out byte CutPs, out byte CutPe) == 1)
			{
				// Out parameters must all be assigned before returning, so the chained assignment
				// clears all four lists at once.
				rcolPs = (rcolPe = (rcolEndPs = (rcolEndPe = null)));
				result = 1;
			}
			else
			{
				// Each frame arc is passed on as the straight line from its start point to its end
				// point, taken from the cut copy in robjCoordArch.
				Geometry.zDL_3DLine objFrameLU = new Geometry.zDL_3DLine(ref robjCoordArch.FrameLU.Ps, ref robjCoordArch.FrameLU.Pe);
				Geometry.zDL_3DLine objFrameRU = new Geometry.zDL_3DLine(ref robjCoordArch.FrameRU.Ps, ref robjCoordArch.FrameRU.Pe);
				Geometry.zDL_3DLine objFrameLD = new Geometry.zDL_3DLine(ref robjCoordArch.FrameLD.Ps, ref robjCoordArch.FrameLD.Pe);
				Geometry.zDL_3DLine objFrameRD = new Geometry.zDL_3DLine(ref robjCoordArch.FrameRD.Ps, ref robjCoordArch.FrameRD.Pe);
				// This fills rcolPs and rcolPe together. Every later step reads group N and
				// element M of both lists at the same position.
				BuildMaterialGroups(ref objFrameLU, ref objFrameRU, ref objFrameLD, ref objFrameRD, ref vobjMaterial_B, vobjMaterial.Parts[vintPartsNo].Set, vobjMaterial.Parts[vintPartsNo].SB_Rise, vdblAngle, vbytSubSurface, null, 0, zLNSFDLiner.Enums.MaterialKind.None, 0, out rcolPs, out rcolPe);
				// Stays 0 when vdblAngle is zero or every start group matches its end group in
				// element count; later steps index both lists by the same position.
				byte result2 = 0;
				// A zero angle skips the count check entirely and keeps result2 at 0.
				if (vdblAngle != 0.0)
				{
					for (int Loop = 0; Loop < rcolPs.Count; Loop++)
					{
						// Start and end groups are paired element by element further on, so
						// unequal counts would put arcs against lines or index past the shorter
						// list.
						if (rcolPs[Loop].PartData.Count != rcolPe[Loop].PartData.Count)
						{
							result2 = 2;
							break;
						}
					}
					// Rebuilds the groups with no arc division and vbytSubSurface 0. The return
					// value still reports 2, so the caller can tell the division was dropped.
					if (result2 != 0)
					{
						BuildMaterialGroups(ref objFrameLU, ref objFrameRU, ref objFrameLD, ref objFrameRD, ref vobjMaterial_B, vobjMaterial.Parts[vintPartsNo].Set, vobjMaterial.Parts[vintPartsNo].SB_Rise, 0.0, 0, null, 0, zLNSFDLiner.Enums.MaterialKind.None, 0, out rcolPs, out rcolPe);
					}
				}
				// The reference axis runs through FrameLU's centre along FrameRU.Vector. The
				// factor 100 only places a second point on it; for example, centre (0,0,0) and
				// vector (0,0,1) give an axis end at (0,0,100).
				Geometry.zDL_3DLine objAxis = new Geometry.zDL_3DLine();
				objAxis.Ps = robjCoordArch.FrameLU.Pc;
				objAxis.Pe.X = objAxis.Ps.X + robjCoordArch.FrameRU.Vector.X * 100.0;
				objAxis.Pe.Y = objAxis.Ps.Y + robjCoordArch.FrameRU.Vector.Y * 100.0;
				objAxis.Pe.Z = objAxis.Ps.Z + robjCoordArch.FrameRU.Vector.Z * 100.0;
				// Start end is cut: each Ps/Pe pair is turned into a straight line whose
				// ends are moved onto the start cutting plane.
				if (CutPs == 1)
				{
					rcolEndPs = new List<zLNMatDetail3D.Definitions.PosGroup3D>();
					// The plane normal comes from the material's own coordinates in
					// vobjMaterial.Coord, not from the cut copy in robjCoordArch.
					zLNSFDLiner.Types.MaterialCoordArch objCoordArch = (zLNSFDLiner.Types.MaterialCoordArch)vobjMaterial.Coord;
					Geometry.zDL_3DPoint objStartNormal = default(Geometry.zDL_3DPoint);
					// The normal is taken from three frame start points. Which point order is used
					// depends on the input face and FrameLU's arc direction, and the end-cut block
					// below repeats the same choice.
					if (vobjMaterial.InpFace == zLNSFDLiner.Enums.InpFace.Elevation && objCoordArch.FrameLU.Direction == Geometry.Arc2D.ArcEnums.ArcDirection.CW)
					{
						Geometry.Geometry3D.Vector.NormalLineUnit(ref objCoordArch.FrameRD.Ps, ref objCoordArch.FrameLU.Ps, ref objCoordArch.FrameLD.Ps, ref objStartNormal);
					}
					else
					{
						Geometry.Geometry3D.Vector.NormalLineUnit(ref objCoordArch.FrameLU.Ps, ref objCoordArch.FrameLD.Ps, ref objCoordArch.FrameRD.Ps, ref objStartNormal);
					}
					// One arc object is reused for every element. Only Ps, Pe, Pc and R change per
					// element; direction and axis vector stay those of FrameLU.
					Geometry.Arc3D objArc = new Geometry.Arc3D();
					objArc.Direction = objCoordArch.FrameLU.Direction;
					objArc.Vector = objCoordArch.FrameLU.Vector;
					for (int Loop2 = 0; Loop2 < rcolPs.Count; Loop2++)
					{
						zLNMatDetail3D.Definitions.PosGroup3D objGroup = new zLNMatDetail3D.Definitions.PosGroup3D();
						for (int Loop3 = 0; Loop3 < rcolPs[Loop2].PartData.Count; Loop3++)
						{
							Geometry.zDL_3DLine objLinePs;
							Geometry.zDL_3DLine objLinePe;
							// Arc elements are reduced to chords, so every trimmed result is a
							// straight line.
							if (rcolPs[Loop2].PartData[Loop3].DataType == SteelFrame.DrawingDocument.DocumentEnums.DataType.Line)
							{
								objLinePs = new Geometry.zDL_3DLine((Geometry.zDL_3DLine)rcolPs[Loop2].PartData[Loop3].Data);
								objLinePe = new Geometry.zDL_3DLine((Geometry.zDL_3DLine)rcolPe[Loop2].PartData[Loop3].Data);
							}
							else
							{
								Geometry.Arc3D objSrcArc = (Geometry.Arc3D)rcolPs[Loop2].PartData[Loop3].Data;
								objLinePs = new Geometry.zDL_3DLine(ref objSrcArc.Ps, ref objSrcArc.Pe);
								objSrcArc = (Geometry.Arc3D)rcolPe[Loop2].PartData[Loop3].Data;
								objLinePe = new Geometry.zDL_3DLine(ref objSrcArc.Ps, ref objSrcArc.Pe);
							}
							// Temporary arc from the Ps line's start to the Pe line's start, centred on
							// the foot of the perpendicular to the reference axis. Its
							// intersection with the start plane gives the trimmed start point.
							objArc.Ps = objLinePs.Ps;
							objArc.Pe = objLinePe.Ps;
							// Pc is the foot of the perpendicular from the point to the axis, so R
							// is the point's distance from the axis. For an axis along Z through
							// the origin and a point (3,4,7), Pc is (0,0,7) and R is 5.
							Geometry.Geometry3D.Cross.PointToLine(ref objAxis.Ps, ref objAxis.Pe, ref objArc.Ps, ref objArc.Pc);
							objArc.R = Geometry.Geometry3D.Dis.Line(ref objArc.Pc, ref objArc.Ps);
							zLNSFDLiner.Types.MaterialCoordArch.Cross_PlaneToArc(ref objArc, ref objCoordArch.FrameLU.Ps, ref objStartNormal, zLNSFDLiner.Enums.MaterialEdge.Start, out Geometry.zDL_3DPoint objCutPs);
							objLinePs.Ps = objCutPs;
							// A second arc is built through the far ends of both lines and cut
							// against the same start plane. This gives the trimmed end point of
							// the Ps line.
							objArc.Ps = objLinePs.Pe;
							objArc.Pe = objLinePe.Pe;
							Geometry.Geometry3D.Cross.PointToLine(ref objAxis.Ps, ref objAxis.Pe, ref objArc.Ps, ref objArc.Pc);
							objArc.R = Geometry.Geometry3D.Dis.Line(ref objArc.Pc, ref objArc.Ps);
							zLNSFDLiner.Types.MaterialCoordArch.Cross_PlaneToArc(ref objArc, ref objCoordArch.FrameLU.Ps, ref objStartNormal, zLNSFDLiner.Enums.MaterialEdge.Start, out Geometry.zDL_3DPoint objCutPe);
							objLinePs.Pe = objCutPe;
							zLNMatDetail3D.Definitions.PosInfo3D objPosInfo = new zLNMatDetail3D.Definitions.PosInfo3D();
							objPosInfo.DataType = SteelFrame.DrawingDocument.DocumentEnums.DataType.Line;
							// Only the trimmed Ps line is kept. objLinePe serves only as the far
							// endpoint of each temporary arc.
							objPosInfo.Data = objLinePs;
							objGroup.PartData.Add(objPosInfo);
						}
						// Each output group keeps the element count of its input group, so
						// rcolEndPs stays index-aligned with rcolPs and rcolPe.
						rcolEndPs.Add(objGroup);
					}
				}
				else
				{
					// A null list, not an empty one, marks an uncut start end.
					rcolEndPs = null;
				}
				if (CutPe == 1)
				{
					rcolEndPe = new List<zLNMatDetail3D.Definitions.PosGroup3D>();
					zLNSFDLiner.Types.MaterialCoordArch objCoordArch = (zLNSFDLiner.Types.MaterialCoordArch)vobjMaterial.Coord;
					Geometry.zDL_3DPoint objEndNormal = default(Geometry.zDL_3DPoint);
					if (vobjMaterial.InpFace == zLNSFDLiner.Enums.InpFace.Elevation && objCoordArch.FrameLU.Direction == Geometry.Arc2D.ArcEnums.ArcDirection.CW)
					{
						Geometry.Geometry3D.Vector.NormalLineUnit(ref objCoordArch.FrameLU.Pe, ref objCoordArch.FrameRD.Pe, ref objCoordArch.FrameLD.Pe, ref objEndNormal);
					}
					else
					{
						Geometry.Geometry3D.Vector.NormalLineUnit(ref objCoordArch.FrameRD.Pe, ref objCoordArch.FrameLD.Pe, ref objCoordArch.FrameLU.Pe, ref objEndNormal);
					}
					Geometry.Arc3D objArc = new Geometry.Arc3D();
					objArc.Direction = objCoordArch.FrameLU.Direction;
					objArc.Vector = objCoordArch.FrameLU.Vector;
					// The loop walks rcolPe's groups but also indexes rcolPs by the same position.
					// It relies on both lists having matching group and element counts.
					for (int Loop4 = 0; Loop4 < rcolPe.Count; Loop4++)
					{
						zLNMatDetail3D.Definitions.PosGroup3D objGroup = new zLNMatDetail3D.Definitions.PosGroup3D();
						for (int Loop5 = 0; Loop5 < rcolPe[Loop4].PartData.Count; Loop5++)
						{
							Geometry.zDL_3DLine objLinePs;
							Geometry.zDL_3DLine objLinePe;
							// The element type is read from the Ps list, and the Pe element
							// at the same index is assumed to be the same type.
							if (rcolPs[Loop4].PartData[Loop5].DataType == SteelFrame.DrawingDocument.DocumentEnums.DataType.Line)
							{
								objLinePs = new Geometry.zDL_3DLine((Geometry.zDL_3DLine)rcolPs[Loop4].PartData[Loop5].Data);
								objLinePe = new Geometry.zDL_3DLine((Geometry.zDL_3DLine)rcolPe[Loop4].PartData[Loop5].Data);
							}
							else
							{
								Geometry.Arc3D objSrcArc = (Geometry.Arc3D)rcolPs[Loop4].PartData[Loop5].Data;
								objLinePs = new Geometry.zDL_3DLine(ref objSrcArc.Ps, ref objSrcArc.Pe);
								objSrcArc = (Geometry.Arc3D)rcolPe[Loop4].PartData[Loop5].Data;
								objLinePe = new Geometry.zDL_3DLine(ref objSrcArc.Ps, ref objSrcArc.Pe);
							}
							objArc.Ps = objLinePs.Ps;
							objArc.Pe = objLinePe.Ps;
							Geometry.Geometry3D.Cross.PointToLine(ref objAxis.Ps, ref objAxis.Pe, ref objArc.Ps, ref objArc.Pc);
							objArc.R = Geometry.Geometry3D.Dis.Line(ref objArc.Pc, ref objArc.Ps);
							// The end cut uses the plane through FrameLU's end point, with the end
							// normal and MaterialEdge.End.
							zLNSFDLiner.Types.MaterialCoordArch.Cross_PlaneToArc(ref objArc, ref objCoordArch.FrameLU.Pe, ref objEndNormal, zLNSFDLiner.Enums.MaterialEdge.End, out Geometry.zDL_3DPoint objCutPs);
							// Unlike the start side, the trimmed points are written into the Pe
							// line, and that Pe line is what gets stored.
							objLinePe.Ps = objCutPs;
							objArc.Ps = objLinePs.Pe;
							objArc.Pe = objLinePe.Pe;
							Geometry.Geometry3D.Cross.PointToLine(ref objAxis.Ps, ref objAxis.Pe, ref objArc.Ps, ref objArc.Pc);
							objArc.R = Geometry.Geometry3D.Dis.Line(ref objArc.Pc, ref objArc.Ps);
							zLNSFDLiner.Types.MaterialCoordArch.Cross_PlaneToArc(ref objArc, ref objCoordArch.FrameLU.Pe, ref objEndNormal, zLNSFDLiner.Enums.MaterialEdge.End, out Geometry.zDL_3DPoint objCutPe);
							objLinePe.Pe = objCutPe;
							zLNMatDetail3D.Definitions.PosInfo3D objPosInfo = new zLNMatDetail3D.Definitions.PosInfo3D();
							objPosInfo.DataType = SteelFrame.DrawingDocument.DocumentEnums.DataType.Line;
							objPosInfo.Data = objLinePe;
							objGroup.PartData.Add(objPosInfo);
						}
						rcolEndPe.Add(objGroup);
					}
				}
				else
				{
					rcolEndPe = null;
				}
				// Past the early return, the result can only be 0 or 2.
				result = result2;
			}
			return result;
		}

		/// <summary>
		/// Copies the arch coordinates of part vintPartsNo, or of the whole material when
		/// vintPartsNo is -1, into robjCoordArch. For each end it decides whether a cut is needed
		/// from the material's own frames, builds that end's plane and applies it to the copy only.
		/// Returns 1 for a degenerate centre line, otherwise 0, with rbytCutPs and rbytCutPe
		/// reporting which ends were cut.
		/// </summary>
		public static byte GetCoordCut_Arch(ref zLNSFDLiner.Types.Material vobjMaterial, int vintPartsNo, byte vbytIO, out zLNSFDLiner.Types.MaterialCoordArch robjCoordArch, out byte rbytCutPs, out byte rbytCutPe)
		{
			rbytCutPs = 0;
			rbytCutPe = 0;
			zLNSFDLiner.Types.MaterialCoordArch objMatCoord = (zLNSFDLiner.Types.MaterialCoordArch)vobjMaterial.Coord;
			if (vintPartsNo != -1)
			{
				robjCoordArch = new zLNSFDLiner.Types.MaterialCoordArch((zLNSFDLiner.Types.MaterialCoordArch)vobjMaterial.Parts[vintPartsNo].Coord);
			}
			else
			{
				robjCoordArch = new zLNSFDLiner.Types.MaterialCoordArch(objMatCoord);
			}
			// When the Center line's two points compare equal, the method returns 1. robjCoordArch
			// is then already the uncut copy and both cut flags stay 0.
			if (objMatCoord.Center.Ps.Comp(objMatCoord.Center.Pe))
			{
				return 1;
			}
			Geometry.zDL_3DPoint objRadial = default(Geometry.zDL_3DPoint);
			// This is the unit vector from FrameLU's centre to its start point, which is the
			// radial direction at the start end.
			Geometry.Geometry3D.Vector.LineUnit(ref objMatCoord.FrameLU.Pc, ref objMatCoord.FrameLU.Ps, ref objRadial);
			Geometry.zDL_3DPoint objFaceNormal = default(Geometry.zDL_3DPoint);
			Geometry.Geometry3D.Vector.NormalLineUnit(ref objMatCoord.FrameLU.Ps, ref objMatCoord.FrameLD.Ps, ref objMatCoord.FrameRD.Ps, ref objFaceNormal);
			// If the radial direction is at 90 degrees to the face normal, it lies in the end
			// face, so the face is radial and needs no cut. Any other angle sets rbytCutPs.
			if (!Geometry.zDLCAD.Comp.DEG(Geometry.Geometry3D.Angle.Vector2(ref objRadial, ref objFaceNormal), 90.0))
			{
				rbytCutPs = 1;
			}
			// The end face gets the same test, reusing objRadial and objFaceNormal with the Pe
			// points.
			Geometry.Geometry3D.Vector.LineUnit(ref objMatCoord.FrameLU.Pc, ref objMatCoord.FrameLU.Pe, ref objRadial);
			Geometry.Geometry3D.Vector.NormalLineUnit(ref objMatCoord.FrameLU.Pe, ref objMatCoord.FrameLD.Pe, ref objMatCoord.FrameRD.Pe, ref objFaceNormal);
			if (!Geometry.zDLCAD.Comp.DEG(Geometry.Geometry3D.Angle.Vector2(ref objRadial, ref objFaceNormal), 90.0))
			{
				rbytCutPe = 1;
			}
			byte result;
			// When neither end is skewed, the method returns 0 with the uncut copy.
			if (rbytCutPs == 0 && rbytCutPe == 0)
			{
				result = 0;
			}
			else
			{
				Geometry.Geometry3D.enm.Chk_RelationPointToPlane3 enmSide;
				// vbytIO 1 selects Front; any other value selects Side.
				if (vbytIO == 1)
				{
					enmSide = Geometry.Geometry3D.enm.Chk_RelationPointToPlane3.Front;
				}
				else
				{
					enmSide = Geometry.Geometry3D.enm.Chk_RelationPointToPlane3.Side;
				}
				if (rbytCutPs == 1)
				{
					Geometry.zDLPlane3D objStartPlane = new Geometry.zDLPlane3D();
					Geometry.zDL_3DPoint objStartPos;
					// For Framing input, a relation test built from the RU/RD centres and the RU
					// and LU start points picks the plane's third point. FrameRU's arc direction
					// then decides between RU.Ps and LU.Ps in each branch.
					if (vobjMaterial.InpFace == zLNSFDLiner.Enums.InpFace.Framing)
					{
						if (Geometry.Geometry3D.Check.RelationPointToPlane3(ref objMatCoord.FrameRU.Pc, ref objMatCoord.FrameRD.Pc, ref objMatCoord.FrameRU.Ps, ref objMatCoord.FrameLU.Ps) == enmSide)
						{
							if (objMatCoord.FrameRU.Direction == Geometry.Arc2D.ArcEnums.ArcDirection.CCW)
							{
								objStartPos = objMatCoord.FrameRU.Ps;
							}
							else
							{
								objStartPos = objMatCoord.FrameLU.Ps;
							}
						}
						else if (objMatCoord.FrameRU.Direction == Geometry.Arc2D.ArcEnums.ArcDirection.CCW)
						{
							objStartPos = objMatCoord.FrameLU.Ps;
						}
						else
						{
							objStartPos = objMatCoord.FrameRU.Ps;
						}
						// The plane passes through the chosen point and the two right-hand
						// centres. Only the order of the three points given to CalcPlane depends
						// on FrameRU's direction.
						if (objMatCoord.FrameRU.Direction == Geometry.Arc2D.ArcEnums.ArcDirection.CCW)
						{
							objStartPlane.CalcPlane(ref objStartPos, ref objMatCoord.FrameRU.Pc, ref objMatCoord.FrameRD.Pc);
						}
						else
						{
							objStartPlane.CalcPlane(ref objMatCoord.FrameRD.Pc, ref objMatCoord.FrameRU.Pc, ref objStartPos);
						}
					}
					else
					{
						// Other input faces repeat the same choice using the LD/RD centres and the
						// LD or LU start point.
						if (Geometry.Geometry3D.Check.RelationPointToPlane3(ref objMatCoord.FrameLD.Pc, ref objMatCoord.FrameRD.Pc, ref objMatCoord.FrameLD.Ps, ref objMatCoord.FrameLU.Ps) == enmSide)
						{
							objStartPos = objMatCoord.FrameLD.Ps;
						}
						else
						{
							objStartPos = objMatCoord.FrameLU.Ps;
						}
						if (objMatCoord.FrameRU.Direction == Geometry.Arc2D.ArcEnums.ArcDirection.CCW)
						{
							objStartPlane.CalcPlane(ref objMatCoord.FrameLD.Pc, ref objMatCoord.FrameRD.Pc, ref objStartPos);
						}
						else
						{
							objStartPlane.CalcPlane(ref objStartPos, ref objMatCoord.FrameLD.Pc, ref objMatCoord.FrameRD.Pc);
						}
					}
					// The plane is applied to the copy's Start edge. robjCoordArch is both the
					// receiver and the ref argument, so the cut result lands in the returned copy.
					robjCoordArch.Reflect_CutPlane3D(ref objStartPlane, zLNSFDLiner.Enums.MaterialEdge.Start, ref robjCoordArch);
				}
				if (rbytCutPe == 1)
				{
					Geometry.zDLPlane3D objEndPlane = new Geometry.zDLPlane3D();
					Geometry.zDL_3DPoint objEndPos;
					if (vobjMaterial.InpFace == zLNSFDLiner.Enums.InpFace.Framing)
					{
						if (Geometry.Geometry3D.Check.RelationPointToPlane3(ref objMatCoord.FrameRU.Pc, ref objMatCoord.FrameRD.Pc, ref objMatCoord.FrameRU.Pe, ref objMatCoord.FrameLU.Pe) == enmSide)
						{
							if (objMatCoord.FrameRU.Direction == Geometry.Arc2D.ArcEnums.ArcDirection.CCW)
							{
								objEndPos = objMatCoord.FrameLU.Pe;
							}
							else
							{
								objEndPos = objMatCoord.FrameRU.Pe;
							}
						}
						else if (objMatCoord.FrameRU.Direction == Geometry.Arc2D.ArcEnums.ArcDirection.CCW)
						{
							objEndPos = objMatCoord.FrameRU.Pe;
						}
						else
						{
							objEndPos = objMatCoord.FrameLU.Pe;
						}
						if (objMatCoord.FrameRU.Direction == Geometry.Arc2D.ArcEnums.ArcDirection.CCW)
						{
							objEndPlane.CalcPlane(ref objEndPos, ref objMatCoord.FrameRD.Pc, ref objMatCoord.FrameRU.Pc);
						}
						else
						{
							objEndPlane.CalcPlane(ref objMatCoord.FrameRU.Pc, ref objMatCoord.FrameRD.Pc, ref objEndPos);
						}
					}
					else
					{
						if (Geometry.Geometry3D.Check.RelationPointToPlane3(ref objMatCoord.FrameLD.Pc, ref objMatCoord.FrameRD.Pc, ref objMatCoord.FrameLD.Pe, ref objMatCoord.FrameLU.Pe) == enmSide)
						{
							objEndPos = objMatCoord.FrameLU.Pe;
						}
						else
						{
							objEndPos = objMatCoord.FrameLD.Pe;
						}
						if (objMatCoord.FrameRU.Direction == Geometry.Arc2D.ArcEnums.ArcDirection.CCW)
						{
							objEndPlane.CalcPlane(ref objMatCoord.FrameRD.Pc, ref objMatCoord.FrameLD.Pc, ref objEndPos);
						}
						else
						{
							objEndPlane.CalcPlane(ref objEndPos, ref objMatCoord.FrameRD.Pc, ref objMatCoord.FrameLD.Pc);
						}
					}
					// The end plane is applied to the copy's End edge in the same way.
					robjCoordArch.Reflect_CutPlane3D(ref objEndPlane, zLNSFDLiner.Enums.MaterialEdge.End, ref robjCoordArch);
				}
				// Any cut, on one end or both, still returns 0; callers read the flags to tell
				// which ends were cut.
				result = 0;
			}
			return result;
		}

		/// <summary>
		/// Weld-tip mode applies only when WeldTipAng is 1 and the bar shape is EA, UA, PIPE, ELBOW
		/// or TUBE; every other case uses BuildStraightPartGroups with vblnIO. Returns false only
		/// when either group list is empty, and in that case nothing is drawn.
		/// </summary>
		private static bool DrawWeldTipDetail(ref zLNMatDetail3D.Model.DetailItem vobjMatDetail3D, zLNSFDLiner.Types.MaterialParts vobjParts, ref SteelFrame.BarModel.BarTypes.Material vobjBM, int vintPartsNo, byte vblnIO)
		{
			List<zLNMatDetail3D.Definitions.PosGroup3D> rcolPs;
			List<zLNMatDetail3D.Definitions.PosGroup3D> rcolPe;
			if (vobjMatDetail3D.WeldTipAng == 1 && (vobjBM.Shape == SteelFrame.BarModel.BarEnums.Shape.EA || vobjBM.Shape == SteelFrame.BarModel.BarEnums.Shape.UA || vobjBM.Shape == SteelFrame.BarModel.BarEnums.Shape.PIPE || vobjBM.Shape == SteelFrame.BarModel.BarEnums.Shape.ELBOW || vobjBM.Shape == SteelFrame.BarModel.BarEnums.Shape.TUBE))
			{
				zLNMatDetail3D.MakeMatDetail3D_Straight_G_WeldTipAng(vobjParts, ref vobjBM, vobjMatDetail3D.Angle, out rcolPs, out rcolPe);
				// If AddPairedPolylines rejects the groups, it has drawn nothing. The weld-tip
				// groups then fall through and are drawn below by SetPlateData3D, without the
				// connecting polylines.
				if (zLNMatDetail3D.AddPairedPolylines(ref rcolPs, ref rcolPe, ref vobjMatDetail3D, vintPartsNo))
				{
					return true;
				}
			}
			else
			{
				zLNMatDetail3D.BuildStraightPartGroups(vobjParts, ref vobjBM, vobjMatDetail3D.Angle, 0, null, 0, zLNSFDLiner.Enums.MaterialKind.None, vblnIO, out rcolPs, out rcolPe);
			}
			// This check comes before UnitStart, so an empty result never opens a unit.
			if (rcolPs.Count == 0 || rcolPe.Count == 0)
			{
				return false;
			}
			// A part number of -1 means no unit bracket. Otherwise UnitEnd uses Extend indexed by
			// the part number, so the start and end calls must match.
			if (vintPartsNo != -1)
			{
				vobjMatDetail3D.Geometry3D.UnitStart();
			}
			// Group Loop of rcolPe is read for each group of rcolPs, so rcolPe needs at least as
			// many groups.
			for (int Loop = 0; Loop < rcolPs.Count; Loop++)
			{
				zLNMatDetail3D.SetPlateData3D(rcolPs[Loop], rcolPe[Loop], ref vobjMatDetail3D.FHeader, ref vobjMatDetail3D.Geometry3D);
			}
			if (vintPartsNo != -1)
			{
				vobjMatDetail3D.Geometry3D.UnitEnd(vobjMatDetail3D.Name, vobjMatDetail3D.Extend[vintPartsNo]);
			}
			return true;
		}

		/// <summary>
		/// Accepts exactly two Ps and two Pe groups whose Ps element counts are equal. It
		/// draws each group's faces, then closed four-point polylines that join the matching lines
		/// of group 0 and group 1. Returns false without drawing anything when the shape does not
		/// match.
		/// </summary>
		private static bool AddPairedPolylines(ref List<zLNMatDetail3D.Definitions.PosGroup3D> rcolPs, ref List<zLNMatDetail3D.Definitions.PosGroup3D> rcolPe, ref zLNMatDetail3D.Model.DetailItem vobjMatDetail3D, int vintPartsNo)
		{
			// Any count other than two Ps and two Pe groups is rejected before anything is drawn,
			// so the caller can choose another drawing path.
			if (rcolPs.Count != 2 || rcolPe.Count != 2)
			{
				return false;
			}
			if (rcolPs[0].PartData.Count != rcolPs[1].PartData.Count)
			{
				return false;
			}
			if (vintPartsNo != -1)
			{
				vobjMatDetail3D.Geometry3D.UnitStart();
			}
			for (int Loop = 0; Loop < rcolPs.Count; Loop++)
			{
				zLNMatDetail3D.SetPlateData3D(rcolPs[Loop], rcolPe[Loop], ref vobjMatDetail3D.FHeader, ref vobjMatDetail3D.Geometry3D);
			}
			if (rcolPs[0].PartData.Count == rcolPs[1].PartData.Count)
			{
				// For each element position, a closed polyline joins the line in group 0 to the
				// line in group 1: Ps0, Ps1, Pe1, Pe0, then Ps0 again.
				for (int Loop2 = 0; Loop2 < rcolPs[0].PartData.Count; Loop2++)
				{
					// A position is drawn only when both elements are lines; any arc or mixed pair
					// at that position is skipped.
					if (rcolPs[0].PartData[Loop2].DataType == SteelFrame.DrawingDocument.DocumentEnums.DataType.Line && rcolPs[1].PartData[Loop2].DataType == SteelFrame.DrawingDocument.DocumentEnums.DataType.Line)
					{
						Geometry.zDL_3DLine objLine0 = (Geometry.zDL_3DLine)rcolPs[0].PartData[Loop2].Data;
						Geometry.zDL_3DLine objLine1 = (Geometry.zDL_3DLine)rcolPs[1].PartData[Loop2].Data;
						SteelFrame.Document3D.typ3D.Polyline3D objPolyline = new SteelFrame.Document3D.typ3D.Polyline3D();
						objPolyline.Pos.Add(objLine0.Ps);
						objPolyline.Pos.Add(objLine1.Ps);
						objPolyline.Pos.Add(objLine1.Pe);
						objPolyline.Pos.Add(objLine0.Pe);
						objPolyline.Pos.Add(objLine0.Ps);
						vobjMatDetail3D.Geometry3D.Add(ref vobjMatDetail3D.FHeader, ref objPolyline);
					}
				}
			}
			// The Pe lists are not checked by the guard, so Pe pairs are drawn only when
			// their counts agree.
			if (rcolPe[0].PartData.Count == rcolPe[1].PartData.Count)
			{
				for (int Loop3 = 0; Loop3 < rcolPe[0].PartData.Count; Loop3++)
				{
					if (rcolPe[0].PartData[Loop3].DataType == SteelFrame.DrawingDocument.DocumentEnums.DataType.Line && rcolPe[1].PartData[Loop3].DataType == SteelFrame.DrawingDocument.DocumentEnums.DataType.Line)
					{
						Geometry.zDL_3DLine objLine0 = (Geometry.zDL_3DLine)rcolPe[0].PartData[Loop3].Data;
						Geometry.zDL_3DLine objLine1 = (Geometry.zDL_3DLine)rcolPe[1].PartData[Loop3].Data;
						SteelFrame.Document3D.typ3D.Polyline3D objPolyline = new SteelFrame.Document3D.typ3D.Polyline3D();
						objPolyline.Pos.Add(objLine0.Ps);
						objPolyline.Pos.Add(objLine1.Ps);
						objPolyline.Pos.Add(objLine1.Pe);
						objPolyline.Pos.Add(objLine0.Pe);
						objPolyline.Pos.Add(objLine0.Ps);
						vobjMatDetail3D.Geometry3D.Add(ref vobjMatDetail3D.FHeader, ref objPolyline);
					}
				}
			}
			// The unit opened above is closed only under the same part-number condition that
			// opened it.
			if (vintPartsNo != -1)
			{
				vobjMatDetail3D.Geometry3D.UnitEnd(vobjMatDetail3D.Name, vobjMatDetail3D.Extend[vintPartsNo]);
			}
			return true;
		}

		/// <summary>
		/// Draws a haunched part. Its upper and lower flange lines are added one by one, and the
		/// web plate is drawn by DrawPlate_NoU on the detail header's layer, all inside one unit
		/// unless vintPartsNo is -1.
		/// </summary>
		private static void DrawHaunchLines(ref zLNMatDetail3D.Model.DetailItem vobjMatDetail3D, zLNSFDLiner.Types.MaterialParts vobjParts, ref SteelFrame.BarModel.BarTypes.Material vobjBM, int vintPartsNo)
		{
			MakeMatHance_Line3D(ref vobjParts, ref vobjBM, out List<Geometry.zDL_3DLine> rcolFlgU, out List<Geometry.zDL_3DLine> rcolFlgD, out zLNSFDLiner.Types.Plate robjWeb);
			if (vintPartsNo != -1)
			{
				vobjMatDetail3D.Geometry3D.UnitStart();
			}
			for (int Loop = 0; Loop < rcolFlgU.Count; Loop++)
			{
				Geometry.zDL_3DLine objLine = rcolFlgU[Loop];
				vobjMatDetail3D.Geometry3D.Add(ref vobjMatDetail3D.FHeader, ref objLine);
			}
			for (int Loop2 = 0; Loop2 < rcolFlgD.Count; Loop2++)
			{
				Geometry.zDL_3DLine objLine = rcolFlgD[Loop2];
				vobjMatDetail3D.Geometry3D.Add(ref vobjMatDetail3D.FHeader, ref objLine);
			}
			DrawPlate_NoU(robjWeb, vobjMatDetail3D.FHeader.LayerID, ref vobjMatDetail3D.Geometry3D, 0);
			if (vintPartsNo != -1)
			{
				vobjMatDetail3D.Geometry3D.UnitEnd(vobjMatDetail3D.Name, vobjMatDetail3D.Extend[vintPartsNo]);
			}
		}

		/// <summary>
		/// Draws one pair of section groups as faces. ReverseSE runs on both groups before the
		/// count check, so it runs even when the counts differ and nothing is drawn.
		/// </summary>
		public static void SetPlateData3D(zLNMatDetail3D.Definitions.PosGroup3D vobjDataPs, zLNMatDetail3D.Definitions.PosGroup3D vobjDataPe, ref SteelFrame.DrawingDocument.DocumentTypes.FHeader vobjFHeader, ref SteelFrame.Document3D robjF6x_3D)
		{
			vobjDataPs.ReverseSE();
			vobjDataPe.ReverseSE();
			if (vobjDataPs.PartData.Count == vobjDataPe.PartData.Count)
			{
				for (int Loop = 0; Loop < vobjDataPs.PartData.Count; Loop++)
				{
					// Lines are handled here; Arc and Ellipse leave the switch and go to
					// AddPosInfoPair, and any other type is skipped by the default continue.
					SteelFrame.DrawingDocument.DocumentEnums.DataType dataType = vobjDataPs.PartData[Loop].DataType;
					switch (dataType)
					{
					case SteelFrame.DrawingDocument.DocumentEnums.DataType.Line:
					{
						SteelFrame.Document3D.typ3D.Polyline3D objPolyline = new SteelFrame.Document3D.typ3D.Polyline3D();
						Geometry.zDL_3DLine objLinePs = (Geometry.zDL_3DLine)vobjDataPs.PartData[Loop].Data;
						Geometry.zDL_3DLine objLinePe = (Geometry.zDL_3DLine)vobjDataPe.PartData[Loop].Data;
						// The face runs from the Ps line's start to the Pe line's start, then to
						// the Pe line's end and the Ps line's end, and closes at the first point.
						// Two parallel lines thus give a closed four-point outline.
						objPolyline.Pos.Add(objLinePs.Ps);
						objPolyline.Pos.Add(objLinePe.Ps);
						objPolyline.Pos.Add(objLinePe.Pe);
						objPolyline.Pos.Add(objLinePs.Pe);
						objPolyline.Pos.Add(objLinePs.Ps);
						int intDataNo = robjF6x_3D.Add(ref vobjFHeader, ref objPolyline);
						// The polyline's document index is recorded as linearized only when both
						// source elements carry the Linearized flag.
						if (vobjDataPs.PartData[Loop].Linearized && vobjDataPe.PartData[Loop].Linearized)
						{
							SteelFrame.Document3D.typ3D.NoInfo objNoInfo = new SteelFrame.Document3D.typ3D.NoInfo();
							objNoInfo.DataKind = SteelFrame.Document3D.enm3D.DataKind.Polyline;
							objNoInfo.DataNo = intDataNo;
							robjF6x_3D.prpLinearizedNoInfo.Add(objNoInfo);
						}
						// continue skips the AddPosInfoPair call below, which only arc and ellipse
						// pairs reach.
						continue;
					}
					case SteelFrame.DrawingDocument.DocumentEnums.DataType.Arc:
						break;
					case SteelFrame.DrawingDocument.DocumentEnums.DataType.Ellipse:
						break;
					default:
						continue;
					}
					zLNMatDetail3D.AddPosInfoPair(vobjDataPs.PartData[Loop], vobjDataPe.PartData[Loop], ref vobjFHeader, ref robjF6x_3D);
				}
				// Each PComb entry adds one straight line between two elements of the same group;
				// the Pe group's entries index the Pe group's own PartData.
				if (vobjDataPs.PComb.Count != 0)
				{
					for (int Loop3 = 0; Loop3 < vobjDataPs.PComb.Count; Loop3++)
					{
						zLNMatDetail3D.AddCombinedSegment(vobjDataPs.PartData, vobjDataPs.PComb[Loop3], ref vobjFHeader, ref robjF6x_3D);
					}
				}
				if (vobjDataPe.PComb.Count != 0)
				{
					for (int Loop4 = 0; Loop4 < vobjDataPe.PComb.Count; Loop4++)
					{
						zLNMatDetail3D.AddCombinedSegment(vobjDataPe.PartData, vobjDataPe.PComb[Loop4], ref vobjFHeader, ref robjF6x_3D);
					}
				}
			}
		}

		/// <summary>
		/// Builds a line from the start point of element DataNo1 to the start point of element
		/// DataNo2, whether each is a line, an arc or an ellipse arc. For any other type, that end
		/// keeps the value it got from new zDL_3DLine().
		/// </summary>
		private static void AddCombinedSegment(List<zLNMatDetail3D.Definitions.PosInfo3D> vobjDat, zLNMatDetail3D.Definitions.PosCombine3D rudtPosCombine3D, ref SteelFrame.DrawingDocument.DocumentTypes.FHeader vobjFHeader, ref SteelFrame.Document3D robjF6x_3D)
		{
			Geometry.zDL_3DLine objLine = new Geometry.zDL_3DLine();
			zLNMatDetail3D.Definitions.PosInfo3D objPosInfo = vobjDat[rudtPosCombine3D.DataNo1];
			SteelFrame.DrawingDocument.DocumentEnums.DataType dataType = objPosInfo.DataType;
			switch (dataType)
			{
			case SteelFrame.DrawingDocument.DocumentEnums.DataType.Line:
				objLine.Ps = ((Geometry.zDL_3DLine)objPosInfo.Data).Ps;
				break;
			case SteelFrame.DrawingDocument.DocumentEnums.DataType.Arc:
				objLine.Ps = ((Geometry.Arc3D)objPosInfo.Data).Ps;
				break;
			case SteelFrame.DrawingDocument.DocumentEnums.DataType.Ellipse:
				objLine.Ps = ((SteelFrame.Document3D.typ3D.EllipseArc3D)objPosInfo.Data).Ps;
				break;
			}
			objPosInfo = vobjDat[rudtPosCombine3D.DataNo2];
			switch (objPosInfo.DataType)
			{
			case SteelFrame.DrawingDocument.DocumentEnums.DataType.Line:
				objLine.Pe = ((Geometry.zDL_3DLine)objPosInfo.Data).Ps;
				break;
			case SteelFrame.DrawingDocument.DocumentEnums.DataType.Arc:
				objLine.Pe = ((Geometry.Arc3D)objPosInfo.Data).Ps;
				break;
			case SteelFrame.DrawingDocument.DocumentEnums.DataType.Ellipse:
				objLine.Pe = ((SteelFrame.Document3D.typ3D.EllipseArc3D)objPosInfo.Data).Ps;
				break;
			}
			robjF6x_3D.Add(ref vobjFHeader, ref objLine);
		}

		/// <summary>
		/// Works like the other overload but calls no ReverseSE and handles no PComb entries. Every
		/// drawn item is also registered with AddUnitData under vlngUnitExtend; arcs and ellipses
		/// are registered through AddPosInfoPairWithUnit.
		/// </summary>
		public static void SetPlateData3D(zLNMatDetail3D.Definitions.PosGroup3D vobjDataPs, zLNMatDetail3D.Definitions.PosGroup3D vobjDataPe, long vlngUnitExtend, ref SteelFrame.DrawingDocument.DocumentTypes.FHeader vobjFHeader, ref SteelFrame.Document3D robjF6x_3D)
		{
			if (vobjDataPs.PartData.Count == vobjDataPe.PartData.Count)
			{
				for (int Loop = 0; Loop < vobjDataPs.PartData.Count; Loop++)
				{
					switch (vobjDataPs.PartData[Loop].DataType)
					{
					case SteelFrame.DrawingDocument.DocumentEnums.DataType.Line:
					{
						SteelFrame.Document3D.typ3D.Polyline3D objPolyline = new SteelFrame.Document3D.typ3D.Polyline3D();
						Geometry.zDL_3DLine objLinePs = (Geometry.zDL_3DLine)vobjDataPs.PartData[Loop].Data;
						Geometry.zDL_3DLine objLinePe = (Geometry.zDL_3DLine)vobjDataPe.PartData[Loop].Data;
						objPolyline.Pos.Add(objLinePs.Ps);
						objPolyline.Pos.Add(objLinePe.Ps);
						objPolyline.Pos.Add(objLinePe.Pe);
						objPolyline.Pos.Add(objLinePs.Pe);
						objPolyline.Pos.Add(objLinePs.Ps);
						int intDataNo = robjF6x_3D.Add(ref vobjFHeader, ref objPolyline);
						if (vobjDataPs.PartData[Loop].Linearized && vobjDataPe.PartData[Loop].Linearized)
						{
							SteelFrame.Document3D.typ3D.NoInfo objNoInfo = new SteelFrame.Document3D.typ3D.NoInfo();
							objNoInfo.DataKind = SteelFrame.Document3D.enm3D.DataKind.Polyline;
							objNoInfo.DataNo = intDataNo;
							robjF6x_3D.prpLinearizedNoInfo.Add(objNoInfo);
						}
						// Line faces are registered with the unit here, before continue skips the
						// arc/ellipse path.
						robjF6x_3D.AddUnitData(vlngUnitExtend, SteelFrame.Document3D.enm3D.DataKind.Polyline, intDataNo);
						continue;
					}
					case SteelFrame.DrawingDocument.DocumentEnums.DataType.Arc:
						break;
					case SteelFrame.DrawingDocument.DocumentEnums.DataType.Ellipse:
						break;
					default:
						continue;
					}
					zLNMatDetail3D.AddPosInfoPairWithUnit(vobjDataPs.PartData[Loop], vobjDataPe.PartData[Loop], vlngUnitExtend, ref vobjFHeader, ref robjF6x_3D);
				}
			}
		}

		/// <summary>
		/// Draws an arch part in its own unit. Trimmed end lists replace the section lists where
		/// present. Each line pair becomes two connecting arcs plus the two lines; other pairs go
		/// to AddPosInfoPair. Nothing is drawn when the cut fails with 1.
		/// </summary>
		private static void DrawArchDetail(ref zLNMatDetail3D.Model.DetailItem vobjMatDetail3D, int vintPartsNo, ref SteelFrame.BarModel.BarTypes.Material vobjBM)
		{
			if (zLNMatDetail3D.MakeMatDetail3D_Arch(ref vobjMatDetail3D.Material, vintPartsNo, ref vobjBM, vobjMatDetail3D.Angle, out zLNSFDLiner.Types.MaterialCoordArch objCoordArch, out List<zLNMatDetail3D.Definitions.PosGroup3D> rcolPs, out List<zLNMatDetail3D.Definitions.PosGroup3D> rcolPe, out List<zLNMatDetail3D.Definitions.PosGroup3D> rcolEndPs, out List<zLNMatDetail3D.Definitions.PosGroup3D> rcolEndPe) != 1)
			{
				// Where an end was cut, its trimmed lines are drawn in place of the section list.
				if (rcolEndPs != null)
				{
					rcolPs = rcolEndPs;
				}
				if (rcolEndPe != null)
				{
					rcolPe = rcolEndPe;
				}
				// The axis runs from FrameLU's centre along FrameLU.Vector, unscaled. Its two
				// points only need to differ for PointToLine to find the perpendicular foot.
				Geometry.zDL_3DLine objAxis = new Geometry.zDL_3DLine();
				objAxis.Ps = objCoordArch.FrameLU.Pc;
				objAxis.Pe.X = objAxis.Ps.X + objCoordArch.FrameLU.Vector.X;
				objAxis.Pe.Y = objAxis.Ps.Y + objCoordArch.FrameLU.Vector.Y;
				objAxis.Pe.Z = objAxis.Ps.Z + objCoordArch.FrameLU.Vector.Z;
				// UnitStart runs here with no -1 check, and UnitEnd indexes Extend by vintPartsNo.
				vobjMatDetail3D.Geometry3D.UnitStart();
				Geometry.Arc3D objArc = new Geometry.Arc3D();
				// Connecting arcs take their direction and vector from FrameLD.
				objArc.Direction = objCoordArch.FrameLD.Direction;
				objArc.Vector = objCoordArch.FrameLD.Vector;
				for (int Loop = 0; Loop < rcolPs.Count; Loop++)
				{
					for (int Loop2 = 0; Loop2 < rcolPs[Loop].PartData.Count; Loop2++)
					{
						if (rcolPs[Loop].PartData[Loop2].DataType == SteelFrame.DrawingDocument.DocumentEnums.DataType.Line && rcolPe[Loop].PartData[Loop2].DataType == SteelFrame.DrawingDocument.DocumentEnums.DataType.Line)
						{
							Geometry.zDL_3DLine objLinePs = (Geometry.zDL_3DLine)rcolPs[Loop].PartData[Loop2].Data;
							Geometry.zDL_3DLine objLinePe = (Geometry.zDL_3DLine)rcolPe[Loop].PartData[Loop2].Data;
							// One arc joins the two start points and another joins the two end
							// points. Each arc is centred on the perpendicular foot on the axis,
							// so its radius is that point's distance from the axis.
							objArc.Ps = objLinePs.Ps;
							objArc.Pe = objLinePe.Ps;
							Geometry.Geometry3D.Cross.PointToLine(ref objAxis.Ps, ref objAxis.Pe, ref objArc.Ps, ref objArc.Pc);
							objArc.R = Geometry.Geometry3D.Dis.Line(ref objArc.Pc, ref objArc.Ps);
							vobjMatDetail3D.Geometry3D.Add(ref vobjMatDetail3D.FHeader, ref objArc);
							objArc.Ps = objLinePs.Pe;
							objArc.Pe = objLinePe.Pe;
							Geometry.Geometry3D.Cross.PointToLine(ref objAxis.Ps, ref objAxis.Pe, ref objArc.Ps, ref objArc.Pc);
							objArc.R = Geometry.Geometry3D.Dis.Line(ref objArc.Pc, ref objArc.Ps);
							vobjMatDetail3D.Geometry3D.Add(ref vobjMatDetail3D.FHeader, ref objArc);
							// The two lines are added after their arcs, so each element pair adds
							// four items in this order.
							vobjMatDetail3D.Geometry3D.Add(ref vobjMatDetail3D.FHeader, ref objLinePs);
							vobjMatDetail3D.Geometry3D.Add(ref vobjMatDetail3D.FHeader, ref objLinePe);
						}
						else
						{
							zLNMatDetail3D.AddPosInfoPair(rcolPs[Loop].PartData[Loop2], rcolPe[Loop].PartData[Loop2], ref vobjMatDetail3D.FHeader, ref vobjMatDetail3D.Geometry3D);
						}
					}
				}
				vobjMatDetail3D.Geometry3D.UnitEnd(vobjMatDetail3D.Name, vobjMatDetail3D.Extend[vintPartsNo]);
			}
		}

		/// <summary>
		/// Each frame point becomes a zero-length line (Ps equals Pe) and is passed to
		/// BuildMaterialGroups with a rise of 0.0. Only the start groups are returned; the end
		/// groups in colPosGroupE are dropped.
		/// </summary>
		public static void GetMat3DPoint(ref Geometry.zDL_3DPoint vusrFrameLU, ref Geometry.zDL_3DPoint vusrFrameRU, ref Geometry.zDL_3DPoint vusrFrameLD, ref Geometry.zDL_3DPoint vusrFrameRD, ref SteelFrame.BarModel.BarTypes.Material vobjMaterial, zLNSFDLiner.Enums.MaterialSet venmSet, double vdblAngle, out List<zLNMatDetail3D.Definitions.PosGroup3D> rcolPosGroup3D)
		{
			Geometry.zDL_3DLine objFrameLU = new Geometry.zDL_3DLine(ref vusrFrameLU, ref vusrFrameLU);
			Geometry.zDL_3DLine objFrameRU = new Geometry.zDL_3DLine(ref vusrFrameRU, ref vusrFrameRU);
			Geometry.zDL_3DLine objFrameLD = new Geometry.zDL_3DLine(ref vusrFrameLD, ref vusrFrameLD);
			Geometry.zDL_3DLine objFrameRD = new Geometry.zDL_3DLine(ref vusrFrameRD, ref vusrFrameRD);
			List<zLNMatDetail3D.Definitions.PosGroup3D> colPosGroupE;
			zLNMatDetail3D.BuildMaterialGroups(ref objFrameLU, ref objFrameRU, ref objFrameLD, ref objFrameRD, ref vobjMaterial, venmSet, 0.0, vdblAngle, 0, null, 0, zLNSFDLiner.Enums.MaterialKind.None, 0, out rcolPosGroup3D, out colPosGroupE);
		}
	}
}
