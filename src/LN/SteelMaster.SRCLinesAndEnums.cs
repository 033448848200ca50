/*
 * Holds static geometry and parsing helpers for SRC members. SRC_Get_AllLine builds a member's
 * cross-section outline in local coordinates from its material dimensions and its flange and web
 * angles. SRC_RotMoveInfo works out the rotation angle, the pivot and the translation that place a
 * member against a partner line. MirrorVertical and MirrorHorizontal flip the angles and position
 * tags of sub-info records. The string helpers turn slash-separated pitch text into number lists,
 * which Get_Bolt_Detail splits into edge distances and cumulative pitches. Convert_PipeJoint
 * copies pipe joint data into a base model, and the nested Enums hold the stored code values.
 */
using Geometry;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using zR4Language;

namespace LN
{
	// 輪郭情報を生成する足掛かりになる情報を保存/生成する要のクラス
	public partial class SteelMaster
	{
		/// <summary>
		/// Wraps the resource text in angle brackets. This is a public static field rather than a
		/// const, so other code can reassign it at run time.
		/// </summary>
		public static string pcstrMstEntry_NonData = "<" + Res.なし_ID509 + ">";
	
		//■回転・移動量の取得
		public static void SRC_RotMoveInfo(SteelMaster.Enums.SRC.MatPos venmPartner_MatPos, ref zDL_Line vobjPartnerLine_FLGUP, ref zDL_Line vobjPartnerLine_FLGDN, ref zDL_Line vobjPartnerLine, ref zDL_Point vusrBasePos, double vdblMe_WEBAngle, ref zDL_Point vusrMe_Pos, SteelMaster.Enums.SRC.MatPos venmMe_MatPos, out zDL_Point rusrMove, out double rdblRotAngle, out zDL_Point rusrRotPos)
		{
			
			// All three outputs are set first, so every path leaves them assigned. If a partner
			// line exists but the partner position is None or unlisted, rusrRotPos keeps this
			// origin value through to the move calculation.
			rdblRotAngle = 0;
			rusrMove = new zDL_Point();
			rusrRotPos = new zDL_Point();
			
			// With no partner line, the pivot is the base position and the angle starts at 0. Only
			// the own-position offset below applies, and the second switch is skipped.
			if (vobjPartnerLine == null) {
				rdblRotAngle = 0;
				rusrRotPos = vusrBasePos;
			} else {
				// The end point is passed first here, while the flange cases further down pass Ps
				// first. Keep this argument order if this line is changed.
				rdblRotAngle = zDLCAD.Angle.Line(ref vobjPartnerLine.Pe, ref vobjPartnerLine.Ps);
			}
			// Adds a fixed offset for this member's own position: 180 for FLG_UP, 0 for FLG_DN, 90
			// for the left group and 270 for the right group. None and other values add nothing.
			// For example, a partner angle of 30 with WEB_RG gives 300.
			switch(venmMe_MatPos) {
				case SteelMaster.Enums.SRC.MatPos.FLG_UP:
					rdblRotAngle += 180;
					break;
				
				case SteelMaster.Enums.SRC.MatPos.FLG_DN:
					rdblRotAngle += 0;
					break;
				
				case SteelMaster.Enums.SRC.MatPos.WEB_LF:
				case SteelMaster.Enums.SRC.MatPos.FLG_LUP:
				case SteelMaster.Enums.SRC.MatPos.FLG_LDN:
					rdblRotAngle += 90;
					break;
				
				case SteelMaster.Enums.SRC.MatPos.WEB_RG:
				case SteelMaster.Enums.SRC.MatPos.FLG_RUP:
				case SteelMaster.Enums.SRC.MatPos.FLG_RDN:
					rdblRotAngle += 270;
					break;
			}
			// Normalizing after the offset brings a sum such as 270 + 180 = 450 back into the
			// 0–360 range before it is reused for the web direction.
			rdblRotAngle = zDLCAD.Conv.DEG0to360(rdblRotAngle);
			if (vobjPartnerLine != null) {
				// The partner position decides how the pivot is found on the partner line.
				switch(venmPartner_MatPos) {
					case SteelMaster.Enums.SRC.MatPos.None:
						//nop
						break;
					
					case SteelMaster.Enums.SRC.MatPos.FLG_UP:
					case SteelMaster.Enums.SRC.MatPos.FLG_DN:
						// For an upper or lower flange partner, the pivot is where the base
						// position meets the partner line by PointToLine.
						zDLCAD.Cross.PointToLine(ref vusrBasePos, ref vobjPartnerLine.Ps, ref vobjPartnerLine.Pe, ref rusrRotPos);
						break;
					
					case SteelMaster.Enums.SRC.MatPos.WEB_LF:
					case SteelMaster.Enums.SRC.MatPos.WEB_RG:
						// For web partners, the direction is the rotation angle plus this member's
						// web angle plus 90. A horizontal segment 1000 long is drawn from the base
						// position and rotated about it. The length only fixes a direction for the
						// intersection test.
						double dblWebAngle = zDLCAD.Conv.DEG0to360(rdblRotAngle + vdblMe_WEBAngle + 90);
						zDL_Line objBaseLine = new zDL_Line();
						objBaseLine.Ps = vusrBasePos;
						objBaseLine.Pe.X = vusrBasePos.X + 1000;
						objBaseLine.Pe.Y = vusrBasePos.Y;
						zDLCAD.Rotate.Point(ref objBaseLine.Ps, dblWebAngle, ref objBaseLine.Pe);
						// If LineToLine reports no intersection (for example, parallel lines), the
						// pivot falls back to the PointToLine result.
						if (zDLCAD.Cross.LineToLine(ref objBaseLine.Ps, ref objBaseLine.Pe, ref vobjPartnerLine.Ps, ref vobjPartnerLine.Pe, ref rusrRotPos)) {
							//nop
						} else {
							zDLCAD.Cross.PointToLine(ref vusrBasePos, ref vobjPartnerLine.Ps, ref vobjPartnerLine.Pe, ref rusrRotPos);
						}
						break;
					
					case SteelMaster.Enums.SRC.MatPos.FLG_LUP:
					case SteelMaster.Enums.SRC.MatPos.FLG_RUP:
						// For side-flange partners, the direction comes from the partner's upper
						// flange line, so vobjPartnerLine_FLGUP must be non-null in these cases.
						// The pivot is still searched for on vobjPartnerLine.
						double dblFLANGAngle_U = zDLCAD.Angle.Line(ref vobjPartnerLine_FLGUP.Ps, ref vobjPartnerLine_FLGUP.Pe);
						zDL_Line objBaseLine_U = new zDL_Line();
						objBaseLine_U.Ps = vusrBasePos;
						objBaseLine_U.Pe.X = vusrBasePos.X + 1000;
						objBaseLine_U.Pe.Y = vusrBasePos.Y;
						zDLCAD.Rotate.Point(ref objBaseLine_U.Ps, dblFLANGAngle_U, ref objBaseLine_U.Pe);
						if (zDLCAD.Cross.LineToLine(ref objBaseLine_U.Ps, ref objBaseLine_U.Pe, ref vobjPartnerLine.Ps, ref vobjPartnerLine.Pe, ref rusrRotPos)) {
							//nop
						} else {
							zDLCAD.Cross.PointToLine(ref vusrBasePos, ref vobjPartnerLine.Ps, ref vobjPartnerLine.Pe, ref rusrRotPos);
						}
						break;
					
					case SteelMaster.Enums.SRC.MatPos.FLG_LDN:
					case SteelMaster.Enums.SRC.MatPos.FLG_RDN:
						// Same as the upper case, but the direction comes from the partner's lower
						// flange line, which must then be non-null.
						double dblFLANGAngle_D = zDLCAD.Angle.Line(ref vobjPartnerLine_FLGDN.Ps, ref vobjPartnerLine_FLGDN.Pe);
						zDL_Line objBaseLine_D = new zDL_Line();
						objBaseLine_D.Ps = vusrBasePos;
						objBaseLine_D.Pe.X = vusrBasePos.X + 1000;
						objBaseLine_D.Pe.Y = vusrBasePos.Y;
						zDLCAD.Rotate.Point(ref objBaseLine_D.Ps, dblFLANGAngle_D, ref objBaseLine_D.Pe);
						if (zDLCAD.Cross.LineToLine(ref objBaseLine_D.Ps, ref objBaseLine_D.Pe, ref vobjPartnerLine.Ps, ref vobjPartnerLine.Pe, ref rusrRotPos)) {
							//nop
						} else {
							zDLCAD.Cross.PointToLine(ref vusrBasePos, ref vobjPartnerLine.Ps, ref vobjPartnerLine.Pe, ref rusrRotPos);
						}
						break;
					
					default:
						//nop
						break;
				}
			}
			// The move is the pivot minus this member's position. For example, own position
			// (10,20) and pivot (50,5) give a move of (40,-15).
			rusrMove = new zDL_Point(-vusrMe_Pos.X + rusrRotPos.X, -vusrMe_Pos.Y + rusrRotPos.Y);
		}

