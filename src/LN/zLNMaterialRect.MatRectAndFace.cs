/*
 * Works out where a bar material sits as a rectangle, which kind of face each side has, and what
 * seam arcs and wall-thickness outline points it gets in a drawing. GetMatRect gets V and H from
 * GetMatVH and a base point from GetMatBasisPos. It builds a V-by-H rectangle centred on that
 * point into slots 1 to 4, adjusts slot 0 for L-type shapes and for the Center offset, and stores
 * the rectangle centre in slot 5. It then calls GetDataMatFace, which fills four face slots from
 * the shape and the set location. AddSeamArcs and GetOutlinePoints read corners from RectPos slots
 * 0 to 3 of a DataMatDraw. The first appends an arc group to a DrawingDocument and records it in
 * outGroupID, the second writes four points into a caller array, and GetMirroredSets maps a set
 * location and pair mode to a basis set and a clamp basis set.
 */
using System.Collections.Generic;

namespace LN
{
    /// <summary>
    /// 素材の矩形機能 ⇒ zLNMaterialStatus内の矩形情報精査と分割
    /// </summary>
    public partial class zLNMaterialRect
    {

        /// <summary>
        /// 素材基準辺を取得
        /// </summary>
        /// <param name="venmSet">セット場所</param>
        /// <param name="vpai">ペア指定</param>
        /// <param name="renmBasisSet">基準とするセット場所</param>
        /// <param name="renmClampBasisSet">クランプ基準とするセット場所</param>
        private static void GetMirroredSets(zLNSFDLiner.Enums.MaterialSet venmSet, SteelFrame.BarModel.BarEnums.Pair vpai,
            out zLNSFDLiner.Enums.MaterialSet renmBasisSet, out zLNSFDLiner.Enums.MaterialSet renmClampBasisSet)
        {

            // Each pair mode groups the set locations in twos and gives both members of a group
            // the same basis and clamp outputs; a pair value not listed returns venmSet unchanged
            // in both outputs.
            switch (vpai)
            {
                // Pairing: on the vertical sides the left set is the basis and the right set the
                // clamp basis; on the horizontal sides the Down set is the basis and the Up set
                // the clamp basis.
                case SteelFrame.BarModel.BarEnums.Pair.Pairing:
                    switch (venmSet)
                    {
                        // Either Down vertical set gives basis VerticalDownLeft and clamp
                        // VerticalDownRight.
                        case zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft:
                        case zLNSFDLiner.Enums.MaterialSet.VerticalDownRight:
                            renmBasisSet = zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft;
                            renmClampBasisSet = zLNSFDLiner.Enums.MaterialSet.VerticalDownRight;
                            break;

                        // Either left horizontal set gives basis HorizontalLeftDown and clamp
                        // HorizontalLeftUp.
                        case zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp:
                        case zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown:
                            renmBasisSet = zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown;
                            renmClampBasisSet = zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp;
                            break;

                        case zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp:
                        case zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown:
                            renmBasisSet = zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown;
                            renmClampBasisSet = zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp;
                            break;

                        // The default catches VerticalUpLeft, VerticalUpRight and any other set
                        // value, and all of them map to the Up vertical pair.
                        default:
                            renmBasisSet = zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft;
                            renmClampBasisSet = zLNSFDLiner.Enums.MaterialSet.VerticalUpRight;
                            break;
                    }
                    break;

                // Nesting uses the same groups as Pairing with basis and clamp exchanged; for
                // example VerticalDownLeft gives basis VerticalDownRight and clamp
                // VerticalDownLeft.
                case SteelFrame.BarModel.BarEnums.Pair.Nesting:
                    switch (venmSet)
                    {
                        case zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft:
                        case zLNSFDLiner.Enums.MaterialSet.VerticalDownRight:
                            renmBasisSet = zLNSFDLiner.Enums.MaterialSet.VerticalDownRight;
                            renmClampBasisSet = zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft;
                            break;

                        case zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp:
                        case zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown:
                            renmBasisSet = zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp;
                            renmClampBasisSet = zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown;
                            break;

                        case zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp:
                        case zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown:
                            renmBasisSet = zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp;
                            renmClampBasisSet = zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown;
                            break;

                        // As under Pairing, the Up vertical sets and any unlisted set land here,
                        // only with the two outputs swapped.
                        default:
                            renmBasisSet = zLNSFDLiner.Enums.MaterialSet.VerticalUpRight;
                            renmClampBasisSet = zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft;
                            break;
                    }
                    break;

                // Both groups by side instead of by end. The right vertical sets pair Up with
                // Down, the Up horizontal sets pair left with right, and so do the Down horizontal
                // sets; in the horizontal groups the right-hand set is the basis.
                case SteelFrame.BarModel.BarEnums.Pair.Both:
                    switch (venmSet)
                    {
                        case zLNSFDLiner.Enums.MaterialSet.VerticalUpRight:
                        case zLNSFDLiner.Enums.MaterialSet.VerticalDownRight:
                            renmBasisSet = zLNSFDLiner.Enums.MaterialSet.VerticalUpRight;
                            renmClampBasisSet = zLNSFDLiner.Enums.MaterialSet.VerticalDownRight;
                            break;

                        case zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp:
                        case zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp:
                            renmBasisSet = zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp;
                            renmClampBasisSet = zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp;
                            break;

                        case zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown:
                        case zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown:
                            renmBasisSet = zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown;
                            renmClampBasisSet = zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown;
                            break;

                        // The default covers VerticalUpLeft, VerticalDownLeft and any other set
                        // value, giving basis VerticalUpLeft and clamp VerticalDownLeft.
                        default:
                            renmBasisSet = zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft;
                            renmClampBasisSet = zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft;
                            break;
                    }
                    break;

                // Any pair value other than Pairing, Nesting and Both uses the incoming set as
                // both the basis and the clamp basis.
                default:
                    renmBasisSet = venmSet;
                    renmClampBasisSet = venmSet;
                    break;
            }
        }


