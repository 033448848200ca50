/*
 * Builds 3D end-face outlines and section outlines for straight steel members, and the four corner
 * frame lines of a member's web. The start and end entry points share one flow.
 * CheckStraightEndCut reports whether each end is cut at an angle. The four frame lines are copied
 * and their ends are moved onto the cut planes. BuildMaterialGroups then produces paired
 * start-side and end-side outline groups whose items correspond index by index. Lastly, outline
 * line ends are re-projected onto the planes through the frame corners, and arcs are turned into
 * ellipses where possible. Round outlines can be resampled into straight segments by angle step,
 * and a mid-length section can be made from a start/end pair.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Material = SteelFrame.BarModel.BarTypes.Material;

namespace LN
{
	using DataInfo = zLNSFDLiner.Types.DataInfo;
	using MaterialCoord = zLNSFDLiner.Types.MaterialCoord;
	using MaterialConWeld = zLNSFDLiner.Types.MaterialConWeld;
	using Figure2D_SideExMaterial = zLNSFDLiner.Types.Figure2D_SideExMaterial;
	using MaterialKind = zLNSFDLiner.Enums.MaterialKind;
	using MaterialSet = zLNSFDLiner.Enums.MaterialSet;

    public static partial class zLNMatDetail3D
    {

		#region 角型部材面図情報

		#region 角型部材

		/// <summary>
		/// Produces one start-side and one end-side outline group for a member. It uses a fixed
		/// material set of web, weld bead and reinforcement, and a BuildMaterialGroups flag of 1.
		/// When vbytR_Nudt is non-zero, it also copies weld and bevel data onto the outline edges.
		/// If BuildMaterialGroups yields no group for either end, both outputs are new empty groups
		/// and no correction is applied.
		/// </summary>
		private static void BuildStraightEndDetail(MaterialCoord vobjMatCoord, ref Material vobjMaterial_B, double vdblAngle, int vintPartsNo, byte vbytR_Nudt, out Definitions.PosGroup3D rcolPs, out Definitions.PosGroup3D rcolPe)
		{
			bool wblnResult_S;
			bool wblnResult_E;

			// wobjCnvPoint first carries the point returned by the end-cut check and is used to
			// build the cut planes. Later it is reused as scratch output for every
			// CrossPlaneToLine call, so both cut planes must be built before the correction loop
			// overwrites it.
			Geometry.zDL_3DPoint wobjCnvPoint = CheckStraightEndCut(ref vobjMatCoord, out wblnResult_S, out wblnResult_E);

			//補正用の部材フレーム線
			//線の長さがある程度あれば、何線でも問題ない
			Geometry.zDL_3DLine wobjFrameLU = new Geometry.zDL_3DLine(ref vobjMatCoord.FrameLU);
			// These are copies, so the corrected ends are written to them while vobjMatCoord's own
			// frame lines still hold the member-frame corners. The later correction planes are
			// built from those corners.
			Geometry.zDL_3DLine wobjFrameRU = new Geometry.zDL_3DLine(ref vobjMatCoord.FrameRU);
			Geometry.zDL_3DLine wobjFrameLD = new Geometry.zDL_3DLine(ref vobjMatCoord.FrameLD);
			Geometry.zDL_3DLine wobjFrameRD = new Geometry.zDL_3DLine(ref vobjMatCoord.FrameRD);

			//始端補正
			if (wblnResult_S == true)
			{
				Geometry.zDLPlane3D objPlane3D1 = new Geometry.zDLPlane3D();
				// The start cut plane is defined from the returned point and the centre line's
				// start point. Each frame line's start is then passed with the matching copy's
				// start so the plane can set the corrected corner.
				objPlane3D1.CalcPlaneVector(ref wobjCnvPoint, ref vobjMatCoord.Center.Ps);

				objPlane3D1.CrossPoint(ref vobjMatCoord.FrameLU.Ps, ref wobjFrameLU.Ps);
				objPlane3D1.CrossPoint(ref vobjMatCoord.FrameRU.Ps, ref wobjFrameRU.Ps);
				objPlane3D1.CrossPoint(ref vobjMatCoord.FrameLD.Ps, ref wobjFrameLD.Ps);
				objPlane3D1.CrossPoint(ref vobjMatCoord.FrameRD.Ps, ref wobjFrameRD.Ps);
			}

			//終端補正
			if (wblnResult_E == true)
			{
				Geometry.zDLPlane3D objPlane3D2 = new Geometry.zDLPlane3D();
				// The end cut plane uses the same returned point, this time with the centre line's
				// end point.
				objPlane3D2.CalcPlaneVector(ref wobjCnvPoint, ref vobjMatCoord.Center.Pe);

				objPlane3D2.CrossPoint(ref vobjMatCoord.FrameLU.Pe, ref wobjFrameLU.Pe);
				objPlane3D2.CrossPoint(ref vobjMatCoord.FrameRU.Pe, ref wobjFrameRU.Pe);
				objPlane3D2.CrossPoint(ref vobjMatCoord.FrameLD.Pe, ref wobjFrameLD.Pe);
				objPlane3D2.CrossPoint(ref vobjMatCoord.FrameRD.Pe, ref wobjFrameRD.Pe);
			}

			//材料情報作成
			DataInfo wobjDataInfoReturn = null;
			// A DataInfo object is only created when side data is wanted. With vbytR_Nudt at 0,
			// BuildMaterialGroups receives null.
			if (vbytR_Nudt != 0)
			{
				wobjDataInfoReturn = new DataInfo();
			}

			List<Definitions.PosGroup3D> wcolPs;
			List<Definitions.PosGroup3D> wcolPe;
			BuildMaterialGroups(ref wobjFrameLU, ref wobjFrameRU, ref wobjFrameLD, ref wobjFrameRD,
										 ref vobjMaterial_B, MaterialSet.Web_V1 | MaterialSet.WelBead | MaterialSet.ReinForce,
										 0, vdblAngle, 1, wobjDataInfoReturn,
										 vintPartsNo, MaterialKind.NONE, 0, out wcolPs, out wcolPe);

			// Only the first group on each side is used. An empty result on either side gives two
			// empty groups, which skips every later step.
			if (wcolPs.Count == 0 || wcolPe.Count == 0)
			{
				rcolPs = new Definitions.PosGroup3D();
				rcolPe = new Definitions.PosGroup3D();
			}
			else
			{

				//各データに対して片流れと両流れの情報を付加する
				if (vbytR_Nudt != 0)
				{
					// Pass 0 handles the start group with the LF weld and bevel data. Pass 1
					// handles the end group with the RG data.
					for (int wintIndex = 0; wintIndex < 2; wintIndex++)
					{
						Definitions.PosGroup3D wobjPs;
						MaterialConWeld wobjWeldInfo;
						System.Collections.Generic.Dictionary<byte, double> wcolBevel;

						if (wintIndex == 0)
						{
							wobjPs = wcolPs[0];
							wobjWeldInfo = vobjMatCoord.LF_WeldInfo;
							wcolBevel = vobjMatCoord.LF_xBevelSta1;
						}
						else
						{
							wobjPs = wcolPe[0];
							wobjWeldInfo = vobjMatCoord.RG_WeldInfo;
							wcolBevel = vobjMatCoord.RG_xBevelSta1;
						}
						// A multi-part outline keeps side data only on line items; side data on
						// every other item type is cleared. A single-part outline keeps its item's
						// side data whatever its type, gets the weld values, and is never given a
						// bevel value.
						if (wobjPs.PartData.Count != 1)
						{
							for (int wintLoop = 0; wintLoop < wobjPs.PartData.Count; wintLoop++)
							{
								Definitions.PosInfo3D wobjPosInfo = wobjPs.PartData[wintLoop];

								if (wobjPosInfo.SideInfo != null)
								{
									if (wobjPosInfo.DataType != SteelFrame.DrawingDocument.DocumentEnums.DataType.Line)
									{
										wobjPosInfo.SideInfo = null;
									}
									else
									{
										if (wobjWeldInfo != null)
										{
											// The flange weld values (FLG_*) are copied onto each
											// edge.
											wobjPosInfo.SideInfo.WeldBuiIndex = wobjWeldInfo.FLG_WeldBuiIndex;
											wobjPosInfo.SideInfo.WeldMethodID = wobjWeldInfo.FLG_WeldMethodID;
											wobjPosInfo.SideInfo.WeldBui = wobjWeldInfo.FLG_WeldBui;
											// 面記号付き開先の確認
											if (wcolBevel.Count != 0)
											{
												// ExtraInfo is cast to Figure2D_SideExMaterial, so
												// any line that carries SideInfo is expected to hold
												// that type here. Its FaceNo is the key into the
												// bevel dictionary.
												Figure2D_SideExMaterial wobjExtraInfo = (Figure2D_SideExMaterial)(wobjPosInfo.SideInfo.ExtraInfo);
												double wdblBevel;
												// Faces with no entry in the dictionary keep
												// whatever xBevelSta1 they already had.
												if (wcolBevel.TryGetValue(wobjExtraInfo.FaceNo, out wdblBevel) == true)
												{
													wobjPosInfo.SideInfo.xBevelSta1 = wdblBevel;
												}
											}
										}
									}
								}
							}
						}
						else
						{
							Definitions.PosInfo3D wobjPosInfo = wobjPs.PartData[0];
							if (wobjPosInfo.SideInfo != null)
							{
								if (wobjWeldInfo != null)
								{
									wobjPosInfo.SideInfo.WeldBuiIndex = wobjWeldInfo.FLG_WeldBuiIndex;
									wobjPosInfo.SideInfo.WeldMethodID = wobjWeldInfo.FLG_WeldMethodID;
									wobjPosInfo.SideInfo.WeldBui = wobjWeldInfo.FLG_WeldBui;
								}
							}
						}
					}
				}
				rcolPs = wcolPs[0];
				rcolPe = wcolPe[0];

				//補正
				if (wblnResult_S == true || wblnResult_E == true)
				{
					Geometry.zDLPlane3D wobjPlane_S = new Geometry.zDLPlane3D();
					// These planes pass through three original frame corners at each end (LU, LD,
					// RU). Outline lines are extended or trimmed onto them so that the drawn ends
					// meet the member corners.
					wobjPlane_S.CalcPlane(ref vobjMatCoord.FrameLU.Ps, ref vobjMatCoord.FrameLD.Ps, ref vobjMatCoord.FrameRU.Ps);

					Geometry.zDLPlane3D wobjPlane_E = new Geometry.zDLPlane3D();
					wobjPlane_E.CalcPlane(ref vobjMatCoord.FrameLU.Pe, ref vobjMatCoord.FrameLD.Pe, ref vobjMatCoord.FrameRU.Pe);

					// The loop indexes the end group with the start group's index. Both groups
					// must therefore hold the same number of items, in matching order.
					for (int wintLoop = 0; wintLoop < rcolPs.PartData.Count; wintLoop++)
					{
						if (wblnResult_S == true)
						{
							SteelFrame.DrawingDocument.DocumentEnums.DataType wenmDataType = rcolPs.PartData[wintLoop].DataType;
							switch (wenmDataType)
							{
								case SteelFrame.DrawingDocument.DocumentEnums.DataType.Line:
									{
										Geometry.zDL_3DLine wobjLine = (Geometry.zDL_3DLine)(rcolPs.PartData[wintLoop].Data);
										Geometry.zDL_3DLine wobjLine2 = (Geometry.zDL_3DLine)(rcolPe.PartData[wintLoop].Data);

										// The start-side line's start point and the matching
										// end-side line's start point define a 3D line. It is
										// intersected with the start plane at a tolerance of
										// 0.001, and the result replaces the start-side point. The
										// same is done for the end points on the next line.
										wobjPlane_S.CrossPlaneToLine(ref wobjLine.Ps, ref wobjLine2.Ps, ref wobjCnvPoint, 0.001);
										wobjLine.Ps = wobjCnvPoint;
										wobjPlane_S.CrossPlaneToLine(ref wobjLine.Pe, ref wobjLine2.Pe, ref wobjCnvPoint, 0.001);
										wobjLine.Pe = wobjCnvPoint;
									}
									break;
								case SteelFrame.DrawingDocument.DocumentEnums.DataType.Arc:
									Geometry.Arc3D wobjS_Arc = (Geometry.Arc3D)(rcolPs.PartData[wintLoop].Data);

									SteelFrame.Document3D.typ3D.EllipseArc3D wobjS_EllipseArc;
									// A start-side arc is converted using the four frame start
									// corners. On success the item becomes an Ellipse. On failure
									// the arc stays as it is.
									bool wblnResult = TryConvertArcToEllipse(ref vobjMatCoord.FrameLU.Ps, ref vobjMatCoord.FrameRU.Ps,
													  ref vobjMatCoord.FrameLD.Ps, ref vobjMatCoord.FrameRD.Ps,
													  ref wobjS_Arc, out wobjS_EllipseArc);
									if (wblnResult == true)
									{
										rcolPs.PartData[wintLoop].DataType = SteelFrame.DrawingDocument.DocumentEnums.DataType.Ellipse;
										rcolPs.PartData[wintLoop].Data = wobjS_EllipseArc;
									}
									break;
								default:
									break;
							}
						}
						if (wblnResult_E == true)
						{
							// This branch switches on the end group's item type, but its Line case
							// reads the start-side line, which the start correction above may
							// already have moved. Both points stay on the same 3D line, so the
							// intersection with the end plane is unaffected.
							switch (rcolPe.PartData[wintLoop].DataType)
							{
								case SteelFrame.DrawingDocument.DocumentEnums.DataType.Line:
									{
										Geometry.zDL_3DLine wobjLine = (Geometry.zDL_3DLine)(rcolPs.PartData[wintLoop].Data);
										Geometry.zDL_3DLine wobjLine2 = (Geometry.zDL_3DLine)(rcolPe.PartData[wintLoop].Data);

										wobjPlane_E.CrossPlaneToLine(ref wobjLine.Ps, ref wobjLine2.Ps, ref wobjCnvPoint, 0.001);
										// Only the end-side line is changed here: its points are
										// moved onto the end plane.
										wobjLine2.Ps = wobjCnvPoint;
										wobjPlane_E.CrossPlaneToLine(ref wobjLine.Pe, ref wobjLine2.Pe, ref wobjCnvPoint, 0.001);
										wobjLine2.Pe = wobjCnvPoint;
									}
									break;
								case SteelFrame.DrawingDocument.DocumentEnums.DataType.Arc:
									Geometry.Arc3D wobjE_Arc = (Geometry.Arc3D)(rcolPe.PartData[wintLoop].Data);

									SteelFrame.Document3D.typ3D.EllipseArc3D wobjE_EllipseArc;
									bool wblnResult = TryConvertArcToEllipse(ref vobjMatCoord.FrameLU.Pe, ref vobjMatCoord.FrameRU.Pe,
													  ref vobjMatCoord.FrameLD.Pe, ref vobjMatCoord.FrameRD.Pe,
													  ref wobjE_Arc, out wobjE_EllipseArc);
									if (wblnResult == true)
									{
										rcolPe.PartData[wintLoop].DataType = SteelFrame.DrawingDocument.DocumentEnums.DataType.Ellipse;
										rcolPe.PartData[wintLoop].Data = wobjE_EllipseArc;
									}
									break;
								default:
									break;
							}
						}
					}
				}

				//角部に半径0の弧を挿入する
				if (vobjMaterial_B.Shape == SteelFrame.BarModel.BarEnums.Shape.Box
					|| vobjMaterial_B.Shape == SteelFrame.BarModel.BarEnums.Shape.Box_BCR
					|| vobjMaterial_B.Shape == SteelFrame.BarModel.BarEnums.Shape.Box_BCP
					|| vobjMaterial_B.Shape == SteelFrame.BarModel.BarEnums.Shape.Box_STKR)
				{
					// For box shapes, each group that does not already hold 8 items is rebuilt. A
					// zero-radius arc sitting at a line's start point is inserted before each
					// line. For example, 4 edges become 8 items: arc, line, arc, line, and so on.
					// Every item is cast to a line here, so the group must hold only lines at this
					// point.
					for (int wintIndex = 0; wintIndex < 2; wintIndex++)
					{
						Definitions.PosGroup3D wobjGroup;
						if (wintIndex == 0)
						{
							wobjGroup = rcolPs;
						}
						else
						{
							wobjGroup = rcolPe;
						}
						// A count of exactly 8 is taken as already holding the corner arcs, which
						// keeps the insertion from being repeated.
						if (wobjGroup.PartData.Count != 8)
						{
							Definitions.PosGroup3D wobjNewGroup = new Definitions.PosGroup3D();
							for (int wintLoop = 0; wintLoop < wobjGroup.PartData.Count; wintLoop++)
							{
								Geometry.zDL_3DLine wobjLine = (Geometry.zDL_3DLine)(wobjGroup.PartData[wintLoop].Data);
								Geometry.Arc3D wobjArc = new Geometry.Arc3D();
								wobjArc.Pc = wobjLine.Ps;
								wobjArc.Ps = wobjLine.Ps;
								wobjArc.Pe = wobjLine.Ps;
								Definitions.PosInfo3D wobjItem = new Definitions.PosInfo3D();
								wobjItem.DataType = SteelFrame.DrawingDocument.DocumentEnums.DataType.Arc;
								wobjItem.Data = wobjArc;
								wobjNewGroup.PartData.Add(wobjItem);
								wobjNewGroup.PartData.Add(wobjGroup.PartData[wintLoop]);
							}
							// The group object itself is kept and its list contents are replaced,
							// so rcolPs and rcolPe see the new items.
							wobjGroup.PartData.Clear();
							wobjGroup.PartData.AddRange(wobjNewGroup.PartData);
						}
					}
				}
			}
		}

		#endregion

		#region フランジ材

		/// <summary>
		/// PL材の外面図情報を作成します。
		/// </summary>
		/// <param name="vobjBParts">部材情報</param>
		/// <param name="vobjMaterial_B">生成しようとする材料の情報</param>
		/// <param name="vdblAngle">始終点補正用角度</param>
		/// <param name="rcolPs">P1面の開始側の図形情報</param>
		/// <param name="rcolPe">P1面の終了側の図形情報</param>
		private static void BuildStraightPartGroups(zLNSFDLiner.Types.MaterialParts vobjBParts, ref Material vobjMaterial_B, double vdblAngle, byte vbytR_Nudt, DataInfo vobjDataInfo, int vintPartsNo, MaterialKind venmMaterialKind, byte vbytRate, out List<Definitions.PosGroup3D> rcolPs, out List<Definitions.PosGroup3D> rcolPe)
		{

			//材料情報作成
			MaterialCoord wobjMatCoord = (MaterialCoord)vobjBParts.Coord;

			// Follows the same end-cut flow as BuildStraightEndDetail. The differences are that
			// the set, rise, flag, DataInfo, kind and rate come from the caller and the parts, and
			// that every returned group is corrected, not just the first.
			bool wblnResult_S;
			bool wblnResult_E;

			// As above, wobjCnvPoint holds the check result until the planes are built, and then
			// serves as scratch output during the correction.
			Geometry.zDL_3DPoint wobjCnvPoint = CheckStraightEndCut(ref wobjMatCoord, out wblnResult_S, out wblnResult_E);

			//補正用の部材フレーム線
			//線の長さがある程度あれば、何線でも問題ない
			Geometry.zDL_3DLine wobjFrameLU = new Geometry.zDL_3DLine(ref wobjMatCoord.FrameLU);
			Geometry.zDL_3DLine wobjFrameRU = new Geometry.zDL_3DLine(ref wobjMatCoord.FrameRU);
			Geometry.zDL_3DLine wobjFrameLD = new Geometry.zDL_3DLine(ref wobjMatCoord.FrameLD);
			Geometry.zDL_3DLine wobjFrameRD = new Geometry.zDL_3DLine(ref wobjMatCoord.FrameRD);

			Geometry.zDLPlane3D objPlane3D1;
			Geometry.zDLPlane3D objPlane3D2;

			//始端補正
			if (wblnResult_S == true)
			{
				objPlane3D1 = new Geometry.zDLPlane3D();
				objPlane3D1.CalcPlaneVector(ref wobjCnvPoint, ref wobjMatCoord.Center.Ps);

				objPlane3D1.CrossPoint(ref wobjMatCoord.FrameLU.Ps, ref wobjFrameLU.Ps);
				objPlane3D1.CrossPoint(ref wobjMatCoord.FrameRU.Ps, ref wobjFrameRU.Ps);
				objPlane3D1.CrossPoint(ref wobjMatCoord.FrameLD.Ps, ref wobjFrameLD.Ps);
				objPlane3D1.CrossPoint(ref wobjMatCoord.FrameRD.Ps, ref wobjFrameRD.Ps);
			}

			//終端補正
			if (wblnResult_E == true)
			{
				objPlane3D2 = new Geometry.zDLPlane3D();
				objPlane3D2.CalcPlaneVector(ref wobjCnvPoint, ref wobjMatCoord.Center.Pe);

				objPlane3D2.CrossPoint(ref wobjMatCoord.FrameLU.Pe, ref wobjFrameLU.Pe);
				objPlane3D2.CrossPoint(ref wobjMatCoord.FrameRU.Pe, ref wobjFrameRU.Pe);
				objPlane3D2.CrossPoint(ref wobjMatCoord.FrameLD.Pe, ref wobjFrameLD.Pe);
				objPlane3D2.CrossPoint(ref wobjMatCoord.FrameRD.Pe, ref wobjFrameRD.Pe);
			}

			// The corrected copies of the frame lines go into BuildMaterialGroups. Its output
			// lists are returned directly, with no empty-list check.
			BuildMaterialGroups(ref wobjFrameLU, ref wobjFrameRU, ref wobjFrameLD, ref wobjFrameRD,
										 ref vobjMaterial_B, vobjBParts.Set, vobjBParts.SB_Rise,
										 vdblAngle, vbytR_Nudt, vobjDataInfo,
										 vintPartsNo, venmMaterialKind, vbytRate, out rcolPs, out rcolPe);

			if (wblnResult_S == true || wblnResult_E == true)
			{
				Geometry.zDLPlane3D wobjPlane_S = new Geometry.zDLPlane3D();
				wobjPlane_S.CalcPlane(ref wobjMatCoord.FrameLU.Ps, ref wobjMatCoord.FrameLD.Ps, ref wobjMatCoord.FrameRU.Ps);

				Geometry.zDLPlane3D wobjPlane_E = new Geometry.zDLPlane3D();
				wobjPlane_E.CalcPlane(ref wobjMatCoord.FrameLU.Pe, ref wobjMatCoord.FrameLD.Pe, ref wobjMatCoord.FrameRU.Pe);


				// rcolPe must hold at least as many groups as rcolPs, with the same item layout,
				// because both are read with the same indices.
				for (int wintIndex = 0; wintIndex < rcolPs.Count; wintIndex++)
				{


					for (int wintLoop = 0; wintLoop < rcolPs[wintIndex].PartData.Count; wintLoop++)
					{
						if (wblnResult_S == true)
						{
							SteelFrame.DrawingDocument.DocumentEnums.DataType wenmDataType = rcolPs[wintIndex].PartData[wintLoop].DataType;
							switch (wenmDataType)
							{
								case SteelFrame.DrawingDocument.DocumentEnums.DataType.Line:
									{
										Geometry.zDL_3DLine wobjLine = (Geometry.zDL_3DLine)(rcolPs[wintIndex].PartData[wintLoop].Data);
										Geometry.zDL_3DLine wobjLine2 = (Geometry.zDL_3DLine)(rcolPe[wintIndex].PartData[wintLoop].Data);

										// The 3D line joining matching start-side and end-side
										// points is cut with the start plane at 0.001 tolerance.
										// The start-side line receives the result.
										wobjPlane_S.CrossPlaneToLine(ref wobjLine.Ps, ref wobjLine2.Ps, ref wobjCnvPoint, 0.001);
										wobjLine.Ps = wobjCnvPoint;
										wobjPlane_S.CrossPlaneToLine(ref wobjLine.Pe, ref wobjLine2.Pe, ref wobjCnvPoint, 0.001);
										wobjLine.Pe = wobjCnvPoint;
									}
									break;
								case SteelFrame.DrawingDocument.DocumentEnums.DataType.Arc:
									Geometry.Arc3D wobjS_Arc = (Geometry.Arc3D)(rcolPs[wintIndex].PartData[wintLoop].Data);

									SteelFrame.Document3D.typ3D.EllipseArc3D wobjS_EllipseArc;
									// Conversion uses the four original frame start corners. If it
									// fails, the item stays an Arc.
									bool wblnResult = TryConvertArcToEllipse(ref wobjMatCoord.FrameLU.Ps, ref wobjMatCoord.FrameRU.Ps,
													  ref wobjMatCoord.FrameLD.Ps, ref wobjMatCoord.FrameRD.Ps,
													  ref wobjS_Arc, out wobjS_EllipseArc);
									if (wblnResult == true)
									{
										rcolPs[wintIndex].PartData[wintLoop].DataType = SteelFrame.DrawingDocument.DocumentEnums.DataType.Ellipse;
										rcolPs[wintIndex].PartData[wintLoop].Data = wobjS_EllipseArc;
									}
									break;
								default:
									break;
							}
						}
						if (wblnResult_E == true)
						{
							switch (rcolPe[wintIndex].PartData[wintLoop].DataType)
							{
								case SteelFrame.DrawingDocument.DocumentEnums.DataType.Line:
									{
										Geometry.zDL_3DLine wobjLine = (Geometry.zDL_3DLine)(rcolPs[wintIndex].PartData[wintLoop].Data);
										Geometry.zDL_3DLine wobjLine2 = (Geometry.zDL_3DLine)(rcolPe[wintIndex].PartData[wintLoop].Data);

										// The end-side line receives the intersections with the
										// end plane.
										wobjPlane_E.CrossPlaneToLine(ref wobjLine.Ps, ref wobjLine2.Ps, ref wobjCnvPoint, 0.001);
										wobjLine2.Ps = wobjCnvPoint;
										wobjPlane_E.CrossPlaneToLine(ref wobjLine.Pe, ref wobjLine2.Pe, ref wobjCnvPoint, 0.001);
										wobjLine2.Pe = wobjCnvPoint;
									}
									break;
								case SteelFrame.DrawingDocument.DocumentEnums.DataType.Arc:
									Geometry.Arc3D wobjE_Arc = (Geometry.Arc3D)(rcolPe[wintIndex].PartData[wintLoop].Data);

									SteelFrame.Document3D.typ3D.EllipseArc3D wobjE_EllipseArc;
									bool wblnResult = TryConvertArcToEllipse(ref wobjMatCoord.FrameLU.Pe, ref wobjMatCoord.FrameRU.Pe,
													  ref wobjMatCoord.FrameLD.Pe, ref wobjMatCoord.FrameRD.Pe,
													  ref wobjE_Arc, out wobjE_EllipseArc);
									if (wblnResult == true)
									{
										rcolPe[wintIndex].PartData[wintLoop].DataType = SteelFrame.DrawingDocument.DocumentEnums.DataType.Ellipse;
										rcolPe[wintIndex].PartData[wintLoop].Data = wobjE_EllipseArc;
									}
									break;
								default:
									break;
							}
						}
					}

				}
			}
		}

		#endregion

		#region 丸材

		/// <summary>
		/// Resamples round outlines into straight segments so that each round section has a given
		/// angle step. A step of 0 returns at once, leaving both arrays unchanged and avoiding a
		/// division by zero.
		/// </summary>
		private static void SplitGroupsByAngle(ref Material vobjMaterial_B, double vdblStair, ref Definitions.PosGroup3D[] rcolFront, ref Definitions.PosGroup3D[] rcolBack)
		{
			if (vdblStair == 0) return;

			//フランジ丸材は断面あたりの線数を増やす
			double wdblOffset;
			// For Pipe2 the angle budget is 360; for every other shape it is 90. The segment count
			// is this budget divided by the step.
			if (vobjMaterial_B.Shape == SteelFrame.BarModel.BarEnums.Shape.Pipe2)
			{
				//鋼管
				wdblOffset = 360;
			}
			else
			{
				//丸棒など
				wdblOffset = 90;
			}

			// The count is rounded up. For example, Pipe2 with a step of 30 gives 360 / 30 = 12
			// with no remainder, so 12. Another shape with a step of 25 gives 90 / 25 = 3.6,
			// truncated to 3, and the remainder 15 adds 1 for a total of 4.
			int wintMaxLoop = (int)(wdblOffset / vdblStair);
			if ((wdblOffset % vdblStair) != 0) wintMaxLoop += 1;

			//外周
			ResampleGroupPairs(wintMaxLoop, ref rcolFront);
			//内周
			ResampleGroupPairs(wintMaxLoop, ref rcolBack);
		}

		/// <summary>
		/// G用　SideInfo付き部材情報
		/// </summary>
		/// <param name="vobjDataInfo">介在物情報</param>
		/// <param name="vobjMaterialParts">材料定義情報</param>
		/// <param name="vobjMaterial_B">材料</param>
		/// <param name="vintPartsNo">部材番号</param>
		/// <param name="venmMaterialKind">部材種別</param>
		/// <param name="vdblAngle">始終点補正用角度</param>
		/// <param name="rcolPs">始端側の図形情報</param>
		/// <param name="rcolPe">終端側の図形情報</param>
		public static void MakeMatDetail3D_Straight_G_SideInfo(ref DataInfo vobjDataInfo, zLNSFDLiner.Types.MaterialParts vobjMaterialParts,
															   ref Material vobjMaterial_B, int vintPartsNo, MaterialKind venmMaterialKind,
															   double vdblAngle, out List<Definitions.PosGroup3D> rcolPs, out List<Definitions.PosGroup3D> rcolPe)
		{
			// ClearMaterialR acts on a new Material built from the caller's, not on the caller's
			// own argument. The build then runs with a flag of 1 and a rate of 0.
			Material wobjMaterial = new Material(ref vobjMaterial_B);
			ClearMaterialR(ref wobjMaterial);
			//面記号付け替え用のフラグをONにしてコール
			BuildStraightPartGroups(vobjMaterialParts, ref wobjMaterial, vdblAngle, 1, vobjDataInfo, vintPartsNo, venmMaterialKind, 0, out rcolPs, out rcolPe);
		}

		/// <summary>
		/// Each array must hold at least two groups. Index 0 and index 1 are walked in parallel by
		/// item index, so group 1 needs at least as many items as group 0.
		/// </summary>
		private static void ResampleGroupPairs(int vintMaxLoop, ref Definitions.PosGroup3D[] rcolBuf)
		{
			List<Definitions.PosInfo3D> wcolData = new List<Definitions.PosInfo3D>();
			List<Definitions.PosInfo3D> wcolData2 = new List<Definitions.PosInfo3D>();
			for (int wintLoop = 0; wintLoop < rcolBuf[0].PartData.Count; wintLoop++)
			{
				Definitions.PosInfo3D wobjPs = rcolBuf[0].PartData[wintLoop];
				Definitions.PosInfo3D wobjPe = rcolBuf[1].PartData[wintLoop];
				// The item type in group 0 decides how both items at that index are handled. Lines
				// are kept unchanged. Arcs and ellipses are split into vintMaxLoop-based segments.
				// Any other type is dropped from both lists.
				if (wobjPs.DataType == SteelFrame.DrawingDocument.DocumentEnums.DataType.Line)
				{
					wcolData.Add(wobjPs);
					wcolData2.Add(wobjPe);
				}
				else if (wobjPs.DataType == SteelFrame.DrawingDocument.DocumentEnums.DataType.Arc || wobjPs.DataType == SteelFrame.DrawingDocument.DocumentEnums.DataType.Ellipse)
				{
					SubdivideArcOrEllipse(wobjPs, vintMaxLoop, ref wcolData);
					SubdivideArcOrEllipse(wobjPe, vintMaxLoop, ref wcolData2);
				}
			}
			// The lists are replaced, not edited in place, so the groups end up holding only
			// lines.
			rcolBuf[0].PartData = wcolData;
			rcolBuf[1].PartData = wcolData2;
		}

		/// <summary>
		/// Turns one arc or ellipse item into consecutive line items appended to rcolData. The
		/// shape is rotated into a local XY plane, divided in 2D, and mapped back to 3D.
		/// </summary>
		private static void SubdivideArcOrEllipse(Definitions.PosInfo3D vobjData, int vintMaxLoop, ref List<Definitions.PosInfo3D> rcolData)
		{
			//円描画用データ
			Geometry.zDL_3DLine wobjLine;

			//円用
			Geometry.Arc3D wobjArc = null;
			//扁平円用
			SteelFrame.Document3D.typ3D.EllipseArc3D wobjEllipse_3DArc = null;

			// The arc is copied before it is transformed, so the item's own data is not moved into
			// local coordinates.
			if (vobjData.DataType == SteelFrame.DrawingDocument.DocumentEnums.DataType.Arc)
			{
				//円を構成する直線計算用直線
				wobjArc = new Geometry.Arc3D((Geometry.Arc3D)vobjData.Data);

				//半径が０の弧は直線
				if (wobjArc.R == 0)
				{
					// A zero-radius arc, such as the corner markers inserted for box shapes, is
					// emitted as one line from its start to its end, with no transform.
					wobjLine = new Geometry.zDL_3DLine(ref wobjArc.Ps, ref wobjArc.Pe);
					Definitions.PosInfo3D wobjItem1 = new Definitions.PosInfo3D();
					wobjItem1.DataType = SteelFrame.DrawingDocument.DocumentEnums.DataType.Line;
					wobjItem1.Data = wobjLine;
					rcolData.Add(wobjItem1);
					return;
				}
				wobjLine = new Geometry.zDL_3DLine();
				wobjLine.Ps = wobjArc.Pc;
				// The axis line runs from the centre along the arc's Vector, scaled by 100. Only
				// its direction feeds the rotation angles below, so the length of 100 has no
				// effect on the result.
				wobjLine.Pe.X = wobjLine.Ps.X + (wobjArc.Vector.X * 100.0);
				wobjLine.Pe.Y = wobjLine.Ps.Y + (wobjArc.Vector.Y * 100.0);
				wobjLine.Pe.Z = wobjLine.Ps.Z + (wobjArc.Vector.Z * 100.0);
			}
			else
			{
				//扁平円
				wobjEllipse_3DArc = new SteelFrame.Document3D.typ3D.EllipseArc3D((SteelFrame.Document3D.typ3D.EllipseArc3D)(vobjData.Data));

				//円を構成する直線計算用直線
				wobjLine = new Geometry.zDL_3DLine();
				wobjLine.Ps = wobjEllipse_3DArc.Pc;
				wobjLine.Pe.X = wobjLine.Ps.X + (wobjEllipse_3DArc.Vector.X * 100.0);
				wobjLine.Pe.Y = wobjLine.Ps.Y + (wobjEllipse_3DArc.Vector.Y * 100.0);
				wobjLine.Pe.Z = wobjLine.Ps.Z + (wobjEllipse_3DArc.Vector.Z * 100.0);
			}

			//３Ｄ直線をXZ変換を利用し、２Ｄ直線に回転させて
			//Circを加工し、再度３Ｄに戻す
			Geometry.zDLAffine3D wobjAffine3D = new Geometry.zDLAffine3D();
			// The centre is moved to the origin first, so the rotations turn the shape about its
			// own centre.
			wobjAffine3D.Move_Minus(ref wobjLine.Ps);
			double wdblAngle;

			Geometry.zDL_Line wobjLine2D = new Geometry.zDL_Line();
			Geometry.Geometry3D.Conv.Point3DTo2D(ref wobjLine.Ps, Geometry.Geometry3D.enm.ConvPlane.XZ, ref wobjLine2D.Ps);
			Geometry.Geometry3D.Conv.Point3DTo2D(ref wobjLine.Pe, Geometry.Geometry3D.enm.ConvPlane.XZ, ref wobjLine2D.Pe);
			// The first angle is taken from the axis projected to 2D with the XZ conversion. The
			// affine is then rotated about Z by its negative.
			wdblAngle = Geometry.zDLCAD.Angle.Line(ref wobjLine2D.Ps, ref wobjLine2D.Pe);
			wobjAffine3D.RotateZ(-wdblAngle);

			//YZ平面に対して、回転を行り、ローカル座標に戻す
			wdblAngle = Geometry.Geometry3D.Angle.PlaneXY_Z(ref wobjLine.Ps, ref wobjLine.Pe);
			// The second rotation uses the axis angle measured from the XY plane, turning about Y
			// by -(90 - angle). After both rotations only X and Y are read, so the shape is
			// treated as lying in the local XY plane.
			wobjAffine3D.RotateY(-(90 - wdblAngle));

			//分割点配列
			List<Geometry.zDL_Point> wcolPoints = new List<Geometry.zDL_Point>();

			if (wobjArc != null)  //普通の円
			{
				//回転ローカル平面変換
				wobjArc.Transform_Affine3D(ref wobjAffine3D);
				// After the transform, a start and end both equal to the origin are treated as a
				// full circle. It is divided starting from the point at angle 0 on the circle, at
				// (Pc.X + R, Pc.Y).
				if (wobjArc.Ps.Comp(Geometry.zDL_3DPoint.Zero) && wobjArc.Pe.Comp(Geometry.zDL_3DPoint.Zero))
				{
					Geometry.zDL_Circ wobjCirc = new Geometry.zDL_Circ();
					wobjCirc.Pc.X = wobjArc.Pc.X;
					wobjCirc.Pc.Y = wobjArc.Pc.Y;
					wobjCirc.R = wobjArc.R;
					//始点
					Geometry.zDL_Point wobjBasePoint = new Geometry.zDL_Point();
					wobjBasePoint.X = wobjCirc.Pc.X + wobjCirc.R;
					wobjBasePoint.Y = wobjCirc.Pc.Y;
					//円の分割
					Geometry.zDLCAD.Divide.Circ(ref wobjCirc.Pc, wobjCirc.R, vintMaxLoop, ref wobjBasePoint, ref wcolPoints);
				}
				else
				{
					//普通の円弧用
					Geometry.Arc2D wobjArc2D = new Geometry.Arc2D();
					wobjArc2D.Pc.X = wobjArc.Pc.X;
					wobjArc2D.Pc.Y = wobjArc.Pc.Y;
					wobjArc2D.R = wobjArc.R;
					wobjArc2D.Ps.X = wobjArc.Ps.X;
					wobjArc2D.Ps.Y = wobjArc.Ps.Y;
					wobjArc2D.Pe.X = wobjArc.Pe.X;
					wobjArc2D.Pe.Y = wobjArc.Pe.Y;
					wobjArc2D.Direction = wobjArc.Direction;
					// For a partial arc, the division runs between its local start and end points
					// in the arc's own direction.
					Geometry.zDLCAD.Divide.Arc(ref wobjArc2D.Pc, wobjArc2D.R, ref wobjArc2D.Ps, ref wobjArc2D.Pe, wobjArc2D.Direction, vintMaxLoop, ref wcolPoints);
				}
			}
			else  //扁平円
			{
				//回転ローカル平面変換
				wobjEllipse_3DArc.Transform_Affine3D(ref wobjAffine3D);
				// An ellipse whose local start point is the origin is divided as a full ellipse.
				if (wobjEllipse_3DArc.Ps.Comp(Geometry.zDL_3DPoint.Zero))
				{
					Geometry.zDL_Ellipse wobjEllipse = new Geometry.zDL_Ellipse();
					wobjEllipse.Pc.X = wobjEllipse_3DArc.Pc.X;
					wobjEllipse.Pc.Y = wobjEllipse_3DArc.Pc.Y;
					wobjEllipse.LPos.X = wobjEllipse_3DArc.LPos.X;
					wobjEllipse.LPos.Y = wobjEllipse_3DArc.LPos.Y;
					wobjEllipse.SPos.X = wobjEllipse_3DArc.SPos.X;
					wobjEllipse.SPos.Y = wobjEllipse_3DArc.SPos.Y;
					// A line running in +X from the centre is crossed with the ellipse. With two
					// crossings, the one with the larger X becomes the division start. Otherwise
					// the long-axis point LPos stays as the start.
					Geometry.zDL_Line wobjLine2 = new Geometry.zDL_Line();
					wobjLine2.Ps = wobjEllipse.Pc;
					wobjLine2.Pe.X = wobjLine2.Ps.X + 100;
					wobjLine2.Pe.Y = wobjLine2.Ps.Y;
					//分割始点
					Geometry.zDL_Point wobjBasePoint = wobjEllipse.LPos;
					//円と直線の交点
					List<Geometry.zDL_Point> wcolMN = null;
					Geometry.zDLCAD.Cross.LineToEllipse(ref wobjLine2, ref wobjEllipse, ref wcolMN);
					if (wcolMN.Count == 2)
					{
						if (wcolMN[0].X < wcolMN[1].X)
						{
							wobjBasePoint = wcolMN[1];
						}
						else
						{
							wobjBasePoint = wcolMN[0];
						}
					}
					Geometry.zDLCAD.Divide.Ellipse(ref wobjEllipse.Pc, ref wobjEllipse.LPos, ref wobjEllipse.SPos, vintMaxLoop, ref wobjBasePoint, ref wcolPoints);
				}
				else
				{
					//弧が存在しない場合は中心点のみ
					if (wobjEllipse_3DArc.Ps.Comp(ref wobjEllipse_3DArc.Pe) == true)
					{
						Geometry.zDL_Point wwobjPoint;
						wwobjPoint.X = wobjEllipse_3DArc.Pc.X;
						wwobjPoint.Y = wobjEllipse_3DArc.Pc.Y;
						wcolPoints.Add(wwobjPoint);
						wcolPoints.Add(wwobjPoint);
					}
					else
					{
						Geometry.zDL_EllipseArc wobjEllipse2 = new Geometry.zDL_EllipseArc();
						wobjEllipse2.Pc.X = wobjEllipse_3DArc.Pc.X;
						wobjEllipse2.Pc.Y = wobjEllipse_3DArc.Pc.Y;
						wobjEllipse2.LPos.X = wobjEllipse_3DArc.LPos.X;
						wobjEllipse2.LPos.Y = wobjEllipse_3DArc.LPos.Y;
						wobjEllipse2.SPos.X = wobjEllipse_3DArc.SPos.X;
						wobjEllipse2.SPos.Y = wobjEllipse_3DArc.SPos.Y;
						wobjEllipse2.Ps.X = wobjEllipse_3DArc.Ps.X;
						wobjEllipse2.Ps.Y = wobjEllipse_3DArc.Ps.Y;
						wobjEllipse2.Pe.X = wobjEllipse_3DArc.Pe.X;
						wobjEllipse2.Pe.Y = wobjEllipse_3DArc.Pe.Y;
						wobjEllipse2.Direction = wobjEllipse_3DArc.Direction;
						// Any other ellipse arc is divided from its start to its end in its
						// direction.
						Geometry.zDLCAD.Divide.EllipseArc(ref wobjEllipse2.Pc, ref wobjEllipse2.LPos, ref wobjEllipse2.SPos, ref wobjEllipse2.Ps, ref wobjEllipse2.Pe, wobjEllipse2.Direction, vintMaxLoop, ref wcolPoints);
					}
				}
			}
			//ローカル座標系を戻す
			wobjAffine3D.CreateInverseMatrix();

			//分割して直線集合をポリラインに変換して保存
			for (int wintLoop = 0; wintLoop < wcolPoints.Count - 1; wintLoop++)
			{
				//線作成
				wobjLine = new Geometry.zDL_3DLine();
				// Each pair of neighbouring points forms one line, so N points give N - 1 lines
				// and fewer than two points add nothing. Z is left at its default before the
				// inverse transform maps each line back to 3D.
				wobjLine.Ps.X = wcolPoints[wintLoop].X;
				wobjLine.Ps.Y = wcolPoints[wintLoop].Y;
				wobjLine.Pe.X = wcolPoints[wintLoop + 1].X;
				wobjLine.Pe.Y = wcolPoints[wintLoop + 1].Y;
				//逆変換
				wobjLine.Transform_Affine3DInverse(ref wobjAffine3D);

				Definitions.PosInfo3D wobjItem1 = new Definitions.PosInfo3D();
				wobjItem1.DataType = SteelFrame.DrawingDocument.DocumentEnums.DataType.Line;
				wobjItem1.Data = wobjLine;
				rcolData.Add(wobjItem1);
			}
		}

		#endregion

		#endregion
		
		#region 部材形状2Dポリライン詳細データ設定

		/// <summary>
		/// 始端側と終端側の図形の中間となる断面情報を作成します。
		/// </summary>
		/// <param name="vobjMaterialParts">部材情報</param>
		/// <param name="vobjMaterial_B">材料</param>
		/// <param name="rcolSec">材料の断面情報</param>
		public static void MakeMatDetail3D_Straight_S(zLNSFDLiner.Types.MaterialParts vobjMaterialParts, ref Material vobjMaterial_B, out List<Definitions.PosGroup3D> rcolSec)
		{
			// Builds a section halfway along the member. Each start and end item pair is averaged
			// into one new item. The list is created first, so an early return still gives an
			// empty list and never null.
			rcolSec = new List<Definitions.PosGroup3D>();

			MaterialCoord wobjMatCoord = (MaterialCoord)vobjMaterialParts.Coord;

			bool wblnResult_S;
			bool wblnResult_E;

			// Unlike the other builders, this one cuts each whole frame line with the cut plane,
			// at 0.001 tolerance, and writes the result into the matching copy's start or end
			// point.
			Geometry.zDL_3DPoint wobjCnvPoint = CheckStraightEndCut(ref wobjMatCoord, out wblnResult_S, out wblnResult_E);

			//補正用の部材フレーム線
			//線の長さがある程度あれば、何線でも問題ない
			Geometry.zDL_3DLine wobjFrameLU = new Geometry.zDL_3DLine(ref wobjMatCoord.FrameLU);
			Geometry.zDL_3DLine wobjFrameRU = new Geometry.zDL_3DLine(ref wobjMatCoord.FrameRU);
			Geometry.zDL_3DLine wobjFrameLD = new Geometry.zDL_3DLine(ref wobjMatCoord.FrameLD);
			Geometry.zDL_3DLine wobjFrameRD = new Geometry.zDL_3DLine(ref wobjMatCoord.FrameRD);

			//始端補正
			if (wblnResult_S == true)
			{
				Geometry.zDLPlane3D wobjPlane3D = new Geometry.zDLPlane3D();
				wobjPlane3D.CalcPlaneVector(ref wobjCnvPoint, ref wobjMatCoord.Center.Ps);

				wobjPlane3D.CrossPlaneToLine(ref wobjMatCoord.FrameLU, ref wobjFrameLU.Ps, 0.001);
				wobjPlane3D.CrossPlaneToLine(ref wobjMatCoord.FrameRU, ref wobjFrameRU.Ps, 0.001);
				wobjPlane3D.CrossPlaneToLine(ref wobjMatCoord.FrameLD, ref wobjFrameLD.Ps, 0.001);
				wobjPlane3D.CrossPlaneToLine(ref wobjMatCoord.FrameRD, ref wobjFrameRD.Ps, 0.001);
			}

			//終端補正
			if (wblnResult_E == true)
			{
				Geometry.zDLPlane3D wobjPlane3D = new Geometry.zDLPlane3D();
				wobjPlane3D.CalcPlaneVector(ref wobjCnvPoint, ref wobjMatCoord.Center.Pe);

				wobjPlane3D.CrossPlaneToLine(ref wobjMatCoord.FrameLU, ref wobjFrameLU.Pe, 0.001);
				wobjPlane3D.CrossPlaneToLine(ref wobjMatCoord.FrameRU, ref wobjFrameRU.Pe, 0.001);
				wobjPlane3D.CrossPlaneToLine(ref wobjMatCoord.FrameLD, ref wobjFrameLD.Pe, 0.001);
				wobjPlane3D.CrossPlaneToLine(ref wobjMatCoord.FrameRD, ref wobjFrameRD.Pe, 0.001);
			}

			List<Definitions.PosGroup3D> wcolPs;
			List<Definitions.PosGroup3D> wcolPe;
			// This call uses a correction angle of 0, a flag of 1, no DataInfo, parts number 0,
			// kind NONE and rate 0, so no side data is produced.
			BuildMaterialGroups(ref wobjFrameLU, ref wobjFrameRU, ref wobjFrameLD, ref wobjFrameRD,
										 ref vobjMaterial_B, vobjMaterialParts.Set, vobjMaterialParts.SB_Rise,
										 0, 1, null,
										 0, MaterialKind.NONE, 0, out wcolPs, out wcolPe);

			// A mismatch in group counts returns the empty list, because the groups are paired by
			// index.
			if (wcolPs.Count != wcolPe.Count) return;

			for (int wintLoop = 0; wintLoop < wcolPs.Count; wintLoop++)
			{
				Definitions.PosGroup3D wobjPs1 = wcolPs[wintLoop];
				Definitions.PosGroup3D wobjPe1 = wcolPe[wintLoop];
				Definitions.PosGroup3D wobjPs = new Definitions.PosGroup3D();
				// The new group is added before it is filled. A pair whose items are all of other
				// types therefore still adds an empty group.
				rcolSec.Add(wobjPs);

				for (int wintLoop2 = 0; wintLoop2 < wobjPs1.PartData.Count; wintLoop2++)
				{
					Definitions.PosInfo3D wobjData1 = wobjPs1.PartData[wintLoop2];
					Definitions.PosInfo3D wobjData2 = wobjPe1.PartData[wintLoop2];

					switch (wobjData1.DataType)
					{
						case SteelFrame.DrawingDocument.DocumentEnums.DataType.Line:
							{
								Geometry.zDL_3DLine wobjLine = (Geometry.zDL_3DLine)(wobjData1.Data);
								Geometry.zDL_3DLine wobjLine2 = (Geometry.zDL_3DLine)(wobjData2.Data);
								Geometry.zDL_3DLine wobjLine3 = new Geometry.zDL_3DLine();
								// Each end of the section line is the midpoint of the matching
								// start and end points. For example, (0,0,0)-(10,0,0) and
								// (0,0,100)-(10,0,100) give (0,0,50)-(10,0,50).
								Geometry.Geometry3D.MidPos.Line(ref wobjLine.Ps, ref wobjLine2.Ps, ref wobjLine3.Ps);
								Geometry.Geometry3D.MidPos.Line(ref wobjLine.Pe, ref wobjLine2.Pe, ref wobjLine3.Pe);
								//中間線を追加
								Definitions.PosInfo3D wobjData3 = new Definitions.PosInfo3D();
								wobjData3.DataType = SteelFrame.DrawingDocument.DocumentEnums.DataType.Line;
								wobjData3.Data = wobjLine3;
								wobjPs.PartData.Add(wobjData3);
							}
							break;
						case SteelFrame.DrawingDocument.DocumentEnums.DataType.Arc:
							{
								Geometry.Arc3D wobjArc = (Geometry.Arc3D)(wobjData1.Data);
								Geometry.Arc3D wobjArc2 = (Geometry.Arc3D)(wobjData2.Data);
								Geometry.Arc3D wobjArc3 = new Geometry.Arc3D();
								// The centre is the midpoint of the two arc centres. The radius,
								// direction and vector are taken from the start-side arc alone.
								Geometry.Geometry3D.MidPos.Line(ref wobjArc.Pc, ref wobjArc2.Pc, ref wobjArc3.Pc);
								wobjArc3.R = wobjArc.R;
								// Start and end midpoints are only computed when the start-side
								// arc's start and end differ. Otherwise they keep the defaults of
								// the new Arc3D. Items other than Line and Arc, including
								// ellipses, are skipped.
								if (wobjArc.Ps.Comp(wobjArc.Pe) == false)
								{
									Geometry.Geometry3D.MidPos.Line(ref wobjArc.Ps, ref wobjArc2.Ps, ref wobjArc3.Ps);
									Geometry.Geometry3D.MidPos.Line(ref wobjArc.Pe, ref wobjArc2.Pe, ref wobjArc3.Pe);
								}
								wobjArc3.Direction = wobjArc.Direction;
								wobjArc3.Vector = wobjArc.Vector;
								//中間線を追加
								Definitions.PosInfo3D wobjData3 = new Definitions.PosInfo3D();
								wobjData3.DataType = SteelFrame.DrawingDocument.DocumentEnums.DataType.Arc;
								wobjData3.Data = wobjArc3;
								wobjPs.PartData.Add(wobjData3);
							}
							break;
					}
				}
			}
		}

		#endregion

		#region ウェブ設定

		/// <summary>
		/// 部材のフレーム線を作成します。
		/// </summary>
		/// <param name="vobjMaterialParts">部材情報</param>
		/// <param name="vobjSFDLiner">材料の取得元</param>
		public static void MakeMatWeb3D_Straight(zLNSFDLiner.Types.MaterialParts vobjMaterialParts, zLNSFDLiner vobjSFDLiner
										, out Geometry.zDL_3DLine robjFrameLU, out Geometry.zDL_3DLine robjFrameRU
										, out Geometry.zDL_3DLine robjFrameLD, out Geometry.zDL_3DLine robjFrameRD)
		{
			Material wobjMaterial;
			// The material is looked up by BzMatID. If the lookup fails, all four frame lines come
			// back as new default lines.
			bool wblnResult = vobjSFDLiner.Get_BzMaterial(vobjMaterialParts.BzMatID, out wobjMaterial);
			if (wblnResult == false)
			{
				robjFrameLU = new Geometry.zDL_3DLine();
				robjFrameRU = new Geometry.zDL_3DLine();
				robjFrameLD = new Geometry.zDL_3DLine();
				robjFrameRD = new Geometry.zDL_3DLine();
				return;
			}
			BuildPartLines(ref vobjMaterialParts, ref wobjMaterial, out robjFrameLU, out robjFrameRU, out robjFrameLD, out robjFrameRD);
		}

		/// <summary>
		/// 部材のフレーム線を作成します。
		/// CnvC材はC材に変換して作成します。
		/// </summary>
		/// <param name="vobjMaterialParts">部材情報</param>
		/// <param name="vobjSFDLiner">材料の取得元</param>
		public static void MakeMatWeb3D_Straight_CnvC(zLNSFDLiner.Types.MaterialParts vobjMaterialParts, zLNSFDLiner vobjSFDLiner
										, out Geometry.zDL_3DLine robjFrameLU, out Geometry.zDL_3DLine robjFrameRU
										, out Geometry.zDL_3DLine robjFrameLD, out Geometry.zDL_3DLine robjFrameRD)
		{
			Material wobjMaterial;
			bool wblnResult = vobjSFDLiner.Get_BzMaterial(vobjMaterialParts.BzMatID, out wobjMaterial);
			if (wblnResult == false)
			{
				robjFrameLU = new Geometry.zDL_3DLine();
				robjFrameRU = new Geometry.zDL_3DLine();
				robjFrameLD = new Geometry.zDL_3DLine();
				robjFrameRD = new Geometry.zDL_3DLine();
				return;
			}
			// A CnvC material is replaced by a new Material built from it, so only that new
			// instance is reshaped. It becomes a C shape and its web thickness is set to the
			// flange thickness FT before the frame lines are built.
			if (wobjMaterial.Shape == SteelFrame.BarModel.BarEnums.Shape.CnvC)
			{
				//外形を変換
				wobjMaterial = new Material(ref wobjMaterial);
				wobjMaterial.Shape = SteelFrame.BarModel.BarEnums.Shape.C;
				wobjMaterial.WT = wobjMaterial.FT;
			}

			BuildPartLines(ref vobjMaterialParts, ref wobjMaterial, out robjFrameLU, out robjFrameRU, out robjFrameLD, out robjFrameRD);
		}

		#endregion

	}
}