		//■部材情報絡みの取得
		public static void SRC_Get_AllLine(ref SteelFrame.BarModel.BarTypes.MaterialInfo vobjMatInfo, double vdblAngleFU, double vdblAngleFD, double vdblAngleW, out SteelMaster.Models.SRCDtInfo.Line_Mat robjSRCLineinfo)
		{
			// Forwards to the full overload with the reverse flag off.
			SRC_Get_AllLine(ref vobjMatInfo, false, vdblAngleFU, vdblAngleFD, vdblAngleW, out robjSRCLineinfo);
		}
		/// <summary>
		/// Places four corner points (LU, RU, LD, RD) and optionally tilts the upper and lower
		/// edges by the flange angles. It then tilts the top about the bottom midpoint by the web
		/// angle. Finally it derives the inner flange lines from the thicknesses and the web faces
		/// from half the web thickness.
		/// </summary>
		public static void SRC_Get_AllLine(ref SteelFrame.BarModel.BarTypes.MaterialInfo vobjMatInfo, bool vblnReverseFLG, double vdblAngleFU, double vdblAngleFD, double vdblAngleW, out SteelMaster.Models.SRCDtInfo.Line_Mat robjSRCLineinfo)
		{
			double H = 0;
			double W = 0;
			double FT_U = 0;
			double FT_D = 0;
			double WT = 0;
			
			zDL_Line LI_WEB = new zDL_Line();
			zDL_Line LI_FLG = new zDL_Line();
			zDL_Point usrWebCenU = new zDL_Point();
			zDL_Point usrWebCenD = new zDL_Point();
			zDL_Line zLn_WebCenL = new zDL_Line();
			zDL_Line zLn_WebCenR = new zDL_Line();
			robjSRCLineinfo = new SteelMaster.Models.SRCDtInfo.Line_Mat();
			// H and H_M take one flange thickness for both sides. The H_DM variants zero the lower
			// thickness. U, BOX and unlisted shapes zero every thickness. For BOX and the default
			// case, FH and WH go into W and H the other way round from the H shapes.
			switch(vobjMatInfo.Material.Shape) {
				case SteelFrame.BarModel.BarEnums.Shape.H:
				case SteelFrame.BarModel.BarEnums.Shape.H_M:
					H = vobjMatInfo.Material.FH;
					W = vobjMatInfo.Material.WH;
					FT_U = vobjMatInfo.Material.FT;
					FT_D = vobjMatInfo.Material.FT;
					WT = vobjMatInfo.Material.WT;
					break;
				
				case SteelFrame.BarModel.BarEnums.Shape.H_DM:
				case SteelFrame.BarModel.BarEnums.Shape.H_DMA:
				case SteelFrame.BarModel.BarEnums.Shape.H_DMA_S:
					H = vobjMatInfo.Material.FH;
					W = vobjMatInfo.Material.WH;
					FT_U = vobjMatInfo.Material.FT;
					FT_D = 0;
					WT = vobjMatInfo.Material.WT;
					break;
				
				case SteelFrame.BarModel.BarEnums.Shape.U:
					H = vobjMatInfo.Material.FH;
					W = vobjMatInfo.Material.WH;
					FT_U = 0;
					FT_D = 0;
					WT = 0;
					break;
				
				
				case SteelFrame.BarModel.BarEnums.Shape.BOX:
				default:
					W = vobjMatInfo.Material.FH;
					H = vobjMatInfo.Material.WH;
					FT_U = 0;
					FT_D = 0;
					WT = 0;
					break;
			}
			
			// For U, the origin is at the middle of the left edge. With H=200 and W=100 the
			// corners are LU (0,50), RU (200,50), LD (0,-50) and RD (200,-50).
			if (vobjMatInfo.Material.Shape == SteelFrame.BarModel.BarEnums.Shape.U) {
				//Uの場合
				robjSRCLineinfo.usrPosLU.X = 0;
				robjSRCLineinfo.usrPosLU.Y = W * 0.5;
				robjSRCLineinfo.usrPosRU.X = H;
				robjSRCLineinfo.usrPosRU.Y = W * 0.5;
				robjSRCLineinfo.usrPosLD.X = 0;
				robjSRCLineinfo.usrPosLD.Y = -W * 0.5;
				robjSRCLineinfo.usrPosRD.X = H;
				robjSRCLineinfo.usrPosRD.Y = -W * 0.5;
				
				robjSRCLineinfo.enmSet = zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp;
			} else {
				// For other shapes, the origin is the centre of the bottom edge. With H=300 and
				// W=600 the corners are LU (-150,600), RU (150,600), LD (-150,0) and RD (150,0).
				robjSRCLineinfo.usrPosLU.X = -H * 0.5;
				robjSRCLineinfo.usrPosLU.Y = W;
				robjSRCLineinfo.usrPosRU.X = H * 0.5;
				robjSRCLineinfo.usrPosRU.Y = W;
				robjSRCLineinfo.usrPosLD.X = -H * 0.5;
				robjSRCLineinfo.usrPosLD.Y = 0;
				robjSRCLineinfo.usrPosRD.X = H * 0.5;
				robjSRCLineinfo.usrPosRD.Y = 0;
			
				// Reversal swaps the two flange thicknesses, so for the H_DM shapes the zero
				// thickness moves to the upper side.
				if (vblnReverseFLG) {
					robjSRCLineinfo.enmSet = zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft;
					CommonUtil.Swap(ref FT_U, ref FT_D);
				} else {
					robjSRCLineinfo.enmSet = zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft;
				}
			}
			
			// Midpoints are taken before any rotation. The top midpoint is the pivot for the upper
			// flange tilt, and the bottom midpoint is the pivot for both the lower tilt and the
			// web tilt.
			zDLCAD.MidPos.Line(ref robjSRCLineinfo.usrPosLU, ref robjSRCLineinfo.usrPosRU, ref usrWebCenU);
			zDLCAD.MidPos.Line(ref robjSRCLineinfo.usrPosLD, ref robjSRCLineinfo.usrPosRD, ref usrWebCenD);
			// A flange angle only takes effect when that flange has a thickness. With zero
			// thickness the angle is ignored.
			if (FT_U != 0) {
				if (vdblAngleFU != 0) {
					zDLCAD.Rotate.Point(ref usrWebCenU, vdblAngleFU, ref robjSRCLineinfo.usrPosLU);
					zDLCAD.Rotate.Point(ref usrWebCenU, vdblAngleFU, ref robjSRCLineinfo.usrPosRU);
				}
			}
			if (FT_D != 0) {
				if (vdblAngleFD != 0) {
					zDLCAD.Rotate.Point(ref usrWebCenD, vdblAngleFD, ref robjSRCLineinfo.usrPosLD);
					zDLCAD.Rotate.Point(ref usrWebCenD, vdblAngleFD, ref robjSRCLineinfo.usrPosRD);
				}
			}
			// Runs after the flange tilts, so a tilted upper edge is carried along with the web
			// angle. The top midpoint is rotated too, so the web centreline follows, while the
			// lower corners stay put.
			if (vdblAngleW != 0) {
				zDLCAD.Rotate.Point(ref usrWebCenD, vdblAngleW, ref robjSRCLineinfo.usrPosLU);
				zDLCAD.Rotate.Point(ref usrWebCenD, vdblAngleW, ref robjSRCLineinfo.usrPosRU);
				
				zDLCAD.Rotate.Point(ref usrWebCenD, vdblAngleW, ref usrWebCenU);
			}
			
			if (FT_U == 0) {
				LI_FLG = new zDL_Line(ref robjSRCLineinfo.usrPosLD, ref robjSRCLineinfo.usrPosRD);
			} else {
				// Both edges run left to right, but the interior lies below the top edge and above
				// the bottom edge. That is why the upper offset is negative and the lower offset
				// positive.
				zDLCAD.Offset.Line(-FT_U, ref robjSRCLineinfo.usrPosLU, ref robjSRCLineinfo.usrPosRU, ref LI_FLG);
			}
			if (FT_D == 0) {
				LI_WEB = new zDL_Line(ref robjSRCLineinfo.usrPosLU, ref robjSRCLineinfo.usrPosRU);
			} else {
				zDLCAD.Offset.Line(FT_D, ref robjSRCLineinfo.usrPosLD, ref robjSRCLineinfo.usrPosRD, ref LI_WEB);
			}
			
			// The basis lines are the outer edges plus the web centreline, which runs from the
			// bottom midpoint to the top midpoint.
			robjSRCLineinfo.usrBasisFLG_U.Ps = robjSRCLineinfo.usrPosLU;
			robjSRCLineinfo.usrBasisFLG_U.Pe = robjSRCLineinfo.usrPosRU;
			robjSRCLineinfo.usrBasisFLG_D.Ps = robjSRCLineinfo.usrPosLD;
			robjSRCLineinfo.usrBasisFLG_D.Pe = robjSRCLineinfo.usrPosRD;
			robjSRCLineinfo.usrBasisWEB.Ps = usrWebCenD;
			robjSRCLineinfo.usrBasisWEB.Pe = usrWebCenU;

			robjSRCLineinfo.usrFLG_U.Ps = robjSRCLineinfo.usrPosLU;
			robjSRCLineinfo.usrFLG_U.Pe = robjSRCLineinfo.usrPosRU;
			robjSRCLineinfo.usrFLG_D.Ps = robjSRCLineinfo.usrPosLD;
			robjSRCLineinfo.usrFLG_D.Pe = robjSRCLineinfo.usrPosRD;
			// These short segments join each end of an inner flange line to its outer corner,
			// forming the flange end faces.
			robjSRCLineinfo.usrFLG_LU.Ps = LI_FLG.Ps;
			robjSRCLineinfo.usrFLG_LU.Pe = robjSRCLineinfo.usrPosLU;
			robjSRCLineinfo.usrFLG_RU.Ps = LI_FLG.Pe;
			robjSRCLineinfo.usrFLG_RU.Pe = robjSRCLineinfo.usrPosRU;
			robjSRCLineinfo.usrFLG_LD.Ps = robjSRCLineinfo.usrPosLD;
			robjSRCLineinfo.usrFLG_LD.Pe = LI_WEB.Ps;
			robjSRCLineinfo.usrFLG_RD.Ps = robjSRCLineinfo.usrPosRD;
			robjSRCLineinfo.usrFLG_RD.Pe = LI_WEB.Pe;
			
			if (vobjMatInfo.Material.Shape == SteelFrame.BarModel.BarEnums.Shape.U) {
				// A U section has no web thickness, so its web lines are simply the left and right
				// edges, each running bottom to top.
				robjSRCLineinfo.usrWEB_L.Ps = robjSRCLineinfo.usrPosLD;
				robjSRCLineinfo.usrWEB_L.Pe = robjSRCLineinfo.usrPosLU;
				
				robjSRCLineinfo.usrWEB_R.Ps = robjSRCLineinfo.usrPosRD;
				robjSRCLineinfo.usrWEB_R.Pe = robjSRCLineinfo.usrPosRU;
			} else {
				// The centreline is offset by half the web thickness to each side; WT=12 puts each
				// face 6 away. Each face is then cut at the inner flange line, or at the outer
				// edge when that flange has no thickness.
				zDLCAD.Offset.Line(-WT * 0.5, ref usrWebCenU, ref usrWebCenD, ref zLn_WebCenL);
				zDLCAD.Offset.Line(WT * 0.5, ref usrWebCenU, ref usrWebCenD, ref zLn_WebCenR);
				
				if (FT_D == 0) {
					zDLCAD.Cross.LineToLine(ref zLn_WebCenL.Ps, ref zLn_WebCenL.Pe, ref robjSRCLineinfo.usrPosLD, ref robjSRCLineinfo.usrPosRD, ref robjSRCLineinfo.usrWEB_L.Ps);
				} else {
					zDLCAD.Cross.LineToLine(ref zLn_WebCenL.Ps, ref zLn_WebCenL.Pe, ref LI_WEB.Ps, ref LI_WEB.Pe, ref robjSRCLineinfo.usrWEB_L.Ps);
				}
				if (FT_U == 0) {
					zDLCAD.Cross.LineToLine(ref zLn_WebCenL.Ps, ref zLn_WebCenL.Pe, ref robjSRCLineinfo.usrPosLU, ref robjSRCLineinfo.usrPosRU, ref robjSRCLineinfo.usrWEB_L.Pe);
				} else {
					zDLCAD.Cross.LineToLine(ref zLn_WebCenL.Ps, ref zLn_WebCenL.Pe, ref LI_FLG.Ps, ref LI_FLG.Pe, ref robjSRCLineinfo.usrWEB_L.Pe);
				}
				
				if (FT_D == 0) {
					zDLCAD.Cross.LineToLine(ref zLn_WebCenR.Ps, ref zLn_WebCenR.Pe, ref robjSRCLineinfo.usrPosLD, ref robjSRCLineinfo.usrPosRD, ref robjSRCLineinfo.usrWEB_R.Ps);
				} else {
					zDLCAD.Cross.LineToLine(ref zLn_WebCenR.Ps, ref zLn_WebCenR.Pe, ref LI_WEB.Ps, ref LI_WEB.Pe, ref robjSRCLineinfo.usrWEB_R.Ps);
				}
				if (FT_U == 0) {
					zDLCAD.Cross.LineToLine(ref zLn_WebCenR.Ps, ref zLn_WebCenR.Pe, ref robjSRCLineinfo.usrPosLU, ref robjSRCLineinfo.usrPosRU, ref robjSRCLineinfo.usrWEB_R.Pe);
				} else {
					zDLCAD.Cross.LineToLine(ref zLn_WebCenR.Ps, ref zLn_WebCenR.Pe, ref LI_FLG.Ps, ref LI_FLG.Pe, ref robjSRCLineinfo.usrWEB_R.Pe);
				}
			}
		}
		

		
	
