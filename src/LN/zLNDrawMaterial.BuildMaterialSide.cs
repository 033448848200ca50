/*
 * Builds the side-view drawing data for one beam material and writes it into MatSide, CoreLine and
 * several output fields of BeamMat. It first prepares a copy of the material: it builds a new
 * Material from BeamMat.Material, applies the optional affine transform to that copy, derives its
 * local frame, and resolves the left and right joints by ID. It then walks every part and fills
 * one MatLine per part with left and right point lists and a centre line. The point sources are
 * either flange line lists or frame edges, chosen by DrawMode, by vertical versus horizontal set,
 * by the back-face mirror flag and by FLGFaceF or core direction. After that it settles the
 * end-close and end-cut flags and fills the edge materials through FillBeamSide. When DrawArea is
 * nonzero it also clips every line at a cross line built from CoreLine and BeamMat.Length.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cross = Geometry.zDLCAD.Cross;
using static Geometry.Geometry3D;
using Geometry;
using zSF;
using zSF.numB;
using zSF.strB;


namespace LN
{
    public partial class zLNDrawMaterial
    {
        /// <summary>
        /// BeamMat is passed by ref because the method writes outMatFaceNo and the edge outputs
        /// back into it, and DrawArea 2 temporarily swaps line ends inside MatSide. MatSide and
        /// CoreLine are always new objects, created before any branch runs. In DrawMode 0, 2D
        /// points take X and Y from the 3D points and projections use the ZX plane. In every other
        /// mode, points take X and Z and projections use the ZY plane.
        /// </summary>
        private static void BuildMaterialSide(ref DrawTypes.DrawSideBeamMat BeamMat, out DrawTypes.MatDrawSide MatSide, out zDL_Line CoreLine) 
        {
            // 図から情報作成
            // 情報は整理する
            zDL_3DPoint p1 = default(zDL_3DPoint), p2 = default(zDL_3DPoint), p3 = default(zDL_3DPoint), p4 = default(zDL_3DPoint), p5 = default(zDL_3DPoint);
            // CrossPos and CrossPos2 receive the line-to-line intersections used when DrawArea
            // clips the part centre lines and the core line.
            zDL_Point CrossPos = default(zDL_Point), CrossPos2 = default(zDL_Point);
            MatSide = new DrawTypes.MatDrawSide();
            CoreLine = new zDL_Line();

            // 図情報渡し
            MatSide.zLNSFDLiner = BeamMat.zLNSFDLiner;
            // The new Material is built from BeamMat.Material, and the transform below is called
            // on MatSide.Material. All later geometry reads MatSide.Material, so any transform is
            // reflected in every point collected afterwards.
            MatSide.Material = new zLNSFDLiner.Types.Material(ref BeamMat.Material);
            {
                // When DrawAffine3D is null no transform is applied and the material keeps its
                // stored coordinates.
                if (BeamMat.DrawAffine3D != null)
                {
                    MatSide.Material.Transform_Affine3D(ref BeamMat.DrawAffine3D);
                }
            }

            // 板材料実体化
            zLNSFDLiner.Types.MaterialCoord MatLocalCoord;
            // MatLocalCoord is derived once for the whole material. Its Core line drives the
            // centre line, the reverse-view test and the core-direction choices, and its Frame
            // lines drive the long-joint lines.
            ToMaterialCoord(MatSide.Material.LineKind, ref MatSide.Material.Coord, out MatLocalCoord);

            // 継手接続取得
            zLNSFDLiner.Types.JointI jiL = null;
            zLNSFDLiner.Types.JointT jtL = null;
            // A JointI or JointT whose ID lookup fails is downgraded to None, and any other type
            // is normalised to None. After this block the left joint type is JointI, JointT or
            // None.
            if (MatSide.Material.LF.Joint.Type == zLNSFDLiner.Enums.DataType.JointI)
            {
                if (!MatSide.zLNSFDLiner.Get_JointI(zLNSFDLiner.Enums.IDKind.ID, MatSide.Material.LF.Joint.ID, out jiL))
                {
                    MatSide.Material.LF.Joint.Type = zLNSFDLiner.Enums.DataType.None;
                }
            }
            else if (MatSide.Material.LF.Joint.Type == zLNSFDLiner.Enums.DataType.JointT)
            {
                if (!MatSide.zLNSFDLiner.Get_JointT(zLNSFDLiner.Enums.IDKind.ID, MatSide.Material.LF.Joint.ID, out jtL))
                {
                    MatSide.Material.LF.Joint.Type = zLNSFDLiner.Enums.DataType.None;
                }
            }
            else
            {
                MatSide.Material.LF.Joint.Type = zLNSFDLiner.Enums.DataType.None;
            }

            // The right end is resolved with the same rules as the left end, from RG.Joint, into
            // jiR and jtR.
            zLNSFDLiner.Types.JointI jiR = null;
            zLNSFDLiner.Types.JointT jtR = null;
            if (MatSide.Material.RG.Joint.Type == zLNSFDLiner.Enums.DataType.JointI)
            {
                if (!MatSide.zLNSFDLiner.Get_JointI(zLNSFDLiner.Enums.IDKind.ID, MatSide.Material.RG.Joint.ID, out jiR))
                {
                    MatSide.Material.RG.Joint.Type = zLNSFDLiner.Enums.DataType.None;
                }
            }
            else if (MatSide.Material.RG.Joint.Type == zLNSFDLiner.Enums.DataType.JointT)
            {
                if (!MatSide.zLNSFDLiner.Get_JointT(zLNSFDLiner.Enums.IDKind.ID, MatSide.Material.RG.Joint.ID, out jtR))
                {
                    MatSide.Material.RG.Joint.Type = zLNSFDLiner.Enums.DataType.None;
                }
            }
            else
            {
                MatSide.Material.RG.Joint.Type = zLNSFDLiner.Enums.DataType.None;
            }

            // 中心線面枠線
            MatSide.FrameDraw = 1;

            // 芯線
            MatSide.FHeader_Solid = BeamMat.FHeader_Solid;
            // The solid and dotted header flags are passed through unchanged from BeamMat.
            MatSide.FHeader_Dot = BeamMat.FHeader_Dot;

            // 閉塞ライン
            MatSide.LfClose = 1;
            // The close line kinds come from BeamMat's end settings, separately for the left and
            // right ends. The thickness one-side options are also copied through.
            MatSide.LfCloseHKind = BeamMat.LfEndCloseHKind;
            MatSide.RgClose = 1;
            MatSide.RgCloseHKind = BeamMat.RgEndCloseHKind;
            MatSide.ThickOneSideMode = BeamMat.ThickOneSideMode;
            MatSide.ThickOneSideFix = BeamMat.ThickOneSideFix;

            // 背面取得判定
            byte FlgMirror_BackLine = 0;
            if ((BeamMat.DrawBackFaceL != 0) && IsBVJMaterial(ref BeamMat.zLNSFDLiner, ref BeamMat.Material))
            {
                FlgMirror_BackLine = 1;
            }

            // 板状部材判定
            byte FlgItaState;
            if ((MatSide.Material.Set == zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft) || (MatSide.Material.Set == zLNSFDLiner.Enums.MaterialSet.VerticalUpRight) || (MatSide.Material.Set == zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft) || (MatSide.Material.Set == zLNSFDLiner.Enums.MaterialSet.VerticalDownRight))
            {
                FlgItaState = 0;
            }
            else
            {
                FlgItaState = 1;
            }

            // 板材料実体化
            if (BeamMat.DrawMode == 0)
            {
                // DrawMode 0 always reports face 2, and every MatLine built in this path copies
                // that number.
                BeamMat.outMatFaceNo = 2;// 上外面図

                // DifFrameRU and DifFrameLU are used only for the long-joint lines at the end of
                // this path. FLGFaceF equal to 1 selects the RD and LD frames; any other value
                // selects RU and LU.
                zDL_3DLine DifFrameRU, DifFrameLU;
                if (BeamMat.FLGFaceF != 1)
                {
                    DifFrameRU = MatLocalCoord.FrameRU;
                    DifFrameLU = MatLocalCoord.FrameLU;
                }
                else
                {
                    DifFrameRU = MatLocalCoord.FrameRD;
                    DifFrameLU = MatLocalCoord.FrameLD;
                }

                if (FlgItaState == 0)
                {
                    // 板状部材
                    MatSide.MatLine = new List<object>();
                    // Each part gets its own local coordinates from its CoordKind and Coord, and
                    // adds exactly one MatLine. Zero parts leave MatLine empty.
                    for (int i0 = 0; i0 < MatSide.Material.Parts.Count; i0++)
                    {
                        zLNSFDLiner.Types.MaterialCoord ScondMatLocalCoord;
                        ToMaterialCoord(MatSide.Material.Parts[i0].CoordKind, ref MatSide.Material.Parts[i0].Coord,out ScondMatLocalCoord);

                        DrawTypes.MatLine Matl0 = new DrawTypes.MatLine();

                        // The mirrored reading applies only to VerticalDownLeft and
                        // VerticalDownRight. Other vertical sets fall to the else branch even when
                        // mirroring is on.
                        if ((FlgMirror_BackLine != 0) && ((MatSide.Material.Set == zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft) || (MatSide.Material.Set == zLNSFDLiner.Enums.MaterialSet.VerticalDownRight)))
                        {
                            // 反転取得
                            if ((MatSide.Material.Parts[i0].Hance != null) && (MatSide.Material.Parts[i0].Hance.FlgDR.Count > 1))
                            {
                                List<zDL_3DLine> FlgDRs = MatSide.Material.Parts[i0].Hance.FlgDR;

                                for (int i1 = 0; i1 < FlgDRs.Count; i1++)
                                {
                                    Matl0.PosL.Add(new zDL_Point(FlgDRs[i1].Pe.X, FlgDRs[i1].Pe.Y));
                                    Matl0.PosR.Add(new zDL_Point(FlgDRs[i1].Ps.X, FlgDRs[i1].Ps.Y));
                                }
                            }
                            else
                            {
                                // In the fallback, PosL gets the two ends of frame RD and PosR
                                // gets the two ends of frame LD, so each list holds exactly two
                                // points.
                                Matl0.PosL.Add(new zDL_Point(ScondMatLocalCoord.FrameRD.Ps.X, ScondMatLocalCoord.FrameRD.Ps.Y));
                                Matl0.PosL.Add(new zDL_Point(ScondMatLocalCoord.FrameRD.Pe.X, ScondMatLocalCoord.FrameRD.Pe.Y));
                                Matl0.PosR.Add(new zDL_Point(ScondMatLocalCoord.FrameLD.Ps.X, ScondMatLocalCoord.FrameLD.Ps.Y));
                                Matl0.PosR.Add(new zDL_Point(ScondMatLocalCoord.FrameLD.Pe.X, ScondMatLocalCoord.FrameLD.Pe.Y));
                            }
                        }
                        else
                        {
                            // 切り抜き記号
                            if ((MatSide.Material.Parts[i0].Hance != null) &&
                                (((BeamMat.FLGFaceF != 1) && (MatSide.Material.Parts[i0].Hance.FlgUL.Count > 1)) ||
                                 ((BeamMat.FLGFaceF == 1) && (MatSide.Material.Parts[i0].Hance.FlgDR.Count > 1))))
                            {
                                List<zDL_3DLine> FlgRSs;

                                if (BeamMat.FLGFaceF != 1)
                                {
                                    FlgRSs = MatSide.Material.Parts[i0].Hance.FlgUL;
                                }
                                else
                                {
                                    FlgRSs = MatSide.Material.Parts[i0].Hance.FlgDR;
                                }

                                // PosL takes each flange line's end point Pe and PosR takes its
                                // start point Ps, so both lists end up the same length.
                                for (int i1 = 0; i1 < FlgRSs.Count; i1++)
                                {
                                    Matl0.PosL.Add(new zDL_Point(FlgRSs[i1].Pe.X, FlgRSs[i1].Pe.Y));
                                    Matl0.PosR.Add(new zDL_Point(FlgRSs[i1].Ps.X, FlgRSs[i1].Ps.Y));
                                }
                            }
                            else if (BeamMat.FLGFaceF != 1)
                            {
                                // With no usable flange list, the upper frames RU and LU feed PosL
                                // and PosR when FLGFaceF is not 1.
                                Matl0.PosL.Add(new zDL_Point(ScondMatLocalCoord.FrameRU.Ps.X, ScondMatLocalCoord.FrameRU.Ps.Y));
                                Matl0.PosL.Add(new zDL_Point(ScondMatLocalCoord.FrameRU.Pe.X, ScondMatLocalCoord.FrameRU.Pe.Y));
                                Matl0.PosR.Add(new zDL_Point(ScondMatLocalCoord.FrameLU.Ps.X, ScondMatLocalCoord.FrameLU.Ps.Y));
                                Matl0.PosR.Add(new zDL_Point(ScondMatLocalCoord.FrameLU.Pe.X, ScondMatLocalCoord.FrameLU.Pe.Y));
                            }
                            else
                            {
                                // When FLGFaceF is 1, the lower frames RD and LD feed PosL and
                                // PosR.
                                Matl0.PosL.Add(new zDL_Point(ScondMatLocalCoord.FrameRD.Ps.X, ScondMatLocalCoord.FrameRD.Ps.Y));
                                Matl0.PosL.Add(new zDL_Point(ScondMatLocalCoord.FrameRD.Pe.X, ScondMatLocalCoord.FrameRD.Pe.Y));
                                Matl0.PosR.Add(new zDL_Point(ScondMatLocalCoord.FrameLD.Ps.X, ScondMatLocalCoord.FrameLD.Ps.Y));
                                Matl0.PosR.Add(new zDL_Point(ScondMatLocalCoord.FrameLD.Pe.X, ScondMatLocalCoord.FrameLD.Pe.Y));
                            }
                        }

                        Matl0.FaceNo = BeamMat.outMatFaceNo;
                        // PartFaceLine builds the part's centre line from the draw mode, the face
                        // number and the part index. It reads MatSide.Material, so the affine
                        // transform applied above is already included.
                        Matl0.CLine = PartFaceLine(BeamMat.DrawMode, Matl0.FaceNo, ref MatSide.Material, i0);
                        MatSide.MatLine.Add(Matl0);
                    }
                }
                else
                {
                    // 横部材
                    MatSide.MatLine = new List<object>();
                    for (int i0 = 0; i0 < MatSide.Material.Parts.Count; i0++)
                    {
                        DrawTypes.MatLine Matl0 = new DrawTypes.MatLine();

                        // In DrawMode 0 the horizontal mirror applies only to HorizontalLeftUp and
                        // HorizontalRightUp.
                        if ((FlgMirror_BackLine != 0) && ((MatSide.Material.Set == zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp) || (MatSide.Material.Set == zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp)))
                        {
                            // 切り抜き記号
                            if ((MatSide.Material.Parts[i0].Hance != null) && (MatSide.Material.Parts[i0].Hance.FlgUL.Count > 1) && (MatSide.Material.Parts[i0].Hance.FlgDR.Count > 1))
                            {
                                // 反転取得
                                for (int i1 = 0; i1 < MatSide.Material.Parts[i0].Hance.FlgDR.Count; i1++)
                                {
                                    // The mirrored reading takes start points Ps: FlgDR feeds PosL
                                    // and FlgUL feeds PosR.
                                    zDL_3DLine dLine = MatSide.Material.Parts[i0].Hance.FlgDR[i1];
                                    Matl0.PosL.Add(new zDL_Point(dLine.Ps.X, dLine.Ps.Y));
                                }
                                for (int i1 = 0; i1 < MatSide.Material.Parts[i0].Hance.FlgUL.Count; i1++)
                                {
                                    zDL_3DLine dLine = MatSide.Material.Parts[i0].Hance.FlgUL[i1];
                                    Matl0.PosR.Add(new zDL_Point(dLine.Ps.X, dLine.Ps.Y));
                                }
                            }
                            else
                            {
                                zLNSFDLiner.Types.MaterialCoord TmpCoordL;
                                // The part's coordinates are computed only when the frame fallback
                                // needs them. The mirrored fallback uses RD for PosL and LD for
                                // PosR.
                                ToMaterialCoord(MatSide.Material.Parts[i0].CoordKind, ref MatSide.Material.Parts[i0].Coord,out TmpCoordL);
                                Matl0.PosL.Add(new zDL_Point(TmpCoordL.FrameRD.Ps.X, TmpCoordL.FrameRD.Ps.Y));
                                Matl0.PosL.Add(new zDL_Point(TmpCoordL.FrameRD.Pe.X, TmpCoordL.FrameRD.Pe.Y));
                                Matl0.PosR.Add(new zDL_Point(TmpCoordL.FrameLD.Ps.X, TmpCoordL.FrameLD.Ps.Y));
                                Matl0.PosR.Add(new zDL_Point(TmpCoordL.FrameLD.Pe.X, TmpCoordL.FrameLD.Pe.Y));
                            }
                        }
                        else
                        {
                            // 切り抜き記号
                            if ((MatSide.Material.Parts[i0].Hance != null) && (MatSide.Material.Parts[i0].Hance.FlgUL.Count > 1) && (MatSide.Material.Parts[i0].Hance.FlgDR.Count > 1))
                            {
                                // Without mirroring, FLGFaceF chooses which end of every flange
                                // line is used: Pe when FLGFaceF is not 1, Ps when it is 1. FlgDR
                                // still feeds PosL and FlgUL feeds PosR.
                                if (BeamMat.FLGFaceF != 1)
                                {
                                    for (int i1 = 0; i1 < MatSide.Material.Parts[i0].Hance.FlgDR.Count; i1++)
                                    {
                                        zDL_3DLine dLine = MatSide.Material.Parts[i0].Hance.FlgDR[i1];
                                        Matl0.PosL.Add(new zDL_Point(dLine.Pe.X, dLine.Pe.Y));
                                    }
                                    for (int i1 = 0; i1 < MatSide.Material.Parts[i0].Hance.FlgUL.Count; i1++)
                                    {
                                        zDL_3DLine dLine = MatSide.Material.Parts[i0].Hance.FlgUL[i1];
                                        Matl0.PosR.Add(new zDL_Point(dLine.Pe.X, dLine.Pe.Y));
                                    }
                                }
                                else
                                {
                                    for (int i1 = 0; i1 < MatSide.Material.Parts[i0].Hance.FlgDR.Count; i1++)
                                    {
                                        zDL_3DLine dLine = MatSide.Material.Parts[i0].Hance.FlgDR[i1];
                                        Matl0.PosL.Add(new zDL_Point(dLine.Ps.X, dLine.Ps.Y));
                                    }
                                    for (int i1 = 0; i1 < MatSide.Material.Parts[i0].Hance.FlgUL.Count; i1++)
                                    {
                                        zDL_3DLine dLine = MatSide.Material.Parts[i0].Hance.FlgUL[i1];
                                        Matl0.PosR.Add(new zDL_Point(dLine.Ps.X, dLine.Ps.Y));
                                    }
                                }
                            }
                            else
                            {
                                zLNSFDLiner.Types.MaterialCoord TmpCoordL;
                                // The frame fallback follows the same face rule as the plate
                                // branch: RU and LU for FLGFaceF not 1, otherwise RD and LD.
                                ToMaterialCoord(MatSide.Material.Parts[i0].CoordKind, ref MatSide.Material.Parts[i0].Coord,out TmpCoordL);

                                if (BeamMat.FLGFaceF != 1)
                                {
                                    Matl0.PosL.Add(new zDL_Point(TmpCoordL.FrameRU.Ps.X, TmpCoordL.FrameRU.Ps.Y));
                                    Matl0.PosL.Add(new zDL_Point(TmpCoordL.FrameRU.Pe.X, TmpCoordL.FrameRU.Pe.Y));
                                    Matl0.PosR.Add(new zDL_Point(TmpCoordL.FrameLU.Ps.X, TmpCoordL.FrameLU.Ps.Y));
                                    Matl0.PosR.Add(new zDL_Point(TmpCoordL.FrameLU.Pe.X, TmpCoordL.FrameLU.Pe.Y));
                                }
                                else
                                {
                                    Matl0.PosL.Add(new zDL_Point(TmpCoordL.FrameRD.Ps.X, TmpCoordL.FrameRD.Ps.Y));
                                    Matl0.PosL.Add(new zDL_Point(TmpCoordL.FrameRD.Pe.X, TmpCoordL.FrameRD.Pe.Y));
                                    Matl0.PosR.Add(new zDL_Point(TmpCoordL.FrameLD.Ps.X, TmpCoordL.FrameLD.Ps.Y));
                                    Matl0.PosR.Add(new zDL_Point(TmpCoordL.FrameLD.Pe.X, TmpCoordL.FrameLD.Pe.Y));
                                }
                            }
                        }

                        Matl0.FaceNo = BeamMat.outMatFaceNo;
                        // The face number here is still 2, copied from outMatFaceNo.
                        Matl0.CLine = PartFaceLine(BeamMat.DrawMode, Matl0.FaceNo, ref MatSide.Material, i0);
                        MatSide.MatLine.Add(Matl0);
                    }

                    // Only the horizontal branch of DrawMode 0 replaces the default close values
                    // with joint-derived ones. The plate branch keeps LfClose and RgClose at 1
                    // until the end-close step below.
                    MatSide.LfClose = GetJointCloseKind(ref jiL, ref jtL);
                    MatSide.RgClose = GetJointCloseKind(ref jiR, ref jtR);
                }


                // ロングジョイント追加する
                if ((jiL != null) && (jiL.Kind == zLNSFDLiner.Enums.JointIKind.PLJoint))
                {
                    MatSide.LfItaJ = new zDL_Line();
                    Conv.Point3DTo2D(ref DifFrameRU.Ps, enm.ConvPlane.ZX, ref MatSide.LfItaJ.Ps);
                    Conv.Point3DTo2D(ref DifFrameLU.Ps, enm.ConvPlane.ZX, ref MatSide.LfItaJ.Pe);
                }
                // The right line uses the end points Pe of the same two frames and is projected
                // onto the ZX plane like the left one.
                if ((jiR != null) && (jiR.Kind == zLNSFDLiner.Enums.JointIKind.PLJoint))
                {
                    MatSide.RgItaJ = new zDL_Line();
                    Conv.Point3DTo2D(ref DifFrameRU.Pe, enm.ConvPlane.ZX, ref MatSide.RgItaJ.Ps);
                    Conv.Point3DTo2D(ref DifFrameLU.Pe, enm.ConvPlane.ZX, ref MatSide.RgItaJ.Pe);
                }

                // 中心線
                Conv.Point3DTo2D(ref MatLocalCoord.Core.Ps, enm.ConvPlane.ZX, ref CoreLine.Ps);
                Conv.Point3DTo2D(ref MatLocalCoord.Core.Pe, enm.ConvPlane.ZX, ref CoreLine.Pe);
            }
            else
            {
                // 後勝手外面図ならｘ軸反転
                if ((BeamMat.DrawSideAuto == 0) && (FlgMirror_BackLine == 0) && (MatLocalCoord.Core.Ps.X > MatLocalCoord.Core.Pe.X))
                {
                    MatSide.DView = zLNMaterialSide.Enums.DView.Reverse;
                    BeamMat.outMatFaceNo = 1;// 側前面図
                }
                else
                {
                    MatSide.DView = zLNMaterialSide.Enums.DView.Normal;
                    BeamMat.outMatFaceNo = 3;// 側上面図
                }

                // In this mode the plate branch computes its close kinds from the joints. The
                // horizontal branch keeps the defaults, which is the reverse of DrawMode 0.
                if (FlgItaState == 0)
                {
                    // 板状部材
                    zDLPlane3D Plane0 = new zDLPlane3D();
                    {
                        zDL_3DPoint aPoint3d = new zDL_3DPoint(ref MatLocalCoord.Core.Ps);
                        zDL_3DPoint bPoint3d = new zDL_3DPoint(ref MatLocalCoord.Core.Pe);
                        zDL_3DPoint cPoint3d = new zDL_3DPoint(MatLocalCoord.Core.Ps.X, MatLocalCoord.Core.Ps.Y, 100);
                        Plane0.CalcPlane(ref aPoint3d, ref bPoint3d, ref cPoint3d);
                    }

                    MatSide.MatLine = new List<object>();
                    for (int i0 = 0; i0 < MatSide.Material.Parts.Count; i0++)
                    {
                        zLNSFDLiner.Types.MaterialCoord ScondMatLocalCoord;
                        ToMaterialCoord(MatSide.Material.Parts[i0].CoordKind, ref MatSide.Material.Parts[i0].Coord,out ScondMatLocalCoord);

                        DrawTypes.MatLine Matl0 = new DrawTypes.MatLine();

                        // The mirrored reading here covers the two Left vertical sets, not the
                        // Down sets used in DrawMode 0.
                        if ((FlgMirror_BackLine != 0) && ((MatSide.Material.Set == zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft) || (MatSide.Material.Set == zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft)))
                        {
                            // 切り抜き記号
                            if ((MatSide.Material.Parts[i0].Hance != null) && (MatSide.Material.Parts[i0].Hance.FlgUL.Count > 1) && (MatSide.Material.Parts[i0].Hance.FlgDR.Count > 1))
                            {
                                // 反転取得
                                for (int i1 = 0; i1 < MatSide.Material.Parts[i0].Hance.FlgUL.Count; i1++)
                                {
                                    // The mirrored points are taken directly as X and Z of each
                                    // flange end point Pe, without a plane cut. FlgUL feeds PosL
                                    // and FlgDR feeds PosR.
                                    Matl0.PosL.Add(new zDL_Point(MatSide.Material.Parts[i0].Hance.FlgUL[i1].Pe.X, MatSide.Material.Parts[i0].Hance.FlgUL[i1].Pe.Z));
                                }
                                for (int i1 = 0; i1 < MatSide.Material.Parts[i0].Hance.FlgDR.Count; i1++)
                                {
                                    Matl0.PosR.Add(new zDL_Point(MatSide.Material.Parts[i0].Hance.FlgDR[i1].Pe.X, MatSide.Material.Parts[i0].Hance.FlgDR[i1].Pe.Z));
                                }
                            }
                            else
                            {
                                // The mirrored frame fallback uses the RU ends for PosL and the RD
                                // ends for PosR.
                                Matl0.PosL.Add(new zDL_Point(ScondMatLocalCoord.FrameRU.Ps.X, ScondMatLocalCoord.FrameRU.Ps.Z));
                                Matl0.PosL.Add(new zDL_Point(ScondMatLocalCoord.FrameRU.Pe.X, ScondMatLocalCoord.FrameRU.Pe.Z));
                                Matl0.PosR.Add(new zDL_Point(ScondMatLocalCoord.FrameRD.Ps.X, ScondMatLocalCoord.FrameRD.Ps.Z));
                                Matl0.PosR.Add(new zDL_Point(ScondMatLocalCoord.FrameRD.Pe.X, ScondMatLocalCoord.FrameRD.Pe.Z));
                            }
                        }
                        else
                        {
                            // 切り抜き記号
                            if ((MatSide.Material.Parts[i0].Hance != null) && (MatSide.Material.Parts[i0].Hance.FlgUL.Count > 1) && (MatSide.Material.Parts[i0].Hance.FlgDR.Count > 1))
                            {
                                // Each flange line is intersected with Plane0 with tolerance
                                // 0.001, and the crossing point's X and Z are stored. FlgUL yields
                                // PosL and FlgDR yields PosR.
                                for (int i1 = 0; i1 < MatSide.Material.Parts[i0].Hance.FlgUL.Count; i1++)
                                {
                                    Plane0.CrossPlaneToLine(ref MatSide.Material.Parts[i0].Hance.FlgUL[i1].Ps, ref MatSide.Material.Parts[i0].Hance.FlgUL[i1].Pe,ref p1,0.001);
                                    Matl0.PosL.Add(new zDL_Point(p1.X, p1.Z));
                                }
                                for (int i1 = 0; i1 < MatSide.Material.Parts[i0].Hance.FlgDR.Count; i1++)
                                {
                                    Plane0.CrossPlaneToLine(ref MatSide.Material.Parts[i0].Hance.FlgDR[i1].Ps, ref MatSide.Material.Parts[i0].Hance.FlgDR[i1].Pe,ref p2,0.001);
                                    Matl0.PosR.Add(new zDL_Point(p2.X, p2.Z));
                                }
                            }
                            else
                            {
                                // The result of this first cut decides the method. If the LU-to-RU
                                // segment at the start crosses the plane, all four cross segments
                                // are cut: LU-RU and LD-RD, at both start and end. Otherwise frame
                                // ends are picked directly.
                                if (Plane0.CrossPlaneToLine(ref ScondMatLocalCoord.FrameLU.Ps, ref ScondMatLocalCoord.FrameRU.Ps,ref p3,0.001))
                                {
                                    Matl0.PosL.Add(new zDL_Point(p3.X, p3.Z));
                                    Plane0.CrossPlaneToLine(ref ScondMatLocalCoord.FrameLU.Pe, ref ScondMatLocalCoord.FrameRU.Pe,ref p3,0.001);
                                    Matl0.PosL.Add(new zDL_Point(p3.X, p3.Z));

                                    Plane0.CrossPlaneToLine(ref ScondMatLocalCoord.FrameLD.Ps, ref ScondMatLocalCoord.FrameRD.Ps,ref p3,0.001);
                                    Matl0.PosR.Add(new zDL_Point(p3.X, p3.Z));
                                    Plane0.CrossPlaneToLine(ref ScondMatLocalCoord.FrameLD.Pe, ref ScondMatLocalCoord.FrameRD.Pe,ref p3,0.001);
                                    Matl0.PosR.Add(new zDL_Point(p3.X, p3.Z));
                                }
                                else
                                {
                                    // When no cut is found, the reverse condition, without the
                                    // mirror test, picks the R frames. Every other case uses the L
                                    // frames.
                                    if ((BeamMat.DrawSideAuto == 0) && (MatLocalCoord.Core.Ps.X > MatLocalCoord.Core.Pe.X))
                                    {
                                        Matl0.PosL.Add(new zDL_Point(ScondMatLocalCoord.FrameRU.Ps.X, ScondMatLocalCoord.FrameRU.Ps.Z));
                                        Matl0.PosL.Add(new zDL_Point(ScondMatLocalCoord.FrameRU.Pe.X, ScondMatLocalCoord.FrameRU.Pe.Z));
                                        Matl0.PosR.Add(new zDL_Point(ScondMatLocalCoord.FrameRD.Ps.X, ScondMatLocalCoord.FrameRD.Ps.Z));
                                        Matl0.PosR.Add(new zDL_Point(ScondMatLocalCoord.FrameRD.Pe.X, ScondMatLocalCoord.FrameRD.Pe.Z));
                                    }
                                    else
                                    {
                                        Matl0.PosL.Add(new zDL_Point(ScondMatLocalCoord.FrameLU.Ps.X, ScondMatLocalCoord.FrameLU.Ps.Z));
                                        Matl0.PosL.Add(new zDL_Point(ScondMatLocalCoord.FrameLU.Pe.X, ScondMatLocalCoord.FrameLU.Pe.Z));
                                        Matl0.PosR.Add(new zDL_Point(ScondMatLocalCoord.FrameLD.Ps.X, ScondMatLocalCoord.FrameLD.Ps.Z));
                                        Matl0.PosR.Add(new zDL_Point(ScondMatLocalCoord.FrameLD.Pe.X, ScondMatLocalCoord.FrameLD.Pe.Z));
                                    }
                                }
                            }
                        }

                        // Part lines are always tagged face 3 here, even when the Reverse view
                        // sets outMatFaceNo and MatSide.FaceNo to 1.
                        Matl0.FaceNo = 3;
                        Matl0.CLine = PartFaceLine(BeamMat.DrawMode, Matl0.FaceNo, ref MatSide.Material, i0);
                        MatSide.MatLine.Add(Matl0);
                    }

                    // The plate joint lines are the plane cuts of the LU-RU and LD-RD segments at
                    // the start for the left joint. They are projected onto the ZY plane.
                    if ((jiL != null) && (jiL.Kind == zLNSFDLiner.Enums.JointIKind.PLJoint))
                    {
                        MatSide.LfItaJ = new zDL_Line();
                        Plane0.CrossPlaneToLine(ref MatLocalCoord.FrameLU.Ps, ref MatLocalCoord.FrameRU.Ps,ref p4,0.001);
                        Conv.Point3DTo2D(ref p4, enm.ConvPlane.ZY, ref MatSide.LfItaJ.Ps);
                        Plane0.CrossPlaneToLine(ref MatLocalCoord.FrameLD.Ps, ref MatLocalCoord.FrameRD.Ps,ref p4,0.001);
                        Conv.Point3DTo2D(ref p4, enm.ConvPlane.ZY, ref MatSide.LfItaJ.Pe);
                    }
                    // The right joint uses the same cuts at the frame end points Pe.
                    if ((jiR != null) && (jiR.Kind == zLNSFDLiner.Enums.JointIKind.PLJoint))
                    {
                        MatSide.RgItaJ = new zDL_Line();
                        Plane0.CrossPlaneToLine(ref MatLocalCoord.FrameLU.Pe, ref MatLocalCoord.FrameRU.Pe,ref p5,0.001);
                        Conv.Point3DTo2D(ref p5, enm.ConvPlane.ZY, ref MatSide.RgItaJ.Ps);
                        Plane0.CrossPlaneToLine(ref MatLocalCoord.FrameLD.Pe, ref MatLocalCoord.FrameRD.Pe,ref p5,0.001);
                        Conv.Point3DTo2D(ref p5, enm.ConvPlane.ZY, ref MatSide.RgItaJ.Pe);
                    }

                    MatSide.LfClose = GetJointCloseKind(ref jiL, ref jtL);
                    MatSide.RgClose = GetJointCloseKind(ref jiR, ref jtR);
                }
                else
                {
                    // 横部材
                    MatSide.MatLine = new List<object>();
                    for (int i0 = 0; i0 < MatSide.Material.Parts.Count; i0++)
                    {
                        zLNSFDLiner.Types.MaterialCoord ScondMatLocalCoord;
                        ToMaterialCoord(MatSide.Material.Parts[i0].CoordKind, ref MatSide.Material.Parts[i0].Coord,out ScondMatLocalCoord);

                        DrawTypes.MatLine Matl0 = new DrawTypes.MatLine();

                        // The horizontal mirror applies to HorizontalRightDown and
                        // HorizontalRightUp in this mode.
                        if ((FlgMirror_BackLine != 0) && ((MatSide.Material.Set == zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown) || (MatSide.Material.Set == zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp)))
                        {
                            // 切り抜き記号
                            if ((MatSide.Material.Parts[i0].Hance != null) && (MatSide.Material.Parts[i0].Hance.FlgUL.Count > 1) && (MatSide.Material.Parts[i0].Hance.FlgDR.Count > 1))
                            {
                                // Only FlgDR is read here, even though both lists must hold more
                                // than one line. Its Pe points feed PosL and its Ps points feed
                                // PosR.
                                List<zDL_3DLine> FlgRSs = MatSide.Material.Parts[i0].Hance.FlgDR;

                                for (int i1 = 0; i1 < FlgRSs.Count; i1++)
                                {
                                    Matl0.PosL.Add(new zDL_Point(FlgRSs[i1].Pe.X, FlgRSs[i1].Pe.Z));
                                    Matl0.PosR.Add(new zDL_Point(FlgRSs[i1].Ps.X, FlgRSs[i1].Ps.Z));
                                }
                            }
                            else
                            {
                                Matl0.PosL.Add(new zDL_Point(ScondMatLocalCoord.FrameRU.Ps.X, ScondMatLocalCoord.FrameRU.Ps.Z));
                                Matl0.PosL.Add(new zDL_Point(ScondMatLocalCoord.FrameRU.Pe.X, ScondMatLocalCoord.FrameRU.Pe.Z));
                                Matl0.PosR.Add(new zDL_Point(ScondMatLocalCoord.FrameRD.Ps.X, ScondMatLocalCoord.FrameRD.Ps.Z));
                                Matl0.PosR.Add(new zDL_Point(ScondMatLocalCoord.FrameRD.Pe.X, ScondMatLocalCoord.FrameRD.Pe.Z));
                            }
                        }
                        else
                        {
                            // 切り抜き記号
                            if ((MatSide.Material.Parts[i0].Hance != null) && (MatSide.Material.Parts[i0].Hance.FlgUL.Count > 1) && (MatSide.Material.Parts[i0].Hance.FlgDR.Count > 1))
                            {
                                List<zDL_3DLine> FlgRSs;

                                // The flange list follows the core direction: FlgUL when the core
                                // runs toward higher X, FlgDR otherwise, including when both X
                                // values are equal.
                                if (MatLocalCoord.Core.Ps.X < MatLocalCoord.Core.Pe.X)
                                {
                                    FlgRSs = MatSide.Material.Parts[i0].Hance.FlgUL;
                                }
                                else
                                {
                                    FlgRSs = MatSide.Material.Parts[i0].Hance.FlgDR;
                                }

                                for (int i1 = 0; i1 < FlgRSs.Count; i1++)
                                {
                                    Matl0.PosL.Add(new zDL_Point(FlgRSs[i1].Pe.X, FlgRSs[i1].Pe.Z));
                                    Matl0.PosR.Add(new zDL_Point(FlgRSs[i1].Ps.X, FlgRSs[i1].Ps.Z));
                                }
                            }
                            else
                            {
                                // The frame fallback uses the same reverse test as the view choice
                                // but ignores mirroring. It picks RU and RD, or LU and LD.
                                if ((BeamMat.DrawSideAuto == 0) && (MatLocalCoord.Core.Ps.X > MatLocalCoord.Core.Pe.X))
                                {
                                    Matl0.PosL.Add(new zDL_Point(ScondMatLocalCoord.FrameRU.Ps.X, ScondMatLocalCoord.FrameRU.Ps.Z));
                                    Matl0.PosL.Add(new zDL_Point(ScondMatLocalCoord.FrameRU.Pe.X, ScondMatLocalCoord.FrameRU.Pe.Z));
                                    Matl0.PosR.Add(new zDL_Point(ScondMatLocalCoord.FrameRD.Ps.X, ScondMatLocalCoord.FrameRD.Ps.Z));
                                    Matl0.PosR.Add(new zDL_Point(ScondMatLocalCoord.FrameRD.Pe.X, ScondMatLocalCoord.FrameRD.Pe.Z));
                                }
                                else
                                {
                                    Matl0.PosL.Add(new zDL_Point(ScondMatLocalCoord.FrameLU.Ps.X, ScondMatLocalCoord.FrameLU.Ps.Z));
                                    Matl0.PosL.Add(new zDL_Point(ScondMatLocalCoord.FrameLU.Pe.X, ScondMatLocalCoord.FrameLU.Pe.Z));
                                    Matl0.PosR.Add(new zDL_Point(ScondMatLocalCoord.FrameLD.Ps.X, ScondMatLocalCoord.FrameLD.Ps.Z));
                                    Matl0.PosR.Add(new zDL_Point(ScondMatLocalCoord.FrameLD.Pe.X, ScondMatLocalCoord.FrameLD.Pe.Z));
                                }
                            }
                        }

                        Matl0.FaceNo = 3;
                        Matl0.CLine = PartFaceLine(BeamMat.DrawMode, Matl0.FaceNo, ref MatSide.Material, i0);
                        MatSide.MatLine.Add(Matl0);
                    }

                    if ((jiL != null) && (jiL.Kind == zLNSFDLiner.Enums.JointIKind.PLJoint))
                    {
                        MatSide.LfItaJ = new zDL_Line();

                        // The horizontal joint lines are taken directly from the frames with no
                        // plane cut. The R frames are used under the reverse condition and the L
                        // frames otherwise, at the start points for the left joint.
                        if ((BeamMat.DrawSideAuto == 0) && (MatLocalCoord.Core.Ps.X > MatLocalCoord.Core.Pe.X))
                        {
                            Conv.Point3DTo2D(ref MatLocalCoord.FrameRU.Ps, enm.ConvPlane.ZY, ref MatSide.LfItaJ.Ps);
                            Conv.Point3DTo2D(ref MatLocalCoord.FrameRD.Ps, enm.ConvPlane.ZY, ref MatSide.LfItaJ.Pe);
                        }
                        else
                        {
                            Conv.Point3DTo2D(ref MatLocalCoord.FrameLU.Ps, enm.ConvPlane.ZY, ref MatSide.LfItaJ.Ps);
                            Conv.Point3DTo2D(ref MatLocalCoord.FrameLD.Ps, enm.ConvPlane.ZY, ref MatSide.LfItaJ.Pe);
                        }
                    }
                    if ((jiR != null) && (jiR.Kind == zLNSFDLiner.Enums.JointIKind.PLJoint))
                    {
                        MatSide.RgItaJ = new zDL_Line();

                        // The right joint line uses the frame end points Pe under the same reverse
                        // test.
                        if ((BeamMat.DrawSideAuto == 0) && (MatLocalCoord.Core.Ps.X > MatLocalCoord.Core.Pe.X))
                        {
                            Conv.Point3DTo2D(ref MatLocalCoord.FrameRU.Pe, enm.ConvPlane.ZY, ref MatSide.RgItaJ.Ps);
                            Conv.Point3DTo2D(ref MatLocalCoord.FrameRD.Pe, enm.ConvPlane.ZY, ref MatSide.RgItaJ.Pe);
                        }
                        else
                        {
                            Conv.Point3DTo2D(ref MatLocalCoord.FrameLU.Pe, enm.ConvPlane.ZY, ref MatSide.RgItaJ.Ps);
                            Conv.Point3DTo2D(ref MatLocalCoord.FrameLD.Pe, enm.ConvPlane.ZY, ref MatSide.RgItaJ.Pe);
                        }
                    }
                }

                // 中心線
                Conv.Point3DTo2D(ref MatLocalCoord.Core.Ps, enm.ConvPlane.ZY, ref CoreLine.Ps);
                Conv.Point3DTo2D(ref MatLocalCoord.Core.Pe, enm.ConvPlane.ZY, ref CoreLine.Pe);
            }
            // MatSide.FaceNo ends up as 2 in DrawMode 0, and as 1 or 3 otherwise, depending on the
            // Reverse view.
            MatSide.FaceNo = BeamMat.outMatFaceNo;

            // 閉塞取得
            // 終端部処理 側面図
            if (BeamMat.LfEndClose != 0)
            {
                if ((BeamMat.LfEndClose != 2))
                {
                    MatSide.LfClose = 0;
                }
                else
                {
                    MatSide.LfClose = 1;
                }
            }
            // LfEndCut is 0 only when LfClose is 0 at this point and is 1 for any other value.
            // Later changes to LfClose in the DrawArea step do not update it.
            MatSide.LfEndCut = 1;
            if (MatSide.LfClose == 0) MatSide.LfEndCut = 0;

            // 終端部処理 側面図
            if (BeamMat.RgEndClose != 0)
            {
                if ((BeamMat.RgEndClose != 2))
                {
                    MatSide.RgClose = 0;
                }
                else
                {
                    MatSide.RgClose = 1;
                }
            }
            MatSide.RgEndCut = 1;
            if (MatSide.RgClose == 0) MatSide.RgEndCut = 0;

            // エッジ材 左
            if ((MatSide.Material.LF.EdgeID != 0) && (BeamMat.DrawArea != 2) && (FillBeamSide(0, ref BeamMat, ref MatLocalCoord, ref MatSide)))
            {
                BeamMat.outLEdgeFaceNo = MatSide.LfEdge.FaceNo;
                // outLEdge_LWidthLine is built from LfEdge.LineR and outLEdge_RWidthLine from
                // LfEdge.LineL. The left-right pairing is crossed on purpose, and the same pairing
                // is used for the right edge.
                BeamMat.outLEdge_LWidthLine = new zDL_Line(ref MatSide.LfEdge.LineR);
                BeamMat.outLEdge_RWidthLine = new zDL_Line(ref MatSide.LfEdge.LineL);
            }
            // エッジ材 右
            if ((MatSide.Material.RG.EdgeID != 0) && (BeamMat.DrawArea != 1) && (FillBeamSide(1, ref BeamMat, ref MatLocalCoord, ref MatSide)))
            {
                BeamMat.outREdgeFaceNo = MatSide.RgEdge.FaceNo;
                BeamMat.outREdge_LWidthLine = new zDL_Line(ref MatSide.RgEdge.LineR);
                BeamMat.outREdge_RWidthLine = new zDL_Line(ref MatSide.RgEdge.LineL);
            }

            // 図中処理
            // 向きは図で取るようMatに戻します
            // 情報から図情報を作成する
            if (BeamMat.DrawArea != 0)
            {
                if (BeamMat.DrawArea == 2)
                {
                    zDL_Point.Swap(ref CoreLine.Ps, ref CoreLine.Pe);

                    // 中心の逆向きにする
                }
                // The cross line is built once from the possibly swapped CoreLine, with offset 0
                // and BeamMat.Length. Every part line and the core line are trimmed against it.
                zDL_Line ApparentLineL = OffsetPerpendicularLine(ref CoreLine, 0, BeamMat.Length);

                for (int i0 = 0; i0 < MatSide.MatLine.Count; i0++)
                {
                    // For DrawArea 2, each part's centre line ends are swapped and its point lists
                    // reversed before trimming, then restored afterwards. This keeps the original
                    // point order in the stored MatLine.
                    DrawTypes.MatLine item = (DrawTypes.MatLine)MatSide.MatLine[i0];
                    if (BeamMat.DrawArea == 2)
                    {
                        zDL_Point.Swap(ref item.CLine.Ps, ref item.CLine.Pe);
                        item.PosL.Reverse();
                        item.PosR.Reverse();

                        // 中心の逆向きにする
                    }
                    // CutLinePoint receives both point lists by ref, so the trimmed lists replace
                    // the part's PosL and PosR.
                    CutLinePoint(ref ApparentLineL, ref item.PosL);
                    CutLinePoint(ref ApparentLineL, ref item.PosR);

                    // Only the centre line's Pe is replaced, and only when Cross.LineToLine
                    // reports a crossing. If the lines do not cross, the centre line keeps its
                    // full length.
                    if (Cross.LineToLine(ref ApparentLineL.Ps, ref ApparentLineL.Pe, ref item.CLine.Ps, ref item.CLine.Pe, ref CrossPos))
                    {
                        item.CLine.Pe = CrossPos;
                    }
                    if (BeamMat.DrawArea == 2)
                    {
                        zDL_Point.Swap(ref item.CLine.Ps, ref item.CLine.Pe);
                        item.PosL.Reverse();
                        item.PosR.Reverse();
                        // 中心の逆向きにする
                    }
                }

                // The core line's end is trimmed the same way, then swapped back for DrawArea 2.
                if (Cross.LineToLine(ref ApparentLineL.Ps, ref ApparentLineL.Pe, ref CoreLine.Ps, ref CoreLine.Pe, ref CrossPos2))
                {
                    CoreLine.Pe = CrossPos2;
                }
                if (BeamMat.DrawArea == 2)
                {
                    zDL_Point.Swap(ref CoreLine.Ps, ref CoreLine.Pe);
                    // 終端処理は反転に合わせる
                }
                // DrawArea 1 marks the right end with close value 2. DrawArea 2 or any other
                // nonzero value marks the left end, overriding the values set earlier.
                if (BeamMat.DrawArea == 1)
                {
                    MatSide.RgClose = 2;
                    // 終端処理は反転に合わせる
                }
                else
                {
                    MatSide.LfClose = 2;
                    // 終端処理は反転に合わせる
                }

                // 場所不明のため削除する
                MatSide.LfItaJ = null;
                MatSide.RgItaJ = null;
            }
        }
    }
}
