/*
 * Draws the side view of steel members into a SteelFrame.DrawingDocument and records what it added
 * in the out lists of the MatDrawSide it was given. GetMatDrawSide picks the range of MatLine
 * entries to draw and resolves each part's material through zLNSFDLiner. Straight entries become
 * outline segments, either directly or through zLNMaterialSide.GetDataMatDrawD, and then go to
 * DrawSideLines. Arc entries go through GetDataMatDrawDA and AddArcData. DrawSideLines runs
 * DrawEdge on the first part of the range, then draws closing lines, mid lines and the outer
 * polylines. DrawEdge moves the member's end points to where the edge left them, so it runs before
 * anything reads those points.
 */
using System;
using System.Collections.Generic;

namespace LN
{
	public partial class zLNDrawMaterial
	{
		/// <summary>
		/// These shapes, given by number, are grouped with PL3次曲線1: they skip the plain face-0 path
		/// in GetMatDrawSide, and on face 0 DrawSideLines draws their mid lines.
		/// </summary>
		private const SteelFrame.BarModel.BarEnums.Shape MidLineShapeA = (SteelFrame.BarModel.BarEnums.Shape)54;
		private const SteelFrame.BarModel.BarEnums.Shape MidLineShapeB = (SteelFrame.BarModel.BarEnums.Shape)110;

		/// <summary>
		/// Replaces the caller's list with a new list of the same length. Each non-null figure
		/// becomes a new Figure2D built from it, and each null entry stays null at its position.
		/// The list the caller passed in is left as it was.
		/// </summary>
		private static void CopyFigures(ref List<zLNSFDLiner.Types.Figure2D> figures)
		{
			List<zLNSFDLiner.Types.Figure2D> copies = new List<zLNSFDLiner.Types.Figure2D>();
			for (int i = 0; i < figures.Count; i++)
			{
				if (figures[i] == null)
				{
					copies.Add(null);
				}
				else
				{
					copies.Add(new zLNSFDLiner.Types.Figure2D(figures[i]));
				}
			}
			figures = new List<zLNSFDLiner.Types.Figure2D>();
			figures.AddRange(copies);
		}

