/*
 * Builds side-view drawing entities for a member in a drawing document and records each new entity
 * ID in lists the caller owns. The entities are a column's product width lines, rib-support plate
 * outlines and flange-cut edge lines. DrawPostSide picks the parts whose outSRCInfo slot is null
 * and tests each one with the rectangle from GetWebVerticalRect. It builds left and right width
 * lines for the parts that pass, hands them to GetMatDrawSide, and then keeps one extreme width
 * line per side for the caller. DrawBeamRipSupport and DrawPostRipSupport are gates onto
 * DrawSideRipSupport, which draws each rib plate either as a plain rectangle or cut at a mid-plane
 * of the member, depending on the member's set and the face number. DrawMatThickEdges feeds
 * FindFlangeRanges results into AddCutLineEdge and AddRipSupportLines. CheckMaterialEdgeCut runs
 * FindFlangeRanges over flange plates to set two flags.
 */
using System.Collections.Generic;

namespace LN
{
    /// <summary>
    /// 線材
    ///  </summary>
    public partial class zLNDrawMaterial
    {
        /// <summary>
        ///  部材ごとの製品線を作成する
        /// </summary>
        ///	<param name="robjDrawData">描画情報</param>
        ///	<param name="robjF6x">ＳＦ６Ｘクラス</param>
        private static void DrawPostSide(ref DrawTypes.DrawSidePostMat robjDrawData, ref SteelFrame.DrawingDocument robjF6x)
        {
            // The same counter serves the part loop and the three later loops, so each loop resets
            // it at its start.
            var i = default(int);

            // With no outSRCInfo entries nothing is drawn and the output lists are left as they
            // were; the entry count also bounds the part loop, and each index is used as a part
            // index into Material.Parts.
            if ((robjDrawData.outSRCInfo == null) || (robjDrawData.outSRCInfo.Count == 0))
            {
                return;
            }

            // 製品線作成用データ
            var wobjMatDrawSide = new DrawTypes.MatDrawSide();

            // 部材データ
            var wobjMaterial = new zLNSFDLiner.Types.Material(ref robjDrawData.Material);
            // The transform is applied only when an affine is supplied; otherwise the parts are
            // tested and drawn in the member's own coordinates.
            if ((robjDrawData.DrawAffine3D != null))
            {
                wobjMaterial.Transform_Affine3D(ref robjDrawData.DrawAffine3D);
            }
            wobjMatDrawSide.Material = new zLNSFDLiner.Types.Material(ref wobjMaterial);

            // The draw-side material starts with no parts and only receives parts that pass the
            // face test below, while wobjMaterial keeps every part so that index i still addresses
            // Parts[i].
            wobjMatDrawSide.Material.Parts.Clear();

            // The same fixed point (0,1) is passed to the face-number query for every part.
            var pos = new Geometry.zDL_Point(0, 1);

            for (i = 0; i <= robjDrawData.outSRCInfo.Count - 1; i++)
            {
                // A DrawPartsNo of -1 selects every part; any other value limits drawing to the
                // part with that index.
                if (robjDrawData.DrawPartsNo == -1 || robjDrawData.DrawPartsNo == i)
                {
                    // Only parts whose outSRCInfo slot is null get product lines; a non-null slot
                    // skips the part entirely.
                    if (robjDrawData.outSRCInfo[i] == null)
                    {
                        zLNSFDLiner.Types.MaterialCoord objCoord = null;


                        // 部材周方向に垂直な矩形の取得
                        GetWebVerticalRect(ref robjDrawData.zLNSFDLiner, ref wobjMaterial, (byte)i, out objCoord);
                        // 表エリアのみ
                        if ((objCoord != null))
                        {
                            // The part is drawn only when the face-number query on its offset
                            // rectangle returns 0. A null rectangle from GetWebVerticalRect also
                            // skips the part.
                            if (zLNSFDLiner.Get_CoordFaceNo_Column(ref objCoord, ref pos, true, 1) == 0)
                            {
                                // 作成対象として追加
                                wobjMatDrawSide.Material.Parts.Add(wobjMaterial.Parts[i]);
                                // From here on objCoord refers to the coordinates of the part just
                                // added, not to the offset rectangle, so the width lines are taken
                                // from the part itself.
                                objCoord = (zLNSFDLiner.Types.MaterialCoord)wobjMatDrawSide.Material.Parts[wobjMatDrawSide.Material.Parts.Count - 1].Coord;

                                DrawTypes.FigPost wobjFigPost;
                                // The figure's left and right lines become the two-point width
                                // lines. MatLine therefore gets exactly one entry for each added
                                // part, in the same order as Material.Parts.
                                GetPostWidthLine(ref objCoord, 0, out wobjFigPost);

                                var wobjMatLine = new DrawTypes.MatLine();
                                wobjMatLine.PosL.Add(new Geometry.zDL_Point(ref wobjFigPost.LineL.Ps));
                                wobjMatLine.PosL.Add(new Geometry.zDL_Point(ref wobjFigPost.LineL.Pe));
                                wobjMatLine.PosR.Add(new Geometry.zDL_Point(ref wobjFigPost.LineR.Ps));
                                wobjMatLine.PosR.Add(new Geometry.zDL_Point(ref wobjFigPost.LineR.Pe));
                                wobjMatDrawSide.MatLine.Add(wobjMatLine);

                                // The optional MF line is written at once with the solid header
                                // and the MB line with the dotted header. Their IDs therefore come
                                // before the IDs that GetMatDrawSide produces.
                                if (wobjFigPost.LineMF != null)
                                {
                                    var wobjLineMF = new SteelFrame.DrawingDocument.DocumentTypes.FLine(ref wobjFigPost.LineMF);
                                    robjDrawData.outDataID.Add(robjF6x.Real.Add(ref robjDrawData.FHeader_Solid, ref wobjLineMF));
                                }
                                if (wobjFigPost.LineMB != null)
                                {
                                    var wobjLineMB = new SteelFrame.DrawingDocument.DocumentTypes.FLine(ref wobjFigPost.LineMB);
                                    robjDrawData.outDataID.Add(robjF6x.Real.Add(ref robjDrawData.FHeader_Dot, ref wobjLineMB));
                                }
                            }
                        }
                    }
                }
            }

            // 部材が一つも追加されないとき
            if (wobjMatDrawSide.MatLine.Count == 0)
            {
                // MatLine is empty only when no part passed, and in that case no MF or MB line was
                // written either, so returning leaves outDataID unchanged.
                return;
            }

            // These settings must be in place before GetMatDrawSide runs, which reads them
            // together with MatLine.
            wobjMatDrawSide.zLNSFDLiner = robjDrawData.zLNSFDLiner;
            // 正面表示
            wobjMatDrawSide.FrameDraw = 1;
            // 実線
            wobjMatDrawSide.FHeader_Solid = robjDrawData.FHeader_Solid;
            // 点線
            wobjMatDrawSide.FHeader_Dot = robjDrawData.FHeader_Dot;
            // 上左破線
            if (robjDrawData.LfClose == 1)
            {
                // The left close mode is reduced to two values: 1 is kept and every other input
                // value, including 0, becomes 2.
                wobjMatDrawSide.LfClose = 1;
            }
            else
            {
                // Any input other than 1 lands here, so wobjMatDrawSide.LfClose always ends as 1
                // or 2.
                wobjMatDrawSide.LfClose = 2;
            }
            // The hook kind is passed through unchanged, whatever close mode was chosen.
            wobjMatDrawSide.LfCloseHKind = robjDrawData.LfCloseHKind;
            // 上右破線
            if (robjDrawData.RgClose == 1)
            {
                // The right close mode follows the same rule as the left: 1 stays 1 and everything
                // else becomes 2.
                wobjMatDrawSide.RgClose = 1;
            }
            else
            {
                wobjMatDrawSide.RgClose = 2;
            }
            // The hook kind is passed through unchanged for the right side as well.
            wobjMatDrawSide.RgCloseHKind = robjDrawData.RgCloseHKind;

            // 左下端処理 
            wobjMatDrawSide.LfEndCut = 1;
            // The end cut starts at 1 and drops to 0 only when the close mode just set is 0.
            if (wobjMatDrawSide.LfClose == 0)
            {
                wobjMatDrawSide.LfEndCut = 0;
            }
            // 右下端処理
            wobjMatDrawSide.RgEndCut = 1;
            // The right end cut follows the same rule as the left one.
            if (wobjMatDrawSide.RgClose == 0)
            {
                wobjMatDrawSide.RgEndCut = 0;
            }

            // 部材側面図を作成
            GetMatDrawSide(ref wobjMatDrawSide, ref robjF6x);

            // 描画する線情報を比較
            for (i = 0; i <= wobjMatDrawSide.MatLine.Count - 1; i++)
            {
                // MatLine may have been changed by GetMatDrawSide, so null entries are skipped
                // before the width lines are compared.
                var wMatLine = (DrawTypes.MatLine)wobjMatDrawSide.MatLine[i];
                if (wMatLine != null)
                {
                    // Only the first point of each width line is tested against the stored line;
                    // the stored line itself runs from the first point to the last point of PosL
                    // or PosR.
                    var pt = wMatLine.PosL[0];

                    // 古いものの方が左にある
                    if ((robjDrawData.outRWidthLine.Count == 0) || (Geometry.zDLCAD.Check.RelationLineToPoint(ref pt, ref robjDrawData.outRWidthLine[0].Ps, ref robjDrawData.outRWidthLine[0].Pe) == Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult.INSIDE))
                    {
                        // outRWidthLine holds at most one line. It is replaced when it is empty or
                        // when this part's left start point tests INSIDE against it, so after the
                        // loop it holds the last line that passed that test.
                        robjDrawData.outRWidthLine.Clear();
                        robjDrawData.outRWidthLine.Add(new Geometry.zDL_Line(wMatLine.PosL[0], wMatLine.PosL[wMatLine.PosL.Count - 1]));
                    }

                    // The same pt variable is reused because RelationLineToPoint takes the point
                    // by ref.
                    pt = wMatLine.PosR[0];

                    // 古いものの方が右にある
                    if ((robjDrawData.outLWidthLine.Count == 0) || (Geometry.zDLCAD.Check.RelationLineToPoint(ref pt, ref robjDrawData.outLWidthLine[0].Ps, ref robjDrawData.outLWidthLine[0].Pe) == Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult.OUTSIDE))
                    {
                        // outLWidthLine is filled from the right-hand lines and is replaced when
                        // this part's right start point tests OUTSIDE the stored line, or when the
                        // list is empty.
                        robjDrawData.outLWidthLine.Clear();
                        robjDrawData.outLWidthLine.Add(new Geometry.zDL_Line(wMatLine.PosR[0], wMatLine.PosR[wMatLine.PosR.Count - 1]));
                    }
                }
            }

            // The IDs from GetMatDrawSide are appended in this order: left lines, then right
            // lines, then close lines, after any MF and MB IDs already added.
            for (i = 0; i <= wobjMatDrawSide.outLDataID.Count - 1; i++)
            {
                robjDrawData.outDataID.Add(wobjMatDrawSide.outLDataID[i]);
            }
            for (i = 0; i <= wobjMatDrawSide.outRDataID.Count - 1; i++)
            {
                robjDrawData.outDataID.Add(wobjMatDrawSide.outRDataID[i]);
            }
            for (i = 0; i <= wobjMatDrawSide.outCloseID.Count - 1; i++)
            {
                robjDrawData.outDataID.Add(wobjMatDrawSide.outCloseID[i]);
            }

        }

