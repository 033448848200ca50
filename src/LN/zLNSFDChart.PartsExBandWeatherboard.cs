/*
 * Turns three kinds of secondary sections into flat lists of chart records for the chart output:
 * stud parts (PartsEx), registered braces (SRC bands) and exterior wall backing (weatherboards).
 * Each method looks up one section by index, finds the product, parent ID, face, roof framing,
 * panel and key plan of the member it is connected to, and then emits records. Each material or
 * plate record is followed by any duplicate records that FillChartData hands back for it. All
 * three methods share the same Source tables and lookup dictionaries, and they read the connected
 * member's entries from them, so those entries must be filled before any of these methods runs.
 * Only the parts method also returns a plate lookup keyed by section and plate number, and only
 * the brace method builds its own weld records.
 */
using System.Collections.Generic;
using SteelFrame;
namespace LN
{
    /// <summary>
    /// NxtChart用構造体データベース出力クラス
    /// </summary>
    partial class zLNSFDChart
    {

        /// <summary>
        /// 間柱配置の板情報
        /// </summary>
        void AddPartsExData(int i,
            ChartLookups.ChartSource Source,
            Dictionary<int, int> DicProductIndex,
            Dictionary<int, List<ChartTypes.ChartData>> DicChartsById,
            bool ApproximateEstimateFlg,
            ChartEnums.PartsEx_Expand PartsEx_Expand,
            out  List<ChartTypes.ChartData> CadDatas,
            out Dictionary<ChartLookups.ConnectionKey, ChartTypes.ChartData> PlatExDic)
        {
            //初期化
            CadDatas = new List<ChartTypes.ChartData>();
            // Both outputs are created before any early return, so a caller always gets empty
            // collections rather than unassigned ones when a lookup below fails.
            PlatExDic = new Dictionary<ChartLookups.ConnectionKey, ChartTypes.ChartData>();
            zLNSFDLiner.Types.SecPartsEx TmpSec;

            //SecPartsEx取得
            if (!basisInfo.zLNSFDLiner.Get_SecPartsEx(zLNSFDLiner.Enums.IDKind.Index, i, out TmpSec))
            {
                // The section is fetched by list index i, not by ID; if it is not found, nothing
                // is emitted.
                return;
            }

            //PartsEx情報取得（非表示品区分取得）
            MasterDataStore.Records.PartsEx TmpPex;
            // The master record gives the visibility flag, the name, the bar material, the net
            // size text and the fixed mass and area used below; if it is not found, nothing is
            // emitted.
            if (!basisInfo.BzMst2.GetData_PartsEx(TmpSec.MstID, out TmpPex))
            {
                return;
            }

            //ハイフン、ダンボールの場合、非表示品の場合は吐き出さない
            if (TmpSec.Kind == zLNSFDLiner.Enums.SecPartsExKind.Figure
                && TmpPex.ChartView == MasterDataStore.Enums.Basis.OFF)
            {
                // Only a Figure kind with ChartView OFF is dropped here; a Parts kind is emitted
                // whatever its ChartView value.
                return;
            }

            //JointBase取得
            zLNSFDLiner.Types.JointBase TempJoinBase;
            // The JointBase built from the section supplies the Attribute IDs that index the
            // Source tables, and its Material and Plate lists drive both the parent's mass totals
            // and the child records.
            PieceDrawer.Make_PartsEx_JointBase(TmpSec, basisInfo.BzMst2, basisInfo.zLNSFDLiner, out TempJoinBase);

            //出力時の建方- 紐づく親の形材単位のデータを取得
            zLNSFDLiner.Enums.BuildStatus BuildStatus = GetBuildStatus(TmpSec);

            //製品情報取得
            ChartTypes.Product Product = new LN.zLNSFDChart.ChartTypes.Product();
            // The material reached through ConID decides the face, roof framing and panel slots
            // chosen below.
            basisInfo.zLNSFDLiner.Get_Material(zLNSFDLiner.Enums.IDKind.ID, TmpSec.ConID, out var TmpMaterial);

            //製品Index
            int ProductIndex = DicProductIndex[TmpSec.ConID];
            // DicProductIndex and DicChartsById must already hold an entry for the connected material
            // ID. A missing key throws instead of falling back.
            Product = Source.Product[ProductIndex];

            //親ID
            int ParentID = 0;
            // Every record emitted by this method, parent, children and duplicates alike, carries
            // this one parent ID, taken from the entry FindPrintChartEntry picks from the
            // connected material's chart list.
            ParentID = FindPrintChartEntry(DicChartsById[TmpSec.ConID]).ID;

            //面
            ChartTypes.Basis Face_DBC;
            // InpFaceID is used as an index only for a wall face; any other face uses slot 0. For
            // example, a roof-face material with InpFaceID 3 gets FaceDBC[0] here and
            // FacePurlin[3] below.
            if (TmpMaterial.InpFace == zLNSFDLiner.Enums.InpFace.WallFace)
            {
                Face_DBC = Source.FaceDBC[TmpMaterial.InpFaceID];
            }
            else
            {
                Face_DBC = Source.FaceDBC[0];// 0番目（他なし）ゼロでいいです。
            }

            //小屋組
            ChartTypes.Basis Face_Purlin;
            // This is the mirror of the wall-face choice: only a roof face indexes FacePurlin by
            // InpFaceID.
            if (TmpMaterial.InpFace == zLNSFDLiner.Enums.InpFace.RoofFace)
            {
                Face_Purlin = Source.FacePurlin[TmpMaterial.InpFaceID];
            }
            else
            {
                Face_Purlin = Source.FacePurlin[0];// 0番目（他なし）ゼロでいいです。
            }

            //壁板
            ChartTypes.Basis Panel;
            // Slot 0 is the default, and it is replaced only when InpType says WallMaterial. The
            // cast of InpData relies on InpType matching the concrete type of InpData.
            Panel = Source.Panel[0];// 0番目（他なし）ゼロでいいです。
            if (TmpMaterial.InpType == zLNSFDLiner.Enums.InpType.WallMaterial)
            {
                var TmpWallMat = (zLNSFDLiner.Types.MaterialInpWallMaterial)TmpMaterial.InpData;
                Panel = Source.Panel[TmpWallMat.WallPanelID];
            }

            //屋根板
            ChartTypes.Basis PanelPurlin;
            PanelPurlin = Source.RoofPanel[0];// 0番目（他なし）ゼロでいいです。
            // The roof panel follows the same rule as the wall panel, but it is keyed on InpType
            // RoofPurlin and RoofPanelID.
            if (TmpMaterial.InpType == zLNSFDLiner.Enums.InpType.RoofPurlin)
            {
                var TmpWallMat = (zLNSFDLiner.Types.MaterialInpRoofPurlin)TmpMaterial.InpData;
                PanelPurlin = Source.RoofPanel[TmpWallMat.RoofPanelID];
            }

            //KeyPlan
            int[] KeyPlanIndex = new int[2];
            // Get_MaterialKeyID fills the two key plan indexes, and each one indexes
            // Source.Keyplan directly.
            basisInfo.zLNSFDLiner.Get_MaterialKeyID(TmpSec.ConID,
                out KeyPlanIndex[0], out KeyPlanIndex[1]);
            ChartTypes.KeyPlan KeyPlan1;
            ChartTypes.KeyPlan KeyPlan2;
            KeyPlan1 = Source.Keyplan[KeyPlanIndex[0]];
            KeyPlan2 = Source.Keyplan[KeyPlanIndex[1]];

            //データ情報取得
            zLNSFDLiner.Types.DataInfo DataInfo = new zLNSFDLiner.Types.DataInfo(zLNSFDLiner.Enums.DataType.SecPartsEx, TmpSec.ID);

            //中身の出力
            var CadData = new ChartTypes.ChartData();
            // These two lists gather the duplicate records that come back from the parent's
            // plates, so that they can be appended right after the parent record.
            var CadData0List = new List<ChartTypes.ChartData>();
            var CadData3List = new List<ChartTypes.ChartData>();

            CadData.Product = Product;
            CadData.DataInfo = DataInfo;
            // The parent record takes ID -1. Child material records use 0 and child plate records
            // use -2, while duplicates get positive IDs based on their position.
            CadData.ID = -1;
            CadData.ParentID = ParentID;
            CadData.ParentFlg = ChartEnums.Parent.Child;

            // Each Attribute ID is used as a direct index into its Source table. Stanza is an enum
            // and is cast to int to index Setu.
            CadData.AreaData = Source.Area[TempJoinBase.Attribute.AreaID];
            CadData.Node = Source.Node[TempJoinBase.Attribute.NodeID];
            CadData.Build = Source.Build[TempJoinBase.Attribute.BuildID];
            CadData.Ship = Source.Ship[TempJoinBase.Attribute.ShipID];
            CadData.Group = Source.Group[TempJoinBase.Attribute.GroupID];
            CadData.Floor = Source.Floor[TempJoinBase.Attribute.FloorID];
            CadData.Setu = Source.Setu[(int)TempJoinBase.Attribute.Stanza];

            CadData.Face_DBC = Face_DBC;
            CadData.Face_Purlin = Face_Purlin;
            CadData.Panel = Panel;
            CadData.PanelPurlin = PanelPurlin;
            CadData.KeyPlan1 = KeyPlan1;
            CadData.KeyPlan2 = KeyPlan2;

            CadData.SortType = ChartEnums.SortType.Plate2;
            CadData.BzMatID = 0;// 形材にはないデータ属性を埋める
            // The bar material is copied from the master's BzMat, and its Size is then overwritten
            // with Memo2.
            CadData.BzMatInfo = new BarModel.BarTypes.Material(ref TmpPex.BzMat);
            CadData.BzMatInfo.Size = TmpPex.Memo2;// 寸法は正味の寸法のみを入れる
            // The parent always counts as a single piece.
            CadData.Num = 1;

            CadData.MatName = TmpPex.Name;
            CadData.Paint = Source.Paint[TempJoinBase.Attribute.PaintID];
            // A Parts parent is hidden while expansion is ON. The child records are hidden only
            // when expansion is OFF, so for Parts only one of the two levels is left printable.
            if (TmpSec.Kind == zLNSFDLiner.Enums.SecPartsExKind.Parts && PartsEx_Expand == ChartEnums.PartsEx_Expand.ON)
            {
                CadData.PrintFlg = false;//間柱部品バラ出し中は親は出力しない
            }

            //親集計表用リスト（親データの
            CadData.Mass = 0;
            CadData.MassReal = 0;
            CadData.Area = 0;
            CadData.AreaReal = 0;
            //部品の場合は子供の値積み上げ
            if (TmpSec.Kind == zLNSFDLiner.Enums.SecPartsExKind.Parts)
            {
                //形材分の計上
                for (int ii = 0; ii < TempJoinBase.Material.Count; ii++)
                {
                    // Each material is filled into a throwaway record only to read its mass, area
                    // and welds. That record is not emitted here, because the child pass below
                    // fills new ones from the same material.
                    var ChartData00 = new ChartTypes.ChartData();
                    FillChartData(Source, TempJoinBase.Material[ii], ref ChartData00);
                    CadData.Mass += ChartData00.Mass;
                    CadData.MassReal += ChartData00.MassReal;
                    CadData.Area += ChartData00.Area;
                    CadData.AreaReal += ChartData00.AreaReal;

                    // The welds of every child material are copied into the parent, so the
                    // parent's weld list is the union of its children's welds.
                    for (int ii2 = 0; ii2 < ChartData00.WeldData.Count; ii2++)
                    {
                        CadData.WeldData.Add(ChartData00.WeldData[ii2]);
                    }
                }

                //板分の計上
                for (int ii = 0; ii < TempJoinBase.Plate.Count; ii++)
                {
                    var CadPlate = TempJoinBase.Plate[ii];

                    //有効チェック
                    if (CadPlate.Flag != zLNSFDLiner.Enums.MaterialFlag.Real)
                    {
                        // Only Real plates count. The child plate pass uses the same filter, so
                        // the parent totals match the plate records that are actually emitted.
                        continue;
                    }

                    //板情報の戻し
                    var ChartData0 = new ChartTypes.ChartData();

                    //板の置き換え用-複製板が出てきたらここが変わります。
                    var CadData0 = new List<ChartTypes.ChartData>();
                    var CadData3 = new List<ChartTypes.ChartData>();
                    // The plate is filled into a scratch record, and any duplicate records come
                    // back in CadData0 and CadData3, kept apart in two lists.
                    FillChartData(Source,
                        CadPlate,
                        DataInfo.Type,
                        DataInfo.ID,
                        -1,
                        ii,
                        null,
                        ApproximateEstimateFlg,
                        ref ChartData0,
                        out CadData0,
                        out CadData3);
                    // For example, two materials of 3.0 and 2.5 plus one Real plate of 1.2 give a
                    // parent Mass of 6.7. MassReal, Area and AreaReal are summed the same way.
                    CadData.Mass += ChartData0.Mass;
                    CadData.MassReal += ChartData0.MassReal;
                    CadData.Area += ChartData0.Area;
                    CadData.AreaReal += ChartData0.AreaReal;

                    for (int ii2 = 0; ii2 < ChartData0.WeldData.Count; ii2++)
                    {
                        CadData.WeldData.Add(ChartData0.WeldData[ii2]);
                    }

                    //複製データも足す
                    if (CadData.PrintFlg)
                    {
                        // Duplicates are kept only while the parent is printable at this point,
                        // which is before the error check. A Parts parent with expansion ON
                        // therefore never carries plate duplicates at this stage.
                        for (int iii = 0; iii < CadData0.Count; iii++)
                        {
                            CadData0List.Add(CadData0[iii]);
                        }
                    }
                    if (CadData.PrintFlg)
                    {
                        for (int iii = 0; iii < CadData3.Count; iii++)
                        {
                            CadData3List.Add(CadData3[iii]);
                        }
                    }

                }
            }
            else if (TmpSec.Kind == zLNSFDLiner.Enums.SecPartsExKind.Figure)
            {
                // A Figure has no child lists to sum, so the master's single Mass and Area values
                // are used for both the real and nominal totals. Any other kind keeps the zero
                // totals.
                CadData.Mass = TmpPex.Mass;
                CadData.MassReal = TmpPex.Mass;
                CadData.Area = TmpPex.Area;
                CadData.AreaReal = TmpPex.Area;
            }

            //ブロック属性
            CadData.ComponentType = zLNSFDLiner.Enums.ComponentType.二次部材;
            if (CadData.ComponentType.HasValue)
            {
                // ComponentType was set just above, so HasValue holds here and its keyword is
                // always looked up.
                CadData.ComponentType_Name = zLNSFDLiner.Get_KeyWord(CadData.ComponentType.Value);
            }
            // The parent key uses PartsKind.Non and index 0. The children use Material or Plate
            // with their list index, so each record of one section has a distinct key.
            CadData.TTK_Key = new zLNTTK_IDManager.KeyModel.Key(DataInfo.Type, TmpSec.ID,
                0, zLNTTK_IDManager.IdEnums.PartsKind.Non, 0);

            CadData.InpType = zLNSFDLiner.Enums.InpType.設定なし;
            CadData.BuildStatus = BuildStatus;
            if (CadData.PrintFlg)
            {
                // The error check can only lower PrintFlg, never raise it. A record already hidden
                // for expansion stays hidden even when the section has no errors.
                CadData.PrintFlg = zLNSFDLiner.Check_NoProblemErr(TmpSec.Err);
            }

            //親のチャートのデータ追加
            CadDatas.Add(CadData);

            //ハンチの複製データも足す
            for (int ii = 0; ii < CadData0List.Count; ii++)
            {
                var TmpCarDat = CadData0List[ii];
                // A duplicate's ID is its one-based position in CadDatas. With the parent at
                // position 1 (ID -1), the first two duplicates get IDs 2 and 3.
                TmpCarDat.ID = CadDatas.Count + 1;
                CadDatas.Add(TmpCarDat);
            }
            for (int ii = 0; ii < CadData3List.Count; ii++)
            {
                var TmpCarDat = CadData3List[ii];
                TmpCarDat.ID = CadDatas.Count + 1;
                CadDatas.Add(TmpCarDat);
            }

            if (TmpSec.Kind != zLNSFDLiner.Enums.SecPartsExKind.Parts)
            {
                // Only Parts sections go on to emit child records. A Figure ends with its parent
                // record and any duplicates gathered above.
                return;
            }

            //子供の形材情報の戻し
            for (int ii = 0; ii < TempJoinBase.Material.Count; ii++)
            {
                // One child record is emitted per JointBase material, in list order, and it shares
                // the parent's product, parent ID, face, panels and key plans.
                var ChartData0 = new ChartTypes.ChartData();

                //子供のチャートのデータ追加
                ChartData0.Product = Product;
                ChartData0.DataInfo = DataInfo;
                ChartData0.ID = 0;
                ChartData0.ParentID = ParentID;
                ChartData0.Face_DBC = Face_DBC;
                ChartData0.Face_Purlin = Face_Purlin;
                ChartData0.Panel = Panel;
                ChartData0.PanelPurlin = PanelPurlin;
                ChartData0.KeyPlan1 = KeyPlan1;
                ChartData0.KeyPlan2 = KeyPlan2;

                ChartData0.SortType = ChartEnums.SortType.Plate2;

                // Children are hidden when expansion is OFF, which is the opposite of the parent,
                // hidden only when expansion is ON.
                if (PartsEx_Expand == ChartEnums.PartsEx_Expand.OFF)
                {
                    ChartData0.PrintFlg = false;//間柱部品バラ出ししない時は子は出力しない
                }
                ChartData0.HoleFlg = false;
                ChartData0.InsideDiameterFlg = false;
                // Child records of this section are flagged with HanchFlg, while hole and
                // inner-diameter flags are set off rather than checked.
                ChartData0.HanchFlg = true;
                FillChartData(Source, TempJoinBase.Material[ii], ref ChartData0);

                // The material index ii goes into the key, so child material keys line up with the
                // positions in TempJoinBase.Material.
                ChartData0.TTK_Key = new zLNTTK_IDManager.KeyModel.Key(DataInfo.Type, TmpSec.ID,
                    0, zLNTTK_IDManager.IdEnums.PartsKind.Material, ii);
                ChartData0.InpType = zLNSFDLiner.Enums.InpType.設定なし;
                ChartData0.BuildStatus = BuildStatus;
                if (ChartData0.PrintFlg)
                {
                    ChartData0.PrintFlg = zLNSFDLiner.Check_NoProblemErr(TmpSec.Err);
                }
                CadDatas.Add(ChartData0);
            }

            //間柱の板情報の戻し
            for (int ii = 0; ii < TempJoinBase.Plate.Count; ii++)
            {
                //板情報の取り出し
                var zLnsTmpPlta = TempJoinBase.Plate[ii];

                //有効チェック
                if (zLnsTmpPlta.Flag != zLNSFDLiner.Enums.MaterialFlag.Real)
                {
                    continue;
                }

                //板情報の戻し
                var ChartData1 = new ChartTypes.ChartData();

                ChartData1.Product = Product;
                ChartData1.ParentID = ParentID;

                ChartData1.DataInfo = DataInfo;
                ChartData1.PlateNo = ii;
                // Child plate records take ID -2, which sets them apart from the parent (-1), the
                // child materials (0) and the positive-ID duplicates.
                ChartData1.ID = -2;
                ChartData1.Face_DBC = Face_DBC;
                ChartData1.Face_Purlin = Face_Purlin;
                ChartData1.Panel = Panel;
                ChartData1.PanelPurlin = PanelPurlin;
                ChartData1.KeyPlan1 = KeyPlan1;
                ChartData1.KeyPlan2 = KeyPlan2;

                ChartData1.SortType = ChartEnums.SortType.Plate2;

                if (PartsEx_Expand == ChartEnums.PartsEx_Expand.OFF)
                {
                    ChartData1.PrintFlg = false;//間柱部品バラ出ししない時は子は出力しない
                }
                ChartData1.HoleFlg = false;
                ChartData1.InsideDiameterFlg = false;
                ChartData1.HanchFlg = true;

                //複製板も出力される可能性がある。
                var ChartDataList = new List<ChartTypes.ChartData>();
                // FillChartData may hand back duplicate plates through these two lists, and they
                // are appended after this plate below.
                var ChartDataList3 = new List<ChartTypes.ChartData>();

                //板の置き換え用-複製板が出てきたらここが変わります。
                FillChartData(Source,
                    zLnsTmpPlta,
                    DataInfo.Type,
                    DataInfo.ID,
                    -1,
                    ii,
                    null,
                    ApproximateEstimateFlg,
                    ref ChartData1,
                    out ChartDataList,
                    out ChartDataList3);

                // The key holds the plate's index in TempJoinBase.Plate, counting the skipped
                // non-Real plates, so the numbers can have gaps, for example 0, 2, 3.
                ChartData1.TTK_Key = new zLNTTK_IDManager.KeyModel.Key(DataInfo.Type, TmpSec.ID,
                    0, zLNTTK_IDManager.IdEnums.PartsKind.Plate, ii);
                ChartData1.InpType = zLNSFDLiner.Enums.InpType.設定なし;
                ChartData1.BuildStatus = BuildStatus;
                if (ChartData1.PrintFlg)
                {
                    ChartData1.PrintFlg = zLNSFDLiner.Check_NoProblemErr(TmpSec.Err);
                }
                // The plate record is added before its duplicates, so the positional IDs given to
                // those duplicates come after it.
                CadDatas.Add(ChartData1);

                // The lookup key is the SecPartsEx type, the section ID and the plate number. Each
                // plate number occurs once per call, which keeps Dictionary.Add from meeting a
                // duplicate key within this method.
                zLNSFDChart.ChartLookups.ConnectionKey CarDatKey = new zLNSFDChart.ChartLookups.ConnectionKey();
                CarDatKey.ConData.Type = zLNSFDLiner.Enums.DataType.SecPartsEx;
                CarDatKey.ConData.ID = TmpSec.ID;
                CarDatKey.PlateNo = ii;
                // Only the plate record itself goes into PlatExDic; its duplicate records are not
                // added to it.
                PlatExDic.Add(CarDatKey, ChartData1);

                //ハンチの複製データも足す
                if (ChartData1.PrintFlg)
                {
                    // Here duplicates are appended only when the plate is printable after the
                    // error check. In the parent stage they were kept before that check.
                    for (int iii = 0; iii < ChartDataList.Count; iii++)
                    {
                        var TmpCarDat = ChartDataList[iii];
                        TmpCarDat.ID = CadDatas.Count + 1;
                        CadDatas.Add(TmpCarDat);
                    }
                }
                if (ChartData1.PrintFlg)
                {
                    for (int iii = 0; iii < ChartDataList3.Count; iii++)
                    {
                        var TmpCarDat = ChartDataList3[iii];
                        TmpCarDat.ID = CadDatas.Count + 1;
                        CadDatas.Add(TmpCarDat);
                    }
                }

            }
        }

