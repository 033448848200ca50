/*
 * Draws the side view of one column member row into the drawing document and returns the created
 * element IDs and end-shape lines through InData. PrepareSideDraw first builds a working material,
 * resolves its end joints and fills work.MatLine with left and right point lists. It builds one
 * row per part, or a single row for the whole member, plus the core line; only in that single-row
 * case does it also build front and back lines. When a draw area is set it trims all of these
 * lines. DrawSidePost then either passes work to GetMatDrawSide (DrawThick == 1) or writes the
 * polylines and closing lines itself, and finally records the outer width lines in InData.
 * IsSetOnFace, CheckPerpendicularFrame and GetPartPoints are small helpers for face selection and
 * point collection.
 */
using System;
using System.Collections.Generic;

namespace LN
{
    public partial class zLNDrawMaterial
    {
        //================================================
        // 柱部材側面一行を描画する(各行毎に単独で生成)
        //================================================
        private static void DrawSidePost(ref DrawTypes.DrawSidePostMat InData, ref SteelFrame.DrawingDocument DataIO)
        {
            // work, coreLine, ltLine and rtLine are all filled by PrepareSideDraw; ltLine and
            // rtLine stay null unless PrepareSideDraw took its single-row branch.
            DrawTypes.MatDrawSide work;
            Geometry.zDL_Line coreLine;
            Geometry.zDL_Line ltLine;
            Geometry.zDL_Line rtLine;
            // DrawMode 0 is passed, so the BoxST/RCircleST/RectST base-plate test in
            // PrepareSideDraw is allowed to run.
            PrepareSideDraw(ref InData, 0, out work, out coreLine, out ltLine, out rtLine);

            // 名称の厚み幅チェック
            if (InData.DrawThick == 1)
            {
                if (InData.FrameDataID == 1)
                { // 外周枠表示ありの場合
                    // Set before GetMatDrawSide, the call that reads work; the same FrameDataID
                    // test after that call splits the resulting IDs.
                    work.ThickDataID = 1;
                }
                // 溶接線表示チェック
                if (InData.PlateAddKind == DrawEnums.PlateAddKind.All || InData.PlateAddKind == DrawEnums.PlateAddKind.All_NonJointCut)
                {
                    // Weld info starts at 1 for both plate-add kinds that cover all plates; the
                    // edge-weld test below can narrow it to one end (2 or 3) or turn it off (0).
                    work.DrawWeldInfo = 1;
                    if (InData.DrawRectWeldGap != 1)
                    { // フレーム以外「角の開先記号=非表示」の場合
                        // Any value other than 1 hides the corner groove marks.
                        work.DrawWeldGap = 0;
                    }
                    if (InData.DrawEdgeWeld == 1)
                    { // フレーム以外「溶接記号（ｴﾝﾄﾞﾀﾌ）=表示」の場合
                        // An end counts as Erp only when its joint is a JointI whose looked-up
                        // record has kind Erp or ErpReady; a failed lookup leaves the flag false.
                        bool LIsErp = false;
                        if (work.Material.LF.Joint.Type == zLNSFDLiner.Enums.DataType.JointI)
                        {
                            zLNSFDLiner.Types.JointI jointI;
                            if (InData.zLNSFDLiner.Get_JointI(zLNSFDLiner.Enums.IDKind.ID, work.Material.LF.Joint.ID, out jointI))
                            {
                                if (jointI.Kind == zLNSFDLiner.Enums.JointIKind.Erp || jointI.Kind == zLNSFDLiner.Enums.JointIKind.ErpReady)
                                {
                                    LIsErp = true;
                                }
                            }
                        }
                        bool RIsErp = false;
                        if (work.Material.RG.Joint.Type == zLNSFDLiner.Enums.DataType.JointI)
                        {
                            zLNSFDLiner.Types.JointI jointI;
                            if (InData.zLNSFDLiner.Get_JointI(zLNSFDLiner.Enums.IDKind.ID, work.Material.RG.Joint.ID, out jointI))
                            {
                                if (jointI.Kind == zLNSFDLiner.Enums.JointIKind.Erp || jointI.Kind == zLNSFDLiner.Enums.JointIKind.ErpReady)
                                {
                                    RIsErp = true;
                                }
                            }
                        }
                        // Result by case: neither end Erp gives 0, only the left end gives 2, only
                        // the right end gives 3, and both ends keep the value 1 set above.
                        if (!LIsErp && !RIsErp)
                        { // erp用ｼｰﾙ対象鉄骨接合形式ではない
                            work.DrawWeldInfo = 0;
                        }
                        else if (LIsErp != RIsErp)
                        { // 片方がerp用ｼｰﾙ対象鉄骨接合形式
                            if (LIsErp || RIsErp)
                            {
                                if (LIsErp)
                                {
                                    work.DrawWeldInfo = 2;
                                }
                                else
                                {
                                    work.DrawWeldInfo = 3;
                                }
                            }
                        }
                        // DrawWeldSta is cleared whenever the edge weld option is on, whatever the
                        // Erp result was.
                        work.DrawWeldSta = 0;
                    }
                }
                // All drawing for this style happens inside this call from work; the lines after
                // it only move its output ID lists into InData.
                GetMatDrawSide(ref work, ref DataIO);
                if (InData.FrameDataID == 1)
                { // フレーム部はﾓﾃﾞﾙﾃﾞｰﾀと3DKeyを付加する
                    // Only frame rows get their IDs split per line and thickness item, using side
                    // index 0 and the core line, and only they get the LT/RT IDs added.
                    zLNDrawMaterial.SplitMatDrawSideIds(0, ref work, ref DataIO, ref coreLine, out InData.outDataID_Line1, out InData.outDataID_Line2, out InData.outDataID_Line3, out InData.outDataID_Line4, out InData.outDataID_Thick2, out InData.outDataID_Thick2_LineType, out InData.outDataID_Thick4, out InData.outDataID_Thick4_LineType);
                    InData.outDataID.AddRange(work.outLTDataID);
                    InData.outDataID.AddRange(work.outRTDataID);
                }
                // データの登録
                InData.outDataID.AddRange(work.outLDataID);
                InData.outDataID.AddRange(work.outRDataID);
                InData.outDataID.AddRange(work.outCloseID);
                // Edge IDs and end lines are appended with AddRange, so entries already held in
                // InData are kept.
                InData.outLEdgeID.AddRange(work.outLEdgeID);
                InData.outREdgeID.AddRange(work.outREdgeID);
                // 端部情報保存
                InData.outLEndLine.AddRange(work.outLEndLine);
                InData.outREndLine.AddRange(work.outREndLine);

                // Front line of the single-row case: fileLine starts as a copy of ltLine's ends.
                // Each end is then moved to where the first recorded start or end closing line
                // crosses it, and the line is stored with the solid header.
                if (ltLine != null)
                {
                    SteelFrame.DrawingDocument.DocumentTypes.FLine fileLine = new SteelFrame.DrawingDocument.DocumentTypes.FLine(ref ltLine);
                    // 開始側   
                    if (work.outLEndLine.Count != 0)
                    {
                        // Only the first end line of each side is used; a side with no recorded
                        // line keeps ltLine's own point.
                        Geometry.zDLCAD.Cross.LineToLine(ref work.outLEndLine[0].Ps, ref work.outLEndLine[0].Pe, ref ltLine.Ps, ref ltLine.Pe, ref fileLine.Ps);
                    }
                    // 終了側
                    if (work.outREndLine.Count != 0)
                    {
                        Geometry.zDLCAD.Cross.LineToLine(ref work.outREndLine[0].Ps, ref work.outREndLine[0].Pe, ref ltLine.Ps, ref ltLine.Pe, ref fileLine.Pe);
                    }
                    // 登録 品質抽出用3DKEY付加
                    InData.outDataID.Add(DataIO.Real.Add(ref InData.FHeader_Solid, ref fileLine));

                }
                // Back line, trimmed the same way as the front line but stored with the dot
                // header.
                if (rtLine != null)
                {
                    SteelFrame.DrawingDocument.DocumentTypes.FLine fileLine = new SteelFrame.DrawingDocument.DocumentTypes.FLine(ref rtLine);
                    // 開始側
                    if (work.outLEndLine.Count != 0)
                    {
                        Geometry.zDLCAD.Cross.LineToLine(ref work.outLEndLine[0].Ps, ref work.outLEndLine[0].Pe, ref rtLine.Ps, ref rtLine.Pe, ref fileLine.Ps);
                    }
                    // 終了側
                    if (work.outREndLine.Count != 0)
                    {
                        Geometry.zDLCAD.Cross.LineToLine(ref work.outREndLine[0].Ps, ref work.outREndLine[0].Pe, ref rtLine.Ps, ref rtLine.Pe, ref fileLine.Pe);
                    }
                    // 登録　品質抽出用3DKEY付加
                    InData.outDataID.Add(DataIO.Real.Add(ref InData.FHeader_Dot, ref fileLine));
                }
            }
            else
            { // 厚み幅
                // Both bounds default to 0, so a member with a single row draws only row 0
                // whatever the part range would say.
                int wPtn = 0;
                int wPtn_last = 0;
                if (work.MatLine.Count > 1)
                { // 1行のみの場合はｱｲﾃﾑﾌｧｲﾙの指定は無視する
                    // GetPartRange fills wPtn and wPtn_last from work.Material, FaceNo and DView.
                    GetPartRange(ref work.Material, work.FaceNo, work.DView, out wPtn, out wPtn_last);
                }
                // The range is inclusive: with wPtn 1 and wPtn_last 2, rows 1 and 2 are drawn.
                for (int ptn_cnt = wPtn; ptn_cnt < wPtn_last + 1; ptn_cnt++)
                {
                    // Rows are read from work.MatLine by index, so the range has to stay within
                    // its count.
                    DrawTypes.MatLine matLine = (DrawTypes.MatLine)work.MatLine[ptn_cnt];
                    SteelFrame.DrawingDocument.DocumentTypes.FLine fileLine = new SteelFrame.DrawingDocument.DocumentTypes.FLine();
                    // Each consecutive pair of points becomes one solid segment, so 4 points give
                    // 3 segments and a one-point list gives none.
                    for (int ii = 0; ii < matLine.PosL.Count - 1; ii++)
                    {
                        fileLine.Ps = matLine.PosL[ii];
                        fileLine.Pe = matLine.PosL[ii + 1];
                        InData.outDataID.Add(DataIO.Real.Add(ref InData.FHeader_Solid, ref fileLine));
                    }
                    for (int ii = 0; ii < matLine.PosR.Count - 1; ii++)
                    {
                        fileLine.Ps = matLine.PosR[ii];
                        fileLine.Pe = matLine.PosR[ii + 1];
                        InData.outDataID.Add(DataIO.Real.Add(ref InData.FHeader_Solid, ref fileLine));
                    }
                    // 材開始側
                    if (work.LfClose == 1)
                    {
                        // Closing line across the start of the row, from PosL[0] to PosR[0]; HKind
                        // 1 switches it to the dot header, and the line is also kept in
                        // outLEndLine.
                        SteelFrame.DrawingDocument.DocumentTypes.FHeader outHeader = InData.FHeader_Solid;
                        if (work.LfCloseHKind == 1)
                        {
                            outHeader = InData.FHeader_Dot;
                        }
                        fileLine.Ps = matLine.PosL[0];
                        fileLine.Pe = matLine.PosR[0];
                        InData.outDataID.Add(DataIO.Real.Add(ref outHeader, ref fileLine));
                        InData.outLEndLine.Add(new Geometry.zDL_Line(ref fileLine.Ps, ref fileLine.Pe));
                    }
                    // 材終了側   
                    if (work.RgClose == 1)
                    {
                        // Closing line across the last points of both lists, with its header
                        // chosen the same way; it is kept in outREndLine.
                        SteelFrame.DrawingDocument.DocumentTypes.FHeader outHeader = InData.FHeader_Solid;
                        if (work.RgCloseHKind == 1)
                        {
                            outHeader = InData.FHeader_Dot;
                        }
                        fileLine.Ps = matLine.PosL[matLine.PosL.Count - 1];
                        fileLine.Pe = matLine.PosR[matLine.PosR.Count - 1];
                        InData.outDataID.Add(DataIO.Real.Add(ref outHeader, ref fileLine));
                        InData.outREndLine.Add(new Geometry.zDL_Line(ref fileLine.Ps, ref fileLine.Pe));
                    }
                }
                //===== 材端面
                if (work.LfEdge != null || work.RgEdge != null)
                {
                    // One DataMatDrawD carrying work's two headers is shared by both end faces.
                    zLNMaterialSide.Types.DataMatDrawD LnEdge = new zLNMaterialSide.Types.DataMatDrawD();
                    LnEdge.FHeader_Solid = work.FHeader_Solid;
                    LnEdge.FHeader_Dot = work.FHeader_Dot;
                    if (work.LfEdge != null)
                    { // 左端面
                        zLNMaterialSide.Types.MatLineInfo MatLinesInfo = null;
                        // Side 0 draws the left end face and its IDs go to outLEdgeID; side 1
                        // below fills outREdgeID.
                        DrawEdge(0, ref work, ref LnEdge, ref MatLinesInfo, ref DataIO);
                        InData.outLEdgeID.AddRange(work.outLEdgeID);
                    }
                    if (work.RgEdge != null)
                    { // 右端面
                        zLNMaterialSide.Types.MatLineInfo MatLinesInfo = null;
                        DrawEdge(1, ref work, ref LnEdge, ref MatLinesInfo, ref DataIO);
                        InData.outREdgeID.AddRange(work.outREdgeID);
                    }
                }
            }


            //=====  端部形状の設定 Start =====
            InData.outCoreLine = coreLine;
            // End-shape setup runs over every row in work.MatLine, not only the drawn range; PosL
            // segments go to outRWidthLine and PosR segments go to outLWidthLine.
            for (int ii = 0; ii < work.MatLine.Count; ii++)
            {
                DrawTypes.MatLine matLine = (DrawTypes.MatLine)work.MatLine[ii];
                // 左側を取得
                byte rFlag = 0;
                // An empty list takes the row as it is. Otherwise the stored segments are replaced
                // only when this row's first left point lies Left of the first stored segment, so
                // a row lying beyond the stored one on that side takes its place.
                if (InData.outRWidthLine.Count == 0)
                { // 未登録のとき
                    rFlag = 1;
                }
                else
                { // 以前に登録されているとき
                    Geometry.zDL_Point wPos = matLine.PosL[0];
                    if (Geometry.zDLCAD.Check.RelationLineToPoint(ref wPos, ref InData.outRWidthLine[0].Ps, ref InData.outRWidthLine[0].Pe) == Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult.Left)
                    {
                        InData.outRWidthLine.Clear();
                        rFlag = 1;
                    }
                }
                if (rFlag == 1)
                {
                    // A row of n points gives n - 1 segments; for example, 2 points give one
                    // segment.
                    for (int ii2 = 0; ii2 < matLine.PosL.Count - 1; ii2++)
                    {
                        InData.outRWidthLine.Add(new Geometry.zDL_Line(matLine.PosL[ii2], matLine.PosL[ii2 + 1]));
                    }
                }
                // 右側を取得
                byte lFlag = 0;
                // Mirror of the test above: a row's PosR replaces outLWidthLine when its first
                // point lies Right of the first stored segment.
                if (InData.outLWidthLine.Count == 0)
                { // 未登録のとき
                    lFlag = 1;
                }
                else
                { // 以前に登録されているとき
                    Geometry.zDL_Point wPos = matLine.PosR[0];
                    if (Geometry.zDLCAD.Check.RelationLineToPoint(ref wPos, ref InData.outLWidthLine[0].Ps, ref InData.outLWidthLine[0].Pe) == Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult.Right)
                    {
                        InData.outLWidthLine.Clear();
                        lFlag = 1;
                    }
                }
                if (lFlag == 1)
                {
                    for (int ii2 = 0; ii2 < matLine.PosR.Count - 1; ii2++)
                    {
                        InData.outLWidthLine.Add(new Geometry.zDL_Line(matLine.PosR[ii2], matLine.PosR[ii2 + 1]));
                    }
                }
            }
            //=====  端部形状の設定 End  =====
        }