        /// <summary>
        ///  部材の周方向に垂直なウェブ上の矩形を求める
        /// </summary>
        ///	<param name="vobj_zLNSFDLiner">ＳＦ設計データクラス</param>
        ///	<param name="vobjMaterial">部材データ</param>
        ///	<param name="vbytPartsNo">パー情報</param>
        ///	<param name="robjCoord">結果</param>
        public static void GetWebVerticalRect(ref zLNSFDLiner vobj_zLNSFDLiner, ref zLNSFDLiner.Types.Material vobjMaterial, byte vbytPartsNo, out zLNSFDLiner.Types.MaterialCoord robjCoord)
        {
            // The rectangle's four frame edges are built from the part's two straight core lines
            // and from copies of them offset by -100.
            var wobjCoord = new zLNSFDLiner.Types.MaterialCoord();

            Geometry.zDL_3DLine wobjLine0, wobjLine1;

            // The part number is given as a byte, so it must index an existing entry of
            // vobjMaterial.Parts.
            zLNMatDetail3D.MakeMatCore3D_Straight(vobjMaterial, vobj_zLNSFDLiner, vbytPartsNo, out wobjLine0, out wobjLine1);

            var wobjParts = vobjMaterial.Parts[vbytPartsNo];

            // For the four vertical sets the original lines become the left edges (LU and LD); for
            // every other set they become the bottom edges (LD and RD).
            if ((wobjParts.Set == zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft) || (wobjParts.Set == zLNSFDLiner.Enums.MaterialSet.VerticalDownRight) || (wobjParts.Set == zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft) || (wobjParts.Set == zLNSFDLiner.Enums.MaterialSet.VerticalUpRight))
            {
                wobjCoord.FrameLU.Ps = wobjLine0.Ps;
                wobjCoord.FrameLU.Pe = wobjLine0.Pe;
                wobjCoord.FrameLD.Ps = wobjLine1.Ps;
                wobjCoord.FrameLD.Pe = wobjLine1.Pe;
            }
            else
            {
                wobjCoord.FrameLD.Ps = wobjLine0.Ps;
                wobjCoord.FrameLD.Pe = wobjLine0.Pe;
                wobjCoord.FrameRD.Ps = wobjLine1.Ps;
                wobjCoord.FrameRD.Pe = wobjLine1.Pe;
            }

            // 前方方向へ少し移動
            if (Geometry.Geometry3D.Offset.Plane(ref wobjLine0.Ps, ref wobjLine0.Pe, ref wobjLine1.Ps, ref wobjLine1.Pe, -100) == false)
            {
                robjCoord = null;
                return;
            }

            // The offset lines fill the remaining two edges: the right edges for vertical sets and
            // the upper edges for all other sets, which closes the rectangle.
            if ((wobjParts.Set == zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft) || (wobjParts.Set == zLNSFDLiner.Enums.MaterialSet.VerticalDownRight) || (wobjParts.Set == zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft) || (wobjParts.Set == zLNSFDLiner.Enums.MaterialSet.VerticalUpRight))
            {
                wobjCoord.FrameRU.Ps = wobjLine0.Ps;
                wobjCoord.FrameRU.Pe = wobjLine0.Pe;
                wobjCoord.FrameRD.Ps = wobjLine1.Ps;
                wobjCoord.FrameRD.Pe = wobjLine1.Pe;
            }
            else
            {
                wobjCoord.FrameLU.Ps = wobjLine0.Ps;
                wobjCoord.FrameLU.Pe = wobjLine0.Pe;
                wobjCoord.FrameRU.Ps = wobjLine1.Ps;
                wobjCoord.FrameRU.Pe = wobjLine1.Pe;
            }


            // The rectangle is handed out only after all four edges are set.
            robjCoord = wobjCoord;
        }


