/*
 * Static helpers on the partial zLNSFDLiner class cover plate connections, member end choice, wall
 * material orientation, error and mark handling, mass totals, anchor base notches and weld tip
 * checks. Most take a zLNSFDLiner instance and read related objects through its Get_ lookups, each
 * of which returns a bool and fills an out value. Get_ConMain_Plate adds up figure lengths for
 * each connected ID and picks one ID from those totals. Transform_Tumble0_WallMaterial builds one
 * affine matrix and applies it to a material's coordinates and to each of its parts. Base_Cut and
 * Base_Cut_Value share the same base and face checks and must be kept in step.
 */
using System;
using System.Collections.Generic;
using Geometry;

namespace LN
{
    /// <summary>
    /// 納まり処理クラス
    /// </summary>
    public partial class zLNSFDLiner
    {
        #region "コネクト"
        /// <summary>
        /// Resolves each plate figure's SideInfo to a connected ID and adds the figure's length to
        /// a per-ID total. The totals are wrapped as zDLSort pairs of (ID, total length), the list
        /// is sorted, and the Data of the last entry is returned. Returns 0 when no figure resolves
        /// to a nonzero ID.
        /// </summary>
        public static int Get_ConMain_Plate(zLNSFDLiner vobj_zLNSFDLiner, Types.Plate vobjPlate)
        {
            Dictionary<int, double> dicLength = new Dictionary<int, double>();
            for (int pl = 0; pl < vobjPlate.Parts.Count; pl++)
            {
                for (int fig = 0; fig < vobjPlate.Parts[pl].Figure.Count; fig++)
                {
                    zLNSFDLiner.Types.Figure2D objFigure = vobjPlate.Parts[pl].Figure[fig];
                    // A figure with no SideInfo has no connection, so it adds nothing to any
                    // total.
                    if (objFigure.SideInfo == null) { continue; }
                    // Zero means "no connection". Kinds that fall to the default branch, and
                    // JointT whose ConMain is neither Material nor Core, leave it at 0, so their
                    // length is dropped.
                    int intConID = 0;
                    switch (objFigure.SideInfo.Kind)
                    {
                        case zLNSFDLiner.Enums.DataType.Material:
                            intConID = objFigure.SideInfo.KindID;
                            break;
                        case zLNSFDLiner.Enums.DataType.MaterialEdge:
                            Types.MaterialEdge objMaterialEdge;
                            bool blnRet1 = vobj_zLNSFDLiner.Get_MaterialEdge(Enums.IDKind.ID, objFigure.SideInfo.KindID, out objMaterialEdge);
                            // This continue sits inside a switch, so it moves on to the next
                            // figure of the for loop. A failed lookup therefore drops that figure.
                            if (blnRet1 == false) { continue; }
                            intConID = objMaterialEdge.ConMain.ID;
                            break;
                        case zLNSFDLiner.Enums.DataType.Core:
                            Types.Core objCore1;
                            bool blnRet2 = vobj_zLNSFDLiner.Get_Core(Enums.IDKind.ID, objFigure.SideInfo.KindID, out objCore1);
                            if (blnRet2 == false) { continue; }
                            intConID = objCore1.ColumnDnID;
                            break;
                        case zLNSFDLiner.Enums.DataType.RibStiffener:
                            Types.RibStiffener objRibStiffener;
                            bool blnRet3 = vobj_zLNSFDLiner.Get_RibStiffener(Enums.IDKind.ID, objFigure.SideInfo.KindID, out objRibStiffener);
                            if (blnRet3 == false) { continue; }
                            intConID = objRibStiffener.ConID;
                            break;
                        case zLNSFDLiner.Enums.DataType.AnchorBase:
                            Types.AnchorBase objAnchorBase;
                            bool blnRet4 = vobj_zLNSFDLiner.Get_AnchorBase(Enums.IDKind.ID, objFigure.SideInfo.KindID, out objAnchorBase);
                            if (blnRet4 == false) { continue; }
                            intConID = objAnchorBase.ConSub.ID;
                            break;
                        case zLNSFDLiner.Enums.DataType.JointI:
                            Types.JointI objJointI;
                            bool blnRet5 = vobj_zLNSFDLiner.Get_JointI(Enums.IDKind.ID, objFigure.SideInfo.KindID, out objJointI);
                            if (blnRet5 == false) { continue; }
                            intConID = objJointI.ConLF.ID;
                            break;
                        case zLNSFDLiner.Enums.DataType.JointT:
                            Types.JointT objJointT;
                            bool blnRet6 = vobj_zLNSFDLiner.Get_JointT(Enums.IDKind.ID, objFigure.SideInfo.KindID, out objJointT);
                            if (blnRet6 == false) { continue; }
                            // A T joint is followed through its main connection: a Material is
                            // used directly, and a Core is mapped to its ColumnDnID, the same as
                            // the Core case above.
                            if (objJointT.ConMain.Type == zLNSFDLiner.Enums.DataType.Material)
                            {
                                intConID = objJointT.ConMain.ID;
                            }
                            else if (objJointT.ConMain.Type == zLNSFDLiner.Enums.DataType.Core)
                            {
                                Types.Core objCore;
                                vobj_zLNSFDLiner.Get_Core(Enums.IDKind.ID, objJointT.ConMain.ID, out objCore);
                                intConID = objCore.ColumnDnID;
                            }
                            break;
                        default:
                            break;
                    }
                    // Example: figures of 300 and 200 resolving to ID 5 and one of 400 resolving
                    // to ID 7 give the totals {5: 500, 7: 400}.
                    if (intConID != 0)
                    {
                        if (dicLength.ContainsKey(intConID) == false)
                        {
                            dicLength.Add(intConID, 0);
                        }
                        dicLength[intConID] += objFigure.GetLength();
                    }
                }
            }
            // An empty dictionary is caught here, so the lst[lst.Count - 1] index below always has
            // at least one entry.
            if (dicLength.Count == 0) { return 0; }
            List<zDLSort<int, double>> lst = new List<zDLSort<int, double>>();
            foreach (var item in dicLength)
            {
                lst.Add(new zDLSort<int, double>(item.Key, item.Value));
            }
            lst.Sort();
            return lst[lst.Count - 1].Data;
        }
        #endregion

