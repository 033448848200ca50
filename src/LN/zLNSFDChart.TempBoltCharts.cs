/*
 * Turns the bolt entries of one joint into temporary-bolt chart rows, split into transport rows
 * and site-build rows. BuildTempBoltCharts first sorts the entries into ChartBoltGroup records
 * according to the joint's data type and kind. Each record carries master counts, a CalcKind, the
 * summed bolt count, a row count and the first entry's chart data as its template. It then turns
 * every group into BoltSpec records in two lists, choosing per group kind which lists get a spec
 * and how the count is worked out. Finally it copies the template chart for each spec with a
 * nonzero count, fills in bolt material, size, count, mass and area, adds the row to the output
 * and registers its ID with the joint's connect records.
 */
using System;
using System.Collections.Generic;

namespace LN
{
    public partial class zLNSFDChart : IDisposable
    {
        /// <summary>
        /// Builds the temporary-bolt charts for the joint named by dataInfo. chartNo only feeds the
        /// generated chart IDs. boltKind supplies the bolt master ID for every spec. boltConnects
        /// maps a bolt ID to the IDs of its bolt-connect records and decides which group a bolt
        /// falls in for several joint kinds. connects maps data to the connect records that receive
        /// the new chart IDs. Liner and master data are read through basisInfo. The only side
        /// effect outside the out list is on those connect records.
        /// </summary>
        private void BuildTempBoltCharts(int chartNo, zLNSFDLiner.Types.DataInfo dataInfo, List<zLNSFDChart.ChartLookups.BoltEntry> boltEntries, SteelFrame.zSFComBolt.typ.Kind boltKind, Dictionary<int, List<int>> boltConnects, Dictionary<zLNSFDLiner.Types.DataInfo, List<zLNSFDChart.ChartTypes.Connect>> connects, out List<zLNSFDChart.ChartTypes.ChartData> charts)
        {
            // Assigned before anything else, so every early return below still hands the caller an
            // empty, non-null list.
            charts = new List<zLNSFDChart.ChartTypes.ChartData>();

            // Starts true and only becomes false when an entry is found whose Parts is not
            // FactBolt.
            bool allFactBolt = true;

            // Scans until the first entry that is not FactBolt. An empty boltEntries never enters
            // the loop, so the flag stays true.
            for (int i = 0; i < boltEntries.Count; i++)
            {
                if (boltEntries[i].ChartData.Parts != zLNSFDChart.ChartEnums.Parts.FactBolt)
                {
                    allFactBolt = false;
                    break;
                }
            }

            // When every entry is a FactBolt part there is nothing to chart, and the method leaves
            // with the empty list. An empty boltEntries also ends here with no charts and no
            // connect updates.
            if (allFactBolt) return;

            // Collects the groups built by whichever joint branch runs below. The second phase
            // walks it in insertion order, and that order decides each spec's position and so its
            // chart ID.
            List<zLNSFDChart.ChartLookups.ChartBoltGroup> dh = new List<zLNSFDChart.ChartLookups.ChartBoltGroup>();

            // 一時ボルト取得

            switch (dataInfo.Type)
            {
                // JointI branch. Groups are made only when the joint's MstKind is Joint. Otherwise
                // dh stays empty, no charts are produced and the connect records are left
                // untouched.
                case zLNSFDLiner.Enums.DataType.JointI:
                    {
                        zLNSFDLiner.Types.JointI JointI;
                        // Looks the joint up by ID. Both the master data and the material read
                        // below hang off this record.
                        basisInfo.zLNSFDLiner.Get_JointI(zLNSFDLiner.Enums.IDKind.ID, dataInfo.ID, out JointI);

                        if (JointI.MstKind == SteelMaster.Enums.MstKind.Joint)
                        {
                            SteelMaster.Models.Joint m;
                            // m is the master joint. Its Info_* sections give the per-kind master
                            // temporary-bolt counts copied into the groups.
                            basisInfo.BzMst.GetData_Joint(JointI.MstID, out m);

                            zLNSFDLiner.Types.Material Mat;
                            // Mat is the material on the ConLF side. Throughout this branch, an
                            // InpType of Column or Post selects the column-style CalcKind for a
                            // group, and any other input type selects the beam-style one.
                            basisInfo.zLNSFDLiner.Get_Material(zLNSFDLiner.Enums.IDKind.ID, JointI.ConLF.ID, out Mat);

                            switch (JointI.Kind)
                            {
                                // Splice joints get one group for each of the three positions. Up
                                // flange, lower flange and web sit at fixed indexes 0, 1 and 2,
                                // and the routing loop below relies on those indexes.
                                case zLNSFDLiner.Enums.JointIKind.Spl:
                                    {
                                        // Each slot is filled right away, so the later null checks
                                        // on Def_ChartData are always done on an existing group.
                                        ChartLookups.ChartBoltGroup[] tb = new ChartLookups.ChartBoltGroup[3];

                                        // 上フランジ
                                        tb[0] = new ChartLookups.ChartBoltGroup();
                                        tb[0].GroupKind = Enums.TempBolt_GroupKind.Splice_FlgUp;
                                        // The master count is stored as is. In the second phase a
                                        // value of 255 makes the build count come from a
                                        // calculation, and any other value is used directly.
                                        tb[0].Mst_TempBoltCt1 = m.Info_Spl.F.KBolt_U;
                                        if (Mat.InpType == zLNSFDLiner.Enums.InpType.Column || Mat.InpType == zLNSFDLiner.Enums.InpType.Post)
                                        {
                                            // Up and lower flange share the column CalcKind, but
                                            // for other input types they use different beam
                                            // CalcKinds.
                                            tb[0].CalcKind = SteelFrame.zSFComBolt.ComBoltEnums.TempBoltKind.柱_縦が一般部の３分の１;
                                        }
                                        else
                                        {
                                            tb[0].CalcKind = SteelFrame.zSFComBolt.ComBoltEnums.TempBoltKind.梁_縦が一般部と同じ;
                                        }

                                        // 下フランジ
                                        tb[1] = new ChartLookups.ChartBoltGroup();
                                        tb[1].GroupKind = Enums.TempBolt_GroupKind.Splice_FlgDn;
                                        tb[1].Mst_TempBoltCt1 = m.Info_Spl.F.KBolt_D;
                                        if (Mat.InpType == zLNSFDLiner.Enums.InpType.Column || Mat.InpType == zLNSFDLiner.Enums.InpType.Post)
                                        {
                                            tb[1].CalcKind = SteelFrame.zSFComBolt.ComBoltEnums.TempBoltKind.柱_縦が一般部の３分の１;
                                        }
                                        else
                                        {
                                            tb[1].CalcKind = SteelFrame.zSFComBolt.ComBoltEnums.TempBoltKind.梁_縦が一般部と２分の１;
                                        }

                                        // ウェブ
                                        tb[2] = new ChartLookups.ChartBoltGroup();
                                        tb[2].GroupKind = Enums.TempBolt_GroupKind.Splice_Web;
                                        // The web keeps two master counts. For web groups the
                                        // second phase adds the two parts together to get the
                                        // build count.
                                        tb[2].Mst_TempBoltCt1 = m.Info_Spl.W.KBolt_B;
                                        tb[2].Mst_TempBoltCt2 = m.Info_Spl.W.KBolt_G;
                                        // For a web group, the column CalcKind and the beam
                                        // CalcKind are different ones from those used by the
                                        // flanges.
                                        if (Mat.InpType == zLNSFDLiner.Enums.InpType.Column || Mat.InpType == zLNSFDLiner.Enums.InpType.Post)
                                        {
                                            tb[2].CalcKind = SteelFrame.zSFComBolt.ComBoltEnums.TempBoltKind.柱_縦が一般部の２分の１;
                                        }
                                        else
                                        {
                                            tb[2].CalcKind = SteelFrame.zSFComBolt.ComBoltEnums.TempBoltKind.梁_縦が一般部の２倍;
                                        }

                                        // In Qualalin mode, the smaller of the two connected
                                        // members is recorded. This applies only when one of them
                                        // is a girder or beam, and it later overrides the
                                        // transport count.
                                        if (zLNPara.Form.Mode == zLNPara.Enums.Form.Mode.Qualalin)
                                        {
                                            // Mats[0] reads the same ConLF material as Mat above,
                                            // and Mats[1] reads the material on the ConRG side.
                                            zLNSFDLiner.Types.Material[] Mats = new zLNSFDLiner.Types.Material[2];
                                            basisInfo.zLNSFDLiner.Get_Material(zLNSFDLiner.Enums.IDKind.ID, JointI.ConLF.ID, out Mats[0]);
                                            basisInfo.zLNSFDLiner.Get_Material(zLNSFDLiner.Enums.IDKind.ID, JointI.ConRG.ID, out Mats[1]);

                                            // Either side being a Girder or Beam is enough. If
                                            // neither is, DH_BzMaterial stays unset and the normal
                                            // transport count is used.
                                            if (
                                                Mats[0].Kind == zLNSFDLiner.Enums.MaterialKind.Girder ||
                                                Mats[0].Kind == zLNSFDLiner.Enums.MaterialKind.Beam ||
                                                Mats[1].Kind == zLNSFDLiner.Enums.MaterialKind.Girder ||
                                                Mats[1].Kind == zLNSFDLiner.Enums.MaterialKind.Beam
                                                )
                                            {
                                                // Only the first part of each material is read, so
                                                // both materials must have at least one part.
                                                SteelFrame.BarModel.BarTypes.Material[] mat2 = new SteelFrame.BarModel.BarTypes.Material[2];
                                                basisInfo.zLNSFDLiner.Get_BzMaterial(Mats[0].Parts[0].BzMatID, out mat2[0]);
                                                basisInfo.zLNSFDLiner.Get_BzMaterial(Mats[1].Parts[0].BzMatID, out mat2[1]);

                                                double[] area2 = new double[2];
                                                double[] h2 = new double[2], h3 = new double[2];

                                                // GetMatVH fills two dimensions per side from the
                                                // bar material and the part's Set value, and their
                                                // product is used as the size measure.
                                                zLNMaterialRect.GetMatVH(ref mat2[0], Mats[0].Parts[0].Set, out h2[0], out h3[0]);
                                                zLNMaterialRect.GetMatVH(ref mat2[1], Mats[1].Parts[0].Set, out h2[1], out h3[1]);

                                                // Worked case: dimensions 300 and 200 give 60000,
                                                // and 400 and 200 give 80000.
                                                area2[0] = h2[0] * h3[0];
                                                area2[1] = h2[1] * h3[1];

                                                int index;

                                                // The left side wins when Comp.Dbl holds for the two
                                                // areas or when its area is strictly smaller. With
                                                // 60000 against 80000, index is 0. With 90000
                                                // against 80000, index is 1.
                                                if (Geometry.zDLCAD.Comp.Dbl(area2[0], area2[1]) || (area2[0] < area2[1]))
                                                {
                                                    index = 0;
                                                }
                                                else
                                                {
                                                    index = 1;
                                                }

                                                // All three splice groups get the same chosen
                                                // material. Only the transport count reads it later.
                                                // The build count is unaffected.
                                                tb[0].DH_BzMaterial = mat2[index];
                                                tb[1].DH_BzMaterial = mat2[index];
                                                tb[2].DH_BzMaterial = mat2[index];
                                            }
                                        }

                                        // Routes each entry to a slot by BoltPos. Entries at any
                                        // other position are not counted in a splice.
                                        for (int i = 0; i < boltEntries.Count; i++)
                                        {
                                            ChartLookups.BoltEntry tbChartD = boltEntries[i];

                                            zLNSFDLiner.Types.Bolt Bolt;
                                            // The full bolt record is fetched only for its Point
                                            // grid, which gives the row count of the first entry
                                            // in each slot.
                                            basisInfo.zLNSFDLiner.Get_Bolt(zLNSFDLiner.Enums.IDKind.ID, tbChartD.BoltID, out Bolt);

                                            if (tbChartD.BoltPos == Enums.BoltPos.FlgUp)
                                            {
                                                // The first entry at a position becomes the group's
                                                // template and fixes its row count. Later entries
                                                // only add their Num. Two up-flange entries with Num
                                                // 8 and 4 give BoltCt 12 with the first one's chart
                                                // data.
                                                if (tb[0].Def_ChartData == null)
                                                {
                                                    tb[0].Def_ChartData = tbChartD.ChartData;
                                                    // Flange groups take dimension 0 of the Point grid
                                                    // as their row count, while the web group below
                                                    // takes dimension 1.
                                                    tb[0].BoltRow = Bolt.Point.GetLength(0);
                                                }

                                                tb[0].BoltCt += tbChartD.ChartData.Num;
                                            }
                                            else if (tbChartD.BoltPos == Enums.BoltPos.FlgDn)
                                            {
                                                if (tb[1].Def_ChartData == null)
                                                {
                                                    tb[1].Def_ChartData = tbChartD.ChartData;
                                                    tb[1].BoltRow = Bolt.Point.GetLength(0);
                                                }

                                                tb[1].BoltCt += tbChartD.ChartData.Num;
                                            }
                                            else if (tbChartD.BoltPos == Enums.BoltPos.Web)
                                            {
                                                if (tb[2].Def_ChartData == null)
                                                {
                                                    tb[2].Def_ChartData = tbChartD.ChartData;
                                                    // Dimension 1 here, unlike the flanges.
                                                    tb[2].BoltRow = Bolt.Point.GetLength(1);
                                                }

                                                tb[2].BoltCt += tbChartD.ChartData.Num;
                                            }
                                        }

                                        // Slots that received no entry are dropped. A splice with
                                        // no web bolts therefore yields only the two flange
                                        // groups.
                                        for (int i = 0; i < tb.Length; i++)
                                        {
                                            if (tb[i].Def_ChartData != null)
                                            {
                                                dh.Add(tb[i]);

                                            }
                                        }

                                        break;
                                    }
                                // Erection pieces: entries are grouped by the lowest index of an
                                // Erection_Piece_Splice plate of this joint that their bolt
                                // connects to. One Erection group is made per distinct index.
                                case zLNSFDLiner.Enums.JointIKind.Erp:
                                    {
                                        // Holds positions in JointI.Plate. They are compared with
                                        // the PartsNo of plate-type bolt connects below.
                                        HashSet<int> PieceSplPlateNo = new HashSet<int>();

                                        for (int i = 0; i < JointI.Plate.Count; i++)
                                        {
                                            zLNSFDLiner.Types.Plate pl = JointI.Plate[i];
                                            if (pl.Kind == zLNSFDLiner.Enums.PlateKind.Erection_Piece_Splice) PieceSplPlateNo.Add(i);
                                        }

                                        // Maps the lowest plate index to the position of its group
                                        // in dh, so later entries with the same index add to that
                                        // group.
                                        Dictionary<int, int> MinNo_DhItem = new Dictionary<int, int>();

                                        for (int i = 0; i < boltEntries.Count; i++)
                                        {
                                            ChartLookups.BoltEntry dh2 = boltEntries[i];

                                            // Stays at int.MaxValue when none of the bolt's
                                            // connects qualify. All such entries then share a
                                            // single group keyed by int.MaxValue.
                                            int minNo = int.MaxValue;
                                            List<int> boltconNos;
                                            // Entries whose bolt has no connect list are skipped
                                            // entirely and count toward no group.
                                            if (boltConnects.TryGetValue(dh2.BoltID, out boltconNos))
                                            {
                                                for (int j = 0; j < boltconNos.Count; j++)
                                                {
                                                    zLNSFDLiner.Types.BoltConnect boltcon;
                                                    basisInfo.zLNSFDLiner.Get_BoltConnect(zLNSFDLiner.Enums.IDKind.ID, boltconNos[j], out boltcon);

                                                    // Only plate connects to this same joint whose plate
                                                    // is a piece splice qualify. The strict comparison
                                                    // keeps the smallest index: plates 3 then 1 give
                                                    // minNo 1.
                                                    if (boltcon.ConData.Type == zLNSFDLiner.Enums.DataType.JointI && boltcon.ConData.ID == JointI.ID && boltcon.ConKind == zLNSFDLiner.Enums.BoltConKind.Plate && PieceSplPlateNo.Contains(boltcon.PartsNo) && minNo > boltcon.PartsNo)
                                                    {
                                                        minNo = boltcon.PartsNo;
                                                    }
                                                }

                                                int dhno;
                                                // The first entry seen for an index creates the
                                                // group. Its chart data and row count become the
                                                // template.
                                                if (!MinNo_DhItem.TryGetValue(minNo, out dhno))
                                                {
                                                    zLNSFDLiner.Types.Bolt bolt;
                                                    basisInfo.zLNSFDLiner.Get_Bolt(zLNSFDLiner.Enums.IDKind.ID, dh2.BoltID, out bolt);

                                                    ChartLookups.ChartBoltGroup cw = new ChartLookups.ChartBoltGroup();
                                                    cw.GroupKind = Enums.TempBolt_GroupKind.Erection;
                                                    cw.Def_ChartData = dh2.ChartData;
                                                    // Both master counts are the same KBolt. When it is
                                                    // not 255, the build count in the second phase comes
                                                    // out as twice that value.
                                                    cw.Mst_TempBoltCt1 = m.Info_Erp.Spl.KBolt;
                                                    cw.Mst_TempBoltCt2 = m.Info_Erp.Spl.KBolt;

                                                    if (Mat.InpType == zLNSFDLiner.Enums.InpType.Column || Mat.InpType == zLNSFDLiner.Enums.InpType.Post)
                                                    {
                                                        cw.CalcKind = SteelFrame.zSFComBolt.ComBoltEnums.TempBoltKind.柱_縦が一般部の２分の１;
                                                    }
                                                    else
                                                    {
                                                        cw.CalcKind = SteelFrame.zSFComBolt.ComBoltEnums.TempBoltKind.梁_縦が一般部の２倍;
                                                    }

                                                    cw.BoltCt = dh2.ChartData.Num;
                                                    // The row count comes from dimension 0 of the Point
                                                    // grid, although Erection groups are later handled
                                                    // like web groups.
                                                    cw.BoltRow = bolt.Point.GetLength(0);

                                                    dh.Add(cw);

                                                    // dh.Count - 1 is the position of the group just
                                                    // added. That stays valid because dh is only ever
                                                    // appended to.
                                                    MinNo_DhItem.Add(minNo, dh.Count - 1);
                                                }
                                                else
                                                {
                                                    // Later entries with the same index only add their
                                                    // Num. Template and row count stay those of the
                                                    // first entry.
                                                    ChartLookups.ChartBoltGroup cw = dh[dhno];
                                                    cw.BoltCt += dh2.ChartData.Num;
                                                }
                                            }
                                        }

                                        break;
                                    }
                                // Same grouping as the Erp case, but it reads master counts from
                                // Info_ErpMaker.SPL.
                                case zLNSFDLiner.Enums.JointIKind.ErpReady:
                                    {
                                        // Unless the maker type is User, the method returns here
                                        // with no charts and leaves the connect records untouched.
                                        if (m.Info_ErpMaker.EType != SteelMaster.Enums.Joint.EPieceMaker.EType.User) return;

                                        // Plate positions of piece splice plates, built exactly as
                                        // in the Erp case.
                                        HashSet<int> PieceSplPlateNo = new HashSet<int>();

                                        for (int i = 0; i < JointI.Plate.Count; i++)
                                        {
                                            zLNSFDLiner.Types.Plate pl = JointI.Plate[i];
                                            if (pl.Kind == zLNSFDLiner.Enums.PlateKind.Erection_Piece_Splice) PieceSplPlateNo.Add(i);
                                        }

                                        Dictionary<int, int> MinNo_DhItem = new Dictionary<int, int>();

                                        for (int i = 0; i < boltEntries.Count; i++)
                                        {
                                            ChartLookups.BoltEntry dh2 = boltEntries[i];

                                            // int.MaxValue again gathers every entry whose bolt
                                            // touches no piece splice plate of this joint.
                                            int minNo = int.MaxValue;
                                            List<int> boltconNos;
                                            // Bolts without connect records are skipped, as in the
                                            // Erp case.
                                            if (boltConnects.TryGetValue(dh2.BoltID, out boltconNos))
                                            {
                                                for (int j = 0; j < boltconNos.Count; j++)
                                                {
                                                    zLNSFDLiner.Types.BoltConnect boltcon;
                                                    basisInfo.zLNSFDLiner.Get_BoltConnect(zLNSFDLiner.Enums.IDKind.ID, boltconNos[j], out boltcon);

                                                    // Keeps the smallest qualifying plate index, for the
                                                    // same reason as in the Erp case.
                                                    if (boltcon.ConData.Type == zLNSFDLiner.Enums.DataType.JointI && boltcon.ConData.ID == JointI.ID && boltcon.ConKind == zLNSFDLiner.Enums.BoltConKind.Plate && PieceSplPlateNo.Contains(boltcon.PartsNo) && minNo > boltcon.PartsNo)
                                                    {
                                                        minNo = boltcon.PartsNo;
                                                    }
                                                }

                                                int dhno;
                                                if (!MinNo_DhItem.TryGetValue(minNo, out dhno))
                                                {
                                                    zLNSFDLiner.Types.Bolt bolt;
                                                    basisInfo.zLNSFDLiner.Get_Bolt(zLNSFDLiner.Enums.IDKind.ID, dh2.BoltID, out bolt);

                                                    ChartLookups.ChartBoltGroup cw = new ChartLookups.ChartBoltGroup();
                                                    cw.GroupKind = Enums.TempBolt_GroupKind.Erection;
                                                    cw.Def_ChartData = dh2.ChartData;
                                                    // Both master counts come from the same maker KBolt,
                                                    // so a non-255 value counts twice in the build
                                                    // total.
                                                    cw.Mst_TempBoltCt1 = m.Info_ErpMaker.SPL.KBolt;
                                                    cw.Mst_TempBoltCt2 = m.Info_ErpMaker.SPL.KBolt;

                                                    if (Mat.InpType == zLNSFDLiner.Enums.InpType.Column || Mat.InpType == zLNSFDLiner.Enums.InpType.Post)
                                                    {
                                                        cw.CalcKind = SteelFrame.zSFComBolt.ComBoltEnums.TempBoltKind.柱_縦が一般部の２分の１;
                                                    }
                                                    else
                                                    {
                                                        cw.CalcKind = SteelFrame.zSFComBolt.ComBoltEnums.TempBoltKind.梁_縦が一般部の２倍;
                                                    }

                                                    cw.BoltCt = dh2.ChartData.Num;
                                                    cw.BoltRow = bolt.Point.GetLength(0);

                                                    dh.Add(cw);

                                                    // Records where the new group sits in dh, so the
                                                    // lookup above finds it for the next entry with this
                                                    // index.
                                                    MinNo_DhItem.Add(minNo, dh.Count - 1);
                                                }
                                                else
                                                {
                                                    ChartLookups.ChartBoltGroup cw = dh[dhno];
                                                    // Adds this entry's Num to the existing group for
                                                    // this index.
                                                    cw.BoltCt += dh2.ChartData.Num;
                                                }
                                            }
                                        }

                                        break;
                                    }
                                // Connection gussets: every entry, at any position, goes into one
                                // OtherJoint group.
                                case zLNSFDLiner.Enums.JointIKind.ConGusset:
                                    {
                                        ChartLookups.ChartBoltGroup dh2 = new ChartLookups.ChartBoltGroup();

                                        dh2.GroupKind = Enums.TempBolt_GroupKind.OtherJoint;
                                        // The master counts are taken from KBoltD and KBoltU. For
                                        // an OtherJoint group the second phase reads the first of
                                        // them.
                                        dh2.Mst_TempBoltCt1 = m.Info_ConGusset.W.KBoltD;
                                        dh2.Mst_TempBoltCt2 = m.Info_ConGusset.W.KBoltU;
                                        if (Mat.InpType == zLNSFDLiner.Enums.InpType.Column || Mat.InpType == zLNSFDLiner.Enums.InpType.Post)
                                        {
                                            dh2.CalcKind = SteelFrame.zSFComBolt.ComBoltEnums.TempBoltKind.柱_縦が一般部の２分の１;
                                        }
                                        else
                                        {
                                            dh2.CalcKind = SteelFrame.zSFComBolt.ComBoltEnums.TempBoltKind.梁_縦が一般部の２倍;
                                        }

                                        for (int i = 0; i < boltEntries.Count; i++)
                                        {
                                            ChartLookups.BoltEntry tbChartD = boltEntries[i];

                                            zLNSFDLiner.Types.Bolt bolt;
                                            // Fetched for the Point grid, which sets the row count
                                            // from the first entry.
                                            basisInfo.zLNSFDLiner.Get_Bolt(zLNSFDLiner.Enums.IDKind.ID, tbChartD.BoltID, out bolt);


                                            // The first entry becomes the template and later
                                            // entries only add their Num.
                                            if (dh2.Def_ChartData == null)
                                            {
                                                dh2.Def_ChartData = tbChartD.ChartData;
                                                dh2.BoltRow = bolt.Point.GetLength(0);
                                            }

                                            dh2.BoltCt += tbChartD.ChartData.Num;
                                        }

                                        // With no entries, no group is added and this joint yields
                                        // no charts.
                                        if (dh2.Def_ChartData != null)
                                            dh.Add(dh2);

                                        break;
                                    }
                                // Pipe joints: one OtherJoint group with the ピース CalcKind,
                                // whatever the material's input type.
                                case zLNSFDLiner.Enums.JointIKind.Pipe:
                                    {
                                        ChartLookups.ChartBoltGroup dh2 = new ChartLookups.ChartBoltGroup();

                                        dh2.GroupKind = Enums.TempBolt_GroupKind.OtherJoint;
                                        // Only one master count is set for pipes.
                                        dh2.Mst_TempBoltCt1 = m.Info_Pipe.KBolt;
                                        dh2.CalcKind = SteelFrame.zSFComBolt.ComBoltEnums.TempBoltKind.ピース;

                                        // Every entry goes into the single group, whatever its
                                        // BoltPos.
                                        for (int i = 0; i < boltEntries.Count; i++)
                                        {
                                            ChartLookups.BoltEntry tbChartD = boltEntries[i];

                                            zLNSFDLiner.Types.Bolt bolt;
                                            basisInfo.zLNSFDLiner.Get_Bolt(zLNSFDLiner.Enums.IDKind.ID, tbChartD.BoltID, out bolt);


                                            if (dh2.Def_ChartData == null)
                                            {
                                                dh2.Def_ChartData = tbChartD.ChartData;
                                                dh2.BoltRow = bolt.Point.GetLength(0);
                                            }

                                            dh2.BoltCt += tbChartD.ChartData.Num;
                                        }

                                        if (dh2.Def_ChartData != null)
                                            dh.Add(dh2);

                                        break;
                                    }
                                // SRC combined joints: separate splice groups are built for each
                                // part of the left material that the joint's left faces refer to.
                                // Each part uses the master joint picked from
                                // Info_SRCConv.CombinationID.
                                case zLNSFDLiner.Enums.JointIKind.SRCCom:
                                    {
                                        // ss gathers the distinct BzInfoID values of the left
                                        // material's parts referenced by ConFaceLF, then sorts
                                        // them ascending.
                                        List<int> ss = new List<int>();
                                        for (int i = 0; i < JointI.ConFaceLF.Count; i++)
                                        {
                                            // Mat.Parts is indexed by ConSub_PartsNo, so every
                                            // face must point at an existing part.
                                            int bz = Mat.Parts[JointI.ConFaceLF[i].ConSub_PartsNo].BzInfoID;

                                            if (!ss.Contains(bz)) ss.Add(bz);
                                        }

                                        // Sorting fixes the order in which groups are created for
                                        // each part.
                                        ss.Sort();

                                        // Receives the BzInfoIDs whose web is split across two
                                        // bolt lists. Those parts get an extra Splice_Web2 group.
                                        HashSet<int> WebPlateNos = new HashSet<int>();
                                        // The split is only looked for when both plate lists are
                                        // nonempty. Otherwise no part gets a second web group.
                                        if (JointI.SRCSpWebPlateNo_Bolt1.Count > 0 && JointI.SRCSpWebPlateNo_Bolt2.Count > 0)
                                        {
                                            // Maps the plate number of each plate face to its
                                            // part's BzInfoID. Dictionary.Add throws if two plate
                                            // faces carry the same DataNo.
                                            Dictionary<int, int> PlateNo2BzID = new Dictionary<int, int>();

                                            for (int i = 0; i < JointI.ConFaceLF.Count; i++)
                                            {
                                                if (JointI.ConFaceLF[i].DataKind == zLNSFDLiner.Enums.Figure2DSideConKind.Plate)
                                                {
                                                    // Material faces are left out, since only plate
                                                    // numbers appear in the two web plate lists.
                                                    PlateNo2BzID.Add(JointI.ConFaceLF[i].DataNo, Mat.Parts[JointI.ConFaceLF[i].ConSub_PartsNo].BzInfoID);
                                                }
                                            }

                                            HashSet<int> Bolt1BzID = new HashSet<int>();

                                            for (int i = 0; i < JointI.SRCSpWebPlateNo_Bolt1.Count; i++)
                                            {
                                                int bzid;
                                                // Plate numbers that do not match a plate face of
                                                // the left side are ignored.
                                                if (PlateNo2BzID.TryGetValue(JointI.SRCSpWebPlateNo_Bolt1[i], out bzid))
                                                {
                                                    Bolt1BzID.Add(bzid);
                                                }
                                            }

                                            HashSet<int> Bolt2BzID = new HashSet<int>();

                                            for (int i = 0; i < JointI.SRCSpWebPlateNo_Bolt2.Count; i++)
                                            {
                                                int bzid;
                                                if (PlateNo2BzID.TryGetValue(JointI.SRCSpWebPlateNo_Bolt2[i], out bzid))
                                                {
                                                    Bolt2BzID.Add(bzid);
                                                }
                                            }

                                            // A part qualifies only when it has plates in both
                                            // lists. Example: plate 5 of part 1 in Bolt1 and plate
                                            // 6 of part 1 in Bolt2 give WebPlateNos {1}.
                                            for (int i = 0; i < ss.Count; i++)
                                            {
                                                if (Bolt1BzID.Contains(ss[i]) && Bolt2BzID.Contains(ss[i]))
                                                {
                                                    WebPlateNos.Add(ss[i]);
                                                }
                                            }
                                        }

                                        // 一時ボルト作成
                                        Dictionary<ChartLookups.GroupKey, ChartLookups.ChartBoltGroup> Infos = new Dictionary<zLNSFDChart.ChartLookups.GroupKey, zLNSFDChart.ChartLookups.ChartBoltGroup>();

                                        // Builds the groups for each part ahead of routing, keyed
                                        // by the pair of BzInfoID and group kind. ss holds no
                                        // duplicates, so none of the Infos.Add calls meets an
                                        // existing key.
                                        for (int i = 0; i < ss.Count; i++)
                                        {
                                            SteelMaster.Models.Joint cm;

                                            // Only BzInfoID 0, 1 and 2 map to a CombinationID
                                            // entry. Parts with other IDs get no groups, so their
                                            // entries are dropped when routed.
                                            if (ss[i] == 0)
                                            {
                                                // cm is the master joint for this part. Its splice
                                                // section supplies the master counts instead of m's.
                                                basisInfo.BzMst.GetData_Joint(m.Info_SRCConv.CombinationID[0], out cm);
                                            }
                                            else if (ss[i] == 1)
                                            {
                                                basisInfo.BzMst.GetData_Joint(m.Info_SRCConv.CombinationID[1], out cm);
                                            }
                                            else if (ss[i] == 2)
                                            {
                                                basisInfo.BzMst.GetData_Joint(m.Info_SRCConv.CombinationID[2], out cm);
                                            }
                                            else
                                            {
                                                continue;
                                            }

                                            bool hasWeb2 = WebPlateNos.Contains(ss[i]);
                                            ChartLookups.ChartBoltGroup tbDef1;

                                            tbDef1 = new ChartLookups.ChartBoltGroup();
                                            tbDef1.GroupKind = Enums.TempBolt_GroupKind.Splice_FlgUp;
                                            tbDef1.Mst_TempBoltCt1 = cm.Info_Spl.F.KBolt_U;
                                            // Every SRC group uses a column CalcKind, whatever
                                            // Mat.InpType is.
                                            tbDef1.CalcKind = SteelFrame.zSFComBolt.ComBoltEnums.TempBoltKind.柱_縦が一般部の３分の１;
                                            var k1 = new zLNSFDChart.ChartLookups.GroupKey(ss[i], tbDef1.GroupKind);
                                            Infos.Add(k1, tbDef1);

                                            var tbDef2 = new ChartLookups.ChartBoltGroup();
                                            tbDef2.GroupKind = Enums.TempBolt_GroupKind.Splice_FlgDn;
                                            tbDef2.Mst_TempBoltCt1 = cm.Info_Spl.F.KBolt_D;
                                            tbDef2.CalcKind = SteelFrame.zSFComBolt.ComBoltEnums.TempBoltKind.柱_縦が一般部の３分の１;
                                            var k2 = new zLNSFDChart.ChartLookups.GroupKey(ss[i], tbDef2.GroupKind);
                                            Infos.Add(k2, tbDef2);

                                            var tbDef3 = new ChartLookups.ChartBoltGroup();
                                            tbDef3.GroupKind = Enums.TempBolt_GroupKind.Splice_Web;
                                            tbDef3.Mst_TempBoltCt1 = cm.Info_Spl.W.KBolt_B;
                                            tbDef3.Mst_TempBoltCt2 = cm.Info_Spl.W.KBolt_G;
                                            // The first web group takes half the master count
                                            // rounded up: 5 gives 2 + 1 = 3, and 4 gives 2. The
                                            // value 255 is left alone, so the calculated build
                                            // count still applies.
                                            if (tbDef3.Mst_TempBoltCt1 != 255)
                                            {
                                                int val = tbDef3.Mst_TempBoltCt1;
                                                tbDef3.Mst_TempBoltCt1 = val / 2 + val % 2;
                                            }
                                            if (tbDef3.Mst_TempBoltCt2 != 255)
                                            {
                                                int val = tbDef3.Mst_TempBoltCt2;
                                                tbDef3.Mst_TempBoltCt2 = val / 2 + val % 2;
                                            }

                                            // Both web groups of an SRC part use the same column
                                            // CalcKind.
                                            tbDef3.CalcKind = SteelFrame.zSFComBolt.ComBoltEnums.TempBoltKind.柱_縦が一般部の２分の１;
                                            var k3 = new zLNSFDChart.ChartLookups.GroupKey(ss[i], tbDef3.GroupKind);
                                            Infos.Add(k3, tbDef3);

                                            // Only parts found in WebPlateNos get the second web
                                            // group.
                                            if (hasWeb2)
                                            {
                                                var tbDef4 = new ChartLookups.ChartBoltGroup();
                                                tbDef4.GroupKind = Enums.TempBolt_GroupKind.Splice_Web2;
                                                tbDef4.Mst_TempBoltCt1 = cm.Info_Spl.W.KBolt_B;
                                                tbDef4.Mst_TempBoltCt2 = cm.Info_Spl.W.KBolt_G;
                                                if (tbDef4.Mst_TempBoltCt1 != 255)
                                                {
                                                    int val = tbDef4.Mst_TempBoltCt1;
                                                    // The second web group takes half rounded down, so
                                                    // the two halves add back to the master count: 5
                                                    // splits 3 and 2, and 4 splits 2 and 2. 255 again
                                                    // stays unchanged.
                                                    tbDef4.Mst_TempBoltCt1 = val / 2;
                                                }
                                                if (tbDef4.Mst_TempBoltCt2 != 255)
                                                {
                                                    int val = tbDef4.Mst_TempBoltCt2;
                                                    tbDef4.Mst_TempBoltCt2 = val / 2;
                                                }

                                                tbDef4.CalcKind = SteelFrame.zSFComBolt.ComBoltEnums.TempBoltKind.柱_縦が一般部の２分の１;
                                                var k4 = new zLNSFDChart.ChartLookups.GroupKey(ss[i], tbDef4.GroupKind);
                                                Infos.Add(k4, tbDef4);
                                            }
                                        }

                                        // Routes each entry to the group of its own part and
                                        // position.
                                        for (int i = 0; i < boltEntries.Count; i++)
                                        {
                                            ChartLookups.BoltEntry tbChartD = boltEntries[i];

                                            zLNSFDLiner.Types.Bolt bolt;
                                            basisInfo.zLNSFDLiner.Get_Bolt(zLNSFDLiner.Enums.IDKind.ID, tbChartD.BoltID, out bolt);

                                            Enums.TempBolt_GroupKind kind;

                                            // FlgUp, FlgDn and Web map directly to the matching
                                            // group kinds.
                                            if (tbChartD.BoltPos == Enums.BoltPos.FlgUp)
                                            {
                                                kind = Enums.TempBolt_GroupKind.Splice_FlgUp;
                                            }
                                            else if (tbChartD.BoltPos == Enums.BoltPos.FlgDn)
                                            {
                                                kind = Enums.TempBolt_GroupKind.Splice_FlgDn;
                                            }
                                            else if (tbChartD.BoltPos == Enums.BoltPos.Web)
                                            {
                                                kind = Enums.TempBolt_GroupKind.Splice_Web;

                                                // Only web entries of a part with a split web can
                                                // move to Splice_Web2. Every other web entry stays
                                                // in Splice_Web.
                                                bool bHit = WebPlateNos.Contains(tbChartD.BzInfoID);

                                                if (bHit)
                                                {
                                                    List<int> BoltConNos;
                                                    // Looks up the connects of the fetched bolt's ID,
                                                    // which was fetched using the entry's BoltID.
                                                    if (boltConnects.TryGetValue(bolt.ID, out BoltConNos))
                                                    {
                                                        for (int j = 0; j < BoltConNos.Count; j++)
                                                        {
                                                            zLNSFDLiner.Types.BoltConnect boltCon;
                                                            basisInfo.zLNSFDLiner.Get_BoltConnect(zLNSFDLiner.Enums.IDKind.ID, BoltConNos[j], out boltCon);

                                                            // Only the first plate connect to this joint is
                                                            // looked at, because of the break below.
                                                            if (
                                                                boltCon.ConData.Type == zLNSFDLiner.Enums.DataType.JointI &&
                                                                boltCon.ConData.ID == JointI.ID &&
                                                                boltCon.ConKind == zLNSFDLiner.Enums.BoltConKind.Plate)
                                                            {
                                                                // A plate in the Bolt2 list sends the entry to
                                                                // Splice_Web2. A plate not in the list leaves it in
                                                                // Splice_Web.
                                                                if (JointI.SRCSpWebPlateNo_Bolt2.Contains(boltCon.PartsNo))
                                                                {
                                                                    kind = Enums.TempBolt_GroupKind.Splice_Web2;
                                                                }

                                                                break;
                                                            }

                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Entries that are neither flange nor web are left
                                                // out of SRC groups.
                                                continue;
                                            }

                                            // The key pairs the entry's own BzInfoID with the
                                            // chosen kind. It must match a key built in the
                                            // earlier loop.
                                            ChartLookups.GroupKey a1 = new zLNSFDChart.ChartLookups.GroupKey(tbChartD.BzInfoID, kind);

                                            ChartLookups.ChartBoltGroup tbDef;

                                            // Entries whose part got no groups, such as a BzInfoID
                                            // of 3 or above, find nothing here and are not
                                            // counted.
                                            if (Infos.TryGetValue(a1, out tbDef))
                                            {
                                                if (tbChartD.BoltPos == Enums.BoltPos.FlgUp || tbChartD.BoltPos == Enums.BoltPos.FlgDn)
                                                {
                                                    // As elsewhere, the first entry fixes template and
                                                    // row count. Flanges read dimension 0 of the Point
                                                    // grid, webs dimension 1.
                                                    if (tbDef.Def_ChartData == null)
                                                    {
                                                        tbDef.Def_ChartData = tbChartD.ChartData;
                                                        tbDef.BoltRow = bolt.Point.GetLength(0);
                                                    }

                                                    tbDef.BoltCt += tbChartD.ChartData.Num;
                                                }
                                                else if (tbChartD.BoltPos == Enums.BoltPos.Web)
                                                {
                                                    if (tbDef.Def_ChartData == null)
                                                    {
                                                        tbDef.Def_ChartData = tbChartD.ChartData;
                                                        tbDef.BoltRow = bolt.Point.GetLength(1);
                                                    }

                                                    // Web and Web2 entries add their Num to whichever
                                                    // web group they were routed to.
                                                    tbDef.BoltCt += tbChartD.ChartData.Num;
                                                }
                                            }



                                        }

                                        // Only groups that received at least one entry are passed
                                        // on. A part whose web is split but has no Bolt2 bolts
                                        // yields no Web2 group.
                                        foreach (var kvp in Infos)
                                        {
                                            if (kvp.Value.Def_ChartData != null)
                                            {
                                                dh.Add(kvp.Value);
                                            }
                                        }

                                        break;
                                    }
                            }
                        }

                        break;
                    }
                // JointT branch. As with JointI, groups are made only when MstKind is Joint.
                // Otherwise no charts are produced.
                case zLNSFDLiner.Enums.DataType.JointT:
                    {
                        zLNSFDLiner.Types.JointT JointT;
                        basisInfo.zLNSFDLiner.Get_JointT(zLNSFDLiner.Enums.IDKind.ID, dataInfo.ID, out JointT);

                        if (JointT.MstKind == SteelMaster.Enums.MstKind.Joint)
                        {
                            SteelMaster.Models.Joint m;
                            // Here the master joint is read through MasterId.
                            basisInfo.BzMst.GetData_Joint(JointT.MasterId, out m);

                            zLNSFDLiner.Types.Material Mat;
                            // Mat is the ConSub material. Its InpType picks column or beam
                            // CalcKinds in the cases that check it.
                            basisInfo.zLNSFDLiner.Get_Material(zLNSFDLiner.Enums.IDKind.ID, JointT.ConSub.ID, out Mat);

                            switch (JointT.Kind)
                            {
                                // Two-gusset splices: a single Gusset2Group takes every entry.
                                case zLNSFDLiner.Enums.JointTKind.Gs2:
                                    {
                                        ChartLookups.ChartBoltGroup cw = new ChartLookups.ChartBoltGroup();
                                        cw.GroupKind = Enums.TempBolt_GroupKind.Gusset2Group;
                                        // The gusset count and the second master count are both
                                        // kept. The second phase adds them for the build count.
                                        cw.Mst_TempBoltCt1 = m.Info_Gs2.Spl.KBolt_Gst;
                                        cw.Mst_TempBoltCt2 = m.Info_Gs2.Spl.KBolt_G;

                                        if (Mat.InpType == zLNSFDLiner.Enums.InpType.Column || Mat.InpType == zLNSFDLiner.Enums.InpType.Post)
                                        {
                                            cw.CalcKind = SteelFrame.zSFComBolt.ComBoltEnums.TempBoltKind.柱_縦が一般部の２分の１;
                                        }
                                        else
                                        {
                                            cw.CalcKind = SteelFrame.zSFComBolt.ComBoltEnums.TempBoltKind.梁_縦が一般部の２倍;
                                        }

                                        for (int i = 0; i < boltEntries.Count; i++)
                                        {
                                            ChartLookups.BoltEntry TbChartD = boltEntries[i];

                                            zLNSFDLiner.Types.Bolt Bolt;
                                            basisInfo.zLNSFDLiner.Get_Bolt(zLNSFDLiner.Enums.IDKind.ID, TbChartD.BoltID, out Bolt);

                                            if (cw.Def_ChartData == null)
                                            {
                                                cw.Def_ChartData = TbChartD.ChartData;
                                                // The row count comes from dimension 1 of the first
                                                // entry's Point grid, as for web groups.
                                                cw.BoltRow = Bolt.Point.GetLength(1);
                                            }

                                            cw.BoltCt += TbChartD.ChartData.Num;
                                        }

                                        if (cw.Def_ChartData != null)
                                            dh.Add(cw);

                                        break;
                                    }
                                // Split tees: three groups. Index 0 is the gusset (plate
                                // connects), 1 the upper tee (material part 0) and 2 the lower tee
                                // (material part 1).
                                case zLNSFDLiner.Enums.JointTKind.SpT:
                                    {
                                        ChartLookups.ChartBoltGroup[] cws = new ChartLookups.ChartBoltGroup[3];

                                        cws[0] = new ChartLookups.ChartBoltGroup();
                                        cws[0].GroupKind = Enums.TempBolt_GroupKind.SplitT_Gusset;
                                        cws[0].Mst_TempBoltCt1 = m.Info_SpT.W.KBolt;
                                        // The gusset group uses the ピース CalcKind, whatever the
                                        // material's input type.
                                        cws[0].CalcKind = SteelFrame.zSFComBolt.ComBoltEnums.TempBoltKind.ピース;

                                        cws[1] = new ChartLookups.ChartBoltGroup();
                                        cws[1].GroupKind = Enums.TempBolt_GroupKind.SplitT_TUp;
                                        cws[1].Mst_TempBoltCt1 = m.Info_SpT.F.KBolt;
                                        if (Mat.InpType == zLNSFDLiner.Enums.InpType.Column || Mat.InpType == zLNSFDLiner.Enums.InpType.Post)
                                        {
                                            cws[1].CalcKind = SteelFrame.zSFComBolt.ComBoltEnums.TempBoltKind.柱_縦が一般部の３分の１;
                                        }
                                        else
                                        {
                                            cws[1].CalcKind = SteelFrame.zSFComBolt.ComBoltEnums.TempBoltKind.梁_縦が一般部と同じ;
                                        }

                                        cws[2] = new ChartLookups.ChartBoltGroup();
                                        cws[2].GroupKind = Enums.TempBolt_GroupKind.SplitT_TDn;
                                        // Upper and lower tee share the same master flange count.
                                        cws[2].Mst_TempBoltCt1 = m.Info_SpT.F.KBolt;
                                        if (Mat.InpType == zLNSFDLiner.Enums.InpType.Column || Mat.InpType == zLNSFDLiner.Enums.InpType.Post)
                                        {
                                            cws[2].CalcKind = SteelFrame.zSFComBolt.ComBoltEnums.TempBoltKind.柱_縦が一般部の３分の１;
                                        }
                                        else
                                        {
                                            cws[2].CalcKind = SteelFrame.zSFComBolt.ComBoltEnums.TempBoltKind.梁_縦が一般部と２分の１;
                                        }

                                        for (int i = 0; i < boltEntries.Count; i++)
                                        {
                                            ChartLookups.BoltEntry TbChartD = boltEntries[i];

                                            zLNSFDLiner.Types.Bolt Bolt;
                                            basisInfo.zLNSFDLiner.Get_Bolt(zLNSFDLiner.Enums.IDKind.ID, TbChartD.BoltID, out Bolt);

                                            // Defaults to the gusset group. The loop does not stop
                                            // at a match, so the last matching connect decides. A
                                            // material connect with a PartsNo other than 0 or 1
                                            // leaves the earlier choice in place.
                                            int ka = 0;

                                            List<int> BoltCons;
                                            // Entries with no connect list are skipped. Entries
                                            // with connects, but none to this joint, still land in
                                            // group 0.
                                            if (boltConnects.TryGetValue(TbChartD.BoltID, out BoltCons))
                                            {
                                                for (int j = 0; j < BoltCons.Count; j++)
                                                {
                                                    basisInfo.zLNSFDLiner.Get_BoltConnect(zLNSFDLiner.Enums.IDKind.ID, BoltCons[j], out var cjt);

                                                    if (cjt.ConData.Type == zLNSFDLiner.Enums.DataType.JointT && cjt.ConData.ID == JointT.ID)
                                                    {
                                                        if (cjt.ConKind == zLNSFDLiner.Enums.BoltConKind.Plate)
                                                        {
                                                            ka = 0;
                                                        }
                                                        else if (cjt.PartsNo == 0)
                                                        {
                                                            ka = 1;
                                                        }
                                                        else if (cjt.PartsNo == 1)
                                                        {
                                                            ka = 2;
                                                        }

                                                    }
                                                }

                                                if (cws[ka].Def_ChartData == null)
                                                {
                                                    cws[ka].Def_ChartData = TbChartD.ChartData;
                                                    cws[ka].BoltRow = Bolt.Point.GetLength(0);
                                                }

                                                cws[ka].BoltCt += TbChartD.ChartData.Num;
                                            }
                                        }

                                        // Groups without entries are dropped. In the second phase
                                        // the two tee groups give build rows only and the gusset
                                        // group gives a build row only.
                                        for (int i = 0; i < cws.Length; i++)
                                        {
                                            if (cws[i].Def_ChartData != null)
                                                dh.Add(cws[i]);

                                        }

                                        break;
                                    }
                                case zLNSFDLiner.Enums.JointTKind.BrcSplSheet:
                                    {
                                        // Brace splice sheets: three slots routed by BoltPos, like
                                        // the JointI splice case.
                                        ChartLookups.ChartBoltGroup[] cws = new ChartLookups.ChartBoltGroup[3];

                                        // 上フランジ
                                        cws[0] = new ChartLookups.ChartBoltGroup();
                                        cws[0].GroupKind = Enums.TempBolt_GroupKind.BrcSplSheet_FlgUp;
                                        cws[0].Mst_TempBoltCt1 = m.Info_BrcSplSheet.F.SPL.KBolt_U;
                                        if (Mat.InpType == zLNSFDLiner.Enums.InpType.Column || Mat.InpType == zLNSFDLiner.Enums.InpType.Post)
                                        {
                                            cws[0].CalcKind = SteelFrame.zSFComBolt.ComBoltEnums.TempBoltKind.柱_縦が一般部の３分の１;
                                        }
                                        else
                                        {
                                            cws[0].CalcKind = SteelFrame.zSFComBolt.ComBoltEnums.TempBoltKind.梁_縦が一般部と同じ;
                                        }

                                        // 下フランジ
                                        cws[1] = new ChartLookups.ChartBoltGroup();
                                        cws[1].GroupKind = Enums.TempBolt_GroupKind.BrcSplSheet_FlgUp;
                                        cws[1].Mst_TempBoltCt1 = m.Info_BrcSplSheet.F.SPL.KBolt_D;
                                        if (Mat.InpType == zLNSFDLiner.Enums.InpType.Column || Mat.InpType == zLNSFDLiner.Enums.InpType.Post)
                                        {
                                            cws[1].CalcKind = SteelFrame.zSFComBolt.ComBoltEnums.TempBoltKind.柱_縦が一般部の３分の１;
                                        }
                                        else
                                        {
                                            cws[1].CalcKind = SteelFrame.zSFComBolt.ComBoltEnums.TempBoltKind.梁_縦が一般部と２分の１;
                                        }

                                        // ウェブ
                                        cws[2] = new ChartLookups.ChartBoltGroup();
                                        cws[2].GroupKind = Enums.TempBolt_GroupKind.BrcSplSheet_Web;
                                        // The web group takes a single master count.
                                        cws[2].Mst_TempBoltCt1 = m.Info_BrcSplSheet.W.SPL.KBolt_G;
                                        if (Mat.InpType == zLNSFDLiner.Enums.InpType.Column || Mat.InpType == zLNSFDLiner.Enums.InpType.Post)
                                        {
                                            cws[2].CalcKind = SteelFrame.zSFComBolt.ComBoltEnums.TempBoltKind.柱_縦が一般部の２分の１;
                                        }
                                        else
                                        {
                                            cws[2].CalcKind = SteelFrame.zSFComBolt.ComBoltEnums.TempBoltKind.梁_縦が一般部の２倍;
                                        }

                                        // Entries at positions other than FlgUp, FlgDn and Web are
                                        // not counted here.
                                        for (int i = 0; i < boltEntries.Count; i++)
                                        {
                                            ChartLookups.BoltEntry TbChartD = boltEntries[i];

                                            zLNSFDLiner.Types.Bolt Bolt;
                                            basisInfo.zLNSFDLiner.Get_Bolt(zLNSFDLiner.Enums.IDKind.ID, TbChartD.BoltID, out Bolt);

                                            if (TbChartD.BoltPos == Enums.BoltPos.FlgUp)
                                            {
                                                if (cws[0].Def_ChartData == null)
                                                {
                                                    cws[0].Def_ChartData = TbChartD.ChartData;
                                                    cws[0].BoltRow = Bolt.Point.GetLength(0);
                                                }

                                                cws[0].BoltCt += TbChartD.ChartData.Num;
                                            }
                                            else if (TbChartD.BoltPos == Enums.BoltPos.FlgDn)
                                            {
                                                if (cws[1].Def_ChartData == null)
                                                {
                                                    cws[1].Def_ChartData = TbChartD.ChartData;
                                                    cws[1].BoltRow = Bolt.Point.GetLength(0);
                                                }

                                                cws[1].BoltCt += TbChartD.ChartData.Num;
                                            }
                                            else if (TbChartD.BoltPos == Enums.BoltPos.Web)
                                            {
                                                if (cws[2].Def_ChartData == null)
                                                {
                                                    cws[2].Def_ChartData = TbChartD.ChartData;
                                                    // The web slot reads dimension 1 of the Point grid
                                                    // for its row count, and the flange slots read
                                                    // dimension 0.
                                                    cws[2].BoltRow = Bolt.Point.GetLength(1);
                                                }

                                                cws[2].BoltCt += TbChartD.ChartData.Num;
                                            }
                                        }

                                        // Empty slots are dropped before the second phase.
                                        for (int i = 0; i < cws.Length; i++)
                                        {
                                            if (cws[i].Def_ChartData != null)
                                                dh.Add(cws[i]);

                                        }

                                        break;
                                    }
                                // Brace cross plates: two groups, both with the beam CalcKind
                                // whatever the input type. In the second phase their calculated
                                // build counts are doubled.
                                case zLNSFDLiner.Enums.JointTKind.BrcCrossPLT:
                                    {
                                        ChartLookups.ChartBoltGroup[] cws = new ChartLookups.ChartBoltGroup[2];

                                        // 横
                                        cws[0] = new ChartLookups.ChartBoltGroup();
                                        cws[0].GroupKind = Enums.TempBolt_GroupKind.BrcCrossPLT_V;
                                        cws[0].Mst_TempBoltCt1 = m.Info_BrcCrossPlt.F.SPL.KBolt_U;
                                        cws[0].CalcKind = SteelFrame.zSFComBolt.ComBoltEnums.TempBoltKind.梁_縦が一般部と同じ;

                                        // 縦
                                        cws[1] = new ChartLookups.ChartBoltGroup();
                                        cws[1].GroupKind = Enums.TempBolt_GroupKind.BrcCrossPLT_H;
                                        cws[1].Mst_TempBoltCt1 = m.Info_BrcCrossPlt.W.SPL.KBolt_G;
                                        cws[1].CalcKind = SteelFrame.zSFComBolt.ComBoltEnums.TempBoltKind.梁_縦が一般部と同じ;

                                        for (int i = 0; i < boltEntries.Count; i++)
                                        {
                                            ChartLookups.BoltEntry TbChartD = boltEntries[i];

                                            zLNSFDLiner.Types.Bolt Bolt;
                                            basisInfo.zLNSFDLiner.Get_Bolt(zLNSFDLiner.Enums.IDKind.ID, TbChartD.BoltID, out Bolt);

                                            // Entries with BoltPos CrossH go to cws[0] and CrossV
                                            // to cws[1]. Any other position is ignored.
                                            if (TbChartD.BoltPos == Enums.BoltPos.CrossH)
                                            {
                                                if (cws[0].Def_ChartData == null)
                                                {
                                                    cws[0].Def_ChartData = TbChartD.ChartData;
                                                    cws[0].BoltRow = Bolt.Point.GetLength(0);
                                                }

                                                cws[0].BoltCt += TbChartD.ChartData.Num;
                                            }
                                            else if (TbChartD.BoltPos == Enums.BoltPos.CrossV)
                                            {
                                                if (cws[1].Def_ChartData == null)
                                                {
                                                    cws[1].Def_ChartData = TbChartD.ChartData;
                                                    cws[1].BoltRow = Bolt.Point.GetLength(0);
                                                }

                                                cws[1].BoltCt += TbChartD.ChartData.Num;
                                            }
                                        }

                                        for (int i = 0; i < cws.Length; i++)
                                        {
                                            if (cws[i].Def_ChartData != null)
                                                dh.Add(cws[i]);

                                        }

                                        break;
                                    }
                                // Ready-made brace joints add no groups. The method runs on with
                                // an empty dh and produces no charts.
                                case zLNSFDLiner.Enums.JointTKind.BrcReady:
                                    {
                                        break;
                                    }
                                // Split plate joints: bolts are split between an upper and a lower
                                // group, depending on which part named in the joint's extra data
                                // they connect to.
                                case zLNSFDLiner.Enums.JointTKind.Sp_PLT:
                                    {
                                        zLNSFDLiner.Types.JointT_ExtraSp_PLT extra = JointT.Extra as zLNSFDLiner.Types.JointT_ExtraSp_PLT;

                                        // Without the extra data the method returns with no
                                        // charts.
                                        if (extra == null) return;

                                        System.Collections.Generic.HashSet<byte> Up_Mat_No = new HashSet<byte>();
                                        System.Collections.Generic.HashSet<byte> Up_Plt_No = new HashSet<byte>();
                                        System.Collections.Generic.HashSet<byte> Dn_Mat_No = new HashSet<byte>();
                                        System.Collections.Generic.HashSet<byte> Dn_Plt_No = new HashSet<byte>();

                                        // Only the first item of UpperList and of LowerList is
                                        // used. Its Kind decides whether its number marks a
                                        // material or a plate.
                                        if (extra.UpperList.Count > 0)
                                        {
                                            if (extra.UpperList[0].Kind == zLNSFDLiner.Enums.Figure2DSideConKind.Material)
                                            {
                                                Up_Mat_No.Add(extra.UpperList[0].No);
                                            }
                                            else if (extra.UpperList[0].Kind == zLNSFDLiner.Enums.Figure2DSideConKind.Plate)
                                            {
                                                Up_Plt_No.Add(extra.UpperList[0].No);
                                            }
                                        }

                                        if (extra.LowerList.Count > 0)
                                        {
                                            if (extra.LowerList[0].Kind == zLNSFDLiner.Enums.Figure2DSideConKind.Material)
                                            {
                                                Dn_Mat_No.Add(extra.LowerList[0].No);
                                            }
                                            else if (extra.LowerList[0].Kind == zLNSFDLiner.Enums.Figure2DSideConKind.Plate)
                                            {
                                                Dn_Plt_No.Add(extra.LowerList[0].No);
                                            }
                                        }


                                        ChartLookups.ChartBoltGroup[] cw2s = new ChartLookups.ChartBoltGroup[2];

                                        // 上仮設材
                                        cw2s[0] = new ChartLookups.ChartBoltGroup();
                                        // These reuse the SplitT_TUp and SplitT_TDn kinds, so the
                                        // second phase gives them build rows only.
                                        cw2s[0].GroupKind = Enums.TempBolt_GroupKind.SplitT_TUp;
                                        cw2s[0].Mst_TempBoltCt1 = m.Info_Sp_PLT.FlangeUp.KBolt;
                                        cw2s[0].CalcKind = SteelFrame.zSFComBolt.ComBoltEnums.TempBoltKind.梁_縦が一般部と同じ;

                                        // 下仮設材
                                        cw2s[1] = new ChartLookups.ChartBoltGroup();
                                        cw2s[1].GroupKind = Enums.TempBolt_GroupKind.SplitT_TDn;
                                        cw2s[1].Mst_TempBoltCt1 = m.Info_Sp_PLT.FlangeDown.KBolt;
                                        // The upper group uses the beam CalcKind for equal counts,
                                        // and the lower one the half-count kind. The input type is
                                        // not checked.
                                        cw2s[1].CalcKind = SteelFrame.zSFComBolt.ComBoltEnums.TempBoltKind.梁_縦が一般部と２分の１;

                                        for (int i = 0; i < boltEntries.Count; i++)
                                        {
                                            ChartLookups.BoltEntry TbChartD = boltEntries[i];

                                            zLNSFDLiner.Types.Bolt Bolt;
                                            basisInfo.zLNSFDLiner.Get_Bolt(zLNSFDLiner.Enums.IDKind.ID, TbChartD.BoltID, out Bolt);

                                            // -1 marks an entry not yet tied to either side. Such
                                            // entries are left out.
                                            int ka = -1;

                                            List<int> BoltCons;
                                            if (boltConnects.TryGetValue(TbChartD.BoltID, out BoltCons))
                                            {
                                                for (int j = 0; j < BoltCons.Count; j++)
                                                {
                                                    basisInfo.zLNSFDLiner.Get_BoltConnect(zLNSFDLiner.Enums.IDKind.ID, BoltCons[j], out var cjt);

                                                    // Only connects to this same joint are considered.
                                                    if (cjt.ConData.Type == zLNSFDLiner.Enums.DataType.JointT && cjt.ConData.ID == JointT.ID)
                                                    {
                                                        if (cjt.ConKind == zLNSFDLiner.Enums.BoltConKind.Plate)
                                                        {
                                                            // A plate connect counts only when that plate of the
                                                            // joint is zElvodor_Joint_SplitPL. JointT.Plate is
                                                            // indexed by the connect's PartsNo.
                                                            if (JointT.Plate[cjt.PartsNo].Kind != zLNSFDLiner.Enums.PlateKind.zElvodor_Joint_SplitPL)
                                                            {
                                                                continue;
                                                            }
                                                        }
                                                        else if (cjt.ConKind == zLNSFDLiner.Enums.BoltConKind.Material && (cjt.FaceNo == 2 || cjt.FaceNo == 4))
                                                        {
                                                            // ok
                                                        }
                                                        else
                                                        {
                                                            // Anything that is neither a plate connect nor a
                                                            // material connect on face 2 or 4 is skipped.
                                                            continue;
                                                        }

                                                        // Only the split plate and materials on faces 2 or 4
                                                        // reach this point. The loop does not break, so the
                                                        // last qualifying connect decides the side.
                                                        if (cjt.ConKind == zLNSFDLiner.Enums.BoltConKind.Material)
                                                        {
                                                            // The upper side is tested first, so a number found
                                                            // in both sets goes to the upper group.
                                                            if (Up_Mat_No.Contains(cjt.PartsNo))
                                                            {
                                                                ka = 0;
                                                            }
                                                            else if (Dn_Mat_No.Contains(cjt.PartsNo))
                                                            {
                                                                ka = 1;
                                                            }

                                                        }
                                                        else if (cjt.ConKind == zLNSFDLiner.Enums.BoltConKind.Plate)
                                                        {
                                                            if (Up_Plt_No.Contains(cjt.PartsNo))
                                                            {
                                                                ka = 0;
                                                            }
                                                            else if (Dn_Plt_No.Contains(cjt.PartsNo))
                                                            {
                                                                ka = 1;
                                                            }
                                                        }
                                                    }
                                                }

                                                // Entries still at -1 touch neither named part and
                                                // are not counted.
                                                if (ka != -1)
                                                {
                                                    if (cw2s[ka].Def_ChartData == null)
                                                    {
                                                        cw2s[ka].Def_ChartData = TbChartD.ChartData;
                                                        cw2s[ka].BoltRow = Bolt.Point.GetLength(0);
                                                    }

                                                    cw2s[ka].BoltCt += TbChartD.ChartData.Num;
                                                }
                                            }
                                        }

                                        // Sides without entries are dropped.
                                        for (int i = 0; i < cw2s.Length; i++)
                                        {
                                            if (cw2s[i].Def_ChartData != null)
                                                dh.Add(cw2s[i]);

                                        }

                                        break;
                                    }
                                // Gussets are handled here only if a non-anchor bolt connects to
                                // the joint's gusset base plate. Otherwise control passes to the
                                // default case.
                                case zLNSFDLiner.Enums.JointTKind.Gst:
                                    {
                                        int gw_index = -1;
                                        bool hasGussetBolt = false;

                                        // Only the first Gusset_Base plate is used. Its position
                                        // is what connects compare with PartsNo.
                                        for (int i = 0; i < JointT.Plate.Count; i++)
                                        {
                                            if (JointT.Plate[i].Kind == zLNSFDLiner.Enums.PlateKind.Gusset_Base)
                                            {
                                                gw_index = i;
                                                break;
                                            }
                                        }

                                        // Without a base plate the flag stays false and the
                                        // default case runs.
                                        if (gw_index != -1)
                                        {
                                            for (int i = 0; i < boltEntries.Count; i++)
                                            {
                                                ChartLookups.BoltEntry TbChartD = boltEntries[i];

                                                zLNSFDLiner.Types.Bolt Bolt;
                                                basisInfo.zLNSFDLiner.Get_Bolt(zLNSFDLiner.Enums.IDKind.ID, TbChartD.BoltID, out Bolt);

                                                List<int> BoltCon;

                                                if (boltConnects.TryGetValue(TbChartD.BoltID, out BoltCon))
                                                {
                                                    for (int j = 0; j < BoltCon.Count; j++)
                                                    {
                                                        zLNSFDLiner.Types.BoltConnect BCon;
                                                        basisInfo.zLNSFDLiner.Get_BoltConnect(zLNSFDLiner.Enums.IDKind.ID, BoltCon[j], out BCon);

                                                        // Anchor bolts do not count toward finding a gusset
                                                        // bolt.
                                                        if (
                                                            BCon.ConData.Type == zLNSFDLiner.Enums.DataType.JointT &&
                                                            BCon.ConData.ID == JointT.ID &&
                                                            BCon.ConKind == zLNSFDLiner.Enums.BoltConKind.Plate &&
                                                            BCon.PartsNo == gw_index &&
                                                            Bolt.Type != zLNSFDLiner.Enums.BoltType.Anchor
                                                            )
                                                        {
                                                            hasGussetBolt = true;
                                                            // Stops the scan of this bolt's connects. The outer
                                                            // loop keeps going, but the flag can no longer
                                                            // change.
                                                            break;
                                                        }

                                                    }
                                                }
                                            }

                                        }

                                        // Hands the joint to the default case, which takes its
                                        // master count from the master joint's Kind.
                                        if (!hasGussetBolt) goto default;


                                        // Two OtherJoint groups. Index 0 uses the gusset's KBolt
                                        // and index 1 the edge plate's KBolt. Both use the ピース
                                        // CalcKind.
                                        ChartLookups.ChartBoltGroup[] cws = new ChartLookups.ChartBoltGroup[2];
                                        cws[0] = new ChartLookups.ChartBoltGroup();
                                        cws[0].GroupKind = Enums.TempBolt_GroupKind.OtherJoint;
                                        cws[0].Mst_TempBoltCt1 = m.Info_Gst.W.KBolt;
                                        cws[0].CalcKind = SteelFrame.zSFComBolt.ComBoltEnums.TempBoltKind.ピース;

                                        cws[1] = new ChartLookups.ChartBoltGroup();
                                        cws[1].GroupKind = Enums.TempBolt_GroupKind.OtherJoint;
                                        cws[1].Mst_TempBoltCt1 = m.Info_Gst.W.EdgePlate.KBolt;
                                        cws[1].CalcKind = SteelFrame.zSFComBolt.ComBoltEnums.TempBoltKind.ピース;

                                        for (int i = 0; i < boltEntries.Count; i++)
                                        {
                                            ChartLookups.BoltEntry TbChartD = boltEntries[i];

                                            zLNSFDLiner.Types.Bolt Bolt;
                                            basisInfo.zLNSFDLiner.Get_Bolt(zLNSFDLiner.Enums.IDKind.ID, TbChartD.BoltID, out Bolt);

                                            // Entries go to group 0 unless one of their connects
                                            // is a plate connect to the base plate. That sends
                                            // them to group 1.
                                            int index = 0;

                                            List<int> BoltCon;
                                            // Entries with no connect list are not counted in
                                            // either group.
                                            if (boltConnects.TryGetValue(TbChartD.BoltID, out BoltCon))
                                            {
                                                for (int j = 0; j < BoltCon.Count; j++)
                                                {
                                                    zLNSFDLiner.Types.BoltConnect BCon;
                                                    basisInfo.zLNSFDLiner.Get_BoltConnect(zLNSFDLiner.Enums.IDKind.ID, BoltCon[j], out BCon);

                                                    if (
                                                        BCon.ConData.Type == zLNSFDLiner.Enums.DataType.JointT &&
                                                        BCon.ConData.ID == JointT.ID &&
                                                        BCon.ConKind == zLNSFDLiner.Enums.BoltConKind.Plate &&
                                                        BCon.PartsNo == gw_index
                                                        )
                                                    {
                                                        index = 1;
                                                        break;
                                                    }

                                                }


                                                // The first entry in each group sets its template
                                                // and row count from dimension 0 of the Point grid.
                                                if (cws[index].Def_ChartData == null)
                                                {
                                                    cws[index].Def_ChartData = TbChartD.ChartData;
                                                    cws[index].BoltRow = Bolt.Point.GetLength(0);
                                                }

                                                cws[index].BoltCt += TbChartD.ChartData.Num;
                                            }
                                        }

                                        // Either group can be empty and dropped, for example group
                                        // 0 when every bolt sits on the base plate.
                                        for (int i = 0; i < cws.Length; i++)
                                        {
                                            if (cws[i].Def_ChartData != null)
                                                dh.Add(cws[i]);

                                        }

                                        break;
                                    }
                                // Corner bolts and brace edge bolts produce no charts. The method
                                // returns at once.
                                case zLNSFDLiner.Enums.JointTKind.CornerBolt:
                                case zLNSFDLiner.Enums.JointTKind.BrcEdgeBolt:
                                    return;
                                // Any other JointT kind, and gussets with no base-plate bolt, end
                                // up in one OtherJoint group with the ピース CalcKind.
                                default:
                                    {
                                        ChartLookups.ChartBoltGroup cw = new ChartLookups.ChartBoltGroup();
                                        cw.GroupKind = Enums.TempBolt_GroupKind.OtherJoint;

                                        // The master count comes from the section that matches the
                                        // master joint's Kind. A kind not listed leaves
                                        // Mst_TempBoltCt1 as the new group had it.
                                        if (m.Kind == SteelMaster.Enums.Joint.Kind.Gst)
                                        {
                                            cw.Mst_TempBoltCt1 = m.Info_Gst.W.KBolt;
                                        }
                                        else if (m.Kind == SteelMaster.Enums.Joint.Kind.WGs)
                                        {
                                            cw.Mst_TempBoltCt1 = m.Info_WGst.W.KBolt;
                                        }
                                        else if (m.Kind == SteelMaster.Enums.Joint.Kind.Base)
                                        {
                                            cw.Mst_TempBoltCt1 = m.Info_Base.KBolt;
                                        }
                                        else if (m.Kind == SteelMaster.Enums.Joint.Kind.Stiffner)
                                        {
                                            cw.Mst_TempBoltCt1 = m.Info_Sti.W.KBolt;
                                        }
                                        else if (m.Kind == SteelMaster.Enums.Joint.Kind.Material)
                                        {
                                            cw.Mst_TempBoltCt1 = m.Info_Mat.W.KBolt;
                                        }
                                        else if (m.Kind == SteelMaster.Enums.Joint.Kind.BrcSheet)
                                        {
                                            cw.Mst_TempBoltCt1 = m.Info_BrcSheet.W.KBolt;
                                        }
                                        else if (m.Kind == SteelMaster.Enums.Joint.Kind.StrutGusset)
                                        {
                                            cw.Mst_TempBoltCt1 = m.Info_StrutGusset.W.KBolt;
                                        }

                                        cw.CalcKind = SteelFrame.zSFComBolt.ComBoltEnums.TempBoltKind.ピース;


                                        for (int i = 0; i < boltEntries.Count; i++)
                                        {
                                            ChartLookups.BoltEntry TbChartD = boltEntries[i];

                                            zLNSFDLiner.Types.Bolt Bolt;
                                            basisInfo.zLNSFDLiner.Get_Bolt(zLNSFDLiner.Enums.IDKind.ID, TbChartD.BoltID, out Bolt);

                                            // Anchor bolts are left out of the group.
                                            if (Bolt.Type != zLNSFDLiner.Enums.BoltType.Anchor)
                                            {

                                                if (cw.Def_ChartData == null)
                                                {
                                                    cw.Def_ChartData = TbChartD.ChartData;
                                                    cw.BoltRow = Bolt.Point.GetLength(0);
                                                }

                                                cw.BoltCt += TbChartD.ChartData.Num;
                                            }
                                        }

                                        // If every entry was an anchor, no group is added.
                                        if (cw.Def_ChartData != null)
                                            dh.Add(cw);

                                        break;
                                    }
                            }
                        }

                        break;
                    }
                // Support joints. Only the SupGusset kind makes a group. Any other kind leaves dh
                // empty.
                case zLNSFDLiner.Enums.DataType.JointSup:
                    {
                        zLNSFDLiner.Types.JointSup JointSup;
                        basisInfo.zLNSFDLiner.Get_JointSup(zLNSFDLiner.Enums.IDKind.ID, dataInfo.ID, out JointSup);

                        if (JointSup.MstKind == SteelMaster.Enums.MstKind.Joint)
                        {
                            SteelMaster.Models.Joint m;
                            basisInfo.BzMst.GetData_Joint(JointSup.MasterId, out m);

                            switch (JointSup.Kind)
                            {
                                case zLNSFDLiner.Enums.JointSupKind.SupGusset:
                                    {
                                        ChartLookups.ChartBoltGroup cw = new ChartLookups.ChartBoltGroup();
                                        cw.GroupKind = Enums.TempBolt_GroupKind.OtherJoint;
                                        // The single master count comes from the web section of
                                        // the support gusset master.
                                        cw.Mst_TempBoltCt1 = m.Info_SupGusset.Web.KBolt;
                                        cw.CalcKind = SteelFrame.zSFComBolt.ComBoltEnums.TempBoltKind.ピース;

                                        // Every entry joins the one group. The first sets template
                                        // and row count.
                                        for (int i = 0; i < boltEntries.Count; i++)
                                        {
                                            ChartLookups.BoltEntry TbChartD = boltEntries[i];

                                            zLNSFDLiner.Types.Bolt Bolt;
                                            basisInfo.zLNSFDLiner.Get_Bolt(zLNSFDLiner.Enums.IDKind.ID, TbChartD.BoltID, out Bolt);

                                            if (cw.Def_ChartData == null)
                                            {
                                                cw.Def_ChartData = TbChartD.ChartData;
                                                cw.BoltRow = Bolt.Point.GetLength(0);
                                            }

                                            cw.BoltCt += TbChartD.ChartData.Num;
                                        }

                                        if (cw.Def_ChartData != null)
                                            dh.Add(cw);

                                        break;
                                    }
                            }
                        }

                        break;
                    }
            }

            // Second phase. cp1s collects transport specs and cp2s collects site-build specs. A
            // spec's position in its list later feeds the chart ID.
            List<zLNSFDChart.ChartLookups.BoltSpec> cp1s = new List<ChartLookups.BoltSpec>();
            List<zLNSFDChart.ChartLookups.BoltSpec> cp2s = new List<ChartLookups.BoltSpec>();

            // Every group in dh has a non-null Def_ChartData, because groups without one were
            // never added. The diameter and length below read it without a check.
            for (int i = 0; i < dh.Count; i++)
            {
                var TB = dh[i];

                switch (TB.GroupKind)
                {
                    // Flange-like kinds: a transport spec (except for split tees) and a build spec
                    // from the first master count.
                    case Enums.TempBolt_GroupKind.Splice_FlgUp:
                    case Enums.TempBolt_GroupKind.Splice_FlgDn:
                    case Enums.TempBolt_GroupKind.SplitT_TUp:
                    case Enums.TempBolt_GroupKind.SplitT_TDn:
                    case Enums.TempBolt_GroupKind.BrcSplSheet_FlgUp:
                    case Enums.TempBolt_GroupKind.BrcSplSheet_FlgDn:
                    case Enums.TempBolt_GroupKind.BrcCrossPLT_V:
                    case Enums.TempBolt_GroupKind.BrcCrossPLT_H:
                        {
                            // SplitT_TUp and SplitT_TDn share this case but get no transport spec.
                            if (TB.GroupKind != Enums.TempBolt_GroupKind.SplitT_TUp && TB.GroupKind != Enums.TempBolt_GroupKind.SplitT_TDn)
                            {
                                zLNSFDChart.ChartLookups.BoltSpec cps = new zLNSFDChart.ChartLookups.BoltSpec();
                                cps.BoltMstID = boltKind.ID;
                                // The diameter is the template material's WH. The length comes
                                // from CalcTempBoltLength of its FH and WH.
                                cps.Dia = TB.Def_ChartData.BzMatInfo.WH;
                                cps.Length = SteelFrame.zSFComBolt.CalcTempBoltLength(TB.Def_ChartData.BzMatInfo.FH, TB.Def_ChartData.BzMatInfo.WH);
                                // The transport count is worked out from CalcKind, the summed bolt
                                // count and the row count.
                                cps.Count = SteelFrame.zSFComBolt.Get.TempTransport(TB.CalcKind, TB.BoltCt, TB.BoltRow);

                                // When a Qualalin material was set, its count replaces the one
                                // computed from bolt count and rows just above. That earlier value
                                // is only a fallback.
                                if (TB.DH_BzMaterial != null)
                                {
                                    cps.Count = SteelFrame.zSFComBolt.Get.TempTransport_Qualalin(TB.CalcKind, TB.DH_BzMaterial);
                                }

                                cps.Def_ChartData = TB.Def_ChartData;

                                cp1s.Add(cps);
                            }

                            zLNSFDChart.ChartLookups.BoltSpec cps2 = new zLNSFDChart.ChartLookups.BoltSpec();
                            cps2.BoltMstID = boltKind.ID;
                            cps2.Dia = TB.Def_ChartData.BzMatInfo.WH;
                            cps2.Length = SteelFrame.zSFComBolt.CalcTempBoltLength(TB.Def_ChartData.BzMatInfo.FH, TB.Def_ChartData.BzMatInfo.WH);
                            // 255 asks for a calculated count from CalcKind and BoltCt. Any other
                            // value is used as the count itself: a master value of 6 gives 6
                            // whatever BoltCt is.
                            if (TB.Mst_TempBoltCt1 == 255)
                            {
                                cps2.Count = SteelFrame.zSFComBolt.Get.TempBuilding(TB.CalcKind, TB.BoltCt);
                                // Only calculated counts of cross plates are doubled: a
                                // calculation giving 3 becomes 6. A master value is not doubled.
                                if (TB.GroupKind == Enums.TempBolt_GroupKind.BrcCrossPLT_V || TB.GroupKind == Enums.TempBolt_GroupKind.BrcCrossPLT_H)
                                {
                                    cps2.Count *= 2;
                                }
                            }
                            else
                            {
                                cps2.Count = TB.Mst_TempBoltCt1;
                            }

                            cps2.Def_ChartData = TB.Def_ChartData;

                            cp2s.Add(cps2);

                            break;
                        }
                    // Web-like kinds always get a transport spec, with the Qualalin count
                    // replacing it when a material was set. Their build count adds the two master
                    // parts.
                    case Enums.TempBolt_GroupKind.Splice_Web:
                    case Enums.TempBolt_GroupKind.Splice_Web2:
                    case Enums.TempBolt_GroupKind.Erection:
                    case Enums.TempBolt_GroupKind.Gusset2Group:
                        {
                            zLNSFDChart.ChartLookups.BoltSpec cps = new zLNSFDChart.ChartLookups.BoltSpec();
                            cps.BoltMstID = boltKind.ID;
                            cps.Dia = TB.Def_ChartData.BzMatInfo.WH;
                            cps.Length = SteelFrame.zSFComBolt.CalcTempBoltLength(TB.Def_ChartData.BzMatInfo.FH, TB.Def_ChartData.BzMatInfo.WH);
                            cps.Count = SteelFrame.zSFComBolt.Get.TempTransport(TB.CalcKind, TB.BoltCt, TB.BoltRow);

                            if (TB.DH_BzMaterial != null)
                            {
                                cps.Count = SteelFrame.zSFComBolt.Get.TempTransport_Qualalin(TB.CalcKind, TB.DH_BzMaterial);
                            }

                            cps.Def_ChartData = TB.Def_ChartData;

                            cp1s.Add(cps);


                            zLNSFDChart.ChartLookups.BoltSpec cps2 = new zLNSFDChart.ChartLookups.BoltSpec();
                            cps2.BoltMstID = boltKind.ID;
                            cps2.Dia = TB.Def_ChartData.BzMatInfo.WH;
                            cps2.Length = SteelFrame.zSFComBolt.CalcTempBoltLength(TB.Def_ChartData.BzMatInfo.FH, TB.Def_ChartData.BzMatInfo.WH);
                            // The first part is the master value or, for 255, the calculation.
                            if (TB.Mst_TempBoltCt1 == 255)
                            {
                                cps2.Count = SteelFrame.zSFComBolt.Get.TempBuilding(TB.CalcKind, TB.BoltCt);
                            }
                            else
                            {
                                cps2.Count = TB.Mst_TempBoltCt1;
                            }

                            // The second part is added the same way. Example: Ct1 = 4 and Ct2 =
                            // 255 with a calculation of 3 give a build count of 7. With both at
                            // 255 the calculation counts twice.
                            if (TB.Mst_TempBoltCt2 == 255)
                            {
                                cps2.Count += SteelFrame.zSFComBolt.Get.TempBuilding(TB.CalcKind, TB.BoltCt);
                            }
                            else
                            {
                                cps2.Count += TB.Mst_TempBoltCt2;
                            }

                            cps2.Def_ChartData = TB.Def_ChartData;

                            cp2s.Add(cps2);

                            break;
                        }
                    // Brace sheet webs: a transport spec with no Qualalin override, and a build
                    // spec from the first master count.
                    case Enums.TempBolt_GroupKind.BrcSplSheet_Web:
                        {
                            zLNSFDChart.ChartLookups.BoltSpec cps = new zLNSFDChart.ChartLookups.BoltSpec();
                            cps.BoltMstID = boltKind.ID;
                            cps.Dia = TB.Def_ChartData.BzMatInfo.WH;
                            cps.Length = SteelFrame.zSFComBolt.CalcTempBoltLength(TB.Def_ChartData.BzMatInfo.FH, TB.Def_ChartData.BzMatInfo.WH);
                            cps.Count = SteelFrame.zSFComBolt.Get.TempTransport(TB.CalcKind, TB.BoltCt, TB.BoltRow);
                            cps.Def_ChartData = TB.Def_ChartData;

                            cp1s.Add(cps);


                            zLNSFDChart.ChartLookups.BoltSpec cps2 = new zLNSFDChart.ChartLookups.BoltSpec();
                            cps2.BoltMstID = boltKind.ID;
                            cps2.Dia = TB.Def_ChartData.BzMatInfo.WH;
                            cps2.Length = SteelFrame.zSFComBolt.CalcTempBoltLength(TB.Def_ChartData.BzMatInfo.FH, TB.Def_ChartData.BzMatInfo.WH);
                            if (TB.Mst_TempBoltCt1 == 255)
                            {
                                cps2.Count = SteelFrame.zSFComBolt.Get.TempBuilding(TB.CalcKind, TB.BoltCt);
                                // A calculated build count is doubled, as for cross plates: 3
                                // becomes 6.
                                cps2.Count *= 2;
                            }
                            else
                            {
                                cps2.Count = TB.Mst_TempBoltCt1;
                            }

                            cps2.Def_ChartData = TB.Def_ChartData;

                            cp2s.Add(cps2);


                            break;
                        }
                    // Gusset pieces and other joints get a build spec only, with no transport
                    // count.
                    case Enums.TempBolt_GroupKind.SplitT_Gusset:
                    case Enums.TempBolt_GroupKind.OtherJoint:
                        {
                            zLNSFDChart.ChartLookups.BoltSpec cps2 = new zLNSFDChart.ChartLookups.BoltSpec();
                            cps2.BoltMstID = boltKind.ID;
                            cps2.Dia = TB.Def_ChartData.BzMatInfo.WH;
                            cps2.Length = SteelFrame.zSFComBolt.CalcTempBoltLength(TB.Def_ChartData.BzMatInfo.FH, TB.Def_ChartData.BzMatInfo.WH);
                            if (TB.Mst_TempBoltCt1 == 255)
                            {
                                cps2.Count = SteelFrame.zSFComBolt.Get.TempBuilding(TB.CalcKind, TB.BoltCt);
                            }
                            else
                            {
                                cps2.Count = TB.Mst_TempBoltCt1;
                            }

                            cps2.Def_ChartData = TB.Def_ChartData;

                            cp2s.Add(cps2);

                            break;
                        }
                }
            }

            // 接合情報
            List<zLNSFDChart.ChartTypes.Connect> con;

            // With no connect records for this data, con is null. Charts are still produced, but
            // no IDs are registered.
            if (!connects.TryGetValue(dataInfo, out con))
            {
                con = null;
            }

            // Pass k = 0 emits the transport specs and pass k = 1 the build specs, so all
            // transport rows come before all build rows in charts.
            for (int k = 0; k < 2; k++)
            {
                List<ChartLookups.BoltSpec> ccp;

                if (k == 0) ccp = cp1s;
                else ccp = cp2s;

                for (int i = 0; i < ccp.Count; i++)
                {
                    ChartLookups.BoltSpec cps = ccp[i];

                    // Specs with a count of 0 add no chart and no connect entries. i still
                    // advances, so later specs keep their position-based IDs.
                    if (cps.Count == 0) continue;

                    SteelFrame.zSFComBolt.typ.Kind kind;
                    // Resolves the bolt kind from the spec's master ID, which is boltKind.ID for
                    // every spec of this call.
                    SteelFrame.zSFComBolt.Get.KindByID(cps.BoltMstID, out kind);

                    zLNSFDChart.ChartTypes.ChartData cd = new ChartTypes.ChartData();
                    // Starts from a copy of the group's template chart. The lines below overwrite
                    // the fields that differ for a temporary bolt.
                    cps.Def_ChartData.Copy(ref cd);

                    // Within one call each list position and pass gives a different ID, because k
                    // adds only 1 or 2 to a multiple of 100. Example: i = 0, k = 0 gives -(101 +
                    // chartNo × ChartIDKey), and i = 2, k = 1 gives -(302 + chartNo × ChartIDKey).
                    cd.ID = -(100 * (i + 1) + (k + 1) + chartNo * zLNSFDChart.ChartConstants.ChartIDKey);

                    // A fresh material replaces the template's, so none of the member's own
                    // material fields carry over into the bolt row.
                    cd.BzMatInfo = new SteelFrame.BarModel.BarTypes.Material();

                    cd.BzMatInfo.Kind = kind.ComMatKindID;

                    SteelFrame.zSFComMaterial.CommonMaterialTypes.Kind kind2;
                    // The common-material kind of the bolt supplies the shape ID.
                    SteelFrame.zSFComMaterial.Get.Kind(kind.ComMatKindID, out kind2);

                    cd.BzMatInfo.Shape = kind2.ShapeID;

                    // Both standard fields get the bolt kind's material standard.
                    cd.BzMatInfo.StdF = kind.ComMatStdID;
                    cd.BzMatInfo.StdW = kind.ComMatStdID;
                    // WH carries the bolt diameter and FH the bolt length, so LoadMaterialUnits
                    // below works from the bolt's size.
                    cd.BzMatInfo.WH = cps.Dia;
                    cd.BzMatInfo.FH = cps.Length;
                    // The size text is "M", then the diameter, then "x", then the length after
                    // Round2 with 1. A diameter of 20 gives text starting with M20x.
                    cd.BzMatInfo.Size = "M" + cps.Dia.ToString() + "x" + Geometry.CommonUtil.Round2(cps.Length, 1).ToString();

                    // Must run before the mass and area lines, which read the UnitMass and
                    // UnitArea it loads into the material.
                    this.LoadMaterialUnits(ref cd.BzMatInfo);

                    cd.Num = cps.Count;
                    // Mass is unit mass times count: 0.3 per bolt and 10 bolts give 3.0. The Real
                    // fields simply copy the totals.
                    cd.Mass = cd.BzMatInfo.UnitMass * cd.Num;
                    cd.MassReal = cd.Mass;
                    cd.Area = cd.BzMatInfo.UnitArea * cd.Num;
                    cd.AreaReal = cd.Area;

                    // 輸送と現地
                    if (k == 0)
                    {
                        // Parts tells later readers of charts which of the two lists a row came
                        // from.
                        cd.Parts = zLNSFDChart.ChartEnums.Parts.PreBoltTransport;  // 輸送
                    }
                    else
                    {
                        cd.Parts = zLNSFDChart.ChartEnums.Parts.PreBoltBuild;  // 現地
                    }

                    // The bolt info records the bolt kind's name and common-material kind.
                    cd.BoltInfo.BoltSyu = kind.Name;
                    cd.BoltInfo.BoltKind = kind.ComMatKindID;

                    // Cleared so the key copied from the template does not follow the temporary
                    // bolt row.
                    cd.TTK_Key = null;

                    // Added before the connect records are updated. Each chart kept here has a
                    // nonzero count.
                    charts.Add(cd);

                    // 接合情報
                    if (con != null)
                    {
                        // Each connect record of this data receives every new chart ID in BoltID.
                        // A detailed Bolt record is added only when GetDataNameId returns nonzero.
                        for (int j = 0; j < con.Count; j++)
                        {
                            con[j].BoltID.Add(cd.ID);

                            // Called again for every record and every chart with the same
                            // arguments. A result of 0 leaves the record with the ID in BoltID but
                            // no Bolt entry.
                            int JID = GetDataNameId(basisInfo.zLNSFDLiner, dataInfo);
                            if (JID != 0)
                            {
                                // The Bolt record links the new chart ID, the joint's ID and a
                                // DataInfo built from dataInfo.
                                ChartTypes.Bolt twb = new ChartTypes.Bolt();

                                twb.BoltID = cd.ID;
                                twb.JointID = JID;
                                twb.DataInfo = new zLNSFDLiner.Types.DataInfo(dataInfo);

                                con[j].Bolt.Add(twb);
                            }
                        }
                    }
                }
            }
        }
    }
}
