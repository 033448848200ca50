/*
 * Draws the side and edge geometry of a steel material into a SteelFrame drawing document and
 * stores the ID of each entity it adds on the caller's drawing-data object, so later steps can
 * find them. DrawSideLines turns the left and right point chains and the classified material lines
 * into base lines, surface lines, weld-end trims and closing lines. It uses GetAdjacentValue to
 * take a bevel angle from the neighbouring face. GetMatDrawEdge is the entry for edge parts: it
 * copies the material lines into outMatLine, then either outlines a plain rectangle (face 0) or
 * dispatches by part kind, with DrawEdgeLines handling Edge_Hago. Geometry is edited in place on
 * shared line objects, so the order of trimming, output and direction restoring matters.
 */
using System;
using System.Collections.Generic;
using DLTyp = Geometry;
using DLCAD = Geometry.zDLCAD;
using SFDoc = SteelFrame.DrawingDocument;
using SFTyp = SteelFrame.DrawingDocument.DocumentTypes;
using SFEnm = SteelFrame.DrawingDocument.DocumentEnums;
using SFBzEnm = SteelFrame.BarModel.BarEnums;
using SFComWeld = SteelFrame.WeldCommon;
using SFComWeldTyp = SteelFrame.WeldCommon.WeldModel;
using zLNBzMstTyp = LN.SteelMaster.Models;
using zLNBzMstEnm = LN.SteelMaster.Enums;
using zLNSFDLinerTyp = LN.zLNSFDLiner.Types;
using zLNSFDLinerEnm = LN.zLNSFDLiner.Enums;
using zLNMaterialSideTyp = LN.zLNMaterialSide.Types;
using zLNMaterialSideEnm = LN.zLNMaterialSide.Enums;
using HagoWeldKind = LN.SteelMaster.Enums.CommonEnums.HagoWeldKind;

