/*
 * Static helpers that derive geometry and master links for materials and plates. One builds a
 * cross-section coordinate frame for a part by finding which segment of its Hance flange line
 * chains a cut plane crosses. Another finds the other material that shares plates on a through
 * core. Another strips scallops, and optionally side info, from plate parts along one material
 * edge. Another maps a material's master kind and ID to a linked RC master. Each works only on the
 * arguments passed in and keeps no shared state.
 */
using System;
using System.Collections.Generic;
using Geometry;
using static Geometry.zDLCAD;
using MST_KIND = LN.SteelMaster.Enums.MstKind;

namespace LN
{
    public partial class zLNSFDLiner
    {
        /// <summary>
        /// Returns a MaterialCoord built from the part's Coord, with its four frame lines replaced
        /// by the segment of Hance.FlgUL and Hance.FlgDR that the cut plane crosses. The frame is
        /// returned as built when SB_Tilt is nonzero or Hance is null. vbytPartsNo must index
        /// Parts, and each flange list needs at least two lines, because the chosen index is read
        /// together with the one before it.
        /// </summary>
        public static void Get_CrossMaterialCoord(ref Types.Material vobjMaterial, byte vbytPartsNo, ref Geometry.zDL_3DPoint vusrCut_PlanePos, ref Geometry.zDL_3DPoint vusrCut_PlaneVector, out Types.MaterialCoord robjCoord)
        {
            // ret_cutPoint receives the plane intersection for the FlgUL search and cutPoint2 the
            // one for the FlgDR search.
            zDL_3DPoint ret_cutPoint = new zDL_3DPoint(), cutPoint2 = new zDL_3DPoint();

            // ڰt̎擾
            Types.MaterialParts pMatParts = vobjMaterial.Parts[vbytPartsNo];
            // Built before the early returns so that every exit path hands back a frame taken from
            // the stored Coord.
            robjCoord = new Types.MaterialCoord(pMatParts.Coord);

            // Any tilt other than 0, as judged by Comp.DEG, keeps the stored frame lines
            // unchanged.
            if (!Comp.DEG(pMatParts.SB_Tilt, 0))
            {
                // SB_Tilt[̎
                robjCoord = new Types.MaterialCoord(pMatParts.Coord);
                return;
            }

            if (pMatParts.Hance == null) return;

            // blnLeft selects which frame lines receive the flange segments. Vertical settings
            // give true and horizontal settings give false; any other Set value keeps the default
            // true.
            bool blnLeft = true;
            switch (pMatParts.Set)
            {
                case Enums.MaterialSet.VerticalUpLeft:   // ^^ォ獶
                case Enums.MaterialSet.VerticalUpRight:   // ^^ォΉE
                case Enums.MaterialSet.VerticalDownLeft:   // ^^牺獶
                case Enums.MaterialSet.VerticalDownRight:   // ^^牺Ή
                    blnLeft = true; break;
                case Enums.MaterialSet.HorizontalLeftUp:   // ؔ󔒗ゑ
                case Enums.MaterialSet.HorizontalLeftDown:   // ؔ󔒗牺
                case Enums.MaterialSet.HorizontalRightUp:   // ؔ󔒗E
                case Enums.MaterialSet.HorizontalRightDown:   // ؔ󔒗E
                    blnLeft = false; break;
            }

            // 1. ؖʖ@x
            zDL_3DPoint sectionVector = vusrCut_PlaneVector;
            zDLPlane3D cutPlane = new zDLPlane3D();

            // ʕĶێł̒艻̉߂ɂĈȉKv
            if (zDL_3DPoint.Zero.Comp(ref sectionVector) == true) Geometry3D.Vector.Line(ref robjCoord.Core.Ps, ref robjCoord.Core.Pe, ref sectionVector);
            // A zero vusrCut_PlaneVector has just been replaced by the core direction from Ps to
            // Pe. In that case the plane passes through vusrCut_PlanePos and is perpendicular to
            // the core.
            cutPlane.CalcPlaneVector(ref sectionVector, ref vusrCut_PlanePos);

            // 2. 螔̌__B
            // 2-1. W̌__
            int i_MinNo = pMatParts.Hance.FlgUL.Count - 1;
            for (int i = 1; i < pMatParts.Hance.FlgUL.Count; i++)
            {
                Geometry.zDL_3DLine[] Frmline = new zDL_3DLine[2];

                // [̒__o^
                Frmline[0] = pMatParts.Hance.FlgUL[i - 1];
                Frmline[1] = pMatParts.Hance.FlgUL[i];
                // FrameLine runs from the midpoint of line i-1 to the midpoint of line i. When
                // both midpoints are equal the segment has zero length and is skipped.
                zDL_3DLine FrameLine = new zDL_3DLine();
                Geometry3D.MidPos.Line(ref Frmline[0].Ps, ref Frmline[0].Pe, ref FrameLine.Ps);
                Geometry3D.MidPos.Line(ref Frmline[1].Ps, ref Frmline[1].Pe, ref FrameLine.Pe);

                // H\ɐi
                if (zDL_3DPoint.Comp(ref FrameLine.Ps, ref FrameLine.Pe)) continue;

                // 2-2. WƖʂƗ__ƌ_
                cutPlane.CrossPlaneToLine(ref FrameLine, ref ret_cutPoint, 0.001);

                // 2-3. 򔻒f
                double ldRet1 = Geometry3D.Dis.LineEx(ref ret_cutPoint, ref FrameLine.Pe, ref FrameLine.Ps);

                // 2-4. _ȊO
                if (ldRet1 < 0) continue;

                // 2-5. _
                i_MinNo = i; break;
            }

            // 3. Ԋi
            if (blnLeft == true)
            {
                // In the left case, the Ps ends of the chosen pair form FrameLU and their Pe ends
                // form FrameRU.
                robjCoord.FrameLU.Ps = pMatParts.Hance.FlgUL[i_MinNo - 1].Ps;
                robjCoord.FrameLU.Pe = pMatParts.Hance.FlgUL[i_MinNo].Ps;
                robjCoord.FrameRU.Ps = pMatParts.Hance.FlgUL[i_MinNo - 1].Pe;
                robjCoord.FrameRU.Pe = pMatParts.Hance.FlgUL[i_MinNo].Pe;
            }
            else
            {
                // Otherwise the same pair fills FrameLD from its Ps ends and FrameLU from its Pe
                // ends.
                robjCoord.FrameLD.Ps = pMatParts.Hance.FlgUL[i_MinNo - 1].Ps;
                robjCoord.FrameLD.Pe = pMatParts.Hance.FlgUL[i_MinNo].Ps;
                robjCoord.FrameLU.Ps = pMatParts.Hance.FlgUL[i_MinNo - 1].Pe;
                robjCoord.FrameLU.Pe = pMatParts.Hance.FlgUL[i_MinNo].Pe;
            }

            // 4. xW
            i_MinNo = pMatParts.Hance.FlgDR.Count - 1;
            // Runs the same search over Hance.FlgDR against the same cutPlane. i_MinNo has just
            // been reset to this list's last segment.
            for (int i = 1; i < pMatParts.Hance.FlgDR.Count; i++)
            {
                Geometry.zDL_3DLine[] Frmline = new zDL_3DLine[2];

                // [̒__o^
                Frmline[0] = pMatParts.Hance.FlgDR[i - 1];
                Frmline[1] = pMatParts.Hance.FlgDR[i];
                zDL_3DLine FrameLine = new zDL_3DLine();
                Geometry3D.MidPos.Line(ref Frmline[0].Ps, ref Frmline[0].Pe, ref FrameLine.Ps);
                Geometry3D.MidPos.Line(ref Frmline[1].Ps, ref Frmline[1].Pe, ref FrameLine.Pe);

                // H\ɐi
                if (zDL_3DPoint.Comp(ref FrameLine.Ps, ref FrameLine.Pe)) continue;

                // 2-2. WƖʂƗ__ƌ_
                cutPlane.CrossPlaneToLine(ref FrameLine, ref cutPoint2, 0.001);

                // 2-3. 򔻒f
                double ldRet2 = Geometry3D.Dis.LineEx(ref cutPoint2, ref FrameLine.Pe, ref FrameLine.Ps);

                // 2-4. _ȊO
                if (ldRet2 < 0) continue;

                // 2-5. _
                i_MinNo = i; break;
            }

            // 3. Ԋi
            if (blnLeft == true)
            {
                // In the left case, FlgDR supplies FrameLD from its Ps ends and FrameRD from its
                // Pe ends, so FlgUL gives the upper lines and FlgDR the lower ones.
                robjCoord.FrameLD.Ps = pMatParts.Hance.FlgDR[i_MinNo - 1].Ps;
                robjCoord.FrameLD.Pe = pMatParts.Hance.FlgDR[i_MinNo].Ps;
                robjCoord.FrameRD.Ps = pMatParts.Hance.FlgDR[i_MinNo - 1].Pe;
                robjCoord.FrameRD.Pe = pMatParts.Hance.FlgDR[i_MinNo].Pe;
            }
            else
            {
                // Otherwise FlgDR supplies FrameRD from its Ps ends and FrameRU from its Pe ends.
                // In this case the L frames come from FlgUL and the R frames from FlgDR.
                robjCoord.FrameRD.Ps = pMatParts.Hance.FlgDR[i_MinNo - 1].Ps;
                robjCoord.FrameRD.Pe = pMatParts.Hance.FlgDR[i_MinNo].Ps;
                robjCoord.FrameRU.Ps = pMatParts.Hance.FlgDR[i_MinNo - 1].Pe;
                robjCoord.FrameRU.Pe = pMatParts.Hance.FlgDR[i_MinNo].Pe;
            }
        }

