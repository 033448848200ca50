/*
 * Builds closed 2D outlines and dimension anchor points for a lifeline hook or U fitting, a girder
 * or column fall-stop plate, and a grid of holes, all from master records. Each routine works out
 * a fixed set of vertices in local coordinates and joins them in order with lines and arcs into a
 * FigGroup, which it then appends to args.FigGroup. When withDimension is true, it also appends
 * reference points to args.DimWid, DimHei, DimCir and Center. Nothing in args is cleared, so
 * repeated calls keep adding to the same lists. The hole grid hands each hole to DrawHole with a
 * ref point and a step, and it records the end of each row in pendingPoints.
 */
using System.Collections.Generic;

namespace LN
{
    /// <summary>
    /// 【概　　要】仮設ピースのマスタ情報から図形と寸法情報を作成する
    /// </summary>
    public static partial class PieceDrawer
    {
        /// <summary>寸法線の延長量</summary>
        const double L_DIM = 10.0;

        #region ライフライン終了座標

        /// <summary>
        /// ライフラインの描画
        /// </summary>
        /// <param name="piece">ライフラインのマスタ情報</param>
        /// <param name="material">鋼材情報</param>
        /// <param name="withDimension">寸法情報を追加するか</param>
        /// <param name="args">描画結果の格納先</param>
        private static void DrawLifeline(MasterDataStore.Records.TempPiecePartsData.LifelinePiece piece, SteelFrame.BarModel.BarTypes.Material material, bool withDimension, ref Models.DrawTempPieceOutArgs args)
        {
            // Only Hook and U have cases and there is no default, so any other Kind leaves args
            // unchanged.
            switch (piece.Kind)
            {
                // The hook outline is 12 points joined by 6 lines and 6 arcs. The inner face runs
                // along x=0 and the outer face along x=WH. A reverse bend of radius Rad, centred
                // at (Height-Rad, 0), is linked to both faces by arcs centred at (Height-Rad,
                // ±Height).
                case MasterDataStore.Enums.TempPiece.LifelineKind.Hook:

                    // 図形の格納先
                    Models.FigGroup hookGroup = new Models.FigGroup();

                    // 円弧半径(鋼材厚み含む)
                    double outerRad = piece.Hook.Rad + material.WH;

                    // 図面から座標や角度を抽出したもの
                    var centers = new Geometry.zDL_Point[3];

                    // P01起点 X=高さ-半径, Y=X+半径
                    centers[0].X = piece.Hook.Height - piece.Hook.Rad;
                    // This simplifies to Height. For example, Height 50 and Rad 10 give the
                    // centres (40,50), (40,0) and (40,-50) in the three slots.
                    centers[0].Y = centers[0].X + piece.Hook.Rad;

                    // P02中心 X=P01.X
                    centers[1].X = centers[0].X;
                    centers[1].Y = 0;

                    // P03中心 X=P01.X
                    centers[2].X = centers[0].X;
                    // This mirrors centers[0] about the X axis, so every lower-half point is the
                    // reflection of an upper-half one.
                    centers[2].Y = -centers[0].Y;

                    // 座標の格納先
                    var points = new Geometry.zDL_Point[12];

                    // P1X=始点
                    points[0].X = 0;

                    // P1Y=長さ2分の1
                    points[0].Y = piece.Hook.Len * 0.5;

                    // P2X=始点
                    points[1].X = points[0].X;

                    // P2Y=P01X
                    points[1].Y = centers[0].Y;

                    // P3X=P01
                    points[2].X = centers[0].X;
                    // P3Y=半径
                    points[2].Y = piece.Hook.Rad;

                    // P4X=P01
                    points[3].X = centers[0].X;
                    // P4Y=-半径
                    points[3].Y = -piece.Hook.Rad;

                    // P5X=始点
                    points[4].X = points[0].X;
                    // P5Y=P03
                    points[4].Y = centers[2].Y;

                    // P6X=始点
                    points[5].X = points[0].X;
                    // P6Y=-長2分の1
                    points[5].Y = -piece.Hook.Len * 0.5;

                    // P7X=板厚
                    points[6].X = material.WH;
                    // P7Y=P6
                    points[6].Y = points[5].Y;

                    // P8X=P7
                    points[7].X = points[6].X;
                    // P8Y=P03
                    points[7].Y = centers[2].Y;

                    // P9X=P01
                    points[8].X = centers[0].X;
                    // P9Y=-外側半径
                    points[8].Y = -outerRad;

                    // P10X=P01
                    points[9].X = centers[0].X;
                    // P10Y=外側半径
                    points[9].Y = outerRad;

                    // P11X=P7.X
                    points[10].X = points[6].X;
                    // P11Y=P01.Y
                    points[10].Y = centers[0].Y;

                    // P12X=P7.X
                    points[11].X = points[6].X;
                    // P12Y=P1.Y
                    points[11].Y = points[0].Y;

                    // 要素格納用ワーク
                    var line1 = new Geometry.zDL_Line();

                    // 座標によってライン要素を作る
                    line1.Ps = points[0];
                    // The first edge runs down the inner face from the top end to the start of the
                    // upper arc. With Len 200 and Height 50 it goes from (0,100) to (0,50).
                    line1.Pe = points[1];

                    // 図形の格納先にライン要素を追加
                    hookGroup.Figure.Add(new zLNSFDLiner.Types.Figure2D(line1));

                    // 要素格納用ワーク
                    var arc2 = new Geometry.Arc2D();

                    // 座標、中心、半径、回転向きによって円弧要素を作る
                    arc2.Ps = points[1];
                    arc2.Pe = points[2];
                    arc2.Pc = centers[0];
                    // The radius is Height-Rad because both P2 (0,Height) and P3 (Height-Rad,Rad)
                    // lie that far from (Height-Rad,Height). In the example the radius is 40.
                    arc2.R = centers[0].X;
                    arc2.Direction = Geometry.Arc2D.ArcEnums.ArcDirection.CCW;

                    // 図形の格納先に円弧を追加
                    hookGroup.Figure.Add(new zLNSFDLiner.Types.Figure2D(arc2));

                    // 要素格納用ワーク
                    var arc3 = new Geometry.Arc2D();

                    // 座標、中心、半径、回転向きによって円弧要素を作る
                    arc3.Ps = points[2];
                    arc3.Pe = points[3];
                    arc3.Pc = centers[1];
                    // This is the tight bend of radius Rad between (Height-Rad, Rad) and
                    // (Height-Rad, -Rad). It turns CW, opposite to the two linking arcs.
                    arc3.R = piece.Hook.Rad;
                    arc3.Direction = Geometry.Arc2D.ArcEnums.ArcDirection.CW;

                    // 図形の格納先に円弧を追加
                    hookGroup.Figure.Add(new zLNSFDLiner.Types.Figure2D(arc3));

                    // 要素格納用ワーク
                    var arc4 = new Geometry.Arc2D();

                    // 座標、中心、半径、回転向きによって円弧要素を作る
                    arc4.Ps = points[3];
                    arc4.Pe = points[4];
                    arc4.Pc = centers[2];
                    // This mirrors arc2 below the axis, with the same radius Height-Rad, and ends
                    // on the inner face at (0,-Height).
                    arc4.R = centers[2].X;
                    arc4.Direction = Geometry.Arc2D.ArcEnums.ArcDirection.CCW;

                    // 図形の格納先に円弧を追加
                    hookGroup.Figure.Add(new zLNSFDLiner.Types.Figure2D(arc4));

                    // 要素格納用ワーク
                    var line5 = new Geometry.zDL_Line();

                    // 座標によってライン要素を作る
                    line5.Ps = points[4];
                    // The inner face continues down to the bottom end at -Len/2.
                    line5.Pe = points[5];

                    // 図形の格納先にライン要素を追加
                    hookGroup.Figure.Add(new zLNSFDLiner.Types.Figure2D(line5));

                    // 要素格納用ワーク
                    var line6 = new Geometry.zDL_Line();

                    // 座標によってライン要素を作る
                    line6.Ps = points[5];
                    // This edge crosses the strap thickness at the bottom end, from x=0 to x=WH.
                    line6.Pe = points[6];

                    // 図形の格納先にライン要素を追加
                    hookGroup.Figure.Add(new zLNSFDLiner.Types.Figure2D(line6));

                    // 要素格納用ワーク
                    var line7 = new Geometry.zDL_Line();

                    // 座標によってライン要素を作る
                    line7.Ps = points[6];
                    // The outer face climbs from the bottom end to the start of the lower outer
                    // arc at y=-Height.
                    line7.Pe = points[7];

                    // 図形の格納先にライン要素を追加
                    hookGroup.Figure.Add(new zLNSFDLiner.Types.Figure2D(line7));

                    // 要素格納用ワーク
                    var arc8 = new Geometry.Arc2D();

                    // 座標、中心、半径、回転向きによって円弧要素を作る
                    arc8.Ps = points[7];
                    arc8.Pe = points[8];
                    arc8.Pc = centers[2];
                    // On the outer face the lower linking arc shares centers[2], but its radius
                    // shrinks by WH to Height-Rad-WH, which is 34 in the example. The radius stays
                    // positive only while Height exceeds Rad+WH.
                    arc8.R = centers[2].X - material.WH;
                    arc8.Direction = Geometry.Arc2D.ArcEnums.ArcDirection.CW;

                    // 図形の格納先に円弧を追加
                    hookGroup.Figure.Add(new zLNSFDLiner.Types.Figure2D(arc8));

                    // 要素格納用ワーク
                    var arc9 = new Geometry.Arc2D();

                    // 座標、中心、半径、回転向きによって円弧要素を作る
                    arc9.Ps = points[8];
                    arc9.Pe = points[9];
                    arc9.Pc = centers[1];
                    // The outer bend has radius Rad+WH (the same as outerRad), which is 16 in the
                    // example, and passes through P9 (40,-16) and P10 (40,16).
                    arc9.R = piece.Hook.Rad + material.WH;
                    arc9.Direction = Geometry.Arc2D.ArcEnums.ArcDirection.CCW;

                    // 図形の格納先に円弧を追加
                    hookGroup.Figure.Add(new zLNSFDLiner.Types.Figure2D(arc9));

                    // 要素格納用ワーク
                    var arc10 = new Geometry.Arc2D();

                    // 座標、中心、半径、回転向きによって円弧要素を作る
                    arc10.Ps = points[9];
                    arc10.Pe = points[10];
                    arc10.Pc = centers[0];
                    // This mirrors arc8 above the axis and lands on the outer face at (WH,
                    // Height).
                    arc10.R = centers[0].X - material.WH;
                    arc10.Direction = Geometry.Arc2D.ArcEnums.ArcDirection.CW;

                    // 図形の格納先に円弧を追加
                    hookGroup.Figure.Add(new zLNSFDLiner.Types.Figure2D(arc10));

                    // 要素格納用ワーク
                    var line11 = new Geometry.zDL_Line();

                    // 座標によってライン要素を作る
                    line11.Ps = points[10];
                    // The outer face continues up to the top end at y=Len/2.
                    line11.Pe = points[11];

                    // 図形の格納先にライン要素を追加
                    hookGroup.Figure.Add(new zLNSFDLiner.Types.Figure2D(line11));

                    // 要素格納用ワーク
                    var line12 = new Geometry.zDL_Line();

                    // 座標によってライン要素を作る
                    line12.Ps = points[11];
                    // This closes the loop across the top end back to P1, so the 12 elements form
                    // one continuous boundary.
                    line12.Pe = points[0];

                    // 図形の格納先にライン要素を追加
                    hookGroup.Figure.Add(new zLNSFDLiner.Types.Figure2D(line12));

                    // 図形の寸法情報を追加するか
                    if (withDimension == true)
                    {
                        // 寸法情報を格納する寸法情報ワーク
                        Geometry.zDL_Point dimPt = new Geometry.zDL_Point();

                        // 法脚：図形データをコピーする
                        args.DimWid.Add(points[0]);
                        dimPt = points[0];
                        dimPt.X = piece.Hook.Height;
                        // dimPt starts as a copy of P1 with X moved to Height. The width dimension
                        // therefore spans from the inner face to the bend's extreme at y=Len/2.
                        args.DimWid.Add(dimPt);

                        // 法高：図形データをコピーする
                        args.DimHei.Add(points[0]);
                        // The height marks run along x=0 at y = Len/2, Height, -Height and -Len/2.
                        // With the example values these are 100, 50, -50 and -100.
                        args.DimHei.Add(points[1]);
                        args.DimHei.Add(points[4]);
                        args.DimHei.Add(points[5]);

                        // 法外：寸法情報ワーク
                        Geometry.zDL_Point arcCenter = new Geometry.zDL_Point();

                        // 法外：高さから半径分を引いたX座標を取得する
                        arcCenter.X = piece.Hook.Height - piece.Hook.Rad;
                        arcCenter.Y = 0;
                        dimPt = arcCenter;
                        // dimPt becomes (Height,0), exactly Rad from arcCenter, so it lies on the
                        // inner bend circle. Rotate.Point then receives arcCenter, 45 and dimPt by
                        // ref, and the updated dimPt is what gets stored.
                        dimPt.X = dimPt.X + piece.Hook.Rad;

                        // 法外：X座標に半径分を足して座標回転する
                        Geometry.zDLCAD.Rotate.Point(ref arcCenter, 45, ref dimPt);

                        // 法外：回転した結果座標を格納する
                        args.DimCir.Add(dimPt);

                        // 法外：X座標に高さと板厚を足した座標を格納する
                        dimPt.Y = 0;
                        // (Height+WH, 0) is the outermost point of the outer bend, which is 56 in
                        // the example.
                        dimPt.X = piece.Hook.Height + material.WH;
                        args.DimCir.Add(dimPt);

                        // 法芯：鋼材中心軸から-
                        dimPt.X = -1 * L_DIM;
                        // The centre line lies on y=0 and overshoots the outline by L_DIM at each
                        // end. In the example it runs from -10 to Height+WH+10 = 66.
                        dimPt.Y = 0;
                        args.Center.Add(dimPt);

                        // 法芯：板厚+半径を足して法外と同じ座標を取得する
                        dimPt.X = piece.Hook.Height + material.WH + L_DIM;
                        args.Center.Add(dimPt);
                    }

                    // 図形の格納先を描画リストに追加する
                    args.FigGroup.Add(hookGroup);

                    break;

                // U型吊り金具
                case MasterDataStore.Enums.TempPiece.LifelineKind.U:

                    // 図形の格納先
                    Models.FigGroup uGroup = new Models.FigGroup();

                    // 円弧半径(鋼材厚み含む)
                    double uOuterRad = piece.U.Rad + material.WH;

                    // 図面から座標や角度を抽出したもの
                    Geometry.zDL_Point uCenter = new Geometry.zDL_Point();

                    // P01起点 X=全長2分の1-半径,Y=0
                    uCenter.X = piece.U.Len2 - piece.U.Rad;
                    // The U is two straight legs from x=-Len1 joined by a half-turn centred at
                    // (Len2-Rad, 0). With Len1 100, Len2 50, Rad 10 and WH 6, the centre is
                    // (40,0).
                    uCenter.Y = 0;

                    // 座標の格納先
                    var uPoints = new Geometry.zDL_Point[8];

                    // P1X=始点
                    uPoints[0].X = -1 * piece.U.Len1;

                    // P1Y=半径+板厚
                    uPoints[0].Y = -1 * uOuterRad;

                    // P2X=全長2分の1-半径
                    uPoints[1].X = piece.U.Len2 - piece.U.Rad;

                    // P2Y=P1
                    uPoints[1].Y = uPoints[0].Y;

                    // P3X=P2
                    uPoints[2].X = uPoints[1].X;

                    // P3Y=半径+板厚
                    uPoints[2].Y = uOuterRad;

                    // P4X=P1
                    uPoints[3].X = uPoints[0].X;

                    // P4Y=P3
                    uPoints[3].Y = uPoints[2].Y;

                    // P5X=P1
                    uPoints[4].X = uPoints[0].X;

                    // P5Y=半径
                    uPoints[4].Y = piece.U.Rad;

                    // P6X=P2
                    uPoints[5].X = uPoints[1].X;

                    // P6Y=P5
                    uPoints[5].Y = uPoints[4].Y;

                    // P7X=P2
                    uPoints[6].X = uPoints[1].X;

                    // P7Y=-半径
                    uPoints[6].Y = -piece.U.Rad;

                    // P8X=P1
                    uPoints[7].X = uPoints[0].X;

                    // P8Y=P7
                    uPoints[7].Y = uPoints[6].Y;

                    // 要素格納用ワーク
                    var uLine1 = new Geometry.zDL_Line();

                    // 座標によってライン要素を作る
                    uLine1.Ps = uPoints[0];
                    // This is the outer bottom face at y=-(Rad+WH), running from the open end to
                    // the bend. In the example it goes from (-100,-16) to (40,-16).
                    uLine1.Pe = uPoints[1];

                    // 図形の格納先にライン要素を追加
                    uGroup.Figure.Add(new zLNSFDLiner.Types.Figure2D(uLine1));

                    // 要素格納用ワーク
                    var uArc2 = new Geometry.Arc2D();

                    // 座標、中心、半径、回転向きによって円弧要素を作る
                    uArc2.Ps = uPoints[1];
                    uArc2.Pe = uPoints[2];
                    uArc2.Pc = uCenter;
                    // The outer half-circle, of radius Rad+WH, swings from the bottom face to the
                    // top face and reaches x=Len2+WH (56).
                    uArc2.R = piece.U.Rad + material.WH;
                    uArc2.Direction = Geometry.Arc2D.ArcEnums.ArcDirection.CCW;

                    // 図形の格納先に円弧を追加
                    uGroup.Figure.Add(new zLNSFDLiner.Types.Figure2D(uArc2));

                    // 要素格納用ワーク
                    var uLine3 = new Geometry.zDL_Line();

                    // 座標によってライン要素を作る
                    uLine3.Ps = uPoints[2];
                    // This is the outer top face, back to the open end at x=-Len1.
                    uLine3.Pe = uPoints[3];

                    // 図形の格納先にライン要素を追加
                    uGroup.Figure.Add(new zLNSFDLiner.Types.Figure2D(uLine3));

                    // 要素格納用ワーク
                    var uLine4 = new Geometry.zDL_Line();

                    // 座標によってライン要素を作る
                    uLine4.Ps = uPoints[3];
                    // This short edge closes the top leg's end, stepping in from y=Rad+WH to
                    // y=Rad.
                    uLine4.Pe = uPoints[4];

                    // 図形の格納先にライン要素を追加
                    uGroup.Figure.Add(new zLNSFDLiner.Types.Figure2D(uLine4));

                    // 要素格納用ワーク
                    var uLine5 = new Geometry.zDL_Line();

                    // 座標によってライン要素を作る
                    uLine5.Ps = uPoints[4];
                    // This is the inner top face, from the open end to the inner bend.
                    uLine5.Pe = uPoints[5];

                    // 図形の格納先にライン要素を追加
                    uGroup.Figure.Add(new zLNSFDLiner.Types.Figure2D(uLine5));

                    // 要素格納用ワーク
                    var uArc6 = new Geometry.Arc2D();

                    // 座標、中心、半径、回転向きによって円弧要素を作る
                    uArc6.Ps = uPoints[5];
                    uArc6.Pe = uPoints[6];
                    uArc6.Pc = uCenter;
                    // The inner half-circle, of radius Rad, turns CW between (Len2-Rad, ±Rad) and
                    // reaches x=Len2 (50).
                    uArc6.R = piece.U.Rad;
                    uArc6.Direction = Geometry.Arc2D.ArcEnums.ArcDirection.CW;

                    // 図形の格納先に円弧を追加
                    uGroup.Figure.Add(new zLNSFDLiner.Types.Figure2D(uArc6));

                    // 要素格納用ワーク
                    var uLine7 = new Geometry.zDL_Line();

                    // 座標によってライン要素を作る
                    uLine7.Ps = uPoints[6];
                    // This is the inner bottom face, back to the open end.
                    uLine7.Pe = uPoints[7];

                    // 図形の格納先にライン要素を追加
                    uGroup.Figure.Add(new zLNSFDLiner.Types.Figure2D(uLine7));

                    // 要素格納用ワーク
                    var uLine8 = new Geometry.zDL_Line();

                    // 座標によってライン要素を作る
                    uLine8.Ps = uPoints[7];
                    // This closes the bottom leg's end back to P1, completing the 8-element loop.
                    uLine8.Pe = uPoints[0];

                    // 図形の格納先にライン要素を追加
                    uGroup.Figure.Add(new zLNSFDLiner.Types.Figure2D(uLine8));

                    // 図形の寸法情報を追加するか
                    if (withDimension == true)
                    {
                        // 寸法情報を格納する寸法情報ワーク
                        Geometry.zDL_Point dimPt = new Geometry.zDL_Point();

                        // 全長：図形データをコピーする
                        args.DimWid.Add(uPoints[3]);
                        // The three width marks sit on the outer top face at x = -Len1, 0 and
                        // Len2. They split the span into Len1 and Len2, which gives -100, 0 and 50
                        // in the example.
                        dimPt.X = 0;
                        dimPt.Y = uPoints[3].Y;
                        args.DimWid.Add(dimPt);
                        dimPt.X = piece.U.Len2;
                        args.DimWid.Add(dimPt);

                        // 法外：X座標に半径を足してR指示部分までの距離(板厚除く)を取得する
                        Geometry.zDL_Point arcCenter = new Geometry.zDL_Point();
                        arcCenter.X = piece.U.Len2 - piece.U.Rad;
                        arcCenter.Y = 0;
                        dimPt = arcCenter;
                        // dimPt becomes (Len2,0), which lies Rad from the bend centre on the inner
                        // circle. It is then rotated through Rotate.Point with 45, about
                        // arcCenter.
                        dimPt.X = dimPt.X + piece.U.Rad;

                        // 法外：X座標に半径分を足して座標回転する
                        Geometry.zDLCAD.Rotate.Point(ref arcCenter, 45, ref dimPt);

                        // 法外：回転した結果座標を格納する
                        args.DimCir.Add(dimPt);

                        // 法外：上部座標から板厚分を足してY座標を0にした座標を取得する
                        dimPt.X = piece.U.Len2 + material.WH;
                        // (Len2+WH, 0) is the outer extreme of the bend.
                        dimPt.Y = 0;
                        args.DimCir.Add(dimPt);

                        // 法芯：原点座標からｘ座標の法長分引いた座標を取得する
                        dimPt.X = -1 * piece.U.Len1 - L_DIM;
                        // The centre line spans from Len1+L_DIM left of the origin to L_DIM past
                        // the outer bend. In the example it runs from -110 to 66.
                        dimPt.Y = 0;
                        args.Center.Add(dimPt);

                        // 法芯：板厚を足した値を全長に更に引いた値を取得する
                        dimPt.X = piece.U.Len2 + material.WH + L_DIM;
                        args.Center.Add(dimPt);
                    }

                    // 図形の格納先を描画リストに追加する
                    args.FigGroup.Add(uGroup);
                    break;

                    #endregion ライフライン終了座標
            }
        }
        #region 転倒防止座標