namespace LN
{
public partial class zLNDrawMaterial
{
  /// <summary>材料描画</summary>
  private static void DrawSideLines(ref DrawTypes.MatDrawSide side
                       , ref zLNMaterialSideTyp.DataMatDrawD drawData
                       , ref zLNMaterialSideTyp.MatLineInfo lineInfo
                       , ref zLNSFDLinerTyp.MaterialConWeld weldL
                       , ref zLNSFDLinerTyp.MaterialConWeld weldR
                       , byte link
                       , ref Dictionary<byte, double> bevelL
                       , ref Dictionary<byte, double> bevelR
                       , ref SFDoc f6x)
  {
    // closeL and closeR start from the side's close flags. A value of 1 means a closing line is
    // drawn at that end, and the weld trimming below also runs only for ends whose flag is still
    // 1.
    byte closeL = side.LfClose;
    byte closeR = side.RgClose;

    // When link is nonzero, an end that has its own edge data is drawn by DrawEdge, and its close
    // flag is cleared, so that end gets neither a closing line nor a weld trim below.
    if (link != 0)
    {
      //板端面あり?
      if (side.LfEdge != null)
      {
        //描画(閉じる線のみ)
        DrawEdge(0, ref side, ref drawData, ref lineInfo, ref f6x);
        closeL = 0;
      }
      if (side.RgEdge != null)
      {
        //描画(閉じる線のみ)
        DrawEdge(1, ref side, ref drawData, ref lineInfo, ref f6x);
        closeR = 0;
      }
    }

    // Left base lines are one segment per consecutive pair of PosL points, so three points give
    // two segments. Later code reads dliL[0] and the last entry without a count check, so PosL
    // needs at least two points.
    List<DLTyp.zDL_Line> dliL = new List<DLTyp.zDL_Line>();
    for (int sp2 = 0; sp2 < drawData.PosL.Count - 1; sp2++)
      dliL.Add(new DLTyp.zDL_Line(drawData.PosL[sp2], drawData.PosL[sp2 + 1]));

    SFTyp.FHeader fhLs = null;
    byte typLs = 0;                                     //線種(0:実線 1:点線)
    SFTyp.FHeader fhLi = null;
    byte typLi = 0;
    List<DLTyp.zDL_Line> dliLs = new List<DLTyp.zDL_Line>();
    List<DLTyp.zDL_Line> dliLi = new List<DLTyp.zDL_Line>();
    // With FaceNo 0 both surface lists stay empty and their headers stay null, so nothing is
    // output for them and the single-segment end lines are chosen further down.
    if (side.FaceNo != 0)     //材料幅通り＝両面なし
    {
      for (int sp2 = 0; sp2 < lineInfo.MatLineL.Count; sp2++)
      {
        // Lines of kind FLG_In2 go to the inner list dliLi, all others to dliLs. Only the first
        // line of each group picks the header and type code (Dot gives FHeader_Dot and 1,
        // otherwise FHeader_Solid and 0), so every later line of that group is drawn in that style
        // whatever its own LineKind.
        if (lineInfo.MatLineL[sp2].TKind != zLNMaterialSideEnm.TKind.FLG_In2)
        {
          dliLs.Add(new DLTyp.zDL_Line(lineInfo.MatLineL[sp2].Line));
          if (fhLs == null)
          {
            if (lineInfo.MatLineL[sp2].LineKind == SFEnm.LineKind.Dot)
            {
              fhLs = drawData.FHeader_Dot;
              typLs = 1;
            }
            else
            {
              fhLs = drawData.FHeader_Solid;
              typLs = 0;
            }
          }
        }
        else
        {
          dliLi.Add(new DLTyp.zDL_Line(lineInfo.MatLineL[sp2].Line));
          if (fhLi == null)
          {
            if (lineInfo.MatLineL[sp2].LineKind == SFEnm.LineKind.Dot)
            {
              fhLi = drawData.FHeader_Dot;
              typLi = 1;
            }
            else
            {
              fhLi = drawData.FHeader_Solid;
              typLi = 0;
            }
          }
        }
      }
    }

    // Right base lines are built from PosR the same way, with the same two-point minimum.
    List<DLTyp.zDL_Line> dlbR = new List<DLTyp.zDL_Line>();
    for (int sp2 = 0; sp2 < drawData.PosR.Count - 1; sp2++)
      dlbR.Add(new DLTyp.zDL_Line(drawData.PosR[sp2], drawData.PosR[sp2 + 1]));

    SFTyp.FHeader fhRs = null;
    byte typRs = 0;
    SFTyp.FHeader fhRi = null;
    byte typRi = 0;
    List<DLTyp.zDL_Line> dlbRs = new List<DLTyp.zDL_Line>();
    List<DLTyp.zDL_Line> dlbRi = new List<DLTyp.zDL_Line>();
    // Same split into surface and FLG_In2 inner lines as on the left, for MatLineR.
    if (side.FaceNo != 0)     //材料幅通り＝両面なし
    {
      for (int sp2 = 0; sp2 < lineInfo.MatLineR.Count; sp2++)
      {
        if (lineInfo.MatLineR[sp2].TKind != zLNMaterialSideEnm.TKind.FLG_In2)
        {
          dlbRs.Add(new DLTyp.zDL_Line(lineInfo.MatLineR[sp2].Line));
          if (fhRs == null)
          {
            if (lineInfo.MatLineR[sp2].LineKind == SFEnm.LineKind.Dot)
            {
              fhRs = drawData.FHeader_Dot;
              typRs = 1;
            }
            else
            {
              fhRs = drawData.FHeader_Solid;
              typRs = 0;
            }
          }
        }
        else
        {
          dlbRi.Add(new DLTyp.zDL_Line(lineInfo.MatLineR[sp2].Line));
          if (fhRi == null)
          {
            if (lineInfo.MatLineR[sp2].LineKind == SFEnm.LineKind.Dot)
            {
              fhRi = drawData.FHeader_Dot;
              typRi = 1;
            }
            else
            {
              fhRi = drawData.FHeader_Solid;
              typRi = 0;
            }
          }
        }
      }
    }
    //溶接線図形
    for (int sp2 = 0; sp2 < 2; sp2++)
    {
      // Pass 0 handles the start end of the side, pass 1 the far end, each with its own weld
      // connection and bevel table.
      zLNSFDLinerTyp.MaterialConWeld conWeld;
      Dictionary<byte, double> bevel;
      if (sp2 == 0)
      {
        // The start end is skipped when DrawWeldInfo is 3 or its close flag is not 1. The far end
        // is skipped when DrawWeldInfo is 2 or closeR is not 1.
        if ((side.DrawWeldInfo == 3 || closeL != 1)) continue;
        conWeld = weldL;
        bevel = bevelL;
      }
      else
      {
        if ((side.DrawWeldInfo == 2 || closeR != 1)) continue;
        conWeld = weldR;
        bevel = bevelR;
      }

      // A null connection weld leaves the lines at that end untrimmed.
      if (conWeld != null)
      {
        //板厚器械データ取得
        zLNMaterialRect.GetMatMaxThick(ref drawData.Material, out double edThk, out int edThkIndex);
        // Weld data is looked up with the thickest plate of the material. Its GapNum and Sta1
        // drive the gap offset and the bevel below.
        SFComWeldTyp.Item weld = SFComWeld.Get.WeldInfo(conWeld.FLG_WeldBuiIndex, conWeld.FLG_WeldMethodID, edThk, conWeld.FLG_WeldBui, conWeld.FLG_WeldGapHalf, -1);

        DLTyp.zDL_Line dlAppL = null;
        DLTyp.zDL_Line dlMatL = null;
        DLTyp.zDL_Line dlAppLs = null;
        DLTyp.zDL_Line dlAppR = null;
        DLTyp.zDL_Line dlMatR = null;
        DLTyp.zDL_Line dlAppRs = null;
        // zDL_Line is a reference type, so dlAppL and the others are the same objects held in the
        // lists. Every trim below therefore changes the lines that are output later. dlMatL and
        // dlMatR take the FLG_In2 inner entries.
        if (sp2 == 0)
        {
          dlAppL = dliL[0];
          if (dliLs.Count != 0) dlAppLs = dliLs[0];
          if (dliLi.Count != 0) dlMatL = dliLi[0];
          dlAppR = dlbR[0];
          if (dlbRs.Count != 0) dlAppRs = dlbRs[0];
          if (dlbRi.Count != 0) dlMatR = dlbRi[0];
        }
        else
        {
          // On the far end the last segment of each list is taken and then reversed. In both
          // passes Ps is then the point at the end being welded, so the trimming code always moves
          // Ps.
          dlAppL = dliL[dliL.Count - 1];
          if (dliLs.Count != 0) dlAppLs = dliLs[dliLs.Count - 1];
          if (dliLi.Count != 0) dlMatL = dliLi[dliLi.Count - 1];
          dlAppR = dlbR[dlbR.Count - 1];
          if (dlbRs.Count != 0) dlAppRs = dlbRs[dlbRs.Count - 1];
          if (dlbRi.Count != 0) dlMatR = dlbRi[dlbRi.Count - 1];

          //左上と右上合わせるため向き反転
          DLTyp.zDL_Point.Swap(ref dlAppL.Ps, ref dlAppL.Pe);
          if (dlAppLs != null) DLTyp.zDL_Point.Swap(ref dlAppLs.Ps, ref dlAppLs.Pe);
          if (dlMatL != null) DLTyp.zDL_Point.Swap(ref dlMatL.Ps, ref dlMatL.Pe);
          DLTyp.zDL_Point.Swap(ref dlAppR.Ps, ref dlAppR.Pe);
          if (dlAppRs != null) DLTyp.zDL_Point.Swap(ref dlAppRs.Ps, ref dlAppRs.Pe);
          if (dlMatR != null) DLTyp.zDL_Point.Swap(ref dlMatR.Ps, ref dlMatR.Pe);
        }

        //溶接線(隙間考慮)
        DLTyp.zDL_Line dliWeld_A = null;
        // With gap drawing on and a nonzero GapNum, the weld line from the left base start to the
        // right base start is offset by the gap, with dlAppL.Pe passed as well. Otherwise it joins
        // the two start points directly.
        if (side.DrawWeldGap == 1 && !DLCAD.Comp.Dbl(weld.GapNum, 0))
          DLCAD.Offset.Line(weld.GapNum, ref dlAppL.Ps, ref dlAppR.Ps, ref dlAppL.Pe, ref dliWeld_A);
        else
          dliWeld_A = new DLTyp.zDL_Line(ref dlAppL.Ps, ref dlAppR.Ps);

        //線交点
        DLTyp.zDL_Point dliCr = new DLTyp.zDL_Point();
        // dliCr receives the intersections in the plain branch and dliCr2 in the section-steel
        // branch.
        DLTyp.zDL_Point dliCr2 = new DLTyp.zDL_Point();
        //形鋼以外
        if (drawData.Material.Shape != SFBzEnm.Shape.Angle1 &&
            drawData.Material.Shape != SFBzEnm.Shape.Angle2 &&
            drawData.Material.Shape != SFBzEnm.Shape.FuneRoll &&
            drawData.Material.Shape != SFBzEnm.Shape.Channel &&
            drawData.Material.Shape != SFBzEnm.Shape.ToteStr &&
            drawData.Material.Shape != SFBzEnm.Shape.I板 ||
            side.FaceNo == 0)
        {
          // Because && binds tighter than ||, this branch runs for any shape outside the six
          // section shapes, or for FaceNo 0. Each of the six lines that exists has its start moved
          // to where it meets the weld line. When LineToLine finds no intersection, the line keeps
          // its start.
          if (DLCAD.Cross.LineToLine(ref dlAppL, ref dliWeld_A, ref dliCr))
            dlAppL.Ps = dliCr;
          if (dlAppLs != null)
          {
            if (DLCAD.Cross.LineToLine(ref dlAppLs, ref dliWeld_A, ref dliCr))
              dlAppLs.Ps = dliCr;
          }
          if (dlMatL != null)
          {
            if (DLCAD.Cross.LineToLine(ref dlMatL, ref dliWeld_A, ref dliCr))
              dlMatL.Ps = dliCr;
          }
          if (DLCAD.Cross.LineToLine(ref dlAppR, ref dliWeld_A, ref dliCr))
            dlAppR.Ps = dliCr;
          if (dlAppRs != null)
          {
            if (DLCAD.Cross.LineToLine(ref dlAppRs, ref dliWeld_A, ref dliCr))
              dlAppRs.Ps = dliCr;
          }
          if (dlMatR != null)
          {
            if (DLCAD.Cross.LineToLine(ref dlMatR, ref dliWeld_A, ref dliCr))
              dlMatR.Ps = dliCr;
          }
        }
        else
        {
          //形鋼は材料幅通りの端点から垂線を下ろした位置
          if (dlAppLs != null)
          {
            // For section shapes only the surface lines meet the weld line. The base start is then
            // put at the foot of the perpendicular from the trimmed surface start. The inner lines
            // are not trimmed, and a base line without a surface line keeps its start.
            if (DLCAD.Cross.LineToLine(ref dlAppLs, ref dliWeld_A, ref dliCr2))
              dlAppLs.Ps = dliCr2;
            DLCAD.Cross.PointToLine(ref dlAppLs.Ps, ref dlAppL.Ps, ref dlAppL.Pe, ref dliCr2);
            dlAppL.Ps = dliCr2;
          }

          if (dlAppRs != null)
          {
            if (DLCAD.Cross.LineToLine(ref dlAppRs, ref dliWeld_A, ref dliCr2))
              dlAppRs.Ps = dliCr2;
            DLCAD.Cross.PointToLine(ref dlAppRs.Ps, ref dlAppR.Ps, ref dlAppR.Pe, ref dliCr2);
            dlAppR.Ps = dliCr2;
          }
        }

        //開先角度
        if (side.DrawWeldSta == 1 && !DLCAD.Comp.Dbl(weld.Sta1, 0) && side.FaceNo != 0)
        {
          if (drawData.Material.Shape == SFBzEnm.Shape.Angle1 ||
              drawData.Material.Shape == SFBzEnm.Shape.Angle2 ||
              drawData.Material.Shape == SFBzEnm.Shape.FuneRoll ||
              drawData.Material.Shape == SFBzEnm.Shape.Channel ||
              drawData.Material.Shape == SFBzEnm.Shape.ToteStr ||
              drawData.Material.Shape == SFBzEnm.Shape.I板)
          {
            // The bevel applies only to section shapes with both surface lines present. Any other
            // case keeps the trims above.
            if (dlAppLs != null && dlAppRs != null)
            {
              //回転して交点
              double rotAng = weld.Sta1;
              // The angle defaults to Sta1 and is replaced by the previous face's bevel (side 0)
              // when the table has one. In each pass the left and right angles get opposite signs,
              // and the signs swap between passes because the far-end lines are reversed.
              GetAdjacentValue(ref bevel, side.FaceNo, 0, ref rotAng);
              if (sp2 == 0) rotAng = -rotAng;

              DLTyp.zDL_Line ln1 = new DLTyp.zDL_Line(ref dlAppLs.Ps, ref dlAppL.Ps);
              // ln1 runs from the surface start to the base start. Its end is turned about the
              // surface start by the angle, and its meeting point with the base line becomes the
              // new base start.
              DLCAD.Rotate.Point(ref ln1.Ps, rotAng, ref ln1.Pe);
              DLTyp.zDL_Point cr = new DLTyp.zDL_Point();
              if (DLCAD.Cross.LineToLine(ref dlAppL, ref ln1, ref cr))
                dlAppL.Ps = cr;


              double rotAng2 = weld.Sta1;
              // The right side takes the next face's bevel (side 1) and is trimmed the same way.
              GetAdjacentValue(ref bevel, side.FaceNo, 1, ref rotAng2);
              if (sp2 != 0) rotAng2 = -rotAng2;

              DLTyp.zDL_Line ln2 = new DLTyp.zDL_Line(ref dlAppRs.Ps, ref dlAppR.Ps);
              DLCAD.Rotate.Point(ref ln2.Ps, rotAng2, ref ln2.Pe);
              DLTyp.zDL_Point cr2 = new DLTyp.zDL_Point();
              if (DLCAD.Cross.LineToLine(ref dlAppR, ref ln2, ref cr2))
                dlAppR.Ps = cr2;
            }
          }
        }

        // Reversing the far-end lines again restores their direction in the lists before output
        // and before the end lines are built from them.
        if (sp2 != 0)
        {
          //上下の線を戻しておく
          DLTyp.zDL_Point.Swap(ref dlAppL.Ps, ref dlAppL.Pe);
          if (dlAppLs != null) DLTyp.zDL_Point.Swap(ref dlAppLs.Ps, ref dlAppLs.Pe);
          if (dlMatL != null) DLTyp.zDL_Point.Swap(ref dlMatL.Ps, ref dlMatL.Pe);
          DLTyp.zDL_Point.Swap(ref dlAppR.Ps, ref dlAppR.Pe);
          if (dlAppRs != null) DLTyp.zDL_Point.Swap(ref dlAppRs.Ps, ref dlAppRs.Pe);
          if (dlMatR != null) DLTyp.zDL_Point.Swap(ref dlMatR.Ps, ref dlMatR.Pe);
        }
      }
    }

    // fl is reused for every entity. With ThickDataID 1, surface IDs go to the thickness lists
    // with a parallel LineType entry, 0 for solid or 1 for dotted. Otherwise they join the
    // ordinary side lists together with the base lines.
    SFTyp.FLine fl = new SFTyp.FLine();
    if (fhLs != null)
    {
      for (int sp2 = 0; sp2 < dliLs.Count; sp2++)
      {
        fl.Ps = dliLs[sp2].Ps;
        fl.Pe = dliLs[sp2].Pe;
        int outID = f6x.Real.Add(ref fhLs, ref fl);
        if (side.ThickDataID != 1)
          side.outLDataID.Add(outID);
        else
        {
          side.outLTDataID.Add(outID);
          side.outLTDataID_LineType.Add(typLs);
        }
      }
    }
    // Inner FLG_In2 lines are output the same way, with their own header and type code.
    if (fhLi != null)
    {
      for (int sp2 = 0; sp2 < dliLi.Count; sp2++)
      {
        fl.Ps = dliLi[sp2].Ps;
        fl.Pe = dliLi[sp2].Pe;
        int outID = f6x.Real.Add(ref fhLi, ref fl);
        if (side.ThickDataID != 1)
          side.outLDataID.Add(outID);
        else
        {
          side.outLTDataID.Add(outID);
          side.outLTDataID_LineType.Add(typLi);
        }
      }
    }
    // Right surface and inner lines follow the same rule into the right-hand lists.
    if (fhRs != null)
    {
      for (int sp2 = 0; sp2 < dlbRs.Count; sp2++)
      {
        fl.Ps = dlbRs[sp2].Ps;
        fl.Pe = dlbRs[sp2].Pe;
        int outID = f6x.Real.Add(ref fhRs, ref fl);
        if (side.ThickDataID != 1)
          side.outRDataID.Add(outID);
        else
        {
          side.outRTDataID.Add(outID);
          side.outRTDataID_LineType.Add(typRs);
        }
      }
    }
    if (fhRi != null)
    {
      for (int sp2 = 0; sp2 < dlbRi.Count; sp2++)
      {
        fl.Ps = dlbRi[sp2].Ps;
        fl.Pe = dlbRi[sp2].Pe;
        int outID = f6x.Real.Add(ref fhRi, ref fl);
        if (side.ThickDataID != 1)
          side.outRDataID.Add(outID);
        else
        {
          side.outRTDataID.Add(outID);
          side.outRTDataID_LineType.Add(typRi);
        }
      }
    }

    // Base lines are always solid and always go to the ordinary side lists, whatever ThickDataID
    // is.
    SFTyp.FLine flE = new SFTyp.FLine();
    for (int sp2 = 0; sp2 < dliL.Count; sp2++)
    {
      flE.Ps = dliL[sp2].Ps;
      flE.Pe = dliL[sp2].Pe;
      side.outLDataID.Add(f6x.Real.Add(ref drawData.FHeader_Solid, ref flE));
    }
    for (int sp2 = 0; sp2 < dlbR.Count; sp2++)
    {
      flE.Ps = dlbR[sp2].Ps;
      flE.Pe = dlbR[sp2].Pe;
      side.outRDataID.Add(f6x.Real.Add(ref drawData.FHeader_Solid, ref flE));
    }
    //=========================
    //切断寸法線
    //=========================
    List<DLTyp.zDL_Line> dliLLn = new List<DLTyp.zDL_Line>();
    List<DLTyp.zDL_Line> dliLRn = new List<DLTyp.zDL_Line>();
    // If either side lacks surface lines, a single segment joins the two base ends. Otherwise
    // three segments run base L, surface L, surface R, base R. These use the trimmed points,
    // because trimming changed the list entries in place.
    if (dliLs.Count == 0 || dlbRs.Count == 0)
    {
      dliLLn.Add(new DLTyp.zDL_Line(ref dliL[0].Ps, ref dlbR[0].Ps));
      dliLRn.Add(new DLTyp.zDL_Line(ref dliL[dliL.Count - 1].Pe, ref dlbR[dlbR.Count - 1].Pe));
    }
    else
    {
      dliLLn.Add(new DLTyp.zDL_Line(ref dliL[0].Ps, ref dliLs[0].Ps));
      dliLLn.Add(new DLTyp.zDL_Line(ref dliLs[0].Ps, ref dlbRs[0].Ps));
      dliLLn.Add(new DLTyp.zDL_Line(ref dlbRs[0].Ps, ref dlbR[0].Ps));
      dliLRn.Add(new DLTyp.zDL_Line(ref dliL[dliL.Count - 1].Pe, ref dliLs[dliLs.Count - 1].Pe));
      dliLRn.Add(new DLTyp.zDL_Line(ref dliLs[dliLs.Count - 1].Pe, ref dlbRs[dlbRs.Count - 1].Pe));
      dliLRn.Add(new DLTyp.zDL_Line(ref dlbRs[dlbRs.Count - 1].Pe, ref dlbR[dlbR.Count - 1].Pe));
    }

    //閉じる線
    if (closeL == 1)
    {
      // Closing lines are drawn only for ends whose flag is still 1. Each ID goes to outCloseID
      // and to the list for that end.
      for (int sp2 = 0; sp2 < dliLLn.Count; sp2++)
      {
        SFTyp.FLine tmpL = new SFTyp.FLine(dliLLn[sp2]);
        int outID = f6x.Real.Add(ref drawData.FHeader_Solid, ref tmpL);
        side.outCloseID.Add(outID);
        side.outLCloseID.Add(outID);
      }
    }
    if (closeR == 1)
    {
      for (int sp2 = 0; sp2 < dliLRn.Count; sp2++)
      {
        SFTyp.FLine tmpL = new SFTyp.FLine(dliLRn[sp2]);
        int outID = f6x.Real.Add(ref drawData.FHeader_Solid, ref tmpL);
        side.outCloseID.Add(outID);
        side.outRCloseID.Add(outID);
      }
    }

    // End lines are stored for both ends even when no closing line was drawn.
    side.outLEndLine.AddRange(dliLLn);
    side.outREndLine.AddRange(dliLRn);
  }

