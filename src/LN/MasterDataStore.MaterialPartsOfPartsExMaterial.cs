/*
 * Turns one PartsEx_Material record into a straight MaterialParts definition. Six 3D lines (core,
 * center and four frame lines) are laid along Z over the record's Length. They are then offset in
 * X and Y by the section size, following the chosen basis point. For some section shapes the core
 * alone is shifted, and for slanted ends the frame lines' ends are pulled in along Z. The steps
 * must run in this order, because each one adds to the coordinates the previous step left.
 * Finally, four faces from zLNMaterialRect.GetDataMatFace are packed with the lines into the
 * returned record.
 */
using System;

using Geometry;
using BarEnums = SteelFrame.BarModel.BarEnums;
using static LN.zLNSFDLiner;

namespace LN
{
    public partial class MasterDataStore
    {
        /// <summary>
        /// Builds the result only from the record's fields and its BaseMaterial, so the same input
        /// always yields the same geometry. X offsets use LN_MatFEdgeFH and Y offsets use
        /// LN_MatFEdgeWH. The frame lines named L sit on the negative X side and R on the positive
        /// side. U lines sit on the positive Y side and D on the negative side. Positive Z runs
        /// from each line's start point Ps toward its end point Pe.
        /// </summary>
        public static LN.zLNSFDLiner.Types.MaterialParts Make_MaterialParts(LN.MasterDataStore.Records.PartsEx_Material vobjPartsEx_Material)
        {
            // 部材座標
            var LO_CoreS = new zDL_3DLine();
            // All six lines start from the same default construction. Every later step moves their
            // points by adding to or subtracting from those starting values, never by setting
            // absolute positions.
            var LO_CenterS = new zDL_3DLine();
            var LO_FrameLUS = new zDL_3DLine();
            var LO_FrameRUS = new zDL_3DLine();
            var LO_FrameLDS = new zDL_3DLine();
            var LO_FrameRDS = new zDL_3DLine();

            // Each line's end point is moved Length further along Z than its start, so all six
            // lines share the same run. Later slant steps only shorten frame lines from these
            // ends. Core and Center always keep the full Length.
            LO_CoreS.Pe.Z = LO_CoreS.Pe.Z + vobjPartsEx_Material.Length;
            LO_CenterS.Pe.Z = LO_CenterS.Pe.Z + vobjPartsEx_Material.Length;
            LO_FrameLUS.Pe.Z = LO_FrameLUS.Pe.Z + vobjPartsEx_Material.Length;
            LO_FrameRUS.Pe.Z = LO_FrameRUS.Pe.Z + vobjPartsEx_Material.Length;
            LO_FrameLDS.Pe.Z = LO_FrameLDS.Pe.Z + vobjPartsEx_Material.Length;
            LO_FrameRDS.Pe.Z = LO_FrameRDS.Pe.Z + vobjPartsEx_Material.Length;

            // 断面壁芯
            double LN_MatFEdgeWH = vobjPartsEx_Material.BaseMaterial.WH;
            // These two values are the section extents used for every offset below. After both
            // switches, FH is the X extent and WH is the Y extent, so changing either switch
            // changes every frame position.
            double LN_MatFEdgeFH = vobjPartsEx_Material.BaseMaterial.FH;
            // 縦
            switch (vobjPartsEx_Material.BaseMaterial.Shape)
            {
                // For these three shapes FH is replaced by WH, so the section becomes WH by WH.
                // For example, WH=60 and FH=3 gives 60 by 60 before any swap.
                case BarEnums.Shape.Shape_Kansen:
                case BarEnums.Shape.Shape_HyogaKansen:
                case BarEnums.Shape.Shape_HyogaKikaKansen:
                    LN_MatFEdgeFH = vobjPartsEx_Material.BaseMaterial.WH;
                    break;
                // Shape_T_kansen keeps its own FH. Any other shape not listed also falls through
                // unchanged.
                case BarEnums.Shape.Shape_T_kansen:
                    break;
            }
            // 横
            switch (vobjPartsEx_Material.Set)
            {
                // For the four horizontal placements, the two extents trade places. The base
                // material's WH then drives X offsets and its FH drives Y offsets. The core and
                // slant steps below depend on this swap having happened first.
                case zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp:
                case zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown:
                case zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp:
                case zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown:
                    CommonUtil.Swap(ref LN_MatFEdgeWH, ref LN_MatFEdgeFH);
                    break;
                // Vertical placements and any other Set value keep WH on Y and FH on X.
                default:
                    break;
            }
            // 芯
            switch (vobjPartsEx_Material.MatBasis)
            {
                // The base point is the middle of the section. The frame spans -FH/2 to +FH/2 in X
                // and -WH/2 to +WH/2 in Y, and Core and Center stay on the base point. For
                // example, FH=100 and WH=200 puts the L lines at X=-50, the R lines at X=50, the U
                // lines at Y=100 and the D lines at Y=-100.
                case Enums.PartsEx.MatBasis.CenterCenter:
                    LO_FrameLUS.Ps.X = LO_FrameLUS.Ps.X - LN_MatFEdgeFH / 2;
                    LO_FrameLUS.Pe.X = LO_FrameLUS.Pe.X - LN_MatFEdgeFH / 2;
                    LO_FrameLDS.Ps.X = LO_FrameLDS.Ps.X - LN_MatFEdgeFH / 2;
                    LO_FrameLDS.Pe.X = LO_FrameLDS.Pe.X - LN_MatFEdgeFH / 2;
                    LO_FrameRUS.Ps.X = LO_FrameRUS.Ps.X + LN_MatFEdgeFH / 2;
                    LO_FrameRUS.Pe.X = LO_FrameRUS.Pe.X + LN_MatFEdgeFH / 2;
                    LO_FrameRDS.Ps.X = LO_FrameRDS.Ps.X + LN_MatFEdgeFH / 2;
                    LO_FrameRDS.Pe.X = LO_FrameRDS.Pe.X + LN_MatFEdgeFH / 2;

                    LO_FrameLUS.Ps.Y = LO_FrameLUS.Ps.Y + LN_MatFEdgeWH / 2;
                    LO_FrameLUS.Pe.Y = LO_FrameLUS.Pe.Y + LN_MatFEdgeWH / 2;
                    LO_FrameRUS.Ps.Y = LO_FrameRUS.Ps.Y + LN_MatFEdgeWH / 2;
                    LO_FrameRUS.Pe.Y = LO_FrameRUS.Pe.Y + LN_MatFEdgeWH / 2;
                    LO_FrameLDS.Ps.Y = LO_FrameLDS.Ps.Y - LN_MatFEdgeWH / 2;
                    LO_FrameLDS.Pe.Y = LO_FrameLDS.Pe.Y - LN_MatFEdgeWH / 2;
                    LO_FrameRDS.Ps.Y = LO_FrameRDS.Ps.Y - LN_MatFEdgeWH / 2;
                    LO_FrameRDS.Pe.Y = LO_FrameRDS.Pe.Y - LN_MatFEdgeWH / 2;
                    break;
                // The base point is the top middle. The U lines stay at Y=0, the D lines drop a
                // full WH, and Core and Center drop WH/2. For example, FH=100 and WH=200 gives X
                // of -50 and 50, U at Y=0, D at Y=-200, and the core at (0, -100).
                case Enums.PartsEx.MatBasis.CenterUp:
                    LO_FrameLUS.Ps.X = LO_FrameLUS.Ps.X - LN_MatFEdgeFH / 2;
                    LO_FrameLUS.Pe.X = LO_FrameLUS.Pe.X - LN_MatFEdgeFH / 2;
                    LO_FrameLDS.Ps.X = LO_FrameLDS.Ps.X - LN_MatFEdgeFH / 2;
                    LO_FrameLDS.Pe.X = LO_FrameLDS.Pe.X - LN_MatFEdgeFH / 2;
                    LO_FrameRUS.Ps.X = LO_FrameRUS.Ps.X + LN_MatFEdgeFH / 2;
                    LO_FrameRUS.Pe.X = LO_FrameRUS.Pe.X + LN_MatFEdgeFH / 2;
                    LO_FrameRDS.Ps.X = LO_FrameRDS.Ps.X + LN_MatFEdgeFH / 2;
                    LO_FrameRDS.Pe.X = LO_FrameRDS.Pe.X + LN_MatFEdgeFH / 2;

                    LO_FrameLDS.Ps.Y = LO_FrameLDS.Ps.Y - LN_MatFEdgeWH;
                    LO_FrameLDS.Pe.Y = LO_FrameLDS.Pe.Y - LN_MatFEdgeWH;
                    LO_FrameRDS.Ps.Y = LO_FrameRDS.Ps.Y - LN_MatFEdgeWH;
                    LO_FrameRDS.Pe.Y = LO_FrameRDS.Pe.Y - LN_MatFEdgeWH;
                    LO_CoreS.Ps.Y = LO_CoreS.Ps.Y - LN_MatFEdgeWH / 2;
                    LO_CoreS.Pe.Y = LO_CoreS.Pe.Y - LN_MatFEdgeWH / 2;
                    LO_CenterS.Ps.Y = LO_CenterS.Ps.Y - LN_MatFEdgeWH / 2;
                    LO_CenterS.Pe.Y = LO_CenterS.Pe.Y - LN_MatFEdgeWH / 2;
                    break;
                // This mirrors CenterUp. The base point is the bottom middle, so the D lines stay
                // at Y=0, the U lines rise a full WH, and Core and Center rise WH/2.
                case Enums.PartsEx.MatBasis.CenterDown:
                    LO_FrameLUS.Ps.X = LO_FrameLUS.Ps.X - LN_MatFEdgeFH / 2;
                    LO_FrameLUS.Pe.X = LO_FrameLUS.Pe.X - LN_MatFEdgeFH / 2;
                    LO_FrameLDS.Ps.X = LO_FrameLDS.Ps.X - LN_MatFEdgeFH / 2;
                    LO_FrameLDS.Pe.X = LO_FrameLDS.Pe.X - LN_MatFEdgeFH / 2;
                    LO_FrameRUS.Ps.X = LO_FrameRUS.Ps.X + LN_MatFEdgeFH / 2;
                    LO_FrameRUS.Pe.X = LO_FrameRUS.Pe.X + LN_MatFEdgeFH / 2;
                    LO_FrameRDS.Ps.X = LO_FrameRDS.Ps.X + LN_MatFEdgeFH / 2;
                    LO_FrameRDS.Pe.X = LO_FrameRDS.Pe.X + LN_MatFEdgeFH / 2;

                    LO_FrameLUS.Ps.Y = LO_FrameLUS.Ps.Y + LN_MatFEdgeWH;
                    LO_FrameLUS.Pe.Y = LO_FrameLUS.Pe.Y + LN_MatFEdgeWH;
                    LO_FrameRUS.Ps.Y = LO_FrameRUS.Ps.Y + LN_MatFEdgeWH;
                    LO_FrameRUS.Pe.Y = LO_FrameRUS.Pe.Y + LN_MatFEdgeWH;
                    LO_CoreS.Ps.Y = LO_CoreS.Ps.Y + LN_MatFEdgeWH / 2;
                    LO_CoreS.Pe.Y = LO_CoreS.Pe.Y + LN_MatFEdgeWH / 2;
                    LO_CenterS.Ps.Y = LO_CenterS.Ps.Y + LN_MatFEdgeWH / 2;
                    LO_CenterS.Pe.Y = LO_CenterS.Pe.Y + LN_MatFEdgeWH / 2;
                    break;
                // The base point is the middle of the left edge. The L lines stay at X=0, the R
                // lines move a full FH right, Y is split evenly at ±WH/2, and Core and Center move
                // FH/2 right.
                case Enums.PartsEx.MatBasis.LeftCenter:
                    LO_FrameRUS.Ps.X = LO_FrameRUS.Ps.X + LN_MatFEdgeFH;
                    LO_FrameRUS.Pe.X = LO_FrameRUS.Pe.X + LN_MatFEdgeFH;
                    LO_FrameRDS.Ps.X = LO_FrameRDS.Ps.X + LN_MatFEdgeFH;
                    LO_FrameRDS.Pe.X = LO_FrameRDS.Pe.X + LN_MatFEdgeFH;

                    LO_FrameLUS.Ps.Y = LO_FrameLUS.Ps.Y + LN_MatFEdgeWH / 2;
                    LO_FrameLUS.Pe.Y = LO_FrameLUS.Pe.Y + LN_MatFEdgeWH / 2;
                    LO_FrameRUS.Ps.Y = LO_FrameRUS.Ps.Y + LN_MatFEdgeWH / 2;
                    LO_FrameRUS.Pe.Y = LO_FrameRUS.Pe.Y + LN_MatFEdgeWH / 2;
                    LO_FrameLDS.Ps.Y = LO_FrameLDS.Ps.Y - LN_MatFEdgeWH / 2;
                    LO_FrameLDS.Pe.Y = LO_FrameLDS.Pe.Y - LN_MatFEdgeWH / 2;
                    LO_FrameRDS.Ps.Y = LO_FrameRDS.Ps.Y - LN_MatFEdgeWH / 2;
                    LO_FrameRDS.Pe.Y = LO_FrameRDS.Pe.Y - LN_MatFEdgeWH / 2;

                    LO_CoreS.Ps.X = LO_CoreS.Ps.X + LN_MatFEdgeFH / 2;
                    LO_CoreS.Pe.X = LO_CoreS.Pe.X + LN_MatFEdgeFH / 2;
                    LO_CenterS.Ps.X = LO_CenterS.Ps.X + LN_MatFEdgeFH / 2;
                    LO_CenterS.Pe.X = LO_CenterS.Pe.X + LN_MatFEdgeFH / 2;
                    break;
                // The base point is the top-left corner. The R lines move FH right and the D lines
                // move WH down. Core and Center go to (FH/2, -WH/2), the middle of the resulting
                // rectangle.
                case Enums.PartsEx.MatBasis.LeftUp:
                    LO_FrameRUS.Ps.X = LO_FrameRUS.Ps.X + LN_MatFEdgeFH;
                    LO_FrameRUS.Pe.X = LO_FrameRUS.Pe.X + LN_MatFEdgeFH;
                    LO_FrameRDS.Ps.X = LO_FrameRDS.Ps.X + LN_MatFEdgeFH;
                    LO_FrameRDS.Pe.X = LO_FrameRDS.Pe.X + LN_MatFEdgeFH;

                    LO_FrameLDS.Ps.Y = LO_FrameLDS.Ps.Y - LN_MatFEdgeWH;
                    LO_FrameLDS.Pe.Y = LO_FrameLDS.Pe.Y - LN_MatFEdgeWH;
                    LO_FrameRDS.Ps.Y = LO_FrameRDS.Ps.Y - LN_MatFEdgeWH;
                    LO_FrameRDS.Pe.Y = LO_FrameRDS.Pe.Y - LN_MatFEdgeWH;

                    LO_CoreS.Ps.X = LO_CoreS.Ps.X + LN_MatFEdgeFH / 2;
                    LO_CoreS.Pe.X = LO_CoreS.Pe.X + LN_MatFEdgeFH / 2;

                    LO_CoreS.Ps.Y = LO_CoreS.Ps.Y - LN_MatFEdgeWH / 2;
                    LO_CoreS.Pe.Y = LO_CoreS.Pe.Y - LN_MatFEdgeWH / 2;

                    LO_CenterS.Ps.X = LO_CenterS.Ps.X + LN_MatFEdgeFH / 2;
                    LO_CenterS.Pe.X = LO_CenterS.Pe.X + LN_MatFEdgeFH / 2;

                    LO_CenterS.Ps.Y = LO_CenterS.Ps.Y - LN_MatFEdgeWH / 2;
                    LO_CenterS.Pe.Y = LO_CenterS.Pe.Y - LN_MatFEdgeWH / 2;
                    break;
                // The base point is the bottom-left corner. The R lines move FH right and the U
                // lines move WH up. Core and Center go to (FH/2, WH/2).
                case Enums.PartsEx.MatBasis.LeftDown:
                    LO_FrameRUS.Ps.X = LO_FrameRUS.Ps.X + LN_MatFEdgeFH;
                    LO_FrameRUS.Pe.X = LO_FrameRUS.Pe.X + LN_MatFEdgeFH;
                    LO_FrameRDS.Ps.X = LO_FrameRDS.Ps.X + LN_MatFEdgeFH;
                    LO_FrameRDS.Pe.X = LO_FrameRDS.Pe.X + LN_MatFEdgeFH;

                    LO_FrameLUS.Ps.Y = LO_FrameLUS.Ps.Y + LN_MatFEdgeWH;
                    LO_FrameLUS.Pe.Y = LO_FrameLUS.Pe.Y + LN_MatFEdgeWH;
                    LO_FrameRUS.Ps.Y = LO_FrameRUS.Ps.Y + LN_MatFEdgeWH;
                    LO_FrameRUS.Pe.Y = LO_FrameRUS.Pe.Y + LN_MatFEdgeWH;

                    LO_CoreS.Ps.X = LO_CoreS.Ps.X + LN_MatFEdgeFH / 2;
                    LO_CoreS.Pe.X = LO_CoreS.Pe.X + LN_MatFEdgeFH / 2;

                    LO_CoreS.Ps.Y = LO_CoreS.Ps.Y + LN_MatFEdgeWH / 2;
                    LO_CoreS.Pe.Y = LO_CoreS.Pe.Y + LN_MatFEdgeWH / 2;

                    LO_CenterS.Ps.X = LO_CenterS.Ps.X + LN_MatFEdgeFH / 2;
                    LO_CenterS.Pe.X = LO_CenterS.Pe.X + LN_MatFEdgeFH / 2;

                    LO_CenterS.Ps.Y = LO_CenterS.Ps.Y + LN_MatFEdgeWH / 2;
                    LO_CenterS.Pe.Y = LO_CenterS.Pe.Y + LN_MatFEdgeWH / 2;
                    break;
                // The base point is the middle of the right edge. The R lines stay at X=0, the L
                // lines move a full FH left, Y is split at ±WH/2, and Core and Center move FH/2
                // left.
                case Enums.PartsEx.MatBasis.RightCenter:
                    LO_FrameLUS.Ps.X = LO_FrameLUS.Ps.X - LN_MatFEdgeFH;
                    LO_FrameLUS.Pe.X = LO_FrameLUS.Pe.X - LN_MatFEdgeFH;
                    LO_FrameLDS.Ps.X = LO_FrameLDS.Ps.X - LN_MatFEdgeFH;
                    LO_FrameLDS.Pe.X = LO_FrameLDS.Pe.X - LN_MatFEdgeFH;

                    LO_FrameLUS.Ps.Y = LO_FrameLUS.Ps.Y + LN_MatFEdgeWH / 2;
                    LO_FrameLUS.Pe.Y = LO_FrameLUS.Pe.Y + LN_MatFEdgeWH / 2;
                    LO_FrameRUS.Ps.Y = LO_FrameRUS.Ps.Y + LN_MatFEdgeWH / 2;
                    LO_FrameRUS.Pe.Y = LO_FrameRUS.Pe.Y + LN_MatFEdgeWH / 2;
                    LO_FrameLDS.Ps.Y = LO_FrameLDS.Ps.Y - LN_MatFEdgeWH / 2;
                    LO_FrameLDS.Pe.Y = LO_FrameLDS.Pe.Y - LN_MatFEdgeWH / 2;
                    LO_FrameRDS.Ps.Y = LO_FrameRDS.Ps.Y - LN_MatFEdgeWH / 2;
                    LO_FrameRDS.Pe.Y = LO_FrameRDS.Pe.Y - LN_MatFEdgeWH / 2;

                    LO_CoreS.Ps.X = LO_CoreS.Ps.X - LN_MatFEdgeFH / 2;
                    LO_CoreS.Pe.X = LO_CoreS.Pe.X - LN_MatFEdgeFH / 2;
                    LO_CenterS.Ps.X = LO_CenterS.Ps.X - LN_MatFEdgeFH / 2;
                    LO_CenterS.Pe.X = LO_CenterS.Pe.X - LN_MatFEdgeFH / 2;
                    break;
                // The base point is the top-right corner. The L lines move FH left and the D lines
                // move WH down, which places Core and Center at (-FH/2, -WH/2).
                case Enums.PartsEx.MatBasis.RightUp:
                    LO_FrameLUS.Ps.X = LO_FrameLUS.Ps.X - LN_MatFEdgeFH;
                    LO_FrameLUS.Pe.X = LO_FrameLUS.Pe.X - LN_MatFEdgeFH;
                    LO_FrameLDS.Ps.X = LO_FrameLDS.Ps.X - LN_MatFEdgeFH;
                    LO_FrameLDS.Pe.X = LO_FrameLDS.Pe.X - LN_MatFEdgeFH;

                    LO_FrameLDS.Ps.Y = LO_FrameLDS.Ps.Y - LN_MatFEdgeWH;
                    LO_FrameLDS.Pe.Y = LO_FrameLDS.Pe.Y - LN_MatFEdgeWH;
                    LO_FrameRDS.Ps.Y = LO_FrameRDS.Ps.Y - LN_MatFEdgeWH;
                    LO_FrameRDS.Pe.Y = LO_FrameRDS.Pe.Y - LN_MatFEdgeWH;

                    LO_CoreS.Ps.X = LO_CoreS.Ps.X - LN_MatFEdgeFH / 2;
                    LO_CoreS.Pe.X = LO_CoreS.Pe.X - LN_MatFEdgeFH / 2;

                    LO_CoreS.Ps.Y = LO_CoreS.Ps.Y - LN_MatFEdgeWH / 2;
                    LO_CoreS.Pe.Y = LO_CoreS.Pe.Y - LN_MatFEdgeWH / 2;

                    LO_CenterS.Ps.X = LO_CenterS.Ps.X - LN_MatFEdgeFH / 2;
                    LO_CenterS.Pe.X = LO_CenterS.Pe.X - LN_MatFEdgeFH / 2;

                    LO_CenterS.Ps.Y = LO_CenterS.Ps.Y - LN_MatFEdgeWH / 2;
                    LO_CenterS.Pe.Y = LO_CenterS.Pe.Y - LN_MatFEdgeWH / 2;
                    break;
                // The base point is the bottom-right corner. The L lines move FH left and the U
                // lines move WH up, which places Core and Center at (-FH/2, WH/2).
                case Enums.PartsEx.MatBasis.RightDown:
                    LO_FrameLUS.Ps.X = LO_FrameLUS.Ps.X - LN_MatFEdgeFH;
                    LO_FrameLUS.Pe.X = LO_FrameLUS.Pe.X - LN_MatFEdgeFH;
                    LO_FrameLDS.Ps.X = LO_FrameLDS.Ps.X - LN_MatFEdgeFH;
                    LO_FrameLDS.Pe.X = LO_FrameLDS.Pe.X - LN_MatFEdgeFH;

                    LO_FrameLUS.Ps.Y = LO_FrameLUS.Ps.Y + LN_MatFEdgeWH;
                    LO_FrameLUS.Pe.Y = LO_FrameLUS.Pe.Y + LN_MatFEdgeWH;
                    LO_FrameRUS.Ps.Y = LO_FrameRUS.Ps.Y + LN_MatFEdgeWH;
                    LO_FrameRUS.Pe.Y = LO_FrameRUS.Pe.Y + LN_MatFEdgeWH;

                    LO_CoreS.Ps.X = LO_CoreS.Ps.X - LN_MatFEdgeFH / 2;
                    LO_CoreS.Pe.X = LO_CoreS.Pe.X - LN_MatFEdgeFH / 2;

                    LO_CoreS.Ps.Y = LO_CoreS.Ps.Y + LN_MatFEdgeWH / 2;
                    LO_CoreS.Pe.Y = LO_CoreS.Pe.Y + LN_MatFEdgeWH / 2;

                    LO_CenterS.Ps.X = LO_CenterS.Ps.X - LN_MatFEdgeFH / 2;
                    LO_CenterS.Pe.X = LO_CenterS.Pe.X - LN_MatFEdgeFH / 2;

                    LO_CenterS.Ps.Y = LO_CenterS.Ps.Y + LN_MatFEdgeWH / 2;
                    LO_CenterS.Pe.Y = LO_CenterS.Pe.Y + LN_MatFEdgeWH / 2;
                    break;
                // For any other MatBasis value nothing moves, so all six lines stay together on
                // the base point. The frame then has no width.
                default:
                    break;
            }

            // 芯
            switch (vobjPartsEx_Material.BaseMaterial.Shape)
            {
                        // From here on, only Core is shifted, on top of where the basis step left
                        // it, while Center stays where the basis step placed it. For these shapes,
                        // each listed Set moves Core half an extent along one axis. The vertical
                        // sets move it along Y, and the horizontal sets move it along X. For
                        // example, with CenterCenter and VerticalUpLeft, Core moves from Y=0 to
                        // Y=WH/2, the level of the U lines. Sets without a case leave Core on
                        // Center.
                        case BarEnums.Shape.Shape_I:
                        case BarEnums.Shape.Shape_I2:
                    switch (vobjPartsEx_Material.Set)
                    {
                        case zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft:
                            LO_CoreS.Ps.Y = LO_CoreS.Ps.Y + LN_MatFEdgeWH / 2;
                            LO_CoreS.Pe.Y = LO_CoreS.Pe.Y + LN_MatFEdgeWH / 2;
                            break;
                        case zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp:
                            LO_CoreS.Ps.X = LO_CoreS.Ps.X - LN_MatFEdgeFH / 2;
                            LO_CoreS.Pe.X = LO_CoreS.Pe.X - LN_MatFEdgeFH / 2;
                            break;
                        case zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft:
                            LO_CoreS.Ps.Y = LO_CoreS.Ps.Y - LN_MatFEdgeWH / 2;
                            LO_CoreS.Pe.Y = LO_CoreS.Pe.Y - LN_MatFEdgeWH / 2;
                            break;
                        case zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp:
                            LO_CoreS.Ps.X = LO_CoreS.Ps.X + LN_MatFEdgeFH / 2;
                            LO_CoreS.Pe.X = LO_CoreS.Pe.X + LN_MatFEdgeFH / 2;
                            break;
                    }
                    break;
                        // For these shapes, each listed Set moves Core half an extent on both
                        // axes, so it lands in X and Y on one frame line's position. For example,
                        // with LeftUp the center is at (FH/2, -WH/2), and VerticalUpLeft adds
                        // (FH/2, WH/2), giving (FH, 0), where the RU line sits. Each case pairs
                        // one vertical Set with one horizontal Set that takes the same offset.
                        case BarEnums.Shape.Shape_C:
                        case BarEnums.Shape.Shape_Ct:
                        case BarEnums.Shape.Shape_HyogaC:
                        case BarEnums.Shape.Shape_HyogaKikaC:
                    switch (vobjPartsEx_Material.Set)
                    {
                        case zLNSFDLiner.Enums.MaterialSet.VerticalDownRight:
                        case zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp:
                            LO_CoreS.Ps.Y = LO_CoreS.Ps.Y - LN_MatFEdgeWH / 2;
                            LO_CoreS.Pe.Y = LO_CoreS.Pe.Y - LN_MatFEdgeWH / 2;
                            LO_CoreS.Ps.X = LO_CoreS.Ps.X - LN_MatFEdgeFH / 2;
                            LO_CoreS.Pe.X = LO_CoreS.Pe.X - LN_MatFEdgeFH / 2;
                            break;
                        case zLNSFDLiner.Enums.MaterialSet.VerticalUpRight:
                        case zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown:
                            LO_CoreS.Ps.Y = LO_CoreS.Ps.Y + LN_MatFEdgeWH / 2;
                            LO_CoreS.Pe.Y = LO_CoreS.Pe.Y + LN_MatFEdgeWH / 2;
                            LO_CoreS.Ps.X = LO_CoreS.Ps.X - LN_MatFEdgeFH / 2;
                            LO_CoreS.Pe.X = LO_CoreS.Pe.X - LN_MatFEdgeFH / 2;
                            break;
                        case zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft:
                        case zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp:
                            LO_CoreS.Ps.Y = LO_CoreS.Ps.Y - LN_MatFEdgeWH / 2;
                            LO_CoreS.Pe.Y = LO_CoreS.Pe.Y - LN_MatFEdgeWH / 2;
                            LO_CoreS.Ps.X = LO_CoreS.Ps.X + LN_MatFEdgeFH / 2;
                            LO_CoreS.Pe.X = LO_CoreS.Pe.X + LN_MatFEdgeFH / 2;
                            break;
                        case zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft:
                        case zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown:
                            LO_CoreS.Ps.Y = LO_CoreS.Ps.Y + LN_MatFEdgeWH / 2;
                            LO_CoreS.Pe.Y = LO_CoreS.Pe.Y + LN_MatFEdgeWH / 2;
                            LO_CoreS.Ps.X = LO_CoreS.Ps.X + LN_MatFEdgeFH / 2;
                            LO_CoreS.Pe.X = LO_CoreS.Pe.X + LN_MatFEdgeFH / 2;
                            break;
                    }
                    break;
                // For these shapes the axis choice is the reverse of the Shape_I group. The
                // horizontal sets move Core along Y and the vertical sets along X, each by half an
                // extent. Shapes that have no case here, and Sets without a case inside a group,
                // leave Core on Center.
                case BarEnums.Shape.Shape_Kansen2:
                case BarEnums.Shape.Shape_HyogaKikaCt:
                case BarEnums.Shape.Shape_HyogaTantoC:
                case BarEnums.Shape.Shape_HyogaTantoKikaC:
                    switch (vobjPartsEx_Material.Set)
                    {
                        case zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp:
                            LO_CoreS.Ps.Y = LO_CoreS.Ps.Y - LN_MatFEdgeWH / 2;
                            LO_CoreS.Pe.Y = LO_CoreS.Pe.Y - LN_MatFEdgeWH / 2;
                            break;
                        case zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown:
                            LO_CoreS.Ps.Y = LO_CoreS.Ps.Y + LN_MatFEdgeWH / 2;
                            LO_CoreS.Pe.Y = LO_CoreS.Pe.Y + LN_MatFEdgeWH / 2;
                            break;
                        case zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft:
                            LO_CoreS.Ps.X = LO_CoreS.Ps.X + LN_MatFEdgeFH / 2;
                            LO_CoreS.Pe.X = LO_CoreS.Pe.X + LN_MatFEdgeFH / 2;
                            break;
                        case zLNSFDLiner.Enums.MaterialSet.VerticalUpRight:
                            LO_CoreS.Ps.X = LO_CoreS.Ps.X - LN_MatFEdgeFH / 2;
                            LO_CoreS.Pe.X = LO_CoreS.Pe.X - LN_MatFEdgeFH / 2;
                            break;
                    }
                    break;
            }

            // 折り曲げ
            switch (vobjPartsEx_Material.Set)
            {
                // The horizontal placements trim frame line ends along Z. A W slant picks the L or
                // R pair, and an F slant picks the D or U pair. Because WH and FH were swapped
                // above, W slants here still act across the extent that came from the base
                // material's WH. A value of zero changes nothing. A positive W slant and a
                // positive F slant at the same end add together on the shared line. For example,
                // SlantStartW=30 and SlantStartF=20 move LD's start 50 along Z, LU's by 30 and
                // RD's by 20.
                case zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp:
                case zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown:
                case zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp:
                case zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown:
                    // 折り曲げ(左)
                    if (vobjPartsEx_Material.SlantStartW > 0)
                    {
                        // A start slant moves Ps forward along Z, toward the end of the line. The
                        // sign selects which side is shortened: positive selects the L side,
                        // negative the R side, which is moved by the absolute value.
                        LO_FrameLUS.Ps.Z = LO_FrameLUS.Ps.Z + vobjPartsEx_Material.SlantStartW;
                        LO_FrameLDS.Ps.Z = LO_FrameLDS.Ps.Z + vobjPartsEx_Material.SlantStartW;
                    }
                    else if (vobjPartsEx_Material.SlantStartW < 0)
                    {
                        LO_FrameRUS.Ps.Z = LO_FrameRUS.Ps.Z + System.Math.Abs(vobjPartsEx_Material.SlantStartW);
                        LO_FrameRDS.Ps.Z = LO_FrameRDS.Ps.Z + System.Math.Abs(vobjPartsEx_Material.SlantStartW);
                    }

                    // 折り曲げ(右)
                    if (vobjPartsEx_Material.SlantEndW > 0)
                    {
                        // An end slant moves Pe back along Z, toward the start of the line. It
                        // uses the same sign rule as the start, so a negative SlantEndW shortens
                        // the R lines instead.
                        LO_FrameLUS.Pe.Z = LO_FrameLUS.Pe.Z - vobjPartsEx_Material.SlantEndW;
                        LO_FrameLDS.Pe.Z = LO_FrameLDS.Pe.Z - vobjPartsEx_Material.SlantEndW;
                    }
                    else if (vobjPartsEx_Material.SlantEndW < 0)
                    {
                        LO_FrameRUS.Pe.Z = LO_FrameRUS.Pe.Z - System.Math.Abs(vobjPartsEx_Material.SlantEndW);
                        LO_FrameRDS.Pe.Z = LO_FrameRDS.Pe.Z - System.Math.Abs(vobjPartsEx_Material.SlantEndW);
                    }

                    // 斜め
                    if (vobjPartsEx_Material.SlantStartF > 0)
                    {
                        // The F slants shorten the D lines when positive and the U lines by the
                        // absolute value when negative. Start and end are handled independently.
                        LO_FrameLDS.Ps.Z = LO_FrameLDS.Ps.Z + vobjPartsEx_Material.SlantStartF;
                        LO_FrameRDS.Ps.Z = LO_FrameRDS.Ps.Z + vobjPartsEx_Material.SlantStartF;
                    }
                    else if (vobjPartsEx_Material.SlantStartF < 0)
                    {
                        LO_FrameLUS.Ps.Z = LO_FrameLUS.Ps.Z + System.Math.Abs(vobjPartsEx_Material.SlantStartF);
                        LO_FrameRUS.Ps.Z = LO_FrameRUS.Ps.Z + System.Math.Abs(vobjPartsEx_Material.SlantStartF);
                    }
                    if (vobjPartsEx_Material.SlantEndF > 0)
                    {
                        LO_FrameLDS.Pe.Z = LO_FrameLDS.Pe.Z - vobjPartsEx_Material.SlantEndF;
                        LO_FrameRDS.Pe.Z = LO_FrameRDS.Pe.Z - vobjPartsEx_Material.SlantEndF;
                    }
                    else if (vobjPartsEx_Material.SlantEndF < 0)
                    {
                        LO_FrameLUS.Pe.Z = LO_FrameLUS.Pe.Z - System.Math.Abs(vobjPartsEx_Material.SlantEndF);
                        LO_FrameRUS.Pe.Z = LO_FrameRUS.Pe.Z - System.Math.Abs(vobjPartsEx_Material.SlantEndF);
                    }
                    break;
                // The vertical placements apply the same trimming with the pairs exchanged. A W
                // slant picks the U pair (positive) or the D pair (negative), and an F slant picks
                // the L pair (positive) or the R pair (negative). W slants therefore again act
                // across the base material's WH direction, which is Y here. Core and Center are
                // never trimmed in either branch.
                case zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft:
                case zLNSFDLiner.Enums.MaterialSet.VerticalUpRight:
                case zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft:
                case zLNSFDLiner.Enums.MaterialSet.VerticalDownRight:
                    // 折り曲げ(左)
                    if (vobjPartsEx_Material.SlantStartW > 0)
                    {
                        LO_FrameLUS.Ps.Z = LO_FrameLUS.Ps.Z + vobjPartsEx_Material.SlantStartW;
                        LO_FrameRUS.Ps.Z = LO_FrameRUS.Ps.Z + vobjPartsEx_Material.SlantStartW;
                    }
                    else if (vobjPartsEx_Material.SlantStartW < 0)
                    {
                        LO_FrameLDS.Ps.Z = LO_FrameLDS.Ps.Z + System.Math.Abs(vobjPartsEx_Material.SlantStartW);
                        LO_FrameRDS.Ps.Z = LO_FrameRDS.Ps.Z + System.Math.Abs(vobjPartsEx_Material.SlantStartW);
                    }

                    // 折り曲げ(右)
                    if (vobjPartsEx_Material.SlantEndW > 0)
                    {
                        LO_FrameLUS.Pe.Z = LO_FrameLUS.Pe.Z - vobjPartsEx_Material.SlantEndW;
                        LO_FrameRUS.Pe.Z = LO_FrameRUS.Pe.Z - vobjPartsEx_Material.SlantEndW;
                    }
                    else if (vobjPartsEx_Material.SlantEndW < 0)
                    {
                        LO_FrameLDS.Pe.Z = LO_FrameLDS.Pe.Z - System.Math.Abs(vobjPartsEx_Material.SlantEndW);
                        LO_FrameRDS.Pe.Z = LO_FrameRDS.Pe.Z - System.Math.Abs(vobjPartsEx_Material.SlantEndW);
                    }

                    // 斜め
                    if (vobjPartsEx_Material.SlantStartF > 0)
                    {
                        LO_FrameLUS.Ps.Z = LO_FrameLUS.Ps.Z + vobjPartsEx_Material.SlantStartF;
                        LO_FrameLDS.Ps.Z = LO_FrameLDS.Ps.Z + vobjPartsEx_Material.SlantStartF;
                    }
                    else if (vobjPartsEx_Material.SlantStartF < 0)
                    {
                        LO_FrameRUS.Ps.Z = LO_FrameRUS.Ps.Z + System.Math.Abs(vobjPartsEx_Material.SlantStartF);
                        LO_FrameRDS.Ps.Z = LO_FrameRDS.Ps.Z + System.Math.Abs(vobjPartsEx_Material.SlantStartF);
                    }
                    if (vobjPartsEx_Material.SlantEndF > 0)
                    {
                        LO_FrameLUS.Pe.Z = LO_FrameLUS.Pe.Z - vobjPartsEx_Material.SlantEndF;
                        LO_FrameLDS.Pe.Z = LO_FrameLDS.Pe.Z - vobjPartsEx_Material.SlantEndF;
                    }
                    else if (vobjPartsEx_Material.SlantEndF < 0)
                    {
                        LO_FrameRUS.Pe.Z = LO_FrameRUS.Pe.Z - System.Math.Abs(vobjPartsEx_Material.SlantEndF);
                        LO_FrameRDS.Pe.Z = LO_FrameRDS.Pe.Z - System.Math.Abs(vobjPartsEx_Material.SlantEndF);
                    }
                    break;
                // Any other Set value leaves every Z unchanged, so all frame lines keep the full
                // Length.
                default:
                    break;
            }

            // 面作成
            var LO_WorkMatFace = new zLNSFDLiner.Enums.MaterialCoordFace[4];
            // The four faces are taken from the base material and the Set, not from the lines
            // computed above. BaseMaterial is passed by ref, so any write the callee makes lands
            // in the input record.
            zLNMaterialRect.GetDataMatFace(ref vobjPartsEx_Material.BaseMaterial, vobjPartsEx_Material.Set, ref LO_WorkMatFace);

            // 部材定義作成
            var LO_WorkMat = new zLNSFDLiner.Types.MaterialParts();
            // BzMatID and Set are copied unchanged from the input, so the result can be matched
            // back to its source record and placement.
            LO_WorkMat.BzMatID = vobjPartsEx_Material.BzMatID;
            LO_WorkMat.Set = vobjPartsEx_Material.Set;
            // The kind is always Straight, which matches the straight, single-segment lines built
            // here.
            LO_WorkMat.CoordKind = zLNSFDLiner.Enums.MaterialCoordKind.Straight;

            // 部材座標設定
            var LO_WorkCoord = new zLNSFDLiner.Types.MaterialCoord();
            // The six lines are assigned to their own slots. Core, Center and the frame lines must
            // stay in these pairings, because the L/R and U/D naming above follows these slot
            // names.
            LO_WorkCoord.Core = LO_CoreS;
            LO_WorkCoord.Center = LO_CenterS;
            LO_WorkCoord.FrameLU = LO_FrameLUS;
            LO_WorkCoord.FrameRU = LO_FrameRUS;
            LO_WorkCoord.FrameLD = LO_FrameLDS;
            LO_WorkCoord.FrameRD = LO_FrameRDS;
            // The face slots are filled from array indices 0 to 3 as left, down, right and up.
            // This only holds if GetDataMatFace fills the array in that order.
            LO_WorkCoord.FaceLf = LO_WorkMatFace[0];
            LO_WorkCoord.FaceDn = LO_WorkMatFace[1];
            LO_WorkCoord.FaceRg = LO_WorkMatFace[2];
            LO_WorkCoord.FaceUp = LO_WorkMatFace[3];
            LO_WorkMat.Coord = LO_WorkCoord;

            // The result carries the record identity, the placement, the Straight kind and the
            // full coordinate set. This method sets no other MaterialParts members.
            return LO_WorkMat;
        }
    }
}
