/*
 * Builds the flat list of chart rows for the structure held in the basis info's zLNSFDLiner.
 * Get_ChartData_P2 first builds lookup tables (MakeChartSource) and products (MakeProducts), then
 * runs the row builders stage by stage: members, member ends, brace members, cores, rib
 * stiffeners, joints, secondary members, bolts and temporary bolts. Builders return rows with
 * temporary IDs. AppendChartData and AppendJointCharts give these rows final IDs from one
 * IdAllocator and rewrite parent IDs and lookup keys to match. The stages share a ChartContext
 * whose tables earlier stages fill and later stages read, and each Parallel.For stage writes one
 * array slot per index, appended afterwards in index order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LN
{
    public partial class zLNSFDChart : IDisposable
    {
        #region 集計データ作成

        /// <summary>
        /// 集計データを作成します。部材、継手、二次部材、ボルト、仮ボルトの順に各作成処理を呼び、
        /// 作成処理ごとの仮IDを通し番号のIDに振り直して1つのリストにまとめます。
        /// </summary>
        private void Get_ChartData_P2(out List<ChartTypes.ChartData> rcolChartData, ChartEnums.Hanch venmHanch, ChartEnums.PartsEx_Expand venmPartsEx_Expand, ChartEnums.DeckAreaMode venmDeckAreaMode, bool vblnHanchSizeFlg, bool vblnTTKFlg, bool vblnApproximateEstimate)
        {
            rcolChartData = new List<ChartTypes.ChartData>();
            zLNSFDLiner objLiner = this.basisInfo.zLNSFDLiner;

            // objOwner carries the options and every cross-stage table to the builders and
            // workers. Each table is created just before the stage that first fills it, so the
            // stage order below cannot be rearranged freely.
            ChartContext objOwner = new ChartContext();
            objOwner.ChartOwner = this;
            objOwner.vblnApproximateEstimate = vblnApproximateEstimate;
            objOwner.venmPartsEx_Expand = venmPartsEx_Expand;
            objOwner.venmDeckAreaMode = venmDeckAreaMode;
            objOwner.objChartInfo = this.MakeChartSource();

            //製品
            HashSet<int> colParentMatID;
            // Products come first because the builders below look up a member's product through
            // colMat_ProductID; colParentMatID tells the member builder which members are product
            // main members.
            this.MakeProducts(objOwner.objChartInfo, out objOwner.colMat_ProductID, out colParentMatID);
            // Every final row ID in this method comes from this one allocator, handed out in the
            // order rows are appended to rcolChartData.
            IdAllocator objIDs = new IdAllocator(objOwner.objChartInfo.Product);

            //=============================================================================
            //部材
            //=============================================================================
            objOwner.colMat_ChartData = new Dictionary<int, List<ChartTypes.ChartData>>();
            objOwner.colMaterialChartData_BoltID = new Dictionary<int, List<int>>();
            objOwner.colMatPLChartData_BoltID = new Dictionary<int, List<int>>();
            for (int i = 0; i < objLiner.Count_Material; i++)
            {
                List<ChartTypes.ChartData> colChartData;
                Dictionary<int, List<ChartTypes.ChartData>> colMatChartData;
                Dictionary<int, List<int>> colPLBoltID, colMatBoltID;
                this.BuildMaterialCharts(i, objOwner.objChartInfo, objOwner.colMat_ProductID, colParentMatID, vblnTTKFlg, vblnHanchSizeFlg, venmHanch, vblnApproximateEstimate,
                    out colChartData, out colMatChartData, out colPLBoltID, out colMatBoltID);
                // Member builds pass vblnLocalParent = true, so every ParentID among their rows is
                // a temporary ID of the same build. The returned map then re-keys both bolt tables
                // from temporary to final row IDs: a table entry under temporary ID 3, which the
                // append turned into 812, is stored under 812. A key that is not the ID of one of
                // this build's rows throws from the indexer.
                Dictionary<int, int> colIDMap = AppendChartData(rcolChartData, colChartData, objIDs, true);
                foreach (KeyValuePair<int, List<ChartTypes.ChartData>> usrItem in colMatChartData)
                {
                    // Keyed by member ID; if two builds report the same member, the later one
                    // wins.
                    objOwner.colMat_ChartData[usrItem.Key] = usrItem.Value;
                }
                foreach (KeyValuePair<int, List<int>> usrItem in colPLBoltID)
                {
                    objOwner.colMatPLChartData_BoltID[colIDMap[usrItem.Key]] = usrItem.Value;
                }
                foreach (KeyValuePair<int, List<int>> usrItem in colMatBoltID)
                {
                    objOwner.colMaterialChartData_BoltID[colIDMap[usrItem.Key]] = usrItem.Value;
                }
            }
            //部材端部
            for (int i = 0; i < objLiner.Count_MaterialEdge; i++)
            {
                // The member-end, brace and core builds read colMat_ChartData, which is complete
                // only after the member loop above has run for every index.
                List<ChartTypes.ChartData> colChartData;
                this.CreateEdgeCharts(i, objOwner.objChartInfo, objOwner.colMat_ProductID, objOwner.colMat_ChartData, vblnApproximateEstimate, out colChartData);
                AppendChartData(rcolChartData, colChartData, objIDs, false);
            }
            //ブレース上下材
            for (int i = 0; i < objLiner.Count_Material; i++)
            {
                List<ChartTypes.ChartData> colChartData;
                // This pass walks the member indices a second time, after every member's rows
                // exist.
                this.CreateBraceCharts(i, objOwner.objChartInfo, objOwner.colMat_ProductID, objOwner.colMat_ChartData, out colChartData);
                AppendChartData(rcolChartData, colChartData, objIDs, false);
            }
            //芯材
            Dictionary<int, List<ChartTypes.ChartData>> colCore_ChartData = new Dictionary<int, List<ChartTypes.ChartData>>();
            // colCore_ChartData gathers core rows across all core builds, so the linking pass
            // below sees every core at once.
            for (int i = 0; i < objLiner.Count_Core; i++)
            {
                List<ChartTypes.ChartData> colChartData;
                Dictionary<int, List<ChartTypes.ChartData>> colCoreChartData;
                this.BuildColumnChartData(i, objOwner.objChartInfo, objOwner.colMat_ProductID, objOwner.colMat_ChartData, vblnTTKFlg, vblnApproximateEstimate, out colChartData, out colCoreChartData);
                AppendChartData(rcolChartData, colChartData, objIDs, false);
                foreach (KeyValuePair<int, List<ChartTypes.ChartData>> usrItem in colCoreChartData)
                {
                    colCore_ChartData[usrItem.Key] = usrItem.Value;
                }
            }
            //梁の芯材接続
            for (int i = 0; i < objLiner.Count_Material; i++)
            {
                zLNSFDLiner.Types.Material objMat;
                List<ChartTypes.ChartData> colMatChartData;
                // Members whose index lookup fails or that produced no rows are skipped; each
                // remaining member is linked to its connected cores through the member and core
                // row tables.
                if (objLiner.Get_Material(zLNSFDLiner.Enums.IDKind.Index, i, out objMat) && objOwner.colMat_ChartData.TryGetValue(objMat.ID, out colMatChartData))
                {
                    this.LinkConnectedCores(objMat.ID, colMatChartData, objOwner.colMat_ChartData, colCore_ChartData);
                }
            }
            //リブスチフナー
            for (int i = 0; i < objLiner.Count_RibStiffener; i++)
            {
                List<ChartTypes.ChartData> colChartData;
                this.BuildRibStiffenerChartData(i, objOwner.objChartInfo, objOwner.colMat_ProductID, objOwner.colMat_ChartData, vblnApproximateEstimate, out colChartData);
                AppendChartData(rcolChartData, colChartData, objIDs, false);
            }

            //=============================================================================
            //継手
            //=============================================================================
            objOwner.colJoint_Product = new Dictionary<zLNSFDLiner.Enums.DataType, Dictionary<int, ChartTypes.Product>>();
            // These per-joint tables are keyed first by joint type and then by joint ID, and
            // AppendJointCharts fills them as each joint stage is appended.
            objOwner.colJoint_ParentID = new Dictionary<zLNSFDLiner.Enums.DataType, Dictionary<int, int>>();
            objOwner.colJoint_ParentID2 = new Dictionary<zLNSFDLiner.Enums.DataType, Dictionary<int, int>>();
            objOwner.colJoint_FaceDBC = new Dictionary<zLNSFDLiner.Enums.DataType, Dictionary<int, ChartTypes.Basis>>();
            objOwner.colJoint_FacePurlin = new Dictionary<zLNSFDLiner.Enums.DataType, Dictionary<int, ChartTypes.Basis>>();
            objOwner.colJoint_Panel = new Dictionary<zLNSFDLiner.Enums.DataType, Dictionary<int, ChartTypes.Basis>>();
            objOwner.colJoint_RoofPanel = new Dictionary<zLNSFDLiner.Enums.DataType, Dictionary<int, ChartTypes.Basis>>();
            objOwner.colJoint_Keyplan = new Dictionary<zLNSFDLiner.Enums.DataType, Dictionary<int, ChartTypes.KeyPlan>>();
            objOwner.colJoint_ChartDataID = new Dictionary<ChartLookups.BoltConKey, int>();
            objOwner.colJointI_ParentChartData = new Dictionary<int, ChartTypes.ChartData>();
            // Holds the anchor-base IDs reported by the anchor-base builds; the ID 0 is never
            // added.
            objOwner.colAnchorBaseID = new HashSet<int>();

            //I継手
            for (int i = 0; i < objLiner.Count_JointI; i++)
            {
                List<ChartTypes.ChartData> colChartData;
                ChartTypes.ChartData objParent;
                ChartLookups.ChartLookup objJointInfo;
                Dictionary<ChartLookups.BoltConKey, int> colJoint_ChartDataID;
                Dictionary<ChartLookups.ConnectionKey, ChartTypes.ChartData> colPlate_ChartData;
                this.BuildJointICharts(i, objOwner.objChartInfo, objOwner.colMat_ProductID, objOwner.colMat_ChartData, vblnApproximateEstimate,
                    out colChartData, out objParent, out objJointInfo, out colJoint_ChartDataID, out colPlate_ChartData);
                this.AppendJointCharts(objOwner, objIDs, rcolChartData, zLNSFDLiner.Enums.DataType.JointI, colChartData, objJointInfo, colJoint_ChartDataID);
                // Rows are ChartData objects whose ID is assigned through a foreach variable,
                // which compiles only for a reference type. So if objParent is one of the rows
                // appended above, it already carries its final ID when it is stored here.
                if (objJointInfo.ID != 0)
                {
                    objOwner.colJointI_ParentChartData[objJointInfo.ID] = objParent;
                }
            }
            //T継手
            for (int i = 0; i < objLiner.Count_JointT; i++)
            {
                List<ChartTypes.ChartData> colChartData;
                ChartLookups.ChartLookup objJointInfo;
                Dictionary<ChartLookups.BoltConKey, int> colJoint_ChartDataID;
                Dictionary<ChartLookups.ConnectionKey, ChartTypes.ChartData> colPlate_ChartData;
                this.BuildJointTCharts(i, objOwner.objChartInfo, objOwner.colMat_ProductID, objOwner.colMat_ChartData, vblnApproximateEstimate,
                    out colChartData, out objJointInfo, out colJoint_ChartDataID, out colPlate_ChartData);
                this.AppendJointCharts(objOwner, objIDs, rcolChartData, zLNSFDLiner.Enums.DataType.JointT, colChartData, objJointInfo, colJoint_ChartDataID);
            }
            //柱脚
            for (int i = 0; i < objLiner.Count_AnchorBase; i++)
            {
                List<ChartTypes.ChartData> colChartData;
                ChartLookups.ChartLookup objJointInfo;
                Dictionary<ChartLookups.BoltConKey, int> colJoint_ChartDataID;
                Dictionary<ChartLookups.ConnectionKey, ChartTypes.ChartData> colPlate_ChartData;
                int intAnchorBaseID;
                this.BuildAnchorBaseCharts(i, objOwner.objChartInfo, objOwner.colMat_ProductID, objOwner.colMat_ChartData, vblnApproximateEstimate,
                    out colChartData, out objJointInfo, out colJoint_ChartDataID, out colPlate_ChartData, out intAnchorBaseID);
                this.AppendJointCharts(objOwner, objIDs, rcolChartData, zLNSFDLiner.Enums.DataType.AnchorBase, colChartData, objJointInfo, colJoint_ChartDataID);
                //柱脚として集計するものはボルトを別に出さない
                if (intAnchorBaseID != 0)
                {
                    objOwner.colAnchorBaseID.Add(intAnchorBaseID);
                }
            }
            //添え継手、リンク継手、フィラー、リップ受け
            {
                // These four joint kinds share one pattern. The worker's arrays get one slot per
                // joint index, Parallel.For fills each slot from its own iteration, and
                // AppendJointCharts then walks the slots in index order, so final IDs do not
                // depend on thread scheduling.
                int intCount = objLiner.Count_JointSup;
                JointSupChartWorker objWorker = new JointSupChartWorker();
                objWorker.Owner = objOwner;
                objWorker.colChartData_Array = new List<ChartTypes.ChartData>[intCount];
                objWorker.objJointInfo_Array = new ChartLookups.ChartLookup[intCount];
                objWorker.colJoint_ChartDataID_Array = new Dictionary<ChartLookups.BoltConKey, int>[intCount];
                objWorker.colPlate_ChartData_Array = new Dictionary<ChartLookups.ConnectionKey, ChartTypes.ChartData>[intCount];
                // Parallel.For returns only after every iteration has finished, so the arrays are
                // complete when they are appended.
                System.Threading.Tasks.Parallel.For(0, intCount, objWorker.ComputeJointSupCharts);
                this.AppendJointCharts(objOwner, objIDs, rcolChartData, zLNSFDLiner.Enums.DataType.JointSup, objWorker.colChartData_Array, objWorker.objJointInfo_Array, objWorker.colJoint_ChartDataID_Array);
            }
            {
                int intCount = objLiner.Count_JointLink;
                JointLinkChartWorker objWorker = new JointLinkChartWorker();
                objWorker.Owner = objOwner;
                objWorker.colChartData_Array = new List<ChartTypes.ChartData>[intCount];
                objWorker.objJointInfo_Array = new ChartLookups.ChartLookup[intCount];
                objWorker.colJoint_ChartDataID_Array = new Dictionary<ChartLookups.BoltConKey, int>[intCount];
                objWorker.colPlate_ChartData_Array = new Dictionary<ChartLookups.ConnectionKey, ChartTypes.ChartData>[intCount];
                System.Threading.Tasks.Parallel.For(0, intCount, objWorker.ComputeJointLinkCharts);
                this.AppendJointCharts(objOwner, objIDs, rcolChartData, zLNSFDLiner.Enums.DataType.JointLink, objWorker.colChartData_Array, objWorker.objJointInfo_Array, objWorker.colJoint_ChartDataID_Array);
            }
            {
                int intCount = objLiner.Count_PairFiller;
                PairFillerChartWorker objWorker = new PairFillerChartWorker();
                objWorker.Owner = objOwner;
                objWorker.colChartData_Array = new List<ChartTypes.ChartData>[intCount];
                objWorker.objJointInfo_Array = new ChartLookups.ChartLookup[intCount];
                objWorker.colJoint_ChartDataID_Array = new Dictionary<ChartLookups.BoltConKey, int>[intCount];
                objWorker.colPlate_ChartData_Array = new Dictionary<ChartLookups.ConnectionKey, ChartTypes.ChartData>[intCount];
                System.Threading.Tasks.Parallel.For(0, intCount, objWorker.ComputePairFillerCharts);
                this.AppendJointCharts(objOwner, objIDs, rcolChartData, zLNSFDLiner.Enums.DataType.PairFiller, objWorker.colChartData_Array, objWorker.objJointInfo_Array, objWorker.colJoint_ChartDataID_Array);
            }
            {
                int intCount = objLiner.Count_RipSupport;
                RipSupportChartWorker objWorker = new RipSupportChartWorker();
                objWorker.Owner = objOwner;
                objWorker.colChartData_Array = new List<ChartTypes.ChartData>[intCount];
                objWorker.objJointInfo_Array = new ChartLookups.ChartLookup[intCount];
                objWorker.colJoint_ChartDataID_Array = new Dictionary<ChartLookups.BoltConKey, int>[intCount];
                objWorker.colPlate_ChartData_Array = new Dictionary<ChartLookups.ConnectionKey, ChartTypes.ChartData>[intCount];
                System.Threading.Tasks.Parallel.For(0, intCount, objWorker.ComputeRipSupportCharts);
                this.AppendJointCharts(objOwner, objIDs, rcolChartData, zLNSFDLiner.Enums.DataType.RipSupport, objWorker.colChartData_Array, objWorker.objJointInfo_Array, objWorker.colJoint_ChartDataID_Array);
            }
            //組合せ継手（継手の所属情報を使うので他の継手の後）
            {
                int intCount = objLiner.Count_JointCombo;
                JointComboChartWorker objWorker = new JointComboChartWorker();
                objWorker.Owner = objOwner;
                objWorker.colChartData_Array = new List<ChartTypes.ChartData>[intCount];
                objWorker.objJointInfo_Array = new ChartLookups.ChartLookup[intCount];
                objWorker.colJoint_ChartDataID_Array = new Dictionary<ChartLookups.BoltConKey, int>[intCount];
                objWorker.colPlate_ChartData_Array = new Dictionary<ChartLookups.ConnectionKey, ChartTypes.ChartData>[intCount];
                System.Threading.Tasks.Parallel.For(0, intCount, objWorker.ComputeJointComboCharts);
                this.AppendJointCharts(objOwner, objIDs, rcolChartData, zLNSFDLiner.Enums.DataType.JointCombo, objWorker.colChartData_Array, objWorker.objJointInfo_Array, objWorker.colJoint_ChartDataID_Array);
            }

            //=============================================================================
            //二次部材
            //=============================================================================
            {
                // Secondary members follow the same one-slot-per-index pattern without joint info,
                // so the array overload of AppendChartData is used; a slot left null adds nothing.
                KanzashiChartWorker objWorker = new KanzashiChartWorker();
                objWorker.Owner = objOwner;
                objWorker.colChartData_Array = new List<ChartTypes.ChartData>[objLiner.Count_SecKanzashi];
                System.Threading.Tasks.Parallel.For(0, objWorker.colChartData_Array.Length, objWorker.ComputeKanzashiCharts);
                AppendChartData(rcolChartData, objWorker.colChartData_Array, objIDs);
            }
            {
                SleeveChartWorker objWorker = new SleeveChartWorker();
                objWorker.Owner = objOwner;
                objWorker.colChartData_Array = new List<ChartTypes.ChartData>[objLiner.Count_SecSleeve];
                System.Threading.Tasks.Parallel.For(0, objWorker.colChartData_Array.Length, objWorker.ComputeSleeveCharts);
                AppendChartData(rcolChartData, objWorker.colChartData_Array, objIDs);
            }
            {
                SleevePLComboChartWorker objWorker = new SleevePLComboChartWorker();
                objWorker.Owner = objOwner;
                objWorker.colChartData_Array = new List<ChartTypes.ChartData>[objLiner.Count_SecSleevePLCombo];
                System.Threading.Tasks.Parallel.For(0, objWorker.colChartData_Array.Length, objWorker.ComputeSleevePLComboCharts);
                AppendChartData(rcolChartData, objWorker.colChartData_Array, objIDs);
            }
            {
                DeckPlateChartWorker objWorker = new DeckPlateChartWorker();
                objWorker.Owner = objOwner;
                objWorker.colChartData_Array = new List<ChartTypes.ChartData>[objLiner.Count_SecDeckPlate];
                System.Threading.Tasks.Parallel.For(0, objWorker.colChartData_Array.Length, objWorker.ComputeDeckPlateCharts);
                AppendChartData(rcolChartData, objWorker.colChartData_Array, objIDs);
            }
            {
                SecMaterialChartWorker objWorker = new SecMaterialChartWorker();
                objWorker.Owner = objOwner;
                objWorker.colChartData_Array = new List<ChartTypes.ChartData>[objLiner.Count_SecMaterial];
                System.Threading.Tasks.Parallel.For(0, objWorker.colChartData_Array.Length, objWorker.ComputeSecMaterialCharts);
                AppendChartData(rcolChartData, objWorker.colChartData_Array, objIDs);
            }
            {
                DeckSubPlateChartWorker objWorker = new DeckSubPlateChartWorker();
                objWorker.Owner = objOwner;
                objWorker.colChartData_Array = new List<ChartTypes.ChartData>[objLiner.Count_SecDeckSubPL];
                objWorker.colPlate_ChartData_Array = new Dictionary<ChartLookups.ConnectionKey, ChartTypes.ChartData>[objLiner.Count_SecDeckSubPL];
                System.Threading.Tasks.Parallel.For(0, objWorker.colChartData_Array.Length, objWorker.ComputeDeckSubPlateCharts);
                AppendChartData(rcolChartData, objWorker.colChartData_Array, objIDs);
            }
            {
                TempPieceChartWorker objWorker = new TempPieceChartWorker();
                objWorker.Owner = objOwner;
                objWorker.colChartData_Array = new List<ChartTypes.ChartData>[objLiner.Count_SecTempPiece];
                System.Threading.Tasks.Parallel.For(0, objWorker.colChartData_Array.Length, objWorker.ComputeTempPieceCharts);
                AppendChartData(rcolChartData, objWorker.colChartData_Array, objIDs);
            }
            {
                StudChartWorker objWorker = new StudChartWorker();
                objWorker.Owner = objOwner;
                objWorker.colChartData_Array = new List<ChartTypes.ChartData>[objLiner.Count_SecStud];
                System.Threading.Tasks.Parallel.For(0, objWorker.colChartData_Array.Length, objWorker.ComputeStudCharts);
                AppendChartData(rcolChartData, objWorker.colChartData_Array, objIDs);
            }
            {
                PartsExChartWorker objWorker = new PartsExChartWorker();
                objWorker.Owner = objOwner;
                objWorker.colChartData_Array = new List<ChartTypes.ChartData>[objLiner.Count_SecPartsEx];
                objWorker.colPlate_ChartData_Array = new Dictionary<ChartLookups.ConnectionKey, ChartTypes.ChartData>[objLiner.Count_SecPartsEx];
                System.Threading.Tasks.Parallel.For(0, objWorker.colChartData_Array.Length, objWorker.ComputePartsExCharts);
                AppendChartData(rcolChartData, objWorker.colChartData_Array, objIDs);
            }
            {
                SRCBandChartWorker objWorker = new SRCBandChartWorker();
                objWorker.Owner = objOwner;
                objWorker.colChartData_Array = new List<ChartTypes.ChartData>[objLiner.Count_SecSRCBand];
                System.Threading.Tasks.Parallel.For(0, objWorker.colChartData_Array.Length, objWorker.ComputeSRCBandCharts);
                AppendChartData(rcolChartData, objWorker.colChartData_Array, objIDs);
            }
            {
                WeatherboardChartWorker objWorker = new WeatherboardChartWorker();
                objWorker.Owner = objOwner;
                objWorker.colChartData_Array = new List<ChartTypes.ChartData>[objLiner.Count_SecWeatherboard];
                System.Threading.Tasks.Parallel.For(0, objWorker.colChartData_Array.Length, objWorker.ComputeWeatherboardCharts);
                AppendChartData(rcolChartData, objWorker.colChartData_Array, objIDs);
            }

            //=============================================================================
            //ボルト
            //=============================================================================
            this.MakeBoltInfo(objOwner);
            // MakeBoltInfo has just filled the bolt connection and bolt position tables that the
            // bolt workers read.
            int intBoltCount = objLiner.Count_Bolt;
            objOwner.colChartData_Bolt_Array = new List<ChartTypes.ChartData>[intBoltCount];
            BoltChartWorker objBoltWorker = new BoltChartWorker();
            objBoltWorker.Owner = objOwner;
            //親となる板、部材はIDで引く
            objBoltWorker.colChartData = new Dictionary<int, ChartTypes.ChartData>();
            // Every row appended so far is indexed by its final ID, so the bolt workers can find
            // the plate or member a bolt belongs to; bolt rows themselves are not in this table.
            foreach (ChartTypes.ChartData objChartData in rcolChartData)
            {
                objBoltWorker.colChartData[objChartData.ID] = objChartData;
            }
            objBoltWorker.colBoltBaseData_ChartData_Array = new Dictionary<zLNSFDLiner.Types.DataInfo, List<ChartLookups.BoltEntry>>[intBoltCount];
            objBoltWorker.colBolt_MaterialConnect_Array = new Dictionary<zLNSFDLiner.Types.DataInfo, List<ChartTypes.Connect>>[intBoltCount];
            objBoltWorker.colCounter_DataInfo_Array = new Dictionary<int, zLNSFDLiner.Types.DataInfo>[intBoltCount];
            // The bolt workers leave their results per bolt index in arrays sized to intBoltCount;
            // slots may stay null, which the merge loop below checks.
            System.Threading.Tasks.Parallel.For(0, intBoltCount, objBoltWorker.ComputeBoltCharts);

            AnchorFixPlateWorker objFixWorker = new AnchorFixPlateWorker();
            objFixWorker.Owner = objOwner;
            objFixWorker.colAnchorFixPL_Array = new List<ChartTypes.ChartData>[intBoltCount];
            // Anchor fixing plates run as a second parallel pass over the same bolt indices, after
            // the bolt pass has finished.
            System.Threading.Tasks.Parallel.For(0, intBoltCount, objFixWorker.ComputeAnchorFixPlates);

            //ボルト行のIDを振り直し、部材の接合情報のボルトIDも合わせる
            Dictionary<int, int> colIDTable = new Dictionary<int, int>();
            objOwner.colBoltBaseData_ChartData = new Dictionary<zLNSFDLiner.Types.DataInfo, List<ChartLookups.BoltEntry>>();
            objOwner.colBolt_MaterialConnect = new Dictionary<zLNSFDLiner.Types.DataInfo, List<ChartTypes.Connect>>();
            // Bolt by bolt, the bolt rows get final IDs first, then that bolt's fixing plates. For
            // example, with the allocator at 100, bolt 0 with rows 5 and 6 and one plate gives
            // 5→100 and 6→101, the plate gets 102, and bolt 1 starts at 103. Only bolt rows are
            // recorded in colIDTable.
            for (int i = 0; i < intBoltCount; i++)
            {
                if (objOwner.colChartData_Bolt_Array[i] != null)
                {
                    foreach (ChartTypes.ChartData objChartData in objOwner.colChartData_Bolt_Array[i])
                    {
                        int intNewID = objIDs.CreateID();
                        colIDTable[objChartData.ID] = intNewID;
                        objChartData.ID = intNewID;
                        rcolChartData.Add(objChartData);
                    }
                }
                if (objFixWorker.colAnchorFixPL_Array[i] != null)
                {
                    foreach (ChartTypes.ChartData objChartData in objFixWorker.colAnchorFixPL_Array[i])
                    {
                        objChartData.ID = objIDs.CreateID();
                        rcolChartData.Add(objChartData);
                    }
                }
                // The per-bolt dictionaries are merged into one table per connected data item,
                // with list contents appended in bolt index order.
                MergeList(objOwner.colBoltBaseData_ChartData, objBoltWorker.colBoltBaseData_ChartData_Array[i]);
                MergeList(objOwner.colBolt_MaterialConnect, objBoltWorker.colBolt_MaterialConnect_Array[i]);
            }
            // RemapBoltIds is handed the temporary-to-final table built above and is applied to
            // every merged entry.
            IdRemapper objRemapper = new IdRemapper();
            objRemapper.Owner = objOwner;
            objRemapper.colIDTable = colIDTable;
            foreach (KeyValuePair<zLNSFDLiner.Types.DataInfo, List<ChartLookups.BoltEntry>> usrItem in objOwner.colBoltBaseData_ChartData)
            {
                objRemapper.RemapBoltIds(usrItem);
            }

            //仮ボルト
            objOwner.objMst_BoltKind = GetTempBoltKind();
            // Temporary bolt rows use the first Naka bolt kind from the bolt master, and the
            // worker array has one slot per entry of colBoltBaseData_ChartData.
            BoltKindWorker objKindWorker = new BoltKindWorker();
            objKindWorker.Owner = objOwner;
            objKindWorker.colChartData_Array = new List<ChartTypes.ChartData>[objOwner.colBoltBaseData_ChartData.Count];
            System.Threading.Tasks.Parallel.For(0, objKindWorker.colChartData_Array.Length, objKindWorker.ComputeBoltKindCharts);
            objRemapper.Worker = objKindWorker;
            // A fresh table is used, so the second remap pass sees only the temporary-bolt
            // mappings, not the bolt mappings already applied.
            objRemapper.colIDTable = new Dictionary<int, int>();
            for (int i = 0; i < objKindWorker.colChartData_Array.Length; i++)
            {
                if (objKindWorker.colChartData_Array[i] == null)
                {
                    continue;
                }
                foreach (ChartTypes.ChartData objChartData in objKindWorker.colChartData_Array[i])
                {
                    int intNewID = objIDs.CreateID();
                    objRemapper.colIDTable[objChartData.ID] = intNewID;
                    objChartData.ID = intNewID;
                    rcolChartData.Add(objChartData);
                }
            }
            foreach (KeyValuePair<zLNSFDLiner.Types.DataInfo, List<ChartLookups.BoltEntry>> usrItem in objOwner.colBoltBaseData_ChartData)
            {
                objRemapper.RemapBoltIds(usrItem);
            }

            //=============================================================================
            //仕上げ
            //=============================================================================
            for (int i = 0; i < rcolChartData.Count; i++)
            {
                // Finishing runs over the complete list. ResolveComponentType gets the index and
                // the whole list, and HideSplitInvalidEntries takes the list by ref, so it may
                // hand back a different list object.
                this.ResolveComponentType(i, rcolChartData);
            }
            this.HideSplitInvalidEntries(ref rcolChartData);

            //TTK連携用の番号
            if (vblnTTKFlg)
            {
                // Seq is assigned through one zLNTTK_IDManager in final row order after hiding, so
                // the numbering follows the finished list.
                zLNTTK_IDManager objTTK_IDManager = new zLNTTK_IDManager();
                foreach (ChartTypes.ChartData objChartData in rcolChartData)
                {
                    objChartData.Seq = objTTK_IDManager.Add(objChartData.TTK_Key);
                }
            }
        }

        /// <summary>
        /// 作成処理1回分の集計データに通し番号のIDを振り、出力リストへ追加します。
        /// 子の行（溶接タブ、裏当て等）は親の行の後ろに並び、親を作成処理内の仮IDで指すので、
        /// 直前までに出た同じ仮IDの行の新IDへ付け替えます。部材の作成処理（vblnLocalParent）では
        /// 親IDはすべて仮IDです。それ以外の作成処理では、正のIDは作成済み部材の通し番号のIDで、
        /// 作成処理内の板（負、0、-1）を指す親IDだけを付け替えます。
        /// </summary>
        /// <returns>仮ID→新IDの対応（同じ仮IDが複数ある場合は最後の行）</returns>
        private static Dictionary<int, int> AppendChartData(List<ChartTypes.ChartData> rcolChartData, List<ChartTypes.ChartData> vcolChartData, IdAllocator vobjIDs, bool vblnLocalParent)
        {
            // Example for a non-local build with the allocator at 500: rows (ID -1), (ID -2,
            // ParentID -1) and (ID -3, ParentID 42) become 500; 501 with ParentID 500; and 502
            // with ParentID still 42, because a positive parent there is already a final member
            // ID. A parent must come before its children, and a ParentID not yet in the map stays
            // as it was.
            Dictionary<int, int> colIDMap = new Dictionary<int, int>();
            // A null build adds nothing and returns an empty map, which is how empty worker slots
            // pass through.
            if (vcolChartData == null)
            {
                return colIDMap;
            }
            foreach (ChartTypes.ChartData objChartData in vcolChartData)
            {
                int intParentID;
                if ((vblnLocalParent || objChartData.ParentID <= 0) && colIDMap.TryGetValue(objChartData.ParentID, out intParentID))
                {
                    objChartData.ParentID = intParentID;
                }
                int intNewID = vobjIDs.CreateID();
                colIDMap[objChartData.ID] = intNewID;
                objChartData.ID = intNewID;
                rcolChartData.Add(objChartData);
            }
            return colIDMap;
        }

        /// <summary>
        /// Slots are appended in index order, each as a non-local build; null slots are skipped by
        /// the overload above.
        /// </summary>
        private static void AppendChartData(List<ChartTypes.ChartData> rcolChartData, List<ChartTypes.ChartData>[] vcolChartData_Array, IdAllocator vobjIDs)
        {
            for (int i = 0; i < vcolChartData_Array.Length; i++)
            {
                AppendChartData(rcolChartData, vcolChartData_Array[i], vobjIDs, false);
            }
        }

        /// <summary>
        /// 継手の作成処理1回分を出力リストへ追加し、継手の所属情報とボルト接合キー→IDを登録します。
        /// </summary>
        private void AppendJointCharts(ChartContext vobjOwner, IdAllocator vobjIDs, List<ChartTypes.ChartData> rcolChartData, zLNSFDLiner.Enums.DataType venmType,
            List<ChartTypes.ChartData> vcolChartData, ChartLookups.ChartLookup vobjJointInfo, Dictionary<ChartLookups.BoltConKey, int> vcolJoint_ChartDataID)
        {
            // Joint builds are non-local, so a positive parent ID in them is taken as a final
            // member row ID and left alone.
            Dictionary<int, int> colIDMap = AppendChartData(rcolChartData, vcolChartData, vobjIDs, false);
            // A null lookup or joint ID 0 registers nothing; otherwise each per-type table gets
            // this joint's entry, and a repeated joint ID overwrites the earlier entry.
            if (vobjJointInfo != null && vobjJointInfo.ID != 0)
            {
                GetSubDictionary(vobjOwner.colJoint_Product, venmType)[vobjJointInfo.ID] = vobjJointInfo.Joint_Product;
                GetSubDictionary(vobjOwner.colJoint_ParentID, venmType)[vobjJointInfo.ID] = vobjJointInfo.Joint_ParentID;
                GetSubDictionary(vobjOwner.colJoint_ParentID2, venmType)[vobjJointInfo.ID] = vobjJointInfo.Joint_ParentID2;
                GetSubDictionary(vobjOwner.colJoint_FaceDBC, venmType)[vobjJointInfo.ID] = vobjJointInfo.Joint_FaceDBC;
                GetSubDictionary(vobjOwner.colJoint_FacePurlin, venmType)[vobjJointInfo.ID] = vobjJointInfo.Joint_FacePurlin;
                GetSubDictionary(vobjOwner.colJoint_Panel, venmType)[vobjJointInfo.ID] = vobjJointInfo.Joint_Panel;
                GetSubDictionary(vobjOwner.colJoint_Keyplan, venmType)[vobjJointInfo.ID] = vobjJointInfo.Joint_Keyplan;
            }
            if (vcolJoint_ChartDataID != null)
            {
                // Bolt connection keys arrive mapped to temporary row IDs of this build. Each is
                // rewritten to the final ID, and a key whose row is not among the appended rows is
                // dropped.
                foreach (KeyValuePair<ChartLookups.BoltConKey, int> usrItem in vcolJoint_ChartDataID)
                {
                    int intNewID;
                    if (colIDMap.TryGetValue(usrItem.Value, out intNewID))
                    {
                        vobjOwner.colJoint_ChartDataID[usrItem.Key] = intNewID;
                    }
                }
            }
        }

        private void AppendJointCharts(ChartContext vobjOwner, IdAllocator vobjIDs, List<ChartTypes.ChartData> rcolChartData, zLNSFDLiner.Enums.DataType venmType,
            List<ChartTypes.ChartData>[] vcolChartData_Array, ChartLookups.ChartLookup[] vobjJointInfo_Array, Dictionary<ChartLookups.BoltConKey, int>[] vcolJoint_ChartDataID_Array)
        {
            // The three arrays are indexed together, so the info and key arrays must be at least
            // as long as the row array.
            for (int i = 0; i < vcolChartData_Array.Length; i++)
            {
                this.AppendJointCharts(vobjOwner, vobjIDs, rcolChartData, venmType, vcolChartData_Array[i], vobjJointInfo_Array[i], vcolJoint_ChartDataID_Array[i]);
            }
        }

        private static Dictionary<int, T> GetSubDictionary<T>(Dictionary<zLNSFDLiner.Enums.DataType, Dictionary<int, T>> rcolData, zLNSFDLiner.Enums.DataType venmType)
        {
            Dictionary<int, T> colSub;
            // Creates the inner table for a data type the first time that type is used.
            if (!rcolData.TryGetValue(venmType, out colSub))
            {
                colSub = new Dictionary<int, T>();
                rcolData.Add(venmType, colSub);
            }
            return colSub;
        }

        private static void MergeList<TKey, TValue>(Dictionary<TKey, List<TValue>> rcolData, Dictionary<TKey, List<TValue>> vcolData)
        {
            // A null slot merges nothing. The first list for a key is copied rather than stored,
            // so later AddRange calls extend the merged list without touching the worker's own
            // list.
            if (vcolData == null)
            {
                return;
            }
            foreach (KeyValuePair<TKey, List<TValue>> usrItem in vcolData)
            {
                List<TValue> colList;
                if (rcolData.TryGetValue(usrItem.Key, out colList))
                {
                    colList.AddRange(usrItem.Value);
                }
                else
                {
                    rcolData.Add(usrItem.Key, new List<TValue>(usrItem.Value));
                }
            }
        }

        /// <summary>
        /// 集計の参照テーブル（区画、ノード、ビルド、シップ、グループ、塗装、層、節、キープラン、
        /// 壁面、屋面、壁パネル、屋根パネル、継手名称）を作成します。
        /// </summary>
        private ChartLookups.ChartSource MakeChartSource()
        {
            // The lookup tables are filled with Dictionary.Add, so a duplicate ID in any source
            // list throws ArgumentException.
            ChartLookups.ChartSource objSource = new ChartLookups.ChartSource();
            zLNSFDLiner objLiner = this.basisInfo.zLNSFDLiner;
            List<ChartTypes.Basis> colList;

            this.GetList_Area(out colList);
            foreach (ChartTypes.Basis objBasis in colList) objSource.Area.Add(objBasis.ID, objBasis);
            this.GetList_Node(out colList);
            foreach (ChartTypes.Basis objBasis in colList) objSource.Node.Add(objBasis.ID, objBasis);
            this.GetList_Build(out colList);
            foreach (ChartTypes.Basis objBasis in colList) objSource.Build.Add(objBasis.ID, objBasis);
            this.GetList_Ship(out colList);
            foreach (ChartTypes.Basis objBasis in colList) objSource.Ship.Add(objBasis.ID, objBasis);
            this.GetList_Group(out colList);
            foreach (ChartTypes.Basis objBasis in colList) objSource.Group.Add(objBasis.ID, objBasis);
            this.GetList_Setu(out colList);
            foreach (ChartTypes.Basis objBasis in colList) objSource.Setu.Add(objBasis.ID, objBasis);
            this.GetList_FaceDBC(out colList);
            foreach (ChartTypes.Basis objBasis in colList) objSource.FaceDBC.Add(objBasis.ID, objBasis);
            this.GetList_FacePurlin(out colList);
            foreach (ChartTypes.Basis objBasis in colList) objSource.FacePurlin.Add(objBasis.ID, objBasis);
            this.GetList_Panel(out colList);
            foreach (ChartTypes.Basis objBasis in colList) objSource.Panel.Add(objBasis.ID, objBasis);
            this.GetList_RoofPanel(out colList);
            foreach (ChartTypes.Basis objBasis in colList) objSource.RoofPanel.Add(objBasis.ID, objBasis);

            //塗装データ
            ChartTypes.Paint objNonePaint = new ChartTypes.Paint();
            // Key 0 is taken by the no-paint entry; paints from the liner are added under their
            // own IDs.
            objNonePaint.Name = ChartConstants.AttributeNone;
            objSource.Paint.Add(0, objNonePaint);
            for (int i = 0; i < objLiner.Count_Paint; i++)
            {
                zLNSFDLiner.Types.Paint objPaint;
                if (objLiner.Get_Paint(zLNSFDLiner.Enums.IDKind.Index, i, out objPaint))
                {
                    SteelFrame.zSFComPaint.typ.Paint objMstPaint = SteelFrame.zSFComPaint.Get.PaintDataByMstID(objPaint.MstID);
                    SteelFrame.zSFComPaint.typ.PaintKind objPaintKind = SteelFrame.zSFComPaint.Get.PaintKindData(objMstPaint.Kind);
                    ChartTypes.Paint objChartPaint = new ChartTypes.Paint();
                    objChartPaint.ID = objPaint.ID;
                    objChartPaint.Kind = objPaintKind.KindMode;
                    objChartPaint.Rate = 100;
                    objChartPaint.ID_ComMst = objPaint.MstID;
                    objChartPaint.Name = objPaint.Name;
                    objSource.Paint.Add(objPaint.ID, objChartPaint);
                }
            }
            //層データ
            for (int i = 0; i < objLiner.Count_Floor; i++)
            {
                zLNSFDLiner.Types.Floor objFloor;
                if (objLiner.Get_Floor(zLNSFDLiner.Enums.IDKind.Index, i, out objFloor))
                {
                    ChartTypes.Floor objChartFloor = new ChartTypes.Floor();
                    objChartFloor.ID = objFloor.ID;
                    objChartFloor.Name = objFloor.Name;
                    objChartFloor.Z = objFloor.Z;
                    objSource.Floor.Add(objFloor.ID, objChartFloor);
                }
            }
            //キープランデータ
            objSource.Keyplan.Add(0, new ChartTypes.KeyPlan());
            // Key 0 already holds the empty KeyPlan added just before, as with paint; floors get
            // no such entry.
            for (int i = 0; i < objLiner.Count_Keyplan; i++)
            {
                zLNSFDLiner.Types.Keyplan objKeyplan;
                if (objLiner.Get_Keyplan(zLNSFDLiner.Enums.IDKind.Index, i, out objKeyplan))
                {
                    ChartTypes.KeyPlan objChartKeyplan = new ChartTypes.KeyPlan();
                    objChartKeyplan.ID = objKeyplan.ID;
                    objChartKeyplan.Name = objKeyplan.Name;
                    objSource.Keyplan.Add(objKeyplan.ID, objChartKeyplan);
                }
            }

            //継手名称
            for (int i = 0; i < objLiner.Count_JointI; i++)
            {
                zLNSFDLiner.Types.JointI objJoint;
                // Each joint name entry is keyed by a DataInfo that combines the joint type and
                // the joint ID.
                if (objLiner.Get_JointI(zLNSFDLiner.Enums.IDKind.Index, i, out objJoint)) AddPatJoint(objSource, zLNSFDLiner.Enums.DataType.JointI, objJoint.ID, objJoint.NameID);
            }
            for (int i = 0; i < objLiner.Count_JointT; i++)
            {
                zLNSFDLiner.Types.JointT objJoint;
                if (objLiner.Get_JointT(zLNSFDLiner.Enums.IDKind.Index, i, out objJoint)) AddPatJoint(objSource, zLNSFDLiner.Enums.DataType.JointT, objJoint.ID, objJoint.NameID);
            }
            for (int i = 0; i < objLiner.Count_JointSup; i++)
            {
                zLNSFDLiner.Types.JointSup objJoint;
                if (objLiner.Get_JointSup(zLNSFDLiner.Enums.IDKind.Index, i, out objJoint)) AddPatJoint(objSource, zLNSFDLiner.Enums.DataType.JointSup, objJoint.ID, objJoint.NameID);
            }
            for (int i = 0; i < objLiner.Count_JointLink; i++)
            {
                zLNSFDLiner.Types.JointLink objJoint;
                if (objLiner.Get_JointLink(zLNSFDLiner.Enums.IDKind.Index, i, out objJoint)) AddPatJoint(objSource, zLNSFDLiner.Enums.DataType.JointLink, objJoint.ID, objJoint.NameID);
            }
            for (int i = 0; i < objLiner.Count_JointCombo; i++)
            {
                zLNSFDLiner.Types.JointCombo objJoint;
                if (objLiner.Get_JointCombo(zLNSFDLiner.Enums.IDKind.Index, i, out objJoint)) AddPatJoint(objSource, zLNSFDLiner.Enums.DataType.JointCombo, objJoint.ID, objJoint.NameID);
            }
            return objSource;
        }

        private void AddPatJoint(ChartLookups.ChartSource robjSource, zLNSFDLiner.Enums.DataType venmType, int vintID, int vintNameID)
        {
            // The chart joint's ID is the name ID, not the joint ID; the joint itself is
            // identified by DataInfo. If the name lookup fails, the name stays at its default.
            ChartTypes.Joint objJoint = new ChartTypes.Joint();
            objJoint.ID = vintNameID;
            zLNSFDLiner.Types.JointName objName;
            if (this.basisInfo.zLNSFDLiner.Get_JointName(zLNSFDLiner.Enums.IDKind.ID, vintNameID, out objName))
            {
                objJoint.Name = objName.Name;
            }
            objJoint.DataInfo = new zLNSFDLiner.Types.DataInfo(venmType, vintID);
            robjSource.Joint.Add(new zLNSFDLiner.Types.DataInfo(venmType, vintID), objJoint);
        }

        /// <summary>
        /// 製品を作成します。製品は主材の属性を持ち、製品に含まれる部材IDから製品IDを引けるようにします。
        /// </summary>
        /// <param name="robjSource">製品を追加する参照テーブル</param>
        /// <param name="rcolMat_ProductID">部材ID→製品ID</param>
        /// <param name="rcolParentMatID">製品の主材ID</param>
        private void MakeProducts(ChartLookups.ChartSource robjSource, out Dictionary<int, int> rcolMat_ProductID, out HashSet<int> rcolParentMatID)
        {
            rcolMat_ProductID = new Dictionary<int, int>();
            rcolParentMatID = new HashSet<int>();
            zLNSFDLiner objLiner = this.basisInfo.zLNSFDLiner;

            //製品名称
            Dictionary<int, zLNSFDLiner.Types.ProductName> colName = new Dictionary<int, zLNSFDLiner.Types.ProductName>();
            // Names are keyed by product ID; a later entry for the same product replaces an
            // earlier one.
            for (int i = 0; i < objLiner.Count_ProductName; i++)
            {
                zLNSFDLiner.Types.ProductName objName;
                if (objLiner.Get_ProductName(zLNSFDLiner.Enums.IDKind.Index, i, out objName))
                {
                    colName[objName.ProductID] = objName;
                }
            }
            //柱グループ
            Dictionary<int, int> colMat_ColGroupID = new Dictionary<int, int>();
            // Maps material ID to column-group ID; a material listed in several groups ends up
            // with the last group.
            for (int i = 0; i < objLiner.Count_ColGroup; i++)
            {
                zLNSFDLiner.Types.ColGroup objGroup;
                if (objLiner.Get_ColGroup(zLNSFDLiner.Enums.IDKind.Index, i, out objGroup))
                {
                    foreach (int intMatID in objGroup.MaterialID) colMat_ColGroupID[intMatID] = objGroup.ID;
                }
            }
            //並び順
            Dictionary<int, int> colAreaOrder = MakeOrder(robjSource.Area);
            Dictionary<int, int> colNodeOrder = MakeOrder(robjSource.Node);
            Dictionary<int, int> colGroupOrder = MakeOrder(robjSource.Group);
            Dictionary<int, int> colBuildOrder = MakeOrder(robjSource.Build);
            Dictionary<int, int> colShipOrder = MakeOrder(robjSource.Ship);

            for (int i = 0; i < objLiner.Count_Product; i++)
            {
                zLNSFDLiner.Types.Product objProduct;
                if (!objLiner.Get_Product(zLNSFDLiner.Enums.IDKind.Index, i, out objProduct))
                {
                    continue;
                }
                ChartTypes.Product objChartProduct = new ChartTypes.Product();
                objChartProduct.ID = objProduct.ID;
                zLNSFDLiner.Types.ProductName objName;
                // ProductName is a reference type, since it is compared with null below, so a miss
                // here leaves objName null and the main member's name and length are used instead.
                if (colName.TryGetValue(objProduct.ID, out objName))
                {
                    objChartProduct.Name = objName.Name;
                    objChartProduct.Length = objName.Length;
                }

                zLNSFDLiner.Types.Material objMain;
                if (objLiner.Get_Material(zLNSFDLiner.Enums.IDKind.ID, objProduct.MainID, out objMain))
                {
                    rcolParentMatID.Add(objMain.ID);
                    if (objName == null)
                    {
                        objChartProduct.Name = objMain.Name;
                        objChartProduct.Length = objMain.Length;
                    }
                    objChartProduct.PType = GetPType(objMain);
                    int intColGroupID;
                    colMat_ColGroupID.TryGetValue(objMain.ID, out intColGroupID);
                    // Example: group ID 2005 gives code 5. A member in no group gets 0, because
                    // TryGetValue leaves intColGroupID at 0.
                    objChartProduct.ColGroupCode = intColGroupID % 1000;
                    this.ClassifyProductShape(ref objProduct, ref objMain, intColGroupID, ref objChartProduct);

                    zLNSFDLiner.Types.AttributeInfo objAttribute = objMain.Attribute;
                    // The attribute IDs are looked up with indexers, so an area, node, group,
                    // build or ship ID missing from the source tables throws KeyNotFoundException.
                    objChartProduct.AreaID = objAttribute.AreaID;
                    objChartProduct.AreaName = robjSource.Area[objAttribute.AreaID].Name;
                    objChartProduct.AreaNameList = objChartProduct.AreaName;
                    objChartProduct.AreaOrder = colAreaOrder[objAttribute.AreaID];
                    objChartProduct.FloorID = objAttribute.FloorID;
                    objChartProduct.Setu = objAttribute.Stanza;
                    objChartProduct.GroupID = objAttribute.GroupID;
                    objChartProduct.GroupOrder = colGroupOrder[objAttribute.GroupID];
                    objChartProduct.NodeID = objAttribute.NodeID;
                    objChartProduct.NodeName = robjSource.Node[objAttribute.NodeID].Name;
                    objChartProduct.NodeOrder = colNodeOrder[objAttribute.NodeID];
                    objChartProduct.BuildID = objAttribute.BuildID;
                    objChartProduct.BuildOrder = colBuildOrder[objAttribute.BuildID];
                    objChartProduct.ShipID = objAttribute.ShipID;
                    objChartProduct.ShipOrder = colShipOrder[objAttribute.ShipID];
                    objChartProduct.MaterialKind = objMain.Kind;
                    objChartProduct.MaterialKindID = (int)objMain.Kind;
                    objChartProduct.MaterialKindName = zLNSFDLiner.Get_KeyWord(objMain.Kind);
                }
                // The product is registered even when its main member is not found, with only its
                // ID and any name from the name table. Every member listed in it then maps to this
                // product, and a member listed in two products keeps the later one.
                robjSource.Product.Add(objProduct.ID, objChartProduct);
                foreach (int intMatID in objProduct.MaterialID)
                {
                    rcolMat_ProductID[intMatID] = objProduct.ID;
                }
            }
        }

        private static Dictionary<int, int> MakeOrder(Dictionary<int, ChartTypes.Basis> vcolBasis)
        {
            // Gives each key its position in the dictionary's enumeration: keys enumerated as 7,
            // 3, 9 map to 0, 1, 2.
            Dictionary<int, int> colOrder = new Dictionary<int, int>();
            foreach (int intID in vcolBasis.Keys)
            {
                colOrder.Add(intID, colOrder.Count);
            }
            return colOrder;
        }

        /// <summary>
        /// 主材の種類から製品の部材種別を返します。ブレースは軸組・壁面に入力したものを柱ブレース、
        /// それ以外を梁ブレースとします。
        /// </summary>
        private static ChartEnums.PType GetPType(zLNSFDLiner.Types.Material vobjMaterial)
        {
            // Columns split on the master kind and braces on the input face, where elevation or
            // wall face gives BrcC; any other material kind falls to ETC.
            switch (vobjMaterial.Kind)
            {
                case zLNSFDLiner.Enums.MaterialKind.Column:
                    if (vobjMaterial.MstKind == SteelMaster.Enums.MstKind.SRCColumn)
                    {
                        return ChartEnums.PType.SRCCol;
                    }
                    return ChartEnums.PType.Col;
                case zLNSFDLiner.Enums.MaterialKind.Post:
                    return ChartEnums.PType.Post;
                case zLNSFDLiner.Enums.MaterialKind.Girder:
                    return ChartEnums.PType.Gir;
                case zLNSFDLiner.Enums.MaterialKind.Beam:
                    return ChartEnums.PType.Beam;
                case zLNSFDLiner.Enums.MaterialKind.Brace:
                    if (vobjMaterial.InpFace == zLNSFDLiner.Enums.InpFace.Elevation || vobjMaterial.InpFace == zLNSFDLiner.Enums.InpFace.WallFace)
                    {
                        return ChartEnums.PType.BrcC;
                    }
                    return ChartEnums.PType.BrcG;
                case zLNSFDLiner.Enums.MaterialKind.Moya:
                    return ChartEnums.PType.Purlin;
                case zLNSFDLiner.Enums.MaterialKind.DBC:
                    return ChartEnums.PType.DBC;
                default:
                    return ChartEnums.PType.ETC;
            }
        }

        /// <summary>
        /// ボルトごとの接合情報、位置（フランジ上下、ウェブ、十字板）、接合部材のBzInfoIDを集めます。
        /// 位置と BzInfoID は、ボルトが最初に接合する継手の板から決めます。
        /// </summary>
        private void MakeBoltInfo(ChartContext robjOwner)
        {
            zLNSFDLiner objLiner = this.basisInfo.zLNSFDLiner;
            robjOwner.colBolt_BoltConnect = new Dictionary<int, List<int>>();
            robjOwner.colBoltPos_FlgUp = new HashSet<int>();
            robjOwner.colBoltPos_FlgDn = new HashSet<int>();
            robjOwner.colBoltPos_Web = new HashSet<int>();
            robjOwner.colBoltPos_CrossH = new HashSet<int>();
            robjOwner.colBoltPos_CrossV = new HashSet<int>();
            robjOwner.colBoltPos_BzInfoID = new Dictionary<int, int>();

            for (int i = 0; i < objLiner.Count_Bolt; i++)
            {
                zLNSFDLiner.Types.Bolt objBolt;
                if (!objLiner.Get_Bolt(zLNSFDLiner.Enums.IDKind.Index, i, out objBolt))
                {
                    continue;
                }
                List<int> colConnectID;
                objLiner.Get_BoltConnect_BoltID(objBolt.ID, out colConnectID);
                robjOwner.colBolt_BoltConnect[objBolt.ID] = colConnectID;

                for (int j = 0; j < colConnectID.Count; j++)
                {
                    zLNSFDLiner.Types.BoltConnect objConnect;
                    // Non-plate connections and connections whose lookup fails are passed over
                    // without ending the scan.
                    if (!objLiner.Get_BoltConnect(zLNSFDLiner.Enums.IDKind.ID, colConnectID[j], out objConnect) || objConnect.ConKind != zLNSFDLiner.Enums.BoltConKind.Plate)
                    {
                        continue;
                    }
                    zLNSFDLiner.Types.Plate objPlate;
                    if (objConnect.ConData.Type == zLNSFDLiner.Enums.DataType.JointI)
                    {
                        zLNSFDLiner.Types.JointI objJointI;
                        if (!objLiner.Get_JointI(zLNSFDLiner.Enums.IDKind.ID, objConnect.ConData.ID, out objJointI)) continue;
                        objPlate = objJointI.Plate[objConnect.PartsNo];
                        zLNSFDLiner.Types.Material objConMat;
                        if (objLiner.Get_Material(zLNSFDLiner.Enums.IDKind.ID, objJointI.ConLF.ID, out objConMat))
                        {
                            foreach (zLNSFDLiner.Types.JointTConnectFace objFace in objJointI.ConFaceLF)
                            {
                                if (objFace.DataKind == zLNSFDLiner.Enums.Figure2DSideConKind.Plate && objFace.DataNo == objConnect.PartsNo)
                                {
                                    robjOwner.colBoltPos_BzInfoID[objBolt.ID] = objConMat.Parts[objFace.ConSub_PartsNo].BzInfoID;
                                    break;
                                }
                            }
                        }
                    }
                    else if (objConnect.ConData.Type == zLNSFDLiner.Enums.DataType.JointT)
                    {
                        zLNSFDLiner.Types.JointT objJointT;
                        if (!objLiner.Get_JointT(zLNSFDLiner.Enums.IDKind.ID, objConnect.ConData.ID, out objJointT)) continue;
                        objPlate = objJointT.Plate[objConnect.PartsNo];
                    }
                    else
                    {
                        // Connections to any other data type are passed over without ending the
                        // scan.
                        continue;
                    }

                    // A plate kind not listed here leaves the bolt out of every position set.
                    switch (objPlate.Kind)
                    {
                        case zLNSFDLiner.Enums.PlateKind.Splice_FlgRight_Up:
                        case zLNSFDLiner.Enums.PlateKind.Splice_FlgBack_Up:
                        case zLNSFDLiner.Enums.PlateKind.BrcSplSheet_Plate_L_Up:
                        case zLNSFDLiner.Enums.PlateKind.BrcSplSheet_Plate_R_Up:
                            robjOwner.colBoltPos_FlgUp.Add(objBolt.ID);
                            break;
                        case zLNSFDLiner.Enums.PlateKind.Splice_FlgRight_Down:
                        case zLNSFDLiner.Enums.PlateKind.Splice_FlgBack_Down:
                        case zLNSFDLiner.Enums.PlateKind.BrcSplSheet_Plate_L_Down:
                        case zLNSFDLiner.Enums.PlateKind.BrcSplSheet_Plate_R_Down:
                            robjOwner.colBoltPos_FlgDn.Add(objBolt.ID);
                            break;
                        case zLNSFDLiner.Enums.PlateKind.Splice_Web_Front:
                        case zLNSFDLiner.Enums.PlateKind.Splice_Web_Back:
                            robjOwner.colBoltPos_Web.Add(objBolt.ID);
                            break;
                        case zLNSFDLiner.Enums.PlateKind.BrcCrossPLT_Plate_L:
                            robjOwner.colBoltPos_CrossH.Add(objBolt.ID);
                            break;
                        case zLNSFDLiner.Enums.PlateKind.BrcCrossPLT_Plate_R:
                            robjOwner.colBoltPos_CrossV.Add(objBolt.ID);
                            break;
                    }
                    // Leaves the connection loop after the first plate that reached the switch,
                    // whether or not its kind matched a case.
                    break;
                }
            }
        }

        /// <summary>
        /// 仮ボルトに使うボルト種類（ボルト種類マスタの最初の中ボルト）を返します。
        /// </summary>
        private static SteelFrame.zSFComBolt.typ.Kind GetTempBoltKind()
        {
            // Returns the first kind in master list order with the Naka attribute; if there is
            // none, a new default Kind is returned.
            List<SteelFrame.zSFComBolt.typ.Kind> colKind;
            SteelFrame.zSFComBolt.List.Get.Kind(out colKind);
            foreach (SteelFrame.zSFComBolt.typ.Kind objKind in colKind)
            {
                if (objKind.Attribute == SteelFrame.zSFComBolt.ComBoltEnums.Attribute.Naka)
                {
                    return objKind;
                }
            }
            return new SteelFrame.zSFComBolt.typ.Kind();
        }

        /// <summary>
        /// 種別コード（GetPartsCode、GetBoltTypeCode の戻り値）から種別文字列を引きます。
        /// 種別コードそのものが TTK 側で読む種別文字列で、プログラム内に別の変換表はないため、
        /// コードをそのまま返します。
        /// </summary>
        private static void LookupPartName(string vstrCode, out string rstrName)
        {
            rstrName = vstrCode;
        }

        #endregion

        #region 並列処理用ワーカー

        /// <summary>
        /// 並列処理用ワーカーが共有する集計中の情報です。
        /// </summary>
        private sealed class ChartContext
        {
            /// <summary>
            /// Shared by the parallel workers. The dictionaries and sets here are written only in
            /// this method's serial code between Parallel.For stages. During a stage they are read
            /// concurrently, which Dictionary and HashSet allow only while nothing writes to them.
            /// </summary>
            public zLNSFDChart ChartOwner;
            public ChartLookups.ChartSource objChartInfo;
            public bool vblnApproximateEstimate;
            public ChartEnums.PartsEx_Expand venmPartsEx_Expand;
            public ChartEnums.DeckAreaMode venmDeckAreaMode;

            // 部材ID → 製品Index / 部材の集計データ
            public Dictionary<int, int> colMat_ProductID;
            /// <summary>
            /// Maps member ID to that member's rows and is filled during the member stage.
            /// </summary>
            public Dictionary<int, List<ChartTypes.ChartData>> colMat_ChartData;

            // 継手の所属情報
            public Dictionary<zLNSFDLiner.Enums.DataType, Dictionary<int, ChartTypes.Product>> colJoint_Product;
            public Dictionary<zLNSFDLiner.Enums.DataType, Dictionary<int, int>> colJoint_ParentID;
            public Dictionary<zLNSFDLiner.Enums.DataType, Dictionary<int, int>> colJoint_ParentID2;
            public Dictionary<zLNSFDLiner.Enums.DataType, Dictionary<int, ChartTypes.Basis>> colJoint_FaceDBC;
            public Dictionary<zLNSFDLiner.Enums.DataType, Dictionary<int, ChartTypes.Basis>> colJoint_FacePurlin;
            public Dictionary<zLNSFDLiner.Enums.DataType, Dictionary<int, ChartTypes.Basis>> colJoint_Panel;
            public Dictionary<zLNSFDLiner.Enums.DataType, Dictionary<int, ChartTypes.Basis>> colJoint_RoofPanel;
            public Dictionary<zLNSFDLiner.Enums.DataType, Dictionary<int, ChartTypes.KeyPlan>> colJoint_Keyplan;
            /// <summary>
            /// Maps a bolt connection key to the final ID of the joint row it belongs to.
            /// </summary>
            public Dictionary<ChartLookups.BoltConKey, int> colJoint_ChartDataID;
            public Dictionary<int, ChartTypes.ChartData> colJointI_ParentChartData;

            // ボルト
            public Dictionary<int, List<int>> colMaterialChartData_BoltID;
            /// <summary>
            /// Maps a final member row ID to the bolt IDs reported by the member builds, keyed the
            /// same way as colMaterialChartData_BoltID above.
            /// </summary>
            public Dictionary<int, List<int>> colMatPLChartData_BoltID;
            public HashSet<int> colAnchorBaseID;
            public Dictionary<int, List<int>> colBolt_BoltConnect;
            public HashSet<int> colBoltPos_FlgUp;
            public HashSet<int> colBoltPos_FlgDn;
            public HashSet<int> colBoltPos_Web;
            public HashSet<int> colBoltPos_CrossH;
            public HashSet<int> colBoltPos_CrossV;
            public Dictionary<int, int> colBoltPos_BzInfoID;
            /// <summary>
            /// One slot per bolt index; it is read after the bolt stage has finished.
            /// </summary>
            public List<ChartTypes.ChartData>[] colChartData_Bolt_Array;
            /// <summary>
            /// Keyed by connected data item once all bolt slots are merged; its entry count sizes
            /// the temporary-bolt stage.
            /// </summary>
            public Dictionary<zLNSFDLiner.Types.DataInfo, List<ChartLookups.BoltEntry>> colBoltBaseData_ChartData;
            public Dictionary<zLNSFDLiner.Types.DataInfo, List<ChartTypes.Connect>> colBolt_MaterialConnect;
            public SteelFrame.zSFComBolt.typ.Kind objMst_BoltKind;
        }

        private sealed partial class JointSupChartWorker
        {
            /// <summary>
            /// Owner plus per-index result arrays, each allocated with one slot per JointSup index
            /// before the parallel stage runs.
            /// </summary>
            public ChartContext Owner;
            public List<ChartTypes.ChartData>[] colChartData_Array;
            public ChartLookups.ChartLookup[] objJointInfo_Array;
            public Dictionary<ChartLookups.BoltConKey, int>[] colJoint_ChartDataID_Array;
            public Dictionary<ChartLookups.ConnectionKey, ChartTypes.ChartData>[] colPlate_ChartData_Array;
        }

        #endregion
    }
}