  /// <summary>隣接面の値取得</summary>
  private static void GetAdjacentValue(ref Dictionary<byte, double> values
                       , byte face
                       , byte side
                       , ref double value)
  {
    // Faces are numbered 1 to 4 around the section. A null or empty table, or face 0, leaves value
    // as the caller set it.
    if (values == null || values.Count == 0 || face == 0)
      return;

    //隣接面
    byte adjFace = face;
    // side 1 steps to the next face and any other side steps to the previous one, wrapping around.
    // For example, face 1 with side 0 gives 4, face 4 with side 1 gives 1, and face 3 with side 0
    // gives 2.
    if (side != 1)
    {
      adjFace--;
      if (adjFace < 1) adjFace = 4;
    }
    else
    {
      adjFace++;
      if (adjFace > 4) adjFace = 1;
    }

    // With no entry for the adjacent face, the caller's default stays in value.
    if (values.TryGetValue(adjFace, out double dblG))
      value = dblG;
  }

  /// <summary>
  /// Copies each material line into outMatLine, then draws the part-specific edge (FaceNo not 0) or
  /// a plain outline (FaceNo 0), adding IDs to robjData's output lists.
  /// </summary>
  public static void GetMatDrawEdge(ref DrawTypes.MatDrawEdge robjData, ref SFDoc robjF6x)
  {
    //ベース描画
    for (int sp = 0; sp < robjData.MatLine.Count; sp++)
      robjData.outMatLine.Add(new DLTyp.zDL_Line(robjData.MatLine[sp]));

    //面付は片面
    if (robjData.FaceNo != 0)
    {
      // SidePlate, FilVent, Band, SupportMat and any unlisted kind add nothing beyond the copied
      // material lines.
      switch (robjData.Parts.Kind)
      {
        case zLNBzMstEnm.Parts.Kind.Edge_Hago:
          //羽子板
          DrawEdgeLines(ref robjData, ref robjF6x);
          break;
        case zLNBzMstEnm.Parts.Kind.Edge_Plt:
          //板端補強
          DrawEdgeLines2(ref robjData, ref robjF6x);
          break;
        case zLNBzMstEnm.Parts.Kind.Edge_Cross:
          //十字
          DrawEdgeOffset(ref robjData, ref robjF6x);
          break;
        case zLNBzMstEnm.Parts.Kind.Edge_CT:
          //Tろ
          DrawEdgeFlat(ref robjData, ref robjF6x);
          break;
        case zLNBzMstEnm.Parts.Kind.Blind_In:
        case zLNBzMstEnm.Parts.Kind.Blind_Out:
          //小口板
          DrawEdgeBlind(ref robjData, ref robjF6x);
          break;
        case zLNBzMstEnm.Parts.Kind.SidePlate:
        case zLNBzMstEnm.Parts.Kind.FilVent:
        case zLNBzMstEnm.Parts.Kind.Band:
        case zLNBzMstEnm.Parts.Kind.SupportMat:
          break;
        default:
          break;
      }
    }
    else
    {
      //材料領域
      SFTyp.FPolyline f6plLn = new SFTyp.FPolyline();
      // The face-0 outline is a closed five-point polyline: LineL.Ps, LineL.Pe, LineR.Pe, LineR.Ps
      // and back to LineL.Ps.
      f6plLn.Pos.Add(robjData.LineL.Ps);
      f6plLn.Pos.Add(robjData.LineL.Pe);
      f6plLn.Pos.Add(robjData.LineR.Pe);
      f6plLn.Pos.Add(robjData.LineR.Ps);
      f6plLn.Pos.Add(robjData.LineL.Ps);
      robjData.outEdgeID.Add(robjF6x.Real.Add(ref robjData.FHeader_Solid, ref f6plLn));
      //材料線
      if (robjData.outMatLine.Count != 0)
      {
        SFTyp.FLine f6l = new SFTyp.FLine();
        // One solid line crosses the material lines at one end: their starts when LR is not 1,
        // their ends when LR is 1.
        if (robjData.LR != 1)
        {
          f6l.Ps = robjData.outMatLine[0].Ps;
          f6l.Pe = robjData.outMatLine[robjData.outMatLine.Count - 1].Ps;
        }
        else
        {
          f6l.Ps = robjData.outMatLine[0].Pe;
          f6l.Pe = robjData.outMatLine[robjData.outMatLine.Count - 1].Pe;
        }
        robjData.outMatID.Add(robjF6x.Real.Add(ref robjData.FHeader_Solid, ref f6l));
      }
    }
  }

