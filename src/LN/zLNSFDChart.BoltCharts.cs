/*
 * Turns one bolt record of the steel model into a single chart row and links that row to the
 * member rows the bolt fastens. BuildBoltChart first picks the product and parent row from the
 * bolt's owner, and may set a flag that marks the bolt as FactBolt. It then finds a parent plate
 * row through the bolt's connections and the ParentPL table, and gathers the attribute, face, key
 * plan and joint data for the row. After computing count, mass and area, it adds the row to OutPut
 * and OutPut2. Finally it chooses the connected member and its edge, and adds the row ID to the
 * matching Connect objects of that member's rows.
 */
using Geometry;
using SteelFrame;
using System;
using System.Collections.Generic;
using System.Linq;
using static Geometry.CommonUtil;

namespace LN
{
    public partial class zLNSFDChart
    {
        /// <summary>
        /// Builds the chart data for the bolt at BoltIndex. All lookup dictionaries are read-only
        /// inputs that must already be filled, keyed by member, plate or bolt IDs, and the indexers
        /// used on them throw when a key is absent. The four outputs are created fresh for each
        /// call, so each holds at most one bolt's data: one row in OutPut, one key in OutPut2 and
        /// Bolt_Pair_ID, and at most one key in Bolt_Pair_Con. The Connect objects inside
        /// BaseMaterial are shared and are changed in place.
        /// </summary>
        private void BuildBoltChart(
            int BoltIndex,
            ChartLookups.ChartSource Source,
            Dictionary<int, int> ProductIndexById,
            Dictionary<int, List<ChartTypes.ChartData>> BaseMaterial,
            Dictionary<int, List<int>> ConnectedBoltID,
            Dictionary<int, List<int>> ConnectedPlateID,
            HashSet<int> AnchorBaseIDs,
            Dictionary<ChartLookups.BoltConKey, int> ParentPL, Dictionary<zLNSFDLiner.Enums.DataType, Dictionary<int, ChartTypes.Product>> JointProducts,
            Dictionary<zLNSFDLiner.Enums.DataType, Dictionary<int, int>> JointParentIDs,
            Dictionary<zLNSFDLiner.Enums.DataType, Dictionary<int, ChartTypes.Basis>> IDDC,
            Dictionary<zLNSFDLiner.Enums.DataType, Dictionary<int, ChartTypes.Basis>> IDPurlin,
            Dictionary<zLNSFDLiner.Enums.DataType, Dictionary<int, ChartTypes.Basis>> IDPanel,
            Dictionary<zLNSFDLiner.Enums.DataType, Dictionary<int, ChartTypes.Basis>> IDRoofPanel,
            Dictionary<zLNSFDLiner.Enums.DataType, Dictionary<int, ChartTypes.KeyPlan>> IDKeyPlan,
            Dictionary<int, List<int>> MaterialBoltID, HashSet<int> FlangeUpperBoltID, HashSet<int> FlangeDownBoltID, HashSet<int> WebBoltID, HashSet<int> CrossHBoltID, HashSet<int> CrossVBoltID, Dictionary<int, int> BoltBzInfoIDs, Dictionary<int, ChartTypes.ChartData> JointIParentCharts, Dictionary<int, ChartTypes.ChartData> AllCharts,
            out List<ChartTypes.ChartData> OutPut,
            out Dictionary<zLNSFDLiner.Types.DataInfo, List<ChartLookups.BoltEntry>> OutPut2,
            out Dictionary<zLNSFDLiner.Types.DataInfo, List<ChartTypes.Connect>> Bolt_Pair_Con,
            out Dictionary<int, zLNSFDLiner.Types.DataInfo> Bolt_Pair_ID)
        {
            // The outputs are created before any check. Every early return therefore leaves them
            // empty but non-null.
            OutPut = new List<ChartTypes.ChartData>();
            OutPut2 = new Dictionary<zLNSFDLiner.Types.DataInfo, List<ChartLookups.BoltEntry>>();
            Bolt_Pair_Con = new Dictionary<zLNSFDLiner.Types.DataInfo, List<ChartTypes.Connect>>();
            Bolt_Pair_ID = new Dictionary<int, zLNSFDLiner.Types.DataInfo>();
            bool Ret;
            zLNSFDLiner.Types.Bolt Data;
            // BoltIndex is an index, not an ID. The bolt's own ID is Data.ID, and that is the key
            // used for every later lookup (MaterialBoltID, the position sets,
            // BoltBzInfoIDs).
            Ret = basisInfo.zLNSFDLiner.Get_Bolt(zLNSFDLiner.Enums.IDKind.Index, BoltIndex, out Data);
            // If the bolt cannot be read, the method returns with all four outputs empty.
            if (!Ret)
            {
                return;
            }

            // An anchor-base bolt whose base ID is in AnchorBaseIDs produces no row
            // at all. The return happens before any output is filled.
            if (Data.BaseData.Type == zLNSFDLiner.Enums.DataType.AnchorBase)
            {
                if (AnchorBaseIDs.Contains(Data.BaseData.ID))
                {
                    return;
                }
            }

            // The build status is worked out from the raw bolt record before any owner lookup, and
            // is only written to the row at the end.
            zLNSFDLiner.Enums.BuildStatus BuildStatus = this.GetBuildStatus(Data);

            // IDOGA stays null and IDPL stays 0 unless a case below sets them. A null IDOGA means
            // chd2.Product is left unassigned, and an IDPL of 0 becomes the row's ParentID.
            // TempPieceMatID is set only for xSecTempPiece owners and is used later as the key
            // plan fallback.
            ChartTypes.Product IDOGA = null;
            int IDPL = 0, TempPieceMatID = 0;
            // BaseData starts as the bolt's owner, but the JointI and JointT cases swap it to the
            // owning JointCombo. The face, key plan, joint and Bolt_Pair_ID lookups use this
            // possibly swapped value. OutPut2, the second owner switch and Bolt_Pair_Con keep
            // using the unswapped Data.BaseData.
            zLNSFDLiner.Types.DataInfo BaseData = Data.BaseData;
            // Once Housh基礎水切り is true, a non-anchor bolt's Parts is forced to FactBolt near the
            // end. It can be set by the AnchorBase case, by a matching Sp_PLT connection in the
            // JointT case, or by the merged-ID comparison in the joint cases.
            bool Housh基礎水切り = false;

            #region IDOGA, IDPL決定

            // Each case selects the product (IDOGA) and the parent row (IDPL) from the member that
            // owns the bolt. Owner types not listed here fall through to default and keep null and
            // 0.
            switch (Data.BaseData.Type)
            {
                case zLNSFDLiner.Enums.DataType.AnchorBase:
                    {
                        int matid;
                        zLNSFDLiner.Types.AnchorBase Info;
                        SteelMaster.Models.Base baseMst;

                        Ret = basisInfo.zLNSFDLiner.Get_AnchorBase(zLNSFDLiner.Enums.IDKind.ID,
                                                                       Data.BaseData.ID, out Info);

                        // ProductIndexById maps a member ID to the ID under which identical members
                        // are merged. The product is looked up by that merged ID, while
                        // BaseMaterial is looked up by the raw member ID.
                        matid = ProductIndexById[Info.ConSub.ID];
                        // The product table is indexed by the merged ID, not by the member ID
                        // itself.
                        IDOGA = Source.Product[matid];
                        // The print chart entry picked from the member's row list supplies the
                        // parent row ID.
                        IDPL = FindPrintChartEntry(BaseMaterial[Info.ConSub.ID]).ID;
                        // Only a Normal bolt on a base whose master kind is MitevikBase_Tio is
                        // flagged. A failed master read leaves the flag false.
                        if (Data.Type == zLNSFDLiner.Enums.BoltType.Normal)
                        {
                            Ret = basisInfo.BzMst.GetData_Base(Info.MstID, out baseMst);
                            if (Ret)
                            {
                                if (baseMst.BaseKind == SteelMaster.Enums.Base.Kind.MitevikBase_Tio)
                                {
                                    Housh基礎水切り = true;
                                }
                            }
                        }


                        break;
                    }
                case zLNSFDLiner.Enums.DataType.JointI:
                    {
                        zLNSFDLiner.Types.JointI Info;
                        Ret = basisInfo.zLNSFDLiner.Get_JointI(zLNSFDLiner.Enums.IDKind.ID,
                                                              Data.BaseData.ID, out Info);
                        // First the precomputed joint product and parent are taken. The three
                        // connector kinds below may then replace them with a single member's
                        // values.
                        IDOGA = JointProducts[Data.BaseData.Type][Data.BaseData.ID];
                        IDPL = JointParentIDs[Data.BaseData.Type][Data.BaseData.ID];

                        if (Info.Kind == zLNSFDLiner.Enums.JointIKind.PieceConnect ||
                            Info.Kind == zLNSFDLiner.Enums.JointIKind.ConGusset ||
                            Info.Kind == zLNSFDLiner.Enums.JointIKind.ConnectBolt)
                        {
                            // With no SupInfo the left member decides. Otherwise the bolt's own
                            // connections are searched for the member behind the plate it passes
                            // through.
                            if (Info.SupInfo == null)
                            {
                                IDOGA = Source.Product[ProductIndexById[Info.ConLF.ID]];
                                IDPL = FindPrintChartEntry(BaseMaterial[Info.ConLF.ID]).ID;
                            }
                            else if (MaterialBoltID.ContainsKey(Data.ID))
                            {
                                //ボルトに繋がっている板を調べる。
                                Dictionary<int, int> BoltHole_HumanContactMat = new Dictionary<int, int>();
                                // Each rip filler's DataNo is mapped to the member on its side,
                                // left or right. DataNo values must be unique across both lists,
                                // because Add throws on a repeat. Example: LF filler DataNo 2 and
                                // RG filler DataNo 5 give {2: ConLF.ID, 5: ConRG.ID}.
                                for (int ii = 0; ii < Info.ConFace_RipFillerLF.Count; ii++)
                                {
                                    BoltHole_HumanContactMat.Add(Info.ConFace_RipFillerLF[ii].DataNo, Info.ConLF.ID);
                                }
                                for (int ii = 0; ii < Info.ConFace_RipFillerRG.Count; ii++)
                                {
                                    BoltHole_HumanContactMat.Add(Info.ConFace_RipFillerRG[ii].DataNo, Info.ConRG.ID);
                                }

                                // Pipe fillers get their own map, because they are matched on
                                // Material-kind connections rather than Plate-kind ones.
                                Dictionary<int, int> BoltHole_HumanContactMatP = new Dictionary<int, int>();
                                for (int ii = 0; ii < Info.ConFace_PipeFillerLF.Count; ii++)
                                {
                                    BoltHole_HumanContactMatP.Add(Info.ConFace_PipeFillerLF[ii].DataNo, Info.ConLF.ID);
                                }
                                for (int ii = 0; ii < Info.ConFace_PipeFillerRG.Count; ii++)
                                {
                                    BoltHole_HumanContactMatP.Add(Info.ConFace_PipeFillerRG[ii].DataNo, Info.ConRG.ID);
                                }

                                // The connections are tried in list order, and the first one that
                                // resolves to a non-zero member sets IDOGA and IDPL. If none
                                // resolves, the joint's precomputed values from above are kept.
                                for (int kk = 0; kk < MaterialBoltID[Data.ID].Count; kk++)
                                {
                                    int MatID;
                                    zLNSFDLiner.Types.BoltConnect du;

                                    basisInfo.zLNSFDLiner.Get_BoltConnect(zLNSFDLiner.Enums.IDKind.ID,
                                                                         MaterialBoltID[Data.ID][kk], out du);

                                    // A connection to a material edge is rebuilt so it points at
                                    // the edge's main material. It is then handled like a direct
                                    // material connection. If the edge cannot be read, the
                                    // connection keeps its MaterialEdge type and is skipped.
                                    if (du.ConData.Type == zLNSFDLiner.Enums.DataType.MaterialEdge)
                                    {
                                        zLNSFDLiner.Types.MaterialEdge element;
                                        Ret = basisInfo.zLNSFDLiner.Get_MaterialEdge(zLNSFDLiner.Enums.IDKind.ID,
                                                                                    du.ConData.ID, out element);
                                        if (Ret == true)
                                        {
                                            du = new zLNSFDLiner.Types.BoltConnect(ref du);
                                            du.ConData.Type = zLNSFDLiner.Enums.DataType.Material;
                                            du.ConData.ID = element.ConMain.ID;
                                        }
                                    }

                                    if (du.ConData.Type == zLNSFDLiner.Enums.DataType.Material)
                                    {
                                        MatID = du.ConData.ID;
                                    }
                                    else if (du.ConData.Type == zLNSFDLiner.Enums.DataType.JointI && du.ConData.ID == Info.ID)
                                    {
                                        if (du.ConKind == zLNSFDLiner.Enums.BoltConKind.Plate)
                                        {
                                            if (!BoltHole_HumanContactMat.TryGetValue((int)du.PartsNo, out MatID))
                                            {
                                                MatID = 0;
                                            }
                                        }
                                        else if (du.ConKind == zLNSFDLiner.Enums.BoltConKind.Material)
                                        {
                                            if (!BoltHole_HumanContactMatP.TryGetValue((int)du.PartsNo, out MatID))
                                            {
                                                MatID = 0;
                                            }
                                        }
                                        else
                                        {
                                            continue;
                                        }
                                    }
                                    else
                                    {
                                        continue;
                                    }

                                    // A PartsNo missing from its map gives 0, and that connection
                                    // is skipped.
                                    if (MatID == 0)
                                    {
                                        continue;
                                    }

                                    IDOGA = Source.Product[ProductIndexById[MatID]];
                                    IDPL = FindPrintChartEntry(BaseMaterial[MatID]).ID;
                                    break;
                                }
                            }
                        }
                        // When the two connected members merge to the same suppressed ID, the
                        // joint is treated as shop work. Example: if ConLF and ConRG both map to
                        // 57, the flag is set. If either member is a zElvodor_CombiColumn, the
                        // flag is not set. If a member cannot be read, the loop stops, and the IDs
                        // are still compared.
                        if (Housh基礎水切り == false)
                        {

                            int[] MainSubMatID = { ProductIndexById[Info.ConLF.ID], ProductIndexById[Info.ConRG.ID] };
                            int[] MainSubID = { Info.ConLF.ID, Info.ConRG.ID };
                            bool isSyosa = false;
                            for (int ii = 0; ii < MainSubID.Length; ii++)
                            {
                                zLNSFDLiner.Types.Material mat;
                                if (basisInfo.zLNSFDLiner.Get_Material(zLNSFDLiner.Enums.IDKind.ID,
                                        MainSubID[ii], out mat) == false)
                                {
                                    break;
                                }

                                if (mat.Kind == zLNSFDLiner.Enums.MaterialKind.zElvodor_CombiColumn)
                                {
                                    isSyosa = true;
                                    break;
                                }
                            }
                            if (isSyosa == false)
                            {
                                if (MainSubMatID[0] == MainSubMatID[1])
                                {
                                    Housh基礎水切り = true;
                                }
                            }
                        }
                        // A joint that belongs to a combo has its face, key plan and joint
                        // attributes taken from the combo.
                        if (Info.JointComboID != 0)
                        {
                            BaseData = new zLNSFDLiner.Types.DataInfo(zLNSFDLiner.Enums.DataType.JointCombo, Info.JointComboID);
                        }

                        break;
                    }
                case zLNSFDLiner.Enums.DataType.JointT:
                    {
                        zLNSFDLiner.Types.JointT Info;

                        Ret = basisInfo.zLNSFDLiner.Get_JointT(zLNSFDLiner.Enums.IDKind.ID,
                                                              Data.BaseData.ID, out Info);
                        // By default the sub member is both the product and the parent. The Sp_PLT
                        // blocks below can move both to the main member.
                        IDOGA = Source.Product[ProductIndexById[Info.ConSub.ID]];

                        IDPL = FindPrintChartEntry(BaseMaterial[Info.ConSub.ID]).ID;

                        // The first pass looks for the first Material connection to this joint. If
                        // its FaceNo is 1 or 3 the bolt is redirected; any other FaceNo stops the
                        // search with no change. Only that first matching connection is ever
                        // examined.
                        if (Info.Kind == zLNSFDLiner.Enums.JointTKind.Sp_PLT)
                        {
                            if (MaterialBoltID.ContainsKey(Data.ID))
                            {
                                bool flag = false;
                                for (int kk = 0; kk < MaterialBoltID[Data.ID].Count; kk++)
                                {
                                    zLNSFDLiner.Types.BoltConnect du;

                                    basisInfo.zLNSFDLiner.Get_BoltConnect(zLNSFDLiner.Enums.IDKind.ID,
                                                                         MaterialBoltID[Data.ID][kk], out du);

                                    if (du.ConData.Type == zLNSFDLiner.Enums.DataType.JointT && du.ConData.ID == Info.ID &&
                                        du.ConKind == zLNSFDLiner.Enums.BoltConKind.Material)
                                    {
                                        if (du.FaceNo != 1 && du.FaceNo != 3)
                                        {
                                            break;
                                        }

                                        flag = true;
                                        break;
                                    }
                                }

                                if (flag == true)
                                {
                                    int MatID = 0;
                                    // A main member given as a Core resolves to the core's
                                    // ColumnDnID. Any other ConMain type leaves MatID 0, so the
                                    // sub-member values are kept.
                                    if (Info.ConMain.Type == zLNSFDLiner.Enums.DataType.Material)
                                    {
                                        MatID = Info.ConMain.ID;
                                    }
                                    else if (Info.ConMain.Type == zLNSFDLiner.Enums.DataType.Core)
                                    {
                                        zLNSFDLiner.Types.Core core;
                                        basisInfo.zLNSFDLiner.Get_Core(zLNSFDLiner.Enums.IDKind.ID, Info.ConMain.ID, out core);
                                        MatID = core.ColumnDnID;
                                    }

                                    if (MatID != 0)
                                    {
                                        IDOGA = Source.Product[ProductIndexById[MatID]];
                                        IDPL = FindPrintChartEntry(BaseMaterial[MatID]).ID;
                                        // Redirecting to the main member also sets the flag, and
                                        // that skips the merged-ID comparison further down.
                                        Housh基礎水切り = true;
                                    }
                                }
                            }
                        }
                        // The second pass redirects the bolt when any Plate connection to this
                        // joint lands on a plate of kind zElvodor_Joint_SplitT_WEBPL. It can run
                        // after the first pass, and it recomputes the same main-member target.
                        if (Info.Kind == zLNSFDLiner.Enums.JointTKind.Sp_PLT)
                        {
                            if (MaterialBoltID.ContainsKey(Data.ID))
                            {
                                bool flag = false;
                                for (int kk = 0; kk < MaterialBoltID[Data.ID].Count; kk++)
                                {
                                    zLNSFDLiner.Types.BoltConnect du;

                                    basisInfo.zLNSFDLiner.Get_BoltConnect(zLNSFDLiner.Enums.IDKind.ID,
                                                                         MaterialBoltID[Data.ID][kk], out du);

                                    // Because && short-circuits, Info.Plate is indexed only for
                                    // Plate connections to this joint. PartsNo must then be a
                                    // valid index into Info.Plate.
                                    if (du.ConData.Type == zLNSFDLiner.Enums.DataType.JointT && du.ConData.ID == Info.ID &&
                                        du.ConKind == zLNSFDLiner.Enums.BoltConKind.Plate &&
                                        Info.Plate[(int)du.PartsNo].Kind == zLNSFDLiner.Enums.PlateKind.zElvodor_Joint_SplitT_WEBPL)
                                    {
                                        flag = true;
                                        break;
                                    }
                                }

                                if (flag == true)
                                {
                                    int MatID = 0;
                                    if (Info.ConMain.Type == zLNSFDLiner.Enums.DataType.Material)
                                    {
                                        MatID = Info.ConMain.ID;
                                    }
                                    else if (Info.ConMain.Type == zLNSFDLiner.Enums.DataType.Core)
                                    {
                                        zLNSFDLiner.Types.Core core;
                                        basisInfo.zLNSFDLiner.Get_Core(zLNSFDLiner.Enums.IDKind.ID, Info.ConMain.ID, out core);
                                        MatID = core.ColumnDnID;
                                    }

                                    if (MatID != 0)
                                    {
                                        IDOGA = Source.Product[ProductIndexById[MatID]];
                                        IDPL = FindPrintChartEntry(BaseMaterial[MatID]).ID;
                                        Housh基礎水切り = true;
                                    }
                                }
                            }
                        }
                        // Sub and main are compared by merged ID, as in the JointI case. If
                        // ConMain is neither Material nor Core, the second slot stays 0. Example:
                        // sub and main both merge to 84 and neither is a zElvodor_CombiColumn, so
                        // the flag is set.
                        if (Housh基礎水切り == false)
                        {

                            int[] MainSubMatID = new int[2];
                            int[] MainSubID = new int[2];
                            MainSubMatID[0] = ProductIndexById[Info.ConSub.ID];
                            MainSubID[0] = Info.ConSub.ID;
                            if (Info.ConMain.Type == zLNSFDLiner.Enums.DataType.Material)
                            {
                                MainSubMatID[1] = ProductIndexById[Info.ConMain.ID];
                                MainSubID[1] = Info.ConMain.ID;
                            }
                            else if (Info.ConMain.Type == zLNSFDLiner.Enums.DataType.Core)
                            {
                                zLNSFDLiner.Types.Core core;
                                basisInfo.zLNSFDLiner.Get_Core(zLNSFDLiner.Enums.IDKind.ID, Info.ConMain.ID, out core);
                                MainSubMatID[1] = ProductIndexById[core.ColumnDnID];
                                MainSubID[1] = core.ColumnDnID;
                            }
                            bool isSyosa = false;
                            for (int ii = 0; ii < MainSubID.Length; ii++)
                            {
                                zLNSFDLiner.Types.Material mat;
                                if (basisInfo.zLNSFDLiner.Get_Material(zLNSFDLiner.Enums.IDKind.ID,
                                        MainSubID[ii], out mat) == false)
                                {
                                    break;
                                }

                                if (mat.Kind == zLNSFDLiner.Enums.MaterialKind.zElvodor_CombiColumn)
                                {
                                    isSyosa = true;
                                    break;
                                }
                            }
                            if (isSyosa == false)
                            {
                                if (MainSubMatID[0] == MainSubMatID[1])
                                {
                                    Housh基礎水切り = true;
                                }
                            }
                        }

                        if (Info.JointComboID != 0)
                        {
                            BaseData = new zLNSFDLiner.Types.DataInfo(zLNSFDLiner.Enums.DataType.JointCombo, Info.JointComboID);
                        }

                        break;
                    }
                case zLNSFDLiner.Enums.DataType.JointSup:
                    {
                        zLNSFDLiner.Types.JointSup Info;

                        Ret = basisInfo.zLNSFDLiner.Get_JointSup(zLNSFDLiner.Enums.IDKind.ID,
                                                               Data.BaseData.ID, out Info);
                        // For a JointSup the sub member is the parent. The comparison partner is
                        // the support data, resolved through a Core to ColumnDnID when needed.
                        IDOGA = Source.Product[ProductIndexById[Info.ConSubID]];
                        IDPL = FindPrintChartEntry(BaseMaterial[Info.ConSubID]).ID;
                        if (Housh基礎水切り == false)
                        {
                            int[] MainSubMatID = new int[2];
                            int[] MainSubID = new int[2];
                            MainSubMatID[0] = ProductIndexById[Info.ConSubID];
                            MainSubID[0] = Info.ConSubID;
                            if (Info.SupInfo.Data.Type == zLNSFDLiner.Enums.DataType.Material)
                            {
                                MainSubMatID[1] = ProductIndexById[Info.SupInfo.Data.ID];
                                MainSubID[1] = Info.SupInfo.Data.ID;
                            }
                            else if (Info.SupInfo.Data.Type == zLNSFDLiner.Enums.DataType.Core)
                            {
                                zLNSFDLiner.Types.Core core;
                                basisInfo.zLNSFDLiner.Get_Core(zLNSFDLiner.Enums.IDKind.ID, Info.SupInfo.Data.ID, out core);
                                MainSubMatID[1] = ProductIndexById[core.ColumnDnID];
                                MainSubID[1] = core.ColumnDnID;
                            }
                            bool isSyosa = false;
                            for (int ii = 0; ii < MainSubID.Length; ii++)
                            {
                                zLNSFDLiner.Types.Material mat;
                                if (basisInfo.zLNSFDLiner.Get_Material(zLNSFDLiner.Enums.IDKind.ID,
                                        MainSubID[ii], out mat) == false)
                                {
                                    break;
                                }

                                if (mat.Kind == zLNSFDLiner.Enums.MaterialKind.zElvodor_CombiColumn)
                                {
                                    isSyosa = true;
                                    break;
                                }
                            }
                            if (isSyosa == false)
                            {
                                if (MainSubMatID[0] == MainSubMatID[1])
                                {
                                    Housh基礎水切り = true;
                                }
                            }
                        }


                        break;
                    }
                case zLNSFDLiner.Enums.DataType.JointLink:
                    {
                        zLNSFDLiner.Types.JointLink Info;

                        Ret = basisInfo.zLNSFDLiner.Get_JointLink(zLNSFDLiner.Enums.IDKind.ID,
                                                               Data.BaseData.ID, out Info);
                        // For a JointLink the sub member is the parent, and sub and main are
                        // compared directly by merged ID.
                        IDOGA = Source.Product[ProductIndexById[Info.ConSubID]];
                        IDPL = FindPrintChartEntry(BaseMaterial[Info.ConSubID]).ID;
                        if (Housh基礎水切り == false)
                        {
                            int[] MainSubMatID = { ProductIndexById[Info.ConSubID], ProductIndexById[Info.ConMainID] };
                            int[] MainSubID = { Info.ConSubID, Info.ConMainID };
                            bool isSyosa = false;
                            for (int ii = 0; ii < MainSubID.Length; ii++)
                            {
                                zLNSFDLiner.Types.Material mat;
                                if (basisInfo.zLNSFDLiner.Get_Material(zLNSFDLiner.Enums.IDKind.ID,
                                        MainSubID[ii], out mat) == false)
                                {
                                    break;
                                }

                                if (mat.Kind == zLNSFDLiner.Enums.MaterialKind.zElvodor_CombiColumn)
                                {
                                    isSyosa = true;
                                    break;
                                }
                            }
                            if (isSyosa == false)
                            {
                                if (MainSubMatID[0] == MainSubMatID[1])
                                {
                                    Housh基礎水切り = true;
                                }
                            }
                        }

                        break;
                    }
                case zLNSFDLiner.Enums.DataType.JointCombo:
                    {
                        zLNSFDLiner.Types.JointCombo Info;

                        Ret = basisInfo.zLNSFDLiner.Get_JointCombo(zLNSFDLiner.Enums.IDKind.ID,
                                                               Data.BaseData.ID, out Info);
                        // A combo takes its product and parent from its own MaterialID. It never
                        // sets the flag.
                        IDOGA = Source.Product[ProductIndexById[Info.MaterialID]];
                        IDPL = FindPrintChartEntry(BaseMaterial[Info.MaterialID]).ID;

                        break;
                    }
                case zLNSFDLiner.Enums.DataType.PairFiller:
                    {
                        zLNSFDLiner.Types.PairFiller Info;
                        Ret = basisInfo.zLNSFDLiner.Get_PairFiller(zLNSFDLiner.Enums.IDKind.ID,
                                                              Data.BaseData.ID, out Info);
                        // A pair filler uses only the precomputed joint tables, like the default
                        // JointI path.
                        IDOGA = JointProducts[Data.BaseData.Type][Data.BaseData.ID];
                        IDPL = JointParentIDs[Data.BaseData.Type][Data.BaseData.ID];
                        break;
                    }
                case zLNSFDLiner.Enums.DataType.xSecTempPiece:
                    {
                        // Only the first connection in the bolt's list is read, so that list must
                        // not be empty. IDOGA and IDPL are set only when that connection is to a
                        // Material, and that member is also stored as TempPieceMatID.
                        if (MaterialBoltID.ContainsKey(Data.ID))
                        {
                            zLNSFDLiner.Types.BoltConnect info;
                            Ret = basisInfo.zLNSFDLiner.Get_BoltConnect(zLNSFDLiner.Enums.IDKind.ID,
                                                                    MaterialBoltID[Data.ID][0], out info);
                            if (info.ConData.Type == zLNSFDLiner.Enums.DataType.Material)
                            {
                                IDOGA = Source.Product[ProductIndexById[info.ConData.ID]];
                                IDPL = FindPrintChartEntry(BaseMaterial[info.ConData.ID]).ID;
                                TempPieceMatID = info.ConData.ID;
                            }
                        }
                        break;
                    }
                default:
                    break;
            }

            #endregion

            #region ParentID

            // ParentID_PL is the row ID of the plate this bolt passes through. It is found by
            // walking the bolt's connections and then looked up in ParentPL. It stays 0 if the
            // bolt has no connections or no key matches.
            int ParentID_PL = 0;
            if (MaterialBoltID.ContainsKey(Data.ID))
            {
                List<int> ID_List = MaterialBoltID[Data.ID];

                bool ConType = true;
                zLNSFDLiner.Types.BoltConnect ParentPLDIdelist = null;
                // Connections that are not to an anchor base or a joint are skipped. Each
                // qualifying one replaces the candidate, so the candidate held when the loop stops
                // or ends is used. A non-Plate connection stops the walk at once and becomes the
                // candidate.
                for (int ii = 0; ii < ID_List.Count; ii++)
                {
                    zLNSFDLiner.Types.BoltConnect Info;

                    Ret = basisInfo.zLNSFDLiner.Get_BoltConnect(zLNSFDLiner.Enums.IDKind.ID,
                                                               ID_List[ii], out Info);

                    if (Info.ConData.Type != zLNSFDLiner.Enums.DataType.AnchorBase &&
                        Info.ConData.Type != zLNSFDLiner.Enums.DataType.JointI &&
                        Info.ConData.Type != zLNSFDLiner.Enums.DataType.JointT &&
                        Info.ConData.Type != zLNSFDLiner.Enums.DataType.JointSup &&
                        Info.ConData.Type != zLNSFDLiner.Enums.DataType.JointCombo
                        && Info.ConData.Type != zLNSFDLiner.Enums.DataType.PairFiller)
                    {
                        continue;
                    }

                    ParentPLDIdelist = Info;

                    if (Info.ConKind != zLNSFDLiner.Enums.BoltConKind.Plate)
                    {
                        break;
                    }


                    // A plate of an Spl joint in one of the four right-flange or web splice kinds
                    // stops the walk with ConType false, so that plate key is used as it is. Other
                    // Spl plates let the walk continue, and a non-Spl joint stops it.
                    if (Info.ConData.Type == zLNSFDLiner.Enums.DataType.JointI)
                    {
                        Ret = basisInfo.zLNSFDLiner.Get_JointI(zLNSFDLiner.Enums.IDKind.ID,
                                                              Info.ConData.ID, out zLNSFDLiner.Types.JointI jointI);

                        zLNSFDLiner.Types.Plate plate = jointI.Plate[(int)Info.PartsNo];

                        if (jointI.Kind != zLNSFDLiner.Enums.JointIKind.Spl)
                        {
                            break;
                        }
                        else if (plate.Kind == zLNSFDLiner.Enums.PlateKind.Splice_FlgRight_Up ||
                            plate.Kind == zLNSFDLiner.Enums.PlateKind.Splice_FlgRight_Down ||
                            plate.Kind == zLNSFDLiner.Enums.PlateKind.Splice_Web_Front ||
                            plate.Kind == zLNSFDLiner.Enums.PlateKind.Splice_Web_Back)
                        {
                            ConType = false;
                            break;
                        }
                        else
                        {
                            continue;
                        }
                    }
                    else if (Info.ConData.Type == zLNSFDLiner.Enums.DataType.JointT)
                    {
                        // For JointT only the kinds Gs2, BrcSplSheet and BrcCrossPLT let the walk
                        // go on. Their four splice plate kinds stop it with ConType false. Any
                        // other plate of those kinds falls through and the next connection is
                        // tried.
                        Ret = basisInfo.zLNSFDLiner.Get_JointT(zLNSFDLiner.Enums.IDKind.ID,
                                                              Info.ConData.ID, out zLNSFDLiner.Types.JointT jointT);

                        zLNSFDLiner.Types.Plate plate = jointT.Plate[(int)Info.PartsNo];

                        if (jointT.Kind != zLNSFDLiner.Enums.JointTKind.Gs2 &&
                            jointT.Kind != zLNSFDLiner.Enums.JointTKind.BrcSplSheet &&
                            jointT.Kind != zLNSFDLiner.Enums.JointTKind.BrcCrossPLT
                            )
                        {
                            break;
                        }
                        else if (plate.Kind == zLNSFDLiner.Enums.PlateKind.Splice_FlgRight_Up ||
                            plate.Kind == zLNSFDLiner.Enums.PlateKind.Splice_FlgRight_Down ||
                            plate.Kind == zLNSFDLiner.Enums.PlateKind.Splice_Web_Front ||
                            plate.Kind == zLNSFDLiner.Enums.PlateKind.Splice_Web_Back)
                        {
                            ConType = false;
                            break;
                        }
                    }
                    else
                    {
                        // Connections to AnchorBase, JointSup, JointCombo or PairFiller stop the
                        // walk at once.
                        break;
                    }
                }
                if (ParentPLDIdelist != null)
                {
                    ChartLookups.BoltConKey pplds = new ChartLookups.BoltConKey(ParentPLDIdelist);
                    // When the candidate is not one of those splice plates, a joint in a combo is
                    // rekeyed as plate 0 of the combo. The parent plate is then looked up on the
                    // combo. Example: a JointI plate 3 in combo 9 becomes the key (JointCombo 9,
                    // Plate, 0).
                    if (ConType == true)
                    {
                        switch (pplds.ConData.Type)
                        {
                            case zLNSFDLiner.Enums.DataType.JointI:
                                {
                                    basisInfo.zLNSFDLiner.Get_JointI(zLNSFDLiner.Enums.IDKind.ID, pplds.ConData.ID, out zLNSFDLiner.Types.JointI jointI);
                                    if (jointI.JointComboID != 0)
                                    {
                                        pplds.ConData.Type = zLNSFDLiner.Enums.DataType.JointCombo;
                                        pplds.ConData.ID = jointI.JointComboID;
                                        pplds.ConKind = zLNSFDLiner.Enums.BoltConKind.Plate;
                                        pplds.PartsNo = 0;
                                    }
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.JointT:
                                {
                                    basisInfo.zLNSFDLiner.Get_JointT(zLNSFDLiner.Enums.IDKind.ID, pplds.ConData.ID, out zLNSFDLiner.Types.JointT jointT);
                                    if (jointT.JointComboID != 0)
                                    {
                                        pplds.ConData.Type = zLNSFDLiner.Enums.DataType.JointCombo;
                                        pplds.ConData.ID = jointT.JointComboID;
                                        pplds.ConKind = zLNSFDLiner.Enums.BoltConKind.Plate;
                                        pplds.PartsNo = 0;
                                    }
                                    break;
                                }
                            default:
                                break;
                        }
                    }

                    if (ParentPL.TryGetValue(pplds, out ParentID_PL) == false)
                    {
                        ParentID_PL = 0;
                    }
                }
            }

            // This pairs the row with the bolt's own ID as a BoltAssy. The row ID, set later,
            // comes from the index instead.
            zLNSFDLiner.Types.DataInfo DataInfo_Pair = new zLNSFDLiner.Types.DataInfo(zLNSFDLiner.Enums.DataType.BoltAssy, Data.ID);

            // Every attribute ID must be present in its Source table, or the indexer throws. Stanza
            // is cast to an int index.
            ChartTypes.Basis sData1 = Source.Area[Data.Attribute.AreaID];
            ChartTypes.Basis sData2 = Source.Node[Data.Attribute.NodeID];
            ChartTypes.Basis sData3 = Source.Build[Data.Attribute.BuildID];
            ChartTypes.Basis sData4 = Source.Ship[Data.Attribute.ShipID];
            ChartTypes.Basis sData5 = Source.Group[Data.Attribute.GroupID];
            ChartTypes.Paint sData6 = Source.Paint[Data.Attribute.PaintID];
            ChartTypes.Floor ffloor = Source.Floor[Data.Attribute.FloorID];
            ChartTypes.Basis setu = Source.Setu[(int)Data.Attribute.Stanza];

            ChartTypes.Basis DC;
            // A missing owner type or ID falls back to entry 0 of the matching Source table.
            if (IDDC.ContainsKey(BaseData.Type))
            {
                if (IDDC[BaseData.Type].TryGetValue(BaseData.ID, out DC) == false)
                {
                    DC = Source.FaceDBC[0];
                }
            }
            else
            {
                DC = Source.FaceDBC[0];
            }

            ChartTypes.Basis Purlin;
            // Purlin, panel and roof panel use the same fallback to entry 0 of their Source table
            // as the face above.
            if (IDPurlin.ContainsKey(BaseData.Type))
            {
                if (IDPurlin[BaseData.Type].TryGetValue(BaseData.ID, out Purlin) == false)
                {
                    Purlin = Source.FacePurlin[0];
                }
            }
            else
            {
                Purlin = Source.FacePurlin[0];
            }

            ChartTypes.Basis Panel;
            if (IDPanel.ContainsKey(BaseData.Type))
            {
                if (IDPanel[BaseData.Type].TryGetValue(BaseData.ID, out Panel) == false)
                {
                    Panel = Source.Panel[0];
                }
            }
            else
            {
                Panel = Source.Panel[0];
            }

            ChartTypes.Basis RoofPanel;
            if (IDRoofPanel.ContainsKey(BaseData.Type))
            {
                if (IDRoofPanel[BaseData.Type].TryGetValue(BaseData.ID, out RoofPanel) == false)
                {
                    RoofPanel = Source.RoofPanel[0];
                }
            }
            else
            {
                RoofPanel = Source.RoofPanel[0];
            }

            ChartTypes.KeyPlan KeyPlan1;
            // Unlike the faces, the key plan has no Source fallback. A temp-piece bolt borrows the
            // key plan of the member it is fastened to; any other bolt gets a new empty KeyPlan.
            if (IDKeyPlan.ContainsKey(BaseData.Type))
            {
                if (IDKeyPlan[BaseData.Type].TryGetValue(BaseData.ID, out KeyPlan1) == false)
                {
                    if (TempPieceMatID != 0)
                    {
                        KeyPlan1 = FindPrintChartEntry(BaseMaterial[TempPieceMatID]).KeyPlan1;
                    }
                    else
                    {
                        KeyPlan1 = new ChartTypes.KeyPlan();
                    }
                }
            }
            else
            {
                if (TempPieceMatID != 0)
                {
                    KeyPlan1 = FindPrintChartEntry(BaseMaterial[TempPieceMatID]).KeyPlan1;
                }
                else
                {
                    KeyPlan1 = new ChartTypes.KeyPlan();
                }
            }

            // KeyPlan2 is always given the same value as KeyPlan1.
            ChartTypes.KeyPlan KeyPlan2 = KeyPlan1;

            ChartTypes.Joint Joint;
            // The joint pattern is looked up by the possibly swapped BaseData. A missing entry
            // gives a new empty Joint.
            if (Source.Joint.TryGetValue(BaseData, out Joint) == false)
            {
                Joint = new ChartTypes.Joint();
            }
            // Add throws if the same BoltIndex is processed twice against one dictionary. Here the
            // dictionary is new per call.
            Bolt_Pair_ID.Add(BoltIndex, BaseData);

            ChartTypes.BoltInfo BoltInfo = new ChartTypes.BoltInfo();

            // coPos is the finer position stored in the OutPut2 entry, while BoltInfo.BoltPos
            // holds the chart position. Upper and lower flange share ChartEnums Flange but keep
            // FlgUp and FlgDn here.
            Enums.BoltPos coPos = Enums.BoltPos.Etc;
            int BzInfoID = 0;

            #endregion
            // BoltInfo keeps the positive index, while the row ID set later is its negation.
            BoltInfo.ID = BoltIndex;
            // An anchor bolt has no name, and its kind value is stored as is. Any other bolt's
            // name and common material kind come from the bolt catalogue, looked up by Data.Kind.
            if (Data.Type == zLNSFDLiner.Enums.BoltType.Anchor)
            {
                BoltInfo.BoltSyu = "";
                BoltInfo.BoltKind = Data.Kind;
            }
            else
            {
                zSFComBolt.typ.Kind element;
                Ret = zSFComBolt.Get.KindByID(Data.Kind, out element);
                BoltInfo.BoltSyu = element.Name;
                BoltInfo.BoltKind = element.ComMatKindID;
            }
            // The sets are checked in a fixed order, and the first set holding the bolt ID
            // decides. Example: an ID in both FlangeDownBoltID and WebBoltID is placed as
            // Flange/FlgDn. CrossV is checked before CrossH.
            if (FlangeUpperBoltID.Contains(Data.ID))
            {
                BoltInfo.BoltPos = ChartEnums.BoltPos.Flange;
                coPos = Enums.BoltPos.FlgUp;
            }
            else if (FlangeDownBoltID.Contains(Data.ID))
            {
                BoltInfo.BoltPos = ChartEnums.BoltPos.Flange;
                coPos = Enums.BoltPos.FlgDn;
            }
            else if (WebBoltID.Contains(Data.ID))
            {
                BoltInfo.BoltPos = ChartEnums.BoltPos.Web2;
                coPos = Enums.BoltPos.Web;
            }
            else if (CrossVBoltID.Contains(Data.ID))
            {
                BoltInfo.BoltPos = ChartEnums.BoltPos.Vertical;
                coPos = Enums.BoltPos.CrossV;
            }
            else if (CrossHBoltID.Contains(Data.ID))
            {
                BoltInfo.BoltPos = ChartEnums.BoltPos.Horizontal;
                coPos = Enums.BoltPos.CrossH;
            }
            else
            {
                BoltInfo.BoltPos = ChartEnums.BoltPos.ETC;
                coPos = Enums.BoltPos.Etc;
            }

            // If the bolt has no entry in BoltBzInfoIDs, BzInfoID is 0.
            if (BoltBzInfoIDs.TryGetValue(Data.ID, out BzInfoID) == false)
            {
                BzInfoID = 0;
            }

            // The row is always created as a Child. Its parent links are IDPL from the owner
            // switch and ParentID_PL from the plate walk.
            ChartTypes.ChartData chd2 = new ChartTypes.ChartData();
            if (IDOGA != null)
            {
                chd2.Product = IDOGA;
            }
            chd2.DataInfo = DataInfo_Pair;
            // Bolt rows use the negated bolt index as their ID, so they cannot collide with the
            // positive IDs of member and plate rows. Example: BoltIndex 12 gives row ID -12.
            chd2.ID = -BoltIndex;
            chd2.ParentID = IDPL;
            chd2.ParentIDPL = ParentID_PL;
            chd2.ParentFlg = ChartEnums.Parent.Child;
            chd2.AreaData = sData1;
            chd2.Node = sData2;
            chd2.Build = sData3;
            chd2.Ship = sData4;
            chd2.Group = sData5;
            chd2.Floor = ffloor;
            chd2.Setu = setu;
            chd2.Face_DBC = DC;
            chd2.Face_Purlin = Purlin;
            chd2.Panel = Panel;
            chd2.PanelPurlin = RoofPanel;
            chd2.KeyPlan1 = KeyPlan1;
            chd2.KeyPlan2 = KeyPlan2;
            chd2.BzMatID = 0;
            chd2.BzMatInfo = new SteelFrame.BarModel.BarTypes.Material();
            // For anchor bolts, the bolt kind is used directly as the material kind, Data.Std
            // fills both standards, and Parts is AnchorBolt. The Housh基礎水切り flag is not applied to
            // them.
            if (Data.Type == zLNSFDLiner.Enums.BoltType.Anchor)
            {
                chd2.BzMatInfo.Kind = Data.Kind;
                zSFComMaterial.Get.Kind(Data.Kind, out zSFComMaterial.CommonMaterialTypes.Kind element);
                chd2.BzMatInfo.Shape = element.ShapeID;
                chd2.BzMatInfo.StdF = Data.Std;
                chd2.BzMatInfo.StdW = Data.Std;

                chd2.Parts = ChartEnums.Parts.AnchorBolt;
            }
            else
            {
                // For other bolts, the material kind and standard come from the bolt catalogue
                // entry. Parts is set only for the GenbaBoltBolt and NakaBoltBolt attributes, and
                // any other attribute leaves Parts as it was. The flag below overrides either
                // choice.
                zSFComBolt.Get.KindByID(Data.Kind, out zSFComBolt.typ.Kind element);
                chd2.BzMatInfo.Kind = element.ComMatKindID;
                zSFComMaterial.Get.Kind(element.ComMatKindID, out zSFComMaterial.CommonMaterialTypes.Kind element2);
                chd2.BzMatInfo.Shape = element2.ShapeID;
                chd2.BzMatInfo.StdF = element.ComMatStdID;
                chd2.BzMatInfo.StdW = element.ComMatStdID;

                switch (element.Attribute)
                {
                    case zSFComBolt.ComBoltEnums.Attribute.GenbaBoltBolt:
                        chd2.Parts = ChartEnums.Parts.GenbaBoltBolt;
                        break;
                    case zSFComBolt.ComBoltEnums.Attribute.NakaBoltBolt:
                        chd2.Parts = ChartEnums.Parts.NakaBoltBolt;
                        break;
                    default:
                        break;
                }

                if (Housh基礎水切り == true)
                {
                    chd2.Parts = ChartEnums.Parts.FactBolt;
                }
            }

            // The diameter and rounded length also form the size text. Example: Dia 20 and Length
            // 60 give "M20x60".
            chd2.BzMatInfo.WH = Data.Dia;
            chd2.BzMatInfo.FH = Round2(Data.Length, 1);

            chd2.BzMatInfo.Size = "M" + Data.Dia.ToString() + "x" + Round2(Data.Length, 1).ToString();

            // Num counts the grid positions of the two-dimensional Point array that are not listed
            // in Delete. Example: a 2 by 3 grid with (0,1) deleted gives Num 5.
            chd2.Num = 0;
            for (int ii = 0; ii < Data.Point.GetLength(0); ii++)
            {
                for (int jj = 0; jj < Data.Point.GetLength(1); jj++)
                {
                    Ret = Data.Delete.Contains(new zLNSFDLiner.Types.BoltPointMatrix(ii, jj));
                    if (Ret == false)
                    {
                        chd2.Num++;
                    }
                }
            }

            // This fills BzMatInfo in place, and must run before the mass and area lines, which
            // read Shape, UnitMass and UnitArea from it.
            LoadMaterialUnits(ref chd2.BzMatInfo);

            // HBlt scales UnitMass by the length divided by 1000. Example: UnitMass 2.0, Length
            // 500 and Num 4 give 2.0 × 0.5 × 4 = 4.0. BltI takes a per-bolt mass from
            // AnchorBoltI_UnitMass. Other shapes multiply UnitMass by Num only. In every branch
            // MassReal equals Mass.
            if (chd2.BzMatInfo.Shape == SteelFrame.BarModel.BarEnums.Shape.HBlt)
            {
                chd2.Mass = chd2.BzMatInfo.UnitMass * (Data.Length / 1000d) * chd2.Num;
                chd2.MassReal = chd2.Mass;
            }
            else if (chd2.BzMatInfo.Shape == SteelFrame.BarModel.BarEnums.Shape.BltI)
            {
                chd2.Mass = SteelFrame.BarModel.Calc.AnchorBoltI_UnitMass(ref chd2.BzMatInfo, Data.Length) * chd2.Num;
                chd2.MassReal = chd2.Mass;
            }
            else
            {
                chd2.Mass = chd2.BzMatInfo.UnitMass * chd2.Num;
                chd2.MassReal = chd2.Mass;
            }

            // The area is per-bolt UnitArea times Num, with AreaReal the same value.
            chd2.Area = chd2.BzMatInfo.UnitArea * chd2.Num;
            chd2.AreaReal = chd2.Area;

            // The name and symbol are copied from the parent plate row. AllCharts must hold
            // ParentID_PL, or chd22 is null.
            if (ParentID_PL != 0)
            {
                ChartTypes.ChartData chd22;
                AllCharts.TryGetValue(ParentID_PL, out chd22);
                chd2.MatName = chd22.MatName;
                chd2.Fugou = chd22.Fugou;
            }

            // A temp-piece master name runs after the parent copy, so it replaces the MatName
            // taken from the parent plate row.
            if (Data.BzMstInfo != null)
            {
                if (Data.BzMstInfo.Kind == SteelMaster.Enums.MstKind.TempPiece)
                {
                    MasterDataStore.Records.TempPieceParts tempMst;
                    basisInfo.BzMst2.GetData_TempPiece(Data.BzMstInfo.ID, out tempMst);
                    chd2.MatName = tempMst.Name;
                }
            }
            chd2.Paint = sData6;
            chd2.PatJoint = Joint;
            chd2.SortType = ChartEnums.SortType.Bolt;
            chd2.BoltInfo = BoltInfo;

            // Only bolts owned by a cross-section temp piece get a component type and its keyword
            // name.
            if (Data.BaseData.Type == zLNSFDLiner.Enums.DataType.xSecTempPiece)
            {

                chd2.ComponentType = zLNSFDLiner.Enums.ComponentType.TemplatePiece;
                chd2.ComponentType_Name = zLNSFDLiner.Get_KeyWord(chd2.ComponentType.Value);

            }

            // The TTK key identifies the bolt by its own ID as a BoltAssy, with no part kind and
            // zero for the other fields.
            chd2.TTK_Key = new zLNTTK_IDManager.KeyModel.Key(zLNSFDLiner.Enums.DataType.BoltAssy, Data.ID, 0, zLNTTK_IDManager.IdEnums.PartsKind.none, 0);
            chd2.BuildStatus = BuildStatus;
            // PrintFlg can only be lowered here. A row already set to print keeps printing only if
            // the bolt's error state passes Check_NoProblemErr, and a false flag stays false.
            if (chd2.PrintFlg == true)
            {
                chd2.PrintFlg = zLNSFDLiner.Check_NoProblemErr(Data.Err);
            }
            // The row is added before the edge linking below. Every later early return still
            // leaves it in OutPut and OutPut2.
            OutPut.Add(chd2);

            List<ChartLookups.BoltEntry> ChartID_List = new List<ChartLookups.BoltEntry>();
            // The entry takes the row by ref together with the finer position, the BzInfoID and
            // the bolt ID.
            ChartID_List.Add(new ChartLookups.BoltEntry(ref chd2, coPos, BzInfoID, Data.ID));

            OutPut2.Add(Data.BaseData, ChartID_List);

            // The second pass picks the member the bolt is fixed to (ConBaseMat) and which of its
            // Connect slots to use (LMR). LMR starts at Through, so owners that do not set it use
            // the middle slot M.
            int ConBaseMat = 0;
            zLNSFDLiner.Enums.MaterialEdge LMR = zLNSFDLiner.Enums.MaterialEdge.Through;

            switch (Data.BaseData.Type)
            {
                case zLNSFDLiner.Enums.DataType.JointI:
                    {
                        zLNSFDLiner.Types.JointI Info;
                        Ret = basisInfo.zLNSFDLiner.Get_JointI(zLNSFDLiner.Enums.IDKind.ID,
                                                              Data.BaseData.ID, out Info);
                        // For the three connector kinds the bolt's connections are searched again,
                        // without the SupInfo check of the first pass. A direct Material
                        // connection wins at once. A filler lookup that misses resets ConBaseMat
                        // to 0 and the search goes on. If nothing matches, ConBaseMat stays 0 and
                        // the method returns after the switch.
                        if (Info.Kind == zLNSFDLiner.Enums.JointIKind.PieceConnect ||
                                Info.Kind == zLNSFDLiner.Enums.JointIKind.ConGusset ||
                                Info.Kind == zLNSFDLiner.Enums.JointIKind.ConnectBolt)
                        {
                            if (MaterialBoltID.ContainsKey(Data.ID))
                            {
                                //ボルトに繋がっている板を調べる。
                                Dictionary<int, int> BoltHole_HumanContactMat = new Dictionary<int, int>();
                                for (int ii = 0; ii < Info.ConFace_RipFillerLF.Count; ii++)
                                {
                                    BoltHole_HumanContactMat.Add(Info.ConFace_RipFillerLF[ii].DataNo, Info.ConLF.ID);
                                }
                                for (int ii = 0; ii < Info.ConFace_RipFillerRG.Count; ii++)
                                {
                                    BoltHole_HumanContactMat.Add(Info.ConFace_RipFillerRG[ii].DataNo, Info.ConRG.ID);
                                }

                                Dictionary<int, int> BoltHole_HumanContactMatP = new Dictionary<int, int>();
                                for (int ii = 0; ii < Info.ConFace_PipeFillerLF.Count; ii++)
                                {
                                    BoltHole_HumanContactMatP.Add(Info.ConFace_PipeFillerLF[ii].DataNo, Info.ConLF.ID);
                                }
                                for (int ii = 0; ii < Info.ConFace_PipeFillerRG.Count; ii++)
                                {
                                    BoltHole_HumanContactMatP.Add(Info.ConFace_PipeFillerRG[ii].DataNo, Info.ConRG.ID);
                                }
                                for (int kk = 0; kk < MaterialBoltID[Data.ID].Count; kk++)
                                {
                                    zLNSFDLiner.Types.BoltConnect du;

                                    basisInfo.zLNSFDLiner.Get_BoltConnect(zLNSFDLiner.Enums.IDKind.ID,
                                                                         MaterialBoltID[Data.ID][kk], out du);
                                    if (du.ConData.Type == zLNSFDLiner.Enums.DataType.MaterialEdge)
                                    {
                                        zLNSFDLiner.Types.MaterialEdge element;
                                        Ret = basisInfo.zLNSFDLiner.Get_MaterialEdge(zLNSFDLiner.Enums.IDKind.ID,
                                                                                    du.ConData.ID, out element);
                                        if (Ret == true)
                                        {
                                            du = new zLNSFDLiner.Types.BoltConnect(ref du);
                                            du.ConData.Type = zLNSFDLiner.Enums.DataType.Material;
                                            du.ConData.ID = element.ConMain.ID;
                                        }
                                    }

                                    if (du.ConData.Type == zLNSFDLiner.Enums.DataType.Material)
                                    {
                                        ConBaseMat = du.ConData.ID;
                                        break;
                                    }
                                    else if (du.ConData.Type == zLNSFDLiner.Enums.DataType.JointI)
                                    {
                                        if (du.ConData.ID == Info.ID)
                                        {
                                            if (du.ConKind == zLNSFDLiner.Enums.BoltConKind.Plate)
                                            {
                                                if (BoltHole_HumanContactMat.TryGetValue((int)du.PartsNo, out ConBaseMat))
                                                {
                                                    break;
                                                }
                                                else
                                                {
                                                    ConBaseMat = 0;
                                                }
                                            }
                                            else if (du.ConKind == zLNSFDLiner.Enums.BoltConKind.Material)
                                            {
                                                if (BoltHole_HumanContactMatP.TryGetValue((int)du.PartsNo, out ConBaseMat))
                                                {
                                                    break;
                                                }
                                                else
                                                {
                                                    ConBaseMat = 0;
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                        }
                        else
                        {
                            // For other JointI kinds, the owning member is taken from the DataInfo
                            // ID of the JointIParentCharts row keyed by the joint ID.
                            ConBaseMat = JointIParentCharts[Info.ID].DataInfo.ID;
                        }

                        // The edge comes from whichever side member matches ConBaseMat. If neither
                        // matches, LMR stays Through.
                        if (Info.ConLF.ID == ConBaseMat)
                        {
                            LMR = Info.ConLF.Edge;
                        }
                        else if (Info.ConRG.ID == ConBaseMat)
                        {
                            LMR = Info.ConRG.Edge;
                        }

                        break;
                    }
                case zLNSFDLiner.Enums.DataType.JointT:
                    {
                        zLNSFDLiner.Types.JointT Info;
                        Ret = basisInfo.zLNSFDLiner.Get_JointT(zLNSFDLiner.Enums.IDKind.ID,
                                                              Data.BaseData.ID, out Info);
                        // A JointT always links to its sub member, using that member's edge.
                        ConBaseMat = Info.ConSub.ID;
                        LMR = Info.ConSub.Edge;
                        break;
                    }
                case zLNSFDLiner.Enums.DataType.JointSup:
                    {
                        zLNSFDLiner.Types.JointSup Info;
                        Ret = basisInfo.zLNSFDLiner.Get_JointSup(zLNSFDLiner.Enums.IDKind.ID,
                                                                Data.BaseData.ID, out Info);
                        // JointSup, JointLink, JointCombo and PairFiller link to a member and keep
                        // LMR at Through. A PairFiller uses its main member here, not the
                        // precomputed parent used for IDPL.
                        ConBaseMat = Info.ConSubID;
                        break;
                    }
                case zLNSFDLiner.Enums.DataType.JointLink:
                    {
                        zLNSFDLiner.Types.JointLink Info;
                        Ret = basisInfo.zLNSFDLiner.Get_JointLink(zLNSFDLiner.Enums.IDKind.ID,
                                                                Data.BaseData.ID, out Info);
                        ConBaseMat = Info.ConSubID;
                        break;
                    }
                case zLNSFDLiner.Enums.DataType.JointCombo:
                    {
                        zLNSFDLiner.Types.JointCombo Info;
                        Ret = basisInfo.zLNSFDLiner.Get_JointCombo(zLNSFDLiner.Enums.IDKind.ID,
                                                               Data.BaseData.ID, out Info);
                        ConBaseMat = Info.MaterialID;

                        break;
                    }
                case zLNSFDLiner.Enums.DataType.PairFiller:
                    {
                        zLNSFDLiner.Types.PairFiller Info;
                        Ret = basisInfo.zLNSFDLiner.Get_PairFiller(zLNSFDLiner.Enums.IDKind.ID,
                                                              Data.BaseData.ID, out Info);
                        ConBaseMat = Info.ConMainID;
                        break;
                    }
                default:
                    // Anchor base, temp piece and any other owner return here. Their row is output
                    // but is not linked to any Connect.
                    return;
            }

            // With no member found, or no rows for that member in BaseMaterial, nothing is linked
            // and Bolt_Pair_Con stays empty.
            if (ConBaseMat == 0)
            {
                return;
            }

            if (BaseMaterial.TryGetValue(ConBaseMat, out List<ChartTypes.ChartData> mas) == false)
            {
                return;
            }

            // Only Mat and Plate2 rows of the member are linked. A Mat row of the roof or wall
            // flange brace kind is skipped when it is a Child. A Plate2 row is linked only if
            // ConnectedPlateID lists this bolt's ID for that plate row.
            for (int ii = 0; ii < mas.Count; ii++)
            {
                ChartTypes.ChartData mat = mas[ii];

                if (mat.SortType == ChartEnums.SortType.Mat)
                {
                    if (mat.MaterialKind != null)
                    {
                        if (mat.MaterialKind.Value == zLNSFDLiner.Enums.MaterialKind.zElvodor_RoofFLGBrace ||
                            mat.MaterialKind.Value == zLNSFDLiner.Enums.MaterialKind.zElvodor_WallFLGBrace)
                        {
                            if (mat.ParentFlg == ChartEnums.Parent.Child)
                            {
                                continue;
                            }
                        }
                    }
                }
                else if (mat.SortType == ChartEnums.SortType.Plate2)
                {
                    if (ConnectedPlateID.TryGetValue(mat.ID, out List<int> bas) == false ||
                        bas.Contains(Data.ID) == false)
                    {
                        continue;
                    }
                }
                else
                {
                    continue;
                }

                ChartTypes.Connect texplt = null;
                // The edge picks the Connect: Start uses L, End uses R and Through uses M. Any
                // other edge value leaves texplt null, and that row is skipped.
                switch (LMR)
                {
                    case zLNSFDLiner.Enums.MaterialEdge.Start:
                        texplt = mat.L;
                        break;
                    case zLNSFDLiner.Enums.MaterialEdge.End:
                        texplt = mat.R;
                        break;
                    case zLNSFDLiner.Enums.MaterialEdge.Through:
                        texplt = mat.M;
                        break;
                }

                if (texplt != null)
                {
                    // The Connect objects belong to the shared BaseMaterial rows. The lock keeps
                    // additions from separate calls that reach the same Connect from interleaving.
                    lock (texplt)
                    {
                        texplt.BoltID.Add(chd2.ID);

                        // A joint name ID of 0 still records the bolt row ID, but adds no Bolt
                        // entry with joint details.
                        int JointID = GetDataNameId(basisInfo.zLNSFDLiner, Data.BaseData);

                        if (JointID != 0)
                        {

                            ChartTypes.Bolt bolt = new ChartTypes.Bolt();
                            bolt.BoltID = chd2.ID;
                            bolt.JointID = JointID;
                            bolt.DataInfo = new zLNSFDLiner.Types.DataInfo(Data.BaseData);
                            texplt.Bolt.Add(bolt);
                        }
                    }
                    // All Connects reached by this bolt are gathered under its unswapped owner.
                    // The first creates the list and later ones are appended. Example: matching a
                    // Mat row and a Plate2 row gives a list of two Connects.
                    if (Bolt_Pair_Con.ContainsKey(Data.BaseData) == false)
                    {
                        Bolt_Pair_Con.Add(new zLNSFDLiner.Types.DataInfo(Data.BaseData),
                                           new List<ChartTypes.Connect>() { texplt });
                    }
                    else
                    {
                        Bolt_Pair_Con[Data.BaseData].Add(texplt);
                    }
                }
            }
        }
    }
}