        /// <summary>
        /// Returns the ID of another material on the same through core that shares a plate number
        /// with vintMaterialID. It returns 0 when the material or core can't be found, when
        /// ThroughCoreID is 0, when the core has fewer than two ThroughBeamInfo entries, or when no
        /// entry matches.
        /// </summary>
        public static int Get_ThroughBeam_OtherMatID(zLNSFDLiner vobj_zLNSFDLiner, int vintMaterialID)
        {
            // ނ
            Types.Material pMaterial;
            bool ret = vobj_zLNSFDLiner.Get_Material(Enums.IDKind.ID, vintMaterialID, out pMaterial);
            if (ret == false) return 0;
            if (pMaterial.ThroughCoreID == 0) return 0;

            // ق
            Types.Core cInfo;
            ret = vobj_zLNSFDLiner.Get_Core(Enums.IDKind.ID, pMaterial.ThroughCoreID, out cInfo);
            if (ret == false) return 0;
            if (cInfo.ThroughBeamInfo.Count <= 1) return 0;

            // Ă镨WNւ̑ΏۃLXgƂȂ镔ނ𔲏o
            HashSet<int> hsetPlateNo = new HashSet<int>();
            // Gathers the FlgUp, FlgDn and Web plate numbers of every entry that belongs to this
            // material. -1 marks an absent plate and is never added, so absent plates can't
            // produce a match below.
            for (int i = 0; i < cInfo.ThroughBeamInfo.Count; i++)
            {
                Types.CoreThroughBeamInfo pTBeam = cInfo.ThroughBeamInfo[i];
                if (pTBeam.MaterialID != vintMaterialID) continue;

                if (pTBeam.FlgUpPlateNo != -1)
                    hsetPlateNo.Add(pTBeam.FlgUpPlateNo);

                if (pTBeam.FlgDnPlateNo != -1)
                    hsetPlateNo.Add(pTBeam.FlgDnPlateNo);

                if (pTBeam.WebPlateNo != -1)
                    hsetPlateNo.Add(pTBeam.WebPlateNo);
            }

            // harsPlateɊ܂܂镨ނłȂނ𔲏o
            int otherMatID = 0;
            // The first entry of another material that uses any gathered plate wins. Example: if
            // this material's entries hold plates 3 and 5 and another material's web plate is 5,
            // that material's ID is returned.
            for (int i = 0; i < cInfo.ThroughBeamInfo.Count; i++)
            {
                Types.CoreThroughBeamInfo pTBeam = cInfo.ThroughBeamInfo[i];
                if (pTBeam.MaterialID == vintMaterialID) continue;

                if (hsetPlateNo.Contains(pTBeam.FlgUpPlateNo) == true ||
                    hsetPlateNo.Contains(pTBeam.FlgDnPlateNo) == true ||
                    hsetPlateNo.Contains(pTBeam.WebPlateNo) == true)
                {
                    otherMatID = pTBeam.MaterialID; break;
                }
            }

            return otherMatID;
        }