  /// <summary>羽子板面付</summary>
  private static void DrawEdgeLines(ref DrawTypes.MatDrawEdge robjData, ref SFDoc robjF6x)
  {
    //'材料基準線以外
    DLTyp.zDL_Line f6lL = new DLTyp.zDL_Line(ref robjData.LineL);
    DLTyp.zDL_Line f6lR = new DLTyp.zDL_Line(ref robjData.LineR);
    // With LR 1 the material lines and the LineL and LineR copies are reversed, so Ps is on the
    // working end. The material lines are reversed in robjData itself and set back at the end of
    // the method.
    if (robjData.LR == 1)
    {
      for (int sp = 0; sp < robjData.outMatLine.Count; sp++)
        DLTyp.zDL_Point.Swap(ref robjData.outMatLine[sp].Ps, ref robjData.outMatLine[sp].Pe);
      DLTyp.zDL_Point.Swap(ref f6lL.Ps, ref f6lL.Pe);
      DLTyp.zDL_Point.Swap(ref f6lR.Ps, ref f6lR.Pe);
    }

    // ln3 joins the starts of the first and last material lines and is null when there are none.
    DLTyp.zDL_Line ln1 = new DLTyp.zDL_Line(ref f6lL);
    DLTyp.zDL_Line ln2 = new DLTyp.zDL_Line(ref f6lR);
    DLTyp.zDL_Line ln3 = null;
    if (robjData.outMatLine.Count != 0)
      ln3 = new DLTyp.zDL_Line(ref robjData.outMatLine[0].Ps, ref robjData.outMatLine[robjData.outMatLine.Count - 1].Ps);

    // Faces 1 and 3 get the Info_Hago outer and inner figures; any other face gets a plain
    // quadrilateral below.
    if (robjData.FaceNo == 1 || robjData.FaceNo == 3)
    {
      //羽子板の形状
      zLNBzMstTyp.PartsData.Edge_Hago prm = robjData.Parts.Info_Hago;
      zLNSFDLinerTyp.Figure2D f6Fig;

      //外側
      BuildSideFigure(ref prm.OutSide, ref ln1, ref ln2, ref robjData, ref robjF6x, out f6Fig);
      // The outer figure is drawn at once. ln1 and ln2 are reversed before the inner call and
      // restored after it, so BuildSideFigure gets them in the opposite direction.
      AddFigureEdge(ref f6Fig, ref robjData, ref robjF6x);
      DLTyp.zDL_Point.Swap(ref ln1.Ps, ref ln1.Pe);
      DLTyp.zDL_Point.Swap(ref ln2.Ps, ref ln2.Pe);
      //===================
      //内側
      BuildSideFigure(ref prm.InSide, ref ln1, ref ln2, ref robjData, ref robjF6x, out f6Fig);
      DLTyp.zDL_Point.Swap(ref ln1.Ps, ref ln1.Pe);
      DLTyp.zDL_Point.Swap(ref ln2.Ps, ref ln2.Pe);
      //'===================
      //元の板
      SFTyp.FLine fl = new SFTyp.FLine(ref ln1);
      robjData.outEdgeID.Add(robjF6x.Real.Add(ref robjData.FHeader_Solid, ref fl));
      fl.Ps = ln2.Ps;
      fl.Pe = ln2.Pe;
      robjData.outEdgeID.Add(robjF6x.Real.Add(ref robjData.FHeader_Solid, ref fl));
      // With no material lines, or a WeldLength that is zero or negative (Math.Sign not 1), the
      // inner figure is drawn whole. Otherwise a cut point is found on each material line first.
      if (ln3 == null || Math.Sign(robjData.Parts.Info_Hago.WeldLength) != 1)
        AddFigureEdge(ref f6Fig, ref robjData, ref robjF6x);
      else
      {
        //切継線位置
        List<DLTyp.zDL_Point> cutLinePs = new List<DLTyp.zDL_Point>();
        if (f6Fig.Kind == zLNSFDLinerEnm.Figure2DKind.Arc)
        {
          DLTyp.Arc2D arc = (DLTyp.Arc2D)f6Fig.Figure;
          DLTyp.zDL_Point mpPoint = new DLTyp.zDL_Point();
          // For an arc, a material line with exactly one arc intersection uses it. Any other line
          // uses the foot of the perpendicular from the arc midpoint, giving one cut point per
          // material line, in order.
          DLCAD.MidPos.Arc(ref arc.Pc, arc.R, ref arc.Ps, ref arc.Pe, arc.Direction, ref mpPoint);

          List<DLTyp.zDL_Point> crPoints = null;
          DLTyp.zDL_Point crPoint = new DLTyp.zDL_Point();
          for (int sp = 0; sp < robjData.outMatLine.Count; sp++)
          {
            DLTyp.zDL_Line dlLn = robjData.outMatLine[sp];
            DLCAD.Cross.LineToArc(ref dlLn, ref arc, ref crPoints);
            if (crPoints.Count == 1)
              cutLinePs.Add(crPoints[0]);
            else
            {
              DLCAD.Cross.PointToLine(ref mpPoint, ref dlLn.Ps, ref dlLn.Pe, ref crPoint);
              cutLinePs.Add(crPoint);
            }
          }
        }
        else
        {
          DLTyp.zDL_Line lsFm = (DLTyp.zDL_Line)f6Fig.Figure;
          DLTyp.zDL_Point cp = new DLTyp.zDL_Point();
          for (int sp = 0; sp < robjData.outMatLine.Count; sp++)
          {
            DLTyp.zDL_Line dlLn = robjData.outMatLine[sp];
            // For a line figure, each cut point is the intersection of the figure line with that
            // material line.
            DLCAD.Cross.LineToLine(ref lsFm, ref dlLn, ref cp);
            cutLinePs.Add(cp);
          }
        }

        //溶接施工法によって追加方向を変える
        if (robjData.Parts.Info_Hago.WeldKind == HagoWeldKind.Tp1 && robjData.FaceNo == 1)
        {
          SFTyp.FLine fl1 = new SFTyp.FLine();
          for (int sp = 0; sp < robjData.outMatLine.Count; sp++)
          {
            fl1.Ps = robjData.outMatLine[sp].Ps;
            fl1.Pe = cutLinePs[sp];
            robjData.outMatID.Add(robjF6x.Real.Add(ref robjData.FHeader_Dot, ref fl1));
            robjData.outMatLine[sp].Ps = cutLinePs[sp];
          }
          AddFigureEdge(ref f6Fig, ref robjData, ref robjF6x);
          fl1.Ps = ln3.Ps;
          fl1.Pe = ln3.Pe;
          robjData.outMatID.Add(robjF6x.Real.Add(ref robjData.FHeader_Dot, ref fl1));
        }
        else
        {
          if (f6Fig.Kind == zLNSFDLinerEnm.Figure2DKind.Arc)
          {
            DLTyp.Arc2D arc = (DLTyp.Arc2D)f6Fig.Figure;
            // In all other cases the arc is split. One solid piece ends at the first cut point and
            // another starts at the last. With Tp1, here only on face 3, the span between them is
            // added as a dotted arc.
            SFTyp.FArc2 fa1 = new SFTyp.FArc2(ref arc);
            fa1.Pe = cutLinePs[0];
            robjData.outEdgeID.Add(robjF6x.Real.Add(ref robjData.FHeader_Solid, ref fa1));

            SFTyp.FArc2 fa2 = new SFTyp.FArc2(ref arc);
            fa2.Ps = cutLinePs[cutLinePs.Count - 1];
            robjData.outEdgeID.Add(robjF6x.Real.Add(ref robjData.FHeader_Solid, ref fa2));

            if (robjData.Parts.Info_Hago.WeldKind == HagoWeldKind.Tp1)
            {
              //追加のアーク
              fa2 = new SFTyp.FArc2(ref arc);
              fa2.Ps = cutLinePs[0];
              fa2.Pe = cutLinePs[cutLinePs.Count - 1];
              robjData.outEdgeID.Add(robjF6x.Real.Add(ref robjData.FHeader_Dot, ref fa2));
            }
          }
          else
          {
            DLTyp.zDL_Line lsFm = (DLTyp.zDL_Line)f6Fig.Figure;
            SFTyp.FLine fl1 = new SFTyp.FLine();

            //始点、終点で線を作る
            fl1.Ps = lsFm.Ps;
            fl1.Pe = cutLinePs[0];
            robjData.outEdgeID.Add(robjF6x.Real.Add(ref robjData.FHeader_Solid, ref fl1));

            fl1.Ps = lsFm.Pe;
            fl1.Pe = cutLinePs[cutLinePs.Count - 1];
            robjData.outEdgeID.Add(robjF6x.Real.Add(ref robjData.FHeader_Solid, ref fl1));

            if (robjData.Parts.Info_Hago.WeldKind == HagoWeldKind.Tp1)
            {
              //追加の線
              fl1.Ps = cutLinePs[0];
              fl1.Pe = cutLinePs[cutLinePs.Count - 1];
              robjData.outEdgeID.Add(robjF6x.Real.Add(ref robjData.FHeader_Dot, ref fl1));
            }
          }

          // In these cases ln3 is drawn solid across the material lines.
          SFTyp.FLine flMat = new SFTyp.FLine();
          flMat.Ps = ln3.Ps;
          flMat.Pe = ln3.Pe;
          robjData.outMatID.Add(robjF6x.Real.Add(ref robjData.FHeader_Solid, ref flMat));
        }
      }
    }
    else
    {
      // Faces other than 1 and 3 get a closed outline through both ends of ln1 and ln2.
      SFTyp.FPolyline fl = new SFTyp.FPolyline();
      fl.Pos.Add(ln1.Ps);
      fl.Pos.Add(ln1.Pe);
      fl.Pos.Add(ln2.Pe);
      fl.Pos.Add(ln2.Ps);
      fl.Pos.Add(ln1.Ps);
      robjData.outEdgeID.Add(robjF6x.Real.Add(ref robjData.FHeader_Solid, ref fl));

      //切断寸法線
      if (ln3 != null)
      {
        SFTyp.FLine f6l = new SFTyp.FLine();

        if (robjData.Parts.Info_Hago.WeldKind == HagoWeldKind.Tp2)
        {
          DLTyp.zDL_Line lsSec = new DLTyp.zDL_Line();
          // lsSec holds where the line through the first and last material-line starts meets ln1
          // and ln2. Those two points split the cross line into solid, dotted and solid pieces.
          DLCAD.Cross.LineToLine(ref robjData.outMatLine[0].Ps, ref robjData.outMatLine[robjData.outMatLine.Count - 1].Ps, ref ln1.Ps, ref ln1.Pe, ref lsSec.Ps);
          DLCAD.Cross.LineToLine(ref robjData.outMatLine[0].Ps, ref robjData.outMatLine[robjData.outMatLine.Count - 1].Ps, ref ln2.Ps, ref ln2.Pe, ref lsSec.Pe);

          //羽子板端から始まる板厚線＆色替え用の分割線
          f6l.Ps = robjData.outMatLine[0].Ps;
          f6l.Pe = lsSec.Ps;
          robjData.outMatID.Add(robjF6x.Real.Add(ref robjData.FHeader_Solid, ref f6l));
          f6l.Ps = lsSec.Ps;
          f6l.Pe = lsSec.Pe;
          robjData.outMatID.Add(robjF6x.Real.Add(ref robjData.FHeader_Dot, ref f6l));
          //羽子板接続部から続く板厚線
          f6l.Ps = lsSec.Pe;
          f6l.Pe = robjData.outMatLine[robjData.outMatLine.Count - 1].Ps;
          robjData.outMatID.Add(robjF6x.Real.Add(ref robjData.FHeader_Solid, ref f6l));
        }
        else if (ln3 != null)
        {
          //従来処理
          f6l.Ps = ln3.Ps;
          f6l.Pe = ln3.Pe;
          robjData.outMatID.Add(robjF6x.Real.Add(ref robjData.FHeader_Solid, ref f6l));
        }
      }
    }


    //切断寸法位置
    robjData.outEndLine.Ps = f6lL.Ps;
    // outEndLine joins the starts of the LineL and LineR copies. It is taken before restoring, so
    // it lies on the working end for either LR.
    robjData.outEndLine.Pe = f6lR.Ps;

    //'戻し
    if (robjData.LR == 1)
    {
      // Restores the material lines' direction for LR 1; any Tp1 shortening is kept.
      for (int sp = 0; sp < robjData.outMatLine.Count; sp++)
        DLTyp.zDL_Point.Swap(ref robjData.outMatLine[sp].Ps, ref robjData.outMatLine[sp].Pe);
      DLTyp.zDL_Point.Swap(ref f6lL.Ps, ref f6lL.Pe);
      DLTyp.zDL_Point.Swap(ref f6lR.Ps, ref f6lR.Pe);
    }
  }
}
}