        //===
        // 初期化
        private static void PrepareSideDraw(ref DrawTypes.DrawSidePostMat InData, byte DrawMode, out DrawTypes.MatDrawSide work, out Geometry.zDL_Line coreLine, out Geometry.zDL_Line ltLine, out Geometry.zDL_Line rtLine)
        {
            // ltLine and rtLine start as null and are set only in the single-row branch below;
            // DrawSidePost tests them for null.
            work = new DrawTypes.MatDrawSide();
            coreLine = new Geometry.zDL_Line();
            ltLine = null;
            rtLine = null;
            //=====
            work.zLNSFDLiner = InData.zLNSFDLiner;
            // A new Material is built from InData.Material. The transform and joint-type resets
            // below act on work.Material, while later checks such as IsBVJMaterial and MstKind
            // read InData.Material.
            work.Material = new zLNSFDLiner.Types.Material(ref InData.Material);
            // ｱﾌｨﾝ変換情報をチェック
            if (InData.DrawAffine3D != null)
            {
                work.Material.Transform_Affine3D(ref InData.DrawAffine3D);
            }
            // 部材座標情報取得
            zLNSFDLiner.Types.MaterialCoord MatCore;
            // MatCore is used only near the end, to project the core line.
            ToMaterialCoord(work.Material.LineKind, ref work.Material.Coord, out MatCore);
            // 接合部情報登録
            zLNSFDLiner.Types.JointI l_JointI = null;
            zLNSFDLiner.Types.JointT l_JointT = null;
            // After this block each end's joint type is JointI or JointT only when its record was
            // found, and None in every other case, so later type tests imply a found record.
            if (work.Material.LF.Joint.Type == zLNSFDLiner.Enums.DataType.JointI)
            { // ブレース鉄骨接合
                if (!work.zLNSFDLiner.Get_JointI(zLNSFDLiner.Enums.IDKind.ID, work.Material.LF.Joint.ID, out l_JointI))
                {
                    work.Material.LF.Joint.Type = zLNSFDLiner.Enums.DataType.None;
                }
            }
            else if (work.Material.LF.Joint.Type == zLNSFDLiner.Enums.DataType.JointT)
            { // T型鋼
                if (!work.zLNSFDLiner.Get_JointT(zLNSFDLiner.Enums.IDKind.ID, work.Material.LF.Joint.ID, out l_JointT))
                {
                    work.Material.LF.Joint.Type = zLNSFDLiner.Enums.DataType.None;
                }
            }
            else
            {
                work.Material.LF.Joint.Type = zLNSFDLiner.Enums.DataType.None;
            }
            zLNSFDLiner.Types.JointI r_JointI = null;
            zLNSFDLiner.Types.JointT r_JointT = null;
            if (work.Material.RG.Joint.Type == zLNSFDLiner.Enums.DataType.JointI)
            { // ブレース鉄骨接合
                if (!work.zLNSFDLiner.Get_JointI(zLNSFDLiner.Enums.IDKind.ID, work.Material.RG.Joint.ID, out r_JointI))
                {
                    work.Material.RG.Joint.Type = zLNSFDLiner.Enums.DataType.None;
                }
            }
            else if (work.Material.RG.Joint.Type == zLNSFDLiner.Enums.DataType.JointT)
            { // T型鋼
                if (!work.zLNSFDLiner.Get_JointT(zLNSFDLiner.Enums.IDKind.ID, work.Material.RG.Joint.ID, out r_JointT))
                {
                    work.Material.RG.Joint.Type = zLNSFDLiner.Enums.DataType.None;
                }
            }
            else
            {
                work.Material.RG.Joint.Type = zLNSFDLiner.Enums.DataType.None;
            }
            //=====
            // 初期値ｾｯﾄ
            work.FrameDraw = 1;
            work.FHeader_Solid = InData.FHeader_Solid;
            work.FHeader_Dot = InData.FHeader_Dot;
            // Close flags are normalised: 1 stays 1 and any other input becomes 2.
            if (InData.LfClose == 1)
            {
                work.LfClose = 1;
            }
            else
            {
                work.LfClose = 2;
            }
            work.LfCloseHKind = InData.LfCloseHKind;
            if (InData.RgClose == 1)
            {
                work.RgClose = 1;
            }
            else
            {
                work.RgClose = 2;
            }
            work.RgCloseHKind = InData.RgCloseHKind;
            work.ThickOneSideMode = InData.ThickOneSideMode;
            work.ThickOneSideFix = InData.ThickOneSideFix;
            //=====
            byte wBase = 0;
            SteelFrame.BarModel.BarTypes.Material wPatMaterial;
            // wBase becomes 1 only when DrawMode is not 1, at least one part exists, the first
            // part's bar material is found and its shape is BoxST, RCircleST or RectST.
            if (DrawMode != 1 && work.Material.Parts.Count != 0 && InData.zLNSFDLiner.Get_BzMaterial(work.Material.Parts[0].BzMatID, out wPatMaterial))
            {
                if (wPatMaterial.Shape == SteelFrame.BarModel.BarEnums.Shape.BoxST || wPatMaterial.Shape == SteelFrame.BarModel.BarEnums.Shape.RCircleST || wPatMaterial.Shape == SteelFrame.BarModel.BarEnums.Shape.RectST)
                {
                    wBase = 1;
                }
            }
            // 裏面切替えチェック
            byte IsBackFace = 0;
            // Back-face switching needs a nonzero DrawBackFaceL and a material that IsBVJMaterial
            // accepts; each part then decides it through IsSetOnFace.
            if (InData.DrawBackFaceL != 0 && IsBVJMaterial(ref InData.zLNSFDLiner, ref InData.Material))
            {
                IsBackFace = 1;
            }
            // (0, 1) is the viewing direction used for every face lookup here and for the
            // perpendicular test.
            Geometry.zDL_Point W1_RV2 = new Geometry.zDL_Point(0.0, 1.0);
            // 表示面から見た角形鉄骨面を取得する ＝InData.outMatFaceNo
            zLNSFDLiner.Types.MaterialCoord wCoord = (zLNSFDLiner.Types.MaterialCoord)work.Material.Coord;
            // A face number of 0 with wBase also 0 sends the member to the single-row branch
            // below.
            InData.outMatFaceNo = zLNSFDLiner.Get_CoordFaceNo_Column(ref wCoord, ref W1_RV2, false, 1.0);
            bool DrawPartsKindMode = false;
            // InData.DrawMode is tested here, not the DrawMode parameter. In that mode a face that
            // is not perpendicular to the view is reset to 0 by CheckPerpendicularFrame, and the
            // SRCColumn part face lookups use kind mode.
            if (InData.DrawMode == 1 && InData.outMatFaceNo != 0)
            { // 仕上げ部材
                CheckPerpendicularFrame(ref wCoord, ref W1_RV2, ref InData.outMatFaceNo);
                DrawPartsKindMode = true;
            }
            work.FaceNo = InData.outMatFaceNo;

            if (wBase == 1 || InData.outMatFaceNo != 0)
            { // ベースプレート等、角形鉄骨面から見る値を取得
                // Rows are added one per part, in part order, so a row index equals a part index;
                // that is why DrawPartsNo can be stored directly as DrawMatLineNo.
                for (int ii = 0; ii < work.Material.Parts.Count; ii++)
                {
                    wCoord = (zLNSFDLiner.Types.MaterialCoord)work.Material.Parts[ii].Coord;
                    byte coreFaceNo;
                    // Only SRCColumn parts look up their own face; other kinds reuse the member
                    // face.
                    if (InData.Material.MstKind == SteelMaster.Enums.MstKind.SRCColumn)
                    {
                        coreFaceNo = zLNSFDLiner.Get_CoordFaceNo_Column(ref wCoord, ref W1_RV2, DrawPartsKindMode, 1.0);
                    }
                    else
                    { // 箱形の場合は矩折れの値は除く
                        coreFaceNo = work.FaceNo;
                    }
                    // ベースプレート等、裏面切替チェック
                    byte IsBackMode = 0;
                    if (IsBackFace != 0)
                    {
                        IsBackMode = IsSetOnFace(coreFaceNo, work.Material.Parts[ii].Set);
                    }
                    // ｲﾒｰｼﾞ線,厚み線
                    DrawTypes.FigPost TypFigPost;
                    if (wBase != 1)
                    { // 通常
                        GetPostWidthLine(ref wCoord, coreFaceNo, IsBackMode, out TypFigPost);
                    }
                    else
                    { // ベースプレート等は4隅の線幅線で頂点値にする
                        GetPostWidthLineP(ref wCoord, out TypFigPost);
                    }
                    DrawTypes.MatLine work2 = new DrawTypes.MatLine();
                    // A haunch is drawn as a polyline only when FlgUL and FlgDR both hold more
                    // than one point; otherwise the row is the two end points of the left and
                    // right width lines.
                    if (work.Material.Parts[ii].Hance != null && work.Material.Parts[ii].Hance.FlgUL.Count > 1 && work.Material.Parts[ii].Hance.FlgDR.Count > 1)
                    { // ﾊﾝﾁ部情報作成
                        CollectMaterialPoints(work.Material.Parts[ii], coreFaceNo, IsBackMode, out work2.PosL, out work2.PosR);
                    }
                    else
                    {
                        work2.PosL.Add(new Geometry.zDL_Point(ref TypFigPost.LineL.Ps));
                        work2.PosL.Add(new Geometry.zDL_Point(ref TypFigPost.LineL.Pe));
                        work2.PosR.Add(new Geometry.zDL_Point(ref TypFigPost.LineR.Ps));
                        work2.PosR.Add(new Geometry.zDL_Point(ref TypFigPost.LineR.Pe));
                    }
                    work2.FaceNo = coreFaceNo;
                    work2.CLine = TypFigPost.LineCore;
                    work.MatLine.Add(work2);
                }
                if (InData.DrawPartsNo != -1)
                {
                    work.DrawMatLineNo = InData.DrawPartsNo;
                }
            }
            else
            { // ダイヤフラム等
                DrawTypes.FigPost TypFigPost;
                // Single row from the whole-member coordinates with face 0; wCoord still holds
                // work.Material.Coord because the parts loop did not run.
                GetPostWidthLine(ref wCoord, 0, out TypFigPost);
                DrawTypes.MatLine work2 = new DrawTypes.MatLine();
                work2.PosL.Add(new Geometry.zDL_Point(ref TypFigPost.LineL.Ps));
                work2.PosL.Add(new Geometry.zDL_Point(ref TypFigPost.LineL.Pe));
                work2.PosR.Add(new Geometry.zDL_Point(ref TypFigPost.LineR.Ps));
                work2.PosR.Add(new Geometry.zDL_Point(ref TypFigPost.LineR.Pe));
                work.MatLine.Add(work2);
                // ﾀﾞｲﾔﾌﾗﾑは中心線と前面，後面線を取得し、後処理で設定
                ltLine = TypFigPost.LineMF;
                rtLine = TypFigPost.LineMB;
            }
            // The core line is the member core projected onto the XZ plane, whichever branch built
            // the rows.
            Geometry.Geometry3D.Conv.Point3DTo2D(ref MatCore.Core.Ps, Geometry.Geometry3D.enm.ConvPlane.XZ, ref coreLine.Ps);
            Geometry.Geometry3D.Conv.Point3DTo2D(ref MatCore.Core.Pe, Geometry.Geometry3D.enm.ConvPlane.XZ, ref coreLine.Pe);

            work.LfEndCut = 1;
            if (work.LfClose == 0)
            { // ﾒｶﾆ後のみ表示
                work.LfEndCut = 0;
            }
            work.RgEndCut = 1;
            if (work.RgClose == 0)
            { // ﾒｶﾆ後のみ表示
                work.RgEndCut = 0;
            }

            // 端面情報を取得 梁のMatSetAreaは関係が無いのでｺｱﾗｲﾝで処理
            if (work.Material.LF.EdgeID != 0 && InData.DrawArea != 2)
            { // 左端面情報有
                // DrawArea 2 skips the left end face and DrawArea 1 skips the right one, matching
                // the end removed by the cut below. On success the edge's LineR goes to the L
                // output and LineL to the R output, the same crossing used for the width lines.
                if (FillPostSide(0, InData.outMatFaceNo, ref InData, ref work))
                { // 部材面ではないときはFALSEを返す
                    InData.outLEdgeFaceNo = work.LfEdge.FaceNo;
                    InData.outLEdge_LWidthLine = new Geometry.zDL_Line(ref work.LfEdge.LineR);
                    InData.outLEdge_RWidthLine = new Geometry.zDL_Line(ref work.LfEdge.LineL);
                }
            }
            if (work.Material.RG.EdgeID != 0 && InData.DrawArea != 1)
            { // 右端面情報有
                if (FillPostSide(1, InData.outMatFaceNo, ref InData, ref work))
                { // 部材面ではないときはFALSEを返す
                    InData.outREdgeFaceNo = work.RgEdge.FaceNo;
                    InData.outREdge_LWidthLine = new Geometry.zDL_Line(ref work.RgEdge.LineR);
                    InData.outREdge_RWidthLine = new Geometry.zDL_Line(ref work.RgEdge.LineL);
                }
            }


            //=====
            // 表示範囲が指定されていた場合は不要な部分はｶｯﾄしておく
            if (InData.DrawArea != 0)
            {
                // Trimming always moves Pe to the cut point. For DrawArea 2 the lines are reversed
                // first so the other end is cut, then reversed back. With a core from A to B,
                // DrawArea 1 keeps the part starting at A and DrawArea 2 keeps the part ending at
                // B.
                if (InData.DrawArea == 2)
                {
                    Geometry.zDL_Point.Swap(ref coreLine.Ps, ref coreLine.Pe);
                }
                // lengthLine is built from the core line after the possible swap, so it is
                // measured from the opposite end when DrawArea is 2.
                Geometry.zDL_Line lengthLine = OffsetPerpendicularLine(ref coreLine, 0, InData.Length);
                for (int ii = 0; ii < work.MatLine.Count; ii++)
                {
                    DrawTypes.MatLine matLine = (DrawTypes.MatLine)work.MatLine[ii];
                    Geometry.zDL_Point wCross = default(Geometry.zDL_Point);
                    if (InData.DrawArea == 2)
                    { // ﾙｰﾌﾟした中で逆順にしない
                        Geometry.zDL_Point.Swap(ref matLine.CLine.Ps, ref matLine.CLine.Pe);
                        matLine.PosL.Reverse();
                        matLine.PosR.Reverse();
                    }
                    // Both point lists are cut against the same line; the center line then keeps
                    // its end when LineToLine reports no crossing.
                    CutLinePoint(ref lengthLine, ref matLine.PosL);
                    CutLinePoint(ref lengthLine, ref matLine.PosR);
                    if (Geometry.zDLCAD.Cross.LineToLine(ref lengthLine.Ps, ref lengthLine.Pe, ref matLine.CLine.Ps, ref matLine.CLine.Pe, ref wCross))
                    {
                        matLine.CLine.Pe = wCross;
                    }
                    if (InData.DrawArea == 2)
                    { // ﾙｰﾌﾟした中で逆順にしない
                        Geometry.zDL_Point.Swap(ref matLine.CLine.Ps, ref matLine.CLine.Pe);
                        matLine.PosL.Reverse();
                        matLine.PosR.Reverse();
                    }
                }
                Geometry.zDL_Point W2_Cross2 = default(Geometry.zDL_Point);
                // The core line itself is clipped last, and only when it crosses lengthLine.
                if (Geometry.zDLCAD.Cross.LineToLine(ref lengthLine.Ps, ref lengthLine.Pe, ref coreLine.Ps, ref coreLine.Pe, ref W2_Cross2))
                {
                    coreLine.Pe = W2_Cross2;
                }
                if (InData.DrawArea == 2)
                {
                    Geometry.zDL_Point.Swap(ref coreLine.Ps, ref coreLine.Pe);
                }
                // Front and back lines exist only in the single-row case and get the same reverse,
                // clip and restore sequence.
                if (ltLine != null && rtLine != null)
                { // ﾀﾞｲﾔﾌﾗﾑ中心線、前面線、後面線もｶｯﾄ
                    if (InData.DrawArea == 2)
                    { // ﾙｰﾌﾟした中で逆順にしない
                        Geometry.zDL_Point.Swap(ref ltLine.Ps, ref ltLine.Pe);
                        Geometry.zDL_Point.Swap(ref rtLine.Ps, ref rtLine.Pe);
                    }
                    if (Geometry.zDLCAD.Cross.LineToLine(ref lengthLine.Ps, ref lengthLine.Pe, ref ltLine.Ps, ref ltLine.Pe, ref W2_Cross2))
                    {
                        ltLine.Pe = W2_Cross2;
                    }
                    if (Geometry.zDLCAD.Cross.LineToLine(ref lengthLine.Ps, ref lengthLine.Pe, ref rtLine.Ps, ref rtLine.Pe, ref W2_Cross2))
                    {
                        rtLine.Pe = W2_Cross2;
                    }
                    if (InData.DrawArea == 2)
                    { // ﾙｰﾌﾟした中で逆順にしない
                        Geometry.zDL_Point.Swap(ref ltLine.Ps, ref ltLine.Pe);
                        Geometry.zDL_Point.Swap(ref rtLine.Ps, ref rtLine.Pe);
                    }
                }
                // The cut end gets close value 2 so it is not closed: the right end for DrawArea
                // 1, the left end otherwise.
                if (InData.DrawArea == 1)
                {
                    work.RgClose = 2;	//ﾒｶﾆしない
                } 
                else
                {
                    work.LfClose = 2;	//ﾒｶﾆしない
                }

                work.LfItaJ = null;
                work.RgItaJ = null;
            }
            //=====
        }
        //===
        // 裏面切替えチェック        
        private static byte IsSetOnFace(byte coreFaceNo, zLNSFDLiner.Enums.MaterialSet InSet)
        {
            // Returns 1 when the part's set direction is one of the four listed for faces 1 to 4,
            // for example face 2 with HorizontalRightUp; any other face number, including 0,
            // returns 0.
            byte wPartsSidne = coreFaceNo;
            switch (wPartsSidne)
            {
                case 1:
                    if (InSet == zLNSFDLiner.Enums.MaterialSet.VerticalUpRight || InSet == zLNSFDLiner.Enums.MaterialSet.VerticalDownRight || InSet == zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp || InSet == zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown)
                    {
                        return 1;
                    }
                    break;
                case 2:
                    if (InSet == zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft || InSet == zLNSFDLiner.Enums.MaterialSet.VerticalDownRight || InSet == zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp || InSet == zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp)
                    {
                        return 1;
                    }
                    break;
                case 3:
                    if (InSet == zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft || InSet == zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft || InSet == zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp || InSet == zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown)
                    {
                        return 1;
                    }
                    break;
                case 4:
                    if (InSet == zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft || InSet == zLNSFDLiner.Enums.MaterialSet.VerticalUpRight || InSet == zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown || InSet == zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown)
                    {
                        return 1;
                    }
                    break;
            }
            return 0;
        }
        //===
        // 部材面不適合チェック
        private static void CheckPerpendicularFrame(ref zLNSFDLiner.Types.MaterialCoord MatCore, ref Geometry.zDL_Point InAngle, ref byte InOutMatFaceNo)
        {
            // Each face number picks one frame edge from the Ps points of two frame lines
            // projected onto XY: 1 is RD to RU, 2 is RU to LU, 3 is LU to LD, and any other value
            // is LD to RD.
            Geometry.zDL_Line W1_RetLine = new Geometry.zDL_Line();
            switch (InOutMatFaceNo)
            {
                case 1:
                    Geometry.Geometry3D.Conv.Point3DTo2D(ref MatCore.FrameRD.Ps, Geometry.Geometry3D.enm.ConvPlane.XY, ref W1_RetLine.Ps);
                    Geometry.Geometry3D.Conv.Point3DTo2D(ref MatCore.FrameRU.Ps, Geometry.Geometry3D.enm.ConvPlane.XY, ref W1_RetLine.Pe);
                    break;
                case 2:
                    Geometry.Geometry3D.Conv.Point3DTo2D(ref MatCore.FrameRU.Ps, Geometry.Geometry3D.enm.ConvPlane.XY, ref W1_RetLine.Ps);
                    Geometry.Geometry3D.Conv.Point3DTo2D(ref MatCore.FrameLU.Ps, Geometry.Geometry3D.enm.ConvPlane.XY, ref W1_RetLine.Pe);
                    break;
                case 3:
                    Geometry.Geometry3D.Conv.Point3DTo2D(ref MatCore.FrameLU.Ps, Geometry.Geometry3D.enm.ConvPlane.XY, ref W1_RetLine.Ps);
                    Geometry.Geometry3D.Conv.Point3DTo2D(ref MatCore.FrameLD.Ps, Geometry.Geometry3D.enm.ConvPlane.XY, ref W1_RetLine.Pe);
                    break;
                default:
                    Geometry.Geometry3D.Conv.Point3DTo2D(ref MatCore.FrameLD.Ps, Geometry.Geometry3D.enm.ConvPlane.XY, ref W1_RetLine.Ps);
                    Geometry.Geometry3D.Conv.Point3DTo2D(ref MatCore.FrameRD.Ps, Geometry.Geometry3D.enm.ConvPlane.XY, ref W1_RetLine.Pe);
                    break;
            }
            // 角形鉄骨の視線をﾍｸﾄﾙ変換する
            Geometry.zDL_Point wUnitV = default(Geometry.zDL_Point);
            // For example, an edge running along X gives the unit vector (1, 0), whose angle to
            // the (0, 1) view is 90, so the face number is kept; a deviation beyond the 1.0
            // tolerance resets it to 0.
            Geometry.zDLCAD.Vector.LineUnit(ref W1_RetLine.Ps, ref W1_RetLine.Pe, ref wUnitV);
            // 表示面から見た角形鉄骨面と部材は垂直になっているか
            double W4_dbDeg = Geometry.zDLCAD.Angle.Vector2(ref InAngle, ref wUnitV);
            // 部材と角形鉄骨面が垂直ではない場合は対象の部材では無い
            if (!Geometry.zDLCAD.Comp.DEG(W4_dbDeg, 90.0, 1.0))
                InOutMatFaceNo = 0;
        }
        //===
        // 左右配列を指定する
        private static void GetPartPoints(zLNSFDLiner.Types.MaterialParts InParts, byte CoreFaceNo, out List<Geometry.zDL_Point> posL, out List<Geometry.zDL_Point> posR)
        {
            // Wrapper that collects the points with back mode 0, for callers that do not switch
            // faces.
            CollectMaterialPoints(InParts, CoreFaceNo, 0, out posL, out posR);
        }
    }
}