		/// <summary>
		/// 	<para>部材を描画し、描画に必要な情報を取得します。</para>
		/// </summary>
		public static void GetMatDrawSide(ref DrawTypes.MatDrawSide robjData, ref SteelFrame.DrawingDocument robjF6x)
		{
			// With no entries nothing is drawn and outMatLineOnOff is left untouched.
			if (robjData.MatLine.Count == 0) {
				return;
			}
			int i = 0;
			// Appends one 0 flag per entry. A flag turns to 1 only after its entry is drawn, so
			// entries outside the chosen range, or whose material lookup fails, stay 0.
			for (i = 0; i <= robjData.MatLine.Count - 1; i++) {
				robjData.outMatLineOnOff.Add(0);
			}
			//		[ MatLine ] （そのまま描画できる部材、Arc等の描画できない部材があるので、ライナー毎の部材情報）
			Type TypCheck = robjData.MatLine[0].GetType();
			byte MatLineTyp = 0;
			// The first entry's type decides the branch, and every entry in the range is then cast
			// to that same type.
			if (TypCheck.Equals(typeof(DrawTypes.MatArc)))
			{
				MatLineTyp = 1;
			}
			// The range defaults to 0..0, so a single entry, or a DrawMatLineNo past the end of
			// the list, draws only entry 0.
			int MatLoopS = 0;
			int MatLoopE = 0;
			if (robjData.MatLine.Count > 1)
			{
				if (robjData.DrawMatLineNo != -1)
				{
					if (robjData.MatLine.Count > robjData.DrawMatLineNo)
					{
						MatLoopS = robjData.DrawMatLineNo;
						MatLoopE = MatLoopS;
					}
				}
				else
				{
					// 部材をからませる時
					GetPartRange(ref robjData.Material, robjData.FaceNo, robjData.DView, out MatLoopS, out MatLoopE);
				}
			}

			SteelFrame.BarModel.BarTypes.Material m = null;
			int idx = -1;

			// Parts is indexed in step with MatLine, so index i names both the geometry and its
			// part.
			for (i = MatLoopS; i <= MatLoopE; i++)
			{
				// The material is looked up only when BzMatID differs from the previous part's, so
				// IDs 5, 5, 7 cause two lookups. A failed lookup resets idx to -1 so the next part
				// retries even with the same ID, and the failed entry is skipped with its flag
				// left at 0.
				if (idx != robjData.Material.Parts[i].BzMatID)
				{
					idx = robjData.Material.Parts[i].BzMatID;
					if (!robjData.zLNSFDLiner.Get_BzMaterial(idx, out m))
					{
						idx = -1;
						continue;
					}
				}
				if (MatLineTyp != 1) {
					DrawTypes.MatLine objMatLine = (DrawTypes.MatLine)robjData.MatLine[i];

					//		[ zLNMaterialSide ] 引き渡し
					zLNMaterialSide.Types.DataMatDrawD objDataMatDrawD = new zLNMaterialSide.Types.DataMatDrawD();

					objDataMatDrawD.Material = m;
					objDataMatDrawD.MaterialSet = robjData.Material.Parts[i].Set;
					// A line's own FaceNo overrides the drawing's, unless it is 0.
					if (objMatLine.FaceNo == 0)
					{
						objDataMatDrawD.FaceNo = robjData.FaceNo;
					}
					else
					{
						objDataMatDrawD.FaceNo = objMatLine.FaceNo;
					}
					objDataMatDrawD.DView = robjData.DView;

					objDataMatDrawD.ThickMode = 0;

					// EndCut encodes which ends are cut: both gives 1, left only gives 2, right
					// only gives 3, and neither (or any other flag values) gives 0. For example,
					// LfEndCut 0 and RgEndCut 1 give 3.
					objDataMatDrawD.EndCut = 0;
					if (robjData.LfEndCut == 1 & robjData.RgEndCut == 1)
					{
						objDataMatDrawD.EndCut = 1;
					}
					else if (robjData.LfEndCut == 1 & robjData.RgEndCut == 0)
					{
						objDataMatDrawD.EndCut = 2;
					}
					else if (robjData.LfEndCut == 0 & robjData.RgEndCut == 1)
					{
						objDataMatDrawD.EndCut = 3;
					}
					objDataMatDrawD.FHeader_Solid = robjData.FHeader_Solid;
					objDataMatDrawD.FHeader_Dot = robjData.FHeader_Dot;

					objDataMatDrawD.PosL.AddRange(objMatLine.PosL);
					objDataMatDrawD.PosR.AddRange(objMatLine.PosR);
					objDataMatDrawD.CLine = objMatLine.CLine;
					objDataMatDrawD.ThickOneSideMode = robjData.ThickOneSideMode;
					objDataMatDrawD.ThickOneSideFix = robjData.ThickOneSideFix;

					//		[ zLNMaterialSide ] 呼出し、個別描画データ取得
					zLNMaterialSide.Types.MatLineInfo objMatLineInfo;
					// On face 0 for ordinary shapes, or when the material ID is 0, the outlines
					// come straight from PosL and PosR without GetDataMatDrawD. Each pair of
					// neighbouring points becomes one DetailLine1 segment, so 3 points give 2
					// segments and fewer than 2 points give none.
					if ((objDataMatDrawD.Material.Shape != SteelFrame.BarModel.BarEnums.Shape.PL3次曲線1 &&
							objDataMatDrawD.Material.Shape != MidLineShapeA &&
							objDataMatDrawD.Material.Shape != MidLineShapeB &&
							objDataMatDrawD.FaceNo == 0) ||
							idx == 0)
					{
						// 端面図 片面
						objMatLineInfo = new zLNMaterialSide.Types.MatLineInfo();
						for (int j = 0; j <= objDataMatDrawD.PosL.Count - 2; j++)
						{
							objMatLineInfo.MatLineL.Add(new zLNMaterialSide.Types.LineInfo(objDataMatDrawD.PosL[j], objDataMatDrawD.PosL[j + 1], SteelFrame.DrawingDocument.DocumentEnums.LineKind.DetailLine1, zLNMaterialSide.Enums.TKind.None));
						}
						for (int j = 0; j <= objDataMatDrawD.PosR.Count - 2; j++)
						{
							objMatLineInfo.MatLineR.Add(new zLNMaterialSide.Types.LineInfo(objDataMatDrawD.PosR[j], objDataMatDrawD.PosR[j + 1], SteelFrame.DrawingDocument.DocumentEnums.LineKind.DetailLine1, zLNMaterialSide.Enums.TKind.None));
						}
					}
					else
					{
						zLNMaterialSide.GetDataMatDrawD(ref objDataMatDrawD, out objMatLineInfo);
					}

					// Only the first part in the range draws the edge treatments in DrawSideLines,
					// so an edge spanning several parts is drawn once.
					byte PolygonOnOff = 0;
					if (i == MatLoopS) {
						PolygonOnOff = 1;
					}
					// Weld and bevel data go to the longer DrawSideLines overload only for these
					// shapes. An arched coordinate passes nulls for all four values.
					if (robjData.DrawWeldInfo != 0)
					{
						if (objDataMatDrawD.Material.Shape == SteelFrame.BarModel.BarEnums.Shape.H形鋼2 ||
								objDataMatDrawD.Material.Shape == SteelFrame.BarModel.BarEnums.Shape.H形鋼3 ||
								objDataMatDrawD.Material.Shape == SteelFrame.BarModel.BarEnums.Shape.PL3次曲線1 ||
								objDataMatDrawD.Material.Shape == SteelFrame.BarModel.BarEnums.Shape.Rolled_Section ||
								objDataMatDrawD.Material.Shape == SteelFrame.BarModel.BarEnums.Shape.Rolled_SectionN ||
								objDataMatDrawD.Material.Shape == SteelFrame.BarModel.BarEnums.Shape.Rolled_Section1)
						{
							zLNSFDLiner.Types.MaterialConWeld LfConWeld;
							zLNSFDLiner.Types.MaterialConWeld RgConWeld;
							Dictionary<byte, double> LF_xBevelSta1;
							Dictionary<byte, double> RG_xBevelSta1;
							if (robjData.Material.Parts[i].CoordKind == zLNSFDLiner.Enums.MaterialCoordKind.Straight)
							{
								zLNSFDLiner.Types.MaterialCoord Coord = (zLNSFDLiner.Types.MaterialCoord)(robjData.Material.Parts[i].Coord);
								LfConWeld = Coord.LF_WeldInfo;
								RgConWeld = Coord.RG_WeldInfo;
								LF_xBevelSta1 = Coord.LF_xBevelSta1;
								RG_xBevelSta1 = Coord.RG_xBevelSta1;
							}
							else
							{
								zLNSFDLiner.Types.MaterialCoordArch Coord = (zLNSFDLiner.Types.MaterialCoordArch)(robjData.Material.Parts[i].Coord);
								LfConWeld = null;
								RgConWeld = null;
								LF_xBevelSta1 = null;
								RG_xBevelSta1 = null;
							}
							DrawSideLines(ref robjData, ref objDataMatDrawD, ref objMatLineInfo, ref LfConWeld, ref RgConWeld, PolygonOnOff, ref LF_xBevelSta1, ref RG_xBevelSta1, ref robjF6x);
						}
						else
						{
							DrawSideLines(ref robjData, ref objDataMatDrawD, ref objMatLineInfo, PolygonOnOff, ref robjF6x);
						}
					}
					else
					{
						DrawSideLines(ref robjData, ref objDataMatDrawD, ref objMatLineInfo, PolygonOnOff, ref robjF6x);
					}
				} else {
					// Arc parts always use EndCut 1 and the drawing's FaceNo, with no per-entry
					// override.
					zLNMaterialSide.Types.DataMatDrawDA objDataMatDrawDA = new zLNMaterialSide.Types.DataMatDrawDA();

					objDataMatDrawDA.Material = m;
					objDataMatDrawDA.MaterialSet = robjData.Material.Parts[i].Set;
					objDataMatDrawDA.FaceNo = robjData.FaceNo;
					objDataMatDrawDA.DView = robjData.DView;

					objDataMatDrawDA.EndCut = 1;

					objDataMatDrawDA.FHeader_Solid = robjData.FHeader_Solid;
					objDataMatDrawDA.FHeader_Dot = robjData.FHeader_Dot;

					objDataMatDrawDA.ArcL = ((DrawTypes.MatArc)robjData.MatLine[i]).ArcL;
					objDataMatDrawDA.ArcR = ((DrawTypes.MatArc)robjData.MatLine[i]).ArcR;
					objDataMatDrawDA.CArc = ((DrawTypes.MatArc)robjData.MatLine[i]).CArc;
					objDataMatDrawDA.ThickOneSideMode = robjData.ThickOneSideMode;
					objDataMatDrawDA.ThickOneSideFix = robjData.ThickOneSideFix;

					zLNMaterialSide.Types.MatArcInfo objMatArcInfo;

					zLNMaterialSide.GetDataMatDrawDA(ref objDataMatDrawDA, out objMatArcInfo);
					AddArcData(ref robjData, ref objDataMatDrawDA, ref objMatArcInfo, ref robjF6x);
				}
				// 描画できたフラグ
				robjData.outMatLineOnOff[i] = 1;
			}
		}

