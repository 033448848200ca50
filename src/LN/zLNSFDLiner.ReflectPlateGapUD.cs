/*
 * Shifts the upper and lower sides of one outline part of a plate by gap values where other
 * members connect to it. The method walks the part's Figure sides and classes each eligible side
 * as Up or Down from the data it connects to, keeping Side-type connections apart in lstIndex. It
 * then rewrites that Up/Down sequence for particular plate and joint kinds. Next it picks a gap
 * for each side from how neighbouring Up and Down entries pair up, offsets the side with any
 * adjoining run of parallel lines, and trims the figures on either side to meet it. A last pass
 * offsets lstIndex sides lying between handled neighbours by the turn-up gap, treating Figure as a
 * closed ring whose indices wrap.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Geometry;
using SteelFrame;

namespace LN
{
    public partial class zLNSFDLiner
    {
        #region メソッド
        #region 工高欠損部の外形調整
        /// <summary>
        /// 板の上下の外形点 格子間隔考慮
        /// </summary>
        /// <param name="robjPlate">板情報</param>
        /// <param name="vintPartsNo">外形点集合番号</param>
        /// <param name="venmDataType">指定データタイプ</param>
        /// <param name="vintDataID">指定データID</param>
        /// <param name="vdblGap_Up">上格子間隔 次の辺</param>
        /// <param name="vdblGap_Dn">下格子間隔 次の辺</param>
        /// <param name="vdblGap_Turnup">上格子間隔 反転した時に出る辺</param>
        /// <param name="venmSideKind">辺の種類</param>
        private void msubReflect_PlatePartsGapUD(ref Types.Plate robjPlate, int vintPartsNo, Enums.DataType venmDataType, int vintDataID,
                                                 double vdblGap_Up, double vdblGap_Dn, double vdblGap_Turnup,
                                                 Enums.Figure2DSideKind2 venmSideKind)
        {
            // Filled once, after classification, from the part's first three 3D points; every gap
            // distance below is derived from it.
            zDL_3DPoint dl3DNormal = default(zDL_3DPoint);
            zDL_Line line = default(zDL_Line);
            zDL_Point dlPnt = default(zDL_Point);
            // Both lists start null and are filled through ref by the line/circle and line/ellipse
            // intersection calls, which give zero, one or two points.
            List<zDL_Point> PS = null, PE = null;
            zDL_Line lineGPP = default(zDL_Line);
            // All side reads and endpoint updates below go through this one part of the plate,
            // chosen by vintPartsNo.
            Types.PlateParts prtsWork = robjPlate.Parts[vintPartsNo];
            // One entry per side that gets a gap, holding its Figure index and Up/Down kind;
            // entries are appended in ascending index order, so list order follows the ring unless
            // it is reversed later.
            List<MaterialTypes.SideUD> lstSideUD = new List<MaterialTypes.SideUD>();
            // Indices of sides joined by a Side connection or by FaceEx 10, 20, 30 or 40. Each
            // index is added at most once, because every branch that adds one also moves on to the
            // next side.
            List<int> lstIndex = new List<int>();
            for (int i = 0; i < prtsWork.Figure.Count; i++)
            {
                Types.Figure2D fig = prtsWork.Figure[i];
                // Figure2DSideKind2.All turns off the filter; any other value restricts the pass
                // to sides of that kind.
                if (venmSideKind == Enums.Figure2DSideKind2.All || fig.SideKind == venmSideKind)
                {
                    // Sides without SideInfo have no connection data, so they are never classified
                    // and are only touched later as neighbours being trimmed.
                    if (fig.SideInfo != null)
                    {
                        //下記のIfは工高欠損部の溶接上下位置(小WEB426と小WEB552がこのパターン)対応
                        double L = fig.GetLength();
                        // A side whose length compares equal to zero is skipped, unless the plate
                        // is Material_Web and the side connects to a Material. Sides of non-zero
                        // length always go on.
                        if (!(zDLCAD.Comp.Dbl(L,0) == false || (robjPlate.Kind == Enums.PlateKind.Material_Web && fig.SideInfo.ConKind == Enums.Figure2DSideConKind.Material))) continue;

                        // Default kind; each case below either overwrites it, records the side in
                        // lstIndex, or skips the side with continue.
                        MemberEnums.SideUD enm = MemberEnums.SideUD.Up;
                        switch (fig.SideInfo.Kind)
                        {
                            // Inside a switch nested in the loop, continue moves on to the next
                            // side, so the side is never added to lstSideUD. That holds for every
                            // continue in this switch.
                            case Enums.DataType.AnchorBase:
                                continue;
                            case Enums.DataType.Material:
                                // Material sides must carry a Figure2D_SideExMaterial in
                                // ExtraInfo; otherwise the explicit cast throws
                                // InvalidCastException.
                                Types.Figure2D_SideExMaterial matinfo = (Types.Figure2D_SideExMaterial)fig.SideInfo.ExtraInfo;
                                // FaceEx 21 and 31 set Up and 41 and 11 set Down directly. Any
                                // other value falls through to the lookup and neighbour checks
                                // below.
                                if (matinfo.FaceEx == 21 || matinfo.FaceEx == 31) enm = MemberEnums.SideUD.Up;
                                else if (matinfo.FaceEx == 41 || matinfo.FaceEx == 11) enm = MemberEnums.SideUD.Down;
                                else
                                {
                                    //下記Ifは工高欠損部の溶接上下位置対応
                                    if (matinfo.FaceEx == 10 || matinfo.FaceEx == 20 ||
                                        matinfo.FaceEx == 30 || matinfo.FaceEx == 40)
                                    {
                                        // These four FaceEx values never get a kind of their own.
                                        // The side goes into lstIndex and is shaped in the final
                                        // pass.
                                        lstIndex.Add(i);
                                        continue;
                                    }
                                    Types.Material mat;
                                    // When the Material ID cannot be resolved, the side is skipped
                                    // rather than given a default kind.
                                    bool exist = Get_Material(Enums.IDKind.ID, fig.SideInfo.KindID, out mat);
                                    if (!exist) continue;
                                    Types.MaterialParts matp = mat.Parts[(int)matinfo.PartsNo];
                                    Enums.MaterialCoordFace matcf = Get_MaterialCoordFace(matp, matinfo.FaceNo);
                                    // Only a Flat coordinate face of the material part can give a
                                    // kind from FaceNo; other face shapes drop the side.
                                    if (matcf != Enums.MaterialCoordFace.Flat) continue;

                                    // MatWeldPL_Web plates skip the neighbour test and go straight
                                    // to the FaceNo rule.
                                    if (robjPlate.Kind != Enums.PlateKind.MatWeldPL_Web)
                                    {
                                        int[] intSideNo = new int[2];
                                        // The two sides on either side of side i, as returned by
                                        // mmtdGet_PlateSide_NextIndex for directions -1 and +1.
                                        intSideNo[0] = mmtdGet_PlateSide_NextIndex(prtsWork, i, -1);
                                        intSideNo[1] = mmtdGet_PlateSide_NextIndex(prtsWork, i, +1);
                                        bool corr = false;
                                        for (int ii = 0; ii < intSideNo.Length; ii++)
                                        {
                                            Types.Figure2D fig2 = prtsWork.Figure[intSideNo[ii]];
                                            if (fig2.SideInfo == null) continue;
                                            if (fig2.SideInfo.Kind != Enums.DataType.Material) continue;
                                            Types.Figure2D_SideExMaterial matinfo2 = (Types.Figure2D_SideExMaterial)fig2.SideInfo.ExtraInfo;
                                            // The first test passes if either neighbour is a
                                            // Material side whose FaceEx is in the lstIndex set.
                                            if ((matinfo2.FaceEx == 10 || matinfo2.FaceEx == 20 ||
                                                 matinfo2.FaceEx == 30 || matinfo2.FaceEx == 40))
                                            {
                                                corr = true;
                                                break;
                                            }
                                        }
                                        // Fallback test, run only when no such neighbour was
                                        // found.
                                        if (corr == false)
                                        {
                                            for (int ii = 0; ii < intSideNo.Length; ii++)
                                            {
                                                Types.Figure2D fig2 = prtsWork.Figure[intSideNo[ii]];
                                                if (fig2.SideInfo == null) continue;
                                                if (fig2.SideInfo.Kind != Enums.DataType.Material) continue;
                                                // A neighbour on the same material as the current
                                                // side does not count. Only a different material can
                                                // pass.
                                                if (mat.ID == fig2.SideInfo.KindID) continue;
                                                Types.Figure2D_SideExMaterial matinfo2 = (Types.Figure2D_SideExMaterial)fig2.SideInfo.ExtraInfo;
                                                // Only neighbours with FaceEx 0 are checked for a
                                                // Channel face. Their part and face numbers pick the
                                                // face through the three-argument
                                                // Get_MaterialCoordFace.
                                                if (matinfo2.FaceEx != 0) continue;
                                                Types.Material mat2;
                                                exist = Get_Material(Enums.IDKind.ID, fig2.SideInfo.KindID, out mat2);
                                                if (!exist) continue;
                                                Enums.MaterialCoordFace matcf2 = Get_MaterialCoordFace(mat2, 
                                                                                                 matinfo2.PartsNo,
                                                                                                 matinfo2.FaceNo);
                                                // A Channel face on a different neighbouring
                                                // material also accepts the current side.
                                                if (matcf2 == Enums.MaterialCoordFace.Channel)
                                                {
                                                    corr = true;
                                                    break;
                                                }
                                            }
                                        }
                                        // If neither test passed, the side is skipped.
                                        if (corr == false) continue;
                                    }

                                    // FaceNo 2 or 3 gives Down and any other FaceNo gives Up. This
                                    // rule is shared with the Core branch below.
                                    if (matinfo.FaceNo == 2 || matinfo.FaceNo == 3) enm = MemberEnums.SideUD.Down;
                                    else enm = MemberEnums.SideUD.Up;
                                }
                                break;
                            // Core sides are read in one of two ways, by ConKind: a Material
                            // connection uses the FaceEx rules, a Plate connection uses the core's
                            // diaphragm and panel tables. Any other ConKind skips the side.
                            case Enums.DataType.Core:
                                if (fig.SideInfo.ConKind == Enums.Figure2DSideConKind.Material)
                                {
                                    // This reuses the matinfo variable declared in the Material
                                    // case; C# switch sections share one scope.
                                    matinfo = (Types.Figure2D_SideExMaterial)fig.SideInfo.ExtraInfo;
                                    if (matinfo.FaceEx == 21 || matinfo.FaceEx == 31) enm = MemberEnums.SideUD.Up;
                                    else if (matinfo.FaceEx == 41 || matinfo.FaceEx == 11) enm = MemberEnums.SideUD.Down;
                                    else
                                    {
                                        //下記Ifは工高欠損部の溶接上下位置対応
                                        if (matinfo.FaceEx == 10 || matinfo.FaceEx == 20 ||
                                            matinfo.FaceEx == 30 || matinfo.FaceEx == 40)
                                        {
                                            lstIndex.Add(i);
                                            continue;
                                        }
                                        Types.Core cor;
                                        bool exist = Get_Core(Enums.IDKind.ID, fig.SideInfo.KindID, out cor);
                                        if (!exist) continue;
                                        // The material part is taken from cor.Material, indexed by
                                        // PartsNo, rather than from a Material record.
                                        Types.MaterialParts matp = cor.Material[(int)matinfo.PartsNo];
                                        Enums.MaterialCoordFace matcf = Get_MaterialCoordFace(matp, matinfo.FaceNo);
                                        if (matcf != Enums.MaterialCoordFace.Flat)
                                        {
                                            continue;
                                        }

                                        // Unlike the Material case, this test has no Channel
                                        // fallback and no plate-kind exemption. A neighbour must
                                        // be a Core/Material side with FaceEx 10, 20, 30 or 40.
                                        int[] intSideNo = new int[2];
                                        intSideNo[0] = mmtdGet_PlateSide_NextIndex(prtsWork, i, -1);
                                        intSideNo[1] = mmtdGet_PlateSide_NextIndex(prtsWork, i, +1);
                                        bool corr = false;
                                        for (int ii = 0; ii < intSideNo.Length; ii++)
                                        {
                                            Types.Figure2D fig2 = prtsWork.Figure[intSideNo[ii]];
                                            if (fig2.SideInfo == null) continue;
                                            if (fig2.SideInfo.Kind != Enums.DataType.Core) continue;
                                            if (fig2.SideInfo.ConKind != Enums.Figure2DSideConKind.Material) continue;
                                            Types.Figure2D_SideExMaterial matinfo2 = (Types.Figure2D_SideExMaterial)fig2.SideInfo.ExtraInfo;
                                            if ((matinfo2.FaceEx == 10 || matinfo2.FaceEx == 20 ||
                                                 matinfo2.FaceEx == 30 || matinfo2.FaceEx == 40))
                                            {
                                                corr = true;
                                                break;
                                            }
                                        }
                                        // Without such a neighbour the side is skipped.
                                        if (corr == false)
                                        {
                                            continue;
                                        }

                                        if (matinfo.FaceNo == 2 || matinfo.FaceNo == 3) enm = MemberEnums.SideUD.Down;
                                        else enm = MemberEnums.SideUD.Up;
                                    }
                                }
                                else if (fig.SideInfo.ConKind == Enums.Figure2DSideConKind.Plate)
                                {
                                    // Plate connections carry a Figure2D_SideExPlate whose PlateNo
                                    // is looked for first among the core's diaphragm plates, then
                                    // among its panel plates.
                                    Types.Figure2D_SideExPlate corinfo = (Types.Figure2D_SideExPlate)fig.SideInfo.ExtraInfo;
                                    Types.Core cor;
                                    bool exist = Get_Core(Enums.IDKind.ID, fig.SideInfo.KindID, out cor);
                                    if (!exist) continue;
                                    bool dia_flg = false;
                                    // Nested search with early exit: dia_flg turns true at the
                                    // first DiaInfo plate whose PlateNo matches, and both loops
                                    // stop.
                                    for (int ii = 0; ii < cor.DiaInfo.Count; ii++)
                                    {
                                        for (int jj = 0; jj < cor.DiaInfo[ii].Plate.Count; jj++)
                                        {
                                            if (cor.DiaInfo[ii].Plate[jj].PlateNo == corinfo.PlateNo)
                                            {
                                                dia_flg = true; break;
                                            }
                                        }
                                        if (dia_flg == true) break;
                                    }
                                    // Diaphragm plates use the same face mapping as ribs and
                                    // joints: a Down face gives Up, an Up face gives Down. A Side
                                    // connection goes to lstIndex.
                                    if (dia_flg == true)
                                    {
                                        // Within the Face branch, any FaceKind other than Up or
                                        // Down drops the side.
                                        if (corinfo.ConKind == Enums.PlateConKind.Face)
                                        {
                                            if (corinfo.FaceKind == Enums.PlateFaceKind.Down) enm = MemberEnums.SideUD.Up;
                                            else if (corinfo.FaceKind == Enums.PlateFaceKind.Up) enm = MemberEnums.SideUD.Down;
                                            else continue;
                                            // This break leaves the switch, not the loop, so the
                                            // side is added to lstSideUD with the kind just set.
                                            break;
                                        }
                                        // Diaphragm sides connected neither by Face nor by Side
                                        // are skipped.
                                        if (corinfo.ConKind != Enums.PlateConKind.Side) continue;
                                        lstIndex.Add(i);
                                        continue;
                                    }

                                    // pane_plate keeps the last plate examined. When pane_flg ends
                                    // true it is the panel plate whose PlateNo matched, and its
                                    // Position drives the mapping below.
                                    bool pane_flg = false;
                                    Types.CorePanelPlateInfo pane_plate = new Types.CorePanelPlateInfo();
                                    for (int ii = 0; ii < cor.PanelInfo.Count; ii++)
                                    {
                                        for (int jj = 0; jj < cor.PanelInfo[ii].PartsInfo.Count; jj++)
                                        {
                                            // Only Spread panel parts with bar shape RBC or DRC
                                            // are searched; plates of other parts never match.
                                            if (cor.PanelInfo[ii].PartsInfo[jj].Spread == true &&
                                               (cor.PanelInfo[ii].PartsInfo[jj].PLInfo.BzShape == BarModel.BarEnums.Shape.RBC || 
                                                cor.PanelInfo[ii].PartsInfo[jj].PLInfo.BzShape == BarModel.BarEnums.Shape.DRC))
                                            {
                                                for (int kk = 0; kk < cor.PanelInfo[ii].PartsInfo[jj].PLInfo.PlateInfo.Count; kk++)
                                                {
                                                    pane_plate = cor.PanelInfo[ii].PartsInfo[jj].PLInfo.PlateInfo[kk];
                                                    if (pane_plate.PlateNo == corinfo.PlateNo)
                                                    {
                                                        pane_flg = true;
                                                        break;
                                                    }
                                                }
                                                if (pane_flg == true) break;
                                            }
                                        }
                                        if (pane_flg == true) break;
                                    }
                                    // A Plate-connected core side found in neither the diaphragm
                                    // nor the panel tables is skipped.
                                    if (pane_flg == false) continue;

                                    // Panel Face connections count only on a Down face. Position
                                    // Up or Lf gives Up, Dn or Rg gives Down, and any other
                                    // position skips the side.
                                    if (corinfo.ConKind == Enums.PlateConKind.Face)
                                    {
                                        if (corinfo.FaceKind != Enums.PlateFaceKind.Down) continue;
                                        if (pane_plate.Position == Enums.CorePanelPosition.Up || 
                                            pane_plate.Position == Enums.CorePanelPosition.Lf) enm = MemberEnums.SideUD.Up;
                                        else if (pane_plate.Position == Enums.CorePanelPosition.Dn || 
                                                 pane_plate.Position == Enums.CorePanelPosition.Rg) enm = MemberEnums.SideUD.Down;
                                        else continue;
                                    }
                                    else
                                    {
                                        // Side connections go to lstIndex only when the panel
                                        // position is one of Up, Lf, Dn or Rg.
                                        if (corinfo.ConKind != Enums.PlateConKind.Side) continue;
                                        if (pane_plate.Position != Enums.CorePanelPosition.Up &&
                                            pane_plate.Position != Enums.CorePanelPosition.Lf && 
                                            pane_plate.Position != Enums.CorePanelPosition.Dn &&
                                            pane_plate.Position != Enums.CorePanelPosition.Rg)
                                        {
                                            continue;
                                        }
                                        lstIndex.Add(i);
                                        continue;
                                    }
                                }
                                else continue;
                                break;
                            // Rib stiffeners need a Plate connection. A Down face gives Up, an Up
                            // face gives Down, a Side connection goes to lstIndex, and anything
                            // else is skipped.
                            case Enums.DataType.RibStiffener:
                                if (fig.SideInfo.ConKind != Enums.Figure2DSideConKind.Plate) continue;
                                Types.Figure2D_SideExPlate ribinfo = (Types.Figure2D_SideExPlate)fig.SideInfo.ExtraInfo;
                                if (ribinfo.ConKind == Enums.PlateConKind.Face)
                                {
                                    if (ribinfo.FaceKind == Enums.PlateFaceKind.Down) enm = MemberEnums.SideUD.Up;
                                    else if (ribinfo.FaceKind == Enums.PlateFaceKind.Up) enm = MemberEnums.SideUD.Down;
                                    else continue;
                                }
                                else
                                {
                                    if (ribinfo.ConKind != Enums.PlateConKind.Side) continue;
                                    lstIndex.Add(i);
                                    continue;
                                }
                                break;
                            // JointT sides follow the same face mapping as ribs, after one extra
                            // exclusion for the caller's own joint.
                            case Enums.DataType.JointT:
                                if (fig.SideInfo.ConKind != Enums.Figure2DSideConKind.Plate) continue;
                                // The test that follows holds only when the caller's venmDataType
                                // is JointT and vintDataID is this joint. In that case a
                                // Gusset_Base plate of the joint is skipped, but only if the joint
                                // lookup succeeds.
                                Types.Figure2D_SideExPlate jnoeinfo = (Types.Figure2D_SideExPlate)fig.SideInfo.ExtraInfo;
                                //自継手は後で設定
                                if (fig.SideInfo.Kind == venmDataType && fig.SideInfo.KindID == vintDataID)
                                {
                                    Types.JointT jntt;
                                    bool exist = Get_JointT(Enums.IDKind.ID, fig.SideInfo.KindID, out jntt);
                                    if (exist == true)
                                    {
                                        if (jntt.Plate[jnoeinfo.PlateNo].Kind == Enums.PlateKind.Gusset_Base) continue;
                                    }
                                }
                                if (jnoeinfo.ConKind == Enums.PlateConKind.Face)
                                {
                                    if (jnoeinfo.FaceKind == Enums.PlateFaceKind.Down) enm = MemberEnums.SideUD.Up;
                                    else if (jnoeinfo.FaceKind == Enums.PlateFaceKind.Up) enm = MemberEnums.SideUD.Down;
                                    else continue;
                                }
                                else
                                {
                                    if (jnoeinfo.ConKind != Enums.PlateConKind.Side) continue;
                                    lstIndex.Add(i);
                                    continue;
                                }
                                break;
                            // JointI and JointSup share one branch. Both are resolved through
                            // Get_JointBase with a DataInfo built from the side's Kind and KindID.
                            case Enums.DataType.JointI:
                            case Enums.DataType.JointSup:
                                if (fig.SideInfo.ConKind != Enums.Figure2DSideConKind.Plate) continue;
                                Types.Figure2D_SideExPlate jnoeinfo2 = (Types.Figure2D_SideExPlate)fig.SideInfo.ExtraInfo;
                                Types.JointBase jnt;
                                bool exist2 = Get_JointBase(new Types.DataInfo(fig.SideInfo.Kind, fig.SideInfo.KindID), out jnt);
                                // The || short-circuits, so the joint's Plate array is indexed
                                // only when the lookup succeeded. Plates of any kind other than
                                // Gusset are skipped.
                                if (exist2 == false || jnt.Plate[jnoeinfo2.PlateNo].Kind != Enums.PlateKind.Gusset) continue;
                                if (jnoeinfo2.ConKind == Enums.PlateConKind.Face)
                                {
                                    if (jnoeinfo2.FaceKind == Enums.PlateFaceKind.Down) enm = MemberEnums.SideUD.Up;
                                    else if (jnoeinfo2.FaceKind == Enums.PlateFaceKind.Up) enm = MemberEnums.SideUD.Down;
                                    else continue;
                                }
                                else
                                {
                                    if (jnoeinfo2.ConKind != Enums.PlateConKind.Side) continue;
                                    lstIndex.Add(i);
                                    continue;
                                }
                                break;
                            // AnchorBase and any data type without a case contribute nothing.
                            default:
                                continue;
                        }
                        // Reached only through a break, so every side added here has a kind chosen
                        // by one of the cases above.
                        lstSideUD.Add(new MaterialTypes.SideUD(i, enm));
                    }
                }
            }

            // Material flange and web plates go on with a single Up/Down side. Any other plate
            // needs at least two, since its gaps come from Up/Down pairs, and returns unchanged
            // otherwise.
            if (robjPlate.Kind == Enums.PlateKind.Material_FlgUp || robjPlate.Kind == Enums.PlateKind.Material_FlgDn ||
                robjPlate.Kind == Enums.PlateKind.Material_Web)
            {
                if (lstSideUD.Count < 1) return;
            }
            else if (lstSideUD.Count<2) return;

            //スリーブ部材用にWEB板の主材対応（このまま行くと先頭が下面になる）
            if (robjPlate.Kind == Enums.PlateKind.MatWeldPL_Web && lstSideUD.Count > 2)
            {
                // Sleeve web handling: corr is the first side in list order that has SideInfo and
                // is neither of the first two lstSideUD entries.
                Types.Figure2D_SideInfo corr = null;
                for (int i = 0; i < prtsWork.Figure.Count; i++)
                {
                    Types.Figure2D fig = prtsWork.Figure[i];
                    // Only the first two entries are compared against, and the search needs more
                    // than two entries.
                    if (lstSideUD[0].FigIndex != i && lstSideUD[1].FigIndex != i && fig.SideInfo != null)
                    {
                        corr = fig.SideInfo;
                        break;
                    }
                }

                // If no such side exists, the first two entries keep their kinds.
                if (corr != null)
                {
                    Types.Figure2D_SideInfo[] corrs = new Types.Figure2D_SideInfo[2];
                    corrs[0] = prtsWork.Figure[lstSideUD[0].FigIndex].SideInfo;
                    corrs[1] = prtsWork.Figure[lstSideUD[1].FigIndex].SideInfo;
                    for (int i = 0; i < corrs.Length; i++)
                    {
                        // When corr comes from the same Kind and KindID as one of the first two
                        // entries, the other entry is set opposite to it. For example, if entry 0
                        // matches and is Up, entry 1 becomes Down. Only the first match acts.
                        if (corr.Kind == corrs[i].Kind && corr.KindID == corrs[i].KindID)
                        {
                            int i2;
                            if (i == 0) i2 = 1;
                            else i2 = 0;
                            if (lstSideUD[i].SideKind == MemberEnums.SideUD.Up) lstSideUD[i2].SideKind = MemberEnums.SideUD.Down;
                            else lstSideUD[i2].SideKind = MemberEnums.SideUD.Up;
                            break;
                        }
                    }
                }
            }

            //取り合い調整（JointTのせん断板、JointCombo）
            if (venmDataType == Enums.DataType.JointT && 
                robjPlate.Kind == Enums.PlateKind.Brace_Sheet)
            {
                // Forces strict alternation from the first entry's kind: Up, Up, Down, Down
                // becomes Up, Down, Up, Down. The first entry is never changed.
                MemberEnums.SideUD sidud = lstSideUD[0].SideKind;
                for (int i = 1; i < lstSideUD.Count; i++)
                {
                    if (sidud == MemberEnums.SideUD.Up) lstSideUD[i].SideKind = MemberEnums.SideUD.Down;
                    else lstSideUD[i].SideKind = MemberEnums.SideUD.Up;
                    sidud = lstSideUD[i].SideKind;
                }
            }
            // JointCombo gets the same alternation for any plate kind. For a JointT Brace_Sheet
            // both blocks do not run together, since venmDataType has one value.
            if (venmDataType == Enums.DataType.JointCombo)
            {
                MemberEnums.SideUD sidud = lstSideUD[0].SideKind;
                for (int i = 1; i < lstSideUD.Count; i++)
                {
                    if (sidud == MemberEnums.SideUD.Up) lstSideUD[i].SideKind = MemberEnums.SideUD.Down;
                    else lstSideUD[i].SideKind = MemberEnums.SideUD.Up;
                    sidud = lstSideUD[i].SideKind;
                }
            }

            //取り合い調整（コアの内打ち直線リブ用 円形板の中に矩形板がある場合）
            if (robjPlate.Kind == Enums.PlateKind.Core_IDia)
            {
                // Core_IDia plates alternate only when some side carries the weld index
                // BuiLine__Arcs__Arc_Spot.
                bool correct = false;
                for (int i = 0; i < prtsWork.Figure.Count; i++)
                {
                    Types.Figure2D fig = prtsWork.Figure[i];
                    if (fig.SideInfo != null && fig.SideInfo.WeldBuiIndex == SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.BuiLine__Arcs__Arc_Spot)
                    {
                        correct = true;
                        break;
                    }
                }
                // If no side carries it, the kinds from classification stand.
                if (correct)
                {
                    MemberEnums.SideUD sidud = lstSideUD[0].SideKind;
                    for (int i = 1; i < lstSideUD.Count; i++)
                    {
                        if (sidud == MemberEnums.SideUD.Up) lstSideUD[i].SideKind = MemberEnums.SideUD.Down;
                        else lstSideUD[i].SideKind = MemberEnums.SideUD.Up;
                        sidud = lstSideUD[i].SideKind;
                    }
                }
            }

            // Set when a shear plate's list is reversed. From then on every neighbour lookup runs
            // backward instead of forward to match the reversed order.
            bool TSheet = false;
            //取り合い調整（ハンチリブの有無 ハンチリブ下部から上外形取り出すとその後の調整がおかしくなるので、反転する）
            if (robjPlate.Kind == Enums.PlateKind.HanceRib_Stiffener)
            {
                // After the reversal the list runs in descending Figure index, so the pairing of
                // entry i with i+1 below follows that reversed order.
                if (lstSideUD[0].SideKind == MemberEnums.SideUD.Down) lstSideUD.Reverse();
            }
            else
            {
                //せん断板加工
                if (venmDataType == Enums.DataType.JointT && 
                    robjPlate.Kind == Enums.PlateKind.Brace_Sheet)
                {
                    // Shear plates are reversed only when the caller's own JointT resolves and its
                    // ConSub.Edge is End.
                    Types.JointT jntt;
                    bool exist = Get_JointT(Enums.IDKind.ID, vintDataID, out jntt);
                    if (exist == true && jntt.ConSub.Edge == Enums.MaterialEdge.End)
                    {
                        lstSideUD.Reverse();
                        TSheet = true;
                    }
                }
                //コンボ加工
                if (venmDataType == Enums.DataType.JointCombo)
                {
                    Types.JointCombo jntc;
                    bool exist = Get_JointCombo(Enums.IDKind.ID, vintDataID, out jntc);
                }

                //外側のBもしくはFが上下面に変化する場合、工高欠損部へ変化する溶接上下位置に修正
                MaterialTypes.SideUD n_sud = lstSideUD[0];
                // This block leaves the first entry Down when the side after it (before it when
                // TSheet) is in lstIndex, and Up otherwise. It does so by flipping every entry
                // when the first kind disagrees. For example, with Count 6 and the first entry at
                // index 5, the neighbour wraps to index 0.
                if (n_sud.SideKind == MemberEnums.SideUD.Up)
                {
                    int intContorl;
                    int i2;
                    // Wraps past the last Figure back to index 0; the TSheet branch wraps below 0
                    // to the last index.
                    if (TSheet==false)
                    {
                        i2 = n_sud.FigIndex + 1;
                        if (i2 > prtsWork.Figure.Count - 1) i2 = 0;
                    }
                    else
                    {
                        i2 = n_sud.FigIndex - 1;
                        if (i2 < 0) i2 = prtsWork.Figure.Count - 1;
                    }
                    try
                    {
                        // Enumerable.Single throws when i2 is absent, and the empty catch then
                        // leaves all kinds as they are. Because lstIndex holds no duplicates,
                        // Single succeeds exactly when i2 is present, and then every kind is
                        // flipped.
                        intContorl = lstIndex.Single(a => a == i2);
                        for (int i = 0; i < lstSideUD.Count; i++)
                        {
                            if (lstSideUD[i].SideKind == MemberEnums.SideUD.Up) lstSideUD[i].SideKind = MemberEnums.SideUD.Down;
                            else lstSideUD[i].SideKind = MemberEnums.SideUD.Up;
                        }
                    } catch { }
                }
                else
                {
                    // Same neighbour choice as the Up branch, with the opposite outcome: a Down
                    // first entry whose neighbour is not in lstIndex flips the whole list.
                    int i2;
                    if (TSheet == false)
                    {
                        i2 = n_sud.FigIndex + 1;
                        if (i2 > prtsWork.Figure.Count - 1) i2 = 0;
                    }
                    else
                    {
                        i2 = n_sud.FigIndex - 1;
                        if (i2 < 0) i2 = prtsWork.Figure.Count - 1;
                    }
                    // Flipping every entry keeps the alternation already set while changing which
                    // kind starts the sequence.
                    if (lstIndex.Contains(i2) == false)
                    {
                        for (int i = 0; i < lstSideUD.Count; i++)
                        {
                            if (lstSideUD[i].SideKind == MemberEnums.SideUD.Up) lstSideUD[i].SideKind = MemberEnums.SideUD.Down;
                            else lstSideUD[i].SideKind = MemberEnums.SideUD.Up;
                        }
                    }
                }
            }

            //辺のうちの法線ベクトルを取得（移動するベクトルを出しておく）
            Geometry3D.Vector.NormalLineUnit(ref prtsWork.Pos3D[0],
                                       ref prtsWork.Pos3D[1],
                                       ref prtsWork.Pos3D[2], ref dl3DNormal);

            // Sides moved by a gap, or whose gap was zero. The final pass requires both neighbours
            // of an lstIndex side to be in this set, except for Material data.
            HashSet<int> indexcontrol = new HashSet<int>();
            for (int i = 0; i < lstSideUD.Count; i++)
            {
                MaterialTypes.SideUD sidud = lstSideUD[i];
                // Stays 0.0 unless a gap value is assigned below. A zero total is recorded in
                // indexcontrol without moving anything.
                double dblTotal = 0.0;
                switch (sidud.SideKind)
                {
                    case MemberEnums.SideUD.Up:
                        // The last Up entry has no following entry to pair with. It takes
                        // vdblGap_Turnup only if its preceding side (following when TSheet) is in
                        // lstIndex; otherwise Single throws and the catch skips it.
                        if (i == lstSideUD.Count - 1)
                        {
                            int index;
                            if (TSheet == false)
                            {
                                // Index arithmetic wraps around the ring in both directions, as
                                // elsewhere.
                                index = sidud.FigIndex - 1;
                                if (index < 0) index = prtsWork.Figure.Count - 1;
                            }
                            else
                            {
                                index = sidud.FigIndex + 1;
                                if (index > prtsWork.Figure.Count - 1) index = 0;
                            }

                            try
                            {
                                int intControl = lstIndex.Single(a => a == index);
                                dblTotal = vdblGap_Turnup;
                            }
                            catch { continue; }
                        }
                        else if (lstSideUD[i + 1].SideKind == MemberEnums.SideUD.Down)
                        {
                            // Up followed by Down takes the upper gap. For example, in Up(2),
                            // Down(5), Up(7), Down(9), index 2 and index 7 take vdblGap_Up.
                            dblTotal = vdblGap_Up;
                        }
                        else continue;
                        break;
                    case MemberEnums.SideUD.Down:
                        // Mirror of the Up case: the first Down entry takes vdblGap_Turnup only if
                        // its following side (preceding when TSheet) is in lstIndex. Any other
                        // Down takes vdblGap_Dn only right after an Up.
                        if (i == 0)
                        {
                            int index;
                            if (TSheet == false)
                            {
                                index = sidud.FigIndex + 1;
                                if (index > prtsWork.Figure.Count - 1) index = 0;
                            }
                            else
                            {
                                index = sidud.FigIndex - 1;
                                if (index < 0) index = prtsWork.Figure.Count - 1;
                            }

                            try
                            {
                                int intControl = lstIndex.Single(a => a == index);
                                dblTotal = vdblGap_Turnup;
                            }
                            catch { continue; }
                        }
                        else if (lstSideUD[i - 1].SideKind == MemberEnums.SideUD.Up)
                        {
                            // In the example Up(2), Down(5), Up(7), Down(9), index 5 and index 9
                            // take vdblGap_Dn.
                            dblTotal = vdblGap_Dn;
                        }
                        else continue;
                        break;
                    default:
                        continue;
                }

                // A gap comparing equal to zero needs no move. The side is still marked handled,
                // so lstIndex sides next to it can be shaped in the final pass.
                if (zDLCAD.Comp.Dbl(dblTotal,0)==true)
                {
                    indexcontrol.Add(sidud.FigIndex);
                    continue;
                }

                // The offset distance for the 2D line comes from mmtdCalc_PlateWeldGap, using the
                // plate normal, the side's Plane_Vector and the gap total.
                double dblDis = mmtdCalc_PlateWeldGap(ref dl3DNormal, 
                                                      ref prtsWork.Figure[sidud.FigIndex].SideInfo.Plane_Vector, 
                                                      dblTotal);
                // 移動処理
                List<int> lstGPs = new List<int>();
                Types.Figure2D fig2d = prtsWork.Figure[sidud.FigIndex];
                // Only straight sides are moved. Arc and ellipse sides are left in place and are
                // not added to indexcontrol.
                if (fig2d.Kind == Enums.Figure2DKind.Line)
                {
                    zDL_Line l1 = (zDL_Line)fig2d.Figure;
                    double dis = zDLCAD.Distance.Line(ref l1.Ps, ref l1.Pe);
                    // Lines shorter than 0.1 are not moved and are not marked handled.
                    if (!(dis < 0.1))
                    {
                        bool bol = true; Types.Figure2D f2;
                        // Walks backward from the side, putting each parallel line at the front of
                        // lstGPs. The walk stops at the first non-line or non-parallel figure, and
                        // bol stays true only if it reached index 0 without stopping.
                        for (int jj = sidud.FigIndex - 1; jj >= 0; jj--)
                        {
                            f2 = prtsWork.Figure[jj];
                            if (f2.Kind != Enums.Figure2DKind.Line) { bol = false; break; }
                            zDL_Line ll = (zDL_Line)f2.Figure;
                            bool bol2 = zDLCAD.Check.Parallel(ref l1.Ps, ref l1.Pe, ref ll.Ps, ref ll.Pe);
                            if (bol2 == false) { bol = false; break; }

                            if (lstGPs.Count == 0) lstGPs.Add(jj);
                            else lstGPs.Insert(0, jj);
                        }

                        // Continues the backward run across the wrap, from the last Figure down,
                        // so the run can span the seam between the end and the start of the list.
                        if (bol == true)
                        {
                            // Inserting at the front keeps lstGPs in ring order. With Count 8 and
                            // a run over indices 6, 7 and 0 around side 0, the list becomes 6, 7,
                            // 0.
                            for (int jj = prtsWork.Figure.Count - 1; jj >= sidud.FigIndex + 1; jj--)
                            {
                                f2 = prtsWork.Figure[jj];
                                if (f2.Kind != Enums.Figure2DKind.Line) break;
                                zDL_Line ll = (zDL_Line)f2.Figure;
                                bool bol2 = zDLCAD.Check.Parallel(ref l1.Ps, ref l1.Pe, ref ll.Ps, ref ll.Pe);
                                if (bol2 == false) break;
                                if (lstGPs.Count == 0) lstGPs.Add(jj);
                                else lstGPs.Insert(0, jj);
                            }
                        }

                        // The side itself sits between the backward run and the forward run.
                        lstGPs.Add(sidud.FigIndex);

                        bol = true;
                        // Forward run, appended in order. bol is reset so the wrap below happens
                        // only if this walk reached the end of the list.
                        for (int jj = sidud.FigIndex + 1; jj < prtsWork.Figure.Count; jj++)
                        {
                            f2 = prtsWork.Figure[jj];
                            if (f2.Kind != Enums.Figure2DKind.Line) { bol = false; break; }
                            zDL_Line ll = (zDL_Line)f2.Figure;
                            bool bol2 = zDLCAD.Check.Parallel(ref l1.Ps, ref l1.Pe, ref ll.Ps, ref ll.Pe);
                            if (bol2 == false) { bol = false; break; }
                            lstGPs.Add(jj);
                        }

                        // Forward wrap from index 0. It stops before the side itself.
                        if (bol == true)
                        {
                            for (int jj = 0; jj < sidud.FigIndex; jj++)
                            {
                                f2 = prtsWork.Figure[jj];
                                if (f2.Kind != Enums.Figure2DKind.Line) break;
                                zDL_Line ll = (zDL_Line)f2.Figure;
                                bool bol2 = zDLCAD.Check.Parallel(ref l1.Ps, ref l1.Pe, ref ll.Ps, ref ll.Pe);
                                if (bol2 == false) break;
                                lstGPs.Add(jj);
                            }
                        }

                        // Bounding neighbours of the run, wrapped: a run of 6, 7, 0 with Count 8
                        // gives 5 and 1. They are not offset, only trimmed to meet the run.
                        int[] ints = new int[2];
                        ints[0] = lstGPs[0] - 1;
                        if (ints[0] < 0) ints[0] = prtsWork.Figure.Count - 1;
                        ints[1] = lstGPs[lstGPs.Count - 1] + 1;
                        if (ints[1] > prtsWork.Figure.Count - 1) ints[1] = 0;

                        // lstGPs now holds the neighbour before the run, the run itself, and the
                        // neighbour after it.
                        lstGPs.Insert(0, ints[0]);
                        lstGPs.Add(ints[1]);

                        // Only the inner entries, the side and its parallel run, are offset, all
                        // by the same dblDis.
                        for (int jj = 1; jj < lstGPs.Count - 1; jj++)
                        {
                            zDL_Line ll = (zDL_Line)prtsWork.Figure[lstGPs[jj]].Figure;
                            zDLCAD.Offset.Line(dblDis, ref ll.Ps, ref ll.Pe, ref line);
                            ll.Ps = line.Ps; ll.Pe = line.Pe;
                        }

                        // jj 0 joins the preceding neighbour to the start of the first offset
                        // line; jj 1 joins the last offset line's end to the following neighbour.
                        for (int jj = 0; jj < 2; jj++)
                        {
                            Types.Figure2D fg;
                            zDL_Line llgp;
                            if (jj == 0)
                            {
                                fg = prtsWork.Figure[lstGPs[0]];
                                llgp = (zDL_Line)prtsWork.Figure[lstGPs[1]].Figure;
                            }
                            else
                            {
                                fg = prtsWork.Figure[lstGPs[lstGPs.Count - 1]];
                                llgp = (zDL_Line)prtsWork.Figure[lstGPs[lstGPs.Count - 2]].Figure;
                            }

                            zDL_Line lnn;
                            // How the joint is made depends on the neighbour's figure kind. Any
                            // kind other than line, arc or ellipse arc is left unjoined.
                            switch (fg.Kind)
                            {
                                case Enums.Figure2DKind.Line:
                                    lnn = (zDL_Line)fg.Figure;
                                    // Parallel lines give no intersection, and that end is left as
                                    // it is.
                                    bool bol2 = zDLCAD.Cross.LineToLine(ref llgp, ref lnn, ref dlPnt);
                                    if (bol2 == false) continue;
                                    if (jj == 0)
                                    {
                                        zDL_Point[] pc = new zDL_Point[2];
                                        zDLCAD.Vector.Line(ref lnn.Ps, ref lnn.Pe, ref pc[0]);
                                        zDLCAD.Vector.Line(ref lnn.Ps, ref dlPnt, ref pc[1]);
                                        double dbl = zDLCAD.Angle.Vector2(ref pc[0], ref pc[1]);
                                        // The angle, compared in degrees against 90, between the
                                        // neighbour's own direction and the direction to the
                                        // intersection. Above 90 the intersection lies behind the
                                        // neighbour's fixed end, so the neighbour is snapped to
                                        // the offset line's endpoint instead.
                                        if (dbl > 90.0)
                                        {
                                            lnn.Pe = llgp.Ps;
                                            continue;
                                        }
                                    }
                                    else
                                    {
                                        zDL_Point[] pc = new zDL_Point[2];
                                        zDLCAD.Vector.Line(ref lnn.Pe, ref lnn.Ps, ref pc[0]);
                                        zDLCAD.Vector.Line(ref lnn.Pe, ref dlPnt, ref pc[1]);
                                        double dbl = zDLCAD.Angle.Vector2(ref pc[0], ref pc[1]);
                                        if (dbl > 90.0)
                                        {
                                            lnn.Ps = llgp.Pe;
                                            continue;
                                        }
                                    }

                                    // For a neighbour without SideInfo, a further check: if moving
                                    // the offset line's end to the intersection would turn the
                                    // line's direction by more than 90 degrees, the neighbour is
                                    // snapped to the offset end instead.
                                    if (fg.SideInfo == null)
                                    {
                                        zDL_Point[] pc = new zDL_Point[2];
                                        zDLCAD.Vector.Line(ref llgp.Ps, ref llgp.Pe, ref pc[0]);
                                        if (jj == 0) zDLCAD.Vector.Line(ref dlPnt, ref llgp.Pe, ref pc[1]);
                                        else zDLCAD.Vector.Line(ref llgp.Ps, ref dlPnt, ref pc[1]);
                                        double dbl = zDLCAD.Angle.Vector2(ref pc[0], ref pc[1]);
                                        if (dbl > 90.0)
                                        {
                                            if (jj == 0) lnn.Pe = llgp.Ps;
                                            else lnn.Ps = llgp.Pe;
                                            continue;
                                        }
                                    }

                                    // Usual case: the neighbour and the offset line share the
                                    // intersection point.
                                    if (jj == 0)
                                    {
                                        lnn.Pe = dlPnt;
                                        llgp.Ps = dlPnt;
                                    }
                                    else
                                    {
                                        llgp.Pe = dlPnt;
                                        lnn.Ps = dlPnt;
                                    }
                                    break;
                                case Enums.Figure2DKind.Arc:
                                    Arc2D arcf = (Arc2D)fg.Figure;
                                    // For jj 0 the preceding arc's end Pe is replaced, for jj 1
                                    // the following arc's start Ps. With no intersection the joint
                                    // is left open.
                                    zDLCAD.Cross.LineToCirc(ref llgp.Ps, ref llgp.Pe, ref arcf.Pc, arcf.R, ref PS);
                                    if (PS.Count == 0) continue;
                                    // With two crossings, the one nearer the arc endpoint being
                                    // replaced is moved to the front, so the arc changes least.
                                    if (PS.Count == 2)
                                    {
                                        //交点が2つある場合、置き換える円弧端点に近い交点を先頭にする
                                        zDL_Point[] pt = new zDL_Point[2];
                                        pt[0] = PS[0]; pt[1] = PS[1];
                                        double[] dbldis = new double[2];
                                        if (jj == 0)
                                        {
                                            dbldis[0] = zDLCAD.Distance.Line(ref arcf.Pe, ref pt[0]);
                                            dbldis[1] = zDLCAD.Distance.Line(ref arcf.Pe, ref pt[1]);
                                        }
                                        else
                                        {
                                            dbldis[0] = zDLCAD.Distance.Line(ref arcf.Ps, ref pt[0]);
                                            dbldis[1] = zDLCAD.Distance.Line(ref arcf.Ps, ref pt[1]);
                                        }
                                        if (dbldis[0] > dbldis[1]) PS.Reverse();
                                    }

                                    // PS[0] becomes the shared point of the arc and the offset
                                    // line.
                                    if (jj == 0)
                                    {
                                        arcf.Pe = PS[0];
                                        llgp.Ps = PS[0];
                                    }
                                    else
                                    {
                                        llgp.Pe = PS[0];
                                        arcf.Ps = PS[0];
                                    }
                                    break;
                                case Enums.Figure2DKind.EllipseArc:
                                    zDL_EllipseArc eptarcf = (zDL_EllipseArc)fg.Figure;
                                    // Same rule as for arcs, using the ellipse's centre and its
                                    // two axis points for the intersection.
                                    zDLCAD.Cross.LineToEllipse(ref llgp.Ps, ref llgp.Pe,
                                                                ref eptarcf.Pc, ref eptarcf.LPos, ref eptarcf.SPos, ref PE);
                                    if (PE.Count == 0) continue;
                                    else if (PE.Count == 2)
                                    {
                                        //交点が2つある場合、置き換える楕円弧端点に近い交点を先頭にする
                                        zDL_Point[] pt = new zDL_Point[2];
                                        pt[0] = PE[0]; pt[1] = PE[1];
                                        double[] dbldis = new double[2];
                                        if (jj == 0)
                                        {
                                            dbldis[0] = zDLCAD.Distance.Line(ref eptarcf.Pe, ref pt[0]);
                                            dbldis[1] = zDLCAD.Distance.Line(ref eptarcf.Pe, ref pt[1]);
                                        }
                                        else
                                        {
                                            dbldis[0] = zDLCAD.Distance.Line(ref eptarcf.Ps, ref pt[0]);
                                            dbldis[1] = zDLCAD.Distance.Line(ref eptarcf.Ps, ref pt[1]);
                                        }
                                        if (dbldis[0] > dbldis[1]) PE.Reverse();
                                    }

                                    if (jj == 0)
                                    {
                                        eptarcf.Pe = PE[0];
                                        llgp.Ps = PE[0];
                                    }
                                    else
                                    {
                                        llgp.Pe = PE[0];
                                        eptarcf.Ps = PE[0];
                                    }
                                    break;
                                default:
                                    continue;
                            }
                        }
                        // Marked only when the side was long enough to move, whether or not every
                        // joint could be made.
                        indexcontrol.Add(sidud.FigIndex);
                    }
                }
            }

            //溶接ありの直線が連続する場合の処理
            for (int i = 0; i < lstIndex.Count; i++)
            {
                // Final pass over Side-connected sides: a side whose two wrapped neighbours were
                // both handled, or any side when the caller's data type is Material, is moved by
                // the turn-up gap.
                int intIndex = lstIndex[i];
                int i2 = intIndex - 1;
                if (i2 < 0) i2 = prtsWork.Figure.Count - 1;
                if (indexcontrol.Contains(i2) || venmDataType == Enums.DataType.Material)
                {
                    int i3 = intIndex + 1;
                    if (i3 > prtsWork.Figure.Count - 1) i3 = 0;
                    if (indexcontrol.Contains(i3) || venmDataType == Enums.DataType.Material)
                    {
                        // All three figures must be lines. If any one is an arc or ellipse arc,
                        // this side is left as it is.
                        Types.Figure2D[] figs = new Types.Figure2D[3];
                        figs[0] = prtsWork.Figure[i2]; figs[1] = prtsWork.Figure[intIndex]; figs[2] = prtsWork.Figure[i3];
                        bool bol2 = true;
                        for (int ii = 0; ii < figs.Length; ii++)
                        {
                            if (figs[ii].Kind != Enums.Figure2DKind.Line)
                            {
                                bol2 = false; break;
                            }
                        }

                        if (bol2 == true)
                        {
                            zDL_Line[] lns = new zDL_Line[3];
                            for (int ii = 0; ii < figs.Length; ii++)
                            {
                                lns[ii] = (zDL_Line)figs[ii].Figure;
                            }

                            // This offset uses vdblGap_Turnup directly, not a distance from
                            // mmtdCalc_PlateWeldGap.
                            zDLCAD.Offset.Line(vdblGap_Turnup, ref lns[1].Ps, ref lns[1].Pe, ref lineGPP);

                            zDL_Point[] points = new zDL_Point[2];
                            // If the offset line is parallel to either neighbour, that side is
                            // skipped with no endpoints changed.
                            bol2 = zDLCAD.Cross.LineToLine(ref lineGPP, ref lns[0], ref points[0]);
                            if (bol2 == false) continue;
                            bol2 = zDLCAD.Cross.LineToLine(ref lineGPP, ref lns[2], ref points[1]);
                            if (bol2 == false) continue;
                            // The offset middle line runs between its two intersections, and the
                            // neighbours end and start at those same points.
                            lns[0].Pe = points[0]; lns[1].Ps = points[0]; lns[1].Pe = points[1]; lns[2].Ps = points[1];
                        }
                    }
                }
            }
        }
    #endregion
    #endregion
    }
}
