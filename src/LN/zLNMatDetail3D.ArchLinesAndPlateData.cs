using System;
using System.Collections.Generic;

namespace LN
{
	public static partial class zLNMatDetail3D
	{
		/// <summary>
		/// Builds the inner and outer section groups of one arched part, and for each end that
		/// needs a cutting plane also builds straight lines trimmed to that plane. Returns 1 when
		/// the arch cannot be cut (all four output lists are then null), 2 when the rise version
		/// gave mismatched inner and outer groups and was rebuilt without rise, otherwise 0.
		/// </summary>
		private static byte BuildDetailLines(ref zLNSFDLiner.Types.Material Material, int Parts, ref SteelFrame.BarModel.BarTypes.Material BM, double Rise, byte IsGetNoRiseData, out zLNSFDLiner.Types.MaterialCoordArch Coord, out List<zLNMatDetail3D.Definitions.PosGroup3D> rcolPosGroup3DInner, out List<zLNMatDetail3D.Definitions.PosGroup3D> rcolPosGroup3DOuter, out List<zLNMatDetail3D.Definitions.PosGroup3D> rcolPosGroup3DInnerNoRise, out List<zLNMatDetail3D.Definitions.PosGroup3D> rcolPosGroup3DOuterNoRise)
		{
			byte result;
			// Passes 0 as the side selector, so the cut-plane side check in GetCoordCut_Arch tests
			// against Side rather than Front.
			if (zLNMatDetail3D.GetCoordCut_Arch(ref Material, Parts, 0, out Coord, out byte CutPs, out byte CutPe) == 1)
			{
				// Every output list is null on this path, so callers must test the return value
				// before reading any list.
				rcolPosGroup3DInner = (rcolPosGroup3DOuter = (rcolPosGroup3DInnerNoRise = (rcolPosGroup3DOuterNoRise = null)));
				result = 1;
			}
			else
			{
				Geometry.zDL_3DLine Reader = new Geometry.zDL_3DLine(ref Coord.FrameLU.Ps, ref Coord.FrameLU.Pe);
				Geometry.zDL_3DLine Reader2 = new Geometry.zDL_3DLine(ref Coord.FrameRU.Ps, ref Coord.FrameRU.Pe);
				Geometry.zDL_3DLine Reader3 = new Geometry.zDL_3DLine(ref Coord.FrameLD.Ps, ref Coord.FrameLD.Pe);
				Geometry.zDL_3DLine Reader4 = new Geometry.zDL_3DLine(ref Coord.FrameRD.Ps, ref Coord.FrameRD.Pe);
				BuildMaterialGroups(ref Reader, ref Reader2, ref Reader3, ref Reader4, ref BM, Material.Parts[Parts].Set, Material.Parts[Parts].SB_Rise, Rise, IsGetNoRiseData, null, 0, zLNSFDLiner.Enums.MaterialKind.None, 0, out rcolPosGroup3DInner, out rcolPosGroup3DOuter);
				// Stays 0 when Rise is zero or every inner group matches its outer group in
				// element count; later steps index both lists by the same position.
				byte result2 = 0;
				if (Rise != 0.0)
				{
					for (int Loop = 0; Loop < rcolPosGroup3DInner.Count; Loop++)
					{
						// Inner and outer groups are paired element by element further on, so
						// unequal counts would put arcs against lines or index past the shorter
						// list.
						if (rcolPosGroup3DInner[Loop].PartData.Count != rcolPosGroup3DOuter[Loop].PartData.Count)
						{
							result2 = 2;
							break;
						}
					}
					// Rebuilds the groups with zero rise and no no-rise data. The return value
					// still reports 2, so the caller can tell the rise was dropped.
					if (result2 != 0)
					{
						BuildMaterialGroups(ref Reader, ref Reader2, ref Reader3, ref Reader4, ref BM, Material.Parts[Parts].Set, Material.Parts[Parts].SB_Rise, 0.0, 0, null, 0, zLNSFDLiner.Enums.MaterialKind.None, 0, out rcolPosGroup3DInner, out rcolPosGroup3DOuter);
					}
				}
				// Reference axis through the centre of the LU frame arc, running along the RU
				// frame direction. It is scaled by 100 so the axis has a usable length for the
				// point-to-line projections below.
				Geometry.zDL_3DLine Reader5 = new Geometry.zDL_3DLine();
				Reader5.Ps = Coord.FrameLU.Pc;
				Reader5.Pe.X = Reader5.Ps.X + Coord.FrameRU.Vector.X * 100.0;
				Reader5.Pe.Y = Reader5.Ps.Y + Coord.FrameRU.Vector.Y * 100.0;
				Reader5.Pe.Z = Reader5.Ps.Z + Coord.FrameRU.Vector.Z * 100.0;
				// Start end is cut: each inner/outer pair is turned into a straight line whose
				// ends are moved onto the start cutting plane.
				if (CutPs == 1)
				{
					rcolPosGroup3DInnerNoRise = new List<zLNMatDetail3D.Definitions.PosGroup3D>();
					zLNSFDLiner.Types.MaterialCoordArch Reader6 = (zLNSFDLiner.Types.MaterialCoordArch)Material.Coord;
					Geometry.zDL_3DPoint Obj_dps2 = default(Geometry.zDL_3DPoint);
					// An elevation input with a clockwise LU arc takes the corner points in a
					// different order. This flips the plane normal so the cut stays on the correct
					// side.
					if (Material.InpFace == zLNSFDLiner.Enums.InpFace.Elevation && Reader6.FrameLU.Direction == Geometry.Arc2D.ArcEnums.ArcDirection.CW)
					{
						Geometry.Geometry3D.Vector.NormalLineUnit(ref Reader6.FrameRD.Ps, ref Reader6.FrameLU.Ps, ref Reader6.FrameLD.Ps, ref Obj_dps2);
					}
					else
					{
						Geometry.Geometry3D.Vector.NormalLineUnit(ref Reader6.FrameLU.Ps, ref Reader6.FrameLD.Ps, ref Reader6.FrameRD.Ps, ref Obj_dps2);
					}
					// One scratch arc is reused for every pair. Only Ps, Pe, Pc and R change per
					// element; direction and vector come from the LU frame.
					Geometry.Arc3D Reader7 = new Geometry.Arc3D();
					Reader7.Direction = Reader6.FrameLU.Direction;
					Reader7.Vector = Reader6.FrameLU.Vector;
					for (int Loop2 = 0; Loop2 < rcolPosGroup3DInner.Count; Loop2++)
					{
						zLNMatDetail3D.Definitions.PosGroup3D Reader8 = new zLNMatDetail3D.Definitions.PosGroup3D();
						for (int Loop3 = 0; Loop3 < rcolPosGroup3DInner[Loop2].PartData.Count; Loop3++)
						{
							Geometry.zDL_3DLine Reader9;
							Geometry.zDL_3DLine Reader10;
							// Arcs are reduced to their chord endpoints, so from here on only the
							// start and end points matter.
							if (rcolPosGroup3DInner[Loop2].PartData[Loop3].DataType == SteelFrame.DrawingDocument.DocumentEnums.DataType.Line)
							{
								Reader9 = new Geometry.zDL_3DLine((Geometry.zDL_3DLine)rcolPosGroup3DInner[Loop2].PartData[Loop3].Data);
								Reader10 = new Geometry.zDL_3DLine((Geometry.zDL_3DLine)rcolPosGroup3DOuter[Loop2].PartData[Loop3].Data);
							}
							else
							{
								Geometry.Arc3D Reader11 = (Geometry.Arc3D)rcolPosGroup3DInner[Loop2].PartData[Loop3].Data;
								Reader9 = new Geometry.zDL_3DLine(ref Reader11.Ps, ref Reader11.Pe);
								Reader11 = (Geometry.Arc3D)rcolPosGroup3DOuter[Loop2].PartData[Loop3].Data;
								Reader10 = new Geometry.zDL_3DLine(ref Reader11.Ps, ref Reader11.Pe);
							}
							// Temporary arc from the inner start to the outer start, centred on
							// the foot of the perpendicular to the reference axis. Its
							// intersection with the start plane gives the trimmed start point.
							Reader7.Ps = Reader9.Ps;
							Reader7.Pe = Reader10.Ps;
							Geometry.Geometry3D.Cross.PointToLine(ref Reader5.Ps, ref Reader5.Pe, ref Reader7.Ps, ref Reader7.Pc);
							Reader7.R = Geometry.Geometry3D.Dis.Line(ref Reader7.Pc, ref Reader7.Ps);
							zLNSFDLiner.Types.MaterialCoordArch.Cross_PlaneToArc(ref Reader7, ref Reader6.FrameLU.Ps, ref Obj_dps2, zLNSFDLiner.Enums.MaterialEdge.Start, out Geometry.zDL_3DPoint Obj_dps);
							Reader9.Ps = Obj_dps;
							// The same construction at the end points gives the trimmed end point.
							Reader7.Ps = Reader9.Pe;
							Reader7.Pe = Reader10.Pe;
							Geometry.Geometry3D.Cross.PointToLine(ref Reader5.Ps, ref Reader5.Pe, ref Reader7.Ps, ref Reader7.Pc);
							Reader7.R = Geometry.Geometry3D.Dis.Line(ref Reader7.Pc, ref Reader7.Ps);
							zLNSFDLiner.Types.MaterialCoordArch.Cross_PlaneToArc(ref Reader7, ref Reader6.FrameLU.Ps, ref Obj_dps2, zLNSFDLiner.Enums.MaterialEdge.Start, out Geometry.zDL_3DPoint Obj_dps3);
							Reader9.Pe = Obj_dps3;
							// Trimmed results are always stored as Line even when the source
							// element was an arc.
							zLNMatDetail3D.Definitions.PosInfo3D Reader12 = new zLNMatDetail3D.Definitions.PosInfo3D();
							Reader12.DataType = SteelFrame.DrawingDocument.DocumentEnums.DataType.Line;
							Reader12.Data = Reader9;
							Reader8.PartData.Add(Reader12);
						}
						rcolPosGroup3DInnerNoRise.Add(Reader8);
					}
				}
				else
				{
					rcolPosGroup3DInnerNoRise = null;
				}
				// The end side mirrors the start side, using the Pe points of the frames and the
				// End edge.
				if (CutPe == 1)
				{
					rcolPosGroup3DOuterNoRise = new List<zLNMatDetail3D.Definitions.PosGroup3D>();
					zLNSFDLiner.Types.MaterialCoordArch Reader13 = (zLNSFDLiner.Types.MaterialCoordArch)Material.Coord;
					Geometry.zDL_3DPoint Obj_dps4 = default(Geometry.zDL_3DPoint);
					if (Material.InpFace == zLNSFDLiner.Enums.InpFace.Elevation && Reader13.FrameLU.Direction == Geometry.Arc2D.ArcEnums.ArcDirection.CW)
					{
						// The point order is reversed compared with the start side, so the normal
						// points outward from the end face.
						Geometry.Geometry3D.Vector.NormalLineUnit(ref Reader13.FrameLU.Pe, ref Reader13.FrameRD.Pe, ref Reader13.FrameLD.Pe, ref Obj_dps4);
					}
					else
					{
						Geometry.Geometry3D.Vector.NormalLineUnit(ref Reader13.FrameRD.Pe, ref Reader13.FrameLD.Pe, ref Reader13.FrameLU.Pe, ref Obj_dps4);
					}
					Geometry.Arc3D Reader14 = new Geometry.Arc3D();
					Reader14.Direction = Reader13.FrameLU.Direction;
					Reader14.Vector = Reader13.FrameLU.Vector;
					for (int Loop4 = 0; Loop4 < rcolPosGroup3DOuter.Count; Loop4++)
					{
						zLNMatDetail3D.Definitions.PosGroup3D Reader15 = new zLNMatDetail3D.Definitions.PosGroup3D();
						for (int Loop5 = 0; Loop5 < rcolPosGroup3DOuter[Loop4].PartData.Count; Loop5++)
						{
							Geometry.zDL_3DLine Reader16;
							Geometry.zDL_3DLine Reader17;
							// The element type is read from the inner list, and the outer element
							// at the same index is assumed to be the same type.
							if (rcolPosGroup3DInner[Loop4].PartData[Loop5].DataType == SteelFrame.DrawingDocument.DocumentEnums.DataType.Line)
							{
								Reader16 = new Geometry.zDL_3DLine((Geometry.zDL_3DLine)rcolPosGroup3DInner[Loop4].PartData[Loop5].Data);
								Reader17 = new Geometry.zDL_3DLine((Geometry.zDL_3DLine)rcolPosGroup3DOuter[Loop4].PartData[Loop5].Data);
							}
							else
							{
								Geometry.Arc3D Reader18 = (Geometry.Arc3D)rcolPosGroup3DInner[Loop4].PartData[Loop5].Data;
								Reader16 = new Geometry.zDL_3DLine(ref Reader18.Ps, ref Reader18.Pe);
								Reader18 = (Geometry.Arc3D)rcolPosGroup3DOuter[Loop4].PartData[Loop5].Data;
								Reader17 = new Geometry.zDL_3DLine(ref Reader18.Ps, ref Reader18.Pe);
							}
							Reader14.Ps = Reader16.Ps;
							Reader14.Pe = Reader17.Ps;
							Geometry.Geometry3D.Cross.PointToLine(ref Reader5.Ps, ref Reader5.Pe, ref Reader14.Ps, ref Reader14.Pc);
							Reader14.R = Geometry.Geometry3D.Dis.Line(ref Reader14.Pc, ref Reader14.Ps);
							zLNSFDLiner.Types.MaterialCoordArch.Cross_PlaneToArc(ref Reader14, ref Reader13.FrameLU.Pe, ref Obj_dps4, zLNSFDLiner.Enums.MaterialEdge.End, out Geometry.zDL_3DPoint Obj_dps5);
							// Unlike the start side, the trimmed points are written into the outer
							// line, and that outer line is what gets stored.
							Reader17.Ps = Obj_dps5;
							Reader14.Ps = Reader16.Pe;
							Reader14.Pe = Reader17.Pe;
							Geometry.Geometry3D.Cross.PointToLine(ref Reader5.Ps, ref Reader5.Pe, ref Reader14.Ps, ref Reader14.Pc);
							Reader14.R = Geometry.Geometry3D.Dis.Line(ref Reader14.Pc, ref Reader14.Ps);
							zLNSFDLiner.Types.MaterialCoordArch.Cross_PlaneToArc(ref Reader14, ref Reader13.FrameLU.Pe, ref Obj_dps4, zLNSFDLiner.Enums.MaterialEdge.End, out Geometry.zDL_3DPoint Obj_dps6);
							Reader17.Pe = Obj_dps6;
							zLNMatDetail3D.Definitions.PosInfo3D Reader19 = new zLNMatDetail3D.Definitions.PosInfo3D();
							Reader19.DataType = SteelFrame.DrawingDocument.DocumentEnums.DataType.Line;
							Reader19.Data = Reader17;
							Reader15.PartData.Add(Reader19);
						}
						rcolPosGroup3DOuterNoRise.Add(Reader15);
					}
				}
				else
				{
					rcolPosGroup3DOuterNoRise = null;
				}
				result = result2;
			}
			return result;
		}

