/*
 * Builds front and back 3D figure groups for one part of a plate from its 2D figures, and draws
 * closed 3D polylines from min/max groups into a drawing document. BuildPosGroups places each
 * line, arc, circle, ellipse and elliptic arc of the part at a front Z and a back Z and maps both
 * through the inverse of the part's affine transform. It optionally calls TrimBevelledOutlines,
 * then hands both groups to AdjustPosGroups. AdjustPosGroups, given a nonzero slicing angle,
 * splits each curved front/back pair into two point lists of equal length and rebuilds them
 * through BuildOffsetLines3D; this relies on the two groups staying aligned by index. The
 * DrawPlate_NoU_MinMax overloads take groups from MakePlateNo3D_MinMax, reverse the back group,
 * and emit one closed polyline per non-empty side.
 */
using System;
using System.Windows.Forms;

using Geometry;

using SteelFrame;
using FHeader = SteelFrame.DrawingDocument.DocumentTypes.FHeader;
using Polyline3D = SteelFrame.Document3D.typ3D.Polyline3D;
using EllipseArc3D = SteelFrame.Document3D.typ3D.EllipseArc3D;

using Plate = LN.zLNSFDLiner.Types.Plate;
using PlateParts = LN.zLNSFDLiner.Types.PlateParts;
using PlateBasis = LN.zLNSFDLiner.Enums.PlateBasis;
using Figure2DKind = LN.zLNSFDLiner.Enums.Figure2DKind;

using PosGroup3D = LN.zLNMatDetail3D.Definitions.PosGroup3D;
using PosInfo3D = LN.zLNMatDetail3D.Definitions.PosInfo3D;

namespace LN
{
	/// <summary>
	/// 部材詳細３Ｄ用のクラスを集めました</summary>
	public static partial class zLNMatDetail3D
	{
		/// <summary>
		/// 板Noの外周と開口部をそれぞれ最大・最小線にて３Ｄのポリラインデータにして返す</summary>
		/// <param name="vobjPlate">板データ</param>
		/// <param name="vintLayerID">レイヤー番号</param>
		/// <param name="robjF6x_3D">描画したデータを書き込むF6xデータ</param>
		public static void DrawPlate_NoU_MinMax(Plate vobjPlate, int vintLayerID, ref Document3D robjF6x_3D)
		{
			// One header, carrying only the layer number, is passed to every Add call below, for
			// all parts.
			FHeader fh = new FHeader();
			fh.LayerID = vintLayerID;

			// Each part yields up to two polylines, one for the front group and one for the back,
			// so a plate with 3 parts adds at most 6.
			for (int i = 0; i < vobjPlate.Parts.Count; i++)
			{
				PosGroup3D pgF, pgB;
				// MakePlateNo3D_MinMax fills pgF and pgB for part i. The loops below cast every
				// entry to zDL_3DLine, so these groups are expected to hold only line entries.
				MakePlateNo3D_MinMax(vobjPlate, i, out pgF, out pgB);
				// The swap comes before the reversal below, so the reversal applies to whichever
				// group ends up in pgB. For a Bottom-based plate that is the group that came back
				// as the front.
				if (vobjPlate.Basis == PlateBasis.Bottom)
				{
					//子板はＦＢ入れ替え
					CommonUtil.Swap<PosGroup3D>(ref pgF, ref pgB);
				}

				//Ｂ面は向きの都合上全体の方向が逆なので、各線分の始点・終点を入れ替え、
				//全体の順序を逆順にする
				pgB.PartData.Reverse();
				// After the list order is reversed, each line's end points are exchanged too, so
				// the chain runs the other way. For example, lines A→B, B→C become C→B, B→A.
				for (int j = 0; j < pgB.PartData.Count; j++)
				{
					zDL_3DLine objLine = (zDL_3DLine)pgB.PartData[j].Data;
					zDL_3DPoint.Swap(ref objLine.Ps, ref objLine.Pe);
				}

				// j = 0 handles the front group and j = 1 the back group, and both go through the
				// same polyline building.
				for (int j = 0; j < 2; j++)
				{
					//描画値範囲のＦＢループ
					PosGroup3D pg;
					if (j == 0)
					{
						pg = pgF;
					}
					else
					{
						pg = pgB;
					}
					// An empty side adds nothing; without this skip, Pos[0] below would be read
					// from an empty list.
					if (pg.PartData.Count == 0)
					{
						continue;
					}

					Polyline3D poly3D = new Polyline3D();
					// Only each line's start point is taken, because the chain is treated as
					// continuous, with each end point being the next line's start. For 4 lines
					// this gives 4 points, and the closing point below makes 5.
					for (int k = 0; k < pg.PartData.Count; k++)
					{
						zDL_3DLine objLine = (zDL_3DLine)pg.PartData[k].Data;
						poly3D.Pos.Add(objLine.Ps);
					}
					//最後の線分の終点を最初の線分の始点と一致させる
					poly3D.Pos.Add(poly3D.Pos[0]);

					robjF6x_3D.Add(ref fh, ref poly3D);
				}
			}
		}