        #region "形状で板長さを判定"
        /// <summary>
        /// Picks which end of the material to use. The result is Start unless the left end has none
        /// of the CoreT, CoreThrough or PartsT kinds. If the left end has none and the right end
        /// has one, the result is End. If neither end has one, the result is End only when the
        /// material is not a Column or Post and only its right end is a JointI. The ref parameter
        /// is read and never assigned.
        /// </summary>
        public static Enums.MaterialEdge Get_PatShapeMaterialEdge(ref Types.Material vobjMaterial)
        {
            Enums.MaterialEdge enmMaterialEdge = Enums.MaterialEdge.Start;
            if (vobjMaterial.LF.Kind != Enums.MaterialConnectKind.CoreT
                && vobjMaterial.LF.Kind != Enums.MaterialConnectKind.CoreThrough &&
                vobjMaterial.LF.Kind != Enums.MaterialConnectKind.PartsT)
            {
                if (vobjMaterial.RG.Kind == Enums.MaterialConnectKind.CoreT ||
                vobjMaterial.RG.Kind == Enums.MaterialConnectKind.CoreThrough ||
                vobjMaterial.RG.Kind == Enums.MaterialConnectKind.PartsT)
                {
                    enmMaterialEdge = Enums.MaterialEdge.End;
                }
                else
                {
                    // For columns and posts, the I-joint test is skipped, so the result stays
                    // Start.
                    if (vobjMaterial.InpType == Enums.InpType.Column || vobjMaterial.InpType == Enums.InpType.Post)
                    {
                        //柱梁間隔は手付け
                    }
                    else
                    {
                        if (vobjMaterial.LF.Joint.Type != Enums.DataType.JointI &&
                            vobjMaterial.RG.Joint.Type == Enums.DataType.JointI)
                        {
                            enmMaterialEdge = Enums.MaterialEdge.End;
                        }
                    }
                }
            }
            return enmMaterialEdge;
        }
        #endregion

        #region "胴縁の向き調整"
        /// <summary>
        /// Returns true only for a straight material whose core axis lies within 45 degrees of the
        /// Z axis, in either direction. The axis is made a unit vector, its angle to (0,0,1) is
        /// folded into 0–180, and the band 45–135 counts as not vertical. Example: an axis along Z
        /// gives 0, so true. A horizontal axis gives 90, so false. Curved and other line kinds
        /// return false.
        /// </summary>
        public static bool Check_WallMaterialVH(Types.Material vobjMaterial)
        {
            if (vobjMaterial.LineKind != zLNSFDLiner.Enums.MaterialCoordKind.Straight)
            {
                return false;
            }
            // The cast relies on straight materials holding a MaterialCoord in Coord, which the
            // LineKind test above checks first.
            zLNSFDLiner.Types.MaterialCoord objCoordST = (zLNSFDLiner.Types.MaterialCoord)vobjMaterial.Coord;
            zDL_3DPoint b = new zDL_3DPoint(0, 0, 0);
            Geometry.Geometry3D.Vector.LineUnit(ref objCoordST.Core.Ps, ref objCoordST.Core.Pe, ref b);
            zDL_3DPoint a = new zDL_3DPoint(0, 0, 1);
            double dblAngle = Geometry.Geometry3D.Angle.Vector2(ref a, ref b);

            dblAngle = Geometry.zDLCAD.Conv.DEG0to180(dblAngle);

            // Both ends of the band are inclusive, so exactly 45 or 135 degrees returns false.
            if (dblAngle >= 45 && dblAngle <= 135)
            {
                return false;
            }

            return true;
        }
        #endregion

        #region "パイプサポート、パイプフィラープレートの入力可否判定"
        /// <summary>
        /// Only these five bar shapes allow the pipe support or pipe filler plate input. Every
        /// other shape returns false.
        /// </summary>
        public static bool Check_ShapePiep_PipeFiller(SteelFrame.BarModel.BarEnums.Shape venmShape)
        {
            switch (venmShape)
            {
                case SteelFrame.BarModel.BarEnums.Shape.iLip_After60pi:
                case SteelFrame.BarModel.BarEnums.Shape.iLip_After60pi_elec:
                case SteelFrame.BarModel.BarEnums.Shape.iLip_Buffer:
                case SteelFrame.BarModel.BarEnums.Shape.tubePD:
                case SteelFrame.BarModel.BarEnums.Shape.tubeSQ:
                    return true;
                default:
                    return false;
            }
        }
        #endregion