        /// <summary>
        ///  梁情報を作成
        /// </summary>
        ///	<param name="robjDrawData">描画情報</param>
        ///	<param name="robjF6x">ＳＦ６Ｘクラス</param>
        private static void DrawBeamRipSupport(ref DrawTypes.DrawSideBeamMat robjDrawData, ref SteelFrame.DrawingDocument robjF6x)
        {
            // A DrawRipSupport of 0 turns rib drawing off, and outRipSupportInfo is then not
            // assigned by this call.
            if (robjDrawData.DrawRipSupport == 0)
            {
                return;
            }

            // The beam passes its own DrawMode, so the -90 degree X rotation in DrawSideRipSupport
            // happens only when that mode is 1.
            DrawSideRipSupport(ref robjDrawData.zLNSFDLiner, ref robjDrawData.Material, ref robjDrawData.DrawAffine3D, robjDrawData.DrawMode, robjDrawData.outMatFaceNo, robjDrawData.DrawArea, robjDrawData.Length, ref robjDrawData.FHeader_Solid, ref robjDrawData.FHeader_Dot, ref robjF6x, out robjDrawData.outRipSupportInfo);
        }

        /// <summary>
        ///  柱情報を作成
        /// </summary>
        ///	<param name="robjDrawData">描画情報</param>
        ///	<param name="robjF6x">ＳＦ６Ｘクラス</param>
        private static void DrawPostRipSupport(ref DrawTypes.DrawSidePostMat robjDrawData, ref SteelFrame.DrawingDocument robjF6x)
        {
            // A DrawRipSupport of 0 turns rib drawing off here too.
            if (robjDrawData.DrawRipSupport == 0)
            {
                return;
            }

            // 柱ウエブ図を作成するときは必ず「パネル図」とする
            DrawSideRipSupport(ref robjDrawData.zLNSFDLiner, ref robjDrawData.Material, ref robjDrawData.DrawAffine3D, 1, robjDrawData.outMatFaceNo, robjDrawData.DrawArea, robjDrawData.Length, ref robjDrawData.FHeader_Solid, ref robjDrawData.FHeader_Dot, ref robjF6x, out robjDrawData.outRipSupportInfo);
        }

