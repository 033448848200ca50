/*
 * Builds 2D outlines for three kinds of temporary-piece parts: net hooks (a bent V or U bar, or a
 * bolt), ready-made pieces with a rounded top and a hole, and rectangular plates with a round
 * hole. Each method turns the part's master-data dimensions into points. It joins those points
 * into lines, arcs and circles wrapped as Figure2D and appends them as FigGroup entries to the
 * caller's DrawTempPieceOutArgs. When the dimension flag is set, the same methods also append
 * anchor points to the DimWid, DimHei, DimCir and Center lists of that output, in a fixed order
 * per part. Nothing is cleared first, so repeated calls pile up in the same output. The base or
 * first leg of each part lies along Y = 0.
 */
using System;
using System.Collections.Generic;
using TempPiecePartsData = LN.MasterDataStore.Records.TempPiecePartsData;
using FigGroup = LN.PieceDrawer.Models.FigGroup;
using DrawTempPieceOutArgs = LN.PieceDrawer.Models.DrawTempPieceOutArgs;

namespace LN
{
  /// <summary>
  /// 部材の２次元データ作成に関する機能を提供する
  /// </summary>
  public static partial class PieceDrawer
  {
    #region 仮置き状態１本の２次元データを作成する
    /// <summary>
    /// ネットフック部材の２次元データを作成する
    /// </summary>
    /// <param name="iTempPiecePartsDataNetHook">ネットフック部材データ</param>
    /// <param name="iMaterial">使用材料</param>
    /// <param name="iDimAdd">部材寸法を追加するか</param>
    /// <param name="ioDrawTempPieceOutArgs">ネットフック部材２次元データの出力先</param>
    private static void DrawNetHook(TempPiecePartsData.NetHook iTempPiecePartsDataNetHook, SteelFrame.BarModel.BarTypes.Material iMaterial, Boolean iDimAdd, ref DrawTempPieceOutArgs ioDrawTempPieceOutArgs)
    {
      // Kind picks the shape. V and U hooks each append one closed outline group, and a bolt
      // appends two groups. Any other Kind leaves the output untouched. The output is passed by
      // ref and only appended to, so figures from earlier calls stay in place.
      switch (iTempPiecePartsDataNetHook.Kind)
      {
        case MasterDataStore.Enums.TempPiece.NetHookKind.Vertical2:
          #region V型

          // The V hook is one closed outline of eight figures traced 0→1→2→3→4→5→6→7→0. In order
          // they are the first leg's outer edge, the outer bend arc, the second leg's outer edge,
          // its end face, its inner edge, the inner bend arc, the first leg's inner edge and the
          // first leg's end face.
          FigGroup vFigGroup = new FigGroup();

          // The outer bend radius is the inner Radius plus the material thickness WH, while the
          // inner arc keeps plain Radius, so both arcs share centre vP1. Example: Radius 10 and WH
          // 6 give vR 16 and centre (-16, 16), and vFP[6] at (-16, 6) lies exactly 10 from that
          // centre.
          double vR = iTempPiecePartsDataNetHook.VShape.Radius + iMaterial.WH;
          Geometry.zDL_Point[] vFP = new Geometry.zDL_Point[8];

          // 始点
          vFP[0].X = -iTempPiecePartsDataNetHook.VShape.Len1;
          vFP[0].Y = 0;

          // 曲げ始め点
          vFP[1].X = -vR;
          // Placing the bend start at X = -vR puts it straight below the arc centre, so the flat
          // first leg on Y = 0 meets the outer arc tangentially.
          vFP[1].Y = 0;

          // 円弧終了点1
          Geometry.zDL_Point vP1;
          vP1 = new Geometry.zDL_Point();
          vP1.X = -vR;
          vP1.Y = vR;
          // vFP[2] starts one radius to the right of the centre, at (0, vR), and is then turned
          // about vP1 by 90 − Angle. For Angle 90 the turn is zero, so the outer arc is a quarter
          // turn from (-vR, 0) to (0, vR). Other angles move the arc end and with it the direction
          // of the second leg.
          vFP[2].X = vP1.X + vR;
          vFP[2].Y = vP1.Y;
          Geometry.zDLCAD.Rotate.Point(ref vP1, 90 - iTempPiecePartsDataNetHook.VShape.Angle, ref vFP[2]);

          // 円弧終了点2
          vFP[3].X = vFP[2].X - (iTempPiecePartsDataNetHook.VShape.Len2 - vR);
          // The second leg's straight length is Len2 − vR. The point is laid that far along −X
          // from vFP[2] and then turned about vFP[2] by −Angle so it follows the bend. Example:
          // Len2 60 and vR 16 give a straight edge of 44.
          vFP[3].Y = vFP[2].Y;
          Geometry.zDLCAD.Rotate.Point(ref vFP[2], -iTempPiecePartsDataNetHook.VShape.Angle, ref vFP[3]);

          // 端部
          vFP[4].X = vFP[3].X - iMaterial.WH;
          // The end face is WH long and is turned about vFP[3] by 90 − Angle, the same turn used
          // for the arc end, so it spans the leg end with the bar thickness.
          vFP[4].Y = vFP[3].Y;
          Geometry.zDLCAD.Rotate.Point(ref vFP[3], 90 - iTempPiecePartsDataNetHook.VShape.Angle, ref vFP[4]);

          // 内側の曲げ始め点
          vFP[5].X = vFP[4].X;
          // This point comes back along the inner side by the same Len2 − vR, so the inner and
          // outer straight edges of the second leg have equal length, and vFP[5] becomes the inner
          // arc's start.
          vFP[5].Y = vFP[4].Y - (iTempPiecePartsDataNetHook.VShape.Len2 - vR);
          Geometry.zDLCAD.Rotate.Point(ref vFP[4], 90 - iTempPiecePartsDataNetHook.VShape.Angle, ref vFP[5]);

          // The first leg's inner edge sits WH above Y = 0. vFP[6] is the inner arc's end straight
          // below vP1, and vFP[7] closes that leg at X = -Len1.
          vFP[6].X = vFP[1].X;
          vFP[6].Y = vFP[1].Y + iMaterial.WH;
          vFP[7].X = -iTempPiecePartsDataNetHook.VShape.Len1;
          vFP[7].Y = iMaterial.WH;

          Geometry.zDL_Line vLine;
          // 線１
          vLine = new Geometry.zDL_Line();
          // The figures are added in the loop order listed for the group, so each figure starts
          // where the previous one ended.
          vLine.Ps = vFP[0];
          vLine.Pe = vFP[1];
          vFigGroup.Figure.Add(new zLNSFDLiner.Types.Figure2D(vLine));

          // 円弧１
          Geometry.Arc2D vArc1;
          vArc1 = new Geometry.Arc2D();
          vArc1.Ps = vFP[1];
          vArc1.Pe = vFP[2];
          vArc1.Pc = vP1;
          vArc1.R = vR;
          // The outer arc turns CCW from the bend start to vFP[2], matching the direction the
          // outline is traced.
          vArc1.Direction = Geometry.Arc2D.ArcEnums.ArcDirection.CCW;
          vFigGroup.Figure.Add(new zLNSFDLiner.Types.Figure2D(vArc1));

          // 線２
          Geometry.zDL_Line vLine2;
          vLine2 = new Geometry.zDL_Line();
          vLine2.Ps = vFP[2];
          vLine2.Pe = vFP[3];
          vFigGroup.Figure.Add(new zLNSFDLiner.Types.Figure2D(vLine2));

          // 線３
          Geometry.zDL_Line vLine3;
          vLine3 = new Geometry.zDL_Line();
          vLine3.Ps = vFP[3];
          vLine3.Pe = vFP[4];
          vFigGroup.Figure.Add(new zLNSFDLiner.Types.Figure2D(vLine3));

          // 線４
          Geometry.zDL_Line vLine4;
          vLine4 = new Geometry.zDL_Line();
          vLine4.Ps = vFP[4];
          vLine4.Pe = vFP[5];
          vFigGroup.Figure.Add(new zLNSFDLiner.Types.Figure2D(vLine4));

          // 円弧２
          Geometry.Arc2D vArc2;
          vArc2 = new Geometry.Arc2D();
          // The inner arc is walked back from the second leg toward the first, so it runs CW
          // around the same centre vP1. Its radius is the inner Radius, which is exactly the
          // distance from vP1 to vFP[6].
          vArc2.Ps = vFP[5];
          vArc2.Pe = vFP[6];
          vArc2.Pc = vP1;
          vArc2.R = iTempPiecePartsDataNetHook.VShape.Radius;
          vArc2.Direction = Geometry.Arc2D.ArcEnums.ArcDirection.CW;
          vFigGroup.Figure.Add(new zLNSFDLiner.Types.Figure2D(vArc2));

          // 線５
          Geometry.zDL_Line vLine5;
          vLine5 = new Geometry.zDL_Line();
          vLine5.Ps = vFP[6];
          vLine5.Pe = vFP[7];
          vFigGroup.Figure.Add(new zLNSFDLiner.Types.Figure2D(vLine5));

          // 線６
          Geometry.zDL_Line vLine6;
          vLine6 = new Geometry.zDL_Line();
          // The closing edge from vFP[7] back to vFP[0] is the first leg's cut end, WH long, which
          // turns the group into a closed loop.
          vLine6.Ps = vFP[7];
          vLine6.Pe = vFP[0];
          vFigGroup.Figure.Add(new zLNSFDLiner.Types.Figure2D(vLine6));
          #endregion

          #region 部材寸法
          // Dimension anchors are added only on request, as consecutive points per list.
          // vNowDimPoint is a single working point that each block below overwrites before
          // appending.
          if (iDimAdd)
          {
            Geometry.zDL_Point vNowDimPoint;
            // 長さＬ１
            vNowDimPoint = new Geometry.zDL_Point();
            // L1 runs from the first leg's end vFP[0] to the origin, which lies one vR to the
            // right of the bend start. For example, Len1 100 gives the pair (-100, 0) and (0, 0).
            ioDrawTempPieceOutArgs.DimWid.Add(vFP[0]);
            vNowDimPoint.X = 0;
            vNowDimPoint.Y = 0;
            ioDrawTempPieceOutArgs.DimWid.Add(vNowDimPoint);

            // 重複部材の間隔
            if (iTempPiecePartsDataNetHook.VShape.Gap > 0)
            {
              // A positive Gap adds a third DimWid point that far past the origin on Y = 0; for
              // example, Gap 5 gives (5, 0). A zero or negative Gap adds nothing.
              vNowDimPoint.X += iTempPiecePartsDataNetHook.VShape.Gap;
              ioDrawTempPieceOutArgs.DimWid.Add(vNowDimPoint);
            }

            // 長さＬ２
            ioDrawTempPieceOutArgs.DimHei.Add(vFP[3]);
            // L2 is measured from the second leg's end vFP[3]. Move.PointOnLineH derives the other
            // end from Len2 and the leg vFP[3]–vFP[2], writing the result into vNowDimPoint.
            Geometry.zDLCAD.Move.PointOnLineH(iTempPiecePartsDataNetHook.VShape.Len2, ref vFP[3], ref vFP[2], ref vNowDimPoint);
            ioDrawTempPieceOutArgs.DimHei.Add(vNowDimPoint);

            // 外半径Ｒ１
            vNowDimPoint.X = -vR;
            // R1 is anchored by the bend centre (-vR, vR) and by the meeting point of the two
            // inner edges, vFP[6]–vFP[7] and vFP[4]–vFP[5]. Cross.LineToLine writes that meeting
            // point into vNowDimPoint.
            vNowDimPoint.Y = vR;
            ioDrawTempPieceOutArgs.DimCir.Add(vNowDimPoint);
            Geometry.zDL_Line vLineDim1 = new Geometry.zDL_Line();
            vLineDim1.Ps = vFP[6];
            vLineDim1.Pe = vFP[7];
            Geometry.zDL_Line vLineDim2 = new Geometry.zDL_Line();
            vLineDim2.Ps = vFP[4];
            vLineDim2.Pe = vFP[5];
            Geometry.zDLCAD.Cross.LineToLine(ref vLineDim1, ref vLineDim2, ref vNowDimPoint);
            ioDrawTempPieceOutArgs.DimCir.Add(vNowDimPoint);

            // 外半径Ｒ２
            if (iTempPiecePartsDataNetHook.VShape.Len1 > iTempPiecePartsDataNetHook.VShape.Len2)
            {
              // The R2 anchors scale the shorter leg by 0.8: Len2 when Len1 is longer, otherwise
              // Len1, and the equal case also uses Len1. Example: Len1 100 and Len2 60 give ratio
              // 48, a first point at (-48, WH) and an offset of 60 − 48 = 12 along the second
              // leg's inner edge.
              double vRatio = iTempPiecePartsDataNetHook.VShape.Len2 * 0.8;

              // Copying vFP[7] keeps Y = WH, so with X = -ratio the first anchor lies on the first
              // leg's inner edge.
              vNowDimPoint = vFP[7];
              vNowDimPoint.X = 0 - vRatio;
              ioDrawTempPieceOutArgs.DimCir.Add(vNowDimPoint);

              // The second anchor comes from Move.PointOnLineH with Len2 − ratio along the second
              // leg's inner edge, vFP[4]–vFP[5].
              Geometry.zDLCAD.Move.PointOnLineH(iTempPiecePartsDataNetHook.VShape.Len2 - vRatio, ref vFP[4], ref vFP[5], ref vNowDimPoint);
              ioDrawTempPieceOutArgs.DimCir.Add(vNowDimPoint);
            }
            else if (iTempPiecePartsDataNetHook.VShape.Len2 > iTempPiecePartsDataNetHook.VShape.Len1)
            {
              // Here Len1 is the shorter leg. For example, Len1 60 and Len2 100 give ratio 48 and
              // an offset of 100 − 48 = 52, because the offset is still taken from Len2.
              double vRatio = iTempPiecePartsDataNetHook.VShape.Len1 * 0.8;

              vNowDimPoint = vFP[7];
              vNowDimPoint.X = 0 - vRatio;
              ioDrawTempPieceOutArgs.DimCir.Add(vNowDimPoint);

              Geometry.zDLCAD.Move.PointOnLineH(iTempPiecePartsDataNetHook.VShape.Len2 - vRatio, ref vFP[4], ref vFP[5], ref vNowDimPoint);
              ioDrawTempPieceOutArgs.DimCir.Add(vNowDimPoint);
            }
            else if (iTempPiecePartsDataNetHook.VShape.Len1 == iTempPiecePartsDataNetHook.VShape.Len2)
            {
              // With equal legs, for example both 80, the ratio is 64 and the offset is 16.
              double vRatio = iTempPiecePartsDataNetHook.VShape.Len1 * 0.8;

              vNowDimPoint = vFP[7];
              vNowDimPoint.X = 0 - vRatio;
              ioDrawTempPieceOutArgs.DimCir.Add(vNowDimPoint);

              Geometry.zDLCAD.Move.PointOnLineH(iTempPiecePartsDataNetHook.VShape.Len2 - vRatio, ref vFP[4], ref vFP[5], ref vNowDimPoint);
              ioDrawTempPieceOutArgs.DimCir.Add(vNowDimPoint);
            }
          }
          #endregion

          // The outline group is appended after the dimension anchors, and it is the only FigGroup
          // the V hook adds.
          ioDrawTempPieceOutArgs.FigGroup.Add(vFigGroup);
          break;
        case MasterDataStore.Enums.TempPiece.NetHookKind.Bolt:
          #region 超高力ボルト
          // Only the Top and Bottom directions draw anything. Any other Direction adds neither
          // figures nor dimension anchors.
          switch (iTempPiecePartsDataNetHook.Bolt.Direction)
          {
            case MasterDataStore.Enums.TempPiece.NetHookBoltDirection.Top:

              #region 座標
              // Top puts the head at the bottom, from Y 0 to HeadThick and HeadDia wide. The shank
              // sits above it up to HeadThick + Len and is Diameter wide, both centred on X = 0.
              // Example: HeadDia 40, HeadThick 10, Diameter 20 and Len 50 give head corners at X
              // ±20 and a shank from Y 10 to 60 at X ±10.
              Geometry.zDL_Point[] vTopFP = new Geometry.zDL_Point[8];

              // 座標１
              vTopFP[0].X = -iTempPiecePartsDataNetHook.Bolt.HeadDia * 0.5;
              vTopFP[0].Y = 0;

              // 座標２
              vTopFP[1].X = iTempPiecePartsDataNetHook.Bolt.HeadDia * 0.5;
              vTopFP[1].Y = 0;
              
              // 座標３
              vTopFP[2].X = iTempPiecePartsDataNetHook.Bolt.HeadDia * 0.5;
              vTopFP[2].Y = iTempPiecePartsDataNetHook.Bolt.HeadThick;
              
              // 座標４
              vTopFP[3].X = iTempPiecePartsDataNetHook.Bolt.Diameter * 0.5;
              vTopFP[3].Y = iTempPiecePartsDataNetHook.Bolt.HeadThick;
              
              // 座標５
              vTopFP[4].X = iTempPiecePartsDataNetHook.Bolt.Diameter * 0.5;
              vTopFP[4].Y = iTempPiecePartsDataNetHook.Bolt.HeadThick + iTempPiecePartsDataNetHook.Bolt.Len;
              
              // 座標６
              vTopFP[5].X = -iTempPiecePartsDataNetHook.Bolt.Diameter * 0.5;
              vTopFP[5].Y = iTempPiecePartsDataNetHook.Bolt.HeadThick + iTempPiecePartsDataNetHook.Bolt.Len;

              // 座標７
              vTopFP[6].X = -iTempPiecePartsDataNetHook.Bolt.Diameter * 0.5;
              vTopFP[6].Y = iTempPiecePartsDataNetHook.Bolt.HeadThick;

              // 座標８
              vTopFP[7].X = -iTempPiecePartsDataNetHook.Bolt.HeadDia * 0.5;
              vTopFP[7].Y = iTempPiecePartsDataNetHook.Bolt.HeadThick;
              #endregion

              #region 線
              // 図形グループ１
              FigGroup vTopFigGroup = new FigGroup();

              // The first group is the head rectangle 0→1→2→7→0. Points 3 and 6 also lie on the
              // head's top edge, but here that edge is drawn as one line from 2 to 7.
              Geometry.zDL_Line vTopLine1;
              vTopLine1 = new Geometry.zDL_Line();
              vTopLine1.Ps = vTopFP[0];
              vTopLine1.Pe = vTopFP[1];
              vTopFigGroup.Figure.Add(new zLNSFDLiner.Types.Figure2D(vTopLine1));

              Geometry.zDL_Line vTopLine2;
              vTopLine2 = new Geometry.zDL_Line();
              vTopLine2.Ps = vTopFP[1];
              vTopLine2.Pe = vTopFP[2];
              vTopFigGroup.Figure.Add(new zLNSFDLiner.Types.Figure2D(vTopLine2));

              Geometry.zDL_Line vTopLine3;
              vTopLine3 = new Geometry.zDL_Line();
              vTopLine3.Ps = vTopFP[2];
              vTopLine3.Pe = vTopFP[7];
              vTopFigGroup.Figure.Add(new zLNSFDLiner.Types.Figure2D(vTopLine3));

              Geometry.zDL_Line vTopLine4;
              vTopLine4 = new Geometry.zDL_Line();
              vTopLine4.Ps = vTopFP[7];
              vTopLine4.Pe = vTopFP[0];
              vTopFigGroup.Figure.Add(new zLNSFDLiner.Types.Figure2D(vTopLine4));

              ioDrawTempPieceOutArgs.FigGroup.Add(vTopFigGroup);


              // 図形グループ２
              FigGroup vTopFigGroup2 = new FigGroup();

              // The second group is the shank rectangle 6→3→4→5→6. Its bottom edge repeats the
              // middle of the head's top edge, so each group is closed on its own.
              Geometry.zDL_Line vTopLine5;
              vTopLine5 = new Geometry.zDL_Line();
              vTopLine5.Ps = vTopFP[6];
              vTopLine5.Pe = vTopFP[3];
              vTopFigGroup2.Figure.Add(new zLNSFDLiner.Types.Figure2D(vTopLine5));

              Geometry.zDL_Line vTopLine6;
              vTopLine6 = new Geometry.zDL_Line();
              vTopLine6.Ps = vTopFP[3];
              vTopLine6.Pe = vTopFP[4];
              vTopFigGroup2.Figure.Add(new zLNSFDLiner.Types.Figure2D(vTopLine6));

              Geometry.zDL_Line vTopLine7;
              vTopLine7 = new Geometry.zDL_Line();
              vTopLine7.Ps = vTopFP[4];
              vTopLine7.Pe = vTopFP[5];
              vTopFigGroup2.Figure.Add(new zLNSFDLiner.Types.Figure2D(vTopLine7));

              Geometry.zDL_Line vTopLine8;
              vTopLine8 = new Geometry.zDL_Line();
              vTopLine8.Ps = vTopFP[5];
              vTopLine8.Pe = vTopFP[6];
              vTopFigGroup2.Figure.Add(new zLNSFDLiner.Types.Figure2D(vTopLine8));

              ioDrawTempPieceOutArgs.FigGroup.Add(vTopFigGroup2);
              #endregion

              #region 部材寸法
              // The DimWid pair runs from the origin to Bolt.Pos along Y = 0. The single DimCir
              // point is vTopFP[4], the shank's top right corner.
              if (iDimAdd)
              {
                Geometry.zDL_Point vTopNowDimPoint;

                vTopNowDimPoint = new Geometry.zDL_Point();
                vTopNowDimPoint.X = 0;
                vTopNowDimPoint.Y = 0;
                ioDrawTempPieceOutArgs.DimWid.Add(vTopNowDimPoint);

                vTopNowDimPoint.X += iTempPiecePartsDataNetHook.Bolt.Pos;
                ioDrawTempPieceOutArgs.DimWid.Add(vTopNowDimPoint);

                vTopNowDimPoint = vTopFP[4];
                ioDrawTempPieceOutArgs.DimCir.Add(vTopNowDimPoint); 
              }
              #endregion
              break;
            case MasterDataStore.Enums.TempPiece.NetHookBoltDirection.Bottom:
              #region 座標
              // Bottom reverses the stacking: the shank fills Y 0 to Len and the head sits on it
              // from Len to Len + HeadThick. With the numbers above, the shank spans Y 0 to 50 at
              // X ±10 and the head spans Y 50 to 60 at X ±20.
              Geometry.zDL_Point[] vBottomFP = new Geometry.zDL_Point[8];

              // 座標１
              vBottomFP[0].X = -iTempPiecePartsDataNetHook.Bolt.Diameter * 0.5;
              vBottomFP[0].Y = 0;

              // 座標２
              vBottomFP[1].X = iTempPiecePartsDataNetHook.Bolt.Diameter * 0.5;
              vBottomFP[1].Y = 0;
              
              // 座標３
              vBottomFP[2].X = iTempPiecePartsDataNetHook.Bolt.Diameter * 0.5;
              vBottomFP[2].Y = iTempPiecePartsDataNetHook.Bolt.Len;
              
              // 座標４
              vBottomFP[3].X = iTempPiecePartsDataNetHook.Bolt.HeadDia * 0.5;
              vBottomFP[3].Y = iTempPiecePartsDataNetHook.Bolt.Len;
              
              // 座標５
              vBottomFP[4].X = iTempPiecePartsDataNetHook.Bolt.HeadDia * 0.5;
              vBottomFP[4].Y = iTempPiecePartsDataNetHook.Bolt.HeadThick + iTempPiecePartsDataNetHook.Bolt.Len;
              
              // 座標６
              vBottomFP[5].X = -iTempPiecePartsDataNetHook.Bolt.HeadDia * 0.5;
              vBottomFP[5].Y = iTempPiecePartsDataNetHook.Bolt.HeadThick + iTempPiecePartsDataNetHook.Bolt.Len;

              // 座標７
              vBottomFP[6].X = -iTempPiecePartsDataNetHook.Bolt.HeadDia * 0.5;
              vBottomFP[6].Y = iTempPiecePartsDataNetHook.Bolt.Len;

              // 座標８
              vBottomFP[7].X = -iTempPiecePartsDataNetHook.Bolt.Diameter * 0.5;
              vBottomFP[7].Y = iTempPiecePartsDataNetHook.Bolt.Len;
              #endregion

              #region 線
              // 図形グループ１
              FigGroup vBottomFigGroup = new FigGroup();

              // The head rectangle 6→3→4→5→6 is again the first group and the shank the second,
              // matching the order of the Top case.
              Geometry.zDL_Line vBottomLine1;
              vBottomLine1 = new Geometry.zDL_Line();
              vBottomLine1.Ps = vBottomFP[6];
              vBottomLine1.Pe = vBottomFP[3];
              vBottomFigGroup.Figure.Add(new zLNSFDLiner.Types.Figure2D(vBottomLine1));

              Geometry.zDL_Line vBottomLine2;
              vBottomLine2 = new Geometry.zDL_Line();
              vBottomLine2.Ps = vBottomFP[3];
              vBottomLine2.Pe = vBottomFP[4];
              vBottomFigGroup.Figure.Add(new zLNSFDLiner.Types.Figure2D(vBottomLine2));

              Geometry.zDL_Line vBottomLine3;
              vBottomLine3 = new Geometry.zDL_Line();
              vBottomLine3.Ps = vBottomFP[4];
              vBottomLine3.Pe = vBottomFP[5];
              vBottomFigGroup.Figure.Add(new zLNSFDLiner.Types.Figure2D(vBottomLine3));

              Geometry.zDL_Line vBottomLine4;
              vBottomLine4 = new Geometry.zDL_Line();
              vBottomLine4.Ps = vBottomFP[5];
              vBottomLine4.Pe = vBottomFP[6];
              vBottomFigGroup.Figure.Add(new zLNSFDLiner.Types.Figure2D(vBottomLine4));

              ioDrawTempPieceOutArgs.FigGroup.Add(vBottomFigGroup);


              // 図形グループ２
              FigGroup vBottomFigGroup2 = new FigGroup();

              // This is the shank rectangle 0→1→2→7→0. Its top edge from 2 to 7 repeats the middle
              // of the head's bottom edge.
              Geometry.zDL_Line vBottomLine5;
              vBottomLine5 = new Geometry.zDL_Line();
              vBottomLine5.Ps = vBottomFP[0];
              vBottomLine5.Pe = vBottomFP[1];
              vBottomFigGroup2.Figure.Add(new zLNSFDLiner.Types.Figure2D(vBottomLine5));

              Geometry.zDL_Line vBottomLine6;
              vBottomLine6 = new Geometry.zDL_Line();
              vBottomLine6.Ps = vBottomFP[1];
              vBottomLine6.Pe = vBottomFP[2];
              vBottomFigGroup2.Figure.Add(new zLNSFDLiner.Types.Figure2D(vBottomLine6));

              Geometry.zDL_Line vBottomLine7;
              vBottomLine7 = new Geometry.zDL_Line();
              vBottomLine7.Ps = vBottomFP[2];
              vBottomLine7.Pe = vBottomFP[7];
              vBottomFigGroup2.Figure.Add(new zLNSFDLiner.Types.Figure2D(vBottomLine7));

              Geometry.zDL_Line vBottomLine8;
              vBottomLine8 = new Geometry.zDL_Line();
              vBottomLine8.Ps = vBottomFP[7];
              vBottomLine8.Pe = vBottomFP[0];
              vBottomFigGroup2.Figure.Add(new zLNSFDLiner.Types.Figure2D(vBottomLine8));

              ioDrawTempPieceOutArgs.FigGroup.Add(vBottomFigGroup2);
              #endregion

              #region 部材寸法
              // These are the same anchors as the Top case, but vBottomFP[4] is now the head's top
              // right corner rather than the shank's.
              if (iDimAdd)
              {
                Geometry.zDL_Point vBottomNowDimPoint;

                vBottomNowDimPoint = new Geometry.zDL_Point();
                vBottomNowDimPoint.X = 0;
                vBottomNowDimPoint.Y = 0;
                ioDrawTempPieceOutArgs.DimWid.Add(vBottomNowDimPoint);

                vBottomNowDimPoint.X += iTempPiecePartsDataNetHook.Bolt.Pos;
                ioDrawTempPieceOutArgs.DimWid.Add(vBottomNowDimPoint);

                vBottomNowDimPoint = vBottomFP[4];
                ioDrawTempPieceOutArgs.DimCir.Add(vBottomNowDimPoint);
              }
              #endregion
              break;
          }
          #endregion
          break;
        // The U hook repeats the V construction with Angle fixed at 0. Every 90 − Angle turn
        // becomes 90, the −Angle turn becomes 0, and the radius comes from UShape.Rad.
        case MasterDataStore.Enums.TempPiece.NetHookKind.UShape:
          #region U型

          FigGroup uFigGroup = new FigGroup();

          // The outer radius is Rad plus WH, while the inner arc keeps Rad, so as in the V case
          // both arcs share centre uP1 at (-uR, uR).
          double uR = iTempPiecePartsDataNetHook.UShape.Rad + iMaterial.WH;
          Geometry.zDL_Point[] uFP = new Geometry.zDL_Point[8];

          // 始点
          uFP[0].X = -iTempPiecePartsDataNetHook.UShape.Len1;
          uFP[0].Y = 0;

          // 曲げ始め点
          uFP[1].X = -uR;
          uFP[1].Y = 0;

          // 円弧終了点1
          Geometry.zDL_Point uP1;
          uP1 = new Geometry.zDL_Point();
          uP1.X = -uR;
          uP1.Y = uR;
          uFP[2].X = uP1.X + uR;
          uFP[2].Y = uP1.Y;
          // The arc end is turned a fixed 90 degrees about uP1 from (0, uR), where the V case uses
          // 90 − Angle.
          Geometry.zDLCAD.Rotate.Point(ref uP1, 90, ref uFP[2]);

          // 円弧終了点2
          uFP[3].X = uFP[2].X - (iTempPiecePartsDataNetHook.UShape.Len2 - uR);
          uFP[3].Y = uFP[2].Y;
          // A zero turn leaves uFP[3] at Len2 − uR along −X from uFP[2], so the second leg's outer
          // edge stays parallel to the X axis.
          Geometry.zDLCAD.Rotate.Point(ref uFP[2], 0, ref uFP[3]);

          // 端部
          uFP[4].X = uFP[3].X - iMaterial.WH;
          uFP[4].Y = uFP[3].Y;
          // The end face and the inner edge below use fixed 90 turns, mirroring the V case with
          // Angle 0.
          Geometry.zDLCAD.Rotate.Point(ref uFP[3], 90, ref uFP[4]);

          // 内側の曲げ始め点
          uFP[5].X = uFP[4].X;
          uFP[5].Y = uFP[4].Y - (iTempPiecePartsDataNetHook.UShape.Len2 - uR);
          Geometry.zDLCAD.Rotate.Point(ref uFP[4], 90, ref uFP[5]);

          uFP[6].X = uFP[1].X;
          uFP[6].Y = uFP[1].Y + iMaterial.WH;
          uFP[7].X = -iTempPiecePartsDataNetHook.UShape.Len1;
          uFP[7].Y = iMaterial.WH;

          // 線１
          Geometry.zDL_Line uLine;
          uLine = new Geometry.zDL_Line();
          uLine.Ps = uFP[0];
          uLine.Pe = uFP[1];
          uFigGroup.Figure.Add(new zLNSFDLiner.Types.Figure2D(uLine));

          // 円弧１
          Geometry.Arc2D uArc1;
          uArc1 = new Geometry.Arc2D();
          uArc1.Ps = uFP[1];
          uArc1.Pe = uFP[2];
          uArc1.Pc = uP1;
          uArc1.R = uR;
          uArc1.Direction = Geometry.Arc2D.ArcEnums.ArcDirection.CCW;
          uFigGroup.Figure.Add(new zLNSFDLiner.Types.Figure2D(uArc1));

          // 線２
          Geometry.zDL_Line uLine2;
          uLine2 = new Geometry.zDL_Line();
          uLine2.Ps = uFP[2];
          uLine2.Pe = uFP[3];
          uFigGroup.Figure.Add(new zLNSFDLiner.Types.Figure2D(uLine2));

          // 線３
          Geometry.zDL_Line uLine3;
          uLine3 = new Geometry.zDL_Line();
          uLine3.Ps = uFP[3];
          uLine3.Pe = uFP[4];
          uFigGroup.Figure.Add(new zLNSFDLiner.Types.Figure2D(uLine3));

          // 線４
          Geometry.zDL_Line uLine4;
          uLine4 = new Geometry.zDL_Line();
          uLine4.Ps = uFP[4];
          uLine4.Pe = uFP[5];
          uFigGroup.Figure.Add(new zLNSFDLiner.Types.Figure2D(uLine4));

          // 円弧２
          Geometry.Arc2D uArc2;
          uArc2 = new Geometry.Arc2D();
          uArc2.Ps = uFP[5];
          uArc2.Pe = uFP[6];
          uArc2.Pc = uP1;
          // The inner arc has the same centre uP1 and the inner Rad, and runs CW back toward the
          // first leg.
          uArc2.R = iTempPiecePartsDataNetHook.UShape.Rad;
          uArc2.Direction = Geometry.Arc2D.ArcEnums.ArcDirection.CW;
          uFigGroup.Figure.Add(new zLNSFDLiner.Types.Figure2D(uArc2));

          // 線５
          Geometry.zDL_Line uLine5;
          uLine5 = new Geometry.zDL_Line();
          uLine5.Ps = uFP[6];
          uLine5.Pe = uFP[7];
          uFigGroup.Figure.Add(new zLNSFDLiner.Types.Figure2D(uLine5));

          // 線６
          Geometry.zDL_Line uLine6;
          uLine6 = new Geometry.zDL_Line();
          uLine6.Ps = uFP[7];
          uLine6.Pe = uFP[0];
          uFigGroup.Figure.Add(new zLNSFDLiner.Types.Figure2D(uLine6));

          #region 部材寸法
          // The dimension anchors follow the V case exactly, reading Gap and the leg lengths from
          // UShape instead of VShape.
          if (iDimAdd)
          {
            Geometry.zDL_Point vNowDimPoint;
            // 長さＬ１
            vNowDimPoint = new Geometry.zDL_Point();
            ioDrawTempPieceOutArgs.DimWid.Add(uFP[0]);
            vNowDimPoint.X = 0;
            vNowDimPoint.Y = 0;
            ioDrawTempPieceOutArgs.DimWid.Add(vNowDimPoint);

            // 重複部材の間隔
            if (iTempPiecePartsDataNetHook.UShape.Gap > 0)
            {
              vNowDimPoint.X += iTempPiecePartsDataNetHook.UShape.Gap;
              ioDrawTempPieceOutArgs.DimWid.Add(vNowDimPoint);
            }

            // 長さＬ２
            ioDrawTempPieceOutArgs.DimHei.Add(uFP[3]);
            Geometry.zDLCAD.Move.PointOnLineH(iTempPiecePartsDataNetHook.UShape.Len2, ref uFP[3], ref uFP[2], ref vNowDimPoint);
            ioDrawTempPieceOutArgs.DimHei.Add(vNowDimPoint);

            // 外半径Ｒ１
            vNowDimPoint.X = -uR;
            vNowDimPoint.Y = uR;
            ioDrawTempPieceOutArgs.DimCir.Add(vNowDimPoint);
            Geometry.zDL_Line uLineDim1 = new Geometry.zDL_Line();
            uLineDim1.Ps = uFP[6];
            uLineDim1.Pe = uFP[7];
            Geometry.zDL_Line uLineDim2 = new Geometry.zDL_Line();
            uLineDim2.Ps = uFP[4];
            uLineDim2.Pe = uFP[5];
            Geometry.zDLCAD.Cross.LineToLine(ref uLineDim1, ref uLineDim2, ref vNowDimPoint);
            ioDrawTempPieceOutArgs.DimCir.Add(vNowDimPoint);

            // 外半径Ｒ２
            if (iTempPiecePartsDataNetHook.UShape.Len1 > iTempPiecePartsDataNetHook.UShape.Len2)
            {
              // This uses the same 0.8 × shorter-leg rule as the V hook. For example, Len1 100 and
              // Len2 60 give ratio 48 and an offset of 12.
              double uRatio = iTempPiecePartsDataNetHook.UShape.Len2 * 0.8;

              vNowDimPoint = uFP[7];
              vNowDimPoint.X = 0 - uRatio;
              ioDrawTempPieceOutArgs.DimCir.Add(vNowDimPoint);

              Geometry.zDLCAD.Move.PointOnLineH(iTempPiecePartsDataNetHook.UShape.Len2 - uRatio, ref uFP[4], ref uFP[5], ref vNowDimPoint);
              ioDrawTempPieceOutArgs.DimCir.Add(vNowDimPoint);
            }
            else if (iTempPiecePartsDataNetHook.UShape.Len2 > iTempPiecePartsDataNetHook.UShape.Len1)
            {
              double uRatio = iTempPiecePartsDataNetHook.UShape.Len1 * 0.8;

              vNowDimPoint = uFP[7];
              vNowDimPoint.X = 0 - uRatio;
              ioDrawTempPieceOutArgs.DimCir.Add(vNowDimPoint);

              Geometry.zDLCAD.Move.PointOnLineH(iTempPiecePartsDataNetHook.UShape.Len2 - uRatio, ref uFP[4], ref uFP[5], ref vNowDimPoint);
              ioDrawTempPieceOutArgs.DimCir.Add(vNowDimPoint);
            }
            else if (iTempPiecePartsDataNetHook.UShape.Len1 == iTempPiecePartsDataNetHook.UShape.Len2)
            {
              double uRatio = iTempPiecePartsDataNetHook.UShape.Len1 * 0.8;

              vNowDimPoint = uFP[7];
              vNowDimPoint.X = 0 - uRatio;
              ioDrawTempPieceOutArgs.DimCir.Add(vNowDimPoint);

              Geometry.zDLCAD.Move.PointOnLineH(iTempPiecePartsDataNetHook.UShape.Len2 - uRatio, ref uFP[4], ref uFP[5], ref vNowDimPoint);
              ioDrawTempPieceOutArgs.DimCir.Add(vNowDimPoint);
            }
          }
          #endregion

          // Each U hook gets one outline group, appended after its dimension anchors.
          ioDrawTempPieceOutArgs.FigGroup.Add(uFigGroup);
          break; 
        #endregion
      }
    }