        /// <summary>転倒防止の描画</summary>
        private static void DrawFallStop(MasterDataStore.Records.TempPiecePartsData.FallStop fallStop, bool withDimension, ref Models.DrawTempPieceOutArgs args)
        {
            // Only Girder and Column are handled. Any other Kind adds nothing to args.
            switch (fallStop.Kind)
            {
                case MasterDataStore.Enums.TempPiece.FallStopKind.Girder:

                    // 図形の格納先
                    var girderGroup = new Models.FigGroup();

                    // 図面から座標や角度を抽出したもの
                    var arcCenter = new Geometry.zDL_Point();
                    // The girder plate sits with its lower-left corner at the origin. Its bottom
                    // steps up by Gap at WeldLen, and a half-circle of radius Rad is centred on
                    // that raised edge.
                    arcCenter.X = fallStop.WeldLen + fallStop.Rad;
                    arcCenter.Y = fallStop.Gap;

                    // 座標の格納先
                    var points = new Geometry.zDL_Point[7];
                    // With WeldLen 30, Rad 10, Gap 5, Width 120 and Height 80 the points are
                    // (0,0), (30,0), (30,5), (50,5), (120,5), (120,80) and (0,80).
                    points[0].X = 0;
                    points[0].Y = 0;
                    points[1].X = fallStop.WeldLen;
                    points[1].Y = points[0].Y;
                    points[2].X = points[1].X;
                    points[2].Y = fallStop.Gap;
                    // This point is two radii right of P2, so the arc from P2 spans a full
                    // diameter.
                    points[3].X = fallStop.WeldLen + fallStop.Rad * 2;
                    points[3].Y = points[2].Y;
                    points[4].X = fallStop.Width;
                    points[4].Y = points[2].Y;
                    points[5].X = points[4].X;
                    points[5].Y = fallStop.Height;
                    points[6].X = points[0].X;
                    points[6].Y = points[5].Y;

                    // 図形の寸法情報を追加するか
                    if (withDimension == true)
                    {
                        // 寸法情報を格納する寸法情報ワーク
                        Geometry.zDL_Point dimArc;
                        Geometry.zDL_Point dimPt;

                        // 法外：図形データをコピーする
                        dimPt = new Geometry.zDL_Point();
                        dimArc = new Geometry.zDL_Point();
                        dimArc.X = fallStop.WeldLen + fallStop.Rad;
                        dimArc.Y = fallStop.Gap;
                        // For the girder, DimCir receives the arc centre itself, whereas the other
                        // shapes in this class store a rotated point on the arc.
                        args.DimCir.Add(dimArc);

                        // 法高：寸法情報ワーク
                        dimPt.X = 0;
                        dimPt.Y = 0;
                        // The height marks on the left edge are 0, the hole-centre height and
                        // Height. On the right edge they are 0 and Gap. Height-HolePosY is added
                        // even when Dia is 0 and no hole is drawn.
                        args.DimHei.Add(dimPt);
                        dimPt.Y = fallStop.Height - fallStop.HolePosY;
                        args.DimHei.Add(dimPt);
                        dimPt.Y = fallStop.Height;
                        args.DimHei.Add(dimPt);
                        dimPt.X = fallStop.Width;
                        dimPt.Y = 0;
                        args.DimHei.Add(dimPt);
                        // dimPt.Y was just reset to 0, so this mark is simply Gap above the
                        // right-hand bottom corner.
                        dimPt.Y = dimPt.Y + fallStop.Gap;
                        args.DimHei.Add(dimPt);

                        // 法脚：図形データをコピーする (一部違う)
                        dimPt.X = 0;
                        dimPt.Y = fallStop.Height;
                        // Five width marks run along the top edge: 0, HolePosX, WeldLen,
                        // WeldLen+Rad and Width.
                        args.DimWid.Add(dimPt);
                        dimPt.X = fallStop.HolePosX;
                        args.DimWid.Add(dimPt);
                        dimPt.X = fallStop.WeldLen;
                        args.DimWid.Add(dimPt);
                        dimPt.X = dimPt.X + fallStop.Rad;
                        args.DimWid.Add(dimPt);
                        dimPt.X = fallStop.Width;
                        args.DimWid.Add(dimPt);
                        dimPt.X = fallStop.WeldLen + fallStop.Rad * 2;
                        // Two more width marks lie on the bottom, from the arc's right end to
                        // Width. This sizes the raised flat part.
                        dimPt.Y = 0;
                        args.DimWid.Add(dimPt);
                        dimPt.X = fallStop.Width;
                        args.DimWid.Add(dimPt);
                    }

                    // 要素格納用ワーク
                    var line1 = new Geometry.zDL_Line();

                    // 座標によってライン要素を作る
                    line1.Ps = points[0];
                    // This is the bottom edge from the origin to the weld length.
                    line1.Pe = points[1];

                    // 図形の格納先にライン要素を追加
                    girderGroup.Figure.Add(new zLNSFDLiner.Types.Figure2D(line1));

                    // 要素格納用ワーク
                    var line2 = new Geometry.zDL_Line();

                    // 座標によってライン要素を作る
                    line2.Ps = points[1];
                    // This edge steps up by Gap to where the arc begins.
                    line2.Pe = points[2];

                    // 図形の格納先にライン要素を追加
                    girderGroup.Figure.Add(new zLNSFDLiner.Types.Figure2D(line2));

                    // 要素格納用ワーク
                    var arc3 = new Geometry.Arc2D();

                    // 座標、中心、半径、回転向きによって円弧要素を作る
                    arc3.Ps = points[2];
                    arc3.Pe = points[3];
                    arc3.Pc = arcCenter;
                    // The half-circle has radius Rad and joins P2 to P3 about arcCenter.
                    arc3.R = fallStop.Rad;
                    arc3.Direction = Geometry.Arc2D.ArcEnums.ArcDirection.CW;

                    // 図形の格納先に円弧を追加
                    girderGroup.Figure.Add(new zLNSFDLiner.Types.Figure2D(arc3));

                    // 要素格納用ワーク
                    var line4 = new Geometry.zDL_Line();

                    // 座標によってライン要素を作る
                    line4.Ps = points[3];
                    // This is the raised bottom edge, from the arc's end to the right side.
                    line4.Pe = points[4];

                    // 図形の格納先にライン要素を追加
                    girderGroup.Figure.Add(new zLNSFDLiner.Types.Figure2D(line4));

                    // 要素格納用ワーク
                    var line5 = new Geometry.zDL_Line();

                    // 座標によってライン要素を作る
                    line5.Ps = points[4];
                    // This is the right side, up to the top corner. From here the outline closes
                    // either with a chamfer or with a square corner.
                    line5.Pe = points[5];

                    // 図形の格納先にライン要素を追加
                    girderGroup.Figure.Add(new zLNSFDLiner.Types.Figure2D(line5));

                    // 切欠の判定
                    if (fallStop.CutWidth > 0)
                    {
                        // 切欠き座標を格納する座標ワーク
                        Geometry.zDL_Point[] cutPoints = new Geometry.zDL_Point[2];
                        // Only a positive CutWidth chamfers the top-left corner, and both legs are
                        // CutWidth long. For example, CutWidth 15 gives (15,80) on the top edge
                        // and (0,65) on the left edge. A zero or negative value takes the
                        // square-corner branch.
                        cutPoints[0].X = fallStop.CutWidth;
                        cutPoints[0].Y = points[5].Y;
                        cutPoints[1].X = points[0].X;
                        cutPoints[1].Y = points[5].Y - fallStop.CutWidth;

                        // 図形の寸法情報を追加するか
                        if (withDimension == true)
                        {
                            // 寸法情報を格納する寸法情報ワーク
                            Geometry.zDL_Point cutDim = new Geometry.zDL_Point();

                            // 切欠の寸法情報を取得する
                            cutDim.X = 0;
                            cutDim.Y = fallStop.Height - fallStop.CutWidth;
                            // The chamfer adds one height mark on the left edge and one width mark
                            // on the top edge.
                            args.DimHei.Add(cutDim);
                            cutDim.X = fallStop.CutWidth;
                            cutDim.Y = fallStop.Height;
                            args.DimWid.Add(cutDim);
                        }

                        // 要素格納用ワーク
                        var cutLine1 = new Geometry.zDL_Line();

                        // 座標によってライン要素を作る
                        cutLine1.Ps = points[5];
                        // The top edge stops where the chamfer begins.
                        cutLine1.Pe = cutPoints[0];

                        // 図形の格納先にライン要素を追加
                        girderGroup.Figure.Add(new zLNSFDLiner.Types.Figure2D(cutLine1));

                        // 要素格納用ワーク
                        var cutLine2 = new Geometry.zDL_Line();

                        // 座標によってライン要素を作る
                        cutLine2.Ps = cutPoints[0];
                        // This diagonal edge cuts off the corner.
                        cutLine2.Pe = cutPoints[1];

                        // 図形の格納先にライン要素を追加
                        girderGroup.Figure.Add(new zLNSFDLiner.Types.Figure2D(cutLine2));

                        // 要素格納用ワーク
                        var cutLine3 = new Geometry.zDL_Line();

                        // 座標によってライン要素を作る
                        cutLine3.Ps = cutPoints[1];
                        // The left edge runs from the chamfer down to the origin, closing the
                        // outline.
                        cutLine3.Pe = points[0];

                        // 図形の格納先にライン要素を追加
                        girderGroup.Figure.Add(new zLNSFDLiner.Types.Figure2D(cutLine3));
                    }
                    else
                    {
                        // 要素格納用ワーク
                        var line6 = new Geometry.zDL_Line();

                        // 座標によってライン要素を作る
                        line6.Ps = points[5];
                        // For a square corner the top edge runs to (0,Height).
                        line6.Pe = points[6];

                        // 図形の格納先にライン要素を追加
                        girderGroup.Figure.Add(new zLNSFDLiner.Types.Figure2D(line6));

                        // 要素格納用ワーク
                        var line7 = new Geometry.zDL_Line();

                        // 座標によってライン要素を作る
                        line7.Ps = points[6];
                        // The left edge runs back to the origin, closing the outline.
                        line7.Pe = points[0];

                        // 図形の格納先にライン要素を追加
                        girderGroup.Figure.Add(new zLNSFDLiner.Types.Figure2D(line7));
                    }

                    // 図形の格納先を描画リストに追加する
                    args.FigGroup.Add(girderGroup);

                    // 穴径が0より大きいなら
                    if (fallStop.Dia > 0)
                    {
                        // 図形の格納先
                        var holeGroup = new Models.FigGroup();

                        // 要素格納用ワーク
                        var hole = new Geometry.zDL_Circ();

                        // 座標によって円の要素を作る
                        hole.Pc.X = fallStop.HolePosX;
                        // The hole is placed HolePosX from the left edge and HolePosY down from
                        // the top edge. HolePosX 40 and HolePosY 25 with Height 80 give (40,55).
                        hole.Pc.Y = fallStop.Height - fallStop.HolePosY;
                        // A zero or negative Dia never reaches this line, so the circle radius is
                        // always positive.
                        hole.R = fallStop.Dia * 0.5;

                        // 図形の格納先に円を追加
                        holeGroup.Figure.Add(new zLNSFDLiner.Types.Figure2D(hole));

                        // 図形の寸法情報を追加するか
                        if (withDimension == true)
                        {
                            // 寸法情報を格納する寸法情報ワーク
                            Geometry.zDL_Point centerLinePt = new Geometry.zDL_Point();
                            Geometry.zDL_Point holeCenter = new Geometry.zDL_Point();

                            // 図面から座標を取得する
                            holeCenter.X = fallStop.HolePosX;
                            holeCenter.Y = fallStop.Height - fallStop.HolePosY;

                            // 取得した座標と穴径の半径をプラスマイナスして中心線の端点を求める
                            args.DimCir.Add(holeCenter);
                            // The four Center points form a cross through the hole, each 10 beyond
                            // the rim. Dia 22 puts them 21 out: (40,34), (40,76), (19,55) and
                            // (61,55).
                            centerLinePt = holeCenter;
                            centerLinePt.Y = centerLinePt.Y - (fallStop.Dia * 0.5 + 10);
                            args.Center.Add(centerLinePt);
                            centerLinePt = holeCenter;
                            centerLinePt.Y = centerLinePt.Y + (fallStop.Dia * 0.5 + 10);
                            args.Center.Add(centerLinePt);
                            centerLinePt = holeCenter;
                            centerLinePt.X = centerLinePt.X - (fallStop.Dia * 0.5 + 10);
                            args.Center.Add(centerLinePt);
                            centerLinePt = holeCenter;
                            centerLinePt.X = centerLinePt.X + (fallStop.Dia * 0.5 + 10);
                            args.Center.Add(centerLinePt);
                        }

                        // 図形の格納先を描画リストに追加する
                        args.FigGroup.Add(holeGroup);
                    }
                    // The hole is its own FigGroup, added after the outline group, so
                    // args.FigGroup receives the outline first and then the hole.
                    break;

                case MasterDataStore.Enums.TempPiece.FallStopKind.Column: // 柱用

                    // 図形の格納先
                    var columnGroup = new Models.FigGroup();

                    // 図面から座標や角度を抽出したもの
                    var columnArcCenter = new Geometry.zDL_Point();
                    // The column plate extends left of the origin, from x=-Width to 0. Its top is
                    // at full Height only over RideWidth from the left edge; the remainder is
                    // lowered by Rad through a quarter arc.
                    columnArcCenter.X = -fallStop.Width + fallStop.RideWidth + fallStop.Rad;
                    columnArcCenter.Y = fallStop.Height;

                    // 座標の格納先
                    var columnPoints = new Geometry.zDL_Point[6];
                    // With Width 100, RideWidth 40, Rad 10 and Height 80 the points are (0,0),
                    // (0,70), (-50,70), (-60,80), (-100,80) and (-100,0).
                    columnPoints[0].X = 0;
                    columnPoints[0].Y = 0;
                    columnPoints[1].X = 0;
                    columnPoints[1].Y = fallStop.Height - fallStop.Rad;
                    columnPoints[2].X = columnArcCenter.X;
                    columnPoints[2].Y = columnPoints[1].Y;
                    // This X works out to -Width+RideWidth, where the full-height top begins.
                    columnPoints[3].X = columnPoints[2].X - fallStop.Rad;
                    columnPoints[3].Y = fallStop.Height;
                    columnPoints[4].X = -fallStop.Width;
                    columnPoints[4].Y = columnPoints[3].Y;
                    columnPoints[5].X = columnPoints[4].X;
                    columnPoints[5].Y = columnPoints[0].Y;

                    // 図形の寸法情報を追加するか
                    if (withDimension == true)
                    {
                        // 寸法情報を格納する寸法情報ワーク
                        Geometry.zDL_Point dimArcCenter = new Geometry.zDL_Point();
                        Geometry.zDL_Point dimPt = new Geometry.zDL_Point();

                        // 法外：円弧中心から半径分ずらした座標を45度回転する
                        dimArcCenter.X = -fallStop.Width + fallStop.RideWidth + fallStop.Rad;
                        dimArcCenter.Y = fallStop.Height;
                        dimPt = dimArcCenter;
                        dimPt.X = dimPt.X - fallStop.Rad;
                        // dimPt starts at (arcX-Rad, Height), on the arc's circle, and is turned
                        // through Rotate.Point with 45 about the arc centre.
                        Geometry.zDLCAD.Rotate.Point(ref dimArcCenter, 45, ref dimPt);
                        args.DimCir.Add(dimPt);

                        // 法脚：図形データをコピーする (一部違う)
                        dimPt.X = -fallStop.Width;
                        dimPt.Y = 0;
                        // The bottom width marks are -Width, the hole X (-Width+HolePosX) and 0.
                        // The two top points span RideWidth.
                        args.DimWid.Add(dimPt);
                        dimPt.X = dimPt.X + fallStop.HolePosX;
                        args.DimWid.Add(dimPt);
                        dimPt.X = 0;
                        args.DimWid.Add(dimPt);
                        args.DimWid.Add(columnPoints[4]);
                        args.DimWid.Add(columnPoints[3]);

                        // 法高：図形データをコピーする
                        dimPt.X = -fallStop.Width;
                        dimPt.Y = 0;
                        // On the left edge the height marks are 0, HolePosY, Height and
                        // Height+Gap, so here Gap is measured above the plate. Then (0,0) and
                        // (0,Height-Rad) mark the lowered right side.
                        args.DimHei.Add(dimPt);
                        dimPt.Y = fallStop.HolePosY;
                        args.DimHei.Add(dimPt);
                        dimPt.Y = fallStop.Height;
                        args.DimHei.Add(dimPt);
                        dimPt.Y = dimPt.Y + fallStop.Gap;
                        args.DimHei.Add(dimPt);
                        args.DimHei.Add(columnPoints[0]);
                        args.DimHei.Add(columnPoints[1]);
                    }

                    // 要素格納用ワーク
                    var colLine1 = new Geometry.zDL_Line();

                    // 座標によってライン要素を作る
                    colLine1.Ps = columnPoints[0];
                    // The right edge climbs only to Height-Rad.
                    colLine1.Pe = columnPoints[1];

                    // 図形の格納先にライン要素を追加
                    columnGroup.Figure.Add(new zLNSFDLiner.Types.Figure2D(colLine1));

                    // 要素格納用ワーク
                    var colLine2 = new Geometry.zDL_Line();

                    // 座標によってライン要素を作る
                    colLine2.Ps = columnPoints[1];
                    // This step edge runs left to the point directly below the arc centre.
                    colLine2.Pe = columnPoints[2];

                    // 図形の格納先にライン要素を追加
                    columnGroup.Figure.Add(new zLNSFDLiner.Types.Figure2D(colLine2));

                    // 要素格納用ワーク
                    var colArc3 = new Geometry.Arc2D();

                    // 座標、中心、半径、回転向きによって円弧要素を作る
                    colArc3.Ps = columnPoints[2];
                    colArc3.Pe = columnPoints[3];
                    colArc3.Pc = columnArcCenter;
                    // The quarter arc of radius Rad rises from below the centre to its left,
                    // meeting the full-height top.
                    colArc3.R = fallStop.Rad;
                    colArc3.Direction = Geometry.Arc2D.ArcEnums.ArcDirection.CW;

                    // 図形の格納先に円弧を追加
                    columnGroup.Figure.Add(new zLNSFDLiner.Types.Figure2D(colArc3));

                    // 要素格納用ワーク
                    var colLine4 = new Geometry.zDL_Line();

                    // 座標によってライン要素を作る
                    colLine4.Ps = columnPoints[3];
                    // The top edge runs to the left corner.
                    colLine4.Pe = columnPoints[4];

                    // 図形の格納先にライン要素を追加
                    columnGroup.Figure.Add(new zLNSFDLiner.Types.Figure2D(colLine4));

                    // 切欠の判定
                    if (fallStop.CutWidth == 0)
                    {
                        // 要素格納用ワーク
                        var colLine5 = new Geometry.zDL_Line();

                        // 座標によってライン要素を作る
                        colLine5.Ps = columnPoints[4];
                        // CutWidth exactly 0 draws a square bottom-left corner. A negative value
                        // matches neither this branch nor the next, so no closing edges are added.
                        colLine5.Pe = columnPoints[5];

                        // 図形の格納先にライン要素を追加
                        columnGroup.Figure.Add(new zLNSFDLiner.Types.Figure2D(colLine5));

                        // 要素格納用ワーク
                        var colLine6 = new Geometry.zDL_Line();

                        // 座標によってライン要素を作る
                        colLine6.Ps = columnPoints[5];
                        colLine6.Pe = columnPoints[0];

                        // 図形の格納先にライン要素を追加
                        columnGroup.Figure.Add(new zLNSFDLiner.Types.Figure2D(colLine6));
                    }
                    else if (fallStop.CutWidth > 0)
                    {
                        // 切欠き座標を格納する座標ワーク
                        var cutPoints = new Geometry.zDL_Point[2];
                        // The chamfer trims the bottom-left corner with equal legs. CutWidth 15
                        // gives (-100,15) on the left edge and (-85,0) on the bottom.
                        cutPoints[0].X = columnPoints[4].X;
                        cutPoints[0].Y = fallStop.CutWidth;
                        cutPoints[1].X = -1 * (fallStop.Width - fallStop.CutWidth);
                        cutPoints[1].Y = columnPoints[0].Y;

                        // 図形の寸法情報を追加するか
                        if (withDimension == true)
                        {
                            // 切欠の寸法情報を取得する

                            // 寸法情報を格納する寸法情報ワーク
                            Geometry.zDL_Point cutDim = new Geometry.zDL_Point();
                            cutDim = cutPoints[1];
                            // The bottom chamfer point goes to the width marks and the left-edge
                            // point goes to the height marks.
                            args.DimWid.Add(cutDim);
                            cutDim = cutPoints[0];
                            args.DimHei.Add(cutDim);
                        }

                        // 要素格納用ワーク
                        var cutLine1 = new Geometry.zDL_Line();

                        // 座標によってライン要素を作る
                        cutLine1.Ps = columnPoints[4];
                        // The left edge stops where the chamfer begins.
                        cutLine1.Pe = cutPoints[0];

                        // 図形の格納先にライン要素を追加
                        columnGroup.Figure.Add(new zLNSFDLiner.Types.Figure2D(cutLine1));

                        // 要素格納用ワーク
                        var cutLine2 = new Geometry.zDL_Line();

                        // 座標によってライン要素を作る
                        cutLine2.Ps = cutPoints[0];
                        // This diagonal edge cuts off the corner.
                        cutLine2.Pe = cutPoints[1];

                        // 図形の格納先にライン要素を追加
                        columnGroup.Figure.Add(new zLNSFDLiner.Types.Figure2D(cutLine2));

                        // 要素格納用ワーク
                        var cutLine3 = new Geometry.zDL_Line();

                        // 座標によってライン要素を作る
                        cutLine3.Ps = cutPoints[1];
                        // The bottom edge runs back to the origin, closing the outline.
                        cutLine3.Pe = columnPoints[0];

                        // 図形の格納先にライン要素を追加
                        columnGroup.Figure.Add(new zLNSFDLiner.Types.Figure2D(cutLine3));
                    }

                    // 図形の格納先を描画リストに追加する
                    args.FigGroup.Add(columnGroup);

                    // 穴径が0より大きいなら
                    if (fallStop.Dia > 0)
                    {
                        // 図形の格納先
                        var holeGroup = new Models.FigGroup();

                        // 要素格納用ワーク
                        var hole = new Geometry.zDL_Circ();

                        // 座標によって円の要素を作る
                        hole.Pc.X = -fallStop.Width + fallStop.HolePosX;
                        // Unlike the girder, HolePosY here is measured up from the bottom edge,
                        // and HolePosX from the left edge. The example values give (-60,25).
                        hole.Pc.Y = fallStop.HolePosY;
                        hole.R = fallStop.Dia * 0.5;

                        // 図形の格納先に円を追加
                        holeGroup.Figure.Add(new zLNSFDLiner.Types.Figure2D(hole));

                        // 図形の寸法情報を追加するか
                        if (withDimension == true)
                        {
                            // 寸法情報を格納する寸法情報ワーク
                            Geometry.zDL_Point centerLinePt = new Geometry.zDL_Point();
                            Geometry.zDL_Point holeCenter = new Geometry.zDL_Point();

                            // 図面から座標を取得する
                            holeCenter.X = -fallStop.Width + fallStop.HolePosX;
                            holeCenter.Y = fallStop.HolePosY;

                            // 取得した座標と穴径の半径をプラスマイナスして中心線の端点を求める
                            args.DimCir.Add(holeCenter);
                            // The same cross of centre-line points is built as for the girder,
                            // each Dia/2+10 from the hole centre.
                            centerLinePt = holeCenter;
                            centerLinePt.Y = centerLinePt.Y - (fallStop.Dia * 0.5 + 10);
                            args.Center.Add(centerLinePt);
                            centerLinePt = holeCenter;
                            centerLinePt.Y = centerLinePt.Y + (fallStop.Dia * 0.5 + 10);
                            args.Center.Add(centerLinePt);
                            centerLinePt = holeCenter;
                            centerLinePt.X = centerLinePt.X - (fallStop.Dia * 0.5 + 10);
                            args.Center.Add(centerLinePt);
                            centerLinePt = holeCenter;
                            centerLinePt.X = centerLinePt.X + (fallStop.Dia * 0.5 + 10);
                            args.Center.Add(centerLinePt);
                        }

                        // 図形の格納先を描画リストに追加する
                        args.FigGroup.Add(holeGroup);
                    }

                    break;
            }
        }
        #endregion 転倒防止座標