		/// <summary>
		/// Starts at index 1, so the first record is never changed. Every later record has all
		/// three angles negated. Upper and lower flange positions are swapped and the loop moves
		/// on. Web and side-flange positions go on to the distance-basis flip, and side flanges
		/// then also swap up and down.
		/// </summary>
		private static void MirrorVertical(ref List<SteelMaster.Models.SRCColumnSubInfoOne> subInfos)
		{
			
			for (var index = 1; index < subInfos.Count; index++) {
				SteelMaster.Models.SRCColumnSubInfoOne infoOne = new SteelMaster.Models.SRCColumnSubInfoOne();
				infoOne = subInfos[index];
				infoOne.AngleFU = -infoOne.AngleFU;
				infoOne.AngleFD = -infoOne.AngleFD;
				infoOne.AngleW = -infoOne.AngleW;
				switch(infoOne.InfoPartner.Pos) {
					case SteelMaster.Enums.SRC.MatPos.None:
						continue;
					
					case SteelMaster.Enums.SRC.MatPos.FLG_UP:
						infoOne.InfoPartner.Pos = SteelMaster.Enums.SRC.MatPos.FLG_DN;
						continue;
					
					case SteelMaster.Enums.SRC.MatPos.FLG_DN:
						infoOne.InfoPartner.Pos = SteelMaster.Enums.SRC.MatPos.FLG_UP;
						continue;
					
					case SteelMaster.Enums.SRC.MatPos.WEB_LF:
					case SteelMaster.Enums.SRC.MatPos.WEB_RG:
					case SteelMaster.Enums.SRC.MatPos.FLG_LUP:
					case SteelMaster.Enums.SRC.MatPos.FLG_RUP:
					case SteelMaster.Enums.SRC.MatPos.FLG_LDN:
					case SteelMaster.Enums.SRC.MatPos.FLG_RDN:
						//nop
						break;
					default:
						continue;
				}
				// Swaps the up and down distance basis. For HPos the distance is negated instead.
				if (infoOne.InfoPartner.DisBasis == SteelMaster.Enums.SRC.DisBasis.FLG_UP) {
					infoOne.InfoPartner.DisBasis = SteelMaster.Enums.SRC.DisBasis.FLG_DN;
				} else if (infoOne.InfoPartner.DisBasis == SteelMaster.Enums.SRC.DisBasis.FLG_DN) {
					infoOne.InfoPartner.DisBasis = SteelMaster.Enums.SRC.DisBasis.FLG_UP;
				} else if (infoOne.InfoPartner.DisBasis == SteelMaster.Enums.SRC.DisBasis.HPos) {
					infoOne.InfoPartner.Dis = infoOne.InfoPartner.Dis * -1;	//前提パーティ(梁)の補接合材位置オフセット方向が逆になるので設定値も反転
				}
				
				if (infoOne.InfoPartner.Pos == SteelMaster.Enums.SRC.MatPos.FLG_LUP) {
					infoOne.InfoPartner.Pos = SteelMaster.Enums.SRC.MatPos.FLG_LDN;
				} else if (infoOne.InfoPartner.Pos == SteelMaster.Enums.SRC.MatPos.FLG_RUP) {
					infoOne.InfoPartner.Pos = SteelMaster.Enums.SRC.MatPos.FLG_RDN;
				} else if (infoOne.InfoPartner.Pos == SteelMaster.Enums.SRC.MatPos.FLG_LDN) {
					infoOne.InfoPartner.Pos = SteelMaster.Enums.SRC.MatPos.FLG_LUP;
				} else if (infoOne.InfoPartner.Pos == SteelMaster.Enums.SRC.MatPos.FLG_RDN) {
					infoOne.InfoPartner.Pos = SteelMaster.Enums.SRC.MatPos.FLG_RUP;
				}
			}
		}
		
