/*
 * Turns one side-beam member into a set of thick figures for drawing, then copies the results into
 * the out fields of beamMat. DrawSideBeam picks the view from DrawMode and the layout from the
 * member's Set. It then walks the parts in the range that GetPartRange returns and converts each
 * admitted plate through one shared affine transform, adding a ThickFigure entry to MatDraw for
 * each. Within a part, one pass over the plates produces split or frame data (the FigW/FigT lists
 * and M3), and a later pass over the same plates uses it, so the passes must keep their order.
 * After all parts are done, helper calls post-process MatDraw, produce data IDs against doc, and
 * fill the edge and cap outputs through drawSide. ConvMatDrawBaseLine and MatDrawCoreLine map the
 * draw mode onto the ZX or ZY plane.
 */
using System.Collections.Generic;
using System.Linq;
using Geometry;
using SteelFrame;
using BarTypes = SteelFrame.BarModel.BarTypes;
using BarEnums = SteelFrame.BarModel.BarEnums;
using FHeader = SteelFrame.DrawingDocument.DocumentTypes.FHeader;
using LinerEnums = LN.zLNSFDLiner.Enums;
using Figure2D = LN.zLNSFDLiner.Types.Figure2D;
using JointI = LN.zLNSFDLiner.Types.JointI;
using JointT = LN.zLNSFDLiner.Types.JointT;
using Material = LN.zLNSFDLiner.Types.Material;
using MaterialCoord = LN.zLNSFDLiner.Types.MaterialCoord;
using MaterialParts = LN.zLNSFDLiner.Types.MaterialParts;
using Plate = LN.zLNSFDLiner.Types.Plate;
using ReflectPlateExtraInfoArgs = LN.zLNSFDLiner.Types.ReflectPlateExtraInfoArgs;
using SideEnums = LN.zLNMaterialSide.Enums;
using SideTypes = LN.zLNMaterialSide.Types;

namespace LN
{

	public partial class zLNDrawMaterial
	{

