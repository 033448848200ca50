/*
 * Builds a straight MaterialParts solid from a PartsEx_Material2 record: six 3D lines that run
 * along Z for the record's Length are laid out in the cross-section, then packed into a
 * MaterialCoord together with four face codes and the record's holes. The section size comes from
 * BaseMaterial (WH and FH). It is made square for some shapes and swapped for horizontal sets.
 * MatBasis then decides where the untouched reference position sits in that rectangle, the shape
 * and set may move the core line, and the slant values shorten corner lines at either end. Holes
 * from PartsExProc.Get_Hole3DPos are placed relative to the center line's start and given a
 * direction either from the center line or from the face they lie on. The steps must keep this
 * order, because each switch reads dH and dW only after the earlier switches have settled them,
 * and the hole normals read the finished corner lines.
 */
using System;
using Microsoft.VisualBasic;
using System.Xml.XPath;
using System.Collections.Generic;
namespace LN
{
    public partial class MasterDataStore
    {
        #region "Material"

        /// <summary>
        /// Returns one MaterialParts whose CoordKind is Straight and which gets one MaterialHole
        /// for each entry returned by Get_Hole3DPos. The record is dereferenced throughout. Its
        /// BaseMaterial field is passed by ref to GetDataMatFace.
        /// </summary>
        public static zLNSFDLiner.Types.MaterialParts Make_MaterialParts(MasterDataStore.Records.PartsEx_Material2 vobjPartsEx_Material2)
        {
            // Receives the point that Cross.PointToLine returns against the center line; it is
            // only filled and read for shapes that pass Check_ShapeYen.
            Geometry.zDL_3DPoint Point;
            // All six lines begin default-constructed. After the MatBasis switch, CenterL,
            // CenterR, FrameLD and FrameLU are the upper-left, upper-right, lower-left and
            // lower-right corner lines, where upper means larger Y and left means smaller X.
            // Center sits at the rectangle's middle, and FrameRD starts there too but may be moved
            // to a core point.
            Geometry.zDL_3DLine FrameRD = new Geometry.zDL_3DLine();
            Geometry.zDL_3DLine Center = new Geometry.zDL_3DLine();
            Geometry.zDL_3DLine CenterL = new Geometry.zDL_3DLine();
            Geometry.zDL_3DLine FrameLD = new Geometry.zDL_3DLine();
            Geometry.zDL_3DLine CenterR = new Geometry.zDL_3DLine();
            Geometry.zDL_3DLine FrameLU = new Geometry.zDL_3DLine();


            // Four face codes filled by GetDataMatFace and read in the order left, down, right, up
            // when the MaterialCoord is built.
            zLNSFDLiner.Enums.MaterialCoordFace[] iFace;
            zLNSFDLiner.Types.MaterialParts NewMaterial;

            zLNSFDLiner.Types.MaterialCoord Coord;

            // Per-hole offsets, face numbers and slot data, produced by Get_Hole3DPos and turned
            // one by one into MaterialHole entries.
            List< MasterDataStore.PartsExProc.PartsExTypes.Hole3DInfo> iHole3DInfo;
            zLNSFDLiner.Types.MaterialHole wHole;
            //---

            FrameRD.Pe.Z += vobjPartsEx_Material2.Length;
            // Together with the line above, this pushes every line's end point Length further
            // along +Z than its start, so all six span the member's length. The slant step later
            // shortens only the four corner lines from these ends.
            Center.Pe.Z += vobjPartsEx_Material2.Length;
            CenterL.Pe.Z += vobjPartsEx_Material2.Length;
            FrameLD.Pe.Z += vobjPartsEx_Material2.Length;
            CenterR.Pe.Z += vobjPartsEx_Material2.Length;
            FrameLU.Pe.Z += vobjPartsEx_Material2.Length;

            // dH becomes the Y extent and dW the X extent of the section rectangle that every
            // offset below is built from.
            double dH = vobjPartsEx_Material2.BaseMaterial.WH;
            double dW = vobjPartsEx_Material2.BaseMaterial.FH;

            // For the shapes in the first four cases, the width is forced to WH so the rectangle
            // is square. For example, WH 60 with FH 2.3 gives dH = dW = 60. Every other shape
            // keeps WH by FH.
            switch (vobjPartsEx_Material2.BaseMaterial.Shape)
            {
                //  丸鋼
                case SteelFrame.BarModel.BarEnums.Shape.__丸鋼__:
                    //  断面が正方形の鋼棒（正角は通称「ボーギョウ」と呼ばれる））
                case SteelFrame.BarModel.BarEnums.Shape.SQB__四角ボーギョウ__:
                //  パイプ角
                case SteelFrame.BarModel.BarEnums.Shape.____パイプ角__:
                //  ステンパイプ角
                case SteelFrame.BarModel.BarEnums.Shape.____Sパイプ角__:
                    dW = vobjPartsEx_Material2.BaseMaterial.WH;
                    break;
                default:
                    break;
            }

            // Horizontal sets swap the two sizes, so the WH dimension runs along X instead of Y.
            // For example, WH 100 and FH 50 give dH 50 and dW 100. Vertical sets and any other
            // value keep WH on Y.
            switch (vobjPartsEx_Material2.Set)
            {
                // 横使い
                case zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp:
                case zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown:
                case zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp:
                case zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown:
                    Geometry.CommonUtil.Swap(ref dH, ref dW);
                    break;
                default:
                    break;
            }

            //-----------------------------------
            switch (vobjPartsEx_Material2.MatBasis)
            {
                //--------------
                case MasterDataStore.Enums.PartsEx.MatBasis.CenterCenter:
                    // In every case, CenterL and FrameLD end up dW to the left of CenterR and
                    // FrameLU, CenterL and CenterR end up dH above FrameLD and FrameLU, and Center
                    // and FrameRD move together to the middle. A MatBasis outside the nine cases
                    // leaves all six lines at the reference position. For CenterCenter with dW 100
                    // and dH 50, the corners land at X ±50 and Y ±25, and Center stays at the
                    // reference.
                    CenterL.Ps.X -= (dW / 2);
                    CenterL.Pe.X -= (dW / 2);

                    FrameLD.Ps.X -= (dW / 2);
                    FrameLD.Pe.X -= (dW / 2);

                    CenterR.Ps.X += (dW / 2);
                    CenterR.Pe.X += (dW / 2);

                    FrameLU.Ps.X += (dW / 2);
                    FrameLU.Pe.X += (dW / 2);

                    // Ｗ方向
                    CenterL.Ps.Y += (dH / 2);
                    CenterL.Pe.Y += (dH / 2);

                    CenterR.Ps.Y += (dH / 2);
                    CenterR.Pe.Y += (dH / 2);

                    FrameLD.Ps.Y -= (dH / 2);
                    FrameLD.Pe.Y -= (dH / 2);

                    FrameLU.Ps.Y -= (dH / 2);
                    FrameLU.Pe.Y -= (dH / 2);

                    break;
                //--------------
                case MasterDataStore.Enums.PartsEx.MatBasis.CenterUp:

                    // Here the reference lies on the top edge. The upper corners keep Y, the lower
                    // corners drop by the full dH, and Center and FrameRD drop by half. With dH 50
                    // that gives Y 0, -50 and -25.
                    CenterL.Ps.X -= (dW / 2);
                    CenterL.Pe.X -= (dW / 2);

                    FrameLD.Ps.X -= (dW / 2);
                    FrameLD.Pe.X -= (dW / 2);

                    CenterR.Ps.X += (dW / 2);
                    CenterR.Pe.X += (dW / 2);

                    FrameLU.Ps.X += (dW / 2);
                    FrameLU.Pe.X += (dW / 2);

                    // Ｗ方向
                    FrameLD.Ps.Y -= (dH);
                    FrameLD.Pe.Y -= (dH);

                    FrameLU.Ps.Y -= (dH);
                    FrameLU.Pe.Y -= (dH);

                    FrameRD.Ps.Y -= (dH / 2);
                    FrameRD.Pe.Y -= (dH / 2);

                    Center.Ps.Y -= (dH / 2);
                    Center.Pe.Y -= (dH / 2);


                    break;
                //--------------
                case MasterDataStore.Enums.PartsEx.MatBasis.CenterDown:

                    // This mirrors CenterUp with the reference on the bottom edge. The upper
                    // corners rise by dH and Center and FrameRD rise by dH/2, while the lower
                    // corners stay on the reference.
                    CenterL.Ps.X -= (dW / 2);
                    CenterL.Pe.X -= (dW / 2);

                    FrameLD.Ps.X -= (dW / 2);
                    FrameLD.Pe.X -= (dW / 2);

                    CenterR.Ps.X += (dW / 2);
                    CenterR.Pe.X += (dW / 2);

                    FrameLU.Ps.X += (dW / 2);
                    FrameLU.Pe.X += (dW / 2);

                    // Ｗ方向
                    CenterL.Ps.Y += (dH);
                    CenterL.Pe.Y += (dH);

                    CenterR.Ps.Y += (dH);
                    CenterR.Pe.Y += (dH);

                    FrameRD.Ps.Y += (dH / 2);
                    FrameRD.Pe.Y += (dH / 2);

                    Center.Ps.Y += (dH / 2);
                    Center.Pe.Y += (dH / 2);

                    break;
                //--------------
                case MasterDataStore.Enums.PartsEx.MatBasis.LeftCenter:

                    // L方向（長さ方向）
                    CenterR.Ps.X += dW;
                    // Here the reference lies on the left edge. Only the right-hand corners shift
                    // by the full dW, and Center and FrameRD shift by dW/2. The Y handling matches
                    // CenterCenter.
                    CenterR.Pe.X += dW;

                    FrameLU.Ps.X += dW;
                    FrameLU.Pe.X += dW;

                    // Ｗ方向
                    CenterL.Ps.Y += (dH / 2);
                    CenterL.Pe.Y += (dH / 2);

                    CenterR.Ps.Y += (dH / 2);
                    CenterR.Pe.Y += (dH / 2);

                    FrameLD.Ps.Y -= (dH / 2);
                    FrameLD.Pe.Y -= (dH / 2);

                    FrameLU.Ps.Y -= (dH / 2);
                    FrameLU.Pe.Y -= (dH / 2);

                    FrameRD.Ps.X += (dW / 2);
                    FrameRD.Pe.X += (dW / 2);

                    Center.Ps.X += (dW / 2);
                    Center.Pe.X += (dW / 2);
                    break;
                //--------------
                case MasterDataStore.Enums.PartsEx.MatBasis.LeftUp:
                    // L方向（長さ方向）
                    CenterR.Ps.X += dW;
                    // This combines the left-edge X shift with CenterUp's Y shift, so the
                    // reference ends up at the top-left corner of the section.
                    CenterR.Pe.X += dW;

                    FrameLU.Ps.X += dW;
                    FrameLU.Pe.X += dW;


                    // Ｗ方向
                    FrameLD.Ps.Y -= (dH);
                    FrameLD.Pe.Y -= (dH);

                    FrameLU.Ps.Y -= (dH);
                    FrameLU.Pe.Y -= (dH);

                    FrameRD.Ps.X += (dW / 2);
                    FrameRD.Pe.X += (dW / 2);

                    FrameRD.Ps.Y -= (dH / 2);
                    FrameRD.Pe.Y -= (dH / 2);

                    Center.Ps.X += (dW / 2);
                    Center.Pe.X += (dW / 2);

                    Center.Ps.Y -= (dH / 2);
                    Center.Pe.Y -= (dH / 2);
                    break;
                //--------------
                case MasterDataStore.Enums.PartsEx.MatBasis.LeftDown:

                    // L方向（長さ方向）
                    CenterR.Ps.X += dW;
                    // This combines the left-edge X shift with CenterDown's Y shift, so the
                    // reference ends up at the bottom-left corner.
                    CenterR.Pe.X += dW;

                    FrameLU.Ps.X += dW;
                    FrameLU.Pe.X += dW;

                    // Ｗ方向

                    CenterL.Ps.Y += (dH);
                    CenterL.Pe.Y += (dH);

                    CenterR.Ps.Y += (dH);
                    CenterR.Pe.Y += (dH);

                    FrameRD.Ps.X += (dW / 2);
                    FrameRD.Pe.X += (dW / 2);

                    FrameRD.Ps.Y += (dH / 2);
                    FrameRD.Pe.Y += (dH / 2);

                    Center.Ps.X += (dW / 2);
                    Center.Pe.X += (dW / 2);

                    Center.Ps.Y += (dH / 2);
                    Center.Pe.Y += (dH / 2);

                    break;
                //--------------
                case MasterDataStore.Enums.PartsEx.MatBasis.RightCenter:

                    // L方向（長さ方向）
                    CenterL.Ps.X -= dW;
                    // Here the reference lies on the right edge. The left-hand corners move by
                    // -dW, and Center and FrameRD move by -dW/2. Y stays centered.
                    CenterL.Pe.X -= dW;

                    FrameLD.Ps.X -= dW;
                    FrameLD.Pe.X -= dW;


                    // Ｗ方向
                    CenterL.Ps.Y += (dH / 2);
                    CenterL.Pe.Y += (dH / 2);

                    CenterR.Ps.Y += (dH / 2);
                    CenterR.Pe.Y += (dH / 2);

                    FrameLD.Ps.Y -= (dH / 2);
                    FrameLD.Pe.Y -= (dH / 2);

                    FrameLU.Ps.Y -= (dH / 2);
                    FrameLU.Pe.Y -= (dH / 2);

                    FrameRD.Ps.X -= (dW / 2);
                    FrameRD.Pe.X -= (dW / 2);

                    Center.Ps.X -= (dW / 2);
                    Center.Pe.X -= (dW / 2);

                    break;
                //--------------
                case MasterDataStore.Enums.PartsEx.MatBasis.RightUp:

                    // L方向（長さ方向）
                    CenterL.Ps.X -= dW;
                    // This combines the right-edge X shift with CenterUp's Y shift, so the
                    // reference is the top-right corner.
                    CenterL.Pe.X -= dW;

                    FrameLD.Ps.X -= dW;
                    FrameLD.Pe.X -= dW;


                    // Ｗ方向
                    FrameLD.Ps.Y -= (dH);
                    FrameLD.Pe.Y -= (dH);

                    FrameLU.Ps.Y -= (dH);
                    FrameLU.Pe.Y -= (dH);

                    FrameRD.Ps.X -= (dW / 2);
                    FrameRD.Pe.X -= (dW / 2);
                    Center.Ps.X -= (dW / 2);
                    Center.Pe.X -= (dW / 2);

                    FrameRD.Ps.Y -= (dH / 2);
                    FrameRD.Pe.Y -= (dH / 2);

                    Center.Ps.Y -= (dH / 2);
                    Center.Pe.Y -= (dH / 2);

                    break;
                //-------------
                case MasterDataStore.Enums.PartsEx.MatBasis.RightDown:

                    // L方向（長さ方向）
                    CenterL.Ps.X -= dW;
                    // This combines the right-edge X shift with CenterDown's Y shift, so the
                    // reference is the bottom-right corner.
                    CenterL.Pe.X -= dW;

                    FrameLD.Ps.X -= dW;
                    FrameLD.Pe.X -= dW;


                    // Ｗ方向
                    CenterL.Ps.Y += (dH);
                    CenterL.Pe.Y += (dH);

                    CenterR.Ps.Y += (dH);
                    CenterR.Pe.Y += (dH);

                    FrameRD.Ps.X -= (dW / 2);
                    FrameRD.Pe.X -= (dW / 2);
                    Center.Ps.X -= (dW / 2);
                    Center.Pe.X -= (dW / 2);

                    FrameRD.Ps.Y += (dH / 2);
                    FrameRD.Pe.Y += (dH / 2);

                    Center.Ps.Y += (dH / 2);
                    Center.Pe.Y += (dH / 2);
                    break;
            }//-----------------------------------

            //-----------------------------------
            switch (vobjPartsEx_Material2.BaseMaterial.Shape)
            {
                // Only FrameRD, which later becomes Coord.Core, moves in this switch; Center and
                // the corners keep their places. For UE and LI, four sets each move the core along
                // one axis by half a size. For example, VerticalUpLeft with dH 50 raises it by 25.
                // Every other set leaves it at the middle.
                case SteelFrame.BarModel.BarEnums.Shape.ＵＥ:
                case SteelFrame.BarModel.BarEnums.Shape.ＬＩ:
                    switch (vobjPartsEx_Material2.Set)
                    {
                        case zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft:
                            FrameRD.Ps.Y += dH / 2;
                            FrameRD.Pe.Y += dH / 2;
                            break;
                        case zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp:
                            FrameRD.Ps.X -= dW / 2;
                            FrameRD.Pe.X -= dW / 2;
                            break;
                        case zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft:
                            FrameRD.Ps.Y -= (dH / 2);
                            FrameRD.Pe.Y -= (dH / 2);
                            break;
                        case zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp:
                            FrameRD.Ps.X += dW / 2;
                            FrameRD.Pe.X += dW / 2;
                            break;
                        default:
                            break;
                    }
                    break;
                case SteelFrame.BarModel.BarEnums.Shape.Ｃ形鋼:
                case SteelFrame.BarModel.BarEnums.Shape.__鋼製下地ジ__:
                case SteelFrame.BarModel.BarEnums.Shape.Ｚ形鋼:
                case SteelFrame.BarModel.BarEnums.Shape.__リップ溝__:
                    // Each pair of sets moves the core diagonally by half of both sizes. For
                    // example, HorizontalLeftUp with dW 100 and dH 50 shifts it by X -50 and Y
                    // -25. Sets not listed leave it at the middle.
                    switch (vobjPartsEx_Material2.Set)
                    {
                        case zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp:
                        case zLNSFDLiner.Enums.MaterialSet.VerticalDownRight:

                            FrameRD.Ps.Y -= (dH / 2);
                            FrameRD.Pe.Y -= (dH / 2);

                            FrameRD.Ps.X -= (dW / 2);
                            FrameRD.Pe.X -= (dW / 2);
                            break;
                        case zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown:
                        case zLNSFDLiner.Enums.MaterialSet.VerticalUpRight:

                            FrameRD.Ps.Y += (dH / 2);
                            FrameRD.Pe.Y += (dH / 2);

                            FrameRD.Ps.X -= (dW / 2);
                            FrameRD.Pe.X -= (dW / 2);
                            break;
                        case zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp:
                        case zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft:

                            FrameRD.Ps.Y -= (dH / 2);
                            FrameRD.Pe.Y -= (dH / 2);

                            FrameRD.Ps.X += (dW / 2);
                            FrameRD.Pe.X += (dW / 2);
                            break;
                        case zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown:
                        case zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft:

                            FrameRD.Ps.Y += (dH / 2);
                            FrameRD.Pe.Y += (dH / 2);

                            FrameRD.Ps.X += (dW / 2);
                            FrameRD.Pe.X += (dW / 2);
                            break;
                    }
                    break;
                // アングル
                case SteelFrame.BarModel.BarEnums.Shape._PL__プレート__:
                case SteelFrame.BarModel.BarEnums.Shape.__Ｌ形鋼_アングル__:
                case SteelFrame.BarModel.BarEnums.Shape.__CT鋼__:
                    // These shapes move the core along one axis only. VerticalDownLeft,
                    // VerticalDownRight and any unlisted set keep it at the middle.
                    switch (vobjPartsEx_Material2.Set)
                    {
                        case zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp:
                            FrameRD.Ps.Y -= (dH / 2);
                            FrameRD.Pe.Y -= (dH / 2);
                            break;
                        case zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown:
                            FrameRD.Ps.Y += (dH / 2);
                            FrameRD.Pe.Y += (dH / 2);
                            break;
                        case zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft:
                            FrameRD.Ps.X += (dW / 2);
                            FrameRD.Pe.X += (dW / 2);
                            break;
                        case zLNSFDLiner.Enums.MaterialSet.VerticalUpRight:
                            FrameRD.Ps.X -= (dW / 2);
                            FrameRD.Pe.X -= (dW / 2);
                            break;
                        case zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft:
                            break;
                        case zLNSFDLiner.Enums.MaterialSet.VerticalDownRight:
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }

            //-----------------------------------
            switch (vobjPartsEx_Material2.Set)
            {
                // Each slant shortens two corner lines, either at the start (Ps.Z raised) or at
                // the end (Pe.Z lowered). The sign picks the pair and zero touches neither; Center
                // and FrameRD always keep the full length. In vertical sets, the W slants pick the
                // upper pair (CenterL, CenterR) when positive and the lower pair (FrameLD,
                // FrameLU) when negative.
                case zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft:
                case zLNSFDLiner.Enums.MaterialSet.VerticalUpRight:
                case zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft:
                case zLNSFDLiner.Enums.MaterialSet.VerticalDownRight:

                    if (vobjPartsEx_Material2.SlantStartW > 0)
                    {
                        CenterL.Ps.Z += vobjPartsEx_Material2.SlantStartW; ;
                        CenterR.Ps.Z += vobjPartsEx_Material2.SlantStartW;
                    }
                    else if (vobjPartsEx_Material2.SlantStartW < 0)
                    {
                        FrameLD.Ps.Z += Math.Abs(vobjPartsEx_Material2.SlantStartW);
                        FrameLU.Ps.Z += Math.Abs(vobjPartsEx_Material2.SlantStartW);
                    }

                    if (vobjPartsEx_Material2.SlantEndW > 0)
                    {
                        CenterL.Pe.Z -= vobjPartsEx_Material2.SlantEndW; ;
                        CenterR.Pe.Z -= vobjPartsEx_Material2.SlantEndW;
                    }
                    else if (vobjPartsEx_Material2.SlantEndW < 0)
                    {
                        FrameLD.Pe.Z -= Math.Abs(vobjPartsEx_Material2.SlantEndW);
                        FrameLU.Pe.Z -= Math.Abs(vobjPartsEx_Material2.SlantEndW);
                    }

                    // In vertical sets, the F slants pick the left pair when positive and the
                    // right pair when negative. W and F amounts add up on a shared corner. For
                    // example, SlantStartW 10 with SlantStartF 5 makes CenterL start 15 later,
                    // CenterR 10, FrameLD 5 and FrameLU 0.
                    if (vobjPartsEx_Material2.SlantStartF > 0)
                    {
                        CenterL.Ps.Z += vobjPartsEx_Material2.SlantStartF; ;
                        FrameLD.Ps.Z += vobjPartsEx_Material2.SlantStartF;
                    }
                    else if (vobjPartsEx_Material2.SlantStartF < 0)
                    {
                        CenterR.Ps.Z += Math.Abs(vobjPartsEx_Material2.SlantStartF);
                        FrameLU.Ps.Z += Math.Abs(vobjPartsEx_Material2.SlantStartF);
                    }

                    if (vobjPartsEx_Material2.SlantEndF > 0)
                    {
                        CenterL.Pe.Z -= vobjPartsEx_Material2.SlantEndF; ;
                        FrameLD.Pe.Z -= vobjPartsEx_Material2.SlantEndF;
                    }
                    else if (vobjPartsEx_Material2.SlantEndF < 0)
                    {
                        CenterR.Pe.Z -= Math.Abs(vobjPartsEx_Material2.SlantEndF);
                        FrameLU.Pe.Z -= Math.Abs(vobjPartsEx_Material2.SlantEndF);
                    }
                    break;
                // Because dH and dW were swapped for these sets, the pairs change roles too. The W
                // slants pick the left pair (CenterL, FrameLD) when positive and the right pair
                // when negative. The F slants pick the lower pair (FrameLD, FrameLU) when positive
                // and the upper pair when negative.
                case zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp:
                case zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown:
                case zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp:
                case zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown:

                    if (vobjPartsEx_Material2.SlantStartW > 0)
                    {
                        CenterL.Ps.Z += vobjPartsEx_Material2.SlantStartW; ;
                        FrameLD.Ps.Z += vobjPartsEx_Material2.SlantStartW;
                    }
                    else if (vobjPartsEx_Material2.SlantStartW < 0)
                    {
                        CenterR.Ps.Z += Math.Abs(vobjPartsEx_Material2.SlantStartW);
                        FrameLU.Ps.Z += Math.Abs(vobjPartsEx_Material2.SlantStartW);
                    }

                    if (vobjPartsEx_Material2.SlantEndW > 0)
                    {
                        CenterL.Pe.Z -= vobjPartsEx_Material2.SlantEndW; ;
                        FrameLD.Pe.Z -= vobjPartsEx_Material2.SlantEndW;
                    }
                    else if (vobjPartsEx_Material2.SlantEndW < 0)
                    {
                        CenterR.Pe.Z -= Math.Abs(vobjPartsEx_Material2.SlantEndW);
                        FrameLU.Pe.Z -= Math.Abs(vobjPartsEx_Material2.SlantEndW);
                    }

                    if (vobjPartsEx_Material2.SlantStartF > 0)
                    {
                        FrameLD.Ps.Z += vobjPartsEx_Material2.SlantStartF; ;
                        FrameLU.Ps.Z += vobjPartsEx_Material2.SlantStartF;
                    }
                    else if (vobjPartsEx_Material2.SlantStartF < 0)
                    {
                        CenterL.Ps.Z += Math.Abs(vobjPartsEx_Material2.SlantStartF);
                        CenterR.Ps.Z += Math.Abs(vobjPartsEx_Material2.SlantStartF);
                    }

                    if (vobjPartsEx_Material2.SlantEndF > 0)
                    {
                        FrameLD.Pe.Z -= vobjPartsEx_Material2.SlantEndF; ;
                        FrameLU.Pe.Z -= vobjPartsEx_Material2.SlantEndF;
                    }
                    else if (vobjPartsEx_Material2.SlantEndF < 0)
                    {
                        CenterL.Pe.Z -= Math.Abs(vobjPartsEx_Material2.SlantEndF);
                        CenterR.Pe.Z -= Math.Abs(vobjPartsEx_Material2.SlantEndF);
                    }

                    break;
                // Sets outside the eight listed get no slant, so all six lines keep the full
                // Length.
                default:
                    break;
            }     //-----------------------------------

            iFace = new zLNSFDLiner.Enums.MaterialCoordFace[4];
            // GetDataMatFace fills the four slots from the base material and the set; their order
            // is read back as left, down, right, up.
            zLNMaterialRect.GetDataMatFace(ref vobjPartsEx_Material2.BaseMaterial, vobjPartsEx_Material2.Set, ref iFace);

            NewMaterial = new zLNSFDLiner.Types.MaterialParts();


            NewMaterial.BzMatID = vobjPartsEx_Material2.BzMatID;
            NewMaterial.Set = vobjPartsEx_Material2.Set;
            // Marks the part as straight, matching the straight Ps-to-Pe lines stored in Coord.
            NewMaterial.CoordKind = zLNSFDLiner.Enums.MaterialCoordKind.Straight;

            // The Coord slots follow corner positions rather than the local names. CenterL (upper
            // left) goes to FrameLU, CenterR to FrameRU, and FrameLD to FrameLD. Local FrameLU
            // (lower right) goes to FrameRD, and local FrameRD, the possibly shifted core, goes to
            // Core.
            Coord = new zLNSFDLiner.Types.MaterialCoord();
            Coord.Core = FrameRD;
            Coord.Center = Center;
            Coord.FrameLU = CenterL;
            Coord.FrameRU = CenterR;
            Coord.FrameLD = FrameLD;
            Coord.FrameRD = FrameLU;
            Coord.FaceLf = iFace[0];
            Coord.FaceDn = iFace[1];
            Coord.FaceRg = iFace[2];
            Coord.FaceUp = iFace[3];
            NewMaterial.Coord = Coord;

            //-----------------------------------

            MasterDataStore.PartsExProc.Get_Hole3DPos(vobjPartsEx_Material2, out iHole3DInfo);

            // Each Hole3DInfo becomes exactly one MaterialHole, so an empty list yields a part
            // with no holes.
            foreach (MasterDataStore.PartsExProc.PartsExTypes.Hole3DInfo v in iHole3DInfo)
            {
                wHole = new zLNSFDLiner.Types.MaterialHole();
                wHole.Kind = zLNSFDLiner.Enums.MaterialHoleKind.SecPartsExHole;
                wHole.FaceNo = v.Hole.FaceNo;
                // The hole position is the center line's start plus the entry's offset. For
                // example, Center.Ps at (0, -25, 0) with offset (10, 0, 300) gives (10, -25, 300).
                wHole.Pos = Coord.Center.Ps;
                wHole.Pos.X += v.Pos.X;
                wHole.Pos.Y += v.Pos.Y;
                wHole.Pos.Z += v.Pos.Z;


                // For shapes that pass Check_ShapeYen, the direction comes from the center line
                // rather than a face. PointToLine gives a point for the hole position against the
                // center line, and the unit vector runs between the hole and that point, so FaceNo
                // plays no part.
                if (SteelFrame.BarModel.Check_ShapeYen(vobjPartsEx_Material2.BaseMaterial.Shape))
                {
                    Geometry.Geometry3D.Cross.PointToLine(ref Coord.Center.Ps, ref Coord.Center.Pe, ref wHole.Pos, out Point);
                    Geometry.Geometry3D.Vector.LineUnit(ref wHole.Pos, ref Point, out wHole.Vector);
                }
                else
                {
                    // Other shapes take the unit normal of the hole's face from two corner starts
                    // and the first corner's end. Face 1 spans FrameRD–FrameRU (larger X), face 2
                    // FrameRU–FrameLU (top), face 3 FrameLU–FrameLD (left) and face 4
                    // FrameLD–FrameRD (bottom). These are the Coord slots, not the local lines of
                    // the same names.
                    if (wHole.FaceNo == 1)
                    {
                        Geometry.Geometry3D.Vector.NormalLineUnit(ref Coord.FrameRD.Ps, ref Coord.FrameRU.Ps, ref Coord.FrameRD.Pe, out wHole.Vector);
                    }
                    else if (wHole.FaceNo == 2)
                    {
                        Geometry.Geometry3D.Vector.NormalLineUnit(ref Coord.FrameRU.Ps, ref Coord.FrameLU.Ps, ref Coord.FrameRU.Pe, out wHole.Vector);
                    }
                    else if (wHole.FaceNo == 3)
                    {
                        Geometry.Geometry3D.Vector.NormalLineUnit(ref Coord.FrameLU.Ps, ref Coord.FrameLD.Ps, ref Coord.FrameLU.Pe, out wHole.Vector);
                    }
                    else if (wHole.FaceNo == 4)
                    {
                        Geometry.Geometry3D.Vector.NormalLineUnit(ref Coord.FrameLD.Ps, ref Coord.FrameRD.Ps, ref Coord.FrameLD.Pe, out wHole.Vector);
                    }

                    // The flip applies after whichever face branch ran. The normal's sign depends
                    // on the point order passed to NormalLineUnit, so changing that order or
                    // removing this flip reverses every face hole's direction. A FaceNo outside 1
                    // to 4 skips NormalLineUnit, and only this flip touches Vector.
                    wHole.Vector.X *= -1;
                    wHole.Vector.Y *= -1;
                    wHole.Vector.Z *= -1;
                }
                // The hole diameter is taken from Diameter4 for every shape, round or slotted.
                wHole.Dia = v.Hole.Diameter4;

                // Circular holes get no SlotInfo here. Other shapes get a new slot record, and a
                // shape other than Oval, Ellipse or Rectangle leaves SlotInfo.Shape at its default
                // while width, vector and corner radius are still filled.
                if (v.Hole.Shape != MasterDataStore.Enums.PartsEx.HoleShape.Circle)
                {
                    wHole.SlotInfo = new zLNSFDLiner.Types.MaterialHole_SlotInfo();
                    switch (v.Hole.Shape)
                    {
                        case Enums.PartsEx.HoleShape.Oval:
                            wHole.SlotInfo.Shape = zLNSFDLiner.Enums.PlateHole_ExtraShape.Oval;
                            break;
                        case Enums.PartsEx.HoleShape.Ellipse:
                            wHole.SlotInfo.Shape = zLNSFDLiner.Enums.PlateHole_ExtraShape.Ellipse;
                            break;
                        case Enums.PartsEx.HoleShape.Rectangle:
                            wHole.SlotInfo.Shape = zLNSFDLiner.Enums.PlateHole_ExtraShape.Rectangle;
                            break;
                        default:
                            break;
                    }
                    wHole.SlotInfo.Width = v.Hole.Width;
                    wHole.SlotInfo.Vector = v.Vector;
                    // Unit rescales SlotInfo.Vector through ref, so only the direction of the
                    // entry's vector is kept and its length is dropped.
                    Geometry.Geometry3D.Vector.Unit(ref wHole.SlotInfo.Vector);
                    wHole.SlotInfo.CornerR = v.Hole.CornerR;
                }
                // Holes are appended in the order Get_Hole3DPos listed them.
                NewMaterial.Hole.Add(wHole);
            }

            return NewMaterial;
        }




        #endregion

    }
}