        /// <summary>
        ///  部材上のリブプレートを作成
        /// </summary>
        /// <param name="vobj_zLNSFDLiner">ＳＦ設計データクラス</param>
        /// <param name="vobjMaterial">部材情報</param>
        /// <param name="vobjDrawAffine3D">描画おける座標計算情報</param>
        /// <param name="vbytDrawMode">柱・梁の描画モード(実数)</param>
        /// <param name="vbytMatFaceNo">書き込む面の番号(実数)</param>
        /// <param name="vbytDrawArea">描画範囲(0:全体,1:始点から,2:終点から,実数)</param>
        /// <param name="vdblCutLength">取り込む指定長さ</param>
        /// <param name="vobjFHeader_Solid">StorageFigureのヘッダー情報(実線側)</param>
        /// <param name="vobjFHeader_Dot">StorageFigureのヘッダー情報(点線側)</param>
        /// <param name="robjF6x">ＳＦ６Ｘクラス</param>
        /// <param name="rcolRipSupportInfo">描画で使用した情報</param>
        public static void DrawSideRipSupport(ref zLNSFDLiner vobj_zLNSFDLiner, ref zLNSFDLiner.Types.Material vobjMaterial, ref Geometry.zDLAffine3D vobjDrawAffine3D, byte vbytDrawMode, byte vbytMatFaceNo, byte vbytDrawArea, double vdblCutLength, ref SteelFrame.DrawingDocument.DocumentTypes.FHeader vobjFHeader_Solid, ref SteelFrame.DrawingDocument.DocumentTypes.FHeader vobjFHeader_Dot, ref SteelFrame.DrawingDocument robjF6x, out List<DrawTypes.DrawSideOutRipSupport> rcolRipSupportInfo)
        {
            // When no draw affine is supplied, the rib plates are transformed by this fresh affine
            // as it is constructed.
            var wobjRipSupAffine3D = new Geometry.zDLAffine3D();
            // The output list is created before any early return, so callers always get a list,
            // possibly empty.
            rcolRipSupportInfo = new List<DrawTypes.DrawSideOutRipSupport>();

            // Face number 0 means no face to draw on, so no rib is produced.
            if (vbytMatFaceNo == 0)
            {
                return;
            }
            // The rib IDs come from the member as passed in, and the rib loop below reads the same
            // list.
            if (vobjMaterial.RipSupportID.Count == 0)
            {
                return;
            }

            // 部材IDに対する浮かし情報を集計
            var wobjMat = new zLNSFDLiner.Types.Material(ref vobjMaterial);
            // The rib affine receives a copy of the draw affine before the member is transformed,
            // and only the rib affine is then rotated in mode 1. The member stays in drawing
            // orientation while the rib plates are turned -90 degrees about X.
            if ((vobjDrawAffine3D != null))
            {
                vobjDrawAffine3D.CopyAffineClass(ref wobjRipSupAffine3D);

                wobjMat.Transform_Affine3D(ref wobjRipSupAffine3D);
                if ((vbytDrawMode == 1))
                {
                    wobjRipSupAffine3D.RotateX(-90);
                }
            }

            // 描画エリア用の直線
            var wobjLine1 = PartFaceLine(vbytDrawMode, vbytMatFaceNo, ref wobjMat, -1);
            // A null area line means the whole member is drawn and no rib is filtered by position.
            Geometry.zDL_Line wobjAreaLine = null;
            // The kept side depends on the area. DrawArea 1 gives area kind 0 and keeps ribs that
            // test INSIDE. DrawArea 2 gives area kind 1 and keeps ribs that test OUTSIDE. Any
            // other non-zero value behaves like 1.
            var wCrossParm = Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult.OUTSIDE;
            if ((vbytDrawArea != 0))
            {
                byte bytAreaKind = 0;
                if (vbytDrawArea == 2)
                {
                    bytAreaKind = 1;
                }

                // The area boundary is a line perpendicular to the face line, offset by the cut
                // length and measured from the end selected by the area kind.
                wobjAreaLine = OffsetPerpendicularLine(ref wobjLine1, bytAreaKind, vdblCutLength);
                if ((bytAreaKind != 1))
                {
                    wCrossParm = Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult.INSIDE;
                }
            }

            // 材を貫くパターンを定義
            byte TrtPattern = 0;

            // Horizontal member sets use pattern 1 and all other sets use pattern 0; this swaps
            // which faces get cut ribs.
            if ((vobjMaterial.Set == zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown) || (vobjMaterial.Set == zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp) || (vobjMaterial.Set == zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown) || (vobjMaterial.Set == zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp))
            {
                TrtPattern = 1;
            }

            // 部材を貫くリブ（穴を開ける）とき
            byte har_Plt_Under_Flag = 0;
            // Ribs are cut for faces 2 and 4 under pattern 0 and for faces 1 and 3 under pattern
            // 1. For example, a vertical member drawn on face 2 gets cut ribs, while on face 1 it
            // gets plain rectangles.
            if (TrtPattern == 0)
            {
                switch (vbytMatFaceNo)
                {
                    case 2:
                    case 4:
                        har_Plt_Under_Flag = 1;
                        break;
                }
            }
            else if (TrtPattern == 1)
            {
                switch (vbytMatFaceNo)
                {
                    case 1:
                    case 3:
                        har_Plt_Under_Flag = 1;
                        break;
                }
            }

            // 部材を切欠きする平面
            Geometry.zDLPlane3D wobjMatPlane = null;
            // The cut plane is needed only for cut ribs and stays null otherwise; the cut branch
            // below reads it only when the flag is 1.
            if ((har_Plt_Under_Flag == 1))
            {
                zLNSFDLiner.Types.MaterialCoord objMatCoord;

                // Arch members are reduced to a straight coord built from their four frame edges,
                // so the plane is computed the same way for both kinds.
                if ((wobjMat.LineKind == zLNSFDLiner.Enums.MaterialCoordKind.Straight))
                {
                    objMatCoord = (zLNSFDLiner.Types.MaterialCoord)wobjMat.Coord;
                }
                else
                {
                    var objMatArch = (zLNSFDLiner.Types.MaterialCoordArch)wobjMat.Coord;
                    objMatCoord = new zLNSFDLiner.Types.MaterialCoord();
                    objMatCoord.FrameLU.Ps = objMatArch.FrameLU.Ps;
                    objMatCoord.FrameLU.Pe = objMatArch.FrameLU.Pe;
                    objMatCoord.FrameRU.Ps = objMatArch.FrameRU.Ps;
                    objMatCoord.FrameRU.Pe = objMatArch.FrameRU.Pe;
                    objMatCoord.FrameLD.Ps = objMatArch.FrameLD.Ps;
                    objMatCoord.FrameLD.Pe = objMatArch.FrameLD.Pe;
                    objMatCoord.FrameRD.Ps = objMatArch.FrameRD.Ps;
                    objMatCoord.FrameRD.Pe = objMatArch.FrameRD.Pe;
                }

                var wobjPointary = new Geometry.zDL_3DPoint[3];
                // For faces 1 and 3 the plane passes through midpoints between the left and right
                // upper edges and between the lower edges. For faces 2 and 4 it passes through
                // midpoints between the lower and upper edges on the left and right. Each plane
                // runs midway through the member.
                if ((vbytMatFaceNo == 1) || (vbytMatFaceNo == 3))
                {
                    Geometry.Geometry3D.MidPos.Line(ref objMatCoord.FrameLU.Ps, ref objMatCoord.FrameRU.Ps, ref wobjPointary[0]);
                    Geometry.Geometry3D.MidPos.Line(ref objMatCoord.FrameLU.Pe, ref objMatCoord.FrameRU.Pe, ref wobjPointary[1]);
                    Geometry.Geometry3D.MidPos.Line(ref objMatCoord.FrameLD.Ps, ref objMatCoord.FrameRD.Ps, ref wobjPointary[2]);
                }
                else
                {
                    Geometry.Geometry3D.MidPos.Line(ref objMatCoord.FrameLD.Ps, ref objMatCoord.FrameLU.Ps, ref wobjPointary[0]);
                    Geometry.Geometry3D.MidPos.Line(ref objMatCoord.FrameLD.Pe, ref objMatCoord.FrameLU.Pe, ref wobjPointary[1]);
                    Geometry.Geometry3D.MidPos.Line(ref objMatCoord.FrameRU.Ps, ref objMatCoord.FrameRD.Ps, ref wobjPointary[2]);
                }
                wobjMatPlane = new Geometry.zDLPlane3D();
                wobjMatPlane.CalcPlaneArray(ref wobjPointary);
            }

            // 取り込む部材の数だけ繰り返し
            foreach (var wRipId in vobjMaterial.RipSupportID)
            {
                // Rib IDs that cannot be found are skipped without producing an output entry.
                if (vobj_zLNSFDLiner.Get_RipSupport(zLNSFDLiner.Enums.IDKind.ID, wRipId, out var wRipSupport))
                {
                    // 図面データのために穴を開けるとき
                    SteelFrame.DrawingDocument.DocumentTypes.FHeader wobjFHed = vobjFHeader_Solid;

                    // The dotted header is chosen from the set of the part the rib connects to.
                    // That set is read from the untransformed member's parts.
                    if (har_Plt_Under_Flag == 0)
                    {
                        // リブ取り合い部材のSet
                        zLNSFDLiner.Enums.MaterialSet objRipSetMat = vobjMaterial.Parts[wRipSupport.ConMainPartsNo].Set;

                        if (TrtPattern == 0) // 全般
                        {
                            // Under pattern 0, face 1 with a left vertical part and face 3 with a
                            // right vertical part give dotted lines.
                            if (((vbytMatFaceNo == 1) && ((objRipSetMat == zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft) || (objRipSetMat == zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft))) || ((vbytMatFaceNo == 3) && ((objRipSetMat == zLNSFDLiner.Enums.MaterialSet.VerticalDownRight) || (objRipSetMat == zLNSFDLiner.Enums.MaterialSet.VerticalUpRight))))
                            {
                                wobjFHed = vobjFHeader_Dot;
                            }
                        }
                        else if (TrtPattern == 1) // 貫通材
                        {
                            // Under pattern 1, face 2 with a down horizontal part and face 4 with
                            // an up horizontal part give dotted lines.
                            if (((vbytMatFaceNo == 2) && ((objRipSetMat == zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown) || (objRipSetMat == zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown))) || ((vbytMatFaceNo == 4) && ((objRipSetMat == zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp) || (objRipSetMat == zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp))))
                            {
                                wobjFHed = vobjFHeader_Dot;
                            }
                        }
                    }

                    // 切込みリブの図を作成
                    foreach (var wMat in wRipSupport.Material)
                    {
                        // Each plate material of a rib gets its own output entry, and each entry
                        // carries the rib ID and connected part number.
                        var wobjOutput = new DrawTypes.DrawSideOutRipSupport();
                        wobjOutput.RipSupportID = wRipSupport.ID;
                        wobjOutput.ConMainPartsNo = wRipSupport.ConMainPartsNo;

                        var wRibPlt = new zLNSFDLiner.Types.MaterialParts2(wMat);
                        // The rib affine includes the -90 degree rotation in mode 1, so rib plates
                        // and member are in different orientations from here on.
                        wRibPlt.Transform_Affine3D(ref wobjRipSupAffine3D);

                        var wRibCoord = (zLNSFDLiner.Types.MaterialCoord)wRibPlt.Coord;

                        // A plain rib is drawn as the rectangle between the XY projections of its
                        // RU and LU edges.
                        if (har_Plt_Under_Flag != 1)
                        {
                            // リブプレートの図を作成
                            // 切欠きなしのとき
                            var wobjLine = new Geometry.zDL_Line(new Geometry.zDL_Point(wRibCoord.FrameRU.Ps.X, wRibCoord.FrameRU.Ps.Y), new Geometry.zDL_Point(wRibCoord.FrameRU.Pe.X, wRibCoord.FrameRU.Pe.Y));
                            var wobjLine1a = new Geometry.zDL_Line(new Geometry.zDL_Point(wRibCoord.FrameLU.Ps.X, wRibCoord.FrameLU.Ps.Y), new Geometry.zDL_Point(wRibCoord.FrameLU.Pe.X, wRibCoord.FrameLU.Pe.Y));

                            // The polyline repeats its first point to close the outline, giving
                            // five points, while PlatePos keeps only the four distinct corners in
                            // the same order.
                            var wobjFPlyLine = new SteelFrame.DrawingDocument.DocumentTypes.FPolyline();
                            wobjFPlyLine.Pos.Add(wobjLine.Ps);
                            wobjFPlyLine.Pos.Add(wobjLine1a.Ps);
                            wobjFPlyLine.Pos.Add(wobjLine1a.Pe);
                            wobjFPlyLine.Pos.Add(wobjLine.Pe);
                            wobjFPlyLine.Pos.Add(wobjLine.Ps);
                            wobjOutput.DataID.Add(robjF6x.Real.Add(ref wobjFHed, ref wobjFPlyLine));

                            wobjOutput.PlatePos.Add(wobjLine.Ps);
                            wobjOutput.PlatePos.Add(wobjLine1a.Ps);
                            wobjOutput.PlatePos.Add(wobjLine1a.Pe);
                            wobjOutput.PlatePos.Add(wobjLine.Pe);
                        }
                        else
                        {
                            // 切欠きを取るとき
                            var wobjBzData = new zLNMaterialRect.MaterialRectTypes.DataMatDraw();
                            // When the rib's Bz material is not found, nothing is drawn and
                            // PlatePos stays empty, yet the entry can still be returned by the
                            // area test below.
                            if (vobj_zLNSFDLiner.Get_BzMaterial(wRibPlt.BzMatID, out wobjBzData.Material))
                            {
                                // A new coord is built from the rib coord and cut at its End by
                                // the member plane. The later center and basis points are taken
                                // from this cut coord.
                                wRibCoord = new zLNSFDLiner.Types.MaterialCoord(ref wRibCoord);
                                wRibCoord.Transform_CutPlane3D(ref wobjMatPlane, zLNSFDLiner.Enums.MaterialEdge.End);
                                // 平面図として相対座標を計算
                                Geometry.Geometry3D.Conv.Point3DTo2D(ref wRibCoord.FrameLU.Pe, Geometry.Geometry3D.enm.ConvPlane.ZY, ref wobjBzData.RectPos[0]);
                                Geometry.Geometry3D.Conv.Point3DTo2D(ref wRibCoord.FrameLD.Pe, Geometry.Geometry3D.enm.ConvPlane.ZY, ref wobjBzData.RectPos[1]);
                                Geometry.Geometry3D.Conv.Point3DTo2D(ref wRibCoord.FrameRD.Pe, Geometry.Geometry3D.enm.ConvPlane.ZY, ref wobjBzData.RectPos[2]);
                                Geometry.Geometry3D.Conv.Point3DTo2D(ref wRibCoord.FrameRU.Pe, Geometry.Geometry3D.enm.ConvPlane.ZY, ref wobjBzData.RectPos[3]);
                                wobjBzData.MaterialSet = wRibPlt.Set;
                                wobjBzData.FHeader = wobjFHed;
                                // GetDataMatDraw writes the rectangle into the document and
                                // reports group IDs. The entity IDs are then collected from those
                                // groups.
                                zLNMaterialRect.GetDataMatDraw(wobjBzData, ref robjF6x);

                                // グループIDを取得
                                for (int i = 0; i <= wobjBzData.outGroupID.Count - 1; i++)
                                {
                                    // Groups that cannot be read are skipped, so DataID may hold
                                    // fewer entries than were drawn.
                                    if (robjF6x.Real.Get(SteelFrame.DrawingDocument.DocumentEnums.GetArgType.Group, wobjBzData.outGroupID[i], out SteelFrame.DrawingDocument.DocumentTypes.Group wobjGroup))
                                    {
                                        wobjOutput.DataID.AddRange(wobjGroup.Data);
                                    }
                                }
                                wobjOutput.PlatePos.AddRange(wobjBzData.RectPos);
                            }

                        }

                        // 取り込むリブの中心線を
                        Geometry.Geometry3D.MidPos.Line(ref wRibCoord.Core.Ps, ref wRibCoord.Core.Pe, ref wobjOutput.BasisPos3D);
                        // 指定エリア内に
                        Geometry.Geometry3D.Conv.Point3DTo2D(ref wobjOutput.BasisPos3D, Geometry.Geometry3D.enm.ConvPlane.ZY, ref wobjOutput.BasisPos);
                        // The rib's basis point is the ZY projection of its core midpoint, and the
                        // rib is kept when it lies on the selected side of the area line. Entries
                        // on the other side are not returned, but their figures have already been
                        // written.
                        if ((wobjAreaLine == null) || (Geometry.zDLCAD.Check.RelationLineToPoint(ref wobjOutput.BasisPos, ref wobjAreaLine.Ps, ref wobjAreaLine.Pe) == wCrossParm))
                        {
                            // The center point is computed only for kept entries.
                            Geometry.Geometry3D.MidPos.Line(ref wRibCoord.Center.Ps, ref wRibCoord.Center.Pe, ref wobjOutput.CenterPos3D);
                            Geometry.Geometry3D.Conv.Point3DTo2D(ref wobjOutput.CenterPos3D, Geometry.Geometry3D.enm.ConvPlane.ZY, ref wobjOutput.CenterPos);
                            rcolRipSupportInfo.Add(wobjOutput);
                        }
                    }
                }
            }

        }