        /// <summary>
        /// 素材矩形情報取得
        /// </summary>
        /// <param name="vobjMaterialInfo"></param> 素材情報
        /// <param name="venmSet"></param> セット場所
        /// <param name="venmBasisFLG"></param> 正面基準フラグ
        /// <param name="venmBasisWEB"></param> WEB基準
        /// <param name="vbytBasePos"></param> 基準位置 SW5に表示される位置を入力
        /// <param name="vusrCPos"></param> Center指定時のみ使用 再配置時のセンター位置
        /// <param name="rusrPos"> 矩形情報[0] 基準位置
        ///                         《Materialと使用位置による差異有り》
        ///                         《基準位置及び基準位置-右縦の中間位置は同一座標指定有り》
        ///                         矩形情報[1] 基準位置-左下
        ///                         矩形情報[2] 基準位置-左上
        ///                         矩形情報[3] 基準位置-右上
        ///                         矩形情報[4] 基準位置-右下
        /// <param name="renmMaterialCoordFace"> 座標面配列 
        public static void GetMatRect(ref SteelFrame.BarModel.BarTypes.MaterialInfo vobjMaterialInfo, 
            zLNSFDLiner.Enums.MaterialSet venmSet, zLNSFDLiner.Enums.MaterialBasisFLG venmBasisFLG,
            zLNSFDLiner.Enums.MaterialBasisWEB venmBasisWEB, byte vbytBasePos,
            Geometry.zDL_Point vusrCPos,
            ref Geometry.zDL_Point[] rusrPos, ref zLNSFDLiner.Enums.MaterialCoordFace[] renmMaterialCoordFace)
        {

            // Converts the WEB basis with ToBasisSide and hands everything to the BasisSide
            // overload, which does all of the rectangle work.
            GetMatRect(ref vobjMaterialInfo, venmSet, venmBasisFLG, ToBasisSide(venmBasisWEB), 
                vbytBasePos, vusrCPos, ref rusrPos, ref renmMaterialCoordFace);
        }