        #region "胴縁材の転向"
        /// <summary>
        /// 面の転回
        /// </summary>
        /// <param name="robjMaterial"></param>
        /// <returns></returns>
        public static bool Transform_Tumble0_WallMaterial(zLNSFDLiner vobj_zLNSFDLiner, ref zLNSFDLiner.Types.Material robjMaterial, out zDLAffine3D robjMatrix)
        {
            // The early returns below leave the matrix null. Once the local frame is built, a
            // false return from the zero-tilt test hands back a matrix even though nothing has
            // been moved.
            robjMatrix = null;

            //-----------
            //胴縁じゃない場合
            //-----------
            if (robjMaterial.InpType != zLNSFDLiner.Enums.InpType.WallMaterial)
            {
                return false;
            }

            //-----------
            //直線材以外は外す
            //-----------
            if (robjMaterial.LineKind != Enums.MaterialCoordKind.Straight)
            {
                return false;
            }

            //-----------
            //指示（壁面）以外は出さない
            //-----------
            if (robjMaterial.InpFace != zLNSFDLiner.Enums.InpFace.WallFace)
            {
                return false;
            }

            //-----------
            //壁面を取得
            //-----------
            zLNSFDLiner.Types.WallFace objWallFace;
            // The wall face comes from the material's InpFaceID. If there is no matching face, the
            // method returns false and the material is left alone.
            bool blnRet = vobj_zLNSFDLiner.Get_WallFace(Enums.IDKind.ID, robjMaterial.InpFaceID, out objWallFace);
            if (blnRet == false) { return false; }

            //------------
            //アフィン行列を定義
            //------------
            zDLAffine3D objLevAff = new zDLAffine3D();

            //------------
            //壁面のXの傾きに合わせる
            //------------
            double dblMenXAng = Geometry.zDLCAD.Angle.Line(ref objWallFace.BaseLine.Ps, ref objWallFace.BaseLine.Pe);
            // Rotating by the negative of the wall base line's plan angle lines the wall up with
            // the X axis, so a material's run along the wall shows up as a change in X.
            objLevAff.RotateZ(-dblMenXAng);

            //------------
            //垂直方向チェック
            //------------
            zDL_3DLine objLine = new zDL_3DLine((zDL_3DLine)robjMaterial.BaseLine);
            // A copy is transformed so the material's own base line is not changed by this test.
            objLine.Transform_Affine3D(ref objLevAff);
            // Equal X at both ends means the material has no run along the wall, for example a
            // vertical member. There is no tumble axis to rotate about, so it is skipped.
            if (Geometry.zDLCAD.Comp.Dbl(objLine.Ps.X, objLine.Pe.X) == true)
            {
                return false;
            }
            //-------------------------
            //壁面の基準線を90度回転させる
            //-------------------------
            zDL_3DLine objWallLine = new zDL_3DLine();
            zDL_Line objLine2d = new zDL_Line(ref objWallFace.BaseLine);
            Geometry.zDLCAD.Rotate.Point(ref objLine2d.Ps, 90, ref objLine2d.Pe);
            objWallLine.Ps.X = objLine2d.Ps.X;
            objWallLine.Ps.Y = objLine2d.Ps.Y;
            objWallLine.Ps.Z = 0;
            objWallLine.Pe.X = objLine2d.Pe.X;
            objWallLine.Pe.Y = objLine2d.Pe.Y;
            objWallLine.Pe.Z = 0;

            //-------------------
            //座標系を作り直す
            //-------------------
            zDL_3DLine objBaseLine = (zDL_3DLine)robjMaterial.BaseLine;
            robjMatrix = new zDLAffine3D();
            // The next steps build a local frame. The base line start moves to the origin, the Z
            // rotation removes its plan angle, and the Y rotation removes its slope, so the
            // material runs along local X.
            double dblXYAng = Geometry.Geometry3D.Angle.Line(ref objBaseLine.Ps, ref objBaseLine.Pe, Geometry.Geometry3D.enm.ConvPlane.XY);
            double dblZAng = Geometry.Geometry3D.Angle.PlaneXY_Z(ref objBaseLine.Ps, ref objBaseLine.Pe);
            robjMatrix.Move(-objBaseLine.Ps.X, -objBaseLine.Ps.Y, -objBaseLine.Ps.Z);
            robjMatrix.RotateZ(-dblXYAng);
            robjMatrix.RotateY(dblZAng);
            objWallLine.Transform_Affine3D(ref robjMatrix);
            // The wall normal, expressed in the material frame, gives an angle in the YZ plane.
            // Rotating about X by its negative makes later YZ angles relative to the wall.
            double dblMenZAng = Geometry.Geometry3D.Angle.Line(ref objWallLine.Ps, ref objWallLine.Pe, Geometry.Geometry3D.enm.ConvPlane.YZ);
            robjMatrix.RotateX(-dblMenZAng);

            //------------
            //奥行角度
            //------------
            zLNSFDLiner.Types.MaterialCoord objCoordST = (zLNSFDLiner.Types.MaterialCoord)robjMaterial.Coord;
            double dblYangle = 0;
            // The edge from FrameLD to FrameLU is the section's depth side. Its YZ angle in the
            // wall-aligned frame, minus 90, is how far the section leans away from square to the
            // wall. Example: an edge at 100 degrees gives a tilt of 10.
            zDL_3DLine objLine3D = new zDL_3DLine(ref objCoordST.FrameLD.Ps, ref objCoordST.FrameLU.Ps);
            objLine3D.Transform_Affine3D(ref robjMatrix);
            dblYangle = Geometry.Geometry3D.Angle.Line(ref objLine3D.Ps, ref objLine3D.Pe, Geometry.Geometry3D.enm.ConvPlane.YZ);
            dblYangle = dblYangle - 90;
            //-------------
            //傾きがない場合は転向しない
            //-------------
            if (Geometry.zDLCAD.Comp.DEG(dblYangle, 0) == true)
            {
                return false;
            }
            //--------------
            //一次変換を行う
            //--------------
            robjMatrix.RotateX(-dblYangle);
            robjMatrix.RotateX(dblMenZAng);
            robjMatrix.RotateY(-dblZAng);
            robjMatrix.RotateZ(dblXYAng);
            robjMatrix.Move(objBaseLine.Ps.X, objBaseLine.Ps.Y, objBaseLine.Ps.Z);

            //--------------
            //図形も移動
            //--------------
            objCoordST.Transform_Affine3D(ref robjMatrix);

            //-------------
            //パーツも起こす
            //-------------
            for (int i = 0; i < robjMaterial.Parts.Count; i++)
            {
                robjMaterial.Parts[i].Transform_Affine3D(ref robjMatrix);
            }
            return true;

        }
        #endregion

