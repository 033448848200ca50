/*
 * Adjusts one plate part's 2D outline so its edges take account of weld gaps. The first pass works
 * out a gap for each outline figure from the weld settings, the angle between the part and each
 * edge's plane vector, and flange or web trimming. It stores every non-zero result in a dictionary
 * keyed by figure index. The second pass reads that dictionary, groups each gapped figure with the
 * straight lines parallel to it on either side, and moves the group by the largest gap in it. It
 * then re-intersects the moved figures with the figures just outside the group so the outline
 * stays joined. A hash set records line indices already moved so no line is moved twice.
 */
using System;
using System.Collections.Generic;

namespace LN
{
  public partial class zLNSFDLiner
  {
    #region 材片H形材　継手誤差であけた材片の溶接開先を適正なものに変更する

    /// <summary>
    /// Works on the part at vintPartsNo of robjPlate and returns nothing; results are written into
    /// the geometry held by the part's figures. venmDataType and vintDataID are used only to decide
    /// whether joint trimming or the Core restriction applies, and to look up the joint record by
    /// ID.
    /// </summary>
    private void msubReflect_PlatePartsWeldGap(
      ref Types.Plate robjPlate, int vintPartsNo,
      Enums.DataType venmDataType, int vintDataID)
    {
      //材片の法線ベクトルを求める
      Types.PlateParts objPartsInf = robjPlate.Parts[vintPartsNo];
      // Unit normal of the part's plane, built from its first three 3D points. Each edge's
      // SideInfo.Plane_Vector is measured against it, both for the misalignment correction and for
      // the trimming angle.
      Geometry.zDL_3DPoint Plate_Vector1 = new Geometry.zDL_3DPoint();
      Geometry.Geometry3D.Vector.NormalLineUnit(
        ref objPartsInf.Pos3D[0],
        ref objPartsInf.Pos3D[1],
        ref objPartsInf.Pos3D[2], ref Plate_Vector1);

      //各図形の溶接開先を算出する
      Dictionary<int, double> WeldGapInfInf = new Dictionary<int, double>();
      int Ct;
      // First pass. A figure gets a WeldGapInfInf entry only when its final gap is non-zero by
      // Comp.Dbl, and the second pass starts groups only at figures that have an entry.
      for (Ct = 0; Ct < objPartsInf.Figure.Count; Ct++)
      {
        Types.Figure2D objFigInf = objPartsInf.Figure[Ct];

        // The gap is built in three stages that each replace or add to the one before: design gap
        // from the weld table, replacement by the misalignment correction, then the trimming
        // extension.
        double WeldGap = 0.0;
        if (objFigInf.SideInfo != null)
        {
          // Zero-length figures and edges whose WeldBuiIndex is Null keep a design gap of 0.
          double dblLen = objFigInf.GetLength();

          //隅肉では無く溶接でつながっている場合
          if (!Geometry.zDLCAD.Comp.Dbl(dblLen, 0.0) &&
            objFigInf.SideInfo.WeldBuiIndex != SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.Null)
          {

            //工事情報 材片板厚
            double dblUseThick = robjPlate.Thick;
            // Defaults come from the plate itself; only the joint-trimming branch below can
            // replace them.
            int intUseStd = robjPlate.Standard;

            //継手トリミングの場合、フランジ若しくはウエブの材料から材片板厚を取得しなおす
            if (robjPlate.Kind == Enums.PlateKind.SidePL &&
              objFigInf.SideInfo.WeldBuiIndex !=
                SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.ORfilletSidePL &&
              venmDataType == Enums.DataType.JointT)
            {
              Types.JointT objJointTInf;
              // Joint lookup by ID; if it fails, the plate's own thickness and standard stay in
              // use.
              bool blnReturn = Get_JointT(
                Enums.IDKind.ID, vintDataID, out objJointTInf);

              if (blnReturn)
              {
                //フランジかウエブか調べる
                Enums.PlateKind eumUsePlateKind = Enums.PlateKind.Base;
                int i;
                // Takes the first connection-face entry whose PlateNo equals this part number. A
                // ConSub_FaceEx of 20 or 30 selects upper-flange material, and any other value
                // selects lower-flange material. If no entry matches, the kind stays Base and no
                // material lookup happens.
                for (i = 0; i < objJointTInf.ConFace_SidePL.Count; i++)
                {
                  var objConFaceInf = objJointTInf.ConFace_SidePL[i];
                  if (objConFaceInf.PlateNo == vintPartsNo)
                  {
                    if (objConFaceInf.ConSub_FaceEx == 20 ||
                        objConFaceInf.ConSub_FaceEx == 30)
                    {
                      eumUsePlateKind =
                        Enums.PlateKind.Material_FlgUp;
                      break;
                    }
                    else
                    {
                      eumUsePlateKind =
                        Enums.PlateKind.Material_FlgDn;
                      break;
                    }
                  }
                }

                if (eumUsePlateKind != Enums.PlateKind.Base)
                {
                  Types.Material objMatlInf;
                  // Reads the joint's sub-member material and takes thickness and standard from
                  // the first plate in Parts[0] whose kind matches. With no match, or if the
                  // lookup fails, the plate's own values remain.
                  blnReturn = Get_Material(
                    Enums.IDKind.ID, objJointTInf.ConSub.ID, out objMatlInf);
                  if (blnReturn)
                  {
                    int j;
                    for (j = 0; j < objMatlInf.Parts[0].Plate.Count; j++)
                    {
                      if (objMatlInf.Parts[0].Plate[j].Kind == eumUsePlateKind)
                      {
                        dblUseThick = objMatlInf.Parts[0].Plate[j].Thick;
                        intUseStd = objMatlInf.Parts[0].Plate[j].Standard;
                        break;
                      }
                    }
                  }
                }
              }

            }

            //設計開先を求める
            SteelFrame.WeldCommon.WeldModel.Item objWeldInf = SteelFrame.WeldCommon.Get.WeldInfo(
              objFigInf.SideInfo.WeldBuiIndex,
              objFigInf.SideInfo.WeldMethodID,
              dblUseThick,
              objFigInf.SideInfo.WeldBui,
              objFigInf.SideInfo.WeldGapHalf,
              intUseStd);

            // GapNum from the weld table is the design gap for this edge before any angle
            // correction.
            WeldGap = objWeldInf.GapNum;
          }
        }

        //継手誤差による溶接開先
        if (objFigInf.SideInfo != null)
        {
          // The misalignment correction runs only when the edge has a non-zero plane vector and
          // one of the five weld kinds listed. mmtdCalc_PlateWeldGap receives the design gap, and
          // its result replaces it instead of being added.
          if (!Geometry.zDL_3DPoint.Zero.Comp(ref objFigInf.SideInfo.Plane_Vector))
          {
            if (objFigInf.SideInfo.WeldBuiIndex ==
              SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.IOmitt ||
              objFigInf.SideInfo.WeldBuiIndex ==
              SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.Fillet ||
              objFigInf.SideInfo.WeldBuiIndex ==
              SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.CornerOFillet ||
              objFigInf.SideInfo.WeldBuiIndex ==
              SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.DoubleO2o ||
              objFigInf.SideInfo.WeldBuiIndex ==
              SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.DoubleOResF)
            {
              //①材片間の溶接開先を修正する
              WeldGap = mmtdCalc_PlateWeldGap(
                ref Plate_Vector1,
                ref objFigInf.SideInfo.Plane_Vector, WeldGap);
            }
          }
        }

        //フランジ、ウエブのトリミングによる端溶接線延長分
        if (robjPlate.Kind == Enums.PlateKind.Material_FlgUp ||
            robjPlate.Kind == Enums.PlateKind.Material_FlgDn ||
            robjPlate.Kind == Enums.PlateKind.Material_Web ||
            robjPlate.Kind == Enums.PlateKind.Material_SpreadTrianglePL_Web ||
            robjPlate.Kind == Enums.PlateKind.Material_SpreadDoublePL_FlgUp ||
            robjPlate.Kind == Enums.PlateKind.Material_SpreadDoublePL_FlgDn ||
            robjPlate.Kind == Enums.PlateKind.Material_SpreadDoublePL_Web
            )
        {
          // With Core data only Material_Web passes this test. The other listed kinds, including
          // the spread web kinds, are extended only for other data types.
          if (venmDataType != Enums.DataType.Core ||
              robjPlate.Kind == Enums.PlateKind.Material_Web)
          {
            if (objFigInf.SideInfo != null)
            {
              if (!Geometry.zDL_3DPoint.Zero.Comp(ref objFigInf.SideInfo.Plane_Vector))
              {
                // ORfillet and ORfilletH edges get no trimming extension.
                if (objFigInf.SideInfo.WeldBuiIndex !=
                  SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.ORfillet &&
                  objFigInf.SideInfo.WeldBuiIndex !=
                  SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.ORfilletH)
                {
                  // Angle between the part normal and the edge's plane vector, in degrees, as the
                  // check against 90 and the ToRAD conversions show. When it equals 90 by
                  // Comp.DEG, nothing is added.
                  double dblAngle = Geometry.Geometry3D.Angle.Vector2(
                    ref Plate_Vector1,
                    ref objFigInf.SideInfo.Plane_Vector);

                  if (!Geometry.zDLCAD.Comp.DEG(dblAngle, 90.0))
                  {
                    // After subtracting 90, the value is the signed tilt from square. Example: an
                    // angle of 100 gives a tilt of 10, and with Thick 12 the amount 12 × tan 10° ≈
                    // 2.12 is the base extension used below.
                    dblAngle -= 90.0;

                    double dblTanong = 0.0;
                    // Upper flanges extend only on Right-tipped edges, with the sign of the
                    // tangent negated. In the example the gap changes by −2.12, while an 80° angle
                    // (tilt −10) gives +2.12.
                    if (robjPlate.Kind == Enums.PlateKind.Material_FlgUp ||
                      robjPlate.Kind == Enums.PlateKind.Material_SpreadDoublePL_FlgUp)
                    {
                      if (objFigInf.SideInfo.WeldTip ==
                        Enums.Figure2DSideWeldTip.Right)
                      {
                        dblTanong = -(robjPlate.Thick * Math.Tan(
                          Geometry.zDLCAD.Conv.ToRAD(dblAngle)));
                      }
                    }
                    else if (robjPlate.Kind == Enums.PlateKind.Material_FlgDn ||
                      robjPlate.Kind == Enums.PlateKind.Material_SpreadDoublePL_FlgDn)
                    {
                      // Lower flanges extend only on Back-tipped edges and keep the tangent's
                      // sign: 100° adds 2.12 and 80° subtracts 2.12.
                      if (objFigInf.SideInfo.WeldTip ==
                        Enums.Figure2DSideWeldTip.Back)
                      {
                        dblTanong = (robjPlate.Thick * Math.Tan(
                            Geometry.zDLCAD.Conv.ToRAD(dblAngle)));
                      }
                    }
                    else if (robjPlate.Kind == Enums.PlateKind.Material_Web ||
                      robjPlate.Kind == Enums.PlateKind.Material_SpreadTrianglePL_Web ||
                      robjPlate.Kind == Enums.PlateKind.Material_SpreadDoublePL_Web)
                    {
                      // Centre-based webs take half the extension from the absolute tilt, so both
                      // signs give a positive amount: 12 × tan 10° × 0.5 ≈ 1.06.
                      if (robjPlate.Basis == Enums.PlateBasis.Center)
                      {
                        dblTanong = (robjPlate.Thick * Math.Tan(
                          Geometry.zDLCAD.Conv.ToRAD(Math.Abs(dblAngle))));
                        dblTanong = dblTanong * 0.5;

                        //片面
                        if (objFigInf.SideInfo != null)
                        {
                          if (objFigInf.SideInfo.WeldBuiIndex !=
                            SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.Null)
                          {
                            // This lookup uses the plate's own thickness and standard, not the
                            // joint-trimming values from the first stage.
                            SteelFrame.WeldCommon.WeldModel.Item objWeldInf =
                              SteelFrame.WeldCommon.Get.WeldInfo(
                                 objFigInf.SideInfo.WeldBuiIndex,
                                 objFigInf.SideInfo.WeldMethodID,
                                 robjPlate.Thick,
                                 objFigInf.SideInfo.WeldBui,
                                 objFigInf.SideInfo.WeldGapHalf,
                                 robjPlate.Standard);

                            // With an IfSideOpen tip code, a full thickness × tangent is taken off
                            // on the open side. That means Right-tipped edges when the tilt is
                            // positive, and any other tip when it is negative. In the example 1.06
                            // − 2.12 ≈ −1.06, so the centre-web extension can turn negative.
                            if (objWeldInf.TipCode == SteelFrame.WeldCommon.WeldEnums.TipKind.IfSideOpen)
                            {
                              if (objFigInf.SideInfo.WeldTip ==
                                Enums.Figure2DSideWeldTip.Right)
                              {
                                if (dblAngle > 0.0)
                                {
                                  dblTanong = dblTanong - (robjPlate.Thick * Math.Tan(
                                  Geometry.zDLCAD.Conv.ToRAD(Math.Abs(dblAngle))));
                                }
                              }
                              else
                              {
                                if (dblAngle < 0.0)
                                {
                                  dblTanong = dblTanong - (robjPlate.Thick * Math.Tan(
                                  Geometry.zDLCAD.Conv.ToRAD(Math.Abs(dblAngle))));
                                }
                              }
                            }
                          }
                        }
                      }
                      else if (robjPlate.Basis == Enums.PlateBasis.Top)
                      {
                        // Top-based webs extend only for negative tilt and bottom-based webs only
                        // for positive tilt, each by the full thickness × tan of the absolute
                        // tilt. Other basis values add nothing.
                        if (dblAngle < 0.0)
                        {
                          dblTanong = (robjPlate.Thick * Math.Tan(
                            Geometry.zDLCAD.Conv.ToRAD(Math.Abs(dblAngle))));
                        }
                      }
                      else if (robjPlate.Basis == Enums.PlateBasis.Bottom)
                      {
                        if (dblAngle > 0.0)
                        {
                          dblTanong = (robjPlate.Thick * Math.Tan(
                            Geometry.zDLCAD.Conv.ToRAD(Math.Abs(dblAngle))));
                        }
                      }
                    }


                    // A negligible extension is not added, and a negative one reduces the gap.
                    if (!Geometry.zDLCAD.Comp.Dbl(dblTanong, 0.0))
                    {
                      WeldGap = WeldGap + dblTanong;
                    }
                  }

                }
              }
            }
          }
        }

        // Negative gaps are stored as well; only values equal to zero by Comp.Dbl are left out.
        if (!Geometry.zDLCAD.Comp.Dbl(WeldGap, 0.0))
        {
          WeldGapInfInf.Add(Ct, WeldGap);
        }
      }

      //連続した図形で溶接符号があるかチェック
      HashSet<int> UseCheckList = new HashSet<int>();
      int i2;
      // Second pass. Each figure with a stored gap starts a group in SameFigIndex unless an
      // earlier line group already moved it. UseCheckList is filled only when lines are moved, so
      // circles, ellipses and arcs are never skipped because of it.
      for (i2 = 0; i2 < objPartsInf.Figure.Count; i2++)
      {
        if (!UseCheckList.Contains(i2) &&
          WeldGapInfInf.ContainsKey(i2))
        {
          List<int> SameFigIndex = new List<int>();
          Types.Figure2D objFigInf = objPartsInf.Figure[i2];
          Enums.Figure2DKind eumFigKind = objFigInf.Kind;
          // A non-line figure forms a group on its own.
          if (objFigInf.Kind != Enums.Figure2DKind.Line)
          {
            SameFigIndex.Add(i2);
          }
          else
          {
            // For a line, the group collects the run of adjacent lines parallel to it, in outline
            // order. Each candidate is tested against line i2 itself, not against its neighbour in
            // the run.
            Geometry.zDL_Line objLine1 = (Geometry.zDL_Line)objFigInf.Figure;

            //前側
            bool ckeckB = true;
            int i3;
            for (i3 = i2 - 1; i3 >= 0; i3--)
            {
              Types.Figure2D objFigInf2 = objPartsInf.Figure[i3];
              if (objFigInf2.Kind != Enums.Figure2DKind.Line)
              {
                ckeckB = false;
                break;
              }

              Geometry.zDL_Line objLine2 = (Geometry.zDL_Line)objFigInf2.Figure;
              bool dchkP = Geometry.zDLCAD.Check.Parallel(
                  ref objLine1.Ps, ref objLine1.Pe, ref objLine2.Ps, ref objLine2.Pe);

              if (!dchkP)
              {
                ckeckB = false;
                break;
              }


              if (SameFigIndex.Count == 0)
              {
                SameFigIndex.Add(i3);
              }
              else
              {
                SameFigIndex.Insert(0, i3);
              }
            }

            //後側
            if (ckeckB)
            {
              int i4;
              // Reached only when the backward scan ran through index 0 without a break, so the
              // scan wraps to the end of the outline. Inserting from Count−1 downward at the front
              // places the wrapped lines ahead of index 0. Example: with Count 6, i2 = 3 and
              // everything parallel, the list becomes [4, 5, 0, 1, 2].
              for (i4 = objPartsInf.Figure.Count - 1; i4 >= i2 + 1; i4--)
              {
                Types.Figure2D objFigInf2 = objPartsInf.Figure[i4];
                if (objFigInf2.Kind != Enums.Figure2DKind.Line)
                {
                  break;
                }

                Geometry.zDL_Line objLine2 = (Geometry.zDL_Line)objFigInf2.Figure;
                bool dchkP = Geometry.zDLCAD.Check.Parallel(
                    ref objLine1.Ps, ref objLine1.Pe, ref objLine2.Ps, ref objLine2.Pe);

                if (!dchkP)
                {
                  break;
                }

                if (SameFigIndex.Count == 0)
                {
                  SameFigIndex.Add(i4);
                }
                else
                {
                  SameFigIndex.Insert(0, i4);
                }
              }
            }

            // Line i2 goes after everything found before it, keeping outline order.
            SameFigIndex.Add(i2);

            bool ckeckB2 = true;
            // Forward scan. Parallel lines after i2 are appended in order, and reaching the last
            // figure without a break sets ckeckB2 so the scan below wraps to index 0.
            for (i3 = i2 + 1; i3 < objPartsInf.Figure.Count; i3++)
            {
              Types.Figure2D objFigInf2 = objPartsInf.Figure[i3];
              if (objFigInf2.Kind != Enums.Figure2DKind.Line)
              {
                ckeckB2 = false;
                break;
              }

              Geometry.zDL_Line objLine2 = (Geometry.zDL_Line)objFigInf2.Figure;
              bool dchkP = Geometry.zDLCAD.Check.Parallel(
                  ref objLine1.Ps, ref objLine1.Pe, ref objLine2.Ps, ref objLine2.Pe);

              if (!dchkP)
              {
                ckeckB2 = false;
                break;
              }


              SameFigIndex.Add(i3);
            }

            //後側
            if (ckeckB2)
            {
              // The wrapped forward scan appends from index 0 and stops before i2 or at the first
              // non-line or non-parallel figure.
              for (i3 = 0; i3 < i2; i3++)
              {
                Types.Figure2D objFigInf2 = objPartsInf.Figure[i3];
                if (objFigInf2.Kind != Enums.Figure2DKind.Line)
                {
                  break;
                }

                Geometry.zDL_Line objLine2 = (Geometry.zDL_Line)objFigInf2.Figure;
                bool dchkP = Geometry.zDLCAD.Check.Parallel(
                    ref objLine1.Ps, ref objLine1.Pe, ref objLine2.Ps, ref objLine2.Pe);

                if (!dchkP)
                {
                  break;
                }

                SameFigIndex.Add(i3);
              }
            }

          }


          // Largest stored gap in the group; indices without a dictionary entry are skipped. For
          // example, gaps 1.5 and 2.0 give 2.0. Because the maximum starts at 0, a group whose
          // gaps are all negative ends at 0 and is left unchanged.
          double MaxWelGap = 0.0;
          int i5;
          for (i5 = 0; i5 < SameFigIndex.Count; i5++)
          {
            double dblFigGap = 0.0;
            if (WeldGapInfInf.TryGetValue(SameFigIndex[i5], out dblFigGap))
            {
              if (MaxWelGap < dblFigGap)
              {
                MaxWelGap = dblFigGap;
              }
            }
          }

          if (!Geometry.zDLCAD.Comp.Dbl(MaxWelGap, 0.0))
          {
            //始端終端
            int[] intNeighbour = new int[] {
               SameFigIndex[0] - 1,
               SameFigIndex[SameFigIndex.Count - 1] + 1
            };

            // Neighbours are the figures just outside the group, wrapping round the closed
            // outline. A group starting at index 0 takes the last figure as its front neighbour,
            // and one ending at the last index takes figure 0. After the two inserts, the group's
            // own figures sit at indices 1 to Count−2.
            if (intNeighbour[0] < 0) intNeighbour[0] = objPartsInf.Figure.Count - 1;
            if (intNeighbour[1] > objPartsInf.Figure.Count - 1) intNeighbour[1] = 0;

            SameFigIndex.Insert(0, intNeighbour[0]);
            SameFigIndex.Add(intNeighbour[1]);

            // The kind of figure i2 decides how the group is moved; kinds not listed here are left
            // as they are.
            switch (eumFigKind)
            {
              //円 半径を縮める
              case Enums.Figure2DKind.Circle:
                // Index 0 now holds the neighbour, so this figure sits at index 1.
                Geometry.zDL_Circ objCircInf = (Geometry.zDL_Circ)
                    objPartsInf.Figure[SameFigIndex[1]].Figure;
                // The circle shrinks by the gap; for example, R 50 with gap 2 becomes 48.
                objCircInf.R = objCircInf.R - MaxWelGap;
                break;
              //楕円 長軸を縮める
              case Enums.Figure2DKind.Ellipse:
                Geometry.zDL_Ellipse objEllInf = (Geometry.zDL_Ellipse)
                    objPartsInf.Figure[SameFigIndex[1]].Figure;

                // The copy keeps the original axis points and centre, so both axis points are
                // moved from unmodified positions while the results go into the figure itself.
                Geometry.zDL_Ellipse objEllInf2 = new Geometry.zDL_Ellipse(ref objEllInf);
                Geometry.zDLCAD.Move.PointOnLineH(MaxWelGap,
                  ref objEllInf2.LPos, ref objEllInf2.Pc, ref objEllInf.LPos);
                Geometry.zDLCAD.Move.PointOnLineH(MaxWelGap,
                  ref objEllInf2.SPos, ref objEllInf2.Pc, ref objEllInf.SPos);
                break;

              //直線
              case Enums.Figure2DKind.Line:

                //線を移動する
                int j;
                // Every group line is offset by the largest gap, and the new endpoints from
                // Offset.Line replace the old ones. Adding each index to UseCheckList stops the
                // outer loop from starting another group at a line already moved.
                for (j = 1; j < SameFigIndex.Count - 1; j++)
                {
                  Geometry.zDL_Line objLineInf = (Geometry.zDL_Line)
                      objPartsInf.Figure[SameFigIndex[j]].Figure;

                  Geometry.zDL_Line objLineInf2 = null;
                  Geometry.zDLCAD.Offset.Line(MaxWelGap,
                     ref objLineInf.Ps, ref objLineInf.Pe, ref objLineInf2);

                  objLineInf.Ps = objLineInf2.Ps;
                  objLineInf.Pe = objLineInf2.Pe;

                  UseCheckList.Add(SameFigIndex[j]);
                }

                // The offset leaves the group's ends detached, so each end is rejoined to its
                // neighbour. At j = 0 the front neighbour's end meets the first group line's
                // start; at j = 1 the last group line's end meets the back neighbour's start.
                // Neighbours of other kinds are left as they are.
                for (j = 0; j < 2; j++)
                {
                  Types.Figure2D objFigInf2;
                  Geometry.zDL_Line objLineInf1;
                  Geometry.zDL_Line objLineInf2;

                  if (j == 0)
                  {
                    objFigInf2 = objPartsInf.Figure[SameFigIndex[0]];
                    objLineInf1 = (Geometry.zDL_Line)objPartsInf.Figure[SameFigIndex[1]].Figure;
                  }
                  else
                  {
                    objFigInf2 = objPartsInf.Figure[SameFigIndex[SameFigIndex.Count - 1]];
                    objLineInf1 = (Geometry.zDL_Line)objPartsInf.Figure[SameFigIndex[SameFigIndex.Count - 2]].Figure;
                  }

                  switch (objFigInf2.Kind)
                  {
                    case Enums.Figure2DKind.Line:
                      objLineInf2 = (Geometry.zDL_Line)objFigInf2.Figure;

                      Geometry.zDL_Point CrosP = new Geometry.zDL_Point();
                      // The two lines are intersected; when LineToLine reports no crossing, both
                      // endpoints stay where they were.
                      bool dchkP = Geometry.zDLCAD.Cross.LineToLine(ref objLineInf1, ref objLineInf2, ref CrosP);

                      if (dchkP)
                      {
                        if (j == 0)
                        {
                          objLineInf2.Pe = CrosP;
                          objLineInf1.Ps = CrosP;
                        }
                        else
                        {
                          objLineInf1.Pe = CrosP;
                          objLineInf2.Ps = CrosP;
                        }
                      }
                      break;

                    //円
                    case Enums.Figure2DKind.Arc:
                      Geometry.Arc2D objArcInf3 = (Geometry.Arc2D)objFigInf2.Figure;

                      List<Geometry.zDL_Point> CrosP2 = null;
                      // The line is intersected with the arc's full circle, and with no hit
                      // nothing changes, because the break leaves only the inner switch. With two
                      // hits, the one nearer the arc endpoint that touches the group is kept: Pe
                      // for the front neighbour, Ps for the back one.
                      Geometry.zDLCAD.Cross.LineToCirc(ref objLineInf1.Ps, ref objLineInf1.Pe, ref objArcInf3.Pc, objArcInf3.R, ref CrosP2);
                      if (CrosP2.Count == 0) break;

                      if (CrosP2.Count == 2)
                      {
                        Geometry.zDL_Point[] BasePs = new Geometry.zDL_Point[2];
                        BasePs[0] = CrosP2[0];
                        BasePs[1] = CrosP2[1];

                        double[] Dis = new double[2];
                        if (j == 0)
                        {
                          Dis[0] = Geometry.zDLCAD.Distance.Line(ref objArcInf3.Pe, ref BasePs[0]);
                          Dis[1] = Geometry.zDLCAD.Distance.Line(ref objArcInf3.Pe, ref BasePs[1]);
                        }
                        else
                        {
                          Dis[0] = Geometry.zDLCAD.Distance.Line(ref objArcInf3.Ps, ref BasePs[0]);
                          Dis[1] = Geometry.zDLCAD.Distance.Line(ref objArcInf3.Ps, ref BasePs[1]);
                        }

                        if (Dis[0] > Dis[1])
                        {
                          CrosP2.Reverse();
                        }
                      }

                      if (j == 0)
                      {
                        objArcInf3.Pe = CrosP2[0];
                        objLineInf1.Ps = CrosP2[0];
                      }
                      else
                      {
                        objLineInf1.Pe = CrosP2[0];
                        objArcInf3.Ps = CrosP2[0];
                      }
                      break;

                    //楕円
                    case Enums.Figure2DKind.EllipseArc:
                      Geometry.zDL_EllipseArc objEllArcInf3 = (Geometry.zDL_EllipseArc)objFigInf2.Figure;

                      List<Geometry.zDL_Point> CrosP3 = null;
                      // An elliptic-arc neighbour follows the same rule, intersecting the line
                      // with the whole ellipse given by its centre and axis points.
                      Geometry.zDLCAD.Cross.LineToEllipse(ref objLineInf1.Ps, ref objLineInf1.Pe,
                        ref objEllArcInf3.Pc, ref objEllArcInf3.LPos, ref objEllArcInf3.SPos,
                        ref CrosP3);

                      if (CrosP3.Count != 0)
                      {
                        if (CrosP3.Count == 2)
                        {
                          Geometry.zDL_Point[] BasePs2 = new Geometry.zDL_Point[2];
                          BasePs2[0] = CrosP3[0];
                          BasePs2[1] = CrosP3[1];

                          double[] Dis = new double[2];
                          if (j == 0)
                          {
                            Dis[0] = Geometry.zDLCAD.Distance.Line(ref objEllArcInf3.Pe, ref BasePs2[0]);
                            Dis[1] = Geometry.zDLCAD.Distance.Line(ref objEllArcInf3.Pe, ref BasePs2[1]);
                          }
                          else
                          {
                            Dis[0] = Geometry.zDLCAD.Distance.Line(ref objEllArcInf3.Ps, ref BasePs2[0]);
                            Dis[1] = Geometry.zDLCAD.Distance.Line(ref objEllArcInf3.Ps, ref BasePs2[1]);
                          }

                          if (Dis[0] > Dis[1])
                          {
                            CrosP3.Reverse();
                          }
                        }

                        if (j == 0)
                        {
                          objEllArcInf3.Pe = CrosP3[0];
                          objLineInf1.Ps = CrosP3[0];
                        }
                        else
                        {
                          objLineInf1.Pe = CrosP3[0];
                          objEllArcInf3.Ps = CrosP3[0];
                        }
                      }
                      break;
                  }

                }
                break;


              //円弧
              case Enums.Figure2DKind.Arc:
              //楕円弧
              case Enums.Figure2DKind.EllipseArc:
                // For an arc group the only member is figure i2, which now sits at index 1 between
                // its two neighbours.
                var Fig1 = objPartsInf.Figure[SameFigIndex[1]];

                if (eumFigKind == Enums.Figure2DKind.Arc)
                {
                  Geometry.Arc2D objArcInf = (Geometry.Arc2D)Fig1.Figure;
                  // The arc's direction sets the sign of the radius change: Right grows the radius
                  // by the gap and any other direction shrinks it. For example, R 30 with gap 2
                  // becomes 32 or 28.
                  if (objArcInf.Direction == Geometry.Arc2D.ArcEnums.ArcDirection.Right)
                  {
                    objArcInf.R = objArcInf.R + MaxWelGap;
                  }
                  else
                  {
                    objArcInf.R = objArcInf.R - MaxWelGap;
                  }
                }
                else
                {
                  Geometry.zDL_EllipseArc objEllArcInf = (Geometry.zDL_EllipseArc)Fig1.Figure;

                  //楕円弧の移動
                  Geometry.zDL_EllipseArc objEllArcInf2 = new Geometry.zDL_EllipseArc(ref objEllArcInf);

                  // Ellipse arcs follow the same direction rule. Both axis points are moved by the
                  // negated gap for Right and by the gap otherwise, measured from the unmodified
                  // copy.
                  if (objEllArcInf.Direction == Geometry.Arc2D.ArcEnums.ArcDirection.Right)
                  {
                    Geometry.zDLCAD.Move.PointOnLineH(MaxWelGap * -1.0,
                     ref objEllArcInf2.LPos, ref objEllArcInf2.Pc, ref objEllArcInf.LPos);
                    Geometry.zDLCAD.Move.PointOnLineH(MaxWelGap * -1.0,
                      ref objEllArcInf2.SPos, ref objEllArcInf2.Pc, ref objEllArcInf.SPos);
                  }
                  else
                  {
                    Geometry.zDLCAD.Move.PointOnLineH(MaxWelGap,
                      ref objEllArcInf2.LPos, ref objEllArcInf2.Pc, ref objEllArcInf.LPos);
                    Geometry.zDLCAD.Move.PointOnLineH(MaxWelGap,
                      ref objEllArcInf2.SPos, ref objEllArcInf2.Pc, ref objEllArcInf.SPos);
                  }
                }

                // j was declared in the Line section, since C# switch sections share one scope.
                // Only line neighbours are rejoined; a neighbour of another kind is passed over by
                // continue.
                for (j = 0; j < 2; j++)
                {
                  Types.Figure2D objFigInf2;
                  Geometry.zDL_Line objLineInf1;

                  if (j == 0)
                  {
                    objFigInf2 = objPartsInf.Figure[SameFigIndex[0]];
                    if (objFigInf2.Kind != Enums.Figure2DKind.Line)
                      continue;
                    objLineInf1 = (Geometry.zDL_Line)objFigInf2.Figure;
                  }
                  else
                  {
                    var objFigInf3 = objPartsInf.Figure[SameFigIndex[SameFigIndex.Count - 1]];
                    if (objFigInf3.Kind != Enums.Figure2DKind.Line)
                      continue;
                    objLineInf1 = (Geometry.zDL_Line)objFigInf3.Figure;
                  }

                  switch (Fig1.Kind)
                  {
                    //円
                    case Enums.Figure2DKind.Arc:
                      Geometry.Arc2D objArcInf3 = (Geometry.Arc2D)Fig1.Figure;

                      List<Geometry.zDL_Point> CrosP2 = null;
                      // The front neighbour line takes the intersection nearer its own start and
                      // ends there, which is also where the arc now starts. The back neighbour
                      // takes the one nearer its own end, where the arc now ends and the line
                      // starts. With no intersection, both are left untouched.
                      Geometry.zDLCAD.Cross.LineToCirc(ref objLineInf1.Ps, ref objLineInf1.Pe,
                        ref objArcInf3.Pc, objArcInf3.R, ref CrosP2);
                      if (CrosP2.Count == 0) break;

                      if (CrosP2.Count == 2)
                      {
                        Geometry.zDL_Point[] BasePs = new Geometry.zDL_Point[2];
                        BasePs[0] = CrosP2[0];
                        BasePs[1] = CrosP2[1];

                        double[] Dis = new double[2];
                        if (j == 0)
                        {
                          Dis[0] = Geometry.zDLCAD.Distance.Line(ref objLineInf1.Ps, ref BasePs[0]);
                          Dis[1] = Geometry.zDLCAD.Distance.Line(ref objLineInf1.Ps, ref BasePs[1]);
                        }
                        else
                        {
                          Dis[0] = Geometry.zDLCAD.Distance.Line(ref objLineInf1.Pe, ref BasePs[0]);
                          Dis[1] = Geometry.zDLCAD.Distance.Line(ref objLineInf1.Pe, ref BasePs[1]);
                        }

                        if (Dis[0] > Dis[1])
                        {
                          CrosP2.Reverse();
                        }
                      }

                      if (j == 0)
                      {
                        objLineInf1.Pe = CrosP2[0];
                        objArcInf3.Ps = CrosP2[0];
                      }
                      else
                      {
                        objArcInf3.Pe = CrosP2[0];
                        objLineInf1.Ps = CrosP2[0];
                      }
                      break;

                    //楕円
                    case Enums.Figure2DKind.EllipseArc:
                      Geometry.zDL_EllipseArc objEllArcInf3 = (Geometry.zDL_EllipseArc)Fig1.Figure;

                      List<Geometry.zDL_Point> CrosP3 = null;
                      // The same endpoint rule applies to an elliptic arc, intersecting each
                      // neighbour line with the whole ellipse.
                      Geometry.zDLCAD.Cross.LineToEllipse(ref objLineInf1.Ps, ref objLineInf1.Pe,
                        ref objEllArcInf3.Pc, ref objEllArcInf3.LPos, ref objEllArcInf3.SPos,
                        ref CrosP3);

                      if (CrosP3.Count != 0)
                      {
                        if (CrosP3.Count == 2)
                        {
                          Geometry.zDL_Point[] BasePs2 = new Geometry.zDL_Point[2];
                          BasePs2[0] = CrosP3[0];
                          BasePs2[1] = CrosP3[1];

                          double[] Dis = new double[2];
                          if (j == 0)
                          {
                            Dis[0] = Geometry.zDLCAD.Distance.Line(ref objLineInf1.Ps, ref BasePs2[0]);
                            Dis[1] = Geometry.zDLCAD.Distance.Line(ref objLineInf1.Ps, ref BasePs2[1]);
                          }
                          else
                          {
                            Dis[0] = Geometry.zDLCAD.Distance.Line(ref objLineInf1.Pe, ref BasePs2[0]);
                            Dis[1] = Geometry.zDLCAD.Distance.Line(ref objLineInf1.Pe, ref BasePs2[1]);
                          }

                          if (Dis[0] > Dis[1])
                          {
                            CrosP3.Reverse();
                          }
                        }

                        if (j == 0)
                        {
                          objLineInf1.Pe = CrosP3[0];
                          objEllArcInf3.Ps = CrosP3[0];
                        }
                        else
                        {
                          objEllArcInf3.Pe = CrosP3[0];
                          objLineInf1.Ps = CrosP3[0];
                        }
                      }

                      break;
                  }

                }

                break;
            }
          }
        }
      }
    }

    #endregion
  }
}
