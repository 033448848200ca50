/*
 * Builds the side-view drawing lines of a column or post member in the X-Z plane and returns them
 * through the SideMatWidth structure. The width lines are one left line and one right line, and
 * the core line is the member's centre line. GetSidePostMatWidth works on a transformed copy of
 * the member: it normalizes its end joint types, decides whether it is a post, and finds which
 * column face it joins. It then builds a left/right line pair for each part, or one pair for the
 * whole member, and writes the accepted pair to outLWidth/outRWidth and the core to outCoreLine.
 * Each pair comes from one of three helpers. GetPostWidthLine picks two frame edges by face number
 * and a front/back flag. GetPostWidthLineP offsets the core by its distance to the upper face.
 * GetPostWidthReal ranks the four frame edges and clips the outermost ones to the start and end
 * planes.
 */
using System;

using Geometry;
using ConvPlane = Geometry.Geometry3D.enm.ConvPlane;
using Chk_RelationLineToPointResult = Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult;

namespace LN
{
    /// <summary>
    /// 部材図描画用クラス
    /// </summary>
    public partial class zLNDrawMaterial
    {
        /// <summary>
        /// 柱側面描画幅・芯ライン取得
        /// </summary>
        /// <param name="robjData">[I/O] 部材図描画幅計算用構造体</param>
        public static void GetSidePostMatWidth(ref DrawTypes.SideMatWidth robjData)
        {
            // The transform and the joint-type resets below act on tMatDraw.Material, the object
            // built here from robjData.Material, rather than on robjData.Material itself.
            DrawTypes.MatDrawSide tMatDraw = new DrawTypes.MatDrawSide();
            tMatDraw.zLNSFDLiner = robjData.zLNSFDLiner;
            tMatDraw.Material = new zLNSFDLiner.Types.Material(ref robjData.Material);
            // With no DrawAffine3D, the coordinates are used as stored.
            if (robjData.DrawAffine3D != null)
            {
                tMatDraw.Material.Transform_Affine3D(ref robjData.DrawAffine3D);
            }
            //配置コードを取得
            zLNSFDLiner.Types.MaterialCoord tAxisCoord = new zLNSFDLiner.Types.MaterialCoord();
            ToMaterialCoord(tMatDraw.Material.LineKind, ref tMatDraw.Material.Coord, out tAxisCoord);

            //継手取得(左端)
            zLNSFDLiner.Types.JointI tJointIL = null;
            zLNSFDLiner.Types.JointT tJointTL = null;
            // The left joint type survives only if its ID resolves to a JointI or JointT record. A
            // failed lookup or any other type becomes None.
            if (tMatDraw.Material.LF.Joint.Type == zLNSFDLiner.Enums.DataType.JointI)
            {
                if (tMatDraw.zLNSFDLiner.Get_JointI(zLNSFDLiner.Enums.IDKind.ID, tMatDraw.Material.LF.Joint.ID, out tJointIL) == false)
                {
                    tMatDraw.Material.LF.Joint.Type = zLNSFDLiner.Enums.DataType.None;
                }
            }
            else if (tMatDraw.Material.LF.Joint.Type == zLNSFDLiner.Enums.DataType.JointT)
            {
                if (tMatDraw.zLNSFDLiner.Get_JointT(zLNSFDLiner.Enums.IDKind.ID, tMatDraw.Material.LF.Joint.ID, out tJointTL) == false)
                {
                    tMatDraw.Material.LF.Joint.Type = zLNSFDLiner.Enums.DataType.None;
                }
            }
            else
            {
                tMatDraw.Material.LF.Joint.Type = zLNSFDLiner.Enums.DataType.None;
            }

            //継手取得(右端)
            zLNSFDLiner.Types.JointI tJointIR = null;
            zLNSFDLiner.Types.JointT tJointTR = null;
            // Same rule for the right end: an unresolved ID or any type other than JointI/JointT
            // is reset to None.
            if (tMatDraw.Material.RG.Joint.Type == zLNSFDLiner.Enums.DataType.JointI)
            {
                if (tMatDraw.zLNSFDLiner.Get_JointI(zLNSFDLiner.Enums.IDKind.ID, tMatDraw.Material.RG.Joint.ID, out tJointIR) == false)
                {
                    tMatDraw.Material.RG.Joint.Type = zLNSFDLiner.Enums.DataType.None;
                }
            }
            else if (tMatDraw.Material.RG.Joint.Type == zLNSFDLiner.Enums.DataType.JointT)
            {
                if (tMatDraw.zLNSFDLiner.Get_JointT(zLNSFDLiner.Enums.IDKind.ID, tMatDraw.Material.RG.Joint.ID, out tJointTR) == false)
                {
                    tMatDraw.Material.RG.Joint.Type = zLNSFDLiner.Enums.DataType.None;
                }
            }
            else
            {
                tMatDraw.Material.RG.Joint.Type = zLNSFDLiner.Enums.DataType.None;
            }

            tMatDraw.FrameDraw = 1;
            tMatDraw.LfClose = 1;
            tMatDraw.RgClose = 1;

            //ポスト材かどうかチェック
            byte tbytPostFlg = 0;
            SteelFrame.BarModel.BarTypes.Material tBzMaterial;
            // Only the first part's bar material is checked. With no parts, or if that lookup
            // fails, the member is treated as not a post.
            if (tMatDraw.Material.Parts.Count != 0)
            {
                if (robjData.zLNSFDLiner.Get_BzMaterial(tMatDraw.Material.Parts[0].BzMatID, out tBzMaterial) == true)
                {
                    // Any of the three post shapes (Post, PostGantry, PostGantryJack) sets the
                    // post flag.
                    if (tBzMaterial.Shape == SteelFrame.BarModel.BarEnums.Shape.Post || tBzMaterial.Shape == SteelFrame.BarModel.BarEnums.Shape.PostGantry || tBzMaterial.Shape == SteelFrame.BarModel.BarEnums.Shape.PostGantryJack)
                    {
                        tbytPostFlg = 1;
                    }
                }
            }

            // 柱面(シース以外)接合?
            zDL_Point tPerT = new zDL_Point(0, 1);
            zLNSFDLiner.Types.MaterialCoord tCoord1 = (zLNSFDLiner.Types.MaterialCoord)tMatDraw.Material.Coord;
            // Finds the column face the whole member's coordinates sit on, returning 0 when there
            // is none. tPerT starts as (0, 1) and is passed by ref to this call and to the check
            // below.
            byte tbytFaceNo = zLNSFDLiner.Get_CoordFaceNo_Column(ref tCoord1, ref tPerT, false, 1);
            if (tbytFaceNo != 0)
            {
                // Runs only for a non-zero face, and may change both tbytFaceNo and tPerT by ref
                // before they are used for the parts.
                CheckPerpendicularFrame(ref tCoord1, ref tPerT, ref tbytFaceNo);
            }

            // The core line is taken from the whole member's coordinates now, before the loop
            // below reuses tCoord1 for each part. This line becomes outCoreLine at the end.
            zDL_Line tMB = new zDL_Line();
            Geometry.Geometry3D.Conv.Point3DTo2D(ref tCoord1.Core.Ps, ConvPlane.XZ2D, ref tMB.Ps);
            Geometry.Geometry3D.Conv.Point3DTo2D(ref tCoord1.Core.Pe, ConvPlane.XZ2D, ref tMB.Pe);

            byte tbytFrameDraw = 0;
            // Posts and face-joined members get one width pair per part. Any other member gets a
            // single pair from the whole member with face 0, which routes to GetPostWidthReal.
            if (tbytPostFlg == 1 || tbytFaceNo != 0)
            {
                for (int tIndex = 0; tIndex < tMatDraw.Material.Parts.Count; tIndex++)
                {
                    tCoord1 = (zLNSFDLiner.Types.MaterialCoord)tMatDraw.Material.Parts[tIndex].Coord;
                    //継手が柱面についた時も変更する
                    if (tMatDraw.Material.MstKind == SteelMaster.Enums.MstKind.SRCColumn) tbytFaceNo = zLNSFDLiner.Get_CoordFaceNo_Column(ref tCoord1, ref tPerT, true, 1);

                    DrawTypes.FigPost tMatWidthLine;
                    // Non-post parts use the face-based edge pair, while posts use the offset
                    // construction, which ignores the face number.
                    if (tbytPostFlg != 1) GetPostWidthLine(ref tCoord1, tbytFaceNo, out tMatWidthLine);
                    else GetPostWidthLineP(ref tCoord1, out tMatWidthLine);

                    // Each MatLine holds two points per side, describing one segment, plus the
                    // face it was built for.
                    DrawTypes.MatLine tMatLine = new DrawTypes.MatLine();
                    tMatLine.PosL.Add(new zDL_Point(ref tMatWidthLine.LineL.Ps));
                    tMatLine.PosL.Add(new zDL_Point(ref tMatWidthLine.LineL.Pe));
                    tMatLine.PosR.Add(new zDL_Point(ref tMatWidthLine.LineR.Ps));
                    tMatLine.PosR.Add(new zDL_Point(ref tMatWidthLine.LineR.Pe));
                    tMatLine.FaceNo = tbytFaceNo;
                    tMatDraw.MatLine.Add(tMatLine);
                }
            }
            else
            {
                // Setting tbytFrameDraw to 1 makes the range below cover the whole list, which
                // here is the single entry at index 0.
                tbytFrameDraw = 1;
                DrawTypes.FigPost tMatWidthLine;
                GetPostWidthLine(ref tCoord1, 0, out tMatWidthLine);
                DrawTypes.MatLine tMatLine = new DrawTypes.MatLine();
                tMatLine.PosL.Add(new zDL_Point(ref tMatWidthLine.LineL.Ps));
                tMatLine.PosL.Add(new zDL_Point(ref tMatWidthLine.LineL.Pe));
                tMatLine.PosR.Add(new zDL_Point(ref tMatWidthLine.LineR.Ps));
                tMatLine.PosR.Add(new zDL_Point(ref tMatWidthLine.LineR.Pe));
                tMatDraw.MatLine.Add(tMatLine);
            }

            int tIndexS;
            int tIndexE;
            if (tbytFrameDraw == 1)
            {
                tIndexS = 0;
                tIndexE = tMatDraw.MatLine.Count - 1;
            }
            else
            {
                // For per-part lines, the part indices to use come from GetPartRange, based on the
                // FaceNo and DView values held in tMatDraw.
                GetPartRange(ref tMatDraw.Material, tMatDraw.FaceNo, tMatDraw.DView, out tIndexS, out tIndexE);
            }

            // Each accepted entry clears and replaces the previous output, so the last accepted
            // index in the range wins. If tIndexS exceeds tIndexE, the widths are left untouched
            // and only the core line is written.
            for (int i = tIndexS; i <= tIndexE; i++)
            {
                DrawTypes.MatLine tMatLine = (DrawTypes.MatLine)tMatDraw.MatLine[i];
                //既に同じ位置に存在するかチェック?
                bool tbolAdd = true;
                // The left side is replaced when outLWidth is empty, when its first figure is not
                // a Line, or when the candidate's first left point lies on that existing line
                // (OnLine).
                if (robjData.outLWidth.Count != 0 && robjData.outLWidth[0].Kind == zLNSFDLiner.Enums.Figure2DKind.Line)
                {
                    zDL_Point tPos = tMatLine.PosL[0];
                    zDL_Line tMatWidthLine = (zDL_Line)robjData.outLWidth[0].Figure;
                    if (Geometry.zDLCAD.Check.RelationLineToPoint(ref tPos, ref tMatWidthLine.Ps, ref tMatWidthLine.Pe) != Chk_RelationLineToPointResult.OnLine)
                    {
                        tbolAdd = false;
                    }
                }
                if (tbolAdd == true)
                {
                    // Writes PosL.Count - 1 segments joining consecutive points, which is one
                    // segment for the two points added above.
                    robjData.outLWidth.Clear();
                    for (int tIndex = 0; tIndex < tMatLine.PosL.Count - 1; tIndex++)
                    {
                        robjData.outLWidth.Add(new zLNSFDLiner.Types.Figure2D(new zDL_Line(tMatLine.PosL[tIndex], tMatLine.PosL[tIndex + 1])));
                    }
                }
                tbolAdd = true;
                // The right side is replaced when outRWidth is empty, when its first figure is not
                // a Line, or when the candidate's first right point has the relation OutSideEnd to
                // the existing line.
                if (robjData.outRWidth.Count != 0 && robjData.outRWidth[0].Kind == zLNSFDLiner.Enums.Figure2DKind.Line)
                {
                    zDL_Point tPos = tMatLine.PosR[0];
                    zDL_Line tMatWidthLine = (zDL_Line)robjData.outRWidth[0].Figure;
                    if (Geometry.zDLCAD.Check.RelationLineToPoint(ref tPos, ref tMatWidthLine.Ps, ref tMatWidthLine.Pe) != Chk_RelationLineToPointResult.OutSideEnd)
                    {
                        tbolAdd = false;
                    }
                }
                if (tbolAdd == true)
                {
                    robjData.outRWidth.Clear();
                    for (int tIndex = 0; tIndex < tMatLine.PosR.Count - 1; tIndex++)
                    {
                        robjData.outRWidth.Add(new zLNSFDLiner.Types.Figure2D(new zDL_Line(tMatLine.PosR[tIndex], tMatLine.PosR[tIndex + 1])));
                    }
                }
            }
            // The core line is always written, whether or not either width side was replaced.
            robjData.outCoreLine = new zLNSFDLiner.Types.Figure2D(new zDL_Line(ref tMB));
        }
        /// <summary>
        /// 部材幅取得(X-Z平面として幅取得)
        /// </summary>
        /// <param name="vobjCoord">[I]  配置コード</param>
        /// <param name="vbytDFaceNo">[I]  描画対象面Ｎｏ</param>
        /// <param name="robjData">[O]  部材幅</param>
         public static void GetPostWidthLine(ref zLNSFDLiner.Types.MaterialCoord vobjCoord, byte vbytDFaceNo, out DrawTypes.FigPost robjData)
        {
            // Default front-side overload: it forwards with vbytBackFlg = 0.
            GetPostWidthLine(ref vobjCoord, vbytDFaceNo, 0, out robjData);
        }
        public static void GetPostWidthLine(ref zLNSFDLiner.Types.MaterialCoord vobjCoord, byte vbytDFaceNo, byte vbytBackFlg, out DrawTypes.FigPost robjData)
        {
            // LineCore and DFaceNo are always set. LineL/LineR are filled only for faces 0 to 4,
            // so any other face number leaves them as the new FigPost holds them.
            robjData = new DrawTypes.FigPost();
            robjData.DFaceNo = vbytDFaceNo;
            // The XZ2D conversion keeps X and Z, the same pairing GetPostWidthLineP builds by hand
            // from .X and .Z.
            Geometry.Geometry3D.Conv.Point3DTo2D(ref vobjCoord.Core.Ps, ConvPlane.XZ2D, ref robjData.LineCore.Ps);
            Geometry.Geometry3D.Conv.Point3DTo2D(ref vobjCoord.Core.Pe, ConvPlane.XZ2D, ref robjData.LineCore.Pe);

            // Face 0 means no specific face, so the width is measured from the real frame edges by
            // GetPostWidthReal. Faces 1 to 4 each select a fixed pair of frame edges.
            if (vbytDFaceNo != 0)
            {
                switch (vbytDFaceNo)
                {
                    // Face 1 tests the flag the other way round from the other cases. A non-zero
                    // back flag gives L = FrameLD, R = FrameLU, while 0 gives L = FrameRD, R =
                    // FrameRU.
                    case 1:
                        {
                            if (vbytBackFlg != 0)
                            {
                                Geometry.Geometry3D.Conv.Point3DTo2D(ref vobjCoord.FrameLD.Ps, ConvPlane.XZ2D, ref robjData.LineL.Ps);
                                Geometry.Geometry3D.Conv.Point3DTo2D(ref vobjCoord.FrameLD.Pe, ConvPlane.XZ2D, ref robjData.LineL.Pe);
                                Geometry.Geometry3D.Conv.Point3DTo2D(ref vobjCoord.FrameLU.Ps, ConvPlane.XZ2D, ref robjData.LineR.Ps);
                                Geometry.Geometry3D.Conv.Point3DTo2D(ref vobjCoord.FrameLU.Pe, ConvPlane.XZ2D, ref robjData.LineR.Pe);
                            }
                            else
                            {
                                Geometry.Geometry3D.Conv.Point3DTo2D(ref vobjCoord.FrameRD.Ps, ConvPlane.XZ2D, ref robjData.LineL.Ps);
                                Geometry.Geometry3D.Conv.Point3DTo2D(ref vobjCoord.FrameRD.Pe, ConvPlane.XZ2D, ref robjData.LineL.Pe);
                                Geometry.Geometry3D.Conv.Point3DTo2D(ref vobjCoord.FrameRU.Ps, ConvPlane.XZ2D, ref robjData.LineR.Ps);
                                Geometry.Geometry3D.Conv.Point3DTo2D(ref vobjCoord.FrameRU.Pe, ConvPlane.XZ2D, ref robjData.LineR.Pe);

                            }
                            break;
                        }
                    // Face 2: the front gives L = FrameRU, R = FrameLU, and the back gives L =
                    // FrameRD, R = FrameLD.
                    case 2:
                        {
                            if (vbytBackFlg == 0)
                            {
                                Geometry.Geometry3D.Conv.Point3DTo2D(ref vobjCoord.FrameRU.Ps, ConvPlane.XZ2D, ref robjData.LineL.Ps);
                                Geometry.Geometry3D.Conv.Point3DTo2D(ref vobjCoord.FrameRU.Pe, ConvPlane.XZ2D, ref robjData.LineL.Pe);
                                Geometry.Geometry3D.Conv.Point3DTo2D(ref vobjCoord.FrameLU.Ps, ConvPlane.XZ2D, ref robjData.LineR.Ps);
                                Geometry.Geometry3D.Conv.Point3DTo2D(ref vobjCoord.FrameLU.Pe, ConvPlane.XZ2D, ref robjData.LineR.Pe);
                            }
                            else
                            {
                                Geometry.Geometry3D.Conv.Point3DTo2D(ref vobjCoord.FrameRD.Ps, ConvPlane.XZ2D, ref robjData.LineL.Ps);
                                Geometry.Geometry3D.Conv.Point3DTo2D(ref vobjCoord.FrameRD.Pe, ConvPlane.XZ2D, ref robjData.LineL.Pe);
                                Geometry.Geometry3D.Conv.Point3DTo2D(ref vobjCoord.FrameLD.Ps, ConvPlane.XZ2D, ref robjData.LineR.Ps);
                                Geometry.Geometry3D.Conv.Point3DTo2D(ref vobjCoord.FrameLD.Pe, ConvPlane.XZ2D, ref robjData.LineR.Pe);
                            }
                            break;
                        }
                    // Face 3: the front gives L = FrameLU, R = FrameLD, and the back gives L =
                    // FrameRU, R = FrameRD.
                    case 3:
                        {
                            if (vbytBackFlg == 0)
                            {
                                Geometry.Geometry3D.Conv.Point3DTo2D(ref vobjCoord.FrameLU.Ps, ConvPlane.XZ2D, ref robjData.LineL.Ps);
                                Geometry.Geometry3D.Conv.Point3DTo2D(ref vobjCoord.FrameLU.Pe, ConvPlane.XZ2D, ref robjData.LineL.Pe);
                                Geometry.Geometry3D.Conv.Point3DTo2D(ref vobjCoord.FrameLD.Ps, ConvPlane.XZ2D, ref robjData.LineR.Ps);
                                Geometry.Geometry3D.Conv.Point3DTo2D(ref vobjCoord.FrameLD.Pe, ConvPlane.XZ2D, ref robjData.LineR.Pe);
                            }
                            else
                            {
                                Geometry.Geometry3D.Conv.Point3DTo2D(ref vobjCoord.FrameRU.Ps, ConvPlane.XZ2D, ref robjData.LineL.Ps);
                                Geometry.Geometry3D.Conv.Point3DTo2D(ref vobjCoord.FrameRU.Pe, ConvPlane.XZ2D, ref robjData.LineL.Pe);
                                Geometry.Geometry3D.Conv.Point3DTo2D(ref vobjCoord.FrameRD.Ps, ConvPlane.XZ2D, ref robjData.LineR.Ps);
                                Geometry.Geometry3D.Conv.Point3DTo2D(ref vobjCoord.FrameRD.Pe, ConvPlane.XZ2D, ref robjData.LineR.Pe);

                            }
                            break;
                        }
                    // Face 4: the front gives L = FrameLD, R = FrameRD, and the back gives L =
                    // FrameLU, R = FrameRU.
                    case 4:
                        {
                            if (vbytBackFlg == 0)
                            {
                                Geometry.Geometry3D.Conv.Point3DTo2D(ref vobjCoord.FrameLD.Ps, ConvPlane.XZ2D, ref robjData.LineL.Ps);
                                Geometry.Geometry3D.Conv.Point3DTo2D(ref vobjCoord.FrameLD.Pe, ConvPlane.XZ2D, ref robjData.LineL.Pe);
                                Geometry.Geometry3D.Conv.Point3DTo2D(ref vobjCoord.FrameRD.Ps, ConvPlane.XZ2D, ref robjData.LineR.Ps);
                                Geometry.Geometry3D.Conv.Point3DTo2D(ref vobjCoord.FrameRD.Pe, ConvPlane.XZ2D, ref robjData.LineR.Pe);

                            }
                            else
                            {
                                Geometry.Geometry3D.Conv.Point3DTo2D(ref vobjCoord.FrameLU.Ps, ConvPlane.XZ2D, ref robjData.LineL.Ps);
                                Geometry.Geometry3D.Conv.Point3DTo2D(ref vobjCoord.FrameLU.Pe, ConvPlane.XZ2D, ref robjData.LineL.Pe);
                                Geometry.Geometry3D.Conv.Point3DTo2D(ref vobjCoord.FrameRU.Ps, ConvPlane.XZ2D, ref robjData.LineR.Ps);
                                Geometry.Geometry3D.Conv.Point3DTo2D(ref vobjCoord.FrameRU.Pe, ConvPlane.XZ2D, ref robjData.LineR.Pe);

                            }
                            break;
                        }
                }


            }
            else
            {
                // GetPostWidthReal fills LineL, LineR, LineMF and LineMB in place, keeping the
                // LineCore and DFaceNo set above.
                GetPostWidthReal(ref vobjCoord, ref robjData);
            }
        }