		/// <summary>
		/// Copies the arch coordinates (of one part, or of the whole material when vintPartsNo is
		/// -1) and reflects a cutting plane onto each end whose face is not square to the arc.
		/// Returns 1 only when the centre line has zero length; the copy is still written in that
		/// case.
		/// </summary>
		public static byte GetCoordCut_Arch(ref zLNSFDLiner.Types.Material vobjMaterial, int vintPartsNo, byte vbytIO, out zLNSFDLiner.Types.MaterialCoordArch robjCoordArch, out byte rbytCutPs, out byte rbytCutPe)
		{
			rbytCutPs = 0;
			rbytCutPe = 0;
			zLNSFDLiner.Types.MaterialCoordArch Reader = (zLNSFDLiner.Types.MaterialCoordArch)vobjMaterial.Coord;
			if (vintPartsNo != -1)
			{
				robjCoordArch = new zLNSFDLiner.Types.MaterialCoordArch((zLNSFDLiner.Types.MaterialCoordArch)vobjMaterial.Parts[vintPartsNo].Coord);
			}
			else
			{
				robjCoordArch = new zLNSFDLiner.Types.MaterialCoordArch(Reader);
			}
			// Coincident centre-line ends mean there is no arc to cut.
			if (Reader.Center.Ps.Comp(Reader.Center.Pe))
			{
				return 1;
			}
			Geometry.zDL_3DPoint Reader2 = default(Geometry.zDL_3DPoint);
			// The radial direction at the start is compared with the normal of the start face. A
			// right angle means the face already lies along the radius, so no cut is needed there.
			Geometry.Geometry3D.Vector.LineUnit(ref Reader.FrameLU.Pc, ref Reader.FrameLU.Ps, ref Reader2);
			Geometry.zDL_3DPoint Reader3 = default(Geometry.zDL_3DPoint);
			Geometry.Geometry3D.Vector.NormalLineUnit(ref Reader.FrameLU.Ps, ref Reader.FrameLD.Ps, ref Reader.FrameRD.Ps, ref Reader3);
			if (!Geometry.zDLCAD.Comp.DEG(Geometry.Geometry3D.Angle.Vector2(ref Reader2, ref Reader3), 90.0))
			{
				rbytCutPs = 1;
			}
			Geometry.Geometry3D.Vector.LineUnit(ref Reader.FrameLU.Pc, ref Reader.FrameLU.Pe, ref Reader2);
			Geometry.Geometry3D.Vector.NormalLineUnit(ref Reader.FrameLU.Pe, ref Reader.FrameLD.Pe, ref Reader.FrameRD.Pe, ref Reader3);
			if (!Geometry.zDLCAD.Comp.DEG(Geometry.Geometry3D.Angle.Vector2(ref Reader2, ref Reader3), 90.0))
			{
				rbytCutPe = 1;
			}
			byte result;
			if (rbytCutPs == 0 && rbytCutPe == 0)
			{
				result = 0;
			}
			else
			{
				Geometry.Geometry3D.enm.Chk_RelationPointToPlane3 Reader4;
				// vbytIO of 1 tests for the Front relation; any other value tests for Side.
				if (vbytIO == 1)
				{
					Reader4 = Geometry.Geometry3D.enm.Chk_RelationPointToPlane3.Front;
				}
				else
				{
					Reader4 = Geometry.Geometry3D.enm.Chk_RelationPointToPlane3.Side;
				}
				if (rbytCutPs == 1)
				{
					Geometry.zDLPlane3D Reader5 = new Geometry.zDLPlane3D();
					Geometry.zDL_3DPoint Obj_dps;
					// Framing input measures the side against the RU/RD centres and chooses RU or
					// LU; other inputs use LD/RD and choose LD or LU.
					if (vobjMaterial.InpFace == zLNSFDLiner.Enums.InpFace.Framing)
					{
						if (Geometry.Geometry3D.Check.RelationPointToPlane3(ref Reader.FrameRU.Pc, ref Reader.FrameRD.Pc, ref Reader.FrameRU.Ps, ref Reader.FrameLU.Ps) == Reader4)
						{
							if (Reader.FrameRU.Direction == Geometry.Arc2D.ArcEnums.ArcDirection.CCW)
							{
								Obj_dps = Reader.FrameRU.Ps;
							}
							else
							{
								Obj_dps = Reader.FrameLU.Ps;
							}
						}
						else if (Reader.FrameRU.Direction == Geometry.Arc2D.ArcEnums.ArcDirection.CCW)
						{
							Obj_dps = Reader.FrameLU.Ps;
						}
						else
						{
							Obj_dps = Reader.FrameRU.Ps;
						}
						// The point order given to CalcPlane follows the arc direction, which
						// fixes which way the plane normal faces.
						if (Reader.FrameRU.Direction == Geometry.Arc2D.ArcEnums.ArcDirection.CCW)
						{
							Reader5.CalcPlane(ref Obj_dps, ref Reader.FrameRU.Pc, ref Reader.FrameRD.Pc);
						}
						else
						{
							Reader5.CalcPlane(ref Reader.FrameRD.Pc, ref Reader.FrameRU.Pc, ref Obj_dps);
						}
					}
					else
					{
						if (Geometry.Geometry3D.Check.RelationPointToPlane3(ref Reader.FrameLD.Pc, ref Reader.FrameRD.Pc, ref Reader.FrameLD.Ps, ref Reader.FrameLU.Ps) == Reader4)
						{
							Obj_dps = Reader.FrameLD.Ps;
						}
						else
						{
							Obj_dps = Reader.FrameLU.Ps;
						}
						if (Reader.FrameRU.Direction == Geometry.Arc2D.ArcEnums.ArcDirection.CCW)
						{
							Reader5.CalcPlane(ref Reader.FrameLD.Pc, ref Reader.FrameRD.Pc, ref Obj_dps);
						}
						else
						{
							Reader5.CalcPlane(ref Obj_dps, ref Reader.FrameLD.Pc, ref Reader.FrameRD.Pc);
						}
					}
					// The plane is applied to the copy, not to the material's own coordinates.
					robjCoordArch.Reflect_CutPlane3D(ref Reader5, zLNSFDLiner.Enums.MaterialEdge.Start, ref robjCoordArch);
				}
				if (rbytCutPe == 1)
				{
					Geometry.zDLPlane3D Reader6 = new Geometry.zDLPlane3D();
					Geometry.zDL_3DPoint Obj_dps2;
					if (vobjMaterial.InpFace == zLNSFDLiner.Enums.InpFace.Framing)
					{
						// Same test at the end, but the point choice is swapped relative to the
						// start so the two cut planes face away from each other.
						if (Geometry.Geometry3D.Check.RelationPointToPlane3(ref Reader.FrameRU.Pc, ref Reader.FrameRD.Pc, ref Reader.FrameRU.Pe, ref Reader.FrameLU.Pe) == Reader4)
						{
							if (Reader.FrameRU.Direction == Geometry.Arc2D.ArcEnums.ArcDirection.CCW)
							{
								Obj_dps2 = Reader.FrameLU.Pe;
							}
							else
							{
								Obj_dps2 = Reader.FrameRU.Pe;
							}
						}
						else if (Reader.FrameRU.Direction == Geometry.Arc2D.ArcEnums.ArcDirection.CCW)
						{
							Obj_dps2 = Reader.FrameRU.Pe;
						}
						else
						{
							Obj_dps2 = Reader.FrameLU.Pe;
						}
						if (Reader.FrameRU.Direction == Geometry.Arc2D.ArcEnums.ArcDirection.CCW)
						{
							Reader6.CalcPlane(ref Obj_dps2, ref Reader.FrameRD.Pc, ref Reader.FrameRU.Pc);
						}
						else
						{
							Reader6.CalcPlane(ref Reader.FrameRU.Pc, ref Reader.FrameRD.Pc, ref Obj_dps2);
						}
					}
					else
					{
						if (Geometry.Geometry3D.Check.RelationPointToPlane3(ref Reader.FrameLD.Pc, ref Reader.FrameRD.Pc, ref Reader.FrameLD.Pe, ref Reader.FrameLU.Pe) == Reader4)
						{
							Obj_dps2 = Reader.FrameLU.Pe;
						}
						else
						{
							Obj_dps2 = Reader.FrameLD.Pe;
						}
						if (Reader.FrameRU.Direction == Geometry.Arc2D.ArcEnums.ArcDirection.CCW)
						{
							Reader6.CalcPlane(ref Reader.FrameRD.Pc, ref Reader.FrameLD.Pc, ref Obj_dps2);
						}
						else
						{
							Reader6.CalcPlane(ref Obj_dps2, ref Reader.FrameRD.Pc, ref Reader.FrameLD.Pc);
						}
					}
					robjCoordArch.Reflect_CutPlane3D(ref Reader6, zLNSFDLiner.Enums.MaterialEdge.End, ref robjCoordArch);
				}
				result = 0;
			}
			return result;
		}