        /// <summary>
        /// 登録筋違情報
        /// </summary>
        void AddSrcBandData(int i,
            ChartLookups.ChartSource Source,
            Dictionary<int, int> DicProductIndex,
            Dictionary<int, List<ChartTypes.ChartData>> DicChartsById,
            bool ApproximateEstimateFlg,
            out  List<ChartTypes.ChartData> CadDatas)
        {
            //初期化
            CadDatas = new List<ChartTypes.ChartData>();
            // The output list is created before the lookup, so a missing section yields an empty
            // list.
            zLNSFDLiner.Types.SecSRCBand TmpSec;

            //SecSRCBand取得
            if (!basisInfo.zLNSFDLiner.Get_SecSRCBand(zLNSFDLiner.Enums.IDKind.Index, i, out TmpSec))
            {
                // The brace section is fetched by list index i; if it is not found, nothing is
                // emitted.
                return;
            }

            //出力時の建方- 紐づく親の形材単位のデータを取得
            zLNSFDLiner.Enums.BuildStatus BuildStatus = GetBuildStatus(TmpSec);

            //製品情報取得
            ChartTypes.Product Product = new LN.zLNSFDChart.ChartTypes.Product();
            // The member the brace hangs on is reached through ConMainID, and it drives the
            // product, parent ID, face, panel and key plan exactly as ConID does for stud parts.
            basisInfo.zLNSFDLiner.Get_Material(zLNSFDLiner.Enums.IDKind.ID, TmpSec.ConMainID, out var TmpMaterial);

            //製品Index
            int ProductIndex = DicProductIndex[TmpSec.ConMainID];
            Product = Source.Product[ProductIndex];

            //親ID
            int ParentID = 0;
            // As with stud parts, both dictionaries must already hold ConMainID, because a missing
            // key throws.
            ParentID = FindPrintChartEntry(DicChartsById[TmpSec.ConMainID]).ID;

            //面
            ChartTypes.Basis Face_DBC;
            // The face and panel slots follow the same rules as the parts method: an input face ID
            // is used only on a matching face type, and otherwise slot 0 is used.
            if (TmpMaterial.InpFace == zLNSFDLiner.Enums.InpFace.WallFace)
            {
                Face_DBC = Source.FaceDBC[TmpMaterial.InpFaceID];
            }
            else
            {
                Face_DBC = Source.FaceDBC[0];// 0番目（他なし）ゼロでいいです。
            }

            //小屋組
            ChartTypes.Basis Face_Purlin;
            if (TmpMaterial.InpFace == zLNSFDLiner.Enums.InpFace.RoofFace)
            {
                Face_Purlin = Source.FacePurlin[TmpMaterial.InpFaceID];
            }
            else
            {
                Face_Purlin = Source.FacePurlin[0];// 0番目（他なし）ゼロでいいです。
            }

            //壁板
            ChartTypes.Basis Panel;
            Panel = Source.Panel[0];// 0番目（他なし）ゼロでいいです。
            if (TmpMaterial.InpType == zLNSFDLiner.Enums.InpType.WallMaterial)
            {
                var TmpWallMat = (zLNSFDLiner.Types.MaterialInpWallMaterial)TmpMaterial.InpData;
                Panel = Source.Panel[TmpWallMat.WallPanelID];
            }

            //屋根板
            ChartTypes.Basis PanelPurlin;
            PanelPurlin = Source.RoofPanel[0];// 0番目（他なし）ゼロでいいです。
            if (TmpMaterial.InpType == zLNSFDLiner.Enums.InpType.RoofPurlin)
            {
                var TmpWallMat = (zLNSFDLiner.Types.MaterialInpRoofPurlin)TmpMaterial.InpData;
                PanelPurlin = Source.RoofPanel[TmpWallMat.RoofPanelID];
            }

            //KeyPlan
            int[] KeyPlanIndex = new int[2];
            // The key plan indexes come from the connected main material and index Source.Keyplan
            // directly.
            basisInfo.zLNSFDLiner.Get_MaterialKeyID(TmpSec.ConMainID,
                out KeyPlanIndex[0], out KeyPlanIndex[1]);
            ChartTypes.KeyPlan KeyPlan1;
            ChartTypes.KeyPlan KeyPlan2;
            KeyPlan1 = Source.Keyplan[KeyPlanIndex[0]];
            KeyPlan2 = Source.Keyplan[KeyPlanIndex[1]];

            //WMat
            WeldCommon.WeldEnums.WeldBui WMatIndex = 0;
            // The weld material class comes from the main material's kind, and it feeds both the
            // weld method lookup and the weld info lookup below.
            WMatIndex = zLNSFDLiner.Conv_MaterialKindToWeldBui(TmpMaterial.Kind);

            //データ情報取得
            zLNSFDLiner.Types.DataInfo DataInfo = new zLNSFDLiner.Types.DataInfo(zLNSFDLiner.Enums.DataType.SecSRCBand, TmpSec.ID);

            // Each brace material becomes its own record with ID 0. PrintFlg is not preset here,
            // so only the error check below can lower whatever value the fill leaves.
            for (int ii = 0; ii < TmpSec.Material.Count; ii++)
            {
                //形材分も出力する
                var ChartData0 = new ChartTypes.ChartData();

                ChartData0.Product = Product;
                ChartData0.DataInfo = DataInfo;
                ChartData0.ID = 0;
                ChartData0.ParentID = ParentID;

                ChartData0.Face_DBC = Face_DBC;
                ChartData0.Face_Purlin = Face_Purlin;
                ChartData0.Panel = Panel;
                ChartData0.PanelPurlin = PanelPurlin;
                ChartData0.KeyPlan1 = KeyPlan1;
                ChartData0.KeyPlan2 = KeyPlan2;

                ChartData0.SortType = ChartEnums.SortType.Plate2;

                ChartData0.HoleFlg = false;
                ChartData0.InsideDiameterFlg = false;
                // The hole and inner-diameter flags are set off before the fill, the same as for
                // the plates below.
                FillChartData(Source, TmpSec.Material[ii], ref ChartData0);
                ChartData0.TTK_Key = new zLNTTK_IDManager.KeyModel.Key(DataInfo.Type, TmpSec.ID,
                    0, zLNTTK_IDManager.IdEnums.PartsKind.Material, ii);

                ChartData0.BuildStatus = BuildStatus;
                if (ChartData0.PrintFlg)
                {
                    ChartData0.PrintFlg = zLNSFDLiner.Check_NoProblemErr(TmpSec.Err);
                }
                CadDatas.Add(ChartData0);
            }

            // Only Real plates are emitted, but PlateNo and the key keep the raw index ii, skipped
            // plates included.
            for (int ii = 0; ii < TmpSec.Plate.Count; ii++)
            {
                //板情報の取り出し
                var zLnsTmpPlta = TmpSec.Plate[ii];

                //有効チェック
                if (zLnsTmpPlta.Flag != zLNSFDLiner.Enums.MaterialFlag.Real)
                {
                    continue;
                }

                //板情報の戻し
                var ChartData0 = new ChartTypes.ChartData();

                ChartData0.Product = Product;
                ChartData0.DataInfo = DataInfo;
                ChartData0.PlateNo = ii;
                ChartData0.ParentID = ParentID;
                // In this method brace plates use ID 0, the same as brace materials, rather than
                // the -2 used for stud plates.
                ChartData0.ID = 0;

                ChartData0.Face_DBC = Face_DBC;
                ChartData0.Face_Purlin = Face_Purlin;
                ChartData0.Panel = Panel;
                ChartData0.PanelPurlin = PanelPurlin;
                ChartData0.KeyPlan1 = KeyPlan1;
                ChartData0.KeyPlan2 = KeyPlan2;

                ChartData0.SortType = ChartEnums.SortType.Plate2;

                ChartData0.HoleFlg = false;
                ChartData0.InsideDiameterFlg = false;

                //複製板も出力される可能性がある。
                var ChartDataList = new List<ChartTypes.ChartData>();
                // These lists receive any duplicate plates from FillChartData, and they are
                // appended after this plate.
                var ChartDataList3 = new List<ChartTypes.ChartData>();

                //板の置き換え用-複製板が出てきたらここが変わります。
                FillChartData(Source,
                    zLnsTmpPlta,
                    DataInfo.Type,
                    DataInfo.ID,
                    -1,
                    ii,
                    null,
                    ApproximateEstimateFlg,
                    ref ChartData0,
                    out ChartDataList,
                    out ChartDataList3);

                //筋違の溶接情報を作る
                ChartTypes.WeldData WldDat = new ChartTypes.WeldData();
                // The weld record is built after the fill because it reads the Shape, WH, FH and
                // StdW that the fill put into BzMatInfo.
                WeldCommon.WeldEnums.WeldBuiIndex WeldBuiIndex = 0;
                double WeldLen = 0;

                // A C section or channel takes its weld length from its parts. Any other shape
                // takes it from twice the flange height FH, so FH 50 gives 100.
                if (ChartData0.BzMatInfo.Shape == BarModel.BarEnums.Shape.C形鋼 ||
                    ChartData0.BzMatInfo.Shape == BarModel.BarEnums.Shape.溝形鋼)
                {
                    WeldBuiIndex = WeldCommon.WeldEnums.WeldBuiIndex.間柱_筋違_CC_CP;

                    //Cの時は3面
                    if (zLnsTmpPlta.Parts.Count == 3)
                    {
                        for (int iii = 0; iii < zLnsTmpPlta.Parts.Count; iii++)
                        {
                            if (iii == 0 || iii == 2)
                            {
                                Geometry.zDL_Point DlTmp00;
                                Geometry.zDL_Point DlTmp01;
                                // For each counted part, the X of the first point MappingList
                                // returns is subtracted from the X of the second. For example,
                                // spans of 50 and 40 give a WeldLen of 90.
                                zLNSFDLiner.Types.Figure2D.MappingList(zLnsTmpPlta.Parts[iii].Figure, out DlTmp00, out DlTmp01);
                                WeldLen += DlTmp01.X - DlTmp00.X;
                            }
                        }
                    }
                }
                else
                {
                    WeldBuiIndex = WeldCommon.WeldEnums.WeldBuiIndex.間柱_筋違_FB;

                    WeldLen += ChartData0.BzMatInfo.FH * 2;
                }
                // The weld method is looked up with the same index, position 0 and material class
                // as the weld info, and its FKind and Place are used below.
                WeldCommon.WeldModel.WeldMethod WMTyp = WeldCommon.Get.WeldMethod(WeldBuiIndex, 0, WMatIndex);

                WldDat.WeldBuiIndex = WeldBuiIndex;
                // The weld info is chosen by thickness WH, material class and StdW. Its joint
                // code, face count, rate, tip code, UT mode, hand/auto kind and backing plate
                // drive every figure derived below.
                WldDat.WeldItem = WeldCommon.Get.WeldInfo(WeldBuiIndex, 0, ChartData0.BzMatInfo.WH, WMatIndex, false, ChartData0.BzMatInfo.StdW);
                WldDat.KindName = WeldCommon.Get.ChartWeldName(WldDat.WeldItem);
                WldDat.Thick = ChartData0.BzMatInfo.WH;
                WldDat.Len = WeldLen;

                //止めを作る（１枚でT継手だった場合）
                if (WldDat.WeldItem.JointCode == WeldCommon.WeldEnums.JointKind.T && WldDat.WeldItem.FaceFlg == WeldCommon.WeldEnums.Face.一面)
                {
                    //外面を出力する
                    WldDat.Len *= 2;

                    // For a one-face T joint the length is doubled first. Only the both-fillet
                    // semi-auto method then adds twice WH and WeldR's length. For example, Len 100
                    // with WH 6 becomes 200 + 12 + WeldR(6).
                    if (WMTyp.FKind == WeldCommon.WeldEnums.FKind.bothFillet_半自動_隅肉のみ)
                    {
                        //余盛り分は入れる
                        WldDat.Len += ChartData0.BzMatInfo.WH * 2;
                        //内面溶接RのL換算分は入れる
                        WldDat.Len += WeldCommon.Get.WeldR(ChartData0.BzMatInfo.WH, WMTyp.FKind);
                    }
                }

                // Every derived figure uses the final Len with a count of 1. WeldLen must be set
                // before WeldMtl, which reads it.
                WldDat.WeldLen = WeldCommon.Get.WeldLen(WldDat.Len, WldDat.WeldItem.Rate, 1);
                WldDat.TipLen = WeldCommon.Get.TipLen(WldDat.WeldItem.TipCode, WldDat.Len, 1);
                WldDat.UT = WeldCommon.Get.UT(ChartData0.BzMatInfo.Shape, WldDat.Len, 1, WldDat.WeldItem.UTAuto);
                WldDat.WeldMtl = WeldCommon.Get.WeldMtlMass(WldDat.WeldItem.HandAuto, WldDat.WeldLen);
                WldDat.GouLen = WeldCommon.Get.GouLen(WldDat.WeldItem.JointCode, WldDat.WeldItem.BackPlate, WldDat.Len, 1);

                // A brace weld is filed as a material weld with no tab count, and it takes its
                // position from the weld method.
                WldDat.MKind = ChartEnums.MKind.Mat;
                WldDat.TabCt = 0;
                WldDat.Place = WMTyp.Place;
                // A zero length is not recorded, which removes the C-section case with other than
                // three parts and any FH of 0.
                if (WldDat.Len > 0)
                {
                    ChartData0.WeldData.Add(WldDat);
                }

                // The key uses PartsKind.Plate with the raw plate index, the same layout as the
                // stud plate keys.
                ChartData0.TTK_Key = new zLNTTK_IDManager.KeyModel.Key(DataInfo.Type, TmpSec.ID,
                    0, zLNTTK_IDManager.IdEnums.PartsKind.Plate, ii);
                ChartData0.BuildStatus = BuildStatus;

                if (ChartData0.PrintFlg)
                {
                    ChartData0.PrintFlg = zLNSFDLiner.Check_NoProblemErr(TmpSec.Err);
                }
                CadDatas.Add(ChartData0);

                //ハンチの複製データも足す
                for (int iii = 0; iii < ChartDataList.Count; iii++)
                {
                    // Here the duplicates are appended whether or not the plate is printable, and
                    // each one's ID is its one-based position in CadDatas.
                    var TmpCarDat = ChartDataList[iii];
                    TmpCarDat.ID = CadDatas.Count + 1;
                    CadDatas.Add(TmpCarDat);
                }
                for (int iii = 0; iii < ChartDataList3.Count; iii++)
                {
                    var TmpCarDat = ChartDataList3[iii];
                    TmpCarDat.ID = CadDatas.Count + 1;
                    CadDatas.Add(TmpCarDat);
                }
            }
        }