        /// <summary>
        /// 素材矩形情報取得 ⇒ WEB切れ補正用中央値変更
        /// </summary>
        /// <param name="vobjMaterialInfo"></param> 素材情報
        /// <param name="venmSet"></param> セット場所
        /// <param name="venmBasisFLG"></param> 正面基準フラグ
        /// <param name="venmBasisSide"></param> WEB基準
        /// <param name="vbytBasePos"></param> 基準位置 SW5に表示される位置を入力
        /// <param name="vusrCPos"></param> Center指定時のみ使用 再配置時のセンター位置
        /// <param name="rusrPos"> 矩形情報[0] 基準位置
        ///                         《Materialと使用位置による差異有り》
        ///                         《基準位置及び基準位置-右縦の中間位置は同一座標指定有り》
        ///                         矩形情報[1] 基準位置-左下
        ///                         矩形情報[2] 基準位置-左上
        ///                         矩形情報[3] 基準位置-右上
        ///                         矩形情報[4] 基準位置-右下
        /// <param name="renmMaterialCoordFace"> 座標面配列 
        public static void GetMatRect(ref SteelFrame.BarModel.BarTypes.MaterialInfo vobjMaterialInfo,
            zLNSFDLiner.Enums.MaterialSet venmSet, zLNSFDLiner.Enums.MaterialBasisFLG venmBasisFLG,
            MaterialRectEnums.BasisSide venmBasisSide, byte vbytBasePos,
            Geometry.zDL_Point vusrCPos,
            ref Geometry.zDL_Point[] rusrPos, ref zLNSFDLiner.Enums.MaterialCoordFace[] renmMaterialCoordFace)
        {
            // GetMatVH fills V and H, which then serve as the rectangle's vertical and horizontal
            // extents.
            double H, V;
            Geometry.zDL_Point usrBasePos;
            Geometry.zDL_Line usrL1;
            Geometry.zDL_Line usrL2;

            // The Check_ShapeL result on the shape decides whether slot 0 gets the half-size shift
            // below.
            bool blnDuoWeb = SteelFrame.BarModel.Check_ShapeL(vobjMaterialInfo.Material.Shape);

            // 値取得
            GetMatVH(ref vobjMaterialInfo.Material, venmSet, out V, out H);

            // 基準位置取得
            usrBasePos = GetMatBasisPos(ref vobjMaterialInfo, venmSet, venmBasisFLG, venmBasisSide, V, H,
                vbytBasePos, vusrCPos);
            // rusrPos must hold at least six entries, because slots 0 to 5 are written. Slot 0
            // starts as the base point and may be shifted later, but the corners are always built
            // from the unshifted usrBasePos.
            rusrPos[0] = usrBasePos;

            // L形状時は基準位置を半幅補正
            if (blnDuoWeb)
            {
                // L-type shapes only: left vertical sets move slot 0 by +H/2 in X and right
                // vertical sets by −H/2. Up horizontal sets move it by −V/2 in Y and Down
                // horizontal sets by +V/2. Example: H 40 on VerticalUpLeft moves X from 100 to
                // 120.
                switch (venmSet)
                {
                    case zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft:
                    case zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft:
                        rusrPos[0].X += H / 2;
                        break;

                    case zLNSFDLiner.Enums.MaterialSet.VerticalUpRight:
                    case zLNSFDLiner.Enums.MaterialSet.VerticalDownRight:
                        rusrPos[0].X -= H / 2;
                        break;

                    case zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp:
                    case zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp:
                        rusrPos[0].Y -= V / 2;
                        break;

                    case zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown:
                    case zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown:
                        rusrPos[0].Y += V / 2;
                        break;
                }
            }

            // 素材矩形座標スタート
            rusrPos[1].X = usrBasePos.X - H / 2;
            // Slot 1 lies H/2 to the left of the base point and V/2 along +Y. Slots 2 to 4 then
            // walk the rectangle: slot 2 goes back V in Y, slot 3 goes across H in X, and slot 4
            // returns V in Y. Example: base (100, 50), H 40, V 20 gives (80,60), (80,40),
            // (120,40), (120,60), centred on the base point.
            rusrPos[1].Y = usrBasePos.Y + V / 2;

            rusrPos[2].X = rusrPos[1].X;
            // Slot 2 has the smaller Y; with slot 1 labelled lower-left and slot 2 upper-left,
            // smaller Y is the upper side in this frame.
            rusrPos[2].Y = rusrPos[1].Y - V;

            rusrPos[3].X = rusrPos[2].X + H;
            rusrPos[3].Y = rusrPos[2].Y;

            rusrPos[4].X = rusrPos[3].X;
            rusrPos[4].Y = rusrPos[3].Y + V;

            // For every pair mode except Both, slot 0 is reset on the set's length axis to Center,
            // measured from one edge. The L-type shift above acts on the other axis, so both
            // adjustments survive together. With Both, slot 0 keeps the base point, shifted or
            // not.
            if (vobjMaterialInfo.Pair != SteelFrame.BarModel.BarEnums.Pair.Both)
            {
                //通常加工素材
                switch (venmSet)
                {
                    case zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft:
                    case zLNSFDLiner.Enums.MaterialSet.VerticalUpRight:
                    case zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft:
                    case zLNSFDLiner.Enums.MaterialSet.VerticalDownRight:
                        // Up vertical sets measure Center from slot 1's Y, and Down vertical sets
                        // from slot 2's Y. Using the example rectangle with Center 5,
                        // VerticalUpLeft gives Y 60 − 5 = 55 and VerticalDownLeft gives 40 + 5 =
                        // 45.
                        if (venmSet == zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft || venmSet == zLNSFDLiner.Enums.MaterialSet.VerticalUpRight)
                            rusrPos[0].Y = rusrPos[1].Y - vobjMaterialInfo.Center;
                        else
                            rusrPos[0].Y = rusrPos[2].Y + vobjMaterialInfo.Center;
                        break;

                    case zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp:
                    case zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown:
                        // Left horizontal sets measure Center from the left edge at slot 1's X: 80
                        // + 5 = 85 in the example.
                        rusrPos[0].X = rusrPos[1].X + vobjMaterialInfo.Center;
                        break;

                    // The default covers the right horizontal sets and any unlisted set value,
                    // measuring Center back from the right edge at slot 4's X: 120 − 5 = 115 in
                    // the example.
                    default:
                        rusrPos[0].X = rusrPos[4].X - vobjMaterialInfo.Center;
                        break;
                }
            }

            // 素材座標配置面情報取得

            GetDataMatFace(ref vobjMaterialInfo.Material, venmSet, ref renmMaterialCoordFace);

            // 素材座標矩形情報を配列データとして収集

            // 上下矩形の中間位置線を定義
            usrL1 = new Geometry.zDL_Line();

            // The face call above writes four entries, so renmMaterialCoordFace must hold at least
            // four. usrL1 joins the midpoint of edge 1–4 to the midpoint of edge 2–3, which is the
            // vertical midline of the rectangle.
            Geometry.zDLCAD.MidPos.Line(ref rusrPos[1], ref rusrPos[4], ref usrL1.Ps);
            Geometry.zDLCAD.MidPos.Line(ref rusrPos[2], ref rusrPos[3], ref usrL1.Pe);

            // 左右矩形の中間位置線を定義
            usrL2 = new Geometry.zDL_Line();

            // usrL2 joins the midpoints of edges 1–2 and 3–4. Where it crosses usrL1 is the
            // rectangle centre, written to slot 5: (100, 50) in the example.
            Geometry.zDLCAD.MidPos.Line(ref rusrPos[1], ref rusrPos[2], ref usrL2.Ps);
            Geometry.zDLCAD.MidPos.Line(ref rusrPos[3], ref rusrPos[4], ref usrL2.Pe);

            // 中心位置
            if (Geometry.zDLCAD.Cross.LineToLine(ref usrL1, ref usrL2, ref rusrPos[5]) == false)
            {
                // When LineToLine reports no crossing, slot 5 is set to zDL_Point.Zero instead of
                // a computed centre.
                rusrPos[5] = Geometry.zDL_Point.Zero;
            }
        }

