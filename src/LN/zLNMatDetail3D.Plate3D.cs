/*
 * Turns plates made of several parts into 3D outline data and builds related bolt, arc and face
 * geometry. For each plate part, a front and a back group of 3D items are produced. Where two
 * parts are combined, the shared edge of each part is trimmed to the line where the two part
 * planes cross. A link table then lets one walk merge all parts into a single loop per side, with
 * the combine positions recorded. The same area also computes basis offsets for plate thickness,
 * three-point face planes, bolt axis lines, arc and ellipse-arc division counts, and points, plus
 * core drawing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Geometry;
using SteelFrame;
using static SteelFrame.BarModel;
using static SteelFrame.BarModel.BarTypes;
using static SteelFrame.DrawingDocument;
using static SteelFrame.DrawingDocument.DocumentTypes;
using static SteelFrame.DrawingDocument.DocumentEnums;
using static SteelFrame.Document3D;
using static SteelFrame.Document3D.typ3D;
using DataType = SteelFrame.DrawingDocument.DocumentEnums.DataType;

using static LN.zLNMatDetail3D.Model;
using static LN.zLNMatDetail3D.Definitions;

using static LN.zLNSFDLiner;
using static LN.zLNSFDLiner.Types;
using static LN.zLNSFDLiner.Enums;

namespace LN
{
    /// <summary>
    /// LineningデータのMatDetail定義(3DFace)
    /// </summary>
    public static partial class zLNMatDetail3D
    {
        #region private static void BuildOffsetLines3D
        /// <summary>
        /// UV3DLine作成
        /// </summary>
        /// <param name="vintPartsNo">プレートパーツ番号</param>
        /// <param name="vobjAffine">アフィン</param> 
        /// <param name="vobjPosInfo">位置情報</param>  
        /// <param name="vlstUPoint">Uポイント</param>   
        /// <param name="vdblUHeight">Uハイト</param>    
        /// <param name="vlstVPoint">Vポイント</param>    
        /// <param name="vdblVHeight">Vハイト</param>   
        /// <param name="rlstUV3DLine">UV3DLine群</param>      
        private static void BuildOffsetLines3D(int vintPartsNo, ref zDLAffine3D vobjAffine, ref PosInfo3D vobjPosInfo, ref List<zDL_Point> vlstUPoint, double vdblUHeight, ref List<zDL_Point> vlstVPoint, double vdblVHeight, ref List<PosInfo3D> rlstUV3DLine, ref List<PosInfo3D> rlstUV3DLine2)
        {
            // Both outputs get one segment per step, and the step count is set by the longer of
            // the U and V lists. For example, 4 U points and 3 V points give intCnt 4 and three
            // segments in each list. Empty lists give no segments.
            int intCnt = vlstUPoint.Count;
            if (intCnt < vlstVPoint.Count) intCnt = vlstVPoint.Count;

            for (int i = 0; i < (intCnt - 1); i++)
            {
                zDL_3DLine objUV3DLine = new zDL_3DLine();

                // When the shorter list runs out, its last point is reused for both ends. In the
                // 4/3 example, V's third segment runs from V[2] to V[2] and has zero length, which
                // keeps the two lists the same length.
                if (vlstUPoint.Count - 1 < i)
                {
                    objUV3DLine.Ps.X = vlstUPoint[vlstUPoint.Count - 1].X;
                    objUV3DLine.Ps.Y = vlstUPoint[vlstUPoint.Count - 1].Y;
                }
                else
                {
                    objUV3DLine.Ps.X = vlstUPoint[i].X;
                    objUV3DLine.Ps.Y = vlstUPoint[i].Y;
                }
                // The points are built in the affine's local frame, with Z carrying the U height.
                // The inverse transform then maps the whole segment back out of that frame.
                objUV3DLine.Ps.Z = vdblUHeight;

                if (vlstUPoint.Count - 1 < (i + 1))
                {
                    objUV3DLine.Pe.X = vlstUPoint[vlstUPoint.Count - 1].X;
                    objUV3DLine.Pe.Y = vlstUPoint[vlstUPoint.Count - 1].Y;
                }
                else
                {
                    objUV3DLine.Pe.X = vlstUPoint[i + 1].X;
                    objUV3DLine.Pe.Y = vlstUPoint[i + 1].Y;
                }
                objUV3DLine.Pe.Z = vdblUHeight;

                objUV3DLine.Transform_Affine3DInverse(ref vobjAffine);

                // Every item produced by one call shares the part number, ID, side and extra info
                // taken from vobjPosInfo. Only the line geometry differs between items.
                PosInfo3D PD1 = new PosInfo3D();
                PD1.PartsNo = vintPartsNo;
                PD1.ID = vobjPosInfo.ID;
                PD1.DataType = DataType.zDL_3DLine;
                PD1.Data = objUV3DLine;
                PD1.SideKind = vobjPosInfo.SideKind;
                PD1.SideInfo = vobjPosInfo.SideInfo;
                PD1.ExtraInfo = vobjPosInfo.ExtraInfo;
                rlstUV3DLine.Add(PD1);

                // A new line object is created, so the V segment does not overwrite the U segment
                // that was just added.
                objUV3DLine = new zDL_3DLine();

                if (vlstVPoint.Count - 1 < i)
                {
                    objUV3DLine.Ps.X = vlstVPoint[vlstVPoint.Count - 1].X;
                    objUV3DLine.Ps.Y = vlstVPoint[vlstVPoint.Count - 1].Y;
                }
                else
                {
                    objUV3DLine.Ps.X = vlstVPoint[i].X;
                    objUV3DLine.Ps.Y = vlstVPoint[i].Y;
                }
                objUV3DLine.Ps.Z = vdblVHeight;

                if (vlstVPoint.Count - 1 < (i + 1))
                {
                    objUV3DLine.Pe.X = vlstVPoint[vlstVPoint.Count - 1].X;
                    objUV3DLine.Pe.Y = vlstVPoint[vlstVPoint.Count - 1].Y;
                }
                else
                {
                    objUV3DLine.Pe.X = vlstVPoint[i + 1].X;
                    objUV3DLine.Pe.Y = vlstVPoint[i + 1].Y;
                }
                objUV3DLine.Pe.Z = vdblVHeight;

                objUV3DLine.Transform_Affine3DInverse(ref vobjAffine);

                PosInfo3D PD2 = new PosInfo3D();
                PD2.PartsNo = vintPartsNo;
                PD2.ID = vobjPosInfo.ID;
                PD2.DataType = DataType.zDL_3DLine;
                PD2.Data = objUV3DLine;
                PD2.SideKind = vobjPosInfo.SideKind;
                PD2.SideInfo = vobjPosInfo.SideInfo;
                PD2.ExtraInfo = vobjPosInfo.ExtraInfo;
                // Index i in rlstUV3DLine and index i in rlstUV3DLine2 always come from the same
                // step, so callers can pair them by position.
                rlstUV3DLine2.Add(PD2);
            }
        }
        #endregion

        #region private static void TrimDuplicateEnds
        /// <summary>
        /// 開始終了ポイントが同じならば削除
        /// </summary>
        /// <param name="rlstUBPoint">UBポイント群</param>
        private static void TrimDuplicateEnds(ref List<zDL_Point> rlstUBPoint)
        {
            // With zero or one point there is no neighbour to compare against, so the list is left
            // unchanged.
            if (rlstUBPoint.Count < 2) return;

            zDL_Point objPS1 = rlstUBPoint[0];

            // At most one point is removed at the start. If three leading points are equal, two
            // remain.
            if (objPS1.Comp(rlstUBPoint[1]) == true)
            {
                rlstUBPoint.RemoveAt(0);
            }

            // The count is checked again because removing the first point can leave a single
            // point, and the end comparison needs two.
            if (rlstUBPoint.Count > 1)
            {
                if (rlstUBPoint[rlstUBPoint.Count - 1].Comp(rlstUBPoint[rlstUBPoint.Count - 2]) == true)
                {
                    rlstUBPoint.RemoveAt(rlstUBPoint.Count - 1);
                }
            }
        }
        #endregion

        #region private static int CountArcSegments
        /// <summary>
        /// 円弧データからラインを抽出し数値情報を取得
        /// </summary>
        /// <param name="vobjCenter">中心点</param>
        /// <param name="vobjStart">開始点</param>
        /// <param name="vobjEnd">終了点</param>
        /// <param name="vudtArcDir">回転方向</param>
        /// <param name="vdblCA">角度</param>
        /// <returns>ライン数</returns>
        private static int CountArcSegments(ref zDL_Point vobjCenter, ref zDL_Point vobjStart, ref zDL_Point vobjEnd, Arc2D.ArcEnums.ArcDirection vudtArcDir, double vdblCA)
        {
            // The count is the number of vdblCA-sized steps needed to cover the arc, rounded up. A
            // clockwise arc has its start and end angles swapped, so the sweep is always measured
            // from the smaller end. The DEGSE call puts the pair in the form the subtraction below
            // expects.
            double dblStart = zDLCAD.Angle.Line(ref vobjCenter, ref vobjStart);
            double dblEnd = zDLCAD.Angle.Line(ref vobjCenter, ref vobjEnd);
            if (vudtArcDir == Arc2D.ArcEnums.ArcDirection.Clockwise)
            {
                CommonUtil.Swap(ref dblStart, ref dblEnd);
            }
            zDLCAD.Conv.DEGSE(ref dblStart, ref dblEnd);
            double dblR = dblEnd - dblStart;
            // Truncation plus one extra step for any remainder acts as a ceiling. A 95° sweep at
            // 10° gives 9 + 1 = 10 segments, while exactly 90° gives 9.
            int intCnt = (int)(dblR / vdblCA);
            if (dblR % vdblCA != 0) intCnt++;
            return intCnt;
        }
        #endregion

        #region MakePlateNo3DFace(プレート番号からプレート3Dバウンドを作成)
        /// <summary>
        /// プレート番号からプレート3Dバウンドを作成(3つの座標のみ)
        /// </summary>
        /// <param name="vobjPlate">プレート</param>
        /// <param name="vintPlateNo">プレート番号</param>
        /// <param name="rusrFFace">表面UALバウンド群</param>
        /// <param name="rusrBFace">裏面UALバウンド群</param>
        public static void MakePlateNo3DFace(Plate vobjPlate, int vintPlateNo, out zDL_3DPoint[] rusrFFace, out zDL_3DPoint[] rusrBFace)
        {
            // Produces a triangle on the front face plane and one on the back face plane of the
            // chosen part, in model coordinates. Three points are enough to define each plane, for
            // example for plane intersection or projection elsewhere.
            rusrFFace = new zDL_3DPoint[3];
            rusrBFace = new zDL_3DPoint[3];

            PlateParts objPlateParts = vobjPlate.Parts[vintPlateNo];

            zDLAffine3D objA3D;
            objPlateParts.Get_Affine3D(out objA3D);
            // The inverse matrix has to exist before the ConvertDirectInverse calls below. Without
            // this call, those calls would not have the inverse to use.
            objA3D.CreateInverseMatrix();

            double dblFThick, dblBThick;
            // The front and back Z levels depend on the plate's basis. GetPlateBasisThick gives
            // the offsets from the part's reference plane.
            GetPlateBasisThick(ref vobjPlate, out dblFThick, out dblBThick);

            // These are fixed local points (0,100), (-100,-100) and (100,-100) at the front Z.
            // Only the plane they lie on matters, not their size.
            rusrFFace[0].X = 0; rusrFFace[0].Y = 100; rusrFFace[0].Z = dblFThick;
            rusrFFace[1].X = -100; rusrFFace[1].Y = -100; rusrFFace[1].Z = dblFThick;
            rusrFFace[2].X = 100; rusrFFace[2].Y = -100; rusrFFace[2].Z = dblFThick;

            for (int i = 0; i < rusrFFace.Length; i++)
            {
                objA3D.ConvertDirectInverse(ref rusrFFace[i]);
            }

            // The back triangle uses the same X and Y but the back Z, so the two triangles are
            // parallel and lie one thickness apart.
            rusrBFace[0].X = 0; rusrBFace[0].Y = 100; rusrBFace[0].Z = dblBThick;
            rusrBFace[1].X = -100; rusrBFace[1].Y = -100; rusrBFace[1].Z = dblBThick;
            rusrBFace[2].X = 100; rusrBFace[2].Y = -100; rusrBFace[2].Z = dblBThick;

            for (int i = 0; i < rusrBFace.Length; i++)
            {
                objA3D.ConvertDirectInverse(ref rusrBFace[i]);
            }
        }
        #endregion

        #region MakePlateNo3DFace2(プレート番号からプレート3Dバウンドを作成)
        /// <summary>
        /// プレート番号からプレート3Dバウンドを作成(3つの座標のみ)
        /// </summary>
        /// <param name="vobjPlate">プレート</param>
        /// <param name="vintPlateNo">プレート番号</param>
        /// <param name="rusrUFace">Uバウンド群</param>
        /// <param name="rusrDFace">Dバウンド群</param>
        public static void MakePlateNo3DFace2(Plate vobjPlate, int vintPlateNo, out zDL_3DPoint[] rusrUFace, out zDL_3DPoint[] rusrDFace)
        {
            // Output order depends on basis. For a bottom-based plate the F result goes to D and
            // the B result goes to U; any other basis keeps F as U and B as D.
            if (vobjPlate.Basis == PlateBasis.Bottom)
            {
                //下基準(表面が表裏逆にはる)　⇒　上基準にしているので逆転する
                MakePlateNo3DFace(vobjPlate, vintPlateNo, out rusrDFace, out rusrUFace);
            }
            else
            {
                MakePlateNo3DFace(vobjPlate, vintPlateNo, out rusrUFace, out rusrDFace);
            }
        }
        #endregion

        #region MakePlate3D(プレート3D化)
        /// <summary>
        /// プレート3D化
        /// </summary>
        /// <param name="vobjPlate">プレート</param>
        /// <param name="vdblAngle">分割角度</param>
        /// <param name="robjFData">表面データ</param>
        /// <param name="robjBData">裏面データ</param>
        /// <param name="vbytWeldTipAng">プレート先丸角度</param>
        public static void MakePlate3D(Plate vobjPlate, double vdblAngle, out PosGroup3D robjFData, out PosGroup3D robjBData, byte vbytWeldTipAng = 0)
        {
            // Kind 0 builds each part with MakePlateNo3D, which is the non-ellipse path in
            // BuildPlateGroups.
            BuildPlateGroups(ref vobjPlate, 0, vdblAngle, out robjFData, out robjBData, vbytWeldTipAng);
        }
        /// <summary>
        /// プレート3D化 楕円
        /// </summary>
        /// <param name="vobjPlate">プレート</param>
        /// <param name="vdblAngle">分割角度</param>
        /// <param name="robjFData">表面データ</param>
        /// <param name="robjBData">裏面データ</param>
        /// <param name="vbytWeldTipAng">プレート先丸角度</param>
        public static void MakePlate3D_Ellipse(Plate vobjPlate, double vdblAngle, out PosGroup3D robjFData, out PosGroup3D robjBData, byte vbytWeldTipAng = 0)
        {
            // Kind 1 makes BuildPlateGroups use MakePlateNo3D_Ellipse for every part.
            BuildPlateGroups(ref vobjPlate, 1, vdblAngle, out robjFData, out robjBData, vbytWeldTipAng);
        }
        #endregion

        #region MakePlate3D2(プレート3D化)
        /// <summary>
        /// 楕円対応版プレート3D化
        /// </summary>
        /// <param name="vobjPlate">プレート</param>
        /// <param name="vdblAngle">分割角度</param>
        /// <param name="robjDataU">Uデータ</param>
        /// <param name="robjDataD">Dデータ</param>
        public static void MakePlate3D2_Ellipse(Plate vobjPlate, double vdblAngle, out PosGroup3D robjDataU, out PosGroup3D robjDataD)
        {
            // This is the same bottom-basis swap as MakePlateNo3DFace2, applied to the
            // ellipse-capable plate build.
            if (vobjPlate.Basis == PlateBasis.Bottom)
            {
                //下基準(表面が表裏逆にはる)　⇒　上基準にしているので逆転する
                MakePlate3D_Ellipse(vobjPlate, vdblAngle, out robjDataD, out robjDataU);
            }
            else
            {
                MakePlate3D_Ellipse(vobjPlate, vdblAngle, out robjDataU, out robjDataD);
            }
        }

        /// <summary>
        /// プレート3D化
        /// </summary>
        /// <param name="vobjPlate">プレート</param>
        /// <param name="vdblAngle">分割角度</param>
        /// <param name="robjDataU">Uデータ</param>
        /// <param name="robjDataD">Dデータ</param>
        public static void MakePlate3D2(Plate vobjPlate, double vdblAngle, out PosGroup3D robjDataU, out PosGroup3D robjDataD)
        {
            // Unlike this method, MakePlate3D itself never swaps by basis. Callers that need U/D
            // rather than F/B order use this wrapper.
            if (vobjPlate.Basis == PlateBasis.Bottom)
            {
                //下基準(表面が表裏逆にはる)　⇒　上基準にしているので逆転する
                MakePlate3D(vobjPlate, vdblAngle, out robjDataD, out robjDataU);
            }
            else
            {
                MakePlate3D(vobjPlate, vdblAngle, out robjDataU, out robjDataD);
            }
        }
        #endregion

        #region private static void BuildPlateGroups
        /// <summary>
        /// プレートパーツを3D化し結合情報で繋げる
        /// </summary>
        /// <param name="vobjPlate">プレート</param>
        /// <param name="vbytKind">種類(1:楕円対応)</param>
        /// <param name="vdblAngle">分割角度</param>
        /// <param name="robjFData">表面データ</param>
        /// <param name="robjBData">裏面データ</param>
        /// <param name="vbytWeldTipAng">プレート先丸角度</param>
        private static void BuildPlateGroups(ref Plate vobjPlate, byte vbytKind, double vdblAngle, out PosGroup3D robjFData, out PosGroup3D robjBData, byte vbytWeldTipAng = 0)
        {
            // A plate with no parts yields two empty groups instead of an error.
            if (vobjPlate.Parts.Count == 0)
            {
                robjFData = new PosGroup3D();
                robjBData = new PosGroup3D();
                return;
            }

            List<PosGroup3D> lstFData = new List<PosGroup3D>();
            List<List<ItemLink>> lstLink = new List<List<ItemLink>>();
            List<PosGroup3D> lstBData = new List<PosGroup3D>();

            //パーツ毎に3D化
            for (int i = 0; i < vobjPlate.Parts.Count; i++)
            {
                PosGroup3D objFData, objBData;
                if (vbytKind != 1)
                {
                    MakePlateNo3D(vobjPlate, i, vdblAngle, out objFData, out objBData, vbytWeldTipAng);
                }
                else
                {
                    MakePlateNo3D_Ellipse(vobjPlate, i, vdblAngle, out objFData, out objBData, vbytWeldTipAng);
                }

                // If any single part produces an empty front or back group, the whole plate
                // returns empty groups. Parts that succeeded earlier are discarded.
                if (objFData.PartData.Count == 0 || objBData.PartData.Count == 0)
                {
                    robjFData = new PosGroup3D();
                    robjBData = new PosGroup3D();
                    return;
                }

                lstFData.Add(objFData);
                lstBData.Add(objBData);

                // Each part gets one link slot per front item, and all slots start as null. A null
                // slot means the walk in MergeLoopGroups keeps this item. A filled slot means the
                // walk jumps to another part.
                List<ItemLink> lstItemLink = new List<ItemLink>();
                for (int j = 0; j < objFData.PartData.Count; j++)
                {
                    lstItemLink.Add(null);
                }
                lstLink.Add(lstItemLink);
            }

            //結合情報から繋ぎ先を設定
            for (int i = 0; i < vobjPlate.Combine.Count; i++)
            {
                PlateCombine objPC = vobjPlate.Combine[i];
                // The first combine that cannot be joined stops the loop. Links set by earlier
                // combines stay in place, and the remaining combines are not linked.
                if (JoinCombinedEnds(ref lstFData, ref lstBData, ref vobjPlate, objPC) == false) break;

                //パーツ1からパーツ2へ
                ItemLink objLink = new ItemLink();
                objLink.PartsNo = objPC.Parts2.PartsNo;
                objLink.CombNo = i;
                // The jump target is the item after Parts2's combined item, wrapping to 0 past the
                // last item. When the walk reaches Parts1's combined edge, it continues on Parts2
                // just past the shared edge, and that edge is skipped.
                objLink.ItemNo = lstFData[objLink.PartsNo].Get_FigIndex(objPC.Parts2.FigID) + 1;
                if (objLink.ItemNo > lstFData[objPC.Parts2.PartsNo].PartData.Count - 1) objLink.ItemNo = 0;
                lstLink[objPC.Parts1.PartsNo][lstFData[objPC.Parts1.PartsNo].Get_FigIndex(objPC.Parts1.FigID)] = objLink;

                //パーツ2からパーツ1へ
                objLink = new ItemLink();
                // This is the mirror link. Reaching Parts2's combined item jumps to the item after
                // Parts1's combined item, so the walk can return to part 1.
                objLink.PartsNo = objPC.Parts1.PartsNo;
                objLink.CombNo = i;
                objLink.ItemNo = lstFData[objLink.PartsNo].Get_FigIndex(objPC.Parts1.FigID) + 1;
                if (objLink.ItemNo > lstFData[objPC.Parts1.PartsNo].PartData.Count - 1) objLink.ItemNo = 0;
                lstLink[objPC.Parts2.PartsNo][lstFData[objPC.Parts2.PartsNo].Get_FigIndex(objPC.Parts2.FigID)] = objLink;
            }

            // The back groups are walked with the link table built from front item indices. The
            // same loop order therefore only holds when each part's back group has as many items
            // as its front group.
            MergeLoopGroups(ref lstFData, ref lstLink, out robjFData);
            MergeLoopGroups(ref lstBData, ref lstLink, out robjBData);
        }
        #endregion

        #region MakePlateBasis3D
        /// <summary>
        /// プレート基準製3Dプレート作成
        /// </summary>
        /// <param name="vobjPlate">プレート</param>
        /// <param name="vdblAngle">角度</param>
        /// <param name="robjData">プレートデータ</param>
        public static void MakePlateBasis3D(Plate vobjPlate, double vdblAngle, out PosGroup3D robjData)
        {
            // A centre-based plate is copied with thickness 0, so GetPlateBasisThick gives 0 for
            // both faces and the face lies on the centre plane. Other bases use the plate as
            // given.
            Plate objPlate = vobjPlate;
            if (vobjPlate.Basis == PlateBasis.Center)
            {
                //板厚厚さ0判定
                objPlate = new Plate(ref vobjPlate);
                objPlate.Thick = 0;
            }
            PosGroup3D objDataU; //使わない
            // Only the F group is returned, and MakePlate3D does not swap by basis. The result is
            // therefore the front face as GetPlateBasisThick places it.
            MakePlate3D(objPlate, vdblAngle, out robjData, out objDataU);
        }
        #endregion

        #region MakePlateBasis3D_Mid
        /// <summary>
        /// プレート基準製3Dプレート作成 ※NxLiningDL
        /// </summary>
        /// <param name="vobjPlate">プレート</param>
        /// <param name="vdblAngle">角度</param>
        /// <param name="robjData">プレートデータ</param>
        public static void MakePlateBasis3D_Mid(Plate vobjPlate, double vdblAngle, out PosGroup3D robjData)
        {
            // The result is the plate's mid-thickness face. A centre-based plate uses thickness 0
            // and the F group. Any other basis uses half the thickness and the B group.
            Plate objPlate = vobjPlate;
            PosGroup3D objDataU; //使わない
            if (vobjPlate.Basis == PlateBasis.Center)
            {
                //板厚厚さ0判定
                objPlate = new Plate(ref vobjPlate);
                objPlate.Thick = 0;
                MakePlate3D(objPlate, vdblAngle, out robjData, out objDataU);
            }
            else
            {
                objPlate = new Plate(ref vobjPlate);
                // Halving the thickness puts the back face at the original mid-plane for both Top
                // and Bottom bases. For example, a Top plate with Thick 12 and BasisShift 0
                // originally has faces at 0 and -12; after halving, B = -6 + 0 = -6, its middle.
                objPlate.Thick = vobjPlate.Thick * 0.5;
                PosGroup3D objDataD; //使わない
                MakePlate3D(objPlate, vdblAngle, out objDataD, out robjData);
            }
        }
        #endregion

        #region GetPlateBasisThick(ベースとなるプレートFB位置を返す)
        /// <summary>
        /// ベースとなるプレートFB位置を返す
        /// </summary>
        /// <param name="vobjPlate">プレート</param>
        /// <param name="rdblFThick">F側厚さ</param>
        /// <param name="rdblBThick">B側厚さ</param>
        public static void GetPlateBasisThick(ref Plate vobjPlate, out double rdblFThick, out double rdblBThick)
        {
            // Offsets are measured from the part's reference plane, where F is the front level and
            // B is the back level. A basis value not handled below leaves both at 0.
            rdblFThick = 0; rdblBThick = 0;

            switch (vobjPlate.Basis)
            {
                case PlateBasis.Center:
                    // A centre basis splits the thickness evenly. Thick 12 gives F = 6 and B = -6,
                    // and BasisShift is not used here.
                    rdblFThick = vobjPlate.Thick * 0.5;
                    rdblBThick = -vobjPlate.Thick * 0.5;
                    break;

                case PlateBasis.Bottom:
                    // A bottom basis puts the back on the positive side. Thick 12 with BasisShift
                    // 2 gives F = -2 and B = 10.
                    rdblFThick = -vobjPlate.BasisShift;
                    rdblBThick = vobjPlate.Thick - vobjPlate.BasisShift;
                    break;

                case PlateBasis.Top:
                    // A top basis puts the back on the negative side. Thick 12 with BasisShift 2
                    // gives F = 2 and B = -10.
                    rdblFThick = vobjPlate.BasisShift;
                    rdblBThick = -vobjPlate.Thick + vobjPlate.BasisShift;
                    break;
            }
        }
        #endregion

        #region private static void TransformEllipseArc
        /// <summary>
        /// 楕円弧の逆アフィン変換
        /// </summary>
        private static void TransformEllipseArc(ref zDLAffine3D vobjA3D, ref EllipseArc3D vobjEllipseArc)
        {
            // The centre, both axis points and both end points are mapped as points with the
            // affine's inverse. The affine's inverse matrix needs to be prepared beforehand, as
            // MakePlateNo3DFace does with CreateInverseMatrix.
            vobjA3D.ConvertDirectInverse(ref vobjEllipseArc.Pc);
            vobjA3D.ConvertDirectInverse(ref vobjEllipseArc.LPos);
            vobjA3D.ConvertDirectInverse(ref vobjEllipseArc.SPos);
            vobjA3D.ConvertDirectInverse(ref vobjEllipseArc.Ps);
            vobjA3D.ConvertDirectInverse(ref vobjEllipseArc.Pe);

            // The direction vector is not mapped as a point, because translation would distort it.
            // Instead a line from the origin to the vector tip is mapped, and the direction is
            // recomputed from the mapped ends.
            zDL_3DLine objLine = new zDL_3DLine(zDL_3DPoint.Zero, vobjEllipseArc.Vector);
            vobjA3D.ConvertDirectInverse(ref objLine.Ps);
            vobjA3D.ConvertDirectInverse(ref objLine.Pe);
            Geometry3D.Vector.Line(ref objLine.Ps, ref objLine.Pe, ref vobjEllipseArc.Vector);
        }
        #endregion

        #region private static void ArcToLines
        /// <summary>
        /// 円弧の分割座標作成
        /// </summary>
        private static void ArcToLines(ref Arc2D vobjArc, double vdblDivAngleVal, out List<zDL_Line> rlstArcAngleInfo)
        {
            // The arc is split at vdblDivAngleVal steps by zDLCAD.Analyze.ArcAngle. Each
            // consecutive pair of split points becomes one chord line.
            rlstArcAngleInfo = new List<zDL_Line>();

            List<zDL_Point> lstDivPoint = new List<zDL_Point>();
            zDLCAD.Analyze.ArcAngle(ref vobjArc.Pc, vobjArc.R, ref vobjArc.Ps, ref vobjArc.Pe, vobjArc.Direction, vdblDivAngleVal, ref lstDivPoint);

            // N split points give N - 1 lines, and fewer than two points give an empty list.
            for (int i = 0; i < lstDivPoint.Count - 1; i++)
            {
                zDL_Line objLine = new zDL_Line(lstDivPoint[i], lstDivPoint[i + 1]);
                rlstArcAngleInfo.Add(objLine);
            }
        }
        #endregion

        #region private static void EllipseArcToLines
        /// <summary>
        /// 楕円弧の分割座標作成
        /// </summary>
        private static void EllipseArcToLines(ref zDL_EllipseArc vobjEllipseArc, double vdblDivAngleVal, out List<zDL_Line> rlstEllipseArcAngleInfo)
        {
            // This is the ellipse-arc version of ArcToLines. The arc is split by EllipseArcAngle,
            // and consecutive points are joined into chord lines.
            rlstEllipseArcAngleInfo = new List<zDL_Line>();

            List<zDL_Point> lstDivPoint = new List<zDL_Point>();
            zDLCAD.Analyze.EllipseArcAngle(ref vobjEllipseArc.Pc, ref vobjEllipseArc.LPos, ref vobjEllipseArc.SPos,
                ref vobjEllipseArc.Ps, ref vobjEllipseArc.Pe, vobjEllipseArc.Direction, vdblDivAngleVal, ref lstDivPoint);

            for (int i = 0; i < lstDivPoint.Count - 1; i++)
            {
                zDL_Line objLine = new zDL_Line(lstDivPoint[i], lstDivPoint[i + 1]);
                rlstEllipseArcAngleInfo.Add(objLine);
            }
        }
        #endregion

        #region private static bool JoinCombinedEnds
        /// <summary>
        /// 結合情報取得
        /// </summary>      
        /// <param name="vlst3DLinePosInfo">表3D線データ群</param>
        /// <param name="vlst3DLinePosInfo2">裏3D線データ群</param>
        /// <param name="visuPlate">プレート</param>
        /// <param name="visuPC">対象結合情報</param>
        /// <returns>判定</returns>
        private static bool JoinCombinedEnds(ref List<PosGroup3D> vlst3DLinePosInfo, ref List<PosGroup3D> vlst3DLinePosInfo2,
            ref Plate visuPlate, PlateCombine visuPC)
        {
            //パーツ1--------------------------------------
            //文字配線Noに対応した描画データがあるかどうか
            int intPCIndex1 = vlst3DLinePosInfo[visuPC.Parts1.PartsNo].Get_FigIndex(visuPC.Parts1.FigID);
            // Works on the front groups (vlst3DLinePosInfo) and back groups (vlst3DLinePosInfo2).
            // When the parts are not parallel, it moves the combined edge of both parts and its
            // neighbour ends onto the line where the two part planes cross. It returns false if a
            // combined figure is missing, if the items around it are not all 3D lines, or if the
            // planes do not intersect.
            if (intPCIndex1 == -1) return false;

            //文字配線Noの前データ
            int intPCIndex1_p = intPCIndex1 - 1;
            // The previous and next neighbours wrap around the outline, so index 0's previous item
            // is the last one. The wrap uses the back group's count, which assumes front and back
            // have the same number of items.
            if (intPCIndex1_p < 0) intPCIndex1_p = vlst3DLinePosInfo2[visuPC.Parts1.PartsNo].PartData.Count - 1;

            //文字配線Noの後データ
            int intPCIndex1_n = intPCIndex1 + 1;
            if (intPCIndex1_n > vlst3DLinePosInfo2[visuPC.Parts1.PartsNo].PartData.Count - 1) intPCIndex1_n = 0;

            //データ種類が違うので抜ける
            if (vlst3DLinePosInfo[visuPC.Parts1.PartsNo].PartData[intPCIndex1].DataType != DataType.zDL_3DLine ||
                vlst3DLinePosInfo[visuPC.Parts1.PartsNo].PartData[intPCIndex1_p].DataType != DataType.zDL_3DLine ||
                vlst3DLinePosInfo[visuPC.Parts1.PartsNo].PartData[intPCIndex1_n].DataType != DataType.zDL_3DLine)
            {
                // The trimming below needs the combined item and both neighbours to be straight
                // lines. An arc at or beside the joint makes the whole combine fail.
                return false;
            }

            //結合するパーツ1のデータ群(8つとは限らないので注意)
            zDL_3DLine po2 = (zDL_3DLine)vlst3DLinePosInfo[visuPC.Parts1.PartsNo].PartData[intPCIndex1].Data; //データ
            // The start of the combined front line is a point on part 1's front plane, and PD1 is
            // the matching point on its back plane. Each is paired with the part normal to define
            // a plane.
            zDL_3DPoint P1 = po2.Ps;  //結合する点 Data上部分
            po2 = (zDL_3DLine)vlst3DLinePosInfo2[visuPC.Parts1.PartsNo].PartData[intPCIndex1].Data; //データ
            zDL_3DPoint PD1 = po2.Ps;  //結合する点 Data裏面部分

            // The part normal comes from the part's first three 3D positions and is the same for
            // the front and back planes.
            zDL_3DPoint abV1 = new zDL_3DPoint();
            Geometry3D.Vector.NormalLineUnit(ref visuPlate.Parts[visuPC.Parts1.PartsNo].Pos3D[0],
                ref visuPlate.Parts[visuPC.Parts1.PartsNo].Pos3D[1],
                ref visuPlate.Parts[visuPC.Parts1.PartsNo].Pos3D[2], ref abV1);

            //パーツ2--------------------------------------
            //文字配線Noに対応した描画データがあるかどうかを確認
            int intPCIndex2 = vlst3DLinePosInfo[visuPC.Parts2.PartsNo].Get_FigIndex(visuPC.Parts2.FigID);
            if (intPCIndex2 == -1) return false;

            //文字配線Noの前データ
            int intPCIndex2_p = intPCIndex2 - 1;
            if (intPCIndex2_p < 0) intPCIndex2_p = vlst3DLinePosInfo2[visuPC.Parts2.PartsNo].PartData.Count - 1;

            //文字配線Noの後データ
            int intPCIndex2_n = intPCIndex2 + 1;
            if (intPCIndex2_n > vlst3DLinePosInfo2[visuPC.Parts2.PartsNo].PartData.Count - 1) intPCIndex2_n = 0;

            //データ種類が違うので抜ける
            if (vlst3DLinePosInfo[visuPC.Parts2.PartsNo].PartData[intPCIndex2].DataType != DataType.zDL_3DLine ||
                vlst3DLinePosInfo[visuPC.Parts2.PartsNo].PartData[intPCIndex2_p].DataType != DataType.zDL_3DLine ||
                vlst3DLinePosInfo[visuPC.Parts2.PartsNo].PartData[intPCIndex2_n].DataType != DataType.zDL_3DLine)
            {
                return false;
            }

            //結合するパーツ2のデータ群(8つとは限らないので注意)
            po2 = (zDL_3DLine)vlst3DLinePosInfo[visuPC.Parts2.PartsNo].PartData[intPCIndex2].Data; //データ
            zDL_3DPoint P2 = po2.Ps;  //結合する点 Data上部分
            po2 = (zDL_3DLine)vlst3DLinePosInfo2[visuPC.Parts2.PartsNo].PartData[intPCIndex2].Data; //データ
            zDL_3DPoint PD2 = po2.Ps;  //結合する点 Data裏面部分

            zDL_3DPoint abV2 = new zDL_3DPoint();
            Geometry3D.Vector.NormalLineUnit(ref visuPlate.Parts[visuPC.Parts2.PartsNo].Pos3D[0],
                ref visuPlate.Parts[visuPC.Parts2.PartsNo].Pos3D[1],
                ref visuPlate.Parts[visuPC.Parts2.PartsNo].Pos3D[2], ref abV2);

            // The angle between the two part normals decides whether the parts can meet along a
            // line.
            double dblAngle = Geometry3D.Angle.Vector2(ref abV1, ref abV2);

            // Exactly parallel or opposite normals (0° or 180°) have no crossing line, so no
            // trimming is done and the method still returns true. The comparison is exact, so
            // nearly parallel parts still go through the intersection.
            if (dblAngle != 0 && dblAngle != 180)
            {
                //上の交差線を求める
                zDL_3DLine o3dll = new zDL_3DLine();
                // The crossing line of part 1's front plane and part 2's front plane becomes the
                // new shared front edge.
                if (Geometry3D.Cross.PlaneToPlane(ref P1, ref abV1, ref P2, ref abV2, ref o3dll) == false) return false;

                //パーツ1上の左側を補正
                zDL_3DPoint po1 = new zDL_3DPoint();
                zDL_3DLine po3 = (zDL_3DLine)vlst3DLinePosInfo[visuPC.Parts1.PartsNo].PartData[intPCIndex1].Data;
                po2 = (zDL_3DLine)vlst3DLinePosInfo[visuPC.Parts1.PartsNo].PartData[intPCIndex1_p].Data;
                // Where the previous edge meets the crossing line, that point becomes both the
                // previous edge's end and the combined edge's start. If the two do not cross, both
                // are left as they were.
                if (Geometry3D.Cross.LineToLine(ref o3dll.Ps, ref o3dll.Pe, ref po2.Ps, ref po2.Pe, ref po1) == true)
                {
                    po2.Pe = po1;
                    po3.Ps = po1;
                }

                //パーツ1上の右側を補正
                po2 = (zDL_3DLine)vlst3DLinePosInfo[visuPC.Parts1.PartsNo].PartData[intPCIndex1_n].Data;
                // The next edge is handled the same way: its start and the combined edge's end
                // move to the crossing point.
                if (Geometry3D.Cross.LineToLine(ref o3dll.Ps, ref o3dll.Pe, ref po2.Ps, ref po2.Pe, ref po1) == true)
                {
                    po2.Ps = po1;
                    po3.Pe = po1;
                }

                //パーツ2上の左側を補正
                po2 = (zDL_3DLine)vlst3DLinePosInfo[visuPC.Parts2.PartsNo].PartData[intPCIndex2].Data;

                // Part 2's combined edge is set to part 1's edge reversed, because the two
                // outlines run along the shared edge in opposite directions. Its neighbours are
                // then attached to those reversed ends.
                po2.Ps = po3.Pe;
                po2.Pe = po3.Ps;

                po2 = (zDL_3DLine)vlst3DLinePosInfo[visuPC.Parts2.PartsNo].PartData[intPCIndex2_p].Data;
                po2.Pe = po3.Pe;

                //パーツ2上の右側を補正
                po2 = (zDL_3DLine)vlst3DLinePosInfo[visuPC.Parts2.PartsNo].PartData[intPCIndex2_n].Data;
                po2.Ps = po3.Ps;

                //下の交差線を求める
                zDL_3DLine o3dll2 = new zDL_3DLine();
                // The back faces repeat the same steps with the back points PD1 and PD2. They use
                // the same normals, so the back crossing line is parallel to the front one.
                if (Geometry3D.Cross.PlaneToPlane(ref PD1, ref abV1, ref PD2, ref abV2, ref o3dll2) == false) return false;

                //パーツ1下の左側を補正
                zDL_3DPoint po12 = new zDL_3DPoint();
                zDL_3DLine po4 = (zDL_3DLine)vlst3DLinePosInfo2[visuPC.Parts1.PartsNo].PartData[intPCIndex1].Data;
                po2 = (zDL_3DLine)vlst3DLinePosInfo2[visuPC.Parts1.PartsNo].PartData[intPCIndex1_p].Data;
                if (Geometry3D.Cross.LineToLine(ref o3dll2.Ps, ref o3dll2.Pe, ref po2.Ps, ref po2.Pe, ref po12) == true)
                {
                    po2.Pe = po12;
                    po4.Ps = po12;
                }

                //パーツ1下の右側を補正
                po2 = (zDL_3DLine)vlst3DLinePosInfo2[visuPC.Parts1.PartsNo].PartData[intPCIndex1_n].Data;
                if (Geometry3D.Cross.LineToLine(ref o3dll2.Ps, ref o3dll2.Pe, ref po2.Ps, ref po2.Pe, ref po12) == true)
                {
                    po2.Ps = po12;
                    po4.Pe = po12;
                }

                //パーツ2下の左側を補正
                po2 = (zDL_3DLine)vlst3DLinePosInfo2[visuPC.Parts2.PartsNo].PartData[intPCIndex2].Data;
                po2.Ps = po4.Pe;
                po2.Pe = po4.Ps;

                po2 = (zDL_3DLine)vlst3DLinePosInfo2[visuPC.Parts2.PartsNo].PartData[intPCIndex2_p].Data;
                po2.Pe = po4.Pe;

                //パーツ2下の右側を補正
                po2 = (zDL_3DLine)vlst3DLinePosInfo2[visuPC.Parts2.PartsNo].PartData[intPCIndex2_n].Data;
                po2.Ps = po4.Ps;
            }

            // True means the combine is usable for linking, including the parallel case where
            // nothing was moved.
            return true;
        }
        #endregion

        #region private static void MergeLoopGroups
        /// <summary>
        /// データ群を作成
        /// </summary>
        /// <param name="vlst3DLinePosInfo">表3D線データ群</param>
        /// <param name="vlstCIndex">C0インデックス群</param>
        /// <param name="rlstPosInfoD">表位置情報データ群</param>
        private static void MergeLoopGroups(ref List<PosGroup3D> vlst3DLinePosInfo,
            ref List<List<ItemLink>> vlstCIndex, out PosGroup3D rlstPosInfoD)
        {
            // Walks the parts as one closed loop starting at part 0, item 0, following the links
            // from BuildPlateGroups. Example: two 4-item parts joined at part0 item2 and part1
            // item0 give the output 0:0, 0:1, 1:1, 1:2, 1:3, 0:3, with combine 0 recorded as
            // DataNo1 = 2 and DataNo2 = 5.
            rlstPosInfoD = new PosGroup3D();
            Dictionary<int, PosCombine3D> dicCInfo = new Dictionary<int, PosCombine3D>();

            int intPartsNo = 0;
            int intItemNo = 0;
            // A value of -1 means the current position was reached by stepping, not by a jump
            // through a combine.
            int intCombNo = -1;
            HashSet<ItemLink> hshID = new HashSet<ItemLink>();
            while (true)
            {
                ItemLink eID = new ItemLink(intPartsNo, intItemNo, -1);
                // The walk ends when it reaches a position already recorded in hshID, normally
                // when it gets back to the start.
                if (hshID.Contains(eID)) { break; }
                hshID.Add(eID);

                ItemLink objC = vlstCIndex[intPartsNo][intItemNo];
                if (objC != null)
                {
                    // A linked item is not added to the output. The walk jumps to the partner
                    // part's item after the shared edge, and the combine number is remembered for
                    // the next item kept.
                    intPartsNo = objC.PartsNo;
                    intItemNo = objC.ItemNo;
                    intCombNo = objC.CombNo;
                }
                else
                {
                    rlstPosInfoD.PartData.Add(vlst3DLinePosInfo[intPartsNo].PartData[intItemNo]);
                    if (intCombNo != -1)
                    {
                        PosCombine3D objPCInfoD;
                        // The first item kept after a jump through a combine sets DataNo1, and the
                        // second sets DataNo2. This records where the walk left and re-entered
                        // around that combine.
                        if (dicCInfo.TryGetValue(intCombNo, out objPCInfoD) == true)
                        {
                            objPCInfoD.DataNo2 = rlstPosInfoD.PartData.Count - 1;
                        }
                        else
                        {
                            objPCInfoD = new PosCombine3D();
                            objPCInfoD.DataNo1 = rlstPosInfoD.PartData.Count - 1;

                            dicCInfo.Add(intCombNo, objPCInfoD);
                        }
                    }
                    // The combine number is cleared after one item, so only the item right after a
                    // jump is tagged. Stepping past the last item wraps to 0 within the same part.
                    intCombNo = -1;
                    intItemNo++;
                    if (intItemNo > vlst3DLinePosInfo[intPartsNo].PartData.Count - 1) intItemNo = 0;
                }
            }

            // Each combine reached during the walk contributes one PosCombine3D to PComb.
            foreach (var keyPair in dicCInfo)
            {
                rlstPosInfoD.PComb.Add(keyPair.Value);
            }
        }
        #endregion

        #region DrawCore
        /// <summary>
        /// コアのプレート・部材の3D描画データ作成
        /// </summary>
        /// <param name="vobjCore">コア</param>
        /// <param name="vstrName">名称</param>
        /// <param name="vlngExtend">拡張子</param>
        /// <param name="vintLayerID">格子レイヤー</param> 
        /// <param name="vobjSFDLiner">ライニングデータ</param> 
        /// <param name="robjF6x_3D">オブジェクト</param> 
        public static void DrawCore(ref Core vobjCore, string vstrName, long vlngExtend, int vintLayerID, zLNSFDLiner vobjSFDLiner, ref Document3D robjF6x_3D)
        {
            // Each plate is drawn into robjF6x_3D first. The detail item then refers to that same
            // document as its 3D geometry.
            for (int i = 0; i < vobjCore.Plate.Count; i++)
            {
                DrawPlate(vobjCore.Plate[i], vstrName, vlngExtend, vintLayerID, ref robjF6x_3D);
            }

            DetailItem objDN = new DetailItem();
            objDN.Name = vstrName;
            for (int i = 0; i < vobjCore.Material.Count; i++)
            {
                // Extend gets the same value once per material, so its count matches the material
                // count.
                objDN.Extend.Add(vlngExtend);
            }
            objDN.Geometry3D = robjF6x_3D;
            objDN.FHeader = new FHeader();
            objDN.FHeader.LayerID = vintLayerID;
            for (int i = 0; i < vobjCore.Material.Count; i++)
            {
                // Only materials whose BzMatID is found by the liner and whose coordinates are
                // Straight get weld-tip detail. Any other material is skipped, and its Extend
                // entry remains.
                if (vobjSFDLiner.Get_BzMaterial(vobjCore.Material[i].BzMatID, out BarTypes.Material objMat) == true)
                {
                    if (vobjCore.Material[i].CoordKind == MaterialCoordKind.Straight)
                    {
                        DrawWeldTipDetail(ref objDN, (MaterialParts)vobjCore.Material[i], ref objMat, i, 0);
                    }
                }
            }
        }
        #endregion

        #region MakeBoltLine3D
        /// <summary>
        /// ボルト線データ群を作成
        /// </summary>
        /// <param name="vobjBolt">ボルト(念のために未使用点があったらスルー)</param>
        /// <param name="robjBoltLine">ボルト線データ群</param>
        public static void MakeBoltLine3D(Bolt vobjBolt, out List<zDL_3DLine> robjBoltLine)
        {
            // Each bolt grid point not listed in Delete gives one axis line that starts at the
            // point and runs along Vector for Length.
            robjBoltLine = new List<zDL_3DLine>();
            int intRow = vobjBolt.Point.GetLength(0);
            int intCol = vobjBolt.Point.GetLength(1);

            BoltPointMatrix objMat = new BoltPointMatrix();
            for (int row = 0; row < intRow; row++)
            {
                objMat.Row = row;
                for (int col = 0; col < intCol; col++)
                {
                    objMat.Col = col;

                    if (vobjBolt.Delete.Contains(objMat) == false)
                    {
                        zDL_3DLine line = new zDL_3DLine();
                        line.Ps = vobjBolt.Point[row, col];
                        // For example, point (0,0,0), Vector (0,0,1) and Length 30 give an end at
                        // (0,0,30). The line is Length long only when Vector has unit length.
                        line.Pe.X = line.Ps.X + vobjBolt.Vector.X * vobjBolt.Length;
                        line.Pe.Y = line.Ps.Y + vobjBolt.Vector.Y * vobjBolt.Length;
                        line.Pe.Z = line.Ps.Z + vobjBolt.Vector.Z * vobjBolt.Length;
                        robjBoltLine.Add(line);
                    }
                }
            }
        }
        #endregion

        #region MakeBoltLine3D_All
        /// <summary>
        /// ボルト線データ群を作成 (未使用チェックしないバージョン)
        /// </summary>
        /// <param name="vobjBolt">ボルト(未使用点があっても考慮する版)</param>
        /// <param name="robjBoltLine">ボルト線データ群</param>
        public static void MakeBoltLine3D_All(Bolt vobjBolt, out List<zDL_3DLine> robjBoltLine)
        {
            // This is the same as MakeBoltLine3D but without the Delete check, so the result
            // always has rows × cols lines in row-major order.
            robjBoltLine = new List<zDL_3DLine>();
            int intRow = vobjBolt.Point.GetLength(0);
            int intCol = vobjBolt.Point.GetLength(1);

            for (int row = 0; row < intRow; row++)
            {
                for (int col = 0; col < intCol; col++)
                {
                    zDL_3DLine line = new zDL_3DLine();
                    line.Ps = vobjBolt.Point[row, col];
                    line.Pe.X = line.Ps.X + vobjBolt.Vector.X * vobjBolt.Length;
                    line.Pe.Y = line.Ps.Y + vobjBolt.Vector.Y * vobjBolt.Length;
                    line.Pe.Z = line.Ps.Z + vobjBolt.Vector.Z * vobjBolt.Length;
                    robjBoltLine.Add(line);
                }
            }
        }
        #endregion

        #region GetArcDivideAngleCount
        /// <summary>
        /// 円弧分割数(分割角度で決める)
        /// </summary>
        public static int GetArcDivideAngleCount(ref Arc2D vobjArc, double vdblAngle)
        {
            // When the start equals the end, the arc is treated as a full 360° circle. Otherwise
            // the start and end angles are arranged so the sweep is end minus start.
            double dblSDeg = 0, dblEDeg = 360;
            if (zDL_Point.Comp(ref vobjArc.Ps, ref vobjArc.Pe) == false)
            {
                dblSDeg = zDLCAD.Angle.Line(ref vobjArc.Pc, ref vobjArc.Ps);
                dblEDeg = zDLCAD.Angle.Line(ref vobjArc.Pc, ref vobjArc.Pe);
                if (vobjArc.Direction == Arc2D.ArcEnums.ArcDirection.Clockwise)
                {
                    // For a clockwise arc from 20° to 350°, the start becomes 380°. The swap then
                    // gives 350..380, which is the 30° clockwise sweep.
                    if (dblSDeg < dblEDeg) dblSDeg += 360;
                    CommonUtil.Swap(ref dblSDeg, ref dblEDeg);
                }
                else
                {
                    // For a counterclockwise arc from 350° to 20°, the end becomes 380°, so the
                    // range does not run backwards.
                    if (dblSDeg > dblEDeg) dblEDeg += 360;
                }
            }
            zDLCAD.Conv.DEGSE(ref dblSDeg, ref dblEDeg);
            zDLCAD.Distance.Arc(vobjArc.R, dblSDeg, dblEDeg);
            // The step count is rounded to the nearest whole number, not up as in
            // CountArcSegments. A 34° sweep at 10° gives 3, and a full circle at 10° gives 36.
            return (int)CommonUtil.Round((dblEDeg - dblSDeg) / vdblAngle); //角度分割数
        }
        #endregion

        #region GetEllipseArcDivideAngleCount
        /// <summary>
        /// 楕円弧分割数(分割角度で決める)
        /// </summary>
        public static int GetEllipseArcDivideAngleCount(ref zDL_EllipseArc vobjEllipseArc, double vdblAngle)
        {
            // This uses the same angle set-up as GetArcDivideAngleCount. The angles are the
            // directions from the centre to the end points, not ellipse parameter angles.
            double dblSDeg = 0, dblEDeg = 360;
            if (zDL_Point.Comp(ref vobjEllipseArc.Ps, ref vobjEllipseArc.Pe) == false)
            {
                dblSDeg = zDLCAD.Angle.Line(ref vobjEllipseArc.Pc, ref vobjEllipseArc.Ps);
                dblEDeg = zDLCAD.Angle.Line(ref vobjEllipseArc.Pc, ref vobjEllipseArc.Pe);
                if (vobjEllipseArc.Direction == Arc2D.ArcEnums.ArcDirection.Clockwise)
                {
                    if (dblSDeg < dblEDeg) dblSDeg += 360;
                    CommonUtil.Swap(ref dblSDeg, ref dblEDeg);
                }
                else
                {
                    if (dblSDeg > dblEDeg) dblEDeg += 360;
                }
            }
            zDLCAD.Conv.DEGSE(ref dblSDeg, ref dblEDeg);

            double dblLen = zDLCAD.Distance.Line(ref vobjEllipseArc.Pc, ref vobjEllipseArc.LPos);
            double dblSLen = zDLCAD.Distance.Line(ref vobjEllipseArc.Pc, ref vobjEllipseArc.SPos);
            zDLCAD.Distance.EllipseArc(dblLen, dblSLen, dblSDeg, dblEDeg);

            return (int)CommonUtil.Round((dblEDeg - dblSDeg) / vdblAngle); //角度分割数
        }
        #endregion

        #region GetEllipseArcCnvPoint
        /// <summary>
        /// 指定の楕円弧分割数で座標リストを求める
        /// </summary>
        public static void GetEllipseArcCnvPoint(ref zDL_3DEllipseArc vobj3DEllipseArc, out List<zDL_3DPoint> rcol3DPoint)
        {
            //ワークの作成            
            rcol3DPoint = new List<zDL_3DPoint>();

            //楕円弧作成の前準備          
            zDLAffine3D objA3D;
            // The arc is moved into a local frame built from its centre and direction vector. It
            // is divided there in 2D and mapped back to 3D.
            CreateAlignAffine(ref vobj3DEllipseArc.Pc, ref vobj3DEllipseArc.Vector, out objA3D);// アフィン作成

            //原点に移動させて始点、終点、始線、終線を求める
            zDL_3DEllipseArc objArc = new zDL_3DEllipseArc(vobj3DEllipseArc);
            objArc.Transform_Affine3D(ref objA3D); // 始点、終点、始線、終線を求める

            // Equal start and end points mean a full ellipse (type 0); different points mean a
            // partial arc (type 1).
            byte bytArcType = 0;
            if (zDL_3DPoint.Comp(ref vobj3DEllipseArc.Ps, ref vobj3DEllipseArc.Pe) == false)
            {
                bytArcType = 1;
            }

            // Only local X and Y are kept, so the arc is treated as lying on the local Z = 0
            // plane. For a full ellipse, the start, end and direction are left at their defaults.
            zDL_EllipseArc obj2DArc = new zDL_EllipseArc();
            obj2DArc.Pc.X = objArc.Pc.X;
            obj2DArc.Pc.Y = objArc.Pc.Y;
            obj2DArc.LPos.X = objArc.LPos.X;
            obj2DArc.LPos.Y = objArc.LPos.Y;
            obj2DArc.SPos.X = objArc.SPos.X;
            obj2DArc.SPos.Y = objArc.SPos.Y;
            if (bytArcType == 1)
            {
                obj2DArc.Ps.X = objArc.Ps.X;
                obj2DArc.Ps.Y = objArc.Ps.Y;
                obj2DArc.Pe.X = objArc.Pe.X;
                obj2DArc.Pe.Y = objArc.Pe.Y;
                obj2DArc.Direction = objArc.Direction;
            }

            //指定の楕円弧分割数(角度指定)
            int intCntA = GetEllipseArcDivideAngleCount(ref obj2DArc, 10);

            List<zDL_Point> lst2DPoint = new List<zDL_Point>();
            // A full ellipse is divided starting from the long-axis point LPos. A partial arc is
            // divided between its own start and end in its direction.
            if (bytArcType == 0)
            {
                zDLCAD.Divide.Ellipse(ref obj2DArc.Pc, ref obj2DArc.LPos, ref obj2DArc.SPos, intCntA, ref obj2DArc.LPos, ref lst2DPoint);
            }
            else
            {
                zDLCAD.Divide.EllipseArc(ref obj2DArc.Pc, ref obj2DArc.LPos, ref obj2DArc.SPos, ref obj2DArc.Ps, ref obj2DArc.Pe, obj2DArc.Direction, intCntA, ref lst2DPoint);
            }

            //逆アフィン
            objA3D.CreateInverseMatrix();

            // Each 2D point is lifted to Z = 0 and mapped back to model space, keeping the order
            // produced by the divide call.
            for (int i = 0; i < lst2DPoint.Count; i++)
            {
                zDL_3DPoint obj3DPoint;
                obj3DPoint.X = lst2DPoint[i].X;
                obj3DPoint.Y = lst2DPoint[i].Y;
                obj3DPoint.Z = 0;
                objA3D.ConvertDirectInverse(ref obj3DPoint);
                rcol3DPoint.Add(obj3DPoint);
            }
        }
        #endregion
    }
}