        #region "エラー判定クラス"
        /// <summary>
        /// 問題ないエラーかチェック
        /// </summary>
        /// <param name="venmErr"></param>
        /// <returns></returns>
        public static bool Check_NoProblemErr(Enums.Err venmErr)
        {
            // Treats None and the four roof purlin and wall material length errors as acceptable.
            // Any other error returns false.
            if (venmErr == Enums.Err.None)
            {
                return true;
            }
            else
            {
                switch (venmErr)
                {
                    case Enums.Err.Material_RoofPurlinMaxLength:
                    case Enums.Err.Material_WallMaterialMaxLength:
                    case Enums.Err.Material_RoofPurlinLength:
                    case Enums.Err.Material_WallMaterialLength:
                        return true;
                }
            }
            return false;
        }
        #endregion

        #region "内部表記クラス"
        /// <summary>
        /// 部材のマーク付を返す
        /// </summary>
        /// <param name="venmMark"></param>
        /// <returns></returns>
        public static Enums.StreetMark Get_StreetMark(Enums.StreetMark venmMark)
        {
            // Only the Parameter mark is resolved, using the global KeyPlan.MPos: OneSide gives
            // Start and Both gives ALL. Any other MPos value returns Parameter unchanged, and
            // non-Parameter marks are passed through.
            if (venmMark == Enums.StreetMark.Parameter)
            {
                switch (zLNPara.KeyPlan.MPos)
                {
                    case zLNPara.Enums.KeyPlan.MPos.OneSide:
                        venmMark = Enums.StreetMark.Start;
                        break;
                    case zLNPara.Enums.KeyPlan.MPos.Both:
                        venmMark = Enums.StreetMark.ALL;
                        break;
                }
            }
            return venmMark;
        }
        #endregion

        #region "図形の数量積算"
        /// <summary>
        /// Looks up the bar material by BzMatID and computes mass over Length plus Expand. Every
        /// shape currently takes the default branch.
        /// </summary>
        public static double Get_MaterialPartsMass(zLNSFDLiner vobj_zLNSFDLiner, Types.MaterialParts vobjParts)
        {
            SteelFrame.BarModel.BarTypes.Material objMat;
            vobj_zLNSFDLiner.Get_BzMaterial(vobjParts.BzMatID, out objMat);
            switch (objMat.Shape)
            {
                default:
                    //汎用形はとりあえず同値を使用
                    return SteelFrame.BarModel.Calc.MaterialMass(Convert.ToDouble(vobjParts.Length + vobjParts.Expand), objMat);
            }
        }
        /// <summary>
        /// Adds the mass of each part. A material with no parts gives 0.
        /// </summary>
        public static double Get_MaterialMass(zLNSFDLiner vobj_zLNSFDLiner, Types.Material vobjMaterial)
        {
            double dblMass = 0;
            for (int iP = 0; iP < vobjMaterial.Parts.Count; iP++)
            {
                dblMass += Get_MaterialPartsMass(vobj_zLNSFDLiner, vobjMaterial.Parts[iP]);
            }
            return dblMass;
        }
        #endregion