        /// <summary>
        /// 素材座標配置面情報取得
        /// </summary>
        /// <param name="venmSet"></param> 位置
        ///                                      《Materialと使用位置による差異有り》
        ///                                      《基準位置及び基準位置-右縦の中間位置は同一座標指定有り》
        ///                                      矩形情報[1] 左 - 下
        ///                                      矩形情報[2] 左 - 上
        ///                                      矩形情報[3] 右 - 上
        ///                                      矩形情報[4] 右 - 下
        public static void GetDataMatFace(ref SteelFrame.BarModel.BarTypes.Material vobjMaterial, zLNSFDLiner.Enums.MaterialSet venmSet, ref zLNSFDLiner.Enums.MaterialCoordFace[] renmMaterialCoordFace)
        {

            // Slots 0 to 3 are the top, bottom, left and right faces, following the labels in the
            // cases below. The result depends only on Shape and venmSet.
            switch (vobjMaterial.Shape)
            {
                // Flat, Channel, FL, FU and FD share one rule. Vertical sets get Channel on top
                // and left and Flat on bottom and right; every other set, horizontal or unlisted,
                // gets the opposite pattern.
                case SteelFrame.BarModel.BarEnums.Shape.Flat:
                case SteelFrame.BarModel.BarEnums.Shape.Channel:

                case SteelFrame.BarModel.BarEnums.Shape.FL:
                case SteelFrame.BarModel.BarEnums.Shape.FU:
                case SteelFrame.BarModel.BarEnums.Shape.FD:

                    if (venmSet == zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft || venmSet == zLNSFDLiner.Enums.MaterialSet.VerticalDownRight ||
                        venmSet == zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft || venmSet == zLNSFDLiner.Enums.MaterialSet.VerticalUpRight)
                    {
                        //縦配置 - 左右縦面 - 上下横面
                        renmMaterialCoordFace[0] = zLNSFDLiner.Enums.MaterialCoordFace.Channel;
                        renmMaterialCoordFace[1] = zLNSFDLiner.Enums.MaterialCoordFace.Flat;
                        renmMaterialCoordFace[2] = zLNSFDLiner.Enums.MaterialCoordFace.Channel;
                        renmMaterialCoordFace[3] = zLNSFDLiner.Enums.MaterialCoordFace.Flat;
                    }
                    else
                    {
                        //横配置 - 左右横面 - 上下縦面
                        renmMaterialCoordFace[0] = zLNSFDLiner.Enums.MaterialCoordFace.Flat;
                        renmMaterialCoordFace[1] = zLNSFDLiner.Enums.MaterialCoordFace.Channel;
                        renmMaterialCoordFace[2] = zLNSFDLiner.Enums.MaterialCoordFace.Flat;
                        renmMaterialCoordFace[3] = zLNSFDLiner.Enums.MaterialCoordFace.Channel;
                    }
                    break;

                // Angle and Duo mark exactly one Channel face, chosen by side: top for left
                // verticals, left for right verticals, right for Up horizontals, bottom for Down
                // horizontals. A set outside these eight matches no branch, and the array keeps
                // its previous contents.
                case SteelFrame.BarModel.BarEnums.Shape.Angle:
                case SteelFrame.BarModel.BarEnums.Shape.Duo:
                    if (venmSet == zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft || venmSet == zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft)
                    {
                        renmMaterialCoordFace[0] = zLNSFDLiner.Enums.MaterialCoordFace.Channel;  // 上
                        renmMaterialCoordFace[1] = zLNSFDLiner.Enums.MaterialCoordFace.Flat;     // 下
                        renmMaterialCoordFace[2] = zLNSFDLiner.Enums.MaterialCoordFace.Flat;     // 左
                        renmMaterialCoordFace[3] = zLNSFDLiner.Enums.MaterialCoordFace.Flat;     // 右
                    }
                    else if (venmSet == zLNSFDLiner.Enums.MaterialSet.VerticalUpRight || venmSet == zLNSFDLiner.Enums.MaterialSet.VerticalDownRight)
                    {
                        renmMaterialCoordFace[0] = zLNSFDLiner.Enums.MaterialCoordFace.Flat;     // 上
                        renmMaterialCoordFace[1] = zLNSFDLiner.Enums.MaterialCoordFace.Flat;     // 下
                        renmMaterialCoordFace[2] = zLNSFDLiner.Enums.MaterialCoordFace.Channel;  // 左
                        renmMaterialCoordFace[3] = zLNSFDLiner.Enums.MaterialCoordFace.Flat;     // 右
                    }
                    else if (venmSet == zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp || venmSet == zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp)
                    {
                        renmMaterialCoordFace[0] = zLNSFDLiner.Enums.MaterialCoordFace.Flat;     // 上
                        renmMaterialCoordFace[1] = zLNSFDLiner.Enums.MaterialCoordFace.Flat;     // 下
                        renmMaterialCoordFace[2] = zLNSFDLiner.Enums.MaterialCoordFace.Flat;     // 左
                        renmMaterialCoordFace[3] = zLNSFDLiner.Enums.MaterialCoordFace.Channel;  // 右
                    }
                    else if (venmSet == zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown || venmSet == zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown)
                    {
                        renmMaterialCoordFace[0] = zLNSFDLiner.Enums.MaterialCoordFace.Flat;     // 上
                        renmMaterialCoordFace[1] = zLNSFDLiner.Enums.MaterialCoordFace.Channel;  // 下
                        renmMaterialCoordFace[2] = zLNSFDLiner.Enums.MaterialCoordFace.Flat;     // 左
                        renmMaterialCoordFace[3] = zLNSFDLiner.Enums.MaterialCoordFace.Flat;     // 右
                    }
                    break;

                // Lumber, WLDL, WLDR and WRDR mark two Channel faces, and each pattern is shared
                // by one vertical and one horizontal set. VerticalUpLeft and HorizontalRightDown
                // give top and bottom; VerticalDownLeft and HorizontalRightUp give top and right.
                // VerticalUpRight and HorizontalLeftDown give bottom and left; VerticalDownRight
                // and HorizontalLeftUp give left and right. Unmatched sets leave the array
                // unchanged.
                case SteelFrame.BarModel.BarEnums.Shape.Lumber:

                case SteelFrame.BarModel.BarEnums.Shape.WLDL:
                case SteelFrame.BarModel.BarEnums.Shape.WLDR:
                case SteelFrame.BarModel.BarEnums.Shape.WRDR:

                    if (venmSet == zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft || venmSet == zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown)
                    {
                        renmMaterialCoordFace[0] = zLNSFDLiner.Enums.MaterialCoordFace.Channel;     // 上
                        renmMaterialCoordFace[1] = zLNSFDLiner.Enums.MaterialCoordFace.Channel;     // 下
                        renmMaterialCoordFace[2] = zLNSFDLiner.Enums.MaterialCoordFace.Flat;     // 左
                        renmMaterialCoordFace[3] = zLNSFDLiner.Enums.MaterialCoordFace.Flat;     // 右
                    }
                    else if (venmSet == zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft || venmSet == zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp)
                    {
                        renmMaterialCoordFace[0] = zLNSFDLiner.Enums.MaterialCoordFace.Channel;  // 上
                        renmMaterialCoordFace[1] = zLNSFDLiner.Enums.MaterialCoordFace.Flat;     // 下
                        renmMaterialCoordFace[2] = zLNSFDLiner.Enums.MaterialCoordFace.Flat;     // 左
                        renmMaterialCoordFace[3] = zLNSFDLiner.Enums.MaterialCoordFace.Channel;  // 右
                    }
                    else if (venmSet == zLNSFDLiner.Enums.MaterialSet.VerticalUpRight || venmSet == zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown)
                    {
                        renmMaterialCoordFace[0] = zLNSFDLiner.Enums.MaterialCoordFace.Flat;     // 上
                        renmMaterialCoordFace[1] = zLNSFDLiner.Enums.MaterialCoordFace.Channel;  // 下
                        renmMaterialCoordFace[2] = zLNSFDLiner.Enums.MaterialCoordFace.Channel;  // 左
                        renmMaterialCoordFace[3] = zLNSFDLiner.Enums.MaterialCoordFace.Flat;     // 右
                    }
                    else if (venmSet == zLNSFDLiner.Enums.MaterialSet.VerticalDownRight || venmSet == zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp)
                    {
                        renmMaterialCoordFace[0] = zLNSFDLiner.Enums.MaterialCoordFace.Flat;     // 上
                        renmMaterialCoordFace[1] = zLNSFDLiner.Enums.MaterialCoordFace.Flat;     // 下
                        renmMaterialCoordFace[2] = zLNSFDLiner.Enums.MaterialCoordFace.Channel;  // 左
                        renmMaterialCoordFace[3] = zLNSFDLiner.Enums.MaterialCoordFace.Channel;  // 右
                    }
                    break;

                // RipAngle follows the Angle and Duo side rule with Rip in place of Channel, and
                // it also leaves the array unchanged for an unmatched set.
                case SteelFrame.BarModel.BarEnums.Shape.RipAngle:
                    if (venmSet == zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft || venmSet == zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft)
                    {
                        renmMaterialCoordFace[0] = zLNSFDLiner.Enums.MaterialCoordFace.Rip;      // 上
                        renmMaterialCoordFace[1] = zLNSFDLiner.Enums.MaterialCoordFace.Flat;     // 下
                        renmMaterialCoordFace[2] = zLNSFDLiner.Enums.MaterialCoordFace.Flat;     // 左
                        renmMaterialCoordFace[3] = zLNSFDLiner.Enums.MaterialCoordFace.Flat;     // 右
                    }
                    else if (venmSet == zLNSFDLiner.Enums.MaterialSet.VerticalUpRight || venmSet == zLNSFDLiner.Enums.MaterialSet.VerticalDownRight)
                    {
                        renmMaterialCoordFace[0] = zLNSFDLiner.Enums.MaterialCoordFace.Flat;     // 上
                        renmMaterialCoordFace[1] = zLNSFDLiner.Enums.MaterialCoordFace.Flat;     // 下
                        renmMaterialCoordFace[2] = zLNSFDLiner.Enums.MaterialCoordFace.Rip;      // 左
                        renmMaterialCoordFace[3] = zLNSFDLiner.Enums.MaterialCoordFace.Flat;     // 右
                    }
                    else if (venmSet == zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp || venmSet == zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp)
                    {
                        renmMaterialCoordFace[0] = zLNSFDLiner.Enums.MaterialCoordFace.Flat;     // 上
                        renmMaterialCoordFace[1] = zLNSFDLiner.Enums.MaterialCoordFace.Flat;     // 下
                        renmMaterialCoordFace[2] = zLNSFDLiner.Enums.MaterialCoordFace.Flat;     // 左
                        renmMaterialCoordFace[3] = zLNSFDLiner.Enums.MaterialCoordFace.Rip;      // 右
                    }
                    else if (venmSet == zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown || venmSet == zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown)
                    {
                        renmMaterialCoordFace[0] = zLNSFDLiner.Enums.MaterialCoordFace.Flat;     // 上
                        renmMaterialCoordFace[1] = zLNSFDLiner.Enums.MaterialCoordFace.Rip;      // 下
                        renmMaterialCoordFace[2] = zLNSFDLiner.Enums.MaterialCoordFace.Flat;     // 左
                        renmMaterialCoordFace[3] = zLNSFDLiner.Enums.MaterialCoordFace.Flat;     // 右
                    }
                    break;

                // RipZ puts Rip on top and left for vertical sets, and on bottom and right for
                // every other set, with Flat on the remaining faces.
                case SteelFrame.BarModel.BarEnums.Shape.RipZ:
                    if (venmSet == zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft || venmSet == zLNSFDLiner.Enums.MaterialSet.VerticalDownRight ||
                        venmSet == zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft || venmSet == zLNSFDLiner.Enums.MaterialSet.VerticalUpRight)
                    {
                        //縦配置 - 左右縦面 - 上下横面
                        renmMaterialCoordFace[0] = zLNSFDLiner.Enums.MaterialCoordFace.Rip;   // Top
                        renmMaterialCoordFace[1] = zLNSFDLiner.Enums.MaterialCoordFace.Flat;   // Bottom
                        renmMaterialCoordFace[2] = zLNSFDLiner.Enums.MaterialCoordFace.Rip;   // Left
                        renmMaterialCoordFace[3] = zLNSFDLiner.Enums.MaterialCoordFace.Flat;    // Right 
                    }
                    else
                    {
                        //横配置 - 左右横面 - 上下縦面
                        renmMaterialCoordFace[0] = zLNSFDLiner.Enums.MaterialCoordFace.Flat;    // Top
                        renmMaterialCoordFace[1] = zLNSFDLiner.Enums.MaterialCoordFace.Rip;   // Bottom
                        renmMaterialCoordFace[2] = zLNSFDLiner.Enums.MaterialCoordFace.Flat;   // Left
                        renmMaterialCoordFace[3] = zLNSFDLiner.Enums.MaterialCoordFace.Rip;   // Right    
                    }
                    break;

                // Any shape not listed above, Z among them, gets Flat on all four faces.
                default:
                    renmMaterialCoordFace[0] = zLNSFDLiner.Enums.MaterialCoordFace.Flat;
                    renmMaterialCoordFace[1] = zLNSFDLiner.Enums.MaterialCoordFace.Flat;
                    renmMaterialCoordFace[2] = zLNSFDLiner.Enums.MaterialCoordFace.Flat;
                    renmMaterialCoordFace[3] = zLNSFDLiner.Enums.MaterialCoordFace.Flat;
                    break;
            }
        }

