/*
 * Builds placement matrices and center lines for straight materials, and declares the data holders
 * used when drawing material sides. Get_FlatMatrix_Material takes one part's upper center line
 * from the per-part Get_Center_Straight. It composes a translation and rotations that carry that
 * line into a local frame, then levels the top width edge. For Column or Post inputs with PIPE or
 * LR shapes it may add a roll about the core. Vertical sets take center lines from the web plane
 * when TryGetWebCenterLines succeeds, and otherwise from zLNMatDetail3D.MakeMatCore3D_Straight.
 * Horizontal sets use midpoints of frame edges. The DrawTypes classes only hold data; some have
 * copy constructors and 2D affine transforms.
 */
using System.Collections.Generic;

//部材寸法の取得
namespace LN
{
    /// <summary>
    /// 材料の表示クラス
    /// </summary>
    public partial class zLNDrawMaterial
    {
        #region クラス　メンバー

        /// <summary>
        /// 材料配置マトリックス取得
        /// </summary>
        public static void Get_FlatMatrix_Material(out Geometry.zDLAffine3D robjMatrix,
                                                   out Geometry.zDL_3DPoint rusrLPos,
                                                   ref zLNSFDLiner.Types.Material vobjMaterial,
                                                   int vintPartsNo,
                                                   zLNSFDLiner vobjSFDLiner, bool vblnPipeAuto)
        {
            // Def
            robjMatrix = new Geometry.zDLAffine3D();         // 材料配置マトリックス
            // Both out values are assigned before any return. An Arch material therefore gets
            // these freshly constructed objects back, with no transform composed into the matrix.
            rusrLPos = new Geometry.zDL_3DPoint();           // 最初の材料座標

            // Only straight materials are placed here. Arch returns at once, and every other
            // LineKind falls through to the center-line based placement below.
            if (vobjMaterial.LineKind == zLNSFDLiner.Enums.MaterialCoordKind.Arch)
            {
                return;
            }

            // Works on a MaterialCoord built from the chosen part's Coord. The pipe step
            // transforms this object with Transform_Affine3D, not the part's own Coord.
            // vintPartsNo must be a valid index into Parts.
            zLNSFDLiner.Types.MaterialCoord objTmpMatCoord = new zLNSFDLiner.Types.MaterialCoord(vobjMaterial.Parts[vintPartsNo].Coord);

            // 中心線取得
            Geometry.zDL_3DLine objCenterLineU;
            // Only the upper line drives the matrix; the lower line is fetched but not used
            // afterwards. If the part's Set matches no case in Get_Center_Straight, both lines
            // stay as freshly constructed.
            Geometry.zDL_3DLine objCenterLineD;
            // Uses the per-part overload, so the part's own Set decides the method. Vertical sets
            // go through the web plane or MakeMatCore3D_Straight; horizontal sets use frame-edge
            // midpoints.
            Get_Center_Straight(vobjMaterial, vintPartsNo, vobjSFDLiner, out objCenterLineU, out objCenterLineD);

            // usrAngleZ is the direction of the upper line projected onto the XY plane. usrAngleY
            // comes from PlaneXY_Z between the same two points. Both are measured on the
            // untransformed line and used as rotation amounts below.
            double usrAngleZ = Geometry.Geometry3D.Angle.Line(ref objCenterLineU.Ps, ref objCenterLineU.Pe, Geometry.Geometry3D.enm.ConvPlane._XY);
            double usrAngleY = Geometry.Geometry3D.Angle.PlaneXY_Z(ref objCenterLineU.Ps, ref objCenterLineU.Pe);
            // The top width edge at the start end, from FrameLU.Ps to FrameRU.Ps. After the first
            // rotations it is transformed and its XZ angle measured, so the roll about X can be
            // removed.
            Geometry.zDL_3DLine objTmpLine = new Geometry.zDL_3DLine();
            objTmpLine.Ps = objTmpMatCoord.FrameLU.Ps;
            objTmpLine.Pe = objTmpMatCoord.FrameRU.Ps;

            // Calls are composed onto the matrix in sequence. Reset must come first, and
            // reordering the translate and rotate calls below would change the resulting
            // placement.
            robjMatrix.Reset();
            // X,Yが同じ
            if (Geometry.zDLCAD.Comp.Dbl(objCenterLineU.Ps.X, objCenterLineU.Pe.X) &&
                Geometry.zDLCAD.Comp.Dbl(objCenterLineU.Ps.Y, objCenterLineU.Pe.Y))
            {
                rusrLPos = objCenterLineU.Ps;
                robjMatrix.Move_Minus(ref objCenterLineU.Ps);
                robjMatrix.RotateY(usrAngleY);
                // The matrix is applied to tmpVector, built from the center line, rather than to
                // objCenterLineU, whose Ps is still needed as rusrLPos.
                Geometry.zDL_3DLine tmpVector = new Geometry.zDL_3DLine(objCenterLineU);
                robjMatrix.ConvertDirect(ref tmpVector);
                // The recomputed XY angle replaces the earlier usrAngleZ. RotateZ by its negative
                // therefore turns the already tilted line about Z as well.
                usrAngleZ = Geometry.Geometry3D.Angle.Line(ref tmpVector.Ps, ref tmpVector.Pe, Geometry.Geometry3D.enm.ConvPlane._XY);
                // 元に戻せ
                robjMatrix.RotateZ(-usrAngleZ);
            }
            else
            {
                // General case: move the line's start to the origin with Move_Minus, turn about Z
                // by the negated XY angle, then turn about Y by usrAngleY. Here Z comes before Y,
                // the reverse of the vertical branch.
                rusrLPos = objCenterLineU.Ps;
                robjMatrix.Move_Minus(ref objCenterLineU.Ps);
                robjMatrix.RotateZ(-usrAngleZ);
                robjMatrix.RotateY(usrAngleY);
            }

            // The width edge is taken through the matrix built so far. Its angle in the XZ plane
            // is then cancelled by RotateX(-usrAngle), so the top edge lies level in the local
            // frame.
            robjMatrix.ConvertDirect(ref objTmpLine);
            double usrAngle;
            usrAngle = Geometry.Geometry3D.Angle.Line(ref objTmpLine.Ps, ref objTmpLine.Pe, Geometry.Geometry3D.enm.ConvPlane._XZ);
            robjMatrix.RotateX(-usrAngle);

            // パイプ材の場合は辺を合わせる　12/08/02
            if (vobjMaterial.InpType == zLNSFDLiner.Enums.InpType.Column ||
                vobjMaterial.InpType == zLNSFDLiner.Enums.InpType.Post)
            {
                // The bar material is looked up from Parts[0].BzMatID whatever vintPartsNo is.
                // Only its Shape is used, and only when vblnPipeAuto is set.
                SteelFrame.BarModel.BarTypes.Material objBZMat;
                vobjSFDLiner.Get_BzMaterial(vobjMaterial.Parts[0].BzMatID, out objBZMat);
                if (vblnPipeAuto)
                {
                    if (objBZMat.Shape == SteelFrame.BarModel.BarEnums.Shape.PIPE || objBZMat.Shape == SteelFrame.BarModel.BarEnums.Shape.LR)
                    {
                        // 変換
                        objTmpMatCoord.Transform_Affine3D(ref robjMatrix);
                        // 実際にあわせる
                        Geometry.zDL_3DPoint[] objTmpPoint = new Geometry.zDL_3DPoint[2];
                        objTmpPoint[0] = new Geometry.zDL_3DPoint();  // 左上
                        objTmpPoint[1] = new Geometry.zDL_3DPoint();  // 右下
                        // Unit normals of the start face (RD.Ps, LD.Ps, RU.Ps) and of the end face
                        // (LD.Pe, RD.Pe, LU.Pe). When both faces are perpendicular to local X,
                        // these come out as exactly -1 and +1 in X.
                        Geometry.Geometry3D.Vector.NormalLineUnit(ref objTmpMatCoord.FrameRD.Ps, ref objTmpMatCoord.FrameLD.Ps, ref objTmpMatCoord.FrameRU.Ps, ref objTmpPoint[0]);
                        Geometry.Geometry3D.Vector.NormalLineUnit(ref objTmpMatCoord.FrameLD.Pe, ref objTmpMatCoord.FrameRD.Pe, ref objTmpMatCoord.FrameLU.Pe, ref objTmpPoint[1]);
                        // A further roll is considered only when either normal misses its expected
                        // X value (-1 for the start face, +1 for the end face) under Comp.Dbl.
                        if (Geometry.zDLCAD.Comp.Dbl(objTmpPoint[0].X, -1) == false
                            || Geometry.zDLCAD.Comp.Dbl(objTmpPoint[1].X, 1) == false)
                        {
                            // usrA stays 0 when the chosen normal has zero Z. The checks below
                            // then pass, and RotateX(0) about the core adds no turn.
                            double usrA = 0.0;
                            // 等しくなければ回転する
                            if (Geometry.zDLCAD.Comp.Dbl(objTmpPoint[0].X, -1) == false)
                            {
                                if (Geometry.zDLCAD.Comp.Dbl(objTmpPoint[0].Z, 0) == false)
                                {
                                    usrA = Geometry.Geometry3D.Angle.Point(ref objTmpPoint[0], Geometry.Geometry3D.enm.ConvPlane._XZ);
                                }
                            }
                            else
                            {
                                if (Geometry.zDLCAD.Comp.Dbl(objTmpPoint[1].Z, 0) == false)
                                {
                                    usrA = Geometry.Geometry3D.Angle.Point(ref objTmpPoint[1], Geometry.Geometry3D.enm.ConvPlane._XZ);
                                }
                            }
                            if (Geometry.zDLCAD.Comp.DEG(usrA, 90, 0.001) == true)
                            {
                                return;
                            }
                            if (Geometry.zDLCAD.Comp.DEG(usrA, 180, 0.001) == true)
                            {
                                return;
                            }
                            if (Geometry.zDLCAD.Comp.DEG(usrA, 270, 0.001) == true)
                            {
                                return;
                            }

                            // 同じＹに持っていく　パイプの回転軸とは無関係
                            robjMatrix.Move_Minus(ref objTmpMatCoord.Core.Ps);
                            robjMatrix.RotateX(-usrA);
                            robjMatrix.Move(ref objTmpMatCoord.Core.Ps);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills robjLineU and robjLineD from the web plate plane and returns true. It returns
        /// false, leaving both lines untouched, when the material has other than exactly one part
        /// or Parts[0] has no Material_Web plate. Callers then fall back to MakeMatCore3D_Straight.
        /// </summary>
        private static bool TryGetWebCenterLines(zLNSFDLiner.Types.Material vobjMaterial,
                                                zLNSFDLiner vobjLNSFD, int vPtNo,
                                                ref Geometry.zDL_3DLine robjLineU, ref Geometry.zDL_3DLine robjLineD)
        {
            // 親が小梁でWB又はSBを使用している場合はWEBの位置を参照して初期芯を作成する
            // 対象はI、有効幅なし
            // 12/08/07

            if (vobjMaterial.Parts.Count != 1)
            {
                // 1つのみ
                return false;
            }

            // ウェブがいるか
            bool blnWeb = false;
            // The first Material_Web plate in Parts[0].Plate is used; any later web plates are
            // ignored.
            zLNSFDLiner.Types.Plate objTmpWeb = null;
            for (int ii = 0; ii < vobjMaterial.Parts[0].Plate.Count; ii++)
            {
                if (vobjMaterial.Parts[0].Plate[ii].Kind == zLNSFDLiner.Enums.PlateKind.Material_Web)
                {
                    objTmpWeb = vobjMaterial.Parts[0].Plate[ii];
                    blnWeb = true;
                    break;
                }
            }
            if (!blnWeb)
            {
                return false;
            }

            zLNSFDLiner.Types.MaterialCoord objMatCoord;
            // 指定がなければ全体位置　20160913
            if (vPtNo == -1)
            {
                // vPtNo of -1 selects the whole material's Coord. Because Parts.Count is 1 here,
                // the only other index that can be valid is 0.
                objMatCoord = new zLNSFDLiner.Types.MaterialCoord(vobjMaterial.Coord);
            }
            else
            {
                objMatCoord = new zLNSFDLiner.Types.MaterialCoord(vobjMaterial.Parts[vPtNo].Coord);
            }

            // 2と3をそれぞれ2線に交差
            Geometry.zDLPlane3D objPlane = new Geometry.zDLPlane3D();
            // The plane comes from the web's first part's Pos3D points. It is crossed with the top
            // edges (LU to RU) and bottom edges (LD to RD), at start and end, to find where the
            // web sits across the width.
            objPlane.CalcPlaneArray(ref objTmpWeb.Parts[0].Pos3D);
            objPlane.CrossPlaneToLine(ref objMatCoord.FrameLU.Ps, ref objMatCoord.FrameRU.Ps, ref robjLineU.Ps, 0.001);
            objPlane.CrossPlaneToLine(ref objMatCoord.FrameLU.Pe, ref objMatCoord.FrameRU.Pe, ref robjLineU.Pe, 0.001);
            objPlane.CrossPlaneToLine(ref objMatCoord.FrameLD.Ps, ref objMatCoord.FrameRD.Ps, ref robjLineD.Ps, 0.001);
            objPlane.CrossPlaneToLine(ref objMatCoord.FrameLD.Pe, ref objMatCoord.FrameRD.Pe, ref robjLineD.Pe, 0.001);

            // 1と4がForntに乗っているはず
            // 平面にする
            objPlane.CalcPlane(ref objMatCoord.FrameLU.Ps, ref objMatCoord.FrameRU.Ps, ref objMatCoord.FrameLD.Ps);
            // The line is copied before its Ps is overwritten, so each crossing uses the line as
            // it stood before this step. It is re-copied before each call because earlier calls
            // change robjLineU and robjLineD.
            Geometry.zDL_3DLine objLine = new Geometry.zDL_3DLine(robjLineU);
            objPlane.CrossPlaneToLine(ref objLine, ref robjLineU.Ps, 0.001);
            objLine = new Geometry.zDL_3DLine(robjLineD);
            objPlane.CrossPlaneToLine(ref objLine, ref robjLineD.Ps, 0.001);
            objPlane.CalcPlane(ref objMatCoord.FrameLU.Pe, ref objMatCoord.FrameRU.Pe, ref objMatCoord.FrameLD.Pe);
            objLine = new Geometry.zDL_3DLine(robjLineU);
            objPlane.CrossPlaneToLine(ref objLine, ref robjLineU.Pe, 0.001);
            objLine = new Geometry.zDL_3DLine(robjLineD);
            objPlane.CrossPlaneToLine(ref objLine, ref robjLineD.Pe, 0.001);

            return true;
        }

        /// <summary>
        /// 中心線の取得
        /// </summary>
        public static void Get_Center_Straight(zLNSFDLiner.Types.Material vobjMaterial,
                                               zLNSFDLiner vobjSFDLiner,
                                               out Geometry.zDL_3DLine robjLineU, out Geometry.zDL_3DLine robjLineD)
        {
            // Whole-material version: the material's own Set picks the method. A non-Straight
            // LineKind, or a Set outside both case groups, returns the freshly constructed lines.
            zLNSFDLiner.Types.MaterialCoord objMatCoord;
            robjLineU = new Geometry.zDL_3DLine();
            robjLineD = new Geometry.zDL_3DLine();
            if (vobjMaterial.LineKind == zLNSFDLiner.Enums.MaterialCoordKind.Straight)
            {
                switch (vobjMaterial.Set)
                {
                    case zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft:
                    case zLNSFDLiner.Enums.MaterialSet.VerticalUpRight:
                    case zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft:
                    case zLNSFDLiner.Enums.MaterialSet.VerticalDownRight:
                        // The -1 asks TryGetWebCenterLines to use the whole material's Coord.
                        if (!TryGetWebCenterLines(vobjMaterial, vobjSFDLiner, -1, ref robjLineU, ref robjLineD))    // WB
                        {
                            zLNMatDetail3D.MakeMatCore3D_Straight(vobjMaterial, vobjSFDLiner,
                                                                  out robjLineU, out robjLineD);
                        }
                        break;
                    case zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp:
                    case zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown:
                    case zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp:
                    case zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown:
                        // The cast requires Coord to be a MaterialCoord; any other runtime type
                        // throws InvalidCastException.
                        objMatCoord = (zLNSFDLiner.Types.MaterialCoord)vobjMaterial.Coord;
                        // Each center point is the midpoint of a left and right frame point. For
                        // example, LU.Ps (0,0,0) and RU.Ps (200,0,0) give robjLineU.Ps at
                        // (100,0,0). The upper line uses LU/RU and the lower line LD/RD, at start
                        // and end.
                        Geometry.Geometry3D.MidPos.Line(ref objMatCoord.FrameLU.Ps, ref objMatCoord.FrameRU.Ps, ref robjLineU.Ps);
                        Geometry.Geometry3D.MidPos.Line(ref objMatCoord.FrameLU.Pe, ref objMatCoord.FrameRU.Pe, ref robjLineU.Pe);
                        Geometry.Geometry3D.MidPos.Line(ref objMatCoord.FrameLD.Ps, ref objMatCoord.FrameRD.Ps, ref robjLineD.Ps);
                        Geometry.Geometry3D.MidPos.Line(ref objMatCoord.FrameLD.Pe, ref objMatCoord.FrameRD.Pe, ref robjLineD.Pe);
                        break;
                }
            }
        }

        /// <summary>
        /// 中心線の取得:縦横がないタイプ
        /// </summary>
        public static void Get_Center_Straight_Mid(zLNSFDLiner.Types.Material vobjMaterial,
                                                   zLNSFDLiner vobjSFDLiner,
                                                   out Geometry.zDL_3DLine robjLineU, out Geometry.zDL_3DLine robjLineD)
        {
            // Same midpoint construction as the horizontal case of Get_Center_Straight, but
            // applied for every Set value and never trying the web plane. Non-Straight materials
            // return fresh lines.
            zLNSFDLiner.Types.MaterialCoord objMatCoord;
            robjLineU = new Geometry.zDL_3DLine();
            robjLineD = new Geometry.zDL_3DLine();
            if (vobjMaterial.LineKind == zLNSFDLiner.Enums.MaterialCoordKind.Straight)
            {
                objMatCoord = (zLNSFDLiner.Types.MaterialCoord)vobjMaterial.Coord;
                Geometry.Geometry3D.MidPos.Line(ref objMatCoord.FrameLU.Ps, ref objMatCoord.FrameRU.Ps, ref robjLineU.Ps);
                Geometry.Geometry3D.MidPos.Line(ref objMatCoord.FrameLU.Pe, ref objMatCoord.FrameRU.Pe, ref robjLineU.Pe);
                Geometry.Geometry3D.MidPos.Line(ref objMatCoord.FrameLD.Ps, ref objMatCoord.FrameRD.Ps, ref robjLineD.Ps);
                Geometry.Geometry3D.MidPos.Line(ref objMatCoord.FrameLD.Pe, ref objMatCoord.FrameRD.Pe, ref robjLineD.Pe);
            }
        }

        /// <summary>
        /// Per-part version: the Set and Coord of Parts[vintPartsNo] decide the lines, and the web
        /// lookup receives this part number instead of -1.
        /// </summary>
        public static void Get_Center_Straight(zLNSFDLiner.Types.Material vobjMaterial,
                                               int vintPartsNo,
                                               zLNSFDLiner vobjSFDLiner,
                                               out Geometry.zDL_3DLine robjLineU, out Geometry.zDL_3DLine robjLineD)
        {
            zLNSFDLiner.Types.MaterialCoord objMatCoord;
            robjLineU = new Geometry.zDL_3DLine();
            robjLineD = new Geometry.zDL_3DLine();
            if (vobjMaterial.LineKind == zLNSFDLiner.Enums.MaterialCoordKind.Straight)
            {
                switch (vobjMaterial.Parts[vintPartsNo].Set)
                {
                    case zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft:
                    case zLNSFDLiner.Enums.MaterialSet.VerticalUpRight:
                    case zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft:
                    case zLNSFDLiner.Enums.MaterialSet.VerticalDownRight:
                        // TryGetWebCenterLines accepts this index only when the material has
                        // exactly one part, so otherwise the call falls through to
                        // MakeMatCore3D_Straight.
                        if (!TryGetWebCenterLines(vobjMaterial, vobjSFDLiner, vintPartsNo, ref robjLineU, ref robjLineD))    // WB
                        {
                            // The part number is passed as a byte. In C#'s default unchecked
                            // context, values above 255 keep only their low 8 bits, so indexes are
                            // expected in the range 0 to 255.
                            zLNMatDetail3D.MakeMatCore3D_Straight(vobjMaterial, vobjSFDLiner,
                                                                  (byte)vintPartsNo, out robjLineU, out robjLineD);
                        }
                        break;
                    case zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp:
                    case zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown:
                    case zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp:
                    case zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown:
                        objMatCoord = (zLNSFDLiner.Types.MaterialCoord)vobjMaterial.Parts[vintPartsNo].Coord;
                        Geometry.Geometry3D.MidPos.Line(ref objMatCoord.FrameLU.Ps, ref objMatCoord.FrameRU.Ps, ref robjLineU.Ps);
                        Geometry.Geometry3D.MidPos.Line(ref objMatCoord.FrameLU.Pe, ref objMatCoord.FrameRU.Pe, ref robjLineU.Pe);
                        Geometry.Geometry3D.MidPos.Line(ref objMatCoord.FrameLD.Ps, ref objMatCoord.FrameRD.Ps, ref robjLineD.Ps);
                        Geometry.Geometry3D.MidPos.Line(ref objMatCoord.FrameLD.Pe, ref objMatCoord.FrameRD.Pe, ref robjLineD.Pe);
                        break;
                }
            }
        }

        #endregion

        #region 描画クラス
        public static partial class DrawTypes
        {
            /// <summary>
            /// 端部の構造
            /// </summary>
            public class MatEdge
            {
                /// <summary>
                /// LineL and LineR are 2D lines created by the constructor. Parts is not assigned
                /// by the constructor, so it stays null until set.
                /// </summary>
                public Geometry.zDL_Line LineL;
                public Geometry.zDL_Line LineR;
                public byte FaceNo;
                public SteelMaster.Models.Parts Parts;
                public byte BlindCt;  // 幅方向にいくつブラインドがあったか
                /// <summary>
                /// BlindCt starts at 1 rather than 0, and FaceNo starts at 0.
                /// </summary>
                public MatEdge()
                {
                    LineL = new Geometry.zDL_Line();
                    LineR = new Geometry.zDL_Line();
                    FaceNo = 0;
                    BlindCt = 1;
                }
            }

            /// <summary>
            /// 描画共通
            /// </summary>
            public class MatDrawSide
            {
                /// <summary>
                /// Mixes inputs (liner, material, face, view, end and weld settings) with the out
                /// lists that receive results. zLNSFDLiner, Material and both FHeader fields are
                /// left null by the constructor and must be set before use.
                /// </summary>
                public zLNSFDLiner zLNSFDLiner;
                public zLNSFDLiner.Types.Material Material;
                public byte FaceNo;
                public zLNMaterialSide.Enums.DView DView;
                public List<object> MatLine;
                public byte FrameDraw;
                public byte LfClose;
                public byte LfCloseHKind;  // 3ならL
                public byte LfEndCut;
                public Geometry.zDL_Line LfItaJ;
                public DrawTypes.MatEdge LfEdge;
                public byte RgClose;
                public byte RgCloseHKind;   // 3ならL
                public byte RgEndCut;
                public Geometry.zDL_Line RgItaJ;
                public DrawTypes.MatEdge RgEdge;
                public byte ThickDataID;
                public byte ThickOneSideMode;  // 片側か両側か表示
                public double ThickOneSideFix;  // 片側の場合の端部からの距離
                // 溶接情報を表示するか
                public byte DrawWeldInfo;
                public byte DrawWeldGap;
                public byte DrawWeldSta;
                // 全線の描画時に指定する
                public int DrawMatLineNo;
                // 実線の場合
                public SteelFrame.DrawingDocument.DocumentTypes.FHeader FHeader_Solid;
                // 線の場合
                public SteelFrame.DrawingDocument.DocumentTypes.FHeader FHeader_Dot;
                // 出力結果
                public List<int> outLDataID;
                public List<int> outRDataID;
                public List<int> outCloseID;
                public List<int> outLCloseID;
                public List<int> outRCloseID;
                public List<int> outLEdgeID;
                public List<int> outREdgeID;
                public List<Geometry.zDL_Line> outLEndLine;
                public List<Geometry.zDL_Line> outREndLine;
                // RF76894　切り欠きの外に断面線がとんでしまうから。
                public List<byte> outMatLineOnOff;
                public List<int> outLTDataID;
                public List<byte> outLTDataID_LineType;  // 0は縦　1は横
                public List<int> outRTDataID;
                public List<byte> outRTDataID_LineType;
                public List<Geometry.zDL_Line> outCapL_LineS;  // Ｙ軸方向　厚さ方向にみる
                public List<Geometry.zDL_Line> outCapL_LineE;
                public List<Geometry.zDL_Line> outCapR_LineS;
                public List<Geometry.zDL_Line> outCapR_LineE;

                /// <summary>
                /// Defaults are not all zero. LfEndCut, RgEndCut, DrawWeldGap and DrawWeldSta start
                /// at 1, and DrawMatLineNo starts at -1. LfItaJ, RgItaJ, LfEdge and RgEdge are
                /// explicitly null, and every out list starts empty.
                /// </summary>
                public MatDrawSide()
                {
                    FaceNo = 0;
                    DView = zLNMaterialSide.Enums.DView.Normal;
                    MatLine = new List<object>();
                    FrameDraw = 0;
                    LfClose = 0;
                    LfCloseHKind = 0;
                    LfEndCut = 1;
                    LfItaJ = null;
                    LfEdge = null;
                    RgClose = 0;
                    RgCloseHKind = 0;
                    RgEndCut = 1;
                    RgItaJ = null;
                    RgEdge = null;
                    ThickDataID = 0;
                    ThickOneSideMode = 0;
                    ThickOneSideFix = 0;
                    DrawWeldInfo = 0;
                    DrawWeldGap = 1;
                    DrawWeldSta = 1;
                    DrawMatLineNo = -1;
                    outLDataID = new List<int>();
                    outRDataID = new List<int>();
                    outCloseID = new List<int>();
                    outLCloseID = new List<int>();
                    outRCloseID = new List<int>();
                    outLEdgeID = new List<int>();
                    outREdgeID = new List<int>();
                    outLEndLine = new List<Geometry.zDL_Line>();
                    outREndLine = new List<Geometry.zDL_Line>();
                    outMatLineOnOff = new List<byte>();
                    outLTDataID = new List<int>();
                    outLTDataID_LineType = new List<byte>();  // 0は縦　1は横
                    outRTDataID = new List<int>();
                    outRTDataID_LineType = new List<byte>();
                    outCapL_LineS = new List<Geometry.zDL_Line>();  // Ｙ軸方向　厚さ方向にみる
                    outCapL_LineE = new List<Geometry.zDL_Line>();
                    outCapR_LineS = new List<Geometry.zDL_Line>();
                    outCapR_LineE = new List<Geometry.zDL_Line>();
                }
            }

            /// <summary>
            /// Per-part counterpart of MatDrawSide. MatLine is typed as object and, like
            /// zLNSFDLiner, Material and both FHeader fields, is not set by the constructor.
            /// </summary>
            public class MatDrawSideParts
            {
                public zLNSFDLiner zLNSFDLiner;
                public zLNSFDLiner.Types.MaterialParts Material;
                public SteelFrame.BarModel.BarTypes.Material BzMaterial;
                public byte FaceNo;
                public zLNMaterialSide.Enums.DView DView;
                public object MatLine;
                public byte ThickOneSideMode;  // 片側か両側か表示
                public double ThickOneSideFix;  // 片側の場合の端部からの距離
                // 実線の場合
                public SteelFrame.DrawingDocument.DocumentTypes.FHeader FHeader_Solid;
                // 線の場合
                public SteelFrame.DrawingDocument.DocumentTypes.FHeader FHeader_Dot;
                // 出力結果
                public List<int> outLDataID;
                public List<int> outRDataID;

                /// <summary>
                /// BzMaterial starts null, and only the two out ID lists are created.
                /// </summary>
                public MatDrawSideParts()
                {
                    BzMaterial = null;
                    FaceNo = 0;
                    DView = zLNMaterialSide.Enums.DView.Normal;
                    ThickOneSideMode = 0;
                    ThickOneSideFix = 0;
                    outLDataID = new List<int>();
                    outRDataID = new List<int>();
                }
            }

            /// <summary>
            /// Both close-line results are created as new lines by the constructor. The DataID
            /// outputs start as empty lists.
            /// </summary>
            public class MatDrawSideSRC
            {
                public zLNSFDLiner zLNSFDLiner;
                public zLNSFDLiner.Types.Material Material;
                public SteelMaster BzMaster;
                public zLNMaterialSide.Enums.DView DView;
                /// <summary>
                /// CFlg starts at 0 in the constructor.
                /// </summary>
                public byte CFlg;  // RFｌ８８８３  親柱にウェブがあってかつ、フランジ情報がない場合はウェブ情報から図示
                public List<DrawTypes.MatLine> MatLine;
                // 実線の場合
                public SteelFrame.DrawingDocument.DocumentTypes.FHeader FHeader_Solid;
                // 線の場合
                public SteelFrame.DrawingDocument.DocumentTypes.FHeader FHeader_Dot;
                // 出力結果
                public List<int> outLDataID;
                public List<int> outRDataID;
                public Geometry.zDL_Line outCloseLineSp;
                public Geometry.zDL_Line outCloseLineEp;

                public MatDrawSideSRC()
                {
                    DView = zLNMaterialSide.Enums.DView.Normal;
                    CFlg = 0;
                    MatLine = new List<DrawTypes.MatLine>();
                    outLDataID = new List<int>();
                    outRDataID = new List<int>();
                    outCloseLineSp = new Geometry.zDL_Line();
                    outCloseLineEp = new Geometry.zDL_Line();
                }
            }

            /// <summary>
            /// 直線描画
            /// </summary>
            public class MatLine
            {
                /// <summary>
                /// Left and right point sequences plus a center line, created empty by the
                /// constructor. FaceNo starts at 0.
                /// </summary>
                public List<Geometry.zDL_Point> PosL;
                public List<Geometry.zDL_Point> PosR;
                public Geometry.zDL_Line CLine;
                public byte FaceNo;

                public MatLine()
                {
                    PosL = new List<Geometry.zDL_Point>();
                    PosR = new List<Geometry.zDL_Point>();
                    CLine = new Geometry.zDL_Line();
                    FaceNo = 0;
                }
            }

            /// <summary>
            /// 1回目は計算のみ
            /// </summary>
            public class MatArc
            {
                /// <summary>
                /// Left, right and center arcs, each a new Arc2D from the constructor.
                /// </summary>
                public Geometry.Arc2D ArcL;
                public Geometry.Arc2D ArcR;
                public Geometry.Arc2D CArc;

                public MatArc()
                {
                    ArcL = new Geometry.Arc2D();
                    ArcR = new Geometry.Arc2D();
                    CArc = new Geometry.Arc2D();
                }
            }

            // 出力結果
            public class DrawSideOutFiller_Bolt
            {
                /// <summary>
                /// The default constructor places both basis points at Zero with BoltID 0 and an
                /// empty BoltPos list.
                /// </summary>
                public int BoltID;
                public Geometry.zDL_Point BasisPos;
                public Geometry.zDL_3DPoint BasisPos3D;
                public List<Geometry.zDL_Point> BoltPos;

                public DrawSideOutFiller_Bolt()
                {
                    BoltID = 0;
                    BasisPos = Geometry.zDL_Point.Zero;
                    BasisPos3D = Geometry.zDL_3DPoint.Zero;
                    BoltPos = new List<Geometry.zDL_Point>();
                }

                /// <summary>
                /// BoltPos gets a new list holding the source's elements. BasisPos and BasisPos3D
                /// are assigned directly, not passed through a point constructor as in
                /// DrawSideOutFiller.
                /// </summary>
                public DrawSideOutFiller_Bolt(DrawSideOutFiller_Bolt vobjItem)
                {
                    BoltID = vobjItem.BoltID;
                    BasisPos = vobjItem.BasisPos;
                    BasisPos3D = vobjItem.BasisPos3D;
                    BoltPos = new List<Geometry.zDL_Point>(vobjItem.BoltPos);
                }
            }

            public class DrawSideOutFiller
            {
                public int PairFillerID;
                public List<int> DataID;
                public Geometry.zDL_Point BasisPos;
                public Geometry.zDL_3DPoint BasisPos3D;
                public List<Geometry.zDL_Point> PlatePos;
                public List<zLNDrawMaterial.DrawTypes.DrawSideOutFiller_Bolt> BoltData;

                public DrawSideOutFiller()
                {
                    PairFillerID = 0;
                    DataID = new List<int>();
                    BasisPos = Geometry.zDL_Point.Zero;
                    BasisPos3D = Geometry.zDL_3DPoint.Zero;
                    PlatePos = new List<Geometry.zDL_Point>();
                    BoltData = new List<zLNDrawMaterial.DrawTypes.DrawSideOutFiller_Bolt>();
                }

                /// <summary>
                /// DataID and PlatePos get new lists, and the basis points are built with point
                /// constructors. Each bolt entry is rebuilt through the bolt copy constructor, so
                /// the new BoltData holds new bolt objects.
                /// </summary>
                public DrawSideOutFiller(zLNDrawMaterial.DrawTypes.DrawSideOutFiller vobjItem)
                {
                    PairFillerID = vobjItem.PairFillerID;
                    DataID = new List<int>(vobjItem.DataID);
                    BasisPos = new Geometry.zDL_Point(vobjItem.BasisPos);
                    BasisPos3D = new Geometry.zDL_3DPoint(vobjItem.BasisPos3D);
                    PlatePos = new List<Geometry.zDL_Point>(vobjItem.PlatePos);
                    BoltData = new List<zLNDrawMaterial.DrawTypes.DrawSideOutFiller_Bolt>();
                    for (int ii = 0; ii < vobjItem.BoltData.Count; ii++)
                    {
                        BoltData.Add(new zLNDrawMaterial.DrawTypes.DrawSideOutFiller_Bolt(vobjItem.BoltData[ii]));
                    }
                }

                /// <summary>
                /// アフィン
                /// </summary>
                public void Transform_Affine2D(ref Geometry.zDLAffine2D vobjMatrix)
                {
                    // Applies the 2D matrix to BasisPos, every plate point, and each bolt's basis
                    // and hole points. BasisPos3D is left unchanged. List elements are read into a
                    // local, converted, and written back, because C# cannot pass a list indexer by
                    // ref.
                    vobjMatrix.ConvertDirect(ref BasisPos);
                    for (int jj = 0; jj < PlatePos.Count; jj++)
                    {
                        Geometry.zDL_Point objTmpPoint = PlatePos[jj];
                        vobjMatrix.ConvertDirect(ref objTmpPoint);
                        PlatePos[jj] = objTmpPoint;
                    }
                    for (int jj = 0; jj < BoltData.Count; jj++)
                    {
                        Geometry.zDL_Point objTmpPoint = BoltData[jj].BasisPos;
                        vobjMatrix.ConvertDirect(ref objTmpPoint);
                        BoltData[jj].BasisPos = objTmpPoint;
                        for (int kk = 0; kk < BoltData[jj].BoltPos.Count; kk++)
                        {
                            objTmpPoint = BoltData[jj].BoltPos[kk];
                            vobjMatrix.ConvertDirect(ref objTmpPoint);
                            BoltData[jj].BoltPos[kk] = objTmpPoint;
                        }
                    }
                }
            }

            public class DrawSideOutBraceRib
            {
                public List<int> DataID;
                public int PartsNo;
                public int PlateNo;
                public Geometry.zDL_Line AngleLine;
                public byte RibLR;   // 0は設計の標準

                /// <summary>
                /// Starts with empty DataID, zero part and plate numbers, a new AngleLine and RibLR
                /// 0.
                /// </summary>
                public DrawSideOutBraceRib()
                {
                    DataID = new List<int>();
                    PartsNo = 0;
                    PlateNo = 0;
                    AngleLine = new Geometry.zDL_Line();
                    RibLR = 0;
                }

                /// <summary>
                /// Chains to the default constructor for fresh containers. It then appends each
                /// DataID value and copies AngleLine's Ps and Pe into the new line rather than
                /// sharing the source's line object.
                /// </summary>
                public DrawSideOutBraceRib(zLNDrawMaterial.DrawTypes.DrawSideOutBraceRib vobjItem)
                    : this()
                {
                    for (int ii = 0; ii < vobjItem.DataID.Count; ii++)
                    {
                        this.DataID.Add(vobjItem.DataID[ii]);
                    }
                    this.PartsNo = vobjItem.PartsNo;
                    this.PlateNo = vobjItem.PlateNo;
                    this.AngleLine.Ps = vobjItem.AngleLine.Ps;
                    this.AngleLine.Pe = vobjItem.AngleLine.Pe;
                    this.RibLR = vobjItem.RibLR;
                }
            }

            public class DrawSideOutSRC
            {
                public byte MatFaceNo;  // 両ウェブのみ　右が1
                public List<Geometry.zDL_Line> LWidthLine;
                public List<Geometry.zDL_Line> RWidthLine;
                public byte DrawFLG;

                public DrawSideOutSRC()
                {
                    MatFaceNo = 0;
                    LWidthLine = new List<Geometry.zDL_Line>();
                    RWidthLine = new List<Geometry.zDL_Line>();
                    DrawFLG = 0;
                }

                /// <summary>
                /// Chains to the default constructor, then adds a new zDL_Line built from each
                /// source width line to each list.
                /// </summary>
                public DrawSideOutSRC(zLNDrawMaterial.DrawTypes.DrawSideOutSRC vobjItem)
                    : this()
                {
                    this.MatFaceNo = vobjItem.MatFaceNo;
                    for (int ii = 0; ii < vobjItem.LWidthLine.Count; ii++)
                    {
                        this.LWidthLine.Add(new Geometry.zDL_Line(vobjItem.LWidthLine[ii]));
                    }
                    for (int ii = 0; ii < vobjItem.RWidthLine.Count; ii++)
                    {
                        this.RWidthLine.Add(new Geometry.zDL_Line(vobjItem.RWidthLine[ii]));
                    }
                    this.DrawFLG = vobjItem.DrawFLG;
                }
            }

            public class DrawSideOutRipSupport
            {
                public int RipSupportID;
                public byte ConMainPartsNo;
                public List<int> DataID;
                public Geometry.zDL_Point BasisPos;
                public Geometry.zDL_3DPoint BasisPos3D;
                public Geometry.zDL_Point CenterPos;
                public Geometry.zDL_3DPoint CenterPos3D;
                public List<Geometry.zDL_Point> PlatePos;

                public DrawSideOutRipSupport()
                {
                    RipSupportID = 0;
                    ConMainPartsNo = 0;
                    DataID = new List<int>();
                    BasisPos = Geometry.zDL_Point.Zero;
                    BasisPos3D = Geometry.zDL_3DPoint.Zero;
                    CenterPos = Geometry.zDL_Point.Zero;
                    CenterPos3D = Geometry.zDL_3DPoint.Zero;
                    PlatePos = new List<Geometry.zDL_Point>();
                }

                /// <summary>
                /// Rebuilds DataID and PlatePos as new lists, and each 2D and 3D point through its
                /// constructor.
                /// </summary>
                public DrawSideOutRipSupport(zLNDrawMaterial.DrawTypes.DrawSideOutRipSupport vobjItem)
                {
                    RipSupportID = vobjItem.RipSupportID;
                    ConMainPartsNo = vobjItem.ConMainPartsNo;
                    DataID = new List<int>(vobjItem.DataID);
                    BasisPos = new Geometry.zDL_Point(vobjItem.BasisPos);
                    BasisPos3D = new Geometry.zDL_3DPoint(vobjItem.BasisPos3D);
                    CenterPos = new Geometry.zDL_Point(vobjItem.CenterPos);
                    CenterPos3D = new Geometry.zDL_3DPoint(vobjItem.CenterPos3D);
                    PlatePos = new List<Geometry.zDL_Point>(vobjItem.PlatePos);
                }

                /// <summary>
                /// アフィン
                /// </summary>
                public void Transform_Affine2D(ref Geometry.zDLAffine2D vobjMatrix)
                {
                    // Transforms BasisPos, CenterPos and every PlatePos entry through a local copy
                    // that is written back. The 3D points are left as they are.
                    vobjMatrix.ConvertDirect(ref BasisPos);
                    vobjMatrix.ConvertDirect(ref CenterPos);

                    for (int jj = 0; jj < PlatePos.Count; jj++)
                    {
                        Geometry.zDL_Point objTmpPoint = PlatePos[jj];
                        vobjMatrix.ConvertDirect(ref objTmpPoint);
                        PlatePos[jj] = objTmpPoint;
                    }
                }
            }
        }

        #endregion
    }
}