		/// <summary>
		/// Draws one straight part: optional edge treatments, closing lines at the ends, mid lines
		/// between the outlines, and the PosL/PosR outlines themselves. Each new entity ID is
		/// appended to the matching out list on robjData. PosL and PosR must each hold at least one
		/// point, because both ends are read unconditionally.
		/// </summary>
		private static void DrawSideLines(ref DrawTypes.MatDrawSide robjData, ref zLNMaterialSide.Types.DataMatDrawD robjDrawD, ref zLNMaterialSide.Types.MatLineInfo robjLineInfo, byte PolygonOnOff, ref SteelFrame.DrawingDocument robjF6x)
		{
			// The trimming to the plate joint lines further down changes objMatLine, so
			// AddMatLines draws the trimmed mid lines.
			zLNMaterialSide.Types.MatLineInfo objMatLine = new zLNMaterialSide.Types.MatLineInfo(ref robjLineInfo);

			int kc;
			Geometry.zDL_Line MatLine_LR;
			Geometry.zDL_Point StPo = default(Geometry.zDL_Point), EdPo = default(Geometry.zDL_Point);
			byte doMatLine = 0;
			byte objLfClose = robjData.LfClose;
			byte objRgClose = robjData.RgClose;
			SteelFrame.DrawingDocument.DocumentTypes.FHeader LfHeader;
			SteelFrame.DrawingDocument.DocumentTypes.FHeader RgHeader;
			// A CloseHKind of 1 selects the dotted header for that end; any other value selects
			// solid.
			if (robjData.LfCloseHKind != 1)
			{
				LfHeader = robjDrawD.FHeader_Solid;
			}
			else
			{
				LfHeader = robjDrawD.FHeader_Dot;
			}
			if (robjData.RgCloseHKind != 1)
			{
				RgHeader = robjDrawD.FHeader_Solid;
			}
			else
			{
				RgHeader = robjDrawD.FHeader_Dot;
			}
			// A drawn edge clears the close flag for its side, so no closing line is added on that
			// end later. DrawEdge also moves the ends of PosL and PosR, and everything below reads
			// the moved points.
			if (PolygonOnOff != 0)
			{
				// 片面端面線
				// Left
				if (robjData.LfEdge != null)
				{
					DrawEdge(0, ref robjData, ref robjDrawD, ref robjLineInfo, ref robjF6x);
					objLfClose = 0;
				}
				// Right
				if (robjData.RgEdge != null)
				{
					DrawEdge(1, ref robjData, ref robjDrawD, ref robjLineInfo, ref robjF6x);
					objRgClose = 0;
				}

			}
			byte doClose = 0;
			// Only the NULL shape variants connect outlines to mid lines and snap plain end lines
			// to the mid line ends.
			if (robjDrawD.Material.Shape == SteelFrame.BarModel.BarEnums.Shape.NULL || robjDrawD.Material.Shape == SteelFrame.BarModel.BarEnums.Shape.NULL1 ||
					robjDrawD.Material.Shape == SteelFrame.BarModel.BarEnums.Shape.NULL2 || robjDrawD.Material.Shape == SteelFrame.BarModel.BarEnums.Shape.NULL3 || robjDrawD.Material.Shape == SteelFrame.BarModel.BarEnums.Shape.NULL4)
			{
				doClose = 1;
			}
			SteelFrame.DrawingDocument.DocumentTypes.FLine FLine = new SteelFrame.DrawingDocument.DocumentTypes.FLine();
			// FaceNo 0 goes to the else branch. That branch only closes the ends, and draws mid
			// lines for MidLineShapeA, MidLineShapeB and PL3次曲線1.
			if (robjDrawD.FaceNo != 0)
			{
				// 図面に面、ラインがある
				if (ResolveSideFlag(robjData.Material.Set, robjDrawD.FaceNo) == 1)
				{
					// 端面を閉じる
					if ((robjData.FrameDraw == 1) & (doClose == 1))
					{
						// 部材外形線
						if (objMatLine.MatLineL.Count != 0)
						{
							// Left
							if (objLfClose != 2)
							{
								// Connects the left end of the outline to the start of the first
								// mid line. A close flag of 2 suppresses this connector on that
								// end.
								FLine.Ps = robjDrawD.PosL[0];
								FLine.Pe = objMatLine.MatLineL[0].Line.Ps;
								robjData.outLDataID.Add(robjF6x.Real.Add(ref LfHeader, ref FLine));
							}
							// Right
							if (objRgClose != 2)
							{
								FLine.Ps = robjDrawD.PosL[robjDrawD.PosL.Count - 1];
								FLine.Pe = objMatLine.MatLineL[objMatLine.MatLineL.Count - 1].Line.Pe;
								robjData.outLDataID.Add(robjF6x.Real.Add(ref RgHeader, ref FLine));
							}
						}
						if (objMatLine.MatLineR.Count != 0)
						{
							// Left
							if (objLfClose != 2)
							{
								FLine.Ps = robjDrawD.PosR[0];
								FLine.Pe = objMatLine.MatLineR[0].Line.Ps;
								robjData.outRDataID.Add(robjF6x.Real.Add(ref LfHeader, ref FLine));
							}
							// Right
							if (objRgClose != 2)
							{
								FLine.Ps = robjDrawD.PosR[robjDrawD.PosR.Count - 1];
								FLine.Pe = objMatLine.MatLineR[objMatLine.MatLineR.Count - 1].Line.Pe;
								robjData.outRDataID.Add(robjF6x.Real.Add(ref RgHeader, ref FLine));
							}
						}
					}
					// 中間ライナー描画
					AddMatLines(ref robjData, ref objMatLine, ref robjF6x);
				}
				else
				{
					// On this side flag the ends are closed straight across from PosL to PosR.
					// doMatLine defers the mid lines until after the plate joint trimming below.
					if ((robjData.FrameDraw == 1) & (doClose == 1))
					{
						if (objLfClose == 1)
						{
							FLine.Ps = robjDrawD.PosL[0];
							FLine.Pe = robjDrawD.PosR[0];
							kc = robjF6x.Real.Add(ref LfHeader, ref FLine);
							robjData.outCloseID.Add(kc);
							robjData.outLCloseID.Add(kc);
						}
						if (objRgClose == 1)
						{
							FLine.Ps = robjDrawD.PosL[robjDrawD.PosL.Count - 1];
							FLine.Pe = robjDrawD.PosR[robjDrawD.PosR.Count - 1];
							kc = robjF6x.Real.Add(ref RgHeader, ref FLine);
							robjData.outCloseID.Add(kc);
							robjData.outRCloseID.Add(kc);
						}
					}
					doMatLine = 1;
				}
				if (objLfClose == 1)
				{
					// 展開画面のライナー外形線（端部） Left
					if (doClose == 1 & doMatLine == 1)
					{
						LfHeader = robjData.FHeader_Dot;
					}
					byte doLineOutM = 1;
					// With a plate joint line on this end, the end line is built from it.
					// Otherwise it runs across the end: from the mid line ends when doClose is set
					// and mid lines exist, else from PosL[0] to PosR[0].
					if (!object.ReferenceEquals(robjData.LfItaJ, null))
					{
						MatLine_LR = new Geometry.zDL_Line(ref robjData.LfItaJ);
						// The first left and right mid lines are cut where they cross the joint
						// line. Those crossings become the joint line's start and end, so the end
						// line and the mid lines meet exactly.
						if (doMatLine == 1)
						{
							if (objMatLine.MatLineL.Count != 0)
							{
								Geometry.zDLCAD.Cross.LineToLine(ref objMatLine.MatLineL[0].Line, ref MatLine_LR, ref StPo);
								MatLine_LR.Ps = StPo;
								objMatLine.MatLineL[0].Line.Ps = StPo;
							}
							if (objMatLine.MatLineR.Count != 0)
							{
								Geometry.zDLCAD.Cross.LineToLine(ref objMatLine.MatLineR[0].Line, ref MatLine_LR, ref EdPo);
								MatLine_LR.Pe = EdPo;
								objMatLine.MatLineR[0].Line.Ps = EdPo;
							}
						}
						else if (!TrimLineToBoundary(0, ref robjDrawD, ref objMatLine, ref MatLine_LR))
						{
							// When TrimLineToBoundary returns false, no end line is drawn for this
							// side.
							doLineOutM = 0;
						}
						FLine.Ps = MatLine_LR.Ps;
						FLine.Pe = MatLine_LR.Pe;
					}
					else
					{
						if (doClose == 1 & objMatLine.MatLineL.Count != 0)
						{
							FLine.Ps = objMatLine.MatLineL[0].Line.Ps;
						}
						else
						{
							FLine.Ps = robjDrawD.PosL[0];
						}
						if (doClose == 1 & objMatLine.MatLineR.Count != 0)
						{
							FLine.Pe = objMatLine.MatLineR[0].Line.Ps;
						}
						else
						{
							FLine.Pe = robjDrawD.PosR[0];
						}
					}
					if (robjData.FrameDraw == 1 & doLineOutM == 1)
					{
						kc = robjF6x.Real.Add(ref LfHeader, ref FLine);
						robjData.outCloseID.Add(kc);
						robjData.outLCloseID.Add(kc);
					}
				}
				// Mirrors the left end, using the last outline points and the end points (Pe) of
				// the last mid lines.
				if (objRgClose == 1)
				{
					// Right
					if (doClose == 1 & doMatLine == 1)
					{
						RgHeader = robjData.FHeader_Dot;
					}
					byte doLineOutM = 1;
					if (!object.ReferenceEquals(robjData.RgItaJ, null))
					{
						MatLine_LR = new Geometry.zDL_Line(ref robjData.RgItaJ);
						if (doMatLine == 1)
						{
							if (objMatLine.MatLineL.Count != 0)
							{
								Geometry.zDLCAD.Cross.LineToLine(ref objMatLine.MatLineL[objMatLine.MatLineL.Count - 1].Line, ref MatLine_LR, ref StPo);
								MatLine_LR.Ps = StPo;
								objMatLine.MatLineL[objMatLine.MatLineL.Count - 1].Line.Pe = StPo;
							}
							if (objMatLine.MatLineR.Count != 0)
							{
								Geometry.zDLCAD.Cross.LineToLine(ref objMatLine.MatLineR[objMatLine.MatLineR.Count - 1].Line, ref MatLine_LR, ref EdPo);
								MatLine_LR.Pe = EdPo;
								objMatLine.MatLineR[objMatLine.MatLineR.Count - 1].Line.Pe = EdPo;
							}
						}
						else if (!TrimLineToBoundary(1, ref robjDrawD, ref objMatLine, ref MatLine_LR))
						{
							doLineOutM = 0;
						}
						FLine.Ps = MatLine_LR.Ps;
						FLine.Pe = MatLine_LR.Pe;
					}
					else
					{
						if (doClose == 1 & objMatLine.MatLineL.Count != 0)
						{
							FLine.Ps = objMatLine.MatLineL[objMatLine.MatLineL.Count - 1].Line.Pe;
						}
						else
						{
							FLine.Ps = robjDrawD.PosL[robjDrawD.PosL.Count - 1];
						}
						if (doClose == 1 & objMatLine.MatLineR.Count != 0)
						{
							FLine.Pe = objMatLine.MatLineR[objMatLine.MatLineR.Count - 1].Line.Pe;
						}
						else
						{
							FLine.Pe = robjDrawD.PosR[robjDrawD.PosR.Count - 1];
						}
					}
					if (robjData.FrameDraw == 1 & doLineOutM == 1)
					{
						kc = robjF6x.Real.Add(ref RgHeader, ref FLine);
						robjData.outCloseID.Add(kc);
						robjData.outRCloseID.Add(kc);
					}
				}
			}
			else
			{
				// On face 0, each end is closed straight across from PosL to PosR when its flag is
				// 1.
				if ((objLfClose == 1) & (robjData.FrameDraw == 1))
				{
					// 両面図でないかつ閉じる
					FLine.Ps = robjDrawD.PosL[0];
					FLine.Pe = robjDrawD.PosR[0];
					kc = robjF6x.Real.Add(ref LfHeader, ref FLine);
					robjData.outCloseID.Add(kc);
					robjData.outLCloseID.Add(kc);
				}
				if ((objRgClose == 1) & (robjData.FrameDraw == 1))
				{
					// 両面図でないかつ閉じる
					FLine.Ps = robjDrawD.PosL[robjDrawD.PosL.Count - 1];
					FLine.Pe = robjDrawD.PosR[robjDrawD.PosR.Count - 1];
					kc = robjF6x.Real.Add(ref RgHeader, ref FLine);
					robjData.outCloseID.Add(kc);
					robjData.outRCloseID.Add(kc);
				}
				if ((robjDrawD.Material.Shape == SteelFrame.BarModel.BarEnums.Shape.PL3次曲線1) ||
						(robjDrawD.Material.Shape == MidLineShapeA) ||
						(robjDrawD.Material.Shape == MidLineShapeB))
				{
					// 中間ライン線のみ描画（ナーリング）
					doMatLine = 1;
				}
			}
			if (doMatLine == 1)
			{
				AddMatLines(ref robjData, ref objMatLine, ref robjF6x);
			}
			// EndLine準備
			Geometry.zDL_Line LLine2 = new Geometry.zDL_Line(robjDrawD.PosL[0], robjDrawD.PosR[0]);
			// The end lines record the end spans as they stand after any DrawEdge adjustment. When
			// an edge was drawn, its own end line was added to the same list before this one.
			robjData.outLEndLine.Add(LLine2);
			Geometry.zDL_Line RLine2 = new Geometry.zDL_Line(robjDrawD.PosL[robjDrawD.PosL.Count - 1], robjDrawD.PosR[robjDrawD.PosR.Count - 1]);
			robjData.outREndLine.Add(RLine2);
			// 単線図化
			if (robjData.FrameDraw == 1)
			{
				// Each neighbouring pair of outline points becomes one solid line, so n points
				// give n-1 lines per side.
				for (int Lp = 0; Lp <= robjDrawD.PosL.Count - 2; Lp++)
				{
					FLine.Ps = robjDrawD.PosL[Lp];
					FLine.Pe = robjDrawD.PosL[Lp + 1];
					robjData.outLDataID.Add(robjF6x.Real.Add(ref robjData.FHeader_Solid, ref FLine));
				}
			}
			if (robjData.FrameDraw == 1)
			{
				for (int Lp = 0; Lp <= robjDrawD.PosR.Count - 2; Lp++)
				{
					FLine.Ps = robjDrawD.PosR[Lp];
					FLine.Pe = robjDrawD.PosR[Lp + 1];
					robjData.outRDataID.Add(robjF6x.Real.Add(ref robjData.FHeader_Solid, ref FLine));
				}
			}
		}