		/// <summary>
		/// Draws a straight part. Angle and tube shapes with a weld-tip angle first try a
		/// paired-polyline drawing; if that is rejected, they fall through with the weld-tip
		/// groups. Returns false when either side produced no groups.
		/// </summary>
		private static bool DrawWeldTipDetail(ref zLNMatDetail3D.Model.DetailItem vobjMatDetail3D, zLNSFDLiner.Types.MaterialParts vobjParts, ref SteelFrame.BarModel.BarTypes.Material vobjBM, int vintPartsNo, byte vblnIO)
		{
			List<zLNMatDetail3D.Definitions.PosGroup3D> rcolPosGroup3DInner;
			List<zLNMatDetail3D.Definitions.PosGroup3D> rcolPosGroup3DOuter;
			if (vobjMatDetail3D.WeldTipAng == 1 && (vobjBM.Shape == SteelFrame.BarModel.BarEnums.Shape.EA || vobjBM.Shape == SteelFrame.BarModel.BarEnums.Shape.UA || vobjBM.Shape == SteelFrame.BarModel.BarEnums.Shape.PIPE || vobjBM.Shape == SteelFrame.BarModel.BarEnums.Shape.ELBOW || vobjBM.Shape == SteelFrame.BarModel.BarEnums.Shape.TUBE))
			{
				zLNMatDetail3D.MakeMatDetail3D_Straight_G_WeldTipAng(vobjParts, ref vobjBM, vobjMatDetail3D.Angle, out rcolPosGroup3DInner, out rcolPosGroup3DOuter);
				// On success AddPairedPolylines has already opened and closed its own unit, so
				// this returns right away.
				if (zLNMatDetail3D.AddPairedPolylines(ref rcolPosGroup3DInner, ref rcolPosGroup3DOuter, ref vobjMatDetail3D, vintPartsNo))
				{
					return true;
				}
			}
			else
			{
				zLNMatDetail3D.BuildStraightPartGroups(vobjParts, ref vobjBM, vobjMatDetail3D.Angle, 0, null, 0, zLNSFDLiner.Enums.MaterialKind.None, vblnIO, out rcolPosGroup3DInner, out rcolPosGroup3DOuter);
			}
			if (rcolPosGroup3DInner.Count == 0 || rcolPosGroup3DOuter.Count == 0)
			{
				return false;
			}
			// A part number of -1 means whole-material drawing, which is not wrapped in a unit and
			// uses no Extend entry.
			if (vintPartsNo != -1)
			{
				vobjMatDetail3D.Geometry3D.UnitStart();
			}
			for (int Loop = 0; Loop < rcolPosGroup3DInner.Count; Loop++)
			{
				zLNMatDetail3D.SetPlateData3D(rcolPosGroup3DInner[Loop], rcolPosGroup3DOuter[Loop], ref vobjMatDetail3D.FHeader, ref vobjMatDetail3D.Geometry3D);
			}
			if (vintPartsNo != -1)
			{
				vobjMatDetail3D.Geometry3D.UnitEnd(vobjMatDetail3D.Name, vobjMatDetail3D.Extend[vintPartsNo]);
			}
			return true;
		}