		/// <summary>
		/// Also starts at index 1 and negates the angles. Upper and lower flange positions keep
		/// their tag but have Dis negated. Web and side-flange positions swap left and right.
		/// </summary>
		private static void MirrorHorizontal(ref List<SteelMaster.Models.SRCColumnSubInfoOne> subInfos)
		{
			
			for (var index = 1; index < subInfos.Count; index++) {
				SteelMaster.Models.SRCColumnSubInfoOne infoOne = new SteelMaster.Models.SRCColumnSubInfoOne();
				infoOne = subInfos[index];
				infoOne.AngleFU = -infoOne.AngleFU;
				infoOne.AngleFD = -infoOne.AngleFD;
				infoOne.AngleW = -infoOne.AngleW;
				switch(infoOne.InfoPartner.Pos) {
					case SteelMaster.Enums.SRC.MatPos.None:
						continue;
					
					case SteelMaster.Enums.SRC.MatPos.FLG_UP:
					case SteelMaster.Enums.SRC.MatPos.FLG_DN:
						//インクリはずらす距離なので、マイナスに
						infoOne.InfoPartner.Dis = -infoOne.InfoPartner.Dis;
						continue;
					
					case SteelMaster.Enums.SRC.MatPos.WEB_LF:
						infoOne.InfoPartner.Pos = SteelMaster.Enums.SRC.MatPos.WEB_RG;
						continue;
					
					case SteelMaster.Enums.SRC.MatPos.WEB_RG:
						infoOne.InfoPartner.Pos = SteelMaster.Enums.SRC.MatPos.WEB_LF;
						continue;
					
					case SteelMaster.Enums.SRC.MatPos.FLG_LUP:
						infoOne.InfoPartner.Pos = SteelMaster.Enums.SRC.MatPos.FLG_RUP;
						continue;
					
					case SteelMaster.Enums.SRC.MatPos.FLG_RUP:
						infoOne.InfoPartner.Pos = SteelMaster.Enums.SRC.MatPos.FLG_LUP;
						continue;
					
					case SteelMaster.Enums.SRC.MatPos.FLG_LDN:
						infoOne.InfoPartner.Pos = SteelMaster.Enums.SRC.MatPos.FLG_RDN;
						continue;
					
					// FLG_RDN breaks out of the switch to the assignment after it, which gives the
					// same left/right swap as the other cases. Every other case continues past
					// that line.
					case SteelMaster.Enums.SRC.MatPos.FLG_RDN:
						break;
					default:
						continue;
				}
				infoOne.InfoPartner.Pos = SteelMaster.Enums.SRC.MatPos.FLG_LDN;
			}
		}