		/// <summary>
		/// Draws the left (LR 0) or right (LR 1) edge treatment through GetMatDrawEdge. It then
		/// moves that end of PosL, PosR and the first or last mid lines to where the edge placed
		/// them. Does nothing when that side has no edge.
		/// </summary>
		private static void DrawEdge(byte LR, ref DrawTypes.MatDrawSide robjData, ref zLNMaterialSide.Types.DataMatDrawD robjDrawD, ref zLNMaterialSide.Types.MatLineInfo robjLineInfo, ref SteelFrame.DrawingDocument robjF6x)
		{
			DrawTypes.MatEdge edg;
			if (LR == 0)
			{
				edg = robjData.LfEdge;
			}
			else
			{
				edg = robjData.RgEdge;
			}
			if (edg == null)
			{
				return;
			}

			DrawTypes.MatDrawEdge MatDrawEdg = new DrawTypes.MatDrawEdge();
			MatDrawEdg.LineL = edg.LineL;
			MatDrawEdg.LineR = edg.LineR;
			MatDrawEdg.FaceNo = edg.FaceNo;
			MatDrawEdg.Parts = edg.Parts;
			MatDrawEdg.BlindCt = edg.BlindCt;
			MatDrawEdg.LR = LR;
			// MatLine is filled in a fixed order: outer left segment, left mid line, right mid
			// line, outer right segment. LR 0 takes the first segments and LR 1 the last ones, so
			// each outline needs at least two points here.
			if (robjDrawD.PosL.Count != 0 & robjDrawD.PosR.Count != 0)
			{
				if (LR == 0)
				{
					MatDrawEdg.MatLine.Add(new Geometry.zDL_Line(robjDrawD.PosL[0], robjDrawD.PosL[1]));
					if (robjLineInfo.MatLineL.Count != 0)
					{
						MatDrawEdg.MatLine.Add(robjLineInfo.MatLineL[0].Line);
					}
					if (robjLineInfo.MatLineR.Count != 0)
					{
						MatDrawEdg.MatLine.Add(robjLineInfo.MatLineR[0].Line);
					}
					MatDrawEdg.MatLine.Add(new Geometry.zDL_Line(robjDrawD.PosR[0], robjDrawD.PosR[1]));
				}
				else
				{
					MatDrawEdg.MatLine.Add(new Geometry.zDL_Line(robjDrawD.PosL[robjDrawD.PosL.Count - 2], robjDrawD.PosL[robjDrawD.PosL.Count - 1]));
					if (robjLineInfo.MatLineL.Count != 0)
					{
						MatDrawEdg.MatLine.Add(robjLineInfo.MatLineL[robjLineInfo.MatLineL.Count - 1].Line);
					}
					if (robjLineInfo.MatLineR.Count != 0)
					{
						MatDrawEdg.MatLine.Add(robjLineInfo.MatLineR[robjLineInfo.MatLineR.Count - 1].Line);
					}
					MatDrawEdg.MatLine.Add(new Geometry.zDL_Line(robjDrawD.PosR[robjDrawD.PosR.Count - 2], robjDrawD.PosR[robjDrawD.PosR.Count - 1]));
				}
			}
			MatDrawEdg.FHeader_Solid = robjDrawD.FHeader_Solid;
			MatDrawEdg.FHeader_Dot = robjDrawD.FHeader_Dot;
			GetMatDrawEdge(ref MatDrawEdg, ref robjF6x);

			// Cap lines are assigned, not appended, so robjData keeps only the latest edge's cap
			// lines per side.
			if (LR == 0)
			{
				robjData.outLEdgeID.AddRange(MatDrawEdg.outEdgeID);
				robjData.outLEndLine.Add(MatDrawEdg.outEndLine);
				robjData.outCapL_LineS = MatDrawEdg.outCapLineS;
				robjData.outCapL_LineE = MatDrawEdg.outCapLineE;
			}
			else
			{
				robjData.outREdgeID.AddRange(MatDrawEdg.outEdgeID);
				robjData.outREndLine.Add(MatDrawEdg.outEndLine);
				robjData.outCapR_LineS = MatDrawEdg.outCapLineS;
				robjData.outCapR_LineE = MatDrawEdg.outCapLineE;
			}

			// outMatLine is read back with the same index walk, so each output updates the line
			// that went in at its position. For example, with no left mid lines, outputs 0, 1 and
			// 2 go to PosL, MatLineR and PosR. The left end takes start points (Ps) and the right
			// end takes end points (Pe).
			if (robjDrawD.PosL.Count != 0 & robjDrawD.PosR.Count != 0)
			{
				if (LR == 0)
				{
					int i = 0;
					robjDrawD.PosL[0] = MatDrawEdg.outMatLine[i].Ps;
					if (robjLineInfo.MatLineL.Count != 0)
					{
						i++;
						robjLineInfo.MatLineL[0].Line.Ps = MatDrawEdg.outMatLine[i].Ps;
					}
					if (robjLineInfo.MatLineR.Count != 0)
					{
						i++;
						robjLineInfo.MatLineR[0].Line.Ps = MatDrawEdg.outMatLine[i].Ps;
					}
					i++;
					robjDrawD.PosR[0] = MatDrawEdg.outMatLine[i].Ps;
				}
				else
				{
					int i = 0;
					robjDrawD.PosL[robjDrawD.PosL.Count - 1] = MatDrawEdg.outMatLine[i].Pe;
					if (robjLineInfo.MatLineL.Count != 0)
					{
						i++;
						robjLineInfo.MatLineL[robjLineInfo.MatLineL.Count - 1].Line.Pe = MatDrawEdg.outMatLine[i].Pe;
					}
					if (robjLineInfo.MatLineR.Count != 0)
					{
						i++;
						robjLineInfo.MatLineR[robjLineInfo.MatLineR.Count - 1].Line.Pe = MatDrawEdg.outMatLine[i].Pe;
					}
					i++;
					robjDrawD.PosR[robjDrawD.PosR.Count - 1] = MatDrawEdg.outMatLine[i].Pe;
				}
				// The outMatID entries join outCloseID alongside the closing lines that
				// DrawSideLines adds.
				for (int i = 0; i < MatDrawEdg.outMatID.Count; i++)
				{
					robjData.outCloseID.Add(MatDrawEdg.outMatID[i]);
				}
			}
		}
	}
}