        /// <summary>
        ///  作成していない鋼板図面データを削除する
        /// </summary>
        ///	<param name="robjPlate">情報</param>
        public static void Get_BldMakePlateWeldClear(ref zLNSFDLiner.Types.Plate robjPlate)
        {
            // Every figure of every plate part is visited.
            for (int i = 0; i <= robjPlate.Parts.Count - 1; i++)
            {
                var wPlt = robjPlate.Parts[i];
                for (int j = 0; j <= wPlt.Figure.Count - 1; j++)
                {
                    var wFig = wPlt.Figure[j];
                    // Figures without side info are left alone.
                    if (wFig.SideInfo != null)
                    {
                        // 製品ボード上にスカラップがのるとき
                        if (wFig.SideInfo.WeldBuiIndex == SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.LD_Edg_UD_Weld_UpDwSca || wFig.SideInfo.WeldBuiIndex == SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.LD_Edg_UD_Weld_DwSca || wFig.SideInfo.WeldBuiIndex == SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.LD_Edg_UD_Weld_UpDwSim)
                        {
                            // Side info is set to null only for the three listed weld indices;
                            // figures with any other index keep it.
                            wFig.SideInfo = null;
                        }
                    }
                }
            }
        }


        private static void DrawMatThickEdges(ref DrawInfo.MatThickFigureSet robjThickSet, ref Geometry.zDL_Line robjFlgLineL, ref Geometry.zDL_Line robjFlgLineR, ref List<List<Geometry.zDL_Line>> rcolEdgeError, ref Geometry.zDL_Line robjCutLineL, ref Geometry.zDL_Line robjCutLineR, ref List<List<Geometry.zDL_Line>> rcolCutLines, ref SteelFrame.DrawingDocument.DocumentTypes.FHeader robjFHeader, ref SteelFrame.DrawingDocument robjF6x, ref List<int> rcolDataID)
        {
            // The web figure is the first Material_Web entry whose Fig1 and Fig2 are both
            // non-empty. It stays null when there is none and is passed on as it is.
            DrawInfo.ThickFigure wobjMat = null;
            for (int k = 0; k <= robjThickSet.MatThickFig.Count - 1; k++)
            {
                if (robjThickSet.MatThickFig[k].PlateKind == zLNSFDLiner.Enums.PlateKind.Material_Web && robjThickSet.MatThickFig[k].Fig1 != null && robjThickSet.MatThickFig[k].Fig1.Count != 0 && robjThickSet.MatThickFig[k].Fig2 != null && robjThickSet.MatThickFig[k].Fig2.Count != 0)
                {
                    wobjMat = robjThickSet.MatThickFig[k];
                    break;
                }
            }
            // Every figure except those with Kind 1 is processed, and the web figure itself can be
            // among them.
            for (int k = 0; k <= robjThickSet.MatThickFig.Count - 1; k++)
            {
                DrawInfo.ThickFigure wobjThick = robjThickSet.MatThickFig[k];
                if (wobjThick.Kind != 1)
                {
                    int[] wobjLf, wobjLnClsL, wobjBtClsL, wobjRg, wobjLnClsR, wobjBtClsR;
                    List<int[]> wobjEdgeError;
                    // The flange ranges are found from Fig1 of the current figure only; Fig2 is
                    // not read here.
                    FindFlangeRanges(ref wobjThick.Fig1, out wobjLf, out wobjLnClsL, out wobjBtClsL, out wobjRg, out wobjLnClsR, out wobjBtClsR, out wobjEdgeError);


                    // A left flange-cut edge is drawn only when a left flange line exists and no
                    // left cut line has been given.
                    if (robjFlgLineL != null && robjCutLineL == null)
                    {
                        // 左上フランジツバ情報
                        AddCutLineEdge(0, ref wobjMat, ref wobjThick, wobjBtClsL, wobjLnClsR, ref robjFHeader, ref robjF6x, ref rcolDataID);
                    }

                    // The right side follows the same rule with the right flange and cut lines.
                    if (robjFlgLineR != null && robjCutLineR == null)
                    {
                        // 右上フランジツバ情報
                        AddCutLineEdge(1, ref wobjMat, ref wobjThick, wobjRg, wobjBtClsR, ref robjFHeader, ref robjF6x, ref rcolDataID);
                    }

                    // The caller's error list only decides whether the L-shape error lines are
                    // drawn; the ranges come from this figure's own FindFlangeRanges result.
                    if (rcolEdgeError.Count != 0)
                    {
                        // ノ字型エラー情報
                        AddRipSupportLines(ref wobjThick, ref wobjEdgeError, ref robjFHeader, ref robjF6x, ref rcolDataID);
                    }
                }
            }
        }

