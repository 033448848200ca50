/*
 * Derives dependent scallop settings on a BuildFrame or BuildScallop from values already stored in
 * the same structure, so the source fields must be filled before these methods run. Each
 * BuildFrame method first checks one key in vhsItemKey and returns without writing anything if
 * that key is present, so a value given there is not overwritten. Set_BuildFrame_WScGal maps the
 * down and up web scallop kinds to gallery kinds and sizes. The two BH methods copy the CGSc and
 * GSc groups field by field into their BH counterparts. Set_BuildScallop derives GalScSize from
 * Gal. The structure is passed by ref, so every write reaches the caller's copy.
 */
using System.Collections.Generic;
namespace LN {
	public partial class zLNPara {
		/// <summary>
		/// 部材データの加工スカラップのパラメータを設定する。
		/// </summary>
		public static void Set_BuildFrame_WScGal(
			  ref     zLNPara.ParameterTypes.BuildFrame robjBuildFrame
			, HashSet<string>      vhsItemKey
			) {
			// Only WScDnGal is checked, yet returning here also skips the up-side mapping below. A
			// kind not listed in either switch leaves that side's gallery fields as they were.
			if( vhsItemKey.Contains("WScDnGal")) return; // WScDnGal が指定されていたら先に進まない。
			// ArcArc, LineArc and ArcArc2 carry over to the gallery kind of the same name and copy
			// both diameters. None and NonScallop both become a Hole with diameter and spacing set
			// to 0, and differ only in WScDnShapGal. Example: WScDn = LineArc gives WScDnGal =
			// LineArc, with WScDnDia1Gal = WScDnDia1 and WScDnDia2Gal = WScDnDia2.
			switch( robjBuildFrame.WScDn) {
			case zLNPara.Enums.BuildFrame.ScallopWebKind.ArcArc:
				robjBuildFrame.WScDnGal = zLNPara.Enums.BuildFrame.GalleryWebKind.ArcArc;
				robjBuildFrame.WScDnDia1Gal = robjBuildFrame.WScDnDia1;
				robjBuildFrame.WScDnDia2Gal = robjBuildFrame.WScDnDia2;
				break;
			case zLNPara.Enums.BuildFrame.ScallopWebKind.LineArc:
				robjBuildFrame.WScDnGal = zLNPara.Enums.BuildFrame.GalleryWebKind.LineArc;
				robjBuildFrame.WScDnDia1Gal = robjBuildFrame.WScDnDia1;
				robjBuildFrame.WScDnDia2Gal = robjBuildFrame.WScDnDia2;
				break;
			case zLNPara.Enums.BuildFrame.ScallopWebKind.ArcArc2:
				robjBuildFrame.WScDnGal = zLNPara.Enums.BuildFrame.GalleryWebKind.ArcArc2;
				robjBuildFrame.WScDnDia1Gal = robjBuildFrame.WScDnDia1;
				robjBuildFrame.WScDnDia2Gal = robjBuildFrame.WScDnDia2;
				break;
			// The Hole cases leave WScDnDia1Gal and WScDnDia2Gal untouched, so any earlier values
			// in them remain.
			case zLNPara.Enums.BuildFrame.ScallopWebKind.None:
				robjBuildFrame.WScDnGal = zLNPara.Enums.BuildFrame.GalleryWebKind.Hole;
				robjBuildFrame.WScDnDiaGal   = 0;
				robjBuildFrame.WScDnSpcGal   = 0;
				robjBuildFrame.WScDnShapGal  = zLNPara.Enums.BuildFrame.WScShapGal.None;
				break;
			case zLNPara.Enums.BuildFrame.ScallopWebKind.NonScallop:
				robjBuildFrame.WScDnGal = zLNPara.Enums.BuildFrame.GalleryWebKind.Hole;
				robjBuildFrame.WScDnDiaGal   = 0;
				robjBuildFrame.WScDnSpcGal   = 0;
				robjBuildFrame.WScDnShapGal  = zLNPara.Enums.BuildFrame.WScShapGal.NonScallop;
				break;
			}
			// The up side is read from WScUp on its own, so the up and down sides can end with
			// different gallery kinds. For example, WScDn = ArcArc with WScUp = None gives
			// WScDnGal = ArcArc and WScUpGal = Hole.
			switch( robjBuildFrame.WScUp) {
			case zLNPara.Enums.BuildFrame.ScallopWebKind.ArcArc:
				robjBuildFrame.WScUpGal = zLNPara.Enums.BuildFrame.GalleryWebKind.ArcArc;
				robjBuildFrame.WScUpDia1Gal = robjBuildFrame.WScUpDia1;
				robjBuildFrame.WScUpDia2Gal = robjBuildFrame.WScUpDia2;
				break;
			case zLNPara.Enums.BuildFrame.ScallopWebKind.LineArc:
				robjBuildFrame.WScUpGal = zLNPara.Enums.BuildFrame.GalleryWebKind.LineArc;
				robjBuildFrame.WScUpDia1Gal = robjBuildFrame.WScUpDia1;
				robjBuildFrame.WScUpDia2Gal = robjBuildFrame.WScUpDia2;
				break;
			case zLNPara.Enums.BuildFrame.ScallopWebKind.ArcArc2:
				robjBuildFrame.WScUpGal = zLNPara.Enums.BuildFrame.GalleryWebKind.ArcArc2;
				robjBuildFrame.WScUpDia1Gal = robjBuildFrame.WScUpDia1;
				robjBuildFrame.WScUpDia2Gal = robjBuildFrame.WScUpDia2;
				break;
			case zLNPara.Enums.BuildFrame.ScallopWebKind.None:
				robjBuildFrame.WScUpGal = zLNPara.Enums.BuildFrame.GalleryWebKind.Hole;
				robjBuildFrame.WScUpDiaGal   = 0;
				robjBuildFrame.WScUpSpcGal   = 0;
				robjBuildFrame.WScUpShapGal  = zLNPara.Enums.BuildFrame.WScShapGal.None;
				break;
			case zLNPara.Enums.BuildFrame.ScallopWebKind.NonScallop:
				robjBuildFrame.WScUpGal = zLNPara.Enums.BuildFrame.GalleryWebKind.Hole;
				robjBuildFrame.WScUpDiaGal   = 0;
				robjBuildFrame.WScUpSpcGal   = 0;
				robjBuildFrame.WScUpShapGal  = zLNPara.Enums.BuildFrame.WScShapGal.NonScallop;
				break;
			}
		}
		/// <summary>
		/// Copies the CGSc web and flange values and the Dn, Md and Up scallop groups into the
		/// CGScBH fields. Only CGScBHWEB1 is checked as the key, and its presence blocks every
		/// CGScBH write, not just WEB1.
		/// </summary>
		public static void Set_BuildFrame_CGScBH(
			  ref     zLNPara.ParameterTypes.BuildFrame robjBuildFrame
			, HashSet<string>      vhsItemKey
			) {
			if( vhsItemKey.Contains("CGScBHWEB1")) return; // CGScBHWEB1 が指定されていたら先に進まない。
			robjBuildFrame.CGScBHWEB1 = robjBuildFrame.CGScWEB1;
			robjBuildFrame.CGScBHFLG1 = robjBuildFrame.CGScFLG1;
			robjBuildFrame.CGScBHWEB2 = robjBuildFrame.CGScWEB2;
			robjBuildFrame.CGScBHFLG2 = robjBuildFrame.CGScFLG2;
			// Nine members are copied for each of Dn, Md and Up. A member added to that group's
			// type has to be added to all three blocks here, or its BH value keeps whatever it
			// held before.
			robjBuildFrame.CGScBHDn.Normal    = robjBuildFrame.CGScDn.Normal;
			robjBuildFrame.CGScBHDn.NormalDia = robjBuildFrame.CGScDn.NormalDia;
			robjBuildFrame.CGScBHDn.NormalR   = robjBuildFrame.CGScDn.NormalR;
			robjBuildFrame.CGScBHDn.Gal       = robjBuildFrame.CGScDn.Gal;
			robjBuildFrame.CGScBHDn.GalDia    = robjBuildFrame.CGScDn.GalDia;
			robjBuildFrame.CGScBHDn.GalPos    = robjBuildFrame.CGScDn.GalPos;
			robjBuildFrame.CGScBHDn.GalR      = robjBuildFrame.CGScDn.GalR;
			robjBuildFrame.CGScBHDn.GalShape  = robjBuildFrame.CGScDn.GalShape;
			robjBuildFrame.CGScBHDn.GalShapeDia = robjBuildFrame.CGScDn.GalShapeDia;
			robjBuildFrame.CGScBHMd.Normal    = robjBuildFrame.CGScMd.Normal;
			robjBuildFrame.CGScBHMd.NormalDia = robjBuildFrame.CGScMd.NormalDia;
			robjBuildFrame.CGScBHMd.NormalR   = robjBuildFrame.CGScMd.NormalR;
			robjBuildFrame.CGScBHMd.Gal       = robjBuildFrame.CGScMd.Gal;
			robjBuildFrame.CGScBHMd.GalDia    = robjBuildFrame.CGScMd.GalDia;
			robjBuildFrame.CGScBHMd.GalPos    = robjBuildFrame.CGScMd.GalPos;
			robjBuildFrame.CGScBHMd.GalR      = robjBuildFrame.CGScMd.GalR;
			robjBuildFrame.CGScBHMd.GalShape  = robjBuildFrame.CGScMd.GalShape;
			robjBuildFrame.CGScBHMd.GalShapeDia = robjBuildFrame.CGScMd.GalShapeDia;
			robjBuildFrame.CGScBHUp.Normal    = robjBuildFrame.CGScUp.Normal;
			robjBuildFrame.CGScBHUp.NormalDia = robjBuildFrame.CGScUp.NormalDia;
			robjBuildFrame.CGScBHUp.NormalR   = robjBuildFrame.CGScUp.NormalR;
			robjBuildFrame.CGScBHUp.Gal       = robjBuildFrame.CGScUp.Gal;
			robjBuildFrame.CGScBHUp.GalDia    = robjBuildFrame.CGScUp.GalDia;
			robjBuildFrame.CGScBHUp.GalPos    = robjBuildFrame.CGScUp.GalPos;
			robjBuildFrame.CGScBHUp.GalR      = robjBuildFrame.CGScUp.GalR;
			robjBuildFrame.CGScBHUp.GalShape  = robjBuildFrame.CGScUp.GalShape;
			robjBuildFrame.CGScBHUp.GalShapeDia = robjBuildFrame.CGScUp.GalShapeDia;
		}
		/// <summary>
		/// Has the same shape as Set_BuildFrame_CGScBH but works on the GSc fields. Only GScBHWEB1
		/// is checked as the key, and its presence blocks every GScBH write.
		/// </summary>
		public static void Set_BuildFrame_GScBH(
			  ref     zLNPara.ParameterTypes.BuildFrame robjBuildFrame
			, HashSet<string>      vhsItemKey
			) {
			if( vhsItemKey.Contains("GScBHWEB1")) return; // GScBHWEB1 が指定されていたら先に進まない。
			robjBuildFrame.GScBHWEB1 = robjBuildFrame.GScWEB1;
			robjBuildFrame.GScBHFLG1 = robjBuildFrame.GScFLG1;
			robjBuildFrame.GScBHWEB2 = robjBuildFrame.GScWEB2;
			robjBuildFrame.GScBHFLG2 = robjBuildFrame.GScFLG2;
			// As in the CGSc copy, the groups are copied member by member, so each of the three
			// blocks must stay in step with the group's members.
			robjBuildFrame.GScBHDn.Normal    = robjBuildFrame.GScDn.Normal;
			robjBuildFrame.GScBHDn.NormalDia = robjBuildFrame.GScDn.NormalDia;
			robjBuildFrame.GScBHDn.NormalR   = robjBuildFrame.GScDn.NormalR;
			robjBuildFrame.GScBHDn.Gal       = robjBuildFrame.GScDn.Gal;
			robjBuildFrame.GScBHDn.GalDia    = robjBuildFrame.GScDn.GalDia;
			robjBuildFrame.GScBHDn.GalPos    = robjBuildFrame.GScDn.GalPos;
			robjBuildFrame.GScBHDn.GalR      = robjBuildFrame.GScDn.GalR;
			robjBuildFrame.GScBHDn.GalShape  = robjBuildFrame.GScDn.GalShape;
			robjBuildFrame.GScBHDn.GalShapeDia = robjBuildFrame.GScDn.GalShapeDia;
			robjBuildFrame.GScBHMd.Normal    = robjBuildFrame.GScMd.Normal;
			robjBuildFrame.GScBHMd.NormalDia = robjBuildFrame.GScMd.NormalDia;
			robjBuildFrame.GScBHMd.NormalR   = robjBuildFrame.GScMd.NormalR;
			robjBuildFrame.GScBHMd.Gal       = robjBuildFrame.GScMd.Gal;
			robjBuildFrame.GScBHMd.GalDia    = robjBuildFrame.GScMd.GalDia;
			robjBuildFrame.GScBHMd.GalPos    = robjBuildFrame.GScMd.GalPos;
			robjBuildFrame.GScBHMd.GalR      = robjBuildFrame.GScMd.GalR;
			robjBuildFrame.GScBHMd.GalShape  = robjBuildFrame.GScMd.GalShape;
			robjBuildFrame.GScBHMd.GalShapeDia = robjBuildFrame.GScMd.GalShapeDia;
			robjBuildFrame.GScBHUp.Normal    = robjBuildFrame.GScUp.Normal;
			robjBuildFrame.GScBHUp.NormalDia = robjBuildFrame.GScUp.NormalDia;
			robjBuildFrame.GScBHUp.NormalR   = robjBuildFrame.GScUp.NormalR;
			robjBuildFrame.GScBHUp.Gal       = robjBuildFrame.GScUp.Gal;
			robjBuildFrame.GScBHUp.GalDia    = robjBuildFrame.GScUp.GalDia;
			robjBuildFrame.GScBHUp.GalPos    = robjBuildFrame.GScUp.GalPos;
			robjBuildFrame.GScBHUp.GalR      = robjBuildFrame.GScUp.GalR;
			robjBuildFrame.GScBHUp.GalShape  = robjBuildFrame.GScUp.GalShape;
			robjBuildFrame.GScBHUp.GalShapeDia = robjBuildFrame.GScUp.GalShapeDia;
		}
		/// <summary>
		/// Takes no key set, so unlike the BuildFrame methods it always overwrites GalScSize.
		/// </summary>
		public static void Set_BuildScallop(
			  ref     zLNPara.BuildMethods.BuildScallop  robjBuildScallop
			) {
			// Hole is the only Gal value that turns GalScSize ON. Every other Gal value, including
			// ones added to the enum later, falls through to OFF.
			if( robjBuildScallop.Gal == LN.zLNPara.Enums.Build.ScallopGel.Hole) {
				robjBuildScallop.GalScSize = LN.zLNPara.Enums.Build.ScallopMaterial.ON;
			} else {
				robjBuildScallop.GalScSize = LN.zLNPara.Enums.Build.ScallopMaterial.OFF;
			}
		}
	}
}