		/// <summary>
		/// The pipe joint is treated as a circle, so both size components take the X value. The
		/// material info is copied through its copy constructor, and the bolt and rib data are
		/// rebuilt as base-side models.
		/// </summary>
		public static void Convert_PipeJoint(ref SteelMaster.Models.JointData.Pipe.All vobjInfo_Pipe, ref SteelFrame.BarModel.BarTypes.MaterialInfo vobjBzMatInfo, out SteelMaster.Models.Base robjInfo_Base)
		{
		
			robjInfo_Base = new SteelMaster.Models.Base();

			//部材
			robjInfo_Base.BzMatInfo = new SteelFrame.BarModel.BarTypes.MaterialInfo(vobjBzMatInfo);

			//板厚
			robjInfo_Base.PLThick = vobjInfo_Pipe.PLThick;
			//サイズ設定
			robjInfo_Base.PipeShape = SteelMaster.Enums.Base.PipeShape.Circle;
			robjInfo_Base.Size.X = vobjInfo_Pipe.Size.X;
			robjInfo_Base.Size.Y = vobjInfo_Pipe.Size.X;
			robjInfo_Base.DrillDiameter = vobjInfo_Pipe.DrillDiameter;
			robjInfo_Base.InsideDiameter = vobjInfo_Pipe.InsideDiameter;
			//ボルト情報
			robjInfo_Base.Bolt = new SteelMaster.Models.BaseBolt(ref vobjInfo_Pipe.Bolt);
			//プレート補強
			robjInfo_Base.RibAll = new SteelMaster.Models.BaseRibAll(ref vobjInfo_Pipe.RibAll);
			robjInfo_Base.blnMode_JointPipe = true;
			robjInfo_Base.ID_StdBPL = vobjInfo_Pipe.PLStd;
		}