        /// <summary>
        ///  上フランジを削除する情報を作成
        /// </summary>
        private static void AddCutLineEdge(byte vbytSide, ref DrawInfo.ThickFigure robjWeb, ref DrawInfo.ThickFigure robjThick, int[] vintRange0, int[] vintRange1, ref SteelFrame.DrawingDocument.DocumentTypes.FHeader robjFHeader, ref SteelFrame.DrawingDocument robjF6x, ref List<int> rcolDataID)
        {
            // 塗面外の時、上フランジ削除線は作成しない
            if (vintRange1[0] == -1)
            {
                // A start index of -1 in the second range means there is no flange span on this
                // side, so no line is drawn.
                return;
            }
            var wobjClipLine = new Geometry.zDL_Line();
            var wobjNewLineC = default(Geometry.zDL_Line);
            var wobjNewLineL = default(Geometry.zDL_Line);
            var wobjHeaderL = default(SteelFrame.DrawingDocument.DocumentTypes.FLine);

            // 左上フランジツバ情報
            if (vintRange0[0] == -1)
            {
                // 左側のとき
                if (robjWeb == null)
                {
                    // Without a web figure no clip line can be formed, so this branch draws
                    // nothing.
                    return;
                }

                // The clip line spans the web between its Fig1 and Fig2 outlines: their first
                // lines' start points on side 0, their last lines' end points on side 1.
                wobjClipLine = new Geometry.zDL_Line();
                if (vbytSide == 0)
                {
                    wobjClipLine.Ps = ((Geometry.zDL_Line)robjWeb.Fig1[0].Figure).Ps;
                    wobjClipLine.Pe = ((Geometry.zDL_Line)robjWeb.Fig2[0].Figure).Ps;
                }
                else
                {
                    // 上フランジの位置
                    wobjClipLine.Ps = ((Geometry.zDL_Line)robjWeb.Fig1[robjWeb.Fig1.Count - 1].Figure).Pe;
                    // Both Fig1 and Fig2 must be non-empty here, which the web selection in
                    // DrawMatThickEdges ensures.
                    wobjClipLine.Pe = ((Geometry.zDL_Line)robjWeb.Fig2[robjWeb.Fig2.Count - 1].Figure).Pe;

                }

                // 上フランジは、間が一本足らない
                var wLine0 = new Geometry.zDL_Line((Geometry.zDL_Line)robjThick.Fig1[vintRange1[0]].Figure);

                // The neighbours of the start line wrap cyclically through Fig1. With 6 lines and
                // a start index of 0, i0 is 5 and i1 is 1.
                int i0 = vintRange1[0] - 1;
                if (i0 < 0)
                {
                    i0 = (robjThick.Fig1.Count - 1);
                }

                int i1 = vintRange1[0] + 1;
                if (i1 > (robjThick.Fig1.Count - 1))
                {
                    i1 = 0;
                }

                var wLine00 = (Geometry.zDL_Line)robjThick.Fig1[i0].Figure;
                wobjNewLineC = new Geometry.zDL_Line();

                // Each neighbour is intersected with the start line and with the clip line, which
                // gives two short edges along the neighbours.
                Geometry.zDLCAD.Cross.LineToLine(ref wLine0, ref wLine00, ref wobjNewLineC.Ps);
                Geometry.zDLCAD.Cross.LineToLine(ref wobjClipLine, ref wLine00, ref wobjNewLineC.Pe);

                var wLine01 = new Geometry.zDL_Line((Geometry.zDL_Line)robjThick.Fig1[i1].Figure);
                wobjNewLineL = new Geometry.zDL_Line();

                Geometry.zDLCAD.Cross.LineToLine(ref wLine0, ref wLine01, ref wobjNewLineL.Ps);
                Geometry.zDLCAD.Cross.LineToLine(ref wobjClipLine, ref wLine01, ref wobjNewLineL.Pe);
                wobjHeaderL = new SteelFrame.DrawingDocument.DocumentTypes.FLine(ref wobjNewLineC);
                // The same FLine object is changed after each Add to give the second edge and then
                // the closing edge between the two clip-side points, three lines in all.
                rcolDataID.Add(robjF6x.Real.Add(ref robjFHeader, ref wobjHeaderL));

                wobjHeaderL.Ps = wobjNewLineL.Ps;
                wobjHeaderL.Pe = wobjNewLineL.Pe;
                rcolDataID.Add(robjF6x.Real.Add(ref robjFHeader, ref wobjHeaderL));

                wobjHeaderL.Ps = wobjNewLineC.Pe;
                wobjHeaderL.Pe = wobjNewLineL.Pe;
                rcolDataID.Add(robjF6x.Real.Add(ref robjFHeader, ref wobjHeaderL));

            }
            else
            {
                // フランジツバの点を求める
                List<zLNMatDetail3D.Definitions.PosInfo3D> wobjPos3D = new List<zLNMatDetail3D.Definitions.PosInfo3D>();
                // The position list runs in step with Fig1. Only line figures get a data type and
                // side kind; other figures keep default values.
                for (int i = 0; i <= robjThick.Fig1.Count - 1; i++)
                {
                    var wobjInfo = new zLNMatDetail3D.Definitions.PosInfo3D();
                    var wobjMatFig = robjThick.Fig1[i];
                    if (wobjMatFig.Kind == zLNSFDLiner.Enums.Figure2DKind.Line)
                    {
                        wobjInfo.DataType = SteelFrame.DrawingDocument.DocumentEnums.DataType.Line;
                        wobjInfo.SideKind = wobjMatFig.SideKind;
                    }
                    wobjPos3D.Add(wobjInfo);
                }

                byte bytDataType;
                int intLineNoOut;

                // FindAdjacentOutlineIndex chooses the outline line next to the range, and its
                // data type decides whether the second or the first index of range 0 is crossed
                // with it.
                FindAdjacentOutlineIndex(ref vintRange1, ref wobjPos3D, out bytDataType, out intLineNoOut);
                var wobjLine = new Geometry.zDL_Line((Geometry.zDL_Line)robjThick.Fig1[intLineNoOut].Figure);
                Geometry.zDL_Line wobjLineOut;
                if (bytDataType == 1)
                {
                    wobjLineOut = (Geometry.zDL_Line)robjThick.Fig1[vintRange0[1]].Figure;
                }
                else
                {
                    wobjLineOut = (Geometry.zDL_Line)robjThick.Fig1[vintRange0[0]].Figure;
                }


                var objCross = default(Geometry.zDL_Point);
                // The intersection point starts both lines drawn below.
                Geometry.zDLCAD.Cross.LineToLine(ref wobjLine, ref wobjLineOut, ref objCross);
                var wobjHeaderLine = new Geometry.zDL_Line();

                wobjHeaderLine.Ps = objCross;
                // The first line runs to the start of the first line in range 1, the second to the
                // end of the last line in range 1.
                wobjHeaderLine.Pe = ((Geometry.zDL_Line)robjThick.Fig1[vintRange1[0]].Figure).Ps;
                var wobjLine1 = new SteelFrame.DrawingDocument.DocumentTypes.FLine(ref wobjHeaderLine);
                rcolDataID.Add(robjF6x.Real.Add(ref robjFHeader, ref wobjLine1));

                wobjHeaderLine.Pe = ((Geometry.zDL_Line)robjThick.Fig1[vintRange1[1]].Figure).Pe;
                wobjLine1.Ps = wobjHeaderLine.Ps;
                wobjLine1.Pe = wobjHeaderLine.Pe;
                rcolDataID.Add(robjF6x.Real.Add(ref robjFHeader, ref wobjLine1));

            }
        }

