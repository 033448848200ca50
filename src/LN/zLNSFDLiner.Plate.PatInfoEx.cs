/*
 * Works out a plate's standard-pattern details and also holds its constructors and small helpers.
 * Get_PatInfoEx runs in a fixed order. It maps PatInfo.Type, and for one type also Kind, to a use
 * category. It then collects the distinct cut kinds from the side kinds of every part's figures,
 * chooses a shape pattern from the use and that list, chooses a cut-off method from the use, the
 * pattern and Thick, and finally scans the figures' weld settings. Each step reads earlier
 * results, so the steps cannot be reordered freely.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

using Geometry;
using SteelFrame;

namespace LN
{
    /// <summary>
    /// SF_ zSFDLiner
    /// </summary>
    public partial class zLNSFDLiner
    {
        #region <<<Types>>>

        /// <summary>
        /// zLNSFDLiner
        /// </summary>
        public partial class Types
        {
            #region <<<Plate>>>

            /// <summary>
            /// Plate
            /// </summary>
            public partial class Plate : IDLCopy<Plate>
            {
                /// <summary>
                /// Get_PatInfoEx 定型化情報(詳細情報)を取得します
                /// </summary>
                /// <param name="renmUse">用途</param>
                /// <param name="renmPattern">形状パターン</param>
                /// <param name="renmCutOff">切断方法</param>
                /// <param name="renmWeld">溶接処理</param>
                /// <param name="rcolPLCut">PL切断種別</param>
                public void Get_PatInfoEx(out Enums.PatInfo_Use renmUse, out Enums.PatInfo_Pattern renmPattern, out Enums.PatInfo_CutOff renmCutOff, out Enums.PatInfo_Weld renmWeld, out List<Enums.PatInfo_PLCut> rcolPLCut)
                {
                    // 用途分類
                    renmUse = Enums.PatInfo_Use.None;
                    // renmUse was set to None just above, so it stays None for any type not
                    // listed, for RCSHybrid_Core_TempPL, and for a BaseRib plate whose Kind is not
                    // Base_Rib. The later steps treat None as Kata shape with gas cutting. Several
                    // use values are shared across unrelated type families, so the use alone does
                    // not identify the type; the shape and cut-off steps check PatInfo.Type again
                    // where it matters.
                    switch (PatInfo.Type)
                    {
                        // 柱脚PL
                        // ベースPL・リブPL
                        case Enums.PatInfo_Type.Base:
                            renmUse = Enums.PatInfo_Use.Base;
                            break;

                        // フィラー
                        // ER棒
                        case Enums.PatInfo_Type.Splice:
                        // ER棒
                        case Enums.PatInfo_Type.ErPiece:
                        // フィラー
                        case Enums.PatInfo_Type.Filler:
                            // Splice, ErPiece and Filler all land on Splice. The shape step
                            // separates them again: ErPiece gets the rectangle test, while Splice
                            // and Filler always become Sun.
                            renmUse = Enums.PatInfo_Use.Splice;
                            break;

                        // ガセット,柱梁それぞれのガセット
                        case Enums.PatInfo_Type.PostGpl:
                        case Enums.PatInfo_Type.CoPostGpl:
                        case Enums.PatInfo_Type.BeamGpl:

                        case Enums.PatInfo_Type.CoPostGpl_Bkt:
                        case Enums.PatInfo_Type.CoPostGpl_Cnt:
                        case Enums.PatInfo_Type.CoPostGpl_LB:
                        case Enums.PatInfo_Type.CoPostGpl_SB:

                        case Enums.PatInfo_Type.BeamGpl_Bkt:
                        case Enums.PatInfo_Type.BeamGpl_Cnt:
                        case Enums.PatInfo_Type.BeamGpl_LB:
                        case Enums.PatInfo_Type.BeamGpl_SB:

                        // ガセット (柱脚)
                        // ガセット (柱脚)
                        case Enums.PatInfo_Type.PostGpl_Col:
                        case Enums.PatInfo_Type.PostGpl_Pos:
                        case Enums.PatInfo_Type.BeamGpl_Brc:
                        case Enums.PatInfo_Type.CoPostGpl_Brc:
                            // Every gusset variant maps to Gusset, including the CPCon and GPCon
                            // groups further down, so all of them come out as Kata and gas cut.
                            renmUse = Enums.PatInfo_Use.Gusset;
                            break;

                        // 目板
                        case Enums.PatInfo_Type.JoinPlate:
                            // JoinPL is in the group whose shape can turn to Sun through the
                            // rectangle test, but its cut-off is always Gas.
                            renmUse = Enums.PatInfo_Use.JoinPL;
                            break;

                        // 補剛板
                        case Enums.PatInfo_Type.Stiffener:

                        // 補剛板
                        case Enums.PatInfo_Type.Stiffener_Bkt:

                        // 補剛板
                        case Enums.PatInfo_Type.Stiffener_Cnt:

                        // 補剛板
                        case Enums.PatInfo_Type.Stiffener_LB:

                        // 補剛板
                        case Enums.PatInfo_Type.Stiffener_SB:

                        // 補剛板
                        case Enums.PatInfo_Type.Stiffener_Col:

                        // 補剛板
                        case Enums.PatInfo_Type.Stiffener_Pos:

                        // 補剛板 Ｃ
                        case Enums.PatInfo_Type.Core_Stiffener:
                            // Each stiffener variant maps to Stiffener, which the later steps fix
                            // as Kata and Gas. BracketRib below joins them instead of Rib.
                            renmUse = Enums.PatInfo_Use.Stiffener;
                            break;

                        // 母材リブPL
                        case Enums.PatInfo_Type.BaseRib:
                            // BaseRib is the only type whose use also depends on Kind. With Kind
                            // Base_Rib it becomes Base; with any other Kind nothing is assigned,
                            // so the None default remains.
                            if (Kind == Enums.PlateKind.Base_Rib)
                            {
                                renmUse = Enums.PatInfo_Use.Base;
                            }
                            break;

                        // 仕口（Ｔ通し）丸柱PL
                        // 円形SRC柱PL
                        case Enums.PatInfo_Type.Core_TDia:

                        case Enums.PatInfo_Type.SRCDia:
                            // Core_TDia is one of two uses, with SetBackPL, whose rectangular
                            // single-part plates thinner than 10 are sheared instead of gas cut.
                            renmUse = Enums.PatInfo_Use.Core_TDia;
                            break;

                        // 仕口（Ｔ通し以外）丸柱PL
                        // 円形SRC内側鉄骨PL
                        // 円形SRC柱PL(SRC直交鉄骨継ぎ手用)
                        // 仕口（Ｔ通し以外）角形H鋼PL
                        case Enums.PatInfo_Type.Core_IDia:

                        case Enums.PatInfo_Type.SRCInnerDia:

                        case Enums.PatInfo_Type.SRCCore_HPL:

                        case Enums.PatInfo_Type.Core_HPL:
                            // Core_IDia plates can become Sun through the rectangle test, yet they
                            // are always gas cut whatever their thickness.
                            renmUse = Enums.PatInfo_Use.Core_IDia;
                            break;

                        // 角形柱PL
                        // SRC柱PL
                        // SRC柱PL(SRC-柱フランジ)
                        // SRC柱PL(SRC-柱ウェブ)
                        // Ｓ柱PL
                        // Ｓ柱PL(Ｓ-柱フランジ)
                        // Ｓ柱PL(Ｓ-柱ウェブ)
                        // SRC柱PL-スチフナ(SRC継手用)
                        // Ｓ柱ＰＬスチフナ
                        case Enums.PatInfo_Type.Core_Panel:

                        case Enums.PatInfo_Type.SRCCore:

                        case Enums.PatInfo_Type.SRCCore_FLG:

                        case Enums.PatInfo_Type.SRCCore_WEB:

                        case Enums.PatInfo_Type.Core_VPL:

                        case Enums.PatInfo_Type.Core_FLG:

                        case Enums.PatInfo_Type.Core_WEB:

                        case Enums.PatInfo_Type.SRCCore_Stiffener:

                        case Enums.PatInfo_Type.Core_StiffenerH:
                            // Core_Plate follows the same rules as Core_IDia: Kata or Sun by the
                            // rectangle test, and Gas in every case.
                            renmUse = Enums.PatInfo_Use.Core_Plate;
                            break;

                        // 頂版
                        // 地組ピース上版PL
                        case Enums.PatInfo_Type.TopPL:
                        case Enums.PatInfo_Type.ErectionPiece_TopPL:
                            // TopPL and ErectionPiece_TopPL share Core_IDia with the inner
                            // diaphragm types, so they get the rectangle test and are always gas
                            // cut.
                            renmUse = Enums.PatInfo_Use.Core_IDia;
                            break;

                        // バーチカルBH
                        // 柱梁取合PL、BH・ＨＰＬ
                        // BH-フランジPL・三角){
                        // BH-ウェブPL・ドキ){
                        // BH-フランジPL){
                        // BH-ウェブPL){
                        case Enums.PatInfo_Type.BH:
                        case Enums.PatInfo_Type.BH_FLG:
                        case Enums.PatInfo_Type.BH_WEB:
                        case Enums.PatInfo_Type.BH_FLG2:
                        case Enums.PatInfo_Type.BH_WEB2:
                        // 間柱取合PL、BH・ＨＰＬ-フランジPL
                        // 間柱取合PL、BH・ＨＰＬ-ウェブPL
                        case Enums.PatInfo_Type.BrcBH_FLG:
                        case Enums.PatInfo_Type.BrcBH_WEB:
                        // SRCBH-フランジPL
                        // SRCBH-ウェブPL
                        case Enums.PatInfo_Type.SRCBH_FLG2:
                        case Enums.PatInfo_Type.SRCBH_WEB2:
                            // The BH group, with the Hance and BktWEB types further down, can turn
                            // Sun through the rectangle test but is always gas cut.
                            renmUse = Enums.PatInfo_Use.BH;
                            break;

                        // 母屋ＰＣ
                        // 母屋ＰＣ取合
                        // 母屋ＰＣコーナー用継手(屋根)
                        // 母屋ＰＣコーナー継手
                        // 母屋ＰＣ無双継手
                        // 母屋ＰＣ母屋継手(上)(タイベース)
                        // 母屋ＰＣ母屋継手(下)
                        // 母屋ＰＣ母屋コーナー継手(タイベース)
                        case Enums.PatInfo_Type.MoyaPiece:

                        case Enums.PatInfo_Type.PieceSupport_Roof:

                        case Enums.PatInfo_Type.PieceConnect_Roof:

                        case Enums.PatInfo_Type.PieceCorner_Roof:

                        case Enums.PatInfo_Type.PieceSupport_Main:

                        case Enums.PatInfo_Type.PieceConnect_Main:

                        case Enums.PatInfo_Type.PieceCorner_Main:
                            // PurlinPiece is fixed as Kata and Gas. MoyaRotKeep and
                            // zElvodor_RoofPiece_YKPiece are mapped to it as well.
                            renmUse = Enums.PatInfo_Use.PurlinPiece;
                            break;

                        // PC妻母屋ＰＣ母材オフセット
                        // PC妻母屋ＰＣ母材オフセット取合
                        // PC妻母屋ＰＣコーナー用継手（母材オフセット用)
                        // PC妻母屋ＰＣ母材オフセット取合い
                        // PC妻母屋ＰＣ母材オフセット取合い
                        // PC妻母屋ＰＣコーナー用継手（母材オフセット用)
                        case Enums.PatInfo_Type.PieceSupport_WallMaterial:

                        case Enums.PatInfo_Type.PieceConnect_WallMaterial:

                        case Enums.PatInfo_Type.PieceCorner_WallMaterial:

                        case Enums.PatInfo_Type.PieceSupport_Main_WallMaterial:

                        case Enums.PatInfo_Type.PieceConnect_Main_WallMaterial:

                        case Enums.PatInfo_Type.PieceCorner_Main_WallMaterial:
                            // The wall-material piece types share Dbc with DBCPiece and DBCParts,
                            // which is fixed as Kata and Gas.
                            renmUse = Enums.PatInfo_Use.Dbc;
                            break;

                        // 屋根重ね梁 両端ＰＬ板
                        // 屋根重ね梁 両端ＰＬ板(かめ加工)
                        // 屋根重ね梁 かめ加工なし(片吊り)
                        // ブレース用PL(レディメイド)
                        // ブレース座金
                        // 単板ブレース側取付PL(屋根重ね梁用)
                        // 梁ブレース
                        // 間柱ブレース
                        // 母屋ブレース
                        // ブレース継手
                        // 単板ブレース取付PL
                        case Enums.PatInfo_Type.BraceSheet:

                        case Enums.PatInfo_Type.BraceKame:

                        case Enums.PatInfo_Type.BraceCombi:

                        case Enums.PatInfo_Type.BrReadyMade:

                        case Enums.PatInfo_Type.BraceWasher:

                        case Enums.PatInfo_Type.BraceSheet_Col:

                        case Enums.PatInfo_Type.BraceSheet_Pos:

                        case Enums.PatInfo_Type.BraceSheet_Bkt:

                        case Enums.PatInfo_Type.BraceSheet_Cnt:

                        case Enums.PatInfo_Type.BraceSheet_LB:

                        case Enums.PatInfo_Type.BraceSheet_SB:
                            // Each brace-sheet variant, plus BrReadyMade and BraceWasher, maps to
                            // BraceSheet, which is fixed as Kata and Gas.
                            renmUse = Enums.PatInfo_Use.BraceSheet;
                            break;

                        // セットバックのあて板
                        case Enums.PatInfo_Type.SetbackPL:
                            // SetBackPL gets the rectangle test and the thickness-based choice
                            // between gas cutting and shearing.
                            renmUse = Enums.PatInfo_Use.SetBackPL;
                            break;

                        // スリーブの外側の板
                        case Enums.PatInfo_Type.SleevePL:
                            // SleevePL is fixed as Kata and Gas.
                            renmUse = Enums.PatInfo_Use.SleevePL;
                            break;

                        // 母屋フィラー
                        case Enums.PatInfo_Type.MoyaFiller:
                            // The Filler use always gives Sun with Gas. This differs from the
                            // Filler type, which goes through Splice and can be sheared when
                            // thinner than 10.
                            renmUse = Enums.PatInfo_Use.Filler;
                            break;

                        // 母屋フィラー換気側
                        case Enums.PatInfo_Type.MoyaFilVent:
                            renmUse = Enums.PatInfo_Use.Filler;
                            break;

                        // 母屋回転防止材
                        case Enums.PatInfo_Type.MoyaRotKeep:
                            // MoyaRotKeep joins the purlin pieces rather than the purlin fillers
                            // above it.
                            renmUse = Enums.PatInfo_Use.PurlinPiece;
                            break;

                        // ブレースフィラー
                        case Enums.PatInfo_Type.BraceFiller:
                            // BraceFiller, Filler_BtoB, DBCFiller and zElvodor_Joint_Filler all
                            // use Filler, so they are Sun and gas cut whatever their thickness.
                            renmUse = Enums.PatInfo_Use.Filler;
                            break;

                        // リブプレート
                        case Enums.PatInfo_Type.Rib:

                        // リブ
                        case Enums.PatInfo_Type.Rib_Col:

                        // リブ
                        case Enums.PatInfo_Type.Rib_Pos:

                        // リブ
                        case Enums.PatInfo_Type.Rib_Bkt:

                        // リブ
                        case Enums.PatInfo_Type.Rib_Cnt:

                        // リブ
                        case Enums.PatInfo_Type.Rib_LB:

                        // リブ
                        case Enums.PatInfo_Type.Rib_SB:

                        // ブレース補剛リブプレート
                        case Enums.PatInfo_Type.Rib_Brc:

                        // 間柱リブ
                        case Enums.PatInfo_Type.Rib_Roof:

                        // 母材リブ
                        case Enums.PatInfo_Type.Rib_WallMaterial:
                            // Each rib variant maps to Rib, which is fixed as Kata and Gas.
                            renmUse = Enums.PatInfo_Use.Rib;
                            break;

                        // ブレース梁仕口リブ(シート)
                        case Enums.PatInfo_Type.BrcRibSheet:
                            renmUse = Enums.PatInfo_Use.Rib;
                            break;

                        // ブレース梁仕口リブ(三角)
                        case Enums.PatInfo_Type.BrcRibTri:
                            renmUse = Enums.PatInfo_Use.Rib;
                            break;

                        // フィラー ブレース（ガセット－ガセット間）
                        case Enums.PatInfo_Type.Filler_BtoB:
                            renmUse = Enums.PatInfo_Use.Filler;
                            break;

                        // 柱ブラケットリブ
                        case Enums.PatInfo_Type.BracketRib:
                            // BracketRib maps to Stiffener despite being a rib, though both uses
                            // end as Kata and Gas.
                            renmUse = Enums.PatInfo_Use.Stiffener;
                            break;

                        // Ｋ/ＣＨＳ-ＤＢＣピース
                        case Enums.PatInfo_Type.DBCPiece:
                            // DBCPiece and DBCParts share Dbc, while DBCFiller goes to Filler and
                            // therefore becomes Sun.
                            renmUse = Enums.PatInfo_Use.Dbc;
                            break;

                        // Ｋ/ＣＨＳ-ＤＢＣフィラー
                        case Enums.PatInfo_Type.DBCFiller:
                            renmUse = Enums.PatInfo_Use.Filler;
                            break;

                        // Ｋ/ＣＨＳ-ＤＢＣ部品
                        case Enums.PatInfo_Type.DBCParts:
                            renmUse = Enums.PatInfo_Use.Dbc;
                            break;

                        // コーナーカット併用ガセット
                        // コーナーカット併用付加梁用ガセット
                        // コーナーカット併用付加梁用ガセット
                        // コーナーカット併用付加梁用ガセット
                        // コーナーカット併用付加梁用ガセット
                        case Enums.PatInfo_Type.CPConGpl:

                        case Enums.PatInfo_Type.CPConGp_Bkt:

                        case Enums.PatInfo_Type.CPConGp_Cnt:

                        case Enums.PatInfo_Type.CPConGp_LB:

                        case Enums.PatInfo_Type.CPConGp_SB:
                            // The corner-cut gusset variants map to Gusset like the main gusset
                            // group.
                            renmUse = Enums.PatInfo_Use.Gusset;
                            break;

                        // 階段用仕口板
                        // 階段用仕口板(フランジ用)
                        // 階段用仕口板(ウェブ用)
                        // Ｌ形梁PL
                        case Enums.PatInfo_Type.HanceTriPL:

                        case Enums.PatInfo_Type.HanceBHPL_FLG:

                        case Enums.PatInfo_Type.HanceBHPL_WEB:

                        case Enums.PatInfo_Type.BktWEB_xPL:
                            // The Hance types and BktWEB_xPL map to BH and get the rectangle test.
                            renmUse = Enums.PatInfo_Use.BH;
                            break;

                        // ジョイントパイプPL_フランジ用
                        case Enums.PatInfo_Type.JointPipe_FLG:
                            // JointPipe_FLG is the one Splice type that is later forced to Kata
                            // and gas cutting.
                            renmUse = Enums.PatInfo_Use.Splice;
                            break;

                        // ジョイントパイプPL_FLG側リブ
                        case Enums.PatInfo_Type.JointPipe_FLGRib:
                            // JointPipe_FLGRib and ConnectFLG map to Rib, unlike JointPipe_FLG,
                            // which is a Splice.
                            renmUse = Enums.PatInfo_Use.Rib;
                            break;

                        // 接合座金
                        case Enums.PatInfo_Type.ConnectFLG:
                            renmUse = Enums.PatInfo_Use.Rib;
                            break;

                        // ジョイントパネル併用ガセット
                        case Enums.PatInfo_Type.GPConGpl:

                        case Enums.PatInfo_Type.GPConGp_Bkt:

                        case Enums.PatInfo_Type.GPConGp_Cnt:

                        case Enums.PatInfo_Type.GPConGp_LB:

                        case Enums.PatInfo_Type.GPConGp_SB:
                            // The joint-panel gusset variants map to Gusset like the other gusset
                            // groups.
                            renmUse = Enums.PatInfo_Use.Gusset;
                            break;

                        // 帯おさえ
                        case Enums.PatInfo_Type.EndPlate:
                            // EndPlate and BaseSupPL map to Base, which is fixed as Kata and Gas.
                            renmUse = Enums.PatInfo_Use.Base;
                            break;

                        // アンカーフレーム受ＰＬ
                        case Enums.PatInfo_Type.BaseSupPL:
                            renmUse = Enums.PatInfo_Use.Base;
                            break;

                        // 地組ピース貫通板
                        case Enums.PatInfo_Type.ErectionPiece_ThroughPL:
                            // ErectionPiece_ThroughPL shares Core_TDia, so a thin rectangular one
                            // can be sheared.
                            renmUse = Enums.PatInfo_Use.Core_TDia;
                            break;

                        // 住金ベース付柱脚　ペデスPL
                        // 住金ベース付柱脚　上ベースPL
                        // 住金ベース付柱脚　リブT型PL
                        // 住金ベース付柱脚　リブPL
                        case Enums.PatInfo_Type.zElvodor_QFU_PedestalPL:

                        case Enums.PatInfo_Type.zElvodor_QFU_UpBasePL:

                        case Enums.PatInfo_Type.zElvodor_QFU_RibTPL:

                        case Enums.PatInfo_Type.zElvodor_QFU_RibPL:
                            // The four zElvodor base types map to Base.
                            renmUse = Enums.PatInfo_Use.Base;
                            break;

                        // 住金継手フィラー
                        case Enums.PatInfo_Type.zElvodor_Joint_Filler:
                            // This joint filler goes to the Filler use, not to Splice, so it is
                            // never sheared.
                            renmUse = Enums.PatInfo_Use.Filler;
                            break;

                        // 住金継手T型スプリットT型PL
                        // 住金継手T型スプリットT型スチフナPL
                        case Enums.PatInfo_Type.zElvodor_Joint_SplitT_FLGPL:

                        case Enums.PatInfo_Type.zElvodor_Joint_SplitT_WEBPL:
                            // Both split-T plates map to Splice, so they are always Sun and
                            // sheared when Thick is below 10.
                            renmUse = Enums.PatInfo_Use.Splice;
                            break;

                        // 住金継手T型スプリットT型リブPL
                        case Enums.PatInfo_Type.zElvodor_Joint_SplitT_RibPL:
                            renmUse = Enums.PatInfo_Use.Rib;
                            break;

                        // 住金屋根ピース　YK-ピース
                        case Enums.PatInfo_Type.zElvodor_RoofPiece_YKPiece:
                            renmUse = Enums.PatInfo_Use.PurlinPiece;
                            break;

                        // 住金ブレース仕口溶接　リブPL
                        case Enums.PatInfo_Type.zElvodor_TioTK_RibPL:
                            // Rib-plate types do not all map to Rib: this one maps to Base, and
                            // zElvodor_Splice_RibPL below maps to Splice.
                            renmUse = Enums.PatInfo_Use.Base;
                            break;

                        // 住金ブレース継手溶接　リブPL
                        case Enums.PatInfo_Type.zElvodor_Splice_RibPL:
                            renmUse = Enums.PatInfo_Use.Splice;
                            break;

                        // ハイブリット部材溶接(住金品)　コアリブPL 
                        case Enums.PatInfo_Type.RCSHybrid_Core_RibPL:
                            // The hybrid core rib maps to Rib, while the temporary plate below
                            // assigns nothing.
                            renmUse = Enums.PatInfo_Use.Rib;
                            break;

                        // ハイブリット部材溶接(住金品)　仮押さえPL（つなぎ材用）
                        case Enums.PatInfo_Type.RCSHybrid_Core_TempPL:
                            // Nothing is assigned here, so renmUse stays None, as in the default
                            // branch.
                            break;

                        // 空状態
                        default:
                            break;
                    }

                    // 形状
                    rcolPLCut = new List<Enums.PatInfo_PLCut>();
                    // コンポーネント
                    for (int i = 0; i < Parts.Count; i++)
                    {
                        // rcolPLCut is always a new list. It is empty when Parts is empty or when
                        // no figure has a scallop side kind. Parts are visited in order, and
                        // within each part its figures in order.
                        Types.PlateParts wobjParts = Parts[i];

                        // 切断方法
                        for (int j = 0; j < wobjParts.Figure.Count; j++)
                        {
                            Types.Figure2D wobjFigure = wobjParts.Figure[j];

                            // Each figure adds at most one cut kind, and the Contains checks
                            // prevent duplicates. The list therefore holds at most four entries:
                            // ShibanNormal, ShibanCup, ShibanSnip and CornerCut.
                            if (wobjFigure.SideKind == Enums.Figure2DSideKind2.xScallop_Normal)
                            {
                                // 通常スカラップ
                                if (rcolPLCut.Contains(Enums.PatInfo_PLCut.ShibanNormal) == false)
                                {
                                    rcolPLCut.Add(Enums.PatInfo_PLCut.ShibanNormal);
                                }
                            }
                            else if (wobjFigure.SideKind == Enums.Figure2DSideKind2.xScallop_SnipCut)
                            {
                                // カップファイ
                                if (rcolPLCut.Contains(Enums.PatInfo_PLCut.ShibanCup) == false)
                                {
                                    rcolPLCut.Add(Enums.PatInfo_PLCut.ShibanCup);
                                }
                            }
                            else if (wobjFigure.SideKind == Enums.Figure2DSideKind2.xScallop_SnipLine)
                            {
                                // スニップライン
                                if (rcolPLCut.Contains(Enums.PatInfo_PLCut.ShibanSnip) == false)
                                {
                                    rcolPLCut.Add(Enums.PatInfo_PLCut.ShibanSnip);
                                }
                            }
                            else if (wobjFigure.SideKind == Enums.Figure2DSideKind2.xScallop_CornerR)
                            {
                                // コーナーカット
                                // コーナー付近のみR or C のときは「切断方法：柴万」とする
                                if (rcolPLCut.Contains(Enums.PatInfo_PLCut.CornerCut) == false)
                                {
                                    // A corner R side kind gives CornerCut and no Shiban entry.
                                    rcolPLCut.Add(Enums.PatInfo_PLCut.CornerCut);
                                }
                            }
                            else if (wobjFigure.SideKind == Enums.Figure2DSideKind2.xScallop_AngScp)
                            {
                                // 扇スカラップ
                                if (rcolPLCut.Contains(Enums.PatInfo_PLCut.ShibanNormal) == false)
                                {
                                    // The fan scallop (AngScp) has no cut kind of its own and
                                    // shares ShibanNormal with the normal scallop.
                                    rcolPLCut.Add(Enums.PatInfo_PLCut.ShibanNormal);
                                }
                            }
                            else if (
                                wobjFigure.SideKind == Enums.Figure2DSideKind2.xScallop_Weld_ArcArc
                                || wobjFigure.SideKind == Enums.Figure2DSideKind2.xScallop_Weld_LineArc
                                || wobjFigure.SideKind == Enums.Figure2DSideKind2.xScallop_Weld_ArcArc2
                                || wobjFigure.SideKind == Enums.Figure2DSideKind2.xScallop_Weld_NonScalop
                                )
                            {
                                // 揺れ止め梁用スカラップ
                                if (rcolPLCut.Contains(Enums.PatInfo_PLCut.ShibanNormal) == false)
                                {
                                    // All four Weld scallop kinds also give ShibanNormal, so a
                                    // plate mixing normal and weld scallops lists it only once.
                                    rcolPLCut.Add(Enums.PatInfo_PLCut.ShibanNormal);
                                }
                            }
                        }
                    }

                    // Sorting runs only for more than two entries. A list of one or two keeps the
                    // order in which figures first produced them. For example, a CornerR figure
                    // met before a Normal one gives [CornerCut, ShibanNormal]. Three or more
                    // entries are put in ascending order by mmtdSort_PLCut.
                    if (rcolPLCut.Count > 2)
                    {
                        // 並び替える
                        rcolPLCut.Sort(mmtdSort_PLCut);
                    }

                    // 形状パターン
                    renmPattern = Enums.PatInfo_Pattern.Kata;
                    // The pattern starts as Kata. It depends on renmUse and, for the rectangle
                    // test, on rcolPLCut being empty, so this step must run after both are filled.
                    switch (renmUse)
                    {
                        // 型
                        case Enums.PatInfo_Use.None:
                        case Enums.PatInfo_Use.Base:
                        case Enums.PatInfo_Use.Gusset:
                        case Enums.PatInfo_Use.Stiffener:
                        case Enums.PatInfo_Use.PurlinPiece:
                        case Enums.PatInfo_Use.BraceSheet:
                        case Enums.PatInfo_Use.SleevePL:
                        case Enums.PatInfo_Use.Rib:
                        case Enums.PatInfo_Use.Dbc:
                            renmPattern = Enums.PatInfo_Pattern.Kata;
                            break;

                        // 型/変形(同一平面の四角形)
                        case Enums.PatInfo_Use.Splice:
                            // Among Splice uses only JointPipe_FLG starts as Kata. Filler, Splice,
                            // ErPiece and the zElvodor splice types start as Sun.
                            if (PatInfo.Type == Enums.PatInfo_Type.JointPipe_FLG)
                            {
                                renmPattern = Enums.PatInfo_Pattern.Kata;
                            }
                            else
                            {
                                renmPattern = Enums.PatInfo_Pattern.Sun;
                            }

                            // ErPiece overrides that Sun. It becomes Kata and gets Sun back only
                            // if it passes the rectangle test.
                            if (PatInfo.Type == Enums.PatInfo_Type.ErPiece)
                            {
                                renmPattern = Enums.PatInfo_Pattern.Kata;
                                // The test needs exactly one part and no scallop cut kinds. For
                                // example, a single four-line part that has a ShibanNormal scallop
                                // stays Kata.
                                if (Parts.Count == 1 && rcolPLCut.Count == 0)
                                {
                                    PlateParts wobjParts = Parts[0];
                                    // コンポーネントの図形が四角の場合
                                    if (wobjParts.Figure.Count == 4)
                                    {
                                        // 角度を算出する
                                        Boolean bolCheck = true;
                                        // One angle is stored per edge, in figure order. The array
                                        // size equals the figure count, which is four here.
                                        Double[] dblDegs = new Double[wobjParts.Figure.Count];
                                        for (int i = 0; i < wobjParts.Figure.Count; i++)
                                        {
                                            // A figure that is not a Line ends the test before the
                                            // cast below, so the zDL_Line cast only ever runs on
                                            // Line figures.
                                            if (wobjParts.Figure[i].Kind != Enums.Figure2DKind.Line)
                                            {
                                                bolCheck = false;
                                                break;
                                            }

                                            zDL_Line wobjLine = (zDL_Line)wobjParts.Figure[i].Figure;
                                            // The edge angle is taken from start point Ps to end
                                            // point Pe. Both points are passed by ref, as
                                            // zDLCAD.Angle.Line's signature takes them.
                                            dblDegs[i] = zDLCAD.Angle.Line(ref wobjLine.Ps, ref wobjLine.Pe);
                                        }

                                        // 角度を比較する
                                        if (bolCheck == true)
                                        {
                                            Boolean bolCheck90 = true;
                                            // Only consecutive edges are compared, giving three
                                            // checks (1-2, 2-3 and 3-4). The last edge is not
                                            // compared with the first.
                                            for (int i = 1; i < dblDegs.Length; i++)
                                            {
                                                // Taking the absolute value accepts either turning
                                                // direction, and 270 covers the wrap. Angles 0, 90,
                                                // 180, 270 give differences of 90, 90, 90, so the
                                                // plate is Sun. Going from 270 to 0 gives 270, which
                                                // is also accepted. Angles 0, 90, 180, 300 give a
                                                // final difference of 120, so the plate stays Kata.
                                                Double dblDeg = Math.Abs(dblDegs[i] - dblDegs[i - 1]);
                                                if (!zDLCAD.Comp.DEG(dblDeg, 90) && !zDLCAD.Comp.DEG(dblDeg, 270))
                                                {
                                                    bolCheck90 = false;
                                                    break;
                                                }
                                            }

                                            // Sun is reached only when every compared pair of
                                            // edges meets at a right angle within zDLCAD.Comp.DEG.
                                            if (bolCheck90 == true)
                                            {
                                                // 変形
                                                renmPattern = Enums.PatInfo_Pattern.Sun;
                                            }
                                        }
                                    }
                                }
                            }
                            break;

                        // 型/変形
                        case Enums.PatInfo_Use.Core_TDia:

                        case Enums.PatInfo_Use.Core_IDia:

                        case Enums.PatInfo_Use.Core_Plate:

                        case Enums.PatInfo_Use.BH:

                        case Enums.PatInfo_Use.JoinPL:

                        case Enums.PatInfo_Use.SetBackPL:
                            // Core_TDia, Core_IDia, Core_Plate, BH, JoinPL and SetBackPL start as
                            // Kata and become Sun only through the rectangle test below. That test
                            // is the same, step for step, as the ErPiece test above, so any change
                            // to it should go into both places to keep the two groups consistent.
                            renmPattern = Enums.PatInfo_Pattern.Kata;
                            if (Parts.Count == 1 && rcolPLCut.Count == 0)
                            {
                                // Parts[0] is safe here because Parts.Count was just checked to be
                                // exactly one.
                                PlateParts wobjParts = Parts[0];
                                // コンポーネントの図形が四角の場合
                                if (wobjParts.Figure.Count == 4)
                                {
                                    // 角度を算出する
                                    Boolean bolCheck = true;
                                    Double[] dblDegs = new Double[wobjParts.Figure.Count];
                                    for (int i = 0; i < wobjParts.Figure.Count; i++)
                                    {
                                        if (wobjParts.Figure[i].Kind != Enums.Figure2DKind.Line)
                                        {
                                            bolCheck = false;
                                            break;
                                        }

                                        zDL_Line wobjLine = (zDL_Line)wobjParts.Figure[i].Figure;
                                        dblDegs[i] = zDLCAD.Angle.Line(ref wobjLine.Ps, ref wobjLine.Pe);
                                    }

                                    // 角度を比較する
                                    if (bolCheck == true)
                                    {
                                        Boolean bolCheck90 = true;
                                        for (int i = 1; i < dblDegs.Length; i++)
                                        {
                                            Double dblDeg = Math.Abs(dblDegs[i] - dblDegs[i - 1]);
                                            if (!zDLCAD.Comp.DEG(dblDeg, 90) && !zDLCAD.Comp.DEG(dblDeg, 270))
                                            {
                                                bolCheck90 = false;
                                                break;
                                            }
                                        }

                                        if (bolCheck90 == true)
                                        {
                                            // 変形
                                            renmPattern = Enums.PatInfo_Pattern.Sun;
                                        }
                                    }
                                }
                            }
                            break;

                        // 変形
                        case Enums.PatInfo_Use.Filler:
                            // The Filler use gives Sun unconditionally, whatever the shape of its
                            // figures.
                            renmPattern = Enums.PatInfo_Pattern.Sun;
                            break;

                        // 型
                        default:
                            // This covers any use not listed above. None is handled explicitly in
                            // the Kata group.
                            renmPattern = Enums.PatInfo_Pattern.Kata;
                            break;
                    }

                    // 切断方法
                    renmCutOff = Enums.PatInfo_CutOff.Gas;
                    // Gas is the result for every use except where Shirring is chosen below.
                    // Shirring depends on the Sun pattern, so this step must run after the pattern
                    // step.
                    switch (renmUse)
                    {
                        // ガス
                        case Enums.PatInfo_Use.None:
                            renmCutOff = Enums.PatInfo_CutOff.Gas;
                            break;

                        // ガス
                        case Enums.PatInfo_Use.Base:
                            renmCutOff = Enums.PatInfo_CutOff.Gas;
                            break;

                        // ガス / シャーリング
                        case Enums.PatInfo_Use.Splice:
                            // 帯おさえ
                            if (PatInfo.Type == Enums.PatInfo_Type.JointPipe_FLG)
                            {
                                // JointPipe_FLG is gas cut even though its use is Splice, matching
                                // its forced Kata pattern.
                                renmCutOff = Enums.PatInfo_CutOff.Gas;
                            }
                            else if (renmPattern == Enums.PatInfo_Pattern.Sun)
                            {
                                // The threshold is inclusive on the gas side: Thick of 10 or more
                                // is gas cut and anything below 10 is sheared. For example, a
                                // Filler-type plate with Thick 9 is sheared, while one with Thick
                                // 12 is gas cut.
                                if (Thick >= 10)
                                {
                                    renmCutOff = Enums.PatInfo_CutOff.Gas;
                                }
                                else
                                {
                                    renmCutOff = Enums.PatInfo_CutOff.Shirring;
                                }
                            }
                            else
                            {
                                // This is reached only by a Kata Splice, which is an ErPiece that
                                // failed the rectangle test, and it is gas cut.
                                renmCutOff = Enums.PatInfo_CutOff.Gas;
                            }
                            break;

                        // ガス
                        case Enums.PatInfo_Use.Gusset:
                            renmCutOff = Enums.PatInfo_CutOff.Gas;
                            break;

                        // ガス / シャーリング
                        case Enums.PatInfo_Use.Core_TDia:
                        case Enums.PatInfo_Use.SetBackPL:
                            // The same thickness rule applies to Core_TDia and SetBackPL, but only
                            // when the rectangle test has made them Sun.
                            if (renmPattern == Enums.PatInfo_Pattern.Sun)
                            {
                                if (Thick >= 10)
                                {
                                    renmCutOff = Enums.PatInfo_CutOff.Gas;
                                }
                                else
                                {
                                    renmCutOff = Enums.PatInfo_CutOff.Shirring;
                                }
                            }
                            else
                            {
                                // Kata plates of these two uses are gas cut whatever their
                                // thickness.
                                renmCutOff = Enums.PatInfo_CutOff.Gas;
                            }
                            break;

                        // ガス
                        case Enums.PatInfo_Use.Core_IDia:

                        case Enums.PatInfo_Use.Core_Plate:

                        case Enums.PatInfo_Use.Stiffener:

                        case Enums.PatInfo_Use.BH:

                        case Enums.PatInfo_Use.PurlinPiece:

                        case Enums.PatInfo_Use.BraceSheet:

                        case Enums.PatInfo_Use.JoinPL:

                        case Enums.PatInfo_Use.SleevePL:

                        case Enums.PatInfo_Use.Filler:

                        case Enums.PatInfo_Use.Rib:

                        case Enums.PatInfo_Use.Dbc:
                            // These uses are always gas cut, including Filler, which is always Sun
                            // and still never sheared.
                            renmCutOff = Enums.PatInfo_CutOff.Gas;
                            break;

                        // ガス
                        default:
                            renmCutOff = Enums.PatInfo_CutOff.Gas;
                            break;
                    }

                    // 溶接対象か判定する
                    renmWeld = Enums.PatInfo_Weld.None;
                    // renmWeld becomes Kaisaki as soon as one figure edge with a weld setting
                    // gives a nonzero groove length; otherwise it stays None. An empty Parts list,
                    // or figures without SideInfo, leave it as None.
                    for (int i = 0; i < Parts.Count; i++)
                    {
                        PlateParts wobjParts = Parts[i];
                        // 片端か判定する
                        for (int j = 0; j < wobjParts.Figure.Count; j++)
                        {
                            Types.Figure2D wobjFigure2D = wobjParts.Figure[j];

                            // 溶接指定がある場合
                            if (wobjFigure2D.SideInfo != null)
                            {
                                // A WeldBuiIndex of 0 counts as no weld and skips the lookup. The
                                // lookup combines the edge's weld settings with the plate's own
                                // Thick and Standard, so the same edge can give a different result
                                // on a plate of another thickness or standard.
                                if (wobjFigure2D.SideInfo.WeldBuiIndex != 0)
                                {
                                    // 溶接情報を取得する
                                    SteelFrame.WeldCommon.WeldModel.Item wobjItem = SteelFrame.WeldCommon.Get.WeldInfo(
                                        wobjFigure2D.SideInfo.WeldBuiIndex,
                                        wobjFigure2D.SideInfo.WeldMethodID,
                                        Thick,
                                        wobjFigure2D.SideInfo.WeldBui,
                                        wobjFigure2D.SideInfo.WeldGapHalf,
                                        Standard);

                                    // 開先長 > 0 の場合
                                    if (!zDLCAD.Comp.DEG(wobjItem.Sta1, 0))
                                    {
                                        // Sta1 is compared with 0 through zDLCAD.Comp.DEG. Any
                                        // value that does not compare equal to 0 sets Kaisaki.
                                        renmWeld = Enums.PatInfo_Weld.Kaisaki;
                                        // This break leaves only the figure loop. The check after
                                        // that loop stops the part loop too, so no more weld
                                        // lookups run once the result is known.
                                        break;
                                    }
                                }
                            }
                        }

                        if (renmWeld == Enums.PatInfo_Weld.Kaisaki)
                        {
                            break;
                        }
                    }
                }

                /// <summary>
                /// PL切断種別を並び替える
                /// </summary>
                /// <param name="venmItem1">比較対象1</param>
                /// <param name="venmItem2">比較対象2</param>
                /// <returns>比較結果</returns>
                private static int mmtdSort_PLCut(Enums.PatInfo_PLCut venmItem1, Enums.PatInfo_PLCut venmItem2)
                {
                    // Cut kinds are ordered ascending by their underlying value cast to Byte. The
                    // two bytes are widened to int before the subtraction, so the result is
                    // negative, zero or positive and cannot overflow. For example, values 1 and 3
                    // give -2, which puts item1 first.
                    Byte bytItem1 = (Byte)venmItem1;
                    Byte bytItem2 = (Byte)venmItem2;
                    return bytItem1 - bytItem2;
                }

                /// <summary>
                /// Is出力対象型か判定する
                /// </summary>
                /// <returns>True:出力対象型,False:以外</returns>
                public Boolean IsOutputPattern()
                {
                    // KindID is looked up in the common material table to get its kind record. The
                    // plate counts for output only when that record's ShapeID is Panel; every
                    // other shape returns false.
                    SteelFrame.zSFComMaterial.CommonMaterialTypes.Kind wobjKind;
                    SteelFrame.zSFComMaterial.Get.Kind(this.KindID, out wobjKind);

                    if (wobjKind.ShapeID == BarModel.BarEnums.Shape.Panel)
                    {
                        // 板 は切断する
                        return true;
                    }

                    return false;
                }

                /// <summary>
                /// 初期化
                /// </summary>
                public Plate()
                {
                    // The defaults are a Real flag, Gusset kind, KindID 1, Standard and Thick 0,
                    // and a centre basis with no shift. Parts and Combine start as empty lists and
                    // PatInfo as a new object, so Get_PatInfoEx and Set_AutoFigID can run on a
                    // fresh plate without null checks. CADInfo and Component start as null.
                    Flag = Enums.MaterialFlag.Real;
                    SplitInvalid = false;
                    Kind = Enums.PlateKind.Gusset;
                    Attribute = new Types.AttributeInfo();
                    KindID = 1;
                    Standard = 0;
                    Thick = 0;
                    Basis = Enums.PlateBasis.Center;
                    BasisShift = 0;
                    Parts = new List<PlateParts>();
                    Combine = new List<PlateCombine>();
                    CADInfo = null;
                    PatInfo = new PatInfo();
                    Component = null;
                }

                /// <summary>
                /// 初期化
                /// </summary>
                /// <param name="vobjItem">objcet</param>
                public Plate(ref Plate vobjItem)
                    : this()
                {
                    // this() runs first, so every field holds its default before copying starts.
                    // vobjItem.Copy then writes into this plate. A local variable is needed
                    // because this cannot be passed by ref inside a class. The Plate(Plate)
                    // overload only forwards to this constructor, passing its own parameter by
                    // ref, so the caller's variable is never affected.
                    Plate wobjThis = this;
                    vobjItem.Copy(ref wobjThis);
                }

                /// <summary>
                /// 初期化
                /// </summary>
                /// <param name="vobjItem">objcet</param>
                public Plate(Plate vobjItem)
                    : this(ref vobjItem)
                {
                }

                /// <summary>
                /// Set_AutoFigIDの SetAutoFigID処理
                /// </summary> 
                public void Set_AutoFigID()
                {
                    // The call is passed on to each part in list order, and Plate itself assigns
                    // nothing. With an empty Parts list this does nothing.
                    for (int i1 = 0; i1 < this.Parts.Count; i1++)
                    {
                        this.Parts[i1].Set_AutoFigID();
                    }
                }
            }

            #endregion
        }

        #endregion
    }
}
