/*
 * Draws one steel material in side view into a DrawingDocument and reports the resulting drawing
 * data back through the side record. Each part is first given a face number from its transformed
 * coordinates. If those numbers are unusable, the method hands the whole job to DrawSidePost and
 * stops. Otherwise it decides, from the joint kinds at the left and right ends, which weld-gap and
 * scallop extra info and which joint cuts apply to the plates. For each selected part it then
 * builds thick figures for webs, flanges and brace ribs into one MatThickFigureSet. That set goes
 * through a fixed chain of helpers that write entities to doc and fill the many out fields of
 * side, ending with the left and right edge drawing. The set, faceNos (one entry per part index)
 * and side are the state every later step reads, so the order of steps matters.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using SteelFrame;
using Geometry;

namespace LN
{
    /// <summary>架構躯体・鉄骨の作図をおこないます。</summary>
    public partial class zLNDrawMaterial
    {
        /// <summary>
        /// side and doc are both updated through ref, and every result is returned in side's out
        /// fields. When corePartsNo is not empty, it is indexed by part number and supplies the
        /// PartsNo passed with plate extra info, so it needs an entry for every selected part
        /// index. thickEdgeWeld is only forwarded to the flange and web edge-figure builders.
        /// </summary>
        static void DrawMaterialSide(ref List<int> corePartsNo, bool thickEdgeWeld, ref DrawTypes.DrawSidePostMat side, ref DrawingDocument doc)
        {
            // matSide carries the same Material into ToMaterialCoord, GetPartRange and the edge
            // drawing at the end, where its LfEdge and RgEdge data are read back.
            DrawTypes.MatDrawSide matSide = new DrawTypes.MatDrawSide(); matSide.Material = side.Material;
            // material is the working instance used for face classification and base lines, and
            // only it receives the affine transform below.
            zLNSFDLiner.Types.Material material = new zLNSFDLiner.Types.Material(ref side.Material);
            zDLAffine3D affine = new zDLAffine3D();
            // The material is transformed with the affine as copied, and only afterwards is the
            // affine rotated by -90 about X. The rotated affine is the one later passed to every
            // 2D figure conversion. Without DrawAffine3D, a freshly constructed affine is used and
            // material is left untransformed.
            if (side.DrawAffine3D != null) { side.DrawAffine3D.CopyAffineClass(ref affine); material.Transform_Affine3D(ref affine); affine.RotateX(-90); }
            //外面位置検査
            byte src = 0;
            if (side.Material.MstKind == SteelMaster.Enums.MstKind.SRCColumn)
            { src = 1; }
            List<byte> faceNos = new List<byte>();
            // upDir (0,1) is the up direction shared by every face classification and by
            // CheckPerpendicularFrame.
            zDL_Point upDir = new zDL_Point(0, 1);
            // faceNos gets exactly one entry per part, so faceNos[i] always lines up with
            // Parts[i]. A value of 0 marks a part with no usable face.
            for (int head = 0; head < material.Parts.Count; head++)
            {
                zLNSFDLiner.Types.MaterialCoord coord = null;
                if (src != 0)
                {
                    // For SRC columns the coordinate comes from GetWebVerticalRect for this part
                    // index. A null result records face 0 and skips classification for that part.
                    GetWebVerticalRect(ref side.zLNSFDLiner, ref material, (byte)head, out coord);
                    if (coord == null)
                    {
                        faceNos.Add(0);
                        continue;
                    }
                }
                else
                {
                    // Non-SRC parts are classified from their own stored Coord.
                    coord = (zLNSFDLiner.Types.MaterialCoord)material.Parts[head].Coord;
                }
                // The Get_CoordFaceNo_Column calls differ only in the third argument, which
                // depends on InpType.
                byte faceNo = zLNSFDLiner.Get_CoordFaceNo_Column(ref coord, ref upDir, true, 1);
                if (side.Material.InpType != zLNSFDLiner.Enums.InpType.Elvodor_FLGBrace)
                {
                    faceNo = zLNSFDLiner.Get_CoordFaceNo_Column(ref coord, ref upDir, true, 1);
                }
                else
                {
                    // Elvodor_FLGBrace materials pass false here where every other input type
                    // passes true.
                    faceNo = zLNSFDLiner.Get_CoordFaceNo_Column(ref coord, ref upDir, false, 1);
                }
                // Only a nonzero face number is passed on, and CheckPerpendicularFrame can replace
                // it through the ref argument.
                if (faceNo != 0) { CheckPerpendicularFrame(ref coord, ref upDir, ref faceNo); }
                faceNos.Add(faceNo);
            }
            // The fallback rules differ. Non-SRC drops to DrawSidePost if any part has face 0,
            // while SRC drops only if no part has face 1 to 4. Example: faceNos {0,3} falls back
            // for non-SRC, but continues for SRC with just part 1 drawn.
            if (src == 0) {
                if (faceNos.Contains(0))
                {
                    DrawSidePost(ref side, ref doc);
                    return;
                }
            }
            else
            {
                if (faceNos.Contains(1) == false && faceNos.Contains(2) == false && faceNos.Contains(3) == false && faceNos.Contains(4) == false)
                {
                    DrawSidePost(ref side, ref doc);
                    return;
                }
            }
            // The first part's face number becomes the material's outer face. It drives the base
            // line, the part range, the SRC back face, the frame ids and the edge drawing.
            side.outMatFaceNo = faceNos[0];

            zLNSFDLiner.Types.MaterialCoord matCoord;
            // matCoord.Core.Ps is the default origin handed to CalcPlateEdgeFigures for flanges
            // and webs.
            ToMaterialCoord(matSide.Material.LineKind, ref matSide.Material.Coord, out matCoord);
            matSide.FHeader_Solid = side.FHeader_Solid;
            matSide.FHeader_Dot = side.FHeader_Dot;
            zLNSFDLiner.Types.ReflectPlateExtraInfoArgs exinfo_main = null;
            zLNSFDLiner.Types.ReflectPlateExtraInfoArgs exinfo_addplate = null;

            //厚み図
            zLNSFDLiner.Enums.Calc_ThickFig exinfo_thickfig = zLNSFDLiner.Enums.Calc_ThickFig.None;
            // Both ends start with WeldGap plus Scallop. An end narrows to Scallop alone only for
            // an Erp or ErpReady joint, or for an SRCCom joint that has an erection piece.
            zLNSFDLiner.Enums.Calc_PlateExInfo exinfo_left_normal = zLNSFDLiner.Enums.Calc_PlateExInfo.WeldGap | zLNSFDLiner.Enums.Calc_PlateExInfo.Scallop;
            zLNSFDLiner.Enums.Calc_PlateExInfo exinfo_right_normal = zLNSFDLiner.Enums.Calc_PlateExInfo.WeldGap | zLNSFDLiner.Enums.Calc_PlateExInfo.Scallop;
            // lscallop and rscallop become 1 when that end is treated as scalloped. The web pass
            // then keeps the edge-shape side kind for that end instead of setting it to None.
            byte lscallop = 0;
            byte rscallop = 0;

            zLNSFDLiner.Types.JointI ji1, ji2;
            // With PlateAddKind None, exinfo_main and exinfo_addplate stay null and
            // exinfo_thickfig stays None. Plates are then drawn without Reflect_PlateExtraInfo,
            // and every later check on these values is skipped.
            if (side.PlateAddKind != DrawEnums.PlateAddKind.None)
            {
                exinfo_main = new zLNSFDLiner.Types.ReflectPlateExtraInfoArgs();
                exinfo_main.BzMst = side.zLNBzMst;
                // Main_Type is Core whenever corePartsNo has entries. Otherwise it is Material,
                // unless PlateAddKindMat is exactly 1, in which case it is SecMaterial.
                if (corePartsNo.Count != 0)
                { exinfo_main.Main_Type = zLNSFDLiner.Enums.DataType.Core; }
                else if (side.PlateAddKindMat != 1){ exinfo_main.Main_Type = zLNSFDLiner.Enums.DataType.Material; }
                else { exinfo_main.Main_Type = zLNSFDLiner.Enums.DataType.SecMaterial; }
                exinfo_main.Main_ID = side.Material.ID;
                exinfo_main.ExInfo = GetPlateExInfo(side.PlateAddKind);
                exinfo_thickfig = GetThickFig(side.PlateAddKind);
                // exinfo_addplate is a JointCut variant of exinfo_main used only for flanges in
                // the flange-face pass. All_NonJointCut leaves it null, so those flanges are not
                // reflected.
                if (side.PlateAddKind != DrawEnums.PlateAddKind.All_NonJointCut)    //外周カットなし
                {
                    exinfo_addplate = new zLNSFDLiner.Types.ReflectPlateExtraInfoArgs(exinfo_main);

                    exinfo_addplate.ExInfo = zLNSFDLiner.Enums.Calc_PlateExInfo.JointCut;
                }
                // End scallop decisions are made only when DrawEdgeWeld is 1. On the left, PartsT
                // or CoreI connections and AnchorBase joints scallop. A JointI joint decides by
                // its kind, with KZPlate and any unlisted kind leaving the defaults. A failed
                // Get_JointI lookup changes nothing.
                if (side.DrawEdgeWeld == 1)
                {
                    if (matSide.Material.LF.Kind == zLNSFDLiner.Enums.MaterialConnectKind.PartsT || matSide.Material.LF.Kind == zLNSFDLiner.Enums.MaterialConnectKind.CoreI)
                    {
                        lscallop = 1;
                    }
                    else if (matSide.Material.LF.Joint.Type == zLNSFDLiner.Enums.DataType.JointI)
                    {
                        if (side.zLNSFDLiner.Get_JointI(zLNSFDLiner.Enums.IDKind.ID, matSide.Material.LF.Joint.ID, out ji1))
                        {
                            // An SRCCom joint is judged by HasErectionPiece rather than by kind.
                            // Without an erection piece, the left end keeps WeldGap plus Scallop
                            // and lscallop stays 0.
                            if (ji1.Kind != zLNSFDLiner.Enums.JointIKind.SRCCom)
                            {
                                switch (ji1.Kind)
                                {
                                    case zLNSFDLiner.Enums.JointIKind.KZPlate:
                                        break;
                                    case zLNSFDLiner.Enums.JointIKind.Erp:
                                    case zLNSFDLiner.Enums.JointIKind.ErpReady:
                                        exinfo_left_normal = zLNSFDLiner.Enums.Calc_PlateExInfo.Scallop;
                                        lscallop = 1;
                                        break;
                                    case zLNSFDLiner.Enums.JointIKind.SBPlate:
                                    case zLNSFDLiner.Enums.JointIKind.WeldAuto:
                                        lscallop = 1;
                                        break;
                                }
                            }
                            else
                            {
                                if (HasErectionPiece(ji1) == true)
                                {
                                    exinfo_left_normal = zLNSFDLiner.Enums.Calc_PlateExInfo.Scallop;
                                    lscallop = 1;
                                }
                            }
                        }
                    }
                    else if (matSide.Material.LF.Joint.Type == zLNSFDLiner.Enums.DataType.AnchorBase)
                    {
                        lscallop = 1;
                    }

                    // The right end mirrors the left-end rules, using RG, ji2, exinfo_right_normal
                    // and rscallop.
                    if (matSide.Material.RG.Kind == zLNSFDLiner.Enums.MaterialConnectKind.PartsT || matSide.Material.RG.Kind == zLNSFDLiner.Enums.MaterialConnectKind.CoreI)
                    {
                        rscallop = 1;
                    }
                    else if (matSide.Material.RG.Joint.Type == zLNSFDLiner.Enums.DataType.JointI)
                    {
                        if (side.zLNSFDLiner.Get_JointI(zLNSFDLiner.Enums.IDKind.ID, matSide.Material.RG.Joint.ID, out ji2))
                        {
                            if (ji2.Kind != zLNSFDLiner.Enums.JointIKind.SRCCom)
                            {
                                switch (ji2.Kind)
                                {
                                    case zLNSFDLiner.Enums.JointIKind.KZPlate:
                                        break;
                                    case zLNSFDLiner.Enums.JointIKind.Erp:
                                    case zLNSFDLiner.Enums.JointIKind.ErpReady:
                                        exinfo_right_normal = zLNSFDLiner.Enums.Calc_PlateExInfo.Scallop;
                                        rscallop = 1;
                                        break;
                                    case zLNSFDLiner.Enums.JointIKind.SBPlate:
                                    case zLNSFDLiner.Enums.JointIKind.WeldAuto:
                                        rscallop = 1;
                                        break;
                                }
                            }
                            else
                            {
                                if (HasErectionPiece(ji2) == true)
                                {
                                    exinfo_right_normal = zLNSFDLiner.Enums.Calc_PlateExInfo.Scallop;
                                    rscallop = 1;
                                }
                            }
                        }
                    }
                    else if (matSide.Material.RG.Joint.Type == zLNSFDLiner.Enums.DataType.AnchorBase)
                    {
                        rscallop = 1;
                    }
                }
            }

            // jtLF stays null unless the left end is a JointT whose kind is not Base, Weld or
            // WeldAuto. A non-null jtLF stops ConvIni_MatPlateExtraInfo at the start edge and
            // keeps the left fray-end figures from the flanges.
            zLNSFDLiner.Types.JointT jtLF = null;
            if (matSide.Material.LF.Joint.Type == zLNSFDLiner.Enums.DataType.JointT)
            {
                if (side.zLNSFDLiner.Get_JointT(zLNSFDLiner.Enums.IDKind.ID, matSide.Material.LF.Joint.ID, out jtLF))
                {
                    if (jtLF.Kind == zLNSFDLiner.Enums.JointTKind.Base ||
                        jtLF.Kind == zLNSFDLiner.Enums.JointTKind.Weld || jtLF.Kind == zLNSFDLiner.Enums.JointTKind.WeldAuto)
                    {
                        jtLF = null;
                    }
                }
            }

            // jtRG follows the same rule for the right end and the end edge.
            zLNSFDLiner.Types.JointT jtRG = null;
            if (matSide.Material.RG.Joint.Type == zLNSFDLiner.Enums.DataType.JointT)
            {
                if (side.zLNSFDLiner.Get_JointT(zLNSFDLiner.Enums.IDKind.ID, matSide.Material.RG.Joint.ID, out jtRG))
                {
                    if (jtRG.Kind == zLNSFDLiner.Enums.JointTKind.Base ||
                        jtRG.Kind == zLNSFDLiner.Enums.JointTKind.Weld || jtRG.Kind == zLNSFDLiner.Enums.JointTKind.WeldAuto)
                    {
                        jtRG = null;
                    }
                }
            }

            // figSet gathers the pair, shapes, lines and every thick figure, and is the single
            // input to all the output helpers that follow.
            DrawInfo.MatThickFigureSet figSet = new DrawInfo.MatThickFigureSet();
            figSet.Pair = side.Material.Pair;

            //SRC
            SteelMaster.Models.SRCColumn srcColumn;
            // For SRC the column kind is set only if the master lookup succeeds. The back face is
            // always derived from the outer face through MirrorSideCode.
            if (src == 1)
            {
                if (side.zLNBzMst.GetData(side.Material.MstID, out srcColumn)) { figSet.SRCKind = srcColumn.Kind; }
                figSet.SRCBackFaceNo = MirrorSideCode(side.outMatFaceNo);
            }

            //フランジとウェブの断面図形
            BarModel.BarTypes.Material zmat;
            // One shape is added per part, with the default shape when the lookup fails, so Shape
            // indices match part indices.
            for (int pno = 0; pno < side.Material.Parts.Count; pno++)
            {
                if (side.zLNSFDLiner.Get_BzMaterial(side.Material.Parts[pno].BzMatID, out zmat))
                {
                    figSet.Shape.Add(zmat.Shape);
                }
                else
                {
                    figSet.Shape.Add(default(BarModel.BarEnums.Shape));
                }
            }

            // CutLR is 0 when DrawArea is 0 and 2 when DrawArea is 2; any other nonzero value
            // gives 1. Example: DrawArea 3 gives 1.
            if (side.DrawArea != 0)
            {
                if (side.DrawArea != 2)
                {
                    figSet.CutLR = 1;
                }
                else
                {
                    figSet.CutLR = 2;
                }
            }

            //基準線
            figSet.BaseLine = PartFaceLine(1, side.outMatFaceNo, ref material, -1);
            BuildPartLines(1, ref material, out figSet.CenterLine, out figSet.CenterPartsLine);
            // The cut line is offset perpendicular from the base line by side.Length. The area
            // flag passed is 1 only when DrawArea is 2.
            if (side.DrawArea != 0)
            {
                byte area = 0; if (side.DrawArea == 2) { area = 1; }
                figSet.CutLine = OffsetPerpendicularLine(ref figSet.BaseLine, area, side.Length);
            }

            //描画する部材を指定
            List<int> part_no = new List<int>();
            // Non-SRC draws the inclusive range returned by GetPartRange for the outer face. SRC
            // draws every part with a nonzero face. Example: faceNos {3,0,1} gives part_no {0,2}.
            if (src != 1)
            {
                GetPartRange(ref matSide.Material, side.outMatFaceNo, zLNMaterialSide.Enums.DView.Normal, out int part_from, out int part_to);
                for (int head = part_from; head <= part_to; head++)
                {
                    part_no.Add(head);
                }
            }
            else
            {
                for (int head = 0; head < faceNos.Count; head++)
                {
                    if (faceNos[head] != 0)
                    {
                        part_no.Add(head);
                    }
                }
            }

            // head indexes part_no, while part_no[head] is the real part index used for Parts,
            // faceNos, corePartsNo and PartsNo.
            for (int head = 0; head < part_no.Count; head++)
            {
                zLNSFDLiner.Types.MaterialParts parts = matSide.Material.Parts[part_no[head]];
                //フィギュア
                if (parts.Plate.Count == 0)
                {
                    continue;
                }
                // setDir is 0 for the four vertical set kinds and 1 for all others. It decides
                // which face numbers count as web faces and which flanges are visible.
                byte setDir;
                if (parts.Set == zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft || parts.Set == zLNSFDLiner.Enums.MaterialSet.VerticalUpRight ||
                    parts.Set == zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft || parts.Set == zLNSFDLiner.Enums.MaterialSet.VerticalDownRight)
                {   //1部材1板[1断面]の垂直フランジプレートはウェブプレートと同じように加工する
                    setDir = 0;
                }
                else { setDir = 1; }
                byte chk = 0;
                // chk is 1 when the part is seen on a web face: face 2 or 4 for setDir 0, face 1
                // or 3 for setDir 1. Example: setDir 1 with face 3 gives chk 1 and uses the
                // web-face branch below.
                if ((setDir == 0 && (faceNos[part_no[head]] == 2 || faceNos[part_no[head]] == 4)) ||
                    (setDir == 1 && (faceNos[part_no[head]] == 1 || faceNos[part_no[head]] == 3)))
                {   //ウェブ
                    chk = 1;
                }

                if (chk != 1)
                {
                    // The first plate pass fills these from the last Material_Web plate. They stay
                    // null when there is none, and a non-null web_scallop later selects
                    // BuildPlanarFigures for the flanges.
                    List<zDL_3DLine> web_fray_end_LF = null;
                    List<zDL_3DLine> web_fray_end_RG = null;
                    zDLAffine3D web_scallop = null;
                    zDL_3DPoint scallop_ps = zDL_3DPoint.Zero;
                    // Webs and brace ribs are handled before flanges, because the flange pass
                    // needs the fray ends and scallop frame computed here.
                    for (int jj = 0; jj < parts.Plate.Count; jj++)
                    {
                        zLNSFDLiner.Types.Plate plate = parts.Plate[jj];
                        if (plate.Kind == zLNSFDLiner.Enums.PlateKind.Material_Web ||
                            plate.Kind == zLNSFDLiner.Enums.PlateKind.MatWeldPL_BraceSheetRib || plate.Kind == zLNSFDLiner.Enums.PlateKind.MatWeldPL_BraceTriangleRib)
                        {   //ウェブ・全厚板
                            // exinfo_main is one shared object, so PartsNo and PlateNo are reset
                            // for each plate before Reflect_PlateExtraInfo. The edge info is
                            // applied first, then the shared extra info.
                            if (exinfo_main != null)
                            {
                                //ウェブはコピーして加工する フランジは加工済みのものを渡す
                                plate = new zLNSFDLiner.Types.Plate(ref plate);
                                if (side.DrawEdgeWeld == 1)
                                {
                                    if (jtLF == null) { zLNSFDLiner.ConvIni_MatPlateExtraInfo(ref plate, zLNSFDLiner.Enums.MaterialEdge.Start, exinfo_left_normal); }
                                    if (jtRG == null) { zLNSFDLiner.ConvIni_MatPlateExtraInfo(ref plate, zLNSFDLiner.Enums.MaterialEdge.End, exinfo_right_normal); }
                                }
                                if (corePartsNo.Count != 0) { exinfo_main.PartsNo = corePartsNo[part_no[head]]; }
                                else { exinfo_main.PartsNo = part_no[head]; }
                                exinfo_main.PlateNo = jj;
                                side.zLNSFDLiner.Reflect_PlateExtraInfo(ref plate, exinfo_main);
                            }
                            DrawInfo.ThickFigure mtf = new DrawInfo.ThickFigure();
                            mtf.PartsNo = part_no[head];
                            mtf.PlateNo = jj;
                            if (parts.SRCCombo != null)
                            {
                                mtf.SRC_ConTFaceNo = parts.SRCCombo.Main_FaceNo;
                            }
                            mtf.Kind = 0;
                            mtf.PlateKind = plate.Kind;
                            mtf.FHeader = side.FHeader_Solid;
                            // Kind 0 figures are the face outline of the plate, converted with the
                            // rotated affine at offset 0.
                            plate.Conv_FacePointFigure2D(ref affine, 0, out mtf.Fig1, out mtf.Fig2);
                            figSet.MatThickFig.Add(mtf);

                            if (plate.Kind == zLNSFDLiner.Enums.PlateKind.Material_Web)
                            {
                                zLNSFDLiner.Enums.Figure2DSideKind2 leftkind = zLNSFDLiner.Enums.Figure2DSideKind2.WebCut_EdgeShapeLF;
                                zLNSFDLiner.Enums.Figure2DSideKind2 rightkind = zLNSFDLiner.Enums.Figure2DSideKind2.WebCut_EdgeShapeRG;
                                byte scr_kind = 0;
                                // With a thick figure and edge welds, an end with neither a T
                                // joint nor a scallop loses its web edge shape (set to None), and
                                // scr_kind 1 is passed to CollectJointSideFigures.
                                if (exinfo_thickfig != zLNSFDLiner.Enums.Calc_ThickFig.None && side.DrawEdgeWeld == 1)
                                {
                                    if (jtLF == null && lscallop != 1) { leftkind = zLNSFDLiner.Enums.Figure2DSideKind2.None; }
                                    if (jtRG == null && rscallop != 1) { rightkind = zLNSFDLiner.Enums.Figure2DSideKind2.None; }
                                    scr_kind = 1;
                                }
                                CollectJointSideFigures(null, null, leftkind, rightkind, ref plate.Parts[0].Figure, scr_kind, out List<zLNSFDLiner.Types.Figure2D> ofg1, out List<zLNSFDLiner.Types.Figure2D> ofg2);
                                ComputePlateFrame(ref plate,
                                    ref ofg1, ref ofg2, out web_fray_end_LF, out web_fray_end_RG, out web_scallop, out scallop_ps);
                            }
                        }
                    }
                    // Only Material_FlgUp and Material_FlgDn plates are drawn in this pass, as
                    // Kind 1 thick figures.
                    for (int jj = 0; jj < parts.Plate.Count; jj++)
                    {
                        //柱フランジ板厚図
                        zLNSFDLiner.Types.Plate addpl = parts.Plate[jj];
                        if (addpl.Kind == zLNSFDLiner.Enums.PlateKind.Material_FlgUp || addpl.Kind == zLNSFDLiner.Enums.PlateKind.Material_FlgDn)
                        {   //フランジ
                            if (exinfo_addplate != null)
                            {
                                addpl = new zLNSFDLiner.Types.Plate(ref addpl);

                                if (corePartsNo.Count != 0) { exinfo_addplate.PartsNo = corePartsNo[part_no[head]]; }
                                else { exinfo_addplate.PartsNo = part_no[head]; }
                                exinfo_addplate.PlateNo = jj;
                                side.zLNSFDLiner.Reflect_PlateExtraInfo(ref addpl, exinfo_addplate);
                            }
                            // This second copy always uses WeldGap plus Scallop at each end
                            // without a T joint. It ignores the narrowed left and right settings
                            // chosen earlier.
                            if (exinfo_thickfig != zLNSFDLiner.Enums.Calc_ThickFig.None && side.DrawEdgeWeld == 1)
                            {   //コア等との重なり
                                addpl = new zLNSFDLiner.Types.Plate(ref addpl);
                                if (jtLF == null) { zLNSFDLiner.ConvIni_MatPlateExtraInfo(ref addpl, zLNSFDLiner.Enums.MaterialEdge.Start, zLNSFDLiner.Enums.Calc_PlateExInfo.WeldGap | zLNSFDLiner.Enums.Calc_PlateExInfo.Scallop); }
                                if (jtRG == null) { zLNSFDLiner.ConvIni_MatPlateExtraInfo(ref addpl, zLNSFDLiner.Enums.MaterialEdge.End, zLNSFDLiner.Enums.Calc_PlateExInfo.WeldGap | zLNSFDLiner.Enums.Calc_PlateExInfo.Scallop); }
                            }
                            DrawInfo.ThickFigure mtf = new DrawInfo.ThickFigure();
                            mtf.PartsNo = part_no[head];
                            mtf.PlateNo = jj;
                            if (parts.SRCCombo != null)
                            {
                                mtf.SRC_ConTFaceNo = parts.SRCCombo.Main_FaceNo;
                            }
                            mtf.Kind = 1;
                            mtf.PlateKind = addpl.Kind;
                            mtf.FHeader = side.FHeader_Solid;
                            // When the web pass produced a scallop frame, the flange figure is
                            // built against the scallop point and the web fray ends. Otherwise it
                            // is built from the material core point with no fray ends.
                            if (web_scallop != null)
                            {
                                BuildPlanarFigures
                                    (addpl, ref scallop_ps, ref affine, ref figSet.BaseLine, exinfo_thickfig,
                                    web_fray_end_LF, web_fray_end_RG, ref web_scallop,
                                    thickEdgeWeld, out mtf.Fig1, out mtf.Fig2);
                            }
                            else
                            {
                                CalcPlateEdgeFigures
                                    (addpl, ref matCoord.Core.Ps, ref affine, ref figSet.BaseLine, exinfo_thickfig,
                                    null, null,
                                    thickEdgeWeld, out mtf.Fig1, out mtf.Fig2);
                            }
                            figSet.MatThickFig.Add(mtf);

                            // MatFlgCutThick 0 skips cut figures. A value of 2 makes dot the
                            // primary header with solid as the alternate; any other nonzero value
                            // does the reverse.
                            if (side.MatFlgCutThick != 0)
                            {
                                ExtractPlateEdgeFigures(
                                    addpl, ref affine, out mtf.FigCutLF, out mtf.FigCutRG, out mtf.FigCutSup,
                                    out byte cut_lf, out byte cut_rg, out List<byte> cut_sup);

                                DrawingDocument.DocumentTypes.FHeader fh;
                                DrawingDocument.DocumentTypes.FHeader fh2;
                                if (side.MatFlgCutThick != 2) { fh = side.FHeader_Solid; fh2 = side.FHeader_Dot; }
                                else { fh = side.FHeader_Dot; fh2 = side.FHeader_Solid; }
                                mtf.FHeaderCutLF = fh;
                                mtf.FHeaderCutRG = fh;
                                // The outer side is face 1 for setDir 0 and face 2 for setDir 1.
                                // There, cut edges flagged 0 take the alternate header; on the
                                // inner side, edges flagged 1 take it. Example: MatFlgCutThick 1,
                                // outer side, cut_lf 0 makes the left cut dotted.
                                if ((setDir == 0 && faceNos[part_no[head]] == 1) || (setDir == 1 && faceNos[part_no[head]] == 2))
                                {   //コア外側・板厚図カット
                                    if (cut_lf == 0) { mtf.FHeaderCutLF = fh2; }
                                    if (cut_rg == 0) { mtf.FHeaderCutRG = fh2; }
                                    for (int cut_sup_no = 0; cut_sup_no < cut_sup.Count; cut_sup_no++)
                                    {
                                        if (cut_sup[cut_sup_no] == 0) { mtf.FHeaderCutSup.Add(fh2); }
                                        else { mtf.FHeaderCutSup.Add(fh); }
                                    }
                                }
                                else
                                {   //コア内側
                                    if (cut_lf == 1) { mtf.FHeaderCutLF = fh2; }
                                    if (cut_rg == 1) { mtf.FHeaderCutRG = fh2; }
                                    for (int cut_sup_no = 0; cut_sup_no < cut_sup.Count; cut_sup_no++)
                                    {
                                        if (cut_sup[cut_sup_no] == 1) { mtf.FHeaderCutSup.Add(fh2); }
                                        else { mtf.FHeaderCutSup.Add(fh); }
                                    }
                                }
                            }
                            // Edge thick figures are taken from the final processed copy of the
                            // flange.
                            SetEdgeThickFigures(addpl, ref mtf);
                        }
                    }
                }
                else
                {
                    // This scan records which flanges exist and stops early once both an upper and
                    // a lower flange are found.
                    bool is_flg_up = false;
                    bool is_flg_dn = false;
                    for (int jj = 0; jj < parts.Plate.Count; jj++)
                    {
                        zLNSFDLiner.Types.Plate pl = parts.Plate[jj];
                        if (pl.Kind == zLNSFDLiner.Enums.PlateKind.Material_FlgUp)
                        {
                            is_flg_up = true;
                        }
                        else if (pl.Kind == zLNSFDLiner.Enums.PlateKind.Material_FlgDn)
                        {
                            is_flg_dn = true;
                        }
                        if (is_flg_up == true)
                        {
                            if (is_flg_dn == true) { break; }
                        }
                    }

                    // These are filled from a flange's Fig1 only when some end has a T joint. They
                    // are then passed to the web figures, and a later flange overwrites an earlier
                    // one.
                    List<zLNSFDLiner.Types.Figure2D> webflg_fray_end_LF = null;
                    List<zLNSFDLiner.Types.Figure2D> webflg_fray_end_RG = null;
                    //フランジとウェブをくっつける形状
                    for (int jj = 0; jj < parts.Plate.Count; jj++)
                    {
                        zLNSFDLiner.Types.Plate pl = parts.Plate[jj];
                        switch (pl.Kind)
                        {
                            case zLNSFDLiner.Enums.PlateKind.Material_FlgUp:
                            case zLNSFDLiner.Enums.PlateKind.Material_FlgDn:

                                DrawInfo.ThickFigure mtf = new DrawInfo.ThickFigure();
                                // When both flanges or neither are present, a flange is kept only
                                // on its own face. FlgUp is kept on face 2 (setDir 0) or 3 (setDir
                                // 1), and FlgDn on face 4 or 1. With a single flange it is always
                                // drawn. Example: setDir 1 with face 1 skips FlgUp and keeps
                                // FlgDn.
                                if (is_flg_up == is_flg_dn)
                                {
                                    //フランジ上下,フランジ片方ともにあれば
                                    //強柱相梁付やコア付梁で不要になるPLを消す
                                    byte sw = 1;
                                    if (pl.Kind == zLNSFDLiner.Enums.PlateKind.Material_FlgUp)
                                    {
                                        if (setDir == 0 && faceNos[part_no[head]] == 2) { sw = 0; }
                                        else if (setDir == 1 && faceNos[part_no[head]] == 3) { sw = 0; }
                                    }
                                    else
                                    {
                                        if (setDir == 0 && faceNos[part_no[head]] == 4) { sw = 0; }
                                        else if (setDir == 1 && faceNos[part_no[head]] == 1) { sw = 0; }
                                    }
                                    if (sw == 1) { continue; }
                                }
                                if (exinfo_main != null)
                                {
                                    pl = new zLNSFDLiner.Types.Plate(ref pl);
                                    if (side.DrawEdgeWeld == 1)
                                    {
                                        if (jtLF == null) { zLNSFDLiner.ConvIni_MatPlateExtraInfo(ref pl, zLNSFDLiner.Enums.MaterialEdge.Start, exinfo_left_normal); }
                                        if (jtRG == null) { zLNSFDLiner.ConvIni_MatPlateExtraInfo(ref pl, zLNSFDLiner.Enums.MaterialEdge.End, exinfo_right_normal); }
                                    }
                                    if (corePartsNo.Count != 0) { exinfo_main.PartsNo = corePartsNo[part_no[head]]; }
                                    else { exinfo_main.PartsNo = part_no[head]; }
                                    exinfo_main.PlateNo = jj;
                                    side.zLNSFDLiner.Reflect_PlateExtraInfo(ref pl, exinfo_main);
                                }
                                mtf.PartsNo = part_no[head];
                                mtf.PlateNo = jj;
                                if (parts.SRCCombo != null)
                                {
                                    mtf.SRC_ConTFaceNo = parts.SRCCombo.Main_FaceNo;
                                }
                                mtf.Kind = 0;
                                mtf.PlateKind = pl.Kind;
                                mtf.FHeader = side.FHeader_Solid;
                                // Elvodor_FLGBrace flanges use GetEdgeOutlineFigures, with Fig2
                                // left as an empty list instead of face figures.
                                if (side.Material.InpType != zLNSFDLiner.Enums.InpType.Elvodor_FLGBrace)
                                {
                                    pl.Conv_FacePointFigure2D(ref affine, 0, out mtf.Fig1, out mtf.Fig2);
                                }
                                else
                                {   //住金フィレットブレースは端部まで溶接
                                    GetEdgeOutlineFigures(ref side.Material, ref pl, ref affine, out mtf.Fig1);
                                    mtf.Fig2 = new List<zLNSFDLiner.Types.Figure2D>();
                                }

                                figSet.MatThickFig.Add(mtf);

                                // Back-line cut figures, including every support cut, are always
                                // given the dot header.
                                if (side.MatFlgCutBackLine == 1)
                                {
                                    CollectJointCutFigures(parts, side.PlateAddKind, ref exinfo_main, pl.Kind, ref side.zLNSFDLiner, ref affine,
                                        out mtf.FigCutLF, out mtf.FigCutNoLF, out mtf.FigCutRG,
                                        out mtf.FigCutNoRG, out mtf.FigCutSup, out mtf.FigCutNoSup);
                                    mtf.FHeaderCutLF = side.FHeader_Dot;
                                    mtf.FHeaderCutRG = side.FHeader_Dot;
                                    for (int fig_no = 0; fig_no < mtf.FigCutSup.Count; fig_no++) { mtf.FHeaderCutSup.Add(side.FHeader_Dot); }
                                }
                                // The split fray ends are kept only for an end that has a T joint,
                                // so the web pass receives null for the other end.
                                if (jtLF != null || jtRG != null)
                                {
                                    SplitUnbrokenSideFigures(zLNSFDLiner.Enums.Figure2DSideKind2.FlgCut_FrayEndLF, zLNSFDLiner.Enums.Figure2DSideKind2.FlgCut_FrayEndRG, ref mtf.Fig1, out webflg_fray_end_LF, out webflg_fray_end_RG);
                                    if (jtLF == null) { webflg_fray_end_LF = null; }
                                    if (jtRG == null) { webflg_fray_end_RG = null; }
                                }

                                break;

                            case zLNSFDLiner.Enums.PlateKind.MatWeldPL_BraceSheetRib:
                            case zLNSFDLiner.Enums.PlateKind.MatWeldPL_BraceTriangleRib:
                                // Brace ribs seen from a web face are drawn as thick figures from
                                // the start of the part's core line for this face, with
                                // thickEdgeWeld forced to false.
                                parts.Get_FaceCoreLine(faceNos[part_no[head]], out zDL_3DLine ccl3d);
                                DrawInfo.ThickFigure mtf2 = new DrawInfo.ThickFigure();
                                mtf2.PartsNo = part_no[head];
                                mtf2.PlateNo = jj;
                                mtf2.Kind = 1;
                                mtf2.PlateKind = pl.Kind;
                                mtf2.FHeader = side.FHeader_Solid;
                                CalcPlateEdgeFigures(
                                    pl, ref ccl3d.Ps, ref affine, ref figSet.BaseLine, exinfo_thickfig,
                                    null, null, false,
                                    out mtf2.Fig1, out mtf2.Fig2);
                                figSet.MatThickFig.Add(mtf2);
                                break;
                        }
                    }

                    // Webs are handled last here, so the flange fray ends gathered above are
                    // available to them.
                    for (int jj = 0; jj < parts.Plate.Count; jj++)
                    {
                        zLNSFDLiner.Types.Plate pl = parts.Plate[jj];
                        if (pl.Kind != zLNSFDLiner.Enums.PlateKind.Material_Web)
                        {
                            continue;
                        }
                        if (exinfo_thickfig != zLNSFDLiner.Enums.Calc_ThickFig.None && side.DrawEdgeWeld == 1)
                        {   //コア等との重なり
                            pl = new zLNSFDLiner.Types.Plate(ref pl);
                            if (jtLF == null) { zLNSFDLiner.ConvIni_MatPlateExtraInfo(ref pl, zLNSFDLiner.Enums.MaterialEdge.Start, exinfo_left_normal); }
                            if (jtRG == null) { zLNSFDLiner.ConvIni_MatPlateExtraInfo(ref pl, zLNSFDLiner.Enums.MaterialEdge.End, exinfo_right_normal); }
                        }
                        DrawInfo.ThickFigure mtf = new DrawInfo.ThickFigure();
                        mtf.PartsNo = part_no[head];
                        mtf.PlateNo = jj;
                        if (parts.SRCCombo != null)
                        {
                            mtf.SRC_ConTFaceNo = parts.SRCCombo.Main_FaceNo;
                        }
                        mtf.Kind = 1;
                        mtf.PlateKind = pl.Kind;
                        // Webs start dotted. In the main case, one flange only makes the web solid
                        // when that flange faces away (FlgUp on face 4 or 1, FlgDn on face 2 or
                        // 3), and no flange makes it solid. With both flanges it stays dotted.
                        // Example: non-SRC, only FlgUp, setDir 1: face 1 is solid and face 3 is
                        // dotted.
                        mtf.FHeader = side.FHeader_Dot;
                        if (src == 0 || (src != 0 && (side.SRC_OutThick == 2 || side.SRC_OutThick == 3 || side.Material.Parts.Count == 1)))
                        {
                            if (is_flg_up != is_flg_dn)
                            {
                                if ((is_flg_up && ((setDir == 0 && faceNos[part_no[head]] == 4) || (setDir == 1 && faceNos[part_no[head]] == 1))) ||
                                    (is_flg_dn && ((setDir == 0 && faceNos[part_no[head]] == 2) || (setDir == 1 && faceNos[part_no[head]] == 3))))
                                {
                                    mtf.FHeader = side.FHeader_Solid;
                                }
                                else if (src != 0 && side.DrawPartsNo == 0 && head != 0)
                                {
                                    mtf.FHeader = side.FHeader_Solid;
                                }
                            }
                            else if (is_flg_up == false && is_flg_dn == false)
                            {
                                mtf.FHeader = side.FHeader_Solid;
                            }
                        }
                        else
                        {   //基準線上のウェブは実線
                            mtf.FHeader = side.FHeader_Solid;
                        }
                        if (side.Material.InpType != zLNSFDLiner.Enums.InpType.Elvodor_FLGBrace)
                        {
                            // The origin is the material core point. For SRC with DrawPartsNo
                            // above 0 and SRC_DrawWebThickPos 1, it is replaced by the start of
                            // the part's face-2 core line.
                            zDL_3DPoint ps = matCoord.Core.Ps;
                            if (src != 0 && side.DrawPartsNo > 0)    //SRC梁せいより梁のウェブの90度カットが突出するして余長を加える
                            {
                                if (side.SRC_DrawWebThickPos == 1)
                                {   //コア周辺の板厚図を作る
                                    parts.Get_FaceCoreLine(2, out zDL_3DLine ccl2);
                                    ps = ccl2.Ps;
                                }
                            }
                            CalcPlateEdgeFigures(pl, ref ps, ref affine, ref figSet.BaseLine, exinfo_thickfig, webflg_fray_end_LF, webflg_fray_end_RG, thickEdgeWeld, out mtf.Fig1, out mtf.Fig2);
                            SetEdgeThickFigures(pl, ref mtf);
                        }
                        else
                        {   //住金フィレットブレースはプレート図形をそのまま描く
                            // Elvodor_FLGBrace webs skip SetEdgeThickFigures, so they have no edge
                            // thick figures.
                            GetWebOutlineFigures(ref pl, ref affine, out mtf.Fig1, out mtf.Fig2);
                        }

                        figSet.MatThickFig.Add(mtf);
                    }
                }
            }

            //余長線の作成
            ApplyCloseHeaders(ref figSet, side.LfCloseHKind, side.RgCloseHKind, ref side.FHeader_Dot);
            RotateOutlineStart(ref figSet);

            ApplyCutLines(ref figSet);

            // DrawThick nonzero routes non-SRC to CollectMaterialIds and SRC to DrawThickFigures,
            // then collects frame, web and flange end lines. DrawThick zero only writes contours
            // or SRC outlines.
            if (side.DrawThick != 0)
            {
                if (src != 1)
                {
                    //梁フレーム括弧
                    CollectMaterialIds(ref figSet, side.LfClose, side.RgClose, side.FrameDataID, side.Material.Set, side.outMatFaceNo, ref side.FHeader_Dot, ref doc, out side.outDataID);
                }
                else
                {   //柱antiのようにスパンが違うものをまとめてスパン境を作る
                    DrawThickFigures(ref faceNos, ref figSet, ref side, ref doc);
                }

                // Frame end lines and thick line types are produced only when a FrameDataID is
                // set.
                if (side.FrameDataID != 0)
                {   //フレーム端部線
                    SplitThickFigures(0, ref figSet, out side.outDataID_Line1, out side.outDataID_Line2, out side.outDataID_Line3, out side.outDataID_Line4,
                        out side.outDataID_Thick2, out side.outDataID_Thick2_LineType, out side.outDataID_Thick4, out side.outDataID_Thick4_LineType);
                }
                // The first CollectFlangeEdges call fills the web non-scallop outputs and runs
                // only when extra info was built. The second always fills the flange plate end
                // lines.
                if (exinfo_main != null)
                {
                    CollectFlangeEdges(ref figSet, ref side.outWebNonScalopLF, ref side.outWebNonScalopRG);
                }
                //ウェブ端部線
                CollectWebEdgeLines(ref figSet, ref side.outLWebPlateEndLine, ref side.outRWebPlateEndLine, ref side.outLWebPlateEndLine_Fig, ref side.outRWebPlateEndLine_Fig);
                CollectFlangeEdges(ref figSet, ref side.outLFlgPlateEndLine, ref side.outRFlgPlateEndLine);
            }
            else if (src != 1)
            {
                WriteContours(ref figSet, side.LfClose, side.RgClose, ref doc, out side.outDataID);
            }
            else { GenerateSideOutlines(ref faceNos, ref figSet, ref side, ref doc); }

            //フレームカット
            GetCutWidthLines(ref figSet, out side.outFlgCutGussetLF_F, out side.outFlgCutGussetRG_F, out side.outFlgCutGussetSup_F, out side.outFlgCutGussetLF_B, out side.outFlgCutGussetRG_B, out side.outFlgCutGussetSup_B);
            if (side.MatFlgCutBackLine == 1 && side.MatFlgCutFrameLine == 1)
            {   //背割線表示
                DrawMatThickEdges(ref figSet, ref side.outFlgCutGussetLF_F, ref side.outFlgCutGussetRG_F, ref side.outFlgCutGussetSup_F, ref side.outFlgCutGussetLF_B, ref side.outFlgCutGussetRG_B, ref side.outFlgCutGussetSup_B,
                    ref side.FHeader_Solid, ref doc, ref side.outDataID);
            }
            CollectWebGussetFigures(ref figSet, out side.outWebCutGussetLF, out side.outWebCutGussetRG);

            //中心線幅線
            BuildMaterialLines(zLNMaterialSide.Enums.DView.Normal, ref figSet, out side.outCoreLine, out side.outLWidthLine, out side.outRWidthLine, out side.outLEdgeThick, out side.outREdgeThick);

            //ウェブの図形
            CollectWebPlateFigures(ref figSet.MatThickFig, out side.outWebFaceFigure);

            //ウェブプレート中心線
            byte width = 0;
            // width is 3 when plate crosses are requested and 0 otherwise.
            if (side.DrawPlateCross != 0) { width = 3; }
            AddWebCornerFLines(ref figSet, width, ref side.zLNSFDLiner, ref side.Material, ref side.FHeader_Cross, ref doc, ref side.outDataID);

            //ブレースリブ
            if (side.DrawBraceRib != 0)
            {
                // Brace rib info is filled only when DrawBraceRib is nonzero.
                CollectBraceRibs(ref figSet, ref doc, out side.outBraceRibInfo);
            }

            //エッジ端
            if (matSide.Material.LF.EdgeID != 0 && side.DrawArea != 2 && FillPostSide(0, side.outMatFaceNo, ref side, ref matSide) == true)
            {
                side.outLEdgeFaceNo = matSide.LfEdge.FaceNo;
                side.outLEdge_LWidthLine = new zDL_Line(ref matSide.LfEdge.LineR);
                side.outLEdge_RWidthLine = new zDL_Line(ref matSide.LfEdge.LineL);
                zLNMaterialSide.Types.DataMatDrawD drawData = new zLNMaterialSide.Types.DataMatDrawD();
                drawData.FHeader_Solid = side.FHeader_Solid;
                drawData.FHeader_Dot = side.FHeader_Dot;
                zLNMaterialSide.Types.MatLineInfo lineInfo = new zLNMaterialSide.Types.MatLineInfo();
                DrawEdge(0, ref matSide, ref drawData, ref lineInfo, ref doc);
                side.outLEdgeID.AddRange(matSide.outLEdgeID);
                side.outLEndLine.AddRange(matSide.outLEndLine);
            }
            // The right edge needs a DrawArea other than 1. So DrawArea 1 draws only the left
            // edge, 2 only the right, and 0 or any other value draws both.
            if (matSide.Material.RG.EdgeID != 0 && side.DrawArea != 1 && FillPostSide(1, side.outMatFaceNo, ref side, ref matSide) == true)
            {
                side.outREdgeFaceNo = matSide.RgEdge.FaceNo;
                side.outREdge_LWidthLine = new zDL_Line(ref matSide.RgEdge.LineR);
                side.outREdge_RWidthLine = new zDL_Line(ref matSide.RgEdge.LineL);
                zLNMaterialSide.Types.DataMatDrawD drawData = new zLNMaterialSide.Types.DataMatDrawD();
                drawData.FHeader_Solid = side.FHeader_Solid;
                drawData.FHeader_Dot = side.FHeader_Dot;
                zLNMaterialSide.Types.MatLineInfo lineInfo = new zLNMaterialSide.Types.MatLineInfo();
                DrawEdge(1, ref matSide, ref drawData, ref lineInfo, ref doc);
                side.outREdgeID.AddRange(matSide.outREdgeID);
                side.outREndLine.AddRange(matSide.outREndLine);
            }
        }
    }
}