		public bool prpDataOK
		{
			get
			{
				return isLoaded;
			}
		}
		
		public static string zLN_BzMst_AutoMakeJtIDNam = Res._簡易継手符号_ID2027;

		//■文字列修正
		public static void Convert_MitevikBase_Value(string vstrValue, out List<double> rcolValue)
		{
			
			// Spaces, commas and asterisks all become separators, and empty pieces are dropped. A
			// piece that fails to parse adds 0, because TryParse sets its output to 0 on failure.
			// For example, "50 100,50" gives [50,100,50].
			rcolValue = new List<double>();
			
			string strValue = "";
			
			Treat_MitevikBase_Value(vstrValue, out strValue);
			
			double dblTmp = 0;
			foreach ( string one in strValue.Split(new string[] {"/"}, StringSplitOptions.RemoveEmptyEntries)) {
				double.TryParse(one, out dblTmp);
				rcolValue.Add(dblTmp);
			}
		}
		
		
		/// <summary>
		/// Unlike the plain version, "*" becomes "@" and means repetition. Other pieces are parsed
		/// singly, and 0 is added on failure.
		/// </summary>
		public static void Convert_GstPitch_Value(string vstrValue, out List<double> rcolValue)
		{
			rcolValue = new List<double>();
			
			string strValue = "";
			
			Treat_GstPitch_Value(vstrValue, out strValue);
			
			string[] objArray=null;
			string strTmp = "";
			string strTmp2 = "";
			double dblTmp_NUM = 0;
			double dblTmp_NUM2 = 0;
			int intTmp = 0;
			double dblTmp = 0;
			int idx;
			double dblTmp2 = 0;
			foreach ( string one in strValue.Split(new string[] {"/"}, StringSplitOptions.RemoveEmptyEntries)) {
				
				// Only a piece that splits into exactly two parts is expanded. Anything else
				// containing "@" adds nothing.
				if (((one.Contains("@")) == true)) {
					objArray = one.Split(new string[] {"@"}, StringSplitOptions.RemoveEmptyEntries);
					if (objArray.Length == 2) {
						strTmp = objArray[0];
						strTmp2 = objArray[1];
						double.TryParse(strTmp, out dblTmp_NUM);
						double.TryParse(strTmp2, out dblTmp_NUM2);
						// Whichever number is smaller is taken as the count and the other as the
						// dimension, so "3*100" and "100*3" both give [100,100,100]. When the two
						// are equal, the count comes from the second part.
						if (dblTmp_NUM < dblTmp_NUM2) {
							int.TryParse(strTmp, out intTmp);	//定数
							dblTmp = dblTmp_NUM2;				//寸法
						} else {
							int.TryParse(strTmp2, out intTmp);	//定数
							dblTmp = dblTmp_NUM;				//寸法
						}
						// The count is parsed as an int, so a count like "2.5" fails to 0 and adds
						// nothing.
						if (intTmp > 0) {
							for (idx = 0; idx < intTmp; idx++) {
								rcolValue.Add(dblTmp);
							}
						}
					}
				} else {
					double.TryParse(one, out dblTmp2);
					rcolValue.Add(dblTmp2);
				}
			}
		}
		
		
		