        /// <summary>
        /// フランジ穴生成
        /// </summary>
        /// <param name="d"> データ
        /// <param name="doc"> F6xフォーマット情報
        private static void AddSeamArcs(ref MaterialRectTypes.DataMatDraw d, ref SteelFrame.DrawingDocument doc)
        {
            // Seam is the number of arc passes; zero adds nothing to doc and nothing to
            // outGroupID.
            if (d.Material.Seam == 0)
                return;

            // 素材形状がZ系の場合はR円を取得
            Geometry.zDL_Circ usrPRR = null;

            // For Z, Z_Steel and HatSwaged, BuildEllipseArcs supplies a corner arc. Only the first
            // point of the first group is read, so the call must return at least one group holding
            // at least one point.
            if (d.Material.Shape == SteelFrame.BarModel.BarEnums.Shape.Z || d.Material.Shape == SteelFrame.BarModel.BarEnums.Shape.Z_Steel
                || d.Material.Shape == SteelFrame.BarModel.BarEnums.Shape.HatSwaged)
            {
                List<MaterialRectTypes.PosGroup> usrPosGroup = new List<MaterialRectTypes.PosGroup>();
                double dblLen;
                int intMin;

                BuildEllipseArcs(ref d, ref usrPosGroup, out dblLen, out intMin);

                var arcPoint = usrPosGroup[0].PDat[0];

                // ･･･ ⇒ PRR加工が正R∴Ps-PcとPe-Pcの距離は同一を厳守
                double PseLen = Geometry.zDLCAD.Distance.Line(ref arcPoint.FEllipseArc.Pc,
                    ref arcPoint.FEllipseArc.LPos);
                double PssLen = Geometry.zDLCAD.Distance.Line(ref arcPoint.FEllipseArc.Pc,
                    ref arcPoint.FEllipseArc.SPos);

                // usrPRR is built only when the centre-to-start and centre-to-end distances
                // compare equal, meaning the arc is a true radius. Otherwise usrPRR stays null and
                // the seams are made the same way as for any other shape.
                if (Geometry.zDLCAD.Comp.Dbl(PseLen, PssLen) == true)
                {
                    usrPRR = new Geometry.zDL_Circ();
                    usrPRR.Pc = arcPoint.FEllipseArc.Pc;
                    usrPRR.R = PseLen;
                }

            }

            // PRの基準線位置取得

            Geometry.zDL_Line usrPR1;
            Geometry.zDL_Line usrPR2;

            // Vertical sets take reference lines RectPos 0→3 and 2→1; all other sets take 1→0 and
            // 3→2. usrPRL then joins the two midpoints, and each arc centre is placed along it.
            if (d.MaterialSet == zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft || d.MaterialSet == zLNSFDLiner.Enums.MaterialSet.VerticalUpRight ||
                d.MaterialSet == zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft || d.MaterialSet == zLNSFDLiner.Enums.MaterialSet.VerticalDownRight)
            {
                usrPR1 = new Geometry.zDL_Line(ref d.RectPos[0], ref d.RectPos[3]);
                usrPR2 = new Geometry.zDL_Line(ref d.RectPos[2], ref d.RectPos[1]);
            }
            else
            {
                usrPR1 = new Geometry.zDL_Line(ref d.RectPos[1], ref d.RectPos[0]);
                usrPR2 = new Geometry.zDL_Line(ref d.RectPos[3], ref d.RectPos[2]);
            }

            // PR基準線の中間線を取得
            Geometry.zDL_Line usrPRL = new Geometry.zDL_Line();

            Geometry.zDLCAD.MidPos.Line(ref usrPR1.Ps, ref usrPR1.Pe, ref usrPRL.Ps);
            Geometry.zDLCAD.MidPos.Line(ref usrPR2.Ps, ref usrPR2.Pe, ref usrPRL.Pe);

            // 円弧演算用位置
            Geometry.zDL_Arc usrPRA = new Geometry.zDL_Arc();

            // Without usrPRR, the radius starts from FH, and the direction is fixed here once from
            // the side of usrPR1 on which usrPR2's start lies. The swaps inside the loop do not
            // recompute it. With usrPRR, the radius starts from WH and the direction is set on
            // each pass.
            if (usrPRR == null)
            {
                usrPRA.R = d.Material.FH;

                if (Geometry.zDLCAD.Check.RelationLineToPoint(ref usrPR2.Ps, ref usrPR1.Ps, ref usrPR1.Pe) ==
                    Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult.Online_Right)
                {
                    usrPRA.Direction = Geometry.zDL_Arc.ArcEnums.ArcDirection.Counterclockwise;
                }
                else
                {
                    usrPRA.Direction = Geometry.zDL_Arc.ArcEnums.ArcDirection.Clockwise;
                }
            }
            else
            {
                usrPRA.R = d.Material.WH;
            }

            // ･･･見栄え
            usrPRA.R /= 5;

            // Collects one entry for each arc actually produced; skipped passes add nothing.
            SteelFrame.DrawingDocument.DocumentTypes.Group usrF6xGrp = new SteelFrame.DrawingDocument.DocumentTypes.Group();

            for (int i = 0; i < d.Material.Seam; i++)
            {
                // From the second pass on, the midline ends and the two reference lines are
                // swapped each time, so passes alternate ends: passes 0 and 2 use the original
                // end, passes 1 and 3 the other. PointOnLineH then places the centre at 0.7 × R,
                // using the current start and end of usrPRL.
                if (i != 0)
                {
                    Geometry.zDL_Point.Swap(ref usrPRL.Ps, ref usrPRL.Pe);
                    Geometry.zDL_Line.Swap(ref usrPR1, ref usrPR2);
                }

                // 位置取得
                Geometry.zDLCAD.Move.PointOnLineH(usrPRA.R * 0.7, ref usrPRL.Ps, ref usrPRL.Pe, ref usrPRA.Pc);

                // 必須交点をPS、PEに取得
                if (usrPRR == null)
                {
                    // Ps and Pe are cleared so that no endpoint left from a previous pass stays on
                    // usrPRA before it is crossed with usrPR1.
                    usrPRA.Ps = Geometry.zDL_Point.Zero;
                    usrPRA.Pe = Geometry.zDL_Point.Zero;

                    var usrP4 = new List<Geometry.zDL_Point>();

                    Geometry.zDLCAD.Cross.LineToArc(ref usrPR1, ref usrPRA, ref usrP4);

                    // Only a crossing with exactly two points is used. Otherwise this pass adds no
                    // arc, and the ends are still swapped on the next pass.
                    if (usrP4.Count != 2) continue;

                    Geometry.zDL_Point usrP5 = usrP4[0];
                    Geometry.zDL_Point usrP6 = usrP4[1];

                    // The crossing point farther from usrPR1.Ps becomes the arc start and the
                    // nearer one its end. For example, distances 2 and 6 make the point at 6 the
                    // start.
                    if (Geometry.zDLCAD.Distance.Line(ref usrPR1.Ps, ref usrP5) < Geometry.zDLCAD.Distance.Line(ref usrPR1.Ps, ref usrP6))
                    {
                        usrPRA.Ps = usrP6;
                        usrPRA.Pe = usrP5;
                    }
                    else
                    {
                        usrPRA.Ps = usrP5;
                        usrPRA.Pe = usrP6;
                    }
                }
                else
                {
                    // In the true-radius case, a full circle with the arc's centre and radius is
                    // crossed with usrPRR, and exactly two crossing points are needed.
                    Geometry.zDL_Circ usrTRR = new Geometry.zDL_Circ();

                    usrTRR.Pc = usrPRA.Pc;
                    usrTRR.R = usrPRA.R;

                    var usrP4 = new List<Geometry.zDL_Point>();

                    Geometry.zDLCAD.Cross.CircToCirc(ref usrPRR, ref usrTRR, ref usrP4);

                    if (usrP4.Count != 2) continue;

                    // The crossing points are taken in the order returned. The direction is then
                    // chosen from the side on which Pe lies relative to the line from the centre
                    // to Ps: Online_Right gives Clockwise.
                    usrPRA.Ps = usrP4[0];
                    usrPRA.Pe = usrP4[1];

                    if (Geometry.zDLCAD.Check.RelationLineToPoint(ref usrPRA.Pe, ref usrTRR.Pc, ref usrPRA.Ps) ==
                        Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult.Online_Right)
                    {
                        usrPRA.Direction = Geometry.zDL_Arc.ArcEnums.ArcDirection.Clockwise;
                    }
                    else
                    {
                        usrPRA.Direction = Geometry.zDL_Arc.ArcEnums.ArcDirection.Counterclockwise;
                    }
                }

                // F6xフォーマット化
                SteelFrame.DrawingDocument.DocumentTypes.FArc2 fArc = new SteelFrame.DrawingDocument.DocumentTypes.FArc2(usrPRA);
                // Each arc is converted to FArc2 and added under d.FHeader, and the value
                // doc.Real.Add returns is kept in the group.
                usrF6xGrp.Data.Add(doc.Real.Add(ref d.FHeader, ref fArc));

            }

            // The group is added, and the returned value recorded in outGroupID, only when at
            // least one arc was made; if every pass was skipped, no group is added.
            if (usrF6xGrp.Data.Count != 0)
                d.outGroupID.Add(doc.Real.Add(ref usrF6xGrp));
        }