        /// <summary>
        /// 部材幅取得(X-Z平面として幅取得)
        /// </summary>
        /// <param name="vobjCoord">[I]  配置コード</param>
        /// <param name="robjData">[O]  部材幅</param>
        public static void GetPostWidthLineP(ref zLNSFDLiner.Types.MaterialCoord vobjCoord, out DrawTypes.FigPost robjData)
        {
            robjData = new DrawTypes.FigPost();
            robjData.LineCore = new zDL_Line(new zDL_Point(vobjCoord.Core.Ps.X, vobjCoord.Core.Ps.Z), new zDL_Point(vobjCoord.Core.Pe.X, vobjCoord.Core.Pe.Z));
            Geometry.zDLPlane3D tPlaneF = new Geometry.zDLPlane3D();
            // This plane passes through both upper edges, using FrameLU.Ps, FrameRU.Ps and
            // FrameRU.Pe. The core start's perpendicular distance to it serves as the offset for
            // both sides.
            tPlaneF.CalcPlane(ref vobjCoord.FrameLU.Ps, ref vobjCoord.FrameRU.Ps, ref vobjCoord.FrameRU.Pe);
            double tDis = tPlaneF.Dis_Vertical(ref vobjCoord.Core.Ps);

            Geometry.zDLPlane3D tPlaneE2;
            tPlaneE2 = new Geometry.zDLPlane3D();
            // tPlaneE2 is the end-cap plane through the three Pe corners. tPlaneF is then
            // overwritten with the start-cap plane through the Ps corners, so the upper-face plane
            // is no longer needed after tDis.
            tPlaneE2.CalcPlane(ref vobjCoord.FrameLU.Pe, ref vobjCoord.FrameLD.Pe, ref vobjCoord.FrameRU.Pe);
            tPlaneF.CalcPlane(ref vobjCoord.FrameLU.Ps, ref vobjCoord.FrameLD.Ps, ref vobjCoord.FrameRU.Ps);

            zDL_Line tLine = new zDL_Line();
            Geometry.Geometry3D.Conv.Point3DTo2D(ref vobjCoord.Core.Ps, ConvPlane.XZ2D, ref tLine.Ps);
            Geometry.Geometry3D.Conv.Point3DTo2D(ref vobjCoord.Core.Pe, ConvPlane.XZ2D, ref tLine.Pe);

            // Offsets the projected core by tDis, then lifts the result back to 3D. Its Z comes
            // from the 2D Y and its Y from the core ends, so it can be clipped against the 3D cap
            // planes.
            Geometry.zDLCAD.Offset.Line(tDis, ref tLine.Ps, ref tLine.Pe, ref tLine);
            Geometry.zDL_3DLine tLineL = new Geometry.zDL_3DLine();
            tLineL.Ps.X = tLine.Ps.X;
            tLineL.Ps.Y = vobjCoord.Core.Ps.Y;
            tLineL.Ps.Z = tLine.Ps.Y;
            tLineL.Pe.X = tLine.Pe.X;
            tLineL.Pe.Y = vobjCoord.Core.Pe.Y;
            tLineL.Pe.Z = tLine.Pe.Y;
            Geometry.zDL_3DPoint tPos = new Geometry.zDL_3DPoint();

            // The end is clipped to the end-cap plane first and then the start to the start-cap
            // plane, both within 0.001. If a crossing is not found, that endpoint keeps its offset
            // position.
            if (tPlaneE2.CrossPlaneToLine(ref tLineL, ref tPos, 0.001) == true)
            {
                tLineL.Pe = tPos;
            }
            if (tPlaneF.CrossPlaneToLine(ref tLineL, ref tPos, 0.001) == true)
            {
                tLineL.Ps = tPos;
            }
            // LineL is the clipped 3D line projected back to X and Z.
            robjData.LineL = new zDL_Line(new zDL_Point(tLineL.Ps.X, tLineL.Ps.Z), new zDL_Point(tLineL.Pe.X, tLineL.Pe.Z));

            // The core is projected again because Offset.Line wrote its result into tLine.
            // Offsetting that result would shift the right line from the left line instead of from
            // the core.
            Geometry.Geometry3D.Conv.Point3DTo2D(ref vobjCoord.Core.Ps, ConvPlane.XZ2D, ref tLine.Ps);
            Geometry.Geometry3D.Conv.Point3DTo2D(ref vobjCoord.Core.Pe, ConvPlane.XZ2D, ref tLine.Pe);
            // The right line is offset the opposite way. For example, with tDis = 50 the two lines
            // sit on either side of the core, each offset by 50, before clipping.
            Geometry.zDLCAD.Offset.Line(tDis * -1, ref tLine.Ps, ref tLine.Pe, ref tLine);

            Geometry.zDL_3DLine tLineR = new Geometry.zDL_3DLine();
            tLineR.Ps.X = tLine.Ps.X;
            tLineR.Ps.Y = vobjCoord.Core.Ps.Y;
            tLineR.Ps.Z = tLine.Ps.Y;
            tLineR.Pe.X = tLine.Pe.X;
            tLineR.Pe.Y = vobjCoord.Core.Pe.Y;
            tLineR.Pe.Z = tLine.Pe.Y;
            // Clipped the same way as the left line, reusing tPos. A failed crossing again leaves
            // the offset endpoint in place.
            if (tPlaneE2.CrossPlaneToLine(ref tLineR, ref tPos, 0.001) == true)
            {
                tLineR.Pe = tPos;
            }
            if (tPlaneF.CrossPlaneToLine(ref tLineR, ref tPos, 0.001) == true)
            {
                tLineR.Ps = tPos;
            }
            robjData.LineR = new zDL_Line(new zDL_Point(tLineR.Ps.X, tLineR.Ps.Z), new zDL_Point(tLineR.Pe.X, tLineR.Pe.Z));
        }
        /// <summary>
        /// 部材幅取得(X-Z平面として幅取得)
        /// </summary>
        /// <param name="vobjCoord">[I]  配置コード</param>
        /// <param name="robjDataPostFig">[O]  部材幅</param>
        public static void GetPostWidthReal(ref zLNSFDLiner.Types.MaterialCoord vobjCoord, ref DrawTypes.FigPost robjDataPostFig)
        {
            // This reference line runs along X at Z = 0 in the X-Z view, from (0,0) to (100,0).
            // Each frame edge is ranked by the X where it crosses this line.
            zDL_Line tLineBL = new zDL_Line();
            tLineBL.Ps.X = 0;
            tLineBL.Ps.Y = 0;
            tLineBL.Pe.X = 100.0;
            tLineBL.Pe.Y = tLineBL.Ps.Y;

            Geometry.zDL_3DLine tPFrame;
            tPFrame = vobjCoord.FrameLU;
            // FrameLU is the first candidate for all four extremes (left, right, front, back), and
            // later edges only replace it.
            zDL_Line tMatWidthLineL = new zDL_Line(new zDL_Point(tPFrame.Ps.X, tPFrame.Ps.Z), new zDL_Point(tPFrame.Pe.X, tPFrame.Pe.Z));

            double tCrossL = 0;
            byte tbytYesNoFlg = 0;
            zDL_Point tPosL = new zDL_Point();
            // If FrameLU does not cross the reference line, flag 1 switches every edge's ranking
            // value to its start Z instead of a crossing X.
            if (Geometry.zDLCAD.Cross.LineToLine(ref tLineBL, ref tMatWidthLineL, ref tPosL) == false)
            {
                tbytYesNoFlg = 1;
                tCrossL = tPFrame.Ps.Z;
            }
            else
            {
                tCrossL = tPosL.X;
            }

            // The right, front and back extremes start from FrameLU's values, so the loop only
            // compares the other three edges against it.
            double tCrossR = tCrossL;
            zDL_Line tMatWidthLineR = new zDL_Line(ref tMatWidthLineL);
            double tCrossF = tPFrame.Ps.Y;

            zDL_Line tMatWidthLineF = new zDL_Line(ref tMatWidthLineL);
            double tCrossB = tCrossF;

            zDL_Line tMatWidthLineB = new zDL_Line(ref tMatWidthLineL);

            // Visits the remaining edges in the order FrameRU, FrameLD, FrameRD.
            for (int i = 0; i < 3; i++)
            {
                switch (i)
                {
                    case 0:
                        {
                            tPFrame = vobjCoord.FrameRU;
                            break;
                        }
                    case 1:
                        {
                            tPFrame = vobjCoord.FrameLD;
                            break;
                        }
                    default:
                        {
                            tPFrame = vobjCoord.FrameRD;
                            break;
                        }
                }
                zDL_Line tPMatWidthLine;

                if (tbytYesNoFlg != 1)
                {
                    tPMatWidthLine = new zDL_Line();
                    Geometry.Geometry3D.Conv.Point3DTo2D(ref tPFrame.Ps, ConvPlane.XZ2D, ref tPMatWidthLine.Ps);
                    Geometry.Geometry3D.Conv.Point3DTo2D(ref tPFrame.Pe, ConvPlane.XZ2D, ref tPMatWidthLine.Pe);
                    Geometry.zDLCAD.Cross.LineToLine(ref tLineBL, ref tPMatWidthLine, ref tPosL);
                }
                else
                {
                    // In flag-1 mode, tPosL.X carries the edge's start Z, so the same comparisons
                    // below work on Z.
                    tPosL.X = tPFrame.Ps.Z;
                }

                // With flag 0 the left line takes the smallest crossing X and the right line the
                // largest. Flag 1 reverses this, so the left line takes the largest Z. Ties keep
                // the earlier edge: for crossings LU -30, RU 30, LD -30, RD 30, left stays LU and
                // right becomes RU.
                if ((tbytYesNoFlg == 0 && tCrossL > tPosL.X) || (tbytYesNoFlg == 1 && tCrossL < tPosL.X))
                {
                    tCrossL = tPosL.X;
                    Geometry.Geometry3D.Conv.Point3DTo2D(ref tPFrame.Ps, ConvPlane.XZ2D, ref tMatWidthLineL.Ps);
                    Geometry.Geometry3D.Conv.Point3DTo2D(ref tPFrame.Pe, ConvPlane.XZ2D, ref tMatWidthLineL.Pe);
                }
                if ((tbytYesNoFlg == 0 && tCrossR < tPosL.X) || (tbytYesNoFlg == 1 && tCrossR > tPosL.X))
                {
                    tCrossR = tPosL.X;
                    Geometry.Geometry3D.Conv.Point3DTo2D(ref tPFrame.Ps, ConvPlane.XZ2D, ref tMatWidthLineR.Ps);
                    Geometry.Geometry3D.Conv.Point3DTo2D(ref tPFrame.Pe, ConvPlane.XZ2D, ref tMatWidthLineR.Pe);
                }

                // Front takes the edge with the smallest start Y and back the one with the
                // largest, with ties kept. For start Y values LU 100, RU 100, LD 0, RD 0, front is
                // LD and back stays LU.
                if (tCrossF > tPFrame.Ps.Y)
                {
                    tCrossF = tPFrame.Ps.Y;
                    Geometry.Geometry3D.Conv.Point3DTo2D(ref tPFrame.Ps, ConvPlane.XZ2D, ref tMatWidthLineF.Ps);
                    Geometry.Geometry3D.Conv.Point3DTo2D(ref tPFrame.Pe, ConvPlane.XZ2D, ref tMatWidthLineF.Pe);
                }
                if (tCrossB < tPFrame.Ps.Y)
                {
                    tCrossB = tPFrame.Ps.Y;
                    Geometry.Geometry3D.Conv.Point3DTo2D(ref tPFrame.Ps, ConvPlane.XZ2D, ref tMatWidthLineB.Ps);
                    Geometry.Geometry3D.Conv.Point3DTo2D(ref tPFrame.Pe, ConvPlane.XZ2D, ref tMatWidthLineB.Pe);
                }
            }

            // Two copies of the core are shifted by -100 and +100, along X normally or along Z in
            // flag-1 mode. That is the same axis the left/right ranking used, so a line joining
            // them crosses all the chosen edges.
            Geometry.zDL_3DLine tMLinePlane1 = new Geometry.zDL_3DLine(ref vobjCoord.Core);
            Geometry.zDL_3DLine tMLinePlane2 = new Geometry.zDL_3DLine(ref vobjCoord.Core);

            if (tbytYesNoFlg != 1)
            {
                tMLinePlane1.Ps.X -= 100;
                tMLinePlane1.Pe.X -= 100;
                tMLinePlane2.Ps.X += 100;
                tMLinePlane2.Pe.X += 100;
            }
            else
            {
                tMLinePlane1.Ps.Z -= 100;
                tMLinePlane1.Pe.Z -= 100;
                tMLinePlane2.Ps.Z += 100;
                tMLinePlane2.Pe.Z += 100;
            }
            Geometry.zDLPlane3D tPlaneF = new Geometry.zDLPlane3D();
            // The start plane passes through FrameLU.Ps, FrameLD.Ps and FrameRD.Ps. Where a
            // shifted core crosses it within 0.001, that crossing becomes the copy's start, and
            // otherwise the shifted start is kept.
            tPlaneF.CalcPlane(ref vobjCoord.FrameLU.Ps, ref vobjCoord.FrameLD.Ps, ref vobjCoord.FrameRD.Ps);
            Geometry.zDL_3DPoint tPos = new Geometry.zDL_3DPoint();
            if (tPlaneF.CrossPlaneToLine(ref tMLinePlane1, ref tPos, 0.001) == true)
            {
                tMLinePlane1.Ps = tPos;
            }
            if (tPlaneF.CrossPlaneToLine(ref tMLinePlane2, ref tPos, 0.001) == true)
            {
                tMLinePlane2.Ps = tPos;
            }
            // The plane is rebuilt from the Pe corners to clip both copies' ends the same way.
            tPlaneF.CalcPlane(ref vobjCoord.FrameLU.Pe, ref vobjCoord.FrameLD.Pe, ref vobjCoord.FrameRD.Pe);
            if (tPlaneF.CrossPlaneToLine(ref tMLinePlane1, ref tPos, 0.001) == true)
            {
                tMLinePlane1.Pe = tPos;
            }
            if (tPlaneF.CrossPlaneToLine(ref tMLinePlane2, ref tPos, 0.001) == true)
            {
                tMLinePlane2.Pe = tPos;
            }

            // The two clipped starts, projected to X-Z, form a segment across the member at its
            // start. Each chosen edge line is intersected with this segment to get its output
            // start point.
            zDL_Line tMatWidthPlane = new zDL_Line();
            Geometry.Geometry3D.Conv.Point3DTo2D(ref tMLinePlane1.Ps, ConvPlane.XZ2D, ref tMatWidthPlane.Ps);
            Geometry.Geometry3D.Conv.Point3DTo2D(ref tMLinePlane2.Ps, ConvPlane.XZ2D, ref tMatWidthPlane.Pe);


            Geometry.zDLCAD.Cross.LineToLine(ref tMatWidthPlane, ref tMatWidthLineL, ref robjDataPostFig.LineL.Ps);
            Geometry.zDLCAD.Cross.LineToLine(ref tMatWidthPlane, ref tMatWidthLineR, ref robjDataPostFig.LineR.Ps);
            Geometry.zDLCAD.Cross.LineToLine(ref tMatWidthPlane, ref tMatWidthLineF, ref robjDataPostFig.LineMF.Ps);
            Geometry.zDLCAD.Cross.LineToLine(ref tMatWidthPlane, ref tMatWidthLineB, ref robjDataPostFig.LineMB.Ps);

            // The same segment is rebuilt from the clipped ends, giving the end point of all four
            // output lines.
            Geometry.Geometry3D.Conv.Point3DTo2D(ref tMLinePlane1.Pe, ConvPlane.XZ2D, ref tMatWidthPlane.Ps);
            Geometry.Geometry3D.Conv.Point3DTo2D(ref tMLinePlane2.Pe, ConvPlane.XZ2D, ref tMatWidthPlane.Pe);

            Geometry.zDLCAD.Cross.LineToLine(ref tMatWidthPlane, ref tMatWidthLineL, ref robjDataPostFig.LineL.Pe);
            Geometry.zDLCAD.Cross.LineToLine(ref tMatWidthPlane, ref tMatWidthLineR, ref robjDataPostFig.LineR.Pe);
            Geometry.zDLCAD.Cross.LineToLine(ref tMatWidthPlane, ref tMatWidthLineF, ref robjDataPostFig.LineMF.Pe);
            Geometry.zDLCAD.Cross.LineToLine(ref tMatWidthPlane, ref tMatWidthLineB, ref robjDataPostFig.LineMB.Pe);

        }

    }

}