        /// <summary>
        ///  上フランジを削除する情報を作成
        /// </summary>
        private static void AddRipSupportLines(ref DrawInfo.ThickFigure robjThick, ref List<int[]> rcolRange, ref SteelFrame.DrawingDocument.DocumentTypes.FHeader robjFHeader, ref SteelFrame.DrawingDocument robjF6x, ref List<int> rcolDataID)
        {
            // The same FLine object is reused for every added line.
            var objHeader = new SteelFrame.DrawingDocument.DocumentTypes.FLine();
            if (rcolRange.Count == 0)
            {
                return;
            }

            for (int i = 0; i <= rcolRange.Count - 1; i++)
            {
                // Entries starting with -1 mark unused ranges and are skipped.
                if (rcolRange[i][0] != -1)
                {
                    // 線が三本つながっているとき
                    if (rcolRange[i][1] - rcolRange[i][0] == 2)
                    {
                        // 追加図形を作成
                        objHeader.Ps = ((Geometry.zDL_Line)robjThick.Fig1[rcolRange[i][0]].Figure).Ps;
                        // Only spans whose indices differ by exactly 2, that is three consecutive
                        // figures, get one line from the first figure's start to the third
                        // figure's end. A range of [3,5] draws Fig1[3].Ps to Fig1[5].Pe.
                        objHeader.Pe = ((Geometry.zDL_Line)robjThick.Fig1[rcolRange[i][1]].Figure).Pe;
                        rcolDataID.Add(robjF6x.Real.Add(ref robjFHeader, ref objHeader));
                    }
                }
            }

        }

