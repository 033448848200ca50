/*
 * Turns the bolt entries of one joint into temporary-bolt chart rows. The method first sorts the
 * entries into ChartBoltGroup objects, according to the joint's data type and kind. Each group is
 * given master counts and a calculation kind, keeps the first entry's ChartData as its template,
 * and sums the Num of every entry it takes. A shared common section then turns each group into one
 * or two BoltSpec items: one list feeds PreBoltTransport rows and the other feeds PreBoltBuild
 * rows. Each row is built as a copy of its template, given a negative ID and, when the joint has a
 * Connect record, registered there.
 */
using System;
using System.Collections.Generic;

namespace LN
{
    public partial class zLNSFDChart : IDisposable
    {
        /// <summary>
        /// bolt holds the entries to group. kind contributes only its ID, which is stored as
        /// BoltMstID and resolved again through KindByID when rows are built. dic_BoltID_to_Connect
        /// maps a bolt ID to BoltConnect IDs; several cases read these to learn which plate or
        /// material part a bolt fastens. dic_Info_to_Connect supplies the Connect record that
        /// receives the new row IDs. DCList is left empty in three situations: the joint is not a
        /// master Joint, its kind yields no groups, or every computed count is zero.
        /// </summary>
        private void BuildTempBoltChartsByConnect(zLNSFDLiner.Types.DataInfo info, List<ChartLookups.BoltEntry> bolt, SteelFrame.zSFComBolt.typ.Kind kind, Dictionary<int, List<int>> dic_BoltID_to_Connect, Dictionary<zLNSFDLiner.Types.DataInfo, ChartTypes.Connect> dic_Info_to_Connect, out List<ChartTypes.ChartData> DCList)
        {
            // DCList is assigned before any branch because the early returns below leave it as the
            // result, and an out parameter must be set on every path that leaves the method.
            DCList = new List<ChartTypes.ChartData>();
            // temp collects the non-empty groups from whichever case runs. The common section at
            // the end reads only this list, so a case's groups reach the output only by being
            // added here.
            List<ChartLookups.ChartBoltGroup> temp = new List<ChartLookups.ChartBoltGroup>();

            // Only JointI, JointT and JointSup data produce groups. Any other type falls through
            // to the common section with an empty temp and returns no rows.
            switch (info.Type)
            {
                default:
                    break;

                #region case JointI:
                // Joint instances of the JointI type. The joint, its master joint and its
                // connected material are fetched first, and then the joint kind decides how the
                // bolts are split.
                case zLNSFDLiner.Enums.DataType.JointI:

                    zLNSFDLiner.Types.JointI joint_i;
                    basisInfo.zLNSFDLiner.Get_JointI(zLNSFDLiner.Enums.IDKind.ID, info.ID, out joint_i);

                    // A joint whose master kind is not Joint returns at once, with DCList empty
                    // and no Connect record touched.
                    if (joint_i.MstKind != SteelMaster.Enums.MstKind.Joint)
                        return;

                    SteelMaster.Models.Joint mj;
                    // mj is the master joint. Its Info_* blocks supply the master temporary-bolt
                    // counts that each case copies into Mst_TempBoltCt1 and Mst_TempBoltCt2.
                    basisInfo.BzMst.GetData_Joint(joint_i.MstID, out mj);

                    zLNSFDLiner.Types.Material Com_Material;
                    // Com_Material is the material named by joint_i.ConLF, and its InpType picks
                    // the calculation kind. Column or Post gives A for flanges and B for webs; any
                    // other type gives C or D for flanges and E for webs. The SRCCom case also
                    // indexes its Parts list.
                    basisInfo.zLNSFDLiner.Get_Material(zLNSFDLiner.Enums.IDKind.ID, joint_i.ConLF.ID, out Com_Material);

                    // These three locals are declared once because locals of a switch section are
                    // in scope for the whole switch block. The JointT cases further down assign
                    // and reuse the same names.
                    ChartLookups.ChartBoltGroup[] group_data;
                    int index;
                    ChartLookups.BoltEntry bolt_entry;

                    // The kind selects how bolts are split: fixed slots by BoltPos for Spl, one
                    // group per splice plate for Erp and ErpReady, a single group for ConGusset
                    // and Pipe, and groups per component joint for SRCCom. Other kinds add
                    // nothing.
                    switch (joint_i.Kind)
                    {
                        default:
                            break;

                        #region case Spl:
                        // Splice joint with three fixed slots: 0 is the upper flange, 1 the lower
                        // flange and 2 the web. Only the web slot carries a second master count.
                        case zLNSFDLiner.Enums.JointIKind.Spl:

                            group_data = new ChartLookups.ChartBoltGroup[3];

                            group_data[0] = new ChartLookups.ChartBoltGroup();
                            group_data[0].GroupKind = Enums.TempBolt_GroupKind.Splice_FlgUp;
                            group_data[0].Mst_TempBoltCt1 = mj.Info_Spl.F.KBolt_U;
                            if (Com_Material.InpType == zLNSFDLiner.Enums.InpType.Column || Com_Material.InpType == zLNSFDLiner.Enums.InpType.Post)
                            {
                                group_data[0].CalcKind = SteelFrame.zSFComBolt.ComBoltEnums.TempBoltKind.A;
                            }
                            else
                            {
                                group_data[0].CalcKind = SteelFrame.zSFComBolt.ComBoltEnums.TempBoltKind.C;
                            }

                            // The lower flange slot differs from the upper one only in its master
                            // count, KBolt_D, and in using calculation kind D instead of C for
                            // non-column materials.
                            group_data[1] = new ChartLookups.ChartBoltGroup();
                            group_data[1].GroupKind = Enums.TempBolt_GroupKind.Splice_FlgDn;
                            group_data[1].Mst_TempBoltCt1 = mj.Info_Spl.F.KBolt_D;
                            if (Com_Material.InpType == zLNSFDLiner.Enums.InpType.Column || Com_Material.InpType == zLNSFDLiner.Enums.InpType.Post)
                            {
                                group_data[1].CalcKind = SteelFrame.zSFComBolt.ComBoltEnums.TempBoltKind.A;
                            }
                            else
                            {
                                group_data[1].CalcKind = SteelFrame.zSFComBolt.ComBoltEnums.TempBoltKind.D;
                            }

                            group_data[2] = new ChartLookups.ChartBoltGroup();
                            group_data[2].GroupKind = Enums.TempBolt_GroupKind.Splice_Web;
                            // The web slot takes KBolt_B as its first master count and KBolt_G as
                            // its second. The common section adds a part for each into one
                            // building count.
                            group_data[2].Mst_TempBoltCt1 = mj.Info_Spl.W.KBolt_B;
                            group_data[2].Mst_TempBoltCt2 = mj.Info_Spl.W.KBolt_G;
                            if (Com_Material.InpType == zLNSFDLiner.Enums.InpType.Column || Com_Material.InpType == zLNSFDLiner.Enums.InpType.Post)
                            {
                                group_data[2].CalcKind = SteelFrame.zSFComBolt.ComBoltEnums.TempBoltKind.B;
                            }
                            else
                            {
                                group_data[2].CalcKind = SteelFrame.zSFComBolt.ComBoltEnums.TempBoltKind.E;
                            }

                            // Each entry goes to the slot matching its BoltPos, and entries with
                            // any other position are ignored. The first entry that reaches a slot
                            // sets the slot's template ChartData and BoltRow; later entries only
                            // add their Num to BoltCt. For example, web entries with Num 8 and
                            // then 4 give BoltCt 12 and the first entry's template.
                            for (index = 0; index < bolt.Count; index++)
                            {
                                bolt_entry = bolt[index];
                                zLNSFDLiner.Types.Bolt Anc_Bolt;
                                // The bolt record is fetched for every entry, although only the
                                // first entry of each slot reads its Point array.
                                basisInfo.zLNSFDLiner.Get_Bolt(zLNSFDLiner.Enums.IDKind.ID, bolt_entry.BoltID, out Anc_Bolt);
                                if (bolt_entry.BoltPos == Enums.BoltPos.FlgUp)
                                {
                                    if (group_data[0].Def_ChartData == null)
                                    {
                                        group_data[0].Def_ChartData = bolt_entry.ChartData;
                                        // Flange slots take BoltRow from dimension 0 of the Point
                                        // array. The web slot below takes it from dimension 1.
                                        group_data[0].BoltRow = Anc_Bolt.Point.GetLength(0);
                                    }
                                    group_data[0].BoltCt += bolt_entry.ChartData.Num;
                                }
                                else if (bolt_entry.BoltPos == Enums.BoltPos.FlgDn)
                                {
                                    if (group_data[1].Def_ChartData == null)
                                    {
                                        group_data[1].Def_ChartData = bolt_entry.ChartData;
                                        group_data[1].BoltRow = Anc_Bolt.Point.GetLength(0);
                                    }
                                    group_data[1].BoltCt += bolt_entry.ChartData.Num;
                                }
                                else if (bolt_entry.BoltPos == Enums.BoltPos.Web)
                                {
                                    if (group_data[2].Def_ChartData == null)
                                    {
                                        group_data[2].Def_ChartData = bolt_entry.ChartData;
                                        group_data[2].BoltRow = Anc_Bolt.Point.GetLength(1);
                                    }
                                    group_data[2].BoltCt += bolt_entry.ChartData.Num;
                                }
                            }

                            // Slots that received no entry keep a null template and are dropped.
                            // This is what lets the common section dereference Def_ChartData
                            // without a null check.
                            for (index = 0; index < group_data.Length; index++)
                            {
                                if (group_data[index].Def_ChartData != null)
                                    temp.Add(group_data[index]);
                            }

                            break;
                            #endregion

                            #region case Erp:
                        // Erection splice: bolts are grouped by the splice plate they fasten, so
                        // each plate yields its own Erection group. Both master counts come from
                        // Info_Erp.Spl.KBolt.
                        case zLNSFDLiner.Enums.JointIKind.Erp:
                            {
                                // スプライスプレートを求める
                                HashSet<int> splice = new HashSet<int>();
                                // splice holds the indices, within joint_i.Plate, of plates of
                                // kind Erection_Piece_Splice. A BoltConnect's PartsNo is compared
                                // against these indices.
                                for (int i = 0; i < joint_i.Plate.Count; i++)
                                {
                                    zLNSFDLiner.Types.Plate p = joint_i.Plate[i];
                                    if (p.Kind == zLNSFDLiner.Enums.PlateKind.Erection_Piece_Splice)
                                    {
                                        splice.Add(i);
                                    }
                                }

                                // temp_index maps a plate number to the position of that plate's
                                // group inside temp. The stored positions stay valid because
                                // nothing else appends to temp while this case runs.
                                Dictionary<int, int> temp_index = new Dictionary<int, int>();
                                for (int i = 0; i < bolt.Count; i++)
                                {
                                    ChartLookups.BoltEntry entry = bolt[i];

                                    // plate_no starts at Int32.MaxValue and keeps the smallest
                                    // splice-plate PartsNo among this bolt's plate connections to
                                    // this joint. A bolt that has a connect list but no such
                                    // connection keeps Int32.MaxValue, and all such bolts share
                                    // one group under that key.
                                    int plate_no = Int32.MaxValue;

                                    List<int> connect;
                                    // An entry whose BoltID has no connect list is skipped and
                                    // counted in no group.
                                    if (dic_BoltID_to_Connect.TryGetValue(entry.BoltID, out connect))
                                    {
                                        for (int c = 0; c < connect.Count; c++)
                                        {
                                            zLNSFDLiner.Types.BoltConnect bc;
                                            basisInfo.zLNSFDLiner.Get_BoltConnect(zLNSFDLiner.Enums.IDKind.ID, connect[c], out bc);

                                            if (bc.ConData.Type == zLNSFDLiner.Enums.DataType.JointI &&
                                                bc.ConData.ID == joint_i.ID &&
                                                bc.ConKind == zLNSFDLiner.Enums.BoltConKind.Plate &&
                                                splice.Contains((int)bc.PartsNo))
                                            {
                                                // Example: a bolt with plate connections to this
                                                // joint at PartsNo 5 and 3, both splice plates, ends
                                                // with plate_no 3.
                                                if (plate_no > bc.PartsNo)
                                                    plate_no = bc.PartsNo;
                                            }
                                        }

                                        int ind_plate;

                                        // The first bolt seen for a plate number creates that
                                        // plate's group, taking its ChartData as the template and
                                        // its Num as BoltCt. Later bolts for the same plate only
                                        // add their Num.
                                        if (!temp_index.TryGetValue(plate_no, out ind_plate))
                                        {
                                            zLNSFDLiner.Types.Bolt temp_bolt;
                                            basisInfo.zLNSFDLiner.Get_Bolt(zLNSFDLiner.Enums.IDKind.ID, entry.BoltID, out temp_bolt);

                                            ChartLookups.ChartBoltGroup erp_group = new ChartLookups.ChartBoltGroup();
                                            erp_group.GroupKind = Enums.TempBolt_GroupKind.Erection;
                                            erp_group.Def_ChartData = entry.ChartData;
                                            erp_group.Mst_TempBoltCt1 = mj.Info_Erp.Spl.KBolt;
                                            erp_group.Mst_TempBoltCt2 = mj.Info_Erp.Spl.KBolt;
                                            if (Com_Material.InpType == zLNSFDLiner.Enums.InpType.Column || Com_Material.InpType == zLNSFDLiner.Enums.InpType.Post)
                                            {
                                                erp_group.CalcKind = SteelFrame.zSFComBolt.ComBoltEnums.TempBoltKind.B;
                                            }
                                            else
                                            {
                                                erp_group.CalcKind = SteelFrame.zSFComBolt.ComBoltEnums.TempBoltKind.E;
                                            }
                                            erp_group.BoltCt = entry.ChartData.Num;
                                            // BoltRow is read from dimension 0 of the first bolt's
                                            // Point array.
                                            erp_group.BoltRow = temp_bolt.Point.GetLength(0);
                                            temp.Add(erp_group);
                                            // temp.Count - 1 is the index of the group just
                                            // appended, which is what later bolts for this plate
                                            // look up.
                                            temp_index.Add(plate_no, temp.Count - 1);
                                        }
                                        else
                                        {
                                            // A later bolt on an already seen plate only raises
                                            // that group's BoltCt; the template and BoltRow stay
                                            // those of the first bolt.
                                            ChartLookups.ChartBoltGroup erp_group = temp[ind_plate];
                                            erp_group.BoltCt += entry.ChartData.Num;
                                        }
                                    }
                                }
                                break;
                            }
                            #endregion

                            #region case ErpReady:
                        // Handled like Erp, with two differences: only a maker piece of EType User
                        // proceeds, and the master counts come from Info_ErpMaker.SPL.KBolt.
                        case zLNSFDLiner.Enums.JointIKind.ErpReady:
                            {
                                // Any other EType returns at once, leaving DCList empty and
                                // skipping the common section.
                                if (mj.Info_ErpMaker.EType != SteelMaster.Enums.Joint.EPieceMaker.EType.User)
                                    return;

                                // スプライスプレートを求める
                                HashSet<int> splice = new HashSet<int>();
                                for (int i = 0; i < joint_i.Plate.Count; i++)
                                {
                                    zLNSFDLiner.Types.Plate p = joint_i.Plate[i];
                                    if (p.Kind == zLNSFDLiner.Enums.PlateKind.Erection_Piece_Splice)
                                    {
                                        splice.Add(i);
                                    }
                                }

                                Dictionary<int, int> temp_index = new Dictionary<int, int>();
                                for (int i = 0; i < bolt.Count; i++)
                                {
                                    ChartLookups.BoltEntry entry = bolt[i];

                                    // Same rule as in Erp: the smallest matching splice PartsNo
                                    // wins, and Int32.MaxValue remains when there is none.
                                    int plate_no = Int32.MaxValue;

                                    List<int> connect;
                                    // Entries without a connect list are skipped here too.
                                    if (dic_BoltID_to_Connect.TryGetValue(entry.BoltID, out connect))
                                    {
                                        for (int c = 0; c < connect.Count; c++)
                                        {
                                            zLNSFDLiner.Types.BoltConnect bc;
                                            basisInfo.zLNSFDLiner.Get_BoltConnect(zLNSFDLiner.Enums.IDKind.ID, connect[c], out bc);

                                            if (bc.ConData.Type == zLNSFDLiner.Enums.DataType.JointI &&
                                                bc.ConData.ID == joint_i.ID &&
                                                bc.ConKind == zLNSFDLiner.Enums.BoltConKind.Plate &&
                                                splice.Contains((int)bc.PartsNo))
                                            {
                                                if (plate_no > bc.PartsNo)
                                                    plate_no = bc.PartsNo;
                                            }
                                        }

                                        int ind_plate;

                                        if (!temp_index.TryGetValue(plate_no, out ind_plate))
                                        {
                                            zLNSFDLiner.Types.Bolt temp_bolt;
                                            basisInfo.zLNSFDLiner.Get_Bolt(zLNSFDLiner.Enums.IDKind.ID, entry.BoltID, out temp_bolt);

                                            ChartLookups.ChartBoltGroup erp_group = new ChartLookups.ChartBoltGroup();
                                            erp_group.GroupKind = Enums.TempBolt_GroupKind.Erection;
                                            erp_group.Def_ChartData = entry.ChartData;
                                            erp_group.Mst_TempBoltCt1 = mj.Info_ErpMaker.SPL.KBolt;
                                            erp_group.Mst_TempBoltCt2 = mj.Info_ErpMaker.SPL.KBolt;
                                            if (Com_Material.InpType == zLNSFDLiner.Enums.InpType.Column || Com_Material.InpType == zLNSFDLiner.Enums.InpType.Post)
                                            {
                                                erp_group.CalcKind = SteelFrame.zSFComBolt.ComBoltEnums.TempBoltKind.B;
                                            }
                                            else
                                            {
                                                erp_group.CalcKind = SteelFrame.zSFComBolt.ComBoltEnums.TempBoltKind.E;
                                            }
                                            erp_group.BoltCt = entry.ChartData.Num;
                                            erp_group.BoltRow = temp_bolt.Point.GetLength(0);
                                            temp.Add(erp_group);
                                            temp_index.Add(plate_no, temp.Count - 1);
                                        }
                                        else
                                        {
                                            ChartLookups.ChartBoltGroup erp_group = temp[ind_plate];
                                            erp_group.BoltCt += entry.ChartData.Num;
                                        }
                                    }
                                }
                            }
                            break;
                            #endregion

                            #region case ConGusset:

                        // A single OtherJoint group takes every entry, whatever its BoltPos. The
                        // first master count is W.KBoltD and the second is W.KBoltU, but the
                        // common section's OtherJoint branch reads only the first.
                        case zLNSFDLiner.Enums.JointIKind.ConGusset:

                            group_data = new ChartLookups.ChartBoltGroup[1];

                            group_data[0] = new ChartLookups.ChartBoltGroup();
                            group_data[0].GroupKind = Enums.TempBolt_GroupKind.OtherJoint;
                            group_data[0].Mst_TempBoltCt1 = mj.Info_ConGusset.W.KBoltD;
                            group_data[0].Mst_TempBoltCt2 = mj.Info_ConGusset.W.KBoltU;
                            if (Com_Material.InpType == zLNSFDLiner.Enums.InpType.Column || Com_Material.InpType == zLNSFDLiner.Enums.InpType.Post)
                            {
                                group_data[0].CalcKind = SteelFrame.zSFComBolt.ComBoltEnums.TempBoltKind.B;
                            }
                            else
                            {
                                group_data[0].CalcKind = SteelFrame.zSFComBolt.ComBoltEnums.TempBoltKind.E;
                            }

                            for (index = 0; index < bolt.Count; index++)
                            {
                                bolt_entry = bolt[index];
                                zLNSFDLiner.Types.Bolt Anc_Bolt;
                                basisInfo.zLNSFDLiner.Get_Bolt(zLNSFDLiner.Enums.IDKind.ID, bolt_entry.BoltID, out Anc_Bolt);
                                // The first entry seeds the template and BoltRow from dimension 0;
                                // each entry adds its Num.
                                if (group_data[0].Def_ChartData == null)
                                {
                                    group_data[0].Def_ChartData = bolt_entry.ChartData;
                                    group_data[0].BoltRow = Anc_Bolt.Point.GetLength(0);
                                }
                                group_data[0].BoltCt += bolt_entry.ChartData.Num;
                            }

                            // With an empty bolt list the group keeps a null template and is not
                            // added.
                            if (group_data[0].Def_ChartData != null)
                                temp.Add(group_data[0]);

                            break;
                            #endregion

                            #region case Pipe:
                        // Same single-group pattern as ConGusset, with calculation kind _I, a
                        // single master count from Info_Pipe, and no Column or Post test.
                        case zLNSFDLiner.Enums.JointIKind.Pipe:

                            group_data = new ChartLookups.ChartBoltGroup[1];

                            group_data[0] = new ChartLookups.ChartBoltGroup();
                            group_data[0].GroupKind = Enums.TempBolt_GroupKind.OtherJoint;
                            group_data[0].Mst_TempBoltCt1 = mj.Info_Pipe.KBolt;
                            group_data[0].CalcKind = SteelFrame.zSFComBolt.ComBoltEnums.TempBoltKind._I;

                            for (index = 0; index < bolt.Count; index++)
                            {
                                bolt_entry = bolt[index];
                                zLNSFDLiner.Types.Bolt Anc_Bolt;
                                basisInfo.zLNSFDLiner.Get_Bolt(zLNSFDLiner.Enums.IDKind.ID, bolt_entry.BoltID, out Anc_Bolt);
                                if (group_data[0].Def_ChartData == null)
                                {
                                    group_data[0].Def_ChartData = bolt_entry.ChartData;
                                    group_data[0].BoltRow = Anc_Bolt.Point.GetLength(0);
                                }
                                group_data[0].BoltCt += bolt_entry.ChartData.Num;
                            }

                            if (group_data[0].Def_ChartData != null)
                                temp.Add(group_data[0]);

                            break;
                            #endregion

                            #region case SRCCom:
                        // Composite joint: bolts are split per component joint and per position.
                        // Each component takes its master counts from its own master joint, not
                        // from mj directly.
                        case zLNSFDLiner.Enums.JointIKind.SRCCom:
                            {

                                // ind lists the distinct BzInfoID values of the parts named by
                                // ConFaceLF. ConSub_PartsNo indexes Com_Material.Parts, and the
                                // BzInfoID found there identifies the component.
                                List<int> ind = new List<int>();
                                for (int i = 0; i < joint_i.ConFaceLF.Count; i++)
                                {
                                    int bzinfo = Com_Material.Parts[(int)joint_i.ConFaceLF[i].ConSub_PartsNo].BzInfoID;
                                    if (!ind.Contains(bzinfo))
                                    {
                                        ind.Add(bzinfo);
                                    }
                                }
                                // Sorting puts the components in ascending order, so groups are
                                // built for component 0, then 1, then 2.
                                ind.Sort();

                                // 複合接合部のテンプレートと
                                // ウェブ板が同一のボルトで接続しているか判定する
                                HashSet<int> ind2 = new HashSet<int>();
                                // ind2 is filled only when both web-plate bolt lists are
                                // non-empty. Otherwise every component keeps a single web group.
                                if (joint_i.SRCSpWebPlateNo_Bolt1.Count > 0 && joint_i.SRCSpWebPlateNo_Bolt2.Count > 0)
                                {
                                    // spPlate maps the DataNo of each Plate face to its part's
                                    // BzInfoID. Dictionary.Add throws if two plate faces share a
                                    // DataNo.
                                    Dictionary<int, int> spPlate = new Dictionary<int, int>();
                                    for (int h = 0; h < joint_i.ConFaceLF.Count; h++)
                                    {
                                        if (joint_i.ConFaceLF[h].DataKind == zLNSFDLiner.Enums.Figure2DSideConKind.Plate)
                                        {
                                            spPlate.Add(joint_i.ConFaceLF[h].DataNo, Com_Material.Parts[(int)joint_i.ConFaceLF[h].ConSub_PartsNo].BzInfoID);
                                        }
                                    }

                                    HashSet<int> ind1 = new HashSet<int>();
                                    // ind1 and ind22 collect the BzInfoIDs reached by the plates
                                    // listed in SRCSpWebPlateNo_Bolt1 and SRCSpWebPlateNo_Bolt2.
                                    // Plate numbers missing from spPlate are ignored.
                                    for (int h = 0; h < joint_i.SRCSpWebPlateNo_Bolt1.Count; h++)
                                    {
                                        int i2;
                                        if (spPlate.TryGetValue(joint_i.SRCSpWebPlateNo_Bolt1[h], out i2))
                                        {
                                            ind1.Add(i2);
                                        }
                                    }

                                    HashSet<int> ind22 = new HashSet<int>();
                                    for (int h = 0; h < joint_i.SRCSpWebPlateNo_Bolt2.Count; h++)
                                    {
                                        int i2;
                                        if (spPlate.TryGetValue(joint_i.SRCSpWebPlateNo_Bolt2[h], out i2))
                                        {
                                            ind22.Add(i2);
                                        }
                                    }

                                    for (int h = 0; h < ind.Count; h++)
                                    {
                                        // A component goes into ind2 only when plates from both
                                        // lists belong to it, and such components get a second web
                                        // group. For example, if Bolt1 plates map to {0, 1} and
                                        // Bolt2 plates map to {1}, ind2 becomes {1}.
                                        if (ind1.Contains(ind[h]) && ind22.Contains(ind[h]))
                                        {
                                            ind2.Add(ind[h]);
                                        }
                                    }
                                }

                                // data_temp is keyed by component BzInfoID and group kind. Because
                                // ind holds no duplicates, each Add below uses a fresh key.
                                Dictionary<ChartLookups.GroupKey, ChartLookups.ChartBoltGroup> data_temp = new Dictionary<ChartLookups.GroupKey, ChartLookups.ChartBoltGroup>();

                                for (int q = 0; q < ind.Count; q++)
                                {
                                    SteelMaster.Models.Joint temp_joint;
                                    // Component values 0, 1 and 2 select CombinationID[0], [1] and
                                    // [2] of mj.Info_SRCConv and fetch that master joint.
                                    if (ind[q] == 0)
                                    {
                                        basisInfo.BzMst.GetData_Joint(mj.Info_SRCConv.CombinationID[0], out temp_joint);
                                    }
                                    else if (ind[q] == 1)
                                    {
                                        basisInfo.BzMst.GetData_Joint(mj.Info_SRCConv.CombinationID[1], out temp_joint);
                                    }
                                    else if (ind[q] == 2)
                                    {
                                        basisInfo.BzMst.GetData_Joint(mj.Info_SRCConv.CombinationID[2], out temp_joint);
                                    }
                                    else
                                    {
                                        // Any other component value gets no groups, so its bolts
                                        // are counted nowhere.
                                        continue;
                                    }

                                    bool PL = ind2.Contains(ind[q]);

                                    #region フランジ

                                    ChartLookups.ChartBoltGroup FUp;
                                    FUp = new ChartLookups.ChartBoltGroup();
                                    FUp = new ChartLookups.ChartBoltGroup();
                                    FUp.GroupKind = Enums.TempBolt_GroupKind.Splice_FlgUp;
                                    FUp.Mst_TempBoltCt1 = temp_joint.Info_Spl.F.KBolt_U;
                                    // Flange groups in a composite joint always use kind A,
                                    // without the Column or Post test used elsewhere.
                                    FUp.CalcKind = SteelFrame.zSFComBolt.ComBoltEnums.TempBoltKind.A;

                                    ChartLookups.GroupKey FUp_TempBolt_Key = new ChartLookups.GroupKey(ind[q], FUp.GroupKind);
                                    data_temp.Add(FUp_TempBolt_Key, FUp);

                                    ChartLookups.ChartBoltGroup FDn;
                                    FDn = new ChartLookups.ChartBoltGroup();
                                    FDn = new ChartLookups.ChartBoltGroup();
                                    FDn.GroupKind = Enums.TempBolt_GroupKind.Splice_FlgDn;
                                    FDn.Mst_TempBoltCt1 = temp_joint.Info_Spl.F.KBolt_D;
                                    FDn.CalcKind = SteelFrame.zSFComBolt.ComBoltEnums.TempBoltKind.A;

                                    ChartLookups.GroupKey FDn_TempBolt_Key = new ChartLookups.GroupKey(ind[q], FDn.GroupKind);
                                    data_temp.Add(FDn_TempBolt_Key, FDn);

                                    #endregion

                                    #region ウェブ

                                    ChartLookups.ChartBoltGroup Web;
                                    Web = new ChartLookups.ChartBoltGroup();
                                    Web = new ChartLookups.ChartBoltGroup();
                                    Web.GroupKind = Enums.TempBolt_GroupKind.Splice_Web;
                                    Web.Mst_TempBoltCt1 = temp_joint.Info_Spl.W.KBolt_B;
                                    Web.Mst_TempBoltCt2 = temp_joint.Info_Spl.W.KBolt_G;
                                    // Unless a master count equals 255, the single web group takes
                                    // the larger half, n / 2 + n % 2. With 7, integer division
                                    // gives 3 and the remainder 1, so the group gets 4.
                                    if (Web.Mst_TempBoltCt1 != 255)
                                    {
                                        int ind2temp = Web.Mst_TempBoltCt1;
                                        Web.Mst_TempBoltCt1 = (ind2temp / 2 + ind2temp % 2);
                                    }
                                    if (Web.Mst_TempBoltCt2 != 255)
                                    {
                                        int ind3temp = Web.Mst_TempBoltCt2;
                                        Web.Mst_TempBoltCt2 = (ind3temp / 2 + ind3temp % 2);
                                    }
                                    Web.CalcKind = SteelFrame.zSFComBolt.ComBoltEnums.TempBoltKind.B;

                                    ChartLookups.GroupKey Web_TempBolt_Key = new ChartLookups.GroupKey(ind[q], Web.GroupKind);

                                    data_temp.Add(Web_TempBolt_Key, Web);

                                    // When the component has two web plates, Web2 takes the
                                    // smaller half, n / 2, so the two halves add back to the
                                    // master count: 7 splits into 4 and 3. A count of 255 is kept
                                    // whole in both groups.
                                    if (PL == true)
                                    {
                                        ChartLookups.ChartBoltGroup Web2;
                                        Web2 = new ChartLookups.ChartBoltGroup();
                                        Web2 = new ChartLookups.ChartBoltGroup();
                                        Web2.GroupKind = Enums.TempBolt_GroupKind.Splice_Web2;
                                        Web2.Mst_TempBoltCt1 = temp_joint.Info_Spl.W.KBolt_B;
                                        Web2.Mst_TempBoltCt2 = temp_joint.Info_Spl.W.KBolt_G;
                                        if (Web2.Mst_TempBoltCt1 != 255)
                                        {
                                            int ind3temp = Web2.Mst_TempBoltCt1;
                                            Web2.Mst_TempBoltCt1 = ind3temp / 2;
                                        }
                                        if (Web2.Mst_TempBoltCt2 != 255)
                                        {
                                            int ind4temp = Web2.Mst_TempBoltCt2;
                                            Web2.Mst_TempBoltCt2 = ind4temp / 2;
                                        }
                                        Web2.CalcKind = SteelFrame.zSFComBolt.ComBoltEnums.TempBoltKind.B;

                                        ChartLookups.GroupKey Web2_TempBolt_Key = new ChartLookups.GroupKey(ind[q], Web2.GroupKind);
                                        data_temp.Add(Web2_TempBolt_Key, Web2);
                                    }

                                    #endregion
                                }

                                // This second pass assigns each bolt entry to a group built above.
                                // Flange entries go by BoltPos. Web entries go to Splice_Web or,
                                // when their component is in ind2 and the plate connection says
                                // so, to Splice_Web2. Entries with any other BoltPos are skipped
                                // by the continue below.
                                for (int i = 0; i < bolt.Count; i++)
                                {
                                    ChartLookups.BoltEntry bolt_entry2 = bolt[i];
                                    zLNSFDLiner.Types.Bolt bolt2;
                                    // The bolt record supplies the ID used for the connect lookup
                                    // and the Point array for BoltRow.
                                    basisInfo.zLNSFDLiner.Get_Bolt(zLNSFDLiner.Enums.IDKind.ID, bolt_entry2.BoltID, out bolt2);

                                    Enums.TempBolt_GroupKind kind2;

                                    if (bolt_entry2.BoltPos == Enums.BoltPos.FlgUp)
                                    {
                                        kind2 = Enums.TempBolt_GroupKind.Splice_FlgUp;
                                    }
                                    else if (bolt_entry2.BoltPos == Enums.BoltPos.FlgDn)
                                    {
                                        kind2 = Enums.TempBolt_GroupKind.Splice_FlgDn;
                                    }
                                    else if (bolt_entry2.BoltPos == Enums.BoltPos.Web)
                                    {
                                        kind2 = Enums.TempBolt_GroupKind.Splice_Web;

                                        // ウェブにあるボルトが複合接合寿の
                                        // ウェブボルトに含まれるか確認する
                                        // 含まれる場合は、PLTを接続しているボルトがジョイン寿の
                                        // ウェブ1か、2かを確認し、2である場合、
                                        // TempBolt_GroupKind.Splice_Web2に修正する。

                                        bool PL = ind2.Contains(bolt_entry2.BzInfoID);

                                        if (PL == true)
                                        {
                                            List<int> connect;
                                            // Only the first BoltConnect that ties this bolt to a
                                            // plate of this joint is examined. The break ends the
                                            // search whether or not that plate is in
                                            // SRCSpWebPlateNo_Bolt2.
                                            if (dic_BoltID_to_Connect.TryGetValue(bolt2.ID, out connect))
                                            {
                                                for (int c = 0; c < connect.Count; c++)
                                                {
                                                    zLNSFDLiner.Types.BoltConnect bc;
                                                    basisInfo.zLNSFDLiner.Get_BoltConnect(zLNSFDLiner.Enums.IDKind.ID, connect[c], out bc);

                                                    if (bc.ConData.Type == zLNSFDLiner.Enums.DataType.JointI &&
                                                        bc.ConData.ID == joint_i.ID &&
                                                        bc.ConKind == zLNSFDLiner.Enums.BoltConKind.Plate)
                                                    {
                                                        if (joint_i.SRCSpWebPlateNo_Bolt2.Contains((int)bc.PartsNo))
                                                        {
                                                            kind2 = Enums.TempBolt_GroupKind.Splice_Web2;
                                                        }

                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        continue;
                                    }

                                    // The entry's own BzInfoID, paired with the chosen kind,
                                    // selects the group. An entry whose key matches no group built
                                    // above is counted nowhere, for example one whose component
                                    // lies outside 0 to 2.
                                    ChartLookups.GroupKey temp_key = new ChartLookups.GroupKey(bolt_entry2.BzInfoID, kind2);

                                    ChartLookups.ChartBoltGroup temp_val;
                                    if (data_temp.TryGetValue(temp_key, out temp_val))
                                    {
                                        // As in the other cases, flange groups read BoltRow from
                                        // dimension 0 and web groups from dimension 1 of the first
                                        // entry's Point array.
                                        if (bolt_entry2.BoltPos == Enums.BoltPos.FlgUp || bolt_entry2.BoltPos == Enums.BoltPos.FlgDn)
                                        {
                                            if (temp_val.Def_ChartData == null)
                                            {
                                                temp_val.Def_ChartData = bolt_entry2.ChartData;
                                                temp_val.BoltRow = bolt2.Point.GetLength(0);
                                            }
                                            temp_val.BoltCt += bolt_entry2.ChartData.Num;
                                        }
                                        else if (bolt_entry2.BoltPos == Enums.BoltPos.Web)
                                        {
                                            if (temp_val.Def_ChartData == null)
                                            {
                                                temp_val.Def_ChartData = bolt_entry2.ChartData;
                                                temp_val.BoltRow = bolt2.Point.GetLength(1);
                                            }
                                            temp_val.BoltCt += bolt_entry2.ChartData.Num;
                                        }
                                    }
                                }

                                // Groups that received no entry are dropped. The rest are appended
                                // in the dictionary's enumeration order.
                                foreach (KeyValuePair<ChartLookups.GroupKey, ChartLookups.ChartBoltGroup> kp in data_temp)
                                {
                                    if (kp.Value.Def_ChartData != null)
                                    {
                                        temp.Add(kp.Value);
                                    }
                                }

                                break;
                            }
                            #endregion
                    }

                    break;
                #endregion

                #region JointT
                // T joints read their material from ConSub, and the kind picks the grouping. Kinds
                // without a dedicated branch, and a Gst joint with no usable base-plate bolt, go
                // to the other_group fallback after the switch.
                case zLNSFDLiner.Enums.DataType.JointT:

                    zLNSFDLiner.Types.JointT joint_t;
                    basisInfo.zLNSFDLiner.Get_JointT(zLNSFDLiner.Enums.IDKind.ID, info.ID, out joint_t);

                    // A non-Joint master kind returns early with DCList empty, as for JointI.
                    if (joint_t.MstKind != SteelMaster.Enums.MstKind.Joint)
                        return;

                    SteelMaster.Models.Joint mjt;
                    basisInfo.BzMst.GetData_Joint(joint_t.MasterId, out mjt);

                    zLNSFDLiner.Types.Material Com_Materialt;
                    basisInfo.zLNSFDLiner.Get_Material(zLNSFDLiner.Enums.IDKind.ID, joint_t.ConSub.ID, out Com_Materialt);

                    // other_group is set by the default branch, and by Gst when no non-anchor bolt
                    // fastens its base plate. It triggers the single fallback group built after
                    // the switch.
                    bool other_group = false;

                    switch (joint_t.Kind)
                    {
                        // A single Gusset2Group takes every entry. Its two master counts are
                        // KBolt_Gst and KBolt_G, and it reads BoltRow from dimension 1, as web
                        // groups do.
                        case zLNSFDLiner.Enums.JointTKind.Gs2:

                            ChartLookups.ChartBoltGroup Gs2;
                            Gs2 = new ChartLookups.ChartBoltGroup();
                            Gs2.GroupKind = Enums.TempBolt_GroupKind.Gusset2Group;
                            Gs2.Mst_TempBoltCt1 = mjt.Info_Gs2.Spl.KBolt_Gst;
                            Gs2.Mst_TempBoltCt2 = mjt.Info_Gs2.Spl.KBolt_G;
                            if (Com_Materialt.InpType == zLNSFDLiner.Enums.InpType.Column || Com_Materialt.InpType == zLNSFDLiner.Enums.InpType.Post)
                            {
                                Gs2.CalcKind = SteelFrame.zSFComBolt.ComBoltEnums.TempBoltKind.B;
                            }
                            else
                            {
                                Gs2.CalcKind = SteelFrame.zSFComBolt.ComBoltEnums.TempBoltKind.E;
                            }

                            for (index = 0; index < bolt.Count; index++)
                            {
                                bolt_entry = bolt[index];
                                zLNSFDLiner.Types.Bolt Anc_Bolt;
                                basisInfo.zLNSFDLiner.Get_Bolt(zLNSFDLiner.Enums.IDKind.ID, bolt_entry.BoltID, out Anc_Bolt);
                                if (Gs2.Def_ChartData == null)
                                {
                                    Gs2.Def_ChartData = bolt_entry.ChartData;
                                    Gs2.BoltRow = Anc_Bolt.Point.GetLength(1);
                                }
                                Gs2.BoltCt += bolt_entry.ChartData.Num;
                            }

                            if (Gs2.Def_ChartData != null)
                                temp.Add(Gs2);

                            break;
                        case zLNSFDLiner.Enums.JointTKind.SpT:
                            // Three slots: 0 is the gusset with kind _I, 1 the upper T and 2 the
                            // lower T. Both T slots use master count F.KBolt and differ only in
                            // their non-column kind, C or D.
                            group_data = new ChartLookups.ChartBoltGroup[3];

                            group_data[0] = new ChartLookups.ChartBoltGroup();
                            group_data[0].GroupKind = Enums.TempBolt_GroupKind.SplitT_Gusset;
                            group_data[0].Mst_TempBoltCt1 = mjt.Info_SpT.W.KBolt;
                            group_data[0].CalcKind = SteelFrame.zSFComBolt.ComBoltEnums.TempBoltKind._I;

                            group_data[1] = new ChartLookups.ChartBoltGroup();
                            group_data[1].GroupKind = Enums.TempBolt_GroupKind.SplitT_TUp;
                            group_data[1].Mst_TempBoltCt1 = mjt.Info_SpT.F.KBolt;
                            if (Com_Materialt.InpType == zLNSFDLiner.Enums.InpType.Column || Com_Materialt.InpType == zLNSFDLiner.Enums.InpType.Post)
                            {
                                group_data[1].CalcKind = SteelFrame.zSFComBolt.ComBoltEnums.TempBoltKind.A;
                            }
                            else
                            {
                                group_data[1].CalcKind = SteelFrame.zSFComBolt.ComBoltEnums.TempBoltKind.C;
                            }

                            group_data[2] = new ChartLookups.ChartBoltGroup();
                            group_data[2].GroupKind = Enums.TempBolt_GroupKind.SplitT_TDn;
                            group_data[2].Mst_TempBoltCt1 = mjt.Info_SpT.F.KBolt;
                            if (Com_Materialt.InpType == zLNSFDLiner.Enums.InpType.Column || Com_Materialt.InpType == zLNSFDLiner.Enums.InpType.Post)
                            {
                                group_data[2].CalcKind = SteelFrame.zSFComBolt.ComBoltEnums.TempBoltKind.A;
                            }
                            else
                            {
                                group_data[2].CalcKind = SteelFrame.zSFComBolt.ComBoltEnums.TempBoltKind.D;
                            }

                            for (index = 0; index < bolt.Count; index++)
                            {
                                bolt_entry = bolt[index];
                                zLNSFDLiner.Types.Bolt Anc_Bolt;
                                basisInfo.zLNSFDLiner.Get_Bolt(zLNSFDLiner.Enums.IDKind.ID, bolt_entry.BoltID, out Anc_Bolt);

                                // Plate starts at 0 for each entry. While scanning this bolt's
                                // connections to this joint, a plate connection sets 0, a
                                // non-plate connection with PartsNo 0 sets 1, and one with PartsNo
                                // 1 sets 2. Other PartsNo values leave the current value, and the
                                // last matching connection wins. Example: a bolt connected to a
                                // plate and then to part 1 lands in slot 2.
                                int Plate = 0;
                                List<int> connect;
                                if (dic_BoltID_to_Connect.TryGetValue(bolt_entry.BoltID, out connect))
                                {
                                    for (int c = 0; c < connect.Count; c++)
                                    {
                                        zLNSFDLiner.Types.BoltConnect bc;
                                        basisInfo.zLNSFDLiner.Get_BoltConnect(zLNSFDLiner.Enums.IDKind.ID, connect[c], out bc);

                                        if (bc.ConData.Type == zLNSFDLiner.Enums.DataType.JointT &&
                                            bc.ConData.ID == joint_t.ID)
                                        {
                                            if (bc.ConKind == zLNSFDLiner.Enums.BoltConKind.Plate)
                                            {
                                                Plate = 0;
                                            }
                                            else
                                            {
                                                if (bc.PartsNo == 0)
                                                    Plate = 1;
                                                else if (bc.PartsNo == 1)
                                                    Plate = 2;
                                            }
                                        }
                                    }

                                    // Only entries that have a connect list are counted; an entry
                                    // without one is skipped even though Plate would be 0.
                                    if (group_data[Plate].Def_ChartData == null)
                                    {
                                        group_data[Plate].Def_ChartData = bolt_entry.ChartData;
                                        group_data[Plate].BoltRow = Anc_Bolt.Point.GetLength(0);
                                    }
                                    group_data[Plate].BoltCt += bolt_entry.ChartData.Num;
                                }
                            }

                            for (index = 0; index < group_data.Length; index++)
                            {
                                if (group_data[index].Def_ChartData != null)
                                    temp.Add(group_data[index]);
                            }

                            break;
                        case zLNSFDLiner.Enums.JointTKind.BrcSplSheet:

                            // Same three-slot pattern as Spl, using the BrcSplSheet group kinds
                            // and the master counts under Info_BrcSplSheet. Here the web slot
                            // carries only a first master count, W.SPL.KBolt_G.
                            group_data = new ChartLookups.ChartBoltGroup[3];

                            group_data[0] = new ChartLookups.ChartBoltGroup();
                            group_data[0].GroupKind = Enums.TempBolt_GroupKind.BrcSplSheet_FlgUp;
                            group_data[0].Mst_TempBoltCt1 = mjt.Info_BrcSplSheet.F.SPL.KBolt_U;
                            if (Com_Materialt.InpType == zLNSFDLiner.Enums.InpType.Column || Com_Materialt.InpType == zLNSFDLiner.Enums.InpType.Post)
                            {
                                group_data[0].CalcKind = SteelFrame.zSFComBolt.ComBoltEnums.TempBoltKind.A;
                            }
                            else
                            {
                                group_data[0].CalcKind = SteelFrame.zSFComBolt.ComBoltEnums.TempBoltKind.C;
                            }

                            group_data[1] = new ChartLookups.ChartBoltGroup();
                            group_data[1].GroupKind = Enums.TempBolt_GroupKind.BrcSplSheet_FlgUp;
                            group_data[1].Mst_TempBoltCt1 = mjt.Info_BrcSplSheet.F.SPL.KBolt_D;
                            if (Com_Materialt.InpType == zLNSFDLiner.Enums.InpType.Column || Com_Materialt.InpType == zLNSFDLiner.Enums.InpType.Post)
                            {
                                group_data[1].CalcKind = SteelFrame.zSFComBolt.ComBoltEnums.TempBoltKind.A;
                            }
                            else
                            {
                                group_data[1].CalcKind = SteelFrame.zSFComBolt.ComBoltEnums.TempBoltKind.D;
                            }

                            group_data[2] = new ChartLookups.ChartBoltGroup();
                            group_data[2].GroupKind = Enums.TempBolt_GroupKind.BrcSplSheet_Web;
                            group_data[2].Mst_TempBoltCt1 = mjt.Info_BrcSplSheet.W.SPL.KBolt_G;
                            if (Com_Materialt.InpType == zLNSFDLiner.Enums.InpType.Column || Com_Materialt.InpType == zLNSFDLiner.Enums.InpType.Post)
                            {
                                group_data[2].CalcKind = SteelFrame.zSFComBolt.ComBoltEnums.TempBoltKind.B;
                            }
                            else
                            {
                                group_data[2].CalcKind = SteelFrame.zSFComBolt.ComBoltEnums.TempBoltKind.E;
                            }

                            for (index = 0; index < bolt.Count; index++)
                            {
                                bolt_entry = bolt[index];
                                zLNSFDLiner.Types.Bolt Anc_Bolt;
                                basisInfo.zLNSFDLiner.Get_Bolt(zLNSFDLiner.Enums.IDKind.ID, bolt_entry.BoltID, out Anc_Bolt);
                                if (bolt_entry.BoltPos == Enums.BoltPos.FlgUp)
                                {
                                    if (group_data[0].Def_ChartData == null)
                                    {
                                        group_data[0].Def_ChartData = bolt_entry.ChartData;
                                        group_data[0].BoltRow = Anc_Bolt.Point.GetLength(0);
                                    }
                                    group_data[0].BoltCt += bolt_entry.ChartData.Num;
                                }
                                else if (bolt_entry.BoltPos == Enums.BoltPos.FlgDn)
                                {
                                    if (group_data[1].Def_ChartData == null)
                                    {
                                        group_data[1].Def_ChartData = bolt_entry.ChartData;
                                        group_data[1].BoltRow = Anc_Bolt.Point.GetLength(0);
                                    }
                                    group_data[1].BoltCt += bolt_entry.ChartData.Num;
                                }
                                else if (bolt_entry.BoltPos == Enums.BoltPos.Web)
                                {
                                    if (group_data[2].Def_ChartData == null)
                                    {
                                        group_data[2].Def_ChartData = bolt_entry.ChartData;
                                        group_data[2].BoltRow = Anc_Bolt.Point.GetLength(1);
                                    }
                                    group_data[2].BoltCt += bolt_entry.ChartData.Num;
                                }
                            }

                            for (index = 0; index < group_data.Length; index++)
                            {
                                if (group_data[index].Def_ChartData != null)
                                    temp.Add(group_data[index]);
                            }

                            break;
                        case zLNSFDLiner.Enums.JointTKind.BrcCrossPLT:

                            // Two slots, both with calculation kind C. Slot 0 has GroupKind
                            // BrcCrossPLT_V and a master count from F, and slot 1 has
                            // BrcCrossPLT_H and a master count from W.
                            group_data = new ChartLookups.ChartBoltGroup[2];

                            group_data[0] = new ChartLookups.ChartBoltGroup();
                            group_data[0].GroupKind = Enums.TempBolt_GroupKind.BrcCrossPLT_V;
                            group_data[0].Mst_TempBoltCt1 = mjt.Info_BrcCrossPlt.F.SPL.KBolt_U;
                            group_data[0].CalcKind = SteelFrame.zSFComBolt.ComBoltEnums.TempBoltKind.C;

                            group_data[1] = new ChartLookups.ChartBoltGroup();
                            group_data[1].GroupKind = Enums.TempBolt_GroupKind.BrcCrossPLT_H;
                            group_data[1].Mst_TempBoltCt1 = mjt.Info_BrcCrossPlt.W.SPL.KBolt_G;
                            group_data[1].CalcKind = SteelFrame.zSFComBolt.ComBoltEnums.TempBoltKind.C;

                            for (index = 0; index < bolt.Count; index++)
                            {
                                bolt_entry = bolt[index];
                                zLNSFDLiner.Types.Bolt Anc_Bolt;
                                basisInfo.zLNSFDLiner.Get_Bolt(zLNSFDLiner.Enums.IDKind.ID, bolt_entry.BoltID, out Anc_Bolt);
                                // Entries at CrossH go to slot 0 and entries at CrossV to slot 1;
                                // entries at other positions are ignored. Both slots read BoltRow
                                // from dimension 0.
                                if (bolt_entry.BoltPos == Enums.BoltPos.CrossH)
                                {
                                    if (group_data[0].Def_ChartData == null)
                                    {
                                        group_data[0].Def_ChartData = bolt_entry.ChartData;
                                        group_data[0].BoltRow = Anc_Bolt.Point.GetLength(0);
                                    }
                                    group_data[0].BoltCt += bolt_entry.ChartData.Num;
                                }
                                else if (bolt_entry.BoltPos == Enums.BoltPos.CrossV)
                                {
                                    if (group_data[1].Def_ChartData == null)
                                    {
                                        group_data[1].Def_ChartData = bolt_entry.ChartData;
                                        group_data[1].BoltRow = Anc_Bolt.Point.GetLength(0);
                                    }
                                    group_data[1].BoltCt += bolt_entry.ChartData.Num;
                                }
                            }

                            for (index = 0; index < group_data.Length; index++)
                            {
                                if (group_data[index].Def_ChartData != null)
                                    temp.Add(group_data[index]);
                            }

                            break;
                        // BrcReady adds no group and does not set other_group, so it produces no
                        // rows.
                        case zLNSFDLiner.Enums.JointTKind.BrcReady:
                            break;
                        case zLNSFDLiner.Enums.JointTKind.Sp_PLT:
                            {
                                // Sp_PLT carries its face lists in Extra. When Extra is not a
                                // JointT_ExtraSp_PLT, the case adds no group.
                                zLNSFDLiner.Types.JointT_ExtraSp_PLT extra = joint_t.Extra as zLNSFDLiner.Types.JointT_ExtraSp_PLT;
                                if (extra == null)
                                    break;

                                // These sets hold the part numbers of the upper and lower side,
                                // split into material and plate sets. Only the first item of
                                // UpperList and of LowerList is read, so each set holds at most
                                // one value.
                                HashSet<byte> mat_kei_up = new HashSet<byte>();
                                HashSet<byte> pl_kei_up = new HashSet<byte>();
                                HashSet<byte> mat_kei_dn = new HashSet<byte>();
                                HashSet<byte> pl_kei_dn = new HashSet<byte>();

                                if (extra.UpperList.Count > 0)
                                {
                                    if (extra.UpperList[0].Kind == zLNSFDLiner.Enums.Figure2DSideConKind.Material)
                                        mat_kei_up.Add(extra.UpperList[0].No);
                                    else if (extra.UpperList[0].Kind == zLNSFDLiner.Enums.Figure2DSideConKind.Plate)
                                        pl_kei_up.Add(extra.UpperList[0].No);
                                }

                                if (extra.LowerList.Count > 0)
                                {
                                    if (extra.LowerList[0].Kind == zLNSFDLiner.Enums.Figure2DSideConKind.Material)
                                        mat_kei_dn.Add(extra.LowerList[0].No);
                                    else if (extra.LowerList[0].Kind == zLNSFDLiner.Enums.Figure2DSideConKind.Plate)
                                        pl_kei_dn.Add(extra.LowerList[0].No);
                                }

                                // Slot 0 is the upper T with kind C and slot 1 the lower T with
                                // kind D. Each takes its own flange master count, and neither
                                // depends on InpType.
                                ChartLookups.ChartBoltGroup[] group_data_sp = new ChartLookups.ChartBoltGroup[2];

                                group_data_sp[0] = new ChartLookups.ChartBoltGroup();
                                group_data_sp[0].GroupKind = Enums.TempBolt_GroupKind.SplitT_TUp;
                                group_data_sp[0].Mst_TempBoltCt1 = mjt.Info_Sp_PLT.FlangeUp.KBolt;
                                group_data_sp[0].CalcKind = SteelFrame.zSFComBolt.ComBoltEnums.TempBoltKind.C;

                                group_data_sp[1] = new ChartLookups.ChartBoltGroup();
                                group_data_sp[1].GroupKind = Enums.TempBolt_GroupKind.SplitT_TDn;
                                group_data_sp[1].Mst_TempBoltCt1 = mjt.Info_Sp_PLT.FlangeDown.KBolt;
                                group_data_sp[1].CalcKind = SteelFrame.zSFComBolt.ComBoltEnums.TempBoltKind.D;

                                for (index = 0; index < bolt.Count; index++)
                                {
                                    bolt_entry = bolt[index];
                                    zLNSFDLiner.Types.Bolt Anc_Bolt;
                                    basisInfo.zLNSFDLiner.Get_Bolt(zLNSFDLiner.Enums.IDKind.ID, bolt_entry.BoltID, out Anc_Bolt);

                                    // index_group_sp stays -1 unless a retained connection's
                                    // PartsNo is in one of the sets. The last such connection
                                    // decides, and an entry left at -1 is not counted.
                                    int index_group_sp = -1;

                                    List<int> connect;
                                    if (dic_BoltID_to_Connect.TryGetValue(bolt_entry.BoltID, out connect))
                                    {
                                        for (int c = 0; c < connect.Count; c++)
                                        {
                                            zLNSFDLiner.Types.BoltConnect bc;
                                            basisInfo.zLNSFDLiner.Get_BoltConnect(zLNSFDLiner.Enums.IDKind.ID, connect[c], out bc);

                                            // Only connections to this Sp_PLT joint are
                                            // considered; the filters just below then decide which
                                            // of them are kept.
                                            if (bc.ConData.Type == zLNSFDLiner.Enums.DataType.JointT &&
                                                bc.ConData.ID == joint_t.ID)
                                            {
                                                if (bc.ConKind == zLNSFDLiner.Enums.BoltConKind.Plate)
                                                {
                                                    // Plate connections count only when the plate kind
                                                    // is zElvodor_Joint_SplitPL. Material connections
                                                    // count only on faces 2 and 4.
                                                    if (joint_t.Plate[(int)bc.PartsNo].Kind
                                                        != zLNSFDLiner.Enums.PlateKind.zElvodor_Joint_SplitPL)
                                                        continue;
                                                }
                                                else if (bc.ConKind == zLNSFDLiner.Enums.BoltConKind.Material &&
                                                    (bc.FaceNo != 2 && bc.FaceNo != 4))
                                                {
                                                    continue;
                                                }

                                                // PartsNo is tested against the material sets for
                                                // material connections and against the plate sets
                                                // for plate connections, so the same number can
                                                // refer to different parts.
                                                if (bc.ConKind == zLNSFDLiner.Enums.BoltConKind.Material)
                                                {
                                                    if (mat_kei_up.Contains(bc.PartsNo))
                                                    {
                                                        index_group_sp = 0;
                                                    }
                                                    else if (mat_kei_dn.Contains(bc.PartsNo))
                                                    {
                                                        index_group_sp = 1;
                                                    }
                                                }
                                                else if (bc.ConKind == zLNSFDLiner.Enums.BoltConKind.Plate)
                                                {
                                                    if (pl_kei_up.Contains(bc.PartsNo))
                                                    {
                                                        index_group_sp = 0;
                                                    }
                                                    else if (pl_kei_dn.Contains(bc.PartsNo))
                                                    {
                                                        index_group_sp = 1;
                                                    }
                                                }
                                            }
                                        }

                                        if (index_group_sp != -1)
                                        {
                                            if (group_data_sp[index_group_sp].Def_ChartData == null)
                                            {
                                                group_data_sp[index_group_sp].Def_ChartData = bolt_entry.ChartData;
                                                group_data_sp[index_group_sp].BoltRow = Anc_Bolt.Point.GetLength(0);
                                            }
                                            group_data_sp[index_group_sp].BoltCt += bolt_entry.ChartData.Num;
                                        }
                                    }
                                }

                                // As in the other cases, a slot with no entries keeps a null
                                // template and is dropped.
                                for (index = 0; index < group_data_sp.Length; index++)
                                {
                                    if (group_data_sp[index].Def_ChartData != null)
                                        temp.Add(group_data_sp[index]);
                                }
                            }

                            break;

                        // BrcEdgeBolt and CornerBolt add no group and do not reach the fallback
                        // either.
                        case zLNSFDLiner.Enums.JointTKind.BrcEdgeBolt:
                        case zLNSFDLiner.Enums.JointTKind.CornerBolt:
                            break;
                        // A Gst joint is split into two groups only when a non-anchor bolt fastens
                        // its Gusset_Base plate. Otherwise it falls back to other_group.
                        case zLNSFDLiner.Enums.JointTKind.Gst:

                            {

                                // index_Plate is the first Gusset_Base plate in joint_t.Plate, or
                                // -1 when there is none, in which case plate_bolt stays false.
                                int index_Plate = -1;
                                bool plate_bolt = false;

                                for (int i = 0; i < joint_t.Plate.Count; i++)
                                {
                                    if (joint_t.Plate[i].Kind == zLNSFDLiner.Enums.PlateKind.Gusset_Base)
                                    {
                                        index_Plate = i;
                                        break;
                                    }
                                }

                                if (index_Plate != -1)
                                {
                                    for (int i = 0; i < bolt.Count; i++)
                                    {
                                        ChartLookups.BoltEntry bolt_entry2 = bolt[i];
                                        zLNSFDLiner.Types.Bolt bolt2;
                                        basisInfo.zLNSFDLiner.Get_Bolt(zLNSFDLiner.Enums.IDKind.ID, bolt_entry2.BoltID, out bolt2);

                                        List<int> connect;
                                        if (dic_BoltID_to_Connect.TryGetValue(bolt_entry2.BoltID, out connect))
                                        {
                                            for (int c = 0; c < connect.Count; c++)
                                            {
                                                zLNSFDLiner.Types.BoltConnect bc;
                                                basisInfo.zLNSFDLiner.Get_BoltConnect(zLNSFDLiner.Enums.IDKind.ID, connect[c], out bc);

                                                if (bc.ConData.Type == zLNSFDLiner.Enums.DataType.JointT &&
                                                    bc.ConData.ID == joint_t.ID &&
                                                    bc.ConKind == zLNSFDLiner.Enums.BoltConKind.Plate &&
                                                    bc.PartsNo == index_Plate)
                                                {
                                                    if (bolt2.Type != zLNSFDLiner.Enums.BoltType.Anchor)
                                                    {
                                                        plate_bolt = true;
                                                        // This break leaves only the connection scan. The
                                                        // outer loop keeps going, but plate_bolt cannot turn
                                                        // false again.
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                                if (plate_bolt == false)
                                {
                                    other_group = true;
                                    // This break leaves the switch, so the fallback after it
                                    // builds the group.
                                    break;
                                }

                                // Slot 0 gathers bolts not on the base plate, with master count
                                // W.KBolt. Slot 1 gathers bolts on it, with W.EdgePlate.KBolt.
                                // Both are OtherJoint groups of kind _I, so each becomes a
                                // separate building spec.
                                group_data = new ChartLookups.ChartBoltGroup[2];

                                group_data[0] = new ChartLookups.ChartBoltGroup();
                                group_data[0].GroupKind = Enums.TempBolt_GroupKind.OtherJoint;
                                group_data[0].Mst_TempBoltCt1 = mjt.Info_Gst.W.KBolt;
                                group_data[0].CalcKind = SteelFrame.zSFComBolt.ComBoltEnums.TempBoltKind._I;

                                group_data[1] = new ChartLookups.ChartBoltGroup();
                                group_data[1].GroupKind = Enums.TempBolt_GroupKind.OtherJoint;
                                group_data[1].Mst_TempBoltCt1 = mjt.Info_Gst.W.EdgePlate.KBolt;
                                group_data[1].CalcKind = SteelFrame.zSFComBolt.ComBoltEnums.TempBoltKind._I;

                                for (int i = 0; i < bolt.Count; i++)
                                {
                                    ChartLookups.BoltEntry bolt_entry2 = bolt[i];
                                    zLNSFDLiner.Types.Bolt bolt2;
                                    basisInfo.zLNSFDLiner.Get_Bolt(zLNSFDLiner.Enums.IDKind.ID, bolt_entry2.BoltID, out bolt2);

                                    // Plate becomes 1 as soon as one connection ties the bolt to
                                    // the base plate. Entries without a connect list are skipped.
                                    int Plate = 0;
                                    List<int> connect;
                                    if (dic_BoltID_to_Connect.TryGetValue(bolt_entry2.BoltID, out connect))
                                    {
                                        for (int c = 0; c < connect.Count; c++)
                                        {
                                            zLNSFDLiner.Types.BoltConnect bc;
                                            basisInfo.zLNSFDLiner.Get_BoltConnect(zLNSFDLiner.Enums.IDKind.ID, connect[c], out bc);

                                            if (bc.ConData.Type == zLNSFDLiner.Enums.DataType.JointT &&
                                                bc.ConData.ID == joint_t.ID &&
                                                bc.ConKind == zLNSFDLiner.Enums.BoltConKind.Plate &&
                                                bc.PartsNo == index_Plate)
                                            {
                                                Plate = 1;
                                                break;
                                            }
                                        }

                                        if (group_data[Plate].Def_ChartData == null)
                                        {
                                            group_data[Plate].Def_ChartData = bolt_entry2.ChartData;
                                            group_data[Plate].BoltRow = bolt2.Point.GetLength(0);
                                        }
                                        group_data[Plate].BoltCt += bolt_entry2.ChartData.Num;
                                    }
                                }

                                for (index = 0; index < group_data.Length; index++)
                                {
                                    if (group_data[index].Def_ChartData != null)
                                        temp.Add(group_data[index]);
                                }
                            }

                            break;

                        default:
                            other_group = true;
                            break;
                    }

                    // Fallback: a single OtherJoint group whose first master count depends on the
                    // master joint's kind. For a kind outside the seven listed, Mst_TempBoltCt1
                    // keeps whatever value a new ChartBoltGroup has.
                    if (other_group)
                    {
                        ChartLookups.ChartBoltGroup celse = new ChartLookups.ChartBoltGroup();
                        celse.GroupKind = Enums.TempBolt_GroupKind.OtherJoint;
                        if (mjt.Kind == SteelMaster.Enums.Joint.Kind.Gst)
                        {
                            celse.Mst_TempBoltCt1 = mjt.Info_Gst.W.KBolt;
                        }
                        else if (mjt.Kind == SteelMaster.Enums.Joint.Kind.WGs)
                        {
                            celse.Mst_TempBoltCt1 = mjt.Info_WGst.W.KBolt;
                        }
                        else if (mjt.Kind == SteelMaster.Enums.Joint.Kind.Base)
                        {
                            celse.Mst_TempBoltCt1 = mjt.Info_Base.KBolt;
                        }
                        else if (mjt.Kind == SteelMaster.Enums.Joint.Kind.Stiffner)
                        {
                            celse.Mst_TempBoltCt1 = mjt.Info_Sti.W.KBolt;
                        }
                        else if (mjt.Kind == SteelMaster.Enums.Joint.Kind.Material)
                        {
                            celse.Mst_TempBoltCt1 = mjt.Info_Mat.W.KBolt;
                        }
                        else if (mjt.Kind == SteelMaster.Enums.Joint.Kind.BrcSheet)
                        {
                            celse.Mst_TempBoltCt1 = mjt.Info_BrcSheet.W.KBolt;
                        }
                        else if (mjt.Kind == SteelMaster.Enums.Joint.Kind.StrutGusset)
                        {
                            celse.Mst_TempBoltCt1 = mjt.Info_StrutGusset.W.KBolt;
                        }
                        celse.CalcKind = SteelFrame.zSFComBolt.ComBoltEnums.TempBoltKind._I;

                        for (index = 0; index < bolt.Count; index++)
                        {
                            bolt_entry = bolt[index];
                            zLNSFDLiner.Types.Bolt Anc_Bolt;
                            basisInfo.zLNSFDLiner.Get_Bolt(zLNSFDLiner.Enums.IDKind.ID, bolt_entry.BoltID, out Anc_Bolt);
                            // Anchor bolts are left out of the fallback group. Every other entry
                            // is counted regardless of its position, and the first one seeds the
                            // template.
                            if (Anc_Bolt.Type != zLNSFDLiner.Enums.BoltType.Anchor)
                            {
                                if (celse.Def_ChartData == null)
                                {
                                    celse.Def_ChartData = bolt_entry.ChartData;
                                    celse.BoltRow = Anc_Bolt.Point.GetLength(0);
                                }
                                celse.BoltCt += bolt_entry.ChartData.Num;
                            }
                        }

                        if (celse.Def_ChartData != null)
                            temp.Add(celse);
                    }
                    break;
                #endregion

                #region JoinSup
                // Support joints: only SupGusset builds a group, a single OtherJoint group of kind
                // _I with master count Web.KBolt that takes every entry.
                case zLNSFDLiner.Enums.DataType.JointSup:

                    {
                        zLNSFDLiner.Types.JointSup joint_sup;
                        basisInfo.zLNSFDLiner.Get_JointSup(zLNSFDLiner.Enums.IDKind.ID, info.ID, out joint_sup);

                        // A non-Joint master kind returns early with DCList empty.
                        if (joint_sup.MstKind != SteelMaster.Enums.MstKind.Joint)
                            return;

                        SteelMaster.Models.Joint mjt2;
                        basisInfo.BzMst.GetData_Joint(joint_sup.MasterId, out mjt2);

                        switch (joint_sup.Kind)
                        {
                            case zLNSFDLiner.Enums.JointSupKind.SupGusset:

                                ChartLookups.ChartBoltGroup cSup = new ChartLookups.ChartBoltGroup();
                                cSup.GroupKind = Enums.TempBolt_GroupKind.OtherJoint;
                                cSup.Mst_TempBoltCt1 = mjt2.Info_SupGusset.Web.KBolt;
                                cSup.CalcKind = SteelFrame.zSFComBolt.ComBoltEnums.TempBoltKind._I;

                                for (int sup_index = 0; sup_index < bolt.Count; sup_index++)
                                {
                                    ChartLookups.BoltEntry sup_entry = bolt[sup_index];
                                    zLNSFDLiner.Types.Bolt Anc_Bolt;
                                    basisInfo.zLNSFDLiner.Get_Bolt(zLNSFDLiner.Enums.IDKind.ID, sup_entry.BoltID, out Anc_Bolt);
                                    if (cSup.Def_ChartData == null)
                                    {
                                        cSup.Def_ChartData = sup_entry.ChartData;
                                        cSup.BoltRow = Anc_Bolt.Point.GetLength(0);
                                    }
                                    cSup.BoltCt += sup_entry.ChartData.Num;
                                }

                                if (cSup.Def_ChartData != null)
                                    temp.Add(cSup);

                                break;

                        }
                    }

                    break;
                    #endregion
            }

            #region 共通処理
            {
                // Common section. temp2 collects transport specs and temp3 collects building
                // specs. Each spec takes its diameter from the template's WH and its length from
                // CalcTempBoltLength(FH, WH).
                List<ChartLookups.BoltSpec> temp2 = new List<ChartLookups.BoltSpec>();
                List<ChartLookups.BoltSpec> temp3 = new List<ChartLookups.BoltSpec>();
                for (int j = 0; j < temp.Count; j++)
                {
                    ChartLookups.ChartBoltGroup temp_val = temp[j];
                    switch (temp_val.GroupKind)
                    {
                        // Flange-type groups. Every kind here except the two SplitT T kinds gets a
                        // transport spec, and all of them get a building spec.
                        case Enums.TempBolt_GroupKind.Splice_FlgUp:
                        case Enums.TempBolt_GroupKind.Splice_FlgDn:
                        case Enums.TempBolt_GroupKind.SplitT_TUp:
                        case Enums.TempBolt_GroupKind.SplitT_TDn:
                        case Enums.TempBolt_GroupKind.BrcSplSheet_FlgUp:
                        case Enums.TempBolt_GroupKind.BrcSplSheet_FlgDn:
                        case Enums.TempBolt_GroupKind.BrcCrossPLT_V:
                        case Enums.TempBolt_GroupKind.BrcCrossPLT_H:

                            if (temp_val.GroupKind != Enums.TempBolt_GroupKind.SplitT_TUp &&
                                temp_val.GroupKind != Enums.TempBolt_GroupKind.SplitT_TDn)
                            {
                                ChartLookups.BoltSpec temp_val2 = new ChartLookups.BoltSpec();

                                // BoltMstID comes from the kind parameter, so all rows produced by
                                // one call share a single bolt master.
                                temp_val2.BoltMstID = kind.ID;
                                // Dia and Length come from the template's WH and FH, that is, from
                                // the first bolt entry that seeded the group.
                                temp_val2.Dia = temp_val.Def_ChartData.BzMatInfo.WH;
                                temp_val2.Length = SteelFrame.zSFComBolt.CalcTempBoltLength(temp_val.Def_ChartData.BzMatInfo.FH, temp_val.Def_ChartData.BzMatInfo.WH);
                                // TempTransport receives CalcKind, BoltCt and BoltRow. BoltRow is
                                // used only for transport counts, while building counts pass
                                // CalcKind and BoltCt.
                                temp_val2.Count = SteelFrame.zSFComBolt.Get.TempTransport(temp_val.CalcKind, temp_val.BoltCt, temp_val.BoltRow);
                                temp_val2.Def_ChartData = temp_val.Def_ChartData;
                                temp2.Add(temp_val2);
                            }

                            ChartLookups.BoltSpec temp_val3 = new ChartLookups.BoltSpec();

                            temp_val3.BoltMstID = kind.ID;
                            temp_val3.Dia = temp_val.Def_ChartData.BzMatInfo.WH;
                            temp_val3.Length = SteelFrame.zSFComBolt.CalcTempBoltLength(temp_val.Def_ChartData.BzMatInfo.FH, temp_val.Def_ChartData.BzMatInfo.WH);

                            // When the first master count equals 255, the building count comes
                            // from TempBuilding on the calculation kind and BoltCt. Any other
                            // master count is used as it is: a master count of 4 gives a building
                            // count of 4 whatever BoltCt is.
                            if (temp_val.Mst_TempBoltCt1 == 255)
                            {
                                temp_val3.Count = SteelFrame.zSFComBolt.Get.TempBuilding(temp_val.CalcKind, temp_val.BoltCt);
                                if (temp_val.GroupKind == Enums.TempBolt_GroupKind.BrcCrossPLT_V ||
                                    temp_val.GroupKind == Enums.TempBolt_GroupKind.BrcCrossPLT_H)
                                {
                                    // BrcCrossPLT groups double the computed building count, but
                                    // not a count taken from the master.
                                    temp_val3.Count *= 2;
                                }
                            }
                            else
                            {
                                temp_val3.Count = temp_val.Mst_TempBoltCt1;
                            }

                            temp_val3.Def_ChartData = temp_val.Def_ChartData;
                            temp3.Add(temp_val3);

                            break;
                        // Web-type groups get a transport spec as well as a building spec whose
                        // count adds one part for each master count.
                        case Enums.TempBolt_GroupKind.Splice_Web:
                        case Enums.TempBolt_GroupKind.Splice_Web2:
                        case Enums.TempBolt_GroupKind.Erection:
                        case Enums.TempBolt_GroupKind.Gusset2Group:

                            ChartLookups.BoltSpec temp_val4 = new ChartLookups.BoltSpec();

                            temp_val4.BoltMstID = kind.ID;
                            temp_val4.Dia = temp_val.Def_ChartData.BzMatInfo.WH;
                            temp_val4.Length = SteelFrame.zSFComBolt.CalcTempBoltLength(temp_val.Def_ChartData.BzMatInfo.FH, temp_val.Def_ChartData.BzMatInfo.WH);
                            temp_val4.Count = SteelFrame.zSFComBolt.Get.TempTransport(temp_val.CalcKind, temp_val.BoltCt, temp_val.BoltRow);
                            temp_val4.Def_ChartData = temp_val.Def_ChartData;
                            temp2.Add(temp_val4);

                            ChartLookups.BoltSpec temp_val5 = new ChartLookups.BoltSpec();

                            temp_val5.BoltMstID = kind.ID;
                            temp_val5.Dia = temp_val.Def_ChartData.BzMatInfo.WH;
                            temp_val5.Length = SteelFrame.zSFComBolt.CalcTempBoltLength(temp_val.Def_ChartData.BzMatInfo.FH, temp_val.Def_ChartData.BzMatInfo.WH);
                            if (temp_val.Mst_TempBoltCt1 == 255)
                            {
                                temp_val5.Count = SteelFrame.zSFComBolt.Get.TempBuilding(temp_val.CalcKind, temp_val.BoltCt);
                            }
                            else
                            {
                                temp_val5.Count = temp_val.Mst_TempBoltCt1;
                            }

                            // Each master count contributes itself, or a TempBuilding result when
                            // it equals 255. For example, a first count of 3 and a second count of
                            // 255 give 3 plus TempBuilding(CalcKind, BoltCt); with both at 255,
                            // that result is added twice.
                            if (temp_val.Mst_TempBoltCt2 == 255)
                            {
                                temp_val5.Count += SteelFrame.zSFComBolt.Get.TempBuilding(temp_val.CalcKind, temp_val.BoltCt);
                            }
                            else
                            {
                                temp_val5.Count += temp_val.Mst_TempBoltCt2;
                            }
                            temp_val5.Def_ChartData = temp_val.Def_ChartData;
                            temp3.Add(temp_val5);

                            break;
                        // BrcSplSheet web: the transport spec is built as for other webs, but the
                        // building count uses only the first master count.
                        case Enums.TempBolt_GroupKind.BrcSplSheet_Web:

                            ChartLookups.BoltSpec temp_val6 = new ChartLookups.BoltSpec();

                            temp_val6.BoltMstID = kind.ID;
                            temp_val6.Dia = temp_val.Def_ChartData.BzMatInfo.WH;
                            temp_val6.Length = SteelFrame.zSFComBolt.CalcTempBoltLength(temp_val.Def_ChartData.BzMatInfo.FH, temp_val.Def_ChartData.BzMatInfo.WH);
                            temp_val6.Count = SteelFrame.zSFComBolt.Get.TempTransport(temp_val.CalcKind, temp_val.BoltCt, temp_val.BoltRow);
                            temp_val6.Def_ChartData = temp_val.Def_ChartData;
                            temp2.Add(temp_val6);

                            ChartLookups.BoltSpec temp_val7 = new ChartLookups.BoltSpec();

                            temp_val7.BoltMstID = kind.ID;
                            temp_val7.Dia = temp_val.Def_ChartData.BzMatInfo.WH;
                            temp_val7.Length = SteelFrame.zSFComBolt.CalcTempBoltLength(temp_val.Def_ChartData.BzMatInfo.FH, temp_val.Def_ChartData.BzMatInfo.WH);

                            if (temp_val.Mst_TempBoltCt1 == 255)
                            {
                                temp_val7.Count = SteelFrame.zSFComBolt.Get.TempBuilding(temp_val.CalcKind, temp_val.BoltCt);
                                // A computed building count is doubled here, as for BrcCrossPLT; a
                                // master count is taken unchanged.
                                temp_val7.Count *= 2;
                            }
                            else
                            {
                                temp_val7.Count = temp_val.Mst_TempBoltCt1;
                            }

                            temp_val7.Def_ChartData = temp_val.Def_ChartData;
                            temp3.Add(temp_val7);
                            break;
                        // SplitT_Gusset and OtherJoint groups get only a building spec, from the
                        // first master count or from TempBuilding; no transport row is produced
                        // for them.
                        case Enums.TempBolt_GroupKind.SplitT_Gusset:
                        case Enums.TempBolt_GroupKind.OtherJoint:

                            ChartLookups.BoltSpec temp_val8 = new ChartLookups.BoltSpec();

                            temp_val8.BoltMstID = kind.ID;
                            temp_val8.Dia = temp_val.Def_ChartData.BzMatInfo.WH;
                            temp_val8.Length = SteelFrame.zSFComBolt.CalcTempBoltLength(temp_val.Def_ChartData.BzMatInfo.FH, temp_val.Def_ChartData.BzMatInfo.WH);

                            if (temp_val.Mst_TempBoltCt1 == 255)
                            {
                                temp_val8.Count = SteelFrame.zSFComBolt.Get.TempBuilding(temp_val.CalcKind, temp_val.BoltCt);
                            }
                            else
                            {
                                temp_val8.Count = temp_val.Mst_TempBoltCt1;
                            }
                            temp_val8.Def_ChartData = temp_val.Def_ChartData;
                            temp3.Add(temp_val8);

                            break;
                    }
                }

                // Item_Connect stays null when the joint has no Connect record. Rows are still
                // returned in that case but are not registered anywhere.
                ChartTypes.Connect Item_Connect = null;
                if (!(dic_Info_to_Connect.TryGetValue(info, out Item_Connect)))
                    Item_Connect = null;

                // Two passes: gt 0 emits transport rows from temp2, and gt 1 emits building rows
                // from temp3.
                for (int gt = 0; gt < 2; gt++)
                {
                    List<ChartLookups.BoltSpec> target;
                    if (gt == 0)
                        target = temp2;
                    else
                        target = temp3;

                    for (int b = 0; b < target.Count; b++)
                    {
                        ChartLookups.BoltSpec temp_val = target[b];

                        // A spec with a zero count produces no row and takes no ID.
                        if (temp_val.Count == 0)
                            continue;

                        SteelFrame.zSFComBolt.typ.Kind zSFBolt;
                        // The bolt master is resolved again from BoltMstID. Its material kind,
                        // standard and name fill the row's material and bolt info.
                        SteelFrame.zSFComBolt.Get.KindByID(temp_val.BoltMstID, out zSFBolt);

                        ChartTypes.ChartData temp_dc = new ChartTypes.ChartData();
                        // The template ChartData is copied so the new row inherits its other
                        // fields. The steps below then overwrite the material, count, amounts and
                        // part.
                        temp_val.Def_ChartData.Copy(ref temp_dc);
                        // IDs are negative and encode the pass and the position: gt 0 gives -100 -
                        // b and gt 1 gives -200 - b. So the first building row is -200 and the
                        // third transport row is -102. The two ranges stay apart while temp2 holds
                        // at most 100 specs.
                        temp_dc.ID = (-gt - 1) * 100 - b;
                        temp_dc.BzMatInfo = new SteelFrame.BarModel.BarTypes.Material();
                        temp_dc.BzMatInfo.Kind = zSFBolt.ComMatKindID;
                        SteelFrame.zSFComMaterial.CommonMaterialTypes.Kind kind1;
                        // The shape comes from the common material kind of the bolt master, and
                        // both standards take the bolt master's material standard.
                        SteelFrame.zSFComMaterial.Get.Kind(zSFBolt.ComMatKindID, out kind1);
                        temp_dc.BzMatInfo.Shape = kind1.ShapeID;
                        temp_dc.BzMatInfo.StdF = zSFBolt.ComMatStdID;
                        temp_dc.BzMatInfo.StdW = zSFBolt.ComMatStdID;
                        temp_dc.BzMatInfo.WH = temp_val.Dia;
                        temp_dc.BzMatInfo.FH = temp_val.Length;
                        // Size is built from M, the diameter, x, and the length after
                        // Geometry.CommonUtil.Round2 with argument 1. A diameter of 20, for
                        // example, gives a string starting M20x.
                        temp_dc.BzMatInfo.Size = "M" + temp_val.Dia.ToString() + "x" + Geometry.CommonUtil.Round2(temp_val.Length, 1).ToString();
                        temp_dc.Num = temp_val.Count;
                        // LoadMaterialUnits receives BzMatInfo by reference after its fields are
                        // set. The mass and area lines below read UnitMass and UnitArea from it,
                        // so this call must stay before them.
                        this.LoadMaterialUnits(ref temp_dc.BzMatInfo);
                        // Mass and area scale with the count: a unit mass of 0.3 and Num 10 give
                        // Mass 3. The real values are set equal to the computed ones.
                        temp_dc.Mass = temp_dc.BzMatInfo.UnitMass * temp_dc.Num;
                        temp_dc.MassReal = temp_dc.Mass;
                        temp_dc.Area = (temp_dc.BzMatInfo.UnitArea * temp_dc.Num);
                        temp_dc.AreaReal = temp_dc.Area;
                        // The pass decides the part: PreBoltTransport for rows from temp2 and
                        // PreBoltBuild for rows from temp3.
                        if (gt == 0)
                        {
                            temp_dc.Parts = ChartEnums.Parts.PreBoltTransport;
                        }
                        else
                        {
                            temp_dc.Parts = ChartEnums.Parts.PreBoltBuild;
                        }
                        // BoltSyu takes the bolt master's name and BoltKind its common material
                        // kind, matching the material set above.
                        temp_dc.BoltInfo.BoltSyu = zSFBolt.Name;
                        temp_dc.BoltInfo.BoltKind = zSFBolt.ComMatKindID;
                        temp_dc.TTK_Key = null;
                        DCList.Add(temp_dc);

                        // With a Connect record, each row's ID is appended to its BoltID list. A
                        // Bolt record linking the row is added only when the joint has a nonzero
                        // name ID.
                        if (Item_Connect != null)
                        {
                            Item_Connect.BoltID.Add(temp_dc.ID);

                            // GetDataNameId is called for each row with the same inputs. A result
                            // of 0 skips the Bolt record, but the row ID is still in BoltID.
                            int set_id = GetDataNameId(basisInfo.zLNSFDLiner, info);

                            if (set_id != 0)
                            {
                                ChartTypes.Bolt TempBolt = new ChartTypes.Bolt();
                                TempBolt.BoltID = temp_dc.ID;
                                TempBolt.JointID = set_id;
                                // The Bolt record ties the row ID to the joint's name ID and to a
                                // DataInfo constructed from info.
                                TempBolt.DataInfo = new zLNSFDLiner.Types.DataInfo(info);
                                Item_Connect.Bolt.Add(TempBolt);
                            }
                        }
                    }

                }
            }
            #endregion
        }
    }
}