		/// <summary>
		/// Builds the 2D thick-figure data of one side-beam member into MatDraw and writes the
		/// results back into the out fields of beamMat. DrawMode 0 draws the flange face and any other
		/// value draws the side view. A side view of a member that is not orthogonal is handed to
		/// BuildSideBeamLines and nothing below runs.
		/// </summary>
		private static void DrawSideBeam(ref DrawTypes.DrawSideBeamMat beamMat, ref DrawingDocument doc)
		{
			// drawSide carries the untransformed Material, the liner, the headers and later the
			// edge results. FillBeamSide and DrawEdge read from it and write to it near the end.
			DrawTypes.MatDrawSide drawSide = new DrawTypes.MatDrawSide();

			drawSide.Material = beamMat.Material;
			drawSide.zLNSFDLiner = beamMat.zLNSFDLiner;

			// placedMaterial is a separate Material, so the affine transform below moves only placedMaterial;
			// drawSide.Material and beamMat.Material keep their own coordinates.
			Material placedMaterial = new Material(ref beamMat.Material);

			// When beamMat.DrawAffine3D is null, tAffine3D stays as newly constructed,
			// placedMaterial is not moved, and the side view gets no -90 degree turn.
			zDLAffine3D tAffine3D = new zDLAffine3D();
			if (!ReferenceEquals(beamMat.DrawAffine3D, null))
			{
				// The copy goes into tAffine3D, a separate object, so the RotateX call below acts
				// on tAffine3D and not on beamMat.DrawAffine3D itself.
				beamMat.DrawAffine3D.CopyAffineClass(ref tAffine3D);
				placedMaterial.Transform_Affine3D(ref tAffine3D);

				// The X rotation comes after placedMaterial is transformed, so only the figure conversions
				// get the extra -90 degree turn and placedMaterial does not.
				if (beamMat.DrawMode == 1)
				{
					tAffine3D.RotateX(-90.0);
				}

			}

			// V⇔H比較
			if ((beamMat.DrawMode == 1) && (!IsOrthogonalMaterial(ref placedMaterial)))
			{
				// The orthogonality test runs on placedMaterial, so the member is judged after the
				// DrawAffine3D transform. In that case the post-processing, the edge drawing and
				// the cap-line copies at the end do not run either.
				BuildSideBeamLines(ref beamMat, ref doc);
				return;
			}

			// Coord_R is taken from the untransformed drawSide.Material. The side-view branches pass its
			// Core.Ps as the reference point instead of a face core line.
			MaterialCoord Coord_R;
			ToMaterialCoord(drawSide.Material.LineKind
				, ref drawSide.Material.Coord
				, out Coord_R);

			#region "本數計算用に情報取得"
			// 始点側記点情報。取得
			JointI JointStart_I = null;
			JointT JointStart_T = null;
			if (drawSide.Material.LF.Joint.Type == LinerEnums.DataType.JointI)
			{
				drawSide.zLNSFDLiner.Get_JointI(
					LinerEnums.IDKind.ID, drawSide.Material.LF.Joint.ID,
					out JointStart_I);
			}
			else if (drawSide.Material.LF.Joint.Type == LinerEnums.DataType.JointT)
			{
				drawSide.zLNSFDLiner.Get_JointT(
					LinerEnums.IDKind.ID, drawSide.Material.LF.Joint.ID,
					out JointStart_T);
			}
			// 終点側記点情報。取得
			JointI JointEnd_I = null;
			JointT JointEnd_T = null;
			// The same lookup is done for RG.Joint, giving the JointEnd_ pair.
			if (drawSide.Material.RG.Joint.Type == LinerEnums.DataType.JointI)
			{
				drawSide.zLNSFDLiner.Get_JointI(
					LinerEnums.IDKind.ID, drawSide.Material.RG.Joint.ID,
					out JointEnd_I);
			}
			else if (drawSide.Material.RG.Joint.Type == LinerEnums.DataType.JointT)
			{
				drawSide.zLNSFDLiner.Get_JointT(
					LinerEnums.IDKind.ID, drawSide.Material.RG.Joint.ID,
					out JointEnd_T);
			}
			#endregion

			// The headers are copied before DrawEdge runs at the end, because DrawEdge reads drawSide.
			drawSide.FHeader_Solid = beamMat.FHeader_Solid;
			drawSide.FHeader_Dot = beamMat.FHeader_Dot;

			#region "展開パラメータの設定"
			byte OpeSpreadK;
			// OpeSpreadK is 0 only for the four Vertical* sets, and every other Set value gives 1.
			// In both views, 0 selects the 縦配置 loop and 1 selects the 横配置 loop.
			if (drawSide.Material.Set == LinerEnums.MaterialSet.VerticalUpLeft ||
				drawSide.Material.Set == LinerEnums.MaterialSet.VerticalUpRight ||
				drawSide.Material.Set == LinerEnums.MaterialSet.VerticalDownLeft ||
				drawSide.Material.Set == LinerEnums.MaterialSet.VerticalDownRight)
			{
				OpeSpreadK = 0;
			}
			else
			{
				OpeSpreadK = 1;
			}
			#endregion

			#region "フランジ有無設定"
			bool FlgUp_F = false;
			bool FlgDn_F = false;
			// Only Parts[0] is scanned, so FlgUp_F and FlgDn_F describe the first part alone, and
			// Parts needs at least one entry here.
			for (int iPs00 = 0; iPs00 < drawSide.Material.Parts[0].Plate.Count; iPs00++)
			{
				if (drawSide.Material.Parts[0].Plate[iPs00].Kind == LinerEnums.PlateKind.Material_FlgUp)
				{
					FlgUp_F = true;
				}
				else if (drawSide.Material.Parts[0].Plate[iPs00].Kind == LinerEnums.PlateKind.Material_FlgDn)
				{
					FlgDn_F = true;
				}

			}
			#endregion

			// 詳細計算で追加された板の対応
			ReflectPlateExtraInfoArgs ExArgsWeb = null;
			ReflectPlateExtraInfoArgs ExArgsFlg = null;
			LinerEnums.Calc_ThickFig CalcThick_LineType = LinerEnums.Calc_ThickFig.None;
			// With PlateAddKind None, both ExArgs objects stay null and CalcThick_LineType stays
			// None, so plates are used as stored. Otherwise one ExArgsWeb object is shared by
			// every plate, and PartsNo and PlateNo are overwritten just before each
			// Reflect_PlateExtraInfo call.
			if (beamMat.PlateAddKind != DrawEnums.PlateAddKind.None)
			{
				ExArgsWeb = new ReflectPlateExtraInfoArgs();
				ExArgsWeb.BzMst = beamMat.zLNBzMst;
				// PlateAddKindMat 1 selects SecMaterial, and any other value selects Material.
				if (beamMat.PlateAddKindMat == 1)
				{
					ExArgsWeb.Main_Type = LinerEnums.DataType.SecMaterial;
				}
				else
				{
					ExArgsWeb.Main_Type = LinerEnums.DataType.Material;
				}
				ExArgsWeb.Main_ID = beamMat.Material.ID;
				ExArgsWeb.ExInfo = GetPlateExInfo(beamMat.PlateAddKind);

				CalcThick_LineType = GetThickFig(beamMat.PlateAddKind);

				// For All_NonJointCut, ExArgsFlg stays null, so the paths that use ExArgsFlg pass
				// flange plates through without extra info.
				if (beamMat.PlateAddKind != DrawEnums.PlateAddKind.All_NonJointCut)
				{
					// ExArgsFlg starts from ExArgsWeb's settings, and only its ExInfo is replaced
					// with JointCut.
					ExArgsFlg = new ReflectPlateExtraInfoArgs(ExArgsWeb);
					ExArgsFlg.ExInfo = LinerEnums.Calc_PlateExInfo.JointCut;
				}
			}

			DrawInfo.MatThickFigureSet MatDraw = new DrawInfo.MatThickFigureSet();
			MatDraw.Pair = beamMat.Material.Pair;

			// Shape gets exactly one entry per part, in part order, with a default Shape when the
			// lookup fails. Shape[i] therefore always matches Parts[i].
			for (int i = 0; i < beamMat.Material.Parts.Count; i++)
			{
				BarTypes.Material outMat;
				if (beamMat.zLNSFDLiner.Get_BzMaterial(beamMat.Material.Parts[i].BzMatID, out outMat))
				{
					MatDraw.Shape.Add(outMat.Shape);
				}
				else
				{
					MatDraw.Shape.Add(default(BarEnums.Shape));
				}
			}

			// カット範囲
			if (beamMat.DrawArea != 0)
			{
				// DrawArea 0 leaves CutLR untouched, 2 gives 2, and any other non-zero value (for
				// example 1 or 3) gives 1.
				if (beamMat.DrawArea == 2)
				{
					MatDraw.CutLR = 2;
				}
				else
				{
					MatDraw.CutLR = 1;
				}
			}

			// outDView stays Normal in face mode. Only the side-view branch can set it to Reverse,
			// and BuildMaterialLines reads it later.
			SideEnums.DView outDView = SideEnums.DView.Normal;

			if (beamMat.DrawMode == 0)
			{
				// Face 2 is the default and FLGFaceF 1 switches to face 4. The value is kept in
				// beamMat and reused for BaseLine, GetPartRange, Get_FaceCoreLine and
				// CollectMaterialIds.
				beamMat.outMatFaceNo = 2;
				if (beamMat.FLGFaceF == 1)
				{
					beamMat.outMatFaceNo = 4;
				}

				#region "[BaseLine]基準線の作成"
				// BaseLine is built from the transformed placedMaterial before any plate loop,
				// because OffsetPerpendicularLine, CalcPlateEdgeFigures and BuildPlanarFigures all
				// take MatDraw.BaseLine by ref.
				MatDraw.BaseLine = ConvMatDrawBaseLine(
					beamMat.DrawMode,
					beamMat.outMatFaceNo,
					ref placedMaterial,
					-1);

				MatDrawCoreLine(
					beamMat.DrawMode, ref placedMaterial,
					out MatDraw.CenterLine,
					out MatDraw.CenterPartsLine);
				#endregion

				#region "[CutLine]CutLineの作成"
				if (beamMat.DrawArea != 0)
				{
					// iCut follows the same split as CutLR: DrawArea 2 gives 1 and any other
					// non-zero value gives 0. The CutLine is offset from BaseLine using
					// beamMat.Length.
					byte iCut = 0;
					if (beamMat.DrawArea == 2)
					{
						iCut = 1;
					}
					MatDraw.CutLine = OffsetPerpendicularLine(
						ref MatDraw.BaseLine,
						iCut, beamMat.Length);
				}
				#endregion

				int iWsta;
				int iWend;
				// iWsta and iWend are both inclusive indexes into Parts, as the loops below use <=
				// iWend.
				GetPartRange(ref drawSide.Material, beamMat.outMatFaceNo, SideEnums.DView.Normal, out iWsta, out iWend);

				if (OpeSpreadK == 0)
				{
					#region "縦配置"
					for (int iP = iWsta; iP <= iWend; iP++)
					{

						// Plates are read from the untransformed drawSide.Material, and tAffine3D
						// carries the placement into each figure conversion.
						MaterialParts P = drawSide.Material.Parts[iP];

						// FigW1 and FigW2 are reset for each part. The flange case in the first
						// loop may fill them, and the web case in the second loop uses them.
						List<Figure2D> FigW1 = null;
						List<Figure2D> FigW2 = null;

						for (int iP1 = 0; iP1 < P.Plate.Count; iP1++)
						{
							Plate Plt = P.Plate[iP1];

							// A plate is skipped only when DrawPlateFlag and DrawPlateData are
							// both 0 and Plt.Flag is non-zero. For example, Flag 1 with
							// DrawPlateFlag 0 and DrawPlateData 1 is still built but marked NoDraw
							// below.
							if (beamMat.DrawPlateFlag != 0 || beamMat.DrawPlateData != 0 || Plt.Flag == 0)
							{
								switch (Plt.Kind)
								{
									case LinerEnums.PlateKind.Material_FlgUp:
									case LinerEnums.PlateKind.Material_FlgDn:
										if (beamMat.WebFlg == 1)
										{
											// A continue inside the switch moves on to the next
											// plate, so WebFlg 1 drops both flanges from this
											// pass.
											continue;
										}

										DrawInfo.ThickFigure outMat = new DrawInfo.ThickFigure();

										// When both flanges exist or FLGFaceDrawF is set, FLGFaceF
										// selects which flanges are drawn. With 0 only FlgUp is
										// drawn, with 1 only FlgDn, and with any other value, such
										// as 2, both pass.
										if ((FlgUp_F == true && FlgDn_F == true) ||
											beamMat.FLGFaceDrawF != 0)
										{
											if (Plt.Kind == LinerEnums.PlateKind.Material_FlgUp)
											{
												if (beamMat.FLGFaceF == 1)
												{
													continue;
												}
											}
											else
											{
												if (beamMat.FLGFaceF == 0)
												{
													continue;
												}
											}
										}

										if (ExArgsWeb != null)
										{
											ExArgsWeb.PartsNo = iP;
											ExArgsWeb.PlateNo = iP1;
											// Plt is rebound to a new Plate built from the list
											// entry before Reflect_PlateExtraInfo takes it by ref,
											// so the ref assignment lands on this local and not on
											// P.Plate[iP1]. Everything after this point uses the
											// rebound Plt.
											Plt = new Plate(ref Plt);
											beamMat.zLNSFDLiner.Reflect_PlateExtraInfo(ref Plt, ExArgsWeb);
										}

										if (beamMat.DrawPlateFlag == 0 &&
											beamMat.DrawPlateData == 1 &&
											Plt.Flag != 0)
										{
											outMat.Flag = DrawFlags.DataFlg.NoDraw;
										}
										outMat.PartsNo = iP;
										outMat.PlateNo = iP1;
										// Across every branch of this method, Kind 0 goes with
										// figures made directly by Conv_FacePointFigure2D (or
										// GetEdgeOutlineFigures), and Kind 1 goes with figures
										// from CalcPlateEdgeFigures or BuildPlanarFigures.
										outMat.Kind = 0;
										outMat.PlateKind = Plt.Kind;
										outMat.FHeader = beamMat.FHeader_Solid;

										Plt.Conv_FacePointFigure2D(
											ref tAffine3D, 0,
											out outMat.Fig1,
											out outMat.Fig2);

										MatDraw.MatThickFig.Add(outMat);

										if (beamMat.MatFlgCutBackLine == 1)
										{
											CollectJointCutFigures(
												P, beamMat.PlateAddKind, ref ExArgsWeb,
												Plt.Kind,
												ref beamMat.zLNSFDLiner,
												ref tAffine3D,
												out outMat.FigCutLF,
												out outMat.FigCutNoLF,
												out outMat.FigCutRG,
												out outMat.FigCutNoRG,
												out outMat.FigCutSup,
												out outMat.FigCutNoSup);

											outMat.FHeaderCutLF = beamMat.FHeader_Dot;
											outMat.FHeaderCutRG = beamMat.FHeader_Dot;
											// One dot header is added per FigCutSup figure, so
											// FHeaderCutSup keeps the same count and order as
											// FigCutSup.
											for (int iF001 = 0; iF001 < outMat.FigCutSup.Count; iF001++)
											{
												outMat.FHeaderCutSup.Add(beamMat.FHeader_Dot);
											}
										}

										// The web outline is split only when at least one end has
										// a T joint and the input type is not Elvodor_FLGBrace.
										// Otherwise FigW1 and FigW2 keep their last values.
										if (placedMaterial.InpType == LinerEnums.InpType.Elvodor_FLGBrace ||
											(JointStart_T == null && JointEnd_T == null))
										{
											continue;
										}

										// Fig1 is split at its start-side and end-side outline
										// kinds into FigW1 and FigW2, which the web plate of this
										// part then receives.
										SplitUnbrokenSideFigures(
											LinerEnums.Figure2DSideKind2.PL_StartSide_Outline,
											LinerEnums.Figure2DSideKind2.PL_EndSide_Outline,
											ref outMat.Fig1, out FigW1, out FigW2);

										// A side is kept only when its T joint exists. A start T
										// joint alone keeps FigW1 and nulls FigW2, an end T joint
										// alone nulls FigW1 and keeps FigW2 through the continue,
										// and two T joints keep both.
										if (JointStart_T == null)
										{
											FigW1 = null;
										}

										if (JointEnd_T != null)
										{
											continue;
										}
										FigW2 = null;
										break;

									case LinerEnums.PlateKind.MatWeldPL_BraceSheetRib:        // 片面座板リブ
									case LinerEnums.PlateKind.MatWeldPL_BraceTriangleRib:     // 三角リブ
										zDL_3DLine outFLine;
										// The core line of face outMatFaceNo on this part supplies
										// Ps, the reference point passed to CalcPlateEdgeFigures.
										P.Get_FaceCoreLine(beamMat.outMatFaceNo, out outFLine);

										DrawInfo.ThickFigure outMat2 = new DrawInfo.ThickFigure();
										if (beamMat.DrawPlateFlag == 0 &&
											beamMat.DrawPlateData == 1 &&
											Plt.Flag != 0)
										{
											outMat2.Flag = DrawFlags.DataFlg.NoDraw;
										}
										outMat2.PartsNo = iP;
										outMat2.PlateNo = iP1;
										outMat2.Kind = 1;
										outMat2.PlateKind = Plt.Kind;
										outMat2.FHeader = beamMat.FHeader_Solid;

										// Ribs pass null for both split lists, so no joint split
										// shapes their figures.
										CalcPlateEdgeFigures(
											Plt,
											ref outFLine.Ps,
											ref tAffine3D,
											ref MatDraw.BaseLine,
											CalcThick_LineType,
											null,
											null,
											false,
											out outMat2.Fig1,
											out outMat2.Fig2);

										MatDraw.MatThickFig.Add(outMat2);

										break;
								}
							}
						}

						// 主板以外
						for (int iPs1 = 0; iPs1 < P.Plate.Count; iPs1++)
						{
							Plate Plt = P.Plate[iPs1];

							if (beamMat.DrawPlateFlag != 0 || beamMat.DrawPlateData != 0 || Plt.Flag == 0)
							{
								switch (Plt.Kind)
								{
									case LinerEnums.PlateKind.Material_Web:    // ウェブ
										zDL_3DLine outFLine;
										P.Get_FaceCoreLine(beamMat.outMatFaceNo, out outFLine);

										DrawInfo.ThickFigure outMat2 = new DrawInfo.ThickFigure();
										if (beamMat.DrawPlateFlag == 0 &&
											beamMat.DrawPlateData == 1 &&
											Plt.Flag != 0)
										{
											outMat2.Flag = DrawFlags.DataFlg.NoDraw;
										}
										outMat2.PartsNo = iP;
										outMat2.PlateNo = iPs1;
										outMat2.Kind = 1;
										outMat2.PlateKind = Plt.Kind;
										// The net effect is that the web gets FHeader_Dot whenever
										// Parts[0] has an upper flange, and FHeader_Solid when it
										// has none, with or without a lower one.
										outMat2.FHeader = beamMat.FHeader_Dot;

										if (FlgUp_F == false && FlgDn_F == false)
										{
											outMat2.FHeader = beamMat.FHeader_Solid;
										}
										else if (FlgUp_F == false && FlgDn_F == true)
										{
											outMat2.FHeader = beamMat.FHeader_Solid;
										}

										CalcPlateEdgeFigures(
											Plt,
											ref outFLine.Ps,
											ref tAffine3D,
											ref MatDraw.BaseLine,
											CalcThick_LineType,
											FigW1,
											FigW2,
											false,
											out outMat2.Fig1,
											out outMat2.Fig2);

										// SetEdgeThickFigures takes outMat2 after its figures have
										// been built.
										SetEdgeThickFigures(Plt, ref outMat2);

										MatDraw.MatThickFig.Add(outMat2);
										break;
								}
							}
						}
					}
					#endregion
				}
				else
				{
					#region "横配置"
					// In this layout, FigW1, FigW2 and M3 are reset for each part, and the web
					// pass runs before the flange pass so that the flanges can use the web's
					// frame.
					for (int iP = iWsta; iP <= iWend; iP++)
					{
						List<zDL_3DLine> FigW1 = null;
						List<zDL_3DLine> FigW2 = null;
						zDLAffine3D M3 = null;

						zDL_3DPoint Pm_SaiCorner = zDL_3DPoint.Zero;

						MaterialParts P = drawSide.Material.Parts[iP];

						#region "ウェブの処理"
						for (int iP1 = 0; iP1 < P.Plate.Count; iP1++)
						{
							Plate Plt = P.Plate[iP1];

							if (beamMat.DrawPlateFlag != 0 || beamMat.DrawPlateData != 0 || Plt.Flag == 0)
							{
								if (Plt.Kind == LinerEnums.PlateKind.Material_Web ||
									Plt.Kind == LinerEnums.PlateKind.MatWeldPL_BraceSheetRib ||
									Plt.Kind == LinerEnums.PlateKind.MatWeldPL_BraceTriangleRib)
								{
									if (ExArgsWeb != null)
									{
										ExArgsWeb.PartsNo = iP;
										ExArgsWeb.PlateNo = iP1;
										Plt = new Plate(ref Plt);
										beamMat.zLNSFDLiner.Reflect_PlateExtraInfo(ref Plt, ExArgsWeb);
									}

									DrawInfo.ThickFigure outMat = new DrawInfo.ThickFigure();
									if (beamMat.DrawPlateFlag == 0 &&
										beamMat.DrawPlateData == 1 &&
										Plt.Flag != 0)
									{
										outMat.Flag = DrawFlags.DataFlg.NoDraw;
									}
									outMat.PartsNo = iP;
									outMat.PlateNo = iP1;
									outMat.Kind = 0;
									outMat.PlateKind = Plt.Kind;
									outMat.FHeader = beamMat.FHeader_Solid;

									Plt.Conv_FacePointFigure2D(
										ref tAffine3D,
										0,
										out outMat.Fig1,
										out outMat.Fig2);

									MatDraw.MatThickFig.Add(outMat);

									// Only the web plate computes joint side figures and a frame;
									// the ribs stop after their direct conversion.
									if (Plt.Kind == LinerEnums.PlateKind.Material_Web)
									{
										List<Figure2D> FigS1;
										List<Figure2D> FigS2;
										CollectJointSideFigures(
											JointStart_I, JointEnd_I,
											LinerEnums.Figure2DSideKind2.PL_StartSide_Core,
											LinerEnums.Figure2DSideKind2.PL_EndSide_Core,
											ref Plt.Parts[0].Figure, 0,
											out FigS1,
											out FigS2);

										if (placedMaterial.InpType != LinerEnums.InpType.Elvodor_FLGBrace)
										{
											// M3 stays null for Elvodor_FLGBrace or when there is
											// no web, so the flange then falls back to
											// CalcPlateEdgeFigures.
											ComputePlateFrame(
												ref Plt,
												ref FigS1,
												ref FigS2,
												out FigW1, out FigW2, out M3, out Pm_SaiCorner);
										}
									}
								}
							}
						}
						#endregion

						#region "フランジの処理"

						// With WebFlg 1, this part produces no flange figures at all.
						if (beamMat.WebFlg != 1)
						{
							for (int iPs1 = 0; iPs1 < P.Plate.Count; iPs1++)
							{
								Plate Plt = P.Plate[iPs1];

								if (beamMat.DrawPlateFlag != 0 || beamMat.DrawPlateData != 0 || Plt.Flag == 0)
								{
									if (Plt.Kind == LinerEnums.PlateKind.Material_FlgUp ||
										Plt.Kind == LinerEnums.PlateKind.Material_FlgDn)
									{
										// Flanges here use ExArgsFlg, so they get JointCut extra
										// info, or nothing when ExArgsFlg is null.
										if (ExArgsFlg != null)
										{
											Plt = new Plate(ref Plt);
											ExArgsFlg.PartsNo = iP;
											ExArgsFlg.PlateNo = iPs1;
											beamMat.zLNSFDLiner.Reflect_PlateExtraInfo(ref Plt, ExArgsFlg);
										}


										zDL_3DLine outFLine;
										P.Get_FaceCoreLine(beamMat.outMatFaceNo, out outFLine);

										DrawInfo.ThickFigure outMat = new DrawInfo.ThickFigure();
										if (beamMat.DrawPlateFlag == 0 &&
											beamMat.DrawPlateData == 1 &&
											Plt.Flag != 0)
										{
											outMat.Flag = DrawFlags.DataFlg.NoDraw;
										}
										outMat.PartsNo = iP;
										outMat.PlateNo = iPs1;
										outMat.Kind = 1;
										outMat.PlateKind = Plt.Kind;
										outMat.FHeader = beamMat.FHeader_Solid;

										// With a web frame, the flange is laid out in that frame
										// from Pm_SaiCorner, using the web's split lines. Without
										// one, the flange is placed from the part's face core
										// line, with no split.
										if (!ReferenceEquals(M3, null))
										{
											BuildPlanarFigures(
												Plt,
												ref Pm_SaiCorner,
												ref tAffine3D,
												ref MatDraw.BaseLine,
												CalcThick_LineType,
												FigW1,
												FigW2,
												ref M3,
												false,
												out outMat.Fig1,
												out outMat.Fig2);
										}
										else
										{
											CalcPlateEdgeFigures(
												Plt,
												ref outFLine.Ps,
												ref tAffine3D,
												ref MatDraw.BaseLine,
												CalcThick_LineType,
												null,
												null,
												false,
												out outMat.Fig1,
												out outMat.Fig2);
										}

										MatDraw.MatThickFig.Add(outMat);

										#region "カバー板の切り欠き"

										// MatFlgCutThick 0 skips the cut figures. The value 2
										// swaps the solid and dotted roles below, and any other
										// non-zero value keeps them.
										if (beamMat.MatFlgCutThick != 0)
										{
											byte ilf;
											byte irg;
											List<byte> iLineStateType;
											ExtractPlateEdgeFigures(
												Plt,
												ref tAffine3D,
												out outMat.FigCutLF,
												out outMat.FigCutRG,
												out outMat.FigCutSup,
												out ilf,
												out irg,
												out iLineStateType
												);

											// For the four Horizontal* sets, every state flips
											// between 0 and 1. For example, ilf 1 becomes 0, so
											// the LF cut takes outHeaderS instead of outHeaderD.
											if (drawSide.Material.Set == LinerEnums.MaterialSet.HorizontalLeftDown ||
												drawSide.Material.Set == LinerEnums.MaterialSet.HorizontalLeftUp ||
												drawSide.Material.Set == LinerEnums.MaterialSet.HorizontalRightDown ||
												drawSide.Material.Set == LinerEnums.MaterialSet.HorizontalRightUp)
											{
												ilf ^= 1;
												irg ^= 1;
												for (int ig = 0; ig < iLineStateType.Count; ig++)
												{
													iLineStateType[ig] = (byte)(iLineStateType[ig] ^ 1);
												}
											}

											FHeader outHeaderS;
											FHeader outHeaderD;
											// As a trace, MatFlgCutThick 2 with ilf 1 gives
											// FHeaderCutLF = outHeaderD, which is FHeader_Solid.
											if (beamMat.MatFlgCutThick != 2)
											{
												outHeaderS = beamMat.FHeader_Solid;
												outHeaderD = beamMat.FHeader_Dot;
											}
											else
											{
												outHeaderS = beamMat.FHeader_Dot;
												outHeaderD = beamMat.FHeader_Solid;
											}

											outMat.FHeaderCutLF = outHeaderS;
											if (ilf == 1)
											{
												outMat.FHeaderCutLF = outHeaderD;
											}

											outMat.FHeaderCutRG = outHeaderS;
											if (irg == 1)
											{
												outMat.FHeaderCutRG = outHeaderD;
											}

											// FHeaderCutSup receives one header per iLineStateType
											// entry, in the same order.
											for (int ig = 0; ig < iLineStateType.Count; ig++)
											{
												if (iLineStateType[ig] == 1)
												{
													outMat.FHeaderCutSup.Add(outHeaderD);
												}
												else
												{
													outMat.FHeaderCutSup.Add(outHeaderS);
												}
											}
										}
										#endregion

										SetEdgeThickFigures(Plt, ref outMat);
									}
								}
							}
						}
						#endregion
					}
					#endregion
				}
			}
			else
			{
				#region "[BaseLine]基準線"

				// The view direction is judged on the transformed placedMaterial, while Coord_R,
				// used as a reference point below, comes from the untransformed material.
				MaterialCoord Coord_Side;
				ToMaterialCoord(placedMaterial.LineKind, ref placedMaterial.Coord, out Coord_Side);

				// With DrawSideAuto 0 and a core line running toward smaller X (for example Ps.X
				// 500 and Pe.X 100), the view is Reverse and uses face 1. Any other case is Normal
				// with face 3.
				if (beamMat.DrawSideAuto == 0 && Coord_Side.Core.Ps.X > Coord_Side.Core.Pe.X)
				{
					outDView = SideEnums.DView.Reverse;
					beamMat.outMatFaceNo = 1;
				}
				else
				{
					outDView = SideEnums.DView.Normal;
					beamMat.outMatFaceNo = 3;
				}

				// BaseLine and GetPartRange always use face 3, even when outMatFaceNo is 1. Only
				// outDView carries the reversal into GetPartRange.
				byte cmp_iMatNo = 3;

				MatDraw.BaseLine = ConvMatDrawBaseLine(
					beamMat.DrawMode, cmp_iMatNo,
					ref placedMaterial, -1);

				MatDrawCoreLine(
					beamMat.DrawMode, ref placedMaterial,
					out MatDraw.CenterLine,
					out MatDraw.CenterPartsLine);
				#endregion

				#region "[CutLine]CutLineの作成"
				if (beamMat.DrawArea != 0)
				{
					byte iCut = 0;
					if (beamMat.DrawArea == 2)
					{
						iCut = 1;
					}

					MatDraw.CutLine = OffsetPerpendicularLine(ref MatDraw.BaseLine,
						iCut, beamMat.Length);
				}
				#endregion

				int iWsta;
				int iWend;

				GetPartRange(ref drawSide.Material, cmp_iMatNo, outDView, out iWsta, out iWend);

				if (OpeSpreadK == 0)
				{
					#region "縦配置"
					for (int iP = iWsta; iP <= iWend; iP++)
					{
						// FigT1, FigT2, M3 and Pm_SaiCorner are reset for each part. The web pass
						// fills them and the flange pass of the same part reads them.
						List<zDL_3DLine> FigT1 = null;
						List<zDL_3DLine> FigT2 = null;
						zDLAffine3D M3 = null;

						zDL_3DPoint Pm_SaiCorner = zDL_3DPoint.Zero;

						MaterialParts P = drawSide.Material.Parts[iP];

						for (int iP1 = 0; iP1 < P.Plate.Count; iP1++)
						{
							Plate Plt = P.Plate[iP1];

							// This is the same plate filter as in the other loops, written as its
							// negation with an early continue.
							if (beamMat.DrawPlateFlag == 0 && beamMat.DrawPlateData == 0 && Plt.Flag != 0)
							{ continue; }

							// Web and rib plates always pass, spread web plates pass only when
							// MatSpreadPL is 1, and every other kind is skipped. The break
							// statements here leave the switch and fall through to the drawing
							// code.
							switch (Plt.Kind)
							{
								case LinerEnums.PlateKind.Material_Web:    // ウェブ
								case LinerEnums.PlateKind.MatWeldPL_BraceSheetRib:        // 片面座板リブ
								case LinerEnums.PlateKind.MatWeldPL_BraceTriangleRib:     // 三角リブ

									break;

								case LinerEnums.PlateKind.Material_SpreadTrianglePL_Web:
								case LinerEnums.PlateKind.Material_SpreadDoublePL_Web:

									if (beamMat.MatSpreadPL != 1)
									{ continue; }

									break;

								default:

									continue;
							}

							#region "ExArgsWeb対応"
							if (ExArgsWeb != null)
							{
								ExArgsWeb.PartsNo = iP;
								ExArgsWeb.PlateNo = iP1;
								Plt = new Plate(ref Plt);
								beamMat.zLNSFDLiner.Reflect_PlateExtraInfo(ref Plt, ExArgsWeb);
							}
							#endregion

							DrawInfo.ThickFigure outMat = new DrawInfo.ThickFigure();
							if (beamMat.DrawPlateFlag == 0 &&
								beamMat.DrawPlateData == 1 &&
								Plt.Flag != 0)
							{
								outMat.Flag = DrawFlags.DataFlg.NoDraw;
							}
							outMat.PartsNo = iP;
							outMat.PlateNo = iP1;
							outMat.Kind = 0;
							outMat.PlateKind = Plt.Kind;
							outMat.FHeader = beamMat.FHeader_Solid;

							Plt.Conv_FacePointFigure2D(
								ref tAffine3D,
								0,
								out outMat.Fig1,
								out outMat.Fig2);

							MatDraw.MatThickFig.Add(outMat);

							if (Plt.Kind == LinerEnums.PlateKind.Material_Web)
							{
								List<Figure2D> FigS1;
								List<Figure2D> FigS2;
								CollectJointSideFigures(
									JointStart_I, JointEnd_I,
									LinerEnums.Figure2DSideKind2.PL_StartSide_Core,
									LinerEnums.Figure2DSideKind2.PL_EndSide_Core,
									ref Plt.Parts[0].Figure, 0,
									out FigS1,
									out FigS2);

								if (placedMaterial.InpType != LinerEnums.InpType.Elvodor_FLGBrace)
								{
									// For each web (except with Elvodor_FLGBrace), FigT1, FigT2,
									// M3 and Pm_SaiCorner are set from the web's joint side
									// figures. The last web in the part wins.
									ComputePlateFrame(
										ref Plt,
										ref FigS1,
										ref FigS2,
										out FigT1, out FigT2, out M3, out Pm_SaiCorner);
								}
							}

						}

						#region "フランジの処理"

						if (beamMat.WebFlg != 1)
						{
							for (int iPs1 = 0; iPs1 < P.Plate.Count; iPs1++)
							{
								Plate Plt = P.Plate[iPs1];

								if (beamMat.DrawPlateFlag != 0 || beamMat.DrawPlateData != 0 || Plt.Flag == 0)
								{
									#region "展開パラメータ"
									// Plain flanges always pass, spread double-plate flanges pass
									// only when MatSpreadPL is 1, and any other kind is skipped.
									switch (Plt.Kind)
									{
										case LinerEnums.PlateKind.Material_FlgUp:
										case LinerEnums.PlateKind.Material_FlgDn:

											break;

										case LinerEnums.PlateKind.Material_SpreadDoublePL_FlgUp:
										case LinerEnums.PlateKind.Material_SpreadDoublePL_FlgDn:

											if (beamMat.MatSpreadPL != 1)
											{ continue; }

											break;

										default:

											continue;
									}
									#endregion

									if (ExArgsFlg != null)
									{
										Plt = new Plate(ref Plt);
										ExArgsFlg.PartsNo = iP;
										ExArgsFlg.PlateNo = iPs1;
										beamMat.zLNSFDLiner.Reflect_PlateExtraInfo(ref Plt, ExArgsFlg);
									}

									DrawInfo.ThickFigure outMat = new DrawInfo.ThickFigure();
									if (beamMat.DrawPlateFlag == 0 &&
										beamMat.DrawPlateData == 1 &&
										Plt.Flag != 0)
									{
										outMat.Flag = DrawFlags.DataFlg.NoDraw;
									}
									outMat.PartsNo = iP;
									outMat.PlateNo = iPs1;
									outMat.Kind = 1;
									outMat.PlateKind = Plt.Kind;
									outMat.FHeader = beamMat.FHeader_Solid;

									if (!ReferenceEquals(M3, null))
									{
										BuildPlanarFigures(
											Plt,
											ref Pm_SaiCorner,
											ref tAffine3D,
											ref MatDraw.BaseLine,
											CalcThick_LineType,
											FigT1,
											FigT2,
											ref M3,
											false,
											out outMat.Fig1,
											out outMat.Fig2);
									}
									else
									{
										CalcPlateEdgeFigures(
											Plt,
											ref Coord_R.Core.Ps,
											ref tAffine3D,
											ref MatDraw.BaseLine,
											CalcThick_LineType,
											null,
											null,
											false,
											out outMat.Fig1,
											out outMat.Fig2);
									}

									MatDraw.MatThickFig.Add(outMat);

									// Only plain flanges get cut figures and SetEdgeThickFigures;
									// spread flange plates stop after their main figure.
									if (Plt.Kind == LinerEnums.PlateKind.Material_FlgUp ||
										Plt.Kind == LinerEnums.PlateKind.Material_FlgDn)
									{
										#region "切欠き処理"
										if (beamMat.MatFlgCutThick != 0)
										{
											byte ilf;
											byte irg;
											List<byte> iLineStateType;
											ExtractPlateEdgeFigures(
												Plt,
												ref tAffine3D,
												out outMat.FigCutLF,
												out outMat.FigCutRG,
												out outMat.FigCutSup,
												out ilf, out irg, out iLineStateType
												);

											FHeader outHeaderS;
											FHeader outHeaderD;
											if (beamMat.MatFlgCutThick != 2)
											{
												outHeaderS = beamMat.FHeader_Solid;
												outHeaderD = beamMat.FHeader_Dot;
											}
											else
											{
												outHeaderS = beamMat.FHeader_Dot;
												outHeaderD = beamMat.FHeader_Solid;
											}

											outMat.FHeaderCutLF = outHeaderS;
											outMat.FHeaderCutRG = outHeaderS;

											// Normal maps state 1 to outHeaderD, and Reverse maps
											// state 0 to outHeaderD, which mirrors the line types.
											// For example, with Reverse and ilf 1, FHeaderCutLF
											// stays outHeaderS.
											if (outDView == SideEnums.DView.Normal)
											{
												if (ilf == 1)
												{
													outMat.FHeaderCutLF = outHeaderD;
												}

												if (irg == 1)
												{
													outMat.FHeaderCutRG = outHeaderD;
												}

												for (int ig = 0; ig < iLineStateType.Count; ig++)
												{
													if (iLineStateType[ig] == 1)
													{
														outMat.FHeaderCutSup.Add(outHeaderD);
													}
													else
													{
														outMat.FHeaderCutSup.Add(outHeaderS);
													}
												}
											}
											else
											{
												if (ilf == 0)
												{
													outMat.FHeaderCutLF = outHeaderD;
												}

												if (irg == 0)
												{
													outMat.FHeaderCutRG = outHeaderD;
												}

												for (int ig = 0; ig < iLineStateType.Count; ig++)
												{
													if (iLineStateType[ig] == 0)
													{
														outMat.FHeaderCutSup.Add(outHeaderD);
													}
													else
													{
														outMat.FHeaderCutSup.Add(outHeaderS);
													}
												}
											}
										}
										#endregion

										SetEdgeThickFigures(Plt, ref outMat);
									}
								}
							}
						}
						#endregion
					}
					#endregion
				}
				else
				{
					#region "横配置"
					// In this layout, the flange pass comes first and may split Fig1 into FigW1
					// and FigW2, and the web pass after it uses those lists.
					for (int iP = iWsta; iP <= iWend; iP++)
					{
						MaterialParts P = drawSide.Material.Parts[iP];

						List<Figure2D> FigW1 = null;
						List<Figure2D> FigW2 = null;

						for (int iP1 = 0; iP1 < P.Plate.Count; iP1++)
						{
							Plate Plt = P.Plate[iP1];

							if (beamMat.DrawPlateFlag != 0 || beamMat.DrawPlateData != 0 || Plt.Flag == 0)
							{
								switch (Plt.Kind)
								{
									case LinerEnums.PlateKind.Material_FlgUp:
									case LinerEnums.PlateKind.Material_FlgDn:
										if (beamMat.WebFlg == 1)
										{
											continue;
										}

										DrawInfo.ThickFigure outMat = new DrawInfo.ThickFigure();

										// When both flanges exist, a Normal view draws only FlgUp
										// and a Reverse view draws only FlgDn. When only one
										// flange exists, this block is skipped and that flange is
										// drawn in either view.
										if (FlgUp_F == true && FlgDn_F == true)
										{
											byte iSkip = 1;
											if (Plt.Kind == LinerEnums.PlateKind.Material_FlgUp)
											{
												if (outDView == SideEnums.DView.Normal ||
													(outDView == SideEnums.DView.Reverse && FlgDn_F == false))
												{
													iSkip = 0;
												}
											}
											else if (outDView == SideEnums.DView.Reverse ||
												(outDView == SideEnums.DView.Normal && FlgUp_F == false))
											{
												iSkip = 0;
											}

											if (iSkip == 1)
											{
												continue;
											}
										}

										// Flanges on this path take ExArgsWeb, unlike the other
										// flange passes, which take ExArgsFlg.
										if (ExArgsWeb != null)
										{
											ExArgsWeb.PartsNo = iP;
											ExArgsWeb.PlateNo = iP1;
											Plt = new Plate(ref Plt);
											beamMat.zLNSFDLiner.Reflect_PlateExtraInfo(ref Plt, ExArgsWeb);
										}

										if (beamMat.DrawPlateFlag == 0 &&
											beamMat.DrawPlateData == 1 &&
											Plt.Flag != 0)
										{
											outMat.Flag = DrawFlags.DataFlg.NoDraw;
										}
										outMat.PartsNo = iP;
										outMat.PlateNo = iP1;
										outMat.Kind = 0;
										outMat.PlateKind = Plt.Kind;
										outMat.FHeader = beamMat.FHeader_Solid;

										// This checks beamMat.Material.InpType, while the other branches
										// test placedMaterial.InpType.
										if (beamMat.Material.InpType != LinerEnums.InpType.Elvodor_FLGBrace)
										{
											Plt.Conv_FacePointFigure2D(
												ref tAffine3D, 0,
												out outMat.Fig1,
												out outMat.Fig2);
										}
										else
										{
											// For Elvodor_FLGBrace, only Fig1 is produced from the
											// edge outline, and Fig2 is set to an empty list, not
											// null.
											GetEdgeOutlineFigures(ref beamMat.Material, ref Plt, ref tAffine3D, out outMat.Fig1);
											outMat.Fig2 = new List<Figure2D>();
										}

										MatDraw.MatThickFig.Add(outMat);

										if (beamMat.MatFlgCutBackLine == 1)
										{
											// The cut-back figures and their dotted headers are
											// built the same way as in the face-view vertical
											// layout, with one FHeaderCutSup entry per FigCutSup
											// figure.
											CollectJointCutFigures(
												P, beamMat.PlateAddKind, ref ExArgsWeb,
												Plt.Kind,
												ref beamMat.zLNSFDLiner,
												ref tAffine3D,
												out outMat.FigCutLF,
												out outMat.FigCutNoLF,
												out outMat.FigCutRG,
												out outMat.FigCutNoRG,
												out outMat.FigCutSup,
												out outMat.FigCutNoSup);

											outMat.FHeaderCutLF = beamMat.FHeader_Dot;
											outMat.FHeaderCutRG = beamMat.FHeader_Dot;
											for (int iF001 = 0; iF001 < outMat.FigCutSup.Count; iF001++)
											{
												outMat.FHeaderCutSup.Add(beamMat.FHeader_Dot);
											}
										}

										// The split rules match those of the face-view vertical
										// layout: a side is kept only when its T joint exists.
										if (placedMaterial.InpType == LinerEnums.InpType.Elvodor_FLGBrace ||
											(JointStart_T == null && JointEnd_T == null))
										{
											continue;
										}

										SplitUnbrokenSideFigures(
											LinerEnums.Figure2DSideKind2.PL_StartSide_Outline,
											LinerEnums.Figure2DSideKind2.PL_EndSide_Outline,
											ref outMat.Fig1, out FigW1, out FigW2);

										if (JointStart_T == null)
										{
											FigW1 = null;
										}

										if (JointEnd_T != null)
										{
											continue;
										}
										FigW2 = null;
										break;

									case LinerEnums.PlateKind.MatWeldPL_BraceSheetRib:        // 片面座板リブ
									case LinerEnums.PlateKind.MatWeldPL_BraceTriangleRib:     // 三角リブ

										DrawInfo.ThickFigure outMat2 = new DrawInfo.ThickFigure();
										if (beamMat.DrawPlateFlag == 0 &&
											beamMat.DrawPlateData == 1 &&
											Plt.Flag != 0)
										{
											outMat2.Flag = DrawFlags.DataFlg.NoDraw;
										}
										outMat2.PartsNo = iP;
										outMat2.PlateNo = iP1;
										outMat2.Kind = 1;
										outMat2.PlateKind = Plt.Kind;
										outMat2.FHeader = beamMat.FHeader_Solid;

										// Ribs here take Coord_R.Core.Ps, the untransformed core
										// start point, as their reference and pass no split lists.
										CalcPlateEdgeFigures(
											Plt,
											ref Coord_R.Core.Ps,
											ref tAffine3D,
											ref MatDraw.BaseLine,
											CalcThick_LineType,
											null,
											null,
											false,
											out outMat2.Fig1,
											out outMat2.Fig2);

										MatDraw.MatThickFig.Add(outMat2);

										break;
								}
							}
						}

						// 主板以外
						for (int iPs1 = 0; iPs1 < P.Plate.Count; iPs1++)
						{
							Plate Plt = P.Plate[iPs1];

							if (beamMat.DrawPlateFlag != 0 || beamMat.DrawPlateData != 0 || Plt.Flag == 0)
							{
								if (Plt.Kind == LinerEnums.PlateKind.Material_Web)    // ウェブ
								{
									DrawInfo.ThickFigure outMat2 = new DrawInfo.ThickFigure();
									if (beamMat.DrawPlateFlag == 0 &&
										beamMat.DrawPlateData == 1 &&
										Plt.Flag != 0)
									{
										outMat2.Flag = DrawFlags.DataFlg.NoDraw;
									}
									outMat2.PartsNo = iP;
									outMat2.PlateNo = iPs1;
									outMat2.Kind = 1;
									outMat2.PlateKind = Plt.Kind;
									// Both flanges present gives Dot, and no flanges gives Solid.
									// With only an upper flange, the header is Solid in Reverse
									// and Dot in Normal; with only a lower flange, it is Solid in
									// Normal and Dot in Reverse.
									outMat2.FHeader = beamMat.FHeader_Dot;

									if (FlgUp_F == false && FlgDn_F == false)
									{
										outMat2.FHeader = beamMat.FHeader_Solid;
									}
									else if (FlgUp_F == false || FlgDn_F == false)
									{
										if (FlgUp_F == true)
										{
											if (outDView == SideEnums.DView.Reverse)
											{
												outMat2.FHeader = beamMat.FHeader_Solid;
											}
										}
										else if (outDView == SideEnums.DView.Normal)
										{
											outMat2.FHeader = beamMat.FHeader_Solid;
										}
									}

									// The web receives the FigW1 and FigW2 left by the flange pass
									// of this part, or null when no split took place.
									CalcPlateEdgeFigures(
										Plt,
										ref Coord_R.Core.Ps,
										ref tAffine3D,
										ref MatDraw.BaseLine,
										CalcThick_LineType,
										FigW1,
										FigW2,
										false,
										out outMat2.Fig1,
										out outMat2.Fig2);

									SetEdgeThickFigures(Plt, ref outMat2);

									MatDraw.MatThickFig.Add(outMat2);
								}
							}
						}
					}
					#endregion
				}
			}

			#region "おまけ作業"
			// 線端切り口線の取得
			ApplyCloseHeaders(ref MatDraw,
				beamMat.LfEndCloseHKind,
				beamMat.RgEndCloseHKind,
				ref beamMat.FHeader_Dot);

			// ApplyCloseHeaders, RotateOutlineStart and ApplyCutLines each run once, in that
			// order, over every figure gathered from all parts.
			RotateOutlineStart(ref MatDraw);

			ApplyCutLines(ref MatDraw);

			#region "両端カットライン（エンドクローズ用）"
			byte iCutLStart;
			if (beamMat.LfEndClose == 0)
			{
				iCutLStart = GetJointCode(ref JointStart_I);
			}
			else
			{
				if (beamMat.LfEndClose == 2)
				{
					iCutLStart = 1;
				}
				else
				{
					iCutLStart = 0;
				}
			}

			byte iCutLEnd;
			// RgEndClose follows the same rule, using JointEnd_I.
			if (beamMat.RgEndClose == 0)
			{
				iCutLEnd = GetJointCode(ref JointEnd_I);
			}
			else
			{
				if (beamMat.RgEndClose == 2)
				{
					iCutLEnd = 1;
				}
				else
				{
					iCutLEnd = 0;
				}
			}
			#endregion

			#region "本数計算用情報の作成"
			// Both branches set beamMat.outDataID, and the later calls that take it by ref
			// (DrawMatThickEdges, AddWebCornerFLines, AddSpreadEdgeFLines) then work with it.
			if (beamMat.DrawThick != 0)
			{
				CollectMaterialIds(
					ref MatDraw, iCutLStart, iCutLEnd,
					beamMat.FrameDataID,
					beamMat.Material.Set,
					beamMat.outMatFaceNo,
					ref beamMat.FHeader_Dot,
					ref doc,
					out beamMat.outDataID);

				// When FrameDataID is 0, the outDataID_Line and outDataID_Thick fields are left as
				// they were.
				if (beamMat.FrameDataID != 0)
				{
					SplitThickFigures(
						1, ref MatDraw,
						out beamMat.outDataID_Line1,
						out beamMat.outDataID_Line2,
						out beamMat.outDataID_Line3,
						out beamMat.outDataID_Line4,
						out beamMat.outDataID_Thick2,
						out beamMat.outDataID_Thick2_LineType,
						out beamMat.outDataID_Thick4,
						out beamMat.outDataID_Thick4_LineType
						);
				}

				// CollectFlangeEdges runs twice. This first call fills the web non-scallop
				// outputs, and only when plate extra info was applied; the later call always fills
				// the flange plate end lines.
				if (ExArgsWeb != null)
				{
					CollectFlangeEdges(ref MatDraw,
						ref beamMat.outWebNonScalopLF, ref beamMat.outWebNonScalopRG);
				}

				CollectWebEdgeLines(ref MatDraw,
					ref beamMat.outLWebPlateEndLine,
					ref beamMat.outRWebPlateEndLine,
					ref beamMat.outLWebPlateEndLine_Fig,
					ref beamMat.outRWebPlateEndLine_Fig);

				CollectFlangeEdges(ref MatDraw,
					ref beamMat.outLFlgPlateEndLine,
					ref beamMat.outRFlgPlateEndLine);
			}
			else
			{
				WriteContours(
					ref MatDraw,
					iCutLStart, iCutLEnd,
					ref doc,
					out beamMat.outDataID);
			}
			#endregion

			#region "板端部の板取用"
			// GetCutWidthLines fills front (_F) and back (_B) results for the LF, RG and Sup cuts.
			GetCutWidthLines(ref MatDraw,
				out beamMat.outFlgCutGussetLF_F,
				out beamMat.outFlgCutGussetRG_F,
				out beamMat.outFlgCutGussetSup_F,
				out beamMat.outFlgCutGussetLF_B,
				out beamMat.outFlgCutGussetRG_B,
				out beamMat.outFlgCutGussetSup_B);

			// In face mode with FLGFaceF 1, the front results move to the back slots and the front
			// LF and RG slots become null. ToList builds a new list, so clearing the front Sup
			// list leaves the back copy intact. In this case, DrawMatThickEdges does not run.
			if (beamMat.DrawMode == 0 &&
				beamMat.FLGFaceF == 1)
			{
				beamMat.outFlgCutGussetLF_B = beamMat.outFlgCutGussetLF_F;
				beamMat.outFlgCutGussetLF_F = null;

				beamMat.outFlgCutGussetRG_B = beamMat.outFlgCutGussetRG_F;
				beamMat.outFlgCutGussetRG_F = null;
				beamMat.outFlgCutGussetSup_B = beamMat.outFlgCutGussetSup_F.ToList();
				beamMat.outFlgCutGussetSup_F.Clear();
			}
			else if (beamMat.MatFlgCutBackLine == 1 &&
				beamMat.MatFlgCutFrameLine == 1)
			{
				DrawMatThickEdges(
					ref MatDraw,
					ref beamMat.outFlgCutGussetLF_F,
					ref beamMat.outFlgCutGussetRG_F,
					ref beamMat.outFlgCutGussetSup_F,
					ref beamMat.outFlgCutGussetLF_B,
					ref beamMat.outFlgCutGussetRG_B,
					ref beamMat.outFlgCutGussetSup_B,
					ref beamMat.FHeader_Solid,
					ref doc,
					ref beamMat.outDataID);
			}

			// CollectWebGussetFigures runs in every view and layout, whatever happened to the
			// flange cut results above.
			CollectWebGussetFigures(ref MatDraw,
			out beamMat.outWebCutGussetLF,
			out beamMat.outWebCutGussetRG);
			#endregion

			#region "幅方向のセンター線"
			// outDView is Normal in face mode and may be Reverse in side mode, so the core, width
			// and edge-thick lines follow the same view that chose the headers.
			BuildMaterialLines(outDView,
				ref MatDraw,
				out beamMat.outCoreLine,
				out beamMat.outLWidthLine,
				out beamMat.outRWidthLine,
				out beamMat.outLEdgeThick,
				out beamMat.outREdgeThick);
			#endregion

			#region "ウェブの板厚線情報ほか"

			CollectWebPlateFigures(ref MatDraw.MatThickFig, out beamMat.outWebFaceFigure);

			#endregion

			#region "カバー板の取り合い線"
			// This step takes beamMat.Material, the untransformed member, together with the cross
			// header and the DrawPlateCross setting.
			AddWebCornerFLines(
				ref MatDraw,
				beamMat.DrawPlateCross,
				ref beamMat.zLNSFDLiner,
				ref beamMat.Material,
				ref beamMat.FHeader_Cross,
				ref doc, ref beamMat.outDataID);
			#endregion

			#region "展開板情報の取得"
			// This is the same MatSpreadPL setting that admitted spread plates in the side-view
			// vertical loop.
			if (beamMat.MatSpreadPL == 1)
			{
				AddSpreadEdgeFLines(
					ref MatDraw,
					ref doc,
					ref beamMat.outDataID);
			}
			#endregion

			#region "ブレースリブ用情報"
			if (beamMat.DrawBraceRib != 0)
			{
				CollectBraceRibs(
					ref MatDraw,
					ref doc,
					out beamMat.outBraceRibInfo);
			}
			#endregion

			#region "母材端部情報"
			// mRibCoord comes from the transformed placedMaterial, and FillBeamSide uses it for
			// both ends.
			MaterialCoord mRibCoord = (MaterialCoord)placedMaterial.Coord;
			// The && chain short-circuits, so FillBeamSide is called only when the LF edge ID is
			// non-zero and DrawArea is not 2. DrawArea 2 excludes this end, and DrawArea 1
			// excludes the RG end below.
			if (drawSide.Material.LF.EdgeID != 0 && beamMat.DrawArea != 2 &&
				FillBeamSide(0, ref beamMat, ref mRibCoord, ref drawSide))
			{
				beamMat.outLEdgeFaceNo = drawSide.LfEdge.FaceNo;
				beamMat.outLEdge_LWidthLine = new zDL_Line(ref drawSide.LfEdge.LineR);
				beamMat.outLEdge_RWidthLine = new zDL_Line(ref drawSide.LfEdge.LineL);

				// 拡張情報用
				SideTypes.DataMatDrawD F_L = new SideTypes.DataMatDrawD();

				F_L.FHeader_Solid = beamMat.FHeader_Solid;
				F_L.FHeader_Dot = beamMat.FHeader_Dot;

				SideTypes.MatLineInfo outML = new SideTypes.MatLineInfo();

				// DrawEdge reads drawSide, which by now holds the headers copied earlier and the
				// LfEdge that FillBeamSide filled. AddRange below appends its results, so entries
				// already in beamMat's lists are kept.
				DrawEdge(0,
					ref drawSide,
					ref F_L, ref outML,
					ref doc);

				beamMat.outLEdgeID.AddRange(drawSide.outLEdgeID);
				beamMat.outLEndLine.AddRange(drawSide.outLEndLine);
			}
			if (drawSide.Material.RG.EdgeID != 0 && beamMat.DrawArea != 1 &&
				FillBeamSide(1, ref beamMat, ref mRibCoord, ref drawSide))
			{
				beamMat.outREdgeFaceNo = drawSide.RgEdge.FaceNo;
				beamMat.outREdge_LWidthLine = new zDL_Line(ref drawSide.RgEdge.LineR);
				beamMat.outREdge_RWidthLine = new zDL_Line(ref drawSide.RgEdge.LineL);

				// 拡張情報用
				SideTypes.DataMatDrawD F_R = new SideTypes.DataMatDrawD();

				F_R.FHeader_Solid = beamMat.FHeader_Solid;
				F_R.FHeader_Dot = beamMat.FHeader_Dot;

				SideTypes.MatLineInfo outME = new SideTypes.MatLineInfo();

				// This call mirrors the LF call, using end index 1, RgEdge and the outREdgeID and
				// outREndLine lists.
				DrawEdge(1,
					ref drawSide,
					ref F_R, ref outME,
					ref doc);

				beamMat.outREdgeID.AddRange(drawSide.outREdgeID);
				beamMat.outREndLine.AddRange(drawSide.outREndLine);
			}

			// The cap lines are always copied, even when no edge was drawn, so they keep whatever
			// drawSide holds.
			beamMat.outCapL_LineS = drawSide.outCapL_LineS;
			beamMat.outCapL_LineE = drawSide.outCapL_LineE;
			beamMat.outCapR_LineS = drawSide.outCapR_LineS;
			beamMat.outCapR_LineE = drawSide.outCapR_LineE;

			#endregion

			#endregion
		}