		/// <summary>
		/// Accepts exactly two inner and two outer groups whose inner element counts are equal. It
		/// draws each group's faces, then closed four-point polylines that join the matching lines
		/// of group 0 and group 1. Returns false without drawing anything when the shape does not
		/// match.
		/// </summary>
		private static bool AddPairedPolylines(ref List<zLNMatDetail3D.Definitions.PosGroup3D> rcolPosGroup3DInner, ref List<zLNMatDetail3D.Definitions.PosGroup3D> rcolPosGroup3DOuter, ref zLNMatDetail3D.Model.DetailItem vobjMatDetail3D, int vintPartsNo)
		{
			if (rcolPosGroup3DInner.Count != 2 || rcolPosGroup3DOuter.Count != 2)
			{
				return false;
			}
			if (rcolPosGroup3DInner[0].PartData.Count != rcolPosGroup3DInner[1].PartData.Count)
			{
				return false;
			}
			if (vintPartsNo != -1)
			{
				vobjMatDetail3D.Geometry3D.UnitStart();
			}
			for (int Loop = 0; Loop < rcolPosGroup3DInner.Count; Loop++)
			{
				zLNMatDetail3D.SetPlateData3D(rcolPosGroup3DInner[Loop], rcolPosGroup3DOuter[Loop], ref vobjMatDetail3D.FHeader, ref vobjMatDetail3D.Geometry3D);
			}
			// This repeats the earlier guard, so it always holds here.
			if (rcolPosGroup3DInner[0].PartData.Count == rcolPosGroup3DInner[1].PartData.Count)
			{
				for (int Loop2 = 0; Loop2 < rcolPosGroup3DInner[0].PartData.Count; Loop2++)
				{
					if (rcolPosGroup3DInner[0].PartData[Loop2].DataType == SteelFrame.DrawingDocument.DocumentEnums.DataType.Line && rcolPosGroup3DInner[1].PartData[Loop2].DataType == SteelFrame.DrawingDocument.DocumentEnums.DataType.Line)
					{
						Geometry.zDL_3DLine Reader = (Geometry.zDL_3DLine)rcolPosGroup3DInner[0].PartData[Loop2].Data;
						Geometry.zDL_3DLine Reader2 = (Geometry.zDL_3DLine)rcolPosGroup3DInner[1].PartData[Loop2].Data;
						SteelFrame.Document3D.typ3D.Polyline3D Reader3 = new SteelFrame.Document3D.typ3D.Polyline3D();
						// The fifth point repeats the first so the polyline closes into a
						// quadrilateral.
						Reader3.Pos.Add(Reader.Ps);
						Reader3.Pos.Add(Reader2.Ps);
						Reader3.Pos.Add(Reader2.Pe);
						Reader3.Pos.Add(Reader.Pe);
						Reader3.Pos.Add(Reader.Ps);
						vobjMatDetail3D.Geometry3D.Add(ref vobjMatDetail3D.FHeader, ref Reader3);
					}
				}
			}
			// The outer lists are not checked by the guard, so outer pairs are drawn only when
			// their counts agree.
			if (rcolPosGroup3DOuter[0].PartData.Count == rcolPosGroup3DOuter[1].PartData.Count)
			{
				for (int Loop3 = 0; Loop3 < rcolPosGroup3DOuter[0].PartData.Count; Loop3++)
				{
					if (rcolPosGroup3DOuter[0].PartData[Loop3].DataType == SteelFrame.DrawingDocument.DocumentEnums.DataType.Line && rcolPosGroup3DOuter[1].PartData[Loop3].DataType == SteelFrame.DrawingDocument.DocumentEnums.DataType.Line)
					{
						Geometry.zDL_3DLine Reader4 = (Geometry.zDL_3DLine)rcolPosGroup3DOuter[0].PartData[Loop3].Data;
						Geometry.zDL_3DLine Reader5 = (Geometry.zDL_3DLine)rcolPosGroup3DOuter[1].PartData[Loop3].Data;
						SteelFrame.Document3D.typ3D.Polyline3D Reader6 = new SteelFrame.Document3D.typ3D.Polyline3D();
						Reader6.Pos.Add(Reader4.Ps);
						Reader6.Pos.Add(Reader5.Ps);
						Reader6.Pos.Add(Reader5.Pe);
						Reader6.Pos.Add(Reader4.Pe);
						Reader6.Pos.Add(Reader4.Ps);
						vobjMatDetail3D.Geometry3D.Add(ref vobjMatDetail3D.FHeader, ref Reader6);
					}
				}
			}
			if (vintPartsNo != -1)
			{
				vobjMatDetail3D.Geometry3D.UnitEnd(vobjMatDetail3D.Name, vobjMatDetail3D.Extend[vintPartsNo]);
			}
			return true;
		}