		/// <summary>
		/// 板Noの外周と開口部をそれぞれ最大・最小線にて３Ｄのポリラインデータにして返す</summary>
		/// <param name="vobjPlate">板データ</param>
		/// <param name="vintLayerID">レイヤー番号</param>
		/// <param name="robjF6x_3D">描画したデータを書き込むF6xデータ</param>
		/// <param name="rcolPolyline3D">ポリラインの距離データ</param>
		public static void DrawPlate_NoU_MinMax(Plate vobjPlate, int vintLayerID, ref Document3D robjF6x_3D,
			out System.Collections.Generic.List<Polyline3D> rcolPolyline3D)
		{
			// The out list is created first, so it is empty rather than unassigned when the plate
			// has no parts or every group is empty.
			rcolPolyline3D = new System.Collections.Generic.List<Polyline3D>();
			FHeader fh = new FHeader();
			fh.LayerID = vintLayerID;

			// This loop follows the first overload step for step; its only addition is the
			// polyline kept in rcolPolyline3D.
			for (int i = 0; i < vobjPlate.Parts.Count; i++)
			{
				PosGroup3D pgF, pgB;
				MakePlateNo3D_MinMax(vobjPlate, i, out pgF, out pgB);
				if (vobjPlate.Basis == PlateBasis.Bottom)
				{
					//子板はＦＢ入れ替え
					CommonUtil.Swap<PosGroup3D>(ref pgF, ref pgB);
				}

				//Ｂ面は向きの都合上全体の方向が逆なので、各線分の始点・終点を入れ替え、
				//全体の順序を逆順にする
				pgB.PartData.Reverse();
				for (int j = 0; j < pgB.PartData.Count; j++)
				{
					zDL_3DLine objLine = (zDL_3DLine)pgB.PartData[j].Data;
					zDL_3DPoint.Swap(ref objLine.Ps, ref objLine.Pe);
				}

				for (int j = 0; j < 2; j++)
				{
					//描画値範囲のＦＢループ
					PosGroup3D pg;
					if (j == 0)
					{
						pg = pgF;
					}
					else
					{
						pg = pgB;
					}
					if (pg.PartData.Count == 0)
					{
						continue;
					}

					Polyline3D poly3D = new Polyline3D();
					int k;
					zDL_3DLine objLine;
					for (k = 0; k < pg.PartData.Count; k++)
					{
						objLine = (zDL_3DLine)pg.PartData[k].Data;
						poly3D.Pos.Add(objLine.Ps);
					}
					//最後の線分の終点を最初の線分の始点と一致させる
					poly3D.Pos.Add(poly3D.Pos[0]);

					robjF6x_3D.Add(ref fh, ref poly3D);

					// A new Polyline3D is filled by Copy, so the stored object differs from the
					// one passed to the document. Entries line up one-to-one with the Add calls,
					// in part order and front before back.
					Polyline3D p3D = new Polyline3D();
					poly3D.Copy(ref p3D);
					rcolPolyline3D.Add(p3D);
				}
			}
		}

		/// <summary>
		/// ３Ｄ板Noデータを作成する</summary>
		/// <param name="vobjPlate">板データ</param>
		/// <param name="vintPlateNo">使用するパーツ番号</param>
		/// <param name="vdblAngle">線の横方向に切り出すための角度(DEG)</param>
		/// <param name="robjFData">表側の図データ</param>
		/// <param name="robjBData">裏側の図データ</param>
		/// <param name="vbytWeldTipAng">溶接起点終点の丸め角度(度)
		/// (0:丸め無し,1 〜 90:丸め角度)</param>
		public static void MakePlateNo3D(Plate vobjPlate, int vintPlateNo, double vdblAngle,
			out PosGroup3D robjFData, out PosGroup3D robjBData, byte vbytWeldTipAng = 0)
		{
			// Passes 0 as the ellipse flag, so AdjustPosGroups also splits circle and arc entries
			// when vdblAngle is nonzero.
			BuildPosGroups(vobjPlate, vintPlateNo, vdblAngle, 0, out robjFData, out robjBData, 
				vbytWeldTipAng);
		}

		/// <summary>
		/// ３Ｄ板Noデータを作成する</summary>
		/// <param name="vobjPlate">板データ</param>
		/// <param name="vintPlateNo">使用するパーツ番号</param>
		/// <param name="vdblAngle">線の横方向に切り出すための角度(DEG)</param>
		/// <param name="robjFData">表側の図データ</param>
		/// <param name="robjBData">裏側の図データ</param>
		/// <param name="vbytWeldTipAng">溶接起点終点の丸め角度(度)
		/// (0:丸め無し,1 〜 90:丸め角度)</param>
		public static void MakePlateNo3D_Ellipse(Plate vobjPlate, int vintPlateNo, double vdblAngle,
			out PosGroup3D robjFData, out PosGroup3D robjBData, byte vbytWeldTipAng = 0)
		{
			// Passes 1 as the ellipse flag, so AdjustPosGroups keeps circle and arc entries
			// unchanged and splits only ellipse and elliptic-arc entries.
			BuildPosGroups(vobjPlate, vintPlateNo, vdblAngle, 1, out robjFData, out robjBData,
				vbytWeldTipAng);
		}