        /// <summary>
        ///  切込みチェック
        /// </summary>
        ///	<param name="vobj_zLNSFDLiner">ＳＦ設計データクラス</param>
        ///	<param name="vobj_zLNBzMst">部材マスタ</param>
        ///	<param name="vobjMaterial">描画用データ</param>
        ///	<param name="rblnEdgeLf">結果(左)</param>
        ///	<param name="rblnEdgeRg">結果(右)</param>
        public static void CheckMaterialEdgeCut(ref zLNSFDLiner vobj_zLNSFDLiner, ref SteelMaster vobj_zLNBzMst, ref zLNSFDLiner.Types.Material vobjMaterial, out bool rblnEdgeLf, out bool rblnEdgeRg)
        {
            // Both flags start false and are only ever set to true, so one matching plate part is
            // enough to set a flag.
            rblnEdgeLf = false;
            rblnEdgeRg = false;

            // 逆引き
            var wobjPlatePickData = new zLNSFDLiner.Types.ReflectPlateExtraInfoArgs();
            // The pick data is set up once for the member; only the part and plate numbers change
            // per flange plate.
            wobjPlatePickData.BzMst = vobj_zLNBzMst;

            wobjPlatePickData.Main_Type = zLNSFDLiner.Enums.DataType.Material;
            wobjPlatePickData.Main_ID = vobjMaterial.ID;
            wobjPlatePickData.ExInfo = zLNSFDLiner.Enums.Calc_PlateExInfo.JointCut;

            for (int i = 0; i <= vobjMaterial.Parts.Count - 1; i++)
            {
                var wMatParts = vobjMaterial.Parts[i];
                for (int j = 0; j <= wMatParts.Plate.Count - 1; j++)
                {
                    var wPlt = wMatParts.Plate[j];
                    // 切込み板を探す
                    if (wPlt.Kind == zLNSFDLiner.Enums.PlateKind.Material_FlgUp || wPlt.Kind == zLNSFDLiner.Enums.PlateKind.Material_FlgDn)
                    {
                        // These numbers tell Reflect_PlateExtraInfo which plate of the member the
                        // joint-cut information belongs to.
                        wobjPlatePickData.PartsNo = i;
                        wobjPlatePickData.PlateNo = j;

                        // The extra information is reflected into a new Plate built from wPlt
                        // rather than into the list entry read above.
                        wPlt = new zLNSFDLiner.Types.Plate(ref wPlt);

                        // 切込み板の切込み状況を取得
                        vobj_zLNSFDLiner.Reflect_PlateExtraInfo(ref wPlt, wobjPlatePickData);

                        for (int l = 0; l <= wPlt.Parts.Count - 1; l++)
                        {
                            var wPltParts = wPlt.Parts[l];

                            int[] wobjLf, wobjLnClsL, wobjBtClsL, wobjRg, wobjLnClsR, wobjBtClsR;
                            List<int[]> wobjEdgeError;
                            FindFlangeRanges(ref wPltParts.Figure, out wobjLf, out wobjLnClsL, out wobjBtClsL, out wobjRg, out wobjLnClsR, out wobjBtClsR, out wobjEdgeError);

                            // The left flag comes from the wobjLnClsR range and the right flag
                            // from the wobjBtClsR range; a start index other than -1 counts as
                            // found.
                            if (wobjLnClsR[0] != -1)
                            {
                                rblnEdgeLf = true;
                            }
                            if (wobjBtClsR[0] != -1)
                            {
                                rblnEdgeRg = true;
                            }
                            // Once both flags are true no later plate can change the result, so
                            // scanning stops.
                            if (rblnEdgeLf == true && rblnEdgeRg == true)
                            {
                                // 早期break
                                return;
                            }
                        }
                    }
                }
            }
        }
    }
}