		/// <summary>
		/// 基準線: the member's face core line (faceNo) seen in the beam's view, from above (ZX)
		/// for DrawMode 0 and from the side (ZY) otherwise, the planes BuildMaterialSide draws the
		/// same member on. A partIndex of -1 means the whole member, as in PartFaceLine.
		/// </summary>
		private static zDL_Line ConvMatDrawBaseLine(byte vbytDrawMode, byte vbytFaceNo, ref Material robjMaterial, int vintPartsNo)
		{
			// Any DrawMode other than 0, not only 1, selects the ZY plane.
			return PartFaceLine(vbytDrawMode == 0 ? Geometry3D.enm.ConvPlane.ZX : Geometry3D.enm.ConvPlane.ZY, vbytFaceNo, ref robjMaterial, vintPartsNo);
		}

		/// <summary>
		/// 中心線: the member's centre line and one centre line per part, in part order, seen in
		/// the beam's view (ZX for DrawMode 0, ZY otherwise).
		/// </summary>
		private static void MatDrawCoreLine(byte vbytDrawMode, ref Material robjMaterial, out zDL_Line robjCenterLine, out List<zDL_Line> rcolCenterPartsLine)
		{
			// The plane is chosen by the same DrawMode test as in ConvMatDrawBaseLine, so the
			// centre lines and the base line always come from the same view.
			BuildPartLines(vbytDrawMode == 0 ? Geometry3D.enm.ConvPlane.ZX : Geometry3D.enm.ConvPlane.ZY, ref robjMaterial, out robjCenterLine, out rcolCenterPartsLine);
		}
	}
}
