/*
 * Static switch tables map component types, material kinds and section-hole kinds to sort keys,
 * flat-bar directions, weld categories and inside-shape kinds, while the instance methods work on
 * the class's keyplan, street, grid, material and hidden-keyplan collections. Each keyplan carries
 * two street IDs, and many of these methods accept a keyplan only when its second street ID is
 * non-zero. Get_MaterialKeyID first tries the lower and upper key IDs stored on column or post
 * input data, then falls back to Get_PointKeyID, a nearest-distance search over keyplans filtered
 * by hidden state, dummy streets and an exclusion list. The remaining methods convert between
 * street pairs and keyplan pairs, or trim a street line past hidden grids at either end.
 */
namespace LN
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Windows.Forms;
	using Geometry;
	using R4Language.zR4Extensions;
	using R4Language.zR4Math;

	public partial class zLNSFDLiner
	{
		/// <summary>
		/// Returns an integer ordering key for a component type, numbered in blocks (1000s, 2000s,
		/// up to 11000s) with rising values inside each block; for example Core_Panel gives 1004
		/// and BH_FLG gives 2002, so every core type is below every 2000-block type. Any type
		/// without a case keeps the initial 0, which is below every listed key.
		/// </summary>
		public static int Get_KeySort(zLNSFDLiner.Enums.ComponentType venmType)
		{
			int intResult = 0;
			// Cases are grouped by numeric block, not by enum order; a new type needs an unused
			// value in the right block, or it will tie with an existing key.
			switch (venmType) {
				case zLNSFDLiner.Enums.ComponentType.Core_TDia:
					intResult = 1001;
					break;
				case zLNSFDLiner.Enums.ComponentType.Core_IDia:
					intResult = 1002;
					break;
				case zLNSFDLiner.Enums.ComponentType.Core_Stiffener:
					intResult = 1003;
					break;
				case zLNSFDLiner.Enums.ComponentType.Core_Panel:
					intResult = 1004;
					break;
				case zLNSFDLiner.Enums.ComponentType.BuildMaterial:
					intResult = 2001;
					break;
				case zLNSFDLiner.Enums.ComponentType.BH_FLG:
					intResult = 2002;
					break;
				case zLNSFDLiner.Enums.ComponentType.BH_WEB:
					intResult = 2003;
					break;
				case zLNSFDLiner.Enums.ComponentType.HanceTriPL:
					intResult = 2011;
					break;
				case zLNSFDLiner.Enums.ComponentType.HancePL_FLG:
					intResult = 2012;
					break;
				case zLNSFDLiner.Enums.ComponentType.HancePL_WEB:
					intResult = 2013;
					break;
				case zLNSFDLiner.Enums.ComponentType.AnchorBase:
					intResult = 3001;
					break;
				case zLNSFDLiner.Enums.ComponentType.Base:
					intResult = 3002;
					break;
				case zLNSFDLiner.Enums.ComponentType.BaseSupPL:
					intResult = 3003;
					break;
				case zLNSFDLiner.Enums.ComponentType.BaseRib:
					intResult = 3004;
					break;
				case zLNSFDLiner.Enums.ComponentType.SetbackPL:
					intResult = 3011;
					break;
				case zLNSFDLiner.Enums.ComponentType.JointPL:
					intResult = 3021;
					break;
				case zLNSFDLiner.Enums.ComponentType.Gusset_Column:
					intResult = 3031;
					break;
				case zLNSFDLiner.Enums.ComponentType.Gusset_Post:
					intResult = 3032;
					break;
				case zLNSFDLiner.Enums.ComponentType.Gusset_Girder:
					intResult = 3033;
					break;
				case zLNSFDLiner.Enums.ComponentType.Splice:
					intResult = 3041;
					break;
				case zLNSFDLiner.Enums.ComponentType.SpliceFiller:
					intResult = 3042;
					break;
				case zLNSFDLiner.Enums.ComponentType.zElvodor_Splice_RibPL:
					// This type sits in the Splice block (3041, 3042) rather than in the 10000
					// block used by the other zElvodor types.
					intResult = 3043;
					break;
				case zLNSFDLiner.Enums.ComponentType.ErectionPiece:
					intResult = 3051;
					break;
				case zLNSFDLiner.Enums.ComponentType.ErectionPiece_ThroughPL:
					intResult = 3052;
					break;
				case zLNSFDLiner.Enums.ComponentType.ErectionPiece_TopPL:
					intResult = 3053;
					break;
				case zLNSFDLiner.Enums.ComponentType.JointPipe_FLG:
					intResult = 3061;
					break;
				case zLNSFDLiner.Enums.ComponentType.JointPipe_FLGRib:
					intResult = 3062;
					break;
				case zLNSFDLiner.Enums.ComponentType.ColumnCoupler:
					intResult = 3071;
					break;
				case zLNSFDLiner.Enums.ComponentType.SplitT:
					intResult = 3081;
					break;
				case zLNSFDLiner.Enums.ComponentType.Material:
					intResult = 3091;
					break;
				case zLNSFDLiner.Enums.ComponentType.BraceSheet:
					intResult = 3101;
					break;
				case zLNSFDLiner.Enums.ComponentType.BraceSheet_ReadyMade:
					intResult = 3102;
					break;
				case zLNSFDLiner.Enums.ComponentType.BraceCombi:
					intResult = 3103;
					break;
				case zLNSFDLiner.Enums.ComponentType.BraceKm:
					intResult = 3104;
					break;
				case zLNSFDLiner.Enums.ComponentType.BraceCorbelPL:
					intResult = 3105;
					break;
				case zLNSFDLiner.Enums.ComponentType.xTurnBuckle:
					intResult = 3106;
					break;
				case zLNSFDLiner.Enums.ComponentType.BraceTriangleRib:
					intResult = 3107;
					break;
				case zLNSFDLiner.Enums.ComponentType.BraceSheetRib:
					intResult = 3108;
					break;
				case zLNSFDLiner.Enums.ComponentType.Washer:
					intResult = 3109;
					break;
				case zLNSFDLiner.Enums.ComponentType.PieceCorner:
					intResult = 3111;
					break;
				case zLNSFDLiner.Enums.ComponentType.PieceConnect:
					intResult = 3112;
					break;
				case zLNSFDLiner.Enums.ComponentType.PieceSupport:
					intResult = 3113;
					break;
				case zLNSFDLiner.Enums.ComponentType.PieceRib:
					intResult = 3114;
					break;
				case zLNSFDLiner.Enums.ComponentType.Stiffener:
					intResult = 3121;
					break;
				case zLNSFDLiner.Enums.ComponentType.PairFiller:
					intResult = 3131;
					break;
				case zLNSFDLiner.Enums.ComponentType.RipFiller:
					intResult = 3132;
					break;
				case zLNSFDLiner.Enums.ComponentType.Filler:
					intResult = 3133;
					break;
				case zLNSFDLiner.Enums.ComponentType.SidePL:
					intResult = 3134;
					break;
				case zLNSFDLiner.Enums.ComponentType.EndPlate:
					intResult = 3141;
					break;
				case zLNSFDLiner.Enums.ComponentType.TriangleRib:
					intResult = 3151;
					break;
				case zLNSFDLiner.Enums.ComponentType.Reinforcing:
					intResult = 3161;
					break;
				case zLNSFDLiner.Enums.ComponentType.ConnectFLG:
					intResult = 3162;
					break;
				case zLNSFDLiner.Enums.ComponentType.RibStiffener_Rib:
					intResult = 3171;
					break;
				case zLNSFDLiner.Enums.ComponentType.RibStiffener_Stiffener:
					intResult = 3172;
					break;
				case zLNSFDLiner.Enums.ComponentType.HanceRib_Rib:
					intResult = 3181;
					break;
				case zLNSFDLiner.Enums.ComponentType.HanceRib_Stiffener:
					intResult = 3182;
					break;
				case zLNSFDLiner.Enums.ComponentType.xDBCParts:
					intResult = 3191;
					break;
				case zLNSFDLiner.Enums.ComponentType.MaterialEdge_CT:
					intResult = 4001;
					break;
				case zLNSFDLiner.Enums.ComponentType.MaterialEdge_Hago:
					intResult = 4002;
					break;
				case zLNSFDLiner.Enums.ComponentType.MaterialEdge_Plt:
					intResult = 4003;
					break;
				case zLNSFDLiner.Enums.ComponentType.MaterialEdge_Cross:
					intResult = 4004;
					break;
				case zLNSFDLiner.Enums.ComponentType.MaterialPlug:
					intResult = 4011;
					break;
				case zLNSFDLiner.Enums.ComponentType.MaterialCap:
					intResult = 4012;
					break;
				case zLNSFDLiner.Enums.ComponentType.xRoof_PieceCorner:
					intResult = 5001;
					break;
				case zLNSFDLiner.Enums.ComponentType.xRoof_PieceConnect:
					intResult = 5002;
					break;
				case zLNSFDLiner.Enums.ComponentType.xRoof_PieceSupport:
					intResult = 5003;
					break;
				case zLNSFDLiner.Enums.ComponentType.xRoof_PieceRib:
					intResult = 5004;
					break;
				case zLNSFDLiner.Enums.ComponentType.xRoof_PairFiller:
					intResult = 5005;
					break;
				case zLNSFDLiner.Enums.ComponentType.xRoof_RipFiller:
					intResult = 5006;
					break;
				case zLNSFDLiner.Enums.ComponentType.xRoof_Reinforcing:
					intResult = 5007;
					break;
				case zLNSFDLiner.Enums.ComponentType.xRoof_MaterialEdge_CT:
					intResult = 5008;
					break;
				case zLNSFDLiner.Enums.ComponentType.xRoof_MaterialPlug:
					intResult = 5009;
					break;
				case zLNSFDLiner.Enums.ComponentType.xWall_AnchorBase:
					intResult = 6001;
					break;
				case zLNSFDLiner.Enums.ComponentType.xWall_Base:
					intResult = 6002;
					break;
				case zLNSFDLiner.Enums.ComponentType.xWall_BaseRib:
					intResult = 6003;
					break;
				case zLNSFDLiner.Enums.ComponentType.xWall_PieceCorner:
					intResult = 6004;
					break;
				case zLNSFDLiner.Enums.ComponentType.xWall_PieceConnect:
					intResult = 6005;
					break;
				case zLNSFDLiner.Enums.ComponentType.xWall_PieceSupport:
					intResult = 6006;
					break;
				case zLNSFDLiner.Enums.ComponentType.xWall_PieceRib:
					intResult = 6007;
					break;
				case zLNSFDLiner.Enums.ComponentType.xWall_PairFiller:
					intResult = 6008;
					break;
				case zLNSFDLiner.Enums.ComponentType.xWall_RipFiller:
					intResult = 6009;
					break;
				case zLNSFDLiner.Enums.ComponentType.xWall_Reinforcing:
					intResult = 6010;
					break;
				case zLNSFDLiner.Enums.ComponentType.xWall_MaterialEdge_CT:
					intResult = 6011;
					break;
				case zLNSFDLiner.Enums.ComponentType.xWall_MaterialPlug:
					intResult = 6012;
					break;
				case zLNSFDLiner.Enums.ComponentType.Sleeve:
					intResult = 7001;
					break;
				case zLNSFDLiner.Enums.ComponentType.RaiseBz_JointPL:
					intResult = 7002;
					break;
				case zLNSFDLiner.Enums.ComponentType.CoverPL:
					intResult = 7003;
					break;
				case zLNSFDLiner.Enums.ComponentType.DeckSubPL:
					intResult = 7004;
					break;
				case zLNSFDLiner.Enums.ComponentType.NetHook:
					intResult = 7005;
					break;
				case zLNSFDLiner.Enums.ComponentType.HangPiece:
					intResult = 7006;
					break;
				case zLNSFDLiner.Enums.ComponentType.BuiltPiece:
					intResult = 7007;
					break;
				case zLNSFDLiner.Enums.ComponentType.LifelinePiece:
					intResult = 7008;
					break;
				case zLNSFDLiner.Enums.ComponentType.FallStopPiece:
					intResult = 7009;
					break;
				case zLNSFDLiner.Enums.ComponentType.PartsEx:
					intResult = 7010;
					break;
				case zLNSFDLiner.Enums.ComponentType.Kanzashi:
					intResult = 7011;
					break;
				case zLNSFDLiner.Enums.ComponentType.HighStage:
					intResult = 7012;
					break;
				case zLNSFDLiner.Enums.ComponentType.SRCBand:
					intResult = 7013;
					break;
				case zLNSFDLiner.Enums.ComponentType.Weatherboard:
					intResult = 7014;
					break;
				case zLNSFDLiner.Enums.ComponentType.xSecHoleBolt:
					// These four values fill the top of the 9000 range, so the zElvodor block that
					// starts at 10000 follows directly after 9999.
					intResult = 9996;
					break;
				case zLNSFDLiner.Enums.ComponentType.xAnchorFixPL:
					intResult = 9997;
					break;
				case zLNSFDLiner.Enums.ComponentType.xBackingMetal:
					intResult = 9998;
					break;
				case zLNSFDLiner.Enums.ComponentType.xEndTab:
					intResult = 9999;
					break;
				case zLNSFDLiner.Enums.ComponentType.zElvodor_QFU_PedestalPL:
					intResult = 10000;
					break;
				case zLNSFDLiner.Enums.ComponentType.zElvodor_QFU_UpBasePL:
					intResult = 10001;
					break;
				case zLNSFDLiner.Enums.ComponentType.zElvodor_QFU_RibTPL:
					intResult = 10002;
					break;
				case zLNSFDLiner.Enums.ComponentType.zElvodor_QFU_RibPL:
					intResult = 10003;
					break;
				case zLNSFDLiner.Enums.ComponentType.zElvodor_TioTK:
					intResult = 10004;
					break;
				case zLNSFDLiner.Enums.ComponentType.zElvodor_TioTK_RibPL:
					intResult = 10005;
					break;
				case zLNSFDLiner.Enums.ComponentType.zElvodor_Joint_Filler:
					intResult = 10006;
					break;
				case zLNSFDLiner.Enums.ComponentType.zElvodor_Joint_SplitT_FLGPL:
					intResult = 10007;
					break;
				case zLNSFDLiner.Enums.ComponentType.zElvodor_Joint_SplitT_WEBPL:
					intResult = 10008;
					break;
				case zLNSFDLiner.Enums.ComponentType.zElvodor_Joint_SplitT_RibPL:
					intResult = 10009;
					break;
				case zLNSFDLiner.Enums.ComponentType.zElvodor_RoofPiece_YKPiece:
					intResult = 10010;
					break;
				case zLNSFDLiner.Enums.ComponentType.RCSHybrid_Core_FramePL:
					// The RCSHybrid core types form their own block starting at 11000, above every
					// other key.
					intResult = 11000;
					break;
				case zLNSFDLiner.Enums.ComponentType.RCSHybrid_Core_BandPL:
					intResult = 11001;
					break;
				case zLNSFDLiner.Enums.ComponentType.RCSHybrid_Core_RibPL:
					intResult = 11002;
					break;
				case zLNSFDLiner.Enums.ComponentType.RCSHybrid_Core_TempPL:
					intResult = 11003;
					break;
			}
			return intResult;
		}
		
		/// <summary>
		/// Picks whether a component's pattern shape runs along Width or Height; Width is the
		/// default for every type not listed. Roof and wall variants share the case of their base
		/// type, so PieceCorner, xRoof_PieceCorner and xWall_PieceCorner all give Height.
		/// </summary>
		public static zLNSFDLiner.Enums.FBDirect Get_PatShapeFBDirect(zLNSFDLiner.Enums.ComponentType venmType)
		{
			zLNSFDLiner.Enums.FBDirect enmResult = zLNSFDLiner.Enums.FBDirect.Width;
			switch (venmType) {
				case zLNSFDLiner.Enums.ComponentType.MaterialEdge_Hago:
					enmResult = zLNSFDLiner.Enums.FBDirect.Height;
					break;
				case zLNSFDLiner.Enums.ComponentType.MaterialEdge_Plt:
					enmResult = zLNSFDLiner.Enums.FBDirect.Height;
					break;
				case zLNSFDLiner.Enums.ComponentType.MaterialEdge_Cross:
					enmResult = zLNSFDLiner.Enums.FBDirect.Height;
					break;
				case zLNSFDLiner.Enums.ComponentType.Splice:
					enmResult = zLNSFDLiner.Enums.FBDirect.Height;
					break;
				case zLNSFDLiner.Enums.ComponentType.BraceTriangleRib:
					enmResult = zLNSFDLiner.Enums.FBDirect.Height;
					break;
				case zLNSFDLiner.Enums.ComponentType.BraceSheetRib:
					enmResult = zLNSFDLiner.Enums.FBDirect.Height;
					break;
				case zLNSFDLiner.Enums.ComponentType.PieceCorner:
				case zLNSFDLiner.Enums.ComponentType.xRoof_PieceCorner:
				case zLNSFDLiner.Enums.ComponentType.xWall_PieceCorner:
					enmResult = zLNSFDLiner.Enums.FBDirect.Height;
					break;
				// The PieceConnect and PieceSupport groups set Width explicitly, which gives the
				// same result as the default.
				case zLNSFDLiner.Enums.ComponentType.PieceConnect:
				case zLNSFDLiner.Enums.ComponentType.xRoof_PieceConnect:
				case zLNSFDLiner.Enums.ComponentType.xWall_PieceConnect:
					enmResult = zLNSFDLiner.Enums.FBDirect.Width;
					break;
				case zLNSFDLiner.Enums.ComponentType.PieceSupport:
				case zLNSFDLiner.Enums.ComponentType.xRoof_PieceSupport:
				case zLNSFDLiner.Enums.ComponentType.xWall_PieceSupport:
					enmResult = zLNSFDLiner.Enums.FBDirect.Width;
					break;
				case zLNSFDLiner.Enums.ComponentType.PairFiller:
				case zLNSFDLiner.Enums.ComponentType.xRoof_PairFiller:
				case zLNSFDLiner.Enums.ComponentType.xWall_PairFiller:
					enmResult = zLNSFDLiner.Enums.FBDirect.Height;
					break;
				case zLNSFDLiner.Enums.ComponentType.RipFiller:
				case zLNSFDLiner.Enums.ComponentType.xRoof_RipFiller:
				case zLNSFDLiner.Enums.ComponentType.xWall_RipFiller:
					enmResult = zLNSFDLiner.Enums.FBDirect.Height;
					break;
				case zLNSFDLiner.Enums.ComponentType.SidePL:
					enmResult = zLNSFDLiner.Enums.FBDirect.Height;
					break;
				case zLNSFDLiner.Enums.ComponentType.RaiseBz_JointPL:
					enmResult = zLNSFDLiner.Enums.FBDirect.Height;
					break;
				case zLNSFDLiner.Enums.ComponentType.DeckSubPL:
					enmResult = zLNSFDLiner.Enums.FBDirect.Height;
					break;
				case zLNSFDLiner.Enums.ComponentType.Kanzashi:
					enmResult = zLNSFDLiner.Enums.FBDirect.Height;
					break;
				case zLNSFDLiner.Enums.ComponentType.HighStage:
					enmResult = zLNSFDLiner.Enums.FBDirect.Height;
					break;
				case zLNSFDLiner.Enums.ComponentType.SRCBand:
					enmResult = zLNSFDLiner.Enums.FBDirect.Height;
					break;
				case zLNSFDLiner.Enums.ComponentType.RCSHybrid_Core_BandPL:
				case zLNSFDLiner.Enums.ComponentType.RCSHybrid_Core_TempPL:
					enmResult = zLNSFDLiner.Enums.FBDirect.Height;
					break;
			}
			return enmResult;
		}
		
		/// <summary>
		/// Only Column and Post map to a weld category; every other kind, Dummy included, gives
		/// None. Conv_MaterialToWeldBui differs only in how it treats Dummy.
		/// </summary>
		public static SteelFrame.WeldCommon.WeldEnums.WeldBui Conv_MaterialKindToWeldBui(zLNSFDLiner.Enums.MaterialKind venmKind)
		{
			SteelFrame.WeldCommon.WeldEnums.WeldBui enmResult;
			switch (venmKind) {
				case zLNSFDLiner.Enums.MaterialKind.Column:
					enmResult = SteelFrame.WeldCommon.WeldEnums.WeldBui.Column;
					break;
				case zLNSFDLiner.Enums.MaterialKind.Post:
					enmResult = SteelFrame.WeldCommon.WeldEnums.WeldBui.Post;
					break;
				default:
					enmResult = SteelFrame.WeldCommon.WeldEnums.WeldBui.None;
					break;
			}
			return enmResult;
		}
		
		/// <summary>
		/// Like Conv_MaterialKindToWeldBui, but a Dummy material is resolved through its InpType,
		/// so a Dummy entered as a Column still gives WeldBui.Column. The material is dereferenced
		/// at once, so it must not be null.
		/// </summary>
		public static SteelFrame.WeldCommon.WeldEnums.WeldBui Conv_MaterialToWeldBui(zLNSFDLiner.Types.Material vobjMaterial)
		{
			SteelFrame.WeldCommon.WeldEnums.WeldBui enmResult = SteelFrame.WeldCommon.WeldEnums.WeldBui.None;
			switch (vobjMaterial.Kind) {
				case zLNSFDLiner.Enums.MaterialKind.Column:
					enmResult = SteelFrame.WeldCommon.WeldEnums.WeldBui.Column;
					break;
				case zLNSFDLiner.Enums.MaterialKind.Post:
					enmResult = SteelFrame.WeldCommon.WeldEnums.WeldBui.Post;
					break;
				case zLNSFDLiner.Enums.MaterialKind.Dummy:
					// A Dummy whose InpType is neither Column nor Post leaves the initial None.
					switch (vobjMaterial.InpType) {
						case zLNSFDLiner.Enums.InpType.Column:
							enmResult = SteelFrame.WeldCommon.WeldEnums.WeldBui.Column;
							break;
						case zLNSFDLiner.Enums.InpType.Post:
							enmResult = SteelFrame.WeldCommon.WeldEnums.WeldBui.Post;
							break;
					}
					break;
			}
			return enmResult;
		}
		
		/// <summary>
		/// One-to-one map from section-hole kind to the matching inside-shape kind; any kind
		/// without a case gives None.
		/// </summary>
		public static zLNSFDLiner.Enums.PatShape_InsideKind Conv_SecHoleKindToPatShapeInsideKind(zLNSFDLiner.Enums.SecHoleKind venmKind)
		{
			switch (venmKind) {
				case zLNSFDLiner.Enums.SecHoleKind.HangHole:
					return zLNSFDLiner.Enums.PatShape_InsideKind.SecHangHole;
				case zLNSFDLiner.Enums.SecHoleKind.HoleSet:
					return zLNSFDLiner.Enums.PatShape_InsideKind.SecHoleSet;
				case zLNSFDLiner.Enums.SecHoleKind.SepHole:
					return zLNSFDLiner.Enums.PatShape_InsideKind.SecSepHole;
				case zLNSFDLiner.Enums.SecHoleKind.LockRebarHole:
					return zLNSFDLiner.Enums.PatShape_InsideKind.SecLockRebarHole;
				case zLNSFDLiner.Enums.SecHoleKind.MainRebarHole:
					return zLNSFDLiner.Enums.PatShape_InsideKind.SecMainRebarHole;
				case zLNSFDLiner.Enums.SecHoleKind.HoopHole:
					return zLNSFDLiner.Enums.PatShape_InsideKind.SecHoopHole;
				default:
					return zLNSFDLiner.Enums.PatShape_InsideKind.None;
			}
		}
		
		/// <summary>
		/// Overload that calls the full Get_CoordFaceNo_Column with a fixed tolerance of 1E-08.
		/// </summary>
		public static byte Get_CoordFaceNo_Column(ref zLNSFDLiner.Types.MaterialCoord vobjCoord, ref Geometry.zDL_Point vusrView_Vector, bool vblnMatch)
		{
			return zLNSFDLiner.Get_CoordFaceNo_Column(ref vobjCoord, ref vusrView_Vector, vblnMatch, (double)1E-08);
		}

		/// <summary>
		/// Overload that runs the key search with no flags set, so hidden keyplans and keyplans on
		/// dummy streets are skipped.
		/// </summary>
		public void Get_MaterialKeyID(int vintMaterialID, out int rintKeyID_LF, out int rintKeyID_RG)
		{
			this.Get_MaterialKeyID(vintMaterialID, out rintKeyID_LF, out rintKeyID_RG, Enums.GetPointKeyIDFlag.None);
		}

		/// <summary>
		/// Finds the key IDs at the two ends of a material: rintKeyID_LF for the start or lower
		/// end, rintKeyID_RG for the end or upper end. Both outputs are 0 when the material ID is
		/// not found. Column and post inputs first use their stored DnKeyID and UpKeyID. Any end
		/// still 0 afterwards is filled by a nearest-keyplan search from the material's core end
		/// points.
		/// </summary>
		public void Get_MaterialKeyID(int vintMaterialID, out int rintKeyID_LF, out int rintKeyID_RG, Enums.GetPointKeyIDFlag venmFlag)
		{
			// Outputs are cleared first because the fallback below fills only the ends that are
			// still 0.
			rintKeyID_LF = 0;
			rintKeyID_RG = 0;

			Types.Material objMaterial;
			this.msubReference<Types.Material>(ref this.mcolMaterial, Enums.IDKind.ID, vintMaterialID, out objMaterial);
			if (objMaterial == null) return;

			if ((objMaterial.InpType == Enums.InpType.Column || objMaterial.InpType == Enums.InpType.Post)) {
				var objInpData = objMaterial.InpData as Types.MaterialInpColumn;
				if (objInpData != null) {

					// Pass 0 checks DnKeyID and writes rintKeyID_LF; pass 1 checks UpKeyID and
					// writes rintKeyID_RG.
					for (int i = 0; i < 2; i++) {
						Types.Keyplan objKeyplan;
						if (i == 0) this.msubReference<Types.Keyplan>(ref this.mcolKeyplan, Enums.IDKind.ID, objInpData.DnKeyID, out objKeyplan);
						else this.msubReference<Types.Keyplan>(ref this.mcolKeyplan, Enums.IDKind.ID, objInpData.UpKeyID, out objKeyplan);
						// A stored key is kept only if its keyplan exists, has a second street,
						// and both streets exist and are not Dummy. Otherwise that end stays 0 and
						// goes to the geometric fallback.
						if (objKeyplan != null && objKeyplan.StreetID2 != 0) {
							Types.Street[] objStreets = new Types.Street[2];
							this.msubReference<Types.Street>(ref this.mcolStreet, Enums.IDKind.ID, objKeyplan.StreetID1, out objStreets[0]);
							this.msubReference<Types.Street>(ref this.mcolStreet, Enums.IDKind.ID, objKeyplan.StreetID2, out objStreets[1]);

							bool blnOK = true;
							for (int j = 0; j < objStreets.Length; j++) {
								if (objStreets[j] == null) { blnOK = false; break; }
								if (objStreets[j].Type == Enums.StreetType.Dummy) { blnOK = false; break; }
							}

							if (blnOK) {
								if (i == 0) rintKeyID_LF = objKeyplan.ID;
								else rintKeyID_RG = objKeyplan.ID;
							}
						}
					}

					// Returns early only when both stored keys passed; if just one passed, it is
					// kept and only the other end is searched for.
					if (rintKeyID_LF != 0 && rintKeyID_RG != 0) return;

				}
			}

			//　上のルーチンで正規接続点が見つからなかったら LN線同士の接続点から特定する
			zDL_Point[] udtPoints = new zDL_Point[2];
			// The core start and end points are projected onto the XY plane, so height is ignored
			// in the search. Straight and Arch coordinates are cast to their own types.
			switch (objMaterial.LineKind) {
				case Enums.MaterialCoordKind.Straight:
					var objCoord = (Types.MaterialCoord)objMaterial.Coord;
					Geometry3D.Conv.Point3DTo2D(ref objCoord.Core.Ps, Geometry3D.enm.ConvPlane.XY, ref udtPoints[0]);
					Geometry3D.Conv.Point3DTo2D(ref objCoord.Core.Pe, Geometry3D.enm.ConvPlane.XY, ref udtPoints[1]);
					break;
				case Enums.MaterialCoordKind.Arch:
					var objCoord2 = (Types.MaterialCoordArch)objMaterial.Coord;
					Geometry3D.Conv.Point3DTo2D(ref objCoord2.Core.Ps, Geometry3D.enm.ConvPlane.XY, ref udtPoints[0]);
					Geometry3D.Conv.Point3DTo2D(ref objCoord2.Core.Pe, Geometry3D.enm.ConvPlane.XY, ref udtPoints[1]);
					break;
			}

			// The caller's flag is passed on, so the fallback search uses the same hidden-keyplan
			// and dummy-street rules.
			if (rintKeyID_LF == 0) rintKeyID_LF = this.Get_PointKeyID(ref udtPoints[0], venmFlag);
			if (rintKeyID_RG == 0) {
				// If the two ends project onto the same plan point, as a vertical member does, the
				// second search is skipped and the right key copies the left one.
				if (udtPoints[0].Comp(ref udtPoints[1])) {
					rintKeyID_RG = rintKeyID_LF;
				} else {
					rintKeyID_RG = this.Get_PointKeyID(ref udtPoints[1], venmFlag);
				}
			}
		}

		/// <summary>
		/// Overload with no flags and no excluded key IDs.
		/// </summary>
		public int Get_PointKeyID(ref zDL_Point vusrPoint)
		{
			return this.Get_PointKeyID(ref vusrPoint, Enums.GetPointKeyIDFlag.None);
		}

		/// <summary>
		/// Overload with no excluded key IDs.
		/// </summary>
		public int Get_PointKeyID(ref zDL_Point vusrPoint, Enums.GetPointKeyIDFlag venmFlag)
		{
			return this.Get_PointKeyID(ref vusrPoint, venmFlag, null);
		}

		/// <summary>
		/// Returns the ID of the keyplan whose Pos is closest to the given point, or 0 when no
		/// keyplan qualifies. Only keyplans with a non-zero second street are considered. Keyplans
		/// that fail the hidden check, the dummy-street check or the exclusion list are left out.
		/// </summary>
		public int Get_PointKeyID(ref zDL_Point vusrPoint, Enums.GetPointKeyIDFlag venmFlag, List<int> vcolNot_KeyID)
		{
			// Dummy street IDs are gathered once up front, so each keyplan below needs only two
			// set lookups instead of two street lookups.
			HashSet<int> objDummyStreets = new HashSet<int>();
			for (int i = 0; i < this.mcolStreet.Count; i++) {
				Types.Street objStreet;
				this.msubReference<Types.Street>(ref this.mcolStreet, Enums.IDKind.Index, i, out objStreet);
				if (objStreet != null && objStreet.Type == Enums.StreetType.Dummy) objDummyStreets.Add(objStreet.ID);
			}

			int intFindKeyID = 0;
			double dblMin_dis = double.MaxValue;

			for (int i = 0; i < this.mcolKeyplan.Count; i++) {
				Types.Keyplan objKeyplan;
				this.msubReference<Types.Keyplan>(ref this.mcolKeyplan, Enums.IDKind.Index, i, out objKeyplan);
				if (objKeyplan != null && objKeyplan.StreetID2 != 0) {
					// With the HideKeyplan flag clear, keyplans reported by Check_HideKeyplan are
					// skipped; setting the flag includes them.
					if ((venmFlag & Enums.GetPointKeyIDFlag.HideKeyplan) != Enums.GetPointKeyIDFlag.HideKeyplan) {
						var blnHide = Check_HideKeyplan(objKeyplan.ID);
						if (blnHide) continue;
					}

					// With the Not_DummyStreet flag set, this test always passes and keyplans on
					// dummy streets stay in. With the flag clear, a keyplan is used only if
					// neither of its streets is a dummy.
					if ((venmFlag & Enums.GetPointKeyIDFlag.Not_DummyStreet) == Enums.GetPointKeyIDFlag.Not_DummyStreet
						|| (objDummyStreets.Contains(objKeyplan.StreetID1) == false && objDummyStreets.Contains(objKeyplan.StreetID2) == false)) {

						// A null exclusion list excludes nothing.
						if (vcolNot_KeyID == null || vcolNot_KeyID.Contains(objKeyplan.ID) == false) {
							double dblLen = zDLCAD.Distance.Line(ref vusrPoint, ref objKeyplan.Pos);
							// The comparison is strict, so on equal distances the keyplan found
							// first by index wins; for example distances 5, 3, 3 select the second
							// keyplan.
							if (dblLen >= dblMin_dis) continue;

							intFindKeyID = objKeyplan.ID;
							dblMin_dis = dblLen;
						}
					}
				}
			}

			return intFindKeyID;
		}

		/// <summary>
		/// 非表示キープランを考慮した、ストリートの点を取得する
		/// </summary>
		public void Get_StreetLine_HideKeyplan(int vintStreetID, out zDL_Line robjLine)
		{
			// Street lookup with a null result, or a street whose LineStyle is not Line, both
			// return a default zDL_Line.
			Types.Street objStreet;
			this.msubReference<Types.Street>(ref this.mcolStreet, Enums.IDKind.ID, vintStreetID, out objStreet);
			if (objStreet == null) { robjLine = new zDL_Line(); return; }
			if (objStreet.LineStyle != Enums.StreetLineStyle.Line) { robjLine = new zDL_Line(); return; }

			// Starts from the full street line; the two loops below move each end inward past
			// hidden grids.
			robjLine = new zDL_Line(ref objStreet.Lines.Ps, ref objStreet.Lines.Pe);

			List<int> colGridID;
			List<int> colKeyID;
			// colGridID gives the grids along this street; the loops below read it from the front
			// and from the back.
			this.Get_StreetOnKeyGrid(vintStreetID, out colKeyID, out colGridID);

			// Hidden grid IDs from every hidden-keyplan entry are merged into one set, so a grid
			// counts as hidden if any entry lists it.
			HashSet<int> objHideGridIDs = new HashSet<int>();
			for (int i = 0; i < this.mcolHideKeyplan.Count; i++) {
				Types.HideKeyplan objHideKeyplan;
				this.msubReference<Types.HideKeyplan>(ref this.mcolHideKeyplan, Enums.IDKind.Index, i, out objHideKeyplan);
				if (objHideKeyplan != null) {
					for (int j = 0; j < objHideKeyplan.Hide_GridID.Count; j++) objHideGridIDs.Add(objHideKeyplan.Hide_GridID[j]);
				}
			}

			// From the front, each leading hidden grid moves the start to the keyplan at that
			// grid's KeyID2. The loop stops at the first visible grid. For grids g1 to g4 with g1
			// and g2 hidden, the start ends at g2's KeyID2.
			for (int i = 0; i < colGridID.Count; i++) {
				if (objHideGridIDs.Contains(colGridID[i]) == false) break;
				Types.Grid objGrid;
				this.msubReference<Types.Grid>(ref this.mcolGrid, Enums.IDKind.ID, colGridID[i], out objGrid);
				Types.Keyplan objKeyplan;
				this.msubReference<Types.Keyplan>(ref this.mcolKeyplan, Enums.IDKind.ID, objGrid.KeyID2, out objKeyplan);
				robjLine.Ps = objKeyplan.Pos;
			}

			// From the back, each trailing hidden grid moves the end to the keyplan at that grid's
			// KeyID1. With g4 hidden, the end becomes g4's KeyID1; hidden grids between visible
			// ones never move either end.
			for (int i = colGridID.Count - 1; i >= 0; i--) {
				if (objHideGridIDs.Contains(colGridID[i]) == false) break;
				Types.Grid objGrid;
				this.msubReference<Types.Grid>(ref this.mcolGrid, Enums.IDKind.ID, colGridID[i], out objGrid);
				Types.Keyplan objKeyplan;
				this.msubReference<Types.Keyplan>(ref this.mcolKeyplan, Enums.IDKind.ID, objGrid.KeyID1, out objKeyplan);
				robjLine.Pe = objKeyplan.Pos;
			}
		}

		/// <summary>
		/// Returns the ID of the street that the two keyplans share, or 0 if either keyplan is
		/// missing or they share none. The first keyplan's StreetID1 is tested before its
		/// StreetID2. For example, keyplans on streets (3,7) and (7,9) give 7.
		/// </summary>
		public int Get_StreetID_2KeyID(int vintKeyID1, int vintKeyID2)
		{
			var objKeyplans = new Types.Keyplan[2];

			this.msubReference<Types.Keyplan>(ref this.mcolKeyplan, Enums.IDKind.ID, vintKeyID1, out objKeyplans[0]);
			this.msubReference<Types.Keyplan>(ref this.mcolKeyplan, Enums.IDKind.ID, vintKeyID2, out objKeyplans[1]);

			if (objKeyplans[0] == null || objKeyplans[1] == null) return 0;

			if (objKeyplans[0].StreetID1 == objKeyplans[1].StreetID1 || objKeyplans[0].StreetID1 == objKeyplans[1].StreetID2) {
				return objKeyplans[0].StreetID1;
			} else if (objKeyplans[0].StreetID2 == objKeyplans[1].StreetID1 || objKeyplans[0].StreetID2 == objKeyplans[1].StreetID2) {
				return objKeyplans[0].StreetID2;
			} else {
				return 0;
			}
		}

		/// <summary>
		/// Returns the first keyplan, in index order, that lies on both given streets in either
		/// order: a query (2,5) matches a keyplan stored as (5,2). The result is 0 when no keyplan
		/// matches.
		/// </summary>
		public int Get_KeyplanID_2StreetID(int vintStreetID1, int vintStreetID2)
		{
			int intID = 0;
			for (int i = 0; i < this.mcolKeyplan.Count; i++) {
				Types.Keyplan objKeyplan;
				this.msubReference<Types.Keyplan>(ref this.mcolKeyplan, Enums.IDKind.Index, i, out objKeyplan);
				if (objKeyplan != null) {
					if ((objKeyplan.StreetID1 == vintStreetID1 && objKeyplan.StreetID2 == vintStreetID2) || (objKeyplan.StreetID1 == vintStreetID2 && objKeyplan.StreetID2 == vintStreetID1)) {
						intID = objKeyplan.ID;
						break;
					}
				}
			}

			return intID;
		}
	}
}