        #region 穴セット

        // 穴セットの描画
        private static void DrawHoleSet(MasterDataStore.Records.TempPiecePartsData.HoleSet holeSet, bool withDimension, ref Models.DrawTempPieceOutArgs args)
        {
            // 穴の設定を取得する
            if (holeSet.V_Count == 0 || holeSet.H_Count == 0) { return; }

            // 図形のグループ
            Models.FigGroup group = new Models.FigGroup();

            // 座標を格納するリスト変数
            List<Geometry.zDL_Point> rowPoints = new List<Geometry.zDL_Point>();

            // X の始点を計算する
            double startX;
            // An odd H_Count keeps the vertical column of holes on x=0. An even count shifts it
            // half a spacing left so the row stays symmetric; H_Dist_BtoB 50 gives -25. This line
            // is reached only when both counts are nonzero.
            if ((holeSet.H_Count % 2) == 1)
            { startX = 0; }
            else
            { startX = -holeSet.H_Dist_BtoB * 0.5; }

            // 奇数のときの判定
            if ((holeSet.V_Count % 2) == 1)
            {
                // 奇数の図形を描画リストに入れる
                var center = new Geometry.zDL_Point(startX, 0);
                // Each rowPoints entry is a new point built from the current position, so later
                // changes through ref do not touch it.
                rowPoints.Add(new Geometry.zDL_Point(center));
                // The centre hole passes a step of 0, unlike the runs above and below it.
                DrawHole(holeSet, 0, true, ref center, ref group, ref args);

                // 奇数の座標
                var upper = new Geometry.zDL_Point(startX, holeSet.V_Dist_BtoB);
                // (V_Count-1)/2 calls run on each side. For V_Count 5 that is 2 up and 2 down plus
                // the centre, so rowPoints ends up with exactly V_Count entries.
                for (int i = 0; i < ((holeSet.V_Count - 1) / 2); i++)
                {
                    // The position is recorded before each call, and the point is handed to
                    // DrawHole by ref along with the step. Each iteration therefore records
                    // whatever value the previous call left in it.
                    rowPoints.Add(new Geometry.zDL_Point(upper));
                    DrawHole(holeSet, holeSet.V_Dist_BtoB, true, ref upper, ref group, ref args);
                }
                // The lower run mirrors the upper one, starting one spacing below the centre with
                // a negative step.
                var lower = new Geometry.zDL_Point(startX, -holeSet.V_Dist_BtoB);
                for (int i = 0; i < ((holeSet.V_Count - 1) / 2); i++)
                {
                    rowPoints.Add(new Geometry.zDL_Point(lower));
                    DrawHole(holeSet, -holeSet.V_Dist_BtoB, true, ref lower, ref group, ref args);
                }
            }
            // 偶数のとき
            else
            {
                // 偶数の座標
                var upper = new Geometry.zDL_Point(startX, holeSet.V_Dist_BtoB * 0.5);
                // With no centre hole, each side gets V_Count/2 calls starting half a spacing from
                // the axis. V_Count 4 with spacing 60 starts the runs at +30 and -30.
                for (int i = 0; i < (holeSet.V_Count / 2); i++)
                {
                    rowPoints.Add(new Geometry.zDL_Point(upper));
                    DrawHole(holeSet, holeSet.V_Dist_BtoB, true, ref upper, ref group, ref args);
                }
                // The lower half mirrors the upper half, so rowPoints again totals V_Count.
                var lower = new Geometry.zDL_Point(startX, -holeSet.V_Dist_BtoB * 0.5);
                for (int i = 0; i < (holeSet.V_Count / 2); i++)
                {
                    rowPoints.Add(new Geometry.zDL_Point(lower));
                    DrawHole(holeSet, -holeSet.V_Dist_BtoB, true, ref lower, ref group, ref args);
                }
            }

            // 横方向の穴を別グループに作成する
            Models.FigGroup dimView = new Models.FigGroup();

            // 図形データを書き出し始める
            for (int row = 0; row < rowPoints.Count; row++)
            {
                // 奇数のときの判定
                if ((holeSet.H_Count % 2) == 1)
                {
                    //奇数
                    var leftPt = new Geometry.zDL_Point(-holeSet.H_Dist_BtoB, rowPoints[row].Y);
                    // The column hole at x=0 already exists, so each side gets (H_Count-1)/2 holes
                    // starting one spacing out. H_Count 5 gives 2 left, 2 right plus the column
                    // hole, which is 5 per row.
                    for (int i = 0; i < ((holeSet.H_Count - 1) / 2); i++)
                    {
                        // Horizontal holes go into dimView, not group, so they can be appended
                        // after all the vertical ones.
                        DrawHole(holeSet, -holeSet.H_Dist_BtoB, false, ref leftPt, ref dimView, ref args);
                    }
                    var rightPt = new Geometry.zDL_Point(holeSet.H_Dist_BtoB, rowPoints[row].Y);
                    for (int i = 0; i < ((holeSet.H_Count - 1) / 2); i++)
                    {
                        DrawHole(holeSet, holeSet.H_Dist_BtoB, false, ref rightPt, ref dimView, ref args);
                    }

                    // The value appended is rightPt as DrawHole last left it, once per row, and
                    // pendingPoints is not cleared here.
                    pendingPoints.Add(rightPt); // 寸法補助情報 右方向の最終位置
                }
                else
                {
                    // 1軸目の穴の位置から左右に穴列を振り分ける
                    var holePt = new Geometry.zDL_Point(rowPoints[row].X - holeSet.H_Dist_BtoB, rowPoints[row].Y);

                    // The column sits at -H_Dist_BtoB/2, so the left run starts one spacing
                    // further out at -1.5 spacings with (H_Count-1)/2 calls. H_Count 4 and spacing
                    // 50 give a column at -25 and one left call from -75.
                    for (int i = 0; i < ((holeSet.H_Count - 1) / 2); i++) { DrawHole(holeSet, -holeSet.H_Dist_BtoB, false, ref holePt, ref dimView, ref args); }

                    holePt = new Geometry.zDL_Point(holeSet.H_Dist_BtoB * 0.5, rowPoints[row].Y);

                    // The right run starts at +H_Dist_BtoB/2 with H_Count/2 calls, which is 2
                    // calls from 25 in the example, making 4 per row. H_Count 2 gives 0 left calls
                    // and 1 right call.
                    for (int i = 0; i < (holeSet.H_Count / 2); i++) { DrawHole(holeSet, holeSet.H_Dist_BtoB, false, ref holePt, ref dimView, ref args); }

                    // The value stored per row is holePt after the right-hand run.
                    pendingPoints.Add(holePt); // 寸法補助情報
                }
            }

            // 横方向の穴の図形を本体の図形グループに加える
            for (int i = 0; i < dimView.Figure.Count; i++)
            {
                // The horizontal holes are copied in after the vertical column, row by row, so the
                // single group added to args.FigGroup holds every hole. dimView itself is never
                // added.
                group.Figure.Add(dimView.Figure[i]);
            }
            // 図形の格納先を描画リストに追加する
            args.FigGroup.Add(group);
        }
        #endregion 穴セット
    }
}