		/// <summary>
		/// Each handled 2D figure becomes exactly one front entry and one back entry, so entry i of
		/// the front group pairs with entry i of the back group. Figure kinds outside the five
		/// cases are left out of both groups.
		/// </summary>
		private static void BuildPosGroups(Plate vobjPlate, int vintPlateNo, double vdblAngle, byte vbytEllipse,
			out PosGroup3D robjFData, out PosGroup3D robjBData, byte vbytWeldTipAng)
		{
			robjFData = new PosGroup3D();
			robjBData = new PosGroup3D();

			PlateParts objParts = vobjPlate.Parts[vintPlateNo];

			zDLAffine3D objAffine3D;
			objParts.Get_Affine3D(out objAffine3D);
			// The inverse matrix is prepared once, before any Transform_Affine3DInverse call
			// below, and reused for every figure.
			objAffine3D.CreateInverseMatrix();

			PosInfo3D objPos;
			double dblFZ, dblBZ;
			// dblFZ and dblBZ are the two face levels in the part's local frame. Every figure is
			// built at dblFZ, and its back copy is moved to dblBZ.
			GetPlateBasisThick(ref vobjPlate, out dblFZ, out dblBZ);

			for (int m = 0; m < objParts.Figure.Count; m++)
			{
				switch (objParts.Figure[m].Kind)
				{
				case Figure2DKind.Circle:
					{
						// A full circle becomes an Arc3D with only centre, radius and a CCW
						// direction; unlike the Arc case, Ps and Pe are not assigned.
						// AdjustPosGroups treats an arc whose Ps and Pe both equal zero as a full
						// circle.
						zDL_Circ objCirc = (zDL_Circ)objParts.Figure[m].Figure;
						Arc3D Farc, Barc;
						Farc = new Arc3D();
						Farc.Pc.X = objCirc.Pc.X;
						Farc.Pc.Y = objCirc.Pc.Y;
						Farc.Pc.Z = dblFZ;
						Farc.R = objCirc.R;
						Farc.Direction = Arc2D.ArcEnums.ArcDirection.CCW;
						Farc.Vector.X = 0.0;
						Farc.Vector.Y = 0.0;
						Farc.Vector.Z = 1.0;
						// The back copy is taken before the front is transformed; taking it
						// afterwards would pass the back arc through the inverse transform twice.
						Barc = new Arc3D(ref Farc);

						//Ｆ側
						Farc.Transform_Affine3DInverse(ref objAffine3D);
						// Each entry keeps the part number, figure ID and side data of its source
						// figure, so the front and back entries of one figure share the same ID.
						objPos = new PosInfo3D();
						objPos.PartsNo = vintPlateNo;
						objPos.ID = objParts.Figure[m].ID;
						objPos.DataType = SteelFrame.DrawingDocument.DocumentEnums.DataType.E220_3D;
						objPos.Data = Farc;
						objPos.SideKind = objParts.Figure[m].SideKind;
						objPos.SideInfo = objParts.Figure[m].SideInfo;
						objPos.ExtraInfo = objParts.Figure[m].ExtraInfo;
						robjFData.PartData.Add(objPos);

						//Ｂ側
						Barc.Pc.Z = dblBZ;
						// Only Z is changed before transforming, so the two copies differ by dblBZ
						// - dblFZ along local Z. For example, with dblFZ = 0 and dblBZ = 12 they
						// sit 12 apart.
						Barc.Transform_Affine3DInverse(ref objAffine3D);
						objPos = new PosInfo3D();
						objPos.PartsNo = vintPlateNo;
						objPos.ID = objParts.Figure[m].ID;
						objPos.DataType = SteelFrame.DrawingDocument.DocumentEnums.DataType.E220_3D;
						objPos.Data = Barc;
						objPos.SideKind = objParts.Figure[m].SideKind;
						objPos.SideInfo = objParts.Figure[m].SideInfo;
						objPos.ExtraInfo = objParts.Figure[m].ExtraInfo;
						robjBData.PartData.Add(objPos);

						break;
					}
				// An ellipse is stored as E230_3D like an elliptic arc but, as with circles,
				// without Ps and Pe. Its centre, LPos and SPos are all set to the face Z.
				case Figure2DKind.Ellipse:
					{
						zDL_Ellipse objEllipse = (zDL_Ellipse)objParts.Figure[m].Figure;
						EllipseArc3D Fea, Bea;
						Fea = new EllipseArc3D();
						Fea.Pc.X = objEllipse.Pc.X;
						Fea.Pc.Y = objEllipse.Pc.Y;
						Fea.Pc.Z = dblFZ;
						Fea.LPos.X = objEllipse.LPos.X;
						Fea.LPos.Y = objEllipse.LPos.Y;
						Fea.LPos.Z = dblFZ;
						Fea.SPos.X = objEllipse.SPos.X;
						Fea.SPos.Y = objEllipse.SPos.Y;
						Fea.SPos.Z = dblFZ;
						Fea.Direction = Arc2D.ArcEnums.ArcDirection.CCW;
						Fea.Vector.X = 0.0;
						Fea.Vector.Y = 0.0;
						Fea.Vector.Z = 1.0;
						// Copy fills Bea from the untransformed Fea, for the same reason the
						// circle branch copies before transforming.
						Bea = new EllipseArc3D();
						Fea.Copy(ref Bea);

						//Ｆ側
						TransformEllipseArc(ref objAffine3D, ref Fea);
						objPos = new PosInfo3D();
						objPos.PartsNo = vintPlateNo;
						objPos.ID = objParts.Figure[m].ID;
						objPos.DataType = SteelFrame.DrawingDocument.DocumentEnums.DataType.E230_3D;
						objPos.Data = Fea;
						objPos.SideKind = objParts.Figure[m].SideKind;
						objPos.SideInfo = objParts.Figure[m].SideInfo;
						objPos.ExtraInfo = objParts.Figure[m].ExtraInfo;
						robjFData.PartData.Add(objPos);

						//Ｂ側
						Bea.Pc.Z = dblBZ;
						Bea.LPos.Z = dblBZ;
						Bea.SPos.Z = dblBZ;
						// All three defining points are moved to dblBZ before TransformEllipseArc,
						// so the back ellipse lies flat at the back level in the local frame.
						TransformEllipseArc(ref objAffine3D, ref Bea);
						objPos = new PosInfo3D();
						objPos.PartsNo = vintPlateNo;
						objPos.ID = objParts.Figure[m].ID;
						objPos.DataType = SteelFrame.DrawingDocument.DocumentEnums.DataType.E230_3D;
						objPos.Data = Bea;
						objPos.SideKind = objParts.Figure[m].SideKind;
						objPos.SideInfo = objParts.Figure[m].SideInfo;
						objPos.ExtraInfo = objParts.Figure[m].ExtraInfo;
						robjBData.PartData.Add(objPos);

						break;
					}
				case Figure2DKind.Line:
					{
						// Lines are the only figures stored as E210_3D, and AdjustPosGroups passes
						// these through unchanged.
						zDL_Line objLine = (zDL_Line)objParts.Figure[m].Figure;
						zDL_3DLine Fl, Bl;
						Fl = new zDL_3DLine();
						Fl.Ps.X = objLine.Ps.X;
						Fl.Ps.Y = objLine.Ps.Y;
						Fl.Ps.Z = dblFZ;
						Fl.Pe.X = objLine.Pe.X;
						Fl.Pe.Y = objLine.Pe.Y;
						Fl.Pe.Z = dblFZ;
						Bl = new zDL_3DLine(ref Fl);

						//Ｆ側
						Fl.Transform_Affine3DInverse(ref objAffine3D);
						objPos = new PosInfo3D();
						objPos.PartsNo = vintPlateNo;
						objPos.ID = objParts.Figure[m].ID;
						objPos.DataType = SteelFrame.DrawingDocument.DocumentEnums.DataType.E210_3D;
						objPos.Data = Fl;
						objPos.SideKind = objParts.Figure[m].SideKind;
						objPos.SideInfo = objParts.Figure[m].SideInfo;
						objPos.ExtraInfo = objParts.Figure[m].ExtraInfo;
						robjFData.PartData.Add(objPos);

						//Ｂ側
						Bl.Ps.Z = dblBZ;
						Bl.Pe.Z = dblBZ;
						Bl.Transform_Affine3DInverse(ref objAffine3D);
						objPos = new PosInfo3D();
						objPos.PartsNo = vintPlateNo;
						objPos.ID = objParts.Figure[m].ID;
						objPos.DataType = SteelFrame.DrawingDocument.DocumentEnums.DataType.E210_3D;
						objPos.Data = Bl;
						objPos.SideKind = objParts.Figure[m].SideKind;
						objPos.SideInfo = objParts.Figure[m].SideInfo;
						objPos.ExtraInfo = objParts.Figure[m].ExtraInfo;
						robjBData.PartData.Add(objPos);

						break;
					}
				case Figure2DKind.Arc:
					{
						// An arc copies its own Ps, Pe and Direction, so in AdjustPosGroups it
						// takes the partial-arc path unless both end points lie at the origin.
						Arc2D objArc = (Arc2D)objParts.Figure[m].Figure;
						Arc3D Farc, Barc;
						Farc = new Arc3D();
						Farc.Pc.X = objArc.Pc.X;
						Farc.Pc.Y = objArc.Pc.Y;
						Farc.Pc.Z = dblFZ;
						Farc.R = objArc.R;
						Farc.Ps.X = objArc.Ps.X;
						Farc.Ps.Y = objArc.Ps.Y;
						Farc.Ps.Z = dblFZ;
						Farc.Pe.X = objArc.Pe.X;
						Farc.Pe.Y = objArc.Pe.Y;
						Farc.Pe.Z = dblFZ;
						Farc.Direction = objArc.Direction;
						Farc.Vector.X = 0.0;
						Farc.Vector.Y = 0.0;
						Farc.Vector.Z = 1.0;
						Barc = new Arc3D(ref Farc);

						//Ｆ側
						Farc.Transform_Affine3DInverse(ref objAffine3D);
						objPos = new PosInfo3D();
						objPos.PartsNo = vintPlateNo;
						objPos.ID = objParts.Figure[m].ID;
						objPos.DataType = SteelFrame.DrawingDocument.DocumentEnums.DataType.E220_3D;
						objPos.Data = Farc;
						objPos.SideKind = objParts.Figure[m].SideKind;
						objPos.SideInfo = objParts.Figure[m].SideInfo;
						objPos.ExtraInfo = objParts.Figure[m].ExtraInfo;
						robjFData.PartData.Add(objPos);

						//Ｂ側
						Barc.Pc.Z = dblBZ;
						Barc.Ps.Z = dblBZ;
						Barc.Pe.Z = dblBZ;
						Barc.Transform_Affine3DInverse(ref objAffine3D);
						objPos = new PosInfo3D();
						objPos.PartsNo = vintPlateNo;
						objPos.ID = objParts.Figure[m].ID;
						objPos.DataType = SteelFrame.DrawingDocument.DocumentEnums.DataType.E220_3D;
						objPos.Data = Barc;
						objPos.SideKind = objParts.Figure[m].SideKind;
						objPos.SideInfo = objParts.Figure[m].SideInfo;
						objPos.ExtraInfo = objParts.Figure[m].ExtraInfo;
						robjBData.PartData.Add(objPos);

						break;
					}
				case Figure2DKind.EllipseArc:
					{
						// Elliptic arcs add Ps, Pe and Direction from the 2D figure to the
						// ellipse's centre and axis points.
						zDL_EllipseArc objEllipse = (zDL_EllipseArc)objParts.Figure[m].Figure;
						EllipseArc3D Fea, Bea;
						Fea = new EllipseArc3D();
						Fea.Pc.X = objEllipse.Pc.X;
						Fea.Pc.Y = objEllipse.Pc.Y;
						Fea.Pc.Z = dblFZ;
						Fea.LPos.X = objEllipse.LPos.X;
						Fea.LPos.Y = objEllipse.LPos.Y;
						Fea.LPos.Z = dblFZ;
						Fea.SPos.X = objEllipse.SPos.X;
						Fea.SPos.Y = objEllipse.SPos.Y;
						Fea.SPos.Z = dblFZ;
						Fea.Ps.X = objEllipse.Ps.X;
						Fea.Ps.Y = objEllipse.Ps.Y;
						Fea.Ps.Z = dblFZ;
						Fea.Pe.X = objEllipse.Pe.X;
						Fea.Pe.Y = objEllipse.Pe.Y;
						Fea.Pe.Z = dblFZ;
						Fea.Direction = objEllipse.Direction;
						Fea.Vector.X = 0.0;
						Fea.Vector.Y = 0.0;
						Fea.Vector.Z = 1.0;
						Bea = new EllipseArc3D();
						Fea.Copy(ref Bea);

						//Ｆ側
						TransformEllipseArc(ref objAffine3D, ref Fea);
						objPos = new PosInfo3D();
						objPos.PartsNo = vintPlateNo;
						objPos.ID = objParts.Figure[m].ID;
						objPos.DataType = SteelFrame.DrawingDocument.DocumentEnums.DataType.E230_3D;
						objPos.Data = Fea;
						objPos.SideKind = objParts.Figure[m].SideKind;
						objPos.SideInfo = objParts.Figure[m].SideInfo;
						objPos.ExtraInfo = objParts.Figure[m].ExtraInfo;
						robjFData.PartData.Add(objPos);

						//Ｂ側
						Bea.Pc.Z = dblBZ;
						Bea.LPos.Z = dblBZ;
						Bea.SPos.Z = dblBZ;
						Bea.Ps.Z = dblBZ;
						Bea.Pe.Z = dblBZ;
						TransformEllipseArc(ref objAffine3D, ref Bea);
						objPos = new PosInfo3D();
						objPos.PartsNo = vintPlateNo;
						objPos.ID = objParts.Figure[m].ID;
						objPos.DataType = SteelFrame.DrawingDocument.DocumentEnums.DataType.E230_3D;
						objPos.Data = Bea;
						objPos.SideKind = objParts.Figure[m].SideKind;
						objPos.SideInfo = objParts.Figure[m].SideInfo;
						objPos.ExtraInfo = objParts.Figure[m].ExtraInfo;
						robjBData.PartData.Add(objPos);

						break;
					}
				}
			}

			// Only whether vbytWeldTipAng is nonzero matters here; the angle value itself is not
			// passed on.
			if (vbytWeldTipAng != 0)
			{
				//切り欠き補正
				if (vobjPlate.Basis == PlateBasis.Bottom)
				{
					// For a Bottom-based plate the groups are exchanged around the
					// TrimBevelledOutlines call and exchanged back afterwards. The call therefore
					// gets them in swapped roles, while the outputs keep their front and back
					// meaning.
					CommonUtil.Swap<PosGroup3D>(ref robjFData, ref robjBData);
				}
				TrimBevelledOutlines(vobjPlate, vintPlateNo, ref robjFData, ref robjBData);
				if (vobjPlate.Basis == PlateBasis.Bottom)
				{
					CommonUtil.Swap<PosGroup3D>(ref robjFData, ref robjBData);
				}
			}

			//板厚補正
			AdjustPosGroups(vobjPlate, vintPlateNo, vdblAngle, vbytEllipse, ref robjFData, ref robjBData);
		}

