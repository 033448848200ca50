/*
 * Builds the 3D geometry of a member with Hance lines. BuildPlateGeometry offsets the upper/left
 * and lower/right Hance line lists by their flange thickness. It then maps everything into the
 * plane of the web, trims the flange edges at the member's start and end cut lines, and outlines a
 * closed web plate. MakeMatHace_Face3D calls it and turns each source line list plus its offset
 * copy into four-point faces. Flange thicknesses are picked from Get_BzMstRectThick by the
 * MaterialParts.Set orientation, and web thickness by bar shape. The nested PosInfo3D holds plate
 * position data with defaults, a copy constructor and a compare overload.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace LN
{
    /// <summary>
    /// 3次元部材形状の設定
    /// </summary>
    public static partial class zLNMatDetail3D
    {
        public static partial class Definitions
        {
            /// <summary>
            /// プレートのサイド情報を含む位置情報
            /// </summary>
            public partial class PosInfo3D : Geometry.IDLCopy<Definitions.PosInfo3D>
            {
                /// <summary>
                /// パーツ番号
                /// </summary>
                public Int32 PartsNo;
                /// <summary>
                /// プレート内データのID
                /// </summary>
                public Int32 ID;
                /// <summary>
                /// PosInfo2D.Data のデータ型
                /// </summary>
                public SteelFrame.DrawingDocument.DocumentEnums.DataType DataType;
                /// <summary>
                /// 情報にLinRegion.Regionを使う場合の位置情報
                /// </summary>
                public Object Data;
                /// <summary>
                /// 線の場合の左右別種類
                /// </summary>
                public zLNSFDLiner.Enums.Figure2DSideKind2 SideKind;
                /// <summary>
                /// 線形片側の情報
                /// </summary>
                public zLNSFDLiner.Types.Figure2D_SideInfo SideInfo;
                /// <summary>
                /// 計算に無関係な情報、ClipPlポストドロー用
                /// </summary>
                public Object ExtraInfo;
                /// <summary>
                /// 穴の種類
                /// </summary>
                public zLNSFDLiner.Enums.PlateHoleKind HoleKind;
                /// <summary>
                /// 線形化したか？
                /// </summary>
                public Boolean Linearized;

                /// <summary>
                /// コンストラクタ
                /// </summary>
                public PosInfo3D()
                {
                    // Defaults are ID -1, an INT data type and no side kind, side info, extra info
                    // or hole kind; Data is not assigned here and so stays null.
                    this.PartsNo = 0;
                    this.ID = -1;
                    this.DataType = SteelFrame.DrawingDocument.DocumentEnums.DataType.INT;
                    //
                    this.SideKind = zLNSFDLiner.Enums.Figure2DSideKind2.None;
                    this.SideInfo = null;
                    //
                    this.ExtraInfo = null;
                    this.HoleKind = zLNSFDLiner.Enums.PlateHoleKind.None;
                    //
                    this.Linearized = false;
                }

                /// <summary>
                /// コピーするコンストラクタ
                /// </summary>
                /// <param name="vobjPosInfo3D">コピー元</param>
                public PosInfo3D(zLNMatDetail3D.Definitions.PosInfo3D vobjPosInfo3D)
                {
                    // `this` cannot be passed by ref in a class, so a local holding the same
                    // reference is handed to Copy as the destination.
                    Definitions.PosInfo3D lobjDesti = this;
                    vobjPosInfo3D.Copy(ref lobjDesti);
                }

                /// <summary>
                /// ２つの一致を調べる
                /// </summary>
                /// <param name="vobjItem1">アイテム①</param>
                /// <param name="vobjItem2">アイテム②</param>
                /// <param name="vdblGosa">クラスの指定誤差</param>
                public static Boolean Comp(
                    Definitions.PosInfo3D vobjItem1,
                    Definitions.PosInfo3D vobjItem2,
                    Double vdblGosa)
                {

                    // Delegates to the four-argument Comp overload, passing both items and
                    // vdblGosa through unchanged and a fixed value as the extra argument.
                    return Comp(vobjItem1, vobjItem2, vdblGosa, 0.00000001);

                }

            }
        }

        /// <summary>
        /// Produces the flange faces as four-point quads in rcolFlgU and rcolFlgD, plus the web
        /// plate from BuildPlateGeometry. Each flange is closed between the source Hance lines and
        /// their thickness-offset copies. With n lines, a flange yields 4n-2 quads; for example, 3
        /// lines give 2 + 2 + 1 + 4 + 1 = 10.
        /// </summary>
        public static void MakeMatHace_Face3D(
            ref zLNSFDLiner.Types.MaterialParts vobjMaterialParts,
            ref SteelFrame.BarModel.BarTypes.Material vobjBzMaterial,
            out List<Geometry.zDL_3DPoint[]> rcolFlgU,
            out List<Geometry.zDL_3DPoint[]> rcolFlgD,
            out zLNSFDLiner.Types.Plate robjWeb)
        {

            zLNSFDLiner.Types.MaterialHance lobjHance;
            // lobjHance receives the offset lists, and a list comes back empty when its flange
            // thickness is zero, which skips that flange below.
            zLNMatDetail3D.BuildPlateGeometry(ref vobjMaterialParts, ref vobjBzMaterial, out lobjHance, out robjWeb);

            // The list is always created, so a skipped flange gives an empty list rather than
            // null.
            rcolFlgU = new List<Geometry.zDL_3DPoint[]>();
            // A non-empty offset list implies the source list has lines too; the caps below read
            // index 0 and the last index of both lists.
            if (lobjHance.FlgUL.Count > 0)
            {
                // Faces between neighbouring source lines: each quad runs Ps(i), Ps(i+1), Pe(i+1),
                // Pe(i), covering one panel of the strip.
                for (int i = 0; i < (vobjMaterialParts.Hance.FlgUL.Count - 1); i++)
                {
                    Geometry.zDL_3DPoint[] pa = new Geometry.zDL_3DPoint[4];
                    pa[0] = vobjMaterialParts.Hance.FlgUL[i].Ps;
                    pa[1] = vobjMaterialParts.Hance.FlgUL[i + 1].Ps;
                    pa[2] = vobjMaterialParts.Hance.FlgUL[i + 1].Pe;
                    pa[3] = vobjMaterialParts.Hance.FlgUL[i].Pe;
                    rcolFlgU.Add(pa);
                }
                // Same strip on the offset copies; BuildPlateGeometry makes exactly one copy per
                // source line, so both lists have equal counts and index i matches in every loop
                // here.
                for (int i = 0; i < (lobjHance.FlgUL.Count - 1); i++)
                {
                    Geometry.zDL_3DPoint[] pa = new Geometry.zDL_3DPoint[4];
                    pa[0] = lobjHance.FlgUL[i].Ps;
                    pa[1] = lobjHance.FlgUL[i + 1].Ps;
                    pa[2] = lobjHance.FlgUL[i + 1].Pe;
                    pa[3] = lobjHance.FlgUL[i].Pe;
                    rcolFlgU.Add(pa);
                }
                {
                    Geometry.zDL_3DPoint[] pa = new Geometry.zDL_3DPoint[4];
                    pa[0] = vobjMaterialParts.Hance.FlgUL[0].Ps;
                    pa[1] = vobjMaterialParts.Hance.FlgUL[0].Pe;
                    pa[2] = lobjHance.FlgUL[0].Pe;
                    pa[3] = lobjHance.FlgUL[0].Ps;
                    rcolFlgU.Add(pa);
                }
                // Side faces along the Ps edge and along the Pe edge of each segment, linking the
                // source strip to the offset strip.
                for (int i = 0; i < (vobjMaterialParts.Hance.FlgUL.Count - 1); i++)
                {
                    {
                        Geometry.zDL_3DPoint[] pa = new Geometry.zDL_3DPoint[4];
                        pa[0] = vobjMaterialParts.Hance.FlgUL[i + 0].Ps;
                        pa[1] = vobjMaterialParts.Hance.FlgUL[i + 1].Ps;
                        pa[2] = lobjHance.FlgUL[i + 1].Ps;
                        pa[3] = lobjHance.FlgUL[i].Ps;
                        rcolFlgU.Add(pa);
                    }
                    {
                        Geometry.zDL_3DPoint[] pa = new Geometry.zDL_3DPoint[4];
                        pa[0] = vobjMaterialParts.Hance.FlgUL[i + 0].Pe;
                        pa[1] = vobjMaterialParts.Hance.FlgUL[i + 1].Pe;
                        pa[2] = lobjHance.FlgUL[i + 1].Pe;
                        pa[3] = lobjHance.FlgUL[i].Pe;
                        rcolFlgU.Add(pa);
                    }
                }
                {
                    // Cap at the last line, built the same way as the first-line cap.
                    Geometry.zDL_3DPoint[] pa = new Geometry.zDL_3DPoint[4];
                    pa[0] = vobjMaterialParts.Hance.FlgUL[vobjMaterialParts.Hance.FlgUL.Count - 1].Ps;
                    pa[1] = vobjMaterialParts.Hance.FlgUL[vobjMaterialParts.Hance.FlgUL.Count - 1].Pe;
                    pa[2] = lobjHance.FlgUL[lobjHance.FlgUL.Count - 1].Pe;
                    pa[3] = lobjHance.FlgUL[lobjHance.FlgUL.Count - 1].Ps;
                    rcolFlgU.Add(pa);
                }
            }

            // The lower/right flange is built exactly as the upper/left one, from FlgDR.
            rcolFlgD = new List<Geometry.zDL_3DPoint[]>();
            if (lobjHance.FlgDR.Count > 0)
            {
                for (int i = 0; i < (vobjMaterialParts.Hance.FlgDR.Count - 1); i++)
                {
                    Geometry.zDL_3DPoint[] pa = new Geometry.zDL_3DPoint[4];
                    pa[0] = vobjMaterialParts.Hance.FlgDR[i].Ps;
                    pa[1] = vobjMaterialParts.Hance.FlgDR[i + 1].Ps;
                    pa[2] = vobjMaterialParts.Hance.FlgDR[i + 1].Pe;
                    pa[3] = vobjMaterialParts.Hance.FlgDR[i].Pe;
                    rcolFlgD.Add(pa);
                }
                for (int i = 0; i < (lobjHance.FlgDR.Count - 1); i++)
                {
                    Geometry.zDL_3DPoint[] pa = new Geometry.zDL_3DPoint[4];
                    pa[0] = lobjHance.FlgDR[i].Ps;
                    pa[1] = lobjHance.FlgDR[i + 1].Ps;
                    pa[2] = lobjHance.FlgDR[i + 1].Pe;
                    pa[3] = lobjHance.FlgDR[i].Pe;
                    rcolFlgD.Add(pa);
                }
                {
                    Geometry.zDL_3DPoint[] pa = new Geometry.zDL_3DPoint[4];
                    pa[0] = vobjMaterialParts.Hance.FlgDR[0].Ps;
                    pa[1] = vobjMaterialParts.Hance.FlgDR[0].Pe;
                    pa[2] = lobjHance.FlgDR[0].Pe;
                    pa[3] = lobjHance.FlgDR[0].Ps;
                    rcolFlgD.Add(pa);
                }
                for (int i = 0; i < (vobjMaterialParts.Hance.FlgDR.Count - 1); i++)
                {
                    {
                        Geometry.zDL_3DPoint[] pa = new Geometry.zDL_3DPoint[4];
                        pa[0] = vobjMaterialParts.Hance.FlgDR[i + 0].Ps;
                        pa[1] = vobjMaterialParts.Hance.FlgDR[i + 1].Ps;
                        pa[2] = lobjHance.FlgDR[i + 1].Ps;
                        pa[3] = lobjHance.FlgDR[i].Ps;
                        rcolFlgD.Add(pa);
                    }
                    {
                        Geometry.zDL_3DPoint[] pa = new Geometry.zDL_3DPoint[4];
                        pa[0] = vobjMaterialParts.Hance.FlgDR[i + 0].Pe;
                        pa[1] = vobjMaterialParts.Hance.FlgDR[i + 1].Pe;
                        pa[2] = lobjHance.FlgDR[i + 1].Pe;
                        pa[3] = lobjHance.FlgDR[i].Pe;
                        rcolFlgD.Add(pa);
                    }
                }
                {
                    Geometry.zDL_3DPoint[] pa = new Geometry.zDL_3DPoint[4];
                    pa[0] = vobjMaterialParts.Hance.FlgDR[vobjMaterialParts.Hance.FlgDR.Count - 1].Ps;
                    pa[1] = vobjMaterialParts.Hance.FlgDR[vobjMaterialParts.Hance.FlgDR.Count - 1].Pe;
                    pa[2] = lobjHance.FlgDR[lobjHance.FlgDR.Count - 1].Pe;
                    pa[3] = lobjHance.FlgDR[lobjHance.FlgDR.Count - 1].Ps;
                    rcolFlgD.Add(pa);
                }
            }
        }

        /// <summary>
        /// フランジ厚を考慮したハンチ線とウェブプレートの作成
        /// </summary>
        private static void BuildPlateGeometry(
            ref zLNSFDLiner.Types.MaterialParts vobjMaterialParts,
            ref SteelFrame.BarModel.BarTypes.Material vobjBzMaterial,
            out zLNSFDLiner.Types.MaterialHance robjHance,
            out zLNSFDLiner.Types.Plate robjWeb)
        {
            robjHance = new zLNSFDLiner.Types.MaterialHance();
            robjWeb = new zLNSFDLiner.Types.Plate();

            // 0:上(左)フランジ厚 1:下(右)フランジ厚 2:ウェブ厚
            Double[] ldblThick = new Double[3];
            Double[] ldblRect = new Double[4];
            // Fetches four section values for this Set; which pair is used as flange thicknesses
            // depends on the orientation below.
            zLNSFDLiner.Get_BzMstRectThick(ref vobjBzMaterial, vobjMaterialParts.Set, out ldblRect[0], out ldblRect[1], out ldblRect[2], out ldblRect[3]);

            // Vertical sets take the first pair as upper/lower thickness, horizontal sets the
            // second pair as left/right; any other Set leaves both at zero, so neither flange is
            // offset and both lists are emptied at the end.
            switch (vobjMaterialParts.Set)
            {
                case zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft:
                case zLNSFDLiner.Enums.MaterialSet.VerticalUpRight:
                case zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft:
                case zLNSFDLiner.Enums.MaterialSet.VerticalDownRight:
                    ldblThick[0] = ldblRect[0];
                    ldblThick[1] = ldblRect[1];
                    break;
                case zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp:
                case zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown:
                case zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp:
                case zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown:
                    ldblThick[0] = ldblRect[2];
                    ldblThick[1] = ldblRect[3];
                    break;
            }

            // Web thickness is WT for H, BH, C and T, and WH for FB and PL; L and any other shape
            // leave it at zero.
            switch (vobjBzMaterial.Shape)
            {
                case SteelFrame.BarModel.BarEnums.Shape.H:
                case SteelFrame.BarModel.BarEnums.Shape.BH:
                case SteelFrame.BarModel.BarEnums.Shape.C:
                case SteelFrame.BarModel.BarEnums.Shape.T:
                    ldblThick[2] = vobjBzMaterial.WT;
                    break;
                case SteelFrame.BarModel.BarEnums.Shape.FB:
                case SteelFrame.BarModel.BarEnums.Shape.PL:
                    ldblThick[2] = vobjBzMaterial.WH;
                    break;
                case SteelFrame.BarModel.BarEnums.Shape.L:
                    break;
            }

            // 上(左)フランジの板厚分オフセット
            if (ldblThick[0] == 0d || vobjMaterialParts.Hance.FlgUL.Count < 2)
            {
                // With zero thickness or fewer than two lines no offset is made, and the output
                // refers to the same List object as the source; a zero-thickness list is replaced
                // by an empty one at the end.
                robjHance.FlgUL = vobjMaterialParts.Hance.FlgUL;
            }
            else
            {
                List<Geometry.zDL_3DLine> lcolSrc = vobjMaterialParts.Hance.FlgUL;
                for (int i = 0; i < lcolSrc.Count; i++)
                {
                    // The offsets below are applied to these copies, not to lcolSrc, so the source
                    // lines stay where they are for computing the normals.
                    robjHance.FlgUL.Add(new Geometry.zDL_3DLine(lcolSrc[i]));
                }

                Geometry.zDL_3DPoint lobjNormalS = default(Geometry.zDL_3DPoint);
                // The first line has only one neighbour, so it moves by the full thickness along
                // the unit normal of the plane through its own two ends and the next line's start.
                Geometry.Geometry3D.Vector.NormalLineUnit(ref lcolSrc[0].Ps, ref lcolSrc[0].Pe, ref lcolSrc[1].Ps, ref lobjNormalS);
                Geometry.zDL_3DLine lobjFirst = robjHance.FlgUL[0];
                lobjFirst.Ps.X += ldblThick[0] * lobjNormalS.X;
                lobjFirst.Ps.Y += ldblThick[0] * lobjNormalS.Y;
                lobjFirst.Ps.Z += ldblThick[0] * lobjNormalS.Z;
                lobjFirst.Pe.X += ldblThick[0] * lobjNormalS.X;
                lobjFirst.Pe.Y += ldblThick[0] * lobjNormalS.Y;
                lobjFirst.Pe.Z += ldblThick[0] * lobjNormalS.Z;

                // Inner lines sit on a bend between two faces, so there is one normal for the face
                // before (line i-1 to i) and one for the face after (line i to i+1).
                for (int i = 1; i < lcolSrc.Count - 1; i++)
                {
                    Geometry.zDL_3DPoint[] lobjNormals = new Geometry.zDL_3DPoint[2];
                    Geometry.Geometry3D.Vector.NormalLineUnit(ref lcolSrc[i - 1].Ps, ref lcolSrc[i - 1].Pe, ref lcolSrc[i].Ps, ref lobjNormals[0]);
                    Geometry.Geometry3D.Vector.NormalLineUnit(ref lcolSrc[i].Ps, ref lcolSrc[i].Pe, ref lcolSrc[i + 1].Ps, ref lobjNormals[1]);
                    // The angle is in degrees, since it is later halved and passed through ToRAD.
                    Double ldblAngle = Geometry.Geometry3D.Angle.Vector2(ref lobjNormals[0], ref lobjNormals[1]);

                    Geometry.zDL_3DPoint lobjDir;
                    Double ldblLen;
                    // When the two faces are coplanar, the line gets a plain offset along the
                    // first normal.
                    if (Geometry.zDLCAD.Comp.DEG(ldblAngle, 0d))
                    {
                        lobjDir = lobjNormals[0];
                        ldblLen = ldblThick[0];
                    }
                    else
                    {
                        // 折れ点は二等分方向へ移動
                        lobjDir = lobjNormals[0];
                        lobjDir.X += lobjNormals[1].X;
                        lobjDir.Y += lobjNormals[1].Y;
                        lobjDir.Z += lobjNormals[1].Z;
                        Geometry.Geometry3D.Vector.Unit(ref lobjDir);
                        // Moving along the unit bisector by t / cos(θ/2) keeps the perpendicular
                        // distance to both faces equal to t. For example, t = 12 and θ = 60° gives
                        // 12 / cos 30° ≈ 13.86.
                        ldblLen = ldblThick[0] / Math.Cos(Geometry.zDLCAD.Conv.ToRAD(ldblAngle / 2d));
                    }
                    // Both ends of the line move by the same vector, so each line keeps its
                    // direction and length.
                    Geometry.zDL_3DLine lobjMid = robjHance.FlgUL[i];
                    lobjMid.Ps.X += ldblLen * lobjDir.X;
                    lobjMid.Ps.Y += ldblLen * lobjDir.Y;
                    lobjMid.Ps.Z += ldblLen * lobjDir.Z;
                    lobjMid.Pe.X += ldblLen * lobjDir.X;
                    lobjMid.Pe.Y += ldblLen * lobjDir.Y;
                    lobjMid.Pe.Z += ldblLen * lobjDir.Z;
                }

                Geometry.zDL_3DPoint lobjNormalE = default(Geometry.zDL_3DPoint);
                // The last line follows the first-line rule: full thickness along the normal of
                // the plane through the last two lines.
                Geometry.Geometry3D.Vector.NormalLineUnit(ref lcolSrc[lcolSrc.Count - 2].Ps, ref lcolSrc[lcolSrc.Count - 2].Pe, ref lcolSrc[lcolSrc.Count - 1].Ps, ref lobjNormalE);
                Geometry.zDL_3DLine lobjLast = robjHance.FlgUL[robjHance.FlgUL.Count - 1];
                lobjLast.Ps.X += ldblThick[0] * lobjNormalE.X;
                lobjLast.Ps.Y += ldblThick[0] * lobjNormalE.Y;
                lobjLast.Ps.Z += ldblThick[0] * lobjNormalE.Z;
                lobjLast.Pe.X += ldblThick[0] * lobjNormalE.X;
                lobjLast.Pe.Y += ldblThick[0] * lobjNormalE.Y;
                lobjLast.Pe.Z += ldblThick[0] * lobjNormalE.Z;
            }

            // 下(右)フランジの板厚分オフセット
            if (ldblThick[1] == 0d || vobjMaterialParts.Hance.FlgDR.Count < 2)
            {
                robjHance.FlgDR = vobjMaterialParts.Hance.FlgDR;
            }
            else
            {
                List<Geometry.zDL_3DLine> lcolSrc = vobjMaterialParts.Hance.FlgDR;
                for (int i = 0; i < lcolSrc.Count; i++)
                {
                    robjHance.FlgDR.Add(new Geometry.zDL_3DLine(lcolSrc[i]));
                }

                Geometry.zDL_3DPoint lobjNormalS = default(Geometry.zDL_3DPoint);
                // Compared with the upper/left branch, the second and third points are swapped
                // here and in the two normal calls below, so the normals for this side are taken
                // with the opposite winding.
                Geometry.Geometry3D.Vector.NormalLineUnit(ref lcolSrc[0].Ps, ref lcolSrc[1].Ps, ref lcolSrc[0].Pe, ref lobjNormalS);
                Geometry.zDL_3DLine lobjFirst = robjHance.FlgDR[0];
                lobjFirst.Ps.X += ldblThick[1] * lobjNormalS.X;
                lobjFirst.Ps.Y += ldblThick[1] * lobjNormalS.Y;
                lobjFirst.Ps.Z += ldblThick[1] * lobjNormalS.Z;
                lobjFirst.Pe.X += ldblThick[1] * lobjNormalS.X;
                lobjFirst.Pe.Y += ldblThick[1] * lobjNormalS.Y;
                lobjFirst.Pe.Z += ldblThick[1] * lobjNormalS.Z;

                for (int i = 1; i < lcolSrc.Count - 1; i++)
                {
                    Geometry.zDL_3DPoint[] lobjNormals = new Geometry.zDL_3DPoint[2];
                    Geometry.Geometry3D.Vector.NormalLineUnit(ref lcolSrc[i - 1].Ps, ref lcolSrc[i].Ps, ref lcolSrc[i - 1].Pe, ref lobjNormals[0]);
                    Geometry.Geometry3D.Vector.NormalLineUnit(ref lcolSrc[i].Ps, ref lcolSrc[i + 1].Ps, ref lcolSrc[i].Pe, ref lobjNormals[1]);
                    Double ldblAngle = Geometry.Geometry3D.Angle.Vector2(ref lobjNormals[0], ref lobjNormals[1]);

                    Geometry.zDL_3DPoint lobjDir;
                    Double ldblLen;
                    if (Geometry.zDLCAD.Comp.DEG(ldblAngle, 0d))
                    {
                        lobjDir = lobjNormals[0];
                        ldblLen = ldblThick[1];
                    }
                    else
                    {
                        // 折れ点は二等分方向へ移動
                        lobjDir = lobjNormals[0];
                        lobjDir.X += lobjNormals[1].X;
                        lobjDir.Y += lobjNormals[1].Y;
                        lobjDir.Z += lobjNormals[1].Z;
                        Geometry.Geometry3D.Vector.Unit(ref lobjDir);
                        ldblLen = ldblThick[1] / Math.Cos(Geometry.zDLCAD.Conv.ToRAD(ldblAngle / 2d));
                    }
                    Geometry.zDL_3DLine lobjMid = robjHance.FlgDR[i];
                    lobjMid.Ps.X += ldblLen * lobjDir.X;
                    lobjMid.Ps.Y += ldblLen * lobjDir.Y;
                    lobjMid.Ps.Z += ldblLen * lobjDir.Z;
                    lobjMid.Pe.X += ldblLen * lobjDir.X;
                    lobjMid.Pe.Y += ldblLen * lobjDir.Y;
                    lobjMid.Pe.Z += ldblLen * lobjDir.Z;
                }

                Geometry.zDL_3DPoint lobjNormalE = default(Geometry.zDL_3DPoint);
                Geometry.Geometry3D.Vector.NormalLineUnit(ref lcolSrc[lcolSrc.Count - 2].Ps, ref lcolSrc[lcolSrc.Count - 1].Ps, ref lcolSrc[lcolSrc.Count - 2].Pe, ref lobjNormalE);
                Geometry.zDL_3DLine lobjLast = robjHance.FlgDR[robjHance.FlgDR.Count - 1];
                lobjLast.Ps.X += ldblThick[1] * lobjNormalE.X;
                lobjLast.Ps.Y += ldblThick[1] * lobjNormalE.Y;
                lobjLast.Ps.Z += ldblThick[1] * lobjNormalE.Z;
                lobjLast.Pe.X += ldblThick[1] * lobjNormalE.X;
                lobjLast.Pe.Y += ldblThick[1] * lobjNormalE.Y;
                lobjLast.Pe.Z += ldblThick[1] * lobjNormalE.Z;
            }

            // 部材両側の中心線
            Geometry.zDL_3DLine[] lobjSides = new Geometry.zDL_3DLine[] { new Geometry.zDL_3DLine(), new Geometry.zDL_3DLine() };
            zLNSFDLiner.Types.MaterialCoord lobjCoord = (zLNSFDLiner.Types.MaterialCoord)vobjMaterialParts.Coord;
            // Side lines are midlines between frame edges. For vertical sets, side 0 lies between
            // the upper-left and upper-right frame lines and side 1 between the lower pair. For
            // horizontal sets, side 0 lies between the left pair and side 1 between the right
            // pair. Other Set values leave both as new default lines.
            switch (vobjMaterialParts.Set)
            {
                case zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft:
                case zLNSFDLiner.Enums.MaterialSet.VerticalUpRight:
                case zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft:
                case zLNSFDLiner.Enums.MaterialSet.VerticalDownRight:
                    Geometry.Geometry3D.MidPos.Line(ref lobjCoord.FrameLU.Ps, ref lobjCoord.FrameRU.Ps, ref lobjSides[0].Ps);
                    Geometry.Geometry3D.MidPos.Line(ref lobjCoord.FrameLU.Pe, ref lobjCoord.FrameRU.Pe, ref lobjSides[0].Pe);
                    Geometry.Geometry3D.MidPos.Line(ref lobjCoord.FrameLD.Ps, ref lobjCoord.FrameRD.Ps, ref lobjSides[1].Ps);
                    Geometry.Geometry3D.MidPos.Line(ref lobjCoord.FrameLD.Pe, ref lobjCoord.FrameRD.Pe, ref lobjSides[1].Pe);
                    break;
                case zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp:
                case zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown:
                case zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp:
                case zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown:
                    Geometry.Geometry3D.MidPos.Line(ref lobjCoord.FrameLD.Ps, ref lobjCoord.FrameLU.Ps, ref lobjSides[0].Ps);
                    Geometry.Geometry3D.MidPos.Line(ref lobjCoord.FrameLD.Pe, ref lobjCoord.FrameLU.Pe, ref lobjSides[0].Pe);
                    Geometry.Geometry3D.MidPos.Line(ref lobjCoord.FrameRD.Ps, ref lobjCoord.FrameRU.Ps, ref lobjSides[1].Ps);
                    Geometry.Geometry3D.MidPos.Line(ref lobjCoord.FrameRD.Pe, ref lobjCoord.FrameRU.Pe, ref lobjSides[1].Pe);
                    break;
            }

            // ウェブ面をXY平面へ移す変換
            Geometry.zDLAffine3D lobjAffine = new Geometry.zDLAffine3D();
            // The transform calls accumulate, so their order matters: side 0's start is moved to
            // the origin, then rotations about Z and Y use angles measured from side 0's own line.
            Double ldblAngleZ = Geometry.Geometry3D.Angle.Line(ref lobjSides[0].Ps, ref lobjSides[0].Pe, Geometry.Geometry3D.enm.ConvPlane.XY);
            Double ldblAngleY = Geometry.Geometry3D.Angle.PlaneXY_Z(ref lobjSides[0].Ps, ref lobjSides[0].Pe);
            lobjAffine.Move(-lobjSides[0].Ps.X, -lobjSides[0].Ps.Y, -lobjSides[0].Ps.Z);
            lobjAffine.RotateZ(-ldblAngleZ);
            lobjAffine.RotateY(ldblAngleY);
            Geometry.zDL_3DPoint lobjConv = default(Geometry.zDL_3DPoint);
            // Side 1's start is converted with only the move and the Z/Y rotations applied so far.
            lobjAffine.Convert(ref lobjSides[1].Ps, ref lobjConv);
            // That converted point's angle in the YZ plane then sets the X rotation.
            Double ldblAngleX = Geometry.Geometry3D.Angle.Point(ref lobjConv, Geometry.Geometry3D.enm.ConvPlane.YZ);
            lobjAffine.RotateX(-ldblAngleX);
            // A half turn about X maps (x, y, z) to (x, -y, -z), flipping the web plane over. The
            // inverse made next is required later by ConvertDirectInverse for the plate's local
            // axes.
            lobjAffine.RotateX(180d);
            lobjAffine.CreateInverseMatrix();

            List<Geometry.zDL_Point> lcolUL = new List<Geometry.zDL_Point>();
            List<Geometry.zDL_Point> lcolDR = new List<Geometry.zDL_Point>();
            // Only each line's start point is projected and its Z dropped, so every offset line
            // becomes one vertex of the flange edge in web coordinates.
            for (int i = 0; i < robjHance.FlgUL.Count; i++)
            {
                Geometry.zDL_3DLine lobjLine = robjHance.FlgUL[i];
                Geometry.zDL_3DPoint lobjPos = default(Geometry.zDL_3DPoint);
                lobjAffine.Convert(ref lobjLine.Ps, ref lobjPos);
                lcolUL.Add(new Geometry.zDL_Point(lobjPos.X, lobjPos.Y));
            }
            for (int i = 0; i < robjHance.FlgDR.Count; i++)
            {
                Geometry.zDL_3DLine lobjLine = robjHance.FlgDR[i];
                Geometry.zDL_3DPoint lobjPos = default(Geometry.zDL_3DPoint);
                lobjAffine.Convert(ref lobjLine.Ps, ref lobjPos);
                lcolDR.Add(new Geometry.zDL_Point(lobjPos.X, lobjPos.Y));
            }

            // 始端・終端の切断線
            Geometry.zDL_Line[] lobjEnds = new Geometry.zDL_Line[] { new Geometry.zDL_Line(), new Geometry.zDL_Line() };
            // From here the side lines are overwritten in place with their web-plane positions;
            // nothing below uses them in 3D.
            lobjAffine.ConvertDirect(ref lobjSides[0].Ps);
            lobjAffine.ConvertDirect(ref lobjSides[0].Pe);
            lobjAffine.ConvertDirect(ref lobjSides[1].Ps);
            lobjAffine.ConvertDirect(ref lobjSides[1].Pe);
            // lobjEnds[0] joins the two side starts and lobjEnds[1] the two side ends; these are
            // the cut lines at the member's start and end.
            Geometry.Geometry3D.Conv.Point3DTo2D(ref lobjSides[0].Ps, Geometry.Geometry3D.enm.ConvPlane.XY, ref lobjEnds[0].Ps);
            Geometry.Geometry3D.Conv.Point3DTo2D(ref lobjSides[1].Ps, Geometry.Geometry3D.enm.ConvPlane.XY, ref lobjEnds[0].Pe);
            Geometry.Geometry3D.Conv.Point3DTo2D(ref lobjSides[0].Pe, Geometry.Geometry3D.enm.ConvPlane.XY, ref lobjEnds[1].Ps);
            Geometry.Geometry3D.Conv.Point3DTo2D(ref lobjSides[1].Pe, Geometry.Geometry3D.enm.ConvPlane.XY, ref lobjEnds[1].Pe);

            // 上(左)側の始端切断
            Geometry.zDL_Point lobjCrossULS = default(Geometry.zDL_Point);
            // Searches forward for the first segment the start cut line crosses. A cross point off
            // its segment is accepted only on the first segment, and only when LineEx gives zero
            // or less for it.
            for (int i = 0; i < lcolUL.Count - 1; i++)
            {
                Geometry.zDL_Line lobjSeg = new Geometry.zDL_Line(lcolUL[i], lcolUL[i + 1]);
                if (!Geometry.zDLCAD.Cross.LineToLine(ref lobjEnds[0], ref lobjSeg, ref lobjCrossULS))
                {
                    continue;
                }
                if (!Geometry.zDLCAD.Check.PointOnLine2(ref lobjCrossULS, ref lobjSeg))
                {
                    if (i != 0)
                    {
                        continue;
                    }
                    if (!(Geometry.zDLCAD.Distance.LineEx(ref lobjCrossULS, ref lobjSeg.Ps, ref lobjSeg.Pe) <= 0d))
                    {
                        continue;
                    }
                }
                // Drops the vertices before segment i and replaces the segment's start with the
                // cross point. For example, vertices v0 to v4 with a hit on segment 2 become
                // cross, v3, v4. If no segment is hit, the list is left as it was.
                lcolUL.RemoveRange(0, i);
                lcolUL[0] = lobjCrossULS;
                break;
            }

            // 上(左)側の終端切断
            Geometry.zDL_Point lobjCrossULE = default(Geometry.zDL_Point);
            // Searches backwards for the end cut, with each segment running from vertex i to
            // vertex i-1. Off-segment points are accepted only on the last segment, under the same
            // LineEx rule; the count here is the one left after the start trim.
            for (int i = lcolUL.Count - 1; i >= 1; i--)
            {
                Geometry.zDL_Line lobjSeg = new Geometry.zDL_Line(lcolUL[i], lcolUL[i - 1]);
                if (!Geometry.zDLCAD.Cross.LineToLine(ref lobjEnds[1], ref lobjSeg, ref lobjCrossULE))
                {
                    continue;
                }
                if (!Geometry.zDLCAD.Check.PointOnLine2(ref lobjCrossULE, ref lobjSeg))
                {
                    if (i != lcolUL.Count - 1)
                    {
                        continue;
                    }
                    if (!(Geometry.zDLCAD.Distance.LineEx(ref lobjCrossULE, ref lobjSeg.Ps, ref lobjSeg.Pe) <= 0d))
                    {
                        continue;
                    }
                }
                // Drops the vertices after i and replaces vertex i with the cross point. For
                // example, four vertices with a hit at i = 2 lose the last vertex and end on the
                // cross point.
                lcolUL.RemoveRange(i + 1, lcolUL.Count - (i + 1));
                lcolUL[lcolUL.Count - 1] = lobjCrossULE;
                break;
            }

            // 下(右)側の始端切断
            Geometry.zDL_Point lobjCrossDRS = default(Geometry.zDL_Point);
            // The lower/right edge is trimmed at both ends by the same rules as the upper/left
            // edge.
            for (int i = 0; i < lcolDR.Count - 1; i++)
            {
                Geometry.zDL_Line lobjSeg = new Geometry.zDL_Line(lcolDR[i], lcolDR[i + 1]);
                if (!Geometry.zDLCAD.Cross.LineToLine(ref lobjEnds[0], ref lobjSeg, ref lobjCrossDRS))
                {
                    continue;
                }
                if (!Geometry.zDLCAD.Check.PointOnLine2(ref lobjCrossDRS, ref lobjSeg))
                {
                    if (i != 0)
                    {
                        continue;
                    }
                    if (!(Geometry.zDLCAD.Distance.LineEx(ref lobjCrossDRS, ref lobjSeg.Ps, ref lobjSeg.Pe) <= 0d))
                    {
                        continue;
                    }
                }
                lcolDR.RemoveRange(0, i);
                lcolDR[0] = lobjCrossDRS;
                break;
            }

            // 下(右)側の終端切断
            Geometry.zDL_Point lobjCrossDRE = default(Geometry.zDL_Point);
            for (int i = lcolDR.Count - 1; i >= 1; i--)
            {
                Geometry.zDL_Line lobjSeg = new Geometry.zDL_Line(lcolDR[i], lcolDR[i - 1]);
                if (!Geometry.zDLCAD.Cross.LineToLine(ref lobjEnds[1], ref lobjSeg, ref lobjCrossDRE))
                {
                    continue;
                }
                if (!Geometry.zDLCAD.Check.PointOnLine2(ref lobjCrossDRE, ref lobjSeg))
                {
                    if (i != lcolDR.Count - 1)
                    {
                        continue;
                    }
                    if (!(Geometry.zDLCAD.Distance.LineEx(ref lobjCrossDRE, ref lobjSeg.Ps, ref lobjSeg.Pe) <= 0d))
                    {
                        continue;
                    }
                }
                lcolDR.RemoveRange(i + 1, lcolDR.Count - (i + 1));
                lcolDR[lcolDR.Count - 1] = lobjCrossDRE;
                break;
            }

            // ウェブプレートの作成
            robjWeb.Thick = ldblThick[2];
            robjWeb.Basis = zLNSFDLiner.Enums.PlateBasis.Center;
            robjWeb.BasisShift = 0d;

            zLNSFDLiner.Types.PlateParts lobjParts = new zLNSFDLiner.Types.PlateParts();
            // The outline is a closed loop: the upper/left edge forward, across the end cut, the
            // lower/right edge backwards, then back across the start cut. For example, 3 and 3
            // vertices give 2 + 1 + 2 + 1 = 6 edges. Both lists must hold at least one point here,
            // since their first and last entries are read.
            for (int i = 0; i < lcolUL.Count - 1; i++)
            {
                lobjParts.Figure.Add(new zLNSFDLiner.Types.Figure2D(new Geometry.zDL_Line(lcolUL[i], lcolUL[i + 1])));
            }
            lobjParts.Figure.Add(new zLNSFDLiner.Types.Figure2D(new Geometry.zDL_Line(lcolUL[lcolUL.Count - 1], lcolDR[lcolDR.Count - 1])));
            for (int i = lcolDR.Count - 1; i >= 1; i--)
            {
                lobjParts.Figure.Add(new zLNSFDLiner.Types.Figure2D(new Geometry.zDL_Line(lcolDR[i], lcolDR[i - 1])));
            }
            lobjParts.Figure.Add(new zLNSFDLiner.Types.Figure2D(new Geometry.zDL_Line(lcolDR[0], lcolUL[0])));

            // In web coordinates these are the origin, a point one unit along X and a point one
            // unit along Y; mapped through the inverse transform, they give the plate's local
            // frame in 3D.
            lobjParts.Pos3D[0] = Geometry.zDL_3DPoint.Zero;
            lobjParts.Pos3D[1] = Geometry.zDL_3DPoint.Zero;
            lobjParts.Pos3D[1].X = 1d;
            lobjParts.Pos3D[2] = Geometry.zDL_3DPoint.Zero;
            lobjParts.Pos3D[2].Y = 1d;
            for (int i = 0; i < lobjParts.Pos3D.Length; i++)
            {
                lobjAffine.ConvertDirectInverse(ref lobjParts.Pos3D[i]);
            }
            robjWeb.Parts.Add(lobjParts);

            // 板厚の無いフランジは面を作らない
            if (ldblThick[0] == 0d)
            {
                // Zero-thickness flanges are emptied only after the web outline has used their
                // lines, so the web still runs along them while MakeMatHace_Face3D makes no faces
                // for them.
                robjHance.FlgUL = new List<Geometry.zDL_3DLine>();
            }
            if (ldblThick[1] == 0d)
            {
                robjHance.FlgDR = new List<Geometry.zDL_3DLine>();
            }
        }

    }
}