        /// <summary>
        /// Builds the four wall-thickness outline points in corners from RectPos 0 to 3. corners must hold at
        /// least four entries.
        /// </summary>
        private static void GetOutlinePoints(ref MaterialRectTypes.DataMatDraw d,ref Geometry.zDL_Point[] corners)
        {

            // Half of WT is the offset applied to every line below; for example, WT 3.2 offsets
            // each line by 1.6.
            double dblWT = d.Material.WT;
            double dblSBRise = d.SB_Rise;

            // When CheckRectArea returns 1, WT and SB_Rise are both negated, so the rise and the
            // offset act with the opposite sign. Any other return keeps the signs.
            if(CheckRectArea(d) == 1)
            {
                dblWT *= -1;
                dblSBRise *= -1;
            }

            Geometry.zDL_Line useLine;

            // Vertical sets take the lip-face path, which ends in a return; all other sets fall
            // through to the web-face path.
            if (d.MaterialSet == zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft || d.MaterialSet == zLNSFDLiner.Enums.MaterialSet.VerticalDownRight ||
                d.MaterialSet == zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft || d.MaterialSet == zLNSFDLiner.Enums.MaterialSet.VerticalUpRight)
            {
                //リップ面・・・
                //[0],[1]を設定
                useLine = new Geometry.zDL_Line();
                // The first line runs from the midpoint of edge 1–2 to the midpoint of edge 3–0.
                Geometry.zDLCAD.MidPos.Line(ref d.RectPos[1], ref d.RectPos[2], ref useLine.Ps);
                Geometry.zDLCAD.MidPos.Line(ref d.RectPos[3], ref d.RectPos[0], ref useLine.Pe);
                
                // With a nonzero rise, PointOnLineV moves each midpoint by SB_Rise relative to its
                // edge, giving useLine1. Crossing useLine1 with the same two edges puts the line
                // ends back on the edges. A zero rise keeps the plain midline.
                if (dblSBRise != 0)
                {
                    Geometry.zDL_Line useLine1 = new Geometry.zDL_Line();
                    Geometry.zDLCAD.Move.PointOnLineV(dblSBRise, ref d.RectPos[1], ref d.RectPos[2],
                        ref useLine.Ps, ref useLine1.Ps);
                    Geometry.zDLCAD.Move.PointOnLineV(dblSBRise, ref d.RectPos[3], ref d.RectPos[0],
                        ref useLine.Pe, ref useLine1.Pe);

                    Geometry.zDLCAD.Cross.LineToLine(ref d.RectPos[1], ref d.RectPos[2],
                       ref useLine1.Ps, ref useLine1.Pe, ref useLine.Ps);
                    Geometry.zDLCAD.Cross.LineToLine(ref d.RectPos[3], ref d.RectPos[0],
                       ref useLine1.Ps, ref useLine1.Pe, ref useLine.Pe);
                }

                // The line is offset in place by half the wall thickness; its end becomes corner 0
                // and its start corner 1.
                Geometry.zDLCAD.Offset.Line(dblWT * 0.5, ref useLine.Ps, ref useLine.Pe,ref useLine);

                corners[0] = useLine.Pe;
                corners[1] = useLine.Ps;

                //[2],[3]を設定
                Geometry.zDLCAD.MidPos.Line(ref d.RectPos[3], ref d.RectPos[0], ref useLine.Ps);
                // The second line joins the same two midpoints in the opposite direction and gets
                // the same rise handling and the same signed offset. Its end becomes corner 2 and
                // its start corner 3.
                Geometry.zDLCAD.MidPos.Line(ref d.RectPos[1], ref d.RectPos[2], ref useLine.Pe);

                if (dblSBRise != 0)
                {
                    Geometry.zDL_Line useLine1 = new Geometry.zDL_Line();
                    Geometry.zDLCAD.Move.PointOnLineV(dblSBRise, ref d.RectPos[3], ref d.RectPos[0],
                        ref useLine.Ps, ref useLine1.Ps);
                    Geometry.zDLCAD.Move.PointOnLineV(dblSBRise, ref d.RectPos[1], ref d.RectPos[2],
                        ref useLine.Pe, ref useLine1.Pe);

                    Geometry.zDLCAD.Cross.LineToLine(ref d.RectPos[3], ref d.RectPos[0],
                      ref useLine1.Ps, ref useLine1.Pe, ref useLine.Ps);
                    Geometry.zDLCAD.Cross.LineToLine(ref d.RectPos[1], ref d.RectPos[2],
                       ref useLine1.Ps, ref useLine1.Pe, ref useLine.Pe);
                }

                Geometry.zDLCAD.Offset.Line(dblWT * 0.5, ref useLine.Ps, ref useLine.Pe, ref useLine);

                corners[2] = useLine.Pe;
                corners[3] = useLine.Ps;

                return;
            }

            //ウエブ面・・・

            //[1],[2]を設定
            useLine = new Geometry.zDL_Line();
            // The web-face path uses the midpoints of edges 2–3 and 0–1 instead, with the same
            // rise clipping and half-thickness offset. This first line gives corner 2 from its
            // start and corner 1 from its end.
            Geometry.zDLCAD.MidPos.Line(ref d.RectPos[2], ref d.RectPos[3], ref useLine.Ps);
            Geometry.zDLCAD.MidPos.Line(ref d.RectPos[0], ref d.RectPos[1], ref useLine.Pe);
            
            if(dblSBRise != 0)
            {
                Geometry.zDL_Line useLine1 = new Geometry.zDL_Line();
                Geometry.zDLCAD.Move.PointOnLineV(dblSBRise, ref d.RectPos[2], ref d.RectPos[3],
                    ref useLine.Ps, ref useLine1.Ps);
                Geometry.zDLCAD.Move.PointOnLineV(dblSBRise, ref d.RectPos[0], ref d.RectPos[1],
                    ref useLine.Pe, ref useLine1.Pe);

                Geometry.zDLCAD.Cross.LineToLine(ref d.RectPos[2], ref d.RectPos[3],
                   ref useLine1.Ps, ref useLine1.Pe, ref useLine.Ps);
                Geometry.zDLCAD.Cross.LineToLine(ref d.RectPos[0], ref d.RectPos[1],
                   ref useLine1.Ps, ref useLine1.Pe, ref useLine.Pe);
            }

            Geometry.zDLCAD.Offset.Line(dblWT * 0.5, ref useLine.Ps, ref useLine.Pe, ref useLine);

            corners[1] = useLine.Pe;
            corners[2] = useLine.Ps;

            //[0],[3]を設定
            Geometry.zDLCAD.MidPos.Line(ref d.RectPos[0], ref d.RectPos[1], ref useLine.Ps);
            // The reversed second line gives corner 0 from its start and corner 3 from its end, an
            // index order that differs from the lip path.
            Geometry.zDLCAD.MidPos.Line(ref d.RectPos[2], ref d.RectPos[3], ref useLine.Pe);

            if(dblSBRise != 0)
            {
                Geometry.zDL_Line useLine1 = new Geometry.zDL_Line();
                Geometry.zDLCAD.Move.PointOnLineV(dblSBRise, ref d.RectPos[0], ref d.RectPos[1],
                    ref useLine.Ps, ref useLine1.Ps);
                Geometry.zDLCAD.Move.PointOnLineV(dblSBRise, ref d.RectPos[2], ref d.RectPos[3],
                    ref useLine.Pe, ref useLine1.Pe);

                Geometry.zDLCAD.Cross.LineToLine(ref d.RectPos[0], ref d.RectPos[1],
                   ref useLine1.Ps, ref useLine1.Pe, ref useLine.Ps);
                Geometry.zDLCAD.Cross.LineToLine(ref d.RectPos[2], ref d.RectPos[3],
                   ref useLine1.Ps, ref useLine1.Pe, ref useLine.Pe);
            }

            Geometry.zDLCAD.Offset.Line(dblWT * 0.5, ref useLine.Ps, ref useLine.Pe, ref useLine);

            corners[0] = useLine.Ps;
            corners[3] = useLine.Pe;
        }
    }
}