    /// <summary>
    /// 既成部材部材の２次元データを作成する
    /// </summary>
    /// <param name="iTempPiecePartsDataBuiltReady">既成部材データ</param>
    /// <param name="iDimAdd">部材寸法を追加するか</param>
    /// <param name="ioDrawTempPieceOutArgs">既成部材２次元データの出力先</param>
    private static void DrawBuiltReady(TempPiecePartsData.BuiltReady iTempPiecePartsDataBuiltReady, Boolean iDimAdd, ref DrawTempPieceOutArgs ioDrawTempPieceOutArgs)
    {
      // 円周の中心位置座標
      Geometry.zDL_Point vPc;
      // The piece's outline is a flat base, two straight sides tangent to a top arc of radius Rad,
      // and a hole of Diameter centred on that arc. Dimension anchors are appended first. Slit
      // then decides whether the hole is drawn as a separate circle or merged into the outline
      // through a slit.
      vPc = new Geometry.zDL_Point();
      vPc.X = 0;
      // A centre height of Height − Rad makes the top of the arc reach exactly Height. For
      // example, Height 100 and Rad 30 give centre (0, 70).
      vPc.Y = iTempPiecePartsDataBuiltReady.Height - iTempPiecePartsDataBuiltReady.Rad;

      // 座標
      Geometry.zDL_Point[] vFP = new Geometry.zDL_Point[4];

      // 座標１
      vFP[0].X = -iTempPiecePartsDataBuiltReady.Width * 0.5;
      // The base corners sit at ±Width/2 on Y = 0, and the sides rise from them to the tangent
      // points.
      vFP[0].Y = 0;

      // 座標２
      vFP[1].X = iTempPiecePartsDataBuiltReady.Width * 0.5;
      vFP[1].Y = 0;

      // 座標３
      List<Geometry.zDL_Point> vTangPList1 = new List<Geometry.zDL_Point>();
      // Tang.PointToCirc gives the two tangent points from the right base corner. The larger-X one
      // lies on the right of the circle, which is where the right side must touch. If the list
      // does not hold exactly two points, vFP[2] keeps the value the new array gave it.
      Geometry.zDLCAD.Tang.PointToCirc(ref vFP[1], ref vPc, iTempPiecePartsDataBuiltReady.Rad, ref vTangPList1);
      if (vTangPList1.Count == 2)
      {
        // X値が大きい方が正解
        if (vTangPList1[0].X > vTangPList1[1].X)
        {
          vFP[2] = vTangPList1[0];
        }
        else
        {
          vFP[2] = vTangPList1[1];
        }
      }

      // 座標４
      List<Geometry.zDL_Point> vTangPList2 = new List<Geometry.zDL_Point>();
      // The left side works the same way from the left base corner. vFP[3] likewise keeps its
      // initial value unless two points come back.
      Geometry.zDLCAD.Tang.PointToCirc(ref vFP[0], ref vPc, iTempPiecePartsDataBuiltReady.Rad, ref vTangPList2);
      if (vTangPList2.Count == 2)
      {
        // X値が小さい方が正解
        if (vTangPList2[0].X < vTangPList2[1].X)
        {
          vFP[3] = vTangPList2[0];
        }
        else
        {
          vFP[3] = vTangPList2[1];
        }
      }

      // 部材寸法
      if (iDimAdd)
      {
        Geometry.zDL_Point vNowDimPoint;

        // 外径直径
        vNowDimPoint = vPc;
        // The hole anchor is a point Diameter/2 right of the centre, turned about vPc by −60 onto
        // the hole's edge. It is the only DimCir point this method adds.
        vNowDimPoint.X = vNowDimPoint.X + (iTempPiecePartsDataBuiltReady.Diameter * 0.5);
        Geometry.zDLCAD.Rotate.Point(ref vPc, -60, ref vNowDimPoint);
        ioDrawTempPieceOutArgs.DimCir.Add(vNowDimPoint);

        // 全幅ｘ
        vNowDimPoint.X = vFP[0].X;
        // DimWid receives four points in order: (left edge, Height), the arc top (0, Height),
        // (right edge, Height) and the arc bottom (0, Height − 2·Rad). With Width 80, Height 100
        // and Rad 30 these are (-40, 100), (0, 100), (40, 100) and (0, 40).
        vNowDimPoint.Y = iTempPiecePartsDataBuiltReady.Height;
        ioDrawTempPieceOutArgs.DimWid.Add(vNowDimPoint);

        // Ｒ寸法ｘ
        vNowDimPoint = vPc;
        vNowDimPoint.Y = vNowDimPoint.Y + iTempPiecePartsDataBuiltReady.Rad;
        ioDrawTempPieceOutArgs.DimWid.Add(vNowDimPoint);

        // 最大幅ｘ
        vNowDimPoint.X = vFP[1].X;
        vNowDimPoint.Y = iTempPiecePartsDataBuiltReady.Height;
        ioDrawTempPieceOutArgs.DimWid.Add(vNowDimPoint);

        // Ｒ寸法ｙ
        vNowDimPoint = vPc;
        vNowDimPoint.Y = vNowDimPoint.Y - iTempPiecePartsDataBuiltReady.Rad;
        ioDrawTempPieceOutArgs.DimWid.Add(vNowDimPoint);

        // 左上がりテーパ
        ioDrawTempPieceOutArgs.DimHei.Add(vFP[0]);

        // 高さＨ
        vNowDimPoint = vPc;
        // DimHei gets the base left corner, then the left edge at the centre height, then the left
        // edge at Height.
        vNowDimPoint.X = vFP[0].X;
        ioDrawTempPieceOutArgs.DimHei.Add(vNowDimPoint);
        vNowDimPoint.Y = iTempPiecePartsDataBuiltReady.Height;
        ioDrawTempPieceOutArgs.DimHei.Add(vNowDimPoint);

        // 中心線
        vNowDimPoint.X = 0;
        // The centre lines are a vertical pair from 10 below the base to 10 above the arc top
        // (Height + 10), then a horizontal pair across the base width at the centre height.
        vNowDimPoint.Y = -10;
        ioDrawTempPieceOutArgs.Center.Add(vNowDimPoint);
        vNowDimPoint = vPc;
        vNowDimPoint.Y = vNowDimPoint.Y + (iTempPiecePartsDataBuiltReady.Rad + 10);
        ioDrawTempPieceOutArgs.Center.Add(vNowDimPoint);
        vNowDimPoint = vPc;
        vNowDimPoint.X = vFP[0].X;
        ioDrawTempPieceOutArgs.Center.Add(vNowDimPoint);
        vNowDimPoint.X = vFP[1].X;
        ioDrawTempPieceOutArgs.Center.Add(vNowDimPoint);
      }

      // Any Slit value other than the two handled adds no figure groups, although the dimension
      // anchors above are already in the output.
      switch (iTempPiecePartsDataBuiltReady.Slit)
      {
        case MasterDataStore.Enums.TempPiece.HangBuiltSlit.None2:
          #region 一文字
          // 図形グループ１
          FigGroup vFigGroup = new FigGroup();

          // None2 draws two groups. The first is the closed outline: base, right side, top arc
          // (CCW, radius Rad) and left side. The second is a separate full circle for the hole.
          Geometry.zDL_Line vLine;
          vLine = new Geometry.zDL_Line();
          vLine.Ps = vFP[0];
          vLine.Pe = vFP[1];
          vFigGroup.Figure.Add(new zLNSFDLiner.Types.Figure2D(vLine));

          Geometry.zDL_Line vLine2;
          vLine2 = new Geometry.zDL_Line();
          vLine2.Ps = vFP[1];
          vLine2.Pe = vFP[2];
          vFigGroup.Figure.Add(new zLNSFDLiner.Types.Figure2D(vLine2));

          Geometry.Arc2D vArc;
          vArc = new Geometry.Arc2D();
          vArc.Ps = vFP[2];
          vArc.Pe = vFP[3];
          vArc.Pc = vPc;
          vArc.R = iTempPiecePartsDataBuiltReady.Rad;
          vArc.Direction = Geometry.Arc2D.ArcEnums.ArcDirection.CCW;
          vFigGroup.Figure.Add(new zLNSFDLiner.Types.Figure2D(vArc));

          Geometry.zDL_Line vLine3;
          vLine3 = new Geometry.zDL_Line();
          vLine3.Ps = vFP[3];
          vLine3.Pe = vFP[0];
          vFigGroup.Figure.Add(new zLNSFDLiner.Types.Figure2D(vLine3));

          ioDrawTempPieceOutArgs.FigGroup.Add(vFigGroup);


          // 図形グループ２
          FigGroup vFigGroup2 = new FigGroup();

          Geometry.zDL_Circ vCirc;
          vCirc = new Geometry.zDL_Circ();
          // 円周の中心位置座標
          vCirc.Pc = vPc;
          // 半径
          vCirc.R = iTempPiecePartsDataBuiltReady.Diameter * 0.5;
          vFigGroup2.Figure.Add(new zLNSFDLiner.Types.Figure2D(vCirc));

          ioDrawTempPieceOutArgs.FigGroup.Add(vFigGroup2);
          #endregion
          break;
        case MasterDataStore.Enums.TempPiece.HangBuiltSlit.Arched:
          #region スリット有り(半円)
          // 座標
          Geometry.zDL_Point[] vFP2 = new Geometry.zDL_Point[4];

          //座標１
          vFP2[0].X = -1;
          // The slit edges are fixed at X = −1 and X = 1, so the slit is 2 wide whatever the hole
          // Diameter or piece Width.
          vFP2[0].Y = 0;

          // 円周
          Geometry.zDL_Circ vCirc2;
          vCirc2 = new Geometry.zDL_Circ();
          // 円周の中心位置座標
          vCirc2.Pc = vPc;
          // 半径
          vCirc2.R = iTempPiecePartsDataBuiltReady.Diameter * 0.5;

          // 直線
          Geometry.zDL_Line vTrimLine1;
          // Each slit edge stops where the vertical line from the base to the centre height meets
          // the hole circle. Only crossings below the centre matter, so the lower Y is kept.
          // Example: a hole centre at Y 70 with Diameter 20 gives crossings near 70 ± 9.95 at X =
          // −1, and vFP2[1] takes about 60.05.
          vTrimLine1 = new Geometry.zDL_Line();
          vTrimLine1.Ps = vFP2[0];
          // Y軸の錘が一致しないといけないのでこうする
          vTrimLine1.Pe.X = -1;
          vTrimLine1.Pe.Y = vPc.Y;

          //　交点を抽出
          List<Geometry.zDL_Point> vCrossP1 = new List<Geometry.zDL_Point>();
          Geometry.zDLCAD.Cross.LineToCirc(ref vTrimLine1, ref vCirc2, ref vCrossP1);

          // If LineToCirc does not return exactly two points, vFP2[1] keeps its initial array
          // value.
          if (vCrossP1.Count == 2)
          {
            // Y値が小さい方が正解
            if (vCrossP1[0].Y > vCrossP1[1].Y)
            {
              vFP2[1] = vCrossP1[1];
            }
            else
            {
              vFP2[1] = vCrossP1[0];
            }
          }

          // 直線
          Geometry.zDL_Line vTrimLine2;
          vTrimLine2 = new Geometry.zDL_Line();
          // The right slit edge mirrors the left one at X = 1, and vFP2[2] is its lower crossing
          // with the hole.
          vTrimLine2.Ps.X = 1;
          vTrimLine2.Ps.Y = 0;
          // Y軸の錘が一致しないといけないのでこうする
          vTrimLine2.Pe.X = 1;
          vTrimLine2.Pe.Y = vPc.Y;

          //　交点を抽出
          List<Geometry.zDL_Point> vCrossP2 = new List<Geometry.zDL_Point>();
          Geometry.zDLCAD.Cross.LineToCirc(ref vTrimLine2, ref vCirc2, ref vCrossP2);

          if (vCrossP2.Count == 2)
          {
            // Y値が小さい方が正解
            if (vCrossP2[0].Y > vCrossP2[1].Y)
            {
              vFP2[2] = vCrossP2[1];
            }
            else
            {
              vFP2[2] = vCrossP2[0];
            }
          }

          // This is the right slit edge's foot on the base.
          vFP2[3].X = 1;
          vFP2[3].Y = 0;

          // 図形グループ１
          FigGroup vFigGroup4 = new FigGroup();

          // Arched merges everything into one closed group of nine figures. The path runs along
          // the base from the left corner to the slit foot, up the left slit edge, around the
          // hole, down the right slit edge and on to the right corner. It then follows the outer
          // outline as in None2.
          Geometry.zDL_Line vLine4;
          vLine4 = new Geometry.zDL_Line();
          vLine4.Ps = vFP[0];
          vLine4.Pe = vFP2[0];
          vFigGroup4.Figure.Add(new zLNSFDLiner.Types.Figure2D(vLine4));

          Geometry.zDL_Line vLine5;
          vLine5 = new Geometry.zDL_Line();
          vLine5.Ps = vFP2[0];
          vLine5.Pe = vFP2[1];
          vFigGroup4.Figure.Add(new zLNSFDLiner.Types.Figure2D(vLine5));

          Geometry.Arc2D vArc3;
          vArc3 = new Geometry.Arc2D();
          vArc3.Ps = vFP2[1];
          vArc3.Pe = vFP2[2];
          vArc3.Pc = vPc;
          vArc3.R = iTempPiecePartsDataBuiltReady.Diameter * 0.5;
          // The hole arc runs CW from the left slit edge to the right one, the opposite sense to
          // the outer CCW arc, around the same centre vPc with radius Diameter/2.
          vArc3.Direction = Geometry.Arc2D.ArcEnums.ArcDirection.CW;
          vFigGroup4.Figure.Add(new zLNSFDLiner.Types.Figure2D(vArc3));

          Geometry.zDL_Line vLine6;
          vLine6 = new Geometry.zDL_Line();
          vLine6.Ps = vFP2[2];
          vLine6.Pe = vFP2[3];
          vFigGroup4.Figure.Add(new zLNSFDLiner.Types.Figure2D(vLine6));

          Geometry.zDL_Line vLine7;
          vLine7 = new Geometry.zDL_Line();
          vLine7.Ps = vFP2[3];
          vLine7.Pe = vFP[1];
          vFigGroup4.Figure.Add(new zLNSFDLiner.Types.Figure2D(vLine7));

          Geometry.zDL_Line vLine8;
          vLine8 = new Geometry.zDL_Line();
          vLine8.Ps = vFP[1];
          vLine8.Pe = vFP[2];
          vFigGroup4.Figure.Add(new zLNSFDLiner.Types.Figure2D(vLine8));

          Geometry.Arc2D vArc4;
          vArc4 = new Geometry.Arc2D();
          vArc4.Ps = vFP[2];
          vArc4.Pe = vFP[3];
          vArc4.Pc = vPc;
          vArc4.R = iTempPiecePartsDataBuiltReady.Rad;
          vArc4.Direction = Geometry.Arc2D.ArcEnums.ArcDirection.CCW;
          vFigGroup4.Figure.Add(new zLNSFDLiner.Types.Figure2D(vArc4));

          Geometry.zDL_Line vLine9;
          vLine9 = new Geometry.zDL_Line();
          vLine9.Ps = vFP[3];
          vLine9.Pe = vFP[0];
          vFigGroup4.Figure.Add(new zLNSFDLiner.Types.Figure2D(vLine9));

          // No separate circle group is added here, because the hole is part of the outline.
          ioDrawTempPieceOutArgs.FigGroup.Add(vFigGroup4);
          #endregion
          break;
      }
    }
    /// <summary>
    /// 仮設物配置位置用　PL Hの２次元データを作成する
    /// </summary>
    /// <param name="iTempPiecePartsDataBuiltPL1">既成部材データ(仮設物配置位置用　PL Hの形状)</param>
    /// <param name="iDimAdd">部材寸法を追加するか</param>
    /// <param name="ioDrawTempPieceOutArgs">既成部材２次元データの出力先</param>
    private static void DrawBuiltPlate(TempPiecePartsData.BuiltPL1 iTempPiecePartsDataBuiltPL1, Boolean iDimAdd, ref DrawTempPieceOutArgs ioDrawTempPieceOutArgs)
    {
      #region 版(PL部材)
      // 図形グループ１
      FigGroup vPLFigGroup = new FigGroup();

      // 座標
      Geometry.zDL_Point[] vPLFP = new Geometry.zDL_Point[4];

      // 座標１
      vPLFP[0].X = -iTempPiecePartsDataBuiltPL1.PLWidth * 0.5;
      // The plate is a rectangle PLWidth wide and PLHeight high, standing on Y = 0 and centred on
      // X = 0, with a round hole of Diameter at mid height. Dimension anchors come before the
      // outline group is appended, and the hole circle goes in a second group.
      vPLFP[0].Y = 0;

      // 座標２
      vPLFP[1].X = iTempPiecePartsDataBuiltPL1.PLWidth * 0.5;
      vPLFP[1].Y = 0;

      // 座標３
      vPLFP[2].X = iTempPiecePartsDataBuiltPL1.PLWidth * 0.5;
      vPLFP[2].Y = iTempPiecePartsDataBuiltPL1.PLHeight;

      // 座標４
      vPLFP[3].X = -iTempPiecePartsDataBuiltPL1.PLWidth * 0.5;
      vPLFP[3].Y = iTempPiecePartsDataBuiltPL1.PLHeight;

      // 直線
      for (int vNo = 0; vNo < vPLFP.Length; ++vNo)
      {
        // Each corner connects to the next and the last wraps back to the first, giving four
        // lines: base, right side, top and left side.
        Geometry.zDL_Line vLine;
        vLine = new Geometry.zDL_Line();
        vLine.Ps = vPLFP[vNo];
        if (vNo == vPLFP.Length - 1)
        {
          vLine.Pe = vPLFP[0];
        }
        else
        {
          vLine.Pe = vPLFP[vNo + 1];
        }

        vPLFigGroup.Figure.Add(new zLNSFDLiner.Types.Figure2D(vLine));
      }

      // 円周の中心位置座標
      Geometry.zDL_Point vPc;

      // 部材寸法
      if (iDimAdd)
      {
        // 円周の中心位置座標
        vPc = new Geometry.zDL_Point();
        // vPc is only set when dimensions are requested. The hole circle below works out the same
        // centre (0, PLHeight/2) on its own.
        vPc.X = 0;
        vPc.Y = iTempPiecePartsDataBuiltPL1.PLHeight * 0.5;

        Geometry.zDL_Point vNowDimPoint;

        // 外径直径
        vNowDimPoint = vPc;
        // The hole anchor sits on its edge, Diameter/2 from vPc turned by −60, and is followed by
        // the origin (0, 0) as a second DimCir point.
        vNowDimPoint.X = vNowDimPoint.X + (iTempPiecePartsDataBuiltPL1.Diameter * 0.5);
        Geometry.zDLCAD.Rotate.Point(ref vPc, -60, ref vNowDimPoint);
        ioDrawTempPieceOutArgs.DimCir.Add(vNowDimPoint);
        vNowDimPoint = new Geometry.zDL_Point();
        vNowDimPoint.X = 0;
        vNowDimPoint.Y = 0;
        ioDrawTempPieceOutArgs.DimCir.Add(vNowDimPoint);

        // 全幅ｘ
        ioDrawTempPieceOutArgs.DimWid.Add(vPLFP[3]);
        // DimWid gets three points along the top: the top left corner, (0, PLHeight) and the top
        // right corner.
        vNowDimPoint.X = 0;
        vNowDimPoint.Y = iTempPiecePartsDataBuiltPL1.PLHeight;
        ioDrawTempPieceOutArgs.DimWid.Add(vNowDimPoint);

        // 最大幅ｘ
        ioDrawTempPieceOutArgs.DimWid.Add(vPLFP[2]);

        // 左上がりテーパ
        ioDrawTempPieceOutArgs.DimHei.Add(vPLFP[0]);

        // 高さＨ
        vNowDimPoint = vPLFP[0];
        // DimHei gets the base left corner, the left edge at mid height and the top left corner.
        vNowDimPoint.Y = iTempPiecePartsDataBuiltPL1.PLHeight * 0.5;        
        ioDrawTempPieceOutArgs.DimHei.Add(vNowDimPoint);
        ioDrawTempPieceOutArgs.DimHei.Add(vPLFP[3]);

        // 直線端
        vNowDimPoint.X = iTempPiecePartsDataBuiltPL1.PLWidth * 0.5;
        // vNowDimPoint still holds Y = PLHeight/2, so this third DimCir point is the right edge at
        // mid height.
        ioDrawTempPieceOutArgs.DimCir.Add(vNowDimPoint);

        // 中心線
        vNowDimPoint = vPc;
        // The centre lines reach 10 beyond the plate on every side. For example, PLWidth 60 and
        // PLHeight 40 give (0, −10) and (0, 50), then (−40, 20) and (40, 20).
        vNowDimPoint.Y = -10;
        ioDrawTempPieceOutArgs.Center.Add(vNowDimPoint);
        vNowDimPoint = vPc;
        vNowDimPoint.Y = vNowDimPoint.Y + (iTempPiecePartsDataBuiltPL1.PLHeight * 0.5 + 10);
        ioDrawTempPieceOutArgs.Center.Add(vNowDimPoint);
        vNowDimPoint = vPc;
        vNowDimPoint.X = -(iTempPiecePartsDataBuiltPL1.PLWidth * 0.5) - 10;
        ioDrawTempPieceOutArgs.Center.Add(vNowDimPoint);
        vNowDimPoint.X = (iTempPiecePartsDataBuiltPL1.PLWidth * 0.5) + 10;
        ioDrawTempPieceOutArgs.Center.Add(vNowDimPoint);
      }

      
      // Adding
      ioDrawTempPieceOutArgs.FigGroup.Add(vPLFigGroup);
      #endregion

      #region 円形吊穴
      // 図形グループ２
      FigGroup vPLFigGroup2 = new FigGroup();

      // 吊穴
      Geometry.zDL_Circ circ;
      // The hole circle is its own second group, centred at mid height with radius Diameter/2, and
      // is added whether or not dimensions were requested.
      circ = new Geometry.zDL_Circ();
      // 円周の中心位置座標
      circ.Pc.X = 0;
      circ.Pc.Y = iTempPiecePartsDataBuiltPL1.PLHeight * 0.5;
      // 半径
      circ.R = iTempPiecePartsDataBuiltPL1.Diameter * 0.5;
      vPLFigGroup2.Figure.Add(new zLNSFDLiner.Types.Figure2D(circ));

      // Adding
      ioDrawTempPieceOutArgs.FigGroup.Add(vPLFigGroup2);
      #endregion
    } 
    #endregion
  }
}
