/*
 * Turns one joint record from the liner data (a JointSup or a JointLink, fetched by index) into
 * the chart entries for that joint. Each method first resolves the product, parent chart ID, face,
 * panel and key plan of the members the joint connects, then builds one ChartData per joint
 * material and one per real plate, and appends any extra entries that FillChartData returns for a
 * plate. Materials get positive IDs, plates get negative IDs, and the extras get positive IDs; all
 * of them are counted from the running size of the output list. Along the way the methods fill the
 * output maps from bolt-connection keys to chart IDs and from plate connection keys to plate
 * charts. The JointSup variant also works out a weld for pipe-filler materials, and it chooses the
 * supporting member by the support's data type.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LN
{
    public partial class zLNSFDChart : IDisposable
    {
        /// <summary>
        /// [LNSFDChart.Add]
        /// 接合部の作成
        /// </summary>
        /// <param name="jointIndex">継手スタッドIndex</param>
        /// <param name="source">資材情報</param>
        /// <param name="productIndexById">資材情報[key:配置情報ID value:資材情報List[Index]</param>
        /// <param name="chartsById">配置情報[key:ID value:配置リスト]</param>
        /// <param name="approximateEstimate">概算計算フラグ　true：概算</param>
        /// <param name="charts">配置情報</param>
        /// <param name="jointLookup">現ST型継手情報</param>
        /// <param name="boltKeyToChartId">[key:接合情報 value:配置情報ID]</param>
        /// <param name="plateCharts">[key:接合プレート情報 value:配置情報]</param>
        private void BuildJointSupCharts(int jointIndex, ChartLookups.ChartSource source, Dictionary<int, int> productIndexById, Dictionary<int, List<ChartTypes.ChartData>> chartsById, bool approximateEstimate, out List<ChartTypes.ChartData> charts, out ChartLookups.ChartLookup jointLookup, out Dictionary<ChartLookups.BoltConKey, int> boltKeyToChartId, out Dictionary<ChartLookups.ConnectionKey, ChartTypes.ChartData> plateCharts)
        {
            /***** 汎用型代用Add用変数 *****/
            int[] ChartID;
            // Pro1 comes from the ConSubID member. Pipe-filler materials and rip-filler plates
            // take Pro1, and every other material or plate takes Pro2.
            ChartTypes.Product Pro1;                       // 製品種類(弦材) ※ST型の場合
            // Pro2 comes from the supporting member: a material, the lower column of a core, or
            // the ConSubID member again when the support is of any other type.
            ChartTypes.Product Pro2;                       // 製品種類(束材) ※ST型の場合

            // Both key plans are copied onto every chart built here, but only KP_J1 is written
            // into jointLookup.
            ChartTypes.KeyPlan KP_J1;                      // キー情報:接合部の配置図上の高さ(弦材側) ※ST型の場合
            ChartTypes.KeyPlan KP_J2;                      // キー情報:接合部の配置図上の高さ(束材側) ※ST型の場合

            // Each of these four Basis values falls back to entry 0 of its source list when the
            // ConSubID material does not point to a specific face or panel.
            ChartTypes.Basis FDBC_J;                       // 軸組情報(壁面) ※ST型の場合
            ChartTypes.Basis FDBC_P;                       // 軸組情報(屋根面) ※ST型の場合
            ChartTypes.Basis Panel;                        // 幅木情報 ※ST型の場合
            ChartTypes.Basis Panel_P;                      // 幅木情報 ※ST型の場合
            /******************************/

            charts = new List<ChartTypes.ChartData>();
            // All four outputs are assigned before the early return, so a failed lookup still
            // hands the caller empty collections and a default lookup.
            jointLookup = new ChartLookups.ChartLookup();

            // 配置図:配置情報
            // key=LN接合プレート情報(塗装含) value=配置情報(塗装分含)
            boltKeyToChartId = new Dictionary<ChartLookups.BoltConKey, int>();
            // 配置図:配置情報
            // key=LN作業影響部剛性チェック接合用 値=配置情報
            plateCharts = new Dictionary<ChartLookups.ConnectionKey, ChartTypes.ChartData>();

            // [LN接合部情報]の取得
            // LN固有情報[key:ID value:] 
            zLNSFDLiner.Types.JointSup Fta_LN;

            // IndexでFtaを取得
            bool FFF1 = basisInfo.zLNSFDLiner.Get_JointSup(zLNSFDLiner.Enums.IDKind.Index, jointIndex, out Fta_LN);
            // If the index does not resolve to a JointSup, nothing is built and the outputs stay
            // empty.
            if (!FFF1)
            {
                // Indexで取得できなかったので終了
                return;
            }

            // スリーブピースの場合はボルト情報でピースを探す必要有
            List<int> LN_Bolt;

            // ボルト情報の取得
            basisInfo.zLNSFDLiner.Get_BoltConnect_ConData(new zLNSFDLiner.Types.DataInfo(
                zLNSFDLiner.Enums.DataType.JointSup, Fta_LN.ID), out LN_Bolt);

            //___________________________汎用型代用追加情報___________________________

            //----PartsData-----
            zLNSFDLiner.Enums.BuildStatus LN_JoinSupStatus = GetBuildStatus(Fta_LN);
            //------------------------

            //-------GirderData-------
            // 製品種類
            // キー泣かせ: 通りの間隔を超えて形鋼などは配置図に置けない為、
            //             ST型代用で形鋼を使用している場合は四角に置き換えます。

            // [LN配置材料情報]の取得
            // LN固有情報[key:IDKind value:] 
            zLNSFDLiner.Types.Material Mat;

            // IDから配置材料を探す
            basisInfo.zLNSFDLiner.Get_Material(zLNSFDLiner.Enums.IDKind.ID, Fta_LN.ConSubID, out Mat);

            // 接合部溶接情報 ※ST型
            SteelFrame.WeldCommon.WeldEnums.WeldBui[] FtaWeldBui = new SteelFrame.WeldCommon.WeldEnums.WeldBui[2];

            // LNの材料が置ける範囲(変数xx)
            int xx = productIndexById[Fta_LN.ConSubID];
            // The productIndexById indexer throws KeyNotFoundException if ConSubID has no product
            // entry. The same holds for chartsById on the next lookup.
            Pro1 = source.Product[xx];

            // 配置情報List[。]から配置図用情報のID取得
            ChartID = new int[2];
            // ChartID[0] is the parent chart for the chord side and ChartID[1] for the support
            // side. The ID is taken from the entry that FindPrintChartEntry picks out of that
            // member's chart list.
            ChartID[0] = FindPrintChartEntry(chartsById[Fta_LN.ConSubID]).ID;

            // 溶接込み
            FtaWeldBui[0] = zLNSFDLiner.Conv_MaterialKindToWeldBui(Mat.Kind);

            // LNの材料が置ける範囲(変数xx)
            zLNSFDLiner.Types.Material Mat2;
            // The support side is chosen by the type of SupInfo.Data. A Material support is used
            // directly, a Core support is reached through its ColumnDnID, and any other type falls
            // back to the joint's own ConSubID member.
            if (Fta_LN.SupInfo.Data.Type == zLNSFDLiner.Enums.DataType.Material)
            {
                basisInfo.zLNSFDLiner.Get_Material(zLNSFDLiner.Enums.IDKind.ID, Fta_LN.SupInfo.Data.ID, out Mat2);

                int yy = productIndexById[Fta_LN.SupInfo.Data.ID];
                Pro2 = source.Product[yy];

                // 配置情報List[。]から配置図用情報のID取得
                ChartID[1] = FindPrintChartEntry(chartsById[Fta_LN.SupInfo.Data.ID]).ID;

                // 溶接込み
                FtaWeldBui[1] = zLNSFDLiner.Conv_MaterialKindToWeldBui(Mat2.Kind);

                // キー泣かせ
                int[] Key = new int[2];
                // Get_MaterialKeyID returns two key IDs for the support member, and each one
                // indexes into source.Keyplan.
                basisInfo.zLNSFDLiner.Get_MaterialKeyID(Fta_LN.SupInfo.Data.ID, out Key[0], out Key[1]);
                KP_J1 = source.Keyplan[Key[0]];
                KP_J2 = source.Keyplan[Key[1]];
            }
            else if (Fta_LN.SupInfo.Data.Type == zLNSFDLiner.Enums.DataType.Core)
            {
                // For a core support, the core's lower column (ColumnDnID) stands in as the
                // supporting member. It supplies the product, the parent chart and the key plans.
                zLNSFDLiner.Types.Core Core;
                basisInfo.zLNSFDLiner.Get_Core(zLNSFDLiner.Enums.IDKind.ID, Fta_LN.SupInfo.Data.ID, out Core);

                zLNSFDLiner.Types.Material Mat3;
                basisInfo.zLNSFDLiner.Get_Material(zLNSFDLiner.Enums.IDKind.ID, Core.ColumnDnID, out Mat3);
                int yy = productIndexById[Core.ColumnDnID];
                Pro2 = source.Product[yy];

                // 配置情報List[。]から配置図用情報のID取得
                ChartID[1] = FindPrintChartEntry(chartsById[Core.ColumnDnID]).ID;

                // キー泣かせ
                int[] Key = new int[2];
                basisInfo.zLNSFDLiner.Get_MaterialKeyID(Core.ColumnDnID, out Key[0], out Key[1]);
                KP_J1 = source.Keyplan[Key[0]];
                KP_J2 = source.Keyplan[Key[1]];
            }
            else
            {
                // In this fallback branch Pro2, ChartID[1] and the key plans are resolved from
                // ConSubID, the same member as Pro1 and ChartID[0]. As a result, the chord side
                // and the support side point at one member.
                basisInfo.zLNSFDLiner.Get_Material(zLNSFDLiner.Enums.IDKind.ID, Fta_LN.ConSubID, out Mat2);

                int yy = productIndexById[Fta_LN.ConSubID];
                Pro2 = source.Product[yy];

                // 配置情報List[。]から配置図用情報のID取得
                ChartID[1] = FindPrintChartEntry(chartsById[Fta_LN.ConSubID]).ID;

                // 溶接込み
                FtaWeldBui[1] = zLNSFDLiner.Conv_MaterialKindToWeldBui(Mat2.Kind);

                // キー泣かせ
                int[] Key = new int[2];
                basisInfo.zLNSFDLiner.Get_MaterialKeyID(Fta_LN.ConSubID, out Key[0], out Key[1]);
                KP_J1 = source.Keyplan[Key[0]];
                KP_J2 = source.Keyplan[Key[1]];
            }
            //--------------

            //------------------------

            //-------格点情報---------
            // 外周面通り

            // [LN通り面情報]の取得
            // LN固有情報[key:IDKind value:]
            // key = DataInfo
            zLNSFDLiner.Types.DataInfo LN_DataInfo_J;
            // 現ST型から接合部情報DataInfo
            LN_DataInfo_J = new zLNSFDLiner.Types.DataInfo(zLNSFDLiner.Enums.DataType.JointSup, Fta_LN.ID);

            // IDから配置材料を探す
            zLNSFDLiner.Types.Material Mat1;
            // Faces and panels are resolved from the ConSubID material, not from the support side.
            basisInfo.zLNSFDLiner.Get_Material(zLNSFDLiner.Enums.IDKind.ID, Fta_LN.ConSubID, out Mat1);

            // The wall face index is used only when the material is input on a wall face. For
            // example, a roof-face material gets FaceDBC[0] here and FacePurlin[InpFaceID] below.
            if (Mat1.InpFace == zLNSFDLiner.Enums.InpFace.WallFace)
            {
                FDBC_J = source.FaceDBC[Mat1.InpFaceID];
            }
            else
            {
                FDBC_J = source.FaceDBC[0];
            }

            // 接合部の通り位置(屋根面)
            if (Mat1.InpFace == zLNSFDLiner.Enums.InpFace.RoofFace)
            {
                FDBC_P = source.FacePurlin[Mat1.InpFaceID];
            }
            else
            {
                FDBC_P = source.FacePurlin[0];
            }

            // 軸組(壁面)
            Panel = source.Panel[0];
            // LN軸組(壁面)
            if (Mat1.InpType == zLNSFDLiner.Enums.InpType.WallMaterial)
            {
                // This cast assumes that InpType WallMaterial always comes with a
                // MaterialInpWallMaterial payload. Any other payload type throws
                // InvalidCastException.
                var inp = (zLNSFDLiner.Types.MaterialInpWallMaterial)Mat1.InpData;
                Panel = source.Panel[inp.WallPanelID];
            }

            // 軸組(桁方向)
            Panel_P = source.RoofPanel[0];
            // LN軸組(桁方向)
            if (Mat1.InpType == zLNSFDLiner.Enums.InpType.RoofPurlin)
            {
                // The same pairing is assumed for RoofPurlin and MaterialInpRoofPurlin.
                var inp = (zLNSFDLiner.Types.MaterialInpRoofPurlin)Mat1.InpData;
                Panel_P = source.RoofPanel[inp.RoofPanelID];
            }
            //------------------------

            //_____________________________________________________________________

            //__________________________LN新型用の追加データ__________________________

            // [LN接合部プレート情報]の取得
            // 内蔵プレートの塗装毎に付ける為、仮の情報を設定しておく
            zLNSFDLiner.Types.DataInfo ToSoStIn = new zLNSFDLiner.Types.DataInfo();
            // This key has the same type and ID as LN_DataInfo_J, so it finds the joint element
            // that source.Joint stores for this joint.
            ToSoStIn.Type = zLNSFDLiner.Enums.DataType.JointSup;
            ToSoStIn.ID = Fta_LN.ID; // LN接合部情報のID

            // 接合部要素情報 T-L接合部間相対距離算出用
            ChartTypes.Joint KeyJoint;
            // A joint with no entry in source.Joint gets a freshly constructed Joint, so PatJoint
            // is never left unassigned.
            if (source.Joint.TryGetValue(ToSoStIn, out KeyJoint) == false)
            {
                KeyJoint = new ChartTypes.Joint();
            }
            //------------------------

            //_______________________________________________________________________


            //_____________________________通常部材情報_____________________________
            //副定義
            jointLookup.ID = Fta_LN.ID;
            // The lookup records the support side as the primary product and parent (ChartID[1])
            // and the chord side as ParentID2 (ChartID[0]).
            jointLookup.Joint_Product = Pro2;
            jointLookup.Joint_ParentID = ChartID[1];
            jointLookup.Joint_ParentID2 = ChartID[0];
            jointLookup.Joint_FaceDBC = FDBC_J;
            jointLookup.Joint_FacePurlin = FDBC_P;
            jointLookup.Joint_Panel = Panel;
            jointLookup.Joint_Keyplan = KP_J1;

            // LN通常部材追加
            int JCB1;
            // One chart is made per joint material. The loop index JCB1 also becomes the hole
            // index, the TTK key part number and the bolt-connection key number.
            for (JCB1 = 0; JCB1 < Fta_LN.Material.Count; JCB1++)
            {
                // 材料一覧分の部材を作成
                ChartTypes.ChartData ChartData1 = new ChartTypes.ChartData();

                // 製品種類 / キー泣かせ(通りと通りの間隔から外れたパーツは使えません)
                // 製品種類に合わせてPRODUCTと部材IDを調整
                int ChartFlg;
                // Only pipe fillers attach to the chord side. Every other material kind attaches
                // to the support side.
                switch (Fta_LN.Material[JCB1].Kind)
                {
                    // LN補剛材
                    case zLNSFDLiner.Enums.MaterialKind2.Parts_PipeFiller:
                        ChartData1.Product = Pro1;
                        ChartData1.ParentID = ChartID[0];
                        // ChartFlg picks the matching entry of FtaWeldBui, so a pipe filler is
                        // welded according to the chord material's weld kind.
                        ChartFlg = 0;
                        break;
                    default:
                        ChartData1.Product = Pro2;
                        ChartData1.ParentID = ChartID[1];
                        ChartFlg = 1;
                        break;
                }

                // LN固有情報
                ChartData1.DataInfo = LN_DataInfo_J;
                // Material IDs are 1-based and follow the list size. For example, the third
                // material added to an empty list gets ID 3.
                ChartData1.ID = charts.Count + 1;

                // 通りによる外周面除外判定
                ChartData1.Face_DBC = FDBC_J;
                ChartData1.Face_Purlin = FDBC_P;

                // 幅木の設置
                ChartData1.Panel = Panel;
                ChartData1.PanelPurlin = Panel_P;

                // キー泣かせ
                ChartData1.KeyPlan1 = KP_J1;
                ChartData1.KeyPlan2 = KP_J2;

                // T-L接合情報
                ChartData1.PatJoint = KeyJoint;

                // SortType=PL
                ChartData1.SortType = ChartEnums.SortType.Plate2;


                //___________________________汎用型代用追加情報___________________________

                //----HoleData------
                // 貫通孔径情報
                CheckBoltHoles(zLNSFDLiner.Enums.DataType.JointSup, Fta_LN.ID, JCB1, out ChartData1.HoleFlg, out ChartData1.InsideDiameterFlg);
                //-------------------

                //-------MatData----------
                // 材料情報
                // 共通処理（長さ溶接費用算出処理は処理内包）
                FillChartData(source, Fta_LN.Material[JCB1], ref ChartData1);
                //------------------------

                //-------WeldData---------
                // 溶接情報(LN補剛材)
                ChartTypes.WeldData FillerWeld = new ChartTypes.WeldData();
                // Only pipe-filler materials get a weld computed here. Other kinds keep the newly
                // constructed FillerWeld.
                if (Fta_LN.Material[JCB1].Kind == zLNSFDLiner.Enums.MaterialKind2.Parts_PipeFiller)
                {
                    SteelMaster.Models.Parts MstParts;
                    // The master part record supplies the pipe-filler weld length used below.
                    basisInfo.BzMst.GetData(Fta_LN.Material[JCB1].MstID, out MstParts);

                    // 最大板厚
                    double MaxThick = 0d;
                    int StdW = 0;
                    List<double> ThickList;
                    // ThickList is read from BzMatInfo, which FillChartData has just filled. This
                    // step therefore has to stay after the FillChartData call.
                    zLNSFDLiner.Get_BzMstThickList(ref ChartData1.BzMatInfo, out ThickList);
                    int tc;
                    // The weld thickness is the largest thickness in the list. An empty list
                    // leaves MaxThick at 0.
                    for (tc = 0; tc < ThickList.Count; tc++)
                    {
                        if (MaxThick < ThickList[tc])
                        {
                            MaxThick = ThickList[tc];
                        }
                    }
                    StdW = ChartData1.BzMatInfo.StdW;

                    // The weld master is queried with the PipeFiller position, index 0 and the
                    // weld kind of the side chosen by ChartFlg.
                    SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex BuiIndex = SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.PipeFiller;
                    double WeldLength = MstParts.Info_PipeFiller.WeldLength;
                    SteelFrame.WeldCommon.WeldModel.WeldMethod Method = SteelFrame.WeldCommon.Get.WeldMethod(BuiIndex, 0, FtaWeldBui[ChartFlg]);

                    FillerWeld.WeldBuiIndex = BuiIndex;
                    // WeldInfo selects the weld item from MaxThick, the weld kind and StdW. The
                    // item's JointCode, FaceFlg, Rate, TipCode and other fields drive the rest of
                    // the calculation.
                    FillerWeld.WeldItem = SteelFrame.WeldCommon.Get.WeldInfo(BuiIndex, 0, MaxThick, FtaWeldBui[ChartFlg], false, StdW);
                    FillerWeld.KindName = SteelFrame.WeldCommon.Get.ChartWeldName(FillerWeld.WeldItem);
                    FillerWeld.Thick = MaxThick;
                    FillerWeld.Len = WeldLength;

                    // 両面すみ肉の場合は長さを倍にする
                    if (FillerWeld.WeldItem.JointCode == SteelFrame.WeldCommon.WeldEnums.JointKind.Fillet
                        && FillerWeld.WeldItem.FaceFlg == SteelFrame.WeldCommon.WeldEnums.Face.Both)
                    {
                        // For a fillet weld on both faces, the length is doubled. A Box method
                        // then adds twice the thickness plus WeldR. For example, WeldLength 100
                        // and MaxThick 9 give 200, and then 218 plus WeldR(9, Box).
                        FillerWeld.Len *= 2d;
                        if (Method.FKind == SteelFrame.WeldCommon.WeldEnums.FKind.Box)
                        {
                            FillerWeld.Len += MaxThick * 2d;
                            FillerWeld.Len += SteelFrame.WeldCommon.Get.WeldR(MaxThick, Method.FKind);
                        }
                    }

                    // These derived quantities all use the final Len, so they must follow the
                    // doubling and box additions. Each call passes a count of 1.
                    FillerWeld.WeldLen = SteelFrame.WeldCommon.Get.WeldLen(FillerWeld.Len, FillerWeld.WeldItem.Rate, 1);
                    FillerWeld.TipLen = SteelFrame.WeldCommon.Get.TipLen(FillerWeld.WeldItem.TipCode, FillerWeld.Len, 1);
                    FillerWeld.UT = SteelFrame.WeldCommon.Get.UT(ChartData1.BzMatInfo.Shape, FillerWeld.Len, 1, FillerWeld.WeldItem.UTAuto);
                    FillerWeld.WeldMtl = SteelFrame.WeldCommon.Get.WeldMtlMass(FillerWeld.WeldItem.HandAuto, FillerWeld.WeldLen);
                    FillerWeld.GouLen = SteelFrame.WeldCommon.Get.GouLen(FillerWeld.WeldItem.JointCode, FillerWeld.WeldItem.BackPlate, FillerWeld.Len, 1);
                    FillerWeld.MKind = ChartEnums.MKind.Mat;
                    FillerWeld.TabCt = 0;
                    FillerWeld.Place = Method.Place;
                }
                // A weld is stored only when its length is positive, so a pipe filler whose master
                // weld length is 0 adds no weld record.
                if (FillerWeld.Len > 0d)
                {
                    ChartData1.WeldData.Add(FillerWeld);
                }
                //------------------------

                // TTK連携用
                ChartData1.TTK_Key = new zLNTTK_IDManager.KeyModel.Key(
                    zLNSFDLiner.Enums.DataType.JointSup,
                    Fta_LN.ID,
                    0,
                    zLNTTK_IDManager.IdEnums.PartsKind.Material,
                    JCB1);

                // 部材状態
                ChartData1.BuildStatus = LN_JoinSupStatus;
                // 配置図出力判定
                // 非表示以外
                if (ChartData1.PrintFlg == true)
                {
                    // The print flag can only be turned off here: a chart already hidden by
                    // FillChartData stays hidden, and a visible one stays visible only if
                    // Check_NoProblemErr accepts the joint's Err.
                    ChartData1.PrintFlg = zLNSFDLiner.Check_NoProblemErr(Fta_LN.Err);
                }
                //------------------------


                //---------Write---------
                charts.Add(ChartData1);
                //------------------------


                //______________________________________________________________________


                //_________________________対応追加処理（配置図）_________________________

                // [zLN_配置図情報変換情報]
                //配置図情報変換情報
                ChartLookups.BoltConKey mainKey = new ChartLookups.BoltConKey(zLNSFDLiner.Enums.DataType.JointSup, Fta_LN.ID, zLNSFDLiner.Enums.BoltConKind.Main, (byte)(JCB1));
                // The key number is the material index cast to byte, so only its low 8 bits are
                // kept. Dictionary.Add throws if an equal key is already present.
                boltKeyToChartId.Add(mainKey, ChartData1.ID);
                //------------------------

                //______________________________________________________________________
            }
            //------------------------




            //___________________________ボルト接合情報___________________________
            //pnは接合プレートの数の入れ物
            int pn;
            // Plates are processed after all materials, so plate and extra IDs continue from the
            // material count.
            for (pn = 0; pn < Fta_LN.Plate.Count; ++pn)
            {
                // 接合プレート情報
                zLNSFDLiner.Types.Plate LN_Plate = Fta_LN.Plate[pn];

                // 削除された部材を除外
                if (LN_Plate.Flag != zLNSFDLiner.Enums.MaterialFlag.Real)
                {
                    // Plates that are not Real are skipped, but pn still advances. PlateNo and the
                    // plate keys therefore keep the original plate index, with gaps.
                    continue;
                }

                // 接合プレートChartDataの作成
                ChartTypes.ChartData Ftachart2 = new ChartTypes.ChartData();

                // 接合プレートの製品種類
                zLNSFDLiner.Enums.PlateKind KindPlate = LN_Plate.Kind;
                switch (KindPlate)
                {
                    // Rip-filler plates attach to the chord side. Every other plate kind attaches
                    // to the support side.
                    case zLNSFDLiner.Enums.PlateKind.RipFiller:
                        Ftachart2.Product = Pro1;
                        Ftachart2.ParentID = ChartID[0];
                        break;
                    default:
                        Ftachart2.Product = Pro2;
                        Ftachart2.ParentID = ChartID[1];
                        break;
                }

                // 補強プレート情報
                Ftachart2.DataInfo = LN_DataInfo_J;
                Ftachart2.PlateNo = pn;
                // Plate IDs are the negated next position. For example, after three materials the
                // first plate gets -4, and its extras then get 5, 6 and so on.
                Ftachart2.ID = -1 * (charts.Count + 1);

                // 通りと通りの面の間隔
                Ftachart2.Face_DBC = FDBC_J;
                Ftachart2.Face_Purlin = FDBC_P;

                // 幅木の設置 ※ST型のみ
                Ftachart2.Panel = Panel;
                Ftachart2.PanelPurlin = Panel_P;

                // ｷｰ泣かせ ※ST型のみ
                Ftachart2.KeyPlan1 = KP_J1;
                Ftachart2.KeyPlan2 = KP_J2;

                // T-L接合情報
                Ftachart2.PatJoint = KeyJoint;

                // SortType=PL
                Ftachart2.SortType = ChartEnums.SortType.Plate2;


                //___________________________汎用型代用追加情報___________________________

                // 貫通孔径情報
                CheckPlateHoles(zLNSFDLiner.Enums.DataType.JointSup, Fta_LN.ID, pn, out Ftachart2.HoleFlg, out Ftachart2.InsideDiameterFlg);

                //--------MatData------------
                // 共通処理（長さ溶接費用算出処理は処理内包）
                //free用の入出力項目
                List<ChartTypes.ChartData> locFtaFreeWrit;
                List<ChartTypes.ChartData> locFtaFreeEndPlate;

                // For plates, FillChartData also returns two lists of extra chart entries, which
                // are appended after the plate below. The -1 and null arguments are passed through
                // unchanged.
                FillChartData(source, LN_Plate, zLNSFDLiner.Enums.DataType.JointSup
                    , Fta_LN.ID, -1, pn, null, approximateEstimate, ref Ftachart2
                    ,out locFtaFreeWrit, out locFtaFreeEndPlate
                    );
                //-------------------------

                // TTK連携用
                Ftachart2.TTK_Key = new zLNTTK_IDManager.KeyModel.Key(
                    zLNSFDLiner.Enums.DataType.JointSup,
                    Fta_LN.ID,
                    0,
                    zLNTTK_IDManager.IdEnums.PartsKind.Plate,
                    pn);

                // 部材状態
                Ftachart2.BuildStatus = LN_JoinSupStatus;
                // 配置図出力判定
                // 非表示以外※解体接合部も出力対応
                if (Ftachart2.PrintFlg == true)
                {
                    // The plate print flag follows the same rule as the material print flag: it is
                    // only ever cleared, when Err does not pass Check_NoProblemErr.
                    Ftachart2.PrintFlg = zLNSFDLiner.Check_NoProblemErr(Fta_LN.Err);
                }

                // The plate is added before its extras. This keeps charts.Count, and so the
                // extras' IDs, one step past the plate's position.
                charts.Add(Ftachart2);
                //------------------------




                //___________________________対応追加処理（配置図）___________________________

                // [zLN_配置図情報変換情報]
                //配置図情報変換情報
                ChartLookups.BoltConKey subKey = new ChartLookups.BoltConKey(zLNSFDLiner.Enums.DataType.JointSup, Fta_LN.ID, zLNSFDLiner.Enums.BoltConKind.Sub, (byte)(pn));
                // Plates use the Sub connection kind with the plate index, which keeps their keys
                // apart from the Main material keys that share the same type and ID.
                boltKeyToChartId.Add(subKey, Ftachart2.ID);





                //___________________________配置図自由用対応追加情報___________________________

                ChartLookups.ConnectionKey conKey = new ChartLookups.ConnectionKey();

                // The connection key is the joint's type and ID plus the plate index. Add throws
                // on a repeated key.
                conKey.ConData.Type = zLNSFDLiner.Enums.DataType.JointSup;
                conKey.ConData.ID = Fta_LN.ID;
                conKey.PlateNo = pn;

                // コンバート情報格納
                plateCharts.Add(conKey, Ftachart2);

                // 処理に則ってIDを追加
                int jec1;
                // Each extra entry is renumbered with the next positive ID as it is appended.
                // Extra ID values returned by FillChartData are overwritten.
                for (jec1 = 0; jec1 < locFtaFreeWrit.Count; jec1++)
                {
                    var dt = locFtaFreeWrit[jec1];

                    dt.ID = charts.Count + 1;
                    charts.Add(dt);
                }

                // End-plate extras come after the first list's extras, so their IDs continue that
                // sequence.
                for (jec1 = 0; jec1 < locFtaFreeEndPlate.Count; jec1++)
                {
                    var dt = locFtaFreeEndPlate[jec1];

                    dt.ID = charts.Count + 1;
                    charts.Add(dt);
                }



                //___________________________処理_END________________________________
            }
        }

        /// <summary>
        /// [LNSFDChart.Add]
        /// 接合部の作成 link版
        /// </summary>
        /// <param name="jointIndex">継手スタッドIndex</param>
        /// <param name="source">資材情報</param>
        /// <param name="productIndexById">資材情報[key:配置情報ID value:資材情報List[Index]</param>
        /// <param name="chartsById">配置情報[key:ID value:配置リスト]</param>
        /// <param name="approximateEstimate">概算計算フラグ　true：概算</param>
        /// <param name="charts">配置情報</param>
        /// <param name="jointLookup">現ST型継手情報</param>
        /// <param name="boltKeyToChartId">[key:接合情報 value:配置情報ID]</param>
        /// <param name="plateCharts">[key:接合プレート情報 value:配置情報]</param>
        private void BuildJointLinkCharts(int jointIndex, ChartLookups.ChartSource source, Dictionary<int, int> productIndexById, Dictionary<int, List<ChartTypes.ChartData>> chartsById, bool approximateEstimate, out List<ChartTypes.ChartData> charts, out ChartLookups.ChartLookup jointLookup, out Dictionary<ChartLookups.BoltConKey, int> boltKeyToChartId, out Dictionary<ChartLookups.ConnectionKey, ChartTypes.ChartData> plateCharts)
        {
            /***** 汎用型代用Add用変数 *****/
            // 製品種類 ※ST型の場合
            ChartTypes.Product Pro1;
            // In the link variant there is one product and one parent chart for everything. Faces
            // and panels come from ConSubID, while the product, parent and key plans come from
            // ConMainID.
            ChartTypes.KeyPlan KP_J1;//キー情報
            ChartTypes.KeyPlan KP_J2;//キー情報
            ChartTypes.Basis FDBC_J;
            ChartTypes.Basis FDBC_P;
            ChartTypes.Basis Panel;
            ChartTypes.Basis Panel_P;
            // As in the JointSup variant, the outputs are created before the early return so that
            // a failed lookup yields empty results.
            charts = new List<ChartTypes.ChartData>();
            jointLookup = new ChartLookups.ChartLookup();

            // 配置図:配置情報
            // key=LN接合プレート情報(塗装含) value=配置情報(塗装分含)
            boltKeyToChartId = new Dictionary<ChartLookups.BoltConKey, int>();
            // 配置図:配置情報
            // key=LN作業影響部剛性チェック接合用 値=配置情報
            plateCharts = new Dictionary<ChartLookups.ConnectionKey, ChartTypes.ChartData>();

            // [LN接合部情報]の取得
            // LN固有情報[key:ID value:] 
            zLNSFDLiner.Types.JointLink Fta_LN;

            // IndexでFtaを取得
            bool FFF1 = basisInfo.zLNSFDLiner.Get_JointLink(zLNSFDLiner.Enums.IDKind.Index, jointIndex, out Fta_LN);
            // If the index does not resolve to a JointLink, the method returns with empty outputs.
            if (!FFF1)
            {
                // Indexで取得できなかったので終了
                return;
            }

            //素ボルトの所属接合部探索時処理用変数
            List<int> LN_Bolt;
            //継手の所属ボルト番号取得
            basisInfo.zLNSFDLiner.Get_BoltConnect_ConData(new zLNSFDLiner.Types.DataInfo(zLNSFDLiner.Enums.DataType.JointLink, Fta_LN.ID), out LN_Bolt);

            //LN固有情報
            zLNSFDLiner.Enums.BuildStatus LN_JoinLinkStatus = GetBuildStatus(Fta_LN);
            //___________________________汎用型代用追加情報___________________________

            //-------GirderData-------
            // 製品種類
            // キー泣かせ: 通りの間隔を超えて形鋼などは配置図に置けない為、
            //             ST型代用で形鋼を使用している場合は四角に置き換えます。

            // LLLNの材料が置ける範囲(変数xx)
            int xx = productIndexById[Fta_LN.ConMainID];
            // ConMainID must be present in both productIndexById and chartsById, or the indexers
            // throw KeyNotFoundException.
            Pro1 = source.Product[xx];

            //配置図用への受け取り
            int zone = FindPrintChartEntry(chartsById[Fta_LN.ConMainID]).ID;
            //------------------------

            //-------格点情報---------
            // 外周面通り

            // [LN通り面情報]の取得
            // LN固有情報[key:IDKind value:]
            // key = DataInfo
            zLNSFDLiner.Types.DataInfo LN_DataInfo_J;

            // 現ST型から接合部情報DataInfo
            LN_DataInfo_J = new zLNSFDLiner.Types.DataInfo(zLNSFDLiner.Enums.DataType.JointLink, Fta_LN.ID);

            // IDから配置材料を探す
            zLNSFDLiner.Types.Material Mat1;
            // Face and panel data are taken from the ConSubID material, even though the product
            // and parent come from ConMainID.
            basisInfo.zLNSFDLiner.Get_Material(zLNSFDLiner.Enums.IDKind.ID, Fta_LN.ConSubID, out Mat1);

            // 接合部の通り位置
            if (Mat1.InpFace == zLNSFDLiner.Enums.InpFace.WallFace)
            {
                // Unlike FaceDBC[0], the wall face index is only honoured for wall-face input. Any
                // other face falls back to entry 0.
                FDBC_J = source.FaceDBC[Mat1.InpFaceID];
            }
            else
            {
                FDBC_J = source.FaceDBC[0];
            }

            // 接合部の通り位置(屋根面)
            if (Mat1.InpFace == zLNSFDLiner.Enums.InpFace.RoofFace)
            {
                FDBC_P = source.FacePurlin[Mat1.InpFaceID];
            }
            else
            {
                FDBC_P = source.FacePurlin[0];
            }

            // 軸組(壁面)
            Panel = source.Panel[0];
            // LN軸組(壁面)
            if (Mat1.InpType == zLNSFDLiner.Enums.InpType.WallMaterial)
            {
                // This cast relies on WallMaterial input carrying a MaterialInpWallMaterial
                // payload.
                var inp = (zLNSFDLiner.Types.MaterialInpWallMaterial)Mat1.InpData;
                Panel = source.Panel[inp.WallPanelID];
            }

            // 軸組(桁方向)
            Panel_P = source.RoofPanel[0];
            // LN軸組(桁方向)
            if (Mat1.InpType == zLNSFDLiner.Enums.InpType.RoofPurlin)
            {
                var inp = (zLNSFDLiner.Types.MaterialInpRoofPurlin)Mat1.InpData;
                Panel_P = source.RoofPanel[inp.RoofPanelID];
            }

            // キー泣かせ
            int[] Key = new int[2];

            // 配置材料からキー番号を探す
            basisInfo.zLNSFDLiner.Get_MaterialKeyID(Fta_LN.ConMainID, out Key[0], out Key[1]);
            // The key plans come from the ConMainID member's two key IDs.
            KP_J1 = source.Keyplan[Key[0]];
            KP_J2 = source.Keyplan[Key[1]];
            //------------------------

            //_____________________________________________________________________

            //__________________________LN新型用の追加データ__________________________

            // [LN接合部プレート情報]の取得
            // 内蔵プレートの塗装毎に付ける為、仮の情報を設定しておく
            zLNSFDLiner.Types.DataInfo ToSoStIn = new zLNSFDLiner.Types.DataInfo();
            ToSoStIn.Type = zLNSFDLiner.Enums.DataType.JointLink;
            ToSoStIn.ID = Fta_LN.ID; // LN接合部情報のID

            // 接合部要素情報 T-L接合部間相対距離算出用
            ChartTypes.Joint KeyJoint;
            // A joint without an element in source.Joint gets a new Joint.
            if (source.Joint.TryGetValue(ToSoStIn, out KeyJoint) == false)
            {
                KeyJoint = new ChartTypes.Joint();
            }
            //------------------------

            //_______________________________________________________________________


            //_____________________________通常部材情報_____________________________
            //副定義
            jointLookup.ID = Fta_LN.ID;
            // With a single member side, the lookup's ParentID and ParentID2 are both zone.
            jointLookup.Joint_Product = Pro1;
            jointLookup.Joint_ParentID = zone;
            jointLookup.Joint_ParentID2 = zone;
            jointLookup.Joint_FaceDBC = FDBC_J;
            jointLookup.Joint_FacePurlin = FDBC_P;
            jointLookup.Joint_Panel = Panel;
            jointLookup.Joint_Keyplan = KP_J1;

            // LN通常部材追加
            int JCB1;
            // Every material shares Pro1 and zone. No weld is computed in this variant.
            for (JCB1 = 0; JCB1 < Fta_LN.Material.Count; JCB1++)
            {
                // 材料一覧分の部材を作成
                ChartTypes.ChartData ChartData1 = new ChartTypes.ChartData();

                // LN固有情報
                ChartData1.Product = Pro1;
                ChartData1.DataInfo = LN_DataInfo_J;
                // Material IDs are positive and 1-based by list position, as in the JointSup
                // variant.
                ChartData1.ID = charts.Count + 1;
                ChartData1.ParentID = zone;

                // 通りによる外周面除外判定
                ChartData1.Face_DBC = FDBC_J;
                ChartData1.Face_Purlin = FDBC_P;

                // 幅木の設置
                ChartData1.Panel = Panel;
                ChartData1.PanelPurlin = Panel_P;

                // キー泣かせ
                ChartData1.KeyPlan1 = KP_J1;
                ChartData1.KeyPlan2 = KP_J2;

                // T-L接合情報
                ChartData1.PatJoint = KeyJoint;

                // SortType=PL
                ChartData1.SortType = ChartEnums.SortType.Plate2;


                //___________________________汎用型代用追加情報___________________________

                //----HoleData------
                // 貫通孔径情報
                CheckBoltHoles(zLNSFDLiner.Enums.DataType.JointLink, Fta_LN.ID, JCB1, out ChartData1.HoleFlg, out ChartData1.InsideDiameterFlg);
                //-------------------

                //-------MatData----------
                // 材料情報
                // 共通処理（長さ溶接費用算出処理は処理内包）
                FillChartData(source, Fta_LN.Material[JCB1], ref ChartData1);
                //------------------------

                // TTK連携用
                ChartData1.TTK_Key = new zLNTTK_IDManager.KeyModel.Key(
                    zLNSFDLiner.Enums.DataType.JointLink,
                    Fta_LN.ID,
                    0,
                    zLNTTK_IDManager.IdEnums.PartsKind.Material,
                    JCB1);

                // 部材状態
                ChartData1.BuildStatus = LN_JoinLinkStatus;
                // 配置図出力判定
                // 非表示以外
                if (ChartData1.PrintFlg == true)
                {
                    // A visible material chart stays printed only when Check_NoProblemErr accepts
                    // the link's Err.
                    ChartData1.PrintFlg = zLNSFDLiner.Check_NoProblemErr(Fta_LN.Err);
                }
                //------------------------

                //---------Write---------
                charts.Add(ChartData1);
                //------------------------


                //______________________________________________________________________


                //_________________________対応追加処理（配置図）_________________________

                // [zLN_配置図情報変換情報]
                //配置図情報変換情報
                ChartLookups.BoltConKey mainKey = new ChartLookups.BoltConKey(zLNSFDLiner.Enums.DataType.JointLink, Fta_LN.ID, zLNSFDLiner.Enums.BoltConKind.Main, (byte)(JCB1));
                // As above, the material index is cast to byte for the Main key, and duplicate
                // keys make Add throw.
                boltKeyToChartId.Add(mainKey, ChartData1.ID);
                //------------------------

                //______________________________________________________________________
            }


            //___________________________ボルト接合情報___________________________
            // pnは接合プレートの数の入れ物
            int pn;
            // Plates that are not Real are skipped, but the plate index pn still counts them.
            for (pn = 0; pn < Fta_LN.Plate.Count; ++pn)
            {
                // 接合プレート情報
                zLNSFDLiner.Types.Plate LN_Plate = Fta_LN.Plate[pn];

                // 削除された部材を除外
                if (LN_Plate.Flag != zLNSFDLiner.Enums.MaterialFlag.Real)
                {
                    continue;
                }

                // 接合プレートChartDataの作成
                ChartTypes.ChartData Ftachart2 = new ChartTypes.ChartData();

                // 接合プレートの製品種類
                Ftachart2.Product = Pro1;

                // 補強プレート情報
                Ftachart2.DataInfo = LN_DataInfo_J;
                Ftachart2.PlateNo = pn;
                // The plate gets a negative ID from its list position. For example, after two
                // materials and no earlier plates the first plate gets -3.
                Ftachart2.ID = -1 * (charts.Count + 1);
                Ftachart2.ParentID = zone;

                // 通りと通りの面の間隔
                Ftachart2.Face_DBC = FDBC_J;
                Ftachart2.Face_Purlin = FDBC_P;

                // 幅木の設置
                Ftachart2.Panel = Panel;
                Ftachart2.PanelPurlin = Panel_P;

                // ｷｰ泣かせ
                Ftachart2.KeyPlan1 = KP_J1;
                Ftachart2.KeyPlan2 = KP_J2;

                // T-L接合情報
                Ftachart2.PatJoint = KeyJoint;

                // SortType=PL
                Ftachart2.SortType = ChartEnums.SortType.Plate2;


                //___________________________汎用型代用追加情報___________________________
                // 貫通孔径情報
                CheckPlateHoles(zLNSFDLiner.Enums.DataType.JointLink, Fta_LN.ID, pn, out Ftachart2.HoleFlg, out Ftachart2.InsideDiameterFlg);

                //-----PlateData-----
                // 共通処理（長さ溶接費用算出処理は処理内包）

                //free対応
                List<ChartTypes.ChartData> locFtaLinkFreeWrit;
                List<ChartTypes.ChartData> locFtaLinkFreeEndPlate;

                // FillChartData returns the plate's extra entries, which are renumbered and
                // appended after the plate.
                FillChartData(source, LN_Plate, zLNSFDLiner.Enums.DataType.JointLink
                    , Fta_LN.ID, -1, pn, null, approximateEstimate, ref Ftachart2
                    ,out locFtaLinkFreeWrit, out locFtaLinkFreeEndPlate
                    );
                //-------------------

                // TTK連携用
                Ftachart2.TTK_Key = new zLNTTK_IDManager.KeyModel.Key(
                    zLNSFDLiner.Enums.DataType.JointLink,
                    Fta_LN.ID,
                    0,
                    zLNTTK_IDManager.IdEnums.PartsKind.Plate,
                    pn);

                // 部材状態
                Ftachart2.BuildStatus = LN_JoinLinkStatus;
                // 配置図出力判定
                // 非表示以外※解体接合部も出力対応
                if (Ftachart2.PrintFlg == true)
                {
                    Ftachart2.PrintFlg = zLNSFDLiner.Check_NoProblemErr(Fta_LN.Err);
                }

                // The plate must be added before its extras so that the extras' IDs follow it.
                charts.Add(Ftachart2);
                //------------------------




                //___________________________対応追加処理（配置図）___________________________

                // [zLN_配置図情報変換情報]
                //配置図情報変換情報
                ChartLookups.BoltConKey subKey = new ChartLookups.BoltConKey(zLNSFDLiner.Enums.DataType.JointLink, Fta_LN.ID, zLNSFDLiner.Enums.BoltConKind.Sub, (byte)(pn));
                // The Sub key with the plate index maps back to the plate's negative ID.
                boltKeyToChartId.Add(subKey, Ftachart2.ID);



                //___________________________配置図自由用対応追加情報___________________________

                ChartLookups.ConnectionKey conKey = new ChartLookups.ConnectionKey();

                conKey.ConData.Type = zLNSFDLiner.Enums.DataType.JointLink;
                conKey.ConData.ID = Fta_LN.ID;
                conKey.PlateNo = pn;

                // コンバート情報格納
                plateCharts.Add(conKey, Ftachart2);

                // 処理に則ってIDを追加

                int jec1;
                // Extra entries receive consecutive positive IDs as they are appended.
                for (jec1 = 0; jec1 < locFtaLinkFreeWrit.Count; jec1++)
                {
                    var dt = locFtaLinkFreeWrit[jec1];

                    dt.ID = charts.Count + 1;
                    charts.Add(dt);
                }

                // End-plate extras are appended last and continue the same numbering.
                for (jec1 = 0; jec1 < locFtaLinkFreeEndPlate.Count; jec1++)
                {
                    var dt = locFtaLinkFreeEndPlate[jec1];

                    dt.ID = charts.Count + 1;
                    charts.Add(dt);
                }
                //___________________________処理_END________________________________

            }

        }
    }
}