		/// <summary>
		/// Each front/back pair of curved entries is taken back into the part's local XY plane and
		/// split into two point lists of equal length. These go to BuildOffsetLines3D, which
		/// appends to new groups that replace robjFData and robjBData at the end.
		/// </summary>
		private static void AdjustPosGroups(Plate vobjPlate, int vintPlateNo, double vdblAngle, byte vbytEllipse,
			ref PosGroup3D robjFData, ref PosGroup3D robjBData)
		{
			// A zero angle leaves both groups untouched, which also means vdblAngle is nonzero in
			// every branch below.
			if (vdblAngle == 0.0)
			{
				return;
			}
			// The loop reads entry i from both groups, so groups of unequal length are returned
			// unchanged rather than paired wrongly.
			if (robjFData.PartData.Count != robjBData.PartData.Count)
			{
				return;
			}

			PlateParts objParts = vobjPlate.Parts[vintPlateNo];
			zDLAffine3D objAffine3D;
			objParts.Get_Affine3D(out objAffine3D);
			// The matrix set-up from BuildPosGroups is repeated. Entries are then passed through
			// Transform_Affine3D, the counterpart of the Transform_Affine3DInverse used there,
			// before their X and Y are analysed in 2D.
			objAffine3D.CreateInverseMatrix();
			// Results go into new groups, so the input groups stay readable by index for the whole
			// loop.
			PosGroup3D pgF = new PosGroup3D();
			PosGroup3D pgB = new PosGroup3D();
			for (int i = 0; i < robjFData.PartData.Count; i++)
			{
				PosInfo3D pF = robjFData.PartData[i];
				PosInfo3D pB = robjBData.PartData[i];
				// The front entry's DataType chooses the branch, and the back entry at the same
				// index is cast as the same kind.
				switch (pF.DataType)
				{
				case SteelFrame.DrawingDocument.DocumentEnums.DataType.E220_3D:
					{
						if (vbytEllipse != 1)
						{
							// Copies are transformed, so pF.Data and pB.Data keep their stored
							// state; the zero-radius case below uses those originals.
							Arc3D FArc3D = new Arc3D((Arc3D)pF.Data);
							FArc3D.Transform_Affine3D(ref objAffine3D);
							Arc3D BArc3D = new Arc3D((Arc3D)pB.Data);
							BArc3D.Transform_Affine3D(ref objAffine3D);

							System.Collections.Generic.List<zDL_Point> FArc = null;
							System.Collections.Generic.List<zDL_Point> BArc = null;
							// Only the front arc's end points are tested; both at zero mark a full
							// circle from the Circle case in BuildPosGroups. CircAngle then
							// produces a point list for each side from the whole circle at
							// vdblAngle.
							if (FArc3D.Ps.Comp(zDL_3DPoint.Zero) && FArc3D.Pe.Comp(zDL_3DPoint.Zero))
							{
								//始端終端が０の場合
								zDL_Circ objCirc = new zDL_Circ();
								objCirc.Pc.X = FArc3D.Pc.X;
								objCirc.Pc.Y = FArc3D.Pc.Y;
								objCirc.R = FArc3D.R;
								zDLCAD.Analyze.CircAngle(ref objCirc.Pc, objCirc.R, vdblAngle, ref FArc);
								objCirc.Pc.X = BArc3D.Pc.X;
								objCirc.Pc.Y = BArc3D.Pc.Y;
								objCirc.R = BArc3D.R;
								zDLCAD.Analyze.CircAngle(ref objCirc.Pc, objCirc.R, vdblAngle, ref BArc);
							}
							else
							{
								// When both radii are zero, both sides are points. Each side is
								// then replaced by a single line from its original Ps to Pe, and
								// that new entry carries only DataType and Data.
								if (FArc3D.R == 0.0 && BArc3D.R == 0.0)
								{
									if (vdblAngle != 0.0)
									{
										//Ｒ０の点を線に置き換える
										Arc3D objArc = (Arc3D)pF.Data;
										PosInfo3D Initial = new PosInfo3D();
										Initial.DataType = SteelFrame.DrawingDocument.DocumentEnums.DataType.E210_3D;
										Initial.Data = new zDL_3DLine(ref objArc.Ps, ref objArc.Pe);
										pgF.PartData.Add(Initial);

										objArc = (Arc3D)pB.Data;
										Initial = new PosInfo3D();
										Initial.DataType = SteelFrame.DrawingDocument.DocumentEnums.DataType.E210_3D;
										Initial.Data = new zDL_3DLine(ref objArc.Ps, ref objArc.Pe);
										pgB.PartData.Add(Initial);
										continue;
									}
									else
									{
										pgF.PartData.Add(pF);
										pgB.PartData.Add(pB);
										continue;
									}
								}
								// The 3D arcs are reduced to Arc2D by dropping Z; each side's Z is
								// passed separately to BuildOffsetLines3D.
								Arc2D Fa = new Arc2D();
								Fa.Pc.X = FArc3D.Pc.X;
								Fa.Pc.Y = FArc3D.Pc.Y;
								Fa.R = FArc3D.R;
								Fa.Ps.X = FArc3D.Ps.X;
								Fa.Ps.Y = FArc3D.Ps.Y;
								Fa.Pe.X = FArc3D.Pe.X;
								Fa.Pe.Y = FArc3D.Pe.Y;
								Fa.Direction = FArc3D.Direction;
								Arc2D Ba = new Arc2D();
								Ba.Pc.X = BArc3D.Pc.X;
								Ba.Pc.Y = BArc3D.Pc.Y;
								Ba.R = BArc3D.R;
								Ba.Ps.X = BArc3D.Ps.X;
								Ba.Ps.Y = BArc3D.Ps.Y;
								Ba.Pe.X = BArc3D.Pe.X;
								Ba.Pe.Y = BArc3D.Pe.Y;
								Ba.Direction = BArc3D.Direction;
								if (Fa.R != 0.0 && Ba.R != 0.0)
								{
									double FseA, FeeA, BseA, BeeA;
									FseA = zDLCAD.Angle.Line(ref Fa.Pc, ref Fa.Ps);
									FeeA = zDLCAD.Angle.Line(ref Fa.Pc, ref Fa.Pe);
									BseA = zDLCAD.Angle.Line(ref Ba.Pc, ref Ba.Ps);
									BeeA = zDLCAD.Angle.Line(ref Ba.Pc, ref Ba.Pe);
									// If the start or end angle seen from the centre differs
									// between the faces, the arcs span different ranges. Both are
									// then divided into the larger of the two segment counts so
									// the point lists match; for example, 5 front and 7 back
									// segments give 7 for both.
									if (!zDLCAD.Comp.DEG(FseA, BseA)
										|| !zDLCAD.Comp.DEG(FeeA, BeeA))
									{
										int FDiv, BDiv;
										FDiv = CountArcSegments(ref Fa.Pc, ref Fa.Ps, ref Fa.Pe, Fa.Direction, vdblAngle);
										BDiv = CountArcSegments(ref Ba.Pc, ref Ba.Ps, ref Ba.Pe, Ba.Direction, vdblAngle);
										if (FDiv < BDiv)
										{
											FDiv = BDiv;
										}
										zDLCAD.Divide.Arc(ref Fa.Pc, Fa.R, ref Fa.Ps, ref Fa.Pe, Fa.Direction,
											FDiv, ref FArc);
										zDLCAD.Divide.Arc(ref Ba.Pc, Ba.R, ref Ba.Ps, ref Ba.Pe, Ba.Direction,
											FDiv, ref BArc);
									}
									else
									{
										//弧の円周度数のみ違うのであれば従来の処理で行う
										zDLCAD.Analyze.ArcAngle(ref Fa.Pc, Fa.R, ref Fa.Ps, ref Fa.Pe, Fa.Direction,
											vdblAngle, ref FArc);
										// With matching angular ranges, ArcAngle is applied to
										// each side separately at the same angle, and each
										// resulting list goes through TrimDuplicateEnds.
										TrimDuplicateEnds(ref FArc);
										zDLCAD.Analyze.ArcAngle(ref Ba.Pc, Ba.R, ref Ba.Ps, ref Ba.Pe, Ba.Direction,
											vdblAngle, ref BArc);
										TrimDuplicateEnds(ref BArc);
									}
								}
								else if (Fa.R == 0.0)
								{
									// A zero-radius front arc collapses to its centre: the front
									// list repeats Fa.Pc once per back point, so 6 back points
									// give 6 identical front points and the lists stay aligned.
									zDLCAD.Analyze.ArcAngle(ref Ba.Pc, Ba.R, ref Ba.Ps, ref Ba.Pe, Ba.Direction,
										vdblAngle, ref BArc);
									TrimDuplicateEnds(ref BArc);
									FArc = new System.Collections.Generic.List<zDL_Point>();
									for (int j = 0; j < BArc.Count; j++)
									{
										FArc.Add(Fa.Pc);
									}
								}
								else
								{
									// Mirror case: the back arc has zero radius, so its list
									// repeats Ba.Pc once per front point.
									zDLCAD.Analyze.ArcAngle(ref Fa.Pc, Fa.R, ref Fa.Ps, ref Fa.Pe, Fa.Direction,
										vdblAngle, ref FArc);
									TrimDuplicateEnds(ref FArc);
									BArc = new System.Collections.Generic.List<zDL_Point>();
									for (int j = 0; j < FArc.Count; j++)
									{
										BArc.Add(Ba.Pc);
									}
								}
							}
							// Every path that does not continue reaches here with FArc and BArc
							// filled. BuildOffsetLines3D receives both lists, each face's local Z
							// and the matrix, and writes its output into pgF and pgB.
							BuildOffsetLines3D(vintPlateNo, ref objAffine3D, ref pF, ref FArc, FArc3D.Pc.Z, ref BArc, BArc3D.Pc.Z,
								ref pgF.PartData, ref pgB.PartData);
						}
						else
						{
							// With vbytEllipse set to 1, circle and arc pairs are kept exactly as
							// they are.
							pgF.PartData.Add(pF);
							pgB.PartData.Add(pB);
						}
						break;
					}
				case SteelFrame.DrawingDocument.DocumentEnums.DataType.E230_3D:
					{
						// Ellipse entries follow the same steps as arcs, with ellipse routines in
						// place of circle ones, and regardless of vbytEllipse.
						EllipseArc3D FEllipseArc3D = new EllipseArc3D(
							(EllipseArc3D)pF.Data);
						FEllipseArc3D.Transform_Affine3D(ref objAffine3D);
						EllipseArc3D BEllipseArc3D = new EllipseArc3D(
							(EllipseArc3D)pB.Data);
						BEllipseArc3D.Transform_Affine3D(ref objAffine3D);

						System.Collections.Generic.List<zDL_Point> FArc = null, BArc = null;
						// Ps and Pe both at zero on the front mark a full ellipse from the Ellipse
						// case in BuildPosGroups. EllipseAngle then produces a point list for each
						// side from the whole ellipse.
						if (FEllipseArc3D.Ps.Comp(zDL_3DPoint.Zero) && FEllipseArc3D.Pe.Comp(zDL_3DPoint.Zero))
						{
							//始端終端が０の場合
							zDL_Ellipse objEllipse = new zDL_Ellipse();
							objEllipse.Pc.X = FEllipseArc3D.Pc.X;
							objEllipse.Pc.Y = FEllipseArc3D.Pc.Y;
							objEllipse.LPos.X = FEllipseArc3D.LPos.X;
							objEllipse.LPos.Y = FEllipseArc3D.LPos.Y;
							objEllipse.SPos.X = FEllipseArc3D.SPos.X;
							objEllipse.SPos.Y = FEllipseArc3D.SPos.Y;
							zDLCAD.Analyze.EllipseAngle(ref objEllipse.Pc, ref objEllipse.LPos,
								ref objEllipse.SPos, vdblAngle, ref FArc);
							objEllipse.Pc.X = BEllipseArc3D.Pc.X;
							objEllipse.Pc.Y = BEllipseArc3D.Pc.Y;
							objEllipse.LPos.X = BEllipseArc3D.LPos.X;
							objEllipse.LPos.Y = BEllipseArc3D.LPos.Y;
							objEllipse.SPos.X = BEllipseArc3D.SPos.X;
							objEllipse.SPos.Y = BEllipseArc3D.SPos.Y;
							zDLCAD.Analyze.EllipseAngle(ref objEllipse.Pc, ref objEllipse.LPos,
								ref objEllipse.SPos, vdblAngle, ref BArc);
						}
						else
						{
							// Here a degenerate pair is recognised by Ps equalling Pe on both
							// sides, rather than by a zero radius as with arcs.
							if (FEllipseArc3D.Ps.Comp(ref FEllipseArc3D.Pe)
								&& BEllipseArc3D.Ps.Comp(ref BEllipseArc3D.Pe))
							{
								if (vdblAngle != 0.0)
								{
									//Ｒ０の点を線に置き換える
									EllipseArc3D objEA = (EllipseArc3D)pF.Data;
									PosInfo3D Initial = new PosInfo3D();
									Initial.DataType = SteelFrame.DrawingDocument.DocumentEnums.DataType.E210_3D;
									Initial.Data = new zDL_3DLine(ref objEA.Ps, ref objEA.Pe);
									pgF.PartData.Add(Initial);

									objEA = (EllipseArc3D)pB.Data;
									Initial = new PosInfo3D();
									Initial.DataType = SteelFrame.DrawingDocument.DocumentEnums.DataType.E210_3D;
									Initial.Data = new zDL_3DLine(ref objEA.Ps, ref objEA.Pe);
									pgB.PartData.Add(Initial);
									continue;
								}
								else
								{
									pgF.PartData.Add(pF);
									pgB.PartData.Add(pB);
									continue;
								}
							}

							zDL_EllipseArc FA = new zDL_EllipseArc();
							FA.Pc.X = FEllipseArc3D.Pc.X;
							FA.Pc.Y = FEllipseArc3D.Pc.Y;
							FA.LPos.X = FEllipseArc3D.LPos.X;
							FA.LPos.Y = FEllipseArc3D.LPos.Y;
							FA.SPos.X = FEllipseArc3D.SPos.X;
							FA.SPos.Y = FEllipseArc3D.SPos.Y;
							FA.Ps.X = FEllipseArc3D.Ps.X;
							FA.Ps.Y = FEllipseArc3D.Ps.Y;
							FA.Pe.X = FEllipseArc3D.Pe.X;
							FA.Pe.Y = FEllipseArc3D.Pe.Y;
							FA.Direction = FEllipseArc3D.Direction;

							zDL_EllipseArc BA = new zDL_EllipseArc();
							BA.Pc.X = BEllipseArc3D.Pc.X;
							BA.Pc.Y = BEllipseArc3D.Pc.Y;
							BA.LPos.X = BEllipseArc3D.LPos.X;
							BA.LPos.Y = BEllipseArc3D.LPos.Y;
							BA.SPos.X = BEllipseArc3D.SPos.X;
							BA.SPos.Y = BEllipseArc3D.SPos.Y;
							BA.Ps.X = BEllipseArc3D.Ps.X;
							BA.Ps.Y = BEllipseArc3D.Ps.Y;
							BA.Pe.X = BEllipseArc3D.Pe.X;
							BA.Pe.Y = BEllipseArc3D.Pe.Y;
							BA.Direction = BEllipseArc3D.Direction;

							// A side counts as collapsed when its centre coincides with its start
							// point; the normal path requires neither side to be collapsed.
							if (!FA.Pc.Comp(ref FA.Ps) && !BA.Pc.Comp(ref BA.Ps))
							{
								//始端終端が中心と同じでない場合
								double FseA, FeeA, BseA, BeeA;
								FseA = zDLCAD.Angle.Line(ref FA.Pc, ref FA.Ps);
								FeeA = zDLCAD.Angle.Line(ref FA.Pc, ref FA.Pe);
								BseA = zDLCAD.Angle.Line(ref BA.Pc, ref BA.Ps);
								BeeA = zDLCAD.Angle.Line(ref BA.Pc, ref BA.Pe);

								if (!zDLCAD.Comp.DEG(FseA, BseA)
									|| !zDLCAD.Comp.DEG(FeeA, BeeA))
								{
									//円周度が違ったら
									int FDiv, BDiv;
									FDiv = CountArcSegments(ref FA.Pc, ref FA.Ps, ref FA.Pe, FA.Direction, vdblAngle);
									BDiv = CountArcSegments(ref BA.Pc, ref BA.Ps, ref BA.Pe, BA.Direction, vdblAngle);
									if (FDiv < BDiv)
									{
										FDiv = BDiv;
									}
									zDLCAD.Divide.EllipseArc(ref FA.Pc, ref FA.LPos, ref FA.SPos,
										ref FA.Ps, ref FA.Pe, FA.Direction, FDiv, ref FArc);
									zDLCAD.Divide.EllipseArc(ref BA.Pc, ref BA.LPos, ref BA.SPos,
										ref BA.Ps, ref BA.Pe, BA.Direction, FDiv, ref BArc);
								}
								else
								{
									//円周度が同じ
									zDLCAD.Analyze.EllipseArcAngle(ref FA.Pc, ref FA.LPos, ref FA.SPos,
										ref FA.Ps, ref FA.Pe, FA.Direction, vdblAngle, ref FArc);
									TrimDuplicateEnds(ref FArc);
									zDLCAD.Analyze.EllipseArcAngle(ref BA.Pc, ref BA.LPos, ref BA.SPos,
										ref BA.Ps, ref BA.Pe, BA.Direction, vdblAngle, ref BArc);
									TrimDuplicateEnds(ref BArc);
								}
							}
							else if (FA.Pc.Comp(ref FA.Ps))
							{
								//表面の方が弧始端終端と一致する場合 裏面を作る
								zDLCAD.Analyze.EllipseArcAngle(ref BA.Pc, ref BA.LPos, ref BA.SPos,
									ref BA.Ps, ref BA.Pe, BA.Direction, vdblAngle, ref BArc);
								TrimDuplicateEnds(ref BArc);
								// The front list repeats FA.Pc once per back point, keeping both
								// lists the same length as in the arc case.
								FArc = new System.Collections.Generic.List<zDL_Point>();
								for (int j = 0; j < BArc.Count; j++)
								{
									FArc.Add(FA.Pc);
								}
							}
							else
							{
								//裏面が弧始端終端と一致する 表面を作る
								zDLCAD.Analyze.EllipseArcAngle(ref FA.Pc, ref FA.LPos, ref FA.SPos,
									ref FA.Ps, ref FA.Pe, FA.Direction, vdblAngle, ref FArc);
								TrimDuplicateEnds(ref FArc);
								BArc = new System.Collections.Generic.List<zDL_Point>();
								for (int j = 0; j < FArc.Count; j++)
								{
									BArc.Add(BA.Pc);
								}
							}
						}
						// As with arcs, the flattened point lists and each face's local Z go to
						// BuildOffsetLines3D.
						BuildOffsetLines3D(vintPlateNo, ref objAffine3D, ref pF, ref FArc, FEllipseArc3D.Pc.Z, ref BArc,
							BEllipseArc3D.Pc.Z, ref pgF.PartData, ref pgB.PartData);
						break;
					}
				// Line entries and any other type pass through unchanged, keeping their index in
				// both groups.
				default:
					pgF.PartData.Add(pF);
					pgB.PartData.Add(pB);
					break;
				}
			}
			// The rebuilt groups replace the caller's groups only here, after every pair is
			// processed; the early returns above leave the inputs as they were.
			robjFData = pgF;
			robjBData = pgB;
		}
	}
}
