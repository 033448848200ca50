/*
 * Cuts scallops, snips, corner radii and weld scallop shapes into the outline of one plate part,
 * one stored scallop setting at a time. Each setting names two outline figures by ID. The site and
 * the Calc_PlateExInfo flags decide whether a setting applies at all. Its kind and radius come
 * from fixed values, build parameters, steel-master joint or parts data, material size ranges or
 * the material roll radius, and ExtraInfo overrides are applied last. Weld-web corners also derive
 * weld cut lengths from flange weld data and flange geometry; the zLNScallop builders then replace
 * the figure run, so later settings see outlines changed by earlier ones.
 */
using System;
using System.Collections.Generic;
using Geometry;

namespace LN
{
    public partial class zLNSFDLiner
    {
        #region Method - 形状取付け - プレートスカラップ反映

        /// <summary>
        /// 形状取付け - プレートスカラップ反映メソッド
        /// </summary>
        /// <param name="vobj_zLNBzMst"> 部材マスタクラス </param>
        /// <param name="robjPlate"> 仕口プレートセットクラス </param>
        /// <param name="vintPartsNo"> パーツNo </param>
        /// <param name="vblnPaint_Plating"> 塗装メッキ板スカラップフラグ </param>
        /// <param name="vintMst_JointID"> 接合部マスターのID  </param>
        /// <param name="vintMst_PartsID"> パーツマスターのID  </param>
        /// <param name="venmExInfo"> 追加情報設定位  </param>
        /// <param name="vobjBzMaterial"> 鉄骨部材クラス </param>
        /// <param name="vobjMatFLG_WeldInfo"> FLG取付け溶接情報クラス(Materialキー以外ならnull) </param>
        /// <param name="venmDataType"> 形状Mainset Type </param>
        /// <param name="vintDataID"> 形状Mainset ID </param>
        private void msubReflect_PlatePartsScallop(ref SteelMaster vobj_zLNBzMst, ref Types.Plate robjPlate, int vintPartsNo, bool vblnPaint_Plating, int vintMst_JointID, int vintMst_PartsID, SteelFrame.BarModel.BarTypes.Material[] vobjBzMaterial, MaterialTypes.MatFLGWeldInfo vobjMatFLG_WeldInfo, Enums.Calc_PlateExInfo venmExInfo, Enums.DataType venmDataType, int vintDataID)
        {
            // The part addressed by vintPartsNo. Its Figure list is rewritten in place as each
            // corner is cut, and its Hole list may gain plating holes, so a later setting in this
            // call works on the outline left by the earlier ones. The clone taken below is where
            // the radius correction looks figures up by ID, so it sees the geometry as it stood on
            // entry. dblMinWeldValue is filled only for Core_IDia and Core_PanelV plates and read
            // only by the SRCIDia_AirHole case; on other plates it stays 0.
            Types.PlateParts objPart = robjPlate.Parts[vintPartsNo];
            // スカラップ設定なし →何もしない
            if (objPart.Scallop.Count == 0) return;

            // パーツクローン
            Types.PlateParts objPart_Clone = new Types.PlateParts(ref objPart);

            // 最小値
            double dblMinWeldValue = 0;
            // コア・仕口Plの最小値を作成する
            if (robjPlate.Kind == Enums.PlateKind.Core_IDia || robjPlate.Kind == Enums.PlateKind.Core_PanelV) dblMinWeldValue = mmtdGet_Scallop_FLGBackWeldLenMin(objPart);

            // パーツ内のスカラップ設定の数だけ繰返し
            for (int i = 0; i < objPart.Scallop.Count; i++)
            {
                // FigID1 and FigID2 name the two outline figures whose shared corner this setting
                // shapes. They are turned into list indexes afresh in every pass, because earlier
                // passes may already have removed figures or inserted new ones and so shifted
                // every index after them.
                Types.PlateScallop objScallop = objPart.Scallop[i];

                #region Block - 反映対象判定
                // First gate. Each listed site is applied only when its own bit (Scallop, OutlineR
                // or CurveR) is set in venmExInfo. A continue inside this switch leaves the switch
                // and moves the for loop on to the next setting, while break only ends the switch.
                // Sites that are not listed here, such as PairBuild and SecWeatherboard_Stiffener,
                // pass this gate whatever bits are set.
                switch (objScallop.Site)
                {
                    // CorePanel厚プレート
                    case Enums.PlateScallopSite.CorePanel_WEB:
                    case Enums.PlateScallopSite.CorePanel_FLG:
                    case Enums.PlateScallopSite.CorePanel_Through:
                    case Enums.PlateScallopSite.IDia:
                    case Enums.PlateScallopSite.SRCIDia:
                    case Enums.PlateScallopSite.SRCIDia_AirHole:
                    case Enums.PlateScallopSite.Gusset_Column:
                    case Enums.PlateScallopSite.Gusset_Girder:
                    case Enums.PlateScallopSite.Base_Rib:
                    case Enums.PlateScallopSite.BraceSheet:
                    case Enums.PlateScallopSite.PurlinPiece:
                    case Enums.PlateScallopSite.HanceRib_Rib:
                    case Enums.PlateScallopSite.HanceRib_Stiffener:
                    case Enums.PlateScallopSite.RibStiffener_Stiffener:
                    case Enums.PlateScallopSite.StrutSec:
                    case Enums.PlateScallopSite.StrutEtc:
                    case Enums.PlateScallopSite.WallPiece:
                    case Enums.PlateScallopSite.Base_SupPL:
                    case Enums.PlateScallopSite.SRCCorePanel_WEB:
                    case Enums.PlateScallopSite.SRCCorePanel_FLG:
                    case Enums.PlateScallopSite.SRCCorePanel_ThroughPanelH:
                    case Enums.PlateScallopSite.MatWeldPL_WebMainFLG:
                    case Enums.PlateScallopSite.MatWeldPL_WebSubFLG:
                    case Enums.PlateScallopSite.DiaOne_Web:
                    case Enums.PlateScallopSite.ThroughBeam_Web:
                    case Enums.PlateScallopSite.SRCThroughBeam_Web:
                    case Enums.PlateScallopSite.WeldWeb_CoreDiaPanelFLG:
                    case Enums.PlateScallopSite.WeldWeb_CoreDiaPanelWEB:
                    case Enums.PlateScallopSite.WeldWeb_FlgThick:
                    case Enums.PlateScallopSite.WeldWeb_MaterialFace:
                    case Enums.PlateScallopSite.WeldWeb_VerticalRib:
                    case Enums.PlateScallopSite.Avoid_PlateThick:
                    case Enums.PlateScallopSite.CFTAirHole_IDia:
                    case Enums.PlateScallopSite.Roll_OutlineR:
                        // The test asks for the Scallop bit itself; other bits such as Roll or
                        // WeldGap play no part in it. Example: a venmExInfo holding only OutlineR
                        // and Roll skips every site in this group, even IDia and other sites that
                        // the roll gate below would accept.
                        if ((venmExInfo & Enums.Calc_PlateExInfo.Scallop) != Enums.Calc_PlateExInfo.Scallop) continue;
                        break;

                    // 曲げ外周ライン_外周
                    case Enums.PlateScallopSite.OutlineR_GUpCornerR:
                    case Enums.PlateScallopSite.OutlineR_GDnCornerR:
                    case Enums.PlateScallopSite.OutlineR_GTopCornerR:
                    case Enums.PlateScallopSite.OutlineR_CoreDia:
                    case Enums.PlateScallopSite.OutlineR_CoreDiaSRC:
                    case Enums.PlateScallopSite.OutlineR_MaterialFlgHance:
                        // Outline-radius sites need the OutlineR bit, so a call that asks only for
                        // Scallop leaves these corners as they are.
                        if ((venmExInfo & Enums.Calc_PlateExInfo.OutlineR) != Enums.Calc_PlateExInfo.OutlineR) continue;
                        break;

                    // 筋交プレートハンス
                    case Enums.PlateScallopSite.CurveR_BraceHanceWEB:
                        // CurveR_BraceHanceWEB is the one site tied to the CurveR bit.
                        if ((venmExInfo & Enums.Calc_PlateExInfo.CurveR) != Enums.Calc_PlateExInfo.CurveR) continue;
                        break;
                }

                // ロール品の場合、対象のスカラップのみ
                if ((venmExInfo & Enums.Calc_PlateExInfo.Roll) == Enums.Calc_PlateExInfo.Roll)
                {
                    // Second gate, used only when Roll is set. The sites listed here go on, and
                    // every other site is skipped through the default branch, even one that passed
                    // the first gate. Example: a CorePanel_WEB setting under Scallop plus Roll
                    // passes the first gate and is dropped here, while an IDia setting under the
                    // same flags continues.
                    switch (objScallop.Site)
                    {
                        case Enums.PlateScallopSite.CorePanel_Through:
                        case Enums.PlateScallopSite.IDia:
                        case Enums.PlateScallopSite.SRCIDia:
                        case Enums.PlateScallopSite.SRCIDia_AirHole:
                        case Enums.PlateScallopSite.Gusset_Girder:
                        case Enums.PlateScallopSite.PurlinPiece:
                        case Enums.PlateScallopSite.HanceRib_Stiffener:
                        case Enums.PlateScallopSite.RibStiffener_Stiffener:
                        case Enums.PlateScallopSite.StrutSec:
                        case Enums.PlateScallopSite.StrutEtc:
                        case Enums.PlateScallopSite.WallPiece:
                        case Enums.PlateScallopSite.SRCCorePanel_WEB:
                        case Enums.PlateScallopSite.MatWeldPL_WebMainFLG:
                        case Enums.PlateScallopSite.OutlineR_GUpCornerR:
                        case Enums.PlateScallopSite.OutlineR_GDnCornerR:
                        case Enums.PlateScallopSite.OutlineR_GTopCornerR:
                        case Enums.PlateScallopSite.OutlineR_CoreDia:
                        case Enums.PlateScallopSite.OutlineR_CoreDiaSRC:
                        case Enums.PlateScallopSite.OutlineR_MaterialFlgHance:
                        case Enums.PlateScallopSite.CurveR_BraceHanceWEB:
                        case Enums.PlateScallopSite.Roll_OutlineR:
                            break;
                        default:
                            continue;
                    }
                }
                #endregion

                // 図形のINDEX番号 []
                int[] intFig_Index = new int[2];
                // The check below treats -1 as a figure that is not in the current outline. A
                // setting with either figure missing is passed over with no other action, so
                // nothing is cut and no hole is added for it.
                intFig_Index[0] = objPart.Get_FigIndex(objScallop.FigID1);
                intFig_Index[1] = objPart.Get_FigIndex(objScallop.FigID2);
                if (intFig_Index[0] != -1 && intFig_Index[1] != -1)
                {
                    // objFig2 and intFig_Index are kept in step. Later steps that move one end of
                    // the corner to a neighbouring figure update both arrays, so the removal at
                    // the end of the pass covers exactly the figures that the builder used.
                    Types.Figure2D[] objFig2 = new Types.Figure2D[2];
                    objFig2[0] = objPart.Figure[intFig_Index[0]];
                    objFig2[1] = objPart.Figure[intFig_Index[1]];

                    // The kind starts as None. A case that assigns no kind, or that maps an
                    // unknown parameter value, leaves it None, and the setting is then skipped
                    // unless an ExtraInfo override sets a kind. Of the values below, dblSc_Ang is
                    // read only by the AngScp builder, dblGetSc_R2 and the weld cut values only by
                    // the weld builders, and the Gal values only by the plating hole block.
                    MemberEnums.ScallopKind enmScKind = MemberEnums.ScallopKind.None;
                    // スカラップ半径
                    double dblGetSc_R = 0;
                    // スカラップ半径2
                    double dblGetSc_R2 = 0;
                    // 溶接接合スカラップ角度
                    double dblWeldSc_Ang = 0;
                    // スカラップ角度
                    double dblSc_Ang = 0;
                    // スカラップ溶接CUT長さ幅方向
                    double dblWeldCutW = 0;
                    // スカラップ溶接CUT長さ
                    double dblWeldCutH = 0;
                    // スカラップ溶接CUTフラグ
                    bool blnWELCut = false;
                    // メッキ板スカラップフラグ
                    bool blnGalSc = false;
                    // メッキ板スカラップ穴径
                    double dblGalSc_R = 0;
                    // メッキ板スカラップ穴位置
                    double dblGalSc_Pos = 0;

                    #region Block - スカラップ情報取得
                    // Kind and radius are chosen per site. Many cases share one pattern: choose a
                    // BuildScallop parameter set, map its Normal kind, take NormalDia as the
                    // radius and NormalR as the angle, swap in the Gal values on plated plates,
                    // and let Roll or WeldGap turn the corner into CornerR sized from the material
                    // roll radius. A case that ends with break leaves the values set so far for
                    // the steps after the switch.
                    switch (objScallop.Site)
                    {
                        // CoreプレートパネルWEB
                        case Enums.PlateScallopSite.CorePanel_WEB:
                            // CorePanel_WEB corners always get a plain scallop of the fixed value
                            // 25. No plating, roll or weld-gap rule changes it in this case,
                            // although an ExtraInfo override still can.
                            enmScKind = MemberEnums.ScallopKind.Scallop;
                            dblGetSc_R = 25;
                            break;

                        // CoreプレートパネルFLG
                        case Enums.PlateScallopSite.CorePanel_FLG:
                            {
                                enmScKind = MemberEnums.ScallopKind.Scallop;
                                // CorePanel_FLG corners start from the standard size SPStdDia. On
                                // plated plates SPStdGalH chooses one of two options. The first is
                                // the plated size SPStdDiaGalH as a plain scallop. The second is a
                                // plating hole of SPStdDiaGalH set SPStdSpcGalH in from both
                                // corner figures, together with a corner shaped by SPStdGalShape
                                // and sized SPStdGalShapeDia. Other SPStdGalH values keep
                                // SPStdDia.
                                dblGetSc_R = zLNPara.BuildCore.SPStdDia;
                                zLNPara.Enums.Build.ScallopMaterial enmScSize = zLNPara.Enums.Build.ScallopMaterial.OFF;
                                // メッキ板スカラップ
                                if (vblnPaint_Plating)
                                {
                                    enmScSize = zLNPara.Enums.Build.ScallopMaterial.OFF;
                                    switch (zLNPara.BuildCore.SPStdGalH)
                                    {
                                        case zLNPara.Enums.BuildCore.SPStdGal.Scallop:
                                            enmScKind = MemberEnums.ScallopKind.Scallop;
                                            dblGetSc_R = zLNPara.BuildCore.SPStdDiaGalH;
                                            break;
                                        case zLNPara.Enums.BuildCore.SPStdGal.Hole:
                                            blnGalSc = true;
                                            dblGalSc_R = zLNPara.BuildCore.SPStdDiaGalH;
                                            dblGalSc_Pos = zLNPara.BuildCore.SPStdSpcGalH;
                                            enmScKind = mmtdConv_ScallopKind(zLNPara.BuildCore.SPStdGalShape);
                                            dblGetSc_R = zLNPara.BuildCore.SPStdGalShapeDia;
                                            break;
                                    }
                                }
                                if (enmScSize == zLNPara.Enums.Build.ScallopMaterial.OFF) break;
                                dblGetSc_R = 0;
                                break;
                            }

                        // （SRC）CorePlateパネルWEB
                        case Enums.PlateScallopSite.SRCCorePanel_WEB:
                            {
                                // SRCCorePanel_WEB corners get a plain scallop of SRCWScPanel3,
                                // except for roll products. Roll turns the kind into CornerR with
                                // the size flag on, and the radius then becomes the material roll
                                // radius. If that radius is not positive, the radius check after
                                // the ExtraInfo block skips the setting.
                                enmScKind = MemberEnums.ScallopKind.Scallop;
                                dblGetSc_R = zLNPara.BuildCore.SRCWScPanel3;
                                zLNPara.Enums.Build.ScallopMaterial enmScSize = zLNPara.Enums.Build.ScallopMaterial.OFF;
                                // ロール品
                                if ((venmExInfo & Enums.Calc_PlateExInfo.Roll) == Enums.Calc_PlateExInfo.Roll)
                                {
                                    enmScKind = MemberEnums.ScallopKind.CornerR;
                                    enmScSize = zLNPara.Enums.Build.ScallopMaterial.ON;
                                }
                                if (enmScSize == zLNPara.Enums.Build.ScallopMaterial.OFF) break;
                                // mmtdGet_Scallop_MatRollR works from the two corner figures and
                                // is asked for only after the size flag has been turned on.
                                double dblRollR = mmtdGet_Scallop_MatRollR(this, objFig2[0], objFig2[1]);
                                if ((venmExInfo & Enums.Calc_PlateExInfo.Roll) != Enums.Calc_PlateExInfo.Roll) break;
                                dblGetSc_R = dblRollR;
                                break;
                            }

                        // （SRC）CorePlateパネルFLG
                        case Enums.PlateScallopSite.SRCCorePanel_FLG:
                            // SRCCorePanel_FLG corners get a plain scallop of SRCWScPanel2, with
                            // no plated, roll or weld-gap variant.
                            enmScKind = MemberEnums.ScallopKind.Scallop;
                            dblGetSc_R = zLNPara.BuildCore.SRCWScPanel2;
                            break;

                        // （SRC）CorePlate通しパネルH
                        case Enums.PlateScallopSite.SRCCorePanel_ThroughPanelH:
                            // SRCCorePanel_ThroughPanelH corners use SRCWScPanel1 in the same way.
                            enmScKind = MemberEnums.ScallopKind.Scallop;
                            dblGetSc_R = zLNPara.BuildCore.SRCWScPanel1;
                            break;

                        // Coreプレート通しパネル
                        // CIDiaプレート
                        case Enums.PlateScallopSite.CorePanel_Through:
                        case Enums.PlateScallopSite.IDia:
                            {
                                // CorePanel_Through and IDia corners choose their parameter set by
                                // the first material's shape: square pipe (plain or pressed), Box,
                                // or any other shape with the H limits. With no material, a new
                                // BuildScallop with its default values is used and no size range
                                // is tested.
                                zLNPara.BuildMethods.BuildScallop objBuildScallopCI = null;
                                if (vobjBzMaterial[0] == null)
                                {
                                    objBuildScallopCI = new zLNPara.BuildMethods.BuildScallop();
                                }
                                else if (vobjBzMaterial[0].Shape == SteelFrame.BarModel.BarEnums.Shape.SquarePipe || vobjBzMaterial[0].Shape == SteelFrame.BarModel.BarEnums.Shape.SquarePipePress)
                                {
                                    // This range rule is used throughout the method. The Dn set
                                    // applies when WH is at most the first web limit and FH is at
                                    // most the first flange limit, and a limit of 0 counts as no
                                    // limit. Example: IDScWEB1 300, IDScFLG1 0 and WH 250 give
                                    // IDScDn whatever FH is. With all four limits at 0, the Dn set
                                    // always applies.
                                    if (zLNPara.BuildCore.IDScWEB1 == 0 || vobjBzMaterial[0].WH <= zLNPara.BuildCore.IDScWEB1)
                                    {
                                        if (zLNPara.BuildCore.IDScFLG1 == 0 || vobjBzMaterial[0].FH <= zLNPara.BuildCore.IDScFLG1)
                                        {
                                            objBuildScallopCI = zLNPara.BuildCore.IDScDn;
                                        }
                                    }
                                    if (objBuildScallopCI == null)
                                    {
                                        // Up test: WH must reach IDScWEB2 and FH must reach
                                        // IDScFLG2, again with 0 as no limit. Example: IDScWEB2
                                        // 400, IDScFLG2 200, WH 450 and FH 250 give IDScUp. WH 450
                                        // with FH 150 fails and falls through to IDScMd, which is
                                        // taken whenever neither end range matches.
                                        if (zLNPara.BuildCore.IDScWEB2 == 0 || vobjBzMaterial[0].WH >= zLNPara.BuildCore.IDScWEB2)
                                        {
                                            if (zLNPara.BuildCore.IDScFLG2 == 0 || vobjBzMaterial[0].FH >= zLNPara.BuildCore.IDScFLG2)
                                            {
                                                objBuildScallopCI = zLNPara.BuildCore.IDScUp;
                                            }
                                        }
                                        if (objBuildScallopCI == null)
                                        {
                                            objBuildScallopCI = zLNPara.BuildCore.IDScMd;
                                        }
                                    }
                                }
                                else if (vobjBzMaterial[0].Shape == SteelFrame.BarModel.BarEnums.Shape.Box)
                                {
                                    // Box sections repeat the rule with the Box-suffixed limits
                                    // and the sets IDScDnBox, IDScUpBox and IDScMdBox.
                                    if (zLNPara.BuildCore.IDScWEB1Box == 0 || vobjBzMaterial[0].WH <= zLNPara.BuildCore.IDScWEB1Box)
                                    {
                                        if (zLNPara.BuildCore.IDScFLG1Box == 0 || vobjBzMaterial[0].FH <= zLNPara.BuildCore.IDScFLG1Box)
                                        {
                                            objBuildScallopCI = zLNPara.BuildCore.IDScDnBox;
                                        }
                                    }
                                    if (objBuildScallopCI == null)
                                    {
                                        if (zLNPara.BuildCore.IDScWEB2Box == 0 || vobjBzMaterial[0].WH >= zLNPara.BuildCore.IDScWEB2Box)
                                        {
                                            if (zLNPara.BuildCore.IDScFLG2Box == 0 || vobjBzMaterial[0].FH >= zLNPara.BuildCore.IDScFLG2Box)
                                            {
                                                objBuildScallopCI = zLNPara.BuildCore.IDScUpBox;
                                            }
                                        }
                                        if (objBuildScallopCI == null)
                                        {
                                            objBuildScallopCI = zLNPara.BuildCore.IDScMdBox;
                                        }
                                    }
                                }
                                else
                                {
                                    // Every other shape repeats the rule with the H-suffixed
                                    // limits and sets.
                                    if (zLNPara.BuildCore.IDScWEB1H == 0 || vobjBzMaterial[0].WH <= zLNPara.BuildCore.IDScWEB1H)
                                    {
                                        if (zLNPara.BuildCore.IDScFLG1H == 0 || vobjBzMaterial[0].FH <= zLNPara.BuildCore.IDScFLG1H)
                                        {
                                            objBuildScallopCI = zLNPara.BuildCore.IDScDnH;
                                        }
                                    }
                                    if (objBuildScallopCI == null)
                                    {
                                        if (zLNPara.BuildCore.IDScWEB2H == 0 || vobjBzMaterial[0].WH >= zLNPara.BuildCore.IDScWEB2H)
                                        {
                                            if (zLNPara.BuildCore.IDScFLG2H == 0 || vobjBzMaterial[0].FH >= zLNPara.BuildCore.IDScFLG2H)
                                            {
                                                objBuildScallopCI = zLNPara.BuildCore.IDScUpH;
                                            }
                                        }
                                        if (objBuildScallopCI == null)
                                        {
                                            objBuildScallopCI = zLNPara.BuildCore.IDScMdH;
                                        }
                                    }
                                }

                                // Normal maps value for value onto ScallopKind. A Normal value
                                // outside these five leaves the kind None, which later skips the
                                // setting unless ExtraInfo sets a kind.
                                switch (objBuildScallopCI.Normal)
                                {
                                    case zLNPara.Enums.Build.ScallopNormal.Scallop:
                                        enmScKind = MemberEnums.ScallopKind.Scallop;
                                        break;
                                    case zLNPara.Enums.Build.ScallopNormal.SnipCut:
                                        enmScKind = MemberEnums.ScallopKind.SnipCut;
                                        break;
                                    case zLNPara.Enums.Build.ScallopNormal.SnipLine:
                                        enmScKind = MemberEnums.ScallopKind.SnipLine;
                                        break;
                                    case zLNPara.Enums.Build.ScallopNormal.CornerR:
                                        enmScKind = MemberEnums.ScallopKind.CornerR;
                                        break;
                                    case zLNPara.Enums.Build.ScallopNormal.AngScp:
                                        enmScKind = MemberEnums.ScallopKind.AngScp;
                                        break;
                                }

                                // NormalDia is the starting radius. NormalR is kept as the angle
                                // and only matters if the kind ends as AngScp.
                                dblGetSc_R = objBuildScallopCI.NormalDia;
                                dblSc_Ang = objBuildScallopCI.NormalR;

                                // スカラップ形状
                                zLNPara.Enums.Build.ScallopMaterial enmIDScSize = objBuildScallopCI.ScSize;

                                // メッキ板スカラップ
                                if (vblnPaint_Plating)
                                {
                                    // On plated plates the size flag is first reset to OFF, then
                                    // taken from GalScSize only for the four handled Gal variants.
                                    // Any other Gal value keeps the normal kind and radius with
                                    // the flag OFF, so no roll radius or plus value is applied.
                                    enmIDScSize = zLNPara.Enums.Build.ScallopMaterial.OFF;
                                    switch (objBuildScallopCI.Gal)
                                    {
                                        case zLNPara.Enums.Build.ScallopGel.Scallop:
                                            enmScKind = MemberEnums.ScallopKind.Scallop;
                                            dblGetSc_R = objBuildScallopCI.GalDia;
                                            enmIDScSize = objBuildScallopCI.GalScSize;
                                            break;
                                        case zLNPara.Enums.Build.ScallopGel.Hole:
                                            // The Hole variant does two things. It asks for a
                                            // plating hole of GalDia whose centre lies GalPos in
                                            // from both corner figures, built after this switch.
                                            // It also cuts a corner of shape GalShape sized
                                            // GalShapeDia.
                                            blnGalSc = true;
                                            dblGalSc_R = objBuildScallopCI.GalDia;
                                            dblGalSc_Pos = objBuildScallopCI.GalPos;
                                            enmScKind = mmtdConv_ScallopKind(objBuildScallopCI.GalShape);
                                            dblGetSc_R = objBuildScallopCI.GalShapeDia;
                                            enmIDScSize = objBuildScallopCI.GalScSize;
                                            break;
                                        case zLNPara.Enums.Build.ScallopGel.AngScp:
                                            enmScKind = MemberEnums.ScallopKind.AngScp;
                                            dblGetSc_R = objBuildScallopCI.GalDia;
                                            dblSc_Ang = objBuildScallopCI.GalR;
                                            enmIDScSize = objBuildScallopCI.GalScSize;
                                            break;
                                        case zLNPara.Enums.Build.ScallopGel.SnipCut:
                                            enmScKind = MemberEnums.ScallopKind.SnipCut;
                                            dblGetSc_R = objBuildScallopCI.GalDia;
                                            enmIDScSize = objBuildScallopCI.GalScSize;
                                            break;
                                    }
                                }

                                // ロール品
                                if ((venmExInfo & Enums.Calc_PlateExInfo.Roll) == Enums.Calc_PlateExInfo.Roll)
                                {
                                    // Roll overrides every choice above: the kind becomes CornerR
                                    // and the size flag is forced on, so the radius below becomes
                                    // the roll radius.
                                    enmScKind = MemberEnums.ScallopKind.CornerR;
                                    enmIDScSize = zLNPara.Enums.Build.ScallopMaterial.ON;
                                }
                                // 溶接ギャップ
                                else if ((venmExInfo & Enums.Calc_PlateExInfo.WeldGap) == Enums.Calc_PlateExInfo.WeldGap
                                    && enmScKind != MemberEnums.ScallopKind.Scallop && enmScKind != MemberEnums.ScallopKind.SnipCut && enmScKind != MemberEnums.ScallopKind.AngScp)
                                {
                                    // Under WeldGap, kinds other than Scallop, SnipCut and AngScp
                                    // become CornerR with the size flag on. That covers SnipLine,
                                    // CornerR and a kind still None. The three kinds named keep
                                    // both their kind and their size flag.
                                    enmScKind = MemberEnums.ScallopKind.CornerR;
                                    enmIDScSize = zLNPara.Enums.Build.ScallopMaterial.ON;
                                }

                                // With the size flag off, the radius chosen above stands, and
                                // neither the roll radius nor the plus value is applied.
                                if (enmIDScSize == zLNPara.Enums.Build.ScallopMaterial.OFF) break;

                                // This is the material's roll radius at the corner between the two
                                // figures. How the flags below use it differs from case to case.
                                double dblRollR = mmtdGet_Scallop_MatRollR(this, objFig2[0], objFig2[1]);
                                // Roll takes the roll radius unchanged, with no plus value. A zero
                                // or negative roll radius is kept as it is and then makes the
                                // radius check skip the setting, because ExtraInfo is not read for
                                // these sites in roll calls.
                                if ((venmExInfo & Enums.Calc_PlateExInfo.Roll) == Enums.Calc_PlateExInfo.Roll)
                                {
                                    dblGetSc_R = dblRollR;
                                    break;
                                }
                                // Under WeldGap, a Scallop, SnipCut or AngScp kind keeps its
                                // configured radius if the roll radius is not positive; otherwise
                                // it takes the roll radius and goes on to add the plus value. A
                                // kind converted to CornerR takes the roll radius alone and stops.
                                // Example: Scallop with roll radius 12 and ScCRPlus 3 gives 15; a
                                // converted CornerR with 12 gives 12.
                                if ((venmExInfo & Enums.Calc_PlateExInfo.WeldGap) == Enums.Calc_PlateExInfo.WeldGap)
                                {
                                    bool blnScKind = enmScKind == MemberEnums.ScallopKind.Scallop ||
                                        enmScKind == MemberEnums.ScallopKind.SnipCut ||
                                        enmScKind == MemberEnums.ScallopKind.AngScp;
                                    // This break also skips the plus value. Example: SnipCut under
                                    // WeldGap with roll radius 0 ends at NormalDia alone.
                                    if (blnScKind && dblRollR <= 0) break;
                                    dblGetSc_R = dblRollR;
                                    if (!blnScKind) break;
                                }
                                else
                                {
                                    // Without Roll or WeldGap, a size flag turned on by ScSize or
                                    // GalScSize keeps the kind but switches the radius to the roll
                                    // radius when that is positive, then adds the plus value. A
                                    // roll radius of 0 keeps the configured radius without any
                                    // plus.
                                    if (dblRollR <= 0) break;
                                    dblGetSc_R = dblRollR;
                                }

                                // メッキ板スカラップ
                                if (vblnPaint_Plating)
                                {
                                    // Plated plates add GalScCRPlus instead of ScCRPlus. Example:
                                    // roll radius 9 with GalScCRPlus 2 gives 11.
                                    dblGetSc_R += objBuildScallopCI.GalScCRPlus;
                                }
                                else
                                {
                                    dblGetSc_R += objBuildScallopCI.ScCRPlus;
                                }
                                break;
                            }

                        // SRCIDiaプレート
                        // （SRC）CorePlate通しパネル
                        case Enums.PlateScallopSite.SRCIDia:
                        case Enums.PlateScallopSite.SRCCorePanel_Through:
                            {
                                // SRCIDia and SRCCorePanel_Through corners choose between just two
                                // parameter sets. The choice goes by the shorter of the two corner
                                // figures rather than by material size.
                                zLNPara.BuildMethods.BuildScallop objBuildScallopSRCCI = null;
                                double dblMinFig = 0;
                                double[] dblFigLen = new double[2];
                                dblFigLen[0] = objFig2[0].GetLength();
                                dblFigLen[1] = objFig2[1].GetLength();

                                if (dblFigLen[0] < dblFigLen[1])
                                {
                                    dblMinFig = dblFigLen[0];
                                }
                                else
                                {
                                    dblMinFig = dblFigLen[1];
                                }

                                // Example: figure lengths 150 and 80 with SRCWHScSize 100 give a
                                // shortest length of 80, which is at most 100, so SRCWHScDn
                                // applies. Lengths 150 and 120 give SRCWHScUp.
                                if (dblMinFig <= zLNPara.BuildCore.SRCWHScSize)
                                {
                                    objBuildScallopSRCCI = zLNPara.BuildCore.SRCWHScDn;
                                }
                                else objBuildScallopSRCCI = zLNPara.BuildCore.SRCWHScUp;

                                // Normal maps onto ScallopKind as in the core case, and an unknown
                                // value leaves None.
                                switch (objBuildScallopSRCCI.Normal)
                                {
                                    case zLNPara.Enums.Build.ScallopNormal.Scallop:
                                        enmScKind = MemberEnums.ScallopKind.Scallop;
                                        break;
                                    case zLNPara.Enums.Build.ScallopNormal.SnipCut:
                                        enmScKind = MemberEnums.ScallopKind.SnipCut;
                                        break;
                                    case zLNPara.Enums.Build.ScallopNormal.SnipLine:
                                        enmScKind = MemberEnums.ScallopKind.SnipLine;
                                        break;
                                    case zLNPara.Enums.Build.ScallopNormal.CornerR:
                                        enmScKind = MemberEnums.ScallopKind.CornerR;
                                        break;
                                    case zLNPara.Enums.Build.ScallopNormal.AngScp:
                                        enmScKind = MemberEnums.ScallopKind.AngScp;
                                        break;
                                }

                                // From here the case follows the core-plate steps, but with no
                                // plated variant: radius, size flag and plus value always come
                                // from the normal fields.
                                dblGetSc_R = objBuildScallopSRCCI.NormalDia;
                                dblSc_Ang = objBuildScallopSRCCI.NormalR;

                                // スカラップ形状
                                zLNPara.Enums.Build.ScallopMaterial enmSRCWHScSize = objBuildScallopSRCCI.ScSize;

                                // ロール品
                                if ((venmExInfo & Enums.Calc_PlateExInfo.Roll) == Enums.Calc_PlateExInfo.Roll)
                                {
                                    enmScKind = MemberEnums.ScallopKind.CornerR;
                                    enmSRCWHScSize = zLNPara.Enums.Build.ScallopMaterial.ON;
                                }
                                // 溶接ギャップ
                                else if ((venmExInfo & Enums.Calc_PlateExInfo.WeldGap) == Enums.Calc_PlateExInfo.WeldGap
                                    && enmScKind != MemberEnums.ScallopKind.Scallop && enmScKind != MemberEnums.ScallopKind.SnipCut && enmScKind != MemberEnums.ScallopKind.AngScp)
                                {
                                    enmScKind = MemberEnums.ScallopKind.CornerR;
                                    enmSRCWHScSize = zLNPara.Enums.Build.ScallopMaterial.ON;
                                }

                                // With the size flag off, as set by ScSize, the configured
                                // NormalDia stands.
                                if (enmSRCWHScSize == zLNPara.Enums.Build.ScallopMaterial.OFF) break;

                                double dblRollR = mmtdGet_Scallop_MatRollR(this, objFig2[0], objFig2[1]);
                                if ((venmExInfo & Enums.Calc_PlateExInfo.Roll) == Enums.Calc_PlateExInfo.Roll)
                                {
                                    dblGetSc_R = dblRollR;
                                    break;
                                }
                                if ((venmExInfo & Enums.Calc_PlateExInfo.WeldGap) == Enums.Calc_PlateExInfo.WeldGap)
                                {
                                    bool blnScKind = enmScKind == MemberEnums.ScallopKind.Scallop ||
                                        enmScKind == MemberEnums.ScallopKind.SnipCut ||
                                        enmScKind == MemberEnums.ScallopKind.AngScp;
                                    if (blnScKind && dblRollR <= 0) break;
                                    dblGetSc_R = dblRollR;
                                    if (!blnScKind) break;
                                }
                                else
                                {
                                    if (dblRollR <= 0) break;
                                    dblGetSc_R = dblRollR;
                                }

                                // Example: a Scallop kind under WeldGap with roll radius 10 and
                                // ScCRPlus 5 ends at 15.
                                dblGetSc_R += objBuildScallopSRCCI.ScCRPlus;
                                break;
                            }

                        // SRCCIDiaエアホール下孔
                        case Enums.PlateScallopSite.SRCIDia_AirHole:
                            {
                                zLNPara.BuildMethods.BuildScallop objBuildScallopAH = null;
                                // The air-hole diameter depends on dblMinWeldValue from before the
                                // loop: a value at most SRCWAHSize gives SRCWAHDnD, a larger one
                                // gives SRCWAHUpD, and both are built as plain scallops. On plates
                                // other than Core_IDia and Core_PanelV the value is 0, so the Dn
                                // diameter applies whenever SRCWAHSize is zero or more. Example: a
                                // minimum of 30 against SRCWAHSize 40 picks SRCWAHDnD.
                                if (dblMinWeldValue <= zLNPara.BuildCore.SRCWAHSize)
                                {
                                    objBuildScallopAH = new zLNPara.BuildMethods.BuildScallop();
                                    objBuildScallopAH.Normal = zLNPara.Enums.Build.ScallopNormal.Scallop;
                                    objBuildScallopAH.NormalDia = zLNPara.BuildCore.SRCWAHDnD;
                                }
                                else
                                {
                                    objBuildScallopAH = new zLNPara.BuildMethods.BuildScallop();
                                    objBuildScallopAH.Normal = zLNPara.Enums.Build.ScallopNormal.Scallop;
                                    objBuildScallopAH.NormalDia = zLNPara.BuildCore.SRCWAHUpD;
                                }

                                switch (objBuildScallopAH.Normal)
                                {
                                    case zLNPara.Enums.Build.ScallopNormal.Scallop:
                                        enmScKind = MemberEnums.ScallopKind.Scallop;
                                        break;
                                    case zLNPara.Enums.Build.ScallopNormal.SnipCut:
                                        enmScKind = MemberEnums.ScallopKind.SnipCut;
                                        break;
                                    case zLNPara.Enums.Build.ScallopNormal.SnipLine:
                                        enmScKind = MemberEnums.ScallopKind.SnipLine;
                                        break;
                                    case zLNPara.Enums.Build.ScallopNormal.CornerR:
                                        enmScKind = MemberEnums.ScallopKind.CornerR;
                                        break;
                                    case zLNPara.Enums.Build.ScallopNormal.AngScp:
                                        enmScKind = MemberEnums.ScallopKind.AngScp;
                                        break;
                                }

                                dblGetSc_R = objBuildScallopAH.NormalDia;
                                dblSc_Ang = objBuildScallopAH.NormalR;

                                // スカラップ形状
                                zLNPara.Enums.Build.ScallopMaterial enmAH = zLNPara.Enums.Build.ScallopMaterial.ON;

                                // ロール品
                                if ((venmExInfo & Enums.Calc_PlateExInfo.Roll) == Enums.Calc_PlateExInfo.Roll)
                                {
                                    enmScKind = MemberEnums.ScallopKind.CornerR;
                                    enmAH = zLNPara.Enums.Build.ScallopMaterial.ON;
                                }
                                // 溶接ギャップ
                                else if ((venmExInfo & Enums.Calc_PlateExInfo.WeldGap) == Enums.Calc_PlateExInfo.WeldGap
                                    && enmScKind != MemberEnums.ScallopKind.Scallop && enmScKind != MemberEnums.ScallopKind.SnipCut && enmScKind != MemberEnums.ScallopKind.AngScp)
                                {
                                    enmScKind = MemberEnums.ScallopKind.CornerR;
                                    enmAH = zLNPara.Enums.Build.ScallopMaterial.ON;
                                }

                                if (enmAH == zLNPara.Enums.Build.ScallopMaterial.OFF) break;
                                dblGetSc_R = 0;
                                break;
                            }

                        // SRC用ガセットC
                        // ダイレクトワンサイドのWEBプレート
                        // 貫通梁補剛プレートのWEBプレート
                        case Enums.PlateScallopSite.Gusset_Column:
                        case Enums.PlateScallopSite.DiaOne_Web:
                        case Enums.PlateScallopSite.ThroughBeam_Web:
                            {
                                // 接合部マスターのスカラップ設定
                                if ((venmExInfo & Enums.Calc_PlateExInfo.Roll) != Enums.Calc_PlateExInfo.Roll && vintMst_JointID != 0)
                                {
                                    SteelMaster.Enums.CommonEnums.Scallop enmScallop;
                                    double dblMstSc_R;
                                    double dblMstSc_Ang;
                                    // Gusset_Column, DiaOne_Web and ThroughBeam_Web read the joint
                                    // master first, but only for non-roll calls with a non-zero
                                    // vintMst_JointID. msubGet_Scallop_MstJoint returns kind,
                                    // radius and angle. Any of the five kinds below ends the case
                                    // at once with the master radius (and the angle for AngScp),
                                    // skipping the parameter, plated, roll and weld-gap steps. Any
                                    // other master kind falls through to the parameters.
                                    msubGet_Scallop_MstJoint(ref vobj_zLNBzMst, vintMst_JointID, out enmScallop, out dblMstSc_R, out dblMstSc_Ang);
                                    if (enmScallop == SteelMaster.Enums.CommonEnums.Scallop.Scallop)
                                    {
                                        enmScKind = MemberEnums.ScallopKind.Scallop;
                                        dblGetSc_R = dblMstSc_R;
                                        break;
                                    }
                                    else if (enmScallop == SteelMaster.Enums.CommonEnums.Scallop.SnipCut)
                                    {
                                        enmScKind = MemberEnums.ScallopKind.SnipCut;
                                        dblGetSc_R = dblMstSc_R;
                                        break;
                                    }
                                    else if (enmScallop == SteelMaster.Enums.CommonEnums.Scallop.SnipLine)
                                    {
                                        enmScKind = MemberEnums.ScallopKind.SnipLine;
                                        dblGetSc_R = dblMstSc_R;
                                        break;
                                    }
                                    else if (enmScallop == SteelMaster.Enums.CommonEnums.Scallop.CornerR)
                                    {
                                        enmScKind = MemberEnums.ScallopKind.CornerR;
                                        dblGetSc_R = dblMstSc_R;
                                        break;
                                    }
                                    else if (enmScallop == SteelMaster.Enums.CommonEnums.Scallop.AngScp)
                                    {
                                        enmScKind = MemberEnums.ScallopKind.AngScp;
                                        dblGetSc_R = dblMstSc_R;
                                        dblSc_Ang = dblMstSc_Ang;
                                        break;
                                    }
                                }

                                zLNPara.BuildMethods.BuildScallop objBuildScallop = null;
                                if (vobjBzMaterial[0] == null)
                                {
                                    objBuildScallop = new zLNPara.BuildMethods.BuildScallop();
                                }
                                else
                                {
                                    SteelFrame.BarModel.BarTypes.Material objMat = vobjBzMaterial[0];
                                    // For material flange and web plates the deciding material can
                                    // change. When either figure is a left end-shape cut of flange
                                    // or web, vobjBzMaterial[1] is used; otherwise
                                    // vobjBzMaterial[2] is used. Each is used only when it is not
                                    // null, and other plate kinds keep vobjBzMaterial[0].
                                    if (robjPlate.Kind == Enums.PlateKind.Material_FlgUp || robjPlate.Kind == Enums.PlateKind.Material_FlgDn || robjPlate.Kind == Enums.PlateKind.Material_Web)
                                    {
                                        if (objFig2[0].SideKind == Enums.Figure2DSideKind2.FlgCut_EdgeShapeLF
                                         || objFig2[0].SideKind == Enums.Figure2DSideKind2.WebCut_EdgeShapeLF
                                         || objFig2[1].SideKind == Enums.Figure2DSideKind2.FlgCut_EdgeShapeLF
                                         || objFig2[1].SideKind == Enums.Figure2DSideKind2.WebCut_EdgeShapeLF)
                                        {
                                            if (vobjBzMaterial[1] != null)
                                            {
                                                objMat = vobjBzMaterial[1];
                                            }
                                        }
                                        else
                                        {
                                            if (vobjBzMaterial[2] != null)
                                            {
                                                objMat = vobjBzMaterial[2];
                                            }
                                        }
                                    }
                                    // BH and BHVariable members use the CGScBH limits and sets,
                                    // and every other shape uses the CGSc ones, with the same Dn,
                                    // Up and Md range rule as the core plates.
                                    if (objMat.Shape == SteelFrame.BarModel.BarEnums.Shape.BH || objMat.Shape == SteelFrame.BarModel.BarEnums.Shape.BHVariable)
                                    {
                                        if (zLNPara.BuildFrame.CGScBHWEB1 == 0 || objMat.WH <= zLNPara.BuildFrame.CGScBHWEB1)
                                        {
                                            if (zLNPara.BuildFrame.CGScBHFLG1 == 0 || objMat.FH <= zLNPara.BuildFrame.CGScBHFLG1)
                                            {
                                                objBuildScallop = zLNPara.BuildFrame.CGScBHDn;
                                            }
                                        }
                                        if (objBuildScallop == null)
                                        {
                                            if (zLNPara.BuildFrame.CGScBHWEB2 == 0 || objMat.WH >= zLNPara.BuildFrame.CGScBHWEB2)
                                            {
                                                if (zLNPara.BuildFrame.CGScBHFLG2 == 0 || objMat.FH >= zLNPara.BuildFrame.CGScBHFLG2)
                                                {
                                                    objBuildScallop = zLNPara.BuildFrame.CGScBHUp;
                                                }
                                            }
                                            if (objBuildScallop == null)
                                            {
                                                objBuildScallop = zLNPara.BuildFrame.CGScBHMd;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (zLNPara.BuildFrame.CGScWEB1 == 0 || objMat.WH <= zLNPara.BuildFrame.CGScWEB1)
                                        {
                                            if (zLNPara.BuildFrame.CGScFLG1 == 0 || objMat.FH <= zLNPara.BuildFrame.CGScFLG1)
                                            {
                                                objBuildScallop = zLNPara.BuildFrame.CGScDn;
                                            }
                                        }
                                        if (objBuildScallop == null)
                                        {
                                            if (zLNPara.BuildFrame.CGScWEB2 == 0 || objMat.WH >= zLNPara.BuildFrame.CGScWEB2)
                                            {
                                                if (zLNPara.BuildFrame.CGScFLG2 == 0 || objMat.FH >= zLNPara.BuildFrame.CGScFLG2)
                                                {
                                                    objBuildScallop = zLNPara.BuildFrame.CGScUp;
                                                }
                                            }
                                            if (objBuildScallop == null)
                                            {
                                                objBuildScallop = zLNPara.BuildFrame.CGScMd;
                                            }
                                        }
                                    }
                                }

                                switch (objBuildScallop.Normal)
                                {
                                    case zLNPara.Enums.Build.ScallopNormal.Scallop:
                                        enmScKind = MemberEnums.ScallopKind.Scallop;
                                        break;
                                    case zLNPara.Enums.Build.ScallopNormal.SnipCut:
                                        enmScKind = MemberEnums.ScallopKind.SnipCut;
                                        break;
                                    case zLNPara.Enums.Build.ScallopNormal.SnipLine:
                                        enmScKind = MemberEnums.ScallopKind.SnipLine;
                                        break;
                                    case zLNPara.Enums.Build.ScallopNormal.CornerR:
                                        enmScKind = MemberEnums.ScallopKind.CornerR;
                                        break;
                                    case zLNPara.Enums.Build.ScallopNormal.AngScp:
                                        enmScKind = MemberEnums.ScallopKind.AngScp;
                                        break;
                                }

                                dblGetSc_R = objBuildScallop.NormalDia;
                                dblSc_Ang = objBuildScallop.NormalR;

                                // スカラップ形状
                                zLNPara.Enums.Build.ScallopMaterial enmScSizeMat = zLNPara.Enums.Build.ScallopMaterial.OFF;

                                // メッキ板スカラップ
                                if (vblnPaint_Plating)
                                {
                                    // Here the size flag starts OFF and the plated branch leaves
                                    // it OFF. Plating therefore changes only the kind, radius,
                                    // angle or hole, and neither ScSize nor GalScSize is read in
                                    // this case.
                                    enmScSizeMat = zLNPara.Enums.Build.ScallopMaterial.OFF;
                                    switch (objBuildScallop.Gal)
                                    {
                                        case zLNPara.Enums.Build.ScallopGel.Scallop:
                                            enmScKind = MemberEnums.ScallopKind.Scallop;
                                            dblGetSc_R = objBuildScallop.GalDia;
                                            break;
                                        case zLNPara.Enums.Build.ScallopGel.Hole:
                                            blnGalSc = true;
                                            dblGalSc_R = objBuildScallop.GalDia;
                                            dblGalSc_Pos = objBuildScallop.GalPos;
                                            enmScKind = mmtdConv_ScallopKind(objBuildScallop.GalShape);
                                            dblGetSc_R = objBuildScallop.GalShapeDia;
                                            break;
                                        case zLNPara.Enums.Build.ScallopGel.AngScp:
                                            enmScKind = MemberEnums.ScallopKind.AngScp;
                                            dblGetSc_R = objBuildScallop.GalDia;
                                            dblSc_Ang = objBuildScallop.GalR;
                                            break;
                                        case zLNPara.Enums.Build.ScallopGel.SnipCut:
                                            enmScKind = MemberEnums.ScallopKind.SnipCut;
                                            dblGetSc_R = objBuildScallop.GalDia;
                                            break;
                                    }
                                }

                                // ロール品
                                if ((venmExInfo & Enums.Calc_PlateExInfo.Roll) == Enums.Calc_PlateExInfo.Roll)
                                {
                                    // Roll, or WeldGap with a kind other than Scallop, SnipCut or
                                    // AngScp, turns the corner into CornerR and turns the size
                                    // flag on.
                                    enmScKind = MemberEnums.ScallopKind.CornerR;
                                    enmScSizeMat = zLNPara.Enums.Build.ScallopMaterial.ON;
                                }
                                // 溶接ギャップ
                                else if ((venmExInfo & Enums.Calc_PlateExInfo.WeldGap) == Enums.Calc_PlateExInfo.WeldGap
                                    && enmScKind != MemberEnums.ScallopKind.Scallop && enmScKind != MemberEnums.ScallopKind.SnipCut && enmScKind != MemberEnums.ScallopKind.AngScp)
                                {
                                    enmScKind = MemberEnums.ScallopKind.CornerR;
                                    enmScSizeMat = zLNPara.Enums.Build.ScallopMaterial.ON;
                                }

                                // With the flag off, the case ends with the configured or plated
                                // radius. With it on, the radius is cleared to 0, and the radius
                                // check after the ExtraInfo block then skips the setting unless an
                                // individual setting gives a positive radius.
                                if (enmScSizeMat == zLNPara.Enums.Build.ScallopMaterial.OFF) break;
                                dblGetSc_R = 0;
                                break;
                            }

                        // SRC用ガセットG
                        // リブプレートHANCE_Stiffener / リブプレートStiffener
                        // ST小口Sec
                        // 溶接BP_WEB準拠(メインFLG)
                        case Enums.PlateScallopSite.Gusset_Girder:
                        case Enums.PlateScallopSite.HanceRib_Stiffener:
                        case Enums.PlateScallopSite.RibStiffener_Stiffener:
                        case Enums.PlateScallopSite.StrutSec:
                        case Enums.PlateScallopSite.MatWeldPL_WebMainFLG:
                            {
                                // Gusset_Girder, the two stiffener sites, StrutSec and
                                // MatWeldPL_WebMainFLG try the joint master and then the parts
                                // master. Both lookups run only in non-roll calls and only with a
                                // non-zero ID. The first recognised master kind ends the case, so
                                // a joint master setting wins over a parts master one.
                                if ((venmExInfo & Enums.Calc_PlateExInfo.Roll) != Enums.Calc_PlateExInfo.Roll)
                                {
                                    // 接合部マスターのスカラップ設定
                                    if (vintMst_JointID != 0)
                                    {
                                        SteelMaster.Enums.CommonEnums.Scallop enmScallop;
                                        double dblMstSc_R;
                                        double dblMstSc_Ang;
                                        msubGet_Scallop_MstJoint(ref vobj_zLNBzMst, vintMst_JointID, out enmScallop, out dblMstSc_R, out dblMstSc_Ang);
                                        if (enmScallop == SteelMaster.Enums.CommonEnums.Scallop.Scallop)
                                        {
                                            enmScKind = MemberEnums.ScallopKind.Scallop;
                                            dblGetSc_R = dblMstSc_R;
                                            break;
                                        }
                                        else if (enmScallop == SteelMaster.Enums.CommonEnums.Scallop.SnipCut)
                                        {
                                            enmScKind = MemberEnums.ScallopKind.SnipCut;
                                            dblGetSc_R = dblMstSc_R;
                                            break;
                                        }
                                        else if (enmScallop == SteelMaster.Enums.CommonEnums.Scallop.SnipLine)
                                        {
                                            enmScKind = MemberEnums.ScallopKind.SnipLine;
                                            dblGetSc_R = dblMstSc_R;
                                            break;
                                        }
                                        else if (enmScallop == SteelMaster.Enums.CommonEnums.Scallop.CornerR)
                                        {
                                            enmScKind = MemberEnums.ScallopKind.CornerR;
                                            dblGetSc_R = dblMstSc_R;
                                            break;
                                        }
                                        else if (enmScallop == SteelMaster.Enums.CommonEnums.Scallop.AngScp)
                                        {
                                            enmScKind = MemberEnums.ScallopKind.AngScp;
                                            dblGetSc_R = dblMstSc_R;
                                            dblSc_Ang = dblMstSc_Ang;
                                            break;
                                        }
                                    }
                                    // パーツマスターのスカラップ設定
                                    if (vintMst_PartsID != 0)
                                    {
                                        SteelMaster.Enums.CommonEnums.Scallop enmScallop;
                                        double dblMstSc_R;
                                        double dblMstSc_Ang;
                                        // Reached only when vintMst_JointID is 0 or the joint
                                        // master gave none of the five kinds. The same mapping is
                                        // read from the parts master for vintMst_PartsID.
                                        msubGet_Scallop_MstParts(ref vobj_zLNBzMst, vintMst_PartsID, out enmScallop, out dblMstSc_R, out dblMstSc_Ang);
                                        if (enmScallop == SteelMaster.Enums.CommonEnums.Scallop.Scallop)
                                        {
                                            enmScKind = MemberEnums.ScallopKind.Scallop;
                                            dblGetSc_R = dblMstSc_R;
                                            break;
                                        }
                                        else if (enmScallop == SteelMaster.Enums.CommonEnums.Scallop.SnipCut)
                                        {
                                            enmScKind = MemberEnums.ScallopKind.SnipCut;
                                            dblGetSc_R = dblMstSc_R;
                                            break;
                                        }
                                        else if (enmScallop == SteelMaster.Enums.CommonEnums.Scallop.SnipLine)
                                        {
                                            enmScKind = MemberEnums.ScallopKind.SnipLine;
                                            dblGetSc_R = dblMstSc_R;
                                            break;
                                        }
                                        else if (enmScallop == SteelMaster.Enums.CommonEnums.Scallop.CornerR)
                                        {
                                            enmScKind = MemberEnums.ScallopKind.CornerR;
                                            dblGetSc_R = dblMstSc_R;
                                            break;
                                        }
                                        else if (enmScallop == SteelMaster.Enums.CommonEnums.Scallop.AngScp)
                                        {
                                            enmScKind = MemberEnums.ScallopKind.AngScp;
                                            dblGetSc_R = dblMstSc_R;
                                            dblSc_Ang = dblMstSc_Ang;
                                            break;
                                        }
                                    }
                                }

                                zLNPara.BuildMethods.BuildScallop objBuildScallop = null;
                                if (vobjBzMaterial[0] == null)
                                {
                                    objBuildScallop = new zLNPara.BuildMethods.BuildScallop();
                                }
                                else
                                {
                                    // Same swap as for the column gusset: for material flange and
                                    // web plates, a left cut edge picks vobjBzMaterial[1] and any
                                    // other corner picks vobjBzMaterial[2], each only when
                                    // present.
                                    SteelFrame.BarModel.BarTypes.Material objMat = vobjBzMaterial[0];
                                    if (robjPlate.Kind == Enums.PlateKind.Material_FlgUp || robjPlate.Kind == Enums.PlateKind.Material_FlgDn || robjPlate.Kind == Enums.PlateKind.Material_Web)
                                    {
                                        if (objFig2[0].SideKind == Enums.Figure2DSideKind2.FlgCut_EdgeShapeLF
                                         || objFig2[0].SideKind == Enums.Figure2DSideKind2.WebCut_EdgeShapeLF
                                         || objFig2[1].SideKind == Enums.Figure2DSideKind2.FlgCut_EdgeShapeLF
                                         || objFig2[1].SideKind == Enums.Figure2DSideKind2.WebCut_EdgeShapeLF)
                                        {
                                            if (vobjBzMaterial[1] != null)
                                            {
                                                objMat = vobjBzMaterial[1];
                                            }
                                        }
                                        else
                                        {
                                            if (vobjBzMaterial[2] != null)
                                            {
                                                objMat = vobjBzMaterial[2];
                                            }
                                        }
                                    }
                                    // mmtdGet_BzMaterial_Fig2 may name the member attached at
                                    // these two figures. When it does, that member decides the
                                    // size range in place of the swapped material.
                                    if (objMat != null)
                                    {
                                        // 図形の取付け部材
                                        SteelFrame.BarModel.BarTypes.Material objMatFig = mmtdGet_BzMaterial_Fig2(objFig2[0], objFig2[1]);
                                        if (objMatFig != null)
                                        {
                                            objMat = objMatFig;
                                        }
                                        // BH and BHVariable members use the GScBH limits and sets,
                                        // and other shapes use the GSc ones. Example: GScWEB1 0,
                                        // GScFLG1 150 and FH 200 fail the Dn test. With GScWEB2
                                        // and GScFLG2 both 0 the Up test always passes, so GScUp
                                        // applies.
                                        if (objMat.Shape == SteelFrame.BarModel.BarEnums.Shape.BH || objMat.Shape == SteelFrame.BarModel.BarEnums.Shape.BHVariable)
                                        {
                                            if (zLNPara.BuildFrame.GScBHWEB1 == 0 || objMat.WH <= zLNPara.BuildFrame.GScBHWEB1)
                                            {
                                                if (zLNPara.BuildFrame.GScBHFLG1 == 0 || objMat.FH <= zLNPara.BuildFrame.GScBHFLG1)
                                                {
                                                    objBuildScallop = zLNPara.BuildFrame.GScBHDn;
                                                }
                                            }
                                            if (objBuildScallop == null)
                                            {
                                                if (zLNPara.BuildFrame.GScBHWEB2 == 0 || objMat.WH >= zLNPara.BuildFrame.GScBHWEB2)
                                                {
                                                    if (zLNPara.BuildFrame.GScBHFLG2 == 0 || objMat.FH >= zLNPara.BuildFrame.GScBHFLG2)
                                                    {
                                                        objBuildScallop = zLNPara.BuildFrame.GScBHUp;
                                                    }
                                                }
                                                if (objBuildScallop == null)
                                                {
                                                    objBuildScallop = zLNPara.BuildFrame.GScBHMd;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (zLNPara.BuildFrame.GScWEB1 == 0 || objMat.WH <= zLNPara.BuildFrame.GScWEB1)
                                            {
                                                if (zLNPara.BuildFrame.GScFLG1 == 0 || objMat.FH <= zLNPara.BuildFrame.GScFLG1)
                                                {
                                                    objBuildScallop = zLNPara.BuildFrame.GScDn;
                                                }
                                            }
                                            if (objBuildScallop == null)
                                            {
                                                if (zLNPara.BuildFrame.GScWEB2 == 0 || objMat.WH >= zLNPara.BuildFrame.GScWEB2)
                                                {
                                                    if (zLNPara.BuildFrame.GScFLG2 == 0 || objMat.FH >= zLNPara.BuildFrame.GScFLG2)
                                                    {
                                                        objBuildScallop = zLNPara.BuildFrame.GScUp;
                                                    }
                                                }
                                                if (objBuildScallop == null)
                                                {
                                                    objBuildScallop = zLNPara.BuildFrame.GScMd;
                                                }
                                            }
                                        }
                                    }
                                }
                                if (objBuildScallop == null) break;

                                switch (objBuildScallop.Normal)
                                {
                                    case zLNPara.Enums.Build.ScallopNormal.Scallop:
                                        enmScKind = MemberEnums.ScallopKind.Scallop;
                                        break;
                                    case zLNPara.Enums.Build.ScallopNormal.SnipCut:
                                        enmScKind = MemberEnums.ScallopKind.SnipCut;
                                        break;
                                    case zLNPara.Enums.Build.ScallopNormal.SnipLine:
                                        enmScKind = MemberEnums.ScallopKind.SnipLine;
                                        break;
                                    case zLNPara.Enums.Build.ScallopNormal.CornerR:
                                        enmScKind = MemberEnums.ScallopKind.CornerR;
                                        break;
                                    case zLNPara.Enums.Build.ScallopNormal.AngScp:
                                        enmScKind = MemberEnums.ScallopKind.AngScp;
                                        break;
                                }

                                dblGetSc_R = objBuildScallop.NormalDia;
                                dblSc_Ang = objBuildScallop.NormalR;

                                // スカラップ形状
                                zLNPara.Enums.Build.ScallopMaterial enmScSize = objBuildScallop.ScSize;

                                // メッキ板スカラップ
                                if (vblnPaint_Plating)
                                {
                                    enmScSize = zLNPara.Enums.Build.ScallopMaterial.OFF;
                                    switch (objBuildScallop.Gal)
                                    {
                                        case zLNPara.Enums.Build.ScallopGel.Scallop:
                                            enmScKind = MemberEnums.ScallopKind.Scallop;
                                            dblGetSc_R = objBuildScallop.GalDia;
                                            enmScSize = objBuildScallop.GalScSize;
                                            break;
                                        case zLNPara.Enums.Build.ScallopGel.Hole:
                                            blnGalSc = true;
                                            dblGalSc_R = objBuildScallop.GalDia;
                                            dblGalSc_Pos = objBuildScallop.GalPos;
                                            enmScKind = mmtdConv_ScallopKind(objBuildScallop.GalShape);
                                            dblGetSc_R = objBuildScallop.GalShapeDia;
                                            enmScSize = objBuildScallop.GalScSize;
                                            break;
                                        case zLNPara.Enums.Build.ScallopGel.AngScp:
                                            enmScKind = MemberEnums.ScallopKind.AngScp;
                                            dblGetSc_R = objBuildScallop.GalDia;
                                            dblSc_Ang = objBuildScallop.GalR;
                                            enmScSize = objBuildScallop.GalScSize;
                                            break;
                                        case zLNPara.Enums.Build.ScallopGel.SnipCut:
                                            enmScKind = MemberEnums.ScallopKind.SnipCut;
                                            dblGetSc_R = objBuildScallop.GalDia;
                                            enmScSize = objBuildScallop.GalScSize;
                                            break;
                                    }
                                }

                                // ロール品
                                if ((venmExInfo & Enums.Calc_PlateExInfo.Roll) == Enums.Calc_PlateExInfo.Roll)
                                {
                                    enmScKind = MemberEnums.ScallopKind.CornerR;
                                    enmScSize = zLNPara.Enums.Build.ScallopMaterial.ON;
                                }
                                // 溶接ギャップ
                                else if ((venmExInfo & Enums.Calc_PlateExInfo.WeldGap) == Enums.Calc_PlateExInfo.WeldGap
                                    && enmScKind != MemberEnums.ScallopKind.Scallop && enmScKind != MemberEnums.ScallopKind.SnipCut && enmScKind != MemberEnums.ScallopKind.AngScp)
                                {
                                    enmScKind = MemberEnums.ScallopKind.CornerR;
                                    enmScSize = zLNPara.Enums.Build.ScallopMaterial.ON;
                                }

                                if (enmScSize == zLNPara.Enums.Build.ScallopMaterial.OFF) break;

                                double dblRollR = mmtdGet_Scallop_MatRollR(this, objFig2[0], objFig2[1]);
                                if ((venmExInfo & Enums.Calc_PlateExInfo.Roll) == Enums.Calc_PlateExInfo.Roll)
                                {
                                    dblGetSc_R = dblRollR;
                                    break;
                                }
                                if ((venmExInfo & Enums.Calc_PlateExInfo.WeldGap) == Enums.Calc_PlateExInfo.WeldGap)
                                {
                                    bool blnScKind = enmScKind == MemberEnums.ScallopKind.Scallop ||
                                        enmScKind == MemberEnums.ScallopKind.SnipCut ||
                                        enmScKind == MemberEnums.ScallopKind.AngScp;
                                    if (blnScKind && dblRollR <= 0) break;
                                    dblGetSc_R = dblRollR;
                                    if (!blnScKind) break;
                                }
                                else
                                {
                                    // Example with no flags set: ScSize ON, roll radius 8 and
                                    // ScCRPlus 4 give a radius of 12. A roll radius of 0 keeps
                                    // NormalDia with no plus.
                                    if (dblRollR <= 0) break;
                                    dblGetSc_R = dblRollR;
                                }

                                // メッキ板スカラップ
                                if (vblnPaint_Plating)
                                {
                                    dblGetSc_R += objBuildScallop.GalScCRPlus;
                                }
                                else
                                {
                                    dblGetSc_R += objBuildScallop.ScCRPlus;
                                }
                                break;
                            }

                        // Brace_Sheet
                        // ST小口他
                        case Enums.PlateScallopSite.BraceSheet:
                        case Enums.PlateScallopSite.StrutEtc:
                            // BraceSheet and StrutEtc corners take kind and size from the brace
                            // parameters: Sc gives Scallop, Sn gives SnipCut, and ScDia is the
                            // radius. Any other Sc value leaves the kind None, so the setting is
                            // skipped unless ExtraInfo sets a kind.
                            switch (zLNPara.BuildBrace.Sc)
                            {
                                case zLNPara.Enums.BuildBrace.Sc.Sc:
                                    enmScKind = MemberEnums.ScallopKind.Scallop;
                                    break;
                                case zLNPara.Enums.BuildBrace.Sc.Sn:
                                    enmScKind = MemberEnums.ScallopKind.SnipCut;
                                    break;
                            }
                            dblGetSc_R = zLNPara.BuildBrace.ScDia;
                            break;

                        // 母屋ピース
                        case Enums.PlateScallopSite.PurlinPiece:
                            {
                                zLNPara.BuildMethods.BuildScallop objBuildScallop1 = null;
                                if (vobjBzMaterial[0] == null)
                                {
                                    objBuildScallop1 = new zLNPara.BuildMethods.BuildScallop();
                                }
                                else
                                {
                                    // PurlinPiece corners apply the range rule to the first
                                    // material with the BuildPurlin limits PScWEB1, PScFLG1,
                                    // PScWEB2 and PScFLG2. They then follow the same plated, roll,
                                    // weld-gap and plus-value steps as the core plates.
                                    if (zLNPara.BuildPurlin.PScWEB1 == 0 || vobjBzMaterial[0].WH <= zLNPara.BuildPurlin.PScWEB1)
                                    {
                                        if (zLNPara.BuildPurlin.PScFLG1 == 0 || vobjBzMaterial[0].FH <= zLNPara.BuildPurlin.PScFLG1)
                                        {
                                            objBuildScallop1 = zLNPara.BuildPurlin.PScDn;
                                        }
                                    }
                                    if (objBuildScallop1 == null)
                                    {
                                        if (zLNPara.BuildPurlin.PScWEB2 == 0 || vobjBzMaterial[0].WH >= zLNPara.BuildPurlin.PScWEB2)
                                        {
                                            if (zLNPara.BuildPurlin.PScFLG2 == 0 || vobjBzMaterial[0].FH >= zLNPara.BuildPurlin.PScFLG2)
                                            {
                                                objBuildScallop1 = zLNPara.BuildPurlin.PScUp;
                                            }
                                        }
                                        if (objBuildScallop1 == null)
                                        {
                                            objBuildScallop1 = zLNPara.BuildPurlin.PScMd;
                                        }
                                    }
                                }

                                switch (objBuildScallop1.Normal)
                                {
                                    case zLNPara.Enums.Build.ScallopNormal.Scallop:
                                        enmScKind = MemberEnums.ScallopKind.Scallop;
                                        break;
                                    case zLNPara.Enums.Build.ScallopNormal.SnipCut:
                                        enmScKind = MemberEnums.ScallopKind.SnipCut;
                                        break;
                                    case zLNPara.Enums.Build.ScallopNormal.SnipLine:
                                        enmScKind = MemberEnums.ScallopKind.SnipLine;
                                        break;
                                    case zLNPara.Enums.Build.ScallopNormal.CornerR:
                                        enmScKind = MemberEnums.ScallopKind.CornerR;
                                        break;
                                    case zLNPara.Enums.Build.ScallopNormal.AngScp:
                                        enmScKind = MemberEnums.ScallopKind.AngScp;
                                        break;
                                }

                                dblGetSc_R = objBuildScallop1.NormalDia;
                                dblSc_Ang = objBuildScallop1.NormalR;

                                // スカラップ形状
                                zLNPara.Enums.Build.ScallopMaterial enmScSizePie = objBuildScallop1.ScSize;

                                // メッキ板スカラップ
                                if (vblnPaint_Plating)
                                {
                                    enmScSizePie = zLNPara.Enums.Build.ScallopMaterial.OFF;
                                    switch (objBuildScallop1.Gal)
                                    {
                                        case zLNPara.Enums.Build.ScallopGel.Scallop:
                                            enmScKind = MemberEnums.ScallopKind.Scallop;
                                            dblGetSc_R = objBuildScallop1.GalDia;
                                            enmScSizePie = objBuildScallop1.GalScSize;
                                            break;
                                        case zLNPara.Enums.Build.ScallopGel.Hole:
                                            blnGalSc = true;
                                            dblGalSc_R = objBuildScallop1.GalDia;
                                            dblGalSc_Pos = objBuildScallop1.GalPos;
                                            enmScKind = mmtdConv_ScallopKind(objBuildScallop1.GalShape);
                                            dblGetSc_R = objBuildScallop1.GalShapeDia;
                                            enmScSizePie = objBuildScallop1.GalScSize;
                                            break;
                                        case zLNPara.Enums.Build.ScallopGel.AngScp:
                                            enmScKind = MemberEnums.ScallopKind.AngScp;
                                            dblGetSc_R = objBuildScallop1.GalDia;
                                            dblSc_Ang = objBuildScallop1.GalR;
                                            enmScSizePie = objBuildScallop1.GalScSize;
                                            break;
                                        case zLNPara.Enums.Build.ScallopGel.SnipCut:
                                            enmScKind = MemberEnums.ScallopKind.SnipCut;
                                            dblGetSc_R = objBuildScallop1.GalDia;
                                            enmScSizePie = objBuildScallop1.GalScSize;
                                            break;
                                    }
                                }

                                // ロール品
                                if ((venmExInfo & Enums.Calc_PlateExInfo.Roll) == Enums.Calc_PlateExInfo.Roll)
                                {
                                    enmScKind = MemberEnums.ScallopKind.CornerR;
                                    enmScSizePie = zLNPara.Enums.Build.ScallopMaterial.ON;
                                }
                                // 溶接ギャップ
                                else if ((venmExInfo & Enums.Calc_PlateExInfo.WeldGap) == Enums.Calc_PlateExInfo.WeldGap
                                    && enmScKind != MemberEnums.ScallopKind.Scallop && enmScKind != MemberEnums.ScallopKind.SnipCut && enmScKind != MemberEnums.ScallopKind.AngScp)
                                {
                                    enmScKind = MemberEnums.ScallopKind.CornerR;
                                    enmScSizePie = zLNPara.Enums.Build.ScallopMaterial.ON;
                                }

                                if (enmScSizePie == zLNPara.Enums.Build.ScallopMaterial.OFF) break;

                                double dblRollR = mmtdGet_Scallop_MatRollR(this, objFig2[0], objFig2[1]);
                                if ((venmExInfo & Enums.Calc_PlateExInfo.Roll) == Enums.Calc_PlateExInfo.Roll)
                                {
                                    dblGetSc_R = dblRollR;
                                    break;
                                }
                                if ((venmExInfo & Enums.Calc_PlateExInfo.WeldGap) == Enums.Calc_PlateExInfo.WeldGap)
                                {
                                    bool blnScKind = enmScKind == MemberEnums.ScallopKind.Scallop ||
                                        enmScKind == MemberEnums.ScallopKind.SnipCut ||
                                        enmScKind == MemberEnums.ScallopKind.AngScp;
                                    if (blnScKind && dblRollR <= 0) break;
                                    dblGetSc_R = dblRollR;
                                    if (!blnScKind) break;
                                }
                                else
                                {
                                    if (dblRollR <= 0) break;
                                    dblGetSc_R = dblRollR;
                                }

                                // メッキ板スカラップ
                                if (vblnPaint_Plating)
                                {
                                    dblGetSc_R += objBuildScallop1.GalScCRPlus;
                                }
                                else
                                {
                                    dblGetSc_R += objBuildScallop1.ScCRPlus;
                                }
                                break;
                            }

                        // 胴縁ピース
                        case Enums.PlateScallopSite.WallPiece:
                            {
                                zLNPara.BuildMethods.BuildScallop objBuildScallop2 = null;
                                if (vobjBzMaterial[0] == null)
                                {
                                    objBuildScallop2 = new zLNPara.BuildMethods.BuildScallop();
                                }
                                else
                                {
                                    // WallPiece corners repeat the purlin steps with the
                                    // BuildFurring limits and sets.
                                    if (zLNPara.BuildFurring.PScWEB1 == 0 || vobjBzMaterial[0].WH <= zLNPara.BuildFurring.PScWEB1)
                                    {
                                        if (zLNPara.BuildFurring.PScFLG1 == 0 || vobjBzMaterial[0].FH <= zLNPara.BuildFurring.PScFLG1)
                                        {
                                            objBuildScallop2 = zLNPara.BuildFurring.PScDn;
                                        }
                                    }
                                    if (objBuildScallop2 == null)
                                    {
                                        if (zLNPara.BuildFurring.PScWEB2 == 0 || vobjBzMaterial[0].WH >= zLNPara.BuildFurring.PScWEB2)
                                        {
                                            if (zLNPara.BuildFurring.PScFLG2 == 0 || vobjBzMaterial[0].FH >= zLNPara.BuildFurring.PScFLG2)
                                            {
                                                objBuildScallop2 = zLNPara.BuildFurring.PScUp;
                                            }
                                        }
                                        if (objBuildScallop2 == null)
                                        {
                                            objBuildScallop2 = zLNPara.BuildFurring.PScMd;
                                        }
                                    }
                                }

                                switch (objBuildScallop2.Normal)
                                {
                                    case zLNPara.Enums.Build.ScallopNormal.Scallop:
                                        enmScKind = MemberEnums.ScallopKind.Scallop;
                                        break;
                                    case zLNPara.Enums.Build.ScallopNormal.SnipCut:
                                        enmScKind = MemberEnums.ScallopKind.SnipCut;
                                        break;
                                    case zLNPara.Enums.Build.ScallopNormal.SnipLine:
                                        enmScKind = MemberEnums.ScallopKind.SnipLine;
                                        break;
                                    case zLNPara.Enums.Build.ScallopNormal.CornerR:
                                        enmScKind = MemberEnums.ScallopKind.CornerR;
                                        break;
                                    case zLNPara.Enums.Build.ScallopNormal.AngScp:
                                        enmScKind = MemberEnums.ScallopKind.AngScp;
                                        break;
                                }

                                dblGetSc_R = objBuildScallop2.NormalDia;
                                dblSc_Ang = objBuildScallop2.NormalR;

                                // スカラップ形状
                                zLNPara.Enums.Build.ScallopMaterial enmScSizeWall = objBuildScallop2.ScSize;

                                // メッキ板スカラップ
                                if (vblnPaint_Plating)
                                {
                                    enmScSizeWall = zLNPara.Enums.Build.ScallopMaterial.OFF;
                                    switch (objBuildScallop2.Gal)
                                    {
                                        case zLNPara.Enums.Build.ScallopGel.Scallop:
                                            enmScKind = MemberEnums.ScallopKind.Scallop;
                                            dblGetSc_R = objBuildScallop2.GalDia;
                                            enmScSizeWall = objBuildScallop2.GalScSize;
                                            break;
                                        case zLNPara.Enums.Build.ScallopGel.Hole:
                                            blnGalSc = true;
                                            dblGalSc_R = objBuildScallop2.GalDia;
                                            dblGalSc_Pos = objBuildScallop2.GalPos;
                                            enmScKind = mmtdConv_ScallopKind(objBuildScallop2.GalShape);
                                            dblGetSc_R = objBuildScallop2.GalShapeDia;
                                            enmScSizeWall = objBuildScallop2.GalScSize;
                                            break;
                                        case zLNPara.Enums.Build.ScallopGel.AngScp:
                                            enmScKind = MemberEnums.ScallopKind.AngScp;
                                            dblGetSc_R = objBuildScallop2.GalDia;
                                            dblSc_Ang = objBuildScallop2.GalR;
                                            enmScSizeWall = objBuildScallop2.GalScSize;
                                            break;
                                        case zLNPara.Enums.Build.ScallopGel.SnipCut:
                                            enmScKind = MemberEnums.ScallopKind.SnipCut;
                                            dblGetSc_R = objBuildScallop2.GalDia;
                                            enmScSizeWall = objBuildScallop2.GalScSize;
                                            break;
                                    }
                                }

                                // ロール品
                                if ((venmExInfo & Enums.Calc_PlateExInfo.Roll) == Enums.Calc_PlateExInfo.Roll)
                                {
                                    enmScKind = MemberEnums.ScallopKind.CornerR;
                                    enmScSizeWall = zLNPara.Enums.Build.ScallopMaterial.ON;
                                }
                                // 溶接ギャップ
                                else if ((venmExInfo & Enums.Calc_PlateExInfo.WeldGap) == Enums.Calc_PlateExInfo.WeldGap
                                    && enmScKind != MemberEnums.ScallopKind.Scallop && enmScKind != MemberEnums.ScallopKind.SnipCut && enmScKind != MemberEnums.ScallopKind.AngScp)
                                {
                                    enmScKind = MemberEnums.ScallopKind.CornerR;
                                    enmScSizeWall = zLNPara.Enums.Build.ScallopMaterial.ON;
                                }

                                if (enmScSizeWall == zLNPara.Enums.Build.ScallopMaterial.OFF) break;

                                double dblRollR = mmtdGet_Scallop_MatRollR(this, objFig2[0], objFig2[1]);
                                if ((venmExInfo & Enums.Calc_PlateExInfo.Roll) == Enums.Calc_PlateExInfo.Roll)
                                {
                                    dblGetSc_R = dblRollR;
                                    break;
                                }
                                if ((venmExInfo & Enums.Calc_PlateExInfo.WeldGap) == Enums.Calc_PlateExInfo.WeldGap)
                                {
                                    bool blnScKind = enmScKind == MemberEnums.ScallopKind.Scallop ||
                                        enmScKind == MemberEnums.ScallopKind.SnipCut ||
                                        enmScKind == MemberEnums.ScallopKind.AngScp;
                                    if (blnScKind && dblRollR <= 0) break;
                                    dblGetSc_R = dblRollR;
                                    if (!blnScKind) break;
                                }
                                else
                                {
                                    if (dblRollR <= 0) break;
                                    dblGetSc_R = dblRollR;
                                }

                                // メッキ板スカラップ
                                if (vblnPaint_Plating)
                                {
                                    dblGetSc_R += objBuildScallop2.GalScCRPlus;
                                }
                                else
                                {
                                    dblGetSc_R += objBuildScallop2.ScCRPlus;
                                }
                                break;
                            }

                        // ペアビルド
                        case Enums.PlateScallopSite.PairBuild:
                            {
                                zLNPara.BuildMethods.BuildScallop objBuildScallopSR = null;
                                // PairBuild corners have no master lookup and no default set. The
                                // member comes from the figures through mmtdGet_BzMaterial_Fig2
                                // and is ranged with the GScSR limits. If no member is found, the
                                // case ends with kind None and the setting is skipped unless
                                // ExtraInfo sets a kind.
                                SteelFrame.BarModel.BarTypes.Material objMat = mmtdGet_BzMaterial_Fig2(objFig2[0], objFig2[1]);
                                if (objMat != null)
                                {
                                    if (zLNPara.BuildFrame.GScSRWEB1 == 0 || objMat.WH <= zLNPara.BuildFrame.GScSRWEB1)
                                    {
                                        if (zLNPara.BuildFrame.GScSRFLG1 == 0 || objMat.FH <= zLNPara.BuildFrame.GScSRFLG1)
                                        {
                                            objBuildScallopSR = zLNPara.BuildFrame.GScSRDn;
                                        }
                                    }
                                    if (objBuildScallopSR == null)
                                    {
                                        if (zLNPara.BuildFrame.GScSRWEB2 == 0 || objMat.WH >= zLNPara.BuildFrame.GScSRWEB2)
                                        {
                                            if (zLNPara.BuildFrame.GScSRFLG2 == 0 || objMat.FH >= zLNPara.BuildFrame.GScSRFLG2)
                                            {
                                                objBuildScallopSR = zLNPara.BuildFrame.GScSRUp;
                                            }
                                        }
                                        if (objBuildScallopSR == null)
                                        {
                                            objBuildScallopSR = zLNPara.BuildFrame.GScSRMd;
                                        }
                                    }
                                }
                                if (objBuildScallopSR == null) break;

                                switch (objBuildScallopSR.Normal)
                                {
                                    case zLNPara.Enums.Build.ScallopNormal.Scallop:
                                        enmScKind = MemberEnums.ScallopKind.Scallop;
                                        break;
                                    case zLNPara.Enums.Build.ScallopNormal.SnipCut:
                                        enmScKind = MemberEnums.ScallopKind.SnipCut;
                                        break;
                                    case zLNPara.Enums.Build.ScallopNormal.SnipLine:
                                        enmScKind = MemberEnums.ScallopKind.SnipLine;
                                        break;
                                    case zLNPara.Enums.Build.ScallopNormal.CornerR:
                                        enmScKind = MemberEnums.ScallopKind.CornerR;
                                        break;
                                    case zLNPara.Enums.Build.ScallopNormal.AngScp:
                                        enmScKind = MemberEnums.ScallopKind.AngScp;
                                        break;
                                }

                                dblGetSc_R = objBuildScallopSR.NormalDia;
                                dblSc_Ang = objBuildScallopSR.NormalR;

                                // スカラップ形状
                                zLNPara.Enums.Build.ScallopMaterial enmScSizeSR = objBuildScallopSR.ScSize;

                                // メッキ板スカラップ
                                if (vblnPaint_Plating)
                                {
                                    enmScSizeSR = zLNPara.Enums.Build.ScallopMaterial.OFF;
                                    switch (objBuildScallopSR.Gal)
                                    {
                                        case zLNPara.Enums.Build.ScallopGel.Scallop:
                                            enmScKind = MemberEnums.ScallopKind.Scallop;
                                            dblGetSc_R = objBuildScallopSR.GalDia;
                                            enmScSizeSR = objBuildScallopSR.GalScSize;
                                            break;
                                        case zLNPara.Enums.Build.ScallopGel.Hole:
                                            blnGalSc = true;
                                            dblGalSc_R = objBuildScallopSR.GalDia;
                                            dblGalSc_Pos = objBuildScallopSR.GalPos;
                                            enmScKind = mmtdConv_ScallopKind(objBuildScallopSR.GalShape);
                                            dblGetSc_R = objBuildScallopSR.GalShapeDia;
                                            enmScSizeSR = objBuildScallopSR.GalScSize;
                                            break;
                                        case zLNPara.Enums.Build.ScallopGel.AngScp:
                                            enmScKind = MemberEnums.ScallopKind.AngScp;
                                            dblGetSc_R = objBuildScallopSR.GalDia;
                                            dblSc_Ang = objBuildScallopSR.GalR;
                                            enmScSizeSR = objBuildScallopSR.GalScSize;
                                            break;
                                        case zLNPara.Enums.Build.ScallopGel.SnipCut:
                                            enmScKind = MemberEnums.ScallopKind.SnipCut;
                                            dblGetSc_R = objBuildScallopSR.GalDia;
                                            enmScSizeSR = objBuildScallopSR.GalScSize;
                                            break;
                                    }
                                }

                                // ロール品
                                if ((venmExInfo & Enums.Calc_PlateExInfo.Roll) == Enums.Calc_PlateExInfo.Roll)
                                {
                                    enmScKind = MemberEnums.ScallopKind.CornerR;
                                    enmScSizeSR = zLNPara.Enums.Build.ScallopMaterial.ON;
                                }
                                // 溶接ギャップ
                                else if ((venmExInfo & Enums.Calc_PlateExInfo.WeldGap) == Enums.Calc_PlateExInfo.WeldGap
                                    && enmScKind != MemberEnums.ScallopKind.Scallop && enmScKind != MemberEnums.ScallopKind.SnipCut && enmScKind != MemberEnums.ScallopKind.AngScp)
                                {
                                    enmScKind = MemberEnums.ScallopKind.CornerR;
                                    enmScSizeSR = zLNPara.Enums.Build.ScallopMaterial.ON;
                                }

                                if (enmScSizeSR == zLNPara.Enums.Build.ScallopMaterial.OFF) break;

                                double dblRollR = mmtdGet_Scallop_MatRollR(this, objFig2[0], objFig2[1]);
                                if ((venmExInfo & Enums.Calc_PlateExInfo.Roll) == Enums.Calc_PlateExInfo.Roll)
                                {
                                    dblGetSc_R = dblRollR;
                                    break;
                                }
                                if ((venmExInfo & Enums.Calc_PlateExInfo.WeldGap) == Enums.Calc_PlateExInfo.WeldGap)
                                {
                                    bool blnScKind = enmScKind == MemberEnums.ScallopKind.Scallop ||
                                        enmScKind == MemberEnums.ScallopKind.SnipCut ||
                                        enmScKind == MemberEnums.ScallopKind.AngScp;
                                    if (blnScKind && dblRollR <= 0) break;
                                    dblGetSc_R = dblRollR;
                                    if (!blnScKind) break;
                                }
                                else
                                {
                                    if (dblRollR <= 0) break;
                                    dblGetSc_R = dblRollR;
                                }

                                // メッキ板スカラップ
                                if (vblnPaint_Plating)
                                {
                                    dblGetSc_R += objBuildScallopSR.GalScCRPlus;
                                }
                                else
                                {
                                    dblGetSc_R += objBuildScallopSR.ScCRPlus;
                                }
                                break;
                            }

                        // 下見板補剛
                        case Enums.PlateScallopSite.SecWeatherboard_Stiffener:
                            // SecWeatherboard_Stiffener corners get CornerR with radius 0, so on
                            // their own they are skipped at the radius check. Only an individual
                            // ExtraInfo radius makes them cut.
                            enmScKind = MemberEnums.ScallopKind.CornerR;
                            dblGetSc_R = 0;
                            break;

                        // SRC貫通梁補剛のWEBプレート
                        case Enums.PlateScallopSite.SRCThroughBeam_Web:
                            {
                                // SRCThroughBeam_Web corners get a plain scallop of SRCWScBmWEB
                                // while the size flag stays off. Turning the flag on through Roll
                                // switches to CornerR and clears the radius to 0.
                                enmScKind = MemberEnums.ScallopKind.Scallop;
                                dblGetSc_R = zLNPara.BuildCore.SRCWScBmWEB;
                                zLNPara.Enums.Build.ScallopMaterial enmScSizeSRCWEB = zLNPara.Enums.Build.ScallopMaterial.OFF;

                                // ロール品
                                if ((venmExInfo & Enums.Calc_PlateExInfo.Roll) == Enums.Calc_PlateExInfo.Roll)
                                {
                                    enmScKind = MemberEnums.ScallopKind.CornerR;
                                    enmScSizeSRCWEB = zLNPara.Enums.Build.ScallopMaterial.ON;
                                }
                                // 溶接ギャップ
                                else if ((venmExInfo & Enums.Calc_PlateExInfo.WeldGap) == Enums.Calc_PlateExInfo.WeldGap
                                    && enmScKind != MemberEnums.ScallopKind.Scallop && enmScKind != MemberEnums.ScallopKind.SnipCut && enmScKind != MemberEnums.ScallopKind.AngScp)
                                {
                                    enmScKind = MemberEnums.ScallopKind.CornerR;
                                    enmScSizeSRCWEB = zLNPara.Enums.Build.ScallopMaterial.ON;
                                }

                                if (enmScSizeSRCWEB == zLNPara.Enums.Build.ScallopMaterial.OFF) break;
                                dblGetSc_R = 0;
                                break;
                            }

                        // 溶接付けWeb準拠
                        // CorePanel-WEB/FLG
                        // FlgThick.
                        // 材料面
                        // 補剛リブ
                        case Enums.PlateScallopSite.WeldWeb_CoreDiaPanelFLG:
                        case Enums.PlateScallopSite.WeldWeb_CoreDiaPanelWEB:
                        case Enums.PlateScallopSite.WeldWeb_FlgThick:
                        case Enums.PlateScallopSite.WeldWeb_MaterialFace:
                        case Enums.PlateScallopSite.WeldWeb_VerticalRib:
                            {
                                // 部材マスタのスカラップ設定あり
                                bool blnMstSetting = false;
                                // 材料反映
                                if (venmDataType == Enums.DataType.Material)
                                {
                                    // Weld-attached web corners first look for a weld-scallop
                                    // setting in the steel master, and only for material data. The
                                    // side kinds are ordered so entry 0 is the web's upper or
                                    // lower outline and entry 1 is the other figure. If neither
                                    // figure is a web outline, the lookup is given up.
                                    Enums.Figure2DSideKind2[] enmSideKind = new Enums.Figure2DSideKind2[2];
                                    enmSideKind[0] = objFig2[0].SideKind;
                                    enmSideKind[1] = objFig2[1].SideKind;
                                    bool blnSide = true;
                                    if (enmSideKind[0] != Enums.Figure2DSideKind2.Web_OutlineUp && enmSideKind[0] != Enums.Figure2DSideKind2.Web_OutlineDn)
                                    {
                                        if (enmSideKind[1] == Enums.Figure2DSideKind2.Web_OutlineUp || enmSideKind[1] == Enums.Figure2DSideKind2.Web_OutlineDn)
                                        {
                                            CommonUtil.Swap<Enums.Figure2DSideKind2>(ref enmSideKind[0], ref enmSideKind[1]);
                                        }
                                        else
                                        {
                                            // 取得できない
                                            blnSide = false;
                                        }
                                    }

                                    // 端部選択
                                    Enums.MaterialEdge enmEdge = Enums.MaterialEdge.Start;
                                    // The material end follows the other figure: a left end-shape
                                    // or left gusset cut means the start and the LF connection,
                                    // and a right one means the end and the RG connection. Any
                                    // other edge gives up the lookup.
                                    if (blnSide)
                                    {
                                        if (enmSideKind[1] == Enums.Figure2DSideKind2.WebCut_EdgeShapeLF || enmSideKind[1] == Enums.Figure2DSideKind2.WebCut_GussetLF)
                                        {
                                            enmEdge = Enums.MaterialEdge.Start;
                                        }
                                        else if (enmSideKind[1] == Enums.Figure2DSideKind2.WebCut_EdgeShapeRG || enmSideKind[1] == Enums.Figure2DSideKind2.WebCut_GussetRG)
                                        {
                                            enmEdge = Enums.MaterialEdge.End;
                                        }
                                        else
                                        {
                                            // 取得できない
                                            blnSide = false;
                                        }
                                    }

                                    Types.Material objMat;
                                    // Get_Material by vintDataID must also succeed. The flange
                                    // face follows the outline: Web_OutlineUp reads the FU
                                    // scallop, and any other outline reads the FD scallop.
                                    if (blnSide && Get_Material(Enums.IDKind.ID, vintDataID, out objMat))
                                    {
                                        // 面選択
                                        Enums.MaterialFLGSite enmSite;
                                        if (enmSideKind[0] == Enums.Figure2DSideKind2.Web_OutlineUp)
                                        {
                                            enmSite = Enums.MaterialFLGSite.Up;
                                        }
                                        else
                                        {
                                            enmSite = Enums.MaterialFLGSite.Dn;
                                        }

                                        Types.MaterialConnect objMatCn;
                                        // LF and RG are the material's connections at its start
                                        // and its end; their Joint decides which master record
                                        // holds the setting.
                                        if (enmEdge == Enums.MaterialEdge.Start)
                                        {
                                            objMatCn = objMat.LF;
                                        }
                                        else
                                        {
                                            objMatCn = objMat.RG;
                                        }

                                        SteelMaster.Models.ComWeldScallop objComWeldScallop = null;
                                        if (objMatCn.Joint.Type == Enums.DataType.AnchorBase)
                                        {
                                            Types.AnchorBase objAn;
                                            SteelMaster.Models.Base objMSTBase;
                                            // Both the anchor-base record and its base master must
                                            // be found; otherwise no setting is taken.
                                            if (Get_AnchorBase(Enums.IDKind.ID, objMatCn.Joint.ID, out objAn)
                                                && vobj_zLNBzMst.GetData_Base(objAn.MstID, out objMSTBase))
                                            {
                                                if (enmSite == Enums.MaterialFLGSite.Up)
                                                {
                                                    objComWeldScallop = objMSTBase.Scallop_FU;
                                                }
                                                else
                                                {
                                                    objComWeldScallop = objMSTBase.Scallop_FD;
                                                }
                                            }
                                        }
                                        else if (objMatCn.Joint.Type == Enums.DataType.JointI)
                                        {
                                            Types.JointI objJI;
                                            SteelMaster.Models.Joint objMSTJoint;
                                            if (Get_JointI(Enums.IDKind.ID, objMatCn.Joint.ID, out objJI)
                                                && objJI.MstKind == SteelMaster.Enums.MstKind.Joint
                                                && vobj_zLNBzMst.GetData_Joint(objJI.MstID, out objMSTJoint))
                                            {
                                                if (objMSTJoint.Kind == SteelMaster.Enums.Joint.Kind.Spl)
                                                {
                                                    if (enmSite == Enums.MaterialFLGSite.Up)
                                                    {
                                                        objComWeldScallop = objMSTJoint.Info_Spl.Weld.Scallop_FU;
                                                    }
                                                    else
                                                    {
                                                        objComWeldScallop = objMSTJoint.Info_Spl.Weld.Scallop_FD;
                                                    }
                                                }
                                                else if (objMSTJoint.Kind == SteelMaster.Enums.Joint.Kind.JoinPlate)
                                                {
                                                    if (enmSite == Enums.MaterialFLGSite.Up)
                                                    {
                                                        objComWeldScallop = objMSTJoint.Info_JoinPL.W.Scallop_FU;
                                                    }
                                                    else
                                                    {
                                                        objComWeldScallop = objMSTJoint.Info_JoinPL.W.Scallop_FD;
                                                    }
                                                }
                                                else if (objMSTJoint.Kind == SteelMaster.Enums.Joint.Kind.Weld)
                                                {
                                                    if (enmSite == Enums.MaterialFLGSite.Up)
                                                    {
                                                        objComWeldScallop = objMSTJoint.Info_Weld.W.Scallop_FU;
                                                    }
                                                    else
                                                    {
                                                        objComWeldScallop = objMSTJoint.Info_Weld.W.Scallop_FD;
                                                    }
                                                }
                                            }
                                        }
                                        else if (objMatCn.Joint.Type == Enums.DataType.JointT)
                                        {
                                            Types.JointT objJT;
                                            SteelMaster.Models.Joint objMSTJoint;
                                            if (Get_JointT(Enums.IDKind.ID, objMatCn.Joint.ID, out objJT)
                                                && objJT.MstKind == SteelMaster.Enums.MstKind.Joint
                                                && vobj_zLNBzMst.GetData_Joint(objJT.MasterId, out objMSTJoint))
                                            {
                                                if (objMSTJoint.Kind == SteelMaster.Enums.Joint.Kind.Gst)
                                                {
                                                    if (enmSite == Enums.MaterialFLGSite.Up)
                                                    {
                                                        objComWeldScallop = objMSTJoint.Info_Gst.W.Scallop_FU;
                                                    }
                                                    else
                                                    {
                                                        objComWeldScallop = objMSTJoint.Info_Gst.W.Scallop_FD;
                                                    }
                                                }
                                                else if (objMSTJoint.Kind == SteelMaster.Enums.Joint.Kind.Gs2)
                                                {
                                                    if (enmSite == Enums.MaterialFLGSite.Up)
                                                    {
                                                        objComWeldScallop = objMSTJoint.Info_Gs2.Gst.Scallop_FU;
                                                    }
                                                    else
                                                    {
                                                        objComWeldScallop = objMSTJoint.Info_Gs2.Gst.Scallop_FD;
                                                    }
                                                }
                                                else if (objMSTJoint.Kind == SteelMaster.Enums.Joint.Kind.Weld)
                                                {
                                                    if (enmSite == Enums.MaterialFLGSite.Up)
                                                    {
                                                        objComWeldScallop = objMSTJoint.Info_Weld.W.Scallop_FU;
                                                    }
                                                    else
                                                    {
                                                        objComWeldScallop = objMSTJoint.Info_Weld.W.Scallop_FD;
                                                    }
                                                }
                                                else if (objMSTJoint.Kind == SteelMaster.Enums.Joint.Kind.Base)
                                                {
                                                    if (enmSite == Enums.MaterialFLGSite.Up)
                                                    {
                                                        objComWeldScallop = objMSTJoint.Info_Base.Scallop_FU;
                                                    }
                                                    else
                                                    {
                                                        objComWeldScallop = objMSTJoint.Info_Base.Scallop_FD;
                                                    }
                                                }
                                            }
                                        }

                                        // 設定あり(パラメータ準拠以外)
                                        if (objComWeldScallop != null && objComWeldScallop.Kind != SteelMaster.Enums.Joint.WeldScallop.Parameter)
                                        {
                                            // A setting of kind Parameter counts as none and
                                            // defers to the build parameters. Otherwise the kind
                                            // maps onto the weld kinds, or onto None, which skips
                                            // the setting.
                                            switch (objComWeldScallop.Kind)
                                            {
                                                case SteelMaster.Enums.Joint.WeldScallop.ArcArc:
                                                    enmScKind = MemberEnums.ScallopKind.Weld_ArcArc;
                                                    break;
                                                case SteelMaster.Enums.Joint.WeldScallop.LineArc:
                                                    enmScKind = MemberEnums.ScallopKind.Weld_LineArc;
                                                    break;
                                                case SteelMaster.Enums.Joint.WeldScallop.None:
                                                    enmScKind = MemberEnums.ScallopKind.None;
                                                    break;
                                                case SteelMaster.Enums.Joint.WeldScallop.ArcArc2:
                                                    enmScKind = MemberEnums.ScallopKind.Weld_ArcArc2;
                                                    break;
                                                case SteelMaster.Enums.Joint.WeldScallop.NonScallop:
                                                    enmScKind = MemberEnums.ScallopKind.Weld_NonScalop;
                                                    break;
                                            }
                                            // Radius1, Radius2 and Angle feed the weld builders,
                                            // while the non-scallop cut width and height still
                                            // come from WScNonCtW and WScNonCtH.
                                            dblGetSc_R = objComWeldScallop.Radius1;
                                            dblGetSc_R2 = objComWeldScallop.Radius2;
                                            dblWeldSc_Ang = objComWeldScallop.Angle;
                                            dblWeldCutW = zLNPara.BuildFrame.WScNonCtW;
                                            dblWeldCutH = zLNPara.BuildFrame.WScNonCtH;
                                            // A master setting ends the case. The parameter path,
                                            // the plated variants, the weld-gap change of a
                                            // non-scallop to None and the blnWELCut marking
                                            // further down are all skipped for it.
                                            blnMstSetting = true;
                                        }
                                    }
                                }

                                // 部材マスタの設定あり
                                if (blnMstSetting) break;

                                // Parameter-path defaults: the Dn web-scallop kind and radii with
                                // the general angle, recorded as NormalDn so the plated step can
                                // pick the matching plated values.
                                zLNPara.Enums.BuildFrame.ScallopWebKind enmWSc = zLNPara.BuildFrame.WScDn;
                                double dblWSc_R1 = zLNPara.BuildFrame.WScDnDia1;
                                double dblWSc_R2 = zLNPara.BuildFrame.WScDnDia2;
                                double dblWSc_Ang = zLNPara.BuildFrame.WScAngle;
                                MemberEnums.WeldScallop_ParaKind enmSrcType = MemberEnums.WeldScallop_ParaKind.NormalDn;
                                // WeldWeb_FlgThick corners use the WISc set instead. Its enum is
                                // mapped onto ScallopWebKind, and the source is marked Etc, so no
                                // plated variant applies to them.
                                if (objScallop.Site == Enums.PlateScallopSite.WeldWeb_FlgThick)
                                {
                                    switch (zLNPara.BuildFrame.WIScDn)
                                    {
                                        case zLNPara.Enums.BuildFrame.WISc.ArcArc:
                                            enmWSc = zLNPara.Enums.BuildFrame.ScallopWebKind.ArcArc;
                                            break;
                                        case zLNPara.Enums.BuildFrame.WISc.LineArc:
                                            enmWSc = zLNPara.Enums.BuildFrame.ScallopWebKind.LineArc;
                                            break;
                                        case zLNPara.Enums.BuildFrame.WISc.None:
                                            enmWSc = zLNPara.Enums.BuildFrame.ScallopWebKind.None;
                                            break;
                                        case zLNPara.Enums.BuildFrame.WISc.ArcArc2:
                                            enmWSc = zLNPara.Enums.BuildFrame.ScallopWebKind.ArcArc2;
                                            break;
                                        case zLNPara.Enums.BuildFrame.WISc.NonScallop:
                                            enmWSc = zLNPara.Enums.BuildFrame.ScallopWebKind.NonScallop;
                                            break;
                                    }
                                    dblWSc_R1 = zLNPara.BuildFrame.WIScDnDia1;
                                    dblWSc_R2 = zLNPara.BuildFrame.WIScDnDia2;
                                    dblWSc_Ang = zLNPara.BuildFrame.WIScAngle;
                                    enmSrcType = MemberEnums.WeldScallop_ParaKind.Etc;
                                }
                                else if (vobjBzMaterial[0] != null)
                                {
                                    // Otherwise the Up set replaces Dn when the first material's
                                    // WH is above WScWEB and FH is above WScFLG. Both tests are
                                    // strict, and 0 counts as no limit. Example: WScWEB 600,
                                    // WScFLG 0 and WH 700 give Up, while WH of exactly 600 stays
                                    // Dn.
                                    if (zLNPara.BuildFrame.WScWEB == 0 || vobjBzMaterial[0].WH > zLNPara.BuildFrame.WScWEB)
                                    {
                                        if (zLNPara.BuildFrame.WScFLG == 0 || vobjBzMaterial[0].FH > zLNPara.BuildFrame.WScFLG)
                                        {
                                            enmWSc = zLNPara.BuildFrame.WScUp;
                                            dblWSc_R1 = zLNPara.BuildFrame.WScUpDia1;
                                            dblWSc_R2 = zLNPara.BuildFrame.WScUpDia2;
                                            enmSrcType = MemberEnums.WeldScallop_ParaKind.NormalUp;
                                        }
                                    }
                                }

                                // 個別場合設定
                                if (vobjMatFLG_WeldInfo != null)
                                {
                                    // With flange weld info, the weld method for this corner comes
                                    // from the web outline side (upper or lower) and the end cut
                                    // (left or right). A method placed Inside switches to the WGSc
                                    // set, Dn or Up by the same strict size test, and marks the
                                    // source Etc so the plated step is skipped. This can override
                                    // the WISc choice as well.
                                    SteelFrame.WeldCommon.WeldModel.WeldMethod objWMethod = null;
                                    Enums.Figure2DSideKind2[] enmSideKind = new Enums.Figure2DSideKind2[2];
                                    enmSideKind[0] = objFig2[0].SideKind;
                                    enmSideKind[1] = objFig2[1].SideKind;
                                    // Entry 0 is made the web outline by a swap. A corner with no
                                    // web outline finds no method and keeps the set chosen above.
                                    if (enmSideKind[0] != Enums.Figure2DSideKind2.Web_OutlineUp && enmSideKind[0] != Enums.Figure2DSideKind2.Web_OutlineDn)
                                    {
                                        CommonUtil.Swap<Enums.Figure2DSideKind2>(ref enmSideKind[0], ref enmSideKind[1]);
                                    }

                                    if (enmSideKind[0] == Enums.Figure2DSideKind2.Web_OutlineUp)
                                    {
                                        if (enmSideKind[1] == Enums.Figure2DSideKind2.WebCut_EdgeShapeLF)
                                        {
                                            objWMethod = vobjMatFLG_WeldInfo.LfU_WeldMethod;
                                        }
                                        else if (enmSideKind[1] == Enums.Figure2DSideKind2.WebCut_EdgeShapeRG)
                                        {
                                            objWMethod = vobjMatFLG_WeldInfo.RgU_WeldMethod;
                                        }
                                    }
                                    else if (enmSideKind[0] == Enums.Figure2DSideKind2.Web_OutlineDn)
                                    {
                                        if (enmSideKind[1] == Enums.Figure2DSideKind2.WebCut_EdgeShapeLF)
                                        {
                                            objWMethod = vobjMatFLG_WeldInfo.LfD_WeldMethod;
                                        }
                                        else if (enmSideKind[1] == Enums.Figure2DSideKind2.WebCut_EdgeShapeRG)
                                        {
                                            objWMethod = vobjMatFLG_WeldInfo.RgD_WeldMethod;
                                        }
                                    }

                                    if (objWMethod != null && objWMethod.Place == SteelFrame.WeldCommon.WeldEnums.Place.Inside)
                                    {
                                        enmWSc = zLNPara.BuildFrame.WGScDn;
                                        dblWSc_R1 = zLNPara.BuildFrame.WGScDnDia1;
                                        dblWSc_R2 = zLNPara.BuildFrame.WGScDnDia2;
                                        dblWSc_Ang = zLNPara.BuildFrame.WGScAngle;
                                        enmSrcType = MemberEnums.WeldScallop_ParaKind.Etc;
                                        if (vobjBzMaterial[0] != null)
                                        {
                                            if (zLNPara.BuildFrame.WGScWEB == 0 || vobjBzMaterial[0].WH > zLNPara.BuildFrame.WGScWEB)
                                            {
                                                if (zLNPara.BuildFrame.WGScFLG == 0 || vobjBzMaterial[0].FH > zLNPara.BuildFrame.WGScFLG)
                                                {
                                                    enmWSc = zLNPara.BuildFrame.WGScUp;
                                                    dblWSc_R1 = zLNPara.BuildFrame.WGScUpDia1;
                                                    dblWSc_R2 = zLNPara.BuildFrame.WGScUpDia2;
                                                    enmSrcType = MemberEnums.WeldScallop_ParaKind.Etc;
                                                }
                                            }
                                        }
                                    }
                                }

                                // The chosen ScallopWebKind maps onto the weld scallop kinds; None
                                // stays None and the setting is then skipped.
                                switch (enmWSc)
                                {
                                    case zLNPara.Enums.BuildFrame.ScallopWebKind.ArcArc:
                                        enmScKind = MemberEnums.ScallopKind.Weld_ArcArc;
                                        break;
                                    case zLNPara.Enums.BuildFrame.ScallopWebKind.LineArc:
                                        enmScKind = MemberEnums.ScallopKind.Weld_LineArc;
                                        break;
                                    case zLNPara.Enums.BuildFrame.ScallopWebKind.None:
                                        enmScKind = MemberEnums.ScallopKind.None;
                                        break;
                                    case zLNPara.Enums.BuildFrame.ScallopWebKind.ArcArc2:
                                        enmScKind = MemberEnums.ScallopKind.Weld_ArcArc2;
                                        break;
                                    case zLNPara.Enums.BuildFrame.ScallopWebKind.NonScallop:
                                        enmScKind = MemberEnums.ScallopKind.Weld_NonScalop;
                                        break;
                                }

                                dblGetSc_R = dblWSc_R1;
                                dblGetSc_R2 = dblWSc_R2;
                                dblWeldSc_Ang = dblWSc_Ang;
                                // The non-scallop cut width and height start from the frame
                                // parameters, and an ExtraInfo cut setting can replace them later.
                                dblWeldCutW = zLNPara.BuildFrame.WScNonCtW;
                                dblWeldCutH = zLNPara.BuildFrame.WScNonCtH;

                                // メッキ板スカラップ
                                if (vblnPaint_Plating && enmSrcType != MemberEnums.WeldScallop_ParaKind.Etc)
                                {
                                    // 溶接継手の場合は対象外
                                    bool blnWeldJoint = false;
                                    if (venmDataType == Enums.DataType.Material)
                                    {
                                        Types.Material objMatGal;
                                        Get_Material(Enums.IDKind.ID, vintDataID, out objMatGal);
                                        Types.JointI objJIGal;
                                        if (objFig2[0].SideKind == Enums.Figure2DSideKind2.WebCut_EdgeShapeLF || objFig2[0].SideKind == Enums.Figure2DSideKind2.WebCut_GussetLF
                                            || objFig2[1].SideKind == Enums.Figure2DSideKind2.WebCut_EdgeShapeLF || objFig2[1].SideKind == Enums.Figure2DSideKind2.WebCut_GussetLF)
                                        {
                                            if (objMatGal.LF.Joint.Type == Enums.DataType.JointI)
                                            {
                                                Get_JointI(Enums.IDKind.ID, objMatGal.LF.Joint.ID, out objJIGal);
                                                if (objJIGal.Kind == Enums.JointIKind.Weld || objJIGal.Kind == Enums.JointIKind.WeldAuto) blnWeldJoint = true;
                                            }
                                        }
                                        else if (objMatGal.RG.Joint.Type == Enums.DataType.JointI)
                                        {
                                            Get_JointI(Enums.IDKind.ID, objMatGal.RG.Joint.ID, out objJIGal);
                                            if (objJIGal.Kind == Enums.JointIKind.Weld || objJIGal.Kind == Enums.JointIKind.WeldAuto) blnWeldJoint = true;
                                        }
                                    }

                                    if (!blnWeldJoint)
                                    {
                                        // NormalDn reads WScDnGal, and NormalUp reads WScUpGal.
                                        // Hole also asks for a plating hole with the matching
                                        // DiaGal size, SpcGal offset and ShapGal shape. In every
                                        // branch both radii are replaced by the plated ones and
                                        // the angle returns to WScAngle.
                                        if (enmSrcType == MemberEnums.WeldScallop_ParaKind.NormalDn)
                                        {
                                            switch (zLNPara.BuildFrame.WScDnGal)
                                            {
                                                case zLNPara.Enums.BuildFrame.GalleryWebKind.ArcArc:
                                                    enmScKind = MemberEnums.ScallopKind.Weld_ArcArc;
                                                    break;
                                                case zLNPara.Enums.BuildFrame.GalleryWebKind.LineArc:
                                                    enmScKind = MemberEnums.ScallopKind.Weld_LineArc;
                                                    break;
                                                case zLNPara.Enums.BuildFrame.GalleryWebKind.ArcArc2:
                                                    enmScKind = MemberEnums.ScallopKind.Weld_ArcArc2;
                                                    break;
                                                case zLNPara.Enums.BuildFrame.GalleryWebKind.Hole:
                                                    blnGalSc = true;
                                                    dblGalSc_R = zLNPara.BuildFrame.WScDnDiaGal;
                                                    dblGalSc_Pos = zLNPara.BuildFrame.WScDnSpcGal;
                                                    enmScKind = mmtdConv_ScallopKind(zLNPara.BuildFrame.WScDnShapGal);
                                                    break;
                                            }
                                            dblGetSc_R = zLNPara.BuildFrame.WScDnDia1Gal;
                                            dblGetSc_R2 = zLNPara.BuildFrame.WScDnDia2Gal;
                                            dblWeldSc_Ang = zLNPara.BuildFrame.WScAngle;
                                        }
                                        else if (enmSrcType == MemberEnums.WeldScallop_ParaKind.NormalUp)
                                        {
                                            switch (zLNPara.BuildFrame.WScUpGal)
                                            {
                                                case zLNPara.Enums.BuildFrame.GalleryWebKind.ArcArc:
                                                    enmScKind = MemberEnums.ScallopKind.Weld_ArcArc;
                                                    break;
                                                case zLNPara.Enums.BuildFrame.GalleryWebKind.LineArc:
                                                    enmScKind = MemberEnums.ScallopKind.Weld_LineArc;
                                                    break;
                                                case zLNPara.Enums.BuildFrame.GalleryWebKind.ArcArc2:
                                                    enmScKind = MemberEnums.ScallopKind.Weld_ArcArc2;
                                                    break;
                                                case zLNPara.Enums.BuildFrame.GalleryWebKind.Hole:
                                                    blnGalSc = true;
                                                    dblGalSc_R = zLNPara.BuildFrame.WScUpDiaGal;
                                                    dblGalSc_Pos = zLNPara.BuildFrame.WScUpSpcGal;
                                                    enmScKind = mmtdConv_ScallopKind(zLNPara.BuildFrame.WScUpShapGal);
                                                    break;
                                            }
                                            dblGetSc_R = zLNPara.BuildFrame.WScUpDia1Gal;
                                            dblGetSc_R2 = zLNPara.BuildFrame.WScUpDia2Gal;
                                            dblWeldSc_Ang = zLNPara.BuildFrame.WScAngle;
                                        }
                                    }
                                }

                                // 溶接ギャップ
                                if ((venmExInfo & Enums.Calc_PlateExInfo.WeldGap) == Enums.Calc_PlateExInfo.WeldGap && enmScKind == MemberEnums.ScallopKind.Weld_NonScalop)
                                {
                                    // Under WeldGap a non-scallop corner is dropped by turning it
                                    // into None.
                                    enmScKind = MemberEnums.ScallopKind.None;
                                }

                                if (objScallop.Site == Enums.PlateScallopSite.WeldWeb_CoreDiaPanelWEB ||
                                    objScallop.Site == Enums.PlateScallopSite.WeldWeb_FlgThick)
                                {
                                    // blnWELCut goes to every weld builder and also keeps the
                                    // plating-hole block from running. Only
                                    // WeldWeb_CoreDiaPanelWEB and WeldWeb_FlgThick corners on the
                                    // parameter path set it.
                                    blnWELCut = true;
                                }
                                break;
                            }

                        // 溶接BP_WEB準拠(サブFLG)
                        case Enums.PlateScallopSite.MatWeldPL_WebSubFLG:
                            {
                                // MatWeldPL_WebSubFLG corners always use BpSc. As with the column
                                // gusset, the size flag starts OFF and the plated branch leaves it
                                // OFF. Only Roll, or WeldGap with a kind other than Scallop,
                                // SnipCut or AngScp, turns it on, and then the radius is cleared
                                // to 0.
                                zLNPara.BuildMethods.BuildScallop objBuildScallopBP = zLNPara.BuildFrame.BpSc;
                                switch (objBuildScallopBP.Normal)
                                {
                                    case zLNPara.Enums.Build.ScallopNormal.Scallop:
                                        enmScKind = MemberEnums.ScallopKind.Scallop;
                                        break;
                                    case zLNPara.Enums.Build.ScallopNormal.SnipCut:
                                        enmScKind = MemberEnums.ScallopKind.SnipCut;
                                        break;
                                    case zLNPara.Enums.Build.ScallopNormal.SnipLine:
                                        enmScKind = MemberEnums.ScallopKind.SnipLine;
                                        break;
                                    case zLNPara.Enums.Build.ScallopNormal.CornerR:
                                        enmScKind = MemberEnums.ScallopKind.CornerR;
                                        break;
                                    case zLNPara.Enums.Build.ScallopNormal.AngScp:
                                        enmScKind = MemberEnums.ScallopKind.AngScp;
                                        break;
                                }

                                dblGetSc_R = objBuildScallopBP.NormalDia;
                                dblSc_Ang = objBuildScallopBP.NormalR;

                                // スカラップ形状
                                zLNPara.Enums.Build.ScallopMaterial enmScSizeBP = zLNPara.Enums.Build.ScallopMaterial.OFF;

                                // メッキ板スカラップ
                                if (vblnPaint_Plating)
                                {
                                    enmScSizeBP = zLNPara.Enums.Build.ScallopMaterial.OFF;
                                    switch (objBuildScallopBP.Gal)
                                    {
                                        case zLNPara.Enums.Build.ScallopGel.Scallop:
                                            enmScKind = MemberEnums.ScallopKind.Scallop;
                                            dblGetSc_R = objBuildScallopBP.GalDia;
                                            break;
                                        case zLNPara.Enums.Build.ScallopGel.Hole:
                                            blnGalSc = true;
                                            dblGalSc_R = objBuildScallopBP.GalDia;
                                            dblGalSc_Pos = objBuildScallopBP.GalPos;
                                            enmScKind = mmtdConv_ScallopKind(objBuildScallopBP.GalShape);
                                            dblGetSc_R = objBuildScallopBP.GalShapeDia;
                                            break;
                                        case zLNPara.Enums.Build.ScallopGel.AngScp:
                                            enmScKind = MemberEnums.ScallopKind.AngScp;
                                            dblGetSc_R = objBuildScallopBP.GalDia;
                                            dblSc_Ang = objBuildScallopBP.GalR;
                                            break;
                                        case zLNPara.Enums.Build.ScallopGel.SnipCut:
                                            enmScKind = MemberEnums.ScallopKind.SnipCut;
                                            dblGetSc_R = objBuildScallopBP.GalDia;
                                            break;
                                    }
                                }

                                // ロール品
                                if ((venmExInfo & Enums.Calc_PlateExInfo.Roll) == Enums.Calc_PlateExInfo.Roll)
                                {
                                    enmScKind = MemberEnums.ScallopKind.CornerR;
                                    enmScSizeBP = zLNPara.Enums.Build.ScallopMaterial.ON;
                                }
                                // 溶接ギャップ
                                else if ((venmExInfo & Enums.Calc_PlateExInfo.WeldGap) == Enums.Calc_PlateExInfo.WeldGap
                                    && enmScKind != MemberEnums.ScallopKind.Scallop && enmScKind != MemberEnums.ScallopKind.SnipCut && enmScKind != MemberEnums.ScallopKind.AngScp)
                                {
                                    enmScKind = MemberEnums.ScallopKind.CornerR;
                                    enmScSizeBP = zLNPara.Enums.Build.ScallopMaterial.ON;
                                }

                                if (enmScSizeBP == zLNPara.Enums.Build.ScallopMaterial.OFF) break;
                                dblGetSc_R = 0;
                                break;
                            }

                        // CFTエアホール
                        case Enums.PlateScallopSite.CFTAirHole_IDia:
                            // CFTAirHole_IDia corners get a plain scallop of IDHoleEdge.
                            enmScKind = MemberEnums.ScallopKind.Scallop;
                            dblGetSc_R = zLNPara.BuildCore.IDHoleEdge;
                            break;

                        // 曲げ外周ライン_外周
                        case Enums.PlateScallopSite.OutlineR_GUpCornerR:
                            // Outline-radius corners take GUpCornerR, GDnCornerR and GTopCornerR
                            // from the frame parameters, and ODEdgeR or SRCODEdgeR from the core
                            // parameters. OutlineR_MaterialFlgHance starts at 0, so it is cut only
                            // with an ExtraInfo radius, which this site reads even in roll calls.
                            enmScKind = MemberEnums.ScallopKind.OutlineR;
                            dblGetSc_R = zLNPara.BuildFrame.GUpCornerR;
                            break;
                        case Enums.PlateScallopSite.OutlineR_GDnCornerR:
                            enmScKind = MemberEnums.ScallopKind.OutlineR;
                            dblGetSc_R = zLNPara.BuildFrame.GDnCornerR;
                            break;
                        case Enums.PlateScallopSite.OutlineR_GTopCornerR:
                            enmScKind = MemberEnums.ScallopKind.OutlineR;
                            dblGetSc_R = zLNPara.BuildFrame.GTopCornerR;
                            break;
                        case Enums.PlateScallopSite.OutlineR_CoreDia:
                            enmScKind = MemberEnums.ScallopKind.OutlineR;
                            dblGetSc_R = zLNPara.BuildCore.ODEdgeR;
                            break;
                        case Enums.PlateScallopSite.OutlineR_CoreDiaSRC:
                            enmScKind = MemberEnums.ScallopKind.OutlineR;
                            dblGetSc_R = zLNPara.BuildCore.SRCODEdgeR;
                            break;
                        case Enums.PlateScallopSite.OutlineR_MaterialFlgHance:
                            enmScKind = MemberEnums.ScallopKind.OutlineR;
                            dblGetSc_R = 0;
                            break;

                        // 筋交プレートハンス
                        case Enums.PlateScallopSite.CurveR_BraceHanceWEB:
                            // CurveR_BraceHanceWEB also starts at 0 and relies on an ExtraInfo
                            // radius. Like OutlineR_MaterialFlgHance, it reads ExtraInfo even in
                            // roll calls.
                            enmScKind = MemberEnums.ScallopKind.CurveR;
                            dblGetSc_R = 0;
                            break;

                        // ロール品スカラップ
                        case Enums.PlateScallopSite.Roll_OutlineR:
                            {
                                // Roll_OutlineR corners are sized from
                                // mmtdGet_Scallop_MatRollOutlineR. A value that is not positive
                                // leaves the kind None, and the setting is skipped.
                                double dblRollOutR = mmtdGet_Scallop_MatRollOutlineR(this, objFig2[0], objFig2[1]);
                                if (dblRollOutR > 0)
                                {
                                    enmScKind = MemberEnums.ScallopKind.Roll_OutlineR;
                                    dblGetSc_R = dblRollOutR;
                                }
                                break;
                            }

                        // 板厚フィレット回避
                        case Enums.PlateScallopSite.Avoid_PlateThick:
                            // Avoid_PlateThick uses the fixed value 35 and is built later with the
                            // normal scallop builder.
                            enmScKind = MemberEnums.ScallopKind.Avoid_PlateThick;
                            dblGetSc_R = 35;
                            break;
                    }
                    #endregion

                    #region Block - メッキ板スカラップ穴
                    // A plating hole is made only when a Hole variant was chosen, its diameter is
                    // positive and the corner is not marked blnWELCut. Each corner figure must be
                    // a line and is offset by dblGalSc_Pos; a non-line stops the loop and leaves a
                    // null entry, so no hole is made. The hole is added even if the corner itself
                    // is later skipped or fails to build.
                    if (blnGalSc && dblGalSc_R > 0 && !blnWELCut)
                    {
                        zDL_Line[] objOffLine = new zDL_Line[2];
                        for (int k = 0; k < objOffLine.Length; k++)
                        {
                            if (objFig2[k].Kind != Enums.Figure2DKind.Line) break;
                            zDL_Line objLine = (zDL_Line)objFig2[k].Figure;
                            zDLCAD.Offset.Line(dblGalSc_Pos, ref objLine.Ps, ref objLine.Pe, ref objOffLine[k]);
                        }
                        if (objOffLine[0] != null && objOffLine[1] != null)
                        {
                            // The figures are adjacent when entry 1 directly follows entry 0,
                            // wrapping after the last figure. Example: with 8 figures, indexes 7
                            // and 0 count as adjacent.
                            int intNext = intFig_Index[0] + 1;
                            if (intNext > objPart.Figure.Count - 1) intNext = 0;
                            // 隣接していない場合、Web外周の隣の図形でオフセットする
                            if (intNext != intFig_Index[1])
                            {
                                // When they are not adjacent, intWeb ends up as the index of the
                                // entry that is not a web outline. That entry's neighbour on the
                                // side facing the other entry replaces the web entry's offset
                                // line: the next figure when it is entry 0, the previous one when
                                // it is entry 1, and only if that neighbour is a line. If neither
                                // entry is a web outline, the original offsets stay.
                                bool blnWebSide = true;
                                int intWeb = 0;
                                if (objFig2[0].SideKind == Enums.Figure2DSideKind2.Web_OutlineUp || objFig2[0].SideKind == Enums.Figure2DSideKind2.Web_OutlineDn)
                                {
                                    intWeb = 1;
                                }
                                else if (objFig2[1].SideKind == Enums.Figure2DSideKind2.Web_OutlineUp || objFig2[1].SideKind == Enums.Figure2DSideKind2.Web_OutlineDn)
                                {
                                    intWeb = 0;
                                }
                                else
                                {
                                    blnWebSide = false;
                                }

                                if (blnWebSide)
                                {
                                    if (intWeb == 0)
                                    {
                                        int intAdj = intFig_Index[intWeb] + 1;
                                        if (intAdj > objPart.Figure.Count - 1) intAdj = 0;
                                        if (objPart.Figure[intAdj].Kind == Enums.Figure2DKind.Line)
                                        {
                                            zDL_Line objAdjLine = (zDL_Line)objPart.Figure[intAdj].Figure;
                                            zDLCAD.Offset.Line(dblGalSc_Pos, ref objAdjLine.Ps, ref objAdjLine.Pe, ref objOffLine[1]);
                                        }
                                    }
                                    else
                                    {
                                        int intAdj = intFig_Index[intWeb] - 1;
                                        if (intAdj < 0) intAdj = objPart.Figure.Count - 1;
                                        if (objPart.Figure[intAdj].Kind == Enums.Figure2DKind.Line)
                                        {
                                            zDL_Line objAdjLine = (zDL_Line)objPart.Figure[intAdj].Figure;
                                            zDLCAD.Offset.Line(dblGalSc_Pos, ref objAdjLine.Ps, ref objAdjLine.Pe, ref objOffLine[0]);
                                        }
                                    }
                                }
                            }

                            zDL_Point objCc = new zDL_Point();
                            // When the offset lines do not cross, no hole is added. Otherwise the
                            // crossing is the hole centre and dblGalSc_R is its diameter.
                            if (zDLCAD.Cross.LineToLine(ref objOffLine[0], ref objOffLine[1], ref objCc))
                            {
                                Types.PlateHole objHole = new Types.PlateHole();
                                objHole.Kind = Enums.PlateHoleKind.xScallop_PlatingHole;
                                objHole.Dia = dblGalSc_R;
                                objHole.Pos = objCc;
                                objPart.Hole.Add(objHole);
                            }
                        }
                    }
                    #endregion

                    #region Block - 個別スカラップ設定
                    // Individual settings apply in every non-roll call, and in roll calls only to
                    // CurveR_BraceHanceWEB and OutlineR_MaterialFlgHance. They override the kind
                    // and radius found above; a plating hole already added stays.
                    if ((venmExInfo & Enums.Calc_PlateExInfo.Roll) != Enums.Calc_PlateExInfo.Roll
                        || objScallop.Site == Enums.PlateScallopSite.CurveR_BraceHanceWEB
                        || objScallop.Site == Enums.PlateScallopSite.OutlineR_MaterialFlgHance)
                    {
                        if (objScallop.ExtraInfo != null)
                        {
                            // ExtraIndividual gives the kind from PlateScallopKind, the radius R
                            // and the angle AngR. An unmapped kind keeps the earlier kind.
                            if (objScallop.ExtraInfo is Types.PlateScallop_ExtraIndividual)
                            {
                                Types.PlateScallop_ExtraIndividual objWork;
                                objWork = (Types.PlateScallop_ExtraIndividual)objScallop.ExtraInfo;
                                switch (objWork.Kind)
                                {
                                    case Enums.PlateScallopKind.Scallop:
                                        enmScKind = MemberEnums.ScallopKind.Scallop;
                                        break;
                                    case Enums.PlateScallopKind.SnipCut:
                                        enmScKind = MemberEnums.ScallopKind.SnipCut;
                                        break;
                                    case Enums.PlateScallopKind.SnipLine:
                                        enmScKind = MemberEnums.ScallopKind.SnipLine;
                                        break;
                                    case Enums.PlateScallopKind.CornerR:
                                        enmScKind = MemberEnums.ScallopKind.CornerR;
                                        break;
                                    case Enums.PlateScallopKind.AngScp:
                                        enmScKind = MemberEnums.ScallopKind.AngScp;
                                        break;
                                }
                                dblGetSc_R = objWork.R;
                                dblSc_Ang = objWork.AngR;
                            }
                            else if (objScallop.ExtraInfo is Types.PlateScallop_ExtraIndividual2)
                            {
                                Types.PlateScallop_ExtraIndividual2 objWork;
                                objWork = (Types.PlateScallop_ExtraIndividual2)objScallop.ExtraInfo;
                                switch (objWork.Kind)
                                {
                                    case Enums.PlateScallopKind.Scallop:
                                        enmScKind = MemberEnums.ScallopKind.Scallop;
                                        break;
                                    case Enums.PlateScallopKind.SnipCut:
                                        enmScKind = MemberEnums.ScallopKind.SnipCut;
                                        break;
                                    case Enums.PlateScallopKind.SnipLine:
                                        enmScKind = MemberEnums.ScallopKind.SnipLine;
                                        break;
                                    case Enums.PlateScallopKind.CornerR:
                                        enmScKind = MemberEnums.ScallopKind.CornerR;
                                        break;
                                    case Enums.PlateScallopKind.AngScp:
                                        enmScKind = MemberEnums.ScallopKind.AngScp;
                                        break;
                                }
                                // ExtraIndividual2 takes its radius either as R_Value or as the
                                // roll radius plus R_Add. Example: roll radius 10 with R_Add 2
                                // gives 12. Any other R mode keeps the earlier radius, while AngR
                                // is always taken.
                                if (objWork.R == Enums.PlateScallopR.Value)
                                {
                                    dblGetSc_R = objWork.R_Value;
                                }
                                else if (objWork.R == Enums.PlateScallopR.MaterialR)
                                {
                                    dblGetSc_R = mmtdGet_Scallop_MatRollR(this, objFig2[0], objFig2[1]);
                                    dblGetSc_R += objWork.R_Add;
                                }
                                dblSc_Ang = objWork.AngR;
                            }
                            else if (objScallop.ExtraInfo is Types.PlateScallop_ExtraIndividualR)
                            {
                                Types.PlateScallop_ExtraIndividualR objWork;
                                objWork = (Types.PlateScallop_ExtraIndividualR)objScallop.ExtraInfo;
                                // ExtraIndividualR replaces only the radius and keeps the earlier
                                // kind.
                                dblGetSc_R = objWork.R;
                            }
                            else if (objScallop.ExtraInfo is Types.PlateScallop_ExtraIndividualWeldNonScallopCut)
                            {
                                // スカラップ設定なしの場合
                                if (enmScKind == MemberEnums.ScallopKind.Weld_NonScalop)
                                {
                                    // A cut-only override changes the non-scallop cut sizes and is
                                    // ignored for any other kind. double.MaxValue in a field keeps
                                    // that size.
                                    Types.PlateScallop_ExtraIndividualWeldNonScallopCut objWork;
                                    objWork = (Types.PlateScallop_ExtraIndividualWeldNonScallopCut)objScallop.ExtraInfo;
                                    // 溶接CUT長さ幅方向
                                    if (objWork.WScNonCtW != double.MaxValue)
                                    {
                                        dblWeldCutW = objWork.WScNonCtW;
                                    }
                                    // 溶接CUT長さ
                                    if (objWork.WScNonCtH != double.MaxValue)
                                    {
                                        dblWeldCutH = objWork.WScNonCtH;
                                    }
                                }
                            }
                            else if (objScallop.ExtraInfo is Types.PlateScallop_ExtraIndividualWeldScallop)
                            {
                                // ExtraIndividualWeldScallop sets the weld kind, both radii and
                                // the angle. It also sets the cut sizes unless they hold
                                // double.MaxValue.
                                Types.PlateScallop_ExtraIndividualWeldScallop objWork;
                                objWork = (Types.PlateScallop_ExtraIndividualWeldScallop)objScallop.ExtraInfo;
                                switch (objWork.Kind)
                                {
                                    case Enums.PlateWeldScallopKind.None:
                                        enmScKind = MemberEnums.ScallopKind.None;
                                        break;
                                    case Enums.PlateWeldScallopKind.ArcArc:
                                        enmScKind = MemberEnums.ScallopKind.Weld_ArcArc;
                                        break;
                                    case Enums.PlateWeldScallopKind.LineArc:
                                        enmScKind = MemberEnums.ScallopKind.Weld_LineArc;
                                        break;
                                    case Enums.PlateWeldScallopKind.ArcArc2:
                                        enmScKind = MemberEnums.ScallopKind.Weld_ArcArc2;
                                        break;
                                    case Enums.PlateWeldScallopKind.NonScalop:
                                        enmScKind = MemberEnums.ScallopKind.Weld_NonScalop;
                                        break;
                                }
                                dblGetSc_R = objWork.R1;
                                dblGetSc_R2 = objWork.R2;
                                dblWeldSc_Ang = objWork.Angle;
                                // 溶接CUT長さ幅方向
                                if (objWork.WScNonCtW != double.MaxValue)
                                {
                                    dblWeldCutW = objWork.WScNonCtW;
                                }
                                // 溶接CUT長さ
                                if (objWork.WScNonCtH != double.MaxValue)
                                {
                                    dblWeldCutH = objWork.WScNonCtH;
                                }
                            }
                        }
                    }
                    #endregion

                    // スカラップ設定 - なし
                    switch (enmScKind)
                    {
                        case MemberEnums.ScallopKind.None:
                            // 設定なしの場合は何もしない
                            continue;
                        // The non-scallop kind is cut from width and height, so it goes on
                        // whatever dblGetSc_R holds. Every other kind needs a positive radius.
                        // Example: CornerR with radius 0 is skipped here.
                        case MemberEnums.ScallopKind.Weld_NonScalop:
                            break;
                        default:
                            if (dblGetSc_R <= 0) continue;
                            break;
                    }

                    // スカラップ溶接CUT設定
                    double dblWeldCutSP = 0;
                    // dblWeldCutEP is the cut length handed to the weld builders, and dblWeldCutSP
                    // is filled alongside it. blnWeldCut is distinct from the blnWELCut set in the
                    // site switch. It marks corners whose weld scallop is built from the opposite
                    // direction and whose non-scallop cut swaps width and height.
                    double dblWeldCutEP = 0;
                    // スカラップ溶接CUTフラグ
                    bool blnWeldCut = false;

                    // 溶接付けWeb準拠 - 溶接CUT長さ,溶接CUTフラグ
                    if (objScallop.Site == Enums.PlateScallopSite.WeldWeb_CoreDiaPanelFLG ||
                        objScallop.Site == Enums.PlateScallopSite.WeldWeb_CoreDiaPanelWEB ||
                        objScallop.Site == Enums.PlateScallopSite.WeldWeb_FlgThick ||
                        objScallop.Site == Enums.PlateScallopSite.WeldWeb_MaterialFace ||
                        objScallop.Site == Enums.PlateScallopSite.WeldWeb_VerticalRib)
                    {
                        // This step runs only for weld-web sites with flange weld info. The weld
                        // item and flange standard come from the web outline side and the end cut,
                        // and upper-right and lower-left corners set blnWeldCut. If entry 0 is
                        // still not a web outline after ordering, no item is found.
                        if (vobjMatFLG_WeldInfo != null)
                        {
                            SteelFrame.WeldCommon.WeldModel.Item objItem = null;
                            // intStd is the flange standard passed to BPLData; it stays 0 when
                            // entry 0 is neither outline.
                            int intStd = 0;
                            bool blnJoinJI = false;

                            Enums.Figure2DSideKind2[] enmSideKind = new Enums.Figure2DSideKind2[2];
                            enmSideKind[0] = objFig2[0].SideKind;
                            enmSideKind[1] = objFig2[1].SideKind;
                            if (enmSideKind[0] != Enums.Figure2DSideKind2.Web_OutlineUp && enmSideKind[0] != Enums.Figure2DSideKind2.Web_OutlineDn)
                            {
                                CommonUtil.Swap<Enums.Figure2DSideKind2>(ref enmSideKind[0], ref enmSideKind[1]);
                            }

                            if (enmSideKind[0] == Enums.Figure2DSideKind2.Web_OutlineUp)
                            {
                                if (enmSideKind[1] == Enums.Figure2DSideKind2.WebCut_EdgeShapeLF)
                                {
                                    objItem = vobjMatFLG_WeldInfo.LfU_WeldItem;
                                }
                                else if (enmSideKind[1] == Enums.Figure2DSideKind2.WebCut_EdgeShapeRG)
                                {
                                    objItem = vobjMatFLG_WeldInfo.RgU_WeldItem;
                                    blnWeldCut = true;
                                }
                                intStd = vobjMatFLG_WeldInfo.FlgU_Std;
                            }
                            else if (enmSideKind[0] == Enums.Figure2DSideKind2.Web_OutlineDn)
                            {
                                if (enmSideKind[1] == Enums.Figure2DSideKind2.WebCut_EdgeShapeLF)
                                {
                                    objItem = vobjMatFLG_WeldInfo.LfD_WeldItem;
                                    blnWeldCut = true;
                                }
                                else if (enmSideKind[1] == Enums.Figure2DSideKind2.WebCut_EdgeShapeRG)
                                {
                                    objItem = vobjMatFLG_WeldInfo.RgD_WeldItem;
                                }
                                intStd = vobjMatFLG_WeldInfo.FlgD_Std;
                            }
                            // The I-joint flag follows the end cut: a left end-shape cut reads
                            // LF_JointI, and anything else reads RG_JointI.
                            if (enmSideKind[1] == Enums.Figure2DSideKind2.WebCut_EdgeShapeLF)
                            {
                                blnJoinJI = vobjMatFLG_WeldInfo.LF_JointI;
                            }
                            else
                            {
                                blnJoinJI = vobjMatFLG_WeldInfo.RG_JointI;
                            }

                            // No weld item, or a lap joint, turns the kind into None. No builder
                            // case handles None, so nothing is cut for this corner.
                            if (objItem == null)
                            {
                                enmScKind = MemberEnums.ScallopKind.None;
                            }
                            else if (objItem.JointCode == SteelFrame.WeldCommon.WeldEnums.JointKind.Lap)
                            {
                                // 重ね継手
                                enmScKind = MemberEnums.ScallopKind.None;
                            }
                            else
                            {
                                int dummy1 = 0, dummy2 = 0;
                                SteelFrame.WeldCommon.Get.BPLData(objItem, intStd, ref dummy1, ref dummy2, ref dblWeldCutSP, ref dblWeldCutEP);
                                if (blnJoinJI)
                                {
                                    dblWeldCutEP *= 0.5;
                                }
                            }
                        }
                    }

                    // 材料反映 - フランジ端部の突出し長さを加算する
                    if (venmDataType == Enums.DataType.Material && robjPlate.Kind == Enums.PlateKind.Material_Web && vobjMatFLG_WeldInfo != null)
                    {
                        Enums.Figure2DSideKind2[] enmSideKind = new Enums.Figure2DSideKind2[2];
                        Types.Figure2D[] objFig = new Types.Figure2D[2];
                        objFig[0] = new Types.Figure2D(ref objFig2[0]);
                        objFig[1] = new Types.Figure2D(ref objFig2[1]);
                        if (objFig[0].SideKind != Enums.Figure2DSideKind2.Web_OutlineUp && objFig[0].SideKind != Enums.Figure2DSideKind2.Web_OutlineDn)
                        {
                            CommonUtil.Swap<Types.Figure2D>(ref objFig[0], ref objFig[1]);
                        }
                        if (objFig[1].SideInfo == null)
                        {
                            enmSideKind[0] = objFig[0].SideKind;
                            enmSideKind[1] = objFig[1].SideKind;
                            SteelFrame.WeldCommon.WeldModel.Item objWItem = null;
                            // フランジ
                            if (objFig[0].SideKind == Enums.Figure2DSideKind2.Web_OutlineUp)
                            {
                                // The weld item follows the flange (upper, otherwise lower) and
                                // the end (left, otherwise right).
                                if (objFig[1].SideKind == Enums.Figure2DSideKind2.WebCut_EdgeShapeLF)
                                {
                                    objWItem = vobjMatFLG_WeldInfo.LfU_WeldItem;
                                }
                                else
                                {
                                    objWItem = vobjMatFLG_WeldInfo.RgU_WeldItem;
                                }
                            }
                            else
                            {
                                if (objFig[1].SideKind == Enums.Figure2DSideKind2.WebCut_EdgeShapeLF)
                                {
                                    objWItem = vobjMatFLG_WeldInfo.LfD_WeldItem;
                                }
                                else
                                {
                                    objWItem = vobjMatFLG_WeldInfo.RgD_WeldItem;
                                }
                            }

                            bool blnJointI;
                            if (objFig[1].SideKind == Enums.Figure2DSideKind2.WebCut_EdgeShapeLF)
                            {
                                blnJointI = vobjMatFLG_WeldInfo.LF_JointI;
                            }
                            else
                            {
                                blnJointI = vobjMatFLG_WeldInfo.RG_JointI;
                            }

                            if (objWItem != null && !blnJointI)
                            {
                                double dblLength = 0;
                                Types.Material objMat;
                                if (Get_Material(Enums.IDKind.ID, vintDataID, out objMat))
                                {
                                    Enums.PlateKind[] enmPlateKind = new Enums.PlateKind[2];
                                    enmPlateKind[0] = Enums.PlateKind.Material_Web;
                                    if (enmSideKind[0] == Enums.Figure2DSideKind2.Web_OutlineUp)
                                    {
                                        enmPlateKind[1] = Enums.PlateKind.Material_FlgUp;
                                    }
                                    else
                                    {
                                        enmPlateKind[1] = Enums.PlateKind.Material_FlgDn;
                                    }

                                    Types.Plate[] objFPL = new Types.Plate[2];
                                    // The web plate and the matching flange plate are searched
                                    // among the plates of the material's first parts group. If
                                    // several plates share a kind, the last one wins.
                                    for (int k = 0; k < objMat.Parts[0].Plate.Count; k++)
                                    {
                                        if (objMat.Parts[0].Plate[k].Kind == enmPlateKind[0])
                                        {
                                            objFPL[0] = objMat.Parts[0].Plate[k];
                                        }
                                        else if (objMat.Parts[0].Plate[k].Kind == enmPlateKind[1])
                                        {
                                            objFPL[1] = objMat.Parts[0].Plate[k];
                                        }
                                    }

                                    // Both the web plate and the flange plate must exist;
                                    // otherwise no length is added.
                                    if (objFPL[0] != null && objFPL[1] != null)
                                    {
                                        zDL_3DLine objLine3 = new zDL_3DLine();
                                        Enums.Figure2DSideKind2[] enmSideKind2 = new Enums.Figure2DSideKind2[2];
                                        // The ordered figure pair to look for on the web depends
                                        // on the corner. Upper-left has the outline before the
                                        // left cut, upper-right the right cut before the outline,
                                        // lower-left the left cut before the outline, and
                                        // lower-right the outline before the right cut.
                                        if (enmSideKind[0] == Enums.Figure2DSideKind2.Web_OutlineUp)
                                        {
                                            if (enmSideKind[1] == Enums.Figure2DSideKind2.WebCut_EdgeShapeLF)
                                            {
                                                enmSideKind2[0] = Enums.Figure2DSideKind2.Web_OutlineUp;
                                                enmSideKind2[1] = Enums.Figure2DSideKind2.WebCut_EdgeShapeLF;
                                            }
                                            else
                                            {
                                                enmSideKind2[0] = Enums.Figure2DSideKind2.WebCut_EdgeShapeRG;
                                                enmSideKind2[1] = Enums.Figure2DSideKind2.Web_OutlineUp;
                                            }
                                        }
                                        else
                                        {
                                            if (enmSideKind[1] == Enums.Figure2DSideKind2.WebCut_EdgeShapeLF)
                                            {
                                                enmSideKind2[0] = Enums.Figure2DSideKind2.WebCut_EdgeShapeLF;
                                                enmSideKind2[1] = Enums.Figure2DSideKind2.Web_OutlineDn;
                                            }
                                            else
                                            {
                                                enmSideKind2[0] = Enums.Figure2DSideKind2.Web_OutlineDn;
                                                enmSideKind2[1] = Enums.Figure2DSideKind2.WebCut_EdgeShapeRG;
                                            }
                                        }

                                        zDL_Line objLine = null;
                                        // Consecutive figure pairs are scanned, wrapping from the
                                        // last figure to the first. In the matching pair, the web
                                        // outline line is copied and, when it is the first of the
                                        // pair, reversed. Given that consecutive figures join end
                                        // to start, its start then sits at the corner shared with
                                        // the end cut in both orders.
                                        for (int k = 0; k < objFPL[0].Parts[0].Figure.Count; k++)
                                        {
                                            int b1 = k + 1;
                                            if (b1 > objFPL[0].Parts[0].Figure.Count - 1) b1 = 0;
                                            Types.Figure2D[] objFig2D = new Types.Figure2D[2];
                                            objFig2D[0] = objFPL[0].Parts[0].Figure[k];
                                            objFig2D[1] = objFPL[0].Parts[0].Figure[b1];
                                            if (objFig2D[0].SideKind == enmSideKind2[0] && objFig2D[1].SideKind == enmSideKind2[1])
                                            {
                                                int a1 = 0;
                                                if (objFig2D[1].SideKind == Enums.Figure2DSideKind2.Web_OutlineUp || objFig2D[1].SideKind == Enums.Figure2DSideKind2.Web_OutlineDn)
                                                {
                                                    a1 = 1;
                                                }
                                                // A web outline that is not a line leaves objLine
                                                // null and ends this step.
                                                if (objFig2D[a1].Kind != Enums.Figure2DKind.Line) break;
                                                objLine = new zDL_Line((zDL_Line)objFig2D[a1].Figure);
                                                if (a1 == 0)
                                                {
                                                    zDL_Point.Swap(ref objLine.Ps, ref objLine.Pe);
                                                }
                                                break;
                                            }
                                        }

                                        if (objLine != null)
                                        {
                                            zDLAffine3D objAMat;
                                            // The web line is lifted to 3D at Z 0 and mapped out
                                            // of the web part's plane with that part's affine
                                            // matrix, whose inverse is prepared first.
                                            objFPL[0].Parts[0].Get_Affine3D(out objAMat);
                                            objAMat.CreateInverseMatrix();
                                            objLine3.Ps.X = objLine.Ps.X;
                                            objLine3.Ps.Y = objLine.Ps.Y;
                                            objLine3.Ps.Z = 0;
                                            objLine3.Pe.X = objLine.Pe.X;
                                            objLine3.Pe.Y = objLine.Pe.Y;
                                            objLine3.Pe.Z = 0;
                                            objLine3.Transform_Affine3DInverse(ref objAMat);

                                            zDLPlane3D objPlane = null;
                                            Enums.Figure2DSideKind2 enmSideKind2_2;
                                            if (enmSideKind[1] == Enums.Figure2DSideKind2.WebCut_EdgeShapeLF)
                                            {
                                                enmSideKind2_2 = Enums.Figure2DSideKind2.FlgCut_EdgeShapeLF;
                                            }
                                            else
                                            {
                                                enmSideKind2_2 = Enums.Figure2DSideKind2.FlgCut_EdgeShapeRG;
                                            }
                                            Types.PlateParts objPart2 = null;
                                            // The flange part used is the first part that holds a
                                            // flange end-shape cut on the same end, left or right.
                                            for (int k = 0; k < objFPL[1].Parts.Count; k++)
                                            {
                                                for (int j = 0; j < objFPL[1].Parts[k].Figure.Count; j++)
                                                {
                                                    Types.Figure2D objFig2D = objFPL[1].Parts[k].Figure[j];
                                                    if (objFig2D.SideKind == enmSideKind2_2)
                                                    {
                                                        objPart2 = objFPL[1].Parts[k];
                                                        break;
                                                    }
                                                }
                                                if (objPart2 != null) break;
                                            }
                                            if (objPart2 != null)
                                            {
                                                zDLAffine3D objAMat2;
                                                // The 3D web line is mapped into that flange part's
                                                // plane and dropped onto XY, so it can be crossed
                                                // with the flange cut edge in 2D.
                                                objPart2.Get_Affine3D(out objAMat2);
                                                objAMat2.CreateInverseMatrix();
                                                zDL_Line objLine2 = new zDL_Line();
                                                zDL_3DLine objL3D = new zDL_3DLine(ref objLine3);
                                                objL3D.Transform_Affine3D(ref objAMat2);
                                                Geometry3D.Conv.Point3DTo2D(ref objL3D.Ps, Geometry3D.enm.ConvPlane.XY, ref objLine2.Ps);
                                                Geometry3D.Conv.Point3DTo2D(ref objL3D.Pe, Geometry3D.enm.ConvPlane.XY, ref objLine2.Pe);
                                                for (int k = 0; k < objPart2.Figure.Count; k++)
                                                {
                                                    Types.Figure2D objFig2D = objPart2.Figure[k];
                                                    // Only flange cut lines with SideInfo are tried, and
                                                    // the crossing must lie on the edge segment. The
                                                    // crossing is mapped back to 3D and, with the edge's
                                                    // Plane_Vector as normal, defines the flange end
                                                    // plane. A zero vector abandons the search with no
                                                    // plane.
                                                    if (objFig2D.SideKind == enmSideKind2_2 && objFig2D.SideInfo != null && objFig2D.Kind == Enums.Figure2DKind.Line)
                                                    {
                                                        zDL_Line objLine2D = (zDL_Line)objFig2D.Figure;
                                                        zDL_Point objCc = new zDL_Point();
                                                        bool blnRet = zDLCAD.Cross.LineToLine(ref objLine2, ref objLine2D, ref objCc);
                                                        if (blnRet)
                                                        {
                                                            blnRet = zDLCAD.Check.PointOnLine2(ref objCc, ref objLine2D);
                                                            if (blnRet)
                                                            {
                                                                // 重複していない
                                                                zDL_3DPoint objPC = new zDL_3DPoint(objCc.X, objCc.Y, 0);
                                                                objAMat2.ConvertDirectInverse(ref objPC);
                                                                zDL_3DPoint objPV = objFig2D.SideInfo.Plane_Vector;
                                                                if (zDL_3DPoint.Zero.Comp(ref objPV)) break;
                                                                objPlane = new zDLPlane3D();
                                                                objPlane.CalcPlaneVector(ref objPV, ref objPC);
                                                                break;
                                                            }
                                                        }
                                                    }
                                                }
                                                if (objPlane != null)
                                                {
                                                    zDL_3DPoint objCc3 = new zDL_3DPoint();
                                                    // The web line is crossed with that plane at
                                                    // tolerance 0.001. The distance that
                                                    // Geometry3D.Dis.LineEx reports between the crossing
                                                    // and the web line is added to dblWeldCutEP when it
                                                    // is not zero.
                                                    objPlane.CrossPlaneToLine(ref objLine3, ref objCc3, 0.001);
                                                    dblLength = Geometry3D.Dis.LineEx(ref objCc3, ref objLine3.Ps, ref objLine3.Pe);
                                                    if (!zDLCAD.Comp.Dbl(dblLength, 0))
                                                    {
                                                        dblWeldCutEP += dblLength;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // 材料反映で溶接付けWeb準拠取得可能 - 溶接ギャップ反映後のフランジ端部からの長さ
                    double dblCutLength = 0;
                    if (venmDataType == Enums.DataType.Material && robjPlate.Kind == Enums.PlateKind.Material_Web && vobjMatFLG_WeldInfo != null)
                    {
                        Enums.Figure2DSideKind2[] enmSideKind = new Enums.Figure2DSideKind2[2];
                        Types.Figure2D[] objFig = new Types.Figure2D[2];
                        objFig[0] = new Types.Figure2D(ref objFig2[0]);
                        objFig[1] = new Types.Figure2D(ref objFig2[1]);
                        if (objFig[0].SideKind != Enums.Figure2DSideKind2.Web_OutlineUp && objFig[0].SideKind != Enums.Figure2DSideKind2.Web_OutlineDn)
                        {
                            CommonUtil.Swap<Types.Figure2D>(ref objFig[0], ref objFig[1]);
                        }
                        enmSideKind[0] = objFig[0].SideKind;
                        enmSideKind[1] = objFig[1].SideKind;

                        Types.Material objMat;
                        // If Get_Material fails, dblCutLength stays 0 and this pass leaves the end
                        // length unchanged.
                        if (Get_Material(Enums.IDKind.ID, vintDataID, out objMat))
                        {
                            Enums.PlateKind[] enmPlateKind = new Enums.PlateKind[2];
                            enmPlateKind[0] = Enums.PlateKind.Material_Web;
                            if (enmSideKind[0] == Enums.Figure2DSideKind2.Web_OutlineUp)
                            {
                                enmPlateKind[1] = Enums.PlateKind.Material_FlgUp;
                            }
                            else
                            {
                                enmPlateKind[1] = Enums.PlateKind.Material_FlgDn;
                            }

                            Types.Plate[] objFPL = new Types.Plate[2];
                            int[] p = new int[2];
                            // p keeps each plate's index within the material; p[1] tells
                            // Reflect_PlateExtraInfo which plate of the material it is working on.
                            for (int k = 0; k < objMat.Parts[0].Plate.Count; k++)
                            {
                                if (objMat.Parts[0].Plate[k].Kind == enmPlateKind[0])
                                {
                                    objFPL[0] = objMat.Parts[0].Plate[k];
                                    p[0] = k;
                                }
                                else if (objMat.Parts[0].Plate[k].Kind == enmPlateKind[1])
                                {
                                    objFPL[1] = objMat.Parts[0].Plate[k];
                                    p[1] = k;
                                }
                            }

                            if (objFPL[0] != null && objFPL[1] != null)
                            {
                                objFPL[1] = new Types.Plate(ref objFPL[1]);

                                Types.ReflectPlateExtraInfoArgs objRArgs = new Types.ReflectPlateExtraInfoArgs();
                                objRArgs.BzMst = vobj_zLNBzMst;
                                objRArgs.Main_Type = venmDataType;
                                objRArgs.Main_ID = vintDataID;
                                objRArgs.PartsNo = 0;
                                objRArgs.PlateNo = p[1];
                                objRArgs.ExInfo = Enums.Calc_PlateExInfo.WeldGap;
                                // The arguments carry only WeldGap, parts number 0 and the
                                // flange's plate index. The reflected outline is read from
                                // objFPL[1], which now refers to the new plate.
                                Reflect_PlateExtraInfo(ref objFPL[1], objRArgs);

                                zDL_3DLine objLine3 = new zDL_3DLine();
                                Enums.Figure2DSideKind2[] enmSideKind2 = new Enums.Figure2DSideKind2[2];

                                if (enmSideKind[0] == Enums.Figure2DSideKind2.Web_OutlineUp)
                                {
                                    if (enmSideKind[1] == Enums.Figure2DSideKind2.WebCut_EdgeShapeLF)
                                    {
                                        enmSideKind2[0] = Enums.Figure2DSideKind2.Web_OutlineUp;
                                        enmSideKind2[1] = Enums.Figure2DSideKind2.WebCut_EdgeShapeLF;
                                    }
                                    else
                                    {
                                        enmSideKind2[0] = Enums.Figure2DSideKind2.WebCut_EdgeShapeRG;
                                        enmSideKind2[1] = Enums.Figure2DSideKind2.Web_OutlineUp;
                                    }
                                }
                                else
                                {
                                    if (enmSideKind[1] == Enums.Figure2DSideKind2.WebCut_EdgeShapeLF)
                                    {
                                        enmSideKind2[0] = Enums.Figure2DSideKind2.WebCut_EdgeShapeLF;
                                        enmSideKind2[1] = Enums.Figure2DSideKind2.Web_OutlineDn;
                                    }
                                    else
                                    {
                                        enmSideKind2[0] = Enums.Figure2DSideKind2.Web_OutlineDn;
                                        enmSideKind2[1] = Enums.Figure2DSideKind2.WebCut_EdgeShapeRG;
                                    }
                                }

                                zDL_Line objLine = null;
                                // The same ordered-pair scan runs on the web as in the pass above,
                                // with the same reversal of the outline line.
                                for (int k = 0; k < objFPL[0].Parts[0].Figure.Count; k++)
                                {
                                    int b1 = k + 1;
                                    if (b1 > objFPL[0].Parts[0].Figure.Count - 1) b1 = 0;
                                    Types.Figure2D[] objFig2D = new Types.Figure2D[2];
                                    objFig2D[0] = objFPL[0].Parts[0].Figure[k];
                                    objFig2D[1] = objFPL[0].Parts[0].Figure[b1];
                                    if (objFig2D[0].SideKind == enmSideKind2[0] && objFig2D[1].SideKind == enmSideKind2[1])
                                    {
                                        int a1 = 0;
                                        if (objFig2D[1].SideKind == Enums.Figure2DSideKind2.Web_OutlineUp || objFig2D[1].SideKind == Enums.Figure2DSideKind2.Web_OutlineDn)
                                        {
                                            a1 = 1;
                                        }
                                        if (objFig2D[a1].Kind != Enums.Figure2DKind.Line) break;
                                        objLine = new zDL_Line((zDL_Line)objFig2D[a1].Figure);
                                        if (a1 == 0)
                                        {
                                            zDL_Point.Swap(ref objLine.Ps, ref objLine.Pe);
                                        }
                                        break;
                                    }
                                }

                                if (objLine != null)
                                {
                                    zDLAffine3D objAMat01;
                                    objFPL[0].Parts[0].Get_Affine3D(out objAMat01);
                                    objAMat01.CreateInverseMatrix();
                                    objLine3.Ps.X = objLine.Ps.X;
                                    objLine3.Ps.Y = objLine.Ps.Y;
                                    objLine3.Ps.Z = 0;
                                    objLine3.Pe.X = objLine.Pe.X;
                                    objLine3.Pe.Y = objLine.Pe.Y;
                                    objLine3.Pe.Z = 0;
                                    objLine3.Transform_Affine3DInverse(ref objAMat01);

                                    zDLPlane3D objPlane = null;
                                    Enums.Figure2DSideKind2 enmSideKind2_2;
                                    if (enmSideKind[1] == Enums.Figure2DSideKind2.WebCut_EdgeShapeLF)
                                    {
                                        enmSideKind2_2 = Enums.Figure2DSideKind2.FlgCut_EdgeShapeLF;
                                    }
                                    else
                                    {
                                        enmSideKind2_2 = Enums.Figure2DSideKind2.FlgCut_EdgeShapeRG;
                                    }
                                    Types.PlateParts objPart2 = null;
                                    // The flange part is searched as above, now in the reflected
                                    // plate.
                                    for (int k = 0; k < objFPL[1].Parts.Count; k++)
                                    {
                                        for (int j = 0; j < objFPL[1].Parts[k].Figure.Count; j++)
                                        {
                                            Types.Figure2D objFig2D = objFPL[1].Parts[k].Figure[j];
                                            if (objFig2D.SideKind == enmSideKind2_2)
                                            {
                                                objPart2 = objFPL[1].Parts[k];
                                                break;
                                            }
                                        }
                                        if (objPart2 != null) break;
                                    }
                                    if (objPart2 != null)
                                    {
                                        zDLAffine3D objAMat2;
                                        objPart2.Get_Affine3D(out objAMat2);
                                        // フランジ板厚分移動する
                                        if (enmSideKind[0] == Enums.Figure2DSideKind2.Web_OutlineUp)
                                        {
                                            objAMat2.Move(0, 0, objFPL[1].Thick);
                                        }
                                        else
                                        {
                                            objAMat2.Move(0, 0, -objFPL[1].Thick);
                                        }
                                        // The matrix is inverted only after the thickness move, so
                                        // both mappings below include that move.
                                        objAMat2.CreateInverseMatrix();
                                        zDL_Line objLine2 = new zDL_Line();
                                        zDL_3DLine objL3D = new zDL_3DLine(ref objLine3);
                                        objL3D.Transform_Affine3D(ref objAMat2);
                                        Geometry3D.Conv.Point3DTo2D(ref objL3D.Ps, Geometry3D.enm.ConvPlane.XY, ref objLine2.Ps);
                                        Geometry3D.Conv.Point3DTo2D(ref objL3D.Pe, Geometry3D.enm.ConvPlane.XY, ref objLine2.Pe);

                                        for (int k = 0; k < objPart2.Figure.Count; k++)
                                        {
                                            Types.Figure2D objFig2D = objPart2.Figure[k];
                                            if (objFig2D.SideKind == enmSideKind2_2 && objFig2D.Kind == Enums.Figure2DKind.Line)
                                            {
                                                zDL_Line objLine2D = (zDL_Line)objFig2D.Figure;
                                                zDL_Point objCc = new zDL_Point();
                                                // Crossing and on-segment tests work as above, but
                                                // here the flange cut line does not need SideInfo.
                                                bool blnRet = zDLCAD.Cross.LineToLine(ref objLine2, ref objLine2D, ref objCc);
                                                if (blnRet)
                                                {
                                                    blnRet = zDLCAD.Check.PointOnLine2(ref objCc, ref objLine2D);
                                                    if (blnRet)
                                                    {
                                                        // 重複していない
                                                        zDL_3DPoint objPC = new zDL_3DPoint(objCc.X, objCc.Y, 0);
                                                        objAMat2.ConvertDirectInverse(ref objPC);
                                                        // Unlike the first pass, a cut edge without SideInfo
                                                        // or with a zero Plane_Vector still gives a plane. A
                                                        // normal is built by rotating the edge end 90
                                                        // degrees about its start, mapping that line out of
                                                        // the flange plane and taking its unit vector.
                                                        zDL_3DPoint objPV = zDL_3DPoint.Zero;
                                                        if (objFig2D.SideInfo != null)
                                                        {
                                                            objPV = objFig2D.SideInfo.Plane_Vector;
                                                        }
                                                        // 法線ベクトルなし -> ラインから作成する
                                                        if (zDL_3DPoint.Zero.Comp(ref objPV))
                                                        {
                                                            zDL_Point objCc2 = objLine2D.Pe;
                                                            zDLCAD.Rotate.Point(ref objLine2D.Ps, 90, ref objCc2);
                                                            zDL_3DLine objLine2b = new zDL_3DLine();
                                                            objLine2b.Ps.X = objLine2D.Ps.X;
                                                            objLine2b.Ps.Y = objLine2D.Ps.Y;
                                                            objLine2b.Ps.Z = 0;
                                                            objLine2b.Pe.X = objCc2.X;
                                                            objLine2b.Pe.Y = objCc2.Y;
                                                            objLine2b.Pe.Z = 0;
                                                            objLine2b.Transform_Affine3DInverse(ref objAMat2);
                                                            Geometry3D.Vector.LineUnit(ref objLine2b.Ps, ref objLine2b.Pe, ref objPV);
                                                        }
                                                        objPlane = new zDLPlane3D();
                                                        objPlane.CalcPlaneVector(ref objPV, ref objPC);
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                        if (objPlane != null)
                                        {
                                            zDL_3DPoint objCc3 = new zDL_3DPoint();
                                            // The crossing and the measure work as in the first
                                            // pass, but the result is stored in dblCutLength
                                            // instead of being added at once.
                                            objPlane.CrossPlaneToLine(ref objLine3, ref objCc3, 0.001);
                                            dblCutLength = Geometry3D.Dis.LineEx(ref objCc3, ref objLine3.Ps, ref objLine3.Pe);
                                            // When GScWEBCutp is non-zero, it replaces the end cut
                                            // length found so far, plus dblCutLength when that is
                                            // non-zero. Example: GScWEBCutp 5 and dblCutLength 12
                                            // give 17. With GScWEBCutp zero the end length stays
                                            // as it was, but dblCutLength is still used below.
                                            if (!zDLCAD.Comp.Dbl(zLNPara.BuildWeld.GScWEBCutp, 0))
                                            {
                                                dblWeldCutEP = zLNPara.BuildWeld.GScWEBCutp;
                                                if (!zDLCAD.Comp.Dbl(dblCutLength, 0))
                                                {
                                                    dblWeldCutEP += dblCutLength;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // 材料反映 - 開先の最小長さ
                    if (venmDataType == Enums.DataType.Material && robjPlate.Kind == Enums.PlateKind.Material_Web && vobjMatFLG_WeldInfo != null)
                    {
                        // Minimum groove length: for a material web with flange weld info, the end
                        // cut length is raised to at least dblCutLength plus the bevel run plus
                        // 10. This is skipped when the corner has no weld item or its weld is
                        // marked ReplaceI.
                        SteelFrame.WeldCommon.WeldModel.Item objWItem = null;
                        double dblThick = 0;
                        MemberEnums.MaterialFLGWeldTip enmTip = MemberEnums.MaterialFLGWeldTip.Outside;
                        bool blnSlant = false;

                        Enums.Figure2DSideKind2[] enmSideKind = new Enums.Figure2DSideKind2[2];
                        enmSideKind[0] = objFig2[0].SideKind;
                        enmSideKind[1] = objFig2[1].SideKind;

                        if (enmSideKind[0] != Enums.Figure2DSideKind2.Web_OutlineUp && enmSideKind[0] != Enums.Figure2DSideKind2.Web_OutlineDn)
                        {
                            CommonUtil.Swap<Enums.Figure2DSideKind2>(ref enmSideKind[0], ref enmSideKind[1]);
                        }
                        // フランジ
                        if (enmSideKind[0] == Enums.Figure2DSideKind2.Web_OutlineUp)
                        {
                            if (enmSideKind[1] == Enums.Figure2DSideKind2.WebCut_EdgeShapeLF)
                            {
                                objWItem = vobjMatFLG_WeldInfo.LfU_WeldItem;
                                enmTip = vobjMatFLG_WeldInfo.LfU_WeldTip;
                                blnSlant = vobjMatFLG_WeldInfo.LfU_WeldReplaceI;
                            }
                            else if (enmSideKind[1] == Enums.Figure2DSideKind2.WebCut_EdgeShapeRG)
                            {
                                objWItem = vobjMatFLG_WeldInfo.RgU_WeldItem;
                                enmTip = vobjMatFLG_WeldInfo.RgU_WeldTip;
                                blnSlant = vobjMatFLG_WeldInfo.RgU_WeldReplaceI;
                            }
                            // The flange thickness follows the outline side. It stays 0 when entry
                            // 0 is neither outline, and then no weld item is found either.
                            dblThick = vobjMatFLG_WeldInfo.FlgU_Thick;
                        }
                        else if (enmSideKind[0] == Enums.Figure2DSideKind2.Web_OutlineDn)
                        {
                            if (enmSideKind[1] == Enums.Figure2DSideKind2.WebCut_EdgeShapeLF)
                            {
                                objWItem = vobjMatFLG_WeldInfo.LfD_WeldItem;
                                enmTip = vobjMatFLG_WeldInfo.LfD_WeldTip;
                                blnSlant = vobjMatFLG_WeldInfo.LfD_WeldReplaceI;
                            }
                            else if (enmSideKind[1] == Enums.Figure2DSideKind2.WebCut_EdgeShapeRG)
                            {
                                objWItem = vobjMatFLG_WeldInfo.RgD_WeldItem;
                                enmTip = vobjMatFLG_WeldInfo.RgD_WeldTip;
                                blnSlant = vobjMatFLG_WeldInfo.RgD_WeldReplaceI;
                            }
                            dblThick = vobjMatFLG_WeldInfo.FlgD_Thick;
                        }

                        if (objWItem != null && !blnSlant)
                        {
                            double dblTemp = 0;
                            // The bevel run counts only for an inside weld tip with a non-zero
                            // Sta1: thick / tan(90° − Sta1), which equals thick × tan(Sta1).
                            // Example: a flange 20 thick with Sta1 35° gives about 14.0. With
                            // dblCutLength 0 the minimum is then about 24.0, so an end length of
                            // 15 rises to 24.0.
                            if (enmTip == MemberEnums.MaterialFLGWeldTip.Inside && !zDLCAD.Comp.DEG(objWItem.Sta1, 0))
                            {
                                dblTemp = dblThick / Math.Tan(zDLCAD.Conv.ToRAD(90 - objWItem.Sta1));
                            }

                            // 重複分を考慮して、+10mmを加算する
                            double dblPLMin = dblCutLength + dblTemp + 10;
                            // An end length already at or above the minimum is kept.
                            if (dblWeldCutEP < dblPLMin)
                            {
                                dblWeldCutEP = dblPLMin;
                            }
                        }
                    }

                    // スカラップ無し - 対象図形の変更
                    if (enmScKind == MemberEnums.ScallopKind.Weld_NonScalop)
                    {
                        // The non-scallop kind is kept only for WeldWeb_CoreDiaPanelFLG corners;
                        // elsewhere it becomes None and nothing is cut. For those corners the web
                        // outline entry is replaced by the figure next to the other entry: before
                        // entry 1 when entry 0 was the web outline, after entry 0 otherwise,
                        // wrapping at the ends. Example: with 6 figures, entry 1 at index 0 and
                        // entry 0 a web outline, entry 0 becomes index 5.
                        if (objScallop.Site != Enums.PlateScallopSite.WeldWeb_CoreDiaPanelFLG)
                        {
                            enmScKind = MemberEnums.ScallopKind.None;
                        }
                        else if (objFig2[0].SideKind == Enums.Figure2DSideKind2.Web_OutlineUp)
                        {
                            intFig_Index[0] = intFig_Index[1] - 1;
                            if (intFig_Index[0] < 0) intFig_Index[0] = objPart.Figure.Count - 1;
                            objFig2[0] = objPart.Figure[intFig_Index[0]];
                        }
                        else if (objFig2[0].SideKind == Enums.Figure2DSideKind2.Web_OutlineDn)
                        {
                            intFig_Index[0] = intFig_Index[1] - 1;
                            if (intFig_Index[0] < 0) intFig_Index[0] = objPart.Figure.Count - 1;
                            objFig2[0] = objPart.Figure[intFig_Index[0]];
                        }
                        else if (objFig2[1].SideKind == Enums.Figure2DSideKind2.Web_OutlineUp)
                        {
                            intFig_Index[1] = intFig_Index[0] + 1;
                            if (intFig_Index[1] > objPart.Figure.Count - 1) intFig_Index[1] = 0;
                            objFig2[1] = objPart.Figure[intFig_Index[1]];
                        }
                        else if (objFig2[1].SideKind == Enums.Figure2DSideKind2.Web_OutlineDn)
                        {
                            intFig_Index[1] = intFig_Index[0] + 1;
                            if (intFig_Index[1] > objPart.Figure.Count - 1) intFig_Index[1] = 0;
                            objFig2[1] = objPart.Figure[intFig_Index[1]];
                        }
                    }

                    // スカラップ半径の補正
                    if (enmScKind == MemberEnums.ScallopKind.Scallop ||
                        enmScKind == MemberEnums.ScallopKind.SnipCut ||
                        enmScKind == MemberEnums.ScallopKind.SnipLine ||
                        enmScKind == MemberEnums.ScallopKind.CornerR ||
                        enmScKind == MemberEnums.ScallopKind.AngScp ||
                        enmScKind == MemberEnums.ScallopKind.OutlineR)
                    {
                        // Only the plain-radius kinds pass through zLNScallop.Conv_ScallopR. Weld,
                        // curve, roll outline and thickness-avoid kinds keep their radius as set.
                        zLNScallop.ScallopKinds.ScallopKind enmScallopKind_zLib = zLNScallop.ScallopKinds.ScallopKind.Scallop;
                        // スカラップ種からスカラップ種(zLib)を設定する
                        if (enmScKind == MemberEnums.ScallopKind.Scallop)
                        {
                            enmScallopKind_zLib = zLNScallop.ScallopKinds.ScallopKind.Scallop;
                        }
                        else if (enmScKind == MemberEnums.ScallopKind.SnipCut)
                        {
                            enmScallopKind_zLib = zLNScallop.ScallopKinds.ScallopKind.SnipCut;
                        }
                        else if (enmScKind == MemberEnums.ScallopKind.SnipLine)
                        {
                            enmScallopKind_zLib = zLNScallop.ScallopKinds.ScallopKind.SnipLine;
                        }
                        else if (enmScKind == MemberEnums.ScallopKind.CornerR)
                        {
                            enmScallopKind_zLib = zLNScallop.ScallopKinds.ScallopKind.CornerR;
                        }
                        else if (enmScKind == MemberEnums.ScallopKind.AngScp)
                        {
                            enmScallopKind_zLib = zLNScallop.ScallopKinds.ScallopKind.AngScp;
                        }
                        else if (enmScKind == MemberEnums.ScallopKind.OutlineR)
                        {
                            enmScallopKind_zLib = zLNScallop.ScallopKinds.ScallopKind.OutlineR;
                        }

                        Types.Figure2D[] objScFig = new Types.Figure2D[objFig2.Length];
                        for (int k = 0; k < objFig2.Length; k++)
                        {
                            // Each figure is found by ID in the entry clone. A figure not found
                            // there is copied from the current outline instead, so figures absent
                            // on entry still take part.
                            int ii = objPart_Clone.Get_FigIndex(objFig2[k].ID);
                            if (ii == -1)
                            {
                                objScFig[k] = new Types.Figure2D(ref objFig2[k]);
                            }
                            else
                            {
                                objScFig[k] = new Types.Figure2D(objPart_Clone.Figure[ii]);

                                // 他のスカラップと共有する図形
                                bool blnShared = false;
                                // A figure also named by another setting on this part is cut back
                                // to its midpoint before the conversion: entry 0 keeps its end
                                // half, and entry 1 keeps its start half. Example: a line of 200
                                // shared by two corners offers 100 to each radius check.
                                for (int ii2 = 0; ii2 < objPart.Scallop.Count; ii2++)
                                {
                                    if (i != ii2)
                                    {
                                        Types.PlateScallop objCAddScallop = objPart.Scallop[ii2];
                                        if (objCAddScallop.FigID1 == objScFig[k].ID || objCAddScallop.FigID2 == objScFig[k].ID)
                                        {
                                            blnShared = true;
                                            break;
                                        }
                                    }
                                }
                                if (blnShared)
                                {
                                    zDL_Point objMid = new zDL_Point();
                                    if (objScFig[k].Kind == Enums.Figure2DKind.Line)
                                    {
                                        zDL_Line objMidLine = (zDL_Line)objScFig[k].Figure;
                                        zDLCAD.MidPos.Line(ref objMidLine.Ps, ref objMidLine.Pe, ref objMid);
                                    }
                                    else if (objScFig[k].Kind == Enums.Figure2DKind.Arc)
                                    {
                                        Arc2D objMidArc = (Arc2D)objScFig[k].Figure;
                                        zDLCAD.MidPos.Arc(ref objMidArc.Pc, objMidArc.R, ref objMidArc.Ps, ref objMidArc.Pe, objMidArc.Direction, ref objMid);
                                    }
                                    else if (objScFig[k].Kind == Enums.Figure2DKind.EllipseArc)
                                    {
                                        zDL_EllipseArc objMidEArc = (zDL_EllipseArc)objScFig[k].Figure;
                                        zDLCAD.MidPos.EllipseArc(ref objMidEArc.Pc, ref objMidEArc.LPos, ref objMidEArc.SPos, ref objMidEArc.Ps, ref objMidEArc.Pe, objMidEArc.Direction, ref objMid);
                                    }
                                    else
                                    {
                                        // A shared figure that is not a line, arc or elliptic arc
                                        // stays whole. This continue moves to the next figure, not
                                        // to the next setting.
                                        continue;
                                    }

                                    if (k == 0)
                                    {
                                        // 始点
                                        objScFig[k].Set_EdgePoint(true, ref objMid);
                                    }
                                    else
                                    {
                                        // 終点
                                        objScFig[k].Set_EdgePoint(false, ref objMid);
                                    }
                                }
                            }
                        }

                        // Conv_ScallopR may change dblGetSc_R for this kind and the trimmed,
                        // clone-based figure pair. The builders below still work on the current
                        // outline figures. A non-positive result skips the setting with nothing
                        // cut.
                        zLNScallop.Conv_ScallopR(enmScallopKind_zLib, objScFig[0], objScFig[1], Arc2D.ArcEnums.ArcDirection.Clockwise, ref dblGetSc_R);
                        if (dblGetSc_R <= 0) continue;
                    }

                    // スカラップ処理
                    List<Types.Figure2D> objMakeFig = new List<Types.Figure2D>();
                    // Each builder returns the figures that replace the run from entry 0 to entry
                    // 1. A failed build is cleared, so the outline stays as it was.
                    switch (enmScKind)
                    {
                        case MemberEnums.ScallopKind.Scallop:
                            if (!zLNScallop.MakeScallop_Normal(objFig2[0], objFig2[1], Arc2D.ArcEnums.ArcDirection.Clockwise, dblGetSc_R, out objMakeFig))
                            {
                                objMakeFig.Clear();
                            }
                            break;

                        case MemberEnums.ScallopKind.SnipCut:
                            if (!zLNScallop.MakeScallop_SnipCut(objFig2[0], objFig2[1], Arc2D.ArcEnums.ArcDirection.Clockwise, dblGetSc_R, out objMakeFig))
                            {
                                objMakeFig.Clear();
                            }
                            break;

                        case MemberEnums.ScallopKind.SnipLine:
                            if (!zLNScallop.MakeScallop_SnipSlant(objFig2[0], objFig2[1], Arc2D.ArcEnums.ArcDirection.Clockwise, dblGetSc_R, out objMakeFig))
                            {
                                objMakeFig.Clear();
                            }
                            break;

                        case MemberEnums.ScallopKind.CornerR:
                            if (!zLNScallop.MakeScallop_CornerR(objFig2[0], objFig2[1], Arc2D.ArcEnums.ArcDirection.Clockwise, dblGetSc_R, out objMakeFig))
                            {
                                objMakeFig.Clear();
                            }
                            break;

                        case MemberEnums.ScallopKind.AngScp:
                            // AngScp is the only builder that takes dblSc_Ang.
                            if (!zLNScallop.MakeScallop_AngScp(objFig2[0], objFig2[1], Arc2D.ArcEnums.ArcDirection.Clockwise, dblGetSc_R, dblSc_Ang, out objMakeFig))
                            {
                                objMakeFig.Clear();
                            }
                            break;

                        // 溶接接合スカラップ
                        case MemberEnums.ScallopKind.Weld_ArcArc:
                        case MemberEnums.ScallopKind.Weld_LineArc:
                        case MemberEnums.ScallopKind.Weld_ArcArc2:
                            // Forward build, clockwise from entry 0 to entry 1, passing the end
                            // cut length and blnWELCut.
                            if (!blnWeldCut)
                            {
                                if (enmScKind == MemberEnums.ScallopKind.Weld_ArcArc)
                                {
                                    zLNScallop.MakeScallop_WeldArcArc(objFig2[0], objFig2[1], Arc2D.ArcEnums.ArcDirection.Clockwise, dblGetSc_R, dblGetSc_R2, dblWeldCutEP, blnWELCut, out objMakeFig);
                                }
                                else if (enmScKind == MemberEnums.ScallopKind.Weld_LineArc)
                                {
                                    zLNScallop.MakeScallop_WeldLineArc(objFig2[0], objFig2[1], Arc2D.ArcEnums.ArcDirection.Clockwise, dblGetSc_R, dblGetSc_R2, dblWeldSc_Ang, dblWeldCutEP, blnWELCut, out objMakeFig);
                                }
                                else if (enmScKind == MemberEnums.ScallopKind.Weld_ArcArc2)
                                {
                                    zLNScallop.MakeScallop_WeldArcArc2(objFig2[0], objFig2[1], Arc2D.ArcEnums.ArcDirection.Clockwise, dblGetSc_R, dblGetSc_R2, dblWeldCutEP, blnWELCut, out objMakeFig);
                                }
                                // 作成できない場合、同じ辺の次の図形で再作成する
                                while (objMakeFig.Count == 0)
                                {
                                    // If nothing was built, entry 1 steps on to the next figure
                                    // while that figure has the same side kind, widening the run
                                    // to be replaced. The retry stops at the first change of side
                                    // kind.
                                    int intNextFig = intFig_Index[1] + 1;
                                    if (intNextFig > objPart.Figure.Count - 1) intNextFig = 0;
                                    if (objFig2[1].SideKind != objPart.Figure[intNextFig].SideKind) break;
                                    intFig_Index[1] = intNextFig;
                                    objFig2[1] = objPart.Figure[intFig_Index[1]];
                                    if (enmScKind == MemberEnums.ScallopKind.Weld_ArcArc)
                                    {
                                        zLNScallop.MakeScallop_WeldArcArc(objFig2[0], objFig2[1], Arc2D.ArcEnums.ArcDirection.Clockwise, dblGetSc_R, dblGetSc_R2, dblWeldCutEP, blnWELCut, out objMakeFig);
                                    }
                                    else if (enmScKind == MemberEnums.ScallopKind.Weld_LineArc)
                                    {
                                        zLNScallop.MakeScallop_WeldLineArc(objFig2[0], objFig2[1], Arc2D.ArcEnums.ArcDirection.Clockwise, dblGetSc_R, dblGetSc_R2, dblWeldSc_Ang, dblWeldCutEP, blnWELCut, out objMakeFig);
                                    }
                                    else if (enmScKind == MemberEnums.ScallopKind.Weld_ArcArc2)
                                    {
                                        zLNScallop.MakeScallop_WeldArcArc2(objFig2[0], objFig2[1], Arc2D.ArcEnums.ArcDirection.Clockwise, dblGetSc_R, dblGetSc_R2, dblWeldCutEP, blnWELCut, out objMakeFig);
                                    }
                                }
                            }
                            else
                            {
                                // 逆方向から作成する
                                Types.Figure2D[] objFig_Temp = new Types.Figure2D[2];
                                // Corners marked blnWeldCut are built backwards: copies of the two
                                // figures are swapped and reversed, and the builder runs
                                // counter-clockwise, so the end cut length is measured from the
                                // other side.
                                objFig_Temp[0] = new Types.Figure2D(ref objFig2[1]);
                                objFig_Temp[1] = new Types.Figure2D(ref objFig2[0]);
                                objFig_Temp[0].ReverseSE();
                                objFig_Temp[1].ReverseSE();
                                if (enmScKind == MemberEnums.ScallopKind.Weld_ArcArc)
                                {
                                    zLNScallop.MakeScallop_WeldArcArc(objFig_Temp[0], objFig_Temp[1], Arc2D.ArcEnums.ArcDirection.Conter, dblGetSc_R, dblGetSc_R2, dblWeldCutEP, blnWELCut, out objMakeFig);
                                }
                                else if (enmScKind == MemberEnums.ScallopKind.Weld_LineArc)
                                {
                                    zLNScallop.MakeScallop_WeldLineArc(objFig_Temp[0], objFig_Temp[1], Arc2D.ArcEnums.ArcDirection.Conter, dblGetSc_R, dblGetSc_R2, dblWeldSc_Ang, dblWeldCutEP, blnWELCut, out objMakeFig);
                                }
                                else if (enmScKind == MemberEnums.ScallopKind.Weld_ArcArc2)
                                {
                                    zLNScallop.MakeScallop_WeldArcArc2(objFig_Temp[0], objFig_Temp[1], Arc2D.ArcEnums.ArcDirection.Conter, dblGetSc_R, dblGetSc_R2, dblWeldCutEP, blnWELCut, out objMakeFig);
                                }
                                // 作成できない場合、同じ辺の前の図形で再作成する
                                while (objMakeFig.Count == 0)
                                {
                                    // On failure, entry 0 steps back through figures of the same
                                    // side kind, and its reversed copy is rebuilt each time.
                                    int intPrevFig = intFig_Index[0] - 1;
                                    if (intPrevFig < 0) intPrevFig = objPart.Figure.Count - 1;
                                    if (objFig2[0].SideKind != objPart.Figure[intPrevFig].SideKind) break;
                                    intFig_Index[0] = intPrevFig;
                                    objFig2[0] = objPart.Figure[intFig_Index[0]];
                                    objFig_Temp[1] = new Types.Figure2D(ref objFig2[0]);
                                    objFig_Temp[1].ReverseSE();
                                    if (enmScKind == MemberEnums.ScallopKind.Weld_ArcArc)
                                    {
                                        zLNScallop.MakeScallop_WeldArcArc(objFig_Temp[0], objFig_Temp[1], Arc2D.ArcEnums.ArcDirection.Conter, dblGetSc_R, dblGetSc_R2, dblWeldCutEP, blnWELCut, out objMakeFig);
                                    }
                                    else if (enmScKind == MemberEnums.ScallopKind.Weld_LineArc)
                                    {
                                        zLNScallop.MakeScallop_WeldLineArc(objFig_Temp[0], objFig_Temp[1], Arc2D.ArcEnums.ArcDirection.Conter, dblGetSc_R, dblGetSc_R2, dblWeldSc_Ang, dblWeldCutEP, blnWELCut, out objMakeFig);
                                    }
                                    else if (enmScKind == MemberEnums.ScallopKind.Weld_ArcArc2)
                                    {
                                        zLNScallop.MakeScallop_WeldArcArc2(objFig_Temp[0], objFig_Temp[1], Arc2D.ArcEnums.ArcDirection.Conter, dblGetSc_R, dblGetSc_R2, dblWeldCutEP, blnWELCut, out objMakeFig);
                                    }
                                }
                                if (objMakeFig.Count > 0)
                                {
                                    // The backward result is reversed in order and each figure is
                                    // reversed, so it runs forward from entry 0 to entry 1 like
                                    // the output of the other builders.
                                    objMakeFig.Reverse();
                                    for (int k = 0; k < objMakeFig.Count; k++)
                                    {
                                        objMakeFig[k].ReverseSE();
                                    }
                                }
                            }
                            break;

                        case MemberEnums.ScallopKind.Weld_NonScalop:
                            // 溶接接合スカラップ：NONSCALOP
                            if (!blnWeldCut)
                            {
                                // Corners marked blnWeldCut swap width and height. Example: width
                                // 15 and height 25 are passed as 25 and 15 on an upper-right or
                                // lower-left corner.
                                zLNScallop.MakeScallop_WeldNon(objFig2[0], objFig2[1], dblWeldCutW, dblWeldCutH, out objMakeFig);
                            }
                            else
                            {
                                zLNScallop.MakeScallop_WeldNon(objFig2[0], objFig2[1], dblWeldCutH, dblWeldCutW, out objMakeFig);
                            }
                            break;

                        // The OutlineR and CurveR builders return no status, so only an empty
                        // result means no change.
                        case MemberEnums.ScallopKind.OutlineR:
                            // 曲げ外周外斜面設定
                            zLNScallop.Make_OutlineR(objFig2[0], objFig2[1], Arc2D.ArcEnums.ArcDirection.Clockwise, dblGetSc_R, out objMakeFig);
                            break;

                        case MemberEnums.ScallopKind.CurveR:
                            zLNScallop.Make_CurveR(objFig2[0], objFig2[1], dblGetSc_R, out objMakeFig);
                            break;

                        // ロール品
                        case MemberEnums.ScallopKind.Roll_OutlineR:
                            // Roll outline corners use MakeScallop_OutCornerR with the roll
                            // outline radius found in the site switch.
                            if (!zLNScallop.MakeScallop_OutCornerR(objFig2[0], objFig2[1], Arc2D.ArcEnums.ArcDirection.Clockwise, dblGetSc_R, out objMakeFig))
                            {
                                objMakeFig.Clear();
                            }
                            break;

                        // 溶接Gap板厚回避
                        case MemberEnums.ScallopKind.Avoid_PlateThick:
                            // Avoid_PlateThick uses the normal scallop builder with its fixed
                            // radius.
                            if (!zLNScallop.MakeScallop_Normal(objFig2[0], objFig2[1], Arc2D.ArcEnums.ArcDirection.Clockwise, dblGetSc_R, out objMakeFig))
                            {
                                objMakeFig.Clear();
                            }
                            break;
                    }

                    // The run from entry 0 through entry 1 is removed, and the built figures take
                    // its place. Example: indexes 3 and 4 remove 2 figures and insert at 3.
                    if (objMakeFig.Count != 0)
                    {
                        // 元の図形を削除
                        int intInsert;
                        if (intFig_Index[1] > intFig_Index[0])
                        {
                            int intRemoveCount = intFig_Index[1] - intFig_Index[0] + 1;
                            objPart.Figure.RemoveRange(intFig_Index[0], intRemoveCount);
                            intInsert = intFig_Index[0];
                        }
                        else
                        {
                            // Wrapped case: the tail from index 0 to the end of the list is
                            // removed first, then the head from 0 through index 1. The insert
                            // position is the end of the remaining figures.
                            intInsert = intFig_Index[0];
                            // Example: 10 figures with indexes 8 and 1. Figures 8 and 9 are
                            // removed, then 0 and 1, leaving 6, and the new figures go after them.
                            int intTailCount = objPart.Figure.Count - intFig_Index[0];
                            objPart.Figure.RemoveRange(intFig_Index[0], intTailCount);
                            intInsert -= intTailCount;

                            int intHeadCount = intFig_Index[1] + 1;
                            objPart.Figure.RemoveRange(0, intHeadCount);
                            intInsert -= intHeadCount;
                            intInsert = objPart.Figure.Count;
                        }

                        // 図形を挿入する
                        for (int k = objMakeFig.Count - 1; k >= 0; k--)
                        {
                            // Insertion runs from the last built figure to the first at one fixed
                            // position, so the figures end in built order. Example: A, B and C at
                            // position 6 of 6 figures: C is added at the end, then B and A are
                            // inserted at 6, giving A, B, C.
                            Types.Figure2D objFigT = new Types.Figure2D(objMakeFig[k]);

                            // Past the end the figure is appended. The position is then valid, so
                            // later figures are inserted before it.
                            if (intInsert > objPart.Figure.Count - 1)
                            {
                                objPart.Figure.Add(objFigT);
                            }
                            else if (intInsert >= 0)
                            {
                                objPart.Figure.Insert(intInsert, objFigT);
                            }
                        }
                    }
                }
            }
        }

        #endregion

    }
}