		/// <summary>
		/// Draws the haunch lines and its plate inside one unit when a part number is given.
		/// </summary>
		private static void DrawHaunchLines(ref zLNMatDetail3D.Model.DetailItem vobjMatDetail3D, zLNSFDLiner.Types.MaterialParts vobjParts, ref SteelFrame.BarModel.BarTypes.Material vobjBM, int vintPartsNo)
		{
			MakeMatHance_Line3D(ref vobjParts, ref vobjBM, out List<Geometry.zDL_3DLine> rcolLine3DInner, out List<Geometry.zDL_3DLine> rcolLine3DOuter, out zLNSFDLiner.Types.Plate robjPlate);
			if (vintPartsNo != -1)
			{
				vobjMatDetail3D.Geometry3D.UnitStart();
			}
			for (int Loop = 0; Loop < rcolLine3DInner.Count; Loop++)
			{
				Geometry.zDL_3DLine Reader = rcolLine3DInner[Loop];
				vobjMatDetail3D.Geometry3D.Add(ref vobjMatDetail3D.FHeader, ref Reader);
			}
			for (int Loop2 = 0; Loop2 < rcolLine3DOuter.Count; Loop2++)
			{
				Geometry.zDL_3DLine Reader2 = rcolLine3DOuter[Loop2];
				vobjMatDetail3D.Geometry3D.Add(ref vobjMatDetail3D.FHeader, ref Reader2);
			}
			DrawPlate_NoU(robjPlate, vobjMatDetail3D.FHeader.LayerID, ref vobjMatDetail3D.Geometry3D, 0);
			if (vintPartsNo != -1)
			{
				vobjMatDetail3D.Geometry3D.UnitEnd(vobjMatDetail3D.Name, vobjMatDetail3D.Extend[vintPartsNo]);
			}
		}