        /// <summary>
        /// Works on every plate part along one material edge. Start selects the U-side grid and
        /// center figure kinds and End selects the D-side kinds. Any other edge value leaves the
        /// set empty, so nothing is changed.
        /// </summary>
        public static void ConvIni_MatPlateExtraInfo(ref Types.Plate robjPlate, Enums.MaterialEdge venmEdge, Enums.Calc_PlateExInfo venmExInfo)
        {
            HashSet<Enums.Figure2DSideKind2> figDNList = new HashSet<Enums.Figure2DSideKind2>();

            if (venmEdge == Enums.MaterialEdge.Start)
            {
                figDNList.Add(Enums.Figure2DSideKind2.GridU1);    // nߑΏۇ(s[X̕ނƓ)
                figDNList.Add(Enums.Figure2DSideKind2.GridU2);    // nߑΏۇ(FLOOR̕ނƓ)
                figDNList.Add(Enums.Figure2DSideKind2.CenterU1);  // nߑΏۇ
            }
            else if (venmEdge == Enums.MaterialEdge.End)
            {
                figDNList.Add(Enums.Figure2DSideKind2.GridD1);    // nߑΏۇ(s[X̕ނƓ)
                figDNList.Add(Enums.Figure2DSideKind2.GridD2);    // nߑΏۇ(FLOOR̕ނƓ)
                figDNList.Add(Enums.Figure2DSideKind2.CenterD1);  // nߑΏۇ
            }

            // iނɏ
            for (int i = 0; i < robjPlate.Parts.Count; i++)
            {
                Types.PlateParts pPPart = robjPlate.Parts[i];

                // 鍐{̐׊}ԑ΂đŰX}IDW߂(ݓnꔭΏ)
                HashSet<int> scallopFigIDlist = new HashSet<int>();
                // Collects the IDs of this part's edge figures, skipping ID -1. Scallops or
                // figures linked only through -1 are therefore never affected.
                for (int j = 0; j < pPPart.Figure.Count; j++)
                {
                    Types.Figure2D pFig = pPPart.Figure[j];
                    if (figDNList.Contains(pFig.SideKind) == false) continue;
                    if (pFig.ID == -1) continue;
                    scallopFigIDlist.Add(pFig.ID);
                }

                // Scallop
                if (venmExInfo.HasFlag(Enums.Calc_PlateExInfo.Scallop) == true)
                {
                    // Runs backwards so that RemoveAt does not shift entries not yet visited. A
                    // scallop is removed when either of its two figure IDs belongs to an edge
                    // figure.
                    for (int s = pPPart.Scallop.Count - 1; s >= 0; s--)
                    {
                        Types.PlateScallop pScp = pPPart.Scallop[s];
                        if (scallopFigIDlist.Contains(pScp.FigID1) == false &&
                            scallopFigIDlist.Contains(pScp.FigID2) == false) continue;

                        // 폜
                        pPPart.Scallop.RemoveAt(s);
                        
                    }
                }
                
                // iڍ߂(u̒GAz͊܂܂Ȃj
                if (venmExInfo.HasFlag(Enums.Calc_PlateExInfo.SideChamfer) == true)
                {
                    // When SideChamfer is requested, SideInfo is cleared on each edge figure. Both
                    // flags can be set in one call and are applied independently.
                    for (int j = 0; j < pPPart.Figure.Count; j++)
                    {
                        Types.Figure2D pFig = pPPart.Figure[j];

                        // 鍐{̐図ԑ΂đnߏSet
                        if (scallopFigIDlist.Contains(pFig.ID) == false) continue;
                        pFig.SideInfo = null;
                    }
                }
            }
        }