        /// <summary>
        /// 外壁下地詳細
        /// </summary>
        void AddWeatherboardData(int i,
            ChartLookups.ChartSource Source,
            Dictionary<int, int> DicProductIndex,
            Dictionary<int, List<ChartTypes.ChartData>> DicChartsById,
            bool ApproximateEstimateFlg,
            Dictionary<zLNSFDLiner.Enums.DataType, Dictionary<int, ChartTypes.Product>> DicProduct,
            Dictionary<zLNSFDLiner.Enums.DataType, Dictionary<int, int>> DicPkey,
            Dictionary<zLNSFDLiner.Enums.DataType, Dictionary<int, int>> DicLCnt,
            Dictionary<zLNSFDLiner.Enums.DataType, Dictionary<int, ChartTypes.Basis>> DicDBC,
            Dictionary<zLNSFDLiner.Enums.DataType, Dictionary<int, ChartTypes.Basis>> DicPurlin,
            Dictionary<zLNSFDLiner.Enums.DataType, Dictionary<int, ChartTypes.Basis>> DicPanel,
            Dictionary<zLNSFDLiner.Enums.DataType, Dictionary<int, ChartTypes.Basis>> DicRoofPanel,
            Dictionary<zLNSFDLiner.Enums.DataType, Dictionary<int, ChartTypes.KeyPlan>> DicKeyPlan,
            out  List<ChartTypes.ChartData> CadDatas)
        {
            //初期化
            CadDatas = new List<ChartTypes.ChartData>();
            // The output list is created before the lookup, so a missing weatherboard section
            // yields an empty list.
            zLNSFDLiner.Types.SecWeatherboard TmpSec;

            //SecWeatherboard取得
            if (!basisInfo.zLNSFDLiner.Get_SecWeatherboard(zLNSFDLiner.Enums.IDKind.Index, i, out TmpSec))
            {
                // The section is fetched by list index i; if it is not found, nothing is emitted.
                return;
            }

            //出力時の建方- 紐づく親の形材単位のデータを取得
            zLNSFDLiner.Enums.BuildStatus BuildStatus = GetBuildStatus(TmpSec);

            //製品情報取得
            ChartTypes.Product Product = new LN.zLNSFDChart.ChartTypes.Product();

            //親ID
            int ParentID = 0;

            //面
            ChartTypes.Basis Face_DBC;
            // Each slot starts at 0, the product and key plans start empty and the parent ID
            // starts at 0. These defaults stand when the connected type is neither Material nor
            // JointT, and they fill any gaps left in the JointT branch.
            Face_DBC = Source.FaceDBC[0];// 0番目（他なし）ゼロでいいです。

            //小屋組
            ChartTypes.Basis Face_Purlin;
            Face_Purlin = Source.FacePurlin[0];// 0番目（他なし）ゼロでいいです。

            //壁板
            ChartTypes.Basis Panel;
            Panel = Source.Panel[0];// 0番目（他なし）ゼロでいいです。

            //屋根板
            ChartTypes.Basis PanelPurlin;
            PanelPurlin = Source.RoofPanel[0];// 0番目（他なし）ゼロでいいです。

            //KeyPlan
            ChartTypes.KeyPlan KeyPlan1 = new zLNSFDChart.ChartTypes.KeyPlan();
            ChartTypes.KeyPlan KeyPlan2 = new zLNSFDChart.ChartTypes.KeyPlan();

            //データ情報取得
            zLNSFDLiner.Types.DataInfo DataInfo = new zLNSFDLiner.Types.DataInfo(zLNSFDLiner.Enums.DataType.SecWeatherboard, TmpSec.ID);

            //連結先のデータを取得
            if (TmpSec.ConData.Type == zLNSFDLiner.Enums.DataType.Material)
            {
                //小梁のリンクする形材は壁小梁位置フラグ無視、梁小梁出力フラグ無視で固定
                basisInfo.zLNSFDLiner.Get_Material(zLNSFDLiner.Enums.IDKind.ID, TmpSec.ConData.ID, out var TmpMaterial);

                //製品Index
                int ProductIndex = DicProductIndex[TmpSec.ConData.ID];
                Product = Source.Product[ProductIndex];
                // A Material connection is resolved the same way as in the other two methods, and
                // both dictionaries must hold the connected ID.
                ParentID = FindPrintChartEntry(DicChartsById[TmpSec.ConData.ID]).ID;

                //面
                if (TmpMaterial.InpFace == zLNSFDLiner.Enums.InpFace.WallFace)
                {
                    Face_DBC = Source.FaceDBC[TmpMaterial.InpFaceID];
                }
                else
                {
                    Face_DBC = Source.FaceDBC[0];// 0番目（他なし）ゼロでいいです。
                }

                //小屋組
                if (TmpMaterial.InpFace == zLNSFDLiner.Enums.InpFace.RoofFace)
                {
                    Face_Purlin = Source.FacePurlin[TmpMaterial.InpFaceID];
                }
                else
                {
                    Face_Purlin = Source.FacePurlin[0];// 0番目（他なし）ゼロでいいです。
                }

                //壁板
                Panel = Source.Panel[0];// 0番目（他なし）ゼロでいいです。
                if (TmpMaterial.InpType == zLNSFDLiner.Enums.InpType.WallMaterial)
                {
                    var TmpWallMat = (zLNSFDLiner.Types.MaterialInpWallMaterial)TmpMaterial.InpData;
                    Panel = Source.Panel[TmpWallMat.WallPanelID];
                }

                //屋根板
                PanelPurlin = Source.RoofPanel[0];// 0番目（他なし）ゼロでいいです。
                if (TmpMaterial.InpType == zLNSFDLiner.Enums.InpType.RoofPurlin)
                {
                    var TmpWallMat = (zLNSFDLiner.Types.MaterialInpRoofPurlin)TmpMaterial.InpData;
                    PanelPurlin = Source.RoofPanel[TmpWallMat.RoofPanelID];
                }

                //KeyPlan
                int[] KeyPlanIndex = new int[2];
                // The key plan is looked up with the material's own ID, the same value as the
                // connected ID used above.
                basisInfo.zLNSFDLiner.Get_MaterialKeyID(TmpMaterial.ID,
                    out KeyPlanIndex[0], out KeyPlanIndex[1]);
                KeyPlan1 = Source.Keyplan[KeyPlanIndex[0]];
                KeyPlan2 = Source.Keyplan[KeyPlanIndex[1]];
            }
            else if (TmpSec.ConData.Type == zLNSFDLiner.Enums.DataType.JointT)
            {
                //連結先の情報を継承する
                var TmpDataInfo = TmpSec.ConData;

                //製品Index
                if (DicProduct.ContainsKey(TmpDataInfo.Type))
                {
                    // A JointT connection copies values already stored for that joint, looked up
                    // by type and then by ID. A missing type keeps the defaults. A missing ID
                    // makes TryGetValue set its out value to default, which is why each miss is
                    // assigned again right after.
                    if (!DicProduct[TmpDataInfo.Type].TryGetValue(TmpDataInfo.ID, out Product))
                    {
                        Product = new ChartTypes.Product();
                    }
                }
                if (DicPkey.ContainsKey(TmpDataInfo.Type))
                {
                    // The parent ID comes from DicPkey, and a miss makes it 0.
                    if (!DicPkey[TmpDataInfo.Type].TryGetValue(TmpDataInfo.ID, out ParentID))
                    {
                        ParentID = 0;
                    }
                }

                //面
                if (DicDBC.ContainsKey(TmpDataInfo.Type))
                {
                    if (!DicDBC[TmpDataInfo.Type].TryGetValue(TmpDataInfo.ID, out Face_DBC))
                    {
                        Face_DBC = Source.FaceDBC[0];// 0番目（他なし）ゼロでいいです。
                    }
                }

                //小屋組
                if (DicPurlin.ContainsKey(TmpDataInfo.Type))
                {
                    if (!DicPurlin[TmpDataInfo.Type].TryGetValue(TmpDataInfo.ID, out Face_Purlin))
                    {
                        Face_Purlin = Source.FacePurlin[0];// 0番目（他なし）ゼロでいいです。
                    }
                }

                //壁板
                if (DicPanel.ContainsKey(TmpDataInfo.Type))
                {
                    if (!DicPanel[TmpDataInfo.Type].TryGetValue(TmpDataInfo.ID, out Panel))
                    {
                        Panel = Source.Panel[0];
                    }
                }

                //屋根板
                if (DicRoofPanel.ContainsKey(TmpDataInfo.Type))
                {
                    if (!DicRoofPanel[TmpDataInfo.Type].TryGetValue(TmpDataInfo.ID, out PanelPurlin))
                    {
                        PanelPurlin = Source.RoofPanel[0];// 0番目（他なし）ゼロでいいです。
                    }
                }

                //KeyPlan
                if (DicKeyPlan.ContainsKey(TmpDataInfo.Type))
                {
                    // Only KeyPlan1 is read from DicKeyPlan. On a hit KeyPlan2 keeps the empty
                    // value it was given at the start, and on a miss both are reset to empty.
                    if (!DicKeyPlan[TmpDataInfo.Type].TryGetValue(TmpDataInfo.ID, out KeyPlan1))
                    {
                        KeyPlan1 = new ChartTypes.KeyPlan();
                        KeyPlan2 = new ChartTypes.KeyPlan();
                    }
                }
            }

            //子供の板情報だけ戻す
            for (int ii = 0; ii < TmpSec.Plate.Count; ii++)
            {
                //板情報の取り出し
                var zLnsTmpPlta = TmpSec.Plate[ii];

                //有効チェック
                if (zLnsTmpPlta.Flag != zLNSFDLiner.Enums.MaterialFlag.Real)
                {
                    continue;
                }

                //板情報の戻し
                var ChartData1 = new ChartTypes.ChartData();

                ChartData1.Product = Product;
                ChartData1.DataInfo = DataInfo;
                ChartData1.PlateNo = ii;
                ChartData1.ParentID = ParentID;
                // Plate IDs here are the negated one-based position. A first plate gets -1, its
                // two duplicates get 2 and 3, and the next plate gets -4.
                ChartData1.ID = -1 * (CadDatas.Count + 1);
                ChartData1.Face_DBC = Face_DBC;
                ChartData1.Face_Purlin = Face_Purlin;
                ChartData1.Panel = Panel;
                ChartData1.PanelPurlin = PanelPurlin;
                ChartData1.KeyPlan1 = KeyPlan1;
                ChartData1.KeyPlan2 = KeyPlan2;
                // Each plate starts with a fresh, empty joint pattern.
                ChartData1.PatJoint = new ChartTypes.Joint();

                ChartData1.SortType = ChartEnums.SortType.Plate2;

                // Unlike the other two methods, this one checks the hole and inner-diameter flags
                // for each plate by type, section ID and plate number instead of setting them off.
                CheckPlateHoles(zLNSFDLiner.Enums.DataType.SecWeatherboard, TmpSec.ID, ii, out ChartData1.HoleFlg, out ChartData1.InsideDiameterFlg);

                //複製板も出力される可能性がある。
                var ChartDataList = new List<ChartTypes.ChartData>();
                var ChartDataList3 = new List<ChartTypes.ChartData>();

                //板の置き換え用-複製板が出てきたらここが変わります。
                FillChartData(Source,
                    zLnsTmpPlta,
                    DataInfo.Type,
                    DataInfo.ID,
                    -1,
                    ii,
                    null,
                    ApproximateEstimateFlg,
                    ref ChartData1,
                    out ChartDataList,
                    out ChartDataList3);
                ChartData1.TTK_Key = new zLNTTK_IDManager.KeyModel.Key(DataInfo.Type, TmpSec.ID,
                    0, zLNTTK_IDManager.IdEnums.PartsKind.Plate, ii);
                ChartData1.BuildStatus = BuildStatus;
                // As elsewhere, the error check can only lower PrintFlg.
                if (ChartData1.PrintFlg)
                {
                    ChartData1.PrintFlg = zLNSFDLiner.Check_NoProblemErr(TmpSec.Err);
                }
                CadDatas.Add(ChartData1);

                //ハンチの複製データも足す
                for (int iii = 0; iii < ChartDataList.Count; iii++)
                {
                    // The duplicates go in right after their plate whatever its PrintFlg, and they
                    // get positive positional IDs, unlike the negative IDs of the plates.
                    var TmpCarDat = ChartDataList[iii];
                    TmpCarDat.ID = CadDatas.Count + 1;
                    CadDatas.Add(TmpCarDat);
                }
                for (int iii = 0; iii < ChartDataList3.Count; iii++)
                {
                    var TmpCarDat = ChartDataList3[iii];
                    TmpCarDat.ID = CadDatas.Count + 1;
                    CadDatas.Add(TmpCarDat);
                }
            }
        }
    }
}
