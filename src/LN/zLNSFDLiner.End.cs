/*
 * Rebuilds the lookup tables held in the mcolEnd_ fields of zLNSFDLiner from the current object
 * collections: grids, keyplans, materials, joints, bolts and the various Sec items. End runs a
 * fixed series of blocks. Each block clears its table, walks one collection by index, skips null
 * entries and groups IDs under a key, which is either an integer ID or a Types.DataInfo. Some
 * blocks then reorder their grouped lists by position along a straight material. The
 * bolt-to-material block reads mcolEnd_BoltConnect_ConData, so it must run after the block that
 * fills that map. Because every table is cleared first, End can be called again after the
 * collections change.
 */
namespace LN
{
    using System;
    using System.Collections.Generic;
    
    public partial class zLNSFDLiner
    {
        /// <summary>
        /// 終了処理
        /// ポインタを再構築すること
        /// </summary>
        public void End()
        {
            #region "CAD非表示"
            // Clearing first makes End repeatable: the hidden grid set is rebuilt from the current
            // HideKeyplan data on each call instead of piling up IDs from earlier calls.
            mcolEnd_HideGridID.Clear();
            int i, i2, i3;
            Types.HideKeyplan THideKeyplan;
            // Builds the union of the Hide_GridID lists of every HideKeyplan. A grid listed by
            // several HideKeyplans may be added more than once, but the set is only tested with
            // Contains below, so repeats do not change the result.
            for (i = 0; i < this.mcolHideKeyplan.Count; i++)
            {
                THideKeyplan = this.mcolHideKeyplan.GetIndex(i);
                if (THideKeyplan != null)
                {
                    for (i2 = 0; i2 < THideKeyplan.Hide_GridID.Count; i2++)
                    {
                        this.mcolEnd_HideGridID.Add(THideKeyplan.Hide_GridID[i2]);
                    }
                }
            }

            mcolEnd_HideKeyplanID.Clear();
            // Local table from keyplan ID to the IDs of every grid that references it, so that
            // each keyplan can be judged by all of its grids at once.
            Dictionary<int, List<int>> TKeyplan_GridIDs = new Dictionary<int, List<int>>();
            Types.Grid TGrid;
            List<int> GridIDs;
            List<int> GridIDs2;
            for (i = 0; i < this.mcolGrid.Count; i++)
            {
                TGrid = this.mcolGrid.GetIndex(i);
                if (TGrid != null)
                {
                    // A grid is filed under both KeyID1 and KeyID2, so one grid counts toward two
                    // keyplans. If both IDs are equal, the grid ID lands twice in one list, which
                    // the all-hidden test below tolerates.
                    if (!TKeyplan_GridIDs.TryGetValue(TGrid.KeyID1, out GridIDs))
                    {
                        GridIDs = new List<int>();
                        TKeyplan_GridIDs.Add(TGrid.KeyID1, GridIDs);
                    }
                    GridIDs.Add(TGrid.ID);

                    if (!TKeyplan_GridIDs.TryGetValue(TGrid.KeyID2, out GridIDs2))
                    {
                        GridIDs2 = new List<int>();
                        TKeyplan_GridIDs.Add(TGrid.KeyID2, GridIDs2);
                    }
                    GridIDs2.Add(TGrid.ID);
                }
            }

            Types.Keyplan TKeyplan;
            bool Hide;
            // A keyplan is hidden only when every grid that references it is hidden. For example,
            // if grids 10 and 11 reference keyplan 5, hidden grids {10} leave it visible and
            // hidden grids {10, 11} hide it. A keyplan that no grid references has no entry in
            // TKeyplan_GridIDs and is never hidden.
            for (i = 0; i < this.mcolKeyplan.Count; i++)
            {
                TKeyplan = this.mcolKeyplan.GetIndex(i);
                if (TKeyplan != null)
                {
                    if (TKeyplan_GridIDs.TryGetValue(TKeyplan.ID, out GridIDs))
                    {
                        Hide = true;
                        for (i3 = 0; i3 < GridIDs.Count; i3++)
                        {
                            // Stops at the first grid that is not hidden, because one visible grid
                            // is enough to keep the keyplan shown.
                            if (!this.mcolEnd_HideGridID.Contains(GridIDs[i3]))
                            {
                                Hide = false;
                                break;
                            }
                        }

                        if (Hide)
                        {
                            this.mcolEnd_HideKeyplanID.Add(TKeyplan.ID);
                        }
                    }
                }
            }
            #endregion

            #region "部材と接続データの接続関係"
            // Builds a map from connection data to the materials attached to it. Each entry is
            // tagged Start when it came from the material's main side and End when it came from
            // the sub side.
            mcolEnd_Material_ConData.Clear();
            Types.Material TMaterial;
            List<Types.DataInfo> ConMain;
            List<Types.DataInfo> ConSub;
            List<Types.JointConnect> TMember;
            Types.MaterialConnect TMaterialConnect;
            Types.JointT TJointT;
            Types.Plate TPlate;
            List<Types.DataInfo> ConData1;
            List<Types.DataInfo> ConData2;
            List<Types.JointConnect> TMember2;
            Types.JointConnect TMain;
            Types.JointConnect TSub;
            int i4;
            for (i = 0; i < this.mcolMaterial.Count; i++)
            {
                // Materials are fetched through msubReference by index, and null slots are
                // skipped. The same pattern is used by every block below.
                this.msubReference(ref this.mcolMaterial, Enums.IDKind.Index, i, out TMaterial);
                if (TMaterial != null)
                {
                    ConMain = new List<Types.DataInfo>();
                    ConSub = new List<Types.DataInfo>();

                    // A material whose first part has no plates takes its connections from the LF
                    // and RG end joints. Otherwise the connections come from the plates of all its
                    // parts.
                    if (TMaterial.Parts[0].Plate.Count == 0)
                    {
                        // Pass 0 reads the LF end and feeds ConMain, and pass 1 reads the RG end
                        // and feeds ConSub. Only a JointT end whose Kind is Weld or WeldAuto
                        // contributes, and it contributes that joint's ConMain, so each list gets
                        // at most one entry here.
                        for (i2 = 0; i2 < 2; i2++)
                        {
                            if (i2 == 0)
                            {
                                TMaterialConnect = TMaterial.LF;
                            }
                            else
                            {
                                TMaterialConnect = TMaterial.RG;
                            }

                            if (TMaterialConnect.Joint.Type == Enums.DataType.JointT)
                            {
                                this.msubReference(ref this.mcolJointT, Enums.IDKind.ID, TMaterialConnect.Joint.ID, out TJointT);
                                if (TJointT != null)
                                {
                                    if (TJointT.Kind == Enums.JointTKind.Weld || TJointT.Kind == Enums.JointTKind.WeldAuto)
                                    {
                                        if (i2 == 0)
                                        {
                                            ConMain.Add(new Types.DataInfo(TJointT.ConMain));
                                        }
                                        else
                                        {
                                            // For the RG end the joint's ConMain is placed in
                                            // ConSub. The edge tag written later depends on which
                                            // list holds the value, not on the joint field it came
                                            // from.
                                            ConSub.Add(new Types.DataInfo(TJointT.ConMain));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        for (i2 = 0; i2 < TMaterial.Parts.Count; i2++)
                        {
                            for (i3 = 0; i3 < TMaterial.Parts[i2].Plate.Count; i3++)
                            {
                                TPlate = TMaterial.Parts[i2].Plate[i3];
                                // msubGet_ConData_MaterialPlate returns two lists per plate: the
                                // first feeds ConMain and the second feeds ConSub. The Contains
                                // checks stop repeats when several plates report the same
                                // connection data, so the material is recorded once per key and
                                // side.
                                this.msubGet_ConData_MaterialPlate(ref TPlate, out ConData1, out ConData2);
                                for (i4 = 0; i4 < ConData1.Count; i4++)
                                {
                                    if (!ConMain.Contains(ConData1[i4]))
                                    {
                                        ConMain.Add(ConData1[i4]);
                                    }
                                }

                                for (i4 = 0; i4 < ConData2.Count; i4++)
                                {
                                    if (!ConSub.Contains(ConData2[i4]))
                                    {
                                        ConSub.Add(ConData2[i4]);
                                    }
                                }
                            }
                        }
                    }

                    // Each main-side connection gets a new JointConnect holding this material's ID
                    // and MaterialEdge.Start. The list for a key is created on first use and then
                    // shared by all materials attached to that key.
                    for (i2 = 0; i2 < ConMain.Count; i2++)
                    {
                        if (!this.mcolEnd_Material_ConData.TryGetValue(ConMain[i2], out TMember))
                        {
                            TMember = new List<Types.JointConnect>();
                            this.mcolEnd_Material_ConData.Add(ConMain[i2], TMember);
                        }
                        TMain = new Types.JointConnect();
                        TMain.ID = TMaterial.ID;
                        TMain.Edge = Enums.MaterialEdge.Start;
                        TMember.Add(TMain);
                    }

                    // Sub-side connections are recorded the same way but tagged MaterialEdge.End.
                    // A connection that appears in both ConMain and ConSub gives the material two
                    // entries under that key, one per edge.
                    for (i2 = 0; i2 < ConSub.Count; i2++)
                    {
                        if (!this.mcolEnd_Material_ConData.TryGetValue(ConSub[i2], out TMember2))
                        {
                            TMember2 = new List<Types.JointConnect>();
                            this.mcolEnd_Material_ConData.Add(ConSub[i2], TMember2);
                        }
                        TSub = new Types.JointConnect();
                        TSub.ID = TMaterial.ID;
                        TSub.Edge = Enums.MaterialEdge.End;
                        TMember2.Add(TSub);
                    }
                }
            }
            #endregion

            #region "継手と接続データの接続関係"
            // Maps connection data to the IDs of JointT objects, taken from one qualifying plate
            // of each joint.
            mcolEnd_JointT_ConData.Clear();
            Types.JointT TJointT2;
            List<int> TJointT_ID;
            for (i = 0; i < this.mcolJointT.Count; i++)
            {
                this.msubReference(ref this.mcolJointT, Enums.IDKind.Index, i, out TJointT2);
                if (TJointT2!=null)
                {
                    // Only these eight joint kinds take part. Joints of any other kind never
                    // appear in mcolEnd_JointT_ConData.
                    if (TJointT2.Kind == Enums.JointTKind.Gst || TJointT2.Kind == Enums.JointTKind.Gs2 ||
                        TJointT2.Kind == Enums.JointTKind.BrcSheet || TJointT2.Kind == Enums.JointTKind.BrcReady ||
                        TJointT2.Kind == Enums.JointTKind.BrcSplSheet || TJointT2.Kind == Enums.JointTKind.BrcCrossPLT ||
                        TJointT2.Kind == Enums.JointTKind.StrutGusset || TJointT2.Kind == Enums.JointTKind.Sp_PLT)
                    {
                        TPlate = null;
                        // Only the first plate of kind Gusset, Brace_Sheet or ReadyBraceSheet is
                        // used, and later matching plates are ignored. TPlate is reset to null
                        // beforehand, so a joint with no such plate is skipped.
                        for (i2 = 0; i2 < TJointT2.Plate.Count; i2++)
                        {
                            if (TJointT2.Plate[i2].Kind == Enums.PlateKind.Gusset ||
                                TJointT2.Plate[i2].Kind == Enums.PlateKind.Brace_Sheet ||
                                TJointT2.Plate[i2].Kind == Enums.PlateKind.ReadyBraceSheet)
                            {
                                TPlate = TJointT2.Plate[i2];
                                break;
                            }
                        }
                        if (TPlate != null)
                        {
                            // Every connection data entry returned for that plate lists this
                            // joint's ID, so one joint can appear under several keys.
                            this.msubGet_ConData_Plate(ref TPlate, out ConData1);

                            for (i2 = 0; i2 < ConData1.Count; i2++)
                            {
                                if (!this.mcolEnd_JointT_ConData.TryGetValue(ConData1[i2], out TJointT_ID))
                                {
                                    TJointT_ID = new List<int>();
                                    this.mcolEnd_JointT_ConData.Add(ConData1[i2], TJointT_ID);
                                }
                                TJointT_ID.Add(TJointT2.ID);
                            }
                        }
                    }
                }
            }
            #endregion

            #region "複数BrcPLT&接続データの接続関係"
            // Maps Material-typed DataInfo keys to the IDs of the JointLink objects that name that
            // material as ConMainID or ConSubID.
            mcolEnd_JointLink_ConData.Clear();
            Types.JointLink TJointLink;
            List<int> TJointLink_ID;

            for (i = 0; i < this.mcolJointLink.Count; i++)
            {
                this.msubReference(ref this.mcolJointLink, Enums.IDKind.Index, i, out TJointLink);
                if (TJointLink != null)
                {
                    // The two keys are built here from ConMainID and ConSubID. When both IDs are
                    // equal, the link ID is appended twice to the same list.
                    ConData1 = new List<Types.DataInfo>();
                    ConData1.Add(new Types.DataInfo(Enums.DataType.Material, TJointLink.ConMainID));
                    ConData1.Add(new Types.DataInfo(Enums.DataType.Material, TJointLink.ConSubID));

                    for (i2 = 0; i2 < ConData1.Count; i2++)
                    {
                        if (!mcolEnd_JointLink_ConData.TryGetValue(ConData1[i2], out TJointLink_ID))
                        {
                            TJointLink_ID = new List<int>();
                            mcolEnd_JointLink_ConData.Add(ConData1[i2], TJointLink_ID);
                        }
                        TJointLink_ID.Add(TJointLink.ID);
                    }
                }
            }
            #endregion

            #region "複合継手と接続データの接続関係"
            // Uses the same scheme as the JointT block, limited to BraceSheet and Gst_BraceSheet
            // combos and to the first plate of either matching combo plate kind.
            mcolEnd_JointCombo_ConData.Clear();
            Types.JointCombo TJointCombo;
            List<int> TJointCombo_ID;
            for (i = 0; i < this.mcolJointCombo.Count; i++)
            {
                this.msubReference(ref this.mcolJointCombo, Enums.IDKind.Index, i, out TJointCombo);
                if (TJointCombo != null)
                {
                    if (TJointCombo.Kind == Enums.JointComboKind.BraceSheet || TJointCombo.Kind == Enums.JointComboKind.Gst_BraceSheet)
                    {
                        TPlate = null;
                        for (i2 = 0; i2 < TJointCombo.Plate.Count; i2++)
                        {
                            if (TJointCombo.Plate[i2].Kind == Enums.PlateKind.JointCombo_BraceSheet ||
                                TJointCombo.Plate[i2].Kind == Enums.PlateKind.JointCombo_Gst_BraceSheet)
                            {
                                TPlate = TJointCombo.Plate[i2];
                                break;
                            }
                        }
                        if (TPlate != null)
                        {
                            this.msubGet_ConData_Plate(ref TPlate, out ConData1);

                            for (i2 = 0; i2 < ConData1.Count; i2++)
                            {
                                if (!this.mcolEnd_JointCombo_ConData.TryGetValue(ConData1[i2], out TJointCombo_ID))
                                {
                                    TJointCombo_ID = new List<int>();
                                    this.mcolEnd_JointCombo_ConData.Add(ConData1[i2], TJointCombo_ID);
                                }
                                TJointCombo_ID.Add(TJointCombo.ID);
                            }
                        }
                    }
                }
            }
            #endregion

            #region "リブPLと材料の接続関係"
            // Groups rib stiffener IDs by their integer ConID rather than by a DataInfo. Within
            // each list, order follows the collection's index order.
            mcolEnd_RibStiffener_MaterialID.Clear();
            Types.RibStiffener TRibStiffener;
            List<int> TRibStiffener_ID;

            for (i = 0; i < this.mcolRibStiffener.Count; i++)
            {
                this.msubReference(ref this.mcolRibStiffener, Enums.IDKind.Index, i, out TRibStiffener);
                if (TRibStiffener != null)
                {
                    if (!this.mcolEnd_RibStiffener_MaterialID.TryGetValue(TRibStiffener.ConID, out TRibStiffener_ID))
                    {
                        TRibStiffener_ID = new List<int>();
                        this.mcolEnd_RibStiffener_MaterialID.Add(TRibStiffener.ConID, TRibStiffener_ID);
                    }
                    TRibStiffener_ID.Add(TRibStiffener.ID);
                }
            }
            #endregion

            #region "継手サポートと材料の接続関係"
            // Support joints are grouped by ConSubID, in collection order.
            mcolEnd_JointSup_MaterialID.Clear();
            Types.JointSup TJointSup;
            List<int> TMaterial_ID;

            for (i = 0; i < this.mcolJointSup.Count; i++)
            {
                this.msubReference(ref this.mcolJointSup, Enums.IDKind.Index, i, out TJointSup);
                if (TJointSup != null)
                {
                    if (!this.mcolEnd_JointSup_MaterialID.TryGetValue(TJointSup.ConSubID, out TMaterial_ID))
                    {
                        TMaterial_ID = new List<int>();
                        this.mcolEnd_JointSup_MaterialID.Add(TJointSup.ConSubID, TMaterial_ID);
                    }
                    TMaterial_ID.Add(TJointSup.ID);
                }
            }
            #endregion

            #region "ボルト接続と接続データの接続関係"
            // Two indexes are filled in one pass: bolt connect IDs grouped by BoltID and grouped
            // by ConData. The bolt-to-material block below reads mcolEnd_BoltConnect_ConData, so
            // this block has to run first.
            mcolEnd_BoltConnect_BoltID.Clear();
            mcolEnd_BoltConnect_ConData.Clear();
            Types.BoltConnect TBoltConnect;
            List<int> TBoltConnect_ID;
            for (i = 0; i < this.mcolBoltConnect.Count; i++)
            {
                this.msubReference(ref this.mcolBoltConnect, Enums.IDKind.Index, i, out TBoltConnect);
                if (TBoltConnect != null)
                {
                    if (!this.mcolEnd_BoltConnect_BoltID.TryGetValue(TBoltConnect.BoltID, out TBoltConnect_ID))
                    {
                        TBoltConnect_ID = new List<int>();
                        this.mcolEnd_BoltConnect_BoltID.Add(TBoltConnect.BoltID, TBoltConnect_ID);
                    }
                    TBoltConnect_ID.Add(TBoltConnect.ID);

                    // TBoltConnect_ID is reused for the second map. The first list is already
                    // stored in its dictionary, so reassigning the variable leaves it intact.
                    if (!this.mcolEnd_BoltConnect_ConData.TryGetValue(TBoltConnect.ConData, out TBoltConnect_ID))
                    {
                        TBoltConnect_ID = new List<int>();
                        this.mcolEnd_BoltConnect_ConData.Add(TBoltConnect.ConData, TBoltConnect_ID);
                    }
                    TBoltConnect_ID.Add(TBoltConnect.ID);
                }
            }
            #endregion

            #region "ボルト接続と材料の接続関係"
            mcolEnd_BoltConnect_MaterialID.Clear();
            // Local index of bolt IDs per BaseData. HashSets give quick membership tests in the
            // classification loop and absorb duplicate bolt IDs.
            Dictionary<Types.DataInfo, HashSet<int>> TConData_BoltIDs = new Dictionary<Types.DataInfo, HashSet<int>>();
            Types.Bolt TBolt;
            HashSet<int> TBoltIDs;
            for (i = 0; i < mcolBolt.Count; i++)
            {
                this.msubReference(ref this.mcolBolt, Enums.IDKind.Index, i, out TBolt);
                if (TBolt != null)
                {
                    if (!TConData_BoltIDs.TryGetValue(TBolt.BaseData, out TBoltIDs))
                    {
                        TBoltIDs = new HashSet<int>();
                        TConData_BoltIDs.Add(TBolt.BaseData, TBoltIDs);
                    }
                    TBoltIDs.Add(TBolt.ID);
                }
            }

            List<int> TBoltConnect_IDs = new List<int>();
            List<int> TBoltConnect_IDs2;
            List<int> TBoltConnect_IDs3;
            bool Ret_1;
            Boolean Ret_2;
            Boolean Ret_3;
            HashSet<int> TBoltIDs2;
            HashSet<int> TBoltIDs3;
            Types.BoltConnect TBoltConnect2;
            // For each material, collects the bolt connects attached to it and splits them into
            // left-end, right-end and other groups. The groups are stored as one
            // BoltConnect_Material under the material ID.
            for (i = 0; i < mcolMaterial.Count; i++)
            {
                this.msubReference(ref this.mcolMaterial, Enums.IDKind.Index, i, out TMaterial);
                if (TMaterial != null)
                {
                    // This one list is reused and cleared for every material. The lists returned
                    // by TryGetValue belong to the map and are only read through AddRange.
                    TBoltConnect_IDs.Clear();
                    // Bolt connects can be attached to the material as a whole (DataType.Material
                    // with the material ID) or to an end (DataType.MaterialEx with the LF or RG
                    // EdgeID). All three sources are merged into TBoltConnect_IDs.
                    Ret_1 = this.mcolEnd_BoltConnect_ConData.TryGetValue(new Types.DataInfo(Enums.DataType.Material, TMaterial.ID),
                        out TBoltConnect_IDs2);
                    if (Ret_1) TBoltConnect_IDs.AddRange(TBoltConnect_IDs2);
                    // An EdgeID of zero means no MaterialEx lookup is made for that end.
                    if (TMaterial.LF.EdgeID != 0)
                    {
                        Ret_2 = this.mcolEnd_BoltConnect_ConData.TryGetValue(new Types.DataInfo(Enums.DataType.MaterialEx, TMaterial.LF.EdgeID),
                            out TBoltConnect_IDs3);
                        if (Ret_2) TBoltConnect_IDs.AddRange(TBoltConnect_IDs3);
                    }
                    if (TMaterial.RG.EdgeID != 0)
                    {
                        Ret_3 = this.mcolEnd_BoltConnect_ConData.TryGetValue(new Types.DataInfo(Enums.DataType.MaterialEx, TMaterial.RG.EdgeID),
                            out TBoltConnect_IDs3);
                        if (Ret_3) TBoltConnect_IDs.AddRange(TBoltConnect_IDs3);
                    }

                    // Materials with no bolt connects get no entry at all. Readers must therefore
                    // expect a missing key rather than an empty BoltConnect_Material.
                    if (TBoltConnect_IDs.Count != 0)
                    {
                        // Bolts whose BaseData equals the LF joint mark the left end. If no bolt
                        // is based on that joint, an empty set is used so the Contains tests below
                        // simply fail.
                        if (!TConData_BoltIDs.TryGetValue(TMaterial.LF.Joint, out TBoltIDs2))
                        {
                            TBoltIDs2 = new HashSet<int>();
                        }

                        if (!TConData_BoltIDs.TryGetValue(TMaterial.RG.Joint, out TBoltIDs3))
                        {
                            TBoltIDs3 = new HashSet<int>();
                        }

                        MaterialTypes.BoltConnect_Material TBoltConnect_Material = new MaterialTypes.BoltConnect_Material();
                        for (i2 = 0; i2 < TBoltConnect_IDs.Count; i2++)
                        {
                            this.msubReference(ref this.mcolBoltConnect, Enums.IDKind.ID, TBoltConnect_IDs[i2],
                                out TBoltConnect2);

                            // Left is checked before right, so a bolt found in both sets counts as
                            // Lf only. A bolt in neither set goes to Etc. For example, with LF
                            // joint bolts {7} and RG joint bolts {8}, connects with BoltID 7, 8
                            // and 9 go to Lf, Rg and Etc.
                            if (TBoltIDs2.Contains(TBoltConnect2.BoltID))
                            {
                                TBoltConnect_Material.Lf_BoltConnectID.Add(TBoltConnect2.ID);
                            }
                            else if (TBoltIDs3.Contains(TBoltConnect2.BoltID))
                            {
                                TBoltConnect_Material.Rg_BoltConnectID.Add(TBoltConnect2.ID);
                            }
                            else
                            {
                                TBoltConnect_Material.Etc_BoltConnectID.Add(TBoltConnect2.ID);
                            }
                        }

                        mcolEnd_BoltConnect_MaterialID.Add(TMaterial.ID, TBoltConnect_Material);
                    }
                }
            }
            #endregion

            #region "材料間壁と材料の接続関係"
            // Groups WallAnother IDs by ConID, then reorders each group of more than one by
            // position along its straight material.
            mcolEnd_WallAnother_MaterialID.Clear();
            Types.WallAnother TWallAnother;
            List<int> TWallAnother_ID;

            for (i = 0; i < this.mcolWallAnother.Count; i++)
            {
                this.msubReference(ref this.mcolWallAnother, Enums.IDKind.Index, i, out TWallAnother);
                if (TWallAnother != null)
                {
                    if (!this.mcolEnd_WallAnother_MaterialID.TryGetValue(TWallAnother.ConID, out TWallAnother_ID))
                    {
                        TWallAnother_ID = new List<int>();
                        this.mcolEnd_WallAnother_MaterialID.Add(TWallAnother.ConID, TWallAnother_ID);
                    }
                    TWallAnother_ID.Add(TWallAnother.ID);
                }
            }

            Types.Material TMaterial2;
            Types.MaterialCoord Coord;
            Geometry.zDLAffine3D Affin;
            double Angle;
            double HorAngle;
            List<Geometry.zDLSort<int, double>> TSort;
            Types.WallAnother TWallAnother2;
            double Pos;
            Geometry.zDL_3DPoint ZP;
            // Only the value lists are cleared and refilled, not the dictionary itself, so the
            // foreach over mcolEnd_WallAnother_MaterialID stays valid. Single-member groups,
            // materials not found and non-straight materials keep collection order.
            foreach (KeyValuePair<int, List<int>> Dir in this.mcolEnd_WallAnother_MaterialID)
            {
                if (Dir.Value.Count > 1)
                {
                    this.msubReference(ref this.mcolMaterial, Enums.IDKind.ID, Dir.Key, out TMaterial2);
                    if (TMaterial2 != null)
                    {
                        if (TMaterial2.LineKind == Enums.MaterialCoordKind.Straight)
                        {
                            // The transform moves the core start point Ps to the origin, rotates
                            // about Z by the negated XY angle of the line Ps to Pe, then rotates
                            // about Y by HorAngle.
                            Coord = (Types.MaterialCoord)TMaterial2.Coord;
                            Affin = new Geometry.zDLAffine3D();
                            Angle = Geometry.Geometry3D.Angle.Line(ref Coord.Core.Ps, ref Coord.Core.Pe,
                                Geometry.Geometry3D.enm.ConvPlane.XY);
                            HorAngle = Geometry.Geometry3D.Angle.PlaneXY_Z(ref Coord.Core.Ps, ref Coord.Core.Pe);
                            Affin.Move(-Coord.Core.Ps.X, -Coord.Core.Ps.Y, -Coord.Core.Ps.Z);
                            Affin.RotateZ(-Angle);
                            Affin.RotateY(HorAngle);

                            TSort = new List<Geometry.zDLSort<int, double>>();
                            for (i2 = 0; i2 < Dir.Value.Count; i2++)
                            {
                                this.msubReference(ref this.mcolWallAnother, Enums.IDKind.ID, Dir.Value[i2],
                                    out TWallAnother2);
                                // The wall's Core point is run through the transform, and its
                                // resulting X is taken as the sort key.
                                ZP = new Geometry.zDL_3DPoint(ref TWallAnother2.Core);
                                Affin.ConvertDirect(ref ZP);
                                Pos = ZP.X;

                                TSort.Add(new Geometry.zDLSort<int, double>(TWallAnother2.ID, Pos));
                            }

                            // Sorted by zDLSort's own comparison. The IDs are then written back in
                            // that order into the same list the dictionary holds.
                            TSort.Sort();
                            Dir.Value.Clear();
                            for (i2 = 0; i2 < TSort.Count; i2++)
                            {
                                Dir.Value.Add(TSort[i2].Data);
                            }
                        }
                    }
                }
            }
            #endregion

            #region "簪と材料の接続関係"
            // SecKanzashi items follow the wall scheme: grouped by ConID, and groups larger than
            // one on a straight material are reordered by the transformed X of Coord.Core.
            mcolEnd_SecKanzashi_MaterialID.Clear();
            Types.SecKanzashi TSecKanzashi;
            List<int> TSecKanzashi_ID;

            for (i = 0; i < this.mcolSecKanzashi.Count; i++)
            {
                this.msubReference(ref this.mcolSecKanzashi, Enums.IDKind.Index, i, out TSecKanzashi);
                if (TSecKanzashi != null)
                {
                    if (!this.mcolEnd_SecKanzashi_MaterialID.TryGetValue(TSecKanzashi.ConID, out TSecKanzashi_ID))
                    {
                        TSecKanzashi_ID = new List<int>();
                        this.mcolEnd_SecKanzashi_MaterialID.Add(TSecKanzashi.ConID, TSecKanzashi_ID);
                    }
                    TSecKanzashi_ID.Add(TSecKanzashi.ID);
                }
            }

            Types.Material TMaterial3;
            Types.MaterialCoord Coord3;
            Geometry.zDLAffine3D Affin3;
            double Angle3;
            double HorAngle3;
            List<Geometry.zDLSort<int, double>> TSort3;
            Types.SecKanzashi TSecKanzashi2;
            double Pos3;
            Geometry.zDL_3DPoint ZP3;
            // This uses the same transform as the wall block, built from the material's core line
            // Ps to Pe. Only the point read from each item differs.
            foreach (KeyValuePair<int, List<int>> Dir in this.mcolEnd_SecKanzashi_MaterialID)
            {
                if (Dir.Value.Count > 1)
                {
                    this.msubReference(ref this.mcolMaterial, Enums.IDKind.ID, Dir.Key, out TMaterial3);
                    if (TMaterial3 != null)
                    {
                        if (TMaterial3.LineKind == Enums.MaterialCoordKind.Straight)
                        {
                            Coord3 = (Types.MaterialCoord)TMaterial3.Coord;
                            Affin3 = new Geometry.zDLAffine3D();
                            Angle3 = Geometry.Geometry3D.Angle.Line(ref Coord3.Core.Ps, ref Coord3.Core.Pe,
                                Geometry.Geometry3D.enm.ConvPlane.XY);
                            HorAngle3 = Geometry.Geometry3D.Angle.PlaneXY_Z(ref Coord3.Core.Ps, ref Coord3.Core.Pe);
                            Affin3.Move(-Coord3.Core.Ps.X, -Coord3.Core.Ps.Y, -Coord3.Core.Ps.Z);
                            Affin3.RotateZ(-Angle3);
                            Affin3.RotateY(HorAngle3);

                            TSort3 = new List<Geometry.zDLSort<int, double>>();
                            for (i2 = 0; i2 < Dir.Value.Count; i2++)
                            {
                                this.msubReference(ref this.mcolSecKanzashi, Enums.IDKind.ID, Dir.Value[i2],
                                    out TSecKanzashi2);
                                ZP3 = new Geometry.zDL_3DPoint(ref TSecKanzashi2.Coord.Core);
                                Affin3.ConvertDirect(ref ZP3);
                                Pos3 = ZP3.X;

                                TSort3.Add(new Geometry.zDLSort<int, double>(TSecKanzashi2.ID, Pos3));
                            }

                            TSort3.Sort();
                            Dir.Value.Clear();
                            for (i2 = 0; i2 < TSort3.Count; i2++)
                            {
                                Dir.Value.Add(TSort3[i2].Data);
                            }
                        }
                    }
                }
            }
            #endregion

            #region "スリーブと材料の接続関係"
            // Sleeves are grouped by ConID and sorted like the walls. Here the whole CoreLine is
            // transformed, and the X of its start point Ps is the sort key.
            mcolEnd_SecSleeve_MaterialID.Clear();
            Types.SecSleeve TSecSleeve;
            List<int> TSecSleeve_ID;

            for (i = 0; i < this.mcolSecSleeve.Count; i++)
            {
                this.msubReference(ref this.mcolSecSleeve, Enums.IDKind.Index, i, out TSecSleeve);
                if (TSecSleeve != null)
                {
                    if (!this.mcolEnd_SecSleeve_MaterialID.TryGetValue(TSecSleeve.ConID, out TSecSleeve_ID))
                    {
                        TSecSleeve_ID = new List<int>();
                        this.mcolEnd_SecSleeve_MaterialID.Add(TSecSleeve.ConID, TSecSleeve_ID);
                    }
                    TSecSleeve_ID.Add(TSecSleeve.ID);
                }
            }

            Types.Material TMaterial4;
            Types.MaterialCoord Coord4;
            Geometry.zDLAffine3D Affin4;
            double Angle4;
            double HorAngle4;
            List<Geometry.zDLSort<int, double>> TSort4;
            Types.SecSleeve TSecSleeve2;
            double Pos4;
            Geometry.zDL_3DLine ZP4;
            foreach (KeyValuePair<int, List<int>> Dir in this.mcolEnd_SecSleeve_MaterialID)
            {
                if (Dir.Value.Count > 1)
                {
                    this.msubReference(ref this.mcolMaterial, Enums.IDKind.ID, Dir.Key, out TMaterial4);
                    if (TMaterial4 != null)
                    {
                        if (TMaterial4.LineKind == Enums.MaterialCoordKind.Straight)
                        {
                            Coord4 = (Types.MaterialCoord)TMaterial4.Coord;
                            Affin4 = new Geometry.zDLAffine3D();
                            Angle4 = Geometry.Geometry3D.Angle.Line(ref Coord4.Core.Ps, ref Coord4.Core.Pe,
                                Geometry.Geometry3D.enm.ConvPlane.XY);
                            HorAngle4 = Geometry.Geometry3D.Angle.PlaneXY_Z(ref Coord4.Core.Ps, ref Coord4.Core.Pe);
                            Affin4.Move(-Coord4.Core.Ps.X, -Coord4.Core.Ps.Y, -Coord4.Core.Ps.Z);
                            Affin4.RotateZ(-Angle4);
                            Affin4.RotateY(HorAngle4);

                            TSort4 = new List<Geometry.zDLSort<int, double>>();
                            for (i2 = 0; i2 < Dir.Value.Count; i2++)
                            {
                                this.msubReference(ref this.mcolSecSleeve, Enums.IDKind.ID, Dir.Value[i2],
                                    out TSecSleeve2);
                                ZP4 = new Geometry.zDL_3DLine(ref TSecSleeve2.CoreLine);
                                ZP4.Transform_Affine3D(ref Affin4);
                                // Only the line's start point decides the position, so two sleeves
                                // starting at the same X keep whatever order zDLSort gives them.
                                Pos4 = ZP4.Ps.X;

                                TSort4.Add(new Geometry.zDLSort<int, double>(TSecSleeve2.ID, Pos4));
                            }

                            TSort4.Sort();
                            Dir.Value.Clear();
                            for (i2 = 0; i2 < TSort4.Count; i2++)
                            {
                                Dir.Value.Add(TSort4[i2].Data);
                            }
                        }
                    }
                }
            }
            #endregion

            #region "スリーブ鉄筋コンビと材料の接続関係"
            // Each SecSleevePLCombo is filed under the ConID of the sleeve named by its first
            // DataInfo entry, which puts it in the same material group as that sleeve. Combos
            // whose sleeve is not found are skipped, and these lists are not sorted.
            mcolEnd_SecSleevePLCombo_MaterialID.Clear();
            Types.SecSleevePLCombo TSecSleevePLCombo;
            List<int> TSecSleevePLCombo_ID;

            for (i = 0; i < this.mcolSecSleevePLCombo.Count; i++)
            {
                this.msubReference(ref this.mcolSecSleevePLCombo, Enums.IDKind.Index, i, out TSecSleevePLCombo);
                if (TSecSleevePLCombo != null)
                {
                    this.msubReference(ref this.mcolSecSleeve, Enums.IDKind.ID, TSecSleevePLCombo.DataInfo[0].SecSleeveID,
                        out TSecSleeve);
                    if (TSecSleeve != null)
                    {
                        if (!this.mcolEnd_SecSleevePLCombo_MaterialID.TryGetValue(TSecSleeve.ConID,
                            out TSecSleevePLCombo_ID))
                        {
                            TSecSleevePLCombo_ID = new List<int>();
                            this.mcolEnd_SecSleevePLCombo_MaterialID.Add(TSecSleeve.ConID, TSecSleevePLCombo_ID);
                        }
                        TSecSleevePLCombo_ID.Add(TSecSleevePLCombo.ID);
                    }
                }
            }
            #endregion

            #region "云板と接続データの接続関係"
            // Each SecMaterial is listed under every entry of its ConData list, so one item can
            // appear under several keys.
            mcolEnd_SecMaterial_ConData.Clear();
            Types.SecMaterial TSecMaterial;
            Types.DataInfo TConData;
            List<int> TSecMaterial_ID;
            for (i = 0; i < this.mcolSecMaterial.Count; i++)
            {
                this.msubReference(ref this.mcolSecMaterial, Enums.IDKind.Index, i, out TSecMaterial);
                if (TSecMaterial != null)
                {
                    for (i2 = 0; i2 < TSecMaterial.ConData.Count; i2++)
                    {
                        TConData = TSecMaterial.ConData[i2];
                        // The lookup uses the stored entry. When the key is missing, a new
                        // DataInfo built from that entry is what gets added as the key.
                        if (!this.mcolEnd_SecMaterial_ConData.TryGetValue(TConData, out TSecMaterial_ID))
                        {
                            TConData = new Types.DataInfo(TConData);
                            TSecMaterial_ID = new List<int>();
                            this.mcolEnd_SecMaterial_ConData.Add(TConData, TSecMaterial_ID);
                        }
                        TSecMaterial_ID.Add(TSecMaterial.ID);
                    }
                }
            }
            #endregion

            #region "デッキ補助PLと接続データの接続関係"
            // Deck sub plates are grouped by ConMain. As with SecMaterial, a new DataInfo built
            // from ConMain becomes the key on first insertion.
            mcolEnd_SecDeckSubPL_ConData.Clear();
            Types.SecDeckSubPL TSecDeckSubPL;
            List<int> TSecDeckSubPL_ID;
            for (i = 0; i < this.mcolSecDeckSubPL.Count; i++)
            {
                this.msubReference(ref this.mcolSecDeckSubPL, Enums.IDKind.Index, i, out TSecDeckSubPL);
                if (TSecDeckSubPL != null)
                {
                    if (!this.mcolEnd_SecDeckSubPL_ConData.TryGetValue(TSecDeckSubPL.ConMain, out TSecDeckSubPL_ID))
                    {
                        TSecDeckSubPL_ID = new List<int>();
                        this.mcolEnd_SecDeckSubPL_ConData.Add(new Types.DataInfo(TSecDeckSubPL.ConMain),
                            TSecDeckSubPL_ID);
                    }
                    TSecDeckSubPL_ID.Add(TSecDeckSubPL.ID);
                }
            }
            #endregion

            #region "仮置部材と接続データの接続関係"
            // Temporary pieces are keyed by a DataInfo built from SideInfo.Kind and
            // SideInfo.KindID, so pieces that share both values share one list.
            mcolEnd_SecTempPiece_ConData.Clear();
            Types.SecTempPiece TSecTempPiece;
            List<int> TSecTempPiece_ID;
            Types.DataInfo TConDataInfo;
            for (i = 0; i < this.mcolSecTempPiece.Count; i++)
            {
                this.msubReference(ref this.mcolSecTempPiece, Enums.IDKind.Index, i, out TSecTempPiece);
                if (TSecTempPiece != null)
                {
                    TConDataInfo = new Types.DataInfo(TSecTempPiece.SideInfo.Kind, TSecTempPiece.SideInfo.KindID);
                    if (!this.mcolEnd_SecTempPiece_ConData.TryGetValue(TConDataInfo, out TSecTempPiece_ID))
                    {
                        TSecTempPiece_ID = new List<int>();
                        this.mcolEnd_SecTempPiece_ConData.Add(TConDataInfo, TSecTempPiece_ID);
                    }
                    TSecTempPiece_ID.Add(TSecTempPiece.ID);
                }
            }
            #endregion

            #region "スタッドと材料の接続関係"
            // Studs are grouped by ConID, in collection order.
            mcolEnd_SecStud_MaterialID.Clear();
            Types.SecStud TSecStud;
            List<int> TSecStud_ID;

            for (i = 0; i < this.mcolSecStud.Count; i++)
            {
                this.msubReference(ref this.mcolSecStud, Enums.IDKind.Index, i, out TSecStud);
                if (TSecStud != null)
                {
                    if (!this.mcolEnd_SecStud_MaterialID.TryGetValue(TSecStud.ConID, out TSecStud_ID))
                    {
                        TSecStud_ID = new List<int>();
                        this.mcolEnd_SecStud_MaterialID.Add(TSecStud.ConID, TSecStud_ID);
                    }
                    TSecStud_ID.Add(TSecStud.ID);
                }
            }
            #endregion

            #region "SRC一体化部材と材料の接続関係"
            // Grouped by ConID, like the stud and rib tables.
            mcolEnd_SecPartsEx_MaterialID.Clear();
            Types.SecPartsEx TSecPartsEx;
            List<int> TSecPartsEx_ID;

            for (i = 0; i < this.mcolSecPartsEx.Count; i++)
            {
                this.msubReference(ref this.mcolSecPartsEx, Enums.IDKind.Index, i, out TSecPartsEx);
                if (TSecPartsEx != null)
                {
                    if (!this.mcolEnd_SecPartsEx_MaterialID.TryGetValue(TSecPartsEx.ConID, out TSecPartsEx_ID))
                    {
                        TSecPartsEx_ID = new List<int>();
                        this.mcolEnd_SecPartsEx_MaterialID.Add(TSecPartsEx.ConID, TSecPartsEx_ID);
                    }
                    TSecPartsEx_ID.Add(TSecPartsEx.ID);
                }
            }
            #endregion

            #region "SRCバンドと材料の接続関係"
            // SRC bands are grouped by ConMainID rather than ConID.
            mcolEnd_SecSRCBand_MaterialID.Clear();
            Types.SecSRCBand TSecSRCBand;
            List<int> TSecSRCBand_ID;

            for (i = 0; i < this.mcolSecSRCBand.Count; i++)
            {
                this.msubReference(ref this.mcolSecSRCBand, Enums.IDKind.Index, i, out TSecSRCBand);
                if (TSecSRCBand != null)
                {
                    if (!this.mcolEnd_SecSRCBand_MaterialID.TryGetValue(TSecSRCBand.ConMainID, out TSecSRCBand_ID))
                    {
                        TSecSRCBand_ID = new List<int>();
                        this.mcolEnd_SecSRCBand_MaterialID.Add(TSecSRCBand.ConMainID, TSecSRCBand_ID);
                    }
                    TSecSRCBand_ID.Add(TSecSRCBand.ID);
                }
            }
            #endregion

            #region "外装材と接続データの接続関係"
            // Here the key DataInfo is built before the lookup, and that same value is used for
            // both TryGetValue and Add.
            mcolEnd_SecWeatherboard_ConData.Clear();
            Types.SecWeatherboard TSecWeatherboard;
            List<int> TSecWeatherboard_ID;
            for (i = 0; i < this.mcolSecWeatherboard.Count; i++)
            {
                this.msubReference(ref this.mcolSecWeatherboard, Enums.IDKind.Index, i, out TSecWeatherboard);
                if (TSecWeatherboard != null)
                {
                    TConData = new Types.DataInfo(TSecWeatherboard.ConData);
                    if (!this.mcolEnd_SecWeatherboard_ConData.TryGetValue(TConData, out TSecWeatherboard_ID))
                    {
                        TSecWeatherboard_ID = new List<int>();
                        this.mcolEnd_SecWeatherboard_ConData.Add(TConData, TSecWeatherboard_ID);
                    }
                    TSecWeatherboard_ID.Add(TSecWeatherboard.ID);
                }
            }
            #endregion

            #region "孔×接続データの接続関係"
            // Hole connects are grouped by ConData. A new DataInfo built from it is added as the
            // key only on first occurrence, as in the deck sub plate table.
            mcolEnd_SecHoleConnect_ConData.Clear();
            Types.SecHoleConnect TSecHoleConnect;
            List<int> TSecHoleConnect_ID;
            for (i = 0; i < this.mcolSecHoleConnect.Count; i++)
            {
                this.msubReference(ref this.mcolSecHoleConnect, Enums.IDKind.Index, i, out TSecHoleConnect);
                if (TSecHoleConnect != null)
                {
                    if (!this.mcolEnd_SecHoleConnect_ConData.TryGetValue(TSecHoleConnect.ConData, out
                        TSecHoleConnect_ID))
                    {
                        TSecHoleConnect_ID = new List<int>();
                        this.mcolEnd_SecHoleConnect_ConData.Add(new Types.DataInfo(TSecHoleConnect.ConData),
                            TSecHoleConnect_ID);
                    }
                    TSecHoleConnect_ID.Add(TSecHoleConnect.ID);
                }
            }
            #endregion
        }
    }
}