        /// <summary>
        /// Maps the material's master kind and ID to a linked RC master. The outputs stay None and
        /// 0 when the kind isn't Column, SRCColumn, Girder or Beam, or when the link lookup returns
        /// ID 0.
        /// </summary>
        public static void Get_RCMst_Material(MasterDataStore vobj_zLNBzMst2, Types.Material vobjMaterial, out MST_KIND renmMstKind, out int rintMstID)
        {
            renmMstKind = MST_KIND.None;
            rintMstID = 0;
            switch (vobjMaterial.MstKind)
            {
                case MST_KIND.Column:         // {
                    int i_RC_Col_ID; vobj_zLNBzMst2.GetRCLinkID_Column(vobjMaterial.MstID, out i_RC_Col_ID);
                    if (i_RC_Col_ID == 0) break;
                    renmMstKind = MST_KIND.RCColumn;
                    rintMstID = i_RC_Col_ID;
                    break;

                // SRC columns use their own link lookup but still report RCColumn as the kind.
                case MST_KIND.SRCColumn:         // s[X}
                    int i_RC_SRCCol_ID; vobj_zLNBzMst2.GetRCLinkID_SRCColumn(vobjMaterial.MstID, out i_RC_SRCCol_ID);
                    if (i_RC_SRCCol_ID == 0) break;
                    renmMstKind = MST_KIND.RCColumn;
                    rintMstID = i_RC_SRCCol_ID;
                    break;

                case MST_KIND.Girder:         // }
                    MasterDataStore.Enums.Link_Gider enmGider = MasterDataStore.Enums.Link_Gider.Main;
                    Enums.InpType enmInpType;
                    int intGiderNo;
                    byte bytGiderLR, bytIdxFloor;
                    // The side is decoded from the material Code. Only an input type of Girder
                    // with side 1 or 2 selects L or R; every other case uses Main.
                    Conv_CodeToInfo(vobjMaterial.Code, out enmInpType, out intGiderNo, out bytGiderLR, out bytIdxFloor);
                    if (enmInpType == Enums.InpType.Girder)
                    {
                        switch (bytGiderLR)
                        {
                            case 1: enmGider = MasterDataStore.Enums.Link_Gider.L; break;
                            case 2: enmGider = MasterDataStore.Enums.Link_Gider.R; break;
                        }
                    }

                    int i_RC_Gaider_ID; vobj_zLNBzMst2.GetRCLinkID_Girder(enmGider, vobjMaterial.MstID, out i_RC_Gaider_ID);
                    if (i_RC_Gaider_ID == 0) break;
                    renmMstKind = MST_KIND.RCGirder;
                    rintMstID = i_RC_Gaider_ID;
                    break;

                case MST_KIND.Beam:         // }
                    int i_RC_Beam_ID; MST_KIND enmMstKind_Beam;
                    // Beam links report their own RC kind, which is passed through unchanged.
                    vobj_zLNBzMst2.GetRCLinkID_Beam(vobjMaterial.MstID, out i_RC_Beam_ID, out enmMstKind_Beam);
                    if (i_RC_Beam_ID == 0) break;
                    renmMstKind = enmMstKind_Beam;
                    rintMstID = i_RC_Beam_ID;
                    break;
            }
        }

        /// <summary>RC}Ɋ֘Ât^
        /// </summary>
        public static bool Conv_RCFrame_Material(ref Types.Material robjMaterial, SteelMaster vobj_zLNBzMst, MasterDataStore vobj_zLNBzMst2, zLNSFDLiner vobj_zLNSFDLiner, bool vblnHoop)
        {
            // Forwards to the overload, passing false as its last argument.
            return Conv_RCFrame_Material(ref robjMaterial, vobj_zLNBzMst, vobj_zLNBzMst2, vobj_zLNSFDLiner, vblnHoop, false);
        }

    }    //public class zLNSFDLiner 

}    //namespace LN
