/*
 * Draws the pair fillers attached to a steel material as seen from one side face, and sorts the
 * data IDs of plate-thickness figures into left, right, upper and lower groups. DrawSideFiller
 * transforms a copy of the material and picks, for the face, either a section outline or a face
 * outline and either a solid or a dotted pen. It clips fillers against an optional cut line, draws
 * bolt marks under a temporarily swapped header, writes plate outlines to the drawing document and
 * returns one record per kept filler. SplitThickFigures hands each thick figure to a flange, web
 * or side collector. Those collectors share running outline lists and reference points through ref
 * parameters, so a later figure can replace the current extreme one. Outline choices compare X
 * coordinates, or Y in draw mode 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Geometry;
using SteelFrame;

namespace LN
{
	///<summary>
	///zLNDrawMaterialコントロールクラス
	///</summary>
	public partial class zLNDrawMaterial
	{


		/****************************************************************************************/
		/****************************************************************************************/
		/*** Public Method                                                                    ***/
		/****************************************************************************************/
		/****************************************************************************************/
		public static void DrawSideFiller(ref zLNSFDLiner vobj_zLNSFDLiner, ref zLNSFDLiner.Types.Material vobjMaterial, SteelFrame.zSFBoltMark vobj_zSFBoltMark, ref Geometry.zDLAffine3D vobjDrawAffine3D, byte vbytDrawMode, byte vbytMatFaceNo, byte vbytDrawArea, double vdblCutLength, ref SteelFrame.DrawingDocument.DocumentTypes.FHeader vobjFHeader_Solid, ref SteelFrame.DrawingDocument.DocumentTypes.FHeader vobjFHeader_Dot, ref SteelFrame.DrawingDocument.DocumentTypes.FHeader vobjFHeader_FillerBolt, ref SteelFrame.DrawingDocument robjF6x, out List<DrawTypes.DrawSideOutFiller> rcolFillerInfo)
		{
			// The output list is created before either early return, so callers get a non-null
			// list in every case. Face number 0, or a material with no pair filler IDs, returns it
			// empty.
			rcolFillerInfo = new List<DrawTypes.DrawSideOutFiller>();
			if (vbytMatFaceNo == 0) { return; }
			if (vobjMaterial.PairFillerID.Count == 0) { return; }

			zLNSFDLiner.Types.Material cobjMat = new zLNSFDLiner.Types.Material(ref vobjMaterial);
			Geometry.zDLAffine3D cobjAffine3D = new zDLAffine3D();

			// With no draw affine, the freshly constructed affine is used unchanged and no mode 1
			// rotation is added.
			if (vobjDrawAffine3D != null)
			{
				vobjDrawAffine3D.CopyAffineClass(ref cobjAffine3D);
				// The material copy is transformed before the mode 1 rotation of -90 degrees about
				// X is added. That rotation therefore reaches only the bolt and plate geometry
				// converted later, not the center line below.
				cobjMat.Transform_Affine3D(ref cobjAffine3D);
				if (vbytDrawMode == 1) { cobjAffine3D.RotateX(-90); }
			}

			// This center line of the transformed material serves both as the base for the cut
			// line and as the reference for the section outlines built for basis faces.
			Geometry.zDL_Line cobjBaseMatCenterLine = PartFaceLine(vbytDrawMode, vbytMatFaceNo, ref cobjMat, -1);
			Geometry.zDL_Line cobj_CutLine = null;
			Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult cenm_ConditionalDrawing = Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult.InPutOutSide;
			// Draw area 1 keeps cut side 0 and requires points to be InPutInSide of the cut line.
			// Area 2 selects cut side 1 and keeps the default InPutOutSide. Any other nonzero
			// value leaves the side at 0 and so behaves like 1. Area 0 leaves the cut line null,
			// which disables clipping below.
			if (vbytDrawArea != 0)
			{
				byte cbytCutArea = 0;
				switch (vbytDrawArea)
				{
					case 1:		//位置から外側
						cbytCutArea = 0;
						break;
					case 2:		//位置から内側
						cbytCutArea = 1;
						break;
				}
				cobj_CutLine = OffsetPerpendicularLine(ref cobjBaseMatCenterLine, cbytCutArea, vdblCutLength);
				if(cbytCutArea != 1){
					cenm_ConditionalDrawing = Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult.InPutInSide;
				}
			}

			// When both a bolt mark and a filler bolt header are given, the mark's header is saved
			// and replaced so filler bolt marks use their own pen. The matching restore happens
			// after the filler loop.
			SteelFrame.DrawingDocument.DocumentTypes.FHeader crobj_PushData = null;
			if (vobj_zSFBoltMark != null && vobjFHeader_FillerBolt != null)
			{
				crobj_PushData = vobj_zSFBoltMark.prpHeader;
				vobj_zSFBoltMark.prpHeader = vobjFHeader_FillerBolt;
			}

			// Only the first pair filler is queried for connected materials. Exactly two connected
			// materials marks the filler as tall, which changes which faces count as basis faces.
			zLNSFDLiner.Types.DataInfo cobjDataInfo = new zLNSFDLiner.Types.DataInfo(zLNSFDLiner.Enums.DataType.PairFiller, vobjMaterial.PairFillerID[0]);
			List<int> colMatSet;
			vobj_zLNSFDLiner.Get_BoltConnect_ConData(cobjDataInfo, out colMatSet);

			byte cbytTall = 0;
			if (colMatSet.Count == 2) cbytTall = 1;

			byte cbytDirH = 0;
			if ((vobjMaterial.Set == zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown ||
				vobjMaterial.Set == zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp ||
				vobjMaterial.Set == zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown ||
				vobjMaterial.Set == zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp)) cbytDirH = 1;
			// Basis faces draw the filler as a solid section outline, and other faces draw a
			// projected face outline. For example, a vertical set that is not Pair R, seen on face
			// 2, gives basis 1. The same set on face 1 gives basis 0, unless the filler is tall,
			// in which case faces 1 and 3 are the basis faces.
			byte cbytBasisObj = 0;
			if (cbytTall != 1)
			{
				if (vobjMaterial.Pair != SteelFrame.BarModel.BarEnums.Pair.R)
				{
					if ((cbytDirH == 0 && (vbytMatFaceNo == 2 || vbytMatFaceNo == 4)) ||
						(cbytDirH == 1 && (vbytMatFaceNo == 1 || vbytMatFaceNo == 3))) { cbytBasisObj = 1; }
				}
				else
				{
					if ((cbytDirH == 0 && (vbytMatFaceNo == 1 || vbytMatFaceNo == 3)) ||
						(cbytDirH == 1 && (vbytMatFaceNo == 2 || vbytMatFaceNo == 4))) { cbytBasisObj = 1; }
				}
			}
			else
			{
				//高さ方向に2択の場合は、上側だけで充分
				if ((cbytDirH == 0 && (vbytMatFaceNo == 1 || vbytMatFaceNo == 3)) ||
					(cbytDirH == 1 && (vbytMatFaceNo == 2 || vbytMatFaceNo == 4))) { cbytBasisObj = 1; }
			}

			SteelFrame.DrawingDocument.DocumentTypes.FHeader cobjFHD;
			zLNSFDLiner.Types.MaterialCoord t_Coord = null;

			// Non-basis faces use the dotted pen. For tall fillers, the lower-side face of each
			// set direction is switched to the solid pen instead.
			if (cbytBasisObj == 0)
			{
				cobjFHD = vobjFHeader_Dot;
				//高さ方向に2択の場合は、下側は太い線
				if (cbytTall == 1)
				{
					if (((vobjMaterial.Set == zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft ||
						vobjMaterial.Set == zLNSFDLiner.Enums.MaterialSet.VerticalDownRight) && vbytMatFaceNo == 4) ||
						((vobjMaterial.Set == zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft ||
						vobjMaterial.Set == zLNSFDLiner.Enums.MaterialSet.VerticalUpRight) && vbytMatFaceNo == 2) ||
						((vobjMaterial.Set == zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown ||
						vobjMaterial.Set == zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp) && vbytMatFaceNo == 3) ||
						((vobjMaterial.Set == zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown ||
						vobjMaterial.Set == zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp) && vbytMatFaceNo == 1)
						)
					{
						cobjFHD = vobjFHeader_Solid;
					}
				}
			}
			else
			{
				cobjFHD = vobjFHeader_Solid;

				// The material coordinates are converted from the caller's untransformed material,
				// not the transformed copy. Only basis faces set t_Coord, and only basis faces
				// read it when building section outlines.
				ToMaterialCoord(vobjMaterial.LineKind, ref vobjMaterial.Coord, out t_Coord);
			}

			Dictionary<int, List<int>> colPair2Bolt;
			// Bolt groups keyed by pair filler ID. A filler with no entry draws no bolts and is
			// never clipped by bolt position.
			GetPairFillerBoltGroups(vobj_zLNSFDLiner, vobjMaterial.ID, out colPair2Bolt);
			for (int cIDXFiller = 0; cIDXFiller < vobjMaterial.PairFillerID.Count; cIDXFiller++)
			{
				zLNSFDLiner.Types.PairFiller t_Filler;
				// A filler ID that cannot be resolved is skipped and produces no record.
				if (vobj_zLNSFDLiner.Get_PairFiller(zLNSFDLiner.Enums.IDKind.ID, vobjMaterial.PairFillerID[cIDXFiller], out t_Filler) == false) { continue; }

				DrawTypes.DrawSideOutFiller cobjSOF = new DrawTypes.DrawSideOutFiller();
				cobjSOF.PairFillerID = t_Filler.ID;
				List<int> cIntBoltSut;
				// Cleared by the first bolt that falls on the wrong side of the cut line. When
				// cleared, the filler's plates are neither drawn nor recorded.
				byte t_logBoltDraw = 1;
				if (colPair2Bolt.TryGetValue(t_Filler.ID, out cIntBoltSut))
				{
					for (int cIDXBolt = 0; cIDXBolt < cIntBoltSut.Count; cIDXBolt++)
					{
						zLNSFDLiner.Types.Bolt t_Bolt;
						if (vobj_zLNSFDLiner.Get_Bolt(zLNSFDLiner.Enums.IDKind.ID, cIntBoltSut[cIDXBolt], out t_Bolt) == false) { continue; }

						DrawTypes.DrawSideOutFiller_Bolt cobj_SubBSof = new DrawTypes.DrawSideOutFiller_Bolt();
						cobj_SubBSof.BoltID = cIntBoltSut[cIDXBolt];
						cobj_SubBSof.BasisPos3D = t_Bolt.BasePos;
						// The bolt base point is moved into drawing space and projected onto the
						// XZ plane to get the 2D position tested against the cut line.
						cobjAffine3D.ConvertDirect(ref cobj_SubBSof.BasisPos3D);
						Geometry.Geometry3D.Conv.Point3DTo2D(ref cobj_SubBSof.BasisPos3D, Geometry.Geometry3D.enm.ConvPlane.XZ, ref cobj_SubBSof.BasisPos);
						// One bolt outside the kept side stops the bolt loop and drops the whole
						// filler. Marks already drawn for earlier bolts of the same filler remain
						// in the document.
						if (cobj_CutLine != null)
						{
							if (Geometry.zDLCAD.Check.RelationLineToPoint(ref cobj_SubBSof.BasisPos, ref cobj_CutLine.Ps, ref cobj_CutLine.Pe) !=
								cenm_ConditionalDrawing) { t_logBoltDraw = 0; break; }
						}
						// The 3D position is reset to the untransformed bolt point, so the record
						// holds model coordinates in BasisPos3D and drawing coordinates in
						// BasisPos.
						cobj_SubBSof.BasisPos3D = t_Bolt.BasePos;
						// Only non-basis faces collect bolt positions, bolt records and marks. On
						// basis faces, bolts serve only for clipping.
						if (cbytBasisObj == 0)
						{
							List<Geometry.zDL_3DLine> cobjBoltLine3D;
							zLNMatDetail3D.MakeBoltLine3D(t_Bolt, out cobjBoltLine3D);
							Geometry.zDL_3DPoint cobjMidPos3D = default(Geometry.zDL_3DPoint);
							Geometry.zDL_Point cstr_2DPos = default(Geometry.zDL_Point);
							// Each bolt line is transformed, and its midpoint is projected to XZ,
							// giving one 2D position per bolt line.
							for (int i = 0; i < cobjBoltLine3D.Count; i++)
							{
								cobjBoltLine3D[i].Transform_Affine3D(ref cobjAffine3D);
								Geometry.Geometry3D.MidPos.Line(ref cobjBoltLine3D[i].Ps, ref cobjBoltLine3D[i].Pe, ref cobjMidPos3D);
								Geometry.Geometry3D.Conv.Point3DTo2D(ref cobjMidPos3D, Geometry.Geometry3D.enm.ConvPlane.XZ, ref cstr_2DPos);
								cobj_SubBSof.BoltPos.Add(cstr_2DPos);
							}
							cobjSOF.BoltData.Add(cobj_SubBSof);

							//ここからはマーク系処理
							//マークを設定しないと、処理しても意味なし
							if (vobj_zSFBoltMark == null || vobjFHeader_FillerBolt == null) { continue; }
							// The mark is drawn at every projected bolt position. The IDs the mark
							// just added are then collected so the record can reference them.
							SteelFrame.zSFBoltMark.typ.BoltArgs cobjBArg = new SteelFrame.zSFBoltMark.typ.BoltArgs();
							cobjBArg.colPos.AddRange(cobj_SubBSof.BoltPos);
							cobjBArg.BoltKind = t_Bolt.Kind;
							cobjBArg.BoltDia = t_Bolt.Dia;
							vobj_zSFBoltMark.Draw(cobjBArg);

							List<Int32> cIntIdx = null;
							vobj_zSFBoltMark.Get_AddDiataID(ref cIntIdx);
							cobjSOF.DataID.AddRange(cIntIdx);
						}
					}
				}

				if (t_logBoltDraw == 1)
				{
					// Each plate of the filler is outlined separately, and every outline is
					// written under the same record.
					for (int cIDXPlate = 0; cIDXPlate < t_Filler.Plate.Count; cIDXPlate++)
					{
						zLNSFDLiner.Types.Plate cobj_Plate = t_Filler.Plate[cIDXPlate];
						List<zLNSFDLiner.Types.Figure2D> cobj_F2D;
						if (cbytBasisObj == 0)
						{
							// Non-basis faces take the plate's face figures straight through the
							// affine.
							cobj_Plate.Conv_FacePointFigure2D(ref cobjAffine3D, 0, out cobj_F2D);
						}
						else
						{
							List<zLNSFDLiner.Types.Figure2D> cobj_F2D_Up;
							List<zLNSFDLiner.Types.Figure2D> cobj_F2D_Down;
							// Builds a closed section loop from the upper and lower edge figures.
							// The casts assume both lists are non-empty and start and end with
							// lines. Example: the upper edge runs A to B and the lower edge C to
							// D. Reversing the list and each figure makes the lower edge run D to
							// C, so the loop is A–B, then B–D, then D–C, then C–A.
							CalcPlateEdgeFigures(cobj_Plate, ref t_Coord.Core.Ps, ref cobjAffine3D, ref cobjBaseMatCenterLine, zLNSFDLiner.Enums.Calc_ThickFig.None, null, null, false, out cobj_F2D_Up, out cobj_F2D_Down);
							cobj_F2D_Down.Reverse();
							for (int cIDXDown = 0; cIDXDown < cobj_F2D_Down.Count; cIDXDown++)
							{
								cobj_F2D_Down[cIDXDown].ReverseSE();
							}

							cobj_F2D = new List<zLNSFDLiner.Types.Figure2D>();
							cobj_F2D.AddRange(cobj_F2D_Up);

							zLNSFDLiner.Types.Figure2D cfiL = new zLNSFDLiner.Types.Figure2D();
							cfiL.Kind = zLNSFDLiner.Enums.Figure2DKind.Line;
							Geometry.zDL_Line cobjLine = new zDL_Line();
							cobjLine.Ps = ((Geometry.zDL_Line)cobj_F2D_Up[cobj_F2D_Up.Count - 1].Figure).Pe;
							cobjLine.Pe = ((Geometry.zDL_Line)cobj_F2D_Down[0].Figure).Ps;
							cfiL.Figure = cobjLine;
							cobj_F2D.Add(cfiL);

							cobj_F2D.AddRange(cobj_F2D_Down);

							cfiL = new zLNSFDLiner.Types.Figure2D();
							cfiL.Kind = zLNSFDLiner.Enums.Figure2DKind.Line;
							cobjLine = new zDL_Line();
							cobjLine.Ps = ((Geometry.zDL_Line)cobj_F2D_Down[cobj_F2D_Down.Count - 1].Figure).Pe;
							cobjLine.Pe = ((Geometry.zDL_Line)cobj_F2D_Up[0].Figure).Ps;
							cfiL.Figure = cobjLine;
							cobj_F2D.Add(cfiL);
						}
						// A null header skips writing, but the plate still counts toward the
						// record.
						if (cobjFHD != null)
						{
							List<Int32> colPItemID;
							WriteFiguresToDocument(ref cobj_F2D, null, 0, ref cobjFHD, ref robjF6x, null, out colPItemID);
							cobjSOF.DataID.AddRange(colPItemID);
						}

						// The reference point is the first point of the plate's first part. Each
						// plate overwrites it, so a kept record carries the last plate's position.
						cobjSOF.BasisPos3D = cobj_Plate.Parts[0].Pos3D[0];
						cobjAffine3D.ConvertDirect(ref cobjSOF.BasisPos3D);
						Geometry.Geometry3D.Conv.Point3DTo2D(ref cobjSOF.BasisPos3D, Geometry.Geometry3D.enm.ConvPlane.XZ, ref cobjSOF.BasisPos);
						// The plate has already been written when this check runs. A failing plate
						// discards the record and skips the filler's remaining plates.
						if (cobj_CutLine != null)
						{
							//切り取り位置の条件に合わないのなら、削除
							if (Geometry.zDLCAD.Check.RelationLineToPoint(ref cobjSOF.BasisPos, ref cobj_CutLine.Ps, ref cobj_CutLine.Pe) !=
								cenm_ConditionalDrawing) { cobjSOF = null; break; }
						}

						cobjSOF.BasisPos3D = cobj_Plate.Parts[0].Pos3D[0];
						// Start points of every line figure are appended across all plates of the
						// filler, giving one vertex list per record.
						for (int i = 0; i < cobj_F2D.Count; i++)
						{
							zLNSFDLiner.Types.Figure2D t_brw = cobj_F2D[i];
							if (t_brw.Kind == zLNSFDLiner.Enums.Figure2DKind.Line)
							{
								cobjSOF.PlatePos.Add(((Geometry.zDL_Line)t_brw.Figure).Ps);
							}
						}
					}
					if (cobjSOF != null) { rcolFillerInfo.Add(cobjSOF); }
				}

			}
			// Restores the saved header under the same condition that swapped it. No return occurs
			// between swap and restore.
			if (vobj_zSFBoltMark != null && vobjFHeader_FillerBolt != null)
			{
				vobj_zSFBoltMark.prpHeader = crobj_PushData;
			}
		}

		///<summary>
		///板厚図形をフランジ・ウェブ別に振り分け、各構成線のデータIDを取得する
		///</summary>
		private static void SplitThickFigures(byte vbytDrawMode, ref DrawInfo.MatThickFigureSet robjMatThickFigSet, out List<int> rcolEdgeRG, out List<int> rcolOutlineLF, out List<int> rcolEdgeLF, out List<int> rcolOutlineRG, out List<int> rcolWebUp, out List<byte> rcolWebUpFlag, out List<int> rcolWebDn, out List<byte> rcolWebDnFlag)
		{
			// Every output list is created up front, so all of them are non-null even when no
			// thick figure matches.
			rcolEdgeRG = new List<int>();
			rcolOutlineLF = new List<int>();
			rcolEdgeLF = new List<int>();
			rcolOutlineRG = new List<int>();
			rcolWebUp = new List<int>();
			rcolWebUpFlag = new List<byte>();
			rcolWebDn = new List<int>();
			rcolWebDnFlag = new List<byte>();
			// Presence flags for upper flange, lower flange and web. They decide whether web lists
			// are moved to the outline lists after the loop.
			byte cbytFlgUp = 0;
			byte cbytFlgDn = 0;
			byte cbytWeb = 0;
			// These reference points persist across flange figures, so each CollectFlangeOutlines
			// call can compare against the extreme found so far.
			Geometry.zDL_Point cobjOutlineLFPos = Geometry.zDL_Point.Zero;
			Geometry.zDL_Point cobjOutlineRGPos = Geometry.zDL_Point.Zero;
			Geometry.zDL_Point cobjWebUpPos = Geometry.zDL_Point.Zero;
			Geometry.zDL_Point cobjWebDnPos = Geometry.zDL_Point.Zero;
			for (int cIDXThick = 0; cIDXThick < robjMatThickFigSet.MatThickFig.Count; cIDXThick++)
			{
				DrawInfo.ThickFigure cvobjMatThick1 = robjMatThickFigSet.MatThickFig[cIDXThick];
				// Thick figures of kind 1 go through the side and merge collectors, and every
				// other kind goes through the edge and outline collectors.
				if (cvobjMatThick1.Kind != 1)
				{
					switch (cvobjMatThick1.PlateKind)
					{
						case zLNSFDLiner.Enums.PlateKind.Material_FlgUp:
						case zLNSFDLiner.Enums.PlateKind.Material_FlgDn:
							// The edge lists are out parameters and are recreated on each call.
							// The values seen after the loop come from the last flange or web
							// figure handled here.
							CollectFlangeOutlines(vbytDrawMode, ref cvobjMatThick1, ref robjMatThickFigSet.CenterLine, out rcolEdgeRG, out rcolEdgeLF, ref rcolOutlineLF, ref rcolOutlineRG, ref cobjOutlineLFPos, ref cobjOutlineRGPos);
							if (cvobjMatThick1.PlateKind == zLNSFDLiner.Enums.PlateKind.Material_FlgUp)
							{
								cbytFlgUp = 1;
							}
							else
							{
								cbytFlgDn = 1;
							}
							break;
						case zLNSFDLiner.Enums.PlateKind.Material_Web:
							// This call recreates the edge and web up/down lists, replacing
							// anything earlier figures added to them.
							CollectWebOutlines(vbytDrawMode, ref cvobjMatThick1, ref robjMatThickFigSet.CenterLine, out rcolEdgeRG, out rcolEdgeLF, out rcolWebUp, out rcolWebUpFlag, out rcolWebDn, out rcolWebDnFlag);
							cbytWeb = 1;
							break;
					}
				}
				else
				{
					switch (cvobjMatThick1.PlateKind)
					{
						case zLNSFDLiner.Enums.PlateKind.Material_FlgUp:
						case zLNSFDLiner.Enums.PlateKind.Material_FlgDn:
							// The outline lists are passed by ref, and the collector may replace
							// the list objects outright rather than append to them.
							CollectSideDataIds(vbytDrawMode, ref cvobjMatThick1, ref robjMatThickFigSet.CenterLine, ref rcolOutlineLF, ref rcolOutlineRG);
							if (cvobjMatThick1.PlateKind == zLNSFDLiner.Enums.PlateKind.Material_FlgUp)
							{
								cbytFlgUp = 1;
							}
							else
							{
								cbytFlgDn = 1;
							}
							break;
						case zLNSFDLiner.Enums.PlateKind.Material_Web:
							// Web up/down lists, their flags and reference points are passed by
							// ref so the merge can build on earlier figures.
							MergeFigureData(vbytDrawMode, ref cvobjMatThick1, ref robjMatThickFigSet.CenterLine, ref rcolWebUp, ref rcolWebUpFlag, ref rcolWebDn, ref rcolWebDnFlag, ref cobjWebUpPos, ref cobjWebDnPos);
							cbytWeb = 1;
							break;
					}
				}
			}

			//Webがないタイプは、存在するやつにWebを移管する
			if (cbytWeb == 1)
			{
				// When a web exists but a flange is missing, an empty outline side takes the web
				// lists: upper goes to left and lower goes to right. The moved web list and its
				// flags are cleared so no ID appears twice.
				if (cbytFlgUp == 0 || cbytFlgDn == 0)
				{
					if (rcolOutlineLF.Count == 0)
					{
						rcolOutlineLF.AddRange(rcolWebUp);
						rcolWebUp.Clear();
						rcolWebUpFlag.Clear();
					}
					if (rcolOutlineRG.Count == 0)
					{
						rcolOutlineRG.AddRange(rcolWebDn);
						rcolWebDn.Clear();
						rcolWebDnFlag.Clear();
					}
				}
			}
		}

		///<summary>
		///フランジの外形線・エッジ形状線のデータIDを左右に振り分ける
		///</summary>
		private static void CollectFlangeOutlines(byte vbytDrawMode, ref DrawInfo.ThickFigure robjThickFig, ref Geometry.zDL_Line robjCenterLine, out List<int> rcolEdgeRG, out List<int> rcolEdgeLF, ref List<int> rcolOutlineLF, ref List<int> rcolOutlineRG, ref Geometry.zDL_Point robjOutlineLFPos, ref Geometry.zDL_Point robjOutlineRGPos)
		{
			// The edge lists are rebuilt on every call, while the outline lists and their
			// reference points carry over from earlier flanges.
			rcolEdgeRG = new List<int>();
			rcolEdgeLF = new List<int>();

			// Sample points used to tell the sides apart. Left kinds record the start of their
			// first line, and right kinds record the end of their first line.
			System.Nullable<Geometry.zDL_Point> t_DLPOA = null;
			System.Nullable<Geometry.zDL_Point> t_DLPOB = null;
			System.Nullable<Geometry.zDL_Point> b_DLPOA = null;
			System.Nullable<Geometry.zDL_Point> b_DLPOB = null;
			List<int> v_colDataID_0deg = new List<int>();
			List<int> v_colDataID = new List<int>();

			// Figures other than lines still add their IDs but never supply a sample point.
			for (int i = 0; i < robjThickFig.Fig1.Count; i++)
			{
				zLNSFDLiner.Types.Figure2D cvobjFig = robjThickFig.Fig1[i];
				switch (cvobjFig.SideKind)
				{
					case zLNSFDLiner.Enums.Figure2DSideKind2.Flg_OutlineLF:
						v_colDataID_0deg.Add(robjThickFig.Fig1_DataID[i]);
						switch (cvobjFig.Kind)
						{
							case zLNSFDLiner.Enums.Figure2DKind.Line:
								if (t_DLPOA == null)
								{
									t_DLPOA = ((Geometry.zDL_Line)cvobjFig.Figure).Ps;
								}
								break;
						}
						break;
					case zLNSFDLiner.Enums.Figure2DSideKind2.Flg_OutlineRG:
						v_colDataID.Add(robjThickFig.Fig1_DataID[i]);
						switch (cvobjFig.Kind)
						{
							case zLNSFDLiner.Enums.Figure2DKind.Line:
								if (t_DLPOB == null)
								{
									t_DLPOB = ((Geometry.zDL_Line)cvobjFig.Figure).Pe;
								}
								break;
						}
						break;
					case zLNSFDLiner.Enums.Figure2DSideKind2.FlgCut_EdgeShapeLF:
						rcolEdgeLF.Add(robjThickFig.Fig1_DataID[i]);
						switch (cvobjFig.Kind)
						{
							case zLNSFDLiner.Enums.Figure2DKind.Line:
								if (b_DLPOA == null)
								{
									b_DLPOA = ((Geometry.zDL_Line)cvobjFig.Figure).Ps;
								}
								break;
						}
						break;
					case zLNSFDLiner.Enums.Figure2DSideKind2.FlgCut_EdgeShapeRG:
						rcolEdgeRG.Add(robjThickFig.Fig1_DataID[i]);
						switch (cvobjFig.Kind)
						{
							case zLNSFDLiner.Enums.Figure2DKind.Line:
								if (b_DLPOB == null)
								{
									b_DLPOB = ((Geometry.zDL_Line)cvobjFig.Figure).Pe;
								}
								break;
						}
						break;
				}
			}

			// The lists are ordered so the left set lies at smaller X, or at larger Y in draw mode
			// 1, swapping both the IDs and the sample points when the input had them reversed.
			if (t_DLPOA != null && t_DLPOB != null)
			{
				Geometry.zDL_Point cPs, cPe;
				cPs = (Geometry.zDL_Point)t_DLPOA;
				cPe = (Geometry.zDL_Point)t_DLPOB;
				if (vbytDrawMode != 1)
				{
					if (cPs.X > cPe.X)
					{
						Geometry.CommonUtil.Swap(ref v_colDataID_0deg, ref v_colDataID);
						Geometry.CommonUtil.Swap(ref t_DLPOA, ref t_DLPOB);
					}
				}
				else
				{
					if (cPs.Y < cPe.Y)
					{
						Geometry.CommonUtil.Swap(ref v_colDataID_0deg, ref v_colDataID);
						Geometry.CommonUtil.Swap(ref t_DLPOA, ref t_DLPOB);
					}
				}
			}

			// The first flange fills the left outline. A later flange replaces it only if its
			// sample lies further left. Example: a stored X of 100 and a new X of 40 replace the
			// list and move the reference to 40. In mode 1, a larger Y wins.
			if (rcolOutlineLF.Count == 0) { rcolOutlineLF.AddRange(v_colDataID_0deg); if (t_DLPOA != null) robjOutlineLFPos = (Geometry.zDL_Point)t_DLPOA; }
			else
			{
				if (t_DLPOA != null)
				{
					Geometry.zDL_Point cPs = (Geometry.zDL_Point)t_DLPOA;
					if (vbytDrawMode != 1)
					{
						if (robjOutlineLFPos.X > cPs.X)
						{
							rcolOutlineLF.Clear();
							rcolOutlineLF.AddRange(v_colDataID_0deg);
							robjOutlineLFPos = cPs;
						}
					}
					else
					{
						if (robjOutlineLFPos.Y < cPs.Y)
						{
							rcolOutlineLF.Clear();
							rcolOutlineLF.AddRange(v_colDataID_0deg);
							robjOutlineLFPos = cPs;
						}
					}
				}
			}

			// The right outline follows the same rule mirrored: a larger X wins, or a smaller Y in
			// draw mode 1.
			if (rcolOutlineRG.Count == 0) { rcolOutlineRG.AddRange(v_colDataID); if (t_DLPOB != null) robjOutlineRGPos = (Geometry.zDL_Point)t_DLPOB; }
			else
			{
				if (t_DLPOB != null)
				{
					Geometry.zDL_Point cPs = (Geometry.zDL_Point)t_DLPOB;
					if (vbytDrawMode != 1)
					{
						if (robjOutlineRGPos.X < cPs.X)
						{
							rcolOutlineRG.Clear();
							rcolOutlineRG.AddRange(v_colDataID);
							robjOutlineRGPos = cPs;
						}
					}
					else
					{
						if (robjOutlineRGPos.Y > cPs.Y)
						{
							rcolOutlineRG.Clear();
							rcolOutlineRG.AddRange(v_colDataID);
							robjOutlineRGPos = cPs;
						}
					}
				}
			}

			// Edge lists are swapped when the left sample lies above the right in Y. In mode 1,
			// they are swapped when the left sample runs against the center line's X direction.
			if (b_DLPOA != null && b_DLPOB != null)
			{
				Geometry.zDL_Point cPs, cPe;
				cPs = (Geometry.zDL_Point)b_DLPOA;
				cPe = (Geometry.zDL_Point)b_DLPOB;
				if (vbytDrawMode != 1)
				{
					if (cPs.Y > cPe.Y)
					{
						Geometry.CommonUtil.Swap(ref rcolEdgeRG, ref rcolEdgeLF);
					}
				}
				else
				{
					if ((robjCenterLine.Ps.X < robjCenterLine.Pe.X && cPs.X > cPe.X) ||
						(robjCenterLine.Ps.X > robjCenterLine.Pe.X && cPs.X < cPe.X))
					{
						Geometry.CommonUtil.Swap(ref rcolEdgeRG, ref rcolEdgeLF);
					}
				}
			}
		}

		///<summary>
		///ウェブのエッジ形状線・上下外形線のデータIDを振り分ける
		///</summary>
		private static void CollectWebOutlines(byte vbytDrawMode, ref DrawInfo.ThickFigure robjThickFig, ref Geometry.zDL_Line robjCenterLine, out List<int> rcolEdgeRG, out List<int> rcolEdgeLF, out List<int> rcolOutlineUp, out List<byte> rcolOutlineUpFlag, out List<int> rcolOutlineDn, out List<byte> rcolOutlineDnFlag)
		{
			// Every output is recreated on each call, so only the last web figure passed here
			// determines the edge and up/down lists.
			rcolEdgeRG = new List<int>();
			rcolEdgeLF = new List<int>();
			rcolOutlineUp = new List<int>();
			rcolOutlineUpFlag = new List<byte>();
			rcolOutlineDn = new List<int>();
			rcolOutlineDnFlag = new List<byte>();

			System.Nullable<Geometry.zDL_Point> DLPOA_EdgeShape = null;
			System.Nullable<Geometry.zDL_Point> DLPOB_EdgeShape = null;
			System.Nullable<Geometry.zDL_Point> DLPOA_UpDnLine = null;
			System.Nullable<Geometry.zDL_Point> DLPOB_UpDnLine = null;

			for (int i2 = 0; i2 < robjThickFig.Fig1.Count; i2++)
			{
				zLNSFDLiner.Types.Figure2D cvobj_Figure = robjThickFig.Fig1[i2];
				switch (cvobj_Figure.SideKind)
				{
					// Left edge and upper outline take the start of their first line. The right
					// edge and lower outline keep overwriting with the end of each line, so their
					// samples come from the last line.
					case zLNSFDLiner.Enums.Figure2DSideKind2.WebCut_EdgeShapeLF:
						rcolEdgeLF.Add(robjThickFig.Fig1_DataID[i2]);
						switch (cvobj_Figure.Kind)
						{
							case zLNSFDLiner.Enums.Figure2DKind.Line:
								if (DLPOA_EdgeShape == null)
								{
									DLPOA_EdgeShape = ((Geometry.zDL_Line)cvobj_Figure.Figure).Ps;
								}
								break;
						}
						break;

					case zLNSFDLiner.Enums.Figure2DSideKind2.WebCut_EdgeShapeRG:
						rcolEdgeRG.Add(robjThickFig.Fig1_DataID[i2]);
						switch (cvobj_Figure.Kind)
						{
							case zLNSFDLiner.Enums.Figure2DKind.Line:
								DLPOB_EdgeShape = ((Geometry.zDL_Line)cvobj_Figure.Figure).Pe;
								break;
						}
						break;

					case zLNSFDLiner.Enums.Figure2DSideKind2.Web_OutlineUp:
						rcolOutlineUp.Add(robjThickFig.Fig1_DataID[i2]);
						// Every ID collected here gets flag 0, keeping each flag list the same
						// length as its ID list.
						rcolOutlineUpFlag.Add(0);
						switch (cvobj_Figure.Kind)
						{
							case zLNSFDLiner.Enums.Figure2DKind.Line:
								if (DLPOA_UpDnLine == null)
								{
									DLPOA_UpDnLine = ((Geometry.zDL_Line)cvobj_Figure.Figure).Ps;
								}
								break;
						}
						break;

					case zLNSFDLiner.Enums.Figure2DSideKind2.Web_OutlineDn:
						rcolOutlineDn.Add(robjThickFig.Fig1_DataID[i2]);
						rcolOutlineDnFlag.Add(0);
						switch (cvobj_Figure.Kind)
						{
							case zLNSFDLiner.Enums.Figure2DKind.Line:
								DLPOB_UpDnLine = ((Geometry.zDL_Line)cvobj_Figure.Figure).Pe;
								break;
						}
						break;
				}
			}

			// Edge lists follow the same swap rule as the flange edges, by Y outside mode 1 and by
			// center line direction in mode 1.
			if (DLPOA_EdgeShape != null && DLPOB_EdgeShape != null)
			{
				Geometry.zDL_Point cPs, cPe;
				cPs = (Geometry.zDL_Point)DLPOA_EdgeShape;
				cPe = (Geometry.zDL_Point)DLPOB_EdgeShape;
				if (vbytDrawMode != 1)
				{
					if (cPs.Y > cPe.Y)
					{
						Geometry.CommonUtil.Swap(ref rcolEdgeRG, ref rcolEdgeLF);
					}
				}
				else
				{
					if ((robjCenterLine.Ps.X < robjCenterLine.Pe.X && cPs.X > cPe.X) ||
						(robjCenterLine.Ps.X > robjCenterLine.Pe.X && cPs.X < cPe.X))
					{
						Geometry.CommonUtil.Swap(ref rcolEdgeRG, ref rcolEdgeLF);
					}
				}
			}

			// Up and down lists swap together with their flag lists, so IDs and flags stay paired.
			// The upper set ends at smaller X, or at larger Y in draw mode 1.
			if (DLPOA_UpDnLine != null && DLPOB_UpDnLine != null)
			{
				Geometry.zDL_Point cPs, cPe;
				cPs = (Geometry.zDL_Point)DLPOA_UpDnLine;
				cPe = (Geometry.zDL_Point)DLPOB_UpDnLine;
				if (vbytDrawMode != 1)
				{
					if (cPs.X > cPe.X)
					{
						Geometry.CommonUtil.Swap(ref rcolOutlineUp, ref rcolOutlineDn);
						Geometry.CommonUtil.Swap(ref rcolOutlineUpFlag, ref rcolOutlineDnFlag);
					}
				}
				else
				{
					if (cPs.Y < cPe.Y)
					{
						Geometry.CommonUtil.Swap(ref rcolOutlineUp, ref rcolOutlineDn);
						Geometry.CommonUtil.Swap(ref rcolOutlineUpFlag, ref rcolOutlineDnFlag);
					}
				}
			}
		}

		///<summary>
		///中心線からの距離と位置関係により、図形のデータIDを上側・下側に振り分ける
		///</summary>
		private static void CollectSideDataIds(byte vbytDrawMode, ref DrawInfo.ThickFigure robjThickFig, ref Geometry.zDL_Line robjCenterLine, ref List<int> p_colUp, ref List<int> p_colDn)
		{
			// Null lists are created so the caller always gets lists back. If either figure set
			// has no line, nothing further is assigned.
			if (p_colUp == null) p_colUp = new List<int>();
			if (p_colDn == null) p_colDn = new List<int>();
			List<int> colFigure_ForLD = new List<int>();

			// Fig1 and Fig2 each contribute all their IDs plus the start of their first line as a
			// sample point.
			System.Nullable<Geometry.zDL_Point> DLPO1s = null;
			for (int i = 0; i < robjThickFig.Fig1.Count; i++)
			{
				zLNSFDLiner.Types.Figure2D cvobj_Figure = robjThickFig.Fig1[i];
				colFigure_ForLD.Add(robjThickFig.Fig1_DataID[i]);
				switch (cvobj_Figure.Kind)
				{
					case zLNSFDLiner.Enums.Figure2DKind.Line:
						if (DLPO1s == null)
						{
							DLPO1s = ((Geometry.zDL_Line)cvobj_Figure.Figure).Ps;
						}
						break;
				}
			}

			List<Int32> t_colFigure_ForPlate = new List<Int32>();
			System.Nullable<Geometry.zDL_Point> DLPO2s = null;
			for (int i = 0; i < robjThickFig.Fig2.Count; i++)
			{
				zLNSFDLiner.Types.Figure2D cvobj_Figure = robjThickFig.Fig2[i];
				t_colFigure_ForPlate.Add(robjThickFig.Fig2_DataID[i]);

				switch (cvobj_Figure.Kind)
				{
					case zLNSFDLiner.Enums.Figure2DKind.Line:
						if (DLPO2s == null)
						{
							DLPO2s = ((Geometry.zDL_Line)cvobj_Figure.Figure).Ps;
						}
						break;
				}
			}

			if (DLPO1s != null && DLPO2s != null)
			{
				// A copy of the center line is oriented upward (Ps.Y ≤ Pe.Y) outside mode 1, or
				// rightward in mode 1, so the side test below is consistent whichever way the line
				// was stored.
				Geometry.zDL_Line cobjBaseMatCenterLine_Temp = new zDL_Line(ref robjCenterLine);
				if (vbytDrawMode != 1)
				{
					if (cobjBaseMatCenterLine_Temp.Ps.Y > cobjBaseMatCenterLine_Temp.Pe.Y)
					{
						Geometry.zDL_Point.Swap(ref cobjBaseMatCenterLine_Temp.Ps, ref cobjBaseMatCenterLine_Temp.Pe);
					}
				}
				else
				{
					if (cobjBaseMatCenterLine_Temp.Ps.X > cobjBaseMatCenterLine_Temp.Pe.X)
					{
						Geometry.zDL_Point.Swap(ref cobjBaseMatCenterLine_Temp.Ps, ref cobjBaseMatCenterLine_Temp.Pe);
					}
				}
				Geometry.zDL_Point cPs = (Geometry.zDL_Point)DLPO1s;
				Geometry.zDL_Point cPe = (Geometry.zDL_Point)DLPO2s;

				// Each sample is projected onto the center line. If Fig1's sample is nearer,
				// Fig2's IDs are used instead. Example: distances of 5 and 12 pick Fig2's IDs.
				Geometry.zDL_Point cobj_FootPoint = default(Geometry.zDL_Point), cobj_FootPoint2 = default(Geometry.zDL_Point);
				Geometry.zDLCAD.Cross.PointToLine(ref cPs, ref cobjBaseMatCenterLine_Temp.Ps, ref cobjBaseMatCenterLine_Temp.Pe, ref cobj_FootPoint);
				Geometry.zDLCAD.Cross.PointToLine(ref cPe, ref cobjBaseMatCenterLine_Temp.Ps, ref cobjBaseMatCenterLine_Temp.Pe, ref cobj_FootPoint2);
				if (Geometry.zDLCAD.Distance.Line(ref cPs, ref cobj_FootPoint) < Geometry.zDLCAD.Distance.Line(ref cPe, ref cobj_FootPoint2))
				{
					colFigure_ForLD = t_colFigure_ForPlate;
				}

				// The side is judged from Fig1's sample point. The chosen ID list replaces the
				// caller's upper list when that sample is inside, and replaces the lower list
				// otherwise.
				if (Geometry.zDLCAD.Check.RelationLineToPoint(ref cPs, ref cobjBaseMatCenterLine_Temp.Ps, ref cobjBaseMatCenterLine_Temp.Pe) ==
					Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult.InPutInSide)
				{
					p_colUp = colFigure_ForLD;
				}
				else
				{
					p_colDn = colFigure_ForLD;
				}
			}
		}

	}
}