        #region CAD描画
        #region "セットカラムの被覆位置が外か内か判定する"
        /// <summary>
        /// Scans every figure of every plate of every part. The first web outline figure, upper or
        /// lower, decides the result: with no SideInfo the cover plate is Outside, and with
        /// SideInfo (joined to another plate) it is Inside. If no such figure exists, the result is
        /// Outside.
        /// </summary>
        public static Enums.SecCoverPLPosition Check_SecCoverPLPosition(ref zLNSFDLiner.Types.SecMaterial vobjSecMaterial)
        {
            for (int iMa = 0; iMa < vobjSecMaterial.Parts.Count; iMa++)
            {
                for (int iPL = 0; iPL < vobjSecMaterial.Parts[iMa].Plate.Count; iPL++)
                {
                    for (int iP = 0; iP < vobjSecMaterial.Parts[iMa].Plate[iPL].Parts.Count; iP++)
                    {
                        for (int iFi = 0; iFi < vobjSecMaterial.Parts[iMa].Plate[iPL].Parts[iP].Figure.Count; iFi++)
                        {
                            zLNSFDLiner.Types.Figure2D item = vobjSecMaterial.Parts[iMa].Plate[iPL].Parts[iP].Figure[iFi];
                            if (item.SideKind == zLNSFDLiner.Enums.Figure2DSideKind2.Web_OutlineUp || item.SideKind == zLNSFDLiner.Enums.Figure2DSideKind2.Web_OutlineDn)
                            {
                                if (item.SideInfo == null)
                                {
                                    return Enums.SecCoverPLPosition.Outside;
                                }
                                else
                                {
                                    //他板と接続
                                    return Enums.SecCoverPLPosition.Inside;
                                }
                            }
                        }
                    }
                }
            }
            return Enums.SecCoverPLPosition.Outside;
        }
        /// <summary>
        /// アンカー基礎の座標取得
        /// </summary>
        /// <param name="vobjAnchorBase"></param>
        /// <param name="vobjBaseLine"></param>
        /// <param name="rcolFigure"></param>
        /// <returns></returns>
        public static bool Base_Cut(zLNSFDLiner vobj_zLNSFDLiner, SteelMaster vobjzLNBzMst, ref Types.AnchorBase vobjAnchorBase, byte vbytFaceNo, ref Types.Figure2D vobjBaseLine, double vdblWeldGap, out List<Types.Figure2D> rcolFigure)
        {
            // The output list is created before any check, so callers get an empty list, not null,
            // when the method returns false.
            rcolFigure = new List<zLNSFDLiner.Types.Figure2D>();

            SteelMaster.Models.Base objBase;
            vobjzLNBzMst.GetData_Base(vobjAnchorBase.MstID, out objBase);
            // Only S-type bases with a nonzero notch width produce a cut. Base_Cut_Value applies
            // the same two checks.
            if (objBase.BaseKind != SteelMaster.Enums.Base.Kind.SBase)
            {
                return false;
            }
            if (objBase.PCut.Width == 0)
            {
                return false;
            }

            //対象となる図形を判定
            int intArr = (byte)objBase.Bolt.Input.Arr;
            bool blnFind = false;
            if (objBase.Bolt.Coord.Count == 2 && intArr == 1)
            {
                if (vbytFaceNo == 1 || vbytFaceNo == 3)
                {
                    blnFind = true;
                }
                else
                {
                    blnFind = false;
                }
            }
            else if (objBase.Bolt.Coord.Count == 2 && intArr == 2)
            {
                if (vbytFaceNo == 1 || vbytFaceNo == 3)
                {
                    blnFind = false;
                }
                else
                {
                    blnFind = true;
                }
            }
            else
            {
                blnFind = true;
            }
            if (blnFind == false)
            {
                return false;
            }
            zLNSFDLiner.Types.Figure2D objFigure;
            zDL_Line objBaseLine2d = new zDL_Line((zDL_Line)vobjBaseLine.Figure);
            zDL_Line objLine;
            //-----------------
            //原点移動
            //-----------------
            zDLAffine2D objAff = new zDLAffine2D();
            // The base line is moved so its midpoint is the origin and rotated to lie along X.
            // Example: (100,0)→(100,200) has angle 90 and midpoint (100,100), so it becomes
            // (-100,0)→(100,0). The notch is then centred at x = 0 and opens toward +Y.
            double dblAngle = Geometry.zDLCAD.Angle.Line(ref objBaseLine2d.Ps, ref objBaseLine2d.Pe);
            zDL_Point cp = new zDL_Point();
            Geometry.zDLCAD.MidPos.Line(ref objBaseLine2d.Ps, ref objBaseLine2d.Pe, ref cp);
            objAff.Move(-cp.X, -cp.Y);
            objAff.Rotate(-dblAngle);
            objAff.ConvertDirect(ref objBaseLine2d);

            //-------------------
            //図形を発生させる
            //-------------------
            //0-->pc(孔の中心)
            objFigure = new zLNSFDLiner.Types.Figure2D(vobjBaseLine);
            objLine = new zDL_Line();
            objLine.Ps.X = objBaseLine2d.Ps.X;
            objLine.Ps.Y = objBaseLine2d.Ps.Y;
            // With a notch width of 60, the notch sides sit at x = -30 and x = +30, and the first
            // segment runs from the base line start to (-30, 0).
            objLine.Pe.X = -objBase.PCut.Width * 0.5d;
            objLine.Pe.Y = 0;
            objFigure.Figure = objLine;
            rcolFigure.Add(objFigure);

            //pc-->１
            objLine = new zDL_Line();
            objLine.Ps.X = -objBase.PCut.Width * 0.5d;
            objLine.Ps.Y = 0;
            objLine.Pe.X = -objBase.PCut.Width * 0.5d;
            // The side rises to where the corner arc begins, which is Height - Radius - weld gap.
            // Example: Height 50, Radius 10, gap 2 gives y = 38. With Radius 0 it reaches the full
            // height minus the gap.
            objLine.Pe.Y = objBase.PCut.Height - objBase.PCut.Radius - vdblWeldGap;
            rcolFigure.Add(new zLNSFDLiner.Types.Figure2D(objLine));

            //1-->2,3-->4
            Arc2D objArc;
            // The notch top has three forms: a square top when Radius is 0; a single arc when the
            // width equals twice the radius within 0.001; otherwise two corner arcs joined by a
            // straight top.
            if (objBase.PCut.Radius == 0)
            {
                objLine = new zDL_Line();
                objLine.Ps.X = -objBase.PCut.Width * 0.5d;
                objLine.Ps.Y = objBase.PCut.Height - vdblWeldGap;
                objLine.Pe.X = objBase.PCut.Width * 0.5d;
                objLine.Pe.Y = objBase.PCut.Height - vdblWeldGap;
                rcolFigure.Add(new zLNSFDLiner.Types.Figure2D(objLine));
            }
            else if (Geometry.zDLCAD.Comp.Dbl(objBase.PCut.Width, objBase.PCut.Radius * 2, 0.001))
            {
                // When Width is 2R, the centre x works out to 0, so one clockwise arc spans from
                // the left side to the right side at the springing height.
                objArc = new Arc2D();
                objArc.Pc.X =
                (-objBase.PCut.Width * 0.5d + objBase.PCut.Radius);
                objArc.Pc.Y =
                (objBase.PCut.Height - objBase.PCut.Radius - vdblWeldGap);
                objArc.R = objBase.PCut.Radius;
                objArc.Ps.X = -objBase.PCut.Width * 0.5d;
                objArc.Ps.Y = objBase.PCut.Height - objBase.PCut.Radius - vdblWeldGap;
                objArc.Pe.X = objBase.PCut.Width * 0.5d;
                objArc.Pe.Y = objBase.PCut.Height - objBase.PCut.Radius - vdblWeldGap;
                objArc.Direction = Arc2D.ArcEnums.ArcDirection.CW;
                rcolFigure.Add(new zLNSFDLiner.Types.Figure2D(objArc));
            }
            else
            {
                // Example: Width 60, Radius 10, Height 50, gap 2. The left arc has centre (-20,38)
                // and runs (-30,38)→(-20,48). The top runs (-20,48)→(20,48). The right arc has
                // centre (20,38) and runs (20,48)→(30,38).
                objArc = new Arc2D();
                objArc.Pc.X =
                (-objBase.PCut.Width * 0.5d + objBase.PCut.Radius);
                objArc.Pc.Y =
                (objBase.PCut.Height - objBase.PCut.Radius - vdblWeldGap);
                objArc.R = objBase.PCut.Radius;
                objArc.Ps.X = -objBase.PCut.Width * 0.5d;
                objArc.Ps.Y = objBase.PCut.Height - objBase.PCut.Radius - vdblWeldGap;
                objArc.Pe.X = -objBase.PCut.Width * 0.5d + objBase.PCut.Radius;
                objArc.Pe.Y = objBase.PCut.Height - vdblWeldGap;
                objArc.Direction = Arc2D.ArcEnums.ArcDirection.CW;
                rcolFigure.Add(new zLNSFDLiner.Types.Figure2D(objArc));

                objLine = new zDL_Line();
                objLine.Ps.X = -objBase.PCut.Width * 0.5d + objBase.PCut.Radius;
                objLine.Ps.Y = objBase.PCut.Height - vdblWeldGap;
                objLine.Pe.X = objBase.PCut.Width * 0.5d - objBase.PCut.Radius;
                objLine.Pe.Y = objBase.PCut.Height - vdblWeldGap;
                rcolFigure.Add(new zLNSFDLiner.Types.Figure2D(objLine));

                objArc = new Arc2D();
                objArc.Pc.X =
                (objBase.PCut.Width * 0.5d - objBase.PCut.Radius);
                objArc.Pc.Y =
                (objBase.PCut.Height - objBase.PCut.Radius - vdblWeldGap);
                objArc.R = objBase.PCut.Radius;
                objArc.Ps.X = objBase.PCut.Width * 0.5d - objBase.PCut.Radius;
                objArc.Ps.Y = objBase.PCut.Height - vdblWeldGap;
                objArc.Pe.X = objBase.PCut.Width * 0.5d;
                objArc.Pe.Y = objBase.PCut.Height - objBase.PCut.Radius - vdblWeldGap;
                objArc.Direction = Arc2D.ArcEnums.ArcDirection.CW;
                rcolFigure.Add(new zLNSFDLiner.Types.Figure2D(objArc));
            }

            //3-->5
            objLine = new zDL_Line();
            // The right side comes down from the height where the top ends back to the base line,
            // mirroring the left side.
            objLine.Ps.X = objBase.PCut.Width * 0.5d;
            objLine.Ps.Y = objBase.PCut.Height - objBase.PCut.Radius - vdblWeldGap;
            objLine.Pe.X = objBase.PCut.Width * 0.5d;
            objLine.Pe.Y = 0;
            rcolFigure.Add(new zLNSFDLiner.Types.Figure2D(objLine));
            //5-->pe(孔の中心)
            objFigure = new zLNSFDLiner.Types.Figure2D(vobjBaseLine);
            objLine = new zDL_Line();
            objLine.Ps.X = objBase.PCut.Width * 0.5d;
            objLine.Ps.Y = 0;
            // The last segment runs from the notch's right foot to the base line's local end
            // point, so the returned figures form one chain from the start of the base line to its
            // end.
            objLine.Pe.X = objBaseLine2d.Pe.X;
            objLine.Pe.Y = objBaseLine2d.Pe.Y;
            objFigure.Figure = objLine;
            rcolFigure.Add(objFigure);

            //------------------------
            //アフィン行列の逆行列を作る
            //------------------------
            zDLAffine2D objInvAff = new zDLAffine2D();
            // The inverse of the move-and-rotate matrix returns every generated figure to the base
            // line's original drawing position.
            objAff.CreateInverseClass(ref objInvAff);

            //------------------------
            //アフィン行列で位置を元に
            //戻す
            //------------------------
            for (int iFig = 0; iFig < rcolFigure.Count; iFig++)
            {
                rcolFigure[iFig].Transform_Affine2D(ref objInvAff);
            }
            return true;
        }
        /// <summary>
        /// ベースの切欠き幅と対象面を取得
        /// </summary>
        /// <param name="vobjAnchorBase"></param>
        /// <param name="rcolFaceNo"></param>
        /// <param name="rdblValue"></param>
        public static bool Base_Cut_Value(SteelMaster vobjzLNBzMst, ref Types.AnchorBase vobjAnchorBase, out HashSet<byte> rcolFaceNo, out double rdblValue)
        {
            // Uses the same base kind, notch width and bolt layout rules as Base_Cut. It returns
            // the faces that get a notch and the notch width instead of geometry. When it returns
            // false, the set is empty and the width is 0.
            rcolFaceNo = new HashSet<byte>();
            rdblValue = 0;
            SteelMaster.Models.Base objBase;
            vobjzLNBzMst.GetData_Base(vobjAnchorBase.MstID, out objBase);
            if (objBase.BaseKind != SteelMaster.Enums.Base.Kind.SBase)
            {
                return false;
            }
            if (objBase.PCut.Width == 0)
            {
                return false;
            }
            //対象となる図形を判定
            int intArr = (byte)objBase.Bolt.Input.Arr;
            if (objBase.Bolt.Coord.Count == 2 && intArr == 1)
            {
                rcolFaceNo.Add(1);
                rcolFaceNo.Add(3);
            }
            else if (objBase.Bolt.Coord.Count == 2 && intArr == 2)
            {
                rcolFaceNo.Add(2);
                rcolFaceNo.Add(4);
            }
            else
            {
                rcolFaceNo.Add(1);
                rcolFaceNo.Add(2);
                rcolFaceNo.Add(3);
                rcolFaceNo.Add(4);
            }
            rdblValue = objBase.PCut.Width;
            return true;
        }
        #endregion

