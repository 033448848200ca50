/*
 * Answers queries about materials, cores, plates and joints held by a zLNSFDLiner, mostly by
 * reading its collections through the Get_ and Count_ accessors. Two of the queries work from
 * plan-view geometry: the core line of a straight material is reduced to an XY angle, either to
 * sort it into one of four compass aspects or to compare two materials for near-parallelism. The
 * two connection searches scan every joint collection by index, and both fall back to
 * mmtdCheck_PlateWeld, which looks for plate figure sides that reference the given data. The
 * static helpers receive the liner or the steel master as a parameter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Geometry;

namespace LN
{
    public partial class zLNSFDLiner
    {

        /// <summary>通芯回転を取得する</summary>
        /// <param name="vobjMaterial">対象材料</param>
        /// <param name="vobjPara_Mark">マーク情報（スパン図・通芯）</param>
        /// <param name="vblnReverse">向きを反転させる</param>
        public Enums.MaterialAspect Get_MaterialAspect(ref Types.Material vobjMaterial, ref zLNPara.ParameterTypes.Mark vobjPara_Mark, bool vblnReverse)
        {
            // Only straight materials are classified, and Coord is read as a MaterialCoord only
            // after this check; every other line kind returns None.
            if (vobjMaterial.LineKind != Enums.MaterialCoordKind.Straight)
            {
                return Enums.MaterialAspect.None;
            }
            Enums.MaterialAspect enmRet = Enums.MaterialAspect.None;
            double dblRet = 0.0;
            Types.MaterialCoord objCoord = (Types.MaterialCoord)vobjMaterial.Coord;
            // Plan angle in degrees of the core line from Ps to Pe, measured in the XY plane; the
            // comparisons below against 45, 135 and so on treat it as degrees.
            dblRet = Geometry3D.Angle.Line(ref objCoord.Core.Ps, ref objCoord.Core.Pe, Geometry3D.enm.ConvPlane.XY);

            //反転させる
            if (vblnReverse)
            {
                // Reversing the direction turns the angle by half a turn and brings it back into 0
                // to 360, for example 300 becomes 480 and then 120.
                dblRet = zDLCAD.Conv.DEG0to360(dblRet + 180.0);
            }

            // An angle that Comp.DEG judges equal to a diagonal is set to that exact diagonal, so
            // its bin does not depend on rounding. Traced: 45 minus 90 is -45, which normalises to
            // 315; that is outside the East range and falls to North. An angle of 44.9999 left
            // unsnapped would end at 314.9999 and be East.
            if (zDLCAD.Comp.DEG(dblRet, 45.0))
            {
                dblRet = 45.0;
            }
            else if (zDLCAD.Comp.DEG(dblRet, 135.0))
            {
                dblRet = 135.0;
            }
            else if (zDLCAD.Comp.DEG(dblRet, 225.0))
            {
                dblRet = 225.0;
            }
            else if (zDLCAD.Comp.DEG(dblRet, 315.0))
            {
                dblRet = 315.0;
            }
            // Subtracting 90 turns the reference, so a line along +Y (90) lands at 0 and is North,
            // while a line along +X (0) lands at 270 and is East.
            dblRet -= 90.0;
            // When zLNPara.Mark.NType is YES, NAngle is also subtracted, so the bins below are
            // measured against an axis turned by NAngle; the diagonal snap above was applied to
            // the angle before this turn.
            if (zLNPara.Mark.NType == zLNPara.Enums.Mark.NType.YES)
            {
                dblRet -= zLNPara.Mark.NAngle;
            }
            dblRet = zDLCAD.Conv.DEG0to360(dblRet);
            // Half-open 90-degree bins: [45,135) is West, [135,225) is South, [225,315) is East,
            // and the rest, [315,360) and [0,45), is North. Example: a line at 180 (pointing -X)
            // gives 90, which is West.
            if (dblRet >= 45.0 && dblRet < 135.0)
            {
                enmRet = Enums.MaterialAspect.West;
            }
            else if (dblRet >= 135.0 && dblRet < 225.0)
            {
                enmRet = Enums.MaterialAspect.South;
            }
            else if (dblRet >= 225.0 && dblRet < 315.0)
            {
                enmRet = Enums.MaterialAspect.East;
            }
            else
            {
                enmRet = Enums.MaterialAspect.North;
            }
            return enmRet;
        }

        /// <summary>板要素の任意面の情報（他データ依存：材料情報・コア情報）</summary>
        /// <param name="vobjPlate">対象板要素</param>
        /// <param name="vintPartsNo">部品連番</param>
        /// <param name="vintFigIndex">2次元形状情報Index</param>
        /// <returns>材料座標面（板要素が該当しない場合はNothing）</returns>
        public static Enums.MaterialCoordFace? Get_PlateSide_ConFace(zLNSFDLiner vobj_zLNSFDLiner, ref Types.Plate vobjPlate, int vintPartsNo, int vintFigIndex, bool vblnMat_FLGBack)
        {
            // The indexes go straight into the Parts and Figure lists, so the caller must pass
            // values in range; only a missing SideInfo is treated as no connection and returns
            // null.
            Types.Figure2D objTargetFig = vobjPlate.Parts[vintPartsNo].Figure[vintFigIndex];
            if (objTargetFig.SideInfo == null)
            {
                return null;
            }

            //接続先から接続面を取得する
            if (objTargetFig.SideInfo.Kind == Enums.DataType.Material)
            {
                Types.Material objConMat;
                // The material lookup runs while holding the liner instance's lock, so callers
                // that share one instance take turns at this access.
                lock (vobj_zLNSFDLiner)
                {
                    // A side whose material ID is not found yields null rather than a face.
                    bool blnRet = vobj_zLNSFDLiner.Get_Material(Enums.IDKind.ID, objTargetFig.SideInfo.KindID, out objConMat); ;
                    if (!blnRet)
                    {
                        return null;
                    }
                }

                Types.Figure2D_SideExMaterial conEx = (Types.Figure2D_SideExMaterial)objTargetFig.SideInfo.ExtraInfo;
                // Unless vblnMat_FLGBack is true, a FaceEx that is set and whose decimal text has
                // 1 as its second digit makes the side count as not connected. For example, FaceEx
                // 11 gives "11" and returns null, while 20 gives "20" and goes on to the face
                // lookup.
                if (!vblnMat_FLGBack && conEx.FaceEx != (byte)Enums.MaterialParts_Figure_SideFaceEx.Non && conEx.FaceEx.ToString().Substring(1, 1) == "1")
                {
                    return null;
                }


                // The face is resolved on the connected material from the parts number and face
                // number stored on the side.
                return Get_MaterialCoordFace(objConMat, conEx.PartsNo, conEx.FaceNo);

            }
            else if (objTargetFig.SideInfo.Kind == Enums.DataType.Core)
            {
                Types.Core objConCore;
                // A core ID that is not found also yields null.
                bool blnRet = vobj_zLNSFDLiner.Get_Core(Enums.IDKind.ID, objTargetFig.SideInfo.KindID, out objConCore);
                if (!blnRet)
                {
                    return null;
                }

                // コア材判定（スタッドジベル止めは妻出し面にコア材を接続する為必要）
                if (objTargetFig.SideInfo.ConKind == Enums.Figure2DSideConKind.Material)
                {
                    // When the side connects to a material of the core, the first non-spread part
                    // in any panel whose MaterialNo equals the side's PartsNo decides the face.
                    // The same PartsNo is then used as the index into the core's Material list.
                    Types.Figure2D_SideExMaterial objExMat = (Types.Figure2D_SideExMaterial)objTargetFig.SideInfo.ExtraInfo;
                    for (int intCoreIdx = 0; intCoreIdx < objConCore.PanelInfo.Count; intCoreIdx++)
                    {
                        Types.CorePanelInfo objPanelData = objConCore.PanelInfo[intCoreIdx];
                        for (int intPartsIndex = 0; intPartsIndex < objPanelData.PartsInfo.Count; intPartsIndex++)
                        {
                            Types.CorePanelPartsInfo objPartsData = objPanelData.PartsInfo[intPartsIndex];
                            if (!objPartsData.Spread)
                            {
                                if (objPartsData.MaterialNo == objExMat.PartsNo)
                                {
                                    return Get_MaterialCoordFace(objConCore.Material[objExMat.PartsNo], objExMat.FaceNo);
                                }
                            }
                        }
                    }
                }
                else if (objTargetFig.SideInfo.ConKind == Enums.Figure2DSideConKind.Plate)
                {
                    // When the side connects to a plate of the core, only spread parts are
                    // searched, and the first plate in their PLInfo whose PlateNo matches decides
                    // the face.
                    Types.Figure2D_SideExPlate objExPlate = (Types.Figure2D_SideExPlate)objTargetFig.SideInfo.ExtraInfo;
                    for (int intCoreIdx = 0; intCoreIdx < objConCore.PanelInfo.Count; intCoreIdx++)
                    {
                        Types.CorePanelInfo objPanelData = objConCore.PanelInfo[intCoreIdx];
                        for (int intPartsIndex = 0; intPartsIndex < objPanelData.PartsInfo.Count; intPartsIndex++)
                        {
                            Types.CorePanelPartsInfo objPartsData = objPanelData.PartsInfo[intPartsIndex];
                            if (objPartsData.Spread)
                            {
                                for (int intPlateIndex = 0; intPlateIndex < objPartsData.PLInfo.PlateInfo.Count; intPlateIndex++)
                                {
                                    Types.CorePanelPlateInfo objPlateData = objPartsData.PLInfo.PlateInfo[intPlateIndex];
                                    if (objPlateData.PlateNo == objExPlate.PlateNo)
                                    {
                                        // Plates at position HC or VC take their face from the
                                        // side's ConKind: Face gives Surface and any other kind
                                        // gives Back. A matching plate at any other position gives
                                        // Back.
                                        if (objPlateData.Position == Enums.CorePanelPosition.HC || objPlateData.Position == Enums.CorePanelPosition.VC)
                                        {
                                            //コア板の場合座標面で判断
                                            if (objExPlate.ConKind == Enums.PlateConKind.Face)
                                            {
                                                return Enums.MaterialCoordFace.Surface;
                                            }
                                            else
                                            {
                                                return Enums.MaterialCoordFace.Back;
                                            }

                                        }
                                        else
                                        {
                                            return Enums.MaterialCoordFace.Back;
                                        }
                                    }

                                }
                            }

                        }
                    }

                }

            }

            // Reached when SideInfo has another Kind, when ConKind is neither Material nor Plate,
            // or when the core has no matching part or plate.
            return null;
        }

        /// <summary>材料端部座標を取得する</summary>
        public static void Get_MaterialEdgeCoord(ref SteelMaster vobj_zLNBzMst, ref Types.MaterialEdge vobjMaterialEdge, out Types.MaterialCoord robjCoord)
        {
            // The output starts as a MaterialCoord built from the edge's own coordinates, and for
            // edge kinds other than the four below it is returned as built.
            robjCoord = new Types.MaterialCoord(ref vobjMaterialEdge.Coord);

            if (vobjMaterialEdge.Kind == Enums.MaterialEdgeKind.Edge_Hago
                || vobjMaterialEdge.Kind == Enums.MaterialEdgeKind.Edge_Plt
                || vobjMaterialEdge.Kind == Enums.MaterialEdgeKind.Edge_Cross
                || vobjMaterialEdge.Kind == Enums.MaterialEdgeKind.Edge_CT)
            {

                SteelMaster.Models.Parts objParts;
                vobj_zLNBzMst.GetData_Parts(vobjMaterialEdge.MstID, out objParts);

                double dblTemp;
                // The offset distance is half of FH minus half of WT from the part's material
                // data; for example, FH 300 and WT 12 give 150 - 6 = 144.
                dblTemp = objParts.BzMatInfo.Material.FH * 0.5 - objParts.BzMatInfo.Material.WT * 0.5;

                //ローカルXZ座標からローカルXYZ(板要素ローカル)
                zDLPlane3D objPlane3D = new zDLPlane3D();
                // A plane through the left-down frame line and the end of the left-up line, which
                // holds the left frame lines, is shifted by the offset distance.
                objPlane3D.CalcPlane(ref vobjMaterialEdge.Coord.FrameLD.Pe, ref vobjMaterialEdge.Coord.FrameLD.Ps, ref vobjMaterialEdge.Coord.FrameLU.Pe);
                objPlane3D.OffsetCalcPlane(dblTemp);
                // Each left corner is replaced by the point where the input line from that left
                // corner to the matching right corner crosses the shifted plane, so the left
                // points slide along the left-to-right lines; 0.001 is the tolerance passed to the
                // intersection.
                objPlane3D.CrossPlaneToLine(ref vobjMaterialEdge.Coord.FrameLU.Ps, ref vobjMaterialEdge.Coord.FrameRU.Ps, ref robjCoord.FrameLU.Ps, 0.001);
                objPlane3D.CrossPlaneToLine(ref vobjMaterialEdge.Coord.FrameLD.Ps, ref vobjMaterialEdge.Coord.FrameRD.Ps, ref robjCoord.FrameLD.Ps, 0.001);
                objPlane3D.CrossPlaneToLine(ref vobjMaterialEdge.Coord.FrameLU.Pe, ref vobjMaterialEdge.Coord.FrameRU.Pe, ref robjCoord.FrameLU.Pe, 0.001);
                objPlane3D.CrossPlaneToLine(ref vobjMaterialEdge.Coord.FrameLD.Pe, ref vobjMaterialEdge.Coord.FrameRD.Pe, ref robjCoord.FrameLD.Pe, 0.001);

                //ローカルXZ座標からローカルXYZ(板要素ローカル)
                zDLPlane3D objPlane3DR = new zDLPlane3D();
                // The same construction is made on the right: a plane through the right-down frame
                // line and the start of the right-up line is shifted by the same distance and
                // receives the four right corners.
                objPlane3DR.CalcPlane(ref vobjMaterialEdge.Coord.FrameRD.Ps, ref vobjMaterialEdge.Coord.FrameRD.Pe, ref vobjMaterialEdge.Coord.FrameRU.Ps);
                objPlane3DR.OffsetCalcPlane(dblTemp);
                objPlane3DR.CrossPlaneToLine(ref vobjMaterialEdge.Coord.FrameLU.Ps, ref vobjMaterialEdge.Coord.FrameRU.Ps, ref robjCoord.FrameRU.Ps, 0.001);
                objPlane3DR.CrossPlaneToLine(ref vobjMaterialEdge.Coord.FrameLD.Ps, ref vobjMaterialEdge.Coord.FrameRD.Ps, ref robjCoord.FrameRD.Ps, 0.001);
                objPlane3DR.CrossPlaneToLine(ref vobjMaterialEdge.Coord.FrameLU.Pe, ref vobjMaterialEdge.Coord.FrameRU.Pe, ref robjCoord.FrameRU.Pe, 0.001);
                objPlane3DR.CrossPlaneToLine(ref vobjMaterialEdge.Coord.FrameLD.Pe, ref vobjMaterialEdge.Coord.FrameRD.Pe, ref robjCoord.FrameRD.Pe, 0.001);
            }
        }

        /// <summary>指定データに接続しているデータを取得する</summary>
        public void Get_ConData_Material(int vintMaterialID, ref Types.GetConDataArgs vobjArgs, out List<Types.DataInfo> rcolConData)
        {
            rcolConData = new List<Types.DataInfo>();

            if (vobjArgs.Type.Contains( Enums.DataType.RibStiffener))
            {
                // Each collection is scanned by index from 0 to its count; an index whose lookup
                // fails is skipped and the scan goes on.
                for (int i = 0; i < Count_RibStiffener; i++)
                {
                    Types.RibStiffener objRib;
                    bool blnRet = Get_RibStiffener(Enums.IDKind.Index, i, out objRib);
                    if (blnRet)
                    {
                        // A rib stiffener counts as connected only through its ConID, with no
                        // plate weld fallback.
                        if (objRib.ConID == vintMaterialID)
                        {
                            rcolConData.Add(new Types.DataInfo(Enums.DataType.RibStiffener, objRib.ID));
                        }
                    }
                }
            }

            if (vobjArgs.Type.Contains(Enums.DataType.JointI))
            {
                for (int i = 0; i < Count_JointI; i++)
                {
                    Types.JointI objJnt;
                    bool blnRet = Get_JointI(Enums.IDKind.Index, i, out objJnt);
                    if (blnRet)
                    {
                        blnRet = false;
                        if (objJnt.SupInfo != null)
                        {
                            if (objJnt.SupInfo.Data.Type ==  Enums.DataType.Material && objJnt.SupInfo.Data.ID == vintMaterialID)
                            {
                                blnRet = true;
                            }
                            else
                            {
                                //スカラップ確認
                                blnRet = mmtdCheck_PlateWeld(objJnt, Enums.DataType.Material, vintMaterialID);
                            }
                        }
                        // A hit from either the support check or the fallback adds the joint once.
                        if (blnRet)
                        {
                            rcolConData.Add(new Types.DataInfo(Enums.DataType.JointI, objJnt.ID));
                        }
                    }
                }
            }
            if (vobjArgs.Type.Contains(Enums.DataType.JointT))
            {
                for (int i = 0; i < Count_JointT; i++)
                {
                    Types.JointT objJnt;
                    bool blnRet = Get_JointT(Enums.IDKind.Index, i, out objJnt);
                    if (blnRet)
                    {
                        blnRet = true;
                        // A T joint is reported when its main connection is this material, or
                        // otherwise when one of its plates has a figure side that references it.
                        if (objJnt.ConMain.Type == Enums.DataType.Material && objJnt.ConMain.ID == vintMaterialID)
                        {
                            blnRet = true;
                        }
                        else
                        {
                            //スカラップ確認
                            blnRet = mmtdCheck_PlateWeld(objJnt, Enums.DataType.Material, vintMaterialID);
                        }
                        if (blnRet)
                        {
                            rcolConData.Add(new Types.DataInfo(Enums.DataType.JointT, objJnt.ID));
                        }
                    }
                }
            }

            if (vobjArgs.Type.Contains(Enums.DataType.JointSup))
            {
                for (int i = 0; i < Count_JointSup; i++)
                {
                    Types.JointSup objJnt;
                    bool blnRet = Get_JointSup(Enums.IDKind.Index, i, out objJnt);
                    if (blnRet)
                    {
                        blnRet = false;
                        if (objJnt.SupInfo.Data.Type ==  Enums.DataType.Material && objJnt.SupInfo.Data.ID == vintMaterialID)
                        {
                            blnRet = true;
                        }
                        else
                        {
                            //スカラップ確認
                            blnRet = mmtdCheck_PlateWeld(objJnt, Enums.DataType.Material, vintMaterialID);
                        }
                        if (blnRet)
                        {
                            rcolConData.Add(new Types.DataInfo(Enums.DataType.JointSup, objJnt.ID));
                        }
                    }
                }

            }

            if (vobjArgs.Type.Contains(Enums.DataType.JointCombo))
            {
                for (int i = 0; i < Count_JointCombo; i++)
                {
                    Types.JointCombo objJnt;
                    bool blnRet = Get_JointCombo(Enums.IDKind.Index, i, out objJnt);
                    if (blnRet)
                    {
                        blnRet = false;
                        // A BraceKm combo whose MaterialID is this material is reported at once.
                        if (objJnt.Kind == Enums.JointComboKind.BraceKm && objJnt.MaterialID == vintMaterialID)
                        {
                            blnRet = true;
                        }
                        else
                        {
                            // For the three brace combo kinds, each member T joint listed in
                            // DataInfo is fetched by ID, and the combo counts as soon as one of
                            // them has this material as its main connection; the loop breaks on
                            // the first hit.
                            if (objJnt.Kind == Enums.JointComboKind.BraceKm || objJnt.Kind == Enums.JointComboKind.BraceSheet
                                || objJnt.Kind == Enums.JointComboKind.Gst_BraceSheet)
                            {
                                for (int ii = 0; ii < objJnt.DataInfo.Count; ii++)
                                {
                                    if (objJnt.DataInfo[ii].Type == Enums.DataType.JointT)
                                    {
                                        Types.JointT objJntT;
                                        Get_JointT(Enums.IDKind.ID, objJnt.DataInfo[ii].ID, out objJntT);
                                        if (objJntT.ConMain.Type == Enums.DataType.Material && objJntT.ConMain.ID == vintMaterialID)
                                        {
                                            blnRet = true;
                                            break;
                                        }
                                    }
                                }
                            }
                            // Every combo not matched so far, brace kinds included, falls back to
                            // the plate weld check on the combo's own plates.
                            if (!blnRet)
                            {
                                //スカラップ確認
                                blnRet = mmtdCheck_PlateWeld(objJnt, Enums.DataType.Material, vintMaterialID);
                            }
                        }
                        if (blnRet)
                        {
                            rcolConData.Add(new Types.DataInfo(Enums.DataType.JointCombo, objJnt.ID));
                        }
                    }
                }

            }

        }

        /// <summary>指定データに接続しているデータを取得する</summary>
        public void Get_ConData_Core(int vintCoreID, ref Types.GetConDataArgs vobjArgs, out List<Types.DataInfo> rcolConData)
        {
            // Mirrors Get_ConData_Material for a core ID, but has no rib stiffener scan and no
            // MaterialID shortcut for combos. Every match needs the connected type to be Core as
            // well as the ID, so a material with the same number does not match.
            rcolConData = new System.Collections.Generic.List<Types.DataInfo>();

            if (vobjArgs.Type.Contains(Enums.DataType.JointI))
            {
                for (int i = 0; i < Count_JointI; i++)
                {
                    Types.JointI objJnt;
                    bool blnRet;
                    blnRet = Get_JointI(Enums.IDKind.Index, i, out objJnt);
                    if (blnRet)
                    {
                        blnRet = false;
                        if (objJnt.SupInfo != null)
                        {
                            if (objJnt.SupInfo.Data.Type ==  Enums.DataType.Core && objJnt.SupInfo.Data.ID == vintCoreID)
                            {
                                blnRet = true;
                            }
                            else
                            {
                                //スカラップ確認
                                blnRet = mmtdCheck_PlateWeld(objJnt, Enums.DataType.Core, vintCoreID);
                            }
                        }
                        if (blnRet)
                        {
                            rcolConData.Add(new Types.DataInfo(Enums.DataType.JointI, objJnt.ID));
                        }
                    }
                }
            }
            if (vobjArgs.Type.Contains(Enums.DataType.JointT))
            {
                for (int i = 0; i < Count_JointT; i++)
                {
                    Types.JointT objJnt;
                    bool blnRet;
                    blnRet = Get_JointT(Enums.IDKind.Index, i, out objJnt);
                    if (blnRet)
                    {
                        blnRet = true;
                        // A T joint whose main connection is this core is reported; otherwise its
                        // plates decide.
                        if ((objJnt.ConMain.Type == Enums.DataType.Core) &&
                            (objJnt.ConMain.ID == vintCoreID))
                        {
                            blnRet = true;
                        }
                        else
                        {
                            //スカラップ確認
                            blnRet = mmtdCheck_PlateWeld(objJnt, Enums.DataType.Core, vintCoreID);
                        }
                        if (blnRet)
                        {
                            rcolConData.Add(new Types.DataInfo(Enums.DataType.JointT, objJnt.ID));
                        }
                    }
                }

            }
            if (vobjArgs.Type.Contains(Enums.DataType.JointSup))
            {
                for (int i = 0; i < Count_JointSup; i++)
                {
                    Types.JointSup objJnt;
                    bool blnRet;
                    blnRet = Get_JointSup(Enums.IDKind.Index, i, out objJnt);
                    if (blnRet)
                    {
                        blnRet = false;
                        if (objJnt.SupInfo.Data.Type ==  Enums.DataType.Core && objJnt.SupInfo.Data.ID == vintCoreID)
                        {
                            blnRet = true;
                        }
                        else
                        {
                            //スカラップ確認
                            blnRet = mmtdCheck_PlateWeld(objJnt, Enums.DataType.Core, vintCoreID);
                        }
                        if (blnRet)
                        {
                            rcolConData.Add(new Types.DataInfo(Enums.DataType.JointSup, objJnt.ID));
                        }
                    }
                }

            }

            if ( vobjArgs.Type.Contains(Enums.DataType.JointCombo))
            {
                for (int i = 0; i < Count_JointCombo; i++)
                {
                    Types.JointCombo objJnt;
                    bool blnRet;
                    blnRet = Get_JointCombo(Enums.IDKind.Index, i, out objJnt);
                    if (blnRet)
                    {
                        blnRet = false;
                        // Brace combos are reported when any member T joint has this core as its
                        // main connection; other kinds, and brace combos with no such member, go
                        // to the plate weld check.
                        if (objJnt.Kind == Enums.JointComboKind.BraceKm || objJnt.Kind == Enums.JointComboKind.BraceSheet
                            || objJnt.Kind == Enums.JointComboKind.Gst_BraceSheet)
                        {
                            for (int ii = 0; ii < objJnt.DataInfo.Count; ii++)
                            {
                                if (objJnt.DataInfo[ii].Type == Enums.DataType.JointT)
                                {
                                    Types.JointT objJntT;
                                    Get_JointT(Enums.IDKind.ID, objJnt.DataInfo[ii].ID, out objJntT);
                                    if (objJntT.ConMain.Type == Enums.DataType.Core && objJntT.ConMain.ID == vintCoreID)
                                    {
                                        blnRet = true;
                                        break;
                                    }
                                }
                            }
                        }
                        if (!blnRet)
                        {
                            //スカラップ確認
                            blnRet = mmtdCheck_PlateWeld(objJnt, Enums.DataType.Core, vintCoreID);
                        }
                        if (blnRet)
                        {
                            rcolConData.Add(new Types.DataInfo(Enums.DataType.JointCombo, objJnt.ID));
                        }
                    }
                }
            }
        }

        /// <summary>指定ジョイント部に板要素疑似材料の形状情報から指定データ情報を所持している板要素情報が存在するか</summary>
        private static bool mmtdCheck_PlateWeld(Types.JointBase vobjJointBase, Enums.DataType venmDataType, int vintDataID)
        {
            // Walks every plate of the joint, every part of each plate and every figure of each
            // part, and stops at the first figure side that matches. A joint with no plates, or
            // whose figures all lack SideInfo, gives false.
            for (int i = 0; i < vobjJointBase.Plate.Count; i++)
            {
                Types.Plate objPlate = vobjJointBase.Plate[i];
                for (int j = 0; j < objPlate.Parts.Count; j++)
                {
                    Types.PlateParts objPlateParts = objPlate.Parts[j];
                    for (int k = 0; k < objPlateParts.Figure.Count; k++)
                    {
                        Types.Figure2D objFig = objPlateParts.Figure[k];
                        if (objFig.SideInfo != null)
                        {
                            // Both Kind and KindID must match, so the same number under another
                            // data type is not a hit.
                            if (objFig.SideInfo.Kind == venmDataType && objFig.SideInfo.KindID == vintDataID)
                            {
                                return true;
                            }
                        }
                    }
                }
            }

            return false;
        }


        /// <summary>2次材料が円柱材料に対して平行に接続された状態かを調査する</summary>
        /// <param name="vintSecMaterialID">2次材料ID</param>
        /// <param name="vintMaterialID">円柱材料ID</param>
        public bool Check_Parallel_SecMaterial(int vintSecMaterialID, int vintMaterialID)
        {
            //2次材料
            Geometry.zDL_3DLine zDL3DL;
            Types.SecMaterial objSecMat;
            // Either record missing, or either one not straight, makes the answer false.
            bool blnRet = Get_SecMaterial(Enums.IDKind.ID, vintSecMaterialID, out objSecMat);
            if (!blnRet)
            {
                return false;
            }
            if (objSecMat.LineKind != Enums.MaterialCoordKind.Straight)
            {
                return false;
            }
            else
            {
                zDL3DL = ((Types.MaterialCoord)objSecMat.Coord).Core;
            }
            //円柱材料
            Geometry.zDL_3DLine zDL3DL2;
            Types.Material objMat;
            blnRet = Get_Material(Enums.IDKind.ID, vintMaterialID, out objMat);
            if (!blnRet)
            {
                return false;
            }
            if (objMat.LineKind != Enums.MaterialCoordKind.Straight)
            {
                return false;
            }
            else
            {
                zDL3DL2 = ((Types.MaterialCoord)objMat.Coord).Core;
            }

            //２次元変換
            zDL_Line[] zDLLn= new zDL_Line[2];
            // Both core lines are flattened onto the XY plane, so only plan directions are
            // compared and slope is ignored.
            Geometry3D.Conv.Point3DTo2D(ref zDL3DL, Geometry3D.enm.ConvPlane.XY, ref zDLLn[0]);
            Geometry3D.Conv.Point3DTo2D(ref zDL3DL2, Geometry3D.enm.ConvPlane.XY, ref zDLLn[1]);
            // A line whose projected ends coincide, such as a vertical member, has no plan
            // direction and is reported as not parallel.
            if (zDL_Point.Comp(ref zDLLn[0].Ps, ref zDLLn[0].Pe))
            {
                return false;
            }
            if (zDL_Point.Comp(ref zDLLn[1].Ps, ref zDLLn[1].Pe))
            {
                return false;
            }

            //単位ベクトル
            zDL_Point[] zDLPnt = new zDL_Point[2];
            // Direction vectors of the two plan lines, each taken from Ps to Pe.
            zDLCAD.Vector.Line(ref zDLLn[0].Ps, ref zDLLn[0].Pe, ref zDLPnt[0]);
            zDLCAD.Vector.Line(ref zDLLn[1].Ps, ref zDLLn[1].Pe, ref zDLPnt[1]);

            //平行判定
            double dblDeg = zDLCAD.Angle.Vector2(ref zDLPnt[0], ref zDLPnt[1]);
            // The angle between the vectors is folded into -90 to 90 and made positive, so
            // opposite directions count alike: 150 folds to -30 and gives 30.
            dblDeg = Math.Abs(zDLCAD.Conv.DEG90to90(dblDeg));
            // Any angle under 45 degrees counts as parallel, so members nearer to parallel than to
            // perpendicular pass; exactly 45 gives false. Example: 30 gives true and 60 gives
            // false.
            if(dblDeg<45.0)
            {
                return true;
            }

            return false;
        }

    }
}
