/*
 * Builds production-chart rows for two kinds of secondary item, temporary pieces and studs, each
 * picked by its index. Each method loads the item record and its master record, and returns an
 * empty list if either lookup fails. It then takes the product, parent chart ID, face, panel and
 * key-plan bases from the material the item is attached to, using ProductDic and PurlinDic keyed
 * by that material's ID. Each builds one ChartData from the item's own attribute bases, mass and
 * area, and one weld record computed through WeldCommon. PrintFlg can only be lowered by the error
 * check.
 */
using Geometry;
using System;
using System.Collections.Generic;
using BarModel = SteelFrame.BarModel;
using WeldCommon = SteelFrame.WeldCommon;
using zSFComBolt = SteelFrame.zSFComBolt;
using zSFComMaterial = SteelFrame.zSFComMaterial;

namespace LN
{
    public partial class zLNSFDChart : IDisposable
    {
        #region プライベートメンバ
        /// <summary>
        /// Produces at most one chart row for the temp piece at the given index. The out list is
        /// created first, so a failed lookup still returns an empty list and never null. ProductDic
        /// and PurlinDic must hold an entry for every parent material ID reached below, because
        /// their indexers throw KeyNotFoundException on a missing key.
        /// </summary>
        private void BuildPieceChartData(int index, ChartLookups.ChartSource Basis, Dictionary<int, int> ProductDic, Dictionary<int, List<ChartTypes.ChartData>> PurlinDic, out List<ChartTypes.ChartData> ChartData)
        {
            ChartData = new List<ChartTypes.ChartData>();
            zLNSFDLiner.Types.SecTempPiece data;
            // The piece is read by index and not by ID. If it is not found, the method returns
            // with no row.
            bool OK = this.basisInfo.zLNSFDLiner.Get_SecTempPiece(zLNSFDLiner.Enums.IDKind.Index, index, out data);
            if (!OK)
            {
                return;
            }
            MasterDataStore.Records.TempPieceParts MatData;
            // The master record is fetched by the piece's MstID. It carries the kind-specific
            // blocks (NetHook, HangPiece, BuiltPiece and so on) that supply mass, area and weld
            // length later on.
            OK = this.basisInfo.BzMst2.GetData_TempPiece(data.MstID, out MatData);
            if (!OK)
            {
                return;
            }

            zLNSFDLiner.Enums.BuildStatus BS;
            ChartTypes.Product Product = new ChartTypes.Product();
            int PurlinParentID = 0;
            zLNSFDLiner.Types.DataInfo DataInfo;
            // Entry 0 of each basis list is the fallback. These values, the empty Product and a
            // PurlinParentID of 0 are all kept when SideInfo.Kind matches none of the three
            // branches below, or when a SecMaterial connects to something other than a Material or
            // Core.
            ChartTypes.Basis Face_DBC = Basis.FaceDBC[0];
            ChartTypes.Basis Face_Purlin = Basis.FacePurlin[0];
            ChartTypes.Basis Panel = Basis.Panel[0];
            ChartTypes.Basis PanelPurlin = Basis.RoofPanel[0];
            ChartTypes.KeyPlan KeyPlan1 = new ChartTypes.KeyPlan();
            ChartTypes.KeyPlan KeyPlan2 = new ChartTypes.KeyPlan();
            // Zero is the default weld category passed to the WeldCommon lookups when no parent
            // material is resolved.
            WeldCommon.WeldEnums.WeldBui Bui = 0;
            // The build status is computed from the piece record before any parent lookup and is
            // stored on the row near the end.
            BS = this.GetBuildStatus(data);

            #region 元部材情報の取得
            // The piece sits directly on a material, so every inherited basis comes from that
            // material.
            if (data.SideInfo.Kind == zLNSFDLiner.Enums.DataType.Material)
            {
                zLNSFDLiner.Types.Material Mat;
                basisInfo.zLNSFDLiner.Get_Material(zLNSFDLiner.Enums.IDKind.ID, data.SideInfo.KindID, out Mat);
                int ProductIndex = ProductDic[Mat.ID];
                Product = Basis.Product[ProductIndex];
                // FindPrintChartEntry picks one row from the parent material's chart rows. Its ID
                // becomes this row's ParentID, so the parent's rows must already be built and
                // stored in PurlinDic.
                PurlinParentID = this.FindPrintChartEntry(PurlinDic[Mat.ID]).ID;
                // Only a wall-face material selects a specific DBC face. A roof-face material
                // selects a purlin face instead. So at most one of Face_DBC and Face_Purlin gets
                // an index other than 0.
                if (Mat.InpFace == zLNSFDLiner.Enums.InpFace.WallFace)
                {
                    Face_DBC = Basis.FaceDBC[Mat.InpFaceID];
                }
                else
                {
                    Face_DBC = Basis.FaceDBC[0];
                }
                if (Mat.InpFace == zLNSFDLiner.Enums.InpFace.RoofFace)
                {
                    Face_Purlin = Basis.FacePurlin[Mat.InpFaceID];
                }
                else
                {
                    Face_Purlin = Basis.FacePurlin[0];
                }
                Panel = Basis.Panel[0];
                // InpData is cast only after InpType confirms its concrete type. The same cast on
                // another input type would throw InvalidCastException.
                if (Mat.InpType == zLNSFDLiner.Enums.InpType.WallMaterial)
                {
                    zLNSFDLiner.Types.MaterialInpWallMaterial kind = (zLNSFDLiner.Types.MaterialInpWallMaterial)Mat.InpData;
                    Panel = Basis.Panel[kind.WallPanelID];
                }
                PanelPurlin = Basis.RoofPanel[0];
                if (Mat.InpType == zLNSFDLiner.Enums.InpType.RoofPurlin)
                {
                    zLNSFDLiner.Types.MaterialInpRoofPurlin kind = (zLNSFDLiner.Types.MaterialInpRoofPurlin)Mat.InpData;
                    PanelPurlin = Basis.RoofPanel[kind.RoofPanelID];
                }

                int[] Keyplan = new int[2];
                // The material's two key-plan IDs are used directly as indexes into the Keyplan
                // basis list.
                basisInfo.zLNSFDLiner.Get_MaterialKeyID(Mat.ID, out Keyplan[0], out Keyplan[1]);
                KeyPlan1 = Basis.Keyplan[Keyplan[0]];
                KeyPlan2 = Basis.Keyplan[Keyplan[1]];

                // The weld category comes from the parent material's kind. It picks the welding
                // method and weld information for the piece's own weld further down.
                Bui = zLNSFDLiner.Conv_MaterialKindToWeldBui(Mat.Kind);
            }
            else if (data.SideInfo.Kind == zLNSFDLiner.Enums.DataType.Core)
            {
                zLNSFDLiner.Types.Core Cor;
                basisInfo.zLNSFDLiner.Get_Core(zLNSFDLiner.Enums.IDKind.ID, data.SideInfo.KindID, out Cor);
                zLNSFDLiner.Types.Material Mat;
                basisInfo.zLNSFDLiner.Get_Material(zLNSFDLiner.Enums.IDKind.ID, Cor.ColumnDnID, out Mat);
                int ProductIndex = ProductDic[Mat.ID];
                Product = Basis.Product[ProductIndex];
                PurlinParentID = this.FindPrintChartEntry(PurlinDic[Mat.ID]).ID;
                if (Mat.InpFace == zLNSFDLiner.Enums.InpFace.WallFace)
                {
                    Face_DBC = Basis.FaceDBC[Mat.InpFaceID];
                }
                else
                {
                    Face_DBC = Basis.FaceDBC[0];
                }
                if (Mat.InpFace == zLNSFDLiner.Enums.InpFace.RoofFace)
                {
                    Face_Purlin = Basis.FacePurlin[Mat.InpFaceID];
                }
                else
                {
                    Face_Purlin = Basis.FacePurlin[0];
                }
                Panel = Basis.Panel[0];
                if (Mat.InpType == zLNSFDLiner.Enums.InpType.WallMaterial)
                {
                    zLNSFDLiner.Types.MaterialInpWallMaterial kind = (zLNSFDLiner.Types.MaterialInpWallMaterial)Mat.InpData;
                    Panel = Basis.Panel[kind.WallPanelID];
                }
                PanelPurlin = Basis.RoofPanel[0];
                if (Mat.InpType == zLNSFDLiner.Enums.InpType.RoofPurlin)
                {
                    zLNSFDLiner.Types.MaterialInpRoofPurlin kind = (zLNSFDLiner.Types.MaterialInpRoofPurlin)Mat.InpData;
                    PanelPurlin = Basis.RoofPanel[kind.RoofPanelID];
                }
                int[] Keyplan = new int[2];
                basisInfo.zLNSFDLiner.Get_MaterialKeyID(Mat.ID, out Keyplan[0], out Keyplan[1]);
                KeyPlan1 = Basis.Keyplan[Keyplan[0]];
                KeyPlan2 = Basis.Keyplan[Keyplan[1]];

                Bui = zLNSFDLiner.Conv_MaterialKindToWeldBui(Mat.Kind);
            }
            else if (data.SideInfo.Kind == zLNSFDLiner.Enums.DataType.SecMaterial)
            {
                // A secondary material is followed through ConMain to its main connection. Only a
                // Material or a Core target is handled, and a Core again resolves through
                // ColumnDnID.
                basisInfo.zLNSFDLiner.Get_SecMaterial(zLNSFDLiner.Enums.IDKind.ID, data.SideInfo.KindID, out zLNSFDLiner.Types.SecMaterial SecMat);

                if (SecMat.ConMain.Type == zLNSFDLiner.Enums.DataType.Material)
                {
                    zLNSFDLiner.Types.Material Mat;
                    basisInfo.zLNSFDLiner.Get_Material(zLNSFDLiner.Enums.IDKind.ID, SecMat.ConMain.ID, out Mat);
                    int ProductIndex = ProductDic[Mat.ID];
                    Product = Basis.Product[ProductIndex];
                    PurlinParentID = this.FindPrintChartEntry(PurlinDic[Mat.ID]).ID;
                    if (Mat.InpFace == zLNSFDLiner.Enums.InpFace.WallFace)
                    {
                        Face_DBC = Basis.FaceDBC[Mat.InpFaceID];
                    }
                    else
                    {
                        Face_DBC = Basis.FaceDBC[0];
                    }
                    if (Mat.InpFace == zLNSFDLiner.Enums.InpFace.RoofFace)
                    {
                        Face_Purlin = Basis.FacePurlin[Mat.InpFaceID];
                    }
                    else
                    {
                        Face_Purlin = Basis.FacePurlin[0];
                    }
                    Panel = Basis.Panel[0];
                    if (Mat.InpType == zLNSFDLiner.Enums.InpType.WallMaterial)
                    {
                        zLNSFDLiner.Types.MaterialInpWallMaterial kind = (zLNSFDLiner.Types.MaterialInpWallMaterial)Mat.InpData;
                        Panel = Basis.Panel[kind.WallPanelID];
                    }
                    PanelPurlin = Basis.RoofPanel[0];
                    if (Mat.InpType == zLNSFDLiner.Enums.InpType.RoofPurlin)
                    {
                        zLNSFDLiner.Types.MaterialInpRoofPurlin kind = (zLNSFDLiner.Types.MaterialInpRoofPurlin)Mat.InpData;
                        PanelPurlin = Basis.RoofPanel[kind.RoofPanelID];
                    }
                    int[] Keyplan = new int[2];
                    basisInfo.zLNSFDLiner.Get_MaterialKeyID(Mat.ID, out Keyplan[0], out Keyplan[1]);
                    KeyPlan1 = Basis.Keyplan[Keyplan[0]];
                    KeyPlan2 = Basis.Keyplan[Keyplan[1]];

                    Bui = zLNSFDLiner.Conv_MaterialKindToWeldBui(Mat.Kind);
                }
                else if (SecMat.ConMain.Type == zLNSFDLiner.Enums.DataType.Core)
                {
                    zLNSFDLiner.Types.Core Cor;
                    basisInfo.zLNSFDLiner.Get_Core(zLNSFDLiner.Enums.IDKind.ID, SecMat.ConMain.ID, out Cor);
                    zLNSFDLiner.Types.Material Mat;
                    basisInfo.zLNSFDLiner.Get_Material(zLNSFDLiner.Enums.IDKind.ID, Cor.ColumnDnID, out Mat);
                    int ProductIndex = ProductDic[Mat.ID];
                    Product = Basis.Product[ProductIndex];
                    PurlinParentID = this.FindPrintChartEntry(PurlinDic[Mat.ID]).ID;
                    if (Mat.InpFace == zLNSFDLiner.Enums.InpFace.WallFace)
                    {
                        Face_DBC = Basis.FaceDBC[Mat.InpFaceID];
                    }
                    else
                    {
                        Face_DBC = Basis.FaceDBC[0];
                    }
                    if (Mat.InpFace == zLNSFDLiner.Enums.InpFace.RoofFace)
                    {
                        Face_Purlin = Basis.FacePurlin[Mat.InpFaceID];
                    }
                    else
                    {
                        Face_Purlin = Basis.FacePurlin[0];
                    }
                    Panel = Basis.Panel[0];
                    if (Mat.InpType == zLNSFDLiner.Enums.InpType.WallMaterial)
                    {
                        zLNSFDLiner.Types.MaterialInpWallMaterial kind = (zLNSFDLiner.Types.MaterialInpWallMaterial)Mat.InpData;
                        Panel = Basis.Panel[kind.WallPanelID];
                    }
                    PanelPurlin = Basis.RoofPanel[0];
                    if (Mat.InpType == zLNSFDLiner.Enums.InpType.RoofPurlin)
                    {
                        zLNSFDLiner.Types.MaterialInpRoofPurlin kind = (zLNSFDLiner.Types.MaterialInpRoofPurlin)Mat.InpData;
                        PanelPurlin = Basis.RoofPanel[kind.RoofPanelID];
                    }
                    int[] Keyplan = new int[2];
                    basisInfo.zLNSFDLiner.Get_MaterialKeyID(Mat.ID, out Keyplan[0], out Keyplan[1]);
                    KeyPlan1 = Basis.Keyplan[Keyplan[0]];
                    KeyPlan2 = Basis.Keyplan[Keyplan[1]];

                    Bui = zLNSFDLiner.Conv_MaterialKindToWeldBui(Mat.Kind);
                }
            }
            #endregion

            #region ChartData
            // The row is tagged as a TempPiece with the piece's own ID, not the parent's ID.
            DataInfo = new zLNSFDLiner.Types.DataInfo(zLNSFDLiner.Enums.DataType.TempPiece, data.ID);
            ChartTypes.ChartData Chart = new ChartTypes.ChartData();
            Chart.Product = Product;
            Chart.ParentID = PurlinParentID;
            Chart.DataInfo = DataInfo;
            // ID stays 0 and the row is flagged as a child, so it hangs under the parent chart row
            // found above.
            Chart.ID = 0;
            Chart.ParentFlg = zLNSFDChart.ChartEnums.Parent.Child;
            // The piece's own attribute IDs index the basis lists directly. These attributes are
            // not inherited from the parent material. Stanza is an enum cast to an int index.
            Chart.AreaData = Basis.Area[data.Attribute.AreaID];
            Chart.Node = Basis.Node[data.Attribute.NodeID];
            Chart.Build = Basis.Build[data.Attribute.BuildID];
            Chart.Ship = Basis.Ship[data.Attribute.ShipID];
            Chart.Group = Basis.Group[data.Attribute.GroupID];
            Chart.Floor = Basis.Floor[data.Attribute.FloorID];
            Chart.Setu = Basis.Setu[(int)data.Attribute.Stanza];
            Chart.Face_DBC = Face_DBC;
            Chart.Face_Purlin = Face_Purlin;
            Chart.Panel = Panel;
            Chart.PanelPurlin = PanelPurlin;
            Chart.KeyPlan1 = KeyPlan1;
            Chart.KeyPlan2 = KeyPlan2;
            // Each temp-piece record counts as a single item, so each mass and area below is one
            // unit's value.
            Chart.Num = 1;

            Chart.BzMatID = 0;
            // Material data starts as a copy built from the master's base material. The bolt
            // branch then overwrites kind, shape, standards and size.
            Chart.BzMatInfo = new BarModel.BarTypes.Material(ref MatData.BaseMaterial);

            // Only net hooks of bolt type take their material from the bolt catalog. Every other
            // piece keeps the master base material and the mass and area stored in the master
            // record.
            if (MatData.Kind == MasterDataStore.Enums.TempPiece.Kind.NetHook && MatData.NetHook.Kind == MasterDataStore.Enums.TempPiece.NetHookKind.Bolt)
            {
                #region ネットフック
                zSFComBolt.typ.Kind Kind;
                // The bolt kind gives a common-material kind ID, and that kind gives the shape.
                // The bolt's standard ID is used as both StdF and StdW.
                zSFComBolt.Get.KindByID(MatData.NetHook.Bolt.Kind, out Kind);

                Chart.BzMatInfo.Kind = Kind.ComMatKindID;
                zSFComMaterial.CommonMaterialTypes.Kind MatKind;
                zSFComMaterial.Get.Kind(Kind.ComMatKindID, out MatKind);
                Chart.BzMatInfo.Shape = MatKind.ShapeID;
                Chart.BzMatInfo.StdF = Kind.ComMatStdID;
                Chart.BzMatInfo.StdW = Kind.ComMatStdID;
                // Parts is set only for the Genba and Naka bolt attributes. Any other attribute
                // leaves Parts at its default.
                switch (Kind.Attribute)
                {
                    case zSFComBolt.ComBoltEnums.Attribute.Genba:
                        Chart.Parts = zLNSFDChart.ChartEnums.Parts.GenbaBoltBolt;
                        break;
                    case zSFComBolt.ComBoltEnums.Attribute.Naka:
                        Chart.Parts = zLNSFDChart.ChartEnums.Parts.NakaBoltBolt;
                        break;
                }
                // The size text is built from diameter and length. For example, diameter 16 and
                // length 45 produce "M16x45".
                Chart.BzMatInfo.WH = MatData.NetHook.Bolt.Diameter;
                Chart.BzMatInfo.FH = CommonUtil.Round2(MatData.NetHook.Bolt.Len, 1);
                Chart.BzMatInfo.Size = "M" + Chart.BzMatInfo.WH.ToString() + "x" + Chart.BzMatInfo.FH.ToString();

                // This fills UnitMass and UnitArea on the material passed by ref. It has to run
                // before the mass and area lines below, which read those fields.
                this.LoadMaterialUnits(ref Chart.BzMatInfo);

                // With Num fixed at 1, mass and area equal the unit values. The real values copy
                // the nominal ones.
                Chart.Mass = Chart.BzMatInfo.UnitMass * Chart.Num;
                Chart.MassReal = Chart.Mass;
                Chart.Area = Chart.BzMatInfo.UnitArea * Chart.Num;
                Chart.AreaReal = Chart.Area;
                #endregion
            }
            else
            {
                //■その他    
                #region その他
                Chart.WH = Chart.BzMatInfo.WH;
                // WH and FH are copied to the row before the plate branch clears BzMatInfo.FH, so
                // the row keeps the original FH.
                Chart.FH = Chart.BzMatInfo.FH;
                if (Chart.BzMatInfo.Shape == BarModel.BarEnums.Shape.PL)
                {
                    // A plate is described by the width and height from psubSquare. Its FH and
                    // size text are cleared so they do not describe it a second time.
                    PieceDrawer.psubSquare(MatData, out Chart.PLWidth, out Chart.PLHeight);
                    Chart.BzMatInfo.FH = 0;
                    Chart.BzMatInfo.Size = "";
                }
                else if (Chart.BzMatInfo.Shape == BarModel.BarEnums.Shape.FB)
                {
                    // For a flat bar, the first psubSquare output becomes the row length and the
                    // second is discarded.
                    PieceDrawer.psubSquare(MatData, out Chart.Length, out double Height);
                }

                double MsplArea = 0;
                // Mass and area come from the kind's master block. A kind not listed here leaves
                // them at their defaults. Bolt-type net hooks never reach this switch because the
                // branch above handles them.
                switch (MatData.Kind)
                {
                    case MasterDataStore.Enums.TempPiece.Kind.NetHook:
                        Chart.Mass = MatData.NetHook.Mass;
                        Chart.MassReal = Chart.Mass;
                        Chart.Area = MatData.NetHook.Area;
                        Chart.AreaReal = Chart.Area;
                        break;
                    case MasterDataStore.Enums.TempPiece.Kind.HangPiece:
                        Chart.Mass = MatData.HangPiece.Mass;
                        Chart.MassReal = Chart.Mass;
                        Chart.Area = MatData.HangPiece.Area;
                        Chart.AreaReal = Chart.Area;
                        break;
                    case MasterDataStore.Enums.TempPiece.Kind.BuiltPiece:
                        Chart.Mass = MatData.BuiltPiece.Mass;
                        Chart.MassReal = Chart.Mass;
                        Chart.Area = MatData.BuiltPiece.Area;
                        Chart.AreaReal = Chart.Area;
                        break;
                    case MasterDataStore.Enums.TempPiece.Kind.LifelinePiece:
                        Chart.Mass = MatData.LifelinePiece.Mass;
                        Chart.MassReal = Chart.Mass;
                        Chart.Area = MatData.LifelinePiece.Area;
                        Chart.AreaReal = Chart.Area;
                        break;
                    case MasterDataStore.Enums.TempPiece.Kind.FallStop:
                        Chart.Mass = MatData.FallStop.Mass;
                        Chart.MassReal = Chart.Mass;
                        Chart.Area = MatData.FallStop.Area;
                        Chart.AreaReal = Chart.Area;
                        break;
                    case MasterDataStore.Enums.TempPiece.Kind.HighStage:
                        // For a high stage, mass and area are scaled from the plate area. For
                        // example, an area of 2,000,000 with UnitMass 78.5 gives 2 × 78.5 = 157.
                        MsplArea = PieceDrawer.Calc_TempPiece_PlateArea(MatData);
                        Chart.Mass = MsplArea / 1000000 * MatData.BaseMaterial.UnitMass;
                        Chart.MassReal = Chart.Mass;
                        Chart.Area = MsplArea / 1000000 * MatData.BaseMaterial.UnitArea;
                        Chart.AreaReal = Chart.Area;
                        break;
                }
                #endregion
            }
            // MatName is set only when a component is attached. Otherwise it stays at its default.
            if (data.Component != null)
            {
                Chart.MatName = data.Component.Name;
            }
            Chart.Paint = Basis.Paint[data.Attribute.PaintID];
            Chart.SortType = ChartEnums.SortType.Plate2;

            #region ChartWeld
            // The piece's single weld record is built from here on. It is added to the row only if
            // its length ends up positive.
            ChartTypes.WeldData NetHookWeldData = new ChartTypes.WeldData();

            double TargetThick = 0;
            int WeldWireStdBolt = 0;
            // Plates, flat bars and round bars weld on their WH thickness. Any other shape uses
            // the bolt data, and takes the bolt head diameter when the bolt direction is Top.
            if (Chart.BzMatInfo.Shape == BarModel.BarEnums.Shape.PL || Chart.BzMatInfo.Shape == BarModel.BarEnums.Shape.FB)
            {
                TargetThick = Chart.BzMatInfo.WH;
                WeldWireStdBolt = Chart.BzMatInfo.StdW;
            }
            else if (Chart.BzMatInfo.Shape == BarModel.BarEnums.Shape.RB)
            {
                TargetThick = Chart.BzMatInfo.WH;
                WeldWireStdBolt = Chart.BzMatInfo.StdW;
            }
            else
            {
                if (MatData.NetHook.Bolt.Direction == MasterDataStore.Enums.TempPiece.NetHookBoltDirection.Top)
                {
                    TargetThick = MatData.NetHook.Bolt.HeadDia;
                }
                else
                {
                    TargetThick = Chart.BzMatInfo.WH;
                }
                WeldWireStdBolt = Chart.BzMatInfo.StdW;
            }

            // Zero is the fallback weld category for kinds not listed, and it goes with a weld
            // length of 0.
            WeldCommon.WeldEnums.WeldBuiIndex WeldBui = 0;
            double WeldLen = 0;
            switch (MatData.Kind)
            {
                case MasterDataStore.Enums.TempPiece.Kind.NetHook:
                    //■ﾈｯﾄﾌｯｸ

                    switch (MatData.NetHook.Kind)
                    {
                        case MasterDataStore.Enums.TempPiece.NetHookKind.Vertical2:
                            WeldBui = WeldCommon.WeldEnums.WeldBuiIndex.NetHook;
                            break;
                        case MasterDataStore.Enums.TempPiece.NetHookKind.Bolt:
                            WeldBui = WeldCommon.WeldEnums.WeldBuiIndex.NetHookBolt;
                            break;
                        case MasterDataStore.Enums.TempPiece.NetHookKind.UShape:
                            WeldBui = WeldCommon.WeldEnums.WeldBuiIndex.NetHook;
                            break;
                    }
                    WeldLen = MatData.NetHook.WeldLen;
                    break;
                case MasterDataStore.Enums.TempPiece.Kind.HangPiece:
                    WeldBui = WeldCommon.WeldEnums.WeldBuiIndex.HangPiece;
                    WeldLen = MatData.HangPiece.WeldLen;
                    break;
                case MasterDataStore.Enums.TempPiece.Kind.BuiltPiece:
                    WeldBui = WeldCommon.WeldEnums.WeldBuiIndex.BuiltPiece;
                    WeldLen = MatData.BuiltPiece.WeldLen;
                    break;
                case MasterDataStore.Enums.TempPiece.Kind.LifelinePiece:
                    WeldBui = WeldCommon.WeldEnums.WeldBuiIndex.LifelinePiece;
                    WeldLen = MatData.LifelinePiece.WeldLen;
                    break;
                case MasterDataStore.Enums.TempPiece.Kind.FallStop:
                    WeldBui = WeldCommon.WeldEnums.WeldBuiIndex.FallStop;
                    WeldLen = MatData.FallStop.WeldLen;
                    break;
                case MasterDataStore.Enums.TempPiece.Kind.HighStage:
                    WeldBui = WeldCommon.WeldEnums.WeldBuiIndex.HighStage;
                    // A high stage uses its width as the weld length.
                    WeldLen = MatData.HighStage.Width;
                    break;
            }
            // The welding method and the weld information are both looked up by category, variant
            // 0 and the parent material's weld category. The method supplies FKind and Place.
            WeldCommon.WeldModel.WeldMethod WeldMethod = WeldCommon.Get.WeldMethod(WeldBui, 0, Bui);
            NetHookWeldData.WeldBuiIndex = WeldBui;
            NetHookWeldData.WeldItem = WeldCommon.Get.WeldInfo(WeldBui, 0, TargetThick, Bui, false, WeldWireStdBolt);
            NetHookWeldData.KindName = WeldCommon.Get.ChartWeldName(NetHookWeldData.WeldItem);
            NetHookWeldData.Thick = TargetThick;
            NetHookWeldData.Len = WeldLen;

            //★ボルト以外の時　2面の片面をプラス
            if (WeldBui != WeldCommon.WeldEnums.WeldBuiIndex.NetHookBolt && NetHookWeldData.WeldItem.JointCode == WeldCommon.WeldEnums.JointKind.P)
            {
                // For a non-bolt P joint welded on two faces, the length is doubled. When FKind is
                // UnNeed, twice the thickness plus WeldR is added. For example, length 50 at
                // thickness 6 becomes 100 + 12 + WeldR(6, FKind). This can make a zero base length
                // positive.
                if (NetHookWeldData.WeldItem.FaceFlg == WeldCommon.WeldEnums.Face.two)
                {
                    //2面から1面シロウト計算
                    NetHookWeldData.Len = NetHookWeldData.Len * 2;
                    if (WeldMethod.FKind == WeldCommon.WeldEnums.FKind.UnNeed)
                    {
                        NetHookWeldData.Len = NetHookWeldData.Len + (TargetThick * 2) + WeldCommon.Get.WeldR(TargetThick, WeldMethod.FKind);
                    }
                }
            }
            // The weld length is derived from the adjusted Len and the item's rate. Weld-material
            // mass below is computed from this value, so this line must come first.
            NetHookWeldData.WeldLen = WeldCommon.Get.WeldLen(NetHookWeldData.Len, NetHookWeldData.WeldItem.Rate, 1);

            NetHookWeldData.TipLen = WeldCommon.Get.TipLen(NetHookWeldData.WeldItem.TipCode, NetHookWeldData.Len, 1);
            NetHookWeldData.UT = WeldCommon.Get.UT(Chart.BzMatInfo.Shape, NetHookWeldData.Len, 1, NetHookWeldData.WeldItem.UTAuto);
            NetHookWeldData.WeldMtl = WeldCommon.Get.WeldMtlMass(NetHookWeldData.WeldItem.HandAuto, NetHookWeldData.WeldLen);
            NetHookWeldData.GouLen = WeldCommon.Get.GouLen(NetHookWeldData.WeldItem.JointCode, NetHookWeldData.WeldItem.BackPlate, NetHookWeldData.Len, 1);
            NetHookWeldData.MKind = ChartEnums.MKind.Mat;
            NetHookWeldData.TabCt = 0;
            NetHookWeldData.Place = WeldMethod.Place;
            // A weld of zero or negative length is not recorded on the row.
            if (NetHookWeldData.Len > 0)
            {
                Chart.WeldData.Add(NetHookWeldData);
            }
            #endregion

            // Temp pieces carry no pattern information. PLCut gets an empty list rather than null.
            Chart.PatInfo_Type = zLNSFDLiner.Enums.PatInfo_Type.None;
            Chart.PatInfo_TypeName = zLNSFDLiner.Get_KeyWord(Chart.PatInfo_Type);

            Chart.PatInfo_Pattern = null;
            Chart.PatInfo_CutOff = null;
            Chart.PatInfo_Weld = null;
            Chart.PatInfo_PLCut = new List<zLNSFDLiner.Enums.PatInfo_PLCut>();
            if (data.Component != null)
            {
                // ComponentType is read from ExtraInfo, cast to match the component kind. Any
                // other kind leaves it null, and then no type name is looked up.
                if (data.Component.Kind == zLNSFDLiner.Enums.ComponentKind.Parts)
                {
                    zLNSFDLiner.Types.ComponentParts Info = (zLNSFDLiner.Types.ComponentParts)data.Component.ExtraInfo;
                    Chart.ComponentType = Info.Type;
                }
                else if (data.Component.Kind == zLNSFDLiner.Enums.ComponentKind.Pattern)
                {
                    zLNSFDLiner.Types.ComponentPattern Info = (zLNSFDLiner.Types.ComponentPattern)data.Component.ExtraInfo;
                    Chart.ComponentType = Info.Type;
                }
            }
            if (Chart.ComponentType != null)
            {
                Chart.ComponentType_Name = zLNSFDLiner.Get_KeyWord(Chart.ComponentType.Value);
            }
            Chart.PatShapeID = 0;
            // The TTK key identifies the row by data type and piece ID. Every other key part is
            // zero or None.
            Chart.TTK_Key = new zLNTTK_IDManager.KeyModel.Key(zLNSFDLiner.Enums.DataType.TempPiece, data.ID, 0, zLNTTK_IDManager.IdEnums.PartsKind.None, 0);
            // The piece code is decoded into several parts, but only the input type is kept on the
            // row.
            zLNSFDLiner.Conv_CodeToInfo(data.Code, out zLNSFDLiner.Enums.InpType InpType, out int CompanyID, out byte Factory, out byte Line);
            Chart.InpType = InpType;
            Chart.BuildStatus = BS;
            // The error check can only clear a print flag that is already set. It never turns
            // printing on.
            if (Chart.PrintFlg == true)
            {
                Chart.PrintFlg = zLNSFDLiner.Check_NoProblemErr(data.Err);
            }

            ChartData.Add(Chart);
            #endregion
        }
        /// <summary>
        /// Produces one chart row for the stud group at the given index. Its count is the number of
        /// grid points not listed as deleted. The row always gets one weld record, with length 0.
        /// Lookup failures return an empty list, and ProductDic and PurlinDic must contain the
        /// parent material's ID.
        /// </summary>
        private void BuildStudChartData(int index, ChartLookups.ChartSource Basis, Dictionary<int, int> ProductDic, Dictionary<int, List<ChartTypes.ChartData>> PurlinDic, out List<ChartTypes.ChartData> ChartData)
        {
            ChartData = new List<ChartTypes.ChartData>();
            zLNSFDLiner.Types.SecStud data;
            bool OK = this.basisInfo.zLNSFDLiner.Get_SecStud(zLNSFDLiner.Enums.IDKind.Index, index, out data);
            if (!OK)
            {
                return;
            }
            MasterDataStore.Records.Stud MatData;
            // Stud master data is fetched by MstID. If it is not found, the method returns with no
            // row.
            OK = this.basisInfo.BzMst2.GetData_Stud(data.MstID, out MatData);
            if (!OK)
            {
                return;
            }

            zLNSFDLiner.Enums.BuildStatus S;
            ChartTypes.Product Prod;
            int FatherID;
            ChartTypes.Basis Area;
            ChartTypes.Basis Node;
            ChartTypes.Basis Build;
            ChartTypes.Basis Ship;
            ChartTypes.Basis Group;
            ChartTypes.Paint Paint;
            ChartTypes.Floor Floor;
            ChartTypes.Basis Setu;
            ChartTypes.Basis Face_DBC;
            ChartTypes.Basis Face_Purlin;
            ChartTypes.Basis Panel;
            ChartTypes.Basis PanelPurlin;
            ChartTypes.KeyPlan KeyPlan1;
            ChartTypes.KeyPlan KeyPlan2;
            WeldCommon.WeldEnums.WeldBui Bui = 0;
            // The build status is computed from the stud record before the parent material lookup
            // and is stored on the row near the end.
            S = this.GetBuildStatus(data);

            #region 元部材情報の取得
            // A stud always attaches directly to a material through ConID, so there is no Core or
            // SecMaterial branch here. The material lookup's result is not checked.
            this.basisInfo.zLNSFDLiner.Get_Material(zLNSFDLiner.Enums.IDKind.ID, data.ConID, out zLNSFDLiner.Types.Material Mat);
            int ProductIndex = ProductDic[Mat.ID];
            Prod = Basis.Product[ProductIndex];
            // The parent's print chart entry supplies this row's ParentID, so the parent
            // material's rows must already be in PurlinDic.
            FatherID = this.FindPrintChartEntry(PurlinDic[Mat.ID]).ID;
            if (Mat.InpFace == zLNSFDLiner.Enums.InpFace.WallFace)
            {
                Face_DBC = Basis.FaceDBC[Mat.InpFaceID];
            }
            else
            {
                Face_DBC = Basis.FaceDBC[0];
            }
            if (Mat.InpFace == zLNSFDLiner.Enums.InpFace.RoofFace)
            {
                Face_Purlin = Basis.FacePurlin[Mat.InpFaceID];
            }
            else
            {
                Face_Purlin = Basis.FacePurlin[0];
            }
            Panel = Basis.Panel[0];
            if (Mat.InpType == zLNSFDLiner.Enums.InpType.WallMaterial)
            {
                zLNSFDLiner.Types.MaterialInpWallMaterial kind = (zLNSFDLiner.Types.MaterialInpWallMaterial)Mat.InpData;
                Panel = Basis.Panel[kind.WallPanelID];
            }
            PanelPurlin = Basis.RoofPanel[0];
            if (Mat.InpType == zLNSFDLiner.Enums.InpType.RoofPurlin)
            {
                zLNSFDLiner.Types.MaterialInpRoofPurlin kind = (zLNSFDLiner.Types.MaterialInpRoofPurlin)Mat.InpData;
                PanelPurlin = Basis.RoofPanel[kind.RoofPanelID];
            }
            int[] Keyplan = new int[2];
            basisInfo.zLNSFDLiner.Get_MaterialKeyID(Mat.ID, out Keyplan[0], out Keyplan[1]);
            KeyPlan1 = Basis.Keyplan[Keyplan[0]];
            KeyPlan2 = Basis.Keyplan[Keyplan[1]];

            // The parent material's kind sets the weld category used for the stud weld lookup.
            Bui = zLNSFDLiner.Conv_MaterialKindToWeldBui(Mat.Kind);
            #endregion

            // These bases come from the stud's own attributes, indexed directly. Stanza is cast to
            // an int index.
            Area = Basis.Area[data.Attribute.AreaID];
            Node = Basis.Node[data.Attribute.NodeID];
            Build = Basis.Build[data.Attribute.BuildID];
            Ship = Basis.Ship[data.Attribute.ShipID];
            Group = Basis.Group[data.Attribute.GroupID];
            Paint = Basis.Paint[data.Attribute.PaintID];
            Floor = Basis.Floor[data.Attribute.FloorID];
            Setu = Basis.Setu[(int)data.Attribute.Stanza];

            #region ChartData
            ChartTypes.ChartData Chart = new ChartTypes.ChartData();
            // A null product from the basis list leaves the row's default product in place.
            if (Prod != null)
            {
                Chart.Product = Prod;
            }
            Chart.DataInfo = new zLNSFDLiner.Types.DataInfo(zLNSFDLiner.Enums.DataType.Studs, data.ID);
            Chart.ID = 0;
            Chart.ParentID = FatherID;
            Chart.ParentFlg = zLNSFDChart.ChartEnums.Parent.Child;
            Chart.AreaData = Area;
            Chart.Node = Node;
            Chart.Build = Build;
            Chart.Ship = Ship;
            Chart.Group = Group;
            Chart.Floor = Floor;
            Chart.Setu = Setu;

            Chart.Face_DBC = Face_DBC;
            Chart.Face_Purlin = Face_Purlin;

            Chart.Panel = Panel;
            Chart.PanelPurlin = PanelPurlin;
            Chart.KeyPlan1 = KeyPlan1;
            Chart.KeyPlan2 = KeyPlan2;

            Chart.BzMatID = 0;
            // Material data is copied from the stud master. The size text uses φ with the diameter
            // and rounded length, so WH 19 and FH 100 give "φ19x100".
            Chart.BzMatInfo = new BarModel.BarTypes.Material(ref MatData.BzMatInfo.Material);
            Chart.BzMatInfo.Size = "φ" + Chart.BzMatInfo.WH.ToString() + "x" + CommonUtil.Round2(Chart.BzMatInfo.FH, 1).ToString();
            //部材数は削除ﾎﾞﾙﾄの数を引く

            Chart.Num = 0;
            // Every cell of the two-dimensional Point grid counts as one stud unless its row and
            // column appear in Delete. For example, a 3×4 grid with 2 deleted cells gives Num 10.
            // The match relies on how BoltPointMatrix compares for equality.
            for (int Row = 0; Row < data.Point.GetLength(0); Row++)
            {
                for (int Col = 0; Col < data.Point.GetLength(1); Col++)
                {
                    OK = data.Delete.Contains(new zLNSFDLiner.Types.BoltPointMatrix(Row, Col));
                    if (OK == false)
                    {
                        Chart.Num = Chart.Num + 1;
                    }
                }
            }

            // Mass and area scale with the count of studs that remain.
            Chart.Mass = Chart.BzMatInfo.UnitMass * Chart.Num;
            Chart.MassReal = Chart.Mass;
            Chart.Area = Chart.BzMatInfo.UnitArea * Chart.Num;
            Chart.AreaReal = Chart.Area;

            Chart.Parts = zLNSFDChart.ChartEnums.Parts.StadBolt;
            Chart.MatName = MatData.Name;
            Chart.Paint = Paint;
            // Studs sort as bolts and are flagged as stud-bolt parts.
            Chart.SortType = ChartEnums.SortType.Bolt;

            #region スタッドボルト　生産品表溶接情報追加　2011/02/17
            ChartTypes.WeldData StudsWeldData = new ChartTypes.WeldData();
            WeldCommon.WeldEnums.WeldBuiIndex WeldBui = 0;
            // The weld position maps to an upper or overhead pin-weld category. Any other position
            // leaves category 0.
            switch (data.WeldPlace)
            {
                case WeldCommon.WeldEnums.Place.UpTop:
                    WeldBui = WeldCommon.WeldEnums.WeldBuiIndex.PinUpTop;
                    break;
                case WeldCommon.WeldEnums.Place.OverTop:
                    WeldBui = WeldCommon.WeldEnums.WeldBuiIndex.PinOverTop;
                    break;
            }
            WeldCommon.WeldModel.WeldMethod WeldMethod = WeldCommon.Get.WeldMethod(WeldBui, 0, Bui);
            StudsWeldData.WeldBuiIndex = WeldBui;
            StudsWeldData.WeldItem = WeldCommon.Get.WeldInfo(WeldBui, 0, Chart.BzMatInfo.WH, Bui, false, Chart.BzMatInfo.StdW);
            StudsWeldData.KindName = WeldCommon.Get.ChartWeldName(StudsWeldData.WeldItem);
            StudsWeldData.Thick = Chart.BzMatInfo.WH;
            // Len is 0, so every length-based quantity below is computed from zero. Unlike the
            // temp-piece weld, this record is added with no length check.
            StudsWeldData.Len = 0;
            StudsWeldData.WeldLen = WeldCommon.Get.WeldLen(StudsWeldData.Len, StudsWeldData.WeldItem.Rate, 1);
            StudsWeldData.TipLen = WeldCommon.Get.TipLen(StudsWeldData.WeldItem.TipCode, StudsWeldData.Len, 1);
            StudsWeldData.UT = WeldCommon.Get.UT(Chart.BzMatInfo.Shape, StudsWeldData.Len, 1, StudsWeldData.WeldItem.UTAuto);
            StudsWeldData.WeldMtl = WeldCommon.Get.WeldMtlMass(StudsWeldData.WeldItem.HandAuto, StudsWeldData.WeldLen);
            StudsWeldData.GouLen = WeldCommon.Get.GouLen(StudsWeldData.WeldItem.JointCode, StudsWeldData.WeldItem.BackPlate, StudsWeldData.Len, 1);
            StudsWeldData.MKind = ChartEnums.MKind.Mat;
            StudsWeldData.TabCt = 0;
            StudsWeldData.Place = WeldMethod.Place;


            Chart.WeldData.Add(StudsWeldData);
            #endregion

            Chart.TTK_Key = new zLNTTK_IDManager.KeyModel.Key(zLNSFDLiner.Enums.DataType.Studs, data.ID, 0, zLNTTK_IDManager.IdEnums.PartsKind.None, 0);
            // The input type is set to a fixed value and is not decoded from a code as it is for
            // temp pieces.
            Chart.InpType = zLNSFDLiner.Enums.InpType.PaintInformation;

            Chart.BuildStatus = S;
            // As with temp pieces, the error check can only lower a print flag that is already
            // true.
            if (Chart.PrintFlg == true)
            {
                Chart.PrintFlg = zLNSFDLiner.Check_NoProblemErr(data.Err);
            }
            ChartData.Add(Chart);
            #endregion
        }
        #endregion
    }
}