        #region "板形状"
        /// <summary>
        /// 溶接端部判定
        /// </summary>
        /// <returns></returns>
        public static zLNSFDLiner.Enums.PatInfo_Weld Get_BuildWeldTip_MaterialBBox(zLNSFDLiner vobj_zLNSFDLiner, int vintMaterialID, int vintPartsNo)
        {
            // Finds the first Material_BoxLf plate of the given part. In it, it takes the first
            // upper or lower web outline figure that has SideInfo. The weld data from that
            // SideInfo, the plate thickness and the plate standard are passed to WeldInfo. The
            // result is Kaisaki when the weld tip is Kaisaki. A missing material, plate or side
            // info gives None.
            zLNSFDLiner.Enums.PatInfo_Weld enmResult = Enums.PatInfo_Weld.None;

            zLNSFDLiner.Types.Material objMaterial;
            bool blnRet = vobj_zLNSFDLiner.Get_Material(zLNSFDLiner.Enums.IDKind.ID, vintMaterialID, out objMaterial);
            if (blnRet == true)
            {
                Types.Plate objPlate = null;
                for (int iPl = 0; iPl < objMaterial.Parts[vintPartsNo].Plate.Count; iPl++)
                {
                    if (objMaterial.Parts[vintPartsNo].Plate[iPl].Kind == Enums.PlateKind.Material_BoxLf)
                    {
                        objPlate = objMaterial.Parts[vintPartsNo].Plate[iPl];
                        break;
                    }
                }
                if (objPlate != null)
                {
                    zLNSFDLiner.Types.Figure2D_SideInfo objSideInfo = null;
                    for (int iP = 0; iP < objPlate.Parts.Count; iP++)
                    {
                        for (int iF = 0; iF < objPlate.Parts[iP].Figure.Count; iF++)
                        {
                            zLNSFDLiner.Types.Figure2D objFig = objPlate.Parts[iP].Figure[iF];
                            if (objFig.SideKind == zLNSFDLiner.Enums.Figure2DSideKind2.Web_OutlineUp || objFig.SideKind == zLNSFDLiner.Enums.Figure2DSideKind2.Web_OutlineDn)
                            {
                                objSideInfo = objFig.SideInfo;
                                // This break leaves only the figure loop. The test after it ends
                                // the part loop once a connected outline is found.
                                if (objSideInfo != null) { break; }
                            }
                        }
                        if (objSideInfo != null)
                        {
                            break;
                        }
                    }
                    if (objSideInfo != null)
                    {
                        SteelFrame.WeldCommon.WeldModel.Item objWeld = SteelFrame.WeldCommon.Get.WeldInfo(objSideInfo.WeldBuiIndex, objSideInfo.WeldMethodID, objPlate.Thick, objSideInfo.WeldBui, objSideInfo.WeldGapHalf, objPlate.Standard);
                        if (objWeld.TipCode == SteelFrame.WeldCommon.WeldEnums.TipKind.Kaisaki)
                        {
                            enmResult = Enums.PatInfo_Weld.Kaisaki;
                        }
                    }
                }
            }
            return enmResult;
        }
        /// <summary>
        /// 溶接端部判定
        /// </summary>
        /// <returns></returns>
        public static zLNSFDLiner.Enums.PatInfo_Weld Get_BuildWeldTip_CoreBBox(zLNSFDLiner vobj_zLNSFDLiner, int vintCoreID, int vintPlateNo)
        {
            // Only Core_Panel plates are checked. The list starts with the requested plate, and at
            // most one partner plate is added from the first spread part whose plate info lists
            // it. An Up or Dn plate takes the part's Lf plate, and an Lf or Rg plate takes its Up
            // plate.
            zLNSFDLiner.Enums.PatInfo_Weld enmResult = Enums.PatInfo_Weld.None;
            zLNSFDLiner.Types.Core objCore;
            bool blnRet = vobj_zLNSFDLiner.Get_Core(zLNSFDLiner.Enums.IDKind.ID, vintCoreID, out objCore);
            if (blnRet == false) { return enmResult; }
            if (objCore.Plate[vintPlateNo].Kind != Enums.PlateKind.Core_Panel)
            {
                return enmResult;
            }
            List<int> lstPLIndex = new List<int>();
            lstPLIndex.Add(vintPlateNo);
            for (int iP = 0; iP < objCore.PanelInfo.Count; iP++)
            {
                for (int iPa = 0; iPa < objCore.PanelInfo[iP].PartsInfo.Count; iPa++)
                {
                    if (objCore.PanelInfo[iP].PartsInfo[iPa].Spread == true)
                    {
                        for (int iPl = 0; iPl < objCore.PanelInfo[iP].PartsInfo[iPa].PLInfo.PlateInfo.Count; iPl++)
                        {
                            if (objCore.PanelInfo[iP].PartsInfo[iPa].PLInfo.PlateInfo[iPl].PlateNo == vintPlateNo)
                            {
                                switch (objCore.PanelInfo[iP].PartsInfo[iPa].PLInfo.PlateInfo[iPl].Position)
                                {
                                    case Enums.CorePanelPosition.Up:
                                    case Enums.CorePanelPosition.Dn:
                                        for (int iPl2 = 0; iPl2 < objCore.PanelInfo[iP].PartsInfo[iPa].PLInfo.PlateInfo.Count; iPl2++)
                                        {
                                            if (objCore.PanelInfo[iP].PartsInfo[iPa].PLInfo.PlateInfo[iPl2].Position ==
                                                Enums.CorePanelPosition.Lf)
                                            {
                                                int intPLNo = objCore.PanelInfo[iP].PartsInfo[iPa].PLInfo.PlateInfo[iPl2].PlateNo;
                                                lstPLIndex.Add(intPLNo);
                                                break;
                                            }
                                        }
                                        break;
                                    case Enums.CorePanelPosition.Lf:
                                    case Enums.CorePanelPosition.Rg:
                                        for (int iPl2 = 0; iPl2 < objCore.PanelInfo[iP].PartsInfo[iPa].PLInfo.PlateInfo.Count; iPl2++)
                                        {
                                            if (objCore.PanelInfo[iP].PartsInfo[iPa].PLInfo.PlateInfo[iPl2].Position ==
                                                Enums.CorePanelPosition.Up)
                                            {
                                                int intPLNo = objCore.PanelInfo[iP].PartsInfo[iPa].PLInfo.PlateInfo[iPl2].PlateNo;
                                                lstPLIndex.Add(intPLNo);
                                                break;
                                            }
                                        }
                                        break;
                                }
                                // The plate's own entry has been handled, so the search in this
                                // part stops even if no partner was found. Later parts are still
                                // searched.
                                break;
                            }
                        }
                        // Two entries means the partner has been found, so both outer loops stop.
                        if (lstPLIndex.Count == 2)
                        {
                            break;
                        }
                    }
                }
                if (lstPLIndex.Count == 2)
                {
                    break;
                }
            }
            // Each collected plate is tested in turn. The first one whose weld tip is Kaisaki
            // decides the result.
            for (int iI = 0; iI < lstPLIndex.Count; iI++)
            {

                Types.Plate objPlate = objCore.Plate[lstPLIndex[iI]];
                zLNSFDLiner.Types.Figure2D_SideInfo objSideInfo = null;
                for (int iPa = 0; iPa < objCore.Plate[lstPLIndex[iI]].Parts.Count; iPa++)
                {
                    // Index 1 is used as the outline figure of each plate part, so every part here
                    // must have at least two figures. The first part whose outline has SideInfo
                    // supplies the weld data.
                    zLNSFDLiner.Types.Figure2D objOutline = objCore.Plate[lstPLIndex[iI]].Parts[iPa].Figure[1];
                    objSideInfo = objOutline.SideInfo;
                    if (objSideInfo != null)
                    {
                        break;
                    }
                }
                if (objSideInfo != null)
                {
                    SteelFrame.WeldCommon.WeldModel.Item objWeld = SteelFrame.WeldCommon.Get.WeldInfo(objSideInfo.WeldBuiIndex, objSideInfo.WeldMethodID,
                    objPlate.Thick, objSideInfo.WeldBui, objSideInfo.WeldGapHalf, objPlate.Standard);
                    if (objWeld.TipCode == SteelFrame.WeldCommon.WeldEnums.TipKind.Kaisaki)
                    {
                        enmResult = Enums.PatInfo_Weld.Kaisaki;
                        break;
                    }
                }

            }
            return enmResult;
        }