		/// <summary>
		/// When either string yields no values, every output stays zero or empty. Otherwise the
		/// first value is the outer or upper edge, the last is the inner or lower edge, and the
		/// middle values become running offsets. For example, X "40/60/60/40" gives count 3, edges
		/// 40 and 40, and pitches [60,120].
		/// </summary>
		public static void Get_Bolt_Detail(string vstrValue_X, string vstrValue_Y, bool vblnColumn, out int rintCount_X, out double rdblValue_Edge_Out_X, out List<double> rcolValue_Pitch_X, out double rdblValue_Edge_In_X, out int rintCount_Y, out double rdblValue_Edge_Up_Y, out List<double> rcolValue_Pitch_Y, out double rdblValue_Edge_Dn_Y)
		{
			rintCount_X = 0;
			rdblValue_Edge_Out_X = 0;
			rcolValue_Pitch_X = new List<double>();
			rdblValue_Edge_In_X = 0;
			rintCount_Y = 0;
			rdblValue_Edge_Up_Y= 0;
			rcolValue_Pitch_Y= new List<double>();
			rdblValue_Edge_Dn_Y= 0;
			
			List<double> colPitcn_X = new List<double>();
			List<double> colPitcn_Y = new List<double>();
			Convert_GstPitch_Value(vstrValue_X, out colPitcn_X);
			Convert_GstPitch_Value(vstrValue_Y, out colPitcn_Y);
			
			if (colPitcn_X.Count > 0 && colPitcn_Y.Count > 0) {
				// For columns, the Y list is reversed, which swaps which end is read as the upper
				// edge.
				if (vblnColumn == true) {
					//柱はY逆
					colPitcn_Y.Reverse();
				}
				
				//ボルト内部配置数の取得
				if (colPitcn_X.Count == 1) {
					rintCount_X = 1;
				} else {
					// The count is the number of gaps, one less than the number of values. It goes
					// through a byte cast, so it wraps above 255: 258 values give 257, which
					// becomes 1.
					rintCount_X = (byte)(colPitcn_X.Count - 1);
				}
				if (colPitcn_Y.Count == 1) {
					rintCount_Y = 1;
				} else {
					rintCount_Y = (byte)(colPitcn_Y.Count - 1);
				}
				
				
				rdblValue_Edge_Out_X = colPitcn_X[0];
				if (colPitcn_X.Count == 1) {
					rdblValue_Edge_In_X = 0;
				} else {
					rdblValue_Edge_In_X = colPitcn_X[colPitcn_X.Count - 1];
					
					double dblTmp = 0;
					// Indices 1 to Count-2 are summed cumulatively, so each pitch is an offset
					// from the first inner bolt and the edge distances are excluded.
					for (var n = 1; n < colPitcn_X.Count - 1; n++) {
						dblTmp += colPitcn_X[n];
						rcolValue_Pitch_X.Add(dblTmp);
					}
				}
				
				rdblValue_Edge_Up_Y = colPitcn_Y[0];
				if (colPitcn_Y.Count == 1) {
					// With a single Y value, that value is used for both Y edges. With a single X
					// value, the inner edge is 0.
					rdblValue_Edge_Dn_Y = colPitcn_Y[0];
				} else {
					rdblValue_Edge_Dn_Y= colPitcn_Y[colPitcn_Y.Count - 1];
					
					double dblTmp = 0;
					for (var n = 1; n < colPitcn_Y.Count - 1; n++) {
						dblTmp += colPitcn_Y[n];
						rcolValue_Pitch_Y.Add(dblTmp);
					}
				}
			}
		}
		