		/// <summary>
		/// Reverses both groups in place before drawing, so the caller's groups stay reversed
		/// afterwards. Lines become closed quadrilaterals joining matching start and end elements;
		/// arcs and ellipses go to AddPosInfoPair; other types are skipped. Nothing is drawn when
		/// the counts differ.
		/// </summary>
		public static void SetPlateData3D(zLNMatDetail3D.Definitions.PosGroup3D vobjDataPs, zLNMatDetail3D.Definitions.PosGroup3D vobjDataPe, ref SteelFrame.DrawingDocument.DocumentTypes.FHeader vobjFHeader, ref SteelFrame.Document3D robjF6x_3D)
		{
			vobjDataPs.ReverseSE();
			vobjDataPe.ReverseSE();
			if (vobjDataPs.PartData.Count == vobjDataPe.PartData.Count)
			{
				for (int Loop = 0; Loop < vobjDataPs.PartData.Count; Loop++)
				{
					SteelFrame.DrawingDocument.DocumentEnums.DataType dataType = vobjDataPs.PartData[Loop].DataType;
					switch (dataType)
					{
					case SteelFrame.DrawingDocument.DocumentEnums.DataType.Line:
					{
						SteelFrame.Document3D.typ3D.Polyline3D Reader = new SteelFrame.Document3D.typ3D.Polyline3D();
						Geometry.zDL_3DLine Reader2 = (Geometry.zDL_3DLine)vobjDataPs.PartData[Loop].Data;
						Geometry.zDL_3DLine Reader3 = (Geometry.zDL_3DLine)vobjDataPe.PartData[Loop].Data;
						Reader.Pos.Add(Reader2.Ps);
						Reader.Pos.Add(Reader3.Ps);
						Reader.Pos.Add(Reader3.Pe);
						Reader.Pos.Add(Reader2.Pe);
						Reader.Pos.Add(Reader2.Ps);
						// The polyline index returned by Add is recorded so that linearized faces
						// can be told apart later.
						int Loop2 = robjF6x_3D.Add(ref vobjFHeader, ref Reader);
						// The face is marked only when both sides were linearized.
						if (vobjDataPs.PartData[Loop].Linearized && vobjDataPe.PartData[Loop].Linearized)
						{
							SteelFrame.Document3D.typ3D.NoInfo Reader4 = new SteelFrame.Document3D.typ3D.NoInfo();
							Reader4.DataKind = SteelFrame.Document3D.enm3D.DataKind.Polyline;
							Reader4.DataNo = Loop2;
							robjF6x_3D.prpLinearizedNoInfo.Add(Reader4);
						}
						// continue skips the AddPosInfoPair call, which is reached only for arcs
						// and ellipses.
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
				// Combined segments are drawn per side, each against its own element list.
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
		/// Draws a straight line from the start point of element DataNo1 to the start point of
		/// element DataNo2. Any other type leaves that endpoint at its default value.
		/// </summary>
		private static void AddCombinedSegment(List<zLNMatDetail3D.Definitions.PosInfo3D> vobjDat, zLNMatDetail3D.Definitions.PosCombine3D rudtPosCombine3D, ref SteelFrame.DrawingDocument.DocumentTypes.FHeader vobjFHeader, ref SteelFrame.Document3D robjF6x_3D)
		{
			Geometry.zDL_3DLine Reader = new Geometry.zDL_3DLine();
			zLNMatDetail3D.Definitions.PosInfo3D Reader2 = vobjDat[rudtPosCombine3D.DataNo1];
			SteelFrame.DrawingDocument.DocumentEnums.DataType dataType = Reader2.DataType;
			switch (dataType)
			{
			case SteelFrame.DrawingDocument.DocumentEnums.DataType.Line:
				Reader.Ps = ((Geometry.zDL_3DLine)Reader2.Data).Ps;
				break;
			case SteelFrame.DrawingDocument.DocumentEnums.DataType.Arc:
				Reader.Ps = ((Geometry.Arc3D)Reader2.Data).Ps;
				break;
			case SteelFrame.DrawingDocument.DocumentEnums.DataType.Ellipse:
				Reader.Ps = ((SteelFrame.Document3D.typ3D.EllipseArc3D)Reader2.Data).Ps;
				break;
			}
			Reader2 = vobjDat[rudtPosCombine3D.DataNo2];
			switch (Reader2.DataType)
			{
			case SteelFrame.DrawingDocument.DocumentEnums.DataType.Line:
				Reader.Pe = ((Geometry.zDL_3DLine)Reader2.Data).Ps;
				break;
			case SteelFrame.DrawingDocument.DocumentEnums.DataType.Arc:
				Reader.Pe = ((Geometry.Arc3D)Reader2.Data).Ps;
				break;
			case SteelFrame.DrawingDocument.DocumentEnums.DataType.Ellipse:
				Reader.Pe = ((SteelFrame.Document3D.typ3D.EllipseArc3D)Reader2.Data).Ps;
				break;
			}
			robjF6x_3D.Add(ref vobjFHeader, ref Reader);
		}

		/// <summary>
		/// A variant that registers every entity under the unit vlngUnitExtend. It does not reverse
		/// the groups and does not draw combined segments.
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
						SteelFrame.Document3D.typ3D.Polyline3D Reader = new SteelFrame.Document3D.typ3D.Polyline3D();
						Geometry.zDL_3DLine Reader2 = (Geometry.zDL_3DLine)vobjDataPs.PartData[Loop].Data;
						Geometry.zDL_3DLine Reader3 = (Geometry.zDL_3DLine)vobjDataPe.PartData[Loop].Data;
						Reader.Pos.Add(Reader2.Ps);
						Reader.Pos.Add(Reader3.Ps);
						Reader.Pos.Add(Reader3.Pe);
						Reader.Pos.Add(Reader2.Pe);
						Reader.Pos.Add(Reader2.Ps);
						int Loop2 = robjF6x_3D.Add(ref vobjFHeader, ref Reader);
						if (vobjDataPs.PartData[Loop].Linearized && vobjDataPe.PartData[Loop].Linearized)
						{
							SteelFrame.Document3D.typ3D.NoInfo Reader4 = new SteelFrame.Document3D.typ3D.NoInfo();
							Reader4.DataKind = SteelFrame.Document3D.enm3D.DataKind.Polyline;
							Reader4.DataNo = Loop2;
							robjF6x_3D.prpLinearizedNoInfo.Add(Reader4);
						}
						robjF6x_3D.AddUnitData(vlngUnitExtend, SteelFrame.Document3D.enm3D.DataKind.Polyline, Loop2);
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
		/// Draws an arch part in its own unit. Trimmed no-rise lists replace the rise lists where
		/// present. Each line pair becomes two connecting arcs plus the two lines; other pairs go
		/// to AddPosInfoPair. Nothing is drawn when the cut fails with 1.
		/// </summary>
		private static void DrawArchDetail(ref zLNMatDetail3D.Model.DetailItem vobjMatDetail3D, int vintPartsNo, ref SteelFrame.BarModel.BarTypes.Material vobjBM)
		{
			if (zLNMatDetail3D.MakeMatDetail3D_Arch(ref vobjMatDetail3D.Material, vintPartsNo, ref vobjBM, vobjMatDetail3D.Angle, out zLNSFDLiner.Types.MaterialCoordArch Reader, out List<zLNMatDetail3D.Definitions.PosGroup3D> rcolPosGroup3DInner, out List<zLNMatDetail3D.Definitions.PosGroup3D> rcolPosGroup3DOuter, out List<zLNMatDetail3D.Definitions.PosGroup3D> rcolPosGroup3DInnerNoRise, out List<zLNMatDetail3D.Definitions.PosGroup3D> rcolPosGroup3DOuterNoRise) != 1)
			{
				if (rcolPosGroup3DInnerNoRise != null)
				{
					rcolPosGroup3DInner = rcolPosGroup3DInnerNoRise;
				}
				if (rcolPosGroup3DOuterNoRise != null)
				{
					rcolPosGroup3DOuter = rcolPosGroup3DOuterNoRise;
				}
				Geometry.zDL_3DLine Reader2 = new Geometry.zDL_3DLine();
				Reader2.Ps = Reader.FrameLU.Pc;
				// Here the axis uses the unscaled LU vector, unlike the ×100 axis in
				// BuildDetailLines.
				Reader2.Pe.X = Reader2.Ps.X + Reader.FrameLU.Vector.X;
				Reader2.Pe.Y = Reader2.Ps.Y + Reader.FrameLU.Vector.Y;
				Reader2.Pe.Z = Reader2.Ps.Z + Reader.FrameLU.Vector.Z;
				vobjMatDetail3D.Geometry3D.UnitStart();
				Geometry.Arc3D Reader3 = new Geometry.Arc3D();
				Reader3.Direction = Reader.FrameLD.Direction;
				Reader3.Vector = Reader.FrameLD.Vector;
				for (int Loop = 0; Loop < rcolPosGroup3DInner.Count; Loop++)
				{
					for (int Loop2 = 0; Loop2 < rcolPosGroup3DInner[Loop].PartData.Count; Loop2++)
					{
						if (rcolPosGroup3DInner[Loop].PartData[Loop2].DataType == SteelFrame.DrawingDocument.DocumentEnums.DataType.Line && rcolPosGroup3DOuter[Loop].PartData[Loop2].DataType == SteelFrame.DrawingDocument.DocumentEnums.DataType.Line)
						{
							Geometry.zDL_3DLine Reader4 = (Geometry.zDL_3DLine)rcolPosGroup3DInner[Loop].PartData[Loop2].Data;
							Geometry.zDL_3DLine Reader5 = (Geometry.zDL_3DLine)rcolPosGroup3DOuter[Loop].PartData[Loop2].Data;
							Reader3.Ps = Reader4.Ps;
							Reader3.Pe = Reader5.Ps;
							Geometry.Geometry3D.Cross.PointToLine(ref Reader2.Ps, ref Reader2.Pe, ref Reader3.Ps, ref Reader3.Pc);
							Reader3.R = Geometry.Geometry3D.Dis.Line(ref Reader3.Pc, ref Reader3.Ps);
							// The arc is a struct that gets reused, so each Add must take the
							// current values before Ps and Pe are overwritten.
							vobjMatDetail3D.Geometry3D.Add(ref vobjMatDetail3D.FHeader, ref Reader3);
							Reader3.Ps = Reader4.Pe;
							Reader3.Pe = Reader5.Pe;
							Geometry.Geometry3D.Cross.PointToLine(ref Reader2.Ps, ref Reader2.Pe, ref Reader3.Ps, ref Reader3.Pc);
							Reader3.R = Geometry.Geometry3D.Dis.Line(ref Reader3.Pc, ref Reader3.Ps);
							vobjMatDetail3D.Geometry3D.Add(ref vobjMatDetail3D.FHeader, ref Reader3);
							vobjMatDetail3D.Geometry3D.Add(ref vobjMatDetail3D.FHeader, ref Reader4);
							vobjMatDetail3D.Geometry3D.Add(ref vobjMatDetail3D.FHeader, ref Reader5);
						}
						else
						{
							zLNMatDetail3D.AddPosInfoPair(rcolPosGroup3DInner[Loop].PartData[Loop2], rcolPosGroup3DOuter[Loop].PartData[Loop2], ref vobjMatDetail3D.FHeader, ref vobjMatDetail3D.Geometry3D);
						}
					}
				}
				vobjMatDetail3D.Geometry3D.UnitEnd(vobjMatDetail3D.Name, vobjMatDetail3D.Extend[vintPartsNo]);
			}
		}

		/// <summary>
		/// All four frame lines have zero length (start equals end), so the groups are built for a
		/// single cross-section at each point. The second output is discarded.
		/// </summary>
		public static void GetMat3DPoint(ref Geometry.zDL_3DPoint vusrFrameLU, ref Geometry.zDL_3DPoint vusrFrameRU, ref Geometry.zDL_3DPoint vusrFrameLD, ref Geometry.zDL_3DPoint vusrFrameRD, ref SteelFrame.BarModel.BarTypes.Material vobjMaterial, zLNSFDLiner.Enums.MaterialSet venmSet, double vdblAngle, out List<zLNMatDetail3D.Definitions.PosGroup3D> rcolPosGroup3D)
		{
			Geometry.zDL_3DLine Reader = new Geometry.zDL_3DLine(ref vusrFrameLU, ref vusrFrameLU);
			Geometry.zDL_3DLine Reader2 = new Geometry.zDL_3DLine(ref vusrFrameRU, ref vusrFrameRU);
			Geometry.zDL_3DLine Reader3 = new Geometry.zDL_3DLine(ref vusrFrameLD, ref vusrFrameLD);
			Geometry.zDL_3DLine Reader4 = new Geometry.zDL_3DLine(ref vusrFrameRD, ref vusrFrameRD);
			List<zLNMatDetail3D.Definitions.PosGroup3D> Reader5;
			zLNMatDetail3D.BuildMaterialGroups(ref Reader, ref Reader2, ref Reader3, ref Reader4, ref vobjMaterial, venmSet, 0.0, vdblAngle, 0, null, 0, zLNSFDLiner.Enums.MaterialKind.None, 0, out rcolPosGroup3D, out Reader5);
		}
	}
}
