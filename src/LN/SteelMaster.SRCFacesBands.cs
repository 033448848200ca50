/*
 * Builds the drawing geometry of an SRC column section and decides where the members with SubInfo
 * ID 1 and 2 meet the member with ID 0. BuildFacesAndBands turns each listed member into a
 * four-corner rect and groups the rects into top, middle, bottom and side face runs. It then links
 * neighbouring rects with band lines, gives each band a display number and a visibility flag, and
 * turns everything by the section's rotation angle. AssignMatPositions runs that builder on a
 * working SRCColumn_Dt and passes rect corners and web lines to the two CrossesBandLine overloads.
 * Each overload reports whether a short segment across one end of a flange or plate cuts a set of
 * parallel lines, and each hit writes a MatPos value into objRetDt.SubInfo[1] or [2].
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using System.Xml.Xsl;
using System.Xml.XPath;
using System.Xml.Schema;


namespace LN
{
    public partial class SteelMaster
    {

        /// <summary>
        /// Only kinds TT, HT, THT, HTT and HPLH write anything. H returns at once, and any other
        /// kind falls through the switch untouched. Rects are looked up by SubInfo.ID, so TT and HT
        /// need rects with ID 0 and 1, and the other three kinds also need ID 2, or a null rect is
        /// dereferenced. Within one case the checks run in order and each hit overwrites the value
        /// before it. In HT, for example, a member whose flange crosses at both ends ends up with
        /// FLG_RDN, not FLG_RUP.
        /// </summary>
        private static void AssignMatPositions(bool blnBase, ref SteelMaster.Models.SRCColumn objSRCColumn, ref SteelMaster.Models.Base objBase, ref SteelMaster.Models.SRCColumn_Dt objRetDt)
        {
            // These are filled only in the HPLH case, by MidPos.Line through ref. Each _H and _V
            // pair holds the start and end of a centre line across the ID 0 rect.
            Geometry.zDL_Point usrCenterS_H = new Geometry.zDL_Point();
            Geometry.zDL_Point usrCenterE_H = new Geometry.zDL_Point();

            Geometry.zDL_Point usrCenterS_V = new Geometry.zDL_Point();
            Geometry.zDL_Point usrCenterE_V = new Geometry.zDL_Point();

            // For H nothing is built and no position is written.
            if (objSRCColumn.Kind == SteelMaster.Enums.SRC.Kind.H)
            {
                return;
            }

            // 対象部材情報の取得
            SteelMaster.Models.SRCDtInfo.Rect objInfoRectUp_L = null;
            SteelMaster.Models.SRCDtInfo.Rect objInfoRectWeb = null;
            SteelMaster.Models.SRCDtInfo.Rect objInfoRectDn_R = null;

            // Work happens on a copy of the result, so the faces, bands and angle resets made here
            // do not replace the caller's lists; only the InfoPartner.Pos and MePos values written
            // below go back to objRetDt.
            SteelMaster.Models.SRCColumn_Dt objdt = new Models.SRCColumn_Dt(ref objRetDt);
            // BuildFacesAndBands reads SubInfo through objdt, so the rects it builds see AngleFU,
            // AngleFD and AngleW as 0 for every member.
            for (int ii = 0; ii < objdt.SubInfo.Count; ii++)
            {
                objdt.SubInfo[ii].AngleFU = 0.0;
                objdt.SubInfo[ii].AngleFD = 0.0;
                objdt.SubInfo[ii].AngleW = 0.0;
            }
            // Fills objdt.Info_Rect with one rect per drawn member, already turned by RotAngle
            // when that is non-zero. The corner tests below therefore work on final drawing
            // coordinates.
            SteelMaster.BuildFacesAndBands(blnBase, ref objSRCColumn, ref objBase, ref objdt);
            // Picks one rect for each SubInfo.ID 0, 1 and 2. If two rects share an ID the later
            // one wins, and any other ID is ignored.
            for (int ii = 0; ii < objdt.Info_Rect.Count; ii++)
            {
                if (objdt.Info_Rect[ii].SubInfo.ID == 0)
                {
                    objInfoRectUp_L = objdt.Info_Rect[ii];
                }
                else if (objdt.Info_Rect[ii].SubInfo.ID == 1)
                {
                    objInfoRectWeb = objdt.Info_Rect[ii];
                }
                else if (objdt.Info_Rect[ii].SubInfo.ID == 2)
                {
                    objInfoRectDn_R = objdt.Info_Rect[ii];
                }
            }

            bool blnRet = false;

            switch (objSRCColumn.Kind)
            {
                // Selector 2 makes the tested connector run from corner 3 of the ID 0 rect to the
                // point FT away on the negative offset side. It is checked against the ID 1 rect's
                // web line and that line's two half-thickness copies. TT makes only this one
                // check.
                case SteelMaster.Enums.SRC.Kind.TT:
                    // フォールト判定 終端にあるなら　true
                    blnRet = CrossesBandLine(objInfoRectUp_L.RectPos[0], objInfoRectUp_L.RectPos[3], -objInfoRectUp_L.Material.FT,
                        2, objInfoRectWeb.objBasisWEB, objInfoRectWeb.Material.WT);
                    // 終端
                    if (blnRet == true)
                    {
                        // A crossing at the 0-3 edge marks the ID 1 member as meeting the ID 0
                        // flange there.
                        objRetDt.SubInfo[1].InfoPartner.Pos = Enums.SRC.MatPos.FLG_RUP;
                        return;
                    }
                    break;

                // Both flange faces of the ID 0 rect are tested against the ID 1 web: edge 0-3
                // widened by -FT, then edge 1-2 widened by +FT. The second check runs even after a
                // hit on the first, so it can replace FLG_RUP with FLG_RDN.
                case SteelMaster.Enums.SRC.Kind.HT:
                    // フォールト判定 終端にあるなら　true
                    blnRet = CrossesBandLine(objInfoRectUp_L.RectPos[0], objInfoRectUp_L.RectPos[3], -objInfoRectUp_L.Material.FT,
                        2, objInfoRectWeb.objBasisWEB, objInfoRectWeb.Material.WT);
                    // 終端
                    if (blnRet == true)
                    {
                        objRetDt.SubInfo[1].InfoPartner.Pos = Enums.SRC.MatPos.FLG_RUP;
                    }
                    // フォールト判定 終端にあるなら　true
                    blnRet = CrossesBandLine(objInfoRectUp_L.RectPos[1], objInfoRectUp_L.RectPos[2], objInfoRectUp_L.Material.FT,
                        2, objInfoRectWeb.objBasisWEB, objInfoRectWeb.Material.WT);
                    // 終端
                    if (blnRet == true)
                    {
                        objRetDt.SubInfo[1].InfoPartner.Pos = Enums.SRC.MatPos.FLG_RDN;
                        return;
                    }
                    break;

                // Repeats the two HT checks for the ID 1 member. It then tests the same two edges
                // against the ID 2 rect's web with selector 1, which uses the Ps ends (corners 0
                // and 1), so hits give FLG_LUP or FLG_LDN.
                case SteelMaster.Enums.SRC.Kind.THT:
                    // 右
                    // フォールト判定 終端にあるなら　true
                    blnRet = CrossesBandLine(objInfoRectUp_L.RectPos[0], objInfoRectUp_L.RectPos[3], -objInfoRectUp_L.Material.FT,
                        2, objInfoRectWeb.objBasisWEB, objInfoRectWeb.Material.WT);
                    // 終端
                    if (blnRet == true)
                    {
                        objRetDt.SubInfo[1].InfoPartner.Pos = Enums.SRC.MatPos.FLG_RUP;
                    }
                    // フォールト判定 終端にあるなら　true
                    blnRet = CrossesBandLine(objInfoRectUp_L.RectPos[1], objInfoRectUp_L.RectPos[2], objInfoRectUp_L.Material.FT,
                        2, objInfoRectWeb.objBasisWEB, objInfoRectWeb.Material.WT);
                    // 終端
                    if (blnRet == true)
                    {
                        objRetDt.SubInfo[1].InfoPartner.Pos = Enums.SRC.MatPos.FLG_RDN;
                    }

                    //左下
                    // フォールト判定 終端にあるなら　true
                    blnRet = CrossesBandLine(objInfoRectUp_L.RectPos[0], objInfoRectUp_L.RectPos[3], -objInfoRectUp_L.Material.FT,
                        1, objInfoRectDn_R.objBasisWEB, objInfoRectDn_R.Material.WT);
                    // 終端
                    if (blnRet == true)
                    {
                        // This check runs after both ID 1 checks, so a hit here does not touch
                        // SubInfo[1].
                        objRetDt.SubInfo[2].InfoPartner.Pos = Enums.SRC.MatPos.FLG_LUP;
                    }
                    // フォールト判定 終端にあるなら　true
                    blnRet = CrossesBandLine(objInfoRectUp_L.RectPos[1], objInfoRectUp_L.RectPos[2], objInfoRectUp_L.Material.FT,
                        1, objInfoRectDn_R.objBasisWEB, objInfoRectDn_R.Material.WT);
                    // 終端
                    if (blnRet == true)
                    {
                        objRetDt.SubInfo[2].InfoPartner.Pos = Enums.SRC.MatPos.FLG_LDN;
                        return;
                    }

                    break;

                // Like THT, but the ID 2 checks also use selector 2. Both members are tested at
                // the Pe ends, and ID 2 gets the right-side values FLG_RUP or FLG_RDN.
                case SteelMaster.Enums.SRC.Kind.HTT:
                    // フォールト判定 終端にあるなら　true
                    blnRet = CrossesBandLine(objInfoRectUp_L.RectPos[0], objInfoRectUp_L.RectPos[3], -objInfoRectUp_L.Material.FT,
                        2, objInfoRectWeb.objBasisWEB, objInfoRectWeb.Material.WT);
                    // 終端
                    if (blnRet == true)
                    {
                        objRetDt.SubInfo[1].InfoPartner.Pos = Enums.SRC.MatPos.FLG_RUP;
                    }
                    // フォールト判定 終端にあるなら　true
                    blnRet = CrossesBandLine(objInfoRectUp_L.RectPos[1], objInfoRectUp_L.RectPos[2], objInfoRectUp_L.Material.FT,
                        2, objInfoRectWeb.objBasisWEB, objInfoRectWeb.Material.WT);
                    // 終端
                    if (blnRet == true)
                    {
                        objRetDt.SubInfo[1].InfoPartner.Pos = Enums.SRC.MatPos.FLG_RDN;
                    }

                    //左下
                    // フォールト判定 終端にあるなら　true
                    blnRet = CrossesBandLine(objInfoRectUp_L.RectPos[0], objInfoRectUp_L.RectPos[3], -objInfoRectUp_L.Material.FT,
                        2, objInfoRectDn_R.objBasisWEB, objInfoRectDn_R.Material.WT);
                    // 終端
                    if (blnRet == true)
                    {
                        objRetDt.SubInfo[2].InfoPartner.Pos = Enums.SRC.MatPos.FLG_RUP;
                    }
                    // フォールト判定 終端にあるなら　true
                    blnRet = CrossesBandLine(objInfoRectUp_L.RectPos[1], objInfoRectUp_L.RectPos[2], objInfoRectUp_L.Material.FT,
                        2, objInfoRectDn_R.objBasisWEB, objInfoRectDn_R.Material.WT);
                    // 終端
                    if (blnRet == true)
                    {
                        objRetDt.SubInfo[2].InfoPartner.Pos = Enums.SRC.MatPos.FLG_RDN;
                        return;
                    }

                    break;

                // Here the ID 0 rect is handled as a plate. A segment WH wide, centred on its
                // centre line, is tested against the flange edges of the ID 1 and ID 2 rects. Hits
                // are written to MePos instead of InfoPartner.Pos.
                case SteelMaster.Enums.SRC.Kind.HPLH:
                    // 中央線　水平
                    Geometry.zDLCAD.MidPos.Line(ref objInfoRectUp_L.RectPos[0], ref objInfoRectUp_L.RectPos[1], ref usrCenterS_H);
                    // The centre line runs from the midpoint of edge 0-1 to the midpoint of edge
                    // 3-2.
                    Geometry.zDLCAD.MidPos.Line(ref objInfoRectUp_L.RectPos[3], ref objInfoRectUp_L.RectPos[2], ref usrCenterE_H);
                    // 右
                    // フォールト判定 終端にあるなら　true
                    blnRet = CrossesBandLine(usrCenterS_H, usrCenterE_H, objInfoRectUp_L.Material.WH,
                        2, objInfoRectWeb.RectPos[0], objInfoRectWeb.RectPos[3], -objInfoRectWeb.Material.FT);
                    // 終端
                    if (blnRet == true)
                    {
                        // This is the hit on edge 0-3 of the ID 1 rect, widened by -FT. With
                        // selector 2 the plate segment sits at the Pe end of the centre line.
                        objRetDt.SubInfo[1].MePos = Enums.SRC.MatPos.FLG_LUP;
                    }
                    // フォールト判定 終端にあるなら　true
                    blnRet = CrossesBandLine(usrCenterS_H, usrCenterE_H, objInfoRectUp_L.Material.WH,
                        2, objInfoRectWeb.RectPos[1], objInfoRectWeb.RectPos[2], objInfoRectWeb.Material.FT);
                    // 終端
                    if (blnRet == true)
                    {
                        // A hit on edge 1-2 comes second and overwrites FLG_LUP.
                        objRetDt.SubInfo[1].MePos = Enums.SRC.MatPos.FLG_LDN;
                    }

                    // 中央線　垂直
                    Geometry.zDLCAD.MidPos.Line(ref objInfoRectUp_L.RectPos[0], ref objInfoRectUp_L.RectPos[1], ref usrCenterS_V);
                    // The second pair is taken from corners 0-1 and 3-2 as above. The checks that
                    // follow use selector 1, which moves the plate segment to the Ps end of the
                    // centre line.
                    Geometry.zDLCAD.MidPos.Line(ref objInfoRectUp_L.RectPos[3], ref objInfoRectUp_L.RectPos[2], ref usrCenterE_V);
                    // 左下
                    // フォールト判定 終端にあるなら　true
                    blnRet = CrossesBandLine(usrCenterS_V, usrCenterE_V, objInfoRectUp_L.Material.WH,
                        1, objInfoRectDn_R.RectPos[0], objInfoRectDn_R.RectPos[3], -objInfoRectDn_R.Material.FT);
                    // 終端
                    if (blnRet == true)
                    {
                        // Hits against the ID 2 rect are FLG_RUP for edge 0-3 and FLG_RDN for edge
                        // 1-2, and the later one overwrites the earlier.
                        objRetDt.SubInfo[2].MePos = Enums.SRC.MatPos.FLG_RUP;
                    }
                    // フォールト判定 終端にあるなら　true
                    blnRet = CrossesBandLine(usrCenterS_V, usrCenterE_V, objInfoRectUp_L.Material.WH,
                        1, objInfoRectDn_R.RectPos[1], objInfoRectDn_R.RectPos[2], objInfoRectDn_R.Material.FT);
                    // 終端
                    if (blnRet == true)
                    {
                        objRetDt.SubInfo[2].MePos = Enums.SRC.MatPos.FLG_RDN;
                        return;
                    }

                    break;
            }

        }


        private static bool CrossesBandLine(Geometry.zDL_Point usrS, Geometry.zDL_Point usrE, double dblOffsetWVal, byte bytWebWNLRSrc,

            Geometry.zDL_Line objWebWRStrLine, double dblWebWRWebThickness)
        {
            Geometry.zDL_Line objRetLine = new Geometry.zDL_Line();
            Geometry.zDL_Line objWebWRStrLineWidthR = new Geometry.zDL_Line();

            // This copy of the web line is the loop's first target. Both half-thickness lines are
            // built from the web line's own Ps and Pe.
            Geometry.zDL_Line objTmpLine = new Geometry.zDL_Line(objWebWRStrLine);
            Geometry.zDL_Line objWebWRStrLineWidthR_05 = new Geometry.zDL_Line();
            Geometry.zDLCAD.Offset.Line(-dblWebWRWebThickness * 0.5, ref objWebWRStrLine.Ps, ref objWebWRStrLine.Pe, ref objWebWRStrLineWidthR_05);
            Geometry.zDL_Line objWebWRStrLineWidthL_05 = new Geometry.zDL_Line();
            Geometry.zDLCAD.Offset.Line(dblWebWRWebThickness * 0.5, ref objWebWRStrLine.Ps, ref objWebWRStrLine.Pe, ref objWebWRStrLineWidthL_05);

            // The offset sign only decides which of the two parallel lines is stored as objRetLine
            // and which as objWebWRStrLineWidthR. The connector joins the same pair of points
            // either way, only reversed.
            if (dblOffsetWVal >= 0)
            {
                objWebWRStrLineWidthR = new Geometry.zDL_Line(usrS, usrE);
                Geometry.zDLCAD.Offset.Line(dblOffsetWVal, ref usrS, ref usrE, ref objRetLine);
            }
            else
            {
                objRetLine = new Geometry.zDL_Line(usrS, usrE);
                Geometry.zDLCAD.Offset.Line(dblOffsetWVal, ref usrS, ref usrE, ref objWebWRStrLineWidthR);
            }
            Geometry.zDL_Line objRetLine_staddWeb;
            // With 1 the connector sits at the Ps end of s-e. With 2 or any other value it sits at
            // the Pe end.
            if (bytWebWNLRSrc == 1)
            {
                objRetLine_staddWeb = new Geometry.zDL_Line(objRetLine.Ps, objWebWRStrLineWidthR.Ps);
            }
            else
            {
                objRetLine_staddWeb = new Geometry.zDL_Line(objRetLine.Pe, objWebWRStrLineWidthR.Pe);
            }

            Geometry.zDL_Point usrCross = new Geometry.zDL_Point();

            bool blnRet;
            // [0]=片面、[1]=表面、[2]=裏面
            for (int ii = 0; ii <= 2; ii++)
            {
                Geometry.zDL_Line objTarget;
                if (ii == 0) { objTarget = objTmpLine; }
                else if (ii == 1) { objTarget = objWebWRStrLineWidthR_05; }
                else { objTarget = objWebWRStrLineWidthL_05; }
                // LineToLine puts the crossing into usrCross. PointOnLine2 then keeps the crossing
                // only if it lies on the connector within 0.001, so a crossing past either end of
                // the connector does not count.
                blnRet = Geometry.zDLCAD.Cross.LineToLine(ref objRetLine_staddWeb.Ps, ref objRetLine_staddWeb.Pe,
                    ref objTarget.Ps, ref objTarget.Pe, ref usrCross);
                if (blnRet == true)
                {
                    blnRet = Geometry.zDLCAD.Check.PointOnLine2(ref usrCross, ref objRetLine_staddWeb.Ps, ref objRetLine_staddWeb.Pe, 0.001);

                    if (blnRet == true)
                    {
                        // Returns at the first target hit. The result does not say which of the
                        // three lines was crossed.
                        return true;
                    }
                }
            }
            // Reached only when none of the three targets meets the connector within tolerance.
            return false;
        }
        /// <summary>
        /// This overload tests a segment of width dblOffsetWVal, centred on s-e, against the
        /// flange edge, the mid-thickness line and the offset flange face. The margin sign only
        /// chooses which of the two lines is the edge.
        /// </summary>
        private static bool CrossesBandLine(Geometry.zDL_Point usrS, Geometry.zDL_Point usrE, double dblOffsetWVal, byte bytWebWNLRSrc,
           Geometry.zDL_Point dlFlgRU, Geometry.zDL_Point dlFlgRD, double dblMarginR)
        {
            Geometry.zDL_Line objWebWRStrLineWidthR = new Geometry.zDL_Line();
            Geometry.zDL_Line objWebWRFlgLineWidthR = new Geometry.zDL_Line();

            // With a positive margin the given flange line is stored as objWebWRFlgLineWidthR and
            // its offset copy as objWebWRStrLineWidthR. With a zero or negative margin the roles
            // swap. Either way the two lines are the given one and its copy offset by dblMarginR.
            if (dblMarginR > 0)
            {
                objWebWRFlgLineWidthR = new Geometry.zDL_Line();
                objWebWRFlgLineWidthR.Ps = dlFlgRU;
                objWebWRFlgLineWidthR.Pe = dlFlgRD;

                Geometry.zDLCAD.Offset.Line(dblMarginR, ref dlFlgRU, ref dlFlgRD, ref objWebWRStrLineWidthR);
            }
            else
            {
                objWebWRStrLineWidthR = new Geometry.zDL_Line();
                objWebWRStrLineWidthR.Ps = dlFlgRU;
                objWebWRStrLineWidthR.Pe = dlFlgRD;

                Geometry.zDLCAD.Offset.Line(dblMarginR, ref dlFlgRU, ref dlFlgRD, ref objWebWRFlgLineWidthR);

            }
            Geometry.zDL_Line objWebWRStrLineWidthR_03 = new Geometry.zDL_Line();
            // This line lies halfway between the two. With a margin of 16, for example, it is 8
            // from each.
            Geometry.zDLCAD.Offset.Line(dblMarginR * 0.5, ref dlFlgRU, ref dlFlgRD, ref objWebWRStrLineWidthR_03);

            Geometry.zDL_Line objOne = new Geometry.zDL_Line();
            Geometry.zDL_Line objTwo = new Geometry.zDL_Line();
            // objOne and objTwo lie W/2 either side of s-e. The tested connector joins their Ps
            // points (selector 1) or their Pe points, so with WH 300 it is 300 long, 150 each side
            // of the centre line.
            Geometry.zDLCAD.Offset.Line(dblOffsetWVal * 0.5, ref usrS, ref usrE, ref objOne);
            Geometry.zDLCAD.Offset.Line(-dblOffsetWVal * 0.5, ref usrS, ref usrE, ref objTwo);

            Geometry.zDL_Line objRetLine_staddWeb;
            if (bytWebWNLRSrc == 1)
            {
                objRetLine_staddWeb = new Geometry.zDL_Line(objOne.Ps, objTwo.Ps);
            }
            else
            {
                objRetLine_staddWeb = new Geometry.zDL_Line(objOne.Pe, objTwo.Pe);
            }

            Geometry.zDL_Point usrCross = new Geometry.zDL_Point();

            bool blnRet;
            // [0]=片面、[1]=表面、[2]=裏面
            for (int ii = 0; ii <= 2; ii++)
            {
                Geometry.zDL_Line objTarget;
                // Targets are tried in order: the mid line, then objWebWRStrLineWidthR, then
                // objWebWRFlgLineWidthR. The first crossing that lies on the connector within
                // 0.001 returns true.
                if (ii == 0) { objTarget = objWebWRStrLineWidthR_03; }
                else if (ii == 1) { objTarget = objWebWRStrLineWidthR; }
                else { objTarget = objWebWRFlgLineWidthR; }

                blnRet = Geometry.zDLCAD.Cross.LineToLine(ref objRetLine_staddWeb.Ps, ref objRetLine_staddWeb.Pe,
                    ref objTarget.Ps, ref objTarget.Pe, ref usrCross);
                if (blnRet == true)
                {
                    blnRet = Geometry.zDLCAD.Check.PointOnLine2(ref usrCross, ref objRetLine_staddWeb.Ps, ref objRetLine_staddWeb.Pe, 0.001);

                    if (blnRet == true)
                    {
                        return true;
                    }
                }
            }
            return false;
        }


        /// <summary>
        /// Replaces objRetDt's rect, band, face and base-line lists and rebuilds them in this
        /// order: band renumbering map, rects from SRC_Get_DrawLine, face runs, band lines, display
        /// number and visibility, optional base lines, then rotation. The face index ranges
        /// recorded while adding faces are what BuildFaceLines receives, so faces must exist before
        /// that call. Info_BandVisible and Info_BaseBolt are not reset here.
        /// </summary>
        private static void BuildFacesAndBands(bool blnBase, ref SteelMaster.Models.SRCColumn objSRCColumn, ref SteelMaster.Models.Base objBase, ref SteelMaster.Models.SRCColumn_Dt objRetDt)
        {
            #region 部材の逆さ

            // Maps a band's position, meaning the order in which bands are added below, to the
            // number that is stored and matched against objSRCColumn.Band. A null map after the
            // switch means every band keeps its position as its number.
            Dictionary<int, int> objReverseInfo = null;

            // H, TT and Sp keep their numbering under any flip, as do HT, HTT and HPLH under
            // VertHoriz. The other combinations swap band numbers.
            if (objSRCColumn.Reverse != SteelMaster.Enums.SRC.Reverse.None)
            {
                switch (objSRCColumn.Kind)
                {
                    case SteelMaster.Enums.SRC.Kind.H:
                    case SteelMaster.Enums.SRC.Kind.TT:
                    case SteelMaster.Enums.SRC.Kind.Sp:
                        break;

                    // Either single flip swaps bands 0 and 1.
                    case SteelMaster.Enums.SRC.Kind.HT:
                        if (objSRCColumn.Reverse == Enums.SRC.Reverse.Vertical || objSRCColumn.Reverse == Enums.SRC.Reverse.Horizontal)
                        {
                            objReverseInfo = new Dictionary<int, int>();

                            objReverseInfo.Add(0, 1);
                            objReverseInfo.Add(1, 0);
                        }
                        else if (objSRCColumn.Reverse == Enums.SRC.Reverse.VertHoriz)
                        {
                            objReverseInfo = null;
                        }
                        break;

                    // Vertical swaps 0-1 and 2-3, and Horizontal reverses 0..3. VertHoriz is the
                    // two applied one after the other: 0 goes to 1 and then to 2, and 1 goes to 0
                    // and then to 3.
                    case SteelMaster.Enums.SRC.Kind.THT:
                        if (objSRCColumn.Reverse == Enums.SRC.Reverse.Vertical)
                        {
                            objReverseInfo = new Dictionary<int, int>();

                            objReverseInfo.Add(0, 1);
                            objReverseInfo.Add(1, 0);
                            objReverseInfo.Add(2, 3);
                            objReverseInfo.Add(3, 2);
                        }
                        else if (objSRCColumn.Reverse == Enums.SRC.Reverse.Horizontal)
                        {
                            objReverseInfo = new Dictionary<int, int>();

                            objReverseInfo.Add(0, 3);
                            objReverseInfo.Add(1, 2);
                            objReverseInfo.Add(2, 1);
                            objReverseInfo.Add(3, 0);
                        }
                        else if (objSRCColumn.Reverse == Enums.SRC.Reverse.VertHoriz)
                        {
                            objReverseInfo = new Dictionary<int, int>();

                            objReverseInfo.Add(0, 2);
                            objReverseInfo.Add(1, 3);
                            objReverseInfo.Add(2, 0);
                            objReverseInfo.Add(3, 1);
                        }
                        break;

                    // Either single flip swaps bands 0 and 2 and leaves band 1 in place.
                    case SteelMaster.Enums.SRC.Kind.HTT:
                        if (objSRCColumn.Reverse == Enums.SRC.Reverse.Vertical || objSRCColumn.Reverse == Enums.SRC.Reverse.Horizontal)
                        {
                            objReverseInfo = new Dictionary<int, int>();

                            objReverseInfo.Add(0, 2);
                            objReverseInfo.Add(1, 1);
                            objReverseInfo.Add(2, 0);
                        }
                        else if (objSRCColumn.Reverse == Enums.SRC.Reverse.VertHoriz)
                        {
                            objReverseInfo = null;
                        }
                        break;

                    // Vertical and Horizontal both swap bands 0 and 1.
                    case SteelMaster.Enums.SRC.Kind.HPLH:
                        if (objSRCColumn.Reverse == Enums.SRC.Reverse.Vertical)
                        {
                            objReverseInfo = new Dictionary<int, int>();

                            objReverseInfo.Add(0, 1);
                            objReverseInfo.Add(1, 0);
                        }
                        else if (objSRCColumn.Reverse == Enums.SRC.Reverse.Horizontal)
                        {
                            objReverseInfo = new Dictionary<int, int>();

                            objReverseInfo.Add(0, 1);
                            objReverseInfo.Add(1, 0);
                        }
                        else if (objSRCColumn.Reverse == Enums.SRC.Reverse.VertHoriz)
                        {
                            objReverseInfo = null;
                        }
                        break;
                }
            }


            // The identity fallback is keyed by the entries of objSRCColumn.Band, so a repeated
            // entry makes Dictionary.Add throw ArgumentException. Positions missing from the map
            // still keep their own number later, through the else branch.
            if (objReverseInfo == null)
            {
                objReverseInfo = new Dictionary<int, int>();

                for (int ii = 0; ii < objSRCColumn.Band.Count; ii++)
                {
                    objReverseInfo.Add(objSRCColumn.Band[ii], objSRCColumn.Band[ii]);
                }
            }

            #endregion


            #region 登録領域をつかむ

            // Index ranges into Info_Rect for the top, middle, bottom and side runs, filled by
            // SRC_Get_DrawLine. A low index of 0 is read below as an empty run, so a run cannot
            // start at rect 0.
            int intTopRL = 0;
            int intTopRH = 0;

            int intMidRL = 0;
            int intMidRH = 0;

            int intBtmRL = 0;
            int intBtmRH = 0;

            int intSddRL = 0;
            int intSddRH = 0;

            // Index ranges into Info_Face for the same four runs. They are set as faces are added
            // and handed to BuildFaceLines.
            int intFaceTopL = 0;
            int intFaceTopH = 0;

            int intFaceMidL = 0;
            int intFaceMidH = 0;

            int intFaceBtmL = 0;
            int intFaceBtmH = 0;

            int intFaceSddL = 0;
            int intFaceSddH = 0;

            #endregion


            #region 定義

            List<SteelMaster.Models.SRCDtInfo.Draw> lstMatDt;
            List<int> lstMatSite;

            SteelMaster.Models.SRCDtInfo.Line_Mat objUsingMatDt;
            SteelMaster.Models.SRCDtInfo.Rect objRectInfo;

            #endregion


            #region ret-Clear
            // New lists are assigned rather than cleared, so a list the caller still holds from
            // before keeps its old contents.
            objRetDt.Info_Rect = new List<Models.SRCDtInfo.Rect>();
            objRetDt.Info_Band = new List<Models.SRCDtInfo.Band>();      // バンド情報
            objRetDt.Info_Face = new List<Models.SRCDtInfo.Face>();      // 面情報
            objRetDt.Info_BaseLine = new List<Geometry.zDL_Line>();

            #endregion


            #region 登録部材 データを取得する

            // Returns the per-member outline data, the ordered list of member indices to draw, and
            // the four run ranges.
            SRC_Get_DrawLine(objRetDt.HPosBasis, objRetDt.HPos, objRetDt.SubInfo,
                out lstMatDt, out lstMatSite,
                out intTopRL, out intTopRH, out intMidRL, out intMidRH, out intBtmRL, out intBtmRH, out intSddRL, out intSddRH);
            // Adds one rect per entry of lstMatSite, in list order. Each entry indexes lstMatDt
            // and objRetDt.SubInfo. The rect's position in Info_Rect is the loop counter ii, and
            // the data index is kept in intIndex.
            for (int ii = 0; ii < lstMatSite.Count; ii++)
            {
                int intMatTmp = lstMatSite[ii];
                objRectInfo = new Models.SRCDtInfo.Rect();

                objRectInfo.SubInfo = new Models.SRCColumnSubInfoOne(objRetDt.SubInfo[intMatTmp]);

                #region 部材座標

                // The outline is moved first and then rotated by dblRotAngle about usrRotPos, so
                // the rotation acts on the outline already in its moved place.
                objUsingMatDt = new Models.SRCDtInfo.Line_Mat(ref lstMatDt[intMatTmp].objSRCLineinfo);
                SteelMaster.Models.SRCDtInfo.Line_Mat.Move(ref lstMatDt[intMatTmp].usrMove, ref objUsingMatDt);
                SteelMaster.Models.SRCDtInfo.Line_Mat.Rotate(lstMatDt[intMatTmp].dblRotAngle, ref lstMatDt[intMatTmp].usrRotPos, ref objUsingMatDt);

                #endregion


                #region 定義

                objRectInfo.Material = new SteelFrame.BarModel.BarTypes.Material(objRetDt.SubInfo[intMatTmp].MatInfo.Material);

                // Corners are ordered 0=LU, 1=LD, 2=RD, 3=RU. The 0-3 and 1-2 edges used in
                // AssignMatPositions, and the corner indices from Band.Get_RectNo, all depend on
                // this order.
                objRectInfo.RectPos[0] = objUsingMatDt.usrPosLU;
                objRectInfo.RectPos[1] = objUsingMatDt.usrPosLD;
                objRectInfo.RectPos[2] = objUsingMatDt.usrPosRD;
                objRectInfo.RectPos[3] = objUsingMatDt.usrPosRU;

                objRectInfo.MaterialSet = objUsingMatDt.enmSet;

                objRectInfo.FHeader = new SteelFrame.DrawingDocument.DocumentTypes.FHeader();
                objRectInfo.intIndex = intMatTmp;  // データ上の通し番号
                objRectInfo.ConFace_Detail = lstMatDt[intMatTmp].ConFace_Detail;

                // Face number by member position: FLG_UP gives 4, FLG_DN gives 2, the left web and
                // left flanges give 1, and the right web and right flanges give 3. Any other
                // MatPos leaves intFaceNo as the new Rect set it.
                switch (lstMatDt[intMatTmp].MePosKind)
                {
                    case SteelMaster.Enums.SRC.MatPos.FLG_UP:
                        objRectInfo.intFaceNo = 4;
                        break;
                    case SteelMaster.Enums.SRC.MatPos.FLG_DN:
                        objRectInfo.intFaceNo = 2;
                        break;
                    case SteelMaster.Enums.SRC.MatPos.WEB_LF:
                    case SteelMaster.Enums.SRC.MatPos.FLG_LUP:
                    case SteelMaster.Enums.SRC.MatPos.FLG_LDN:
                        objRectInfo.intFaceNo = 1;
                        break;
                    case SteelMaster.Enums.SRC.MatPos.WEB_RG:
                    case SteelMaster.Enums.SRC.MatPos.FLG_RUP:
                    case SteelMaster.Enums.SRC.MatPos.FLG_RDN:
                        objRectInfo.intFaceNo = 3;
                        break;
                    default:
                        break;
                }
                // Copies the web base line so that the later rotation changes the rect's own line.
                objRectInfo.objBasisWEB = new Geometry.zDL_Line(objUsingMatDt.usrBasisWEB);

                objRetDt.Info_Rect.Add(objRectInfo);

                #endregion
            }

            // Used for HPLH only. These are the Info_Rect positions of the members other than data
            // index 0, split into face number 1 versus any other face. When several share a side
            // the last one wins, and -1 remains when a side has none.
            int UHPLHlIdx = -1;
            int UHPLHrIdx = -1;
            if (objSRCColumn.Kind == SteelMaster.Enums.SRC.Kind.HPLH)
            {
                for (int ii = 0; ii < lstMatSite.Count; ii++)
                {
                    int intMatTmp = lstMatSite[ii];

                    if (intMatTmp > 0)
                    {
                        if (objRetDt.Info_Rect[ii].intFaceNo == 1)
                        {
                            UHPLHrIdx = ii;
                        }
                        else
                        {
                            UHPLHlIdx = ii;
                        }
                    }
                }
            }


            #endregion


            #region 補助線を作る

            SteelMaster.Models.SRCDtInfo.Face obj_Face;

            // [0]=上
            intFaceTopL = objRetDt.Info_Face.Count;

            // An empty top run still gets one face: rect 0 with face number 2, or for HPLH with
            // both side members found, face 2 of each. A filled run such as rects 1..3 adds faces
            // for rects 1, 2 and 3 with their own face numbers.
            if (intTopRL == 0)
            {
                if (objSRCColumn.Kind == SteelMaster.Enums.SRC.Kind.HPLH)
                {
                    if (UHPLHrIdx != -1 && UHPLHlIdx != -1)
                    {
                        obj_Face = new SteelMaster.Models.SRCDtInfo.Face(UHPLHrIdx, 2);
                        objRetDt.Info_Face.Add(obj_Face);

                        obj_Face = new SteelMaster.Models.SRCDtInfo.Face(UHPLHlIdx, 2);
                        objRetDt.Info_Face.Add(obj_Face);

                    }
                    else
                    {
                        // 面はテキトー
                        obj_Face = new SteelMaster.Models.SRCDtInfo.Face(0, 2);
                        objRetDt.Info_Face.Add(obj_Face);
                    }
                }
                else
                {
                    // 面はテキトー
                    obj_Face = new SteelMaster.Models.SRCDtInfo.Face(0, 2);
                    objRetDt.Info_Face.Add(obj_Face);
                }
            }
            else
            {
                for (int ii = intTopRL; ii <= intTopRH; ii++)
                {
                    obj_Face = new SteelMaster.Models.SRCDtInfo.Face(ii, objRetDt.Info_Rect[ii].intFaceNo);
                    objRetDt.Info_Face.Add(obj_Face);
                }
            }
            // Each run's high index is Count-1 after its faces are added, so every run spans at
            // least one face.
            intFaceTopH = objRetDt.Info_Face.Count - 1;


            // [1]=中
            intFaceMidL = objRetDt.Info_Face.Count;

            // An empty middle run gets one face on rect 0 with face number 3.
            if (intMidRL == 0)
            {
                // 面はテキトー
                obj_Face = new SteelMaster.Models.SRCDtInfo.Face(0, 3);
                objRetDt.Info_Face.Add(obj_Face);
            }
            else
            {
                for (int ii = intMidRL; ii <= intMidRH; ii++)
                {
                    obj_Face = new SteelMaster.Models.SRCDtInfo.Face(ii, objRetDt.Info_Rect[ii].intFaceNo);
                    objRetDt.Info_Face.Add(obj_Face);
                }
            }

            intFaceMidH = objRetDt.Info_Face.Count - 1;


            // [2]=下
            intFaceBtmL = objRetDt.Info_Face.Count;

            // An empty bottom run uses face number 4. For HPLH the two members are added in the
            // opposite order to the top run, l first and then r.
            if (intBtmRL == 0)
            {
                if (objSRCColumn.Kind == SteelMaster.Enums.SRC.Kind.HPLH)
                {
                    if (UHPLHrIdx != -1 && UHPLHlIdx != -1)
                    {
                        obj_Face = new SteelMaster.Models.SRCDtInfo.Face(UHPLHlIdx, 4);
                        objRetDt.Info_Face.Add(obj_Face);

                        obj_Face = new SteelMaster.Models.SRCDtInfo.Face(UHPLHrIdx, 4);
                        objRetDt.Info_Face.Add(obj_Face);
                    }
                    else
                    {
                        // 面はテキトー
                        obj_Face = new SteelMaster.Models.SRCDtInfo.Face(0, 4);
                        objRetDt.Info_Face.Add(obj_Face);
                    }
                }
                else
                {
                    // 面はテキトー
                    obj_Face = new SteelMaster.Models.SRCDtInfo.Face(0, 4);
                    objRetDt.Info_Face.Add(obj_Face);
                }
            }
            else
            {
                for (int ii = intBtmRL; ii <= intBtmRH; ii++)
                {
                    obj_Face = new SteelMaster.Models.SRCDtInfo.Face(ii, objRetDt.Info_Rect[ii].intFaceNo);
                    objRetDt.Info_Face.Add(obj_Face);
                }
            }

            intFaceBtmH = objRetDt.Info_Face.Count - 1;


            // [3]=側
            intFaceSddL = objRetDt.Info_Face.Count;

            // An empty side run gets one face on rect 0 with face number 1.
            if (intSddRL == 0)
            {
                // 面はテキトー
                obj_Face = new SteelMaster.Models.SRCDtInfo.Face(0, 1);
                objRetDt.Info_Face.Add(obj_Face);
            }
            else
            {
                for (int ii = intSddRL; ii <= intSddRH; ii++)
                {
                    obj_Face = new SteelMaster.Models.SRCDtInfo.Face(ii, objRetDt.Info_Rect[ii].intFaceNo);
                    objRetDt.Info_Face.Add(obj_Face);
                }
            }
            intFaceSddH = objRetDt.Info_Face.Count - 1;

            #endregion


            #region 補助線から面情報を作る

            SteelMaster.Models.SRCDtInfo.Band objBand;
            SteelFrame.BarModel.BarEnums.Shape enmShape;

            // HPLH gets only two bands: face 2 from the r member to the l member, and face 4 from
            // l back to r. If either member is missing there are no bands at all, and the run
            // ranges are not used.
            if (objSRCColumn.Kind == SteelMaster.Enums.SRC.Kind.HPLH)
            {
                if (UHPLHrIdx != -1 && UHPLHlIdx != -1)
                {
                    objBand = new SteelMaster.Models.SRCDtInfo.Band(
                        UHPLHrIdx
                        , 2
                        , false
                        , UHPLHlIdx
                        , 2
                        , true
                        , -1
                        );
                    objRetDt.Info_Band.Add(objBand);

                    objBand = new SteelMaster.Models.SRCDtInfo.Band(
                        UHPLHlIdx
                        , 4
                        , false
                        , UHPLHrIdx
                        , 4
                        , true
                        , -1
                        );
                    objRetDt.Info_Band.Add(objBand);
                }
            }
            else
            {
                // [0]上
                if (intTopRL != 0)
                {
                    // Links each rect in the run to the next one. A run of n rects yields n-1
                    // bands, so a single-rect run yields none.
                    for (int ii = intTopRL; ii <= intTopRH - 1; ii++)
                    {
                        objBand = new SteelMaster.Models.SRCDtInfo.Band(
                            ii
                            , objRetDt.Info_Rect[ii].intFaceNo
                            , false
                            , ii + 1
                            , objRetDt.Info_Rect[ii + 1].intFaceNo
                            , true
                            , -1
                            );

                        objRetDt.Info_Band.Add(objBand);
                    }
                }

                // [1]=中
                if (intMidRL != 0)
                {
                    // Bridge into the middle run from the last top rect or, with no top run, from
                    // face 2 of rect 0. For rect 0 the bridge is made always for H/BH, for T/C/X
                    // only when ReverseFLG is false, and never for other shapes.
                    if (intTopRH == 0)
                    {
                        enmShape = objRetDt.SubInfo[0].MatInfo.Material.Shape;
                        if (enmShape == SteelFrame.BarModel.BarEnums.Shape.H || enmShape == SteelFrame.BarModel.BarEnums.Shape.BH)
                        {
                            objBand = new SteelMaster.Models.SRCDtInfo.Band(
                                0
                                , 2
                                , false
                                , intMidRL
                                , objRetDt.Info_Rect[intMidRL].intFaceNo
                                , true
                                , -1
                                );

                            objRetDt.Info_Band.Add(objBand);
                        }
                        else if (enmShape == SteelFrame.BarModel.BarEnums.Shape.T || enmShape == SteelFrame.BarModel.BarEnums.Shape.C || enmShape == SteelFrame.BarModel.BarEnums.Shape.X)
                        {
                            if (!objRetDt.SubInfo[0].ReverseFLG)
                            {
                                objBand = new SteelMaster.Models.SRCDtInfo.Band(
                                    0
                                    , 2
                                    , false
                                    , intMidRL
                                    , objRetDt.Info_Rect[intMidRL].intFaceNo
                                    , true
                                    , -1
                                    );

                                objRetDt.Info_Band.Add(objBand);
                            }
                        }
                    }
                    else
                    {
                        objBand = new SteelMaster.Models.SRCDtInfo.Band(
                            intTopRH
                            , objRetDt.Info_Rect[intTopRH].intFaceNo
                            , false
                            , intMidRL
                            , objRetDt.Info_Rect[intMidRL].intFaceNo
                            , true
                            , -1
                            );

                        objRetDt.Info_Band.Add(objBand);
                    }

                    // Chain of bands inside the middle run, added after its incoming bridge.
                    for (int ii = intMidRL; ii <= intMidRH - 1; ii++)
                    {
                        objBand = new SteelMaster.Models.SRCDtInfo.Band(
                            ii
                            , objRetDt.Info_Rect[ii].intFaceNo
                            , false
                            , ii + 1
                            , objRetDt.Info_Rect[ii + 1].intFaceNo
                            , true
                            , -1
                            );

                        objRetDt.Info_Band.Add(objBand);
                    }

                    // Bridge out of the middle run to the first bottom rect or, with none, to face
                    // 4 of rect 0. For T/C/X this bridge needs ReverseFLG true, the opposite of
                    // the incoming bridge.
                    if (intBtmRL == 0)
                    {
                        enmShape = objRetDt.SubInfo[0].MatInfo.Material.Shape;
                        if (enmShape == SteelFrame.BarModel.BarEnums.Shape.H || enmShape == SteelFrame.BarModel.BarEnums.Shape.BH)
                        {
                            objBand = new SteelMaster.Models.SRCDtInfo.Band(
                                intMidRH
                                , objRetDt.Info_Rect[intMidRH].intFaceNo
                                , false
                                , 0
                                , 4
                                , true
                                , -1
                                );

                            objRetDt.Info_Band.Add(objBand);
                        }
                        else if (enmShape == SteelFrame.BarModel.BarEnums.Shape.T || enmShape == SteelFrame.BarModel.BarEnums.Shape.C || enmShape == SteelFrame.BarModel.BarEnums.Shape.X)
                        {
                            if (objRetDt.SubInfo[0].ReverseFLG)
                            {
                                objBand = new SteelMaster.Models.SRCDtInfo.Band(
                                    intMidRH
                                    , objRetDt.Info_Rect[intMidRH].intFaceNo
                                    , false
                                    , 0
                                    , 4
                                    , true
                                    , -1
                                    );

                                objRetDt.Info_Band.Add(objBand);
                            }
                        }
                    }
                    else
                    {
                        objBand = new SteelMaster.Models.SRCDtInfo.Band(
                            intMidRH
                            , objRetDt.Info_Rect[intMidRH].intFaceNo
                            , false
                            , intBtmRL
                            , objRetDt.Info_Rect[intBtmRL].intFaceNo
                            , true
                            , -1
                            );

                        objRetDt.Info_Band.Add(objBand);
                    }
                }

                // [2]下
                if (intBtmRL != 0)
                {
                    // Bridges are made only inside the middle and side blocks, so with no middle
                    // run the top and bottom runs are not linked to each other.
                    for (int ii = intBtmRL; ii <= intBtmRH - 1; ii++)
                    {
                        objBand = new SteelMaster.Models.SRCDtInfo.Band(
                            ii
                            , objRetDt.Info_Rect[ii].intFaceNo
                            , false
                            , ii + 1
                            , objRetDt.Info_Rect[ii + 1].intFaceNo
                            , true
                            , -1
                            );

                        objRetDt.Info_Band.Add(objBand);
                    }
                }

                // [3]側
                if (intSddRL != 0)
                {
                    // Bridge into the side run from the last bottom rect or, with none, from face
                    // 4 of rect 0. For T/C/X this needs ReverseFLG true.
                    if (intBtmRH == 0)
                    {
                        enmShape = objRetDt.SubInfo[0].MatInfo.Material.Shape;
                        if (enmShape == SteelFrame.BarModel.BarEnums.Shape.H || enmShape == SteelFrame.BarModel.BarEnums.Shape.BH)
                        {
                            objBand = new SteelMaster.Models.SRCDtInfo.Band(
                                0
                                , 4
                                , false
                                , intSddRL
                                , objRetDt.Info_Rect[intSddRL].intFaceNo
                                , true
                                , -1
                                );

                            objRetDt.Info_Band.Add(objBand);
                        }
                        else if (enmShape == SteelFrame.BarModel.BarEnums.Shape.T || enmShape == SteelFrame.BarModel.BarEnums.Shape.C || enmShape == SteelFrame.BarModel.BarEnums.Shape.X)
                        {
                            if (objRetDt.SubInfo[0].ReverseFLG)
                            {
                                objBand = new SteelMaster.Models.SRCDtInfo.Band(
                                    0
                                    , 4
                                    , false
                                    , intSddRL
                                    , objRetDt.Info_Rect[intSddRL].intFaceNo
                                    , true
                                    , -1
                                    );

                                objRetDt.Info_Band.Add(objBand);
                            }
                        }
                    }
                    else
                    {
                        objBand = new SteelMaster.Models.SRCDtInfo.Band(
                            intBtmRH
                            , objRetDt.Info_Rect[intBtmRH].intFaceNo
                            , false
                            , intSddRL
                            , objRetDt.Info_Rect[intSddRL].intFaceNo
                            , true
                            , -1
                            );

                        objRetDt.Info_Band.Add(objBand);
                    }

                    // Chain of bands inside the side run.
                    for (int ii = intSddRL; ii <= intSddRH - 1; ii++)
                    {
                        objBand = new SteelMaster.Models.SRCDtInfo.Band(
                            ii
                            , objRetDt.Info_Rect[ii].intFaceNo
                            , false
                            , ii + 1
                            , objRetDt.Info_Rect[ii + 1].intFaceNo
                            , true
                            , -1
                            );

                        objRetDt.Info_Band.Add(objBand);
                    }

                    // Bridge from the side run back to the first top rect or, with none, to face 2
                    // of rect 0. For T/C/X this needs ReverseFLG false.
                    if (intTopRL == 0)
                    {
                        enmShape = objRetDt.SubInfo[0].MatInfo.Material.Shape;
                        if (enmShape == SteelFrame.BarModel.BarEnums.Shape.H || enmShape == SteelFrame.BarModel.BarEnums.Shape.BH)
                        {
                            objBand = new SteelMaster.Models.SRCDtInfo.Band(
                                intSddRH
                                , objRetDt.Info_Rect[intSddRH].intFaceNo
                                , false
                                , 0
                                , 2
                                , true
                                , -1
                                );

                            objRetDt.Info_Band.Add(objBand);
                        }
                        else if (enmShape == SteelFrame.BarModel.BarEnums.Shape.T || enmShape == SteelFrame.BarModel.BarEnums.Shape.C || enmShape == SteelFrame.BarModel.BarEnums.Shape.X)
                        {
                            if (!objRetDt.SubInfo[0].ReverseFLG)
                            {
                                objBand = new SteelMaster.Models.SRCDtInfo.Band(
                                    intSddRH
                                    , objRetDt.Info_Rect[intSddRH].intFaceNo
                                    , false
                                    , 0
                                    , 2
                                    , true
                                    , -1
                                    );

                                objRetDt.Info_Band.Add(objBand);
                            }
                        }
                    }
                    else
                    {
                        objBand = new SteelMaster.Models.SRCDtInfo.Band(
                            intSddRH
                            , objRetDt.Info_Rect[intSddRH].intFaceNo
                            , false
                            , intTopRL
                            , objRetDt.Info_Rect[intTopRL].intFaceNo
                            , true
                            , -1
                            );

                        objRetDt.Info_Band.Add(objBand);
                    }
                }
            }

            #endregion


            #region 対象情報の付与

            // [1] ラインの確定
            for (int ii = 0; ii < objRetDt.Info_Band.Count; ii++)
            {
                // A band's two points are corners of its two rects. Get_RectNo turns a face number
                // and the false/true flag into a RectPos index, and every band above was built
                // with false for its start and true for its end.
                SteelMaster.Models.SRCDtInfo.Band objBandTmp = objRetDt.Info_Band[ii];
                int intIndexA = SteelMaster.Models.SRCDtInfo.Band.Get_RectNo(objBandTmp.intS_FaceNo,
                    objBandTmp.blnS_SE);
                int intIndexB = SteelMaster.Models.SRCDtInfo.Band.Get_RectNo(objBandTmp.intE_FaceNo,
                    objBandTmp.blnE_SE);


                // 確定と出力
                objBandTmp.objLine.Ps = objRetDt.Info_Rect[objBandTmp.intS_RectIndex].RectPos[intIndexA];
                objBandTmp.objLine.Pe = objRetDt.Info_Rect[objBandTmp.intE_RectIndex].RectPos[intIndexB];

                // 表示用のバンド情報を格納する
                if (objReverseInfo.ContainsKey(ii) == true)
                {
                    // The stored number comes from the renumbering map when the map has this
                    // position; otherwise it is the position itself.
                    objRetDt.Info_Band[ii].intBandNo = objReverseInfo[ii];
                }
                else
                {
                    objRetDt.Info_Band[ii].intBandNo = ii;
                }

                // [3] 描画対象のバンド情報をする

                if (objSRCColumn.Band.Contains(objRetDt.Info_Band[ii].intBandNo) == true)
                {
                    // Visibility is tested on the stored number, not the position. For THT flipped
                    // Horizontal with Band {0}, the band at position 3 is shown. One flag is
                    // appended per band, so Info_BandVisible[ii] lines up with Info_Band[ii] only
                    // if the list started empty.
                    objRetDt.Info_BandVisible.Add(true);
                }
                else
                {
                    objRetDt.Info_BandVisible.Add(false);
                }

            }

            #endregion


            #region 構面TYPE補足

            // Extra face or base outline lines are added only when blnBase is set, and they are
            // added before the final rotation so that they turn with the rest.
            if (blnBase == true)
            {
                // SuperHiBaseSRC adds base outline lines from objBase. Any other base kind adds
                // face lines built from the four face index ranges.
                if (objBase.BaseKind == Enums.Base.Kind.SuperHiBaseSRC)
                {
                    AddBaseOutline(ref objSRCColumn, ref objBase, ref objRetDt);
                }
                else
                {
                    BuildFaceLines(ref objRetDt, intFaceTopL, intFaceTopH, intFaceMidL, intFaceMidH, intFaceBtmL, intFaceBtmH, intFaceSddL, intFaceSddH);
                }
            }

            #endregion


            #region 回転
            // Rotation about the origin runs last, after any base lines are added. Rect corners,
            // web lines, band lines, base lines and base bolts are each passed through it, and
            // nothing is turned when RotAngle is exactly 0.
            if (objRetDt.RotAngle != 0)
            {
                for (int ii = 0; ii < objRetDt.Info_Rect.Count; ii++)
                {
                    objRectInfo = new SteelMaster.Models.SRCDtInfo.Rect();
                    objRectInfo = objRetDt.Info_Rect[ii];
                    for (int jj = 0; jj < objRectInfo.RectPos.Length; jj++)
                    {
                        // RectPos is an array, so each corner is turned in place inside the rect
                        // held by Info_Rect.
                        Geometry.zDLCAD.Rotate.PointZero(objRetDt.RotAngle, ref objRectInfo.RectPos[jj]);
                    }
                    Geometry.zDLCAD.Rotate.LineZero(objRetDt.RotAngle, ref objRectInfo.objBasisWEB);

                }
                for (int ii = 0; ii < objRetDt.Info_Band.Count; ii++)
                {
                    Geometry.zDLCAD.Rotate.LineZero(objRetDt.RotAngle, ref objRetDt.Info_Band[ii].objLine);
                }
                for (int i = 0; i < objRetDt.Info_BaseLine.Count; i++)
                {
                    Geometry.zDL_Line objLine = objRetDt.Info_BaseLine[i];
                    Geometry.zDLCAD.Rotate.LineZero(objRetDt.RotAngle, ref objLine);
                }
                for (int i = 0; i < objRetDt.Info_BaseBolt.Count; i++)
                {
                    // Each bolt point is turned in a local and then stored back into its list
                    // slot.
                    Geometry.zDL_Point pt = objRetDt.Info_BaseBolt[i];
                    Geometry.zDLCAD.Rotate.PointZero(objRetDt.RotAngle, ref pt);
                    objRetDt.Info_BaseBolt[i] = pt;
                }
            }
            #endregion


        }

    }
}