        /// <summary>
        /// Gives the inner corner radius for a part. An M shape uses the bar's R1. An LBHkougata
        /// shape takes it from the web weld data. Any other shape, or a failed material lookup,
        /// gives 0.
        /// </summary>
        public double Get_Fillet_Radius(zLNSFDLiner.Types.Material vobjMaterial, int vintPartsNo)
        {
            double dblResult = 0;
            Types.MaterialParts objMaterialParts = vobjMaterial.Parts[vintPartsNo];
            SteelFrame.BarModel.BarTypes.Material objBzMaterial;
            if (this.Get_BzMaterial(objMaterialParts.BzMatID, out objBzMaterial))
            {
                if (objBzMaterial.Shape == SteelFrame.BarModel.BarEnums.Shape.M || objBzMaterial.Shape == SteelFrame.BarModel.BarEnums.Shape.LBHkougata)
                {
                    if (objBzMaterial.Shape == SteelFrame.BarModel.BarEnums.Shape.M)
                    {
                        dblResult = objBzMaterial.R1;
                    }
                    else if (objBzMaterial.Shape == SteelFrame.BarModel.BarEnums.Shape.LBHkougata)
                    {
                        SteelFrame.WeldCommon.WeldModel.Item objWeld = new SteelFrame.WeldCommon.WeldModel.Item();
                        // The weld is looked up as VV / eV with the bar's web thickness WT and its
                        // standard. Only the VgatafilletTTsochi joint kind changes the result, so
                        // other joint kinds return 0.
                        objWeld = SteelFrame.WeldCommon.Get.WeldInfo(SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.VV, 0, objBzMaterial.WT, SteelFrame.WeldCommon.WeldEnums.WeldBui.eV, false, objBzMaterial.StdW);
                        if (objWeld.WeldJoint == SteelFrame.WeldCommon.WeldEnums.JointKind.VgatafilletTTsochi)
                        {
                            if (objWeld.TipCode == SteelFrame.WeldCommon.WeldEnums.TipKind.Stop)
                            {
                                //副溶接＋2度勾配があるとき
                                dblResult = objWeld.GapNum + (System.Math.Tan(objWeld.Sta1 * 0.017453292519943295)) * (objBzMaterial.WT - objWeld.Root);
                                //小数第１位切り上げ
                                dblResult = Geometry.CommonUtil.Round(dblResult, 0, Geometry.CommonUtil.enm.Round.eRoopUp);
                            }
                            else if (objWeld.TipCode == SteelFrame.WeldCommon.WeldEnums.TipKind.B)
                            {
                                //Ｂ開先の場合
                                double dblTemp1 = System.Math.Tan(objWeld.Sta1 * 0.017453292519943295) * objWeld.TipDepth1;
                                // Each bevel face's angle (degrees × π/180 → radians) gives a
                                // width of tan(angle) × depth. Example: 45° over depth 8 gives 8,
                                // and 30° over depth 10 gives about 5.77, so 8 is added to GapNum
                                // before rounding up.
                                double dblTemp2 = System.Math.Tan(objWeld.Sta2 * 0.017453292519943295) * objWeld.TipDepth2;
                                //大きいほうを加える
                                dblResult = objWeld.GapNum + System.Math.Max(dblTemp1, dblTemp2);
                                //小数第１位切り上げ
                                dblResult = Geometry.CommonUtil.Round(dblResult, 0, Geometry.CommonUtil.enm.Round.eRoopUp);
                            }
                            else
                            {
                                // For any other tip kind on this joint, the weld's FSize is used
                                // as the radius with no rounding.
                                dblResult = objWeld.FSize;
                            }
                        }
                    }
                }
            }
            return dblResult;
        }
        #endregion
        #endregion
    }
}
