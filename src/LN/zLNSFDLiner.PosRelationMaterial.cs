/*
 * Works out how two straight members stand toward each other: whether they are parallel, whether
 * their core lines point the same way, which face of the main member the child meets, which child
 * face is most opposed to it, and whether those two faces lie within 10 of each other. Both
 * materials are fetched by ID, optionally under a lock on the liner with copies taken, and the
 * relation and direction are classified. The method can return at that point, or go on to fix a
 * cutting plane. It may then swap main and child by shape priority or section area, and builds the
 * main member's section in 2D local coordinates as four face regions. It counts which region holds
 * the child's points and picks the child face by normal angle. Face numbers run 1 to 4, 0 means
 * none found, and they are swapped back at the end if the members were swapped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

namespace LN
{
    /// <summary>
    /// 線材を管理するセルクラス - 機能
    /// </summary>
    public partial class zLNSFDLiner
    {
        /// <summary>
        /// 指定材料間の位置関係を取得する(垂直または水平、座標と垂直方向に並行かを調べる)
        /// </summary>
        /// <param name="vobj_zLNSFDLiner">SFDLinerクラスのインスタンス</param>
        /// <param name="vintMainID">主材のID</param>
        /// <param name="vintChildID">子材のID</param>
        /// <param name="vusrCut_PlanePos">平面の通過点(NULLの場合は指定材料の中核線の中間地点)</param>
        /// <param name="vusrCut_PlaneVector">平面の垂直方向ベクトル(NULLの場合は指定材料の中核線の垂直方向ベクトル)</param>
        public static Types.ResultPosRelation Get_PosRelation_Material(zLNSFDLiner vobj_zLNSFDLiner,
                                                                     int vintMainID,
                                                                     int vintChildID,
                                                                     Geometry.zDL_3DPoint? vusrCut_PlanePos = null,
                                                                     Geometry.zDL_3DPoint? vusrCut_PlaneVector = null,
                                                                     bool vblnRelationCheckOnly = false,
                                                                     bool vblnParallelLock = false)
        {
            // Both variables are filled in either branch below; in the locked branch they end up
            // holding objects built from the fetched ones, so everything after the branch works on
            // those.
            Types.Material objMainMat;
            Types.Material objChildMat;
            // Without the lock flag the two materials are read straight from the liner and used as
            // they are, with no copies taken.
            if (vblnParallelLock == false)
            {
                // Reused for both lookups; every failure below returns null, so callers must treat
                // null as "no result" rather than as a relation.
                Boolean blnRC;

                // 主材を取得　
                blnRC = vobj_zLNSFDLiner.Get_Material(Enums.IDKind.ID, vintMainID, out objMainMat);
                // An unknown main ID ends the method before any geometry is computed.
                if (blnRC == false)
                {
                    // 主材が存在しない
                    return null;
                }
                // Only members whose line kind is Straight are handled; every later step casts
                // Coord to MaterialCoord and uses its core line.
                if (objMainMat.LineKind != Enums.MaterialCoordKind.Straight)
                {
                    // 直線材料以外 未対応
                    return null;
                }

                // 子材を取得
                blnRC = vobj_zLNSFDLiner.Get_Material(Enums.IDKind.ID, vintChildID, out objChildMat);
                // The child is validated with the same two checks as the main member.
                if (blnRC == false)
                {
                    // 子材が存在しない
                    return null;
                }
                // A non-straight child also yields null, so a null result does not tell which
                // member failed.
                if (objChildMat.LineKind != Enums.MaterialCoordKind.Straight)
                {
                    // 直線材料以外 未対応
                    return null;
                }
            }
            else
            {
                // 線形リストの返却値は直近の生成材料まであるため材料の二重保存をさけるためにシリアライズし排他ロック
                lock (vobj_zLNSFDLiner)
                {
                    // Same checks as the unlocked branch, but run while holding the liner's
                    // monitor, so no other caller locking the same liner can run alongside.
                    Boolean blnRC;

                    // 主材を取得　
                    blnRC = vobj_zLNSFDLiner.Get_Material(Enums.IDKind.ID, vintMainID, out objMainMat);
                    // Returning inside the lock releases it as the method exits.
                    if (blnRC == false)
                    {
                        // 主材が存在しない
                        return null;
                    }
                    // Same straight-only rule as the unlocked branch.
                    if (objMainMat.LineKind != Enums.MaterialCoordKind.Straight)
                    {
                        // 直線材料以外 未対応
                        return null;
                    }

                    // 子材を取得
                    blnRC = vobj_zLNSFDLiner.Get_Material(Enums.IDKind.ID, vintChildID, out objChildMat);
                    // The child lookup also happens while the lock is held.
                    if (blnRC == false)
                    {
                        // 子材が存在しない
                        return null;
                    }
                    // The last check in the locked branch; the copies below are made only after
                    // both members pass.
                    if (objChildMat.LineKind != Enums.MaterialCoordKind.Straight)
                    {
                        // 直線材料以外 未対応
                        return null;
                    }

                    // 対象値をコピー
                    objMainMat = new Types.Material(ref objMainMat);
                    // Copy for the child, taken in the same locked region as the main copy.
                    objChildMat = new Types.Material(ref objChildMat);
                }
            }

            // 結果を既定値
            Enums.RelationMaterial Returns_Relation = Enums.RelationMaterial.Etc;
            // Direction starts as "same way" and is reset from the angle below; Relation starts as
            // Etc and only becomes Parallel through the checks that follow.
            Boolean Returns_Direction = true;

            // 主材を取得
            Geometry.zDL_3DLine MainCore = ((Types.MaterialCoord)objMainMat.Coord).Core;
            // Coord is cast to MaterialCoord, which is valid here because only Straight members
            // get this far; Core is the member's centre line from Ps to Pe.
            Geometry.zDL_3DLine ChildCore = ((Types.MaterialCoord)objChildMat.Coord).Core;

            // 向き
            Geometry.zDL_3DPoint[] MainVector = new Geometry.zDL_3DPoint[2];
            // Unit direction of each core line; element 1 holds the child's direction despite the
            // array's name.
            Geometry.Geometry3D.Vector.LineUnit(ref MainCore.Ps, ref MainCore.Pe, ref MainVector[0]);
            Geometry.Geometry3D.Vector.LineUnit(ref ChildCore.Ps, ref ChildCore.Pe, ref MainVector[1]);
            // Angle between the two unit directions, used both for Direction and, after folding,
            // for the parallel test.
            Double dblAngle = Geometry.Geometry3D.Angle.Vector2(ref MainVector[0], ref MainVector[1]);
            // Below 90 means the cores run the same general way; for example 30 gives true and 150
            // gives false, and exactly 90 gives false.
            if (dblAngle < 90)
            {
                Returns_Direction = true;
            }
            else
            {
                Returns_Direction = false;
            }

            // 取付コードが同じ場合に近傍位置を取る
            Enums.InpType mainInp = Enums.InpType.Node, childInp = Enums.InpType.Node;
            // Normalises the mounting type of both members before comparing them; index 0 is the
            // main member and index 1 the child.
            for (Int32 Index = 0; Index < 2; Index++)
            {
                Enums.InpType inpWork;
                // Picks the main member's type on the first pass and the child's on the second.
                if (Index == 0) inpWork = objMainMat.InpType; else inpWork = objChildMat.InpType;

                // Post is folded into Column, so a post and a column count as the same mounting
                // type.
                if (inpWork == Enums.InpType.Post)
                {
                    // ポストは柱にする
                    inpWork = Enums.InpType.Column;
                }
                // Writes the normalised type back to the slot for the member being processed.
                if (Index == 0) mainInp = inpWork; else childInp = inpWork;
            }
            // The parallel tests run only when the normalised mounting types match; otherwise
            // Relation stays Etc.
            if (mainInp == childInp)
            {
                // 平行または直交

                // 角度を正規化する
                dblAngle = System.Math.Abs(Geometry.zDLCAD.Conv.DEG90to90(dblAngle));
                // After DEG90to90 and Abs the test accepts angles up to 45 that do not compare
                // equal to 45 under DEG's tolerance; an angle of exactly 45 is left as not
                // parallel.
                if (Geometry.zDLCAD.Comp.DEG(dblAngle, 45) == false && dblAngle <= 45)
                {
                    // 平行
                    if (Geometry.Geometry3D.Check.LineOnPoint(ref ChildCore.Ps, ref MainCore.Ps, ref MainCore.Pe) == false)
                    {
                        // 主線分上に点が乗っていない
                        // デカルト座標を求める
                        Geometry.zDLPlane3D zPlane0 = new Geometry.zDLPlane3D();
                        // The plane passes through both ends of the main core and the child's
                        // start; if the child's end lies outside it by more than 0.1, the relation
                        // becomes Parallel.
                        zPlane0.CalcPlane(ref MainCore.Ps, ref MainCore.Pe, ref ChildCore.Ps);

                        // 一直線上に無い場合は平行
                        if (zPlane0.Chk_RelationPoint(ref ChildCore.Pe, 0.1) == Geometry.zDLPlane3D.enm.PosKind.External)
                        {
                            Returns_Relation = Enums.RelationMaterial.Parallel;
                        }
                    }
                    else if (Geometry.Geometry3D.Check.LineOnPoint(ref ChildCore.Pe, ref MainCore.Ps, ref MainCore.Pe) == false)
                    {
                        // 主線分上に点が乗っていない
                        // デカルト座標を求める
                        Geometry.zDLPlane3D zPlane0 = new Geometry.zDLPlane3D();
                        // Used when the child's start lies on the main segment but its end does
                        // not; this time the child's start is tested against the plane with the
                        // same 0.1 tolerance.
                        zPlane0.CalcPlane(ref MainCore.Pe, ref MainCore.Pe, ref ChildCore.Ps);

                        // 一直線上に無い場合は平行
                        if (zPlane0.Chk_RelationPoint(ref ChildCore.Ps, 0.1) == Geometry.zDLPlane3D.enm.PosKind.External)
                        {
                            Returns_Relation = Enums.RelationMaterial.Parallel;
                        }
                    }
                    else
                    {
                        // 主副線分が一致している
                        Returns_Relation = Enums.RelationMaterial.Parallel;
                    }

                    // Reached when the child is still not Parallel; the child is then tested in
                    // the main member's own section frame, and after that in the child's own
                    // frame.
                    if (Returns_Relation != Enums.RelationMaterial.Parallel)
                    {
                        // X軸方向に合わせる
                        Geometry.zDLAffine3D afn0 = new Geometry.zDLAffine3D();
                        // The main member's frame edges supply the section orientation used for
                        // the extra X rotation below.
                        Types.MaterialCoord wkCoord = (Types.MaterialCoord)objMainMat.Coord;
                        // Angle of the main core in the XY plane, used to turn it onto the X axis.
                        Double wkAngleZ = Geometry.Geometry3D.Angle.Line(ref MainCore.Ps, ref MainCore.Pe, Geometry.Geometry3D.enm.ConvPlane.XY);
                        // Elevation of the main core out of the XY plane, used to tilt it down
                        // onto the X axis after the Z rotation.
                        Double wkAngleY = Geometry.Geometry3D.Angle.PlaneXY_Z(ref MainCore.Ps, ref MainCore.Pe);
                        // The steps are applied in order: move the main start to the origin, undo
                        // the plan angle, then undo the elevation, so the main core lies along +X.
                        afn0.Move(-MainCore.Ps.X, -MainCore.Ps.Y, -MainCore.Ps.Z);
                        afn0.RotateZ(-wkAngleZ);
                        afn0.RotateY(wkAngleY);
                        // The head line runs from the LU edge start to the RU edge start, which
                        // gives the width direction of the section at the member's start.
                        Geometry.zDL_3DLine wkHeadLine = new Geometry.zDL_3DLine(ref wkCoord.FrameLU.Ps, ref wkCoord.FrameRU.Ps);
                        wkHeadLine.Transform_Affine3D(ref afn0);
                        // The angle of the transformed head line in YZ is rotated away, so the
                        // section width lines up with a local axis.
                        Double wkAngleX0 = Geometry.Geometry3D.Angle.Line(ref wkHeadLine.Ps, ref wkHeadLine.Pe, Geometry.Geometry3D.enm.ConvPlane.YZ);
                        // After this rotation the frame is fully local to the main member: core
                        // along X, section sides along Y and Z.
                        afn0.RotateX(-wkAngleX0);

                        // ２点目を加工する
                        Geometry.zDL_3DLine wkLine0 = new Geometry.zDL_3DLine(ref ChildCore);
                        // The child core is copied before it is transformed, so ChildCore itself
                        // keeps world coordinates.
                        wkLine0.Transform_Affine3D(ref afn0);

                        // 平行判定
                        if (Geometry.zDLCAD.Comp.Dbl(wkLine0.Ps.Y, wkLine0.Pe.Y, 0.1))
                        {
                            // YがほぼYLocalと並行
                            Returns_Relation = Enums.RelationMaterial.Parallel;
                        }
                        else if (Geometry.zDLCAD.Comp.Dbl(wkLine0.Ps.Z, wkLine0.Pe.Z, 0.1))
                        {
                            // ZがほぼYLocalと並行
                            Returns_Relation = Enums.RelationMaterial.Parallel;
                        }
                        else
                        {
                            // ローカル化する
                            Geometry.zDLAffine3D afn1 = new Geometry.zDLAffine3D();
                            // The same local-frame test is repeated from the child's side,
                            // transforming the main core into the child's frame; Parallel is set
                            // if its Y or Z stays constant within 0.1.
                            Types.MaterialCoord wkCoord1 = (Types.MaterialCoord)objChildMat.Coord;
                            Double wkAngleZ1 = Geometry.Geometry3D.Angle.Line(ref ChildCore.Ps, ref ChildCore.Pe, Geometry.Geometry3D.enm.ConvPlane.XY);
                            Double wkAngleY1 = Geometry.Geometry3D.Angle.PlaneXY_Z(ref ChildCore.Ps, ref ChildCore.Pe);
                            afn1.Move(-ChildCore.Ps.X, -ChildCore.Ps.Y, -ChildCore.Ps.Z);
                            afn1.RotateZ(-wkAngleZ1);
                            afn1.RotateY(wkAngleY1);
                            Geometry.zDL_3DLine wkHeadLine1 = new Geometry.zDL_3DLine(ref wkCoord1.FrameLU.Ps, ref wkCoord1.FrameRU.Ps);
                            wkHeadLine1.Transform_Affine3D(ref afn1);
                            Double wkAngleX1 = Geometry.Geometry3D.Angle.Line(ref wkHeadLine1.Ps, ref wkHeadLine1.Pe, Geometry.Geometry3D.enm.ConvPlane.YZ);
                            afn1.RotateX(-wkAngleX1);

                            // ２点目を加工する
                            Geometry.zDL_3DLine wkLine1 = new Geometry.zDL_3DLine(ref MainCore);
                            // The main core is copied into wkLine1, so MainCore keeps world
                            // coordinates for the later steps.
                            wkLine1.Transform_Affine3D(ref afn1);

                            // 平行判定
                            if (Geometry.zDLCAD.Comp.Dbl(wkLine1.Ps.Y, wkLine1.Pe.Y, 0.1))
                            {
                                // YがほぼYLocalと並行
                                Returns_Relation = Enums.RelationMaterial.Parallel;
                            }
                            else if (Geometry.zDLCAD.Comp.Dbl(wkLine1.Ps.Z, wkLine1.Pe.Z, 0.1))
                            {
                                // ZがほぼYLocalと並行
                                Returns_Relation = Enums.RelationMaterial.Parallel;
                            }
                        }
                    }
                }
            }

            // 並行でないならばその他に切り替え
            if (Returns_Relation != Enums.RelationMaterial.Parallel) Returns_Relation = Enums.RelationMaterial.Etc;

            // 戻り値をもどす
            if (vblnRelationCheckOnly)
            {
                // 関係のみを求める
                return new Types.ResultPosRelation()
                {
                    MaterialID = vintChildID,
                    Relation = Returns_Relation,
                    Direction = Returns_Direction,
                };
            }

            // ここから分類に入る
            // 平面の通過点と平面の垂直方向ベクトル
            Geometry.zDL_3DPoint Cut_PlanePos = new Geometry.zDL_3DPoint();
            // Holders for the cut plane's point and normal; they are replaced by the caller's
            // values or by computed ones below.
            Geometry.zDL_3DPoint Cut_PlaneVector = new Geometry.zDL_3DPoint();
            // Set true only when both plane point and plane normal are supplied; if only one is
            // given, the other is worked out below.
            Boolean blnPlaneGiven = false;
            if (vusrCut_PlanePos != null)
            {
                // 指定された通過点を使う
                Cut_PlanePos = ((Geometry.zDL_3DPoint)vusrCut_PlanePos);
                if (vusrCut_PlaneVector != null)
                {
                    // 垂直方向ベクトルも存在する
                    Cut_PlaneVector = ((Geometry.zDL_3DPoint)vusrCut_PlaneVector);
                    blnPlaneGiven = true;
                }
            }

            // If only the vector was given, a point is computed and the given vector is copied
            // again at the bottom; if only the point was given, it is kept and the vector comes
            // from the main core.
            if (blnPlaneGiven == false)
            {
                // 主の材料座標を取得
                Types.MaterialCoord Main_MatCoord = (Types.MaterialCoord)objMainMat.Coord;
                Types.MaterialCoord Child_MatCoord = (Types.MaterialCoord)objChildMat.Coord;

                // 通過点が指定されていない場合は求める
                if (vusrCut_PlanePos == null)
                {
                    // How the missing plane point is found depends on the relation found above.
                    if (Returns_Relation == Enums.RelationMaterial.Parallel)
                    {
                        //平行の場合は中核線の中間点で垂直
                        Geometry.zDL_3DPoint wkMidPos = new Geometry.zDL_3DPoint();
                        // For parallel members the child's core midpoint is dropped
                        // perpendicularly onto the main core line, and that foot becomes the plane
                        // point; for example, main along X from 0 to 1000 and child midpoint (400,
                        // 200, 0) give (400, 0, 0).
                        Geometry.Geometry3D.MidPos.Line(ref Child_MatCoord.Core.Ps, ref Child_MatCoord.Core.Pe, ref wkMidPos);
                        Geometry.Geometry3D.Cross.PointToLine(ref Main_MatCoord.Core.Ps, ref Main_MatCoord.Core.Pe, ref wkMidPos, ref Cut_PlanePos);
                    }
                    else
                    {
                        // 前後左右を除いた部材の交点を取得
                        Geometry.zDLAffine3D afn0 = new Geometry.zDLAffine3D();
                        // The non-parallel case builds the main member's local frame again, but
                        // the final X rotation comes from the child core rather than from the head
                        // line.
                        Double wkAngleZ = Geometry.Geometry3D.Angle.Line(ref Main_MatCoord.Core.Ps, ref Main_MatCoord.Core.Pe, Geometry.Geometry3D.enm.ConvPlane.XY);
                        Double wkAngleY = Geometry.Geometry3D.Angle.PlaneXY_Z(ref Main_MatCoord.Core.Ps, ref Main_MatCoord.Core.Pe);
                        afn0.Move(-Main_MatCoord.Core.Ps.X, -Main_MatCoord.Core.Ps.Y, -Main_MatCoord.Core.Ps.Z);
                        afn0.RotateZ(-wkAngleZ);
                        afn0.RotateY(wkAngleY);
                        Geometry.zDL_3DLine wkLine0 = new Geometry.zDL_3DLine(ref Child_MatCoord.Core);
                        wkLine0.Transform_Affine3D(ref afn0);
                        // The child core's angle in the local YZ plane is rotated away, so the
                        // child's projection onto YZ lies along local Y.
                        Double wkAngleX0 = Geometry.Geometry3D.Angle.Line(ref wkLine0.Ps, ref wkLine0.Pe, Geometry.Geometry3D.enm.ConvPlane.YZ);
                        afn0.RotateX(-wkAngleX0);
                        // The inverse is prepared so the point found in local coordinates can be
                        // mapped back to world coordinates.
                        afn0.CreateInverseMatrix();

                        Geometry.zDL_3DLine wkLine1 = new Geometry.zDL_3DLine(ref Child_MatCoord.Core);
                        // The child core is moved into this frame and flattened to XY so it can be
                        // cut against the main core's local axis.
                        wkLine1.Transform_Affine3D(ref afn0);
                        Geometry.zDL_Line wkLine2 = new Geometry.zDL_Line();
                        Geometry.Geometry3D.Conv.Point3DTo2D(ref wkLine1.Ps, Geometry.Geometry3D.enm.ConvPlane.XY, ref wkLine2.Ps);
                        Geometry.Geometry3D.Conv.Point3DTo2D(ref wkLine1.Pe, Geometry.Geometry3D.enm.ConvPlane.XY, ref wkLine2.Pe);
                        // Y and Z are zeroed so the cut point lies on the local X axis, that is,
                        // on the main core line.
                        Cut_PlanePos.Y = 0;
                        Cut_PlanePos.Z = 0;
                        // LineToValueX evaluates the flattened child line at 0 and writes the
                        // resulting X into the cut point.
                        Geometry.zDLCAD.Cross.LineToValueX(ref wkLine2.Ps, ref wkLine2.Pe, 0, ref Cut_PlanePos.X);
                        // The local point is turned back into world coordinates with the inverse
                        // built above.
                        afn0.ConvertDirectInverse(ref Cut_PlanePos);
                    }
                }
                // With no vector given, the plane normal is the main core's unit direction, so the
                // cut is square to the main member.
                if (vusrCut_PlaneVector == null)
                {
                    // 垂直方向のベクトルの場合は主材料の向きのベクトルを使う
                    Geometry.Geometry3D.Vector.LineUnit(ref Main_MatCoord.Core.Ps, ref Main_MatCoord.Core.Pe, ref Cut_PlaneVector);
                }
                else
                {
                    // 指定された垂直方向ベクトルを使う
                    Cut_PlaneVector = ((Geometry.zDL_3DPoint)vusrCut_PlaneVector);
                }
            }

            // 平面オブジェクトを作る
            Geometry.zDLPlane3D zPlane = new Geometry.zDLPlane3D();
            // The cut plane is built from its normal and its point, and every section below is cut
            // by this one plane.
            zPlane.CalcPlaneVector(ref Cut_PlaneVector, ref Cut_PlanePos);

            // 平行の場合は子材料の稜線が平面と接するかどうかを調べて接しないならば接合しない
            if (vusrCut_PlanePos != null && Returns_Relation == Enums.RelationMaterial.Parallel)
            {
                // 調べる
                Types.MaterialCoord ref_MatCoord = (Types.MaterialCoord)objChildMat.Coord;
                // The child's four frame edges are collected so each can be tested against the cut
                // plane.
                List<Geometry.zDL_3DLine> wkLines = new List<Geometry.zDL_3DLine>();
                wkLines.Add(ref_MatCoord.FrameLU);
                wkLines.Add(ref_MatCoord.FrameLD);
                wkLines.Add(ref_MatCoord.FrameRD);
                wkLines.Add(ref_MatCoord.FrameRU);
                Boolean blnResult = false;
                for (Int32 Index = 0; Index < wkLines.Count; Index++)
                {
                    Geometry.zDL_3DLine wkLine = wkLines[Index];
                    // A false result from this two-point overload is taken as the edge touching
                    // the plane, and one touching edge is enough.
                    Boolean wkChk = zPlane.Chk_RelationPoint(ref wkLine.Ps, ref wkLine.Pe);
                    if (wkChk == false)
                    {
                        // 接触があった
                        blnResult = true;
                        break;
                    }
                }
                // With a caller-given plane point and no touching child edge, a parallel pair is
                // reported as not related at all, as null.
                if (blnResult == false)
                {
                    // 結果が見つからなかった。
                    return null;
                }
            }

            // 母子*
            Boolean blnSwap = false;

            // 平行の場合は余長が多いほうを子材料にする
            // 反転対応
            SteelFrame.BarModel.BarTypes.Material[] zBz = new SteelFrame.BarModel.BarTypes.Material[2];
            // Shape data comes from the first part of each member only; the return value of
            // Get_BzMaterial is not checked.
            vobj_zLNSFDLiner.Get_BzMaterial(objMainMat.Parts[0].BzMatID, out zBz[0]);
            vobj_zLNSFDLiner.Get_BzMaterial(objChildMat.Parts[0].BzMatID, out zBz[1]);
            Int32[] Length_Work = new Int32[2];
            // Each shape is mapped to a priority; shapes not listed keep the array default of 0.
            for (Int32 Index = 0; Index < zBz.Length; Index++)
            {
                SteelFrame.BarModel.BarTypes.Material wkBz = zBz[Index];

                // 部材計算番号反転優先順位は低→高
                switch (wkBz.Shape)
                {
                    case SteelFrame.BarModel.BarEnums.Shape.Board:         // 板
                        Length_Work[Index] = 49;
                        break;
                    case SteelFrame.BarModel.BarEnums.Shape.HPShapeStud:   // 羽子板ボルト
                        Length_Work[Index] = 50;
                        break;
                    case SteelFrame.BarModel.BarEnums.Shape.LIP:           // Lip
                        Length_Work[Index] = 69;
                        break;
                    case SteelFrame.BarModel.BarEnums.Shape.LIPSleeve:     // スリーブ
                        Length_Work[Index] = 70;
                        break;
                    case SteelFrame.BarModel.BarEnums.Shape.HSteel:        // H形鋼
                        Length_Work[Index] = 80;
                        break;
                    case SteelFrame.BarModel.BarEnums.Shape.IJIRound:      // 中丸類
                    case SteelFrame.BarModel.BarEnums.Shape.IJISquare:     // 角鋼管
                        Length_Work[Index] = 90;
                        break;
                    case SteelFrame.BarModel.BarEnums.Shape.LSteel:        // L形鋼
                    case SteelFrame.BarModel.BarEnums.Shape.Metal:         // 板
                    case SteelFrame.BarModel.BarEnums.Shape.Metal2:        // 板
                        Length_Work[Index] = 100;
                        break;
                    default:
                        break;
                }
            }
            // The higher priority becomes the main member; for example, H steel main (80) with L
            // steel child (100) gives 80 < 100, so they are swapped.
            if (Length_Work[0] < Length_Work[1])
            {
                // 父子を入れ替える必然性あり
                Geometry.CommonUtil.Swap(ref objMainMat, ref objChildMat);
                // Records the swap so the face numbers can be exchanged back before returning;
                // Relation, Direction and MaterialID are not swapped.
                blnSwap = true;
            }
            else if(Length_Work[0] == Length_Work[1])
            {
                // 同タイプの場合は断面設計長(使用部分の高さと幅で用材長を出す)
                Double[] Length_Work1 = new Double[2];
                // With equal priority the section sizes decide, using height times width from
                // GetMatVH for each member's set.
                Double[] Length_H = new Double[2];
                Double[] Length_W = new Double[2];
                zLNMaterialRect.GetMatVH(ref zBz[0], objMainMat.Parts[0].Set, out Length_H[0], out Length_W[0]);
                zLNMaterialRect.GetMatVH(ref zBz[1], objChildMat.Parts[0].Set, out Length_H[1], out Length_W[1]);
                Length_Work1[0] = Length_H[0] * Length_W[0];
                // For example, 100 x 50 = 5000 against 75 x 40 = 3000: the main area is larger and
                // not equal within tolerance, so the smaller section becomes main.
                Length_Work1[1] = Length_H[1] * Length_W[1];
                if (Geometry.zDLCAD.Comp.Dbl(Length_Work1[0], Length_Work1[1]) == false &&
                    Length_Work1[0] > Length_Work1[1])
                {
                    Geometry.CommonUtil.Swap(ref objMainMat, ref objChildMat);
                    blnSwap = true;
                }
            }

            // 材料を回転させる2次元座標に落とし込む場合は主先端から垂直方向に見る
            Byte Main_FaceNo = 0;
            // Face numbers stay 0 unless the face search below finds a match.
            Byte Child_FaceNo = 0;

            // 四角線材料のローカル変換
            Types.MaterialCoord Ltemp_Main_Core = (Types.MaterialCoord)objMainMat.Coord;
            // Read after any swap, so these name the final main and child, not necessarily the
            // members passed in by ID.
            Types.MaterialCoord Ltemp_Child_Core = (Types.MaterialCoord)objChildMat.Coord;

            // ローカル化する
            Geometry.zDLAffine3D Affine = new Geometry.zDLAffine3D();
            // Builds the main member's local frame a final time; it is used to turn every section
            // point into 2D YZ coordinates.
            Double dblAngleZ = Geometry.Geometry3D.Angle.Line(ref Ltemp_Main_Core.Core.Ps, ref Ltemp_Main_Core.Core.Pe, Geometry.Geometry3D.enm.ConvPlane.XY);
            Double dblAngleY = Geometry.Geometry3D.Angle.PlaneXY_Z(ref Ltemp_Main_Core.Core.Ps, ref Ltemp_Main_Core.Core.Pe);
            Affine.Move(-Ltemp_Main_Core.Core.Ps.X, -Ltemp_Main_Core.Core.Ps.Y, -Ltemp_Main_Core.Core.Ps.Z);
            Affine.RotateZ(-dblAngleZ);
            Affine.RotateY(dblAngleY);
            Geometry.zDL_3DLine wkLPs = new Geometry.zDL_3DLine(ref Ltemp_Main_Core.FrameLU.Ps, ref Ltemp_Main_Core.FrameRU.Ps);
            wkLPs.Transform_Affine3D(ref Affine);
            Double wkAngleX = Geometry.Geometry3D.Angle.Line(ref wkLPs.Ps, ref wkLPs.Pe, Geometry.Geometry3D.enm.ConvPlane.YZ);
            // The head-line correction is applied only when its angle is not already 0 within
            // DEG's tolerance.
            if (Geometry.zDLCAD.Comp.DEG(wkAngleX, 0) == false)
            {
                Affine.RotateX(-wkAngleX);
            }
            // An inverse is prepared here, but the 2D conversions below only use the forward
            // mapping.
            Affine.CreateInverseMatrix();

            // 主の線をすべて格納する
            Dictionary<Byte, List<Geometry.zDL_Line>> BaseLines = new Dictionary<Byte, List<Geometry.zDL_Line>>();

            /*
             (ローカル変換にする)
            　   ┌――――┐ ↑
            　  ┌┘ 3     ┌┘ ↑
            　┌┘         ┌┘ L
            　│    0    2│   │
            　│         │   ├→→
            　│         │   │(0, 0)
            　│        1│   L
            　└┐        └┐  ↓
            　  └┐       └┐  |——L——|
            　   └────┘
            */

            // クリッピング用の切り出しポイントを作る
            // 断面の4線を作る
            Geometry.zDL_3DPoint[] Lines3d = new Geometry.zDL_3DPoint[4];
            // Get_CrossMaterialCoord gives the main member's coordinates for this plane; its four
            // frame edges are cut by the plane with tolerance 0.001, giving the section corners in
            // the order LU, LD, RD, RU.
            Get_CrossMaterialCoord(ref objMainMat, ref Cut_PlanePos, ref Cut_PlaneVector, out Types.MaterialCoord MatDS);
            zPlane.CrossPlaneToLine(ref MatDS.FrameLU.Ps, ref MatDS.FrameLU.Pe, ref Lines3d[0], 0.001);
            zPlane.CrossPlaneToLine(ref MatDS.FrameLD.Ps, ref MatDS.FrameLD.Pe, ref Lines3d[1], 0.001);
            zPlane.CrossPlaneToLine(ref MatDS.FrameRD.Ps, ref MatDS.FrameRD.Pe, ref Lines3d[2], 0.001);
            zPlane.CrossPlaneToLine(ref MatDS.FrameRU.Ps, ref MatDS.FrameRU.Pe, ref Lines3d[3], 0.001);

            // 2次元化
            Geometry.zDL_Point[] Lines = new Geometry.zDL_Point[4];
            // Each corner goes into the local frame and is then dropped to YZ, so the section
            // becomes a 2D quadrilateral.
            for (Int32 Index = 0; Index < Lines3d.Length; Index++)
            {
                Affine.ConvertDirect(ref Lines3d[Index]);
                Geometry.Geometry3D.Conv.Point3DTo2D(ref Lines3d[Index], Geometry.Geometry3D.enm.ConvPlane.YZ, ref Lines[Index]);
            }

            // 各辺の外向き単位ベクトルを作る
            Geometry.zDL_Line[] wkLs = new Geometry.zDL_Line[4];
            // Each face is stored as a line whose Ps is a corner on that face and whose Pe is a
            // unit normal, made by turning the edge end by -90 about its start; face 0 is RD to
            // RU.
            Geometry.zDL_Line wkL0 = new Geometry.zDL_Line(ref Lines[2], ref Lines[3]);
            Geometry.zDLCAD.Rotate.Point(ref wkL0.Ps, -90, ref wkL0.Pe);
            wkLs[0] = new Geometry.zDL_Line(ref wkL0);
            Geometry.zDLCAD.Vector.LineUnit(ref wkL0.Ps, ref wkL0.Pe, ref wkLs[0].Pe);
            // Face 1 runs from RU to LU.
            Geometry.zDL_Line wkL1 = new Geometry.zDL_Line(ref Lines[3], ref Lines[0]);
            Geometry.zDLCAD.Rotate.Point(ref wkL1.Ps, -90, ref wkL1.Pe);
            wkLs[1] = new Geometry.zDL_Line(ref wkL1);
            Geometry.zDLCAD.Vector.LineUnit(ref wkL1.Ps, ref wkL1.Pe, ref wkLs[1].Pe);
            // Face 2 runs from LU to LD.
            Geometry.zDL_Line wkL2 = new Geometry.zDL_Line(ref Lines[0], ref Lines[1]);
            Geometry.zDLCAD.Rotate.Point(ref wkL2.Ps, -90, ref wkL2.Pe);
            wkLs[2] = new Geometry.zDL_Line(ref wkL2);
            Geometry.zDLCAD.Vector.LineUnit(ref wkL2.Ps, ref wkL2.Pe, ref wkLs[2].Pe);
            // Face 3 runs from LD to RD.
            Geometry.zDL_Line wkL3 = new Geometry.zDL_Line(ref Lines[1], ref Lines[2]);
            Geometry.zDLCAD.Rotate.Point(ref wkL3.Ps, -90, ref wkL3.Pe);
            wkLs[3] = new Geometry.zDL_Line(ref wkL3);
            Geometry.zDLCAD.Vector.LineUnit(ref wkL3.Ps, ref wkL3.Pe, ref wkLs[3].Pe);

            // 辞書に主の境界をすべて試す
            for (Int32 Index = 0; Index < wkLs.Length; Index++)
            {
                // For each face the list holds its own boundary first, followed by its two
                // neighbours with their normals reversed; the region test later requires a point
                // to satisfy all three.
                List<Geometry.zDL_Line> Line_wk = new List<Geometry.zDL_Line>();

                // 境界線を加算
                Line_wk.Add(new Geometry.zDL_Line(ref wkLs[Index]));

                // 左隣
                Int32 wkIndex = Index - 1;
                // Wraps from the first face to the last, so face 0's left neighbour is face 3.
                if (wkIndex < 0) wkIndex = wkLs.Length - 1;
                Line_wk.Add(new Geometry.zDL_Line(ref wkLs[wkIndex]));
                // Negating X and Y of a neighbour's normal turns it around, so that neighbour
                // limits the region from the other side.
                Line_wk[Line_wk.Count - 1].Pe.X = Line_wk[Line_wk.Count - 1].Pe.X * -1;
                Line_wk[Line_wk.Count - 1].Pe.Y = Line_wk[Line_wk.Count - 1].Pe.Y * -1;

                // 右隣
                wkIndex = Index + 1;
                // Wraps from the last face back to face 0.
                if (wkIndex > wkLs.Length - 1) wkIndex = 0;
                Line_wk.Add(new Geometry.zDL_Line(ref wkLs[wkIndex]));
                Line_wk[Line_wk.Count - 1].Pe.X = Line_wk[Line_wk.Count - 1].Pe.X * -1;
                Line_wk[Line_wk.Count - 1].Pe.Y = Line_wk[Line_wk.Count - 1].Pe.Y * -1;

                // 追加
                BaseLines.Add((Byte)(Index + 1), Line_wk);
            }

            // H形鋼か鋼製くら
            // ウェブがある場合は左右のウエブをLineに刻む
            if (objMainMat.Pair == SteelFrame.BarModel.BarEnums.Pair.I &&
                objMainMat.Parts.Count == 1)
            {
                // H形
                SteelFrame.BarModel.BarTypes.Material Mat_wk;
                // Only I-pair members with a single part get their boundaries adjusted for a web
                // or channel.
                vobj_zLNSFDLiner.Get_BzMaterial(objMainMat.Parts[0].BzMatID, out Mat_wk);
                Geometry.zDL_Point zMp = new Geometry.zDL_Point();
                switch (Mat_wk.Shape)
                {
                    case SteelFrame.BarModel.BarEnums.Shape.IJIRound:      // 中丸類
                    case SteelFrame.BarModel.BarEnums.Shape.IJISquare:     // 角鋼管
                    case SteelFrame.BarModel.BarEnums.Shape.HPShapeStud:   // 羽子板ボルト
                    case SteelFrame.BarModel.BarEnums.Shape.Board:         // 板
                        // 読み込む
                        Geometry.zDL_3DLine wkSp;
                        Geometry.zDL_3DLine wkEp;
                        // The two web lines are cut by the plane and mapped to 2D; the second line
                        // gives wkLw's start and the first gives its end.
                        msubGet_WebLine(objMainMat.Parts[0], out wkSp, out wkEp);

                        Geometry.zDL_Line wkLw = new Geometry.zDL_Line();
                        Geometry.zDL_3DPoint[] wkSEp = new Geometry.zDL_3DPoint[2];
                        zPlane.CrossPlaneToLine(ref wkSp.Ps, ref wkSp.Pe, ref wkSEp[0], 0.001);
                        zPlane.CrossPlaneToLine(ref wkEp.Ps, ref wkEp.Pe, ref wkSEp[1], 0.001);
                        Affine.ConvertDirect(ref wkSEp[0]);
                        Affine.ConvertDirect(ref wkSEp[1]);
                        Geometry.Geometry3D.Conv.Point3DTo2D(ref wkSEp[1], Geometry.Geometry3D.enm.ConvPlane.YZ, ref wkLw.Ps);
                        Geometry.Geometry3D.Conv.Point3DTo2D(ref wkSEp[0], Geometry.Geometry3D.enm.ConvPlane.YZ, ref wkLw.Pe);
                        Geometry.zDL_Point wkPe = wkLw.Pe;
                        Geometry.zDLCAD.Rotate.Point(ref wkLw.Ps, -90, ref wkPe);
                        // zMp is the unit normal of the web line, made by the same -90 turn used
                        // for the faces.
                        Geometry.zDLCAD.Vector.LineUnit(ref wkLw.Ps, ref wkPe, ref zMp);
                        // For the four vertical settings, faces 1 and 3 are placed half the web
                        // thickness either side of the web; for example, WT = 6 moves them 3 along
                        // +zMp and 3 along -zMp.
                        if (objMainMat.Parts[0].Set == zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft ||
                            objMainMat.Parts[0].Set == zLNSFDLiner.Enums.MaterialSet.VerticalUpRight ||
                            objMainMat.Parts[0].Set == zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft ||
                            objMainMat.Parts[0].Set == zLNSFDLiner.Enums.MaterialSet.VerticalDownRight)
                        {
                            // ウェブが垂直設定 LU-LRとRD-RUが位置調整の対象になります
                            Geometry.zDL_Line wkBase1 = BaseLines[(Byte)1][0];
                            // The boundary point moves half the web thickness along +zMp, and its
                            // normal becomes zMp.
                            wkBase1.Ps.X = wkLw.Ps.X + Mat_wk.WT * 0.5 * zMp.X;
                            wkBase1.Ps.Y = wkLw.Ps.Y + Mat_wk.WT * 0.5 * zMp.Y;
                            wkBase1.Pe = zMp;
                            Geometry.zDL_Line wkBase2 = BaseLines[(Byte)3][0];
                            // This side moves the other way and its normal is reversed, so the two
                            // boundaries face away from each other.
                            wkBase2.Ps.X = wkLw.Ps.X - Mat_wk.WT * 0.5 * zMp.X;
                            wkBase2.Ps.Y = wkLw.Ps.Y - Mat_wk.WT * 0.5 * zMp.Y;
                            wkBase2.Pe.X = -zMp.X;
                            wkBase2.Pe.Y = -zMp.Y;
                        }
                        else
                        {
                            // ウェブが水平設定 LU-RUとRD-LRが位置調整の対象になります
                            Geometry.zDL_Line wkBase1 = BaseLines[(Byte)2][0];
                            // The horizontal settings apply the same web offsets to faces 2 and 4.
                            wkBase1.Ps.X = wkLw.Ps.X + Mat_wk.WT * 0.5 * zMp.X;
                            wkBase1.Ps.Y = wkLw.Ps.Y + Mat_wk.WT * 0.5 * zMp.Y;
                            wkBase1.Pe = zMp;
                            Geometry.zDL_Line wkBase2 = BaseLines[(Byte)4][0];
                            wkBase2.Ps.X = wkLw.Ps.X - Mat_wk.WT * 0.5 * zMp.X;
                            wkBase2.Ps.Y = wkLw.Ps.Y - Mat_wk.WT * 0.5 * zMp.Y;
                            wkBase2.Pe.X = -zMp.X;
                            wkBase2.Pe.Y = -zMp.Y;
                        }
                        break;
                    default:
                        // 鋼材
                        // 主先端から垂直方向に見るので模型上の座標内部での位置を取る
                        Geometry.zDL_3DPoint[] wkLs3 = new Geometry.zDL_3DPoint[4];
                        // Uses the main member's plain frame edges, not the cut-plane copy, in the
                        // order RD, RU, LU, LD.
                        zPlane.CrossPlaneToLine(ref Ltemp_Main_Core.FrameRD.Ps, ref Ltemp_Main_Core.FrameRD.Pe, ref wkLs3[0], 0.001);
                        zPlane.CrossPlaneToLine(ref Ltemp_Main_Core.FrameRU.Ps, ref Ltemp_Main_Core.FrameRU.Pe, ref wkLs3[1], 0.001);
                        zPlane.CrossPlaneToLine(ref Ltemp_Main_Core.FrameLU.Ps, ref Ltemp_Main_Core.FrameLU.Pe, ref wkLs3[2], 0.001);
                        zPlane.CrossPlaneToLine(ref Ltemp_Main_Core.FrameLD.Ps, ref Ltemp_Main_Core.FrameLD.Pe, ref wkLs3[3], 0.001);
                        Geometry.zDL_Point[] MainLines = new Geometry.zDL_Point[4];
                        for (Int32 j = 0; j < wkLs3.Length; j++)
                        {
                            Affine.ConvertDirect(ref wkLs3[j]);
                            Geometry.Geometry3D.Conv.Point3DTo2D(ref wkLs3[j], Geometry.Geometry3D.enm.ConvPlane.YZ, ref MainLines[j]);
                        }
                        Double[] wkMt = new Double[2];
                        // The two side lengths of the section, RD to RU and RD to LD, are passed
                        // with 0 to get per-face offsets and face kinds.
                        Double wkL4 = Geometry.zDLCAD.Distance.Line(ref MainLines[0], ref MainLines[1]);
                        Double wkL5 = Geometry.zDLCAD.Distance.Line(ref MainLines[0], ref MainLines[3]);
                        zLNMaterialRect.Get_RectWebOffsetAll(vobj_zLNSFDLiner,
                                                            objMainMat.Parts[0].BzMatID,
                                                            objMainMat.Parts[0].Set,
                                                            wkL4,
                                                            wkL5,
                                                            0,
                                                            out wkMt, out Enums.MaterialCoordFace[] MaterialCoordFaces);
                        // Only faces marked Channel get a new boundary, built from the edge
                        // MainLines[j] to the next corner, wrapping from 3 back to 0.
                        for (Int32 j = 0; j < MaterialCoordFaces.Length; j++)
                        {
                            if (MaterialCoordFaces[j] == zLNSFDLiner.Enums.MaterialCoordFace.Channel)
                            {
                                Geometry.zDL_Line wkL6 = new Geometry.zDL_Line();
                                wkL6.Ps = MainLines[j];
                                if (j == 3)
                                {
                                    wkL6.Pe = MainLines[0];
                                }
                                else
                                {
                                    wkL6.Pe = MainLines[j + 1];
                                }
                                Geometry.zDLCAD.Rotate.Point(ref wkL6.Ps, -90, ref wkL6.Pe);
                                Geometry.zDLCAD.Vector.LineUnit(ref wkL6.Ps, ref wkL6.Pe, ref zMp);
                                wkL6.Pe = zMp;
                                // The boundary start moves wkMt[j] against the outward normal; for
                                // example, an offset of 4.5 pulls it 4.5 into the section.
                                wkL6.Ps.X = wkL6.Ps.X - wkMt[j] * zMp.X;
                                wkL6.Ps.Y = wkL6.Ps.Y - wkMt[j] * zMp.Y;
                                // Replaces face j+1's own boundary line; the negated neighbour
                                // entries in the other lists are left as they were.
                                BaseLines[(Byte)(j + 1)][0] = wkL6;
                            }
                        }
                        break;
                }

            }

            // 立体位置を出す
            Geometry.zDL_Point[] Ten2D;
            // A parallel child gives four points, the corners of its cut section; any other child
            // gives only its two core end points.
            if (Returns_Relation == zLNSFDLiner.Enums.RelationMaterial.Parallel)
            {
                Geometry.zDL_3DPoint[] Ten = new Geometry.zDL_3DPoint[4];
                Get_CrossMaterialCoord(ref objChildMat, ref Cut_PlanePos, ref Cut_PlaneVector, out Types.MaterialCoord MatDS1);
                zPlane.CrossPlaneToLine(ref MatDS1.FrameLU.Ps, ref MatDS1.FrameLU.Pe, ref Ten[0], 0.001);
                zPlane.CrossPlaneToLine(ref MatDS1.FrameLD.Ps, ref MatDS1.FrameLD.Pe, ref Ten[1], 0.001);
                zPlane.CrossPlaneToLine(ref MatDS1.FrameRD.Ps, ref MatDS1.FrameRD.Pe, ref Ten[2], 0.001);
                zPlane.CrossPlaneToLine(ref MatDS1.FrameRU.Ps, ref MatDS1.FrameRU.Pe, ref Ten[3], 0.001);
                Ten2D = new Geometry.zDL_Point[4];
                for (Int32 Index = 0; Index < Ten.Length; Index++)
                {
                    Affine.ConvertDirect(ref Ten[Index]);
                    // Child corners use the same forward mapping as the main corners, so both
                    // sections share one 2D frame.
                    Geometry.Geometry3D.Conv.Point3DTo2D(ref Ten[Index], Geometry.Geometry3D.enm.ConvPlane.YZ, ref Ten2D[Index]);
                }
            }
            else
            {
                // 前後左右始点終点で弾いてしまう
                Ten2D = new Geometry.zDL_Point[2];
                Geometry.zDL_3DLine wkTen3D = new Geometry.zDL_3DLine();
                // The two-argument Convert writes into wkTen3D, so the child's core stays in world
                // coordinates.
                Affine.Convert(ref Ltemp_Child_Core.Core.Ps, ref wkTen3D.Ps);
                Affine.Convert(ref Ltemp_Child_Core.Core.Pe, ref wkTen3D.Pe);
                Geometry.Geometry3D.Conv.Point3DTo2D(ref wkTen3D.Ps, Geometry.Geometry3D.enm.ConvPlane.YZ, ref Ten2D[0]);
                Geometry.Geometry3D.Conv.Point3DTo2D(ref wkTen3D.Pe, Geometry.Geometry3D.enm.ConvPlane.YZ, ref Ten2D[1]);
            }

            // すべての線と試してみる
            Int32[] wkIP = new Int32[5];
            // Hit counts are indexed by face key 1 to 4; slot 0 is never counted because the
            // dictionary keys start at 1.
            Geometry.zDL_Point Affine2d = new Geometry.zDL_Point();
            for (Int32 Index = 0; Index < Ten2D.Length; Index++)
            {
                foreach (KeyValuePair<byte, List<Geometry.zDL_Line>> Line0 in BaseLines)
                {
                    // 基線から交差点を確認する
                    Boolean blnResult = true;
                    // A point falls in a face's region when, for every line in that face's list,
                    // the angle between the stored normal and the direction from Ps to the point
                    // is at most 90, with 90 within 0.01 counting as inside.
                    for (Int32 Index1 = 0; Index1 < Line0.Value.Count; Index1++)
                    {
                        Geometry.zDLCAD.Vector.LineUnit(ref Line0.Value[Index1].Ps, ref Ten2D[Index], ref Affine2d);
                        Double dblAngle1 = Geometry.zDLCAD.Angle.Vector2(ref Line0.Value[Index1].Pe, ref Affine2d);
                        if (Geometry.zDLCAD.Comp.DEG(dblAngle1, 90, 0.01) == false &&
                            dblAngle1 > 90)
                        {
                            // 角度が90度以外でしかも90度超えているので結果ありかどうか分からない 超える場合は明示的な出力がなかったらすべての部分が90位以内でなければならない
                            // 交差がなかったので判定不能
                            blnResult = false;
                            break;
                        }
                    }
                    // Each child point can add to several faces, so the counts can overlap.
                    if (blnResult == true)
                    {
                        // 結果が見つかったのでカウントを加算する
                        wkIP[Line0.Key]++;
                    }
                }
            }

            // 4直接分からない場合は大きさで判別
            List<Geometry.zDLSort<byte, int>> wkSrts = new List<Geometry.zDLSort<byte, int>>();
            // Only faces hit at least once take part in the choice.
            for (Int32 Index = 0; Index < wkIP.Length; Index++)
            {
                if (wkIP[Index] > 0)
                {
                    // なんらか交差しているので加算
                    wkSrts.Add(new Geometry.zDLSort<byte, int>((byte)Index, wkIP[Index]));
                }
            }
            // Sort followed by Reverse puts the entries in descending order of zDLSort's
            // comparison; the checks below treat the first entry as the face with the most hits.
            wkSrts.Sort();
            wkSrts.Reverse();
            // A single hit face is taken directly.
            if (wkSrts.Count == 1)
            {
                Main_FaceNo = wkSrts[0].Data;
            }
            else
            {
                Boolean blnFound = false;
                if (wkSrts.Count > 0)
                {
                    // 複数の交差があり一つが高等してるなど確認する
                    Int32 wkC0 = Ten2D.Length / 2;
                    // With four points the limit is 2: counts 3 and 1 pass this rule, counts 2 and
                    // 1 pass the next, and counts 2 and 2 fall through to the boundary-only check.
                    if (wkSrts[0].SortKey > wkC0 &&
                        wkSrts[1].SortKey <= wkC0)
                    {
                        Main_FaceNo = wkSrts[0].Data;
                        blnFound = true;
                    }
                    else if (wkSrts[0].SortKey >= 2 &&
                             wkSrts[1].SortKey <= 1)
                    {
                        Main_FaceNo = wkSrts[0].Data;
                        blnFound = true;
                    }
                }
                if (blnFound == false)
                {
                    // The fallback uses only each face's own boundary and takes the first face in
                    // dictionary order with more than half the points on its inner side; if none
                    // qualifies, Main_FaceNo stays 0.
                    Geometry.zDL_Point wkV0 = new Geometry.zDL_Point();
                    foreach (KeyValuePair<byte, List<Geometry.zDL_Line>> item in BaseLines)
                    {
                        Int32 wkF = 0;
                        for (Int32 Index = 0; Index < Ten2D.Length; Index++)
                        {
                            Geometry.zDLCAD.Vector.LineUnit(ref item.Value[0].Ps, ref Ten2D[Index], ref wkV0);
                            Double wkLAngle = Geometry.zDLCAD.Angle.Vector2(ref item.Value[0].Pe, ref wkV0);
                            if (Geometry.zDLCAD.Comp.DEG(wkLAngle, 90) ||
                                wkLAngle < 90)
                            {
                                // 境界線の内側にある
                                wkF = wkF + 1;
                            }
                        }
                        if (wkF > Ten2D.Length / 2)
                        {
                            // 半数を超える
                            Main_FaceNo = item.Key;
                            break;
                        }
                    }
                }
            }


            // 主の接触面が見つかった場合
            if (Main_FaceNo > 0)
            {
                // 向きベクトルを子に合わせる
                // 主の面の法線ベクトルを出す
                Geometry.zDL_3DPoint zNb = new Geometry.zDL_3DPoint();
                // zNb is the normal of the main face found; wkNb is reused for each child face in
                // turn.
                Geometry.zDL_3DPoint wkNb = new Geometry.zDL_3DPoint();
                // Each face normal comes from three points on the frame edges that bound it, using
                // the same edge pairs as the 2D faces: 1 from RD and RU, 2 from RU and LU, 3 from
                // LU and LD, 4 from LD and RD.
                if (Main_FaceNo == 1)
                {
                    Geometry.Geometry3D.Vector.NormalLineUnit(ref Ltemp_Main_Core.FrameRD.Pe, ref Ltemp_Main_Core.FrameRD.Ps, ref Ltemp_Main_Core.FrameRU.Pe, ref zNb);
                }
                else if (Main_FaceNo == 2)
                {
                    Geometry.Geometry3D.Vector.NormalLineUnit(ref Ltemp_Main_Core.FrameRU.Pe, ref Ltemp_Main_Core.FrameRU.Ps, ref Ltemp_Main_Core.FrameLU.Pe, ref zNb);
                }
                else if (Main_FaceNo == 3)
                {
                    Geometry.Geometry3D.Vector.NormalLineUnit(ref Ltemp_Main_Core.FrameLU.Pe, ref Ltemp_Main_Core.FrameLU.Ps, ref Ltemp_Main_Core.FrameLD.Pe, ref zNb);
                }
                else if (Main_FaceNo == 4)
                {
                    Geometry.Geometry3D.Vector.NormalLineUnit(ref Ltemp_Main_Core.FrameLD.Pe, ref Ltemp_Main_Core.FrameLD.Ps, ref Ltemp_Main_Core.FrameRD.Pe, ref zNb);
                }
                else
                {
                    zNb = new Geometry.zDL_3DPoint();
                }


                // 見つかったので子の進行方向ベクトルに合わせる
                Child_FaceNo = 1;
                Double dblWork = 0;
                for (Int32 i = 0; i < 4; i++)
                {
                    if (i == 0)
                    {
                        Geometry.Geometry3D.Vector.NormalLineUnit(ref Ltemp_Child_Core.FrameRD.Pe, ref Ltemp_Child_Core.FrameRD.Ps, ref Ltemp_Child_Core.FrameRU.Pe, ref wkNb);
                    }
                    else if (i == 1)
                    {
                        Geometry.Geometry3D.Vector.NormalLineUnit(ref Ltemp_Child_Core.FrameRU.Pe, ref Ltemp_Child_Core.FrameRU.Ps, ref Ltemp_Child_Core.FrameLU.Pe, ref wkNb);
                    }
                    else if (i == 2)
                    {
                        Geometry.Geometry3D.Vector.NormalLineUnit(ref Ltemp_Child_Core.FrameLU.Pe, ref Ltemp_Child_Core.FrameLU.Ps, ref Ltemp_Child_Core.FrameLD.Pe, ref wkNb);
                    }
                    else if (i == 3)
                    {
                        Geometry.Geometry3D.Vector.NormalLineUnit(ref Ltemp_Child_Core.FrameLD.Pe, ref Ltemp_Child_Core.FrameLD.Ps, ref Ltemp_Child_Core.FrameRD.Pe, ref wkNb);
                    }
                    else
                    {
                        wkNb = new Geometry.zDL_3DPoint();
                    }


                    Double dblAngle2 = Geometry.Geometry3D.Angle.Vector2(ref zNb, ref wkNb);
                    // Only a strictly larger angle beyond DEG's tolerance replaces the current
                    // best, so on a tie the earlier face is kept.
                    if (Geometry.zDLCAD.Comp.DEG(dblAngle2, dblWork) == false &&
                        dblAngle2 > dblWork)
                    {
                        // より反対向きの面を発見
                        Child_FaceNo = (byte)(i + 1);
                        dblWork = dblAngle2;
                    }
                }
            }

            // 面同士が接しているかを調べる
            Boolean blnJoin = false;
            if (Returns_Relation == Enums.RelationMaterial.Parallel &&
                Main_FaceNo > 0 &&
                Child_FaceNo > 0 &&
                objMainMat.Pair == SteelFrame.BarModel.BarEnums.Pair.I && 
                objChildMat.Pair == SteelFrame.BarModel.BarEnums.Pair.I)
            {
                // 単純マテリアルでありかつ交点がみつかっている場合はスカラッフが一致しているかどうかを見る
                Geometry.zDLPlane3D zPlane1 = new Geometry.zDLPlane3D();

                // 片面の一面ずつ値を見る
                Geometry.zDL_3DPoint[] zPs = mmtdGet_RectPos_MaterialFace(vobj_zLNSFDLiner, objMainMat, 0, Main_FaceNo, Cut_PlanePos, Cut_PlaneVector);
                // Join is tested only for parallel I-pair members with both faces found; the main
                // face's plane passes through its first three points at the cut.
                zPlane1.CalcPlane(ref zPs[0], ref zPs[1], ref zPs[2]);

                Geometry.zDL_3DPoint[] zPc = mmtdGet_RectPos_MaterialFace(vobj_zLNSFDLiner, objChildMat, 0, Child_FaceNo, Cut_PlanePos, Cut_PlaneVector);
                // Join starts true and is cleared by the first child face point lying more than 10
                // from the main face plane.
                blnJoin = true;
                for (Int32 Index = 0; Index < zPc.Length; Index++)
                {
                    Double dblDis = zPlane1.Dis_Vertical(ref zPc[Index]);
                    // A distance of 10, or equal to 10 within tolerance, still counts as joined;
                    // 12 clears it.
                    if (Geometry.zDLCAD.Comp.Dbl(dblDis, 10) == false && dblDis > 10)
                    {
                        // 離れている
                        blnJoin = false;
                        break;
                    }
                }
            }

            // ここから先で返却値を回す
            Types.ResultPosRelation Result1 = new Types.ResultPosRelation();
            // MaterialID always comes from vintChildID, even if the members were swapped above.
            Result1.MaterialID = vintChildID;
            Result1.Relation = Returns_Relation;
            Result1.Main_FaceNo = Main_FaceNo;
            Result1.Child_FaceNo = Child_FaceNo;
            Result1.Join = blnJoin;
            // After the result is filled in, a swap exchanges only Main_FaceNo and Child_FaceNo,
            // so the face numbers line up again with the IDs the caller passed in.
            Result1.Direction = Returns_Direction;

            // スワップしたならば面番号を入れ替える
            if (blnSwap) Geometry.CommonUtil.Swap(ref Result1.Main_FaceNo, ref Result1.Child_FaceNo);

            // 返却
            return Result1;
        }

    }
}