		//■文字列取得
		public static void Treat_MitevikBase_Value(string vstrValue, out string rstrValue)
		{
			rstrValue = vstrValue;
			
			// All three separators become "/" so that the split in Convert_MitevikBase_Value sees
			// only one delimiter.
			rstrValue = rstrValue.Replace(" ", "/");
			rstrValue = rstrValue.Replace(",", "/");
			rstrValue = rstrValue.Replace("*", "/");
		}

		public static void Treat_GstPitch_Value(string vstrValue, out string rstrValue)
		{
			rstrValue = vstrValue;
			
			rstrValue = rstrValue.Replace(" ", "/");
			rstrValue = rstrValue.Replace(",", "/");
			// Here "*" becomes the repeat mark "@" that Convert_GstPitch_Value expands, rather
			// than a separator.
			rstrValue = rstrValue.Replace("*", "@");
		}
		
		private static bool initialized = false;

		private static List<SteelFrame.zSFComMaterial.CommonMaterialTypes.Material> cachedMaterials = new List<SteelFrame.zSFComMaterial.CommonMaterialTypes.Material>();

		public partial class Enums
		{

			/// <summary>ND Core</summary>
			public class ND
			{
				/// <summary>形式 (NDCore.Type: 1→I型、2→T型)</summary>
				public enum Type : int
				{
					Std = 1,
					Peri_Non = 2
				}
			}

			public class CommonEnums
			{
				
				/// <summary>
				/// The values start at 1, so a zero-initialized field of this type matches no named
				/// member.
				/// </summary>
				public enum EPiecePLType : byte
				{
					In = 1,
					Out = 2,
				}

				public enum EPiecePitchType : byte
				{
					Type1 = 1,
					Type2 = 2,
				}

				public enum HagoSideShape : byte
				{
					None = 1,
					DropAng = 2,
					Arc = 3,
					DropArc = 4,
				}

				public enum HagoWeldKind : byte
				{
					Tp1 = 1,
					Tp2 = 2,
				}

				public enum Hanch : byte
				{
					Parameter = 1,
					PL_Mat = 2,
					PL_Pat = 3,
					Mat = 4,
				}

				/// <summary>
				/// None is 0 here, so a default-initialized value reads as None.
				/// </summary>
				public enum Plover : byte
				{
					None = 0,
					Pattern1 = 1,
					Pattern2 = 2,
				}

				/// <summary>
				/// Parameter is 0, so it is the default for a zero-initialized field.
				/// </summary>
				public enum Scallop : byte
				{
					Parameter = 0,
					Scallop = 1,
					SnipCut = 2,
					SnipLine = 3,
					CornerR= 4,
					AngScp = 5,
					Fillet = 6,
				}

				public enum TPosition : byte
				{
					Cn = 1,
					Up= 2,
					Dn = 3,
				}

				/// <summary>
				/// OFF is 1 and ON is 2, so a zero value is neither.
				/// </summary>
				public enum OnOff : byte	//有無
				{
					OFF = 1,
					ON = 2,
				}
			}
			public class Column
			{
				

				/// <summary>
				/// None is 1, not 0, so a default field is not None.
				/// </summary>
				public enum ConcreteHolePL : byte
				{
					None = 1,
					ON = 2,
				}
				
				public enum ConcreteHolePos : byte
				{
					None = 1,
					ON = 2,
					Up = 3,
					Down = 4,
					Left = 5,
					Right = 6,
				}
			}
			
			public class Girder
			{
				
				public enum GirderItaKind : byte
				{
					None = 1,
					ON = 2,
				}
				
				public enum Kind : byte
				{
					Normal = 1,
					Canti = 2,
					LfCnRg = 3,
					EgCn = 4,
					Sp1 = 5,
				}
				
				public enum RibPosKind : byte
				{
					Angle = 1,
					Pos = 2,
				}
				
				public enum Awase : byte
				{
					Top = 1,
					Center = 2,
				}
				
				public enum RibKind : byte
				{
					None = 1,
					Stiffner = 2,
					Delta = 3,
				}
				
				public enum RibConPosKind : byte
				{
					Type1 = 1,
					Type2 = 2,
					Type3 = 3,
				}
				
				public enum HchType_FLG : byte
				{
					Tp1 = 1,
					Tp2 = 2,
					Tp3 = 3,
					Tp4 = 4,
					Tp5 = 5,
					Tp6 = 6,
					Tp7 = 7,
				}
				
				public enum HchType_WEB : byte
				{
					Tp1 = 1,
					Tp2 = 2,
					Tp3 = 3,
					Tp4 = 4,
					Tp5 = 5,
				}
				
				public enum SetBackWebPos : byte
				{
					None = 1,
					In = 2,
					Out = 3,
				}
			}
			
			public class Beam
			{
				
				public enum Kind : byte
				{
					Type1 = 1,
					Type2 = 2,
					Type3 = 3,
				}
			}
			
			public partial class Base
			{
				
				public enum BoltShape : byte	//形状
				{
					J = 1,
					L = 2,
					I = 3,
				}


				public enum BoltArr : byte	//配置
				{
					/// <summary>
					/// Tp0 takes the zero value, making it the default arrangement.
					/// </summary>
					Tp0 = 0,
					Tp1 = 1,
					Tp2 = 2,
					Tp3 = 3,
					Tp4 = 4,
					
				}
				
				/// <summary>
				/// Starts at 1, so zero is not a named member here either.
				/// </summary>
				public enum EdgeCutKind : byte
				{
					None = 1,
					Delta = 2,
					Square = 3,
				}
			}


		}
	}
}
