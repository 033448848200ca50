/*
 * Builds side-view line drawings for SRC column material, and picks the drawing routine for
 * beam-side material. GetMatDrawSide_SRC turns each material line into side line data. The first
 * line becomes the main rectangle, and each later line becomes a sub-rectangle classed as front,
 * back, left or right relative to the first line's face. ArrangeSideLines then hides lines or sets
 * them dotted or solid. AddLineData writes the visible lines to the drawing document, and
 * FindCloseLineEnds computes the closing lines stored in outCloseLineSp and outCloseLineEp. The
 * steps share the rectangle lists by reference and must run in that order, since each reads the
 * TKind and LineKind values the previous one set.
 */
namespace LN {
  /// <summary>
  /// 仕口材描画クラスです。
  /// </summary>
  public partial class zLNDrawMaterial {
    /// <summary>
    /// Refuses a part only when it belongs to an SRC combination, the figure set is of the HPLH
    /// kind, and the set's back face number equals the combination's main face number. Every other
    /// case, including a null combination, returns true.
    /// </summary>
    private static bool CanDrawPart(zLNSFDLiner.Types.MaterialParts parts, ref DrawInfo.MatThickFigureSet figureSet) {
      if (parts.SRCCombo == null) {
        return true;
      }

      if (figureSet.SRCKind != SteelMaster.Enums.SRC.Kind.HPLH) {
        return true;
      }
      if (figureSet.SRCBackFaceNo == parts.SRCCombo.Main_FaceNo) {
        return false;
      }
      return true;
    }
    /// <summary>
    /// Chooses line headers for post figures by SRC kind. The plain H kind leaves every figure
    /// untouched. For HPLH, the dot header goes to the first figure with PartsNo 0, and only when
    /// some figure's connection face matches data.outMatFaceNo. For any other kind, each figure
    /// with nonzero PartsNo on the set's back face gets a header chosen from DrawPartsNo.
    /// </summary>
    private static void ApplyPostHeaders(ref DrawInfo.MatThickFigureSet figureSet, ref DrawTypes.DrawSidePostMat data) {
      if (figureSet.SRCKind == SteelMaster.Enums.SRC.Kind.H) {
        return;
      }

      if (figureSet.SRCKind == SteelMaster.Enums.SRC.Kind.HPLH) {
        // Used as a flag: it becomes 1 at the first figure whose connection face is the output
        // face, and the break stops the search there.
        byte joinsFace = 0;
        for (int zi = 0; zi < figureSet.MatThickFig.Count; zi++) {
          var figure = figureSet.MatThickFig[zi];
          // 接合面
          if (data.outMatFaceNo == figure.SRC_ConTFaceNo) {
            joinsFace = 1;
            break;
          }
        }
        if (joinsFace == 1) {
          for (int zi = 0; zi < figureSet.MatThickFig.Count; zi++) {
            var figure = figureSet.MatThickFig[zi];
            // Because of the break, only the first figure with PartsNo 0 is given the dot header.
            if (figure.PartsNo == 0) {
              // 点線
              figure.FHeader = data.FHeader_Dot;
              break;
            }
          }
        }
      }
      else {
        for (int zi = 0; zi < figureSet.MatThickFig.Count; zi++) {
          var figure = figureSet.MatThickFig[zi];
          // 両端の補剛材
          if (figure.PartsNo != 0) {
            if (figureSet.SRCBackFaceNo == figure.SRC_ConTFaceNo) {
              // For example, DrawPartsNo -1 or 0 selects the dot header and DrawPartsNo 2 selects
              // the solid one.
              if (data.DrawPartsNo == -1 || data.DrawPartsNo == 0) {
                figure.FHeader = data.FHeader_Dot;
              }
              else {
                figure.FHeader = data.FHeader_Solid;
              }
            }
          }
        }
      }
    }
    /// <summary>
    /// SRC描画表示データを計算します。
    /// </summary>
    /// <param name="robjData">戻り値の格納されている構造体。</param>
    /// <param name="robjF6x">描画に使用するF6x。</param>
    public static void GetMatDrawSide_SRC(ref DrawTypes.MatDrawSideSRC robjData, ref SteelFrame.DrawingDocument robjF6x) {
      // With no material lines there is nothing to draw, and later steps index MatLine[0], so the
      // method returns before touching the document.
      if (robjData.MatLine.Count == 0) {
        return;
      }

      SteelMaster.Models.SRCColumn clsWork;
      SteelMaster.Models.SRCColumn_Dt clsData;

      // If no SRC column master matches the material's master ID, the method returns without
      // adding lines. The derived clsData supplies Info_Rect, which is read at the same index as
      // each material line.
      if (robjData.BzMaster.GetData_SRCColumn(robjData.Material.MstID, out clsWork) == false) {
        return;
      }
      SteelMaster.Get_Dt_SRCColumn(ref clsWork, out clsData);

      DrawInfo.RectLineInfo Main = new DrawInfo.RectLineInfo();
      System.Collections.Generic.List<DrawInfo.RectLineInfo> Fronts = new System.Collections.Generic.List<DrawInfo.RectLineInfo>();
      System.Collections.Generic.List<DrawInfo.RectLineInfo> Backs = new System.Collections.Generic.List<DrawInfo.RectLineInfo>();
      System.Collections.Generic.List<DrawInfo.RectLineInfo> Lefts = new System.Collections.Generic.List<DrawInfo.RectLineInfo>();
      System.Collections.Generic.List<DrawInfo.RectLineInfo> Rights = new System.Collections.Generic.List<DrawInfo.RectLineInfo>();
      // Material and prevMatBzMatID cache the last fetched bar material, so consecutive parts
      // sharing a BzMatID fetch it once. Parts and Info_Rect are read at index zj, so both need at
      // least as many entries as MatLine.
      SteelFrame.BarModel.BarTypes.Material Material = null;
      int prevMatBzMatID = -1;
      for (int zj = 0; zj < robjData.MatLine.Count; zj++) {
        if (prevMatBzMatID != robjData.Material.Parts[zj].BzMatID) {
          prevMatBzMatID = robjData.Material.Parts[zj].BzMatID;
          if (robjData.zLNSFDLiner.Get_BzMaterial(prevMatBzMatID, out Material) == false) {
            // After a failed lookup the cache key resets to -1 so the next part tries again, and
            // the current line is skipped with nothing added for it.
            prevMatBzMatID = -1;
            continue;
          }
        }

        zLNMaterialSide.Types.DataMatDrawD MatLine;
        zLNMaterialSide.Types.MatLineInfo MatSideSP;
        MatLine = new zLNMaterialSide.Types.DataMatDrawD();
        MatLine.Material = Material;
        MatLine.MaterialSet = robjData.Material.Parts[zj].Set;
        MatLine.FaceNo = robjData.MatLine[zj].FaceNo;

        MatLine.DView = robjData.DView;         //<-MaterialSideで+-した値のため

        MatLine.ThickMode = 1;                  //<-training沿いにする為
        MatLine.EndCut = 1;

        MatLine.FHeader_Solid = robjData.FHeader_Solid;
        MatLine.FHeader_Dot = robjData.FHeader_Dot;
        MatLine.PosL = robjData.MatLine[zj].PosL;
        MatLine.PosR = robjData.MatLine[zj].PosR;
        MatLine.CLine = robjData.MatLine[zj].CLine;
        // Index 0 is the main rectangle. Every later line is a sub-rectangle, placed by its
        // partner position as seen from the first line's face.
        if (zj == 0) {
          zLNMaterialSide.GetDataMatDrawD(ref MatLine, out MatSideSP);
          Main.MatLine = MatSideSP;
        }
        else {
          // Example: with MatLine[0].FaceNo 2 and partner position WEB_RG, PosType is Left and the
          // line goes to Lefts. A None result matches no case below, so that line's data is
          // computed but added to no list.
          var PosType = MapPosToDrawPosition(robjData.MatLine[0].FaceNo, clsData.Info_Rect[zj].SubInfo.InfoPartner.Pos);
          if (PosType == DrawFlags.DrawPos.Back) {
            MatLine.ThickMode = 1;
          }
          zLNMaterialSide.GetDataMatDrawD(ref MatLine, out MatSideSP);
          DrawInfo.RectLineInfo CommP = new DrawInfo.RectLineInfo();
          CommP.MatLine = MatSideSP;
          CommP.RectNo = zj;
          switch (PosType) {
            case DrawFlags.DrawPos.Front:
              Fronts.Add(CommP);
              break;
            case DrawFlags.DrawPos.Back:
              Backs.Add(CommP);
              break;
            case DrawFlags.DrawPos.Left:
              Lefts.Add(CommP);
              break;
            case DrawFlags.DrawPos.Right:
              Rights.Add(CommP);
              break;
          }
        }
      }

      // This must run before AddLineData. It hides lines by setting TKind to None and sets
      // LineKind to dotted or solid, and AddLineData reads those fields. It also clears backs for
      // faces 2 and 4, sorts fronts and trims lefts and rights.
      ArrangeSideLines(ref robjData, ref clsData, ref Main, ref Fronts, ref Backs, ref Lefts, ref Rights);

      // IDs are appended in this order: main, sorted fronts, backs, lefts, rights. Callers reading
      // outLDataID and outRDataID therefore see the lines in that order.
      AddLineData(ref robjData, ref robjF6x, ref clsData, ref Main.MatLine);
      for (int zi = 0; zi < Fronts.Count; zi++) {
        AddLineData(ref robjData, ref robjF6x, ref clsData, ref Fronts[zi].MatLine);
      }

      for (int zi = 0; zi < Backs.Count; zi++) {
        AddLineData(ref robjData, ref robjF6x, ref clsData, ref Backs[zi].MatLine);
      }

      for (int zi = 0; zi < Lefts.Count; zi++) {
        AddLineData(ref robjData, ref robjF6x, ref clsData, ref Lefts[zi].MatLine);
      }

      for (int zi = 0; zi < Rights.Count; zi++) {
        AddLineData(ref robjData, ref robjF6x, ref clsData, ref Rights[zi].MatLine);
      }

      // Runs last because it reads the arranged TKinds. It indexes MatLineL[0] and MatLineR[0] of
      // the main entry, so main needs at least one line on each side.
      FindCloseLineEnds(ref robjData, ref Main, ref Fronts, ref Backs, ref Lefts, ref Rights);
    }
    /// <summary>
    /// Maps a sub-rectangle's partner position to where it appears in the view of faceNo; faces 1
    /// and 3 mirror each other, as do faces 2 and 4. On face 1 the right web and flanges are Front
    /// and the left ones Back, face 3 swaps them, and the lower and upper flanges become Left and
    /// Right. A face outside 1 to 4, or a position not listed for the face, gives None.
    /// </summary>
    private static DrawFlags.DrawPos MapPosToDrawPosition(int faceNo, SteelMaster.Enums.SRC.MatPos pos) {
      switch (faceNo) {
        case 1:
          switch (pos) {
            case SteelMaster.Enums.SRC.MatPos.WEB_RG:
            case SteelMaster.Enums.SRC.MatPos.FLG_RUP:
            case SteelMaster.Enums.SRC.MatPos.FLG_RDN:
              return DrawFlags.DrawPos.Front;
            case SteelMaster.Enums.SRC.MatPos.WEB_LF:
            case SteelMaster.Enums.SRC.MatPos.FLG_LUP:
            case SteelMaster.Enums.SRC.MatPos.FLG_LDN:
              return DrawFlags.DrawPos.Back;
            case SteelMaster.Enums.SRC.MatPos.FLG_DN:
              return DrawFlags.DrawPos.Left;
            case SteelMaster.Enums.SRC.MatPos.FLG_UP:
              return DrawFlags.DrawPos.Right;
          }
          break;
        case 2:
          switch (pos) {
            case SteelMaster.Enums.SRC.MatPos.FLG_UP:
              return DrawFlags.DrawPos.Front;
            case SteelMaster.Enums.SRC.MatPos.FLG_DN:
              return DrawFlags.DrawPos.Back;
            case SteelMaster.Enums.SRC.MatPos.WEB_RG:
            case SteelMaster.Enums.SRC.MatPos.FLG_RUP:
            case SteelMaster.Enums.SRC.MatPos.FLG_RDN:
              return DrawFlags.DrawPos.Left;
            case SteelMaster.Enums.SRC.MatPos.WEB_LF:
            case SteelMaster.Enums.SRC.MatPos.FLG_LUP:
            case SteelMaster.Enums.SRC.MatPos.FLG_LDN:
              return DrawFlags.DrawPos.Right;
          }
          break;
        case 3:
          switch (pos) {
            case SteelMaster.Enums.SRC.MatPos.WEB_LF:
            case SteelMaster.Enums.SRC.MatPos.FLG_LUP:
            case SteelMaster.Enums.SRC.MatPos.FLG_LDN:
              return DrawFlags.DrawPos.Front;
            case SteelMaster.Enums.SRC.MatPos.WEB_RG:
            case SteelMaster.Enums.SRC.MatPos.FLG_RUP:
            case SteelMaster.Enums.SRC.MatPos.FLG_RDN:
              return DrawFlags.DrawPos.Back;
            case SteelMaster.Enums.SRC.MatPos.FLG_UP:
              return DrawFlags.DrawPos.Left;
            case SteelMaster.Enums.SRC.MatPos.FLG_DN:
              return DrawFlags.DrawPos.Right;
          }
          break;
        case 4:
          switch (pos) {
            case SteelMaster.Enums.SRC.MatPos.FLG_DN:
              return DrawFlags.DrawPos.Front;
            case SteelMaster.Enums.SRC.MatPos.FLG_UP:
              return DrawFlags.DrawPos.Back;
            case SteelMaster.Enums.SRC.MatPos.WEB_LF:
            case SteelMaster.Enums.SRC.MatPos.FLG_LUP:
            case SteelMaster.Enums.SRC.MatPos.FLG_LDN:
              return DrawFlags.DrawPos.Left;
            case SteelMaster.Enums.SRC.MatPos.WEB_RG:
            case SteelMaster.Enums.SRC.MatPos.FLG_RUP:
            case SteelMaster.Enums.SRC.MatPos.FLG_RDN:
              return DrawFlags.DrawPos.Right;
          }
          break;
      }

      return DrawFlags.DrawPos.None;
    }
    /// <summary>
    /// Adjusts line kinds in place, then reorders fronts and trims lefts and rights. A line is
    /// hidden by setting its TKind to None, which AddLineData skips, while LineKind chooses between
    /// the dot and solid headers.
    /// </summary>
    private static void ArrangeSideLines(ref DrawTypes.MatDrawSideSRC data, ref SteelMaster.Models.SRCColumn_Dt column, ref DrawInfo.RectLineInfo main, ref System.Collections.Generic.List<DrawInfo.RectLineInfo> fronts, ref System.Collections.Generic.List<DrawInfo.RectLineInfo> backs, ref System.Collections.Generic.List<DrawInfo.RectLineInfo> lefts, ref System.Collections.Generic.List<DrawInfo.RectLineInfo> rights) {
      int zi, zj;

      // Main lines change only when the column has sub-rectangles. For a ShForRatio main shape,
      // web lines turn dotted when any front rectangle exists and outer flange lines are hidden.
      // For other shapes with CFlg not 1, flange-width lines are hidden and web lines are forced
      // solid.
      if (column.Info_Rect.Count > 1) {
        if (column.Info_Rect[0].SubInfo.MatInfo.Material.Shape == SteelFrame.BarModel.BarEnums.Shape.ShForRatio) {
          for (zi = 0; zi < main.MatLine.MatLineL.Count; zi++) {
            if (main.MatLine.MatLineL[zi].TKind == zLNMaterialSide.Enums.TKind.WEB) {
              if (fronts.Count != 0) {
                main.MatLine.MatLineL[zi].LineKind = SteelFrame.DrawingDocument.DocumentEnums.LineKind.DotLine;
              }
            }
            if (main.MatLine.MatLineL[zi].TKind == zLNMaterialSide.Enums.TKind.FLG_Out) {
              main.MatLine.MatLineL[zi].TKind = zLNMaterialSide.Enums.TKind.None;
            }
          }
          for (zi = 0; zi < main.MatLine.MatLineR.Count; zi++) {
            if (main.MatLine.MatLineR[zi].TKind == zLNMaterialSide.Enums.TKind.WEB) {
              if (fronts.Count != 0) {
                main.MatLine.MatLineR[zi].LineKind = SteelFrame.DrawingDocument.DocumentEnums.LineKind.DotLine;
              }
            }
            if (main.MatLine.MatLineR[zi].TKind == zLNMaterialSide.Enums.TKind.FLG_Out) {
              main.MatLine.MatLineR[zi].TKind = zLNMaterialSide.Enums.TKind.None;
            }
          }
        }
        else {
          if (data.CFlg != 1) {
            for (zi = 0; zi < main.MatLine.MatLineL.Count; zi++) {
              if (main.MatLine.MatLineL[zi].TKind == zLNMaterialSide.Enums.TKind.FLG_W) {
                main.MatLine.MatLineL[zi].TKind = zLNMaterialSide.Enums.TKind.None;
              }
              if (main.MatLine.MatLineL[zi].TKind == zLNMaterialSide.Enums.TKind.WEB) {
                main.MatLine.MatLineL[zi].LineKind = SteelFrame.DrawingDocument.DocumentEnums.LineKind.SolidLine;
              }
            }
            for (zi = 0; zi < main.MatLine.MatLineR.Count; zi++) {
              if (main.MatLine.MatLineR[zi].TKind == zLNMaterialSide.Enums.TKind.FLG_W) {
                main.MatLine.MatLineR[zi].TKind = zLNMaterialSide.Enums.TKind.None;
              }
              if (main.MatLine.MatLineR[zi].TKind == zLNMaterialSide.Enums.TKind.WEB) {
                main.MatLine.MatLineR[zi].LineKind = SteelFrame.DrawingDocument.DocumentEnums.LineKind.SolidLine;
              }
            }
          }
        }
      }

      // Back rectangles are dropped for faces 2 and 4. For faces 1 and 3, flange-width lines of
      // each back rectangle are hidden and every other line is dotted.
      if (data.MatLine[0].FaceNo == 2 || data.MatLine[0].FaceNo == 4) {
        backs.Clear();
      }
      for (zi = 0; zi < backs.Count; zi++) {
        for (zj = 0; zj < backs[zi].MatLine.MatLineL.Count; zj++) {
          if (backs[zi].MatLine.MatLineL[zj].TKind == zLNMaterialSide.Enums.TKind.FLG_W) {
            backs[zi].MatLine.MatLineL[zj].TKind = zLNMaterialSide.Enums.TKind.None;
          }
          else {
            backs[zi].MatLine.MatLineL[zj].LineKind = SteelFrame.DrawingDocument.DocumentEnums.LineKind.DotLine;
          }
        }
        for (zj = 0; zj < backs[zi].MatLine.MatLineR.Count; zj++) {
          if (backs[zi].MatLine.MatLineR[zj].TKind == zLNMaterialSide.Enums.TKind.FLG_W) {
            backs[zi].MatLine.MatLineR[zj].TKind = zLNMaterialSide.Enums.TKind.None;
          }
          else {
            backs[zi].MatLine.MatLineR[zj].LineKind = SteelFrame.DrawingDocument.DocumentEnums.LineKind.DotLine;
          }
        }
      }

      // Fronts are copied into Buffer so the list can be rebuilt in sorted order. Each sort entry
      // pairs the Buffer index, read back as Data, with a distance key.
      System.Collections.Generic.List<DrawInfo.RectLineInfo> Buffer = new System.Collections.Generic.List<DrawInfo.RectLineInfo>();
      for (zi = 0; zi < fronts.Count; zi++) {
        Buffer.Add(new DrawInfo.RectLineInfo(fronts[zi]));
      }
      System.Collections.Generic.List<Geometry.zDLSort<int, double>> WorkSort = new System.Collections.Generic.List<Geometry.zDLSort<int, double>>();
      for (int zk = 0; zk < Buffer.Count; zk++) {
        // The key starts from the partner's Dis. On face 1 with basis FLG_UP, or face 3 with basis
        // FLG_DN, it is measured from the other end: WH 300 and Dis 50 give 250, with FH used
        // instead of WH for a ShForRatio main shape. Face 2 negates the distance and face 4 keeps
        // it.
        double zdz = column.Info_Rect[Buffer[zk].RectNo].SubInfo.InfoPartner.Dis;
        if (data.MatLine[0].FaceNo == 1 || data.MatLine[0].FaceNo == 3) {
          if (data.MatLine[0].FaceNo == 1 && column.Info_Rect[Buffer[zk].RectNo].SubInfo.InfoPartner.DisBasis == SteelMaster.Enums.SRC.DisBasis.FLG_UP
            || data.MatLine[0].FaceNo == 3 && column.Info_Rect[Buffer[zk].RectNo].SubInfo.InfoPartner.DisBasis == SteelMaster.Enums.SRC.DisBasis.FLG_DN) {
            if (column.Info_Rect[0].SubInfo.MatInfo.Material.Shape == SteelFrame.BarModel.BarEnums.Shape.ShForRatio) {
              zdz = column.Info_Rect[0].SubInfo.MatInfo.Material.FH - zdz;
            }
            else {
              zdz = column.Info_Rect[0].SubInfo.MatInfo.Material.WH - zdz;
            }
          }
        }
        else if (data.MatLine[0].FaceNo == 2) {
          zdz *= (-1.0);
        }
        WorkSort.Add(new Geometry.zDLSort<int, double>(zk, zdz));
      }
      // Fronts is rebuilt in WorkSort order. When CFlg is not 1, each entry gets the same
      // flange-width hiding and solid web lines as the main rectangle.
      WorkSort.Sort();
      fronts.Clear();
      for (int zk = 0; zk < WorkSort.Count; zk++) {
        fronts.Add(new DrawInfo.RectLineInfo(Buffer[WorkSort[zk].Data]));
        if (data.CFlg != 1) {
          for (int zj1 = 0; zj1 < fronts[zk].MatLine.MatLineL.Count; zj1++) {
            if (fronts[zk].MatLine.MatLineL[zj1].TKind == zLNMaterialSide.Enums.TKind.FLG_W) {
              fronts[zk].MatLine.MatLineL[zj1].TKind = zLNMaterialSide.Enums.TKind.None;
            }
            if (fronts[zk].MatLine.MatLineL[zj1].TKind == zLNMaterialSide.Enums.TKind.WEB) {
              fronts[zk].MatLine.MatLineL[zj1].LineKind = SteelFrame.DrawingDocument.DocumentEnums.LineKind.SolidLine;
            }
          }
          for (int zj1 = 0; zj1 < fronts[zk].MatLine.MatLineR.Count; zj1++) {
            if (fronts[zk].MatLine.MatLineR[zj1].TKind == zLNMaterialSide.Enums.TKind.FLG_W) {
              fronts[zk].MatLine.MatLineR[zj1].TKind = zLNMaterialSide.Enums.TKind.None;
            }
            if (fronts[zk].MatLine.MatLineR[zj1].TKind == zLNMaterialSide.Enums.TKind.WEB) {
              fronts[zk].MatLine.MatLineR[zj1].LineKind = SteelFrame.DrawingDocument.DocumentEnums.LineKind.SolidLine;
            }
          }
        }
      }
      // Lefts are passed side 0 and rights side 1; the side decides on which edge outer flange
      // lines are hidden.
      KeepClosestRect(ref data, ref column, 0, ref lefts);
      KeepClosestRect(ref data, ref column, 1, ref rights);
    }
    /// <summary>
    /// Trims rects to one rectangle and adjusts its lines. When there is more than one, the one
    /// with the largest key is kept. The key is Dis, measured from the far end on face 2 with basis
    /// FLG_UP or face 4 with basis FLG_DN, negated on face 3, and unchanged on face 1.
    /// </summary>
    private static void KeepClosestRect(ref DrawTypes.MatDrawSideSRC data, ref SteelMaster.Models.SRCColumn_Dt column, byte side, ref System.Collections.Generic.List<DrawInfo.RectLineInfo> rects) {
      if (rects.Count > 1) {
        DrawInfo.RectLineInfo Work = null;
        // Starting at double.MinValue lets the first larger key take over. Work stays null only
        // when no key exceeds it, and then the list is left unchanged.
        double zdz = double.MinValue;
        for (int zi = 0; zi < rects.Count; zi++) {
          double zdzWo = column.Info_Rect[rects[zi].RectNo].SubInfo.InfoPartner.Dis;
          if (data.MatLine[0].FaceNo == 2 || data.MatLine[0].FaceNo == 4) {
            if (data.MatLine[0].FaceNo == 2 && column.Info_Rect[rects[zi].RectNo].SubInfo.InfoPartner.DisBasis == SteelMaster.Enums.SRC.DisBasis.FLG_UP
                || data.MatLine[0].FaceNo == 4 && column.Info_Rect[rects[zi].RectNo].SubInfo.InfoPartner.DisBasis == SteelMaster.Enums.SRC.DisBasis.FLG_DN) {
              if (column.Info_Rect[0].SubInfo.MatInfo.Material.Shape == SteelFrame.BarModel.BarEnums.Shape.ShForRatio) {
                zdzWo = column.Info_Rect[0].SubInfo.MatInfo.Material.FH - zdzWo;
              }
              else {
                zdzWo = column.Info_Rect[0].SubInfo.MatInfo.Material.WH - zdzWo;
              }
            }
          }
          else if (data.MatLine[0].FaceNo == 3) {
            zdzWo *= (-1.0);
          }
          // The comparison is strict, so the first of equal keys wins: keys 40, 120, 120 keep the
          // second rectangle.
          if (zdz < zdzWo) {
            zdz = zdzWo;
            Work = new DrawInfo.RectLineInfo(rects[zi]);
          }
        }
        if (Work != null) {
          rects.Clear();
          rects.Add(Work);
        }
      }
      // For side 1, outer flange lines on the left edge are hidden; for side 0, those on the right
      // edge. When CFlg is not 1, flange-width lines are also hidden and web lines made solid. An
      // empty list is left as is.
      if (rects.Count == 1) {
        for (int zj = 0; zj < rects[0].MatLine.MatLineL.Count; zj++) {
          if (side == 1 && rects[0].MatLine.MatLineL[zj].TKind == zLNMaterialSide.Enums.TKind.FLG_Out) {
            rects[0].MatLine.MatLineL[zj].TKind = zLNMaterialSide.Enums.TKind.None;
          }

          if (data.CFlg != 1) {
            if (rects[0].MatLine.MatLineL[zj].TKind == zLNMaterialSide.Enums.TKind.FLG_W) {
              rects[0].MatLine.MatLineL[zj].TKind = zLNMaterialSide.Enums.TKind.None;
            }
            if (rects[0].MatLine.MatLineL[zj].TKind == zLNMaterialSide.Enums.TKind.WEB) {
              rects[0].MatLine.MatLineL[zj].LineKind = SteelFrame.DrawingDocument.DocumentEnums.LineKind.SolidLine;
            }
          }
        }
        for (int zj = 0; zj < rects[0].MatLine.MatLineR.Count; zj++) {
          if (side == 0 && rects[0].MatLine.MatLineR[zj].TKind == zLNMaterialSide.Enums.TKind.FLG_Out) {
            rects[0].MatLine.MatLineR[zj].TKind = zLNMaterialSide.Enums.TKind.None;
          }

          if (data.CFlg != 1) {
            if (rects[0].MatLine.MatLineR[zj].TKind == zLNMaterialSide.Enums.TKind.FLG_W) {
              rects[0].MatLine.MatLineR[zj].TKind = zLNMaterialSide.Enums.TKind.None;
            }
            if (rects[0].MatLine.MatLineR[zj].TKind == zLNMaterialSide.Enums.TKind.WEB) {
              rects[0].MatLine.MatLineR[zj].LineKind = SteelFrame.DrawingDocument.DocumentEnums.LineKind.SolidLine;
            }
          }
        }
      }
    }
    /// <summary>
    /// Writes each line of one rectangle whose TKind is not None to document.Real, with the dot
    /// header for DotLine and the solid header otherwise. Returned IDs go to outLDataID for
    /// left-edge lines and outRDataID for right-edge lines, in line order.
    /// </summary>
    private static void AddLineData(ref DrawTypes.MatDrawSideSRC data, ref SteelFrame.DrawingDocument document, ref SteelMaster.Models.SRCColumn_Dt column, ref zLNMaterialSide.Types.MatLineInfo lineInfo) {
      // One FLine is reused, with its Ps and Pe overwritten before every Add.
      SteelFrame.DrawingDocument.DocumentTypes.FLine Line = new SteelFrame.DrawingDocument.DocumentTypes.FLine();
      for (int zi = 0; zi < lineInfo.MatLineL.Count; zi++) {
        if (lineInfo.MatLineL[zi].TKind != zLNMaterialSide.Enums.TKind.None) {
          SteelFrame.DrawingDocument.DocumentTypes.FHeader FHeaderWork;
          if (lineInfo.MatLineL[zi].LineKind == SteelFrame.DrawingDocument.DocumentEnums.LineKind.DotLine) {
            FHeaderWork = data.FHeader_Dot;
          }
          else {
            FHeaderWork = data.FHeader_Solid;
          }
          Line.Ps = lineInfo.MatLineL[zi].Line.Ps;
          Line.Pe = lineInfo.MatLineL[zi].Line.Pe;
          data.outLDataID.Add(document.Real.Add(ref FHeaderWork, ref Line));
        }
      }
      for (int zi = 0; zi < lineInfo.MatLineR.Count; zi++) {
        if (lineInfo.MatLineR[zi].TKind != zLNMaterialSide.Enums.TKind.None) {
          SteelFrame.DrawingDocument.DocumentTypes.FHeader FHeaderWork;
          if (lineInfo.MatLineR[zi].LineKind == SteelFrame.DrawingDocument.DocumentEnums.LineKind.DotLine) {
            FHeaderWork = data.FHeader_Dot;
          }
          else {
            FHeaderWork = data.FHeader_Solid;
          }
          Line.Ps = lineInfo.MatLineR[zi].Line.Ps;
          Line.Pe = lineInfo.MatLineR[zi].Line.Pe;
          data.outRDataID.Add(document.Real.Add(ref FHeaderWork, ref Line));
        }
      }
    }
    /// <summary>
    /// Seeds the two closing lines from the outermost visible lines of the main rectangle, then
    /// lets every other rectangle move their ends. outCloseLineSp runs from the left start point to
    /// the right start point. outCloseLineEp runs from the left end point to the right end point.
    /// </summary>
    private static void FindCloseLineEnds(ref DrawTypes.MatDrawSideSRC data, ref DrawInfo.RectLineInfo main, ref System.Collections.Generic.List<DrawInfo.RectLineInfo> fronts, ref System.Collections.Generic.List<DrawInfo.RectLineInfo> backs, ref System.Collections.Generic.List<DrawInfo.RectLineInfo> lefts, ref System.Collections.Generic.List<DrawInfo.RectLineInfo> rights) {
      // Defaults to the first line, so a side whose lines are all hidden still has a reference
      // line.
      Geometry.zDL_Line slmtS = main.MatLine.MatLineL[0].Line;//左側辺の始点
      for (int zi = 0; zi < main.MatLine.MatLineL.Count; zi++) {
        if (main.MatLine.MatLineL[zi].TKind != zLNMaterialSide.Enums.TKind.None) {
          slmtS = main.MatLine.MatLineL[zi].Line;
          break;
        }
      }
      Geometry.zDL_Line slmtE = main.MatLine.MatLineL[0].Line;//左側辺の終点
      for (int zi = main.MatLine.MatLineL.Count - 1; zi >= 0; zi--) {
        if (main.MatLine.MatLineL[zi].TKind != zLNMaterialSide.Enums.TKind.None) {
          slmtE = main.MatLine.MatLineL[zi].Line;
          break;
        }
      }
      Geometry.zDL_Line srmtS = main.MatLine.MatLineR[0].Line;//右側辺の始点
      for (int zi = 0; zi < main.MatLine.MatLineR.Count; zi++) {
        if (main.MatLine.MatLineR[zi].TKind != zLNMaterialSide.Enums.TKind.None) {
          srmtS = main.MatLine.MatLineR[zi].Line;
          break;
        }
      }
      Geometry.zDL_Line srmtE = main.MatLine.MatLineR[0].Line;//右側辺の終点
      for (int zi = main.MatLine.MatLineR.Count - 1; zi >= 0; zi--) {
        if (main.MatLine.MatLineR[zi].TKind != zLNMaterialSide.Enums.TKind.None) {
          srmtE = main.MatLine.MatLineR[zi].Line;
          break;
        }
      }
      data.outCloseLineSp.Ps = slmtS.Ps;
      data.outCloseLineEp.Ps = slmtE.Pe;
      data.outCloseLineSp.Pe = srmtS.Ps;
      data.outCloseLineEp.Pe = srmtE.Pe;

      // Main goes first, then fronts, backs, lefts and rights. Each call tests against the
      // reference lines left by earlier calls, so this order affects the result.
      UpdateCloseEnds(ref data, main, ref slmtS, ref slmtE, ref srmtS, ref srmtE);//最初の線
      {
        for (int zi = 0; zi < 4; zi++) {
          System.Collections.Generic.List<DrawInfo.RectLineInfo> Work;
          switch (zi) {
            case 0:
              Work = fronts;
              break;
            case 1:
              Work = backs;
              break;
            case 2:
              Work = lefts;
              break;
            default:
              Work = rights;
              break;
          }
          for (int zj = 0; zj < Work.Count; zj++) {
            UpdateCloseEnds(ref data, Work[zj], ref slmtS, ref slmtE, ref srmtS, ref srmtE);
          }
        }
      }
    }
    /// <summary>
    /// Each scan checks only the first line of each run of equal TKind, and only outer-flange,
    /// flange-width and web kinds qualify. A left candidate replaces its reference line when
    /// RelationLineToPoint reports OnS for its point against the current reference segment; right
    /// candidates need OnE. The matching closing-line end then moves to that point.
    /// </summary>
    private static void UpdateCloseEnds(ref DrawTypes.MatDrawSideSRC data, DrawInfo.RectLineInfo rect, ref Geometry.zDL_Line leftStart, ref Geometry.zDL_Line leftEnd, ref Geometry.zDL_Line rightStart, ref Geometry.zDL_Line rightEnd) {
      // Starting at None means a leading run of hidden lines causes no change. Such lines would
      // fail the kind test anyway.
      zLNMaterialSide.Enums.TKind prevKind = zLNMaterialSide.Enums.TKind.None;
      for (int zi = 0; zi < rect.MatLine.MatLineL.Count; zi++) {
        if (prevKind != rect.MatLine.MatLineL[zi].TKind) {
          prevKind = rect.MatLine.MatLineL[zi].TKind;
          if (rect.MatLine.MatLineL[zi].TKind == zLNMaterialSide.Enums.TKind.FLG_Out
            || rect.MatLine.MatLineL[zi].TKind == zLNMaterialSide.Enums.TKind.FLG_W
            || rect.MatLine.MatLineL[zi].TKind == zLNMaterialSide.Enums.TKind.WEB) {
            if (Geometry.zDLCAD.Check.RelationLineToPoint(ref rect.MatLine.MatLineL[zi].Line.Ps, ref leftStart.Ps, ref leftStart.Pe) == Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult.OnS) {
              leftStart = rect.MatLine.MatLineL[zi].Line;
              data.outCloseLineSp.Ps = rect.MatLine.MatLineL[zi].Line.Ps;
            }
          }
        }
      }
      prevKind = zLNMaterialSide.Enums.TKind.None;
      // The backward scan checks the last line of each run, counted from the end, and tests its
      // end point Pe against leftEnd.
      for (int zi = rect.MatLine.MatLineL.Count - 1; zi >= 0; zi--) {
        if (prevKind != rect.MatLine.MatLineL[zi].TKind) {
          prevKind = rect.MatLine.MatLineL[zi].TKind;
          if (rect.MatLine.MatLineL[zi].TKind == zLNMaterialSide.Enums.TKind.FLG_Out
            || rect.MatLine.MatLineL[zi].TKind == zLNMaterialSide.Enums.TKind.FLG_W
            || rect.MatLine.MatLineL[zi].TKind == zLNMaterialSide.Enums.TKind.WEB) {
            if (Geometry.zDLCAD.Check.RelationLineToPoint(ref rect.MatLine.MatLineL[zi].Line.Pe, ref leftEnd.Ps, ref leftEnd.Pe) == Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult.OnS) {
              leftEnd = rect.MatLine.MatLineL[zi].Line;
              data.outCloseLineEp.Ps = rect.MatLine.MatLineL[zi].Line.Pe;
            }
          }
        }
      }

      prevKind = zLNMaterialSide.Enums.TKind.None;
      for (int zi = 0; zi < rect.MatLine.MatLineR.Count; zi++) {
        if (prevKind != rect.MatLine.MatLineR[zi].TKind) {
          prevKind = rect.MatLine.MatLineR[zi].TKind;
          if (rect.MatLine.MatLineR[zi].TKind == zLNMaterialSide.Enums.TKind.FLG_Out
            || rect.MatLine.MatLineR[zi].TKind == zLNMaterialSide.Enums.TKind.FLG_W
            || rect.MatLine.MatLineR[zi].TKind == zLNMaterialSide.Enums.TKind.WEB) {
            if (Geometry.zDLCAD.Check.RelationLineToPoint(ref rect.MatLine.MatLineR[zi].Line.Ps, ref rightStart.Ps, ref rightStart.Pe) == Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult.OnE) {
              rightStart = rect.MatLine.MatLineR[zi].Line;
              data.outCloseLineSp.Pe = rect.MatLine.MatLineR[zi].Line.Ps;
            }
          }
        }
      }
      prevKind = zLNMaterialSide.Enums.TKind.None;
      for (int zi = rect.MatLine.MatLineR.Count - 1; zi >= 0; zi--) {
        if (prevKind != rect.MatLine.MatLineR[zi].TKind) {
          prevKind = rect.MatLine.MatLineR[zi].TKind;
          if (rect.MatLine.MatLineR[zi].TKind == zLNMaterialSide.Enums.TKind.FLG_Out
            || rect.MatLine.MatLineR[zi].TKind == zLNMaterialSide.Enums.TKind.FLG_W
            || rect.MatLine.MatLineR[zi].TKind == zLNMaterialSide.Enums.TKind.WEB) {
            if (Geometry.zDLCAD.Check.RelationLineToPoint(ref rect.MatLine.MatLineR[zi].Line.Pe, ref rightEnd.Ps, ref rightEnd.Pe) == Geometry.zDLCAD.CadEnums.Chk_RelationLineToPointResult.OnE) {
              rightEnd = rect.MatLine.MatLineR[zi].Line;
              data.outCloseLineEp.Pe = rect.MatLine.MatLineR[zi].Line.Pe;
            }
          }
        }
      }
    }
    /// <summary>
    /// 鉄骨柱梁用のマテリアルを描画します。
    /// </summary>
    /// <param name="robjData">描画に必要な要素を格納した構造体。</param>
    /// <param name="robjF6x">描画に使用するF6x。</param>
    public static void DrawSideBeamMat(ref DrawTypes.DrawSideBeamMat robjData, ref SteelFrame.DrawingDocument robjF6x) {
      // When IsPLBDMaterial is true, BuildSideBeamLines is used. Otherwise, if plate mode is 1 or
      // the first part has no plates, DrawSideBeam is chosen only for a brace cap plate with
      // DrawHBracePlateMode 1. Any remaining material with plates uses DrawSideBeam.
      if (IsPLBDMaterial(ref robjData.zLNSFDLiner, ref robjData.Material) == true) {
        BuildSideBeamLines(ref robjData, ref robjF6x);
      }
      else if (robjData.DrawPlateMode == 1 || robjData.Material.Parts[0].Plate.Count == 0) {
        if (robjData.DrawHBracePlateMode == 1 && HasBraceCapPlate(ref robjData.zLNSFDLiner, ref robjData.Material) == true) {
          DrawSideBeam(ref robjData, ref robjF6x);
        }
        else {
          BuildSideBeamLines(ref robjData, ref robjF6x);
        }
      }
      else {
        DrawSideBeam(ref robjData, ref robjF6x);
      }
      // The filler, rip-support and edge-cut passes run after whichever body routine was chosen.
      // Width lines are added only when MakeRCFrame is nonzero.
      DrawBeamFiller(ref robjData, ref robjF6x);
      DrawBeamRipSupport(ref robjData, ref robjF6x);
      ApplyBeamEdgeCut(ref robjData, ref robjF6x);
      if (robjData.MakeRCFrame != 0) {
        BuildBeamMatWidthLines(ref robjData, ref robjF6x);
      }
    }
    /// <summary>
    /// Returns true only for a Brace input whose first part has at least one plate and whose bar
    /// material lookup succeeds with shape PL or FB. A failed lookup gives false, and
    /// material.Parts needs an element at index 0.
    /// </summary>
    private static bool HasBraceCapPlate(ref zLNSFDLiner liner, ref zLNSFDLiner.Types.Material material) {
      bool zReturn = false;
      if (material.InpType == zLNSFDLiner.Enums.InpType.Brace) {
        if (material.Parts[0].Plate.Count != 0) {
          SteelFrame.BarModel.BarTypes.Material Bz;
          if (liner.Get_BzMaterial(material.Parts[0].BzMatID, out Bz) == true) {
            if (Bz.Shape == SteelFrame.BarModel.BarEnums.Shape.PL
               || Bz.Shape == SteelFrame.BarModel.BarEnums.Shape.FB) {
              zReturn = true;
            }
          }
        }
      }
      return zReturn;
    }
  }
}
